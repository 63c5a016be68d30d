using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace GarsaRex.Tests
{
    [CollectionDefinition("TBus", DisableParallelization = true)]
    public class TBusCollection { }

    // The control-module link (CMInterface over the serial TBus, without DEMO) against the stand-in modules of
    // stubs/TBusDevice (CM 0 and thermal alarm 0) on a socat pseudo-terminal pair. The controller's end needs
    // stubs/ptyshim/ptyshim.so in LD_PRELOAD, as .ci/run sets it.
    [Collection("TBus")]
    public class TBusLinkTests : IDisposable
    {
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "TBusLinkTest" + Guid.NewGuid().ToString("N"));
        private readonly Process m_Socat;
        private readonly Process m_Device;
        private readonly CMInterface m_TBus = new CMInterface();

        public TBusLinkTests()
        {
            // the link runs without DEMO, whatever another test started the program with
            typeof(CMInterface).Assembly.GetType("GarsaRex.GlobalMethods").GetMethod("SetDemo").Invoke(null, new object[] { false });
            Directory.CreateDirectory(m_Dir);
            m_Socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Dev + " pty,raw,echo=0,link=" + Prog) { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(Dev) && File.Exists(Prog)); i++)
                Thread.Sleep(100);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TBusDevice.exe");
            m_Device = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Dev + " 0 16") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.StartsWith("TBusDevice: modules", m_Device.StandardOutput.ReadLine());
        }

        private string Dev { get { return Path.Combine(m_Dir, "dev"); } }
        private string Prog { get { return Path.Combine(m_Dir, "prog"); } }

        public void Dispose()
        {
            m_TBus.Close();
            foreach (Process p in new[] { m_Device, m_Socat })
            {
                if (!p.HasExited)
                    p.Kill();
                p.WaitForExit();
            }
            Directory.Delete(m_Dir, true);
        }

        // As TickLoop.Exec and its tick 0 do: InitCM finds the modules and resets each control module; the module
        // says '*' when it has started again, and the tick loop checks the bus again.
        private void Start()
        {
            Assert.True(m_TBus.InitCM(Prog), "the port did not open: run with LD_PRELOAD=stubs/ptyshim/ptyshim.so");
            Assert.True(m_TBus.m_bResetCMYet[0]);
            Assert.False(m_TBus.m_bCM[0]);
            byte[] rx = new byte[1];
            Stopwatch sw = Stopwatch.StartNew();
            while (rx[0] != '*' && sw.ElapsedMilliseconds < 5000)
                m_TBus.Receive(rx);
            Assert.Equal((byte)'*', rx[0]);
            m_TBus.CheckTbusDevices();
        }

        [Fact]
        public void ReadsChecksumsAndProcessorTypeAndTheTemperatureFollowsTheOutputs()
        {
            Start();
            Assert.True(m_TBus.m_bCM[0]);
            Assert.False(m_TBus.m_bCM[1]);
            Assert.True(m_TBus.m_bTA[0]);
            Assert.Equal(1, m_TBus.m_NumCM);
            Assert.Equal(1, m_TBus.m_NumTA);
            Assert.Equal(0x100, m_TBus.m_TAVersion[0]);
            Assert.NotEqual(0, m_TBus.m_iCMCheckSum[0]);
            Assert.False(m_TBus.IsCM2InBootloader(0));

            string version = "";
            Assert.True(m_TBus.GetVersion(0, ref version));
            Assert.True(m_TBus.IsCM2(0));
            Assert.True(m_TBus.GetCMProcessorType(0));
            Assert.Equal(1u, m_TBus.m_nCMProcessorType[0]);

            // configuration sent comes back, and the EEROM checksum follows it
            uint config = 0;
            Assert.True(m_TBus.SetOutputConfig(0, 5, 0x01020304));
            Assert.True(m_TBus.GetOutputConfig(0, 5, ref config));
            Assert.Equal(0x01020304u, config);
            ushort checksum = 0;
            Assert.True(m_TBus.GetEEROMChecksum(0, ref checksum));
            Assert.NotEqual(m_TBus.m_iCMCheckSum[0], checksum);

            // full heat on channel 2 holds it at 125 degrees, full cooling on channel 3 at -75: they move toward that
            float[] before = new float[8];
            float[] tc = new float[8];
            Assert.True(m_TBus.GetTCData(0, before, 0));
            Assert.Equal(25f, before[2]);
            Assert.True(m_TBus.SetThrottle(0, 2, 100f));
            Assert.True(m_TBus.SetThrottle(0, 3, -100f));
            Thread.Sleep(1000);
            Assert.True(m_TBus.GetTCData(0, tc, 0));
            Assert.InRange(tc[2], before[2] + 0.5f, 125f);
            Assert.InRange(tc[3], -75f, before[3] - 0.5f);
            Assert.Equal(before[0], tc[0]);
            float first = tc[2];
            Thread.Sleep(1000);
            Assert.True(m_TBus.GetTCData(0, tc, 0));
            Assert.InRange(tc[2], first + 0.5f, 125f);

            int temp = 0;
            Assert.True(m_TBus.TAGetTemperature(0, ref temp));
            Assert.Equal(25, temp);
            int status = 0;
            Assert.True(m_TBus.GetOutputStatus(0, ref status));    // command 0: the module answers 'U'
            Assert.Equal(0u, m_TBus.m_TbusDiagnostics.nNotOK);
            Assert.Equal(0u, m_TBus.m_TbusDiagnostics.nCmndFailed);
            Assert.Equal(0u, m_TBus.m_TbusDiagnostics.nNoResponses);
        }

        [Fact]
        public void AModuleThatStopsAnsweringIsReportedAsTheCodeDoes()
        {
            Start();
            Assert.True(m_TBus.m_bCM[0]);
            m_Device.Kill();
            m_Device.WaitForExit();

            float[] tc = new float[8];
            Assert.False(m_TBus.GetTCData(0, tc, 0));
            Assert.Equal(1u, m_TBus.m_TbusDiagnostics.nNoResponses);
            Assert.Equal(3u, m_TBus.m_TbusDiagnostics.nTimeOut);
            Assert.Equal(3u, m_TBus.m_TbusDiagnostics.nCmndFailed);
            Assert.True(m_TBus.m_bReceivedAsterisk);
            FailedCommand failed = m_TBus.GetFailedCommand(0);
            Assert.Equal(0u, failed.cm);
            Assert.Equal(22u, failed.command);
            Assert.False(failed.ta);
            Assert.Equal(0, failed.numrec);

            int temp = 0;
            Assert.False(m_TBus.TAGetTemperature(0, ref temp));
            Assert.Equal(2u, m_TBus.m_TbusDiagnostics.nNoResponses);
            failed = m_TBus.GetFailedCommand(0);
            Assert.True(failed.ta);
            Assert.Equal(52u, failed.command);
        }

        // A module update file (S-records) with a blank line and a count record (S5), which are not sent; and the
        // 3200's reset for update, which the stand-in never answers
        [Fact]
        public void AnUpdateSkipsWhatTheModulesTakeNoneOfAndAResetNoOneAnswersFails()
        {
            Start();
            string file = Path.Combine(m_Dir, "cm.s19");
            File.WriteAllLines(file, new[] { "S00600004844521B", "", "S3090000000001020304EC", "S5030001FB", "S70500000000FA" });
            m_TBus.m_UpdateProgress = new GarsaRex.Progress.ProgressWindow();
            int lines;
            Assert.True(m_TBus.UpdateDevice(file, false, false, out lines));
            Assert.Equal(3, lines);

            Assert.False(m_TBus.Reset3200toUpdate());
        }

        // The heads-up display stand-in on "COM4" (a link in the working directory), with the computer-I/O serial
        // server, which uses COM4 too, turned off: the tick loop finds the display and shows a channel's value on it.
        [Fact]
        public void TheTickLoopFindsTheHeadsUpDisplayAndShowsAChannelOnIt()
        {
            string com4 = Path.GetFullPath("COM4");
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Dev + "4 pty,raw,echo=0,link=" + com4) { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(Dev + "4") && File.Exists(com4)); i++)
                Thread.Sleep(100);
            Process hud = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TBusDevice.exe") + "\" " + Dev + "4 HUD") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.StartsWith("TBusDevice: heads-up display", hud.StandardOutput.ReadLine());
            JalreRo.Config cfg = new JalreRo.Config();
            cfg.EnableCMCompIO(false);
            cfg.SaveConfig();
            MainForm mf = Ui.ShowMainForm();
            try
            {
                // the display shows 0 until the first reading; then the value of the channel the tick loop shows
                cfg = mf.m_TickLoop.m_JalreRo;
                string line = "";
                while (line != null && !(Regex.IsMatch(line, @"^HUD: -?\d+$") && Math.Abs(int.Parse(line.Substring(5)) - cfg.GetPV(TickLoop.m_HUDChan)) <= 1))
                {
                    Task<string> next = hud.StandardOutput.ReadLineAsync();
                    line = next.Wait(20000) ? next.Result : null;
                }
                Assert.NotNull(line);
                Assert.True(mf.m_TickLoop.m_HUD.DisplayAttached);
            }
            finally
            {
                mf.m_TickLoop.m_JalreRo.EnableCMCompIO(true);
                mf.m_TickLoop.m_JalreRo.SaveConfig();
                mf.Close();
                mf.Dispose();
                foreach (Process p in new[] { hud, socat })
                {
                    if (!p.HasExited)
                        p.Kill();
                    p.WaitForExit();
                }
                File.Delete(com4);
            }
        }
    }
}
