/*
 * Turns computer-interface commands into changes to either the program being built (m_IOProgram)
 * or the live controller state (m_JalreRo), and formats the text returned for query commands. The
 * interval setters write into CurrentInterval, sometimes after AppendInterval. Some of them copy
 * the previous interval's final values into the new interval's initial values, and they save the
 * program to m_NewProgName. Query handlers pick their number formats from
 * m_Interface.CmdCompatibility. Each handler returns a CIO_CMD_TYPE that tells the caller what
 * kind of command it was, and handlers that return ILLEGAL call SetError first.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Text;

namespace GarsaRex.ComputerIO
{
	internal partial class CIOServer
	{
		/// <summary>
		/// Takes final values and deviations that are already floats. For any index other than 1 it
		/// works on a new interval; index 1 reuses the interval that is already current. The
		/// program is saved only when index equals m_NewProgNumIntervals, so earlier intervals
		/// build up in memory until the last one arrives.
		/// </summary>
		private CIO_CMD_TYPE io_Set_LPIV_Interval(int index, float[] vals, float[] devs,int hr,int min,int sec,int aux1,int aux2,int aux3,
			int ni,int lp,int pg)
		{
			if(index != 1)
			{
				// When the program already holds num_ints intervals, nothing is appended, and
				// these values go into the interval that is already current.
				if(m_IOProgram.NumIntervals < num_ints) 
					m_IOProgram.AppendInterval();

				m_IOProgram.CurrentInterval.m_nIndex = index;
				// The new interval starts where the previous one ended. Interval 1 keeps whatever
				// initial values it already had.
				m_IOProgram.CurrentInterval.m_fInitVal[0] = m_IOProgram.PreviousInterval.m_fFinalVal[0];
				m_IOProgram.CurrentInterval.m_fInitVal[1] = m_IOProgram.PreviousInterval.m_fFinalVal[1];
				m_IOProgram.CurrentInterval.m_fInitVal[2] = m_IOProgram.PreviousInterval.m_fFinalVal[2];
				m_IOProgram.CurrentInterval.m_fInitVal[3] = m_IOProgram.PreviousInterval.m_fFinalVal[3];
			}

			m_IOProgram.CurrentInterval.m_fFinalVal[0] = vals[0];
			m_IOProgram.CurrentInterval.m_fFinalVal[1] = vals[1];	
			m_IOProgram.CurrentInterval.m_fFinalVal[2] = vals[2];		
			m_IOProgram.CurrentInterval.m_fFinalVal[3] = vals[3];

			m_IOProgram.CurrentInterval.m_fDeviation[0] = devs[0];
			m_IOProgram.CurrentInterval.m_fDeviation[1] = devs[1];			
			m_IOProgram.CurrentInterval.m_fDeviation[2] = devs[2];
			m_IOProgram.CurrentInterval.m_fDeviation[3] = devs[3];
			
			m_IOProgram.CurrentInterval.m_nHours = hr;
			m_IOProgram.CurrentInterval.m_nMinutes = min;
			m_IOProgram.CurrentInterval.m_nSeconds = sec;
			m_IOProgram.CurrentInterval.m_nNextInterval = ni;
			m_IOProgram.CurrentInterval.m_nNumOfLoops = lp;
			m_IOProgram.CurrentInterval.m_nParamGroup = pg;	

			// 6850 packs 16 aux outputs into two bytes: bit i of aux1 sets aux i, and bit i of
			// aux2 sets aux i+8. For example, aux1 = 0x05 turns on aux 0 and aux 2.
			if(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850)
			{
				for(int i=  0; i < 8; i++)
				{
					m_IOProgram.CurrentInterval.m_bAux[i] = ((aux1 & (1 << i)) != 0);
					m_IOProgram.CurrentInterval.m_bAux[i+8] = ((aux2 & (1 << i)) != 0);
				}
			}
			else
			{
				// Other interfaces send three 4-bit groups. aux1 maps to aux 0–3, aux2 to 4–7 and
				// aux3 to 8–11, and aux 12–15 are cleared. For example, aux2 = 0x3 turns on aux 4
				// and aux 5.
				for(int i = 0; i < 4; i++)
				{
					m_IOProgram.CurrentInterval.m_bAux[i] = ((aux1 & (1 << i)) != 0);
					m_IOProgram.CurrentInterval.m_bAux[i+4] = ((aux2 & (1 << i)) != 0);
					m_IOProgram.CurrentInterval.m_bAux[i+8] = ((aux3 & (1 << i)) != 0);		
					m_IOProgram.CurrentInterval.m_bAux[i+12] = false;		
				}
			}

			//Default Refrig
			m_IOProgram.CurrentInterval.m_bAltitude = false;
			// These flags are cleared before the channel checks below, so only those checks can
			// turn humidity or PTC on for this interval.
			m_IOProgram.CurrentInterval.m_bHumidity = false;
			m_IOProgram.CurrentInterval.m_bLowHumidity = false;
			m_IOProgram.CurrentInterval.m_bPTC = false;
			m_IOProgram.CurrentInterval.m_bPurge = false;
			m_IOProgram.CurrentInterval.m_nRefrigMode = 1;

			//Set Guarded Soak on
			if(hr == 0 && min == 0)
				if(devs[0] != 0 || devs[1] != 0 || devs[2] != 0 || devs[3] != 0)
					m_IOProgram.CurrentInterval.m_bGSoak = true;
			
			// Setup humidity and/or ptc features, if necessary
			if(m_IOProgram.m_bChActive[1] && (vals[1] != 32768f))
			{
				// Channel 2 (index 1) counts only when it is active and its final value is not
				// 32768. An RH-type input turns humidity on. A temperature-type input turns PTC on
				// only if m_iPTCChan is 2, because m_iPTCChan counts channels from 1 while the
				// arrays count from 0.
				JalreRo.CfgData chan;
				JalreRo.CH_TYPE type;

				chan = m_JalreRo.m_AIConfig[1];
				type = (JalreRo.CH_TYPE) chan.nType;
				if(type == JalreRo.CH_TYPE.RH_WBDB ||
					type == JalreRo.CH_TYPE.RH_LINEAR ||
					type == JalreRo.CH_TYPE.RH_TEMPCOMP)
				{
					m_IOProgram.CurrentInterval.m_bHumidity = true;
				}
				else if(type == JalreRo.CH_TYPE.TEMPERATURE ||
					type == JalreRo.CH_TYPE.TEMP_AVG)
				{
					if(m_JalreRo.m_iPTCChan == 2) 
						m_IOProgram.CurrentInterval.m_bPTC = true;
				}
			}
			if(m_IOProgram.m_bChActive[2] && (vals[2] != 32768f))
			{
				// Same test for channel 3 (index 2), where PTC needs m_iPTCChan to be 3.
				JalreRo.CfgData chan;
				JalreRo.CH_TYPE type;

				chan = m_JalreRo.m_AIConfig[2];
				type = (JalreRo.CH_TYPE) chan.nType;
				if(type == JalreRo.CH_TYPE.RH_WBDB ||
					type == JalreRo.CH_TYPE.RH_LINEAR ||
					type == JalreRo.CH_TYPE.RH_TEMPCOMP)
				{
					m_IOProgram.CurrentInterval.m_bHumidity = true;
				}
				else if(type == JalreRo.CH_TYPE.TEMPERATURE ||
					type == JalreRo.CH_TYPE.TEMP_AVG)
				{
					if(m_JalreRo.m_iPTCChan == 3) 
						m_IOProgram.CurrentInterval.m_bPTC = true;
				}
			}
			if(m_IOProgram.m_bChActive[3] && (vals[3] != 32768f))
			{
				// Same test for channel 4 (index 3), where PTC needs m_iPTCChan to be 4.
				JalreRo.CfgData chan;
				JalreRo.CH_TYPE type;

				chan = m_JalreRo.m_AIConfig[3];
				type = (JalreRo.CH_TYPE) chan.nType;
				if(type == JalreRo.CH_TYPE.RH_WBDB ||
					type == JalreRo.CH_TYPE.RH_LINEAR ||
					type == JalreRo.CH_TYPE.RH_TEMPCOMP)
				{
					m_IOProgram.CurrentInterval.m_bHumidity = true;
				}
				else if(type == JalreRo.CH_TYPE.TEMPERATURE ||
					type == JalreRo.CH_TYPE.TEMP_AVG)
				{
					if(m_JalreRo.m_iPTCChan == 4) 
						m_IOProgram.CurrentInterval.m_bPTC = true;
				}
			}

			// Humidity and PTC are never left on together. For example, channel 2 as RH and
			// channel 3 as temperature with m_iPTCChan 3 would set both flags, and this line then
			// clears both.
			if(m_IOProgram.CurrentInterval.m_bHumidity && 
				m_IOProgram.CurrentInterval.m_bPTC)
				m_IOProgram.CurrentInterval.m_bPTC = m_IOProgram.CurrentInterval.m_bHumidity = false;
				
			if(index == m_NewProgNumIntervals)
			{
				m_IOProgram.Save(m_NewProgName);
				SetError(CIO_ERROR.NONE);

				// Set program to a program slot
				string basename = m_NewProgName.Substring(
					m_NewProgName.LastIndexOf("\\")+1).Replace(".mzp","");
				// basename is the file name after the last backslash, with ".mzp" removed. For
				// example, "C:\p\program3.mzp" becomes "program3", giving slot 3, which is stored
				// in m_strProgramSlots[2]. A non-numeric suffix or an out-of-range slot throws,
				// the empty catch absorbs it, and the slot table is left as it was.
				if(basename.StartsWith("program"))
				{
					try
					{
						int slot = int.Parse(
							basename.Substring(7));
						m_JalreRo.m_strProgramSlots[slot-1] = m_NewProgName;
						m_JalreRo.SaveConfig();
					}
					catch{}
				}
			}

			return CIO_CMD_TYPE.OPERATION;
		}

		/// <summary>
		/// Appends an interval on every call, then sets the program's channel-enable flags from
		/// opt_byte, and saves.
		/// </summary>
		private CIO_CMD_TYPE io_Set_LPI_Interval(int index, uint[] vals,int opt_byte)
		{
			m_IOProgram.AppendInterval();

			// Non-6850 interfaces send three values in sixteenths, and channel 4's initial value
			// is forced to 0.
			if(m_Interface.CmdCompatibility != CIO_CMD_COMPAT.CMDS_6850)
			{
				// 4800-style command
				m_IOProgram.CurrentInterval.m_fInitVal[0] = (float) (int) vals[0]/16;
				// The uint is reinterpreted as int before the float division, so negative values
				// survive: 40 becomes 2.5, and 0xFFFFFFE0 becomes -32, which gives -2.0.
				m_IOProgram.CurrentInterval.m_fInitVal[1] = (float) (int) vals[1]/16;
				m_IOProgram.CurrentInterval.m_fInitVal[2] = (float) (int) vals[2]/16;
				m_IOProgram.CurrentInterval.m_fInitVal[3] = 0;
					
				// In this style, channel 1 is always on and channel 4 always off. Bit 0 of
				// opt_byte enables channels 2 and 3 together.
				m_IOProgram.m_bChActive[0] = true;
				m_IOProgram.m_bChActive[1] = ((opt_byte & 1) != 0);
				m_IOProgram.m_bChActive[2] = ((opt_byte & 1) != 0);
				m_IOProgram.m_bChActive[3] = false;
			}
			else
			{
				// For 6850, opt_byte is a channel count: 1 enables channel 1 only, 2 enables
				// channels 1–2, and 3 enables channels 1–3. Any other value, including 0, enables
				// all four.
				if(opt_byte == 1)
				{
					m_IOProgram.m_bChActive[0] = true;
					m_IOProgram.m_bChActive[1] = false;
					m_IOProgram.m_bChActive[2] = false;
					m_IOProgram.m_bChActive[3] = false;
				}
				else if(opt_byte == 2)
				{
					m_IOProgram.m_bChActive[0] = true;
					m_IOProgram.m_bChActive[1] = true;
					m_IOProgram.m_bChActive[2] = false;
					m_IOProgram.m_bChActive[3] = false;
				}
				else if(opt_byte == 3)
				{
					m_IOProgram.m_bChActive[0] = true;
					m_IOProgram.m_bChActive[1] = true;
					m_IOProgram.m_bChActive[2] = true;
					m_IOProgram.m_bChActive[3] = false;
				}
				else
				{
					m_IOProgram.m_bChActive[0] = true;
					m_IOProgram.m_bChActive[1] = true;
					m_IOProgram.m_bChActive[2] = true;
					m_IOProgram.m_bChActive[3] = true;
				}
			}

			// The program file is rewritten after every interval command, not just after the last
			// one.
			m_IOProgram.Save(m_NewProgName);
			return CIO_CMD_TYPE.OPERATION;
		}

		/// <summary>
		/// Takes raw integer fields and scales them according to the interface: tenths for 6850 and
		/// sixteenths for other interfaces. Every call saves the program.
		/// </summary>
		private CIO_CMD_TYPE io_Set_LPI_Interval(int index, uint[] i_val,uint[] vals,uint[] devs,uint hours,uint minutes,uint seconds,uint aux1,
									uint aux2,uint aux3,uint next,uint loops,uint group)
		{
			if(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850)
			{
				// 6850 sends explicit initial values, so unlike the 4800 branch, nothing is copied
				// from the previous interval.
				if(index != 1)
				{
					m_IOProgram.AppendInterval();
					m_IOProgram.CurrentInterval.m_nIndex = index;
				}

				// Values are read as signed tenths: 255 becomes 25.5, and 0xFFFFFF9C becomes -100,
				// which gives -10.0.
				m_IOProgram.CurrentInterval.m_fInitVal[0] = (float) (int) i_val[0]/10;
				m_IOProgram.CurrentInterval.m_fInitVal[1] = (float) (int) i_val[1]/10;
				m_IOProgram.CurrentInterval.m_fInitVal[2] = (float) (int) i_val[2]/10;
				m_IOProgram.CurrentInterval.m_fInitVal[3] = (float) (int) i_val[3]/10;

				m_IOProgram.CurrentInterval.m_fFinalVal[0] = (float) (int) vals[0]/10;
				m_IOProgram.CurrentInterval.m_fFinalVal[1] = (float) (int) vals[1]/10;	
				m_IOProgram.CurrentInterval.m_fFinalVal[2] = (float) (int) vals[2]/10;		
				m_IOProgram.CurrentInterval.m_fFinalVal[3] = (float) (int) vals[3]/10;

				// Deviations skip the int cast, so they are always read as unsigned tenths.
				m_IOProgram.CurrentInterval.m_fDeviation[0] = (float) devs[0]/10;
				m_IOProgram.CurrentInterval.m_fDeviation[1] = (float) devs[1]/10;			
				m_IOProgram.CurrentInterval.m_fDeviation[2] = (float) devs[2]/10;
				m_IOProgram.CurrentInterval.m_fDeviation[3] = (float) devs[3]/10;
			
				m_IOProgram.CurrentInterval.m_nHours = (int) hours;
				m_IOProgram.CurrentInterval.m_nMinutes = (int) minutes;
				m_IOProgram.CurrentInterval.m_nSeconds = (int) seconds;
				m_IOProgram.CurrentInterval.m_bGSoak = false;
				m_IOProgram.CurrentInterval.m_nNextInterval = (int) next;
				m_IOProgram.CurrentInterval.m_nNumOfLoops = (int) loops;
				m_IOProgram.CurrentInterval.m_nParamGroup = (int) group;	

				// The aux mapping is the same two-byte layout as the 6850 branch of
				// io_Set_LPIV_Interval.
				for(int i=  0; i < 8; i++)
				{
					m_IOProgram.CurrentInterval.m_bAux[i] = ((aux1 & (1 << i)) != 0);
					m_IOProgram.CurrentInterval.m_bAux[i+8] = ((aux2 & (1 << i)) != 0);
				}
			}
			else
			{
				// 4800 command style
				if(index != 1)
				{
					// Chains each interval's start to the previous interval's end, as
					// io_Set_LPIV_Interval does.
					m_IOProgram.AppendInterval();
					m_IOProgram.CurrentInterval.m_nIndex = index;
					m_IOProgram.CurrentInterval.m_fInitVal[0] = 
						m_IOProgram.PreviousInterval.m_fFinalVal[0];
					m_IOProgram.CurrentInterval.m_fInitVal[1] = 
						m_IOProgram.PreviousInterval.m_fFinalVal[1];
					m_IOProgram.CurrentInterval.m_fInitVal[2] = 
						m_IOProgram.PreviousInterval.m_fFinalVal[2];
					m_IOProgram.CurrentInterval.m_fInitVal[3] = 
						m_IOProgram.PreviousInterval.m_fFinalVal[3];
				}
			
				// Values are signed sixteenths as in the short overload, and channel 4's final
				// value is forced to 0.
				m_IOProgram.CurrentInterval.m_fFinalVal[0] = (float) (int) vals[0]/16;
				m_IOProgram.CurrentInterval.m_fFinalVal[1] = (float) (int) vals[1]/16;	
				m_IOProgram.CurrentInterval.m_fFinalVal[2] = (float) (int) vals[2]/16;		
				m_IOProgram.CurrentInterval.m_fFinalVal[3] = 0;
			
				uint dev_min, dev_sec, dev_hour;
				dev_min = dev_sec = dev_hour = 0;

				// Bit 7 of hours marks a guarded soak. The interval time is zeroed and the
				// deviations come from nibbles. For example, hours 0x83 and minutes 0x52 give
				// dev_min 2, dev_sec 5 and dev_hour 3, so the deviation array becomes {2, 5, 3,
				// 0}.
				if((hours & 128) == 128)
				{
					m_IOProgram.CurrentInterval.m_nHours = 0;
					m_IOProgram.CurrentInterval.m_nMinutes = 0;
					m_IOProgram.CurrentInterval.m_nSeconds = 0;
					dev_min = (minutes & 15);
					dev_sec = (minutes & 240) >>4;
					dev_hour = (hours & 15);
					
					m_IOProgram.CurrentInterval.m_fDeviation[0] = dev_min;
					m_IOProgram.CurrentInterval.m_fDeviation[1] = dev_sec;
					m_IOProgram.CurrentInterval.m_fDeviation[2] = dev_hour;
					m_IOProgram.CurrentInterval.m_fDeviation[3]=0;
					m_IOProgram.CurrentInterval.m_bGSoak = true;
				}
				else
				{
					// Without bit 7, hours and minutes are taken as they are, seconds are zero,
					// and every deviation is cleared.
					m_IOProgram.CurrentInterval.m_nHours = (int) hours;
					m_IOProgram.CurrentInterval.m_nMinutes = (int) minutes;
					m_IOProgram.CurrentInterval.m_nSeconds = 0;
					m_IOProgram.CurrentInterval.m_fDeviation[0] = 0;
					m_IOProgram.CurrentInterval.m_fDeviation[1] = 0;
					m_IOProgram.CurrentInterval.m_fDeviation[2] = 0;
					m_IOProgram.CurrentInterval.m_fDeviation[3] = 0;
					m_IOProgram.CurrentInterval.m_bGSoak = false;
				}

				m_IOProgram.CurrentInterval.m_nNextInterval = (int) next;
				m_IOProgram.CurrentInterval.m_nNumOfLoops = (int) loops;
				
				// Uses the same three 4-bit aux groups as the non-6850 branch of
				// io_Set_LPIV_Interval.
				for(int i = 0; i < 4; i++)
				{
					m_IOProgram.CurrentInterval.m_bAux[i] = ((aux1 & (1 << i)) != 0);
					m_IOProgram.CurrentInterval.m_bAux[i+4] = ((aux2 & (1 << i)) != 0);
					m_IOProgram.CurrentInterval.m_bAux[i+8] = ((aux3 & (1 << i)) != 0);		
					m_IOProgram.CurrentInterval.m_bAux[i+12] = false;		
				}
			}

			//Default Refrig
			m_IOProgram.CurrentInterval.m_bAltitude = false;
			// Cleared first, so only the channel checks below can set these flags.
			m_IOProgram.CurrentInterval.m_bHumidity = false;
			m_IOProgram.CurrentInterval.m_bLowHumidity = false;
			m_IOProgram.CurrentInterval.m_bPTC = false;
			m_IOProgram.CurrentInterval.m_bPurge = false;
			m_IOProgram.CurrentInterval.m_nRefrigMode = 1;
	
			// Setup humidity and/or ptc features, if necessary
			if((float) vals[1] != 0)
			{
				JalreRo.CfgData chan;
				JalreRo.CH_TYPE type;

				chan = m_JalreRo.m_AIConfig[1];
				type = (JalreRo.CH_TYPE) chan.nType;
				if(type == JalreRo.CH_TYPE.RH_WBDB ||
					type == JalreRo.CH_TYPE.RH_LINEAR ||
					type == JalreRo.CH_TYPE.RH_TEMPCOMP)
				{
					m_IOProgram.CurrentInterval.m_bHumidity = true;
				}
				else if(type == JalreRo.CH_TYPE.TEMPERATURE ||
					type == JalreRo.CH_TYPE.TEMP_AVG)
				{
					if(m_JalreRo.m_iPTCChan == 2) 
						m_IOProgram.CurrentInterval.m_bPTC = true;
				}
			}
			// Same test for channel 3, where PTC needs m_iPTCChan to be 3.
			if((float) vals[2] != 0)
			{
				JalreRo.CfgData chan;
				JalreRo.CH_TYPE type;

				chan = m_JalreRo.m_AIConfig[2];
				type = (JalreRo.CH_TYPE) chan.nType;
				if(type == JalreRo.CH_TYPE.RH_WBDB ||
					type == JalreRo.CH_TYPE.RH_LINEAR ||
					type == JalreRo.CH_TYPE.RH_TEMPCOMP)
				{
					m_IOProgram.CurrentInterval.m_bHumidity = true;
				}
				else if(type == JalreRo.CH_TYPE.TEMPERATURE ||
					type == JalreRo.CH_TYPE.TEMP_AVG)
				{
					if(m_JalreRo.m_iPTCChan == 3) 
						m_IOProgram.CurrentInterval.m_bPTC = true;
				}
			}
			// Same test for channel 4, where PTC needs m_iPTCChan to be 4.
			if((float) vals[3] != 0)
			{
				JalreRo.CfgData chan;
				JalreRo.CH_TYPE type;

				chan = m_JalreRo.m_AIConfig[3];
				type = (JalreRo.CH_TYPE) chan.nType;
				if(type == JalreRo.CH_TYPE.RH_WBDB ||
					type == JalreRo.CH_TYPE.RH_LINEAR ||
					type == JalreRo.CH_TYPE.RH_TEMPCOMP)
				{
					m_IOProgram.CurrentInterval.m_bHumidity = true;
				}
				else if(type == JalreRo.CH_TYPE.TEMPERATURE ||
					type == JalreRo.CH_TYPE.TEMP_AVG)
				{
					if(m_JalreRo.m_iPTCChan == 4) 
						m_IOProgram.CurrentInterval.m_bPTC = true;
				}
			}


			// Humidity and PTC are never left on together; if both are set, both are cleared.
			if(m_IOProgram.CurrentInterval.m_bHumidity && 
				m_IOProgram.CurrentInterval.m_bPTC)
				m_IOProgram.CurrentInterval.m_bPTC = m_IOProgram.CurrentInterval.m_bHumidity = false;
				
			// Saved on every call, whatever the index.
			m_IOProgram.Save(m_NewProgName);
			return CIO_CMD_TYPE.OPERATION;
		}
	
		/// <summary>
		/// Reports the running interval's time. The 4800 and 2800 families, including the F
		/// variants, get HH:MM, so 1 h 5 min 9 s becomes "01:05". Other interfaces get H:MM:SS with
		/// unpadded hours, so the same time becomes "1:05:09".
		/// </summary>
		private CIO_CMD_TYPE io_GetIntervalTime(ref string resp)
		{
			if(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
			{
				resp = string.Format("{0:D2}:{1:D2}",m_JalreRo.m_CurInterval.m_nHours,
					m_JalreRo.m_CurInterval.m_nMinutes);
			}
			else
			{
				resp = string.Format("{0:D}:{1:D2}:{2:D2}",m_JalreRo.m_CurInterval.m_nHours,
					m_JalreRo.m_CurInterval.m_nMinutes,m_JalreRo.m_CurInterval.m_nSeconds);
			}

			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// Reads from the running interval (m_JalreRo.m_CurInterval), not from the program being
		/// built. Channels 1–4 map to indexes 0–3.
		/// </summary>
		private CIO_CMD_TYPE io_GetInitialValue(int ch, ref string resp)
		{
			if(ch < 1 || ch > 4)
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}

			// These interfaces need a leading zero and sign
			if(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
        resp = m_JalreRo.m_CurInterval.m_fInitVal[ch - 1].ToString("+000.0;-000.0");
			else
				resp = m_JalreRo.m_CurInterval.m_fInitVal[ch - 1].ToString("#####0.0");

			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// Always answers "0".
		/// </summary>
		private CIO_CMD_TYPE io_GetLang(ref string resp)
		{
			resp = "0";
			return CIO_CMD_TYPE.QUERY;
		}
	
		/// <summary>
		/// Switching the light on starts the auto-off timer at m_nLightAutoOff × 60, so 15 gives
		/// 900. A zero setting leaves the timer untouched, and switching the light off does not
		/// change the timer.
		/// </summary>
		private CIO_CMD_TYPE io_SetLightStatus(bool bOn)
		{
			m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT,bOn);
			
			if(bOn)
			{
				uint t = m_JalreRo.m_nLightAutoOff;
				if(t != 0)
					m_JalreRo.m_nLightOffTimer = t * 60;
			}
			return CIO_CMD_TYPE.OPERATION;
		}

		/// <summary>
		/// Builds one comma-separated status line: PV, SP, throttle and deviation for each of four
		/// channels, each to one decimal, followed by a unit character. It then adds the input
		/// mask, feature flags and run status, ends with ",\r\n", and returns HTTP instead of
		/// QUERY.
		/// </summary>
		private CIO_CMD_TYPE io_WebData(ref string resp)
		{
			char[] tempChar = new char[4];
			byte inputs = 0, stats, specs;
			byte i;

			for(i = 0; i < 4; i++)
			{
				string units;

				units = m_JalreRo.m_AIConfig[i].units;
				// For "°C" or "°F" the letter after the degree sign is used. Otherwise the first
				// character is used, and an empty unit gives a space.
				if(units == "°C" || units == "°F")
					tempChar[i] = units[1];
				else if(units.Length >= 1)
					tempChar[i] = units[0];
				else
					tempChar[i] = ' ';
		
				// Bit i is set for each active channel, so channels 1 and 3 active give 0b101,
				// which is 5.
				if(m_JalreRo.m_bActChannels[i])
					inputs |= (byte)(1 << i);
			}

			// Feature bits: 0x01 for PTC, 0x02 for humidity and 0x20 for guarded soak.
			specs = 0;
			if(m_JalreRo.m_RTParams.ptcEnabled)
				specs |= 0x01;
			if(m_JalreRo.m_RTParams.humEnabled)
				specs |= 0x02;
			if(m_JalreRo.m_RTParams.gSoakEnabled)
				specs |= 0x20;

			// Get the mode
			if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM)
				stats = 0x10;
			else if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM)
				stats = 0x20;
			else
				stats = (byte)  m_JalreRo.GetRunMode();

			// At this point stats holds 0x10 for RM, 0x20 for HM, and otherwise the run mode's
			// numeric value.
			StringBuilder sb = new StringBuilder(125);
			for (byte tempIndex = 0;tempIndex < 4;tempIndex++)
			{
				sb.Append(m_JalreRo.GetPV(tempIndex).ToString("F1"));
				sb.Append(',');
				sb.Append(m_JalreRo.GetSP(tempIndex).ToString("F1"));
				sb.Append(',');
				sb.Append(m_JalreRo.GetDisplayThrottle(tempIndex).ToString("F1"));
				sb.Append(',');
				sb.Append(m_JalreRo.GetDEV(tempIndex).ToString("F1"));
				sb.Append(',');
				sb.Append(tempChar[tempIndex]);
				sb.Append(',');
			}
			// The byte fields are appended as decimal numbers. For example, specs 0x21 is written
			// as "33".
			sb.Append(inputs);
			sb.Append(',');
			sb.Append(specs);
			sb.Append(',');
			sb.Append(stats);
			sb.Append(",\r\n");
			
			resp = sb.ToString();

			return CIO_CMD_TYPE.HTTP;
		}

		/// <summary>
		/// Always answers "+0000".
		/// </summary>
		private CIO_CMD_TYPE io_GetTransmitDelay(ref string resp)
		{
			resp = "+0000";
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// Answers "1" when the light is enabled and "0" otherwise.
		/// </summary>
		private CIO_CMD_TYPE io_GetLightStatus(ref string resp)
		{
			int i = (m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.LIGHT)) ? 1 : 0;
			resp = i.ToString();

			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// Allowed only in RP or HP mode. Both the stored current interval and the running program
		/// executor are updated, so the two loop counts stay equal. Any other mode gives
		/// ILLEGAL_MODE.
		/// </summary>
		private CIO_CMD_TYPE io_SetLoopsLeft(uint loops)
		{
			if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP ||
				m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
			{
				m_JalreRo.m_CurInterval.m_nLoopsLeft = (int) loops;
				Program.GetMainForm().m_TickLoop.m_ProgramExecute.EditCurrentLoopsLeft(
					(int)loops);
			}
			else
			{
				SetError(CIO_ERROR.ILLEGAL_MODE);
				return CIO_CMD_TYPE.ILLEGAL;				
			}

			return CIO_CMD_TYPE.OPERATION;
		}

		private CIO_CMD_TYPE io_GetLoopsLeft(ref string resp)
		{
			// These interfaces get a sign and four digits, so 7 becomes "+0007"; others get plain
			// "7". Unlike io_GetNumberOfLoops, this list includes 6850.
			if(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
				resp = m_JalreRo.m_CurInterval.m_nLoopsLeft.ToString("+0000");
			else
				resp = m_JalreRo.m_CurInterval.m_nLoopsLeft.ToString();

			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// CDS5 accepts levels 0–2 and other models accept 0–5; anything else is a PARSER error.
		/// While m_BacklightTimer is 0 and m_BacklightTimeout is nonzero, the new level goes to
		/// m_BlankScreenAccess instead. Either way the config is saved.
		/// </summary>
		private CIO_CMD_TYPE io_SetAccessLevel(int level)
		{
			if(m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
			{
				if(level > 2 || level < 0)
				{
					SetError(CIO_ERROR.PARSER);
					return CIO_CMD_TYPE.ILLEGAL;
				}

				if (m_JalreRo.m_BacklightTimer == 0 && m_JalreRo.m_BacklightTimeout != 0)
				{
					// If we're access locked change lock level, not current level
					m_JalreRo.m_BlankScreenAccess = (JalreRo.ACCESSLEVEL)((byte)level);
				}
				else
				{
					m_JalreRo.m_CDS5AccessLevel = (JalreRo.CDS5ACCESSLEVEL) ((byte) level);
				}
			}
			else
			{
				if(level > 5 || level < 0)
				{
					SetError(CIO_ERROR.PARSER);
					return CIO_CMD_TYPE.ILLEGAL;
				}
				
				if (m_JalreRo.m_BacklightTimer == 0 && m_JalreRo.m_BacklightTimeout != 0)
				{
					// If we're access locked change lock level, not current level
					m_JalreRo.m_BlankScreenAccess = (JalreRo.ACCESSLEVEL)((byte)level);
				}
				else
				{
					m_JalreRo.m_AccessLevel=(JalreRo.ACCESSLEVEL)((byte)level);
				}
			}
			m_JalreRo.SaveConfig();
			return CIO_CMD_TYPE.OPERATION;
		}
		
		/// <summary>
		/// Reports the current level for the model, never m_BlankScreenAccess.
		/// </summary>
		private CIO_CMD_TYPE io_GetAccessLevel(ref string resp)
		{
			if(m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
				resp = ((byte)m_JalreRo.m_CDS5AccessLevel).ToString();
			else
				resp = ((byte)m_JalreRo.m_AccessLevel).ToString();

			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// Stored without a range check, so any ushort value from 0 to 65535 is accepted.
		/// </summary>
		private CIO_CMD_TYPE io_SetMatchInterval(ushort match)
		{
			m_JalreRo.m_CompIO.matchInt = match;
			return CIO_CMD_TYPE.OPERATION;
		}

		private CIO_CMD_TYPE io_GetMatchInterval(ref string resp)
		{
			// Sign and four digits for these interfaces, so 12 becomes "+0012"; otherwise the
			// plain number.
			if(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
				resp = m_JalreRo.m_CompIO.matchInt.ToString("+0000");
			else
				resp = m_JalreRo.m_CompIO.matchInt.ToString();

			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// Builds a bitmask: 0x01 for RP, 0x02 for run-mode value 0, 0x08 for edit-from-hold, 0x10
		/// for RM or HM, and 0x20 for RP_DLY. For example, RM with edit-from-hold gives 0x18,
		/// reported as "24".
		/// </summary>
		private CIO_CMD_TYPE io_GetMode(ref string resp)
		{
			byte mode = 0;
		
			if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP) 
				mode |= 0x01;
			if((byte)m_JalreRo.GetRunMode() == 0)
				mode |= 0x02;
			if(m_JalreRo.m_bEditFromHold)		
				mode |= 0x08;	
			if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM ||
				m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM)
				mode |= 0x10;
			if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP_DLY)
				mode |= 0x20;

			resp = mode.ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// m_MonitorWarning2 is the value that gets reported. Only when it is zero are the pending
		/// bits moved in from m_MonitorWarning, which is then zeroed. This method itself never
		/// clears m_MonitorWarning2, so it reports the same value until that field becomes zero.
		/// The value is printed as 16 uppercase hex digits, so 5 becomes "0000000000000005".
		/// </summary>
		private CIO_CMD_TYPE io_GetMonitorWarnings(ref string resp)
		{
			// Make sure everything is sane with the bits. If so, clear them.
			if(m_JalreRo.m_MonitorWarning2 == 0)
			{
				m_JalreRo.m_MonitorWarning2 = m_JalreRo.m_MonitorWarning;
				m_JalreRo.m_MonitorWarning = 0;
			}

			resp = string.Format("{0:X16}",m_JalreRo.m_MonitorWarning2);
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// Accepts channels 1–8, unlike the 1–4 used by the throttle handlers. The change is
		/// allowed only in RM mode or run-mode value 0. It then posts UPDATE_MANMODE with 2 and the
		/// zero-based channel.
		/// </summary>
		private CIO_CMD_TYPE io_SetManualRamp(int ch, float ramp)
		{
			if(ch < 1 || ch > 8)
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}

			if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM ||
				(byte) m_JalreRo.GetRunMode() == 0)
			{
				m_JalreRo.m_ManModeParams[ch-1].rampRate = ramp;
				m_MainForm.PostMessage(MAINFORM_MSG.UPDATE_MANMODE,
					2, ch - 1);
			}
			else
			{
				SetError(CIO_ERROR.ILLEGAL_MODE);
				return CIO_CMD_TYPE.ILLEGAL;
			}

			return CIO_CMD_TYPE.OPERATION;
		}

		private CIO_CMD_TYPE io_GetManualRamp(int ch, ref string resp)
		{
			if(ch < 1 || ch > 8)
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
				
			// The format always keeps one decimal: 2.5 becomes "2.5" and 0 becomes "0.0".
			resp = m_JalreRo.m_ManModeParams[ch-1].rampRate.ToString("####0.0");
			return CIO_CMD_TYPE.QUERY;
		}

		private CIO_CMD_TYPE io_SetManualThrottleMode(int ch, int mode)
		{
			if(ch < 1 || ch > 4)
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}

			// Mode 0 disables manual throttle, and any other value enables it.
			switch(mode)
			{
					case 0:
						m_JalreRo.EnableManThrotMode((byte) (ch - 1), false);
						break;
					default:
						m_JalreRo.EnableManThrotMode((byte) (ch - 1), true);
						break;
			}

			return CIO_CMD_TYPE.OPERATION;
		}

		private CIO_CMD_TYPE io_GetManualThrottleMode(int ch, ref string resp)
		{
			if(ch < 1 || ch > 4)
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}

			// Answers "1" when the channel's MANTHROT status bit is set, otherwise "0".
			int n = ((m_JalreRo.m_ControlData[ch - 1].status & JalreRo.CTLSTATUS.MANTHROT) == 0) ? 0 : 1;
			resp = n.ToString();
			return CIO_CMD_TYPE.QUERY;
		}
		
		private CIO_CMD_TYPE io_GetNumberOfLoops(ref string resp)
		{
			// Sign and four digits for the 4800 and 2800 families only, so 3 becomes "+0003". 6850
			// gets the plain number here.
			if(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F
				|| m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
				resp = m_JalreRo.m_CurInterval.m_nNumOfLoops.ToString("+0000");
			else
				resp = m_JalreRo.m_CurInterval.m_nNumOfLoops.ToString();

			return CIO_CMD_TYPE.QUERY;
		}

	}
}
