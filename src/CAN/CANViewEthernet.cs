using System;
using System.Net;
using System.Net.Sockets;

namespace MRC.CAN
{
    /// <summary>
    /// The ECG Ethernet gateway: TCP to the address typed in "IP Address", on the gateway's CAN
    /// stream port. frmFlash writes the firmware upload straight on skCanViewEthernet; the gateway's
    /// status lines about it come back as ECGStatus.
    /// </summary>
    public class CANViewEthernet : CANViewStream
    {
        public const int GatewayPort = 10001;

        public Socket skCanViewEthernet = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

        public event Action<byte, byte> ECGStatus;

        /// <summary>
        /// The gateway keeps its own bus speed (set by the configuration upload), so Baudrate is
        /// not sent.
        /// </summary>
        public override CANResult Init(string Port, Baudrates Baudrate)
        {
            skCanViewEthernet.Connect(IPAddress.Parse(Port), GatewayPort);
            Start(new NetworkStream(skCanViewEthernet, true), Port);
            return CANResult.CAN_OK;
        }

        protected override void OnStatus(byte StatusType, byte PercentComplete)
        {
            ECGStatus?.Invoke(StatusType, PercentComplete);
        }
    }
}
