/*
 * Handles the controller's per-tick work. It scans the configured digital inputs of up to four CM
 * indices and turns them into run, stop and hold commands, access-level changes, compressor demand
 * and feedback flags, and low-water and low-pressure warnings. It also accumulates run-time and
 * service counters, reads solenoid pulse counters in rotation, and evaluates fourteen system
 * events and eight two-source PLC logic blocks. The methods share state through m_JalreRo
 * (configuration, flags, timers) and m_TBus (CM presence, versions, counters). Most delays are
 * countdowns decremented once per call, so their length is measured in calls. UpdatePLCEvents
 * writes the m_PLCEventStatus values that CheckPLCSystemEvent reads, so call order decides whether
 * events see this tick's PLC results.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

public partial class TickLoop
{
	/// <summary>
	/// The three local flags span every CM in one call: bStopInputFlag lets only one STOP input per
	/// call advance the stop countdown, and the other two record whether a water or low-humidity
	/// input was seen, so defaults can be applied after the loop.
	/// </summary>
	private void ServiceDigInputs()
	{
		byte		cmCounter, inputCounter;
		byte		input ;
		bool		bStopInputFlag = false ;
		bool		bWaterInputFlag = false;
		bool		bLowHumInputFlag = false;

		// ********************************************************************************
		// Handle mode change input delays caused by the user changing mode via the touchscreen
		// ********************************************************************************
		if (m_JalreRo.m_bUserChangingOpMode && m_iOpModeInputDelay != 0)
		{
			// While m_bUserChangingOpMode is set, the STOP, RUN, RUNNOW and RESETPROG inputs are
			// ignored. The flag clears when this delay reaches zero, and the delay is reloaded to
			// 5 for the next change. With a delay already at 0, this block never clears the flag.
			m_iOpModeInputDelay--;
		
			if (m_iOpModeInputDelay == 0)
			{
				m_JalreRo.m_bUserChangingOpMode = false;
				m_iOpModeInputDelay = (byte)5;
			}
		}

		// ********************************************************************************
		// Scan each CM's DI's
		// ********************************************************************************
		for (cmCounter=0; cmCounter < 4; cmCounter++)
		{
			// Absent CM indices are skipped entirely, so their inputs keep whatever state they
			// last produced.
			if (!m_TBus.m_bCM[cmCounter])		// no CM
				continue;

			// Inputs are serviced only when fresh data has arrived; clearing the flag below
			// ensures each data set is processed once.
			if (!m_JalreRo.m_bNewData[cmCounter])
				continue;

			// Clear the input data found flag so that it can be set after the inputs have been serviced
			m_JalreRo.m_bNewData[cmCounter] = false ;

			// Clear the remote control and cascade Setpoint flags
			m_JalreRo.m_bRemoteSetpoint = false ;

			// Demand is rebuilt on every pass. The LO/HI input cases only set a flag that is still
			// false, so any one active input for a stage keeps that stage's demand on.
			m_JalreRo.m_lsCpsrDemand[cmCounter] = false ;
			m_JalreRo.m_hsCpsrDemand[cmCounter] = false ;

			// Slots 0 to 5 come from m_DIConfig and slots 6 to 13 from m_TransDIConfig at the
			// index minus 6. For example, inputCounter 9 reads m_TransDIConfig[cm][3], while
			// ActiveInput still receives 9.
			for (inputCounter=0; inputCounter < 14; inputCounter++)
			{
				if (inputCounter < 6)
					input = m_JalreRo.m_DIConfig[cmCounter][inputCounter].type ;
				else
					input = m_JalreRo.m_TransDIConfig[cmCounter][inputCounter - 6].type ;

				switch (input)
				{
				case (byte)JalreRo.INPUTTYPE.NONE:
				{
					continue;
				}

				case (byte)JalreRo.INPUTTYPE.STOP:
				{
					// With stopDelay 3 the countdown is reloaded to 6 while running, so the
					// chamber stops on the sixth consecutive call with the input active. If the
					// countdown is already 0, the first active call stops it at once.
					if (!m_JalreRo.m_bUserChangingOpMode && m_JalreRo.ActiveInput(cmCounter, inputCounter) && (bStopInputFlag == false))
					{
						bStopInputFlag = true ;

						// Set stop flag so that chamber will continue off if input is not held active
						if (m_JalreRo.m_nStopFlag > 0)
							m_JalreRo.m_nStopFlag--;

						if ((m_JalreRo.m_nStopFlag == 0) && m_JalreRo.IsRunning())
							m_JalreRo.Stop(JalreRo.STOPCODE.EXTERNALINPUT);
					}
					break;
				}

				case (byte)JalreRo.INPUTTYPE.RUN:
				{
					if (!m_JalreRo.m_bUserChangingOpMode && m_JalreRo.ActiveInput(cmCounter, inputCounter))
					{
						// HP resumes as RP, while HM and STOP both go to RM, tagged
						// RUNCAUSE.INPUT. Any other mode is left unchanged.
						switch (m_JalreRo.GetRunMode())
						{
						case JalreRo.RUNMODE.HP:
							m_JalreRo.Run(JalreRo.RUNMODE.RP, JalreRo.RUNCAUSE.INPUT) ;
							break ;
					
						case JalreRo.RUNMODE.HM:
							m_JalreRo.Run(JalreRo.RUNMODE.RM, JalreRo.RUNCAUSE.INPUT) ;
							break ;

						case JalreRo.RUNMODE.STOP:
							m_JalreRo.Run(JalreRo.RUNMODE.RM, JalreRo.RUNCAUSE.INPUT) ;
							break ;
						}
					}
					break;
				}

				case (byte)JalreRo.INPUTTYPE.RUNNOW:
				{
					if (!m_JalreRo.m_bUserChangingOpMode && m_JalreRo.ActiveInput(cmCounter, inputCounter))
					{
						// Unlike RUN, this input does not start a stopped chamber and passes no
						// run cause.
						if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM)
						{
							m_JalreRo.Run(JalreRo.RUNMODE.RM) ;
						}
						else if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
						{
							m_JalreRo.Run(JalreRo.RUNMODE.RP) ;
						}
					}
					break;
				}

				case (byte)JalreRo.INPUTTYPE.RESETPROG:
				{
					if (!m_JalreRo.m_bUserChangingOpMode && m_JalreRo.ActiveInput(cmCounter, inputCounter))
					{
						// A reset only happens when the chamber is stopped and a running program
						// name is still recorded.
						if ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.STOP) && (m_JalreRo.m_strRunningProgName.Length > 0))
							m_JalreRo.Stop(JalreRo.STOPCODE.RESETPROG) ;
					}
					break;
				}

				case (byte)JalreRo.INPUTTYPE.LOCK:
				{
					// Unlike the mode inputs above, LOCK is not suppressed during a touchscreen
					// mode change. SaveConfig runs on every scan while the input stays active.
					if (m_JalreRo.ActiveInput(cmCounter, inputCounter))
					{
						if (m_JalreRo.m_ChamberModel!=JalreRo.CHAMBER_MODEL.CDS5)
						{
							m_JalreRo.m_AccessLevel = JalreRo.ACCESSLEVEL.LOCKED;
							m_JalreRo.SaveConfig();
						}
						else
						{
							m_JalreRo.m_CDS5AccessLevel = JalreRo.CDS5ACCESSLEVEL.LOCKED;
							m_JalreRo.SaveConfig();
						}
					}
					break;
				}

				case (byte)JalreRo.INPUTTYPE.CPSR_LO_FB:
				{
					// Feedback slot 1 holds the low-stage result and slot 0 the high-stage result.
					m_JalreRo.m_CpsrFeedback[cmCounter][1] = m_JalreRo.ActiveInput(cmCounter, inputCounter);
					break;
				}

				case (byte)JalreRo.INPUTTYPE.CPSR_HI_FB:
				{
					m_JalreRo.m_CpsrFeedback[cmCounter][0] = m_JalreRo.ActiveInput(cmCounter, inputCounter);
					break;
				}

				case (byte)JalreRo.INPUTTYPE.CIRC_FB:
				{
					// An active input sets the feedback at once and reloads the delay to 8. Once
					// the input drops, the feedback stays true until the eighth consecutive
					// inactive scan, when the delay goes from 1 to 0. If the delay is already 0,
					// it clears immediately.
					bool circdemand = m_JalreRo.ActiveInput(cmCounter, inputCounter);
					if(!circdemand)
					{
						if(m_JalreRo.m_CircInputDelay[cmCounter] >0)
							m_JalreRo.m_CircInputDelay[cmCounter]--;
						if(m_JalreRo.m_CircInputDelay[cmCounter]!= 0)
							break;

						m_JalreRo.m_CirculatorFeedback[cmCounter] = circdemand;
					}
					else
					{
						m_JalreRo.m_CirculatorFeedback[cmCounter] = circdemand;
						m_JalreRo.m_CircMsgDelayTimer[cmCounter] = 0;
						m_JalreRo.m_CircInputDelay[cmCounter] = 8;
					}
					break;
				}

				case (byte)JalreRo.INPUTTYPE.COOL_SW_FB:
				{
					m_JalreRo.m_CoolSwitchFeedback[cmCounter] = m_JalreRo.ActiveInput(cmCounter, inputCounter);
					break;
				}

				case (byte)JalreRo.INPUTTYPE.LO_CPSR_INPUT:
				{
					// Don't overwrite demand from H-H/L-C or L-H/H-C
    					if (m_JalreRo.m_lsCpsrDemand[cmCounter])
						break;

					m_JalreRo.m_lsCpsrDemand[cmCounter] = m_JalreRo.ActiveInput(cmCounter, inputCounter);
					break;
				}

				case (byte)JalreRo.INPUTTYPE.HI_CPSR_INPUT:
				{
					// Don't overwrite demand from H-H/L-C or L-H/H-C
					if (m_JalreRo.m_hsCpsrDemand[cmCounter])
						break;

					m_JalreRo.m_hsCpsrDemand[cmCounter] = m_JalreRo.ActiveInput(cmCounter, inputCounter);
					break;
				}

				case (byte)JalreRo.INPUTTYPE.CASCADE_SP:
				{
					// Cascade setpoint handling is skipped while running or holding a program, so
					// remote entry and exit only happen in the other modes.
					if ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP) || (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP))
					{
						break;
					}

					// m_bRemoteSetpoint is cleared at the start of each CM pass. m_bInRemote
					// latches 0 or 0xFF so that entry and exit are detected as edges, not repeated
					// on every scan.
					m_JalreRo.m_bRemoteSetpoint = m_JalreRo.ActiveInput(cmCounter, inputCounter);

					// This is the falling edge: leave remote mode, command STOP, then record the
					// stop with its code.
					if ((m_JalreRo.m_bRemoteSetpoint == false) && (m_JalreRo.m_bInRemote != 0))
					{
						m_JalreRo.m_bInRemote = 0;
						m_JalreRo.Run(JalreRo.RUNMODE.STOP);
						m_JalreRo.Stop(JalreRo.STOPCODE.REMOTESETPOINT);
					}

					// This is the rising edge: start RM once and set the latch, so the
					// access-level reductions below run only on entry.
					if ((m_JalreRo.m_bRemoteSetpoint)&&(m_JalreRo.m_bInRemote == 0))
					{
						m_JalreRo.Run(JalreRo.RUNMODE.RM) ;
						m_JalreRo.m_bInRemote = 0xFF;

						// Set access level to #2 on entry to remote setpoint if lv is LV3 to LV8
						if((m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5) && (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.LEVEL3) && (m_JalreRo.m_AccessLevel <= JalreRo.ACCESSLEVEL.LEVEL8))
						{
							m_JalreRo.m_AccessLevel = JalreRo.ACCESSLEVEL.LEVEL2;
							m_JalreRo.SaveConfig();
						}

						// Set access level to #1 on entry to SM8500 when setpoint input is active
						if((m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)&&(m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.DEVELOPER))
						{
							m_JalreRo.m_CDS5AccessLevel = JalreRo.CDS5ACCESSLEVEL.OPERATOR;
							m_JalreRo.SaveConfig();
						}
					}

					// While in remote mode, each monitor slot 12 to 15 with a nonzero type copies
					// its monitor value into the setpoint of channel b-12. For example, slot 13
					// sets the setpoint of channel 1 from GetMON(1).
					if (m_JalreRo.m_bInRemote != 0)
					{
						for (byte b=12; b<16; b++)
						{
							if (m_JalreRo.m_AIConfig[b].nType != 0)
							{
								// AIR control with the PTC enabled does not follow the monitor value
								if( ( m_JalreRo.GetAICtrlType((byte)(b-12)) != JalreRo.CTRLTYPE.AIR ) || ( !m_JalreRo.m_RTParams.ptcEnabled) )
								{
									m_JalreRo.SetSP((byte)(b - 12), m_JalreRo.GetMON((byte)(b - 12)));
									m_JalreRo.SetMMNewSP((byte)(b - 12), m_JalreRo.GetMON((byte)(b - 12)));
								}
							}
						}
					}
					break;
				}

				case (byte)JalreRo.INPUTTYPE.HOLD_MODE:
				{
					// An active input moves RM to HM and RP to HP, and an inactive input reverses
					// this. A stopped chamber is left alone, and a touchscreen mode change does
					// not suppress this input.
					if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.STOP)
						break;

					if (m_JalreRo.ActiveInput(cmCounter, inputCounter))
					{
						switch (m_JalreRo.GetRunMode())
						{
						case JalreRo.RUNMODE.RM:
							m_JalreRo.Run(JalreRo.RUNMODE.HM) ;
							break ;

						case JalreRo.RUNMODE.RP:
							m_JalreRo.Run(JalreRo.RUNMODE.HP) ;
							break ;
						}
					}
					else
					{
						switch (m_JalreRo.GetRunMode())
						{
						case JalreRo.RUNMODE.HM:
							m_JalreRo.Run(JalreRo.RUNMODE.RM) ;
							break ;
						
						case JalreRo.RUNMODE.HP:
							m_JalreRo.Run(JalreRo.RUNMODE.RP) ;
							break ;
						}
					}
					break;
				}

				case (byte)JalreRo.INPUTTYPE.DIG_INPUT_C:
				{
					// The input polarity is inverted for the SM1 and SM1OLD models. With humidity
					// off, water is treated as OK whatever the input reads.
					if (m_JalreRo.IsHumidityOn())
					{
						if ((m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1) || (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1OLD))
							m_JalreRo.m_WaterOK = !m_JalreRo.ActiveInput(cmCounter, inputCounter) ;
						else
							m_JalreRo.m_WaterOK = m_JalreRo.ActiveInput(cmCounter, inputCounter) ;
					}
					else
						m_JalreRo.m_WaterOK = true ;  // assert chamber's normal state

					// While water is low, the warning is raised when the delay is 0 and the delay
					// is reloaded to 1200. Only the first water input per call decrements it, so
					// the warning repeats every 1201 calls.
					if (!m_JalreRo.m_WaterOK)
					{
						if (m_JalreRo.m_LowWaterDelay == 0)
						{
							m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_RESERVOIR);
							m_JalreRo.m_LowWaterDelay = 1200;
						}
						else if (bWaterInputFlag == false)
							m_JalreRo.m_LowWaterDelay--;
					}
					else
					{
						// Clearing the delay lets the next low-water condition be reported
						// immediately, and the warning's show and log flags are re-armed.
						m_JalreRo.m_LowWaterDelay = 0 ;
						m_JalreRo.m_SystemMessage[(int)JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_RESERVOIR].bShow = true ;
						m_JalreRo.m_SystemMessage[(int)JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_RESERVOIR].bLog = true ;
					}

					bWaterInputFlag = true ;
					break;
				}

				case (byte)JalreRo.INPUTTYPE.DIG_INPUT_D:
				{
					bLowHumInputFlag = true ;
					m_JalreRo.m_LowHumInput = m_JalreRo.ActiveInput(cmCounter, inputCounter);
					break;
				}

				case (byte)JalreRo.INPUTTYPE.CIRCULATOR_DEMAND:
				{
					bool circdemand = m_JalreRo.ActiveInput(cmCounter, inputCounter);
					if(circdemand==false)
					{
						// Dropping demand reloads the on-delay timer to 10 and clears the message
						// timer.
						m_JalreRo.m_CircOnDelayTimer[cmCounter] = 10;
						m_JalreRo.m_CircMsgDelayTimer[cmCounter] = 0;
					} 
					m_JalreRo.m_CircDemand[cmCounter] = circdemand;
					break;
				}

				case (byte)JalreRo.INPUTTYPE.LOW_PSI:
				{
					// The input must stay active while m_LPDelay counts down from 8; the first
					// action comes on the ninth consecutive active call. While running, the
					// chamber is stopped. Otherwise the warning is raised once, and lpInput
					// latches it until the input drops. One counter and one latch serve every
					// LOW_PSI input on every CM.
					bool bStatus = m_JalreRo.ActiveInput(cmCounter, inputCounter);
					if( bStatus )
					{
						if( m_LPDelay > 0 )
						{
							m_LPDelay--;
						}
						else
						{
							if( m_JalreRo.IsRunning() )
							{
								m_JalreRo.Stop(JalreRo.STOPCODE.LOW_PSI);
								lpInput = false;
							}
							else
							{
								if(!(lpInput))
								{
									m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_LOW_PSI);
									lpInput = true;
								}
							}
						}
					}
					else
					{
						lpInput = false;
						m_LPDelay = 8;
					}
					break;
				}

				case (byte)JalreRo.INPUTTYPE.LOW_HIGH_PSI:
				{
					// This follows the same debounce and latch pattern as LOW_PSI, using its own
					// m_LHPDelay counter and lhpInput latch.
					bool bStatus = m_JalreRo.ActiveInput(cmCounter, inputCounter);

					if(bStatus)
					{
						if(m_LHPDelay > 0)
						{
							m_LHPDelay--;
						}
						else
						{
							if(m_JalreRo.IsRunning())
							{
								m_JalreRo.Stop(JalreRo.STOPCODE.LOW_HIGH_PSI);
								lhpInput = false;
							}
							else
							{
								if(!(lhpInput))
								{
									m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_LOW_HIGH_PSI);
									lhpInput = true;
								}
							}
						}
					}
					else
					{
						lhpInput = false;
						m_LHPDelay = 8;
					}
					break;
				}
				}
			}
		}

		//If no Low Water digital input is configured then assert the chamber's normal state
		if (!bWaterInputFlag)	
		{
    		// With no water input configured, water is assumed OK, so no low-water warning can
    		// come from this method.
    		m_JalreRo.m_WaterOK = true ;
		}

		//If no Low Humidity digital input is configured then use the chambers normal state
		if (!bLowHumInputFlag)
		{
			m_JalreRo.m_LowHumInput = false;
		}


		// ********************************************************************
		// if NO emergency stop inputs are active then reload the stop countdown
		if (!bStopInputFlag)  // every scan
		{
			// The countdown is reloaded only while running. A stopped chamber keeps its last
			// value, so a stop input seen right after a start may act sooner. For example,
			// stopDelay 4 gives 8 scans.
			if (m_JalreRo.IsRunning())
			{
				// delay for the number of times the flag was set X scans multiplied by delay in milliseconds (75 milliseconds)
				m_JalreRo.m_nStopFlag = (uint)(m_JalreRo.m_SPDConfig.stopDelay * 2);
			}
		}
	}

	/// <summary>
	/// For each of the four systems b, this tracks three run-time accumulators: system enabled,
	/// high-stage compressor on or pumping down, and low-stage compressor on.
	/// </summary>
	private void UpdateRunTime()
	{
		byte b ;
		bool status ;

		for (b=0; b<4; b++)
		{
			status = m_JalreRo.IsSysEnabled((JalreRo.SYSENABLE)b) ;

			UpdateTimer(status, ref m_JalreRo.m_RTMin[b], ref m_JalreRo.m_ChRunTimer[b]) ;
			UpdateTimer(((HS_CPSR_ON(b)) || (HS_CPSR_PUMPDN(b))), ref m_JalreRo.m_hiStageRTMin[b], ref m_JalreRo.m_hiStageRunTime[b]) ;
			UpdateTimer(LS_CPSR_ON(b), ref m_JalreRo.m_loStageRTMin[b], ref m_JalreRo.m_loStageRunTime[b]) ;		
		}
	}

	/// <summary>
	/// Ticks count only while status is true, and every 240 ticks add one to timer. For example,
	/// tick 239 plus one active call rolls to tick 0 and timer+1. Partial ticks are kept while
	/// status is false.
	/// </summary>
	private void UpdateTimer(bool status, ref uint tick, ref uint timer)
	{
		if (status)
		{
			tick++;
			if (tick >= 240)
			{
				tick = 0;
				timer++;
			}
		}
	}

	private void CheckSrvMessage()
	{
		// Each of the eight slots raises its own error id, 209 plus the slot index; slot 3 raises
		// 212.
		const int SRV_MSG_FAULT_BASE = 209;

		// Service calendar time message
		JalreRo.SRV_MSG_SYSTEMS	system ;
		JalreRo.SRV_MSG_TYPES	type;
		bool bCheckSrvTimeInterval = false;
		for (int msgIndex=0; msgIndex<8; msgIndex++)
		{
		 	type = m_JalreRo.m_ServiceMessage[msgIndex].type ;
			system = m_JalreRo.m_ServiceMessage[msgIndex].system ;
			
			switch (type)
			{
			case JalreRo.SRV_MSG_TYPES.UNUSED:
				continue ;

			case JalreRo.SRV_MSG_TYPES.CALENDAR:
				DateTime ServiceDateTime = m_JalreRo.m_ServiceMessage[msgIndex].date ;
				DateTime SystemDateTime = DateTime.Now ;

				// If the system time is later than the service date/time and the message is not already active, then display the service message
				if (SystemDateTime >= ServiceDateTime)
				{
					// A nonzero m_i24HrSrvTimer marks the message as already raised. This branch
					// sets it to 24 and never lowers it; only the run-time path below decrements
					// it.
					if (m_JalreRo.m_i24HrSrvTimer[msgIndex]==0)
					{
						m_JalreRo.SetError((JalreRo.SYSTEM_ERRORS)(SRV_MSG_FAULT_BASE + msgIndex)) ;
						m_JalreRo.m_i24HrSrvTimer[msgIndex]=24;
					}
				}
				continue ;

			case JalreRo.SRV_MSG_TYPES.DIGITAL_INPUT:
				byte cm		= m_JalreRo.m_ServiceMessage[msgIndex].cm;
				// The input number is stored one-based, and 0 means none. Subtracting 1 as a byte
				// turns 0 into 0xFF, which is skipped.
				byte input	= (byte)(m_JalreRo.m_ServiceMessage[msgIndex].input - 1);
				if (input == 0xFF)
					continue ;

				// The message is raised once per activation. While the timer is nonzero, a dropped
				// input resets it to 0, so the next activation raises the message again.
				if (m_JalreRo.m_i24HrSrvTimer[msgIndex]==0)
				{
					if (m_JalreRo.ActiveInput(cm, input))
					{
						m_JalreRo.SetError((JalreRo.SYSTEM_ERRORS)(SRV_MSG_FAULT_BASE + msgIndex)) ;
						m_JalreRo.m_i24HrSrvTimer[msgIndex]=24;
					}
				}
				else
				{
					if(!m_JalreRo.ActiveInput(cm, input))
					{
						m_JalreRo.m_i24HrSrvTimer[msgIndex]=0;
					}
				}
				continue ;

			case JalreRo.SRV_MSG_TYPES.DIGITAL_OUTPUT:
				cm		= m_JalreRo.m_ServiceMessage[msgIndex].cm;
				input	= (byte)(m_JalreRo.m_ServiceMessage[msgIndex].input - 1);
				if (input == 0xFF)
					continue ;
				// This mirrors the digital-input case, but tests the output state with IsOutputOn.
				if(m_JalreRo.m_i24HrSrvTimer[msgIndex]==0)
				{
					if (m_JalreRo.IsOutputOn(cm, input))
					{
						m_JalreRo.SetError((JalreRo.SYSTEM_ERRORS)(SRV_MSG_FAULT_BASE + msgIndex)) ;
						m_JalreRo.m_i24HrSrvTimer[msgIndex]=24;
					}
				}
				else
				{
					if(!m_JalreRo.IsOutputOn(cm, input))
					{
						m_JalreRo.m_i24HrSrvTimer[msgIndex]=0;
					}
				}
				continue ;

			case JalreRo.SRV_MSG_TYPES.RUN_TIME:
				// Service run-time message
				switch (system)
				{
				case JalreRo.SRV_MSG_SYSTEMS.CHAMBER:
					bCheckSrvTimeInterval = m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH1) ;
					break;

				case JalreRo.SRV_MSG_SYSTEMS.REFRIG:
					bCheckSrvTimeInterval = (!HS_CPSR_OFF(0)) ;
					break;

				case JalreRo.SRV_MSG_SYSTEMS.HUMIDITY:
					bCheckSrvTimeInterval = m_JalreRo.RFG_HUMCOOL(0) ;
					break;

				case JalreRo.SRV_MSG_SYSTEMS.CHAN1:
				case JalreRo.SRV_MSG_SYSTEMS.CHAN2:
				case JalreRo.SRV_MSG_SYSTEMS.CHAN3:
				case JalreRo.SRV_MSG_SYSTEMS.CHAN4:
					// CHAN1 to CHAN4 map to SYSENABLE by taking the SRV_MSG_SYSTEMS value minus 3.
					bCheckSrvTimeInterval = m_JalreRo.IsSysEnabled((JalreRo.SYSENABLE)((int)system - 3));
					break;
				}
				break ;
			default:
				continue ;
			}

			// If appropriate system is enabled, increment the service message counter
			if (bCheckSrvTimeInterval)
			{
				// Each slot counts ticks while its system is active, and every 3600 ticks it rolls
				// over.
				if (++m_JalreRo.m_ServiceRTMin[msgIndex] >= 3600)
				{
					m_JalreRo.m_ServiceRTMin[msgIndex] = 0 ;
					
					// Decrement the 24 hour system maintenance timer if necessary
					if(m_JalreRo.m_i24HrSrvTimer[msgIndex] > 0)m_JalreRo.m_i24HrSrvTimer[msgIndex]--;

					// If the number of Service Run Time ticks reach the user-selected interval — service message
					if (m_JalreRo.m_SrvMsgTimeLeft[msgIndex] > 0)

					{
						// The message fires on the rollover that takes the remaining count from 1
						// to 0.
						if(--m_JalreRo.m_SrvMsgTimeLeft[msgIndex] == 0)
						{
							m_JalreRo.SetError((JalreRo.SYSTEM_ERRORS)(SRV_MSG_FAULT_BASE + msgIndex)) ;
							m_JalreRo.m_i24HrSrvTimer[msgIndex] = 24;
						}
					}
					else
					{
							// or service interval timer is zero countdown for 24 hour maintenance message
						if(m_JalreRo.m_i24HrSrvTimer[msgIndex] == 0)
						{
							m_JalreRo.SetError((JalreRo.SYSTEM_ERRORS)(SRV_MSG_FAULT_BASE + msgIndex)) ;
							m_JalreRo.m_i24HrSrvTimer[msgIndex] = 24;
						}
					}
				}
			}

		}
	}

	private void UpdatePulseCounts()
	{
		byte pulsecount = 0 ;

		// Every 19 calls, one of the 12 solenoid slots is serviced in turn. Each slot is therefore
		// read every 228 calls.
		if (--m_JalreRo.m_PulseCountTimer <= 0)
		{
			m_JalreRo.m_PulseCountTimer = 19 ;

			// The slot index still advances for unused slots. pulsecount stays 0 when the module
			// is absent, so the count is unchanged.
			if (m_JalreRo.m_SolInfo[m_iSol].output != 0)	// This is zero, the counter is not used
			{
				// Read output controller counter if IO module is installed
				if (m_TBus.m_bCM[m_JalreRo.m_SolInfo[m_iSol].cm])
					m_TBus.GetTimePropOutputCounter(
						m_JalreRo.m_SolInfo[m_iSol].cm,
						m_JalreRo.m_SolInfo[m_iSol].output,
						ref pulsecount);

				m_JalreRo.m_SolInfo[m_iSol].count += pulsecount;
				// A limit of 0 disables the check. m_bCheckSolenoidLimits makes the warning fire
				// only once per slot until that flag is set again.
				if (m_JalreRo.m_SolInfo[m_iSol].limit <= m_JalreRo.m_SolInfo[m_iSol].count && m_JalreRo.m_SolInfo[m_iSol].limit != 0)
				{
					if (m_JalreRo.m_bCheckSolenoidLimits[m_iSol])
					{
						m_JalreRo.SetMonitorWarning((int)JalreRo.RF_ALARMS.PULSE_COUNT) ;
						m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_PULSE_COUNTS);
						m_JalreRo.m_bCheckSolenoidLimits[m_iSol]=false;
					}
				}
			}

			if (++m_iSol == 12)
				m_iSol = 0;
		}
	}

	private void CheckSysEvents()
	{
		byte		chan ;
		byte		i ;
		byte		index ;
		
		// Channel codes are decoded by range: 1 to 12 select PV channel 0 to 11, 13 to 36 select
		// monitor 0 to 23, and 37 to 52 select pressure index 0 to 15. For example, code 40 gives
		// index 3. Other codes are matched against SE_INPUT, and unmatched codes turn the event
		// off.
		for (i=0; i<14; i++)
		{
			chan = m_JalreRo.GetSEChan(i) ;
			if((chan >= 1) && (chan <= 12))
			{
				CheckPVSystemEvent(i, (byte)(chan - 1)) ;
			}
			else if((chan >= 13) && (chan <= 36))
			{
				CheckMONSystemEvent(i, (byte)(chan - 13)) ;
			}
			else if((chan >= 37) && (chan <= 52))
			{
				index = (byte)(chan - 37) ;
				CheckRFGSystemEvent(i, index) ;
			}
			else
			{
				switch (chan)
				{
					case (byte)JalreRo.SE_INPUT.DIGITAL_INPUT:
						CheckDISystemEvent(i) ;
						break ;

					case (byte)JalreRo.SE_INPUT.OPERATING_MODE_1:
					case (byte)JalreRo.SE_INPUT.OPERATING_MODE_2:
					case (byte)JalreRo.SE_INPUT.OPERATING_MODE_3:
						CheckOPSystemEvent(i, chan - (int)JalreRo.SE_INPUT.OPERATING_MODE_1) ;
						break ;
					case (byte)JalreRo.SE_INPUT.COMPUTER_MODBUS_OUTPUT:
						CheckPLCSystemEvent(i);
						break;
					case (byte)JalreRo.SE_INPUT.REFRIGERATION_MODE:
						CheckRefrigModeSystemEvent(i) ;
						break;
					default:
						m_JalreRo.SetSysEventOn(i, false) ;
						break ;
				}
			}
		}
	}

	private void CheckPVSystemEvent(int evt, byte ch)
	{
		bool  onoff = false ;		
		bool  highTemp ;
		float pv ;	// this is either the temperature or humidity or throttle value
		pv = 0.0f ;
		
		// First make sure that the chamber and the channel are enabled, otherwise the event should be off
		if (!m_JalreRo.IsRunning() || !m_JalreRo.IsSysEnabled((JalreRo.SYSENABLE)ch))
		{
			m_JalreRo.SetSysEventOn(evt, false) ;
			return ;
		}

		byte nCM = m_JalreRo.GetAISourceCM(ch) ;
		byte nInput = m_JalreRo.GetAISourceInput(ch) ;

		byte variable = m_JalreRo.m_SysEvents[evt].variable;

		// Variable 0 selects the PV, 1 the SP, 2 the throttle, 3 the deviation PV minus SP, and 4
		// the humidity ratio. Any other value compares 0.
		switch(variable)
		{
		case 0:  	pv = m_JalreRo.GetPV(ch);  
					break ;

		case 1:  	pv = m_JalreRo.GetSP(ch);	
					break ;

		case 2:  	pv = m_JalreRo.GetDisplayThrottle(ch) ;
					break ;

		case 3:  	pv = m_JalreRo.GetPV(ch) - m_JalreRo.GetSP(ch);	
					break ;

		case 4:  	pv = m_JalreRo.GetHumRatPV(ch);	
					break ;
		}
		switch (m_JalreRo.m_SysEvents[evt].logic)
		{
		case (byte)JalreRo.SE_LOGIC.INSIDE:
			// INSIDE is on within the inclusive band from lowlim to highlim. Logic values with no
			// case leave the event off.
			onoff = (pv >= m_JalreRo.m_SysEvents[evt].lowlim) && (pv <= m_JalreRo.m_SysEvents[evt].highlim) ;
			break ;

		case (byte)JalreRo.SE_LOGIC.OUTSIDE:
			// OUTSIDE uses hysteresis with its direction chosen by the limit order. With lowlim 20
			// and highlim 30, the event turns on above 30 and stays on until the value is 20 or
			// below. Swapping the limits inverts this: on at 20 or below, off above 30.
			highTemp = (m_JalreRo.m_SysEvents[evt].lowlim > m_JalreRo.m_SysEvents[evt].highlim) ;

			if (m_JalreRo.IsSysEventOn((uint)evt))
				onoff = (highTemp ^ (pv > m_JalreRo.m_SysEvents[evt].lowlim)) ;
			else
				onoff = (highTemp ^ (pv > m_JalreRo.m_SysEvents[evt].highlim)) ;
			break ;

		case (byte)JalreRo.SE_LOGIC.THROTTLE:
			float seCounter = m_JalreRo.m_sePeriodCounter[evt];
			// The counter advances 0.008333, about 1/120, per call and wraps to 0 once it exceeds
			// lowlim, the period. The event is on while the counter is within highlim/MAXTHROTTLE
			// of that period. For example, highlim equal to MAXTHROTTLE/2 gives half on, half off.
			seCounter += 0.008333f;
			seCounter = (seCounter>m_JalreRo.m_SysEvents[evt].lowlim)?0:seCounter;
			onoff = (seCounter <= (m_JalreRo.m_SysEvents[evt].highlim * m_JalreRo.m_SysEvents[evt].lowlim) / MAXTHROTTLE);
			m_JalreRo.m_sePeriodCounter[evt] = seCounter;
			break ;
		case (byte)JalreRo.SE_LOGIC.HESYGAVE:
			seCounter = m_JalreRo.m_sePeriodCounter[evt];
			// The counter wraps at lowlim plus highlim and is on while it is no more than highlim,
			// so highlim is the on-time and lowlim the off-time. With lowlim 2 and highlim 1, the
			// event is on for about a third of a 360-call cycle.
			seCounter += 0.008333f;
			seCounter = (seCounter >= (m_JalreRo.m_SysEvents[evt].lowlim + m_JalreRo.m_SysEvents[evt].highlim))?0:seCounter;
			onoff = (seCounter <= m_JalreRo.m_SysEvents[evt].highlim );
			m_JalreRo.m_sePeriodCounter[evt] = seCounter;
			break;
		}
		
		m_JalreRo.SetSysEventOn(evt, onoff) ;
	}

	/// <summary>
	/// Applies the same four logic modes as CheckPVSystemEvent to GetMON(mon). It checks only that
	/// the chamber is running, not that a channel is enabled.
	/// </summary>
	private void CheckMONSystemEvent(int evt, byte mon)
	{
		bool  onoff = false ;		
		bool  highMON ;
		float monitor;;	// this is either the temperature or humidity or throttle or pressure value 

		// First make sure that the chamber  is enabled, otherwise the event should be off
		if (!m_JalreRo.IsRunning())
		{
			m_JalreRo.SetSysEventOn(evt, false) ;
			return ;
		}

		byte nCM = m_JalreRo.GetAISourceCM((byte)(mon+12));
		byte nInput = m_JalreRo.GetAISourceInput((byte)(mon+12));

		monitor = m_JalreRo.GetMON(mon);
		
		switch (m_JalreRo.m_SysEvents[evt].logic)
		{
		case (byte)JalreRo.SE_LOGIC.INSIDE:
			onoff = (monitor >= m_JalreRo.m_SysEvents[evt].lowlim) && (monitor <= m_JalreRo.m_SysEvents[evt].highlim) ;
			break ;

		case (byte)JalreRo.SE_LOGIC.OUTSIDE:
			highMON = (m_JalreRo.m_SysEvents[evt].lowlim > m_JalreRo.m_SysEvents[evt].highlim) ;

			if (m_JalreRo.IsSysEventOn((uint)evt))
				onoff = (highMON ^ (monitor > m_JalreRo.m_SysEvents[evt].lowlim)) ;
			else
				onoff = (highMON ^ (monitor > m_JalreRo.m_SysEvents[evt].highlim)) ;
			break ;

		case (byte)JalreRo.SE_LOGIC.THROTTLE:
			float seCounter = m_JalreRo.m_sePeriodCounter[evt];
			seCounter += 0.008333f;
			seCounter = (seCounter>m_JalreRo.m_SysEvents[evt].lowlim)?0:seCounter;
			onoff = (seCounter <= (m_JalreRo.m_SysEvents[evt].highlim * m_JalreRo.m_SysEvents[evt].lowlim) / MAXTHROTTLE);
			m_JalreRo.m_sePeriodCounter[evt] = seCounter;
			break ;
		case (byte)JalreRo.SE_LOGIC.HESYGAVE:
			seCounter = m_JalreRo.m_sePeriodCounter[evt];
			seCounter += 0.008333f;
			seCounter = (seCounter >= (m_JalreRo.m_SysEvents[evt].lowlim + m_JalreRo.m_SysEvents[evt].highlim))?0:seCounter;
			onoff = (seCounter <= m_JalreRo.m_SysEvents[evt].highlim );
			m_JalreRo.m_sePeriodCounter[evt] = seCounter;
			break;
		}
		
		m_JalreRo.SetSysEventOn(evt, onoff) ;
	}

	// This function is used to check RFG events... 
	private void CheckRFGSystemEvent(int evt, int index)
	{
		byte chan;
		bool onoff = false ;
		bool highPress ;
		float   pv ;
		pv = 0.0f ;
		
		// First make sure that the chamber  is enabled, otherwise the event should be off
		if (!m_JalreRo.IsRunning())
		{
			m_JalreRo.SetSysEventOn(evt, false) ;
			return ;
		}

		// Index/4 selects the system and index%4 the pressure: 0 is high-stage suction, 1
		// high-stage discharge, 2 low-stage suction and 3 low-stage discharge. For example, index
		// 9 reads the high-stage discharge of system 2.
		chan	= (byte)(index / 4) ;

		switch (index)
		{
		case 0:
		case 4:
		case 8:
		case 12:
			pv = m_JalreRo.GetHSSuctPress(chan);	
			break ;

		case 1:
		case 5:
		case 9:
		case 13:
			pv = m_JalreRo.GetHSDischPress(chan);	
			break ;

		case 2:
		case 6:
		case 10:
		case 14:
			pv = m_JalreRo.GetLSSuctPress(chan);	
			break ;

		case 3:
		case 7:
		case 11:
		case 15:
			pv = m_JalreRo.GetLSDischPress(chan);	
			break ;
		}
		switch (m_JalreRo.m_SysEvents[evt].logic)
		{
		case (byte)JalreRo.SE_LOGIC.INSIDE:
			onoff = (pv >= m_JalreRo.m_SysEvents[evt].lowlim) && (pv <= m_JalreRo.m_SysEvents[evt].highlim) ;
			break ;

		case (byte)JalreRo.SE_LOGIC.OUTSIDE:
			highPress = (m_JalreRo.m_SysEvents[evt].lowlim > m_JalreRo.m_SysEvents[evt].highlim) ;

			if (m_JalreRo.IsSysEventOn((uint)evt))
				onoff = (highPress ^ (pv > m_JalreRo.m_SysEvents[evt].lowlim)) ;
			else
				onoff = (highPress ^ (pv > m_JalreRo.m_SysEvents[evt].highlim)) ;
			break ;

		case (byte)JalreRo.SE_LOGIC.THROTTLE:
			float seCounter = m_JalreRo.m_sePeriodCounter[evt];
			seCounter += 0.008333f;
			seCounter = (seCounter>m_JalreRo.m_SysEvents[evt].lowlim)?0:seCounter;
			onoff = (seCounter <= (m_JalreRo.m_SysEvents[evt].highlim * m_JalreRo.m_SysEvents[evt].lowlim) / MAXTHROTTLE);
			m_JalreRo.m_sePeriodCounter[evt] = seCounter;
			break ;
		case (byte)JalreRo.SE_LOGIC.HESYGAVE:
			seCounter = m_JalreRo.m_sePeriodCounter[evt];
			seCounter += 0.008333f;
			seCounter = (seCounter >= (m_JalreRo.m_SysEvents[evt].lowlim + m_JalreRo.m_SysEvents[evt].highlim))?0:seCounter;
			onoff = (seCounter <= m_JalreRo.m_SysEvents[evt].highlim );
			m_JalreRo.m_sePeriodCounter[evt] = seCounter;
			break;
		}
		
		m_JalreRo.SetSysEventOn(evt, onoff) ;

	}

	private void CheckPLCSystemEvent(int evt)
	{
		bool onoff;
		// highlim holds a one-based block number, so 3 reads m_PLCEventStatus[2]. Results outside
		// 0 to 7 leave the event off.
		byte PLCEvent = (byte)(m_JalreRo.m_SysEvents[evt].highlim -1);

		if((PLCEvent < 0x00) || (PLCEvent > 0x07))
		{
			onoff = false;
		}
		else
		{
			onoff = m_JalreRo.m_PLCEventStatus[PLCEvent];
		}
		m_JalreRo.SetSysEventOn(evt, onoff) ;
	}

	private void CheckRefrigModeSystemEvent(int evt)
	{
		bool onoff;

		// The event is on for every refrigeration mode except OFF.
		if(m_JalreRo.m_ManModeOptions.refrigMode == (byte)JalreRo.REFRIGMODE.OFF)
		{
			onoff = false;
		}
		else
		{
			onoff = true;
		}
		m_JalreRo.SetSysEventOn(evt, onoff) ;
	}

	private void CheckDISystemEvent(int evt)
	{
		bool onoff;
		// lowlim selects CM 0 to 3 and highlim a one-based input 1 to 6. For example, lowlim 1 and
		// highlim 4 read ActiveInput(1, 3). Only the first six inputs can be tested.
		byte diCM   = (byte)m_JalreRo.m_SysEvents[evt].lowlim;
		byte diIndex = (byte)(m_JalreRo.m_SysEvents[evt].highlim - 1);
		
		if( (diCM >= 0) && (diCM <= 3) && (diIndex >= 0) && (diIndex <= 5))
		{
			onoff = m_JalreRo.ActiveInput(diCM,diIndex);
		}
		else
		{
			onoff = false;
		}
		m_JalreRo.SetSysEventOn(evt, onoff) ;
	}

	private void CheckOPSystemEvent(int evt, int index)  /* added opModes 456 */
	{
		bool onoff = false ;

		// Index 0 is on while CH1 is enabled, 1 while it is disabled, and 2 while holding in HM or
		// HP.
		if (index == 0)
		{
			onoff = m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH1) ;
		}
		else if (index == 1)
		{
			onoff = (!m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH1)) ;
		}
		else if (index == 2)
		{
			onoff = ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM)
				|| (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)) ;
		}

		m_JalreRo.SetSysEventOn(evt, onoff) ;
	
	}

	//*************************************************************************
	// Make sure the high stage compressor output has the driver configuration
	// that matches the firmware version of its control module
	//*************************************************************************
	private void FixHSRelayConfig(byte cm)
	{
		byte hsCpsrOutput ;

		// The assigned output number is one-based, and 0 means none. For example, hscpsr[0] = 3
		// selects m_nDigOutConfig[0][2].
		hsCpsrOutput = m_JalreRo.m_RFConfig.hscpsr[cm] ;
		if (hsCpsrOutput != 0x00)
		{
			// The config word depends on whether the CM firmware version is below
			// MIN_HS_CPSR_TIMEOUT_VRSN. Only CMs 0 and 1 are adjusted.
			if (m_TBus.m_nCMVersion[cm] < MIN_HS_CPSR_TIMEOUT_VRSN)
			{
				if (cm == 0)
				{
					// The word is written and a send requested only when it differs, so a matching
					// configuration causes no bus traffic.
					if (m_JalreRo.m_nDigOutConfig[cm][hsCpsrOutput-1] != 0x08008000u)
					{
						m_JalreRo.m_nDigOutConfig[cm][hsCpsrOutput-1] = 0x08008000u;
						m_TBus.m_bSendDigitalOut = true ;
					}
				}
				else if (cm == 1)
				{
					if (m_JalreRo.m_nDigOutConfig[cm][hsCpsrOutput-1] != 0x08004000u)
					{
						m_JalreRo.m_nDigOutConfig[cm][hsCpsrOutput-1] = 0x08004000u;
						m_TBus.m_bSendDigitalOut = true ;
					}
				}
			}
			else
			{
				if (cm == 0)
				{
					if (m_JalreRo.m_nDigOutConfig[cm][hsCpsrOutput-1] != 0x20800078u)
					{
						m_JalreRo.m_nDigOutConfig[cm][hsCpsrOutput-1] = 0x20800078u;
						m_TBus.m_bSendDigitalOut = true ;
					}
				}
				else if (cm == 1)
				{
					if (m_JalreRo.m_nDigOutConfig[cm][hsCpsrOutput-1] != 0x20800078u)
					{
						m_JalreRo.m_nDigOutConfig[cm][hsCpsrOutput-1] = 0x20800078u;
						m_TBus.m_bSendDigitalOut = true ;
					}
				}
			}
		}
	}

	private void UpdatePLCEvents()
	{
		bool bStatus = false;
		bool bSourceA = false;
		bool bSourceB = false;

		for(byte block = 0x00; block < 0x08; block++)
		{
			// A type of 0 for either source means unassigned, and the block stays false.
			if((m_JalreRo.GetPLCType(block,0x00) == 0x00) || (m_JalreRo.GetPLCType(block,0x01) == 0x00))
			{
				//if either source 'A' or source 'B' are not assigned, default to false
				m_JalreRo.SetPLCEventStatus(block, false);
			}
			else
			{
				bSourceA = GetPLCEventSourceStatus(block, 0x00);
				bSourceB = GetPLCEventSourceStatus(block, 0x01);

				// A nonzero boolean selector gives A OR B. Zero, or any undefined value, gives A
				// AND B; the ternaries are equivalent to A||B and A&&B.
				if(m_JalreRo.GetPLCBoolean(block) != 0x00)
				{
					bStatus = (bSourceA)?true:bSourceB;
				}
				else	//'AND' or default 'AND' logic if undefined
				{
					bStatus = (!bSourceA)?false:bSourceB;
				}
				m_JalreRo.SetPLCEventStatus(block, bStatus);
			}
		}
	}
}
