using System.Drawing;

namespace Industriemonitor
{
    partial class FormStartStopConditions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStartStopConditions));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.cbStartCondition = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbStartX = new System.Windows.Forms.TextBox();
            this.lbChannel2NameStart = new System.Windows.Forms.Label();
            this.lbChannel2Unit = new System.Windows.Forms.Label();
            this.tbStartY = new System.Windows.Forms.TextBox();
            this.lbChannel1NameStart = new System.Windows.Forms.Label();
            this.lbChannel1Unit = new System.Windows.Forms.Label();
            this.pStillstand = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMotionIdleTime = new System.Windows.Forms.TextBox();
            this.lbChannel1NameStop = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMotionIdleValue = new System.Windows.Forms.TextBox();
            this.lblMotionIdleValTitle = new System.Windows.Forms.Label();
            this.lbChannel2NameStop2 = new System.Windows.Forms.Label();
            this.lblChannelUnit2Stop = new System.Windows.Forms.Label();
            this.tbSettlingTime = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.lbChannel1NameStop2 = new System.Windows.Forms.Label();
            this.lblChannelUnit1Stop = new System.Windows.Forms.Label();
            this.tbStopY = new System.Windows.Forms.TextBox();
            this.lblSettlingTimeS = new System.Windows.Forms.Label();
            this.cbStopCondition = new System.Windows.Forms.ComboBox();
            this.tbStopX = new System.Windows.Forms.TextBox();
            this.lblSettlingTime = new System.Windows.Forms.Label();
            this.lbChannel2NameEnd = new System.Windows.Forms.Label();
            this.lblChannelUnit2End = new System.Windows.Forms.Label();
            this.tbEndY = new System.Windows.Forms.TextBox();
            this.lbChannel1NameEnd = new System.Windows.Forms.Label();
            this.lblChannelUnit1End = new System.Windows.Forms.Label();
            this.cbEndCondition = new System.Windows.Forms.ComboBox();
            this.tbEndX = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pesgoCurve = new Gigasoft.ProEssentials.Pesgo();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MeasValY = new System.Windows.Forms.Label();
            this.lblMeasChannelNameY = new System.Windows.Forms.Label();
            this.MeasValX = new System.Windows.Forms.Label();
            this.lblMeasChannelNameX = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.btnUpdateConditions = new DevComponents.DotNetBar.ButtonX();
            this.OuterCurvePanel = new System.Windows.Forms.Panel();
            this.InnerCurvePanel = new System.Windows.Forms.Panel();
            this.pStillstand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.OuterCurvePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources.ProcessOptionsBig;
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.White;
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
            // cbStartCondition
            // 
            resources.ApplyResources(this.cbStartCondition, "cbStartCondition");
            this.cbStartCondition.DropDownHeight = 400;
            this.cbStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStartCondition.DropDownWidth = 800;
            this.cbStartCondition.FormattingEnabled = true;
            this.cbStartCondition.Items.AddRange(new object[] {
            resources.GetString("cbStartCondition.Items"),
            resources.GetString("cbStartCondition.Items1"),
            resources.GetString("cbStartCondition.Items2"),
            resources.GetString("cbStartCondition.Items3"),
            resources.GetString("cbStartCondition.Items4"),
            resources.GetString("cbStartCondition.Items5"),
            resources.GetString("cbStartCondition.Items6"),
            resources.GetString("cbStartCondition.Items7"),
            resources.GetString("cbStartCondition.Items8")});
            this.cbStartCondition.Name = "cbStartCondition";
            this.cbStartCondition.SelectedIndexChanged += new System.EventHandler(this.cbStartCondition_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.Transparent;
            this.label4.Name = "label4";
            // 
            // tbStartX
            // 
            resources.ApplyResources(this.tbStartX, "tbStartX");
            this.tbStartX.Name = "tbStartX";
            this.tbStartX.Click += new System.EventHandler(this.tb_Clicked);
            // 
            // lbChannel2NameStart
            // 
            resources.ApplyResources(this.lbChannel2NameStart, "lbChannel2NameStart");
            this.lbChannel2NameStart.BackColor = Color.Transparent;
            this.lbChannel2NameStart.Name = "lbChannel2NameStart";
            // 
            // lbChannel2Unit
            // 
            resources.ApplyResources(this.lbChannel2Unit, "lbChannel2Unit");
            this.lbChannel2Unit.BackColor = Color.Transparent;
            this.lbChannel2Unit.Name = "lbChannel2Unit";
            // 
            // tbStartY
            // 
            resources.ApplyResources(this.tbStartY, "tbStartY");
            this.tbStartY.Name = "tbStartY";
            this.tbStartY.Click += new System.EventHandler(this.tb_Clicked);
            // 
            // lbChannel1NameStart
            // 
            this.lbChannel1NameStart.BackColor = Color.Transparent;
            resources.ApplyResources(this.lbChannel1NameStart, "lbChannel1NameStart");
            this.lbChannel1NameStart.Name = "lbChannel1NameStart";
            // 
            // lbChannel1Unit
            // 
            resources.ApplyResources(this.lbChannel1Unit, "lbChannel1Unit");
            this.lbChannel1Unit.BackColor = Color.Transparent;
            this.lbChannel1Unit.Name = "lbChannel1Unit";
            // 
            // pStillstand
            // 
            resources.ApplyResources(this.pStillstand, "pStillstand");
            this.pStillstand.BackColor = Color.Transparent;
            this.pStillstand.Controls.Add(this.label6);
            this.pStillstand.Controls.Add(this.label7);
            this.pStillstand.Controls.Add(this.tbMotionIdleTime);
            this.pStillstand.Controls.Add(this.lbChannel1NameStop);
            this.pStillstand.Controls.Add(this.label3);
            this.pStillstand.Controls.Add(this.tbMotionIdleValue);
            this.pStillstand.Controls.Add(this.lblMotionIdleValTitle);
            this.pStillstand.Name = "pStillstand";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = Color.Transparent;
            this.label6.ForeColor = SystemColors.ControlText;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = Color.Transparent;
            this.label7.ForeColor = SystemColors.ControlText;
            this.label7.Name = "label7";
            // 
            // tbMotionIdleTime
            // 
            resources.ApplyResources(this.tbMotionIdleTime, "tbMotionIdleTime");
            this.tbMotionIdleTime.Name = "tbMotionIdleTime";
            this.tbMotionIdleTime.Click += new System.EventHandler(this.tb_Clicked);
            // 
            // lbChannel1NameStop
            // 
            this.lbChannel1NameStop.BackColor = Color.Transparent;
            resources.ApplyResources(this.lbChannel1NameStop, "lbChannel1NameStop");
            this.lbChannel1NameStop.ForeColor = SystemColors.ControlText;
            this.lbChannel1NameStop.Name = "lbChannel1NameStop";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.ForeColor = SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // tbMotionIdleValue
            // 
            resources.ApplyResources(this.tbMotionIdleValue, "tbMotionIdleValue");
            this.tbMotionIdleValue.Name = "tbMotionIdleValue";
            this.tbMotionIdleValue.Click += new System.EventHandler(this.tb_Clicked);
            // 
            // lblMotionIdleValTitle
            // 
            resources.ApplyResources(this.lblMotionIdleValTitle, "lblMotionIdleValTitle");
            this.lblMotionIdleValTitle.BackColor = Color.Transparent;
            this.lblMotionIdleValTitle.ForeColor = SystemColors.ControlText;
            this.lblMotionIdleValTitle.Name = "lblMotionIdleValTitle";
            // 
            // lbChannel2NameStop2
            // 
            resources.ApplyResources(this.lbChannel2NameStop2, "lbChannel2NameStop2");
            this.lbChannel2NameStop2.BackColor = Color.Transparent;
            this.lbChannel2NameStop2.Name = "lbChannel2NameStop2";
            // 
            // lblChannelUnit2Stop
            // 
            resources.ApplyResources(this.lblChannelUnit2Stop, "lblChannelUnit2Stop");
            this.lblChannelUnit2Stop.BackColor = Color.Transparent;
            this.lblChannelUnit2Stop.Name = "lblChannelUnit2Stop";
            // 
            // tbSettlingTime
            // 
            resources.ApplyResources(this.tbSettlingTime, "tbSettlingTime");
            this.tbSettlingTime.Name = "tbSettlingTime";
            this.tbSettlingTime.Click += new System.EventHandler(this.tb_Clicked);
            // 
            // lblValue
            // 
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.BackColor = Color.Transparent;
            this.lblValue.Name = "lblValue";
            // 
            // lbChannel1NameStop2
            // 
            this.lbChannel1NameStop2.BackColor = Color.Transparent;
            resources.ApplyResources(this.lbChannel1NameStop2, "lbChannel1NameStop2");
            this.lbChannel1NameStop2.Name = "lbChannel1NameStop2";
            // 
            // lblChannelUnit1Stop
            // 
            resources.ApplyResources(this.lblChannelUnit1Stop, "lblChannelUnit1Stop");
            this.lblChannelUnit1Stop.BackColor = Color.Transparent;
            this.lblChannelUnit1Stop.Name = "lblChannelUnit1Stop";
            // 
            // tbStopY
            // 
            resources.ApplyResources(this.tbStopY, "tbStopY");
            this.tbStopY.Name = "tbStopY";
            this.tbStopY.Click += new System.EventHandler(this.tb_Clicked);
            // 
            // lblSettlingTimeS
            // 
            resources.ApplyResources(this.lblSettlingTimeS, "lblSettlingTimeS");
            this.lblSettlingTimeS.BackColor = Color.Transparent;
            this.lblSettlingTimeS.Name = "lblSettlingTimeS";
            // 
            // cbStopCondition
            // 
            resources.ApplyResources(this.cbStopCondition, "cbStopCondition");
            this.cbStopCondition.DropDownHeight = 400;
            this.cbStopCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStopCondition.DropDownWidth = 800;
            this.cbStopCondition.FormattingEnabled = true;
            this.cbStopCondition.Items.AddRange(new object[] {
            resources.GetString("cbStopCondition.Items"),
            resources.GetString("cbStopCondition.Items1"),
            resources.GetString("cbStopCondition.Items2"),
            resources.GetString("cbStopCondition.Items3"),
            resources.GetString("cbStopCondition.Items4"),
            resources.GetString("cbStopCondition.Items5"),
            resources.GetString("cbStopCondition.Items6"),
            resources.GetString("cbStopCondition.Items7"),
            resources.GetString("cbStopCondition.Items8"),
            resources.GetString("cbStopCondition.Items9"),
            resources.GetString("cbStopCondition.Items10")});
            this.cbStopCondition.Name = "cbStopCondition";
            this.cbStopCondition.SelectedIndexChanged += new System.EventHandler(this.cbStopCondition_SelectedIndexChanged);
            // 
            // tbStopX
            // 
            resources.ApplyResources(this.tbStopX, "tbStopX");
            this.tbStopX.Name = "tbStopX";
            this.tbStopX.Click += new System.EventHandler(this.tb_Clicked);
            // 
            // lblSettlingTime
            // 
            resources.ApplyResources(this.lblSettlingTime, "lblSettlingTime");
            this.lblSettlingTime.BackColor = Color.Transparent;
            this.lblSettlingTime.Name = "lblSettlingTime";
            // 
            // lbChannel2NameEnd
            // 
            resources.ApplyResources(this.lbChannel2NameEnd, "lbChannel2NameEnd");
            this.lbChannel2NameEnd.BackColor = Color.Transparent;
            this.lbChannel2NameEnd.Name = "lbChannel2NameEnd";
            // 
            // lblChannelUnit2End
            // 
            resources.ApplyResources(this.lblChannelUnit2End, "lblChannelUnit2End");
            this.lblChannelUnit2End.BackColor = Color.Transparent;
            this.lblChannelUnit2End.Name = "lblChannelUnit2End";
            // 
            // tbEndY
            // 
            resources.ApplyResources(this.tbEndY, "tbEndY");
            this.tbEndY.Name = "tbEndY";
            this.tbEndY.Click += new System.EventHandler(this.tb_Clicked);
            // 
            // lbChannel1NameEnd
            // 
            this.lbChannel1NameEnd.BackColor = Color.Transparent;
            resources.ApplyResources(this.lbChannel1NameEnd, "lbChannel1NameEnd");
            this.lbChannel1NameEnd.Name = "lbChannel1NameEnd";
            // 
            // lblChannelUnit1End
            // 
            resources.ApplyResources(this.lblChannelUnit1End, "lblChannelUnit1End");
            this.lblChannelUnit1End.BackColor = Color.Transparent;
            this.lblChannelUnit1End.Name = "lblChannelUnit1End";
            // 
            // cbEndCondition
            // 
            resources.ApplyResources(this.cbEndCondition, "cbEndCondition");
            this.cbEndCondition.DropDownHeight = 400;
            this.cbEndCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEndCondition.DropDownWidth = 800;
            this.cbEndCondition.FormattingEnabled = true;
            this.cbEndCondition.Items.AddRange(new object[] {
            resources.GetString("cbEndCondition.Items"),
            resources.GetString("cbEndCondition.Items1"),
            resources.GetString("cbEndCondition.Items2"),
            resources.GetString("cbEndCondition.Items3"),
            resources.GetString("cbEndCondition.Items4"),
            resources.GetString("cbEndCondition.Items5"),
            resources.GetString("cbEndCondition.Items6"),
            resources.GetString("cbEndCondition.Items7"),
            resources.GetString("cbEndCondition.Items8")});
            this.cbEndCondition.Name = "cbEndCondition";
            this.cbEndCondition.SelectedIndexChanged += new System.EventHandler(this.cbEndCondition_SelectedIndexChanged);
            // 
            // tbEndX
            // 
            resources.ApplyResources(this.tbEndX, "tbEndX");
            this.tbEndX.Name = "tbEndX";
            this.tbEndX.Click += new System.EventHandler(this.tb_Clicked);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = Color.Transparent;
            this.label14.Name = "label14";
            // 
            // pesgoCurve
            // 
            this.pesgoCurve.BackColor = Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(222)))), ((int)(((byte)(243)))));
            resources.ApplyResources(this.pesgoCurve, "pesgoCurve");
            this.pesgoCurve.Name = "pesgoCurve";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackColor = Color.Transparent;
            this.tabControl1.CanReorderTabs = false;
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.ForeColor = SystemColors.ControlText;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new Font("Verdana", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.ShowFocusRectangle = false;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Tabs.Add(this.tabItem3);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.lbChannel2NameStart);
            this.tabControlPanel1.Controls.Add(this.cbStartCondition);
            this.tabControlPanel1.Controls.Add(this.lbChannel2Unit);
            this.tabControlPanel1.Controls.Add(this.label4);
            this.tabControlPanel1.Controls.Add(this.pesgoCurve);
            this.tabControlPanel1.Controls.Add(this.tbStartY);
            this.tabControlPanel1.Controls.Add(this.tbStartX);
            this.tabControlPanel1.Controls.Add(this.lbChannel1NameStart);
            this.tabControlPanel1.Controls.Add(this.lbChannel1Unit);
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Style.BackColor1.Color = Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.lbChannel2NameEnd);
            this.tabControlPanel3.Controls.Add(this.lbChannel1NameEnd);
            this.tabControlPanel3.Controls.Add(this.lblChannelUnit2End);
            this.tabControlPanel3.Controls.Add(this.label14);
            this.tabControlPanel3.Controls.Add(this.tbEndY);
            this.tabControlPanel3.Controls.Add(this.tbEndX);
            this.tabControlPanel3.Controls.Add(this.cbEndCondition);
            this.tabControlPanel3.Controls.Add(this.lblChannelUnit1End);
            resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Style.BackColor1.Color = Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel3.Style.BackColor2.Color = Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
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
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.pStillstand);
            this.tabControlPanel2.Controls.Add(this.cbStopCondition);
            this.tabControlPanel2.Controls.Add(this.lbChannel2NameStop2);
            this.tabControlPanel2.Controls.Add(this.lblSettlingTime);
            this.tabControlPanel2.Controls.Add(this.lblChannelUnit2Stop);
            this.tabControlPanel2.Controls.Add(this.tbStopX);
            this.tabControlPanel2.Controls.Add(this.tbSettlingTime);
            this.tabControlPanel2.Controls.Add(this.lblSettlingTimeS);
            this.tabControlPanel2.Controls.Add(this.lblValue);
            this.tabControlPanel2.Controls.Add(this.tbStopY);
            this.tabControlPanel2.Controls.Add(this.lbChannel1NameStop2);
            this.tabControlPanel2.Controls.Add(this.lblChannelUnit1Stop);
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor1.Color = Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel2.Style.BackColor2.Color = Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            resources.ApplyResources(this.tabItem2, "tabItem2");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.MeasValY);
            this.groupBox1.Controls.Add(this.lblMeasChannelNameY);
            this.groupBox1.Controls.Add(this.MeasValX);
            this.groupBox1.Controls.Add(this.lblMeasChannelNameX);
            this.groupBox1.ForeColor = Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // MeasValY
            // 
            resources.ApplyResources(this.MeasValY, "MeasValY");
            this.MeasValY.BackColor = Color.Transparent;
            this.MeasValY.ForeColor = SystemColors.ControlText;
            this.MeasValY.Name = "MeasValY";
            // 
            // lblMeasChannelNameY
            // 
            resources.ApplyResources(this.lblMeasChannelNameY, "lblMeasChannelNameY");
            this.lblMeasChannelNameY.BackColor = Color.Transparent;
            this.lblMeasChannelNameY.ForeColor = SystemColors.ControlText;
            this.lblMeasChannelNameY.Name = "lblMeasChannelNameY";
            // 
            // MeasValX
            // 
            resources.ApplyResources(this.MeasValX, "MeasValX");
            this.MeasValX.BackColor = Color.Transparent;
            this.MeasValX.ForeColor = SystemColors.ControlText;
            this.MeasValX.Name = "MeasValX";
            // 
            // lblMeasChannelNameX
            // 
            resources.ApplyResources(this.lblMeasChannelNameX, "lblMeasChannelNameX");
            this.lblMeasChannelNameX.BackColor = Color.Transparent;
            this.lblMeasChannelNameX.ForeColor = SystemColors.ControlText;
            this.lblMeasChannelNameX.Name = "lblMeasChannelNameX";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.Image = global::Industriemonitor.Properties.Resources.Archiv;
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // btnUpdateConditions
            // 
            this.btnUpdateConditions.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnUpdateConditions, "btnUpdateConditions");
            this.btnUpdateConditions.Image = global::Industriemonitor.Properties.Resources.refreshConditions;
            this.btnUpdateConditions.Name = "btnUpdateConditions";
            this.btnUpdateConditions.Click += new System.EventHandler(this.btnUpdateConditions_Click);
            // 
            // OuterCurvePanel
            // 
            resources.ApplyResources(this.OuterCurvePanel, "OuterCurvePanel");
            this.OuterCurvePanel.BackColor = Color.Transparent;
            this.OuterCurvePanel.Controls.Add(this.InnerCurvePanel);
            this.OuterCurvePanel.Name = "OuterCurvePanel";
            // 
            // InnerCurvePanel
            // 
            resources.ApplyResources(this.InnerCurvePanel, "InnerCurvePanel");
            this.InnerCurvePanel.Name = "InnerCurvePanel";
            // 
            // FormStartStopConditions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.OuterCurvePanel);
            this.Controls.Add(this.btnUpdateConditions);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Name = "FormStartStopConditions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStartStopConditions_FormClosing);
            this.pStillstand.ResumeLayout(false);
            this.pStillstand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.OuterCurvePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private System.Windows.Forms.ComboBox cbStartCondition;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbStartX;
        private System.Windows.Forms.Label lbChannel1Unit;
        private System.Windows.Forms.Label lbChannel2NameStart;
        private System.Windows.Forms.Label lbChannel2Unit;
        private System.Windows.Forms.TextBox tbStartY;
        private System.Windows.Forms.Label lbChannel1NameStart;
        private System.Windows.Forms.Label lbChannel1NameStop2;
        private System.Windows.Forms.Label lblChannelUnit1Stop;
        private System.Windows.Forms.TextBox tbStopY;
        private System.Windows.Forms.Label lblSettlingTimeS;
        private System.Windows.Forms.ComboBox cbStopCondition;
        private System.Windows.Forms.TextBox tbStopX;
        private System.Windows.Forms.Label lblSettlingTime;
        private System.Windows.Forms.Label lbChannel2NameEnd;
        private System.Windows.Forms.Label lblChannelUnit2End;
        private System.Windows.Forms.TextBox tbEndY;
        private System.Windows.Forms.Label lbChannel1NameEnd;
        private System.Windows.Forms.Label lblChannelUnit1End;
        private System.Windows.Forms.ComboBox cbEndCondition;
        private System.Windows.Forms.TextBox tbEndX;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbChannel2NameStop2;
        private System.Windows.Forms.Label lblChannelUnit2Stop;
        private System.Windows.Forms.TextBox tbSettlingTime;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblMotionIdleValTitle;
        private System.Windows.Forms.Panel pStillstand;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbMotionIdleTime;
        private System.Windows.Forms.Label lbChannel1NameStop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbMotionIdleValue;
        private Gigasoft.ProEssentials.Pesgo pesgoCurve;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label MeasValY;
        private System.Windows.Forms.Label lblMeasChannelNameY;
        private System.Windows.Forms.Label MeasValX;
        private System.Windows.Forms.Label lblMeasChannelNameX;
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX btnUpdateConditions;
        private System.Windows.Forms.Panel OuterCurvePanel;
        private System.Windows.Forms.Panel InnerCurvePanel;
    }
}
