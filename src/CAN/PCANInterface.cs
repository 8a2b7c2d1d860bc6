/*
 * Wraps the static PCAN_USB driver calls behind GenericInterface. Write and Read convert between
 * CANMessage and the driver's TPCANMsg, and every method casts the driver's uint result straight
 * to CANResult. Init ignores Port and picks the bit timing from the Baudrates value.
 */
using System;
using PCAN;

namespace MRC.CAN
{
    /// <summary>
    /// The PEAK USB adapter through its driver (PCAN_USB). The driver's result codes use the same
    /// bits as CANResult.
    /// </summary>
    public class PCANInterface : GenericInterface
    {
        // Bit timing (BTR0BTR1) for each Baudrates value, in the enum's order.
        private static readonly ushort[] _btr0btr1 = { 0x0014, 0x001C, 0x011C, 0x031C, 0x432F, 0x472F, 0x532F, 0x672F, 0x7F7F };

        public CANResult Init(string Port, Baudrates Baudrate)
        {
            // Baudrates is used as an index into the table, so CAN_BAUD_125K (3) gives 0x031C.
            return (CANResult)PCAN_USB.Init(_btr0btr1[(int)Baudrate]);
        }

        public CANResult Write(CANMessage Msg)
        {
            TPCANMsg msg = new TPCANMsg();
            msg.ID = Msg.ID;
            // The MsgTypes bits go through unchanged as a byte: Remote is 1 and extended is 2.
            msg.MSGTYPE = (byte)Msg.MsgType;
            msg.LEN = Msg.Len;
            msg.DATA = Msg.Data;
            return (CANResult)PCAN_USB.Write(msg);
        }

        public CANResult Read(out CANMessage Msg)
        {
            Msg = null;
            uint result = PCAN_USB.Read(out TPCANMsg msg);
            // A CANMessage is built only on a zero result. Otherwise Msg stays null and the
            // driver's code is returned as it is.
            if (result == 0)
            {
                // The constructor copies at most eight data bytes and runs Update, so Command,
                // Source and Destination are filled.
                Msg = new CANMessage(msg.ID, (MsgTypes)msg.MSGTYPE, msg.LEN, msg.DATA);
            }
            return (CANResult)result;
        }

        public CANResult Close()
        {
            return (CANResult)PCAN_USB.Close();
        }

        public CANResult VersionInfo(out string Info)
        {
            return (CANResult)PCAN_USB.VersionInfo(out Info);
        }

        public CANResult MsgFilter(uint Channel, uint FromID, uint ToID, FramesType Type)
        {
            // Channel is not passed on. Type goes over as 0 or 2.
            return (CANResult)PCAN_USB.MsgFilter(FromID, ToID, (int)Type);
        }

        public CANResult ResetFilter()
        {
            return (CANResult)PCAN_USB.ResetFilter();
        }
    }
}
