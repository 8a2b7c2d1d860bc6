/*
 * Stands in for the sorting side of a CAN conversation for one node and logs the traffic in a
 * grid. A caller feeds every received frame to NewMessageHandler and may attach
 * WriteMessageHandler to send replies. A divert request from the node gets a path picked from the
 * checked destinations and, while sortation is on, a divert response. A divert confirmation for
 * the configured node gets a one-byte acknowledgement and a decoded status. The logged rows (minus
 * the last column) can be saved as CSV, or cleared. package_path is kept between requests so that
 * two checked destinations alternate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win.UltraWinDataSource;
using MRC.CAN;
using MRC.ECC;

namespace MRC
{
    public partial class frmSortSim : Form
    {
        /// <summary>
        /// Signature of the outbound writer; the CANResult it returns is not inspected here.
        /// </summary>
        public delegate CANResult WriteMessageDelegate(CANMessage MyMsg);
        /// <summary>
        /// Set by the owner of the form; while it is null no response or acknowledgement is sent,
        /// though incoming frames are still logged.
        /// </summary>
        public WriteMessageDelegate WriteMessageHandler;

        /// <summary>
        /// Node this form simulates; replaced by the constructor argument.
        /// </summary>
        private byte _node = 1;
        /// <summary>
        /// Next value handed out by GetSeqNo.
        /// </summary>
        private byte _seqNo = 1;
        /// <summary>
        /// Path chosen for the last divert request; its old value decides which destination comes
        /// next when two are checked.
        /// </summary>
        private byte package_path;

        public frmSortSim(byte Node)
        {
            InitializeComponent();
            _node = Node;
            this.Text = "Sort Sim for node: " + _node.ToString();
            // Starts the grid empty before any frame is logged.
            udsSort.Rows.Clear();

            
        }

        public void NewMessageHandler(CANMessage NewMsg)
        {

            string ConvertedMsg;
            string Time;
            string NewMsgString = "";
            string Data ;
            string Source;
            Time = Data = "";
            
            // Gives the node to match request sources against and the mask used as the response
            // ID.
            ExtendedNode myNode = new ExtendedNode(_node); 

            // Requests from any other node, or other commands, fall through to the confirmation
            // check below.
            if (NewMsg.Source == myNode.Node && NewMsg.Command == MSG.msgPLCDvtReq )
            {

                // Exactly one checked destination with text always wins. byte.Parse throws on text
                // that is not a number from 0 to 255.
                if (chkDest1.Checked == true && chkDest2.Checked == false && chkDest3.Checked == false && txtDest1.Text != "")
                {
                    package_path = byte.Parse(txtDest1.Text);
                }
                else if (chkDest1.Checked == false && chkDest2.Checked == true && chkDest3.Checked == false && txtDest2.Text != "")
                { 
                    package_path = byte.Parse(txtDest2.Text);
                }
                else if (chkDest1.Checked == false && chkDest2.Checked == false && chkDest3.Checked == true && txtDest3.Text != "")
                {
                    package_path = byte.Parse(txtDest3.Text);    
                }
                else if (chkDest1.Checked == true && chkDest2.Checked == true && chkDest3.Checked == false && txtDest1.Text != "" && txtDest2.Text != "")
                {
                    if (package_path == byte.Parse(txtDest1.Text))
                    {
                        package_path = byte.Parse(txtDest2.Text);
                    }
                    else
                    {
                        package_path = byte.Parse(txtDest1.Text);
                    }
                }
                else if (chkDest1.Checked == true && chkDest2.Checked == false && chkDest3.Checked == true && txtDest1.Text != "" && txtDest3.Text != "")
                {
                    if (package_path == byte.Parse(txtDest1.Text))
                    {
                        package_path = byte.Parse(txtDest3.Text);
                    }
                    else
                    {
                        package_path = byte.Parse(txtDest1.Text);
                    }
                }
                else if (chkDest1.Checked == false && chkDest2.Checked == true && chkDest3.Checked == true && txtDest2.Text != "" && txtDest3.Text != "")
                {
                    if (package_path == byte.Parse(txtDest2.Text))
                    {
                        package_path = byte.Parse(txtDest3.Text);
                    }
                    else
                    {
                        package_path = byte.Parse(txtDest2.Text);
                    }
                }
                else
                {
                    // Used when nothing is checked, all three are checked, or a needed box is
                    // empty.
                    package_path = 0x24;
                }

                    // Shows the low byte of the ID, then the second byte; ID 0x00120305 gives
                    // "5->3".
                    Source = ((NewMsg.ID & 0xFF)).ToString() + "->" + (((NewMsg.ID & 0xFF00) >> 8)).ToString();

                    

                    

                    //Now add the new message at the end of the grid
                    UltraDataRow NewRow = udsSort.Rows.Add();

                    // Only milliseconds are zero-padded, so 9:05:07.042 shows as "9:5:7.042".
                    Time = System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString() + "." + System.DateTime.Now.Millisecond.ToString().PadLeft(3, '0');
                    NewRow.SetCellValue(0, Time);

                    ConvertedMsg = String.Format("{0:X8}h", NewMsg.ID);
                    NewRow.SetCellValue(1, ConvertedMsg);


                    NewRow.SetCellValue(2, "Divert Request");

                    

                    NewRow.SetCellValue(3, Source);
                    NewRow.SetCellValue(4, NewMsg.Len);


                    // At most eight data cells exist (columns 5 to 12), so longer lengths are cut
                    // off.
                    for (int x = 0; ((x < NewMsg.Len) & (x < 8)); x++)
                    {
                        NewRow.SetCellValue(5 + x, String.Format("{0:X2} ", NewMsg.Data[x]));
                        Data += String.Format("{0:X2} ", NewMsg.Data[x]) + '\t';
                    }

                    for (int x = NewMsg.Len; x < 8; x++)
                    {
                        Data += '\t';
                    }

                    //decode known messages
                    

                    NewMsgString = AddProductIDString(NewMsg.Data[2], NewMsg.Data[1]);
                    
                    Time += '\t' + Data;
                    NewRow.SetCellValue(13, NewMsgString);
                    Time += NewMsgString;


                if ((WriteMessageHandler != null) && (chkSortationEnable.Checked == true))
                {

                    CANMessage ConfResponse = new CANMessage();
                    ConfResponse.MsgType = MsgTypes.MSG_EXTENDED;
                    // Integer division groups nodes by 24: nodes 1 to 24 use mask 0, node 25 uses
                    // mask 1.
                    ConfResponse.ID = myNode.GetMask((_node - 1) / 24);
                    ConfResponse.Len = 5;
                    // Data[0] is echoed, Data[1] carries the response command, Data[2] and Data[3]
                    // repeat the request's ID bytes, and Data[4] holds the chosen path.
                    ConfResponse.Data[0] = NewMsg.Data[0];
                    ConfResponse.Data[1] = MSG.msgPLCDvtResp;
                    ConfResponse.Data[2] = NewMsg.Data[1];
                    ConfResponse.Data[3] = NewMsg.Data[2];
                    ConfResponse.Data[4] = package_path;

                    //Now add the new message at the end of the grid
                    UltraDataRow NewRow_two = udsSort.Rows.Add();

                    Time = System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString() + "." + System.DateTime.Now.Millisecond.ToString().PadLeft(3, '0');
                    NewRow_two.SetCellValue(0, Time);

                    ConvertedMsg = String.Format("{0:X8}h", ConfResponse.ID);
                    NewRow_two.SetCellValue(1, ConvertedMsg);


                    NewRow_two.SetCellValue(2, "Divert Response");



                    // The response row reuses the request's source text.
                    NewRow_two.SetCellValue(3, Source);
                    NewRow_two.SetCellValue(4, ConfResponse.Len);


                    for (int x = 0; ((x < ConfResponse.Len) & (x < 8)); x++)
                    {
                        NewRow_two.SetCellValue(5 + x, String.Format("{0:X2} ", ConfResponse.Data[x]));
                        Data += String.Format("{0:X2} ", ConfResponse.Data[x]) + '\t';
                    }

                    for (int x = ConfResponse.Len; x < 8; x++)
                    {
                        Data += '\t';
                    }

                    //decode known messages


                    NewMsgString = AddProductIDString(ConfResponse.Data[3], ConfResponse.Data[2]);

                    NewMsgString += " Path:0x" + String.Format("{0:X2}", ConfResponse.Data[4]);
                    Time += '\t' + Data;
                    NewRow_two.SetCellValue(13, NewMsgString);
                    Time += NewMsgString;
                    // Sent only after the row is logged, and only while sortation is enabled.
                    WriteMessageHandler.Invoke(ConfResponse);
                }
                    // auto scroll to bottom
                ug_sort.ActiveRow = ug_sort.Rows[ug_sort.Rows.Count - 1];
                // Returning here keeps a request from also being tested as a confirmation.
                return;
            }
            // The checkbox and the command are tested before Byte.Parse reads txtDvtCnfNode, so
            // its text matters only for a divert confirmation while the option is on. The command
            // is taken from the third byte of the ID.
            if (chkDvtConfNode.Checked == true && ((NewMsg.ID >> 16) & 0xFF) == MSG.msgPLCDvtCnf && (NewMsg.ID & 0xFF) == Byte.Parse(txtDvtCnfNode.Text))
            {
                CANMessage ConfResponse = new CANMessage();
                ConfResponse.MsgType = MsgTypes.MSG_EXTENDED;
                // The node is placed in the second byte behind 0x50; node 4 gives 0x500400.
                ConfResponse.ID = (uint)(0x5000 | Byte.Parse(txtDvtCnfNode.Text)) << 8;
                ConfResponse.Len = 1;
                ConfResponse.Data[0] = NewMsg.Data[0];

                // Here the acknowledgement goes out before the row is logged, and only when a
                // writer is attached. It echoes only Data[0].
                if (WriteMessageHandler != null)
                    WriteMessageHandler.Invoke(ConfResponse);

                Source = ((NewMsg.ID & 0xFF)).ToString() + "->" + (((NewMsg.ID & 0xFF00) >> 8)).ToString();

                //Now add the new message at the end of the grid
                UltraDataRow NewRow = udsSort.Rows.Add();

                Time = System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString() + "." + System.DateTime.Now.Millisecond.ToString().PadLeft(3, '0');
                NewRow.SetCellValue(0, Time);

                ConvertedMsg = String.Format("{0:X8}h", NewMsg.ID);
                NewRow.SetCellValue(1, ConvertedMsg);


                NewRow.SetCellValue(2, "Divert Confirmation");



                NewRow.SetCellValue(3, Source);
                NewRow.SetCellValue(4, NewMsg.Len);


                for (int x = 0; ((x < NewMsg.Len) & (x < 8)); x++)
                {
                    NewRow.SetCellValue(5 + x, String.Format("{0:X2} ", NewMsg.Data[x]));
                    Data += String.Format("{0:X2} ", NewMsg.Data[x]) + '\t';
                }

                for (int x = NewMsg.Len; x < 8; x++)
                {
                    Data += '\t';
                }



                NewMsgString = AddProductIDString(NewMsg.Data[2], NewMsg.Data[1]); ;

                // Data[4] and Data[5] are read whatever Len says.
                NewMsgString += " IntPath:0x" + String.Format("{0:X2}", NewMsg.Data[4]);
                NewMsgString += " ActPath:0x" + String.Format("{0:X2}", NewMsg.Data[5]);

                NewMsgString += " Status: ";
                // Zero means no flags. Otherwise each set bit appends its name, so 0x05 gives
                // "MinGap NoDvtResponse ".
                if (NewMsg.Data[3] == 0)
                {
                    NewMsgString += "Good";
                }
                else
                {
                    if ((NewMsg.Data[3] & 0x01) > 0)
                    {
                        NewMsgString += "MinGap ";
                    }

                    if ((NewMsg.Data[3] & 0x02) > 0)
                    {
                        NewMsgString += "Switched2Default ";
                    }
                    if ((NewMsg.Data[3] & 0x04) > 0)
                    {
                        NewMsgString += "NoDvtResponse ";
                    }
                    if ((NewMsg.Data[3] & 0x08) > 0)
                    {
                        NewMsgString += "InvalidPLCData ";
                    }
                    if ((NewMsg.Data[3] & 0x10) > 0)
                    {
                        NewMsgString += "MisDivert ";
                    }
                    if ((NewMsg.Data[3] & 0x20) > 0)
                    {
                        NewMsgString += "Unexpected ";
                    }
                    if ((NewMsg.Data[3] & 0x40) > 0)
                    {
                        NewMsgString += "LateOrMissingResponse ";
                    }
                    if ((NewMsg.Data[3] & 0x80) > 0)
                    {
                        NewMsgString += "MUZError";
                    }
                }
                Time += '\t' + Data;
                NewRow.SetCellValue(13, NewMsgString);
                Time += NewMsgString;

                // auto scroll to bottom
                ug_sort.ActiveRow = ug_sort.Rows[ug_sort.Rows.Count - 1];
            }
       }

        /// <summary>
        /// Shows a row's Tag in column 3, or empty text when there is none.
        /// </summary>
        void UpdateRowValue(int row)
        {
            if (udsSort.Rows[row].Tag == null)
            {
                udsSort.Rows[row].SetCellValue(3, "");
            }
            else
            {
                // The unboxing cast throws if the Tag holds anything but a ulong.
                ulong MyValue = (ulong)udsSort.Rows[row].Tag;
                udsSort.Rows[row].SetCellValue(3, MyValue);

            }
        }

        /// <summary>
        /// Returns the current number and then increments it. 0xFF is turned into 0 before it is
        /// returned, so the values run 1 to 0xFE, then 0, 1, and so on.
        /// </summary>
        byte GetSeqNo()
        {
            if (_seqNo == 0xFF)
                _seqNo = 0x00;

            return _seqNo++;
        }


        /// <summary>
        /// Formats a value as hex, binary or decimal, padded to the given byte width.
        /// </summary>
        string DisplayValueAs(ulong Value, string Radix, int ByteSize)
        {
            string Result;

            if (Radix == "Hex")
            {
                // Pads to two digits per byte: 0x1A with ByteSize 2 gives "0x001A".
                Result = "0x" + Value.ToString("X").PadLeft(ByteSize * 2, '0');
            }
            else if (Radix == "Binary")
            {
                // Values above long.MaxValue become negative here and print as 64-bit two's
                // complement.
                Result = "b" + Convert.ToString((long)Value, 2).PadLeft(ByteSize * 8, '0');
            }
            else
            {
                // Any other radix, null included, gives plain decimal.
                Result = Value.ToString();
            }

            return Result;
        }

        /// <summary>
        /// Builds the "ID:" text from a product ID whose high byte's upper nibble marks the
        /// scanner.
        /// </summary>
        string AddProductIDString(byte IDByte1, byte IDByte0)
        {
            string Result = "ID:";

            // An upper nibble of 0xF marks the ID as unexpected and suppresses the scanner part.
            if ((IDByte1 & 0xF0) == 0xF0)
            {
                Result += "Unexpected(" + IDByte0.ToString() + ")";
            }
            else
            {
                Result += IDByte0.ToString();
                if ((IDByte1 & 0xF0) > 0)
                {
                    // Prints the masked nibble as a decimal number, not its index: IDByte1 0x21
                    // with IDByte0 7 gives "ID:7 Scanner:32".
                    Result += " Scanner:" + Convert.ToString(IDByte1 & 0xF0);
                }
                
            }

            return Result;
            
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog MyDlg = new SaveFileDialog();

            MyDlg.DefaultExt = ".csv";
            MyDlg.Filter = "Sorter Messages (.csv)|*.csv"; ;

            DialogResult result = MyDlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Overwrites any existing file.
                StreamWriter MyStream = new StreamWriter(MyDlg.FileName, false);
                string stringBuffer;

                for (int y = 0; y < udsSort.Rows.Count; y++)
                {
                    stringBuffer = string.Empty;
                    // Stops one short of the column count, so the last column, Message, is not
                    // written.
                    for (int x = 0; x < udsSort.Band.Columns.Count - 1; x++)
                    {
                        stringBuffer += udsSort.Rows[y].GetCellValue(x).ToString() + ",";
                    }

                    try
                    {
                        // TrimEnd also removes the commas of trailing empty cells, so lines can
                        // have fewer fields.
                        MyStream.WriteLine(stringBuffer.TrimEnd(','));
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToLongTimeString() + " : frmReadRAM-btnSave_Click (" + ex.Message + ")");
                        MessageBox.Show(ex.Message, "Save Sorter Messages");
                        // Stops at the first failed line; the rows already written stay in the
                        // file.
                        break;
                    }
                }
                // The stream is closed after all rows, or after the first line that failed. Closing
                // writes what is still buffered, so a full disk can fail there as well.
                try
                {
                    MyStream.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Save Sorter Messages");
                }
            }
        }

        private void frmSortSim_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < ug_sort.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // Disables the sort indicator on each column of the first band.
                ug_sort.DisplayLayout.Bands[0].Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }
        }

        private void ug_sort_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            //let's update the data item
            udsSort.Rows[e.Cell.Row.Index].SetCellValue(e.Cell.Column.Index, e.Cell.Text);

            //if a size or other were changed, must update the data value to display correctly
            if (e.Cell.Column.Key == "Size" | e.Cell.Column.Key == "Radix")
            {
                Console.WriteLine(udsSort.Rows[e.Cell.Row.Index].GetCellValue(e.Cell.Column.Index).ToString() + ":" + e.Cell.Text);
                // Only columns keyed "Size" or "Radix" refresh column 3 from the row's Tag.
                UpdateRowValue(e.Cell.Row.Index);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Removes every logged row. package_path is left as it is, so alternation continues
            // from the last path chosen.
            udsSort.Rows.Clear();
        }
    }
}
