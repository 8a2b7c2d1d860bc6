using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MRC.CAN;
using MRC.ECC;

namespace MRC
{
    /// <summary>
    /// Reads locations in one node's memory. Each grid row is one location (Address, Size in
    /// bytes, Radix); Read sends one debug data request per row and the reply carrying the same
    /// sequence number fills that row's Value.
    /// </summary>
    public partial class frmReadRAM : Form
    {
        /// <summary>
        /// A caller supplies WriteMessageHandler to transmit; requests go out only through it.
        /// </summary>
        public delegate CANResult WriteMessageDelegate(CANMessage MyMsg);
        public WriteMessageDelegate WriteMessageHandler;

        private byte _node = 1;
        private byte _seqNo = 1;
        private ExtendedNode _nodeMask;
        // Rows still waiting for their reply, by the sequence number their request carried.
        private Dictionary<byte, DataGridViewRow> _pending = new Dictionary<byte, DataGridViewRow>();

        public frmReadRAM(byte Node)
        {
            InitializeComponent();
            _node = Node;
            _nodeMask = new ExtendedNode(Node);
            this.Text = "Read RAM for node: " + _node.ToString();
        }

        #region Debug data frames

        // Request: PLC to peer on this node's page mask, Data = sequence number, msgDebugDataReq,
        // address (4 bytes, MSB first), size (1, 2 or 4 bytes).
        // Reply: extended ID 00|msgDebugDataResp|00|node, Data = sequence number, then the value
        // (size bytes, MSB first).
        private CANMessage DebugDataRequest(byte SeqNo, uint Address, byte Size)
        {
            CANMessage Request = new CANMessage();
            Request.MsgType = MsgTypes.MSG_EXTENDED;
            Request.ID = _nodeMask.GetMask((_node - 1) / 24);
            Request.Len = 7;
            Request.Data[0] = SeqNo;
            Request.Data[1] = MSG.msgDebugDataReq;
            Request.Data[2] = (byte)(Address >> 24);
            Request.Data[3] = (byte)(Address >> 16);
            Request.Data[4] = (byte)(Address >> 8);
            Request.Data[5] = (byte)Address;
            Request.Data[6] = Size;
            Request.Update();
            return Request;
        }

        private bool DebugDataResponse(CANMessage Msg, out byte SeqNo, out ulong Value)
        {
            SeqNo = Msg.Data[0];
            Value = ConvertValue.ToUint32(Msg, 1, Msg.Len - 1);
            return !Msg.IsPLC2Peer && Msg.Source == _node && Msg.Command == MSG.msgDebugDataResp;
        }

        #endregion

        public void NewMessageHandler(CANMessage NewMsg)
        {
            byte SeqNo;
            ulong Value;
            DataGridViewRow Row;

            if (DebugDataResponse(NewMsg, out SeqNo, out Value) && _pending.TryGetValue(SeqNo, out Row))
            {
                _pending.Remove(SeqNo);
                Row.Tag = Value;
                UpdateRowValue(Row.Index);
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow Row in dgvRAM.Rows)
            {
                if (!Row.IsNewRow && WriteMessageHandler != null)
                {
                    byte SeqNo = GetSeqNo();
                    _pending[SeqNo] = Row;
                    WriteMessageHandler(DebugDataRequest(SeqNo, ConvertValue.ToUint32(Convert.ToString(Row.Cells["Address"].Value)), Convert.ToByte(Row.Cells["Size"].Value)));
                }
            }
        }

        /// <summary>
        /// The Value column is rebuilt from the row Tag, which is null until a reply arrives and
        /// then holds the value as a boxed ulong.
        /// </summary>
        void UpdateRowValue(int row)
        {
            DataGridViewRow Row = dgvRAM.Rows[row];
            if (Row.Tag == null)
            {
                Row.Cells["Value"].Value = "";
            }
            else
            {
                Row.Cells["Value"].Value = DisplayValueAs((ulong)Row.Tag, Convert.ToString(Row.Cells["Radix"].Value), Convert.ToInt32(Row.Cells["Size"].Value));
            }
        }

        /// <summary>
        /// The sequence runs 1, 2 … 254, then 0, 1 …; 0xFF is never returned.
        /// </summary>
        byte GetSeqNo()
        {
            if (_seqNo == 0xFF)
                _seqNo = 0x00;

            return _seqNo++;
        }

        /// <summary>
        /// ByteSize sets the padding width: 2 digits per byte in hex, 8 per byte in binary. Any
        /// other radix gives plain decimal.
        /// </summary>
        string DisplayValueAs(ulong Value, string Radix, int ByteSize)
        {
            string Result;

            if (Radix == "Hex")
            {
                Result = "0x" + Value.ToString("X").PadLeft(ByteSize * 2, '0');
            }
            else if (Radix == "Binary")
            {
                Result = "b" + Convert.ToString((long)Value, 2).PadLeft(ByteSize * 8, '0');
            }
            else
            {
                Result = Value.ToString();
            }

            return Result;
        }

        private void dgvRAM_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //if a size or radix were changed, must update the data value to display correctly
            if (e.RowIndex >= 0 && (dgvRAM.Columns[e.ColumnIndex].Name == "Size" | dgvRAM.Columns[e.ColumnIndex].Name == "Radix"))
            {
                UpdateRowValue(e.RowIndex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog MyDlg = new SaveFileDialog();

            MyDlg.DefaultExt = ".csv";
            MyDlg.Filter = "RAM Values (.csv)|*.csv";

            if (MyDlg.ShowDialog() == DialogResult.OK)
            {
                StreamWriter MyStream = new StreamWriter(MyDlg.FileName, false);
                string stringBuffer;

                foreach (DataGridViewRow Row in dgvRAM.Rows)
                {
                    if (Row.IsNewRow)
                        continue;
                    stringBuffer = string.Empty;
                    foreach (DataGridViewCell Cell in Row.Cells)
                    {
                        stringBuffer += Convert.ToString(Cell.Value) + ",";
                    }

                    try
                    {
                        MyStream.WriteLine(stringBuffer.TrimEnd(','));
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToLongTimeString() + " : frmReadRAM-btnSave_Click (" + ex.Message + ")");
                    }
                }
                MyStream.Close();
            }
        }
    }
}
