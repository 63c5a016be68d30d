/*
 * Refreshes the DeepConfig control's digital-input page from configuration already held in memory,
 * writing a localized caption onto each type button and each logic button and keeping the shown
 * index in matching temp arrays. m_nCMPage picks the source: pages 0 and 1 read di_config and
 * di_Logic for two module slots each, and every other page value reads trans_config and
 * trans_Logic. Each page has two columns, with slot j = 0 feeding the ...1 controls and arrays and
 * slot j = 1 the ...2 ones. The di_bLoading flag is raised before any control changes and lowered
 * only after the last one.
 */
using System.Windows.Forms;
using System.Data;
using GarsaRex.Globalization;

namespace GarsaRex
{
    public partial class DeepConfig : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Apart from the IsCMX query on m_MainForm.m_TickLoop.TBus, every value comes from
        /// di_config, di_Logic, trans_config and trans_Logic, so those must already hold entries
        /// for the slot ids this page uses. Each caption is fetched again on every call, so calling
        /// this again after the language changes rewrites the buttons in the new language. The temp
        /// index arrays are left holding, per row and column, the index each button shows.
        /// </summary>
        public void DI_LoadPageData()
        {
            // Raised first so that it is already true while every Text and index below changes,
            // and cleared only at the very end, so any code that tests it sees the whole refill as
            // one loading phase.
            di_bLoading = true;

            // The key numbers in the captions match the slot ids the loop below computes for the
            // page: page 0 uses slots 0 and 1 and page 1 uses slots 2 and 3, one caption per
            // column.
            if (m_nCMPage == 0)
            {
                di_lblTitle1.Text = Lang.GetString("CONTROL_MOD0");
                di_lblTitle2.Text = Lang.GetString("CONTROL_MOD1");
            }
            else if (m_nCMPage == 1)
            {
                di_lblTitle1.Text = Lang.GetString("CONTROL_MOD2");
                di_lblTitle2.Text = Lang.GetString("CONTROL_MOD3");
            }
            else if (m_nCMPage == 2)
            {
                // Page 2 shows trans_config slots 0 and 1, matching the XDCR_0 and XDCR_1 keys.
                di_lblTitle1.Text = Lang.GetString("XDCR_0");
                di_lblTitle2.Text = Lang.GetString("XDCR_1");
            }
            else
            {
                // Every page value other than 0, 1 and 2 lands here, not only 3. The same values
                // also take the trans_config branch below, where page 3 maps to slots 2 and 3.
                di_lblTitle1.Text = Lang.GetString("XDCR_2");
                di_lblTitle2.Text = Lang.GetString("XDCR_3");
            }

            // Pages below 2 show six inputs per slot from di_config, while the else branch shows
            // eight per slot from trans_config. The button arrays and temp arrays therefore need
            // at least eight entries each.
            if (m_nCMPage < 2)
            {
                // j is the column: 0 fills di_btnType1, di_btnLogic1, tempDITypeIndex and
                // tempDILogicIndex, and 1 fills their ...2 counterparts.
                for (int j = 0; j < 2; j++)
                {
                    // i is the input row. Only rows 0 to 5 are written on these pages, so buttons
                    // 6 and 7 keep whatever text an earlier trans_config page left on them.
                    for (int i = 0; i < 6; i++)
                    {
                        // The slot id is the column plus two per page. For example, page 1 with
                        // column 1 gives 1 + 1 * 2 = 3, so pages 0 and 1 together cover slots 0 to
                        // 3.
                        byte tempid = (byte)(j + m_nCMPage * 2);

                        // When IsCMX reports false, the slot exposes all six inputs, each with its
                        // own logic bits. When it reports true, only inputs 0 and 1 carry a
                        // configured type and their logic comes from the upper four bits of
                        // di_Logic; the two branches further down handle that case.
                        if (!m_MainForm.m_TickLoop.TBus.IsCMX(tempid))
                        {
                            // Column 1 is handled entirely inside this block and then skips the
                            // column 0 code with continue, so the code after this block only ever
                            // runs for j = 0.
                            if (j >= 1)
                            {
                                // The stored type is copied into the temp array first. That lets
                                // the switch both choose the caption and, through the default
                                // path, overwrite an unknown value.
                                tempDIType2Index[i] = (int)di_config[tempid][i].type;
                                // Values 0 to 20 each pick the caption key DI_TYPES followed by
                                // the same number. Adding a type therefore means adding a case to
                                // each of the six type switches in this method.
                                switch (tempDIType2Index[i])
                                {
                                    // default shares the case 0 body. Any value outside 0 to 20,
                                    // such as 25 or a negative number, is reset to 0 in the temp
                                    // array and shown as DI_TYPES0, so the temp array never keeps
                                    // an out-of-range type.
                                    default:
                                    case 0:
                                        tempDIType2Index[i] = 0;
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES0");
                                        break;
                                    case 1:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES1");
                                        break;
                                    case 2:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES2");
                                        break;
                                    case 3:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES3");
                                        break;
                                    case 4:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES4");
                                        break;
                                    case 5:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES5");
                                        break;
                                    case 6:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES6");
                                        break;
                                    case 7:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES7");
                                        break;
                                    case 8:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES8");
                                        break;
                                    case 9:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES9");
                                        break;
                                    case 10:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES10");
                                        break;
                                    case 11:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES11");
                                        break;
                                    case 12:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES12");
                                        break;
                                    case 13:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES13");
                                        break;
                                    case 14:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES14");
                                        break;
                                    case 15:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES15");
                                        break;
                                    case 16:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES16");
                                        break;
                                    case 17:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES17");
                                        break;
                                    case 18:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES18");
                                        break;
                                    case 19:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES19");
                                        break;
                                    case 20:
                                        di_btnType2[i].Text = Lang.GetString("DI_TYPES20");
                                        break;
                                }
                                // Bits 0x01, 0x02, 0x04 and 0x08 of the slot's di_Logic value each
                                // give a plain 0 or 1 for inputs 0 to 3. All six entries are
                                // recomputed on every pass of i, but only entry i drives the
                                // button text below; after the inner loop all six hold the decoded
                                // values.
                                tempDILogic2Index[0] = ((di_Logic[tempid]&0x01)>0)?1:0;
                                tempDILogic2Index[1] = ((di_Logic[tempid]&0x02)>0)?1:0;
                                tempDILogic2Index[2] = ((di_Logic[tempid]&0x04)>0)?1:0;
                                tempDILogic2Index[3] = ((di_Logic[tempid]&0x08)>0)?1:0;
                                // Inputs 4 and 5 each take two bits, where the low bit is worth 1
                                // and the high bit is worth 2, giving a value from 0 to 3. For
                                // di_Logic 0x50, input 4 sees 0x10 (1) and 0x40 (2) and gets 3,
                                // while input 5 sees neither 0x20 nor 0x80 and gets 0.
                                tempDILogic2Index[4] = (((di_Logic[tempid]&0x10)>0)?1:0) + (((di_Logic[tempid]&0x40)>0)?2:0);
                                tempDILogic2Index[5] = (((di_Logic[tempid]&0x20)>0)?1:0) + (((di_Logic[tempid]&0x80)>0)?2:0);
                                // Only inputs 4 and 5 can reach values 2 and 3, and inputs 0 to 3
                                // stop at 1. No decode here exceeds 3, so the default path in this
                                // switch is reached only if the bit decoding above changes.
                                switch (tempDILogic2Index[i])
                                {
                                    default:
                                    case 0:
                                        tempDILogic2Index[i] = 0;
                                        di_btnLogic2[i].Text = Lang.GetString("DI_LOGIC0");
                                        break;
                                    case 1:
                                        di_btnLogic2[i].Text = Lang.GetString("DI_LOGIC1");
                                        break;
                                    case 2:
                                        // Value 2 means only the high bit of the pair is set, for
                                        // example 0x40 alone for input 4. It is shown as a minus
                                        // sign in front of the EDGE text.
                                        di_btnLogic2[i].Text = "- " + Lang.GetString("EDGE");
                                        break;
                                    case 3:
                                        // Value 3 means both bits of the pair are set, for example
                                        // 0x20 and 0x80 for input 5. It is shown with a plus
                                        // prefix.
                                        di_btnLogic2[i].Text = "+ " + Lang.GetString("EDGE");
                                        break;
                                }
                                // Skips the column 0 code below, so a column 1 slot never writes
                                // to di_btnType1, di_btnLogic1 or their temp arrays.
                                continue;
                            }

                            // This is the column 0 path for a slot where IsCMX is false. It uses
                            // the same decoding as the column 1 block but writes to
                            // tempDITypeIndex and the ...1 buttons.
                            tempDITypeIndex[i] = (int)di_config[tempid][i].type;
                            // Uses the same 0 to 20 mapping as the column 1 switch; an unknown
                            // type again falls to the default path and is stored as 0.
                            switch (tempDITypeIndex[i])
                            {
                                default:
                                case 0:
                                    tempDITypeIndex[i] = 0;
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES0");
                                    break;
                                case 1:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES1");
                                    break;
                                case 2:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES2");
                                    break;
                                case 3:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES3");
                                    break;
                                case 4:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES4");
                                    break;
                                case 5:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES5");
                                    break;
                                case 6:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES6");
                                    break;
                                case 7:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES7");
                                    break;
                                case 8:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES8");
                                    break;
                                case 9:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES9");
                                    break;
                                case 10:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES10");
                                    break;
                                case 11:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES11");
                                    break;
                                case 12:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES12");
                                    break;
                                case 13:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES13");
                                    break;
                                case 14:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES14");
                                    break;
                                case 15:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES15");
                                    break;
                                case 16:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES16");
                                    break;
                                case 17:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES17");
                                    break;
                                case 18:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES18");
                                    break;
                                case 19:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES19");
                                    break;
                                case 20:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES20");
                                    break;
                            }
                            // Same bit layout as for column 1. For di_Logic 0x0A, inputs 1 and 3
                            // decode to 1 and inputs 0 and 2 decode to 0.
                            tempDILogicIndex[0] = ((di_Logic[tempid]&0x01)>0)?1:0;
                            tempDILogicIndex[1] = ((di_Logic[tempid]&0x02)>0)?1:0;
                            tempDILogicIndex[2] = ((di_Logic[tempid]&0x04)>0)?1:0;
                            tempDILogicIndex[3] = ((di_Logic[tempid]&0x08)>0)?1:0;
                            // For di_Logic 0xA0, input 4 gets 0 and input 5 gets 1 + 2 = 3, which
                            // the switch below shows with the plus EDGE caption.
                            tempDILogicIndex[4] = (((di_Logic[tempid]&0x10)>0)?1:0) + (((di_Logic[tempid]&0x40)>0)?2:0);
                            tempDILogicIndex[5] = (((di_Logic[tempid]&0x20)>0)?1:0) + (((di_Logic[tempid]&0x80)>0)?2:0);
                            // Picks the caption for input i only. It also writes 0 back into the
                            // entry if the value were ever outside 0 to 3.
                            switch (tempDILogicIndex[i])
                            {
                                default:
                                case 0:
                                    tempDILogicIndex[i] = 0;
                                    di_btnLogic1[i].Text = Lang.GetString("DI_LOGIC0");
                                    break;
                                case 1:
                                    di_btnLogic1[i].Text = Lang.GetString("DI_LOGIC1");
                                    break;
                                case 2:
                                    di_btnLogic1[i].Text = "- " + Lang.GetString("EDGE");
                                    break;
                                case 3:
                                    di_btnLogic1[i].Text = "+ " + Lang.GetString("EDGE");
                                    break;
                            }
                        }
                        else if (j >= 1)
                        {
                            // This branch handles a slot where IsCMX is true, in column 1. Only
                            // inputs 0 and 1 read their type from di_config; inputs 2 to 5 are
                            // forced to 0 without touching the array, so they always show
                            // DI_TYPES0.
                            if (i <= 1)
                            {
                                tempDIType2Index[i] = (int)di_config[tempid][i].type;
                            }
                            else
                            {
                                tempDIType2Index[i] = 0;
                            }
                            // The forced zeros go through case 0 like any stored 0. The buttons
                            // for inputs 2 to 5 are therefore still given text and do not keep
                            // captions from the previously shown slot.
                            switch (tempDIType2Index[i])
                            {
                                default:
                                case 0:
                                    tempDIType2Index[i] = 0;
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES0");
                                    break;
                                case 1:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES1");
                                    break;
                                case 2:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES2");
                                    break;
                                case 3:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES3");
                                    break;
                                case 4:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES4");
                                    break;
                                case 5:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES5");
                                    break;
                                case 6:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES6");
                                    break;
                                case 7:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES7");
                                    break;
                                case 8:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES8");
                                    break;
                                case 9:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES9");
                                    break;
                                case 10:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES10");
                                    break;
                                case 11:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES11");
                                    break;
                                case 12:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES12");
                                    break;
                                case 13:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES13");
                                    break;
                                case 14:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES14");
                                    break;
                                case 15:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES15");
                                    break;
                                case 16:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES16");
                                    break;
                                case 17:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES17");
                                    break;
                                case 18:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES18");
                                    break;
                                case 19:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES19");
                                    break;
                                case 20:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES20");
                                    break;
                            }
                            // Here inputs 0 and 1 take the two-bit codes that inputs 4 and 5 use
                            // on other slots: 0x10 and 0x40 for input 0, and 0x20 and 0x80 for
                            // input 1. For di_Logic 0x90, input 0 gets 1 and input 1 gets 2, shown
                            // as the minus EDGE caption. Bits 0x01 to 0x08 are not read for these
                            // slots.
                            tempDILogic2Index[0] = (((di_Logic[tempid] & 0x10) > 0) ? 1 : 0) + (((di_Logic[tempid] & 0x40) > 0) ? 2 : 0);
                            tempDILogic2Index[1] = (((di_Logic[tempid] & 0x20) > 0) ? 1 : 0) + (((di_Logic[tempid] & 0x80) > 0) ? 2 : 0);
                            // Inputs 2 to 5 carry no logic on these slots, so their entries are
                            // fixed at 0 and always show DI_LOGIC0.
                            tempDILogic2Index[2] = 0;
                            tempDILogic2Index[3] = 0;
                            tempDILogic2Index[4] = 0;
                            tempDILogic2Index[5] = 0;
                            switch (tempDILogic2Index[i])
                            {
                                default:
                                case 0:
                                    tempDILogic2Index[i] = 0;
                                    di_btnLogic2[i].Text = Lang.GetString("DI_LOGIC0");
                                    break;
                                case 1:
                                    di_btnLogic2[i].Text = Lang.GetString("DI_LOGIC1");
                                    break;
                                case 2:
                                    di_btnLogic2[i].Text = "- " + Lang.GetString("EDGE");
                                    break;
                                case 3:
                                    di_btnLogic2[i].Text = "+ " + Lang.GetString("EDGE");
                                    break;
                            }
                        }
                        else
                        {
                            // This is the column 0 counterpart for an IsCMX slot. No continue is
                            // needed here because the if, else if and else chain by itself keeps
                            // the two columns apart.
                            if (i <= 1)
                            {
                                tempDITypeIndex[i] = (int)di_config[tempid][i].type;
                            }
                            else
                            {
                                // Same rule as in column 1: entries 2 to 5 are set to 0 rather
                                // than read, so only entries 0 and 1 of di_config are read for
                                // this slot.
                                tempDITypeIndex[i] = 0;
                            }
                            switch (tempDITypeIndex[i])
                            {
                                default:
                                case 0:
                                    tempDITypeIndex[i] = 0;
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES0");
                                    break;
                                case 1:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES1");
                                    break;
                                case 2:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES2");
                                    break;
                                case 3:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES3");
                                    break;
                                case 4:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES4");
                                    break;
                                case 5:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES5");
                                    break;
                                case 6:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES6");
                                    break;
                                case 7:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES7");
                                    break;
                                case 8:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES8");
                                    break;
                                case 9:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES9");
                                    break;
                                case 10:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES10");
                                    break;
                                case 11:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES11");
                                    break;
                                case 12:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES12");
                                    break;
                                case 13:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES13");
                                    break;
                                case 14:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES14");
                                    break;
                                case 15:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES15");
                                    break;
                                case 16:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES16");
                                    break;
                                case 17:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES17");
                                    break;
                                case 18:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES18");
                                    break;
                                case 19:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES19");
                                    break;
                                case 20:
                                    di_btnType1[i].Text = Lang.GetString("DI_TYPES20");
                                    break;
                            }
                            // Same upper-bit layout as the column 1 IsCMX branch. For di_Logic
                            // 0x40, input 0 gets 0 + 2 = 2 and shows the minus EDGE caption, while
                            // input 1 gets 0.
                            tempDILogicIndex[0] = (((di_Logic[tempid] & 0x10) > 0) ? 1 : 0) + (((di_Logic[tempid] & 0x40) > 0) ? 2 : 0);
                            tempDILogicIndex[1] = (((di_Logic[tempid] & 0x20) > 0) ? 1 : 0) + (((di_Logic[tempid] & 0x80) > 0) ? 2 : 0);
                            tempDILogicIndex[2] = 0;
                            tempDILogicIndex[3] = 0;
                            tempDILogicIndex[4] = 0;
                            tempDILogicIndex[5] = 0;
                            switch (tempDILogicIndex[i])
                            {
                                default:
                                case 0:
                                    tempDILogicIndex[i] = 0;
                                    di_btnLogic1[i].Text = Lang.GetString("DI_LOGIC0");
                                    break;
                                case 1:
                                    di_btnLogic1[i].Text = Lang.GetString("DI_LOGIC1");
                                    break;
                                case 2:
                                    di_btnLogic1[i].Text = "- " + Lang.GetString("EDGE");
                                    break;
                                case 3:
                                    di_btnLogic1[i].Text = "+ " + Lang.GetString("EDGE");
                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Pages 2 and above: both columns show eight inputs from trans_config, each with a
                // single on or off logic bit, and IsCMX is not consulted.
                for (int j = 0; j < 2; j++)
                {
                    // The slot id is the column plus two per page, counted from page 2. For
                    // example, page 3 with column 1 gives 1 + (3 - 2) * 2 = 3. It is computed once
                    // per column because it does not depend on i.
                    byte tempid = (byte)(j + (m_nCMPage - 2) * 2);

                    // Eight rows here against six on the module pages, so buttons 6 and 7 only
                    // receive text on these pages.
                    for (int i = 0; i < 8; i++)
                    {

                        // Column 1 is handled first and leaves with continue, the same pattern as
                        // on the module pages.
                        if (j >= 1)
                        {
                            // Types from trans_config use the same DI_TYPES captions as the module
                            // inputs, with the same reset to 0 for anything outside 0 to 20.
                            tempDIType2Index[i] = (int)trans_config[tempid][i].type;
                            switch (tempDIType2Index[i])
                            {
                                default:
                                case 0:
                                    tempDIType2Index[i] = 0;
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES0");
                                    break;
                                case 1:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES1");
                                    break;
                                case 2:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES2");
                                    break;
                                case 3:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES3");
                                    break;
                                case 4:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES4");
                                    break;
                                case 5:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES5");
                                    break;
                                case 6:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES6");
                                    break;
                                case 7:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES7");
                                    break;
                                case 8:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES8");
                                    break;
                                case 9:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES9");
                                    break;
                                case 10:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES10");
                                    break;
                                case 11:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES11");
                                    break;
                                case 12:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES12");
                                    break;
                                case 13:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES13");
                                    break;
                                case 14:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES14");
                                    break;
                                case 15:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES15");
                                    break;
                                case 16:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES16");
                                    break;
                                case 17:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES17");
                                    break;
                                case 18:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES18");
                                    break;
                                case 19:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES19");
                                    break;
                                case 20:
                                    di_btnType2[i].Text = Lang.GetString("DI_TYPES20");
                                    break;
                            }
                            // Bit i of trans_Logic gives 0 or 1, with no two-bit edge codes. For
                            // trans_Logic 0x05, inputs 0 and 2 decode to 1 and the rest to 0. Only
                            // entry i is written here, unlike the module branches that rewrite all
                            // six entries on each pass.
                            tempDILogic2Index[i] = ((trans_Logic[tempid] & (1 << i)) == 0) ? 0 : 1;
                            // Only two cases exist because the decode above yields just 0 or 1, so
                            // the EDGE captions never appear on these pages.
                            switch (tempDILogic2Index[i])
                            {
                                default:
                                case 0:
                                    tempDILogic2Index[i] = 0;
                                    di_btnLogic2[i].Text = Lang.GetString("DI_LOGIC0");
                                    break;
                                case 1:
                                    di_btnLogic2[i].Text = Lang.GetString("DI_LOGIC1");
                                    break;
                            }
                            // Keeps column 1 slots from also writing to the ...1 buttons and temp
                            // arrays below.
                            continue;
                        }

                        // This is column 0 of a trans_config page. It uses the same type mapping
                        // and writes to tempDITypeIndex and di_btnType1.
                        tempDITypeIndex[i] = (int)trans_config[tempid][i].type;
                        switch (tempDITypeIndex[i])
                        {
                            default:
                            case 0:
                                tempDITypeIndex[i] = 0;
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES0");
                                break;
                            case 1:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES1");
                                break;
                            case 2:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES2");
                                break;
                            case 3:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES3");
                                break;
                            case 4:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES4");
                                break;
                            case 5:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES5");
                                break;
                            case 6:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES6");
                                break;
                            case 7:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES7");
                                break;
                            case 8:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES8");
                                break;
                            case 9:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES9");
                                break;
                            case 10:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES10");
                                break;
                            case 11:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES11");
                                break;
                            case 12:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES12");
                                break;
                            case 13:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES13");
                                break;
                            case 14:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES14");
                                break;
                            case 15:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES15");
                                break;
                            case 16:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES16");
                                break;
                            case 17:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES17");
                                break;
                            case 18:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES18");
                                break;
                            case 19:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES19");
                                break;
                            case 20:
                                di_btnType1[i].Text = Lang.GetString("DI_TYPES20");
                                break;
                        }
                        // Same single-bit decode as column 1; with 1 << i, trans_Logic 0x80 makes
                        // only input 7 decode to 1.
                        tempDILogicIndex[i] = ((trans_Logic[tempid] & (1 << i)) == 0) ? 0 : 1;
                        switch (tempDILogicIndex[i])
                        {
                            default:
                            case 0:
                                tempDILogicIndex[i] = 0;
                                di_btnLogic1[i].Text = Lang.GetString("DI_LOGIC0");
                                break;
                            case 1:
                                di_btnLogic1[i].Text = Lang.GetString("DI_LOGIC1");
                                break;
                        }
                    }
                }
            }
            // Lowered only after both columns and every row of the chosen branch are filled,
            // ending the loading phase started at the top.
            di_bLoading = false;
        }
    }
}
