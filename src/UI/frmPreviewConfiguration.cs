using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win;
using Infragistics.Shared;


using System.Collections;


using XmlNetworkInfo;

namespace MRC.UI
{
    public partial class frmPreviewConfiguration : Form
    {
        //Network->Node generation vars
        private CANNetwork can;
        private ParameterList paramList;

        private CANConfiguration CANConfigDS = new CANConfiguration();

        uint[] _NodeMask = new uint[4];

        System.Collections.ArrayList _NodesToBeWritten;

        public frmPreviewConfiguration(CANNetwork canNetwork, ParameterList paramList)
        {
            can = canNetwork;
            this.paramList = paramList;

            //Gui inits
            InitializeComponent();

            //CANNetwork gets the configuration via can
            PopulateDataGridView(canNetwork, paramList);
        }

        private void frmPreviewConfiguration_Load(object sender, EventArgs e)
        {
        }

        private void PopulateDataGridView(CANNetwork canNetwork, ParameterList paramList)
        {
            CANConfigDS = CANConfigDS.FillDataByObject(can, paramList);

            ultraGrid1.DataSource = CANConfigDS;

            //Disable the sort indicator on all columns
            for (int i = 0; i < this.ultraGrid1.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                this.ultraGrid1.DisplayLayout.Bands[0].Columns[i].SortIndicator = SortIndicator.Disabled;
            }
        }

        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //Freeze first column
            ultraGrid1.DisplayLayout.Bands[0].Columns[0].CellAppearance.BackColor = Color.FromKnownColor(KnownColor.ActiveBorder);
            ultraGrid1.DisplayLayout.Bands[0].Columns[0].PerformAutoResize();
            ultraGrid1.DisplayLayout.Bands[0].Columns[0].LockedWidth = true;
            ultraGrid1.DisplayLayout.MaxColScrollRegions = 2;
            ultraGrid1.DisplayLayout.ColScrollRegions[0].Split(ultraGrid1.DisplayLayout.Bands[0].Columns[0].Width + 19);
            ultraGrid1.DisplayLayout.Bands[0].Columns[0].Header.ExclusiveColScrollRegion = ultraGrid1.DisplayLayout.ColScrollRegions[0];
            ultraGrid1.DisplayLayout.Bands[0].Columns[0].Header.Fixed = true;
            ultraGrid1.DisplayLayout.Bands[0].Override.HeaderClickAction = HeaderClickAction.Select;

            ultraGrid1.DisplayLayout.Bands[0].Columns[0].SortIndicator = SortIndicator.Disabled;
        }

        public CANNetwork SaveData(CANNetwork ican)
        {
            try
            {
                can = ican;
                can = CANConfigDS.FillObjects(CANConfigDS, ican, paramList);
            }
            catch (Exception x)
            {
                MessageBox.Show("Error saving configuration");
                
            }
            return can;
        }

        public CANNetwork AddNode(CANNetwork ican)
        {
            can = ican;

            // Grid columns are column 0 for parameter names plus one per node, so the count also
            // gives the new node's number: with 3 nodes there are 4 columns and the new node is
            // "Node 4".
            String colNum = ultraGrid1.DisplayLayout.Bands[0].Columns.Count.ToString();
            String prevColNum = System.Convert.ToString(System.Convert.ToInt16(colNum) - 1);

            //check if a node exists at the index of colnum-2
            CANNode node = can[System.Convert.ToInt16(colNum) - 2]; //need to offset by 2

            String nodeType = "ECC";
            // A column count above 24 (more than 23 existing nodes) switches the new node type
            // from ECC to EDM.
            if (System.Convert.ToUInt16(colNum) > 24) nodeType = "EDM";

            CANNode newNode;

            //if there is no previous node
            if (node == null)
            {
                // With no previous node the passed network is replaced by a fresh one, so the new
                // node is numbered 1 in an empty network.
                can = new CANNetwork();

                newNode = can.Add(System.Convert.ToUInt16(1), "", nodeType);

                newNode.Parameter = new NodeParameters(); // To prevent null reference when node.Parameter-- used below

#region Common Node Defaults

                // Every value string holds four comma-separated slots; parameters with 1 or 2
                // indexes leave the unused slots empty, so a default of 5 becomes "5,,," or
                // "5,5,,".
                foreach (ParameterInfo parami in paramList)
                {
                    if (paramList[parami.Name].NumIndexes == 1)
                        newNode.Parameter[System.Convert.ToByte(parami.Number)].ValueString = paramList[parami.Name].Default + ",,,";

                    if (paramList[parami.Name].NumIndexes == 2)
                        newNode.Parameter[System.Convert.ToByte(parami.Number)].ValueString = paramList[parami.Name].Default + "," + paramList[parami.Name].Default + ",,";

                    if (paramList[parami.Name].NumIndexes == 4)
                        newNode.Parameter[System.Convert.ToByte(parami.Number)].ValueString = paramList[parami.Name].Default + "," + paramList[parami.Name].Default + "," + paramList[parami.Name].Default + "," + paramList[parami.Name].Default;
                }

                //Addressing
                //Sender Number
                newNode.Parameter[(byte)8].ValueString = "2,0,0,0";

                //Receiving node count and num
                newNode.Parameter[(byte)9].ValueString = "1,,,";

                //Failsafe count and num
                newNode.Parameter[(byte)10].ValueString = "128,129,0,0"; //Added because the MRC likes it so

#endregion
            }
            else //there is a previous node, copy it to this node
            {
                // A new node takes its number from the column count, which matches node numbering
                // only while nodes are numbered 1..n in column order.
                newNode = can.Add(System.Convert.ToUInt16(colNum), "", nodeType);

                //Iterate through the parents parameters, copying them to the new node
                foreach (ParameterInfo parami in paramList)
                {
                    // The parameter number is used as the byte index into the node's parameter
                    // table, so parameter numbers must fit in 0..255.
                    newNode.Parameter[System.Convert.ToByte(parami.Number)].ValueString = node.Parameter[System.Convert.ToByte(parami.Number)].ValueString;
                }

                //Set sender ids        
                newNode.Parameter[(byte)8].ValueString = System.Convert.ToString(System.Convert.ToUInt16(colNum) + 1) + ",0,0,0";

                //Set receiving node addresses
                newNode.Parameter[(byte)9].ValueString = System.Convert.ToString(System.Convert.ToUInt16(colNum)) + ",,,";

                newNode.Parameter[(byte)10].ValueString = "128,129,0,0";
            }

            //Create a new column and fill it with the configuration
            //Parameters col
            CANConfigDS.Nodes.Columns.Add("Node " + colNum);

            Int32 i = 0;

            foreach (DataRow row in CANConfigDS.Nodes.Rows)
            {
                // prevColNum is zero only when the Parameters column is the sole column, i.e. this
                // is the first node.
                if (System.Convert.ToInt16(prevColNum) != 0) //There is a column to the left of it, let's just copy the values from that column
                {
                    CANConfigDS.Nodes[i][System.Convert.ToInt16(colNum)] = CANConfigDS.Nodes[i][System.Convert.ToInt16(prevColNum)];
                }
                else //It's the first node in the list, so fill it with defaults. 
                {
                    String paramName = CANConfigDS.Nodes[i][0].ToString();
                    // Row labels are shaped like "Tilt - Speed"; the text after the first "-" plus
                    // one space is the lookup key, so a label without a dash keeps its first
                    // character dropped.
                    String pName = paramName.Substring(paramName.IndexOf("-") + 2);
                    String parvalue = (paramList[pName]).Default;
                    Int32 indexes = (paramList[pName]).NumIndexes;
                    if (indexes == 1)
                        parvalue += ",,,";
                    if (indexes == 2)
                        parvalue += "," + parvalue + ",,";
                    if (indexes == 4)
                    {
                        parvalue += "," + parvalue + "," +
                                          parvalue + "," +
                                          parvalue;
                    }

                    CANConfigDS.Nodes[i][System.Convert.ToInt16(colNum)] = parvalue;
                }

                i++;
            }

            //Set node's parameters to common or default values
            //Set common or default values for other node types
            foreach (DataColumn column in CANConfigDS.Nodes.Columns)
            {
                // Rows 8, 9 and 10 are assumed to be the sender, receiving and failsafe
                // parameters; these overwrite whatever was copied from the left column. The loop
                // body does not depend on column, so one pass would give the same result.
                CANConfigDS.Nodes[8][System.Convert.ToInt16(colNum)] = (newNode.Number + 1) + ",0,0,0";
                CANConfigDS.Nodes[9][System.Convert.ToInt16(colNum)] = newNode.Number + ",,,";
                CANConfigDS.Nodes[10][System.Convert.ToInt16(colNum)] = "128,129,0,0";
            }

            //Update gui
            ultraGrid1.Refresh();
            this.Refresh();

            return can;
        }

        public CANNetwork removeNode(CANNetwork ican)
        {
            can = ican;
            int col = 0;
            // Loop thru each selected column header
            foreach (Infragistics.Win.UltraWinGrid.ColumnHeader header in ultraGrid1.Selected.Columns)
            {
                String ColNum = header.Column.Key;
                // Column keys have the form "Node n"; the number after the prefix is the 1-based
                // node number and also the column index. The Parameters column is no node.
                if (ColNum.IndexOf("Node ") < 0)
                    continue;
                col = System.Convert.ToInt16(ColNum.Substring(ColNum.IndexOf("Node ") + 5));

                // Removal proceeds only while the node at index col-1 has number col; otherwise
                // grid columns and nodes would drift apart and the loop stops at the first
                // mismatch.
                if (can[col - 1] == null || (System.Convert.ToInt64(can[col - 1].Number) != col))
                {
                    MessageBox.Show("Node Index does not match selected column index, please reorder nodes in the xml file and reload configuration.");
                    break;
                }

                // Node list and grid columns are removed together so column n keeps showing node
                // n.
                can.RemoveAt(col - 1); //decrement column number to get node index.

                CANConfigDS.Nodes.Columns.RemoveAt(col); //clear the column

                //shift current nodes to the left
                for (int colnum = col; colnum <= can.Count; colnum++)
                {
                    //now reorder all nodes to the left of col and update the column number to reflect changes. 
                    can[colnum - 1].Number = System.Convert.ToUInt16(colnum);

                    //Update colnums                  
                    CANConfigDS.Nodes.Columns[colnum].ColumnName = "Node " + colnum.ToString();

                    //Set common and/or default values
                    CANConfigDS.Nodes[8][colnum] = (colnum + 1) + ",0,0,0";
                    CANConfigDS.Nodes[9][colnum] = colnum + ",,,";
                    CANConfigDS.Nodes[10][colnum] = "128,129,0,0";
                }
            }

            ultraGrid1.Refresh();
            this.Refresh();
            return can;
        }

        public CANNetwork SetNodeDefaults(CANNetwork ican)
        {
            string paramName = null, pName = null, defVal = null;
            int col = 0;

            can = ican;

            // Loop thru each selected column header
            foreach (Infragistics.Win.UltraWinGrid.ColumnHeader header in ultraGrid1.Selected.Columns)
            {
                String ColNum = header.Column.Key;
                // Same "Node n" key parsing as removeNode; the column index is used directly as
                // node number with node index col-1.
                if (ColNum.IndexOf("Node ") < 0)
                    continue;
                col = System.Convert.ToInt16(ColNum.Substring(ColNum.IndexOf("Node ") + 5));

                int i = 0;
                foreach (DataRow row in CANConfigDS.Nodes.Rows)
                {                   
                    paramName = CANConfigDS.Nodes[i][0].ToString();
                    pName = paramName.Substring(paramName.IndexOf("-") + 2); // Need to reformat parameters like "Tilt - Speed"

                    defVal = (paramList[pName]).Default;                // Need to get default value out of paramList
                    Int32 indexes = (paramList[pName]).NumIndexes;

                    // Need to reformat parameter value to see all parameter indexes
                    if (indexes == 1)
                        defVal += ",,,";
                    if (indexes == 2)
                        defVal += "," + defVal + ",,";
                    if (indexes == 4)
                    {
                        defVal += "," + defVal + "," +
                                          defVal + "," +
                                          defVal;
                    }

                    // Only writable parameters are reset; read-only ones keep their current grid
                    // and node values.
                    if (((paramList[pName]).Write))
                    {
                        CANConfigDS.Nodes[i][col] = defVal;
                        can[col-1].Parameter[System.Convert.ToByte((paramList[pName]).Number)].ValueString = defVal; 
                    }

                    //Set common or default values for other node types
                    CANConfigDS.Nodes[8][col] = can[col-1].Parameter[(byte)8].ValueString = (col + 1) + ",0,0,0";
                    CANConfigDS.Nodes[9][col] = can[col-1].Parameter[(byte)9].ValueString = col + ",,,";
                    CANConfigDS.Nodes[10][col] = can[col-1].Parameter[(byte)10].ValueString = "128,129,0,0";
                    i++;

                }
            }
            return ican;
        }

        public void AutoNumberAll()
        {
            // This runs after every parameter copy, so addressing parameters 9 and 10 are always
            // rebuilt as AddNode sets them, in each node and in its grid column.
            foreach (CANNode nd in can)
            {
                DataColumn column = CANConfigDS.Nodes.Columns["Node " + nd.Number];
                if (column == null)
                    continue;
                CANConfigDS.Nodes[9][column] = nd.Parameter[(byte)9].ValueString = nd.Number + ",,,";
                CANConfigDS.Nodes[10][column] = nd.Parameter[(byte)10].ValueString = "128,129,0,0";
            }

            ultraGrid1.Refresh();
            this.Refresh();
        }

        #region MouseEnterElement
        void ug_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            if (e.Element is Infragistics.Win.UltraWinGrid.CellUIElement)
            {
                UltraGridColumn Column = (UltraGridColumn)e.Element.GetContext();
                UltraGridRow Row = (UltraGridRow)e.Element.GetContext(typeof(UltraGridRow));

                if (Column.Key == "Parameters")
                {

                    UltraToolTipInfo ttInfo = new UltraToolTipInfo();

                    string param = CANConfigDS.Nodes[Row.Index][0].ToString();
                    ttInfo.ToolTipTitle = param;

                    // Same label-to-key trimming as the other methods; the tooltip lookup fails
                    // for labels not shaped "Group - Name".
                    string pName = param.Substring(param.IndexOf("-") + 2);

                    ParameterInfo parami = paramList[pName];

                    string pRange = parami.RangeValues.FormattedTextToolTip;
                    string pFlag = parami.BitFlags.FormattedTextToolTip;
                    string pDesc = parami.Description;
                    string pDefault = parami.Default;

                    ultraToolTipManager1.ToolTipTextStyle = ToolTipTextStyle.Formatted;
                    ttInfo.ToolTipTextStyle = ToolTipTextStyle.Formatted;
                    ultraToolTipManager1.SetUltraToolTip(this.ultraGrid1, ttInfo);

                    String info = pDesc;
                    info += pRange;
                    info += pFlag;
                    info += "<br/><b>" + "Default Value: " + pDefault + "</b>";
                    ttInfo.ToolTipTextFormatted = info;
                  
                    ultraToolTipManager1.DisplayStyle = ToolTipDisplayStyle.BalloonTip;
                    // A one-second delay stops the balloon from flashing while the mouse moves
                    // across rows.
                    ultraToolTipManager1.InitialDelay = 1000;
                    ultraToolTipManager1.ShowToolTip(this.ultraGrid1);
                }
                else
                {
                    ultraToolTipManager1.HideToolTip();

                }
            }
        }
        #endregion

        void ug_MouseLeave(object sender, EventArgs e)
        {
            ultraToolTipManager1.HideToolTip();
        }

        public void SetWriteMask()
        {

            frmNodeSelector nodesel = new frmNodeSelector(_NodeMask);

            nodesel.ShowDialog(this);

            uint[] selMask = nodesel.NodeMask.Mask;

            _NodesToBeWritten = nodesel.CheckedBoxes;
            // The stored mask only changes when the first mask word is nonzero; the checked boxes
            // list is replaced on every call, even if the dialog was cancelled.
            if (selMask[0] > 0)
            {
                _NodeMask = selMask;

                this.Text += "*"; // Asterisk denotes that mask is in effect
            }
            nodesel.Dispose();
        }

        public CANNetwork CopyParameters(CANNetwork ican)
        {
            can = ican;
            Cursor = Cursors.WaitCursor;

            // Copy the selected parameters to the selected nodes
            try
            {
                // _NodesToBeWritten is set only by SetWriteMask; calling this before it passes
                // null, and the resulting exception is caught and reported here.
                ican = CopyParameters(_NodesToBeWritten, ican);
            }
            catch (Exception x)
            {
                MessageBox.Show("Error encountered while copying parameter values, please check node selections!");
                
            }

            //Need to resync changes to all objects (possibly all objects should retrieve the same data from the same place, we'll go for this for now)
            AutoNumberAll();
           
            Cursor = Cursors.Default;
            return ican;
        }

        // Copy Parameter Values from one node (grid column) to others (checkbox)
        public CANNetwork CopyParameters(ArrayList nodeList, CANNetwork ican)
        {
            can = ican;
            int colNum = 0;
            int prevColNum = 0;

            Infragistics.Win.UltraWinGrid.SelectedCellsCollection sCellCol = this.ultraGrid1.Selected.Cells;

            if (sCellCol.Count == 0) //No nodes selected to copy
            {
                MessageBox.Show("Please select Parameters to be copied.");
                return ican;
            }

            foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in sCellCol)
            {
                colNum = cell.Column.Index;
                // All selected cells must come from one grid column; prevColNum of 0 means no
                // column has been seen yet.
                if (prevColNum != 0 && prevColNum != colNum)
                {
                    MessageBox.Show("Parameters from multiple nodes can not be copied");
                    return ican;
                }

                prevColNum = colNum;
            }

            int total = 0;
            foreach (System.Windows.Forms.CheckBox cBox in nodeList)
            {
                if (cBox.Checked)
                    total++;
            }

            int total2 = 0;            
            foreach (System.Windows.Forms.CheckBox cBox in nodeList)
            {
                if (cBox.Checked)
                {
                    total2++;

                    // The checkbox Tag holds the node number, which finds the node in the network
                    // and names its grid column.
                    CANNode node = can[System.Convert.ToByte(cBox.Tag)];
                    NodeParameters nodePrms = node.Parameter;

                    if (sCellCol.Count == 0)
                    {
                        MessageBox.Show("Please select Parameters to be copied.");
                        return ican;
                    }
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in sCellCol)
                    {
                        //Update Node object
                        int row = cell.Row.Index;
                        // The row's parameter is found by the name in its "number - name" label.
                        String paramName = CANConfigDS.Nodes[row][0].ToString();
                        ParameterInfo parami = paramList[paramName.Substring(paramName.IndexOf("-") + 2)];

                        string parValEnc = cell.Value.ToString(); //String for storing encoded representation of the parameter

                        // The selected cell's text is stored unchanged, so it must already be in
                        // the four-slot comma format.
                        nodePrms[System.Convert.ToByte(parami.Number)].ValueString = parValEnc;
                        
                        //Update Cache
                        CANConfigDS.Nodes[row]["Node " + node.Number] = parValEnc;
                    }

                    //Refresh form
                    ultraGrid1.Refresh();
                    this.Refresh();
                }
            }

            return ican;
        }

        private void ug_MouseClick(object sender, MouseEventArgs e)
        {

            UIElement elem = this.ultraGrid1.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));

            // Clicking selects the cell under the pointer, which adds it to Selected.Cells for
            // CopyParameters.
            UltraGridCell cell = (UltraGridCell)elem.GetContext(typeof(UltraGridCell));
            if (cell != null)
            {
                cell.Selected = true;
            }
        }
    }
}
