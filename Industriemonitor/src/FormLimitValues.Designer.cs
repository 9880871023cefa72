namespace Industriemonitor
{
    partial class FormLimitValues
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLimitValues));
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tbLevelX = new System.Windows.Forms.TextBox();
            this.tbHysteresisX = new System.Windows.Forms.TextBox();
            this.tbHysteresisY = new System.Windows.Forms.TextBox();
            this.tbLevelY = new System.Windows.Forms.TextBox();
            this.lblUnitX1 = new System.Windows.Forms.Label();
            this.lblUnitX2 = new System.Windows.Forms.Label();
            this.lblUnitY2 = new System.Windows.Forms.Label();
            this.lblUnitY1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbUseInResult_X = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblChannelYName = new System.Windows.Forms.Label();
            this.lblChannelXName = new System.Windows.Forms.Label();
            this.cbLimitOnOffX = new System.Windows.Forms.ComboBox();
            this.cbDirectionX = new System.Windows.Forms.ComboBox();
            this.cbLimitOnOffY = new System.Windows.Forms.ComboBox();
            this.cbDirectionY = new System.Windows.Forms.ComboBox();
            this.cbUseInResult_Y = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cbLimitValueNumber = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Name = "label17";
            // 
            // tbLevelX
            // 
            resources.ApplyResources(this.tbLevelX, "tbLevelX");
            this.tbLevelX.Name = "tbLevelX";
            this.tbLevelX.Click += new System.EventHandler(this.tb_clicked);
            // 
            // tbHysteresisX
            // 
            resources.ApplyResources(this.tbHysteresisX, "tbHysteresisX");
            this.tbHysteresisX.Name = "tbHysteresisX";
            this.tbHysteresisX.Click += new System.EventHandler(this.tb_clicked);
            // 
            // tbHysteresisY
            // 
            resources.ApplyResources(this.tbHysteresisY, "tbHysteresisY");
            this.tbHysteresisY.Name = "tbHysteresisY";
            this.tbHysteresisY.Click += new System.EventHandler(this.tb_clicked);
            // 
            // tbLevelY
            // 
            resources.ApplyResources(this.tbLevelY, "tbLevelY");
            this.tbLevelY.Name = "tbLevelY";
            this.tbLevelY.Click += new System.EventHandler(this.tb_clicked);
            // 
            // lblUnitX1
            // 
            resources.ApplyResources(this.lblUnitX1, "lblUnitX1");
            this.lblUnitX1.BackColor = System.Drawing.Color.Transparent;
            this.lblUnitX1.Name = "lblUnitX1";
            // 
            // lblUnitX2
            // 
            resources.ApplyResources(this.lblUnitX2, "lblUnitX2");
            this.lblUnitX2.BackColor = System.Drawing.Color.Transparent;
            this.lblUnitX2.Name = "lblUnitX2";
            // 
            // lblUnitY2
            // 
            resources.ApplyResources(this.lblUnitY2, "lblUnitY2");
            this.lblUnitY2.BackColor = System.Drawing.Color.Transparent;
            this.lblUnitY2.Name = "lblUnitY2";
            // 
            // lblUnitY1
            // 
            resources.ApplyResources(this.lblUnitY1, "lblUnitY1");
            this.lblUnitY1.BackColor = System.Drawing.Color.Transparent;
            this.lblUnitY1.Name = "lblUnitY1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.cbUseInResult_X, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblChannelYName, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblChannelXName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbLevelX, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbHysteresisX, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tbLevelY, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbHysteresisY, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblUnitY2, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblUnitY1, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblUnitX2, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblUnitX1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbLimitOnOffX, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbDirectionX, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbLimitOnOffY, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbDirectionY, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbUseInResult_Y, 3, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cbUseInResult_X
            // 
            this.cbUseInResult_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbUseInResult_X, "cbUseInResult_X");
            this.cbUseInResult_X.FormattingEnabled = true;
            this.cbUseInResult_X.Items.AddRange(new object[] {
            resources.GetString("cbUseInResult_X.Items"),
            resources.GetString("cbUseInResult_X.Items1")});
            this.cbUseInResult_X.Name = "cbUseInResult_X";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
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
            // cbLimitOnOffX
            // 
            this.cbLimitOnOffX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbLimitOnOffX, "cbLimitOnOffX");
            this.cbLimitOnOffX.FormattingEnabled = true;
            this.cbLimitOnOffX.Items.AddRange(new object[] {
            resources.GetString("cbLimitOnOffX.Items"),
            resources.GetString("cbLimitOnOffX.Items1")});
            this.cbLimitOnOffX.Name = "cbLimitOnOffX";
            // 
            // cbDirectionX
            // 
            this.cbDirectionX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDirectionX, "cbDirectionX");
            this.cbDirectionX.FormattingEnabled = true;
            this.cbDirectionX.Items.AddRange(new object[] {
            resources.GetString("cbDirectionX.Items"),
            resources.GetString("cbDirectionX.Items1")});
            this.cbDirectionX.Name = "cbDirectionX";
            // 
            // cbLimitOnOffY
            // 
            this.cbLimitOnOffY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbLimitOnOffY, "cbLimitOnOffY");
            this.cbLimitOnOffY.FormattingEnabled = true;
            this.cbLimitOnOffY.Items.AddRange(new object[] {
            resources.GetString("cbLimitOnOffY.Items"),
            resources.GetString("cbLimitOnOffY.Items1")});
            this.cbLimitOnOffY.Name = "cbLimitOnOffY";
            // 
            // cbDirectionY
            // 
            this.cbDirectionY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDirectionY, "cbDirectionY");
            this.cbDirectionY.FormattingEnabled = true;
            this.cbDirectionY.Items.AddRange(new object[] {
            resources.GetString("cbDirectionY.Items"),
            resources.GetString("cbDirectionY.Items1")});
            this.cbDirectionY.Name = "cbDirectionY";
            // 
            // cbUseInResult_Y
            // 
            this.cbUseInResult_Y.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbUseInResult_Y, "cbUseInResult_Y");
            this.cbUseInResult_Y.FormattingEnabled = true;
            this.cbUseInResult_Y.Items.AddRange(new object[] {
            resources.GetString("cbUseInResult_Y.Items"),
            resources.GetString("cbUseInResult_Y.Items1")});
            this.cbUseInResult_Y.Name = "cbUseInResult_Y";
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
            this.pictureBox1.BackgroundImage = global::Industriemonitor.Properties.Resources.LimitValues;
            this.pictureBox1.InitialImage = global::Industriemonitor.Properties.Resources.LimitValues;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // cbLimitValueNumber
            // 
            this.cbLimitValueNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbLimitValueNumber, "cbLimitValueNumber");
            this.cbLimitValueNumber.FormattingEnabled = true;
            this.cbLimitValueNumber.Items.AddRange(new object[] {
            resources.GetString("cbLimitValueNumber.Items"),
            resources.GetString("cbLimitValueNumber.Items1"),
            resources.GetString("cbLimitValueNumber.Items2"),
            resources.GetString("cbLimitValueNumber.Items3")});
            this.cbLimitValueNumber.Name = "cbLimitValueNumber";
            this.cbLimitValueNumber.SelectedIndexChanged += new System.EventHandler(this.cbLimitValueNumber_SelectedIndexChanged);
            this.cbLimitValueNumber.Enter += new System.EventHandler(this.cbLimitValueNumber_Enter);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // FormLimitValues
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbLimitValueNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Name = "FormLimitValues";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbLevelX;
        private System.Windows.Forms.TextBox tbHysteresisX;
        private System.Windows.Forms.TextBox tbHysteresisY;
        private System.Windows.Forms.TextBox tbLevelY;
        private System.Windows.Forms.Label lblUnitX1;
        private System.Windows.Forms.Label lblUnitX2;
        private System.Windows.Forms.Label lblUnitY2;
        private System.Windows.Forms.Label lblUnitY1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cbLimitOnOffX;
        private System.Windows.Forms.ComboBox cbDirectionX;
        private System.Windows.Forms.ComboBox cbLimitOnOffY;
        private System.Windows.Forms.ComboBox cbDirectionY;
        private System.Windows.Forms.ComboBox cbLimitValueNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblChannelXName;
        private System.Windows.Forms.Label lblChannelYName;
        private System.Windows.Forms.ComboBox cbUseInResult_X;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbUseInResult_Y;
    }
}
