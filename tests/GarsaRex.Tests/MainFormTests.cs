using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static GarsaRex.Tests.Ui;

namespace GarsaRex.Tests
{
    // The controller's main form started as the program starts it (demo mode: the built-in control-module
    // simulator), driven through its own buttons and screens. Modal dialogs are answered from a form timer,
    // as a user would answer them while the dialog waits.
    [Collection("TBus")]
    public class MainFormTests
    {
        private static void Click(MainForm mf, string handler)
        {
            Call(mf, handler, null, EventArgs.Empty);
        }

        // A test must not hang on a dialog nobody answers (a question the program asks, or a dialog
        // the test expected and did not get): a dialog still open on two ticks of this watchdog is
        // cancelled and closed.
        private static System.Windows.Forms.Timer s_Watchdog;

        private static void StartWatchdog(MainForm mf)
        {
            System.Collections.Generic.List<Form> seen = new System.Collections.Generic.List<Form>();
            s_Watchdog = new System.Windows.Forms.Timer { Interval = 8000 };
            s_Watchdog.Tick += (s, e) =>
            {
                System.Collections.Generic.List<Form> open = new System.Collections.Generic.List<Form>();
                foreach (Form f in Application.OpenForms)
                    if (f != mf && f.Visible && f.Modal)
                        open.Add(f);
                foreach (Form f in open)
                {
                    if (seen.Contains(f))
                    {
                        Console.WriteLine("watchdog: closing unanswered " + f.GetType().Name + " '" + f.Text + "'");
                        f.DialogResult = DialogResult.Cancel;
                        f.Close();
                    }
                }
                seen = open;
            };
            s_Watchdog.Start();
        }

        private static MainForm Start()
        {
            MainForm mf = ShowMainForm();
            StartWatchdog(mf);
            Pump(3500);
            return mf;
        }

        private static void Stop(MainForm mf)
        {
            s_Watchdog.Stop();
            mf.Close();
            mf.Dispose();
            Pump(200);
        }

        [Fact]
        public void StartsInDemoModeAndSwitchesThroughEveryMode()
        {
            MainForm mf = Start();
            try
            {
                Assert.Equal(MainForm.ViewMode.Main, mf.m_CurrentMode);
                foreach (MainForm.ViewMode mode in new[] {
                    MainForm.ViewMode.ProgStatus, MainForm.ViewMode.ManualMode, MainForm.ViewMode.GraphMode,
                    MainForm.ViewMode.SysInfo, MainForm.ViewMode.ProgramMode, MainForm.ViewMode.SetupMode,
                    MainForm.ViewMode.ThermAlarm, MainForm.ViewMode.DeepConfig, MainForm.ViewMode.Main })
                {
                    Call(mf, "ChangeMode", mode);
                    Pump(100);
                    Assert.Equal(mode, mf.m_CurrentMode);
                }
            }
            finally
            {
                Stop(mf);
            }
            Assert.False(mf.m_TickLoop.m_JalreRo.m_bAppRunning);
        }

        [Fact]
        public void ManualSetPointTypedOnTheScreenIsWhatTheTickLoopControlsToAfterRun()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            try
            {
                cfg.m_AccessLevel = JalreRo.ACCESSLEVEL.LEVEL3;
                cfg.m_bNeedStopConfirmation = false;
                cfg.m_bNeedRefrigStop = false;
                cfg.m_ManModeParams[0].rampRate = 0;
                Click(mf, "buManMode_Click");
                object manual = Get(mf, "m_ManMode");
                TextBox setpoint = ((System.Collections.ObjectModel.Collection<TextBox>)Get(manual, "textSP"))[0];

                // the set point box opens the keypad; the user types 42.5 and presses Enter
                Answer<UserInput.NumericPanel>(pad =>
                {
                    ((Label)Get(pad, "textInput")).Text = "42.5";
                    Call(pad, "buEnter_Click", null, EventArgs.Empty);
                });
                Call(manual, "GotFocus_SP", setpoint, EventArgs.Empty);

                Click(mf, "buRun_Click");
                for (int i = 0; i < 15 && Math.Abs(cfg.GetSP(0) - 42.5f) > 0.05f; i++)
                    Pump(1000);
                Assert.Equal(JalreRo.RUNMODE.RM, cfg.GetRunMode());
                Assert.Equal("42.5", setpoint.Text.Substring(0, 4));
                Assert.Equal(42.5f, cfg.GetSP(0), 1);

                Click(mf, "buStop_Click");
                Assert.Equal(JalreRo.RUNMODE.STOP, cfg.GetRunMode());
            }
            finally
            {
                Stop(mf);
            }
        }

        [Fact]
        public void AManualSetPointAboveTheChannelsUpperLimitIsRefusedByTheKeypad()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            try
            {
                cfg.m_AccessLevel = JalreRo.ACCESSLEVEL.LEVEL3;
                Click(mf, "buManMode_Click");
                object manual = Get(mf, "m_ManMode");
                TextBox setpoint = ((System.Collections.ObjectModel.Collection<TextBox>)Get(manual, "textSP"))[0];

                // the user types 250 on channel 1 (limits -87..191): the keypad says it is above the limit and keeps the limit
                bool refused = false;
                Answer<UserInput.NumericPanel>(pad =>
                {
                    ((Label)Get(pad, "textInput")).Text = "250";
                    Answer<MsgBox>(msg => { refused = true; msg.Close(); });
                    Call(pad, "buEnter_Click", null, EventArgs.Empty);
                });
                Call(manual, "GotFocus_SP", setpoint, EventArgs.Empty);
                Assert.True(refused);
                Assert.Equal(cfg.GetAIProgLimitHigh(0), ((float[])Get(manual, "m_fNewSP"))[0], 1);
            }
            finally
            {
                Stop(mf);
            }
        }

        [Fact]
        public void AnOutputSavedInDeepConfigAsAnAuxEventListsItsAuxiliaryInManualMode()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            try
            {
                // CM 0's output 17 drives AUX 1 (as in the SM 1.0 defaults); deep configuration is opened and saved
                cfg.m_nDigOutConfig[0][16] = 0x10010000;
                cfg.m_AccessLevel = JalreRo.ACCESSLEVEL.NINE;
                mf.EnterConfig();
                Click(mf, "buSave_Click");
                Click(mf, "buManMode_Click");
                Controls.ListItems aux = ((Controls.MultipleSelectionListBox)Get(Get(mf, "m_ManMode"), "listAux")).Items;
                Assert.Equal(1, aux.Count);
                Assert.Equal(0, aux[0].Data);
            }
            finally
            {
                cfg.m_AuxConfig[0].enabled = false;
                cfg.SaveConfig();
                Stop(mf);
            }
        }

        [Fact]
        public void AnAccessCodeSetsItsLevelAndAWrongOneIsRefused()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            try
            {
                for (int i = 0; i < cfg.m_Passwords.Length; i++)
                    cfg.m_Passwords[i] = "9" + i;
                cfg.m_AccessLevel = JalreRo.ACCESSLEVEL.LOCKED;

                // m_Passwords[3] opens level 4
                Answer<AccessLevel>(dlg =>
                {
                    ((TextBox)dlg.Controls["textCode"]).Text = "93";
                    Call(dlg, "buOK_Click", null, EventArgs.Empty);
                });
                Click(mf, "buAccess_Click");
                Assert.Equal(4, (int)cfg.m_AccessLevel);

                // a code no level has: the refusal is shown and the level stays
                bool refused = false;
                Answer<AccessLevel>(dlg =>
                {
                    ((TextBox)dlg.Controls["textCode"]).Text = "1234";
                    Answer<MsgBox>(msg => { refused = true; msg.Close(); Answer<AccessLevel>(d => d.DialogResult = DialogResult.Cancel); });
                    Call(dlg, "buOK_Click", null, EventArgs.Empty);
                });
                Click(mf, "buAccess_Click");
                Assert.True(refused);
                Assert.Equal(4, (int)cfg.m_AccessLevel);
            }
            finally
            {
                Stop(mf);
            }
        }
        [Fact]
        public void AProgramRunFromTheRunButtonShowsOnProgramStatus()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            System.Windows.Forms.Timer yes = null;
            try
            {
                // a one-interval program: channel 1 to 20 degrees over 10 minutes
                Programming.Profile prog = new Programming.Profile();
                prog.AppendInterval();
                prog.CurrentInterval.m_fFinalVal[0] = 20f;
                prog.CurrentInterval.m_nMinutes = 10;
                string path = cfg.UserPath + "Test.prg";
                Assert.True(prog.Save(path));

                cfg.m_AccessLevel = JalreRo.ACCESSLEVEL.LEVEL3;
                cfg.m_strActiveProgName = path;
                cfg.m_DelayedStart.bDelay = false;
                cfg.m_bNeedStopConfirmation = false;
                Click(mf, "buProgStatus_Click");
                Answer<Programming.RunProgramDlg>(dlg => ((Button)dlg.Controls.Find("btnRun", true)[0]).PerformClick());
                // the demo's thermal alarm module reports limits 0..0: the program's warning is answered Yes
                yes = new System.Windows.Forms.Timer { Interval = 300 };
                yes.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is MsgBox && f.Visible) { ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick(); break; }
                };
                yes.Start();
                Click(mf, "buRun_Click");
                for (int i = 0; i < 15 && cfg.GetRunMode() != JalreRo.RUNMODE.RP; i++)
                    Pump(1000);

                Assert.Equal(JalreRo.RUNMODE.RP, cfg.GetRunMode());
                Assert.Equal(MainForm.ViewMode.ProgStatus, mf.m_CurrentMode);
                Assert.Equal(1, cfg.m_CurInterval.m_nIndex);
                Click(mf, "buStop_Click");
                Assert.Equal(JalreRo.RUNMODE.STOP, cfg.GetRunMode());
            }
            finally
            {
                if (yes != null)
                    yes.Stop();
                Stop(mf);
            }
        }
    }
}
