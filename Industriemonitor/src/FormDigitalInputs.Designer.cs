namespace Industriemonitor
{
    partial class FormDigitalInputs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDigitalInputs));
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.lblParSetBit0 = new System.Windows.Forms.Label();
            this.lblParSetBit1 = new System.Windows.Forms.Label();
            this.lblShuntCal = new System.Windows.Forms.Label();
            this.lblZeroBalance = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblStartEnd = new System.Windows.Forms.Label();
            this.lblChannelYName = new System.Windows.Forms.Label();
            this.lblChannelXName = new System.Windows.Forms.Label();
            this.cbZero_X = new System.Windows.Forms.ComboBox();
            this.cbZero_Y = new System.Windows.Forms.ComboBox();
            this.lblClearStatistics = new System.Windows.Forms.Label();
            this.cblStartEnd_X = new System.Windows.Forms.ComboBox();
            this.lblClearTotalStatistics = new System.Windows.Forms.Label();
            this.lblSaveStatistics = new System.Windows.Forms.Label();
            this.cbShunt_X = new System.Windows.Forms.ComboBox();
            this.cbClearStatistics_X = new System.Windows.Forms.ComboBox();
            this.cbClearTotalStatistics_X = new System.Windows.Forms.ComboBox();
            this.cbSaveStatistics_X = new System.Windows.Forms.ComboBox();
            this.cbShunt_Y = new System.Windows.Forms.ComboBox();
            this.lblParSetBit4 = new System.Windows.Forms.Label();
            this.lblParSetBit3 = new System.Windows.Forms.Label();
            this.lblParSetBit2 = new System.Windows.Forms.Label();
            this.cbParSetBit4_X = new System.Windows.Forms.ComboBox();
            this.cbParSetBit3_X = new System.Windows.Forms.ComboBox();
            this.cbParSetBit2_X = new System.Windows.Forms.ComboBox();
            this.cbParSetBit1_X = new System.Windows.Forms.ComboBox();
            this.cbParSetBit0_X = new System.Windows.Forms.ComboBox();
            this.lblTest = new System.Windows.Forms.Label();
            this.cbTest_X = new System.Windows.Forms.ComboBox();
            this.cbTest_Y = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cb_MP85ADP = new System.Windows.Forms.ComboBox();
            this.cb_MP85A = new System.Windows.Forms.ComboBox();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.tcp_settings = new DevComponents.DotNetBar.TabControlPanel();
            this.tiSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tcp_switch_settings = new DevComponents.DotNetBar.TabControlPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_Switch5_x = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_Switch1_x = new System.Windows.Forms.ComboBox();
            this.cb_Switch2_x = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cb_Switch3_x = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cb_Switch4_x = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tiSwitchSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tc_DigitalInputs = new DevComponents.DotNetBar.TabControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tcp_settings.SuspendLayout();
            this.tcp_switch_settings.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tc_DigitalInputs)).BeginInit();
            this.tc_DigitalInputs.SuspendLayout();
            this.SuspendLayout();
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
            // lblParSetBit0
            // 
            resources.ApplyResources(this.lblParSetBit0, "lblParSetBit0");
            this.lblParSetBit0.BackColor = System.Drawing.Color.Transparent;
            this.lblParSetBit0.Name = "lblParSetBit0";
            // 
            // lblParSetBit1
            // 
            resources.ApplyResources(this.lblParSetBit1, "lblParSetBit1");
            this.lblParSetBit1.BackColor = System.Drawing.Color.Transparent;
            this.lblParSetBit1.Name = "lblParSetBit1";
            // 
            // lblShuntCal
            // 
            resources.ApplyResources(this.lblShuntCal, "lblShuntCal");
            this.lblShuntCal.BackColor = System.Drawing.Color.Transparent;
            this.lblShuntCal.Name = "lblShuntCal";
            // 
            // lblZeroBalance
            // 
            resources.ApplyResources(this.lblZeroBalance, "lblZeroBalance");
            this.lblZeroBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblZeroBalance.Name = "lblZeroBalance";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblStartEnd, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblChannelYName, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblChannelXName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblZeroBalance, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblShuntCal, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbZero_X, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbZero_Y, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblClearStatistics, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.cblStartEnd_X, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblClearTotalStatistics, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblSaveStatistics, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.cbShunt_X, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbClearStatistics_X, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.cbClearTotalStatistics_X, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.cbSaveStatistics_X, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.cbShunt_Y, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblParSetBit4, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblParSetBit3, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblParSetBit2, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblParSetBit1, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblParSetBit0, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbParSetBit4_X, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.cbParSetBit3_X, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.cbParSetBit2_X, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.cbParSetBit1_X, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.cbParSetBit0_X, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTest, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbTest_X, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbTest_Y, 2, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblStartEnd
            // 
            resources.ApplyResources(this.lblStartEnd, "lblStartEnd");
            this.lblStartEnd.BackColor = System.Drawing.Color.Transparent;
            this.lblStartEnd.Name = "lblStartEnd";
            // 
            // lblChannelYName
            // 
            resources.ApplyResources(this.lblChannelYName, "lblChannelYName");
            this.lblChannelYName.BackColor = System.Drawing.Color.Transparent;
            this.lblChannelYName.Name = "lblChannelYName";
            // 
            // lblChannelXName
            // 
            resources.ApplyResources(this.lblChannelXName, "lblChannelXName");
            this.lblChannelXName.BackColor = System.Drawing.Color.Transparent;
            this.lblChannelXName.Name = "lblChannelXName";
            // 
            // cbZero_X
            // 
            resources.ApplyResources(this.cbZero_X, "cbZero_X");
            this.cbZero_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZero_X.FormattingEnabled = true;
            this.cbZero_X.Name = "cbZero_X";
            // 
            // cbZero_Y
            // 
            resources.ApplyResources(this.cbZero_Y, "cbZero_Y");
            this.cbZero_Y.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZero_Y.FormattingEnabled = true;
            this.cbZero_Y.Name = "cbZero_Y";
            // 
            // lblClearStatistics
            // 
            resources.ApplyResources(this.lblClearStatistics, "lblClearStatistics");
            this.lblClearStatistics.BackColor = System.Drawing.Color.Transparent;
            this.lblClearStatistics.Name = "lblClearStatistics";
            // 
            // cblStartEnd_X
            // 
            resources.ApplyResources(this.cblStartEnd_X, "cblStartEnd_X");
            this.tableLayoutPanel1.SetColumnSpan(this.cblStartEnd_X, 2);
            this.cblStartEnd_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cblStartEnd_X.FormattingEnabled = true;
            this.cblStartEnd_X.Name = "cblStartEnd_X";
            // 
            // lblClearTotalStatistics
            // 
            resources.ApplyResources(this.lblClearTotalStatistics, "lblClearTotalStatistics");
            this.lblClearTotalStatistics.BackColor = System.Drawing.Color.Transparent;
            this.lblClearTotalStatistics.Name = "lblClearTotalStatistics";
            // 
            // lblSaveStatistics
            // 
            resources.ApplyResources(this.lblSaveStatistics, "lblSaveStatistics");
            this.lblSaveStatistics.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveStatistics.Name = "lblSaveStatistics";
            // 
            // cbShunt_X
            // 
            resources.ApplyResources(this.cbShunt_X, "cbShunt_X");
            this.cbShunt_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShunt_X.FormattingEnabled = true;
            this.cbShunt_X.Name = "cbShunt_X";
            // 
            // cbClearStatistics_X
            // 
            resources.ApplyResources(this.cbClearStatistics_X, "cbClearStatistics_X");
            this.tableLayoutPanel1.SetColumnSpan(this.cbClearStatistics_X, 2);
            this.cbClearStatistics_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClearStatistics_X.FormattingEnabled = true;
            this.cbClearStatistics_X.Name = "cbClearStatistics_X";
            // 
            // cbClearTotalStatistics_X
            // 
            resources.ApplyResources(this.cbClearTotalStatistics_X, "cbClearTotalStatistics_X");
            this.tableLayoutPanel1.SetColumnSpan(this.cbClearTotalStatistics_X, 2);
            this.cbClearTotalStatistics_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClearTotalStatistics_X.FormattingEnabled = true;
            this.cbClearTotalStatistics_X.Name = "cbClearTotalStatistics_X";
            // 
            // cbSaveStatistics_X
            // 
            resources.ApplyResources(this.cbSaveStatistics_X, "cbSaveStatistics_X");
            this.tableLayoutPanel1.SetColumnSpan(this.cbSaveStatistics_X, 2);
            this.cbSaveStatistics_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaveStatistics_X.FormattingEnabled = true;
            this.cbSaveStatistics_X.Name = "cbSaveStatistics_X";
            // 
            // cbShunt_Y
            // 
            resources.ApplyResources(this.cbShunt_Y, "cbShunt_Y");
            this.cbShunt_Y.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShunt_Y.FormattingEnabled = true;
            this.cbShunt_Y.Name = "cbShunt_Y";
            // 
            // lblParSetBit4
            // 
            resources.ApplyResources(this.lblParSetBit4, "lblParSetBit4");
            this.lblParSetBit4.BackColor = System.Drawing.Color.Transparent;
            this.lblParSetBit4.Name = "lblParSetBit4";
            // 
            // lblParSetBit3
            // 
            resources.ApplyResources(this.lblParSetBit3, "lblParSetBit3");
            this.lblParSetBit3.BackColor = System.Drawing.Color.Transparent;
            this.lblParSetBit3.Name = "lblParSetBit3";
            // 
            // lblParSetBit2
            // 
            resources.ApplyResources(this.lblParSetBit2, "lblParSetBit2");
            this.lblParSetBit2.BackColor = System.Drawing.Color.Transparent;
            this.lblParSetBit2.Name = "lblParSetBit2";
            // 
            // cbParSetBit4_X
            // 
            resources.ApplyResources(this.cbParSetBit4_X, "cbParSetBit4_X");
            this.tableLayoutPanel1.SetColumnSpan(this.cbParSetBit4_X, 2);
            this.cbParSetBit4_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParSetBit4_X.FormattingEnabled = true;
            this.cbParSetBit4_X.Name = "cbParSetBit4_X";
            // 
            // cbParSetBit3_X
            // 
            resources.ApplyResources(this.cbParSetBit3_X, "cbParSetBit3_X");
            this.tableLayoutPanel1.SetColumnSpan(this.cbParSetBit3_X, 2);
            this.cbParSetBit3_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParSetBit3_X.FormattingEnabled = true;
            this.cbParSetBit3_X.Name = "cbParSetBit3_X";
            // 
            // cbParSetBit2_X
            // 
            resources.ApplyResources(this.cbParSetBit2_X, "cbParSetBit2_X");
            this.tableLayoutPanel1.SetColumnSpan(this.cbParSetBit2_X, 2);
            this.cbParSetBit2_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParSetBit2_X.FormattingEnabled = true;
            this.cbParSetBit2_X.Name = "cbParSetBit2_X";
            // 
            // cbParSetBit1_X
            // 
            resources.ApplyResources(this.cbParSetBit1_X, "cbParSetBit1_X");
            this.tableLayoutPanel1.SetColumnSpan(this.cbParSetBit1_X, 2);
            this.cbParSetBit1_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParSetBit1_X.FormattingEnabled = true;
            this.cbParSetBit1_X.Name = "cbParSetBit1_X";
            // 
            // cbParSetBit0_X
            // 
            resources.ApplyResources(this.cbParSetBit0_X, "cbParSetBit0_X");
            this.tableLayoutPanel1.SetColumnSpan(this.cbParSetBit0_X, 2);
            this.cbParSetBit0_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParSetBit0_X.FormattingEnabled = true;
            this.cbParSetBit0_X.Name = "cbParSetBit0_X";
            // 
            // lblTest
            // 
            resources.ApplyResources(this.lblTest, "lblTest");
            this.lblTest.BackColor = System.Drawing.Color.Transparent;
            this.lblTest.Name = "lblTest";
            // 
            // cbTest_X
            // 
            resources.ApplyResources(this.cbTest_X, "cbTest_X");
            this.cbTest_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTest_X.FormattingEnabled = true;
            this.cbTest_X.Name = "cbTest_X";
            // 
            // cbTest_Y
            // 
            resources.ApplyResources(this.cbTest_Y, "cbTest_Y");
            this.cbTest_Y.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTest_Y.FormattingEnabled = true;
            this.cbTest_Y.Name = "cbTest_Y";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::Industriemonitor.Properties.Resources.Dig_In;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // cb_MP85ADP
            // 
            resources.ApplyResources(this.cb_MP85ADP, "cb_MP85ADP");
            this.cb_MP85ADP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_MP85ADP.FormattingEnabled = true;
            this.cb_MP85ADP.Items.AddRange(new object[] {
            resources.GetString("cb_MP85ADP.Items"),
            resources.GetString("cb_MP85ADP.Items1"),
            resources.GetString("cb_MP85ADP.Items2"),
            resources.GetString("cb_MP85ADP.Items3"),
            resources.GetString("cb_MP85ADP.Items4"),
            resources.GetString("cb_MP85ADP.Items5")});
            this.cb_MP85ADP.Name = "cb_MP85ADP";
            // 
            // cb_MP85A
            // 
            resources.ApplyResources(this.cb_MP85A, "cb_MP85A");
            this.cb_MP85A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_MP85A.FormattingEnabled = true;
            this.cb_MP85A.Items.AddRange(new object[] {
            resources.GetString("cb_MP85A.Items"),
            resources.GetString("cb_MP85A.Items1"),
            resources.GetString("cb_MP85A.Items2"),
            resources.GetString("cb_MP85A.Items3"),
            resources.GetString("cb_MP85A.Items4"),
            resources.GetString("cb_MP85A.Items5")});
            this.cb_MP85A.Name = "cb_MP85A";
            // 
            // comboBox24
            // 
            resources.ApplyResources(this.comboBox24, "comboBox24");
            this.comboBox24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox24.FormattingEnabled = true;
            this.comboBox24.Name = "comboBox24";
            // 
            // tcp_settings
            // 
            resources.ApplyResources(this.tcp_settings, "tcp_settings");
            this.tcp_settings.Controls.Add(this.tableLayoutPanel1);
            this.tcp_settings.Name = "tcp_settings";
            this.tcp_settings.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tcp_settings.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tcp_settings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tcp_settings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tcp_settings.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tcp_settings.Style.GradientAngle = 90;
            this.tcp_settings.TabItem = this.tiSettings;
            // 
            // tiSettings
            // 
            this.tiSettings.AttachedControl = this.tcp_settings;
            this.tiSettings.Name = "tiSettings";
            resources.ApplyResources(this.tiSettings, "tiSettings");
            // 
            // tcp_switch_settings
            // 
            resources.ApplyResources(this.tcp_switch_settings, "tcp_switch_settings");
            this.tcp_switch_settings.Controls.Add(this.tableLayoutPanel2);
            this.tcp_switch_settings.Name = "tcp_switch_settings";
            this.tcp_switch_settings.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tcp_switch_settings.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tcp_switch_settings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tcp_switch_settings.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tcp_switch_settings.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tcp_switch_settings.Style.GradientAngle = 90;
            this.tcp_switch_settings.TabItem = this.tiSwitchSettings;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.Controls.Add(this.cb_Switch5_x, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.cb_Switch1_x, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cb_Switch2_x, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label15, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cb_Switch3_x, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label14, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.cb_Switch4_x, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // cb_Switch5_x
            // 
            resources.ApplyResources(this.cb_Switch5_x, "cb_Switch5_x");
            this.tableLayoutPanel2.SetColumnSpan(this.cb_Switch5_x, 2);
            this.cb_Switch5_x.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Switch5_x.FormattingEnabled = true;
            this.cb_Switch5_x.Name = "cb_Switch5_x";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // cb_Switch1_x
            // 
            resources.ApplyResources(this.cb_Switch1_x, "cb_Switch1_x");
            this.tableLayoutPanel2.SetColumnSpan(this.cb_Switch1_x, 2);
            this.cb_Switch1_x.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Switch1_x.FormattingEnabled = true;
            this.cb_Switch1_x.Name = "cb_Switch1_x";
            // 
            // cb_Switch2_x
            // 
            resources.ApplyResources(this.cb_Switch2_x, "cb_Switch2_x");
            this.tableLayoutPanel2.SetColumnSpan(this.cb_Switch2_x, 2);
            this.cb_Switch2_x.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Switch2_x.FormattingEnabled = true;
            this.cb_Switch2_x.Name = "cb_Switch2_x";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            // 
            // cb_Switch3_x
            // 
            resources.ApplyResources(this.cb_Switch3_x, "cb_Switch3_x");
            this.tableLayoutPanel2.SetColumnSpan(this.cb_Switch3_x, 2);
            this.cb_Switch3_x.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Switch3_x.FormattingEnabled = true;
            this.cb_Switch3_x.Name = "cb_Switch3_x";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Name = "label14";
            // 
            // cb_Switch4_x
            // 
            resources.ApplyResources(this.cb_Switch4_x, "cb_Switch4_x");
            this.tableLayoutPanel2.SetColumnSpan(this.cb_Switch4_x, 2);
            this.cb_Switch4_x.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Switch4_x.FormattingEnabled = true;
            this.cb_Switch4_x.Name = "cb_Switch4_x";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // tiSwitchSettings
            // 
            this.tiSwitchSettings.AttachedControl = this.tcp_switch_settings;
            this.tiSwitchSettings.Name = "tiSwitchSettings";
            resources.ApplyResources(this.tiSwitchSettings, "tiSwitchSettings");
            // 
            // tc_DigitalInputs
            // 
            resources.ApplyResources(this.tc_DigitalInputs, "tc_DigitalInputs");
            this.tc_DigitalInputs.BackColor = System.Drawing.Color.Transparent;
            this.tc_DigitalInputs.CanReorderTabs = false;
            this.tc_DigitalInputs.ColorScheme.TabBackground = System.Drawing.Color.Transparent;
            this.tc_DigitalInputs.ColorScheme.TabBackground2 = System.Drawing.Color.Transparent;
            this.tc_DigitalInputs.ColorScheme.TabBorder = System.Drawing.Color.Transparent;
            this.tc_DigitalInputs.Controls.Add(this.tcp_switch_settings);
            this.tc_DigitalInputs.Controls.Add(this.tcp_settings);
            this.tc_DigitalInputs.Name = "tc_DigitalInputs";
            this.tc_DigitalInputs.SelectedTabFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.tc_DigitalInputs.SelectedTabIndex = 0;
            this.tc_DigitalInputs.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tc_DigitalInputs.Tabs.Add(this.tiSettings);
            this.tc_DigitalInputs.Tabs.Add(this.tiSwitchSettings);
            // 
            // FormDigitalInputs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.Controls.Add(this.cb_MP85A);
            this.Controls.Add(this.cb_MP85ADP);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tc_DigitalInputs);
            this.DoubleBuffered = true;
            this.Name = "FormDigitalInputs";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tcp_settings.ResumeLayout(false);
            this.tcp_switch_settings.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tc_DigitalInputs)).EndInit();
            this.tc_DigitalInputs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private System.Windows.Forms.Label lblParSetBit0;
        private System.Windows.Forms.Label lblParSetBit1;
        private System.Windows.Forms.Label lblShuntCal;
        private System.Windows.Forms.Label lblZeroBalance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cbZero_X;
        private System.Windows.Forms.ComboBox cbZero_Y;
        private System.Windows.Forms.Label lblChannelXName;
        private System.Windows.Forms.Label lblChannelYName;
        private System.Windows.Forms.Label lblStartEnd;
        private System.Windows.Forms.Label lblParSetBit4;
        private System.Windows.Forms.Label lblParSetBit2;
        private System.Windows.Forms.Label lblParSetBit3;
        private System.Windows.Forms.Label lblTest;
        private System.Windows.Forms.Label lblClearStatistics;
        private System.Windows.Forms.Label lblClearTotalStatistics;
        private System.Windows.Forms.Label lblSaveStatistics;
        private System.Windows.Forms.ComboBox cbShunt_X;
        private System.Windows.Forms.ComboBox cbParSetBit0_X;
        private System.Windows.Forms.ComboBox cbParSetBit1_X;
        private System.Windows.Forms.ComboBox cbParSetBit2_X;
        private System.Windows.Forms.ComboBox cbParSetBit3_X;
        private System.Windows.Forms.ComboBox cbParSetBit4_X;
        private System.Windows.Forms.ComboBox cblStartEnd_X;
        private System.Windows.Forms.ComboBox cbTest_X;
        private System.Windows.Forms.ComboBox cbClearStatistics_X;
        private System.Windows.Forms.ComboBox cbClearTotalStatistics_X;
        private System.Windows.Forms.ComboBox cbSaveStatistics_X;
        private System.Windows.Forms.ComboBox cbShunt_Y;
        private System.Windows.Forms.ComboBox cbTest_Y;
        private System.Windows.Forms.ComboBox cb_MP85ADP;
        private System.Windows.Forms.ComboBox cb_MP85A;
        private System.Windows.Forms.ComboBox comboBox24;
        private DevComponents.DotNetBar.TabControlPanel tcp_settings;
        private DevComponents.DotNetBar.TabItem tiSettings;
        private DevComponents.DotNetBar.TabControlPanel tcp_switch_settings;
        private DevComponents.DotNetBar.TabItem tiSwitchSettings;
        private DevComponents.DotNetBar.TabControl tc_DigitalInputs;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cb_Switch1_x;
        private System.Windows.Forms.ComboBox cb_Switch2_x;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cb_Switch4_x;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cb_Switch3_x;
        private System.Windows.Forms.ComboBox cb_Switch5_x;
        private System.Windows.Forms.Label label7;
    }
}
