/*
 * Drives the analog-input page's controls for two channels (indices 0 and 1) from each channel's
 * selected type, the channel category and the user's access level. AI_UpdateControls picks, per
 * channel, either the fully disabled layout or a type-specific layout. The type-specific methods
 * may first load default values into the temp* index arrays and text boxes when ai_bNeedInit is
 * set for that channel. AI_UpdateControls then saves and reloads the channel data so those
 * defaults are applied. Control writes are bracketed by ai_bLoading being set and cleared.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JalreRo;
using GarsaRex;
using GarsaRex.Globalization;

namespace GarsaRex
{
    public partial class DeepConfig : UserControl
    {
        void AI_UpdateControls()
        {
            // The paired channel radio buttons are only selectable in category 1. In any other
            // category these four stay disabled whatever the access level.
            radioCh910.Enabled = (m_nChCategory == 1);
            radioCh1112.Enabled = (m_nChCategory == 1);
            radioCh1314.Enabled = (m_nChCategory == 1);
            radioCh1516.Enabled = (m_nChCategory == 1);
            // Both channels are handled in one pass, so every per-channel array used here must
            // hold at least two entries.
            for (int nLpCnt = 0; nLpCnt < 2; ++nLpCnt)
            {
                // Non-CDS5 chambers compare the general access level against E_SERV, while CDS5
                // chambers use their own CDS5 level against SERVICE. Whichever check fails, the
                // channel gets the disabled layout and its type is never dispatched.
                if (m_JalreRo.m_ChamberModel != CHAMBER_MODEL.CDS5 && (SecurityCode.AccessLevel)m_JalreRo.m_AccessLevel < SecurityCode.AccessLevel.E_SERV)
                {
                    AI_UpdateControls_Disabled(nLpCnt);
                }
                else if (m_JalreRo.m_ChamberModel == CHAMBER_MODEL.CDS5 && m_JalreRo.m_CDS5AccessLevel < CDS5ACCESSLEVEL.SERVICE)
                {
                    AI_UpdateControls_Disabled(nLpCnt);
                }
                else
                {
                    // With sufficient access, the type selector and both info buttons are enabled
                    // before the type-specific method runs. The type methods therefore only manage
                    // the remaining controls.
                    ai_btnType[nLpCnt].Enabled = true;
                    ai_btnType[nLpCnt].BackColor = Color.WhiteSmoke;
                    btnAIInfo1.Enabled = true;
                    btnAIInfo1.BackColor = Color.WhiteSmoke;
                    btnAIInfo2.Enabled = true;
                    btnAIInfo2.BackColor = Color.WhiteSmoke;
                    // A type value matching none of these cases leaves the channel's other
                    // controls in whatever state they already had.
                    switch ((CH_TYPE)tempAITypeIndex[nLpCnt])
                    {
                        case CH_TYPE.UNUSED: AI_UpdateControls_Unused(nLpCnt);
                            break;
                        case CH_TYPE.TEMPERATURE: AI_UpdateControls_Temperature(nLpCnt);
                            break;
                        case CH_TYPE.RH_WBDB:
                        case CH_TYPE.RH_LINEAR:
                        case CH_TYPE.RH_TEMPCOMP: AI_UpdateControls_Humidity(nLpCnt);
                            break;
                        case CH_TYPE.LINEAR:
                        case CH_TYPE.ALTITUDE_KFT:
                        case CH_TYPE.VIBRATION:
                        case CH_TYPE.SCALED_LINEAR:
                        case CH_TYPE.ALTITUDE_LINEAR:
                        case CH_TYPE.RFG_PSI: AI_UpdateControls_Linear(nLpCnt);
                            break;
                        case CH_TYPE.TEMP_AVG: AI_UpdateControls_TempAvg(nLpCnt);
                            break;
                        case CH_TYPE.RH_HUMRAT:
                        case CH_TYPE.RH_DEWPOINT: AI_UpdateControls_HumidityGrains(nLpCnt);
                            break;
                        case CH_TYPE.TRANSDUCER: AI_UpdateControls_Transducer(nLpCnt);
                            break;
                        case CH_TYPE.DIFFERENTIAL: AI_UpdateControls_Differential(nLpCnt);
                            break;
                    }
                }
            }
            // This runs only after both channels have been laid out, so defaults written by either
            // channel's type method are saved together. The flags are cleared before the reload,
            // so later passes leave the user's values alone instead of reapplying the defaults.
            if (ai_bNeedInit[0] || ai_bNeedInit[1])
            {
                AI_SaveChanData();
                ai_bNeedInit[0] = ai_bNeedInit[1] = false;
                AI_LoadChanData();
            }
        }
        /// <summary>
        /// Greys out and disables every button and text box for one channel, including the shared
        /// info buttons. It writes no values, so the channel's stored settings stay untouched while
        /// they are locked.
        /// </summary>
        void AI_UpdateControls_Disabled(int ch)
        {
            ai_bLoading = true;
            ai_btnType[ch].Enabled = false;
            ai_btnType[ch].BackColor = Color.Silver;
            ai_btnAvgFactor[ch].Enabled = false;
            ai_btnAvgFactor[ch].BackColor = Color.Silver;
            ai_btnCtrlMode[ch].Enabled = false;
            ai_btnCtrlMode[ch].BackColor = Color.Silver;
            ai_btnPTCStatus[ch].Enabled = false;
            ai_btnPTCStatus[ch].BackColor = Color.Silver;
            ai_btnRefPV[ch].Enabled = false;
            ai_btnRefPV[ch].BackColor = Color.Silver;
            ai_btnResolution[ch].Enabled = false;
            ai_btnResolution[ch].BackColor = Color.Silver;
            ai_btnSigType[ch].Enabled = false;
            ai_btnSigType[ch].BackColor = Color.Silver;
            ai_btnSrcCM[ch].Enabled = false;
            ai_btnSrcCM[ch].BackColor = Color.Silver;
            ai_btnSrcInput[ch].Enabled = false;
            ai_btnSrcInput[ch].BackColor = Color.Silver;
            ai_textCalSpan[ch].Enabled = false;
            ai_textCalZero[ch].Enabled = false;
            ai_textCtrlBand[ch].Enabled = false;
            ai_textPrgHigh[ch].Enabled = false;
            ai_textPrgLow[ch].Enabled = false;
            ai_textSigHigh[ch].Enabled = false;
            ai_textSigLow[ch].Enabled = false;
            ai_textUnits[ch].Enabled = false;
            btnAIInfo1.Enabled = false;
            btnAIInfo1.BackColor = Color.Silver;
            btnAIInfo2.Enabled = false;
            btnAIInfo2.BackColor = Color.Silver;
            ai_bLoading = false;
        }
        /// <summary>
        /// Disables every field except the type selector, so the user can still pick another type.
        /// The label is set only when one of the two access checks passes; otherwise nothing is
        /// changed. AI_UpdateControls only calls this after those same checks have passed.
        /// </summary>
        void AI_UpdateControls_Unused(int ch)
        {
            // Prevent Unused controls from updating if user does not have permission
            if (m_JalreRo.m_ChamberModel != CHAMBER_MODEL.CDS5 && (SecurityCode.AccessLevel)m_JalreRo.m_AccessLevel >= SecurityCode.AccessLevel.E_SERV)
            {
                ai_bLoading = true;
                ai_btnType[ch].Text = Lang.GetString("UNUSED");
                ai_btnAvgFactor[ch].Enabled = false;
                ai_btnAvgFactor[ch].BackColor = Color.Silver;
                ai_btnCtrlMode[ch].Enabled = false;
                ai_btnCtrlMode[ch].BackColor = Color.Silver;
                ai_btnPTCStatus[ch].Enabled = false;
                ai_btnPTCStatus[ch].BackColor = Color.Silver;
                ai_btnRefPV[ch].Enabled = false;
                ai_btnRefPV[ch].BackColor = Color.Silver;
                ai_btnResolution[ch].Enabled = false;
                ai_btnResolution[ch].BackColor = Color.Silver;
                ai_btnSigType[ch].Enabled = false;
                ai_btnSigType[ch].BackColor = Color.Silver;
                ai_btnSrcCM[ch].Enabled = false;
                ai_btnSrcCM[ch].BackColor = Color.Silver;
                ai_btnSrcInput[ch].Enabled = false;
                ai_btnSrcInput[ch].BackColor = Color.Silver;
                ai_textCalSpan[ch].Enabled = false;
                ai_textCalZero[ch].Enabled = false;
                ai_textCtrlBand[ch].Enabled = false;
                ai_textPrgHigh[ch].Enabled = false;
                ai_textPrgLow[ch].Enabled = false;
                ai_textSigHigh[ch].Enabled = false;
                ai_textSigLow[ch].Enabled = false;
                ai_textUnits[ch].Enabled = false;
                ai_bLoading = false;
                return;
            }
            // This branch performs the same layout as the one above, reached through the CDS5
            // access check instead of the general one.
            if (m_JalreRo.m_ChamberModel == CHAMBER_MODEL.CDS5 && m_JalreRo.m_CDS5AccessLevel >= CDS5ACCESSLEVEL.SERVICE)
            {
                ai_bLoading = true;
                ai_btnType[ch].Text = Lang.GetString("UNUSED");
                ai_btnAvgFactor[ch].Enabled = false;
                ai_btnAvgFactor[ch].BackColor = Color.Silver;
                ai_btnCtrlMode[ch].Enabled = false;
                ai_btnCtrlMode[ch].BackColor = Color.Silver;
                ai_btnPTCStatus[ch].Enabled = false;
                ai_btnPTCStatus[ch].BackColor = Color.Silver;
                ai_btnRefPV[ch].Enabled = false;
                ai_btnRefPV[ch].BackColor = Color.Silver;
                ai_btnResolution[ch].Enabled = false;
                ai_btnResolution[ch].BackColor = Color.Silver;
                ai_btnSigType[ch].Enabled = false;
                ai_btnSigType[ch].BackColor = Color.Silver;
                ai_btnSrcCM[ch].Enabled = false;
                ai_btnSrcCM[ch].BackColor = Color.Silver;
                ai_btnSrcInput[ch].Enabled = false;
                ai_btnSrcInput[ch].BackColor = Color.Silver;
                ai_textCalSpan[ch].Enabled = false;
                ai_textCalZero[ch].Enabled = false;
                ai_textCtrlBand[ch].Enabled = false;
                ai_textPrgHigh[ch].Enabled = false;
                ai_textPrgLow[ch].Enabled = false;
                ai_textSigHigh[ch].Enabled = false;
                ai_textSigLow[ch].Enabled = false;
                ai_textUnits[ch].Enabled = false;
                ai_bLoading = false;
                return;
            }
        }
        /// <summary>
        /// The units box is set to °C on every call, not only on first setup, so a channel switched
        /// to temperature always shows the right unit.
        /// </summary>
        void AI_UpdateControls_Temperature(int ch)
        {
            ai_textUnits[ch].Text = "°C";
            // On first setup the channel gets fixed defaults: control-mode index 2, resolution
            // index 1, signal-type index 1, and the program range -87.0 to 191.0. All other
            // indexes and the calibration values are set to zero. The type label is written only
            // here.
            if (ai_bNeedInit[ch])
            {
                ai_bLoading = true;
                ai_btnType[ch].Text = Lang.GetString("TEMPERATURE");
                tempAICtrlModeIndex[ch] = 2;
                tempAISrcCMIndex[ch] = 0;
                tempAISrcInputIndex[ch] = 0;
                tempAIRefPVIndex[ch] = 0;
                ai_textPrgLow[ch].Text = "-87.0";
                ai_textPrgHigh[ch].Text = "191.0";
                ai_textCtrlBand[ch].Text = "0.0";
                tempAIResolutionIndex[ch] = 1;
                tempAIPTCStatusIndex[ch] = 0;
                tempAIAvgFactIndex[ch] = 0;
                ai_textSigLow[ch].Text = "0";
                ai_textSigHigh[ch].Text = "0";
                tempAISignalTypeIndex[ch] = 1;
                ai_textCalZero[ch].Text = "0.0";
                ai_textCalSpan[ch].Text = "0.0";
                ai_bLoading = false;
            }
            //CDS-5.6.4 Updated all if statements that could allow CDS5.6 to attempt to change some settings 
            if (m_JalreRo.m_ChamberModel != CHAMBER_MODEL.CDS5 && (SecurityCode.AccessLevel)m_JalreRo.m_AccessLevel >= SecurityCode.AccessLevel.E_SERV)
            {
                ai_btnAvgFactor[ch].Enabled = true;
                ai_btnAvgFactor[ch].BackColor = Color.WhiteSmoke;
                // Control mode, PTC status, control band and the program limits are editable only
                // in category 0. In other categories they are shown greyed.
                ai_btnCtrlMode[ch].Enabled = (m_nChCategory == 0);
                ai_btnCtrlMode[ch].BackColor = (m_nChCategory == 0) ? Color.WhiteSmoke : Color.Silver;
                ai_btnPTCStatus[ch].Enabled = (m_nChCategory == 0);
                ai_btnPTCStatus[ch].BackColor = (m_nChCategory == 0) ? Color.WhiteSmoke : Color.Silver;
                ai_btnRefPV[ch].Enabled = true;
                ai_btnRefPV[ch].BackColor = Color.WhiteSmoke;
                ai_btnResolution[ch].Enabled = true;
                ai_btnResolution[ch].BackColor = Color.WhiteSmoke;
                // Source-input index 0–7 enables the signal-type selector, and index 8 or higher
                // enables the signal low/high boxes instead, so exactly one of the two is
                // editable. For example, index 3 unlocks the signal type, while index 8 unlocks
                // the signal range.
                ai_btnSigType[ch].Enabled = (tempAISrcInputIndex[ch] < 8);
                ai_btnSigType[ch].BackColor = ai_btnSigType[ch].BackColor = (tempAISrcInputIndex[ch] < 8) ? Color.WhiteSmoke : Color.Silver;
                ai_btnSrcCM[ch].Enabled = true;
                ai_btnSrcCM[ch].BackColor = Color.WhiteSmoke;
                ai_btnSrcInput[ch].Enabled = true;
                ai_btnSrcInput[ch].BackColor = Color.WhiteSmoke;
                // Temperature channels never allow editing of the calibration zero and span.
                ai_textCalSpan[ch].Enabled = false;
                ai_textCalZero[ch].Enabled = false;
                ai_textCtrlBand[ch].Enabled = (m_nChCategory == 0);
                ai_textPrgHigh[ch].Enabled = (m_nChCategory == 0);
                ai_textPrgLow[ch].Enabled = (m_nChCategory == 0);
                ai_textSigHigh[ch].Enabled = (tempAISrcInputIndex[ch] > 7);
                ai_textSigLow[ch].Enabled = (tempAISrcInputIndex[ch] > 7);
                ai_textUnits[ch].Enabled = false;
                return;
            }
            // This branch is the same temperature layout, reached through the CDS5 access check.
            if (m_JalreRo.m_ChamberModel == CHAMBER_MODEL.CDS5 && m_JalreRo.m_CDS5AccessLevel >= CDS5ACCESSLEVEL.SERVICE)
            {
                ai_btnAvgFactor[ch].Enabled = true;
                ai_btnAvgFactor[ch].BackColor = Color.WhiteSmoke;
                ai_btnCtrlMode[ch].Enabled = (m_nChCategory == 0);
                ai_btnCtrlMode[ch].BackColor = (m_nChCategory == 0) ? Color.WhiteSmoke : Color.Silver;
                ai_btnPTCStatus[ch].Enabled = (m_nChCategory == 0);
                ai_btnPTCStatus[ch].BackColor = (m_nChCategory == 0) ? Color.WhiteSmoke : Color.Silver;
                ai_btnRefPV[ch].Enabled = true;
                ai_btnRefPV[ch].BackColor = Color.WhiteSmoke;
                ai_btnResolution[ch].Enabled = true;
                ai_btnResolution[ch].BackColor = Color.WhiteSmoke;
                ai_btnSigType[ch].Enabled = (tempAISrcInputIndex[ch] < 8);
                ai_btnSigType[ch].BackColor = (tempAISrcInputIndex[ch] < 8) ? Color.WhiteSmoke : Color.Silver;
                ai_btnSrcCM[ch].Enabled = true;
                ai_btnSrcCM[ch].BackColor = Color.WhiteSmoke;
                ai_btnSrcInput[ch].Enabled = true;
                ai_btnSrcInput[ch].BackColor = Color.WhiteSmoke;
                ai_textCalSpan[ch].Enabled = false;
                ai_textCalZero[ch].Enabled = false;
                ai_textCtrlBand[ch].Enabled = (m_nChCategory == 0);
                ai_textPrgHigh[ch].Enabled = (m_nChCategory == 0);
                ai_textPrgLow[ch].Enabled = (m_nChCategory == 0);
                ai_textSigHigh[ch].Enabled = (tempAISrcInputIndex[ch] > 7);
                ai_textSigLow[ch].Enabled = (tempAISrcInputIndex[ch] > 7);
                ai_textUnits[ch].Enabled = false;
                return;
            }
        }
        /// <summary>
        /// Handles the three relative-humidity types, which all share one layout and differ only in
        /// the label and in whether the signal type can be chosen.
        /// </summary>
        void AI_UpdateControls_Humidity(int ch)
        {
            ai_bLoading = true;
            // The label is picked from the type index offset by 2. For example, a type index of 3
            // gives case 1 and the RH_LINEAR label. An index outside 2–4 leaves the label
            // unchanged.
            switch (tempAITypeIndex[ch] - 2)  // this assumed that the order of the types never change
            {
                case 0:
                    ai_btnType[ch].Text = Lang.GetString("RH_WB_DB");
                    break;  // Was falling through to RH_LINEAR
                case 1:
                    ai_btnType[ch].Text = Lang.GetString("RH_LINEAR");
                    break;
                case 2:
                    ai_btnType[ch].Text = Lang.GetString("RH_TEMP_COMP");
                    break;
            }
            // The units and the PTC status index (3) are forced on every call, not just on first
            // setup. Any PTC status stored earlier for this channel is therefore overwritten
            // whenever the humidity layout runs.
            ai_textUnits[ch].Text = "%";
            tempAIPTCStatusIndex[ch] = 3;
            // The first-setup defaults use source-input index 8, so a new humidity channel starts
            // with the signal low/high boxes (0 to 100) editable and the signal-type selector
            // disabled. The program range defaults to 0.0–100.0.
            if (ai_bNeedInit[ch])
            {
                tempAICtrlModeIndex[ch] = 0;
                tempAISrcCMIndex[ch] = 0;
                tempAISrcInputIndex[ch] = 8;
                tempAIRefPVIndex[ch] = 0;
                ai_textPrgLow[ch].Text = "0.0";
                ai_textPrgHigh[ch].Text = "100.0";
                ai_textCtrlBand[ch].Text = "0.0";
                tempAIResolutionIndex[ch] = 1;
                tempAIAvgFactIndex[ch] = 0;
                ai_textSigLow[ch].Text = "0";
                ai_textSigHigh[ch].Text = "100";
                tempAISignalTypeIndex[ch] = 1;
                ai_textCalZero[ch].Text = "0.0";
                ai_textCalSpan[ch].Text = "0.0";
            }
            // The loading flag is cleared here, before the enable/disable pass, since only the
            // value writes above need it.
            ai_bLoading = false;
            //CDS-5.6.4 Updated all if statements that could allow CDS5 to attempt to change some settings 
            if (m_JalreRo.m_ChamberModel != CHAMBER_MODEL.CDS5 && (SecurityCode.AccessLevel)m_JalreRo.m_AccessLevel >= SecurityCode.AccessLevel.E_SERV)
            {
                ai_btnAvgFactor[ch].Enabled = true;
                ai_btnAvgFactor[ch].BackColor = Color.WhiteSmoke;
                ai_btnCtrlMode[ch].Enabled = (m_nChCategory == 0);
                ai_btnCtrlMode[ch].BackColor = (m_nChCategory == 0) ? Color.WhiteSmoke : Color.Silver;
                // PTC status is always locked for humidity, matching the fixed index set above.
                ai_btnPTCStatus[ch].Enabled = false;
                ai_btnPTCStatus[ch].BackColor = Color.Silver;
                ai_btnRefPV[ch].Enabled = true;
                ai_btnRefPV[ch].BackColor = Color.WhiteSmoke;
                ai_btnResolution[ch].Enabled = true;
                ai_btnResolution[ch].BackColor = Color.WhiteSmoke;
                // The signal type is selectable only for the first humidity type (type index 2)
                // when the source input is below 8. For example, type index 3 with source input 2
                // keeps the selector disabled.
                ai_btnSigType[ch].Enabled = ((tempAISrcInputIndex[ch] < 8) && (tempAITypeIndex[ch] == 2));
                ai_btnSigType[ch].BackColor = ((tempAISrcInputIndex[ch] < 8) && (tempAITypeIndex[ch] == 2)) ? Color.WhiteSmoke : Color.Silver;
                ai_btnSrcCM[ch].Enabled = true;
                ai_btnSrcCM[ch].BackColor = Color.WhiteSmoke;
                ai_btnSrcInput[ch].Enabled = true;
                ai_btnSrcInput[ch].BackColor = Color.WhiteSmoke;
                // Source-CM index 9 unlocks both calibration boxes. It also unlocks the signal
                // range even when the source input is below 8. For example, source input 2 with CM
                // 9 enables the calibration and signal-range boxes together.
                ai_textCalSpan[ch].Enabled = (tempAISrcCMIndex[ch] == 9);
                ai_textCalZero[ch].Enabled = (tempAISrcCMIndex[ch] == 9);
                ai_textCtrlBand[ch].Enabled = (m_nChCategory == 0);
                ai_textPrgHigh[ch].Enabled = (m_nChCategory == 0);
                ai_textPrgLow[ch].Enabled = (m_nChCategory == 0);
                ai_textSigHigh[ch].Enabled = (tempAISrcInputIndex[ch] > 7) || (tempAISrcCMIndex[ch] == 9);
                ai_textSigLow[ch].Enabled = (tempAISrcInputIndex[ch] > 7) || (tempAISrcCMIndex[ch] == 9);
                ai_textUnits[ch].Enabled = false;
                return;
            }
            // This branch is the same humidity layout, reached through the CDS5 access check. When
            // neither check passes, the method changes only the label, units and values set above.
            if (m_JalreRo.m_ChamberModel == CHAMBER_MODEL.CDS5 && m_JalreRo.m_CDS5AccessLevel >= CDS5ACCESSLEVEL.SERVICE)
            {
                ai_btnAvgFactor[ch].Enabled = true;
                ai_btnAvgFactor[ch].BackColor = Color.WhiteSmoke;
                ai_btnCtrlMode[ch].Enabled = (m_nChCategory == 0);
                ai_btnCtrlMode[ch].BackColor = (m_nChCategory == 0) ? Color.WhiteSmoke : Color.Silver;
                ai_btnPTCStatus[ch].Enabled = false;
                ai_btnPTCStatus[ch].BackColor = Color.Silver;
                ai_btnRefPV[ch].Enabled = true;
                ai_btnRefPV[ch].BackColor = Color.WhiteSmoke;
                ai_btnResolution[ch].Enabled = true;
                ai_btnResolution[ch].BackColor = Color.WhiteSmoke;
                ai_btnSigType[ch].Enabled = ((tempAISrcInputIndex[ch] < 8) && (tempAITypeIndex[ch] == 2));
                ai_btnSigType[ch].BackColor = ((tempAISrcInputIndex[ch] < 8) && (tempAITypeIndex[ch] == 2)) ? Color.WhiteSmoke : Color.Silver;
                ai_btnSrcCM[ch].Enabled = true;
                ai_btnSrcCM[ch].BackColor = Color.WhiteSmoke;
                ai_btnSrcInput[ch].Enabled = true;
                ai_btnSrcInput[ch].BackColor = Color.WhiteSmoke;
                ai_textCalSpan[ch].Enabled = (tempAISrcCMIndex[ch] == 9);
                ai_textCalZero[ch].Enabled = (tempAISrcCMIndex[ch] == 9);
                ai_textCtrlBand[ch].Enabled = (m_nChCategory == 0);
                ai_textPrgHigh[ch].Enabled = (m_nChCategory == 0);
                ai_textPrgLow[ch].Enabled = (m_nChCategory == 0);
                ai_textSigHigh[ch].Enabled = (tempAISrcInputIndex[ch] > 7) || (tempAISrcCMIndex[ch] == 9);
                ai_textSigLow[ch].Enabled = (tempAISrcInputIndex[ch] > 7) || (tempAISrcCMIndex[ch] == 9);
                ai_textUnits[ch].Enabled = false;
                return;
            }
            
        }
    }
}
