using System;

namespace GarsaRex.ComputerIO
{
    /// <summary>
    /// What a parsed command asks the server loop to do: ILLEGAL and OPERATION send the error
    /// code as an acknowledgement, QUERY sends the reply, HTTP hands the request to the web server.
    /// </summary>
    internal enum CIO_CMD_TYPE
    {
        ILLEGAL = 0,
        OPERATION,
        QUERY,
        HTTP
    }

    /// <summary>
    /// The computer interfaces. TCP, RS232, CM_IO and HTTP index the arrays of four in
    /// CIOManager and Config; DISCOVER and GPIB have no slot.
    /// </summary>
    public enum COMM_INTERFACE
    {
        TCP = 0,
        RS232 = 1,
        CM_IO = 2,
        HTTP = 3,
        DISCOVER = 4,
        GPIB = 5
    }

    /// <summary>
    /// Error codes queued by the server; the number is sent as the acknowledgement (0 is no error).
    /// </summary>
    public enum CIO_ERROR
    {
        NONE = 0,
        CHECKSUM,
        PARSER,
        SYNTAX,
        ILLEGAL_CMD,
        ILLEGAL_CHAN,
        ILLEGAL_MODE,
        ILLEGAL_PROG,
        ILLEGAL_INT,
        ILLEGAL_OPTS,
        ILLEGAL_MANRUN,
        VAL_LOW,
        VAL_HIGH,
        NO_DWELL_W_PTC
    }

    /// <summary>
    /// Command set an interface speaks; stored as an int per interface in the config file.
    /// CMDS_8800 (the native set) is the default.
    /// </summary>
    public enum CIO_CMD_COMPAT
    {
        CMDS_8800 = 0,
        CMDS_3800,
        CMDS_7800,
        CMDS_5200,
        CMDS_4800,
        CMDS_2800,
        CMDS_4800F,
        CMDS_2800F,
        CMDS_6850,
        THERMD2
    }

    /// <summary>
    /// Index of each interface's entry in Config.m_nCmdCompat.
    /// </summary>
    public enum CmdCompat
    {
        TCP = 0,
        RS232 = 1,
        CM_IO = 2
    }

    /// <summary>
    /// Line terminator. The GPIB converter stores it as (value + 1) in bits 1-2 of its config byte,
    /// so CR = 0, LF = 1, CR_LF = 2 and LAST_INPUT (echo what the sender used) = 3.
    /// </summary>
    public enum TERMINATOR
    {
        CR = 0,
        LF = 1,
        CR_LF = 2,
        LAST_INPUT = 3,
        NONE = CR
    }

    /// <summary>
    /// Stored baud settings: indexes into CIOManager's table {1200, 2400, 4800, 9600, 19200, ...}.
    /// </summary>
    public static class CIO_BAUDRATES
    {
        public const int BAUD_2400 = 1;
        public const int BAUD_4800 = 2;
        public const int BAUD_9600 = 3;
        public const int BAUD_19200 = 4;
    }

    /// <summary>
    /// Service request status bits, OR-ed into m_CompIO.srqb. Bit 0x40 is the GPIB RQS bit.
    /// </summary>
    [Flags]
    public enum SRQ_STATUS : byte
    {
        NONE = 0x00,
        ERROR = 0x01,
        END_OF_INT = 0x02,
        END_OF_PROG = 0x04,
        MATCH_INT = 0x08,
        STATE_CHANGE = 0x10,
        ALARM_CHANGE = 0x20
    }

    /// <summary>
    /// States of the HTTP request parser.
    /// </summary>
    internal enum RState
    {
        NONE,
        METHOD,
        URL,
        URLPARM,
        URLVALUE,
        VERSION,
        HEADERKEY,
        HEADERVALUE,
        BODY,
        OK
    }
}
