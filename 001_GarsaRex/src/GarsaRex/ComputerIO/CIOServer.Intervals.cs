/*
 * Builds the replies to interval queries and applies interval-setting commands for the program
 * held in m_IOProgram. It has three reply layouts: a fixed-width hex record for 6850
 * compatibility, a shorter hex record for 4800, and a comma-separated text line. The hex records
 * write each 16-bit value as four hex digits with the low byte first, and end with a checksum byte
 * that is the wrapped sum of set-bit counts from the two NumSetBits overloads. Readers and writers
 * share the program's current-interval cursor: GotoInterval and AppendInterval move it, and the
 * multi-field io_SetInterval relies on the previous call having left it on the last interval
 * written. FloatParam turns raw command text into numbers, with 32768 marking an empty field.
 */
using System;
using JalreRo;
using GarsaRex.Programming;

namespace GarsaRex.ComputerIO
{
    /// <summary>
    /// CIOServer acts as the command intepreter between the CIOInterface 
    /// and the JalreRo program.
    /// </summary>
    partial class CIOServer
    {
        #region Methods

        /// <summary>
        /// Answers a 6850-style interval query. Index 0 gives a header record, and an index from 1
        /// to NumIntervals gives that interval's record; either way resp is set and QUERY returned.
        /// An index outside 0..NumIntervals sets ILLEGAL_INT and leaves resp untouched.
        /// </summary>
        private CIO_CMD_TYPE io_Get6850Interval(int index, ref string resp)
        {
            int numIntervals = m_IOProgram.NumIntervals;
            if ( (index < 0) || (index > numIntervals) ) {
                SetError(CIO_ERROR.ILLEGAL_INT);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            if (index == 0) {
                int active_ch = 0;
                int aux_on = 0;
                
                // Counts the active channels among the first four. aux_on becomes 0xff when an
                // active channel is the one whose 1-based number is m_iPTCChan, so a PTC channel
                // of 2 needs m_bChActive[1] set.
                for (int i = 0; i < 4; ++i) {
                    if (m_IOProgram.m_bChActive[i] == true) {
                        ++active_ch;

                        if (i == m_JalreRo.m_iPTCChan - 1)
                            aux_on = 0xff;
                    }
                }

                byte chksum = 0;
                // The int overload counts only the low 8 bits, so index 0 with 2 active channels
                // and aux 0xff sums 0 + 1 + 8 = 9.
                chksum += NumSetBits(index);
                chksum += NumSetBits(active_ch);
                chksum += NumSetBits(aux_on);

                // Header record: index, active-channel count and aux flag as two hex digits each,
                // zero padding, then the checksum. Two active channels with PTC on give "0002FF",
                // the zeros, then "09".
                string outstr1 = String.Format("{0:X2}{1:X2}{2:X2}000000000000000000000000000000000000000000000000000000000000", index, active_ch, aux_on);
                string outstr2 = String.Format("{0:X2}", chksum);
                resp = outstr1 + outstr2;

            } else {

                // Moves the program's current interval; every CurrentInterval read below sees the
                // interval chosen here, and the cursor stays there after the call.
                m_IOProgram.GotoInterval(index);

                // Values are sent as tenths in an unsigned 16-bit word, with fractions below a
                // tenth truncated rather than rounded: 25.5 becomes 255, later formatted as
                // "00FF".
                ushort i_ch1 = (ushort)(m_IOProgram.CurrentInterval.m_fInitVal[0] * 10.0f);
                ushort i_ch2 = (ushort)(m_IOProgram.CurrentInterval.m_fInitVal[1] * 10.0f);
                ushort i_ch3 = (ushort)(m_IOProgram.CurrentInterval.m_fInitVal[2] * 10.0f);
                ushort i_ch4 = (ushort)(m_IOProgram.CurrentInterval.m_fInitVal[3] * 10.0f);

                ushort f_ch1 = (ushort)(m_IOProgram.CurrentInterval.m_fFinalVal[0] * 10.0f);
                ushort f_ch2 = (ushort)(m_IOProgram.CurrentInterval.m_fFinalVal[1] * 10.0f);
                ushort f_ch3 = (ushort)(m_IOProgram.CurrentInterval.m_fFinalVal[2] * 10.0f);
                ushort f_ch4 = (ushort)(m_IOProgram.CurrentInterval.m_fFinalVal[3] * 10.0f);

                ushort d1 = (ushort)(m_IOProgram.CurrentInterval.m_fDeviation[0] * 10.0f);
                ushort d2 = (ushort)(m_IOProgram.CurrentInterval.m_fDeviation[1] * 10.0f);
                ushort d3 = (ushort)(m_IOProgram.CurrentInterval.m_fDeviation[2] * 10.0f);
                ushort d4 = (ushort)(m_IOProgram.CurrentInterval.m_fDeviation[3] * 10.0f);

                ushort hr = (ushort)(m_IOProgram.CurrentInterval.m_nHours);
                ushort min = (ushort)(m_IOProgram.CurrentInterval.m_nMinutes);
                ushort sec = (ushort)(m_IOProgram.CurrentInterval.m_nSeconds);
                // Ramp time in whole minutes; seconds are integer-divided by 60, so 1:30:45 gives
                // 90. The top bit 0x8000 is then set, giving 0x805A.
                ushort t_ramp = (ushort)(hr * 60 + min + sec / 60);
                t_ramp |= 0x8000;

                int ax1_on = 0x00;
                int ax2_on = 0x00;

                // Packs the 16 aux flags into two bytes: flags 0–7 into ax1_on bits 0–7 and flags
                // 8–15 into ax2_on.
                for (int i = 0; i < 8; ++i) {
                    if (m_IOProgram.CurrentInterval.m_bAux[i])
                        ax1_on |= (1 << i);

                    if (m_IOProgram.CurrentInterval.m_bAux[i + 8])
                        ax2_on |= (1 << i);
                }

                int next_int = m_IOProgram.CurrentInterval.m_nNextInterval;
                int num_loops = m_IOProgram.CurrentInterval.m_nNumOfLoops;
                int param_grp = m_IOProgram.CurrentInterval.m_nParamGroup;

                string r1o1 = String.Format("{0:X4}", i_ch1);
                string r1o2 = String.Format("{0:X4}", i_ch2);
                string r1o3 = String.Format("{0:X4}", i_ch3);
                string r1o4 = String.Format("{0:X4}", i_ch4);
                string r2o1 = String.Format("{0:X4}", f_ch1);
                string r2o2 = String.Format("{0:X4}", f_ch2);
                string r2o3 = String.Format("{0:X4}", f_ch3);
                string r2o4 = String.Format("{0:X4}", f_ch4);
                string r3o1 = String.Format("{0:X4}", d1);
                string r3o2 = String.Format("{0:X4}", d2);
                string r3o3 = String.Format("{0:X4}", d3);
                string r3o4 = String.Format("{0:X4}", d4);
                string r4o1 = String.Format("{0:X4}", t_ramp);

                // ushort values add all 16 bits and int values only their low 8. Byte addition
                // wraps modulo 256, so the largest possible total (13 words × 16 + 6 bytes × 8 =
                // 256) comes out as 0.
                byte chksum = 0;
                chksum += NumSetBits(index);
                chksum += NumSetBits(i_ch1);
                chksum += NumSetBits(i_ch2);
                chksum += NumSetBits(i_ch3);
                chksum += NumSetBits(i_ch4);
                chksum += NumSetBits(f_ch1);
                chksum += NumSetBits(f_ch2);
                chksum += NumSetBits(f_ch3);
                chksum += NumSetBits(f_ch4);
                chksum += NumSetBits(d1);
                chksum += NumSetBits(d2);
                chksum += NumSetBits(d3);
                chksum += NumSetBits(d4);
                chksum += NumSetBits(t_ramp);
                chksum += NumSetBits(ax1_on);
                chksum += NumSetBits(ax2_on);
                chksum += NumSetBits(next_int);
                chksum += NumSetBits(num_loops);
                chksum += NumSetBits(param_grp);


                // Each four-digit word is emitted low byte first, chars [2],[3] then [0],[1], so
                // "00FF" goes out as "FF00"; a char argument is written as that single character.
                // The words run back to back across outstr1..outstr18, regardless of how the
                // arguments are grouped in threes.
                string outstr1 = String.Format("{0:X2}{1:C}{2:C}", index, r1o1[2], r1o1[3]);
                string outstr2 = String.Format("{0:C}{1:C}{2:C}", r1o1[0], r1o1[1], r1o2[2]);
                string outstr3 = String.Format("{0:C}{1:C}{2:C}", r1o2[3], r1o2[0], r1o2[1]);
                string outstr4 = String.Format("{0:C}{1:C}{2:C}", r1o3[2], r1o3[3], r1o3[0]);
                string outstr5 = String.Format("{0:C}{1:C}{2:C}", r1o3[1], r1o4[2], r1o4[3]);
                string outstr6 = String.Format("{0:C}{1:C}{2:C}", r1o4[0], r1o4[1], r2o1[2]);
                string outstr7 = String.Format("{0:C}{1:C}{2:C}", r2o1[3], r2o1[0], r2o1[1]);
                string outstr8 = String.Format("{0:C}{1:C}{2:C}", r2o2[2], r2o2[3], r2o2[0]);
                string outstr9 = String.Format("{0:C}{1:C}{2:C}", r2o2[1], r2o3[2], r2o3[3]);
                string outstr10 = String.Format("{0:C}{1:C}{2:C}", r2o3[0], r2o3[1], r2o4[2]);
                string outstr11 = String.Format("{0:C}{1:C}{2:C}", r2o4[3], r2o4[0], r2o4[1]);
                string outstr12 = String.Format("{0:C}{1:C}{2:C}", r3o1[2], r3o1[3], r3o1[0]);
                string outstr13 = String.Format("{0:C}{1:C}{2:C}", r3o1[1], r3o2[2], r3o2[3]);
                string outstr14 = String.Format("{0:C}{1:C}{2:C}", r3o2[0], r3o2[1], r3o3[2]);
                string outstr15 = String.Format("{0:C}{1:C}{2:C}", r3o3[3], r3o3[0], r3o3[1]);
                string outstr16 = String.Format("{0:C}{1:C}{2:C}", r3o4[2], r3o4[3], r3o4[0]);
                string outstr17 = String.Format("{0:C}{1:C}{2:C}", r3o4[1], r4o1[2], r4o1[3]);
                // After the last word come the aux bytes, next interval, loop count, parameter
                // group, a zero byte and the checksum, two hex digits each. A value above 255
                // prints more digits and lengthens the record.
                string outstr18 = String.Format("{0:C}{1:C}{2:X2}", r4o1[0], r4o1[1], ax1_on);
                string outstr19 = String.Format("{0:X2}{1:X2}{2:X2}", ax2_on, next_int, num_loops);
                string outstr20 = String.Format("{0:X2}{1:X2}{2:X2}", param_grp, 0x00, chksum);
                resp = outstr1 + outstr2 + outstr3 + outstr4;
                resp += outstr5 + outstr6 + outstr7 + outstr8;
                resp += outstr9 + outstr10 + outstr11 + outstr12;
                resp += outstr13 + outstr14 + outstr15 + outstr16;
                resp += outstr17 + outstr18 + outstr19 + outstr20;
            }

            return CIO_CMD_TYPE.QUERY;
        }


        /// <summary>
        /// Answers a 4800-style interval query with three channels in sixteenths. Index 0 reports
        /// the interval count and the first interval's starting values; other indexes report that
        /// interval's final values and timing. Fails with ILLEGAL_INT for an out-of-range index and
        /// with ILLEGAL_PROG when the needed interval is missing.
        /// </summary>
        private CIO_CMD_TYPE io_Get4800Interval(int index, ref string resp)
        {
            int numIntervals = m_IOProgram.NumIntervals;
            if ( (index < 0) || (index > numIntervals) ) {
                SetError(CIO_ERROR.ILLEGAL_INT);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            ushort I_Ch1;
            ushort I_Ch2;
            ushort I_Ch3;
            int next_int;
            int num_loops;

            int index_, min_, hr_, act_ch_;
            int ax1_on, ax2_on, swbits;

            if (index == 0) {
                if (m_IOProgram.Intervals.First == null) {
                    SetError(CIO_ERROR.ILLEGAL_PROG);
                    return CIO_CMD_TYPE.ILLEGAL;
                }

                // The header record carries the number of intervals in its index field, and all
                // timing, loop and aux fields are zero.
                index_ = numIntervals;

                // Values are scaled by 16 and truncated, so 25.5 becomes 408, formatted as "0198".
                I_Ch1 = (ushort)(m_IOProgram.Intervals.First.Value.m_fInitVal[0] * 16.0f);
                I_Ch2 = (ushort)(m_IOProgram.Intervals.First.Value.m_fInitVal[1] * 16.0f);
                I_Ch3 = (ushort)(m_IOProgram.Intervals.First.Value.m_fInitVal[2] * 16.0f);

                min_ = hr_ = 0;
                next_int = num_loops = act_ch_ = 0;
                ax1_on = ax2_on = swbits = 0;
            } else {
                m_IOProgram.GotoInterval(index);
                if (m_IOProgram.CurrentInterval == null) {
                    SetError(CIO_ERROR.ILLEGAL_PROG);
                    return CIO_CMD_TYPE.ILLEGAL;
                }

                index_ = index;

                // Interval records carry the final value the interval reaches, not its starting
                // value.
                I_Ch1 = (ushort)(m_IOProgram.CurrentInterval.m_fFinalVal[0] * 16.0f);
                I_Ch2 = (ushort)(m_IOProgram.CurrentInterval.m_fFinalVal[1] * 16.0f);
                I_Ch3 = (ushort)(m_IOProgram.CurrentInterval.m_fFinalVal[2] * 16.0f);

                min_ = m_IOProgram.CurrentInterval.m_nMinutes;
                hr_ = m_IOProgram.CurrentInterval.m_nHours;
                next_int = m_IOProgram.CurrentInterval.m_nNextInterval;
                num_loops = m_IOProgram.CurrentInterval.m_nNumOfLoops;

                ax1_on = 0x00;
                ax2_on = 0x00;
                swbits = 0x00;

                // Only 12 aux flags are sent, each group in the low nibble of its byte: flags 0–3
                // in ax1_on, 4–7 in ax2_on and 8–11 in swbits.
                for (int i = 0; i < 4; ++i) {
                    if (m_IOProgram.CurrentInterval.m_bAux[i])
                        ax1_on |= (1 << i);

                    if (m_IOProgram.CurrentInterval.m_bAux[i + 4])
                        ax2_on |= (1 << i);

                    if (m_IOProgram.CurrentInterval.m_bAux[i + 8])
                        swbits |= (1 << i);
                }

                // With no hours or minutes, the time fields carry deviations instead. hr_ gets bit
                // 7 plus deviation 3 in its low nibble, and min_ holds deviation 1 low and
                // deviation 2 high. Deviations 3, 2 and 5 give min_ 0x23 and hr_ 0x85. Seconds are
                // never sent in this format.
                if (hr_ == 0 && min_ == 0) {
                    int dev1 = (int)m_IOProgram.CurrentInterval.m_fDeviation[0];
                    int dev2 = (int)m_IOProgram.CurrentInterval.m_fDeviation[1];
                    int dev3 = (int)m_IOProgram.CurrentInterval.m_fDeviation[2];

                    hr_ = 128;
                    hr_ |= (dev3 & 0x0F);
                    min_ = dev1;
                    min_ |= ((dev2 << 4) & 0xF0);
                }
            }

            string r1o1 = String.Format("{0:X4}", I_Ch1);
            string r1o2 = String.Format("{0:X4}", I_Ch2);
            string r1o3 = String.Format("{0:X4}", I_Ch3);

            // Covers the same fields as the record; every int field is counted on its low 8 bits
            // only.
            byte chksum = 0;
            chksum += NumSetBits(index_);
            chksum += NumSetBits(I_Ch1);
            chksum += NumSetBits(I_Ch2);
            chksum += NumSetBits(I_Ch3);
            chksum += NumSetBits(min_);
            chksum += NumSetBits(hr_);
            chksum += NumSetBits(ax1_on);
            chksum += NumSetBits(ax2_on);
            chksum += NumSetBits(swbits);
            chksum += NumSetBits(next_int);
            chksum += NumSetBits(num_loops);

            // Layout: index, three channel words low byte first, then minutes before hours, the
            // three aux bytes, next interval, loop count and checksum.
            string outstr1 = String.Format("{0:X2}{1:C}{2:C}", index_, r1o1[2], r1o1[3]);
            string outstr2 = String.Format("{0:C}{1:C}{2:C}", r1o1[0], r1o1[1], r1o2[2]);
            string outstr3 = String.Format("{0:C}{1:C}{2:C}", r1o2[3], r1o2[0], r1o2[1]);
            string outstr4 = String.Format("{0:C}{1:C}{2:C}", r1o3[2], r1o3[3], r1o3[0]);
            string outstr5 = String.Format("{0:C}{1:X2}{2:X2}", r1o3[1], min_, hr_);
            string outstr6 = String.Format("{0:X2}{1:X2}{2:X2}", ax1_on, ax2_on, swbits);
            string outstr7 = String.Format("{0:X2}{1:X2}{2:X2}", next_int, num_loops, chksum);

            resp = outstr1 + outstr2;
            resp += outstr3;
            resp += outstr4;
            resp += outstr5;
            resp += outstr6;
            resp += outstr7;

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Looks only at bits 0–7, so 0x1FF yields 8; used for the byte-sized checksum fields.
        /// </summary>
        private byte NumSetBits(int x)
        {
            byte num = 0;
            for (int i = 0; i < 8; ++i) {
                if ( ((x >> i) & 0x01) != 0 )
                    ++num;
            }

            return num;
        }

        /// <summary>
        /// Counts all 16 bits; ushort arguments bind to this overload, so 0x805A yields 5.
        /// </summary>
        private byte NumSetBits(ushort x)
        {
            byte num = 0;
            for (int i = 0; i < 16; ++i) {
                if ( ((x >> i) & 0x01) != 0 )
                    ++num;
            }

            return num;
        }

        /// <summary>
        /// Answers a text interval query with comma-separated fields and values to one decimal
        /// place. Index 0 describes the starting values and channel mask; other indexes give the
        /// interval's full settings.
        /// </summary>
        private CIO_CMD_TYPE io_GetInterval(int index, ref string resp)
        {
            int numIntervals = m_IOProgram.NumIntervals;
            if ( (index < 0) || (index > numIntervals) ) {
                SetError(CIO_ERROR.ILLEGAL_INT);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            if (index == 0) {
                if (m_IOProgram.Intervals.First == null) {
                    SetError(CIO_ERROR.ILLEGAL_PROG);
                    return CIO_CMD_TYPE.ILLEGAL;
                }

                // In the index-0 reply, active channels occupy bits 0–3, so channels 1 and 3 give
                // 5.
                int active_ch = 0;
                for (int i = 0; i < 4; ++i)
                    if (m_IOProgram.m_bChActive[i] == true)
                        active_ch |= (1 << i);

                // Index-0 reply: 0, the first interval's four starting values, then the channel
                // mask, e.g. "0, 25.0, 50.0, 0.0, 0.0, 5".
                string outstr1 = String.Format("{0:D}, {1:F1}, {2:F1}, ", 0, m_IOProgram.Intervals.First.Value.m_fInitVal[0], m_IOProgram.Intervals.First.Value.m_fInitVal[1]);
                string outstr2 = String.Format("{0:F1}, {1:F1}, {2:D}", m_IOProgram.Intervals.First.Value.m_fInitVal[2], m_IOProgram.Intervals.First.Value.m_fInitVal[3], active_ch);
                resp = outstr1 + outstr2;
                
            } else {
                m_IOProgram.GotoInterval(index);

                // Option bits: 0x1 PTC, 0x2 humidity, 0x4 low humidity, 0x8 GSoak, 0x10 purge,
                // 0x20/0x40/0x80 refrigeration, 0x200 altitude. GSoak and altitude are left out
                // under 7800 compatibility.
                int opt = 0;
                if (m_IOProgram.CurrentInterval.m_bPTC)
                    opt |= 0x0001;

                if (m_IOProgram.CurrentInterval.m_bHumidity)
                    opt |= 0x0002;

                if (m_IOProgram.CurrentInterval.m_bLowHumidity)
                    opt |= 0x0004;

                if (m_IOProgram.CurrentInterval.m_bGSoak)
                {
                    if (m_Interface.CmdCompatibility != CIO_CMD_COMPAT.CMDS_7800)
                        opt |= 0x0008;
                }

                if (m_IOProgram.CurrentInterval.m_bPurge)
                    opt |= 0x0010;

                /* treat cascade as low stage if not installed */
                if (m_IOProgram.CurrentInterval.m_nRefrigMode == 1)
                {
                    // Refrigeration mode 1 is reported as 0x20 only when cascadeAvail is set,
                    // otherwise as 0x80; mode 2 is 0x40, and mode 0 sets none of these bits.
                    // io_SetInterval maps 0x20 and 0x80 both back to mode 1.
                    if (m_JalreRo.m_RTParams.cascadeAvail)
                        opt |= 0x0020;
                    else
                        opt |= 0x0080;
                }
                else if (m_IOProgram.CurrentInterval.m_nRefrigMode == 2)
                {
                    opt |= 0x0040;
                }

                if (m_IOProgram.CurrentInterval.m_bAltitude)
                {
                    if (m_Interface.CmdCompatibility != CIO_CMD_COMPAT.CMDS_7800)
                        opt |= 0x0200;
                }


                // Unlike the index-0 reply, channel bits here start at bit 4, so channels 1 and 3
                // give 80.
                int active_ch = 0;
                for (int i = 0; i < 4; ++i)
                    if (m_IOProgram.m_bChActive[i] == true)
                        active_ch |= (16 << i);

                int ax1_on = 0;
                for (int i = 0; i < 8; ++i)
                    if (m_IOProgram.CurrentInterval.m_bAux[i])
                        ax1_on |= (1 << i);

                int ax2_on = 0;
                for (int i = 0; i < 8; ++i)
                    if (m_IOProgram.CurrentInterval.m_bAux[i + 8])
                        ax2_on |= (1 << i);

                // Field order: index, four final values, four deviations, h:m:s, parameter group,
                // loop count, next interval, both aux bytes, channel mask and options. PTC,
                // humidity and cascade together give an opt of 67.
                string outstr1 = String.Format("{0:D}, {1:F1}, {2:F1}, ", index, m_IOProgram.CurrentInterval.m_fFinalVal[0], m_IOProgram.CurrentInterval.m_fFinalVal[1]);
                string outstr2 = String.Format("{0:F1}, {1:F1}, {2:F1}, ", m_IOProgram.CurrentInterval.m_fFinalVal[2], m_IOProgram.CurrentInterval.m_fFinalVal[3], m_IOProgram.CurrentInterval.m_fDeviation[0]);
                string outstr3 = String.Format("{0:F1}, {1:F1}, {2:F1}, ", m_IOProgram.CurrentInterval.m_fDeviation[1], m_IOProgram.CurrentInterval.m_fDeviation[2], m_IOProgram.CurrentInterval.m_fDeviation[3]);
                string outstr4 = String.Format("{0:D}:{1:D}:{2:D}, ", m_IOProgram.CurrentInterval.m_nHours, m_IOProgram.CurrentInterval.m_nMinutes, m_IOProgram.CurrentInterval.m_nSeconds);
                string outstr5 = String.Format("{0:D}, {1:D}, {2:D}, ", m_IOProgram.CurrentInterval.m_nParamGroup, m_IOProgram.CurrentInterval.m_nNumOfLoops, m_IOProgram.CurrentInterval.m_nNextInterval);
                string outstr6 = String.Format("{0:D}, {1:D}, {2:D}, ", ax1_on, ax2_on, active_ch);
                string outstr7 = String.Format("{0:D}", opt);
                resp = outstr1 + outstr2;
                resp += outstr3;
                resp += outstr4;
                resp += outstr5;
                resp += outstr6;
                resp += outstr7;
            }

            return CIO_CMD_TYPE.QUERY;
        }

        /// <summary>
        /// Sets interval 1's initial values and the channel enable mask, creating interval 1 if the
        /// program is empty, then saves under m_NewProgName. -9999 marks an unspecified value,
        /// which becomes 0. Bits 0–3 of active_ch enable channels 1–4, so 0x04 enables channels 1
        /// and 3 once bit 0 is forced.
        /// </summary>
        private CIO_CMD_TYPE io_SetInterval(int index, float[] f, int active_ch)
        {
            active_ch |= 0x01;  // Always activate channel 1

            if (m_IOProgram.NumIntervals == 0) {
                m_IOProgram.AppendInterval();
            } else {
                m_IOProgram.GotoInterval(1);
            }

            for (int i = 0; i < 4; ++i) {
                m_IOProgram.CurrentInterval.m_fInitVal[i] = (f[i] != -9999f) ? f[i] : 0.0f;

                /* try to set the channel to be enabled or not enabled */
                {
                    if ( (active_ch & (1 << (i)) ) != 0)
                        m_IOProgram.m_bChActive[i] = true;
                    else
                        m_IOProgram.m_bChActive[i] = false;
                }
            }

            // The program is written out on every call, not once at the end of a sequence.
            m_IOProgram.Save(m_NewProgName);

            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Writes one interval's fields, and intervals must arrive in order. Index 1 rewrites the
        /// first interval; any other index must be exactly one past the current interval, which the
        /// previous call left on the last interval written. Anything else fails with ILLEGAL_INT. A
        /// new interval starts from the previous interval's final values.
        /// </summary>
        private CIO_CMD_TYPE io_SetInterval(int index, float[] final_vals, float[] devs, int hr, int min, int sec, int gp, int lp, int ni, int ax1, int ax2, int disp, int opt)
        {
            // An empty program is refused, so interval 1 must already exist, for example from the
            // overload that sets the starting values.
            if (m_IOProgram.NumIntervals == 0) {
                SetError(CIO_ERROR.ILLEGAL_INT);
                return CIO_CMD_TYPE.ILLEGAL;
            }

            if (index == 1)
                m_IOProgram.GotoInterval(1);
            else if (index == m_IOProgram.CurrentInterval.m_nIndex + 1) {
                m_IOProgram.AppendInterval();
                m_IOProgram.CurrentInterval.m_nIndex = index;
                
                for (int i = 0; i < 4; ++i)
                    m_IOProgram.CurrentInterval.m_fInitVal[i] = m_IOProgram.PreviousInterval.m_fFinalVal[i];
            }
            else {
                SetError(CIO_ERROR.ILLEGAL_INT);
                return CIO_CMD_TYPE.ILLEGAL;
            }


            // Final values and Deviations

            for (int i = 0; i < 4; ++i) {
                // -9999 leaves a field unspecified. A missing final value holds the starting
                // value; a missing deviation is 0 on interval 1 or is copied from the previous
                // interval. PreviousInterval is never read when index is 1.
                m_IOProgram.CurrentInterval.m_fFinalVal[i] = (final_vals[i] != -9999f) ? final_vals[i] : m_IOProgram.CurrentInterval.m_fInitVal[i];
                m_IOProgram.CurrentInterval.m_fDeviation[i] = (devs[i] != -9999f) ? devs[i] : (index == 1) ? 0.0f : m_IOProgram.PreviousInterval.m_fDeviation[i];
            }
            

            // Hr, min, and sec

            m_IOProgram.CurrentInterval.m_nHours = (hr >= 0) ? hr : 0;
            // Negative time parts become 0.
            m_IOProgram.CurrentInterval.m_nMinutes = (min >= 0) ? min : 0;
            m_IOProgram.CurrentInterval.m_nSeconds = (sec >= 0) ? sec : 0;


            // A parameter group outside 1–4 falls back to 1 on the first interval and to the
            // previous group otherwise. A negative next interval defaults to index + 1, so
            // interval 3 chains to 4.
            m_IOProgram.CurrentInterval.m_nParamGroup = (gp >= 1 && gp <= 4) ? gp : ((index == 1) ? 1 : m_IOProgram.PreviousInterval.m_nParamGroup);
            m_IOProgram.CurrentInterval.m_nNumOfLoops = (lp >= 0) ? lp : 0;
            m_IOProgram.CurrentInterval.m_nNextInterval = (ni >= 0) ? ni : index + 1;   // Default to next interval

            // Axillary devices on/off

            for (int i = 0; i < 8; ++i) {
                // An aux byte of -1 inherits all eight flags from the previous interval, or sets
                // them all off on interval 1. Any other value sets flag i from bit i, with ax2
                // covering flags 8–15.
                m_IOProgram.CurrentInterval.m_bAux[i] = (ax1 != -1) ? ((ax1 & (1 << i)) != 0) :
                                                    (index == 1) ? false : m_IOProgram.PreviousInterval.m_bAux[i];

                m_IOProgram.CurrentInterval.m_bAux[i + 8] = (ax2 != -1) ? ((ax2 & (1 << i)) != 0) :
                                                    (index == 1) ? false : m_IOProgram.PreviousInterval.m_bAux[i + 8];
            }


            // Options

            if (opt == -1) {
                // opt -1 inherits the previous options. opt is then rebuilt with just bit 0x8 from
                // the previous GSoak, the one bit the GSoak step below reads.
                if (index == 1) {
                    m_IOProgram.CurrentInterval.m_bPTC = false;
                    m_IOProgram.CurrentInterval.m_bHumidity = false;
                    m_IOProgram.CurrentInterval.m_bLowHumidity = false;
                    m_IOProgram.CurrentInterval.m_bPurge = false;
                    m_IOProgram.CurrentInterval.m_bAltitude = false;
                    m_IOProgram.CurrentInterval.m_nRefrigMode = 1;
                    opt = 0;
                } else {
                    m_IOProgram.CurrentInterval.m_bPTC = m_IOProgram.PreviousInterval.m_bPTC;
                    m_IOProgram.CurrentInterval.m_bHumidity = m_IOProgram.PreviousInterval.m_bHumidity;
                    m_IOProgram.CurrentInterval.m_bLowHumidity = m_IOProgram.PreviousInterval.m_bLowHumidity;
                    m_IOProgram.CurrentInterval.m_bPurge = m_IOProgram.PreviousInterval.m_bPurge;
                    m_IOProgram.CurrentInterval.m_bAltitude = m_IOProgram.PreviousInterval.m_bAltitude;
                    m_IOProgram.CurrentInterval.m_nRefrigMode = m_IOProgram.PreviousInterval.m_nRefrigMode;

                    opt = (m_IOProgram.PreviousInterval.m_bGSoak == true) ? 8 : 0;
                }
            } else {
                // Explicit options decode with the same bit values that io_GetInterval reports.
                m_IOProgram.CurrentInterval.m_bPTC = ((opt & 0x0001) != 0);
                m_IOProgram.CurrentInterval.m_bHumidity = ((opt & 0x0002) != 0);
                m_IOProgram.CurrentInterval.m_bLowHumidity = ((opt & 0x0004) != 0);
                m_IOProgram.CurrentInterval.m_bPurge = ((opt & 0x0010) != 0);
                m_IOProgram.CurrentInterval.m_bAltitude = ((opt & 0x0200) != 0);

                /* For CIO2, cascade refrig is supported */
                if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_7800) {
                    // Under 7800 compatibility only 0x40 counts, and only when cascadeAvail is
                    // set; otherwise the mode is 1, so mode 0 cannot be chosen here.
                    if ((opt & 0x0040) != 0 && m_JalreRo.m_RTParams.cascadeAvail == true)
                        m_IOProgram.CurrentInterval.m_nRefrigMode = 2;
                    else
                        m_IOProgram.CurrentInterval.m_nRefrigMode = 1;
                } else {

                    /* If for some reason cascade and low stage are selected, then low stage takes precedent */
                    if ((opt & 0x0020) != 0 || (opt & 0x0080) != 0)
                        m_IOProgram.CurrentInterval.m_nRefrigMode = 1;
                    else if ((opt & 0x0040) != 0 && m_JalreRo.m_RTParams.cascadeAvail == true)
                        m_IOProgram.CurrentInterval.m_nRefrigMode = 2;
                    else
                        m_IOProgram.CurrentInterval.m_nRefrigMode = 0;
                }
            }

            // dev_on is true when any of the four channels has a nonzero deviation.
            bool dev_on = false;
            for (int i = 0; i < 4; ++i) {
                if (m_IOProgram.CurrentInterval.m_fDeviation[i] != 0.0f) {
                    dev_on = true;
                    break;
                }
            }


            // step marks an interval with zero duration.
            bool step = (m_IOProgram.CurrentInterval.m_nHours == 0 && m_IOProgram.CurrentInterval.m_nMinutes == 0 && m_IOProgram.CurrentInterval.m_nSeconds == 0);

            // GSoak needs a deviation. Under 7800 it also needs a zero-length interval; otherwise
            // bit 0x8 or a zero length is enough. A 0:30:00 interval with deviation 2.0 and opt 8
            // gets GSoak on, but not under 7800.
            if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_7800) {
                m_IOProgram.CurrentInterval.m_bGSoak = (dev_on && step);
            } else {
                m_IOProgram.CurrentInterval.m_bGSoak = (dev_on && ((opt & 0x0008) != 0 || step));
            }

            m_IOProgram.Save(m_NewProgName);

            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Appends a new interval without saving. Channels 1–3 get the same start and final value,
        /// and a value of 32768 (FloatParam's empty-field result) leaves that channel inactive.
        /// Channel 4 is read only under 6850 compatibility, where a nonzero value enables it;
        /// otherwise its start value is 0, it stays inactive, and vals needs only three elements.
        /// </summary>
        private CIO_CMD_TYPE io_Set_LPIV_Interval(int index, float[] vals)
        {
            m_IOProgram.AppendInterval();   // Start a new interval

            for (int i = 0; i < 3; ++i) {
                m_IOProgram.CurrentInterval.m_fInitVal[i] = m_IOProgram.CurrentInterval.m_fFinalVal[i] = vals[i];
            }
            m_IOProgram.CurrentInterval.m_fInitVal[3] = ( m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850 ) ? vals[3] : 0;

            m_IOProgram.m_bChActive[0] = ( vals[0] != 32768 );
            m_IOProgram.m_bChActive[1] = ( vals[1] != 32768 );
            m_IOProgram.m_bChActive[2] = ( vals[2] != 32768 );
            m_IOProgram.m_bChActive[3] = (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_6850) ? (vals[3] != 0) : false;

            return CIO_CMD_TYPE.OPERATION;
        }

        /// <summary>
        /// Gets a floating point value from the string based on the following rules.
        /// 1) Eliminate everything that is not  0-9, -, or .
        /// 2) Convert the value that was found to floating point.
        /// If the resulting string is empty, assume the user intended to use the
        /// default and return 32768 as the value.
        /// </summary>
        /// <param name="intervalNum">The current interval number</param>
        /// <param name="cmdParam">The command sting parameter from which the value will be extracted</param>
        private float FloatParam(int intervalNum, string cmdParam)
        {
            // Keeps digits, '.' and '-' wherever they appear, so "T=-12.5C" yields -12.5 and "1 2"
            // yields 12.
            string goodChars = "";
            if (cmdParam.Length > 0) {
                // drop all the bad characters
                for (int i = 0; i < cmdParam.Length; ++i) {
                    char c = cmdParam[i];
                    if (System.Char.IsDigit(c) || c == '.' || c == '-')
                        goodChars += c;
                }

                if (goodChars == "") {
                    // Empty string means use default value
                    cmdParam = "32768";
                } else
                    cmdParam = goodChars;
            } else {
                // Empty string means us default value
                cmdParam = "32768";
            }

            // Parsing uses the invariant culture, so '.' is always the decimal point. A filtered
            // string that is still not a number, such as "-" or "1.2.3", makes float.Parse throw a
            // FormatException.
            return float.Parse(cmdParam, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion // Methods
    }
}
