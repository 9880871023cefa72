namespace Industriemonitor
{
    partial class FormWindowSettings2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWindowSettings2));
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.lblHeaderWindowsDetails = new System.Windows.Forms.Label();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.btnChangeWindowSettings = new DevComponents.DotNetBar.ButtonX();
            this.labelWindowOrder2 = new System.Windows.Forms.Label();
            this.radioWindowOrder2 = new System.Windows.Forms.RadioButton();
            this.labelWindowOrder1 = new System.Windows.Forms.Label();
            this.radioWindowOrder1 = new System.Windows.Forms.RadioButton();
            this.chkWindowOrder = new System.Windows.Forms.CheckBox();
            this.chkOnlineWindow = new System.Windows.Forms.CheckBox();
            this.chkEvaluateInTotalResult = new System.Windows.Forms.CheckBox();
            this.chkWindowActive = new System.Windows.Forms.CheckBox();
            this.txtWindowname = new System.Windows.Forms.TextBox();
            this.labelWindowname = new System.Windows.Forms.Label();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.panel_XRelative = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PhysUnitY1 = new System.Windows.Forms.Label();
            this.Positionvalue2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.PhysUnitX2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.YThreshRelativeStartValue1 = new System.Windows.Forms.TextBox();
            this.radioRelStartOrEnd3 = new System.Windows.Forms.RadioButton();
            this.PhysUnitY0 = new System.Windows.Forms.Label();
            this.Positionvalue1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.PhysUnitX1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.YThreshRelativeStartValue0 = new System.Windows.Forms.TextBox();
            this.radioRelStartOrEnd2 = new System.Windows.Forms.RadioButton();
            this.PhysUnitX0 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Positionvalue0 = new System.Windows.Forms.TextBox();
            this.radioRelStartOrEnd1 = new System.Windows.Forms.RadioButton();
            this.lblRelWindow_Y = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkRelWindow_X = new System.Windows.Forms.CheckBox();
            this.btnChangeRelativeWindowSettings = new DevComponents.DotNetBar.ButtonX();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.cbNoExitEvaluation = new System.Windows.Forms.CheckBox();
            this.btEntry_Bottom = new DevComponents.DotNetBar.ButtonX();
            this.btEntry_Right = new DevComponents.DotNetBar.ButtonX();
            this.label7 = new System.Windows.Forms.Label();
            this.btEntry_Top = new DevComponents.DotNetBar.ButtonX();
            this.btEntry_Left = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.tabItem0 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel9 = new DevComponents.DotNetBar.TabControlPanel();
            this.lblPercent2 = new System.Windows.Forms.Label();
            this.tbClickRatio_Max = new System.Windows.Forms.TextBox();
            this.lblPercent1 = new System.Windows.Forms.Label();
            this.tbClickRatio_Min = new System.Windows.Forms.TextBox();
            this.lblForce_Displ2 = new System.Windows.Forms.Label();
            this.tbForceRatio_Max = new System.Windows.Forms.TextBox();
            this.lblForce_Displ1 = new System.Windows.Forms.Label();
            this.tbForceRatio_Min = new System.Windows.Forms.TextBox();
            this.lblDispl2 = new System.Windows.Forms.Label();
            this.tbSrSa_Max = new System.Windows.Forms.TextBox();
            this.lblDispl1 = new System.Windows.Forms.Label();
            this.tbSrSa_Min = new System.Windows.Forms.TextBox();
            this.lblForce6 = new System.Windows.Forms.Label();
            this.tbFaFr_Max = new System.Windows.Forms.TextBox();
            this.lblForce5 = new System.Windows.Forms.Label();
            this.tbFaFr_Min = new System.Windows.Forms.TextBox();
            this.lblForce4 = new System.Windows.Forms.Label();
            this.tbFr_Max = new System.Windows.Forms.TextBox();
            this.lblForce3 = new System.Windows.Forms.Label();
            this.tbFr_Min = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_ClickRatio = new System.Windows.Forms.CheckBox();
            this.cb_ForceRatio = new System.Windows.Forms.CheckBox();
            this.cb_SrSa = new System.Windows.Forms.CheckBox();
            this.cb_FaFr = new System.Windows.Forms.CheckBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblForce2 = new System.Windows.Forms.Label();
            this.cb_Fr = new System.Windows.Forms.CheckBox();
            this.tbFa_Max = new System.Windows.Forms.TextBox();
            this.cb_Fa = new System.Windows.Forms.CheckBox();
            this.lblForce1 = new System.Windows.Forms.Label();
            this.tbFa_Min = new System.Windows.Forms.TextBox();
            this.tabItemHaptic = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.cbIgnoreChatter = new System.Windows.Forms.CheckBox();
            this.lblSwitchInput = new System.Windows.Forms.Label();
            this.cbSwitchInput = new System.Windows.Forms.ComboBox();
            this.cbSwitchDirection = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabItemSwitch = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.chkRelWindow_Y = new System.Windows.Forms.CheckBox();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.panel_YRelative = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.radioYMeanWin2 = new System.Windows.Forms.RadioButton();
            this.radioYMaxWin2 = new System.Windows.Forms.RadioButton();
            this.radioYMinWin2 = new System.Windows.Forms.RadioButton();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblWindowName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.panel_XRelative.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabControlPanel5.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.panel_YRelative.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Cancel;
            this.buttonCancel.ImageFixedSize = new System.Drawing.Size(50, 50);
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
            // buttonXHelp
            // 
            this.buttonXHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXHelp, "buttonXHelp");
            this.buttonXHelp.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Help;
            this.buttonXHelp.Name = "buttonXHelp";
            this.buttonXHelp.Tag = "0";
            this.buttonXHelp.Click += new System.EventHandler(this.buttonXHelp_Click);
            // 
            // lblHeaderWindowsDetails
            // 
            resources.ApplyResources(this.lblHeaderWindowsDetails, "lblHeaderWindowsDetails");
            this.lblHeaderWindowsDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderWindowsDetails.ForeColor = System.Drawing.Color.White;
            this.lblHeaderWindowsDetails.Name = "lblHeaderWindowsDetails";
            // 
            // tabControl2
            // 
            this.tabControl2.CanReorderTabs = true;
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Controls.Add(this.tabControlPanel1);
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Controls.Add(this.tabControlPanel2);
            this.tabControl2.Controls.Add(this.tabControlPanel9);
            this.tabControl2.Controls.Add(this.tabControlPanel5);
            this.tabControl2.Controls.Add(this.tabControlPanel4);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.Style = DevComponents.DotNetBar.eTabStripStyle.OneNote;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.tabItem1);
            this.tabControl2.Tabs.Add(this.tabItem0);
            this.tabControl2.Tabs.Add(this.tabItem2);
            this.tabControl2.Tabs.Add(this.tabItem3);
            this.tabControl2.Tabs.Add(this.tabItemSwitch);
            this.tabControl2.Tabs.Add(this.tabItemHaptic);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.btnChangeWindowSettings);
            this.tabControlPanel1.Controls.Add(this.labelWindowOrder2);
            this.tabControlPanel1.Controls.Add(this.radioWindowOrder2);
            this.tabControlPanel1.Controls.Add(this.labelWindowOrder1);
            this.tabControlPanel1.Controls.Add(this.radioWindowOrder1);
            this.tabControlPanel1.Controls.Add(this.chkWindowOrder);
            this.tabControlPanel1.Controls.Add(this.chkOnlineWindow);
            this.tabControlPanel1.Controls.Add(this.chkEvaluateInTotalResult);
            this.tabControlPanel1.Controls.Add(this.chkWindowActive);
            this.tabControlPanel1.Controls.Add(this.txtWindowname);
            this.tabControlPanel1.Controls.Add(this.labelWindowname);
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // btnChangeWindowSettings
            // 
            this.btnChangeWindowSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnChangeWindowSettings, "btnChangeWindowSettings");
            this.btnChangeWindowSettings.Name = "btnChangeWindowSettings";
            this.btnChangeWindowSettings.Click += new System.EventHandler(this.btnChangeWindowSettings_Click);
            // 
            // labelWindowOrder2
            // 
            this.labelWindowOrder2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelWindowOrder2, "labelWindowOrder2");
            this.labelWindowOrder2.Name = "labelWindowOrder2";
            // 
            // radioWindowOrder2
            // 
            resources.ApplyResources(this.radioWindowOrder2, "radioWindowOrder2");
            this.radioWindowOrder2.BackColor = System.Drawing.Color.Transparent;
            this.radioWindowOrder2.Name = "radioWindowOrder2";
            this.radioWindowOrder2.TabStop = true;
            this.radioWindowOrder2.UseVisualStyleBackColor = false;
            // 
            // labelWindowOrder1
            // 
            this.labelWindowOrder1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelWindowOrder1, "labelWindowOrder1");
            this.labelWindowOrder1.Name = "labelWindowOrder1";
            // 
            // radioWindowOrder1
            // 
            resources.ApplyResources(this.radioWindowOrder1, "radioWindowOrder1");
            this.radioWindowOrder1.BackColor = System.Drawing.Color.Transparent;
            this.radioWindowOrder1.Name = "radioWindowOrder1";
            this.radioWindowOrder1.TabStop = true;
            this.radioWindowOrder1.UseVisualStyleBackColor = false;
            // 
            // chkWindowOrder
            // 
            resources.ApplyResources(this.chkWindowOrder, "chkWindowOrder");
            this.chkWindowOrder.BackColor = System.Drawing.Color.Transparent;
            this.chkWindowOrder.Name = "chkWindowOrder";
            this.chkWindowOrder.UseVisualStyleBackColor = false;
            this.chkWindowOrder.CheckedChanged += new System.EventHandler(this.chkWindowOrder_CheckedChanged);
            // 
            // chkOnlineWindow
            // 
            resources.ApplyResources(this.chkOnlineWindow, "chkOnlineWindow");
            this.chkOnlineWindow.BackColor = System.Drawing.Color.Transparent;
            this.chkOnlineWindow.Name = "chkOnlineWindow";
            this.chkOnlineWindow.UseVisualStyleBackColor = false;
            // 
            // chkEvaluateInTotalResult
            // 
            resources.ApplyResources(this.chkEvaluateInTotalResult, "chkEvaluateInTotalResult");
            this.chkEvaluateInTotalResult.BackColor = System.Drawing.Color.Transparent;
            this.chkEvaluateInTotalResult.Name = "chkEvaluateInTotalResult";
            this.chkEvaluateInTotalResult.UseVisualStyleBackColor = false;
            // 
            // chkWindowActive
            // 
            resources.ApplyResources(this.chkWindowActive, "chkWindowActive");
            this.chkWindowActive.BackColor = System.Drawing.Color.Transparent;
            this.chkWindowActive.Name = "chkWindowActive";
            this.chkWindowActive.UseVisualStyleBackColor = false;
            // 
            // txtWindowname
            // 
            resources.ApplyResources(this.txtWindowname, "txtWindowname");
            this.txtWindowname.Name = "txtWindowname";
            this.txtWindowname.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // labelWindowname
            // 
            this.labelWindowname.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelWindowname, "labelWindowname");
            this.labelWindowname.Name = "labelWindowname";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.panel_XRelative);
            this.tabControlPanel3.Controls.Add(this.chkRelWindow_X);
            this.tabControlPanel3.Controls.Add(this.btnChangeRelativeWindowSettings);
            resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabItem = this.tabItem2;
            // 
            // panel_XRelative
            // 
            resources.ApplyResources(this.panel_XRelative, "panel_XRelative");
            this.panel_XRelative.BackColor = System.Drawing.Color.Transparent;
            this.panel_XRelative.Controls.Add(this.pictureBox2);
            this.panel_XRelative.Controls.Add(this.label3);
            this.panel_XRelative.Controls.Add(this.PhysUnitY1);
            this.panel_XRelative.Controls.Add(this.Positionvalue2);
            this.panel_XRelative.Controls.Add(this.label11);
            this.panel_XRelative.Controls.Add(this.PhysUnitX2);
            this.panel_XRelative.Controls.Add(this.label13);
            this.panel_XRelative.Controls.Add(this.YThreshRelativeStartValue1);
            this.panel_XRelative.Controls.Add(this.radioRelStartOrEnd3);
            this.panel_XRelative.Controls.Add(this.PhysUnitY0);
            this.panel_XRelative.Controls.Add(this.Positionvalue1);
            this.panel_XRelative.Controls.Add(this.label8);
            this.panel_XRelative.Controls.Add(this.label6);
            this.panel_XRelative.Controls.Add(this.PhysUnitX1);
            this.panel_XRelative.Controls.Add(this.label5);
            this.panel_XRelative.Controls.Add(this.YThreshRelativeStartValue0);
            this.panel_XRelative.Controls.Add(this.radioRelStartOrEnd2);
            this.panel_XRelative.Controls.Add(this.PhysUnitX0);
            this.panel_XRelative.Controls.Add(this.label2);
            this.panel_XRelative.Controls.Add(this.Positionvalue0);
            this.panel_XRelative.Controls.Add(this.radioRelStartOrEnd1);
            this.panel_XRelative.Controls.Add(this.lblRelWindow_Y);
            this.panel_XRelative.Controls.Add(this.pictureBox1);
            this.panel_XRelative.Name = "panel_XRelative";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::Industriemonitor.Properties.Resources.yrel;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // PhysUnitY1
            // 
            this.PhysUnitY1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PhysUnitY1, "PhysUnitY1");
            this.PhysUnitY1.Name = "PhysUnitY1";
            // 
            // Positionvalue2
            // 
            resources.ApplyResources(this.Positionvalue2, "Positionvalue2");
            this.Positionvalue2.Name = "Positionvalue2";
            this.Positionvalue2.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // PhysUnitX2
            // 
            this.PhysUnitX2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PhysUnitX2, "PhysUnitX2");
            this.PhysUnitX2.Name = "PhysUnitX2";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // YThreshRelativeStartValue1
            // 
            resources.ApplyResources(this.YThreshRelativeStartValue1, "YThreshRelativeStartValue1");
            this.YThreshRelativeStartValue1.Name = "YThreshRelativeStartValue1";
            this.YThreshRelativeStartValue1.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // radioRelStartOrEnd3
            // 
            resources.ApplyResources(this.radioRelStartOrEnd3, "radioRelStartOrEnd3");
            this.radioRelStartOrEnd3.BackColor = System.Drawing.Color.Transparent;
            this.radioRelStartOrEnd3.Name = "radioRelStartOrEnd3";
            this.radioRelStartOrEnd3.TabStop = true;
            this.radioRelStartOrEnd3.UseVisualStyleBackColor = false;
            this.radioRelStartOrEnd3.CheckedChanged += new System.EventHandler(this.radioRelStartOrEnd1_CheckedChanged);
            // 
            // PhysUnitY0
            // 
            this.PhysUnitY0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PhysUnitY0, "PhysUnitY0");
            this.PhysUnitY0.Name = "PhysUnitY0";
            // 
            // Positionvalue1
            // 
            resources.ApplyResources(this.Positionvalue1, "Positionvalue1");
            this.Positionvalue1.Name = "Positionvalue1";
            this.Positionvalue1.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // PhysUnitX1
            // 
            this.PhysUnitX1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PhysUnitX1, "PhysUnitX1");
            this.PhysUnitX1.Name = "PhysUnitX1";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // YThreshRelativeStartValue0
            // 
            resources.ApplyResources(this.YThreshRelativeStartValue0, "YThreshRelativeStartValue0");
            this.YThreshRelativeStartValue0.Name = "YThreshRelativeStartValue0";
            this.YThreshRelativeStartValue0.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // radioRelStartOrEnd2
            // 
            resources.ApplyResources(this.radioRelStartOrEnd2, "radioRelStartOrEnd2");
            this.radioRelStartOrEnd2.BackColor = System.Drawing.Color.Transparent;
            this.radioRelStartOrEnd2.Name = "radioRelStartOrEnd2";
            this.radioRelStartOrEnd2.TabStop = true;
            this.radioRelStartOrEnd2.UseVisualStyleBackColor = false;
            this.radioRelStartOrEnd2.CheckedChanged += new System.EventHandler(this.radioRelStartOrEnd1_CheckedChanged);
            // 
            // PhysUnitX0
            // 
            this.PhysUnitX0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PhysUnitX0, "PhysUnitX0");
            this.PhysUnitX0.Name = "PhysUnitX0";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Positionvalue0
            // 
            resources.ApplyResources(this.Positionvalue0, "Positionvalue0");
            this.Positionvalue0.Name = "Positionvalue0";
            this.Positionvalue0.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // radioRelStartOrEnd1
            // 
            resources.ApplyResources(this.radioRelStartOrEnd1, "radioRelStartOrEnd1");
            this.radioRelStartOrEnd1.BackColor = System.Drawing.Color.Transparent;
            this.radioRelStartOrEnd1.Name = "radioRelStartOrEnd1";
            this.radioRelStartOrEnd1.TabStop = true;
            this.radioRelStartOrEnd1.UseVisualStyleBackColor = false;
            this.radioRelStartOrEnd1.CheckedChanged += new System.EventHandler(this.radioRelStartOrEnd1_CheckedChanged);
            // 
            // lblRelWindow_Y
            // 
            this.lblRelWindow_Y.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblRelWindow_Y, "lblRelWindow_Y");
            this.lblRelWindow_Y.Name = "lblRelWindow_Y";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::Industriemonitor.Properties.Resources.xrel;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // chkRelWindow_X
            // 
            resources.ApplyResources(this.chkRelWindow_X, "chkRelWindow_X");
            this.chkRelWindow_X.BackColor = System.Drawing.Color.Transparent;
            this.chkRelWindow_X.Name = "chkRelWindow_X";
            this.chkRelWindow_X.UseVisualStyleBackColor = false;
            this.chkRelWindow_X.CheckedChanged += new System.EventHandler(this.chkRelWindow_X_CheckedChanged);
            // 
            // btnChangeRelativeWindowSettings
            // 
            this.btnChangeRelativeWindowSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnChangeRelativeWindowSettings, "btnChangeRelativeWindowSettings");
            this.btnChangeRelativeWindowSettings.Name = "btnChangeRelativeWindowSettings";
            this.btnChangeRelativeWindowSettings.Click += new System.EventHandler(this.btnChangeRelativeWindowSettings_Click);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel3;
            this.tabItem2.Name = "tabItem2";
            resources.ApplyResources(this.tabItem2, "tabItem2");
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.cbNoExitEvaluation);
            this.tabControlPanel2.Controls.Add(this.btEntry_Bottom);
            this.tabControlPanel2.Controls.Add(this.btEntry_Right);
            this.tabControlPanel2.Controls.Add(this.label7);
            this.tabControlPanel2.Controls.Add(this.btEntry_Top);
            this.tabControlPanel2.Controls.Add(this.btEntry_Left);
            this.tabControlPanel2.Controls.Add(this.label1);
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabItem = this.tabItem0;
            // 
            // cbNoExitEvaluation
            // 
            resources.ApplyResources(this.cbNoExitEvaluation, "cbNoExitEvaluation");
            this.cbNoExitEvaluation.BackColor = System.Drawing.Color.Transparent;
            this.cbNoExitEvaluation.Name = "cbNoExitEvaluation";
            this.cbNoExitEvaluation.UseVisualStyleBackColor = false;
            // 
            // btEntry_Bottom
            // 
            this.btEntry_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btEntry_Bottom.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btEntry_Bottom, "btEntry_Bottom");
            this.btEntry_Bottom.Image = global::Industriemonitor.Properties.Resources._2040_arrow_down_blue;
            this.btEntry_Bottom.ImageFixedSize = new System.Drawing.Size(35, 35);
            this.btEntry_Bottom.Name = "btEntry_Bottom";
            this.btEntry_Bottom.Click += new System.EventHandler(this.btChangeEntryExitSide_UpDown_Click);
            // 
            // btEntry_Right
            // 
            this.btEntry_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btEntry_Right.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btEntry_Right, "btEntry_Right");
            this.btEntry_Right.Image = global::Industriemonitor.Properties.Resources.arrow_right_blue;
            this.btEntry_Right.ImageFixedSize = new System.Drawing.Size(35, 35);
            this.btEntry_Right.Name = "btEntry_Right";
            this.btEntry_Right.Click += new System.EventHandler(this.btChangeEntryExitSide_LeftRight_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btEntry_Top
            // 
            this.btEntry_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btEntry_Top.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btEntry_Top, "btEntry_Top");
            this.btEntry_Top.Image = global::Industriemonitor.Properties.Resources.arrow_up_down;
            this.btEntry_Top.ImageFixedSize = new System.Drawing.Size(35, 35);
            this.btEntry_Top.Name = "btEntry_Top";
            this.btEntry_Top.Click += new System.EventHandler(this.btChangeEntryExitSide_UpDown_Click);
            // 
            // btEntry_Left
            // 
            this.btEntry_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btEntry_Left.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btEntry_Left, "btEntry_Left");
            this.btEntry_Left.Image = global::Industriemonitor.Properties.Resources.arrow_left_right1;
            this.btEntry_Left.ImageFixedSize = new System.Drawing.Size(35, 35);
            this.btEntry_Left.Name = "btEntry_Left";
            this.btEntry_Left.Click += new System.EventHandler(this.btChangeEntryExitSide_LeftRight_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabItem0
            // 
            this.tabItem0.AttachedControl = this.tabControlPanel2;
            this.tabItem0.Name = "tabItem0";
            resources.ApplyResources(this.tabItem0, "tabItem0");
            // 
            // tabControlPanel9
            // 
            this.tabControlPanel9.Controls.Add(this.lblPercent2);
            this.tabControlPanel9.Controls.Add(this.tbClickRatio_Max);
            this.tabControlPanel9.Controls.Add(this.lblPercent1);
            this.tabControlPanel9.Controls.Add(this.tbClickRatio_Min);
            this.tabControlPanel9.Controls.Add(this.lblForce_Displ2);
            this.tabControlPanel9.Controls.Add(this.tbForceRatio_Max);
            this.tabControlPanel9.Controls.Add(this.lblForce_Displ1);
            this.tabControlPanel9.Controls.Add(this.tbForceRatio_Min);
            this.tabControlPanel9.Controls.Add(this.lblDispl2);
            this.tabControlPanel9.Controls.Add(this.tbSrSa_Max);
            this.tabControlPanel9.Controls.Add(this.lblDispl1);
            this.tabControlPanel9.Controls.Add(this.tbSrSa_Min);
            this.tabControlPanel9.Controls.Add(this.lblForce6);
            this.tabControlPanel9.Controls.Add(this.tbFaFr_Max);
            this.tabControlPanel9.Controls.Add(this.lblForce5);
            this.tabControlPanel9.Controls.Add(this.tbFaFr_Min);
            this.tabControlPanel9.Controls.Add(this.lblForce4);
            this.tabControlPanel9.Controls.Add(this.tbFr_Max);
            this.tabControlPanel9.Controls.Add(this.lblForce3);
            this.tabControlPanel9.Controls.Add(this.tbFr_Min);
            this.tabControlPanel9.Controls.Add(this.label10);
            this.tabControlPanel9.Controls.Add(this.label9);
            this.tabControlPanel9.Controls.Add(this.cb_ClickRatio);
            this.tabControlPanel9.Controls.Add(this.cb_ForceRatio);
            this.tabControlPanel9.Controls.Add(this.cb_SrSa);
            this.tabControlPanel9.Controls.Add(this.cb_FaFr);
            this.tabControlPanel9.Controls.Add(this.pictureBox4);
            this.tabControlPanel9.Controls.Add(this.lblForce2);
            this.tabControlPanel9.Controls.Add(this.cb_Fr);
            this.tabControlPanel9.Controls.Add(this.tbFa_Max);
            this.tabControlPanel9.Controls.Add(this.cb_Fa);
            this.tabControlPanel9.Controls.Add(this.lblForce1);
            this.tabControlPanel9.Controls.Add(this.tbFa_Min);
            resources.ApplyResources(this.tabControlPanel9, "tabControlPanel9");
            this.tabControlPanel9.Name = "tabControlPanel9";
            this.tabControlPanel9.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel9.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel9.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel9.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.tabControlPanel9.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel9.Style.GradientAngle = 90;
            this.tabControlPanel9.TabItem = this.tabItemHaptic;
            // 
            // lblPercent2
            // 
            this.lblPercent2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPercent2, "lblPercent2");
            this.lblPercent2.Name = "lblPercent2";
            // 
            // tbClickRatio_Max
            // 
            resources.ApplyResources(this.tbClickRatio_Max, "tbClickRatio_Max");
            this.tbClickRatio_Max.Name = "tbClickRatio_Max";
            this.tbClickRatio_Max.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // lblPercent1
            // 
            this.lblPercent1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPercent1, "lblPercent1");
            this.lblPercent1.Name = "lblPercent1";
            // 
            // tbClickRatio_Min
            // 
            resources.ApplyResources(this.tbClickRatio_Min, "tbClickRatio_Min");
            this.tbClickRatio_Min.Name = "tbClickRatio_Min";
            this.tbClickRatio_Min.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // lblForce_Displ2
            // 
            this.lblForce_Displ2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblForce_Displ2, "lblForce_Displ2");
            this.lblForce_Displ2.Name = "lblForce_Displ2";
            // 
            // tbForceRatio_Max
            // 
            resources.ApplyResources(this.tbForceRatio_Max, "tbForceRatio_Max");
            this.tbForceRatio_Max.Name = "tbForceRatio_Max";
            this.tbForceRatio_Max.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // lblForce_Displ1
            // 
            this.lblForce_Displ1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblForce_Displ1, "lblForce_Displ1");
            this.lblForce_Displ1.Name = "lblForce_Displ1";
            // 
            // tbForceRatio_Min
            // 
            resources.ApplyResources(this.tbForceRatio_Min, "tbForceRatio_Min");
            this.tbForceRatio_Min.Name = "tbForceRatio_Min";
            this.tbForceRatio_Min.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // lblDispl2
            // 
            this.lblDispl2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDispl2, "lblDispl2");
            this.lblDispl2.Name = "lblDispl2";
            // 
            // tbSrSa_Max
            // 
            resources.ApplyResources(this.tbSrSa_Max, "tbSrSa_Max");
            this.tbSrSa_Max.Name = "tbSrSa_Max";
            this.tbSrSa_Max.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // lblDispl1
            // 
            this.lblDispl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDispl1, "lblDispl1");
            this.lblDispl1.Name = "lblDispl1";
            // 
            // tbSrSa_Min
            // 
            resources.ApplyResources(this.tbSrSa_Min, "tbSrSa_Min");
            this.tbSrSa_Min.Name = "tbSrSa_Min";
            this.tbSrSa_Min.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // lblForce6
            // 
            this.lblForce6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblForce6, "lblForce6");
            this.lblForce6.Name = "lblForce6";
            // 
            // tbFaFr_Max
            // 
            resources.ApplyResources(this.tbFaFr_Max, "tbFaFr_Max");
            this.tbFaFr_Max.Name = "tbFaFr_Max";
            this.tbFaFr_Max.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // lblForce5
            // 
            this.lblForce5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblForce5, "lblForce5");
            this.lblForce5.Name = "lblForce5";
            // 
            // tbFaFr_Min
            // 
            resources.ApplyResources(this.tbFaFr_Min, "tbFaFr_Min");
            this.tbFaFr_Min.Name = "tbFaFr_Min";
            this.tbFaFr_Min.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // lblForce4
            // 
            this.lblForce4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblForce4, "lblForce4");
            this.lblForce4.Name = "lblForce4";
            // 
            // tbFr_Max
            // 
            resources.ApplyResources(this.tbFr_Max, "tbFr_Max");
            this.tbFr_Max.Name = "tbFr_Max";
            this.tbFr_Max.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // lblForce3
            // 
            this.lblForce3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblForce3, "lblForce3");
            this.lblForce3.Name = "lblForce3";
            // 
            // tbFr_Min
            // 
            resources.ApplyResources(this.tbFr_Min, "tbFr_Min");
            this.tbFr_Min.Name = "tbFr_Min";
            this.tbFr_Min.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cb_ClickRatio
            // 
            resources.ApplyResources(this.cb_ClickRatio, "cb_ClickRatio");
            this.cb_ClickRatio.BackColor = System.Drawing.Color.Transparent;
            this.cb_ClickRatio.Name = "cb_ClickRatio";
            this.cb_ClickRatio.UseVisualStyleBackColor = false;
            // 
            // cb_ForceRatio
            // 
            resources.ApplyResources(this.cb_ForceRatio, "cb_ForceRatio");
            this.cb_ForceRatio.BackColor = System.Drawing.Color.Transparent;
            this.cb_ForceRatio.Name = "cb_ForceRatio";
            this.cb_ForceRatio.UseVisualStyleBackColor = false;
            // 
            // cb_SrSa
            // 
            resources.ApplyResources(this.cb_SrSa, "cb_SrSa");
            this.cb_SrSa.BackColor = System.Drawing.Color.Transparent;
            this.cb_SrSa.Name = "cb_SrSa";
            this.cb_SrSa.UseVisualStyleBackColor = false;
            // 
            // cb_FaFr
            // 
            resources.ApplyResources(this.cb_FaFr, "cb_FaFr");
            this.cb_FaFr.BackColor = System.Drawing.Color.Transparent;
            this.cb_FaFr.Name = "cb_FaFr";
            this.cb_FaFr.UseVisualStyleBackColor = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Industriemonitor.Properties.Resources.haptik_n;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // lblForce2
            // 
            this.lblForce2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblForce2, "lblForce2");
            this.lblForce2.Name = "lblForce2";
            // 
            // cb_Fr
            // 
            resources.ApplyResources(this.cb_Fr, "cb_Fr");
            this.cb_Fr.BackColor = System.Drawing.Color.Transparent;
            this.cb_Fr.Name = "cb_Fr";
            this.cb_Fr.UseVisualStyleBackColor = false;
            // 
            // tbFa_Max
            // 
            resources.ApplyResources(this.tbFa_Max, "tbFa_Max");
            this.tbFa_Max.Name = "tbFa_Max";
            this.tbFa_Max.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // cb_Fa
            // 
            resources.ApplyResources(this.cb_Fa, "cb_Fa");
            this.cb_Fa.BackColor = System.Drawing.Color.Transparent;
            this.cb_Fa.Name = "cb_Fa";
            this.cb_Fa.UseVisualStyleBackColor = false;
            // 
            // lblForce1
            // 
            this.lblForce1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblForce1, "lblForce1");
            this.lblForce1.Name = "lblForce1";
            // 
            // tbFa_Min
            // 
            resources.ApplyResources(this.tbFa_Min, "tbFa_Min");
            this.tbFa_Min.Name = "tbFa_Min";
            this.tbFa_Min.Click += new System.EventHandler(this.txtWindowname_Click);
            // 
            // tabItemHaptic
            // 
            this.tabItemHaptic.AttachedControl = this.tabControlPanel9;
            this.tabItemHaptic.Name = "tabItemHaptic";
            resources.ApplyResources(this.tabItemHaptic, "tabItemHaptic");
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.cbIgnoreChatter);
            this.tabControlPanel5.Controls.Add(this.lblSwitchInput);
            this.tabControlPanel5.Controls.Add(this.cbSwitchInput);
            this.tabControlPanel5.Controls.Add(this.cbSwitchDirection);
            this.tabControlPanel5.Controls.Add(this.label4);
            resources.ApplyResources(this.tabControlPanel5, "tabControlPanel5");
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.tabControlPanel5.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabItem = this.tabItemSwitch;
            // 
            // cbIgnoreChatter
            // 
            resources.ApplyResources(this.cbIgnoreChatter, "cbIgnoreChatter");
            this.cbIgnoreChatter.BackColor = System.Drawing.Color.Transparent;
            this.cbIgnoreChatter.Name = "cbIgnoreChatter";
            this.cbIgnoreChatter.UseVisualStyleBackColor = false;
            // 
            // lblSwitchInput
            // 
            this.lblSwitchInput.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSwitchInput, "lblSwitchInput");
            this.lblSwitchInput.Name = "lblSwitchInput";
            // 
            // cbSwitchInput
            // 
            this.cbSwitchInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbSwitchInput, "cbSwitchInput");
            this.cbSwitchInput.FormattingEnabled = true;
            this.cbSwitchInput.Items.AddRange(new object[] {
            resources.GetString("cbSwitchInput.Items"),
            resources.GetString("cbSwitchInput.Items1"),
            resources.GetString("cbSwitchInput.Items2"),
            resources.GetString("cbSwitchInput.Items3"),
            resources.GetString("cbSwitchInput.Items4")});
            this.cbSwitchInput.Name = "cbSwitchInput";
            // 
            // cbSwitchDirection
            // 
            this.cbSwitchDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbSwitchDirection, "cbSwitchDirection");
            this.cbSwitchDirection.FormattingEnabled = true;
            this.cbSwitchDirection.Items.AddRange(new object[] {
            resources.GetString("cbSwitchDirection.Items"),
            resources.GetString("cbSwitchDirection.Items1")});
            this.cbSwitchDirection.Name = "cbSwitchDirection";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tabItemSwitch
            // 
            this.tabItemSwitch.AttachedControl = this.tabControlPanel5;
            this.tabItemSwitch.Name = "tabItemSwitch";
            resources.ApplyResources(this.tabItemSwitch, "tabItemSwitch");
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.chkRelWindow_Y);
            this.tabControlPanel4.Controls.Add(this.buttonX1);
            this.tabControlPanel4.Controls.Add(this.panel_YRelative);
            resources.ApplyResources(this.tabControlPanel4, "tabControlPanel4");
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(128)))));
            this.tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabItem = this.tabItem3;
            // 
            // chkRelWindow_Y
            // 
            resources.ApplyResources(this.chkRelWindow_Y, "chkRelWindow_Y");
            this.chkRelWindow_Y.BackColor = System.Drawing.Color.Transparent;
            this.chkRelWindow_Y.Name = "chkRelWindow_Y";
            this.chkRelWindow_Y.UseVisualStyleBackColor = false;
            this.chkRelWindow_Y.CheckedChanged += new System.EventHandler(this.chkRelWindow_Y_CheckedChanged);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Click += new System.EventHandler(this.btnChangeRelativeWindowSettings_Click);
            // 
            // panel_YRelative
            // 
            this.panel_YRelative.BackColor = System.Drawing.Color.Transparent;
            this.panel_YRelative.Controls.Add(this.pictureBox3);
            this.panel_YRelative.Controls.Add(this.radioYMeanWin2);
            this.panel_YRelative.Controls.Add(this.radioYMaxWin2);
            this.panel_YRelative.Controls.Add(this.radioYMinWin2);
            resources.ApplyResources(this.panel_YRelative, "panel_YRelative");
            this.panel_YRelative.Name = "panel_YRelative";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Industriemonitor.Properties.Resources.PME_BewertgFmin_n;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // radioYMeanWin2
            // 
            resources.ApplyResources(this.radioYMeanWin2, "radioYMeanWin2");
            this.radioYMeanWin2.BackColor = System.Drawing.Color.Transparent;
            this.radioYMeanWin2.Name = "radioYMeanWin2";
            this.radioYMeanWin2.TabStop = true;
            this.radioYMeanWin2.UseVisualStyleBackColor = false;
            // 
            // radioYMaxWin2
            // 
            resources.ApplyResources(this.radioYMaxWin2, "radioYMaxWin2");
            this.radioYMaxWin2.BackColor = System.Drawing.Color.Transparent;
            this.radioYMaxWin2.Name = "radioYMaxWin2";
            this.radioYMaxWin2.TabStop = true;
            this.radioYMaxWin2.UseVisualStyleBackColor = false;
            // 
            // radioYMinWin2
            // 
            resources.ApplyResources(this.radioYMinWin2, "radioYMinWin2");
            this.radioYMinWin2.BackColor = System.Drawing.Color.Transparent;
            this.radioYMinWin2.Name = "radioYMinWin2";
            this.radioYMinWin2.TabStop = true;
            this.radioYMinWin2.UseVisualStyleBackColor = false;
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel4;
            this.tabItem3.Name = "tabItem3";
            resources.ApplyResources(this.tabItem3, "tabItem3");
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblWindowName
            // 
            resources.ApplyResources(this.lblWindowName, "lblWindowName");
            this.lblWindowName.BackColor = System.Drawing.Color.Transparent;
            this.lblWindowName.ForeColor = System.Drawing.Color.White;
            this.lblWindowName.Name = "lblWindowName";
            // 
            // FormWindowSettings2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.Controls.Add(this.lblWindowName);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.lblHeaderWindowsDetails);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.DoubleBuffered = true;
            this.Name = "FormWindowSettings2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWindowSettings2_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.panel_XRelative.ResumeLayout(false);
            this.panel_XRelative.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.tabControlPanel9.ResumeLayout(false);
            this.tabControlPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel5.PerformLayout();
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel4.PerformLayout();
            this.panel_YRelative.ResumeLayout(false);
            this.panel_YRelative.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private System.Windows.Forms.Label lblHeaderWindowsDetails;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private System.Windows.Forms.CheckBox chkEvaluateInTotalResult;
        private System.Windows.Forms.CheckBox chkWindowActive;
        private System.Windows.Forms.TextBox txtWindowname;
        private System.Windows.Forms.Label labelWindowname;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkWindowOrder;
        private System.Windows.Forms.CheckBox chkOnlineWindow;
        private System.Windows.Forms.CheckBox chkRelWindow_X;
        private System.Windows.Forms.Label labelWindowOrder2;
        private System.Windows.Forms.RadioButton radioWindowOrder2;
        private System.Windows.Forms.Label labelWindowOrder1;
        private System.Windows.Forms.RadioButton radioWindowOrder1;
        private System.Windows.Forms.Label lblRelWindow_Y;
        private DevComponents.DotNetBar.ButtonX btnChangeWindowSettings;
        private DevComponents.DotNetBar.ButtonX btEntry_Left;
        private DevComponents.DotNetBar.ButtonX btEntry_Right;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblWindowName;
        private DevComponents.DotNetBar.ButtonX btnChangeRelativeWindowSettings;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label PhysUnitX1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox YThreshRelativeStartValue0;
        private System.Windows.Forms.RadioButton radioRelStartOrEnd2;
        private System.Windows.Forms.Label PhysUnitX0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Positionvalue0;
        private System.Windows.Forms.RadioButton radioRelStartOrEnd1;
        private System.Windows.Forms.Label PhysUnitY0;
        private System.Windows.Forms.TextBox Positionvalue1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label PhysUnitY1;
        private System.Windows.Forms.TextBox Positionvalue2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label PhysUnitX2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox YThreshRelativeStartValue1;
        private System.Windows.Forms.RadioButton radioRelStartOrEnd3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private System.Windows.Forms.RadioButton radioYMeanWin2;
        private System.Windows.Forms.RadioButton radioYMaxWin2;
        private System.Windows.Forms.RadioButton radioYMinWin2;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.Panel panel_YRelative;
        private System.Windows.Forms.Panel panel_XRelative;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkRelWindow_Y;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel9;
        private System.Windows.Forms.CheckBox cb_ClickRatio;
        private System.Windows.Forms.CheckBox cb_ForceRatio;
        private System.Windows.Forms.CheckBox cb_SrSa;
        private System.Windows.Forms.CheckBox cb_FaFr;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lblForce2;
        private System.Windows.Forms.CheckBox cb_Fr;
        private System.Windows.Forms.TextBox tbFa_Max;
        private System.Windows.Forms.CheckBox cb_Fa;
        private System.Windows.Forms.Label lblForce1;
        private System.Windows.Forms.TextBox tbFa_Min;
        private System.Windows.Forms.Label lblSwitchInput;
        private System.Windows.Forms.ComboBox cbSwitchInput;
        private System.Windows.Forms.ComboBox cbSwitchDirection;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblForce4;
        private System.Windows.Forms.TextBox tbFr_Max;
        private System.Windows.Forms.Label lblForce3;
        private System.Windows.Forms.TextBox tbFr_Min;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblPercent2;
        private System.Windows.Forms.TextBox tbClickRatio_Max;
        private System.Windows.Forms.Label lblPercent1;
        private System.Windows.Forms.TextBox tbClickRatio_Min;
        private System.Windows.Forms.Label lblForce_Displ2;
        private System.Windows.Forms.TextBox tbForceRatio_Max;
        private System.Windows.Forms.Label lblForce_Displ1;
        private System.Windows.Forms.TextBox tbForceRatio_Min;
        private System.Windows.Forms.Label lblDispl2;
        private System.Windows.Forms.TextBox tbSrSa_Max;
        private System.Windows.Forms.Label lblDispl1;
        private System.Windows.Forms.TextBox tbSrSa_Min;
        private System.Windows.Forms.Label lblForce6;
        private System.Windows.Forms.TextBox tbFaFr_Max;
        private System.Windows.Forms.Label lblForce5;
        private System.Windows.Forms.TextBox tbFaFr_Min;
        public DevComponents.DotNetBar.TabItem tabItemSwitch;
        public DevComponents.DotNetBar.TabItem tabItemHaptic;
        private System.Windows.Forms.CheckBox cbIgnoreChatter;
        public DevComponents.DotNetBar.ButtonX btEntry_Bottom;
        public DevComponents.DotNetBar.ButtonX btEntry_Top;
        public DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        public DevComponents.DotNetBar.TabItem tabItem0;
        private System.Windows.Forms.CheckBox cbNoExitEvaluation;

    }
}
