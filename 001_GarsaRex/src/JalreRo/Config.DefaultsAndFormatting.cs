/*
 * Fills the Config tables with factory defaults, answers run-time questions about the
 * thermotrimmer and the compressor timers and status, and converts analog-channel values between
 * stored numbers and display text. Each LoadDefaults_ method resets one group of fields and takes
 * the display definition, but only the manual-mode defaults change with it. The thermotrimmer and
 * compressor methods read and update shared per-system arrays, with systems numbered 0 to 3.
 * ParseData and FormatData mirror each other: both move a monitor channel to analog entry channel
 * plus 12, treat type-0 channels as unused, and convert temperature-like values through FarToCel
 * and CelToFar.
 */
using System;
using GarsaRex;
using ComputerIO = GarsaRex.ComputerIO;
using GarsaRex.Globalization;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;

namespace JalreRo {
    public partial class Config {
        /// <summary>
        /// Resets all twenty control parameter sets in blocks of four: 0-3 heat shock, 4-7
        /// humidity, 8-11 indirect, 12-15 zeroed, and 16-19 written out one by one with the heat
        /// shock values. Multiple parameter groups are switched off before any set is written. Cool
        /// throttle limits are the negative of the heat limits.
        /// </summary>
        private void LoadDefaults_CTRLPARAMS(DISPLAY_DEFS cfg) {
            m_bUseMultipleParamGroups = false;

            /* Heat shock control params */
            for (byte i = 0; i < 4; i++) {
                // Heat shock sets use a band of 8 for both heating and cooling, integral times of
                // 60 and 90, and a throttle range of -100 to 100.
                m_CtrlParamSetup[i].heatPBand = 8.0f;
                m_CtrlParamSetup[i].coolPBand = 8.0f;
                m_CtrlParamSetup[i].heatIntTime = 60;
                m_CtrlParamSetup[i].coolIntTime = 90;
                m_CtrlParamSetup[i].heatThrottleLim = 100.0f;
                m_CtrlParamSetup[i].coolThrottleLim = -100.0f;
            }

            /* Humidity control params */
            for (byte i = 0; i < 4; i++) {
                // Humidity sets use a wider band of 35 and equal integral times of 200.
                m_CtrlParamSetup[i + 4].heatPBand = 35.0f;
                m_CtrlParamSetup[i + 4].coolPBand = 35.0f;
                m_CtrlParamSetup[i + 4].heatIntTime = 200;
                m_CtrlParamSetup[i + 4].coolIntTime = 200;
                m_CtrlParamSetup[i + 4].heatThrottleLim = 100.0f;
                m_CtrlParamSetup[i + 4].coolThrottleLim = -100.0f;
            }

            /* Indirect control params */
            for (byte i = 0; i < 4; i++) {
                // Indirect sets use a band of 1 and throttle limits of only ±10 instead of ±100.
                m_CtrlParamSetup[i + 8].heatPBand = 1.0f;
                m_CtrlParamSetup[i + 8].coolPBand = 1.0f;
                m_CtrlParamSetup[i + 8].heatIntTime = 200;
                m_CtrlParamSetup[i + 8].coolIntTime = 200;
                m_CtrlParamSetup[i + 8].heatThrottleLim = 10.0f;
                m_CtrlParamSetup[i + 8].coolThrottleLim = -10.0f;
            }

            /* Blank control params */
            for (int i = 0; i < 4; i++) {
                // Sets 12 to 15 are cleared to zero in every field.
                m_CtrlParamSetup[i + 12].heatPBand = 0;
                m_CtrlParamSetup[i + 12].coolPBand = 0;
                m_CtrlParamSetup[i + 12].heatIntTime = 0;
                m_CtrlParamSetup[i + 12].coolIntTime = 0;
                m_CtrlParamSetup[i + 12].heatThrottleLim = 0;
                m_CtrlParamSetup[i + 12].coolThrottleLim = 0;
            }

            // Sets 16 to 19 repeat the heat shock values line by line. A change to the heat shock
            // defaults above needs the same change here to keep the two in step.
            m_CtrlParamSetup[16].heatPBand = 8.0f;
            m_CtrlParamSetup[16].coolPBand = 8.0f;
            m_CtrlParamSetup[16].heatIntTime = 60;
            m_CtrlParamSetup[16].coolIntTime = 90;
            m_CtrlParamSetup[16].heatThrottleLim = 100.0f;
            m_CtrlParamSetup[16].coolThrottleLim = -100.0f;

            m_CtrlParamSetup[17].heatPBand = 8.0f;
            m_CtrlParamSetup[17].coolPBand = 8.0f;
            m_CtrlParamSetup[17].heatIntTime = 60;
            m_CtrlParamSetup[17].coolIntTime = 90;
            m_CtrlParamSetup[17].heatThrottleLim = 100.0f;
            m_CtrlParamSetup[17].coolThrottleLim = -100.0f;

            m_CtrlParamSetup[18].heatPBand = 8.0f;
            m_CtrlParamSetup[18].coolPBand = 8.0f;
            m_CtrlParamSetup[18].heatIntTime = 60;
            m_CtrlParamSetup[18].coolIntTime = 90;
            m_CtrlParamSetup[18].heatThrottleLim = 100.0f;
            m_CtrlParamSetup[18].coolThrottleLim = -100.0f;

            m_CtrlParamSetup[19].heatPBand = 8.0f;
            m_CtrlParamSetup[19].coolPBand = 8.0f;
            m_CtrlParamSetup[19].heatIntTime = 60;
            m_CtrlParamSetup[19].coolIntTime = 90;
            m_CtrlParamSetup[19].heatThrottleLim = 100.0f;
            m_CtrlParamSetup[19].coolThrottleLim = -100.0f;
        }

        /// <summary>
        /// Resets the computer interface for two serial ports, the IP link and GPIB. Every link
        /// starts inactive and not running, with LAST_INPUT as terminator. Both serial ports get
        /// 19200 baud, 8 data bits, no parity and one stop bit. Acknowledgements are on for serial
        /// and IP but off for GPIB.
        /// </summary>
        private void LoadDefaults_CIO(DISPLAY_DEFS cfg) {
            m_CompIO.b232Active = false;
            m_CompIO.b232Active2 = false;
            m_CompIO.b232Running = false;
            m_CompIO.b232SendAck = true;
            m_CompIO.dw232Port = 0;
            m_CompIO.bt232Parity = Parity.None;
            m_CompIO.bt232WordLength = 8;
            m_CompIO.bt232StopBits = StopBits.One;
            m_CompIO.st232Term = ComputerIO.TERMINATOR.LAST_INPUT;
            m_CompIO.st232BaudRate = ComputerIO.CIO_BAUDRATES.BAUD_19200;

            m_CompIO.ipActive = false;
            m_CompIO.ipSendAck = true;
            m_CompIO.ipRunning = false;
            // The IP link defaults to port 8888 with address 0.
            m_CompIO.ipPort = 8888;
            m_CompIO.ipAddress = 0;
            m_CompIO.ipTerm = ComputerIO.TERMINATOR.LAST_INPUT;

            m_CompIO.gpibActive = false;
            m_CompIO.gpibSendAck = false;
            m_CompIO.gpibRunning = false;
            m_CompIO.gpibAddress = 0;
            m_CompIO.gpibEOI = true;
            m_CompIO.gpibTerm = ComputerIO.TERMINATOR.LAST_INPUT;

            /* Second serial port */
            m_CompIO.b232Active2 = false;
            m_CompIO.b232SendAck2 = true;
            m_CompIO.b232Running2 = false;
            m_CompIO.dw232Port2 = 0;
            m_CompIO.bt232Parity2 = Parity.None;
            m_CompIO.bt232WordLength2 = 8;
            m_CompIO.bt232StopBits2 = StopBits.One;
            m_CompIO.st232Term2 = ComputerIO.TERMINATOR.LAST_INPUT;
            m_CompIO.st232BaudRate2 = ComputerIO.CIO_BAUDRATES.BAUD_19200;

            // The remaining address, delay and srq fields start at 0, with no prefix.
            m_CompIO.nAddress = 0;
            m_CompIO.nNumdelays = 0;
            m_CompIO.bPrefix = false;
            m_CompIO.srqb = 0;
            m_CompIO.srqm = 0;

            m_CompIO.matchInt = 0;
            m_CompIO.nCMInterface = 0;

            m_CompIO.bUseGpibCard = false;

            // All three command compatibility entries default to CMDS_8800.
            m_nCmdCompat[0] = ComputerIO.CIO_CMD_COMPAT.CMDS_8800;
            m_nCmdCompat[1] = ComputerIO.CIO_CMD_COMPAT.CMDS_8800;
            m_nCmdCompat[2] = ComputerIO.CIO_CMD_COMPAT.CMDS_8800;

            m_strNetDescription = "";
            m_NetworkCfg.dhcp_enabled = false;
            m_NetworkCfg.dns = "";
            m_NetworkCfg.gateway = "";
            // DHCP is off, and only the subnet mask gets a non-empty default. DNS and gateway stay
            // empty strings.
            m_NetworkCfg.subnet = "255.255.255.0";

            // Empties ten program slots and twenty-five test slots. The loops assume the arrays
            // hold at least that many entries.
            for (byte i = 0; i < 10; i++) {
                m_strProgramSlots[i] = String.Empty;
            }

            for (ushort i = 0; i < 25; i++) {
                m_strTestSlots[i] = String.Empty;
            }
        }

        /// <summary>
        /// Builds eight service reminder entries, all assigned to the chamber system. Each is
        /// labelled with the localized SERVICE_MESSAGE text plus a one-based number, so entry 0
        /// ends in " #1" and entry 7 in " #8".
        /// </summary>
        private void LoadDefaults_SRV(DISPLAY_DEFS cfg) {
            /* Service Reminder defaults */
            for (int i = 0; i < 8; i++) {
                string message = Lang.GetString("SERVICE_MESSAGE") + " #" + (i + 1).ToString();
                m_ServiceMessage[i].message = message;
                m_ServiceMessage[i].system = SRV_MSG_SYSTEMS.CHAMBER;
                m_ServiceMessage[i].interval = 0;  /* No message, interval value 0 */
            }
        }

        /// <summary>
        /// For each of four sets, fills eight transducer slots. Slots 0 and 2 get type 1 with limit
        /// -5 and diff 10; slots 1 and 3 get type 2 with limit 325 and diff 30. Slots 4, 5 and 7
        /// get type 3 with limit 0, and only slot 4 has a diff (60). Slot 6 gets type 7. All
        /// offsets start at 0.
        /// </summary>
        private void LoadDefaults_XDCR(DISPLAY_DEFS cfg) {
            /* Configure the transducers */
            for (int i = 0; i < 4; i++) {
                m_XdcrConfig[i][0].type = 1;
                m_XdcrConfig[i][0].offset = 0;
                m_XdcrConfig[i][0].limit = -5;
                m_XdcrConfig[i][0].diff = 10;

                m_XdcrConfig[i][1].type = 2;
                m_XdcrConfig[i][1].offset = 0;
                m_XdcrConfig[i][1].limit = 325;
                m_XdcrConfig[i][1].diff = 30;

                m_XdcrConfig[i][2].type = 1;
                m_XdcrConfig[i][2].offset = 0;
                m_XdcrConfig[i][2].limit = -5;
                m_XdcrConfig[i][2].diff = 10;

                m_XdcrConfig[i][3].type = 2;
                m_XdcrConfig[i][3].offset = 0;
                m_XdcrConfig[i][3].limit = 325;
                m_XdcrConfig[i][3].diff = 30;

                m_XdcrConfig[i][4].type = 3;
                m_XdcrConfig[i][4].offset = 0;
                m_XdcrConfig[i][4].limit = 0;
                m_XdcrConfig[i][4].diff = 60;

                m_XdcrConfig[i][5].type = 3;
                m_XdcrConfig[i][5].offset = 0;
                m_XdcrConfig[i][5].limit = 0;
                m_XdcrConfig[i][5].diff = 0;

                m_XdcrConfig[i][6].type = 7;
                m_XdcrConfig[i][6].offset = 0;
                m_XdcrConfig[i][6].limit = 0;
                m_XdcrConfig[i][6].diff = 0;

                m_XdcrConfig[i][7].type = 3;
                m_XdcrConfig[i][7].offset = 0;
                m_XdcrConfig[i][7].limit = 0;
                m_XdcrConfig[i][7].diff = 0;
            }
        }

        /// <summary>
        /// Gives each of four systems R508, an evaporator limit of 30, superheat 6 and evaporator
        /// channel 0. The superheat limit curve runs from (-70, 3) to (-56, 40).
        /// </summary>
        private void LoadDefaults_DRC(DISPLAY_DEFS cfg) {
            for (int i = 0; i < 4; i++) {
                m_DRC.refrigType[i] = REFRIGERANT.R508;

                m_DRC.evapLimit[i] = 30;
                m_DRC.evapSuperheat[i] = 6;
                m_DRC.evapChannel[i] = 0;

                m_DRC.SuperHeatLimitLow[i].x = -70;
                m_DRC.SuperHeatLimitLow[i].y = 3;

                m_DRC.SuperHeatLimitHigh[i].x = -56;
                m_DRC.SuperHeatLimitHigh[i].y = 40;
            }

            // This line must come after the loop, which sets every evaporator channel to 0. Only
            // system 0 gets channel 5; the bypass uses channel 6 and injection channel 7.
            m_DRC.evapChannel[0] = 5;
            m_DRC.coolingSetpoint = 0;
            m_DRC.bypassChannel = 6;
            m_DRC.injectionChannel = 7;

            m_DRC.NonLinearPoint.x = 50;
            m_DRC.NonLinearPoint.y = 20;
        }

        /// <summary>
        /// Sets up twelve solenoid entries, all with cm 0 and localized descriptions SOL_INFO1 to
        /// SOL_INFO12. Entries 0 to 6 map to outputs 9, 10, 11, 13, 14, 15 and 16, skipping 12.
        /// Entries 7 to 11 get output 0.
        /// </summary>
        private void LoadDefaults_SOL(DISPLAY_DEFS cfg) {
            m_SolInfo[0].cm = 0;
            m_SolInfo[0].output = 9;
            m_SolInfo[0].description = Lang.GetString("SOL_INFO1");

            m_SolInfo[1].cm = 0;
            m_SolInfo[1].output = 10;
            m_SolInfo[1].description = Lang.GetString("SOL_INFO2");

            m_SolInfo[2].cm = 0;
            m_SolInfo[2].output = 11;
            m_SolInfo[2].description = Lang.GetString("SOL_INFO3");

            m_SolInfo[3].cm = 0;
            m_SolInfo[3].output = 13;
            m_SolInfo[3].description = Lang.GetString("SOL_INFO4");

            m_SolInfo[4].cm = 0;
            m_SolInfo[4].output = 14;
            m_SolInfo[4].description = Lang.GetString("SOL_INFO5");

            m_SolInfo[5].cm = 0;
            m_SolInfo[5].output = 15;
            m_SolInfo[5].description = Lang.GetString("SOL_INFO6");

            m_SolInfo[6].cm = 0;
            m_SolInfo[6].output = 16;
            m_SolInfo[6].description = Lang.GetString("SOL_INFO7");

            m_SolInfo[7].cm = 0;
            m_SolInfo[7].output = 0;
            m_SolInfo[7].description = Lang.GetString("SOL_INFO8");

            m_SolInfo[8].cm = 0;
            m_SolInfo[8].output = 0;
            m_SolInfo[8].description = Lang.GetString("SOL_INFO9");

            m_SolInfo[9].cm = 0;
            m_SolInfo[9].output = 0;
            m_SolInfo[9].description = Lang.GetString("SOL_INFO10");

            m_SolInfo[10].cm = 0;
            m_SolInfo[10].output = 0;
            m_SolInfo[10].description = Lang.GetString("SOL_INFO11");

            m_SolInfo[11].cm = 0;
            m_SolInfo[11].output = 0;
            m_SolInfo[11].description = Lang.GetString("SOL_INFO12");
        }

        /// <summary>
        /// Clears the program options: autosave off with a zero interval, no file name, and display
        /// line and graph type both 0.
        /// </summary>
        private void LoadDefaults_PRG(DISPLAY_DEFS cfg) {
            m_PgmOptions.AutoSave = 0;
            m_PgmOptions.AutoSaveMin = 0;
            m_PgmOptions.DisLine = 0;
            m_PgmOptions.filename = "";
            m_PgmOptions.GraphType = 0;
        }

        /// <summary>
        /// Clears every manual-mode setpoint, deviation and ramp rate, and turns off every option
        /// and aux output. Parameter group 0 and refrigeration mode 1 are selected. Both loops run
        /// over the arrays' own lengths.
        /// </summary>
        private void LoadDefaults_MAN(DISPLAY_DEFS cfg) {
            for (int i = 0; i < m_ManModeParams.Length; i++) {
                m_ManModeParams[i].dev = 0.0f;
                m_ManModeParams[i].newSetPt = 0.0f;
                m_ManModeParams[i].rampRate = 0.0f;
            }

            m_ManModeOptions.altitude = false;
            for (int i = 0; i < m_ManModeOptions.aux.Length; i++) {
                m_ManModeOptions.aux[i] = false;
            }
            m_ManModeOptions.humidity = false;
            m_ManModeOptions.lowHumidity = false;
            m_ManModeOptions.paramGroup = 0;
            m_ManModeOptions.ptc = false;
            m_ManModeOptions.purge = false;
            m_ManModeOptions.refrigMode = 1;
            m_ManModeOptions.rapid_cycle = false;
            m_ManModeOptions.thermotrimmer = false;
            m_ManModeOptions.rampRateProtect = false;

            // The display definition is checked only after the shared defaults are written. CDS5
            // therefore ends up with humidity enabled, while every other definition keeps it off.
            switch (cfg) {
                case DISPLAY_DEFS.CDS5: {
                    m_ManModeOptions.humidity = true;
                }
                break;
            }
        }

        /// <summary>
        /// Sets every password entry to an empty string, over the whole array whatever its length.
        /// </summary>
        private void LoadDefaults_PW(DISPLAY_DEFS cfg) {
            for (int i = 0; i < m_Passwords.Length; i++) {
                m_Passwords[i] = "";
            }
        }

        /// <summary>
        /// Public, so temperature and acceleration alarm settings can be reset on their own. Each
        /// of four entries gets a temperature alarm band from -87 to 191 with warning band 5, mute
        /// time 10 and reset mode 1. It also gets an acceleration alarm with limits 0 to 100 g,
        /// warning band 5, alarm delay 20 and function board 7.
        /// </summary>
        public void LoadDefaults_TA(DISPLAY_DEFS cfg) {
            for (int i = 0; i < 4; i++) {
                m_TAConfig[i].highLimit = 191;
                m_TAConfig[i].lowLimit = -87;
                m_TAConfig[i].muteTime = 10;
                m_TAConfig[i].warningBand = 5;
                m_TAConfig[i].nuisanceAlarmTime = 20;
                m_TAConfig[i].resetMode = 1;

                m_EAConfig[i].AlarmConfig = 1;
                m_EAConfig[i].HighLimit = 100f;
                m_EAConfig[i].LowLimit = 0f;
                m_EAConfig[i].HighProgLimit = 100f;
                m_EAConfig[i].LowProgLimit = 0f;
                m_EAConfig[i].Type = 3;	/* g */
                m_EAConfig[i].Units = "g";
                m_EAConfig[i].WarnBand = 5f;
                m_EAConfig[i].AlarmDelay = 20;
                m_EAConfig[i].FuncBoardID = 7;
                m_EAConfig[i].AccelSens = 100f;
                m_EAConfig[i].MaxFreq = 0;
            }
        }

        /// <summary>
        /// Checks analog channels 0 to 3 in order and stops at the first whose type is 2, 3 or 4.
        /// It returns false only when that channel's reference PV is 0. It returns true when that
        /// reference is non-zero or when no channel has one of those types. Example: types 1, 3, 2,
        /// 0 with channel 1's reference 0 give false, and channel 2 is never looked at.
        /// </summary>
        private bool CheckIndCoolMode() {
            bool noIndCool = true;
            for (byte i = 0; i < 4; i++) {
                int nType = m_AIConfig[i].nType;

                if (nType == 2 || nType == 3 || nType == 4) {
                    if (GetAIRefPV(i) == 0) {
                        noIndCool = false;
                    }
                    break;
                }
            }
            return noIndCool;
        }

        /// <summary>
        /// Always reports false without reading any state.
        /// </summary>
        public bool IsMechAstChamber() {
            return false;
        }

        /// <summary>
        /// Always reports true without reading any state.
        /// </summary>
        public bool DamperOpen() {
            return true;
        }

        #region THERMOTRIMMER MANAGEMENT METHODS

        /// <summary>
        /// Decides whether the thermotrimmer on system cm should be on, applying hysteresis to its
        /// current state. It returns false if cm is not the configured system, if the configured
        /// output is not that system's high side compressor output, or if both the thermotrimmer
        /// and trimmer PSM options are off. When trimmer PSM is enabled it takes precedence and
        /// only PV 0 matters. Otherwise the thermotrimmer rule also uses control loop 0's throttle.
        /// </summary>
        public bool ThermotrimmerOn(byte cm) {
            // The current state comes from the high side monitor feedback of the configured
            // system, not of cm, and is read before the checks below.
            bool thermotrimmerOn = (m_hsMonFdbk[m_ThermotrimmerConfig.cm] != 0);

            if (m_ThermotrimmerConfig.cm != cm || m_ThermotrimmerConfig.output != m_RFConfig.hscpsr[cm]) {
                return false;
            }

            if (!m_RTParams.thermotrimmerEnabled && !m_RTParams.trimmerPSMEnabled) {
                return false;
            }

            // Off to on: PV 0 must rise above onTemp, and in plain thermotrimmer mode the throttle
            // must also be below onThrottle. Example: with onTemp 30 and onThrottle -20, PV 31
            // with throttle -40 turns it on, but throttle -10 keeps it off.
            if (!thermotrimmerOn) {
                if (m_RTParams.trimmerPSMEnabled) {
                    if (GetPV(0) > m_ThermotrimmerConfig.onTemp) {
                        thermotrimmerOn = true;
                    }
                } else if (m_RTParams.thermotrimmerEnabled) {
                    if ((GetPV(0) > m_ThermotrimmerConfig.onTemp) &&
                         ((m_ControlData[0].throttle < m_ThermotrimmerConfig.onThrottle))) {
                        thermotrimmerOn = true;
                    }
                }
            } else {
                // On to off: trimmer PSM needs PV below offTemp. Thermotrimmer mode turns off when
                // PV drops below offTemp or the throttle rises above offThrottle. Between the
                // thresholds the state is kept, so with onTemp 30 and offTemp 25 a PV of 28
                // changes nothing.
                if (m_RTParams.trimmerPSMEnabled) {
                    if (GetPV(0) < m_ThermotrimmerConfig.offTemp) {
                        thermotrimmerOn = false;
                    }
                } else if (m_RTParams.thermotrimmerEnabled) {
                    if ((GetPV(0) < m_ThermotrimmerConfig.offTemp) ||
                         ((m_ControlData[0].throttle > m_ThermotrimmerConfig.offThrottle))) {
                        thermotrimmerOn = false;
                    }
                }
            }

            return thermotrimmerOn;
        }


        /// <summary>
        /// Uses the same hysteresis as the overload above, but takes the starting state from
        /// IsOutputOn. It does not require the output to match a compressor output. So it still
        /// answers when IsIndependentThermotrimmer is true, the case where the overload taking cm
        /// always returns false.
        /// </summary>
        public bool ThermotrimmerOn() {
            // The configured output minus one is passed. An output of 0 wraps to 255 in the byte
            // cast.
            bool thermotrimmerOn = IsOutputOn(m_ThermotrimmerConfig.cm, (byte)(m_ThermotrimmerConfig.output - 1));

            if (!m_RTParams.thermotrimmerEnabled && !m_RTParams.trimmerPSMEnabled) {
                return false;
            }

            if (!thermotrimmerOn) {
                if (m_RTParams.trimmerPSMEnabled) {
                    if (GetPV(0) > m_ThermotrimmerConfig.onTemp) {
                        thermotrimmerOn = true;
                    }
                } else if (m_RTParams.thermotrimmerEnabled) {
                    if ((GetPV(0) > m_ThermotrimmerConfig.onTemp) &&
                         ((m_ControlData[0].throttle < m_ThermotrimmerConfig.onThrottle))) {
                        thermotrimmerOn = true;
                    }
                }
            } else {
                if (m_RTParams.trimmerPSMEnabled) {
                    if (GetPV(0) < m_ThermotrimmerConfig.offTemp) {
                        thermotrimmerOn = false;
                    }
                } else if (m_RTParams.thermotrimmerEnabled) {
                    if ((GetPV(0) < m_ThermotrimmerConfig.offTemp) ||
                         ((m_ControlData[0].throttle > m_ThermotrimmerConfig.offThrottle))) {
                        thermotrimmerOn = false;
                    }
                }
            }

            return thermotrimmerOn;
        }

        #endregion THERMOTRIMMER MANAGEMENT METHODS

        #region COMPRESSOR STATUS METHODS

        /// <summary>
        /// The system index goes straight into the status arrays; an index beyond their length
        /// throws IndexOutOfRangeException.
        /// </summary>
        public CPSRSTAT GetHSCpsrStat(uint system) {
            return m_hsCpsrStatus[system];
        }

        /// <summary>
        /// Copies the old status into the last-status array before storing the new one.
        /// GetLastHSCpsrStat therefore returns the value from before the latest call, and setting
        /// the same mode twice makes last and current equal.
        /// </summary>
        public void SetHSCpsrStat(uint system, CPSRSTAT mode) {
            m_LastHSCpsrStat[system] = m_hsCpsrStatus[system];
            m_hsCpsrStatus[system] = mode;
        }

        public CPSRSTAT GetLSCpsrStat(uint system) {
            return m_lsCpsrStatus[system];
        }

        /// <summary>
        /// Uses the same two-step update for the low side arrays.
        /// </summary>
        public void SetLSCpsrStat(uint system, CPSRSTAT mode) {
            m_LastLSCpsrStat[system] = m_lsCpsrStatus[system];
            m_lsCpsrStatus[system] = mode;
        }

        public CPSRSTAT GetLastHSCpsrStat(uint system) {
            return m_LastHSCpsrStat[system];
        }

        public CPSRSTAT GetLastLSCpsrStat(uint system) {
            return m_LastLSCpsrStat[system];
        }

        public byte GetHSLiquidStat(uint system) {
            return m_hsLiquidStatus[system];
        }

        public void SetHSLiquidStat(uint system, byte status) {
            m_hsLiquidStatus[system] = status;
        }

        /// <summary>
        /// m_ScrollCheck is a bit mask: 0x01 high side scroll check, 0x02 low side scroll check,
        /// 0x10 high side compressor fault, 0x20 low side fault. Example: 0x12 makes LSscrollCheck
        /// and HScpsrFault true and the other two false.
        /// </summary>
        public bool HSscrollCheck() { return (m_ScrollCheck & 1) != 0; }

        public bool LSscrollCheck() { return (m_ScrollCheck & 2) != 0; }

        public bool HScpsrFault() { return (m_ScrollCheck & 0x10) != 0; }

        public bool LScpsrFault() { return (m_ScrollCheck & 0x20) != 0; }

        /// <summary>
        /// Valid systems are 0 to 3; any other value reports the delay as not finished. The delay
        /// counts as over only when the timer is exactly 0. This method only reads the timer.
        /// </summary>
        public bool HSStartToStartDelayFinished(byte cm) {
            if (cm < 0 || cm > 3) {
                return false;
            }

            return (m_HSStartToStartTimer[cm] == 0);
        }

        public bool LSStartToStartDelayFinished(byte cm) {
            if (cm < 0 || cm > 3) {
                return false;
            }

            return (m_LSStartToStartTimer[cm] == 0);
        }

        /// <summary>
        /// Loads the countdown with the configured value times 240, so a setting of 5 gives 1200.
        /// An out-of-range system is ignored.
        /// </summary>
        public void ResetHSCpsrTimeout(byte cm) {
            if (cm < 0 || cm > 3) {
                return;
            }

            m_HSCpsrTimeout[cm] = (m_RFConfig.HSCpsrTimeoutCfg[cm] * 60 * 4);
        }

        public void ResetLSCpsrTimeout(byte cm) {
            if (cm < 0 || cm > 3) {
                return;
            }

            m_LSCpsrTimeout[cm] = (m_RFConfig.LSCpsrTimeoutCfg[cm] * 60 * 4);
        }

        /// <summary>
        /// Counts the timeout down by one on each call until it reaches 0, then keeps reporting
        /// true. After a reset to 1200, the 1200th call is the first to return true. A configured 0
        /// reports timed out at once.
        /// </summary>
        public bool HSCpsrTimedOut(byte cm) {
            if (cm < 0 || cm > 3) {
                return false;
            }

            if (m_HSCpsrTimeout[cm] > 0) {
                m_HSCpsrTimeout[cm] -= 1;
            }

            return (m_HSCpsrTimeout[cm] == 0);
        }

        /// <summary>
        /// Reads the low side timeout without changing it, and reports true once the count is 0.
        /// </summary>
        public bool LSCpsrTimedOut(byte cm) {
            if (cm < 0 || cm > 3) {
                return false;
            }

            return (m_LSCpsrTimeout[cm] == 0);
        }

        /// <summary>
        /// Start-to-start timers use a factor of 120 instead of 240, so a setting of 5 loads 600.
        /// </summary>
        public void ResetHSStartToStartDelay(byte cm) {
            if (cm < 0 || cm > 3) {
                return;
            }

            m_HSStartToStartTimer[cm] = (m_RFConfig.HSStartToStartCfg[cm] * 60 * 2);
        }

        public void ResetLSStartToStartDelay(byte cm) {
            if (cm < 0 || cm > 3) {
                return;
            }

            m_LSStartToStartTimer[cm] = (m_RFConfig.LSStartToStartCfg[cm] * 60 * 2);
        }

        #endregion COMPRESSOR STATUS METHODS

        /// <summary>
        /// True when the configured thermotrimmer output differs from its system's high side
        /// compressor output. In that case ThermotrimmerOn(byte) returns false for every cm.
        /// </summary>
        public bool IsIndependentThermotrimmer() {
            return (m_RFConfig.hscpsr[m_ThermotrimmerConfig.cm] != m_ThermotrimmerConfig.output);
        }

        /// <summary>
        /// Turns text typed for a channel back into the stored number, reversing FormatData. Units
        /// are stripped first, and an unused (type 0) channel yields 0. Absolute temperatures go
        /// through two-argument FarToCel. Warning band, deviation, ramp rate, superheat and
        /// temperature bands pass false as the third argument. Throttles, integral times and linear
        /// alarm values are parsed as plain numbers.
        /// </summary>
        public float ParseData(byte channel, FORMAT dataType, string text) {
            float fValue = 0;
            // The caller numbers monitors from 0, but their entries sit 12 places further on in
            // the analog configuration, so monitor 3 reads entry 15.
            byte tempChan = (byte)((dataType == FORMAT.MON) ? (channel + 12) : channel);

            text = GlobalMethods.TrimUnits(text);

            if (m_AIConfig[tempChan].nType == 0) {
                return 0;
            }

            switch (dataType) {
                case FORMAT.TH: {
                        fValue = Lang.ParseFloat(text);
                    }
                    break;
                case FORMAT.PV:
                case FORMAT.SP:
                case FORMAT.IV:
                case FORMAT.FV:
                case FORMAT.MON:
                case FORMAT.TA_TEMP: {
                        fValue = FarToCel(Lang.ParseFloat(text), tempChan);
                    }
                    break;
                case FORMAT.TA_WARNBAND:
                case FORMAT.DEV:
                case FORMAT.RR: {
                        fValue = FarToCel(Lang.ParseFloat(text), tempChan, false);
                    }
                    break;
                case FORMAT.CINTTIME:
                case FORMAT.HINTTIME: {
                        fValue = Lang.ParseFloat(text);
                    }
                    break;
                case FORMAT.SUPERHEAT: {
                        fValue = FarToCel(Lang.ParseFloat(text), tempChan, false);
                    }
                    break;
                // For LOAD control the band is a plain number; for other control types it is
                // converted as a temperature difference.
                case FORMAT.CPBAND:
                case FORMAT.HPBAND: {
                        if (GetAICtrlType(channel) != CTRLTYPE.LOAD) {
                            fValue = FarToCel(Lang.ParseFloat(text), tempChan, false);
                        } else {
                            fValue = Lang.ParseFloat(text);
                        }
                    }
                    break;
                // Throttle limits follow the opposite rule to bands: a plain percentage for
                // non-LOAD types and a converted difference for LOAD.
                case FORMAT.CTHLIM:
                case FORMAT.HTHLIM: {
                        if (GetAICtrlType(channel) != CTRLTYPE.LOAD) {
                            fValue = Lang.ParseFloat(text);
                        } else {
                            fValue = FarToCel(Lang.ParseFloat(text), tempChan, false);
                        }
                    }
                    break;
                case FORMAT.TA_LINEAR: {
                        fValue = Lang.ParseFloat(text);
                    }
                    break;
                // Any other format yields 0.
                default: {
                        fValue = 0;
                    }
                    break;
            }

            return fValue;
        }

        /// <summary>
        /// Overloads without a value read the current figure from the controller (fromram true).
        /// Overloads with a value format the caller's number. extra defaults to 0; it carries the
        /// parameter group for band, throttle limit and integral time formats, and for SP and PV a
        /// value of 1 selects the CDS5 air sensor resolution.
        /// </summary>
        public string FormatData(byte channel, FORMAT dataType) {
            return FormatData(channel, dataType, 0, 0, true);
        }

        public string FormatData(byte channel, FORMAT dataType, uint extra) {
            return FormatData(channel, dataType, 0, extra, true);
        }

        public string FormatData(byte channel, FORMAT dataType, float value) {
            return FormatData(channel, dataType, value, 0, false);
        }

        public string FormatData(byte channel, FORMAT dataType, float value, uint extra) {
            return FormatData(channel, dataType, value, extra, false);
        }

        /// <summary>
        /// Builds display text as the value at the channel's resolution followed by its units.
        /// Resolution comes from GetAIRes and is reset to 0 if outside 0 to 3. A Celsius unit
        /// string is shown as Fahrenheit when the temperature character is F. Each case either
        /// returns a fixed localized word or sets value, res and units for the final FloatToString.
        /// </summary>
        private string FormatData(byte channel, FORMAT dataType, float value, uint extra, bool fromram) {
            string textStatus;

            byte tempChan = (byte)((dataType == FORMAT.MON) ? (channel + 12) : channel);
            int res = GetAIRes(tempChan);
            string sUnits = m_AIConfig[tempChan].units;

            if (sUnits == "°C" && m_chTempChar == 'F')
                sUnits = "°F";

            if (res > 3 || res < 0) {
                res = 0;
            }

            // Unused channels show the UNUSED text. The temperature alarm, linear alarm and
            // superheat formats are exempt and are formatted whatever the channel type.
            if (dataType != FORMAT.TA_LINEAR &&
                dataType != FORMAT.TA_TEMP &&
                dataType != FORMAT.TA_WARNBAND &&
                dataType != FORMAT.SUPERHEAT &&
                m_AIConfig[tempChan].nType == 0) {
                    return Lang.GetString("UNUSED");
            }

            switch (dataType) {
                // Throttle is always shown in percent; the RAM form reads the display throttle.
                case FORMAT.TH: {
                        sUnits = "%";
                        if (fromram) {
                            value = GetDisplayThrottle(tempChan);
                        }
                    }
                    break;
                case FORMAT.SP: {
                        // CDS5 air temperature sensor
                        if (m_ChamberModel == CHAMBER_MODEL.CDS5) {
                            // With extra 1 on a CDS5, analog channel 7's resolution is used
                            // instead, or 0 decimals when channel 7 is unused.
                            if (extra == 1) {
                                if (m_AIConfig[7].nType != 0) {
                                    res = res = GetAIRes(7);
                                } else {
                                    res = 0;
                                }
                            }
                        }

                        if (fromram) {
                            value = CelToFar(GetSP(tempChan), tempChan);
                        } else {
                            value = CelToFar(value, tempChan);
                        }
                    }
                    break;
                case FORMAT.PV: {
                        // CDS5 air temperature sensor
                        if (m_ChamberModel == CHAMBER_MODEL.CDS5) {
                            if (extra == 1) {
                                if (m_AIConfig[7].nType != 0) {
                                    res = res = GetAIRes(7);
                                } else {
                                    res = 0;
                                }
                            }
                        }

                        if (fromram) {
                            value = CelToFar(GetPV(tempChan), tempChan);
                        } else {
                            value = CelToFar(value, tempChan);
                        }
                    }
                    break;
                case FORMAT.TA_TEMP: {
                        // Temperature alarm values always have 0 decimals and use channel 0 for
                        // the conversion. They have nothing to read from RAM, so the RAM form
                        // shows 0.
                        res = 0;

                        if (m_chTempChar == 'F')
                            sUnits = "°F";
                        else
                            sUnits = "°C";

                        if (fromram) {
                            value = 0;
                        } else {
                            value = CelToFar(value, 0);
                        }
                    }
                    break;
                case FORMAT.TA_WARNBAND: {
                        res = 0;

                        if (m_chTempChar == 'F')
                            sUnits = "°F";
                        else
                            sUnits = "°C";

                        if (fromram) {
                            value = 0;
                        } else {
                            value = CelToFar(value, 0, false);
                        }
                    }
                    break;
                case FORMAT.TA_LINEAR: {
                        res = 0;
                        // Linear alarm units come from the acceleration alarm entry for the
                        // channel, and the value is shown unconverted.
                        sUnits = m_EAConfig[tempChan].Units;

                        if (fromram) {
                            value = 0;
                        }
                    }
                    break;
                case FORMAT.DEV: {
                        if (fromram) {
                            value = CelToFar(GetDEV(tempChan), tempChan, false);
                        } else {
                            value = CelToFar(value, tempChan, false);
                        }
                    }
                    break;
                case FORMAT.RR: {
                        if (fromram) {
                            value = CelToFar(GetRR(tempChan), tempChan, false);
                        } else {
                            value = CelToFar(value, tempChan, false);
                        }
                    }
                    break;
                case FORMAT.IV: {
                        if (fromram) {
                            value = CelToFar(m_RTParams.initvalue[tempChan], tempChan);
                        } else {
                            value = CelToFar(value, tempChan);
                        }
                    }
                    break;
                case FORMAT.FV: {
                        if (fromram) {
                            value = CelToFar(GetFinVal(tempChan), tempChan);
                        } else {
                            value = CelToFar(value, tempChan);
                        }
                    }
                    break;
                case FORMAT.MON: {
                        res = GetAIRes(tempChan);
                        sUnits = m_AIConfig[tempChan].units;

                        if (sUnits == "°C" && m_chTempChar == 'F')
                            sUnits = "°F";

                        if (fromram) {
                            // GetMON takes the monitor number, so the 12 added earlier is taken
                            // off again.
                            value = CelToFar(GetMON((byte)(tempChan - 12)), tempChan);
                        } else {
                            value = CelToFar(value, tempChan);
                        }

                        // A converted reading of 32767 or more is shown as OPEN instead of a
                        // number.
                        if (value >= 32767f) {
                            return Lang.GetString("OPEN");
                        }
                    }
                    break;
                case FORMAT.CPBAND: {
                        // Cool formats report NA for a heat-only channel, and the heat formats
                        // below do the same for a cool-only channel.
                        if (m_AIConfig[tempChan].nControlMode == CTRLMODE.HEAT) {
                            return textStatus = Lang.GetString("NA");
                        }

                        // A LOAD channel's band has no units and no conversion.
                        if (GetAICtrlType(channel) == CTRLTYPE.LOAD) {
                            sUnits = "";
                            if (fromram) {
                                value = GetCoolPBand(tempChan, (byte)extra);
                            }
                        } else {
                            if (fromram) {
                                value = CelToFar(GetCoolPBand(tempChan, (byte)extra), tempChan, false);
                            } else {
                                value = CelToFar(value, tempChan, false);
                            }
                        }
                    }
                    break;
                case FORMAT.CTHLIM: {
                        if (m_AIConfig[tempChan].nControlMode == CTRLMODE.HEAT) {
                            return textStatus = Lang.GetString("NA");
                        }

                        if (GetAICtrlType(channel) != CTRLTYPE.LOAD) {
                            sUnits = "%";
                        }
                        if (m_AIConfig[channel].nType == 7) {
                            sUnits = "";
                        }

                        // As in ParseData, throttle limits are converted only for LOAD channels;
                        // other types show the stored percentage unchanged.
                        if (fromram) {
                            if (GetAICtrlType(tempChan) != CTRLTYPE.LOAD) {
                                value = GetCoolThrotLim(tempChan, (byte)extra);
                            } else {
                                value = CelToFar(GetCoolThrotLim(tempChan, (byte)extra), tempChan, false);
                            }
                        } else {
                            if (GetAICtrlType(tempChan) == CTRLTYPE.LOAD) {
                                value = CelToFar(value, tempChan, false);
                            }
                        }
                    }
                    break;
                case FORMAT.CINTTIME: {
                        // Integral times are always shown as whole seconds.
                        res = 0;
                        sUnits = "s";

                        if (m_AIConfig[tempChan].nControlMode == CTRLMODE.HEAT) {
                            return textStatus = Lang.GetString("NA");
                        }

                        if (fromram) {
                            value = GetCoolIntTime(tempChan, (byte)extra);
                        }
                    }
                    break;
                case FORMAT.HPBAND: {
                        if (m_AIConfig[tempChan].nControlMode == CTRLMODE.COOL) {
                            return textStatus = Lang.GetString("NA");
                        }

                        if (GetAICtrlType(channel) == CTRLTYPE.LOAD) {
                            sUnits = "";
                            if (fromram) {
                                value = GetHeatPBand(tempChan, (byte)extra);
                            }
                        } else {
                            if (fromram) {
                                value = CelToFar(GetHeatPBand(tempChan, (byte)extra), tempChan, false);
                            } else {
                                value = CelToFar(value, tempChan, false);
                            }
                        }
                    }
                    break;
                case FORMAT.HTHLIM: {
                        if (m_AIConfig[tempChan].nControlMode == CTRLMODE.COOL) {
                            return textStatus = Lang.GetString("NA");
                        }

                        if (GetAICtrlType(channel) != CTRLTYPE.LOAD) {
                            sUnits = "%";
                        }

                        if (fromram) {
                            if (GetAICtrlType(tempChan) != CTRLTYPE.LOAD) {
                                value = GetHeatThrotLim(tempChan, (byte)extra);
                            } else {
                                value = CelToFar(GetHeatThrotLim(tempChan, (byte)extra), tempChan, false);
                            }
                        } else {
                            if (GetAICtrlType(tempChan) == CTRLTYPE.LOAD) {
                                value = CelToFar(value, tempChan, false);
                            }
                        }
                    }
                    break;
                case FORMAT.HINTTIME: {
                        res = 0;
                        sUnits = "s";

                        if (m_AIConfig[tempChan].nControlMode == CTRLMODE.COOL) {
                            return textStatus = Lang.GetString("NA");
                        }

                        if (fromram) {
                            value = GetHeatIntTime(tempChan, (byte)extra);
                        }
                    }
                    break;
                case FORMAT.SUPERHEAT: {
                        if (fromram) {
                            value = CelToFar(GetDRCSuperheat(tempChan), tempChan, false);
                        } else {
                            value = CelToFar(value, tempChan, false);
                        }
                    }
                    break;
                default: {
                        // Unknown formats give an empty string rather than a number.
                        return "";
                    }
            };

            textStatus = Lang.FloatToString(value, res) + sUnits;

            return textStatus;
        }

        /// <summary>
        /// Turns the stored precision code into a decimal count: codes 0, 1 and 2 become 1, 2 and
        /// 3, and code 3 becomes 0. Larger codes are also incremented, so 4 gives 5, which
        /// FormatData then resets to 0. Channels outside 0 to 48 give -1, which FormatData also
        /// treats as 0 decimals.
        /// </summary>
        private int GetAIRes(int chan) {
            int precision;

            if (chan > 48 || chan < 0) {
                return -1;
            } else {
                precision = m_AIConfig[chan].nPrecision;
            }

            if (precision == 3) {
                precision = 0;
            } else {
                precision++;
            }

            return precision;
        }

        /// <summary>
        /// Converts an absolute temperature by passing offset true.
        /// </summary>
        public float CelToFar(float celTemp, byte channel) {
            return CelToFar(celTemp, channel, true);
        }

        /// <summary>
        /// Passes false as the fourth argument. The deviation, rate, band and superheat callers
        /// above use this overload with offset false.
        /// </summary>
        public float CelToFar(float celTemp, byte channel, bool offset) {
            return CelToFar(celTemp, channel, offset, false);
        }
    }
}
