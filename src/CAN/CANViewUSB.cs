using System;
using System.IO;
using System.IO.Ports;

namespace MRC.CAN
{
    /// <summary>
    /// The CANView USB adapter: the serial port named by "Com Port", with the same line framing as
    /// the Ethernet gateway.
    /// </summary>
    public class CANViewUSB : CANViewStream
    {
        public override CANResult Init(string Port, Baudrates Baudrate)
        {
            Stream stream;
            try
            {
                SerialPort serialPort = new SerialPort(Port);
                try
                {
                    serialPort.Open();
                    stream = serialPort.BaseStream;
                }
                catch (IOException)
                {
                    // Mono's SerialPort sets DTR on open, which a pseudo terminal refuses: such a
                    // port is opened as its device file.
                    stream = new FileStream(Port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                }
            }
            catch (Exception)
            {
                return CANResult.CAN_ERR_ILLHW;
            }
            Start(stream, Port);
            return CANResult.CAN_OK;
        }
    }
}
