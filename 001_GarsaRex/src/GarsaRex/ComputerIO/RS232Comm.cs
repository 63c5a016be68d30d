using System;
using System.Text;

namespace GarsaRex.ComputerIO
{
    internal class RS232Comm : SerialComm, ISerialCommInterface, ICommInterface
    {
        private string terminator = "";

        public RS232Comm(COMM_INTERFACE c_int)
            : base(c_int)
        {
        }

        /// <summary>
        /// receive from the system interface on the serial port
        /// </summary>
        /// <param name="strBuf"></param>
        /// <returns></returns>
        public virtual int Receive(ref string strBuf)
        {
            if (m_SerialPort == null || !m_SerialPort.IsOpen || m_SerialPort.BytesToRead == 0)
                return -1;

            int bread = 0;
            int n_bytes = 0;
            bool end = false;
            int loops = 0;

            // nonblocking, one byte at a time, waits for terminator
            do
            {
                if (!m_bHaveByte)
                {	// we haven't already read it
                    try
                    {
                        bread = m_SerialPort.Read(m_chRecvBuff, loops, 1);
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                    catch (Exception e)
                    {
                        GlobalMethods.LogException(e);
                        bread = 0;
                    }
                }
                else
                {	// we have the byte already, grab it and zero it out
                    m_chRecvBuff[loops] = m_NextByte[0];
                    bread = 1;
                    m_NextByte[0] = 0;
                }

                if (bread <= 0)
                    break;

                if (IsTerminator(m_chRecvBuff[loops]))
                {
                    // we've got it
                    end = true;
                }
                else
                {
                    ++n_bytes;
                }

                ++loops;

            } while (!end && loops < m_chRecvBuff.Length);

            if (n_bytes == 1)
            {
                if (m_chRecvBuff[0] == CR || m_chRecvBuff[0] == LF)
                {
                    strBuf = "";

                    // filter
                    end = false;
                    n_bytes = 0;
                }
            }

            if (n_bytes > 0)
                strBuf = System.Text.UTF8Encoding.ASCII.GetString(m_chRecvBuff, 0, n_bytes);
            else
                strBuf = "";

            strBuf = strBuf.Trim();

            return n_bytes;
        }

        /// <summary>
        /// send to the serial port
        /// </summary>
        /// <param name="strBuf"></param>
        /// <returns></returns>
        public virtual int Send(ref String strBuf)
        {
            int res = 0;

            if (!m_SerialPort.IsOpen)
                return -1;

            try
            {
                AddTerminator(ref strBuf);

                // Latin-1: characters 0-255 go out as those bytes (the RS485 prefix 0xFF, addresses above 127)
                System.Text.Encoding.GetEncoding(28591).GetBytes(strBuf, 0, strBuf.Length, m_chSendBuff, 0);

                res = strBuf.Length;

                m_SerialPort.Write(m_chSendBuff, 0, res);

                // this is needed to clear the Chess Machine's buffer, which leaves a byte in the buffer that isn't emptied unless we do this
                // same thing as closing/opening the port again
                if (Interface == COMM_INTERFACE.CM_IO)
                {
                    if (GlobalMethods.IsWinCE())
                    {
                        int bread = 0;

                        try
                        {
                            while (bread < res)
                                bread += m_SerialPort.Read(m_chSendBuff, 0, 1);

                        }
                        catch (TimeoutException)
                        {
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalMethods.LogException(e);
                res = 0;
            }

            return res;
        }

        public bool IsTerminator(byte cur)
        {
            // this is an annoying little function. because of the terminators in the strings, the port doesn't stop reading when it encounters
            // a CR/LF. this function basically exists to figure out whether the byte given is a CR, LF, or a CR LF combination

            bool result = false;
            int bread;

            m_bHaveByte = false;

            if (cur == CR || cur == LF)
            {
                // terminator has definitely been read in
                result = true;

                if (m_Terminator == TERMINATOR.LAST_INPUT)
                {
                    // Received terminator is a CR: LF might be next.
                    if (cur == CR)
                    {
                        m_LastTerm = TERMINATOR.CR;

                        // make sure the next character actually exists
                        m_SerialPort.ReadTimeout = 10;
                        try
                        {
                            bread = m_SerialPort.Read(m_NextByte, 0, 1);
                        }
                        catch (TimeoutException)
                        {
                            bread = 0;
                        }
                        m_SerialPort.ReadTimeout = 500;

                        if (bread > 0)
                        {
                            // got a next character: if its LF then make the terminator a CR-LF.
                            if (m_NextByte[0] == LF)
                                m_LastTerm = TERMINATOR.CR_LF;
                            else
                                m_bHaveByte = true;
                        }
                    }
                    else
                        m_LastTerm = TERMINATOR.LF;
                }
            }

            return result;
        }
    }
}
