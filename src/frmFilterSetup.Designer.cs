namespace MRC
{
    partial class frmFilterSetup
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
            this.lblNode = new System.Windows.Forms.Label();
            this.nudNode = new System.Windows.Forms.NumericUpDown();
            this.lvRules = new System.Windows.Forms.ListView();
            this.colRule = new System.Windows.Forms.ColumnHeader();
            this.colCommand = new System.Windows.Forms.ColumnHeader();
            this.colSource = new System.Windows.Forms.ColumnHeader();
            this.colDestination = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.grpRule = new System.Windows.Forms.GroupBox();
            this.chkExclude = new System.Windows.Forms.CheckBox();
            this.lblCommand = new System.Windows.Forms.Label();
            this.cboCommand = new System.Windows.Forms.ComboBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.nudSource = new System.Windows.Forms.NumericUpDown();
            this.lblDestination = new System.Windows.Forms.Label();
            this.nudDestination = new System.Windows.Forms.NumericUpDown();
            this.lblAny = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudNode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDestination)).BeginInit();
            this.grpRule.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNode
            // 
            this.lblNode.Location = new System.Drawing.Point(12, 14);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new System.Drawing.Size(90, 17);
            this.lblNode.TabIndex = 0;
            this.lblNode.Text = "Node (0 = all):";
            // 
            // nudNode
            // 
            this.nudNode.Location = new System.Drawing.Point(108, 12);
            this.nudNode.Maximum = new decimal(new int[] { 96, 0, 0, 0 });
            this.nudNode.Name = "nudNode";
            this.nudNode.Size = new System.Drawing.Size(60, 20);
            this.nudNode.TabIndex = 1;
            this.nudNode.ValueChanged += new System.EventHandler(this.nudNode_ValueChanged);
            // 
            // lvRules
            // 
            this.lvRules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRule,
            this.colCommand,
            this.colSource,
            this.colDestination});
            this.lvRules.FullRowSelect = true;
            this.lvRules.HideSelection = false;
            this.lvRules.Location = new System.Drawing.Point(12, 42);
            this.lvRules.MultiSelect = false;
            this.lvRules.Name = "lvRules";
            this.lvRules.Size = new System.Drawing.Size(340, 320);
            this.lvRules.TabIndex = 2;
            this.lvRules.UseCompatibleStateImageBehavior = false;
            this.lvRules.View = System.Windows.Forms.View.Details;
            this.lvRules.SelectedIndexChanged += new System.EventHandler(this.lvRules_SelectedIndexChanged);
            // 
            // colRule
            // 
            this.colRule.Text = "Rule";
            this.colRule.Width = 70;
            // 
            // colCommand
            // 
            this.colCommand.Text = "Command";
            this.colCommand.Width = 110;
            // 
            // colSource
            // 
            this.colSource.Text = "Source";
            this.colSource.Width = 70;
            // 
            // colDestination
            // 
            this.colDestination.Text = "Destination";
            this.colDestination.Width = 80;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 372);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(93, 372);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(174, 372);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // grpRule
            // 
            this.grpRule.Controls.Add(this.chkExclude);
            this.grpRule.Controls.Add(this.lblCommand);
            this.grpRule.Controls.Add(this.cboCommand);
            this.grpRule.Controls.Add(this.lblSource);
            this.grpRule.Controls.Add(this.nudSource);
            this.grpRule.Controls.Add(this.lblDestination);
            this.grpRule.Controls.Add(this.nudDestination);
            this.grpRule.Controls.Add(this.lblAny);
            this.grpRule.Location = new System.Drawing.Point(362, 36);
            this.grpRule.Name = "grpRule";
            this.grpRule.Size = new System.Drawing.Size(230, 354);
            this.grpRule.TabIndex = 6;
            this.grpRule.TabStop = false;
            this.grpRule.Text = "Selected rule";
            // 
            // chkExclude
            // 
            this.chkExclude.Location = new System.Drawing.Point(10, 20);
            this.chkExclude.Name = "chkExclude";
            this.chkExclude.Size = new System.Drawing.Size(200, 20);
            this.chkExclude.TabIndex = 0;
            this.chkExclude.Text = "Exclude matching messages";
            this.chkExclude.CheckedChanged += new System.EventHandler(this.RuleChanged);
            // 
            // lblCommand
            // 
            this.lblCommand.Location = new System.Drawing.Point(10, 50);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Size = new System.Drawing.Size(75, 17);
            this.lblCommand.TabIndex = 1;
            this.lblCommand.Text = "Command:";
            // 
            // cboCommand
            // 
            this.cboCommand.DisplayMember = "Symbol";
            this.cboCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCommand.Location = new System.Drawing.Point(90, 47);
            this.cboCommand.Name = "cboCommand";
            this.cboCommand.Size = new System.Drawing.Size(130, 21);
            this.cboCommand.TabIndex = 2;
            this.cboCommand.SelectedIndexChanged += new System.EventHandler(this.RuleChanged);
            // 
            // lblSource
            // 
            this.lblSource.Location = new System.Drawing.Point(10, 78);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(75, 17);
            this.lblSource.TabIndex = 3;
            this.lblSource.Text = "Source ID:";
            // 
            // nudSource
            // 
            this.nudSource.Location = new System.Drawing.Point(90, 76);
            this.nudSource.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudSource.Name = "nudSource";
            this.nudSource.Size = new System.Drawing.Size(60, 20);
            this.nudSource.TabIndex = 4;
            this.nudSource.ValueChanged += new System.EventHandler(this.RuleChanged);
            // 
            // lblDestination
            // 
            this.lblDestination.Location = new System.Drawing.Point(10, 106);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(75, 17);
            this.lblDestination.TabIndex = 5;
            this.lblDestination.Text = "Destination ID:";
            // 
            // nudDestination
            // 
            this.nudDestination.Location = new System.Drawing.Point(90, 104);
            this.nudDestination.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudDestination.Name = "nudDestination";
            this.nudDestination.Size = new System.Drawing.Size(60, 20);
            this.nudDestination.TabIndex = 6;
            this.nudDestination.ValueChanged += new System.EventHandler(this.RuleChanged);
            // 
            // lblAny
            // 
            this.lblAny.Location = new System.Drawing.Point(155, 92);
            this.lblAny.Name = "lblAny";
            this.lblAny.Size = new System.Drawing.Size(70, 17);
            this.lblAny.TabIndex = 7;
            this.lblAny.Text = "255 = any";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(517, 400);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // frmFilterSetup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(604, 435);
            this.Controls.Add(this.lblNode);
            this.Controls.Add(this.nudNode);
            this.Controls.Add(this.lvRules);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.grpRule);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilterSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Message Filter";
            ((System.ComponentModel.ISupportInitialize)(this.nudNode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDestination)).EndInit();
            this.grpRule.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.NumericUpDown nudNode;
        private System.Windows.Forms.ListView lvRules;
        private System.Windows.Forms.ColumnHeader colRule;
        private System.Windows.Forms.ColumnHeader colCommand;
        private System.Windows.Forms.ColumnHeader colSource;
        private System.Windows.Forms.ColumnHeader colDestination;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox grpRule;
        private System.Windows.Forms.CheckBox chkExclude;
        private System.Windows.Forms.Label lblCommand;
        private System.Windows.Forms.ComboBox cboCommand;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.NumericUpDown nudSource;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.NumericUpDown nudDestination;
        private System.Windows.Forms.Label lblAny;
        private System.Windows.Forms.Button btnOK;
    }
}
