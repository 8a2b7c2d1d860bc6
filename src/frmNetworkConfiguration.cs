/*
 * Reads or writes the configuration parameters of selected nodes on a CAN network from a dialog,
 * sending one request at a time and logging progress in a list. The Read and Write buttons run
 * ReadNetwork or WriteNetwork directly on the UI thread; each walks nodes 1 to 96 that are set in
 * the selection mask and sends requests through delegates the host supplies. After each request
 * the loop pumps Application.DoEvents until MessageSuccess or MessageFailed records the
 * acknowledging node, or until 5 seconds pass. The node-tracking fields are the state these loops
 * share with those callbacks. WaitForCurrentNode reports each node's result when the loop moves
 * on, and after a successful write it reboots that node.
 */
using System;
using System.Windows.Forms;
using MRC.CAN;

namespace MRC
{
    public partial class frmNetworkConfiguration : Form
    {
        #region Class Attributes
        /// <summary>
        /// Pending acknowledgements; its total Count throttles sending, and its per-node count
        /// tells WaitForCurrentNode when a node is drained.
        /// </summary>
        private AckBuffer _AckBuffer;
        /// <summary>
        /// Parameter definitions: reads walk the whole list, while writes look each entry up by
        /// parameter number.
        /// </summary>
        private ParameterList _paramList;
        /// <summary>
        /// Stored values per node, indexed by node number, which WriteNetwork sends.
        /// </summary>
        private CANNetwork _canNetworkInfo;
        /// <summary>
        /// Node being processed; 0 means none yet, so WaitForCurrentNode reports nothing.
        /// </summary>
        private byte _currentNode = 1;
        private byte _currentParameter = 1;
        private byte _currentIndex;
        /// <summary>
        /// Node whose remaining requests are abandoned, set by MessageFailed or by a timeout and
        /// reset to 0 when a new node starts.
        /// </summary>
        private byte _cancelNode;
        /// <summary>
        /// Node of the latest success acknowledgement, compared with _currentNode to end each wait.
        /// </summary>
        private byte _continueNode;
        /// <summary>
        /// Stops the whole run; set by the Cancel button or by repeated failures on nodes 73 and
        /// above.
        /// </summary>
        private bool _cancel;
        /// <summary>
        /// Selection mask split into pages of 24 nodes, so four pages cover nodes 1 to 96.
        /// </summary>
        private ExtendedNode _selectedNodes = new ExtendedNode(true);
        public WriteMessageDelegate WriteMessageHandler;
        public ReadParameterDelegate ReadParameter;
        public WriteParameterDelegate WriteParameterHandler;
        /// <summary>
        /// Invoked when a run ends to restore the idle buttons; it is created in the Load handler,
        /// so it must exist before any run.
        /// </summary>
        public DelegateThreadFinished _ThreadFinishedDelegate;
        #endregion Class Attributes
        #region Form Manipulation
        /// <summary>
        /// On the UI thread, a message longer than 20 characters whose first 20 characters match
        /// the last line replaces that line. For example, "Read Node:5 Parameter:4" shares "Read
        /// Node:5 Paramete" with "Read Node:5 Parameter:3", so one node's progress, and its final
        /// "Parameters Completed" line, stay on a single row.
        /// </summary>
        private void AddStatusMessage(string text)
        {
            if (!this.InvokeRequired)
            {
                bool AddItem = true;
                lstMsg.BeginUpdate();
                if (lstMsg.Items.Count > 0 && text.Length > 20)
                    if (((string)lstMsg.Items[lstMsg.Items.Count - 1]).StartsWith(text.Substring(0, 20)))
                    {
                        lstMsg.Items[lstMsg.Items.Count - 1] = text;
                        AddItem = false;
                    }
                if (AddItem)
                    lstMsg.Items.Add(text);
                // Keeps the newest line scrolled into view.
                lstMsg.TopIndex = lstMsg.Items.Count - 1;
                lstMsg.EndUpdate();
            }
            else
            {
                // Called off the UI thread, the same method is re-entered on it through Invoke,
                // which blocks until the list is updated.
                AddStatusMessageDelegate MessageDelegate = new AddStatusMessageDelegate(AddStatusMessage);
                object[] parameters = { text };
                this.Invoke(MessageDelegate, parameters);
            }
        }
        private delegate void AddStatusMessageDelegate(string text);
        public frmNetworkConfiguration(AckBuffer Buffer, CANNetwork NetworkInfo, ParameterList ParamInfo)
        {
            InitializeComponent();
            _AckBuffer = Buffer;
            _canNetworkInfo = NetworkInfo;
            _paramList = ParamInfo;
        }
        #endregion Form Manipulation
        #region Read Parameter Configuration
        /// <summary>
        /// For each selected node, requests every index of every configuration or manufacturing
        /// parameter, waiting for each acknowledgement before sending the next.
        /// </summary>
        public void ReadNetwork()
        {
            int nodeMaskIndex = 0;
            _cancel = false;
            _currentNode = 0;
            int cnt = 0;
            int errorCounter = 0;
            ExtendedNode nMask = new ExtendedNode();
            DateTime dtSentAt = DateTime.Now;

            for (byte i = 1; i < 97; i++)
            {
                nMask.Node = i;
                // Page of the node in the selection mask, e.g. node 30 gives (29)/24 = page 1.
                nodeMaskIndex = (i - 1) / 24;

                if ((nMask.GetMask(nodeMaskIndex) & _selectedNodes.GetMask(nodeMaskIndex) & 0xffffff) > 0)
                {
                    cnt = 0;
                    // Drains and reports the previous node before _currentNode moves to this one.
                    WaitForCurrentNode(false);
                    if (_cancelNode == _currentNode)
                        _currentNode = 0;
                    _cancelNode = 0;
                    _currentNode = i;

                    foreach (ParameterInfo param in _paramList)
                    {
                        cnt = 0;
                        _currentParameter = (byte)param.Number;
                        // Parameters that are neither configuration nor manufacturing are not
                        // read.
                        if (param.Configuration | param.Manufacturing)
                        {
                            AddStatusMessage("Read Node:" + _currentNode.ToString() + " Parameter:" + _currentParameter.ToString());
                            for (int j = 1; j <= param.NumIndexes; j++)
                            {
                                _currentIndex = (byte)j;
                                cnt = 0;
                                // Holds back while more than four acknowledgements are
                                // outstanding, unless the run or this node is cancelled.
                                while (_AckBuffer.Count > 4)
                                {
                                    Application.DoEvents();
                                    if (_cancel | _cancelNode == _currentNode)
                                        break;
                                    cnt = 0;
                                }
                                if (_cancel)
                                    break;
                                if (_cancelNode != _currentNode)
                                {
                                    // An earlier acknowledgement must not end this request's wait.
                                    _continueNode = 0;
                                    ReadParameter(nMask, param.Number, j);
                                    dtSentAt = DateTime.Now;
                                    cnt++;
                                }
                                // Waits until this node acknowledges or 5000 ms have passed since
                                // sending; CompareTo < 1 keeps looping while now is at or before
                                // that deadline.
                                while (_continueNode != _currentNode && DateTime.Now.CompareTo(dtSentAt.AddMilliseconds(5000)) < 1)
                                    Application.DoEvents();
                                if (_continueNode != _currentNode)
                                {
                                    _cancelNode = _currentNode;
                                    errorCounter++;
                                    // errorCounter is not reset when a node changes, so failures
                                    // on two nodes in a row jump ahead. For example, a timeout on
                                    // node 10 abandons it (count 1), another on node 11 makes the
                                    // count 2, and i = 72 makes the loop resume at node 73. Two
                                    // failures in a row at node 73 or above cancel the run.
                                    if (errorCounter > 1)
                                    {
                                        if (_currentNode < 73)
                                        {
                                            i = 72;
                                            errorCounter = 0;
                                        }
                                        else
                                            _cancel = true;
                                    }
                                }
                                else
                                    errorCounter = 0;
                                // An abandoned node skips its remaining indexes and parameters.
                                if (_cancelNode == _currentNode)
                                    break;
                            }
                        }
                        if (_cancel | _cancelNode == _currentNode)
                            break;
                    }
                    if (_cancel)
                        break;
                }
            }
            // The last node processed is reported here, since no later node triggers its
            // WaitForCurrentNode.
            nodeMaskIndex = (_currentNode - 1) / 24;
            nMask.Node = _currentNode;
            if ((nMask.GetMask(nodeMaskIndex) & _selectedNodes.GetMask(nodeMaskIndex) & 0xffffff) > 0)
                WaitForCurrentNode(false);
            AddStatusMessage("Read Process Done");
            // Runs ThreadFinished on the UI thread to return the buttons to the idle state.
            this.Invoke(_ThreadFinishedDelegate);
        }

        /// <summary>
        /// Pumps events until the acknowledgement buffer holds nothing for the current node, then
        /// logs whether it failed, was cancelled or completed.
        /// </summary>
        private void WaitForCurrentNode(bool bWriting)
        {
            if (_currentNode > 0)
            {
                while (_AckBuffer.MessagesForNode(_currentNode) > 0)
                {
                    Application.DoEvents();
                    if (_cancel)
                        break;
                }
                string msg = string.Empty;
                if (bWriting) 
                    msg = "Write ";
                else 
                    msg = "Read ";
                msg += "Node:" + _currentNode.ToString() + " Parameters";
                // A node counts as failed when the most recent success acknowledgement did not
                // come from it, which is checked before cancellation.
                if (_continueNode != _currentNode)
                {
                    msg += " Failed";
                }
                else if (_cancel)
                    msg += " Cancelled";
                else
                {
                    msg += " Completed";
                    if (bWriting)
                    {
                        // Only a completed write leads to a reboot.
                        SendRebootECCMsg(_currentNode);
                        msg += " Rebooted";
                    }
                }
                AddStatusMessage(msg);
            }
        }
        /// <summary>
        /// Sends a four-byte extended CAN frame with a fixed payload to one node; nothing is sent
        /// when no WriteMessageHandler is set.
        /// </summary>
        private void SendRebootECCMsg(byte node)
        {
            if (WriteMessageHandler != null)
            {
                CANMessage rebootECC = new CANMessage();
                // Each node is addressed by its page mask, as the node menu's reboot does, so node 5
                // gives 0x11000010 and node 40 gives 0x12008000.
                rebootECC.ID = ConvertNode.ToPLC2Peer(node);
                rebootECC.Len = 4;
                rebootECC.MsgType = MsgTypes.MSGTYPE_EXTENDED;
                rebootECC.Data[0] = 0x00;
                rebootECC.Data[1] = 0x63;
                rebootECC.Data[2] = 0xde;
                rebootECC.Data[3] = 0xcc;
                WriteMessageHandler(rebootECC);
            }
        }
        #endregion Read Parameter Configuration
        #region Write Network
        /// <summary>
        /// Mirrors ReadNetwork, but sends the values stored for each selected node, and
        /// WaitForCurrentNode reboots each node that completes.
        /// </summary>
        public void WriteNetwork()
        {
            int nodeMaskIndex = 0;
            _cancel = false;
            _currentNode = 0;
            int errorCounter = 0;
            ExtendedNode nMask = new ExtendedNode();
            DateTime dtSentAt = DateTime.Now;

            for (byte i = 1; i < 97; i++)
            {
                nMask.Node = i;
                nodeMaskIndex = (i - 1) / 24;
                if ((nMask.GetMask(nodeMaskIndex) & _selectedNodes.GetMask(nodeMaskIndex) & 0xffffff) > 0)
                {
                    // The previous selected node is drained and its Write result reported (and
                    // rebooted) before _currentNode moves on to this one.
                    WaitForCurrentNode(true);
                    if (_cancelNode == _currentNode)
                        _currentNode = 0;
                    _cancelNode = 0;
                    _currentNode = i;
                    // Only parameters with stored values for this node are visited.
                    foreach (ParameterValueInfo pVal in _canNetworkInfo[_currentNode].Parameter)
                    {
                        ParameterInfo param = _paramList[pVal.Number];
                        // Logged for every stored parameter, even ones the next check skips.
                        AddStatusMessage("Write Node:" + _currentNode.ToString() + " Parameter:" + param.Number.ToString());
                        // Read-only parameters and the one named "NetworkID" are never written.
                        if ((param.Configuration | param.Manufacturing) && param.Write && param.Name != "NetworkID")
                        {
                            for (int j = 1; j <= param.NumIndexes; j++)
                            {
                                // Only indexes marked Set carry a value to send.
                                if (pVal.Index[j].Set)
                                {
                                    while (_AckBuffer.Count > 4)
                                    {
                                        Application.DoEvents();
                                        if (_cancel | _cancelNode == _currentNode)
                                            break;
                                    }
                                    if (_cancel)
                                        break;
                                    // An earlier acknowledgement must not end this request's wait.
                                    _continueNode = 0;
                                    dtSentAt = DateTime.Now;
                                    if (WriteParameterHandler != null)
                                        WriteParameterHandler(nMask, pVal.Number, j, pVal.Index[j].Value);
                                    // Same 5000 ms acknowledgement wait as the read loop.
                                    while (_continueNode != _currentNode && DateTime.Now.CompareTo(dtSentAt.AddMilliseconds(5000)) < 1)
                                        Application.DoEvents();
                                    if (_continueNode != _currentNode)
                                    {
                                        _cancelNode = _currentNode;
                                        errorCounter++;
                                        // Same jump to node 73 and cancel rule as in ReadNetwork.
                                        if (errorCounter > 1)
                                        {
                                            if (_currentNode < 73)
                                            {
                                                i = 72;
                                                errorCounter = 0;
                                            }
                                            else
                                                _cancel = true;
                                        }
                                    }
                                    else
                                        errorCounter = 0;
                                    if (_cancelNode == _currentNode)
                                        break;
                                }
                            }
                        }
                        if (_cancel | _cancelNode == _currentNode)
                            break;
                    }
                    if (_cancel)
                        break;
                }
            }
            nodeMaskIndex = (_currentNode - 1) / 24;
            nMask.Node = _currentNode;
            if ((nMask.GetMask(nodeMaskIndex) & _selectedNodes.GetMask(nodeMaskIndex) & 0xffffff) > 0)
                WaitForCurrentNode(true);
            AddStatusMessage("Write Process Done");
            this.Invoke(_ThreadFinishedDelegate);
        }
        #endregion Write Network
        #region IO Prim Event Response
        /// <summary>
        /// The read runs synchronously on the UI thread, and its DoEvents calls keep the Cancel
        /// button responsive.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            lstMsg.Items.Clear();
            ChangeButtonState(false);
            ReadNetwork();
        }
        /// <summary>
        /// Acknowledgement callback that abandons the given node's remaining requests.
        /// </summary>
        public void MessageFailed(AckMessage aMsg)
        {
            _cancelNode = aMsg.Node;
        }

        /// <summary>
        /// Acknowledgement callback that ends the current wait when it names the current node.
        /// </summary>
        public void MessageSuccess(AckMessage aMsg)
        {
            _continueNode = aMsg.Node;
        }
        #endregion IO Prim Event Response
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button reads "Close" only while idle; during a run it sets _cancel, which the
            // loops check between DoEvents calls.
            if (btnCancel.Text == "Close")
                Close();
            else
                _cancel = true;
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            lstMsg.Items.Clear();
            ChangeButtonState(false);
            WriteNetwork();
        }
        /// <summary>
        /// true means idle: Cancel becomes Close and the action buttons are enabled.
        /// </summary>
        private void ChangeButtonState(bool Enable)
        {
            if (Enable) 
                btnCancel.Text = "Close";
            else 
                btnCancel.Text = "Cancel";
            btnWrite.Enabled = Enable;
            btnRead.Enabled = Enable;
            btnSelectNodes.Enabled = Enable;
        }

        private void frmNetworkConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a run is active, so a loop cannot keep running under a
            // closed form.
            if (btnCancel.Text != "Close")
            {
                e.Cancel = true;
            }
        }

        private void btnSelectNodes_Click(object sender, EventArgs e)
        {
            // The selector starts from the current mask, and the mask changes only when the user
            // confirms with OK.
            frmNodeSelector dlg = new frmNodeSelector(_selectedNodes.Mask);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _selectedNodes.Mask = dlg.NodeMask.Mask;
                lblNodes.Text = "Process Nodes: " + _selectedNodes.ToString();
            }
        }
        private void ThreadFinished()
        {
            ChangeButtonState(true);
        }

        private void frmNetworkConfiguration_Load(object sender, EventArgs e)
        {
            ChangeButtonState(true);
            _ThreadFinishedDelegate = new DelegateThreadFinished(ThreadFinished);
        }

        /// <summary>
        /// KeyPreview is on, so F1 reaches the form from any control.
        /// </summary>
        private void frmNetworkConfiguration_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // Turns a path ending in "\bin\debug\mrc.exe" into the help file "mrc.chm" in the
                // folder above bin; the path is lowercased first so the replacements match.
                string path = Application.ExecutablePath.ToLower().Replace("mrc.exe", "mrc.chm");
                path = path.Replace("\\bin\\debug", "");
                path = path.Replace("\\bin\\release", "");
                Help.ShowHelp(this, "file://" + path, "Parameter_Tools.html");
            }
        }

        public delegate byte ReadParameterDelegate(ExtendedNode NodeMask, int Parameter, int Index);
        public delegate bool WriteParameterDelegate(ExtendedNode Node, int Parameter, int Index, uint value);
        public delegate void DelegateThreadFinished();
        public delegate CANResult WriteMessageDelegate(CANMessage Msg);
    }
}
