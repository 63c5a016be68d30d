/*
 * Edits the input settings of the deep-configuration control one page at a time, and fills the PLC
 * switch module rows from stored settings. Clicks on type, logic and note buttons open a dialog.
 * The choice is recorded in per-row temp arrays (the first module of a page uses the tempDI*Index
 * arrays, the second the tempDI*2Index arrays), and the button is relabelled. DI_SavePageData then
 * packs those temp arrays into di_config or trans_config and into the di_Logic or trans_Logic
 * bytes of the two modules on the page chosen by m_nCMPage. Handlers do nothing while di_bLoading
 * is set, and accepted edits raise ConfigChanged. InitPLCTab must build the PLC control lists
 * before LoadPLCConfig decodes each packed cfg word into them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for DeepConfig
	/// </summary>
    public partial class DeepConfig : UserControl
    {
        #region 干接点
        /// <summary>
        /// Writes the two modules of the current page back from the temp arrays. Page values below
        /// 2 are dry-contact pages holding modules i + page*2, so page 1 holds modules 2 and 3.
        /// Higher pages are transducer pages holding trans entries i + (page-2)*2, so page 3 holds
        /// entries 2 and 3.
        /// </summary>
        private void DI_SavePageData()
        {
            // Each page shows two modules; i is the module's place on the page and picks which set
            // of temp arrays it reads.
            for (int i = 0; i < 2; i++)
            {
                if (m_nCMPage < 2)
                {
                    // The logic byte is cleared before the bits are ORed in below; without this, a
                    // bit set by an earlier save would stay set after the input was switched back
                    // to 0.
                    di_Logic[i + m_nCMPage * 2] = 0;
                    // A module not reported by IsCMX stores all six inputs; for a module it
                    // reports, only inputs 0 and 1 are kept and slots 2 to 5 are zeroed.
                    if (!m_MainForm.m_TickLoop.TBus.IsCMX((byte)(i + m_nCMPage * 2)))
                    {
                        di_config[i + m_nCMPage * 2][0].type = (byte)DI_TranslateFromComboIdx(i, 0);
                        di_config[i + m_nCMPage * 2][1].type = (byte)DI_TranslateFromComboIdx(i, 1);
                        di_config[i + m_nCMPage * 2][2].type = (byte)DI_TranslateFromComboIdx(i, 2);
                        di_config[i + m_nCMPage * 2][3].type = (byte)DI_TranslateFromComboIdx(i, 3);
                        di_config[i + m_nCMPage * 2][4].type = (byte)DI_TranslateFromComboIdx(i, 4);
                        di_config[i + m_nCMPage * 2][5].type = (byte)DI_TranslateFromComboIdx(i, 5);

                        // The branch on i assigns every type slot again, so the value each slot
                        // ends with comes from the temp array of this module's row.
                        if (i >= 1)
                        {
                            di_config[i + m_nCMPage * 2][0].type = (byte)tempDIType2Index[0];
                            di_config[i + m_nCMPage * 2][1].type = (byte)tempDIType2Index[1];
                            di_config[i + m_nCMPage * 2][2].type = (byte)tempDIType2Index[2];
                            di_config[i + m_nCMPage * 2][3].type = (byte)tempDIType2Index[3];
                            di_config[i + m_nCMPage * 2][4].type = (byte)tempDIType2Index[4];
                            di_config[i + m_nCMPage * 2][5].type = (byte)tempDIType2Index[5];

                            // Inputs 0 to 3 take one bit each: the logic index is ORed in
                            // unchanged at bit n, bits 0 to 3.
                            di_Logic[i + m_nCMPage * 2] |= (byte)(tempDILogic2Index[0]);
                            di_Logic[i + m_nCMPage * 2] |= (byte)(tempDILogic2Index[1] << 1);
                            di_Logic[i + m_nCMPage * 2] |= (byte)(tempDILogic2Index[2] << 2);
                            di_Logic[i + m_nCMPage * 2] |= (byte)(tempDILogic2Index[3] << 3);
                            // Inputs 4 and 5 carry four logic values. The low bit of the index
                            // goes to bit 4 or 5, and a flag for values above 1 goes to bit 6 or
                            // 7. Example: index 3 on input 4 gives 3 % 2 = 1 into bit 4 and 1 into
                            // bit 6, 0x50; index 2 sets only bit 6, 0x40. Values 2 and 3 are the
                            // two edge choices labelled in DI_OnLogicChangedClick.
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogic2Index[4] % 2) << 4);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogic2Index[4] > 1 ? 1 : 0) << 6);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogic2Index[5] % 2) << 5);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogic2Index[5] > 1 ? 1 : 0) << 7);
                        }
                        else
                        {
                            // The first module of the page reads the first-row temp arrays, with
                            // the same bit layout as the second module above.
                            di_config[i + m_nCMPage * 2][0].type = (byte)tempDITypeIndex[0];
                            di_config[i + m_nCMPage * 2][1].type = (byte)tempDITypeIndex[1];
                            di_config[i + m_nCMPage * 2][2].type = (byte)tempDITypeIndex[2];
                            di_config[i + m_nCMPage * 2][3].type = (byte)tempDITypeIndex[3];
                            di_config[i + m_nCMPage * 2][4].type = (byte)tempDITypeIndex[4];
                            di_config[i + m_nCMPage * 2][5].type = (byte)tempDITypeIndex[5];

                            di_Logic[i + m_nCMPage * 2] |= (byte)(tempDILogicIndex[0]);
                            di_Logic[i + m_nCMPage * 2] |= (byte)(tempDILogicIndex[1] << 1);
                            di_Logic[i + m_nCMPage * 2] |= (byte)(tempDILogicIndex[2] << 2);
                            di_Logic[i + m_nCMPage * 2] |= (byte)(tempDILogicIndex[3] << 3);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogicIndex[4] % 2) << 4);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogicIndex[4] > 1 ? 1 : 0) << 6);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogicIndex[5] % 2) << 5);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogicIndex[5] > 1 ? 1 : 0) << 7);
                        }
                    }
                    else
                    {
                        // Modules reported by IsCMX keep only inputs 0 and 1; slots 2 to 5 are
                        // forced to 0 whatever the temp arrays hold.
                        di_config[i + m_nCMPage * 2][0].type = (byte)tempDITypeIndex[0];
                        di_config[i + m_nCMPage * 2][1].type = (byte)tempDITypeIndex[1];
                        di_config[i + m_nCMPage * 2][2].type = 0;
                        di_config[i + m_nCMPage * 2][3].type = 0;
                        di_config[i + m_nCMPage * 2][4].type = 0;
                        di_config[i + m_nCMPage * 2][5].type = 0;
                        if (i >= 1)
                        {
                            di_config[i + m_nCMPage * 2][0].type = (byte)tempDIType2Index[0];
                            di_config[i + m_nCMPage * 2][1].type = (byte)tempDIType2Index[1];
                            di_config[i + m_nCMPage * 2][2].type = 0;
                            di_config[i + m_nCMPage * 2][3].type = 0;
                            di_config[i + m_nCMPage * 2][4].type = 0;
                            di_config[i + m_nCMPage * 2][5].type = 0;

                            // On these modules inputs 0 and 1 are packed into the positions that
                            // inputs 4 and 5 use on six-input modules: level in bits 4 and 5, edge
                            // flag in bits 6 and 7. Bits 0 to 3 stay 0. Example:
                            // tempDILogic2Index[1] = 2 sets only bit 7, 0x80.
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogic2Index[0] % 2) << 4);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogic2Index[0] > 1 ? 1 : 0) << 6);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogic2Index[1] % 2) << 5);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogic2Index[1] > 1 ? 1 : 0) << 7);
                        }
                        else
                        {
                            di_config[i + m_nCMPage * 2][0].type = (byte)tempDITypeIndex[0];
                            di_config[i + m_nCMPage * 2][1].type = (byte)tempDITypeIndex[1];
                            di_config[i + m_nCMPage * 2][2].type = 0;
                            di_config[i + m_nCMPage * 2][3].type = 0;
                            di_config[i + m_nCMPage * 2][4].type = 0;
                            di_config[i + m_nCMPage * 2][5].type = 0;

                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogicIndex[0] % 2) << 4);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogicIndex[0] > 1 ? 1 : 0) << 6);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogicIndex[1] % 2) << 5);
                            di_Logic[i + m_nCMPage * 2] |= (byte)((tempDILogicIndex[1] > 1 ? 1 : 0) << 7);
                        }
                    }
                }
                else
                {
                    // Transducer pages map to trans entries counted from page 2. Each entry has
                    // eight inputs, and its logic byte is rebuilt from 0 for the same reason as
                    // di_Logic.
                    trans_Logic[i + (m_nCMPage - 2) * 2] = 0;
                    trans_config[i + (m_nCMPage - 2) * 2][0].type = (byte)tempDITypeIndex[0];
                    trans_config[i + (m_nCMPage - 2) * 2][1].type = (byte)tempDITypeIndex[1];
                    trans_config[i + (m_nCMPage - 2) * 2][2].type = (byte)tempDITypeIndex[2];
                    trans_config[i + (m_nCMPage - 2) * 2][3].type = (byte)tempDITypeIndex[3];
                    trans_config[i + (m_nCMPage - 2) * 2][4].type = (byte)tempDITypeIndex[4];
                    trans_config[i + (m_nCMPage - 2) * 2][5].type = (byte)tempDITypeIndex[5];
                    trans_config[i + (m_nCMPage - 2) * 2][6].type = (byte)tempDITypeIndex[6];
                    trans_config[i + (m_nCMPage - 2) * 2][7].type = (byte)tempDITypeIndex[7];
                    if (i >= 1)
                    {
                        trans_config[i + (m_nCMPage - 2) * 2][0].type = (byte)tempDIType2Index[0];
                        trans_config[i + (m_nCMPage - 2) * 2][1].type = (byte)tempDIType2Index[1];
                        trans_config[i + (m_nCMPage - 2) * 2][2].type = (byte)tempDIType2Index[2];
                        trans_config[i + (m_nCMPage - 2) * 2][3].type = (byte)tempDIType2Index[3];
                        trans_config[i + (m_nCMPage - 2) * 2][4].type = (byte)tempDIType2Index[4];
                        trans_config[i + (m_nCMPage - 2) * 2][5].type = (byte)tempDIType2Index[5];
                        trans_config[i + (m_nCMPage - 2) * 2][6].type = (byte)tempDIType2Index[6];
                        trans_config[i + (m_nCMPage - 2) * 2][7].type = (byte)tempDIType2Index[7];

                        // Transducer inputs have no edge flag: each input's logic index is shifted
                        // straight into bit n, so input 7 with index 1 sets 0x80.
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogic2Index[0]);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogic2Index[1] << 1);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogic2Index[2] << 2);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogic2Index[3] << 3);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogic2Index[4] << 4);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogic2Index[5] << 5);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogic2Index[6] << 6);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogic2Index[7] << 7);
                    }
                    else
                    {
                        // The first module of a transducer page reads the first-row temp arrays,
                        // with the same one-bit-per-input layout.
                        trans_config[i + (m_nCMPage - 2) * 2][0].type = (byte)tempDITypeIndex[0];
                        trans_config[i + (m_nCMPage - 2) * 2][1].type = (byte)tempDITypeIndex[1];
                        trans_config[i + (m_nCMPage - 2) * 2][2].type = (byte)tempDITypeIndex[2];
                        trans_config[i + (m_nCMPage - 2) * 2][3].type = (byte)tempDITypeIndex[3];
                        trans_config[i + (m_nCMPage - 2) * 2][4].type = (byte)tempDITypeIndex[4];
                        trans_config[i + (m_nCMPage - 2) * 2][5].type = (byte)tempDITypeIndex[5];
                        trans_config[i + (m_nCMPage - 2) * 2][6].type = (byte)tempDITypeIndex[6];
                        trans_config[i + (m_nCMPage - 2) * 2][7].type = (byte)tempDITypeIndex[7];
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogicIndex[0]);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogicIndex[1] << 1);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogicIndex[2] << 2);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogicIndex[3] << 3);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogicIndex[4] << 4);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogicIndex[5] << 5);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogicIndex[6] << 6);
                        trans_Logic[i + (m_nCMPage - 2) * 2] |= (byte)(tempDILogicIndex[7] << 7);
                    }
                }
            }
        }
        /// <summary>
        /// The cm argument plays no part; the result is always the first-row type index of input i,
        /// tempDITypeIndex[i].
        /// </summary>
        private int DI_TranslateFromComboIdx(int cm, int i)
        {
            return (tempDITypeIndex[i]);
        }

        /// <summary>
        /// Sets m_nCMPage from the checked radio button, falling through to the last transducer
        /// page when none of the first three is checked. It then shows or hides input rows 6 and up
        /// before DI_LoadPageData runs.
        /// </summary>
        void DI_OnSwitchCM(object sender, EventArgs e)
        {
            if (this.di_radioCM01.Checked)
            { m_nCMPage = (int)CMPages.CM0_1CONFIG; }
            else if (this.di_radioCM23.Checked)
            { m_nCMPage = (int)CMPages.CM2_3CONFIG; }
            else if (this.di_radioTrans01.Checked)
            { m_nCMPage = (int)CMPages.XDCR1_X2CONFIG; }
            else
            { m_nCMPage = (int)CMPages.XDCR3_X4CONFIG; }

            for (int cmIdx = 0; cmIdx < 2; cmIdx++)
            {
                // Dry-contact pages use six inputs per module and transducer pages eight, so only
                // rows 6 to di_btnType1.Count - 1 change. di_btnInfo and di_lblInput are indexed
                // by module and then input, while the type and logic buttons have one list per
                // module row.
                for (int i = 6; i < di_btnType1.Count; i++)
                {
                    if (m_nCMPage < 2)
                    {
                        di_btnInfo[cmIdx][i].Hide();
                        di_lblInput[cmIdx][i].Hide();
                        di_btnType1[i].Hide();
                        di_btnType2[i].Hide();
                        di_btnLogic1[i].Hide();
                        di_btnLogic2[i].Hide();
                    }
                    else
                    {
                        di_btnInfo[cmIdx][i].Show();
                        di_lblInput[cmIdx][i].Show();
                        di_btnType1[i].Show();
                        di_btnType2[i].Show();
                        di_btnLogic1[i].Show();
                        di_btnLogic2[i].Show();
                    }
                }
            }
            DI_LoadPageData();
        }

        /// <summary>
        /// Selection changes fired while di_bLoading is set come from controls being filled. They
        /// neither save the page nor mark the configuration as changed.
        /// </summary>
        void DI_OnSelChanged(object sender, EventArgs e)
        {
            if (di_bLoading == true) return;
            DI_SavePageData();
            ConfigChanged = true;
        }

        /// <summary>
        /// Opens the logic dialog for one input button, stores the chosen value in the temp logic
        /// array of that button's row, relabels the button and then saves the page.
        /// </summary>
        void DI_OnLogicChangedClick(object sender, System.EventArgs e)
        {
            string strSender;

            Button btn = sender as Button;
            // The button name carries the 1-based input number from character 18 on, so a name
            // ending in 5 gives index 4; a non-numeric tail makes int.Parse throw. Both variables
            // hold the same value; the first serves the first row and the second the second row.
            int btnIdx = (int.Parse(btn.Name.Substring(18))) - 1;
            int btn2Idx = int.Parse(btn.Name.Substring(18)) - 1;

            // On dry-contact pages, inputs 4 and 5 are the only ones whose packed encoding keeps
            // values above 1, the edge choices. So they open the dialog with the DI_LOGIC2 option
            // set, while all other inputs and every transducer input use DI_LOGIC.
            if (m_nCMPage < 2)
            { if (btnIdx >= 4 || btn2Idx >= 4) strSender = "DI_LOGIC2"; else strSender = "DI_LOGIC"; }
            else
            { strSender = "DI_LOGIC"; }

            DeepConfigOptions deepConfigDlg = new DeepConfigOptions(m_MainForm);
            deepConfigDlg.Size = new Size(380, 338);
            deepConfigDlg.Text = Lang.GetString("lblLogic");
            deepConfigDlg.SetupOptions(strSender, false, false, 1, btn.Text, false, false);

            if (deepConfigDlg.ShowDialog() == DialogResult.OK)
            {
                // Character 12 of the name is the row digit: 1 selects the first module's
                // tempDILogicIndex, 2 the second module's tempDILogic2Index.
                int logOneOrTwo = int.Parse(btn.Name.Substring(12, 1)) - 1;
                if (logOneOrTwo == 0)
                {
                    di_LogicIndex = deepConfigDlg.SetConfigSender(strSender);

                    // Matching i against btnIdx stores the value only when the index lies within
                    // the button list. A name with an out-of-range number leaves the temp array
                    // unchanged instead of throwing.
                    for (int i = 0; i < di_btnLogic1.Count; i++)
                    {
                        if (i == btnIdx)
                        {
                            tempDILogicIndex[i] = di_LogicIndex;
                        }
                    }
                }
                else
                {
                    di_Logic2Index = deepConfigDlg.SetConfigSender(strSender);

                    for (int i = 0; i < di_btnLogic2.Count; i++)
                    {
                        if (i == btn2Idx)
                        {
                            tempDILogic2Index[i] = di_Logic2Index;
                        }
                    }
                }
                // The label follows the logic value: 0 or any unlisted value shows DI_LOGIC0, 1
                // shows DI_LOGIC1, 2 a minus edge and 3 a plus edge.
                switch (deepConfigDlg.SetConfigSender(strSender))
                {
                    case 0: default: btn.Text = Lang.GetString("DI_LOGIC0"); break;
                    case 1: btn.Text = Lang.GetString("DI_LOGIC1"); break;
                    case 2: btn.Text = "- " + Lang.GetString("EDGE"); break;
                    case 3: btn.Text = "+ " + Lang.GetString("EDGE"); break;
                }
            }
            deepConfigDlg.Dispose();
            // This part runs whether or not the dialog was accepted, so after every logic click
            // the page is rebuilt from the temp arrays, except while loading.
            if (di_bLoading == true) return;
            DI_SavePageData();
            ConfigChanged = true;
        }

        /// <summary>
        /// Opens the type dialog for one input button, records the chosen type in the temp type
        /// array of that button's row and relabels the button.
        /// </summary>
        void DI_OnTypeChangeClick(object sender, System.EventArgs e)
        {
            string strSender = "DI_TYPE";

            DeepConfigOptions deepConfigDlg = new DeepConfigOptions(m_MainForm);
            deepConfigDlg.Text = Lang.GetString("lblType1");

            Button btn = sender as Button;
            deepConfigDlg.SetupOptions(strSender, false, false, 1, btn.Text, false, false);

            if (deepConfigDlg.ShowDialog() == DialogResult.OK)
            {
                // Character 12 of the name selects the row, 1 or 2. The 1-based input number
                // starts at character 17, one place earlier than in logic button names.
                int typeOneOrTwo = int.Parse(btn.Name.Substring(12, 1)) - 1;

                if (typeOneOrTwo == 0)
                {
                    int btnIdx = (int.Parse((btn.Name.Substring(17)))) - 1;

                    di_TypeIndex = deepConfigDlg.SetConfigSender(strSender);
                    // The first row's value is written by index directly, so an index beyond
                    // tempDITypeIndex throws. The second row below is bounded by the count of
                    // di_btnType2 instead.
                    tempDITypeIndex[btnIdx] = di_TypeIndex;
                }
                else
                {
                    int btnIdx = (int.Parse((btn.Name.Substring(17)))) - 1;

                    di_Type2Index = deepConfigDlg.SetConfigSender(strSender);

                    for (int i = 0; i < di_btnType2.Count; i++)
                    {
                        if (i == btnIdx)
                        {
                            tempDIType2Index[i] = di_Type2Index;
                        }
                    }
                }
                // Types 0 to 20 each have their own DI_TYPES label; any other value shows the
                // DI_TYPES0 label.
                switch (deepConfigDlg.SetConfigSender(strSender))
                {
                    case 0: default: btn.Text = Lang.GetString("DI_TYPES0"); break;
                    case 1: btn.Text = Lang.GetString("DI_TYPES1"); break;
                    case 2: btn.Text = Lang.GetString("DI_TYPES2"); break;
                    case 3: btn.Text = Lang.GetString("DI_TYPES3"); break;
                    case 4: btn.Text = Lang.GetString("DI_TYPES4"); break;
                    case 5: btn.Text = Lang.GetString("DI_TYPES5"); break;
                    case 6: btn.Text = Lang.GetString("DI_TYPES6"); break;
                    case 7: btn.Text = Lang.GetString("DI_TYPES7"); break;
                    case 8: btn.Text = Lang.GetString("DI_TYPES8"); break;
                    case 9: btn.Text = Lang.GetString("DI_TYPES9"); break;
                    case 10: btn.Text = Lang.GetString("DI_TYPES10"); break;
                    case 11: btn.Text = Lang.GetString("DI_TYPES11"); break;
                    case 12: btn.Text = Lang.GetString("DI_TYPES12"); break;
                    case 13: btn.Text = Lang.GetString("DI_TYPES13"); break;
                    case 14: btn.Text = Lang.GetString("DI_TYPES14"); break;
                    case 15: btn.Text = Lang.GetString("DI_TYPES15"); break;
                    case 16: btn.Text = Lang.GetString("DI_TYPES16"); break;
                    case 17: btn.Text = Lang.GetString("DI_TYPES17"); break;
                    case 18: btn.Text = Lang.GetString("DI_TYPES18"); break;
                    case 19: btn.Text = Lang.GetString("DI_TYPES19"); break;
                    case 20: btn.Text = Lang.GetString("DI_TYPES20"); break;
                }


            }
            deepConfigDlg.Dispose();
            // Unlike the logic handler, this does not call DI_SavePageData, so a new type stays in
            // the temp arrays until the page is next saved.
            if (di_bLoading == true) return;
            ConfigChanged = true;
        }

        /// <summary>
        /// Opens the note editor for one input, finding the input from the button's Tag and the
        /// current page. The text is written back only when the editor returns OK.
        /// </summary>
        void DI_OnInfo(object sender, EventArgs e)
        {
            int cmIdx, diIdx;

            Button btn = (Button)sender;

            int nBtnIdx;
            // A Tag that is null or not a number ends the handler silently.
            try
            {
                nBtnIdx = int.Parse(btn.Tag.ToString());
            }
            catch
            {
                return;
            }

            // Tags below 10 address the first module of the page and tags from 10 up the second,
            // with the input index in the units. Example: on page 1, tag 13 gives module 3, input
            // index 3; on page 2, tag 12 gives module 5, input index 2.
            if (nBtnIdx < 10)
            {
                cmIdx = m_nCMPage * 2;
                diIdx = nBtnIdx;
            }
            else
            {
                cmIdx = m_nCMPage * 2 + 1;
                diIdx = nBtnIdx - 10;
            }

            InfoPanel info;
            string caption;
            // Module numbers 0 to 3 are dry-contact entries in di_config; 4 and up are transducer
            // entries, offset by 4 into trans_config, so module 5 uses trans_config[1]. The
            // caption shows the module number counted within its kind and the 1-based input
            // number.
            if (cmIdx < 4)
            {
                caption = string.Format(Lang.GetString("DI_CM_CAPTION"), cmIdx, diIdx + 1);
                info = new InfoPanel(btn, di_config[cmIdx][diIdx].info, caption);
            }
            else
            {
                caption = string.Format(Lang.GetString("DI_XDCR_CAPTION"), cmIdx - 4, diIdx + 1);
                info = new InfoPanel(btn, trans_config[cmIdx - 4][diIdx].info, caption);
            }


            if (info.ShowDialog() == DialogResult.OK)
            {
                if (cmIdx < 4)
                {
                    di_config[cmIdx][diIdx].info = info.textInfo.Text;
                }
                else
                {
                    trans_config[cmIdx - 4][diIdx].info = info.textInfo.Text;
                }
                ConfigChanged = true;
            }
            // The panel is disposed on both OK and cancel, after its text has been read.
            info.Dispose();
        }

        void DI_OnTabSelect()
        {
        }
        #endregion
        #region PLC开关模块
        /// <summary>
        /// Collects the designer's PLC controls into lists so that index i in every list refers to
        /// the same PLC row, 0 to 7. LoadPLCConfig loops up to btnPLCBoolean.Count and indexes all
        /// lists with the same i, so this must run first and only once; a second call would append
        /// another copy of every control.
        /// </summary>
        private void InitPLCTab()
        {
            plc_bLoading = false;
            btnPLCType1.Add(btnSrc1Type1);
            btnPLCType1.Add(btnSrc1Type2);
            btnPLCType1.Add(btnSrc1Type3);
            btnPLCType1.Add(btnSrc1Type4);
            btnPLCType1.Add(btnSrc1Type5);
            btnPLCType1.Add(btnSrc1Type6);
            btnPLCType1.Add(btnSrc1Type7);
            btnPLCType1.Add(btnSrc1Type8);

            btnPLCType2.Add(btnSrc2Type1);
            btnPLCType2.Add(btnSrc2Type2);
            btnPLCType2.Add(btnSrc2Type3);
            btnPLCType2.Add(btnSrc2Type4);
            btnPLCType2.Add(btnSrc2Type5);
            btnPLCType2.Add(btnSrc2Type6);
            btnPLCType2.Add(btnSrc2Type7);
            btnPLCType2.Add(btnSrc2Type8);

            btnPLCLogic1.Add(btnSrc1Logic1);
            btnPLCLogic1.Add(btnSrc1Logic2);
            btnPLCLogic1.Add(btnSrc1Logic3);
            btnPLCLogic1.Add(btnSrc1Logic4);
            btnPLCLogic1.Add(btnSrc1Logic5);
            btnPLCLogic1.Add(btnSrc1Logic6);
            btnPLCLogic1.Add(btnSrc1Logic7);
            btnPLCLogic1.Add(btnSrc1Logic8);

            btnPLCLogic2.Add(btnSrc2Logic1);
            btnPLCLogic2.Add(btnSrc2Logic2);
            btnPLCLogic2.Add(btnSrc2Logic3);
            btnPLCLogic2.Add(btnSrc2Logic4);
            btnPLCLogic2.Add(btnSrc2Logic5);
            btnPLCLogic2.Add(btnSrc2Logic6);
            btnPLCLogic2.Add(btnSrc2Logic7);
            btnPLCLogic2.Add(btnSrc2Logic8);

            textPLCCM1.Add(textSrc1CM1);
            textPLCCM1.Add(textSrc1CM2);
            textPLCCM1.Add(textSrc1CM3);
            textPLCCM1.Add(textSrc1CM4);
            textPLCCM1.Add(textSrc1CM5);
            textPLCCM1.Add(textSrc1CM6);
            textPLCCM1.Add(textSrc1CM7);
            textPLCCM1.Add(textSrc1CM8);

            textPLCCM2.Add(textSrc2CM1);
            textPLCCM2.Add(textSrc2CM2);
            textPLCCM2.Add(textSrc2CM3);
            textPLCCM2.Add(textSrc2CM4);
            textPLCCM2.Add(textSrc2CM5);
            textPLCCM2.Add(textSrc2CM6);
            textPLCCM2.Add(textSrc2CM7);
            textPLCCM2.Add(textSrc2CM8);

            textPLCNum1.Add(textSrc1Num1);
            textPLCNum1.Add(textSrc1Num2);
            textPLCNum1.Add(textSrc1Num3);
            textPLCNum1.Add(textSrc1Num4);
            textPLCNum1.Add(textSrc1Num5);
            textPLCNum1.Add(textSrc1Num6);
            textPLCNum1.Add(textSrc1Num7);
            textPLCNum1.Add(textSrc1Num8);

            textPLCNum2.Add(textSrc2Num1);
            textPLCNum2.Add(textSrc2Num2);
            textPLCNum2.Add(textSrc2Num3);
            textPLCNum2.Add(textSrc2Num4);
            textPLCNum2.Add(textSrc2Num5);
            textPLCNum2.Add(textSrc2Num6);
            textPLCNum2.Add(textSrc2Num7);
            textPLCNum2.Add(textSrc2Num8);

            btnPLCBoolean.Add(btnBoolean1);
            btnPLCBoolean.Add(btnBoolean2);
            btnPLCBoolean.Add(btnBoolean3);
            btnPLCBoolean.Add(btnBoolean4);
            btnPLCBoolean.Add(btnBoolean5);
            btnPLCBoolean.Add(btnBoolean6);
            btnPLCBoolean.Add(btnBoolean7);
            btnPLCBoolean.Add(btnBoolean8);

            btnPLCInfo.Add(btn_Info1);
            btnPLCInfo.Add(btn_Info2);
            btnPLCInfo.Add(btn_Info3);
            btnPLCInfo.Add(btn_Info4);
            btnPLCInfo.Add(btn_Info5);
            btnPLCInfo.Add(btn_Info6);
            btnPLCInfo.Add(btn_Info7);
            btnPLCInfo.Add(btn_Info8);
        }
        /// <summary>
        /// Decodes each row's packed cfg word from m_JalreRo.m_PLCConfig into the temp index
        /// arrays, the row's button labels and text boxes, and copies its note into strPLCInfo. The
        /// loop runs for btnPLCBoolean.Count rows, so m_PLCConfig and the temp arrays need at least
        /// that many entries.
        /// </summary>
        private void LoadPLCConfig()
        {
            // The flag is raised while the controls are filled, as di_bLoading is for the input
            // pages, and cleared at the end.
            plc_bLoading = true;
            for (int i = 0; i < btnPLCBoolean.Count; i++)
            {
                // Bits 0-2 hold the first source type, bit 3 its logic, bits 4-6 the second source
                // type and bit 7 its logic. Bits 8-13 and 14-15 hold the first source's input and
                // module, bits 16-21 and 22-23 the second's, and bits 24-27 the boolean. Example:
                // 0x0103451A gives types 2 and 1, logic 1 and 0, input 5 on module 1, input 3 on
                // module 0, and boolean 1.
                tempTypeIndex[i] = ((m_JalreRo.m_PLCConfig[i].cfg) & 7);
                tempType2Index[i] = ((m_JalreRo.m_PLCConfig[i].cfg >> 4) & 7);

                tempPLCLogicIndex[i] = ((m_JalreRo.m_PLCConfig[i].cfg >> 3) & 1);
                tempPLCLogic2Index[i] = ((m_JalreRo.m_PLCConfig[i].cfg >> 7) & 1);

                tempPLCBoolIndex[i] = ((m_JalreRo.m_PLCConfig[i].cfg >> 24) & 15);

                // A type field of 7 has no case of its own and shows PLC_TYPES, the same as 0,
                // while tempTypeIndex keeps the 7.
                switch ((m_JalreRo.m_PLCConfig[i].cfg) & 7)
                {
                    case 0: default: btnPLCType1[i].Text = Lang.GetString("PLC_TYPES"); break;
                    case 1: btnPLCType1[i].Text = Lang.GetString("PLC_TYPES1"); break;
                    case 2: btnPLCType1[i].Text = Lang.GetString("PLC_TYPES2"); break;
                    case 3: btnPLCType1[i].Text = Lang.GetString("PLC_TYPES3"); break;
                    case 4: btnPLCType1[i].Text = Lang.GetString("PLC_TYPES4"); break;
                    case 5: btnPLCType1[i].Text = Lang.GetString("PLC_TYPES5"); break;
                    case 6: btnPLCType1[i].Text = Lang.GetString("PLC_TYPES6"); break;
                }
                switch ((m_JalreRo.m_PLCConfig[i].cfg >> 3) & 1)
                {
                    case 0: btnPLCLogic1[i].Text = Lang.GetString("PLC_LOGIC"); break;
                    case 1: btnPLCLogic1[i].Text = Lang.GetString("PLC_LOGIC1"); break;
                }
                switch ((m_JalreRo.m_PLCConfig[i].cfg >> 4) & 7)
                {
                    case 0: default: btnPLCType2[i].Text = Lang.GetString("PLC_TYPES"); break;
                    case 1: btnPLCType2[i].Text = Lang.GetString("PLC_TYPES1"); break;
                    case 2: btnPLCType2[i].Text = Lang.GetString("PLC_TYPES2"); break;
                    case 3: btnPLCType2[i].Text = Lang.GetString("PLC_TYPES3"); break;
                    case 4: btnPLCType2[i].Text = Lang.GetString("PLC_TYPES4"); break;
                    case 5: btnPLCType2[i].Text = Lang.GetString("PLC_TYPES5"); break;
                    case 6: btnPLCType2[i].Text = Lang.GetString("PLC_TYPES6"); break;
                }
                switch ((m_JalreRo.m_PLCConfig[i].cfg >> 7) & 1)
                {
                    case 0: btnPLCLogic2[i].Text = Lang.GetString("PLC_LOGIC"); break;
                    case 1: btnPLCLogic2[i].Text = Lang.GetString("PLC_LOGIC1"); break;
                }
                // By their mask widths, input numbers range from 0 to 63 and module numbers from 0
                // to 3; they are shown as plain decimal text.
                textPLCNum1[i].Text = ((m_JalreRo.m_PLCConfig[i].cfg >> 8) & 0x3F).ToString();
                textPLCCM1[i].Text = ((m_JalreRo.m_PLCConfig[i].cfg >> 14) & 3).ToString();
                textPLCNum2[i].Text = ((m_JalreRo.m_PLCConfig[i].cfg >> 16) & 0x3F).ToString();
                textPLCCM2[i].Text = ((m_JalreRo.m_PLCConfig[i].cfg >> 22) & 3).ToString();

                // Only boolean values 0 and 1 have their own labels; 2 to 15 show the PLC_BOOLEAN
                // text like 0, while tempPLCBoolIndex keeps the full value.
                switch ((m_JalreRo.m_PLCConfig[i].cfg >> 24) & 15)
                {
                    case 0: default: btnPLCBoolean[i].Text = Lang.GetString("PLC_BOOLEAN"); break;
                    case 1: btnPLCBoolean[i].Text = Lang.GetString("PLC_BOOLEAN1"); break;
                }

                // Notes are copied by row index, so strPLCInfo[i] belongs to the row shown by the
                // i-th controls.
                strPLCInfo[i] = m_JalreRo.m_PLCConfig[i].info;
            }
            plc_bLoading = false;
        }
        #endregion
    }
}
