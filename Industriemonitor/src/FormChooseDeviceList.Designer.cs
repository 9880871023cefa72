namespace Industriemonitor
{
    partial class FormChooseDeviceList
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChooseDeviceList));
            this.lbIPList = new System.Windows.Forms.ListBox();
            this.btnAddIP = new DevComponents.DotNetBar.ButtonX();
            this.bntRemoveIP = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.labelRange = new System.Windows.Forms.Label();
            this.labelSubnet = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mtbSubNetCopy = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mtbTo = new System.Windows.Forms.TextBox();
            this.mtbFrom = new System.Windows.Forms.TextBox();
            this.mtbSubNet = new System.Windows.Forms.TextBox();
            this.btnScan = new DevComponents.DotNetBar.ButtonX();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.mtbIP = new System.Windows.Forms.TextBox();
            this.buttonXHelp = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbIPList
            // 
            this.lbIPList.AccessibleDescription = null;
            this.lbIPList.AccessibleName = null;
            resources.ApplyResources(this.lbIPList, "lbIPList");
            this.lbIPList.BackgroundImage = null;
            this.lbIPList.FormattingEnabled = true;
            this.lbIPList.Name = "lbIPList";
            this.lbIPList.Click += new System.EventHandler(this.lbIPList_Click);
            // 
            // btnAddIP
            // 
            this.btnAddIP.AccessibleDescription = null;
            this.btnAddIP.AccessibleName = null;
            this.btnAddIP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnAddIP, "btnAddIP");
            this.btnAddIP.CommandParameter = null;
            this.btnAddIP.Image = global::Industriemonitor.Properties.Resources.add_device;
            this.btnAddIP.Name = "btnAddIP";
            this.btnAddIP.Tag = "0";
            this.btnAddIP.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnAddIP.Click += new System.EventHandler(this.btnAddIP_Click);
            // 
            // bntRemoveIP
            // 
            this.bntRemoveIP.AccessibleDescription = null;
            this.bntRemoveIP.AccessibleName = null;
            this.bntRemoveIP.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.bntRemoveIP, "bntRemoveIP");
            this.bntRemoveIP.CommandParameter = null;
            this.bntRemoveIP.Image = global::Industriemonitor.Properties.Resources.remove_device;
            this.bntRemoveIP.Name = "bntRemoveIP";
            this.bntRemoveIP.Tag = "0";
            this.bntRemoveIP.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.bntRemoveIP.Click += new System.EventHandler(this.bntRemoveIP_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelRange
            // 
            this.labelRange.AccessibleDescription = null;
            this.labelRange.AccessibleName = null;
            resources.ApplyResources(this.labelRange, "labelRange");
            this.labelRange.Name = "labelRange";
            // 
            // labelSubnet
            // 
            this.labelSubnet.AccessibleDescription = null;
            this.labelSubnet.AccessibleName = null;
            resources.ApplyResources(this.labelSubnet, "labelSubnet");
            this.labelSubnet.Name = "labelSubnet";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.mtbSubNetCopy);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.mtbTo);
            this.groupBox1.Controls.Add(this.mtbFrom);
            this.groupBox1.Controls.Add(this.mtbSubNet);
            this.groupBox1.Controls.Add(this.btnScan);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelRange);
            this.groupBox1.Controls.Add(this.labelSubnet);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // mtbSubNetCopy
            // 
            this.mtbSubNetCopy.AccessibleDescription = null;
            this.mtbSubNetCopy.AccessibleName = null;
            resources.ApplyResources(this.mtbSubNetCopy, "mtbSubNetCopy");
            this.mtbSubNetCopy.BackgroundImage = null;
            this.mtbSubNetCopy.Name = "mtbSubNetCopy";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // mtbTo
            // 
            this.mtbTo.AccessibleDescription = null;
            this.mtbTo.AccessibleName = null;
            resources.ApplyResources(this.mtbTo, "mtbTo");
            this.mtbTo.BackgroundImage = null;
            this.mtbTo.Name = "mtbTo";
            this.mtbTo.Click += new System.EventHandler(this.maskedTextBox1_Enter);
            // 
            // mtbFrom
            // 
            this.mtbFrom.AccessibleDescription = null;
            this.mtbFrom.AccessibleName = null;
            resources.ApplyResources(this.mtbFrom, "mtbFrom");
            this.mtbFrom.BackgroundImage = null;
            this.mtbFrom.Name = "mtbFrom";
            this.mtbFrom.Click += new System.EventHandler(this.maskedTextBox1_Enter);
            // 
            // mtbSubNet
            // 
            this.mtbSubNet.AccessibleDescription = null;
            this.mtbSubNet.AccessibleName = null;
            resources.ApplyResources(this.mtbSubNet, "mtbSubNet");
            this.mtbSubNet.BackgroundImage = null;
            this.mtbSubNet.Name = "mtbSubNet";
            this.mtbSubNet.Click += new System.EventHandler(this.maskedTextBox1_Enter);
            this.mtbSubNet.TextChanged += new System.EventHandler(this.mtbSubNet_TextChanged);
            // 
            // btnScan
            // 
            this.btnScan.AccessibleDescription = null;
            this.btnScan.AccessibleName = null;
            this.btnScan.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnScan, "btnScan");
            this.btnScan.CommandParameter = null;
            this.btnScan.Image = global::Industriemonitor.Properties.Resources.scan_for_devices;
            this.btnScan.Name = "btnScan";
            this.btnScan.Tag = "0";
            this.btnScan.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.CommandParameter = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Tag = "0";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.CommandParameter = null;
            this.buttonOK.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Tag = "0";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // mtbIP
            // 
            this.mtbIP.AccessibleDescription = null;
            this.mtbIP.AccessibleName = null;
            resources.ApplyResources(this.mtbIP, "mtbIP");
            this.mtbIP.BackgroundImage = null;
            this.mtbIP.Name = "mtbIP";
            this.mtbIP.Click += new System.EventHandler(this.maskedTextBox1_Enter);
            // 
            // buttonXHelp
            // 
            this.buttonXHelp.AccessibleDescription = null;
            this.buttonXHelp.AccessibleName = null;
            this.buttonXHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonXHelp, "buttonXHelp");
            this.buttonXHelp.CommandParameter = null;
            this.buttonXHelp.Image = global::Industriemonitor.Properties.Resources.SELDAVIK_Help;
            this.buttonXHelp.Name = "buttonXHelp";
            this.buttonXHelp.Tag = "0";
            this.buttonXHelp.Click += new System.EventHandler(this.buttonXHelp_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Industriemonitor.Properties.Resources.ChooseDevices;
            this.panel1.Name = "panel1";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Name = "label7";
            // 
            // FormChooseDeviceList
            // 
            this.AcceptButton = this.btnAddIP;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Industriemonitor.Properties.Resources.background_verlauf_blau;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonXHelp);
            this.Controls.Add(this.mtbIP);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bntRemoveIP);
            this.Controls.Add(this.btnAddIP);
            this.Controls.Add(this.lbIPList);
            this.DoubleBuffered = true;
            this.Icon = null;
            this.Name = "FormChooseDeviceList";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox lbIPList;
        private DevComponents.DotNetBar.ButtonX btnAddIP;
        private DevComponents.DotNetBar.ButtonX bntRemoveIP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelRange;
        private System.Windows.Forms.Label labelSubnet;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX btnScan;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox mtbSubNet;
        private System.Windows.Forms.TextBox mtbIP;
        private System.Windows.Forms.TextBox mtbTo;
        private System.Windows.Forms.TextBox mtbFrom;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX buttonXHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox mtbSubNetCopy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
    }
}
