using System;
using System.IO;
using System.IO.Ports;

namespace GarsaRex.ComputerIO
{
    /// <summary>
    /// Computer I/O settings kept in the config file (Config.m_CompIO): the first serial port
    /// (232), the TCP port (ip), the GPIB converter (gpib), the second serial port used by CM_IO
    /// (232...2), the RS485 address and the service request state.
    /// </summary>
    public struct CompIOCfg
    {
        public bool b232Active;
        public bool b232Running;
        public bool b232SendAck;
        public uint dw232Port;
        public Parity bt232Parity;
        public byte bt232WordLength;
        public StopBits bt232StopBits;
        public TERMINATOR st232Term;
        public int st232BaudRate;

        public bool ipActive;
        public bool ipSendAck;
        public bool ipRunning;
        public int ipPort;
        public uint ipAddress;
        public TERMINATOR ipTerm;

        public bool gpibActive;
        public bool gpibSendAck;
        public bool gpibRunning;
        public int gpibAddress;
        public bool gpibEOI;
        public TERMINATOR gpibTerm;

        public bool b232Active2;
        public bool b232Running2;
        public bool b232SendAck2;
        public uint dw232Port2;
        public Parity bt232Parity2;
        public byte bt232WordLength2;
        public StopBits bt232StopBits2;
        public TERMINATOR st232Term2;
        public int st232BaudRate2;

        public int nAddress;
        public int nNumdelays;
        public bool bPrefix;
        public byte srqb;
        public byte srqm;
        public ushort matchInt;
        public int nCMInterface;
        public bool bUseGpibCard;

        public void Write(BinaryWriter w)
        {
            w.Write(b232Active);
            w.Write(b232Running);
            w.Write(b232SendAck);
            w.Write(dw232Port);
            w.Write((byte)bt232Parity);
            w.Write(bt232WordLength);
            w.Write((byte)bt232StopBits);
            w.Write((byte)st232Term);
            w.Write(st232BaudRate);

            w.Write(ipActive);
            w.Write(ipSendAck);
            w.Write(ipRunning);
            w.Write(ipPort);
            w.Write(ipAddress);
            w.Write((byte)ipTerm);

            w.Write(gpibActive);
            w.Write(gpibSendAck);
            w.Write(gpibRunning);
            w.Write(gpibAddress);
            w.Write(gpibEOI);
            w.Write((byte)gpibTerm);

            w.Write(b232Active2);
            w.Write(b232Running2);
            w.Write(b232SendAck2);
            w.Write(dw232Port2);
            w.Write((byte)bt232Parity2);
            w.Write(bt232WordLength2);
            w.Write((byte)bt232StopBits2);
            w.Write((byte)st232Term2);
            w.Write(st232BaudRate2);

            w.Write(nAddress);
            w.Write(nNumdelays);
            w.Write(bPrefix);
            w.Write(srqb);
            w.Write(srqm);
            w.Write(matchInt);
            w.Write(nCMInterface);
            w.Write(bUseGpibCard);
        }

        public void Read(BinaryReader r)
        {
            b232Active      = r.ReadBoolean();
            b232Running     = r.ReadBoolean();
            b232SendAck     = r.ReadBoolean();
            dw232Port       = r.ReadUInt32();
            bt232Parity     = (Parity)r.ReadByte();
            bt232WordLength = r.ReadByte();
            bt232StopBits   = (StopBits)r.ReadByte();
            st232Term       = (TERMINATOR)r.ReadByte();
            st232BaudRate   = r.ReadInt32();

            ipActive        = r.ReadBoolean();
            ipSendAck       = r.ReadBoolean();
            ipRunning       = r.ReadBoolean();
            ipPort          = r.ReadInt32();
            ipAddress       = r.ReadUInt32();
            ipTerm          = (TERMINATOR)r.ReadByte();

            gpibActive      = r.ReadBoolean();
            gpibSendAck     = r.ReadBoolean();
            gpibRunning     = r.ReadBoolean();
            gpibAddress     = r.ReadInt32();
            gpibEOI         = r.ReadBoolean();
            gpibTerm        = (TERMINATOR)r.ReadByte();

            b232Active2     = r.ReadBoolean();
            b232Running2    = r.ReadBoolean();
            b232SendAck2    = r.ReadBoolean();
            dw232Port2      = r.ReadUInt32();
            bt232Parity2    = (Parity)r.ReadByte();
            bt232WordLength2 = r.ReadByte();
            bt232StopBits2  = (StopBits)r.ReadByte();
            st232Term2      = (TERMINATOR)r.ReadByte();
            st232BaudRate2  = r.ReadInt32();

            nAddress        = r.ReadInt32();
            nNumdelays      = r.ReadInt32();
            bPrefix         = r.ReadBoolean();
            srqb            = r.ReadByte();
            srqm            = r.ReadByte();
            matchInt        = r.ReadUInt16();
            nCMInterface    = r.ReadInt32();
            bUseGpibCard    = r.ReadBoolean();
        }
    }
}
