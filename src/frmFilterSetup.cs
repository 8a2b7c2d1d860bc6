/*
 * Edits a MessageFilter object directly. Each rule in the filter gets one list row whose Tag holds
 * that rule object, and the group on the right edits whichever row is selected. LoadRule copies
 * the selected rule into the controls, and RuleChanged, wired to every edit control, writes them
 * back and refreshes the row through ShowRule. List rows and filter rules are kept in the same
 * order, so Remove can use one index for both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MRC
{
    /// <summary>
    /// Edits the message window's filter in place: the node (0 = all) and the filter's rules.
    /// </summary>
    public partial class frmFilterSetup : Form
    {
        private MessageFilter _filter;
        /// <summary>
        /// Set while LoadRule fills the controls, so the change events they raise are not written
        /// back into the rule half-loaded.
        /// </summary>
        private bool _loading;
        /// <summary>
        /// Per-byte controls for data bytes 0 to 7, built in the constructor: whether the byte is
        /// filtered, its value (hexadecimal, 0 to 255) and its mask flag.
        /// </summary>
        private CheckBox[] _byteSet = new CheckBox[8];
        private NumericUpDown[] _byteData = new NumericUpDown[8];
        private CheckBox[] _byteMask = new CheckBox[8];

        public frmFilterSetup(MessageFilter Filter, int Node, MessageTypes MsgTypes)
        {
            InitializeComponent();
            _filter = Filter;
            nudNode.Value = Node;
            if (MsgTypes != null)
            {
                foreach (MessageDef msgDef in MsgTypes)
                    cboCommand.Items.Add(msgDef);
            }
            // Rows are placed 26 pixels apart starting at y = 136, so byte 7 sits at 136 + 7 * 26
            // = 318, inside the 354-pixel-high group.
            for (int i = 0; i < 8; i++)
            {
                _byteSet[i] = new CheckBox();
                _byteSet[i].Text = "Byte " + i.ToString();
                _byteSet[i].Location = new Point(10, 136 + i * 26);
                _byteSet[i].Size = new Size(75, 20);
                _byteSet[i].CheckedChanged += new EventHandler(RuleChanged);
                _byteData[i] = new NumericUpDown();
                _byteData[i].Hexadecimal = true;
                _byteData[i].Maximum = 255;
                _byteData[i].Location = new Point(90, 136 + i * 26);
                _byteData[i].Size = new Size(50, 20);
                _byteData[i].ValueChanged += new EventHandler(RuleChanged);
                _byteMask[i] = new CheckBox();
                _byteMask[i].Text = "Mask";
                _byteMask[i].Location = new Point(150, 136 + i * 26);
                _byteMask[i].Size = new Size(60, 20);
                _byteMask[i].CheckedChanged += new EventHandler(RuleChanged);
                grpRule.Controls.AddRange(new Control[] { _byteSet[i], _byteData[i], _byteMask[i] });
            }
            // Each row is created with four empty texts so SubItems 1 to 3 exist before ShowRule
            // writes them; with nothing selected yet, LoadRule then disables the editor.
            foreach (FilterData fd in _filter)
                ShowRule(lvRules.Items.Add(new ListViewItem(new string[4])), fd);
            LoadRule();
        }

        /// <summary>
        /// Matches on both the command value and the PLC flag; returns null when no list entry
        /// matches, for example when MsgTypes was null.
        /// </summary>
        private MessageDef FindDef(FilterData fd)
        {
            foreach (MessageDef msgDef in cboCommand.Items)
            {
                if ((msgDef.CommandValue == fd.Command) && (msgDef.IsPLCTypeMessage == fd.PLC2PEER))
                    return msgDef;
            }
            return null;
        }

        private void ShowRule(ListViewItem item, FilterData fd)
        {
            MessageDef msgDef = FindDef(fd);
            item.Tag = fd;
            item.Text = fd.Exclude ? "Exclude" : "Include";
            item.SubItems[1].Text = (msgDef == null) ? fd.Command.ToString() : msgDef.Symbol;
            // A source or destination of 0xFF is shown as Any, matching the "255 = any" hint
            // beside the editor.
            item.SubItems[2].Text = (fd.SourceID == 0xFF) ? "Any" : fd.SourceID.ToString();
            item.SubItems[3].Text = (fd.DestinationID == 0xFF) ? "Any" : fd.DestinationID.ToString();
        }

        // Shows the selected rule in the edit controls
        private void LoadRule()
        {
            grpRule.Enabled = (lvRules.SelectedItems.Count > 0);
            if (!grpRule.Enabled)
                return;
            FilterData fd = (FilterData)lvRules.SelectedItems[0].Tag;
            _loading = true;
            chkExclude.Checked = fd.Exclude;
            // A null result clears the combo selection; the change event this raises is ignored
            // because _loading is set.
            cboCommand.SelectedItem = FindDef(fd);
            nudSource.Value = fd.SourceID;
            nudDestination.Value = fd.DestinationID;
            for (int i = 0; i < 8; i++)
            {
                _byteSet[i].Checked = fd.FilterSet[i];
                _byteData[i].Value = fd.Data[i];
                _byteMask[i].Checked = fd.MaskValue[i];
            }
            _loading = false;
        }

        // Writes the edit controls into the selected rule
        private void RuleChanged(object sender, EventArgs e)
        {
            if (_loading || lvRules.SelectedItems.Count == 0)
                return;
            FilterData fd = (FilterData)lvRules.SelectedItems[0].Tag;
            fd.Exclude = chkExclude.Checked;
            MessageDef msgDef = (MessageDef)cboCommand.SelectedItem;
            // With no command selected the rule keeps its previous command and PLC flag.
            if (msgDef != null)
            {
                fd.Command = msgDef.CommandValue;
                fd.PLC2PEER = msgDef.IsPLCTypeMessage;
            }
            fd.SourceID = (byte)nudSource.Value;
            fd.DestinationID = (byte)nudDestination.Value;
            for (int i = 0; i < 8; i++)
            {
                // All eight bytes are rewritten on every change, so an unchecked byte always has
                // its filters removed.
                if (_byteSet[i].Checked)
                    fd.AddByteFilter(i, (byte)_byteData[i].Value, _byteMask[i].Checked);
                else
                    fd.RemoveByteFilters(i);
            }
            ShowRule(lvRules.SelectedItems[0], fd);
        }

        private void lvRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadRule();
        }

        private void nudNode_ValueChanged(object sender, EventArgs e)
        {
            // The node is written straight into the filter, independent of which rule is selected.
            _filter.Node = (byte)nudNode.Value;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ListViewItem item = lvRules.Items.Add(new ListViewItem(new string[4]));
            // The rule returned by AddExtendedFilter becomes the new row's Tag; selecting the row
            // raises SelectedIndexChanged, which loads it into the editor.
            ShowRule(item, _filter.AddExtendedFilter());
            item.Selected = true;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lvRules.SelectedItems.Count == 0)
                return;
            // The same index removes the rule from the filter and the row from the list, which
            // relies on both keeping the same order.
            int index = lvRules.SelectedIndices[0];
            _filter.RemoveAt(index);
            lvRules.Items.RemoveAt(index);
            LoadRule();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            _filter.ResetFilters();
            // Clearing the list leaves nothing selected, so LoadRule disables the editor.
            lvRules.Items.Clear();
            LoadRule();
        }
    }
}
