/*
 * Runs a command server for a remote computer link. Server polls the comm interface, checks each
 * received buffer's checksum, splits it into semicolon-separated commands and hands each one to
 * ParseInputBuffer, which chooses a handler by the interface's command-compatibility family.
 * Queries reply with their response text; operations and illegal commands reply with the current
 * error code when acknowledgements are on, and failures are logged with the saved input buffer.
 * Init must run before Server, and CleanUp signals the stop event and waits for Server to set the
 * dead event before it closes the link.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using GarsaRex.Programming;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Diagnostics.Contracts;

namespace GarsaRex.ComputerIO
{
	internal partial class CIOServer
	{
		/// <summary>
		/// Returns the interface object passed to the constructor, which is the same object Server
		/// reads from and writes to.
		/// </summary>
		public ICommInterface CommInterface
		{
			get{ return m_Interface; }
		}
		private MainForm m_MainForm;
		/// <summary>
		/// The tick loop and its JalreRo.Config are captured once, in the constructor. Server uses
		/// the config to save input and output buffers, to log errors and to read the RS232
		/// settings that decide the pacing delay.
		/// </summary>
		private TickLoop m_TickLoop;
		private JalreRo.Config m_JalreRo;
		private ICommInterface m_Interface;
		private GarsaRex.Programming.Profile m_IOProgram = new GarsaRex.Programming.Profile();
		private string strCurPath = "";
		
		/// <summary>
		/// Position in m_ErrBuff, starting at 0. For an acknowledged illegal command, Server logs
		/// m_ErrBuff[m_ErrIndex]; for other non-query, non-operation results it logs
		/// m_ErrBuff[m_ErrIndex - 1]. Each read falls back to error value 0 when the index fails
		/// its range test.
		/// </summary>
		private int m_ErrIndex;
		/// <summary>
		/// Eight error slots, each set to CIO_ERROR.NONE by the constructor before any command is
		/// handled.
		/// </summary>
		private CIO_ERROR []m_ErrBuff = new CIO_ERROR[8];
		private bool m_bUsingChecksum = false;
		private bool m_bProgByValue = false;
		private int num_ints;
		private string m_NewProgName = "";
		private int fileCount;
		private int m_NewProgNumIntervals = 0;
		private int LastX = 0, LastY = 0;

		private DateTime LastTimeHere = new DateTime(1980,1,1);

		/// <summary>
		/// Reset while Server's loop runs and set otherwise, by Init and by Server on exit; CleanUp
		/// waits on it.
		/// </summary>
		public ManualResetEvent m_ServerDeadEvent = new ManualResetEvent(false);
		/// <summary>
		/// Signalled by CleanUp to end Server's loop, which tests it every 10 ms. Init resets it so
		/// that a new Server call will loop again.
		/// </summary>
		public ManualResetEvent m_StopServerEvent = new ManualResetEvent(false);

		/// <summary>
		/// Reads the tick loop from the main form and the config from that tick loop, so
		/// main.m_TickLoop must already be set. It then clears every error slot and the error
		/// index.
		/// </summary>
		public CIOServer(MainForm main, ICommInterface comm_interface)
		{
			m_MainForm = main;
			m_TickLoop = main.m_TickLoop;
			m_JalreRo = main.m_TickLoop.m_JalreRo;
			m_Interface = comm_interface;
			
			m_ErrIndex = 0;
			for (int i=0; i<8; i++)
			{
				m_ErrBuff[i] = CIO_ERROR.NONE;
			}
			
			// note: default checksum behavior varies based on port.
			//	 Other invidiual commands will set it as needed.
			m_bUsingChecksum = false;
		}

		/// <summary>
		/// Resetting the stop event lets a later Server call run its loop. Setting the dead event
		/// means CleanUp will not wait out its full 10 seconds if Server is never started. The
		/// return value is whatever InitComm reports.
		/// </summary>
		public bool Init()
		{
			m_StopServerEvent.Reset();
			m_ServerDeadEvent.Set();
			
			return m_Interface.InitComm();
		}

		/// <summary>
		/// Signals Server to stop, then waits at most 10000 ms for the dead event, so the link is
		/// normally closed only after the loop has left. If the wait times out, CloseComm still
		/// runs.
		/// </summary>
		public void CleanUp()
		{
			m_StopServerEvent.Set();
			m_ServerDeadEvent.WaitOne(10000, false);
			
			m_Interface.CloseComm();
		}

		/// <summary>
		/// Loops until the stop event is signalled. Each pass that receives data applies the RS232
		/// pacing delay where it applies, records the raw input and checks the checksum. It then
		/// consumes the buffer one command at a time and sends a reply that depends on each
		/// command's result type. Any exception in a pass is swallowed, so the loop keeps running.
		/// </summary>
		public void Server()
		{
			string recv_buff = "", send_buff = "";

			// Marks the server as running, so CleanUp's wait blocks until the loop below ends.
			m_ServerDeadEvent.Reset();

			do
			{
				try
				{
					// Receive is called only while the interface is active, and a returned count
					// of zero or less makes the pass do nothing.
					if( m_Interface.IsActive && m_Interface.Receive(ref recv_buff)>0) 
					{
						// Only CM_IO interfaces set up as RS232 (nCMInterface 2) are paced; every
						// other interface goes straight on to handling the input.
						if ((m_Interface.Interface == COMM_INTERFACE.CM_IO))
						{
							if (m_JalreRo.m_CompIO.nCMInterface == 2)	// RS232
							{
								// add delays since 7800 lacks response time requirement of old computers which did not go through the CMIoServer.
								int delay = 0;
								// Pause chosen by serial rate: 9600 baud waits 32 ms, 2400 waits
								// 16 ms, 4800 waits 8 ms, and any other rate gets no pause.
								if (m_JalreRo.m_CompIO.st232BaudRate2 == CIO_BAUDRATES.BAUD_9600)
								{
									delay = 32;
								}
								else if (m_JalreRo.m_CompIO.st232BaudRate2 == CIO_BAUDRATES.BAUD_2400)
								{
									delay = 16;
								}
								else if (m_JalreRo.m_CompIO.st232BaudRate2 == CIO_BAUDRATES.BAUD_4800)
								{
									delay = 8;
								}
								if (delay != 0)
								{
									Thread.Sleep(delay);
								}
							}
						}
						// The raw buffer is stored before the checksum test so that the error
						// logging below can fetch it again with GetCIOInputBuffer.
						m_JalreRo.SaveCIOInputBuffer(recv_buff, m_Interface.Interface); 

						// ChecksumOK takes the buffer by ref, and the command loop works on the
						// buffer as that call leaves it.
						if (ChecksumOK(ref recv_buff))
						{							
							// Each ParseInputBuffer call removes at least one command from
							// recv_buff, so the loop ends once the buffer is empty. For example,
							// "SETP,1,25.0;STAT?" takes two passes.
							while (recv_buff.Length > 0)
							{
								CIO_CMD_TYPE result = ParseInputBuffer(ref recv_buff, ref send_buff);

								// A query sends its response only when the handler produced text.
								// The checksum is added before the copy is saved, so the saved
								// output matches what is sent.
								if( result == CIO_CMD_TYPE.QUERY )
								{
									if (send_buff.Length>0)
									{
										AddChecksum(ref send_buff);
										m_JalreRo.SaveCIOOutputBuffer(send_buff, m_Interface.Interface);
										m_Interface.Send(ref send_buff);
									}
								}
								else if (result == CIO_CMD_TYPE.OPERATION)
								{
									// The acknowledgement is sent only after the last command in
									// the buffer, so a buffer holding several operations gets a
									// single reply: the current error code written as a decimal
									// integer.
									if( m_Interface.SendAck && recv_buff.Length == 0 )
									{
										send_buff = string.Format("{0:D}",(int)GetError());
										AddChecksum(ref send_buff);
										m_JalreRo.SaveCIOOutputBuffer(send_buff, m_Interface.Interface);
										m_Interface.Send(ref send_buff);
									}
								}
								else if (result == CIO_CMD_TYPE.HTTP)
								{
									// A failed HTTP send is caught here, so it leaves the command
									// loop instead of reaching the outer catch.
									try
									{
										m_Interface.Send(ref send_buff);
									}
									catch
									{
										break;
									}
								}
								else if (result == CIO_CMD_TYPE.ILLEGAL)
								{
									// Illegal commands get the same last-command acknowledgement
									// as operations. The error is logged against the saved input
									// only when that acknowledgement is sent.
									if( m_Interface.SendAck && recv_buff.Length == 0 )
									{
										send_buff = string.Format("{0:D}",(int)GetError());
										AddChecksum(ref send_buff);
										m_JalreRo.SaveCIOOutputBuffer(send_buff, m_Interface.Interface);
										m_Interface.Send(ref send_buff);
										CIO_ERROR cio_error = (CIO_ERROR)((m_ErrIndex>=0) ? m_ErrBuff[m_ErrIndex] : 0);
										m_JalreRo.LogCIOError(m_Interface.Interface, m_JalreRo.GetCIOInputBuffer(m_Interface.Interface), cio_error); 
									}
								}
								else
								{
									// Any result that is not query, operation, HTTP or illegal is
									// logged against the saved input, using the slot just before
									// m_ErrIndex, or 0 when the index is 0 or below.
									CIO_ERROR cio_error = (CIO_ERROR)((m_ErrIndex>0) ? m_ErrBuff[m_ErrIndex-1] : 0);
									m_JalreRo.LogCIOError(m_Interface.Interface, m_JalreRo.GetCIOInputBuffer(m_Interface.Interface), cio_error); 
								}

								// Cleared so that one command's reply text is never sent again for
								// the next command.
								send_buff = "";
							}
						}
						else
						{
							// A bad checksum drops the whole buffer: no command in it runs, the
							// checksum error is recorded and logged, and nothing is sent back.
							SetError(CIO_ERROR.CHECKSUM);
							m_JalreRo.LogCIOError(m_Interface.Interface, m_JalreRo.GetCIOInputBuffer(m_Interface.Interface), CIO_ERROR.CHECKSUM);
						}
					}
				}
				catch 
				{
				}
			}
			while (!m_StopServerEvent.WaitOne(10, false));

			// Set only after the loop exits, which releases CleanUp's wait.
			m_ServerDeadEvent.Set();
		}

		// utility function for parsing the buffered commands.
		private CIO_CMD_TYPE ParseInputBuffer(ref string cmd_buf, ref string resp_buf)
		{
			// Takes one command off the front of cmd_buf and returns its type, putting any reply
			// in resp_buf. A compatibility family that matches no case below leaves the result
			// ILLEGAL without any SetError call.
			CIO_CMD_TYPE cmd = CIO_CMD_TYPE.ILLEGAL;

			// The reply starts empty, so a handler that writes nothing leaves no stale text from
			// an earlier command.
			resp_buf = "";

			// This is an exact, case-sensitive match on the whole remaining buffer, which is
			// consumed whole and answered with an empty reply. "HTTP;STAT?" would not match and is
			// parsed as commands.
			if (cmd_buf == "HTTP")
			{
				cmd_buf = "";
				resp_buf = "";
				return CIO_CMD_TYPE.HTTP;
			}

			// get next command string
			string cmdTxt = "";
			GetNextCommand(ref cmd_buf, ref cmdTxt);
			
			// RUNM is first offered to io_RunStop along with the rest of the buffer, which is
			// passed by ref. This method returns early only when io_RunStop reports an operation.
			// Otherwise the command still goes through the switch below, where Process8800Command
			// uppercases it and sends RUNM to io_RunManual.
			if ((cmdTxt == "RUNM") || (cmdTxt == "runm"))
			{
				if (io_RunStop(ref cmd_buf) == CIO_CMD_TYPE.OPERATION)
				{
					return CIO_CMD_TYPE.OPERATION;
				}
			}
			
			// The 8800, 3800 and 7800 families share Process8800Command, which treats 3800 and
			// 7800 differently only for PROG.
			switch ( m_Interface.CmdCompatibility )
			{
					// Commands shared by legacy controllers. (Non-pub and non _4800).
				case CIO_CMD_COMPAT.CMDS_8800:
				case CIO_CMD_COMPAT.CMDS_3800:
				case CIO_CMD_COMPAT.CMDS_7800:
					cmd = Process8800Command(ref cmdTxt, ref resp_buf);
					break;
				case CIO_CMD_COMPAT.CMDS_5200:
					cmd = Process5200Command(ref cmdTxt, ref resp_buf);
					break;
				case CIO_CMD_COMPAT.CMDS_4800:
				case CIO_CMD_COMPAT.CMDS_2800:
				case CIO_CMD_COMPAT.CMDS_4800F:
				case CIO_CMD_COMPAT.CMDS_2800F:
					cmd = Process4800Command(ref cmdTxt, ref resp_buf);
					break;
				case CIO_CMD_COMPAT.CMDS_6850:
					cmd = Process6850Command(ref cmdTxt, ref resp_buf);
					break;
			}

			return cmd;
		}



		/// <summary>
		/// Trims trailing whitespace from the whole buffer, then splits off the text before the
		/// first ';' as cmd and leaves the rest in recv_buff. With "STAT?;PVAR,1?\r\n", the first
		/// call gives "STAT?" and leaves "PVAR,1?"; the second gives "PVAR,1?" and leaves an empty
		/// buffer. Adjacent semicolons, or a blank buffer, produce an empty cmd.
		/// </summary>
		private void GetNextCommand(ref string recv_buff, ref string cmd)
		{
			cmd = "";
			
			recv_buff = recv_buff.TrimEnd( null );
			int index = recv_buff.IndexOf(';');
			if (index != -1)
			{
				cmd = recv_buff.Substring(0,index);
				recv_buff = recv_buff.Remove(0, index+1);
			}
			else 
			{
				cmd = recv_buff;
				recv_buff = "";
			}
		}

		
		/// <summary>
		/// Handles one command in the legacy format: a four-character code, an optional comma,
		/// comma-separated arguments, and a '?' anywhere after the code to mark a query. For
		/// "setp,1,25.0" the code is SETP, bQuery is false and split is ["1","25.0"]. For "SETP,1?"
		/// bQuery is true and split is ["1",""].
		/// </summary>
		private CIO_CMD_TYPE Process8800Command(ref string in_buf, ref string resp)
		{
			bool bQuery;
			CIO_CMD_TYPE Result = CIO_CMD_TYPE.ILLEGAL;

			// Uppercasing makes both codes and arguments case-insensitive, and program names or
			// other text arguments are passed on in uppercase.
			in_buf = in_buf.ToUpper();

			// A command shorter than four characters cannot hold a code; it goes to the DID check
			// or is rejected at the end.
			if (in_buf.Length >= 4)
			{
				string cmd = in_buf.Substring(0,4);
				in_buf = in_buf.Remove(0,4);

				// determine if there is a "?" in this command.
				bQuery = (in_buf.IndexOf('?') != -1);

				
				// remove comma
				if (in_buf.Length > 0 && in_buf[0] == ',') 
				{
					// Only one leading comma is dropped, so "SETP,,1" leaves an empty first
					// argument and split becomes ["","1"].
					in_buf = in_buf.Remove(0,1);
				}

                // '?' is also a separator, so a query's trailing '?' adds an empty last element
                // instead of staying attached to an argument. in_buf is emptied because the whole
                // command now lives in cmd and split.
                string[] split = in_buf.Split(new char[] {',','?'});
                in_buf = "";

                // Every int.Parse, float.Parse and split index below can throw; the catch at the
                // end turns any such exception into a SYNTAX error.
                try
                {
                    if (cmd == "*IDN")
                    {
                        Result = io_GetIdentityFull(ref resp);
                    }
                    else if (cmd == "_GRP" && bQuery)
                    {
                        // _GRP is honoured only as a query. Without '?' it matches no branch and
                        // ends as ILLEGAL_CMD. The reply is always the literal OK.
                        int iStartStep = int.Parse(split[0]), iStepCount = int.Parse(split[1]);
                        Result = io_GetGraph(iStartStep, iStepCount);
                        resp = "OK";
                    }
                    else if (cmd == "ALRM")
                    {
                        int alarm = int.Parse(split[0]);
                        Result = io_GetAlarmStatus(alarm, ref resp);
                    }
                    else if (cmd == "AUXE")
                    {
                        int nAux = int.Parse(split[0]);
                        if (bQuery)
                        {
                            Result = io_GetAuxEvent(nAux, ref resp);
                        }
                        else
                        {
                            // The set form needs a second argument, the value for aux event nAux;
                            // if it is missing, indexing throws and the command becomes SYNTAX.
                            int i = int.Parse(split[1]);
                            Result = io_SetAuxEvent(nAux, i);
                        }
                    }
                    else if (cmd == "CCHR")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_GetChannelUnits(chan, ref resp);
                    }
                    else if (cmd == "CCNF")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_GetChannelCfg(chan, ref resp);
                    }
                    else if (cmd == "CHRT")
                    {
                        // Channel 1 is used when no argument is given. Split always returns at
                        // least one element, so it is the empty-string test that applies.
                        int chan = 1;
                        if (split.Length != 0 && split[0] != "")
                            chan = int.Parse(split[0]);
                        Result = io_GetChannelRunTime(chan, ref resp);
                    }
                    else if (cmd == "CHST")
                    {
                        Result = io_GetChannelStatus(ref resp);
                    }
                    else if (cmd == "CLRM")
                    {
                        // Clears the monitor warning value directly on the config rather than
                        // through an io_ handler, then answers as an operation.
                        m_JalreRo.m_MonitorWarning2 = 0;	// global.
                        Result = CIO_CMD_TYPE.OPERATION;
                    }
                    else if (cmd == "CMST")
                    {
                        if (bQuery)
                        {
                            Result = io_GetCommStatus(ref resp);
                        }
                        else
                        {
                            // byte.Parse accepts only 0 to 255; any other value throws and becomes
                            // SYNTAX.
                            byte cm_status = byte.Parse(split[0]);
                            Result = io_SetCommStatus(cm_status);
                        }
                    }
                    else if (cmd == "CMVR")
                    {
                        int id = int.Parse(split[0]);
                        Result = io_GetCMVersion(id, ref resp);
                    }
                    else if (cmd == "CNAM")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_GetChannelName(chan, ref resp);
                    }
                    else if (cmd == "CONF")
                    {
                        Result = io_GetConfiguredOptions(ref resp);
                    }
                    else if (cmd == "DATA")
                    {
                        Result = io_WebData(ref resp);
                    }
                    else if (cmd == "DCHN")
                    {
                        Result = io_GetDisplayedChans(ref resp);
                    }
                    else if (cmd == "DDRC")
                    {
                        Result = io_GetDRCInfo(ref resp);
                    }
                    else if (cmd == "DEVN")
                    {
                        int chan = int.Parse(split[0]);
                        if (bQuery)
                        {
                            Result = io_GetDeviation(chan, ref resp);
                        }
                        else
                        {
                            float dev = float.Parse(split[1]);
                            Result = io_SetDeviation(chan, dev);

                        }
                    }
                    else if (cmd == "DIGI")
                    {
                        Result = io_GetDigitalInputStatus(ref resp);
                    }
                    else if (cmd == "DIGO")
                    {
                        int which = int.Parse(split[0]);
                        Result = io_GetDigitalOutputStatus(which, ref resp);
                    }
                    else if (cmd == "DIRP")
                    {
                        // split[0] is passed by reference, so io_GetDirectoryListing can replace
                        // that element.
                        Result = io_GetDirectoryListing(ref split[0], ref resp);
                    }
                    else if (cmd == "DREF")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_GetChannelRefType(chan, ref resp);
                    }
                    else if (cmd == "DTYP")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_GetChannelType(chan, ref resp);
                    }
                    else if (cmd == "FVAL")
                    {
                        int chan = int.Parse(split[0]);
                        if (bQuery)
                        {
                            Result = io_GetFinalVal(chan, ref resp);
                        }
                        else
                        {
                            float val = float.Parse(split[1]);
                            Result = io_SetFinalVal(chan, val);
                        }
                    }
                    else if (cmd == "HOLD")
                    {
                        Result = io_Hold();
                    }
                    else if (cmd == "IDEN")
                    {
                        Result = io_GetIdentity(ref resp);
                    }
                    else if (cmd == "DESC")
                    {
                        Result = io_GetDescription(ref resp);
                    }
                    else if (cmd == "IERR")
                    {
                        Result = io_GetError(ref resp);
                    }
                    else if (cmd == "INIT")
                    {
                        // INIT, and LINT further down, do nothing here except being answered as
                        // operations.
                        Result = CIO_CMD_TYPE.OPERATION;
                    }
                    else if (cmd == "INTN")
                    {
                        Result = io_GetIntervalNumber(ref resp);
                    }
                    else if (cmd == "INTV")
                    {
                        int interval = int.Parse(split[0]);	// interval # (start at 0 not 1)
                        if (bQuery)
                        {
                            Result = io_GetInterval(interval, ref resp);
                        }
                        else
                        {
                            // The set form is a fixed 17-field record: the interval, four ramp
                            // rates, then either an initial condition (interval 0) or four end
                            // values, alarm codes, hours, minutes, seconds, throttle, aux event,
                            // digital outputs and goto interval. Copying into a blank-filled array
                            // lets a short command leave trailing fields empty. More than 17
                            // fields makes CopyTo throw, which becomes SYNTAX.
                            string[] fields = new string[17] 
									{ "", "", "", "", "", "", "", "", 
									  "", "", "", "", "", "", "", "", "" };
                            split.CopyTo(fields, 0);

                            float[] ramp_rate = new float[4];	//chan 1,2,3,4

                            for (int i = 0; i < fields.Length; i++)
                            {
                                fields[i] = fields[i].Trim();
                            }
                            // A blank ramp rate becomes -9999.0f. Later blank numeric fields
                            // become -1, or 0 for the initial condition. These values are passed
                            // to io_SetInterval unchanged.
                            ramp_rate[0] = fields[1] != "" ? float.Parse(fields[1]) : -9999.0f;
                            ramp_rate[1] = fields[2] != "" ? float.Parse(fields[2]) : -9999.0f;
                            ramp_rate[2] = fields[3] != "" ? float.Parse(fields[3]) : -9999.0f;
                            ramp_rate[3] = fields[4] != "" ? float.Parse(fields[4]) : -9999.0f;

                            // Interval 0 is the initialisation row: only field 5 is read after the
                            // ramp rates, and the shorter io_SetInterval overload is used.
                            if (interval == 0)
                            {	// init row ok
                                int init_condition = fields[5] != "" ? int.Parse(fields[5]) : 0;
                                Result = io_SetInterval(interval, ramp_rate, init_condition);
                            }
                            else
                            {
                                // next 4
                                float[] end_temp = new float[4];	//chan 1,2,3,4
                                end_temp[0] = fields[5] != "" ? float.Parse(fields[5]) : -9999.0f;
                                end_temp[1] = fields[6] != "" ? float.Parse(fields[6]) : -9999.0f;
                                end_temp[2] = fields[7] != "" ? float.Parse(fields[7]) : -9999.0f;
                                end_temp[3] = fields[8] != "" ? float.Parse(fields[8]) : -9999.0f;

                                // next 1
                                int alarm1_code = -1;
                                int alarm2_code = -1;
                                int alarm3_code = -1;
                                if (fields[9].Length > 0)
                                {
                                    // Field 9 holds up to three alarm codes separated by ':'. For
                                    // "3::7", alarm1 is 3, alarm2 stays -1 and alarm3 is 7; any
                                    // codes after the third are ignored.
                                    string[] alarm1Alarm2Alarm3 = fields[9].Split(new char[] { ':' });
                                    alarm1_code = alarm1Alarm2Alarm3[0] != "" ? int.Parse(alarm1Alarm2Alarm3[0]) : -1;
                                    if (alarm1Alarm2Alarm3.Length >= 2)
                                        alarm2_code = alarm1Alarm2Alarm3[1] != "" ? int.Parse(alarm1Alarm2Alarm3[1]) : -1;
                                    if (alarm1Alarm2Alarm3.Length >= 3)
                                        alarm3_code = alarm1Alarm2Alarm3[2] != "" ? int.Parse(alarm1Alarm2Alarm3[2]) : -1;
                                }

                                // next 1
                                int hours = fields[10] != "" ? int.Parse(fields[10]) : -1;

                                // next 1
                                int minutes = fields[11] != "" ? int.Parse(fields[11]) : -1;

                                // next 1
                                int seconds = fields[12] != "" ? int.Parse(fields[12]) : -1;

                                // next 1
                                int throttle = fields[13] != "" ? int.Parse(fields[13]) : -1;

                                // next 1
                                int aux_event = fields[14] != "" ? int.Parse(fields[14]) : -1;

                                // next 1
                                int dig_outputs = fields[15] != "" ? int.Parse(fields[15]) : -1;

                                // next 1
                                int goto_interval = fields[16] != "" ? int.Parse(fields[16]) : -1;

                                Result = io_SetInterval(interval, ramp_rate, end_temp, alarm1_code, alarm2_code, alarm3_code,
                                    hours, minutes, seconds, throttle, aux_event, dig_outputs, goto_interval);
                            }

                        }
                    }
                    else if (cmd == "ITIM")
                    {
                        Result = io_GetIntervalTime(ref resp);
                    }
                    else if (cmd == "IVAL")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_GetInitialValue(chan, ref resp);
                    }
                    else if (cmd == "LANG")
                    {
                        Result = io_GetLang(ref resp);
                    }
                    else if (cmd == "LGHT")
                    {
                        if (bQuery)
                        {
                            Result = io_GetLightStatus(ref resp);
                        }
                        else
                        {
                            // An argument of 1 passes true and any other integer passes false;
                            // text that is not an integer becomes SYNTAX.
                            bool ls = (int.Parse(split[0]) == 1);
                            Result = io_SetLightStatus(ls);
                        }
                    }
                    else if (cmd == "LLFT")
                    {
                        if (bQuery)
                        {
                            Result = io_GetLoopsLeft(ref resp);
                        }
                        else
                        {
                            // uint.Parse rejects negative numbers, so "LLFT,-1" becomes SYNTAX.
                            uint  loops = uint.Parse(split[0]);
                            Result = io_SetLoopsLeft(loops);
                        }
                    }
                    else if (cmd == "LOCK")
                    {
                        if (bQuery)
                        {
                            Result = io_GetAccessLevel(ref resp);
                        }
                        else
                        {
                            int level = int.Parse(split[0]);
                            Result = io_SetAccessLevel(level);
                        }
                    }
                    else if (cmd == "MAST")
                    {
                        // shouldn't be sent.
                        SetError(CIO_ERROR.ILLEGAL_CMD);
                        Result = CIO_CMD_TYPE.ILLEGAL;
                    }
                    else if (cmd == "MINT")
                    {
                        if (bQuery)
                        {
                            Result = io_GetMatchInterval(ref resp);
                        }
                        else
                        {
                            // ushort.Parse rejects negative numbers and values above 65535, and
                            // both cases end as SYNTAX.
                            ushort interval = ushort.Parse(split[0]);
                            Result = io_SetMatchInterval(interval);
                        }
                    }
                    else if (cmd == "MODE")
                    {
                        Result = io_GetMode(ref resp);
                    }
                    else if (cmd == "MONT")
                    {
                        Result = io_GetMonitorWarnings(ref resp);
                    }
                    else if (cmd == "MRMP")
                    {
                        int chan = int.Parse(split[0]);
                        if (bQuery)
                        {
                            Result = io_GetManualRamp(chan, ref resp);
                        }
                        else
                        {
                            float rate = float.Parse(split[1]);
                            Result = io_SetManualRamp(chan, rate);
                        }
                    }
                    else if (cmd == "MTHT")
                    {
                        int chan = int.Parse(split[0]);
                        if (bQuery)
                        {
                            Result = io_GetManualThrottleMode(chan, ref resp);
                        }
                        else
                        {
                            int mode = int.Parse(split[1]);
                            Result = io_SetManualThrottleMode(chan, mode);
                        }
                    }
                    else if (cmd == "NUML")
                    {
                        Result = io_GetNumberOfLoops(ref resp);
                    }
                    else if (cmd == "NXTI")
                    {
                        Result = io_GetNextInterval(ref resp);
                    }
                    else if (cmd == "OPTN")
                    {
                        if (bQuery)
                        {
                            Result = io_GetOptions(ref resp);
                        }
                        else
                        {
                            int options = int.Parse(split[0]);
                            Result = io_SetOptions(options);
                        }
                    }
                    else if (cmd == "PALH")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_GetProcAlarmHigh(chan, ref resp);
                    }
                    else if (cmd == "PALL")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_GetProcAlarmLow(chan, ref resp);
                    }
                    else if (cmd == "PARM")
                    {
                        int chan = int.Parse(split[0]);
                        int which = int.Parse(split[1]);
                        if (bQuery)
                        {
                            Result = io_GetCtrlParams(chan, which, ref resp);
                        }
                        else
                        {
                            // The set form needs eight arguments, split[0] to split[7], so a
                            // missing one throws and becomes SYNTAX. Reset interval and derivative
                            // gain are read as floats and then cast to short, so "12.7" becomes
                            // 12.
                            float param_val = float.Parse(split[2]);
                            float reset_wind = float.Parse(split[3]);
                            short reset_int = (short)float.Parse(split[4]);
                            short deriv_gain = (short)float.Parse(split[5]);
                            float prop_band = float.Parse(split[6]);
                            float prop_gain = float.Parse(split[7]);
                            Result = io_SetCtrlParams(chan, which, param_val, reset_wind, reset_int,
                                deriv_gain, prop_band, prop_gain);
                        }
                    }
                    else if (cmd == "PMEM")
                    {
                        Result = io_GetProgMemory(ref resp);
                    }
                    else if (cmd == "PNAM")
                    {
                        Result = io_GetProgramName(ref resp);
                    }
                    else if (cmd == "PRGN")
                    {
                        Result = io_GetProgramNumber(ref resp);
                    }
                    else if (cmd == "PRMG")
                    {
                        if (bQuery)
                        {
                            Result = io_GetParameterGroup(ref resp);
                        }
                        else
                        {
                            int param = int.Parse(split[0]);
                            Result = io_SetParameterGroup(param);
                        }
                    }
                    else if (cmd == "PROG")
                    {
                        if (bQuery)
                        {
                            // The 3800 and 7800 families pass true as the third argument to
                            // io_GetProgram; the other families that reach this handler pass
                            // false.
                            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_3800
                                || m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_7800)
                            {
                                Result = io_GetProgram(ref split[0], ref resp, true);
                            }
                            else
                            {
                                Result = io_GetProgram(ref split[0], ref resp, false);
                            }
                        }
                        else
                        {
                            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_3800
                                || m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_7800)
                            {
                                // For 3800 and 7800 the set form is number, name, state, as in
                                // "PROG,5,NAME,1". The other families send name, state.
                                int state = int.Parse(split[2]);
                                int prg_num = int.Parse(split[0]);
                                Result = io_SetProgram(ref prg_num, ref split[1], state);
                            }
                            else
                            {
                                int state = int.Parse(split[1]);
                                Result = io_SetProgram(ref split[0], state);
                            }
                        }
                    }
                    else if (cmd == "PTIM")
                    {
                        Result = io_GetProgramTime(ref resp);
                    }
                    else if (cmd == "PTLF")
                    {
                        Result = io_GetProgramTimeLeft(ref resp);
                    }
                    else if (cmd == "PVAR")
                    {
                        int which = int.Parse(split[0]);
                        Result = io_GetProcessVariable(which, ref resp);
                    }
                    else if (cmd == "MNTR")
                    {
                        int mnum = int.Parse(split[0]);
                        // Monitor numbers are offset by 100 within the process-variable index, so
                        // MNTR,2 asks io_GetProcessVariable for 102.
                        Result = io_GetProcessVariable(100 + mnum, ref resp);
                    }
                    else if (cmd == "RDAT")
                    {
                        byte cirnum = byte.Parse(split[0]);
                        // The circuit number arrives one-based and is passed on zero-based, so
                        // RDAT,1 asks for circuit 0.
                        cirnum -= 1;
                        Result = io_GetRefrigData(cirnum, ref resp);
                    }
                    else if (cmd == "REFG")
                    {
                        // REFG with no argument asks for circuit 0. With an argument, the number
                        // is shifted from one-based in the same way as RDAT.
                        byte cirnum = 0;
                        if (split.Length > 0 && split[0] != "")
                            cirnum = (byte)(byte.Parse(split[0]) - 1);
                        Result = io_GetRefrigPressures(cirnum, ref resp);
                    }
                    else if (cmd == "RESM")
                    {
                        Result = io_Resume();
                    }
                    else if (cmd == "RLTM")
                    {
                        if (bQuery)
                        {
                            Result = io_GetRealTime(ref resp);
                        }
                        else
                        {
                            int year = int.Parse(split[0]);
                            int month = int.Parse(split[1]);
                            int day = int.Parse(split[2]);
                            int time = int.Parse(split[3]);
                            Result = io_SetRealTime(year, month, day, time);
                        }
                    }
                    else if (cmd == "RUNM")
                    {
                        Result = io_RunManual();
                    }
                    else if (cmd == "RUNP")
                    {
                        JalreRo.RUNMODE mode = m_JalreRo.GetRunMode();
                        // RUNP is refused with ILLEGAL_MODE while the run mode is RM; otherwise
                        // the interval argument must parse or the command becomes SYNTAX.
                        if (mode != JalreRo.RUNMODE.RM)
                        {
                            string progName = split[0];
                            int intervalNum = int.Parse(split[1]);
                            bool isSync = false;
                            // A third argument of S (or s, after uppercasing) requests a
                            // synchronous start; anything else, or no third argument, means
                            // asynchronous.
                            if (split.Length >= 3 && split[2] == "S")
                                isSync = true;

                            // A numeric first argument selects the program by number; if parsing
                            // it fails, the same text is used as a program name. Any exception
                            // from the numeric io_RunProgram call also lands in this catch and
                            // runs the by-name call.
                            try
                            {
                                int progNum = int.Parse(split[0]);
                                Result = io_RunProgram(progNum, intervalNum, isSync);
                            }
                            catch
                            {
                                Result = io_RunProgram(progName, intervalNum, isSync);
                            }

                        }
                        else
                        {
                            SetError(CIO_ERROR.ILLEGAL_MODE);
                            Result = CIO_CMD_TYPE.ILLEGAL;
                        }
                    }
                    else if (cmd == "SCOD")
                    {
                        Result = io_GetStopCode(ref resp);
                    }
                    else if (cmd == "SCRR")
                    {
                        Result = io_ScreenReset();
                    }
                    else if (cmd == "SERL")
                    {
                        if (bQuery)
                        {
                            Result = io_GetSerialNumber(ref resp);
                        }
                        else
                        {
                            uint serial = uint.Parse(split[0]);
                            Result = io_SetSerialNumber(serial);
                        }
                    }
                    else if (cmd == "ASTE")
                    {
                        Result = io_ASTError(ref resp);
                    }
                    else if (cmd == "SETP")
                    {
                        int chan = int.Parse(split[0]);
                        if (bQuery)
                        {
                            Result = io_GetSetPoint(chan, ref resp);
                        }
                        else
                        {
                            float setpoint = float.Parse(split[1]);
                            Result = io_SetSetPoint(chan, setpoint);
                        }
                    }
                    else if (cmd == "SRQB")
                    {
                        Result = io_GetSRQStatus(ref resp);
                    }
                    else if (cmd == "SRQM")
                    {
                        if (bQuery)
                        {
                            Result = io_GetSRQMask(ref resp);
                        }
                        else
                        {
                            byte mask = byte.Parse(split[0]);
                            Result = io_SetSRQMask(mask);
                        }
                    }
                    else if (cmd == "STAT")
                    {
                        Result = io_GetStatus(ref resp);
                    }
                    else if (cmd == "STOP")
                    {
                        Result = io_Stop();
                    }
                    else if (cmd == "TALF")
                    {
                        Result = io_GetThermAlarmFlags(ref resp);
                    }
                    else if (cmd == "TALM")
                    {
                        if (bQuery)
                        {
                            Result = io_GetThermAlarmData(ref resp);
                        }
                        else
                        {
                            int trip_point = int.Parse(split[0]);
                            int bandwidth = int.Parse(split[1]);
                            byte which_buttons = byte.Parse(split[2]);
                            byte beep = byte.Parse(split[3]);
                            byte dig_output = byte.Parse(split[4]);
                            byte analog_enabled = byte.Parse(split[5]);
                            Result = io_SetThermAlarmData(trip_point, bandwidth, which_buttons, beep,
                                dig_output, analog_enabled);
                        }
                    }
                    else if (cmd == "TBUS")
                    {
                        Result = io_GetTBusDevices(ref resp);
                    }
                    else if (cmd == "THAT")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_GetThermAlarmTemperature(chan, ref resp);
                    }
                    else if (cmd == "ISAA")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_IsAnalogAlarm(chan, ref resp);
                    }
                    else if (cmd == "THAA")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_GetThermAlarmAnalog(chan, ref resp);
                    }
                    else if (cmd == "AACH")
                    {
                        int chan = int.Parse(split[0]);
                        Result = io_GetThermAlarmAnalogUnits(chan, ref resp);
                    }
                    else if (cmd == "THTL")
                    {
                        int chan = int.Parse(split[0]);
                        if (bQuery)
                        {
                            Result = io_GetThrottle(chan, ref resp);
                        }
                        else
                        {
                            float throttle = float.Parse(split[1]);
                            Result = io_SetThrottle(chan, throttle);
                        }
                    }
                    else if (cmd == "TLFT")
                    {
                        if (bQuery)
                        {
                            Result = io_GetIntervalTimeLeft(ref resp);
                        }
                        else
                        {
                            // The set form takes one h:m:s argument. Blank parts count as 0 and
                            // parts after the third are ignored, so "1::30" gives 1 hour, 0
                            // minutes and 30 seconds, and an empty argument gives all zeros.
                            uint hours = 0, minutes = 0, seconds = 0;
                            if (split[0].Length > 0)
                            {
                                string[] hoursminutesSeconds = split[0].Split(new char[] { ':' });
                                hours = (uint)(hoursminutesSeconds[0] != "" ? uint.Parse(hoursminutesSeconds[0]) : 0);
                                if (hoursminutesSeconds.Length >= 2)
                                    minutes = (uint)(hoursminutesSeconds[1] != "" ? uint.Parse(hoursminutesSeconds[1]) : 0);
                                if (hoursminutesSeconds.Length >= 3)
                                    seconds = (uint)(hoursminutesSeconds[2] != "" ? uint.Parse(hoursminutesSeconds[2]) : 0);
                            }
                            Result = io_SetIntervalTimeLeft(hours, minutes, seconds);
                        }
                    }
                    else if (cmd == "TMPS")
                    {
                        if (bQuery)
                        {
                            Result = io_GetTempScale(ref resp);
                        }
                        else
                        {
                            int units = int.Parse(split[0]);
                            Result = io_SetTempScale(units);
                        }
                    }
                    else if (cmd == "VRSN")
                    {
                        Result = io_GetVersion(ref resp);
                    }
                    else if (cmd == "WDOG")
                    {
                        int state = int.Parse(split[0]);
                        Result = io_Watchdog(state);
                    }
                    else if (cmd == "LINT")
                    {
                        Result = CIO_CMD_TYPE.OPERATION;
                    }
                    else if (cmd == "BUZZ")
                    {
                        Result = io_SoundBuzzer();
                    }
                    else if (cmd == "BKLT")
                    {
                        Result = io_TestBacklight();
                    }
                    else if (cmd == "USBT")
                    {
                        Result = io_TestUSB(ref resp);
                    }
                    else if (cmd == "DATE")
                    {
                        Result = io_getFullTime(ref resp);
                    }
                    else if (cmd == "STTM")
                    {
                        // The first argument is passed to io_SetTime as uppercased text, without
                        // parsing.
                        Result = io_SetTime(split[0]);
                    }
                    else if (cmd == "STIP")
                    {
                        Result = io_staticIP();
                    }
                    else if (cmd == "UPDT")
                    {
                        Result = io_update();
                    }
                    else if (cmd == "DHCP")
                    {
                        Result = io_EnableDHCP();
                    }
                    else if (cmd == "TCAL")
                    {
                        Result = io_TouchCal();
                    }
                    else if (cmd == "CKTB")
                    {
                        Result = io_CheckForTBUS(ref resp);
                    }
                    else
                    {
                        // A code that matches no branch gets ILLEGAL_CMD, while a matching code
                        // whose arguments fail to parse gets SYNTAX in the catch below.
                        SetError(CIO_ERROR.ILLEGAL_CMD);
                        Result = CIO_CMD_TYPE.ILLEGAL;
                    }
                }
                catch (Exception)
                {
                    // This also catches exceptions thrown by the io_ handlers themselves, so a
                    // handler failure is reported to the caller as a syntax error.
                    SetError(CIO_ERROR.SYNTAX);
                    Result = CIO_CMD_TYPE.ILLEGAL;
                }
            }
            else if (in_buf == "DID")
			{
				// if in_buf = "DID" then this is an older BIOS.
				// ideally though, IDEN would not have been sent at all as its only used to grab the BIOS version string.
				in_buf = "";
				// Reached only for commands shorter than four characters. Because in_buf was
				// uppercased, "did" also matches, and it is answered the same way as IDEN.
				Result = io_GetIdentity(ref resp);
			}
			else
			{
				// Any other short command, including the empty one from a blank buffer or adjacent
				// semicolons, is returned as ILLEGAL without a SetError call.
				in_buf = "";
                resp = "";
                Result = CIO_CMD_TYPE.ILLEGAL;
			}
			return Result;
		}
	};
}
