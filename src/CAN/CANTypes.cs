using System;

namespace MRC.CAN
{
    /// <summary>
    /// Kind of a CAN frame. The callers spell the same kind several ways, so the aliases share a
    /// value: every extended spelling is 2, every standard spelling 0, and Remote (RTR) is a flag.
    /// </summary>
    [Flags]
    public enum MsgTypes : byte
    {
        MSGTYPE_STANDARD = 0,
        STANDARD = MSGTYPE_STANDARD,
        Std_ID = MSGTYPE_STANDARD,
        Remote = 1,
        MSGTYPE_EXTENDED = 2,
        EXTENDED = MSGTYPE_EXTENDED,
        MSG_EXTENDED = MSGTYPE_EXTENDED,
        Extended = MSGTYPE_EXTENDED,
        Request = MSGTYPE_EXTENDED,
        DIRECTED_HIGH_PRIORITY = MSGTYPE_EXTENDED
    }

    /// <summary>
    /// Which IDs an acceptance filter applies to.
    /// </summary>
    public enum FramesType
    {
        MSGTYPE_STANDARD = 0,
        MSGTYPE_EXTENDED = 2
    }

    /// <summary>
    /// Bus speeds offered on the Connection tab.
    /// </summary>
    public enum Baudrates
    {
        CAN_BAUD_1M,
        CAN_BAUD_500K,
        CAN_BAUD_250K,
        CAN_BAUD_125K,
        CAN_BAUD_100K,
        CAN_BAUD_50K,
        CAN_BAUD_20K,
        CAN_BAUD_10K,
        CAN_BAUD_5K
    }

    /// <summary>
    /// Result of an adapter call. CAN_ERRMASK holds every error bit, CAN_ERR_QRCVEMPTY included,
    /// so a read loop that tests for an empty queue also stops on any error.
    /// </summary>
    [Flags]
    public enum CANResult
    {
        CAN_OK = 0,
        CAN_ERR_XMTFULL = 0x0001,
        CAN_ERR_OVERRUN = 0x0002,
        CAN_ERR_BUSOFF = 0x0010,
        CAN_ERR_QRCVEMPTY = 0x0020,
        CAN_ERR_HWINUSE = 0x0400,
        CAN_ERR_NETINUSE = 0x0800,
        CAN_ERR_ILLHW = 0x1000,
        CAN_ERR_ILLPARAMVAL = 0x2000,
        CAN_ERRMASK = 0xFFFF
    }

    /// <summary>
    /// What frmMain and frmFlash call on every CAN adapter.
    /// </summary>
    public interface GenericInterface
    {
        CANResult Init(string Port, Baudrates Baudrate);
        CANResult Write(CANMessage Msg);
        CANResult Read(out CANMessage Msg);
        CANResult Close();
        CANResult VersionInfo(out string Info);
        CANResult MsgFilter(uint Channel, uint FromID, uint ToID, FramesType Type);
        CANResult ResetFilter();
    }
}
