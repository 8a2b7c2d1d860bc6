using System;
using System.Globalization;
using System.Text;
using MRC.ECC;

namespace MRC.CAN
{
    /// <summary>
    /// One CAN frame. Source, Destination, Command and IsPLC2Peer are derived from ID and Data by
    /// Update():
    /// - extended, bit 0x10000000 set (PLC to peer): page mask 0x11/0x12/0x14/0x18 plus 24 node
    ///   bits; Command is Data[1], Source is the PC (0), Destination the lowest node addressed.
    /// - other extended IDs: 00|Command|Destination|Source.
    /// - standard IDs: Command is ID >> 4 (0x580 gives 88), Destination the low four bits.
    /// ToString gives the text form one frame takes on the adapters' stream.
    /// </summary>
    public class CANMessage
    {
        public uint ID;
        public byte Len;
        public MsgTypes MsgType = MsgTypes.MSGTYPE_STANDARD;
        public byte[] Data = new byte[8];
        public DateTime TimeStamp = DateTime.Now;
        public int MicroSeconds;
        public byte Source;
        public byte Destination;
        public byte Command;
        public bool IsPLC2Peer;

        public CANMessage()
        {
        }

        public CANMessage(uint ID, MsgTypes MsgType, byte Len, byte[] Data)
        {
            this.ID = ID;
            this.MsgType = MsgType;
            this.Len = Len;
            Array.Copy(Data, this.Data, Math.Min(Data.Length, 8));
            Update();
        }

        public void Update()
        {
            IsPLC2Peer = false;
            if ((MsgType & MsgTypes.MSGTYPE_EXTENDED) != 0)
            {
                if ((ID & MSG.PLC_2_PEER) != 0)
                {
                    IsPLC2Peer = true;
                    Command = Data[1];
                    Source = 0;
                    Destination = 0;
                    uint nodeBits = ID & 0x00FFFFFF;
                    for (int page = 0; page < 4; page++)
                    {
                        if ((ID & (0x01000000u << page)) != 0 && nodeBits != 0)
                        {
                            int bit = 0;
                            while ((nodeBits & (1u << bit)) == 0)
                                bit++;
                            Destination = (byte)(page * 24 + bit + 1);
                            break;
                        }
                    }
                }
                else
                {
                    Command = (byte)(ID >> 16);
                    Destination = (byte)(ID >> 8);
                    Source = (byte)ID;
                }
            }
            else
            {
                Command = (byte)(ID >> 4);
                Destination = (byte)(ID & 0x0F);
                Source = 0;
            }
        }

        /// <summary>
        /// "T" + 8 hex digits of ID for extended frames, "t" + 3 for standard ("R"/"r" when
        /// remote), then the length digit and the data bytes in hex.
        /// </summary>
        public override string ToString()
        {
            bool extended = (MsgType & MsgTypes.MSGTYPE_EXTENDED) != 0;
            bool remote = (MsgType & MsgTypes.Remote) != 0;
            StringBuilder text = new StringBuilder(extended ? (remote ? "R" : "T") : (remote ? "r" : "t"));
            text.Append(ID.ToString(extended ? "X8" : "X3"));
            text.Append(Len);
            for (int i = 0; !remote && i < Len && i < 8; i++)
                text.Append(Data[i].ToString("X2"));
            return text.ToString();
        }

        /// <summary>
        /// Reads a frame back from the ToString form; null when the text is not one.
        /// </summary>
        public static CANMessage Parse(string Text)
        {
            try
            {
                Text = Text.Trim();
                char kind = Text[0];
                bool extended = kind == 'T' || kind == 'R';
                if (!extended && kind != 't' && kind != 'r')
                    return null;
                int idDigits = extended ? 8 : 3;
                CANMessage msg = new CANMessage();
                msg.MsgType = (extended ? MsgTypes.MSGTYPE_EXTENDED : MsgTypes.MSGTYPE_STANDARD)
                    | (char.ToUpper(kind) == 'R' ? MsgTypes.Remote : MsgTypes.MSGTYPE_STANDARD);
                msg.ID = uint.Parse(Text.Substring(1, idDigits), NumberStyles.HexNumber);
                msg.Len = byte.Parse(Text.Substring(1 + idDigits, 1));
                if (msg.Len > 8)
                    return null;
                for (int i = 0; (msg.MsgType & MsgTypes.Remote) == 0 && i < msg.Len; i++)
                    msg.Data[i] = byte.Parse(Text.Substring(2 + idDigits + i * 2, 2), NumberStyles.HexNumber);
                msg.Update();
                return msg;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
