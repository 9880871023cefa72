/*
 * Edits the current device's zero values, zero references, low-pass filter and zero-balance
 * overwrite flag for channels X and Y. The constructor records the device state and fills the
 * controls from it. The measure buttons change the device at once. OK writes the combo box choices
 * and then the four parsed text boxes before refreshing the monitors and closing. Cancel writes
 * the recorded state back. Paired SelectedIndexChanged handlers keep the X and Y combo boxes on
 * the same index, so only the X side is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SELDAVIK.MP85AToolkit;
using SELDAVIK.Communication;
using SELDAVIK.TouchNavi;
using SELDAVIK.TouchKey;
using SELDAVIK.Common.Types;
using SELDAVIK.UserControlsForMonitor;

namespace Industriemonitor
{
	public class FormSignalProcessing : Form
	{
		private SELDAVIK.TouchKey.TouchKey TouchKey;
		private TouchNaviControl TouchNavi;
		private DeviceWorker CurrDeviceWorker;
		private FormMain FormMainPanel;
		/// <summary>
		/// These six fields are filled once in the constructor and read only by buttonCancel_Click.
		/// They hold the device's state from when the dialog opened, not from the last OK.
		/// </summary>
		private float ZeroValX;
		private float ZeroValY;
		private float ZeroRefX;
		private float ZeroRefY;
		private FilterFrequencies LowPassFilter;
		private bool OverwriteZeroBalance;

		/// <summary>
		/// These are set once in the constructor. They are used both for the initial text and for
		/// zero values shown after a measurement, so both displays use the same precision.
		/// </summary>
		private string FormatX;
		private string FormatY;

		private System.ComponentModel.IContainer components;
		private Panel panel1;
		private Label label11;
		private DevComponents.DotNetBar.ButtonX buttonXHelp;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private TableLayoutPanel tableLayoutPanel1;
		private DevComponents.DotNetBar.ButtonX btnMeasureY1;
		private DevComponents.DotNetBar.ButtonX btnMeasureX1;
		private ComboBox cbLowPassY;
		private ComboBox cbLowPassX;
		private Label lblChannelXName;
		private Label lblChannelYName;
		private Label label1;
		private Label label16;
		private Label label17;
		private TextBox tbReferenceNullX;
		private TextBox tbZeroValueX;
		private Label lblChanXUnit2;
		private Label lblChanXUnit1;
		private TextBox tbReferenceNullY;
		private Label lblChanYUnit2;
		private Label lblChanYUnit1;
		private TextBox tbZeroValueY;
		private Label label2;
		private ComboBox cbZeroBalanceX;
		private ComboBox cbZeroBalanceY;
		private Label label3;

		/// <summary>
		/// Takes a snapshot of the device's zero values, reference zeros and filter before anything
		/// is edited. The measure buttons write to the device right away, so Cancel puts this
		/// snapshot back.
		/// </summary>
		public FormSignalProcessing( FormMain FormMainPanel )
		{
			// CurrDeviceWorker is read once here. If the main form later switches devices, this
			// dialog keeps editing the device it started with.
			TouchKey = FormMainPanel.touchKey1;
			TouchNavi = FormMainPanel.touchNaviControl1;
			CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
			this.FormMainPanel = FormMainPanel;

			// This must run before any control is used below, because it creates every control
			// field.
			InitializeComponent();

			ZeroValX = CurrDeviceWorker.Device.ChannelX.ZeroValue;
			ZeroValY = CurrDeviceWorker.Device.ChannelY.ZeroValue;
			ZeroRefX = CurrDeviceWorker.Device.ChannelX.ZeroRef;
			ZeroRefY = CurrDeviceWorker.Device.ChannelY.ZeroRef;
			LowPassFilter = CurrDeviceWorker.Device.LowPassFilter.Frequency;
			OverwriteZeroBalance = CurrDeviceWorker.Device.OverwriteZeroBalanceOnParametersetChanged;

			// Channel index 0 is X and 1 is Y. Every displayed value uses these formats.
			FormatX = FormMainPanel.GetMeasValPrecisionFormatString( 0 );
			FormatY = FormMainPanel.GetMeasValPrecisionFormatString( 1 );

			lblChannelXName.Text = CurrDeviceWorker.Device.ChannelX.Name;
			lblChannelYName.Text = CurrDeviceWorker.Device.ChannelY.Name;
			// The unit code maps to an index into UnitStrings. Both rows of a channel show the
			// same unit, so Unit2 copies Unit1.
			lblChanXUnit1.Text = FormMainPanel.UnitStrings[FormMainPanel.GetUnitIndexFromCode( CurrDeviceWorker.Device.ChannelX.Scaling.PhysicalUnit.Code )];
			lblChanXUnit2.Text = lblChanXUnit1.Text;
			lblChanYUnit1.Text = FormMainPanel.UnitStrings[FormMainPanel.GetUnitIndexFromCode( CurrDeviceWorker.Device.ChannelY.Scaling.PhysicalUnit.Code )];
			lblChanYUnit2.Text = lblChanYUnit1.Text;

			tbZeroValueX.Text = ZeroValX.ToString( FormatX );
			tbZeroValueY.Text = ZeroValY.ToString( FormatY );

			tbReferenceNullX.Text = ZeroRefX.ToString( FormatX );
			tbReferenceNullY.Text = ZeroRefY.ToString( FormatY );
						
			// Replaces the designer's items with FrequencyStrings before an index into that list
			// is selected.
			PrepareFrequenciesComboBoxes();
			// Setting this index raises cbLowPassX_SelectedIndexChanged, which already copies it
			// to Y. The next line then finds both sides equal.
			cbLowPassX.SelectedIndex = FormMainPanel.GetFrequencyIndexFromCode( LowPassFilter.Code );
			// The Y combo box only mirrors X. OK reads the X side alone.
			cbLowPassY.SelectedIndex = cbLowPassX.SelectedIndex;

			// This reads the same device property that was copied into OverwriteZeroBalance a few
			// lines above.
			if( CurrDeviceWorker.Device.OverwriteZeroBalanceOnParametersetChanged )
			{
				// Index 1 means overwrite and index 0 means keep. OK uses the same mapping.
				cbZeroBalanceX.SelectedIndex = 1;
			}
			else
			{
				cbZeroBalanceX.SelectedIndex = 0;
			}
			cbZeroBalanceY.SelectedIndex = cbZeroBalanceX.SelectedIndex;
		}


		/// <summary>
		/// This writes every recorded value back, including zero values changed by a measure button
		/// and fields written by an OK that stopped on a parse error. Escape also reaches this
		/// handler, because the form's CancelButton is this button.
		/// </summary>
		private void buttonCancel_Click( object sender, System.EventArgs e )
		{
			// restore parameters
			CurrDeviceWorker.Device.ChannelX.ZeroValue = ZeroValX;
			CurrDeviceWorker.Device.ChannelY.ZeroValue = ZeroValY;
			CurrDeviceWorker.Device.ChannelX.ZeroRef = ZeroRefX;
			CurrDeviceWorker.Device.ChannelY.ZeroRef = ZeroRefY;
			CurrDeviceWorker.Device.LowPassFilter.Frequency = LowPassFilter;
			CurrDeviceWorker.Device.OverwriteZeroBalanceOnParametersetChanged = OverwriteZeroBalance;

			// Hides the shared touch keyboard so it does not stay on screen after the dialog
			// closes.
			TouchKey.Visible = false;
			Close();
		}

		/// <summary>
		/// The selected item string goes through a frequency code to an enum value. This only works
		/// because PrepareFrequenciesComboBoxes filled the list from FrequencyStrings.
		/// </summary>
		private void buttonOK_Click( object sender, System.EventArgs e )
		{
			// The filter and the zero-balance flag are written before any text is parsed, so they
			// stay applied even if a parse error returns early.
			CurrDeviceWorker.Device.LowPassFilter.Frequency = FilterFrequencies.GetEnumFromCode( FormMainPanel.GetFrequencyCodeFromString( cbLowPassX.SelectedItem.ToString() ) );
			// Index 0 gives false. Any other index gives true.
			if( cbZeroBalanceX.SelectedIndex == 0 )
			{
				CurrDeviceWorker.Device.OverwriteZeroBalanceOnParametersetChanged = false;
			}
			else
			{
				CurrDeviceWorker.Device.OverwriteZeroBalanceOnParametersetChanged = true;
			}
			// The snapshot of the constructor stays: if a parse below fails and Cancel follows, the
			// device returns to its state when the dialog opened, zero measurements included.
			try
			{
				// float.Parse uses the current culture. Each failure marks its text box and
				// returns with the form still open, and fields written before it keep their new
				// values.
				CurrDeviceWorker.Device.ChannelX.ZeroValue = float.Parse( tbZeroValueX.Text );
			}
			catch( Exception )
			{
				FormMainPanel.ShowError( tbZeroValueX );
				return;
			}
			try
			{
				CurrDeviceWorker.Device.ChannelY.ZeroValue = float.Parse( tbZeroValueY.Text );
			}
			catch( Exception )
			{
				FormMainPanel.ShowError( tbZeroValueY );
				return;
			}
			try
			{
				CurrDeviceWorker.Device.ChannelX.ZeroRef = float.Parse( tbReferenceNullX.Text );
			}
			catch( Exception )
			{
				FormMainPanel.ShowError( tbReferenceNullX );
				return;
			}
			try
			{
				CurrDeviceWorker.Device.ChannelY.ZeroRef = float.Parse( tbReferenceNullY.Text );
			}
			catch( Exception )
			{
				FormMainPanel.ShowError( tbReferenceNullY );
				return;
			}

			// This runs only when all four parses succeeded, so the monitors are refreshed only
			// after a complete OK.
			FormMainPanel.UpdateAllMonitors();

			TouchKey.Visible = false;
			Close();
		}

		private void btnMeasureX1_Click( object sender, System.EventArgs e )
		{
			try
			{
				// Writes the entered reference to the device before the measurement, so the device
				// holds it while the measurement runs. An unparsable entry skips the measurement.
				CurrDeviceWorker.Device.ChannelX.ZeroRef = float.Parse( tbReferenceNullX.Text );
			}
			catch( Exception )
			{
				FormMainPanel.ShowError( tbReferenceNullX );
				return;
			}
			// The device's zero value changes here at once. The text box then shows whatever
			// ChannelX.ZeroValue holds after the call, and OK later parses that text back into the
			// device.
			CurrDeviceWorker.Device.ChannelX.PerformZeroMeasurement();
			// Shows the measured zero value in the channel's own display format.
			tbZeroValueX.Text = CurrDeviceWorker.Device.ChannelX.ZeroValue.ToString( FormatX );
		}

		/// <summary>
		/// This works like btnMeasureX1_Click, but for channel Y with FormatY.
		/// </summary>
		private void btnMeasureY1_Click( object sender, System.EventArgs e )
		{
			try
			{
				CurrDeviceWorker.Device.ChannelY.ZeroRef = float.Parse( tbReferenceNullY.Text );
			}
			catch( Exception )
			{
				FormMainPanel.ShowError( tbReferenceNullY );
				return;
			}
			CurrDeviceWorker.Device.ChannelY.PerformZeroMeasurement();
			tbZeroValueY.Text = CurrDeviceWorker.Device.ChannelY.ZeroValue.ToString( FormatY );
		}

		/// <summary>
		/// Both lists get the same strings in the same order. That makes one index mean the same
		/// frequency in both boxes, which the index mirroring relies on.
		/// </summary>
		private void PrepareFrequenciesComboBoxes()
		{
			cbLowPassX.Items.Clear();
			cbLowPassY.Items.Clear();
			for( int Loop = 0; Loop < FormMainPanel.FrequencyStrings.Length; Loop++ )
			{
				cbLowPassX.Items.Add( FormMainPanel.FrequencyStrings[Loop] );
				cbLowPassY.Items.Add( FormMainPanel.FrequencyStrings[Loop] );
			}
		}

		/// <summary>
		/// Example: the user picks index 2 on X. This handler sets Y to 2, which raises the Y
		/// handler. That handler sees 2 == 2 and stops.
		/// </summary>
		private void cbLowPassX_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			// Checking for inequality first stops this pair of handlers from setting each other
			// back and forth.
			if( cbLowPassY.SelectedIndex != cbLowPassX.SelectedIndex )
			{
				cbLowPassY.SelectedIndex = cbLowPassX.SelectedIndex;
			}
		}

		private void cbLowPassY_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			if( cbLowPassX.SelectedIndex != cbLowPassY.SelectedIndex )
			{
				cbLowPassX.SelectedIndex = cbLowPassY.SelectedIndex;
			}
		}

		/// <summary>
		/// The zero-balance boxes mirror each other the same way as the low-pass boxes.
		/// </summary>
		private void cbZeroBalanceX_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( cbZeroBalanceY.SelectedIndex != cbZeroBalanceX.SelectedIndex )
			{
				cbZeroBalanceY.SelectedIndex = cbZeroBalanceX.SelectedIndex;
			}
		}

		private void cbZeroBalanceY_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( cbZeroBalanceX.SelectedIndex != cbZeroBalanceY.SelectedIndex )
			{
				cbZeroBalanceX.SelectedIndex = cbZeroBalanceY.SelectedIndex;
			}
		}

		/// <summary>
		/// This handler is attached to the Click event of all four text boxes.
		/// </summary>
		private void textbox_clicked( object sender, System.EventArgs e )
		{
			// Sends the touch keyboard's input to the tapped box. Only text boxes are wired to
			// this handler, so the cast holds.
			TouchKey.ActiveInput = ( TextBox )sender;
		}

		/// <summary>
		/// This passes the dialog itself to the main form's help display.
		/// </summary>
		private void buttonXHelp_Click( object sender, EventArgs e )
		{
			FormMainPanel.ShowHelp(this);
		}

		/// <summary>
		/// The designer container is disposed only on an explicit dispose, not during finalization.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Texts, sizes and positions come from the form's resources. In the table, column 0 holds
		/// the row captions, columns 1–2 hold channel X (value and unit), and columns 3–4 hold
		/// channel Y. Row 0 holds the names, row 1 the measure buttons, row 2 the zero values, row
		/// 3 the references, row 4 the low-pass filter and row 5 the zero balance.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSignalProcessing));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnMeasureY1 = new DevComponents.DotNetBar.ButtonX();
			this.btnMeasureX1 = new DevComponents.DotNetBar.ButtonX();
			this.lblChannelXName = new System.Windows.Forms.Label();
			this.lblChannelYName = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.tbReferenceNullX = new System.Windows.Forms.TextBox();
			this.tbZeroValueX = new System.Windows.Forms.TextBox();
			this.lblChanXUnit2 = new System.Windows.Forms.Label();
			this.lblChanXUnit1 = new System.Windows.Forms.Label();
			this.tbReferenceNullY = new System.Windows.Forms.TextBox();
			this.lblChanYUnit2 = new System.Windows.Forms.Label();
			this.lblChanYUnit1 = new System.Windows.Forms.Label();
			this.tbZeroValueY = new System.Windows.Forms.TextBox();
			this.cbLowPassX = new System.Windows.Forms.ComboBox();
			this.cbLowPassY = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbZeroBalanceY = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbZeroBalanceX = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources._8000_line_graph;
			this.panel1.Name = "panel1";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.ForeColor = System.Drawing.Color.White;
			this.label11.Name = "label11";
			// 
			// buttonXHelp
			// 
			this.buttonXHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.buttonXHelp, "buttonXHelp");
			this.buttonXHelp.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Help;
			this.buttonXHelp.ImageFixedSize = new System.Drawing.Size(50, 50);
			this.buttonXHelp.Name = "buttonXHelp";
			this.buttonXHelp.Tag = "0";
			this.buttonXHelp.Click += new System.EventHandler(this.buttonXHelp_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Tag = "0";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Tag = "0";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.Controls.Add(this.btnMeasureY1, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnMeasureX1, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblChannelXName, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblChannelYName, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.label16, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label17, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tbReferenceNullX, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.tbZeroValueX, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblChanXUnit2, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblChanXUnit1, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.tbReferenceNullY, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblChanYUnit2, 4, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblChanYUnit1, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.tbZeroValueY, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.cbLowPassX, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.cbLowPassY, 3, 4);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.cbZeroBalanceY, 3, 5);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.cbZeroBalanceX, 1, 5);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// btnMeasureY1
			// 
			this.btnMeasureY1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnMeasureY1, "btnMeasureY1");
			this.btnMeasureY1.Image = global::Industriemonitor.Properties.Resources.zerobalance;
			this.btnMeasureY1.Name = "btnMeasureY1";
			this.btnMeasureY1.Click += new System.EventHandler(this.btnMeasureY1_Click);
			// 
			// btnMeasureX1
			// 
			this.btnMeasureX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnMeasureX1, "btnMeasureX1");
			this.btnMeasureX1.Image = global::Industriemonitor.Properties.Resources.zerobalance;
			this.btnMeasureX1.Name = "btnMeasureX1";
			this.btnMeasureX1.Click += new System.EventHandler(this.btnMeasureX1_Click);
			// 
			// lblChannelXName
			// 
			resources.ApplyResources(this.lblChannelXName, "lblChannelXName");
			this.lblChannelXName.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.SetColumnSpan(this.lblChannelXName, 2);
			this.lblChannelXName.Name = "lblChannelXName";
			// 
			// lblChannelYName
			// 
			resources.ApplyResources(this.lblChannelYName, "lblChannelYName");
			this.lblChannelYName.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.SetColumnSpan(this.lblChannelYName, 2);
			this.lblChannelYName.Name = "lblChannelYName";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Name = "label16";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Name = "label17";
			// 
			// tbReferenceNullX
			// 
			resources.ApplyResources(this.tbReferenceNullX, "tbReferenceNullX");
			this.tbReferenceNullX.Name = "tbReferenceNullX";
			this.tbReferenceNullX.Click += new System.EventHandler(this.textbox_clicked);
			// 
			// tbZeroValueX
			// 
			resources.ApplyResources(this.tbZeroValueX, "tbZeroValueX");
			this.tbZeroValueX.Name = "tbZeroValueX";
			this.tbZeroValueX.Click += new System.EventHandler(this.textbox_clicked);
			// 
			// lblChanXUnit2
			// 
			resources.ApplyResources(this.lblChanXUnit2, "lblChanXUnit2");
			this.lblChanXUnit2.BackColor = System.Drawing.Color.Transparent;
			this.lblChanXUnit2.Name = "lblChanXUnit2";
			// 
			// lblChanXUnit1
			// 
			resources.ApplyResources(this.lblChanXUnit1, "lblChanXUnit1");
			this.lblChanXUnit1.BackColor = System.Drawing.Color.Transparent;
			this.lblChanXUnit1.Name = "lblChanXUnit1";
			// 
			// tbReferenceNullY
			// 
			resources.ApplyResources(this.tbReferenceNullY, "tbReferenceNullY");
			this.tbReferenceNullY.Name = "tbReferenceNullY";
			this.tbReferenceNullY.Click += new System.EventHandler(this.textbox_clicked);
			// 
			// lblChanYUnit2
			// 
			resources.ApplyResources(this.lblChanYUnit2, "lblChanYUnit2");
			this.lblChanYUnit2.BackColor = System.Drawing.Color.Transparent;
			this.lblChanYUnit2.Name = "lblChanYUnit2";
			// 
			// lblChanYUnit1
			// 
			resources.ApplyResources(this.lblChanYUnit1, "lblChanYUnit1");
			this.lblChanYUnit1.BackColor = System.Drawing.Color.Transparent;
			this.lblChanYUnit1.Name = "lblChanYUnit1";
			// 
			// tbZeroValueY
			// 
			resources.ApplyResources(this.tbZeroValueY, "tbZeroValueY");
			this.tbZeroValueY.Name = "tbZeroValueY";
			this.tbZeroValueY.Click += new System.EventHandler(this.textbox_clicked);
			// 
			// cbLowPassX
			// 
			resources.ApplyResources(this.cbLowPassX, "cbLowPassX");
			this.cbLowPassX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLowPassX.FormattingEnabled = true;
			this.cbLowPassX.Items.AddRange(new object[] {
            resources.GetString("cbLowPassX.Items"),
            resources.GetString("cbLowPassX.Items1")});
			this.cbLowPassX.Name = "cbLowPassX";
			this.cbLowPassX.SelectedIndexChanged += new System.EventHandler(this.cbLowPassX_SelectedIndexChanged);
			// 
			// cbLowPassY
			// 
			resources.ApplyResources(this.cbLowPassY, "cbLowPassY");
			this.cbLowPassY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLowPassY.FormattingEnabled = true;
			this.cbLowPassY.Items.AddRange(new object[] {
            resources.GetString("cbLowPassY.Items"),
            resources.GetString("cbLowPassY.Items1")});
			this.cbLowPassY.Name = "cbLowPassY";
			this.cbLowPassY.SelectedIndexChanged += new System.EventHandler(this.cbLowPassY_SelectedIndexChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// cbZeroBalanceY
			// 
			resources.ApplyResources(this.cbZeroBalanceY, "cbZeroBalanceY");
			this.cbZeroBalanceY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbZeroBalanceY.FormattingEnabled = true;
			this.cbZeroBalanceY.Items.AddRange(new object[] {
            resources.GetString("cbZeroBalanceY.Items"),
            resources.GetString("cbZeroBalanceY.Items1")});
			this.cbZeroBalanceY.Name = "cbZeroBalanceY";
			this.cbZeroBalanceY.SelectedIndexChanged += new System.EventHandler(this.cbZeroBalanceY_SelectedIndexChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			// 
			// cbZeroBalanceX
			// 
			resources.ApplyResources(this.cbZeroBalanceX, "cbZeroBalanceX");
			this.cbZeroBalanceX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbZeroBalanceX.FormattingEnabled = true;
			this.cbZeroBalanceX.Items.AddRange(new object[] {
            resources.GetString("cbZeroBalanceX.Items"),
            resources.GetString("cbZeroBalanceX.Items1")});
			this.cbZeroBalanceX.Name = "cbZeroBalanceX";
			this.cbZeroBalanceX.SelectedIndexChanged += new System.EventHandler(this.cbZeroBalanceX_SelectedIndexChanged);
			// 
			// FormSignalProcessing
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.buttonXHelp);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Name = "FormSignalProcessing";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}



	}
}
