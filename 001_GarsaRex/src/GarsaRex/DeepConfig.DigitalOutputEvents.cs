using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex
{
    public partial class DeepConfig
    {
        /// <summary>
        /// Packs a SYS_ENABLE output setting into one int, one field per byte. From the top byte
        /// down: the event code 0x04 with the logic flag in bit 7, a bitmask for outputs 1–8, a
        /// bitmask for outputs 9–16, and a system-on time that is always 0. For example, output
        /// text "3" with normal logic gives uiOutput1 = 0x04 and config = 0x04040000.
        /// </summary>
        private void DO_SaveSysEnable(ref int config, int output)
        {
            uint uiEvent = 0;
            uint uiOutput1 = 0;
            uint uiOutput2 = 0;
            uint uiSystemOnTime = 0;

            // SYS_ENABLE event = 0x04
            uiEvent = 0x04;

            // add logic configuration
            //   bit 7 = plc logic, 0: Normal, 1: Inverted
            uiEvent |= (uint)tempDOLogicIndex[output] << 7;

            // Empty or non-numeric text makes int.Parse throw, so the value falls back to 0,
            // meaning no output bit is set.
            int outputValue = 0;
            try
            {
                // When specialPurge is set, the text box is ignored and output 15 is used, which
                // lands in uiOutput2 as bit 6 (0x40).
                if (specialPurge == true)
                {
                    outputValue = 15;
                }
                else
                {
                    outputValue = int.Parse(do_textNum[output].Text);
                }
            }
            catch
            {
                outputValue = 0;
            }

            if (outputValue == 0)
            {
                uiOutput1 = 0;
                uiOutput2 = 0;
            }
            else if (outputValue < 9)
            {
                // Outputs 1–8 become bits 0–7 of the first output byte, so 1 gives 0x01 and 8
                // gives 0x80.
                int uiShift = outputValue - 1;
                uiOutput1 = 0x0001u << uiShift;
                uiOutput2 = 0;
            }
            else
            {
                // Outputs 9–16 become bits 0–7 of the second output byte, so 9 gives 0x01 and 16
                // gives 0x80. For 17 and above the bit shifts past bit 7, and the 0x0000FF00 mask
                // below drops it, leaving that byte 0.
                int uiShift = outputValue - 9;
                uiOutput1 = 0;
                uiOutput2 = 0x0001u << uiShift;
            }

            uiSystemOnTime = 0;

            // Each field is masked into its own byte, so a field wider than 8 bits cannot spill
            // into the one above it.
            config = (int)((uiEvent << 24) & 0xFF000000) |
                (int)((uiOutput1 << 16) & 0x00FF0000) |
                (int)((uiOutput2 << 8) & 0x0000FF00) |
                (int)(uiSystemOnTime & 0x000000FF);
        }
        /// <summary>
        /// Uses the same byte layout and output-to-bit mapping as DO_SaveSysEnable, but with event
        /// code 0x10 and its own purge override.
        /// </summary>
        private void DO_SaveAuxEvent(ref int config, int output)
        {
            uint uiEvent = 0;
            uint uiOutput1 = 0;
            uint uiOutput2 = 0;
            uint uiSystemOnTime = 0;

            // AUX_EVENT event = 0x10
            uiEvent = 0x10;

            // add logic configuration
            //   bit 7 = plc logic, 0: Normal, 1: Inverted
            uiEvent |= (uint)tempDOLogicIndex[output] << 7;

            int outputValue = 0;
            try
            {
                // When specialAuxPurge is set, output 4 is forced, giving uiOutput1 = 0x08
                // whatever the text box holds.
                if (specialAuxPurge == true)
                {
                    outputValue = 4;
                }
                else
                {
                    outputValue = int.Parse(do_textNum[output].Text);
                }
            }
            catch
            {
                outputValue = 0;
            }

            if (outputValue == 0)
            {
                uiOutput1 = 0;
                uiOutput2 = 0;
            }
            else if (outputValue < 9)
            {
                int uiShift = outputValue - 1;
                uiOutput1 = 0x0001u << uiShift;
                uiOutput2 = 0;
            }
            else
            {
                int uiShift = outputValue - 9;
                uiOutput1 = 0;
                uiOutput2 = 0x0001u << uiShift;
            }

            uiSystemOnTime = 0;

            config = (int)((uiEvent << 24) & 0xFF000000) |
                (int)((uiOutput1 << 16) & 0x00FF0000) |
                (int)((uiOutput2 << 8) & 0x0000FF00) |
                (int)(uiSystemOnTime & 0x000000FF);
        }
        /// <summary>
        /// Packs a MACH_CONTROL setting. From the top byte down: event 0x20 with the logic flag in
        /// bit 7, a zero-based input index with the sense flag in bit 7, a polling percent, and a
        /// timeout in seconds. For example, input "2", sense 1, "50%" and "30s" give 0x81, 0x32 and
        /// 0x1E, so config = 0x2081321E.
        /// </summary>
        private void DO_SaveMachCtrl(ref int config, int output)
        {
            uint uiEvent = 0;
            uint uiInput = 0;
            uint uiPolling = 0;
            uint uiTimeout = 0;

            // MACH_CONTROL event = 0x20
            uiEvent = 0x20;

            // add logic configuration
            //   bit 7 = plc logic, 0: Normal, 1: Inverted
            uiEvent |= (uint)tempDOLogicIndex[output] << 7; 

            try
            {
                // The text box shows a one-based number, so 1 is subtracted to get the index
                // stored in the low seven bits. A parse failure stores index 0.
                uiInput = (uint)(int.Parse(do_textNum[output].Text) - 1);
            }
            catch
            {
                uiInput = 0;
            }

            // add sense configuration
            //   bit 7 = plc logic, 0: Normal, 1: Inverted
            uiInput |= (uint)tempDOSenseIndex[output] << 7; 

            try
            {
                // The displayed text ends in '%', which is trimmed before parsing. A value over
                // 255 is cut to its low byte by the mask during packing.
                uiPolling = (uint)int.Parse(do_textOnPoint[output].Text.TrimEnd('%'));
            }
            catch
            {
                uiPolling = 0;
            }

            try
            {
                // The trailing 's' unit is trimmed. If parsing fails the timeout falls back to 120
                // seconds (0x78), not 0.
                uiTimeout = (uint)int.Parse(do_textTimeOut[output].Text.TrimEnd('s'));
            }
            catch
            {
                uiTimeout = 120;
            }

            config = (int)((uiEvent << 24) & 0xFF000000) |
                (int)((uiInput << 16) & 0x00FF0000) |
                (int)((uiPolling << 8) & 0x0000FF00) |
                (int)(uiTimeout & 0x000000FF);
        }
        /// <summary>
        /// Packs a TIME_PROP setting. From the top byte down: event 0x40 with the logic flag, a
        /// channel byte, a zero percent and a span percent. The channel byte holds the frame value
        /// in its low nibble and the one-based number minus 1 in its high nibble. For example,
        /// frame "4s" and number "3" give 0x04 | 0x20 = 0x24.
        /// </summary>
        private void DO_SaveTimeProp(ref int config, int output)
        {
            uint uiEvent = 0;
            uint uiChannel = 0;
            uint uiZero = 0;
            uint uiSpan = 0;

            // TIME_PROP event = 0x40
            uiEvent = 0x40;

            // add logic configuration
            //   bit 7 = plc logic, 0: Normal, 1: Inverted
            uiEvent |= (uint)tempDOLogicIndex[output] << 7;

            try
            {
                // The frame value is ORed in unmasked, so it stays inside the low nibble only for
                // values 0–15.
                uiChannel = (uint)(int.Parse(do_textFrame[output].Text.TrimEnd('s')));
                uiChannel |= (uint)(((int.Parse(do_textNum[output].Text) - 1) << 4) & 0xF0);
            }
            catch
            {
                // A failure in either parse replaces the whole byte with 0x04, even when the frame
                // value had already parsed.
                uiChannel = 0x04;
            }

            try
            {
                uiZero = (uint)int.Parse(do_textZero[output].Text.TrimEnd('%'));
            }
            catch
            {
                uiZero = 0;
            }

            try
            {
                uiSpan = (uint)int.Parse(do_textSpan[output].Text.TrimEnd('%'));
            }
            catch
            {
                // A span that cannot be parsed defaults to 100 and a zero that cannot be parsed
                // defaults to 0, i.e. the full 0–100% range.
                uiSpan = 100;
            }

            config = (int)((uiEvent << 24) & 0xFF000000) |
                (int)((uiChannel << 16) & 0x00FF0000) |
                (int)((uiZero << 8) & 0x0000FF00) |
                (int)(uiSpan & 0x000000FF);
        }

        /// <summary>
        /// Maps the CM radio buttons to m_nOutputCMPage. When none of the first three is checked,
        /// the result is 3.
        /// </summary>
        private void DO_UpdateCM()
        {
            if (do_radioCM0.Checked) m_nOutputCMPage = 0;
            else if (do_radioCM1.Checked) m_nOutputCMPage = 1;
            else if (do_radioCM2.Checked) m_nOutputCMPage = 2;
            else m_nOutputCMPage = 3;
        }
        /// <summary>
        /// Maps the output-range radio buttons to a page from 0 to 4, then relabels the eight rows
        /// with one-based numbers. Page 2 shows 17–24, and the fallback page 4 shows 33–40.
        /// </summary>
        private void DO_UpdateOutput()
        {
            if (do_radioOutputs18.Checked) m_nOutputPage = 0;
            else if (do_radioOutputs916.Checked) m_nOutputPage = 1;
            else if (do_radioOutputs1724.Checked) m_nOutputPage = 2;
            else if (do_radioOutputs2532.Checked) m_nOutputPage = 3;
            else m_nOutputPage = 4;

            for (int i = 0; i < 8; i++)
            {
                do_lblOutput[i].Text = ((m_nOutputPage * 8) + (i + 1)).ToString();
            }
        }

        private void DO_OnTabSelect()
        {
            // Selecting the tab always refreshes the controls from the stored page data.
            DO_LoadPageData();
        }

        private void DO_OnInfo(object sender, EventArgs e)
        {
            Button theButton = (Button)sender;
            int nOutput;
            try
            {
                // The button Tag holds the row (0–7) within the current page, and this turns it
                // into an absolute zero-based output. On page 1, tag "3" gives 11, which the
                // caption shows as output 12. A missing or non-numeric Tag just returns with no
                // dialog shown.
                nOutput = (m_nOutputPage * 8) + int.Parse(theButton.Tag.ToString());
            }
            catch
            {
                return;
            }

            string szCaption = string.Format(Globalization.Lang.GetString("DO_CAPTION"), m_nOutputCMPage, nOutput + 1);
            // The panel is given the current note text for this CM page and output, taken from
            // m_strDOInfo.
            InfoPanel panel = new InfoPanel(theButton, m_strDOInfo[m_nOutputCMPage][nOutput], szCaption);
            if (panel.ShowDialog() == DialogResult.OK)
            {
                if (m_nChCategory == 0)
                {
                    m_strDOInfo[m_nOutputCMPage][nOutput] = panel.textInfo.Text;
                }
                else
                {
                    m_strDOInfo[m_nOutputCMPage][nOutput] = panel.textInfo.Text;
                }

                // The edited note is saved and the configuration marked changed only when the
                // panel closes with OK.
                DO_SavePageData();
                ConfigChanged = true;
            }
            panel.Dispose();
        }
        private void DO_OnSelChangeTypeClick(object sender, EventArgs e)
        {
            string szSender = "DO_TYPE";
            // The IsCMX result for the current CM page is passed through to the options dialog as
            // a flag.
            bool bIsX4 = m_MainForm.m_TickLoop.TBus.IsCMX((byte)m_nOutputCMPage);
            DeepConfigOptions DOTypeConfig = new DeepConfigOptions(m_MainForm);
            Button theButton = sender as Button;
            // The output index comes from the control name, from character 10 on, as a one-based
            // number. No page offset is added here, unlike DO_OnInfo.
            int nOutput = int.Parse(theButton.Name.Substring(10)) - 1;
            DOTypeConfig.SetupOptions(szSender, false, bIsX4, nOutput, theButton.Text, false, false);

            if (DOTypeConfig.ShowDialog() == DialogResult.OK)
            {
                // Find current DO Type Index to update combo index
                do_TypeIndex = DOTypeConfig.SetConfigSender(szSender);
                // Only the entry at nOutput is written. If nOutput is not below do_btnType.Count,
                // nothing is stored.
                for (int i = 0; i < do_btnType.Count; i++)
                {
                    if (i == nOutput) tempDOTypeIndex[i] = do_TypeIndex;
                }

                // Each type index sets the button caption and calls the matching DO_Update routine
                // to reconfigure that row. Any index outside 0–8 is treated as unused.
                switch (DOTypeConfig.SetConfigSender(szSender))
                {
                    case 0:
                        {
                            theButton.Text = Globalization.Lang.GetString("UNUSED");
                            DO_UpdateUnused(nOutput);
                        }
                        break;
                    case 1:
                        {
                            theButton.Text = Globalization.Lang.GetString("EXTENDED");
                            DO_UpdateExtended(nOutput);
                        }
                        break;
                    case 2:
                        {
                            theButton.Text = Globalization.Lang.GetString("ALARM");
                            DO_UpdateAlarm(nOutput);
                        }
                        break;
                    case 3:
                        {
                            theButton.Text = Globalization.Lang.GetString("SYSTEM_EVENT");
                            DO_UpdateSysEvent(nOutput);
                        }
                        break;
                    case 4:
                        {
                            theButton.Text = Globalization.Lang.GetString("SYSTEM_ENABLE");
                            DO_UpdateSysEnable(nOutput);
                        }
                        break;
                    case 5:
                        {
                            theButton.Text = Globalization.Lang.GetString("AUX_EVENT");
                            DO_UpdateAuxEvent(nOutput);
                        }
                        break;
                    case 6:
                        {
                            theButton.Text = Globalization.Lang.GetString("MACH_CONTROL");
                            DO_UpdateMachCtrl(nOutput);
                        }
                        break;
                    case 7:
                        {
                            theButton.Text = Globalization.Lang.GetString("TIME_PROP");
                            DO_UpdateTimeProp(nOutput);
                        }
                        break;
                    case 8:
                        {
                            theButton.Text = Globalization.Lang.GetString("PLC_EVENT");
                            DO_UpdatePLCEVENT(nOutput);
                        }
                        break;
                    default:
                        theButton.Text = Globalization.Lang.GetString("UNUSED");
                        DO_UpdateUnused(nOutput);
                        break;
                }
            }
            // The dialog is disposed whether it was confirmed or cancelled.
            DOTypeConfig.Dispose();

            // While do_bLoading is set the handler stops here without saving. Otherwise the page
            // is saved and marked changed even if the dialog was cancelled.
            if (do_bLoading)
            {
                return;
            }

            DO_SavePageData();
            ConfigChanged = true;
        }
        /// <summary>
        /// Only marks the configuration changed; the values are saved later by the save path.
        /// </summary>
        private void DO_OnSelChange(object sender, EventArgs e)
        {
            if (do_bLoading)
            {
                return;
            }
            ConfigChanged = true;
        }
        private void DO_OnAlarmChange(object sender, EventArgs e)
        {
            string szSender = "DO_ALARM";
            DeepConfigOptions DOAlarmConfig = new DeepConfigOptions(m_MainForm);
            Button theButton = sender as Button;
            // The output index comes from the control name, from character 11 on, minus 1.
            int nOutput = int.Parse(theButton.Name.Substring(11)) - 1;
            DOAlarmConfig.SetupOptions(szSender, false, false, nOutput, theButton.Text, false, false);

            if (DOAlarmConfig.ShowDialog() == DialogResult.OK)
            {
                do_AlarmIndex = DOAlarmConfig.SetConfigSender(szSender);
                // The raw index is stored even when it falls outside 0–6 and the caption falls
                // back to DO_ALARM0.
                tempDOAlarmIndex[nOutput] = do_AlarmIndex;
                switch (DOAlarmConfig.SetConfigSender(szSender))
                {
                    case 0:
                        {
                            theButton.Text = Globalization.Lang.GetString("DO_ALARM0");
                        }
                        break;
                    case 1:
                        {
                            theButton.Text = Globalization.Lang.GetString("DO_ALARM1");
                        }
                        break;
                    case 2:
                        {
                            theButton.Text = Globalization.Lang.GetString("DO_ALARM2");
                        }
                        break;
                    case 3:
                        {
                            theButton.Text = Globalization.Lang.GetString("DO_ALARM3");
                        }
                        break;
                    case 4:
                        {
                            theButton.Text = Globalization.Lang.GetString("DO_ALARM4");
                        }
                        break;
                    case 5:
                        {
                            theButton.Text = Globalization.Lang.GetString("DO_ALARM5");
                        }
                        break;
                    case 6:
                        {
                            theButton.Text = Globalization.Lang.GetString("DO_ALARM6");
                        }
                        break;
                    default:
                        theButton.Text = Globalization.Lang.GetString("DO_ALARM0");
                        break;
                }
            }
            DOAlarmConfig.Dispose();

            if (do_bLoading)
            {
                return;
            }

            DO_SavePageData();
            ConfigChanged = true;
        }
        /// <summary>
        /// Sets the per-output logic flag. The save routines shift tempDOLogicIndex into bit 7 of
        /// the event byte, so 0 means normal and 1 means inverted.
        /// </summary>
        private void DO_OnDOLogicChange(object sender, EventArgs e)
        {
            string szSender = "PLC_LOGIC";
            DeepConfigOptions DOLogicConfig = new DeepConfigOptions(m_MainForm);
            // The dialog is resized to a fixed size before SetupOptions runs.
            DOLogicConfig.Size = new System.Drawing.Size(380, 338);
            Button theButton = sender as Button;
            int nOutput = int.Parse(theButton.Name.Substring(11)) - 1;
            DOLogicConfig.SetupOptions(szSender, false, false, nOutput, theButton.Text, false, false);

            if (DOLogicConfig.ShowDialog() == DialogResult.OK)
            {
                do_LogicIndex = DOLogicConfig.SetConfigSender(szSender);
                tempDOLogicIndex[nOutput] = do_LogicIndex;
                switch (DOLogicConfig.SetConfigSender(szSender))
                {
                    case 0:
                        {
                            theButton.Text = Globalization.Lang.GetString("PLC_LOGIC");
                        }
                        break;
                    case 1:
                        {
                            theButton.Text = Globalization.Lang.GetString("PLC_LOGIC1");
                        }
                        break;
                    default:
                        theButton.Text = Globalization.Lang.GetString("PLC_LOGIC");
                        break;
                }
            }
            DOLogicConfig.Dispose();

            if (do_bLoading)
            {
                return;
            }

            DO_SavePageData();
            ConfigChanged = true;
        }
        /// <summary>
        /// Uses the same PLC_LOGIC options and captions as the logic button, but stores the result
        /// in tempDOSenseIndex. DO_SaveMachCtrl places that value in bit 7 of the input byte.
        /// </summary>
        private void DO_OnDOSenseChange(object sender, EventArgs e)
        {
            string szSender = "PLC_LOGIC";
            DeepConfigOptions DOSenseConfig = new DeepConfigOptions(m_MainForm);
            DOSenseConfig.Size = new System.Drawing.Size(380, 338);
            Button theButton = sender as Button;
            int nOutput = int.Parse(theButton.Name.Substring(11)) - 1;
            DOSenseConfig.SetupOptions(szSender, false, false, nOutput, theButton.Text, false, false);

            if (DOSenseConfig.ShowDialog() == DialogResult.OK)
            {
                do_SenseIndex = DOSenseConfig.SetConfigSender(szSender);
                tempDOSenseIndex[nOutput] = do_SenseIndex;
                switch (DOSenseConfig.SetConfigSender(szSender))
                {
                    case 0:
                        {
                            theButton.Text = Globalization.Lang.GetString("PLC_LOGIC");
                        }
                        break;
                    case 1:
                        {
                            theButton.Text = Globalization.Lang.GetString("PLC_LOGIC1");
                        }
                        break;
                    default:
                        theButton.Text = Globalization.Lang.GetString("PLC_LOGIC");
                        break;
                }
            }
            DOSenseConfig.Dispose();

            if (do_bLoading)
            {
                return;
            }

            DO_SavePageData();
            ConfigChanged = true;
        }

        private void DO_GotFocus(object sender, EventArgs e)
        {
            // m_LastFocusControl blocks re-entry. Moving focus away and showing the numeric input
            // can raise this event again for the same box, and it is ignored while the box is
            // recorded here. The field is cleared once input finishes.
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                TextBox theTextBox = (TextBox)sender;
                // Focus is moved to the parent so the text box itself does not keep focus while
                // the numeric input is open.
                theTextBox.Parent.Focus();
                // A true result means a new value was accepted, so the page is saved and the
                // configuration marked changed.
                if (GarsaRex.UserInput.Input.GetNumericInput((Control)sender, m_JalreRo))
                {
                    DO_SavePageData();
                    ConfigChanged = true;
                }

                m_LastFocusControl = null;
            }
        }

        private void DO_OnRadioOutputs(object sender, EventArgs e)
        {
            // The order matters: the current page is saved before m_nOutputPage changes, or its
            // edits would be filed under the new page. The new page is then loaded.
            DO_SavePageData();
            DO_UpdateOutput();
            DO_LoadPageData();
        }
        private void DO_OnRadioCM(object sender, EventArgs e)
        {
            // Same save, switch, load order as the output-page radios, here with m_nOutputCMPage.
            DO_SavePageData();
            DO_UpdateCM();
            DO_LoadPageData();
        }
    }
}
