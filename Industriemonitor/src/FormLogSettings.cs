/*
 * Declares the controls of the log settings form and builds them in InitializeComponent, which
 * takes layout and text from the form's resources and wires each button's Click, and the Click of
 * both text boxes, to the handlers in the other part of this class. The constructor there calls
 * InitializeComponent before it reads or sets any control, so every field here exists by then.
 */
namespace Industriemonitor
{
    public partial class FormLogSettings : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        /// <summary>
        /// Text is parsed as Int64 when OK is pressed; anything unparsable or below 1000 is refused
        /// and nothing is saved.
        /// </summary>
        private System.Windows.Forms.TextBox tbMaxFileSize;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX btnChooseDir;
        /// <summary>
        /// Holds a full log file path, not a folder; the OK, view and delete handlers use its Text
        /// directly as that file's path.
        /// </summary>
        private System.Windows.Forms.TextBox tbTargetDir;
        private System.Windows.Forms.CheckBox cbLogUserLevel;
        private System.Windows.Forms.CheckBox cbLogDialogs;
        private System.Windows.Forms.CheckBox cbLogDeviceConnections;
        private System.Windows.Forms.CheckBox cbLogDeviceWarningsAndErrors;
        private System.Windows.Forms.CheckBox cbLogDeviceCommunication;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.ButtonX btnViewLogfile;
        private DevComponents.DotNetBar.ButtonX btnDeleteLogfile;
        private System.Windows.Forms.CheckBox cbLogTouchKeys;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether disposing is true or false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogSettings));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.tbMaxFileSize = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnChooseDir = new DevComponents.DotNetBar.ButtonX();
            this.tbTargetDir = new System.Windows.Forms.TextBox();
            this.cbLogUserLevel = new System.Windows.Forms.CheckBox();
            this.cbLogDialogs = new System.Windows.Forms.CheckBox();
            this.cbLogDeviceConnections = new System.Windows.Forms.CheckBox();
            this.cbLogDeviceWarningsAndErrors = new System.Windows.Forms.CheckBox();
            this.cbLogDeviceCommunication = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbLogTouchKeys = new System.Windows.Forms.CheckBox();
            this.btnViewLogfile = new DevComponents.DotNetBar.ButtonX();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnDeleteLogfile = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources._0197_report;
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // buttonXHelp
            // 
            this.buttonXHelp.AccessibleDescription = null;
            this.buttonXHelp.AccessibleName = null;
            this.buttonXHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXHelp, "buttonXHelp");
            this.buttonXHelp.CommandParameter = null;
            this.buttonXHelp.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Help;
            this.buttonXHelp.Name = "buttonXHelp";
            this.buttonXHelp.Tag = "0";
            this.buttonXHelp.Click += new System.EventHandler(this.buttonXHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.CommandParameter = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Tag = "0";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.CommandParameter = null;
            this.buttonOK.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Tag = "0";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tbMaxFileSize
            // 
            this.tbMaxFileSize.AccessibleDescription = null;
            this.tbMaxFileSize.AccessibleName = null;
            resources.ApplyResources(this.tbMaxFileSize, "tbMaxFileSize");
            this.tbMaxFileSize.BackgroundImage = null;
            this.tbMaxFileSize.Name = "tbMaxFileSize";
            this.tbMaxFileSize.Click += new System.EventHandler(this.tb_clicked);
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = "label10";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // btnChooseDir
            // 
            this.btnChooseDir.AccessibleDescription = null;
            this.btnChooseDir.AccessibleName = null;
            this.btnChooseDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnChooseDir, "btnChooseDir");
            this.btnChooseDir.CommandParameter = null;
            this.btnChooseDir.Image = global::Industriemonitor.Properties.Resources.Open;
            this.btnChooseDir.Name = "btnChooseDir";
            this.btnChooseDir.Click += new System.EventHandler(this.btnChooseDir_Click);
            // 
            // tbTargetDir
            // 
            this.tbTargetDir.AccessibleDescription = null;
            this.tbTargetDir.AccessibleName = null;
            resources.ApplyResources(this.tbTargetDir, "tbTargetDir");
            this.tbTargetDir.BackgroundImage = null;
            this.tbTargetDir.Name = "tbTargetDir";
            this.tbTargetDir.Click += new System.EventHandler(this.tb_clicked);
            // 
            // cbLogUserLevel
            // 
            this.cbLogUserLevel.AccessibleDescription = null;
            this.cbLogUserLevel.AccessibleName = null;
            resources.ApplyResources(this.cbLogUserLevel, "cbLogUserLevel");
            this.cbLogUserLevel.BackColor = System.Drawing.Color.Transparent;
            this.cbLogUserLevel.BackgroundImage = null;
            this.cbLogUserLevel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLogUserLevel.Name = "cbLogUserLevel";
            this.cbLogUserLevel.UseVisualStyleBackColor = false;
            // 
            // cbLogDialogs
            // 
            this.cbLogDialogs.AccessibleDescription = null;
            this.cbLogDialogs.AccessibleName = null;
            resources.ApplyResources(this.cbLogDialogs, "cbLogDialogs");
            this.cbLogDialogs.BackColor = System.Drawing.Color.Transparent;
            this.cbLogDialogs.BackgroundImage = null;
            this.cbLogDialogs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLogDialogs.Name = "cbLogDialogs";
            this.cbLogDialogs.UseVisualStyleBackColor = false;
            // 
            // cbLogDeviceConnections
            // 
            this.cbLogDeviceConnections.AccessibleDescription = null;
            this.cbLogDeviceConnections.AccessibleName = null;
            resources.ApplyResources(this.cbLogDeviceConnections, "cbLogDeviceConnections");
            this.cbLogDeviceConnections.BackColor = System.Drawing.Color.Transparent;
            this.cbLogDeviceConnections.BackgroundImage = null;
            this.cbLogDeviceConnections.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLogDeviceConnections.Name = "cbLogDeviceConnections";
            this.cbLogDeviceConnections.UseVisualStyleBackColor = false;
            // 
            // cbLogDeviceWarningsAndErrors
            // 
            this.cbLogDeviceWarningsAndErrors.AccessibleDescription = null;
            this.cbLogDeviceWarningsAndErrors.AccessibleName = null;
            resources.ApplyResources(this.cbLogDeviceWarningsAndErrors, "cbLogDeviceWarningsAndErrors");
            this.cbLogDeviceWarningsAndErrors.BackColor = System.Drawing.Color.Transparent;
            this.cbLogDeviceWarningsAndErrors.BackgroundImage = null;
            this.cbLogDeviceWarningsAndErrors.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLogDeviceWarningsAndErrors.Name = "cbLogDeviceWarningsAndErrors";
            this.cbLogDeviceWarningsAndErrors.UseVisualStyleBackColor = false;
            // 
            // cbLogDeviceCommunication
            // 
            this.cbLogDeviceCommunication.AccessibleDescription = null;
            this.cbLogDeviceCommunication.AccessibleName = null;
            resources.ApplyResources(this.cbLogDeviceCommunication, "cbLogDeviceCommunication");
            this.cbLogDeviceCommunication.BackColor = System.Drawing.Color.Transparent;
            this.cbLogDeviceCommunication.BackgroundImage = null;
            this.cbLogDeviceCommunication.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLogDeviceCommunication.Name = "cbLogDeviceCommunication";
            this.cbLogDeviceCommunication.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.cbLogTouchKeys);
            this.groupBox1.Controls.Add(this.cbLogDeviceCommunication);
            this.groupBox1.Controls.Add(this.cbLogDeviceWarningsAndErrors);
            this.groupBox1.Controls.Add(this.cbLogDeviceConnections);
            this.groupBox1.Controls.Add(this.cbLogDialogs);
            this.groupBox1.Controls.Add(this.cbLogUserLevel);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbLogTouchKeys
            // 
            this.cbLogTouchKeys.AccessibleDescription = null;
            this.cbLogTouchKeys.AccessibleName = null;
            resources.ApplyResources(this.cbLogTouchKeys, "cbLogTouchKeys");
            this.cbLogTouchKeys.BackColor = System.Drawing.Color.Transparent;
            this.cbLogTouchKeys.BackgroundImage = null;
            this.cbLogTouchKeys.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbLogTouchKeys.Name = "cbLogTouchKeys";
            this.cbLogTouchKeys.UseVisualStyleBackColor = false;
            // 
            // btnViewLogfile
            // 
            this.btnViewLogfile.AccessibleDescription = null;
            this.btnViewLogfile.AccessibleName = null;
            this.btnViewLogfile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnViewLogfile, "btnViewLogfile");
            this.btnViewLogfile.CommandParameter = null;
            this.btnViewLogfile.Image = global::Industriemonitor.Properties.Resources.showLogfile;
            this.btnViewLogfile.Name = "btnViewLogfile";
            this.btnViewLogfile.Tag = "0";
            this.btnViewLogfile.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnViewLogfile.Click += new System.EventHandler(this.btnViewLogfile_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // btnDeleteLogfile
            // 
            this.btnDeleteLogfile.AccessibleDescription = null;
            this.btnDeleteLogfile.AccessibleName = null;
            this.btnDeleteLogfile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnDeleteLogfile, "btnDeleteLogfile");
            this.btnDeleteLogfile.CommandParameter = null;
            this.btnDeleteLogfile.Image = global::Industriemonitor.Properties.Resources.deleteLogfile;
            this.btnDeleteLogfile.Name = "btnDeleteLogfile";
            this.btnDeleteLogfile.Tag = "0";
            this.btnDeleteLogfile.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnDeleteLogfile.Click += new System.EventHandler(this.btnDeleteLogfile_Click);
            // 
            // FormLogSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.btnDeleteLogfile);
            this.Controls.Add(this.btnViewLogfile);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbTargetDir);
            this.Controls.Add(this.btnChooseDir);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tbMaxFileSize);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label3);
            this.Icon = null;
            this.Name = "FormLogSettings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
