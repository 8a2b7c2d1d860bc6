namespace MRC
{
    partial class frmNodeStatus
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
            this.components = new System.ComponentModel.Container();
            this.cmenuNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.parametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMessageWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.miReboot = new System.Windows.Forms.ToolStripMenuItem();
            this.miRunIn = new System.Windows.Forms.ToolStripMenuItem();
            this.miDiag = new System.Windows.Forms.ToolStripMenuItem();
            this.setupWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuControlScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.pollParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miRAM = new System.Windows.Forms.ToolStripMenuItem();
            this.sortSimToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmenuNode.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmenuNode
            // 
            this.cmenuNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parametersToolStripMenuItem,
            this.mnuMessageWindow,
            this.miReboot,
            this.miRunIn,
            this.miDiag,
            this.setupWizardToolStripMenuItem,
            this.mnuControlScreen,
            this.pollParameterToolStripMenuItem,
            this.miRAM,
            this.sortSimToolStripMenuItem});
            this.cmenuNode.Name = "cmenuNode";
            this.cmenuNode.Size = new System.Drawing.Size(152, 224);
            // 
            // parametersToolStripMenuItem
            // 
            this.parametersToolStripMenuItem.Name = "parametersToolStripMenuItem";
            this.parametersToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.parametersToolStripMenuItem.Text = "Parameters";
            this.parametersToolStripMenuItem.Click += new System.EventHandler(this.parametersToolStripMenuItem_Click);
            // 
            // mnuMessageWindow
            // 
            this.mnuMessageWindow.Name = "mnuMessageWindow";
            this.mnuMessageWindow.Size = new System.Drawing.Size(151, 22);
            this.mnuMessageWindow.Text = "Messages";
            this.mnuMessageWindow.Click += new System.EventHandler(this.mnuMessageWindow_Click);
            // 
            // miReboot
            // 
            this.miReboot.Name = "miReboot";
            this.miReboot.Size = new System.Drawing.Size(151, 22);
            this.miReboot.Text = "Reboot";
            this.miReboot.Click += new System.EventHandler(this.miReboot_Click);
            // 
            // miRunIn
            // 
            this.miRunIn.Name = "miRunIn";
            this.miRunIn.Size = new System.Drawing.Size(151, 22);
            this.miRunIn.Text = "Run-In";
            this.miRunIn.Click += new System.EventHandler(this.miRunIn_Click);
            // 
            // miDiag
            // 
            this.miDiag.Name = "miDiag";
            this.miDiag.Size = new System.Drawing.Size(151, 22);
            this.miDiag.Text = "Diagnostic";
            this.miDiag.Click += new System.EventHandler(this.miDiag_Click);
            // 
            // setupWizardToolStripMenuItem
            // 
            this.setupWizardToolStripMenuItem.Name = "setupWizardToolStripMenuItem";
            this.setupWizardToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.setupWizardToolStripMenuItem.Text = "Setup Wizard";
            this.setupWizardToolStripMenuItem.Click += new System.EventHandler(this.setupWizardToolStripMenuItem_Click);
            // 
            // mnuControlScreen
            // 
            this.mnuControlScreen.Name = "mnuControlScreen";
            this.mnuControlScreen.Size = new System.Drawing.Size(151, 22);
            this.mnuControlScreen.Text = "Control";
            this.mnuControlScreen.Click += new System.EventHandler(this.mnuControlScreen_Click);
            // 
            // pollParameterToolStripMenuItem
            // 
            this.pollParameterToolStripMenuItem.Name = "pollParameterToolStripMenuItem";
            this.pollParameterToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.pollParameterToolStripMenuItem.Text = "Poll Parameter";
            this.pollParameterToolStripMenuItem.Click += new System.EventHandler(this.pollParameterToolStripMenuItem_Click);
            // 
            // miRAM
            // 
            this.miRAM.Name = "miRAM";
            this.miRAM.Size = new System.Drawing.Size(151, 22);
            this.miRAM.Text = "Read RAM";
            this.miRAM.Click += new System.EventHandler(this.miRAM_Click);
            // 
            // sortSimToolStripMenuItem
            // 
            this.sortSimToolStripMenuItem.Name = "sortSimToolStripMenuItem";
            this.sortSimToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.sortSimToolStripMenuItem.Text = "SortSim";
            this.sortSimToolStripMenuItem.Click += new System.EventHandler(this.sortSimToolStripMenuItem_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoScroll = true;
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(164, 525);
            this.pnlButtons.TabIndex = 1;
            // 
            // frmNodeStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(164, 525);
            this.ControlBox = false;
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmNodeStatus";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Node Status Window";
            this.Load += new System.EventHandler(this.frmNodeStatus_Load);
            this.cmenuNode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmenuNode;
        private System.Windows.Forms.ToolStripMenuItem parametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miRAM;
        private System.Windows.Forms.ToolStripMenuItem mnuMessageWindow;
        private System.Windows.Forms.ToolStripMenuItem miDiag;
        private System.Windows.Forms.ToolStripMenuItem mnuControlScreen;
        private System.Windows.Forms.ToolStripMenuItem pollParameterToolStripMenuItem;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.ToolStripMenuItem sortSimToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupWizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miReboot;
        private System.Windows.Forms.ToolStripMenuItem miRunIn;
    }
}
