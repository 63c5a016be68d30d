public partial class TickLoop
{
    /// <summary>
    /// Runs once per tick and turns raw transducer readings into smoothed pressures and statuses.
    /// It also raises or clears refrigeration trips for up to four chambers and finally sets
    /// m_bReadXdcrs. It returns early, without setting that flag, when the tick loop has not
    /// finished or no transducer board is configured.
    /// </summary>
    private void ConvertXdcr()
    {
        // Cleared at the start of every pass, so the flag is true only when NewTrip set it (killTB
        // configured) during this same pass.
        m_JalreRo.m_bSysMonTrip = false;

        if (!m_JalreRo.m_bFinishedTickLoop)
            return;

        byte cm;
        byte x;
        float f;

        //Circ on timer always runs so that it will be correct when the TB comes online after a reset. Only check if we have data.
        for (cm = 0; cm < 4; cm++)
        {
            // Warns only when both delay timers have reached zero, the circulator is demanded and
            // no feedback came back. Setting the message timer to 240 keeps this condition false
            // until that timer returns to zero, so the warning is not repeated every tick.
            if ((m_JalreRo.m_CircMsgDelayTimer[cm] == 0) && (m_JalreRo.m_CircOnDelayTimer[cm] == 0) && m_JalreRo.m_CircDemand[cm] && !m_JalreRo.m_CirculatorFeedback[cm])
            {
                m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_CIRC_OFF, cm);
                m_JalreRo.m_CircMsgDelayTimer[cm] = 240;
            }
        }

        // Should we be reading xdcrs? No TB = no xdcr readings.
        if (!m_JalreRo.m_SPDConfig.xdrInst) return;

        // Counts down once per pass. NewTrip loads 1800 for codes 1 to 9, so trips are cleared on
        // the pass where the count moves from 1 to 0, not while it is already zero.
        if (m_JalreRo.m_nTripTimer > 0)
        {
            if (--m_JalreRo.m_nTripTimer == 0)
                m_JalreRo.ClearTrips();
        }

        // Both timer updates run before any TripDelayFinished call below, so every check in this
        // pass sees timers already advanced for this tick.
        m_JalreRo.UpdateTripDelayTimers();
        m_JalreRo.UpdateCpsrTimers();
        
        // The skip test reads as (no HS compressor AND sysMon) OR chamber absent on the bus.
        // Without sysMon, a chamber with no HS compressor is still read as long as it is present.
        for (cm = 0; cm < 4; cm++)
        {
            // must have refrig installed if SPDx or this
            // chamber must have TB installed
            if (m_JalreRo.m_RFConfig.hscpsr[cm] == 0 && m_JalreRo.m_SPDConfig.sysMon || !m_TBus.m_bCM[cm])
                continue;

            //scroll compressor check is mutually exclusive with other trips
            if (m_JalreRo.m_RFConfig.bScroll)
                CheckScrollCpsr(cm);

            // Eight transducer slots per chamber, and each slot's configured type picks its
            // scaling and trip logic. Type 0 stores the raw value unscaled, and unknown types
            // leave the slot untouched.
            for (x = 0; x < 8; x++)
            {
                switch (m_JalreRo.m_XdcrConfig[cm][x].type)
                {
                    case 0:
                        m_JalreRo.m_fXdcrValue[cm][x] = m_JalreRo.GetRawTipData(cm, x, 0);
                        break;

                    case 1:       //TIP_PSIA
                        const float TIP_PSI_FACTOR = 0.24414062f;

                        // Worked example with offset 0: raw 2048 gives 2048*0.24414062-50 ≈ 450,
                        // and raw 0 gives -50. A raw 200 gives about -1.17, which the
                        // negative-range factor turns into about -2.38.
                        float CalcPSI = m_JalreRo.GetRawTipData(cm, x, 0) * TIP_PSI_FACTOR - 50 + m_JalreRo.m_XdcrConfig[cm][x].offset;
                        if (CalcPSI < 0)
                            CalcPSI *= 2.0353742f;	// to adjust to new formula making measurements in negative range with wzt xdrcrs look inaccurate

                        // First-order smoothing: each pass moves a quarter of the way toward the
                        // new reading. With a stored 40 and a new 60, the result is 45.
                        f = m_JalreRo.m_fXdcrValue[cm][x];
                        f += (CalcPSI - f) / 4; // smoothing

                        // Units follow the sign of the smoothed value, so a reading that drifts
                        // across zero switches its label between Hg and psi.
                        if (f < 0.0f)
                            m_JalreRo.m_XdcrUnits[cm][x] = "Hg";
                        else
                            m_JalreRo.m_XdcrUnits[cm][x] = "psi";
                        m_JalreRo.m_fXdcrValue[cm][x] = f;

                        // When DRC is active, f is replaced by a second, slower average (1/20
                        // step) for the trip tests below. m_fXdcrValue has already been stored
                        // with the quarter-step value and is not changed here.
                        if (m_JalreRo.m_DRC.drcEnabled)
                        {
                            // Not sure if this code was ever used or, even if it was, if xdcr 2 is the evaporator or suction.
                            if (m_JalreRo.IsSPDChamber())
                            {
                                if (x == 2)	//evaporator
                                {
                                    m_JalreRo.m_DRC.bpPressure = f;
                                    float fAvg = m_JalreRo.GetDRCAvgSucPress(cm);
                                    fAvg += (m_JalreRo.GetDRCBpPress() - fAvg) / 20.0f; // more smoothing
                                    m_JalreRo.SetDRCAvgSucPress(cm, fAvg);
                                    f = fAvg;	// use as trip value
                                }
                            }
                            else
                            {
                                // On non-SPD chambers the back-pressure value comes from process
                                // value 5, not from this transducer, and slot 0 only triggers the
                                // averaging.
                                if (x == 0)	//suction
                                {
                                    m_JalreRo.SetDRCBpPress(m_JalreRo.GetPV(5));
                                    float fAvg = m_JalreRo.GetDRCAvgSucPress(cm);
                                    fAvg += (m_JalreRo.GetDRCBpPress() - fAvg) / 20.0f; // more smoothing
                                    m_JalreRo.SetDRCAvgSucPress(cm, fAvg);
                                    f = fAvg;	// use as trip value
                                }
                            }
                        }



                        // Without sysMon, type-1 slots only measure: no pumpdown, trip or recovery
                        // logic runs.
                        if (!m_JalreRo.m_SPDConfig.sysMon)
                            break;

                        // Pumpdown has hysteresis across two thresholds. It is entered on the
                        // smoothed stored value rising above PumpdownOnPoint, and left on the
                        // unsmoothed CalcPSI falling below PumpdownOffPoint. This only happens
                        // while the HS compressor is off or already pumping down.
                        if (x == 0)	//suction - get out of pumpdown
                        {
                            if (HS_CPSR_OFF(cm) || HS_CPSR_PUMPDN(cm))
                            {
                                if (!m_JalreRo.RFG_PUMPDN(cm) && m_JalreRo.m_fXdcrValue[cm][x] > m_JalreRo.m_RFConfig.PumpdownOnPoint)
                                    m_JalreRo.SetRefrigMode(cm, JalreRo.RFGMODE.PDN, 0x00);
                                else if (m_JalreRo.RFG_PUMPDN(cm) && CalcPSI < m_JalreRo.m_RFConfig.PumpdownOffPoint)
                                    m_JalreRo.SetRefrigMode(cm, 0x00, JalreRo.RFGMODE.PDN);
                            }
                        }




                        // Are we supposed to be monitoring pressures? 
                        // Only monitor if:
                        // - We are an SPDx chamber
                        // - We are not an SPD4/5 chamber
                        bool bMonitor;

                        // On SPD chambers, slot 0 is watched with the HS side on while running, or
                        // during pumpdown while stopped. Other slots need the LS side on and
                        // cascade available. On other chambers, compressor feedback index x/2
                        // decides, so slots 0 and 1 share feedback 0 and slots 2 and 3 share
                        // feedback 1.
                        if (m_JalreRo.IsSPDChamber())
                        {
                            // For SPDx
                            if (x == 0)
                                bMonitor = m_JalreRo.IsRunning() ? m_JalreRo.RFG_HS_ON(cm) : m_JalreRo.RFG_PUMPDN(cm);
                            else
                                bMonitor = m_JalreRo.RFG_LS_ON(cm) && m_JalreRo.m_RTParams.cascadeAvail;
                        }
                        else
                        {
                            // SPD4/5 we don't want to trip if the on_stat line toggles
                            bMonitor = m_JalreRo.m_CpsrFeedback[cm][x / 2];
                        }

                        if (bMonitor)
                        {
                            // A low-pressure trip is evaluated only from OK or trip-delay status.
                            // A slot already in TRIP is left to the recovery test below.
                            if (XDCR_STATUS_OK(cm, x) || XDCR_STATUS_TRIPDLY(cm, x))
                            {
                                if (f < m_JalreRo.m_XdcrConfig[cm][x].limit)
                                {
                                    if (m_JalreRo.m_RFConfig.bScroll)
                                    {
                                        // With scroll compressors, a reading below -10 ignores
                                        // OnDelay and goes straight to the trip-delay check.
                                        // Otherwise an active on delay parks the slot in TRIPDLY
                                        // instead of tripping.
                                        if (f < -10.0f)
                                            bMonitor = true;	// unconditional
                                        else if (OnDelay(cm, x))
                                            bMonitor = false;
                                        else
                                            bMonitor = true;
                                    }
                                    else if (OnDelay(cm, x))
                                            bMonitor = false;
                                        else
                                            bMonitor = true;
                                    // When monitoring is due but TripDelayFinished is still false,
                                    // the status is left as it was (OK or TRIPDLY). TRIP is set
                                    // only once the delay for code 1 (slot 0) or 4 (other slots)
                                    // has run out.
                                    if (bMonitor)
                                    {
                                        if (m_JalreRo.TripDelayFinished(cm, (JalreRo.TRIPCODE)(x == 0 ? 1 : 4)))
                                        {
                                            m_JalreRo.m_XdcrStatus[cm][x] = XDCR_TRIP;

                                            NewTrip(cm, x == 0 ? (byte)(1) : (byte)(4));
                                        }
                                    }
                                    else
                                        m_JalreRo.m_XdcrStatus[cm][x] = XDCR_TRIPDLY;

                                }
                            }
                        }
                        // Recovery runs whether or not the slot is monitored and needs f above
                        // limit+diff. For example, with limit 10 and diff 5, a trip below 10
                        // clears only above 15. It then clears the HST or LST mode and restarts
                        // the trip delay.
                        if ((XDCR_STATUS_TRIP(cm, x) || XDCR_STATUS_TRIPDLY(cm, x)) && f > m_JalreRo.m_XdcrConfig[cm][x].limit + m_JalreRo.m_XdcrConfig[cm][x].diff)
                        {
                            m_JalreRo.m_XdcrStatus[cm][x] = XDCR_OK;
                            m_JalreRo.SetRefrigMode(cm, 0x00, x == 0 ? JalreRo.RFGMODE.HST : JalreRo.RFGMODE.LST);
                            m_JalreRo.ResetTripDelayTimer(cm, (JalreRo.TRIPCODE)(x == 0 ? 1 : 4));
                        }
                        break;

                    case 2:       //TIP_PSIA100
                        const float TIP_PSI100_FACTOR = 0.7324219f;

                        // Worked example with offset 0: raw 4096 gives 4096*0.7324219-150 ≈ 2850,
                        // and raw 0 gives -150.
                        float f100 = m_JalreRo.GetRawTipData(cm, x, 0) * TIP_PSI100_FACTOR - 150 + m_JalreRo.m_XdcrConfig[cm][x].offset;
                        m_JalreRo.m_XdcrUnits[cm][x] = "psi";

                        // A negative result is replaced by 600 before smoothing. It then pushes
                        // the stored value upward and can reach the high-pressure trip below.
                        if (f100 < 0.0f)	// unreasonable low pressures are errors
                            f100 = 600;
                        f = m_JalreRo.m_fXdcrValue[cm][x];
                        f += (f100 - f) / 4; // smoothing

                        m_JalreRo.m_fXdcrValue[cm][x] = f;

                        // bMonitor here is the variable declared in the type-1 section. C# switch
                        // sections share one scope, and both branches assign it before use. Off
                        // SPD chambers, feedback index (x-1)/2 maps slots 1 and 2 to 0 and slots 3
                        // and 4 to 1, and slot 0 also maps to 0 because integer division truncates
                        // toward zero.
                        if (m_JalreRo.m_SPDConfig.sysMon)
                        {
                            // Are we supposed to be monitoring pressures? 
                            // Only monitor if:
                            // - We are an SPDx chamber
                            // - We are not an SPD4/5 chamber
                            if (m_JalreRo.IsSPDChamber())
                            {
                                // For SPDx
                                if (x == 1)
                                    bMonitor = m_JalreRo.RFG_HS_ON(cm);
                                else
                                    bMonitor = m_JalreRo.RFG_LS_ON(cm) && m_JalreRo.m_RTParams.cascadeAvail;
                            }
                            else
                            {
                                // SPD4/5 we don't want to trip if the on_stat line toggles
                                bMonitor = m_JalreRo.m_CpsrFeedback[cm][(x - 1) / 2];
                            }

                             if (bMonitor)
                            {
                                if (XDCR_STATUS_OK(cm, x))
                                {
                                    // Trips either when the unsmoothed reading is more than 10
                                    // above the limit, so a sharp spike need not wait for
                                    // smoothing, or when the smoothed value exceeds the limit. The
                                    // trip delay uses code 2 for slot 1 and code 5 otherwise. Only
                                    // OK status is checked, unlike the type-1 path.
                                    if (f100 > (m_JalreRo.m_XdcrConfig[cm][x].limit + 10) || m_JalreRo.m_fXdcrValue[cm][x] > m_JalreRo.m_XdcrConfig[cm][x].limit)
                                    {
                                        if (m_JalreRo.TripDelayFinished(cm, (JalreRo.TRIPCODE)(x == 1 ? 2 : 5)))
                                        {
                                            m_JalreRo.m_XdcrStatus[cm][x] = XDCR_TRIP;

                                            NewTrip(cm, (byte)(x == 1 ? 2 : 5));
                                        }
                                    }
                                }

                            }

                            // High-pressure recovery mirrors the low side. The smoothed value must
                            // drop below limit-diff before the HST or LST mode is cleared and the
                            // slot returns to OK.
                            if ((XDCR_STATUS_TRIP(cm, x) || XDCR_STATUS_TRIPDLY(cm, x)) && m_JalreRo.m_fXdcrValue[cm][x] < m_JalreRo.m_XdcrConfig[cm][x].limit - m_JalreRo.m_XdcrConfig[cm][x].diff)
                            {
                                m_JalreRo.SetRefrigMode(cm, 0x00, x == 1 ? JalreRo.RFGMODE.HST : JalreRo.RFGMODE.LST);
                                m_JalreRo.m_XdcrStatus[cm][x] = XDCR_OK;
                                m_JalreRo.ResetTripDelayTimer(cm, (JalreRo.TRIPCODE)(x == 1 ? 2 : 5));
                            }
                        }
                        break;

                    // These types store no value. Their status byte becomes 1 when the raw reading
                    // is 512 or more, and 0 otherwise.
                    case 3:       //TIP_CELCIUS
                    case 4:       //TIP_FAHRENHEIT
                    case 5:       //TIP_FAHR (FORMAT)
                    case 6:       //SUBCOOL
                        m_JalreRo.m_XdcrStatus[cm][x] = m_JalreRo.GetRawTipData(cm, x, 0) >= 512 ? (byte)1 : (byte)0;
                        break;

                    case 7:       //NOLIQUID
                        // As above, but it also sets the chamber's hot-side liquid status to 2 on
                        // every pass, whatever the reading.
                        m_JalreRo.m_XdcrStatus[cm][x] = m_JalreRo.GetRawTipData(cm, x, 0) >= 512 ? (byte)1 : (byte)0;
                        m_JalreRo.m_hsLiquidStatus[cm] = 2;
                        break;

                    default:
                        break;
                }
            }



            //discharge line temperature switch checks
            if (m_JalreRo.m_SPDConfig.sysMon)
            {
                float fTemp;

                //HOT SIDE
                fTemp = m_JalreRo.GetHSDischTemp(cm);
                
                // Are we supposed to be monitoring discharge lines?
                bool bMonitor;

                // The HS discharge check is gated by HS-on for SPD chambers and by compressor
                // feedback 0 for others. Bit 0x01 of the refrigeration temperature status records
                // that this trip is latched.
                if (m_JalreRo.IsSPDChamber())
                    bMonitor = m_JalreRo.RFG_HS_ON(cm);
                else
                    bMonitor = m_JalreRo.m_CpsrFeedback[cm][0];

                // Trips only while monitored, not already latched, and hotter than the limit. If
                // the delay has not finished, nothing changes and the check repeats on the next
                // pass.
                if (bMonitor && ((m_JalreRo.m_RefrigTempStatus[cm] & (byte)(0x01)) == 0x00) && fTemp > m_JalreRo.m_RefrigTempLimits[cm].hsTemp)
                {
                    if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.HS_DISCH_TEMP))
                    {
                        NewTrip(cm, 3);
                        m_JalreRo.SetRefrigTempStat(cm, 0x01, 0x00);
                    }
                }
                else
                {
                    // The else branch also runs while monitored but latched, or while not
                    // monitored. It releases the latch only 10 degrees below the limit: with a
                    // limit of 230, it clears below 220.
                    if (((m_JalreRo.GetRefrigTempStat(cm) & 0x01) != 0) && fTemp < m_JalreRo.m_RefrigTempLimits[cm].hsTemp - 10.0f)
                    {
                        m_JalreRo.SetRefrigMode(cm, 0x00, JalreRo.RFGMODE.HST);
                        m_JalreRo.SetRefrigTempStat(cm, 0x00, 0x01);
                        m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.HS_DISCH_TEMP);
                    }
                }

                //LOW SIDE
                if (m_JalreRo.IsSPDChamber())
                    bMonitor = m_JalreRo.RFG_LS_ON(cm) && m_JalreRo.m_RTParams.cascadeAvail;
                else
                    bMonitor = m_JalreRo.m_RFConfig.lscpsr[cm] != 0 ? m_JalreRo.m_CpsrFeedback[cm][1] : false;

                // Same scheme for the LS side on bit 0x02 with trip code 6. Off SPD chambers,
                // monitoring also needs an LS compressor configured for the chamber.
                fTemp = m_JalreRo.GetLSDischTemp(cm);
                
                if (bMonitor && ((m_JalreRo.GetRefrigTempStat(cm) & 0x02) == 0x00) && fTemp > m_JalreRo.m_RefrigTempLimits[cm].lsTemp)
                {
                    if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.LS_DISCH_TEMP))
                    {
                        NewTrip(cm, 6);
                        m_JalreRo.SetRefrigTempStat(cm, 0x02, 0x00);
                    }
                }
                else
                {
                    if (((m_JalreRo.GetRefrigTempStat(cm) & 0x02) != 0) && fTemp < m_JalreRo.m_RefrigTempLimits[cm].lsTemp - 10.0f)
                    {
                        m_JalreRo.SetRefrigMode(cm, 0x00, JalreRo.RFGMODE.LST);
                        m_JalreRo.SetRefrigTempStat(cm, 0x00, 0x02);
                        m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.LS_DISCH_TEMP);
                    }
                }

                // humidity heater must be off and < 10.5 F - SPDx only
                if (m_JalreRo.IsSPDChamber())
                {

                    // Humidity readings come from AITC channel 3 for every chamber. The trip delay
                    // timer and trip code, however, are kept per chamber.
                    bool humFdbk = m_JalreRo.IsHumidityOn();
                    bool humGT = m_JalreRo.GetAITCData(3, 0) > 105.0f;
                    bool dewptGT = m_JalreRo.GetAITCData(3, 0) > 350.0f;	// more than 35F plugs drain
                    // The low-water heater counts as disabled only when the timer holds the
                    // all-ones 32-bit value.
                    bool ltHtrDisabled = m_JalreRo.m_GenLowWaterTimer == 0xffffffff;

                    // Trips while running with humidity on, either when the reading is above 105
                    // and the low-water heater is disabled, or when it is above 350 regardless of
                    // the heater.
                    if ((m_JalreRo.IsRunning() && (humFdbk==true) && (humGT==true) && (ltHtrDisabled==true)) || (m_JalreRo.IsRunning() && (humFdbk==true) && (dewptGT==true)))
                    {
                        if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.HUM_HEATER))
                        {
                            m_JalreRo.ForceTrip();
                            NewTrip(cm, 10);
                        }
                    } 
					else 
					{	// reset heater timer
						// Any pass where the condition is false restarts the humidity delay, so
						// the condition must hold continuously until the delay runs out.
						m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.HUM_HEATER);
					}
                }
                
                // Only non-SPD chambers compare configured monitoring feedback against compressor
                // feedback. A monitored side with no running feedback forces a trip once its delay
                // runs out, otherwise the delay is restarted.
                if (!m_JalreRo.IsSPDChamber())
                {

                    // SPDx: Will not check pumps - because scroll pumps do not have monitoring capability
                    if ((m_JalreRo.m_CpsrDemandConfig != 0) && (m_JalreRo.m_hsMonFdbk[cm] != 0) && ((m_JalreRo.m_CpsrFeedback[cm][0] == false)))
                    {
                        if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.HS_OTHER))
                        {
                            m_JalreRo.ForceTrip();
                            NewTrip(cm, 7);
                        }
                    }
                    else
                        m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.HS_OTHER);

                    if ((m_JalreRo.m_CpsrDemandConfig != 0) && (m_JalreRo.m_lsMonFdbk[cm] != 0) && ((m_JalreRo.m_CpsrFeedback[cm][1] == false)))
                    {
                        if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.LS_OTHER))
                        {
                            m_JalreRo.ForceTrip();
                            NewTrip(cm, 8);
                        }
                    }
                    else
                        m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.LS_OTHER);

                }
            }
        }

        // set or clear PDA alarm bit for refrigeration tripped status

        if (m_JalreRo.RFG_TRIPPED(0) || m_JalreRo.RFG_TRIPPED(1) || m_JalreRo.RFG_TRIPPED(2) || m_JalreRo.RFG_TRIPPED(3))
            m_JalreRo.m_PDAAlarmBits |= 0x10;
        else
            m_JalreRo.m_PDAAlarmBits &= ~0x10;

        // Set only at the end of a full pass. Both early returns above leave it unchanged.
        m_JalreRo.m_bReadXdcrs = true;

    }

    /// <summary>
    /// Detects a scroll compressor that runs without building pressure. On the HS side, slots 1
    /// minus 0 give the pressure difference, and on the LS side, slots 3 minus 2. Each difference
    /// is compared with a baseline taken while that compressor was off.
    /// </summary>
    private void CheckScrollCpsr(byte cm)
    {
        float f;

        // Both per-side timers count down toward zero but are never decremented below it here.
        if (m_JalreRo.m_XdcrTimer[cm][0] > 0)
            m_JalreRo.m_XdcrTimer[cm][0]--;
        if (m_JalreRo.m_XdcrTimer[cm][1] > 0)
            m_JalreRo.m_XdcrTimer[cm][1]--;


        // check SPD4 HI
        if (!(HS_CPSR_ON(cm) || HS_CPSR_PUMPDN(cm)))
        {
            // While the HS compressor is neither on nor pumping down, the baseline difference is
            // refreshed every pass and the settle timer is held at 39. The comparison therefore
            // happens 39 passes after the compressor starts.
            m_JalreRo.m_fXdcrOffDiff[cm][0] = m_JalreRo.m_fXdcrValue[cm][1] - m_JalreRo.m_fXdcrValue[cm][0];
            m_JalreRo.m_XdcrTimer[cm][0] = 39; // this is slightly longer than the feedback delay that may or may not be used for other purposes
        }
        else
        {
            if (m_JalreRo.m_XdcrTimer[cm][0] == 0)
            {
                // Moves the timer off zero, so the comparison below does not run again on the next
                // pass while the compressor stays on.
                m_JalreRo.m_XdcrTimer[cm][0]--;
                // Rise in difference over the off baseline. For example, a baseline of 10 and a
                // running difference of 12 give a rise of 2.
                f = m_JalreRo.m_fXdcrValue[cm][1] - m_JalreRo.m_fXdcrValue[cm][0] - m_JalreRo.m_fXdcrOffDiff[cm][0];
                // A fault needs a rise under 5, an absolute difference under 75, scroll
                // configured, and HSscrollCheck true. The example above (rise 2, difference 12)
                // qualifies.
                if (f < 5.0f && m_JalreRo.m_fXdcrValue[cm][1] - m_JalreRo.m_fXdcrValue[cm][0] < 75.0f && m_JalreRo.m_RFConfig.bScroll && m_JalreRo.HSscrollCheck())
                {
                    if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.HS_CPSR_FAULT))
                    {
                        m_JalreRo.ForceTrip();
                        NewTrip(cm, 18);
                        m_JalreRo.m_SysMonStatus = 0;
                        m_JalreRo.Stop(JalreRo.STOPCODE.COMPRESSORFAULT);
                        m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, false);
                        // Forces the HS compressor output off for this chamber. On SL chambers,
                        // output 19 on chamber 0 is also forced off.
                        OverRide(cm, m_JalreRo.m_RFConfig.hscpsr[cm], 0);
                        if (m_JalreRo.IsSLChamber())
                            OverRide(0, 19, 0);
                        m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.ERROR_REFRIG_TRIP);
                        m_JalreRo.SetScrollCk(0x10, 0);
                    }
                }
                else
                {
                    // When no fault is found, the scroll-check state is updated and the fault
                    // delay restarts.
                    m_JalreRo.SetScrollCk(0, 17);
                    m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.HS_CPSR_FAULT);
                }
            }
        }

        // LS-side counterpart of the HS check. It gates only on LS-on (no pumpdown case), and it
        // does not disable MACHOUT or touch output 19 when it trips.
        if (!LS_CPSR_ON(cm))
        {
            m_JalreRo.m_fXdcrOffDiff[cm][1] = m_JalreRo.m_fXdcrValue[cm][3] - m_JalreRo.m_fXdcrValue[cm][2];
            m_JalreRo.m_XdcrTimer[cm][1] = 39; // this is slightly longer than the feedback delay that may or may not be used for other purposes
        }
        else
        {
            if (m_JalreRo.m_XdcrTimer[cm][1] == 0)
            {
                f = m_JalreRo.m_fXdcrValue[cm][3] - m_JalreRo.m_fXdcrValue[cm][2];
                m_JalreRo.m_XdcrTimer[cm][1]--;
                if (f - m_JalreRo.m_fXdcrOffDiff[cm][1] < 5.0f &&
                        m_JalreRo.m_fXdcrValue[cm][3] - m_JalreRo.m_fXdcrValue[cm][2] < 75.0f && m_JalreRo.m_RFConfig.bScroll && m_JalreRo.LSscrollCheck())
                {
                    if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.LS_CPSR_FAULT))
                    {
                        m_JalreRo.ForceTrip();
                        NewTrip(cm, 19); //causes lstrip
                        m_JalreRo.m_SysMonStatus = 0;
                        m_JalreRo.Stop(JalreRo.STOPCODE.COMPRESSORFAULT);
                        OverRide(cm, m_JalreRo.m_RFConfig.lscpsr[cm], 0);
                        m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.ERROR_REFRIG_TRIP);
                        m_JalreRo.SetScrollCk(0x20, 0);
                    }
                }
                else
                {
                    m_JalreRo.SetScrollCk(0, 34);
                    m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.LS_CPSR_FAULT);
                }
            }
        }
                
    }

    /// <summary>
    /// Records a trip, sounds the refrigeration alarm and sets the chamber's HST or LST mode. After
    /// two or more recorded trips under sysMon, low codes are escalated and the system may be
    /// stopped.
    /// </summary>
    private void NewTrip(byte cm, byte code)
    {
        // Without sysMon, codes 1 to 8 are dropped entirely. Codes 9 and above, such as humidity
        // (10) and scroll faults (18, 19), still go through.
        if (!m_JalreRo.m_SPDConfig.sysMon && code < 9)
            return;

        m_Buzzer.SoundRefrigAlarm(true);

        // Codes 1 to 9 start the refrigeration on delay (480) and the 1800-pass trip timer that
        // ConvertXdcr counts down to ClearTrips. Codes 10 and above do not.
        if (code <= 9)
        {
            m_JalreRo.m_nRefrigOnDelay[cm] = 480;
            m_JalreRo.m_nTripTimer = 1800;
        }

        // Escalation applies once m_nTripCount is at least 2. For example, code 4 becomes 15, and
        // codes 7 and above are kept.
        if (m_JalreRo.m_nTripCount >= 2 && m_JalreRo.m_SPDConfig.sysMon)
        {
            if (code < 7)	//specific trips refer to spd4 code
                code += 11;	// special trip code added to 1: starting at 12

            if (m_JalreRo.m_SPDConfig.sysMonStop)
                m_JalreRo.Stop(JalreRo.STOPCODE.SYSTEMMONITORTRIP);

            // Some SPDx customers don't want runaway test chambers to get too hot and cause damage to the heat exchanger
            if (m_JalreRo.m_SPDConfig.killTB)
                m_JalreRo.m_bSysMonTrip = true;

            m_JalreRo.m_SysMonStatus = 3;
        }

        // The error raised is ERROR_SYSTEM_MONITOR_TRIP offset by the possibly escalated code, or
        // NO_SYSTEM_ERROR when sysMon is off.
        m_JalreRo.SetError(m_JalreRo.m_SPDConfig.sysMon ? (JalreRo.SYSTEM_ERRORS)(JalreRo.SYSTEM_ERRORS.ERROR_SYSTEM_MONITOR_TRIP + code) : JalreRo.SYSTEM_ERRORS.NO_SYSTEM_ERROR, cm);  // error code

        m_JalreRo.AddTrip(cm, code);

        // check for monitor warnings after possible system stop by monitor
        m_JalreRo.SetMonitorWarning( (byte)(code - 1));

        // The mode is chosen from the final code. For example, escalated 15 sets LST if the LS
        // side is on. Codes 18 and 19 from the scroll check reach the default branch, so their
        // mode handling is left to the caller.
        switch (code)
        {
            case 1: // HI_XDCR
            case 2: // HI_SAT
            case 3: // HS_DISCHARGE
            case 7: // HST_OTHER
            case 12:    //SCROLL HI TEMP
            case 13:    //SCROLL LO TEMP
            case 14:    //SCROLL TRIP
                if (m_JalreRo.RFG_HS_ON(cm))
                    m_JalreRo.SetRefrigMode(cm, JalreRo.RFGMODE.HST, 0x00);
                break;

            case 4: // LI_XDCR
            case 5: // COND
            case 6: // LS_DISCHARGE
            case 8: // LST_OTHER
            case 15:    // COMP_FAULT
            case 16:    // CASCADE
            case 17:    // SCROLLFAULT
                if (m_JalreRo.RFG_LS_ON(cm))
                    m_JalreRo.SetRefrigMode(cm, JalreRo.RFGMODE.LST, 0x00);
                break;

            case 9: // RFGTRIP
            case 10:    //HUMIDITY HEATER
            case 11:    // MANUAL_TRIP
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Forces or releases one chamber output. An onOff of 0xff cancels a previous override, 0
    /// forces off, and any other value forces on.
    /// </summary>
    public void OverRide(byte cm, byte outn, byte onOff)
    {
        bool bWaterValveOverride;

        // Output number 0 is treated as "none configured", so nothing is sent.
        if (outn == 0)
            return;

        // What we are doing is turning off/on the coolant valves directly.
        // For some reason istable opens the valve before turning on the HScpsr.
        // This is really bad. We don't have control over when the valve closes,
        // but we are assuming that the 1.6.13+ CM will close it relatively quickly.


        bWaterValveOverride = outn == m_JalreRo.m_RFConfig.hscpsr[cm] && TBus.m_nCMVersion[cm] < MIN_HS_CPSR_TIMEOUT_VRSN;

        // For the HS compressor output on chamber 0 or 1 with a CM version below
        // MIN_HS_CPSR_TIMEOUT_VRSN, the ECWATER system event is switched and pushed to the bus
        // instead of overriding the output. Chambers 2 and 3 always use the normal output path.
        if (onOff == 0xff) // turn off any previous overrides
        {
            // Cancelling on the water-valve path clears the event and does not call
            // CancelOverride.
            if (bWaterValveOverride && (cm == 0 || cm == 1))
            {
                m_JalreRo.SetSysEventOn((int)(cm == 0 ? JalreRo.INTERNALIO.ECWATER1 : JalreRo.INTERNALIO.ECWATER2), false);
                m_TBus.SetSystemEvents(cm, m_JalreRo.m_SystemEvent);
            }
            else
                m_TBus.CancelOverride(cm, outn);
        }
        else // set override on
        {
            if (bWaterValveOverride && (cm == 0 || cm == 1))
            {
                m_JalreRo.SetSysEventOn((int)(cm == 0 ? JalreRo.INTERNALIO.ECWATER1 : JalreRo.INTERNALIO.ECWATER2), !(onOff == 0));
                m_TBus.SetSystemEvents(cm, m_JalreRo.m_SystemEvent);
            }
            else
            {
                // Forced on/off is sent only when the chamber is present on the bus, whereas the
                // cancel path above has no such check.
                if (m_TBus.m_bCM[cm])
                    m_TBus.OverrideOutput(cm, outn, onOff != 0);
            }

        }
    }
}
