namespace Industriemonitor
{
    partial class FormCharacteristicCurve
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCharacteristicCurve));
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbElecZeroX = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblChannelXName = new System.Windows.Forms.Label();
            this.lblChannelYName = new System.Windows.Forms.Label();
            this.tbPhysZeroX = new System.Windows.Forms.TextBox();
            this.tbElecSpanX = new System.Windows.Forms.TextBox();
            this.tbPhysSpanX = new System.Windows.Forms.TextBox();
            this.tbPhysSpanY = new System.Windows.Forms.TextBox();
            this.tbElecSpanY = new System.Windows.Forms.TextBox();
            this.tbPhysZeroY = new System.Windows.Forms.TextBox();
            this.tbElecZeroY = new System.Windows.Forms.TextBox();
            this.lblZelX = new System.Windows.Forms.Label();
            this.lblZphX = new System.Windows.Forms.Label();
            this.lblSelX = new System.Windows.Forms.Label();
            this.lblSphX = new System.Windows.Forms.Label();
            this.lblSphY = new System.Windows.Forms.Label();
            this.lblSelY = new System.Windows.Forms.Label();
            this.lblZphY = new System.Windows.Forms.Label();
            this.lblZelY = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonXHelp
            // 
            this.buttonXHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXHelp, "buttonXHelp");
            this.buttonXHelp.Image = Industriemonitor.Properties.Resources.SELDAVIK_Help;
            this.buttonXHelp.Name = "buttonXHelp";
            this.buttonXHelp.Tag = "0";
            this.buttonXHelp.Click += new System.EventHandler(this.buttonXHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = Industriemonitor.Properties.Resources.SELDAVIK_Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Tag = "0";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Image = Industriemonitor.Properties.Resources.SELDAVIK_OK;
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
            // tbElecZeroX
            // 
            resources.ApplyResources(this.tbElecZeroX, "tbElecZeroX");
            this.tbElecZeroX.Name = "tbElecZeroX";
            this.tbElecZeroX.Click += new System.EventHandler(this.tb_clicked);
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
            // lblChannelXName
            // 
            resources.ApplyResources(this.lblChannelXName, "lblChannelXName");
            this.lblChannelXName.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.lblChannelXName, 2);
            this.lblChannelXName.Name = "lblChannelXName";
            // 
            // lblChannelYName
            // 
            resources.ApplyResources(this.lblChannelYName, "lblChannelYName");
            this.lblChannelYName.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.lblChannelYName, 2);
            this.lblChannelYName.Name = "lblChannelYName";
            // 
            // tbPhysZeroX
            // 
            resources.ApplyResources(this.tbPhysZeroX, "tbPhysZeroX");
            this.tbPhysZeroX.Name = "tbPhysZeroX";
            this.tbPhysZeroX.Click += new System.EventHandler(this.tb_clicked);
            // 
            // tbElecSpanX
            // 
            resources.ApplyResources(this.tbElecSpanX, "tbElecSpanX");
            this.tbElecSpanX.Name = "tbElecSpanX";
            this.tbElecSpanX.Click += new System.EventHandler(this.tb_clicked);
            // 
            // tbPhysSpanX
            // 
            resources.ApplyResources(this.tbPhysSpanX, "tbPhysSpanX");
            this.tbPhysSpanX.Name = "tbPhysSpanX";
            this.tbPhysSpanX.Click += new System.EventHandler(this.tb_clicked);
            // 
            // tbPhysSpanY
            // 
            resources.ApplyResources(this.tbPhysSpanY, "tbPhysSpanY");
            this.tbPhysSpanY.Name = "tbPhysSpanY";
            this.tbPhysSpanY.Click += new System.EventHandler(this.tb_clicked);
            // 
            // tbElecSpanY
            // 
            resources.ApplyResources(this.tbElecSpanY, "tbElecSpanY");
            this.tbElecSpanY.Name = "tbElecSpanY";
            this.tbElecSpanY.Click += new System.EventHandler(this.tb_clicked);
            // 
            // tbPhysZeroY
            // 
            resources.ApplyResources(this.tbPhysZeroY, "tbPhysZeroY");
            this.tbPhysZeroY.Name = "tbPhysZeroY";
            this.tbPhysZeroY.Click += new System.EventHandler(this.tb_clicked);
            // 
            // tbElecZeroY
            // 
            resources.ApplyResources(this.tbElecZeroY, "tbElecZeroY");
            this.tbElecZeroY.Name = "tbElecZeroY";
            this.tbElecZeroY.Click += new System.EventHandler(this.tb_clicked);
            // 
            // lblZelX
            // 
            resources.ApplyResources(this.lblZelX, "lblZelX");
            this.lblZelX.BackColor = System.Drawing.Color.Transparent;
            this.lblZelX.Name = "lblZelX";
            // 
            // lblZphX
            // 
            resources.ApplyResources(this.lblZphX, "lblZphX");
            this.lblZphX.BackColor = System.Drawing.Color.Transparent;
            this.lblZphX.Name = "lblZphX";
            // 
            // lblSelX
            // 
            resources.ApplyResources(this.lblSelX, "lblSelX");
            this.lblSelX.BackColor = System.Drawing.Color.Transparent;
            this.lblSelX.Name = "lblSelX";
            // 
            // lblSphX
            // 
            resources.ApplyResources(this.lblSphX, "lblSphX");
            this.lblSphX.BackColor = System.Drawing.Color.Transparent;
            this.lblSphX.Name = "lblSphX";
            // 
            // lblSphY
            // 
            resources.ApplyResources(this.lblSphY, "lblSphY");
            this.lblSphY.BackColor = System.Drawing.Color.Transparent;
            this.lblSphY.Name = "lblSphY";
            // 
            // lblSelY
            // 
            resources.ApplyResources(this.lblSelY, "lblSelY");
            this.lblSelY.BackColor = System.Drawing.Color.Transparent;
            this.lblSelY.Name = "lblSelY";
            // 
            // lblZphY
            // 
            resources.ApplyResources(this.lblZphY, "lblZphY");
            this.lblZphY.BackColor = System.Drawing.Color.Transparent;
            this.lblZphY.Name = "lblZphY";
            // 
            // lblZelY
            // 
            resources.ApplyResources(this.lblZelY, "lblZelY");
            this.lblZelY.BackColor = System.Drawing.Color.Transparent;
            this.lblZelY.Name = "lblZelY";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.lblChannelXName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbElecZeroX, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbPhysZeroX, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbElecSpanX, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbPhysSpanX, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tbElecZeroY, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbPhysZeroY, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbElecSpanY, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbPhysSpanY, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblSphY, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblChannelYName, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSelY, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblZphY, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblZelY, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSphX, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblSelX, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblZelX, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblZphX, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            this.pictureBox1.BackgroundImage = Industriemonitor.Properties.Resources.editCharacteristicCurve;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // FormCharacteristicCurve
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Name = "FormCharacteristicCurve";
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
        private System.Windows.Forms.TextBox tbElecZeroX;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblChannelXName;
        private System.Windows.Forms.Label lblChannelYName;
        private System.Windows.Forms.TextBox tbPhysZeroX;
        private System.Windows.Forms.TextBox tbElecSpanX;
        private System.Windows.Forms.TextBox tbPhysSpanX;
        private System.Windows.Forms.TextBox tbPhysSpanY;
        private System.Windows.Forms.TextBox tbElecSpanY;
        private System.Windows.Forms.TextBox tbPhysZeroY;
        private System.Windows.Forms.TextBox tbElecZeroY;
        private System.Windows.Forms.Label lblZelX;
        private System.Windows.Forms.Label lblZphX;
        private System.Windows.Forms.Label lblSelX;
        private System.Windows.Forms.Label lblSphX;
        private System.Windows.Forms.Label lblSphY;
        private System.Windows.Forms.Label lblSelY;
        private System.Windows.Forms.Label lblZphY;
        private System.Windows.Forms.Label lblZelY;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
