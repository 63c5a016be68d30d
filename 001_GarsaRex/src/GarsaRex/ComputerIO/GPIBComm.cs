/*
 * Talks to a GPIB bus through a converter attached to the serial port, extending RS232Comm.
 * InitComm opens the port through the base class, writes the current address, terminator and EOI
 * setting to the converter, then reads them back into the fields. Each Receive first pushes the
 * configuration's SRQ status to the converter, then reads single bytes until a terminator. All
 * converter commands go through ConverterSendRecv, which writes a two-byte command and collects a
 * four-byte reply.
 */
using System;
using System.Text;
using System.IO.Ports;
using JalreRo;


namespace GarsaRex.ComputerIO
{
	/// <summary>
	/// Summary description for GPIBComm.
	/// </summary>
	internal class GPIBComm : RS232Comm
	{
		private JalreRo.Config	m_JalreRo;
		private int				m_iAddress;
		private int				m_GPIB_In;
		private string			terminator = "";

		private bool			m_bSendEOI = true;

		public bool SendEOI
		{
			get{ return m_bSendEOI; }
			set{ m_bSendEOI = value; }
		}

		public int Address
		{
			get{ return m_iAddress; }
			set{ m_iAddress = value; }
		}	

		public GPIBComm( COMM_INTERFACE c_int, JalreRo.Config cfg ) : base( c_int )
		{
			m_JalreRo = cfg;
		}

		public override bool InitComm()
		{
			bool ret;

			ret = base.InitComm();

			SaveSettingsToConverter();
			LoadSettingsFromConverter();

			return ret;
		}

		public override int Receive(ref string strBuf)
		{
			// Runs even when no data is waiting. A zero status sends nothing.
			SetConverterSRQStatus(m_JalreRo.GetSRQStatus());

			int numRead = 0, size = 0;
			bool breakLoop = false;
			int gpib_in = 0;			// number of bytes after EOI

			// -1 means no port or no data. It differs from 0, which is returned when a terminator
			// arrives first.
			if (m_SerialPort == null || (!m_SerialPort.IsOpen) || m_SerialPort.BytesToRead == 0)
				return -1;

			do
			{
				if (!m_bHaveByte)
				{
					try
					{
						numRead = m_SerialPort.Read(m_chRecvBuff, gpib_in, 1);						
					}
					catch (TimeoutException)
					{
						numRead = 0;
					}
					catch
					{
						return -1;
					}
				}
				else
				{
					m_chRecvBuff[gpib_in] = m_NextByte[0];
					numRead = 1;
					m_NextByte[0] = 0;
				}
				if (numRead > 0)
				{
					if (m_GPIB_In > 0)
					{
						m_GPIB_In--;
					}
					else
					{
						// The terminator is stored but not counted in size, so strBuf never
						// contains it.
						if (IsTerminator(m_chRecvBuff[gpib_in]))
						{
							breakLoop = true;
						}
						else
						{
							size++;
						}
						
						gpib_in++;



					}

				}
			}
			while (!breakLoop);

			if (size > 0)
				strBuf = Encoding.ASCII.GetString(m_chRecvBuff, 0, size);
			else
				strBuf = "";
			strBuf = strBuf.Trim();
			return size;
		}
		
		/// <summary>
		/// Save the current address to the converter
		/// </summary>
		public void SaveSettingsToConverter()
		{
			
			byte cmd_type = 0xA0;	// command code 1010xxx0
			
			// Bits 1-2 carry the terminator plus one. For example, terminator value 1 gives (2 <<
			// 1) & 0x06 = 0x04, making the command 0xA4.
			cmd_type |= (byte)((((int)m_Terminator + 1) << 1) & 0x06);	// yyy = terminator + 1

			if (m_bSendEOI)
				cmd_type |= 0x01;	// powerup state -- send EOHS w/ last character

			byte[] send = new byte[2] {cmd_type, (byte)m_iAddress};

			if ( (m_SerialPort == null)  || (!m_SerialPort.IsOpen) )
				return;



			try
			{
				byte[] recv;
				ConverterSendRecv(send, out recv);

			}
			catch ( Exception e )
			{
				GlobalMethods.LogException(e);
			}
		}

		public void LoadSettingsFromConverter()
		{
			byte[] send = new byte[2] {0x90, 0x00};

			if ( (m_SerialPort == null) || (!m_SerialPort.IsOpen) )
				return;
			
			try
			{
				byte[] recv;
				ConverterSendRecv(send, out recv);

				m_iAddress = recv[3];
				m_bSendEOI = ( (recv[2] & 0x01) != 0 );
				// Reverses the encoding above: bits 1-2 minus one, masked to 0-3, so 0x04 gives
				// terminator 1. A short reply leaves recv null, and indexing it throws before any
				// field changes; the exception is then logged.
				m_Terminator = (TERMINATOR)((((recv[2] & 0x06) >> 1) - 1) & 0x03);
			}
			catch ( Exception e )
			{
				GlobalMethods.LogException(e);
			}
		}

		public void SetConverterSRQStatus(byte srqb)
		{
			if (srqb == 0)
				return;

			// 0x40 is added to every nonzero status before it is sent with command 0xB0.
			srqb |= 0x40;	// set RQS bit

			byte cmd_type = 0xB0;			/* command code 1011xxx0 */
			byte[] send = new byte[2] {cmd_type, srqb};

			if ( (m_SerialPort == null) || (!m_SerialPort.IsOpen) )
				return;

			try
			{
				byte[] recv;
				ConverterSendRecv(send, out recv);
			}
			catch (Exception e)
			{
				GlobalMethods.LogException(e);
			}
		}

		private void ConverterSendRecv(byte[] send, out byte[] recv)
		{
			int snd_size = 0;
			int rcv_size = 0;
			int rcv_count = 0;
			int numRead = 0;
			int timeout_count = 0;

			snd_size = send.Length;
			m_SerialPort.Write(send, 0, snd_size);

			byte[] rcv = new byte[5];	// write this much at least

			// Stops after four bytes, or after five consecutive empty reads; each byte received
			// resets that count. At most four of the five buffer bytes are filled. Fewer than four
			// returns null.
			do
			{
				try
				{
					numRead = m_SerialPort.Read(rcv, rcv_size, 1);
				}
				catch (System.TimeoutException)
				{
					numRead = 0;
				}

				if (numRead > 0)
				{
					rcv_count++;
					rcv_size++;
					timeout_count = 0;
				}
				else
				{
					timeout_count++;
				}
			}
			while ( (rcv_count < 4) && (timeout_count < 5) );

			if (rcv_count >= 4)
			{
				recv = rcv;
				return;
			}

			else
			{
				recv = null;
				return;
			}
		}
	}
}
