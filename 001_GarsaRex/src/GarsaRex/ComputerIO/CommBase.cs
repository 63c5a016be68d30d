using System.Text;

namespace GarsaRex.ComputerIO
{
    internal class CommBase
    {
        private COMM_INTERFACE m_Interface;

        protected const byte CR = 13;
        protected const byte LF = 10;

        protected const int COMM_BUFF_SIZE = 1023; // sometimes used for sending, so one less than the receive buffer
        protected byte[] m_TerminatorBytes = new byte[2] { CR, LF };

        protected byte[] m_chSendBuff = new byte[COMM_BUFF_SIZE];
        protected byte[] m_chRecvBuff = new byte[COMM_BUFF_SIZE + 1]; // good idea to make this one bigger
        protected byte[] m_NextByte = new byte[2]; // only serial uses this

        protected TERMINATOR m_LastTerm;
        protected TERMINATOR m_Terminator;

        protected bool m_bSendAck;
        protected CIO_CMD_COMPAT m_CmdCompat;

        protected bool m_bHaveByte;

        public CommBase(COMM_INTERFACE comm_interface)
        {
            m_Interface = comm_interface;
        }

        public COMM_INTERFACE Interface
        {
            set { m_Interface = value; }
            get { return m_Interface; }
        }

        /// <summary>
        ///  terminators to be read/written
        /// </summary>
        public TERMINATOR Terminator
        {
            get { return m_Terminator; }
            set { m_Terminator = value; }
        }

        /// <summary>
        /// when you receive a SEND_CMD or a RECV_CMD, should we send an ack/nack or just leave the comm line alone?
        /// this is generally only used for the serial interface. each protocol has an element of this
        /// </summary>
        public bool SendAck
        {
            get { return m_bSendAck; }
            set { m_bSendAck = value; }
        }

        /// <summary>
        /// which protocol you're using.
        /// </summary>
        public CIO_CMD_COMPAT CmdCompatibility
        {
            get { return m_CmdCompat; }
            set { m_CmdCompat = value; }
        }

        protected void AddTerminator(ref string str)
        {
            if (str.Length > COMM_BUFF_SIZE - 2)
                return;

            if (m_Terminator != TERMINATOR.LAST_INPUT)
                m_LastTerm = m_Terminator;

            switch (m_LastTerm)
            {
                case TERMINATOR.CR:
                    str += System.Text.Encoding.ASCII.GetString(m_TerminatorBytes, 0, 1);
                    break;
                case TERMINATOR.LF:
                    str += System.Text.Encoding.ASCII.GetString(m_TerminatorBytes, 1, 1);
                    break;
                case TERMINATOR.CR_LF:
                    str += System.Text.Encoding.ASCII.GetString(m_TerminatorBytes, 0, 2);
                    break;
            }
        }
    }
}
