namespace BelreVel
{	
    partial class PluginForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginForm));
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.lbUserPlugin = new System.Windows.Forms.Label();
            this.plPluginSymbol = new System.Windows.Forms.Panel();
            this.btnShrinkExpand = new System.Windows.Forms.Button();
            this.btnWrite = new DevComponents.DotNetBar.ButtonX();
            this.tbSDOSubIndex = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnRead = new DevComponents.DotNetBar.ButtonX();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.cbQuickList = new System.Windows.Forms.ComboBox();
            this.buttonSave = new DevComponents.DotNetBar.ButtonX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.buttonDelete = new DevComponents.DotNetBar.ButtonX();
            this.lbReadValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbSDOIndex0 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbDesciption = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonHelp.BackColor = System.Drawing.Color.Azure;
            this.buttonHelp.Enabled = false;
            this.buttonHelp.Image = global::BelreVel.Properties.Resources.SELDAVIK_Help;
            this.buttonHelp.Location = new System.Drawing.Point(14, 436);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(150, 60);
            this.buttonHelp.TabIndex = 0;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonOK.BackColor = System.Drawing.Color.Azure;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Image = global::BelreVel.Properties.Resources.SELDAVIK_OK;
            this.buttonOK.Location = new System.Drawing.Point(191, 436);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(150, 60);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonCancel.BackColor = System.Drawing.Color.Azure;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::BelreVel.Properties.Resources.SELDAVIK_Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(368, 436);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(150, 60);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // lbUserPlugin
            // 
            this.lbUserPlugin.AutoSize = true;
            this.lbUserPlugin.BackColor = System.Drawing.Color.Transparent;
            this.lbUserPlugin.Font = new System.Drawing.Font("Verdana", 27.75F, ((System.Drawing.FontStyle.Italic)));
            this.lbUserPlugin.ForeColor = System.Drawing.Color.White;
            this.lbUserPlugin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbUserPlugin.Location = new System.Drawing.Point(1, 28);
            this.lbUserPlugin.Name = "lbUserPlugin";
            this.lbUserPlugin.Size = new System.Drawing.Size(277, 45);
            this.lbUserPlugin.TabIndex = 148;
            this.lbUserPlugin.Text = "SDO Terminal";
            // 
            // plPluginSymbol
            // 
            this.plPluginSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.plPluginSymbol.BackColor = System.Drawing.Color.Transparent;
            this.plPluginSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plPluginSymbol.BackgroundImage")));
            this.plPluginSymbol.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.plPluginSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.plPluginSymbol.Location = new System.Drawing.Point(381, 2);
            this.plPluginSymbol.Name = "plPluginSymbol";
            this.plPluginSymbol.Size = new System.Drawing.Size(140, 138);
            this.plPluginSymbol.TabIndex = 149;
            // 
            // btnShrinkExpand
            // 
            this.btnShrinkExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShrinkExpand.BackColor = System.Drawing.Color.Azure;
            this.btnShrinkExpand.Image = global::BelreVel.Properties.Resources.shrinkexpand;
            this.btnShrinkExpand.Location = new System.Drawing.Point(0, 472);
            this.btnShrinkExpand.Name = "btnShrinkExpand";
            this.btnShrinkExpand.Size = new System.Drawing.Size(48, 48);
            this.btnShrinkExpand.TabIndex = 0;
            this.btnShrinkExpand.UseVisualStyleBackColor = false;
            this.btnShrinkExpand.Visible = false;
            this.btnShrinkExpand.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnShrinkExpand_MouseMove);
            this.btnShrinkExpand.Click += new System.EventHandler(this.btnShrinkExpand_Click);
            this.btnShrinkExpand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnShrinkExpand_MouseDown);
            this.btnShrinkExpand.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnShrinkExpand_MouseUp);
            // 
            // btnWrite
            // 
            this.btnWrite.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWrite.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnWrite.Location = new System.Drawing.Point(34, 324);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(158, 42);
            this.btnWrite.TabIndex = 150;
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // tbSDOSubIndex
            // 
            // 
            // 
            // 
            this.tbSDOSubIndex.Border.Class = "TextBoxBorder";
            this.tbSDOSubIndex.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSDOSubIndex.Location = new System.Drawing.Point(210, 274);
            this.tbSDOSubIndex.Name = "tbSDOSubIndex";
            this.tbSDOSubIndex.Size = new System.Drawing.Size(158, 31);
            this.tbSDOSubIndex.TabIndex = 152;
            // 
            // tbValue
            // 
            // 
            // 
            // 
            this.tbValue.Border.Class = "TextBoxBorder";
            this.tbValue.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbValue.Location = new System.Drawing.Point(210, 324);
            this.tbValue.Multiline = true;
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(296, 42);
            this.tbValue.TabIndex = 153;
            // 
            // btnRead
            // 
            this.btnRead.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRead.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRead.Location = new System.Drawing.Point(34, 371);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(158, 42);
            this.btnRead.TabIndex = 154;
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "INT8",
            "INT16",
            "INT32",
            "FLOAT",
            "STRING"});
            this.cbType.Location = new System.Drawing.Point(385, 274);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(121, 31);
            this.cbType.TabIndex = 157;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(34, 249);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(158, 23);
            this.labelX1.TabIndex = 158;
            this.labelX1.Text = "Index (hex.):";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.Location = new System.Drawing.Point(210, 249);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(158, 23);
            this.labelX2.TabIndex = 159;
            this.labelX2.Text = "SubIndex (dec.):";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.Location = new System.Drawing.Point(385, 249);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(121, 23);
            this.labelX4.TabIndex = 161;
            this.labelX4.Text = "Type:";
            // 
            // cbQuickList
            // 
            this.cbQuickList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuickList.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbQuickList.FormattingEnabled = true;
            this.cbQuickList.Location = new System.Drawing.Point(34, 153);
            this.cbQuickList.Name = "cbQuickList";
            this.cbQuickList.Size = new System.Drawing.Size(334, 31);
            this.cbQuickList.TabIndex = 162;
            this.cbQuickList.SelectedIndexChanged += new System.EventHandler(this.cbQuickList_SelectedIndexChanged);
            // 
            // buttonSave
            // 
            this.buttonSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSave.Location = new System.Drawing.Point(378, 153);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(61, 61);
            this.buttonSave.TabIndex = 163;
            this.buttonSave.Text = "+";
            this.buttonSave.Tooltip = "Use current SDO settings as a new entry in the quick list";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.Location = new System.Drawing.Point(34, 191);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(107, 23);
            this.labelX5.TabIndex = 165;
            this.labelX5.Text = "Description:";
            // 
            // buttonDelete
            // 
            this.buttonDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonDelete.Location = new System.Drawing.Point(445, 153);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(61, 61);
            this.buttonDelete.TabIndex = 166;
            this.buttonDelete.Text = "-";
            this.buttonDelete.Tooltip = "Use current SDO settings as a new entry in the quick list";
            this.buttonDelete.Click += new System.EventHandler(this.buttonX1_Click_1);
            // 
            // lbReadValue
            // 
            // 
            // 
            // 
            this.lbReadValue.Border.Class = "TextBoxBorder";
            this.lbReadValue.Enabled = false;
            this.lbReadValue.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbReadValue.Location = new System.Drawing.Point(210, 371);
            this.lbReadValue.Multiline = true;
            this.lbReadValue.Name = "lbReadValue";
            this.lbReadValue.Size = new System.Drawing.Size(296, 42);
            this.lbReadValue.TabIndex = 167;
            // 
            // tbSDOIndex0
            // 
            // 
            // 
            // 
            this.tbSDOIndex0.Border.Class = "TextBoxBorder";
            this.tbSDOIndex0.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSDOIndex0.Location = new System.Drawing.Point(34, 275);
            this.tbSDOIndex0.Name = "tbSDOIndex0";
            this.tbSDOIndex0.Size = new System.Drawing.Size(158, 31);
            this.tbSDOIndex0.TabIndex = 168;
            // 
            // tbDesciption
            // 
            // 
            // 
            // 
            this.tbDesciption.Border.Class = "TextBoxBorder";
            this.tbDesciption.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDesciption.Location = new System.Drawing.Point(210, 188);
            this.tbDesciption.Name = "tbDesciption";
            this.tbDesciption.Size = new System.Drawing.Size(158, 31);
            this.tbDesciption.TabIndex = 169;
            // 
            // PluginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BelreVel.Properties.Resources.background_verlauf_blau;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(533, 520);
            this.ControlBox = false;
            this.Controls.Add(this.tbDesciption);
            this.Controls.Add(this.tbSDOIndex0);
            this.Controls.Add(this.lbReadValue);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.cbQuickList);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.tbSDOSubIndex);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnShrinkExpand);
            this.Controls.Add(this.plPluginSymbol);
            this.Controls.Add(this.lbUserPlugin);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHelp);
            this.MinimizeBox = false;
            this.Name = "PluginForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Plug-In for INDUSTRYmonitor";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PluginForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PluginForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        // this button made all the pull-in pull-out work
        private System.Windows.Forms.Button btnShrinkExpand;

        // this is my label
        private System.Windows.Forms.Label lbUserPlugin;
        
        // there can be a symlol
        private System.Windows.Forms.Panel plPluginSymbol;
        private DevComponents.DotNetBar.ButtonX btnWrite;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSDOSubIndex;
        private DevComponents.DotNetBar.Controls.TextBoxX tbValue;
        private DevComponents.DotNetBar.ButtonX btnRead;
        private System.Windows.Forms.ComboBox cbType;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.ComboBox cbQuickList;
        private DevComponents.DotNetBar.ButtonX buttonSave;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.ButtonX buttonDelete;
        private DevComponents.DotNetBar.Controls.TextBoxX lbReadValue;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSDOIndex0;
        private DevComponents.DotNetBar.Controls.TextBoxX tbDesciption;
    }
}
