/*
 * Shows a dialog listing nodes 1 to 96 for the user to select, and turns the selection into a node
 * mask with one value per page. The constructors pass a four-element mask, one uint per page of 24
 * nodes, to InitializeCheckboxes, which pre-selects the matching items. The quick-pick buttons and
 * the range button then change the selection, and the selection handler keeps each item's colours
 * in step. After the dialog closes, callers read NodeMask, which rebuilds an ExtendedNode from the
 * selected items, or CheckedBoxes. Cancel clears the selection first, so both then report no
 * nodes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace MRC
{
    public partial class frmNodeSelector : Form
    {
        /// <summary>
        /// Reused by every NodeMask read; the getter resets it before setting bits, so earlier
        /// contents never carry over.
        /// </summary>
        private ExtendedNode _pageMask = new ExtendedNode();


        public frmNodeSelector()
        {
            InitializeComponent();
            // An all-zero mask of four pages leaves every node unselected.
            uint[] mask = new uint[] { 0, 0, 0, 0 };
            InitializeCheckboxes(mask);            
        }

        public frmNodeSelector(uint[] NodeMask)
        {
            InitializeComponent();
            InitializeCheckboxes(NodeMask);
        }

        /// <summary>
        /// NodeMask must hold at least four elements, since nodes 73 to 96 read index 3. Each item
        /// is tagged with its node number as a boxed int, which the other handlers unbox with
        /// (int).
        /// </summary>
        public void InitializeCheckboxes(uint[] NodeMask)
        {
            uint Bit = 0;
            int Page = 0;
            for (int Node = 1; Node < 97; Node++)
            {
                ListViewItem lvItem = listView1.Items.Add("Node " + Node.ToString());
                lvItem.Tag = Node;
                // Maps node to page and bit: node 30 gives page 29 / 24 = 1 and bit 1 << (30 - 24
                // - 1) = 0x20, while node 96 gives page 3 and bit 1 << 23, so only the low 24 bits
                // of each page are read.
                Page = (Node - 1) / 24;
                Bit = (uint)(1 << (Node - Page*24 - 1));
                if ((NodeMask[Page] & Bit) > 0)
                {
                    lvItem.Selected = true;
                    // Applies the same highlight the selection handler uses, so pre-selected items
                    // look selected from the start.
                    lvItem.BackColor = SystemColors.HotTrack;
                    lvItem.ForeColor = SystemColors.HighlightText;
                }
            }
            relocateCheckBoxes();
            listView1.Refresh();
        }

        private void frmNodeSelector_Resize(object sender, EventArgs e)
        {
        }

        private void relocateCheckBoxes()
        {
            // Sizes the list to 24 rows by 4 columns using the second item's bounds, plus 1 pixel
            // per row and 5 per column. In List view items fill columns top to bottom, so each
            // column shows one page. With 24 items or fewer the list keeps its designer size.
            if (listView1.Items.Count > 24)
            {
                listView1.Height = (listView1.Items[1].Bounds.Height + 1) * 24;
                listView1.Width = (listView1.Items[1].Bounds.Width + 5) * 4;
            }
            // Leaves a strip as wide as the OK button on the right for the button column.
            this.ClientSize = new Size(listView1.Width + btnOK.Width, listView1.Height + listView1.Top);
        }


        private void btnAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvItem in listView1.Items)
            {
                lvItem.Selected = true;
            }
        }

        private void btnNone_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvItem in listView1.Items)
            {
                lvItem.Selected = false;
            }
        }

        private void btnECCs_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvItem in listView1.Items)
            {
                // Tags 1 to 72 become selected and 73 to 96 cleared; the EDM's button does the
                // reverse.
                lvItem.Selected = (int)lvItem.Tag < 73;
            }
        }

        private void btnEDMs_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvItem in listView1.Items)
            {
                lvItem.Selected = (int)lvItem.Tag >= 73;
            }
        }


        /// <summary>
        /// Tags are stored as boxed int, so they are unboxed as int.
        /// </summary>
        public void SelectNode(uint Node)
        {
            // Selects the first item whose tag equals Node and stops. An unmatched number selects
            // nothing, and earlier selections stay.
            foreach (ListViewItem lvItem in listView1.Items)
            {
                if ((int)lvItem.Tag == Node)
                {
                    lvItem.Selected = true;
                    break;
                }
            }
        }

        public ArrayList CheckedBoxes
        {
            get
            {
                // One checked box per selected node, its Tag the node number.
                ArrayList SelectedItems = new ArrayList();
                foreach (ListViewItem lvItem in listView1.Items)
                {
                    if (lvItem.Selected)
                    {
                        // The boxes are never shown; each only carries Checked = true and the node
                        // number in Tag.
                        CheckBox cBox = new CheckBox();
                        cBox.Checked = true;
                        cBox.Tag = lvItem.Tag;
                        SelectedItems.Add(cBox);
                    }
                }
                return SelectedItems;
            }
            set { }
        }

        public ExtendedNode NodeMask
        {
            get {
                // Cleared first so that nodes deselected since the last read drop out of the mask.
                _pageMask.ResetNodeMask();
                foreach (ListViewItem lvItem in listView1.Items)
                {
                    if (lvItem.Selected)
                    {
                        _pageMask.SetNode(Convert.ToByte(lvItem.Tag));
                    }
                }
                return _pageMask;
            }
            // A mask set here is replaced on the next get, which rebuilds it from the list
            // selection.
            set { _pageMask = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the selection makes NodeMask and CheckedBoxes report no nodes after a
            // cancel.
            foreach (ListViewItem lvItem in listView1.Items)
            {
                lvItem.Selected = false;
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnRange_Click(object sender, EventArgs e)
        {
            // Start begins above the highest node and End below the lowest, so the first selected
            // tag replaces each. With tags 5 and 20 selected, every node from 5 to 20 becomes
            // selected.
            int StartNode=97;
            int EndNode=0;
            foreach(ListViewItem lvItem in listView1.Items)
            {
                if(lvItem.Selected && (int)lvItem.Tag < StartNode){
                StartNode=(int)lvItem.Tag;
                }
            }

            

            // With nothing selected, Start becomes 1 but End stays 0, so the last loop selects
            // nothing.
            if(StartNode==97)
            {
                StartNode=1;
            }

            foreach(ListViewItem lvItem in listView1.Items)
            {
                if(lvItem.Selected && (int)lvItem.Tag > EndNode){
                EndNode=(int)lvItem.Tag;
                }
            }
            foreach (ListViewItem lvItem in listView1.Items)
            {
                if ((int)lvItem.Tag >= StartNode && (int)lvItem.Tag <= EndNode)
                {
                    lvItem.Selected=true;
                }
            }
            
        }


        private void frmNodeSelector_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs for each item whose selection changes, including changes made by the buttons, so
        /// the colours follow the Selected state.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ListViewItem lvItem = e.Item;
            if (lvItem.Selected)
            {
                lvItem.BackColor = SystemColors.HotTrack;
                lvItem.ForeColor = SystemColors.HighlightText;
            }
            else
            {
                lvItem.BackColor=this.listView1.BackColor;
                lvItem.ForeColor=this.listView1.ForeColor;
            }
        }

        private void btnMask_Click(object sender, EventArgs e)
        {
            // Reading NodeMask rebuilds the mask from the current selection; each page is then
            // shown as eight hex digits.
            MessageBox.Show("Page1:0x" + NodeMask.GetNodeMask(0).ToString("X").PadLeft(8, '0') +
                            "\rPage2:0x" + NodeMask.GetNodeMask(1).ToString("X").PadLeft(8, '0') +
                            "\rPage3:0x" + NodeMask.GetNodeMask(2).ToString("X").PadLeft(8, '0') +
                            "\rPage4:0x" + NodeMask.GetNodeMask(3).ToString("X").PadLeft(8, '0'), "PLC Node Mask", MessageBoxButtons.OK);
        }
    }
}
