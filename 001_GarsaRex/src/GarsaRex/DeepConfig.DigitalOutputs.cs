/*
 * Converts the eight 32-bit digital output configuration words of the page on display between
 * their packed bit layout and the per-row controls of the DeepConfig control. Loading reads each
 * word's type code from its top byte and passes the word to a matching DO_Load* method. That
 * method decodes the fields into the tempDO* list indices and the control text. A DO_Update*
 * method then enables only the controls that type uses, gated by bEnabled. Saving runs the other
 * way: the row's tempDOTypeIndex picks a DO_Save* encoder, which rebuilds the word from tempDO*
 * and the text boxes into m_nDigOutConfig, and also into m_nDigOutConfigEX for extended and PLC
 * outputs. Every array is indexed by row 0–7, and m_nOutputPage and m_nOutputCMPage select which
 * slice of the configuration the rows map to. On SM1/S1 chambers, output 19 is handled specially
 * on both paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex
{
    public partial class DeepConfig : UserControl
    {
        /// <summary>
        /// Fills the eight rows for page m_nOutputPage from the m_nOutputCMPage word set. Each row
        /// gets a load step that writes indices and text, followed by an update step that sets
        /// which controls are editable, so a row's enable state always follows its freshly loaded
        /// type.
        /// </summary>
        public void DO_LoadPageData()
        {
            // Raised before any control is touched and lowered only after the eighth row. The flag
            // therefore covers every caption and text write made by the DO_Load* and DO_Update*
            // calls below.
            do_bLoading = true;
            int digOutput, globalIndex;
            for (int i = 0; i < 8; i++)
            {
                // Maps the row to its slot in the whole word array, e.g. page 2, row 3 gives slot
                // 19.
                globalIndex = (m_nOutputPage * 8) + i;
                // The top byte holds the logic bit in bit 31 and the type code in its low seven
                // bits, so masking with 0x7f drops the logic bit. For example, a word of
                // 0x85030000 gives code 0x05.
                digOutput = (m_nDigOutConfig[m_nOutputCMPage][globalIndex] >> 24) & 0x7f;

                // Slot 19 only occurs as row 3 of page 2, so both tests here pick the same slot.
                // With purge on an SM1/S1 chamber, that slot is shown as code 4 whatever word is
                // stored. DO_SavePageData writes the slot back through DO_SaveSysEnable.
                if ((m_JalreRo.m_SPDConfig.purge && m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1) ||
                   (m_JalreRo.m_SPDConfig.purge && m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.S1))     // SM1/S1 chambers use digital output 216 and 217 for the purge local enable check box, and aux event output 217 for the state
                {
                    if (globalIndex == 19 && i == 3)
                        digOutput = 4;
                }

                // Because && binds tighter than ||, this groups the same way as the test above.
                // Without purge the slot is shown as code 16, and DO_SavePageData writes it back
                // through DO_SaveAuxEvent.
                if (!m_JalreRo.m_SPDConfig.purge && m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1 ||
                    !m_JalreRo.m_SPDConfig.purge && m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.S1)
                {
                    if (globalIndex == 19 && i == 3)
                        digOutput = 16;
                }

                // A code with no case here falls to default, so that row's controls keep whatever
                // text and enable state they held before this load.
                switch ((JalreRo.DO_TYPE_CODE)(digOutput))
                {
                    case JalreRo.DO_TYPE_CODE.UNUSED:
                        DO_LoadUnused(m_nDigOutConfig[m_nOutputCMPage][globalIndex], i);
                        DO_UpdateUnused(i);
                        break;
                    case JalreRo.DO_TYPE_CODE.EXTENDED:
                        // Bit 17 is bit 1 of the second byte. DO_SaveExtended sets it for the PLC
                        // event list type: type 8 minus 6 gives second byte 2, which is
                        // 0x00020000. The plain extended list type writes second byte 1 (bit 16),
                        // so this test reads 0 for it.
                        if (((m_nDigOutConfig[m_nOutputCMPage][globalIndex]>>17)&0x1) == 0x1)  // have to use the new PLC style extended digital output
                        {
                            // The PLC path needs the extension word too, because DO_SaveExtended
                            // stores channels 17–24 in its top byte.
                            DO_LoadPLC(m_nDigOutConfig[m_nOutputCMPage][globalIndex], m_nDigOutConfigEX[m_nOutputCMPage][globalIndex], i);
                            DO_UpdatePLCEVENT(i);
                        }
                        else          // use the original GarsaRex extended digital output
                        {
                            DO_LoadExtended(m_nDigOutConfig[m_nOutputCMPage][globalIndex], i);
                            DO_UpdateExtended(i);
                        }
                        break;
                    case JalreRo.DO_TYPE_CODE.ALARM:
                        DO_LoadAlarm(m_nDigOutConfig[m_nOutputCMPage][globalIndex], i);
                        DO_UpdateAlarm(i);
                        break;
                    case JalreRo.DO_TYPE_CODE.SYSTEM_EVENT:
                        DO_LoadSysEvent(m_nDigOutConfig[m_nOutputCMPage][globalIndex], i);
                        DO_UpdateSysEvent(i);
                        break;
                    case JalreRo.DO_TYPE_CODE.SYSTEM_ENABLE:
                        DO_LoadSysEnable(m_nDigOutConfig[m_nOutputCMPage][globalIndex], i);
                        DO_UpdateSysEnable(i);
                        break;
                    case JalreRo.DO_TYPE_CODE.AUX_EVENT:
                        DO_LoadAuxEvent(m_nDigOutConfig[m_nOutputCMPage][globalIndex], i);
                        DO_UpdateAuxEvent(i);
                        break;
                    case JalreRo.DO_TYPE_CODE.MACH_CONTROL:
                        DO_LoadMachCtrl(m_nDigOutConfig[m_nOutputCMPage][globalIndex], i);
                        DO_UpdateMachCtrl(i);
                        break;
                    case JalreRo.DO_TYPE_CODE.TIME_PROP:
                        DO_LoadTimeProp(m_nDigOutConfig[m_nOutputCMPage][globalIndex], i);
                        DO_UpdateTimeProp(i);
                        break;
                    default:
                        break;
                }
            }

            do_bLoading = false;
        }

        /// <summary>
        /// Writes the eight rows back by their list index in tempDOTypeIndex, not by type code. The
        /// type chosen in the UI therefore decides which encoder builds the word. Each encoder
        /// replaces the whole word for its slot.
        /// </summary>
        private void DO_SavePageData()
        {
            int digOutput;
            for (int i = 0; i < 8; i++)
            {
                digOutput = (m_nOutputPage * 8) + i;
                // Both flags are reset at the start of every row, so each is true only during the
                // special SM1/S1 call further down.
                specialPurge = false;
                specialAuxPurge = false;
                
                switch ((JalreRo.DO_TYPE_LIST)tempDOTypeIndex[i])
                {
                    case JalreRo.DO_TYPE_LIST.UNUSED:
                        DO_SaveUnused(ref m_nDigOutConfig[m_nOutputCMPage][digOutput], i);
                        break;
                    // EXTENDED and PLC_EVENT share one encoder. The list index passed as type sets
                    // the second byte, and that byte decides which path DO_LoadPageData takes when
                    // the word is read back.
                    case JalreRo.DO_TYPE_LIST.EXTENDED:
                        DO_SaveExtended(ref m_nDigOutConfig[m_nOutputCMPage][digOutput], ref m_nDigOutConfigEX[m_nOutputCMPage][digOutput], tempDOTypeIndex[i], i);
                        break;
                    case JalreRo.DO_TYPE_LIST.ALARM:
                        DO_SaveAlarm(ref m_nDigOutConfig[m_nOutputCMPage][digOutput], i);
                        break;
                    case JalreRo.DO_TYPE_LIST.SYSTEM_EVENT:
                        DO_SaveSysEvent(ref m_nDigOutConfig[m_nOutputCMPage][digOutput], i);
                        break;
                    case JalreRo.DO_TYPE_LIST.SYSTEM_ENABLE:
                        DO_SaveSysEnable(ref m_nDigOutConfig[m_nOutputCMPage][digOutput], i);
                        break;
                    case JalreRo.DO_TYPE_LIST.AUX_EVENT:
                        DO_SaveAuxEvent(ref m_nDigOutConfig[m_nOutputCMPage][digOutput], i);
                        break;
                    case JalreRo.DO_TYPE_LIST.MACH_CONTROL:
                        DO_SaveMachCtrl(ref m_nDigOutConfig[m_nOutputCMPage][digOutput], i);
                        break;
                    case JalreRo.DO_TYPE_LIST.TIME_PROP:
                        DO_SaveTimeProp(ref m_nDigOutConfig[m_nOutputCMPage][digOutput], i);
                        break;
                    case JalreRo.DO_TYPE_LIST.PLC_EVENT:
                        DO_SaveExtended(ref m_nDigOutConfig[m_nOutputCMPage][digOutput], ref m_nDigOutConfigEX[m_nOutputCMPage][digOutput], tempDOTypeIndex[i], i);
                        break;
                }
                // This runs after the normal save. On an SM1/S1 chamber, slot 19 is re-encoded
                // whatever type the row shows, so the word written by the switch above is
                // replaced.
                if ((m_JalreRo.m_SPDConfig.purge && m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1) ||
                    (m_JalreRo.m_SPDConfig.purge && m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.S1))     // SM1/S1 chambers use digital output 216 and 217 for the purge local enable check box, and aux event output 217 for the state
                {
                    if (i == 3 && digOutput == 19)
                    {
                        // The flag is set just before the call and cleared on the next iteration,
                        // so it marks this one special DO_SaveSysEnable call.
                        specialPurge = true;
                        DO_SaveSysEnable(ref m_nDigOutConfig[m_nOutputCMPage][digOutput], i);
                    }
                }
                if (!m_JalreRo.m_SPDConfig.purge && m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.SM1 ||
                    !m_JalreRo.m_SPDConfig.purge && m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.S1)
                {
                    if (digOutput == 19 && i == 3)
                    {
                        // Same pattern as specialPurge, here marking the special DO_SaveAuxEvent
                        // call for the non-purge case.
                        specialAuxPurge = true;
                        DO_SaveAuxEvent(ref m_nDigOutConfig[m_nOutputCMPage][digOutput], i);
                    }
                }
            }
        }
        /// <summary>
        /// The config word is not read. Every list index is reset to 0 and the placeholder texts
        /// "4s", "0%", "100%", "0%" and "0s" are written. The other loaders reuse these same
        /// placeholders for fields their type does not carry.
        /// </summary>
        private void DO_LoadUnused(Int32 config, int output)
        {
            tempDOTypeIndex[output] = 0;
            do_btnType[output].Text = Lang.GetString("UNUSED");

            tempDOLogicIndex[output] = 0;
            do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");

            do_textNum[output].Text = "1";

            tempDOAlarmIndex[output] = 0;
            do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM0");

            do_textFrame[output].Text = "4s";
            do_textZero[output].Text = "0%";
            do_textSpan[output].Text = "100%";

            tempDOSenseIndex[output] = 0;
            do_btnSense[output].Text = Lang.GetString("PLC_LOGIC");

            do_textOnPoint[output].Text = "0%";
            do_textTimeOut[output].Text = "0s";
        }
        /// <summary>
        /// Resets the list indices and text boxes but leaves the logic, alarm and sense button
        /// captions as they were. DO_UpdateExtended disables all of those buttons.
        /// </summary>
        private void DO_LoadExtended(Int32 config, int output)
        {
            tempDOTypeIndex[output] = 1;
            do_btnType[output].Text = Lang.GetString("EXTENDED");

            tempDOLogicIndex[output] = 0;

            do_textNum[output].Text = "1";

            tempDOAlarmIndex[output] = 0;

            do_textFrame[output].Text = "4s";
            do_textZero[output].Text = "0%";
            do_textSpan[output].Text = "100%";

            tempDOSenseIndex[output] = 0;

            do_textOnPoint[output].Text = "0%";
            do_textTimeOut[output].Text = "0s";
        }
        private void DO_LoadPLC(Int32 config, Int32 config_ext,  int output)
        {
            // List index 8 is the value DO_SavePageData treats as PLC_EVENT, so a PLC word saved
            // again goes back through DO_SaveExtended with second byte 2.
            tempDOTypeIndex[output] = 8;
            do_btnType[output].Text = Lang.GetString("PLC_EVENT");

            // Right shift of a negative int fills with sign bits, but the & 0x01 keeps only bit
            // 31, so only cases 0 and 1 can arise.
            tempDOLogicIndex[output] = ((config >> 31) & 0x01);
            switch (tempDOLogicIndex[output])
            {
                case 0:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    break;
                case 1:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC1");
                    break;
                default:
                    break;
            }
            // The channel number comes from both the base word and the extension word, through
            // m_JalreRo.GetChanNumEx.
            int chan = m_JalreRo.GetChanNumEx(config, config_ext);
            do_textNum[output].Text = chan.ToString();

            tempDOAlarmIndex[output] = 0;

            do_textFrame[output].Text = "4s";
            do_textZero[output].Text = "0%";
            do_textSpan[output].Text = "100%";

            tempDOSenseIndex[output] = 0;

            do_textOnPoint[output].Text = "0%";
            do_textTimeOut[output].Text = "0s";
        }

        /// <summary>
        /// Alarm word layout: bit 31 is logic, bits 24–30 the type code, bits 16–23 the zero-based
        /// channel, and bits 8–15 the alarm kind.
        /// </summary>
        private void DO_LoadAlarm(Int32 config, int output)
        {
            tempDOTypeIndex[output] = 2;
            do_btnType[output].Text = Lang.GetString("ALARM");

            tempDOLogicIndex[output] = ((config >> 31) & 0x01);
            switch (tempDOLogicIndex[output])
            {
                case 0:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    break;
                case 1:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC1");
                    break;
                default:
                    {
                        tempDOLogicIndex[output] = 0;
                        do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    }
                    break;
            }
            // The channel byte is stored zero-based, so 0x00050000 shows as "6". DO_SaveAlarm
            // subtracts one again.
            do_textNum[output].Text = (((config & 0x00ff0000) >> 16) + 1).ToString();

            // Alarm bytes below 4 are used directly as the list index. The three process alarm
            // kinds are mapped onto list positions 4–6 instead.
            if (((config >> 8) & 0xff) < 4)
            {
                tempDOAlarmIndex[output] = ((config >> 8) & 0xff);
                do_btnAlarmType[output].Text = tempDOAlarmIndex[output].ToString();

                switch ((JalreRo.DO_ALARM_TYPES)((config >> 8) & 0xff))
                {
                    case JalreRo.DO_ALARM_TYPES.NO_ALARM:
                        do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM0");
                        break;
                    case JalreRo.DO_ALARM_TYPES.DEV_LOW:
                        do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM1");
                        break;
                    case JalreRo.DO_ALARM_TYPES.DEV_HIGH:
                        do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM2");
                        break;
                    case JalreRo.DO_ALARM_TYPES.DEV_HIGH_LOW:
                        do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM3");
                        break;
                }
            }
            else
            {
                // If the byte is 4 or more but matches none of the three process kinds,
                // tempDOAlarmIndex and the caption keep their earlier values.
                switch ((JalreRo.DO_ALARM_TYPES)((config >> 8) & 0xff))
                {
                    case JalreRo.DO_ALARM_TYPES.PROC_LOW:
                        tempDOAlarmIndex[output] = 4;
                        do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM4");
                        break;
                    case JalreRo.DO_ALARM_TYPES.PROC_HIGH:
                        tempDOAlarmIndex[output] = 5;
                        do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM5");
                        break;
                    case JalreRo.DO_ALARM_TYPES.PROC_HIGH_LOW:
                        tempDOAlarmIndex[output] = 6;
                        do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM6");
                        break;
                }
            }

            do_textFrame[output].Text = "4s";
            do_textZero[output].Text = "0%";
            do_textSpan[output].Text = "100%";

            tempDOSenseIndex[output] = 0;

            do_textOnPoint[output].Text = "0%";
            do_textTimeOut[output].Text = "0s";
        }

        /// <summary>
        /// The channel is stored as a single set bit somewhere in bits 8–23, the layout
        /// DO_SaveSysEvent writes.
        /// </summary>
        private void DO_LoadSysEvent(Int32 config, int output)
        {
            tempDOTypeIndex[output] = 3;
            do_btnType[output].Text = Lang.GetString("SYSTEM_EVENT");

            tempDOLogicIndex[output] = ((config >> 31) & 0x01);
            switch (tempDOLogicIndex[output])
            {
                case 0:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    break;
                case 1:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC1");
                    break;
                default:
                    {
                        tempDOLogicIndex[output] = 0;
                        do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    }
                    break;
            }

            // The loop counts right shifts until only bit 0 remains, which gives the position of
            // the highest set bit. For example, 0x00040000 stops at res 18. A word with no bit in
            // this range leaves res at 0.
            int sys = config & 0xffff00;
            int res = 0;
            while ((sys != 0x01) && (sys != 0x00))
            {
                sys >>= 1;
                res++;
            }
            // Bits 8–15 mean channels 9–16 (bit 11 shows "12"), and bits 16–23 mean channels 1–8
            // (bit 18 shows "3"). When no bit is set, res 0 lands in the else branch and the text
            // becomes "-15".
            if ((res >= 8) && (res <= 15))
            {
                do_textNum[output].Text = (res + 1).ToString();
            }
            else
            {
                do_textNum[output].Text = (res - 15).ToString();
            }

            tempDOAlarmIndex[output] = 0;

            do_textFrame[output].Text = "4s";
            do_textZero[output].Text = "0%";
            do_textSpan[output].Text = "100%";

            tempDOSenseIndex[output] = 0;

            do_textOnPoint[output].Text = "0%";
            do_textTimeOut[output].Text = "0s";
        }

        /// <summary>
        /// Decodes the logic bit and one-hot channel exactly as DO_LoadSysEvent does, and also
        /// resets the alarm caption to its first entry.
        /// </summary>
        private void DO_LoadSysEnable(Int32 config, int output)
        {
            tempDOTypeIndex[output] = 4;
            do_btnType[output].Text = Lang.GetString("SYSTEM_ENABLE");

            tempDOLogicIndex[output] = ((config >> 31) & 0x01);
            switch (tempDOLogicIndex[output])
            {
                case 0:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    break;
                case 1:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC1");
                    break;
                default:
                    {
                        tempDOLogicIndex[output] = 0;
                        do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    }
                    break;
            }

            // Same highest-bit search and channel mapping as in DO_LoadSysEvent: bit 18 shows "3"
            // and bit 11 shows "12".
            int sys = config & 0xffff00;
            int res = 0;
            while ((sys != 0x01) && (sys != 0x00))
            {
                sys >>= 1;
                res++;
            }
            if ((res >= 8) && (res <= 15))
            {
                do_textNum[output].Text = (res + 1).ToString();
            }
            else
            {
                do_textNum[output].Text = (res - 15).ToString();
            }

            tempDOAlarmIndex[output] = 0;
            do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM0");

            do_textFrame[output].Text = "4s";
            do_textZero[output].Text = "0%";
            do_textSpan[output].Text = "100%";

            tempDOSenseIndex[output] = 0;

            do_textOnPoint[output].Text = "0%";
            do_textTimeOut[output].Text = "0s";
        }

        /// <summary>
        /// Uses the same logic-bit and one-hot channel decoding as DO_LoadSysEnable, under list
        /// index 5.
        /// </summary>
        private void DO_LoadAuxEvent(Int32 config, int output)
        {
            tempDOTypeIndex[output] = 5;
            do_btnType[output].Text = Lang.GetString("AUX_EVENT");

            tempDOLogicIndex[output] = ((config >> 31) & 0x01);
            switch (tempDOLogicIndex[output])
            {
                case 0:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    break;
                case 1:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC1");
                    break;
                default:
                    {
                        tempDOLogicIndex[output] = 0;
                        do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    }
                    break;
            }

            // Same highest-bit search: bits 16–23 give channels 1–8 and bits 8–15 give channels
            // 9–16.
            int sys = config & 0xffff00;
            int res = 0;
            while ((sys != 0x01) && (sys != 0x00))
            {
                sys >>= 1;
                res++;
            }
            if ((res >= 8) && (res <= 15))
            {
                do_textNum[output].Text = (res + 1).ToString();
            }
            else
            {
                do_textNum[output].Text = (res - 15).ToString();
            }

            tempDOAlarmIndex[output] = 0;
            do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM0");

            do_textFrame[output].Text = "4s";
            do_textZero[output].Text = "0%";
            do_textSpan[output].Text = "100%";

            tempDOSenseIndex[output] = 0;

            do_textOnPoint[output].Text = "0%";
            do_textTimeOut[output].Text = "0s";
        }

        /// <summary>
        /// Machine control layout: bit 31 is logic, bit 23 sense, bits 16–22 the zero-based
        /// channel, bits 8–15 a signed on-point percentage, and bits 0–7 a signed timeout in
        /// seconds.
        /// </summary>
        private void DO_LoadMachCtrl(Int32 config, int output)
        {
            tempDOTypeIndex[output] = 6;
            do_btnType[output].Text = Lang.GetString("MACH_CONTROL");

            tempDOLogicIndex[output] = ((config >> 31) & 0x01);
            switch (tempDOLogicIndex[output])
            {
                case 0:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    break;
                case 1:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC1");
                    break;
                default:
                    {
                        tempDOLogicIndex[output] = 0;
                        do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    }
                    break;
            }

            // The 0x7F mask keeps the channel clear of the sense bit at 23, so channel values run
            // 1–128.
            do_textNum[output].Text = (((config >> 16) & 0x7F) + 1).ToString();

            tempDOAlarmIndex[output] = 0;
            do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM0");

            do_textFrame[output].Text = "4s";
            do_textZero[output].Text = "0%";
            do_textSpan[output].Text = "100%";

            tempDOSenseIndex[output] = (config >> 23) & 0x01;
            switch (tempDOSenseIndex[output])
            {
                case 0:
                    do_btnSense[output].Text = Lang.GetString("PLC_LOGIC");
                    break;
                case 1:
                    do_btnSense[output].Text = Lang.GetString("PLC_LOGIC1");
                    break;
                default:
                    {
                        tempDOSenseIndex[output] = 0;
                        do_btnSense[output].Text = Lang.GetString("PLC_LOGIC");
                    }
                    break;
            }

            // The sbyte casts make bytes above 0x7F negative, so an on-point byte of 0xF6 shows as
            // "-10%".
            do_textOnPoint[output].Text = String.Format("{0:D}%", (sbyte)((config >> 8) & 0xff));
            do_textTimeOut[output].Text = String.Format("{0:D}s", (sbyte)(config & 0xff));
        }

        /// <summary>
        /// Time proportioning layout: bit 31 is logic, bits 20–22 the zero-based channel, bits
        /// 16–19 the frame in seconds, bits 8–15 the signed zero, and bits 0–7 the signed span.
        /// </summary>
        private void DO_LoadTimeProp(Int32 config, int output)
        {
            tempDOTypeIndex[output] = 7;
            do_btnType[output].Text = Lang.GetString("TIME_PROP");

            tempDOLogicIndex[output] = ((config >> 31) & 0x01);
            switch (tempDOLogicIndex[output])
            {
                case 0:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    break;
                case 1:
                    do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC1");
                    break;
                default:
                    {
                        tempDOLogicIndex[output] = 0;
                        do_btnLogic[output].Text = Lang.GetString("PLC_LOGIC");
                    }
                    break;
            }

            // Three bits give channels 1–8; for example, 0x00300000 shows "4".
            do_textNum[output].Text = (((config & 0x00700000) >> 20) + 1).ToString();

            tempDOAlarmIndex[output] = 0;
            do_btnAlarmType[output].Text = Lang.GetString("DO_ALARM0");

            // The frame has four bits, so it shows 0–15 s. Zero and span are signed bytes: 0x64
            // shows "100%" and 0xC8 shows "-56%".
            do_textFrame[output].Text = String.Format("{0:D}s", (sbyte)((config & 0x000f0000) >> 16));
            do_textZero[output].Text = String.Format("{0:D}%", (sbyte)((config & 0x0000ff00) >> 8));
            do_textSpan[output].Text = String.Format("{0:D}%", (sbyte)(config & 0x000000ff));

            tempDOSenseIndex[output] = 0;

            do_textOnPoint[output].Text = "0%";
            do_textTimeOut[output].Text = "0s";
        }

        /// <summary>
        /// Disables every field control of the row and greys its buttons to Silver. The type button
        /// is not touched, so the row can still be given a new type.
        /// </summary>
        private void DO_UpdateUnused(int output)
        {
            do_btnLogic[output].Enabled = false;
            do_btnLogic[output].BackColor = System.Drawing.Color.Silver;
            do_textNum[output].Enabled = false;
            do_btnAlarmType[output].Enabled = false;
            do_btnAlarmType[output].BackColor = System.Drawing.Color.Silver;
            do_textFrame[output].Enabled = false;
            do_textZero[output].Enabled = false;
            do_textSpan[output].Enabled = false;
            do_btnSense[output].Enabled = false;
            do_btnSense[output].BackColor = System.Drawing.Color.Silver;
            do_textOnPoint[output].Enabled = false;
            do_textTimeOut[output].Enabled = false;
        }

        /// <summary>
        /// Same result as DO_UpdateUnused and, unlike the other updaters, does not look at
        /// bEnabled. Every field stays read-only for the original extended output.
        /// </summary>
        private void DO_UpdateExtended(int output)
        {
            do_btnLogic[output].Enabled = false;
            do_btnLogic[output].BackColor = System.Drawing.Color.Silver;
            do_textNum[output].Enabled = false;
            do_btnAlarmType[output].Enabled = false;
            do_btnAlarmType[output].BackColor = System.Drawing.Color.Silver;
            do_textFrame[output].Enabled = false;
            do_textZero[output].Enabled = false;
            do_textSpan[output].Enabled = false;
            do_btnSense[output].Enabled = false;
            do_btnSense[output].BackColor = System.Drawing.Color.Silver;
            do_textOnPoint[output].Enabled = false;
            do_textTimeOut[output].Enabled = false;
        }

        /// <summary>
        /// When bEnabled is true, only the controls the alarm type uses become editable: logic,
        /// channel and alarm kind. Enabled buttons get WhiteSmoke and disabled ones Silver, the
        /// colour rule all the updaters follow. Every other field is disabled in both cases.
        /// </summary>
        private void DO_UpdateAlarm(int output)
        {
            if (!bEnabled)
            {
                do_btnLogic[output].Enabled = false;
                do_btnLogic[output].BackColor = System.Drawing.Color.Silver;
                do_textNum[output].Enabled = false;
                do_btnAlarmType[output].Enabled = false;
                do_btnAlarmType[output].BackColor = System.Drawing.Color.Silver;
            }
            else
            {
                do_btnLogic[output].Enabled = true;
                do_btnLogic[output].BackColor = System.Drawing.Color.WhiteSmoke;
                do_textNum[output].Enabled = true;
                do_btnAlarmType[output].Enabled = true;
                do_btnAlarmType[output].BackColor = System.Drawing.Color.WhiteSmoke;
            }
            do_textFrame[output].Enabled = false;
            do_textZero[output].Enabled = false;
            do_textSpan[output].Enabled = false;
            do_btnSense[output].Enabled = false;
            do_btnSense[output].BackColor = System.Drawing.Color.Silver;
            do_textOnPoint[output].Enabled = false;
            do_textTimeOut[output].Enabled = false;
        }

        /// <summary>
        /// For a system event only the logic button and channel box follow bEnabled; the remaining
        /// fields are always disabled.
        /// </summary>
        private void DO_UpdateSysEvent(int output)
        {
            if (!bEnabled)
            {
                do_btnLogic[output].Enabled = false;
                do_btnLogic[output].BackColor = System.Drawing.Color.Silver;
                do_textNum[output].Enabled = false;
            }
            else
            {
                do_btnLogic[output].Enabled = true;
                do_btnLogic[output].BackColor = System.Drawing.Color.WhiteSmoke;
                do_textNum[output].Enabled = true;
            }
            do_btnAlarmType[output].Enabled = false;
            do_btnAlarmType[output].BackColor = System.Drawing.Color.Silver;
            do_textFrame[output].Enabled = false;
            do_textZero[output].Enabled = false;
            do_textSpan[output].Enabled = false;
            do_btnSense[output].Enabled = false;
            do_btnSense[output].BackColor = System.Drawing.Color.Silver;
            do_textOnPoint[output].Enabled = false;
            do_textTimeOut[output].Enabled = false;
        }

        /// <summary>
        /// Same enable pattern as DO_UpdateSysEvent: the logic button and channel box follow
        /// bEnabled.
        /// </summary>
        private void DO_UpdateSysEnable(int output)
        {
            if (!bEnabled)
            {
                do_btnLogic[output].Enabled = false;
                do_btnLogic[output].BackColor = System.Drawing.Color.Silver;
                do_textNum[output].Enabled = false;
            }
            else
            {
                do_btnLogic[output].Enabled = true;
                do_btnLogic[output].BackColor = System.Drawing.Color.WhiteSmoke;
                do_textNum[output].Enabled = true;
            }
            do_btnAlarmType[output].Enabled = false;
            do_btnAlarmType[output].BackColor = System.Drawing.Color.Silver;
            do_textFrame[output].Enabled = false;
            do_textZero[output].Enabled = false;
            do_textSpan[output].Enabled = false;
            do_btnSense[output].Enabled = false;
            do_btnSense[output].BackColor = System.Drawing.Color.Silver;
            do_textOnPoint[output].Enabled = false;
            do_textTimeOut[output].Enabled = false;
        }

        /// <summary>
        /// Same enable pattern as DO_UpdateSysEvent, applied to aux event rows.
        /// </summary>
        private void DO_UpdateAuxEvent(int output)
        {
            if (!bEnabled)
            {
                do_btnLogic[output].Enabled = false;
                do_btnLogic[output].BackColor = System.Drawing.Color.Silver;
                do_textNum[output].Enabled = false;
            }
            else
            {
                do_btnLogic[output].Enabled = true;
                do_btnLogic[output].BackColor = System.Drawing.Color.WhiteSmoke;
                do_textNum[output].Enabled = true;
            }
            do_btnAlarmType[output].Enabled = false;
            do_btnAlarmType[output].BackColor = System.Drawing.Color.Silver;
            do_textFrame[output].Enabled = false;
            do_textZero[output].Enabled = false;
            do_textSpan[output].Enabled = false;
            do_btnSense[output].Enabled = false;
            do_btnSense[output].BackColor = System.Drawing.Color.Silver;
            do_textOnPoint[output].Enabled = false;
            do_textTimeOut[output].Enabled = false;
        }

        /// <summary>
        /// Machine control is the only type whose sense button, on-point and timeout boxes can
        /// become editable, together with logic and channel.
        /// </summary>
        private void DO_UpdateMachCtrl(int output)
        {
            if (!bEnabled)
            {
                do_btnLogic[output].Enabled = false;
                do_btnLogic[output].BackColor = System.Drawing.Color.Silver;
                do_textNum[output].Enabled = false;
                do_btnSense[output].Enabled = false;
                do_btnSense[output].BackColor = System.Drawing.Color.Silver;
                do_textOnPoint[output].Enabled = false;
                do_textTimeOut[output].Enabled = false;
            }
            else
            {
                do_btnLogic[output].Enabled = true;
                do_btnLogic[output].BackColor = System.Drawing.Color.WhiteSmoke;
                do_textNum[output].Enabled = true;
                do_btnSense[output].Enabled = true;
                do_btnSense[output].BackColor = System.Drawing.Color.WhiteSmoke;
                do_textOnPoint[output].Enabled = true;
                do_textTimeOut[output].Enabled = true;
            }
            do_btnAlarmType[output].Enabled = false;
            do_btnAlarmType[output].BackColor = System.Drawing.Color.Silver;
            do_textFrame[output].Enabled = false;
            do_textZero[output].Enabled = false;
            do_textSpan[output].Enabled = false;
        }

        /// <summary>
        /// Time proportioning is the only type whose frame, zero and span boxes can become
        /// editable, together with logic and channel.
        /// </summary>
        private void DO_UpdateTimeProp(int output)
        {
            if (!bEnabled)
            {
                do_btnLogic[output].Enabled = false;
                do_btnLogic[output].BackColor = System.Drawing.Color.Silver;
                do_textNum[output].Enabled = false;
                do_textFrame[output].Enabled = false;
                do_textZero[output].Enabled = false;
                do_textSpan[output].Enabled = false;
            }
            else
            {
                do_btnLogic[output].Enabled = true;
                do_btnLogic[output].BackColor = System.Drawing.Color.WhiteSmoke;
                do_textNum[output].Enabled = true;
                do_textFrame[output].Enabled = true;
                do_textZero[output].Enabled = true;
                do_textSpan[output].Enabled = true;
            }
            do_btnAlarmType[output].Enabled = false;
            do_btnAlarmType[output].BackColor = System.Drawing.Color.Silver;
            do_btnSense[output].Enabled = false;
            do_btnSense[output].BackColor = System.Drawing.Color.Silver;
            do_textOnPoint[output].Enabled = false;
            do_textTimeOut[output].Enabled = false;
        }

        /// <summary>
        /// The frame, zero and span boxes are disabled again after the if/else, so only the logic
        /// button and channel box can ever be editable for a PLC event.
        /// </summary>
        private void DO_UpdatePLCEVENT(int output)
        {
            if (!bEnabled)
            {
                do_btnLogic[output].Enabled = false;
                do_btnLogic[output].BackColor = System.Drawing.Color.Silver;
                do_textNum[output].Enabled = false;
                do_textFrame[output].Enabled = false;
                do_textZero[output].Enabled = false;
                do_textSpan[output].Enabled = false;
            }
            else
            {
                do_btnLogic[output].Enabled = true;
                do_btnLogic[output].BackColor = System.Drawing.Color.WhiteSmoke;
                do_textNum[output].Enabled = true;
            }
            do_textFrame[output].Enabled = false;
            do_textZero[output].Enabled = false;
            do_textSpan[output].Enabled = false;

            do_btnAlarmType[output].Enabled = false;
            do_btnAlarmType[output].BackColor = System.Drawing.Color.Silver;
            do_btnSense[output].Enabled = false;
            do_btnSense[output].BackColor = System.Drawing.Color.Silver;
            do_textOnPoint[output].Enabled = false;
            do_textTimeOut[output].Enabled = false;
        }
        /// <summary>
        /// Zeroes the whole word, so DO_LoadPageData reads type code 0 for this slot. The extension
        /// word is left as it was.
        /// </summary>
        private void DO_SaveUnused(ref Int32 config, int output)
        {
            config = 0;
        }
        /// <summary>
        /// Packs an extended word with the type code and logic bit in the top byte and a subtype in
        /// the second byte. For the PLC subtype it adds a one-hot channel in the lower bytes, and
        /// for channels 17–24 in the extension word's top byte.
        /// </summary>
        private void DO_SaveExtended(ref Int32 config, ref Int32 config_ex, int type, int index)
        {
            Byte firstByte = 0, secondByte = 0, thirdByte = 0, fourthByte = 0, fourthByte_ex = 0;
            // An index or type of -1 writes top byte 1 with every other bit clear, and returns
            // before the extension word is written.
            if (index == -1 || type == -1)
            {
                config = 0x01000000;
                return;
            }

            firstByte = (Byte)JalreRo.DO_TYPE_CODE.EXTENDED;
            // List indices above 6 are offset by 6, so PLC event (8) gives 2. Every lower index,
            // including plain extended (1), gives 1.
            secondByte = Convert.ToByte(((type > 6) ? (type - 6) : (1)));
            firstByte |= Convert.ToByte(tempDOLogicIndex[index] << 7);

            // Only subtype 2, the PLC event, carries a channel. Plain extended words keep the
            // third, fourth and extension bytes at 0.
            if ((secondByte < 5) && (secondByte == 2))   /*selected a digital input relay type*/
            {
                int dioChanNum;
                try
                {
                    // Text that does not parse as an integer counts as 0, which stores no channel
                    // bit.
                    dioChanNum = Int32.Parse(do_textNum[index].Text);
                }
                catch
                {
                    dioChanNum = 0;
                }
                // Numbers above 24 are clamped, so "30" is saved as channel 24.
                if (dioChanNum > 24)
                    dioChanNum = 24;

                if (dioChanNum == 0)
                {
                    thirdByte = 0;
                    fourthByte = 0;
                    fourthByte_ex = 0;
                }
                else if (dioChanNum < 9)
                {
                    // Channels 1–8 set one bit of the third byte: channel 3 gives 0x04, which
                    // lands at bit 10 of the word.
                    int channNum = dioChanNum - 1;
                    thirdByte = Convert.ToByte(1 << channNum);
                    fourthByte = 0;
                    fourthByte_ex = 0;
                }
                else if (dioChanNum < 17)
                {
                    // Channels 9–16 set one bit of the low byte: channel 10 gives 0x02.
                    int channNum = dioChanNum - 9;
                    thirdByte = 0;
                    fourthByte = Convert.ToByte(1 << channNum);
                    fourthByte_ex = 0;
                }
                else
                {
                    // Channels 17–24 go to the extension byte: channel 20 gives 0x08, stored as
                    // 0x08000000 in the extension word.
                    int channNum = dioChanNum - 17;
                    thirdByte = 0;
                    fourthByte = 0;
                    fourthByte_ex = Convert.ToByte(1 << channNum);
                }
            }

            // Each byte is shifted to its position and masked to its own lane. The logic bit in
            // bit 7 of the first byte ends up as bit 31 of the word.
            config = (int)((firstByte << 24) & 0xff000000) |
                         ((secondByte << 16) & 0x00ff0000) |
                         ((thirdByte << 8) & 0x0000ff00) |
                         (fourthByte & 0x000000ff);
            // Only the top byte of the extension word is written; its lower 24 bits are cleared.
            config_ex = (int)((fourthByte_ex << 24) & 0xff000000);
        }

        /// <summary>
        /// Builds the layout DO_LoadAlarm reads: type code and logic bit on top, the zero-based
        /// channel next, the alarm kind in the third byte, and a zero low byte.
        /// </summary>
        private void DO_SaveAlarm(ref Int32 config, int output)
        {
            UInt32 firstByte = 0, secondByte = 0, thirdByte = 0, fourthByte = 0;

            firstByte = (UInt32)JalreRo.DO_TYPE_CODE.ALARM;
            firstByte |= (UInt32)(tempDOLogicIndex[output] << 7);

            try
            {
                // The channel is stored zero-based, so "3" gives 2. Unparsable text gives 0, which
                // loads back as channel 1.
                secondByte = (UInt32)(int.Parse(do_textNum[output].Text) - 1);
            }
            catch
            {
                secondByte = 0;
            }
            // This reverses DO_LoadAlarm's mapping: list positions 0–3 are stored as they are, and
            // positions 4–6 become the process alarm codes.
            if (tempDOAlarmIndex[output] < 4)
            {
                thirdByte = (UInt32)tempDOAlarmIndex[output];
            }
            else
            {
                switch (tempDOAlarmIndex[output])
                {
                    case 4:
                        thirdByte = (UInt32)(JalreRo.DO_ALARM_TYPES.PROC_LOW);
                        break;
                    case 5:
                        thirdByte = (UInt32)(JalreRo.DO_ALARM_TYPES.PROC_HIGH);
                        break;
                    case 6:
                        thirdByte = (UInt32)(JalreRo.DO_ALARM_TYPES.PROC_HIGH_LOW);
                        break;
                }
            }
            fourthByte = 0;

            config = (int)((firstByte << 24) & 0xff000000) |
                         (int)((secondByte << 16) & 0x00ff0000) |
                         (int)((thirdByte << 8) & 0x0000ff00) |
                         (int)(fourthByte & 0x000000ff);
        }

        /// <summary>
        /// Stores the channel one-hot, the layout DO_LoadSysEvent decodes with its highest-bit
        /// search.
        /// </summary>
        private void DO_SaveSysEvent(ref Int32 config, int output)
        {
            UInt32 firstByte = 0, secondByte = 0, thirdByte = 0, fourthByte = 0;

            firstByte = (UInt32)JalreRo.DO_TYPE_CODE.SYSTEM_EVENT;
            firstByte |= (UInt32)(tempDOLogicIndex[output] << 7);

            int dioChanNum;
            try
            {
                // Unparsable text counts as 0, which leaves both channel bytes clear.
                dioChanNum = int.Parse(do_textNum[output].Text);
            }
            catch
            {
                dioChanNum = 0;
            }
            if (dioChanNum == 0)
            {
                secondByte = 0;
                thirdByte = 0;
            }
            else if (dioChanNum < 9)
            {
                // Channels 1–8 go in the second byte: channel 3 gives 0x04, which is bit 18 of the
                // word and loads back as "3".
                int channNum = dioChanNum - 1;
                secondByte = ((UInt32)1 << channNum);
                thirdByte = 0;
            }
            else
            {
                // Channels from 9 set a bit of the third byte: channel 12 gives 0x08, which is bit
                // 11 and loads back as "12". From 17 the bit moves past that byte and is masked
                // off, so no channel bit is stored.
                int channNum = dioChanNum - 9;
                secondByte = 0;
                thirdByte = ((UInt32)1 << channNum);
            }
            fourthByte = 0;

            config = (int)((firstByte << 24) & 0xff000000) |
                         (int)((secondByte << 16) & 0x00ff0000) |
                         (int)((thirdByte << 8) & 0x0000ff00) |
                         (int)(fourthByte & 0x000000ff);
        }
    }
}
