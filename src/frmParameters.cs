/*
 * Shows one node's parameters in a ParameterGrid and moves values to and from the device through
 * delegates set by the owner. Reads go from ReadParameters through pReadParameters to
 * ReadParameter, addressed with _NodeMaskRead. Writes go from WriteParameters through pWriteCell
 * to WriteParameterHandler, addressed with _NodeMaskWrite. Both are throttled on the AckBuffer's
 * count of pending messages for the read node. Values come back through the UpdateParameter
 * overloads, which copy from the CANNetwork into the grid only for this form's node. _SelectedCol
 * is shared by the key, double-click and edit handlers so that one edit can be copied across
 * several index columns, and MessageFailed sets _CancelNodeMsg to stop a read loop that is
 * running.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win;

namespace MRC
{
    public partial class frmParameters : Form
    {
        private const int c_ParameterCol = 0;

        /// <summary>
        /// Invoked from the ribbon for "Write On Edit" and "Mode" with the clicked state tool, so
        /// the owner can read its Checked state.
        /// </summary>
        public delegate void OptionsClickDelegate(StateButtonTool chkOption);

        /// <summary>
        /// Called by pReadParameters with the read mask, the parameter number and an index from 1
        /// to NumIndexes. The byte it returns is ignored here; the values come back later through
        /// UpdateParameter.
        /// </summary>
        public delegate byte ReadParameterDelegate(ExtendedNode NodeMask, int Parameter, int Index);
        public ReadParameterDelegate ReadParameter;

        /// <summary>
        /// pWriteCell calls this with (0, 0) again and again until the read node has at most 4
        /// pending messages. The wait only ends if these calls drain the AckBuffer.
        /// </summary>
        public delegate bool ReadBufferDelegate(byte AckNode, byte AckSeqNo);
        public ReadBufferDelegate ReadBufferHandler;

        /// <summary>
        /// Receives the write mask, the parameter, the index and the value, and its result becomes
        /// pWriteCell's result.
        /// </summary>
        public delegate bool WriteParameterDelegate(ExtendedNode NodeMask, int Parameter, int Index, UInt32 value);
        public WriteParameterDelegate WriteParameterHandler;

        public OptionsClickDelegate OptionsClickHandler;

        public delegate void StatusBarUpdateHandler(string UpdateText);

        /// <summary>
        /// Raised by AfterCellActivate with the active value in binary, hex and decimal, or with an
        /// empty string.
        /// </summary>
        public event StatusBarUpdateHandler StatusBarUpdate;

        /// <summary>
        /// One tooltip manager for the whole grid; it is attached to the form itself, not to single
        /// cells, and every mouse event replaces its content.
        /// </summary>
        UltraToolTipManager uToolTip = new UltraToolTipManager();

        /// <summary>
        /// Its count of pending messages per node is the throttle for both reads (limit 8) and
        /// writes (limit 4).
        /// </summary>
        AckBuffer _MsgAckBuffer;
        /// <summary>
        /// When true, leaving edit mode with a valid value calls WriteParameters at once.
        /// </summary>
        bool _WriteOnEdit;
        /// <summary>
        /// Holds only this form's node; the Node setter fills it.
        /// </summary>
        ExtendedNode _NodeMaskRead = new ExtendedNode();
        /// <summary>
        /// Starts as a copy of the read node and can be widened by SetWriteMask. While it differs
        /// from the read mask, the title shows it and every WriteParameters call asks for it again.
        /// </summary>
        ExtendedNode _NodeMaskWrite = new ExtendedNode();

        /// <summary>
        /// Parameter metadata looked up by parameter number: index count, byte size, display base,
        /// tooltips and bit flags.
        /// </summary>
        ParameterList _ParamInfo_ecc;
        CANNetwork _can;
        UInt32 _Node;
        /// <summary>
        /// Cleared at the start of ReadParameters, set by MessageFailed, and checked between single
        /// reads so that a failure stops the rest of the batch.
        /// </summary>
        bool _CancelNodeMsg;

        /// <summary>
        /// One flag for each of the columns Index 1 to Index 4; a set flag means an edit on the
        /// active row is also copied into that column.
        /// </summary>
        bool[] _SelectedCol = new bool[4];
        SelectedCellsCollection _SelectedCells = new SelectedCellsCollection();

        /// <summary>
        /// Only builds the controls. _can, _ParamInfo_ecc and _MsgAckBuffer stay null, so they must
        /// be assigned through the properties before the update, read or write methods are used.
        /// </summary>
        public frmParameters()
        {
            InitializeComponent();

        }


        /// <summary>
        /// The order matters here: _can must be set before UpdateParameter reads from it, and the
        /// grid must be built from the parameter list before values are placed in it.
        /// </summary>
        public frmParameters(byte Node, ParameterList ParamInfo, CANNetwork CANInfo, AckBuffer MsgAckBuffer, bool WriteOnEdit)
        {
            InitializeComponent();

            _MsgAckBuffer = MsgAckBuffer;
            _can = CANInfo;
            // The setter also fills the read mask, seeds the write mask and sets the title.
            this.Node = Node;

            _ParamInfo_ecc = ParamInfo;
            fgParameters.InitializeGrid(_ParamInfo_ecc);

            
            // show the fields on the form
            UpdateParameter(Node);

            _WriteOnEdit = WriteOnEdit;

            //Tooltips
            uToolTip.InitialDelay = 1000;
            uToolTip.AutoPopDelay = 0;
            uToolTip.ToolTipTextStyle = ToolTipTextStyle.Formatted;
            uToolTip.DisplayStyle = ToolTipDisplayStyle.BalloonTip;
            uToolTip.Appearance.BackGradientStyle = GradientStyle.Vertical;

            #region Buttons enable/disable
            // The Options and Filters groups are hidden for customer profiles. The keys must match
            // the group keys given in the designer.
            this.tbParameters.Ribbon.Tabs["rbnParameters"].Groups["ribbonGroup2"].Visible = !UserProfile.Customer;

            this.tbParameters.Ribbon.Tabs["rbnParameters"].Groups["rbgrpFilters"].Visible = !UserProfile.Customer;
            #endregion

        } 

        #region OnDisplay
        private void frmParameters_Load(object sender, EventArgs e)
        {
            // Any setting text other than "false", in any case, checks the tool.
            StateButtonTool tmpTool = (StateButtonTool)tbParameters.Tools["Write On Edit"];
            if (Properties.Settings.Default.WriteOnEdit.ToLower() == "false")
            {
                tmpTool.Checked = false;
            }
            else
            {
                tmpTool.Checked = true;
            }
        }
        #endregion

        #region Grid Events

        #region KeyDown
        /// <summary>
        /// Ctrl+D, Ctrl+B and Ctrl+H rewrite every non-empty Index cell of the active row in
        /// decimal, binary or hex form.
        /// </summary>
        private void fgParameters_KeyDown(object sender, KeyEventArgs e)
        {
            // With no row active there is no row to convert.
            if (fgParameters.ActiveRow == null)
                return;
            int currRow = fgParameters.ActiveRow.Index;

            // to show the selected column as decimal, hex or bin format
            if (e.Control && ((e.KeyCode == Keys.D) || (e.KeyCode == Keys.B) || (e.KeyCode == Keys.H)))
            {
                // The row's Number cell gives the parameter whose byte width sets the padding.
                int iParameter = (int)fgParameters.Rows[currRow].Cells["Number"].Value;
                UInt32 lValue = 0;
                

                foreach (UltraGridColumn col in fgParameters.DisplayLayout.Bands[0].Columns)
                {
                    if (col.Key.StartsWith("Index"))
                    {
                        UltraGridCell tmpCell = fgParameters.Rows[currRow].Cells[col.Index];

                        if ((tmpCell.Value != null) && (tmpCell.Value.ToString().Length > 0))
                        {
                            // Parsed from whatever form the cell holds now, so the conversions can
                            // follow one another in any order.
                            lValue = ConvertValue.ToDecimal(tmpCell.Value.ToString());

                            if (e.KeyCode == Keys.D)
                            {
                                tmpCell.Value = lValue;
                            }
                            else if (e.KeyCode == Keys.B)
                            {
                                // For example, ByteSize 2 and value 5 give "b0000000000000101".
                                // PadLeft only widens, so it never cuts off longer values.
                                string str = Convert.ToString(lValue, 2).PadLeft(_ParamInfo_ecc[iParameter].ByteSize * 8, '0');
                                tmpCell.Value = "b" + str;
                            }
                            else if (e.KeyCode == Keys.H)
                            {
                                // For example, NibbleSize 4 and value 255 give "0x00FF".
                                tmpCell.Value = "0x" + lValue.ToString("X").PadLeft(_ParamInfo_ecc[iParameter].NibbleSize, '0');
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region DblClick
        // read the row or edit the cell with the mouse
        private void fgParameters_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // if it's the first column, then read 
            if (e.Cell.Column.Key == "Parameter")
            {
                // Selecting the whole row makes ReadParameters request all four indexes of it
                // through its loop over selected rows.
                e.Cell.Row.Selected = true;
                ReadParameters();
            }
            else
            {
                // start editing the cell
                fgParameters.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

                // Clears the column flags, so that an edit started by double-click is written only
                // to the clicked cell.
                for (int i = 0; i < 4; i++)
                    _SelectedCol[i] = false;
            }
        }
        #endregion

        #region Before Exit/Enter Edit
        private void fgParameters_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            UInt32 uiValue;

            // The text is read instead of Value because Value still holds the old content until
            // the edit is committed.
            String sValue = fgParameters.ActiveCell.Text;

            // ToDecimal gives 0xFFFFFFFF for text it cannot read and ToUint32 gives 0, so the value
            // is taken only where the two agree; other text cancels the edit.
            uiValue = ConvertValue.ToDecimal(sValue);

            // Edits cancelled by the user skip all checks and writes.
            if (!e.CancellingEditOperation)
            {

                if (uiValue == ConvertValue.ToUint32(sValue))
                {
                    // The row's Number cell gives the parameter, which limits how many index
                    // columns the copy may reach.
                    int iParameter = (int)fgParameters.Rows[fgParameters.ActiveCell.Row.Index].Cells["Number"].Value;

                    // if the edit was done on a selected column, then update the others
                    if (_SelectedCol[0] | _SelectedCol[1] | _SelectedCol[2] | _SelectedCol[3])
                    {
                        int numIndexes = _ParamInfo_ecc[iParameter].NumIndexes;
                        // Only columns up to NumIndexes are filled. With NumIndexes 2 and all four
                        // flags set, only Index 1 and Index 2 get the value.
                        for (int i = 1; i <= numIndexes; i++)
                        {
                            if (_SelectedCol[i - 1])
                            {
                                string tmpStr = "Index " + i.ToString();
                                // Cells that already hold the same text are neither rewritten nor
                                // passed to WriteCell.
                                if (Convert.ToString(fgParameters.Rows[fgParameters.ActiveCell.Row.Index].Cells[tmpStr].Value) != sValue)
                                {
                                    // write the value in the cell
                                    fgParameters.Rows[fgParameters.ActiveCell.Row.Index].Cells[tmpStr].Value = sValue;
                                    fgParameters.WriteCell(fgParameters.Rows[fgParameters.ActiveCell.Row.Index].Cells[tmpStr]);
                                }
                            }
                        }

                        // unselect the columns that were changed
                        for (int i = 0; i < 4; i++)
                            _SelectedCol[i] = false;
                    }

                    // if the write on edit mode, send the new value
                    else if (Convert.ToString(fgParameters.ActiveCell.Value) != sValue)
                    {
                        fgParameters.WriteCell(fgParameters.ActiveCell);
                    }

                    // The active cell is still in edit mode here, so pWriteCell takes its Text
                    // rather than its stale Value.
                    if (_WriteOnEdit)
                    {
                        WriteParameters();
                    }
                }
                else
                {
                    // Unreadable text keeps the editor open; empty text may leave edit mode.
                    if (sValue.Length > 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }


        /// <summary>
        /// The Parameter column is never editable, which leaves a double-click there free to read
        /// the row.
        /// </summary>
        private void fgParameters_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (fgParameters.ActiveCell.Column.Key == "Parameter")
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region KeyPress
        /// <summary>
        /// Sets the column flags for a coming edit, then turns a printable key on a cell that is
        /// not being edited into a fresh edit that starts with that key.
        /// </summary>
        private void fgParameters_KeyPress(object sender, KeyPressEventArgs e)
        {
            UltraGrid grid = sender as UltraGrid;

            // if there is only a row selected
            if (fgParameters.Selected.Rows.Count == 1)
            {
                int currRow = -1;

                // to support both ways of selection
                if (fgParameters.ActiveRow == null)
                    currRow = fgParameters.Selected.Rows[0].Index;
                else
                    currRow = fgParameters.ActiveRow.Index;

                // select all the columns
                for (int i = 1; i <= 4; i++)
                    _SelectedCol[i - 1] = true;


                // also work with the first index, if the row was selected with the mouse
                fgParameters.ActiveCell = fgParameters.Rows[currRow].Cells["Index 1"];
            }
            else if (fgParameters.Selected.Cells.Count > 1)
            {
                // if it's more than one cell added, then 
                //Identify the columns selected in the active row and update the column array accordingly
                int currRow = fgParameters.ActiveCell.Row.Index;

                // With several cells selected, the flags follow which Index cells of the active
                // row are selected; selections in other rows do not count.
                for (int i = 1; i <= 4; i++)
                {
                    if (fgParameters.Rows[currRow].Cells["Index " + i.ToString()].Selected)
                        _SelectedCol[i - 1] = true;
                    else
                        _SelectedCol[i - 1] = false;
                }
            }
            else
            {
                // this part is to remove when the user selected a group of cells with the shift 
                // and after that, hits a key with no activecell
                if (grid.ActiveCell != null && !grid.ActiveCell.IsInEditMode)
                {
                    // A single cell that is not being edited clears the flags left by an earlier
                    // shift-selection.
                    for (int i = 0; i < 4; i++)
                        _SelectedCol[i] = false;
                }
            }



            UltraGridCell aCell = (grid == null ? null : grid.ActiveCell);
            if (aCell != null && aCell.IsInEditMode == false)
            {
                if (aCell.CanEnterEditMode)
                {

                    // Control characters such as Enter or Backspace are left to the grid's own
                    // handling.
                    if (!Char.IsControl(e.KeyChar))
                    {
                        // Enter edit mode.
                        grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);

                        // Make sure the cell is still active and in edit mode and that the editor supports
                        // selectable text.
                        if (grid.ActiveCell == aCell && aCell.IsInEditMode)
                        {
                            EmbeddableEditorBase activeEditor = fgParameters.ActiveCell.EditorResolved;

                            if (activeEditor.SupportsSelectableText)
                            {
                                // Select all the text.
                                activeEditor.SelectionStart = 0;
                                // All text is selected so that the typed key replaces the old
                                // value.
                                activeEditor.SelectionLength = activeEditor.TextLength;

                                // if it's the editormask, we should clear the text
                                if (activeEditor is EditorWithMask)
                                {
                                    // A masked editor is only emptied; e.Handled stays false, so
                                    // the key press goes on to the grid.
                                    activeEditor.SelectedText = string.Empty;
                                }
                                else
                                {
                                    // Replace the selected text with the key the user pressed.
                                    activeEditor.SelectedText = e.KeyChar.ToString();

                                    // Move the edit cursor to just after the new character.
                                    activeEditor.SelectionStart = 1;

                                    // Suppress the key press, since we have already handled it.
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #region Event Handling for Status Bar

        #region AfterCellActivate
        /// <summary>
        /// For example, a value of 0x1234 gives "00000000_00000000_00010010_00110100
        /// Hex:00_00_12_34 Dec:4660".
        /// </summary>
        private void fgParameters_AfterCellActivate(object sender, EventArgs e)
        {
            String sStatus = String.Empty;

            try
            {
                // Get the value formatted in Binary and Hex
                String sValue = String.Empty;
                Object tmpValue = fgParameters.ActiveCell.Value;
                if (tmpValue == null)
                    sValue = "";
                else
                    sValue = tmpValue.ToString();
                UInt32 uiValue = ConvertValue.ToDecimal(sValue);
                // The same test as in BeforeExitEditMode: the two parsers agree only on readable
                // numbers, and other text gives an empty status.
                if (uiValue == ConvertValue.ToUint32(sValue))
                {
                    sValue = Convert.ToString(uiValue, 2).PadLeft(32, '0');
                    // Format by a char, skip the enter
                    string sSeperatedValue = "";
                    // Runs for i = 0, 8 and 16, adding three bytes with "_"; the last byte, at 24,
                    // follows with no separator.
                    for (int i = 0; i < (32 - 8); i = i + 8)
                    {
                        sSeperatedValue += sValue.Substring(i, 8) + "_";
                    }
                    sSeperatedValue += sValue.Substring(24, 8);
                    // Hex
                    sValue = uiValue.ToString("X").PadLeft(8, '0');
                    string sHexValue = "";
                    // Runs for i = 0, 2 and 4, adding three hex pairs with "_" before the last
                    // pair.
                    for (int i = 0; i < (8 - 2); i = i + 2)
                    {
                        sHexValue += sValue.Substring(i, 2) + "_";
                    }
                    sHexValue += sValue.Substring(6, 2);

                    sStatus = sSeperatedValue + " Hex:" + sHexValue + " Dec:" + uiValue;
                }
                else
                {
                    sStatus = "";
                }
            }
            catch
            {
                sStatus = "";
            }
            finally
            {
                // Runs in every case, so the status bar never keeps text for a cell that is no
                // longer active.
                if (StatusBarUpdate != null)
                {
                    StatusBarUpdate(sStatus);
                }
            }
        }
        #endregion


        #endregion

        /// <summary>
        /// Keeps the field used by BeforeExitEditMode and the ribbon tool's checked state in step.
        /// </summary>
        public void WriteOnEdit(bool value)
        {
            _WriteOnEdit = value;
            StateButtonTool tmpTool = (StateButtonTool)tbParameters.Tools["Write On Edit"];
            tmpTool.Checked = value;
        }

        /// <summary>
        /// The state is held only by the ribbon tool; this form has no field of its own for it.
        /// </summary>
        public bool Mode
        {
            get
            {
                StateButtonTool tmpTool = (StateButtonTool)tbParameters.Tools["Mode"];
                return tmpTool.Checked;
            }
            set
            {
                StateButtonTool tmpTool = (StateButtonTool)tbParameters.Tools["Mode"];
                tmpTool.Checked = value;
            }
        }

        public ParameterList ParamInfo_ECC
        {
            set
            {
                _ParamInfo_ecc = value;
            }
            get
            {
                return _ParamInfo_ecc;
            }
        }

        public CANNetwork CANInfo
        {
            set 
            {
                _can = value;
            }
            get
            {
                return _can;
            }
        }

        public UInt32 Node
        {
            set
            {
                _Node = value;
                // Convert.ToByte throws OverflowException for node numbers above 255.
                _NodeMaskRead.Node = Convert.ToByte(_Node);

                // The write mask is seeded only while its node is still 0, so later node changes
                // keep a mask that was set by the user. For example, Node 3 then Node 5 leaves the
                // write node at 3, and the title then shows the mask.
                if (_NodeMaskWrite.Node == 0)
                    _NodeMaskWrite.Node = _NodeMaskRead.Node;
                SetFormTitle();
            }
            get
            {
                return _Node;
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK. On cancel the write mask stays as it
        /// was, and WriteParameters sends nothing.
        /// </summary>
        public bool SetWriteMask()
        {
            bool ret = false;

            frmNodeSelector frmNode = new frmNodeSelector(_NodeMaskWrite.Mask);
            frmNode.ShowDialog(this);
            if (frmNode.DialogResult == DialogResult.OK)
            {
                _NodeMaskWrite = frmNode.NodeMask;
                SetFormTitle();
                ret = true;
            }

            return ret;
        }

        private void SetFormTitle()
        {
            this.Text = "Node: " + _Node.ToString();
            // The suffix appears only while the write mask differs from the read mask.
            if (!_NodeMaskWrite.Equals(_NodeMaskRead))
                this.Text = this.Text + " (" + _NodeMaskWrite.ToString() + ")";
        }

        public void ReloadParameters(CANNetwork CANInfo)
        {
            _can = CANInfo;
            // Empties the grid data before refilling it from the new network.
            fgParameters.ClearData();
            UpdateParameter((byte)_Node);
        }

        /// <summary>
        /// Refills the whole grid from the network's stored values, and only for this form's node.
        /// </summary>
        public void UpdateParameter(byte Node)
        {
            if (Node == _Node)
            {
                fgParameters.WriteReset();

                // go over the whole array and update the fields
                foreach (ParameterValueInfo paramValue in _can[Node].Parameter)
                {
                    foreach (ParameterIndexValue indexValue in paramValue.Index)
                    {
                        // if the value is not querried then skip
                        if (indexValue.Set)
                        {

                            ParameterInfo tmpParameter = _ParamInfo_ecc[paramValue.Number];

                            // Parameters that are missing from the metadata list are skipped.
                            if (tmpParameter != null)
                                fgParameters.SetData(paramValue.Number, indexValue.Index, ConvertValue.ToString(indexValue.Value, tmpParameter.DisplayBase, tmpParameter.ByteSize));
                        }
                    }
                }
            }
        }

        public void UpdateParameter(byte Node, byte Parameter)
        {
            if (Node == _Node)
            {
                foreach (ParameterIndexValue indexValue in _can[Node].Parameter[Parameter].Index)
                {
                    if (indexValue.Set)
                    {
                        // This overload finds the row through GridRow, while the other two pass
                        // the parameter number to SetData.
                        fgParameters.SetData(_ParamInfo_ecc[Parameter].GridRow, indexValue.Index, 
                            ConvertValue.ToString(indexValue.Value, _ParamInfo_ecc[Parameter].DisplayBase, 
                            _ParamInfo_ecc[Parameter].ByteSize));
                    }
                }
            }
        }

        /// <summary>
        /// Puts one converted value into the grid, formatted with the parameter's display base and
        /// byte size.
        /// </summary>
        public void UpdateParameter(byte Node, byte Parameter, byte Index, UInt32 Value)
        {
            if (Node == _Node)
            {
                fgParameters.SetData((int)Parameter, (int)Index, ConvertValue.ToString(Value, 
                    _ParamInfo_ecc[Parameter].DisplayBase, _ParamInfo_ecc[Parameter].ByteSize));
            }
        }

        public void Select(string SelectionType)
        {
            fgParameters.Select(SelectionType);
        }

        #region Parameter Write
        /// <summary>
        /// Sends values in three passes: selected cells, all four indexes of each visible selected
        /// row, then the cells returned by the grid's GetWriteCells. A cell that is in more than
        /// one of these sets is sent once per set.
        /// </summary>
        public void WriteParameters()
        {
            bool Continue = true;

            // ask user to set node write mask
            if (!_NodeMaskWrite.Equals(_NodeMaskRead))
            {
                Continue = SetWriteMask();
            }

            if (Continue == true)
            {
                foreach (UltraGridCell cell in fgParameters.Selected.Cells)
                {
                    pWriteCell(cell);
                }

                foreach (UltraGridRow row in fgParameters.Selected.Rows)
                {
                    // Rows hidden by a filter are not written even when selected.
                    if (!row.Hidden)
                    {
                        //Write from index 1 to 4
                        for (int i = 1; i <= 4; i++)
                        {
                            //Send message for Indexes
                            pWriteCell(fgParameters.Rows[row.Index].Cells["Index " + i.ToString()]);
                        }
                    }

                }

                // do the selected and updated parameters
                UltraGridCell[] tmpCells = fgParameters.GetWriteCells();

                foreach (UltraGridCell cell in tmpCells)
                {
                    pWriteCell(cell);
                }
            }
        }

        /// <summary>
        /// Returns true when nothing is sent; otherwise it returns the handler's result.
        /// </summary>
        private bool pWriteCell(UltraGridCell cell)
        {
            bool ret = true;
            if (cell.Value != null)
            {
                int Parameter = (int)fgParameters.Rows[cell.Row.Index].Cells["Number"].Value;
                // The index is taken from the column key after its first five characters, e.g.
                // "Index 3" gives 3; a selected cell of another column (the parameter name) gives 0.
                int Index = cell.Column.Key.StartsWith("Index") ? System.Convert.ToInt32(cell.Column.Key.Substring(5)) : 0;

                // Indexes past the parameter's count are skipped. A parameter with 2 indexes
                // ignores Index 3 and Index 4.
                if (Index > 0 && Index <= _ParamInfo_ecc[Parameter].NumIndexes)
                {
                    UInt32 Value = 0;
                    string val;

                    // During an edit Value still holds the old content, so the edited Text is sent
                    // instead.
                    if (cell.IsInEditMode)
                    {
                        val = cell.Text;
                    }
                    else
                    {
                        val = cell.Value.ToString();
                    }

                    // Empty cells are not sent.
                    if (val.Length > 0)
                    {
                        Value = ConvertValue.ToDecimal(val);

                        // Waits until at most 4 messages are pending. The count is taken for the
                        // read node, while the message goes to the write mask.
                        while (_MsgAckBuffer.MessagesForNode(_NodeMaskRead.Node) > 4)
                        {
                            ReadBufferHandler(0, 0);
                        }

                        ret = WriteParameterHandler(_NodeMaskWrite, Parameter, Index, Value);
                    }
                }
            }
            return ret;
        }
        #endregion

        #region Parameter Read
        /// <summary>
        /// Reads selected cells first and then whole selected rows, and stops both loops as soon as
        /// MessageFailed sets the cancel flag.
        /// </summary>
        public void ReadParameters()
        {
            // reset the thread variable
            _CancelNodeMsg = false;

            // get the selected cells 
            foreach (UltraGridCell cell in fgParameters.Selected.Cells)
            {
                // Subtracting 4 from the grid column position gives the index number, so the
                // "Index 1" to "Index 4" columns must stay at grid positions 5 to 8. A cell in any
                // other column yields zero or a negative index, which is skipped below.
                pReadParameters((int)fgParameters.Rows[cell.Row.Index].Cells["Number"].Value, cell.Column.Index - 4);
                if (_CancelNodeMsg)
                {
                    break;
                }

            }

            // Hidden rows are not read even when selected.
            foreach (UltraGridRow row in fgParameters.Selected.Rows)
            {
                if (!row.Hidden)
                {

                    for (int i = 1; i <= 4; i++)
                    {
                        pReadParameters(System.Convert.ToInt32(fgParameters.Rows[row.Index].Cells["Number"].Value), i);

                        // The inner break ends this row, and the outer check below ends the loop
                        // over rows.
                        if (_CancelNodeMsg)
                        {
                            break;
                        }
                    }

                    if (_CancelNodeMsg)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only failures for this form's read node cancel; a running read stops at its next check
        /// of the flag.
        /// </summary>
        public void MessageFailed(AckMessage aMsg)
        {
            if (aMsg.Node == _NodeMaskRead.Node)
            {
                _CancelNodeMsg = true;
            }
        }

        public void MessageSuccess(AckMessage aMsg)
        {
        }


        /// <summary>
        /// Returns false when a read request was issued and true when the index was skipped or the
        /// batch was cancelled.
        /// </summary>
        private bool pReadParameters(int Parameter, int Index)
        {
            bool ret = true;

            // get the parameter list
            ParameterInfo tmpParameter = _ParamInfo_ecc[Parameter];

            // only read the indexes the parameter has
            if ((ReadParameter != null) && (Index > 0) && (Index <= tmpParameter.NumIndexes))
            {
                // Waits while more than 8 messages are pending. DoEvents keeps the UI responsive
                // and lets other event handlers run during the wait.
                while (_MsgAckBuffer.MessagesForNode(_NodeMaskRead.Node) > 8)
                {
                    Application.DoEvents();
                }


                // Checked after the wait because a failure can be reported while waiting.
                if (!_CancelNodeMsg)
                {

                    ret = false;

                    ReadParameter(_NodeMaskRead, Parameter, Index);
                }
            }

            return ret;
        }
        #endregion

        #region Event Handling Tooltips on Grid
        /// <summary>
        /// Builds a new tooltip each time the mouse enters a cell: a description for the Parameter
        /// column, or the meaning of the bit flags for Index cells of parameters that have them.
        /// </summary>
        private void fgParameters_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Check to see if the mouse just entered a Cell, ...
            if (e.Element is CellUIElement)
            {
                UltraGridCell cell = (UltraGridCell)e.Element.GetContext(typeof(UltraGridCell));

                UltraToolTipInfo ToolTip = new UltraToolTipInfo();

                if (cell.Column.Key == "Parameter")
                {
                    int Parameter = (int)fgParameters.Rows[cell.Row.Index].Cells["Number"].Value;
                    ToolTip.ToolTipTextStyle = ToolTipTextStyle.Formatted;
                    ToolTip.ToolTipTextFormatted = _ParamInfo_ecc[Parameter].FormattedTextToolTip;
                    uToolTip.SetUltraToolTip(this, ToolTip);

                    uToolTip.ShowToolTip(this);
                }

                // if the bit flags, set the tooltip
                if ((cell.Column.Key.Substring(0,5) == "Index") && (cell.Value != null))
                {
                    int Parameter = (int)fgParameters.Rows[cell.Row.Index].Cells["Number"].Value;

                    if (_ParamInfo_ecc[Parameter].BitFlags.Count > 0)
                    {
                        UInt32 Value = ConvertValue.ToDecimal(cell.Value.ToString());

                        if (Value >= 0)
                        {
                            ToolTip.ToolTipTextFormatted = _ParamInfo_ecc[Parameter].BitFlags.RuntimeToolTip(Value);
                        }
                    }
                }

                // Empty text hides any tooltip that is showing, so moving to a cell without text
                // clears the old one.
                if (ToolTip.ToolTipTextFormatted.Length > 0)
                {
                    ToolTip.ToolTipTextStyle = ToolTipTextStyle.Formatted;
                    uToolTip.SetUltraToolTip(this, ToolTip);
                    uToolTip.ShowToolTip(this);
                }
                else
                {
                    uToolTip.HideToolTip();
                }
            }
        }

        #endregion

        #region Event Handling for Ribbon

        private void fgParameters_MouseLeave(object sender, EventArgs e)
        {
            uToolTip.HideToolTip();
        }


        private void tbParameters_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                #region Parameter Group
                // Selection
                case "None":
                case "All":
                case "Configuration":
                case "Manufacturing":
                case "Conf w/o MFG":
                    {
                        // The tool key itself is the selection name the grid receives.
                        fgParameters.Select(e.Tool.Key);

                    }
                    break;
                // Read
                case "Read":
                    {
                        ReadParameters();
                    }
                    break;
                // Write
                case "Write":
                    //Display warning message for customers
                    if (UserProfile.Customer == true)
                    {
                        // Customers must confirm with Yes; any other answer skips the write.
                        DialogResult res1 = MessageBox.Show("Are you sure, this will overwrite the previous values?", "Confirm write", MessageBoxButtons.YesNo);
                        if (res1 != DialogResult.Yes)
                            break;
                    }
                    // Send it to the ECB
                    WriteParameters();
                    break;
                // Options
                case "Write On Edit":
                    StateButtonTool chk = (StateButtonTool)tbParameters.Tools["Write On Edit"];
                    if (OptionsClickHandler != null)
                    {
                        OptionsClickHandler.Invoke(chk);
                    }
                    break;
                case "Set Write Mask":
                    {
                        SetWriteMask();
                    }
                    break;
                #endregion
                #region Filter Group
                // Config
                case "Config":
                    {
                        StateButtonTool sbConfig = (StateButtonTool)tbParameters.Tools["Config"];

                        if (sbConfig.Checked == true)
                        {
                            // Checking the tool adds an equality filter on Category; unchecking
                            // clears every condition on that column.
                            fgParameters.DisplayLayout.Bands[0].ColumnFilters["Category"].FilterConditions.Add(FilterComparisionOperator.Equals, "True");
                        }
                        else
                        {
                            fgParameters.DisplayLayout.Bands[0].ColumnFilters["Category"].FilterConditions.Clear();
                        }
                    }
                    break;
                // Simple/Adv Mode
                case "Mode":
                    {
                        StateButtonTool sbMode = (StateButtonTool)tbParameters.Tools["Mode"];

                        if (OptionsClickHandler != null)
                        {
                            // The owner is told before the filter changes. Checking the tool shows
                            // only rows whose DeviceType equals "2", and unchecking clears every
                            // DeviceType condition.
                            OptionsClickHandler.Invoke(sbMode);
                        }


                        if (sbMode.Checked == true)
                        {
                            fgParameters.DisplayLayout.Bands[0].ColumnFilters["DeviceType"].FilterConditions.Add(FilterComparisionOperator.Equals, "2");
                        }
                        else
                        {
                            fgParameters.DisplayLayout.Bands[0].ColumnFilters["DeviceType"].FilterConditions.Clear();
                        }
                    }
                    break;
                #endregion
            }

        }
        #endregion



    } ;
}
