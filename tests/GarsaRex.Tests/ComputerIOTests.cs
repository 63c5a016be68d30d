using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GarsaRex.ComputerIO;
using Xunit;

namespace GarsaRex.Tests
{
    // The controller started as the program starts it (demo mode), with the computer I/O servers MainForm starts:
    // TCP (restarted here on a free port set in m_CompIO.ipPort, as the setup page restarts it), HTTP on port 80,
    // discovery on UDP 7777 (answering to 7778) and CM_IO on the serial port "COM4" (a socat pseudo-terminal in the
    // working directory; needs stubs/ptyshim/ptyshim.so in LD_PRELOAD).
    public class ComputerIOFixture : IDisposable
    {
        public readonly MainForm Main;
        public JalreRo.Config Cfg { get { return Main.m_TickLoop.m_JalreRo; } }

        public ComputerIOFixture()
        {
            Main = Ui.ShowMainForm();
            Application.DoEvents();
        }

        // starts the server again with the settings as they are now
        public void Restart(COMM_INTERFACE comm)
        {
            Main.m_CIOManager.KillServer(comm);
            Assert.True(Main.m_CIOManager.StartServer(comm), comm + " did not start");
        }

        public void Dispose()
        {
            Main.Close();
            Main.Dispose();
        }
    }

    [Collection("TBus")]
    public class ComputerIOTests : IClassFixture<ComputerIOFixture>, IDisposable
    {
        private readonly ComputerIOFixture m_F;
        private Socket m_Link;

        public ComputerIOTests(ComputerIOFixture f)
        {
            m_F = f;
            m_F.Cfg.Run(JalreRo.RUNMODE.STOP);
        }

        public void Dispose()
        {
            if (m_Link != null)
                m_Link.Close();
            m_F.Cfg.m_nCmdCompat[(int)CmdCompat.TCP] = CIO_CMD_COMPAT.CMDS_8800;
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // the TCP server on a free port with the given command set, and a client connected to it
        private void ConnectTcp(CIO_CMD_COMPAT compat)
        {
            m_F.Cfg.m_CompIO.ipPort = FreePort();
            m_F.Cfg.m_nCmdCompat[(int)CmdCompat.TCP] = compat;
            m_F.Restart(COMM_INTERFACE.TCP);
            m_Link = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_Link.Connect(IPAddress.Loopback, m_F.Cfg.m_CompIO.ipPort);
        }

        private void Send(string line)
        {
            m_Link.Send(Encoding.ASCII.GetBytes(line + "\r\n"));
        }

        // one reply line (the terminator the client used, CR LF, is taken off), or null when none comes
        private string Reply(int ms = 3000)
        {
            StringBuilder sb = new StringBuilder();
            byte[] b = new byte[1];
            while (m_Link.Poll(ms * 1000, SelectMode.SelectRead) && m_Link.Receive(b) == 1)
            {
                if (b[0] == '\n')
                    return sb.ToString().TrimEnd('\r');
                sb.Append((char)b[0]);
            }
            return sb.Length > 0 ? sb.ToString() : null;
        }

        private string Ask(string line)
        {
            Send(line);
            return Reply();
        }

        private static string WithChecksum(string cmd)
        {
            int sum = 0;
            foreach (char c in cmd)
                sum += c;
            return string.Format("!{0:X4}{1}", sum & 0xFFFF, cmd);
        }

        // the form's messages are handled meanwhile (the tick loop's program timer runs on them)
        private static void WaitFor(Func<bool> done, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void TcpAnswersIdentitySetPointProcessValueRunStopAndErrors()
        {
            JalreRo.Config cfg = m_F.Cfg;
            string program = Path.Combine(cfg.UserPath, "ciotest.mzp");
            GarsaRex.Programming.Profile p = new GarsaRex.Programming.Profile();
            p.m_bChActive[0] = true;
            p.AppendInterval();
            p.CurrentInterval.m_fFinalVal[0] = 30f;
            p.CurrentInterval.m_nHours = 1;
            Assert.True(p.Save(program));
            ConnectTcp(CIO_CMD_COMPAT.CMDS_8800);
            try
            {
                Assert.Equal("8200+ Chamber Controller", Ask("IDEN?"));
                Assert.StartsWith("Zalverel Industries, 8200+ Chamber Controller:8200+, ", Ask("*IDN?"));

                // a manual run controls to the set point given
                Assert.Equal("0", Ask("RUNM"));
                Assert.Equal("0", Ask("SETP1,25.0"));
                Assert.Equal(JalreRo.RUNMODE.RM, cfg.GetRunMode());
                WaitFor(() => cfg.GetSP(0) == 25f, 5000);
                Assert.Equal("25.0", Ask("SETP1?"));
                Assert.Matches(@"^-?\d+\.\d$", Ask("PVAR1?"));

                // a stored program runs, and STOP stops it
                Assert.Equal("0", Ask("STOP"));
                Assert.Equal("0", Ask("RUNP,ciotest,1"));
                Assert.Equal(program, cfg.m_strRunningProgName);
                Assert.NotEqual(JalreRo.RUNMODE.STOP, cfg.GetRunMode());
                Assert.Equal("0", Ask("STOP"));
                Assert.Equal(JalreRo.RUNMODE.STOP, cfg.GetRunMode());

                // an unknown command and a malformed one are acknowledged with their error codes
                Assert.Equal(((int)CIO_ERROR.ILLEGAL_CMD).ToString(), Ask("FOO?"));
                Assert.Equal(((int)CIO_ERROR.SYNTAX).ToString(), Ask("SETP1,abc"));
                Assert.Equal(((int)CIO_ERROR.ILLEGAL_PROG).ToString(), Ask("RUNP,nosuchprog,1"));

                // the same with a checksum: the reply carries one too
                Assert.Equal(WithChecksum("8200+ Chamber Controller"), Ask(WithChecksum("IDEN?")));
                Assert.Equal(WithChecksum("0"), Ask(WithChecksum("RUNM")));
                Assert.Equal(WithChecksum("0"), Ask(WithChecksum("SETP1,26.0")));
                WaitFor(() => cfg.GetSP(0) == 26f, 5000);
                Assert.Equal(WithChecksum("26.0"), Ask(WithChecksum("SETP1?")));
                Assert.Equal(WithChecksum("0"), Ask(WithChecksum("STOP")));
                Assert.Equal(WithChecksum(((int)CIO_ERROR.ILLEGAL_CMD).ToString()), Ask(WithChecksum("FOO?")));
            }
            finally
            {
                cfg.Run(JalreRo.RUNMODE.STOP);
                File.Delete(program);
            }
        }

        [Fact]
        public void SeveralCommandsInALineAreEachRunAndOnlyTheLastOperationIsAcknowledged()
        {
            ConnectTcp(CIO_CMD_COMPAT.CMDS_8800);
            Send("IDEN?;SETP1,30.0;*IDN?;SETP2,31.0");
            Assert.Equal("8200+ Chamber Controller", Reply());
            Assert.StartsWith("Zalverel Industries", Reply());
            Assert.Equal("0", Reply());
            Assert.Null(Reply(500));
            Assert.Equal(30f, m_F.Cfg.GetMMNewSP(0));
            Assert.Equal(31f, m_F.Cfg.GetMMNewSP(1));
        }

        [Fact]
        public void AClientStoppedInTheMiddleOfALineHoldsUpNoOtherAndKeepsWhatItSent()
        {
            ConnectTcp(CIO_CMD_COMPAT.CMDS_8800);
            using (TcpClient other = new TcpClient("127.0.0.1", m_F.Cfg.m_CompIO.ipPort))
            {
                other.Client.Send(Encoding.ASCII.GetBytes("IDE"));
                Thread.Sleep(500);
                Assert.Equal("8200+ Chamber Controller", Ask("IDEN?"));

                other.Client.Send(Encoding.ASCII.GetBytes("N?\r\n"));
                Assert.True(other.Client.Poll(3000000, SelectMode.SelectRead));
                Thread.Sleep(100);
                byte[] b = new byte[100];
                Assert.Equal("8200+ Chamber Controller\r\n", Encoding.ASCII.GetString(b, 0, other.Client.Receive(b)));
            }
        }

        [Fact]
        public void AnErrorInsideALineIsNotAcknowledgedButQueuedForIERR()
        {
            ConnectTcp(CIO_CMD_COMPAT.CMDS_8800);
            Send("SETP9,1.0;IDEN?");
            Assert.Equal("8200+ Chamber Controller", Reply());
            Assert.Null(Reply(500));
            Assert.Equal(((int)CIO_ERROR.ILLEGAL_CHAN).ToString(), Ask("IERR?"));
            Assert.Equal("0", Ask("IERR?"));
        }

        [Fact]
        public void ABadChecksumGetsNoReplyAndQueuesTheChecksumError()
        {
            ConnectTcp(CIO_CMD_COMPAT.CMDS_8800);
            Send("!0000IDEN?");
            Assert.Null(Reply(500));
            Assert.Equal(((int)CIO_ERROR.CHECKSUM).ToString(), Ask("IERR?"));
        }

        [Fact]
        public void AQueryIsAnsweredWithItsValueAndACommandWithTheErrorCode()
        {
            ConnectTcp(CIO_CMD_COMPAT.CMDS_8800);
            m_F.Cfg.SetSP(0, 12.5f);
            Assert.Equal("12.5", Ask("setp1?"));
            Assert.Equal("0", Ask("setp1,13.5"));
            Assert.Equal(13.5f, m_F.Cfg.GetMMNewSP(0));
            Assert.Equal(12.5f, m_F.Cfg.GetSP(0));
            // a set point can't be given to a channel that does not exist
            Assert.Equal(((int)CIO_ERROR.ILLEGAL_CHAN).ToString(), Ask("SETP9,1.0"));
        }

        // each command set has its own form of command and reply (the command sets as numbers: Mono reads the '+' of
        // the program's assembly name, 8200+, in an attribute's enum type as a nested type's)
        [Theory]
        [InlineData((int)CIO_CMD_COMPAT.CMDS_8800, "SETP1?", "25.5")]
        [InlineData((int)CIO_CMD_COMPAT.CMDS_7800, "IDEN?", "7800 CHAMBER CONTROLLER")]
        [InlineData((int)CIO_CMD_COMPAT.CMDS_5200, "*IDN?", "8200+ Chamber Controller")]
        [InlineData((int)CIO_CMD_COMPAT.CMDS_5200, "SETP1?", "2")]    // 5200 knows only *IDN and DATA: CIO_ERROR.PARSER
        [InlineData((int)CIO_CMD_COMPAT.CMDS_4800, "D1S", "+025.5")]
        [InlineData((int)CIO_CMD_COMPAT.CMDS_4800F, "*IDN?", "4800-V9.00.00")]
        [InlineData((int)CIO_CMD_COMPAT.CMDS_6850, "D1SP", "+025.5")]
        public void EachCommandSetHasItsForm(int compat, string cmd, string reply)
        {
            ConnectTcp((CIO_CMD_COMPAT)compat);
            m_F.Cfg.SetSP(0, 25.5f);
            Assert.Equal(reply, Ask(cmd));
        }

        // the 7800 set gives at most eight characters of a channel's name
        [Fact]
        public void A7800ChannelNameShorterThanEightCharactersIsAnsweredWhole()
        {
            string name = m_F.Cfg.m_AIConfig[0].name;
            ConnectTcp(CIO_CMD_COMPAT.CMDS_7800);
            try
            {
                m_F.Cfg.m_AIConfig[0].name = "Air";
                Assert.Equal("Air", Ask("CNAM1?"));
            }
            finally
            {
                m_F.Cfg.m_AIConfig[0].name = name;
            }
        }

        // socat gives the controller a pseudo-terminal named COM4 and joins the other end to m_Link
        private Process LinkCom4()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string com4 = Path.GetFullPath("COM4");
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + com4 + " tcp:127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port) { UseShellExecute = false });
            m_Link = listener.AcceptSocket();
            listener.Stop();
            WaitFor(() => File.Exists(com4), 3000);
            return socat;
        }

        private static void UnlinkCom4(Process socat)
        {
            socat.Kill();
            socat.WaitForExit();
            File.Delete(Path.GetFullPath("COM4"));
        }

        [Fact]
        public void SerialAnswersA4800CommandSetThroughAPseudoTerminal()
        {
            Process socat = LinkCom4();
            try
            {
                m_F.Cfg.m_nCmdCompat[(int)CmdCompat.CM_IO] = CIO_CMD_COMPAT.CMDS_4800;
                m_F.Restart(COMM_INTERFACE.CM_IO);

                Assert.Equal("0", Ask("L1S,24.5"));
                Assert.Equal("+024.5", Ask("D1S"));
                Assert.Matches(@"^[+-]\d{3}\.\d$", Ask("D1V"));
                Assert.Equal("0", Ask("RM"));
                Assert.Equal(JalreRo.RUNMODE.RM, m_F.Cfg.GetRunMode());
                Assert.Equal("0", Ask("S"));
                Assert.Equal(JalreRo.RUNMODE.STOP, m_F.Cfg.GetRunMode());
                Assert.Equal(((int)CIO_ERROR.PARSER).ToString(), Ask("XYZ"));
            }
            finally
            {
                m_F.Cfg.m_nCmdCompat[(int)CmdCompat.CM_IO] = CIO_CMD_COMPAT.CMDS_8800;
                m_F.Main.m_CIOManager.KillServer(COMM_INTERFACE.CM_IO);
                UnlinkCom4(socat);
            }
        }

        // CM_IO over RS485 at address 200 with the prefix protocol: the reply starts 0xFF, '#', 200. Then the
        // serial server that can't open its port, and a selection whose hardware this unit lacks: no server
        [Fact]
        public void RS485RepliesCarryThePrefixAndAddressAndAMissingBoardStartsNoServer()
        {
            JalreRo.Config cfg = m_F.Cfg;
            Process socat = LinkCom4();
            bool rs485 = cfg.m_bRS485, gpib = cfg.m_bGPIB;
            try
            {
                cfg.m_bRS485 = true;
                cfg.m_CompIO.nCMInterface = 2;
                cfg.m_CompIO.nAddress = 200;
                cfg.m_CompIO.bPrefix = true;
                m_F.Restart(COMM_INTERFACE.CM_IO);
                m_Link.Send(Encoding.GetEncoding(28591).GetBytes("#\u00C8IDEN?\r\n"));
                Assert.True(m_Link.Poll(3000000, SelectMode.SelectRead));
                Thread.Sleep(200);
                byte[] b = new byte[100];
                int n = m_Link.Receive(b);
                Assert.Equal(new byte[] { 0xFF, (byte)'#', 200 }, new[] { b[0], b[1], b[2] });
                Assert.Equal("8200+ Chamber Controller", Encoding.ASCII.GetString(b, 3, n - 3).TrimEnd('\r', '\n'));
            }
            finally
            {
                m_F.Main.m_CIOManager.KillServer(COMM_INTERFACE.CM_IO);
                UnlinkCom4(socat);
            }
            try
            {
                cfg.m_CompIO.nCMInterface = 0;
                Assert.False(m_F.Main.m_CIOManager.StartServer(COMM_INTERFACE.CM_IO));
                cfg.m_CompIO.nCMInterface = 1;
                cfg.m_bGPIB = false;
                Assert.False(m_F.Main.m_CIOManager.StartServer(COMM_INTERFACE.CM_IO));
            }
            finally
            {
                cfg.m_bRS485 = rs485;
                cfg.m_bGPIB = gpib;
                cfg.m_CompIO.nCMInterface = 0;
                cfg.m_CompIO.nAddress = 0;
                cfg.m_CompIO.bPrefix = false;
                m_F.Main.m_CIOManager.KillServer(COMM_INTERFACE.CM_IO);
            }
        }

        // the request is sent the given time after the connection is made
        private static string Http(string request, int delay = 0)
        {
            string answer = "";
            using (TcpClient c = new TcpClient("127.0.0.1", 80))
            {
                c.ReceiveTimeout = 3000;
                NetworkStream s = c.GetStream();
                byte[] b = Encoding.ASCII.GetBytes(request);
                Thread.Sleep(delay);
                s.Write(b, 0, b.Length);
                try { answer = new StreamReader(s, Encoding.ASCII).ReadToEnd(); }
                catch (IOException) { }
            }
            return answer;
        }

        [Fact]
        public void HttpServesThePageAndAnswersAPostedCommand()
        {
            // the page ships in Web beside the program; xunit runs a shadow copy of 8200+.exe, so it goes beside that
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Web", "8200.html");
            Directory.CreateDirectory(m_F.Cfg.WebPath);
            if (Path.GetFullPath(shipped) != Path.GetFullPath(Path.Combine(m_F.Cfg.WebPath, "8200.html")))
                File.Copy(shipped, Path.Combine(m_F.Cfg.WebPath, "8200.html"), true);

            string page = Http("GET / HTTP/1.0\r\n\r\n");
            Assert.StartsWith("HTTP/1.0 200 OK\r\n", page);
            Assert.Contains("Server: Zalverel 8200\r\n", page);
            Assert.EndsWith("\r\n\r\n" + File.ReadAllText(shipped), page);

            Assert.StartsWith("HTTP/1.0 404 Not Found\r\n", Http("GET /nosuchpage.html HTTP/1.0\r\n\r\n"));

            string reply = Http("POST /IDEN%3F HTTP/1.0\r\n\r\n");
            Assert.StartsWith("HTTP/1.0 200 OK\r\n", reply);
            Assert.EndsWith("\r\n\r\n8200+ Chamber Controller", reply);

            // a request that comes in a moment after the connection
            Assert.StartsWith("HTTP/1.0 200 OK\r\n", Http("GET / HTTP/1.0\r\n\r\n", 300));
        }

        [Fact]
        public void HttpServesAnEmptyPageWithItsHeaders()
        {
            Directory.CreateDirectory(m_F.Cfg.WebPath);
            string empty = Path.Combine(m_F.Cfg.WebPath, "empty.html");
            File.WriteAllText(empty, "");
            try
            {
                string page = Http("GET /empty.html HTTP/1.0\r\n\r\n");
                Assert.StartsWith("HTTP/1.0 200 OK\r\n", page);
                Assert.EndsWith("\r\n\r\n", page);
            }
            finally
            {
                File.Delete(empty);
            }
        }

        // Setup -> Computer I/O -> VNC: the agreement (1 hour) starts x11vnc on 5900, whose client the tick loop counts;
        // VNC off: the countdown ends the server
        [Fact]
        public void TheVNCCheckStartsTheServerAndTheCountdownEndsIt()
        {
            JalreRo.Config cfg = m_F.Cfg;
            JalreRo.ACCESSLEVEL level = cfg.m_AccessLevel;
            cfg.m_AccessLevel = JalreRo.ACCESSLEVEL.FACTORY;
            Ui.Call(m_F.Main, "ChangeMode", MainForm.ViewMode.SetupMode);
            CheckBox check = (CheckBox)Ui.Find(m_F.Main, "checkVNC");
            Control button = Ui.Find(m_F.Main, "buVNC");
            TcpClient client = null;
            try
            {
                Ui.Answer<VNCAgreement>(dlg => { ((CheckBox)Ui.Find(dlg, "chbAgree")).Checked = true; Ui.Call(dlg, "btnStart_Click", dlg, EventArgs.Empty); });
                Ui.Call(check, "OnClick", EventArgs.Empty);
                Assert.True(cfg.m_bVNC_ON && cfg.m_bVNCRunningOnTimer && check.Checked && button.Visible);
                Assert.InRange(cfg.m_VNCTimeout, DateTime.Now.AddMinutes(59), DateTime.Now.AddHours(1));
                Process server = Process.GetProcessById(cfg.m_nVNCProcessId);
                Assert.Equal("x11vnc", server.ProcessName);

                WaitFor(() => { try { client = new TcpClient("127.0.0.1", 5900); } catch (SocketException) { } return client != null; }, 10000);
                WaitFor(() => cfg.m_iNumOfVNCClients == 1, 5000);
                Assert.True(cfg.m_bVNCHasClients);

                Ui.Answer<VNCBootoffCountdown>(dlg => Ui.Call(dlg, "btnStopImm_Click", dlg, EventArgs.Empty));
                Ui.Call(check, "OnClick", EventArgs.Empty);
                Assert.True(server.WaitForExit(5000));
                Assert.False(cfg.m_bVNC_ON || check.Checked || button.Visible);
            }
            finally
            {
                if (client != null)
                    client.Close();
                cfg.m_AccessLevel = level;
                Ui.Call(m_F.Main, "ChangeMode", MainForm.ViewMode.Main);
            }
        }

        [Fact]
        public void DiscoveryAnswersIDENOnTheReplyPort()
        {
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, 7778)))
            {
                byte[] query = Encoding.ASCII.GetBytes("iden?\r\n");
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                string expected = "WELTERIX,8200+,Demo " + Globalization.Lang.GetString("VERSION") + "," + m_F.Cfg.m_nSerialNum + ","
                    + m_F.Cfg.m_CompIO.ipPort + ",8200+ Chamber Controller,0," + m_F.Cfg.m_PDAAlarmBits;
                // the query is sent again until the responder, which may still be starting, answers
                string answer = null;
                for (int i = 0; i < 5 && answer == null; i++)
                {
                    udp.Send(query, query.Length, "127.0.0.1", 7777);
                    if (udp.Client.Poll(1000000, SelectMode.SelectRead))
                        answer = Encoding.ASCII.GetString(udp.Receive(ref from));
                }
                Assert.Equal(7777, from.Port);
                Assert.Equal(expected, answer);

                // the next query is answered at once
                while (udp.Available > 0)
                    udp.Receive(ref from);
                udp.Send(query, query.Length, "127.0.0.1", 7777);
                Assert.True(udp.Client.Poll(2000000, SelectMode.SelectRead), "the next query was not answered at once");
                Assert.Equal(expected, Encoding.ASCII.GetString(udp.Receive(ref from)));
            }
        }
    }
}
