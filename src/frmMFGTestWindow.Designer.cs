namespace MRC
{
    partial class frmMFGTestWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.dgvParameters = new System.Windows.Forms.DataGridView();
            this.colParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lvStatus = new System.Windows.Forms.ListView();
            this.colStatusParameter = new System.Windows.Forms.ColumnHeader();
            this.colStatusIndex = new System.Windows.Forms.ColumnHeader();
            this.colFlags = new System.Windows.Forms.ColumnHeader();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.chkRunIn = new System.Windows.Forms.CheckBox();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lblRunTime = new System.Windows.Forms.Label();
            this.lblLastMessage = new System.Windows.Forms.Label();
            this.tmrRunIn = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameters)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvParameters
            // 
            this.dgvParameters.AllowUserToAddRows = false;
            this.dgvParameters.AllowUserToDeleteRows = false;
            this.dgvParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colParameter,
            this.colName,
            this.colIndex,
            this.colValue,
            this.colUnit});
            this.dgvParameters.Location = new System.Drawing.Point(2, 2);
            this.dgvParameters.Name = "dgvParameters";
            this.dgvParameters.Size = new System.Drawing.Size(596, 220);
            this.colParameter.HeaderText = "Parameter";
            this.colParameter.Name = "Parameter";
            this.colParameter.ReadOnly = true;
            this.colName.HeaderText = "Name";
            this.colName.Name = "Name";
            this.colName.ReadOnly = true;
            this.colName.Width = 180;
            this.colIndex.HeaderText = "Index";
            this.colIndex.Name = "Index";
            this.colIndex.ReadOnly = true;
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "Value";
            this.colUnit.HeaderText = "Unit";
            this.colUnit.Name = "Unit";
            this.colUnit.ReadOnly = true;
            // 
            // lvStatus
            // 
            this.lvStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colStatusParameter,
            this.colStatusIndex,
            this.colFlags});
            this.lvStatus.FullRowSelect = true;
            this.lvStatus.Location = new System.Drawing.Point(2, 258);
            this.lvStatus.Name = "lvStatus";
            this.lvStatus.Size = new System.Drawing.Size(596, 220);
            this.lvStatus.View = System.Windows.Forms.View.Details;
            this.colStatusParameter.Text = "Parameter";
            this.colStatusParameter.Width = 140;
            this.colStatusIndex.Text = "Index";
            this.colStatusIndex.Width = 45;
            this.colFlags.Text = "Flags set";
            this.colFlags.Width = 400;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(2, 228);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(69, 25);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(77, 228);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(69, 25);
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // chkRunIn
            // 
            this.chkRunIn.AutoSize = true;
            this.chkRunIn.Location = new System.Drawing.Point(160, 232);
            this.chkRunIn.Name = "chkRunIn";
            this.chkRunIn.Text = "Run-In, poll every (ms)";
            this.chkRunIn.CheckedChanged += new System.EventHandler(this.chkRunIn_CheckedChanged);
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(300, 230);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(42, 20);
            this.txtInterval.Text = "1000";
            // 
            // lblRunTime
            // 
            this.lblRunTime.AutoSize = true;
            this.lblRunTime.Location = new System.Drawing.Point(360, 226);
            this.lblRunTime.Name = "lblRunTime";
            this.lblRunTime.Text = "Run time: 00:00:00";
            // 
            // lblLastMessage
            // 
            this.lblLastMessage.AutoSize = true;
            this.lblLastMessage.Location = new System.Drawing.Point(360, 240);
            this.lblLastMessage.Name = "lblLastMessage";
            this.lblLastMessage.Text = "Last message:";
            // 
            // tmrRunIn
            // 
            this.tmrRunIn.Tick += new System.EventHandler(this.tmrRunIn_Tick);
            // 
            // frmMFGTestWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 480);
            this.Controls.Add(this.lblLastMessage);
            this.Controls.Add(this.lblRunTime);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.chkRunIn);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.lvStatus);
            this.Controls.Add(this.dgvParameters);
            this.Name = "frmMFGTestWindow";
            this.Text = "Run-In Test";
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvParameters;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.ListView lvStatus;
        private System.Windows.Forms.ColumnHeader colStatusParameter;
        private System.Windows.Forms.ColumnHeader colStatusIndex;
        private System.Windows.Forms.ColumnHeader colFlags;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.CheckBox chkRunIn;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label lblRunTime;
        private System.Windows.Forms.Label lblLastMessage;
        private System.Windows.Forms.Timer tmrRunIn;
    }
}
