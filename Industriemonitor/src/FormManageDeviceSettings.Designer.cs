namespace Industriemonitor
{
    partial class FormManageDeviceSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManageDeviceSettings));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectUntilEnd = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectUntilStart = new DevComponents.DotNetBar.ButtonX();
            this.btnDeselectUntilStart = new DevComponents.DotNetBar.ButtonX();
            this.btnDeselctUntilEnd = new DevComponents.DotNetBar.ButtonX();
            this.buttonX8 = new DevComponents.DotNetBar.ButtonX();
            this.btnScrollToFirst = new DevComponents.DotNetBar.ButtonX();
            this.btnScrollToLast = new DevComponents.DotNetBar.ButtonX();
            this.btnScrollUp1 = new DevComponents.DotNetBar.ButtonX();
            this.btnScrollDown1 = new DevComponents.DotNetBar.ButtonX();
            this.btnScrollDown10 = new DevComponents.DotNetBar.ButtonX();
            this.bntScrollUp10 = new DevComponents.DotNetBar.ButtonX();
            this.btnScrollDown100 = new DevComponents.DotNetBar.ButtonX();
            this.btnScrollUp100 = new DevComponents.DotNetBar.ButtonX();
            this.label17 = new System.Windows.Forms.Label();
            this.tbParamsetName = new System.Windows.Forms.TextBox();
            this.btnAssignNameToSelectedParamSettings = new DevComponents.DotNetBar.ButtonX();
            this.btnLoadSelectedSettings = new DevComponents.DotNetBar.ButtonX();
            this.clbParamSettings = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.btnDeleteSelectedParamSettings = new DevComponents.DotNetBar.ButtonX();
            this.label3 = new System.Windows.Forms.Label();
            this.tbLastLoadedParamSettings = new System.Windows.Forms.TextBox();
            this.lbProgress = new System.Windows.Forms.Label();
            this.lbNumberOfSelectedPS = new System.Windows.Forms.Label();
            this.progressBar1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.label4 = new System.Windows.Forms.Label();
            this.tcChooseDevice = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.gbSavePS = new System.Windows.Forms.GroupBox();
            this.tbLastSavedPSNameToFlash = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSavePSToFlash = new DevComponents.DotNetBar.ButtonX();
            this.cbPSToSaveToFlash = new System.Windows.Forms.ComboBox();
            this.gbLoadPS = new System.Windows.Forms.GroupBox();
            this.lblLastLoadedPSFromFlash = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnLoadPSFromFlash = new DevComponents.DotNetBar.ButtonX();
            this.cbPSToLoadFromFlash = new System.Windows.Forms.ComboBox();
            this.tiFlash = new DevComponents.DotNetBar.TabItem(this.components);
            this.tcpSDMMC = new DevComponents.DotNetBar.TabControlPanel();
            this.tiSDMMC = new DevComponents.DotNetBar.TabItem(this.components);
            this.tcpPC = new DevComponents.DotNetBar.TabControlPanel();
            this.cbFiletypes = new System.Windows.Forms.ComboBox();
            this.gbSaveToPC = new System.Windows.Forms.GroupBox();
            this.rbtnXMLformatted = new System.Windows.Forms.RadioButton();
            this.rbtnBinaryFormatted = new System.Windows.Forms.RadioButton();
            this.tbSetFilename = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSavePSToPC = new DevComponents.DotNetBar.ButtonX();
            this.gbLoadFromPC = new System.Windows.Forms.GroupBox();
            this.tbLastLoadedPSNameFromPC = new System.Windows.Forms.TextBox();
            this.lblastLoadedPSName = new System.Windows.Forms.Label();
            this.lblSelectedFileFromPC = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnLoadPSFromPC = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewPCFiles = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnChooseDir = new DevComponents.DotNetBar.ButtonX();
            this.lbPCPath = new System.Windows.Forms.Label();
            this.tiPC = new DevComponents.DotNetBar.TabItem(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.tcChooseDevice)).BeginInit();
            this.tcChooseDevice.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.gbSavePS.SuspendLayout();
            this.gbLoadPS.SuspendLayout();
            this.tcpSDMMC.SuspendLayout();
            this.tcpPC.SuspendLayout();
            this.gbSaveToPC.SuspendLayout();
            this.gbLoadFromPC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPCFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources.DeviceManager;
            this.panel1.Name = "panel1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // comboItem1 .. comboItem6
            // 
            resources.ApplyResources(this.comboItem1, "comboItem1");
            resources.ApplyResources(this.comboItem2, "comboItem2");
            resources.ApplyResources(this.comboItem3, "comboItem3");
            resources.ApplyResources(this.comboItem4, "comboItem4");
            resources.ApplyResources(this.comboItem5, "comboItem5");
            resources.ApplyResources(this.comboItem6, "comboItem6");
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.Image = global::Industriemonitor.Properties.Resources.select_all;
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Click += new System.EventHandler(this.SelectAll_Click);
            // 
            // btnSelectUntilEnd
            // 
            this.btnSelectUntilEnd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnSelectUntilEnd, "btnSelectUntilEnd");
            this.btnSelectUntilEnd.Image = global::Industriemonitor.Properties.Resources.select_down;
            this.btnSelectUntilEnd.Name = "btnSelectUntilEnd";
            this.btnSelectUntilEnd.Click += new System.EventHandler(this.btnSelectUntilEnd_Click);
            // 
            // btnSelectUntilStart
            // 
            this.btnSelectUntilStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnSelectUntilStart, "btnSelectUntilStart");
            this.btnSelectUntilStart.Image = global::Industriemonitor.Properties.Resources.select_up;
            this.btnSelectUntilStart.Name = "btnSelectUntilStart";
            this.btnSelectUntilStart.Click += new System.EventHandler(this.btnSelectUntilStart_Click);
            // 
            // btnDeselectUntilStart
            // 
            this.btnDeselectUntilStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnDeselectUntilStart, "btnDeselectUntilStart");
            this.btnDeselectUntilStart.Image = global::Industriemonitor.Properties.Resources.deselect_up;
            this.btnDeselectUntilStart.Name = "btnDeselectUntilStart";
            this.btnDeselectUntilStart.Click += new System.EventHandler(this.btnDeselectUntilStart_Click);
            // 
            // btnDeselctUntilEnd
            // 
            this.btnDeselctUntilEnd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnDeselctUntilEnd, "btnDeselctUntilEnd");
            this.btnDeselctUntilEnd.Image = global::Industriemonitor.Properties.Resources.deselect_to_end1;
            this.btnDeselctUntilEnd.Name = "btnDeselctUntilEnd";
            this.btnDeselctUntilEnd.Click += new System.EventHandler(this.btnDeselctUntilEnd_Click);
            // 
            // buttonX8
            // 
            this.buttonX8.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX8, "buttonX8");
            this.buttonX8.Image = global::Industriemonitor.Properties.Resources.deselect_all2;
            this.buttonX8.Name = "buttonX8";
            this.buttonX8.Click += new System.EventHandler(this.DeselectAll_Click);
            // 
            // btnScrollToFirst
            // 
            this.btnScrollToFirst.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollToFirst, "btnScrollToFirst");
            this.btnScrollToFirst.Image = global::Industriemonitor.Properties.Resources.ScrollToTop;
            this.btnScrollToFirst.Name = "btnScrollToFirst";
            this.btnScrollToFirst.Click += new System.EventHandler(this.btnScrollToFirst_Click);
            // 
            // btnScrollToLast
            // 
            this.btnScrollToLast.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollToLast, "btnScrollToLast");
            this.btnScrollToLast.Image = global::Industriemonitor.Properties.Resources.ScrollToLast;
            this.btnScrollToLast.Name = "btnScrollToLast";
            this.btnScrollToLast.Click += new System.EventHandler(this.btnScrollToLast_Click);
            // 
            // btnScrollUp1
            // 
            this.btnScrollUp1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollUp1, "btnScrollUp1");
            this.btnScrollUp1.Image = global::Industriemonitor.Properties.Resources.ScrollUp1;
            this.btnScrollUp1.Name = "btnScrollUp1";
            this.btnScrollUp1.Click += new System.EventHandler(this.btnScrollUp1_Click);
            // 
            // btnScrollDown1
            // 
            this.btnScrollDown1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollDown1, "btnScrollDown1");
            this.btnScrollDown1.Image = global::Industriemonitor.Properties.Resources.ScrollDown1;
            this.btnScrollDown1.Name = "btnScrollDown1";
            this.btnScrollDown1.Click += new System.EventHandler(this.btnScrollDown1_Click);
            // 
            // btnScrollDown10
            // 
            this.btnScrollDown10.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollDown10, "btnScrollDown10");
            this.btnScrollDown10.Image = global::Industriemonitor.Properties.Resources.ScrollDown10;
            this.btnScrollDown10.Name = "btnScrollDown10";
            this.btnScrollDown10.Click += new System.EventHandler(this.btnScrollDown10_Click);
            // 
            // bntScrollUp10
            // 
            this.bntScrollUp10.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.bntScrollUp10, "bntScrollUp10");
            this.bntScrollUp10.Image = global::Industriemonitor.Properties.Resources.ScrollUp10;
            this.bntScrollUp10.Name = "bntScrollUp10";
            this.bntScrollUp10.Click += new System.EventHandler(this.bntScrollUp10_Click);
            // 
            // btnScrollDown100
            // 
            this.btnScrollDown100.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollDown100, "btnScrollDown100");
            this.btnScrollDown100.Image = global::Industriemonitor.Properties.Resources.ScrollDown100;
            this.btnScrollDown100.Name = "btnScrollDown100";
            this.btnScrollDown100.Click += new System.EventHandler(this.btnScrollDown100_Click);
            // 
            // btnScrollUp100
            // 
            this.btnScrollUp100.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScrollUp100, "btnScrollUp100");
            this.btnScrollUp100.Image = global::Industriemonitor.Properties.Resources.ScrollUp100;
            this.btnScrollUp100.Name = "btnScrollUp100";
            this.btnScrollUp100.Click += new System.EventHandler(this.btnScrollUp100_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Name = "label17";
            // 
            // tbParamsetName
            // 
            resources.ApplyResources(this.tbParamsetName, "tbParamsetName");
            this.tbParamsetName.Name = "tbParamsetName";
            this.tbParamsetName.TextChanged += new System.EventHandler(this.tbParamsetName_TextChanged);
            this.tbParamsetName.Click += new System.EventHandler(this.tb_Click);
            // 
            // btnAssignNameToSelectedParamSettings
            // 
            this.btnAssignNameToSelectedParamSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnAssignNameToSelectedParamSettings, "btnAssignNameToSelectedParamSettings");
            this.btnAssignNameToSelectedParamSettings.Image = global::Industriemonitor.Properties.Resources.MP85_in;
            this.btnAssignNameToSelectedParamSettings.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAssignNameToSelectedParamSettings.Name = "btnAssignNameToSelectedParamSettings";
            this.btnAssignNameToSelectedParamSettings.Click += new System.EventHandler(this.btnAssignNameToSelectedParamSettings_Click);
            // 
            // btnLoadSelectedSettings
            // 
            this.btnLoadSelectedSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnLoadSelectedSettings, "btnLoadSelectedSettings");
            this.btnLoadSelectedSettings.Image = global::Industriemonitor.Properties.Resources.MP85_out;
            this.btnLoadSelectedSettings.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnLoadSelectedSettings.Name = "btnLoadSelectedSettings";
            this.btnLoadSelectedSettings.Click += new System.EventHandler(this.btnLoadSelectedSettings_Click);
            // 
            // clbParamSettings
            // 
            resources.ApplyResources(this.clbParamSettings, "clbParamSettings");
            this.clbParamSettings.FormattingEnabled = true;
            this.clbParamSettings.Name = "clbParamSettings";
            this.clbParamSettings.ThreeDCheckBoxes = true;
            this.clbParamSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clbParamSettings_MouseUp);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Window;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.SystemColors.Window;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Name = "label2";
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
            // btnDeleteSelectedParamSettings
            // 
            this.btnDeleteSelectedParamSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnDeleteSelectedParamSettings, "btnDeleteSelectedParamSettings");
            this.btnDeleteSelectedParamSettings.Image = global::Industriemonitor.Properties.Resources.remove_device;
            this.btnDeleteSelectedParamSettings.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDeleteSelectedParamSettings.Name = "btnDeleteSelectedParamSettings";
            this.btnDeleteSelectedParamSettings.Click += new System.EventHandler(this.btnDeleteSelectedParamSettings_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // tbLastLoadedParamSettings
            // 
            resources.ApplyResources(this.tbLastLoadedParamSettings, "tbLastLoadedParamSettings");
            this.tbLastLoadedParamSettings.Name = "tbLastLoadedParamSettings";
            // 
            // lbProgress
            // 
            resources.ApplyResources(this.lbProgress, "lbProgress");
            this.lbProgress.BackColor = System.Drawing.Color.Transparent;
            this.lbProgress.Name = "lbProgress";
            // 
            // lbNumberOfSelectedPS
            // 
            this.lbNumberOfSelectedPS.BackColor = System.Drawing.SystemColors.Window;
            this.lbNumberOfSelectedPS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbNumberOfSelectedPS, "lbNumberOfSelectedPS");
            this.lbNumberOfSelectedPS.Name = "lbNumberOfSelectedPS";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.TextVisible = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // tcChooseDevice
            // 
            resources.ApplyResources(this.tcChooseDevice, "tcChooseDevice");
            this.tcChooseDevice.BackColor = System.Drawing.Color.Transparent;
            this.tcChooseDevice.CanReorderTabs = true;
            this.tcChooseDevice.ColorScheme.TabBackground = System.Drawing.Color.Transparent;
            this.tcChooseDevice.ColorScheme.TabBackground2 = System.Drawing.Color.Transparent;
            this.tcChooseDevice.ColorScheme.TabBorder = System.Drawing.Color.Transparent;
            this.tcChooseDevice.Controls.Add(this.tcpSDMMC);
            this.tcChooseDevice.Controls.Add(this.tabControlPanel2);
            this.tcChooseDevice.Controls.Add(this.tcpPC);
            this.tcChooseDevice.Name = "tcChooseDevice";
            this.tcChooseDevice.SelectedTabFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.tcChooseDevice.SelectedTabIndex = 0;
            this.tcChooseDevice.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tcChooseDevice.Tabs.Add(this.tiSDMMC);
            this.tcChooseDevice.Tabs.Add(this.tiFlash);
            this.tcChooseDevice.Tabs.Add(this.tiPC);
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.gbSavePS);
            this.tabControlPanel2.Controls.Add(this.gbLoadPS);
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabItem = this.tiFlash;
            // 
            // gbSavePS
            // 
            resources.ApplyResources(this.gbSavePS, "gbSavePS");
            this.gbSavePS.BackColor = System.Drawing.Color.Transparent;
            this.gbSavePS.Controls.Add(this.tbLastSavedPSNameToFlash);
            this.gbSavePS.Controls.Add(this.label9);
            this.gbSavePS.Controls.Add(this.label6);
            this.gbSavePS.Controls.Add(this.btnSavePSToFlash);
            this.gbSavePS.Controls.Add(this.cbPSToSaveToFlash);
            this.gbSavePS.Name = "gbSavePS";
            this.gbSavePS.TabStop = false;
            // 
            // tbLastSavedPSNameToFlash
            // 
            resources.ApplyResources(this.tbLastSavedPSNameToFlash, "tbLastSavedPSNameToFlash");
            this.tbLastSavedPSNameToFlash.Name = "tbLastSavedPSNameToFlash";
            this.tbLastSavedPSNameToFlash.Click += new System.EventHandler(this.tb_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Name = "label9";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // btnSavePSToFlash
            // 
            this.btnSavePSToFlash.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnSavePSToFlash, "btnSavePSToFlash");
            this.btnSavePSToFlash.Image = global::Industriemonitor.Properties.Resources.MP85_in;
            this.btnSavePSToFlash.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnSavePSToFlash.Name = "btnSavePSToFlash";
            this.btnSavePSToFlash.Click += new System.EventHandler(this.btnSavePSToFlash_Click);
            // 
            // cbPSToSaveToFlash
            // 
            this.cbPSToSaveToFlash.DropDownHeight = 1000;
            this.cbPSToSaveToFlash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPSToSaveToFlash, "cbPSToSaveToFlash");
            this.cbPSToSaveToFlash.FormattingEnabled = true;
            this.cbPSToSaveToFlash.Items.AddRange(new object[] {
            resources.GetString("cbPSToSaveToFlash.Items"),
            resources.GetString("cbPSToSaveToFlash.Items1"),
            resources.GetString("cbPSToSaveToFlash.Items2"),
            resources.GetString("cbPSToSaveToFlash.Items3"),
            resources.GetString("cbPSToSaveToFlash.Items4"),
            resources.GetString("cbPSToSaveToFlash.Items5"),
            resources.GetString("cbPSToSaveToFlash.Items6"),
            resources.GetString("cbPSToSaveToFlash.Items7"),
            resources.GetString("cbPSToSaveToFlash.Items8"),
            resources.GetString("cbPSToSaveToFlash.Items9"),
            resources.GetString("cbPSToSaveToFlash.Items10"),
            resources.GetString("cbPSToSaveToFlash.Items11"),
            resources.GetString("cbPSToSaveToFlash.Items12"),
            resources.GetString("cbPSToSaveToFlash.Items13"),
            resources.GetString("cbPSToSaveToFlash.Items14"),
            resources.GetString("cbPSToSaveToFlash.Items15"),
            resources.GetString("cbPSToSaveToFlash.Items16"),
            resources.GetString("cbPSToSaveToFlash.Items17"),
            resources.GetString("cbPSToSaveToFlash.Items18"),
            resources.GetString("cbPSToSaveToFlash.Items19"),
            resources.GetString("cbPSToSaveToFlash.Items20"),
            resources.GetString("cbPSToSaveToFlash.Items21"),
            resources.GetString("cbPSToSaveToFlash.Items22"),
            resources.GetString("cbPSToSaveToFlash.Items23"),
            resources.GetString("cbPSToSaveToFlash.Items24"),
            resources.GetString("cbPSToSaveToFlash.Items25"),
            resources.GetString("cbPSToSaveToFlash.Items26"),
            resources.GetString("cbPSToSaveToFlash.Items27"),
            resources.GetString("cbPSToSaveToFlash.Items28"),
            resources.GetString("cbPSToSaveToFlash.Items29"),
            resources.GetString("cbPSToSaveToFlash.Items30")});
            this.cbPSToSaveToFlash.Name = "cbPSToSaveToFlash";
            // 
            // gbLoadPS
            // 
            resources.ApplyResources(this.gbLoadPS, "gbLoadPS");
            this.gbLoadPS.BackColor = System.Drawing.Color.Transparent;
            this.gbLoadPS.Controls.Add(this.lblLastLoadedPSFromFlash);
            this.gbLoadPS.Controls.Add(this.label7);
            this.gbLoadPS.Controls.Add(this.label5);
            this.gbLoadPS.Controls.Add(this.btnLoadPSFromFlash);
            this.gbLoadPS.Controls.Add(this.cbPSToLoadFromFlash);
            this.gbLoadPS.Name = "gbLoadPS";
            this.gbLoadPS.TabStop = false;
            // 
            // lblLastLoadedPSFromFlash
            // 
            this.lblLastLoadedPSFromFlash.BackColor = System.Drawing.Color.White;
            this.lblLastLoadedPSFromFlash.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblLastLoadedPSFromFlash, "lblLastLoadedPSFromFlash");
            this.lblLastLoadedPSFromFlash.Name = "lblLastLoadedPSFromFlash";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // btnLoadPSFromFlash
            // 
            this.btnLoadPSFromFlash.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnLoadPSFromFlash, "btnLoadPSFromFlash");
            this.btnLoadPSFromFlash.Image = global::Industriemonitor.Properties.Resources.MP85_out;
            this.btnLoadPSFromFlash.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnLoadPSFromFlash.Name = "btnLoadPSFromFlash";
            this.btnLoadPSFromFlash.Click += new System.EventHandler(this.btnLoadPSFromFlash_Click);
            // 
            // cbPSToLoadFromFlash
            // 
            this.cbPSToLoadFromFlash.DropDownHeight = 1000;
            this.cbPSToLoadFromFlash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPSToLoadFromFlash, "cbPSToLoadFromFlash");
            this.cbPSToLoadFromFlash.FormattingEnabled = true;
            this.cbPSToLoadFromFlash.Items.AddRange(new object[] {
            resources.GetString("cbPSToLoadFromFlash.Items"),
            resources.GetString("cbPSToLoadFromFlash.Items1"),
            resources.GetString("cbPSToLoadFromFlash.Items2"),
            resources.GetString("cbPSToLoadFromFlash.Items3"),
            resources.GetString("cbPSToLoadFromFlash.Items4"),
            resources.GetString("cbPSToLoadFromFlash.Items5"),
            resources.GetString("cbPSToLoadFromFlash.Items6"),
            resources.GetString("cbPSToLoadFromFlash.Items7"),
            resources.GetString("cbPSToLoadFromFlash.Items8"),
            resources.GetString("cbPSToLoadFromFlash.Items9"),
            resources.GetString("cbPSToLoadFromFlash.Items10"),
            resources.GetString("cbPSToLoadFromFlash.Items11"),
            resources.GetString("cbPSToLoadFromFlash.Items12"),
            resources.GetString("cbPSToLoadFromFlash.Items13"),
            resources.GetString("cbPSToLoadFromFlash.Items14"),
            resources.GetString("cbPSToLoadFromFlash.Items15"),
            resources.GetString("cbPSToLoadFromFlash.Items16"),
            resources.GetString("cbPSToLoadFromFlash.Items17"),
            resources.GetString("cbPSToLoadFromFlash.Items18"),
            resources.GetString("cbPSToLoadFromFlash.Items19"),
            resources.GetString("cbPSToLoadFromFlash.Items20"),
            resources.GetString("cbPSToLoadFromFlash.Items21"),
            resources.GetString("cbPSToLoadFromFlash.Items22"),
            resources.GetString("cbPSToLoadFromFlash.Items23"),
            resources.GetString("cbPSToLoadFromFlash.Items24"),
            resources.GetString("cbPSToLoadFromFlash.Items25"),
            resources.GetString("cbPSToLoadFromFlash.Items26"),
            resources.GetString("cbPSToLoadFromFlash.Items27"),
            resources.GetString("cbPSToLoadFromFlash.Items28"),
            resources.GetString("cbPSToLoadFromFlash.Items29"),
            resources.GetString("cbPSToLoadFromFlash.Items30"),
            resources.GetString("cbPSToLoadFromFlash.Items31")});
            this.cbPSToLoadFromFlash.Name = "cbPSToLoadFromFlash";
            // 
            // tiFlash
            // 
            this.tiFlash.AttachedControl = this.tabControlPanel2;
            this.tiFlash.Name = "tiFlash";
            resources.ApplyResources(this.tiFlash, "tiFlash");
            // 
            // tcpSDMMC
            // 
            this.tcpSDMMC.Controls.Add(this.buttonX1);
            this.tcpSDMMC.Controls.Add(this.btnSelectUntilEnd);
            this.tcpSDMMC.Controls.Add(this.tbLastLoadedParamSettings);
            this.tcpSDMMC.Controls.Add(this.btnLoadSelectedSettings);
            this.tcpSDMMC.Controls.Add(this.btnDeselectUntilStart);
            this.tcpSDMMC.Controls.Add(this.progressBar1);
            this.tcpSDMMC.Controls.Add(this.tbParamsetName);
            this.tcpSDMMC.Controls.Add(this.clbParamSettings);
            this.tcpSDMMC.Controls.Add(this.label3);
            this.tcpSDMMC.Controls.Add(this.btnSelectUntilStart);
            this.tcpSDMMC.Controls.Add(this.btnDeleteSelectedParamSettings);
            this.tcpSDMMC.Controls.Add(this.btnAssignNameToSelectedParamSettings);
            this.tcpSDMMC.Controls.Add(this.btnDeselctUntilEnd);
            this.tcpSDMMC.Controls.Add(this.lbNumberOfSelectedPS);
            this.tcpSDMMC.Controls.Add(this.label17);
            this.tcpSDMMC.Controls.Add(this.label1);
            this.tcpSDMMC.Controls.Add(this.lbProgress);
            this.tcpSDMMC.Controls.Add(this.buttonX8);
            this.tcpSDMMC.Controls.Add(this.label2);
            resources.ApplyResources(this.tcpSDMMC, "tcpSDMMC");
            this.tcpSDMMC.Name = "tcpSDMMC";
            this.tcpSDMMC.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tcpSDMMC.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tcpSDMMC.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tcpSDMMC.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tcpSDMMC.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tcpSDMMC.Style.GradientAngle = 90;
            this.tcpSDMMC.TabItem = this.tiSDMMC;
            // 
            // tiSDMMC
            // 
            this.tiSDMMC.AttachedControl = this.tcpSDMMC;
            this.tiSDMMC.Name = "tiSDMMC";
            resources.ApplyResources(this.tiSDMMC, "tiSDMMC");
            // 
            // tcpPC
            // 
            this.tcpPC.Controls.Add(this.cbFiletypes);
            this.tcpPC.Controls.Add(this.gbSaveToPC);
            this.tcpPC.Controls.Add(this.gbLoadFromPC);
            this.tcpPC.Controls.Add(this.dataGridViewPCFiles);
            this.tcpPC.Controls.Add(this.btnChooseDir);
            this.tcpPC.Controls.Add(this.lbPCPath);
            resources.ApplyResources(this.tcpPC, "tcpPC");
            this.tcpPC.Name = "tcpPC";
            this.tcpPC.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tcpPC.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tcpPC.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tcpPC.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tcpPC.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tcpPC.Style.GradientAngle = 90;
            this.tcpPC.TabItem = this.tiPC;
            // 
            // cbFiletypes
            // 
            resources.ApplyResources(this.cbFiletypes, "cbFiletypes");
            this.cbFiletypes.DropDownHeight = 1000;
            this.cbFiletypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFiletypes.FormattingEnabled = true;
            this.cbFiletypes.Items.AddRange(new object[] {
            resources.GetString("cbFiletypes.Items"),
            resources.GetString("cbFiletypes.Items1"),
            resources.GetString("cbFiletypes.Items2")});
            this.cbFiletypes.Name = "cbFiletypes";
            this.cbFiletypes.SelectedIndexChanged += new System.EventHandler(this.cbFiletypes_SelectedIndexChanged);
            // 
            // gbSaveToPC
            // 
            resources.ApplyResources(this.gbSaveToPC, "gbSaveToPC");
            this.gbSaveToPC.BackColor = System.Drawing.Color.Transparent;
            this.gbSaveToPC.Controls.Add(this.rbtnXMLformatted);
            this.gbSaveToPC.Controls.Add(this.rbtnBinaryFormatted);
            this.gbSaveToPC.Controls.Add(this.tbSetFilename);
            this.gbSaveToPC.Controls.Add(this.label8);
            this.gbSaveToPC.Controls.Add(this.btnSavePSToPC);
            this.gbSaveToPC.Name = "gbSaveToPC";
            this.gbSaveToPC.TabStop = false;
            // 
            // rbtnXMLformatted
            // 
            resources.ApplyResources(this.rbtnXMLformatted, "rbtnXMLformatted");
            this.rbtnXMLformatted.Name = "rbtnXMLformatted";
            this.rbtnXMLformatted.UseVisualStyleBackColor = true;
            // 
            // rbtnBinaryFormatted
            // 
            resources.ApplyResources(this.rbtnBinaryFormatted, "rbtnBinaryFormatted");
            this.rbtnBinaryFormatted.Checked = true;
            this.rbtnBinaryFormatted.Name = "rbtnBinaryFormatted";
            this.rbtnBinaryFormatted.TabStop = true;
            this.rbtnBinaryFormatted.UseVisualStyleBackColor = true;
            // 
            // tbSetFilename
            // 
            resources.ApplyResources(this.tbSetFilename, "tbSetFilename");
            this.tbSetFilename.Name = "tbSetFilename";
            this.tbSetFilename.Click += new System.EventHandler(this.tb_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // btnSavePSToPC
            // 
            this.btnSavePSToPC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnSavePSToPC, "btnSavePSToPC");
            this.btnSavePSToPC.Image = global::Industriemonitor.Properties.Resources.MP85_out;
            this.btnSavePSToPC.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnSavePSToPC.Name = "btnSavePSToPC";
            this.btnSavePSToPC.Click += new System.EventHandler(this.btnSavePSToPC_Click);
            // 
            // gbLoadFromPC
            // 
            resources.ApplyResources(this.gbLoadFromPC, "gbLoadFromPC");
            this.gbLoadFromPC.BackColor = System.Drawing.Color.Transparent;
            this.gbLoadFromPC.Controls.Add(this.tbLastLoadedPSNameFromPC);
            this.gbLoadFromPC.Controls.Add(this.lblastLoadedPSName);
            this.gbLoadFromPC.Controls.Add(this.lblSelectedFileFromPC);
            this.gbLoadFromPC.Controls.Add(this.label12);
            this.gbLoadFromPC.Controls.Add(this.btnLoadPSFromPC);
            this.gbLoadFromPC.Name = "gbLoadFromPC";
            this.gbLoadFromPC.TabStop = false;
            // 
            // tbLastLoadedPSNameFromPC
            // 
            resources.ApplyResources(this.tbLastLoadedPSNameFromPC, "tbLastLoadedPSNameFromPC");
            this.tbLastLoadedPSNameFromPC.Name = "tbLastLoadedPSNameFromPC";
            // 
            // lblastLoadedPSName
            // 
            resources.ApplyResources(this.lblastLoadedPSName, "lblastLoadedPSName");
            this.lblastLoadedPSName.BackColor = System.Drawing.Color.Transparent;
            this.lblastLoadedPSName.Name = "lblastLoadedPSName";
            // 
            // lblSelectedFileFromPC
            // 
            resources.ApplyResources(this.lblSelectedFileFromPC, "lblSelectedFileFromPC");
            this.lblSelectedFileFromPC.Name = "lblSelectedFileFromPC";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Name = "label12";
            // 
            // btnLoadPSFromPC
            // 
            this.btnLoadPSFromPC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnLoadPSFromPC, "btnLoadPSFromPC");
            this.btnLoadPSFromPC.Image = global::Industriemonitor.Properties.Resources.MP85_in;
            this.btnLoadPSFromPC.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnLoadPSFromPC.Name = "btnLoadPSFromPC";
            this.btnLoadPSFromPC.Click += new System.EventHandler(this.btnLoadPSFromPC_Click);
            // 
            // dataGridViewPCFiles
            // 
            this.dataGridViewPCFiles.AllowUserToAddRows = false;
            this.dataGridViewPCFiles.AllowUserToDeleteRows = false;
            this.dataGridViewPCFiles.AllowUserToResizeColumns = false;
            this.dataGridViewPCFiles.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewPCFiles, "dataGridViewPCFiles");
            this.dataGridViewPCFiles.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewPCFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewPCFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewPCFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPCFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn1});
            this.dataGridViewPCFiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewPCFiles.MultiSelect = false;
            this.dataGridViewPCFiles.Name = "dataGridViewPCFiles";
            this.dataGridViewPCFiles.ReadOnly = true;
            this.dataGridViewPCFiles.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewPCFiles.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPCFiles.RowTemplate.Height = 34;
            this.dataGridViewPCFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPCFiles.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewPCFiles_CellMouseClick);
            this.dataGridViewPCFiles.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPCFiles_CellDoubleClick);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewImageColumn1.HeaderText = global::Industriemonitor.Properties.Resources.String1;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // btnChooseDir
            // 
            this.btnChooseDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnChooseDir, "btnChooseDir");
            this.btnChooseDir.Image = global::Industriemonitor.Properties.Resources.Open;
            this.btnChooseDir.Name = "btnChooseDir";
            this.btnChooseDir.Click += new System.EventHandler(this.btnChooseDir_Click);
            // 
            // lbPCPath
            // 
            resources.ApplyResources(this.lbPCPath, "lbPCPath");
            this.lbPCPath.BackColor = System.Drawing.Color.White;
            this.lbPCPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbPCPath.Name = "lbPCPath";
            // 
            // tiPC
            // 
            this.tiPC.AttachedControl = this.tcpPC;
            this.tiPC.Name = "tiPC";
            resources.ApplyResources(this.tiPC, "tiPC");
            // 
            // FormManageDeviceSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tcChooseDevice);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.btnScrollDown100);
            this.Controls.Add(this.btnScrollUp100);
            this.Controls.Add(this.btnScrollDown10);
            this.Controls.Add(this.bntScrollUp10);
            this.Controls.Add(this.btnScrollDown1);
            this.Controls.Add(this.btnScrollUp1);
            this.Controls.Add(this.btnScrollToLast);
            this.Controls.Add(this.btnScrollToFirst);
            this.Controls.Add(this.label11);
            this.Name = "FormManageDeviceSettings";
            this.Load += new System.EventHandler(this.FormManageDeviceSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tcChooseDevice)).EndInit();
            this.tcChooseDevice.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.gbSavePS.ResumeLayout(false);
            this.gbSavePS.PerformLayout();
            this.gbLoadPS.ResumeLayout(false);
            this.gbLoadPS.PerformLayout();
            this.tcpSDMMC.ResumeLayout(false);
            this.tcpSDMMC.PerformLayout();
            this.tcpPC.ResumeLayout(false);
            this.gbSaveToPC.ResumeLayout(false);
            this.gbSaveToPC.PerformLayout();
            this.gbLoadFromPC.ResumeLayout(false);
            this.gbLoadFromPC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPCFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label11;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX btnSelectUntilEnd;
        private DevComponents.DotNetBar.ButtonX btnSelectUntilStart;
        private DevComponents.DotNetBar.ButtonX btnDeselectUntilStart;
        private DevComponents.DotNetBar.ButtonX btnDeselctUntilEnd;
        private DevComponents.DotNetBar.ButtonX buttonX8;
        private DevComponents.DotNetBar.ButtonX btnScrollToFirst;
        private DevComponents.DotNetBar.ButtonX btnScrollToLast;
        private DevComponents.DotNetBar.ButtonX btnScrollUp1;
        private DevComponents.DotNetBar.ButtonX btnScrollDown1;
        private DevComponents.DotNetBar.ButtonX btnScrollDown10;
        private DevComponents.DotNetBar.ButtonX bntScrollUp10;
        private DevComponents.DotNetBar.ButtonX btnScrollDown100;
        private DevComponents.DotNetBar.ButtonX btnScrollUp100;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbParamsetName;
        private DevComponents.DotNetBar.ButtonX btnAssignNameToSelectedParamSettings;
        private DevComponents.DotNetBar.ButtonX btnLoadSelectedSettings;
        private System.Windows.Forms.CheckedListBox clbParamSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX btnDeleteSelectedParamSettings;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbLastLoadedParamSettings;
        private System.Windows.Forms.Label lbProgress;
        private System.Windows.Forms.Label lbNumberOfSelectedPS;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar1;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.TabControl tcChooseDevice;
        private DevComponents.DotNetBar.TabControlPanel tcpSDMMC;
        private DevComponents.DotNetBar.TabItem tiSDMMC;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tiFlash;
        private DevComponents.DotNetBar.TabControlPanel tcpPC;
        private DevComponents.DotNetBar.TabItem tiPC;
        private DevComponents.DotNetBar.ButtonX btnLoadPSFromFlash;
        private DevComponents.DotNetBar.ButtonX btnSavePSToFlash;
        private System.Windows.Forms.ComboBox cbPSToLoadFromFlash;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbPSToSaveToFlash;
        private System.Windows.Forms.GroupBox gbLoadPS;
        private System.Windows.Forms.GroupBox gbSavePS;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblLastLoadedPSFromFlash;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbLastSavedPSNameToFlash;
        private System.Windows.Forms.DataGridView dataGridViewPCFiles;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DevComponents.DotNetBar.ButtonX btnChooseDir;
        private System.Windows.Forms.Label lbPCPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox gbLoadFromPC;
        private System.Windows.Forms.Label label12;
        private DevComponents.DotNetBar.ButtonX btnLoadPSFromPC;
        private System.Windows.Forms.GroupBox gbSaveToPC;
        private System.Windows.Forms.TextBox tbSetFilename;
        private System.Windows.Forms.Label label8;
        private DevComponents.DotNetBar.ButtonX btnSavePSToPC;
        private System.Windows.Forms.ComboBox cbFiletypes;
        private System.Windows.Forms.TextBox lblSelectedFileFromPC;
        private System.Windows.Forms.TextBox tbLastLoadedPSNameFromPC;
        private System.Windows.Forms.Label lblastLoadedPSName;
        private System.Windows.Forms.RadioButton rbtnXMLformatted;
        private System.Windows.Forms.RadioButton rbtnBinaryFormatted;
    }
}
