namespace BelreVel
{
    partial class PluginForm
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
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnShrinkExpand = new System.Windows.Forms.Button();
            this.chkDoLogging = new System.Windows.Forms.CheckBox();
            this.cbDigiOut2 = new System.Windows.Forms.ComboBox();
            this.lbDigiOut2 = new System.Windows.Forms.Label();
            this.cbDigiOut1 = new System.Windows.Forms.ComboBox();
            this.lbDigiOut1 = new System.Windows.Forms.Label();
            this.lbStatus_Active = new System.Windows.Forms.Label();
            this.plStatus_Active = new System.Windows.Forms.Panel();
            this.gbStatus = new System.Windows.Forms.GroupBox();
            this.progressBarBackup = new System.Windows.Forms.ProgressBar();
            this.rtbStatus = new System.Windows.Forms.RichTextBox();
            this.plStatus_Error = new System.Windows.Forms.Panel();
            this.lbStatus_Error = new System.Windows.Forms.Label();
            this.plStatus_Backup = new System.Windows.Forms.Panel();
            this.lbStatus_Backup = new System.Windows.Forms.Label();
            this.gbGeneralSettings = new System.Windows.Forms.GroupBox();
            this.btSetChanges = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbControlMode = new System.Windows.Forms.GroupBox();
            this.rbManuell = new System.Windows.Forms.RadioButton();
            this.btBackupNow = new System.Windows.Forms.Button();
            this.lbNextBackup = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.lbDay = new System.Windows.Forms.Label();
            this.cbDay = new System.Windows.Forms.ComboBox();
            this.rbTime = new System.Windows.Forms.RadioButton();
            this.rbSPS = new System.Windows.Forms.RadioButton();
            this.lbTimeMode = new System.Windows.Forms.Label();
            this.cbTimeMode = new System.Windows.Forms.ComboBox();
            this.tbTime = new System.Windows.Forms.TextBox();
            this.gbDigitalOut = new System.Windows.Forms.GroupBox();
            this.lbBackupLable = new System.Windows.Forms.Label();
            this.lbBackupPath = new System.Windows.Forms.Label();
            this.btSelectBackupPath = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.chkStartMinimized = new System.Windows.Forms.CheckBox();
            this.gbStatus.SuspendLayout();
            this.gbGeneralSettings.SuspendLayout();
            this.gbControlMode.SuspendLayout();
            this.gbDigitalOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonCancel.BackColor = System.Drawing.Color.Azure;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Image = global::BelreVel.Properties.Resources.SELDAVIK_Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(275, 610);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(150, 60);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnShrinkExpand
            // 
            this.btnShrinkExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShrinkExpand.BackColor = System.Drawing.Color.Azure;
            this.btnShrinkExpand.Image = global::BelreVel.Properties.Resources.shrinkexpand;
            this.btnShrinkExpand.Location = new System.Drawing.Point(0, 634);
            this.btnShrinkExpand.Name = "btnShrinkExpand";
            this.btnShrinkExpand.Size = new System.Drawing.Size(48, 48);
            this.btnShrinkExpand.TabIndex = 0;
            this.btnShrinkExpand.UseVisualStyleBackColor = false;
            this.btnShrinkExpand.Visible = false;
            this.btnShrinkExpand.Click += new System.EventHandler(this.btnShrinkExpand_Click);
            this.btnShrinkExpand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnShrinkExpand_MouseDown);
            this.btnShrinkExpand.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnShrinkExpand_MouseMove);
            this.btnShrinkExpand.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnShrinkExpand_MouseUp);
            // 
            // chkDoLogging
            // 
            this.chkDoLogging.AutoSize = true;
            this.chkDoLogging.BackColor = System.Drawing.Color.Transparent;
            this.chkDoLogging.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.chkDoLogging.Location = new System.Drawing.Point(14, 363);
            this.chkDoLogging.Name = "chkDoLogging";
            this.chkDoLogging.Size = new System.Drawing.Size(139, 22);
            this.chkDoLogging.TabIndex = 163;
            this.chkDoLogging.Text = "Logging On/Off";
            this.chkDoLogging.UseVisualStyleBackColor = false;
            this.chkDoLogging.CheckedChanged += new System.EventHandler(this.chkDoLogging_CheckedChanged);
            // 
            // cbDigiOut2
            // 
            this.cbDigiOut2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDigiOut2.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.cbDigiOut2.FormattingEnabled = true;
            this.cbDigiOut2.Location = new System.Drawing.Point(366, 22);
            this.cbDigiOut2.Name = "cbDigiOut2";
            this.cbDigiOut2.Size = new System.Drawing.Size(136, 26);
            this.cbDigiOut2.TabIndex = 178;
            this.cbDigiOut2.SelectedIndexChanged += new System.EventHandler(this.cbDigiOut_SelectedIndexChanged);
            // 
            // lbDigiOut2
            // 
            this.lbDigiOut2.AutoSize = true;
            this.lbDigiOut2.BackColor = System.Drawing.Color.Transparent;
            this.lbDigiOut2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDigiOut2.Location = new System.Drawing.Point(246, 25);
            this.lbDigiOut2.Name = "lbDigiOut2";
            this.lbDigiOut2.Size = new System.Drawing.Size(121, 18);
            this.lbDigiOut2.TabIndex = 177;
            this.lbDigiOut2.Text = "Sicherung aktiv";
            // 
            // cbDigiOut1
            // 
            this.cbDigiOut1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDigiOut1.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.cbDigiOut1.FormattingEnabled = true;
            this.cbDigiOut1.Location = new System.Drawing.Point(80, 22);
            this.cbDigiOut1.Name = "cbDigiOut1";
            this.cbDigiOut1.Size = new System.Drawing.Size(136, 26);
            this.cbDigiOut1.TabIndex = 176;
            this.cbDigiOut1.SelectedIndexChanged += new System.EventHandler(this.cbDigiOut_SelectedIndexChanged);
            // 
            // lbDigiOut1
            // 
            this.lbDigiOut1.AutoSize = true;
            this.lbDigiOut1.BackColor = System.Drawing.Color.Transparent;
            this.lbDigiOut1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDigiOut1.Location = new System.Drawing.Point(12, 25);
            this.lbDigiOut1.Name = "lbDigiOut1";
            this.lbDigiOut1.Size = new System.Drawing.Size(62, 18);
            this.lbDigiOut1.TabIndex = 175;
            this.lbDigiOut1.Text = "Sichern";
            // 
            // lbStatus_Active
            // 
            this.lbStatus_Active.AutoSize = true;
            this.lbStatus_Active.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatus_Active.Location = new System.Drawing.Point(38, 29);
            this.lbStatus_Active.Name = "lbStatus_Active";
            this.lbStatus_Active.Size = new System.Drawing.Size(125, 18);
            this.lbStatus_Active.TabIndex = 160;
            this.lbStatus_Active.Text = "Steuerung aktiv";
            // 
            // plStatus_Active
            // 
            this.plStatus_Active.BackColor = System.Drawing.Color.Lime;
            this.plStatus_Active.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plStatus_Active.Location = new System.Drawing.Point(14, 29);
            this.plStatus_Active.Name = "plStatus_Active";
            this.plStatus_Active.Size = new System.Drawing.Size(21, 18);
            this.plStatus_Active.TabIndex = 159;
            // 
            // gbStatus
            // 
            this.gbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbStatus.BackColor = System.Drawing.Color.Transparent;
            this.gbStatus.Controls.Add(this.progressBarBackup);
            this.gbStatus.Controls.Add(this.rtbStatus);
            this.gbStatus.Controls.Add(this.plStatus_Error);
            this.gbStatus.Controls.Add(this.lbStatus_Error);
            this.gbStatus.Controls.Add(this.plStatus_Backup);
            this.gbStatus.Controls.Add(this.lbStatus_Backup);
            this.gbStatus.Controls.Add(this.plStatus_Active);
            this.gbStatus.Controls.Add(this.lbStatus_Active);
            this.gbStatus.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbStatus.Location = new System.Drawing.Point(20, 12);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(660, 184);
            this.gbStatus.TabIndex = 160;
            this.gbStatus.TabStop = false;
            this.gbStatus.Text = "Status";
            // 
            // progressBarBackup
            // 
            this.progressBarBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarBackup.Location = new System.Drawing.Point(464, 29);
            this.progressBarBackup.Name = "progressBarBackup";
            this.progressBarBackup.Size = new System.Drawing.Size(178, 18);
            this.progressBarBackup.TabIndex = 173;
            // 
            // rtbStatus
            // 
            this.rtbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbStatus.Location = new System.Drawing.Point(14, 64);
            this.rtbStatus.Name = "rtbStatus";
            this.rtbStatus.ReadOnly = true;
            this.rtbStatus.Size = new System.Drawing.Size(628, 114);
            this.rtbStatus.TabIndex = 172;
            this.rtbStatus.Text = "";
            // 
            // plStatus_Error
            // 
            this.plStatus_Error.BackColor = System.Drawing.Color.Lime;
            this.plStatus_Error.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plStatus_Error.Location = new System.Drawing.Point(353, 29);
            this.plStatus_Error.Name = "plStatus_Error";
            this.plStatus_Error.Size = new System.Drawing.Size(21, 18);
            this.plStatus_Error.TabIndex = 167;
            // 
            // lbStatus_Error
            // 
            this.lbStatus_Error.AutoSize = true;
            this.lbStatus_Error.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatus_Error.Location = new System.Drawing.Point(377, 29);
            this.lbStatus_Error.Name = "lbStatus_Error";
            this.lbStatus_Error.Size = new System.Drawing.Size(53, 18);
            this.lbStatus_Error.TabIndex = 168;
            this.lbStatus_Error.Text = "Fehler";
            // 
            // plStatus_Backup
            // 
            this.plStatus_Backup.BackColor = System.Drawing.Color.Lime;
            this.plStatus_Backup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plStatus_Backup.Location = new System.Drawing.Point(201, 29);
            this.plStatus_Backup.Name = "plStatus_Backup";
            this.plStatus_Backup.Size = new System.Drawing.Size(21, 18);
            this.plStatus_Backup.TabIndex = 161;
            // 
            // lbStatus_Backup
            // 
            this.lbStatus_Backup.AutoSize = true;
            this.lbStatus_Backup.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatus_Backup.Location = new System.Drawing.Point(225, 29);
            this.lbStatus_Backup.Name = "lbStatus_Backup";
            this.lbStatus_Backup.Size = new System.Drawing.Size(80, 18);
            this.lbStatus_Backup.TabIndex = 162;
            this.lbStatus_Backup.Text = "Sicherung";
            // 
            // gbGeneralSettings
            // 
            this.gbGeneralSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGeneralSettings.BackColor = System.Drawing.Color.Transparent;
            this.gbGeneralSettings.Controls.Add(this.chkStartMinimized);
            this.gbGeneralSettings.Controls.Add(this.btSetChanges);
            this.gbGeneralSettings.Controls.Add(this.btCancel);
            this.gbGeneralSettings.Controls.Add(this.gbControlMode);
            this.gbGeneralSettings.Controls.Add(this.gbDigitalOut);
            this.gbGeneralSettings.Controls.Add(this.lbBackupLable);
            this.gbGeneralSettings.Controls.Add(this.chkDoLogging);
            this.gbGeneralSettings.Controls.Add(this.lbBackupPath);
            this.gbGeneralSettings.Controls.Add(this.btSelectBackupPath);
            this.gbGeneralSettings.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.gbGeneralSettings.Location = new System.Drawing.Point(20, 202);
            this.gbGeneralSettings.Name = "gbGeneralSettings";
            this.gbGeneralSettings.Size = new System.Drawing.Size(660, 391);
            this.gbGeneralSettings.TabIndex = 175;
            this.gbGeneralSettings.TabStop = false;
            this.gbGeneralSettings.Text = "Allgemeine Einstellungen";
            // 
            // btSetChanges
            // 
            this.btSetChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSetChanges.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btSetChanges.Location = new System.Drawing.Point(255, 337);
            this.btSetChanges.Name = "btSetChanges";
            this.btSetChanges.Size = new System.Drawing.Size(189, 39);
            this.btSetChanges.TabIndex = 176;
            this.btSetChanges.Text = "Änderungen übernehmen";
            this.btSetChanges.UseVisualStyleBackColor = true;
            this.btSetChanges.Click += new System.EventHandler(this.btSetChanges_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btCancel.Location = new System.Drawing.Point(459, 337);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(189, 39);
            this.btCancel.TabIndex = 177;
            this.btCancel.Text = "Änderungen verwerfen";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // gbControlMode
            // 
            this.gbControlMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbControlMode.BackColor = System.Drawing.Color.Transparent;
            this.gbControlMode.Controls.Add(this.rbManuell);
            this.gbControlMode.Controls.Add(this.btBackupNow);
            this.gbControlMode.Controls.Add(this.lbNextBackup);
            this.gbControlMode.Controls.Add(this.lbTime);
            this.gbControlMode.Controls.Add(this.lbDay);
            this.gbControlMode.Controls.Add(this.cbDay);
            this.gbControlMode.Controls.Add(this.rbTime);
            this.gbControlMode.Controls.Add(this.rbSPS);
            this.gbControlMode.Controls.Add(this.lbTimeMode);
            this.gbControlMode.Controls.Add(this.cbTimeMode);
            this.gbControlMode.Controls.Add(this.tbTime);
            this.gbControlMode.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.gbControlMode.Location = new System.Drawing.Point(14, 143);
            this.gbControlMode.Name = "gbControlMode";
            this.gbControlMode.Size = new System.Drawing.Size(634, 188);
            this.gbControlMode.TabIndex = 185;
            this.gbControlMode.TabStop = false;
            this.gbControlMode.Text = "Steuerung";
            // 
            // rbManuell
            // 
            this.rbManuell.AutoSize = true;
            this.rbManuell.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.rbManuell.Location = new System.Drawing.Point(15, 28);
            this.rbManuell.Name = "rbManuell";
            this.rbManuell.Size = new System.Drawing.Size(81, 22);
            this.rbManuell.TabIndex = 188;
            this.rbManuell.TabStop = true;
            this.rbManuell.Text = "Manuell";
            this.rbManuell.UseVisualStyleBackColor = true;
            this.rbManuell.CheckedChanged += new System.EventHandler(this.rbControlMode_CheckedChanged);
            // 
            // btBackupNow
            // 
            this.btBackupNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btBackupNow.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.btBackupNow.Location = new System.Drawing.Point(424, 22);
            this.btBackupNow.Name = "btBackupNow";
            this.btBackupNow.Size = new System.Drawing.Size(189, 39);
            this.btBackupNow.TabIndex = 178;
            this.btBackupNow.Text = "Sicherung jetzt erstellen";
            this.btBackupNow.UseVisualStyleBackColor = true;
            this.btBackupNow.Click += new System.EventHandler(this.btBackupNow_Click);
            // 
            // lbNextBackup
            // 
            this.lbNextBackup.AutoSize = true;
            this.lbNextBackup.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNextBackup.Location = new System.Drawing.Point(154, 156);
            this.lbNextBackup.Name = "lbNextBackup";
            this.lbNextBackup.Size = new System.Drawing.Size(328, 18);
            this.lbNextBackup.TabIndex = 187;
            this.lbNextBackup.Text = "Nächste Sicherung am: 01.01.2000 23:00";
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.BackColor = System.Drawing.Color.Transparent;
            this.lbTime.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTime.Location = new System.Drawing.Point(421, 116);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(61, 18);
            this.lbTime.TabIndex = 186;
            this.lbTime.Text = "Uhrzeit";
            // 
            // lbDay
            // 
            this.lbDay.AutoSize = true;
            this.lbDay.BackColor = System.Drawing.Color.Transparent;
            this.lbDay.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDay.Location = new System.Drawing.Point(228, 116);
            this.lbDay.Name = "lbDay";
            this.lbDay.Size = new System.Drawing.Size(35, 18);
            this.lbDay.TabIndex = 184;
            this.lbDay.Text = "Tag";
            // 
            // cbDay
            // 
            this.cbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDay.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.cbDay.FormattingEnabled = true;
            this.cbDay.Location = new System.Drawing.Point(269, 113);
            this.cbDay.Name = "cbDay";
            this.cbDay.Size = new System.Drawing.Size(121, 26);
            this.cbDay.TabIndex = 185;
            this.cbDay.SelectedIndexChanged += new System.EventHandler(this.cbDay_SelectedIndexChanged);
            // 
            // rbTime
            // 
            this.rbTime.AutoSize = true;
            this.rbTime.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.rbTime.Location = new System.Drawing.Point(14, 81);
            this.rbTime.Name = "rbTime";
            this.rbTime.Size = new System.Drawing.Size(111, 22);
            this.rbTime.TabIndex = 183;
            this.rbTime.TabStop = true;
            this.rbTime.Text = "Zeitintervall";
            this.rbTime.UseVisualStyleBackColor = true;
            this.rbTime.CheckedChanged += new System.EventHandler(this.rbControlMode_CheckedChanged);
            // 
            // rbSPS
            // 
            this.rbSPS.AutoSize = true;
            this.rbSPS.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.rbSPS.Location = new System.Drawing.Point(15, 56);
            this.rbSPS.Name = "rbSPS";
            this.rbSPS.Size = new System.Drawing.Size(55, 22);
            this.rbSPS.TabIndex = 182;
            this.rbSPS.TabStop = true;
            this.rbSPS.Text = "SPS";
            this.rbSPS.UseVisualStyleBackColor = true;
            this.rbSPS.CheckedChanged += new System.EventHandler(this.rbControlMode_CheckedChanged);
            // 
            // lbTimeMode
            // 
            this.lbTimeMode.AutoSize = true;
            this.lbTimeMode.BackColor = System.Drawing.Color.Transparent;
            this.lbTimeMode.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTimeMode.Location = new System.Drawing.Point(26, 116);
            this.lbTimeMode.Name = "lbTimeMode";
            this.lbTimeMode.Size = new System.Drawing.Size(57, 18);
            this.lbTimeMode.TabIndex = 179;
            this.lbTimeMode.Text = "Modus";
            // 
            // cbTimeMode
            // 
            this.cbTimeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeMode.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.cbTimeMode.FormattingEnabled = true;
            this.cbTimeMode.Location = new System.Drawing.Point(90, 113);
            this.cbTimeMode.Name = "cbTimeMode";
            this.cbTimeMode.Size = new System.Drawing.Size(115, 26);
            this.cbTimeMode.TabIndex = 180;
            this.cbTimeMode.SelectedIndexChanged += new System.EventHandler(this.cbTimeMode_SelectedIndexChanged);
            // 
            // tbTime
            // 
            this.tbTime.Font = new System.Drawing.Font("Verdana", 14.25F);
            this.tbTime.Location = new System.Drawing.Point(488, 109);
            this.tbTime.Name = "tbTime";
            this.tbTime.Size = new System.Drawing.Size(78, 31);
            this.tbTime.TabIndex = 151;
            this.tbTime.Text = "22:00";
            this.tbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbTime.Click += new System.EventHandler(this.tbTime_Click);
            this.tbTime.TextChanged += new System.EventHandler(this.tbTime_TextChanged);
            this.tbTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTime_KeyPress);
            // 
            // gbDigitalOut
            // 
            this.gbDigitalOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDigitalOut.Controls.Add(this.cbDigiOut2);
            this.gbDigitalOut.Controls.Add(this.lbDigiOut2);
            this.gbDigitalOut.Controls.Add(this.cbDigiOut1);
            this.gbDigitalOut.Controls.Add(this.lbDigiOut1);
            this.gbDigitalOut.Location = new System.Drawing.Point(14, 79);
            this.gbDigitalOut.Name = "gbDigitalOut";
            this.gbDigitalOut.Size = new System.Drawing.Size(634, 58);
            this.gbDigitalOut.TabIndex = 184;
            this.gbDigitalOut.TabStop = false;
            this.gbDigitalOut.Text = "Digital output";
            // 
            // lbBackupLable
            // 
            this.lbBackupLable.AutoSize = true;
            this.lbBackupLable.BackColor = System.Drawing.Color.Transparent;
            this.lbBackupLable.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBackupLable.Location = new System.Drawing.Point(11, 23);
            this.lbBackupLable.Name = "lbBackupLable";
            this.lbBackupLable.Size = new System.Drawing.Size(178, 18);
            this.lbBackupLable.TabIndex = 183;
            this.lbBackupLable.Text = "Sicherungsverzeichniss";
            // 
            // lbBackupPath
            // 
            this.lbBackupPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbBackupPath.BackColor = System.Drawing.SystemColors.Info;
            this.lbBackupPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBackupPath.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBackupPath.Location = new System.Drawing.Point(12, 41);
            this.lbBackupPath.Name = "lbBackupPath";
            this.lbBackupPath.Size = new System.Drawing.Size(594, 29);
            this.lbBackupPath.TabIndex = 181;
            this.lbBackupPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbBackupPath.MouseLeave += new System.EventHandler(this.lbBackupPath_MouseLeave);
            this.lbBackupPath.MouseHover += new System.EventHandler(this.lbBackupPath_MouseHover);
            // 
            // btSelectBackupPath
            // 
            this.btSelectBackupPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelectBackupPath.Image = global::BelreVel.Properties.Resources.Open;
            this.btSelectBackupPath.Location = new System.Drawing.Point(612, 41);
            this.btSelectBackupPath.Name = "btSelectBackupPath";
            this.btSelectBackupPath.Size = new System.Drawing.Size(36, 29);
            this.btSelectBackupPath.TabIndex = 182;
            this.btSelectBackupPath.UseVisualStyleBackColor = true;
            this.btSelectBackupPath.Click += new System.EventHandler(this.btSelectBackupPath_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(62, 610);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(81, 39);
            this.button1.TabIndex = 176;
            this.button1.Text = "SetOut1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(149, 610);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(81, 39);
            this.button2.TabIndex = 177;
            this.button2.Text = "ResetOut1";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // chkStartMinimized
            // 
            this.chkStartMinimized.AutoSize = true;
            this.chkStartMinimized.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.chkStartMinimized.Location = new System.Drawing.Point(14, 337);
            this.chkStartMinimized.Name = "chkStartMinimized";
            this.chkStartMinimized.Size = new System.Drawing.Size(154, 22);
            this.chkStartMinimized.TabIndex = 186;
            this.chkStartMinimized.Text = "minimiert starten";
            this.chkStartMinimized.UseVisualStyleBackColor = true;
            this.chkStartMinimized.CheckedChanged += new System.EventHandler(this.chkStartMinimized_CheckedChanged);
            // 
            // PluginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BelreVel.Properties.Resources.background_verlauf_blau;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(701, 682);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.gbGeneralSettings);
            this.Controls.Add(this.btnShrinkExpand);
            this.Controls.Add(this.gbStatus);
            this.Controls.Add(this.buttonCancel);
            this.MinimizeBox = false;
            this.Name = "PluginForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MMC - Backup";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PluginForm_FormClosing);
            this.Load += new System.EventHandler(this.PluginForm_Load);
            this.Shown += new System.EventHandler(this.PluginForm_Shown);
            this.gbStatus.ResumeLayout(false);
            this.gbStatus.PerformLayout();
            this.gbGeneralSettings.ResumeLayout(false);
            this.gbGeneralSettings.PerformLayout();
            this.gbControlMode.ResumeLayout(false);
            this.gbControlMode.PerformLayout();
            this.gbDigitalOut.ResumeLayout(false);
            this.gbDigitalOut.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnShrinkExpand;
        private System.Windows.Forms.CheckBox chkDoLogging;
        private System.Windows.Forms.Label lbStatus_Active;
        private System.Windows.Forms.Panel plStatus_Active;
        private System.Windows.Forms.GroupBox gbStatus;
        private System.Windows.Forms.Panel plStatus_Error;
        private System.Windows.Forms.Label lbStatus_Error;
        private System.Windows.Forms.Label lbStatus_Backup;
        private System.Windows.Forms.RichTextBox rtbStatus;
        private System.Windows.Forms.ComboBox cbDigiOut2;
        private System.Windows.Forms.Label lbDigiOut2;
        private System.Windows.Forms.ComboBox cbDigiOut1;
        private System.Windows.Forms.Label lbDigiOut1;
        private System.Windows.Forms.GroupBox gbGeneralSettings;
        private System.Windows.Forms.Label lbBackupPath;
        private System.Windows.Forms.Button btSelectBackupPath;
        private System.Windows.Forms.Label lbBackupLable;
        private System.Windows.Forms.GroupBox gbDigitalOut;
        private System.Windows.Forms.Panel plStatus_Backup;
        private System.Windows.Forms.Button btSetChanges;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.GroupBox gbControlMode;
        private System.Windows.Forms.Label lbNextBackup;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbDay;
        private System.Windows.Forms.ComboBox cbDay;
        private System.Windows.Forms.RadioButton rbTime;
        private System.Windows.Forms.RadioButton rbSPS;
        private System.Windows.Forms.Label lbTimeMode;
        private System.Windows.Forms.ComboBox cbTimeMode;
        private System.Windows.Forms.TextBox tbTime;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btBackupNow;
        private System.Windows.Forms.RadioButton rbManuell;
        private System.Windows.Forms.ProgressBar progressBarBackup;
        private System.Windows.Forms.CheckBox chkStartMinimized;
    }
}
