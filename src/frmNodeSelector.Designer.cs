namespace MRC
{
    partial class frmNodeSelector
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
            this.btnRange = new System.Windows.Forms.Button();
            this.btnEDMs = new System.Windows.Forms.Button();
            this.btnECCs = new System.Windows.Forms.Button();
            this.btnNone = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.col1 = new System.Windows.Forms.ColumnHeader();
            this.col2 = new System.Windows.Forms.ColumnHeader();
            this.col3 = new System.Windows.Forms.ColumnHeader();
            this.col4 = new System.Windows.Forms.ColumnHeader();
            this.btnMask = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnRange
            // 
            this.btnRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRange.Location = new System.Drawing.Point(308, 140);
            this.btnRange.Name = "btnRange";
            this.btnRange.Size = new System.Drawing.Size(89, 26);
            this.btnRange.TabIndex = 7;
            this.btnRange.Text = "Select Range";
            this.btnRange.UseVisualStyleBackColor = true;
            this.btnRange.Click += new System.EventHandler(this.btnRange_Click);
            // 
            // btnEDMs
            // 
            this.btnEDMs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEDMs.Location = new System.Drawing.Point(308, 108);
            this.btnEDMs.Name = "btnEDMs";
            this.btnEDMs.Size = new System.Drawing.Size(89, 26);
            this.btnEDMs.TabIndex = 7;
            this.btnEDMs.Text = "EDM\'s";
            this.btnEDMs.UseVisualStyleBackColor = true;
            this.btnEDMs.Click += new System.EventHandler(this.btnEDMs_Click);
            // 
            // btnECCs
            // 
            this.btnECCs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnECCs.Location = new System.Drawing.Point(308, 76);
            this.btnECCs.Name = "btnECCs";
            this.btnECCs.Size = new System.Drawing.Size(89, 26);
            this.btnECCs.TabIndex = 7;
            this.btnECCs.Text = "ECC\'s";
            this.btnECCs.UseVisualStyleBackColor = true;
            this.btnECCs.Click += new System.EventHandler(this.btnECCs_Click);
            // 
            // btnNone
            // 
            this.btnNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNone.Location = new System.Drawing.Point(308, 44);
            this.btnNone.Name = "btnNone";
            this.btnNone.Size = new System.Drawing.Size(89, 26);
            this.btnNone.TabIndex = 7;
            this.btnNone.Text = "None";
            this.btnNone.UseVisualStyleBackColor = true;
            this.btnNone.Click += new System.EventHandler(this.btnNone_Click);
            // 
            // btnAll
            // 
            this.btnAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAll.Location = new System.Drawing.Point(308, 12);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(89, 26);
            this.btnAll.TabIndex = 7;
            this.btnAll.Text = "All";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(308, 316);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(89, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(308, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.SystemColors.Control;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col1,
            this.col2,
            this.col3,
            this.col4});
            this.listView1.Location = new System.Drawing.Point(4, 5);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(298, 335);
            this.listView1.TabIndex = 4;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            // 
            // col1
            // 
            this.col1.Text = "Page1";
            // 
            // col2
            // 
            this.col2.Text = "Page2";
            // 
            // col3
            // 
            this.col3.Text = "Page3";
            // 
            // col4
            // 
            this.col4.Text = "Page4";
            // 
            // btnMask
            // 
            this.btnMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMask.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMask.Location = new System.Drawing.Point(308, 256);
            this.btnMask.Name = "btnMask";
            this.btnMask.Size = new System.Drawing.Size(89, 24);
            this.btnMask.TabIndex = 3;
            this.btnMask.Text = "Show Mask";
            this.btnMask.UseVisualStyleBackColor = true;
            this.btnMask.Click += new System.EventHandler(this.btnMask_Click);
            // 
            // frmNodeSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 352);
            this.ControlBox = false;
            this.Controls.Add(this.btnRange);
            this.Controls.Add(this.btnMask);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEDMs);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnECCs);
            this.Controls.Add(this.btnNone);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.listView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmNodeSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Node Selector";
            this.Load += new System.EventHandler(this.frmNodeSelector_Load);
            this.Resize += new System.EventHandler(this.frmNodeSelector_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNone;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnEDMs;
        private System.Windows.Forms.Button btnECCs;
        private System.Windows.Forms.Button btnRange;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader col1;
        private System.Windows.Forms.ColumnHeader col2;
        private System.Windows.Forms.ColumnHeader col3;
        private System.Windows.Forms.ColumnHeader col4;
        private System.Windows.Forms.Button btnMask;
    }
}
