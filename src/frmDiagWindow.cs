/*
 * Shows the diagnostic state of one CAN node in a window. It has a grid of zone status, warning
 * and fault bits, four status lamps and, for ECC boards, motor currents and supply voltage. Grid
 * rows are built from the bit flags that the parameter list gives for each zone parameter, and
 * each row keeps the parameter number and bit mask it tests. Replies reach the form through
 * UpdateParameter, which lights or clears grid cells and feeds the lamps and analog labels. Reads
 * go out through ReadParameterHandler, which the owner sets, either from the Read button or from a
 * timer while polling is checked. The board type is first guessed from the node number and can be
 * replaced by the type the board reports, which rebuilds the grid.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MRC.CAN;
using MRC.ECC;

namespace MRC
{
    public class frmDiagWindow : Form
    {
        /// <summary>
        /// Index 1 of this parameter drives the four status lamps; index 2 carries the board type
        /// in its top byte.
        /// </summary>
        private const int DIAGNOSTIC_STATUS_PARAMETER = 121;
        private const int ZONE_STATUS_PARAMETER = PARAM.ZoneStatus;
        private const int ZONE_WARNING_PARAMETER = PARAM.ZoneWarning;
        private const int ZONE_FAULT_PARAMETER = PARAM.ZoneFaults;
        /// <summary>
        /// Indices 1 to 4 of the current parameter each fill one motor current label; only index 1
        /// of the voltage parameter is read and shown.
        /// </summary>
        private const int A2D_CURRENT_PARAMETER = 34;
        private const int A2D_VOLTAGE_PARAMETER = 35;

        private CANNetwork _can;
        private ParameterList _paramInfo;

        /// <summary>
        /// The values sit in the top byte of a 32-bit word, so UpdateParameter can compare them
        /// directly with the masked top byte of diagnostic status index 2.
        /// </summary>
        public enum DeviceType
        {
            ECC = 0x01000000,
            EDM_IO = 0x03000000,
        }

        /// <summary>
        /// Starts at 0, which matches neither member, so the first assignment through
        /// ThisDeviceType always builds the grid.
        /// </summary>
        private DeviceType _deviceType;
        private byte _thisNode;
        /// <summary>
        /// Node mask passed to every read, holding only this window's node.
        /// </summary>
        private ExtendedNode _thisNodeMask = new ExtendedNode();
        /// <summary>
        /// Set while a timer-driven read runs, so ticks that arrive during it are skipped.
        /// </summary>
        private bool _polling;

        /// <summary>
        /// Supplied by the owner; ReadBoardStatus sends nothing while ReadParameterHandler is null.
        /// </summary>
        public delegate byte ReadParameterDelegate(ExtendedNode NodeMask, int Parameter, int Index);
        public ReadParameterDelegate ReadParameterHandler;

        public delegate bool WriteParameterDelegate(ExtendedNode NodeMask, int Parameter, int Index, uint value);
        public WriteParameterDelegate WriteParameterHandler;

        public frmDiagWindow(byte Node, CANNetwork CANInfo, ParameterList ParamInfo)
        {
            InitializeComponent();

            _thisNode = Node;
            _thisNodeMask.Node = Node;

            _can = CANInfo;
            _paramInfo = ParamInfo;

            Text = "Node " + Node.ToString() + " Diagnostic Window";

            // Nodes 72 and below start as ECC, 73 and up as EDM_IO, until the board reports its
            // own type.
            if (Node > 72)
            {
                ThisDeviceType = DeviceType.EDM_IO;
            }
            else
            {
                ThisDeviceType = DeviceType.ECC;
            }
        }

        public DeviceType ThisDeviceType
        {
            get { return _deviceType; }
            set
            {
                // Only a real change rebuilds, because every rebuild clears all rows and any
                // colours already lit. ECC gets fault rows and the analog group, while EDM_IO
                // hides the group and gets no fault rows. A type outside the enum leaves the group
                // as it was and gets warning and status rows only.
                if (value != _deviceType)
                {
                    _deviceType = value;
                    udsData.Rows.Clear();
                    if (_deviceType == DeviceType.ECC)
                    {
                        grpECCAnalog.Visible = true;
                        AddZoneFaultIndicators();
                    }
                    else if (_deviceType == DeviceType.EDM_IO)
                    {
                        grpECCAnalog.Visible = false;
                    }
                    AddWarningIndicators();
                    AddZoneStatusIndicators();
                }
            }
        }

        private void AddZoneStatusIndicators()
        {
            // These are passed to AddStatusRow in its on-background, on-foreground order, so a lit
            // status cell is lime with black text.
            Color ForeColorOn = Color.Lime;
            Color BackColorOff = Color.Black;
            foreach (ParameterBitInfo Info in _paramInfo[ZONE_STATUS_PARAMETER].BitFlags)
            {
                // Bit position across the parameter's bytes; for example byte 1, bit 3 gives
                // offset 11 and mask 0x800. All four Index cells of the row show the description.
                int offset = Info.ByteNumber * 8 + Info.BitNumber;
                AddStatusRow("Status", ZONE_STATUS_PARAMETER, (uint)(1 << offset), Info.Description, 4, ForeColorOn, BackColorOff);
            }
        }

        private void AddWarningIndicators()
        {
            Color ForeColorOn = Color.Orange;
            Color BackColorOff = Color.Black;
            foreach (ParameterBitInfo Info in _paramInfo[ZONE_WARNING_PARAMETER].BitFlags)
            {
                int offset = Info.ByteNumber * 8 + Info.BitNumber;
                // Warning flags in bytes 0 and 1 put their description only in the Index 1 cell;
                // flags in later bytes fill all four, so only those show text at indices 2 to 4.
                AddStatusRow("Warning", ZONE_WARNING_PARAMETER, (uint)(1 << offset), Info.Description, (Info.ByteNumber < 2 ? 1 : 4), ForeColorOn, BackColorOff);
            }
        }

        /// <summary>
        /// Fault rows are built only for ECC boards; a lit fault cell is red with white text.
        /// </summary>
        private void AddZoneFaultIndicators()
        {
            Color ForeColorOn = Color.Red;
            Color BackColorOff = Color.White;
            foreach (ParameterBitInfo Info in _paramInfo[ZONE_FAULT_PARAMETER].BitFlags)
            {
                int offset = Info.ByteNumber * 8 + Info.BitNumber;
                AddStatusRow("Fault", ZONE_FAULT_PARAMETER, (uint)(1 << offset), Info.Description, 4, ForeColorOn, BackColorOff);
            }
        }

        /// <summary>
        /// Builds a small StatusLabel with the given mask and on colours and fixed dark gray and
        /// white off colours, adds it to both the list and the group, and returns it.
        /// </summary>
        private StatusLabel AddLabel(System.Collections.ArrayList al, GroupBox grp, String StatusText, int x, int y, int width, int height, uint mask, Color BackGroundOn, Color ForeGroundOn)
        {
            StatusLabel sl = new StatusLabel();
            sl.Text = StatusText;
            sl.Mask = mask;
            sl.Location = new Point(x, y);
            sl.Size = new Size(width, height);
            sl.BackColorOn = BackGroundOn;
            sl.ForeColorOn = ForeGroundOn;
            sl.BackColorOff = Color.DarkGray;
            sl.ForeColorOff = Color.White;
            sl.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)8, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            al.Add(sl);
            grp.Controls.Add(sl);

            return sl;
        }

        /// <summary>
        /// Type, Parameter and Mask are what UpdateParameter reads back: it matches Parameter
        /// against a reply, tests Mask against the value and copies the Type cell colours. Index
        /// cells past NumberIndex stay empty.
        /// </summary>
        private void AddStatusRow(String Type, int Parameter, uint Mask, String StatusText, int NumberIndex, Color BackGroundOn, Color ForeGroundOn)
        {
            Infragistics.Win.UltraWinDataSource.UltraDataRow dr = udsData.Rows.Add();
            dr.SetCellValue("Type", Type);
            // The whole row starts in the off colours. The Type cell alone holds the on colours,
            // which UpdateParameter copies into lit cells. As there, the grid row is found by list
            // index, because a sorted grid shows its rows in another order.
            ugStatus.Rows.GetRowWithListIndex(dr.Index).CellAppearance.BackColor = Color.DarkGray;
            ugStatus.Rows.GetRowWithListIndex(dr.Index).CellAppearance.ForeColor = Color.White;
            ugStatus.Rows.GetRowWithListIndex(dr.Index).Cells["Type"].Appearance.BackColor = BackGroundOn;
            ugStatus.Rows.GetRowWithListIndex(dr.Index).Cells["Type"].Appearance.ForeColor = ForeGroundOn;
            dr.SetCellValue("Parameter", Parameter);
            dr.SetCellValue("Mask", Mask);
            for (int i = 0; i < NumberIndex; i++)
            {
                dr.SetCellValue("Index " + Convert.ToString(i + 1), StatusText);
            }
        }

        /// <summary>
        /// The label is 24 pixels wide, with its text at the bottom, and is placed so its centre
        /// falls on x.
        /// </summary>
        private Label ButtonLabel(String LabelText, int x, int y)
        {
            Label l = new Label();
            l.Text = LabelText;
            l.Font = new Font(System.Drawing.FontFamily.GenericSansSerif, 8, FontStyle.Bold);
            l.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            l.Size = new Size(24, l.Height);
            l.Location = new Point(x - (l.Width / 2), y);
            Controls.Add(l);

            return l;
        }

        /// <summary>
        /// Replays values already held for this node, so the grid is correct on opening, before any
        /// new read.
        /// </summary>
        private void frmDiagWindow_Load(object sender, EventArgs e)
        {
            ugStatus.DisplayLayout.Bands[0].Columns["Type"].Hidden = false;
            // Covers every parameter number from zone status to zone fault inclusive, at indices 1
            // to 4; only values marked Set are replayed.
            for (byte parm = ZONE_STATUS_PARAMETER; parm <= ZONE_FAULT_PARAMETER; parm++)
            {
                for (byte ind = 1; ind < 5; ind++)
                {
                    if (_can[_thisNode].Parameter[parm].Index[ind].Set == true)
                    {
                        UpdateParameter(_thisNode, parm, ind, _can[_thisNode].Parameter[parm].Index[ind].Value);
                    }
                }
            }
            // Resized after the replay so the Type column fits all rows.
            ugStatus.DisplayLayout.Bands[0].Columns["Type"].AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ugStatus.DisplayLayout.Bands[0].Columns["Type"].PerformAutoResize();
        }
        public void NewMessageHandler(MRC.CAN.CANMessage NewMsg)
        {
            if (NewMsg.MsgType == MsgTypes.DIRECTED_HIGH_PRIORITY && (NewMsg.Destination == _thisNode | NewMsg.Command == 16))
            {
                if (NewMsg.ID == 32 && NewMsg.Destination == _thisNode)
                    return;
            }
        }

        /// <summary>
        /// Replies for other nodes are ignored. Grid cells are updated first, for any parameter, so
        /// the returns in the ECC branch below never skip them.
        /// </summary>
        public void UpdateParameter(byte Node, byte Parameter, byte Index, uint Value)
        {
            if (Node == _thisNode)
            {
                // Index picks one of the four grid columns, Index 1 to Index 4.
                String Ind = "Index " + Index.ToString();
                Infragistics.Win.UltraWinGrid.UltraGridRow row;
                foreach (Infragistics.Win.UltraWinDataSource.UltraDataRow dr in udsData.Rows)
                {
                    if ((int)dr.GetCellValue("Parameter") == Parameter)
                    {
                        row = ugStatus.Rows.GetRowWithListIndex(dr.Index);
                        // A cell is lit when any bit of the row's mask is set in the value. For
                        // example, mask 0x800 with value 0x0900 gives 0x800 and lights the cell,
                        // while value 0x0700 gives 0 and clears it.
                        if ((Value & (uint)dr.GetCellValue("Mask")) > 0)
                        {
                            row.Cells[Ind].Appearance.BackColor = row.Cells["Type"].Appearance.BackColor;
                            row.Cells[Ind].Appearance.ForeColor = row.Cells["Type"].Appearance.ForeColor;
                        }
                        else
                        {
                            row.Cells[Ind].Appearance.BackColor = Color.DarkGray;
                            row.Cells[Ind].Appearance.ForeColor = Color.White;
                        }
                    }
                }

                if (Parameter == DIAGNOSTIC_STATUS_PARAMETER && Index == 1)
                {
                    // All four lamps get the whole value; each has its own mask, 1, 2, 4 or 8, set
                    // in the designer.
                    lbl24V.Value = Value;
                    lbl48V.Value = Value;
                    lblBoardTemp.Value = Value;
                    lblChainInput.Value = Value;
                }
                else if (Parameter == DIAGNOSTIC_STATUS_PARAMETER && Index == 2)
                {
                    // Only the top byte is compared. For example, 0x03001234 masks to 0x03000000,
                    // which is EDM_IO, and if the window showed ECC the grid is rebuilt.
                    if ((uint)_deviceType != (Value & 0xFF000000))
                    {
                        ThisDeviceType = (DeviceType)(Value & 0xFF000000);
                    }
                }
                else if (_deviceType == DeviceType.ECC)
                {
                    // Parameter 32 index 1 is read for ECC boards, but nothing here displays it.
                    if (Parameter == 32 && Index == 1)
                    {
                        return;
                    }
                    if (Parameter == A2D_CURRENT_PARAMETER)
                    {
                        // Scaled so 255 counts give 10; for example 51 gives 2. An index outside 1
                        // to 4 falls through and changes nothing.
                        double current = Value / 255.0 * 10.0;
                        switch (Index)
                        {
                            case 1:
                                lblCurrent1.Text = current.ToString();
                                return;
                            case 2:
                                lblCurrent2.Text = current.ToString();
                                return;
                            case 3:
                                lblCurrent3.Text = current.ToString();
                                return;
                            case 4:
                                lblCurrent4.Text = current.ToString();
                                return;
                        }
                    }
                    if (Parameter == A2D_VOLTAGE_PARAMETER && Index == 1)
                    {
                        // Scale 0.384 per count, for example 100 gives 38.4 VDC. The bar stops at
                        // its maximum of 58, reached near a raw value of 151.
                        vbVoltage.Value = Math.Min((int)(Value * 0.384), vbVoltage.Maximum);
                        lblVoltage.Text = Convert.ToString(Value * 0.384) + " VDC";
                    }
                }
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadBoardStatus();
        }

        void Wait()
        {
            // This pumps the message loop for about 50 ms, so replies and UI events are handled
            // while the reads are spaced out. It loops until the clock passes start plus 50 ms.
            DateTime start = DateTime.Now;
            while (DateTime.Now.CompareTo(start.AddMilliseconds(50)) < 1)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Groups of reads are spaced by Wait so replies can arrive and be handled between them.
        /// The order is diagnostic status, warnings, zone status, then the ECC-only groups.
        /// </summary>
        private void ReadBoardStatus()
        {
            if (ReadParameterHandler != null)
            {
                // Only index 1 of diagnostic status, the lamp bits, is requested here; this method
                // does not read the board type in index 2.
                ReadParameterHandler(_thisNodeMask, DIAGNOSTIC_STATUS_PARAMETER, 1);
                Wait();

                ReadParameterHandler(_thisNodeMask, ZONE_WARNING_PARAMETER, 1);
                ReadParameterHandler(_thisNodeMask, ZONE_WARNING_PARAMETER, 2);
                ReadParameterHandler(_thisNodeMask, ZONE_WARNING_PARAMETER, 3);
                ReadParameterHandler(_thisNodeMask, ZONE_WARNING_PARAMETER, 4);
                Wait();
                // Both board types have zone status rows, so status is read for either.
                ReadParameterHandler(_thisNodeMask, ZONE_STATUS_PARAMETER, 1);
                ReadParameterHandler(_thisNodeMask, ZONE_STATUS_PARAMETER, 2);
                ReadParameterHandler(_thisNodeMask, ZONE_STATUS_PARAMETER, 3);
                ReadParameterHandler(_thisNodeMask, ZONE_STATUS_PARAMETER, 4);
                Wait();
                // Fault, parameter 32, current and voltage reads go only to ECC boards, matching
                // the fault rows and analog group built for that type.
                if (_deviceType == DeviceType.ECC)
                {
                    ReadParameterHandler(_thisNodeMask, ZONE_FAULT_PARAMETER, 1);
                    ReadParameterHandler(_thisNodeMask, ZONE_FAULT_PARAMETER, 2);
                    ReadParameterHandler(_thisNodeMask, ZONE_FAULT_PARAMETER, 3);
                    ReadParameterHandler(_thisNodeMask, ZONE_FAULT_PARAMETER, 4);
                    Wait();

                    ReadParameterHandler(_thisNodeMask, 32, 1);
                    Wait();

                    ReadParameterHandler(_thisNodeMask, A2D_CURRENT_PARAMETER, 1);
                    ReadParameterHandler(_thisNodeMask, A2D_CURRENT_PARAMETER, 2);
                    ReadParameterHandler(_thisNodeMask, A2D_CURRENT_PARAMETER, 3);
                    ReadParameterHandler(_thisNodeMask, A2D_CURRENT_PARAMETER, 4);
                    Wait();

                    ReadParameterHandler(_thisNodeMask, A2D_VOLTAGE_PARAMETER, 1);
                    Wait();
                }
            }
        }

        private void tmrPoll_Tick(object sender, EventArgs e)
        {
            // Wait pumps the message loop, so a tick can come while a read is under way; it is
            // skipped instead of starting a read inside that read.
            if (_polling)
                return;
            _polling = true;
            ReadBoardStatus();
            _polling = false;
        }

        private void chkPoll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPoll.Checked == true)
            {
                // An interval that is not a positive whole number of milliseconds leaves polling
                // off: the poll box is unchecked again, which runs this handler once more.
                int interval;
                if (!int.TryParse(txtInterval.Text, out interval) || interval <= 0)
                {
                    chkPoll.Checked = false;
                    return;
                }
                // For example, the text 250 polls every 250 ms.
                tmrPoll.Interval = interval;
            }
            // While polling, the interval box is locked; unchecking unlocks it and stops the
            // timer.
            txtInterval.Enabled = !chkPoll.Checked;
            tmrPoll.Enabled = chkPoll.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Type, Parameter and Mask grid columns start hidden, and Load shows
        /// Type. The data source gives Parameter type int and Mask type uint, which the unboxing
        /// casts in UpdateParameter must match exactly. The lamps get masks 1, 2, 4 and 8, Chain
        /// Input has its on and off colours the other way round from the rest, and the voltage bar
        /// has a maximum of 58.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label33;
            System.Windows.Forms.Label label28;
            System.Windows.Forms.Label label23;
            System.Windows.Forms.Label label19;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label5;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Parameter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Mask");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Index 1");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Index 2");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Index 3");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Index 4");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Parameter");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Mask");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Index 1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Index 2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Index 3");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Index 4");
            this.tmrPoll = new System.Windows.Forms.Timer(this.components);
            this.chkPoll = new System.Windows.Forms.CheckBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.grpECCAnalog = new System.Windows.Forms.GroupBox();
            this.vbVoltage = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.label36 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblCurrent4 = new System.Windows.Forms.Label();
            this.lblCurrent3 = new System.Windows.Forms.Label();
            this.lblCurrent2 = new System.Windows.Forms.Label();
            this.lblCurrent1 = new System.Windows.Forms.Label();
            this.lblTHMFeedback = new System.Windows.Forms.Label();
            this.lblVoltage = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.m_ioActualVoltV = new System.Windows.Forms.Label();
            this.ugStatus = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.udsData = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.lblBoardTemp = new StatusLabel();
            this.lbl48V = new StatusLabel();
            this.lbl24V = new StatusLabel();
            this.lblChainInput = new StatusLabel();
            label33 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            this.grpECCAnalog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsData)).BeginInit();
            this.SuspendLayout();
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(301, 80);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(41, 13);
            label33.TabIndex = 40;
            label33.Text = "Current";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(255, 80);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(41, 13);
            label28.TabIndex = 40;
            label28.Text = "Current";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(209, 80);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(41, 13);
            label23.TabIndex = 40;
            label23.Text = "Current";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(163, 80);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(41, 13);
            label19.TabIndex = 40;
            label19.Text = "Current";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(104, 80);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(56, 13);
            label6.TabIndex = 40;
            label6.Text = "Thermistor";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(6, 21);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(72, 13);
            label5.TabIndex = 40;
            label5.Text = "Power Supply";
            // 
            // tmrPoll
            // 
            this.tmrPoll.Tick += new System.EventHandler(this.tmrPoll_Tick);
            // 
            // chkPoll
            // 
            this.chkPoll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPoll.AutoSize = true;
            this.chkPoll.Location = new System.Drawing.Point(761, 595);
            this.chkPoll.Name = "chkPoll";
            this.chkPoll.Size = new System.Drawing.Size(103, 17);
            this.chkPoll.TabIndex = 31;
            this.chkPoll.Text = "Poll Interval (ms)";
            this.chkPoll.UseVisualStyleBackColor = true;
            this.chkPoll.CheckedChanged += new System.EventHandler(this.chkPoll_CheckedChanged);
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Location = new System.Drawing.Point(686, 589);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(69, 26);
            this.btnRead.TabIndex = 33;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // txtInterval
            // 
            this.txtInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInterval.Location = new System.Drawing.Point(870, 593);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(42, 20);
            this.txtInterval.TabIndex = 32;
            this.txtInterval.Text = "1000";
            // 
            // grpECCAnalog
            // 
            this.grpECCAnalog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpECCAnalog.Controls.Add(this.vbVoltage);
            this.grpECCAnalog.Controls.Add(this.label36);
            this.grpECCAnalog.Controls.Add(this.label31);
            this.grpECCAnalog.Controls.Add(this.label26);
            this.grpECCAnalog.Controls.Add(this.label21);
            this.grpECCAnalog.Controls.Add(this.lblCurrent4);
            this.grpECCAnalog.Controls.Add(this.lblCurrent3);
            this.grpECCAnalog.Controls.Add(this.lblCurrent2);
            this.grpECCAnalog.Controls.Add(this.lblCurrent1);
            this.grpECCAnalog.Controls.Add(this.lblTHMFeedback);
            this.grpECCAnalog.Controls.Add(this.lblVoltage);
            this.grpECCAnalog.Controls.Add(this.label18);
            this.grpECCAnalog.Controls.Add(this.m_ioActualVoltV);
            this.grpECCAnalog.Controls.Add(label33);
            this.grpECCAnalog.Controls.Add(label28);
            this.grpECCAnalog.Controls.Add(label23);
            this.grpECCAnalog.Controls.Add(label19);
            this.grpECCAnalog.Controls.Add(label6);
            this.grpECCAnalog.Controls.Add(label5);
            this.grpECCAnalog.Location = new System.Drawing.Point(252, 516);
            this.grpECCAnalog.Name = "grpECCAnalog";
            this.grpECCAnalog.Size = new System.Drawing.Size(358, 112);
            this.grpECCAnalog.TabIndex = 40;
            this.grpECCAnalog.TabStop = false;
            this.grpECCAnalog.Text = "ECC Analog";
            // 
            // vbVoltage
            // 
            this.vbVoltage.Location = new System.Drawing.Point(156, 16);
            this.vbVoltage.Maximum = 58;
            this.vbVoltage.Name = "vbVoltage";
            this.vbVoltage.Size = new System.Drawing.Size(191, 23);
            this.vbVoltage.TabIndex = 46;
            this.vbVoltage.Text = "[Value]";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(301, 94);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(43, 13);
            this.label36.TabIndex = 45;
            this.label36.Text = "Motor 4";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(255, 94);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(43, 13);
            this.label31.TabIndex = 45;
            this.label31.Text = "Motor 3";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(209, 94);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(43, 13);
            this.label26.TabIndex = 45;
            this.label26.Text = "Motor 2";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(163, 94);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 13);
            this.label21.TabIndex = 45;
            this.label21.Text = "Motor 1";
            // 
            // lblCurrent4
            // 
            this.lblCurrent4.BackColor = System.Drawing.SystemColors.Info;
            this.lblCurrent4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrent4.Location = new System.Drawing.Point(301, 57);
            this.lblCurrent4.Name = "lblCurrent4";
            this.lblCurrent4.Size = new System.Drawing.Size(40, 18);
            this.lblCurrent4.TabIndex = 43;
            this.lblCurrent4.Text = "0";
            this.lblCurrent4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrent3
            // 
            this.lblCurrent3.BackColor = System.Drawing.SystemColors.Info;
            this.lblCurrent3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrent3.Location = new System.Drawing.Point(255, 57);
            this.lblCurrent3.Name = "lblCurrent3";
            this.lblCurrent3.Size = new System.Drawing.Size(40, 18);
            this.lblCurrent3.TabIndex = 43;
            this.lblCurrent3.Text = "0";
            this.lblCurrent3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrent2
            // 
            this.lblCurrent2.BackColor = System.Drawing.SystemColors.Info;
            this.lblCurrent2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrent2.Location = new System.Drawing.Point(209, 57);
            this.lblCurrent2.Name = "lblCurrent2";
            this.lblCurrent2.Size = new System.Drawing.Size(40, 18);
            this.lblCurrent2.TabIndex = 43;
            this.lblCurrent2.Text = "0";
            this.lblCurrent2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrent1
            // 
            this.lblCurrent1.BackColor = System.Drawing.SystemColors.Info;
            this.lblCurrent1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrent1.Location = new System.Drawing.Point(163, 57);
            this.lblCurrent1.Name = "lblCurrent1";
            this.lblCurrent1.Size = new System.Drawing.Size(40, 18);
            this.lblCurrent1.TabIndex = 43;
            this.lblCurrent1.Text = "0";
            this.lblCurrent1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTHMFeedback
            // 
            this.lblTHMFeedback.BackColor = System.Drawing.SystemColors.Info;
            this.lblTHMFeedback.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTHMFeedback.Location = new System.Drawing.Point(107, 57);
            this.lblTHMFeedback.Name = "lblTHMFeedback";
            this.lblTHMFeedback.Size = new System.Drawing.Size(50, 18);
            this.lblTHMFeedback.TabIndex = 43;
            this.lblTHMFeedback.Text = "0";
            this.lblTHMFeedback.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVoltage
            // 
            this.lblVoltage.BackColor = System.Drawing.SystemColors.Info;
            this.lblVoltage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVoltage.Location = new System.Drawing.Point(89, 18);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new System.Drawing.Size(50, 18);
            this.lblVoltage.TabIndex = 43;
            this.lblVoltage.Text = "0 V";
            this.lblVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(226, 42);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 13);
            this.label18.TabIndex = 42;
            this.label18.Text = "24 V";
            // 
            // m_ioActualVoltV
            // 
            this.m_ioActualVoltV.AutoSize = true;
            this.m_ioActualVoltV.Location = new System.Drawing.Point(307, 42);
            this.m_ioActualVoltV.Name = "m_ioActualVoltV";
            this.m_ioActualVoltV.Size = new System.Drawing.Size(29, 13);
            this.m_ioActualVoltV.TabIndex = 41;
            this.m_ioActualVoltV.Text = "48 V";
            // 
            // ugStatus
            // 
            this.ugStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugStatus.DataSource = this.udsData;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugStatus.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance2.TextHAlignAsString = "Center";
            ultraGridColumn4.CellAppearance = appearance2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 176;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance3.TextHAlignAsString = "Center";
            ultraGridColumn5.CellAppearance = appearance3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 178;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance4;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 182;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn7.CellAppearance = appearance5;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 228;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.ugStatus.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugStatus.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugStatus.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ugStatus.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugStatus.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.ugStatus.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugStatus.DisplayLayout.GroupByBox.Hidden = true;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugStatus.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.ugStatus.DisplayLayout.MaxColScrollRegions = 1;
            this.ugStatus.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugStatus.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugStatus.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.ugStatus.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugStatus.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.ugStatus.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugStatus.DisplayLayout.Override.CellAppearance = appearance12;
            this.ugStatus.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugStatus.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.ugStatus.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.ugStatus.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.ugStatus.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugStatus.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.ugStatus.DisplayLayout.Override.RowAppearance = appearance15;
            this.ugStatus.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugStatus.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.ugStatus.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugStatus.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugStatus.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugStatus.Location = new System.Drawing.Point(2, 2);
            this.ugStatus.Name = "ugStatus";
            this.ugStatus.Size = new System.Drawing.Size(916, 508);
            this.ugStatus.TabIndex = 47;
            this.ugStatus.Text = "ultraGrid1";
            // 
            // udsData
            // 
            ultraDataColumn2.DataType = typeof(int);
            ultraDataColumn2.DefaultValue = 0;
            ultraDataColumn3.DataType = typeof(uint);
            ultraDataColumn3.DefaultValue = ((uint)(0u));
            this.udsData.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7});
            // 
            // lblBoardTemp
            // 
            this.lblBoardTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBoardTemp.BackColor = System.Drawing.Color.DarkGray;
            this.lblBoardTemp.BackColorOff = System.Drawing.Color.DarkGray;
            this.lblBoardTemp.BackColorOn = System.Drawing.Color.Lime;
            this.lblBoardTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBoardTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBoardTemp.ForeColor = System.Drawing.Color.White;
            this.lblBoardTemp.ForeColorOff = System.Drawing.Color.White;
            this.lblBoardTemp.ForeColorOn = System.Drawing.Color.Black;
            this.lblBoardTemp.Location = new System.Drawing.Point(2, 564);
            this.lblBoardTemp.Mask = ((uint)(4u));
            this.lblBoardTemp.Name = "lblBoardTemp";
            this.lblBoardTemp.On = false;
            this.lblBoardTemp.Size = new System.Drawing.Size(94, 25);
            this.lblBoardTemp.TabIndex = 44;
            this.lblBoardTemp.Text = "BoardTemp";
            this.lblBoardTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBoardTemp.Value = ((uint)(0u));
            // 
            // lbl48V
            // 
            this.lbl48V.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl48V.BackColor = System.Drawing.Color.DarkGray;
            this.lbl48V.BackColorOff = System.Drawing.Color.DarkGray;
            this.lbl48V.BackColorOn = System.Drawing.Color.Lime;
            this.lbl48V.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl48V.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl48V.ForeColor = System.Drawing.Color.White;
            this.lbl48V.ForeColorOff = System.Drawing.Color.White;
            this.lbl48V.ForeColorOn = System.Drawing.Color.Black;
            this.lbl48V.Location = new System.Drawing.Point(2, 540);
            this.lbl48V.Mask = ((uint)(2u));
            this.lbl48V.Name = "lbl48V";
            this.lbl48V.On = false;
            this.lbl48V.Size = new System.Drawing.Size(94, 25);
            this.lbl48V.TabIndex = 44;
            this.lbl48V.Text = "48V Power";
            this.lbl48V.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl48V.Value = ((uint)(0u));
            // 
            // lbl24V
            // 
            this.lbl24V.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl24V.BackColor = System.Drawing.Color.DarkGray;
            this.lbl24V.BackColorOff = System.Drawing.Color.DarkGray;
            this.lbl24V.BackColorOn = System.Drawing.Color.Lime;
            this.lbl24V.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl24V.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl24V.ForeColor = System.Drawing.Color.White;
            this.lbl24V.ForeColorOff = System.Drawing.Color.White;
            this.lbl24V.ForeColorOn = System.Drawing.Color.Black;
            this.lbl24V.Location = new System.Drawing.Point(2, 516);
            this.lbl24V.Mask = ((uint)(1u));
            this.lbl24V.Name = "lbl24V";
            this.lbl24V.On = false;
            this.lbl24V.Size = new System.Drawing.Size(94, 25);
            this.lbl24V.TabIndex = 44;
            this.lbl24V.Text = "24V Power";
            this.lbl24V.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl24V.Value = ((uint)(0u));
            // 
            // lblChainInput
            // 
            this.lblChainInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblChainInput.BackColor = System.Drawing.Color.Lime;
            this.lblChainInput.BackColorOff = System.Drawing.Color.Lime;
            this.lblChainInput.BackColorOn = System.Drawing.Color.DarkGray;
            this.lblChainInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChainInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChainInput.ForeColor = System.Drawing.Color.Black;
            this.lblChainInput.ForeColorOff = System.Drawing.Color.Black;
            this.lblChainInput.ForeColorOn = System.Drawing.Color.White;
            this.lblChainInput.Location = new System.Drawing.Point(2, 588);
            this.lblChainInput.Mask = ((uint)(8u));
            this.lblChainInput.Name = "lblChainInput";
            this.lblChainInput.On = false;
            this.lblChainInput.Size = new System.Drawing.Size(94, 25);
            this.lblChainInput.TabIndex = 44;
            this.lblChainInput.Text = "Chain Input";
            this.lblChainInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblChainInput.Value = ((uint)(0u));
            // 
            // frmDiagWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 625);
            this.Controls.Add(this.ugStatus);
            this.Controls.Add(this.lblBoardTemp);
            this.Controls.Add(this.lbl48V);
            this.Controls.Add(this.lbl24V);
            this.Controls.Add(this.lblChainInput);
            this.Controls.Add(this.grpECCAnalog);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.chkPoll);
            this.Name = "frmDiagWindow";
            this.Text = "Board Diagnostic Window";
            this.Load += new System.EventHandler(this.frmDiagWindow_Load);
            this.grpECCAnalog.ResumeLayout(false);
            this.grpECCAnalog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// components owns the timer and data source, so Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer tmrPoll;
        private System.Windows.Forms.CheckBox chkPoll;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.GroupBox grpECCAnalog;
        private System.Windows.Forms.Label lblVoltage;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label m_ioActualVoltV;
        private System.Windows.Forms.Label lblTHMFeedback;
        private System.Windows.Forms.Label lblCurrent1;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblCurrent4;
        private System.Windows.Forms.Label lblCurrent3;
        private System.Windows.Forms.Label lblCurrent2;
        private StatusLabel lblChainInput;
        private StatusLabel lbl24V;
        private StatusLabel lbl48V;
        private StatusLabel lblBoardTemp;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar vbVoltage;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugStatus;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsData;
    }
}
