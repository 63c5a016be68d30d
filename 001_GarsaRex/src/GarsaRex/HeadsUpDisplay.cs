/*
 * Drives a large-digit character display over a serial port. Init opens the port, probes for the
 * display, sets brightness and contrast, loads the large-number font and clears the screen. After
 * that, ShowValue reads a channel's process value from the shared configuration, converts and
 * rounds it, and redraws it centred in large digits with a unit glyph whenever the text changes.
 * Every command goes through Send from the shared send_buf, and Close clears the screen and
 * releases the port.
 */
using System;
using System.Text;
using GarsaRex.Globalization;
using System.IO.Ports;

namespace GarsaRex
{
    public class HeadsUpDisplay
    {
        private SerialPort m_SerialPort;
        private bool       m_bDisplayAttached;

        private JalreRo.Config m_JalreRo;
        
        public bool IsActive
        {
            get { return ((m_SerialPort != null && ((SerialPort)m_SerialPort).IsOpen)); }
        }

        public bool DisplayAttached
        {
            get { return (m_bDisplayAttached); }
        }

        // members used for communication
        private byte[] send_buf = new byte[10];
        private byte[] recv_buf = new byte[10];
        /// <summary>
        /// The last string drawn; ShowValue redraws only when the new text differs from it.
        /// </summary>
        private string prev_text = "";
        /// <summary>
        /// Holds the ASCII bytes of the value text, up to 15 characters.
        /// </summary>
        private byte[] buff = new byte[15];

        public HeadsUpDisplay(ref JalreRo.Config cfg)
        {
            m_JalreRo = cfg;
        }
        // open connection / init display
        public bool Init()
        {
            // close the connection if already made            
            try
            {
                if ((m_SerialPort != null) && (m_SerialPort.IsOpen))
                    Close();

                // The display is fixed on COM4 at 19200 baud with 8 data bits, no parity and one
                // stop bit. The 500 ms timeouts limit how long the probe waits for a reply.
                m_SerialPort = new SerialPort("COM4", 19200, Parity.None, 8, StopBits.One);
                if(m_SerialPort != null)
                {
                    ((SerialPort)m_SerialPort).ReadTimeout = 500;
                    ((SerialPort)m_SerialPort).WriteTimeout = 500;

                    ((SerialPort)m_SerialPort).Open();

                    if (((SerialPort)m_SerialPort).IsOpen)
                    {
                        // The port counts as initialized even when the probe gets no answer, which
                        // is why ShowValue checks both IsActive and DisplayAttached.
                        AnybodyHome();
                        SetBrightness((byte)128);
                        SetContrast((byte)128);
                        //
                        // INIT BIG NUMBER FONT
                        //
                        InitLargeNumbers();
                        ClearScreen();
                        prev_text = "";
                    }
                }
            }
            catch
            {
                // Any failure while opening or setting up leaves no port, so Init returns false.
                m_SerialPort = null;
            }
                                                

            if (m_SerialPort == null)
                return (false);

            return (((SerialPort)m_SerialPort).IsOpen);
        }

        public bool Close()
        {
            if (m_SerialPort != null)
            {
                // The screen is cleared before the port closes so no stale reading stays visible.
                ClearScreen();
                ((SerialPort)m_SerialPort).Close();

                ((SerialPort)m_SerialPort).Dispose();

                m_SerialPort = null;
            }

            return (true);
        }

        private int Send(ref byte[] buf, int len)
        {
            // Returns -1 when no port is open, 0 when the write throws (for example, on timeout)
            // and len otherwise.
            if (m_SerialPort == null || ((SerialPort)m_SerialPort).IsOpen == false)
                return (-1);
            try
            {
                ((SerialPort)m_SerialPort).Write(buf, 0, len);
            }
            catch
            {
                len = 0;
            }

            return (len);
        }

        private int Recv(ref byte[] buf, int expected)
        {
            // Returns -1 when no port is open, 0 when the read throws (such as after the 500 ms
            // timeout) and expected otherwise.
            if (m_SerialPort == null || ((SerialPort)m_SerialPort).IsOpen == false)
                return (-1);
            try
            {
                ((SerialPort)m_SerialPort).Read(buf, 0, expected);
            }
            catch
            {
                expected = 0;
            }

            return (expected);
        }
        public void ShowValue(byte ch)
        {
            if (!IsActive || !m_bDisplayAttached || ch < 0 || ch > 4)
                return;

            // The channel's process value goes through CelToFar for that channel and is rounded
            // half away from zero before display.
            float  val = m_JalreRo.GetPV(ch);
            String s = iRound(m_JalreRo.CelToFar(val, ch)).ToString();
            System.Text.Encoding.ASCII.GetBytes(s, 0, s.Length, buff, 0);
                        
            if(s != prev_text)
            {
                prev_text = s;
                ClearScreen();
                // Centres the text on 20 columns, allowing 4 columns per character plus one slot
                // for the unit: "25" gives (20 - 12) / 2 + 1 = 5, and "-12" gives (20 - 16) / 2 +
                // 1 = 3.
                int pos = (20 - ((s.Length + 1) * 4)) / 2 + 1;
                // display number
                for(int i = 0; i < s.Length; i++)
                {
                    if (buff[i] == '-')
                    {
                        // A minus sign is drawn as three character-0 cells on row 1 instead of a
                        // large digit, and it takes the same 4 columns.
                        WriteCharAt(0, (byte)pos, 1);
                        WriteChar(0);
                        WriteChar(0);
                        pos += 4;
                    }
                    else
                    {
                        // The ASCII digit minus '0' gives the value 0..9 sent to the large-digit
                        // command.
                        DisplayLargeDigit((byte)pos, (byte)(buff[i] - '0'));
                        pos += 4;
                    }
                }
                // small degree
                if (m_JalreRo.m_AIConfig[ch].nType == (int)ModuleType.MODULE_TEMP ||
                    m_JalreRo.m_AIConfig[ch].nType == (int)ModuleType.MODULE_THERMOJUNCTION)
                {
                    // display degree
                    if (m_JalreRo.m_chTempChar == 'F')
                    {
                        // The two temperature patterns write the same cells and differ only in the
                        // order of the last two writes. Humidity-type modules get their own
                        // six-cell pattern, and other module types show no unit.
                        WriteCharAt(0, pos, 0);
                        WriteCharAt(2, pos + 1, 1);
                        WriteChar(0);
                        WriteCharAt(3, pos + 1, 2);
                        WriteChar(0);
                        WriteCharAt(1, pos + 1, 3);
                    }
                    else
                    {
                        WriteCharAt(0, pos, 0);
                        WriteCharAt(2, pos + 1, 1);
                        WriteChar(0);
                        WriteCharAt(3, pos + 1, 2);
                        WriteCharAt(1, pos + 1, 3);
                        WriteChar(0);
                    }
                }
                else if (m_JalreRo.m_AIConfig[ch].nType == (int)ModuleType.MODULE_HUMIDITY ||
                    m_JalreRo.m_AIConfig[ch].nType == (int)ModuleType.MODULE_NITROGEN ||
                    m_JalreRo.m_AIConfig[ch].nType == (int)ModuleType.MODULE_DEW_POINT)
                {
                    WriteCharAt(0, pos, 0);
                    WriteCharAt(2, pos + 3, 0);
                    WriteCharAt(3, pos + 2, 1);
                    WriteCharAt(3, pos + 1, 2);
                    WriteCharAt(1, pos, 3);
                    WriteCharAt(0, pos + 3, 3);
                }
            }
        }

        public bool AnybodyHome()
        {
            // Sends the two-byte probe and marks the display attached only if exactly one reply
            // byte equal to 9 arrives.
            send_buf[0] = 254;
            send_buf[1] = (byte)55;
            Send(ref send_buf, 2);

            int hey_there = 0;
            hey_there = Recv(ref recv_buf, 1);
            m_bDisplayAttached = (hey_there == 1) && (recv_buf[0] == 9);
            
            return m_bDisplayAttached;
        }

        //
        // COMMANDS
        //
        public void ClearScreen()
        {
            send_buf[0] = 254;
            send_buf[1] = 88;
            Send(ref send_buf, 2);
        }

        public void SetBrightness(byte b)
        {
            send_buf[0] = 254;
            send_buf[1] = 152;
            send_buf[2] = b;
            Send(ref send_buf, 3);
        }

        public void SetContrast(byte c)
        {
            send_buf[0] = 254;
            send_buf[1] = 145;
            send_buf[2] = c;
            Send(ref send_buf, 3);
        }

        private void InitLargeNumbers()
        {
            send_buf[0] = 254;
            send_buf[1] = 110;
            Send(ref send_buf, 2);
        }

        private void SetCursorPos(int x, int y)
        {
            send_buf[0] = 254;
            send_buf[1] = 71;
            // Callers pass 0-based positions, which are sent 1-based.
            send_buf[2] = (byte)(x + 1);
            send_buf[3] = (byte)(y + 1);
            Send(ref send_buf, 4);
        }
        private void WriteCharAt(byte c, int x, int y)
        {		
            SetCursorPos(x, y);
            WriteChar(c);
        }

        private void WriteChar(byte c)
        {
            send_buf[0] = c;
            Send(ref send_buf, 1);
        }

        private void DisplayLargeDigit(int x, byte number)
        {
            send_buf[0] = 254;
            send_buf[1] = 35;
            send_buf[2] = (byte)(x + 1);
            send_buf[3] = number;
            Send(ref send_buf, 4);
        }

        private int iRound(float f)
        {
            // Rounds half away from zero: 2.5 gives 3, -2.5 gives -3, and -2.4 gives -2 because
            // the int cast truncates toward zero.
            if (f < 0)
                return ((int)(f - 0.5));

            return ((int)(f + 0.5));
        }
    }
}
