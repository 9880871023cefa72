/*
 * Edits the two-point scaling of a device's X and Y channels: an electrical and a physical value
 * for the zero point and for the span, eight numbers in all. The constructor fills the text boxes
 * from the current device worker's scaling and backs up the main form's parameter set to a cache.
 * OK parses the boxes one by one and writes each value straight into the device. Cancel asks the
 * main form to restore the cached set. Touch-keyboard input goes to whichever text box was last
 * clicked.
 */
using System.Windows.Forms;
using SELDAVIK.UserControlsForMonitor;

namespace Industriemonitor
{
	/// <summary>
	/// Summary description for FormCharacteristicCurve.
	/// </summary>
	public partial class FormCharacteristicCurve : System.Windows.Forms.Form
	{
		/// <summary>
		/// Taken from the main form in the constructor and shared with it; none of these objects is
		/// created here.
		/// </summary>
		SELDAVIK.TouchKey.TouchKey TouchKey;
		SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;
		DeviceWorker CurrDeviceWorker;
		FormMain FormMainPanel;

		public FormCharacteristicCurve(FormMain FormMainPanel)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			TouchKey = FormMainPanel.touchKey1;
			TouchNavi = FormMainPanel.touchNaviControl1;
			CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
			this.FormMainPanel = FormMainPanel;

			this.lblChannelXName.Text = CurrDeviceWorker.Device.ChannelX.Name;
			this.lblChannelYName.Text = CurrDeviceWorker.Device.ChannelY.Name;

			// Each unit code is mapped to an index into the main form's unit string table. The
			// zero and span labels of one channel show the same unit, so the span labels copy
			// these texts below.
			lblZelX.Text = FormMainPanel.UnitStrings[FormMainPanel.GetUnitIndexFromCode(CurrDeviceWorker.Device.ChannelX.Scaling.ElectricalUnit.Code)];
			lblZelY.Text = FormMainPanel.UnitStrings[FormMainPanel.GetUnitIndexFromCode(CurrDeviceWorker.Device.ChannelY.Scaling.ElectricalUnit.Code)];
			lblZphX.Text = FormMainPanel.UnitStrings[FormMainPanel.GetUnitIndexFromCode(CurrDeviceWorker.Device.ChannelX.Scaling.PhysicalUnit.Code)];
			lblZphY.Text = FormMainPanel.UnitStrings[FormMainPanel.GetUnitIndexFromCode(CurrDeviceWorker.Device.ChannelY.Scaling.PhysicalUnit.Code)];
			lblSelX.Text = lblZelX.Text;
			lblSelY.Text = lblZelY.Text;
			lblSphX.Text = lblZphX.Text;
			lblSphY.Text = lblZphY.Text;
			// Argument 0 selects the precision format for channel X and 1 for channel Y, so each
			// channel's values are shown with its own number of decimals.
			string floatFormatX = FormMainPanel.GetMeasValPrecisionFormatString(0);
			string floatFormatY = FormMainPanel.GetMeasValPrecisionFormatString(1);
			this.tbElecZeroX.Text = this.CurrDeviceWorker.Device.ChannelX.Scaling.NullElectrical.ToString(floatFormatX);
			this.tbElecZeroY.Text = this.CurrDeviceWorker.Device.ChannelY.Scaling.NullElectrical.ToString(floatFormatY);
			this.tbPhysZeroX.Text = this.CurrDeviceWorker.Device.ChannelX.Scaling.NullPhysical.ToString(floatFormatX);
			this.tbPhysZeroY.Text = this.CurrDeviceWorker.Device.ChannelY.Scaling.NullPhysical.ToString(floatFormatY);
			this.tbElecSpanX.Text = this.CurrDeviceWorker.Device.ChannelX.Scaling.RangeElectrical.ToString(floatFormatX);
			this.tbElecSpanY.Text = this.CurrDeviceWorker.Device.ChannelY.Scaling.RangeElectrical.ToString(floatFormatY);
			this.tbPhysSpanX.Text = this.CurrDeviceWorker.Device.ChannelX.Scaling.RangePhysical.ToString(floatFormatX);
			this.tbPhysSpanY.Text = this.CurrDeviceWorker.Device.ChannelY.Scaling.RangePhysical.ToString(floatFormatY);

			// Taken after the boxes are filled and before any edit, so Cancel has a snapshot to
			// restore.
			FormMainPanel.BackupParameterSetToPCCache();			
		}

		/// <summary>
		/// Parses the eight boxes in a fixed order with float.Parse, which uses the current
		/// culture. On the first failure it flags that box and returns, leaving the form open.
		/// Values parsed before that point have already been written to the device.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.CurrDeviceWorker.Device.ChannelX.Scaling.NullElectrical = float.Parse(this.tbElecZeroX.Text);
			}
			catch (System.Exception)
			{
				FormMainPanel.ShowError(this.tbElecZeroX);
				return;
			}

			try
			{
				this.CurrDeviceWorker.Device.ChannelY.Scaling.NullElectrical = float.Parse(this.tbElecZeroY.Text);
			}
			catch (System.Exception)
			{
				FormMainPanel.ShowError(this.tbElecZeroY);
				return;
			}

			try
			{
				this.CurrDeviceWorker.Device.ChannelX.Scaling.NullPhysical = float.Parse(this.tbPhysZeroX.Text);
			}
			catch (System.Exception)
			{
				FormMainPanel.ShowError(this.tbPhysZeroX);
				return;
			}

			try
			{
				this.CurrDeviceWorker.Device.ChannelY.Scaling.NullPhysical = float.Parse(this.tbPhysZeroY.Text);
			}
			catch (System.Exception)
			{
				FormMainPanel.ShowError(this.tbPhysZeroY);
				return;
			}

			try
			{
				this.CurrDeviceWorker.Device.ChannelX.Scaling.RangeElectrical = float.Parse(this.tbElecSpanX.Text);
			}
			catch (System.Exception)
			{
				FormMainPanel.ShowError(this.tbElecSpanX);
				return;
			}

			try
			{
				this.CurrDeviceWorker.Device.ChannelY.Scaling.RangeElectrical = float.Parse(this.tbElecSpanY.Text);
			}
			catch (System.Exception)
			{
				FormMainPanel.ShowError(this.tbElecSpanY);
				return;
			}

			try
			{
				this.CurrDeviceWorker.Device.ChannelX.Scaling.RangePhysical = float.Parse(this.tbPhysSpanX.Text);
			}
			catch (System.Exception)
			{
				FormMainPanel.ShowError(this.tbPhysSpanX);
				return;
			}

			try
			{
				this.CurrDeviceWorker.Device.ChannelY.Scaling.RangePhysical = float.Parse(this.tbPhysSpanY.Text);
			}
			catch (System.Exception)
			{
				FormMainPanel.ShowError(this.tbPhysSpanY);
				return;
			}
			// The touch keyboard belongs to the main form, so it is hidden explicitly before this
			// dialog closes.
			TouchKey.Visible = false;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Reloads the snapshot taken in the constructor.
			FormMainPanel.RestoreParameterSetFromPCCache();
			TouchKey.Visible = false;
			this.Close();
		}

		private void buttonXHelp_Click(object sender, System.EventArgs e)
		{
			FormMainPanel.ShowHelp(this);
		}

		/// <summary>
		/// Every value text box is wired to this handler, so the cast to TextBox holds. The touch
		/// keyboard then types into the box that was clicked.
		/// </summary>
		private void tb_clicked(object sender, System.EventArgs e)
		{
			TouchKey.ActiveInput = (TextBox)sender;
		}

	}
}
