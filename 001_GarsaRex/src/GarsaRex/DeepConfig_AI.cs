/*
 * Moves analog input (sensor) configuration between the shared m_JalreRo object, this control's
 * working arrays and two on-screen channel columns. LoadAIConfig copies the 48 channel records
 * plus the per-CM signal high/low counts, signal types and external AD converter flags into local
 * arrays. AI_LoadChanData renders channels m_nCh1 and m_nCh1 + 1 into the ai_ control lists,
 * keeping the chosen option of each selector in a tempAI* index array and replacing unknown values
 * with defaults. AI_SaveChanData turns the text boxes and tempAI* indices back into m_AIConfig.
 * SaveAIConfig then copies every local array into m_JalreRo and raises the tick loop's
 * SendAnalogIn flag. InitAITab has to run first, because the per-channel loops index the control
 * lists it fills.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GarsaRex.UserInput;
using GarsaRex.Globalization;



namespace GarsaRex
    {
    public partial class DeepConfig : UserControl
        {
        //////////////////				AI TAB				//////////////////

        private void InitAITab()
            {
            // Does any temperature device on the CM need initialization?
            ai_bNeedInit[0] = false;	// No init yet
            ai_bNeedInit[1] = false;

            // Not loading default values
            ai_bLoading = false;

            // Create control arrays
            ai_btnType.Add( ai_btnType1 );
            // In each control list, slot 0 serves the channel at m_nCh1 and slot 1 serves m_nCh1 +
            // 1, matching the "each" loops below.
            ai_btnType.Add( ai_btnType2 );

            ai_btnCtrlMode.Add( btnCtrlMode1 );
            ai_btnCtrlMode.Add( btnCtrlMode2 );

            ai_btnSrcCM.Add( btnSrcCM1 );
            ai_btnSrcCM.Add( btnSrcCM2 );

            ai_btnSrcInput.Add( btnSrcInput1 );
            ai_btnSrcInput.Add( btnSrcInput2 );

            ai_btnPTCStatus.Add( btnPTCStatus1 );
            ai_btnPTCStatus.Add( btnPTCStatus2 );

            ai_btnResolution.Add( btnResolution1 );
            ai_btnResolution.Add( btnResolution2 );

            ai_btnRefPV.Add( btnRefPV1 );
            ai_btnRefPV.Add( btnRefPV2 );

            ai_btnAvgFactor.Add( btnAvgFact1 );
            ai_btnAvgFactor.Add( btnAvgFact2 );

            ai_btnSigType.Add( btnSigType1 );
            ai_btnSigType.Add( btnSigType2 );

            ai_textCtrlBand.Add( textCtrlBand1 );
            ai_textCtrlBand.Add( textCtrlBand2 );

            ai_textUnits.Add( textUnits1 );
            ai_textUnits.Add( textUnits2 );

            ai_textPrgLow.Add( textPrgLow1 );
            ai_textPrgLow.Add( textPrgLow2 );

            ai_textPrgHigh.Add( textPrgHigh1 );
            ai_textPrgHigh.Add( textPrgHigh2 );

            ai_textSigLow.Add( textSignalLow1 );
            ai_textSigLow.Add( textSignalLow2 );

            ai_textSigHigh.Add( textSignalHigh1 );
            ai_textSigHigh.Add( textSignalHigh2 );

            ai_textCalZero.Add( textCalZero1 );
            ai_textCalZero.Add( textCalZero2 );

            ai_textCalSpan.Add( textCalSpan1 );
            ai_textCalSpan.Add( textCalSpan2 );

            ai_lblPV.Add( lblPV1 );
            ai_lblPV.Add( lblPV2 );

            // This list has four entries, one for each CM from 0 to 3, and AI_LoadChanData indexes
            // it by cm rather than by displayed channel.
            ai_chkHRAIB.Add( chkHRCM0 );
            ai_chkHRAIB.Add( chkHRCM1 );
            ai_chkHRAIB.Add( chkHRCM2 );
            ai_chkHRAIB.Add( chkHRCM3 );

            // Update analog input tab labels
            // based on availability of inputs
            AI_UpdateCategory();
            // Based on the Category, update which sensor IDs are in view
            AI_UpdateViewChans();
            }

        /// <summary>
        /// The data has to be loaded before the controls are updated, because the update works from
        /// the tempAI* indices that loading fills.
        /// </summary>
        private void AI_OnLoad()
            {
            // Load analog inputs tab
            AI_LoadChanData();
            // Update analog inputs tab
            AI_UpdateControls();
            }

        private void AI_SetTempType( byte i, int type )
            {
            } // end SetTempType


        ////////////////////////////////////////////////////////////////////

        // Get the entire config from the current JalreRo ( If some other proc did Cfg read )
        public void LoadAIConfig()
            {
            // Copy the configuration from the JalreRo
            for ( int i = 0; i < 48; ++i )
                {
                // All 48 channel records are copied, not only the two on screen, so switching
                // m_nCh1 later needs no new read.
                m_AIConfig[i] = m_JalreRo.m_AIConfig[i];
                }
            for ( int cm = 0; cm < 4; ++cm )
                {
                m_bEnableExternalADConverter[cm] = false;
                // Signal high/low counts are held per CM in slots 0-3. Signal types are held per
                // CM for inputs 0-7.
                for ( int HR = 0; HR < 4; ++HR )
                    {
                    m_nSignalHigh[cm][HR] = m_JalreRo.m_nSignalHigh[cm][HR];
                    m_nSignalLow[cm][HR] = m_JalreRo.m_nSignalLow[cm][HR];
                    }
                for ( int AI = 0; AI < 8; ++AI )
                    {
                    m_nSignalType[cm][AI] = m_JalreRo.m_nSignalType[cm][AI];
                    }
                }
            // These seed the signal-type indices from CM0 inputs 0 and 1. AI_LoadChanData replaces
            // them for any channel whose source is an on-board input.
            for ( int sigType = 0; sigType < 2; ++sigType )
                {
                tempAISignalTypeIndex[sigType] = m_nSignalType[0][sigType];
                }
            for ( int cm = 0; cm < 4; ++cm )
                {
                // This loop overwrites the false values written in the first CM loop with the
                // copy's flags.
                m_bEnableExternalADConverter[cm] = m_JalreRo.m_bEnableExternalADConverter[cm];
                }
            }

        // Send the entire analog input configuration to the CM.
        private void SaveAIConfig()
            {
            // Get the data on the screen into the AI arrays
            AI_SaveChanData();
            // A failed parse stops the save before anything reaches m_JalreRo or the tick loop.
            // Fields of m_AIConfig written before the failing field keep their new values.
            if ( ai_bSaveError )
                {
                return;
                }

            // Copy the configuration structures into the JalreRo
            try
                {
                for ( int i = 0; i < 48; ++i )
                    {
                    m_JalreRo.m_AIConfig[i] = m_AIConfig[i];
                    }

                for ( int cm = 0; cm < 4; ++cm )
                    {
                    for ( int HR = 0; HR < 4; ++HR )
                        {
                        m_JalreRo.m_nSignalHigh[cm][HR] = m_nSignalHigh[cm][HR];
                        m_JalreRo.m_nSignalLow[cm][HR] = m_nSignalLow[cm][HR];
                        }
                    for ( int AI = 0; AI < 8; ++AI )
                        {
                        m_JalreRo.m_nSignalType[cm][AI] = m_nSignalType[cm][AI];
                        }
                    m_JalreRo.m_bEnableExternalADConverter[cm] = m_bEnableExternalADConverter[cm];
                    }
                }
            catch
                {
                MsgBox.Show( "SaveAIConfig() Error!" );
                }
            // The flag is raised even if the copy above threw, because the catch only shows a
            // message.
            m_MainForm.m_TickLoop.SendAnalogIn = true;

            // Reload controls (might have new brackets or defaults)
            AI_LoadChanData();
            }
        // Fill in the Analog Inputs (Sensor Config) tab
        public void AI_LoadChanData()
            {
            // ai_bLoading stays true until every control below has been filled.
            ai_bLoading = true;
            // A CM's high-resolution checkbox is enabled only when TBus reports that CM present
            // and the access level, read as a byte, is above 8. Its check state always mirrors
            // m_bEnableExternalADConverter.
            for ( int cm = 0; cm < 4; ++cm )
                {
                // Only show these for Expert access level
                if ( ( m_MainForm.m_TickLoop.TBus.m_bCM[cm] ) && ( (byte)m_JalreRo.m_AccessLevel > 8 ) )
                    {
                    ai_chkHRAIB[cm].Enabled = true;
                    }
                else
                    {
                    ai_chkHRAIB[cm].Enabled = false;
                    }
                if ( m_bEnableExternalADConverter[cm] )
                    {
                    ai_chkHRAIB[cm].Checked = true;
                    }
                else
                    {
                    ai_chkHRAIB[cm].Checked = false;
                    }
                }

            // For each displayed slot (0 or 1), the record read is m_AIConfig[m_nCh1 + each].
            for ( int each = 0; each < 2; ++each )
                {
                // Show the correct PV or reference source
                if ( m_nChCategory == 0 ) //PVs
                    {
                    // PV labels count from 1, so m_nCh1 = 0 gives labels 1 and 2.
                    ai_lblPV[each].Text = Lang.GetString( "PROCESS_VARIABLE" ) + " " + ( m_nCh1 + 1 + each );
                    }
                else //JalreRo.ChanCategory is Monitor Source
                    {
                    // Monitor channels are numbered m_nCh1 - 11 + each; for example, m_nCh1 = 12
                    // gives labels 1 and 2.
                    ai_lblPV[each].Text = Lang.GetString( "MON_CHAN" ) + " " + ( m_nCh1 - 11 + each );
                    }

                // Type and type dependents
                tempAITypeIndex[each] = m_AIConfig[m_nCh1 + each].nType;
                // nPrecisionHolder is only assigned in the on-board-input branch at the end of the
                // loop.
                byte nPrecisionHolder;
                switch ( tempAITypeIndex[each] )
                    {
                    // An unrecognized type is shown as UNUSED and its index is set to UNUSED.
                    // AI_SaveChanData writes that index back, so saving stores the channel as
                    // UNUSED.
                    default:
                        tempAITypeIndex[each] = (int)JalreRo.CH_TYPE.UNUSED;
                        ai_btnType[each].Text = Lang.GetString( "UNUSED" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.UNUSED ):
                        ai_btnType[each].Text = Lang.GetString( "UNUSED" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.TEMPERATURE ):
                        ai_btnType[each].Text = Lang.GetString( "TEMPERATURE" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.RH_WBDB ):
                        ai_btnType[each].Text = Lang.GetString( "RH_WB_DB" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.RH_LINEAR ):
                        ai_btnType[each].Text = Lang.GetString( "RH_LINEAR" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.RH_TEMPCOMP ):
                        ai_btnType[each].Text = Lang.GetString( "RH_TEMP_COMP" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.LINEAR ):
                        ai_btnType[each].Text = Lang.GetString( "LINEAR" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.ALTITUDE_KFT ):
                        ai_btnType[each].Text = Lang.GetString( "ALTITUDE_KFT" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.VIBRATION ):
                        ai_btnType[each].Text = Lang.GetString( "VIBRATION" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.SCALED_LINEAR ):
                        ai_btnType[each].Text = Lang.GetString( "SCALED_LINEAR" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.ALTITUDE_LINEAR ):
                        ai_btnType[each].Text = Lang.GetString( "ALTITUDE_LINEAR" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.TEMP_AVG ):
                        ai_btnType[each].Text = Lang.GetString( "TEMP_AVERAGE" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.RH_HUMRAT ):
                        ai_btnType[each].Text = Lang.GetString( "HUMIDITY_RATIO" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.RH_DEWPOINT ):
                        ai_btnType[each].Text = Lang.GetString( "DEW_POINT" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.TRANSDUCER ):
                        ai_btnType[each].Text = Lang.GetString( "TRANSDUCER" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.DIFFERENTIAL ):
                        ai_btnType[each].Text = Lang.GetString( "DIFFERENTIAL" );
                        break;

                    case ( (int)JalreRo.CH_TYPE.RFG_PSI ):
                        ai_btnType[each].Text = Lang.GetString( "RFG_PSI" );
                        break;
                    }

                // Control mode
                tempAICtrlModeIndex[each] = (int)( m_AIConfig[m_nCh1 + each].nControlMode ) - 1;
                // nControlMode is stored one higher than the selector index. The index is the
                // stored value minus 1, and AI_SaveChanData adds the 1 back. Any value with no
                // case gets index 0 and the HEAT_ONLY label.
                switch ( tempAICtrlModeIndex[each] )
                    {
                    default:
                        tempAICtrlModeIndex[each] = 0;
                        ai_btnCtrlMode[each].Text = Lang.GetString( "HEAT_ONLY" );
                        break;

                    case ( (int)JalreRo.CTRLMODE.HEAT_ONLY - 1 ):
                        ai_btnCtrlMode[each].Text = Lang.GetString( "HEAT_ONLY" );
                        break;

                    case ( (int)JalreRo.CTRLMODE.COOL_ONLY - 1 ):
                        ai_btnCtrlMode[each].Text = Lang.GetString( "COOL_ONLY" );
                        break;

                    case ( (int)JalreRo.CTRLMODE.HEAT_COOL - 1 ):
                        ai_btnCtrlMode[each].Text = Lang.GetString( "HEAT_COOL" );
                        break;
                    }

                // Source CM
                if ( m_AIConfig[m_nCh1 + each].nSourceCM < 0 || m_AIConfig[m_nCh1 + each].nSourceCM > (int)JalreRo.GarsaRexCM.USB_IO )
                    {
                    // The config was not read correctly, default to CM0
                    m_AIConfig[m_nCh1 + each].nSourceCM = (byte)JalreRo.GarsaRexCM.CM0;
                    }

                // The range check above has already replaced values below 0 or above USB_IO with
                // CM0. The default case also falls back to CM0.
                tempAISrcCMIndex[each] = m_AIConfig[m_nCh1 + each].nSourceCM;
                switch ( tempAISrcCMIndex[each] )
                    {
                    default:
                        tempAISrcCMIndex[each] = (int)JalreRo.GarsaRexCM.CM0;
                        // CM0 to CM3 are labelled with bare digits. The COM and USB sources use
                        // localized names.
                        ai_btnSrcCM[each].Text = "0";
                        break;

                    case ( (int)JalreRo.GarsaRexCM.CM0 ):
                        ai_btnSrcCM[each].Text = "0";
                        break;

                    case ( (int)JalreRo.GarsaRexCM.CM1 ):
                        ai_btnSrcCM[each].Text = "1";
                        break;

                    case ( (int)JalreRo.GarsaRexCM.CM2 ):
                        ai_btnSrcCM[each].Text = "2";
                        break;
                    case ( (int)JalreRo.GarsaRexCM.CM3 ):
                        ai_btnSrcCM[each].Text = "3";
                        break;
                    case ( (int)JalreRo.GarsaRexCM.COM1 ):
                        ai_btnSrcCM[each].Text = Lang.GetString( "COM1" );
                        break;

                    case ( (int)JalreRo.GarsaRexCM.COM2 ):
                        ai_btnSrcCM[each].Text = Lang.GetString( "COM2" );
                        break;

                    case ( (int)JalreRo.GarsaRexCM.COM3 ):
                        ai_btnSrcCM[each].Text = Lang.GetString( "COM3" );
                        break;

                    case ( (int)JalreRo.GarsaRexCM.COM4 ):
                        ai_btnSrcCM[each].Text = Lang.GetString( "COM4" );
                        break;

                    case ( (int)JalreRo.GarsaRexCM.USB_TC ):
                        ai_btnSrcCM[each].Text = Lang.GetString( "USB_TC" );
                        break;

                    case ( (int)JalreRo.GarsaRexCM.USB_IO ):
                        ai_btnSrcCM[each].Text = Lang.GetString( "USB_IO" );
                        break;
                    }

                // Source input
                tempAISrcInputIndex[each] = m_AIConfig[m_nCh1 + each].nSourceInput;
                // Inputs are shown counting from 1, so a stored nSourceInput of 0 displays as "1".
                ai_btnSrcInput[each].Text = String.Format( "{0}", tempAISrcInputIndex[each] + 1 );

                // PTC status
                tempAIPTCStatusIndex[each] = (int)m_AIConfig[m_nCh1 + each].nPTCStatus;
                // An unknown PTC status displays as NONE and sets the index to NONE.
                // AI_SaveChanData writes this index back only for the temperature types.
                switch ( tempAIPTCStatusIndex[each] )
                    {
                    default:
                        tempAIPTCStatusIndex[each] = (int)JalreRo.CTRLTYPE.NONE;
                        ai_btnPTCStatus[each].Text = Lang.GetString( "NONE" );
                        break;

                    case ( (int)JalreRo.CTRLTYPE.NONE ):
                        ai_btnPTCStatus[each].Text = Lang.GetString( "NONE" );
                        break;

                    case ( (int)JalreRo.CTRLTYPE.PTC_AIR ):
                        ai_btnPTCStatus[each].Text = Lang.GetString( "AIR" );
                        break;

                    case ( (int)JalreRo.CTRLTYPE.PTC_LOAD ):
                        ai_btnPTCStatus[each].Text = Lang.GetString( "LOAD" );
                        break;

                    case ( (int)JalreRo.CTRLTYPE.HUM ):
                        ai_btnPTCStatus[each].Text = Lang.GetString( "HUM" );
                        break;
                    }

                // Reference PV
                tempAIRefPVIndex[each] = m_AIConfig[m_nCh1 + each].nRefPV;
                ai_btnRefPV[each].Text = Lang.GetString( "PROCESS_VARIABLE" + ( tempAIRefPVIndex[each] + 1 ) );

                // Sampling factor
                tempAIAvgFactIndex[each] = m_AIConfig[m_nCh1 + each].nAvgFactor;
                // The averaging factor accepts 0 to 5. Any other value displays and saves as 0.
                switch ( tempAIAvgFactIndex[each] )
                    {
                    default:
                        tempAIAvgFactIndex[each] = 0;
                        ai_btnAvgFactor[each].Text = "0";
                        break;

                    case 0:
                        ai_btnAvgFactor[each].Text = "0";
                        break;

                    case 1:
                        ai_btnAvgFactor[each].Text = "1";
                        break;

                    case 2:
                        ai_btnAvgFactor[each].Text = "2";
                        break;

                    case 3:
                        ai_btnAvgFactor[each].Text = "3";
                        break;

                    case 4:
                        ai_btnAvgFactor[each].Text = "4";
                        break;

                    case 5:
                        ai_btnAvgFactor[each].Text = "5";
                        break;
                    }

                // Control band
                ai_textCtrlBand[each].Text = ( (float)m_AIConfig[m_nCh1 + each].nControlBand / 256 ).ToString( "f1" );

                // Program limits
                ai_textPrgLow[each].Text = ( (float)m_AIConfig[m_nCh1 + each].fProgLimitLow / 256 ).ToString( "f1" );
                // The control band, program limits and calibration are stored as fixed point
                // scaled by 256 and shown with one decimal. For example, a stored 6400 shows as
                // 25.0, and AI_SaveChanData multiplies by 256 again.
                ai_textPrgHigh[each].Text = ( (float)m_AIConfig[m_nCh1 + each].fProgLimitHigh / 256 ).ToString( "f1" );

                // Calibration
                ai_textCalZero[each].Text = ( (float)m_AIConfig[m_nCh1 + each].fZeroCal / 256 ).ToString( "f1" );
                ai_textCalSpan[each].Text = ( (float)m_AIConfig[m_nCh1 + each].fSpanCal / 256 ).ToString( "f1" );

                // Units
                ai_textUnits[each].Text = m_AIConfig[m_nCh1 + each].units;

                // Resolution
                if ( m_AIConfig[m_nCh1 + each].nPrecision == 3 )
                    {
                    // Resolution maps stored nPrecision 3 to index 0, and any other value n to
                    // index n + 1. For example, nPrecision 0 gives 1, 1 gives 2 and 2 gives 3.
                    // Anything larger falls to the default case below as index 0.
                    tempAIResolutionIndex[each] = 0;
                    ai_btnResolution[each].Text = "0";
                    }
                else
                    {
                    tempAIResolutionIndex[each] = (int)( m_AIConfig[m_nCh1 + each].nPrecision ) + 1;
                    }
                // Out-of-range results such as nPrecision 5 (index 6) reset to index 0. The save
                // then stores them as nPrecision 3.
                switch ( tempAIResolutionIndex[each] )
                    {
                    default:
                        tempAIResolutionIndex[each] = 0;
                        ai_btnResolution[each].Text = "0";
                        break;

                    case 0:
                        ai_btnResolution[each].Text = "0";
                        break;

                    case 1:
                        ai_btnResolution[each].Text = "1";
                        break;

                    case 2:
                        ai_btnResolution[each].Text = "2";
                        break;

                    case 3:
                        ai_btnResolution[each].Text = "3";
                        break;
                    }

                // Linear sensor
                if ( m_AIConfig[m_nCh1 + each].nSourceInput > 7 ) //external AI
                    {
                    // Source inputs above 7 refer to external inputs, whose counts sit at slot
                    // nSourceInput - 8. For example, input 9 reads slot 1 of its source CM.
                    ai_textSigHigh[each].Text = (m_nSignalHigh[(int)m_AIConfig[m_nCh1 + each].nSourceCM][m_AIConfig[m_nCh1 + each].nSourceInput - 8]).ToString();
                    ai_textSigLow[each].Text = (m_nSignalLow[(int)m_AIConfig[m_nCh1 + each].nSourceCM][m_AIConfig[m_nCh1 + each].nSourceInput - 8]).ToString();
                    } //end if nSourceInput is external AI

                else if ( (int)m_AIConfig[m_nCh1 + each].nSourceCM == 9 ) //USB analog input
                    {
                    // Source CM value 9 selects the USB row of the signal arrays, indexed directly
                    // by nSourceInput.
                    ai_textSigHigh[each].Text = ( m_nSignalHigh[9][(int)m_AIConfig[m_nCh1 + each].nSourceInput] ).ToString();
                    ai_textSigLow[each].Text = ( m_nSignalLow[9][(int)m_AIConfig[m_nCh1 + each].nSourceInput] ).ToString();
                    } //end if nSourceCM is USB

                else //on-board input
                    {
                    // Before indexing m_nSignalType, the on-board branch forces nSourceCM into 0-3
                    // and nSourceInput into 0-8. It writes any correction straight into
                    // m_AIConfig.
                    const int maxSourceInputRange = 8;
                    const int maxSourseCmIdx = 3;

                    if ( m_AIConfig[m_nCh1 + each].nSourceCM > maxSourseCmIdx || m_AIConfig[m_nCh1 + each].nSourceCM < 0 )
                        m_AIConfig[m_nCh1 + each].nSourceCM = 0; //if it invalid set it to 0

                    if ( m_AIConfig[m_nCh1 + each].nSourceInput > maxSourceInputRange || m_AIConfig[m_nCh1 + each].nSourceInput < 0 )
                        m_AIConfig[m_nCh1 + each].nSourceInput = 0; //if it invalid set it to 0

                    // Signal types of 5 and above display as type 1.
                    nPrecisionHolder = (byte)m_nSignalType[(int)m_AIConfig[m_nCh1 + each].nSourceCM][(int)m_AIConfig[m_nCh1 + each].nSourceInput];
                    if ( nPrecisionHolder >= 5 ) //if sigType > = linear (type count is 5 now) then just use 10kOhm
                        {
                        nPrecisionHolder = 1;
                        }
                    //set the btn name
                    tempAISignalTypeIndex[each] = nPrecisionHolder;
                    // The label key appends the 1-based type, so type 1 looks up "SIGNAL_TYPES2".
                    // On-board inputs show both signal counts as "0".
                    ai_btnSigType[each].Text = Lang.GetString( "SIGNAL_TYPES" + ( tempAISignalTypeIndex[each] + 1 ) );
                    ai_textSigHigh[each].Text = "0";
                    ai_textSigLow[each].Text = "0";
                    }
                }
            // Loading is cleared before AI_UpdateControls so the refresh runs as a normal update.
            ai_bLoading = false;
            AI_UpdateControls();
            } //end of ai_load_data()


        // Save the AITab data to the Config arrays

        private bool ai_bSaveError;

        /// <summary>
        /// Writes the two displayed channels back into m_AIConfig and the signal arrays. Any
        /// exception in a number parse or an array index sets ai_bSaveError, shows a message and
        /// abandons the remaining fields.
        /// </summary>
        private void AI_SaveChanData()
            {
            ai_bSaveError = false;
            try
                {
                for ( int each = 0; each < 2; ++each )
                    {
                    // Type and type dependents
                    m_AIConfig[m_nCh1 + each].nType = (byte)tempAITypeIndex[each];
                    // Adding 1 undoes the offset applied when the control mode index was loaded.
                    m_AIConfig[m_nCh1 + each].nControlMode = (JalreRo.CTRLMODE)( (byte)tempAICtrlModeIndex[each] + 1 );
                    m_AIConfig[m_nCh1 + each].nSourceCM = (byte)tempAISrcCMIndex[each];
                    m_AIConfig[m_nCh1 + each].nSourceInput = (byte)tempAISrcInputIndex[each];
                    m_AIConfig[m_nCh1 + each].nRefPV = (byte)tempAIRefPVIndex[each];
                    m_AIConfig[m_nCh1 + each].nAvgFactor = (byte)tempAIAvgFactIndex[each];

                    // Text is parsed through Lang.ParseFloat and scaled by 256, with the cast
                    // truncating. For example, "25.0" becomes 6400 and "0.1" becomes 25, since
                    // 25.6 is cut to 25.
                    m_AIConfig[m_nCh1 + each].nControlBand =
                    (Int32)( Lang.ParseFloat( ai_textCtrlBand[each].Text ) * 256 );
                    m_AIConfig[m_nCh1 + each].fProgLimitLow =
                    (Int32)( Lang.ParseFloat( ai_textPrgLow[each].Text ) * 256 );
                    m_AIConfig[m_nCh1 + each].fProgLimitHigh =
                    (Int32)( Lang.ParseFloat( ai_textPrgHigh[each].Text ) * 256 );
                    m_AIConfig[m_nCh1 + each].fZeroCal =
                    (Int32)( Lang.ParseFloat( ai_textCalZero[each].Text ) * 256 );
                    m_AIConfig[m_nCh1 + each].fSpanCal =
                    (Int32)( Lang.ParseFloat( ai_textCalSpan[each].Text ) * 256 );
                    m_AIConfig[m_nCh1 + each].units = ai_textUnits[each].Text;

                    // This reverses the load mapping. Index 0 becomes precision 3 and any other
                    // index drops by one, so index 2 saves as 1.
                    m_AIConfig[m_nCh1 + each].nPrecision = (byte)tempAIResolutionIndex[each];
                    if ( m_AIConfig[m_nCh1 + each].nPrecision == 0 )
                        {
                        m_AIConfig[m_nCh1 + each].nPrecision = 3;
                        }
                    else // Shift all other resolutions down by one
                        {
                        --m_AIConfig[m_nCh1 + each].nPrecision;
                        }

                    // The PTC selection is kept only for TEMPERATURE and TEMP_AVG. The RH types
                    // are forced to HUM and every other type to NONE.
                    if ( m_AIConfig[m_nCh1 + each].nType == (byte)JalreRo.CH_TYPE.TEMPERATURE ||
                    m_AIConfig[m_nCh1 + each].nType == (byte)JalreRo.CH_TYPE.TEMP_AVG )
                        {
                        m_AIConfig[m_nCh1 + each].nPTCStatus = (JalreRo.CTRLTYPE)(byte)tempAIPTCStatusIndex[each];
                        // A TEMP_AVG channel in the PV category always saves with source CM 0 and
                        // input 0, overriding the selectors.
                        if ( m_AIConfig[m_nCh1 + each].nType == (byte)JalreRo.CH_TYPE.TEMP_AVG
                        && m_nChCategory == 0 )// If a PV, CM and Input must be 0
                            {
                            m_AIConfig[m_nCh1 + each].nSourceCM = 0;
                            m_AIConfig[m_nCh1 + each].nSourceInput = 0;
                            }
                        }
                    else if ( m_AIConfig[m_nCh1 + each].nType == (byte)JalreRo.CH_TYPE.RH_WBDB ||
                        m_AIConfig[m_nCh1 + each].nType == (byte)JalreRo.CH_TYPE.RH_LINEAR ||
                        m_AIConfig[m_nCh1 + each].nType == (byte)JalreRo.CH_TYPE.RH_TEMPCOMP )
                        {
                        m_AIConfig[m_nCh1 + each].nPTCStatus = (JalreRo.CTRLTYPE)JalreRo.CTRLTYPE.HUM;
                        }
                    else
                        {
                        m_AIConfig[m_nCh1 + each].nPTCStatus = (JalreRo.CTRLTYPE)JalreRo.CTRLTYPE.NONE;
                        }

                    // Linear Signal Types
                    if ( m_AIConfig[m_nCh1 + each].nSourceInput > 7 ) // if external input
                        {
                        // ext AI HR 1,2 if CM logical linear, send HR high and low count for 4,20 mA sensor
                        if ( (int)m_AIConfig[m_nCh1 + each].nType == (byte)JalreRo.CH_TYPE.SCALED_LINEAR )
                            {
                            // For a SCALED_LINEAR external input, fixed counts of 256 and 0 are
                            // stored and the text boxes are ignored. Other types parse the boxes
                            // with Int16.Parse, so text outside -32768..32767 or non-numeric text
                            // raises the save error.
                            m_nSignalHigh[(int)m_AIConfig[m_nCh1 + each].nSourceCM][m_AIConfig[m_nCh1 + each].nSourceInput - 8] = (short)256;
                            m_nSignalLow[(int)m_AIConfig[m_nCh1 + each].nSourceCM][m_AIConfig[m_nCh1 + each].nSourceInput - 8] = (short)0;
                            }
                        // else it's fixed sensor type so just send the signal's High/Low Count
                        else
                            {
                            m_nSignalHigh[(int)m_AIConfig[m_nCh1 + each].nSourceCM][m_AIConfig[m_nCh1 + each].nSourceInput - 8] = Int16.Parse( ai_textSigHigh[each].Text );
                            m_nSignalLow[(int)m_AIConfig[m_nCh1 + each].nSourceCM][m_AIConfig[m_nCh1 + each].nSourceInput - 8] = Int16.Parse( ai_textSigLow[each].Text );
                            }
                        }
                    else if ( (int)m_AIConfig[m_nCh1 + each].nSourceCM == 9 ) // if source is USB
                        {
                        // USB sources store both counts parsed from the text boxes.
                        m_nSignalHigh[9][m_AIConfig[m_nCh1 + each].nSourceInput] = Int16.Parse( ai_textSigHigh[each].Text );
                        m_nSignalLow[9][m_AIConfig[m_nCh1 + each].nSourceInput] = Int16.Parse( ai_textSigLow[each].Text ); //signalType doesn't matter it is custom automatically
                        }
                    else if ( (int)m_AIConfig[m_nCh1 + each].nSourceCM <= (int)JalreRo.GarsaRexCM.CM3 ) // if source is internal input
                        {
                        // On-board sources store only the signal type, with types 5 and above
                        // collapsed to 1. Sources above CM3 other than 9 store no signal data.
                        byte nPrecisionHolder = (byte)tempAISignalTypeIndex[each];
                        if ( nPrecisionHolder >= 5 ) //if sigType >= linear
                            nPrecisionHolder = 1; // set it to sigType10KOhm
                        m_nSignalType[(int)m_AIConfig[m_nCh1 + each].nSourceCM][(int)m_AIConfig[m_nCh1 + each].nSourceInput] = nPrecisionHolder;
                        }
                    }
                }
            catch
                {
                // ai_bSaveError tells SaveAIConfig to skip the copy into m_JalreRo.
                ai_bSaveError = true;
                MsgBox.Show( "SaveAIData Error!" );
                }
            }
        }
    }
