using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;
using MRC.ECC;



namespace MRC
{
    /// <summary>
    /// Handling for MFG commands that are to be routed to more than 1 Extended Node
    /// </summary>
    public class ExtendedNode
    {
        /// <summary>
        /// Class: a command target set over four pages of 24 nodes each, covering node numbers 1 to
        /// 96. Node n is on page (n - 1) / 24, at bit (n - 1) % 24 of that page's mask.
        /// </summary>
        private byte _node;
        private byte[] _lowestNode = new byte[4];

        /// <summary>
        /// The low 24 bits of each page mask are the node bits. The upper byte is a fixed value per
        /// page, and ResetNodeMask and SetNodeMask restore it.
        /// </summary>
        private uint[] _nodeMask = new uint[4] {MSG.PAGE0, 
            MSG.PAGE1, MSG.PAGE2, MSG.PAGE3};
        private string _nodeString = string.Empty;		// string display of current node number(s)
        private Int32[] _count = new Int32[4];


        /// <summary>
        /// Constructor
        /// </summary>
        public ExtendedNode()
        {
            // Going through the Node setter resets all pages and leaves no node selected, because
            // node 0 skips the page update.
            this.Node = 0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ExtendedNode(bool Set)
        {
            // When Set is false, the masks keep their field initialisers: page values only, no
            // node bits, and counts of zero.
            if (Set)
            {
                SetAllNodes();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ExtendedNode(byte Node)
        {
            this.Node = Node;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ExtendedNode(int Page, uint NodeMask)
        {
            if (0 <= Page && Page < 4)
            {
                // Only this page is replaced, so a NodeMask without the upper page byte drops it
                // for that page. The node string, counts and lowest nodes are not rebuilt here.
                _nodeMask[Page] = NodeMask;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ExtendedNode(uint[] MaskArray)
        {
            if (MaskArray.Length == 4)
            {
                // The array is taken by reference, so later changes by the caller show through
                // here. An array of any other length is ignored, and a null array throws.
                _nodeMask = MaskArray;
            }
        }

        /// <summary>
        /// Index in our array is node of Lowest node assigned for each page
        /// </summary>
        public byte[] LowestNode
        {
            get { return _lowestNode; }
            set { _lowestNode = value; }
        }

        /// <summary>
        /// Node number selected
        /// </summary>
        public byte Node
        {
            get { return _node; }
            set 
            { 
                _node = value;
                ResetNodeMask();
                if (_node > 0)
                {
                    // Example: node 30 gives page (30 - 1) / 24 = 1.
                    Int32 nPage = (_node - 1) / 24;
                    _lowestNode[nPage] = _node;
                    // Every other page stays at its reset value, so this selects exactly one node.
                    _nodeMask[nPage] = ConvertNode.ToPLC2Peer(_node);
                    SetNodeProperties();
                }
            }
        }

        /// <summary>
        /// Mask to indicate which Users Nodes should receive command
        /// </summary>
        public uint[] Mask
        {
            get { return _nodeMask; }
            set 
            { 
                // The array is taken by reference, and the node string is rebuilt from all four
                // pages.
                _nodeMask = value;
                SetNodeProperties();
            }
        }

        /// <summary>
        /// GetMask()- 
        /// </summary>
        /// <param name="Page">Extended Node Page(0-3)</param>
        /// <returns></returns>
        public uint GetMask(int Page)
        {
            if (0 <= Page && Page < 4)
            {
                return _nodeMask[Page];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// SetNode() - Set only the requested node to true
        /// </summary>
        /// <param name="Node"></param>
        public void SetNode(byte Node)
        {
            if (0 < Node && Node < 97)
            {
                // Example: node 30 is page 1, and 30 - 24 - 1 = 5, so bit 5 (0x20) is ORed in.
                // Nodes already set stay set.
                int nPage = (Node - 1) / 24;

                _nodeMask[nPage] |= ((uint)1 << (Node - (nPage * 24) - 1));
                // Only this page's count and lowest node are refreshed. The string is appended to,
                // not rebuilt; ToString rebuilds it in full.
                SetNodeProperties(nPage);
            }
        }

        public void SetMask(int Page, uint Mask)
        {
            if (0 <= Page && Page < 4)
            {
                // Stored as given. Unlike SetNodeMask, the upper page byte is not added back.
                _nodeMask[Page] = Mask;
                SetNodeProperties(Page);
            }
        }

        public uint GetNodeMask(int Page)
        {
            if (0 <= Page && Page < 4)
            {
                // Strips the upper page byte and leaves only the 24 node bits.
                return _nodeMask[Page] & 0x00FFFFFFu;
            }
            else
            {
                return 0;
            }
        }

        public void SetNodeMask(int Page, uint Mask)
        {
            if (0 <= Page && Page < 4)
            {
                _nodeMask[Page] = Mask;
                
                // ORs the page's upper byte back in, so a caller can pass plain node bits taken
                // from GetNodeMask.
                if (Page == 0)
                {
                    _nodeMask[0] |= MSG.PAGE0;
                }
                else if (Page == 1)
                {
                    _nodeMask[1] |= MSG.PAGE1;
                }
                else if (Page == 2)
                {
                    _nodeMask[2] |= MSG.PAGE2;
                }
                else if (Page == 3)
                {
                    _nodeMask[3] |= MSG.PAGE3;
                }

                SetNodeProperties(Page);
            }
        }

        // clear the Node Mask Values
        public void ResetNodeMask()
        {
            // Clears every node bit but keeps each page's upper byte.
            _nodeMask[0] = MSG.PAGE0;
            _nodeMask[1] = MSG.PAGE1;
            _nodeMask[2] = MSG.PAGE2;
            _nodeMask[3] = MSG.PAGE3;

            // Counts are cleared here, but lowest nodes and the node string are left as they were
            // until SetNodeProperties runs again.
            for (int lp = 0; lp < 4; lp++)
                _count[lp] = 0;
        }

        // set all values = TRUE
        public void SetAllNodes()
        {
            for (int lp = 0; lp < 4; lp++)
                SetAllNodes(lp);
        }

        // set all values = TRUE, page specified
        public void SetAllNodes(int Page)
        {
            if (Page == 0)
            {
                // Node Page 1 - all nodes on
                _nodeMask[0] = (0x00FFFFFFu | MSG.PAGE0);
                // 24 is the whole page, matching the 24 low bits set in 0x00FFFFFF.
                _count[0] = 24;
            }

            else if (Page == 1)
            {
                // Node Page 2 - all nodes on
                _nodeMask[1] = (0x00FFFFFFu | MSG.PAGE1);
                _count[1] = 24;
            }
            else if (Page == 2)
            {
                // Node Page 3 - all nodes on
                _nodeMask[2] = (0x00FFFFFFu | MSG.PAGE2);
                _count[2] = 24;
            }
            else if (Page == 3)
            {
                // Node Page 4 - all nodes on
                _nodeMask[3] = (0x00FFFFFFu | MSG.PAGE3);
                _count[3] = 24;
            }
        }

        /// <summary>
        /// override Equals() method of object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            bool Retval = (obj.GetType() == this.GetType());
            // Two ExtendedNodes are equal when all four masks match, upper page bytes included.
            if (obj.GetType() == this.GetType())
            {
                ExtendedNode Temp = (ExtendedNode)obj;
                for (int lp = 0; lp < 4; lp++)
                {
                    if (Temp.Mask[lp] != _nodeMask[lp])
                    {
                        Retval = false;
                        break;
                    }
                }
            }
            return Retval;
        }

        /// <summary>
        /// override GetHashCode() method of object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Made from the four masks, so nodes that Equals finds equal hash alike.
            return (int)(_nodeMask[0] ^ _nodeMask[1] ^ _nodeMask[2] ^ _nodeMask[3]);
        }

        public override string ToString()
        {
            // Rebuilds the string from all pages first, so ToString reflects the current masks
            // even after per-page updates.
            SetNodeProperties();
            return _nodeString;
        }

        /// <summary>
        /// GetCount method - get count for this page
        /// </summary>
        /// <param name="Page"></param>
        /// <returns></returns>
        public Int32 GetCount(int Page)
        {
            if (0 <= Page && Page < 4)
                return _count[Page];
            else
                return 0;
        }

        /// <summary>
        /// SetNodeProperties() - sets all NodeStrings
        /// </summary>
        private void SetNodeProperties()
        {
            _nodeString = string.Empty;
            for (int x = 0; x < 4; x++)
            {
                SetNodeProperties(x);
            }

            // Each page leaves a trailing comma, and only the last one is trimmed here.
            _nodeString = _nodeString.TrimEnd(',');	// remove last ',' character
        }

        /// <summary>
        /// SetNodeProperties() - sets list of active nodes based on Page
        /// </summary>
        private void SetNodeProperties(int Page)
        {
            byte Node = 0;			    //current node number
            uint Mask = 0;
            int start_flag = 0;			// processing indicator if we are seeing string of nodes/or not

            // Reset first, so a page with no bits set ends with lowest node 0 and count 0.
            _lowestNode[Page] = 0;
            _count[Page] = 0;
            Mask = 0x00000001;
            for (byte lp = 1; lp <= 24; lp++)
            {
                Node = (byte)((Page * 24) + lp);
                if ((Mask & _nodeMask[Page]) > 0)
                {
                    if (_lowestNode[Page] == 0)
                        _lowestNode[Page] = Node;
                    _count[Page] += 1;
                    // Only the first node of a run is written out. Later nodes in the run just
                    // extend the run length.
                    if (start_flag == 0)
                        _nodeString = _nodeString + Node.ToString() + ",";
                    start_flag += 1;
                }
                else
                {
                    // A run of two or more becomes "first-last". A single node stays as "n,".
                    if (start_flag > 1)
                    {
                        _nodeString = _nodeString.TrimEnd(',') + "-" + Convert.ToString(Node - 1) + ",";
                    }
                    start_flag = 0;
                }

                Mask <<= 1;			// bump nodestatus mask
            }
            if (start_flag > 1)
            {
                // A run that is still open at bit 24 is closed with the page's last node number,
                // for example 48 on page 1.
                _nodeString = _nodeString.TrimEnd(',') + "-" + ((Page + 1) * 24) + ",";
            }
        }

    }

    internal class ProfiNetwork : CollectionBase
    {
        public ProfiNetwork()
        {

        }


    }

    [XmlRoot("CANnetwork")]
    public class CANNetwork : CollectionBase
    {
        private UInt32 _activeNodeList;
        private int _GatewayProfiAddress;

        #region Methods
        // This method has been added to do bit wise operation on the 

        public UInt32 SetNodeState(UInt32 Node, bool Active)
        {
            // Only nodes 1 to 29 are accepted. Node n uses bit n - 1, so node 3 gives mask 0x4.
            if (Node != 0 && Node < 30)
            {
                UInt32 Mask = (UInt32)Math.Pow(2, Node - 1);
                if (Active)
                    _activeNodeList |= Mask;
                else
                    _activeNodeList &= ~Mask;

                // The node indexer adds a blank node when the number is missing, so this can grow
                // the collection. Any exception raised while setting Active is discarded.
                try
                {
                    this[Node].Active = Active;
                }
                catch (Exception)
                {
                    // Nothing
                }
            }

            // Returns the cached bitmap, which holds only changes made through this method.
            // ActiveNodes is calculated from the nodes instead.
            return _activeNodeList;
        }
        #endregion

        #region Properties
        // This method has been added to calculate the Bit map of the active nodes.
        public UInt32 ActiveNodes
        {
            get
            {
                UInt32 Active = 0;

                // Rebuilt from each node's Active flag on every read, independent of
                // _activeNodeList.
                foreach (CANNode SelectedNode in this.List)
                {
                    if (SelectedNode.Active)
                    {
                        Active |= (UInt32)Math.Pow(2, SelectedNode.Number - 1);
                    }
                }

                return Active;
            }
        }

        public int GatewayProfiAddress
        {
            get
            {
                return _GatewayProfiAddress;
            }
            set
            {
                _GatewayProfiAddress = value;
            }

        }
        #endregion
        /// <summary>
        /// This method will add the node to the list.
        /// </summary>
        /// <param name="NewNode">CANNode</param>
        /// <returns>The added CANNode.</returns>
        public virtual CANNode Add(CANNode NewNode)
        {
            this.List.Add(NewNode);
            return NewNode;
        }

        /// <summary>
        /// This method will add the information to create a new CANNode object and add the node to the list.
        /// </summary>
        public virtual CANNode Add(UInt32 NodeNumber, string Name, string Type)
        {
            CANNode NewNode = new CANNode();
            NewNode.Number = NodeNumber;
            NewNode.Name = Name;
            NewNode.Type = Type;
            this.Add(NewNode);
            return NewNode;
        }

        /// This method will lookup a node by node number and return the node.
        /// </summary>
        /// <param name="NodeNumber">uint</param>
        /// <returns>CANNode</returns>
        public virtual CANNode this[UInt32 NodeNumber]
        {
            get
            {
                foreach (CANNode Node in this.List)
                {
                    if (Node.Number.Equals(NodeNumber))
                    {
                        return Node;
                    }
                }
                // A lookup never returns null for an unknown number. It appends a node with an
                // empty name and type and returns that node.
                return this.Add(NodeNumber, "", "");
            }
        }

        /// <summary>
        /// This method will lookup a node by node number and return the node.
        /// </summary>
        /// <param name="NodeNumber">byte</param>
        /// <returns>CANNode</returns>
        public virtual CANNode this[byte NodeNumber]
        {
            get
            {
                return this[(UInt32)NodeNumber];
            }
        }

        /// <summary>
        /// This method will lookup a node by index and return the node.
        /// </summary>
        /// <param name="iIndexc">The index of the item in the collection.</param>
        /// <returns>CANNode</returns>
        [XmlElement("Node")]
        public CANNode this[int iIndex]
        {
            get
            {
                try
                {
                    // This looks up by list position, not node number. An out-of-range index is
                    // traced and gives null instead of throwing.
                    return (CANNode)this.List[iIndex];
                }
                catch (Exception err)
                {
                    Trace.WriteLine(System.DateTime.Now.ToLongTimeString() + " : CANNetwork thix[int] Index:" + iIndex.ToString() + " " + err.Message);
                    return null;
                }

            }
        }
    }

    /// <summary>
    /// Description of CANNode.
    /// </summary>
    public class CANNode
    {
        private UInt32 _NodeNumber;
        private string _name = "";
        private string _nodetype = "";
        private bool _active;
        DateTime _LastUpdateTime;		//last Power-up shown in displays, updated externally

        //added for Node Parameter List
        private NodeParameters _parameterlist = new NodeParameters();

        /// <summary>
        /// Node Number or ID for the CAN devcie
        /// </summary>
        [XmlAttribute("ID")]
        public UInt32 Number
        {
            get
            {
                return this._NodeNumber;
            }
            set
            {
                this._NodeNumber = value;
            }
        }

        /// <summary>
        /// Status of whether the device is active on the bus, operational.
        /// </summary>
        [XmlAttribute("active")]
        public bool Active
        {
            get
            {
                return this._active;
            }
            set
            {
                this._active = value;
            }
        }

        /// <summary>
        /// Time of last updated for the node.
        /// </summary>
        [XmlIgnore()]
        public DateTime LastUpdateTime
        {
            get
            {
                return this._LastUpdateTime;
            }
            set
            {
                this._LastUpdateTime = value;
            }
        }

        /// <summary>
        /// Name or Tag for the Device.
        /// </summary>
        [XmlAttribute("name")]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// Type of Device.
        /// </summary>
        [XmlAttribute("type")]
        public string Type
        {
            get
            {
                return this._nodetype;
            }
            set
            {
                this._nodetype = value;
            }
        }

        /// <summary>
        /// Collection of parameters for the CAN device, along with the values of the parameters.
        /// </summary>
        [XmlElement("parameter")]
        public NodeParameters Parameter
        {
            get
            {
                return this._parameterlist;
            }
            set
            {
                this._parameterlist = value;
            }
        }

        public UInt32 GetMask()
        {

            // Bit Number - 1, the same layout as CANNetwork's bitmap. For example, node 5 gives
            // 0x10.
            UInt32 NodeMask = (UInt32)Math.Pow(2, _NodeNumber - 1);
            return NodeMask;
        }

    }


    public class NodeParameters : CollectionBase
    {
        #region Methods

        /// <summary>
        /// This method will add the parameter value info to the list.
        /// </summary>
        /// <param name="NewParamInfo">ParameterValueInfo</param>
        /// <returns>The added ParameterValueInfo.</returns>
        public virtual ParameterValueInfo Add(ParameterValueInfo NewParamInfo)
        {
            this.List.Add(NewParamInfo);
            return NewParamInfo;
        }

        #endregion

        #region Properties

        /// <summary>
        /// This method will lookup a Device Parameter and return the parameter.
        /// </summary>
        /// <param name="ParameterNumber">The Number of the Parameter.</param>
        /// <returns>ParameterValueInfo</returns>
        public virtual ParameterValueInfo this[byte ParameterNumber]
        {
            get
            {
                foreach (ParameterValueInfo Param in this.List)
                {
                    if (Param.Number.Equals(ParameterNumber))
                    {
                        return Param;
                    }
                }
                ParameterValueInfo NewValue = new ParameterValueInfo();
                NewValue.Number = ParameterNumber;
                this.List.Add(NewValue);
                return (NewValue);
            }
            set
            {
                bool Found = false;

                foreach (ParameterValueInfo Param in this.List)
                {
                    if (Param.Number.Equals(value.Number))
                    {
                        // On a match, only the index values are copied over. The existing object
                        // is kept.
                        Param.ValueString = value.ValueString;
                        Found = true;
                        break;
                    }
                }
                if (!Found)
                {
                    // On a miss, the caller's object itself is stored, not a copy.
                    this.List.Add(value);
                }
            }
        }

        /// <summary>
        /// This method will lookup the device parameter value by index and return the value.
        /// </summary>
        /// <param name="iIndexc">The index of the item in the collection.</param>
        /// <returns>ParameterValueInfo</returns>
        public virtual ParameterValueInfo this[int iIndex]
        {
            get
            {
                return (ParameterValueInfo)this.List[iIndex];
            }
        }
        #endregion
    }

    /// <summary>
    /// Description of Parameter Value Info.
    /// </summary>
    public class ParameterValueInfo
    {
        private int _number;

        [XmlAttribute("number")]
        public int Number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }

        [XmlAttribute("values")]
        public string ValueString
        {
            get
            {
                // Always four comma-separated slots. Unset indexes give empty slots, for example
                // "5,,7,".
                string results = string.Empty;
                for (byte x = 1; x <= 4; x++)
                {
                    if (Index[x].Set)
                        results += Index[x].Value.ToString() ;
                    if (x < 4)
                        results += ',';
                }
                return results;
            }
            set
            {
                // Field k goes to index k + 1. Empty fields leave that index alone, and a
                // non-numeric field throws from Convert.ToUInt32.
                string[] values = value.Split(',');
                for (int x = 0; x <= values.GetUpperBound(0); x++)
                {
                    if (values[x].Length > 0)
                        Index[x + 1].Value = Convert.ToUInt32(values[x]);
                }
            }

        }

        private ParameterIndex _index = new ParameterIndex();

        [XmlIgnore()]
        public ParameterIndex Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }
    }

    public class ParameterIndex : CollectionBase
    {
        #region Properties

        /// <summary>
        /// This method will lookup a Device Parameter Index and return the parameter value.
        /// </summary>
        /// <param name="Index">The index of the value</param>
        /// <returns>ParameterIndexValue</returns>
        public virtual ParameterIndexValue this[int Index]
        {
            get
            {
                // Only indexes 1 to 4 are searched. Any other index, or a miss, appends a new
                // entry with that index and returns it.
                if ((Index >= 1) && (Index <= 4))
                {
                    foreach (ParameterIndexValue Param in List)
                    {
                        if (Param.Index == Index)
                        {
                            return Param;
                        }
                    }
                }
                ParameterIndexValue NewValue = new ParameterIndexValue();
                NewValue.Index = Index;
                this.List.Add(NewValue);
                return (NewValue);
            }
            set
            {
                try
                {
                    List.Cast<ParameterIndexValue>().First(Param => Param.Index == Index).Value = value.Value;
                }
                catch (Exception)
                {
                    // When no entry holds that index, a value for indexes 1 to 4 is appended, and
                    // any other index rethrows the exception.
                    if ((Index >= 1) && (Index <= 4))
                    {
                        List.Add(value);
                    }
                    else
                        throw;
                }
            }
        }
        #endregion
    }

    public class ParameterIndexValue
    {
        private bool _set;

        [XmlAttribute("set")]
        public bool Set
        {
            get
            {
                return _set;
            }
            set
            {
                _set = value;
            }
        }

        private int _indexNumber;

        [XmlAttribute("number")]
        public int Index
        {
            get
            {
                return this._indexNumber;
            }
            set
            {
                this._indexNumber = value;
            }
        }

        private UInt32 _indexValue;

        public UInt32 Value
        {
            get
            {
                return _indexValue;
            }
            set
            {
                _indexValue = value;
                // Assigning a value marks the index as set, so it appears in ValueString.
                _set = true;
            }
        }
    }


}
