/*
 * Tick runs one slot of a 32-slot cycle and is meant to be called repeatedly. Each call increments
 * m_nTick, and the switch picks that slot's work. Slot 31 sets m_nTick back to -1, so the next
 * call starts again at 0. Most slots exchange data with up to four CM modules and four TA modules
 * through m_TBus, and only present modules (m_bCM / m_bTA) are touched. Requests raised elsewhere
 * arrive as m_TBus flags; the slot that services one clears the flag and, for some requests, sets
 * a matching event. Slot 0 also refreshes the HUD. Slots 0 and 9 also rescan the TCP table for VNC
 * clients.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using GarsaRex;
using GarsaRex.Globalization;

public partial class TickLoop
{
	private void Tick()
	{
		int tries;
		int row;
		bool isOn;
		byte i;
		MIB_TCPROW[] rows = null;
		MIB_TCPTABLE tcpTableInfo = default(MIB_TCPTABLE);
		int bufferSize;
		uint tcpTable;
		IntPtr tableBuffer;
		IntPtr rowPtr;
		int clientCount;
		ushort localPort;
		uint state;
		m_nTick++;
		// Work that runs once per cycle, before the switch handles slot 0 itself.
		if (m_nTick == 0)
		{
			if (m_HUD.DisplayAttached)
			{
				// Stored contrast and brightness are sent only once per request, because the flag
				// is cleared right after.
				if (m_bSendHUDOptions)
				{
					m_HUD.SetContrast(m_JalreRo.m_HUDOptions.contrast);
					m_HUD.SetBrightness(m_JalreRo.m_HUDOptions.brightness);
					m_bSendHUDOptions = false;
				}
				// On every third cycle the shown channel moves to the next active channel out of
				// four, wrapping 3 to 0. For example, with m_HUDChan = 1 and only channel 3
				// active, it tries 2, then 3, and stops. The tries limit of four ends the loop
				// when no channel is active; the channel then lands back where it started.
				if (m_nSeconds % 3 == 0)
				{
					tries = 0;
					do
					{
						m_HUDChan++;
						if (m_HUDChan == 4)
						{
							m_HUDChan = 0;
						}
						tries++;
					}
					while (!m_JalreRo.m_bActChannels[m_HUDChan] && tries < 4);
				}
				m_HUD.ShowValue(m_HUDChan);
			}
			else if (m_nSeconds % 60 == 0)
			{
				m_HUD.AnybodyHome();
			}
			if (m_JalreRo.m_bVNC_ON)
			{
				// GetTcpTable is called twice. The first call passes a null buffer and size 0 only
				// to learn the needed size in bufferSize. The second call fills the buffer that
				// was allocated to that size. A non-zero return means the table could not be read,
				// so the buffer is freed and the scan is skipped.
				bufferSize = 0;
				try
				{
					tcpTable = GetTcpTable(IntPtr.Zero, ref bufferSize, true);
					tableBuffer = Marshal.AllocHGlobal(bufferSize);
					tcpTable = GetTcpTable(tableBuffer, ref bufferSize, true);
					if (tcpTable != 0)
					{
						Marshal.FreeHGlobal(tableBuffer);
					}
					else
					{
						tcpTableInfo = (MIB_TCPTABLE)Marshal.PtrToStructure(tableBuffer, typeof(MIB_TCPTABLE));
						// The table is a row count followed by packed MIB_TCPROW entries. The
						// first row therefore starts one count-field's size past the buffer start,
						// and each later row is one row-size further on.
						rowPtr = (IntPtr)((long)tableBuffer + Marshal.SizeOf(tcpTableInfo.dwNumEntries));
						rows = new MIB_TCPROW[(long)tcpTableInfo.dwNumEntries];
						clientCount = 0;
						// currentVNCClients is rebuilt on every scan, so it holds only the
						// addresses seen in this table.
						currentVNCClients.Clear();
						for (row = 0; row < (long)tcpTableInfo.dwNumEntries; row++)
						{
							MIB_TCPROW tcpRow = (MIB_TCPROW)Marshal.PtrToStructure(rowPtr, typeof(MIB_TCPROW));
							rows[row] = tcpRow;
							rowPtr = (IntPtr)((long)rowPtr + Marshal.SizeOf(tcpRow));
							localPort = rows[row].LocalPort;
							state = rows[row].state;
							// Only entries whose local port is 5900 count. Of those, only state 5
							// (established in the MIB_TCP_STATE numbering) adds a client.
							if (localPort != 5900)
							{
								continue;
							}
							if (state == 5)
							{
								try
								{
									// An address is logged as a new connection only when it is not
									// already in m_sVNCRemoteAddrs. It is still counted on every
									// scan. Two connections from one address count as two clients
									// but are logged once.
									if (!m_JalreRo.m_sVNCRemoteAddrs.Contains(rows[row].RemoteAddress.ToString()))
									{
										ActivityLog.Add($"{Lang.GetString("VNC_CLIENT_CONNECT1")}: {rows[row].RemoteAddress.ToString()} {Lang.GetString("VNC_CLIENT_CONNECT2")}", ACT_CATEGORY.NOTIFY, m_JalreRo);
										m_JalreRo.m_VNCLastClientCon = DateTime.Now;
										m_JalreRo.m_bHasAnyoneConnected = true;
										m_JalreRo.m_sVNCRemoteAddrs.Add(rows[row].RemoteAddress.ToString());
									}
									currentVNCClients.Add(rows[row].RemoteAddress.ToString());
									clientCount++;
								}
								catch (Exception)
								{
								}
							}
						}
						// Disconnect handling runs only when the count fell since the last scan.
						// Any remembered address missing from this scan is then logged and
						// forgotten. The loop walks a ToArray snapshot so that removing from the
						// list during the loop is allowed.
						if (m_JalreRo.m_iNumOfVNCClients > clientCount)
						{
							m_JalreRo.m_VNCLastClientDiscon = DateTime.Now;
							m_JalreRo.m_bHasAnyoneDisconnected = true;
							foreach (string remoteAddr in m_JalreRo.m_sVNCRemoteAddrs.ToArray())
							{
								if (remoteAddr == null)
								{
									break;
								}
								if (!currentVNCClients.Contains(remoteAddr))
								{
									ActivityLog.Add($"{Lang.GetString("VNC_CLIENT_DISCONNECT1")}: {remoteAddr} {Lang.GetString("VNC_CLIENT_DISCONNECT2")}", ACT_CATEGORY.NOTIFY, m_JalreRo);
									m_JalreRo.m_sVNCRemoteAddrs.Remove(remoteAddr);
								}
							}
						}
						// The stored count is updated after the comparison above, so the next scan
						// compares against this one.
						m_JalreRo.m_iNumOfVNCClients = clientCount;
						if (clientCount == 0)
						{
							m_JalreRo.m_bVNCHasClients = false;
						}
						else
						{
							m_JalreRo.m_bVNCHasClients = true;
						}
						Marshal.FreeHGlobal(tableBuffer);
					}
				}
				catch (Exception)
				{
					ActivityLog.Add("Error with finding connections to VNC");
				}
			}
		}
		// Pending CM and TA data reads are serviced on every call, whatever the slot. The flag is
		// cleared before the event is set, so a caller woken by the event already sees the request
		// as done.
		if (m_TBus.m_bGetCMData)
		{
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (m_TBus.m_bCM[i])
				{
					ReadCMData(i);
				}
			}
			m_TBus.m_bGetCMData = false;
			GetCMDataEvent.Set();
		}
		if (m_TBus.m_bGetTAData)
		{
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (m_TBus.m_bTA[i])
				{
					ReadTAData(i);
				}
			}
			m_TBus.m_bGetTAData = false;
			GetTADataEvent.Set();
		}
		// After stop_start becomes positive, run_count counts calls. On the 65th call run_count
		// exceeds 64, and both values reset to 0.
		if (stop_start > 0)
		{
			run_count++;
			if (run_count > 64)
			{
				run_count = 0;
				stop_start = 0;
			}
		}
		switch (m_nTick)
		{
		case 0:
		case 8:
		case 16:
		case 24:
		{
			// Slots 0, 8, 16 and 24 run four times per cycle. A single byte is read directly only
			// when no CM module is present.
			byte[] rxByte = new byte[1];
			rxByte[0] = 0;
			bool noCM = true;
			for (byte cm = 0; cm < 4; cm = (byte)(cm + 1))
			{
				if (m_TBus.m_bCM[cm])
				{
					noCM = false;
				}
			}
			if (noCM)
			{
				m_TBus.Receive(rxByte);
			}
			// Device diagnostics run only after an asterisk (character code 42) has been seen,
			// either by the bus or in the byte just read.
			if (m_TBus.m_bReceivedAsterisk || rxByte[0] == 42)
			{
				if (m_TBus.m_bDoDiagnostics)
				{
					m_TBus.CheckTbusDevices();
				}
			}
			if (m_TBus.m_bSendAOInitCal)
			{
				AOInitCal();
			}
			ConvertChannelData();
			CheckTA();
			for (byte cm = 0; cm < 4; cm = (byte)(cm + 1))
			{
				if (m_TBus.m_bCM[cm] && m_TBus.GetInputStatus(cm, m_JalreRo.m_nInputStatus[cm]))
				{
					// For CMX modules the two nibbles of the first status byte are swapped, and
					// then only the low two bits are kept. For example, 0xA6 becomes 0x6A and then
					// 0x02. This keeps the two low bits of the original high nibble.
					if (m_TBus.IsCMX(cm))
					{
						byte swapped = (byte)(m_JalreRo.m_nInputStatus[cm][0] & 0xF);
						swapped = (byte)(swapped << 4);
						swapped = (byte)(swapped | (byte)(m_JalreRo.m_nInputStatus[cm][0] >> 4));
						m_JalreRo.m_nInputStatus[cm][0] = swapped;
						m_JalreRo.m_nInputStatus[cm][0] &= 3;
					}
					// m_bNewData is set only when GetInputStatus succeeded, so a failed read
					// leaves the last status and flag unchanged.
					m_JalreRo.m_bNewData[cm] = true;
				}
			}
			Misc();
			SEControl();
			// Control is called eight times per cycle: in slots 0, 8, 16, 24, 4, 20, 14 and 30.
			// m_chanControl wraps at 8, so each of the eight channels gets exactly one call per
			// cycle, starting from the same channel each cycle.
			Control(m_chanControl);
			m_chanControl = (byte)(m_chanControl + 1);
			if (m_chanControl == 8)
			{
				m_chanControl = 0;
			}
			break;
		}
		case 1:
		case 17:
			// Slots 1 and 17 read outputs and TC values for modules 0 and 1. Slots 15 and 29 do
			// the same for modules 2 and 3, so each module is read twice per cycle.
			CheckMonAlarms();
			ConvertXdcr();
			ReadCMOutputsAndTC(0);
			ReadCMOutputsAndTC(1);
			pumpDownCheck();
			break;
		// Slot 5 runs once per cycle, so every counter decremented here counts in cycles.
		case 5:
			if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.XATSS)
			{
				XATSSControl();
			}
			// Each of these per-index delay timers counts down by one per cycle and stops at zero;
			// it never wraps below zero.
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (m_JalreRo.m_hsCpsrOnDelay[i] != 0)
				{
					m_JalreRo.m_hsCpsrOnDelay[i]--;
				}
				if (m_JalreRo.m_CircMsgDelayTimer[i] != 0)
				{
					m_JalreRo.m_CircMsgDelayTimer[i]--;
				}
				if (m_JalreRo.m_CircOnDelayTimer[i] != 0)
				{
					m_JalreRo.m_CircOnDelayTimer[i]--;
				}
			}
			// UpdateRunTime runs when the counter reaches 0, and the counter is then reloaded with
			// 15. This gives one update every 16 cycles.
			if (m_runTimeCounter == 0)
			{
				UpdateRunTime();
				m_runTimeCounter = 15u;
			}
			else
			{
				m_runTimeCounter--;
			}
			CheckSrvMessage();
			// While the RSA flag is set, the off delay counts down once per cycle. When it reaches
			// zero, RSA is disabled and the flag is cleared, so this happens only once per delay.
			if (m_JalreRo.m_RSAFlag && m_JalreRo.m_nRSAOffDelay > 0)
			{
				m_JalreRo.m_nRSAOffDelay--;
				if (m_JalreRo.m_nRSAOffDelay == 0)
				{
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.RSA, false);
					m_JalreRo.m_RSAFlag = false;
				}
			}
			m_JalreRo.CalcThrotHist();
			ReadCMTipData(0);
			break;
		// Slot 9 runs once per cycle. It repeats the VNC scan from slot 0, so the client list is
		// refreshed twice per cycle.
		case 9:
			UpdatePulseCounts();
			AnalogOut();
			if (m_TBus.m_bSendAICalData)
			{
				CalibrateAI();
				m_TBus.m_bSendAICalData = false;
				SendAICalDataEvent.Set();
			}
			ReadCMTipData(1);
			if (m_JalreRo.m_bVNC_ON)
			{
				bufferSize = 0;
				try
				{
					tcpTable = GetTcpTable(IntPtr.Zero, ref bufferSize, true);
					tableBuffer = Marshal.AllocHGlobal(bufferSize);
					tcpTable = GetTcpTable(tableBuffer, ref bufferSize, true);
					if (tcpTable != 0)
					{
						Marshal.FreeHGlobal(tableBuffer);
						break;
					}
					tcpTableInfo = (MIB_TCPTABLE)Marshal.PtrToStructure(tableBuffer, typeof(MIB_TCPTABLE));
					rowPtr = (IntPtr)((long)tableBuffer + Marshal.SizeOf(tcpTableInfo.dwNumEntries));
					rows = new MIB_TCPROW[(long)tcpTableInfo.dwNumEntries];
					clientCount = 0;
					currentVNCClients.Clear();
					for (row = 0; row < (long)tcpTableInfo.dwNumEntries; row++)
					{
						MIB_TCPROW tcpRow = (MIB_TCPROW)Marshal.PtrToStructure(rowPtr, typeof(MIB_TCPROW));
						rows[row] = tcpRow;
						rowPtr = (IntPtr)((long)rowPtr + Marshal.SizeOf(tcpRow));
						localPort = rows[row].LocalPort;
						state = rows[row].state;
						if (localPort != 5900)
						{
							continue;
						}
						if (state == 5)
						{
							try
							{
								if (!m_JalreRo.m_sVNCRemoteAddrs.Contains(rows[row].RemoteAddress.ToString()))
								{
									ActivityLog.Add($"{Lang.GetString("VNC_CLIENT_CONNECT1")}: {rows[row].RemoteAddress.ToString()} {Lang.GetString("VNC_CLIENT_CONNECT2")}", ACT_CATEGORY.NOTIFY, m_JalreRo);
									m_JalreRo.m_VNCLastClientCon = DateTime.Now;
									m_JalreRo.m_bHasAnyoneConnected = true;
									m_JalreRo.m_sVNCRemoteAddrs.Add(rows[row].RemoteAddress.ToString());
								}
								currentVNCClients.Add(rows[row].RemoteAddress.ToString());
								clientCount++;
							}
							catch (Exception ex)
							{
								MessageBox.Show(ex.ToString());
							}
						}
					}
					if (m_JalreRo.m_iNumOfVNCClients > clientCount)
					{
						m_JalreRo.m_VNCLastClientDiscon = DateTime.Now;
						m_JalreRo.m_bHasAnyoneDisconnected = true;
						foreach (string remoteAddr in m_JalreRo.m_sVNCRemoteAddrs.ToArray())
						{
							if (remoteAddr == null)
							{
								break;
							}
							if (!currentVNCClients.Contains(remoteAddr))
							{
								ActivityLog.Add($"{Lang.GetString("VNC_CLIENT_DISCONNECT1")}: {remoteAddr} {Lang.GetString("VNC_CLIENT_DISCONNECT2")}", ACT_CATEGORY.NOTIFY, m_JalreRo);
								m_JalreRo.m_sVNCRemoteAddrs.Remove(remoteAddr);
							}
						}
					}
					m_JalreRo.m_iNumOfVNCClients = clientCount;
					if (clientCount == 0)
					{
						m_JalreRo.m_bVNCHasClients = false;
					}
					else
					{
						m_JalreRo.m_bVNCHasClients = true;
					}
					Marshal.FreeHGlobal(tableBuffer);
				}
				catch (Exception)
				{
					ActivityLog.Add("Error with finding connections to VNC");
				}
			}
			// The high-pressure trip logic counts cycles only while hptrip is set and the run mode
			// is non-zero. The hpcnt_ena latch makes hptripcount rise once per trip episode, not
			// once per cycle.
			if (hptrip && (byte)m_JalreRo.GetRunMode() != 0)
			{
				hpcount++;
				if (!hpcnt_ena)
				{
					hpcnt_ena = true;
					hptripcount++;
				}
				// An episode ends after more than 120 cycles or once three trips have been
				// counted. For example, a third trip within the decay window takes hptripcount
				// from 2 to 3 on its first cycle, and the chamber stops at once.
				if (hpcount > 120 || hptripcount >= 3)
				{
					hpcnt_ena = false;
					hptrip = false;
					hpcount = 0;
					if (hptripcount >= 3)
					{
						m_JalreRo.Stop(JalreRo.STOPCODE.HIGH_REFRIG_TRIP);
						hptripcount = 0;
						hp_15_min_timer = 0;
					}
				}
			}
			else if ((byte)m_JalreRo.GetRunMode() == 0)
			{
				hpcnt_ena = false;
				hptrip = false;
				hpcount = 0;
				hptripcount = 0;
				hp_15_min_timer = 0;
			}
			// The trip count decays. After more than 900 cycles with a non-zero count, the count
			// returns to 0.
			if (hptripcount > 0)
			{
				hp_15_min_timer++;
				if (hp_15_min_timer > 900)
				{
					hptripcount = 0;
					hp_15_min_timer = 0;
				}
			}
			break;
		// Slots 15, 21, 29 and 31 service calibration and TA requests four times per cycle. Slot
		// 31 also closes the cycle.
		case 15:
		case 21:
		case 29:
		case 31:
			if (m_nTick == 15 || m_nTick == 29)
			{
				ReadCMOutputsAndTC(2);
				ReadCMOutputsAndTC(3);
			}
			if (m_TBus.m_bSendAOCalData)
			{
				CalibrateAO();
			}
			if (m_TBus.m_bSendAOInitCal)
			{
				AOInitCal();
			}
			if (m_TBus.m_bSendCalCancel)
			{
				CancelCalibration();
			}
			if (m_TBus.m_bSendThermAlarmCal)
			{
				// The TA calibration inputs are reset after use, so a later request must set them
				// again.
				m_TBus.TACalibration(m_JalreRo.m_TACalNum, m_JalreRo.m_TACalZeroSpan);
				m_JalreRo.m_TACalZeroSpan = false;
				m_JalreRo.m_TACalNum = 0;
				m_TBus.m_bSendThermAlarmCal = false;
				SendThermAlarmCalEvent.Set();
			}
			if (m_TBus.m_bSendAnalogAlarmCal)
			{
				// The outcome is reported back through m_AAAction: byte.MaxValue when TAAnalogCal
				// fails, and 0 when it succeeds.
				if (!m_TBus.TAAnalogCal(m_JalreRo.m_TACalNum, m_JalreRo.m_AAAction, m_JalreRo.m_fTACalValue))
				{
					m_JalreRo.m_AAAction = byte.MaxValue;
				}
				else
				{
					m_JalreRo.m_AAAction = 0;
				}
				m_JalreRo.m_TACalZeroSpan = false;
				m_JalreRo.m_TACalNum = 0;
				m_JalreRo.m_fTACalValue = 0f;
				m_TBus.m_bSendAnalogAlarmCal = false;
				SendAnalogAlarmCalEvent.Set();
			}
			if (m_TBus.m_bLoadTADefaults)
			{
				m_TBus.TAInitEEPROM(m_JalreRo.m_TACalNum);
				m_TBus.m_bLoadTADefaults = false;
			}
			// Mute and reset are sent together as 0/1 bytes, and the buzzer alarm is silenced.
			// Both flags are then cleared, so each request is sent once.
			if (m_TBus.m_bMuteTA || m_TBus.m_bResetTA)
			{
				m_TBus.TASetMuteResetStatus(m_JalreRo.m_TACalNum, (byte)(m_TBus.m_bMuteTA ? 1u : 0u), (byte)(m_TBus.m_bResetTA ? 1u : 0u));
				m_Buzzer.SoundThermAlarm(false);
				m_TBus.m_bMuteTA = false;
				m_TBus.m_bResetTA = false;
			}
			if (m_nTick == 31)
			{
				// m_nTick is set to -1 so that the increment at the top of the next call starts
				// the cycle again at slot 0. m_nSeconds therefore counts completed cycles.
				m_JalreRo.m_bFinishedTickLoop = true;
				m_nSeconds++;
				m_nTick = -1;
			}
			break;
		case 2:
		case 18:
			// Each output's configuration is read from the module and rewritten only when it
			// differs from m_nDigOutConfig. Modules at or above MIN_EXTENDED_OUTPUT_VRSN use the
			// extended read for 40 outputs; older ones use the plain read.
			if (m_TBus.m_bSendDigitalOut)
			{
				for (byte cm = 0; cm < 4; cm = (byte)(cm + 1))
				{
					int outputCount = ((TBus.m_nCMVersion[cm] >= MIN_EXTENDED_OUTPUT_VRSN) ? 40 : 24);
					for (i = 0; i < 40; i = (byte)(i + 1))
					{
						if (!m_TBus.m_bCM[cm])
						{
							continue;
						}
						uint wConfig = 0u;
						int dwConfigLow = 0;
						int dwConfigHigh = 0;
						bool gotConfig = ((outputCount != 40) ? m_TBus.GetOutputConfig(cm, i + 1, ref wConfig) : m_TBus.GetOutputConfigEx(cm, (byte)(i + 1), ref dwConfigLow, ref dwConfigHigh));
						bool hasHigh = ((dwConfigLow & 0x1000000) != 0);
						// Modules that are not CM2 are limited to output indexes 0 to 23.
						if (!TBus.IsCM2(cm) && i > 23)
						{
							continue;
						}
						// Only one of the two reads fills its value, and the other stays 0. Taking
						// the larger value gives one value to compare, whichever read was used.
						if ((uint)dwConfigLow > wConfig)
						{
							wConfig = (uint)dwConfigLow;
						}
						if (gotConfig && (wConfig != m_JalreRo.m_nDigOutConfig[cm][i] || (hasHigh && dwConfigHigh != m_JalreRo.m_nDigOutConfig[cm][i])))
						{
							// If either of these two high bits is set in the value read back, the
							// output's override is cancelled before the new configuration is
							// written.
							if ((wConfig & 0x40000000) > 0 || (wConfig & 0x20000000) > 0)
							{
								m_TBus.CancelOverride(cm, (byte)(i + 1));
							}
							// The extended write is used only when the desired configuration has
							// bit 0x1000000 set and the module version supports extended outputs.
							if ((m_JalreRo.m_nDigOutConfig[cm][i] & 0x1000000) != 0 && TBus.m_nCMVersion[cm] >= MIN_EXTENDED_OUTPUT_VRSN)
							{
								m_TBus.SetOutputConfigEx(cm, (byte)(i + 1), (int)m_JalreRo.m_nDigOutConfig[cm][i], (int)m_JalreRo.m_nDigOutConfig[cm][i]);
							}
							else
							{
								m_TBus.SetOutputConfig(cm, i + 1, m_JalreRo.m_nDigOutConfig[cm][i]);
							}
						}
					}
				}
				m_TBus.m_bSendDigitalOut = false;
			}
			if (m_TBus.m_bSendAOCalData)
			{
				CalibrateAO();
			}
			if (m_TBus.m_bSendCalCancel)
			{
				CancelCalibration();
			}
			// Each outer pass reads all four values of every present module but stores only
			// channel ch. After the fourth pass, every channel has been copied into both the
			// diagnostic array and the input array.
			float[][] analogData = new float[4][];
			for (int ch = 0; ch < 4; ch++)
			{
				for (i = 0; i < 4; i = (byte)(i + 1))
				{
					analogData[i] = new float[4];
					if (m_TBus.m_bCM[i] && m_TBus.GetAnalogInputData(i, analogData[i], 0))
					{
						m_JalreRo.m_fAnalogDiagData[i][ch] = analogData[i][ch];
						m_JalreRo.m_fAnalogInData[i][ch] = analogData[i][ch];
					}
				}
			}
			break;
		case 3:
		case 19:
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (m_TBus.m_bCM[i])
				{
					// Module i is given throttle channels 2i and 2i+1. For example, module 2
					// receives throttles 4 and 5.
					m_TBus.SetAnalogOutDemands(i, m_JalreRo.GetAOThrottle((byte)(i * 2)), m_JalreRo.GetAOThrottle((byte)(i * 2 + 1)));
					CheckAuxCoolLogic(i);
				}
			}
			// m_chanThrottle advances in slots 3, 19, 7, 23, 11, 27, 14 and 30. That is eight
			// steps per cycle with a wrap at 8, so it holds the same value at the start of every
			// cycle.
			m_chanThrottle = (byte)(m_chanThrottle + 1);
			if (m_chanThrottle == 8)
			{
				m_chanThrottle = 0;
			}
			break;
		case 4:
		case 20:
		{
			CheckSysEvents();
			byte[] sysEvents = new byte[2];
			sysEvents[0] = 0;
			sysEvents[1] = 0;
			// Sixteen event states are packed into two bytes: events 0 to 7 go in byte 0 and
			// events 8 to 15 in byte 1. For example, event 10 being on sets bit 2 (0x04) of byte
			// 1.
			for (uint evt = 0u; evt < 16; evt++)
			{
				isOn = m_JalreRo.IsSysEventOn(evt);
				if (evt < 8)
				{
					if (isOn)
					{
						sysEvents[0] |= (byte)(1 << (int)evt);
					}
					else
					{
						sysEvents[0] &= (byte)(~(1 << (int)evt));
					}
				}
				else if (isOn)
				{
					sysEvents[1] |= (byte)(1 << (int)evt - 8);
				}
				else
				{
					sysEvents[1] &= (byte)(~(1 << (int)evt - 8));
				}
			}
			CheckAlarm(m_chanAlarmData);
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (m_TBus.m_bCM[i])
				{
					m_TBus.SetAlarmData(i, m_chanAlarmData, m_JalreRo.m_AlarmStatus[m_chanAlarmData]);
					// With run mode 0 the auxiliary outputs are forced to 0 before they are sent,
					// so stopped modules receive their aux outputs off.
					if ((byte)m_JalreRo.GetRunMode() == 0)
					{
						m_JalreRo.m_RTParams.auxOneOut = 0;
						m_JalreRo.m_RTParams.auxTwoOut = 0;
					}
					m_TBus.SetAuxOutputs(i, m_JalreRo.m_RTParams.auxOneOut, m_JalreRo.m_RTParams.auxTwoOut);
					m_TBus.SetSystemEvents(i, sysEvents);
				}
			}
			Control(m_chanControl);
			m_chanControl = (byte)(m_chanControl + 1);
			if (m_chanControl == 8)
			{
				m_chanControl = 0;
			}
			// m_chanAlarmData advances twice per cycle and wraps at 4, so each alarm channel is
			// sent once every two cycles.
			m_chanAlarmData = (byte)(m_chanAlarmData + 1);
			if (m_chanAlarmData == 4)
			{
				m_chanAlarmData = 0;
			}
			break;
		}
		case 6:
		case 22:
		{
			AnalogOut();
			if (m_TBus.m_bSendAICalData)
			{
				CalibrateAI();
				m_TBus.m_bSendAICalData = false;
				SendAICalDataEvent.Set();
			}
			if (m_TBus.m_bSendAOCalData)
			{
				CalibrateAO();
			}
			if (m_TBus.m_bSendCalCancel)
			{
				CancelCalibration();
			}
			byte[] sysEnables = new byte[2];
			sysEnables[0] = 0;
			sysEnables[1] = 0;
			// The sixteen system-enable states are packed into two bytes the same way as the
			// events: enables 0 to 7 in byte 0 and 8 to 15 in byte 1.
			for (int bit = 0; bit < 16; bit++)
			{
				isOn = m_JalreRo.IsSysEnabled((JalreRo.SYSENABLE)bit);
				if (bit < 8)
				{
					if (isOn)
					{
						sysEnables[0] |= (byte)(1 << bit);
					}
					else
					{
						sysEnables[0] &= (byte)(~(1 << bit));
					}
				}
				else if (isOn)
				{
					sysEnables[1] |= (byte)(1 << bit - 8);
				}
				else
				{
					sysEnables[1] &= (byte)(~(1 << bit - 8));
				}
			}
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (m_TBus.m_bCM[i])
				{
					m_TBus.SetSystemEnable(i, sysEnables);
				}
			}
			break;
		}
		case 7:
		case 23:
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (m_TBus.m_bTA[i])
				{
					byte chTAState = m_JalreRo.m_chTAState[i];
					byte taFlags = (byte)m_JalreRo.m_chTAFlags[i];
					// With alarms ignored, state and flags are stored as 0 instead of being read
					// from the module. The same applies to the analog alarm below.
					if (m_JalreRo.m_bIgnoreTA)
					{
						chTAState = (taFlags = 0);
					}
					else
					{
						m_TBus.TAGetAlarm(i, ref chTAState, ref taFlags);
					}
					m_JalreRo.m_chTAFlags[i] = (JalreRo.TAFLAGS)taFlags;
					m_JalreRo.m_chTAState[i] = chTAState;
					// Only TA modules with version 256 or higher report analog alarm status.
					if (m_TBus.m_TAVersion[i] >= 256)
					{
						chTAState = m_JalreRo.m_chAAState[i];
						taFlags = (byte)m_JalreRo.m_chAAFlags[i];
						if (m_JalreRo.m_bIgnoreAA)
						{
							chTAState = (taFlags = 0);
						}
						else
						{
							m_TBus.TAGetAAStatus(i, ref chTAState, ref taFlags);
						}
						m_JalreRo.m_chAAState[i] = chTAState;
						m_JalreRo.m_chAAFlags[i] = (JalreRo.TAFLAGS)taFlags;
					}
				}
				if (m_TBus.m_bCM[i])
				{
					CheckAuxCoolLogic(i);
				}
			}
			m_chanThrottle = (byte)(m_chanThrottle + 1);
			if (m_chanThrottle == 8)
			{
				m_chanThrottle = 0;
			}
			// The light-off timer counts down only in slot 23, so once per cycle. Short-circuiting
			// means it is decremented only while non-zero. The light is disabled on the call that
			// takes it to 0.
			if (m_nTick == 23 && m_JalreRo.m_nLightOffTimer != 0 && --m_JalreRo.m_nLightOffTimer == 0)
			{
				m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT, false);
				break;
			}
			break;
		case 10:
		case 26:
			ServiceDigInputs();
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (m_TBus.m_bCM[i])
				{
					m_TBus.SetRelay(i, m_JalreRo.GetRelayStatus());
				}
			}
			break;
		case 11:
		case 27:
		{
			// Three PLC event bytes are built: byte 0 holds events 0 to 7, byte 1 holds events 8
			// to 15, and byte 2 holds events 16 to 23.
			byte[] plcEvents = new byte[3];
			UpdatePLCEvents();
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (m_TBus.m_bCM[i])
				{
					CheckAuxCoolLogic(i);
				}
			}
			m_chanThrottle = (byte)(m_chanThrottle + 1);
			if (m_chanThrottle == 8)
			{
				m_chanThrottle = 0;
			}
			for (i = 0; i < 8; i = (byte)(i + 1))
			{
				if (m_JalreRo.IsPLCEventOn(i))
				{
					plcEvents[0] |= (byte)(1 << (int)i);
				}
			}
			for (i = 0; i < 8; i = (byte)(i + 1))
			{
				if (m_JalreRo.IsPLCEventOn((byte)(i + 8)))
				{
					plcEvents[1] |= (byte)(1 << (int)i);
				}
			}
			for (i = 0; i < 8; i = (byte)(i + 1))
			{
				// For an enabled aux, bit i of byte 2 follows its live active state instead of PLC
				// event 16+i.
				if (m_JalreRo.IsAuxEnabled(i))
				{
					if (m_JalreRo.GetLiveAuxActive(i))
					{
						plcEvents[2] |= (byte)(1 << (int)i);
					}
				}
				else if (m_JalreRo.IsPLCEventOn((byte)(i + 16)))
				{
					plcEvents[2] |= (byte)(1 << (int)i);
				}
			}
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				// PLC events are sent only to modules at or above MIN_EXT_INPUT_VRSN.
				if (m_TBus.m_bCM[i] && TBus.m_nCMVersion[i] >= MIN_EXT_INPUT_VRSN)
				{
					m_TBus.SetPLCEvents(i, plcEvents);
				}
			}
			break;
		}
		case 12:
			ReadCMTipData(2);
			// Each of the three I/O watchdog timers counts down once per cycle while non-zero. The
			// first one to reach 0 triggers the fail-safe. The break then leaves only this for
			// loop, so timers after it are not decremented in that cycle.
			for (i = 0; i < 3; i = (byte)(i + 1))
			{
				if (m_JalreRo.m_nIOWatchDogTimeLeft[i] == 0)
				{
					continue;
				}
				ref int timeLeft = ref m_JalreRo.m_nIOWatchDogTimeLeft[i];
				int remaining = --timeLeft;
				if (remaining == 0)
				{
					m_JalreRo.DoIOFailSafe();
					break;
				}
			}
			// While pumpcount is set and no pressure stop is active, tickpump counts cycles.
			// Reaching m_HSTripDelay latches pressure_stop, raises the low-pump warning, counts
			// one trip and turns machine output off if it is on. Any other state resets tickpump.
			if (pumpcount && !pressure_stop)
			{
				tickpump++;
				if (tickpump >= m_JalreRo.m_HSTripDelay)
				{
					// pressure_stop_start makes the first trip after it begin a new count from
					// zero.
					if (pressure_stop_start)
					{
						tripcountref = 0;
						pressure_stop_start = false;
					}
					tripcountref++;
					pumpdown = false;
					pumpdownPlace = 2;
					pressure_stop = true;
					m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_PUMP_LOW);
					if (m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.MACHOUT))
					{
						MachOff(1);
					}
				}
			}
			else
			{
				tickpump = 0;
			}
			break;
		case 13:
			ReadCMTipData(3);
			if (m_TBus.m_bSendAnalogIn)
			{
				for (byte cm = 0; cm < 4; cm = (byte)(cm + 1))
				{
					if (!m_TBus.m_bCM[cm])
					{
						continue;
					}
					m_TBus.EnableExternalADConverter(cm, m_JalreRo.m_bEnableExternalADConverter[cm]);
					for (byte tc = 0; tc < 8; tc = (byte)(tc + 1))
					{
						byte wType = 0;
						// The TC and analog input channel numbers passed to the bus are 1-based.
						// The analog limits stored in JalreRo are read at index ai+8.
						if (m_TBus.GetTCInputConfig(cm, (byte)(tc + 1), ref wType) && wType != m_JalreRo.m_nSignalType[cm][tc])
						{
							m_TBus.SetTCInputConfig(cm, (byte)(tc + 1), m_JalreRo.m_nSignalType[cm][tc]);
						}
					}
					for (byte ai = 0; ai < 4; ai = (byte)(ai + 1))
					{
						short wSignalLow = 0;
						short wSignalHigh = 0;
						byte wType2 = 0;
						if (m_TBus.GetAnalogInputConfig(cm, (byte)(ai + 1), ref wType2, ref wSignalLow, ref wSignalHigh) && (wSignalLow != m_JalreRo.GetAISignalLow((byte)(ai + 8), cm) || wSignalHigh != m_JalreRo.GetAISignalHigh((byte)(ai + 8), cm)))
						{
							m_TBus.SetAnalogInputConfig(cm, (byte)(ai + 1), wType2, m_JalreRo.GetAISignalLow((byte)(ai + 8), cm), m_JalreRo.GetAISignalHigh((byte)(ai + 8), cm));
						}
					}
				}
				m_TBus.m_bSendAnalogIn = false;
			}
			if (m_TBus.m_bSendDigitalIn)
			{
				byte wConfigMask = 0;
				for (byte cm = 0; cm < 4; cm = (byte)(cm + 1))
				{
					if (m_TBus.m_bCM[cm] && m_TBus.GetInputConfig(cm, ref wConfigMask) && wConfigMask != m_JalreRo.m_DICMConfig[cm])
					{
						m_TBus.SetInputConfig(cm, m_JalreRo.m_DICMConfig[cm]);
					}
				}
				m_TBus.m_bSendDigitalIn = false;
			}
			if (m_TBus.m_bSendThermAlarm)
			{
				for (byte ta = 0; ta < 4; ta = (byte)(ta + 1))
				{
					if (m_TBus.m_bTA[ta])
					{
						m_TBus.TASetConfig(ta, m_JalreRo.m_TAConfig[ta].deg, m_JalreRo.m_TAConfig[ta].beep, m_JalreRo.m_TAConfig[ta].muteTime, m_JalreRo.m_TAConfig[ta].warningBand, m_JalreRo.m_TAConfig[ta].nuisanceAlarmTime, m_JalreRo.m_TAConfig[ta].resetMode);
						m_TBus.TASetLimits(ta, m_JalreRo.m_TAConfig[ta].highLimit, m_JalreRo.m_TAConfig[ta].lowLimit);
						// The analog limit, setup and vibration settings are sent only to TA
						// modules of version 256 or higher.
						if (m_TBus.m_TAVersion[ta] >= 256)
						{
							m_TBus.TASetAnalogLimits(ta, m_JalreRo.m_EAConfig[ta].HighLimit, m_JalreRo.m_EAConfig[ta].LowLimit);
							m_TBus.TASetAnalogSetup(ta, m_JalreRo.m_EAConfig[ta].WarnBand, m_JalreRo.m_EAConfig[ta].AlarmDelay);
							m_TBus.TASetVibSetup(ta, m_JalreRo.m_EAConfig[ta].AccelSens, m_JalreRo.m_EAConfig[ta].MaxFreq);
						}
					}
				}
				m_TBus.m_bSendThermAlarm = false;
			}
			if (m_TBus.m_bSendEAConfig)
			{
				for (byte ta = 0; ta < 4; ta = (byte)(ta + 1))
				{
					if (m_TBus.m_bTA[ta] && m_TBus.m_TAVersion[ta] >= 256)
					{
						m_TBus.TASetAlarmConfig(ta, m_JalreRo.m_EAConfig[ta].AlarmConfig);
						m_TBus.TASetAnalogConfig(ta, m_JalreRo.m_EAConfig[ta].Type, m_JalreRo.m_EAConfig[ta].Units, m_JalreRo.m_EAConfig[ta].LowProgLimit, m_JalreRo.m_EAConfig[ta].HighProgLimit);
					}
				}
				m_TBus.m_bSendEAConfig = false;
			}
			if (m_TBus.m_bSendAnalogOut)
			{
				for (byte cm = 0; cm < 4; cm = (byte)(cm + 1))
				{
					if (m_TBus.m_bCM[cm])
					{
						byte typeA = 0;
						byte typeB = 0;
						// Module cm owns analog outputs 2cm and 2cm+1. Both types are rewritten if
						// either of them differs.
						if (m_TBus.GetAnalogOutConfig(cm, ref typeA, ref typeB) && (typeA != (byte)m_JalreRo.m_AOutConfig[cm * 2].type || typeB != (byte)m_JalreRo.m_AOutConfig[cm * 2 + 1].type))
						{
							m_TBus.SetAnalogOutConfig(cm, m_JalreRo.m_AOutConfig[cm * 2].type, m_JalreRo.m_AOutConfig[cm * 2 + 1].type);
						}
					}
				}
				m_TBus.m_bSendAnalogOut = false;
			}
			// Run-time data is saved when the counter has reached 60. The counter then restarts at
			// 0, so a save happens every 61 cycles.
			if (m_writePwrFailTime >= 60)
			{
				m_JalreRo.SaveRunTimeData(false);
				m_writePwrFailTime = 0;
			}
			else
			{
				m_writePwrFailTime++;
			}
			// Three low-pressure trips stop the chamber if it is running. The trip count clears
			// after that stop, or after more than 900 cycles without reaching three.
			if (tripcountref > 0)
			{
				tripCountTimer++;
				if (tripcountref >= 3)
				{
					if (m_JalreRo.IsRunning())
					{
						m_JalreRo.Stop(JalreRo.STOPCODE.LOW_REFRIG_TRIP);
					}
					tripcountref = 0;
					tripCountTimer = 0;
				}
				if (tripCountTimer > 900)
				{
					tripCountTimer = 0;
					tripcountref = 0;
				}
			}
			else
			{
				tripCountTimer = 0;
			}
			break;
		case 14:
		case 30:
		{
			// Same two-byte system-enable packing as in slots 6 and 22, sent here a second time
			// per half cycle along with the aux-cool check.
			byte[] sysEnables = new byte[2];
			sysEnables[0] = 0;
			sysEnables[1] = 0;
			for (i = 0; i < 16; i = (byte)(i + 1))
			{
				isOn = m_JalreRo.IsSysEnabled((JalreRo.SYSENABLE)i);
				if (i < 8)
				{
					if (isOn)
					{
						sysEnables[0] |= (byte)(1 << (int)i);
					}
					else
					{
						sysEnables[0] &= (byte)(~(1 << (int)i));
					}
				}
				else if (isOn)
				{
					sysEnables[1] |= (byte)(1 << (int)i - 8);
				}
				else
				{
					sysEnables[1] &= (byte)(~(1 << (int)i - 8));
				}
			}
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (m_TBus.m_bCM[i])
				{
					CheckAuxCoolLogic(i);
					m_TBus.SetSystemEnable(i, sysEnables);
				}
			}
			Control(m_chanControl);
			m_chanControl = (byte)(m_chanControl + 1);
			if (m_chanControl == 8)
			{
				m_chanControl = 0;
			}
			m_chanThrottle = (byte)(m_chanThrottle + 1);
			if (m_chanThrottle == 8)
			{
				m_chanThrottle = 0;
			}
			break;
		}
		case 25:
			// While machine output is on and there is no high-temperature condition, the stagger
			// counts down once per cycle from 40. At 20 or below, EPR_BP follows the opposite of
			// humidity; at 0, RSA does too. For example, EPR_BP can switch on 20 cycles after the
			// start and RSA after 40.
			if (m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.MACHOUT) && !m_JalreRo.m_bInHighTempCondition)
			{
				if (m_JalreRo.m_nSChamberRefrigStagger > 0)
				{
					m_JalreRo.m_nSChamberRefrigStagger = (byte)(m_JalreRo.m_nSChamberRefrigStagger - 1);
				}
				if (m_JalreRo.m_nSChamberRefrigStagger <= 20)
				{
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, !m_JalreRo.IsHumidityOn());
				}
				if (m_JalreRo.m_nSChamberRefrigStagger == 0)
				{
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.RSA, !m_JalreRo.IsHumidityOn());
				}
			}
			else
			{
				// Any other condition resets the stagger to 40 and turns both EPR_BP and RSA off,
				// so the staged start repeats from the beginning.
				m_JalreRo.m_nSChamberRefrigStagger = 40;
				m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, false);
				m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.RSA, false);
			}
			if (m_JalreRo.ISS12Chamber())
			{
				// On S12 chambers, output 14 of module 0 is overridden with 1 while the stagger is
				// still counting, and with 255 otherwise.
				if (m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.MACHOUT) && m_JalreRo.m_nSChamberRefrigStagger != 0)
				{
					OverRide(0, 14, 1);
				}
				else
				{
					OverRide(0, 14, 255);
				}
			}
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (!m_TBus.m_bTA[i])
				{
					continue;
				}
				float fValue = 0f;
				int wTemp = 0;
				int wMaxExcursion = 0;
				uint dwAvgAD = 0u;
				short wVal = 0;
				// Each TA reading replaces the stored value only when its read succeeds, so failed
				// reads keep the last value. dwAvgAD is reused as the target of the checksum read.
				if (m_TBus.TAGetTemperature(i, ref wTemp))
				{
					m_JalreRo.m_nTATemp[i] = wTemp;
				}
				if (m_TBus.TAGetMaxExcursion(i, ref wMaxExcursion))
				{
					m_JalreRo.m_nTAMaxExcursion[i] = wMaxExcursion;
				}
				if (m_TBus.TAGetAvgAD(i, ref dwAvgAD))
				{
					m_JalreRo.m_nTAAvgAD[i] = dwAvgAD;
				}
				if (m_TBus.m_TAVersion[i] >= 256)
				{
					if (m_TBus.TAGetAnalogVal(i, ref fValue, m_JalreRo.m_bIgnoreAA))
					{
						m_JalreRo.m_fAAVal[i] = fValue;
					}
					if (m_TBus.TAGetAnalogMaxEx(i, ref fValue))
					{
						m_JalreRo.m_fAAMaxEx[i] = fValue;
					}
					if (m_TBus.TAGetCfgChecksum(i, ref dwAvgAD))
					{
						m_JalreRo.m_TAChecksum[i] = dwAvgAD;
					}
					if (m_TBus.TAGetAnalogAvgAD(i, ref wVal))
					{
						m_JalreRo.m_nAAAvgAD[i] = wVal;
					}
				}
			}
			break;
		case 28:
			// Two banks of eight tip values are read from each present module, and each bank is
			// stored only if its read succeeds.
			for (i = 0; i < 4; i = (byte)(i + 1))
			{
				if (!m_TBus.m_bCM[i])
				{
					continue;
				}
				ushort[] tipData0 = new ushort[8];
				ushort[] tipData1 = new ushort[8];
				if (m_TBus.GetTipData(i, 0, tipData0))
				{
					for (byte tip = 0; tip < 8; tip = (byte)(tip + 1))
					{
						m_JalreRo.SetRawTipData(i, tip, 0, tipData0[tip]);
					}
				}
				if (m_TBus.GetTipData(i, 1, tipData1))
				{
					for (byte tip = 0; tip < 8; tip = (byte)(tip + 1))
					{
						m_JalreRo.SetRawTipData(i, tip, 1, tipData1[tip]);
					}
				}
			}
			break;
		}
	}
}
