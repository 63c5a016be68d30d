/*
 * Runs a loaded test profile interval by interval and is driven by repeated calls to
 * ExecuteProgram, which act on the run mode held in the JalreRo configuration. Starting or
 * resetting loads the profile file and an optional .prm parameter file, builds a table of interval
 * jumps and loop counts, and copies the current interval's setpoints, feature flags and countdown
 * into the configuration. While running, each new second of the CMInterface second counter
 * recalculates setpoints, counts the interval down, and at its end moves to the following interval
 * or jumps back for another loop pass until the profile is exhausted. Loop counts are written to
 * Loops.dat on every interval load so a resumed run can restore them. A guaranteed-soak interval
 * holds its countdown until every active channel reaches its final value.
 */
using System;

// ReSharper disable once CheckNamespace
namespace GarsaRex.Programming
{
    public class ProgramExecute
    {
        // member references from TickLoop class
        private JalreRo.Config m_JalreRo;
        private CMInterface m_TBus;

        // start and end here are used to synchronize 1 sec timing for real-time
        // doing graphics and calculations
        private int m_StartTime;
        private int m_EndTime;

        /// <summary>
        /// 1-based number of the interval being run, written by StartInterval, LoadInterval and a
        /// resume; it is static, so it is shared by all instances.
        /// </summary>
        private static Int32 m_dwIntervalIndex = 1;

        /// <summary>
        /// Profile loaded by InitProgram; its intervals are numbered from 1, which is why the loops
        /// below call GetInterval(index + 1) with a 0-based index.
        /// </summary>
        private Profile m_Profile = new Profile();
        /// <summary>
        /// Position in m_LoopTable of the loop whose interval range contains the current interval;
        /// EndOfInterval, RSA and EditCurrentLoopsLeft read or update the entry at this position.
        /// </summary>
        private int m_iLoopTableIndex;
        /// <summary>
        /// Per-channel flag that the guaranteed-soak condition has been met; CompletedGSoak only
        /// reports success when all four are true.
        /// </summary>
        private bool[] m_bGSoakPassed = new bool[4];
        /// <summary>
        /// Set once a PAUSE PROGRAM aux channel has been found during a fresh start, so only the
        /// first match is recorded.
        /// </summary>
        public bool m_bPauseInstanceStop;
        /// <summary>
        /// One entry for each interval whose next interval is not the one after it, with the loop
        /// counts used while running.
        /// </summary>
        private System.Collections.Generic.List<LOOP_TABLE_ENTRY> m_LoopTable = new System.Collections.Generic.List<LOOP_TABLE_ENTRY>();
        /// <summary>
        /// Per-channel flag captured when an interval is loaded or resumed: true when the process
        /// value was above the final value. CompletedGSoak uses it to see that a channel has
        /// crossed its final value from that side.
        /// </summary>
        private bool[] m_bDevHiLo = new bool[4];
        /// <summary>
        /// Set true by EndOfInterval; nothing in this class clears it.
        /// </summary>
        public bool m_bIntervalEnd;

        // create the program execution engine
        public ProgramExecute(JalreRo.Config ram, CMInterface tbus)
        {
            m_JalreRo = ram;
            m_TBus = tbus;

            // set the gsoak flags to false
            for (int i = 0; i < 4; i++)
                m_bGSoakPassed[i] = false;
        }

        /// <summary>
        /// Sets the interval a PRE_RP start begins from; CalcRunTime also uses it as the first
        /// interval when totalling program time.
        /// </summary>
        public int StartInterval
        {
            set
            {
                m_dwIntervalIndex = value;
            }
        }

        public int NumIntervals => (m_Profile.NumIntervals);

        /// <summary>
        /// Called repeatedly. The RM and RP modes pace their work on m_TBus.m_SecCounter: work runs
        /// only when the counter has reached m_StartTime + 1, and m_StartTime then moves to the
        /// counter, so the setpoint and countdown advance once per counter second however often
        /// this is called.
        /// </summary>
        public void ExecuteProgram()
        {
            // do nothing if these are invalid
            if (m_JalreRo == null || m_TBus == null)
                return;

            // if the program is stopped then hold elapsed time
            switch (m_JalreRo.GetRunMode())
            {
                case JalreRo.RUNMODE.STOP:
                case JalreRo.RUNMODE.HP:
                case JalreRo.RUNMODE.HM:
                    // Keeping the start time level with the counter means that after leaving these
                    // modes the first step comes one full second later instead of catching up on
                    // the paused time.
                    m_StartTime = m_TBus.m_SecCounter;
                    break;
                // RM recalculates setpoints each second but does not count down the interval or
                // the program. Example: start 100, counter 100 gives no step; counter 101 calls
                // CalcSetPoint and moves the start to 101.
                case JalreRo.RUNMODE.RM:
                    {
                        // reset m_StartTime
                        if (m_StartTime == 0)
                            m_StartTime = m_TBus.m_SecCounter;
                        m_EndTime = m_StartTime + 1;
                        int current = m_TBus.m_SecCounter;

                        // wait one second and make sure we dont exceed TimerCounter max
                        if (current >= m_EndTime)
                        {
                            m_StartTime = m_TBus.m_SecCounter;	// reset m_StartTime
                            m_JalreRo.CalcSetPoint();
                        }
                        break;
                    }
                // RESET reloads the running program and starts again from interval 1.
                case JalreRo.RUNMODE.RESET:
                    ResetProgram();
                    break;
                // PRE_RP is a fresh start from m_dwIntervalIndex, while the two resume modes
                // continue from the interval already in m_CurInterval; StartProgram chooses
                // between these by the mode.
                case JalreRo.RUNMODE.PRE_RP:
                case JalreRo.RUNMODE.RESUME_PF:
                case JalreRo.RUNMODE.RESUME_HP:
                    StartProgram();
                    break;
                // Polls the wall clock on each call until the delayed start time arrives, then
                // switches to PRE_RP so a later call performs StartProgram.
                case JalreRo.RUNMODE.RP_DLY:
                    {
                        if (m_JalreRo.m_DelayedStart.bDelay == true)
                        {
                            DateTime tmpTime;
                            DateTime currentTime = DateTime.Now;
                            // get the delayed start time
                            tmpTime = m_JalreRo.m_DelayedStart.startTime;

                            if (currentTime >= tmpTime)
                            {
                                m_JalreRo.m_DelayedStart.bDelay = false;
                                m_StartTime = 0;
                                m_JalreRo.Run(JalreRo.RUNMODE.PRE_RP);
                            }
                        }
                        break;
                    }
                // While a guaranteed soak is unmet, the timing base is cleared on every call, so
                // neither setpoints nor countdown advance until CompletedGSoak returns true.
                case JalreRo.RUNMODE.RP:
                    {
                        int current = 0;
                        if (CompletedGSoak() == false)
                        {
                            // Because all four flags are cleared whenever any channel is still
                            // short, every channel must meet its condition during the same call
                            // for the soak to complete.
                            m_StartTime = 0;
                            // set values back to false
                            m_bGSoakPassed[0] = m_bGSoakPassed[1] = m_bGSoakPassed[2] = m_bGSoakPassed[3] = false;
                        }
                        else
                        {
                            if (m_StartTime == 0)
                                m_StartTime = m_TBus.m_SecCounter;
                            m_EndTime = m_StartTime + 1;

                            current = m_TBus.m_SecCounter;

                            if (current >= m_EndTime)
                            {
                                m_StartTime = m_TBus.m_SecCounter;	// reset m_StartTime
                                                                    // decrement the time by a second
                                m_JalreRo.CalcSetPoint();
                                // Runs after CalcSetPoint, so the new setpoint uses the time left
                                // before this second is taken off.
                                UpdateIntervalTime();
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns false when the profile fails to load; the profile has already been cleared by
        /// then, and the loop table, channel flags and parameters are left untouched.
        /// </summary>
        private bool InitProgram(string path)
        {
            bool bDone = false;

            m_Profile.Clear();

            bDone = m_Profile.Load(path);

            if (bDone)
            {
                // The table is rebuilt from the profile's own loop counts, so any saved counts are
                // replaced here.
                BuildLoopTable();

                // Set the channels
                m_JalreRo.m_bProgActChans[0] = m_Profile.m_bChActive[0];
                m_JalreRo.m_bProgActChans[1] = m_Profile.m_bChActive[1];
                m_JalreRo.m_bProgActChans[2] = m_Profile.m_bChActive[2];
                m_JalreRo.m_bProgActChans[3] = m_Profile.m_bChActive[3];

                // get program control parameters if they exist.
                string strPrm = path.Replace(".mzp", ".prm");
                // The parameter file path swaps .mzp for .prm, e.g. Test.mzp gives Test.prm.
                // Replace is case-sensitive, so TEST.MZP is left unchanged. The load result
                // records whether program parameters are in use.
                m_JalreRo.m_bUsingPrgParams = m_JalreRo.LoadPrgCtrlParams(strPrm);
            }

            return bDone;
        }

        /// <summary>
        /// Any interval whose next interval differs from its own number plus one becomes an entry.
        /// Example: interval 5 with next interval 2 and 3 loops gives source 5, target 2, loops 3,
        /// with loops_left taken from the profile; intervals 2 to 5 then belong to that entry.
        /// </summary>
        private void BuildLoopTable()
        {
            LOOP_TABLE_ENTRY entry;
            m_LoopTable.Clear();

            foreach (Interval interval in m_Profile.Intervals)
            {
                if (interval.m_nNextInterval != interval.m_nIndex + 1)
                {
                    entry.source = interval.m_nIndex;
                    entry.target = interval.m_nNextInterval;
                    entry.loops = interval.m_nNumOfLoops;
                    entry.loops_left = interval.m_nLoopsLeft;

                    m_LoopTable.Add(entry);
                }
            }
        }

        /// <summary>
        /// Writes an Int32 count followed by four Int32 values per entry (source, target, loops,
        /// loops_left), replacing any earlier file. DataPath is joined directly to the file name,
        /// so it must end with a separator. Any exception is logged and false is returned.
        /// </summary>
        private bool SaveLoopsLeft()
        {
            string strFile = m_JalreRo.DataPath + "Loops.dat";

            bool bGood = true;
            try
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(strFile, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                {
                    using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream))
                    {
                        writer.Seek(0, System.IO.SeekOrigin.Begin);

                        writer.Write(m_LoopTable.Count);

                        for (int i = 0; i < m_LoopTable.Count; i++)
                        {
                            writer.Write(m_LoopTable[i].source);
                            writer.Write(m_LoopTable[i].target);
                            writer.Write(m_LoopTable[i].loops);
                            writer.Write(m_LoopTable[i].loops_left);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalMethods.LogException(ex);
                bGood = false;
            }

            return (bGood);
        }

        /// <summary>
        /// Reads the layout written by SaveLoopsLeft. The table is cleared only after the count has
        /// been read. If the file ends early, the entries read so far stay in the table and false
        /// is returned; StartProgram then rebuilds the table from the profile.
        /// </summary>
        private bool LoadLoopsLeft()
        {
            string strFile = m_JalreRo.DataPath + "Loops.dat";

            int count = 0;
            bool bGood = true;
            try
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(strFile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                {
                    stream.Seek(0, System.IO.SeekOrigin.Begin);

                    using (System.IO.BinaryReader reader = new System.IO.BinaryReader(stream))
                    {
                        count = reader.ReadInt32();
                        m_LoopTable.Clear();

                        for (int i = 0; i < count; i++)
                        {
                            LOOP_TABLE_ENTRY entry;

                            entry.source = reader.ReadInt32();
                            entry.target = reader.ReadInt32();
                            entry.loops = reader.ReadInt32();
                            entry.loops_left = reader.ReadInt32();

                            m_LoopTable.Add(entry);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalMethods.LogException(ex);
                bGood = false;
            }

            return (bGood);
        }

        /// <summary>
        /// Makes interval index current. It copies the interval, sets per-channel setpoints, final
        /// values, feature flags, direction flags and humidity setpoints, restarts the countdown,
        /// recalculates ramp rates, attaches the matching loop counts, clears the soak flags, and
        /// saves loop and runtime data.
        /// </summary>
        private void LoadInterval(int index)
        {
            byte ch;

            m_dwIntervalIndex = index;

            // Get the interval at index
            m_JalreRo.m_CurInterval = new Interval(m_Profile.GotoInterval(index));

            if (m_JalreRo.m_CurInterval == null)
                return;

            // A guaranteed-soak interval starts with the setpoint already at the final value; any
            // other interval starts its ramp from the initial value.
            for (ch = 0; ch < 4; ch++)
            {
                // Set up the setpoints and other params for this interval
                if (m_JalreRo.m_CurInterval.m_bGSoak == true)
                    m_JalreRo.SetSP(ch, m_JalreRo.m_CurInterval.m_fFinalVal[ch]);
                else
                    m_JalreRo.SetSP(ch, m_JalreRo.m_CurInterval.m_fInitVal[ch]);

                m_JalreRo.SetFinVal(ch, m_JalreRo.m_CurInterval.m_fFinalVal[ch]);

                // These flags do not depend on the channel, so each of the four passes writes the
                // same values.
                m_JalreRo.m_RTParams.ptcEnabled = m_JalreRo.m_CurInterval.m_bPTC;
                m_JalreRo.m_RTParams.humEnabled = m_JalreRo.m_CurInterval.m_bHumidity;
                m_JalreRo.m_RTParams.lowhumEnabled = m_JalreRo.m_CurInterval.m_bLowHumidity;
                m_JalreRo.m_RTParams.altEnabled = m_JalreRo.m_CurInterval.m_bAltitude;
                m_JalreRo.m_RTParams.purgeEnabled = m_JalreRo.m_CurInterval.m_bPurge;
                // Thermotrimming is enabled only when the interval requests it and the
                // configuration has a thermotrimmer.
                m_JalreRo.m_RTParams.thermotrimmerEnabled = m_JalreRo.m_CurInterval.m_bThermotrimmer && m_JalreRo.m_ThermotrimmerConfig.bThermotrimmer;
                m_JalreRo.m_RTParams.gSoakEnabled = m_JalreRo.m_CurInterval.m_bGSoak;

                // Records the side the process value starts on relative to the final value.
                // Example: final 85 with PV 90 gives true.
                if (m_JalreRo.GetPV(ch) > m_JalreRo.GetFinVal(ch))
                    m_bDevHiLo[ch] = true;
                else
                    m_bDevHiLo[ch] = false;

                // get humidity setpoint for each channel
                m_JalreRo.CalcHumSP(ch);
            }

            // update the running timer - this is in seconds
            m_JalreRo.m_CurInterval.m_nHoursLeft = m_JalreRo.m_CurInterval.m_nHours;
            m_JalreRo.m_CurInterval.m_nMinutesLeft = m_JalreRo.m_CurInterval.m_nMinutes;
            // The seconds left start one below the interval's seconds. Example: 0h 2m 30s starts
            // at 0h 2m 29s; an interval with 0 seconds starts at -1.
            m_JalreRo.m_CurInterval.m_nSecondsLeft = m_JalreRo.m_CurInterval.m_nSeconds - 1;

            // calculate hold and ramp rates
            m_JalreRo.CalcIntervalRampRates();

            {
                LOOP_TABLE_ENTRY entry;
                int count = m_LoopTable.Count;

                // The first entry whose target-to-source range contains index wins. Entries are in
                // interval order, so with nested loops the inner loop, which has the lower source,
                // is chosen. Example: entry source 5, target 2, index 4 matches. If no entry
                // matches, loops become 1 and loops left 0, and m_iLoopTableIndex keeps its
                // previous value. With an empty table the profile's counts stay.
                for (ch = 0; ch < count; ch++)
                {
                    entry = m_LoopTable[ch];

                    if (index >= entry.target && index <= entry.source)
                    {
                        m_JalreRo.m_CurInterval.m_nNumOfLoops = entry.loops;
                        m_JalreRo.m_CurInterval.m_nLoopsLeft = entry.loops_left;
                        m_iLoopTableIndex = ch;
                        break;
                    }
                    else
                    {
                        m_JalreRo.m_CurInterval.m_nNumOfLoops = 1;
                        m_JalreRo.m_CurInterval.m_nLoopsLeft = 0;
                    }
                }
            }

            // Soak progress from the previous interval must not carry into this one.
            for (ch = 0; ch < 4; ch++)
                m_bGSoakPassed[ch] = false;

            // Saving on every interval load keeps Loops.dat up to date, including a count
            // EndOfInterval has just changed, so a resume through StartProgram can restore it.
            SaveLoopsLeft();
            m_JalreRo.SaveRunTimeData(false);
            // A non-soak interval with no time left gets a start time one second back, so the next
            // RP call ends it at once instead of waiting a second.
            if (m_JalreRo.m_CurInterval.m_bGSoak == false)
                if (m_JalreRo.m_CurInterval.m_nTotalSecondsLeft <= 0)
                    m_StartTime = m_TBus.m_SecCounter - 1;
        }

        /// <summary>
        /// Totals seconds for interval numbers start through end inclusive, skipping missing
        /// intervals. An interval that jumps counts its own time once per loop, and the range from
        /// its target up to the interval before it is counted loops - 1 extra times by recursion.
        /// Example: intervals 1 to 3 of 10 s each, where 3 jumps to 1 with 2 loops: 10 + 10 + 2×10
        /// + 1×20 = 60 s, two full passes.
        /// </summary>
        private UInt32 CalcRunTime(int start, int end)
        {
            UInt32 hours = 0;
            UInt32 minutes = 0;
            UInt32 seconds = 0;
            UInt32 totalTime = 0;

            // Turns the 1-based start into the 0-based loop index.
            start -= 1;

            for (int index = start; index < end; index++)
            {
                var interval = m_Profile.GetInterval(index + 1);

                // A jump is detected by comparing the next interval with index + 2, the number of
                // the interval that follows this one.
                if (interval != null)
                {
                    // if we have a loop start, look in to the loop
                    if (interval.m_nNextInterval != index + 2)
                    {
                        // calulate the time of the entire loop
                        totalTime += CalcRunTime((int)interval.m_nNextInterval, index) * ((uint)interval.m_nNumOfLoops - 1);
                        hours += (UInt32)(interval.m_nHours * interval.m_nNumOfLoops);
                        minutes += (UInt32)(interval.m_nMinutes * interval.m_nNumOfLoops);
                        seconds += (UInt32)(interval.m_nSeconds * interval.m_nNumOfLoops);
                    }
                    else
                    {
                        hours += (UInt32)(interval.m_nHours);
                        minutes += (UInt32)(interval.m_nMinutes);
                        seconds += (UInt32)(interval.m_nSeconds);
                    }
                }
            }

            // Hours, minutes and seconds are summed separately and converted at the end, so totals
            // above 59 minutes or seconds are fine.
            UInt32 time = (hours * 60 * 60) + (minutes * 60) + seconds + totalTime;

            return (time);
        }

        /// <summary>
        /// Scans forward from the current interval to the first interval that jumps and returns the
        /// run time of that loop's range, from its target to itself. It returns 0 when the scan
        /// reaches the end of the profile.
        /// </summary>
        public UInt32 GetCurLoopTime()
        {
            int start;
            int end;
            int nIndex = m_JalreRo.m_CurInterval.m_nIndex - 1;

            for (; nIndex < m_Profile.NumIntervals; nIndex++)
            {
                var interval = m_Profile.GetInterval(nIndex + 1);
                if (interval.m_nNextInterval != interval.m_nIndex + 1)
                    break;
            }

            if (nIndex == m_Profile.Intervals.Count)
                return 0;

            // The loop range runs from the jump target to the jumping interval itself.
            start = (int)m_Profile.GetInterval(nIndex + 1).m_nNextInterval;
            end = nIndex + 1;

            return (CalcLoopRunTime(start, end));
        }

        /// <summary>
        /// Works like CalcRunTime over interval numbers start through end, but it counts the last
        /// interval once even though it jumps, so the result is one pass of the loop with any inner
        /// loops expanded. It does not skip missing intervals.
        /// </summary>
        private UInt32 CalcLoopRunTime(int start, int end)
        {
            UInt32 hours = 0;
            UInt32 minutes = 0;
            UInt32 seconds = 0;
            UInt32 totalTime = 0;

            start -= 1;

            for (int index = start; index < end; index++)
            {
                var interval = m_Profile.GetInterval(index + 1);

                // The index != end - 1 test keeps the loop's own closing interval from being
                // expanded.
                if (interval.m_nNextInterval != index + 2 && index != (end - 1))
                {
                    // calulate the time of the entire loop
                    totalTime += CalcRunTime((int)interval.m_nNextInterval, index) * ((uint)interval.m_nNumOfLoops - 1);
                    hours += (UInt32)(interval.m_nHours * interval.m_nNumOfLoops);
                    minutes += (UInt32)(interval.m_nMinutes * interval.m_nNumOfLoops);
                    seconds += (UInt32)(interval.m_nSeconds * interval.m_nNumOfLoops);
                }
                else
                {
                    hours += (UInt32)(interval.m_nHours);
                    minutes += (UInt32)(interval.m_nMinutes);
                    seconds += (UInt32)(interval.m_nSeconds);
                }
            }

            UInt32 time = (hours * 60 * 60) + (minutes * 60) + seconds + totalTime;

            return (time);
        }

        /// <summary>
        /// A fresh PRE_RP start totals program time from the start interval to the end, records the
        /// first PAUSE PROGRAM aux channel and loads the start interval. A resume keeps the
        /// countdown already in m_CurInterval and restores loop counts from Loops.dat, or from the
        /// profile if the file can't be read. The mode then becomes RP, RP followed by HP, or
        /// RP_DLY. A profile that fails to load stops the program as invalid.
        /// </summary>
        private void StartProgram()
        {
            string fileName = m_JalreRo.m_strRunningProgName;
            byte ch;

            m_bPauseInstanceStop = false;

            if (InitProgram(fileName))
            {
                if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.PRE_RP)
                {
                    var time = CalcRunTime((int)m_dwIntervalIndex, m_Profile.NumIntervals);

                    m_JalreRo.m_ProgramTime = time;
                    m_JalreRo.m_ProgramTimeLeft = time;

                    // Scans the 16 aux entries; the flag check means only the first PAUSE PROGRAM
                    // match is stored.
                    for (int i = 0; i < 16; i++)
                    {
                        if (m_JalreRo.m_AuxConfig[i].name == "PAUSE PROGRAM" && !m_bPauseInstanceStop)
                        {
                            m_JalreRo.m_PauseInstance = i;
                            m_bPauseInstanceStop = true;
                            if (i == 0)
                                break;
                        }
                    }
                    LoadInterval((int)m_dwIntervalIndex);
                }
                else
                {
                    // Set up the setpoints and other params for this interval
                    for (ch = 0; ch < 4; ch++)
                    {
                        // Only final values are set on resume; the setpoints are left as they
                        // were.
                        m_JalreRo.SetFinVal(ch, m_JalreRo.m_CurInterval.m_fFinalVal[ch]);

                        if (m_JalreRo.GetPV(ch) > m_JalreRo.GetFinVal(ch))
                            m_bDevHiLo[ch] = true;
                        else
                            m_bDevHiLo[ch] = false;
                    }

                    // EndOfInterval and RSA look up the profile by this number, so it must match
                    // the restored interval.
                    m_dwIntervalIndex = m_JalreRo.m_CurInterval.m_nIndex;

                    m_JalreRo.CalcIntervalRampRates();

                    if (!LoadLoopsLeft())
                        BuildLoopTable();

                    {
                        LOOP_TABLE_ENTRY entry;
                        int count = m_LoopTable.Count;

                        // The same range search as in LoadInterval, but only the table position is
                        // set; the loop counts on the restored interval are kept.
                        for (ch = 0; ch < count; ch++)
                        {
                            entry = m_LoopTable[ch];

                            if (m_dwIntervalIndex >= entry.target && m_dwIntervalIndex <= entry.source)
                            {
                                m_iLoopTableIndex = ch;
                                break;
                            }
                        }
                    }
                }

                if (!m_JalreRo.m_DelayedStart.bDelay)
                {
                    // RESUME_HP passes through RP and then switches to HP, so the program comes
                    // back held.
                    if (m_JalreRo.GetRunMode() != JalreRo.RUNMODE.RESUME_HP)
                    {
                        m_StartTime = 0;
                        m_JalreRo.Run(JalreRo.RUNMODE.RP);
                    }
                    else
                    {
                        m_StartTime = 0;
                        m_JalreRo.Run(JalreRo.RUNMODE.RP);
                        m_JalreRo.Run(JalreRo.RUNMODE.HP);
                    }
                }
                else
                    m_JalreRo.Run(JalreRo.RUNMODE.RP_DLY);

                // Runs after every successful start, whether the new mode is RP, HP or RP_DLY.
                m_JalreRo.SetRunTimeParams();
            }
            else
            {
                m_JalreRo.Stop(JalreRo.STOPCODE.INVALIDPROG);
                MsgBox.Show(GarsaRex.Globalization.Lang.GetString("INVALID_PROGRAM"));
            }
        }

        /// <summary>
        /// Reloads the running program and restarts it in RP from interval 1, then asks the main
        /// form to show status. The total program time is not recalculated here. An empty program
        /// name stops the run as a failed restart.
        /// </summary>
        private void ResetProgram()
        {
            string fileName = m_JalreRo.m_strRunningProgName;

            if (fileName.Length > 0)
            {
                if (InitProgram(fileName))
                {
                    LoadInterval(1);
                    m_JalreRo.m_CurInterval.m_nLoopsLeft = 0;	// make sure loops left is set to zero
                    m_JalreRo.Run(JalreRo.RUNMODE.RP);
                    Program.GetMainForm().PostMessage(MAINFORM_MSG.GOTO_STATUS, 0, 0);
                }
                else
                {
                    MsgBox.Show(GarsaRex.Globalization.Lang.GetString("INVALID_PROGRAM"));
                    m_JalreRo.Stop(JalreRo.STOPCODE.INVALIDPROG);
                }
            }
            else
                m_JalreRo.Stop(JalreRo.STOPCODE.RESTARTFAILED);
        }

        /// <summary>
        /// Returns true for a non-soak interval. Channels that are inactive or have a deviation of
        /// 0 or less count as passed. Each other channel has its setpoint forced to the final value
        /// and passes when it comes within deviation or crosses the final value from its starting
        /// side. Example: final 85, deviation 2, started below: PV 82.5 is 2.5 away and not above
        /// 85, so it fails; PV 83.5 is 1.5 away, so it passes.
        /// </summary>
        private bool CompletedGSoak()
        {
            int i;
            float tmpTime;
            if (m_JalreRo.m_CurInterval.m_bGSoak == true)
            {
                for (i = 0; i < 4; i++)
                {
                    if ((m_JalreRo.m_bActChannels[i] == true) && (m_JalreRo.m_CurInterval.m_fDeviation[i] > 0.0f))
                    {
                        m_JalreRo.SetSP((byte)i, m_JalreRo.m_CurInterval.m_fFinalVal[i]);
                        tmpTime = Math.Abs(m_JalreRo.m_CurInterval.m_fFinalVal[i] - m_JalreRo.GetPV((byte)i));
                        if (!m_bGSoakPassed[i])
                        {
                            if (tmpTime <= m_JalreRo.m_CurInterval.m_fDeviation[i])
                            {
                                m_bGSoakPassed[i] = true;
                            }
                            else if (m_JalreRo.m_strShortProgName.ToUpper() == "CD$5 TE$T.MZP" || m_JalreRo.m_strShortProgName.ToUpper() == "$M1.0 HUMIDITY TE$T.MZP")
                            {
                                // Only for the two program names compared above, and only while a
                                // channel is out of deviation, the countdown is set back to the
                                // interval's full length. The subtracted expression is time left
                                // minus full length, which is not positive; as a UInt32 it wraps,
                                // so program time left grows by the seconds already counted.
                                // Example: 10 min interval at 9 min 50 s left gives -10, and
                                // program time left gains 10 s.
                                m_JalreRo.m_ProgramTimeLeft -= (UInt32)((m_JalreRo.m_CurInterval.m_nSecondsLeft - m_JalreRo.m_CurInterval.m_nSeconds) + (m_JalreRo.m_CurInterval.m_nMinutesLeft * 60) - (m_JalreRo.m_CurInterval.m_nMinutes * 60) + (m_JalreRo.m_CurInterval.m_nHoursLeft * 60 * 60) - (m_JalreRo.m_CurInterval.m_nHours * 60 * 60));
                                m_JalreRo.m_CurInterval.m_nSecondsLeft = m_JalreRo.m_CurInterval.m_nSeconds;
                                m_JalreRo.m_CurInterval.m_nMinutesLeft = m_JalreRo.m_CurInterval.m_nMinutes;
                                m_JalreRo.m_CurInterval.m_nHoursLeft = m_JalreRo.m_CurInterval.m_nHours;
                            }
                            else if (m_JalreRo.GetPV((Byte)i) > m_JalreRo.m_CurInterval.m_fFinalVal[i] && m_bDevHiLo[i] == false)
                                m_bGSoakPassed[i] = true;
                            else if (m_JalreRo.GetPV((Byte)i) < m_JalreRo.m_CurInterval.m_fFinalVal[i] && m_bDevHiLo[i] == true)
                                m_bGSoakPassed[i] = true;
                        }
                        else if ((m_JalreRo.m_strShortProgName.ToUpper() == "CD$5 TE$T.MZP" || m_JalreRo.m_strShortProgName.ToUpper() == "$M1.0 HUMIDITY TE$T.MZP") && tmpTime > m_JalreRo.m_CurInterval.m_fDeviation[i])
                            m_bGSoakPassed[i] = false;
                    }
                    else
                        m_bGSoakPassed[i] = true;
                }

                // Flags set true during earlier calls still count, although RP clears them all on
                // any false result.
                if (m_bGSoakPassed[0] && m_bGSoakPassed[1] && m_bGSoakPassed[2] && m_bGSoakPassed[3])
                    return (true);

                return (false);
            }
            else
                return (true);
        }

        /// <summary>
        /// Works only when the RSA time, in minutes, is non-zero. Within that many minutes of the
        /// interval end, or at the end, it finds the next interval the way EndOfInterval would,
        /// without changing loop counts. It enables RSA if that interval has no duration or is a
        /// soak and its channel 0 final value is below the current one. Example: an RSA time of 2
        /// checks from 120 s left. RSA is never switched off here.
        /// </summary>
        private void RSA(int sec_left, bool end_of_int)
        {
            int rsaTime;
            rsaTime = m_JalreRo.m_AuxCoolParams.rsaTime;

            if (rsaTime != 0)
            {
                int nextInterval = 0;
                bool bComp;

                bComp = false;

                // make sure are within RSA time range from end of interval...
                if (end_of_int || sec_left <= rsaTime * 60)
                {
                    // GotoInterval moves the profile's current interval; EndOfInterval calls it
                    // again before using it, so this change does not carry over.
                    m_Profile.GotoInterval((int)m_dwIntervalIndex);
                    if (m_Profile.CurrentInterval.m_nNextInterval != m_Profile.CurrentInterval.m_nIndex + 1)
                    {
                        if (m_LoopTable.Count == 0)
                            BuildLoopTable();

                        // A non-zero count at the current table position means the jump back will
                        // be taken.
                        if (m_LoopTable[m_iLoopTableIndex].loops_left != 0)
                            nextInterval = (int)m_Profile.CurrentInterval.m_nNextInterval;
                        else
                            nextInterval = m_Profile.CurrentInterval.m_nIndex + 1;
                    }
                    else
                        nextInterval = (int)m_Profile.CurrentInterval.m_nNextInterval;

                    // make sure we have valid next interval
                    if (nextInterval <= m_Profile.NumIntervals)
                    {
                        // look at the next interval with the knowledge that the current
                        // interval max ramp rate is less than rsa_deg... if the next
                        // interval is less than the current setpoint then enable rsa
                        m_Profile.GotoInterval(nextInterval);
                        // Only zero-length or soak intervals qualify, and only channel 0's final
                        // value is compared.
                        if ((m_Profile.CurrentInterval.m_nHours == 0 && m_Profile.CurrentInterval.m_nMinutes == 0 &&
                            m_Profile.CurrentInterval.m_nSeconds == 0) || m_Profile.CurrentInterval.m_bGSoak)
                        {
                            if (m_Profile.CurrentInterval.m_fFinalVal[0] < m_JalreRo.m_CurInterval.m_fFinalVal[0])
                                bComp = true;
                        }
                    }
                }

                if (bComp)
                {
                    m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.RSA, true);
                    m_JalreRo.m_RSAFlag = true;
                    m_JalreRo.m_nRSAOffDelay = 0;
                }
            }
        }

        private void UpdateIntervalTime()
        {
            bool endOfInterval = false;

            // Returns true when the interval's countdown has run out.
            endOfInterval = m_JalreRo.m_CurInterval.DecrementIntTime();

            m_JalreRo.DecrementProgramTimeLeft();

            RSA(m_JalreRo.m_CurInterval.m_nTotalSecondsLeft, endOfInterval);

            if (endOfInterval)
            {
                // Gives RSA an off delay of 5 when the interval ends with RSA active; the delay is
                // counted down elsewhere.
                if (m_JalreRo.m_RSAFlag)
                    m_JalreRo.m_nRSAOffDelay = 5;

                // In single-step mode the interval is held with its countdown at zero instead of
                // moving on.
                if (m_JalreRo.m_bSingleStep)
                {
                    m_JalreRo.m_bSingleStepHolding = true;
                    m_JalreRo.m_CurInterval.m_nHoursLeft = m_JalreRo.m_CurInterval.m_nMinutesLeft = m_JalreRo.m_CurInterval.m_nSecondsLeft = 0;
                    m_JalreRo.Run(JalreRo.RUNMODE.HP);

                    m_JalreRo.SetSRQStatus(ComputerIO.SRQ_STATUS.END_OF_INT);
                }
				else
				{
					m_JalreRo.SetSRQStatus(ComputerIO.SRQ_STATUS.END_OF_INT);
					// On an XATSS chamber without the advance flag, the interval stays ended here;
					// EndOfInterval is public, so it can be called elsewhere to move on.
					if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.XATSS || m_JalreRo.m_bAdvanceXATSS)
						EndOfInterval();
				}
			}
        }

        /// <summary>
        /// Chooses the next interval, loads it or ends the program, and posts a status update to
        /// the main form either way.
        /// </summary>
        public void EndOfInterval()
        {
            int nextInterval = 0;
            m_bIntervalEnd = true;

            m_Profile.GotoInterval((int)m_dwIntervalIndex);

            if (m_Profile.CurrentInterval.m_nNextInterval != m_Profile.CurrentInterval.m_nIndex + 1)
            {
                if (m_LoopTable.Count == 0)
                    BuildLoopTable();

                LOOP_TABLE_ENTRY entry = m_LoopTable[m_iLoopTableIndex];

                // A non-zero count jumps back and uses one pass. At zero it moves on and resets
                // the count to loops - 1 for the next time this loop is entered. Example: loops 3,
                // left 2: jump with 1 left, jump with 0 left, then move on and reset to 2, giving
                // three passes.
                if (entry.loops_left != 0)
                {
                    nextInterval = (int)m_Profile.CurrentInterval.m_nNextInterval;
                    entry.loops_left--;
                }
                else
                {
                    nextInterval = m_Profile.CurrentInterval.m_nIndex + 1;
                    entry.loops_left = entry.loops - 1;
                }
                // LOOP_TABLE_ENTRY is a value type, so the changed copy must be stored back into
                // the list.
                m_LoopTable[m_iLoopTableIndex] = entry;
            }
            else
                nextInterval = (int)m_Profile.CurrentInterval.m_nNextInterval;

            // Going past the last interval ends the program; the updated loop count is then not
            // written to Loops.dat, because only LoadInterval saves it.
            if ((int)nextInterval > m_Profile.NumIntervals)
            {
                EndProgram();
            }
            else
            {
                LoadInterval(nextInterval);
                m_JalreRo.SetRunTimeParams();
                // Raises a match service request when the newly loaded interval is the one set in
                // m_CompIO.matchInt.
                if (nextInterval == m_JalreRo.m_CompIO.matchInt)
                {
                    m_JalreRo.SetSRQStatus(ComputerIO.SRQ_STATUS.MATCH_INT);
                }
            }

            Program.GetMainForm().PostMessage(MAINFORM_MSG.UPDATE_STATUS, 0, 0);
        }

        private void EndProgram()
        {
            string stopGoProgram = m_JalreRo.DataPath + "5200 Program.pgm";
            // A running program whose path is "5200 Program.pgm" in DataPath is held instead of
            // stopped; any other program stops as end of test, clears the delayed start and raises
            // end-of-program.
            if (m_JalreRo.m_strRunningProgName == stopGoProgram)
                m_JalreRo.Run(JalreRo.RUNMODE.HP);
            else
            {
                m_JalreRo.Stop(JalreRo.STOPCODE.ENDOFTEST);
                m_JalreRo.m_DelayedStart.bDelay = false;
                m_JalreRo.SetSRQStatus(ComputerIO.SRQ_STATUS.END_OF_PROG);
            }
        }

        /// <summary>
        /// Requires an entry at m_iLoopTableIndex. The count is changed only while it is non-zero,
        /// so an edit on a loop's final pass is ignored, and the new count reaches Loops.dat only
        /// at the next LoadInterval.
        /// </summary>
        public void EditCurrentLoopsLeft(int loops)
        {
            LOOP_TABLE_ENTRY entry = m_LoopTable[m_iLoopTableIndex];

            if (entry.loops_left != 0)
            {
                entry.loops_left = loops;
                m_LoopTable[m_iLoopTableIndex] = entry;
            }
        }
    }
}
