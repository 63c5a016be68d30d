using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WizardBase;
using Xunit;
using static GarsaRex.Tests.Ui;

namespace GarsaRex.Tests
{
    // Each wizard driven as a user would: its steps are shown by the framework and moved on with the wizard's own
    // Next and Finish buttons; where a step waits for a value or a countdown, the test does what the user (or the
    // step's timer) would. The calibration wizards talk through a running tick loop to the simulated control module.
    [Collection("TBus")]
    public class WizardTests
    {
        // Shows the wizard and presses Next until Finish, letting 'user' act on each step first; returns the steps seen.
        private static string Run(BaseWizard w, Action<BaseStep> user)
        {
            string seen = "";
            w.Show();
            Button next = (Button)Find(w, "btnNext");
            Button finish = (Button)Find(w, "btnFinish");
            for (int i = 0; i < 40 && w.DialogResult != DialogResult.OK; i++)
            {
                BaseStep step = Current(w);
                seen += step.Name + " ";
                user(step);
                // a wait step: its one-second timer runs down
                for (int t = 0; t < 30 && step.Name.EndsWith("Wait") && !next.Enabled; t++)
                    Call(step, "OnWaitTimer", null, EventArgs.Empty);
                if (finish.Visible)
                    finish.PerformClick();
                else
                {
                    Assert.True(next.Enabled, step.Name + ": Next is off");
                    next.PerformClick();
                }
            }
            Assert.Equal(DialogResult.OK, w.DialogResult);
            w.Dispose();
            return seen.Trim();
        }

        private static TickLoop StartTickLoop()
        {
            GlobalMethods.SetDemo(true);
            TickLoop tick = new TickLoop();
            new Thread(tick.Exec) { IsBackground = true }.Start();
            Stopwatch sw = Stopwatch.StartNew();
            while (!tick.TBus.m_bCM[0] && sw.ElapsedMilliseconds < 20000)
                Thread.Sleep(100);
            Assert.True(tick.TBus.m_bCM[0], "the simulated CM 0 was not found");
            return tick;
        }

        [Fact]
        public void AICalibrationOfConfiguredThermocouplesReachesTheControlModule()
        {
            TickLoop tick = StartTickLoop();
            try
            {
                JalreRo.Config cfg = tick.m_JalreRo;
                var w = new AICalWizard.AICalWizard(AICalWizard.AI_CALWIZ_TYPE.AnalogConfig, cfg, tick);
                string seen = Run(w, step =>
                {
                    if (step.Name == "AICalWiz_TCSelect")
                        ((Button)Find(step, "btnSelectAll")).PerformClick();
                    if (step.Name == "AICalWiz_Zero" || step.Name == "AICalWiz_Span")
                    {
                        Find(step, "textValue").Text = step.Name == "AICalWiz_Zero" ? "-100" : "150";
                        Call(step, "UpdateNavButtons");
                    }
                });
                Assert.Equal("AICalWiz_Intro AICalWiz_Select AICalWiz_TCSelect AICalWiz_Zero AICalWiz_ZeroWait AICalWiz_Span AICalWiz_SpanWait AICalWiz_Finish", seen);
                Assert.Equal(255, cfg.m_CalData.tc_cal[0]);
                Assert.Equal(150f, cfg.m_CalData.temp);
                Assert.True(cfg.m_CalData.success);
                Assert.False(tick.SendAICalData);
            }
            finally
            {
                tick.m_KillLoop.Set();
            }
        }

        [Fact]
        public void AOCalibrationStoresTheZeroAndSpanCounts()
        {
            TickLoop tick = StartTickLoop();
            try
            {
                JalreRo.Config cfg = tick.m_JalreRo;
                cfg.m_AOutConfig[0].variable = 1;
                var w = new AOCalWizard.AOCalWizard(cfg, tick);
                string seen = Run(w, step =>
                {
                    if (step.Name == "AOCalWiz_Select")
                        ((RadioButton)Find(step, "radioAO1")).PerformClick();
                    if (step.Name == "AOCalWiz_Low" || step.Name == "AOCalWiz_High")
                    {
                        Find(step, "textCounts").Text = step.Name == "AOCalWiz_Low" ? "100" : "7000";
                        ((Button)Find(step, "btnUp")).PerformClick();
                    }
                });
                Assert.Equal("AOCalWiz_Intro AOCalWiz_Select AOCalWiz_Low AOCalWiz_High AOCalWiz_Finish", seen);
                Assert.Equal(101, cfg.m_AOutCalData.zero[0][0]);
                Assert.Equal(7001, cfg.m_AOutCalData.span[0][0]);
                Assert.True(cfg.m_CalData.success);
                Assert.Equal(255, cfg.m_CalAOutNum);
            }
            finally
            {
                tick.m_KillLoop.Set();
            }
        }

        [Fact]
        public void ThermAlarmCalibrationSendsZeroThenSpan()
        {
            TickLoop tick = StartTickLoop();
            try
            {
                var w = new ThermAlarms.TACalWizard.TACalWizard(0, tick.m_JalreRo, tick);
                string seen = Run(w, step => { });
                Assert.Equal("TACalWiz_Intro TACalWiz_Zero TACalWiz_ZeroWait TACalWiz_Span TACalWiz_SpanWait TACalWiz_Finish", seen);
                // the tick loop took both requests
                Assert.False(tick.SendThermAlarmCal);
                Assert.False(tick.m_JalreRo.m_TACalZeroSpan);
            }
            finally
            {
                tick.m_KillLoop.Set();
            }
        }

        [Fact]
        public void BackupWizardHandsItsChoicesToTheBackup()
        {
            JalreRo.Config cfg = new JalreRo.Config();
            var w = new BackupWizard.BackupWizard(cfg);
            string target = Path.Combine(Path.GetTempPath(), "wiztest.bak");
            w.m_strLocation = target;
            string seen = Run(w, step =>
            {
                if (step.Name == "BackupWiz_Select")
                    Call(Find(step, "chkSetup"), "OnClick", EventArgs.Empty);
            });
            Assert.Equal("BackupWiz_Intro BackupWiz_Select BackupWiz_Date BackupWiz_Location BackupWiz_Finish", seen);
            Assert.True(w.m_bSetup);
            Assert.False(w.m_bPrograms);
            Assert.Equal(target, w.m_strLocation);
        }

        [Fact]
        public void ExportWizardWritesTheChosenDataToItsDestination()
        {
            TickLoop tick = new TickLoop();
            tick.m_JalreRo.m_AIConfig[0].nType = 1;
            var w = new ExportWizard.ExportWizard(tick.m_JalreRo, tick);
            string target = Path.Combine(Path.GetTempPath(), "wiztest" + Guid.NewGuid().ToString("N") + ".csv");
            w.m_strDestinationPath = target;
            string seen = Run(w, step =>
            {
                if (step.Name == "ExportWiz_DataSelect")
                    ((Button)Find(step, "btnSelectAll")).PerformClick();
            });
            Assert.Equal("ExportWiz_Intro ExportWiz_DataSelect ExportWiz_DataRange ExportWiz_Comment ExportWiz_Destination ExportWiz_Finish", seen);
            Assert.True(w.m_bProcVar[0]);

            // as MainForm does after the wizard's OK
            w.Export();
            Assert.True(new FileInfo(target).Length > 0);
            File.Delete(target);
        }

        // where the decimal separator is a comma (French), the exported numbers keep their point: a row has the header's columns
        [Fact]
        public void ExportedDataKeepsItsColumnsWhereTheDecimalSeparatorIsAComma()
        {
            TickLoop tick = new TickLoop();
            tick.m_JalreRo.m_AIConfig[0].nType = 1;
            DateTime first = DateTime.Today.AddDays(-1).AddHours(10);
            File.Delete(tick.m_JalreRo.LogPath + first.ToString("yyyyMMdd") + ".log");
            CMInterface bus = tick.TBus;
            for (int i = 0; i < 20; i++)
                tick.DataLog.TimerProc(ref bus, first.AddSeconds(6 * i));
            var w = new ExportWizard.ExportWizard(tick.m_JalreRo, tick);
            string target = Path.Combine(Path.GetTempPath(), "wiztest" + Guid.NewGuid().ToString("N") + ".csv");
            w.m_strDestinationPath = target;
            Run(w, step =>
            {
                if (step.Name == "ExportWiz_DataSelect")
                    ((Button)Find(step, "btnSelectAll")).PerformClick();
            });
            w.m_StartDate = first;
            w.m_EndDate = first.AddMinutes(2);

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("fr-FR");
            try
            {
                w.Export();
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
                Thread.CurrentThread.CurrentCulture = culture;
            }
            string[] lines = File.ReadAllLines(target);
            File.Delete(target);
            int header = Array.FindIndex(lines, l => l.StartsWith(Globalization.Lang.GetString("DATE") + ","));
            Assert.True(header > 0 && lines.Length > header + 1, "no data rows");
            for (int i = header + 1; i < lines.Length; i++)
                Assert.Equal(lines[header].Split(',').Length, lines[i].Split(',').Length);
        }

        [Fact]
        public void ProgramWizardSavesAProgramThatLoads()
        {
            JalreRo.Config cfg = new JalreRo.Config();
            var w = new Programming.ProgramWizard.ProgramWizard(cfg);
            string path = Path.Combine(cfg.UserPath, "wiztest" + Guid.NewGuid().ToString("N") + ".mzp");
            int loopsShown = 0;
            string seen = Run(w, step =>
            {
                if (step.Name == "PrgWiz_Name")
                {
                    Find(step, "textName").Text = "wiztest";
                    step.GetType().GetField("m_strPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(step, path);
                    Call(step, "UpdateNavButtons");
                }
                if (step.Name == "PrgWiz_Time")
                    Find(step, "textMinute").Text = "5";
                if (step.Name == "PrgWiz_Loops" && ++loopsShown == 2)
                {
                    // the second interval loops back to the first, three times
                    ((RadioButton)Find(step, "radioYes")).Checked = true;
                    Find(step, "textNextInterval").Text = "1";
                    Find(step, "textNumLoops").Text = "3";
                }
                if (step.Name == "PrgWiz_AddInterval")
                    ((RadioButton)Find(step, loopsShown == 1 ? "radioYes" : "radioNo")).Checked = true;
            });
            Assert.StartsWith("PrgWiz_Intro PrgWiz_Name", seen);
            Assert.EndsWith("PrgWiz_Loops PrgWiz_AddInterval PrgWiz_Finish", seen);
            Assert.Equal(path, w.m_ProgramPath);

            Programming.Profile p = new Programming.Profile();
            Assert.True(p.Load(path));
            Assert.Equal(2, p.NumIntervals);
            Programming.Interval second = p.GetInterval(2);
            Assert.Equal(1, second.m_nNextInterval);
            Assert.Equal(3, second.m_nNumOfLoops);
            File.Delete(path);
        }
    }
}
