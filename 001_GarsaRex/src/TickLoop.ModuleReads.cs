/*
 * Polls controller modules and alarm units over m_TBus, copies their readings and settings into
 * m_JalreRo, and drives module outputs through OverRide and SetThrottle. The read methods act on a
 * module only when its m_TBus.m_bCM flag is set. Firmware version numbers decide which optional
 * reads are made. CheckTA turns alarm flags stored in m_JalreRo into an error report, a run stop,
 * a PDA alarm bit and buzzer commands. SEControl and XATSSControl write output states for
 * particular chamber models, using the class fields pumpover, pumpdown and xatss_delay, which are
 * shared with other code.
 */
using System;
using System.Windows.Forms;
using GarsaRex;

public partial class TickLoop
{

    /// <summary>
    /// Picks one of three throttle sources for m_chanThrottle in order of precedence: the SPD rule
    /// on channel 4, then the DRC channel-one throttle on channel 4, and otherwise the per-channel
    /// throttle from m_ControlData.
    /// </summary>
    private void CheckAuxCoolLogic(byte cm)
    {
        // For SPD proto 2, and on air bearings, set the throttle based on SE cool flag.
        if (m_JalreRo.IsSPDChamber() && (m_chanThrottle == 4))
        {
            if (m_JalreRo.m_bSEAuxCoolFlag)
            {
                // When the SE cool flag is set the throttle is driven to -100, otherwise it is
                // held at 0.
                m_TBus.SetThrottle(cm, m_chanThrottle, -100);
            }
            else
            {
                m_TBus.SetThrottle(cm, m_chanThrottle, 0);
            }
        }
        else if (m_JalreRo.m_DRC.drcEnabled && m_chanThrottle == 4)
        {
            m_TBus.SetThrottle(cm, m_chanThrottle, m_JalreRo.m_fChannelOneThrottle);
        }                                                                           
        else
        {
            m_TBus.SetThrottle(cm, m_chanThrottle, m_JalreRo.m_ControlData[m_chanThrottle].throttle);
        }
    }

    /// <summary>
    /// Reads two banks of eight raw tip words (bank 0 and bank 1) from module i. A bank is stored
    /// only when its GetTipData call returns true, so a failed read leaves the previous values in
    /// place. The same buffer is reused for both banks.
    /// </summary>
    private void ReadCMTipData(byte i)
    {
        if (m_TBus.m_bCM[i])
        {
            ushort[] wBuff = new ushort[8];
            byte j;

            if (m_TBus.GetTipData(i, 0, wBuff) == true)
            {
                for (j = 0; j < 8; ++j)
                {
                    m_JalreRo.SetRawTipData(i, j, 0, wBuff[j]);
                }
            }

            if (m_TBus.GetTipData(i, 1, wBuff) == true)
            {
                for (j = 0; j < 8; ++j)
                {
                    m_JalreRo.SetRawTipData(i, j, 1, wBuff[j]);
                }
            }

            byte slotid = 0;
            byte rpc = 0, hpc = 0;
            UInt16 modcode = 0;
            m_TBus.GetCMStatus(i, ref slotid, ref rpc, ref hpc, ref modcode);
        }
    }

    /// <summary>
    /// Copies the digital output status, the extended status on newer firmware, and eight TC
    /// readings from module i into m_JalreRo. Each value is stored only when its bus read succeeds.
    /// </summary>
    private void ReadCMOutputsAndTC(byte i)
    {
        if (m_TBus.m_bCM[i])
        {
            float[] wBufff = new float[8];
            int configU = 0;

            if (m_TBus.GetOutputStatus(i, ref configU))
            {
                m_JalreRo.m_DigOutputStatus[i] = configU;
            }

            // Extended output status is requested only when the module firmware version is at
            // least 135168.
            if (m_TBus.m_nCMVersion[i] >= 135168)
            {
                byte[] ex = new byte[5];
                if (m_TBus.GetOutputStatusEx(i, ex))
                {
                    // A new five-byte array is allocated on every call and stored, so the array
                    // kept here is never reused across cycles.
                    m_JalreRo.m_DigOutputStatusEx[i] = ex;
                }
            }

            if (m_TBus.GetTCData(i, wBufff, 0) == true)
            {
                byte j;
                for (j = 0; j < 8; ++j)
                {
                    // SetAITCData takes the channel first and the module second, while the two
                    // arrays below are indexed [module][channel].
                    m_JalreRo.SetAITCData(j, i, wBufff[j]);
                    m_JalreRo.m_fTCDiagData[i][j] = wBufff[j];
                    m_JalreRo.m_fTCData[i][j] = wBufff[j];
                }
            }

            // The read counter stops at 10, so after ten successful cycles it only shows that at
            // least ten reads have happened.
            if (m_JalreRo.m_nCMReadCount < 10)
            {
                m_JalreRo.m_nCMReadCount++;
            }
        }
    }

    private void ReadTAData(byte ta)
    {
        // The limits and configuration are read by ref straight into the m_TAConfig[ta] entry.
        m_TBus.TAGetLimits(ta, ref m_JalreRo.m_TAConfig[ta].highLimit, ref m_JalreRo.m_TAConfig[ta].lowLimit);
        m_TBus.TAGetConfig(ta, ref m_JalreRo.m_TAConfig[ta].deg, ref m_JalreRo.m_TAConfig[ta].beep,
            ref m_JalreRo.m_TAConfig[ta].muteTime, ref m_JalreRo.m_TAConfig[ta].warningBand,
            ref m_JalreRo.m_TAConfig[ta].nuisanceAlarmTime, ref m_JalreRo.m_TAConfig[ta].resetMode);
        // A unit whose deg setting is not 6 is forced to 6, and the whole configuration, with
        // every other field exactly as just read, is written back to it.
        if (m_JalreRo.m_TAConfig[ta].deg != 6)
        {
            m_JalreRo.m_TAConfig[ta].deg = 6;
            m_TBus.TASetConfig(ta, m_JalreRo.m_TAConfig[ta].deg, m_JalreRo.m_TAConfig[ta].beep,
           m_JalreRo.m_TAConfig[ta].muteTime, m_JalreRo.m_TAConfig[ta].warningBand,
           m_JalreRo.m_TAConfig[ta].nuisanceAlarmTime, m_JalreRo.m_TAConfig[ta].resetMode);
        }

        // Only read enhanced settings if TA Firmware version supports enhanced TA
        if (m_TBus.m_TAVersion[ta] >= 256)
        {
            // These enhanced analog, alarm, function-board and vibration settings are fetched only
            // for unit firmware version 256 or higher.
            m_TBus.TAGetAnalogLimits(ta, ref m_JalreRo.m_EAConfig[ta].HighLimit,
                ref m_JalreRo.m_EAConfig[ta].LowLimit);
            m_TBus.TAGetAnalogSetup(ta, ref m_JalreRo.m_EAConfig[ta].WarnBand,
                ref m_JalreRo.m_EAConfig[ta].AlarmDelay);
            m_TBus.TAGetAlarmConfig(ta, ref m_JalreRo.m_EAConfig[ta].AlarmConfig);
            m_TBus.TAGetAnalogConfig(ta, ref m_JalreRo.m_EAConfig[ta].Type,
                ref m_JalreRo.m_EAConfig[ta].Units, ref m_JalreRo.m_EAConfig[ta].LowProgLimit,
                ref m_JalreRo.m_EAConfig[ta].HighProgLimit);
            m_TBus.TAGetFuncBrdID(ta, ref m_JalreRo.m_EAConfig[ta].FuncBoardID);
            m_TBus.TAGetVibSetup(ta, ref m_JalreRo.m_EAConfig[ta].AccelSens,
                ref m_JalreRo.m_EAConfig[ta].MaxFreq);
        }
    }

    /// <summary>
    /// Reads module cm's input, output and analog-output configuration, derives the aux-cool
    /// parameters when cm is the configured aux-cool module, reads version and processor
    /// information, and finishes with FixHSRelayConfig.
    /// </summary>
    private void ReadCMData(byte cm)
    {
        byte sigType = 0;
        short signalLow = 0, signalHigh = 0;
        byte i, condType;

        for (i = 0; i < 8; ++i)
        {
            // The bus numbers inputs from 1 while m_JalreRo indexes them from 0, hence i + 1.
            m_TBus.GetTCInputConfig(cm, (byte)(i + 1), ref sigType);
            m_JalreRo.SetAISignalType(i, cm, sigType);
        }
        for (i = 0; i < 4; ++i)
        {
            condType = 0;
            m_TBus.GetAnalogInputConfig(cm, (byte)(i + 1), ref condType, ref signalLow, ref signalHigh);
            // The four analog inputs are stored after the eight TC channels, at indices 8 to 11.
            m_JalreRo.SetAISignalLow((byte)(i + 8), cm, signalLow);
            m_JalreRo.SetAISignalHigh((byte)(i + 8), cm, signalHigh);
        }

        // The loop below uses <=, so 23 reads 24 outputs (indices 0 to 23) and 39 reads 40.
        short outputs = 23;
        if (TBus.IsCM2(cm))
        {
            outputs = 39;
        }
        for (i = 0; i <= outputs; i++)
        {
            m_TBus.GetOutputConfig(cm, i + 1, ref m_JalreRo.m_nDigOutConfig[cm][i]);
        }

        // auxcoolOut is a 1-based output number, where 0 means no aux-cool output is configured.
        int configU = m_JalreRo.m_RFConfig.auxcoolOut;
        int ccm = m_JalreRo.m_RFConfig.auxcoolCM;
        if ((cm == ccm) && (configU != 0))
        {
            configU--;
            // Cool time comes from bits 16 to 19 and duty cycle from the low byte. For example, a
            // config of 0x30032 gives a cool time of 3 and a duty cycle of 0x32, which is 50.
            byte cooltime = (byte)((m_JalreRo.m_nDigOutConfig[cm][configU] & 0xF0000) >> 16);
            byte dutycycle = (byte)(m_JalreRo.m_nDigOutConfig[cm][configU] & 0xFF);
            m_JalreRo.m_AuxCoolParams.dutyCycle = dutycycle;
            m_JalreRo.m_AuxCoolParams.coolTime = cooltime;
            // The configuration is saved every time the aux-cool module's configuration is read.
            m_JalreRo.SaveConfig();
        }

        m_TBus.GetInputConfig(cm, ref m_JalreRo.m_DICMConfig[cm]);

        string version = "";
        byte a1 = 0, a2 = 0;
        m_TBus.GetAnalogOutConfig(cm, ref a1, ref a2);
        // Each module owns two analog output slots, at cm*2 and cm*2+1; for example, module 2 uses
        // slots 4 and 5.
        m_JalreRo.m_AOutConfig[(cm * 2) + 0].type = a1;
        m_JalreRo.m_AOutConfig[(cm * 2) + 1].type = a2;
        m_TBus.GetVersion(cm, ref version);
        // The processor type is queried only on CM2 or CM2 vibration modules whose firmware is at
        // least the matching minimum version.
        if (m_TBus.IsCM2(cm) && m_TBus.m_nCMVersion[cm] >= MIN_CM2_GET_PROCESSOR)
        {
            m_TBus.GetCMProcessorType(cm);
        }
        else if (m_TBus.IsCM2Vib(cm) && m_TBus.m_nCMVersion[cm] >= MIN_VIB_CM_GET_PROCESSOR)
        {
            m_TBus.GetCMProcessorType(cm);
        }

        FixHSRelayConfig(cm);
    }

    /// <summary>
    /// Scans the four alarm units. For each present unit it checks the primary flags first and the
    /// analog flags only when the primary flags show no alarm or wire trip. A high or low alarm
    /// counts as a trip, and may report an error and stop the run. A wire trip only makes the unit
    /// audible.
    /// </summary>
    private void CheckTA()
    {
        // One audible flag per unit slot, which is combined for the buzzer at the end.
        bool[] sndalrm = { false, false, false, false };
        byte i, tripCnt;
        int j;
        JalreRo.TAFLAGS flags;
        JalreRo.TAFLAGS aflags;

        i = 0;
        tripCnt = 0;

        for (j = 0; j < 4; j++)
        {
            if (m_TBus.m_bTA[j])
            {
                flags = m_JalreRo.m_chTAFlags[j];
                // Analog flags are used only for firmware 256 or higher; older units are treated
                // as OK.
                aflags = (m_TBus.m_TAVersion[j] >= 256) ? m_JalreRo.m_chAAFlags[j] : JalreRo.TAFLAGS.OK;
                
                if ((flags & (JalreRo.TAFLAGS.HIGHALARM | JalreRo.TAFLAGS.LOWALARM | JalreRo.TAFLAGS.R1WIRETRIP | JalreRo.TAFLAGS.R2WIRETRIP)) != 0)
                {
                    // Thermal zone temperature sensor failure
                    sndalrm[j] = ((flags & JalreRo.TAFLAGS.NOAUDIBLE) == 0);

                    if ((flags & (JalreRo.TAFLAGS.HIGHALARM | JalreRo.TAFLAGS.LOWALARM)) != 0)
                    {
                        if (sndalrm[j])
                        {
                            // i records whether any high or low alarm is audible, and it becomes
                            // the buzzer's second argument.
                            i |= 1;
                        }
                        tripCnt++;
                        // m_bCheckForTAAlarm acts as a latch, so SetError fires once per alarm
                        // episode. It is re-armed only when neither flag set shows any alarm or
                        // wire trip.
                        if(m_JalreRo.m_bCheckForTAAlarm[j])
                        {
                            m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.ERROR_TA_TRIP);
                            m_JalreRo.m_bCheckForTAAlarm[j] = false;
                        }
                        // The run is stopped only when it is not idle and taStop is configured.
                        if ((m_JalreRo.GetRunMode() != JalreRo.RUNMODE.IDLE) && (m_JalreRo.m_SPDConfig.taStop == true))
                        {
                            m_JalreRo.Stop(JalreRo.STOPCODE.THERMALARMTRIP);
                        }
                    }
                }
                else if ((aflags & (JalreRo.TAFLAGS.HIGHALARM | JalreRo.TAFLAGS.LOWALARM | JalreRo.TAFLAGS.R1WIRETRIP | JalreRo.TAFLAGS.R2WIRETRIP)) != 0)
                {
                    sndalrm[j] = ((aflags & JalreRo.TAFLAGS.NOAUDIBLE) == 0);

                    if ((aflags & (JalreRo.TAFLAGS.HIGHALARM | JalreRo.TAFLAGS.LOWALARM)) != 0)
                    {
                        if (sndalrm[j])
                        {
                            i |= 1;
                        }
                        tripCnt++;
                        if(m_JalreRo.m_bCheckForTAAlarm[j])
                        {
                            m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.ERROR_TA_TRIP);
                            m_JalreRo.m_bCheckForTAAlarm[j] = false;
                        }
                        if ((m_JalreRo.GetRunMode() != JalreRo.RUNMODE.IDLE) && (m_JalreRo.m_SPDConfig.taStop == true))
                        {
                            m_JalreRo.Stop(JalreRo.STOPCODE.THERMALARMTRIP);
                        }
                    }//alarm check
                }
                else
                {
                    m_JalreRo.m_bCheckForTAAlarm[j] = true;
                }

            }
        }
        // Bit 0x08 of m_PDAAlarmBits shows whether any unit had a high or low alarm in this scan,
        // and it is cleared when none did.
        if (tripCnt > 0)
        {
            m_JalreRo.m_PDAAlarmBits |= 0x08;
        }
        else
        {
            m_JalreRo.m_PDAAlarmBits &= (~0x08);
        }
        // The first argument includes audible wire trips; the second is true when no audible high
        // or low alarm was seen.
        m_Buzzer.SoundThermAlarm((sndalrm[0] || sndalrm[1] || sndalrm[2] || sndalrm[3]), (i == 0));
    }

    private void SEControl()
    {
        // Nothing runs until the tick loop has finished at least once.
        if (m_JalreRo.m_bFinishedTickLoop == false)
        {
            return;
        }

        // When transducers are installed, control also waits until they have been read.
        if ((m_JalreRo.m_SPDConfig.xdrInst == true) &&
             (m_JalreRo.m_bReadXdcrs == false))
        {
            return;
        }

        // Decrement the refrigeration programming delay timer
        // After the timer expires, the PLC can control the refrigeration again.
        for (int i = 0; i < 4; ++i)
        {
            // Each delay counts down once per call and stops at zero.
            if (m_JalreRo.m_nRefrigOnDelay[i] != 0) m_JalreRo.m_nRefrigOnDelay[i]--;
        }

        //If not Running or Refrigeration is off
        if ((m_JalreRo.IsRunning() == false) || (m_JalreRo.m_CoolSwitchFeedback[0] == false))
        {
            pumpover = false;   // controls low temperature pump down

            //S1 and SM1 have Chilled Water Internal Pump
            if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1 ||
                m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.S1 ||
                m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1OLD)
            {
                // Output 11 on module 0 is set to 0x00 for SM1 and to 0xFF for S1 and SM1OLD. On
                // SM1 it is written again further down in the same call.
                OverRide(0, 11, (byte)((m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1) ? 0x00 : 0xFF));
            }
        }   //If not Running or Refrigeration is off.

        UpdateSystemEnables();

        // Set RTPT sump to follow lowhum
        if (m_JalreRo.IsSChamber())
        {
            // The sump defaults to 1 when the chamber is idle or neither mode is enabled. Purge
            // takes precedence and gives 0; low humidity alone gives 255.
            byte sump = 1;
            if (m_JalreRo.IsRunning())
            {
                if (m_JalreRo.m_RTParams.purgeEnabled == true)
                    sump = 0;
                else if (m_JalreRo.m_RTParams.lowhumEnabled == true)
                    sump = 255;
            }
            OverRide(0, 5, sump);
            OverRide(0, 17, sump);
            // Outputs 8 and 20 follow lowhumEnabled even when the chamber is not running.
            OverRide(0, 8, (m_JalreRo.m_RTParams.lowhumEnabled == true) ? (byte)255 : (byte)0);
            OverRide(0, 20, (m_JalreRo.m_RTParams.lowhumEnabled == true) ? (byte)255 : (byte)0);

        } //  Set RTPT sump to follow lowhum

        // This write the SM1 only solnoid
        if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1)
        {
            // Output 11 is set to 1 only when humidity is on, MACHOUT is enabled and no pump-down
            // is in progress.
            if (m_JalreRo.IsHumidityOn() == true &&
                m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.MACHOUT))
            {
                if (pumpdown)
                {
                    OverRide(0, 11, 0);
                }
                else
                {
                    OverRide(0, 11, 1);
                }
            }
            else
            {
                OverRide(0, 11, 0);
            }
        }

        // In custom cooling mode, the refrigeration mode, compressor outputs and other solenoids
        // are updated in that order.
        if (m_JalreRo.m_SPDConfig.control == JalreRo.COOLING_MODE.CUSTOM)
        {
            UpdateRefrigMode();

            UpdateCpsrOutputs();

            UpdateMiscSolenoids();
        }

    }

    /// <summary>
    /// Drives the pumps, water valve and fan outputs of module 0 for the XATSS model during RP or
    /// HP runs at a temperature extreme (final value at least 80 or at most 0) with a zero rate. It
    /// also sets m_bAdvanceXATSS, which is false while the hot-side countdown xatss_delay is above
    /// zero.
    /// </summary>
    private void XATSSControl()
    {
        // These are output numbers on module 0.
        byte XATSSRfgPump = 12;
        byte XATSSWaterValve = 13;
        byte XSXXXTSSRfgPump = 14;
        byte XSXXXTSSFanCtrl = 15;
        bool XSXXXTSSAdvance = true;
        byte ptc = 0;

        if (m_JalreRo.m_RTParams.ptcEnabled)
        {
            // The PTC channel is 1-based, and 0 maps to index 0; for example, channel 3 gives
            // index 2.
            ptc = (byte)((m_JalreRo.GetPTCChan() == 0) ? 0 : (m_JalreRo.GetPTCChan() - 1));
        }

        if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.XATSS)
        {
            if ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP) || (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP))
            {
                if ((m_JalreRo.GetFinVal(ptc) >= 80) || (m_JalreRo.GetFinVal(ptc) <= 0))
                {
                    if (m_JalreRo.GetRR(ptc) == 0.0)
                    {
                        if (m_JalreRo.GetFinVal(ptc) >= 80)
                        {
                            // When PV 7 is negative or the countdown has already started, and the
                            // interval's remaining seconds are within xatss_delay, the delay is
                            // decremented and the refrigeration is turned off with the fan on. If
                            // PV 7 is negative but more time remains, neither branch runs and the
                            // outputs are left unchanged.
                            if (((m_JalreRo.GetPV(7) < 0) || (xatss_delay < JalreRo.Config.XATSS_DELAY_TIME)) && (m_JalreRo.m_CurInterval.m_nTotalSecondsLeft <= xatss_delay))
                            {
                                xatss_delay--;

                                OverRide(0, XATSSRfgPump, 0);
                                OverRide(0, XSXXXTSSRfgPump, 0);
                                OverRide(0, XSXXXTSSFanCtrl, 1);
                                OverRide(0, XATSSWaterValve, 0);
                            }
                            else if (m_JalreRo.GetPV(7) >= 0)
                            {
                                OverRide(0, XATSSRfgPump, 1);
                                OverRide(0, XSXXXTSSRfgPump, 1);
                                OverRide(0, XSXXXTSSFanCtrl, 1);
                                OverRide(0, XATSSWaterValve, 0);
                            }

                            if (xatss_delay > 0) XSXXXTSSAdvance = false; else XSXXXTSSAdvance = true;

                        }
                        else if (m_JalreRo.GetFinVal(ptc) <= 0)
                        {
                            //Everytime the temperature is below 0C the Time delay period is reset to n seconds.
                            xatss_delay = JalreRo.Config.XATSS_DELAY_TIME;

                            //Check if temperature is above the liquid saturation temperature plus offset.  If so turn on the water and 
                            //disable the refrigeration system if it was on.
                            float sat = CalcSaturationTemp(0, m_JalreRo.GetPV(7));
                            // The water valve opens only when PV 0 is at or above the saturation
                            // temperature for PV 7 plus the configured offset.
                            if (m_JalreRo.GetPV(0) >= (sat + JalreRo.Config.XATSS_TEMPOFFSET))
                            {
                                OverRide(0, XATSSRfgPump, 0);
                                OverRide(0, XSXXXTSSRfgPump, 0);
                                OverRide(0, XSXXXTSSFanCtrl, 1);
                                OverRide(0, XATSSWaterValve, 1);
                            }
                            else
                            {
                                OverRide(0, XATSSRfgPump, 0);
                                OverRide(0, XATSSWaterValve, 0);
                                OverRide(0, XSXXXTSSRfgPump, 0);
                                OverRide(0, XSXXXTSSFanCtrl, 0);
                            }
                        }
                        m_JalreRo.m_bAdvanceXATSS = XSXXXTSSAdvance;
                        // Returning here skips the reset below, so the countdown keeps its value
                        // between calls.
                        return;
                    }
                }
            }

            // Everytime the chamber is not at a high or low temperature extreme the Time delay period is reset to n sec.
            xatss_delay = JalreRo.Config.XATSS_DELAY_TIME;
            OverRide(0, XATSSRfgPump, 0);
            OverRide(0, XATSSWaterValve, 0);
            OverRide(0, XSXXXTSSRfgPump, 0);
            OverRide(0, XSXXXTSSFanCtrl, 0);
        }
        // On non-XATSS models this always stores true.
        m_JalreRo.m_bAdvanceXATSS = XSXXXTSSAdvance;

    }  //XATSSControl

}
