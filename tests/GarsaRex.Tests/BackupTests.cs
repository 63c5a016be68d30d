using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using GarsaRex.Progress;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using JalreRo;
using Xunit;

namespace GarsaRex.Tests
{
    // Backup, restore and load defaults through Config.SystemBackup/SystemRestore and GlobalMethods.DisplayDefaultsHelper,
    // as the setup page and the load-defaults dialog start them; the network shares through the file browser's
    // dialogs; the buzzer through BuzzerService. The program's folders (Data, User) are beside the test assembly,
    // so each test puts the data folder back as it found it.
    [Collection("TBus")]
    public class BackupTests : IDisposable
    {
        private readonly Config m_Cfg = new Config();
        private readonly string m_SavedData = Path.Combine(Path.GetTempPath(), "BackupTestData" + Guid.NewGuid().ToString("N"));
        private readonly string m_Bak = Path.Combine(Path.GetTempPath(), "BackupTest" + Guid.NewGuid().ToString("N") + ".bak");
        private readonly FieldInfo m_MainForm = typeof(Program).GetField("_mainForm", BindingFlags.Static | BindingFlags.NonPublic);
        private readonly object m_SavedMainForm;

        private class Callback : IZipProgressCallback
        {
            public int Files;
            public string Error;
            public bool Ended;
            public void Begin(int minimum, int maximum) { }
            public void End() { Ended = true; }
            public void EndWithError(string caption, string msg) { Error = msg; }
            public void DirectoryProcessed(object sender, DirectoryEventArgs e) { }
            public void FileProcessed(object sender, ScanEventArgs e) { Files++; }
        }

        public BackupTests()
        {
            Copy(m_Cfg.DataPath, m_SavedData);
            // the restore pushes the saved control-module configuration through the main form's tick loop
            MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            form.m_TickLoop = new TickLoop();
            m_SavedMainForm = m_MainForm.GetValue(null);
            m_MainForm.SetValue(null, form);
        }

        public void Dispose()
        {
            m_MainForm.SetValue(null, m_SavedMainForm);
            Directory.Delete(m_Cfg.DataPath, true);
            Copy(m_SavedData, m_Cfg.DataPath);
            Directory.Delete(m_SavedData, true);
            File.Delete(m_Bak);
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from))
                File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
        }

        private Callback Backup(bool config, bool programs, bool customDates)
        {
            Callback cb = new Callback();
            BackupSettings s = new BackupSettings();
            s.m_strBackupFilePath = m_Bak;
            s.m_bBackupConfig = config;
            s.m_bBackupPrograms = programs;
            s.m_bCustomDates = customDates;
            s.m_StartDate = DateTime.Now.AddDays(-7);
            s.m_EndDate = DateTime.Now;
            s.callback = cb;
            m_Cfg.SystemBackup(s);
            return cb;
        }

        private List<string> Entries()
        {
            List<string> names = new List<string>();
            using (ZipFile zip = new ZipFile(m_Bak))
                foreach (ZipEntry e in zip)
                    names.Add(e.Name);
            return names;
        }

        [Fact]
        public void BackupHoldsTheChosenFoldersFilesOfTheDateRange()
        {
            string recent = Path.Combine(m_Cfg.UserPath, "bt_recent.prg");
            string old = Path.Combine(m_Cfg.UserPath, "bt_old.prg");
            File.WriteAllText(recent, "r");
            File.WriteAllText(old, "o");
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-30));
            try
            {
                Callback cb = Backup(false, true, true);

                Assert.True(cb.Ended, cb.Error);
                List<string> names = Entries();
                Assert.Contains("User/bt_recent.prg", names);
                Assert.DoesNotContain("User/bt_old.prg", names);
                Assert.DoesNotContain(names, n => n.StartsWith("Data/"));
            }
            finally
            {
                File.Delete(recent);
                File.Delete(old);
            }
        }

        [Fact]
        public void RestoreGivesBackTheSettingsInACleanDataFolder()
        {
            m_Cfg.LoadDefaults(DISPLAY_DEFS.SE);
            m_Cfg.SaveConfig();
            m_Cfg.m_nDigOutConfig[0][4] = 0x10040000u;     // output 5: the aux event of auxiliary 3
            Assert.True(Backup(true, false, false).Ended);
            m_Cfg.LoadDefaults(DISPLAY_DEFS.SL);
            m_Cfg.SaveConfig();
            Directory.Delete(m_Cfg.DataPath, true);
            Directory.CreateDirectory(m_Cfg.DataPath);

            Callback cb = new Callback();
            RestoreSettings s = new RestoreSettings();
            s.m_strBackupFilePath = m_Bak;
            s.callback = cb;
            m_Cfg.SystemRestore(s);

            Assert.True(cb.Ended, cb.Error);
            Assert.Equal(CHAMBER_MODEL.SE, m_Cfg.m_ChamberModel);
            Assert.True(m_Cfg.m_SPDConfig.waterLev);
            Assert.True(m_Cfg.m_AuxConfig[2].enabled);
            Assert.False(m_Cfg.m_AuxConfig[3].enabled);
            Assert.True(File.Exists(m_Cfg.DataPath + "Config.dat"));
            Assert.False(File.Exists(m_Cfg.DataPath + "TempCMConfig.cfg"));
        }

        [Fact]
        public void BackupToAFolderThatIsNotThereEndsWithInvalidPath()
        {
            Callback cb = new Callback();
            BackupSettings s = new BackupSettings();
            s.m_strBackupFilePath = Path.Combine(Path.GetTempPath(), "no such folder", "x");
            s.m_bBackupConfig = true;
            s.callback = cb;
            m_Cfg.SystemBackup(s);

            Assert.False(cb.Ended);
            Assert.Equal("Invalid Path", cb.Error);
        }

        [Fact]
        public void LoadDefaultsGivesEachChamberModelItsFactorySettings()
        {
            MainForm form = Program.GetMainForm();
            GlobalMethods.DisplayDefaultsHelper(m_Cfg, DISPLAY_DEFS.SL, form, false, null);
            Assert.Equal(CHAMBER_MODEL.SL, m_Cfg.m_ChamberModel);
            Assert.True(m_Cfg.m_SPDConfig.loHum);
            Assert.False(m_Cfg.m_SPDConfig.waterLev);

            GlobalMethods.DisplayDefaultsHelper(m_Cfg, DISPLAY_DEFS.SE, form, false, null);
            Assert.Equal(CHAMBER_MODEL.SE, m_Cfg.m_ChamberModel);
            Assert.False(m_Cfg.m_SPDConfig.loHum);
            Assert.True(m_Cfg.m_SPDConfig.waterLev);
        }

        [Fact]
        public void FactoryDefaultsRestoreOnlyTheConfiguration()
        {
            File.WriteAllBytes(m_Bak, Properties.Resources.SE_Chamber);

            Callback cb = new Callback();
            RestoreSettings s = new RestoreSettings();
            s.m_strBackupFilePath = m_Bak;
            s.m_bLoadDefaults = true;
            s.callback = cb;
            m_Cfg.SystemRestore(s);

            Assert.True(cb.Ended, cb.Error);
            Assert.Equal(2, cb.Files);
            Assert.Equal(CHAMBER_MODEL.SE, m_Cfg.m_ChamberModel);
        }

        [Fact]
        public void FileBrowserAddsAndRemovesANetworkShare()
        {
            string remote = Path.Combine(Path.GetTempPath(), "BackupTestShare" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(remote);
            File.WriteAllText(Path.Combine(remote, "a.txt"), "share");
            string name = "bt_share" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int mapped = m_Cfg.m_nNumOfMappedDrives;
            try
            {
                using (FileBrowser.AddNetShareDlg add = new FileBrowser.AddNetShareDlg(m_Cfg))
                {
                    ((Control)typeof(FileBrowser.AddNetShareDlg).GetField("textLocalName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(add)).Text = name;
                    ((Control)typeof(FileBrowser.AddNetShareDlg).GetField("textRemoteName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(add)).Text = remote;
                    typeof(FileBrowser.AddNetShareDlg).GetMethod("OnClick_OK", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(add, new object[] { null, EventArgs.Empty });
                    Assert.Equal(DialogResult.OK, add.DialogResult);
                }
                Assert.Equal("share", File.ReadAllText(Path.Combine(WNet.NetworkRoot, name, "a.txt")));
                Assert.Equal(mapped + 1, m_Cfg.m_nNumOfMappedDrives);

                using (FileBrowser.RemoveNetShareDlg remove = new FileBrowser.RemoveNetShareDlg(m_Cfg))
                {
                    remove.Show();
                    ComboBox combo = (ComboBox)typeof(FileBrowser.RemoveNetShareDlg).GetField("comboNetShare", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(remove);
                    combo.SelectedItem = name;
                    typeof(FileBrowser.RemoveNetShareDlg).GetMethod("OnClick_OK", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(remove, new object[] { null, EventArgs.Empty });
                }
                Assert.False(Directory.Exists(Path.Combine(WNet.NetworkRoot, name)));
                Assert.Equal(mapped, m_Cfg.m_nNumOfMappedDrives);
                Assert.True(File.Exists(Path.Combine(remote, "a.txt")));
            }
            finally
            {
                WNet.CancelConnection2(name, 1, true);
                Directory.Delete(remote, true);
            }
        }

        [Fact]
        public void BuzzerPinTogglesOnARefrigerationAlarm()
        {
            FieldInfo pins = typeof(Buzzer.GPIO.GPIO).GetField("s_PinState", BindingFlags.NonPublic | BindingFlags.Static);
            Dictionary<Buzzer.GPIO.GPIOPin, bool> state = (Dictionary<Buzzer.GPIO.GPIOPin, bool>)pins.GetValue(null);
            BuzzerService buzzer = new BuzzerService();
            buzzer.StartThread();
            bool on = false, offAgain = false;
            try
            {
                buzzer.SoundRefrigAlarm(true);
                for (int i = 0; i < 60 && !offAgain; i++)
                {
                    Thread.Sleep(50);
                    bool pin;
                    lock (state)
                        pin = state[Buzzer.GPIO.GPIOPin.GPIO1_28];
                    on |= pin;
                    offAgain = on && !pin;
                }
            }
            finally
            {
                buzzer.SoundRefrigAlarm(false);
                buzzer.KillThread();
            }
            Assert.True(on && offAgain);
            lock (state)
                Assert.False(state[Buzzer.GPIO.GPIOPin.GPIO1_28]);
        }
    }
}
