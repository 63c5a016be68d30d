/*
 * Keeps the controller's run state: starting and stopping runs, cooling throttle limits indexed by
 * channel and group, transducer pressure readouts, a stack of pending errors with a timestamped
 * history, and service-request (SRQ) bits for the computer I/O link. Run compares the requested
 * mode with the current one to decide whether to fully reinitialize (compressors, transducer
 * status, check flags, PID state) or only log and switch mode. Stop logs a message for each stop
 * code, raises alarm bits and monitor warnings, clears run flags and returns the mode to STOP.
 * Most mode changes go through SaveRunTimeData and set STATE_CHANGE through SetSRQStatus, and
 * GetSRQStatus clears the bits when it reports them.
 */
using System;
using GarsaRex;
using GarsaRex.Globalization;
using GarsaRex.ComputerIO;

namespace JalreRo
{
    public partial class Config
    {
        /// <summary>
        /// Channels 0-3 are setpoints and map to slot channel*4+group; channel 2, group 1 gives
        /// slot 9. These read the program parameters while a program's parameters are in use, and
        /// the setup table otherwise. Channels 4 and up ignore group and map to channel+12, so
        /// channel 4 reads slot 16, and they always read the setup table. An index past the end of
        /// the chosen table falls back to slot 0 instead of throwing.
        /// </summary>
        public float GetCoolThrotLim(byte channel, byte group)
        {
            float fltReturn;

            if (channel < 4) // setpoints
            {
                channel = (byte)(channel * 4 + group);

                if (m_bUsingPrgParams)
                {
                    if (channel >= m_PrgCtrlParams.Length)
                        channel = 0;
                    fltReturn = m_PrgCtrlParams[channel].coolThrottleLim;
                }
                else
                {
                    if (channel >= m_CtrlParamSetup.Length)
                        channel = 0;
                    fltReturn = m_CtrlParamSetup[channel].coolThrottleLim;
                }
            }
            else
            {
                channel = (byte)(channel + 12);
               
                if (channel >= m_CtrlParamSetup.Length)
                    channel = 0;
                fltReturn = m_CtrlParamSetup[channel].coolThrottleLim;
            }

            return fltReturn;
        }

        /// <summary>
        /// Uses the same index mapping and table choice as GetCoolThrotLim, so a value written here
        /// is read back from the same slot. Writes to the program table last only while
        /// m_bUsingPrgParams stays true, because Stop clears that flag.
        /// </summary>
        public void SetCoolThrotLim(byte channel, byte group, float limit)
        {
            if (channel < 4) // setpoints
            {
                channel = (byte)(channel * 4 + group);

                if (m_bUsingPrgParams)
                {
                    if (channel >= m_PrgCtrlParams.Length)
                        channel = 0;
                    m_PrgCtrlParams[channel].coolThrottleLim = limit;
                }
                else
                {
                    if (channel >= m_CtrlParamSetup.Length)
                        channel = 0;
                    m_CtrlParamSetup[channel].coolThrottleLim = limit;
                }
            }
            else 
            {
                // Channel 5 lands in setup slot 17, which is not touched by setpoint writes.
                channel = (byte)(channel + 12);
                
                // Clamp index
                if (channel >= m_CtrlParamSetup.Length)
                    channel = 0;
                
                m_CtrlParamSetup[channel].coolThrottleLim = limit;
            }
        }

        // For new xdcr code

        public float GetHSSuctPress(byte system) { return m_fXdcrValue[system][0]; }
        /// <summary>
        /// Each system's transducer row is ordered HS suction 0, HS discharge 1, LS suction 2, LS
        /// discharge 3, so these getters are not in slot order. None of them checks system against
        /// the array bounds.
        /// </summary>
        public float GetLSSuctPress(byte system) { return m_fXdcrValue[system][2]; }
        public float GetHSDischPress(byte system) { return m_fXdcrValue[system][1]; }
        public float GetLSDischPress(byte system) { return m_fXdcrValue[system][3]; }


        /// <summary>
        /// xdcr follows the slot order, so the result equals m_fXdcrValue[cm][xdcr] for 0-3. Any
        /// other value returns 0, and because xdcr is a byte only the upper check can ever be true.
        /// </summary>
        public float GetXdcrDiagData(byte cm, byte xdcr)
        {
            if ((xdcr < 0) || (xdcr > 3))
                return 0.0f;

            float fltReturn = 0.0f;

            if (xdcr == 0)
                fltReturn = GetHSSuctPress(cm);
            else if (xdcr == 1)
                fltReturn = GetHSDischPress(cm);
            else if (xdcr == 2)
                fltReturn = GetLSSuctPress(cm);
            else if (xdcr == 3)
                fltReturn = GetLSDischPress(cm);

            return fltReturn;
        }

        /// <summary>
        /// Uses 255 as the CM number for an error with no CM; GetError returns the same value when
        /// no error is pending.
        /// </summary>
        public void SetError(SYSTEM_ERRORS errorCode)
        {
            SetError(errorCode, (byte)255);
        }
        
        public void SetError(SYSTEM_ERRORS errorCode, byte cm)
        {
            // An error is pushed only when the stack has room, the code is not ERR_NONE, and it
            // differs from the current top. Pushing A, A gives one entry, while A, B, A gives
            // three. When the stack is full, new errors are dropped and are not added to the
            // history either.
            if (m_ErrorIdx < m_Error.Length && (errorCode != SYSTEM_ERRORS.ERR_NONE) && (m_ErrorIdx == 0 || errorCode != m_Error[m_ErrorIdx - 1]))
            {
                // Before the push, m_LastError holds the previous top, or ERR_NONE if the stack
                // was empty.
                m_LastError = m_ErrorIdx > 0 ? m_Error[m_ErrorIdx - 1] : SYSTEM_ERRORS.ERR_NONE;
                m_Error[m_ErrorIdx] = errorCode;
                m_ErrorCM[m_ErrorIdx] = cm;
                m_ErrorIdx++;
                // Only errors accepted onto the stack reach the timestamped history.
                AddErrorToHist((byte)errorCode);
            }
        }

        /// <summary>
        /// Pops the most recent error, last in first out, and blanks its slot so the array holds no
        /// stale codes above the index. With an empty stack it returns ERR_NONE and CM 255.
        /// </summary>
        public void GetError(ref SYSTEM_ERRORS errorCode, ref byte cm)
        {
            if (m_ErrorIdx > 0)
            {
                errorCode = m_Error[m_ErrorIdx-1];
                cm = m_ErrorCM[m_ErrorIdx-1];
                m_Error[m_ErrorIdx-1] = SYSTEM_ERRORS.ERR_NONE; 
                m_ErrorIdx--;
            }
            else
            {
                errorCode = SYSTEM_ERRORS.ERR_NONE;  
                cm = (byte)255;
            }
        }

        /// <summary>
        /// Keeps the newest entry at index 0 by shifting older ones down one place. Capping the
        /// index at 99 means index 99 is the deepest write, so m_ChamberErrorHist needs at least
        /// 100 entries. Once the count reaches 99, each new error shifts entries 0-98 into 1-99,
        /// and the old entry 99 is lost, so at most 100 entries are kept.
        /// </summary>
        public void AddErrorToHist(byte errorCode)
        {
            // move existing errors down the list one
            if (m_ErrorHistIdx > 99)
                m_ErrorHistIdx = 99;
 
            // Copies each field separately, moving from the bottom up so that no entry is
            // overwritten before it has been moved.
            for (uint i = m_ErrorHistIdx; i > 0; i--)
            {
                m_ChamberErrorHist[i].type = m_ChamberErrorHist[i-1].type;
                m_ChamberErrorHist[i].month = m_ChamberErrorHist[i-1].month;
                m_ChamberErrorHist[i].day = m_ChamberErrorHist[i-1].day;
                m_ChamberErrorHist[i].year = m_ChamberErrorHist[i-1].year;
                m_ChamberErrorHist[i].hour = m_ChamberErrorHist[i-1].hour;
                m_ChamberErrorHist[i].min = m_ChamberErrorHist[i-1].min;
                m_ChamberErrorHist[i].sec = m_ChamberErrorHist[i-1].sec;
                m_ChamberErrorHist[i].dayOfWeek = m_ChamberErrorHist[i-1].dayOfWeek;
            }

            // add new error at the top of the list
            DateTime tmptime = DateTime.Now;
            // The timestamp uses local time, split into separate calendar and clock fields.
            m_ChamberErrorHist[0].type = errorCode;
            m_ChamberErrorHist[0].month = tmptime.Month;
            m_ChamberErrorHist[0].day = tmptime.Day;
            m_ChamberErrorHist[0].year = tmptime.Year;
            m_ChamberErrorHist[0].hour = tmptime.Hour;
            m_ChamberErrorHist[0].min = tmptime.Minute;
            m_ChamberErrorHist[0].sec = tmptime.Second;
            m_ChamberErrorHist[0].dayOfWeek = tmptime.DayOfWeek;
 
            // After the first call the count is 1; from the 100th call on it stays at 99.
            m_ErrorHistIdx++;
            if (m_ErrorHistIdx > 99)
                m_ErrorHistIdx = 99;
        }

    /// <summary>
    /// Passes cause 0, so RP starts reach the last of the three log messages in Run unless 0 equals
    /// CIO or EXT.
    /// </summary>
    public bool Run(RUNMODE mode)
    {
        return Run(mode, 0);
    }

    /// <summary>
    /// Always returns true. Callers learn nothing of failure from this value, since the Stop result
    /// is ignored.
    /// </summary>
    public bool Run(RUNMODE mode, RUNCAUSE type)
    {
        bool success = true;

        // For any target other than HM, HP or PRE_RP, system message 10 is set to shown and logged
        // but inactive, and the low-water delay restarts from 0.
        if ((mode != RUNMODE.HM && mode != RUNMODE.HP && mode != RUNMODE.PRE_RP))
        {
            m_SystemMessage[10].bShow = true;
            m_SystemMessage[10].bLog = true;
            m_SystemMessage[10].bActive = false;
            m_LowWaterDelay = 0;
        }   
 
        // STATE_CHANGE is raised on any real mode change, including transitions that then take
        // only the simple final branch.
        if (mode != m_Mode)
        {
            SetSRQStatus(SRQ_STATUS.STATE_CHANGE);
        }
        //if the mode has changed and it's not from one of the hold modes, then 
        //initialize everything for run. if 'mode' is RP and the Mode isn't already RP
        //reset config.
        
        if ((m_Mode == RUNMODE.STOP || mode == RUNMODE.RP && m_Mode != RUNMODE.RP) &&
            mode != RUNMODE.PRE_RP && mode != RUNMODE.STOP && mode != RUNMODE.RP_DLY && m_Mode != RUNMODE.HP && mode != RUNMODE.HP)
        {
            // Full initialization runs when starting from STOP, or when entering RP from any mode
            // except RP. It is skipped when the target is PRE_RP, STOP, RP_DLY or HP, or when the
            // current mode is HP. For example, STOP to RM and HM to RP initialize, while HP to RP
            // is handled below as a resume.
            if (mode == RUNMODE.RM)
            {
                ActivityLog.Add(Lang.GetString("IDS_RUN_MSG1"), ACT_CATEGORY.RUN, this);
                // Ramp-rate protection sets each of the four CM setpoints to its present process
                // value, so a ramp starts from where the chamber is instead of jumping.
                if (m_ManModeOptions.rampRateProtect)
                {
                    // set setpoints to begin ramp rate protection
                    for (int i = 0; i < 4; i++) // max of 4 cm's
                    {
                        SetSP((byte)i, (float)GetPV((byte)i));
                    }
                }
 
                // Tells the tick loop that a manual run has started; skipped when no main form
                // exists.
                if (Program.GetMainForm() != null)
                    Program.GetMainForm().m_TickLoop.stop_start = 1;
            }
            else if (mode == RUNMODE.RP)
            {
                string name = m_strRunningProgName;
                // Strips any directory from the program path for the log message; when there is no
                // separator (j is -1), the whole name is kept.
                int j = name.LastIndexOfAny(new char[] { '\\', '/' });

                if (j != -1)
                {
                    name = name.Substring(j + 1);  
                }
  
                // The log message depends on the run cause: computer I/O, external input, or
                // anything else.
                if (type == RUNCAUSE.CIO)
                {
                    ActivityLog.Add(Lang.GetString("IDS_RUN_MSG2") + name, ACT_CATEGORY.RUN, this);
                }
                else if (type == RUNCAUSE.EXT)
                {
                    ActivityLog.Add(Lang.GetString("IDS_RUN_MSG3") + name, ACT_CATEGORY.RUN, this);
                }
                else
                {
                    ActivityLog.Add(Lang.GetString("IDS_RUN_MSG4") + name, ACT_CATEGORY.RUN, this);
                }
            }
 
            m_ModeTime = DateTime.Now;
            // Clear all flags, counters, and compressor interlocks

            for (byte i = 0; i < 4; i++)
            {
                // For each of the four CMs: restart the HS compressor on-delay, mark both
                // compressors off, zero the four transducer statuses, set the refrigeration mode
                // to OFF while naming LOCKOUT and LSTRIP, and clear the LOWNEG and HINEG
                // temperature bits.
                SetHSCpsrOnDelay(i);
                m_hsCpsrStatus[i] = CPSRSTAT.OFF;
                m_lsCpsrStatus[i] = CPSRSTAT.OFF;
  
                for (uint j = 0; j < 4; j++)
                {
                    m_XdcrStatus[i][j] = 0;
                }

                // Clear refrigeration cooling mode set
                SetRefrigMode(i, RFGMODE.OFF, RFGMODE.LOCKOUT | RFGMODE.LSTRIP);
                // Clear refrigeration temperature status
                SetRefrigTempStat(i, 0, (byte)
                    (TEMPSTAT.LOWNEG |
                    TEMPSTAT.HINEG));
                
                // Set input check flags to TRUE
                m_bCheckForOpenInput[i] = true;
                // The input check flags are laid out in three banks of four (i, i+4, i+8), so
                // these arrays need at least 12 elements. Stop clears the same layout.
                m_bCheckForOpenInput[i + 4] = true;
                m_bCheckForOpenInput[i + 8] = true;
                m_bCheckForTAAlarm[i] = true;
                m_bCheckSolenoidLimits[i] = true;
                m_bCheckSolenoidLimits[i + 4] = true;
                m_bCheckSolenoidLimits[i + 8] = true;
                // Starts every circulation input delay at 8 ticks of whatever counts it down.
                m_CircInputDelay[i] = 8;
            }
           // Only SM1 and S1 models with analog input 7 configured as refrigerant pressure restart
           // the tick loop's pressure-stop handling.
           if(m_ChamberModel == CHAMBER_MODEL.SM1 || m_ChamberModel == CHAMBER_MODEL.S1)
           {
            if (m_AIConfig[7].nType == (int)CH_TYPE.RFG_PSI)
                if(Program.GetMainForm() != null)
                {
                    Program.GetMainForm().m_TickLoop.pressure_stop_start = true;
                    Program.GetMainForm().m_TickLoop.pressure_stop = false;
                }
           }
           //clear the trip related values
           m_PDAAlarmBits &= ~7;
           m_nTripTimer = 0;
           ClearTrips();
           ResetTripDelayTimers();
           // The stop flag starts at twice the configured stop delay; a delay of 5 gives 10.
           m_nStopFlag = (uint)(m_SPDConfig.stopDelay * 2);
  
           // Reset all PID values for starting profile
           for (byte j = 0; j < 8; j++)
           {
                // Resets all eight control loops, including each 16-entry error table, so no error
                // history from a previous run carries over.
                m_ControlData[j].index = 0;
                m_ControlData[j].lastError = 0;
                m_ControlData[j].lastMode = (byte)CTLMODE.OFF;
                m_ControlData[j].resetError = 0;
                m_ControlData[j].status = 0;
                m_ControlData[j].throttle = 0;
                m_ControlData[j].totaldEdt = 0;
                m_ControlData[j].totErrPBand = 0;

                for (byte i = 0; i < 16; i++)
                {
                    m_ControlData[j].errorTable[i] = 0;
                }
           }
           // The mode must be committed before the Stop call below. If m_Mode were still STOP
           // there, Stop would take a different path.
           m_Mode = mode;
           m_LastRunMode = mode;
           m_PowerFail.prev_mode = mode;
           // Because m_Mode is now a run mode, Stop records RUNNING as the stop code with the
           // current time, turns off manual throttle and RSA, and saves. The code RUNNING skips
           // the clean-up block, so the new mode survives and Stop returns false, which is ignored
           // here.
           Stop(STOPCODE.RUNNING);
           // Setpoints are calculated only after the mode and PID state are in place.
           CalcSetPoint();
       }
       else if (mode == RUNMODE.RP_DLY && m_Mode != RUNMODE.RP_DLY)
       {
           // Entering delayed start only logs and records the mode; m_LastRunMode keeps the
           // previous run mode. If there is no separator, LastIndexOfAny returns -1 and
           // Substring(0) keeps the whole name.
           string name;
           int i; 
 
           name = m_strRunningProgName;
           i = name.LastIndexOfAny(new char[] { '\\', '/' });
           name = name.Substring(i + 1);   
           ActivityLog.Add(Lang.GetString("IDS_RUN_MSG8") + name, ACT_CATEGORY.DELAY, this);
 
           m_ModeTime = DateTime.Now;
 
           m_Mode = mode;
           m_PowerFail.prev_mode = mode;
       }
       else if (mode == RUNMODE.HP && m_Mode == RUNMODE.RP)
       {
           // Holding a running program: this logs the hold and records the mode without
           // reinitializing, so PID and trip state carry through the hold.
           string name;
           int i;
 
           name = m_strRunningProgName;
           i = name.LastIndexOfAny(new char[] { '\\', '/' });
           name = name.Substring(i + 1);  
           ActivityLog.Add(Lang.GetString("IDS_RUN_MSG10") + name, ACT_CATEGORY.HOLD, this);
 
           m_ModeTime = DateTime.Now;
 
           m_Mode = mode;
           m_PowerFail.prev_mode = mode;
       }
       else if (mode == RUNMODE.RP && m_Mode == RUNMODE.HP)
       {
           // Resuming a held program without reinitializing, unlike a fresh RP start.
           string name;
           int i;
 
           name = m_strRunningProgName;
           i = name.LastIndexOfAny(new char[] { '\\', '/' });
           name = name.Substring(i + 1);
           ActivityLog.Add(Lang.GetString("IDS_RUN_MSG12") + name, ACT_CATEGORY.RUN, this);
 
           m_ModeTime = DateTime.Now;
 
           m_Mode = mode;
           m_LastRunMode = mode;
           m_PowerFail.prev_mode = mode;
 
           // Check if mode changed from HP to RP from debug mode
           if (m_bSingleStepHolding)
           {
               // If the hold came from single-stepping, the current interval is ended through the
               // program executor when the run resumes.
               m_bSingleStepHolding = false;
               if (Program.GetMainForm() != null)
                    Program.GetMainForm().m_TickLoop.m_ProgramExecute.EndOfInterval();
           }
       }
       else if (mode == RUNMODE.HM)
       {
           // Manual hold can be entered from any mode that did not take the full initialization;
           // it writes no log entry.
           m_Mode = mode;
           m_PowerFail.prev_mode = mode;
       }
       else if (mode == RUNMODE.RM && m_Mode == RUNMODE.HP)
       {
           // Resuming manual mode from a program hold logs a message but leaves m_LastRunMode
           // unchanged, unlike the HM-to-RM case below.
           ActivityLog.Add(Lang.GetString("IDS_RUN_MSG14"), ACT_CATEGORY.RUN, this);
           m_Mode = mode;
           m_PowerFail.prev_mode = mode;
       }
       else if (mode == RUNMODE.RM && m_Mode == RUNMODE.HM)
       {
           m_Mode = mode;
           m_LastRunMode = mode;
           m_PowerFail.prev_mode = mode;
       }
       else
       {
           // Any other transition, such as PRE_RP or a repeated mode, only sets m_Mode; prev_mode
           // is left as it was.
           m_Mode = mode;
       }
        // Every branch saves the run-time data before returning.
        SaveRunTimeData(false);
        return success;
    }

        /// <summary>
        /// Returns false when no clean-up happened or an exception was thrown, and true otherwise.
        /// </summary>
        public bool Stop(STOPCODE code)
    {
        bool success = true;

        try
        {
            // used for resetting time calculation for EndOfTest when a stop key or delayed start is canceled
            if (Program.GetMainForm() != null)
                Program.GetMainForm().m_TickLoop.tripcountref = 0;

            // see if delayed start is active
            if (m_Mode == RUNMODE.RP_DLY)
            {
                // Cancelling a delayed start returns early. It records no stop code and does not
                // post the control-parameter update at the end.
                m_DelayedStart.bDelay = false;
                string name = m_strRunningProgName;
                int j = name.LastIndexOfAny(new char[] { '\\', '/' });
                name = name.Substring(j + 1);
                string profile = String.Format(" {0:S}: {1:S}", Lang.GetString("IDS_PROFILE"), name);

                ActivityLog.Add(Lang.GetString("IDS_CANCEL_DELAY") + profile, ACT_CATEGORY.STOP, this);
                m_Mode = RUNMODE.STOP;
                m_PowerFail.prev_mode = RUNMODE.STOP;
                SaveRunTimeData(false);
                return true;
            }

            // This simplifies to "not stopped, or the code is not SYSTEMMONITORTRIP". A
            // system-monitor trip while already stopped records and logs nothing, while any other
            // code is still recorded even when stopped.
            if ((m_Mode != RUNMODE.STOP) ||
                (m_Mode == RUNMODE.STOP && code != STOPCODE.SYSTEMMONITORTRIP))
            {
                m_ModeTime = DateTime.Now;

                // The stop code and time are overwritten on every call that gets here, including
                // Run's own Stop(RUNNING) call.
                m_StopCode.stopTime = DateTime.Now;
                m_StopCode.stopCode = code;

                // disable manual throttle here...so we don't have to duplicate all the times to a case 
                // statement below
                for (byte i = 0; i < 4; i++)
                    EnableManThrotMode(i, false);

                // same for the regen sustain accelerator
                SetSysEnabled(SYSENABLE.RSA, false);
                // The RSA flag is cleared along with its enable bit.
                m_RSAFlag = false;

                // get profile name and display message in log 
                string profile;

                // Since delayed start returned earlier, only RP and HP add the program name to the
                // stop message here.
                if (GetRunMode() == RUNMODE.RP || GetRunMode() == RUNMODE.HP || GetRunMode() == RUNMODE.RP_DLY)
                {
                    string name = m_strRunningProgName;
                    int j = name.LastIndexOfAny(new char[] { '\\', '/' });
                    name = name.Substring(j + 1);
                    profile = " " + "Profile" + ": " + name;
                }
                else
                    profile = "";

                // Each log key is "IDS_STOP_MSG" followed by the numeric stop code, so a code with
                // value 3 would read IDS_STOP_MSG3. RUNNING has no case and logs nothing.
                switch (code)
                {
                    case STOPCODE.STOPKEY:
                        // The stop key logs only when not already stopped.
                        if (GetRunMode() != RUNMODE.STOP)
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.STOPKEY);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                        }
                        break;
                    case STOPCODE.ENDOFTEST:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + String.Format("{0:D}", (int)STOPCODE.ENDOFTEST);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                        }
                        break;
                    case STOPCODE.EXTERNALINPUT:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.EXTERNALINPUT);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            // The PDA alarm bits set here (4 for external input, 2 for open input,
                            // 1 for alarm) are cleared by Run at the next full start.
                            m_PDAAlarmBits |= 4;
                            SetMonitorWarning((byte)SYSTEM_WARNINGS.EXTERNAL_INPUT);
                        }
                        break;
                    case STOPCODE.COMPUTERIO:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + String.Format("{0:D}", (int)STOPCODE.COMPUTERIO);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);

                            break;
                        }
                    case STOPCODE.ASTESTOP:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + String.Format("{0:D}", (int)STOPCODE.ASTESTOP);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            break;
                        }
                    case STOPCODE.OPENINPUT:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.OPENINPUT);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            m_PDAAlarmBits |= 2;
                            SetMonitorWarning((byte)SYSTEM_WARNINGS.OPEN_INPUT);
                            break;
                        }
                    case STOPCODE.ALARM:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.ALARM);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            m_PDAAlarmBits |= 1;
                            SetMonitorWarning((byte)SYSTEM_WARNINGS.ALARM_INPUT);
                            break;
                        }
                    case STOPCODE.SYSTEMMONITORTRIP:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.SYSTEMMONITORTRIP);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            SetMonitorWarning((byte)SYSTEM_WARNINGS.SYSTEM_TRIP);
                            break;
                        }
                    case STOPCODE.POWERFAILRECOVERY:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.POWERFAILRECOVERY);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            SetMonitorWarning((byte)SYSTEM_WARNINGS.PWR_RCVRY_TRIP);
                            break;
                        }
                    case STOPCODE.THERMALARMTRIP:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.THERMALARMTRIP);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            SetMonitorWarning((byte)SYSTEM_WARNINGS.TA_TRIP);
                            break;
                        }
                    case STOPCODE.SHAKERABORT:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.SHAKERABORT);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            break;
                        }
                    case STOPCODE.COMPRESSORFAULT:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.COMPRESSORFAULT);
                            ActivityLog.Add(Lang.GetString(temp)  + profile, ACT_CATEGORY.STOP, this);
                            SetMonitorWarning((byte)SYSTEM_WARNINGS.COMP_TRIP);
                            break;
                        }
                    case STOPCODE.WATERPROBLEM:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.WATERPROBLEM);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            break;
                        }
                    case STOPCODE.RESETPROG:
                        {
                            // A reset request moves a stopped controller to RESET without logging;
                            // any other mode is left as it is.
                            if (m_Mode == RUNMODE.STOP)
                                m_Mode = RUNMODE.RESET;
                            break;
                        }
                    case STOPCODE.INVALIDPROG:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.INVALIDPROG);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            break;
                        }
                    case STOPCODE.SHUTDOWN:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.SHUTDOWN);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            break;
                        }
                    case STOPCODE.LOW_REFRIG_TRIP:
                        {
                            string temp;  

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.LOW_REFRIG_TRIP);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            break;
                        }
                    case STOPCODE.HIGH_REFRIG_TRIP:
                        {
                            string temp;  

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.HIGH_REFRIG_TRIP);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            break;
                        }
                    case STOPCODE.LOW_PSI:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.LOW_PSI);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            break;
                        }
                    case STOPCODE.LOW_HIGH_PSI:
                        {
                            string temp;

                            temp = "IDS_STOP_MSG" + string.Format("{0:D}", (int)STOPCODE.LOW_HIGH_PSI);
                            ActivityLog.Add(Lang.GetString(temp) + profile, ACT_CATEGORY.STOP, this);
                            break;
                        }
                }
                
                // Clean-up runs only when actually leaving a run mode for a real stop. It is
                // skipped when already stopped, in RESET, or for RESETPROG and RUNNING, and in
                // those cases the method returns false.
                if (m_Mode != RUNMODE.STOP && code != STOPCODE.RESETPROG && code != STOPCODE.RUNNING && m_Mode != RUNMODE.RESET)
                {
                    SetSRQStatus(SRQ_STATUS.STATE_CHANGE);
                    
                    // After a stop, GetCoolThrotLim and SetCoolThrotLim use the setup table
                    // instead of the program's parameters.
                    m_bUsingPrgParams = false;

                    // we need to clear some variables
                    for (int i = 0; i < 4; i++)
                    {
                        m_hsCpsrStatus[i] = CPSRSTAT.OFF;
                        m_lsCpsrStatus[i] = CPSRSTAT.OFF;
                        m_bCheckForOpenInput[i] = false;
                        m_bCheckForOpenInput[i + 4] = false;
                        m_bCheckForOpenInput[i + 8] = false;
                        m_bCheckForTAAlarm[i] = false;
                        m_bCheckSolenoidLimits[i] = false;
                        m_bCheckSolenoidLimits[i + 4] = false;
                        m_bCheckSolenoidLimits[i + 8] = false;
                    }

                    // stop
                    m_Mode = RUNMODE.STOP;
                    m_PowerFail.prev_mode = RUNMODE.STOP;
                    m_bSingleStep = false;
                    m_bSingleStepHolding = false;
                    m_bEditFromHold = false;
                }
                else
                {
                    success = false;
                }

                // Data is saved even when clean-up was skipped. After this, the
                // interval-time-check thread's event is set whenever the mode has ended up STOP.
                SaveRunTimeData(false);
            }
            
            // reset the thread
            if (m_Mode == RUNMODE.STOP)
                m_KillIntvTimeCheckThread.Set();

            // This runs on every path except delayed-start cancellation, including Run's RUNNING
            // call, so the main form refreshes its control parameters.
            if (Program.GetMainForm() != null)
                Program.GetMainForm().PostMessage(MAINFORM_MSG.UPDATE_CTRL_PARAM, 0, 0);
        }
        catch
        {
            // Any exception returns false, and state changed before the throw stays changed.
            success = false;
        }
        return success;
    }

        // Set manual throttle mode of chamber to true or false
        public void EnableManThrotMode(byte chan, bool set)
        {
            // Disabling passes NOMANTHROT with MANTHROT as the third argument. Enabling passes
            // MANTHROT with 0 as the third argument.
            if (!set)
            {
                SetCtlStatus(chan, CTLSTATUS.NOMANTHROT, CTLSTATUS.MANTHROT);
            }
            else
            {
                SetCtlStatus(chan, CTLSTATUS.MANTHROT, 0);
            }
        }

        public void SetMonitorWarning(byte bitNum)
        {
            // Uses a 64-bit mask, so bitNum 3 sets 0x8. C# masks a long shift count to its low six
            // bits, so 64 would set bit 0.
            long mask = 0x00000001;
            m_MonitorWarning |= (mask << bitNum);
        }

        #region Serial Communication Section

        // Register SRQ status
         public void SetSRQStatus(SRQ_STATUS addStatus)
        {
            // NONE is a reset command: it clears all pending bits instead of OR-ing in zero.
            if(addStatus == SRQ_STATUS.NONE)
            {
                m_CompIO.srqb = 0;
                return;
            }

            // Bits accumulate until GetSRQStatus reads them.
            m_CompIO.srqb |= (byte)addStatus;
        }

        // Get SRQ status
        public byte GetSRQStatus()
        {
            // if enabled
            byte b_return = m_CompIO.srqb = (byte)(m_CompIO.srqb & m_CompIO.srqm);

            // Pending bits are filtered by the srqm mask and then cleared, so each status is
            // reported once. Bits hidden by the mask are discarded as well: with srqb 0x05 and
            // srqm 0x04, the call returns 0x04 and 0x01 is lost.
            m_CompIO.srqb = 0;
            return b_return;
        }

        // Set bit in alarm_stat register 
        public void SetAlarmStat(byte chan, byte addStatus, byte removeStatus)
        {
            // check if setting actually changes
            byte x = m_AlarmStatus[chan];
            // The bits are added first and then removed, so a bit passed in both arguments ends up
            // cleared.
            if (addStatus != 0)
                m_AlarmStatus[chan] |= addStatus;
            
            if (removeStatus != 0)
                m_AlarmStatus[chan] &= (byte)~removeStatus;

            // ALARM_CHANGE is raised only when the status byte actually changed, so repeating a
            // call with the same arguments adds no request.
            if (m_AlarmStatus[chan] != x)
                SetSRQStatus(SRQ_STATUS.ALARM_CHANGE);
        }
        #endregion
    }
}
