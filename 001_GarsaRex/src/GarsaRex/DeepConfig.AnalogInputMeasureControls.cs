/*
 * Sets up the analog-input configuration controls for one channel, using one method per input-type
 * family: linear, temperature average, humidity ratio or dew point, and transducer. Each method
 * works on the same per-channel arrays, indexed by ch: the tempAI* selection indices and the ai_*
 * buttons and text boxes. When ai_bNeedInit[ch] is set, a method first writes that family's
 * default values while ai_bLoading is true. It then enables or greys out each control based on the
 * chamber model, the access level, m_nChCategory and the current selections. Enabled controls get
 * a WhiteSmoke background and disabled ones get Silver.
 */
namespace GarsaRex
{
    using JalreRo;
    using GarsaRex.Globalization;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DeepConfig : UserControl
    {
        /// <summary>
        /// Handles type indices 5 to 8, which share one set of defaults and enable rules. The
        /// controls that are enabled depend on the type index (7 and 8 are special-cased), the
        /// source selections and m_nChCategory.
        /// </summary>
        private void AI_UpdateControls_Linear(int ch)
        {
            // ai_bNeedInit[ch] is only read here, never cleared. While it stays true, every call
            // rewrites the defaults below and overwrites any user edits to those fields.
            if (ai_bNeedInit[ch])
            {
                ai_bLoading=true;
                // Only indices 5 to 8 change the label. Any other value leaves the button text as
                // it was.
                switch (tempAITypeIndex[ch])
                {
                    case 5:
                    {
                        ai_btnType[ch].Text = Lang.GetString("LINEAR");
                        break;
                    }
                    case 6:
                    {
                        ai_btnType[ch].Text = Lang.GetString("ALTITUDE_KFT");
                        break;
                    }
                    case 7:
                    {
                        ai_btnType[ch].Text = Lang.GetString("VIBRATION");
                        break;
                    }
                    case 8:
                    {
                        ai_btnType[ch].Text = Lang.GetString("SCALED_LINEAR");
                        break;
                    }
                }

                tempAICtrlModeIndex[ch]=0;
                tempAISrcCMIndex[ch]=0;
                // Sets the source input index to 8. This is above the threshold of 7 that the
                // SigHigh and SigLow enable rules test, so a freshly initialised linear channel
                // starts with its signal range editable unless the type is 7 or 8.
                tempAISrcInputIndex[ch]=8;
                tempAIRefPVIndex[ch]=0;
                ai_textPrgLow[ch].Text="0.0";
                ai_textPrgHigh[ch].Text="100.0";
                ai_textCtrlBand[ch].Text="0.0";
                tempAIPTCStatusIndex[ch]=0;
                tempAIResolutionIndex[ch]=1;
                tempAIAvgFactIndex[ch]=0;
                ai_textSigLow[ch].Text="0";
                ai_textSigHigh[ch].Text="100";
                tempAISignalTypeIndex[ch]=0;
                ai_textCalZero[ch].Text="0.0";
                ai_textCalSpan[ch].Text="0.0";
                ai_bLoading=false;
            }

            // Runs on every call, not only at init, so a type 8 channel always shows a signal
            // range of 0 to 256, even if the user typed another value earlier.
            if((byte)tempAITypeIndex[ch]==8)
            {
                ai_textSigLow[ch].Text="0";
                ai_textSigHigh[ch].Text="256";
            }

            // Non-CDS5 models need m_AccessLevel of at least 9. CDS5 models use the separate
            // m_CDS5AccessLevel with a threshold of 5. Below either threshold, no Enabled or
            // BackColor value is touched, and the controls keep whatever state they already had.
            if ((m_JalreRo.m_ChamberModel != CHAMBER_MODEL.CDS5) && (byte)m_JalreRo.m_AccessLevel>=9)
			{
                // Type 7 locks the average factor and both source buttons. The other linear types
                // leave them editable.
                ai_btnAvgFactor[ch].Enabled=tempAITypeIndex[ch]!=7;
                ai_btnAvgFactor[ch].BackColor=tempAITypeIndex[ch]==7?Color.Silver:Color.WhiteSmoke;
                // The control mode button and the control band box can be edited only when
                // m_nChCategory is 0.
                ai_btnCtrlMode[ch].Enabled=m_nChCategory==0;
                ai_btnCtrlMode[ch].BackColor=m_nChCategory==0?Color.WhiteSmoke:Color.Silver;
                ai_btnPTCStatus[ch].Enabled=false;
                ai_btnPTCStatus[ch].BackColor=Color.Silver;
                ai_btnRefPV[ch].Enabled=false;
                ai_btnRefPV[ch].BackColor=Color.Silver;
                ai_btnResolution[ch].Enabled=true; 
                ai_btnResolution[ch].BackColor=Color.WhiteSmoke;
                ai_btnSigType[ch].Enabled=false;
                ai_btnSigType[ch].BackColor=Color.Silver;
                ai_btnSrcCM[ch].Enabled=tempAITypeIndex[ch]!=7;
                ai_btnSrcCM[ch].BackColor=tempAITypeIndex[ch]==7?Color.Silver:Color.WhiteSmoke;
                ai_btnSrcInput[ch].Enabled=tempAITypeIndex[ch]!=7;
                ai_btnSrcInput[ch].BackColor=tempAITypeIndex[ch]==7?Color.Silver:Color.WhiteSmoke;
                // The calibration zero and span boxes are enabled only when the source CM index is
                // exactly 9. This branch does not recolour them.
                ai_textCalSpan[ch].Enabled=tempAISrcCMIndex[ch]==9;
                ai_textCalZero[ch].Enabled=tempAISrcCMIndex[ch]==9;			
                ai_textCtrlBand[ch].Enabled=m_nChCategory==0;
                // Category 0 always allows editing the program range. Any other category allows it
                // only for type 8. For example, category 1 with type 5 gives false, and category 1
                // with type 8 gives true.
                ai_textPrgHigh[ch].Enabled=m_nChCategory!=0?tempAITypeIndex[ch]==8:true;
                ai_textPrgLow[ch].Enabled=m_nChCategory!=0?tempAITypeIndex[ch]==8:true;
                // Enabled when the source input is above 7 or the source CM is 9, and the type is
                // neither 8 nor 7. For example, type 5 with input 8 gives true, type 5 with input
                // 3 and CM 0 gives false, and type 7 gives false whatever the sources are.
                ai_textSigHigh[ch].Enabled=((tempAISrcInputIndex[ch]>7 || tempAISrcCMIndex[ch]==9) & (byte)tempAITypeIndex[ch]!=8)? (byte)tempAITypeIndex[ch]!=7:false;
                ai_textSigLow[ch].Enabled=((tempAISrcInputIndex[ch]>7 || tempAISrcCMIndex[ch]==9) & (byte)tempAITypeIndex[ch]!=8)? (byte)tempAITypeIndex[ch]!=7:false;
                ai_textUnits[ch].Enabled=true;
            }
			else if (m_JalreRo.m_ChamberModel == CHAMBER_MODEL.CDS5)
			{
				// Repeats the non-CDS5 rules above under the CDS5 access gate. It also colours the
				// calibration span box to match its enabled state.
				if ((byte)m_JalreRo.m_CDS5AccessLevel >= 5)
				{
					ai_btnAvgFactor[ch].Enabled = tempAITypeIndex[ch] != 7;
					ai_btnAvgFactor[ch].BackColor = tempAITypeIndex[ch] == 7 ? Color.Silver : Color.WhiteSmoke;
					ai_btnCtrlMode[ch].Enabled = m_nChCategory == 0;
					ai_btnCtrlMode[ch].BackColor = m_nChCategory == 0 ? Color.WhiteSmoke : Color.Silver;
					ai_btnPTCStatus[ch].Enabled = false;
					ai_btnPTCStatus[ch].BackColor = Color.Silver;
					ai_btnRefPV[ch].Enabled = false;
					ai_btnRefPV[ch].BackColor = Color.Silver;
					ai_btnResolution[ch].Enabled = true;
					ai_btnResolution[ch].BackColor = Color.WhiteSmoke;
					ai_btnSigType[ch].Enabled = false;
					ai_btnSigType[ch].BackColor = Color.Silver;
					ai_btnSrcCM[ch].Enabled = tempAITypeIndex[ch] != 7;
					ai_btnSrcCM[ch].BackColor = tempAITypeIndex[ch] == 7 ? Color.Silver : Color.WhiteSmoke;
					ai_btnSrcInput[ch].Enabled = tempAITypeIndex[ch] != 7;
					ai_btnSrcInput[ch].BackColor = tempAITypeIndex[ch] == 7 ? Color.Silver : Color.WhiteSmoke;
					ai_textCalSpan[ch].Enabled = tempAISrcCMIndex[ch] == 9;
					ai_textCalSpan[ch].BackColor = tempAISrcCMIndex[ch] == 9 ? Color.WhiteSmoke : Color.Silver;
					ai_textCalZero[ch].Enabled = tempAISrcCMIndex[ch] == 9;
					ai_textCtrlBand[ch].Enabled = m_nChCategory == 0;
					ai_textPrgHigh[ch].Enabled = m_nChCategory != 0 ? tempAITypeIndex[ch] == 8 : true;
					ai_textPrgLow[ch].Enabled = m_nChCategory != 0 ? tempAITypeIndex[ch] == 8 : true;
					ai_textSigHigh[ch].Enabled = ((tempAISrcInputIndex[ch] > 7 || tempAISrcCMIndex[ch] == 9) & (byte)tempAITypeIndex[ch] != 8) ? (byte)tempAITypeIndex[ch] != 7 : false;
					ai_textSigLow[ch].Enabled = ((tempAISrcInputIndex[ch] > 7 || tempAISrcCMIndex[ch] == 9) & (byte)tempAITypeIndex[ch] != 8) ? (byte)tempAITypeIndex[ch] != 7 : false;
					ai_textUnits[ch].Enabled = true;
				}
			}
        }

		/// <summary>
		/// Sets up a temperature-average channel. The units are fixed to °C, and most edit rights
		/// split between category 0 (control fields) and category 1 (source fields).
		/// </summary>
		private void AI_UpdateControls_TempAvg(int ch)
        {
            // Written before the init check, so the units read °C on every call, even when
            // defaults are not reloaded.
            ai_textUnits[ch].Text = "°C";
            if (ai_bNeedInit[ch])
            {
                ai_bLoading=true;
                ai_btnType[ch].Text = Lang.GetString("TEMP_AVERAGE");

                // Unlike the other families, the defaults here use control mode 2, source input 1,
                // PTC status 1 and signal type 1.
                tempAICtrlModeIndex[ch] = 2;
                tempAISrcCMIndex[ch] = 0;
                tempAISrcInputIndex[ch] = 1;
                tempAIRefPVIndex[ch] = 0;
                // The default program range is -87.0 to 191.0. The signal range is 0 to 0, because
                // the signal boxes stay disabled unless the source CM index is above 7.
                ai_textPrgLow[ch].Text = "-87.0";
                ai_textPrgHigh[ch].Text = "191.0";
                ai_textCtrlBand[ch].Text = "0.0";
                tempAIPTCStatusIndex[ch] = 1;
                tempAIResolutionIndex[ch] = 1;
                tempAIAvgFactIndex[ch] = 0;
                ai_textSigLow[ch].Text = "0";
                ai_textSigHigh[ch].Text = "0";
                tempAISignalTypeIndex[ch] = 1;
                ai_textCalZero[ch].Text = "0.0";
                ai_textCalSpan[ch].Text = "0.0";
                ai_bLoading=false;

            }

            // Same access gate as the linear method: a non-CDS5 model at access level 9 or higher,
            // or a CDS5 model at CDS5 access level 5 or higher.
            if ((m_JalreRo.m_ChamberModel != CHAMBER_MODEL.CDS5) && (byte)m_JalreRo.m_AccessLevel>=9)
			{
                ai_btnAvgFactor[ch].Enabled=true;
                ai_btnAvgFactor[ch].BackColor=Color.WhiteSmoke; 
                ai_btnCtrlMode[ch].Enabled=m_nChCategory==0;
                ai_btnCtrlMode[ch].BackColor=m_nChCategory==0?Color.WhiteSmoke:Color.Silver;
                // The PTC status button is editable only for category 0. It is the only family
                // here where it can be enabled at all.
                ai_btnPTCStatus[ch].Enabled=m_nChCategory==0;
                ai_btnPTCStatus[ch].BackColor=m_nChCategory==0?Color.WhiteSmoke:Color.Silver;
                ai_btnRefPV[ch].Enabled=true;
                ai_btnRefPV[ch].BackColor=Color.WhiteSmoke;
                ai_btnResolution[ch].Enabled=true;
                ai_btnResolution[ch].BackColor=Color.WhiteSmoke;
                // The signal type can be chosen only for category 1 when the source input index is
                // below 8. With the init default of 1 and category 1, it is enabled.
                ai_btnSigType[ch].Enabled=tempAISrcInputIndex[ch]<8 && m_nChCategory==1;
                ai_btnSigType[ch].BackColor=tempAISrcInputIndex[ch]<8 && m_nChCategory==1?Color.WhiteSmoke:Color.Silver;
                // The source CM and source input buttons open up only for category 1, the mirror
                // image of the control mode button, which needs category 0.
                ai_btnSrcCM[ch].Enabled=m_nChCategory==1;
                ai_btnSrcCM[ch].BackColor=m_nChCategory==1?Color.WhiteSmoke:Color.Silver;
                ai_btnSrcInput[ch].Enabled=m_nChCategory==1;
                ai_btnSrcInput[ch].BackColor=m_nChCategory==1?Color.WhiteSmoke:Color.Silver;
                ai_textCalSpan[ch].Enabled=false;
                ai_textCalZero[ch].Enabled=false;	
                ai_textCtrlBand[ch].Enabled=m_nChCategory==0;
                // The program range and control band can be edited only in category 0.
                ai_textPrgHigh[ch].Enabled=m_nChCategory==0;
                ai_textPrgLow[ch].Enabled=m_nChCategory==0;
                // True for any source CM index above 7, which includes 9. For example, index 8 or
                // 9 enables the signal range and index 0 disables it.
                ai_textSigHigh[ch].Enabled=tempAISrcCMIndex[ch]>7 || tempAISrcCMIndex[ch]==9;
                ai_textSigLow[ch].Enabled=tempAISrcCMIndex[ch]>7 || tempAISrcCMIndex[ch]==9;
                // The units box is locked and set again to °C, so the fixed unit cannot be edited
                // here.
                ai_textUnits[ch].Enabled=false;
                ai_textUnits[ch].Text="°C";
            }
			else if (m_JalreRo.m_ChamberModel == CHAMBER_MODEL.CDS5)
			{
				if ((byte)m_JalreRo.m_CDS5AccessLevel >= 5)
				{
					ai_btnAvgFactor[ch].Enabled = true;
					ai_btnAvgFactor[ch].BackColor = Color.WhiteSmoke;
					ai_btnCtrlMode[ch].Enabled = m_nChCategory == 0;
					ai_btnCtrlMode[ch].BackColor = m_nChCategory == 0 ? Color.WhiteSmoke : Color.Silver;
					ai_btnPTCStatus[ch].Enabled = m_nChCategory == 0;
					ai_btnPTCStatus[ch].BackColor = m_nChCategory == 0 ? Color.WhiteSmoke : Color.Silver;
					ai_btnRefPV[ch].Enabled = true;
					ai_btnRefPV[ch].BackColor = Color.WhiteSmoke;
					ai_btnResolution[ch].Enabled = true;
					ai_btnResolution[ch].BackColor = Color.WhiteSmoke;
					ai_btnSigType[ch].Enabled = tempAISrcInputIndex[ch] < 8 && m_nChCategory == 1;
					ai_btnSigType[ch].BackColor = tempAISrcInputIndex[ch] < 8 && m_nChCategory == 1 ? Color.WhiteSmoke : Color.Silver;
					ai_btnSrcCM[ch].Enabled = m_nChCategory == 1;
					ai_btnSrcCM[ch].BackColor = m_nChCategory == 1 ? Color.WhiteSmoke : Color.Silver;
					ai_btnSrcInput[ch].Enabled = m_nChCategory == 1;
					ai_btnSrcInput[ch].BackColor = m_nChCategory == 1 ? Color.WhiteSmoke : Color.Silver;
					ai_textCalSpan[ch].Enabled = false;
					ai_textCalZero[ch].Enabled = false;
					ai_textCtrlBand[ch].Enabled = m_nChCategory == 0;
					ai_textPrgHigh[ch].Enabled = m_nChCategory == 0;
					ai_textPrgLow[ch].Enabled = m_nChCategory == 0;
					ai_textSigHigh[ch].Enabled = tempAISrcCMIndex[ch] > 7 || tempAISrcCMIndex[ch] == 9;
					ai_textSigLow[ch].Enabled = tempAISrcCMIndex[ch] > 7 || tempAISrcCMIndex[ch] == 9;
					ai_textUnits[ch].Enabled = false;
					ai_textUnits[ch].Text = "°C";
				}
			}
        }

        /// <summary>
        /// Sets up the humidity ratio (11) and dew point (12) types. Unlike the other methods, the
        /// label, units and PTC status are refreshed on every call, not just at init.
        /// </summary>
        private void AI_UpdateControls_HumidityGrains(int ch)
        {
            // The loading flag covers the whole refresh, including the label and units writes that
            // happen outside the init block.
            ai_bLoading=true;
            // Only 11 and 12 set a label. Any other index leaves the button text unchanged.
            switch (tempAITypeIndex[ch])
            {
                case 11:
                    {
                        ai_btnType[ch].Text = Lang.GetString("HUMIDITY_RATIO");
                        break;
                    }
                case 12:
                    {
                        ai_btnType[ch].Text = Lang.GetString("DEW_POINT");
                        break;
                    }
            }

            // Index 11 shows "gr". Every other index, including 12, shows "°C".
            ai_textUnits[ch].Text=tempAITypeIndex[ch]==11?"gr" : "°C";		

            // The PTC status is forced to 0 on every call, which matches the PTC button being
            // disabled in both branches below.
            tempAIPTCStatusIndex[ch] = 0;

            if(ai_bNeedInit[ch])
            {
                tempAICtrlModeIndex[ch]=0;
                tempAISrcCMIndex[ch]=0;
                tempAISrcInputIndex[ch] = 8;
                tempAIRefPVIndex[ch]=0;
                ai_textPrgLow[ch].Text="0.0";
                // The default program high is 80000.0 for type 11 and 100.0 for type 12. The low
                // end is 0.0 for both.
                ai_textPrgHigh[ch].Text=tempAITypeIndex[ch]==11 ? "80000.0" : "100.0";
                ai_textCtrlBand[ch].Text="0.0";
                tempAIResolutionIndex[ch]=1;
                tempAIAvgFactIndex[ch]=0;
                ai_textSigLow[ch].Text="0";
                ai_textSigHigh[ch].Text="100";
                tempAISignalTypeIndex[ch]=1;
                ai_textCalZero[ch].Text="0.0";
                ai_textCalSpan[ch].Text="0.0";
            }
            // The loading flag is cleared before the enable rules run, so the Enabled and
            // BackColor changes below happen with ai_bLoading false.
            ai_bLoading=false;

            // Same access gate as the other methods. Below the threshold, the control states are
            // left as they were.
            if ((m_JalreRo.m_ChamberModel != CHAMBER_MODEL.CDS5) && (byte)m_JalreRo.m_AccessLevel>=9)
			{
                ai_btnAvgFactor[ch].Enabled=true;
                ai_btnAvgFactor[ch].BackColor=Color.WhiteSmoke;
                ai_btnCtrlMode[ch].Enabled=m_nChCategory==0;
                ai_btnCtrlMode[ch].BackColor=m_nChCategory==0?Color.WhiteSmoke:Color.Silver;
                ai_btnPTCStatus[ch].Enabled=false;
                ai_btnPTCStatus[ch].BackColor=Color.Silver;
                ai_btnRefPV[ch].Enabled=true;
                ai_btnRefPV[ch].BackColor=Color.WhiteSmoke;
                ai_btnResolution[ch].Enabled=true;
                ai_btnResolution[ch].BackColor=Color.WhiteSmoke;
                ai_btnSigType[ch].Enabled=false;
                ai_btnSigType[ch].BackColor=Color.Silver;
                // Both source buttons are always editable for these types, whatever the category.
                ai_btnSrcCM[ch].Enabled=true;
                ai_btnSrcCM[ch].BackColor=Color.WhiteSmoke;
                ai_btnSrcInput[ch].Enabled=true;
                ai_btnSrcInput[ch].BackColor=Color.WhiteSmoke;
                ai_textCalSpan[ch].Enabled=false  ;
                ai_textCalZero[ch].Enabled=false;
                ai_textCtrlBand[ch].Enabled=m_nChCategory==0;
                ai_textPrgHigh[ch].Enabled=m_nChCategory==0;
                ai_textPrgLow[ch].Enabled=m_nChCategory==0;
                // The signal range, calibration and units boxes are all locked, so their values
                // come only from the init defaults and the units line above.
                ai_textSigHigh[ch].Enabled=false;
                ai_textSigLow[ch].Enabled=false;
                ai_textUnits[ch].Enabled=false;
            }
			else if (m_JalreRo.m_ChamberModel == CHAMBER_MODEL.CDS5)
			{
				if ((byte)m_JalreRo.m_CDS5AccessLevel >= 5)
				{
					ai_btnAvgFactor[ch].Enabled = true;
					ai_btnAvgFactor[ch].BackColor = Color.WhiteSmoke;
					ai_btnCtrlMode[ch].Enabled = m_nChCategory == 0;
					ai_btnCtrlMode[ch].BackColor = m_nChCategory == 0 ? Color.WhiteSmoke : Color.Silver;
					ai_btnPTCStatus[ch].Enabled = false;
					ai_btnPTCStatus[ch].BackColor = Color.Silver;
					ai_btnRefPV[ch].Enabled = true;
					ai_btnRefPV[ch].BackColor = Color.WhiteSmoke;
					ai_btnResolution[ch].Enabled = true;
					ai_btnResolution[ch].BackColor = Color.WhiteSmoke;
					ai_btnSigType[ch].Enabled = false;
					ai_btnSigType[ch].BackColor = Color.Silver;
					ai_btnSrcCM[ch].Enabled = true;
					ai_btnSrcCM[ch].BackColor = Color.WhiteSmoke;
					ai_btnSrcInput[ch].Enabled = true;
					ai_btnSrcInput[ch].BackColor = Color.WhiteSmoke;
					ai_textCalSpan[ch].Enabled = false;
					ai_textCalZero[ch].Enabled = false;
					ai_textCtrlBand[ch].Enabled = m_nChCategory == 0;
					ai_textPrgHigh[ch].Enabled = m_nChCategory == 0;
					ai_textPrgLow[ch].Enabled = m_nChCategory == 0;
					ai_textSigHigh[ch].Enabled = false;
					ai_textSigLow[ch].Enabled = false;
					ai_textUnits[ch].Enabled = false;
				}
            }
        }

        /// <summary>
        /// Sets up a transducer channel. The program range and units are always editable, while the
        /// control band, signal range, calibration and reference PV are always locked.
        /// </summary>
        private void AI_UpdateControls_Transducer(int ch)
        {
            // As with the other types, the defaults are rewritten on every call for as long as
            // ai_bNeedInit[ch] stays set.
            if (ai_bNeedInit[ch])
            {
                ai_bLoading=true;

                ai_btnType[ch].Text = Lang.GetString("TRANSDUCER");

                tempAICtrlModeIndex[ch]=0;
                tempAISrcCMIndex[ch]=0;
                tempAISrcInputIndex[ch]=1;
                tempAIRefPVIndex[ch]=0;
                ai_textPrgLow[ch].Text="0.0";
                ai_textPrgHigh[ch].Text="0.0";
                ai_textCtrlBand[ch].Text="0.0";
                tempAIResolutionIndex[ch]=1;
                tempAIAvgFactIndex[ch]=0;
                ai_textSigLow[ch].Text="0";
                ai_textSigHigh[ch].Text="200";
                tempAISignalTypeIndex[ch]=1;
                ai_textCalZero[ch].Text="0.0";
                ai_textCalSpan[ch].Text="0.0";
                // The units start as a single space. Unlike the temperature and humidity types,
                // the user can change them, because the units box is enabled below.
                ai_textUnits[ch].Text= " ";
                tempAIPTCStatusIndex[ch]=0;
                ai_bLoading=false;
            }

            // Same access gate as the other methods: CDS5 models check m_CDS5AccessLevel against
            // 5, and other models check m_AccessLevel against 9.
            if ((m_JalreRo.m_ChamberModel != CHAMBER_MODEL.CDS5) && (byte)m_JalreRo.m_AccessLevel>=9)
			{
                ai_btnAvgFactor[ch].Enabled=true;
                ai_btnAvgFactor[ch].BackColor=Color.WhiteSmoke;
                ai_btnCtrlMode[ch].Enabled=m_nChCategory==0;
                ai_btnCtrlMode[ch].BackColor=m_nChCategory==0?Color.WhiteSmoke:Color.Silver;
                ai_btnPTCStatus[ch].Enabled=false;
                ai_btnPTCStatus[ch].BackColor=Color.Silver;
                // The reference PV is never enabled for a transducer, unlike the temperature
                // average and humidity types.
                ai_btnRefPV[ch].Enabled=false;
                ai_btnRefPV[ch].BackColor=Color.Silver;
                ai_btnResolution[ch].Enabled=true;
                ai_btnResolution[ch].BackColor=Color.WhiteSmoke;
                ai_btnSigType[ch].Enabled=false;
                ai_btnSigType[ch].BackColor=Color.Silver;
                ai_btnSrcCM[ch].Enabled=true;
                ai_btnSrcCM[ch].BackColor=Color.WhiteSmoke;
                ai_btnSrcInput[ch].Enabled=true;
                ai_btnSrcInput[ch].BackColor=Color.WhiteSmoke;
                ai_textCalSpan[ch].Enabled=false;
                ai_textCalZero[ch].Enabled=false;
                // The control band stays locked even in category 0, while the control mode button
                // still follows the category.
                ai_textCtrlBand[ch].Enabled=false;
                // The program range can be edited regardless of m_nChCategory, which is unlike
                // every other type family here.
                ai_textPrgHigh[ch].Enabled=true;
                ai_textPrgLow[ch].Enabled=true;
                ai_textSigHigh[ch].Enabled=false;
                ai_textSigLow[ch].Enabled=false;
                ai_textUnits[ch].Enabled=true;
            }
			else if (m_JalreRo.m_ChamberModel == CHAMBER_MODEL.CDS5)
			{
				// Applies the same transducer rules as the non-CDS5 branch, but behind the CDS5
				// access threshold.
				if ((byte)m_JalreRo.m_CDS5AccessLevel >= 5)
				{
					ai_btnAvgFactor[ch].Enabled = true;
					ai_btnAvgFactor[ch].BackColor = Color.WhiteSmoke;
					ai_btnCtrlMode[ch].Enabled = m_nChCategory == 0;
					ai_btnCtrlMode[ch].BackColor = m_nChCategory == 0 ? Color.WhiteSmoke : Color.Silver;
					ai_btnPTCStatus[ch].Enabled = false;
					ai_btnPTCStatus[ch].BackColor = Color.Silver;
					ai_btnRefPV[ch].Enabled = false;
					ai_btnRefPV[ch].BackColor = Color.Silver;
					ai_btnResolution[ch].Enabled = true;
					ai_btnResolution[ch].BackColor = Color.WhiteSmoke;
					ai_btnSigType[ch].Enabled = false;
					ai_btnSigType[ch].BackColor = Color.Silver;
					ai_btnSrcCM[ch].Enabled = true;
					ai_btnSrcCM[ch].BackColor = Color.WhiteSmoke;
					ai_btnSrcInput[ch].Enabled = true;
					ai_btnSrcInput[ch].BackColor = Color.WhiteSmoke;
					ai_textCalSpan[ch].Enabled = false;
					ai_textCalZero[ch].Enabled = false;
					ai_textCtrlBand[ch].Enabled = false;
					ai_textPrgHigh[ch].Enabled = true;
					ai_textPrgLow[ch].Enabled = true;
					ai_textSigHigh[ch].Enabled = false;
					ai_textSigLow[ch].Enabled = false;
					ai_textUnits[ch].Enabled = true;
				}
			}
        }
    }
}
