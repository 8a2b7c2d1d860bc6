using System;

namespace MRC
{
    /// <summary>
    /// One Intel HEX record. Setting hexString parses a line ":LLAAAATT" + data + "CC" into its
    /// fields; the checksum is not checked. A line that is not a record reads as type 0xFF, which
    /// the reader skips like any record that is not data.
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
                try
                {
                    ByteCount = Convert.ToByte(value.Substring(1, 2), 16);
                    Address = Convert.ToUInt32(value.Substring(3, 4), 16);
                    Type = Convert.ToByte(value.Substring(7, 2), 16);
                    Data = new byte[ByteCount];
                    for (int i = 0; i < ByteCount; i++)
                        Data[i] = Convert.ToByte(value.Substring(9 + i * 2, 2), 16);
                }
                catch (Exception)
                {
                    Type = 0xFF;
                }
            }
        }
    }
}
