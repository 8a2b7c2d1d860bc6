/*
 * Shows a 4-by-24 grid of numbered buttons, one per node from 1 to 96, coloured by each node's
 * state and its fault and warning flags. The constructor builds the grid inside a scrolling panel
 * and hides engineering-only context menu entries. Callers then feed node updates through
 * UpdateNodeStatus, or clear all nodes with ResetNodeStatus. Hovering over a button builds a
 * formatted tooltip of zone fault and warning text from the shared ParameterList and CANNetwork.
 * Left clicks and context menu choices do not open anything here: OpenWindow raises
 * OpenWindowHandler with a window type string and the active button's node number, and the
 * subscriber acts on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using MRC.ECC;

namespace MRC
{
    public partial class frmNodeStatus : Form
    {
        // create delegate
        public delegate void OpenWindowDelegate(string WindowType, byte Node);

        // create reference
        public event OpenWindowDelegate OpenWindowHandler;

        /// <summary>
        /// Indexed directly by node number 1 to 96; element 0 is never created.
        /// </summary>
        Button[] btnNode;
        ParameterList _ParamInfo_ecc;
        CANNetwork _can;
        /// <summary>
        /// A single manager shared by every node button; its style is set when the form loads.
        /// </summary>
        UltraToolTipManager uToolTip = new UltraToolTipManager();


        public frmNodeStatus(ParameterList ParamInfo, CANNetwork CANInfo)
        {
            // InitializeComponent must run first, because each button built next is given
            // cmenuNode as its context menu.
            InitializeComponent();
            InitializeButtonArray();
            _can = CANInfo;
            _ParamInfo_ecc = ParamInfo;

            // For non-engineering users, only Parameters, Reboot and Run-In stay visible in the
            // node menu.
            if (UserProfile.Engineering == false)
            {
                cmenuNode.Items["mnuMessageWindow"].Visible = false;
                cmenuNode.Items["setupWizardToolStripMenuItem"].Visible = false;
                cmenuNode.Items["pollParameterToolStripMenuItem"].Visible = false;
                cmenuNode.Items["miRAM"].Visible = false;
                cmenuNode.Items["miDiag"].Visible = false;
                cmenuNode.Items["mnuControlScreen"].Visible = false;
                cmenuNode.Items["sortSimToolStripMenuItem"].Visible = false;
            }
        }

        public int ButtonWidth
        {
            get 
            {
                Graphics Graphics1 = this.CreateGraphics();
                // Button 73 is at the top of the fourth column, so its left edge plus a scaled 32
                // pixels gives the width the grid needs; at 96 DPI that is 98 + 32 = 130. The
                // scroll bar width is added only while the panel shows one.
                int Width = btnNode[73].Left + (int)(32 * (Graphics1.DpiX / 96));
                Graphics1.Dispose();
                if (pnlButtons.VerticalScroll.Visible) Width += SystemInformation.VerticalScrollBarWidth;
                return Width;
            }
        }

        private void frmNodeStatus_Load(object sender, EventArgs e)
        {
            // The formatted text style lets the tooltip render the <b> and <br/> tags that the
            // hover handler builds.
            uToolTip.ToolTipTextStyle = Infragistics.Win.ToolTipTextStyle.Formatted;
            uToolTip.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Office2007;
            uToolTip.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
        }

        private void InitializeButtonArray()
        {

            Graphics Graphics1 = this.CreateGraphics();
            // All four sizes scale with DpiX, so at 144 DPI each button is 45 pixels square with
            // 3-pixel gaps.
            int ButtonHeight = (int)(30 * (Graphics1.DpiX / 96));
            int ButtonWidth = (int)(30 * (Graphics1.DpiX / 96));
            int HSpacing = (int)(2 * (Graphics1.DpiX / 96));
            int VSpacing = (int)(2 * (Graphics1.DpiX / 96));
            Graphics1.Dispose();
            int IndexNumber;
            int Left = HSpacing;
            int Top = VSpacing;
            btnNode = new Button[97];
            for (int x = 1; x <= 4; x++)
            {
                for (int y = 1; y <= 24; y++)
                {
                    // Column x holds nodes (x-1)*24+1 to x*24, numbered down the column. For x = 2
                    // and y = 3 this gives node 27, placed at 96 DPI at left 2*2 + 30 = 34 and top
                    // 2*3 + 2*30 = 66.
                    IndexNumber = ((x - 1) * 24) + y;
                    Left = (HSpacing * x) + ((x - 1) * ButtonWidth);
                    Top = (VSpacing * y) + ((y - 1) * ButtonHeight);
                    btnNode[IndexNumber] = new Button();
                    btnNode[IndexNumber].BackColor = Color.FromArgb(224, 224, 224);
                    btnNode[IndexNumber].ContextMenuStrip = cmenuNode;
                    btnNode[IndexNumber].FlatStyle = FlatStyle.Flat;
                    btnNode[IndexNumber].Font = new System.Drawing.Font(SystemFonts.DefaultFont.Name, 8.25F, SystemFonts.DefaultFont.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    btnNode[IndexNumber].Location = new System.Drawing.Point(Left, Top);
                    btnNode[IndexNumber].Size = new System.Drawing.Size(ButtonWidth, ButtonHeight);
                    // The text is the node number; the hover handler and OpenWindow parse it back
                    // to find the node.
                    btnNode[IndexNumber].Text = IndexNumber.ToString();
                    btnNode[IndexNumber].UseVisualStyleBackColor = false;
                    // Left clicks go through OpenWindow as a parameter request, while right clicks
                    // show cmenuNode, whose items also go through OpenWindow.
                    btnNode[IndexNumber].MouseClick += new MouseEventHandler(this.btnECC_NODE_MouseClick);
                    btnNode[IndexNumber].MouseDown += new MouseEventHandler(this.btnECC_NODE_MouseDown);
                    btnNode[IndexNumber].MouseHover += new EventHandler(this.btnECC_NODE_MouseHover);
                    pnlButtons.Controls.Add(btnNode[IndexNumber]);
                }
            }
        }

        public ParameterList ParamInfo_ECC
        {
            get { return _ParamInfo_ecc; }
            set { _ParamInfo_ecc = value; }
        }

        public CANNetwork CANInfo
        {
            get { return _can; }
            set { _can = value; }
        }


        private void btnECC_NODE_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                OpenWindow("parameter");
            }
        }

        /// <summary>
        /// Has an event handler signature so it can be attached to an event. Marks all 96 nodes
        /// inactive in the CAN network and greys their buttons.
        /// </summary>
        public void ResetNodeStatus(object sender, EventArgs e)
        {
            for (int i = 1; i <= 96; i++)
            {
                _can[(uint)i].Active = false;
                btnNode[i].BackColor = Color.FromArgb(224, 224, 224);
            }
        }

        public void UpdateNodeStatus(CANNode ThisNode)
        {
            // The range check keeps the index within the 1 to 96 buttons; other numbers change
            // nothing.
            byte Node = (byte)ThisNode.Number;
            // set the color for the inactive or active node
            if (Node > 0 && Node <= 96)
            {
                // Sums Index 1 to 4 of each parameter to test whether any zone reports a nonzero
                // value. Red for any fault takes priority over orange for any warning, so a node
                // with both shows red; an active node with neither stays green.
                if (ThisNode.Active)
                {
                    // node is active, set color to green (by default)
                    btnNode[Node].BackColor = Color.Green;
                    // stall faults are indicated in physical unit Index1-4 byte 124
                    if ((ThisNode.Parameter[PARAM.ZoneFaults].Index[1].Value + ThisNode.Parameter[PARAM.ZoneFaults].Index[2].Value + ThisNode.Parameter[PARAM.ZoneFaults].Index[3].Value + ThisNode.Parameter[PARAM.ZoneFaults].Index[4].Value) > 0)
                    {
                        btnNode[Node].BackColor = Color.Red;
                    }
                    else if ((ThisNode.Parameter[PARAM.ZoneWarning].Index[1].Value + ThisNode.Parameter[PARAM.ZoneWarning].Index[2].Value + ThisNode.Parameter[PARAM.ZoneWarning].Index[3].Value + ThisNode.Parameter[PARAM.ZoneWarning].Index[4].Value) > 0)
                    {
                        btnNode[Node].BackColor = Color.Orange;
                    }

                }
                else
                {
                    // mark button as inactive
                    btnNode[Node].BackColor = Color.FromArgb(224, 224, 224);
                }
            }
        }

        private void btnECC_NODE_MouseHover(object sender, EventArgs e)
        {
            // The button's text is parsed back to the node number used to index _can.
            Button ThisButton = (Button)sender;
            uint ThisNode = Convert.ToUInt32(ThisButton.Text);
            string ToolTipStr = "";
            string tmpStr = "";
            // physical unit faults are indicated in Index1-4 bytes 123, 124
            for (byte i = 1; i <= 4; i++ )
            {
                // Fault and warning text for the zone are joined, and zones with neither are left
                // out. With only zones 2 and 4 flagged, the tooltip reads a Zone2 heading and its
                // text, a line break, then a Zone4 heading and its text. With no flags the tooltip
                // text is empty.
                tmpStr = _ParamInfo_ecc[PARAM.ZoneFaults].BitFlags.RuntimeToolTip(_can[ThisNode].Parameter[PARAM.ZoneFaults].Index[i].Value);
                tmpStr += _ParamInfo_ecc[PARAM.ZoneWarning].BitFlags.RuntimeToolTip(_can[ThisNode].Parameter[PARAM.ZoneWarning].Index[i].Value);
                if (tmpStr.Length > 0)
                {
                    if (ToolTipStr.Length > 0) ToolTipStr += "<br/>";
                    ToolTipStr += "<b>Zone" + i + "</b><br/>";
                    ToolTipStr += tmpStr;
                }
            }
            UltraToolTipInfo toolInfo = new UltraToolTipInfo();
            toolInfo.ToolTipTextStyle = Infragistics.Win.ToolTipTextStyle.Formatted;
            toolInfo.ToolTipTextFormatted = ToolTipStr;
            uToolTip.SetUltraToolTip((Control)sender, toolInfo);

            // Places the tooltip at the button's bottom-left corner, converted to screen
            // coordinates through the form.
            Point p = new Point(((Control)sender).Left, ((Control)sender).Bottom);
            uToolTip.ShowToolTip((Control)sender, this.PointToScreen(p));
        }

        /// <summary>
        /// Each menu handler only passes its own type string to OpenWindow.
        /// </summary>
        private void miRAM_Click(object sender, EventArgs e)
        {
            OpenWindow("ram");
        }

        private void btnECC_NODE_MouseDown(object sender, MouseEventArgs e)
        {
            Button rightClicked = (Button)sender;
            if (e.Button == MouseButtons.Right)
            {
                // Selecting the button on right mouse down makes it the form's active control
                // before the context menu opens, and OpenWindow relies on that to know the node.
                rightClicked.Select();
            }
        }

        private void mnuMessageWindow_Click(object sender, EventArgs e)
        {
            OpenWindow("message");
        }

        private void miDiag_Click(object sender, EventArgs e)
        {
            OpenWindow("diagnostic");
        }

        private void parametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenWindow("parameter");
        }

        private void mnuControlScreen_Click(object sender, EventArgs e)
        {
            OpenWindow("control");
        }

        private void pollParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenWindow("polling");
        }

        private void sortSimToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenWindow("sort_sim");
        }

        private void setupWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenWindow("wizard");
        }

        private void OpenWindow(string type)
        {
            // The node comes from the focused button, not from the sender, so menu items and
            // clicks both act on the last button clicked; the cast needs a Button to be the active
            // control. Nothing is raised when no handler is attached.
            Button ActiveButton = (Button)this.ActiveControl;
            if (OpenWindowHandler != null)
            {
                OpenWindowHandler(type, Convert.ToByte(ActiveButton.Text));
            }
            
        }

        private void miReboot_Click(object sender, EventArgs e)
        {
            OpenWindow("reboot");
        }

        private void miRunIn_Click(object sender, EventArgs e)
        {
            // The menu text Run-In maps to the type string mftest.
            OpenWindow("mftest");
        }

    }
}
