using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static GarsaRex.Tests.Ui;

namespace GarsaRex.Tests
{
    // The chamber engine as MainForm starts it in demo mode: a TickLoop whose Exec runs on its own thread against
    // the built-in control-module simulator (the program tests run under a main form, which the program engine
    // posts to). The program timer's handler (TickLoop.ProgramTick, a static form timer owned by the thread that
    // made the first tick loop) is called from the test thread with the messages pumped, as that timer calls it.
    [Collection("TBus")]
    public class EngineTests
    {
        private static TickLoop StartTickLoop()
        {
            GlobalMethods.SetDemo(true);
            TickLoop tick = new TickLoop();
            new Thread(tick.Exec) { IsBackground = true }.Start();
            Stopwatch sw = Stopwatch.StartNew();
            while ((tick.m_ProgramExecute == null || !tick.TBus.m_bCM[0]) && sw.ElapsedMilliseconds < 20000)
                Thread.Sleep(100);
            Assert.True(tick.TBus.m_bCM[0], "the simulated CM 0 was not found");
            JalreRo.Config cfg = tick.m_JalreRo;
            cfg.Stop(JalreRo.STOPCODE.STOPKEY);
            cfg.m_bActChannels[0] = true;
            for (int i = 0; i < 4; i++)
                cfg.m_ProcessAlarms[i].low = cfg.m_ProcessAlarms[i].high = 0;
            return tick;
        }

        // The program engine tells the main form of each interval change (ProgramExecute.EndOfInterval posts
        // UPDATE_STATUS), so a program runs under a main form started as Program.Main starts it.
        private static MainForm StartMainForm()
        {
            MainForm mf = ShowMainForm();
            TickLoop tick = mf.m_TickLoop;
            Assert.True(RunUntil(tick, 20000, () => tick.m_ProgramExecute != null && tick.TBus.m_bCM[0]), "the simulated CM 0 was not found");
            tick.m_JalreRo.Stop(JalreRo.STOPCODE.STOPKEY);
            return mf;
        }

        private static void StopMainForm(MainForm mf)
        {
            mf.m_TickLoop.m_JalreRo.Stop(JalreRo.STOPCODE.STOPKEY);
            mf.Close();
            mf.Dispose();
            RunUntil(null, 200, () => false);
        }

        // Pumps messages and runs the program timer's handler (every 100 ms) until 'done' or the time is up.
        private static bool RunUntil(TickLoop tick, int ms, Func<bool> done)
        {
            MethodInfo programTick = typeof(TickLoop).GetMethod("ProgramTick", Any);
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                if (done())
                    return true;
                Application.DoEvents();
                if (tick != null && tick.m_ProgramExecute != null)
                    programTick.Invoke(tick, new object[] { null, EventArgs.Empty });
                Thread.Sleep(100);
            }
            return done();
        }

        private static void SetDemoTC(TickLoop tick, int input, float value)
        {
            float[] tc = (float[])typeof(TBusCom).GetField("DemoTC", Any).GetValue(tick.TBus);
            tc[input] = value;
        }

        // A program of two intervals (3 seconds each, so that a slow machine's pause doesn't hide one) saved where the program keeps its user programs.
        private static string SaveProgram(JalreRo.Config cfg, string name, int loopsOfSecond)
        {
            Programming.Profile prog = new Programming.Profile();
            prog.m_bChActive[0] = true;
            prog.AppendInterval();
            prog.CurrentInterval.m_fFinalVal[0] = 30f;
            prog.CurrentInterval.m_nSeconds = 3;
            prog.InsertInterval();
            prog.CurrentInterval.m_fFinalVal[0] = 35f;
            prog.CurrentInterval.m_nSeconds = 3;
            if (loopsOfSecond > 0)
            {
                prog.CurrentInterval.m_nNextInterval = 1;
                prog.CurrentInterval.m_nNumOfLoops = loopsOfSecond;
            }
            string path = cfg.UserPath + name;
            Assert.True(prog.Save(path));
            return path;
        }

        // As computer I/O's io_RunProgram starts a program: the running name, the start interval, then PRE_RP.
        private static void StartProgram(TickLoop tick, string path)
        {
            JalreRo.Config cfg = tick.m_JalreRo;
            cfg.m_DelayedStart.bDelay = false;
            cfg.m_bSingleStep = false;
            cfg.m_strRunningProgName = path;
            tick.m_ProgramExecute.StartInterval = 1;
            cfg.Run(JalreRo.RUNMODE.PRE_RP, JalreRo.RUNCAUSE.RC_USER);
        }

        [Fact]
        public void ManualSetPointDrivesTheChamberTemperatureTowardIt()
        {
            TickLoop tick = StartTickLoop();
            JalreRo.Config cfg = tick.m_JalreRo;
            try
            {
                Assert.True(RunUntil(tick, 3000, () => cfg.GetPV(0) > 20 && cfg.GetPV(0) < 30), "PV " + cfg.GetPV(0));
                float start = cfg.GetPV(0);

                // as ManualMode.SaveParams and MainForm's Run do
                cfg.m_ManModeParams[0].newSetPt = 60f;
                cfg.m_ManModeParams[0].rampRate = 0;
                cfg.Run(JalreRo.RUNMODE.RM);
                // the set point is taken up by the next second's CalcSetPoint (ramp rate from the run-time parameters)
                Assert.True(RunUntil(tick, 3000, () => cfg.GetSP(0) == 60f), "mode " + cfg.GetRunMode() + " SP " + cfg.GetSP(0));

                Assert.True(RunUntil(tick, 4000, () => cfg.GetPV(0) > start + 2), "PV " + start + " -> " + cfg.GetPV(0));
                Assert.True(cfg.GetRunMode() == JalreRo.RUNMODE.RM, "mode " + cfg.GetRunMode());
            }
            finally
            {
                cfg.Stop(JalreRo.STOPCODE.STOPKEY);
                tick.m_KillLoop.Set();
            }
        }

        [Fact]
        public void TheDataLoggerWritesRecordsThatReadBack()
        {
            TickLoop tick = StartTickLoop();
            JalreRo.Config cfg = tick.m_JalreRo;
            try
            {
                Assert.True(RunUntil(tick, 3000, () => cfg.GetPV(0) > 20 && cfg.GetPV(0) < 30));
                tick.m_KillLoop.Set();
                Thread.Sleep(300);
                float pv = cfg.GetPV(0);

                // as logDataTimer calls it, every six seconds; the cache goes to the log file at 20 records
                DateTime now = DateTime.Now;
                DateTime first = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second - now.Second % 6).AddSeconds(-6 * 20);
                if (first.Date != now.Date)
                    first = now.Date;
                CMInterface bus = tick.TBus;
                for (int i = 0; i < 20; i++)
                    tick.DataLog.TimerProc(ref bus, first.AddSeconds(6 * i));

                Collection<DateTime> times;
                Collection<float>[] data;
                Collection<float> modes;
                Assert.True(tick.DataLog.LoadPlotData(first, first.AddSeconds(6 * 19),
                    new Collection<JalreRo.LOG_TYPE> { JalreRo.LOG_TYPE.MAINPV }, new Collection<byte> { 0 },
                    out times, out data, out modes));
                Assert.True(times.Count > 0, "no records read back");
                Assert.Equal(times.Count, data[0].Count);
                Assert.Equal(pv, data[0][data[0].Count - 1], 2);
            }
            finally
            {
                tick.m_KillLoop.Set();
            }
        }

        [Fact]
        public void TheTwoHourGraphReadsEveryOtherRecordOfTheLog()
        {
            TickLoop tick = StartTickLoop();
            try
            {
                tick.m_KillLoop.Set();
                Thread.Sleep(300);

                // two hours of yesterday's records, stamped as logDataTimer stamps them: every six seconds, with
                // the milliseconds of the moment this machine's clock gives
                DateTime first = DateTime.Today.AddDays(-1).AddHours(10);
                File.Delete(tick.m_JalreRo.LogPath + first.ToString("yyyyMMdd") + ".log");
                CMInterface bus = tick.TBus;
                for (int i = 0; i < 1200; i++)
                    tick.DataLog.TimerProc(ref bus, first.AddSeconds(6 * i).AddMilliseconds(i * 37 % 100));

                // the 2 h span takes every second record
                Collection<DateTime> times;
                Collection<float>[] data;
                Collection<float> modes;
                Assert.True(tick.DataLog.LoadPlotData(first, first.AddHours(2),
                    new Collection<JalreRo.LOG_TYPE> { JalreRo.LOG_TYPE.MAINPV }, new Collection<byte> { 0 },
                    out times, out data, out modes));
                Assert.InRange(times.Count, 590, 600);
                Assert.True(times[times.Count - 1] > first.AddMinutes(119), "last point " + times[times.Count - 1]);
            }
            finally
            {
                tick.m_KillLoop.Set();
            }
        }

        [Fact]
        public void ATwoIntervalProgramRunsFromTheFirstIntervalToTheEnd()
        {
            MainForm mf = StartMainForm();
            TickLoop tick = mf.m_TickLoop;
            JalreRo.Config cfg = tick.m_JalreRo;
            try
            {
                string path = SaveProgram(cfg, "enginetest.mzp", 0);
                Assert.Equal(2, Programming.Profile.GetNumIntervals(path));
                StartProgram(tick, path);

                Assert.True(RunUntil(tick, 5000, () => cfg.GetRunMode() == JalreRo.RUNMODE.RP), "mode " + cfg.GetRunMode());
                Assert.Equal(1, cfg.m_CurInterval.m_nIndex);
                Assert.Equal(30f, cfg.GetFinVal(0));
                Assert.True(RunUntil(tick, 8000, () => cfg.m_CurInterval.m_nIndex == 2), "interval " + cfg.m_CurInterval.m_nIndex);
                Assert.Equal(35f, cfg.GetFinVal(0));
                Assert.True(RunUntil(tick, 8000, () => cfg.GetRunMode() == JalreRo.RUNMODE.STOP), "mode " + cfg.GetRunMode());
                Assert.Equal(JalreRo.STOPCODE.ENDOFTEST, cfg.m_StopCode.stopCode);
            }
            finally
            {
                StopMainForm(mf);
            }
        }

        [Fact]
        public void AnOpenThermocoupleStopsTheRunAsAnOpenInput()
        {
            TickLoop tick = StartTickLoop();
            JalreRo.Config cfg = tick.m_JalreRo;
            try
            {
                cfg.m_ManModeParams[0].newSetPt = 25f;
                cfg.m_ManModeParams[0].rampRate = 0;
                cfg.Run(JalreRo.RUNMODE.RM);
                SetDemoTC(tick, 0, 5000f);

                Assert.True(RunUntil(tick, 4000, () => cfg.GetRunMode() == JalreRo.RUNMODE.STOP), "PV " + cfg.GetPV(0));
                Assert.Equal(JalreRo.STOPCODE.OPENINPUT, cfg.m_StopCode.stopCode);
                Assert.Contains((JalreRo.SYSTEM_ERRORS)109, cfg.m_Error);
            }
            finally
            {
                SetDemoTC(tick, 0, 25f);
                cfg.Stop(JalreRo.STOPCODE.STOPKEY);
                tick.m_KillLoop.Set();
            }
        }

        [Fact]
        public void AProcessAlarmLimitCrossedSetsTheAlarmAndStops()
        {
            TickLoop tick = StartTickLoop();
            JalreRo.Config cfg = tick.m_JalreRo;
            try
            {
                cfg.m_ManModeParams[0].newSetPt = 25f;
                cfg.m_ManModeParams[0].rampRate = 0;
                cfg.Run(JalreRo.RUNMODE.RM);
                // the chamber reads about 25 degrees: a high limit of 0 is crossed
                cfg.m_ProcessAlarms[0].low = -50f;
                cfg.m_ProcessAlarms[0].high = 0f;

                Assert.True(RunUntil(tick, 4000, () => cfg.GetRunMode() == JalreRo.RUNMODE.STOP), "PV " + cfg.GetPV(0));
                Assert.Equal(JalreRo.STOPCODE.ALARM, cfg.m_StopCode.stopCode);
                Assert.NotEqual(0, cfg.m_AlarmStatus[0] & (int)JalreRo.ALARMSTATUS.HIGHALARM);
            }
            finally
            {
                // the alarm stop saved the limits to Config.dat, which the next program start reads
                cfg.m_ProcessAlarms[0].low = cfg.m_ProcessAlarms[0].high = 0;
                cfg.Stop(JalreRo.STOPCODE.STOPKEY);
                tick.m_KillLoop.Set();
                cfg.SaveConfig();
            }
        }

        [Fact]
        public void AProgramLoopRunsItsIntervalsTheGivenNumberOfTimes()
        {
            MainForm mf = StartMainForm();
            TickLoop tick = mf.m_TickLoop;
            JalreRo.Config cfg = tick.m_JalreRo;
            try
            {
                // interval 2 loops back to 1: two passes in all
                string path = SaveProgram(cfg, "enginetestloop.mzp", 2);
                StartProgram(tick, path);

                string seen = "";
                int last = 0;
                Assert.True(RunUntil(tick, 25000, () =>
                {
                    if (cfg.GetRunMode() == JalreRo.RUNMODE.RP && cfg.m_CurInterval.m_nIndex != last)
                    {
                        last = cfg.m_CurInterval.m_nIndex;
                        seen += last + " ";
                    }
                    return seen.Length > 0 && cfg.GetRunMode() == JalreRo.RUNMODE.STOP;
                }), "seen " + seen);
                Assert.Equal("1 2 1 2", seen.Trim());
                Assert.Equal(JalreRo.STOPCODE.ENDOFTEST, cfg.m_StopCode.stopCode);
            }
            finally
            {
                StopMainForm(mf);
            }
        }

        [Fact]
        public void AnErrorSetTwiceInARowIsReportedOnce()
        {
            JalreRo.Config cfg = new JalreRo.Config();
            cfg.SetError(JalreRo.SYSTEM_ERRORS.WARN_NUM_CM);
            cfg.SetError(JalreRo.SYSTEM_ERRORS.WARN_NUM_CM);

            JalreRo.SYSTEM_ERRORS error = JalreRo.SYSTEM_ERRORS.ERR_NONE;
            byte cm = 0;
            cfg.GetError(ref error, ref cm);
            Assert.Equal(JalreRo.SYSTEM_ERRORS.WARN_NUM_CM, error);
            cfg.GetError(ref error, ref cm);
            Assert.Equal(JalreRo.SYSTEM_ERRORS.ERR_NONE, error);
        }

        // SM1 humidity: a set point pair that runs the refrigeration machine for the humidity keeps the pump-down
        // check (pumpover) off; with the machine on and a pair that doesn't need it, the check is on again
        [Fact]
        public void TheHumidityMachineControlKeepsThePumpDownCheckOffWhileItRunsTheMachine()
        {
            TickLoop tick = new TickLoop();
            tick.m_JalreRo.SetSP(0, 20f);
            tick.m_JalreRo.SetSP(1, 50f);
            tick.HumMachCtrl();
            Assert.True(tick.pumpover);
            tick.m_JalreRo.SetSP(0, 50f);
            tick.m_JalreRo.SetSP(1, 90f);
            tick.HumMachCtrl();
            Assert.False(tick.pumpover);
        }

        [Fact]
        public void AProgramLoadedAfterALoopingOneHasOnlyItsOwnLoopMarks()
        {
            JalreRo.Config cfg = new JalreRo.Config();
            Programming.Profile prog = new Programming.Profile();
            Assert.True(prog.Load(SaveProgram(cfg, "enginetestloop.mzp", 2)));
            Assert.True(prog.Load(SaveProgram(cfg, "enginetest.mzp", 0)));
            Assert.Equal(2, prog.m_LoopInfo.Count);
            Assert.False(prog.m_LoopInfo[0].m_bIsTargetInterval);
        }
    }
}
