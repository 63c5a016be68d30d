/*
 * Restores, resets and advances the run-time state of a multi-channel controller, and holds small
 * accessors for system events, analog inputs and PLC events. LoadRunTimeData reads only the
 * leading uint of the run-time file to choose which file RTDFromDisk parses. Any read failure
 * falls back to LoadRTDDefaults, which chains the PARAMS, MAN and PRG default loaders, and the
 * defaults are then written back through SaveRunTimeData. CalcSetPoint moves each active channel's
 * setpoint one step toward its program or manual target and then refreshes its humidity ratio
 * setpoint. The PLC getters unpack bit fields from one packed int per event.
 */
using System;
using System.Text;

namespace JalreRo
{
    public partial class Config
    {
        /// <summary>
        /// Puts the run-time parameter block into a stopped, all-disabled state. The loop bounds of
        /// 4, 8 and 12 require each array to have at least that many entries.
        /// </summary>
        private void LoadRTDDefaults_PARAMS() 
        {
            m_Mode = RUNMODE.STOP;
            m_RTParams.actParamGroup = 0;
            m_RTParams.altAvail = false;
            m_RTParams.altEnabled = false;
            m_RTParams.auxOneOut = 0;      
            m_RTParams.auxTwoOut = 0;
            m_RTParams.cascadeAvail = false;
            m_RTParams.cascadeEnabled = false; 
            m_RTParams.gSoakEnabled = false;
            m_RTParams.humAvail = false;
            m_RTParams.humEnabled = false ;
            m_RTParams.lowhumAvail = false;
            m_RTParams.lowhumEnabled = false;
            m_RTParams.powerSaveAvail = false;
            m_RTParams.powerSaveEnabled = false; 
            m_RTParams.ptcAvail = false ;
            m_RTParams.ptcEnabled = false;
            m_RTParams.purgeAvail = false;
            m_RTParams.purgeEnabled = false;
            m_RTParams.singleStageAvail = false;     
            m_RTParams.singleStageEnabled = false;		
            m_RTParams.thermotrimmerEnabled = false ;
            m_RTParams.trimmerPSMEnabled = false;
            for(int i = 0; i < 4; i++)
            {
                m_RTParams.initvalue[i] = 0.0f;
                m_RTParams.finalvalue[i] = 0.0f;
            }
            for(int i = 0; i < 8; i++)
            {
                m_RTParams.humRatSP[i] = 0.0f;
                m_RTParams.unused[i] = 0.0f;
            }
            // Also clears all 12 active-channel flags, so CalcSetPoint and CalcThrotHist skip
            // every channel until new data is loaded.
            for(int i = 0; i < 12; i++)
            {
                m_RTParams.procvar[i] = 0.0f;
                m_RTParams.setpoint[i] = 0.0f;
                m_RTParams.dev[i] = 0.0f;
                m_RTParams.ramprate[i] = 0.0f;
                m_RTParams.newsetpoint[i] = 0.0f;
                m_bActChannels[i] = false;
            }

            m_StopCode.stopCode = STOPCODE.NONE;
            // The stop and power-fail records get the current time as their stamp rather than a
            // default DateTime.
            m_StopCode.stopTime = System.DateTime.Now;

            m_PowerFail.time = System.DateTime.Now;
            m_PowerFail.bFailed = false;
            m_PowerFail.prev_mode = RUNMODE.STOP;
        }

        /// <summary>
        /// Returns false only when the header read fails; RTDFromDisk handles its own failures by
        /// loading and saving defaults, so its result is not passed on.
        /// </summary>
        private bool LoadRunTimeData() 
        {
            bool    bRet = true;
            uint    nVersion = 0;
            try
            {
                // FileMode.Open throws when the file is missing, and that lands in the catch,
                // which recreates the file from defaults. FileShare.None keeps other handles out
                // while the header is read.
                using(System.IO.FileStream fs = new System.IO.FileStream(m_strDataRoot + m_strRTDFile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None)) 
                {
                    fs.Seek( 0, System.IO.SeekOrigin.Begin );
                    using(System.IO.BinaryReader binReader = new System.IO.BinaryReader(fs))
                    {
                        nVersion = binReader.ReadUInt32();
                    }
                }
            }
            catch(System.Exception exc) 
            {	
                GarsaRex.MsgBox.Show(exc.ToString());
                LoadRTDDefaults();
                SaveRunTimeData(false);
                bRet = false;
            }

            if(bRet == true) 
            {
                // A header of 0 means the same file is parsed again; any other value, for example
                // 5, sends parsing to m_strRTDFile2 instead.
                if(nVersion == 0) 
                {
                    RTDFromDisk(m_strRTDFile);
                }
                else
                {
                    RTDFromDisk(m_strRTDFile2);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Fields are read in a fixed order that must match the writer byte for byte. Fields added
        /// in later file versions sit at the end and are read only when nFileVersion is high
        /// enough, so older files still load. Any exception, including a short file, resets to
        /// defaults, saves them and returns false.
        /// </summary>
        private bool RTDFromDisk(string strFile) 
        {
            bool    bRet = true;
            try
            {
                using(System.IO.FileStream fs = new System.IO.FileStream(m_strDataRoot + strFile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None)) 
                {
                    fs.Seek( 0, System.IO.SeekOrigin.Begin );
                    using(System.IO.BinaryReader binReader = new System.IO.BinaryReader(fs))
                    {
                        // Skips the header uint that LoadRunTimeData already used to choose this
                        // file.
                        binReader.ReadUInt32();
                        int nFileVersion = binReader.ReadInt32();
                        // The enum casts accept any stored int, including values that match no
                        // named member.
                        m_Mode = (RUNMODE)binReader.ReadInt32();
                        m_iMMTimeSpan = binReader.ReadInt32();
                        m_AttachedModule = (UNIVERSAL_PORT_MODULES)binReader.ReadInt32();
                        m_bSingleStep = binReader.ReadBoolean();
                        m_bSingleStepHolding = binReader.ReadBoolean();
                        m_bUsingPrgParams = binReader.ReadBoolean();
                        m_CurrentConfig = binReader.ReadUInt32();
                        m_ProgramTime = binReader.ReadUInt32();
                        m_ProgramTimeLeft = binReader.ReadUInt32();
                        // BinaryReader.ReadString reads a length-prefixed string, so both names
                        // must have been written with the matching BinaryWriter.Write(string).
                        m_strActiveProgName = binReader.ReadString();
                        m_strRunningProgName = binReader.ReadString();

                        //short name is the part after the last backslash
                        string strShort = m_strRunningProgName;
                        // Both separator styles count. For example, "progs\run1.prg" gives nSlash
                        // 5 and the short name "run1.prg". With no separator nSlash is -1, so the
                        // whole string is kept.
                        int nSlash = strShort.LastIndexOfAny(new char[] { '\\', '/' });
                        m_strShortProgName = strShort.Substring(nSlash + 1);

                        // Each Read consumes its own structure's fields; moving any of these calls
                        // shifts everything read after it.
                        m_RTParams.Read(binReader);
                        m_StopCode.Read(binReader);
                        m_ManModeOptions.Read(binReader);
                        m_PgmOptions.Read(binReader);
                        m_CurInterval.Read(binReader, true);
                        m_PowerFail.Read(binReader);
                        m_DelayedStart.Read(binReader);

                        // The array lengths 4, 12, 4, 4, 4, 8, 8, 16, 16, 4 and 3 are part of the
                        // file layout, so changing one misaligns every later field.
                        for(int i = 0; i < 4; i++)
                        {
                            m_ManModeParams[i].Read(binReader);
                        }
                        for(int i = 0; i < 12; i++)
                        {
                            m_bActChannels[i] = binReader.ReadBoolean();
                        }
                        for(int i = 0; i < 4; i++)
                        {
                            m_hiStageRunTime[i] = binReader.ReadUInt32();
                        }
                        for(int i = 0; i < 4; i++)
                        {
                            m_loStageRunTime[i] = binReader.ReadUInt32();
                        }
                        for(int i = 0; i < 4; i++)
                        {
                            m_ChRunTimer[i] = binReader.ReadUInt32();
                        }
                        for(int i = 0; i < 8; i++)
                        {
                            m_SrvMsgTimeLeft[i] = binReader.ReadInt32();
                        }
                        for(int i = 0; i < 8; i++)
                        {
                            m_ServiceRTMin[i] = binReader.ReadUInt32();
                        }
                        for(int i = 0; i < 16; i++)
                        {
                            m_fMonitorChanData[i] = binReader.ReadSingle();
                        }
                        for(int i = 0; i < 16; i++)
                        {
                            m_PrgCtrlParams[i].Read(binReader);
                        }
                        for(int i = 0; i < 4; i++)
                        {
                            m_bProgActChans[i] = binReader.ReadBoolean();
                        }
                        for(int i = 0; i < 3; i++)
                        {
                            m_nIOWatchDogTimeLeft[i] = binReader.ReadInt32();
                        }
                        m_ActivityLogSettings.Read(binReader);

                        // Version 17 stores the seconds remaining in the current interval, and
                        // these are turned into an absolute end time from now. For example, 120
                        // gives an end time two minutes after load, so time spent while the file
                        // sat unread is not subtracted. m_bDCM takes the ptc option as a fallback
                        // value.
                        if(nFileVersion >= 17)
                        {
                            int nSecondsLeft = binReader.ReadInt32();
                            m_CurInterval.endIntervalTime = System.DateTime.Now.AddSeconds(nSecondsLeft);
                            m_bDCM = m_ManModeOptions.ptc;
                        }
                        // Version 18 stores m_bDCM itself, overriding the ptc fallback; for files
                        // older than 17 m_bDCM is not touched here.
                        if(nFileVersion >= 18)
                        {
                            m_bDCM = binReader.ReadBoolean();
                        }
                        // For files older than version 19, rampRateProtect keeps whatever
                        // m_ManModeOptions.Read left in it.
                        if(nFileVersion >= 19)
                        {
                            m_ManModeOptions.rampRateProtect = binReader.ReadBoolean();
                        }
                    }
                }
            }
            catch(System.Exception exc) 
            {
                // Unlike LoadRunTimeData, a failure here goes to the console rather than a message
                // box.
                System.Console.Write("Error Reading RTD" + exc.ToString());
                LoadRTDDefaults();
                SaveRunTimeData(false);
                bRet = false;
            }
            return bRet;
        }
        
        /// <summary>
        /// Runs the three sub-loaders, loads the SE input configuration, clears the 4 stage and
        /// channel run timers and the 8 service-message countdowns, and detaches the module. It
        /// always returns true.
        /// </summary>
        private bool LoadRTDDefaults() 
        {
            LoadRTDDefaults_PARAMS();
            LoadRTDDefaults_MAN();
            LoadRTDDefaults_PRG();
	
            //config load-- hardcoded.
            LoadDefaults_IC(DISPLAY_DEFS.SE);

            for(int i = 0; i < 4; i++ ) 
            {
                m_hiStageRunTime[i] = 0;
                m_loStageRunTime[i] = 0;
                m_ChRunTimer[i] = 0;
            }
            m_AttachedModule = UNIVERSAL_PORT_MODULES.NONE;
            m_CurrentConfig = 0;
            for(int i = 0; i < 8; i++)
            {
                m_SrvMsgTimeLeft[i] = 0;
            }
            return true;
        }
        
        /// <summary>
        /// Manual defaults start with refrigMode 1 and every option off. All 16 aux outputs and all
        /// 4 manual parameter sets are cleared.
        /// </summary>
        private void LoadRTDDefaults_MAN() 
        {
            m_ManModeOptions.thermotrimmer = false;
            m_ManModeOptions.rapid_cycle = false;
            m_ManModeOptions.altitude = false;
            m_ManModeOptions.humidity = false;
            m_ManModeOptions.lowHumidity = false;
            m_ManModeOptions.paramGroup = 0;   
            m_ManModeOptions.ptc = false;
            m_ManModeOptions.purge = false;
            m_ManModeOptions.refrigMode = 1;
            m_ManModeOptions.rampRateProtect = false;     //default is off


            for(int i = 0; i < 16; i++) 
            {
                m_ManModeOptions.aux[i] = false;
            }

            for(uint i = 0; i < 4; i++) 
            {
                m_ManModeParams[i].dev = 0.0f;
                m_ManModeParams[i].newSetPt = 0.0f;
                m_ManModeParams[i].rampRate = 0.0f;
            }
        }
        
        /// <summary>
        /// Clears program options and both program names; a delayed start, once enabled, begins at
        /// interval 1.
        /// </summary>
        private void LoadRTDDefaults_PRG() 
        {
            m_PgmOptions.AutoSave = 0;
            m_PgmOptions.AutoSaveMin = 0;
            m_PgmOptions.DisLine = 0;
            m_PgmOptions.filename = "";
            m_PgmOptions.GraphType = 0;		
            m_strActiveProgName = "";
            m_strRunningProgName = "";
            m_bSingleStep = false; 
            m_bSingleStepHolding = false;
            m_DelayedStart.bDelay = false; //default is not delayed start
            m_DelayedStart.progName = ""; //no filename
            m_DelayedStart.starting_int = 1; //start at interval 1
            m_bEditFromHold = false;
        }

        #region Parameter Methods

        /// <summary>
        /// Feeds the stored trip delay and the current and last compressor status into the worker.
        /// It then records the current status as last, so a transition reloads the delay only once.
        /// For example, OFF then ON loads m_HSTripDelay, and the next call sees ON then ON and
        /// leaves the countdown alone.
        /// </summary>
        public void SetHSCpsrOnDelay(byte cm) 
        {
            SetHSCpsrOnDelay(cm, m_HSTripDelay, m_hsCpsrStatus[cm], m_LastHSCpsrStat[cm]);
            m_LastHSCpsrStat[cm] = m_hsCpsrStatus[cm];
        }

        /// <summary>
        /// Both statuses are passed as the zero CPSRSTAT value. The delay is written only if that
        /// value equals ON or PUMPDN and also OFF, TRIP or ONDELAY.
        /// </summary>
        public void SetHSCpsrOnDelay(byte system, uint timeSec) 
        {
            SetHSCpsrOnDelay(system, timeSec, (CPSRSTAT)0, (CPSRSTAT)0);
        }

        /// <summary>
        /// The delay is loaded only on entering ON or PUMPDN from OFF, TRIP or ONDELAY. Staying in
        /// ON or PUMPDN, or arriving from any other state, leaves m_hsCpsrOnDelay unchanged.
        /// </summary>
        public void SetHSCpsrOnDelay(byte system, uint timeSec, CPSRSTAT cpsrStat, CPSRSTAT lastCpsrStat)
        {
            if(cpsrStat == CPSRSTAT.ON || cpsrStat == CPSRSTAT.PUMPDN) 
            {
                switch(lastCpsrStat) 
                {
                    case CPSRSTAT.OFF:
                    case CPSRSTAT.TRIP:
                    case CPSRSTAT.ONDELAY:
                        m_hsCpsrOnDelay[system] = timeSec;
                        break;
                }
            }
        }

        /// <summary>
        /// Only channels 0 to 3 are visited. Modes other than RP, PRE_RP and RM leave the setpoint
        /// as it is, yet CalcHumSP still runs for every active channel.
        /// </summary>
        public void CalcSetPoint() 
        {
            for(byte i = 0; i < 4; ++i) 
            {
                if(m_bActChannels[i] == true) 
                {
                    switch(GetRunMode()) 
                    {
                        case RUNMODE.RP: 
                        case RUNMODE.PRE_RP: 
                            ProgSetPoint(i);
                            break;
                        case RUNMODE.RM:
                            ManualSetPoint(i);
                            break;
                    } //switch
                    CalcHumSP(i);
                }//act
            }
        }

        /// <summary>
        /// Channels under PTC air control are skipped. The ramp direction comes from the sign of
        /// the ramp rate, not from where the final value lies; a zero rate, or a setpoint already
        /// at the final value, jumps straight to it.
        /// </summary>
        private void ProgSetPoint(byte ch) 
        {
            if(m_RTParams.ptcEnabled == true && m_AIConfig[ch].nPTCStatus == CTRLTYPE.AIR)
                return;
            
            if(GetRR(ch) != 0 && GetSP(ch) != GetFinVal(ch)) 
            {
                // Each call moves the setpoint by one sixtieth of the ramp rate. For example, a
                // rate of 30 steps 20 to 20.5 toward a final value of 25.
                float    delta = GetRR(ch)/60.0f;
                float    curr = GetSP(ch) + delta; //delt is incremental change
                SetSP(ch, curr);

                // The XOR is true once the step has passed the target in its own direction, or
                // when it moved away from it. With a final value of 25, 24.8 becomes 25.3 and is
                // clamped to 25. A positive rate with the setpoint at 20 and the final value at 15
                // gives 20.5, which is also clamped to 15 at once.
                if(delta < 0 ^ GetSP(ch) > GetFinVal(ch)) 
                {
                    SetSP(ch, GetFinVal(ch));
                }
            }
            else 
            {
                SetSP(ch, GetFinVal(ch));
            }
        }

        /// <summary>
        /// A remote setpoint or PTC air control leaves the setpoint untouched. Here the direction
        /// comes from comparing the new setpoint with the current one, not from the sign of the
        /// ramp rate.
        /// </summary>
        private void ManualSetPoint(byte ch) 
        {
            if(m_bRemoteSetpoint == true)
                return;

            if(m_RTParams.ptcEnabled == true && m_AIConfig[ch].nPTCStatus == CTRLTYPE.AIR)
                return;

            if(GetRR(ch) != 0) 
            {
                float    delta = GetRR(ch)/60.0f;
                // For example, setpoint 50, new setpoint 40 and rate 60 give delta -1, so the
                // setpoint becomes 49. The next step clamps once it would go below 40. When the
                // two are equal, the positive step overshoots and is clamped straight back.
                if(GetNewSP(ch) < GetSP(ch)) 
                {
                  delta *= -1.0f;  
                }
                float    curr = GetSP(ch) + delta;
                SetSP(ch, curr);
                if(delta < 0 ^ GetSP(ch) > GetNewSP(ch)) 
                {
                    SetSP(ch, GetNewSP(ch));
                }
            }
            else 
            {
                SetSP(ch, GetNewSP(ch));
            }
        }

        /// <summary>
        /// Runs only for channels whose nType is 2, 3 or 4. The dry-bulb reference is the setpoint
        /// of the channel that GetAIRefPV returns. CalcHumSPInfo fills both the ratio setpoint and
        /// its tolerance through ref, and both are stored per channel.
        /// </summary>
        public void CalcHumSP(byte ch) 
        {
            byte     sourceCM = m_AIConfig[ch].nType;
            
            if(sourceCM != 2 &&
               sourceCM != 3 && sourceCM != 4)
                return;
            
            float HSP = 0.0f;
            float HSPtolerance = 0.0f;
            float    DBTref = GetSP(GetAIRefPV(ch));

            CalcHumSPInfo(GetSP(ch), DBTref, ref HSP, ref HSPtolerance) ;  

            SetHumRatSP(ch, HSP);

            //also want HSPtolerance
            m_fHumRatTolerance[ch] = HSPtolerance;


        }

        /// <summary>
        /// Builds a per-channel histogram of throttle values in 21 bins of width 10, counting only
        /// while the mode is not STOP, IsRunning holds and the channel is active. Negative bins
        /// include their upper edge and positive bins their lower edge. For example, -80 lands in
        /// bin 1, -35 in bin 6 and 10 in bin 11.
        /// </summary>
        public void CalcThrotHist() 
        {
            if(m_Mode != RUNMODE.STOP) 
            {
                float    t;
                for(byte i = 0; i < 4; ++i) 
                {
                    t = GetDisplayThrottle(i);
                    if(m_bActChannels[i] == true && IsRunning() == true) 
                    {
                        if(t <= -90) 
                        {
                            IncSecondsThrotData(i, 0);
                        }
                        else if(t > -90 && t <= -80) 
                        {
                            IncSecondsThrotData(i, 1);
                        }
                        else if(t > -80 && t <= -70) 
                        {
                            IncSecondsThrotData(i, 2);
                        }
                        else if(t > -70 && t <= -60) 
                        {
                            IncSecondsThrotData(i, 3);
                        }
                        else if(t > -60 && t <= -50) 
                        {
                            IncSecondsThrotData(i, 4);
                        }
                        else if(t > -50 && t <= -40) 
                        {
                            IncSecondsThrotData(i, 5);
                        }
                        else if(t > -40 && t <= -30) 
                        {
                            IncSecondsThrotData(i, 6);
                        }
                        else if(t > -30 && t <= -20) 
                        {
                            IncSecondsThrotData(i, 7);
                        }
                        else if(t > -20 && t <= -10) 
                        {
                            IncSecondsThrotData(i, 8);
                        }
                        else if(t > -10 && t < 0) 
                        {
                            IncSecondsThrotData(i, 9);
                        }
                        else if(t > 0 && t < 10) 
                        {
                            IncSecondsThrotData(i, 10);
                        }
                        else if(t >= 10 && t < 20) 
                        {
                            IncSecondsThrotData(i, 11);
                        }
                        else if(t >= 20 && t < 30) 
                        {
                            IncSecondsThrotData(i, 12);
                        }
                        else if(t >= 30 && t < 40) 
                        {
                            IncSecondsThrotData(i, 13);
                        }
                        else if(t >= 40 && t < 50) 
                        {
                            IncSecondsThrotData(i, 14);
                        }
                        else if(t >= 50 && t < 60) 
                        {
                            IncSecondsThrotData(i, 15);
                        }
                        else if(t >= 60 && t < 70) 
                        {
                            IncSecondsThrotData(i, 16);
                        }
                        else if(t >= 70 && t < 80) 
                        {
                            IncSecondsThrotData(i, 17);
                        }
                        else if(t >= 80 && t < 90) 
                        {
                            IncSecondsThrotData(i, 18);
                        }
                        else if(t >= 90) 
                        {
                            IncSecondsThrotData(i, 19);
                        }
                        else 
                        {
                            IncSecondsThrotData(i, 20);
                        }

                    }//end if i is active
                }
            }
        }
        #endregion
        #region System Events
        /// <summary>
        /// No range check is made; an event index outside m_SysEvents throws
        /// IndexOutOfRangeException.
        /// </summary>
        public byte GetSEChan(uint sysEvent) 
        {
            return m_SysEvents[sysEvent].channel;
        }
        
        public void SetSEChan(uint sysEvent, byte chan) 
        {
            m_SysEvents[sysEvent].channel = chan;
        }
        #endregion

        #region AI
        public byte GetAISourceCM(byte chan) 
        {
            return m_AIConfig[chan].nSourceCM;
        }
        
        /// <summary>
        /// Accepts channels 0 to 48 and source CMs 0 to 7. Since byte is never negative, only the
        /// upper bounds take effect.
        /// </summary>
        public bool SetAISourceCM(byte chan, byte cm) 
        {
            if(chan < 0 || chan > 48 || cm < 0 || cm > 7) 
            {
                return false;
            }
            m_AIConfig[chan].nSourceCM = cm;
            return true;
        }
        
        public byte GetAISourceInput(uint chan) 
        {
            return m_AIConfig[chan].nSourceInput;
        }
        
        /// <summary>
        /// chan is a uint, so only the upper bound limits it; inputs from 0 to 11 are stored as a
        /// byte.
        /// </summary>
        public bool SetAISourceInput(uint chan, int input) 
        {
            if(chan < 0 || chan > 48 || input < 0 || input > 11) 
            {
            return false;
            }
            m_AIConfig[chan].nSourceInput = (byte)input;
            return true;
        }
        #endregion

        #region PLC Methods

        /// <summary>
        /// The packed word holds, per source, a 3-bit type and a 1-bit logic flag in the low byte.
        /// The source 0 channel number is in bits 8-13 with its CM in bits 14-15, the source 1
        /// channel number in bits 16-21 with its CM in bits 22-23, and a boolean byte in bits
        /// 24-31. For example, cfg 0x53 gives type 3 for source 0 and 5 for source 1.
        /// </summary>
        public int GetPLCType(byte evt, byte source) 
        {
            if(evt < 0 || evt > 7 || source < 0 || source > 1) 
            {
                return -1;
            }
            //PLCType is 3 bits wide, 4 bits apart, input 1, source is shifted by 1
            int shift = (source == 0) ? 0 : 4;  
            return (((m_PLCConfig[evt].cfg) >> shift) & 0x7);
        }

        /// <summary>
        /// For example, cfg 0x88 gives 1 for both sources, from bits 3 and 7.
        /// </summary>
        public int GetPLCLogic(byte evt, byte source) 
        {
            if(evt < 0 || evt > 7 || source < 0 || source > 1) 
            {
                return -1;
            }
            //PLCLogic 1 bit wide, bit 3 and 7
            int shift = (source == 0) ? 3 : 7;
            return ((m_PLCConfig[evt].cfg >> shift) & 0x1);
        }

        /// <summary>
        /// Returns 0 to 3; invalid events or sources give -1, like the other getters.
        /// </summary>
        public int GetPLCCM(byte evt, byte source) 
        {
            if(evt < 0 || evt > 7 || source < 0 || source > 1) 
            {
                return -1;
            }
            //PLCCM 2 bits wide, bit 14 and 22
            int shift = (source == 0) ? 14 : 22;
            return ((m_PLCConfig[evt].cfg >> shift) & 0x3);
        }
        
        /// <summary>
        /// For example, cfg 0x2A00 gives 42 for source 0, from bits 8-13.
        /// </summary>
        public int GetPLCNum(byte evt, byte source) 
        {
            if(evt < 0 || evt > 7 || source < 0 || source > 1) 
            {
                return -1;
            }
            //PLCChan 6 bits wide, bit 8 and 16
            int shift = (source == 0) ? 8 : 16;
            return ((m_PLCConfig[evt].cfg >> shift) & 0x3F);
        }

        /// <summary>
        /// The shift on an int is arithmetic, but the 0xFF mask keeps the result between 0 and 255.
        /// There is no event range check here.
        /// </summary>
        public int GetPLCboolean(byte evt) 
        {
            return ((m_PLCConfig[evt].cfg >> 24) & 0xFF);
        }

        /// <summary>
        /// Stores the whole packed word that the getters decode; events above 7 are ignored without
        /// notice.
        /// </summary>
        public void SetPLCConfig(byte evt, int config) 
        {
            if(evt < 0 || evt > 7) 
            {
                return;
            }
            m_PLCConfig[evt].cfg = config;
        }

        /// <summary>
        /// An out-of-range index returns an empty string instead of throwing.
        /// </summary>
        public string GetPLCInfo(byte plc) 
        {
            if(plc < 0 || plc > 7) 
            {
                return "";
            }
            return m_PLCConfig[plc].info;
        }

        public void SetPLCInfo(byte plc, string info) 
        {
            if(plc < 0 || plc > 7) 
            {
                return;
            }
            m_PLCConfig[plc].info = info;
        }

        public void SetPLCEventStatus(byte evt, bool status) 
        {
            if(evt < 0 || evt > 7) 
            {
                return;
            }
            m_PLCEventStatus[evt] = status;
        }

        /// <summary>
        /// Reads the same top byte as GetPLCboolean.
        /// </summary>
        public int GetPLCBoolean(byte evt) 
        {
            return (((m_PLCConfig[evt].cfg) >> 24) & 0xFF);
        }
        /// <summary>
        /// The lower bound is always true for a byte, so only evt &lt;= 7 decides between the
        /// stored status and false.
        /// </summary>
        public bool IsPLCEventOn(byte evt)
        {
            if(0 <= evt && evt <=7)
            {
                return m_PLCEventStatus[evt];
            }
            return false;
        }

        #endregion

        #region Configuration Methods
        /// <summary>
        /// The four factory configurations go to LoadCMDefaults_FACTORY, whose body is empty, so
        /// they change nothing. Every other configuration loads digital output, digital input and
        /// analog input defaults, in that order.
        /// </summary>
        public void LoadCMDefaults(CM_DEFS cfg) 
        {
            if(cfg == CM_DEFS.CM0_FACTORY ||
                cfg == CM_DEFS.CM1_FACTORY ||
                cfg == CM_DEFS.CM2_FACTORY ||
                cfg == CM_DEFS.CM3_FACTORY) 
            {
                LoadCMDefaults_FACTORY(cfg);
            }
            else 
            {
                LoadCMDefaults_DO(cfg);
                LoadCMDefaults_DI(cfg);
                LoadCMDefaults_AI(cfg);
            }
        }
        private void LoadCMDefaults_FACTORY(CM_DEFS cfg) {}
        #endregion

        #region CM Methods
        /// <summary>
        /// For SE, only the first of the four info tables gets localized text, keyed by a one-based
        /// index; for example, i = 0 reads "SE_DO_INFO1". Any other configuration clears all 24
        /// entries in all four tables.
        /// </summary>
        private void LoadDefaults_DO(DISPLAY_DEFS cfg) 
        {
            int i, j;
            switch(cfg) 
            {
                case DISPLAY_DEFS.SE:
                    {
                        for(i=0; i<24; ++i)
                        {
                            m_strDigOutputInfo[0][i] = GarsaRex.Globalization.Lang.GetString(string.Format("SE_DO_INFO{0:D}", (i+1)));
                            m_strDigOutputInfo[1][i] = "";
                            m_strDigOutputInfo[2][i] = "";
                            m_strDigOutputInfo[3][i] = "";                                
                        }
                    }
                    break;
                default:
                    {
                        for(j=0; j<24; ++j) 
                        {
                            m_strDigOutputInfo[0][j] = "";
                            m_strDigOutputInfo[1][j] = "";
                            m_strDigOutputInfo[2][j] = "";
                            m_strDigOutputInfo[3][j] = "";
                        }
                    }
                    break;
            }
        }
        #endregion
    }
}
