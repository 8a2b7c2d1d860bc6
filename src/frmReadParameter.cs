using System;
using System.Windows.Forms;

namespace MRC
{
    /// <summary>
    /// Polls one parameter index of one node at a fixed interval and lists each value received,
    /// with its time.
    /// </summary>
    public partial class frmReadParameter : Form
    {
        /// <summary>
        /// Replies come back through UpdateParameter, not through the return value.
        /// </summary>
        public delegate byte ReadParameterDelegate(ExtendedNode NodeMask, int Parameter, int Index);
        public ReadParameterDelegate ReadParameter;

        private byte _node;
        private ExtendedNode _nodeMask;
        private byte _parameter;
        private byte _index;

        public frmReadParameter(byte Node)
        {
            InitializeComponent();
            _node = Node;
            _nodeMask = new ExtendedNode(Node);
            Text = "Poll Parameter for node: " + Node.ToString();
        }

        public void UpdateParameter(byte Node, byte Parameter, byte Index, uint Value)
        {
            if (Node == _node && Parameter == _parameter && Index == _index)
            {
                ListViewItem Item = lvValues.Items.Add(DateTime.Now.ToString("HH:mm:ss.fff"));
                Item.SubItems.Add(Value.ToString());
                Item.EnsureVisible();
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (tmrPoll.Enabled)
            {
                tmrPoll.Enabled = false;
                btnStart.Text = "Start";
            }
            else
            {
                // Parameter and index must be whole numbers from 0 to 255 and the interval a
                // positive number of milliseconds, or the conversion throws.
                _parameter = Convert.ToByte(txtParameter.Text);
                _index = Convert.ToByte(txtIndex.Text);
                tmrPoll.Interval = Convert.ToInt32(txtInterval.Text);
                PollParameter();
                tmrPoll.Enabled = true;
                btnStart.Text = "Stop";
            }
            txtParameter.Enabled = txtIndex.Enabled = txtInterval.Enabled = !tmrPoll.Enabled;
        }

        private void tmrPoll_Tick(object sender, EventArgs e)
        {
            PollParameter();
        }

        private void PollParameter()
        {
            if (ReadParameter != null)
            {
                ReadParameter(_nodeMask, _parameter, _index);
            }
        }
    }
}
