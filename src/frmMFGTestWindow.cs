/*
 * Shows one node's manufacturing parameters in a grid and its zone status words in a list, and
 * reads and writes them through handlers the owner assigns. The constructor builds both views from
 * the parameter list and fills them from values the network has already cached. Replies arrive
 * later through UpdateParameter, which updates both views and records the last text read in each
 * grid cell. Write sends only cells whose text differs from that record. While Run-In is checked,
 * a timer re-reads the status range on each tick.
 */
using System;
using System.Windows.Forms;
using MRC.CAN;
using MRC.ECC;

namespace MRC
{
    /// <summary>
    /// Manufacturing run-in test of one node. The grid holds one row per index of each
    /// manufacturing parameter, read and written on request; while Run-In is on, zone status,
    /// warnings and faults (parameters 122 to 124, indexes 1 to 4) are polled and the texts of
    /// their set flags listed.
    /// </summary>
    public partial class frmMFGTestWindow : Form
    {
        /// <summary>
        /// Lower bound of the polled status range; every parameter number from this one up to
        /// ZONE_FAULT_PARAMETER is listed and polled.
        /// </summary>
        private const int ZONE_STATUS_PARAMETER = PARAM.ZoneStatus;
        private const int ZONE_FAULT_PARAMETER = PARAM.ZoneFaults;

        private CANNetwork _can;
        private ParameterList _paramInfo;
        private byte _thisNode;
        /// <summary>
        /// Addresses this node alone; it is passed to every read and write this window makes.
        /// </summary>
        private ExtendedNode _thisNodeMask = new ExtendedNode();
        private DateTime _runInStart;

        /// <summary>
        /// frmMain wires it like the other windows' writers; this window sends no frames of its
        /// own, only parameter reads and writes.
        /// </summary>
        public delegate CANResult WriteMessageDelegate(CANMessage MyMsg);
        public WriteMessageDelegate WriteMessageHandler;

        public delegate byte ReadParameterDelegate(ExtendedNode NodeMask, int Parameter, int Index);
        public ReadParameterDelegate ReadParameterHandler;

        public delegate bool WriteParameterDelegate(ExtendedNode NodeMask, int Parameter, int Index, uint value);
        public WriteParameterDelegate WriteParameterHandler;

        public frmMFGTestWindow(byte Node, CANNetwork CANInfo, ParameterList ParamInfo)
        {
            InitializeComponent();

            _thisNode = Node;
            _thisNodeMask.Node = Node;
            _can = CANInfo;
            _paramInfo = ParamInfo;

            Text = "Node " + Node.ToString() + " Run-In Test";

            foreach (ParameterInfo Param in _paramInfo)
            {
                if (Param.Manufacturing)
                {
                    for (int Index = 1; Index <= Param.NumIndexes; Index++)
                    {
                        // Each row's Tag holds its ParameterInfo, which UpdateParameter, Read and
                        // Write cast back to find the parameter number.
                        dgvParameters.Rows[dgvParameters.Rows.Add(Param.Number, Param.Name, Index, "", Param.UnitOfMeasure)].Tag = Param;
                        ShowCachedValue(Param.Number, Index);
                    }
                }
            }
            // Each list item is keyed "Parameter:Index", for example "123:2", which is the key
            // UpdateParameter uses to find it.
            for (int Parameter = ZONE_STATUS_PARAMETER; Parameter <= ZONE_FAULT_PARAMETER; Parameter++)
            {
                for (int Index = 1; Index <= 4; Index++)
                {
                    lvStatus.Items.Add(Parameter + ":" + Index, _paramInfo[Parameter].Name, -1).SubItems.AddRange(new string[] { Index.ToString(), "" });
                    // The item must exist before this call, because UpdateParameter looks it up by
                    // key.
                    ShowCachedValue(Parameter, Index);
                }
            }
        }

        /// <summary>
        /// Values the network already holds for this node are shown before any new read.
        /// </summary>
        private void ShowCachedValue(int Parameter, int Index)
        {
            ParameterIndexValue Cached = _can[_thisNode].Parameter[(byte)Parameter].Index[Index];
            if (Cached.Set)
            {
                UpdateParameter(_thisNode, (byte)Parameter, (byte)Index, Cached.Value);
            }
        }

        public void NewMessageHandler(CANMessage NewMsg)
        {
            // Frames from other nodes are ignored, so the label shows only when this node last
            // spoke.
            if (NewMsg.Source == _thisNode)
            {
                lblLastMessage.Text = "Last message: " + NewMsg.TimeStamp.ToLongTimeString();
            }
        }

        public void UpdateParameter(byte Node, byte Parameter, byte Index, uint Value)
        {
            if (Node == _thisNode)
            {
                // The flags text goes in the third column, after the name and the index.
                if (Parameter >= ZONE_STATUS_PARAMETER && Parameter <= ZONE_FAULT_PARAMETER && Index >= 1 && Index <= 4)
                {
                    // RuntimeToolTip gives one "<br/>"-ended line per set flag.
                    lvStatus.Items[Parameter + ":" + Index].SubItems[2].Text = _paramInfo[Parameter].BitFlags.RuntimeToolTip(Value).Replace("<br/>", ", ").TrimEnd(',', ' ');
                }
                foreach (DataGridViewRow Row in dgvParameters.Rows)
                {
                    ParameterInfo Param = (ParameterInfo)Row.Tag;
                    if (Param.Number == Parameter && (int)Row.Cells["Index"].Value == Index)
                    {
                        // The cell Tag keeps the text last read, so Write can tell edited values.
                        Row.Cells["Value"].Value = Row.Cells["Value"].Tag = ConvertValue.ToString(Value, Param.DisplayBase, Param.ByteSize);
                    }
                }
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (ReadParameterHandler != null)
            {
                foreach (DataGridViewRow Row in dgvParameters.Rows)
                {
                    // The returned byte is not used; values appear only when UpdateParameter is
                    // later called.
                    ReadParameterHandler(_thisNodeMask, ((ParameterInfo)Row.Tag).Number, (int)Row.Cells["Index"].Value);
                }
            }
        }

        /// <summary>
        /// Only values edited since they were last read are written.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (WriteParameterHandler != null)
            {
                foreach (DataGridViewRow Row in dgvParameters.Rows)
                {
                    // A row never read has a null Tag and an empty Value cell, both giving "", so
                    // it is skipped unless edited.
                    string Entered = Convert.ToString(Row.Cells["Value"].Value);
                    if (Entered != Convert.ToString(Row.Cells["Value"].Tag))
                    {
                        // The Tag is not changed here, so the row still counts as edited, and a
                        // second Write sends it again, until a new value arrives through
                        // UpdateParameter.
                        WriteParameterHandler(_thisNodeMask, ((ParameterInfo)Row.Tag).Number, (int)Row.Cells["Index"].Value, ConvertValue.ToUint32(Entered));
                    }
                }
            }
        }

        private void chkRunIn_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRunIn.Checked == true)
            {
                // The interval is read only when Run-In starts; Convert.ToInt32 throws on
                // non-numeric text, and the Timer rejects values below 1.
                tmrRunIn.Interval = Convert.ToInt32(txtInterval.Text);
                _runInStart = DateTime.Now;
            }
            // The box stays locked while polling, so the interval cannot change during a run.
            txtInterval.Enabled = !chkRunIn.Checked;
            tmrRunIn.Enabled = chkRunIn.Checked;
        }

        private void tmrRunIn_Tick(object sender, EventArgs e)
        {
            // The hh format shows hours within a day only, so after 24 hours the display starts
            // again from 00:00:00.
            lblRunTime.Text = "Run time: " + (DateTime.Now - _runInStart).ToString(@"hh\:mm\:ss");
            if (ReadParameterHandler != null)
            {
                for (int Parameter = ZONE_STATUS_PARAMETER; Parameter <= ZONE_FAULT_PARAMETER; Parameter++)
                {
                    for (int Index = 1; Index <= 4; Index++)
                    {
                        // One read per parameter and index, for example 12 reads per tick when the
                        // range holds three parameters.
                        ReadParameterHandler(_thisNodeMask, Parameter, Index);
                    }
                }
            }
        }
    }
}
