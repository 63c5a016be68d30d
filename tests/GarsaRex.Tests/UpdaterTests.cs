using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MZUpdater;
using Xunit;

namespace MZUpdater.Tests
{
    [CollectionDefinition("Updater", DisableParallelization = true)]
    public class UpdaterCollection { }

    // MZUpdater reads the device's folders ("Storage Card\Startup") from the current folder,
    // so each test runs alone in a temporary folder holding an "8200+ Update" with a.txt and sub/b.txt.
    [Collection("Updater")]
    public class UpdaterTests : IDisposable
    {
        private readonly string m_OldDir = Environment.CurrentDirectory;
        private readonly string m_Root = Path.Combine(Path.GetTempPath(), "MZUpdaterTest" + Guid.NewGuid().ToString("N"));
        private readonly string m_Update;
        private readonly string m_Dest;

        public UpdaterTests()
        {
            m_Update = Path.Combine(m_Root, "8200+ Update");
            m_Dest = Path.Combine(m_Root, "Dest") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(m_Update, "sub"));
            Directory.CreateDirectory(m_Dest);
            File.WriteAllText(Path.Combine(m_Update, "a.txt"), "a");
            File.WriteAllText(Path.Combine(m_Update, "sub", "b.txt"), "b");
            Environment.CurrentDirectory = m_Root;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = m_OldDir;
            Directory.Delete(m_Root, true);
        }

        private static void Call(MainForm form, string method, params object[] args)
        {
            typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        [Fact]
        public void UpdateStopsTheProgramCopiesTheUpdateRecordsItAndStartsTheProgram()
        {
            string progDir = Path.Combine(m_Root, "prog");
            string program = Path.Combine(progDir, "8200+.sh");
            string started = Path.Combine(m_Root, "started.txt");
            Directory.CreateDirectory(progDir);
            File.WriteAllText(program, "#!/bin/sh\necho started > '" + started + "'\n");
            Process.Start("chmod", "+x '" + program + "'").WaitForExit();
            Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Zalverel\\8200+", "UpdatedSoftware", 0, RegistryValueKind.DWord);
            Process running = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false });
            Directory.CreateDirectory(Path.Combine(m_Update, "Support Files"));
            File.WriteAllText(Path.Combine(m_Update, "Support Files", "PreCopy.cmd"), "echo pre > pre.txt");
            File.WriteAllText(Path.Combine(m_Update, "Support Files", "PostCopy.cmd"), "echo post > post.txt");

            Application.Run(new MainForm(new[] { m_Update, running.Id.ToString(), program }));

            Assert.True(running.WaitForExit(5000));
            Assert.Equal("a", File.ReadAllText(Path.Combine(progDir, "a.txt")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(progDir, "sub", "b.txt")));
            Assert.False(Directory.Exists(Path.Combine(progDir, "TempUpdate")));
            Assert.Equal(1, Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Zalverel\\8200+", "UpdatedSoftware", 0));
            Assert.True(File.Exists(Path.Combine(m_Root, "pre.txt")) && File.Exists(Path.Combine(m_Root, "post.txt")));
            Assert.False(Directory.Exists(Path.Combine(progDir, "Support Files")));
            for (int i = 0; i < 50 && !File.Exists(started); i++)
                System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(started));
        }

        // BOOTUP: the device's folders lie in the current folder; the controller is Storage Card/Startup/8200+.exe,
        // installed already or only in the update
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void BootupUpdatesFromHardDiskThenStartsTheProgram(bool installed)
        {
            string progDir = Path.Combine(m_Root, "Storage Card", "Startup");
            string started = Path.Combine(m_Root, "started.txt");
            string program = Path.Combine(installed ? progDir : m_Update, "8200+.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(program));
            Directory.CreateDirectory(Path.Combine(m_Update, "Data"));
            File.WriteAllText(program, "#!/bin/sh\necho \"$0\" > '" + started + "'\n");
            Process.Start("chmod", "+x '" + program + "'").WaitForExit();
            Directory.CreateDirectory(Path.Combine(m_Root, "Hard Disk"));
            Directory.Move(m_Update, Path.Combine(m_Root, "Hard Disk", "8200+ Update"));

            Application.Run(new MainForm(new[] { "BOOTUP" }));

            Assert.Equal("b", File.ReadAllText(Path.Combine(progDir, "sub", "b.txt")));
            Assert.False(Directory.Exists(Path.Combine(progDir, "Data")));
            for (int i = 0; i < 50 && !File.Exists(started); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal(Path.Combine(progDir, "8200+.exe"), File.ReadAllText(started).Trim());
        }

        [Fact]
        public void DataAndSupportFilesFoldersStayOut()
        {
            Directory.CreateDirectory(Path.Combine(m_Update, "Data"));
            Directory.CreateDirectory(Path.Combine(m_Update, "Support Files"));
            File.WriteAllText(Path.Combine(m_Update, "Data", "Config.cfg"), "cfg");
            File.WriteAllText(Path.Combine(m_Update, "Support Files", "PreCopy.cmd"), "exit 0");

            using (MainForm form = new MainForm(new string[0]))
                Call(form, "CopyDirectory", m_Update, m_Dest, true, true);

            Assert.True(File.Exists(m_Dest + "a.txt"));
            Assert.True(File.Exists(Path.Combine(m_Dest, "sub", "b.txt")));
            Assert.False(Directory.Exists(m_Dest + "Data"));
            Assert.False(Directory.Exists(m_Dest + "Support Files"));
        }

        [Fact]
        public void FileUnchangedInStorageCardStartupIsSkipped()
        {
            string installed = Path.Combine(m_Root, "Storage Card", "Startup", "a.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(installed));
            File.Copy(Path.Combine(m_Update, "a.txt"), installed);

            using (MainForm form = new MainForm(new string[0]))
                Call(form, "CopyDirectory", m_Update, m_Dest, true, true);

            Assert.False(File.Exists(m_Dest + "a.txt"));
            Assert.True(File.Exists(Path.Combine(m_Dest, "sub", "b.txt")));
        }

        [Fact]
        public void PidNotRunningGivesTheMessage()
        {
            Process gone = Process.Start(new ProcessStartInfo("true") { UseShellExecute = false });
            gone.WaitForExit();

            using (MainForm form = new MainForm(new[] { m_Update, gone.Id.ToString(), Path.Combine(m_Root, "8200+.exe") }))
            {
                Label status = form.Controls.OfType<Label>().Single();
                Call(form, "OnTimer_Update", null, EventArgs.Empty);
                Assert.Equal("Couldn't find a running copy of 8200+.exe", status.Text);
            }
        }
    }
}
