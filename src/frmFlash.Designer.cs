namespace MRC
{
    partial class frmFlash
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFlash));
            this.pbFlashStatus = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.lblHWType = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnFlash = new System.Windows.Forms.Button();
            this.btnConfWrite = new System.Windows.Forms.Button();
            this.rbConfBaud1M = new System.Windows.Forms.RadioButton();
            this.rbConfBaud500k = new System.Windows.Forms.RadioButton();
            this.rbConfBaud250K = new System.Windows.Forms.RadioButton();
            this.rbConf24mhz = new System.Windows.Forms.RadioButton();
            this.rbConf33mhz = new System.Windows.Forms.RadioButton();
            this.rbConf40mhz = new System.Windows.Forms.RadioButton();
            this.grpConfDeviceType = new System.Windows.Forms.GroupBox();
            this.rbConfEPM = new System.Windows.Forms.RadioButton();
            this.rbConfACC = new System.Windows.Forms.RadioButton();
            this.rbConfEDMIO = new System.Windows.Forms.RadioButton();
            this.rbConfSWD = new System.Windows.Forms.RadioButton();
            this.rbConfRAT = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnStopComms = new System.Windows.Forms.Button();
            this.btnResumeComms = new System.Windows.Forms.Button();
            this.grpBoardConfiguration = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.grpCommands = new System.Windows.Forms.GroupBox();
            this.btnBootloaderExit = new System.Windows.Forms.Button();
            this.btnConfigEnter = new System.Windows.Forms.Button();
            this.btnBootloaderEnter = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.pnlFlash = new System.Windows.Forms.Panel();
            this.grpConfDeviceType.SuspendLayout();
            this.grpBoardConfiguration.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpCommands.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.pnlFlash.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbFlashStatus
            // 
            appearance1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pbFlashStatus.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.Color.LightBlue;
            appearance2.BackColor2 = System.Drawing.Color.SteelBlue;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.Color.ForestGreen;
            appearance2.BorderColor2 = System.Drawing.Color.ForestGreen;
            appearance2.BorderColor3DBase = System.Drawing.Color.ForestGreen;
            this.pbFlashStatus.FillAppearance = appearance2;
            this.pbFlashStatus.Location = new System.Drawing.Point(18, 24);
            this.pbFlashStatus.Name = "pbFlashStatus";
            this.pbFlashStatus.Size = new System.Drawing.Size(376, 28);
            this.pbFlashStatus.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.pbFlashStatus.TabIndex = 1;
            this.pbFlashStatus.Text = "[Formatted]";
            // 
            // lblHWType
            // 
            this.lblHWType.AutoSize = true;
            this.lblHWType.Location = new System.Drawing.Point(9, 52);
            this.lblHWType.Name = "lblHWType";
            this.lblHWType.Size = new System.Drawing.Size(22, 13);
            this.lblHWType.TabIndex = 2;
            this.lblHWType.Text = "     ";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(5, 17);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(397, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source Hex File";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Location = new System.Drawing.Point(165, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 30);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.CancelDownload);
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBrowse.Location = new System.Drawing.Point(327, 43);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 30);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnFlash
            // 
            this.btnFlash.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnFlash.Location = new System.Drawing.Point(148, 86);
            this.btnFlash.Name = "btnFlash";
            this.btnFlash.Size = new System.Drawing.Size(117, 30);
            this.btnFlash.TabIndex = 4;
            this.btnFlash.Text = "Begin Flash";
            this.btnFlash.UseVisualStyleBackColor = false;
            this.btnFlash.Click += new System.EventHandler(this.btnFlash_Click);
            // 
            // btnConfWrite
            // 
            this.btnConfWrite.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnConfWrite.Location = new System.Drawing.Point(154, 144);
            this.btnConfWrite.Name = "btnConfWrite";
            this.btnConfWrite.Size = new System.Drawing.Size(115, 30);
            this.btnConfWrite.TabIndex = 2;
            this.btnConfWrite.Text = "Write Configuration";
            this.btnConfWrite.UseVisualStyleBackColor = false;
            this.btnConfWrite.Click += new System.EventHandler(this.btnConfWrite_Click);
            // 
            // rbConfBaud1M
            // 
            this.rbConfBaud1M.AutoSize = true;
            this.rbConfBaud1M.Location = new System.Drawing.Point(3, 68);
            this.rbConfBaud1M.Name = "rbConfBaud1M";
            this.rbConfBaud1M.Size = new System.Drawing.Size(67, 17);
            this.rbConfBaud1M.TabIndex = 0;
            this.rbConfBaud1M.Tag = "2";
            this.rbConfBaud1M.Text = "1 Mbaud";
            this.rbConfBaud1M.UseVisualStyleBackColor = true;
            this.rbConfBaud1M.Visible = false;
            // 
            // rbConfBaud500k
            // 
            this.rbConfBaud500k.AutoSize = true;
            this.rbConfBaud500k.Location = new System.Drawing.Point(3, 45);
            this.rbConfBaud500k.Name = "rbConfBaud500k";
            this.rbConfBaud500k.Size = new System.Drawing.Size(77, 17);
            this.rbConfBaud500k.TabIndex = 3;
            this.rbConfBaud500k.Tag = "1";
            this.rbConfBaud500k.Text = "500 Kbaud";
            this.rbConfBaud500k.UseVisualStyleBackColor = true;
            this.rbConfBaud500k.Visible = false;
            // 
            // rbConfBaud250K
            // 
            this.rbConfBaud250K.AutoSize = true;
            this.rbConfBaud250K.Checked = true;
            this.rbConfBaud250K.Location = new System.Drawing.Point(3, 23);
            this.rbConfBaud250K.Name = "rbConfBaud250K";
            this.rbConfBaud250K.Size = new System.Drawing.Size(77, 17);
            this.rbConfBaud250K.TabIndex = 2;
            this.rbConfBaud250K.TabStop = true;
            this.rbConfBaud250K.Tag = "0";
            this.rbConfBaud250K.Text = "250 Kbaud";
            this.rbConfBaud250K.UseVisualStyleBackColor = true;
            // 
            // rbConf24mhz
            // 
            this.rbConf24mhz.AutoSize = true;
            this.rbConf24mhz.Location = new System.Drawing.Point(3, 68);
            this.rbConf24mhz.Name = "rbConf24mhz";
            this.rbConf24mhz.Size = new System.Drawing.Size(62, 17);
            this.rbConf24mhz.TabIndex = 0;
            this.rbConf24mhz.Tag = "2";
            this.rbConf24mhz.Text = "24 MHz";
            this.rbConf24mhz.UseVisualStyleBackColor = true;
            this.rbConf24mhz.Visible = false;
            // 
            // rbConf33mhz
            // 
            this.rbConf33mhz.AutoSize = true;
            this.rbConf33mhz.Location = new System.Drawing.Point(3, 45);
            this.rbConf33mhz.Name = "rbConf33mhz";
            this.rbConf33mhz.Size = new System.Drawing.Size(62, 17);
            this.rbConf33mhz.TabIndex = 3;
            this.rbConf33mhz.Tag = "1";
            this.rbConf33mhz.Text = "33 MHz";
            this.rbConf33mhz.UseVisualStyleBackColor = true;
            this.rbConf33mhz.Visible = false;
            // 
            // rbConf40mhz
            // 
            this.rbConf40mhz.AutoSize = true;
            this.rbConf40mhz.Checked = true;
            this.rbConf40mhz.Location = new System.Drawing.Point(3, 22);
            this.rbConf40mhz.Name = "rbConf40mhz";
            this.rbConf40mhz.Size = new System.Drawing.Size(62, 17);
            this.rbConf40mhz.TabIndex = 2;
            this.rbConf40mhz.TabStop = true;
            this.rbConf40mhz.Tag = "0";
            this.rbConf40mhz.Text = "40 MHz";
            this.rbConf40mhz.UseVisualStyleBackColor = true;
            // 
            // grpConfDeviceType
            // 
            this.grpConfDeviceType.Controls.Add(this.rbConfEPM);
            this.grpConfDeviceType.Controls.Add(this.rbConfACC);
            this.grpConfDeviceType.Controls.Add(this.rbConfEDMIO);
            this.grpConfDeviceType.Controls.Add(this.rbConfSWD);
            this.grpConfDeviceType.Controls.Add(this.rbConfRAT);
            this.grpConfDeviceType.Location = new System.Drawing.Point(6, 19);
            this.grpConfDeviceType.Name = "grpConfDeviceType";
            this.grpConfDeviceType.Size = new System.Drawing.Size(122, 155);
            this.grpConfDeviceType.TabIndex = 0;
            this.grpConfDeviceType.TabStop = false;
            this.grpConfDeviceType.Text = "Set Type";
            // 
            // rbConfEPM
            // 
            this.rbConfEPM.AutoSize = true;
            this.rbConfEPM.Location = new System.Drawing.Point(6, 127);
            this.rbConfEPM.Name = "rbConfEPM";
            this.rbConfEPM.Size = new System.Drawing.Size(48, 17);
            this.rbConfEPM.TabIndex = 4;
            this.rbConfEPM.Text = "EPM";
            this.rbConfEPM.UseVisualStyleBackColor = true;
            this.rbConfEPM.Visible = false;
            // 
            // rbConfACC
            // 
            this.rbConfACC.AutoSize = true;
            this.rbConfACC.Checked = true;
            this.rbConfACC.Location = new System.Drawing.Point(6, 20);
            this.rbConfACC.Name = "rbConfACC";
            this.rbConfACC.Size = new System.Drawing.Size(46, 17);
            this.rbConfACC.TabIndex = 0;
            this.rbConfACC.TabStop = true;
            this.rbConfACC.Text = "ACC";
            this.rbConfACC.UseVisualStyleBackColor = true;
            // 
            // rbConfEDMIO
            // 
            this.rbConfEDMIO.AutoSize = true;
            this.rbConfEDMIO.Location = new System.Drawing.Point(6, 104);
            this.rbConfEDMIO.Name = "rbConfEDMIO";
            this.rbConfEDMIO.Size = new System.Drawing.Size(69, 17);
            this.rbConfEDMIO.TabIndex = 3;
            this.rbConfEDMIO.Text = "EDM - IO";
            this.rbConfEDMIO.UseVisualStyleBackColor = true;
            // 
            // rbConfSWD
            // 
            this.rbConfSWD.AutoSize = true;
            this.rbConfSWD.Location = new System.Drawing.Point(6, 43);
            this.rbConfSWD.Name = "rbConfSWD";
            this.rbConfSWD.Size = new System.Drawing.Size(51, 17);
            this.rbConfSWD.TabIndex = 1;
            this.rbConfSWD.Text = "SWD";
            this.rbConfSWD.UseVisualStyleBackColor = true;
            this.rbConfSWD.Visible = false;
            // 
            // rbConfRAT
            // 
            this.rbConfRAT.AutoSize = true;
            this.rbConfRAT.Location = new System.Drawing.Point(6, 66);
            this.rbConfRAT.Name = "rbConfRAT";
            this.rbConfRAT.Size = new System.Drawing.Size(47, 17);
            this.rbConfRAT.TabIndex = 2;
            this.rbConfRAT.Tag = "3";
            this.rbConfRAT.Text = "RAT";
            this.rbConfRAT.UseVisualStyleBackColor = true;
            this.rbConfRAT.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(331, 457);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnStopComms
            // 
            this.btnStopComms.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnStopComms.Location = new System.Drawing.Point(288, 19);
            this.btnStopComms.Name = "btnStopComms";
            this.btnStopComms.Size = new System.Drawing.Size(116, 38);
            this.btnStopComms.TabIndex = 3;
            this.btnStopComms.Text = "Stop Communications";
            this.btnStopComms.UseVisualStyleBackColor = false;
            this.btnStopComms.Click += new System.EventHandler(this.btnStopComms_Click);
            // 
            // btnResumeComms
            // 
            this.btnResumeComms.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnResumeComms.Location = new System.Drawing.Point(288, 63);
            this.btnResumeComms.Name = "btnResumeComms";
            this.btnResumeComms.Size = new System.Drawing.Size(116, 38);
            this.btnResumeComms.TabIndex = 4;
            this.btnResumeComms.Text = "Resume Communications";
            this.btnResumeComms.UseVisualStyleBackColor = false;
            this.btnResumeComms.Click += new System.EventHandler(this.btnResumeComms_Click);
            // 
            // grpBoardConfiguration
            // 
            this.grpBoardConfiguration.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.grpBoardConfiguration.Controls.Add(this.groupBox5);
            this.grpBoardConfiguration.Controls.Add(this.grpConfDeviceType);
            this.grpBoardConfiguration.Controls.Add(this.btnConfWrite);
            this.grpBoardConfiguration.Location = new System.Drawing.Point(4, 126);
            this.grpBoardConfiguration.Name = "grpBoardConfiguration";
            this.grpBoardConfiguration.Size = new System.Drawing.Size(414, 182);
            this.grpBoardConfiguration.TabIndex = 1;
            this.grpBoardConfiguration.TabStop = false;
            this.grpBoardConfiguration.Text = "Board Configuration Tools";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel2);
            this.groupBox5.Controls.Add(this.panel1);
            this.groupBox5.Location = new System.Drawing.Point(134, 19);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(272, 121);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Set Baud Rate";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.rbConfBaud1M);
            this.panel2.Controls.Add(this.rbConfBaud250K);
            this.panel2.Controls.Add(this.rbConfBaud500k);
            this.panel2.Location = new System.Drawing.Point(156, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(105, 93);
            this.panel2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Baud Rate";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.rbConf24mhz);
            this.panel1.Controls.Add(this.rbConf40mhz);
            this.panel1.Controls.Add(this.rbConf33mhz);
            this.panel1.Location = new System.Drawing.Point(27, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(112, 93);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Oscillator Frequency";
            // 
            // grpCommands
            // 
            this.grpCommands.BackColor = System.Drawing.Color.BurlyWood;
            this.grpCommands.Controls.Add(this.btnBootloaderExit);
            this.grpCommands.Controls.Add(this.btnConfigEnter);
            this.grpCommands.Controls.Add(this.btnBootloaderEnter);
            this.grpCommands.Controls.Add(this.btnStopComms);
            this.grpCommands.Controls.Add(this.btnResumeComms);
            this.grpCommands.Location = new System.Drawing.Point(4, 8);
            this.grpCommands.Name = "grpCommands";
            this.grpCommands.Size = new System.Drawing.Size(414, 112);
            this.grpCommands.TabIndex = 0;
            this.grpCommands.TabStop = false;
            this.grpCommands.Text = "Commands";
            // 
            // btnBootloaderExit
            // 
            this.btnBootloaderExit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBootloaderExit.Location = new System.Drawing.Point(148, 63);
            this.btnBootloaderExit.Name = "btnBootloaderExit";
            this.btnBootloaderExit.Size = new System.Drawing.Size(116, 38);
            this.btnBootloaderExit.TabIndex = 2;
            this.btnBootloaderExit.Text = "Exit Bootloader Mode";
            this.btnBootloaderExit.UseVisualStyleBackColor = false;
            this.btnBootloaderExit.Click += new System.EventHandler(this.btnBootloaderExit_Click);
            // 
            // btnConfigEnter
            // 
            this.btnConfigEnter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnConfigEnter.Location = new System.Drawing.Point(8, 19);
            this.btnConfigEnter.Name = "btnConfigEnter";
            this.btnConfigEnter.Size = new System.Drawing.Size(116, 38);
            this.btnConfigEnter.TabIndex = 0;
            this.btnConfigEnter.Text = "Enter Configuration Mode";
            this.btnConfigEnter.UseVisualStyleBackColor = false;
            this.btnConfigEnter.Click += new System.EventHandler(this.btnConfigEnter_Click);
            // 
            // btnBootloaderEnter
            // 
            this.btnBootloaderEnter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBootloaderEnter.Location = new System.Drawing.Point(148, 19);
            this.btnBootloaderEnter.Name = "btnBootloaderEnter";
            this.btnBootloaderEnter.Size = new System.Drawing.Size(116, 38);
            this.btnBootloaderEnter.TabIndex = 1;
            this.btnBootloaderEnter.Text = "Enter Bootloader Mode";
            this.btnBootloaderEnter.UseVisualStyleBackColor = false;
            this.btnBootloaderEnter.Click += new System.EventHandler(this.btnBootloaderEnter_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox1.Controls.Add(this.pnlStatus);
            this.groupBox1.Controls.Add(this.pnlFlash);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(4, 314);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 137);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Firmware";
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.pbFlashStatus);
            this.pnlStatus.Controls.Add(this.btnCancel);
            this.pnlStatus.Location = new System.Drawing.Point(3, 135);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(406, 94);
            this.pnlStatus.TabIndex = 1;
            this.pnlStatus.Visible = false;
            // 
            // pnlFlash
            // 
            this.pnlFlash.Controls.Add(this.btnFlash);
            this.pnlFlash.Controls.Add(this.btnBrowse);
            this.pnlFlash.Controls.Add(this.lblHWType);
            this.pnlFlash.Controls.Add(this.label1);
            this.pnlFlash.Controls.Add(this.txtFileName);
            this.pnlFlash.Location = new System.Drawing.Point(3, 14);
            this.pnlFlash.Name = "pnlFlash";
            this.pnlFlash.Size = new System.Drawing.Size(406, 119);
            this.pnlFlash.TabIndex = 1;
            // 
            // frmFlash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(420, 493);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpCommands);
            this.Controls.Add(this.grpBoardConfiguration);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmFlash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Flashing Tools";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFlash_FormClosed);
            this.Load += new System.EventHandler(this.frmFlash_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFlash_KeyDown);
            this.grpConfDeviceType.ResumeLayout(false);
            this.grpConfDeviceType.PerformLayout();
            this.grpBoardConfiguration.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpCommands.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlFlash.ResumeLayout(false);
            this.pnlFlash.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar pbFlashStatus;
        private System.Windows.Forms.RadioButton rbConfACC;
        private System.Windows.Forms.GroupBox grpConfDeviceType;
        private System.Windows.Forms.RadioButton rbConfEPM;
        private System.Windows.Forms.RadioButton rbConfEDMIO;
        private System.Windows.Forms.RadioButton rbConfSWD;
        private System.Windows.Forms.RadioButton rbConfRAT;
        private System.Windows.Forms.RadioButton rbConf24mhz;
        private System.Windows.Forms.RadioButton rbConf33mhz;
        private System.Windows.Forms.RadioButton rbConf40mhz;
        private System.Windows.Forms.RadioButton rbConfBaud250K;
        private System.Windows.Forms.RadioButton rbConfBaud1M;
        private System.Windows.Forms.RadioButton rbConfBaud500k;
        private System.Windows.Forms.Button btnConfWrite;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnStopComms;
        private System.Windows.Forms.Button btnResumeComms;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnFlash;
        private System.Windows.Forms.Label lblHWType;
        private System.Windows.Forms.GroupBox grpBoardConfiguration;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox grpCommands;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnBootloaderEnter;
        private System.Windows.Forms.Button btnBootloaderExit;
        private System.Windows.Forms.Button btnConfigEnter;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.Panel pnlFlash;
    }
}
