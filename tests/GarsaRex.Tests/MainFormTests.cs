using System;
using System.IO;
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
        private static void EnterCode(MainForm mf, string code, string button)
        {
            Answer<AccessLevel>(dlg =>
            {
                ((TextBox)dlg.Controls["textCode"]).Text = code;
                Call(dlg, button, null, EventArgs.Empty);
            });
            Click(mf, "buAccess_Click");
        }

        [Fact]
        public void ACodeStoredAtALevelOpensItAfterARestartAndTheEmptyCodeOpensTheNextLevelDown()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            for (int i = 0; i < cfg.m_Passwords.Length; i++)
                cfg.m_Passwords[i] = "";
            EnterCode(mf, "", "buOK_Click");
            Assert.Equal(JalreRo.ACCESSLEVEL.FACTORY, cfg.m_AccessLevel);
            EnterCode(mf, "4321", "buSetCode_Click");
            EnterCode(mf, "", "buLock_Click");
            Stop(mf);

            mf = Start();
            cfg = mf.m_TickLoop.m_JalreRo;
            try
            {
                Assert.Equal(JalreRo.ACCESSLEVEL.LOCKED, cfg.m_AccessLevel);
                EnterCode(mf, "", "buOK_Click");
                Assert.Equal(JalreRo.ACCESSLEVEL.MANUFACTURING, cfg.m_AccessLevel);
                EnterCode(mf, "4321", "buOK_Click");
                Assert.Equal(JalreRo.ACCESSLEVEL.FACTORY, cfg.m_AccessLevel);
            }
            finally
            {
                for (int i = 0; i < cfg.m_Passwords.Length; i++)
                    cfg.m_Passwords[i] = "";
                cfg.SaveConfig();
                Stop(mf);
            }
        }

        [Fact]
        public void GraphOptionsSavedToAFileOpenAgain()
        {
            MainForm mf = Start();
            string path = mf.m_TickLoop.m_JalreRo.UserPath + "graphtest.gvs";
            File.Delete(path);
            try
            {
                Click(mf, "buGraphMode_Click");
                Controls.Graph graph = (Controls.Graph)Get(Get(mf, "m_GraphMode"), "Graph");
                int span = graph.XIndex;

                // Save: the name typed on the keyboard, in the User folder the browser opens in
                Answer<FileBrowser.FileBrowser>(dlg =>
                {
                    Answer<UserInput.EnglishInputPanel>(pad =>
                    {
                        foreach (string key in new[] { "key_g", "key_r", "key_a", "key_p", "key_h", "key_t", "key_e", "key_s", "key_t", "key_enter" })
                            ((Button)Find(pad, key)).PerformClick();
                    });
                    Call(dlg, "GotFocus_FileName", Find(dlg, "textFileName"), EventArgs.Empty);
                    ((Button)Find(dlg, "btnOpenSave")).PerformClick();
                });
                Click(mf, "buSave_Click");
                Assert.True(File.Exists(path), "not saved");

                // another span shown, then the saved file opened
                graph.XIndex = span + 1;
                Answer<FileBrowser.FileBrowser>(dlg =>
                {
                    foreach (ListViewItem item in ((ListView)Find(dlg, "listFiles")).Items)
                        item.Selected = item.Text == "graphtest.gvs";
                    ((Button)Find(dlg, "btnOpenSave")).PerformClick();
                });
                Click(mf, "buOpen_Click");
                Assert.Equal(span, graph.XIndex);
            }
            finally
            {
                File.Delete(path);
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

        // the demo's humidity channel is a linear RH sensor: none for the humidity information to list
        [Fact]
        public void TheHumidityInfoOpensFromProgramStatusWithNoHumidityChannelToList()
        {
            MainForm mf = Start();
            try
            {
                Click(mf, "buProgStatus_Click");
                object status = Get(mf, "m_ProgStatus");
                Call(status, "OnClick_HumInfo", null, EventArgs.Empty);
                Form info = (Form)Get(status, "m_HumInfoDlg");
                Assert.True(info.Visible);
                Call(info, "OnClick_Close", null, EventArgs.Empty);
            }
            finally
            {
                Stop(mf);
            }
        }

        [Fact]
        public void ASavedRunModeEventIsNamedWhenSetupOpens()
        {
            MainForm mf = Start();
            try
            {
                mf.m_TickLoop.m_JalreRo.m_SysEvents[1].channel = 54;
                Call(mf, "ChangeMode", MainForm.ViewMode.SetupMode);
                Assert.Equal(MainForm.ViewMode.SetupMode, mf.m_CurrentMode);
                Assert.Equal(Globalization.Lang.GetString("RUN_MODE"), Find(mf, "btnChannel2").Text);
            }
            finally
            {
                mf.m_TickLoop.m_JalreRo.m_SysEvents[1].channel = 0;
                Stop(mf);
            }
        }

        [Fact]
        public void TheTcpPortTypedOnTheKeypadIsSavedAndListenedOn()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            try
            {
                cfg.m_AccessLevel = JalreRo.ACCESSLEVEL.ENGINEERING;
                Call(mf, "ChangeMode", MainForm.ViewMode.SetupMode);
                Control page = Find(mf, "ComputerIOPage");
                Control port = Find(page, "textTCPPort");
                Answer<UserInput.NumericPanel>(pad =>
                {
                    ((Label)Get(pad, "textInput")).Text = "9159";
                    Call(pad, "buEnter_Click", null, EventArgs.Empty);
                });
                Call(page, "GotFocus_Number", port, EventArgs.Empty);
                Assert.Equal("9159", port.Text);
                Assert.True(((TabControlExtremePage)page).ConfigChanged);
                Call(page, "SaveData");
                Assert.Equal(9159, cfg.m_CompIO.ipPort);
                using (System.Net.Sockets.TcpClient c = new System.Net.Sockets.TcpClient("127.0.0.1", 9159))
                    Assert.True(c.Connected);
            }
            finally
            {
                cfg.m_CompIO.ipPort = 8888;
                Stop(mf);
            }
        }

        [Fact]
        public void APowerFailMaxOffTimeOfTenHoursIsKept()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            try
            {
                cfg.m_AccessLevel = JalreRo.ACCESSLEVEL.FACTORY;
                cfg.m_PwrFail.pfr_enabled = 1;
                Call(mf, "ChangeMode", MainForm.ViewMode.SetupMode);
                Control page = Find(mf, "SystemSetupPage");
                Control hours = Find(page, "textPFRHours");
                Call(page, "LoadData");
                Answer<UserInput.NumericPanel>(pad =>
                {
                    ((Label)Get(pad, "textInput")).Text = "10";
                    Call(pad, "buEnter_Click", null, EventArgs.Empty);
                });
                Call(page, "GotFocus_Text", hours, EventArgs.Empty);
                Call(page, "SaveData");
                Assert.Equal(36000, (int)cfg.m_PwrFail.recoveryTime);
                Call(page, "LoadData");
                Assert.Equal("10", hours.Text);
            }
            finally
            {
                cfg.m_PwrFail.recoveryTime = 0;
                cfg.m_PwrFail.pfr_enabled = 0;
                Stop(mf);
            }
        }

        // a timed VNC session that expired while the controller was off, whose server is gone: the warning shown at
        // start turns VNC off, hides its button and logs the expiry
        [Fact]
        public void AnExpiredVNCSessionWhoseServerIsGoneIsEndedAndLogged()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            System.Diagnostics.Process gone = System.Diagnostics.Process.Start("true");
            gone.WaitForExit();
            try
            {
                cfg.m_bVNC_ON = cfg.m_bVNCRunningOnTimer = true;
                cfg.m_VNCTimeout = DateTime.Now.AddHours(-1);
                cfg.m_nVNCProcessId = gone.Id;
                mf.EnableVNCButton(true);
                new VNCWarningDialog(mf).Dispose();
                Assert.False(cfg.m_bVNC_ON || cfg.m_bVNCRunningOnTimer);
                Assert.False(Find(mf, "buVNC").Visible);

                System.Collections.Generic.LinkedList<ActLogData> log = new System.Collections.Generic.LinkedList<ActLogData>();
                ActFilter filter = new ActFilter { sortBy = 1 };
                ActivityLog.GetActivity(ref log, ref filter);
                Assert.Contains(log, d => d.msg.StartsWith(Globalization.Lang.GetString("VNC_TIMEOUT")) && d.msg.EndsWith(cfg.m_VNCTimeout.ToString(" HH:mm:ss")));
            }
            finally
            {
                cfg.m_bVNC_ON = cfg.m_bVNCRunningOnTimer = false;
                cfg.m_nVNCProcessId = -1;
                Stop(mf);
            }
        }
    }
}
