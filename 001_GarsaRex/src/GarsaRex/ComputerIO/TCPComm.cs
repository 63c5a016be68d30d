/*
 * Accepts up to 20 TCP clients on one listening port and reads newline-terminated text lines from
 * them in turn. Three collections indexed alike hold each client's socket, last-activity time and
 * one byte of lookahead, and RemoveSocket keeps them aligned. Each public Receive call prunes
 * closed clients and accepts at most one new client. It then polls clients from where the last
 * call stopped until one yields a whole line, and Send writes its reply to the client that
 * delivered the last line. InitComm creates the listener that Receive and PendingConnection use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace GarsaRex.ComputerIO
{
    class TCPComm : CommBase, GarsaRex.ComputerIO.ITCPCommInterface
    {
        /// <summary>
        /// When the list is full, a pending connection makes Receive drop the idlest client to make
        /// room.
        /// </summary>
        private const int MaxClients = 20;
        protected TcpListener m_Listener = null;
        ///// <summary>
        ///// Keep track of the client sockets
        ///// </summary>
        protected Collection<Socket> m_Socket = new Collection<Socket>();
        /// <summary>
        /// Index representing current client being serviced
        /// </summary>
        private int m_iCurr = 0;

        /// <summary>
        /// Index of the client whose line was read most recently; Send replies there.
        /// </summary>
        private int m_iLastRecv = 0;
        ///// <summary>
        ///// Keep track of when the last socket activity happened 
        ///// </summary>
        protected Collection<DateTime> m_LastActivity = new Collection<DateTime>();
        ///// <summary>
        ///// Stores the next input character read so that end of lines can be determined for CR vs. CRLF terminators
        ///// </summary>
        protected Collection<byte> NextIn = new Collection<byte>();

        protected bool m_bListening = false;

        /// <summary>
        /// 0 means no port is set, and InitComm refuses to start with it.
        /// </summary>
        protected int m_iPort = 0;
        public int Port
        {
            get { return m_iPort; }
            set { m_iPort = value; }
        }

        public bool PendingConnection
        {
            get { return m_Listener.Pending(); }
        }

        public bool IsActive
        {
            get { return m_bListening; }
        }

        public TCPComm()
            : base(COMM_INTERFACE.TCP)
        {
        }

        public bool InitComm()
        {
            // Listens on every local IPv4 address at Port; returns false without trying when Port
            // is 0, or after logging the error when the listener cannot start.
            bool retVal = true;
            if (m_iPort == 0)
            {
                return false;
            }

            try
            {
                m_Listener = new TcpListener(IPAddress.Any, m_iPort);
                m_Listener.Start();
            }
            catch (Exception ex)
            {
                GlobalMethods.LogException(ex);
                retVal = false;
            }

            m_bListening = retVal;
            return retVal;
        }

        public bool CloseComm()
        {
            if (m_Listener != null)
            {
                m_Listener.Stop();
            }
            m_bListening = false;

            // Walks from the end because RemoveSocket shrinks the collections; a non-null socket
            // that is no longer connected is only closed and stays in the list.
            for (int index = m_Socket.Count - 1; index >= 0; index--)
            {
                if ((m_Socket[index] != null) && (m_Socket[index].Connected == true))
                {
                    this.RemoveSocket(m_Socket[index]);
                }
                else if (m_Socket[index] != null)
                {
                    m_Socket[index].Close();
                }
            }

            return true;
        }

        public virtual int Send(ref string strBuf)
        {
            // Sends only to the client at m_iLastRecv; returns the bytes sent, or 0 when that
            // client is gone, no clients remain, or the text is longer than the send buffer.
            int retVal = 0;
            try
            {
                AddTerminator(ref strBuf);
                // ASCII gives one byte per character, so strBuf.Length is also the number of bytes
                // to send.
                Encoding.ASCII.GetBytes(strBuf, 0, strBuf.Length, m_chSendBuff, 0);
                if ((m_Socket[m_iLastRecv] != null) && (m_Socket[m_iLastRecv].Connected == true))
                {
                    retVal = m_Socket[m_iLastRecv].Send(m_chSendBuff, 0, strBuf.Length, SocketFlags.None);
                }
            }
            catch (SocketException)
            {
                retVal = 0;
            }
            catch (ArgumentOutOfRangeException)
            {
                retVal = 0;
            }
            return retVal;
        }

        protected int Receive(Socket socket, ref string strBuf)
        {
            // Reads one line from the socket one byte at a time and returns its length and text
            // without the terminator, or 0 and "" when no whole line was taken.
            bool bComplete = false;

            int numReceived = 0;
            int numValid = 0;

            int index = 0;

            if (socket.Connected)
            {
                try
                {
                    // Proceeds only when bytes are waiting or a lookahead byte is held, and
                    // LineWaiting confirms a full line, so the one-byte reads below do not block.
                    if (((socket.Available > 0) || ((m_iCurr < NextIn.Count) && (NextIn[m_iCurr] != 0))) && LineWaiting(socket))
                    {
                        int i = 0;
                        // Stops at a complete line, after four empty reads, or at 1022 bytes;
                        // hitting the limit without a terminator leaves bComplete false, so those
                        // bytes are dropped.
                        while ((i < 4) && (!bComplete) && (index < 1022)) // take only the next x set of characters
                        {
                            // A byte held back by IsTerminator is used before the socket is read.
                            if (NextIn[m_iCurr] != 0)
                            {
                                numReceived = 1;
                                m_chRecvBuff[index] = NextIn[m_iCurr];
                                NextIn[m_iCurr] = 0;
                            }
                            else
                            {
                                numReceived = socket.Receive(m_chRecvBuff, index, 1, SocketFlags.None);
                            }

                            if (numReceived == 1) // got a character
                            {
                                if (IsTerminator(socket, m_chRecvBuff[index]))
                                {
                                    // Example: with "\rAB\r", the leading CR resets index to 0,
                                    // "AB" fills positions 0 and 1, and the last CR completes the
                                    // line with numValid 2.
                                    if (index != 0)
                                    {
                                        m_chRecvBuff[index] = (byte)'\0';
                                        bComplete = true;
                                    }
                                    else
                                    {
                                        // this was the beginning of the buffer so 
                                        // reset index to throw out the terminator and look for the next
                                        index = -1;
                                    }
                                }
                                else
                                {
                                    numValid++;
                                }
                                index++;
                            }
                            else // nothing available to receive
                            {
                                i++; // only try 4 times per call to Receive
                            }
                        } // while ((i < 4) && (!bComplete) && (index < 1022))
                        // A 0-byte read on a blocking socket means the peer closed, so four such
                        // reads with no data drop the client.
                        if((i >= 4) && (numValid == 0)) // no data received for 4 tries, the client may have been disconnected
                        {
                            this.RemoveSocket(socket);
                        }
                    } // if ((socket.Available > 0) || (NextIn[m_iCurr] != 0))
                }
                catch (SocketException)
                {
                    this.RemoveSocket(socket);
                }
            } // if (socket.Connected)
            else
            {
                this.RemoveSocket(socket);
            }

            if ((numValid > 0) && (bComplete != false))
            {
                strBuf = Encoding.ASCII.GetString(m_chRecvBuff, 0, numValid);
            }
            else
            {
                strBuf = "";
                numValid = 0; // make sure value is 0
            }
            return numValid;
        }

        public virtual int Receive(ref string strBuf)
        {
            // Returns the length of the first whole line found, or 0 if none, with strBuf holding
            // the text.
            int retVal = 0;
            int iOld;
            DateTime currTime = DateTime.Now;
            TimeSpan timeoutSpan = TimeSpan.FromSeconds(30);

            try
            {
                // determine iCurr
                TimeSpan longestIdleSpan = TimeSpan.FromSeconds(0);
                int iIdle = 0;
                TimeSpan idleTime;
                // Walks backward so that removals do not shift slots still to be checked; a socket
                // that polls readable with no bytes available has been closed by its peer.
                for (int index = m_Socket.Count - 1; index >= 0; index--)
                {
                    idleTime = currTime - m_LastActivity[index];
                    if((m_Socket[index] == null) || !m_Socket[index].Connected ||
                        (m_Socket[index].Poll(0, SelectMode.SelectRead) && (m_Socket[index].Available == 0)) )
                    {
                        this.RemoveSocket(m_Socket[index]);
                        // Removing a lower slot shifts the remembered idlest slot down by one.
                        if (iIdle > index)
                        {
                            iIdle--;
                        }
                    }
                    else if (m_Socket[index].Available > 0)
                    {
                        m_LastActivity[index] = currTime;
                    }
                    else if (idleTime > longestIdleSpan)
                    {
                        longestIdleSpan = idleTime;
                        iIdle = index;
                    }
                }
                // iIdle stays 0 when no client had been idle longer than zero, and slot 0 is then
                // the one dropped.
                if ((m_Socket.Count >= MaxClients) && (m_Listener.Pending() == true))
                {
                    this.RemoveSocket(m_Socket[iIdle]);
                }

                // At most one client is accepted per call.
                if ((m_Listener.Pending() == true) && (m_Socket.Count < MaxClients))
                {
                    Socket newClient = m_Listener.AcceptSocket();
                    m_Socket.Add(newClient);
                    m_LastActivity.Add(currTime);
                    NextIn.Add(0);
                }

                int numSockets = m_Socket.Count;
                if (numSockets > 0)
                {
                    // Resumes at the slot after the one served last time; iOld, the slot just
                    // before it, ends the scan when m_iCurr wraps round to it.
                    m_iCurr %= numSockets; // start where you left off
                    iOld = (m_iCurr + numSockets - 1) % numSockets; //always go through all clients
                }
                else
                {
                    m_iCurr = iOld = 0;
                }

                do
                {
                    if ((m_iCurr < numSockets) && (m_iCurr >= 0) && (numSockets > 0))
                    {
                        // Only a client with bytes waiting is read, so idle clients cost no
                        // blocking call.
                        if ((m_iCurr >= 0 && m_iCurr < m_Socket.Count)
                            && (m_Socket[m_iCurr] != null) && (m_Socket[m_iCurr].Available > 0))
                        {
                            retVal = this.Receive(m_Socket[m_iCurr], ref strBuf);
                        }
                        if ((m_iCurr >= 0) && (retVal > 0))
                        {
                            m_iLastRecv = m_iCurr;
                            m_LastActivity[m_iCurr] = currTime;
                        }
                        m_iCurr = (m_iCurr + 1) % numSockets;
                    } // if ((m_iCurr < m_Socket.Count) && (m_Socket.Count > 0))
                    else
                    {
                        m_iCurr = iOld = 0;
                    }
                } while ((m_iCurr != iOld) && (retVal <= 0) && (m_iCurr >= 0));
            }
            catch (ArgumentOutOfRangeException)
            {
                // A stale index left by removals restarts the scan at slot 0 on the next call.
                m_iCurr = 0;
            }
            return retVal;
        }

        /// <summary>
        /// True when a whole line (text, then a CR or LF) has come in, so that reading it cannot block
        /// on a client that stopped in the middle of a line while the other clients wait.
        /// </summary>
        private bool LineWaiting(Socket socket)
        {
            // Peeks every available byte without consuming it; text starts true when a lookahead
            // byte is held, since that byte begins the line.
            byte[] waiting = new byte[socket.Available];
            int count = (waiting.Length > 0) ? socket.Receive(waiting, SocketFlags.Peek) : 0;
            bool text = (m_iCurr < NextIn.Count) && (NextIn[m_iCurr] != 0);
            for (int i = 0; i < count; i++)
            {
                // Leading CR and LF bytes are skipped; the first CR or LF after text proves that a
                // line is complete.
                if ((waiting[i] != (byte)'\r') && (waiting[i] != (byte)'\n'))
                    text = true;
                else if (text)
                    return true;
            }
            // 1022 matches the read limit in Receive, so a line that long is read even without a
            // terminator.
            return count >= 1022;
        }

        private bool IsTerminator(Socket socket, byte cur)
        {
            // Reports CR or LF as a line end and records in m_LastTerm which ending was seen.
            bool retVal = false;

            if (cur == (byte)'\r') // cr
            {
                retVal = true;
                m_LastTerm = TERMINATOR.CR;
                // For a CR in CR_LF or LAST_INPUT mode, one more byte is read if available; an LF
                // is swallowed as part of the ending, and any other byte is kept in NextIn for the
                // next line.
                if ((((m_Terminator == TERMINATOR.CR_LF) || (m_Terminator == TERMINATOR.LAST_INPUT)) && (socket.Available > 0)))
                {
                    // grab next character
                    socket.Receive(m_NextByte, 0, 1, SocketFlags.None);
                    NextIn[m_iCurr] = m_NextByte[0];

                    // it is cr-lf
                    if (NextIn[m_iCurr] == (byte)'\n')
                    {
                        NextIn[m_iCurr] = 0;
                        m_LastTerm = TERMINATOR.CR_LF;
                    }
                }
            }
            else if (cur == (byte)'\n') // lf
            {
                retVal = true;
                m_LastTerm = TERMINATOR.LF;
            }

            // reflect the back to the sender if last input
            if (retVal && (m_Terminator != TERMINATOR.LAST_INPUT))
            {
                // Unless LAST_INPUT is set, the recorded ending is the configured one, whatever
                // actually arrived.
                m_LastTerm = m_Terminator;
            }

            return retVal;
        }

        private void RemoveSocket(Socket socket)
        {
            try
            {
                // Closes the socket and ignores errors, then removes its entries from the activity
                // and lookahead lists before m_Socket itself, since their index is looked up in
                // m_Socket.
                socket.Shutdown(SocketShutdown.Both);
                socket.Close();
            }
            catch
            {
                ;
            }

            if (m_LastActivity.Count > 0)
            {
                m_LastActivity.RemoveAt(m_Socket.IndexOf(socket));
            }

            if (NextIn.Count > 0)
            {
                NextIn.RemoveAt(m_Socket.IndexOf(socket));
            }

            m_Socket.Remove(socket);
            if (m_iCurr >= m_Socket.Count)
            {
                // With no clients left, this sets m_iCurr to -1, which the public Receive resets
                // to 0.
                m_iCurr = m_Socket.Count - 1;
            }
        }
    } // class TCPComm : CommBase
} // namespace GarsaRex.ComputerIO
