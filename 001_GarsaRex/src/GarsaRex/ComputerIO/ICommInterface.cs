namespace GarsaRex.ComputerIO
{
    /// <summary>
    /// A transport the CIOServer reads commands from and writes replies to.
    /// </summary>
    internal interface ICommInterface
    {
        bool InitComm();
        bool CloseComm();
        bool IsActive { get; }
        int Receive(ref string strBuf);
        int Send(ref string strBuf);
        COMM_INTERFACE Interface { get; }
        bool SendAck { get; set; }
        CIO_CMD_COMPAT CmdCompatibility { get; }
    }

    /// <summary>
    /// A network transport (TCPComm, HTTPComm).
    /// </summary>
    internal interface ITCPCommInterface : ICommInterface
    {
    }

    /// <summary>
    /// A serial transport (RS232Comm, GPIBComm, RS485Comm).
    /// </summary>
    internal interface ISerialCommInterface : ICommInterface
    {
    }
}
