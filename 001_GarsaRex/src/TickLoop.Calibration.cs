/*
 * Partial TickLoop methods that turn PLC configuration, calibration requests and chamber run state
 * into calls on m_JalreRo and m_TBus. Calibration requests arrive as flags and data on m_TBus and
 * m_JalreRo (m_bSendAOInitCal, m_bSendConversion, m_bSendAOCalData, m_bSendCalCancel, m_CalData,
 * m_AOutCalData); the handlers here act on them, and several clear their flag when done.
 * Calibration work only touches control modules whose m_TBus.m_bCM entry is true.
 * UpdateSystemEnables and UpdateRefrigMode derive channel enables, machine output, light and drier
 * enables and refrigeration modes from run mode, feedback inputs, PV/SP and throttle.
 * m_bInHighTempCondition is a latch shared by both branches of UpdateSystemEnables.
 */
using System.Windows.Forms;

public partial class TickLoop
{
    #region PLC Stuff

    /// <summary>
    /// Reads the live state of one PLC source, chosen by its configured type: 1 input, 2 output, 3
    /// system enable, 4 system event, 5 PLC event, 6 aux enable. Configured numbers are one-based,
    /// so each is reduced by 1 before lookup. A nonzero logic setting inverts the result.
    /// </summary>
    private bool GetPLCEventSourceStatus(byte evt, byte source)
    {
        bool src = false;

        switch (m_JalreRo.GetPLCType(evt, source))
        {
            // Type 0 returns false at once, so the logic inversion below never applies to it.
            case 0:
                return false;
            case 1:
                src = m_JalreRo.ActiveInput((byte)m_JalreRo.GetPLCCM(evt, source), (byte)(m_JalreRo.GetPLCNum(evt, source) - 1));
                break;
            case 2:
                src = m_JalreRo.IsOutputOn((byte)m_JalreRo.GetPLCCM(evt, source), (byte)(m_JalreRo.GetPLCNum(evt, source) - 1));
                break;
            case 3:
                src = m_JalreRo.IsSysEnabled((JalreRo.SYSENABLE)m_JalreRo.GetPLCNum(evt, source) - 1);
                break;
            case 4:
                src = m_JalreRo.IsSysEventOn((uint)m_JalreRo.GetPLCNum(evt, source) - 1);
                break;
            case 5:
                src = m_JalreRo.IsPLCEventOn((byte)(m_JalreRo.GetPLCNum(evt, source) - 1));
                break;
            case 6:
                src = m_JalreRo.IsAuxEnabled((byte)(m_JalreRo.GetPLCNum(evt, source) - 1));
                break;
        }
        // Types outside 0-6 leave src false, so with inverted logic they read as true.
        if (m_JalreRo.GetPLCLogic(evt, source) != 0)
            src = !src;

        return src;
    }

    #endregion
        
    #region Analog Output / Conversion Calibration

    /// <summary>
    /// Handles an analog-output init request from m_AOutCalData and then clears the request flag. A
    /// data value of 255 only clears the status and 85 sets the third status argument to 255. Any
    /// other value runs the V/F converter calibration first and then clears the status.
    /// </summary>
    private void AOInitCal()
    {
        if (m_JalreRo.m_AOutCalData.data == 255)
            m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, 0);
        else if (m_JalreRo.m_AOutCalData.data == 85)
            m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, 255);
        else
        {
            m_TBus.CalibrateVFConverter(m_JalreRo.m_AOutCalData.cm);
            m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, 0);
        }
        m_TBus.m_bSendAOInitCal = false;
    }

    // start converting chan data for all cms
    private void ConvertChannelData()
    {
        // decide if we need to do anything at all
        if ((!m_bConvertChanRunning) && (m_TBus.m_bSendConversion == 0))
            return;
        if ((m_bConvertChanRunning) && (m_TBus.m_bSendConversion != 0))
            return;

        // Bit 0x01 is tested before 0x10, so if both are set, only the first is applied. A nonzero
        // value with neither bit set changes nothing.
        if ((m_TBus.m_bSendConversion & 0x01) == 0x01)
        {
            for (byte i = 0; i < 4; i++)
                if (m_TBus.m_bCM[i])
                    m_TBus.SetCalibrationStatus(i, 255, 0);
            m_bConvertChanRunning = true;
        }
        else if ((m_TBus.m_bSendConversion & 0x10) == 0x10)
        {
            for (byte i = 0; i < 4; i++)
                if (m_TBus.m_bCM[i])
                    m_TBus.SetCalibrationStatus(i, 0, 255);
            m_bConvertChanRunning = true;
        }
        else if (m_TBus.m_bSendConversion == 0)
        {
            for (byte i = 0; i < 4; i++)
                if (m_TBus.m_bCM[i])
                    m_TBus.SetCalibrationStatus(i, 0, 0);
            m_bConvertChanRunning = false;
        }
    }
    
    #endregion

    #region Calibration-Initiated functions

    /// <summary>
    /// Runs one step of analog-input calibration, chosen by m_CalData.index (START, MID or END), on
    /// every present CM with a nonzero tc_cal or ain_cal entry. Every failed m_TBus call adds an
    /// error. The outcome is stored in m_CalData.success and returned. An index matching no step
    /// makes no calls and reports success.
    /// </summary>
    private bool CalibrateAI()
    {
        int iNumErrors = 0;
        bool bSuccess = false;
        // START puts each CM into calibration status. TC and RTD types use tc_cal and also issue
        // CalibrateTC_RTD with mode 85. Analog input uses ain_cal only.
        if (m_JalreRo.m_CalData.index == (uint)JalreRo.AI_CAL_INDEX.START)
        {
            for (byte i = 0; i < 4; i++)
                if (m_TBus.m_bCM[i])
                    if ((m_JalreRo.m_CalData.tc_cal[i] != 0) ||
                        (m_JalreRo.m_CalData.ain_cal[i] != 0))
                        if (m_JalreRo.m_CalData.type != JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
                        {
                            if (!m_TBus.SetCalibrationStatus(i, m_JalreRo.m_CalData.tc_cal[i], 0))
                                iNumErrors++;
                            if (!m_TBus.CalibrateTC_RTD(i, 85, 0.0f))
                                iNumErrors++;
                        }
                        else if (!m_TBus.SetCalibrationStatus(i, 0, m_JalreRo.m_CalData.ain_cal[i]))
                            iNumErrors++;
        }
        
        // MID takes the low point: mode 0. Thermocouples use the supplied temperature and RTDs use
        // the fixed value below. The iOut result from analog input is not read afterwards.
        if (m_JalreRo.m_CalData.index == (uint)JalreRo.AI_CAL_INDEX.MID)
            if (m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE)
                for (byte i = 0; i < 4; i++)
                {
                    if (m_TBus.m_bCM[i])
                        if (m_JalreRo.m_CalData.tc_cal[i] != 0)
                            if (!m_TBus.CalibrateTC_RTD(i, 0, m_JalreRo.m_CalData.temp))
                                iNumErrors++;
                }
            else if (m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
            {
                int iOut = 0;
                for (byte i = 0; i < 4; i++)
                    if (m_TBus.m_bCM[i])
                        if (m_JalreRo.m_CalData.ain_cal[i] != 0)
                            if (!m_TBus.CalibrateAnalogIn(i, 0, ref iOut))
                                iNumErrors++;
            }
            else if (m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.RTD)
                for (byte i = 0; i < 4; i++)
                {
                    if (m_TBus.m_bCM[i])
                        if (m_JalreRo.m_CalData.tc_cal[i] != 0)
                            if (!m_TBus.CalibrateTC_RTD(i, 0, (float)(-100.626)))
                                iNumErrors++;
                }
            
        // END takes the high point with mode 255. It then clears calibration status on the same
        // CMs that START put into calibration.
        if (m_JalreRo.m_CalData.index == (uint)JalreRo.AI_CAL_INDEX.END)
        {
            if (m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE)
                for (byte i = 0; i < 4; i++)
                {
                    if (m_TBus.m_bCM[i])
                        if (m_JalreRo.m_CalData.tc_cal[i] != 0)
                            if (!m_TBus.CalibrateTC_RTD(i, 255, m_JalreRo.m_CalData.temp))
                                iNumErrors++;
                }
            else if (m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
            {
                int iOut = 0;
                for (byte i = 0; i < 4; i++)
                    if (m_TBus.m_bCM[i])
                        if (m_JalreRo.m_CalData.ain_cal[i] != 0)
                            if (!m_TBus.CalibrateAnalogIn(i, 255, ref iOut))
                            iNumErrors++;
            }
            else if (m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.RTD)
                for (byte i = 0; i < 4; i++)
                {
                    if (m_TBus.m_bCM[i])
                        if (m_JalreRo.m_CalData.tc_cal[i] != 0)
                            if (!m_TBus.CalibrateTC_RTD(i, 255, (float)157.188))
                                iNumErrors++;
                }
            for (byte i = 0; i < 4; i++)
            {
                if (m_TBus.m_bCM[i])
                    if ((m_JalreRo.m_CalData.tc_cal[i] != 0) ||
                        (m_JalreRo.m_CalData.ain_cal[i] != 0))
                        if (!m_TBus.SetCalibrationStatus(i, 0, 0))
                            iNumErrors++;
            }
        }

        if (iNumErrors == 0)
            bSuccess = true;
        else
            bSuccess = false;

        m_JalreRo.m_CalData.success = bSuccess;

        return bSuccess;
    }

    /// <summary>
    /// Advances the analog-output calibration one step per call, through m_iCalAOIdx: LOW sets
    /// status with the data byte, MID sends cal point 0, and the END check sends cal point 255 and
    /// clears status. It always returns true; the real outcome goes to m_CalData.success. It clears
    /// the request flag and signals SendAOCalDataEvent for anyone waiting on this step.
    /// </summary>
    private bool CalibrateAO()
    {
        uint iNumErrors = 0;

        if ((m_iCalAOIdx == (int)JalreRo.AO_CAL_INDEX.LOW) && 
            (m_TBus.m_bCM[m_JalreRo.m_AOutCalData.cm]))
            if (!m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, m_JalreRo.m_AOutCalData.data))
                iNumErrors++;

        if ((m_iCalAOIdx == (int)JalreRo.AO_CAL_INDEX.MID) && 
            (m_TBus.m_bCM[m_JalreRo.m_AOutCalData.cm]))
            if (!m_TBus.SetAnalogOutputCal(m_JalreRo.m_AOutCalData.cm, 0))
                iNumErrors++;

        // This step compares against AI_CAL_INDEX.END, not an AO_CAL_INDEX value.
        if ((m_iCalAOIdx == (int)JalreRo.AI_CAL_INDEX.END) && 
            (m_TBus.m_bCM[m_JalreRo.m_AOutCalData.cm]))
        {
            if (!m_TBus.SetAnalogOutputCal(m_JalreRo.m_AOutCalData.cm, 255))
                iNumErrors++;
            if (!m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, 0))
                iNumErrors++;
            // The index is set to INVALID just before the shared increment below, so after the
            // final step it ends one past INVALID.
            m_iCalAOIdx = (short)JalreRo.AO_CAL_INDEX.INVALID;
        }
        m_iCalAOIdx++;
        m_JalreRo.m_CalData.success = (iNumErrors == 0);
        m_TBus.m_bSendAOCalData = false;
        SendAOCalDataEvent.Set();
        return true;
    }

    /// <summary>
    /// Clears calibration status only for the CM in m_AOutCalData, then drops the cancel request.
    /// </summary>
    private void CancelCalibration()
    {
        m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, 0);
        m_TBus.m_bSendCalCancel = false;
    }

    #endregion

    #region Main Machine Setup

    /// <summary>
    /// Sets channel enables, drier, light and machine output from the run state each tick. Channel
    /// index i doubles as the SYSENABLE value. The machine-output logic splits two ways. S chambers
    /// and non-PID cooling drive MachOn/MachOff from SP, PV, band, throttle and ramp rate. PID
    /// cooling sets MACHOUT directly and then updates the SPD channel enables. The high-temperature
    /// branches return early, so later steps can be skipped on a given tick.
    /// </summary>
    private void UpdateSystemEnables()
    {
        // update sys enables
        bool bOn = false;
        JalreRo.CTRLTYPE eCtrlType;
        for (byte i = 0; i < 8; i++)
        {
            m_JalreRo.GetAIRefPV(i);
            eCtrlType = m_JalreRo.GetAICtrlType(i);
            // Climate channels default on. LOAD follows ptcEnabled and HUM follows humidity. Any
            // channel that is inactive, or any channel while the chamber is stopped, is forced
            // off.
            if (i < 4)  // Climate Chan
            {
                bOn = true;
                switch (eCtrlType)
                {
                    case JalreRo.CTRLTYPE.LOAD:
                        bOn = m_JalreRo.m_RTParams.ptcEnabled;
                        break;
                    case JalreRo.CTRLTYPE.HUM:
                        bOn = m_JalreRo.IsHumidityOn();
                        break;
                }
                if ((!m_JalreRo.m_bActChannels[i]) || (!m_JalreRo.IsRunning()))
                    bOn = false;
            }
            else  // Light or Aux Channel
                bOn = (m_JalreRo.IsRunning() && m_JalreRo.m_bActChannels[i]);

            if (bOn)
            {
                m_JalreRo.SetSysEnabled((JalreRo.SYSENABLE)i, true);
                m_JalreRo.SetCtlStatus(i, JalreRo.CTLSTATUS.ACTIVE, JalreRo.CTLSTATUS.NONE);
            }
            else
            {
                m_JalreRo.SetSysEnabled((JalreRo.SYSENABLE)i, false);
                m_JalreRo.SetCtlStatus(i, JalreRo.CTLSTATUS.NONE, JalreRo.CTLSTATUS.ACTIVE);
            }
        }
        if (m_JalreRo.IsRunning() && m_JalreRo.m_RTParams.purgeEnabled)
            m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.DRIER, true);
        else
            m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.DRIER, false);

        int iTrgNum = 50;
        float pv = m_JalreRo.GetPV(0);
        float pb = m_JalreRo.GetHeatPBand(0, m_JalreRo.GetActParamGroup());
        float sp = m_JalreRo.GetSP(0);
        float throttle = m_JalreRo.m_ControlData[0].throttle;
        float rr = m_JalreRo.GetRR(0);
        // The ramp rate counts as zero in HM mode, or in RM mode once the new SP equals the
        // current one. It is negated when ramping down; for example, rr 2 with new SP 20 and SP 30
        // becomes -2.
        if ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM) || ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM) && (m_JalreRo.GetNewSP(0) == m_JalreRo.GetSP(0))))
            rr = 0;
        else if ((rr != 0f) && (m_JalreRo.IsRunning()) && (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM) && (m_JalreRo.GetNewSP(0) < m_JalreRo.GetSP(0)))
            rr = rr * -1.0f;

        // Captured before any change this tick, so the decisions below use the previous tick's
        // machine-output state.
        bool bDamperState = m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.MACHOUT);
        
        if (m_JalreRo.IsSChamber() || (m_JalreRo.m_SPDConfig.control != JalreRo.COOLING_MODE.PID))
        {
            if (!m_JalreRo.IsRunning() || !m_JalreRo.m_CoolSwitchFeedback[0] || m_JalreRo.IsNoCooling())
            {
                MachOff(1);
                return;
            }
            // High-temperature latch with 5-degree hysteresis. With a limit of 60, PV 61 forces
            // the light off. If protectValves is set, it also turns machine output on and latches.
            // The latch then holds while PV is at or above 55 and releases below that. Without
            // protectValves nothing latches, but each tick above the limit still returns early.
            if (!m_JalreRo.m_bInHighTempCondition)
            {
                if (m_JalreRo.GetPV(0) > m_JalreRo.m_fHighTempOpLim)
                {
                    m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT, false);
                    if (m_JalreRo.m_SPDConfig.protectValves)
                    {
                        m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
                        m_JalreRo.m_bInHighTempCondition = true;
                    }
                    return;
                }
            }
            else
            {
                if (m_JalreRo.GetPV(0) >= (m_JalreRo.m_fHighTempOpLim - 5.0f))
                {
                    m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
                    m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT, false);
                    return;
                }
                m_JalreRo.m_bInHighTempCondition = false;
            }

            // While humidity runs, SM1 and SM1OLD models hand control to HumMachCtrl. Other models
            // force MachOn(2). Either way the cooling logic below is skipped.
            if (m_JalreRo.IsHumidityOn())
            {
                if ((m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1) || 
                    (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1OLD))
                {
                    HumMachCtrl();
                    return;
                }
                MachOn(2);
                pumpover = false;
                return;
            }
            pumpover = false;
            if (m_JalreRo.m_SPDConfig.control == JalreRo.COOLING_MODE.SPD)
            {
                // The band is quartered while machine output was off. Example: PV 20, band 8,
                // output off gives 22; with SP 25 that is below SP, so MachOff(1). A ramp above
                // 1.25 also selects MachOff(1).
                if ((rr > 1.25) || (pv + pb / ((!bDamperState) ? 4 : 1) < sp))
                {
                    MachOff(1);
                }
                else if ((sp <= iTrgNum) || ((pv > sp) && (throttle == 0f)) || (rr < 0.0f))
                {
                    MachOn(2);
                }
                else
                    MachOff(0);
            }
            else
            {
                if (m_JalreRo.m_RSAFlag)
                    MachOn(15);
                else
                {
                    // With SP at or below 50, a negative throttle turns the machine on only while
                    // output was off. With output already on, it switches off only above 75
                    // throttle; otherwise nothing is called.
                    if (sp <= iTrgNum)
                    {
                        if (bDamperState || (throttle >= 0.0f))
                        {
                            if (bDamperState && (throttle > 75.0f))
                                MachOff(1);
                        }
                        else
                            MachOn(15);
                    }
                    else if (throttle >= 0.0f)
                    {
                        if (throttle <= 99.0f)
                            MachOff(0);
                        else
                            MachOff(1);
                    }
                    else
                        MachOn(15);
                }
            }
        }
        else
        {
            // PID branch. Machine output is cleared only here, when stopped or without cool-switch
            // feedback. Elsewhere it is only turned on, when throttle is at or below zero or for
            // high-temperature protection.
            if (!m_JalreRo.IsRunning() || !m_JalreRo.m_CoolSwitchFeedback[0])
            {
                m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, false);
            }
            else if (!m_JalreRo.m_bInHighTempCondition)
            {
                if (m_JalreRo.GetPV(0) > m_JalreRo.m_fHighTempOpLim)
                {
                    m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT, false);
                    if (m_JalreRo.m_SPDConfig.protectValves)
                    {
                        m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
                        m_JalreRo.m_bInHighTempCondition = true;
                    }
                }
                else if (m_JalreRo.m_ControlData[0].throttle <= 0.0f)
                    m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
            }
            else
            {
                if (m_JalreRo.GetPV(0) >= (m_JalreRo.m_fHighTempOpLim - 5.0f))
                {
                    m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
                    m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT, false);
                    // Holding the latch returns before the SPD channel update, so CH5 and CH8 keep
                    // their previous state.
                    return;
                }
                m_JalreRo.m_bInHighTempCondition = false;
                if (m_JalreRo.m_ControlData[0].throttle <= 0.0f)
                    m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
            }

            // On SPD chambers, CH8 follows the run state. CH5 follows it as well, but only when
            // DRC is disabled.
            if (m_JalreRo.IsSPDChamber())
            {
                bOn = m_JalreRo.m_DRC.drcEnabled;
                if (m_JalreRo.IsRunning())
                {
                    if (bOn)
                        m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH8, true);
                    else
                    {
                        m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH5, true);
                        m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH8, true);
                    }
                }
                else
                {
                    if (bOn)
                        m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH8, false);
                    else
                    {
                        m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH5, false);
                        m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH8, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Selects refrigeration modes each tick. Each SetRefrigMode call passes a channel and two
    /// modes, in the same pattern as the SetCtlStatus calls above. SPD chambers use channel 0 only
    /// and compute their throttles here. Other chambers assign a mode to each of the four climate
    /// channels.
    /// </summary>
    private void UpdateRefrigMode()
    {
        if (m_JalreRo.IsSPDChamber())
        {
            // There is no else here, so the CH2 branch below still runs on the same tick.
            if (!m_JalreRo.IsRunning() || !m_JalreRo.m_CoolSwitchFeedback[0])
                m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.NONE, JalreRo.RFGMODE.COOLING);
            // When CH2 is off or on a mechanically assisted chamber, the cool throttle is computed
            // before SelectTempRefrigMode, which runs after it.
            if (!m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH2) || m_JalreRo.IsMechAstChamber())
            {
                m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.NONE, JalreRo.RFGMODE.HCM);
                CalcTempCoolThrottle();
                SelectTempRefrigMode();
            }
            else
            {
                m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.HCM, JalreRo.RFGMODE.COOLING);
                // The dehumidify and humidity-heat throttles are computed only while humidity
                // runs; the humidity cooling throttle is computed in both cases.
                if (m_JalreRo.IsHumidityOn())
                {
                    CalcDeHumCoilThrottle();
                    CalcHumHeatThrottle();
                }
                CalcHumCoolThrottle();
            }
        }
        else
        {
            // For each channel, checks run in order: stopped, missing circulator or cool-switch
            // feedback, thermotrimmer, coupled humidity, and then the cooling throttle.
            for (byte i = 0; i < 4; i++)
            {
                if (!m_JalreRo.IsRunning())
                    m_JalreRo.SetRefrigMode(i, JalreRo.RFGMODE.NONE, JalreRo.RFGMODE.BLOWER);
                else if (!m_JalreRo.m_CirculatorFeedback[i] || !m_JalreRo.m_CoolSwitchFeedback[i])
                    m_JalreRo.SetRefrigMode(i, JalreRo.RFGMODE.NONE, JalreRo.RFGMODE.BLOWER);
                else
                {
                    if ((m_JalreRo.m_RTParams.thermotrimmerEnabled || m_JalreRo.m_RTParams.trimmerPSMEnabled) && m_JalreRo.ThermotrimmerOn(i))
                        m_JalreRo.SetRefrigMode(i, JalreRo.RFGMODE.TTM, JalreRo.RFGMODE.COOLING);
                    else
                    {
                        // When humidity shares the cooling system, channel 0 gets the
                        // HCM/FULL_COOL pair and every other channel is set to NONE/BLOWER.
                        if (m_JalreRo.IsHumidityOn() && !m_JalreRo.m_IndependentHumidityCooling)
                        {
                            if (i == 0)
                                m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.HCM, JalreRo.RFGMODE.FULL_COOL);
                            else
                                m_JalreRo.SetRefrigMode(i, JalreRo.RFGMODE.NONE, JalreRo.RFGMODE.BLOWER);
                        }
                        else if (m_JalreRo.m_ControlData[m_JalreRo.DamperOpen() ? 0 : 3].throttle >= 0.0f)
                            m_JalreRo.SetRefrigMode(i, JalreRo.RFGMODE.NONE, JalreRo.RFGMODE.BLOWER);
                        else
                            m_JalreRo.SetRefrigMode(i, JalreRo.RFGMODE.COOLING, JalreRo.RFGMODE.TTM1);
                    }
                }
            }
        }
    }

    #endregion

}
