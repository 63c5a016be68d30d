/*
 * Drives the system-events tab of DeepConfig, which has ten rows, each with a channel button, a
 * variable button, a logic button and low/high text boxes. A channel, variable or logic button
 * opens a DeepConfigOptions dialog. The code chosen there is stored for that row in
 * tempSEChannelIndex, tempVarIndex or tempLogicIndex, and the button text is set from it. After a
 * channel change, SE_UpdateControls enables or disables the rest of each row according to the
 * range its channel code falls in. Edits set ConfigChanged unless se_bLoading is true.
 * ConfigChanged also stops SE_OnTabSelect from reloading the stored configuration over unsaved
 * edits.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex
{
    //Stores item for easy packaging in combo box
    internal class ComboData
    {
        /// <summary>
        /// Data is the only hash input, and Equals compares Data as well as Description, so any two
        /// equal items always hash alike.
        /// </summary>
        public int    Data;
        public string Description;

        public ComboData(int new_data, string new_description)
        {
            Data = new_data;
            Description = new_description;
        }


        /// <summary>
        /// Two items with the same Data and different Descriptions share a hash but are not equal,
        /// which hashed collections allow.
        /// </summary>
        public override int GetHashCode()
        {
            return Data;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            ComboData combo_data_obj = obj as ComboData;
            if (combo_data_obj == null)
                return false;
            else
                return (Data == combo_data_obj.Data) && (Description == combo_data_obj.Description);
        }

        public bool Equals(ComboData d)
        {
            if (d == null)
                return false;
            return (Data == d.Data) && (Description == d.Description);
        }

        /// <summary>
        /// Returning Description makes the item show its text wherever it is displayed, as on the
        /// channel buttons.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }

    public partial class DeepConfig : UserControl
    {
        #region Methods
        /// <summary>
        /// With no explicit values, the members number from Options = 0 to IntCh = 8 in the order
        /// declared.
        /// </summary>
        enum ConfigTabs
        {
            Options,
            Refrig,
            AnIn,
            AnOut,
            DigIn,
            DigOut,
            SysEv,
            PLC,
            IntCh
        }

        /// <summary>
        /// Sets the text of channel button i from channel code ch. Code 0 means unused, 1–36 are
        /// analog inputs, 37–52 are four groups of four refrigeration labels, and 53–58 have fixed
        /// labels. Any other code leaves the button text as it was.
        /// </summary>
        private void SE_TranslateToComboIdx(int ch, int i)
        {
            if (ch == 0)
            {
                se_btnChannel[i].Text = Lang.GetString("UNUSED");
                return;
            }
            // Analog input channels
            if ((ch > 0) && (ch < 37))
            {
                // Codes start at 1 for the first analog input, so channel 5 reads m_AIConfig[4].
                se_btnChannel[i].Text = new ComboData(ch, m_JalreRo.m_AIConfig[ch-1].name).ToString();
                return;
            }
            // Internal channels
            switch (ch)
            {
                case 37:
                case 41:
                case 45:
                case 49:
                    {
                        // Each case in a group is four apart, so subtracting the group's first
                        // code and dividing by 4 gives the group number. For example, ch 45 gives
                        // (45-37)/4 = 2, and codes 37, 41, 45 and 49 give 0 to 3.
                        se_btnChannel[i].Text = new ComboData(ch, String.Format(Lang.GetString("RFGX_HS_SP"), (ch - 37)/4 )).ToString();
                        return;
                    }
                case 38:
                case 42:
                case 46:
                case 50:
                    {
                        se_btnChannel[i].Text = new ComboData(ch, String.Format(Lang.GetString("RFGX_HS_DP"), (ch - 38)/4 )).ToString();
                        return;
                    } 
                case 39:
                case 43:
                case 47:
                case 51:
                    {
                        se_btnChannel[i].Text = new ComboData(ch, String.Format(Lang.GetString("RFGX_LS_SP"), (ch - 39)/4 )).ToString();
                        return;
                    } 
                case 40:
                case 44:
                case 48:
                case 52:
                    {
                        se_btnChannel[i].Text = new ComboData(ch, String.Format(Lang.GetString("RFGX_LS_DP"), (ch - 40)/4 )).ToString();
                        return;
                    }
                case 53:
                    {
                        se_btnChannel[i].Text = Lang.GetString("DIGITAL_INPUT");
                        return;
                    }
                case 54:
                    {
                        se_btnChannel[i].Text = Lang.GetString("RUN_MODE");
                        return;
                    }
                case 55:
                    {
                        se_btnChannel[i].Text = Lang.GetString("STOP_MODE");
                        return;
                    }
                case 56:
                    {
                        se_btnChannel[i].Text = Lang.GetString("HOLD_MODE");
                        return;
                    } 
                case 57:
                    {
                        se_btnChannel[i].Text = Lang.GetString("PLC_EVENT");
                        return;
                    }
                case 58:
                    {
                        se_btnChannel[i].Text = Lang.GetString("REFRIG_MODE");
                        return;
                    } 
            }
        }

        /// <summary>
        /// Returns the channel code stored for row i as it is, without any mapping.
        /// </summary>
        private int SE_TranslateFromComboIdx(int i)
        {
            return tempSEChannelIndex[i];
        }

        /// <summary>
        /// Reloads only when ConfigChanged is false, so coming back to this tab keeps edits that
        /// are not yet saved.
        /// </summary>
        private void SE_OnTabSelect()
        {
            if (ConfigChanged == false)
            {
                LoadSEConfig();
                SE_UpdateControls();
            }
        }

        /// <summary>
        /// The channel buttons are grey unless the access level is high enough. CDS5 chambers use
        /// their own access scale (SERVICE or above) in place of the general one (NINE or above).
        /// </summary>
        private void SE_UpdateControls()
        {
            Color bg_color;
            if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
                bg_color = m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.SERVICE ? Color.WhiteSmoke : Color.Silver;
            else
                bg_color = m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE ? Color.WhiteSmoke : Color.Silver;

            // Get Channel Values and Display Appropriate Text
            for (int i = 0; i < 10; i++)
            {
                // The row's channel code alone decides which of its other controls apply.
                int index = tempSEChannelIndex[i];

                se_btnChannel[i].Enabled = bEnabled;
                se_btnChannel[i].BackColor = bg_color;

                // Rows left unused (0) and the run, stop and hold mode codes (54–56) take no
                // settings, and neither does any row while bEnabled is false.
                if (bEnabled == false || index == 0 || index == 54 || index == 55 ||
                    index == 56)
                {
                    se_btnVariable[i].Enabled = false;
                    se_btnVariable[i].BackColor = Color.Silver;
                    se_btnLogic[i].Enabled = false;
                    se_btnLogic[i].BackColor = Color.Silver;
                    se_textLow[i].Enabled = false;
                    se_textHigh[i].Enabled = false;
                }
                else if (index < 13)
                {
                    se_btnVariable[i].Enabled = true;
                    se_btnVariable[i].BackColor = Color.WhiteSmoke;
                    se_btnLogic[i].Enabled = true;
                    se_btnLogic[i].BackColor = Color.WhiteSmoke;
                    se_textLow[i].Enabled = true;
                    se_textHigh[i].Enabled = true;
                }
                else if (index < 37)
                {
                    // Codes 13–36 keep logic and limits but have no variable choice.
                    se_btnVariable[i].Enabled = false;
                    se_btnVariable[i].BackColor = Color.Silver;
                    se_btnLogic[i].Enabled = true;
                    se_btnLogic[i].BackColor = Color.WhiteSmoke;
                    se_textLow[i].Enabled = true;
                    se_textHigh[i].Enabled = true;
                }
                else if (index >= 37 && index <= 52)
                {
                    se_btnVariable[i].Enabled = false;
                    se_btnVariable[i].BackColor = Color.Silver;
                    se_btnLogic[i].Enabled = true;
                    se_btnLogic[i].BackColor = Color.WhiteSmoke;
                    se_textLow[i].Enabled = true;
                    se_textHigh[i].Enabled = true;
                }
				
                else if (index == 53)
                {
                    se_btnVariable[i].Enabled = false;
                    se_btnVariable[i].BackColor = Color.Silver;
                    se_btnLogic[i].Enabled = false;
                    se_btnLogic[i].BackColor = Color.Silver;
                    se_textLow[i].Enabled = true;
                    se_textHigh[i].Enabled = true;
                }
                else if (index == 57)
                {
                    se_btnVariable[i].Enabled = false;
                    se_btnVariable[i].BackColor = Color.Silver;
                    se_btnLogic[i].Enabled = false;
                    se_btnLogic[i].BackColor = Color.Silver;
                    se_textLow[i].Enabled = false;
                    se_textHigh[i].Enabled = true;
                }
                else if (index == 58)
                {
                    se_btnVariable[i].Enabled = false;
                    se_btnVariable[i].BackColor = Color.Silver;
                    se_btnLogic[i].Enabled = false;
                    se_btnLogic[i].BackColor = Color.Silver;
                    se_textLow[i].Enabled = false;
                    se_textHigh[i].Enabled = false;
                }
            }
        }

        /// <summary>
        /// se_bLoading is checked so that controls filled while the configuration loads do not mark
        /// it as changed.
        /// </summary>
        private void SE_OnSelChangeChannel(Object sender, EventArgs e)
        {
            if (se_bLoading)
                return;
            
            SE_UpdateControls();
            ConfigChanged = true;
        }

        private void SE_OnChangeChannelClick(Object sender, EventArgs e)
        {
            string       strSender = "SE_CHANNEL";
            
            DeepConfigOptions options = new DeepConfigOptions( m_MainForm );
            options.Size = new Size( 630, 360 );
            options.Text = Lang.GetString("lblChannel"); 
            Button btChannel = sender as Button;

            // The row comes from the button name, read as a number from character 13 on, minus 5.
            // For example, a name whose suffix is "7" gives row 2.
            int index = int.Parse (btChannel.Name.Substring(13)) - 5;
            options.SetupOptions(strSender, false, false, index, btChannel.Text, false, false);

            DialogResult result = options.ShowDialog();
            if (result == DialogResult.OK)
            {
                se_ChannelIndex = options.SetConfigSender (strSender);
                // Only the clicked row gets the new code, but every row's label is set again from
                // its stored code.
                for (int i = 0; i < se_btnChannel.Count; i++)
                {
                    if (i == (index)) // determine where to put new value based on calling button
                        tempSEChannelIndex[i] = se_ChannelIndex;

                    SE_TranslateToComboIdx(tempSEChannelIndex[i], i);
                }
            }
            // The dialog is disposed whatever its result, before the early return below.
            options.Dispose();

            // On Cancel the labels and the dirty flag stay as they were.
            if (se_bLoading || result != DialogResult.OK)
                return;
            
            SE_UpdateControls();
            ConfigChanged = true;
        }

        private void SE_OnVariableSelChange(Object sender, EventArgs e)
        {
            string       strSender = "VARIABLE";

            DeepConfigOptions options = new DeepConfigOptions( m_MainForm );
            options.Text = Lang.GetString("lblVariable"); 
            Button btVariable = sender as Button;
            // Same row decoding as for the channel button, but with the number starting at
            // character 14.
            int index = int.Parse(btVariable.Name.Substring(14)) - 5;
            options.SetupOptions(strSender, false, false, index, btVariable.Text, false, false);

            DialogResult result = options.ShowDialog ();
            if (result == DialogResult.OK)
            {
                variableIndex = options.SetConfigSender (strSender);
                for (int i = 0; i < se_btnVariable.Count; i++)
                {
                    if (i == (index)) // determine where to put new value based on calling button
                        tempVarIndex[i] = variableIndex;
                }
                // Codes 0–4 name the variable; any other code shows the process-variable label,
                // while tempVarIndex keeps the raw code.
                switch(variableIndex)
                {
                    case 0: btVariable.Text = Lang.GetString ("PROCESS_VARIABLE");	break;
                    case 1: btVariable.Text = Lang.GetString ("SET_POINT");	        break;
                    case 2: btVariable.Text = Lang.GetString ("THROTTLE");	        break;
                    case 3: btVariable.Text = Lang.GetString ("DEVIATION");	        break;
                    case 4: btVariable.Text = Lang.GetString ("HUMIDITY_RATIO");  break;
                    default: btVariable.Text = Lang.GetString ("PROCESS_VARIABLE");  break;
                }
            }
            options.Dispose();
            
            if (se_bLoading || result != DialogResult.OK)
                return;
            ConfigChanged = true;
        }

        private void SE_OnLogicSelChange(Object sender, EventArgs e)
        {
            string       strSender = "LOGIC";

            DeepConfigOptions options = new DeepConfigOptions( m_MainForm );
            Button btLogic = sender as Button;
            // Row number starts at character 11 of the logic button's name, again offset by 5.
            int index = int.Parse(btLogic.Name.Substring(11)) - 5;
            options.SetupOptions(strSender, false, false, index, btLogic.Text, false, false);

            options.Size = new Size(380, 338);
            options.Text = Lang.GetString ("LOGIC"); 

            DialogResult result = options.ShowDialog ();
            if (result == DialogResult.OK)
            {
                logicIndex = options.SetConfigSender (strSender);
                for (int i = 0; i < se_btnLogic.Count; i++)
                {
                    if (i == (index)) // determine where to put new value based on calling button
                        tempLogicIndex[i] = logicIndex;
                }
                // Codes 0–3 name the logic mode; any other code shows the range label, while
                // tempLogicIndex keeps the raw code.
                switch(logicIndex)
                {
                    case 0: btLogic.Text = Lang.GetString ("RANGE");	    break;
                    case 1: btLogic.Text = Lang.GetString ("POINT");	    break;
                    case 2: btLogic.Text = Lang.GetString ("DUTY_CYCLE");	break;
                    case 3: btLogic.Text = Lang.GetString ("REPEAT_CYCLE");	break;
                    default: btLogic.Text = Lang.GetString ("RANGE");    break;
                }
            }
            options.Dispose();

            if (se_bLoading || result != DialogResult.OK)
                return;
            ConfigChanged = true;
        }

        private void SE_OnSelChange(Object sender, EventArgs e)
        {
            if (se_bLoading)
                return;
            ConfigChanged = true;
        }

        /// <summary>
        /// m_LastFocusControl stops the handler running again for the same box while its numeric
        /// input is open. It is set back to null afterwards so the next focus is handled.
        /// </summary>
        private void SE_OnSetFocus(Object sender, EventArgs e)
        {
            // Only execute once per input focus
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                TextBox Temp = (TextBox)sender;
                // Focus moves to the parent before the input opens, so the text box does not keep
                // focus; selecting it again then raises this handler again.
                Temp.Parent.Focus(); 

                // ConfigChanged is set only when GetNumericInput returns true. Unlike the other
                // handlers, this one does not check se_bLoading.
                if (Input.GetNumericInput((Control)sender, m_JalreRo))
                    ConfigChanged = true;

                m_LastFocusControl = null;
            }
        }
        
        #endregion
    }
}
