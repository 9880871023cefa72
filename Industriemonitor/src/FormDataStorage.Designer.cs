namespace Industriemonitor
{
    partial class FormDataStorage
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDataStorage));
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.tbMMCFreeMemory = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbTargetDir = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnChooseDir = new DevComponents.DotNetBar.ButtonX();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSaveResultsMode = new System.Windows.Forms.ComboBox();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbSaveMethod = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbSaveCurvesMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbCurvesOnMMC = new System.Windows.Forms.ComboBox();
            this.cbStorageTarget = new System.Windows.Forms.ComboBox();
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.cbFileFormat = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbStatisticalDataStoring = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.label10 = new System.Windows.Forms.Label();
            this.tbFreeTransferMemory = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.cbAutoDirInMinutes = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbWorkpieceID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbWorkpieceFolder = new System.Windows.Forms.TextBox();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.cbStatisticEnabled = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbResultfilePerProcess = new System.Windows.Forms.ComboBox();
            this.lbResultfilePerProcess = new System.Windows.Forms.Label();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            // tbMMCFreeMemory
            // 
            resources.ApplyResources(this.tbMMCFreeMemory, "tbMMCFreeMemory");
            this.tbMMCFreeMemory.Name = "tbMMCFreeMemory";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // tbTargetDir
            // 
            resources.ApplyResources(this.tbTargetDir, "tbTargetDir");
            this.tbTargetDir.Name = "tbTargetDir";
            this.tbTargetDir.Click += new System.EventHandler(this.tbTargetDir_Click);
            this.tbTargetDir.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTargetDir_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // btnChooseDir
            // 
            this.btnChooseDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnChooseDir, "btnChooseDir");
            this.btnChooseDir.Image = global::Industriemonitor.Properties.Resources.Open;
            this.btnChooseDir.Name = "btnChooseDir";
            this.btnChooseDir.Click += new System.EventHandler(this.btnChooseDir_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // cbSaveResultsMode
            // 
            resources.ApplyResources(this.cbSaveResultsMode, "cbSaveResultsMode");
            this.cbSaveResultsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaveResultsMode.FormattingEnabled = true;
            this.cbSaveResultsMode.Items.AddRange(new object[] {
            resources.GetString("cbSaveResultsMode.Items"),
            resources.GetString("cbSaveResultsMode.Items1"),
            resources.GetString("cbSaveResultsMode.Items2"),
            resources.GetString("cbSaveResultsMode.Items3")});
            this.cbSaveResultsMode.Name = "cbSaveResultsMode";
            // 
            // comboItem1
            // 
            this.comboItem1.Image = global::Industriemonitor.Properties.Resources.pcIcon;
            // 
            // comboItem2
            // 
            this.comboItem2.Image = global::Industriemonitor.Properties.Resources.mmc;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // cbSaveMethod
            // 
            resources.ApplyResources(this.cbSaveMethod, "cbSaveMethod");
            this.cbSaveMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaveMethod.FormattingEnabled = true;
            this.cbSaveMethod.Items.AddRange(new object[] {
            resources.GetString("cbSaveMethod.Items"),
            resources.GetString("cbSaveMethod.Items1")});
            this.cbSaveMethod.Name = "cbSaveMethod";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // cbSaveCurvesMode
            // 
            resources.ApplyResources(this.cbSaveCurvesMode, "cbSaveCurvesMode");
            this.cbSaveCurvesMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaveCurvesMode.FormattingEnabled = true;
            this.cbSaveCurvesMode.Items.AddRange(new object[] {
            resources.GetString("cbSaveCurvesMode.Items"),
            resources.GetString("cbSaveCurvesMode.Items1"),
            resources.GetString("cbSaveCurvesMode.Items2"),
            resources.GetString("cbSaveCurvesMode.Items3")});
            this.cbSaveCurvesMode.Name = "cbSaveCurvesMode";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // cbCurvesOnMMC
            // 
            resources.ApplyResources(this.cbCurvesOnMMC, "cbCurvesOnMMC");
            this.cbCurvesOnMMC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurvesOnMMC.FormattingEnabled = true;
            this.cbCurvesOnMMC.Items.AddRange(new object[] {
            resources.GetString("cbCurvesOnMMC.Items"),
            resources.GetString("cbCurvesOnMMC.Items1")});
            this.cbCurvesOnMMC.Name = "cbCurvesOnMMC";
            // 
            // cbStorageTarget
            // 
            resources.ApplyResources(this.cbStorageTarget, "cbStorageTarget");
            this.cbStorageTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStorageTarget.FormattingEnabled = true;
            this.cbStorageTarget.Items.AddRange(new object[] {
            resources.GetString("cbStorageTarget.Items"),
            resources.GetString("cbStorageTarget.Items1")});
            this.cbStorageTarget.Name = "cbStorageTarget";
            this.cbStorageTarget.SelectedIndexChanged += new System.EventHandler(this.cbStorageTarget_SelectedIndexChanged);
            // 
            // buttonXHelp
            // 
            this.buttonXHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXHelp, "buttonXHelp");
            this.buttonXHelp.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Help;
            this.buttonXHelp.Name = "buttonXHelp";
            this.buttonXHelp.Tag = "0";
            this.buttonXHelp.Click += new System.EventHandler(this.buttonXHelp_Click);
            // 
            // cbFileFormat
            // 
            resources.ApplyResources(this.cbFileFormat, "cbFileFormat");
            this.cbFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFileFormat.FormattingEnabled = true;
            this.cbFileFormat.Items.AddRange(new object[] {
            resources.GetString("cbFileFormat.Items"),
            resources.GetString("cbFileFormat.Items1")});
            this.cbFileFormat.Name = "cbFileFormat";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // cbStatisticalDataStoring
            // 
            resources.ApplyResources(this.cbStatisticalDataStoring, "cbStatisticalDataStoring");
            this.cbStatisticalDataStoring.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatisticalDataStoring.FormattingEnabled = true;
            this.cbStatisticalDataStoring.Items.AddRange(new object[] {
            resources.GetString("cbStatisticalDataStoring.Items"),
            resources.GetString("cbStatisticalDataStoring.Items1")});
            this.cbStatisticalDataStoring.Name = "cbStatisticalDataStoring";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Name = "label9";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = "label10";
            // 
            // tbFreeTransferMemory
            // 
            resources.ApplyResources(this.tbFreeTransferMemory, "tbFreeTransferMemory");
            this.tbFreeTransferMemory.Name = "tbFreeTransferMemory";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources.SaveData;
            this.panel1.Name = "panel1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // cbAutoDirInMinutes
            // 
            this.cbAutoDirInMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbAutoDirInMinutes, "cbAutoDirInMinutes");
            this.cbAutoDirInMinutes.FormattingEnabled = true;
            this.cbAutoDirInMinutes.Items.AddRange(new object[] {
            resources.GetString("cbAutoDirInMinutes.Items"),
            resources.GetString("cbAutoDirInMinutes.Items1"),
            resources.GetString("cbAutoDirInMinutes.Items2"),
            resources.GetString("cbAutoDirInMinutes.Items3"),
            resources.GetString("cbAutoDirInMinutes.Items4"),
            resources.GetString("cbAutoDirInMinutes.Items5"),
            resources.GetString("cbAutoDirInMinutes.Items6"),
            resources.GetString("cbAutoDirInMinutes.Items7"),
            resources.GetString("cbAutoDirInMinutes.Items8"),
            resources.GetString("cbAutoDirInMinutes.Items9"),
            resources.GetString("cbAutoDirInMinutes.Items10"),
            resources.GetString("cbAutoDirInMinutes.Items11")});
            this.cbAutoDirInMinutes.Name = "cbAutoDirInMinutes";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Name = "label13";
            // 
            // tbWorkpieceID
            // 
            resources.ApplyResources(this.tbWorkpieceID, "tbWorkpieceID");
            this.tbWorkpieceID.Name = "tbWorkpieceID";
            this.tbWorkpieceID.Click += new System.EventHandler(this.tbTargetDir_Click);
            this.tbWorkpieceID.ClientSizeChanged += new System.EventHandler(this.tbWorkpieceID_ClientSizeChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Name = "label14";
            // 
            // tbWorkpieceFolder
            // 
            resources.ApplyResources(this.tbWorkpieceFolder, "tbWorkpieceFolder");
            this.tbWorkpieceFolder.Name = "tbWorkpieceFolder";
            this.tbWorkpieceFolder.Click += new System.EventHandler(this.tbTargetDir_Click);
            // 
            // tabControl2
            // 
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.Controls.Add(this.tabControlPanel1);
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.tabItem1);
            this.tabControl2.Tabs.Add(this.tabItem3);
            // 
            // tabControlPanel1
            // 
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Controls.Add(this.cbStatisticEnabled);
            this.tabControlPanel1.Controls.Add(this.label16);
            this.tabControlPanel1.Controls.Add(this.cbResultfilePerProcess);
            this.tabControlPanel1.Controls.Add(this.lbResultfilePerProcess);
            this.tabControlPanel1.Controls.Add(this.label4);
            this.tabControlPanel1.Controls.Add(this.label1);
            this.tabControlPanel1.Controls.Add(this.label14);
            this.tabControlPanel1.Controls.Add(this.cbSaveResultsMode);
            this.tabControlPanel1.Controls.Add(this.tbWorkpieceFolder);
            this.tabControlPanel1.Controls.Add(this.label5);
            this.tabControlPanel1.Controls.Add(this.label13);
            this.tabControlPanel1.Controls.Add(this.cbSaveMethod);
            this.tabControlPanel1.Controls.Add(this.tbWorkpieceID);
            this.tabControlPanel1.Controls.Add(this.label6);
            this.tabControlPanel1.Controls.Add(this.cbSaveCurvesMode);
            this.tabControlPanel1.Controls.Add(this.label7);
            this.tabControlPanel1.Controls.Add(this.cbCurvesOnMMC);
            this.tabControlPanel1.Controls.Add(this.cbStorageTarget);
            this.tabControlPanel1.Controls.Add(this.label8);
            this.tabControlPanel1.Controls.Add(this.cbFileFormat);
            this.tabControlPanel1.Name = "tabControlPanel1";
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // cbStatisticEnabled
            // 
            resources.ApplyResources(this.cbStatisticEnabled, "cbStatisticEnabled");
            this.cbStatisticEnabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatisticEnabled.FormattingEnabled = true;
            this.cbStatisticEnabled.Items.AddRange(new object[] {
            resources.GetString("cbStatisticEnabled.Items"),
            resources.GetString("cbStatisticEnabled.Items1")});
            this.cbStatisticEnabled.Name = "cbStatisticEnabled";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Name = "label16";
            // 
            // cbResultfilePerProcess
            // 
            resources.ApplyResources(this.cbResultfilePerProcess, "cbResultfilePerProcess");
            this.cbResultfilePerProcess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultfilePerProcess.FormattingEnabled = true;
            this.cbResultfilePerProcess.Items.AddRange(new object[] {
            resources.GetString("cbResultfilePerProcess.Items"),
            resources.GetString("cbResultfilePerProcess.Items1")});
            this.cbResultfilePerProcess.Name = "cbResultfilePerProcess";
            // 
            // lbResultfilePerProcess
            // 
            resources.ApplyResources(this.lbResultfilePerProcess, "lbResultfilePerProcess");
            this.lbResultfilePerProcess.BackColor = System.Drawing.Color.Transparent;
            this.lbResultfilePerProcess.Name = "lbResultfilePerProcess";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // tabControlPanel3
            // 
            resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
            this.tabControlPanel3.Controls.Add(this.label3);
            this.tabControlPanel3.Controls.Add(this.tbMMCFreeMemory);
            this.tabControlPanel3.Controls.Add(this.label10);
            this.tabControlPanel3.Controls.Add(this.tbFreeTransferMemory);
            this.tabControlPanel3.Name = "tabControlPanel3";
            // 
            // 
            // 
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            resources.ApplyResources(this.tabItem3, "tabItem3");
            // 
            // FormDataStorage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.cbAutoDirInMinutes);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.cbStatisticalDataStoring);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.btnChooseDir);
            this.Controls.Add(this.tbTargetDir);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.DoubleBuffered = true;
            this.Name = "FormDataStorage";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private System.Windows.Forms.TextBox tbMMCFreeMemory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbTargetDir;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevComponents.DotNetBar.ButtonX btnChooseDir;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbSaveResultsMode;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbSaveMethod;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbSaveCurvesMode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbCurvesOnMMC;
        private System.Windows.Forms.ComboBox cbStorageTarget;
        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private System.Windows.Forms.ComboBox cbFileFormat;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbStatisticalDataStoring;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbFreeTransferMemory;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbAutoDirInMinutes;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbWorkpieceID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbWorkpieceFolder;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.ComboBox cbResultfilePerProcess;
        private System.Windows.Forms.Label lbResultfilePerProcess;
        private System.Windows.Forms.ComboBox cbStatisticEnabled;
        private System.Windows.Forms.Label label16;
    }
}
