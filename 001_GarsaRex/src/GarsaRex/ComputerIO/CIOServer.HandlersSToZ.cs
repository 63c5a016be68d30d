/*
 * Serves the remote-command side of the instrument: each io_ method handles one parsed command
 * against the shared JalreRo state and returns OPERATION for an action, QUERY when it fills a
 * response string, or ILLEGAL after recording an error through SetError. Channel numbers arrive
 * 1-based and become 0-based indexes. Many replies are formatted differently depending on
 * m_Interface.CmdCompatibility, so one stored value can answer several legacy command sets. Other
 * commands reach the main form by posted messages, flag the tick loop, start background threads,
 * or render the shared graph cache into a PNG file through GeneratePNG.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Xml.XPath;
using GarsaRex.Globalization;
using GarsaRex.Controls;

namespace GarsaRex.ComputerIO
{
    partial class CIOServer
    {
        #region << set >>

        /// <summary>
        /// Accepts channels 1–8, which map to index 0–7. A channel whose control type is AIR is
        /// rejected while ptcEnabled is set. Otherwise the setpoint can only change in RM, HM or
        /// STOP mode; any other run mode gives ILLEGAL_MODE.
        /// </summary>
        private CIO_CMD_TYPE io_SetSetPoint(int ch, float sp)
        {
            if (ch < 1 || ch > 8)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            else
            {
                if (m_JalreRo.m_RTParams.ptcEnabled && m_JalreRo.GetAICtrlType((byte)(ch - 1)) == JalreRo.CTRLTYPE.AIR)
                {
                    SetError(CIO_ERROR.ILLEGAL_MODE);
                    return CIO_CMD_TYPE.ILLEGAL;
                }
                else if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM ||
                    m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM ||
                    m_JalreRo.GetRunMode() == JalreRo.RUNMODE.STOP)
                {
                    // The manual-mode setpoint is always updated; the legacy command sets below
                    // also write the active setpoint and clear both ramp rates, so the new value
                    // takes effect at once with no ramp.
                    m_JalreRo.SetMMNewSP((byte)(ch - 1), sp);
                    if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800 ||
                        m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800 ||
                        m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_5200 ||
                        m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850 ||
                        m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                        m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
                    {
                        m_JalreRo.SetSP((byte)(ch - 1), sp);
                        m_JalreRo.SetMMRampRate((byte)(ch - 1), 0.0f);
                        m_JalreRo.SetRR((byte)(ch - 1), 0.0f);
                    }

                    // With 5200 compatibility, setting a setpoint from STOP or HM also starts a
                    // manual run; in RM the run is simply re-issued so the new setpoint is picked
                    // up.
                    if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM ||
                        m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_5200)
                        m_JalreRo.Run(JalreRo.RUNMODE.RM);

                    // The manual-mode screen is told which 0-based channel changed so it can
                    // refresh its setpoint display.
                    m_MainForm.PostMessage(MAINFORM_MSG.UPDATE_MANMODE,
                        (int)MANMODE_MSG.SETPOINT, ch - 1);
                }
                else
                {
                    SetError(CIO_ERROR.ILLEGAL_MODE);
                    return CIO_CMD_TYPE.ILLEGAL;
                }
            }

            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Always answers "0", whatever the error state.
        /// </summary>
        private CIO_CMD_TYPE io_ASTError(ref string resp)
        {
            resp = "0";
            return CIO_CMD_TYPE.QUERY;
        }
        #endregion

        #region << get >>

        /// <summary>
        /// Reads the stored setpoint and formats it for the active command set. The F variants
        /// convert it to Fahrenheit first; for example, with 4800 compatibility a setpoint of 25.5
        /// becomes "+025.5" and -5 becomes "-005.0".
        /// </summary>
        private CIO_CMD_TYPE io_GetSetPoint(int ch, ref string resp)
        {
            if (ch < 1 || ch > 8)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            else
            {
                float spval = m_JalreRo.GetSP((byte)(ch - 1));
                if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
                {
                    spval = m_JalreRo.CelToFar(spval, (byte)(ch - 1), true, true);
                }

                if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800 ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800 ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850 ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
                {
                    resp = spval.ToString("+000.0;-000.0");
                }
                else if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_5200)
                {
                    // The 5200 set does its own conversion, driven by the current scale symbol
                    // rather than by the command set, and ignores spval.
                    float fnum;

                    if (m_JalreRo.m_chTempChar == 'F')
                    {
                        fnum = m_JalreRo.CelToFar(m_JalreRo.GetSP((byte)(ch - 1)), (byte)(ch - 1), true);
                    }
                    else
                    {
                        fnum = m_JalreRo.GetSP((byte)(ch - 1));
                    }

                    // Positive values get a leading plus and no padding, so 25 becomes "+25.0".
                    resp = fnum.ToString("+######0.0;-#######0.0");
                }
                else
                {
                    resp = spval.ToString("#####0.0");
                }
            }

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Same three-way formatting as the other legacy queries: a status of 5 gives "+0005" for
        /// the 4800-style sets, "+5" for 5200, and plain "5" otherwise.
        /// </summary>
        private CIO_CMD_TYPE io_GetSRQStatus(ref string resp)
        {
            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
            {
                resp = m_JalreRo.GetSRQStatus().ToString("+0000;-0000");
            }
            else if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_5200)
            {
                resp = m_JalreRo.GetSRQStatus().ToString("+####0;#####0");
            }
            else
            {
                resp = m_JalreRo.GetSRQStatus().ToString();
            }

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// The mask is stored as given, with no check of which bits are set.
        /// </summary>
        private CIO_CMD_TYPE io_SetSRQMask(byte mask)
        {
            m_JalreRo.m_CompIO.srqm = mask;

            return CIO_CMD_TYPE.OPERATION;
        }

        private CIO_CMD_TYPE io_GetSRQMask(ref string resp)
        {
            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
            {
                resp = m_JalreRo.m_CompIO.srqm.ToString("+0000;-0000");
            }
            else if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_5200)
            {
                resp = m_JalreRo.m_CompIO.srqm.ToString("+####0;#####0");
            }
            else
            {
                resp = m_JalreRo.m_CompIO.srqm.ToString();
            }

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Maps the run mode onto a numeric status code: STOP 0, RP 1, HP 2, RM 16, HM 32. Any
        /// other mode also reports 0.
        /// </summary>
        private CIO_CMD_TYPE io_GetStatus(ref string resp)
        {
            byte status_code = 0;

            switch (m_JalreRo.GetRunMode())
            {
                case JalreRo.RUNMODE.STOP: status_code = 0; break;
                case JalreRo.RUNMODE.RP: status_code = 1; break;
                case JalreRo.RUNMODE.HP: status_code = 2; break;
                case JalreRo.RUNMODE.RM: status_code = 16; break;
                case JalreRo.RUNMODE.HM: status_code = 32; break;
            }
            resp = status_code.ToString();

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Stops only when something is running, recording the computer-I/O stop code as the cause.
        /// </summary>
        private CIO_CMD_TYPE io_Stop()
        {
            if (m_JalreRo.GetRunMode() != JalreRo.RUNMODE.STOP)
                m_JalreRo.Stop(JalreRo.STOPCODE.COMPUTERIO);

            return CIO_CMD_TYPE.OPERATION;

        }

        /// <summary>
        /// Reports only the flags of the first thermal alarm, as a decimal number.
        /// </summary>
        private CIO_CMD_TYPE io_GetThermAlarmFlags(ref string resp)
        {
            byte flags = 0;
            flags = (byte)m_JalreRo.m_chTAFlags[0];
            resp = flags.ToString();
            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Writes the configuration of the first thermal alarm only. Setting SendThermAlarm on the
        /// tick loop flags the changed configuration for sending.
        /// </summary>
        private CIO_CMD_TYPE io_SetThermAlarmData(int low, int high, byte mute, byte warn, byte nuis, byte reset)
        {
            m_JalreRo.m_TAConfig[0].lowLimit = low;
            m_JalreRo.m_TAConfig[0].highLimit = high;
            m_JalreRo.m_TAConfig[0].muteTime = mute;
            m_JalreRo.m_TAConfig[0].warningBand = warn;
            m_JalreRo.m_TAConfig[0].nuisanceAlarmTime = nuis;
            m_JalreRo.m_TAConfig[0].resetMode = reset;

            m_TickLoop.SendThermAlarm = true;
            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Builds ten comma-separated fields for the first alarm, in this order: temperature, low
        /// limit, high limit, maximum excursion, mute time, warning band, nuisance alarm time,
        /// reset mode, state, flags.
        /// </summary>
        private CIO_CMD_TYPE io_GetThermAlarmData(ref string resp)
        {
            string addStr1, addStr2, addStr3, addStr4;
            addStr1 = String.Format("{0:D},{1:D},{2:D},", m_JalreRo.m_nTATemp[0], m_JalreRo.m_TAConfig[0].lowLimit, m_JalreRo.m_TAConfig[0].highLimit);
            addStr2 = String.Format("{0:D},{1:D},{2:D},", m_JalreRo.m_nTAMaxExcursion[0], m_JalreRo.m_TAConfig[0].muteTime, m_JalreRo.m_TAConfig[0].warningBand);
            addStr3 = String.Format("{0:D},{1:D},", m_JalreRo.m_TAConfig[0].nuisanceAlarmTime, m_JalreRo.m_TAConfig[0].resetMode);
            addStr4 = String.Format("{0:D},{1:D}", m_JalreRo.m_chTAState[0], m_JalreRo.m_chTAFlags[0]);
            resp = addStr1;
            resp += addStr2;
            resp += addStr3;
            resp += addStr4;
            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Packs bus presence into a bitmask: bits 0–3 mark CM modules 0–3 and bits 4–7 mark TA
        /// modules 0–3. For example, CM 0 plus TA 1 gives 1 + 32 = 33.
        /// </summary>
        private CIO_CMD_TYPE io_GetTBusDevices(ref string resp)
        {
            int devices = 0;

            for (int i = 0; i < 4; i++)
            {
                if (m_TickLoop.TBus.m_bCM[i])
                    devices |= 1 << i;
                if (m_TickLoop.TBus.m_bTA[i])
                    devices |= 1 << (4 + i);
            }

            resp = devices.ToString();
            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Thermal alarm numbers are 1–4 and map to index 0–3.
        /// </summary>
        private CIO_CMD_TYPE io_GetThermAlarmTemperature(int ta, ref string resp)
        {
            if (ta < 1 || ta > 4)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            resp = m_JalreRo.m_nTATemp[ta - 1].ToString();
            return CIO_CMD_TYPE.QUERY;
        }

        private CIO_CMD_TYPE io_GetThermAlarmAnalog(int ta, ref string resp)
        {
            if (ta < 1 || ta > 4)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            // Formatted with at least one integer digit and exactly one decimal, so 3 becomes
            // "3.0".
            resp = m_JalreRo.m_fAAVal[ta - 1].ToString("#0.0");
            return CIO_CMD_TYPE.QUERY;
        }

        private CIO_CMD_TYPE io_GetThermAlarmAnalogUnits(int ta, ref string resp)
        {
            if (ta < 1 || ta > 4)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            resp = m_JalreRo.m_EAConfig[ta - 1].Units;
            // An empty or missing unit string is replaced by a single space, so the reply is never
            // empty.
            if (resp == null || resp.Length == 0)
                resp = " ";

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Answers "1" only when all three hold: the TA is present on the bus, its version is at
        /// least 0x100, and bit 1 of its AlarmConfig is set.
        /// </summary>
        private CIO_CMD_TYPE io_IsAnalogAlarm(int ta, ref string resp)
        {
            if (ta < 1 || ta > 4)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            if (m_TickLoop.TBus.m_bTA[ta - 1] &&
                m_TickLoop.TBus.m_TAVersion[ta - 1] >= 0x100 &&
                (m_JalreRo.m_EAConfig[ta - 1].AlarmConfig & 0x2) != 0)
            {
                resp = "1";
            }
            else
            {
                resp = "0";
            }

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Throttle can only be set in RM mode. When the channel's MANTHROT status bit is clear,
        /// the value is silently ignored and the command still reports OPERATION.
        /// </summary>
        private CIO_CMD_TYPE io_SetThrottle(int ch, float th)
        {
            if (ch < 1 || ch > 8)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM)
            {
                if ((m_JalreRo.m_ControlData[ch - 1].status & JalreRo.CTLSTATUS.MANTHROT) != 0)
                {
                    // Channel 1 keeps its throttle in a separate field; the other channels use the
                    // throttle in their control data.
                    if (ch == 1)
                    {
                        m_JalreRo.m_fChannelOneThrottle = th;
                    }
                    else
                    {
                        m_JalreRo.m_ControlData[ch - 1].throttle = th;
                    }
                }
            }
            else
            {
                SetError(CIO_ERROR.ILLEGAL_MODE);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            return CIO_CMD_TYPE.OPERATION;
        }

        private CIO_CMD_TYPE io_GetThrottle(int ch, ref string resp)
        {
            if (ch < 1 || ch > 8)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            else
            {
                if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800 ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800 ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850 ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
                {
                    // Displayed throttle with sign and padding, so 50 becomes "+050.0".
                    resp = m_JalreRo.GetDisplayThrottle((byte)(ch - 1)).ToString("+000.0;-000.0");
                }
                else if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_5200)
                {
                    // Maps the -100…+100 throttle range onto 13107…52428. For example, -100 gives
                    // 13107 and +100 gives 13107 + 39321 = 52428.
                    float fnum;
                    //equation: outnum = 13107 + 39321 * ((fnum +100)/200)
                    fnum = ((m_JalreRo.GetDisplayThrottle((byte)(ch - 1)) - -100.0f) / 200.0f * 39321.0f) + 13107.0f;
                    resp = fnum.ToString("+####0;#####0");
                }
                else
                {
                    resp = m_JalreRo.GetDisplayThrottle((byte)(ch - 1)).ToString("f1");
                }
            }

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Only allowed in HP mode. The new time is normalised into hours, minutes and seconds, and
        /// both program time totals are then shifted by the difference between the old and new
        /// remaining interval time.
        /// </summary>
        private CIO_CMD_TYPE io_SetIntervalTimeLeft(uint hr, uint min, uint sec)
        {
            if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
            {
                ulong oldTime = (ulong)m_JalreRo.m_CurInterval.m_nHoursLeft * 60 * 60;
                oldTime += (ulong)m_JalreRo.m_CurInterval.m_nMinutesLeft * 60;
                oldTime += (ulong)m_JalreRo.m_CurInterval.m_nSecondsLeft;
                // Overflow carries upward. For example, 0 h 90 min 75 s first becomes 0 h 91 min
                // 15 s, then 1 h 31 min 15 s.
                if (sec > 59)
                {
                    min += sec / 60;
                    sec = sec % 60;
                }

                if (min > 59)
                {
                    hr += min / 60;
                    min = min % 60;
                }
                m_JalreRo.m_CurInterval.m_nHoursLeft = (int)hr;
                m_JalreRo.m_CurInterval.m_nMinutesLeft = (int)min;
                m_JalreRo.m_CurInterval.m_nSecondsLeft = (int)sec;
                //adjust ProgramTime accordingly...
                ulong newTime = hr * 60 * 60;
                newTime += min * 60;
                newTime += sec;
                // For example, if 2:00:00 (7200 s) was left and 1:31:15 (5475 s) is set, both
                // totals drop by 1725 s.
                m_JalreRo.m_ProgramTime -= (uint)(oldTime - newTime);
                m_JalreRo.m_ProgramTimeLeft -= (uint)(oldTime - newTime);
            }
            else
            {
                SetError(CIO_ERROR.ILLEGAL_MODE);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            return CIO_CMD_TYPE.OPERATION;
        }

        private CIO_CMD_TYPE io_GetIntervalTimeLeft(ref string resp)
        {
            // Hours are not padded but minutes and seconds are, as in "1:05:09".
            resp = String.Format("{0:D}:{1:D2}:{2:D2}", m_JalreRo.m_CurInterval.m_nHoursLeft, m_JalreRo.m_CurInterval.m_nMinutesLeft, m_JalreRo.m_CurInterval.m_nSecondsLeft);
            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// A scale of 0 selects Celsius; every other value selects Fahrenheit.
        /// </summary>
        private CIO_CMD_TYPE io_SetTempScale(int scale)
        {
            if (scale == 0)
            {
                m_JalreRo.SetTempScaleSymbol('C');
            }
            else
            {
                m_JalreRo.SetTempScaleSymbol('F');
            }

            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Returns 1 for Fahrenheit and 0 for any other scale symbol.
        /// </summary>
        private CIO_CMD_TYPE io_GetTempScale(ref string resp)
        {
            uint scaleVal = 0;

            if (m_JalreRo.m_chTempChar == 'F')
            {
                scaleVal = 1;
            }

            resp = scaleVal.ToString();
            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// THERMD2 answers with the localized version string plus the last-write date of the
        /// executable. 7800 and 3800 return fixed strings, and any other command set leaves resp as
        /// it was passed in.
        /// </summary>
        private CIO_CMD_TYPE io_GetVersion(ref string resp)
        {
            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.THERMD2)
            {
                string version = Lang.GetString("VERSION");
                string filepath = m_JalreRo.ApplicationPath + "8200+.exe";
                DateTime date;
                try
                {
                    date = File.GetLastWriteTime(filepath);
                }
                catch (Exception e)
                {

                    // When the file date cannot be read, the query fails as a parser error instead
                    // of returning a version with no date.
                    Debug.WriteLine(e.ToString());
                    SetError(CIO_ERROR.PARSER);
                    return CIO_CMD_TYPE.ILLEGAL;
                }
                // D2 only sets a minimum width, so the year keeps all its digits.
                string datestring = String.Format(" {0:D2}/{1:D2}/{2:D2}", date.Month, date.Day, date.Year);

                resp = version + datestring;
            }
            else if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_7800)
            {
                resp = "V9-00-00 2 Apr 04";
            }
            else if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_3800)
            {
                resp = "V9.00 04/02/2004";
            }

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Each interface (GPIB, RS232, or anything else) has its own watchdog slot. Only 0 to 60
        /// is accepted.
        /// </summary>
        private CIO_CMD_TYPE io_Watchdog(int time)
        {
            int idx;

            if (m_Interface.Interface == COMM_INTERFACE.GPIB)
                idx = 0;
            else if (m_Interface.Interface == COMM_INTERFACE.RS232)
                idx = 1;
            else
                idx = 2;

            if (time < 0)
            {
                SetError(CIO_ERROR.VAL_LOW);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            if (time > 60)
            {
                SetError(CIO_ERROR.VAL_HIGH);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            m_JalreRo.m_nIOWatchDogTimeLeft[idx] = time;

            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Only the 7800 command set accepts this. The buffer is passed by ref because the "STOP"
        /// keyword and one optional following ';' are taken off it, so the rest of the buffer can
        /// be parsed as further commands.
        /// </summary>
        private CIO_CMD_TYPE io_RunStop(ref string in_buf)
        {
            if (m_Interface.CmdCompatibility != CIO_CMD_COMPAT.CMDS_7800)
            {
                return CIO_CMD_TYPE.ILLEGAL;
            }

            if (in_buf.Length > 0 && in_buf.ToUpper().StartsWith("STOP"))
            {
                in_buf = in_buf.Remove(0, 4);
                if (in_buf.Length > 0 && in_buf[0] == ';')
                    in_buf = in_buf.Remove(0, 1);
            }
            else
            {
                return CIO_CMD_TYPE.ILLEGAL;
            }

            // The stop itself is left to the main form, which is asked to switch to manual mode.
            m_MainForm.PostMessage (MAINFORM_MSG.GOTO_MANMODE, 0, 0);

            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Renders the graph cache to a PNG named after the requested size. A redraw is skipped
        /// when the same size was drawn less than 30 seconds ago; a negative elapsed time, for
        /// example after the clock was set back, also forces a redraw.
        /// </summary>
        private CIO_CMD_TYPE io_GetGraph(int x, int y)
        {
            DateTime now = DateTime.Now;
            bool cache = true;
            if (now - LastTimeHere < TimeSpan.FromSeconds(0) || now - LastTimeHere > TimeSpan.FromSeconds(30) ||
                LastX != x || LastY != y)
                cache = false;

            if (!cache)
            {
                using (Graph graph = new Graph())
                {
                    graph.Width = x;
                    graph.Height = y;
                    graph.RedrawGraphArea = true;

                    graph.m_DataPlots = m_MainForm.m_GraphCache.Data;
                    graph.m_RunModeDataPlots = m_MainForm.m_GraphCache.RunmodeData;
                    graph.m_Timestamps = m_MainForm.m_GraphCache.Timestamps;
                    graph.XMinDate = m_MainForm.m_GraphCache.Start;
                    graph.XMaxDate = m_MainForm.m_GraphCache.End;


                    graph.m_PlotColors = m_MainForm.m_GraphCache.PlotColors;

                    // maxValue and minValue hold the running maximum and minimum. Only plots
                    // whose input (index k / 2, so two plots per input) is not UNUSED count
                    // toward the Y range.
                    float maxValue = -9999999;
                    float minValue = 9999999;
                    for (int k = 0; k < graph.m_DataPlots.Length; k++)
                    {
                        if (m_JalreRo.m_AIConfig[k / 2].nType != (int)JalreRo.CH_TYPE.UNUSED)
                        {
                            for (int i = 0; i < graph.m_DataPlots[k].Count; i++)
                            {
                                if (graph.m_DataPlots[k][i] > maxValue)
                                    maxValue = graph.m_DataPlots[k][i];
                                if (graph.m_DataPlots[k][i] < minValue)
                                    minValue = graph.m_DataPlots[k][i];
                            }
                        }
                    }
                    // Five units of margin are added around the rounded extremes. For example, a
                    // maximum of 23.4 and a minimum of 18.6 give YMax 28 and YMin 14.
                    graph.YMax = (float)Math.Round(maxValue) + 5;
                    graph.YMin = (float)Math.Round(minValue) - 5;
                    GeneratePNG(m_JalreRo.WebPath + System.IO.Path.DirectorySeparatorChar + "Graph" + x.ToString() + "x" + y.ToString() + ".png", graph);
                }
                // The cache key is written only after a successful render.
                LastTimeHere = DateTime.Now;
                LastX = x;
                LastY = y;
            }

            return CIO_CMD_TYPE.QUERY;
        }


        /// <summary>
        /// Blocks the command thread for the 250 ms the buzzer sounds.
        /// </summary>
        private CIO_CMD_TYPE io_SoundBuzzer()
        {
            m_TickLoop.m_Buzzer.BuzzerOn();
            Thread.Sleep(250);
            m_TickLoop.m_Buzzer.BuzzerOff();
            m_TickLoop.m_Buzzer.BuzzerOff();
            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Blocks for two seconds with the backlight off. Nothing happens when not running on
        /// Windows CE.
        /// </summary>
        private CIO_CMD_TYPE io_TestBacklight()
        {
            if (GlobalMethods.IsWinCE())
            {
                GlobalMethods.Backlight_Off();
                Thread.Sleep(2000);
                GlobalMethods.Backlight_On();
            }
            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Deletes and recreates a test file on the USB disk. The stream from File.Create is closed
        /// at once so no handle stays open. Both outcomes return QUERY and write their text into
        /// the ref parameter.
        /// </summary>
        private CIO_CMD_TYPE io_TestUSB(ref string in_buff)
        {
            try
            {
                if (File.Exists("\\Hard Disk\\test.txt"))
                {
                    File.Delete("\\Hard Disk\\test.txt");
                }
                File.Create("\\Hard Disk\\test.txt").Close();
                in_buff="SUCCESS testing USB";

                return CIO_CMD_TYPE.QUERY;
            }
            catch
            {
                in_buff="FAILURE testing USB";
                return CIO_CMD_TYPE.QUERY;
            }
        }

        /// <summary>
        /// Local date and time as month/day/year followed by 24-hour time; D3 still prints the full
        /// year.
        /// </summary>
        private CIO_CMD_TYPE io_getFullTime(ref string resp)
        {
            DateTime now = DateTime.Now;
            string date = String.Format("{0:D2}/{1:D2}/{2:D3} ",now.Month,now.Day,now.Year);
            
            string time = String.Format("{0:D2}:{1:D2}:{2:D2}",now.Hour,now.Minute,now.Second);
           
            resp = date + time;
            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Expects "year-month-day-hour-minute-second", filled into a copy of the current local
        /// time. Parse or set failures are logged, and the command still reports OPERATION.
        /// </summary>
        private CIO_CMD_TYPE io_SetTime(string timeToSet)
        {

            string h = timeToSet;
            SYSTEMTIME time;
            string[] items = h.Split('-');
            GlobalMethods.GetLocalTime(out time);
            for(int i = 0; i < 10; i++)
            {
                try
                {
                    time.wYear = ushort.Parse(items[0]);
                    time.wMonth = ushort.Parse(items[1]);
                    time.wDay = ushort.Parse(items[2]);
                    time.wHour = ushort.Parse(items[3]);
                    time.wMinute = ushort.Parse(items[4]);
                    time.wSecond = ushort.Parse(items[5]);
                    time.wMilliseconds = 0;
                    GlobalMethods.SetLocalTime(ref time);
                }
                catch (Exception e)
                {
                    GlobalMethods.LogException(e);
                }
            }
            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Calibration runs on its own thread so the command returns at once.
        /// </summary>
        private CIO_CMD_TYPE io_TouchCal()
        {
            Thread thr = new Thread (new ThreadStart(this.TouchCalibrate));
            thr.Start();
            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// PASS means at least one CM module is present; each reply ends with a carriage return.
        /// </summary>
        private CIO_CMD_TYPE io_CheckForTBUS(ref string resp)
        {
            resp = "";
            for (int i = 0; i < 4; i++)
            {
                if (m_MainForm.m_TickLoop.TBus.m_bCM[i])
                {
                    resp = "PASS\r";
                }
            }
            if (!resp.Equals("PASS\r")){
                resp = "FAIL\r";
            }
            return CIO_CMD_TYPE.QUERY;
        }

        private void TouchCalibrate()
        {
            if (GlobalMethods.IsWinCE())
                GlobalMethods.TouchCalibrate();
        }

        /// <summary>
        /// Only on Windows CE: writes the TCP/IP registry values, flushes the registry so they
        /// persist, then saves the configuration.
        /// </summary>
        private CIO_CMD_TYPE io_staticIP()
        {
            if (GlobalMethods.IsWinCE())
            {
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Comm\\CPSW3G2\\Parms\\TcpIp", "EnableDHCP", 0);
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Comm\\CPSW3G2\\Parms\\TcpIp", "IpAddress", "192.168.4.42");
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Comm\\CPSW3G2\\Parms\\TcpIp", "Subnetmask", "255.255.255.0");
                GlobalMethods.FlushRegistry();
                m_JalreRo.SaveConfig();
            }
            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// The update runs on its own thread so the command can be answered before it finishes.
        /// </summary>
        private CIO_CMD_TYPE io_update()
        {
            Thread thr = new Thread(new ThreadStart(this.UpdateSoftware));
            thr.Start();
            return CIO_CMD_TYPE.OPERATION;
        }

        private void UpdateSoftware()
        {
            AccessLevel instance = new AccessLevel(m_MainForm);
            instance.UpdateSoftware();
        }

        /// <summary>
        /// Same steps as io_staticIP, except that EnableDHCP is written as 1.
        /// </summary>
        private CIO_CMD_TYPE io_EnableDHCP()
        {
            if (GlobalMethods.IsWinCE())
            {
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Comm\\CPSW3G2\\Parms\\TcpIp", "EnableDHCP", 1);
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Comm\\CPSW3G2\\Parms\\TcpIp", "IpAddress", "192.168.4.42");
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Comm\\CPSW3G2\\Parms\\TcpIp", "Subnetmask", "255.255.255.0");
                GlobalMethods.FlushRegistry();
                m_JalreRo.SaveConfig();
            }
            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Draws the graph off-screen. A white bitmap of the graph's size is filled, the graph is
        /// drawn into a second bitmap the size of its client area, that bitmap is copied in at the
        /// graph's Left/Top offset, and the result is saved as PNG.
        /// </summary>
        protected void GeneratePNG(String path, Graph graph)
        {
            using (Bitmap image = new Bitmap(graph.Width, graph.Height))
            using (Graphics imGraphics = Graphics.FromImage(image))
            {
                using (SolidBrush backgroundColor = new SolidBrush(Color.White))
                {
                    imGraphics.FillRectangle(backgroundColor, 0, 0, image.Size.Width, image.Size.Height);
                }

                Rectangle rectSrce = graph.ClientRectangle;
                using (Bitmap BitmapGraph = new Bitmap(rectSrce.Width, graph.ClientRectangle.Height))
                using (Graphics graphics = Graphics.FromImage(BitmapGraph))
                {
                    //this is the meat and the potatoes of drawing it off-screen
                    m_MainForm.m_GraphCache.HeyMainFormDontEvenTry = true;
                    // The draw holds the lock on the graph cache so its data cannot be changed
                    // mid-render. HeyMainFormDontEvenTry is raised just before and cleared just
                    // after.
                    lock (m_MainForm.m_GraphCache)
                    {
                        graph.DrawToBitmap(graphics);
                    }
                    m_MainForm.m_GraphCache.HeyMainFormDontEvenTry = false;
                    imGraphics.DrawImage(BitmapGraph, graph.Left, graph.Top);
                }
                image.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }
    #endregion
}
