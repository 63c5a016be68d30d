using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static GarsaRex.Tests.Ui;

namespace GarsaRex.Tests
{
    // The deep-configuration (service) screen opened from the main form as the program opens it, edited
    // through its own input handlers and saved with the main form's Save button.
    [Collection("TBus")]
    public class DeepConfigTests
    {
        private static MainForm Start()
        {
            MainForm mf = ShowMainForm();
            Pump(3500);
            return mf;
        }

        private static void Stop(MainForm mf)
        {
            mf.Close();
            mf.Dispose();
            Pump(200);
        }

        private static DeepConfig Open(MainForm mf, JalreRo.ACCESSLEVEL level)
        {
            Call(mf, "ChangeMode", MainForm.ViewMode.Main);
            mf.m_TickLoop.m_JalreRo.m_AccessLevel = level;
            mf.EnterConfig();
            Pump(200);
            Assert.Equal(MainForm.ViewMode.DeepConfig, mf.m_CurrentMode);
            return (DeepConfig)Get(mf, "m_DeepConfig");
        }

        [Fact]
        public void ALimitTypedOnTheScreenIsSavedToConfigAndReadBackAfterARestart()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            float old = cfg.m_fHighTempOpLim;
            float typed = (old == 151f) ? 152f : 151f;
            try
            {
                DeepConfig dc = Open(mf, JalreRo.ACCESSLEVEL.NINE);
                TextBox limit = (TextBox)Get(dc, "opt_textHighTempLimit");
                Assert.Equal(old.ToString(), limit.Text);

                // the limit box opens the keypad; the user types the new limit and presses Enter
                Answer<UserInput.NumericPanel>(pad =>
                {
                    ((Label)Get(pad, "textInput")).Text = typed.ToString();
                    Call(pad, "buEnter_Click", null, EventArgs.Empty);
                });
                Call(dc, "OPT_OnGotFocus", limit, EventArgs.Empty);
                Assert.True(dc.ConfigChanged);

                Call(mf, "buSave_Click", null, EventArgs.Empty);
                Assert.False(dc.ConfigChanged);
                Assert.Equal(typed, cfg.m_fHighTempOpLim);
            }
            finally
            {
                Stop(mf);
            }

            mf = Start();
            cfg = mf.m_TickLoop.m_JalreRo;
            try
            {
                Assert.Equal(typed, cfg.m_fHighTempOpLim);
                DeepConfig dc = Open(mf, JalreRo.ACCESSLEVEL.NINE);
                Assert.Equal(typed.ToString(), ((TextBox)Get(dc, "opt_textHighTempLimit")).Text);
            }
            finally
            {
                cfg.m_fHighTempOpLim = old;
                cfg.SaveConfig();
                Stop(mf);
            }
        }

        [Fact]
        public void AChannelReadFromASerialModuleKeepsItsSourceWhenSaved()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            byte source = cfg.m_AIConfig[0].nSourceCM;
            try
            {
                cfg.m_AIConfig[0].nSourceCM = (byte)JalreRo.GarsaRexCM.COM1;
                Open(mf, JalreRo.ACCESSLEVEL.NINE);
                Call(mf, "buSave_Click", null, EventArgs.Empty);
                Assert.Equal((byte)JalreRo.GarsaRexCM.COM1, cfg.m_AIConfig[0].nSourceCM);
            }
            finally
            {
                cfg.m_AIConfig[0].nSourceCM = source;
                cfg.SaveConfig();
                Stop(mf);
            }
        }

        // a PLC-event output (extended type, PLC bit 17) that follows digital input 12, bit 3 of the fourth byte
        [Fact]
        public void APlcEventOutputOnAnInputAbove8KeepsItsInputWhenSaved()
        {
            MainForm mf = Start();
            JalreRo.Config cfg = mf.m_TickLoop.m_JalreRo;
            uint old = cfg.m_nDigOutConfig[0][0];
            try
            {
                cfg.m_nDigOutConfig[0][0] = 0x01020008;
                DeepConfig dc = Open(mf, JalreRo.ACCESSLEVEL.NINE);
                Assert.Equal("12", ((TextBox)Get(dc, "do_textNum1")).Text);
                Call(mf, "buSave_Click", null, EventArgs.Empty);
                Assert.Equal(0x01020008u, cfg.m_nDigOutConfig[0][0]);
            }
            finally
            {
                cfg.m_nDigOutConfig[0][0] = old;
                cfg.SaveConfig();
                Stop(mf);
            }
        }

        [Fact]
        public void BelowTheServiceLevelTheSettingsAreShownButCannotBeEdited()
        {
            MainForm mf = Start();
            try
            {
                DeepConfig dc = Open(mf, JalreRo.ACCESSLEVEL.FACTORY);
                Assert.False(((TextBox)Get(dc, "opt_textHighTempLimit")).Enabled);
                Assert.False(((Button)Get(dc, "do_btnType1")).Enabled);

                dc = Open(mf, JalreRo.ACCESSLEVEL.NINE);
                Assert.True(((TextBox)Get(dc, "opt_textHighTempLimit")).Enabled);
                Assert.True(((Button)Get(dc, "do_btnType1")).Enabled);
            }
            finally
            {
                Stop(mf);
            }
        }
    }
}
