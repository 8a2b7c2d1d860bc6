using System;

namespace MRC
{
    /// <summary>
    /// One Intel HEX record. Setting hexString parses a line ":LLAAAATT" + data + "CC" into its
    /// fields; the checksum is not checked.
    /// </summary>
    public class IntelData
    {
        public byte ByteCount;
        public UInt32 Address;
        public byte Type;
        public byte[] Data = new byte[0];

        public string hexString
        {
            set
            {
                ByteCount = Convert.ToByte(value.Substring(1, 2), 16);
                Address = Convert.ToUInt32(value.Substring(3, 4), 16);
                Type = Convert.ToByte(value.Substring(7, 2), 16);
                Data = new byte[ByteCount];
                for (int i = 0; i < ByteCount; i++)
                    Data[i] = Convert.ToByte(value.Substring(9 + i * 2, 2), 16);
            }
        }
    }
}
