namespace Industriemonitor
{
    partial class FormDigitalOutputs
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDigitalOutputs));
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.lbOut5 = new System.Windows.Forms.Label();
            this.lbOut6 = new System.Windows.Forms.Label();
            this.lbOut2 = new System.Windows.Forms.Label();
            this.lbOut1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbLogic8 = new System.Windows.Forms.ComboBox();
            this.lbFunction = new System.Windows.Forms.Label();
            this.cbOut1 = new System.Windows.Forms.ComboBox();
            this.lbOut4 = new System.Windows.Forms.Label();
            this.cbOut2 = new System.Windows.Forms.ComboBox();
            this.lbOut8 = new System.Windows.Forms.Label();
            this.lbOut7 = new System.Windows.Forms.Label();
            this.cbOut8 = new System.Windows.Forms.ComboBox();
            this.cbOut7 = new System.Windows.Forms.ComboBox();
            this.cbOut6 = new System.Windows.Forms.ComboBox();
            this.cbOut5 = new System.Windows.Forms.ComboBox();
            this.lbOut3 = new System.Windows.Forms.Label();
            this.cbOut3 = new System.Windows.Forms.ComboBox();
            this.lbLogic = new System.Windows.Forms.Label();
            this.cbLogic1 = new System.Windows.Forms.ComboBox();
            this.cbOut4 = new System.Windows.Forms.ComboBox();
            this.cbLogic2 = new System.Windows.Forms.ComboBox();
            this.cbLogic3 = new System.Windows.Forms.ComboBox();
            this.cbLogic4 = new System.Windows.Forms.ComboBox();
            this.cbLogic5 = new System.Windows.Forms.ComboBox();
            this.cbLogic6 = new System.Windows.Forms.ComboBox();
            this.cbLogic7 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cb_Functions = new System.Windows.Forms.ComboBox();
            this.cb_Logic = new System.Windows.Forms.ComboBox();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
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
            // lbOut5
            // 
            resources.ApplyResources(this.lbOut5, "lbOut5");
            this.lbOut5.BackColor = System.Drawing.Color.Transparent;
            this.lbOut5.Name = "lbOut5";
            // 
            // lbOut6
            // 
            resources.ApplyResources(this.lbOut6, "lbOut6");
            this.lbOut6.BackColor = System.Drawing.Color.Transparent;
            this.lbOut6.Name = "lbOut6";
            // 
            // lbOut2
            // 
            resources.ApplyResources(this.lbOut2, "lbOut2");
            this.lbOut2.BackColor = System.Drawing.Color.Transparent;
            this.lbOut2.Name = "lbOut2";
            // 
            // lbOut1
            // 
            resources.ApplyResources(this.lbOut1, "lbOut1");
            this.lbOut1.BackColor = System.Drawing.Color.Transparent;
            this.lbOut1.Name = "lbOut1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.cbLogic8, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lbFunction, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbOut1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbOut2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbOut1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbOut4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbOut2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbOut8, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lbOut7, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbOut6, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbOut5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbOut8, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.cbOut7, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.cbOut6, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.cbOut5, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbOut3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbOut3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbLogic, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbLogic1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbOut4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbLogic2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbLogic3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbLogic4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbLogic5, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbLogic6, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.cbLogic7, 2, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cbLogic8
            // 
            resources.ApplyResources(this.cbLogic8, "cbLogic8");
            this.cbLogic8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogic8.FormattingEnabled = true;
            this.cbLogic8.Name = "cbLogic8";
            // 
            // lbFunction
            // 
            resources.ApplyResources(this.lbFunction, "lbFunction");
            this.lbFunction.BackColor = System.Drawing.Color.Transparent;
            this.lbFunction.Name = "lbFunction";
            // 
            // cbOut1
            // 
            resources.ApplyResources(this.cbOut1, "cbOut1");
            this.cbOut1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOut1.FormattingEnabled = true;
            this.cbOut1.Name = "cbOut1";
            // 
            // lbOut4
            // 
            resources.ApplyResources(this.lbOut4, "lbOut4");
            this.lbOut4.BackColor = System.Drawing.Color.Transparent;
            this.lbOut4.Name = "lbOut4";
            // 
            // cbOut2
            // 
            resources.ApplyResources(this.cbOut2, "cbOut2");
            this.cbOut2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOut2.FormattingEnabled = true;
            this.cbOut2.Name = "cbOut2";
            // 
            // lbOut8
            // 
            resources.ApplyResources(this.lbOut8, "lbOut8");
            this.lbOut8.BackColor = System.Drawing.Color.Transparent;
            this.lbOut8.Name = "lbOut8";
            // 
            // lbOut7
            // 
            resources.ApplyResources(this.lbOut7, "lbOut7");
            this.lbOut7.BackColor = System.Drawing.Color.Transparent;
            this.lbOut7.Name = "lbOut7";
            // 
            // cbOut8
            // 
            resources.ApplyResources(this.cbOut8, "cbOut8");
            this.cbOut8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOut8.FormattingEnabled = true;
            this.cbOut8.Name = "cbOut8";
            // 
            // cbOut7
            // 
            resources.ApplyResources(this.cbOut7, "cbOut7");
            this.cbOut7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOut7.FormattingEnabled = true;
            this.cbOut7.Name = "cbOut7";
            // 
            // cbOut6
            // 
            resources.ApplyResources(this.cbOut6, "cbOut6");
            this.cbOut6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOut6.FormattingEnabled = true;
            this.cbOut6.Name = "cbOut6";
            // 
            // cbOut5
            // 
            resources.ApplyResources(this.cbOut5, "cbOut5");
            this.cbOut5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOut5.FormattingEnabled = true;
            this.cbOut5.Name = "cbOut5";
            // 
            // lbOut3
            // 
            resources.ApplyResources(this.lbOut3, "lbOut3");
            this.lbOut3.BackColor = System.Drawing.Color.Transparent;
            this.lbOut3.Name = "lbOut3";
            // 
            // cbOut3
            // 
            resources.ApplyResources(this.cbOut3, "cbOut3");
            this.cbOut3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOut3.FormattingEnabled = true;
            this.cbOut3.Name = "cbOut3";
            // 
            // lbLogic
            // 
            resources.ApplyResources(this.lbLogic, "lbLogic");
            this.lbLogic.BackColor = System.Drawing.Color.Transparent;
            this.lbLogic.Name = "lbLogic";
            // 
            // cbLogic1
            // 
            resources.ApplyResources(this.cbLogic1, "cbLogic1");
            this.cbLogic1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogic1.FormattingEnabled = true;
            this.cbLogic1.Name = "cbLogic1";
            // 
            // cbOut4
            // 
            resources.ApplyResources(this.cbOut4, "cbOut4");
            this.cbOut4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOut4.FormattingEnabled = true;
            this.cbOut4.Name = "cbOut4";
            // 
            // cbLogic2
            // 
            resources.ApplyResources(this.cbLogic2, "cbLogic2");
            this.cbLogic2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogic2.FormattingEnabled = true;
            this.cbLogic2.Name = "cbLogic2";
            // 
            // cbLogic3
            // 
            resources.ApplyResources(this.cbLogic3, "cbLogic3");
            this.cbLogic3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogic3.FormattingEnabled = true;
            this.cbLogic3.Name = "cbLogic3";
            // 
            // cbLogic4
            // 
            resources.ApplyResources(this.cbLogic4, "cbLogic4");
            this.cbLogic4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogic4.FormattingEnabled = true;
            this.cbLogic4.Name = "cbLogic4";
            // 
            // cbLogic5
            // 
            resources.ApplyResources(this.cbLogic5, "cbLogic5");
            this.cbLogic5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogic5.FormattingEnabled = true;
            this.cbLogic5.Name = "cbLogic5";
            // 
            // cbLogic6
            // 
            resources.ApplyResources(this.cbLogic6, "cbLogic6");
            this.cbLogic6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogic6.FormattingEnabled = true;
            this.cbLogic6.Name = "cbLogic6";
            // 
            // cbLogic7
            // 
            resources.ApplyResources(this.cbLogic7, "cbLogic7");
            this.cbLogic7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogic7.FormattingEnabled = true;
            this.cbLogic7.Name = "cbLogic7";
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
            this.pictureBox1.BackgroundImage = global::Industriemonitor.Properties.Resources.Dig_Out;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // cb_Functions
            // 
            resources.ApplyResources(this.cb_Functions, "cb_Functions");
            this.cb_Functions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Functions.FormattingEnabled = true;
            this.cb_Functions.Items.AddRange(new object[] {
            resources.GetString("cb_Functions.Items"),
            resources.GetString("cb_Functions.Items1"),
            resources.GetString("cb_Functions.Items2"),
            resources.GetString("cb_Functions.Items3"),
            resources.GetString("cb_Functions.Items4"),
            resources.GetString("cb_Functions.Items5"),
            resources.GetString("cb_Functions.Items6"),
            resources.GetString("cb_Functions.Items7"),
            resources.GetString("cb_Functions.Items8"),
            resources.GetString("cb_Functions.Items9"),
            resources.GetString("cb_Functions.Items10"),
            resources.GetString("cb_Functions.Items11"),
            resources.GetString("cb_Functions.Items12"),
            resources.GetString("cb_Functions.Items13"),
            resources.GetString("cb_Functions.Items14"),
            resources.GetString("cb_Functions.Items15"),
            resources.GetString("cb_Functions.Items16"),
            resources.GetString("cb_Functions.Items17"),
            resources.GetString("cb_Functions.Items18"),
            resources.GetString("cb_Functions.Items19"),
            resources.GetString("cb_Functions.Items20"),
            resources.GetString("cb_Functions.Items21"),
            resources.GetString("cb_Functions.Items22"),
            resources.GetString("cb_Functions.Items23"),
            resources.GetString("cb_Functions.Items24"),
            resources.GetString("cb_Functions.Items25"),
            resources.GetString("cb_Functions.Items26"),
            resources.GetString("cb_Functions.Items27"),
            resources.GetString("cb_Functions.Items28"),
            resources.GetString("cb_Functions.Items29"),
            resources.GetString("cb_Functions.Items30"),
            resources.GetString("cb_Functions.Items31"),
            resources.GetString("cb_Functions.Items32"),
            resources.GetString("cb_Functions.Items33"),
            resources.GetString("cb_Functions.Items34"),
            resources.GetString("cb_Functions.Items35"),
            resources.GetString("cb_Functions.Items36"),
            resources.GetString("cb_Functions.Items37"),
            resources.GetString("cb_Functions.Items38"),
            resources.GetString("cb_Functions.Items39"),
            resources.GetString("cb_Functions.Items40"),
            resources.GetString("cb_Functions.Items41"),
            resources.GetString("cb_Functions.Items42"),
            resources.GetString("cb_Functions.Items43"),
            resources.GetString("cb_Functions.Items44"),
            resources.GetString("cb_Functions.Items45"),
            resources.GetString("cb_Functions.Items46"),
            resources.GetString("cb_Functions.Items47")});
            this.cb_Functions.Name = "cb_Functions";
            // 
            // cb_Logic
            // 
            resources.ApplyResources(this.cb_Logic, "cb_Logic");
            this.cb_Logic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Logic.FormattingEnabled = true;
            this.cb_Logic.Items.AddRange(new object[] {
            resources.GetString("cb_Logic.Items"),
            resources.GetString("cb_Logic.Items1")});
            this.cb_Logic.Name = "cb_Logic";
            // 
            // comboBox24
            // 
            resources.ApplyResources(this.comboBox24, "comboBox24");
            this.comboBox24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox24.FormattingEnabled = true;
            this.comboBox24.Name = "comboBox24";
            // 
            // FormDigitalOutputs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.Controls.Add(this.cb_Logic);
            this.Controls.Add(this.cb_Functions);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Name = "FormDigitalOutputs";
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
        private System.Windows.Forms.Label lbOut5;
        private System.Windows.Forms.Label lbOut6;
        private System.Windows.Forms.Label lbOut2;
        private System.Windows.Forms.Label lbOut1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cbOut1;
        private System.Windows.Forms.Label lbFunction;
        private System.Windows.Forms.Label lbOut7;
        private System.Windows.Forms.Label lbOut8;
        private System.Windows.Forms.Label lbOut3;
        private System.Windows.Forms.ComboBox cbOut2;
        private System.Windows.Forms.ComboBox cbOut5;
        private System.Windows.Forms.ComboBox cbOut6;
        private System.Windows.Forms.ComboBox cbOut7;
        private System.Windows.Forms.ComboBox cbOut8;
        private System.Windows.Forms.ComboBox cbOut3;
        private System.Windows.Forms.ComboBox cb_Functions;
        private System.Windows.Forms.ComboBox cb_Logic;
        private System.Windows.Forms.ComboBox comboBox24;
        private System.Windows.Forms.Label lbLogic;
        private System.Windows.Forms.Label lbOut4;
        private System.Windows.Forms.ComboBox cbLogic1;
        private System.Windows.Forms.ComboBox cbOut4;
        private System.Windows.Forms.ComboBox cbLogic8;
        private System.Windows.Forms.ComboBox cbLogic2;
        private System.Windows.Forms.ComboBox cbLogic3;
        private System.Windows.Forms.ComboBox cbLogic4;
        private System.Windows.Forms.ComboBox cbLogic5;
        private System.Windows.Forms.ComboBox cbLogic6;
        private System.Windows.Forms.ComboBox cbLogic7;
    }
}
