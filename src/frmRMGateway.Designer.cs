namespace MRC
{
    partial class frmRMGateway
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
            this.components = new System.ComponentModel.Container();
            this.lblCanNodeID = new System.Windows.Forms.Label();
            this.lblProfibusAddress = new System.Windows.Forms.Label();
            this.btnSetAddress = new System.Windows.Forms.Button();
            this.txtProfiBusNode = new System.Windows.Forms.TextBox();
            this.tmrRequestID = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCanNodeID
            // 
            this.lblCanNodeID.AutoSize = true;
            this.lblCanNodeID.Location = new System.Drawing.Point(12, 18);
            this.lblCanNodeID.Name = "lblCanNodeID";
            this.lblCanNodeID.Size = new System.Drawing.Size(75, 13);
            this.lblCanNodeID.TabIndex = 0;
            this.lblCanNodeID.Text = "CAN NodeID: ";
            // 
            // lblProfibusAddress
            // 
            this.lblProfibusAddress.AutoSize = true;
            this.lblProfibusAddress.Location = new System.Drawing.Point(12, 44);
            this.lblProfibusAddress.Name = "lblProfibusAddress";
            this.lblProfibusAddress.Size = new System.Drawing.Size(89, 13);
            this.lblProfibusAddress.TabIndex = 1;
            this.lblProfibusAddress.Text = "Profibus Address:";
            // 
            // btnSetAddress
            // 
            this.btnSetAddress.Location = new System.Drawing.Point(149, 85);
            this.btnSetAddress.Name = "btnSetAddress";
            this.btnSetAddress.Size = new System.Drawing.Size(100, 32);
            this.btnSetAddress.TabIndex = 2;
            this.btnSetAddress.Text = "Set Profi Address";
            this.btnSetAddress.UseVisualStyleBackColor = true;
            this.btnSetAddress.Click += new System.EventHandler(this.btnSetAddress_Click);
            // 
            // txtProfiBusNode
            // 
            this.txtProfiBusNode.Location = new System.Drawing.Point(15, 97);
            this.txtProfiBusNode.Name = "txtProfiBusNode";
            this.txtProfiBusNode.Size = new System.Drawing.Size(66, 20);
            this.txtProfiBusNode.TabIndex = 3;
            this.txtProfiBusNode.Text = "2";
            // 
            // tmrRequestID
            // 
            this.tmrRequestID.Tick += new System.EventHandler(this.tmrRequestID_Tick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "New Profibus Address:";
            // 
            // frmRMGateway
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 135);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtProfiBusNode);
            this.Controls.Add(this.btnSetAddress);
            this.Controls.Add(this.lblProfibusAddress);
            this.Controls.Add(this.lblCanNodeID);
            this.Name = "frmRMGateway";
            this.Text = "frmRMGateway";
            this.Load += new System.EventHandler(this.frmRMGateway_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCanNodeID;
        private System.Windows.Forms.Label lblProfibusAddress;
        private System.Windows.Forms.Button btnSetAddress;
        private System.Windows.Forms.TextBox txtProfiBusNode;
        private System.Windows.Forms.Timer tmrRequestID;
        private System.Windows.Forms.Label label3;
    }
}
