/*
 * Edits the PLC event rows of a configuration control and packs each row into one integer for the
 * device configuration. Type, logic and boolean buttons each open a DeepConfigOptions choice
 * dialog. The chosen index goes into a temp array, and the button text is set to a localized
 * label. Numeric text boxes are edited through a range-limited input whose limits depend on the
 * row's type button text. SavePLCConfig bit-packs the temp arrays and text box values into
 * m_PLCConfig, then reloads. Any edit made outside loading sets ConfigChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using JalreRo;
using GarsaRex.UserInput;
using GarsaRex.Globalization;
namespace GarsaRex
{
    public partial class DeepConfig : UserControl
    {
        private void SavePLCConfig()
        {
            try
            {
                // The loop bound comes from the boolean button list, and every other per-row array
                // is indexed with the same index. Because the try surrounds the whole loop, one
                // bad row stops the rows after it from being saved.
                for (int index = 0; index < btnPLCBoolean.Count; index++) {
                    // Bit layout of cfg: type1 in bits 0-2 (it is assigned without a mask), logic1
                    // in bit 3, type2 in bits 4-6, logic2 in bit 7, Num1 in bits 8-13, CM1 in bits
                    // 14-15, Num2 in bits 16-21, CM2 in bits 22-23 and boolean in bit 24. Example:
                    // type1=2, logic1=1, Num1=5, CM1=1 and all else 0 gives 2+8+1280+16384 =
                    // 17674.
                    m_JalreRo.m_PLCConfig[index].cfg = (int)(tempTypeIndex[index]);
                    m_JalreRo.m_PLCConfig[index].cfg |= (int)(tempPLCLogicIndex[index] << 3) & 8; 
                    m_JalreRo.m_PLCConfig[index].cfg |= (int)(tempType2Index[index] << 4) & 112; 
                    m_JalreRo.m_PLCConfig[index].cfg |= (int)(tempPLCLogic2Index[index] << 7) & 128; 
                    // int.Parse throws on empty or non-numeric text, which jumps to the catch. The
                    // mask keeps only the low 6 bits of an oversized value, so 70 is stored as 6.
                    m_JalreRo.m_PLCConfig[index].cfg |= (int)
                        (int.Parse(textPLCNum1[index].Text) << 8) & 16128;		// 6 bits
                    // Two bits hold 0 to 3, which matches the 0-3 range that PLC_GotFocus gives
                    // the non-number fields.
                    m_JalreRo.m_PLCConfig[index].cfg |= (int)(int.Parse(textPLCCM1[index].Text) << 14) & 49152; 
                    m_JalreRo.m_PLCConfig[index].cfg |= (int)
                        (int.Parse(textPLCNum2[index].Text) << 16) & 4128768;	// 6 bits
                    m_JalreRo.m_PLCConfig[index].cfg |= (int)
                        (int.Parse(textPLCCM2[index].Text) << 22) & 12582912;	// 2 bits
                    // Only the low bit of the boolean choice survives, at bit 24.
                    m_JalreRo.m_PLCConfig[index].cfg |= (int)(tempPLCBoolIndex[index] << 24) & 16777216;	// 1 bit
                    // Copies the text edited through PLC_OnInfoClick.
                    m_JalreRo.m_PLCConfig[index].info = strPLCInfo[index];
                }
            }
            catch {
                // Rows written before the exception keep their new cfg. The failing row may be
                // left partly packed.
                MsgBox.Show("SavePLCConfig() Error!");
            }
            // Runs whether or not the save succeeded, so the controls are rebuilt from
            // m_PLCConfig.
            LoadPLCConfig();
        }
        /// <summary>
        /// Update the controls on the PLC tab to reflect the real state of things
        /// </summary>
        private void PLC_UpdateControls()
        {
            // Sets every child control's Enabled first; the per-row rules below then narrow it.
            for (int index = 0; index < tabPLC.Controls.Count; index++) tabPLC.Controls[index].Enabled = bEnabled;
            for (int index = 0; index < btnPLCType1.Count; index++)			// type1 for the index
            {
                string strType = btnPLCType1[index].Text;
                btnPLCType1[index].BackColor = (bEnabled ? Color.WhiteSmoke : Color.Silver);
                // The PLC_TYPES label marks an unset type. Logic and number inputs are usable only
                // when a real type is shown.
                btnPLCLogic1[index].Enabled = (bEnabled && strType != Lang.GetString("PLC_TYPES"));
                btnPLCLogic1[index].BackColor = (bEnabled && strType != Lang.GetString("PLC_TYPES") ? Color.WhiteSmoke : Color.Silver);
                // Only the PLC_TYPES1 and PLC_TYPES2 labels use the CM field.
                textPLCCM1[index].Enabled = (bEnabled && (strType == Lang.GetString("PLC_TYPES1") || strType == Lang.GetString("PLC_TYPES2")));
                textPLCNum1[index].Enabled = (bEnabled && strType != Lang.GetString("PLC_TYPES"));
                string strType2 = btnPLCType2[index].Text;
                btnPLCType2[index].BackColor = (bEnabled ? Color.WhiteSmoke : Color.Silver);
                btnPLCLogic2[index].Enabled = (bEnabled && strType2 != Lang.GetString("PLC_TYPES"));
                btnPLCLogic2[index].BackColor = (bEnabled && strType2 != Lang.GetString("PLC_TYPES") ? Color.WhiteSmoke : Color.Silver);
                textPLCCM2[index].Enabled = (bEnabled && (strType2 == Lang.GetString("PLC_TYPES1") || strType2 == Lang.GetString("PLC_TYPES2")));
                textPLCNum2[index].Enabled = (bEnabled && strType2 != Lang.GetString("PLC_TYPES"));

                // "type2" applies to bottom fields only -- "type1" applies to top only.  so if both are "none", then the other buttons are disabled
                btnPLCBoolean[index].Enabled = (bEnabled && (strType != Lang.GetString("PLC_TYPES") || strType2 != Lang.GetString("PLC_TYPES")));
                btnPLCBoolean[index].BackColor = (bEnabled && (strType != Lang.GetString("PLC_TYPES") || strType2 != Lang.GetString("PLC_TYPES")) ? Color.WhiteSmoke : Color.Silver);
                btnPLCInfo[index].Enabled = (bEnabled && (strType != Lang.GetString("PLC_TYPES") || strType2 != Lang.GetString("PLC_TYPES")));
                btnPLCInfo[index].BackColor = (bEnabled && (strType != Lang.GetString("PLC_TYPES") || strType2 != Lang.GetString("PLC_TYPES")) ? Color.WhiteSmoke : Color.Silver);
            }
        }
        /// <summary>
        /// Returns the min and max values (and precision) for the given EditBox
        /// </summary>
        private void GetLimitsForNumField(Control field, ref float low, ref float high, ref int prec)
        {
            // If the field matches no number box, the limits come from row 0's first type button.
            // Ranges by label: TYPES1 gives 1-6, TYPES2 1-40, TYPES3 and TYPES6 1-16, TYPES4 1-14,
            // TYPES5 1-8, and any other text 0-1. All of these fit the 6-bit number slots.
            Button	btn = btnPLCType1[0];		//Default add in detection
            for (int index = 0; index < btnPLCType1.Count; index++) {
                // if the passed-in textbox (src num #) is the same one as the current (loop) iteration,
                // set the associated source type button to the btn variable
                
                //number to check
                if (field.Equals(textPLCNum1[index])){
                    // Top-row number boxes pair with the type1 button of the same index.
                    btn = btnPLCType1[index];
                    break;
                }
                if (field.Equals(textPLCNum2[index])){
                    // Bottom-row number boxes pair with the type2 button.
                    btn = btnPLCType2[index];
                    break;
                }
            }

            // retrieve min/max based on source type of that loop iteration
            if (btn.Text == Lang.GetString("PLC_TYPES1")) { low = 1f; high = 6f; prec = 0; }
            else if (btn.Text == Lang.GetString("PLC_TYPES2")) { low = 1f; high = 40f; prec = 0; }
            else if (btn.Text == Lang.GetString("PLC_TYPES3")) { low = 1f; high = 16f; prec = 0; }
            else if (btn.Text == Lang.GetString("PLC_TYPES4")) { low = 1f; high = 14f; prec = 0; }
            else if (btn.Text == Lang.GetString("PLC_TYPES5")) { low = 1f; high = 8f; prec = 0; }
            else if (btn.Text == Lang.GetString("PLC_TYPES6")) { low = 1f; high = 16f; prec = 0; }
            else { low = 0f; high = 1f; prec = 0; }
        }
        /// <summary>
        /// Got Focus event handler for the numeric input fields on the PLC tab
        /// </summary>
        private void PLC_GotFocus(System.Object sender, System.EventArgs e)
        {
            // While the input is open, m_LastFocusControl equals the sender, so a repeated focus
            // event from the same box is ignored.
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = (Control)sender;
                TextBox tb= (TextBox)m_LastFocusControl;
                float low = 0f, high = 0f;
                int prec = 0;

                // Only boxes named this way get type-dependent limits. Every other box falls back
                // to 0-3.
                if (tb.Name.StartsWith("textSrc1Num") || tb.Name.StartsWith("textSrc2Num"))
                {
                    GetLimitsForNumField((Control)sender, ref low, ref high, ref prec);
                }
                else
                {
                    high = 3f; low = 0f; prec = 0;
                }
                (tb.Parent).Focus();
                // Focus has already moved to the parent. ConfigChanged is set only when the input
                // reports a change.
                if (Input.GetNumericInput(low, high, prec, (Control)sender, m_JalreRo))
                {
                    ConfigChanged = true;
                }
                // Clearing the field lets the next focus on the same box open the input again.
                m_LastFocusControl = null;
            }
        }
        /// <summary>
        /// On-Click event handler for the PLC Info button
        /// </summary>
        private void PLC_OnInfoClick(System.Object sender, System.EventArgs e)
        {
            // The button's Tag holds the zero-based row index.
            Button btnControl = (Button)sender;
            int iIndex = 0;
            // A missing or non-numeric Tag throws here, and the click is ignored.
            try
            { iIndex = Int32.Parse(btnControl.Tag.ToString()); }
            catch { return; }
            // The title numbers rows from 1, so Tag 0 gives "PLC Event 1".
            string stitle = "PLC Event " + Convert.ToString(iIndex + 1);
            InfoPanel ifoEdit = new InfoPanel(btnControl, strPLCInfo[iIndex], stitle);
            if (ifoEdit.ShowDialog() == DialogResult.OK) {
                // The text is kept only in strPLCInfo until SavePLCConfig copies it into
                // m_PLCConfig.
                strPLCInfo[iIndex] = ifoEdit.textInfo.Text;
                ConfigChanged = true;
            }
            // Disposed after any result, whether OK or cancel.
            ifoEdit.Dispose();
        }
        /// <summary>
        /// On-Click event handler for the various types buttons on the PLC tab
        /// </summary>
        private void PLC_OnTypeChangeClick(System.Object sender, System.EventArgs e)
        {
            string		sCFG = "PLC_TYPE";
            DeepConfigOptions dcf = new DeepConfigOptions(m_MainForm);
            Button		btnTrig = sender as Button;
            // The button's current text is passed so the dialog can start from the present choice.
            dcf.SetupOptions(sCFG, false, false, 1, btnTrig.Text, false, false);
            if (dcf.ShowDialog() == DialogResult.OK)
            {
                // The character at position 6 of the button name picks the row. "1" gives row 0
                // (type1), and any other digit goes to type2.
                int row = (Int32.Parse(btnTrig.Name.Substring(6, 1)) - 1);
                if (row == 0)			//type1 combo
                {
                    // The name from position 11 on is the 1-based column number. For example, "3"
                    // gives index 2.
                    int indx = (Int32.Parse(btnTrig.Name.Substring(11)) - 1);
                    plcTypeIndex = dcf.SetConfigSender(sCFG);
                    tempTypeIndex[indx] = plcTypeIndex;
                }
                else			//type2 combo
                {
                    int indx = (Int32.Parse(btnTrig.Name.Substring(11)) - 1);
                    plcType2Index = dcf.SetConfigSender(sCFG);
                    tempType2Index[indx] = plcType2Index;
                }

                // Maps the chosen index back to a label. 0 or any value outside 1-6 shows
                // PLC_TYPES, which PLC_UpdateControls treats as unset.
                switch (dcf.SetConfigSender(sCFG))
                {
                    case 1: btnTrig.Text = Lang.GetString("PLC_TYPES1"); break;
                    case 2: btnTrig.Text = Lang.GetString("PLC_TYPES2"); break;
                    case 3: btnTrig.Text = Lang.GetString("PLC_TYPES3"); break;
                    case 4: btnTrig.Text = Lang.GetString("PLC_TYPES4"); break;
                    case 5: btnTrig.Text = Lang.GetString("PLC_TYPES5"); break;
                    case 6: btnTrig.Text = Lang.GetString("PLC_TYPES6"); break;
                    default: btnTrig.Text = Lang.GetString("PLC_TYPES"); break;
                }
            }
            dcf.Dispose();
            // While loading, programmatic clicks update the text and temp arrays but skip the
            // enable refresh and do not set ConfigChanged.
            if (plc_bLoading) return;
            PLC_UpdateControls();
            ConfigChanged = true;
        }
        private void PLC_OnTabSelect()
        {
            PLC_UpdateControls();
        }
        /// <summary>
        /// Convert 0/1 to Normal/Invert
        /// </summary>
        private void PLC_OnLogicChangedClick(System.Object sender, System.EventArgs e)
        {
            string		sCFG = "PLC_LOGIC";
            DeepConfigOptions dcf = new DeepConfigOptions(m_MainForm);
            // Logic and boolean dialogs use this fixed size.
            dcf.Size = new Size(380,338);
            Button		btnTrig = sender as Button;
            // Same row rule as the type buttons, but here the column number starts at position 12
            // of the name.
            int row = (Int32.Parse(btnTrig.Name.Substring(6, 1)) - 1);
            int row2 = (Int32.Parse(btnTrig.Name.Substring(12)) - 1);
            int indx = (Int32.Parse(btnTrig.Name.Substring(12)) - 1);
            // The zero-based column is passed where the type dialog passes 1.
            dcf.SetupOptions(sCFG, false, false, row2, btnTrig.Text, false, false);
            if (dcf.ShowDialog() == DialogResult.OK)
            {
                if (row == 0)	{        //logic1
                        
                    plcLogicIndex = dcf.SetConfigSender(sCFG);
                    tempPLCLogicIndex[indx] = plcLogicIndex;
                    }
                else {			//logic2
                    plcLogic2Index = dcf.SetConfigSender(sCFG);
                    tempPLCLogic2Index[indx] = plcLogic2Index;
                    }
                // Only index 1 shows PLC_LOGIC1. Every other value shows PLC_LOGIC, while the raw
                // index is still stored for saving.
                switch (dcf.SetConfigSender(sCFG))
                {
                    default: btnTrig.Text = Lang.GetString("PLC_LOGIC"); break;
                    case 1: btnTrig.Text = Lang.GetString("PLC_LOGIC1"); break;
                }
            }
            dcf.Dispose();
            if (plc_bLoading) return;
            PLC_UpdateControls();
            ConfigChanged = true;
        }
        /// <summary>
        /// Convert 0/1 to Normal/Invert
        /// </summary>
        private void PLC_OnBooleanChangedClick(System.Object sender, System.EventArgs e)
        {
            string		sCFG = "PLC_BOOL";
            DeepConfigOptions dcf = new DeepConfigOptions(m_MainForm);
            dcf.Size = new Size(380, 338);           
            Button		btnTrig = sender as Button;
            // The column number starts at position 10 of the name. A boolean button belongs to one
            // column, not to a row.
            int indx = (Int32.Parse(btnTrig.Name.Substring(10)) - 1);
            dcf.SetupOptions(sCFG, false, false, indx, "!", false, false);
            if (dcf.ShowDialog() == DialogResult.OK)
            {
                    plcBoolIndex = dcf.SetConfigSender(sCFG);
                    tempPLCBoolIndex[indx] = plcBoolIndex;
                // Index 1 shows PLC_BOOLEAN1 and any other value shows PLC_BOOLEAN. SavePLCConfig
                // keeps only bit 0 of the stored value.
                switch (plcBoolIndex)
                {
                    default: btnTrig.Text = Lang.GetString("PLC_BOOLEAN"); break;
                    case 1: btnTrig.Text = Lang.GetString("PLC_BOOLEAN1"); break;
                }
            }
            dcf.Dispose();
            if (plc_bLoading) return;
            PLC_UpdateControls();
            ConfigChanged = true;
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
              // The component container is released only on an explicit Dispose, not during
              // finalization.
              if (disposing)
              {
                if (components != null)
                {
                    components.Dispose();
                }
              }
            // Always runs, so the base control frees its own resources in both cases.
            base.Dispose(disposing);
        }
        #endregion
    }
}
