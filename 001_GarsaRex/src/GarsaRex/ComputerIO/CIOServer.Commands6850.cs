/*
 * Parses one text command of the 6850 command set, acts on it, and returns whether it was an
 * operation, a query or illegal. The command is uppercased and then matched by exact text or by
 * prefix in a single ordered if/else chain, so longer prefixes such as RP and RM have to stay
 * ahead of shorter ones such as R. Many branches take a channel digit or comma-separated numbers
 * out of the command and pass them to io_ helper methods. Other branches build the reply text in
 * resp themselves from state held in m_JalreRo and m_Interface. An unmatched command records a
 * PARSER error, and any exception thrown inside the chain records a SYNTAX error; both end as
 * ILLEGAL. LPM leaves the m_bProgByValue field set, and that field decides how every later LPI
 * command is decoded, so LPM must precede its LPI commands.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

namespace GarsaRex.ComputerIO
{
    partial class CIOServer
    {
        /// <summary>
        /// Takes the raw command in in_buf and the reply buffer resp by reference. in_buf is only
        /// read. resp receives the reply text for query commands and keeps its incoming value in
        /// branches that neither assign it nor pass it on.
        /// </summary>
        private CIO_CMD_TYPE Process6850Command( ref string in_buf, ref string resp)
        {
            // Starts as ILLEGAL so that a path setting no other value still reports failure; each
            // matched branch overwrites it.
            CIO_CMD_TYPE cmdType = CIO_CMD_TYPE.ILLEGAL;
            // Uppercasing makes every prefix test case-insensitive, and it also lets the later hex
            // checks compare against 'F' alone; in_buf itself is left unchanged.
            string       param   = in_buf.ToUpper();
            
            // The parses below use int.Parse, float.Parse, Substring and indexing without checks.
            // A short, empty or non-numeric command therefore throws and lands in the catch at the
            // end as a SYNTAX error.
            try
            {
                //
                // Execution Commands
                //
                if( param == "DATA?")
                    cmdType = io_WebData( ref resp);
                else if( param.StartsWith("RM"))
                    cmdType = io_RunManual();
                else if( param.StartsWith("RP"))
                {
                    // Drops the two letters, so "RP2.3.S" becomes "2.3.S", which is then split on
                    // dots into profile, page and an optional stop flag.
                    param = param.Remove(0,2);
                    string [] temp = param.Split('.');
                    int profile = 1;
                    int page    = 1;
                    bool bStop  = false;

                    // Split always returns at least one element, so this test always passes. A
                    // bare "RP" reaches int.Parse with an empty string, which throws and is
                    // reported as SYNTAX; only page and bStop keep their defaults when their
                    // fields are left out.
                    if( temp.Length > 0)
                        profile = int.Parse( temp[0]);

                    if( temp.Length > 1)
                        page = int.Parse( temp[1]);

                    // Only a third field of exactly "S" (or "s", after uppercasing) requests stop;
                    // any other text there leaves bStop false.
                    if( temp.Length > 2)
                        bStop = temp[2] == "S";

                    // "RP2.3.S" ends here as profile 2, page 3, bStop true, and "RP4" as profile
                    // 4, page 1, bStop false.
                    cmdType = io_RunProgram( profile, page, bStop);
                }
                else if( param.StartsWith("R"))
                    cmdType = io_Resume();
                else if( param == "S")
                    cmdType = io_Stop();
                else if( param.StartsWith("H"))
                    cmdType = io_Hold();
                else if( param.StartsWith("I"))
                    cmdType = CIO_CMD_TYPE.OPERATION;
                else if( param.StartsWith("CB"))
                    cmdType = CIO_CMD_TYPE.OPERATION;
                else if( param.StartsWith("P"))
                    cmdType = CIO_CMD_TYPE.OPERATION;
                    //
                    // Query Commands
                    //
                else if( param.StartsWith("DPG"))
                    cmdType = io_GetParameterGroup( ref resp);
                else if( param.StartsWith("D1CV") || param.StartsWith("D2CV") || param.StartsWith("D3CV") || param.StartsWith("D4CV"))
                {
                    // The digit after D selects the channel, 1 to 4 given the prefixes tested, so
                    // "D3CV" yields 3.
                    int chan = int.Parse( param.Substring(1,1));
                    cmdType = io_GetProcessVariable(chan, ref resp);
                }
                else if( param.StartsWith("DI1") || param.StartsWith("DI2") || param.StartsWith("DI3") || param.StartsWith("DI4") || param.StartsWith("DI5") || param.StartsWith("DI6") || param.StartsWith("DI7") || param.StartsWith("DI8"))
                {
                    // Here the digit sits at index 2, after "DI", so "DI5" passes 5 to the same
                    // helper that the DnCV query uses.
                    int group = int.Parse( param.Substring(2,1));
                    cmdType = io_GetProcessVariable(group, ref resp);
                }
                else if( param.StartsWith("D1SP") || param.StartsWith("D2SP") || param.StartsWith("D3SP") || param.StartsWith("D4SP"))
                {
                    int chan = int.Parse( param.Substring(1,1));
                    cmdType = io_GetSetPoint(chan, ref resp);
                    
                    // In the two Fahrenheit compatibility modes, the reply from io_GetSetPoint is
                    // parsed back to a number and converted by CelToFar using the zero-based
                    // channel index, so channel 1 uses index 0. A non-numeric reply throws and
                    // becomes a SYNTAX error.
                    if( m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F || m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F)
                        resp = m_JalreRo.CelToFar(float.Parse(resp),(byte)(chan-1),true).ToString();
                }
                else if( param.StartsWith("D1FV") || param.StartsWith("D2FV") || param.StartsWith("D3FV") || param.StartsWith("D4FV"))
                {
                    int chan = int.Parse( param.Substring(1,1));
                    cmdType = io_GetFinalVal(chan, ref resp);
                }
                else if( param.StartsWith("DPM"))
                {
                    // Takes everything after "DPM", strips one optional leading comma and formats
                    // the number into a name, so "DPM,5" and "DPM5" both ask for "Program 5". A
                    // bare "DPM" leaves an empty string, and prog[0] throws.
                    string prog = param.Substring(3,param.Length-3);
                    if( prog[0] == ',')
                        prog = prog.Remove(0,1);

                    int prog_nbr = int.Parse( prog);

                    string temp = string.Format("Program {0:D}", prog_nbr);
                    cmdType = io_GetProgram( ref temp, ref resp, false);
                }
                else if( param.StartsWith("DPI"))
                {
                    // Same layout as DPM: "DPI,12" and "DPI12" both request interval 12.
                    string inter = param.Substring(3,param.Length-3);
                    if( inter[0] == ',')
                        inter = inter.Remove(0,1);

					int inter_nbr = int.Parse( inter);

                    cmdType = io_Get6850Interval( inter_nbr, ref resp);                 
                }
                else if( param.StartsWith("DST"))
                {
                    // Builds a status byte. The low bits carry a code for the run mode, and the
                    // flag bits 0x10, 0x20, 0x40 and 0x80 are then ORed on. A run mode not listed
                    // in the switch leaves the code at 0.
                    byte chamber_status = 0;
                    // RM and HM share code 2, while program run, program hold and RP_DLY each get
                    // a code of their own.
                    switch( m_JalreRo.GetRunMode())
                    {
                        case JalreRo.RUNMODE.STOP:   chamber_status = 0; break;
                        case JalreRo.RUNMODE.RP:     chamber_status = 3; break;
                        case JalreRo.RUNMODE.HP:     chamber_status = 4; break;
                        case JalreRo.RUNMODE.RM:
                        case JalreRo.RUNMODE.HM:     chamber_status = 2; break;
                        case JalreRo.RUNMODE.RP_DLY: chamber_status = 7; break;
                    }

                    //
                    // Tempearture Unit is C
                    //
                    if( m_JalreRo.m_chTempChar == 'C')
                        chamber_status |= 0x10;     // leave in Celsius

                    //
                    // If CMD_4800, set compatibility mode
                    //
                    if( m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800)
                        chamber_status |= 0x20;

                    //
                    // Alarms
                    //
                    if( m_JalreRo.m_AlarmStatus[0] > 0 || m_JalreRo.m_AlarmStatus[1] > 0 || 
                        m_JalreRo.m_AlarmStatus[2] > 0 || m_JalreRo.m_AlarmStatus[3] > 0)
                        chamber_status |= 0x40;

                    //
                    // Read-only
                    //
                    if( m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && m_JalreRo.m_CDS5AccessLevel == JalreRo.CDS5ACCESSLEVEL.LOCKED)
                    {
                        // CDS5 chambers are judged by m_CDS5AccessLevel and all other models by
                        // m_AccessLevel; a LOCKED value in either case sets the same 0x80 bit.
                        chamber_status |= 0x80;
                    }
                    else if( m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 && m_JalreRo.m_AccessLevel == JalreRo.ACCESSLEVEL.LOCKED)
                    {
                        chamber_status |= 0x80;
                    }

                    // A byte is never negative, so the reply is always a plus sign and at least
                    // three digits. For example, program run in Celsius with an alarm gives 3 |
                    // 0x10 | 0x40 = 83, sent as "+083".
                    resp = chamber_status.ToString("+000;000");
                    // The 0x20 bit above tests for exactly CMDS_4800, so the 4800F and 2800F modes
                    // leave it clear.
                    cmdType = CIO_CMD_TYPE.QUERY;
                }
                else if( param.StartsWith("DSR"))
                    cmdType = io_GetSRQStatus( ref resp);

                else if( param.StartsWith("DAL"))
                {
                    // Packs two bits for each of the first three entries of m_AlarmStatus. Bit 2i
                    // is set when bit 0 or 1 of entry i is set, and bit 2i+1 when bit 4 or 5 is
                    // set. For example, entry 1 equal to 0x10 sets 2 << 2 = 8, giving "+0008".
                    int alarms = 0;

                    for( int i=0; i < 3; i++)
                    {
                        byte alarm = m_JalreRo.m_AlarmStatus[i];

                        if( ((alarm & (1 << 0)) != 0) || ((alarm & (1 << 1)) != 0))
                            alarms |= (1 << (i*2));

                        if( ((alarm & (1 << 4)) != 0) || ((alarm & (1 << 5)) != 0))
                            alarms |= (2 << (i*2));
                    }

                    // alarms can reach at most 63 here, so the four-digit signed format always
                    // shows a plus sign.
                    resp    = alarms.ToString("+0000;-0000");
                    cmdType = CIO_CMD_TYPE.QUERY;
                }
                else if( param.StartsWith("DIN"))
                    cmdType = io_GetIntervalNumber( ref resp);

                else if( param.StartsWith("DEC"))
                    cmdType = io_GetError( ref resp);
                    //
                    // Configuration / Event Commands
                    //
                else if( param.StartsWith("D1AC") || param.StartsWith("D2AC") || param.StartsWith("D3AC") || param.StartsWith("D4AC") || param.StartsWith("D5AC") || param.StartsWith("D6AC") || param.StartsWith("D7AC") || param.StartsWith("D8AC"))
                {
                    // Unlike the four-channel queries above, this one accepts digits 1 to 8.
                    int chan = int.Parse( param.Substring(1,1));
                    cmdType = io_GetChannelUnits(chan, ref resp);
                }
                else if( param.StartsWith("DCF"))
                {
                    //
                    //Chamber Configuration 
                    //
                    int configuration = 0;

                    //
                    //Secondary Sensor Enable/Disable
                    //
                    if( m_JalreRo.m_AIConfig[(int)JalreRo.INPUT.CHAN2].nType != 0)
                        configuration |= 0x01;
                      
                    //
                    //Chamber Temperature Unit
                    //
                    if( m_JalreRo.m_chTempChar == 'F')
                          configuration |= 0x02;

                    //
                    //Third Sensor Enable/Disable
                    //
                    if( m_JalreRo.m_AIConfig[(int)JalreRo.INPUT.CHAN3].nType != 0)
                        configuration |= 0x08;

                    //
                    //If the command is CMD_4800, then set it
                    //
                    if( m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800)
                         configuration |= 0x10;

                    //
                    //SPD System Monitor Chamber Installed
                    //
                    if( m_JalreRo.m_SPDConfig.sysMon)
                        configuration |= 0x20;
                        
                    // Each configuration bit is ORed on independently. A Fahrenheit chamber with
                    // the CHAN2 input configured and nothing else reports 0x01 | 0x02 = 3, sent as
                    // "+0003".
                    resp    = configuration.ToString("+0000;-0000");
                    cmdType = CIO_CMD_TYPE.QUERY;
                }
                else if( param.StartsWith("DID"))
                {
                    //
                    // Dispaly Firmware Version
                    //
                    resp = "6850-V9.00.00";
                    // DID and *IDN give the same fixed identity string and read no chamber state.
                    cmdType = CIO_CMD_TYPE.QUERY;
                }
                else if(param.StartsWith("*IDN"))
                {
                    //
                    // Display Firmware Version
                    //
                    resp = "6850-V9.00.00";
                    cmdType = CIO_CMD_TYPE.QUERY;
                }
               
                else if( param.StartsWith("D1XB") || param.StartsWith("D2XB"))
                {
                    // Only D1XB and D2XB reach this branch, so xb is 1 or 2.
                    int xb = int.Parse( param.Substring(1,1));
                    cmdType = io_GetAuxEvent(xb, ref resp);
                }
                else if( param.StartsWith("D1AX") || param.StartsWith("D2AX"))
                {
                    int ax = int.Parse( param.Substring(1,1));

                    if( ax < 1 || ax > 2)
                    {
                        SetError( CIO_ERROR.ILLEGAL_CHAN);
                        cmdType = CIO_CMD_TYPE.ILLEGAL;
                    }
                    else
                    {
                        // Selects the output byte of aux group 1 or 2 so that its eight bits can
                        // be listed.
                        byte auxEv = ax == 1 ? m_JalreRo.m_RTParams.auxOneOut : m_JalreRo.m_RTParams.auxTwoOut;
                        // resp is cleared first because the loop appends one character per bit.
                        resp = "";

                        // Position i holds the digit i+1 when bit i is set and a space otherwise,
                        // so the reply is always eight characters; auxOneOut = 0x05 gives "1 3
                        // ".
                        for( int i=0; i < 8; i++)
                        {
                            char ch;

                            if( (auxEv & (1 << i)) != 0)
                                ch = (char)('1' + i);
                            else
                                ch = ' ';

                            resp += ch;
                        }

                        cmdType = CIO_CMD_TYPE.QUERY;
                    }
                }
                else if( param.StartsWith("DSM"))
                    cmdType = io_GetSRQMask( ref resp);

                else if( param.StartsWith("DIM"))
                    cmdType = io_GetMatchInterval( ref resp);

                else if( param.StartsWith("DOT"))
                {
                    // CR is kept when m_Interface.Interface is none of the three listed
                    // interfaces.
                    TERMINATOR termChar = TERMINATOR.CR;
                    byte dotValue       = 0;

                    switch( m_Interface.Interface)
                    {
                        case COMM_INTERFACE.RS232: termChar = m_JalreRo.m_CompIO.st232Term; break;
                        case COMM_INTERFACE.TCP:   termChar = m_JalreRo.m_CompIO.ipTerm;    break;
                        case COMM_INTERFACE.CM_IO: termChar = m_JalreRo.m_CompIO.st232Term2; break;
                    }

                    // Maps the configured terminator to a reply code: NONE gives 2, LF gives 4,
                    // CR_LF gives 6, and CR or any other value gives 0.
                    if( termChar == TERMINATOR.NONE)
                        dotValue = 2;
                    else if( termChar == TERMINATOR.LF)
                        dotValue = 4;
                    else if( termChar == TERMINATOR.CR_LF)
                        dotValue = 6;
                    else
                        dotValue = 0;

                    // dotValue is at most 6, so replies range from "+0000" to "+0006".
                    resp    = dotValue.ToString("+0000;-0000");
                    cmdType = CIO_CMD_TYPE.QUERY;
                }
                else if( param.StartsWith("DRT"))
                {
                    // Reads the local clock of the machine running this code. The reply is
                    // month/day, a space, then 24-hour hour:minute, with every field two digits
                    // wide.
                    System.DateTime dt = System.DateTime.Now;
                    string day  = string.Format("{0:D2}/{1:D2} ", dt.Month, dt.Day);
                    string temp = string.Format("{0:D2}:{1:D2}", dt.Hour, dt.Minute);
                    
                    resp    = day + temp;
                    cmdType = CIO_CMD_TYPE.QUERY;
                }
                    //
                    //Read Commands
                    //
                else if( param.StartsWith("DTL"))
                    cmdType = io_GetIntervalTimeLeft( ref resp);

                else if( param.StartsWith("D1TH") || param.StartsWith("D2TH") || param.StartsWith("D3TH") || param.StartsWith("D4TH") || param.StartsWith("D5TH") || param.StartsWith("D6TH") || param.StartsWith("D7TH") || param.StartsWith("D8TH"))
                {
                    int chan = int.Parse( param.Substring(1,1));
                    cmdType = io_GetThrottle(chan, ref resp);
                }
                else if( param.StartsWith("D1CB") || param.StartsWith("D2CB") || param.StartsWith("D3CB") || param.StartsWith("D4CB") ||
                         param.StartsWith("D5CB") || param.StartsWith("D6CB") || param.StartsWith("D7CB") || param.StartsWith("D8CB"))
                {
                    // Converts the digit to a zero-based index into m_AIConfig, so "D1CB" reads
                    // entry 0.
                    int chan    = int.Parse( param.Substring(1,1)) - 1;
                    byte cbValue = 0;
                    int i;

                    // Reports a code for how the input is configured: OFF gives 0, PID gives 1,
                    // TIED_CNTL and PID_RATE both give 4, and any type not listed gives 3. The two
                    // PTC types yield 5, 6 or 2 as worked out below.
                    switch( m_JalreRo.m_AIConfig[chan].nType)
                    {
                        case (int)CTRLCONFIG.OFF:    cbValue = 0; break;
                        // A PTC input whose status is LOAD reports 5. Otherwise the signal type of
                        // its source, looked up in m_nSignalType by source module and source
                        // input, decides the code: 6 for SIGNAL.NONE and 2 for any other signal.
                        case (int)CTRLCONFIG.PTC:    if( m_JalreRo.m_AIConfig[chan].nPTCStatus == JalreRo.CTRLTYPE.LOAD)
                                                         cbValue = 5;
                                                     else
                                                     {
                                                         if( m_JalreRo.m_nSignalType[(int) m_JalreRo.m_AIConfig[chan].nSourceCM]
                                                                                     [(int) m_JalreRo.m_AIConfig[chan].nSourceInput] == (int) JalreRo.SIGNAL.NONE)
                                                             cbValue = 6;
                                                         else
                                                             cbValue = 2;
                                                     }
                                                     break;
                        // For PTC_RATE, the channel's own entry is not examined further. The loop
                        // scans up to 16 entries starting at INPUT.VIRTUAL and stops at the first
                        // whose type is PTC_RATE, then applies the same LOAD and signal tests to
                        // that entry.
                        case (int)CTRLCONFIG.PTC_RATE:
                                                     i = 0;
                                                     for( ; i < 16; i++)
                                                     {
                                                         if( m_JalreRo.m_AIConfig[i+(int)JalreRo.INPUT.VIRTUAL].nType == (int)CTRLCONFIG.PTC_RATE)
                                                             break;
                                                     }

                                                     if( m_JalreRo.m_AIConfig[i+(int)JalreRo.INPUT.VIRTUAL].nPTCStatus == JalreRo.CTRLTYPE.LOAD)
                                                         cbValue = 5;
                                                     else
                                                     {
                                                         if( m_JalreRo.m_nSignalType[(int) m_JalreRo.m_AIConfig[i+(int)JalreRo.INPUT.VIRTUAL].nSourceCM]
                                                                                     [(int) m_JalreRo.m_AIConfig[i+(int)JalreRo.INPUT.VIRTUAL].nSourceInput] == (int) JalreRo.SIGNAL.NONE)
                                                             cbValue = 6;
                                                         else
                                                             cbValue = 2;
                                                     }
                                                    break;
                        case(int)CTRLCONFIG.PID:     cbValue = 1;  break;
                        case(int)CTRLCONFIG.TIED_CNTL: cbValue = 4; break;
                        case(int)CTRLCONFIG.PID_RATE:  cbValue = 4; break;

                        default:                     cbValue = 3;break;
                    }

                    // cbValue ranges from 0 to 6, so the reply is "+0000" through "+0006".
                    resp    = cbValue.ToString("+0000;-0000");
                    cmdType = CIO_CMD_TYPE.QUERY;
                }           
                else if( param.StartsWith("DLG"))
                    cmdType = io_GetLoopsLeft( ref resp);

                else if( param.StartsWith("DNI"))
                    cmdType = io_GetNextInterval( ref resp);

                else if( param.StartsWith("DCM"))
                {
                    //
                    // +0001  Condensation Mode Option Installed
                    // +0000  Condensation Mode Option Not Installed.
                   //
                    if( m_JalreRo.m_bDCM)
                        resp = "+0001";
                    else
                        resp = "+0000";

                    cmdType = CIO_CMD_TYPE.QUERY;
                }
                else if( param.StartsWith("DXD"))
                    cmdType = io_GetTransmitDelay( ref resp);

                else if( param.StartsWith("DMS"))
                {
                    // Fixed reply; no state is read.
                    resp    = "+0255";
                    cmdType = CIO_CMD_TYPE.QUERY;
                }
                else if( param.StartsWith("D1IV") || param.StartsWith("D2IV") || param.StartsWith("D3IV") || param.StartsWith("D4IV"))
                {
                    int chan = int.Parse( param.Substring(1,1));
                    cmdType = io_GetInitialValue(chan, ref resp);
                }
                else if( param.StartsWith("DPN"))
                    cmdType = io_GetProgramNumber( ref resp);

                else if( param.StartsWith("DIT"))
                    cmdType = io_GetIntervalTime( ref resp);

                else if( param.StartsWith("DNL"))
                    cmdType = io_GetNumberOfLoops( ref resp);

                //
                // Write Configuration, Events and Alarm Commands
                //
                else if( param.StartsWith("LPG"))
                {
                    // Only the single character after "LPG" is read, so "LPG2" and "LPG25" both
                    // select group 2.
                    int group = int.Parse(param.Substring(3,1));
                    cmdType = io_SetParameterGroup(group);
                }
                else if( param.StartsWith("L1SP") || param.StartsWith("L2SP") || param.StartsWith("L3SP") || param.StartsWith("L4SP"))
                {
                    int chan = int.Parse( param.Substring(1,1));

                    // Strips the four-character command plus one optional comma, so "L2SP,25.5"
                    // and "L2SP25.5" both pass channel 2 and 25.5.
                    param = param.Remove(0,4);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    float val = float.Parse(param);
                    cmdType   = io_SetSetPoint(chan, val);
                }
                else if( param.StartsWith("E1FV") || param.StartsWith("E2FV") || param.StartsWith("E3FV") || param.StartsWith("E4FV"))
                {
                    // Same layout as LnSP, with the value going to io_SetFinalVal instead.
                    int chan = int.Parse( param.Substring(1,1));

                    param = param.Remove(0,4);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    float val = float.Parse(param);
                    cmdType   = io_SetFinalVal(chan, val);
                }
                else if( param.StartsWith("LCM"))
                {
                    // Only the character right after "LCM" counts: "1" turns the flag on, and any
                    // other character turns it off.
                    bool ptc = param.Substring(3,1) == "1";

                    // During a program run or hold, the flag goes into the current interval; in
                    // any other run mode it goes into the manual-mode options.
                    if( m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP || m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
                        m_JalreRo.m_CurInterval.m_bPTC = ptc;
                    else
                    {
                        m_JalreRo.m_ManModeOptions.ptc = ptc;
                    }
                    
                    cmdType = CIO_CMD_TYPE.OPERATION;
                }
                else if( param.StartsWith("LXD"))
                    cmdType = CIO_CMD_TYPE.OPERATION;

                else if( param.StartsWith("LTS"))
                {
                    // LTS and LRS are fixed-channel forms of LnSP: LTS writes channel 1 and LRS
                    // writes channel 2, with the same optional comma.
                    param = param.Remove(0,3);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    float val = float.Parse(param);
                    cmdType   = io_SetSetPoint(1, val);
                }
                else if( param.StartsWith("LRS"))
                {
                    param = param.Remove(0,3);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    float val = float.Parse(param);
                    cmdType   = io_SetSetPoint(2, val);
                }
                else if( param.StartsWith("LSM"))
                {
                    param = param.Remove(0,3);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    // byte.Parse throws for values outside 0 to 255, so such a mask is reported as
                    // SYNTAX rather than clipped.
                    byte val = byte.Parse(param);
                    cmdType  = io_SetSRQMask( val);
                }
                else if( param.StartsWith("LIM"))
                {
                    param = param.Remove(0,3);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    // ushort.Parse limits the match interval to 0 through 65535; anything outside
                    // that range throws.
                    ushort val = ushort.Parse(param);
                    cmdType  = io_SetMatchInterval( val);
                }
                else if( param.StartsWith("L1RR") || param.StartsWith("L2RR") || param.StartsWith("L3RR") || param.StartsWith("L4RR"))
                {
                    // Parsed exactly like LnSP, with the rate handed to io_SetManualRamp.
                    int chan = int.Parse(param.Substring(1,1));

                    param = param.Remove(0,4);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    float val = float.Parse(param);
                    cmdType = io_SetManualRamp(chan,val);
                }
                else if( param.StartsWith("L1DV") || param.StartsWith("L2DV") || param.StartsWith("L3DV") || param.StartsWith("L4DV"))
                {
                    int chan = int.Parse( param.Substring(1,1));

                    param = param.Remove(0,4);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    float val = float.Parse(param);
                    cmdType   = io_SetDeviation(chan,val);
                }
                else if( param.StartsWith("E1DV") || param.StartsWith("E2DV") || param.StartsWith("E3DV") || param.StartsWith("E4DV"))
                {
                    // EnDV shares io_SetDeviation and its parsing with LnDV, so both spellings
                    // have the same effect.
                    int chan = int.Parse( param.Substring(1,1));

                    param = param.Remove(0,4);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    float val = float.Parse(param);
                    cmdType   = io_SetDeviation(chan,val);
                }
                else if( param.StartsWith("LKS"))
                {
                    int lock_level = 0;
                    // Only level 1 maps to the LOCKED access level. Every other digit, including
                    // 0, passes access level 3.
                    int level      = int.Parse(param.Substring(3,1));

                    switch( level)
                    {
                        case 1:  lock_level = (int) JalreRo.ACCESSLEVEL.LOCKED; break;
                        default: lock_level = 3;                          break;
                    }

                    cmdType = io_SetAccessLevel( lock_level);
                }
                else if( param.StartsWith("ETG"))
                {
                    param = param.Remove(0,3);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    // Expects three comma-separated fields, hours, minutes and seconds, as in
                    // "ETG,1,30,0". A missing field throws IndexOutOfRangeException, and a
                    // negative value makes uint.Parse throw; both end as SYNTAX.
                    string [] temp = param.Split(',');

                    uint hour = uint.Parse(temp[0]);
                    uint min  = uint.Parse(temp[1]);
                    uint sec  = uint.Parse(temp[2]);

                    cmdType = io_SetIntervalTimeLeft(hour,min,sec);
                }
                else if( param.StartsWith("ELG"))
                {
                    param = param.Remove(0,3);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    // uint.Parse rejects a negative loop count by throwing.
                    uint loops = uint.Parse(param);
                    cmdType = io_SetLoopsLeft(loops);
                }
                else if( param.StartsWith("E1AX") || param.StartsWith("E2AX"))
                {
                    // EnAX here and LnAX further down are parsed identically and both call
                    // io_SetAuxEvent.
                    int chan = int.Parse( param.Substring(1,1));

                    param = param.Remove(0,4);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    int ctrlr = int.Parse(param);
                    cmdType   = io_SetAuxEvent( chan, ctrlr);
                }
                else if( param.StartsWith("LPM"))
                {
                    // A ",V" marker anywhere in the command switches to by-value mode. The flag
                    // stays in m_bProgByValue after this command returns and governs how every
                    // following LPI command is parsed until the next LPM.
                    if( param.IndexOf(",V") == -1)
                        m_bProgByValue = false;
                    else
                        m_bProgByValue = true;

                    string pgm = param.Substring(3);

                    if( pgm[0] == ',')
                        pgm = pgm.Remove(0,1);

                    // The first two fields are the program number and a termination control value,
                    // so "LPM,3,1,V" gives program 3 and termCtrl 1; a ",V" field is never parsed
                    // as a number.
                    string [] pgm_parm = pgm.Split(',');
                    int prog_nbr = int.Parse(pgm_parm[0]);
                    int termCtrl = int.Parse(pgm_parm[1]);

                    param   = string.Format("program {0:D}", prog_nbr);
                    cmdType = io_SetProgram( ref param, termCtrl);
                }
                else if( param.StartsWith("LPI"))
                {
                    // Field 0 after "LPI" is the interval number. Interval 0 and other intervals
                    // carry different field layouts in each mode.
                    string inter = param.Substring(3);

                    if( inter[0] == ',')
                        inter = inter.Remove(0,1);

                    string [] inter_parm = inter.Split(',');
                    int prog_nbr         = int.Parse(inter_parm[0]);

                    if( m_bProgByValue)
                    {
                        // In by-value mode, interval 0 carries just four floats, in fields 1 to 4.
                        if( prog_nbr == 0)
                        {
                            float [] prof_pt = new float [4];
                            prof_pt[0] = float.Parse(inter_parm[1]);
                            prof_pt[1] = float.Parse(inter_parm[2]);
                            prof_pt[2] = float.Parse(inter_parm[3]);
                            prof_pt[3] = float.Parse(inter_parm[4]);

                            cmdType = io_Set_LPIV_Interval( prog_nbr, prof_pt);
                        }
                        else
                        {
                            // Other intervals need 17 fields: two sets of four floats, then hours,
                            // minutes and seconds, a loop count, delay hours, minutes and seconds,
                            // and a next-interval number. Fewer fields throw and end as SYNTAX.
                            float [] prof_pt1 = new float [4];
                            float [] prof_pt2 = new float [4];

                            prof_pt1[0] = float.Parse(inter_parm[1]);
                            prof_pt1[1] = float.Parse(inter_parm[2]);
                            prof_pt1[2] = float.Parse(inter_parm[3]);
                            prof_pt1[3] = float.Parse(inter_parm[4]);

                            prof_pt2[0] = float.Parse(inter_parm[5]);
                            prof_pt2[1] = float.Parse(inter_parm[6]);
                            prof_pt2[2] = float.Parse(inter_parm[7]);
                            prof_pt2[3] = float.Parse(inter_parm[8]);

                            int time_h = int.Parse(inter_parm[9]);
                            int time_m = int.Parse(inter_parm[10]);
                            int time_s = int.Parse(inter_parm[11]);
                            int loops  = int.Parse(inter_parm[12]);
                            int delay_h = int.Parse(inter_parm[13]);
                            int delay_m = int.Parse(inter_parm[14]);
                            int delay_s = int.Parse(inter_parm[15]);
                            int next    = int.Parse(inter_parm[16]);

                            // A literal 0 is passed in the slot between delay_h and delay_m.
                            cmdType = io_Set_LPIV_Interval( prog_nbr, prof_pt1, prof_pt2, time_h, 
                                                            time_m, time_s, loops, delay_h, 0, delay_m, delay_s, next);
                        }
                    }
                    else
                    {
                        //
                        // Assemble Parameters
                        //
                        if( prog_nbr == 0)
                        {
                            string sp  = inter_parm[1];
                            // In hex mode, interval 0 reads only characters 2 and 3 of field 1 as
                            // a hex byte, so a field "003F" gives allOff = 0x3F = 63, while the
                            // profile points stay zero.
                            int allOff = int.Parse(sp.Substring(2,2), System.Globalization.NumberStyles.HexNumber);

                            uint [] prof_pt = new uint [4];
                            prof_pt[0] = 0;
                            prof_pt[1] = 0;
                            prof_pt[2] = 0;
                            prof_pt[3] = 0;

                            //
                            // Write Settings and Intervals
                            //
                            cmdType = io_Set_LPI_Interval( prog_nbr, prof_pt, allOff);
                        }
                        else
                        {
                            // Field 1 is one fixed-width hex record of at least 64 characters. The
                            // first two characters are not read, twelve 4-digit words sit at
                            // offsets 2 to 49, a 4-digit time word sits at 50, and 2-digit values
                            // for loops, filter, traffic and the two aux commands sit at 54 to 63.
                            string wpi = inter_parm[1];

                            //
                            // Assemble Command
                            //
                            string sp  = wpi.Substring(2,4);
                            string sps = wpi.Substring(6,4);
                            string ss1 = wpi.Substring(10,4);
                            string ss2 = wpi.Substring(14,4);

                            string ss11 = wpi.Substring(18, 4);
                            string ss12 = wpi.Substring(22, 4);
                            string ss21 = wpi.Substring(26, 4);
                            string ss22 = wpi.Substring(30, 4);

                            string sp1  = wpi.Substring(34, 4);
                            string sps1 = wpi.Substring(38, 4);
                            string sp2  = wpi.Substring(42, 4);
                            string sps2 = wpi.Substring(46, 4);

                            string time = wpi.Substring(50, 4);

                            string loops = wpi.Substring(54, 2);
                            string filtr = wpi.Substring(56, 2);

                            string traf  = wpi.Substring(58, 2);

                            string ax1 = wpi.Substring(60, 2);
                            string ax2 = wpi.Substring(62, 2);

                            // Each 4-digit word arrives low byte first, so its two halves are
                            // swapped before parsing: "3412" becomes "1234", which parses to
                            // 0x1234.
                            sp  = sp.Substring(2,2) + sp.Substring(0,2);
                            sps = sps.Substring(2,2) + sps.Substring(0,2);
                            ss1 = ss1.Substring(2,2) + ss1.Substring(0,2);
                            ss2 = ss2.Substring(2,2) + ss2.Substring(0,2);
                            
                            ss11= ss11.Substring(2,2) + ss11.Substring(0,2);
                            ss12= ss12.Substring(2,2) + ss12.Substring(0,2);
                            ss21 = ss21.Substring(2,2) + ss21.Substring(0,2);
                            ss22 = ss22.Substring(2,2) + ss22.Substring(0,2);

                            sp1 = sp1.Substring(2,2) + sp1.Substring(0,2);
                            sps1= sps1.Substring(2,2) + sps1.Substring(0,2);
                            sp2 = sp2.Substring(2,2) + sp2.Substring(0,2);
                            sps2= sps2.Substring(2,2) + sps2.Substring(0,2);

                            time = time.Substring(2,2) + time.Substring(0,2);

                            uint [] prof_pt1 = new uint [4];
                            uint [] prof_pt2 = new uint [4];
                            uint [] ss_strs  = new uint [4];

                            prof_pt1[0]  = uint.Parse(sp  , System.Globalization.NumberStyles.HexNumber);
                            prof_pt1[1]  = uint.Parse(sps , System.Globalization.NumberStyles.HexNumber);
                            prof_pt1[2]  = uint.Parse(ss1 , System.Globalization.NumberStyles.HexNumber);
                            prof_pt1[3]  = uint.Parse(ss2 , System.Globalization.NumberStyles.HexNumber);

                            ss_strs[0] = uint.Parse(ss11, System.Globalization.NumberStyles.HexNumber);
                            ss_strs[1] = uint.Parse(ss12, System.Globalization.NumberStyles.HexNumber);
                            ss_strs[2] = uint.Parse(ss21, System.Globalization.NumberStyles.HexNumber);
                            ss_strs[3] = uint.Parse(ss22, System.Globalization.NumberStyles.HexNumber);

                            prof_pt2[0]= uint.Parse(sp1 , System.Globalization.NumberStyles.HexNumber);
                            prof_pt2[1]= uint.Parse(sps1, System.Globalization.NumberStyles.HexNumber);
                            prof_pt2[2]= uint.Parse(sp2 , System.Globalization.NumberStyles.HexNumber);
                            prof_pt2[3]= uint.Parse(sps2, System.Globalization.NumberStyles.HexNumber);

                            // The time word is swapped like the others above, so its bit 15 can be
                            // tested below.
                            uint stime = uint.Parse(time, System.Globalization.NumberStyles.HexNumber);
                            uint dly_h;
                            uint dly_m;
                            uint dly_s;

                            // Loops, filter, traffic and the aux commands are single hex bytes
                            // taken as written, with no byte swap or widening, so "0A" yields 10.
                            uint lps   = uint.Parse(loops, System.Globalization.NumberStyles.HexNumber);
                            uint filter= uint.Parse(filtr, System.Globalization.NumberStyles.HexNumber);

                            uint traffic=uint.Parse(traf, System.Globalization.NumberStyles.HexNumber);

                            uint axcmd1=uint.Parse(ax1, System.Globalization.NumberStyles.HexNumber);
                            uint axcmd2=uint.Parse(ax2, System.Globalization.NumberStyles.HexNumber);

                            // A word whose high byte is FF is widened to a negative 32-bit value
                            // by filling the upper 16 bits: "FFF6" parses to 0xFFF6 and becomes
                            // 0xFFFFFFF6, which is -10 as a signed int. This applies to the eight
                            // words in prof_pt1 and ss_strs, not to prof_pt2.
                            if( sp[0] == 'F' && sp[1] == 'F')
                                prof_pt1[0] |= 0xffff0000;
                            if( sps[0] == 'F' && sps[1] == 'F')
                                prof_pt1[1] |= 0xffff0000;
                            if( ss1[0] == 'F' && ss1[1] == 'F')
                                prof_pt1[2] |= 0xffff0000;
                            if( ss2[0] == 'F' && ss2[1] == 'F')
                                prof_pt1[3] |= 0xffff0000;


                            if( ss11[0] == 'F' && ss11[1] == 'F')
                                ss_strs[0] |= 0xffff0000;
                            if( ss12[0] == 'F' && ss12[1] == 'F')
                                ss_strs[1] |= 0xffff0000;
                            if( ss21[0] == 'F' && ss21[1] == 'F')
                                ss_strs[2] |= 0xffff0000;
                            if( ss22[0] == 'F' && ss22[1] == 'F')
                                ss_strs[3] |= 0xffff0000;

                            // Bit 15 of the time word selects its unit. When it is set, the low 15
                            // bits count minutes, so 0x8096 gives 150 minutes, which is 2 h 30 m 0
                            // s.
                            if( (stime & 0x8000) != 0)
                            {
                                stime &= 0x7FFF;
                                dly_h = stime / 60;
                                dly_m = stime % 60;
                                dly_s = 0;
                            }
                            else
                            {
                                // When bit 15 is clear, the low 15 bits count seconds: 0x0E4D is
                                // 3661 seconds, split into 1 h 1 m 1 s.
                                stime &= 0x7FFF;
                                dly_h = stime / 3600;
                                dly_m = (stime % 3600) / 60;
                                dly_s = (stime % 3600) % 60;
                            }

                            //
                            // Write Settings and Intervals
                            //
                            cmdType = io_Set_LPI_Interval( prog_nbr,
                                                           prof_pt1, ss_strs, prof_pt2, 
                                                           dly_h, dly_m, dly_s,
                                                           lps, filter, 0, traffic,
                                                           axcmd1, axcmd2);

                            // In the Fahrenheit compatibility modes, a non-empty resp is read as
                            // Celsius and converted with F = C * 1.8 + 32, so a value of 20 gives
                            // 68. A non-numeric resp throws and is reported as SYNTAX.
                            if( (m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_4800F || m_Interface.CmdCompatibility == CIO_CMD_COMPAT.CMDS_2800F) && resp != null && resp.Length > 0)
                                resp = (((float.Parse(resp) * 1.8) + 32f).ToString());
                        }
                    }
                }
                else if( param.StartsWith("LOT"))
                {
                    // Only the digit after "LOT" is read, and its bits 1 and 2 pick the
                    // terminator. "LOT4" gives (4 >> 1) & 3 = 2, stored as TERMINATOR value 1. Any
                    // digit with bits 1 and 2 clear, such as 0, 1, 8 or 9, gives 0 and selects
                    // LAST_INPUT.
                    byte newTerm = byte.Parse(param.Substring(3,1));
                    int nterm = (newTerm >> 1) & 0x03;

                    if( nterm > 0)
                        nterm--;
                    else
                        nterm = (int) TERMINATOR.LAST_INPUT;
                    
                    // Only the terminator of the interface selected by m_Interface.Interface
                    // changes, the same one that DOT reports.
                    switch( m_Interface.Interface)
                    {
                        case COMM_INTERFACE.RS232: m_JalreRo.m_CompIO.st232Term = (TERMINATOR) nterm; break;
                        case COMM_INTERFACE.TCP:   m_JalreRo.m_CompIO.ipTerm    = (TERMINATOR) nterm; break;
                        case COMM_INTERFACE.CM_IO: m_JalreRo.m_CompIO.st232Term2 = (TERMINATOR) nterm; break;
                    }

                    // SaveConfig runs after every LOT, including when the interface matched none
                    // of the three cases and no field changed.
                    m_JalreRo.SaveConfig();
                    cmdType = CIO_CMD_TYPE.OPERATION;
                }
                else if( param.StartsWith("L1AX") || param.StartsWith("L2AX"))
                {
                    int chan = int.Parse( param.Substring(1,1));

                    param = param.Remove(0,4);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    int ctrlr = int.Parse(param);
                    cmdType   = io_SetAuxEvent( chan, ctrlr);
                }
                else if( param.StartsWith("LRT"))
                {
                    param = param.Remove(0,3);
                    if( param[0] == ',')
                        param = param.Remove(0,1);

                    // Expects four comma-separated integers, year, month, day and weekday, in that
                    // order; fewer fields throw and end as SYNTAX.
                    string [] temp = param.Split(',');

                    int year    = int.Parse(temp[0]);
                    int month   = int.Parse(temp[1]);
                    int day     = int.Parse(temp[2]);
                    int weekday = int.Parse(temp[3]);
    
                    cmdType = io_SetRealTime(year, month, day, weekday);
                }
                else
                {
                    // Reached only when no prefix matched. This is reported as a PARSER error,
                    // distinct from the SYNTAX error for a recognised command whose arguments fail
                    // to parse.
                    SetError( CIO_ERROR.PARSER);
                    cmdType = CIO_CMD_TYPE.ILLEGAL;
                }
            }
            catch
            {
                // Every exception from parsing, indexing or the called helpers is caught here,
                // recorded as SYNTAX, marked ILLEGAL and not rethrown to the caller.
                SetError( CIO_ERROR.SYNTAX);
                cmdType = CIO_CMD_TYPE.ILLEGAL;
            }

            // The result is OPERATION, QUERY or ILLEGAL from the local branches, or whatever value
            // the chosen io_ helper returned.
            return cmdType;
        }
    }
}
