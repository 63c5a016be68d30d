using System;
using System.IO.Ports;

namespace GarsaRex.ComputerIO
{
    /// <summary>
    /// Base of the serial transports: holds the port settings and opens/closes the SerialPort.
    /// RS232Comm and its GPIB/RS485 variants do the reading and writing.
    /// </summary>
    internal abstract class SerialComm : CommBase
    {
        protected SerialPort m_SerialPort = null;

        private string m_strPort = "COM1";
        private int m_iBaudRate = 9600;
        private Parity m_Parity = Parity.None;
        private int m_iDataSize = 8;
        private StopBits m_StopBits = StopBits.One;
        private bool m_bGPIBSelected = false;

        public SerialComm(COMM_INTERFACE c_int)
            : base(c_int)
        {
        }

        public string Port
        {
            get { return m_strPort; }
            set { m_strPort = value; }
        }

        public int BaudRate
        {
            get { return m_iBaudRate; }
            set { m_iBaudRate = value; }
        }

        public Parity ParityBits
        {
            get { return m_Parity; }
            set { m_Parity = value; }
        }

        public int DataSize
        {
            get { return m_iDataSize; }
            set { m_iDataSize = value; }
        }

        public StopBits NumStopBits
        {
            get { return m_StopBits; }
            set { m_StopBits = value; }
        }

        /// <summary>
        /// true when the port talks to the RS232-to-GPIB converter
        /// </summary>
        public bool GPIBSelected
        {
            get { return m_bGPIBSelected; }
            set { m_bGPIBSelected = value; }
        }

        public bool IsActive
        {
            get { return (m_SerialPort != null) && m_SerialPort.IsOpen; }
        }

        public virtual bool InitComm()
        {
            CloseComm();

            try
            {
                m_SerialPort = new SerialPort(m_strPort, m_iBaudRate, m_Parity, m_iDataSize, m_StopBits);
                m_SerialPort.ReadTimeout = 500;
                m_SerialPort.Open();
            }
            catch (Exception ex)
            {
                GlobalMethods.LogException(ex);
                return false;
            }
            return true;
        }

        public bool CloseComm()
        {
            if ((m_SerialPort != null) && m_SerialPort.IsOpen)
            {
                m_SerialPort.Close();
            }
            return true;
        }
    }
}
