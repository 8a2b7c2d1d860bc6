/*
 * Supports reading and showing CAN traffic with static user-role flags, number parsing and
 * formatting helpers, a mapping from a node number to a paged bit mask, a rule list that decides
 * whether a received message passes, and a catalogue of message layouts. The catalogue is a tree
 * filled from XML in one pass. MessageTypes.Add(XmlElement) builds a MessageDef and hands the same
 * element to MessageFields.Add, which makes one MessageField per child element and hands that
 * child to MessageFlags.Add for its bit flags. A received CANMessage is looked up by its Command
 * and its PLC-to-peer flag. Each field's RuntimeToolTip then turns a value into text through its
 * flags or through ConvertValue.ToString.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using MRC.CAN;
using MRC.ECC;

namespace MRC
{
    /// <summary>
    /// Three process-wide role switches, all false at start; setting one does not clear the others,
    /// so several can be true at once.
    /// </summary>
    public class UserProfile
    {
        private static bool _customer = false;
        private static bool _manufacturing = false;
        private static bool _engineering = false;

        public static bool Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }
        public static bool Manufacturing
        {
            get { return _manufacturing; }
            set { _manufacturing = value; }
        }
        public static bool Engineering
        {
            get { return _engineering; }
            set { _engineering = value; }
        }
    }

    public class ConvertValue
    {
        /// <summary>
        /// Converts string to uint. String may be decimal or hex.  Hex string starts with "0x"
        /// </summary>
        /// <param name="value">string to covert to uint</param>
        /// <returns>String converted to uint decimal value</returns>
        public static uint ToDecimal(string value)
        {
            // Tries, in order, an unsigned decimal, a signed decimal, a "b" binary string and a
            // "0x" hex string parsed as a signed int, then casts the int to uint. So "-5" gives
            // 4294967291, "b101" gives 5, "0x1F" gives 31, and a string that fits none of these
            // gives -1 cast to 4294967295. A null string fails both TryParse calls and then throws
            // at StartsWith.
            int iValue = -1;
            uint uValue;
            if (UInt32.TryParse(value, out uValue))
                return uValue;
            if (Int32.TryParse(value, out iValue) == false)
            {
                if (value.StartsWith("b", StringComparison.OrdinalIgnoreCase))
                {
                    // Text after "b" that is no binary number reads as unreadable.
                    try
                    {
                        iValue = Convert.ToInt32(value.Substring(1), 2);
                    }
                    catch (Exception)
                    {
                        iValue = -1;
                    }
                }
                else
                {
                    if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    {
                        if (Int32.TryParse(value.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out iValue) == false)
                            iValue = -1;
                    }
                    else
                        iValue = -1;
                }
            }
            return (uint)iValue;
        }

        /// <summary>
        /// Converts string to byte using the given radix (dec, binary or hex)
        /// </summary>
        /// <param name="value">string to covert to byte</param>
        /// <returns>String converted to byte value</returns>
        public static byte ToByte(string value, string radix)
        {
            // The radix picks the parser. Anything starting with "dec" parses decimal. Anything
            // starting with "b", so "binary" too, drops the value's first character and parses
            // base 2. Exactly "hex" parses hex digits with no prefix, and any other radix gives 0.
            // Decimal and hex failures leave 0, so "300" or "0x1F" give 0, while a bad binary
            // string such as "b102" or "b111111111" throws instead.
            byte byValue = 0;

            if (radix.ToLower().StartsWith("dec")) 
                Byte.TryParse(value, out byValue);
            else
                if (radix.ToLower().StartsWith("b"))
                    byValue = Convert.ToByte(value.Substring(1), 2);
                else
                    if (radix.ToLower() == "hex")
                        Byte.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out byValue);
                    else
                        byValue = 0;
            return byValue;
        }

        /// <summary>
        /// Converts string to uint. String may be decimal or hex.  Hex string starts with "0x"
        /// </summary>
        /// <param name="value">string to covert to uint</param>
        /// <returns>String converted to uint decimal value</returns>
        public static uint ToUint32(string value)
        {
            // Same order as ToDecimal without the signed step, and every failure gives 0, so "-5",
            // "xyz", "0xZZ" and "b12" all return 0. As in ToDecimal, a null string throws at
            // StartsWith.
            uint uiValue;
            if (UInt32.TryParse(value, out uiValue) == false)
            {
                if (value.StartsWith("b", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        uiValue = Convert.ToUInt32(value.Substring(1), 2);
                    }
                    catch (Exception)
                    {
                        uiValue = 0;
                    }
                }
                else
                {
                    if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    {
                        if (UInt32.TryParse(value.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out uiValue) == false)
                            uiValue = 0;
                    }
                    else
                        uiValue = 0;
                }
            }
            return uiValue;
        }

        /// <summary>
        /// Converts a 1, 2, or 4 byte value from a CAN Message to a uint
        /// </summary>
        /// <param name="Msg">CAN Message that contains the data</param>
        /// <param name="ByteIndex">Byte index to start creating the uint</param>
        /// <param name="ByteSize">Number of bytes to convert to a uint</param>
        /// <returns>Uint value calculated from the message data</returns>
        public static uint ToUint32(CANMessage Msg, int ByteIndex, int ByteSize)
        {
            // Reads ByteSize bytes from Msg.Data, starting at ByteIndex, most significant first.
            // With Data[2] = 0x12 and Data[3] = 0x34, ByteIndex 2 and ByteSize 2 give 0x12 * 256 +
            // 0x34 = 0x1234 (4660). A ByteSize other than 1, 2 or 4 returns 0.
            uint uiMsgData = 0;

            if (ByteSize == 1)
                uiMsgData = Msg.Data[ByteIndex];

            if (ByteSize == 2)
                uiMsgData = ((uint)Msg.Data[ByteIndex] * 256) + (uint)Msg.Data[ByteIndex + 1];

            if (ByteSize == 4)
                uiMsgData = ((uint)Msg.Data[ByteIndex] * 16777216) + ((uint)Msg.Data[ByteIndex + 1] * 65536) + ((uint)Msg.Data[ByteIndex + 2] * 256) + (uint)Msg.Data[ByteIndex + 3];

            return uiMsgData;
        }

        /// <summary>
        /// Converts a uint to a base (Hex, Binary, Dec) string
        /// </summary>
        /// <param name="Value">uint to covert to a string</param>
        /// <returns>String representation of the uint</returns>
        public static string ToString(uint Value, string Radix, int ByteSize)
        {
            string sMsg;

            // Radix is lowercased and compared with exactly "hex" or "binary"; anything else,
            // "dec" included, prints plain decimal. Padding fills to two hex digits or eight bits
            // per byte but never cuts: 31 with ByteSize 2 gives "0x001F" or "b0000000000011111",
            // while 0x1234 with ByteSize 1 stays "0x1234". ToUint32(string) reads both prefixes
            // back, but ToByte's hex mode rejects "0x".
            if (Radix.ToLower() == "hex")
                sMsg = "0x" + Value.ToString("X").PadLeft(ByteSize*2, '0');
            else
                if (Radix.ToLower() == "binary")
                    sMsg = "b" + Convert.ToString(Value, 2).PadLeft(ByteSize*8, '0');
                else
                    sMsg = Value.ToString();

            return sMsg;
        }
    }

    public class ConvertNode
    {
        /// <summary>
        /// Splits node numbers into pages of NODE_PAGE_SIZE (24), sets bit node-1 within the page,
        /// and ORs in the matching PAGE constant from MSG. Node 30: page (30 - 1) / 24 = 1 and node
        /// 30 - 24 = 6, so bit 5 (0x20) | PAGE1 gives 0x12000020. Node 24 stays on page 0 as bit
        /// 23, giving 0x11800000. Node 0 and nodes 97 to 6144 land on a page outside 0 to 3, match
        /// no case and return 0.
        /// </summary>
        public static uint ToPLC2Peer(uint node_number)
        {
            byte page;
            byte node;
            uint newval = 0;

            page = (byte)((node_number - 1) / MSG.NODE_PAGE_SIZE);
            node = (byte)(node_number - (page * MSG.NODE_PAGE_SIZE));

            switch (page)
            {
                case 0:
                    newval = (uint)Math.Pow(2, node - 1) | MSG.PAGE0;
                    break;
                case 1:
                    newval = (uint)Math.Pow(2, node - 1) | MSG.PAGE1;
                    break;
                case 2:
                    newval = (uint)Math.Pow(2, node - 1) | MSG.PAGE2;
                    break;
                case 3:
                    newval = (uint)Math.Pow(2, node - 1) | MSG.PAGE3;
                    break;
            }
            return newval;
        }
    }

    #region FilterClass

    public class MessageFilter : System.Collections.CollectionBase
    {
        /// <summary>
        /// The node this filter serves; a Node of 0 turns off the node check in AllowMessage, so
        /// every message goes straight to the rules.
        /// </summary>
        private ExtendedNode _node = new ExtendedNode();
        public byte Node
        {
            get { return _node.Node; }
            set { _node.Node = value; }
        }

        /// <summary>
        /// Decides in two stages. First, when Node is above 0 and the message is extended, the
        /// message must concern the node. A PLC-to-peer message must hold every bit of the node's
        /// mask on some page whose node mask is nonzero; any other extended message must have the
        /// node as Destination or Source. Standard messages skip this check. Second, the rules are
        /// tried in list order, and the first one that allows or blocks ends the search.
        /// </summary>
        public bool AllowMessage(CANMessage NewMsg)
        {
            bool bAllow = false;
            bool bBlock = false;
            bool bExcludeMatch = false;
            bool bMsgIsForNode = true;

            bool bUDestIds = false;
            bool bUSrcIds = false;
            bool bMsgDetails = false;

            int iIncludeCnt = 0;

            if (_node.Node > 0)
            {
                if (NewMsg.MsgType == MsgTypes.Extended)
                {
                    if (NewMsg.IsPLC2Peer)
                    {
                        // Stops at the first page that matches; a message whose ID holds none of
                        // the node's page masks is dropped before any rule is looked at.
                        for (int iPage = 0; iPage < 4; iPage++)
                        {
                            if (((NewMsg.ID & _node.GetMask(iPage)) == _node.GetMask(iPage)) && (_node.GetNodeMask(iPage) != 0))
                            {
                                bMsgIsForNode = true;
                                break;
                            }
                            else
                                bMsgIsForNode = false;
                        }
                    }
                    else
                    {
                        if ((NewMsg.Destination == _node.Node) | (NewMsg.Source == _node.Node))
                        {
                            bMsgIsForNode = true;
                        }
                        else
                        {
                            bMsgIsForNode = false;
                        }
                    }
                }
            }
            // if the message is not for this node then filter it out
            if (bMsgIsForNode == true)
            {
                // Check filter structures for pass/fail
                if (List.Count == 0)
                    bAllow = true;
                else
                {
                    if (!bAllow)
                    {
                        // Each rule must first match the message type. An extended rule then needs
                        // its Command and PLC2PEER to match, and its DestinationID and SourceID to
                        // equal the message's, with 0xFF in either acting as a wildcard. A
                        // standard rule needs only its ID. A rule that matches but whose set byte
                        // filters all fail decides nothing, and the search moves on.
                        foreach (FilterData Fd1 in this.List)
                        {
                            // iIncludeCnt counts the include rules reached before the search
                            // stops. It matters only when no rule decided, and in that case it
                            // covers the whole list.
                            if (Fd1.Exclude == false)
                                iIncludeCnt++;

                            bUSrcIds = false;
                            bUDestIds = false;
                            bMsgDetails = false;
                            bExcludeMatch = false;
                            if (NewMsg.MsgType == Fd1.MsgType)
                            {
                                if (NewMsg.MsgType == MsgTypes.Extended)
                                {
                                    if ((NewMsg.Command == Fd1.Command) & (NewMsg.IsPLC2Peer == Fd1.PLC2PEER))
                                    {
                                        if (Fd1.Exclude == true)
                                        {
                                            // An exclude rule whose IDs match goes on to its byte
                                            // filters, and blocks when it has none.
                                            bExcludeMatch = ((Fd1.DestinationID == 0xFF) || (NewMsg.Destination == Fd1.DestinationID)) && ((Fd1.SourceID == 0xFF) || (NewMsg.Source == Fd1.SourceID));
                                        }
                                        else
                                        {
                                            if ((Fd1.DestinationID == 0xFF) || (NewMsg.Destination == Fd1.DestinationID))
                                                bUDestIds = true;

                                            if ((Fd1.SourceID == 0xFF) || (NewMsg.Source == Fd1.SourceID))
                                                bUSrcIds = true;

                                            if (bUSrcIds && bUDestIds)
                                                bMsgDetails = true;
                                        }
                                    }
                                }
                                // A standard rule (AddFilter) matches on the message's whole ID.
                                else if (NewMsg.ID == Fd1.ID)
                                {
                                    bExcludeMatch = Fd1.Exclude;
                                    bMsgDetails = !Fd1.Exclude;
                                }

                                // bExcludeMatch marks a matching exclude rule: its byte filters
                                // block, and with none set the message is blocked.
                                if (bMsgDetails | bExcludeMatch)
                                {
                                    bool bByteFiltersSet = false;

                                    // Byte filters act as alternatives: set bytes are tested in
                                    // index order, and the first that passes decides for the rule.
                                    // A masked byte passes when every bit of the filter value is
                                    // set in the message byte, so filter 0x04 passes 0x0C but not
                                    // 0x08. An unmasked byte must equal the value. A passing byte
                                    // blocks for an exclude rule and allows for an include rule.
                                    for (int iFd = 0; iFd <= 7; iFd++)
                                    {
                                        if (Fd1.FilterSet[iFd] == true)
                                        {
                                            bByteFiltersSet = true;
                                            if (Fd1.MaskValue[iFd] == true)
                                            {
                                                if ((NewMsg.Data[iFd] & Fd1.Data[iFd]) == Fd1.Data[iFd])
                                                {
                                                    if (Fd1.Exclude != true)
                                                        bAllow = true;
                                                    else
                                                    {
                                                        bBlock = true;
                                                        break;
                                                    }
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (NewMsg.Data[iFd] == Fd1.Data[iFd])
                                                {
                                                    if (Fd1.Exclude == true)
                                                    {
                                                        bBlock = true;
                                                        break;
                                                    }
                                                    else
                                                        bAllow = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // With no byte filter set, a matching rule decides on its IDs
                                    // alone: an include rule allows and an exclude rule blocks.
                                    if (bByteFiltersSet == false)
                                        if (bMsgDetails)
                                            bAllow = true;

                                    if (bByteFiltersSet == false)
                                        if (bExcludeMatch)
                                            bBlock = true;
                                }

                                if (bAllow | bBlock)
                                {
                                    break; // break out of foreach loop
                                }
                            }
                        }
                        // When nothing blocked and the list holds only exclude rules, whatever no
                        // rule blocked passes. Once any include rule exists, a message that no
                        // rule allowed is dropped. Example: with one include rule for Command 0x50
                        // and a masked filter 0x04 on byte 1, a matching message with Data[1] =
                        // 0x08 finds no passing byte and is rejected.
                        if (bBlock == false)
                        {
                            if (iIncludeCnt == 0)
                                bAllow = true;
                        }
                    }
                }
            }
            return bAllow;
        }

        /// <summary>
        /// Add a new filter to the collection
        /// </summary>
        /// <returns>Filter that was just added</returns>
        public FilterData AddFilter(UInt32 ID)
        {
            // The rule keeps whatever MsgType a new FilterData has and takes a copy of the current
            // Node as its DestinationID; later changes to Node leave it alone. AllowMessage reads
            // DestinationID only for extended rules.
            FilterData fdTemp = new FilterData();

            fdTemp.DestinationID = _node.Node;
            fdTemp.ID = ID;
            List.Add(fdTemp);
            return fdTemp;
        }

        /// <summary>
        /// Add a new filter to the collection
        /// </summary>
        /// <returns>Filter that was just added</returns>
        public FilterData AddExtendedFilter()
        {
            // A new extended rule has wildcard 0xFF IDs, Command 0, PLC2PEER false and Exclude
            // false. The instance returned is the one held in the list, so a caller's later edits
            // to it take effect in AllowMessage.
            FilterData fdTemp = new FilterData();
            fdTemp.MsgType = MsgTypes.Extended;
            List.Add(fdTemp);
            return fdTemp;
        }

        /// <summary>
        /// Add a new filter to the collection
        /// </summary>
        /// <returns>Filter that was just added</returns>
        public FilterData AddExtendedFilter(byte CommandValue)
        {
            FilterData fdTemp = AddExtendedFilter();
            fdTemp.Command = CommandValue;
            return fdTemp;
        }

        /// <summary>
        /// With the list empty, AllowMessage passes every message that clears the node check.
        /// </summary>
        public void ResetFilters()
        {
            this.List.Clear();
        }
    }

    /// <summary>
    /// Filter Collection Item
    /// </summary>
    public class FilterData
    {
        private UInt32 _id;
        /// <summary>
        /// 0xFF in DestinationID or SourceID matches any node in AllowMessage, so a rule starts out
        /// matching every sender and receiver.
        /// </summary>
        private byte _DestID = 0xFF;
        private byte _SourceID = 0xFF;
        private bool _PLC2PEER;
        private byte _command;
        private bool _bExclude;

        public MsgTypes MsgType;
        public UInt32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public byte DestinationID
        {
            get { return _DestID; }
            set { _DestID = value; }
        }
        public byte SourceID
        {
            get { return _SourceID; }
            set { _SourceID = value; }
        }
        /// <summary>
        /// Three parallel arrays indexed by message data byte 0 to 7. FilterSet marks the bytes
        /// that take part, Data holds each value, and MaskValue picks a bitwise-contains test
        /// instead of equality. An index outside 0 to 7 throws IndexOutOfRangeException in the
        /// methods below.
        /// </summary>
        public bool[] FilterSet = new bool[8];
        public byte[] Data = new byte[8] {0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF};
        public bool[] MaskValue = new bool[8];
        public void RemoveByteFilters()
        {
            for (int iIndex = 0; iIndex < 8; iIndex++)
                this.RemoveByteFilters(iIndex);
        }
        /// <summary>
        /// Returns the byte to the state a fresh FilterData has.
        /// </summary>
        public void RemoveByteFilters(int index)
        {
            this.FilterSet[index] = false;
            this.Data[index] = 0xFF;
            this.MaskValue[index] = false;
        }
        /// <summary>
        /// Example: AddByteFilter(1, 0x04, true) passes any message whose byte 1 has bit 2 set,
        /// while the same call with mask false needs byte 1 to be exactly 0x04.
        /// </summary>
        public void AddByteFilter(int index, byte value, bool mask)
        {
            this.FilterSet[index] = true;
            this.Data[index] = value;
            this.MaskValue[index] = mask;
        }
        public bool PLC2PEER
        {
            get { return _PLC2PEER; }
            set { _PLC2PEER = value; }
        }
        public byte Command
        {
            get { return _command; }
            set { _command = value; }
        }
        public bool Exclude
        {
            get { return _bExclude; }
            set { _bExclude = value; }
        }
    }
    #endregion

    #region MessageDefinitions
    /// <summary>
    /// Deliminted flags for each message type
    /// </summary>
    public class MessageTypes : System.Collections.CollectionBase
    {
        public MessageTypes()
        { }

        /// <summary>
        /// Add a new message type that is in a flat file format
        /// </summary>
        /// <param name="IsExtended">True: Extended, False: 11bit</param>
        /// <param name="IsPLCType">Does this type include PLC ID's in the message ID</param>
        /// <param name="CommandValue">Command value, Byte0 of a message</param>
        /// <param name="Symbol">3 to 7 character name of the message. Example: PEG 3 = PEXT</param>
        /// <param name="Description">More detail about the message data</param>
        public virtual MessageDef Add(bool IsExtended, bool IsPLCType, byte CommandValue, string Symbol, string Description)
        {
            // The new definition starts with no fields; fill them through its Fields collection.
            MessageDef newMsgDef = new MessageDef();

            newMsgDef.IsPLCTypeMessage = IsPLCType;
            newMsgDef.CommandValue = CommandValue;
            newMsgDef.Symbol = Symbol;
            newMsgDef.Description = Description;
            this.List.Add(newMsgDef);
            return newMsgDef;
        }

        /// <summary>
        /// Add the a new message to the collection of messages
        /// </summary>
        /// <returns>Returns the new message structure.</returns>
        public virtual MessageDef Add(MessageDef NewMsgDef)
        {
            this.List.Add(NewMsgDef);
            return NewMsgDef;
        }

        /// <summary>
        /// Add a message fom the XML file
        /// </summary>
        /// <returns>Newewly added message</returns>
        public virtual MessageDef Add(XmlElement xmleMessageDef)
        {
            MessageDef newMsgDef = new MessageDef();
            // Command is read as hex and must be present, since an empty string throws in
            // Convert.ToByte. Ack and Req get a leading "0", so a missing attribute, which
            // GetAttribute returns as an empty string, reads as 0, and "50" reads as 0x50.
            newMsgDef.CommandValue = Convert.ToByte(xmleMessageDef.GetAttribute("Command"), 16);
            newMsgDef.AckMessage = Convert.ToByte("0" + xmleMessageDef.GetAttribute("Ack"), 16);
            newMsgDef.ReqMessage = Convert.ToByte("0" + xmleMessageDef.GetAttribute("Req"), 16);
            newMsgDef.Symbol = xmleMessageDef.GetAttribute("Symbol");
            newMsgDef.Description = xmleMessageDef.GetAttribute("Description");
            // Only the text "false", in any case, marks the message as non-PLC. A missing or other
            // PLC2Peer value makes it PLC-to-peer, which changes which indexer can find it.
            if (xmleMessageDef.GetAttribute("PLC2Peer").ToLower() == "false")
                newMsgDef.IsPLCTypeMessage = false;
            else
                newMsgDef.IsPLCTypeMessage = true;

            // The same element is passed down, so its child elements become this message's fields.
            newMsgDef.Fields.Add(xmleMessageDef);
            this.Add(newMsgDef);
            return newMsgDef;
        }

        /// <summary>
        /// Returns the first definition added whose IsPLCTypeMessage matches msg.IsPLC2Peer and
        /// whose CommandValue matches msg.Command, or null. A later duplicate is never found.
        /// </summary>
        public virtual MessageDef this[CANMessage msg]
        {
            get
            {
                foreach (MessageDef item in this.List)
                {
                    if ((item.IsPLCTypeMessage == msg.IsPLC2Peer) && (item.CommandValue == msg.Command)) 
                        return item;
                }
                return null;
            }
        }
        /// <summary>
        /// Looks only at non-PLC definitions, so a PLC-to-peer definition with the same command is
        /// skipped. A byte argument binds to this indexer rather than this[int]; cast to int to
        /// index by position.
        /// </summary>
        public virtual MessageDef this[byte CommandValue]
        {
            get
            {
                foreach (MessageDef item in this.List)
                {
                    if ((item.IsPLCTypeMessage == false) && (item.CommandValue == CommandValue)) 
                        return item;
                }
                return null;
            }
        }

        /// <summary>
        /// An index out of range is written to Trace and returns null instead of throwing.
        /// </summary>
        public MessageDef this[int iIndex]
        {
            get
            {
                try { return (MessageDef)this.List[iIndex]; }
                catch (Exception Error)
                {
                    System.Diagnostics.Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : clsMessageTypes this[int] Index:" + iIndex.ToString() + " " + Error.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive Symbol match; the first one added wins.
        /// </summary>
        public virtual MessageDef this[string Symbol]
        {
            get
            {
                foreach (MessageDef item in this.List)
                {
                    if (item.Symbol == Symbol) 
                        return item;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// CAN Messages and the data that is contained in each byte of the message
    /// </summary>
    public class MessageDef
    {
        private bool _bIsPLCTypeMessage;
        private byte _CmdValue;
        private byte _AckValue;
        private byte _ReqValue;
        private byte _DLC;
        private string _description;
        private string _msgSymbol;
        /// <summary>
        /// Each definition owns its own field list, created empty.
        /// </summary>
        private MessageFields _fields = new MessageFields();

        /// <summary>
        /// Message is sent either to PLC or Peer
        /// </summary>
        public bool IsPLCTypeMessage
        {
            get { return _bIsPLCTypeMessage; }
            set { _bIsPLCTypeMessage = value; }
        }

        public byte CommandValue
        {
            get { return _CmdValue; }
            set { _CmdValue = value; }
        }

        public byte AckMessage
        {
            get { return _AckValue; }
            set { _AckValue = value; }
        }

        public byte ReqMessage
        {
            get { return _ReqValue; }
            set { _ReqValue = value; }
        }

        public byte DLC
        {
            get { return _DLC; }
            set { _DLC = value; }
        }


        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string Symbol
        {
            get { return _msgSymbol; }
            set { _msgSymbol = value; }
        }

        public MessageFields Fields
        {
            get { return _fields; }
            set { _fields = value; }
        }
    }

    /// <summary>
    /// Define the Message Byte structures
    /// </summary>
    public class MessageFields : System.Collections.CollectionBase
    {
        /// <summary>
        /// Add a new field to the collection
        /// </summary>
        /// <returns>The new field</returns>
        public virtual MessageField Add(MessageField NewField)
        {
            this.List.Add(NewField);
            return NewField;
        }


        /// <summary>
        /// Create and add a new field that was in the flat file
        /// </summary>
        /// <returns>The new field</returns>
        public virtual MessageField Add(int ByteNumber, int ByteSize, string Description, string Radix, string Show)
        {
            // Display is true only when Show is "true" in any case. Radix is stored as DisplayBase
            // and later goes to ConvertValue.ToString, which knows "hex" and "binary" and prints
            // anything else in decimal.
            MessageField newfield = new MessageField();
            newfield.ByteNumber = ByteNumber;
            newfield.ByteSize = ByteSize;
            newfield.DisplayBase = Radix;
            newfield.Description = Description;

            if (Show.ToLower() == "true")
                newfield.Display = true;
            else
                newfield.Display = false;

            this.Add(newfield);
            return newfield;
        }

        /// <summary>
        /// Add the fields of a message element to the collection
        /// </summary>
        /// <returns>Always null</returns>
        public virtual MessageField Add(XmlElement xmleMessageType)
        {
            // Each child element becomes one field, and DataByte and DataSize must be numeric,
            // since an empty or missing attribute makes Convert.ToInt16 throw FormatException. The
            // display attribute gives the radix and show gives the visibility. These attribute
            // names are lowercase, unlike the capitalised ones read for the message itself, and
            // GetAttribute matches names case-sensitively.
            if (xmleMessageType.ChildNodes.Count > 0)
            {
                foreach (XmlElement xmleMsgField in xmleMessageType.SelectNodes("*"))
                {
                    MessageField field = this.Add(
                        Convert.ToInt16(xmleMsgField.GetAttribute("DataByte")),
                        Convert.ToInt16(xmleMsgField.GetAttribute("DataSize")),
                        xmleMsgField.GetAttribute("description"),
                        xmleMsgField.GetAttribute("display"),
                        xmleMsgField.GetAttribute("show") );
                    // The child's own children become this field's bit flags.
                    field.Flags.Add(xmleMsgField);
                }
            }
            return null;
        }

        public virtual MessageField this[int iIndex]
        {
            get
            {
                // An out-of-range index logs to Trace and returns null, as in MessageTypes.
                try { return (MessageField)this.List[iIndex]; }
                catch (Exception Error)
                {
                    System.Diagnostics.Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : MessageFieldFlags this[int] Index:" + iIndex.ToString() + " " + Error.Message);
                    return null;
                }
            }
        }
    }

    public class MessageField
    {
        private int _ByteNumber;
        private int _ByteSize;
        private string _DisplayBase;
        private bool _Display;
        private string _Description;
        private MessageFlags _flags = new MessageFlags();

        public int ByteNumber
        {
            get { return _ByteNumber; }
            set { _ByteNumber = value; }
        }

        public int ByteSize
        {
            get { return _ByteSize; }
            set { _ByteSize = value; }
        }

        public string DisplayBase
        {
            get { return _DisplayBase; }
            set { _DisplayBase = value; }
        }

        public bool Display
        {
            get { return _Display; }
            set { _Display = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public MessageFlags Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        /// <summary>
        /// Calculates all the flags from the defined Message type values.
        /// </summary>
        /// <param name="value">The data of this MessageField</param>
        /// <returns>all the flags from a message returned as a delimited string.</returns>
        public string RuntimeToolTip(uint value)
        {
            // Pads using the field's own ByteSize; the overload below lets a caller pad to another
            // width.
            return RuntimeToolTip(value, _ByteSize);
        }
        public string RuntimeToolTip(uint value, int byteSize)
        {
            string sToolTipText;

            // Starts from Description, with no separator added. Without flags, the value follows
            // in DisplayBase: Description "Speed: ", DisplayBase "hex", byteSize 2 and value 31
            // give "Speed: 0x001F". With flags, only their texts appear, in brackets followed by a
            // space, and nothing is added when every applicable text is empty.
            sToolTipText = Description;
            if (_flags.Count == 0)
            {
                sToolTipText += ConvertValue.ToString(value, _DisplayBase, byteSize);
            }
            else
            {
                string sFlags = _flags.RuntimeToolTip(value);
                if (sFlags.Length > 0)
                    sToolTipText += "[" + sFlags + "] ";
            }
            return sToolTipText;
        }
    }

    /// <summary>
    /// Define the Message Byte structures
    /// </summary>
    public class MessageFlags : System.Collections.CollectionBase
    {
        /// <summary>
        /// Add a new flag to the collection
        /// </summary>
        public virtual void Add(MessageFlagInfo NewFlag)
        {
            this.List.Add(NewFlag);
        }


        /// <summary>
        /// Adds a flag to the collection
        /// </summary>
        public virtual void Add(int BitIndex, string OnText, string OffText, string Description)
        {
            MessageFlagInfo newfield = new MessageFlagInfo();
            newfield.BitIndex = BitIndex;
            newfield.BitOnText = OnText;
            newfield.BitOffText = OffText;
            newfield.Description = Description;
            this.Add(newfield);
        }


        /// <summary>
        /// Add a new flag to the collaction
        /// </summary>
        public virtual void Add(XmlElement xmleField)
        {
            // The index attribute must be numeric or Convert.ToInt16 throws. A missing OnText or
            // OffText comes back from GetAttribute as an empty string and is skipped in
            // RuntimeToolTip.
            if (xmleField.ChildNodes.Count > 0)
            {
                foreach (XmlElement xmleMsgFlags in xmleField.SelectNodes("*"))
                {
                    Add(Convert.ToInt16(xmleMsgFlags.GetAttribute("index")),
                                        xmleMsgFlags.GetAttribute("OnText"),
                                        xmleMsgFlags.GetAttribute("OffText"),
                                        xmleMsgFlags.GetAttribute("description"));
                }
            }
        }

        /// <summary>
        /// Returns a flag object from an array index
        /// </summary>
        public virtual MessageFlagInfo this[int index]
        {
            // Unlike the other collections here, a bad position throws ArgumentOutOfRangeException
            // instead of returning null. A byte argument picks this[byte] below, which searches by
            // BitIndex.
            get
            {
                return (MessageFlagInfo)this.List[index];
            }
        }

        public virtual MessageFlagInfo this[byte BitIndex]
        {
            get
            {
                // Returns the first flag on that bit, or null.
                foreach (MessageFlagInfo item in this.List)
                    if (item.BitIndex == BitIndex)
                        return item;
                return null;
            }
        }

        /// <summary>
        /// Returns the field texts for this message delimited with a '#' characer
        /// </summary>
        public string RuntimeToolTip(uint value)
        {
            // Tests each flag's bit in list order and takes its OnText or OffText; empty texts are
            // skipped and the rest are joined with '#'. With flags bit 0 "Run"/"Stop" and bit 2
            // "Fault"/"", value 5 gives "Run#Fault" and value 0 gives "Stop". A null text throws
            // at Length.
            string sToolTip = "";
            string sFlagTxt = "";

            foreach (MessageFlagInfo item in this.List)
            {
                if ((value & (uint)Math.Pow(2, item.BitIndex)) > 0)
                    sFlagTxt = item.BitOnText;
                else
                    sFlagTxt = item.BitOffText;
                if (sFlagTxt.Length > 0)
                    sToolTip += sFlagTxt + "#";
            }
            // TrimEnd removes the last separator, and also any '#' that ends the last text.
            sToolTip = sToolTip.TrimEnd('#');
            return sToolTip;
        }
    }

    public class MessageFlagInfo
    {
        /// <summary>
        /// BitIndex is used as a power of two tested against a uint value, so 0 to 31 are the bits
        /// that can be tested.
        /// </summary>
        private int _bit_number;
        private string _BitOnText;
        private string _BitOffText;
        private string _description;

        public int BitIndex
        {
            get { return _bit_number; }
            set { _bit_number = value; }
        }

        public string BitOnText
        {
            get { return _BitOnText; }
            set { _BitOnText = value; }
        }

        public string BitOffText
        {
            get { return _BitOffText; }
            set { _BitOffText = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }

    #endregion
}
