/*
 * Computes the chamber's control outputs and handles side jobs of the tick loop. Control runs a PI
 * loop per channel into m_ControlData and copies channel 0's result into m_fChannelOneThrottle,
 * which SelectTempRefrigMode reads when DRC is enabled. CalcHumHeatThrottle maps channel 1's
 * throttle through four linear segments into channel 6, CalcDeHumCoilThrottle clamps channel 1
 * into channel 5, and AnalogOut scales values into 0-8191 output counts. CheckForDeviceUpdates
 * polls event handles to reset and reflash bus modules, HumMachCtrl and pumpDownCheck switch the
 * machine output through shared pump flags, and logDataTimer runs as its own loop writing the data
 * log.
 */
using System;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net;



public partial class	TickLoop
{
	public static byte m_chanAlarmData = 0;
	public static byte m_chanThrottle = 0;
	public static byte m_chanControl = 0;
	public static byte m_HUDChan = 0;
	public static int m_chanDigIn = 0;
	public static int m_writePwrFailTime = 0;
	public static int m_hddCheck = 600;

	public static bool m_hdNotAvailBlink = false;

	public static uint m_runTimeCounter = 15;

	public static int m_nTick = 0;
	/// <summary>
	/// logDataTimer does nothing until this reaches 6.
	/// </summary>
	public static int m_nSeconds = 0;
	/// <summary>
	/// logDataTimer keeps looping only while this stays true.
	/// </summary>
	public static bool m_bTickLoopRunning = true;

    static System.Windows.Forms.Timer programExecuteTimer = new System.Windows.Forms.Timer();

    static int tickpump = 0;
    static int hpcount = 0;
    static int hptripcount = 0;
    static int hp_15_min_timer = 0;

    static bool hpcnt_ena = false;

    public static bool lpInput = false;
    public static bool lhpInput = false;
    public static byte m_LPDelay = 8;
    public static byte m_LHPDelay = 8;

    private static float[] lastThrottleLimit = new float[8];
    private static float[] lastPBand = new float[8];

    // bType -> 1 = Heat/Hum addition mode; bType -> 2 = Dry Cooling mode
    private static byte HEATMODE = 1;
    private static byte COOLMODE = 2;

    // Thottle Break Points
    static float IN1LO = -100.0f;
    static float IN1HI = -75.0f;
    static float IN2LO = -75.0f;
    static float IN2HI = 0.0f;
    static float IN3LO = 0.0f;
    static float IN3HI = 80.0f;
    static float IN4LO = 80.0f;
    static float IN4HI = 100.0f;

    /// <summary>
    /// Segment n maps INnLO..INnHI onto OUTnLO..OUTnHI. Each HI equals the next segment's LO, so
    /// the curve has no jumps; segment 2 is flat at 5.
    /// </summary>
    static float OUT1LO = 0.0f;
    static float OUT1HI = 5.0f;
    static float OUT2LO = 5.0f;
    static float OUT2HI = 5.0f;
    static float OUT3LO = 5.0f;
    static float OUT3HI = 40.0f;
    static float OUT4LO = 40.0f;
    static float OUT4HI = 100.0f;

    // Equations to determine Throttle values for output
	private void CalcDeHumCoilThrottle()
	{
		// Reads channel 1's throttle and writes the result to channel 5; channel 1 itself is left
		// unchanged.
		float   throttleLevel = m_JalreRo.m_ControlData[1].throttle;

		// Throttle ranges from (-100) to 100.0%
		if(throttleLevel < -50.0f)
		    throttleLevel = -MAXTHROTTLE;
		// The first test already turns anything below -50 into full negative throttle, so this
		// branch and the next only bound values of -50 and above.
		if(throttleLevel > MAXTHROTTLE)
            throttleLevel = MAXTHROTTLE;
		if(throttleLevel < -MAXTHROTTLE)
            throttleLevel = -MAXTHROTTLE;

		m_JalreRo.m_ControlData[5].throttle = throttleLevel;
	}

    /// <summary>
    /// Segment 1 includes both ends. Segments 2-4 exclude their low end, so a throttle of exactly
    /// -75, 0 or 80 belongs to the lower segment.
    /// </summary>
    public Boolean BREAKPOINT1()
    {
        return ((m_JalreRo.m_ControlData[1].throttle >= IN1LO) && (m_JalreRo.m_ControlData[1].throttle <= IN1HI));
    }
    public Boolean BREAKPOINT2()
    {
        return ((m_JalreRo.m_ControlData[1].throttle > IN2LO) && (m_JalreRo.m_ControlData[1].throttle <= IN2HI));
    }
    public Boolean BREAKPOINT3()
    {
        return ((m_JalreRo.m_ControlData[1].throttle > IN3LO) && (m_JalreRo.m_ControlData[1].throttle <= IN3HI));
    }
    public Boolean BREAKPOINT4()
    {
        return ((m_JalreRo.m_ControlData[1].throttle > IN4LO) && (m_JalreRo.m_ControlData[1].throttle <= IN4HI));
    }

    private void CalcHumHeatThrottle()
    {
        // Example: a channel 1 throttle of 40 falls in segment 3, giving 5 + 40*35/80 = 22.5; -90
        // gives 0 + 10*5/25 = 2; 90 gives 40 + 10*60/20 = 70. Any value that matches none of the
        // first three tests, including one outside -100..100, is computed with segment 4's line.
        m_JalreRo.m_ControlData[6].throttle =
               (BREAKPOINT1()) ?         // BREAKPOINT 1
                OUT1LO + (m_JalreRo.m_ControlData[1].throttle - IN1LO) * (OUT1HI - OUT1LO) / (IN1HI - IN1LO)
                             :                // else
                ((BREAKPOINT2()) ?     // BREAKPOINT 2
                OUT2LO + (m_JalreRo.m_ControlData[1].throttle - IN2LO) * (OUT2HI - OUT2LO) / (IN2HI - IN2LO)
                                 :                // else
                ((BREAKPOINT3()) ?     // BREAKPOINT 3
                OUT3LO + (m_JalreRo.m_ControlData[1].throttle - IN3LO) * (OUT3HI - OUT3LO) / (IN3HI - IN3LO)
                                 :                // else
                OUT4LO + (m_JalreRo.m_ControlData[1].throttle - IN4LO) * (OUT4HI - OUT4LO) / (IN4HI - IN4LO)));

        // The humidity probe throttle sets a floor, and the MAXTHROTTLE cap is applied after it,
        // so the cap wins when the two conflict.
        if (m_JalreRo.m_ControlData[6].throttle < m_JalreRo.m_HumidityProbeThrottle)
        {
            m_JalreRo.m_ControlData[6].throttle = m_JalreRo.m_HumidityProbeThrottle;
        }

        if (m_JalreRo.m_ControlData[6].throttle > MAXTHROTTLE)
        {
            m_JalreRo.m_ControlData[6].throttle = MAXTHROTTLE;
        }

        //if process variable is greater than 105C, turn hum throttle down
        if (m_JalreRo.GetAITCData(3, 0) > 105.0f)
        {
            m_JalreRo.m_ControlData[6].throttle = 0;
        }
    }

    /// <summary>
    /// Sets the throttle limit and PROP band based on the measured temp for switch with single loop
    /// </summary>
    private void GetNonLinearThrottleLimit(float pv, ref float oldlimit)
    {
        // If the cooling test fails, or the first table offset is 0, the loop never runs and the
        // caller's limit comes back unchanged.
        float newlimit = oldlimit;
        if (m_JalreRo.IsSWithSLCooling())
        {
            int i = 0;
            bool found = false;

            // Walks up to 8 rows of calibration table 7 and stops at the first zero offset. pvVal
            // is read as descending, so row i spans pvVal[i]..pvVal[i-1].
            for (; i < 8 && 
                   m_JalreRo.m_PVCalTable[7].offset[i] != 0 &&
				   !found; i++)
            {
                if (i == 0)
                {
                    // A pv at or above the first entry takes offset[0] as it is. The continue
                    // still runs i++, but the !found test then ends the loop.
                    newlimit = m_JalreRo.m_PVCalTable[7].offset[i];
                    if (pv >= m_JalreRo.m_PVCalTable[7].pvVal[i])
                    {
                        found = true;
                        continue;
                    }
                }
                else if (pv >= m_JalreRo.m_PVCalTable[7].pvVal[i] && pv <= m_JalreRo.m_PVCalTable[7].pvVal[i - 1])
                {
                    float temp1 = m_JalreRo.m_PVCalTable[7].pvVal[i - 1];
                    float temp2 = m_JalreRo.m_PVCalTable[7].pvVal[i];
                    float off1 = m_JalreRo.m_PVCalTable[7].offset[i - 1];
                    float off2 = m_JalreRo.m_PVCalTable[7].offset[i];
                    // Linear interpolation between two rows. Example: pvVal 50/30 with offsets
                    // 20/60 and pv 40 gives (40-30)/(50-30)*(20-60)+60 = 40.
                    newlimit = ((pv - temp2) / (temp1 - temp2) * (off1 - off2)) + off2;
                    found = true;
                }

                else
                {
                    // A pv below this row takes its offset for now, so a pv below every row ends
                    // up with the offset of the last non-zero row.
                    newlimit = m_JalreRo.m_PVCalTable[7].offset[i];
                }
            }
        }
        oldlimit = newlimit;
    }

    private void SelectTempRefrigMode()
    {
        // With DRC enabled the decision uses the mirrored channel 0 throttle from Control;
        // otherwise it uses the stored control data.
        float throttleleveltemp = (m_JalreRo.m_DRC.drcEnabled == true) ? m_JalreRo.m_fChannelOneThrottle : m_JalreRo.m_ControlData[0].throttle;
        float fSetPoint = m_JalreRo.GetSP(0);

        // Reset to none
        m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.TCM, 0);

        // Cascade only?
        if ((m_JalreRo.m_RTParams.cascadeEnabled && m_JalreRo.m_RTParams.powerSaveEnabled == false) ||
             m_JalreRo.m_RTParams.cascadeAvail == false ||
             m_JalreRo.IsMechAstChamber())
        {
            // Cascade is forced when it is enabled without power save, when it is not available,
            // or on a mechanical-assist chamber.
            m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.CAS, 0);
            return;
        }

        if (m_JalreRo.m_RTParams.powerSaveEnabled)
        {
            if (m_JalreRo.RFG_PWRSAVE(0)) // Power Saver running
            {
                // Power saver gives way to cascade below a -20 set point or a throttle under -80.
                // The way back (next test) needs a throttle above -10, and that gap keeps the mode
                // from flipping on each pass.
                if (fSetPoint < -20.0f || throttleleveltemp < -80.0f)
                {
                    m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.CAS, 0);
                    return;
                }
            }
            if (m_JalreRo.RFG_CASCADE(0) && fSetPoint >= -20.0 && throttleleveltemp > -10.0f) // Cascade? running
            {
                // This call passes CAS in the third argument, unlike the forcing calls above, and
                // also sets the SWITCH status on channel 0.
                m_JalreRo.SetRefrigMode(0, 0, JalreRo.RFGMODE.CAS);
                m_JalreRo.SetCtlStatus(0, JalreRo.CTLSTATUS.SWITCH, 0);
                return;
            }
        }
        else
        {
            m_JalreRo.SetRefrigMode(0, 0, JalreRo.RFGMODE.CAS);
        }
    }

    /// <summary>
    /// Counts how many of the 4 bus channels report a ThermAlarm flag; the result is 0 to 4.
    /// </summary>
    public int GetTACount()
    {
        int taCount = 0;
        for (int channel = 0; channel < 4; channel++)
        {
            if (m_TBus.m_bTA[channel] == true)
                taCount++;
        }
        return taCount;
    }

    /// <summary>
    /// Runs the PI loop on all 8 channels at once instead of waiting for their normal turn.
    /// </summary>
    public void ForciblyUpdateThrottles()
    {
        for (byte chan = 0; chan < 8; chan++)
        {
            Control(chan);
        }
    }

    // TickCount of each channel's last control pass; the integral runs on the real time between passes.
    private int[] m_nLastControlTime = new int[8];

    /// <summary>
    /// PI loop of one control channel: throttle -100 (full cool) to 100 (full heat) from the error
    /// SP - PV, with the active parameter group's heat or cool proportional band, integral time (s)
    /// and throttle limits. CheckAuxCoolLogic sends the throttle to the module.
    /// </summary>
    private void Control(byte chan)
    {
        // The time step comes from Environment.TickCount. The int subtraction stays correct when
        // TickCount wraps, because unchecked int arithmetic wraps the same way.
        JalreRo.CtrlData data = m_JalreRo.m_ControlData[chan];
        int now = Environment.TickCount;
        float dt = (now - m_nLastControlTime[chan]) / 1000f;
        // The timestamp is updated before the manual and inactive checks, so a channel returning
        // to automatic does not integrate over the whole time it was held.
        m_nLastControlTime[chan] = now;

        // manual throttle: the operator's value stays
        if ((data.status & JalreRo.CTLSTATUS.MANTHROT) != 0)
            return;

        float throttle = 0f;
        // An inactive channel gets throttle 0 and loses its accumulated integral, so it starts
        // fresh when reactivated.
        if ((data.status & JalreRo.CTLSTATUS.ACTIVE) == 0)
        {
            data.resetError = 0f;
            data.lastError = 0f;
        }
        else
        {
            if (dt <= 0f || dt > 10f)   // first pass, or the loop was held up: no integration
                dt = 0f;

            byte group = m_JalreRo.GetActParamGroup();
            float error = m_JalreRo.GetSP(chan) - m_JalreRo.GetPV(chan);
            // Heat or cool parameters are chosen from the sign of error plus integral, not error
            // alone, so a built-up integral can keep the heat band while the error is slightly
            // negative.
            bool heat = (error + data.resetError) >= 0f;
            float pband = heat ? m_JalreRo.GetHeatPBand(chan, group) : m_JalreRo.GetCoolPBand(chan, group);
            short intTime = heat ? m_JalreRo.GetHeatIntTime(chan, group) : m_JalreRo.GetCoolIntTime(chan, group);
            float hiLim = m_JalreRo.GetHeatThrotLim(chan, group);
            float loLim = m_JalreRo.GetCoolThrotLim(chan, group);

            // A heat-only channel cannot drive below 0, and a cool-only channel cannot drive above
            // 0.
            JalreRo.CTRLMODE mode = m_JalreRo.m_AIConfig[chan].nControlMode;
            if (mode == JalreRo.CTRLMODE.HEAT)
                loLim = 0f;
            else if (mode == JalreRo.CTRLMODE.COOL)
                hiLim = 0f;

            // With a band of 0 or less the throttle stays 0 and the stored integral is not
            // changed.
            if (pband > 0f)
            {
                float reset = data.resetError;
                if (intTime > 0)
                    reset += error * dt / intTime;
                // Example: pband 10, error 2, old reset 0, intTime 60 s, dt 1 s gives reset 2/60 ≈
                // 0.033 and throttle MAXTHROTTLE × 2.033/10. An intTime of 0 makes the loop
                // proportional only.
                throttle = MAXTHROTTLE * (error + reset) / pband;

                // stop the integral winding up past the limits
                if (throttle > hiLim)
                {
                    throttle = hiLim;
                    // While clamped, the integral may not grow past the larger of its old value
                    // and the value that lands exactly on the limit. Example: hiLim half of
                    // MAXTHROTTLE, pband 10, error 3 needs reset 2; with old reset 1 and new 2.5
                    // this keeps 2. The integral can still shrink.
                    reset = Math.Min(reset, Math.Max(data.resetError, hiLim * pband / MAXTHROTTLE - error));
                }
                else if (throttle < loLim)
                {
                    throttle = loLim;
                    reset = Math.Max(reset, Math.Min(data.resetError, loLim * pband / MAXTHROTTLE - error));
                }
                data.resetError = reset;
            }
            data.lastError = error;
        }

        data.throttle = throttle;
        // Channel 0's throttle is mirrored for SelectTempRefrigMode's DRC path.
        if (chan == 0)
            m_JalreRo.m_fChannelOneThrottle = throttle;
    }

    /// <summary>
    /// Analog output demands, 0-8191 counts over the output's limitLow..limitHigh, from the variable
    /// each output is set up for (1 process value, 2 set point, 3 throttle of its channel), smoothed
    /// by its averaging factor; variable 0 leaves the output at what was set (AO calibration).
    /// They are sent to the modules on ticks 3 and 19.
    /// </summary>
    private void AnalogOut()
    {
        for (byte i = 0; i < 8; i++)
        {
            JalreRo.AOutCfg cfg = m_JalreRo.m_AOutConfig[i];
            float value;
            switch (cfg.variable)
            {
                case 1:
                    // Channels 12 and up select monitor inputs, numbered from 0 after subtracting
                    // 12. Set point needs a channel below 12, and throttle needs one below 8;
                    // other cases leave the output untouched.
                    value = (cfg.channel < 12) ? m_JalreRo.GetPV(cfg.channel) : m_JalreRo.GetMON((byte)(cfg.channel - 12));
                    break;
                case 2:
                    if (cfg.channel >= 12)
                        continue;
                    value = m_JalreRo.GetSP(cfg.channel);
                    break;
                case 3:
                    if (cfg.channel >= 8)
                        continue;
                    value = m_JalreRo.GetDisplayThrottle(cfg.channel);
                    break;
                default:
                    continue;
            }

            float span = cfg.limitHigh - cfg.limitLow;
            // A zero span would divide by zero, so such an output keeps its previous count.
            if (span == 0f)
                continue;
            // Example: limits 0..200 and value 50 give 50/200*8191 ≈ 2047.75. The result is
            // averaged with the output's previous count, so a step change reaches the output over
            // several passes.
            float counts = (value - cfg.limitLow) / span * 8191f;
            counts = m_JalreRo.ExpoAvg(m_JalreRo.GetAOThrottle(i), counts, cfg.averaging);
            // Clamping before the ushort cast keeps negative or oversized values out of the
            // conversion; the cast then truncates the fraction.
            if (counts < 0f)
                counts = 0f;
            else if (counts > 8191f)
                counts = 8191f;
            m_JalreRo.SetAOThrottle(i, (ushort)counts);
        }
    }

    public void CheckForDeviceUpdates()
    {
        int iResult = 0;

        // if we're updating, wait for it to complete then do nothing
        if (ResetCMForUpdate.WaitOne(0, false))
        {
            for (byte chan = 0; chan < 4; chan++)
            {
                if (m_TBus.IsCM2(chan) || m_TBus.IsCM2Vib(chan))
                {
                    if (!m_TBus.IsCM2InBootloader(chan))
                    {
                        // Control modules already in the bootloader are not reset again.
                        m_TBus.ResetCMForUpdate(chan, m_bClearConfigOnUpdate);
                    }
                }
            }
            // Blocks the calling thread for 5 seconds after the resets, before the progress
            // display is reset.
            Thread.Sleep(5000);
            if (m_TBus.m_UpdateProgress != null)
            {
                m_TBus.m_UpdateProgress.StepTo(0);
                m_TBus.m_UpdateProgress.SetText("Updating Control Module...");
            }
            ResetCMForUpdate.Reset();
        }
        else if (ResetTAForUpdate.WaitOne(0, false))
        {
            for (byte chan = 0; chan < 4; chan++)
            {
                if (m_TBus.IsNewTA(chan))
                {
                    m_TBus.ResetTA(chan);
                }
            }
            if (m_TBus.m_UpdateProgress != null)
            {
                m_TBus.m_UpdateProgress.SetRange(0, 1200);
                m_TBus.m_UpdateProgress.StepTo(0);
                m_TBus.m_UpdateProgress.SetText("Updating Therm Alarm...");
            }
            ResetTAForUpdate.Reset();
        }
        else if (ResetCM3200ForUpdate.WaitOne(0, false))
        {
            m_TBus.Reset3200toUpdate();
            if (m_TBus.m_UpdateProgress != null)
            {
                m_TBus.m_UpdateProgress.SetRange(0, 1500);
                m_TBus.m_UpdateProgress.StepTo(0);
                m_TBus.m_UpdateProgress.SetText("Updating Control Module...");
            }
            ResetCM3200ForUpdate.Reset();
        }

        // Like the resets, at most one of the three update requests runs per call, in the order
        // CM, TA, CM3200, and each runs synchronously on the caller's thread.
        if (UpdateCM.WaitOne(0, false))
        {
            // expect path with no trailing backslash
            if (m_strUpdatePath.EndsWith("\\"))
                m_strUpdatePath = m_strUpdatePath.Trim('\\');
            // The path and file name are joined with exactly one backslash. String.Trim also
            // removes any leading backslashes from the path.
            if (!m_strUpdateFile.StartsWith("\\"))
                m_strUpdateFile = "\\" + m_strUpdateFile;

            bool fResult = false;

            fResult = m_TBus.UpdateDevice(m_strUpdatePath + m_strUpdateFile, false, false, out iResult);

            UpdateCM.Reset();
            DoneUpdatingCM.Set();
            m_bTBusUpdateSuccess = fResult;
            // DoneUpdatingCM is signalled on failure as well. The update fail error is raised only
            // once the attempt count reaches m_nMaxNumTBusUpdateRetries, so earlier failures leave
            // retrying to the code waiting on that event.
            m_nTBusUpdateCount++;

            if (fResult == false && m_nTBusUpdateCount >= m_nMaxNumTBusUpdateRetries)
            {
                m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.ERROR_TBUS_UPDATE_FAIL);
            }

            // Asks the bus to read control module data again after the update.
            m_TBus.m_bGetCMData = true;
        }
        else if (UpdateTA.WaitOne(0, false))
        {
            // The ThermAlarm image name is fixed, and only the directory comes from
            // m_strUpdatePath.
            m_TBus.UpdateDevice(m_strUpdatePath + "\\ThermAlarm2.bin", true, false, out iResult);
            UpdateTA.Reset();
            DoneUpdatingTA.Set();
            m_TBus.m_bGetTAData = true;
            if (m_iUpdateFailed == 0)
            {
                m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.ERROR_TBUS_UPDATE_FAIL);
            }
        }
        else if (UpdateCM3200.WaitOne(0, false))
        {
            // expect path with no trailing backslash
            if (m_strUpdatePath.EndsWith("\\"))
                m_strUpdatePath = m_strUpdatePath.Trim('\\');
            if (!m_strUpdateFile.StartsWith("\\"))
                m_strUpdateFile = "\\" + m_strUpdateFile;

            bool fResult = false;

            fResult = m_TBus.UpdateDevice(m_strUpdatePath + m_strUpdateFile, false, true, out iResult);

            UpdateCM3200.Reset();
            DoneUpdatingCM3200.Set();
            // no retry for 3200 boards - too hard for the recovery code!
            if (fResult == false)
            {
                m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.ERROR_TBUS_UPDATE_FAIL);
            }
        }
    }

    /// <summary>
    /// pumpover is cleared at the start and set only in the branches that force the machine on.
    /// pumpDownCheck reads it to avoid starting a pump-down in the same state.
    /// </summary>
    public void HumMachCtrl()
    {
        this.pumpover = false;
        // When this expression of the channel 0 and 1 set points is positive, the machine is
        // forced on and any pump-down is cancelled, whatever the throttles are.
        if ((0.93f - (m_JalreRo.GetSP(1) / (141.786f - m_JalreRo.GetSP(0)))) > 0.0f)
        {
            MachOn(2);
            this.pumpdown = false;
            this.pumpdownPlace = 3;
            this.pumpover = true;
        }
        else if (!m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.MACHOUT) || this.pumpdown)
        {
            // With the machine output disabled or a pump-down active, an exact zero on either
            // display throttle turns the machine on and ends the pump-down; otherwise nothing
            // changes.
            if ((m_JalreRo.GetDisplayThrottle(0) == 0.0d) || (m_JalreRo.GetDisplayThrottle(1) == 0.0d))
            {
                MachOn(2);
                this.pumpdown = false;
                this.pumpdownPlace = 4;
                this.pumpover = true;
            }
            else
            {
                this.pumpover = false;
            }
        }
        else if ((m_JalreRo.GetDisplayThrottle(0) > 5.0f) && (m_JalreRo.GetDisplayThrottle(1) > 5.0f))
        {
            // Both display throttles must exceed 5 to switch the machine off; any other
            // combination keeps it on.
            MachOff(1);
        }
        else
        {
            MachOn(2);
        }
    }

    private void pumpDownCheck()
    {
        try
        {
            if ((m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1)
                || (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.S1))
            {
                // Applies only to SM1 and S1 chambers whose analog input 7 is configured as type
                // 15.
                if (m_JalreRo.m_AIConfig[7].nType == 15)
                {
                    float fPV = m_JalreRo.GetPV(7);
                    if (!m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.MACHOUT) && this.pressure_stop == false)
                    {
                        // A pump-down starts when PV rises above the input's high limit while the
                        // machine output is disabled. It ends in the next branch, once the machine
                        // timeout is 0 and PV drops below the low limit.
                        if (fPV > m_JalreRo.GetAIProgLimitHigh(7) && this.pumpover == false)
                        {
                            this.pumpdown = true;
                            this.pumpdownPlace = 5;
                            MachOn(0);
                        }
                    }
                    else if (this.pumpdown && m_JalreRo.m_MachTimeOut == 0 && fPV < m_JalreRo.GetAIProgLimitLow(7))
                    {
                        this.pumpdown = false;
                        this.pumpdownPlace = 6;
                        MachOff(1);
                    }
                    // PV between -10 and 0 clears only pumpcount. Below -10 or above 32767,
                    // pumpcount follows the machine output or pressure_stop_start. Only a PV from
                    // 0 to 32767 clears both pressure-stop flags.
                    if (fPV < 0 || fPV > 32767.0f)
                    {
						if (fPV < -10 || fPV > 32767.0f)
						{	
							if (m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.MACHOUT) || this.pressure_stop_start)
							{
								this.pumpcount = true;
							}
							else
							{
								this.pumpcount = false;
							}
						}
						else
						{	
							this.pumpcount = false;
						}
                    }
                    else
                    {
                        this.pumpcount = false;
                        this.pressure_stop = false;
                        this.pressure_stop_start = false;
                    }
                }
            }
        }

        catch (Exception e)
        {
            // Any exception is written to the debug output and dropped, so a bad reading does not
            // stop the caller.
            Debug.WriteLine(e.Message);
        }
    }
    

    public void logDataTimer()
    {
        DateTime currenttime = DateTime.Now;
        DateTime lasttime = DateTime.Now;

        while (m_bTickLoopRunning)
        {
			// Holds off logging until m_nSeconds reaches 6, polling every 100 ms.
			while (m_nSeconds < 6)
            {
                Thread.Sleep(100);
            }
            
			currenttime = DateTime.Now;
			// Logs when the second is a multiple of LOG_INTERVAL. The lasttime check keeps a
			// second from being logged twice, since the loop comes back within it. If LOG_INTERVAL
			// does not divide 60, the last gap of each minute is shorter, e.g. with 7 the log
			// after :56 comes at :00.
			if ((currenttime.Second % GarsaRex.Defines.LOG_INTERVAL == 0) && (currenttime.Second != lasttime.Second))
            {
			    lasttime = currenttime;

                // record data 
				DataLog.TimerProc(ref m_TBus, currenttime);
            }
			else
			{
				Thread.Sleep(100);
			}
        }                  
    }

    /// <summary>
    /// Holds the entry count followed by a single row field.
    /// </summary>
    public struct MIB_TCPTABLE
    {
        public uint dwNumEntries;
        MIB_TCPROW table;         
    }

    /// <summary>
    /// Matches the IP Helper MIB_TCPROW layout. Addresses and ports arrive in network byte order,
    /// with each port in the first two bytes of a 4-byte field.
    /// </summary>
    public struct MIB_TCPROW
    {
        public uint state;
        public uint localAddr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] localPort;
        public uint remoteAddr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] remotePort;
        /// <summary>
        /// IPAddress(long) takes the address in network byte order, so localAddr is passed
        /// unchanged.
        /// </summary>
        public IPAddress LocalAddress { get { return new IPAddress(localAddr); } }
        public ushort LocalPort
        {
            get
            {
                byte[] ba = new byte[2];
                // Swaps the two big-endian port bytes so BitConverter reads them on a
                // little-endian machine. Example: bytes 0x1F,0x90 give 0x1F90 = 8080.
                ba[0] = localPort[1];
                ba[1] = localPort[0];
                return BitConverter.ToUInt16(ba, 0);
            }
        }

        public IPAddress RemoteAddress { get { return new IPAddress(remoteAddr); } }
        public ushort RemotePort { get { 
            // Same byte swap as LocalPort, applied to the remote port.
            byte[] ba = new byte[2]; 
            ba[0] = remotePort[1]; 
            ba[1] = remotePort[0]; 
            return  BitConverter.ToUInt16(ba, 0); 
        } }
    }

}
