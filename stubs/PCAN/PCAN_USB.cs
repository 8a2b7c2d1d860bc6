// Stands for the PEAK USB adapter's driver (Pcan_usb.dll). Instead of a USB adapter on a bus it
// connects to the stand-in CAN network (stubs/CanNetwork) on 127.0.0.1 and exchanges frames with
// it, one per line: "T<8 hex id><len><data hex>" extended, "t<3 hex id><len><data hex>" standard,
// R/r remote.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PCAN
{
    /// <summary>
    /// One frame as the driver takes and gives it. MSGTYPE: 0 standard, 1 remote, 2 extended.
    /// </summary>
    public struct TPCANMsg
    {
        public uint ID;
        public byte MSGTYPE;
        public byte LEN;
        public byte[] DATA;
    }

    /// <summary>
    /// The driver calls. Results are error bits: 0 OK, 0x20 receive queue empty, 0x1000 no adapter.
    /// </summary>
    public static class PCAN_USB
    {
        private const uint ERR_OK = 0;
        private const uint ERR_QRCVEMPTY = 0x0020;
        private const uint ERR_ILLHW = 0x1000;
        // The stand-in network's port for adapter connections.
        private const int NetworkPort = 10001;

        private static TcpClient _client;
        private static ushort _btr0btr1;
        private static ConcurrentQueue<TPCANMsg> _received = new ConcurrentQueue<TPCANMsg>();
        private static int _filterType = -1;
        private static uint _filterFrom;
        private static uint _filterTo;

        public static uint Init(ushort Btr0Btr1)
        {
            try
            {
                _client = new TcpClient("127.0.0.1", NetworkPort);
            }
            catch (SocketException)
            {
                return ERR_ILLHW;
            }
            _btr0btr1 = Btr0Btr1;
            _received = new ConcurrentQueue<TPCANMsg>();
            Thread reader = new Thread(ReadLines);
            reader.IsBackground = true;
            reader.Start(_client.GetStream());
            return ERR_OK;
        }

        public static uint Close()
        {
            _client?.Close();
            return ERR_OK;
        }

        public static uint Write(TPCANMsg Msg)
        {
            bool extended = (Msg.MSGTYPE & 2) != 0;
            bool remote = (Msg.MSGTYPE & 1) != 0;
            StringBuilder line = new StringBuilder(extended ? (remote ? "R" : "T") : (remote ? "r" : "t"));
            line.Append(Msg.ID.ToString(extended ? "X8" : "X3")).Append(Msg.LEN);
            for (int i = 0; !remote && i < Msg.LEN; i++)
                line.Append(Msg.DATA[i].ToString("X2"));
            byte[] bytes = Encoding.ASCII.GetBytes(line.Append('\n').ToString());
            try
            {
                _client.GetStream().Write(bytes, 0, bytes.Length);
            }
            catch (Exception)
            {
                return ERR_ILLHW;
            }
            return ERR_OK;
        }

        public static uint Read(out TPCANMsg Msg)
        {
            return _received.TryDequeue(out Msg) ? ERR_OK : ERR_QRCVEMPTY;
        }

        public static uint VersionInfo(out string Info)
        {
            Info = "PEAK USB driver stand-in, network 127.0.0.1:" + NetworkPort + ", BTR0BTR1 0x" + _btr0btr1.ToString("X4");
            return ERR_OK;
        }

        /// <summary>
        /// Only frames of MsgType (0 standard, 2 extended) with an ID from FromID to ToID are queued.
        /// </summary>
        public static uint MsgFilter(uint FromID, uint ToID, int MsgType)
        {
            _filterFrom = FromID;
            _filterTo = ToID;
            _filterType = MsgType;
            return ERR_OK;
        }

        public static uint ResetFilter()
        {
            _filterType = -1;
            return ERR_OK;
        }

        private static void ReadLines(object Stream)
        {
            try
            {
                StreamReader reader = new StreamReader((Stream)Stream, Encoding.ASCII);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        char kind = line[0];
                        if ("TtRr".IndexOf(kind) < 0)
                            continue;
                        TPCANMsg msg = new TPCANMsg();
                        msg.MSGTYPE = (byte)((char.IsUpper(kind) ? 2 : 0) | (char.ToUpper(kind) == 'R' ? 1 : 0));
                        int idDigits = char.IsUpper(kind) ? 8 : 3;
                        msg.ID = uint.Parse(line.Substring(1, idDigits), NumberStyles.HexNumber);
                        msg.LEN = byte.Parse(line.Substring(1 + idDigits, 1));
                        msg.DATA = new byte[8];
                        for (int i = 0; (msg.MSGTYPE & 1) == 0 && i < msg.LEN; i++)
                            msg.DATA[i] = byte.Parse(line.Substring(2 + idDigits + 2 * i, 2), NumberStyles.HexNumber);
                        if (_filterType < 0 || ((msg.MSGTYPE & 2) == _filterType && msg.ID >= _filterFrom && msg.ID <= _filterTo))
                            _received.Enqueue(msg);
                    }
                    catch (Exception)
                    {
                        // Not a frame (a status line or a typing error on the network): skipped.
                    }
                }
            }
            catch (Exception)
            {
                // Closed, or the network went away: nothing more arrives.
            }
        }
    }
}
