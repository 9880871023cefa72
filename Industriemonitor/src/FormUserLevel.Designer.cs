namespace Industriemonitor
{
	partial class FormUserLevel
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserLevel));
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonUserType2 = new DevComponents.DotNetBar.ButtonX();
			this.buttonUserType1 = new DevComponents.DotNetBar.ButtonX();
			this.buttonUserType0 = new DevComponents.DotNetBar.ButtonX();
			this.groupBoxPW = new System.Windows.Forms.GroupBox();
			this.pictureBoxError = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textBoxPasscode = new System.Windows.Forms.TextBox();
			this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBoxPW.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Cancel;
			this.buttonCancel.ImageFixedSize = new System.Drawing.Size(48, 48);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Tag = "0";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_OK;
			this.buttonOK.ImageFixedSize = new System.Drawing.Size(48, 48);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Tag = "0";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonUserType2
			// 
			this.buttonUserType2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.buttonUserType2, "buttonUserType2");
			this.buttonUserType2.Image = global::Industriemonitor.Properties.Resources.user_red_locked;
			this.buttonUserType2.ImageFixedSize = new System.Drawing.Size(70, 70);
			this.buttonUserType2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonUserType2.Name = "buttonUserType2";
			this.buttonUserType2.Tag = "2";
			this.buttonUserType2.Click += new System.EventHandler(this.buttonUserType0_Click);
			// 
			// buttonUserType1
			// 
			this.buttonUserType1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.buttonUserType1, "buttonUserType1");
			this.buttonUserType1.Image = global::Industriemonitor.Properties.Resources.user_blue_locked1;
			this.buttonUserType1.ImageFixedSize = new System.Drawing.Size(70, 70);
			this.buttonUserType1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonUserType1.Name = "buttonUserType1";
			this.buttonUserType1.Tag = "1";
			this.buttonUserType1.Click += new System.EventHandler(this.buttonUserType0_Click);
			// 
			// buttonUserType0
			// 
			this.buttonUserType0.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.buttonUserType0, "buttonUserType0");
			this.buttonUserType0.Image = global::Industriemonitor.Properties.Resources._3015_user_green;
			this.buttonUserType0.ImageFixedSize = new System.Drawing.Size(70, 70);
			this.buttonUserType0.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.buttonUserType0.Name = "buttonUserType0";
			this.buttonUserType0.Tag = "0";
			this.buttonUserType0.Click += new System.EventHandler(this.buttonUserType0_Click);
			// 
			// groupBoxPW
			// 
			resources.ApplyResources(this.groupBoxPW, "groupBoxPW");
			this.groupBoxPW.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxPW.Controls.Add(this.pictureBoxError);
			this.groupBoxPW.Controls.Add(this.pictureBox1);
			this.groupBoxPW.Controls.Add(this.textBoxPasscode);
			this.groupBoxPW.Name = "groupBoxPW";
			this.groupBoxPW.TabStop = false;
			// 
			// pictureBoxError
			// 
			resources.ApplyResources(this.pictureBoxError, "pictureBoxError");
			this.pictureBoxError.Image = global::Industriemonitor.Properties.Resources.error;
			this.pictureBoxError.Name = "pictureBoxError";
			this.pictureBoxError.TabStop = false;
			this.pictureBoxError.Click += new System.EventHandler(this.pictureBoxError_Click);
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Image = global::Industriemonitor.Properties.Resources.key;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// textBoxPasscode
			// 
			resources.ApplyResources(this.textBoxPasscode, "textBoxPasscode");
			this.textBoxPasscode.Name = "textBoxPasscode";
			this.textBoxPasscode.Click += new System.EventHandler(this.textBoxPasscode_Enter);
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
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources.keys;
			this.panel1.Name = "panel1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Name = "label2";
			// 
			// FormUserLevel
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonXHelp);
			this.Controls.Add(this.groupBoxPW);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonUserType2);
			this.Controls.Add(this.buttonUserType1);
			this.Controls.Add(this.buttonUserType0);
			this.DoubleBuffered = true;
			this.Name = "FormUserLevel";
			this.Load += new System.EventHandler(this.UserLevelForm_Load);
			this.groupBoxPW.ResumeLayout(false);
			this.groupBoxPW.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonUserType2;
		private DevComponents.DotNetBar.ButtonX buttonUserType1;
		private DevComponents.DotNetBar.ButtonX buttonUserType0;
		private System.Windows.Forms.GroupBox groupBoxPW;
		private System.Windows.Forms.TextBox textBoxPasscode;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBoxError;
		private DevComponents.DotNetBar.ButtonX buttonXHelp;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label2;
	}
}
