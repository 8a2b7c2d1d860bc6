namespace MRC
{
    partial class frmReadParameter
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
            this.lblParameter = new System.Windows.Forms.Label();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.lblIndex = new System.Windows.Forms.Label();
            this.txtIndex = new System.Windows.Forms.TextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.lvValues = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.tmrPoll = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Location = new System.Drawing.Point(9, 12);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Text = "Parameter";
            // 
            // txtParameter
            // 
            this.txtParameter.Location = new System.Drawing.Point(72, 9);
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.Size = new System.Drawing.Size(42, 20);
            this.txtParameter.Text = "122";
            // 
            // lblIndex
            // 
            this.lblIndex.AutoSize = true;
            this.lblIndex.Location = new System.Drawing.Point(124, 12);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Text = "Index";
            // 
            // txtIndex
            // 
            this.txtIndex.Location = new System.Drawing.Point(162, 9);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Size = new System.Drawing.Size(30, 20);
            this.txtIndex.Text = "1";
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(202, 12);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Text = "Interval (ms)";
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(272, 9);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(48, 20);
            this.txtInterval.Text = "1000";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(330, 7);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(60, 24);
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lvValues
            // 
            this.lvValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTime,
            this.colValue});
            this.lvValues.FullRowSelect = true;
            this.lvValues.Location = new System.Drawing.Point(9, 38);
            this.lvValues.Name = "lvValues";
            this.lvValues.Size = new System.Drawing.Size(381, 300);
            this.lvValues.View = System.Windows.Forms.View.Details;
            this.colTime.Text = "Time";
            this.colTime.Width = 100;
            this.colValue.Text = "Value";
            this.colValue.Width = 120;
            // 
            // tmrPoll
            // 
            this.tmrPoll.Tick += new System.EventHandler(this.tmrPoll_Tick);
            // 
            // frmReadParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 346);
            this.Controls.Add(this.lvValues);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.txtIndex);
            this.Controls.Add(this.lblIndex);
            this.Controls.Add(this.txtParameter);
            this.Controls.Add(this.lblParameter);
            this.Name = "frmReadParameter";
            this.Text = "Poll Parameter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblParameter;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.TextBox txtIndex;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ListView lvValues;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.Timer tmrPoll;
    }
}
