using System;

    public partial class TickLoop
    {
		// the large bumper subroutine

	    private void UpdateCpsrOutputs()
		{
			byte @override;
			byte i;

			//	SPD - WE NOTE THAT THE SPD DOES NOT HAVE 
			//	ISOLATION PROTECTION LIKE THE 8016 TRUNK 
			//	LOOP DOES. THE INTENT IS TO CONDENSE THIS 
			//	CODE INTO ONE COMMON CODE SECTION...
	
			//	m_JalreRo.m_RetroMTO - UNIT MACHINE OUT TIME
			//	m_JalreRo.m_MachTimeOut - SYSTEM MACHINE OUT TIME
			//	m_JalreRo.m_Hbc_Enabled - DAMPER OUTPUT RESTART MASK	
			//	m_JalreRo.m_RoboReset - SYSTEM RESET

			if (m_JalreRo.IsSPDChamber())
			{	// Super Deluxe
				if (m_JalreRo.RFG_TRIPPED(0) || //The compr had tripped
					(m_JalreRo.m_nRefrigOnDelay[0] != 0) ||
					(m_JalreRo.IsNoCooling() && !m_JalreRo.RFG_PUMPDN(0)))
				{
					//	TURN COMPRESSORS OFF AND INDICATOR STAYS RED
					OverRide((byte)0, (byte)17, (byte)0);
					OverRide((byte)0, (byte)20, (byte)0);
					m_JalreRo.m_bHSCpsrOn[0] = false;
					m_JalreRo.m_bLSCpsrOn[0] = false;
					OverRide((byte)0, (byte)19, (byte)0);
					m_JalreRo.SetHSCpsrStat((byte)0, m_JalreRo.RFG_HS_TRIP(0) ? JalreRo.CPSRSTAT.TRIP : 
						(	(m_JalreRo.m_nRefrigOnDelay[0] != 0) ? JalreRo.CPSRSTAT.ONDELAY : JalreRo.CPSRSTAT.OFF));
					m_JalreRo.SetHSCpsrOnDelay((byte)0);
					m_JalreRo.SetLSCpsrStat((byte)0, m_JalreRo.RFG_LS_TRIP(0) ? JalreRo.CPSRSTAT.TRIP : 
						((byte)m_JalreRo.GetRunMode()==0 ? JalreRo.CPSRSTAT.OFF :
							((m_JalreRo.m_nRefrigOnDelay[0] != 0) ? JalreRo.CPSRSTAT.ONDELAY : JalreRo.CPSRSTAT.OFF)));
					m_JalreRo.m_StaggerTime = 40;		// STRIPE has compr issues
				}
				else
				{
					if(!m_JalreRo.IsRunning()) // If the machine is not running...
					{
						m_JalreRo.m_MachTimeOut = 0;	//	then reset the Mach Time Out
					}
					// If there are no throttle requests, kill the machine...
					if(m_JalreRo.m_ControlData[m_JalreRo.DamperOpen() ? 0 : 3].throttle == MAXTHROTTLE)
					{
						m_JalreRo.m_MachTimeOut = 0;	//	then reset the Mach Time Out
					}
					if (m_JalreRo.HScpsrFault() || !m_JalreRo.m_CoolSwitchFeedback[0])
					{	// 	HiStage Cpsrs TRIPPED OR NO COOLING
						@override=0;					// Set the RFG override..
						m_JalreRo.m_MachTimeOut = 0;
					}
					else if (m_JalreRo.RFG_PUMPDN(0))	// Pump Down Active
					{
						@override = 1;
						m_JalreRo.m_MachTimeOut = 0;
					} 
					else if (m_JalreRo.RFG_HUMCOOL(0))	// In Humidity Mode
					{
						bool rampTemp = (m_JalreRo.m_ControlData[0].throttle < 0) ||
							(m_JalreRo.m_ControlData[3].throttle < 0);

						if (rampTemp)	// if temperature ramping..
						{
							@override = 1;
							m_JalreRo.m_MachTimeOut = m_JalreRo.m_SeParams.machTimeOut*4;
						}
						else
						{  // not temp ramping..
							if(m_JalreRo.m_MachTimeOut!=0)
								m_JalreRo.m_MachTimeOut--;
						  	if(m_JalreRo.m_MachTimeOut!=0)
							 	@override=1;
					  		else
							  	@override=0;
						}
					}
					else if (m_JalreRo.m_ControlData[m_JalreRo.DamperOpen() ? 0 : 3].throttle < 0)
					{	
						@override = 1;
					   	m_JalreRo.m_MachTimeOut = m_JalreRo.m_SeParams.machTimeOut*4;
					} 
					else if (m_JalreRo.m_RSAFlag)
					{	// RSA flag must have been set. it snows > 4 hrs and chamber is running.
						@override = 1;
					} 
					else
					{  // Running Mode
						if(m_JalreRo.m_MachTimeOut!=0)
							m_JalreRo.m_MachTimeOut--;
					  	if(m_JalreRo.m_MachTimeOut!=0)
						  	@override=1;
					  	else
						  	@override=0;
					}
		
					// Pumpdown Override Added..
					if (m_JalreRo.m_bHSCpsrOn[0]==true && @override==0 && !m_JalreRo.RFG_PUMPDN(0) && 
							m_JalreRo.m_fXdcrValue[0][0] > m_JalreRo.m_RFConfig.PumpdownOnPoint )
						{
							m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.PDN, 0);
							@override=1;
						}

					OverRide((byte)0, (byte)17, @override);
					m_JalreRo.m_bHSCpsrOn[0] = (@override!=0);
					m_JalreRo.SetHSCpsrStat((byte)0, @override==0 ? JalreRo.CPSRSTAT.OFF : 
							(m_JalreRo.RFG_PUMPDN(0) ? JalreRo.CPSRSTAT.PUMPDN : JalreRo.CPSRSTAT.ON));

					m_JalreRo.SetHSCpsrOnDelay(0);	// Suppose to reset, if timer not being used...
					if (@override==0)
						m_JalreRo.m_StaggerTime = 40;
					else
					{
						if (m_JalreRo.m_StaggerTime!=0)
							m_JalreRo.m_StaggerTime--;
						else
							m_JalreRo.m_StaggerTime=0;
					}

					//SL 8058 chamber: need Low Stage compressor to come on with High Stage compr
					if(m_JalreRo.IsSLChamber())
					{
						if (m_JalreRo.HScpsrFault() || m_JalreRo.LScpsrFault() ||			//  Cpsrs TRIPPED
							m_JalreRo.RFG_TRIPPED(0)    || m_JalreRo.m_nRefrigOnDelay[0] != 0  || 
							m_JalreRo.IsNoCooling()) 				// Not sure that humidity has to come on
						{	// TRIPPED OR NO COOLING
							@override=0;					// Set the RFG override..
							m_JalreRo.m_MachTimeOut = 0;
						} 
						else if (m_JalreRo.RFG_HUMCOOL(0))
						{
							bool rampTemp = (m_JalreRo.m_ControlData[0].throttle < 0) ||
								(m_JalreRo.m_ControlData[3].throttle < 0);

							if (rampTemp)	// if temperature ramping..
							{
								@override = 1;
								m_JalreRo.m_MachTimeOut = m_JalreRo.m_SeParams.machTimeOut*4;
							}
							else
							{  // not temp ramping..
								if(m_JalreRo.m_MachTimeOut!=0)
									m_JalreRo.m_MachTimeOut--;
						  		if(m_JalreRo.m_MachTimeOut!=0)
								 	@override=1;
					  			else
							  		@override=0;
							}
						}
						else if (m_JalreRo.m_ControlData[0].throttle < 0)
						{	
							@override = 1;
					   		m_JalreRo.m_MachTimeOut = m_JalreRo.m_SeParams.machTimeOut*4;
						} 
						else // Running Mode
						{
							if(m_JalreRo.m_MachTimeOut!=0)
								m_JalreRo.m_MachTimeOut--;
					  		if(m_JalreRo.m_MachTimeOut!=0)
						  		@override=1;
					  		else
							  	@override=0;
						}
						OverRide((byte)0, (byte)19, @override);
					}

					if(m_JalreRo.RFG_HUMCOOL(0))		// humidity zone &&
					{
						@override = !m_JalreRo.m_RTParams.cascadeAvail ? (byte)1 : (byte)0;
						if(@override != 0)
						{
							OverRide((byte)0, (byte)13, (byte)0);		//  HVV100
							OverRide((byte)0, (byte)14, (byte)0);		//  HVV300
							OverRide((byte)0, (byte)15, (byte)0);		//  HVV200
						}
						else
						{
							OverRide((byte)0, (byte)13, (byte)255);		//  HVV100
							OverRide((byte)0, (byte)14, (byte)255);		//  HVV300
							OverRide((byte)0, (byte)15, (byte)255);		//  HVV200
						}
					}
					else
					{
						OverRide((byte)0, (byte)13, (byte)255);			//  HVV100
						OverRide((byte)0, (byte)14, (byte)255);			//  HVV300
						OverRide((byte)0, (byte)15, (byte)255);			//  HVV200
						if(!m_JalreRo.m_RTParams.cascadeAvail)		// Controller config
						{
							if(m_JalreRo.m_MachTimeOut!=0)		// LS mode LS timer override
								m_JalreRo.m_MachTimeOut--;
							if(m_JalreRo.m_MachTimeOut!=0)
								@override=1;
							else
								@override=0;
						}
						else if (m_JalreRo.m_RSAFlag)
							@override=1;
						else if (m_JalreRo.m_StaggerTime!=0 || m_JalreRo.RFG_PWRSAVE(0))
							@override=0;
						else
						{
							if(m_JalreRo.m_MachTimeOut!=0)
								@override=1;
							else
								@override=0;
						}
					}
					if (m_JalreRo.LScpsrFault() || !m_JalreRo.m_CoolSwitchFeedback[0]) 
					{	// TRIPPED OR NO COOLING
						@override=0;
					}
					OverRide((byte)0, (byte)20, @override);
					m_JalreRo.m_bLSCpsrOn[0] = (@override!=0);
					m_JalreRo.SetLSCpsrStat((byte)0, (JalreRo.CPSRSTAT)@override);
					OverRide((byte)0, (byte)19, (byte)((m_JalreRo.m_MachTimeOut==0 && !m_JalreRo.m_RSAFlag)? 0 : 1));
				}
			}
			else		// VIPER Standard systems
			{
				for(i=0; i<4; i++)
				{
					if(m_JalreRo.m_RFConfig.hscpsr[i] == 0)	// don't process any if this one is not defined
						break;
					if (m_JalreRo.RFG_TRIPPED(i) ||	// The compr had tripped
						(m_JalreRo.m_nRefrigOnDelay[i] != 0)) 
					{
						// Rmove the global machine output, though we are still pumping (we could have multiple chambers)
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, false);
							
						//	TURN COMPRESSORS OFF AND INDICATOR STAYS RED
						OverRide(i, m_JalreRo.m_RFConfig.hscpsr[i], 0);
						m_JalreRo.m_bHSCpsrOn[i] = false;
						OverRide(i, m_JalreRo.m_RFConfig.lscpsr[i], 0);
						m_JalreRo.m_bLSCpsrOn[i] = false;
						m_JalreRo.SetHSCpsrStat(i, m_JalreRo.RFG_HS_TRIP(i) ? JalreRo.CPSRSTAT.TRIP : 
							(	(m_JalreRo.m_nRefrigOnDelay[i] != 0) ? JalreRo.CPSRSTAT.ONDELAY : JalreRo.CPSRSTAT.OFF));
						m_JalreRo.SetHSCpsrOnDelay(i);
						m_JalreRo.SetLSCpsrStat(i, m_JalreRo.RFG_LS_TRIP(i) ? JalreRo.CPSRSTAT.TRIP : 
							((byte)m_JalreRo.GetRunMode()==(byte)0 ? JalreRo.CPSRSTAT.OFF : 
							((m_JalreRo.m_nRefrigOnDelay[i] != 0) ? JalreRo.CPSRSTAT.ONDELAY : JalreRo.CPSRSTAT.OFF)));
						m_JalreRo.m_hsMonFdbk[i] = 0;					
						m_JalreRo.m_lsMonFdbk[i] = 0;					
						if(m_JalreRo.m_CpsrDemandConfig==0)
						{
							m_JalreRo.m_hsCpsrDemand[i] = false;				
							m_JalreRo.m_lsCpsrDemand[i] = false;				
						}
						if(m_JalreRo.m_CircDemandConfig==0)
						{
							m_JalreRo.m_CircDemand[i] = false;				
							m_JalreRo.m_CircOnDelayTimer[i] = 10;		// Leave out circ to prevent cold air	
							m_JalreRo.m_CircMsgDelayTimer[i] = 0;			
						}
					}
					else if (m_JalreRo.m_BumpCpsr[i] != 0 && m_JalreRo.m_RFConfig.HSStartToStartCfg[i] == 0)	// compr bumping override
					{
						if(m_JalreRo.m_BumpCpsr[i] == 255)
						{
							if (m_JalreRo.RFG_HS_ON(i) || (m_JalreRo.m_CpsrDemandConfig!=0 && m_JalreRo.m_hsCpsrDemand[i]))
							{
								m_JalreRo.m_BumpCpsr[i] = 1;
								m_JalreRo.m_BumpTimer[i] = 3;	// 3 cycles to start
							}
						}
						else if ((m_JalreRo.m_BumpCpsr[i] & 1) != 0)	// if odd, we're bumping cpsrs
						{
							m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
							OverRide(i, m_JalreRo.m_RFConfig.hscpsr[i], (byte)1);
							m_JalreRo.m_bHSCpsrOn[i] = true;
							m_JalreRo.SetHSCpsrOnDelay(i);
							if (--m_JalreRo.m_BumpTimer[i]==0)
							{
								int tempReg = m_JalreRo.m_BumpCpsr[i];
								tempReg++;
								m_JalreRo.m_BumpCpsr[i]= (byte)tempReg;
								m_JalreRo.m_BumpTimer[i]=160;
							}
						}
						else
						{	// even, we're bumping cpsrs off, and increment at count of 0
							m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, false);
							OverRide(i, m_JalreRo.m_RFConfig.hscpsr[i], (byte)0);
							m_JalreRo.m_bHSCpsrOn[i] = false;				
							m_JalreRo.SetHSCpsrOnDelay(i, 0);
							if (--m_JalreRo.m_BumpTimer[i]==0)		// OFF time
							{
								m_JalreRo.m_BumpTimer[i] = (uint) (m_JalreRo.m_BumpCpsr[i] * 2);	// Scale off time
								int tempReg = m_JalreRo.m_BumpCpsr[i];
								tempReg++;
								m_JalreRo.m_BumpCpsr[i]= (byte)tempReg;
					
							}	// after bump cycle completes, normal operation
							if (m_JalreRo.m_BumpCpsr[i] > 8)
							{
								m_JalreRo.m_BumpCpsr[i] = 0;
							}
						}
					}
					else	// NORMAL CONTROL
					{	// ****************************+++++++++++++++++++++*******************
						// Reset the timeouts, so that if the machine starts up again, it orbits..
						if(!m_JalreRo.IsRunning()) // If the machine is not running...
						{
							m_JalreRo.m_HSCpsrTimeout[i] = 0;
							m_JalreRo.m_LSCpsrTimeout[i] = 0;
						}

						// If the feedback says the cpsr is off (or tripped, but we take care of that up top), 
						// then reset the cpsr count to 0 again..
						if(!m_JalreRo.m_CpsrFeedback[i][(int)JalreRo.CPSR.LS])	// If the cpsr isn't on, 
						{
							m_JalreRo.m_hsOnDelay[i] = 0;					// reset the delay to 0
						}
						else	// cpsr is on
						{
							m_JalreRo.m_hsOnDelay[i]++;
							if (m_JalreRo.m_hsOnDelay[i] >= 8)	// after 2 seconds, reset timeout (small jump)
								m_JalreRo.m_hsOnDelay[i] = 8;	// avoid overflow
						}

						// Cpsr control
						// evaluate cpsr timeout
						@override = 0;
						if (m_JalreRo.HScpsrFault()) 
						{	// TRIPPED
							@override = 0;
							m_JalreRo.m_HSCpsrTimeout[i] = 0;			// TRIPPED
						}
						else if (!m_JalreRo.m_bHSCpsrOn[i] && !m_JalreRo.HSStartToStartDelayFinished(i))
						{
							@override = 0;
							m_JalreRo.m_HSCpsrTimeout[i] = 0;			// H to S delay pending
						}
						else if (m_JalreRo.RFG_PUMPDN(i) && !m_JalreRo.RFG_HS_TRIP(i))
						{	// Pump Down Active
							@override = 1;
							m_JalreRo.m_HSCpsrTimeout[i] = 0;			//	PUMPING DOWN, to prevent rapid xding.
						} 
						// Circulator trip detect
						else if (!m_JalreRo.m_CirculatorFeedback[i] || !m_JalreRo.m_CoolSwitchFeedback[i] || m_JalreRo.IsNoCooling())
						{	// 	TRIPPED OR NO COOLING
							@override = 0;
							m_JalreRo.m_HSCpsrTimeout[i] = 0;			//	UNLOAD
						}
						else if (m_JalreRo.RFG_TRIMMER(i) && !m_JalreRo.RFG_HS_TRIP(i))
						{	// 	TRIMMING TIME
							@override = 1;
							m_JalreRo.ResetHSCpsrTimeout(i);
						}
						else if (i==0 && m_JalreRo.RFG_HUMCOOL(i) && m_JalreRo.m_RFConfig.mode<2)
							// If not temp cool alone.. ignore cascadeAvail flag as well
						{	// SPECIAL HUMIDITY CONDITION
							if (m_JalreRo.m_RFConfig.mode!=0)	// If temp/humidity.. follow hum counts..
								@override = !m_JalreRo.HSCpsrTimedOut(i) ? (byte)1 : (byte)0;
							else if (m_JalreRo.m_RFConfig.mode==0)	// If Humidity alone.. turn cpsr on..
							{
								@override = 1;	// For humidity alone.. throttle will manage reset refrig..
								m_JalreRo.ResetHSCpsrTimeout(i);
							}
						}
						else if (m_JalreRo.m_RSAFlag && i==0)
						{	// RSA flag must have been set. it snows > 4 hrs and chamber is running.
							@override = 1;
							m_JalreRo.ResetHSCpsrTimeout(i);
						}
						else if (m_JalreRo.m_CpsrDemandConfig!=0)
						{	// CPSR DEMAND
							if(m_JalreRo.m_hsCpsrDemand[i])	// high stage demand
							{
								if(m_JalreRo.m_lsCpsrDemand[i])	// ... and low stage demand
								{
									if(m_JalreRo.m_hsOnDelay[i] >= 8)	// high stage single declare elapsed
									{
										// Both issued, high stage single declared
										@override = 1;
										m_JalreRo.ResetHSCpsrTimeout(i);	
									}
									else
									{
										// Demand received, but high stage single declare pending
										@override = !m_JalreRo.HSCpsrTimedOut(i) ? (byte)1 : (byte)0;
									}
								}
								else
								{
									// No low stage demand, High stage forced to single
									@override = 1;
									m_JalreRo.ResetHSCpsrTimeout(i);	
								}
							}
							else
							{
								// No high demand
								@override = !m_JalreRo.HSCpsrTimedOut(i) ? (byte)1 : (byte)0;
							}
						}
						else if (m_JalreRo.m_RTParams.cascadeAvail)
						{	// not single stage;
							if (m_JalreRo.m_hsOnDelay[i] >= 8)
							{
								@override = 1;
								m_JalreRo.ResetHSCpsrTimeout(i);
							}
							else
								@override = !m_JalreRo.HSCpsrTimedOut(i) ? (byte)1 : (byte)0;
						}
						else
							@override = m_JalreRo.HSCpsrTimedOut(i) ? (byte)(255) : (byte)(1);

						if (m_JalreRo.m_bHSCpsrOn[i] == false && @override==1)
						{
							m_JalreRo.ResetHSStartToStartDelay(i);		// HS to HS delay started
						}

						// Pumpdown Override Added..
						if (m_JalreRo.m_bHSCpsrOn[i]==true && @override==0 && !m_JalreRo.RFG_PUMPDN(i) && 
							m_JalreRo.m_fXdcrValue[i][0] > m_JalreRo.m_RFConfig.PumpdownOnPoint )
						{
							m_JalreRo.SetRefrigMode(i, JalreRo.RFGMODE.PDN, 0);
							@override=1;
						}

						// High Stage Cpsr Enable Line
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, @override!=0);
						OverRide(i, m_JalreRo.m_RFConfig.hscpsr[i], @override);

						m_JalreRo.m_bHSCpsrOn[i] = (@override!=0);
						
						// Thermotrimmer overrides
						if(m_JalreRo.IsRunning() && 
							m_JalreRo.m_ThermotrimmerConfig.cm == i && 
							m_JalreRo.m_ThermotrimmerConfig.output == m_JalreRo.m_RFConfig.hscpsr[i] &&
							m_JalreRo.m_ThermotrimmerConfig.output2 != 0)
							OverRide(i, m_JalreRo.m_ThermotrimmerConfig.output2, m_JalreRo.RFG_PUMPDN(i)?(byte)0:@override);
						
						// Record the status
						m_JalreRo.SetHSCpsrStat(i, m_JalreRo.RFG_PUMPDN(i) ? JalreRo.CPSRSTAT.PUMPDN : 
							(m_JalreRo.m_CpsrFeedback[i][(int)JalreRo.CPSR.HS] ? JalreRo.CPSRSTAT.ON : JalreRo.CPSRSTAT.OFF));
						m_JalreRo.SetHSCpsrOnDelay(i);	// Suppose to reset, if timer not being used...

						// Compressor output demands
						if(m_JalreRo.m_CpsrDemandConfig!=0)
							m_JalreRo.m_hsMonFdbk[i]=@override;
						else
						{
							// 8058/8016 Special feedback configs...
							// Input outcome switch:
							// 1 - 1 - single on - the compr output will indicate single so set
							// 0 - 0 - single off - the compr output will indicate single so reset
							// 1 - 0 - double on - the compr output will indicate dbl, check settemp
							// 0 - 1 - double on - the compr output will indicate dbl, check settemp

							m_JalreRo.m_hsMonFdbk[i]= (@override==0xff ? 
								(m_JalreRo.m_ControlData[0].throttle < m_JalreRo.m_RFConfig.onpoint[i] ? (byte)1 : (byte)0)
								: (byte)@override);
							m_JalreRo.m_hsCpsrDemand[i]= (m_JalreRo.m_hsMonFdbk[i]!=0);
						}
					
						if (m_JalreRo.m_RFConfig.lscpsr[i] != 0)
						{
							if (m_JalreRo.LScpsrFault())
							{	// TRIPPED
								@override = 0;
								m_JalreRo.m_LSCpsrTimeout[i] = 0;
							}
							// L to L delay..
							else if (!m_JalreRo.m_bLSCpsrOn[i] && !m_JalreRo.LSStartToStartDelayFinished(i))
							{
								@override = 0;
								m_JalreRo.m_LSCpsrTimeout[i] = 0;			// L to L delay pending
							}

							else if (!m_JalreRo.m_CirculatorFeedback[i] || !m_JalreRo.m_CoolSwitchFeedback[i] || m_JalreRo.IsNoCooling())
							{	// 	TRIPPED OR NO COOLING
								@override = 0;
								m_JalreRo.m_LSCpsrTimeout[i] = 0;			//	UNLOAD
							}
							else if(m_JalreRo.IsRunning() && i==(byte)0 && m_JalreRo.m_RTParams.trimmerPSMEnabled &&
								m_JalreRo.GetPV(0) > m_JalreRo.m_ThermotrimmerConfig.offTemp)
							{	// Trimmer Protection with PSM
								@override = m_JalreRo.LSCpsrTimedOut(i) ? (byte)0 : (byte)1;
							}
							// HUMIDITY COOL FOLLOW TIMER E.IE.LS.
							else if (i==0 && m_JalreRo.RFG_HUMCOOL(i) && m_JalreRo.m_RFConfig.mode!=3)	
							{
								@override = m_JalreRo.LSCpsrTimedOut(i) ? (byte)0 : (byte)1;
							}
							else if (m_JalreRo.m_RSAFlag && i==0)
							{	// RSA flag must have been set. it snows > 4 hrs and chamber is running.
								@override = 1;
								m_JalreRo.ResetLSCpsrTimeout(i);
							}
							else if (m_JalreRo.m_CpsrDemandConfig!=0)
							{	// CPSR DEMAND
								if(m_JalreRo.m_lsCpsrDemand[i])
								{
									// Low demand
									@override = 1;
									m_JalreRo.ResetLSCpsrTimeout(i);
								}
								else
								{
									// Wait low stage declare
									@override = m_JalreRo.LSCpsrTimedOut(i) ? (byte)0 : (byte)1;
								}
							}
							else
								@override = m_JalreRo.LSCpsrTimedOut(i) ? (byte)(255) : (byte)(1);

							if (m_JalreRo.m_bLSCpsrOn[i] == false && @override==1)
							{
								m_JalreRo.ResetLSStartToStartDelay(i);		// LS to LS delay started
							}

							OverRide(i, m_JalreRo.m_RFConfig.lscpsr[i], @override);
							m_JalreRo.m_bLSCpsrOn[i] = (@override!=0);
							// Record the status
							m_JalreRo.SetLSCpsrStat(i, (@override!=0) ? (m_JalreRo.m_CpsrFeedback[i][(int)JalreRo.CPSR.LS]==true ? JalreRo.CPSRSTAT.ON : JalreRo.CPSRSTAT.OFF) : JalreRo.CPSRSTAT.OFF);

							// Compressor output demands
							if(m_JalreRo.m_CpsrDemandConfig!=0)
								m_JalreRo.m_lsMonFdbk[i]=@override;
							else
							{
								// 8058/8016 Special feedback configs...
								// Input outcome switch:
								// 1 - 1 - single on - the compr output will indicate single so set
								// 0 - 0 - single off - the compr output will indicate single so reset
								// 1 - 0 - double on - the compr output will indicate dbl, check settemp
								// 0 - 1 - double on - the compr output will indicate dbl, check settemp

								m_JalreRo.m_lsMonFdbk[i]= (@override==0xff ? 
									(m_JalreRo.m_ControlData[0].throttle < m_JalreRo.m_RFConfig.onpoint[i] ? (byte)1 : (byte)0)
									: (byte)@override);
								m_JalreRo.m_lsCpsrDemand[i]= (m_JalreRo.m_lsMonFdbk[i]!=0);
							}
						}
						else
						{
							// Record the status
							m_JalreRo.SetLSCpsrStat(i, JalreRo.CPSRSTAT.OFF);
							// Compressor output demands
							m_JalreRo.m_lsMonFdbk[i]=0;
							if(m_JalreRo.m_CpsrDemandConfig==0)
							{
								// Compressor output demands
								m_JalreRo.m_lsCpsrDemand[i]= false;
							}
						}

						// Circulator demands..
						if(m_JalreRo.m_CircDemandConfig==0)
						{
							m_JalreRo.m_CircDemand[i] = m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH1);
							if (!m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH1))
							{
								m_JalreRo.m_CircOnDelayTimer[i] = 10;		// Leave out circ to prevent cold air	
								m_JalreRo.m_CircMsgDelayTimer[i] = 0;
							}
						}
						// ******* Overrides that override demand ***********

						// Circ Red Rover Isolation
						if(m_JalreRo.m_RSAFlag && !m_JalreRo.RFG_HUMCOOL(0) && m_JalreRo.HSStartToStartDelayFinished(i))
						{
							if(!m_JalreRo.m_bHSCpsrOn[i])
								m_JalreRo.ResetHSStartToStartDelay(0);	// For 3 sec just to make sure they don't try and turn on on short cycle..

							m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
							OverRide(0, m_JalreRo.m_RFConfig.hscpsr[i], 1);
							m_JalreRo.m_bHSCpsrOn[i] = true;

							// IS or SL - both cpsrs on..
							if(m_JalreRo.IsSLChamber()) 
								OverRide(0, (byte)19, 1);

							if(m_JalreRo.LSStartToStartDelayFinished(0))
							{	
								
								if(!m_JalreRo.m_bLSCpsrOn[i]) // H.. compr were off..
									m_JalreRo.ResetLSStartToStartDelay(0);		// For 3 sec just to make sure they don't try and turn on on short cycle..

								OverRide(0, m_JalreRo.m_RFConfig.lscpsr[i], 1);
								m_JalreRo.m_bLSCpsrOn[i] = true;
							}
						}
					}
				}
			}
		}

		private void UpdateMiscSolenoids()
		{
			byte control;

			if (m_JalreRo.IsSPDChamber())		// Solenoids
			{
				if (m_JalreRo.RFG_HUMCOOL(0) && !m_JalreRo.IsMechAstChamber()) 
				{
					OverRide((byte)0, (byte)11, (byte)255);		// energize full open valve
					OverRide((byte)0, (byte)10, (byte)255);		// PWRSAVE de-energize to open
					OverRide((byte)0, (byte)3, (byte)255);			// Charge open - for SLpitches Install between cond and evap
					if(StandardHumidityRange())
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, false);
					else
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, true);
					// stripe hump bypass after charge complete, not sure we need this.
					if (m_JalreRo.m_ControlData[4].throttle == -100.0F && 
						m_JalreRo.m_ControlData[4].resetError == 0.0F)
					{
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, true);
						OverRide((byte)0, (byte)3, (byte)0);
					}

				}
				else 
				{
					OverRide((byte)0, (byte)11, (byte)0);		// de-energize close valve
					if (m_JalreRo.RFG_PWRSAVE(0)) 
					{
						OverRide((byte)0, (byte)10, (byte)255);		// energize bypass valve
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, true);
					}
					else    
					{
						OverRide((byte)0, (byte)10, (byte)0);		// de-energize bypass valve
						if (m_JalreRo.RFG_LS_ON(0) && !m_JalreRo.m_RTParams.cascadeAvail) 
							m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, true);
						else
							m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, false);
					}
				}
			}

			if (m_JalreRo.IsSPDChamber())		// Purge solenoid
			{
				control = (byte)1;
				if(m_JalreRo.IsRunning() && m_JalreRo.m_RTParams.purgeEnabled)
					control =(byte)0;
				else if (m_JalreRo.RFG_HUMCOOL(0) && m_JalreRo.m_RTParams.lowhumEnabled)
					control =(byte)255;
				OverRide((byte)0, (byte)9, control);
			}

			if(((int)m_JalreRo.m_ChamberModel == 0 && m_JalreRo.m_SPDConfig.waterLev) ||	// 8064 check water bleed valve
				m_JalreRo.IsSLChamber())
			{
				OverRide((byte)0, m_JalreRo.IsSLChamber() ? (byte)(6) : (byte)(4),
					(m_JalreRo.RFG_HUMCOOL(0)  && m_JalreRo.m_RTParams.lowhumEnabled) ? (byte)255 : (byte)0);
			}

			if(m_JalreRo.m_SPDConfig.waterLev)
			{
				// Low Ref Level
				if (m_JalreRo.RFG_HUMCOOL(0)) 
				{
					if(m_JalreRo.m_XdcrStatus[0][2] != 0)
					{
						float level = m_JalreRo.m_fXdcrValue[0][2];
						if(level > 0)
						{
							level -= 1;
							m_JalreRo.m_fXdcrValue[0][2] = level;
						}
						else
						{
							m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.WATERPMP, false);
							m_JalreRo.m_GenLowWaterTimer = 0;
						}
					}
					else
					{
						if (m_JalreRo.m_GenLowWaterTimer == 0)
							m_JalreRo.m_GenLowWaterTimer = 240;			// under level.. wait 2min
						else if(m_JalreRo.m_GenLowWaterTimer != 0xffffffff)
						{
							if (--m_JalreRo.m_GenLowWaterTimer == 0)
							{
								m_JalreRo.m_GenLowWaterTimer = 0xffffffff;
								m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_TANK);
								m_JalreRo.m_SysMonStatus = (byte)2;
								m_JalreRo.SetMonitorWarning((byte) JalreRo.SYSTEM_WARNINGS.WARNING_8008);
							}
						}
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.WATERPMP, true);
						m_JalreRo.m_fXdcrValue[0][2] = (float)(m_JalreRo.m_XdcrConfig[0][2].diff / 4.0F);
					}
					
					if(m_JalreRo.m_XdcrStatus[0][3] != 0)
					{
						float level = m_JalreRo.m_fXdcrValue[0][3];
						if(level > 0)
						{
							level -= 1;
							m_JalreRo.m_fXdcrValue[0][3] = level;
						}
						else
						{
							m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.RSVRFILL, false);
							m_JalreRo.m_LowResTimer = 0;
							m_JalreRo.m_SystemMessage[(int) JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_RESERVOIR].bShow = true;
							m_JalreRo.m_SystemMessage[(int) JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_RESERVOIR].bLog = true;
						}
					}
					else
					{		
						if (m_JalreRo.m_LowResTimer == 0) // First time ever cleared -> fill the reservoir..
							m_JalreRo.m_LowResTimer = 240;			// under level.. wait 2min
						else if (--m_JalreRo.m_LowResTimer == 0)
						{
							m_JalreRo.m_LowResTimer = 7200;	// count until the warning
							m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_RESERVOIR);
							m_JalreRo.SetMonitorWarning((byte) JalreRo.SYSTEM_WARNINGS.WARNING_8007);
						}
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.RSVRFILL, true);
						m_JalreRo.m_fXdcrValue[0][3] = 240;
					}
				}
				else	// in temp cool zone, with no timeout
				{
					m_JalreRo.m_GenLowWaterTimer = 0;
					m_JalreRo.m_LowResTimer = 240;
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.RSVRFILL, false);
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.WATERPMP, false);
				}
			}

			if (!m_JalreRo.IsSPDChamber() && m_JalreRo.m_ThermotrimmerConfig.bThermotrimmer && m_JalreRo.IsIndependentThermotrimmer())
			{
				if(m_JalreRo.m_RTParams.thermotrimmerEnabled)
				{
					control = m_JalreRo.ThermotrimmerOn()?(byte)(1):(byte)(0);
					OverRide(m_JalreRo.m_ThermotrimmerConfig.cm, m_JalreRo.m_ThermotrimmerConfig.output, control);
				}
				else
				{
					OverRide(m_JalreRo.m_ThermotrimmerConfig.cm, m_JalreRo.m_ThermotrimmerConfig.output, 0);
				}
			}
		}
	
		/***********************************************************
		*	Description:
		* purpose: Turn On the Mach and set software locks for mainloop
		***************************** ****************************/
        private void MachOn(byte timeout)
        {
            if (this.pressure_stop || this.hptrip)
                return;
				
            if (stop_start==0)
            {
                m_JalreRo.m_RetroMTO = 240 * (uint) timeout;
				
                m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
            }
        }

		 /*******************************************************************************
		 * Description:
		 * purpose: Turn off the Mach and reset software locks
		 **************************** *********************************/
        private void MachOff(byte kill)
        {
            /* Adjust the machine on timer */
            m_JalreRo.m_RetroMTO = (kill!=0 || m_JalreRo.m_RetroMTO == 0) ? 0 : (m_JalreRo.m_RetroMTO - 1);
	
	        if( pumpdown ) return;
	
            if (m_JalreRo.m_RetroMTO==0)
                m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, false);    // NEW, controlled by the robo...

        }
	
		/*******************************************************************************
		 * Description:
		 * purpose: This derives the throttle value corresponding to the percent open or close of the ramp door.
		 **************************** ********************************/
void CalcTempCoolThrottle()
{
	float throttle;

	// DOOR CONTROL
	// -1 - 100% open
	// 100 - close (no open)
	throttle = m_JalreRo.m_ControlData[m_JalreRo.DamperOpen() ? 0 : 3].throttle;

	if(throttle > MAXTHROTTLE)
		throttle = MAXTHROTTLE;
	if(throttle < -MAXTHROTTLE) 
		throttle = -(MAXTHROTTLE);
	m_JalreRo.m_ControlData[4].throttle = throttle;
}

		
		/*******************************************************************************
		 * Description:
		 * purpose: This derives the throttle value corresponding to the percent open or close of the humdity door.
		 *	(-100% can be turned around if temp override is -1 which is less than mintemp
		 **************************** ********************************/
		void CalcHumCoolThrottle()
		{
			float throttle2=0.0F;

			// roughly	evap roq -75 = 100%
			//	between -50 and -75 = linearly derived
			//  less than  -50 = 0%

			// In dry air, you can't drive humidity below the dew point...
			float humidityDoorThrottle = m_JalreRo.m_fChannelOneThrottle;
			float humidityDoorThrottleMag = Math.Abs(humidityDoorThrottle);
			float cond = m_JalreRo.GetSP(0);
			float evapThrottle = m_JalreRo.m_ControlData[4].throttle;


	if (evapThrottle < (float)(-75.0))
		throttle2 = MAXTHROTTLE;
	else if (evapThrottle > (float)(-50.0))
		throttle2 = 0.0F;
	else
		throttle2 = MAXTHROTTLE - (evapThrottle - (float)(-75.0)) * MAXTHROTTLE / (float)(-50.0 + 75.0);

	// Evaporator cannot run less than throttle requested by RH Door control logic
	if (humidityDoorThrottle < 0.0 && throttle2 < humidityDoorThrottleMag)
		throttle2 = humidityDoorThrottleMag;

	if(throttle2 > MAXTHROTTLE)
		throttle2 = MAXTHROTTLE;

	// if dp too low only 5% allowed
	if(cond <= (float)(30.0))		// Low Dew point..
		if (throttle2 < (float)(5.0))
			throttle2 = (float)(5.0);

	m_JalreRo.m_ControlData[7].throttle = - throttle2;
}
    }
