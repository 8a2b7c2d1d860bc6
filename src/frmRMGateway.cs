/*
 * Drives a CAN exchange that changes a gateway's Profibus address from a typed value. A Set click
 * sends a node-ID request and starts a timer that repeats requests until replies arrive.
 * NewMessageHandler reacts to two kinds of reply: an ID reply starts a settings read, and a
 * settings reply sends the new address and then a store message. Clicking again while the timer
 * runs cancels the exchange.
 */
using System;
using System.Windows.Forms;

namespace MRC
{
    public partial class frmRMGateway : Form
    {
        public delegate MRC.CAN.CANResult WriteMessageDelegate(MRC.CAN.CANMessage MyMsg);
        /// <summary>
        /// All outgoing messages go through this delegate, and each send method below does nothing
        /// while it is null.
        /// </summary>
        public WriteMessageDelegate WriteMessageHandler;
        /// <summary>
        /// 255 means no node ID is known yet, and the timer tick uses this to choose which request
        /// to repeat.
        /// </summary>
        private byte _nodeID=255;
        private byte _PFAddress;
        private byte _GblCycleTime;
        private byte _NewPFAddress;

        public frmRMGateway()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only messages whose type is Request and whose ID has the upper bits 0x1FFFFF00 are
        /// handled, and Data[0] decides whether the message is an ID reply or a settings reply.
        /// </summary>
        public void NewMessageHandler(MRC.CAN.CANMessage NewMsg)
        {
            if ((NewMsg.MsgType == CAN.MsgTypes.Request) && ((NewMsg.ID & 0x1FFFFF00) == 0x1FFFFF00))
            {
                if (NewMsg.Data[0] == 0xAA)
                {
                    // The node ID is the low byte of the ID, so 0x1FFFFF05 gives node 5.
                    _nodeID = (byte)(NewMsg.ID & 0xFF);
                    lblCanNodeID.Text = "CAN NodeID: " + _nodeID.ToString();
                    ReadProfibusDPSettings();
                }
                else if (NewMsg.Data[0] == 0x03)
                {
                    // The timer is stopped before the write so no further read request goes out
                    // once the settings are in hand.
                    tmrRequestID.Enabled=false;
                    _PFAddress = NewMsg.Data[6];
                    _GblCycleTime = NewMsg.Data[7];

                    lblProfibusAddress.Text = "Profibus Address: " + _PFAddress.ToString() + " Cycle Time: " + _GblCycleTime.ToString();

                    // The write and the store are sent back to back, without waiting for any reply
                    // between them.
                    WriteProfibusDPSettings();
                    StoreConfiguration();

                    btnSetAddress.Text = "Set Profi Address";
                }
            }
                
        }

        /// <summary>
        /// The ID request goes to 0x1FFFFFFF with an alternating 0x55/0xAA payload, and the reply
        /// handled above carries 0xAA in Data[0].
        /// </summary>
        private void NodeIDRequest()
        {
            if (WriteMessageHandler != null)
            {
                CAN.CANMessage NewMsg = new CAN.CANMessage();

                NewMsg.MsgType = CAN.MsgTypes.Request;
                NewMsg.ID = 0x1FFFFFFF;
                NewMsg.Len = 8;
                NewMsg.Data[0] = 0x55;
                NewMsg.Data[1] = 0xAA;
                NewMsg.Data[2] = 0x55;
                NewMsg.Data[3] = 0xAA;
                NewMsg.Data[4] = 0x55;
                NewMsg.Data[5] = 0xAA;
                NewMsg.Data[6] = 0x55;
                NewMsg.Data[7] = 0xAA;

                WriteMessageHandler(NewMsg);
            }
        }

        private void ReadProfibusDPSettings()
        {
            if (WriteMessageHandler != null)
            {
                CAN.CANMessage NewMsg = new CAN.CANMessage();

                NewMsg.MsgType = CAN.MsgTypes.Request;
                // Node 5 is addressed as 0x1FFFFF00 + 5 = 0x1FFFFF05.
                NewMsg.ID = (uint)(0x1FFFFF00 + _nodeID);
                NewMsg.Len = 8;
                NewMsg.Data[0] = 0x03;
                NewMsg.Data[1] = 0x00;
                NewMsg.Data[2] = 0x00;
                NewMsg.Data[3] = 0x00;
                NewMsg.Data[4] = 0x00;
                NewMsg.Data[5] = 0x00;
                NewMsg.Data[6] = 0x00;
                NewMsg.Data[7] = 0x00;

                WriteMessageHandler(NewMsg);

            }
        }

        private void WriteProfibusDPSettings()
        {
            if (WriteMessageHandler != null)
            {
                CAN.CANMessage NewMsg = new CAN.CANMessage();

                NewMsg.MsgType = CAN.MsgTypes.Request;
                NewMsg.ID = (uint)(0x1FFFFF00 + _nodeID);
                NewMsg.Len = 8;
                NewMsg.Data[0] = 0x83;
                NewMsg.Data[1] = 0x00;
                NewMsg.Data[2] = 0x00;
                NewMsg.Data[3] = 0x00;
                NewMsg.Data[4] = 0x00;
                NewMsg.Data[5] = 0x00;
                // The address typed when Set was clicked, checked there.
                NewMsg.Data[6] = _NewPFAddress;
                // The cycle time is sent back as it was read, so only the address byte changes.
                NewMsg.Data[7] = _GblCycleTime;

                WriteMessageHandler(NewMsg);

            }

        }

        private void StoreConfiguration()
        {
            if (WriteMessageHandler != null)
            {
                CAN.CANMessage NewMsg = new CAN.CANMessage();

                NewMsg.MsgType = CAN.MsgTypes.Request;
                NewMsg.ID = (uint)(0x1FFFFF00 + _nodeID);
                // Only Data[0] and Data[1] are filled, matching Len 2.
                NewMsg.Len = 2;
                NewMsg.Data[0] = 0x87;
                NewMsg.Data[1] = 0x00;

                WriteMessageHandler(NewMsg);
            }
        }

        private void btnSetAddress_Click(object sender, EventArgs e)
        {
            // While the timer is disabled, a click starts a new exchange; while it is running, a
            // click cancels it.
            if (tmrRequestID.Enabled == false)
            {
                // The address is parsed once here and kept in _NewPFAddress, and text outside 0 to
                // 255 stops the exchange before any message is sent.
                if (!Byte.TryParse(txtProfiBusNode.Text, out _NewPFAddress))
                {
                    MessageBox.Show("Type a Profibus address from 0 to 255.", "Set Profi Address");
                    return;
                }
                btnSetAddress.Text = "Cancel";
                // Resetting to 255 makes the next tick ask for the node ID again instead of
                // reusing an older one.
                _nodeID = 255;
                NodeIDRequest();
                tmrRequestID.Enabled = true;
            }
            else
            {
                tmrRequestID.Enabled = false;
                btnSetAddress.Text = "Set Profi Address";
            }
        }

        private void frmRMGateway_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Repeats whichever request has not yet been answered.
        /// </summary>
        private void tmrRequestID_Tick(object sender, EventArgs e)
        {
            if (_nodeID == 255)
                NodeIDRequest();
            else
                ReadProfibusDPSettings();
        }
    }
}
