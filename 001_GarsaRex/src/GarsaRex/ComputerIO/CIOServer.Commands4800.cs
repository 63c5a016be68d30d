/*
 * Parses one text command in a 4800/2800-style command set and carries it out against the
 * controller model m_JalreRo. Process4800Command upper-cases the input and tests its prefix
 * against a fixed chain of if/else tests, where the first match wins. Query branches write a
 * formatted reply into resp and return QUERY. Operation branches change controller state, usually
 * through the io_ helpers or m_JalreRo setters, and return OPERATION. Any exception becomes a
 * SYNTAX error, and an unmatched prefix becomes a PARSER error. In the CMDS_4800F and CMDS_2800F
 * modes, temperatures are converted with FarToCel and CelToFar; LPM stores m_bProgByValue and
 * num_ints, which later LPI commands read, so LPM has to come before its LPI lines.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Diagnostics;

namespace GarsaRex
{
	namespace ComputerIO
	{
        internal partial class CIOServer
        {
            // 4800 command pre-processor
            private CIO_CMD_TYPE Process4800Command(ref string in_buf, ref string resp)
            {
                // Each branch below overwrites this starting value, so ILLEGAL is what comes back
                // only when a branch chooses it, when no prefix matches, or when the catch runs.
                // Callers tell queries, operations and rejected commands apart by this return
                // value, and resp is meaningful only for QUERY.
                CIO_CMD_TYPE cmd_type = CIO_CMD_TYPE.ILLEGAL;
                // All prefix tests and all number parsing work on this upper-cased copy, so "rp1"
                // and "RP1" behave the same and in_buf is left unchanged. It also turns lower-case
                // hex digits such as "ff" into "FF", which the byte-mode LPI sign test relies on
                // when it compares characters with 'F'.
                string CmdBuffer = in_buf.ToUpper();

                // Every int.Parse, float.Parse, Substring, index and array access below can throw
                // on short or malformed input. The single catch at the end turns any such
                // exception, including one thrown inside an io_ helper or an m_JalreRo call, into
                // a SYNTAX error. This is why most branches do not check lengths before indexing.
                try
                {
                    // This test is an exact match rather than a prefix test, so "DATA?" followed
                    // by extra characters falls through to the later D tests and, matching none of
                    // them, ends in a PARSER error.
                    if (CmdBuffer == "DATA?")
                    {
                        cmd_type = io_WebData(ref resp);
                    }
                    else if (CmdBuffer.StartsWith("RM"))
                    {
                        // RM has to be tested before RP and before the bare R test further down.
                        // Otherwise a manual-run command would be taken as a resume, because
                        // "RM..." also starts with "R". Text after "RM" is ignored.
                        cmd_type = io_RunManual();
                    }
                    // Parse Run Program command
                    else if (CmdBuffer.StartsWith("RP"))
                    {
                        string[] cmd_params;
                        int prog;
                        int startInterval;
                        bool standby;


                        // Strips the two-letter "RP" and splits the rest on commas into up to
                        // three positional fields: program, start interval and standby flag.
                        // Fields that are absent keep the defaults set just below. For example,
                        // "RP3" gives program 3, interval 1, no standby, and "RP3,2,S" gives
                        // program 3, interval 2, standby.
                        CmdBuffer = CmdBuffer.Remove(0, 2);
                        cmd_params = CmdBuffer.Split(new char[] { ',' });
                        prog = 1;
                        startInterval = 1;
                        standby = false;

                        // Select the program to run
                        if (cmd_params.Length > 0)
                        {
                            prog = int.Parse(cmd_params[0]);
                        }

                        // Select the interval to run
                        if (cmd_params.Length > 1)
                        {
                            startInterval = int.Parse(cmd_params[1]);
                        }

                        // Start in standby, or RP mode?
                        if (cmd_params.Length > 2)
                        {
                            // Standby is on only when the third field is exactly "S". Because the
                            // buffer was upper-cased, "s" counts as well, and any other text such
                            // as "X" or "" leaves standby off.
                            standby = (cmd_params[2] == "S");
                        }

                        // The parsed numbers go to io_RunProgram without any range check here, so
                        // deciding whether the program and interval exist is left to that helper.
                        cmd_type = io_RunProgram(prog, startInterval, standby);
                    }
                    // Parse Resume command
                    else if (CmdBuffer.StartsWith("R"))
                    {
                        // Acts as a catch-all for every command that starts with R but not RM or
                        // RP, so "R", "RES" or "RESUME" all resume.
                        cmd_type = io_Resume();
                    }
                    // Stop command
                    else if (CmdBuffer == "S")
                    {
                        // Only a bare "S" means stop. A longer word such as "STOP" matches none of
                        // the later tests (none of them start with S) and ends in a PARSER error.
                        cmd_type = io_Stop();
                    }
                    // Hold command
                    else if (CmdBuffer.StartsWith("H"))
                    {
                        // Any command beginning with H holds, whatever follows the letter.
                        cmd_type = io_Hold();
                    }
                    // Interval Match command
                    else if (CmdBuffer.StartsWith("I"))
                    {
                        // The I, CB and P commands are acknowledged as operations without any
                        // state change in this method. A sender gets a success result, but nothing
                        // in the controller is touched here.
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }
                    // Clean Filter command
                    else if (CmdBuffer.StartsWith("CB"))
                    {
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }
                    // PID Initialize command
                    else if (CmdBuffer.StartsWith("P"))
                    {
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }

                    // Get channel X variable
                    else if ((CmdBuffer.StartsWith("D1V")) || (CmdBuffer.StartsWith("D2V")) ||
                             (CmdBuffer.StartsWith("D3V")) || (CmdBuffer.StartsWith("D4V")) ||
                             (CmdBuffer.StartsWith("D5V")) || (CmdBuffer.StartsWith("D6V")) ||
                             (CmdBuffer.StartsWith("D7V")) || (CmdBuffer.StartsWith("D8V")))
                    {
                        // The channel number is the single digit at index 1, so "D3V" reads
                        // channel 3. The prefix test above has already limited that digit to 1
                        // through 8, so this parse cannot fail.
                        int chan = int.Parse(CmdBuffer.Substring(1, 1));
                        cmd_type = io_GetProcessVariable(chan, ref resp);
                    }

                    // Get channel X set point
                    else if ((CmdBuffer.StartsWith("D1S")) || (CmdBuffer.StartsWith("D2S")) ||
                             (CmdBuffer.StartsWith("D3S")) || (CmdBuffer.StartsWith("D4S")) ||
                             (CmdBuffer.StartsWith("D5S")) || (CmdBuffer.StartsWith("D6S")) ||
                             (CmdBuffer.StartsWith("D7S")) || (CmdBuffer.StartsWith("D8S")))
                    {
                        // Same channel extraction as the process-variable query; "D5S" asks
                        // io_GetSetPoint for channel 5.
                        int chan = int.Parse(CmdBuffer.Substring(1, 1));
                        cmd_type = io_GetSetPoint(chan, ref resp);
                    }

                    // Get channel X final value
                    else if ((CmdBuffer.StartsWith("D1F")) || (CmdBuffer.StartsWith("D2F")) ||
                             (CmdBuffer.StartsWith("D3F")) || (CmdBuffer.StartsWith("D4F")) ||
                             (CmdBuffer.StartsWith("D5F")) || (CmdBuffer.StartsWith("D6F")) ||
                             (CmdBuffer.StartsWith("D7F")) || (CmdBuffer.StartsWith("D8F")))
                    {
                        // "D2F" yields channel 2 for the final-value query; the reply text comes
                        // entirely from io_GetFinalVal.
                        int chan = int.Parse(CmdBuffer.Substring(1, 1));
                        cmd_type = io_GetFinalVal(chan, ref resp);
                    }
                    // Get Program Used in Manual Mode
                    else if (CmdBuffer.StartsWith("DPM"))
                    {
                        // Takes everything after "DPM" and drops one optional leading comma, so
                        // "DPM5" and "DPM,5" both give program 5. If nothing follows the prefix,
                        // sCmd[0] throws and the catch reports a SYNTAX error.
                        string sCmd = CmdBuffer.Substring(3, CmdBuffer.Length - 3);

                        if (sCmd[0] == ',')
                        {
                            sCmd = sCmd.Remove(0, 1);
                        }

                        int prog = int.Parse(sCmd);
                        // The number is turned into a program name such as "Program 5" for
                        // io_GetProgram. The final false argument is passed through as-is. This
                        // name starts with a capital P, while the LPM branch builds "program N" in
                        // lower case.
                        string progName = string.Format("Program {0:D}", prog);

                        cmd_type = io_GetProgram(ref progName, ref resp, false);
                    }
                    // Get Interval Data
                    else if (CmdBuffer.StartsWith("DPI"))
                    {
                        // "DPI,12" and "DPI12" both become interval 12. A non-numeric remainder
                        // makes int.Parse throw, which ends in SYNTAX.
                        string sCmd = CmdBuffer.Substring(3, CmdBuffer.Length - 3);

                        // cut out leading comma
                        if (sCmd[0] == ',')
                        {
                            sCmd = sCmd.Remove(0, 1);
                        }
                        int inum = int.Parse(sCmd);

                        cmd_type = io_Get4800Interval(inum, ref resp);
                    }
                    // System Status
                    else if (CmdBuffer.StartsWith("DST"))
                    {
                        // Builds the status byte. Bits 0 to 2 hold the run mode, bit 4 means
                        // Celsius, bit 5 means plain 4800 emulation, bit 6 means an active alarm
                        // and bit 7 means locked. Bit 3 is never set.
                        byte stat = 0;

                        // Set Run mode
                        switch (m_JalreRo.GetRunMode())
                        {
                            // STOP and any run mode not listed below both leave the mode bits at
                            // 000, so a client cannot tell them apart in this reply.
                            case JalreRo.RUNMODE.STOP:
                                stat = 0b000;
                                break;

                            case JalreRo.RUNMODE.RP:
                                stat = 0b011;
                                break;

                            case JalreRo.RUNMODE.HP:
                                stat = 0b100;
                                break;

                            // Manual run and manual hold share the code 010. Program hold uses 100
                            // and delayed program run uses 111.
                            case JalreRo.RUNMODE.RM:
                            case JalreRo.RUNMODE.HM:
                                stat = 0b010;
                                break;

                            case JalreRo.RUNMODE.RP_DLY:
                                stat = 0b111;
                                break;

                            default:
                                break;
                        }

                        // Degrees C?
                        if (m_JalreRo.m_chTempChar == 'C')
                        {
                            // Bit 4 (value 16) is set when the controller's temperature character
                            // is 'C'; in Fahrenheit it stays clear.
                            stat |= (1 << 4);
                        }

                        //4800 emulation?
                        if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800)
                        {
                            // Only CMDS_4800 sets bit 5 (value 32). The 4800F mode leaves it
                            // clear, unlike DID, which treats 4800 and 4800F alike.
                            stat |= (1 << 5);
                        }

                        // Alarm?
                        if ((m_JalreRo.m_AlarmStatus[0] > 0) ||
                            (m_JalreRo.m_AlarmStatus[1] > 0) ||
                            (m_JalreRo.m_AlarmStatus[2] > 0) ||
                            (m_JalreRo.m_AlarmStatus[3] > 0))
                        {
                            stat |= (1 << 6);
                        }

                        // Locked?
						if ((m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && m_JalreRo.m_CDS5AccessLevel == JalreRo.CDS5ACCESSLEVEL.LOCKED) ||
							(m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 && m_JalreRo.m_AccessLevel == JalreRo.ACCESSLEVEL.LOCKED))	
                        {
                            stat |= (1 << 7);
                        }

                        // The byte is written with a plus sign and three digits. Example: program
                        // run (011), Celsius (16) and an alarm (64) give 3 + 16 + 64 = 83, sent as
                        // "+083". A byte is never negative, so the second section of the format is
                        // never used.
                        resp = stat.ToString("+000;000");
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // SRQ status
                    else if (CmdBuffer.StartsWith("DSR"))
                    {
                        cmd_type = io_GetSRQStatus(ref resp);
                    }
                    // Alarm status
                    else if (CmdBuffer.StartsWith("DAL"))
                    {
                        int alarms;
                        int i;

                        alarms = 0;
                        // Packs two bits per alarm status entry for entries 0 to 2. Bit 2i is set
                        // for a process-variable alarm, meaning flag 0x01 or 0x02. Bit 2i+1 is set
                        // for a set-point alarm, meaning flag 0x10 or 0x20.
                        for (i = 0; i < 3; i++)
                        {
                            int alarmflags;

                            alarmflags = m_JalreRo.m_AlarmStatus[i];
                            // Process variable?
                            if (((alarmflags & 0x01) != 0) || ((alarmflags & 0x02) != 0))
                            {
                                alarms |= (1 << (2 * i));
                            }
                            // Set point?
                            if (((alarmflags & 0x10) != 0) || ((alarmflags & 0x20) != 0))
                            {
                                // Shifting 2 left by 2i puts the set-point flag one bit above the
                                // process-variable flag of the same entry. Example: entry 0
                                // holding 0x02 and entry 2 holding 0x10 give 1 + (2 << 4) = 33,
                                // answered as "+0033".
                                alarms |= (2 << (2 * i));
                            }
                        }

                        // With at most six bits set, the value stays between 0 and 63, so the
                        // reply always has the form "+00NN".
                        resp = alarms.ToString("+0000;-0000");
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }

                    // Get Interval Number
                    else if (CmdBuffer.StartsWith("DIN"))
                    {
                        cmd_type = io_GetIntervalNumber(ref resp);
                    }
                    // Get Error Code
                    else if (CmdBuffer.StartsWith("DEC"))
                    {
                        cmd_type = io_GetError(ref resp);
                    }
                    // Get Channel Units
                    else if ((CmdBuffer.StartsWith("D1C")) || (CmdBuffer.StartsWith("D2C")) ||
                             (CmdBuffer.StartsWith("D3C")) || (CmdBuffer.StartsWith("D4C")) ||
                             (CmdBuffer.StartsWith("D5C")) || (CmdBuffer.StartsWith("D6C")) ||
                             (CmdBuffer.StartsWith("D7C")) || (CmdBuffer.StartsWith("D8C")))
                    {
                        // The units query accepts channels 1 to 8 from the digit at index 1, for
                        // example "D4C" gives channel 4.
                        int chan = int.Parse(CmdBuffer.Substring(1, 1));
                        cmd_type = io_GetChannelUnits(chan, ref resp);
                    }

                    // Get Configuration Register
                    else if (CmdBuffer.StartsWith("DCF"))
                    {
                        // Builds the configuration register. Bit 0 is set when the second analog
                        // input is configured, bit 1 when the temperature character is 'F', and
                        // bit 3 when the third input is configured. Bit 4 means plain 4800
                        // emulation and bit 5 means system-monitor output. Bit 2 is never set.
                        int cr = 0;

                        // Check for Ch.2
                        if (m_JalreRo.m_AIConfig[1].nType != 0)
                        {
                            // A configured input is one whose nType is non-zero. Entries [1] and
                            // [2] of m_AIConfig are the second and third inputs, because the array
                            // is zero-based.
                            cr |= (1 << 0);
                        }

                        // Check for Ch. 2 in Fahrenheit
                        if (m_JalreRo.m_chTempChar == 'F')
                        {
                            cr |= (1 << 1);
                        }

                        // Check for Ch. 3
                        if (m_JalreRo.m_AIConfig[2].nType != 0)
                        {
                            cr |= (1 << 3);
                        }

                        // Check for 4800 emulation
                        if (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800)
                        {
                            cr |= (1 << 4);
                        }

                        // Check for system monitor output
                        if (m_JalreRo.m_SPDConfig.sysMon)
                        {
                            cr |= (1 << 5);
                        }

                        // Example: second input present, Fahrenheit, CMDS_4800 mode, third input
                        // absent and no system monitor give 1 + 2 + 16 = 19, sent as "+0019".
                        resp = cr.ToString("+0000;-0000");
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }

                    // Get ID Version
                    else if (CmdBuffer.StartsWith("DID"))
                    {
                        // The ID string depends only on the compatibility setting: both 4800 modes
                        // report the 4800 identity and every other mode reports the 2800 identity.
                        // The IEEE-488 style *IDN query below returns the same strings.
                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F))
                        {
                            resp = "4800-V9.00.00";
                        }
                        else
                        {
                            resp = "2800-V9.00.00";
                        }

                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get IEEE-488 ID Version
                    else if (CmdBuffer.StartsWith("*IDN"))
                    {
                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F))
                        {
                            resp = "4800-V9.00.00";
                        }
                        else
                        {
                            resp = "2800-V9.00.00";
                        }

                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get Aux Output
                    else if ((CmdBuffer.StartsWith("D1X")) || (CmdBuffer.StartsWith("D2X")) ||
                             (CmdBuffer.StartsWith("D3X")))
                    {
                        // Only aux groups 1 to 3 exist for this query; the digit at index 1 of
                        // "D2X" selects group 2 and is passed to io_Get4800AuxEvt as the mask
                        // number.
                        int mask = int.Parse(CmdBuffer.Substring(1, 1));
                        cmd_type = io_Get4800AuxEvt(mask, ref resp);
                    }

                    // Get SRQ Mask
                    else if (CmdBuffer.StartsWith("DSM"))
                    {
                        cmd_type = io_GetSRQMask(ref resp);
                    }
                    // Get Intervals Match F.S.
                    else if (CmdBuffer.StartsWith("DIM"))
                    {
                        cmd_type = io_GetMatchInterval(ref resp);
                    }
                    // Get Output Termination
                    else if (CmdBuffer.StartsWith("DOT"))
                    {
                        // The terminator is read for whichever interface this server instance is
                        // using. If the interface is none of the three cases, term keeps its CR
                        // default and the reply is "+0002".
                        TERMINATOR term = TERMINATOR.CR;
                        byte retTerm = 0;

                        switch (m_Interface.Interface)
                        {
                            case COMM_INTERFACE.RS232:
                                term = m_JalreRo.m_CompIO.st232Term;
                                break;

                            case COMM_INTERFACE.TCP:
                                term = m_JalreRo.m_CompIO.ipTerm;
                                break;

                            case COMM_INTERFACE.CM_IO:
                                term = m_JalreRo.m_CompIO.st232Term2;
                                break;
                        }

                        // Maps the stored terminator to the reply code: CR gives 2, LF gives 4 and
                        // CR_LF gives 6. Any other terminator gives 0. The LOT command below
                        // reverses this mapping.
                        if (term == TERMINATOR.CR)
                        {
                            retTerm = 0b010;
                        }
                        else if (term == TERMINATOR.LF)
                        {
                            retTerm = 0b100;
                        }
                        else if (term == TERMINATOR.CR_LF)
                        {
                            retTerm = 0b110;
                        }
                        else
                        {
                            retTerm = 0b000;
                        }

                        resp = retTerm.ToString("+0000;-0000");
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get Real Time of Day
                    else if (CmdBuffer.StartsWith("DRT"))
                    {
                        // Replies with local month, day, hour and minute, each as two digits, in
                        // the shape "MM/DD HH:MM". No year or seconds are sent.
                        System.DateTime now = System.DateTime.Now;
                        string sMD = string.Format("{0:D2}/{1:D2} ", now.Month, now.Day);
                        string sHM = string.Format("{0:D2}:{1:D2}", now.Hour, now.Minute);

                        resp = sMD + sHM;
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get Time Left
                    else if (CmdBuffer.StartsWith("DTL"))
                    {
                        // Time left is reported only while a program is running or held. In every
                        // other mode the fixed "00:00" is sent, even if the current interval still
                        // holds counts.
                        if ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP) || (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP))
                        {
                            // D2 only pads to two digits and does not truncate, so 5 hours 7
                            // minutes gives "05:07", while 123 hours would give "123:07".
                            resp = string.Format("{0:D2}:{1:D2}", m_JalreRo.m_CurInterval.m_nHoursLeft, m_JalreRo.m_CurInterval.m_nMinutesLeft);
                        }
                        else
                        {
                            resp = "00:00";
                        }

                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get Throttle Flag
                    else if ((CmdBuffer.StartsWith("D1T")) || (CmdBuffer.StartsWith("D2T")) ||
                             (CmdBuffer.StartsWith("D3T")) || (CmdBuffer.StartsWith("D4T")) ||
                             (CmdBuffer.StartsWith("D5T")) || (CmdBuffer.StartsWith("D6T")) ||
                             (CmdBuffer.StartsWith("D7T")) || (CmdBuffer.StartsWith("D8T")))
                    {
                        // "D1T" through "D8T" select the channel whose throttle flag
                        // io_GetThrottle reports.
                        int chan = int.Parse(CmdBuffer.Substring(1, 1));
                        cmd_type = io_GetThrottle(chan, ref resp);
                    }
                    // Get Channel X Output Type
                    else if ((CmdBuffer.StartsWith("D1B")) || (CmdBuffer.StartsWith("D2B")) ||
                             (CmdBuffer.StartsWith("D3B")))
                    {
                        // Output type is only offered for channels 1 to 3, taken from the digit at
                        // index 1.
                        int chan = int.Parse(CmdBuffer.Substring(1, 1));
                        cmd_type = io_Get4800ChType(chan, ref resp);
                    }
                    // Get Loops Left
                    else if (CmdBuffer.StartsWith("DLL"))
                    {
                        cmd_type = io_GetLoopsLeft(ref resp);
                    }
                    // Get Next Interval Number
                    else if (CmdBuffer.StartsWith("DNI"))
                    {
                        cmd_type = io_GetNextInterval(ref resp);
                    }

                    // Get dead channel mode flag
                    else if (CmdBuffer.StartsWith("DCM"))
                    {
                        // The dead channel mode flag is sent as a fixed-width 0 or 1.
                        if (m_JalreRo.m_bDCM)
                        {
                            resp = "+0001";
                        }
                        else
                        {
                            resp = "+0000";
                        }
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get heat only P-band
                    else if (CmdBuffer.StartsWith("DHG"))
                    {
                        // All the PTC parameter queries below follow one pattern. If ptcAvail is
                        // false, they send a zero in the reply format. Otherwise they read the
                        // value for the configured PTC channel, converted from the 1-based
                        // m_iPTCChan to a 0-based byte index, with 0 as the second argument.
                        if (m_JalreRo.m_RTParams.ptcAvail)
                        {
                            int ptcIdx;

                            ptcIdx = m_JalreRo.m_iPTCChan - 1;
                            // P-band is sent with one decimal and three integer digits, for
                            // example 12.34 becomes "+012.3".
                            resp = m_JalreRo.GetHeatPBand((byte)ptcIdx, 0).ToString("+000.0;-000.0");
                        }
                        else
                        {
                            resp = "+000.0";
                        }
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get cool only P-band
                    else if (CmdBuffer.StartsWith("DCG"))
                    {
                        if (m_JalreRo.m_RTParams.ptcAvail)
                        {
                            int ptcIdx;

                            ptcIdx = m_JalreRo.m_iPTCChan - 1;
                            // Same as the heat P-band query, using the cool-side getter.
                            resp = m_JalreRo.GetCoolPBand((byte)ptcIdx, 0).ToString("+000.0;-000.0");
                        }
                        else
                        {
                            resp = "+000.0";
                        }
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get heat only integral times
                    else if (CmdBuffer.StartsWith("DHI"))
                    {
                        if (m_JalreRo.m_RTParams.ptcAvail)
                        {
                            int ptcIdx;

                            ptcIdx = m_JalreRo.m_iPTCChan - 1;
                            // Integral times are whole numbers in a four-digit signed format, for
                            // example 90 becomes "+0090".
                            resp = m_JalreRo.GetHeatIntTime((byte)ptcIdx, 0).ToString("+0000;-0000");
                        }
                        else
                        {
                            resp = "+0000";
                        }
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get cool only integral times
                    else if (CmdBuffer.StartsWith("DCI"))
                    {
                        if (m_JalreRo.m_RTParams.ptcAvail)
                        {
                            int ptcIdx;

                            ptcIdx = m_JalreRo.m_iPTCChan - 1;
                            // Same as the heat integral query, using the cool-side getter.
                            resp = m_JalreRo.GetCoolIntTime((byte)ptcIdx, 0).ToString("+0000;-0000");
                        }
                        else
                        {
                            resp = "+0000";
                        }
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get hot only channel hardware throttle
                    else if (CmdBuffer.StartsWith("DHO"))
                    {
                        if (m_JalreRo.m_RTParams.ptcAvail)
                        {
                            int ptcIdx;

                            ptcIdx = m_JalreRo.m_iPTCChan - 1;
                            // The throttle limit is first rounded into the reply format. In the
                            // Fahrenheit modes, that rounded text is parsed back and passed
                            // through CelToFar, then re-formatted. So the conversion works on the
                            // one-decimal value, not on the raw getter result.
                            resp = m_JalreRo.GetHeatThrotLim((byte)ptcIdx, 0).ToString("+000.0;-000.0");
                            if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                            {
                                // The third CelToFar argument here is false, while the set-point
                                // conversions elsewhere in this method pass true to FarToCel. The
                                // flag is passed through unchanged; what it selects lies inside
                                // CelToFar.
                                resp = m_JalreRo.CelToFar(float.Parse(resp), (byte)ptcIdx, false).ToString("+000.0;-000.0");
                            }
                        }
                        else
                        {
                            resp = "+000.0";
                        }
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get cool only channel hardwareb throttle
                    else if (CmdBuffer.StartsWith("DCO"))
                    {
                        if (m_JalreRo.m_RTParams.ptcAvail)
                        {
                            int ptcIdx;

                            ptcIdx = m_JalreRo.m_iPTCChan - 1;
                            // Cool throttle limit follows the same round, convert and round-again
                            // sequence as the heat branch just above.
                            resp = m_JalreRo.GetCoolThrotLim((byte)ptcIdx, 0).ToString("+000.0;-000.0");
                            if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                            {
                                resp = m_JalreRo.CelToFar(float.Parse(resp), (byte)ptcIdx, false).ToString("+000.0;-000.0");
                            }
                        }
                        else
                        {
                            resp = "+000.0";
                        }
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get transmit delay
                    else if (CmdBuffer.StartsWith("DXD"))
                    {
                        // The transmit delay value comes from io_GetTransmitDelay, while the
                        // matching set command LXD further down makes no change here.
                        cmd_type = io_GetTransmitDelay(ref resp);
                    }
                    else if (CmdBuffer.StartsWith("DMS"))
                    {
                        // DMS always answers the constant "+0255" and reads no controller state.
                        resp = "+0255";
                        cmd_type = CIO_CMD_TYPE.QUERY;
                    }
                    // Get Initial Value
                    else if ((CmdBuffer.StartsWith("D1I")) || (CmdBuffer.StartsWith("D2I")) ||
                             (CmdBuffer.StartsWith("D3I")) || (CmdBuffer.StartsWith("D4I")) ||
                             (CmdBuffer.StartsWith("D5I")) || (CmdBuffer.StartsWith("D6I")) ||
                             (CmdBuffer.StartsWith("D7I")) || (CmdBuffer.StartsWith("D8I")))
                    {
                        // Initial values are available for channels 1 to 8, using the digit at
                        // index 1 as in the other D<n> queries.
                        int chan = int.Parse(CmdBuffer.Substring(1, 1));
                        cmd_type = io_GetInitialValue(chan, ref resp);
                    }
                    // Get Channel 1 Variable
                    else if (CmdBuffer.StartsWith("DTV"))
                    {
                        // DTV, DRV, DTS and DRS are fixed-channel aliases. The T forms mean
                        // channel 1 and the R forms mean channel 2, reusing the same helpers as
                        // D1V, D2V, D1S and D2S.
                        cmd_type = io_GetProcessVariable(1, ref resp);
                    }
                    // Get Channel 2 Variable
                    else if (CmdBuffer.StartsWith("DRV"))
                    {
                        cmd_type = io_GetProcessVariable(2, ref resp);
                    }
                    // Get Channel 1 Set Point
                    else if (CmdBuffer.StartsWith("DTS"))
                    {
                        cmd_type = io_GetSetPoint(1, ref resp);
                    }
                    // Get Channel 2 Set Point
                    else if (CmdBuffer.StartsWith("DRS"))
                    {
                        cmd_type = io_GetSetPoint(2, ref resp);
                    }
                    // Get Program Number
                    else if (CmdBuffer.StartsWith("DPN"))
                    {
                        cmd_type = io_GetProgramNumber(ref resp);
                    }
                    // Get Interval Time
                    else if (CmdBuffer.StartsWith("DIT"))
                    {
                        cmd_type = io_GetIntervalTime(ref resp);
                    }
                    // Get Number of Loops
                    else if (CmdBuffer.StartsWith("DNL"))
                    {
                        cmd_type = io_GetNumberOfLoops(ref resp);
                    }
                    // Get Aux Output
                    else if ((CmdBuffer.StartsWith("DAX1")) || (CmdBuffer.StartsWith("DAX2")) ||
                             (CmdBuffer.StartsWith("DAX3")))
                    {
                        // Must be tested before the bare DAX test below, or "DAX2" would be read
                        // as group 1. Here the group digit sits at index 3, not index 1 as in D2X.
                        int mask = int.Parse(CmdBuffer.Substring(3, 1));
                        cmd_type = io_Get4800AuxEvt(mask, ref resp);
                    }
                    // Get Aux Output
                    else if (CmdBuffer.StartsWith("DAX"))
                    {
                        // A DAX with no recognised group digit after it defaults to aux group 1.
                        cmd_type = io_Get4800AuxEvt(1, ref resp);
                    }
                    // Set Channel X Set Point
                    else if ((CmdBuffer.StartsWith("L1S")) || (CmdBuffer.StartsWith("L2S")) ||
                             (CmdBuffer.StartsWith("L3S")) || (CmdBuffer.StartsWith("L4S")) ||
                             (CmdBuffer.StartsWith("L5S")) || (CmdBuffer.StartsWith("L6S")) ||
                             (CmdBuffer.StartsWith("L7S")) || (CmdBuffer.StartsWith("L8S")))
                    {
                        // Set-point commands take the channel from the digit at index 1. They then
                        // drop the three-letter prefix and one optional comma and parse the rest
                        // as a float. Example: "L2S,75.5" sets channel 2 to 75.5, and in a
                        // Fahrenheit mode 75.5 is first converted with FarToCel for channel index
                        // 1.
                        int chan = int.Parse(CmdBuffer.Substring(1, 1));

                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        float val = float.Parse(CmdBuffer);

                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                        {
                            // Incoming values in the F modes are converted to Celsius before they
                            // reach io_SetSetPoint. The controller model therefore always receives
                            // Celsius, and chan - 1 turns the 1-based channel into FarToCel's
                            // 0-based index.
                            val = m_JalreRo.FarToCel(val, (byte)(chan - 1), true, true);
                        }

                        cmd_type = io_SetSetPoint(chan, val);
                    }
                    // Set Channel X Final Value
                    else if ((CmdBuffer.StartsWith("L1F")) || (CmdBuffer.StartsWith("L2F") ||
                             (CmdBuffer.StartsWith("L3F")) || (CmdBuffer.StartsWith("L4F")) ||
                             (CmdBuffer.StartsWith("L5F")) || (CmdBuffer.StartsWith("L6F")) ||
                             (CmdBuffer.StartsWith("L7F")) || (CmdBuffer.StartsWith("L8F"))))
                    {
                        // Final-value commands use the same parsing and Fahrenheit handling as
                        // L<n>S, then pass the channel and value to io_SetFinalVal.
                        int chan = int.Parse(CmdBuffer.Substring(1, 1));

                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        float val = float.Parse(CmdBuffer);

                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                        {
                            val = m_JalreRo.FarToCel(val, (byte)(chan - 1), true, true);
                        }

                        cmd_type = io_SetFinalVal(chan, val);
                    }
                    // Set dead channel mode
                    else if (CmdBuffer.StartsWith("LCM"))
                    {
                        bool bDCM;
                        // Reads exactly one character after "LCM". "1" turns dead channel mode on,
                        // and any other digit turns it off. A bare "LCM" makes Substring throw,
                        // giving SYNTAX.
                        string sCmd = CmdBuffer.Substring(3, 1);

                        bDCM = (sCmd == "1");


                        // The flag is written where the active mode looks for it: into the current
                        // interval during program run or hold, and into the manual-mode options
                        // otherwise. m_bDCM is updated in both cases, so DCM reports the new value
                        // immediately.
                        if ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP) || (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP))
                        {
                            m_JalreRo.m_CurInterval.m_bPTC = bDCM;
                        }
                        else
                        {
                            m_JalreRo.m_ManModeOptions.ptc = bDCM;
                        }

                        m_JalreRo.m_bDCM = bDCM;
                        // Run-time data is saved right after the change so the new mode is
                        // persisted. The false argument is passed to SaveRunTimeData as-is.
                        m_JalreRo.SaveRunTimeData(false);
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }
                    // Set heat only P-band
                    else if (CmdBuffer.StartsWith("LHG"))
                    {
                        // The PTC set commands share one shape: drop the prefix, drop one optional
                        // comma, parse the number, write it for PTC index m_iPTCChan - 1 with
                        // second argument 0, then SaveConfig. Unlike the matching queries, they do
                        // not test ptcAvail first.
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }
                        float val = float.Parse(CmdBuffer);

                        int ptcIdx = m_JalreRo.m_iPTCChan - 1;

                        m_JalreRo.SetHeatPBand((byte)ptcIdx, 0, val);
                        // SaveConfig is called right after each PTC setter. The value reaches
                        // persistent configuration here, not only the in-memory model.
                        m_JalreRo.SaveConfig();
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }
                    // Set cool only P-band
                    else if (CmdBuffer.StartsWith("LCG"))
                    {
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }
                        float val = float.Parse(CmdBuffer);

						int ptcIdx = m_JalreRo.m_iPTCChan - 1;

                        // Cool P-band is stored without any temperature conversion in every
                        // compatibility mode, the same as heat P-band.
                        m_JalreRo.SetCoolPBand((byte)ptcIdx, 0, val);
                        m_JalreRo.SaveConfig();
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }
                    // Set heat only integral times
                    else if (CmdBuffer.StartsWith("LHI"))
                    {
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        // Integral times are parsed as short, so they must be whole numbers from
                        // -32768 to 32767. A decimal point or a larger number throws, and the
                        // catch turns that into SYNTAX.
                        short val = short.Parse(CmdBuffer);

                        int ptcIdx = m_JalreRo.m_iPTCChan - 1;

                        m_JalreRo.SetHeatIntTime((byte)ptcIdx, 0, val);
                        m_JalreRo.SaveConfig();
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }
                    // Set cool only integral times
                    else if (CmdBuffer.StartsWith("LCI"))
                    {
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        short val = short.Parse(CmdBuffer);

                        int ptcIdx = m_JalreRo.m_iPTCChan - 1;

                        // Cool integral time uses the same short range and persistence as the heat
                        // branch.
                        m_JalreRo.SetCoolIntTime((byte)ptcIdx, 0, val);
                        m_JalreRo.SaveConfig();
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }
                    // Set hot only channel hardware throttle
                    else if (CmdBuffer.StartsWith("LHO"))
                    {
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        float val = float.Parse(CmdBuffer);
                        int ptcIdx = m_JalreRo.m_iPTCChan - 1;

                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                        {
                            // Throttle limits are converted from Fahrenheit in the F modes before
                            // storage. This is the inverse of the CelToFar step in the DHO and DCO
                            // queries, with the third argument false as in those queries.
                            val = m_JalreRo.FarToCel(val, (byte)ptcIdx, false, true);
                        }

                        m_JalreRo.SetHeatThrotLim((byte)ptcIdx, 0, val);
                        m_JalreRo.SaveConfig();
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }
                    // Set cool only channel hardwareb throttle
                    else if (CmdBuffer.StartsWith("LCO"))
                    {
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }
                        float val = float.Parse(CmdBuffer);
                        int ptcIdx = m_JalreRo.m_iPTCChan - 1;

                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                        {
                            // Cool throttle limit follows the same Fahrenheit conversion and save
                            // sequence as LHO.
                            val = m_JalreRo.FarToCel(val, (byte)ptcIdx, false, true);
                        }

                        m_JalreRo.SetCoolThrotLim((byte)ptcIdx, 0, val);
                        m_JalreRo.SaveConfig();
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }
                    // Set transmit delay
                    else if (CmdBuffer.StartsWith("LXD"))
                    {
                        // LXD is accepted and reported as an operation, but any value after the
                        // prefix is neither parsed nor stored, so DXD is not changed by it.
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }
                    // Set channel 1 Set Point
                    else if (CmdBuffer.StartsWith("LTS"))
                    {
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        float val = float.Parse(CmdBuffer);
                        // chan is 0 here because FarToCel takes a 0-based channel index. The set
                        // point itself is still written to channel 1 by the io_SetSetPoint call
                        // below.
                        int chan = 0;

                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                        {
                            val = m_JalreRo.FarToCel(val, (byte)chan, true, true);
                        }

                        cmd_type = io_SetSetPoint(1, val);
                    }
                    // Set channel 2 Set Point
                    else if (CmdBuffer.StartsWith("LRS"))
                    {
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        float val = float.Parse(CmdBuffer);

                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                        {
                            // Channel 2's Fahrenheit conversion uses index 1, and the value is
                            // then stored as channel 2.
                            val = m_JalreRo.FarToCel(val, (byte)1, true, true);
                        }

                        cmd_type = io_SetSetPoint(2, val);
                    }
                    // Set SRQ Mask
                    else if (CmdBuffer.StartsWith("LSM"))
                    {
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        // The SRQ mask must fit a byte, 0 to 255. "LSM,300" or a negative number
                        // throws an overflow, which the catch reports as SYNTAX.
                        byte srqMask = byte.Parse(CmdBuffer);

                        cmd_type = io_SetSRQMask(srqMask);
                    }
                    // Set Intervals Match F.S.
                    else if (CmdBuffer.StartsWith("LIM"))
                    {
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        // The interval-match full-scale value must be an unsigned 16-bit number, 0
                        // to 65535, or the parse fails into SYNTAX.
                        UInt16 fs = UInt16.Parse(CmdBuffer);

                        cmd_type = io_SetMatchInterval(fs);
                    }
                    // Set Key Switch Security
                    else if (CmdBuffer.StartsWith("LKS"))
                    {
                        int level = 0;
                        // Reads one digit at index 3. A 1 selects LOCKED, and any other digit
                        // selects CALIBRATION. The enum value is passed through a byte cast and
                        // then held as an int for io_SetAccessLevel.
                        int mode = int.Parse(CmdBuffer.Substring(3, 1));

                        if (mode == 1)
                        {
                            level = (byte)JalreRo.ACCESSLEVEL.LOCKED;
                        }
                        else
                        {
                            level = (byte)JalreRo.ACCESSLEVEL.CALIBRATION;
                        }

                        cmd_type = io_SetAccessLevel(level);
                    }
                    // Set Time Left
                    else if (CmdBuffer.StartsWith("LTL"))
                    {
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        // Time left is given as "LTL,hours,minutes", for example "LTL,2,30" is 2
                        // hours 30 minutes. Both fields are parsed before the mode test, so a
                        // missing minutes field gives SYNTAX even when the mode would not allow
                        // the command.
                        string[] tParam = CmdBuffer.Split(new char[] { ',' });
                        int hours, mins;

                        hours = int.Parse(tParam[0]);
                        mins = int.Parse(tParam[1]);

                        // Time left can be changed only while a program is held. In any other mode
                        // the values are discarded, ILLEGAL_MODE is recorded and the command is
                        // reported as illegal.
                        if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
                        {
                            m_JalreRo.m_CurInterval.m_nHoursLeft = hours;
                            m_JalreRo.m_CurInterval.m_nMinutesLeft = mins;
                            cmd_type = CIO_CMD_TYPE.OPERATION;
                        }
                        else
                        {
                            SetError(CIO_ERROR.ILLEGAL_MODE);
                            cmd_type = CIO_CMD_TYPE.ILLEGAL;
                        }
                    }
                    // Set Loops Left
                    else if (CmdBuffer.StartsWith("LLL"))
                    {
                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        uint loops;

                        // Loops left must be a non-negative whole number. A minus sign makes
                        // uint.Parse throw and become SYNTAX.
                        loops = uint.Parse(CmdBuffer);
                        cmd_type = io_SetLoopsLeft(loops);
                    }
                    // Load Program Number
                    else if (CmdBuffer.StartsWith("LPM"))
                    {
                        int prog;
                        string progName;
                        string sParams;

                        // The by-value flag is taken from a ",V" anywhere in the command and
                        // stored in m_bProgByValue. Every following LPI command is parsed as text
                        // numbers when it is set, and as packed hex bytes when it is not.
                        if (CmdBuffer.IndexOf(",V") != -1)
                        {
                            m_bProgByValue = true;
                        }
                        else
                        {
                            m_bProgByValue = false;
                        }

                        // After the prefix and one optional comma, the fields are the program
                        // number and the interval count. Example: "LPM,4,10,V" gives program 4 and
                        // num_ints 10, and the trailing V field is not parsed as a number.
                        sParams = CmdBuffer.Substring(3);
                        // cut out leading comma
                        if (sParams[0] == ',')
                        {
                            sParams = sParams.Remove(0, 1);
                        }

                        string[] param = sParams.Split(new char[] { ',' });
                        prog = int.Parse(param[0]);
                        // num_ints is not a local variable. The value stays in the server object
                        // after this command returns, for other members that read it.
                        num_ints = int.Parse(param[1]);
                        progName = string.Format("program {0:D}", prog);

                        // The program is opened by the lower-case name "program N"; the caller
                        // then sends its intervals with LPI.
                        cmd_type = io_SetProgram(ref progName, num_ints);
                    }
                    // Load Program Interval Number
                    else if (CmdBuffer.StartsWith("LPI"))
                    {
                        string sParams;

                        sParams = CmdBuffer.Substring(3);
                        // Cut out leading comma
                        if (sParams[0] == ',')
                        {
                            sParams = sParams.Remove(0, 1);
                        }

                        // iParams has 13 slots, one for each by-value interval field after the
                        // interval number. Fields the sender left out are filled with the text
                        // 32768 further down.
                        string[] iParams = new string[13];
                        string[] param = sParams.Split(new char[] { ',' });
                        int interval_num;

                        // The first field is the interval number, and interval 0 is handled apart
                        // from all others in both encodings.
                        interval_num = int.Parse(param[0]);

                        // By value?
                        if (m_bProgByValue)
                        {
                            int i;

                            // Interval 0 in by-value mode carries up to four channel values, each
                            // defaulting to the 32768 marker. A fifth value would index past the
                            // four-element array, and the catch would turn that into SYNTAX.
                            if (interval_num == 0)
                            {
                                float[] fFinalVal = { 32768, 32768, 32768, 32768 };

                                for (i = 0; i < param.Length - 1; i++)
                                {
                                    fFinalVal[i] = FloatParam(interval_num, param[i + 1]);
                                }

                                // Dead channel mode?
                                if ((m_JalreRo.m_bDCM) && (fFinalVal[1] == 32768))
                                {
                                    fFinalVal[1] = fFinalVal[0];
                                }

                                // Only values actually supplied or copied are converted to Celsius
                                // in the F modes. Slots still holding 32768 are left as the marker
                                // for io_Set_LPIV_Interval.
                                for (i = 0; i < fFinalVal.Length; i++)
                                {
                                    if (fFinalVal[i] != 32768)
                                    {
                                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                                        {
                                            fFinalVal[i] = m_JalreRo.FarToCel(float.Parse(fFinalVal[i].ToString()), (byte)i, true, true);
                                        }
                                    }
                                }

                                // The fourth slot is always forced to 0 after conversion, whatever
                                // the sender put there.
                                fFinalVal[3] = 0;
                                cmd_type = io_Set_LPIV_Interval(interval_num, fFinalVal);
                            }
                            else
                            {
                                float[] fFinalVal = new float[4];
                                float[] fDeviation = new float[4];
                                int ramp, lb, time2End, auxout1, auxout2, auxout3, loopto;
                                float nTemp2;
                                int iTemp;

                                // Copies each field after the interval number into iParams, and
                                // pads any missing fields with the text 32768. Each FloatParam
                                // result below is then compared against that same 32768 marker
                                // value.
                                for (i = 0; i < iParams.Length; i++)
                                {
                                    if (i < param.Length - 1)
                                    {
                                        iParams[i] = param[(i + 1)];
                                    }
                                    else
                                    {
                                        iParams[i] = "32768";
                                    }
                                }

                                // The first channel's final value is read first, and its
                                // unconverted number is kept in nTemp2 for dead channel mode. When
                                // it is omitted, the value of the program's current interval is
                                // reused and is not converted again.
                                fFinalVal[0] = FloatParam(interval_num, iParams[0]);
                                nTemp2 = fFinalVal[0];

                                if (fFinalVal[0] == 32768)
                                {
                                    fFinalVal[0] = m_IOProgram.CurrentInterval.m_fFinalVal[0];
                                    nTemp2 = fFinalVal[0];
                                }
                                else if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                                {
                                    fFinalVal[0] = m_JalreRo.FarToCel(float.Parse(fFinalVal[0].ToString()), (byte)0, true, true);
                                }

                                fFinalVal[1] = FloatParam(interval_num, iParams[1]);
                                bool bCh2Cel = false;
                                // Dead channel mode?
                                if ((m_JalreRo.m_bDCM) && (fFinalVal[1] == 32768))
                                {
                                    fFinalVal[1] = nTemp2;
                                    bCh2Cel = (FloatParam(interval_num, iParams[0]) == 32768);
                                }

                                // Trace in a Fahrenheit mode with dead channel mode on.
                                // "LPI,5,100" gives channel 1 = FarToCel(100) and channel 2 = 100,
                                // which is then converted too, so both match. "LPI,5" copies the
                                // stored channel 1 value into both channels with no conversion.
                                if (fFinalVal[1] == 32768)
                                {
                                    fFinalVal[1] = m_IOProgram.CurrentInterval.m_fFinalVal[1];
                                }
                                else if (!bCh2Cel && ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)))
                                {
                                    fFinalVal[1] = m_JalreRo.FarToCel(float.Parse(fFinalVal[1].ToString()), (byte)1, true, true);
                                }

                                // Channel 3's final value uses the plain pattern: take the stored
                                // value when omitted, and otherwise convert from Fahrenheit in the
                                // F modes.
                                fFinalVal[2] = FloatParam(interval_num, iParams[2]);
                                if (fFinalVal[2] == 32768)
                                {
                                    fFinalVal[2] = m_IOProgram.CurrentInterval.m_fFinalVal[2];
                                }
                                else if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                                {
                                    fFinalVal[2] = m_JalreRo.FarToCel(float.Parse(fFinalVal[2].ToString()), (byte)2, true, true);
                                }

                                // The fourth final value is always sent as 0.
                                fFinalVal[3] = 0;

                                // Ramp
                                ramp = 0;
                                // Ramp and hardware throttle default to 0 when omitted.
                                // Convert.ToInt32 rounds the parsed float to the nearest whole
                                // number, with halves going to the even neighbour, so 2.5 becomes
                                // 2.
                                iTemp = Convert.ToInt32(FloatParam(interval_num, iParams[3]));
                                if (iTemp != 32768)
                                {
                                    ramp = iTemp;
                                }

                                // Hardware Throttle
                                lb = 0;
                                iTemp = Convert.ToInt32(FloatParam(interval_num, iParams[4]));
                                if (iTemp != 32768)
                                {
                                    lb = iTemp;
                                }

                                // Aux Event
                                auxout1 = Convert.ToInt32(FloatParam(interval_num, iParams[5]));
                                // An omitted aux group is rebuilt from the current interval's
                                // twelve m_bAux flags, four per group. Group 1 uses flags 0 to 3,
                                // group 2 flags 4 to 7 and group 3 flags 8 to 11, each flag adding
                                // 1 << position. For example, flags 4 and 6 set give auxout2 = 1 +
                                // 4 = 5.
                                if (auxout1 == 32768)
                                {
                                    auxout1 = 0;
                                    for (i = 0; i < 4; i++)
                                    {
                                        if (m_IOProgram.CurrentInterval.m_bAux[i])
                                        {
                                            auxout1 += (1 << i);
                                        }
                                    }
                                }

                                auxout2 = Convert.ToInt32(FloatParam(interval_num, iParams[6]));
                                if (auxout2 == 32768)
                                {
                                    auxout2 = 0;
                                    for (i = 0; i < 4; i++)
                                    {
                                        if (m_IOProgram.CurrentInterval.m_bAux[i + 4])
                                        {
                                            auxout2 += (1 << i);
                                        }
                                    }
                                }

                                auxout3 = Convert.ToInt32(FloatParam(interval_num, iParams[7]));
                                if (auxout3 == 32768)
                                {
                                    auxout3 = 0;
                                    for (i = 0; i < 4; i++)
                                    {
                                        if (m_IOProgram.CurrentInterval.m_bAux[i + 8])
                                        {
                                            auxout3 += (1 << i);
                                        }
                                    }
                                }

                                // SOAK
                                if (FloatParam(interval_num, iParams[8]) == 32768)
                                {
                                    // With no loop target given, the interval continues to the
                                    // next one, so interval 6 gets loopto 7.
                                    loopto = interval_num + 1;
                                }
                                else
                                {
                                    loopto = Convert.ToInt32(FloatParam(interval_num, iParams[8]));
                                }

                                time2End = Convert.ToInt32(FloatParam(interval_num, iParams[9]));
                                // When the time-to-end field is omitted, it is set to 1 only for a
                                // backward loop, where the interval number is greater than its
                                // loop target. Interval 6 looping to 2 gives 1, and interval 6
                                // with the default target 7 gives 0.
                                if (time2End == 32768)
                                {
                                    if (interval_num > loopto)
                                    {
                                        time2End = 1;
                                    }
                                    else
                                    {
                                        time2End = 0;
                                    }
                                }

                                // DWELL
                                // Heat PTC
                                fDeviation[0] = FloatParam(interval_num, iParams[10]);
                                // For each of the three deviation fields, an omitted value reuses
                                // the stored deviation only when both ramp and hardware throttle
                                // are 0. Otherwise the value becomes zero, passed through FarToCel
                                // in the F modes. A supplied value is converted in the F modes
                                // using that field's own channel index.
                                if (fDeviation[0] == 32768)
                                {
                                    if ((ramp == 0) && (lb == 0))
                                    {
                                        fDeviation[0] = m_IOProgram.CurrentInterval.m_fDeviation[0];
                                    }
                                    else
                                    {
                                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                                        {
                                            // The zero default passes channel index 1 to FarToCel
                                            // for all three deviation slots. A supplied value uses
                                            // index 0, 1 or 2 to match its slot.
                                            fDeviation[0] = m_JalreRo.FarToCel((float)0, (byte)1, false, true);
                                        }
                                        else
                                        {
                                            fDeviation[0] = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                                    {
                                        fDeviation[0] = m_JalreRo.FarToCel(float.Parse(fDeviation[0].ToString()), (byte)0, false, true);
                                    }
                                }

                                // Cool PTC
                                fDeviation[1] = FloatParam(interval_num, iParams[11]);
                                // The cool PTC deviation follows the same default and conversion
                                // rules as the heat deviation above.
                                if (fDeviation[1] == 32768)
                                {
                                    if ((ramp == 0) && (lb == 0))
                                    {
                                        fDeviation[1] = m_IOProgram.CurrentInterval.m_fDeviation[1];
                                    }
                                    else
                                    {
                                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                                        {
                                            fDeviation[1] = m_JalreRo.FarToCel((float)0, (byte)1, false, true);
                                        }
                                        else
                                        {
                                            fDeviation[1] = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                                    {
                                        fDeviation[1] = m_JalreRo.FarToCel(float.Parse(fDeviation[1].ToString()), (byte)1, false, true);
                                    }
                                }

                                // Sys Mon
                                fDeviation[2] = FloatParam(interval_num, iParams[12]);
                                // The system-monitor deviation follows the same rules, with
                                // channel index 2 when a supplied value is converted.
                                if (fDeviation[2] == 32768)
                                {
                                    if ((ramp == 0) && (lb == 0))
                                    {
                                        fDeviation[2] = m_IOProgram.CurrentInterval.m_fDeviation[2];
                                    }
                                    else
                                    {
                                        if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                                        {
                                            fDeviation[2] = m_JalreRo.FarToCel((float)0, (byte)1, false, true);
                                        }
                                        else
                                        {
                                            fDeviation[2] = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                                    {
                                        fDeviation[2] = m_JalreRo.FarToCel(float.Parse(fDeviation[2].ToString()), (byte)2, false, true);
                                    }
                                }

                                // The fourth deviation slot is always 0.
                                fDeviation[3] = 0;

                                // Can't set deviation setting on PTC while link'g is on
                                for (i = 0; i < 3; i++)
                                {
                                    // When ramp or hardware throttle is in use, every deviation
                                    // must be 0. The first non-zero value records NO_DWELL_W_PTC,
                                    // clears the program being loaded through m_IOProgram.Clear()
                                    // and returns at once, so no part of this interval is written.
                                    if ((ramp != 0) || (lb != 0))
                                    {
                                        if (fDeviation[i] != 0)
                                        {
                                            SetError(CIO_ERROR.NO_DWELL_W_PTC);
                                            cmd_type = CIO_CMD_TYPE.ILLEGAL;
                                            m_IOProgram.Clear();
                                            return cmd_type;
                                        }
                                    }
                                }

                                // All thirteen fields are now resolved and are handed over
                                // together. The 0 after lb and the final 1 are fixed arguments
                                // that this parser never takes from the command.
                                cmd_type = io_Set_LPIV_Interval(interval_num, fFinalVal, fDeviation, ramp, lb, 0, auxout1, auxout2, auxout3, loopto, time2End, 1);
                            }
                        }
                        // Send by bytes
                        else
                        {
                            if (interval_num == 0)
                            {
                                // In byte mode the second field is one hex string. For interval 0,
                                // characters 2 to 13 hold three 4-digit values, and characters 16
                                // and 17 hold one more byte. Characters 0, 1, 14 and 15 are not
                                // read.
                                string data = param[1];
                                uint[] fTemp = new uint[4];
                                string temp1 = data.Substring(2, 4);
                                string temp2 = data.Substring(6, 4);
                                string temp3 = data.Substring(10, 4);
                                char[] worker = { '0', '0', '0', '0' };
                                // Each 4-digit group is sent low byte first, so the two pairs are
                                // swapped before parsing. "E803" becomes "03E8", which is 1000.
                                worker[0] = temp1[2];
                                worker[1] = temp1[3];
                                worker[2] = temp1[0];
                                worker[3] = temp1[1];
                                temp1 = new string(worker);
                                fTemp[0] = uint.Parse(temp1, System.Globalization.NumberStyles.HexNumber);
                                worker[0] = temp2[2];
                                worker[1] = temp2[3];
                                worker[2] = temp2[0];
                                worker[3] = temp2[1];
                                temp2 = new string(worker);
                                fTemp[1] = uint.Parse(temp2, System.Globalization.NumberStyles.HexNumber);
                                worker[0] = temp3[2];
                                worker[1] = temp3[3];
                                worker[2] = temp3[0];
                                worker[3] = temp3[1];
                                temp3 = new string(worker);
                                fTemp[2] = uint.Parse(temp3, System.Globalization.NumberStyles.HexNumber);
                                // When the swapped text begins with "FF", the upper 16 bits are
                                // filled with ones, turning the 16-bit pattern into a negative
                                // 32-bit number. "38FF" becomes 0xFF38, then 0xFFFFFF38, which is
                                // -200 when read as int. This works for lower-case input only
                                // because the buffer was upper-cased.
                                if (temp1[0] == 'F' && temp1[1] == 'F')
                                {
                                    fTemp[0] = fTemp[0] | 0xFFFF0000;
                                }

                                if (temp2[0] == 'F' && temp2[1] == 'F')
                                {
                                    fTemp[1] = fTemp[1] | 0xFFFF0000;
                                }

                                if (temp3[0] == 'F' && temp3[1] == 'F')
                                {
                                    fTemp[2] = fTemp[2] | 0xFFFF0000;
                                }

                                string oTemp = data.Substring(16, 2);
                                // The byte at offset 16 is parsed as hex and passed to
                                // io_Set_LPI_Interval as value, so "1A" gives 26.
                                int value = int.Parse(oTemp, System.Globalization.NumberStyles.HexNumber);
                                if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                                {
                                    for (int i = 0; i < fTemp.Length; i++)
                                    {
                                        // In the F modes, each of the four words is reinterpreted
                                        // as a signed int, converted with FarToCel, rounded back
                                        // to an int and stored again as its bit pattern in the
                                        // uint array. The fourth word, still 0, is converted as
                                        // well.
                                        fTemp[i] = unchecked((uint)Convert.ToInt32(m_JalreRo.FarToCel(float.Parse(unchecked((int)fTemp[i]).ToString()), (byte)i, false, true)));
                                    }
                                }

                                cmd_type = io_Set_LPI_Interval(interval_num, fTemp, value);
                            }
                            else
                            {
                                // For any other interval, the same three byte-swapped,
                                // sign-extended values are read from offsets 2, 6 and 10. Single
                                // hex bytes follow at 14 to 27, so the field needs at least 28
                                // characters, and a shorter one makes Substring throw into SYNTAX.
                                string data = param[1];
                                string temp1 = data.Substring(2, 4);
                                string temp2 = data.Substring(6, 4);
                                string temp3 = data.Substring(10, 4);
                                uint[] tVal = new uint[4];
                                uint[] rate = new uint[4];
                                uint[] fDeviation = new uint[4];
                                char[] worker = { '0', '0', '0', '0' };
                                worker[0] = temp1[2];
                                worker[1] = temp1[3];
                                worker[2] = temp1[0];
                                worker[3] = temp1[1];
                                temp1 = new string(worker);
                                tVal[0] = uint.Parse(temp1, System.Globalization.NumberStyles.HexNumber);
                                worker[0] = temp2[2];
                                worker[1] = temp2[3];
                                worker[2] = temp2[0];
                                worker[3] = temp2[1];
                                temp2 = new string(worker);
                                tVal[1] = uint.Parse(temp2, System.Globalization.NumberStyles.HexNumber);
                                worker[0] = temp3[2];
                                worker[1] = temp3[3];
                                worker[2] = temp3[0];
                                worker[3] = temp3[1];
                                temp3 = new string(worker);
                                tVal[2] = uint.Parse(temp3, System.Globalization.NumberStyles.HexNumber);
                                if (temp1[0] == 'F' && temp1[1] == 'F')
                                {
                                    tVal[0] = tVal[0] | 0xFFFF0000;
                                }

                                if (temp2[0] == 'F' && temp2[1] == 'F')
                                {
                                    tVal[1] = tVal[1] | 0xFFFF0000;
                                }

                                if (temp3[0] == 'F' && temp3[1] == 'F')
                                {
                                    tVal[2] = tVal[2] | 0xFFFF0000;
                                }

                                // Byte mode carries no fourth value, no ramp rates and no
                                // deviations, so all of these are sent as zeros.
                                tVal[3] = 0;

                                rate[0] = rate[1] = rate[2] = rate[3] = 0;
                                fDeviation[0] = fDeviation[1] = fDeviation[2] = fDeviation[3] = 0;

                                // The byte offsets are: 14 hardware throttle, 16 aux group 1, 18
                                // aux group 2, 20 aux group 3, 22 next interval, 24 time to end
                                // and 26 dwell. The particle argument is always 0 because no byte
                                // holds it.
                                uint hb = uint.Parse(data.Substring(14, 2), System.Globalization.NumberStyles.HexNumber);
                                uint auxout1 = uint.Parse(data.Substring(16, 2), System.Globalization.NumberStyles.HexNumber);
                                uint particle = 0;
                                uint auxout2 = uint.Parse(data.Substring(18, 2), System.Globalization.NumberStyles.HexNumber);
                                uint auxout3 = uint.Parse(data.Substring(20, 2), System.Globalization.NumberStyles.HexNumber);
                                uint next = uint.Parse(data.Substring(22, 2), System.Globalization.NumberStyles.HexNumber);
                                uint time2end = uint.Parse(data.Substring(24, 2), System.Globalization.NumberStyles.HexNumber);
                                uint dwell = uint.Parse(data.Substring(26, 2), System.Globalization.NumberStyles.HexNumber);

                                if ((m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F) || (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F))
                                {
                                    for (int i = 0; i < tVal.Length; i++)
                                    {
                                        // In the F modes the zero deviations are also passed
                                        // through FarToCel and rounded into unsigned values. The
                                        // three temperatures get the same signed round trip used
                                        // for interval 0.
                                        fDeviation[i] = Convert.ToUInt32(m_JalreRo.FarToCel(float.Parse(fDeviation[i].ToString()), (byte)i, false, true));
                                        tVal[i] = unchecked((uint)Convert.ToInt32(m_JalreRo.FarToCel(float.Parse(unchecked((int)tVal[i]).ToString()), (byte)i, false, true)));
                                    }
                                }

                                // The final 1 and the all-zero rate array are fixed by this
                                // parser. Only the fields decoded above come from the command.
                                cmd_type = io_Set_LPI_Interval(interval_num, rate, tVal, fDeviation, auxout1, hb, particle, auxout2, auxout3, next, time2end, dwell, 1);
                            }
                        }
                    }
                    // Set Output Termination
                    else if (CmdBuffer.StartsWith("LOT"))
                    {
                        // Reads exactly one digit after "LOT", using the same codes DOT reports:
                        // 2, 4 or 6, with 0 for the remaining case. Bits 1 and 2 of that digit
                        // select the terminator.
                        byte term = byte.Parse(CmdBuffer.Substring(3, 1));
                        int retTerm = (term >> 1) & 0b11;

                        // Codes 2, 4 and 6 become 0, 1 and 2, and code 0 becomes 3. The result is
                        // cast directly to TERMINATOR. Odd digits act like the even digit below
                        // them, so "LOT3" behaves like "LOT2".
                        if (retTerm > 0)
                        {
                            retTerm--;
                        }
                        else
                        {
                            retTerm = 3;
                        }

                        // Only the terminator of the interface this server is using is changed,
                        // and an interface outside these three cases changes nothing. SaveConfig
                        // below still runs either way.
                        switch (m_Interface.Interface)
                        {
                            case COMM_INTERFACE.RS232:
                                m_JalreRo.m_CompIO.st232Term = (TERMINATOR)retTerm;
                                break;

                            case COMM_INTERFACE.TCP:
                                m_JalreRo.m_CompIO.ipTerm = (TERMINATOR)retTerm;
                                break;

                            case COMM_INTERFACE.CM_IO:
                                m_JalreRo.m_CompIO.st232Term2 = (TERMINATOR)retTerm;
                                break;
                        }

                        m_JalreRo.SaveConfig();
                        cmd_type = CIO_CMD_TYPE.OPERATION;
                    }
                    // Set Auxiliary Output X
                    else if ((CmdBuffer.StartsWith("L1X")) || (CmdBuffer.StartsWith("L2X")) ||
                             (CmdBuffer.StartsWith("L3X")))
                    {
                        // The aux group comes from the digit at index 1, limited to 1 to 3 by the
                        // prefix test. The value after the optional comma must be a whole number,
                        // for example "L2X,5" writes 5 to group 2.
                        int mask = int.Parse(CmdBuffer.Substring(1, 1));
                        int value;

                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        value = int.Parse(CmdBuffer);

                        cmd_type = io_Set4800AuxEvt(mask, value);
                    }
                    // Set Auxiliary Output X
                    else if (CmdBuffer.StartsWith("LAX"))
                    {
                        int value;

                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        value = int.Parse(CmdBuffer);

                        // LAX without a group digit always writes aux group 1, like the DAX query.
                        // Here the prefix test does not look for a digit after LAX, so "LAX2,5"
                        // leaves "2,5", which int.Parse rejects, and the catch reports SYNTAX.
                        cmd_type = io_Set4800AuxEvt(1, value);
                    }
                    // Set Real Time
                    else if (CmdBuffer.StartsWith("LRT"))
                    {
                        int month, day, hour, min;

                        CmdBuffer = CmdBuffer.Remove(0, 3);

                        // Remove leading comma
                        if (CmdBuffer[0] == ',')
                        {
                            CmdBuffer = CmdBuffer.Remove(0, 1);
                        }

                        // Real time is given as "LRT,month,day,hour,minute", and all four
                        // comma-separated fields are required. Fewer fields index past the split
                        // array and give SYNTAX; range checks, if any, are left to io_SetRealTime.
                        string[] rtParams = CmdBuffer.Split(new char[] { ',' });

                        month = int.Parse(rtParams[0]);
                        day = int.Parse(rtParams[1]);
                        hour = int.Parse(rtParams[2]);
                        min = int.Parse(rtParams[3]);

                        cmd_type = io_SetRealTime(month, day, hour, min);
                    }
                    // Unrecognized command
                    else
                    {
                        // Reached by any command whose prefix none of the tests above accepted,
                        // including near-misses such as "STOP" or "D9V". This is kept apart from
                        // SYNTAX, which means a known command with bad arguments.
                        SetError(CIO_ERROR.PARSER);
                        cmd_type = CIO_CMD_TYPE.ILLEGAL;
                    }
                }
                catch
                {
                    // The catch records the error but does not reset resp. A query that wrote resp
                    // before failing, such as DHO failing during its Fahrenheit re-parse, leaves
                    // that partial text behind even though the command is reported as illegal.
                    SetError(CIO_ERROR.SYNTAX);
                    cmd_type = CIO_CMD_TYPE.ILLEGAL;
                }

                // Every branch except the deviation check in LPI reaches this single return, so
                // the result type and any error set by SetError arrive together.
                return cmd_type;
            }
        }
    }
}
