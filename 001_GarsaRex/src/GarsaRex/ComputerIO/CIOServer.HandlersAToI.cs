using System;

namespace GarsaRex.ComputerIO
{
	/// <summary>
    /// This class is responsible for executing commands based on the commands originating
	/// from different computer I/O interface
	/// </summary>
	internal partial class CIOServer
	{
		/// <summary>
		/// This function determines if the received buffer has a valid check sum
		/// </summary>
		/// <param name="buff"></param>
		/// <returns></returns>
		private bool ChecksumOK(ref string buff)
		{
			bool valid = false;
			try
			{
				if (buff.Length == 0)
					return false;
				// initialize variables used to do checksums
				ushort sum = 0;
				ushort recvSum = 0xFFFF;
				int l = buff.Length;
				int i;
				// did they use a checksum?
				if (buff[0] != '!')
				{
					// No checksum, we don't need to do anything
					m_bUsingChecksum = false;
					valid = true;
				}
				else if (l > 5)
				{
					// Yes, checksum being used, find our buffer's sum
					m_bUsingChecksum = true;
					for (i = 5; i < l; i++)
					{
						sum += buff[i];
					}
					// Find the sum passed to us
					try
					{
						recvSum = ushort.Parse(buff.Substring(1, 4), System.Globalization.NumberStyles.HexNumber);
					}
					catch
					{
						recvSum = 0;
					}
					// Checksums the same?
					if (recvSum == sum)
					{
						// Yes, strip off checksum and use what's left
						buff = buff.Substring(5, l - 5);
						valid = true;
					}
				}
			}
			catch
			{
				valid = false;
			}
			// finished
			return valid;
		}

		/// <summary>
		/// This function appends the checksum to the string that is passed to it
		/// </summary>
		/// <param name="buff"></param>
		private void AddChecksum(ref string buff)
		{

			if (m_bUsingChecksum == true)
			{
				// increment pointer through buffer, summing chars as we go
				ushort sum = 0;
				for (int i = 0; i < buff.Length; i++)
					sum += buff[i];
				// construct our buffer
				string tmp;
				tmp = String.Format("!{0:X4}{1:s}", sum, buff);
				// finish
				buff = tmp;
			}
		}

		/// <summary>
		/// This function adds an error to the buffer unless the buffer is full.
		/// </summary>
		/// <param name="error"></param>
		private void SetError(CIO_ERROR error)
		{

			// don't bother if the buffer is full
			if (m_ErrIndex == 7)
				return;
			m_ErrBuff[m_ErrIndex] = error;
			// increment pointer
			m_ErrIndex++;
			// don't advance if we're at the end
			if (m_ErrIndex > 7)
				m_ErrIndex = 7;
			// send an interrupt
			m_JalreRo.SetSRQStatus(SRQ_STATUS.ERROR);
		}

		/// <summary>
		/// This function returns an error on the error stack
		/// </summary>
		/// <returns></returns>
		private CIO_ERROR GetError()
		{

			// determine if there are any errors
			m_ErrIndex--;
			// if pointer is < 0, return 0
			if (m_ErrIndex < 0)
			{
				// save pointer on first spot (just in case)
				m_ErrIndex = 0;
				m_ErrBuff[0] = CIO_ERROR.NONE;
				// return there are no errors
				return CIO_ERROR.NONE;
			}
			return m_ErrBuff[m_ErrIndex];
		}

		/// <summary>
		/// This function returns *IDN with information about this device
		/// </summary>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetIdentity(ref string resp)
		{
			switch (m_Interface.CmdCompatibility)
			{
				case CIO_CMD_COMPAT.CMDS_3800:
					resp = "3800 Chamber Controller";
					break;
				case CIO_CMD_COMPAT.CMDS_7800:
					resp = "7800 CHAMBER CONTROLLER";
					break;
				default:
					resp = "8200+ Chamber Controller";
					break;
			}
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function returns *IDN? with more detail on the device
		/// </summary>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetIdentityFull(ref string resp)
		{
			switch (m_Interface.CmdCompatibility)
			{
				case CIO_CMD_COMPAT.CMDS_3800:
					resp = "3800 Chamber Controller";
					break;
				case CIO_CMD_COMPAT.CMDS_7800:
					resp = "7800 CHAMBER CONTROLLER";
					break;
				default:
					string type = m_JalreRo.m_strNetDescription;
					if (type.Length == 0)
						type = "8200+ Chamber Controller";
					resp = string.Format("Zalverel Industries, {0}:8200+, {1}, {2}", type,
						m_JalreRo.m_nSerialNum, Globalization.Lang.GetString("VERSION"));
					break;
			}
			return CIO_CMD_TYPE.QUERY;
		}

		private CIO_CMD_TYPE io_GetDescription(ref string resp)
		{
			resp = m_JalreRo.m_strNetDescription;
			if (resp.Length == 0)
				resp = "8200+ Chamber Controller";
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function returns the alarm status of the selected channel
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetAlarmStatus(int ch, ref string resp)
		{

			// see if ch is one of the normal channels
			if ((ch < 1) || (ch > 8))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// return the count

			resp = String.Format("{0:D}", m_JalreRo.m_AlarmStatus[ch - 1]);
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function sets the AUX event On/Off for the selected 4800 AUX output (8200+ standard code)
		/// </summary>
		/// <param name="gp"></param>
		/// <param name="aux"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_SetAuxEvent(int gp, int aux)
		{

			// check for valid parameters
			if ((gp < 1) || (gp > 2))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// if not in RP or HP mode, set event based on current aux event
			CIO_CMD_TYPE ret;
			if ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM) || (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.IDLE))
			{
				for (int i = 0; i < 8; i++)
				{
					if (gp == 1)
						m_JalreRo.m_ManModeOptions.aux[i] = !((aux & (1 << i)) == 0);
					else
						m_JalreRo.m_ManModeOptions.aux[i + 8] = !((aux & (1 << i)) == 0);
				}
				// update the display
				m_MainForm.PostMessage(MAINFORM_MSG.UPDATE_MANMODE, 0, 0);
				ret = CIO_CMD_TYPE.OPERATION;
			}
			else if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
			{
				for (int i = 0; i < 8; i++)
				{
					if (gp == 1)
						m_JalreRo.m_CurInterval.m_bAux[i] = !((aux & (1 << i)) == 0);
					else
						m_JalreRo.m_CurInterval.m_bAux[i + 8] = !((aux & (1 << i)) == 0);
				}
				ret = CIO_CMD_TYPE.OPERATION;
			}
			else	// ILLEGAL, NOT VALID MODE
			{
				SetError(CIO_ERROR.ILLEGAL_MODE);
				ret = CIO_CMD_TYPE.ILLEGAL;
			}
			// finish
			return ret;
		}

		/// <summary>
		/// This function returns the AUX event for the selected 4800 AUX output (8200+ standard code)
		/// </summary>
		/// <param name="gp"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetAuxEvent(int gp, ref string resp)
		{

			if ((gp < 1) || (gp > 2))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// return results based on integer   	   
			if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850)
				resp = string.Format("+{0:D4}", ((gp == 1) ? m_JalreRo.m_RTParams.auxOneOut : m_JalreRo.m_RTParams.auxTwoOut));
			else
				resp = String.Format("{0:D}", ((gp == 1) ? m_JalreRo.m_RTParams.auxOneOut : m_JalreRo.m_RTParams.auxTwoOut));
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function sets the AUX event On/Off for the selected  4800 AUX output's 4 bit bytes
		/// </summary>
		/// <param name="gp"></param>
		/// <param name="aux"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_Set4800AuxEvt(int gp, int aux)
		{

			// check for valid parameters
			if ((gp < 1) || (gp > 3))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// if not in RP or HP mode, set event based on current aux event
			if ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM) || (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.IDLE))
			{
				for (int i = 0; i < 4; i++)
				{
					if (gp == 1)
						m_JalreRo.m_ManModeOptions.aux[i] = !((aux & (1 << i)) == 0);
					else if (gp == 2)
						m_JalreRo.m_ManModeOptions.aux[i + 4] = !((aux & (1 << i)) == 0);
					else if (gp == 3)
						m_JalreRo.m_ManModeOptions.aux[i + 8] = !((aux & (1 << i)) == 0);
				}
			}
			else if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
			{
				for (int i = 0; i < 4; i++)
				{
					if (gp == 1)
						m_JalreRo.m_CurInterval.m_bAux[i] = !((aux & (1 << i)) == 0);
					else if (gp == 2)
						m_JalreRo.m_CurInterval.m_bAux[i + 4] = !((aux & (1 << i)) == 0);
					else if (gp == 3)
						m_JalreRo.m_CurInterval.m_bAux[i + 8] = !((aux & (1 << i)) == 0);
				}
			}
			else	// ILLEGAL, NOT VALID MODE
			{
				SetError(CIO_ERROR.ILLEGAL_MODE);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// return
			return CIO_CMD_TYPE.OPERATION;
		}

		/// <summary>
		/// This function returns the AUX event for the selected 4800 AUX output's 4 bit bytes
		/// </summary>
		/// <param name="gp"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_Get4800AuxEvt(int gp, ref string resp)
		{

			if ((gp < 1) || (gp > 3))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// create the response used for standard 8200+ 
			int aux;
			if (gp == 1)
			{
				aux = m_JalreRo.m_RTParams.auxOneOut & 0x0F;
				resp = aux.ToString("+0000;-0000");
			}
			else if (gp == 2)
			{
				aux = (m_JalreRo.m_RTParams.auxOneOut >> 4) & 0x0F;
				resp = aux.ToString("+0000;-0000");
			}
			else if (gp == 3)
			{
				aux = m_JalreRo.m_RTParams.auxTwoOut & 0x0F;
				resp = aux.ToString("+0000;-0000");
			}
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function returns the units of the selected channel
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetChannelUnits(int ch, ref string resp)
		{
			string chUnits = "";
			if (ch < 1 || ch > 28)
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// 4800 has weird return values, return % for 2800: digital no longer supported
			char units;
			// Note input validation earlier code checks range
			if (m_Interface.CmdCompatibility == default(CIO_CMD_COMPAT))
				chUnits = m_JalreRo.m_AIConfig[ch - 1].units;
			else if ((ch >= 1) && (ch <= 8))
				chUnits = m_JalreRo.m_AIConfig[ch - 1].units;
			else if ((ch >= 9) && (ch <= 16))
				chUnits = m_JalreRo.m_AIConfig[ch + 3].units;
			// units
			if ((chUnits == "°C") || (chUnits == "°F"))
				units = chUnits[1];
			else if (chUnits.Length >= 1)
				units = chUnits[0];
			else
				units = ' ';

			// Convert to character
			if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
				resp = ((byte)units).ToString("+0000;-0000");
			else
				resp = units.ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function returns the A/D configuration of the selected channel
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetChannelCfg(int ch, ref string resp)
		{
			int configVal = 0;
			if ((ch < 1) || (ch > 28))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// determine channel configuration
			switch (m_JalreRo.m_AIConfig[ch - 1].nType)
			{
				case 0:
					configVal = 0;
					break;
				case 1:
				case 10:
					if (m_JalreRo.m_AIConfig[ch - 1].nPTCStatus == JalreRo.CTRLTYPE.LOAD)
						configVal = 5;
					else
						configVal = 2;
					break;
				case 2:
					configVal = 1;
					break;
				case 3:
				case 4:
					configVal = 4;
					break;
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 11:
				case 12:
				case 15:
					configVal = 3;
					break;
			}
			// return the results
			resp = configVal.ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function returns the run time for the selected channel
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetChannelRunTime(int ch, ref string resp)
		{
			// see if ch is one of the normal channels
			if ((ch < 1) || (ch > 8))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// return the count

			resp = m_JalreRo.m_ChRunTimer[ch - 1].ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function returns the status of each channel
		/// </summary>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetChannelStatus(ref string resp)
		{
			// create a bitwise number based on which channels are shown...no matter if it's 4800 or not.
			ushort chShown = 0;
			ushort chUsed = 0;
			for (byte i = 0; i < 8; i++)
			{
				if (m_JalreRo.m_bActChannels[i])
					chShown = (ushort)(chShown | (byte)(1 << i));
				if (m_JalreRo.m_AIConfig[i].nType != 0)
					chUsed = (ushort)(chUsed | (byte)(1 << i));
			}
			// return the results
			ushort results = (ushort)((chUsed << 8) | chShown);
			resp = results.ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function sets the communication status
		/// </summary>
		/// <param name="status"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_SetCommStatus(byte status)
		{
			// is bit 0 set? = Send ACK after interval commands are received, not after they are completed
			m_Interface.SendAck = !((status & 0x01) == 0);
			switch (m_Interface.Interface)
			{
				case COMM_INTERFACE.TCP:
					m_JalreRo.m_CompIO.ipSendAck = m_Interface.SendAck;
					break;
				case COMM_INTERFACE.RS232:
					m_JalreRo.m_CompIO.b232SendAck = m_Interface.SendAck;
					break;
			}
			// return
			return CIO_CMD_TYPE.OPERATION;
		}

		/// <summary>
		/// This function returns the comm status
		/// </summary>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetCommStatus(ref string resp)
		{
			byte status = 0;
			// is bit 0 set? = Send ACK after interval commands are received, not after they are completed
			if (m_Interface.SendAck)
				status |= 0x01;
			// return to the user
			resp = status.ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function gets the version of the CM in the chosen chamber
		/// </summary>
		/// <param name="cm"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetCMVersion(int cm, ref string resp)
		{
			// check parameters
			if ((cm < 1) || (cm > 4))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// if version is empty, then there is none
			if (m_TickLoop.TBus.m_strCMVersion[cm - 1] == "")
				resp = "None";
			// else return results
			else
				resp = m_TickLoop.TBus.m_strCMVersion[cm - 1];
			// return
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function gets the name of the selected channel (no more than 8 chars!)
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetChannelName(int ch, ref string resp)
		{
			if ((ch < 1) || (ch > 28))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// return the name, it is not necessary to check the channels properly because of earlier bounds checking
			if (m_Interface.CmdCompatibility == default(CIO_CMD_COMPAT))
				resp = m_JalreRo.m_AIConfig[ch - 1].name;
			else if ((ch >= 1) && (ch <= 8))
				resp = m_JalreRo.m_AIConfig[ch - 1].name.Substring(0, Math.Min(8, m_JalreRo.m_AIConfig[ch - 1].name.Length));
			else if ((ch >= 9) && (ch <= 16))
				resp = m_JalreRo.m_AIConfig[ch + 3].name.Substring(0, Math.Min(8, m_JalreRo.m_AIConfig[ch + 3].name.Length));
			// finish
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function returns the options that were configured for the current chamber
		/// </summary>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetConfiguredOptions(ref string resp)
		{
			byte options_1 = 0, options_2 = 0, options_3 = 0;
			int configOptions = 0;
			// loop through all options available and create byte for communication
			if (m_JalreRo.m_SPDConfig.ptc)
				options_1 |= 0x01;
			if (m_JalreRo.m_SPDConfig.humidity)
				options_1 |= 0x02;
			if (m_JalreRo.m_SPDConfig.loHum)
				options_1 |= 0x04;
			if (m_JalreRo.m_SPDConfig.altitude)
				options_1 |= 0x08;
			if (m_JalreRo.m_SPDConfig.purge)
				options_1 |= 0x10;
			if (m_JalreRo.m_SPDConfig.cascade)
				options_1 |= 0x20;
			if (m_JalreRo.m_SPDConfig.powerSave)
				options_1 |= 0x40;
			if (m_JalreRo.m_SPDConfig.xdrInst)
				options_2 |= 0x01;
			if (m_JalreRo.m_SPDConfig.waterLev)
				options_2 |= 0x02;
			if (m_JalreRo.m_SPDConfig.taStop)
				options_2 |= 0x04;
			if (m_JalreRo.m_SPDConfig.killTB)
				options_2 |= 0x08;
			if (m_JalreRo.m_SPDConfig.retroEnabled != 0)
				options_2 |= 0x20;
			// set on/off based on chamber feature
			if (m_JalreRo.m_SPDConfig.seChamber)
				options_3 |= 0x02;
			else
				options_3 |= 0x01;
			if (m_JalreRo.m_SPDConfig.sysMon)
				options_3 |= 0x04;
			if (m_JalreRo.m_SPDConfig.sysMonStop)
				options_3 |= 0x08;
			// combine for 3 byte result
			configOptions = ((options_3 << 16) | (options_2 << 8) | options_1);
			// return
			resp = configOptions.ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function gets what channels are being displayed
		/// </summary>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetDisplayedChans(ref string resp)
		{
			// form a bitwise number based whether or not the channels are being shown
			byte chShown = 0;
			for (int i = 0; i < 4; i++)
			{
				if (m_JalreRo.m_bActChannels[i])
					chShown = (byte)(chShown | (byte)(1 << i));
			}
			// finish
			resp = chShown.ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function retrieves information about DRC...we return the information
		/// as soon as we find a chamber configured for DRC that has active pump or compressor.  Simulation mode requires
		/// us to return information from whatever chamber we're at.
		/// </summary>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetDRCInfo(ref string resp)
		{
			// N.B.  Very limited info here because we only have 1 chamber. Ordinarily
			// we would check the card entries for matching chamber number.
			string first5 = "", last5 = "";
			first5 = String.Format("{0:F}, {1:F},", m_JalreRo.m_DRC.bpPressureSetpoint, m_JalreRo.m_DRC.bpPressure);
			last5 = String.Format("{0:F}, {1:F}", m_JalreRo.m_DRC.saturationSetpoint[0], m_JalreRo.m_DRC.avgSuctionPressure[0]);
			// finish
			resp = first5 + last5;
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function sets the deviation of a given channel
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="dev"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_SetDeviation(int ch, float dev)
		{
			// check parameters
			if ((ch < 1) || (ch > 8))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// RM MODE
			if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM || m_JalreRo.GetRunMode() == JalreRo.RUNMODE.IDLE)
			{
				// if not in RP or HP mode, set event based on current aux event
				m_JalreRo.m_ManModeParams[ch - 1].dev = dev;
				// update the display
				m_MainForm.PostMessage(MAINFORM_MSG.UPDATE_MANMODE, 1, ch - 1);
			}
			// HP MODE
			else if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
			{
				// ok, unlocked in a dwell segment, it is necessary to now set the interval of the current program
				m_JalreRo.m_CurInterval.m_fDeviation[ch - 1] = dev;
			}
			else	// ILLEGAL
			{
				SetError(CIO_ERROR.ILLEGAL_MODE);
				return CIO_CMD_TYPE.ILLEGAL;
			}

			// return
			return CIO_CMD_TYPE.OPERATION;
		}

		/// <summary>
		/// This function returns the deviation of a given channel
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetDeviation(int ch, ref string resp)
		{
			if ((ch < 1) || (ch > 8))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// if 5200 compatible, return an integer
			if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_5200)
			{
				if (m_JalreRo.m_RTParams.dev[ch - 1] <= 0.0F)
				{
					float d;
					d = (m_JalreRo.m_RTParams.dev[ch - 1] - (-25.0F)) / (25.0F) * (32767);
					resp = d.ToString("+####0");
				}
				else
				{
					float d;
					d = (m_JalreRo.m_RTParams.dev[ch - 1] - 0.0F) / (25.0F) * (32753) + (32767);
					resp = d.ToString("+####0");
				}
			}
			else
				resp = m_JalreRo.m_RTParams.dev[ch - 1].ToString("#0.0");
			// finish
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function gets the digital input status of all cards configured
		/// from cm1 thru card2
		/// </summary>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetDigitalInputStatus(ref string resp)
		{
			// combine the requested data
			uint temp = 0;
			for (int i = 0; i < 4; i++)
			{
				temp |= ((m_JalreRo.m_nInputStatus[i][0] & 0x3Fu) << (6 * i));
			}
			// make return
			resp = temp.ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function gets the digital output status for the selected CM
		/// </summary>
		/// <param name="cm"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetDigitalOutputStatus(int cm, ref string resp)
		{
			// check parameters
			if ((cm < 0) || (cm > 3))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// make return
			resp = m_JalreRo.m_DigOutputStatus[cm].ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function gets a listing of all the .mzp files as well as the subdirectories
		/// in the directory that was passed to this command.
		/// </summary>
		/// <param name="strDir"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetDirectoryListing(ref string strDir, ref string resp)
		{
			// are we done?
			bool doneFileitem = false;
			string dirName;
			// verify the directory...should be a relative path, make the dir based on using the
			// user path as the base
			if (!strDir.EndsWith("\\"))
				strDir += "\\";
			if (strDir == "\\")
				dirName = m_JalreRo.UserPath;
			else
			{
				if (strDir.StartsWith("\\"))
					strDir = strDir.Remove(0, 1);
				dirName = m_JalreRo.UserPath + strDir;
			}
			// if this isn't the same directory as last time, reset submenu back to 0
			if (strDir != strCurPath)
			{
				fileCount = 0;
				strCurPath = strDir;
			}
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dirName);
			try
			{
				if (!HasParentSegment(strDir) && di.Exists)
				{
					System.IO.FileSystemInfo[] sysInfo = di.GetFileSystemInfos();
					if (sysInfo != null)
					{
						doneFileitem = false;
						while (doneFileitem == false)
						{
							if (fileCount > sysInfo.Length - 1)
								break;
							System.IO.DirectoryInfo dInfo;
							System.IO.FileInfo fInfo;
							if (sysInfo[fileCount] is System.IO.DirectoryInfo)
							{
								dInfo = (System.IO.DirectoryInfo)sysInfo[fileCount];
								resp = String.Format("{0:S},{1:D}", dInfo.Name, -2);
								fileCount++;
								doneFileitem = true;
								return CIO_CMD_TYPE.QUERY;
							}
							else if (sysInfo[fileCount] is System.IO.FileInfo)
							{
								fInfo = (System.IO.FileInfo)sysInfo[fileCount];
								if (fInfo.Name.ToLower().EndsWith(".mzp"))
								{
									int iNumIntervals = 0;
									iNumIntervals = Programming.Profile.GetNumIntervals(fInfo.FullName);
									resp = String.Format("{0:S},{1:D}", fInfo.Name, iNumIntervals);
									doneFileitem = true;
									fileCount++;
									return CIO_CMD_TYPE.QUERY;
								}
								else
									fileCount++;
							}
						}
					}
				}
			}
			catch
			{
				doneFileitem = false;
			}
			// we're done
			resp = String.Format("{0:S},{1:D}", "No More Files", -1);
			fileCount = 0;
			strCurPath = "";
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function determines if a relative path contains a parent directory segment
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		private static bool HasParentSegment(string path)
		{
			foreach (string part in path.Split('\\', '/'))
			{
				string p = part.Trim();
				if (p.Length >= 2 && p.Trim('.').Length == 0)
					return true;
			}
			return false;
		}

		/// <summary>
		/// This function returns the reference type for the selected channel
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetChannelRefType(int ch, ref string resp)
		{
			if ((ch < 1) || (ch > 28))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// determine the reference assigned to the channel
			int refAssigned = m_JalreRo.m_AIConfig[ch - 1].nRefPV;
			resp = m_JalreRo.m_AIConfig[refAssigned].nType.ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function returns the type of the reference
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetChannelType(int ch, ref string resp)
		{
			if ((ch < 1) || (ch > 48))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			resp = m_JalreRo.m_AIConfig[ch - 1].nType.ToString();
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function returns the channel type like the 4800 would
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_Get4800ChType(int ch, ref string resp)
		{
			if ((ch < 1) || (ch > 28))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}

			int nType = 0;
			switch (m_JalreRo.m_AIConfig[ch - 1].nType)
			{
				case 0:     // IS_NOT_CONFIG
					nType = 0x00;
					break;
				case 1:		// IS_PT100
					nType = 0x02;
					break;
				case 2:		// IS_THERMOCOUPLE
					nType = 0x01;
					break;
				case 3:		// IS_PT100x3
					nType = 0x04;
					break;
				case 4:		// IS_THERMOCOUPLEx3
					nType = 0x04;
					break;
				case 5:		// IS_HUMIDITY
					nType = 0x03;
					break;
				case 6:		// IS_4_20MA
					nType = 0x08;
					break;
				case 7:		// IS_2_10VDC
					nType = 0x03;
					break;
				case 8:		// IS_N2_PRESS
					nType = 0x03;
					break;
				case 9:		// IS_0_10VDC
					nType = 0x08;
					break;
				case 10:	// IS_PT100E
					nType = 0x02;
					break;
				case 11:	// IS_LIN_RESIST
					nType = 0x03;
					break;
				case 12:	// IS_LIN_PRESS
					nType = 0x03;
					break;
			}
			// return results based on integer
			resp = nType.ToString("+0000;-0000");
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function sets the final value of a dwell segment
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="val"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_SetFinalVal(int ch, float val)
		{
			// check parameters
			if ((ch < 1) || (ch > 8))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// HP MODE
			if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
			{
				// ok, unlocked in a dwell segment, it is necessary to now set the interval of the current program
				m_JalreRo.m_CurInterval.m_fFinalVal[ch - 1] = val;
			}
			else	// ILLEGAL
			{
				SetError(CIO_ERROR.ILLEGAL_MODE);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// return
			return CIO_CMD_TYPE.OPERATION;
		}

		/// <summary>
		/// This function gets the final value of the selected channel, if in RP or HP mode, get
		/// the current active interval final value, else return the manual setpoint
		/// </summary>
		/// <param name="ch"></param>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetFinalVal(int ch, ref string resp)
		{
			if ((ch < 1) || (ch > 8))
			{
				SetError(CIO_ERROR.ILLEGAL_CHAN);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// RP or HP MODE, use final value from the current interval
			if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP || m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
			{
				// first get value
				float val = m_JalreRo.m_RTParams.finalvalue[ch - 1];
				// convert if compatibility mode is 4800f
				if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
					val = m_JalreRo.CelToFar(val, (byte)(ch - 1), true, true);
				// send the results in proper format
				if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800) ||
					(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800) ||
					(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850) ||
					(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) ||
					(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
					resp = val.ToString("+000.0;-000.0");
				else
					resp = val.ToString("####0.0");
			}
			else		// RM MODE!!!
			{
				// first get value
				float val = m_JalreRo.m_ManModeParams[ch - 1].newSetPt;
				// convert if compatibility mode is 4800f
				if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
					val = m_JalreRo.CelToFar(val, (byte)(ch - 1), true, true);
				// send the results in proper format
				if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800) ||
					(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800) ||
					(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850) ||
					(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) ||
					(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
					resp = val.ToString("+000.0;-000.0");
				else
					resp = val.ToString("####0.0");
			}
			// return
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function locks the current interval based on the mode
		/// </summary>
		/// <returns></returns>
		private CIO_CMD_TYPE io_Hold()
		{
			// HP or RP mode
			if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP || m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
				m_JalreRo.Run(JalreRo.RUNMODE.HP);
			// HM or RM mode
			else if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM || m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM)
				m_JalreRo.Run(JalreRo.RUNMODE.HM);
			else	// ILLEGAL
			{
				SetError(CIO_ERROR.ILLEGAL_MODE);
				return CIO_CMD_TYPE.ILLEGAL;
			}
			// return
			return CIO_CMD_TYPE.OPERATION;
		}

		/// <summary>
		/// This function returns the error on the current errer stack
		/// </summary>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetError(ref string resp)
		{
			// return the error on the last stack of error
			CIO_ERROR error = GetError();
			resp = ((int)error).ToString();
			if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
				resp = ((int)error).ToString("+0000");
			return CIO_CMD_TYPE.QUERY;
		}

		/// <summary>
		/// This function returns the index of the current interval
		/// </summary>
		/// <param name="resp"></param>
		/// <returns></returns>
		private CIO_CMD_TYPE io_GetIntervalNumber(ref string resp)
		{
			// return the the current interval
			if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) ||
				(m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
				resp = m_JalreRo.m_CurInterval.m_nIndex.ToString("+0000");
			else
				resp = m_JalreRo.m_CurInterval.m_nIndex.ToString();
			return CIO_CMD_TYPE.QUERY;
		}
	}
}
