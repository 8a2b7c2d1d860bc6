using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;

namespace MRC.CAN
{
    /// <summary>
    /// The stream framing the CANView adapters share (Ethernet gateway and USB): one frame per
    /// line in the CANMessage text form, and from the gateway status lines
    /// "S&lt;type hex2&gt;&lt;percent hex2&gt;". A reader thread queues the frames as they arrive, decoded
    /// and time-stamped; Read takes them off the queue.
    /// </summary>
    public abstract class CANViewStream : GenericInterface
    {
        private Stream _stream;
        private string _port;
        private ConcurrentQueue<CANMessage> _received = new ConcurrentQueue<CANMessage>();
        private bool _filtered;
        private uint _fromID;
        private uint _toID;
        private FramesType _filterType;

        public abstract CANResult Init(string Port, Baudrates Baudrate);

        protected void Start(Stream Stream, string Port)
        {
            _stream = Stream;
            _port = Port;
            Thread reader = new Thread(ReadLines);
            reader.IsBackground = true;
            reader.Start();
        }

        protected virtual void OnStatus(byte StatusType, byte PercentComplete)
        {
        }

        private void ReadLines()
        {
            try
            {
                StreamReader reader = new StreamReader(_stream, Encoding.ASCII);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    CANMessage msg = CANMessage.Parse(line);
                    if (msg == null && line.Length == 5 && line[0] == 'S')
                    {
                        OnStatus(Convert.ToByte(line.Substring(1, 2), 16), Convert.ToByte(line.Substring(3, 2), 16));
                    }
                    else if (msg != null && (!_filtered || ((FramesType)(msg.MsgType & MsgTypes.MSGTYPE_EXTENDED) == _filterType
                        && msg.ID >= _fromID && msg.ID <= _toID)))
                    {
                        _received.Enqueue(msg);
                    }
                }
            }
            catch (Exception)
            {
                // Closed, or the other end went away: nothing more arrives.
            }
        }

        public CANResult Write(CANMessage Msg)
        {
            byte[] line = Encoding.ASCII.GetBytes(Msg.ToString() + "\n");
            try
            {
                _stream.Write(line, 0, line.Length);
            }
            catch (Exception)
            {
                return CANResult.CAN_ERR_BUSOFF;
            }
            return CANResult.CAN_OK;
        }

        public CANResult Read(out CANMessage Msg)
        {
            return _received.TryDequeue(out Msg) ? CANResult.CAN_OK : CANResult.CAN_ERR_QRCVEMPTY;
        }

        public CANResult Close()
        {
            Stream stream = _stream;
            _stream = null;
            stream?.Close();
            return CANResult.CAN_OK;
        }

        public CANResult VersionInfo(out string Info)
        {
            Info = GetType().Name + " on " + _port;
            return CANResult.CAN_OK;
        }

        /// <summary>
        /// From now on only frames of the given type with an ID from FromID to ToID are queued.
        /// </summary>
        public CANResult MsgFilter(uint Channel, uint FromID, uint ToID, FramesType Type)
        {
            _fromID = FromID;
            _toID = ToID;
            _filterType = Type;
            _filtered = true;
            return CANResult.CAN_OK;
        }

        public CANResult ResetFilter()
        {
            _filtered = false;
            return CANResult.CAN_OK;
        }
    }
}
