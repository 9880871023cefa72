namespace Industriemonitor
{
    partial class FormSensorSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSensorSettings));
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.cbSensorTypeX = new System.Windows.Forms.ComboBox();
            this.tbChannelNameY = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbChannelNameX = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbSensorTypeY = new System.Windows.Forms.ComboBox();
            this.cbExciteAmpX = new System.Windows.Forms.ComboBox();
            this.cbExciteAmpY = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cbZeroIndexX = new System.Windows.Forms.ComboBox();
            this.cbRotationX = new System.Windows.Forms.ComboBox();
            this.cbSSIResolutionX = new System.Windows.Forms.ComboBox();
            this.cbSSICodingX = new System.Windows.Forms.ComboBox();
            this.cbSSIBaudRateX = new System.Windows.Forms.ComboBox();
            this.cbMaxElecX = new System.Windows.Forms.ComboBox();
            this.cbDecimalPointX = new System.Windows.Forms.ComboBox();
            this.cbPhysUnitX = new System.Windows.Forms.ComboBox();
            this.cbZeroIndexY = new System.Windows.Forms.ComboBox();
            this.cbRotationY = new System.Windows.Forms.ComboBox();
            this.cbSSIResolutionY = new System.Windows.Forms.ComboBox();
            this.cbSSICodingY = new System.Windows.Forms.ComboBox();
            this.cbMaxElecY = new System.Windows.Forms.ComboBox();
            this.cbDecimalPointY = new System.Windows.Forms.ComboBox();
            this.cbPhysUnitY = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.cbSSIBaudRateY = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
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
            // cbSensorTypeX
            // 
            resources.ApplyResources(this.cbSensorTypeX, "cbSensorTypeX");
            this.cbSensorTypeX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSensorTypeX.FormattingEnabled = true;
            this.cbSensorTypeX.Items.AddRange(new object[] {
            resources.GetString("cbSensorTypeX.Items"),
            resources.GetString("cbSensorTypeX.Items1"),
            resources.GetString("cbSensorTypeX.Items2"),
            resources.GetString("cbSensorTypeX.Items3"),
            resources.GetString("cbSensorTypeX.Items4"),
            resources.GetString("cbSensorTypeX.Items5"),
            resources.GetString("cbSensorTypeX.Items6"),
            resources.GetString("cbSensorTypeX.Items7")});
            this.cbSensorTypeX.Name = "cbSensorTypeX";
            this.cbSensorTypeX.SelectedIndexChanged += new System.EventHandler(this.cbSensorTypeX_SelectedIndexChanged);
            // 
            // tbChannelNameY
            // 
            resources.ApplyResources(this.tbChannelNameY, "tbChannelNameY");
            this.tbChannelNameY.Name = "tbChannelNameY";
            this.tbChannelNameY.Click += new System.EventHandler(this.tbChannelName_Click);
            this.tbChannelNameY.TextChanged += new System.EventHandler(this.tbChannelNameX_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // tbChannelNameX
            // 
            resources.ApplyResources(this.tbChannelNameX, "tbChannelNameX");
            this.tbChannelNameX.Name = "tbChannelNameX";
            this.tbChannelNameX.Click += new System.EventHandler(this.tbChannelName_Click);
            this.tbChannelNameX.TextChanged += new System.EventHandler(this.tbChannelNameX_TextChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Name = "label16";
            // 
            // cbSensorTypeY
            // 
            resources.ApplyResources(this.cbSensorTypeY, "cbSensorTypeY");
            this.cbSensorTypeY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSensorTypeY.FormattingEnabled = true;
            this.cbSensorTypeY.Items.AddRange(new object[] {
            resources.GetString("cbSensorTypeY.Items"),
            resources.GetString("cbSensorTypeY.Items1"),
            resources.GetString("cbSensorTypeY.Items2"),
            resources.GetString("cbSensorTypeY.Items3"),
            resources.GetString("cbSensorTypeY.Items4"),
            resources.GetString("cbSensorTypeY.Items5"),
            resources.GetString("cbSensorTypeY.Items6"),
            resources.GetString("cbSensorTypeY.Items7")});
            this.cbSensorTypeY.Name = "cbSensorTypeY";
            this.cbSensorTypeY.SelectedIndexChanged += new System.EventHandler(this.cbSensorTypeY_SelectedIndexChanged);
            // 
            // cbExciteAmpX
            // 
            resources.ApplyResources(this.cbExciteAmpX, "cbExciteAmpX");
            this.cbExciteAmpX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExciteAmpX.FormattingEnabled = true;
            this.cbExciteAmpX.Items.AddRange(new object[] {
            resources.GetString("cbExciteAmpX.Items")});
            this.cbExciteAmpX.Name = "cbExciteAmpX";
            // 
            // cbExciteAmpY
            // 
            resources.ApplyResources(this.cbExciteAmpY, "cbExciteAmpY");
            this.cbExciteAmpY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExciteAmpY.FormattingEnabled = true;
            this.cbExciteAmpY.Items.AddRange(new object[] {
            resources.GetString("cbExciteAmpY.Items")});
            this.cbExciteAmpY.Name = "cbExciteAmpY";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Name = "label24";
            // 
            // cbZeroIndexX
            // 
            resources.ApplyResources(this.cbZeroIndexX, "cbZeroIndexX");
            this.cbZeroIndexX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZeroIndexX.FormattingEnabled = true;
            this.cbZeroIndexX.Items.AddRange(new object[] {
            resources.GetString("cbZeroIndexX.Items"),
            resources.GetString("cbZeroIndexX.Items1")});
            this.cbZeroIndexX.Name = "cbZeroIndexX";
            // 
            // cbRotationX
            // 
            resources.ApplyResources(this.cbRotationX, "cbRotationX");
            this.cbRotationX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRotationX.FormattingEnabled = true;
            this.cbRotationX.Items.AddRange(new object[] {
            resources.GetString("cbRotationX.Items"),
            resources.GetString("cbRotationX.Items1")});
            this.cbRotationX.Name = "cbRotationX";
            // 
            // cbSSIResolutionX
            // 
            resources.ApplyResources(this.cbSSIResolutionX, "cbSSIResolutionX");
            this.cbSSIResolutionX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSSIResolutionX.FormattingEnabled = true;
            this.cbSSIResolutionX.Items.AddRange(new object[] {
            resources.GetString("cbSSIResolutionX.Items"),
            resources.GetString("cbSSIResolutionX.Items1"),
            resources.GetString("cbSSIResolutionX.Items2"),
            resources.GetString("cbSSIResolutionX.Items3")});
            this.cbSSIResolutionX.Name = "cbSSIResolutionX";
            // 
            // cbSSICodingX
            // 
            resources.ApplyResources(this.cbSSICodingX, "cbSSICodingX");
            this.cbSSICodingX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSSICodingX.FormattingEnabled = true;
            this.cbSSICodingX.Items.AddRange(new object[] {
            resources.GetString("cbSSICodingX.Items"),
            resources.GetString("cbSSICodingX.Items1")});
            this.cbSSICodingX.Name = "cbSSICodingX";
            // 
            // cbSSIBaudRateX
            // 
            resources.ApplyResources(this.cbSSIBaudRateX, "cbSSIBaudRateX");
            this.cbSSIBaudRateX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSSIBaudRateX.FormattingEnabled = true;
            this.cbSSIBaudRateX.Items.AddRange(new object[] {
            resources.GetString("cbSSIBaudRateX.Items"),
            resources.GetString("cbSSIBaudRateX.Items1"),
            resources.GetString("cbSSIBaudRateX.Items2"),
            resources.GetString("cbSSIBaudRateX.Items3")});
            this.cbSSIBaudRateX.Name = "cbSSIBaudRateX";
            this.cbSSIBaudRateX.SelectedIndexChanged += new System.EventHandler(this.cbSSIBaudRateX_SelectedIndexChanged);
            // 
            // cbMaxElecX
            // 
            resources.ApplyResources(this.cbMaxElecX, "cbMaxElecX");
            this.cbMaxElecX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaxElecX.FormattingEnabled = true;
            this.cbMaxElecX.Items.AddRange(new object[] {
            resources.GetString("cbMaxElecX.Items"),
            resources.GetString("cbMaxElecX.Items1"),
            resources.GetString("cbMaxElecX.Items2")});
            this.cbMaxElecX.Name = "cbMaxElecX";
            // 
            // cbDecimalPointX
            // 
            resources.ApplyResources(this.cbDecimalPointX, "cbDecimalPointX");
            this.cbDecimalPointX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDecimalPointX.FormattingEnabled = true;
            this.cbDecimalPointX.Items.AddRange(new object[] {
            resources.GetString("cbDecimalPointX.Items"),
            resources.GetString("cbDecimalPointX.Items1"),
            resources.GetString("cbDecimalPointX.Items2"),
            resources.GetString("cbDecimalPointX.Items3"),
            resources.GetString("cbDecimalPointX.Items4"),
            resources.GetString("cbDecimalPointX.Items5")});
            this.cbDecimalPointX.Name = "cbDecimalPointX";
            // 
            // cbPhysUnitX
            // 
            resources.ApplyResources(this.cbPhysUnitX, "cbPhysUnitX");
            this.cbPhysUnitX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysUnitX.FormattingEnabled = true;
            this.cbPhysUnitX.Name = "cbPhysUnitX";
            // 
            // cbZeroIndexY
            // 
            resources.ApplyResources(this.cbZeroIndexY, "cbZeroIndexY");
            this.cbZeroIndexY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZeroIndexY.FormattingEnabled = true;
            this.cbZeroIndexY.Items.AddRange(new object[] {
            resources.GetString("cbZeroIndexY.Items"),
            resources.GetString("cbZeroIndexY.Items1")});
            this.cbZeroIndexY.Name = "cbZeroIndexY";
            // 
            // cbRotationY
            // 
            resources.ApplyResources(this.cbRotationY, "cbRotationY");
            this.cbRotationY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRotationY.FormattingEnabled = true;
            this.cbRotationY.Items.AddRange(new object[] {
            resources.GetString("cbRotationY.Items"),
            resources.GetString("cbRotationY.Items1")});
            this.cbRotationY.Name = "cbRotationY";
            // 
            // cbSSIResolutionY
            // 
            resources.ApplyResources(this.cbSSIResolutionY, "cbSSIResolutionY");
            this.cbSSIResolutionY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSSIResolutionY.FormattingEnabled = true;
            this.cbSSIResolutionY.Items.AddRange(new object[] {
            resources.GetString("cbSSIResolutionY.Items"),
            resources.GetString("cbSSIResolutionY.Items1"),
            resources.GetString("cbSSIResolutionY.Items2"),
            resources.GetString("cbSSIResolutionY.Items3")});
            this.cbSSIResolutionY.Name = "cbSSIResolutionY";
            // 
            // cbSSICodingY
            // 
            resources.ApplyResources(this.cbSSICodingY, "cbSSICodingY");
            this.cbSSICodingY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSSICodingY.FormattingEnabled = true;
            this.cbSSICodingY.Items.AddRange(new object[] {
            resources.GetString("cbSSICodingY.Items"),
            resources.GetString("cbSSICodingY.Items1")});
            this.cbSSICodingY.Name = "cbSSICodingY";
            // 
            // cbMaxElecY
            // 
            resources.ApplyResources(this.cbMaxElecY, "cbMaxElecY");
            this.cbMaxElecY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaxElecY.FormattingEnabled = true;
            this.cbMaxElecY.Items.AddRange(new object[] {
            resources.GetString("cbMaxElecY.Items"),
            resources.GetString("cbMaxElecY.Items1"),
            resources.GetString("cbMaxElecY.Items2")});
            this.cbMaxElecY.Name = "cbMaxElecY";
            // 
            // cbDecimalPointY
            // 
            resources.ApplyResources(this.cbDecimalPointY, "cbDecimalPointY");
            this.cbDecimalPointY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDecimalPointY.FormattingEnabled = true;
            this.cbDecimalPointY.Items.AddRange(new object[] {
            resources.GetString("cbDecimalPointY.Items"),
            resources.GetString("cbDecimalPointY.Items1"),
            resources.GetString("cbDecimalPointY.Items2"),
            resources.GetString("cbDecimalPointY.Items3"),
            resources.GetString("cbDecimalPointY.Items4"),
            resources.GetString("cbDecimalPointY.Items5")});
            this.cbDecimalPointY.Name = "cbDecimalPointY";
            // 
            // cbPhysUnitY
            // 
            resources.ApplyResources(this.cbPhysUnitY, "cbPhysUnitY");
            this.cbPhysUnitY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysUnitY.FormattingEnabled = true;
            this.cbPhysUnitY.Name = "cbPhysUnitY";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Name = "label26";
            // 
            // cbSSIBaudRateY
            // 
            resources.ApplyResources(this.cbSSIBaudRateY, "cbSSIBaudRateY");
            this.cbSSIBaudRateY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSSIBaudRateY.FormattingEnabled = true;
            this.cbSSIBaudRateY.Items.AddRange(new object[] {
            resources.GetString("cbSSIBaudRateY.Items"),
            resources.GetString("cbSSIBaudRateY.Items1"),
            resources.GetString("cbSSIBaudRateY.Items2"),
            resources.GetString("cbSSIBaudRateY.Items3")});
            this.cbSSIBaudRateY.Name = "cbSSIBaudRateY";
            this.cbSSIBaudRateY.SelectedIndexChanged += new System.EventHandler(this.cbSSIBaudRateY_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.label26, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label24, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.label23, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.cbPhysUnitX, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.cbDecimalPointX, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.cbPhysUnitY, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.cbDecimalPointY, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.label22, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.label21, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.cbMaxElecX, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.cbSSIBaudRateY, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.cbMaxElecY, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.cbSensorTypeX, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label20, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.label19, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label18, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbSSIBaudRateX, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.cbSSICodingX, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.cbExciteAmpY, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbSSIResolutionX, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.cbSSICodingY, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.cbExciteAmpX, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbChannelNameX, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbChannelNameY, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbSensorTypeY, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbSSIResolutionY, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.cbZeroIndexX, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label25, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbRotationY, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbRotationX, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbZeroIndexY, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources.SensorSettingsBigUsed;
            this.panel1.Name = "panel1";
            // 
            // FormSensorSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.DoubleBuffered = true;
            this.Name = "FormSensorSettings";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private System.Windows.Forms.ComboBox cbSensorTypeX;
        private System.Windows.Forms.TextBox tbChannelNameY;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbChannelNameX;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbSensorTypeY;
        private System.Windows.Forms.ComboBox cbExciteAmpX;
        private System.Windows.Forms.ComboBox cbExciteAmpY;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cbZeroIndexX;
        private System.Windows.Forms.ComboBox cbRotationX;
        private System.Windows.Forms.ComboBox cbSSIResolutionX;
        private System.Windows.Forms.ComboBox cbSSICodingX;
        private System.Windows.Forms.ComboBox cbSSIBaudRateX;
        private System.Windows.Forms.ComboBox cbMaxElecX;
        private System.Windows.Forms.ComboBox cbDecimalPointX;
        private System.Windows.Forms.ComboBox cbPhysUnitX;
        private System.Windows.Forms.ComboBox cbZeroIndexY;
        private System.Windows.Forms.ComboBox cbRotationY;
        private System.Windows.Forms.ComboBox cbSSIResolutionY;
        private System.Windows.Forms.ComboBox cbSSICodingY;
        private System.Windows.Forms.ComboBox cbMaxElecY;
        private System.Windows.Forms.ComboBox cbDecimalPointY;
        private System.Windows.Forms.ComboBox cbPhysUnitY;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cbSSIBaudRateY;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
    }
}
