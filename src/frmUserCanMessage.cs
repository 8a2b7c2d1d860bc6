/*
 * Builds a CAN message from the form's fields and passes it to WriteMessageHandler, either once or
 * repeatedly on a timer. The ID is typed as hex, or in Command/Destination/Source mode UpdateID
 * builds it from three boxes. The DLC box decides how many of the eight data boxes are visible,
 * and the scroll bar sets the DLC. The period box and the button work together: a positive period
 * makes the button read Start and run the timer, and the next click stops it and sends one last
 * message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MRC;
using MRC.CAN;
using System.Timers;


namespace MRC
{
    public class frmUserCanMessage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Its interval is taken from txtPeriod each time sending starts.
        /// </summary>
        private System.Timers.Timer tmrSendMsg;


        public void NewMessageHandler(MRC.CAN.CANMessage NewMsg)
        {
        }


        #region Declarations

        public delegate MRC.CAN.CANResult WriteMessageDelegate(MRC.CAN.CANMessage MyMsg);

        /// <summary>
        /// Set by the owner of the form, and SendMessage sends nothing while it is null.
        /// </summary>
        public WriteMessageDelegate WriteMessageHandler;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.TextBox txtDLC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtD0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtD1;
        private System.Windows.Forms.TextBox txtD2;
        private System.Windows.Forms.TextBox txtD3;
        private System.Windows.Forms.TextBox txtD4;
        private System.Windows.Forms.TextBox txtD5;
        private System.Windows.Forms.TextBox txtD6;
        private System.Windows.Forms.TextBox txtD7;
        private System.Windows.Forms.TextBox txtPeriod;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.RadioButton rbID;
        private System.Windows.Forms.RadioButton rbValretro;
        private System.Windows.Forms.TextBox txtCommand;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.TextBox txtSource;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.CheckBox chkExt;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        public frmUserCanMessage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Elapsed is marshalled to this form's thread, so repeated sends read the fields there.
            tmrSendMsg = new System.Timers.Timer(200);
            tmrSendMsg.SynchronizingObject = this;
            tmrSendMsg.Elapsed += new ElapsedEventHandler(tmrSendMsg_Elapsed);
        }

        #endregion


        #region Form UI event handers

        /// <summary>
        /// Both radio buttons are wired to this handler, so each switch runs it.
        /// </summary>
        private void rbValretro_CheckedChanged(object sender, System.EventArgs e)
        {
            txtCommand.Enabled = rbValretro.Checked;
            txtDestination.Enabled = rbValretro.Checked;
            txtSource.Enabled = rbValretro.Checked;
            txtID.Enabled = rbID.Checked;
            chkExt.Enabled = rbID.Checked;

            if (rbValretro.Checked)
            {
                // Composed IDs are always extended, and setting the check runs
                // chkExt_CheckedChanged, which pads the ID to eight digits.
                chkExt.Checked = true;
                UpdateID();
            }
        }

        private void txtCommand_TextChanged(object sender, System.EventArgs e)
        {
            UpdateID();
        }

        private void UpdateID()
        {
            uint destination = 0;
            uint source = 0;

            // Both are read as decimal, and text that fails to parse leaves 0.
            uint.TryParse(txtDestination.Text, out destination);
            uint.TryParse(txtSource.Text, out source);

            // The ID is "00", then the command padded to two characters, then destination and
            // source, each with the first two characters of its ConvertValue result removed. For
            // example, command "5" makes the ID start with "0005".
            txtID.Text = "00" + txtCommand.Text.PadLeft(2,'0') + ConvertValue.ToString(destination, "hex", 1).Substring(2) + ConvertValue.ToString(source, "hex", 1).Substring(2);
        }

        private void txtCommand_Enter(object sender, System.EventArgs e)
        {
            TextBox text = (TextBox)sender;
            text.SelectAll();
        }

        private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            // The scroll bar value (0 to 8) is inverted, so value 0 gives DLC 8 and value 8 gives
            // DLC 0.
            txtDLC.Text = Convert.ToString(8 - vScrollBar1.Value);
        }

        private void txtDLC_TextChanged(object sender, System.EventArgs e)
        {
            int len = 0;
            //make sure there is a valid integer in the control, and then set the contol visibilty 
            if (int.TryParse(txtDLC.Text, out len))
            {
                // Box n is shown only when the DLC is greater than n, so DLC 3 shows D0 to D2.
                txtD0.Visible = (len > 0);
                txtD1.Visible = (len > 1);
                txtD2.Visible = (len > 2);
                txtD3.Visible = (len > 3);
                txtD4.Visible = (len > 4);
                txtD5.Visible = (len > 5);
                txtD6.Visible = (len > 6);
                txtD7.Visible = (len > 7);

                //make sure she is 8 or less
                if (len > 8) txtDLC.Text = "8";
            }


        }

        private void btnSend_Click(object sender, System.EventArgs e)
        {
            // TryParse below overwrites this starting value.
            int period = 200;
            if (tmrSendMsg.Enabled)
            {
                // Stopping also sends one final message after the timer has halted.
                tmrSendMsg.Stop();
                txtPeriod.Enabled = true;
                btnSend.Text = "Start";
                SendMessage();
            }
            else
            {
                // A period that does not parse or is not positive sends a single message and
                // leaves the timer off.
                if (int.TryParse(txtPeriod.Text, out period) && period > 0)
                {
                    tmrSendMsg.Interval = period;
                    tmrSendMsg.Start();
                    btnSend.Text = "Stop";
                    txtPeriod.Enabled = false;
                }
                else
                    SendMessage();
            }
        }


        private void tmrSendMsg_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A tick already queued when Stop was clicked sends nothing.
            if (tmrSendMsg.Enabled) SendMessage();
        }



        private void SendMessage()
        {
            if (WriteMessageHandler != null)
            {
                // The ID box is read as hex. If the result is 0 or the DLC text is not a byte,
                // nothing is sent.
                uint ID = ConvertValue.ToUint32("0x" + txtID.Text);
                byte len = 0;
                if ((ID > 0) && (byte.TryParse(txtDLC.Text, out len)))
                {
                    MRC.CAN.CANMessage TxMsg = new MRC.CAN.CANMessage();
                    TxMsg.ID = ID;
                    TxMsg.Len = len;
                    if (chkExt.Checked == true) TxMsg.MsgType = MRC.CAN.MsgTypes.MSGTYPE_EXTENDED;
                    else TxMsg.MsgType = MRC.CAN.MsgTypes.MSGTYPE_STANDARD;
                    // All eight bytes are filled even when the DLC is smaller, from hidden boxes
                    // too; Len is set separately from the DLC.
                    TxMsg.Data[0] = (ConvertValue.ToByte(txtD0.Text, "hex"));
                    TxMsg.Data[1] = (ConvertValue.ToByte(txtD1.Text, "hex"));
                    TxMsg.Data[2] = (ConvertValue.ToByte(txtD2.Text, "hex"));
                    TxMsg.Data[3] = (ConvertValue.ToByte(txtD3.Text, "hex"));
                    TxMsg.Data[4] = (ConvertValue.ToByte(txtD4.Text, "hex"));
                    TxMsg.Data[5] = (ConvertValue.ToByte(txtD5.Text, "hex"));
                    TxMsg.Data[6] = (ConvertValue.ToByte(txtD6.Text, "hex"));
                    TxMsg.Data[7] = (ConvertValue.ToByte(txtD7.Text, "hex"));
                    WriteMessageHandler.Invoke(TxMsg);
                }
            }
        }

        private void txtD0_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string validChars = "0123456789ABCDEF";
            // Only hex digits and backspace (char 8) get through, and other keys are swallowed.
            // The ID, command and data boxes share this handler.
            if (!validChars.Contains(e.KeyChar.ToString().ToUpper()) & (e.KeyChar !=8)) e.Handled = true;
        }

        private void txtD0_Leave(object sender, System.EventArgs e)
        {
            TextBox text = (TextBox)sender;
            // Pads to two digits when the box loses focus, so "A" becomes "0A".
            text.Text = text.Text.PadLeft(2,'0');
        }




        #endregion

        private void chkExt_CheckedChanged(object sender, System.EventArgs e)
        {
            // Extended IDs are padded to eight digits. Standard IDs are padded to four and keep
            // only the last four, so "00012345" becomes "2345".
            if (chkExt.Checked) txtID.Text = txtID.Text.PadLeft(8, '0');
            else
            {
                txtID.Text = txtID.Text.PadLeft(4, '0');
                //get rid of any leading upper nibbles
                if (txtID.Text.Length > 4) txtID.Text = txtID.Text.Substring(txtID.Text.Length - 4, 4);

            }
        }

        private void txtPeriod_Validated(object sender, System.EventArgs e)
        {
            int period = 200;
            // The button reads "Start" when the period parses as a positive number, otherwise the
            // period is cleared and it reads "Send".
            if (int.TryParse(txtPeriod.Text, out period) && period > 0)
            {
                btnSend.Text = "Start";
            }
            else
            {
                btnSend.Text = "Send";
                txtPeriod.Text = "";
            }
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Stops periodic sending that is still running when the form closes.
                tmrSendMsg.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtDLC = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtD0 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtD1 = new System.Windows.Forms.TextBox();
            this.txtD2 = new System.Windows.Forms.TextBox();
            this.txtD3 = new System.Windows.Forms.TextBox();
            this.txtD4 = new System.Windows.Forms.TextBox();
            this.txtD5 = new System.Windows.Forms.TextBox();
            this.txtD6 = new System.Windows.Forms.TextBox();
            this.txtD7 = new System.Windows.Forms.TextBox();
            this.txtPeriod = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.rbID = new System.Windows.Forms.RadioButton();
            this.rbValretro = new System.Windows.Forms.RadioButton();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.chkExt = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(12, 25);
            this.txtID.MaxLength = 8;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(100, 20);
            this.txtID.TabIndex = 3;
            this.txtID.Text = "00000000";
            this.txtID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtD0_KeyPress);
            // 
            // txtDLC
            // 
            this.txtDLC.Location = new System.Drawing.Point(12, 73);
            this.txtDLC.MaxLength = 1;
            this.txtDLC.Name = "txtDLC";
            this.txtDLC.Size = new System.Drawing.Size(28, 20);
            this.txtDLC.TabIndex = 8;
            this.txtDLC.Text = "8";
            this.txtDLC.TextChanged += new System.EventHandler(this.txtDLC_TextChanged);
            this.txtDLC.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "D&LC:";
            // 
            // txtD0
            // 
            this.txtD0.Location = new System.Drawing.Point(86, 73);
            this.txtD0.MaxLength = 2;
            this.txtD0.Name = "txtD0";
            this.txtD0.Size = new System.Drawing.Size(24, 20);
            this.txtD0.TabIndex = 11;
            this.txtD0.Text = "00";
            this.txtD0.Leave += new System.EventHandler(this.txtD0_Leave);
            this.txtD0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtD0_KeyPress);
            this.txtD0.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(83, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Data (0..7);";
            // 
            // txtD1
            // 
            this.txtD1.Location = new System.Drawing.Point(116, 73);
            this.txtD1.MaxLength = 2;
            this.txtD1.Name = "txtD1";
            this.txtD1.Size = new System.Drawing.Size(24, 20);
            this.txtD1.TabIndex = 12;
            this.txtD1.Text = "00";
            this.txtD1.Leave += new System.EventHandler(this.txtD0_Leave);
            this.txtD1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtD0_KeyPress);
            this.txtD1.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // txtD2
            // 
            this.txtD2.Location = new System.Drawing.Point(146, 73);
            this.txtD2.MaxLength = 2;
            this.txtD2.Name = "txtD2";
            this.txtD2.Size = new System.Drawing.Size(24, 20);
            this.txtD2.TabIndex = 13;
            this.txtD2.Text = "00";
            this.txtD2.Leave += new System.EventHandler(this.txtD0_Leave);
            this.txtD2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtD0_KeyPress);
            this.txtD2.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // txtD3
            // 
            this.txtD3.Location = new System.Drawing.Point(176, 73);
            this.txtD3.MaxLength = 2;
            this.txtD3.Name = "txtD3";
            this.txtD3.Size = new System.Drawing.Size(24, 20);
            this.txtD3.TabIndex = 14;
            this.txtD3.Text = "00";
            this.txtD3.Leave += new System.EventHandler(this.txtD0_Leave);
            this.txtD3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtD0_KeyPress);
            this.txtD3.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // txtD4
            // 
            this.txtD4.Location = new System.Drawing.Point(206, 73);
            this.txtD4.MaxLength = 2;
            this.txtD4.Name = "txtD4";
            this.txtD4.Size = new System.Drawing.Size(24, 20);
            this.txtD4.TabIndex = 15;
            this.txtD4.Text = "00";
            this.txtD4.Leave += new System.EventHandler(this.txtD0_Leave);
            this.txtD4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtD0_KeyPress);
            this.txtD4.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // txtD5
            // 
            this.txtD5.Location = new System.Drawing.Point(236, 73);
            this.txtD5.MaxLength = 2;
            this.txtD5.Name = "txtD5";
            this.txtD5.Size = new System.Drawing.Size(24, 20);
            this.txtD5.TabIndex = 16;
            this.txtD5.Text = "00";
            this.txtD5.Leave += new System.EventHandler(this.txtD0_Leave);
            this.txtD5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtD0_KeyPress);
            this.txtD5.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // txtD6
            // 
            this.txtD6.Location = new System.Drawing.Point(266, 73);
            this.txtD6.MaxLength = 2;
            this.txtD6.Name = "txtD6";
            this.txtD6.Size = new System.Drawing.Size(24, 20);
            this.txtD6.TabIndex = 17;
            this.txtD6.Text = "00";
            this.txtD6.Leave += new System.EventHandler(this.txtD0_Leave);
            this.txtD6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtD0_KeyPress);
            this.txtD6.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // txtD7
            // 
            this.txtD7.Location = new System.Drawing.Point(296, 73);
            this.txtD7.MaxLength = 2;
            this.txtD7.Name = "txtD7";
            this.txtD7.Size = new System.Drawing.Size(24, 20);
            this.txtD7.TabIndex = 18;
            this.txtD7.Text = "00";
            this.txtD7.Leave += new System.EventHandler(this.txtD0_Leave);
            this.txtD7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtD0_KeyPress);
            this.txtD7.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // txtPeriod
            // 
            this.txtPeriod.Location = new System.Drawing.Point(12, 136);
            this.txtPeriod.MaxLength = 8;
            this.txtPeriod.Name = "txtPeriod";
            this.txtPeriod.Size = new System.Drawing.Size(68, 20);
            this.txtPeriod.TabIndex = 20;
            this.txtPeriod.Validated += new System.EventHandler(this.txtPeriod_Validated);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "&Period:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(83, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "ms";
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(245, 134);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 22;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // rbID
            // 
            this.rbID.AutoSize = true;
            this.rbID.Checked = true;
            this.rbID.Location = new System.Drawing.Point(12, 2);
            this.rbID.Name = "rbID";
            this.rbID.Size = new System.Drawing.Size(64, 17);
            this.rbID.TabIndex = 0;
            this.rbID.TabStop = true;
            this.rbID.Text = "&ID (Hex)";
            this.rbID.UseVisualStyleBackColor = true;
            this.rbID.CheckedChanged += new System.EventHandler(this.rbValretro_CheckedChanged);
            // 
            // rbValretro
            // 
            this.rbValretro.AutoSize = true;
            this.rbValretro.Location = new System.Drawing.Point(176, 2);
            this.rbValretro.Name = "rbValretro";
            this.rbValretro.Size = new System.Drawing.Size(169, 17);
            this.rbValretro.TabIndex = 2;
            this.rbValretro.Text = "Command/Destination/Source";
            this.rbValretro.UseVisualStyleBackColor = true;
            this.rbValretro.CheckedChanged += new System.EventHandler(this.rbValretro_CheckedChanged);
            // 
            // txtCommand
            // 
            this.txtCommand.Enabled = false;
            this.txtCommand.Location = new System.Drawing.Point(196, 25);
            this.txtCommand.MaxLength = 2;
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new System.Drawing.Size(35, 20);
            this.txtCommand.TabIndex = 4;
            this.txtCommand.Text = "00";
            this.txtCommand.TextChanged += new System.EventHandler(this.txtCommand_TextChanged);
            this.txtCommand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtD0_KeyPress);
            this.txtCommand.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // txtDestination
            // 
            this.txtDestination.Enabled = false;
            this.txtDestination.Location = new System.Drawing.Point(237, 25);
            this.txtDestination.MaxLength = 2;
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(35, 20);
            this.txtDestination.TabIndex = 5;
            this.txtDestination.Text = "00";
            this.txtDestination.TextChanged += new System.EventHandler(this.txtCommand_TextChanged);
            this.txtDestination.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // txtSource
            // 
            this.txtSource.Enabled = false;
            this.txtSource.Location = new System.Drawing.Point(278, 25);
            this.txtSource.MaxLength = 2;
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(35, 20);
            this.txtSource.TabIndex = 6;
            this.txtSource.Text = "00";
            this.txtSource.TextChanged += new System.EventHandler(this.txtCommand_TextChanged);
            this.txtSource.Enter += new System.EventHandler(this.txtCommand_Enter);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(39, 72);
            this.vScrollBar1.Maximum = 8;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(12, 22);
            this.vScrollBar1.TabIndex = 9;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // chkExt
            // 
            this.chkExt.AutoSize = true;
            this.chkExt.Checked = true;
            this.chkExt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExt.Location = new System.Drawing.Point(82, 3);
            this.chkExt.Name = "chkExt";
            this.chkExt.Size = new System.Drawing.Size(71, 17);
            this.chkExt.TabIndex = 1;
            this.chkExt.Text = "Extended";
            this.chkExt.UseVisualStyleBackColor = true;
            this.chkExt.CheckedChanged += new System.EventHandler(this.chkExt_CheckedChanged);
            // 
            // frmUserCanMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 171);
            this.Controls.Add(this.chkExt);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.rbValretro);
            this.Controls.Add(this.rbID);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtD7);
            this.Controls.Add(this.txtD6);
            this.Controls.Add(this.txtD5);
            this.Controls.Add(this.txtD4);
            this.Controls.Add(this.txtD3);
            this.Controls.Add(this.txtD2);
            this.Controls.Add(this.txtD1);
            this.Controls.Add(this.txtD0);
            this.Controls.Add(this.txtPeriod);
            this.Controls.Add(this.txtDLC);
            this.Controls.Add(this.txtSource);
            this.Controls.Add(this.txtDestination);
            this.Controls.Add(this.txtCommand);
            this.Controls.Add(this.txtID);
            this.Name = "frmUserCanMessage";
            this.Text = "User Defined Message";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
