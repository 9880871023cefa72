/*
 * Lets the user edit the current device's X and Y step sizes and its maximum process duration,
 * using the main form's shared touch keyboard for input. The constructor takes the keyboard, the
 * navigation control and the current device worker from the main form, then fills the boxes from
 * the device's process values. OK parses the boxes in a fixed order and writes each value to the
 * device as it goes, stopping at the first bad entry. Cancel hides the keyboard and closes without
 * writing anything.
 */
namespace Industriemonitor
{
    using DevComponents.DotNetBar;
    using SELDAVIK.Common.Types;
    using SELDAVIK.MP85AToolkit;
    using SELDAVIK.TouchKey;
    using SELDAVIK.TouchNavi;
    using SELDAVIK.UserControlsForMonitor;
    using Industriemonitor.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class FormDataReduction : Form
    {
        private ButtonX buttonCancel;
        private ButtonX buttonOK;
        private ButtonX buttonXHelp;
        private IContainer components;
        private DeviceWorker CurrDeviceWorker;
        private FormMain FormMainPanel;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label11;
        private Label label3;
        private Label lblChannelNameX;
        private Label lblChannelNameY;
        private Label lblMaximumMeasuremtDuration;
        private Label lblMeasurementDelta;
        private Label lblMoreThanX;
        private Label lblMoreThanY;
        private Label lblUnitX;
        private Label lblUnitY;
        private Panel panel1;
        private TouchKey TouchKey;
        private TouchNaviControl TouchNavi;
        private TextBox tbDeltaX;
        private TextBox tbDeltaY;
        private TextBox tbMaxMeasDurationInSec;

        /// <summary>
        /// InitializeComponent must run first because it creates the labels and boxes filled below.
        /// If there is no current device worker, the boxes keep their designer defaults.
        /// </summary>
        public FormDataReduction(FormMain FormMainPanel)
        {
            this.InitializeComponent();
            this.TouchKey = FormMainPanel.touchKey1;
            this.TouchNavi = FormMainPanel.touchNaviControl1;
            this.CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
            this.FormMainPanel = FormMainPanel;
            if (this.CurrDeviceWorker != null)
            {
                this.lblChannelNameX.Text = this.CurrDeviceWorker.Device.ChannelX.Name;
                this.lblChannelNameY.Text = this.CurrDeviceWorker.Device.ChannelY.Name;
                // The physical unit is cast to DescriptiveEnum so its ushort code can be turned,
                // through GetUnitIndexFromCode, into an index into UnitStrings.
                this.lblUnitX.Text = FormMainPanel.UnitStrings[FormMainPanel.GetUnitIndexFromCode(((DescriptiveEnum<Units, ushort>)this.CurrDeviceWorker.Device.ChannelX.Scaling.PhysicalUnit).Code)];
                this.lblUnitY.Text = FormMainPanel.UnitStrings[FormMainPanel.GetUnitIndexFromCode(((DescriptiveEnum<Units, ushort>)this.CurrDeviceWorker.Device.ChannelY.Scaling.PhysicalUnit).Code)];
                // X is formatted with precision selector 0 and Y with selector 1, so the two step
                // sizes can show different decimals.
                string precisionFormat = FormMainPanel.GetMeasValPrecisionFormatString(0);
                string format = FormMainPanel.GetMeasValPrecisionFormatString(1);
                this.tbDeltaX.Text = this.CurrDeviceWorker.Device.Process.StepSizeX.ToString(precisionFormat);
                this.tbDeltaY.Text = this.CurrDeviceWorker.Device.Process.StepSizeY.ToString(format);
                // The duration uses the default ToString with no precision format.
                this.tbMaxMeasDurationInSec.Text = this.CurrDeviceWorker.Device.Process.MaxProcessDuration.ToString();
            }
        }

        /// <summary>
        /// Discards edits. The designer also sets DialogResult.Cancel on this button.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.TouchKey.Visible = false;
            this.Close();
        }

        /// <summary>
        /// Fields are written one at a time, so a failure leaves earlier writes in place. For
        /// example, X "0.5" and Y "abc" set StepSizeX to 0.5, leave StepSizeY unchanged, mark
        /// tbDeltaY and keep the form open. float.Parse uses the current culture's decimal
        /// separator.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.CurrDeviceWorker.Device.Process.StepSizeX = float.Parse(this.tbDeltaX.Text);
            }
            catch (Exception)
            {
                this.FormMainPanel.ShowError(this.tbDeltaX);
                return;
            }
            try
            {
                this.CurrDeviceWorker.Device.Process.StepSizeY = float.Parse(this.tbDeltaY.Text);
            }
            catch (Exception)
            {
                this.FormMainPanel.ShowError(this.tbDeltaY);
                return;
            }
            try
            {
                this.CurrDeviceWorker.Device.Process.MaxProcessDuration = float.Parse(this.tbMaxMeasDurationInSec.Text);
            }
            catch (Exception)
            {
                this.FormMainPanel.ShowError(this.tbMaxMeasDurationInSec);
                return;
            }
            // The keyboard belongs to the main form, so it is hidden here before closing.
            this.TouchKey.Visible = false;
            this.Close();
        }

        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            this.FormMainPanel.ShowHelp(this);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch only runs if
            // something else sets it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources loads each control's layout and text from the form's resources.
        /// AcceptButton and CancelButton make Enter and Escape trigger OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDataReduction));
            this.buttonXHelp = new ButtonX();
            this.buttonCancel = new ButtonX();
            this.buttonOK = new ButtonX();
            this.panel1 = new Panel();
            this.label11 = new Label();
            this.lblMeasurementDelta = new Label();
            this.tbDeltaX = new TextBox();
            this.lblUnitX = new Label();
            this.lblUnitY = new Label();
            this.tbDeltaY = new TextBox();
            this.lblMoreThanX = new Label();
            this.lblMoreThanY = new Label();
            this.lblMaximumMeasuremtDuration = new Label();
            this.lblChannelNameX = new Label();
            this.lblChannelNameY = new Label();
            this.tbMaxMeasDurationInSec = new TextBox();
            this.groupBox1 = new GroupBox();
            this.label3 = new Label();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.buttonXHelp.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXHelp, "buttonXHelp");
            this.buttonXHelp.Image = Resources.SELDAVIK_Help;
            this.buttonXHelp.Name = "buttonXHelp";
            this.buttonXHelp.Tag = "0";
            this.buttonXHelp.Click += new EventHandler(this.buttonXHelp_Click);
            this.buttonCancel.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Image = Resources.SELDAVIK_Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Tag = "0";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonOK.AccessibleRole = AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Image = Resources.SELDAVIK_OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Tag = "0";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImage = Resources.Archiv;
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = Color.Transparent;
            this.label11.ForeColor = Color.White;
            this.label11.Name = "label11";
            this.lblMeasurementDelta.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblMeasurementDelta, "lblMeasurementDelta");
            this.lblMeasurementDelta.Name = "lblMeasurementDelta";
            resources.ApplyResources(this.tbDeltaX, "tbDeltaX");
            this.tbDeltaX.Name = "tbDeltaX";
            this.tbDeltaX.Click += new EventHandler(this.tb_Click);
            this.lblUnitX.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblUnitX, "lblUnitX");
            this.lblUnitX.Name = "lblUnitX";
            this.lblUnitY.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblUnitY, "lblUnitY");
            this.lblUnitY.Name = "lblUnitY";
            resources.ApplyResources(this.tbDeltaY, "tbDeltaY");
            this.tbDeltaY.Name = "tbDeltaY";
            this.tbDeltaY.Click += new EventHandler(this.tb_Click);
            resources.ApplyResources(this.lblMoreThanX, "lblMoreThanX");
            this.lblMoreThanX.BackColor = Color.Transparent;
            this.lblMoreThanX.Name = "lblMoreThanX";
            resources.ApplyResources(this.lblMoreThanY, "lblMoreThanY");
            this.lblMoreThanY.BackColor = Color.Transparent;
            this.lblMoreThanY.Name = "lblMoreThanY";
            this.lblMaximumMeasuremtDuration.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblMaximumMeasuremtDuration, "lblMaximumMeasuremtDuration");
            this.lblMaximumMeasuremtDuration.Name = "lblMaximumMeasuremtDuration";
            this.lblChannelNameX.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblChannelNameX, "lblChannelNameX");
            this.lblChannelNameX.Name = "lblChannelNameX";
            this.lblChannelNameY.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblChannelNameY, "lblChannelNameY");
            this.lblChannelNameY.Name = "lblChannelNameY";
            resources.ApplyResources(this.tbMaxMeasDurationInSec, "tbMaxMeasDurationInSec");
            this.tbMaxMeasDurationInSec.Name = "tbMaxMeasDurationInSec";
            this.tbMaxMeasDurationInSec.Click += new EventHandler(this.tb_Click);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblMeasurementDelta);
            this.groupBox1.Controls.Add(this.lblChannelNameY);
            this.groupBox1.Controls.Add(this.tbDeltaX);
            this.groupBox1.Controls.Add(this.lblChannelNameX);
            this.groupBox1.Controls.Add(this.lblUnitX);
            this.groupBox1.Controls.Add(this.lblUnitY);
            this.groupBox1.Controls.Add(this.lblMoreThanY);
            this.groupBox1.Controls.Add(this.tbDeltaY);
            this.groupBox1.Controls.Add(this.lblMoreThanX);
            this.groupBox1.ForeColor = SystemColors.ControlText;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lblMaximumMeasuremtDuration);
            this.groupBox2.Controls.Add(this.tbMaxMeasDurationInSec);
            this.groupBox2.ForeColor = SystemColors.ControlText;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            base.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.background_verlauf_blau;
            base.CancelButton = this.buttonCancel;
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.buttonXHelp);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOK);
            base.Name = "FormDataReduction";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Shared by all three boxes, so keystrokes from the touch keyboard go to whichever box was
        /// clicked last.
        /// </summary>
        private void tb_Click(object sender, EventArgs e)
        {
            this.TouchKey.ActiveInput = (Control)sender;
        }
    }
}
