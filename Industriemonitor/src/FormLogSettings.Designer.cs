using System;

namespace Industriemonitor
{
    partial class FormLogSettings
    {
        private SELDAVIK.TouchKey.TouchKey TouchKey;
        private SELDAVIK.TouchNavi.TouchNaviControl TouchNavi;
        private SELDAVIK.UserControlsForMonitor.DeviceWorker CurrDeviceWorker;
        private FormMain FormMainPanel;
        
        public FormLogSettings(FormMain FormMainPanel)
        {
            InitializeComponent();

            this.TouchKey = FormMainPanel.touchKey1;
            this.TouchNavi = FormMainPanel.touchNaviControl1;
            this.CurrDeviceWorker = FormMainPanel.userControlMULTIMonitor1.CurrentDeviceWorker;
            this.FormMainPanel = FormMainPanel;

            if (TouchNavi.UserLevel < 2)
            {
                this.tbTargetDir.Enabled = false;
                this.btnChooseDir.Enabled = false;
                this.cbLogUserLevel.Enabled = false;
                this.cbLogDialogs.Enabled = false;
                this.cbLogDeviceConnections.Enabled = false;
                this.cbLogDeviceWarningsAndErrors.Enabled = false;
                this.cbLogDeviceCommunication.Enabled = false;
                this.cbLogTouchKeys.Enabled = false;
                this.btnDeleteLogfile.Enabled = false;
                this.tbMaxFileSize.Enabled = false;
            }

            this.tbTargetDir.Text = Industriemonitor.Properties.Settings.Default.LogfileName;
            if (string.IsNullOrEmpty(this.tbTargetDir.Text))
            {
                this.tbTargetDir.Text = System.Windows.Forms.Application.CommonAppDataPath + @"\ilog.txt";

                Industriemonitor.Properties.Settings.Default.LogfileName = this.tbTargetDir.Text;
                Industriemonitor.Properties.Settings.Default.Save();
                ConfigurationIO.BackupConfigurationFile();
            }

            this.tbMaxFileSize.Text = Industriemonitor.Properties.Settings.Default.LogMaxFileSize.ToString();
            this.cbLogUserLevel.Checked = Industriemonitor.Properties.Settings.Default.LogUserLevel;
            this.cbLogDialogs.Checked = Industriemonitor.Properties.Settings.Default.LogDialogs;
            this.cbLogDeviceConnections.Checked = Industriemonitor.Properties.Settings.Default.LogDeviceConnections;
            this.cbLogDeviceWarningsAndErrors.Checked = Industriemonitor.Properties.Settings.Default.LogDeviceWarningsAndErrors;
            this.cbLogDeviceCommunication.Checked = Industriemonitor.Properties.Settings.Default.LogDeviceCommunication;
            this.cbLogTouchKeys.Checked = Industriemonitor.Properties.Settings.Default.LogScreenKeyboard;
        }

        private void btnChooseDir_Click(object sender, EventArgs e)
        {
            this.tbTargetDir.Text = this.tbTargetDir.Text.Replace("\n", "");
            this.tbTargetDir.Text = this.tbTargetDir.Text.Replace("\r", "");  
            openFileDialog1.CheckFileExists = false;
            openFileDialog1.InitialDirectory = this.tbTargetDir.Text;
            openFileDialog1.Multiselect = false;
            openFileDialog1.FileName = this.tbTargetDir.Text;

            if ( ! System.IO.File.Exists(this.tbTargetDir.Text))
            {
                openFileDialog1.InitialDirectory = "";
                openFileDialog1.FileName = "";
            }
            else
                openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(this.tbTargetDir.Text);

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.tbTargetDir.Text = openFileDialog1.FileName;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if ( ! System.IO.File.Exists(this.tbTargetDir.Text))
                try
                {
                    System.IO.FileStream sStream = System.IO.File.Create(this.tbTargetDir.Text);
                    sStream.Close();
                    System.Threading.Thread.Sleep(400);   // the operation needs a little time before deleting
                    System.IO.File.Delete(this.tbTargetDir.Text);
                }
                catch (Exception)
                {
                    FormMainPanel.ShowError(this.tbTargetDir);
                    return;
                }


            Int64 TempMaxFileSize;
            if ( ! Int64.TryParse(this.tbMaxFileSize.Text, out TempMaxFileSize))
            { 
                FormMainPanel.ShowError(this.tbMaxFileSize);
                return; 
            }
            if(TempMaxFileSize < 1000)  // 1kByte
            {
                FormMainPanel.ShowError(this.tbMaxFileSize);
                return;
            }


            Industriemonitor.Properties.Settings.Default.LogMaxFileSize = TempMaxFileSize;
            Industriemonitor.Properties.Settings.Default.LogfileName = this.tbTargetDir.Text;
            Industriemonitor.Properties.Settings.Default.LogUserLevel = this.cbLogUserLevel.Checked;
            Industriemonitor.Properties.Settings.Default.LogDialogs = this.cbLogDialogs.Checked;
            Industriemonitor.Properties.Settings.Default.LogDeviceConnections = this.cbLogDeviceConnections.Checked;
            Industriemonitor.Properties.Settings.Default.LogDeviceWarningsAndErrors = this.cbLogDeviceWarningsAndErrors.Checked;
            Industriemonitor.Properties.Settings.Default.LogDeviceCommunication = this.cbLogDeviceCommunication.Checked;
            Industriemonitor.Properties.Settings.Default.LogScreenKeyboard = this.cbLogTouchKeys.Checked;
            if (this.cbLogDeviceCommunication.Checked)
                SELDAVIK.Communication.Logger.TypesToLog |= 4 | 2;
            else
                SELDAVIK.Communication.Logger.TypesToLog -= (SELDAVIK.Communication.Logger.TypesToLog & 4) + (SELDAVIK.Communication.Logger.TypesToLog & 2);

            if (this.cbLogDeviceConnections.Checked)
                SELDAVIK.Communication.Logger.TypesToLog |= 8 | 16;
            else
                SELDAVIK.Communication.Logger.TypesToLog -= (SELDAVIK.Communication.Logger.TypesToLog & 8)
                                                + (SELDAVIK.Communication.Logger.TypesToLog & 16);

            Industriemonitor.Properties.Settings.Default.LogTypesToLog = SELDAVIK.Communication.Logger.TypesToLog;

            Industriemonitor.Properties.Settings.Default.Save();
            ConfigurationIO.BackupConfigurationFile();

            this.FormMainPanel.RestoreLoggingConfiguration();

            this.TouchKey.Visible = false;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.TouchKey.Visible = false;
            this.Close();
        }

        private void buttonXHelp_Click(object sender, EventArgs e)
        {
            this.FormMainPanel.ShowHelp(this);
        }

        private void tb_clicked(object sender, EventArgs e)
        {
            this.TouchKey.ActiveInput = ((System.Windows.Forms.Control)sender);
        }

        private void btnViewLogfile_Click(object sender, EventArgs e)
        {
            if ( ! System.IO.File.Exists(this.tbTargetDir.Text)) 
                return;

            this.FormMainPanel.ShowPanel(new FormHelp(null, this.tbTargetDir.Text));
        }

        private void btnDeleteLogfile_Click(object sender, EventArgs e)
        {  
            if ( ! System.IO.File.Exists(this.tbTargetDir.Text))
                return;
            if (SELDAVIK.Communication.Logger.IsLogging)
            {
                SELDAVIK.Communication.Logger.EndLogging();
                System.IO.File.Delete(this.tbTargetDir.Text);
                SELDAVIK.Communication.Logger.StartLogging();
            }
            else
                System.IO.File.Delete(this.tbTargetDir.Text);
        }
    }
}
