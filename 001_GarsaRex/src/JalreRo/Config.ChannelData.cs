using System;
using System.Windows.Forms;


namespace JalreRo
{
	public partial class Config
	{

		/*
		 * Method:            void SetRunTimeParams()
		 *
		 * Description:       Determines what monitors, alarms, and control settings are to be enabled
		 *                    at the beginning of a run. This method also converts the raw data from each
		 *                    AI channel to engineering units.
		 *
		 * Parameters:        none
		 *
		 */
		public void SetRunTimeParams() {
			bool hsAIRFound = false;      // high side air device exists in chamber?
			bool hsLoadFound = false;     // high side load device exists in chamber?
			CTRLTYPE ctrlType;            // control type of channel
			byte chanType;                // channel type
			int auxCount1 = 0, auxCount2 = 0;

			//-------------------------------------------------
			// set channels which are being used for various
			// chamber functions
			//-------------------------------------------------

			SetHumChan();			   // humidity channel
			SetPTCChan();			   // PTC channel
			SetAltChan();			   // altitude
			SetVibChan();			   // vibration channel

			//-------------------------------------------------
			// set availability status of options
			//-------------------------------------------------
			m_RTParams.ptcAvail = false;
			m_RTParams.humAvail = false;
			m_RTParams.altAvail = false;
			m_RTParams.lowhumAvail = false;
			m_RTParams.purgeAvail = false;
			m_RTParams.powerSaveAvail = false;
			m_RTParams.cascadeAvail = false;

			//-------------------------------------------------
			// loop through each AI channel and do the
			// necessary conversions
			//-------------------------------------------------
			for(byte chan = 0; chan < 8; chan++) {

				chanType = m_AIConfig[chan].nType;
				ctrlType = GetAICtrlType(chan);

				if((ctrlType == CTRLTYPE.AIR) && (chanType != 0)) { // if this is a hs air channel
					hsAIRFound = true;
				}
				if((ctrlType == CTRLTYPE.LOAD) && (chanType != 0)) { 	// if this is a hs load channel
					hsLoadFound = true;
				}

				ConvertChanData(chan);					// convert and expavg AI data
				ConvertChanData((byte)(chan + 12));   // convert and expavg AO channels
				ConvertChanData((byte)(chan + 20));	// convert and expavg TC input channels

				//-------------------------------------------------
				// set availability of humidity and dewpoint options
				//-------------------------------------------------
				if((chanType >= 2 && chanType <= 4) && m_SPDConfig.humidity) {
					m_RTParams.humAvail = true;
					if(m_SPDConfig.loHum) {
						m_RTParams.lowhumAvail = true;
					}

				}

				//-------------------------------------------------
				// if both high side air and hight side load devices
				// are found on this chamber, set pre-chill avail
				//-------------------------------------------------
				if(hsAIRFound) {
					if(hsLoadFound && m_SPDConfig.ptc) {
						m_RTParams.ptcAvail = true;
					}
				}

				//-------------------------------------------------
				// if the channel is an altitude channel then
				// set avail status of altitude option
				//-------------------------------------------------
				if(chanType == 6 || chanType == 9) {  // chan is altitude
					if(m_SPDConfig.altitude) {
						m_RTParams.altAvail = true;	// set avail
					}
				}

				//-------------------------------------------------
				// set availability of purge if it is configured
				// for use on this chamber
				//-------------------------------------------------
				if(m_SPDConfig.purge) {
					m_RTParams.purgeAvail = true;
				}

				//-------------------------------------------------
				// set availability of cascade operation if it is configured
				// for use on this chamber
				//-------------------------------------------------
				if(m_SPDConfig.cascade) {
					m_RTParams.cascadeAvail = true;
				}

				//-------------------------------------------------
				// set availability of power saving mode if it is configured
				// for use on this chamber
				//-------------------------------------------------
				if(m_SPDConfig.powerSave) {
					m_RTParams.powerSaveAvail = true;
				}

				//-------------------------------------------------
				// set deviation and new setpoint for each channel used in operate or de-icing mode
				// All systems convert ramprate since the main display uses that info in computation.
				//-------------------------------------------------
				if((m_Mode != RUNMODE.RP) && (m_Mode != RUNMODE.HP) && (m_Mode != RUNMODE.PRE_RP) && (chan < 4)) {
					if (!m_bRemoteSetpoint) {
						SetDEV(chan, GetMMDev(chan));
						SetRR(chan, GetMMRampRate(chan));
						SetNewSP(chan, GetMMNewSP(chan));
					}

					if(m_ManModeOptions.aux[chan] == true) {
						auxCount1 |= (byte)(1 << (chan));
					}
					if(m_ManModeOptions.aux[chan + 4] == true) {
						auxCount1 |= (byte)(1 << (chan + 4));
					}
					if(m_ManModeOptions.aux[chan + 8] == true) {
						auxCount2 |= (byte)(1 << (chan));
					}
					if(m_ManModeOptions.aux[chan + 12] == true) {
						auxCount2 |= (byte)(1 << (chan + 4));
					}

				}//end if refrig mode
				else if((m_Mode == RUNMODE.RP) || (m_Mode == RUNMODE.HP)) {
					if(chan < 4){
						SetFinVal(chan, m_CurInterval.m_fFinalVal[chan]);
						SetInitVal(chan, m_CurInterval.m_fInitVal[chan]);
						SetDEV(chan, m_CurInterval.m_fDeviation[chan]);
						auxCount1 = auxCount2 = 0;
						for (int i = 0; i < 8; i++) {
							if (m_CurInterval.m_bAux[i] == true) {
								if ((m_AuxConfig[i].name == "PAUSE PROGRAM") && (i == m_PauseInstance)) {
									m_bProgSelect[i] = true;	// Set flag to indicate if program was changed by pause
									Run(RUNMODE.RP);			// Restart program
									m_CurInterval.m_bAux[i] = false;
								} else {
									m_bProgSelect[i] = false;
								}
								auxCount1 |= (1 << (i));
							}
							if (m_CurInterval.m_bAux[i+8] == true) {
								if ((m_AuxConfig[i+8].name == "PAUSE PROGRAM") && ((i + 8) == m_PauseInstance)) {
									m_bProgSelect[i+8] = true;	// Set flag to indicate if program was changed by pause
									Run(RUNMODE.RP);			// Restart program
									m_CurInterval.m_bAux[i+8] = false;
								} else {
									m_bProgSelect[i+8] = false;
								}
								auxCount2 |= (1 << (i));
							}
						}
					}
				} // end if random/hp mode

				if((m_Mode == RUNMODE.RP_DLY) || (m_Mode == RUNMODE.STANDBY)) {
					auxCount1 = auxCount2 = 0;
				}

				// Set the run time aux params.
				SetAuxOneOut((byte)auxCount1);
				SetAuxTwoOut((byte)auxCount2);


			}//end for each AI channel


			//-------------------------------------------------
			// set PTC, HUM, ALT, DRCPF, PTPTR options availability and
			// active channels
			//-------------------------------------------------

			if((m_Mode != RUNMODE.RP) && (m_Mode != RUNMODE.HP)) {	// if in manual, de-ice, standby, random, or hp mode

				m_RTParams.ptcEnabled = m_ManModeOptions.ptc && m_RTParams.ptcAvail;
				m_RTParams.humEnabled = m_ManModeOptions.humidity && m_RTParams.humAvail;
				m_RTParams.lowhumEnabled = m_ManModeOptions.lowHumidity && m_RTParams.lowhumAvail;
				m_RTParams.altEnabled = m_ManModeOptions.altitude && m_RTParams.altAvail;
				m_RTParams.purgeEnabled = m_ManModeOptions.purge && m_RTParams.purgeAvail;
				m_RTParams.thermotrimmerEnabled = m_ManModeOptions.thermotrimmer && m_ThermotrimmerConfig.bThermotrimmer;

			}//end if manual
			else if((m_Mode == RUNMODE.RP) || (m_Mode == RUNMODE.HP)) {	//else if in random mode
				m_RTParams.ptcEnabled = m_CurInterval.m_bPTC;
				m_RTParams.humEnabled = m_CurInterval.m_bHumidity;
				m_RTParams.lowhumEnabled = m_CurInterval.m_bLowHumidity;
				m_RTParams.altEnabled = m_CurInterval.m_bAltitude;
				m_RTParams.purgeEnabled = m_CurInterval.m_bPurge;
				m_RTParams.thermotrimmerEnabled = m_CurInterval.m_bThermotrimmer && m_ThermotrimmerConfig.bThermotrimmer;
				m_RTParams.gSoakEnabled = m_CurInterval.m_bGSoak;
			}//end if random mode


			//-------------------------------------------------
			// loop through each AI channel:
			//  	a) determine which devices are to control
			//  	b) set which channels are to be shown in the
			//  	   status display window
			//-------------------------------------------------
			for(byte chan = 0; chan < 4; chan++) {

				chanType = m_AIConfig[chan].nType;
				ctrlType = GetAICtrlType(chan);

				bool bIsRandomModeActive = ((m_Mode == RUNMODE.RP) || (m_Mode == RUNMODE.HP));

				if((chanType == 1) || (chanType == 10)){	//temp or calc (hp) chan
					if(ctrlType < (CTRLTYPE)2) { 			//air or load - hs
						if(!bIsRandomModeActive)//manual,standby & standby/soak
							m_bActChannels[chan] = true;
						else                    //random & hp
							m_bActChannels[chan] = m_bProgActChans[chan];

					}//end if hs air/load control
				}//end temp input
				else if(chanType == 6 || chanType == 9) {	//altitude
					if(m_RTParams.altEnabled)
						m_bActChannels[chan] = true;
				}
				else if((chanType == 2) || (chanType == 4)){ //rh or rh equation
					if(IsHumEnabled())
						m_bActChannels[chan] = true;
				}
				else if((chanType == 1) || (chanType == 10)){
					if(ctrlType == CTRLTYPE.AIR || ctrlType == CTRLTYPE.LOAD){
						if(m_RTParams.ptcEnabled)
							m_bActChannels[chan] = true;
					}
				}
				else if(chanType == 5 || chanType == 8){ 	//pressure or comb (hp) devices
					if(!bIsRandomModeActive)//manual,standby & standby/soak
						m_bActChannels[chan] = true;
					else                    //random & hp
						m_bActChannels[chan] = m_bProgActChans[chan];

				}else if(chanType == 7){						//vibration
					if(m_RTParams.vibrationEnabled)
						m_bActChannels[chan] = true;
				}
				else{ // nothing configured for chan, hide it in display
					m_bActChannels[chan] = false;
				}

			}

			/*		4-7 	AUX Channels  */
			for(byte chan = 4;chan < 8; chan++){
				chanType = m_AIConfig[chan].nType;
				if(chanType == 0)
					m_bActChannels[(int)chan] = false;
				else
					m_bActChannels[(int)chan] = true;
			}

			if((m_Mode == RUNMODE.RP) || (m_Mode == RUNMODE.HP)) {	// if in random or hp mode
				SetActParamGroup((byte)(m_CurInterval.m_nParamGroup - 1));
			}
			else {	// in manual, de-ice, or standby mode
				// active srate num internally stored as zero based # (0-9)
				SetActParamGroup(m_ManModeOptions.paramGroup);
			}

			int refrig = 1;
			if((m_Mode == RUNMODE.RP) || (m_Mode == RUNMODE.HP)) {

			// if in random or hp mode
				refrig = m_CurInterval.m_nRefrigMode;
			}
			else{
			// In manual mode, set the trimmer/psm and cascade flags according to the user's
			// selection

				refrig =  m_ManModeOptions.refrigMode;
			}
		switch(refrig){
			default:
			case 1:	// trimmer

				m_RTParams.singleStageEnabled = false;
				m_RTParams.cascadeEnabled = false;
				m_RTParams.powerSaveEnabled = false;
				m_RTParams.trimmerPSMEnabled = false;
				break;
				case 4: 	// trimmer run
					m_RTParams.singleStageEnabled = false;
					m_RTParams.cascadeEnabled = false;
					m_RTParams.powerSaveEnabled = false;
					m_RTParams.trimmerPSMEnabled = true;
					break;

				case 2: // single stage
				if(m_RTParams.cascadeAvail && IsSPDChamber()) {
					m_RTParams.singleStageEnabled = false;
					m_RTParams.cascadeEnabled = true;
					m_RTParams.powerSaveEnabled = false;
					m_RTParams.trimmerPSMEnabled = false;
				}
				else {
					m_RTParams.singleStageEnabled = true;
					m_RTParams.cascadeEnabled = false;
					m_RTParams.powerSaveEnabled = false;
					m_RTParams.trimmerPSMEnabled = false;
				}
				break;

				case 3:	// power save mode
					m_RTParams.singleStageEnabled = false;
					m_RTParams.cascadeEnabled = false;
					m_RTParams.powerSaveEnabled = m_RTParams.powerSaveAvail;
					m_RTParams.trimmerPSMEnabled = false;
					break;
			}



		}//end function SetRunTimeParams



		/*
		 * Method:            void SetHumChan()
		 *
		 * Description:       Configure the humidity channel to be used.
		 *                    All systems only supports one humidity sensor.
		 *
		 * Parameters:        none
		 *                    
		 */
		private void SetHumChan() {
			byte chanType;

			m_iHumChan = 0;		// 0 == not set

			// All systems only supports one hum channel. Use lowest numbered one configured.
			for(byte chan = 0; chan < 4; chan++) {
				chanType = m_AIConfig[chan].nType;
				if((chanType == 2) || (chanType == 3) || (chanType == 4)) {
					m_iHumChan = (byte)(chan + 1);	// save hum chan
					break;
				} // end if humidity input found
			}//end for

		} // end function SetHumChan

		/*
		 * Method:            void SetVibChan()
		 *
		 * Description:       Configure the vibration channel to be used.
		 *                    All systems only supports one vibration sensor.
		 *
		 * Parameters:        none
		 *                    
		 */
		private void SetVibChan() {
			byte chanType;

			m_iVibChan = 0;		// 0 == not set

			// All systems only supports one vibration channel. Use lowest numbered one configured.
			for(byte chan = 0; chan < 4; chan++) {
				chanType = m_AIConfig[chan].nType;
				if(chanType == 7) {
					m_iVibChan = (byte)(chan + 1);	// save vibration chan
					break;
				} // end if vibration input found
			}//end for

		} // end function SetVibChan

		/*
		 * Method:            int GetVibChan()
		 *
		 * Description:       determine which channel contains vibration input
		 *
		 * Parameters:        none
		 *
		 * Returns:           int, the channel containing vibration input
		 *
		 */
		private int GetVibChan() {

			return m_iVibChan;	// all systems only supports one vib channel, preconfigured

		} // end function GetVibChan


		/*
		 * Method:            void SetAltChan()
		 *
		 * Description:       Configure the altitude channels to be used.
		 *                    All systems only supports one altitude sensor.
		 *
		 * Parameters:        none
		 *                    
		 */
		private void SetAltChan() {
			int chanType;

			m_iAltChan = 0;			// 0 == not set

			// All systems only supports one altitude channel. Use lowest numbered one configured.
			for(byte chan = 0; chan < 4; chan++) {
				chanType = m_AIConfig[chan].nType;
				if((chanType == 6) || (chanType == 9)) {
					m_iAltChan = (byte)(chan + 1);		// save chan, 1 based number, 0 == not set
					break;
				}
			}//end for

		} // end function SetAltChan

		/*
		 * Method:            void SetPTCChan()
		 *
		 * Description:       Configure the precool channel to be used.
		 *                    All systems only support one pre-cool channel
		 *                    and it is a hs air temp cascaded to a hs load
		 *                    temp. Any other config, both of them have to be
		 *                    set to NONE, i.e. not used.
		 */
		private void SetPTCChan() {
			int chanType;
			CTRLTYPE ctrlType = 0;
			byte refChan;
			int refChanType;
			CTRLTYPE refCtrlType;
			byte refRef;

			m_iPTCChan = 0;						// 0 == not set

			// All systems only supports one valid PTC channel.
			for(byte chan = 0; chan < 4; chan++) {
				chanType = m_AIConfig[chan].nType;
				ctrlType = GetAICtrlType(chan);
				refChan = GetAIRefPV(chan);

				//-----------------------------
				// We have found a AIR channel
				//-----------------------------
				if((chanType == 1) || (chanType == 10)) {	// is channel a temperature or HP equation?
					if(ctrlType == CTRLTYPE.AIR) {	// is channel high set air?
						refChanType = m_AIConfig[refChan].nType;	// if so look at the reference channel information
						refCtrlType = GetAICtrlType(refChan);	// to determine if it is a valid cascade configuration
						refRef = GetAIRefPV(refChan);

						//------------------------------------------
						// determine if reference is a high side load
						// device
						//------------------------------------------
						if(((refChanType == 1) || (refChanType == 10)) &&
								(refCtrlType == CTRLTYPE.LOAD) && (refRef == chan)) {
							// chan is valid
						}
						else {
							SetAICtrlType(chan, CTRLTYPE.NONE);	// chan is invalid, unset it
						}
					}
				}//end found a hs air chan

				//-----------------------------
				// We have found a LOAD channel
				//-----------------------------
				if((chanType == 1) || (chanType == 10)) {// or HP Equation
					if(ctrlType == CTRLTYPE.LOAD) {
						refChanType = m_AIConfig[refChan].nType;		// if so look at the reference channel information
						refCtrlType = GetAICtrlType(refChan);	// to determine if it is a valid cascade
						refRef = GetAIRefPV(refChan);

						//-----------------------------------------------
						// determine if reference is a high side air
						// device
						//-----------------------------------------------
						if((refChanType == 1) || (refChanType == 10)) {	// or HP Equation
							if((refCtrlType == CTRLTYPE.AIR) &&
									(refRef == chan)) {
								// chan is valid
								m_iPTCChan = (byte)(chan + 1);
							}
						}
					}
				}//end if high side load channel found

			}//end each ai channel loop


		}//end function SetPtcChan()

		/*
		 * Description:       check if chamber has valid pre-chill config
		 *                    according to SetPTCChan (see above).
		 *
		 * Parameters:        none
		 *                    
		 * Returns:           int, the channel of valid pre-cool config or 0 if none.
		 *
		 */
		public int GetPTCChan() {
			return m_iPTCChan;
		}// end function GetPTCChan


		/*
		 * Description:       Determine which channel has humidity input.
		 *
		 *
		 * Parameters:        none
		 * 
		 * Returns:           int, the channel containing humidity input, or 0 if none.
		 *                    
		 */
		public int GetHumChan() {
			return m_iHumChan;		// all systems only supports one hum chan
		}//end function GetHumChan


		/*
		 * Description:       Determine which chanel contains key altitude input.
		 *
		 * Parameters:        none
		 *                    
		 * Returns:           int, the chan containing altitude input or 0 if none.
		 *
		 */
		private int GetAltChan() {
			return m_iAltChan;		// all systems only supports one alt chan
		}//end function GetAltChan

		/*
		 * Method:            void ConvertChanData()
		 *
		 * Description:       This method takes the raw A/D data as read from the
		 *                    inputs and performs any conversions are calibrations
		 *                    to the data based upon the type of channel it is.
		 *                    After conversion, the data is put through an exponential
		 *                    averaging function and the results are stored in the PV
		 *                    array.
		 *
		 * Parameters:        BYTE chanNum     chan number being converted
		 *
		 */
		private void ConvertChanData(byte channel) {
			byte inputNum = m_AIConfig[channel].nSourceCM;	// get input number based
			byte inputChan = m_AIConfig[channel].nSourceInput;		// on chan type and source

			if(m_AIConfig[channel].nType != 0) {
				float data = GetAIChanData(channel);
				if(channel < 8){
					data = CalcCalibratedPV(channel, data);		//calculate the calibration in engr. units
					data = DoConversion(data, channel);	// do the conversion
				}
				else {
					data = DoConversion(data, channel);	// do the conversion
				}

				float oldData;
				if(channel < 12) {		// is it an AI channel or AO channel
					oldData = GetPV(channel);
				}
				else{
					oldData = GetMON((byte)(channel - 12));
				}

				data = ExpoAvg(oldData, data, m_AIConfig[channel].nAvgFactor);	// do the exp. average

				//-------------------------------------------------
				// Set the new processed value for the PV array
				//-------------------------------------------------
				if(m_AIConfig[channel].nType == 2 ||
						m_AIConfig[channel].nType == 3 ||
						m_AIConfig[channel].nType == 4){
					if(data > 100){
						data = 100;
					}
					else if(data < 0){
						data = 0;
					}
				}

				if(channel < 12) {
					SetPV(channel, data);
				}
				else {
					SetMON((byte)(channel - 12), data);
				}

			}//end if channel type != UNUSED

			// do calcs that can only be done once per AI Process
			if(channel == 0) {
				m_iConvertCounter++;
			}

		}//end function ConvertChanData


		// Setter/getter functions
		public float GetMON(byte channel)
		{
			if ((channel < 0) || (channel > 24))
				return -1;
			else
				return m_fMonitorChanData[channel];
		}

		public void SetMON(byte chan, float data)
		{
			 m_fMonitorChanData[chan] = data;

		} // end SetMON

		public void SetPV(byte chan, float data)
		{
			m_RTParams.procvar[chan] = data;
		}

		public void SetDEV(byte chan, float data) {
			m_RTParams.dev[chan] = data;
		}

		public void SetSP(byte chan, float data) {
			m_RTParams.setpoint[chan] = data;
		}

		public void SetRR(byte chan, float data)
		{
			m_RTParams.ramprate[chan] = data;
		}

		public void SetNewSP(byte chan, float data) {
			m_RTParams.newsetpoint[chan] = data;
		}

			public float GetNewSP(byte chan) {
			return m_RTParams.newsetpoint[chan];
		}

		public void SetInitVal(byte chan, float data)
		{
			m_RTParams.initvalue[chan] = data;
		}

		public void SetFinVal(byte chan, float data)
		{
			m_RTParams.finalvalue[chan] = data;
		}

		public float GetFinVal(byte chan)
		{
			return m_RTParams.finalvalue[chan];
		}
		public void SetHumRatSP(byte chan, float data)
		{
			m_RTParams.humRatSP[chan] = data;
		}

		public float GetHumRatSP(byte chan)
		{
			return m_RTParams.humRatSP[chan];
		}

		public void SetAuxOneOut(byte data)
		{
			m_RTParams.auxOneOut = data;
		}

		public void SetAuxTwoOut(byte data)
		{
			m_RTParams.auxTwoOut = data;
		}


		/*
		 * Method:          bool IsAuxEnabled()
		 *
		 * Description:     Checks to see if the aux number is enabled by checking the
		 *                  runtime parameter flags.
		 *
		 */
		public bool IsAuxEnabled(byte auxNum) {
			bool returnVal;

			if(auxNum < 8) {
				if(((m_RTParams.auxOneOut >> auxNum) & 0x01) != 0) {
					returnVal = true;
				}
				else {
					returnVal = false;
				}
			}
			else {
				auxNum -= 8;
				if(((m_RTParams.auxTwoOut >> auxNum) & 0x01) != 0) {
					returnVal = true;
				}
				else {
					returnVal = false;
				}
			}
			return returnVal;
		} // end of Function IsAuxEnabled

		/*
		 * Method:          GetActParamGroup
		 *
		 * Description:     retrieves the value stored in m_RTParams.actParamGroup member,
		 *                  denoting the active setpoint rate number.
		 *                  if in random mode, this number changes at each interval.
		 *
		 */
		public byte GetActParamGroup() {
			return m_RTParams.actParamGroup;
		}

		public void SetActParamGroup(byte data) {
			m_RTParams.actParamGroup = data;
		}

		// Get/set run-time params for manual mode
		public float GetMMDev(byte chan) {
			return m_ManModeParams[chan].dev;
		}
		public void SetMMDev(byte chan, float dev) {
			m_ManModeParams[chan].dev = dev;
		}

		public float GetMMNewSP(byte chan) {
			return m_ManModeParams[chan].newSetPt;
		}
		public void SetMMNewSP(byte chan, float newSP) {
			m_ManModeParams[chan].newSetPt = newSP;
		}

		public float GetMMRampRate(byte chan) {
			return m_ManModeParams[chan].rampRate;
		}
		public void SetMMRampRate(byte chan, float rr) {
			m_ManModeParams[chan].rampRate = rr;
		}

		public float CalcCalibratedPV(byte pvNum, float value) {
			float returnVal = value;
			byte calTableEntries = 0;
			float pvRangeLow = 0;
			float pvRangeHigh = 0;
			float pvRangeLowOffset = 0;
			float pvRangeHighOffset = 0;

			// Are calibration offsets enabled?
			if(!m_PVCalTable[pvNum].enabled){
				return value;		// nothing to do
			}

			// First determine the number of entries in the table
			for(int i = 0; i < 8; i++) {
				if(m_PVCalTable[pvNum].offset[i] != 0 || m_PVCalTable[pvNum].pvVal[i] != 0) {
					++calTableEntries;
				}
			}

			if(calTableEntries != 0) {		// do we need to calibrate?
				if(calTableEntries == 1) {

					returnVal += m_PVCalTable[pvNum].offset[0];

				}
				else if(returnVal < m_PVCalTable[pvNum].pvVal[0]) {

					returnVal += m_PVCalTable[pvNum].offset[0];

				}
				else if(returnVal > m_PVCalTable[pvNum].pvVal[calTableEntries - 1]) {

					returnVal += m_PVCalTable[pvNum].offset[calTableEntries - 1];

				}
				else {
					for(int i = 0; i < (calTableEntries - 1); i++) {

						if((returnVal >= m_PVCalTable[pvNum].pvVal[i]) &&
										(returnVal <= m_PVCalTable[pvNum].pvVal[i + 1])) {

							pvRangeLow = m_PVCalTable[pvNum].pvVal[i];
							pvRangeLowOffset = m_PVCalTable[pvNum].offset[i];
							pvRangeHigh = m_PVCalTable[pvNum].pvVal[i + 1];
							pvRangeHighOffset = m_PVCalTable[pvNum].offset[i + 1];
							break;
						}
					}	// end for

					//------------------------------------------
					// Safety catch to prevent divide by zero
					//------------------------------------------
					if(pvRangeHigh != pvRangeLow) {
						returnVal += pvRangeLowOffset + (value - pvRangeLow) *
											((pvRangeHighOffset - pvRangeLowOffset) / (pvRangeHigh - pvRangeLow));
					}
				}
			}

			return returnVal;
		}

		/*
		 * Method:          DoConversion()
		 *
		 * Description:     This method converts the sent in data from its whatever unit is
		 *                  is being received to engineering units, determined by its channel
		 *                  number and its type.
		 *
		 * Parameters:      float data   incoming data to be converted
		 *                  BYTE chan    chan number that data is in
		 *
		 * Returns:         float        converted engr. unit data
		 *
		 */
		public float DoConversion(float data, byte chan) {
			float returnVal = 0;
			CH_TYPE chanType = (CH_TYPE)m_AIConfig[chan].nType;	// the channel type, e.g. temp- chan1, alt - chan 2
			byte chanNum = m_AIConfig[chan].nSourceInput;			// physical A/D input that chan is on
			byte chanId = m_AIConfig[chan].nSourceCM;				// the CM that chanNum is on

			if(chanId < 4) {			// check it is valid
				switch(chanType) {
					case(CH_TYPE.UNUSED):
					case(CH_TYPE.TEMPERATURE):
					case(CH_TYPE.ALTITUDE_LINEAR):
						returnVal = data;
						break;

					case(CH_TYPE.RH_WBDB):	// wet bulb/dry bulb
					case(CH_TYPE.RH_LINEAR): // enth wb/db
					case(CH_TYPE.RH_TEMPCOMP): {	// temp comp
						float drybulbdata = 0;
						float vaporpress = 0;
						float satpress = 0;
						float dewpoint = 0;
						byte refpv = m_AIConfig[chan].nRefPV;
						chanNum = m_AIConfig[refpv].nSourceInput;
						chanId = m_AIConfig[refpv].nSourceCM;

						// get drybulb & wetbulb temperatures and call conv. func for rh wbdb
						// or get the drybulb temp and call conv. func to do rh temp comp

						if(m_LowHumInput){
							returnVal = GetPV(7); //Main PV mechanism does not allow refPV to be the same chan number
														// as its current one so that's why it's like this.
						}
						else{
							if(chanType == CH_TYPE.RH_WBDB){
								drybulbdata = GetAIChanData(refpv);		// read drybulb (reference channel)
								returnVal = ConvertHumWbDb(drybulbdata, data);
							}
							else if(chanType == CH_TYPE.RH_TEMPCOMP) {
								returnVal = ConvertHumTempComp(data, GetPV(refpv));
							}
							else {
								returnVal = data;
							}
						}
						float humRat;

						humRat = 0;
						vaporpress = satpress = dewpoint = 0;

						if(chan < 12 && chanId < 4) {	// ignore the humrat proc var
							float pv = GetPV(refpv);
							CalcHumPVInfo(returnVal, pv, ref humRat, ref vaporpress, ref satpress, ref dewpoint);
							m_HumRatPV[chan] = ExpoAvg(m_HumRatPV[chan], humRat, m_AIConfig[chan].nAvgFactor);
							m_fHumDewPoint[chan] = dewpoint;
							m_fHumVaporPress[chan] = vaporpress;
							m_fHumSatPress[chan] = satpress;
						}
					} break;
					case(CH_TYPE.RFG_PSI): {
							if(data < 0.0f){
								data = data * 2.0353742f;
								m_AIConfig[chan].units = "Hg";
							}
							else{
								m_AIConfig[chan].units = "psi";
							}
							returnVal = data;
					} break;

					case(CH_TYPE.LINEAR):	// 4-20mA
						if(chanNum < 8 && chanId < 4) {
								switch(chanNum){
									case 0:	// high side suction
										returnVal = GetHSSuctPress(chanId);
										break;
									case 1:	// high side discharge
										returnVal = GetHSDischPress(chanId);
										break;
									case 2:	// low side suction
										returnVal = GetLSSuctPress(chanId);
										break;
									case 3:	// low side discharge
										returnVal = GetLSDischPress(chanId);
										break;
									default:
										returnVal = data;
										break;
						}
						} else {
							returnVal = data;
						}
						break;

					case(CH_TYPE.ALTITUDE_KFT):
						returnVal = ConvertAltKft(data);
						break;

					case(CH_TYPE.SCALED_LINEAR):
						returnVal = ConvertScaledLinear(data, GetAIProgLimitHigh(chan), GetAIProgLimitLow(chan));
						break;

					case(CH_TYPE.VIBRATION): {
						returnVal = ConvertVibChan(data, m_fASTAccelSens);
					} break;

					case CH_TYPE.TEMP_AVG: {	// average of temperatures is synthetic channel. Do not base
										// upon AI data being in chan positions 12-24 explicitly because
										// default config can set this up. Must be devices that actually
										// use the average temperature processed value.
						if(chan < 12) {
							returnVal = ComputeTempAvg(chan);
						}else {
							returnVal = data;
						}
						break;
					}

					case CH_TYPE.RH_HUMRAT:
					case CH_TYPE.RH_DEWPOINT: {
						float humRatio = 0.0f;
						float humDewpoint = 0.0f;

						byte cm = chanId;
						byte input = chanNum;
						byte amVal = WhatChannel(cm, input);
						byte refRH;

						if(amVal != 255 && chan < m_AIConfig.Length && chanId < m_fTCData.Length &&
								chanNum < m_fTCData[chanId].Length && amVal < m_PVCalTable.Length) {
							refRH = m_AIConfig[chan].nRefPV;
							float temp = CalcCalibratedPV(amVal, m_fTCData[chanId][chanNum]);

							float refRelHumValue = GetPV(refRH);
							float vaporPress = 0;
							float satPress = 0;

							CalcHumPVInfo(refRelHumValue, temp, ref humRatio, ref vaporPress, ref satPress, ref humDewpoint);
							if(chanType == CH_TYPE.RH_HUMRAT) {
								returnVal = humRatio;
							}
							else {
								returnVal = humDewpoint;
							}
						}
						else{
							returnVal = 0.0f;
						}
					} break;

					case(CH_TYPE.TRANSDUCER):
						float progHigh = (float)((float)m_AIConfig[chan].fProgLimitHigh / 256.0f);
						float progLow = (float)((float)m_AIConfig[chan].fProgLimitLow / 256.0f);

						returnVal = (float)(data / 1023.0f * (progHigh - progLow) + progLow);
						break;

					case(CH_TYPE.DIFFERENTIAL): {
							int high = (int)(m_AIConfig[chan].fProgLimitHigh / 256) - 1;
							int low = (int)(m_AIConfig[chan].fProgLimitLow / 256) - 1;
							returnVal = 0;
							float highData, lowData;
							highData = lowData = 0;

							if(high >= 0 && high <= 7)
								highData = GetPV((byte)high);
							else if(high >= 100 && high <= 123)
								highData = GetMON((byte)(high - 100));
							if(low >= 0 && low <= 7)
								lowData = GetPV((byte)low);
							else if(low >= 100 && low <= 123)
								lowData = GetMON((byte)(low - 100));
							returnVal = highData - lowData;
					} break;
				}//end switch
			}
			else {
				returnVal = data;
			}

			return returnVal;

		}//end function DoConversion

		/*
		 * Method:            ExpoAvg()
		 *
		 * Description:       This method receives an old and new data value and returns a weighted
		 *                    average of the two, based upon a weighting factor. it essentially
		 *                    performs a weighted average on the two numbers.
		 *
		 * Parameters:        float oldData      old data value
		 *                    float newData      new data value
		 *                    UINT avgFactor     smoothing filter factor. the higher this number,
		 *                                       the less importance given to the new data.
		 *
		 *
		 * Returns:           float avg          the weighted average
		 *
		 */
		public float ExpoAvg(float oldData, float newData, uint avgFactor) {
			if(avgFactor == 0) {
				return newData;
			}

			float diff = newData - oldData;
			float denom = (float)Math.Pow(2.0f, avgFactor);
			float mult = diff / denom;
			float avg = oldData + mult;

			return avg;

		}

		// result is a percent - not fractional
		public float ConvertHumWbDb(float db, float wb) {	//	Degrees C

			float percent = 0;

			db = (float)((db * 1.8) + 32);
			wb = (float)((wb * 1.8) + 32);

			percent = 100.0f * r(db, wb);

			if(percent > 100) percent = 100;

			return percent;
		}//end function convertHumWbDb(float db, float)

		//humidity calc
		private float P(float temp) {
			return B1 * (float)Math.Exp(B2 / (temp + B3));
		}

		private float Ws(float temp) {
			return B4 * P(temp) / (B9 - P(temp));
		}

		private float w(float dryTemp, float wetTemp) {
			return ((B5 - B6 * wetTemp) * Ws(wetTemp) - B7 * (dryTemp - wetTemp)) /
				   (B5 + B8 * dryTemp - wetTemp);
		}

		private float u(float dryTemp, float wetTemp) {
			return w(dryTemp, wetTemp) / Ws(dryTemp);
		}

		private float r(float dryTemp, float wetTemp) {
			return u(dryTemp, wetTemp) / (1 - (1 - u(dryTemp, wetTemp)) * (P(dryTemp) / B9));
		}




		public float ConvertHumTempComp(float data, float refTemp) {
			double reading = (double)((c0 + c1 * refTemp + c2 * Math.Pow(refTemp, 2) + c3 *	Math.Pow(refTemp, 3) +c4 * Math.Pow(refTemp, 4)) + data) *			(a0 + a1 * refTemp + a2 * Math.Pow(refTemp, 2) + a3 * Math.Pow(refTemp, 3) + a4 * Math.Pow(refTemp, 4) + a5 * Math.Pow(refTemp, 5));
			return (float)reading;
		}//end function ConvertHumTempComp

		private byte WhatChannel(byte cm, byte input) {
			byte chan = 255; // indicates not found.

			for(byte i = 0; i < 36; i++) {
				if(m_AIConfig[i].nSourceCM == cm &&
					m_AIConfig[i].nSourceInput == input &&
					m_AIConfig[i].nType != 0 &&
					m_AIConfig[i].nType != 11 &&
					m_AIConfig[i].nType != 12) {
						chan = i;
						i = 100;
					}
			}
			return chan;

		}//end function WhatChannel(byte cm, byte input)

		/*
		 * Method:          void CalcIntervalRampRates()
		 *
		 * Description:     Determine the ramp rates for each channel in the
		 *                  interval. This calculation is crucial for ramping
		 *                  and for certain things in the Sequencer.
		 *
		 * Parameters:      <none>
		 */
		public void CalcIntervalRampRates() {
			float intervalTime = (float)(m_CurInterval.m_nHours * 60.0f +	// calc interval time in minutes
								                   m_CurInterval.m_nMinutes +
								   ((float)m_CurInterval.m_nSeconds / 60.0f));

			for(byte i = 0; i < 4; i++) {
				float delta = m_CurInterval.m_fFinalVal[i] - m_CurInterval.m_fInitVal[i];

				if(intervalTime < 1.0/60.0 || m_CurInterval.m_bGSoak) {
					SetRR(i, 0);	// define a ramp rate of zero as no ramping
				}else {
					SetRR(i, delta / intervalTime);
				}
			}
		}//end function


		/*
		 * Method:          void CalcHumSPInfo()
		 *
		 * Description:     Calculate the humRatio SP and TOL. This ensures the humidity
		 *                  humidity humratio and (tolerance given in either humRat or dewpoint)
		 *                  parity with hum SP and TOL.
		 *
		 */
		public void CalcHumSPInfo(float rhData, float refData, ref float humrat, ref float tolerance) {

			rhData = rhData / 100; //convert to fractional

			double saturation;

			float humPercent = (float)(rhData - .025);

			// convert both from Celcius to Fahrenheit
			float refDataFarenheit = (float)refData * 1.8f + 32;


			//Calculate the saturation pressure
			//-----------------------------------------
			double logpart1 = c5;
			double logpart2 = c6 * refDataFarenheit;
			double logpart3 = c7 * Math.Pow(refDataFarenheit, 2);
			double logpart4 = c8 * Math.Pow(refDataFarenheit, 3);
			double logpart5 = c9 * (double)Math.Pow(refDataFarenheit, 4);
			double logpart6 = c10 * (double)Math.Pow(refDataFarenheit, 5);

			saturation = logpart1 + logpart2 + logpart3 + logpart4 + logpart5 + logpart6;
			//-----------------------------------------

			//Calculate the humidity ratio in grains/pound
			//------------------------------------------------------------------
			humrat = 0.62198f * ((rhData) * (float)saturation) /
				(float)(14.696 - ((rhData) * (float)saturation)) * 7000;
			//------------------------------------------------------------------


			//Calculate the humidity ratio in grains/pound
			//------------------------------------------------------------------
			float humusratio = 0.62198f * ((humPercent) * (float)saturation) /
				(float)(14.696 - ((humPercent) * (float)saturation)) * 7000;
			//------------------------------------------------------------------

			tolerance = (humrat - humusratio);

			return;
		}

		/*
		 * Method:          void CalcHumPVInfo()
		 *
		 * Description:     Calculate the humVapor, humSat, humDewPoint, based on %RH
		 *					and TC.
		 *
		 *
		 */
		private void CalcHumPVInfo(float rhData, float refData, ref float humrat, ref float vapor_press,
										ref float sat_press, ref float dewpt) {
			if(rhData < 0.1f) {	// rh can never be zero
				rhData = 0.1f;
			}
			rhData = rhData / 100; //convert to fractional
			double logpart1, logpart2, logpart3, logpart4, logpart5, logpart6;
			double saturation;

			// convert both from Celcius to Fahrenheit
			float refDataFarenheit = (float)refData * 1.8f + 32;

			//Calculate the saturation pressure
			//-----------------------------------------
			logpart1 = c5;
			logpart2 = c6 * refDataFarenheit;
			logpart3 = c7 * Math.Pow(refDataFarenheit, 2);
			logpart4 = c8 * Math.Pow(refDataFarenheit, 3);
			logpart5 = c9 * (double)Math.Pow(refDataFarenheit, 4);
			logpart6 = c10 * (double)Math.Pow(refDataFarenheit, 5);

			saturation = logpart1 + logpart2 + logpart3 + logpart4 + logpart5 + logpart6;
			//-----------------------------------------
			sat_press = (float)saturation;
			vapor_press = (float)saturation * rhData;


			//Next, we can calculate the dew point
			double humpres = saturation * rhData;		//units of psi
			humpres = humpres * 6.894733;		//units of kPa
			if(humpres > 0) {
				double partA = Math.Log(humpres);
				if(refData > 0) {
					dewPoint = c14 + c15 * partA +
								   c16 * Math.Pow(partA, 2) + c17 * Math.Pow(partA, 3) +
								   c18 * Math.Pow(humpres, 0.1984);
				}
				else {
					dewPoint = 6.09 + 12.608 * partA + 0.4959 * Math.Pow(partA, 2);
				}
			}

			dewpt = (float)dewPoint;
			//Calculate the humidity ratio in grains/pound
			//------------------------------------------------------------------

			humrat = 0.62198f * ((rhData) * (float)saturation) /
				(float)(14.696 - ((rhData) * (float)saturation)) * 7000;
			//------------------------------------------------------------------

		}//end function CalcHumPVInfo



		// Equations from spec sheets
		private float ConvertAltKft(float data) {
			float altKft = data;
			float temp;

			if(data >= 169.75) {
				temp = (float)Math.Pow(data / 760.0f, 1.0 / 5.255);
				altKft = 145442.0f * (1.0f - temp);
			}
			else if(data >= 41.06) {
				temp = 20806.0f * (float)Math.Log(data / 169.754436);
				altKft = 36089.0f - temp;
			}
			else if(data >= 6.51) {
				temp = (float)Math.Pow(data / 760.0f, 1.0 / -34.1632);
				altKft = (float)(temp - 0.988626f) * (float)652600.0;
			}
			else {
				temp = (float)Math.Pow(data / 760.0f, 1.0 / -12.2);
				altKft = (float)(temp - 0.898309f) * (float)181373.0;
			}

			altKft /= 1000;

			return altKft;

		}//end function ConvertAltKft

		/*
		 * Method       float ConvertScaledLinear(float data)
		 *
		 * Description  Converts 8-bit scale to engr units
		 *
		 *
		 */
		private float ConvertScaledLinear(float data, float high, float low) {
			float retVal = (float)((float)(data * (high - low)) / 256.0f + low);
			return retVal;
		}

		private float ConvertVibChan(float data, float sensitivity) {
			float retVal =  (float)((float)(data * 10) / sensitivity);
			return retVal;
		}//end function

		/*
		 * Method       float ComputeTempAvg(BYTE chan)
		 *
		 * Description	Computes the average of all temperatures that
		 *              self reference absolutely. All systems self reference
		 *              but temperature channels are not necessarily going to be
		 *              in chan positions 13-24.
		 *
		 */
		private float ComputeTempAvg(byte chan) {
			float retVal = 0;
			int count = 0;
			float dataAccum = 0;


			for(byte i = 0; i < 12; i++){		// always use first 12 channels per the way config works.

				if(m_AIConfig[i + 12].nType == 10 &&
					GetAIRefPV((byte)(i+12)) == chan &&
					GetMON(i) < 32767) {
					++count;
					dataAccum += GetMON(i);
					}
			}

			if(count == 0) {
				return 32768;
			}
			retVal = dataAccum/count;

			return retVal;

		}

		// These get/set functions are used to set monitor alarms on the fly.
		public float GetMonitorAlarmHigh(byte mon) {
			if((mon < 0) || (mon > 24))
				return -1;
			return m_ProcessAlarms[mon + 12].high;
		}
		public bool SetMonitorAlarmHigh(byte mon, float alarmHigh) {
			if((mon < 0) || (mon > 24))
				return false;
			m_ProcessAlarms[mon + 12].high = alarmHigh;
			return true;
		}
		public float GetMonitorAlarmLow(byte mon) {
			if((mon < 0) || (mon > 24))
				return -1;
			return m_ProcessAlarms[mon + 12].low;
		}
		public bool SetMonitorAlarmLow(byte mon, float alarmLow) {
			if((mon < 0) || (mon > 24))
				return false;
			m_ProcessAlarms[mon + 12].low = alarmLow;
			return true;
		}

		/*
		 * Method:          void ClearTrips()
		 *
		 * Description:     Clears the trip count in m_n_TripCount
		 *
		 * Parameters:      <none>
		 */
		public void ClearTrips() {
			m_nTripCount = 0;
		}


		/*
		 * Method:			void UpdateTripDelayTimers()
		 *
		 * Description:		Updates the trip delay timers array so that each trip delay timer has the correct time.
		 *
		 * Parameters:		<none>
		 *
		 * Returns:			<none>
		 *
		 */
		public void UpdateTripDelayTimers() {

			for(byte i = 0; i < 4; ++i) {
				for(byte j = 0; j < 20; ++j) {
					if((m_TripDelayTimer[i][j] > 0) && (m_TripDelayTimer[i][j] != 255)) {

						--m_TripDelayTimer[i][j];
					}
				}
			}

		}


		/*
		 * Method:			void UpdateCpsrTimers()
		 *
		 * Description:		Decrement the timers that are used to determine if a
		 *                  compressor is delayed from starting after STARTTOSTART
		 *                  hours since its last run.
		 *
		 * Parameters:		<none>
		 *
		 * Returns:			<none>
		 *
		 */
		public void UpdateCpsrTimers() {


			for(byte i = 0; i < 4; ++i) {
				if(m_HSStartToStartTimer[i] > 0) {		// this portion is for HS timer updates
					--m_HSStartToStartTimer[i];
				}

				if(m_LSStartToStartTimer[i] > 0) {		// this portion is for LS timer updates
					--m_LSStartToStartTimer[i];
				}
			}
		}


		/*
		 * Method:			float GetDRCAvgSucPress()
		 *
		 * Description:		Returns the average suction pressure value for a refrigeration
		 *					system.
		 *
		 * Parameters:		The system number for which to get the average suction pressure
		 *
		 * Returns:			The average suction pressure.
		 *
		 */
		public float GetDRCAvgSucPress(byte sys) {

			if((sys < 0) || (sys > 3)) {
				return 0;
			}

			return m_DRC.avgSuctionPressure[sys];

		}


		/*
		 * Method:			void SetDRCAvgSucPress()
		 *
		 * Description:		Sets the average suction pressure value for a refrigeration system.
		 *
		 * Parameters:		The system number for which to set the average suction pressure
		 *					The pressure value to assign to the avg suction pressure for the system
		 */
		public void SetDRCAvgSucPress(byte sys, float pressure) {

			if((sys < 0) || (sys > 3)) {
				return;
			}
			m_DRC.avgSuctionPressure[sys] = pressure;

		}


		/*
		 * Method:			float GetDRCBpPress()
		 *
		 * Description:		Returns the BP value for a refrigeration system.
		 *
		 * Parameters:		None.
		 *
		 * Returns:			The BP pressure.
		 *
		 */
		public float GetDRCBpPress() {

			return m_DRC.bpPressure;

		}


		/*
		 * Method:			void SetDRCBpPress()
		 *
		 * Description:		Sets the BP value for a refrigeration system.
		 *
		 * Parameters:		The pressure value to assign to the BP for the system
		 */
		public void SetDRCBpPress(float pressure) {

			m_DRC.bpPressure = pressure;

		}


		/*
		 * Method:			void SetRefrigMode()
		 *
		 * Description:		Sets the refrigeration mode of a system up and/or down.
		 *
		 * Parameters:		The system number for which to set the refrigeration mode
		 *					The mode to set the system to.
		 *
		 * Returns:			<none>
		 */
		public void SetRefrigMode(byte system, RFGMODE addMode, RFGMODE removeMode) {

			if(addMode != RFGMODE.NO_MODE) {
				m_RefrigMode[system] |= (byte)addMode;
			}
			if(removeMode != RFGMODE.NO_MODE) {
				m_RefrigMode[system] &= (byte)~((byte)removeMode);
			}

		}

	}//end class
}
