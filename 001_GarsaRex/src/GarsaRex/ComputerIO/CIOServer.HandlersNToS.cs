/*
 * Command handlers for a computer I/O command set. Each one reads or changes state on the shared
 * m_JalreRo controller object, writes any reply text into a ref string, and returns QUERY,
 * OPERATION or ILLEGAL so the caller knows how to answer; ILLEGAL always comes after SetError
 * records the reason. Number formats and some validation branch on m_Interface.CmdCompatibility,
 * so older command sets get signed, zero-padded fields while the others get plain numbers. Display
 * changes are requested by posting messages to m_MainForm rather than by touching the form.
 * Program names from the host are lowercased, given a .mzp suffix, stripped of one leading
 * backslash and checked by IsInUserPath before UserPath is prepended.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarsaRex.Programming;

namespace GarsaRex.ComputerIO
{
    /// <summary>
    /// Handles execution of RS-232 or other computer I/O commands.
    /// </summary>	
    internal partial class CIOServer
    {   

        /// <summary>
        /// Reports the next interval number. For the 4800/2800 families (including the F variants),
        /// the reply is padded to a sign and four digits; for example, an index of 4 with no loops
        /// left gives "+0005". Every other command set gets the raw m_nNextInterval with no sign or
        /// padding.
        /// </summary>
        private CIO_CMD_TYPE io_GetNextInterval(ref string resp)
        {
            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800
                || m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800
                || m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F
                || m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
            {
                // While loops remain, the next interval is the loop target held in m_nNextInterval
                // rather than the one that follows in sequence.
                if (m_JalreRo.m_CurInterval.m_nLoopsLeft > 0)
                {
                    resp = m_JalreRo.m_CurInterval.m_nNextInterval.ToString("+0000");
                }
                else
                {
                    // m_nIndex is zero-based, so adding 1 gives the number of the interval that
                    // follows the current one.
                    resp = (m_JalreRo.m_CurInterval.m_nIndex + 1).ToString("+0000");
                }
            }
            else
            {
                resp = m_JalreRo.m_CurInterval.m_nNextInterval.ToString();
            }
            return CIO_CMD_TYPE.QUERY;
        }


        /// <summary>
        /// Applies an option bit mask from the host. In STOP, RM or HM it writes the manual-mode
        /// options; in HP it writes the current interval; in any other mode it rejects the command.
        /// Bits: 0x01 PTC, 0x02 humidity, 0x04 low humidity, 0x10 purge, 0x200 altitude, and
        /// 0x20/0x40/0x80 for the compressor mode. A bit that is requested but not allowed clears
        /// its option and flags ILLEGAL_OPTS. The command still returns OPERATION, so the accepted
        /// options take effect.
        /// </summary>
        private CIO_CMD_TYPE io_SetOptions(int data)
        {
            // Collects rejected bits so that one ILLEGAL_OPTS is set after every option has been
            // processed, instead of stopping at the first bad bit.
            bool bErrors = false;

            // run mode is in step, ramp, or manual
            if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM ||  // In ramp mode
                m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM ||  // In step mode
                JalreRo.RUNMODE.STOP == m_JalreRo.GetRunMode())  // In manual mode (not running)
            {

                // PTC psychro ctrl
                if (((data & 0x01) != 0) && (data & 0x06) == 0 && 
                    m_JalreRo.m_RTParams.ptcAvail)
                {
                    // PTC is accepted only when neither humidity bit (0x06) is set. For example,
                    // data = 0x03 rejects PTC here and also rejects humidity below, so both
                    // options are cleared and bErrors is set.
                    m_JalreRo.m_ManModeOptions.ptc = true;
                }
                else
                {
                    m_JalreRo.m_ManModeOptions.ptc = false;
                    if ((data & 0x01) != 0)
                        bErrors = true;
                }

                // humidity ctrl
                if (((data & 0x02) != 0) && ((data & 0x01) == 0) &&
                    m_JalreRo.m_RTParams.humAvail)
                {
                    // Humidity and PTC exclude each other: humidity is accepted only if bit 0x01
                    // is clear.
                    m_JalreRo.m_ManModeOptions.humidity = true;
                }
                else
                {
                    m_JalreRo.m_ManModeOptions.humidity = false;
                    if ((data & 0x02) != 0)
                        bErrors = true;
                }

                // low humidity ctrl
                if (((data & 0x04) != 0) && ((data & 0x02) != 0) && ((data & 0x01) == 0) &&
                    m_JalreRo.m_RTParams.lowhumAvail)
                {
                    // Low humidity also needs the humidity bit. data = 0x06 enables both, provided
                    // both are available, while data = 0x04 on its own rejects low humidity.
                    m_JalreRo.m_ManModeOptions.lowHumidity = true;
                }
                else
                {
                    m_JalreRo.m_ManModeOptions.lowHumidity = false;
                    if ((data & 0x04) != 0)
                        bErrors = true;
                }

                // purge ctrl
                if (((data & 0x10) != 0) && m_JalreRo.m_RTParams.purgeAvail)
                {
                    m_JalreRo.m_ManModeOptions.purge = true;
                }
                else
                {
                    m_JalreRo.m_ManModeOptions.purge = false;
                    if ((data & 0x10) != 0)
                        bErrors = true;
                }

                // altitude ctrl
                if (((data & 0x200) != 0) && m_JalreRo.m_RTParams.altAvail)
                {
                    m_JalreRo.m_ManModeOptions.altitude = true;
                }
                else
                {
                    m_JalreRo.m_ManModeOptions.altitude = false;
                    if ((data & 0x200) != 0)
                        bErrors = true;
                }

                // compressor control option
                byte csi = 0;
                // Only one compressor mode is kept, and earlier bits take priority. With data =
                // 0x60, the 0x20 test wins and csi becomes 1. With no compressor bit set, csi
                // stays 0.
                if ((data & 0x20) != 0)
                {         // cascade
                    csi = 1;
                }
                else if ((data & 0x40) != 0)
                {   // power saver
                    csi = 2;
                }
                else if ((data & 0x80) != 0)
                {   // single stage
                    csi = 1;
                }
                // The compressor mode is overwritten on every call, including with 0; it is never
                // treated as an error.
                m_JalreRo.m_ManModeOptions.refrigMode = csi;

                // The form refreshes its manual-mode view from the message, so the options just
                // stored show up on screen.
                m_MainForm.PostMessage(MAINFORM_MSG.UPDATE_MANMODE, 3, 0);                
                
                // If still in ramp mode, restart to get the new options.  Otherwise the options will
                // not affect the ramping until the next interval.
                if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM)
                {
                    // Calling Run with RM again, while already in RM, makes the ramp pick up the
                    // option changes at once.
                    m_JalreRo.Run(JalreRo.RUNMODE.RM);
                }
            }
                 
            // run mode is program
            else if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
            {     
                // PTC psychro ctrl
                if (((data & 0x01) != 0) && (data & 0x06) == 0 && 
                    m_JalreRo.m_RTParams.ptcAvail)
                {                    
                    // In HP the options are written to the current interval rather than the
                    // manual-mode options. They use the same exclusion rules as the manual branch
                    // above.
                    m_JalreRo.m_CurInterval.m_bPTC = true;
                }
                else
                {
                    m_JalreRo.m_CurInterval.m_bPTC = false;
                    if ((data & 0x01) != 0)
                        bErrors = true;
                }

                // humidity ctrl
                if (((data & 0x02) != 0) && ((data & 0x01) == 0) &&
                    m_JalreRo.m_RTParams.humAvail)
                {                    
                    m_JalreRo.m_CurInterval.m_bHumidity = true;
                }
                else
                {
                    m_JalreRo.m_CurInterval.m_bHumidity = false;
                    if ((data & 0x02) != 0)
                        bErrors = true;
                }

                // low humidity ctrl
                if (((data & 0x04) != 0) && ((data & 0x02) != 0) && ((data & 0x01) == 0) &&
                    m_JalreRo.m_RTParams.lowhumAvail)
                {                    
                    m_JalreRo.m_CurInterval.m_bLowHumidity = true;
                }
                else
                {
                    m_JalreRo.m_CurInterval.m_bLowHumidity = false;
                    if ((data & 0x04) != 0)
                        bErrors = true;
                }

                // purge ctrl
                if (((data & 0x10) != 0) && m_JalreRo.m_RTParams.purgeAvail)
                {                    
                    m_JalreRo.m_CurInterval.m_bPurge = true;
                }
                else
                {
                    m_JalreRo.m_CurInterval.m_bPurge = false;
                    if ((data & 0x10) != 0)
                        bErrors = true;
                }

                // altitude ctrl
                if (((data & 0x200) != 0) && m_JalreRo.m_RTParams.altAvail)
                {                    
                    m_JalreRo.m_CurInterval.m_bAltitude = true;
                }
                else
                {
                    m_JalreRo.m_CurInterval.m_bAltitude = false;
                    if ((data & 0x200) != 0)
                        bErrors = true;
                }
                
                // The priority order is the same as in the manual branch: 0x20, then 0x40, then
                // 0x80, and 0 when none is set.
                byte refmode = 0;
                if ((data & 0x20) != 0)   // cascade
                {
                    refmode = 1;
                }
                else if ((data & 0x40) != 0)    // power saver
                {
                    refmode = 2;
                }
                else if ((data & 0x80) != 0)    // single stage cascade
                {
                    refmode = 1;
                }
                m_JalreRo.m_CurInterval.m_nRefrigMode = refmode;
                                                
                // G soak
                int gsbit = m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_7800 ? 0x00 : 0x08;
                // Under CMDS_7800 the mask is 0, so this AND is always zero and G soak is cleared
                // whatever the host sends. Every other command set reads bit 0x08.
                m_JalreRo.m_CurInterval.m_bGSoak = (data & gsbit) != 0;
                
                // This refreshes the status view so that it shows the changed interval options.
                m_MainForm.PostMessage(MAINFORM_MSG.UPDATE_STATUS, 1, 0);
            }
            else // program run mode is other than program or manual
            {
                // The option bits are ignored entirely here; no option field is changed.
                SetError(CIO_ERROR.ILLEGAL_MODE);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            // Rejected bits are reported through the error state only. The return value stays
            // OPERATION because the other bits were applied.
            if (bErrors)
                SetError(CIO_ERROR.ILLEGAL_OPTS);
           
            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Builds the option mask from the runtime enabled flags, using the same bit layout that
        /// io_SetOptions reads. For example, humidity plus purge gives 0x02 | 0x10 = 18, so the
        /// reply is "18".
        /// </summary>
        private CIO_CMD_TYPE io_GetOptions(ref string resp)
        {
            uint data = 0;

            if (m_JalreRo.m_RTParams.ptcEnabled)
                data |= 0x01;
            if (m_JalreRo.m_RTParams.humEnabled)
                data |= 0x02;
            if (m_JalreRo.m_RTParams.lowhumEnabled)
                data |= 0x04;
            if (m_JalreRo.m_RTParams.gSoakEnabled)
            {
                // CMDS_7800 never reports the G soak bit. This mirrors io_SetOptions, which uses a
                // zero mask for that command set.
                data |= (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_7800) ? (uint)0x00 : (uint)0x08;
            }
            if (m_JalreRo.m_RTParams.purgeEnabled)
                data |= 0x10;
            if (m_JalreRo.m_RTParams.cascadeEnabled)
                data |= 0x20;
            if (m_JalreRo.m_RTParams.powerSaveEnabled)
                data |= 0x40;
            if (m_JalreRo.m_RTParams.singleStageEnabled)
                data |= 0x80;
            if (m_JalreRo.m_RTParams.altEnabled)
                data |= 0x200;

            // The mask is sent as an unsigned decimal number, not in hex.
            resp = data.ToString();

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Returns the high alarm limit of process channel 1 to 8. The host's 1-based channel is
        /// mapped to the zero-based m_ProcessAlarms index.
        /// </summary>
        private CIO_CMD_TYPE io_GetProcAlarmHigh(int ch, ref string resp)
        {
            if (ch < 1 || ch > 8)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            float val = m_JalreRo.m_ProcessAlarms[ch - 1].high;

            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
            {
                // The fixed-width signed format gives, for example, 12.3 → "+012.3" and -5 →
                // "-005.0".
                resp = val.ToString("+000.0;-000.0");
            }
            else if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_5200)
            {
                // Only CMDS_5200 converts to Fahrenheit here, and only when the controller's
                // temperature character is 'F'. The other command sets send the stored value
                // unconverted.
                if (m_JalreRo.m_chTempChar == 'F')
                    val = m_JalreRo.CelToFar(val, (byte)(ch-1), true);
                resp = val.ToString("+######0.0;-######0.0");
            }
            else
            {
                // The default format has no sign padding: 0.5 → "0.5" and 1234.5 → "1234.5".
                resp = val.ToString("####0.0");
            }

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// This works the same way as io_GetProcAlarmHigh but reads the low limit, with the same
        /// channel range and the same formats for each command set.
        /// </summary>
        private CIO_CMD_TYPE io_GetProcAlarmLow(int ch, ref string resp)
        {
            if (ch < 1 || ch > 8)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }            

            float val = m_JalreRo.m_ProcessAlarms[ch - 1].low;

            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850 || 
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
            {
                resp = val.ToString("+000.0;-000.0");
            }
            else if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_5200) 
            {
                if (m_JalreRo.m_chTempChar == 'F')
                    val = m_JalreRo.CelToFar(val, (byte)(ch - 1), true);
                resp = val.ToString("+######0.0;-######0.0");
            }
            else
            {
                resp = val.ToString("####0.0");
            }

            return CIO_CMD_TYPE.QUERY;
        }
        
        /// <summary>
        /// Stores the six tuning values for one channel (1 to 8) and parameter group (1 to 4). Both
        /// numbers are converted to zero-based byte indexes before each setter is called. Nothing
        /// is written unless both checks pass.
        /// </summary>
        private CIO_CMD_TYPE io_SetCtrlParams(int channel, int group, float hpb, float cpb, short hit, 
            short cit, float htl, float ctl)
        {
            // check params
            if (channel < 1 || channel > 8)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            else if (group < 1)
            {
                // The group check returns a different error on each side: VAL_LOW below 1 and
                // VAL_HIGH above 4. The host can use this to tell which side was out of range.
                SetError(CIO_ERROR.VAL_LOW);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            else if (group > 4)
            {
                SetError(CIO_ERROR.VAL_HIGH);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            // set params            
            m_JalreRo.SetHeatPBand((byte)(channel - 1), (byte)(group - 1), hpb);
            m_JalreRo.SetCoolPBand((byte)(channel - 1), (byte)(group - 1), cpb);
            m_JalreRo.SetHeatIntTime((byte)(channel - 1), (byte)(group - 1), hit);
            m_JalreRo.SetCoolIntTime((byte)(channel - 1), (byte)(group - 1), cit);
            m_JalreRo.SetHeatThrotLim((byte)(channel - 1), (byte)(group - 1), htl);
            m_JalreRo.SetCoolThrotLim((byte)(channel - 1), (byte)(group - 1), ctl);

            // Both saves run after all six setters, so the new values are stored on disk as well
            // as in memory.
            m_JalreRo.SaveConfig();
            m_JalreRo.SaveRunTimeData(false);

            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Returns the six tuning values for one channel and group, using the same range checks and
        /// the same error codes as io_SetCtrlParams.
        /// </summary>
        private CIO_CMD_TYPE io_GetCtrlParams(int channel, int group, ref string resp)
        {
            // check params
            if (channel < 1 || channel > 8)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            else if (group < 1)
            {
                SetError(CIO_ERROR.VAL_LOW);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            else if (group > 4)
            {
                SetError(CIO_ERROR.VAL_HIGH);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            // get params            
            string resp1 = string.Format("{0:F1},{1:F1},{2:F1}," , 
                m_JalreRo.GetHeatPBand((byte)(channel - 1), (byte)(group-1)),
                m_JalreRo.GetCoolPBand((byte)(channel - 1), (byte)(group - 1)),
                m_JalreRo.GetHeatIntTime((byte)(channel - 1), (byte)(group - 1)));
            // resp1 ends with a comma, so joining the two parts gives six comma-separated values
            // with one decimal each, in this order: heat band, cool band, heat time, cool time,
            // heat limit, cool limit.
            string resp2 = string.Format("{0:F1},{1:F1},{2:F1}",
                m_JalreRo.GetCoolIntTime((byte)(channel - 1), (byte)(group - 1)),
                m_JalreRo.GetHeatThrotLim((byte)(channel - 1), (byte)(group - 1)),
                m_JalreRo.GetCoolThrotLim((byte)(channel - 1), (byte)(group - 1)));
            resp = resp1 + resp2;

            return CIO_CMD_TYPE.QUERY;
        }


        /// <summary>
        /// The reply is a fixed value; no controller state is read.
        /// </summary>
        private CIO_CMD_TYPE io_GetProgMemory(ref string resp)
        {
            resp = "300";

            return CIO_CMD_TYPE.QUERY;
        }

        private CIO_CMD_TYPE io_GetProgramName(ref string resp)
        {
            // Only the bare file name is reported. The directory and the extension are dropped.
            string progName = System.IO.Path.GetFileNameWithoutExtension(m_JalreRo.m_strRunningProgName);
            // When no program is running the name is empty, and the host receives "none" instead
            // of an empty field.
            if (progName == "")
                progName = "none";

            resp = progName;

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Reports the slot number (1 to 10) of the running program, or of the active program when
        /// nothing is running. The reply is 0 when the path is in none of the slots.
        /// </summary>
        private CIO_CMD_TYPE io_GetProgramNumber(ref string resp)
        {
            string progPath;
            int progNum = 0;            

            // if running, use running program
            if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP ||
                m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
            {
                progPath = m_JalreRo.m_strRunningProgName;
            }
            // otherwise, use active
            else
            {
                progPath = m_JalreRo.m_strActiveProgName;
            }

            // is this one of the program slot names?
            for (int i = 0; i < 10; i++)
            {
                // Only an exact string match counts. A path that differs in case or in form from
                // the stored slot entry is not found.
                if (progPath == m_JalreRo.m_strProgramSlots[i])
                {
                    progNum = i + 1;
                    break;
                }
            }
           
            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800 || 
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F || 
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
            {
                // For example, slot 3 gives "+0003" and no match gives "+0000".
                resp = progNum.ToString("+0000;-0000");
            }
            else
            {
                resp = progNum.ToString();
            }

            return CIO_CMD_TYPE.QUERY;      
        }


        /// <summary>
        /// Sets the parameter group (1 to 4). In RM or STOP it goes to the manual-mode options, and
        /// in HP to the current interval. Any other mode is rejected after the range check has
        /// passed.
        /// </summary>
        private CIO_CMD_TYPE io_SetParameterGroup(int gp)
        {
            if (gp < 1)
            {
                SetError(CIO_ERROR.VAL_LOW);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            else if (gp > 4)
            {
                SetError(CIO_ERROR.VAL_HIGH);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            // set parameter group; manual mode /////////////////////////////////////
            if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM ||  // Ramp mode
                JalreRo.RUNMODE.STOP == m_JalreRo.GetRunMode())
            {
                // The manual options store the group zero-based, so gp 2 is stored as 1.
                m_JalreRo.m_ManModeOptions.paramGroup = (byte)(gp - 1);
                
                m_MainForm.PostMessage(MAINFORM_MSG.UPDATE_MANMODE, 5, 0);
            }            
            else if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
            {      
                // In HP, the current interval receives gp exactly as given, with no subtraction.
                m_JalreRo.m_CurInterval.m_nParamGroup = (byte)gp;
                m_MainForm.PostMessage(MAINFORM_MSG.UPDATE_STATUS, 2, 0);
            }
            else
            {
                SetError(CIO_ERROR.ILLEGAL_MODE);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            return CIO_CMD_TYPE.OPERATION;
        }

        private CIO_CMD_TYPE io_GetParameterGroup(ref string resp)
        {
            // The active group comes back zero-based and is shifted to 1-based for the host.
            resp = (m_JalreRo.GetActParamGroup() + 1).ToString();
            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Loads a program and reports its interval count. With bProgramSlots, name must be a slot
        /// number from 1 to 10. An empty slot answers "Empty Prog,0". Otherwise name is treated as
        /// a file under the user folder. The older command sets get only a padded count; the rest
        /// get "name,count".
        /// </summary>
        public CIO_CMD_TYPE io_GetProgram(ref string name, ref string resp, bool bProgramSlots)
        {
            // number of intervals in this program
            int numInts = 0;

            // if program slot, i.e. id is 1-10
            if (bProgramSlots) 
            {
                // When name is not a number, int.Parse throws. The empty catch then lets the code
                // fall through and treat the same text as a file name.
                try 
                {
                    // retrieve program slot id            
                    int slotID = 0;
                    // A number outside 1 to 10 returns at once and never reaches the file-name
                    // path.
                    slotID = int.Parse(name);
                    if (slotID < 1 || slotID > 10)
                    {                    
                        SetError(CIO_ERROR.ILLEGAL_PROG);                                            
                        return CIO_CMD_TYPE.ILLEGAL;
                    }

                    // get program path from slot
                    string progPath = m_JalreRo.m_strProgramSlots[slotID-1];

                    // valid?
                    if (progPath != "")
                    {
                        // load the profile
                        m_IOProgram.Load(progPath);

                        // get name from path
                        string progName = progPath.Substring(progPath.LastIndexOf('\\') + 1);
                        // This takes the text between the last backslash and the last dot. For
                        // example, "User\test.mzp" becomes "test".
                        progName = progName.Substring(0, progName.LastIndexOf('.'));
                                
                        // get number of intervals
                        numInts = m_IOProgram.NumIntervals;

                        // The reply is the slot's file name, a comma and the interval count, e.g.
                        // "test,12".
                        resp = String.Format("{0:S},{1:D}", progName, numInts);
                        return CIO_CMD_TYPE.QUERY;
                    }
                    else 
                    {
                        // An unassigned slot is answered as a query with a zero count, not as an
                        // error.
                        resp = "Empty Prog,0";
                        return CIO_CMD_TYPE.QUERY;
                    }
                }
                catch 
                {
                }
            }

            // if filename, i.e. user entered name
            string fileName = name.ToLower();   
            
            // add suffix
            if (!fileName.EndsWith(".mzp"))
                fileName += ".mzp";

            // remove beginning backslash
            if (fileName.StartsWith("\\"))
                fileName = fileName.Remove(0, 1);

            // program must lie within the user folder
            if (!IsInUserPath(fileName))
            {
                // Names that resolve outside the user folder, for example through "..", are
                // rejected before any file is opened.
                SetError(CIO_ERROR.ILLEGAL_PROG);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            // try to load
            if (!m_IOProgram.Load(m_JalreRo.UserPath + fileName))
            {
                // A failed load is reported with the same ILLEGAL_PROG code as a path outside the
                // folder, so the host cannot tell the two cases apart.
                SetError(CIO_ERROR.ILLEGAL_PROG);
                return CIO_CMD_TYPE.ILLEGAL;
            }           

            // get number intervals
            numInts = m_IOProgram.NumIntervals;                

            // compatibility buttons mode
            int nPos = name.LastIndexOf('.');
            // The name is trimmed at its last dot for the reply, so "Test.mzp" is answered as
            // "Test". The case the host sent is kept, because fileName was lowercased separately.
            if (nPos != -1)
                name = name.Substring(0, nPos);
            
            // compatibility modes
            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
            {            
                // The older command sets receive only the count, e.g. 7 → "+0007".
                resp = numInts.ToString("+0000;-0000");
            }                        
            else
            {
                resp = String.Format("{0:S},{1:D}", name, numInts);
            }

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Stages a new program rather than loading it. The interval count and the full path are
        /// stored for the tick loop to pick up, and m_IOProgram is cleared.
        /// </summary>
        private CIO_CMD_TYPE io_SetProgram(ref string name, int num_ints)
        {
            string fileName = "";

            fileName = name.ToLower();
            if (!fileName.EndsWith(".mzp")) 
                fileName += ".mzp";            
            // This indexes the first character, so name must not be empty at this point.
            if (fileName[0] == '\\')
                fileName = fileName.Remove(0, 1);          

            if (!IsInUserPath(fileName))
            {
                SetError(CIO_ERROR.ILLEGAL_PROG);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            
            // The command supplies the interval count and it is kept as given. The file is not
            // opened here to check it.
            m_NewProgNumIntervals = num_ints;                                
            m_NewProgName = m_JalreRo.UserPath + fileName;

            // new program will be loaded via TickLoop
            // this avoids this unique problem:
            // say the new program is identical in name and size to
            // the program currently running, up until some increasing
            // value of the interval.            
            // while the old program executes, it may advance to the 
            // current interval, Ig, and n-cycles.            
            // if we switch programs in here, the n-cycles counter will
            // not be reset.
            // the new program, running with Ig, will not have loops left
            // so it will go on to the next interval without having
            // ever loaded the interval o it - this is BAD!
            m_IOProgram.Clear();

            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Assigns the program to slot nProgNum (1 to 10) and then stages it for loading through
        /// io_SetProgram(name, num_ints). Any exception, for example from an empty name, is turned
        /// into ILLEGAL_PROG.
        /// </summary>
        private CIO_CMD_TYPE io_SetProgram(ref int nProgNum, ref string name, int num_ints)
        {                        
            string fileName = "";
            try 
            {
                // check program slot choice
                if (nProgNum < 1 || nProgNum > 10) 
                {
                    SetError(CIO_ERROR.ILLEGAL_PROG);
                    return CIO_CMD_TYPE.ILLEGAL;
                }

                // create filename
                fileName = name.ToLower();
                if (!fileName.EndsWith(".mzp"))
                    fileName += ".mzp";
                if (fileName[0] == '\\')
                    fileName = fileName.Remove(0, 1);

                if (!IsInUserPath(fileName))
                {
                    SetError(CIO_ERROR.ILLEGAL_PROG);
                    return CIO_CMD_TYPE.ILLEGAL;
                }

                // save path in jalrero, to use as program slot
                m_NewProgNumIntervals = num_ints;
                // The slot entry is written before io_SetProgram runs. That call builds the same
                // file name again and stages the program for the tick loop.
                m_JalreRo.m_strProgramSlots[nProgNum - 1] = m_JalreRo.UserPath + fileName;
                
                return io_SetProgram(ref name, num_ints);
            }
            catch
            {
                SetError(CIO_ERROR.ILLEGAL_PROG);
                return CIO_CMD_TYPE.ILLEGAL;            
            }
        }

        /// <summary>
        /// Converts the program time in seconds to h:mm:ss. For example, 3725 gives h = 1, m = 2
        /// and s = 5, so "1:02:05". Hours are not wrapped at 24.
        /// </summary>
        private CIO_CMD_TYPE io_GetProgramTime(ref string resp)
        {
            uint t = m_JalreRo.m_ProgramTime;
            uint h = t / (60 * 60);
            uint m = (t / (60)) % 60;
            uint s = t % 60;
            resp = String.Format("{0:D}:{1:D2}:{2:D2}", h, m, s);

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Uses the same h:mm:ss conversion as io_GetProgramTime, applied to the time left.
        /// </summary>
        private CIO_CMD_TYPE io_GetProgramTimeLeft(ref string resp)
        {
            uint t = m_JalreRo.m_ProgramTimeLeft;
            uint h = t / (60 * 60);
            uint m = (t / (60)) % 60;
            uint s = t % 60;
            resp = String.Format("{0:D}:{1:D2}:{2:D2}", h, m, s);

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Returns one measured value. Under CMDS_4800, channels 1–12 read GetPV, 13–28 read GetMON
        /// and 33–48 read GetAITCData; under every other command set, PV covers 1–8 and MON covers
        /// 9–16. A channel in a gap, such as 30 under CMDS_4800, leaves the value at 0.0.
        /// </summary>
        private CIO_CMD_TYPE io_GetProcessVariable(int channel, ref string resp)
        {
            float val = 0.0f;

            // cryopak
            if (channel >= 101 && channel <= 116)
            {
                // Channels 101–116 shift down by 88 onto 13–28. For example, 105 becomes 17, which
                // CMDS_4800 reads as GetMON(4). Under the other command sets, 17 matches none of
                // their ranges and the value stays 0.0.
                channel -= (101 - 13);
            }
            // other channels
            else if (channel < 1 || channel > 48)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800)
            {
                if (channel >= 1 && channel <= 12)
                {
                    val = m_JalreRo.GetPV((byte)(channel - 1));
                }
                else if (channel >= 13 && channel <= 28)
                {
                    val = m_JalreRo.GetMON((byte)(channel - 13));
                }
                else if (channel >= 33 && channel <= 48)
                {
                    // 33–48 map to four units of four. For example, 38 → 5, so unit = 1 and the
                    // second argument is 4 + 1 = 5.
                    channel -= 33;
                    byte unit = (byte)(channel / 4);
                    byte mstr = (byte)(4 + channel % 4);
                    val = m_JalreRo.GetAITCData(mstr, unit);
                }
            }
            else
            {
                if (channel >= 1 && channel <= 8)
                {
                    val = m_JalreRo.GetPV((byte)(channel - 1));
                }
                else if (channel >= 9 && channel <= 16)
                {
                    val = m_JalreRo.GetMON((byte)(channel - 9));
                }
                else if (channel >= 33 && channel <= 48)
                {
                    channel -= 33;
                    byte unit = (byte)(channel / 4);
                    byte mstr = (byte)(4 + channel % 4);

                    val = m_JalreRo.GetAITCData(mstr, unit);
                }
            }

            // must convert temp to f (current temp scale is F)
            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
            {
                // The F variants always convert to Fahrenheit. In this call, channel still holds
                // the mapped value, and for 33–48 it has already been reduced by 33.
                val = m_JalreRo.CelToFar(val, (byte)(channel - 1), true, true);
            }

            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800 || 
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850 ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
            {               
                resp = val.ToString("+000.0;-000.0");
            }
            else if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_5200)
            {
                if (m_JalreRo.m_chTempChar == 'F')
                    val = m_JalreRo.CelToFar(val, (byte)(channel - 1), true);

                // For CMDS_5200 the value gets a forced sign and no zero padding, e.g. 21.4 →
                // "+21.4".
                resp = val.ToString("+######0.0;-######0.0");
            }
            else
            {                
                resp = val.ToString("#####0.0");
            }                		
            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Packs the status of one refrigeration system (0 to 3) into a single integer. The
        /// temperature status is shifted left 17 bits, the low-stage compressor 15 and the
        /// high-stage compressor 11, and the four transducer statuses 7, 5, 3 and 1. A temperature
        /// status of 1 with everything else 0 gives 131072.
        /// </summary>
        private CIO_CMD_TYPE io_GetRefrigData(byte system, ref string resp)
        {
            if (system < 0 || system > 3)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);                
       	        return CIO_CMD_TYPE.ILLEGAL;
            }

            int val = 0;

            // The fields are ORed into place, so a value wider than the gap up to the next field
            // overlaps that field.
            val |= (m_JalreRo.GetRefrigTempStat(system) << 17);          
            val |= ((byte)m_JalreRo.GetLSCpsrStat(system) << 15);
            val |= ((byte)m_JalreRo.GetHSCpsrStat(system) << 11);
            val |= (m_JalreRo.m_XdcrStatus[system][0] << 7);
            val |= (m_JalreRo.m_XdcrStatus[system][1] << 5);
            val |= (m_JalreRo.m_XdcrStatus[system][2] << 3);
            val |= (m_JalreRo.m_XdcrStatus[system][3] << 1);

            resp = val.ToString();

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Returns nine comma-separated fields for one refrigeration system. The four pressures
        /// come first, cast to int so the fraction is dropped (12.9 → 12). The four temperatures
        /// follow with one decimal each, and the refrigeration mode comes last.
        /// </summary>
        private CIO_CMD_TYPE io_GetRefrigPressures(byte sys, ref string resp)
        {
            if (sys < 0 || sys > 3)
            {
                SetError(CIO_ERROR.ILLEGAL_CHAN);
	            return CIO_CMD_TYPE.ILLEGAL;
            }

            string resp1 = String.Format("{0:D},{1:D},{2:D},", (int)m_JalreRo.GetHSSuctPress(sys), 
                (int)m_JalreRo.GetHSDischPress(sys), (int)m_JalreRo.GetLSSuctPress(sys));
            string resp2 = String.Format("{0:D},{1:F1},{2:F1},", (int)m_JalreRo.GetLSDischPress(sys), 
                m_JalreRo.GetHSSuctTemp(sys), m_JalreRo.GetHSDischTemp(sys));
            string resp3 = String.Format("{0:F1},{1:F1},{2:D}", m_JalreRo.GetLSSuctTemp(sys), 
                m_JalreRo.GetLSDischTemp(sys), m_JalreRo.m_RefrigMode[sys]);
            // The three parts each end with a comma except the last, so joining them leaves
            // exactly one comma between fields.
            resp = resp1 + resp2;
            resp = resp + resp3;

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Resumes from a hold: HP becomes RP and HM becomes RM. Any other mode is rejected with
        /// ILLEGAL_MODE.
        /// </summary>
        private CIO_CMD_TYPE io_Resume()
        {
            if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
            {
                m_JalreRo.Run(JalreRo.RUNMODE.RP);
            }
            else if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM)
            {
                m_JalreRo.Run(JalreRo.RUNMODE.RM);
            }
            else
            {
                SetError(CIO_ERROR.ILLEGAL_MODE);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Sets the local clock through SYSTEMTIME and SetLocalTime. The current year, second and
        /// millisecond are kept; month, day, hour and minute come from the host. The values are
        /// cast to ushort and passed on without range checks here.
        /// </summary>
        private CIO_CMD_TYPE io_SetRealTime(int mon, int day, int hr, int min)
        {
            // set mon, day, hr and min, but retain year and secs
            System.DateTime t = System.DateTime.Now;
            SYSTEMTIME tm = new SYSTEMTIME();
            tm.wYear = (ushort)t.Year;
            tm.wMonth = (ushort)mon;
            tm.wDay = (ushort)day;
            tm.wHour = (ushort)hr;
            tm.wMinute = (ushort)min;
            tm.wSecond = (ushort)t.Second;
            tm.wMilliseconds = (ushort)t.Millisecond;
            GlobalMethods.SetLocalTime(ref tm);

            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// The reply is the local time as "MM/DD hh:mm:ss" in 24-hour form, with a single space
        /// between date and time, e.g. "03/07 14:05:09".
        /// </summary>
        private CIO_CMD_TYPE io_GetRealTime(ref string resp)
        {
            System.DateTime now = System.DateTime.Now;

            // mm/dd
            string resp1 = String.Format("{0:D2}/{1:D2} ", now.Month, now.Day);

            // hh:mm:ss
            string resp2 = String.Format("{0:D2}:{1:D2}:{2:D2}", now.Hour,
                now.Minute, now.Second);

            // concatenate and return
            resp = resp1 + resp2;

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Starts manual ramp mode from STOP, HM or RM. For the older command sets it first sets
        /// all four ramp rates, and the values set through SetRR, to 0, so setpoints take effect
        /// without ramping. In any other mode it returns ILLEGAL_MANRUN.
        /// </summary>
        private CIO_CMD_TYPE io_RunManual()
        {
            if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.STOP || 
                 m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM ||
                 m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM)
            {
                // start ramps immediately on loading for old protocols
                if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800 ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800 ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_5200 ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850 ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F ||
                    m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
                {
                    m_JalreRo.SetMMRampRate(0, 0.0f);
                    m_JalreRo.SetMMRampRate(1, 0.0f);
                    m_JalreRo.SetMMRampRate(2, 0.0f);
                    m_JalreRo.SetMMRampRate(3, 0.0f);
                    m_JalreRo.SetRR(0, 0.0f);
                    m_JalreRo.SetRR(1, 0.0f);
                    m_JalreRo.SetRR(2, 0.0f);
                    m_JalreRo.SetRR(3, 0.0f);
                }

                m_JalreRo.Run(JalreRo.RUNMODE.RM);
                return CIO_CMD_TYPE.OPERATION;
            }
            else
            {
                SetError(CIO_ERROR.ILLEGAL_MANRUN);
                return CIO_CMD_TYPE.ILLEGAL;
            }
        }

        /// <summary>
        /// Runs the program stored in slot 1 to 10. The part of the stored path before the "User"
        /// folder is dropped, so the remainder can be resolved against UserPath by the name-based
        /// overload.
        /// </summary>
        private CIO_CMD_TYPE io_RunProgram(int prog, int interval, bool bSingleStep)
        {
            if (prog < 1 || prog > 10)
            {
                SetError(CIO_ERROR.ILLEGAL_PROG);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            string path = m_JalreRo.m_strProgramSlots[prog - 1];

            // extract path, strip off the path to root
            // everything passed to io_RunProgram is rel to root
            int nPos = path.IndexOf("User" + System.IO.Path.DirectorySeparatorChar);
            if (nPos == -1)
            {
                SetError(CIO_ERROR.ILLEGAL_PROG);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            // Adding 5 skips "User" plus the one separator character, leaving the path relative to
            // the user folder.
            path = path.Substring(nPos + 5);

            // fall through
            return io_RunProgram(path, interval, bSingleStep);
        }


        /// <summary>
        /// Starts a program file from a given interval. It is refused in RM. The file must resolve
        /// inside the user folder and must give an interval count; an interval greater than that
        /// count is refused. It then records the single-step flag and the path, sets the tick
        /// loop's start interval and enters PRE_RP.
        /// </summary>
        private CIO_CMD_TYPE io_RunProgram(string name, int interval, bool bSingleStep)
        {
            string fileName = "";
            JalreRo.RUNMODE runMode = m_JalreRo.GetRunMode();

            // a program can't be started while in ramp mode
            if (JalreRo.RUNMODE.RM == runMode)
            {
                SetError(CIO_ERROR.ILLEGAL_MODE);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            fileName = name.ToLower();

            if (!fileName.EndsWith(".mzp"))
                fileName += ".mzp";
            if (fileName[0] == '\\')
                fileName = fileName.Remove(0, 1);          
            if (!IsInUserPath(fileName))
            {
                SetError(CIO_ERROR.ILLEGAL_PROG);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            fileName = m_JalreRo.UserPath + fileName;

            // check program possibility            
            int nInts = Profile.GetNumIntervals(fileName);
            // GetNumIntervals gives -1 when the file cannot be used as a program, and that is
            // reported as ILLEGAL_PROG.
            if (nInts == -1)
            {
                SetError(CIO_ERROR.ILLEGAL_PROG);
                return CIO_CMD_TYPE.ILLEGAL;
            }
            // validity check interval
            else if (nInts < interval)
            {
                // An interval equal to the count is accepted. For example, with 5 intervals, 5
                // passes and 6 is refused. Zero and negative values are not checked here.
                SetError(CIO_ERROR.ILLEGAL_INT);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            // The flag and the name are set before Run, so the run that starts can read them.
            m_JalreRo.m_bSingleStep = bSingleStep;
            m_JalreRo.m_strRunningProgName = fileName;            

            // set interval in the tickloop
            Program.GetMainForm().m_TickLoop.m_ProgramExecute.StartInterval = interval;
            // The start interval is handed to the tick loop before Run is called, so the loop
            // starts at that interval once it takes over.
            m_JalreRo.Run(JalreRo.RUNMODE.PRE_RP, JalreRo.RUNCAUSE.RC_USER);            

            return CIO_CMD_TYPE.OPERATION;
        }

        private CIO_CMD_TYPE io_GetStopCode(ref string resp)
        {
            // The stop code is cast to uint so it is sent as a plain number.
            resp = ((uint)m_JalreRo.m_StopCode.stopCode).ToString();
            return CIO_CMD_TYPE.QUERY;
        }

        private CIO_CMD_TYPE io_ScreenReset()
        {
            // This only posts a request; the form switches to its main screen when it handles the
            // message.
            m_MainForm.PostMessage(MAINFORM_MSG.GOTO_MAIN, 0, 0);
            return CIO_CMD_TYPE.OPERATION;
        }

        private CIO_CMD_TYPE io_SetSerialNumber(uint num)
        {
            // The number is kept in memory only; this handler does not save it.
            m_JalreRo.m_nSerialNum = num;            
            return CIO_CMD_TYPE.OPERATION;
        }

        private CIO_CMD_TYPE io_GetSerialNumber(ref string resp)
        {
            resp = m_JalreRo.m_nSerialNum.ToString();
            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Checks whether fileName resolves inside UserPath. Both paths are made absolute, and a
        /// trailing separator is added to the base so a sibling folder whose name starts with the
        /// same letters does not match. The comparison ignores case. An empty UserPath means the
        /// current directory. If path resolution throws, for example on invalid characters, the
        /// answer is false.
        /// </summary>
        private bool IsInUserPath(string fileName)
        {
            try
            {
                string userPath = m_JalreRo.UserPath ?? "";
                string basePath = System.IO.Path.GetFullPath(userPath.Length == 0 ? "." : userPath);
                if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    basePath += System.IO.Path.DirectorySeparatorChar;
                // userPath + fileName is resolved as given, so ".." parts are applied before the
                // prefix check; "..\x.mzp" lands outside the base and fails.
                string fullPath = System.IO.Path.GetFullPath(userPath + fileName);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }
    }
}
