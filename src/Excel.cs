/*
 * Copies per-node, per-index parameter values between a CANNetwork and an Excel workbook of four
 * sheets named Page1 to Page4, each covering 24 consecutive nodes, so the workbook spans nodes 1
 * to 96. Export builds a new workbook, lays out each sheet's headings and parameter rows through
 * CreateWorkSheet, which fills the node columns through AddNodeParameters, then saves it. Import
 * loads a workbook, and ReadWorkSheet writes each non-empty value cell back into the network. Both
 * directions share one layout: parameter number in column 0, and four index columns per node
 * starting at column 2.
 */
using System;
using Infragistics.Documents.Excel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection ;
using Infragistics.Win.UltraWinGrid ;
using Infragistics.Win ;

namespace MRC
{
    class Excel
    {
        #region Import&Export
        /// <summary>
        /// Shows the exception message and returns false if reading any sheet throws; values
        /// already stored before the failure stay in the network. Workbook.Load runs before the
        /// try, so an exception while loading reaches the caller instead of the message box.
        /// </summary>
        static public bool Import(CANNetwork can, ParameterList param_list, string FileName)
        {
            Workbook WB ;
            WB = Workbook.Load(FileName, null);
            try
            {

                Worksheet sht1 = WB.Worksheets["Page1"];
                ReadWorkSheet(sht1, 1, can, param_list);
                Worksheet sht2 = WB.Worksheets["Page2"];
                ReadWorkSheet(sht2, 2, can, param_list);
                Worksheet sht3 = WB.Worksheets["Page3"];
                ReadWorkSheet(sht3, 3, can, param_list);
                Worksheet sht4 = WB.Worksheets["Page4"];
                ReadWorkSheet(sht4, 4, can, param_list);
                WB = null;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Load Parmeters from Excel Workbook");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Scans rows 2 to 141 and finds the parameter by the number in column 0, not by row
        /// position; rows with an empty column 0 and parameters not marked Configuration are
        /// skipped.
        /// </summary>
        private static void ReadWorkSheet(Worksheet shtNode, int page, CANNetwork can, ParameterList param_list)
        {
            int nodeStart ;
            int nodeStop ;

            // Page 2, for example, covers nodes 25 to 48.
            nodeStart = ((page - 1) * 24) + 1;
            nodeStop = (page * 24);
            for (int r = 2; r < 142; r++)
            {
                if (shtNode.Rows[r].Cells[0].Value != null)
                {
                    // int.Parse throws on a non-numeric entry, which ends the import through the
                    // catch in Import.
                    int ParamNumber = int.Parse(shtNode.Rows[r].Cells[0].Value.ToString());
                    ParameterInfo param = param_list[ParamNumber];
                    if (param.Configuration)
                    {
                        for (int n = nodeStart; n <= nodeStop; n++)
                        {
                            int col;
                            // Node 26 on page 2 gives col = 2 + 1 * 4 = 6, so indexes 1 to 4 are
                            // read from columns 6 to 9, the same columns CreateWorkSheet writes.
                            col = 2 + (n - nodeStart) * (4);
                            for (int i = 1; i <= 4; i++)
                            {
                                // An empty cell leaves the network's existing value untouched, so
                                // a sparse sheet overwrites only what it contains.
                                if (shtNode.Rows[r].Cells[i + col - 1].Value != null)
                                {
                                    uint val = ConvertValue.ToUint32(shtNode.Rows[r].Cells[i + col - 1].Value.ToString());
                                    can[(byte)n].Parameter[(byte)param.Number].Index[i].Value = val;
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sheets are built in order Page1 to Page4, and the file is written only after all four
        /// are built; any exception is shown in a message box and returns false.
        /// </summary>
        static public bool Export(CANNetwork can, ParameterList param_list, string FileName)
        {
            Workbook WB = new Workbook();
            try
            {

                Worksheet sht1 = WB.Worksheets.Add("Page1");
                CreateWorkSheet(sht1, 1, can, param_list);

                Worksheet sht2 = WB.Worksheets.Add("Page2");
                CreateWorkSheet(sht2, 2, can, param_list);

                Worksheet sht3 = WB.Worksheets.Add("Page3");
                CreateWorkSheet(sht3, 3, can, param_list);

                Worksheet sht4 = WB.Worksheets.Add("Page4");
                CreateWorkSheet(sht4, 4, can, param_list);
                            
                
                WB.Save(FileName);

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Save Parameters to Excel Workbook");
                return false;
            }
            return true;
        }
        private static void CreateWorkSheet(Worksheet shtNode, int page, CANNetwork can, ParameterList param_list)
        {
            int FirstNode;
            int LastNode;
            int c;
            WorksheetMergedCellsRegion region ;

            // row 0 = merged cells for node
            // row 1 = Headings
            // row 2+ = Parameters
            // each node takes 4 columns
            // column 0 = Parameter Number
            // column 1 = Parameter Name

            shtNode.Rows[1].Cells[0].Value = "Parameter";
            shtNode.Rows[1].Cells[1].Value = "Name";

            // which nodes should be on this page
            FirstNode = ((page - 1) * 24) + 1;
            LastNode = (page * 24);

            for (int n = FirstNode; n <= LastNode; n++)
            {
                // On page 1, node 3 starts at column 2 + 2 * 4 = 10, and its merged title spans
                // columns 10 to 13.
                c = 2 + (n - FirstNode) * (4);
                // column formats
                region = shtNode.MergedCellsRegions.Add(0, c, 0, c + 3);
                region.Value = "Node " + n.ToString();
                region.CellFormat.FillPattern = FillPatternStyle.Solid;
                // Alternating shades separate adjacent node blocks; even-numbered nodes get the
                // lighter gray.
                if ((n) % 2 == 0)
                {
                    region.CellFormat.FillPatternForegroundColor = Color.FromArgb(234, 234, 234);
                }
                else
                {
                    region.CellFormat.FillPatternForegroundColor = Color.LightGray;
                }
                shtNode.Rows[0].Cells[c].CellFormat.Alignment = HorizontalCellAlignment.Center;
                // Values are written while c still holds the block's first column, before the
                // heading code below advances it.
                AddNodeParameters((byte)n, c, shtNode, can, param_list);

                shtNode.Rows[1].Cells[c].Value = "I1";
                shtNode.Rows[1].Cells[c].CellFormat.Alignment = HorizontalCellAlignment.Center ;
                c = c + 1;
                shtNode.Rows[1].Cells[c].Value = "I2";
                shtNode.Rows[1].Cells[c].CellFormat.Alignment = HorizontalCellAlignment.Center;
                c = c + 1;
                shtNode.Rows[1].Cells[c].Value = "I3";
                shtNode.Rows[1].Cells[c].CellFormat.Alignment = HorizontalCellAlignment.Center;
                c = c + 1;
                shtNode.Rows[1].Cells[c].Value = "I4";
                shtNode.Rows[1].Cells[c].CellFormat.Alignment = HorizontalCellAlignment.Center;
                // After three increments c is the block's last column, so this border closes each
                // node block.
                shtNode.Columns[c].CellFormat.RightBorderStyle  = CellBorderLineStyle.Thin ;
            }

            shtNode.Rows[1].CellFormat.BottomBorderStyle = CellBorderLineStyle.Thin ;
            shtNode.Columns[1].CellFormat.RightBorderStyle = CellBorderLineStyle.Thin  ;

            // set up parameter rows
            int MaxRow = 0;
            // Each parameter goes to row Number + 2, so parameter 0 lands in row 2; its number and
            // name are written even when the row ends up hidden.
            foreach (ParameterInfo p in param_list)
            {
                ParameterInfo param = param_list[p.Number];
                int row = param.Number + 2;
                if (row > MaxRow)
                {
                    MaxRow = row;
                }

                shtNode.Rows[row].Cells[0].Value = param.Number.ToString();
                shtNode.Rows[row].Cells[0].CellFormat.Alignment = HorizontalCellAlignment.Center;
                shtNode.Rows[row].Cells[1].Value = param.Name;
                // A row stays visible only for a configuration parameter whose DeviceType is "2";
                // the other rows remain in the sheet, hidden.
                if (param.Configuration == false)
                {
                    shtNode.Rows[row].Hidden = true;

                }
                if (param.DeviceType != "2")
                {
                    shtNode.Rows[row].Hidden = true;

                }

            }
            //hide rows with no parameters
            for (int r = 2; r <= MaxRow; r++)
            {
                // Gaps in the parameter numbering leave rows with no number in column 0 up to the
                // highest used row, and these are hidden too.
                if (shtNode.Rows[r].Cells[0].Value == null)
                {
                    shtNode.Rows[r].Hidden = true;
                }
            }
        }

        /// <summary>
        /// Writes only indexes flagged Set, for parameters found in param_list and marked
        /// Configuration, formatted in the parameter's display base and byte size; index 1 goes in
        /// start_column and index 4 in start_column + 3.
        /// </summary>
        private static void AddNodeParameters(byte node, int start_column, Worksheet shtNode, CANNetwork can, ParameterList param_list)
        {
            foreach (ParameterValueInfo p in can[node].Parameter)
            {
                foreach (ParameterIndexValue pi in p.Index)
                {
                    if (pi.Set)
                    {
                        ParameterInfo param = param_list[p.Number];
                        if (param != null)
                        {
                            if (param.Configuration)
                            {
                                shtNode.Rows[p.Number + 2].Cells[pi.Index + start_column - 1].Value = ConvertValue.ToString(pi.Value, param.DisplayBase, param.ByteSize);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Returns the highest node number in the network, or 0 when it has no nodes.
        /// </summary>
        private static int GetNumECC(CANNetwork can)
        {
            int max = 0;
            foreach (CANNode n in can)
            {
                if (n.Number > max)
                {
                    max = (int)n.Number;
                }
            }

            return max;
        }
    }
}
