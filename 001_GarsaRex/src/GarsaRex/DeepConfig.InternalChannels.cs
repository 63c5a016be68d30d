/*
 * Handles the tab for four internal channels, whose list positions 0 to 3 map to JalreRo channel
 * indices 4 to 7 (controls named 5 to 8). InitICTab gathers the controls into lists, and IC_OnLoad
 * sets which boxes are enabled and shows the live values. LoadICConfig formats the stored channel
 * settings into the text boxes, and SaveICConfig parses them back through JalreRo setters. Live
 * process and throttle values are refreshed on tab selection and on the update timer. Focusing an
 * editable box hands it to the numeric input routine, and a true result marks the configuration as
 * changed.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex
{
    public partial class DeepConfig
    {
        /// <summary>
        /// The order of the Add calls fixes the mapping: entry i in every list is channel index
        /// i+4, so ic_textSP[0] is ic_textSP5 for channel index 4.
        /// </summary>
        private void InitICTab()
        {
            ic_lblCh.Add(ic_lblCh5);
            ic_lblCh.Add(ic_lblCh6);
            ic_lblCh.Add(ic_lblCh7);
            ic_lblCh.Add(ic_lblCh8);
            ic_textPV.Add(ic_textPV5);
            ic_textPV.Add(ic_textPV6);
            ic_textPV.Add(ic_textPV7);
            ic_textPV.Add(ic_textPV8);
            ic_textSP.Add(ic_textSP5);
            ic_textSP.Add(ic_textSP6);
            ic_textSP.Add(ic_textSP7);
            ic_textSP.Add(ic_textSP8);
            ic_textTH.Add(ic_textTH5);
            ic_textTH.Add(ic_textTH6);
            ic_textTH.Add(ic_textTH7);
            ic_textTH.Add(ic_textTH8);
            ic_textDV.Add(ic_textDV5);
            ic_textDV.Add(ic_textDV6);
            ic_textDV.Add(ic_textDV7);
            ic_textDV.Add(ic_textDV8);
            ic_textAlarmLow.Add(ic_textLow5);
            ic_textAlarmLow.Add(ic_textLow6);
            ic_textAlarmLow.Add(ic_textLow7);
            ic_textAlarmLow.Add(ic_textLow8);
            ic_textAlarmHigh.Add(ic_textHigh5);
            ic_textAlarmHigh.Add(ic_textHigh6);
            ic_textAlarmHigh.Add(ic_textHigh7);
            ic_textAlarmHigh.Add(ic_textHigh8);
            ic_textHPB.Add(ic_textHeatPBand5);
            ic_textHPB.Add(ic_textHeatPBand6);
            ic_textHPB.Add(ic_textHeatPBand7);
            ic_textHPB.Add(ic_textHeatPBand8);
            ic_textCPB.Add(ic_textCoolPBand5);
            ic_textCPB.Add(ic_textCoolPBand6);
            ic_textCPB.Add(ic_textCoolPBand7);
            ic_textCPB.Add(ic_textCoolPBand8);
            ic_textHIT.Add(ic_textHeatIntTime5);
            ic_textHIT.Add(ic_textHeatIntTime6);
            ic_textHIT.Add(ic_textHeatIntTime7);
            ic_textHIT.Add(ic_textHeatIntTime8);
            ic_textCIT.Add(ic_textCoolIntTime5);
            ic_textCIT.Add(ic_textCoolIntTime6);
            ic_textCIT.Add(ic_textCoolIntTime7);
            ic_textCIT.Add(ic_textCoolIntTime8);
            ic_textHTH.Add(ic_textHeatThLimit5);
            ic_textHTH.Add(ic_textHeatThLimit6);
            ic_textHTH.Add(ic_textHeatThLimit7);
            ic_textHTH.Add(ic_textHeatThLimit8);
            ic_textCTH.Add(ic_textCoolThLimit5);
            ic_textCTH.Add(ic_textCoolThLimit6);
            ic_textCTH.Add(ic_textCoolThLimit7);
            ic_textCTH.Add(ic_textCoolThLimit8);
        }
        /// <summary>
        /// Only the editable setting boxes are toggled; the PV and TH boxes are left unchanged and
        /// are just refreshed by IC_UpdateValues.
        /// </summary>
        private void IC_OnLoad()
        {
            byte nAccessLevel;
            if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
            {
                nAccessLevel = (byte)m_JalreRo.m_AccessLevel;
            }
            else if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
            {
                nAccessLevel = (byte)m_JalreRo.m_CDS5AccessLevel;
            }

            // The fixed count of four matches the four entries each list gets in InitICTab.
            for (int nCh = 0; nCh < 4; nCh++)
            {
                ic_textSP[nCh].Enabled = bEnabled;
                ic_textDV[nCh].Enabled = bEnabled;
                ic_textAlarmLow[nCh].Enabled = bEnabled;
                ic_textAlarmHigh[nCh].Enabled = bEnabled;
                ic_textHPB[nCh].Enabled = bEnabled;
                ic_textCPB[nCh].Enabled = bEnabled;
                ic_textHIT[nCh].Enabled = bEnabled;
                ic_textCIT[nCh].Enabled = bEnabled;
                ic_textHTH[nCh].Enabled = bEnabled;
                ic_textCTH[nCh].Enabled = bEnabled;
            }

            IC_UpdateValues();
        }
        /// <summary>
        /// Fills list entry i from JalreRo channel index i+4; alarm limits are passed in from
        /// m_ProcessAlarms, while the other fields are fetched by their FORMAT code with a trailing
        /// 0 argument.
        /// </summary>
        private void LoadICConfig(int i)
        {
            ic_lblCh[i].Text = m_JalreRo.m_AIConfig[i + 4].name;
            ic_textDV[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.DEV);
            ic_textSP[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.SP);
            ic_textAlarmLow[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.PV, m_JalreRo.m_ProcessAlarms[i + 4].low, (uint)0);
            ic_textAlarmHigh[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.PV, m_JalreRo.m_ProcessAlarms[i + 4].high, (uint)0);
            ic_textHPB[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.HPBAND, (uint)0);
            ic_textHIT[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.HINTTIME, (uint)0);
            ic_textHTH[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.HTHLIM, (uint)0);
            ic_textCPB[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.CPBAND, (uint)0);
            ic_textCIT[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.CINTTIME, (uint)0);
            ic_textCTH[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.CTHLIM, (uint)0);
  
        }
        /// <summary>
        /// Refreshes all four channels, from list entry 0 (channel index 4) to list entry 3
        /// (channel index 7).
        /// </summary>
        private void LoadICConfig()
        {
            for (int i = 0; i < 4; i++)
            {
                LoadICConfig(i);
            }
        }
        /// <summary>
        /// Writes each channel back in the order deviation, setpoint, alarm limits, heat tuning,
        /// then cool tuning.
        /// </summary>
        private void SaveICConfig()
        {
            int nCh;
            // Any exception from parsing or a setter leaves the loop, so channels after the
            // failing one are not saved, and a single error box is shown.
            try
            {
                for (nCh = 0; nCh < 4; nCh++)
                {
                    // A channel whose AI type equals 0 is skipped entirely, so none of its boxes
                    // is parsed or saved.
                    int nSensor = 0;

                    if (m_JalreRo.m_AIConfig[nCh + 4].nType != nSensor)
                    {
                        // If the deviation box shows the localized UNUSED text, the channel is
                        // first reloaded from JalreRo, so the parses below read freshly formatted
                        // values rather than that text.
                        if (ic_textDV[nCh].Text == Lang.GetString("UNUSED")) LoadICConfig(nCh);
                        m_JalreRo.SetDEV((byte)(nCh + 4), m_JalreRo.ParseData((byte)(nCh + 4), JalreRo.FORMAT.DEV, ic_textDV[nCh].Text));
                        // Setpoint text is parsed with the PV format, the same one used for the
                        // alarm limits.
                        m_JalreRo.SetSP((byte)(nCh + 4), m_JalreRo.ParseData((byte)(nCh + 4), JalreRo.FORMAT.PV, ic_textSP[nCh].Text));

                        m_JalreRo.m_ProcessAlarms[nCh + 4].low = m_JalreRo.ParseData((byte)(nCh + 4), JalreRo.FORMAT.PV, ic_textAlarmLow[nCh].Text);
                        m_JalreRo.m_ProcessAlarms[nCh + 4].high = m_JalreRo.ParseData((byte)(nCh + 4), JalreRo.FORMAT.PV, ic_textAlarmHigh[nCh].Text);

                        m_JalreRo.SetHeatPBand((byte)(nCh + 4), 0, m_JalreRo.ParseData((byte)(nCh + 4), JalreRo.FORMAT.HPBAND, ic_textHPB[nCh].Text));
                        // Integral times are narrowed to short for the setters; in an unchecked
                        // context a parsed value outside -32768..32767 wraps around.
                        m_JalreRo.SetHeatIntTime((byte)(nCh + 4), 0, (short)m_JalreRo.ParseData((byte)(nCh + 4), JalreRo.FORMAT.HINTTIME, ic_textHIT[nCh].Text));
                        m_JalreRo.SetHeatThrotLim((byte)(nCh + 4), 0, m_JalreRo.ParseData((byte)(nCh + 4), JalreRo.FORMAT.HTHLIM, ic_textHTH[nCh].Text));
                        
                        m_JalreRo.SetCoolPBand((byte)(nCh + 4), 0, m_JalreRo.ParseData((byte)(nCh + 4), JalreRo.FORMAT.CPBAND, ic_textCPB[nCh].Text));
                        m_JalreRo.SetCoolIntTime((byte)(nCh + 4), 0, (short)m_JalreRo.ParseData((byte)(nCh + 4), JalreRo.FORMAT.CINTTIME, ic_textCIT[nCh].Text));
                        m_JalreRo.SetCoolThrotLim((byte)(nCh + 4), 0, m_JalreRo.ParseData((byte)(nCh + 4), JalreRo.FORMAT.CTHLIM, ic_textCTH[nCh].Text));
                    }
                }
            }
            catch
            {
                MsgBox.Show("SaveIntCh() Error!");
            }
        }

        /// <summary>
        /// Only the process value and TH boxes are refreshed, so edits in the setting boxes are
        /// kept.
        /// </summary>
        private void IC_UpdateValues()
        {
            for (int nCh = 0; nCh < 4; nCh++)
            {
                ic_textPV[nCh].Text = m_JalreRo.FormatData((byte)(nCh + 4), JalreRo.FORMAT.PV);
                ic_textTH[nCh].Text = m_JalreRo.FormatData((byte)(nCh + 4), JalreRo.FORMAT.TH);
            }
        }

        private void IC_OnTabSelect()
        {
            IC_UpdateValues();
        }
        /// <summary>
        /// m_LastFocusControl guards against re-entry: a second focus event from the same box is
        /// ignored while its input runs, and the field is cleared afterwards so the box can be
        /// edited again.
        /// </summary>
        private void IC_OnSetFocus(object sender, EventArgs e)
        {
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                TextBox theTextBox = (TextBox)sender;
                // Focus moves off the text box to its parent, so that returning focus to the box
                // later raises this handler again.
                theTextBox.Parent.Focus();
                // Only a true result from GetNumericInput sets ConfigChanged; a false result
                // leaves it unchanged.
                if (GarsaRex.UserInput.Input.GetNumericInput((Control)sender, m_JalreRo))
                {
                    ConfigChanged = true;
                }

                m_LastFocusControl = null;
            }
        }
        /// <summary>
        /// Timer ticks only refresh the live values, through the same path as tab selection.
        /// </summary>
        private void IC_OnUpdateTimer()
        {
            IC_UpdateValues();
        }
    }
}
