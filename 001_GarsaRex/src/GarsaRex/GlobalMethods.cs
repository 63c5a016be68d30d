/*
 * Shared static helpers for the GarsaRex UI. They cover error logging, form centering, resource
 * images, the highest memory load seen, registry flushing, backlight switching through a GPIO pin,
 * restoring display or CM defaults, re-mapping network drives, overwriting and deleting files,
 * local time and reading a binary file's type. Platform checks through IsWinCE pick between
 * Windows CE calls in coredll and desktop or Unix fallbacks. Most methods are independent, but
 * several share two static flags: the demo mode flag and the flag that turns off registry flushing
 * after a failed native call. Failures are mostly caught locally and either logged, shown in a
 * message box or turned into a default return value.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using GarsaRex.Buzzer;
using GarsaRex.Globalization;
using GarsaRex.FileBrowser;
using GarsaRex.Buzzer.GPIO;
using GarsaRex.Properties;
using GarsaRex.Progress;
using System.Threading;

namespace GarsaRex
{
    /// <summary>
    /// Holds only static members. The two private static bool fields are process-wide state shared
    /// by every caller.
    /// </summary>
    class GlobalMethods
    {
        //GPIO 1_18 - Backlight control
        private const GPIOPin GPIO_BACKLIGHT_PIN = GPIOPin.GPIO1_18;
        /// <summary>
        /// Native library that FlushRegistry calls into.
        /// </summary>
        private const string UTILITIESDLL = "utilities.dll";
        /// <summary>
        /// Demo-mode flag. It is written only by SetDemo and read only by IsDemo, and starts false.
        /// </summary>
        private static bool bDemo = false;
        /// <summary>
        /// Starts true and is set false the first time the FlushHKEYLocalMachine call throws. After
        /// that, FlushRegistry stops trying the native call for the rest of the process.
        /// </summary>
        private static bool Utilities = true;
        /// <summary>
        /// Windows CE memory status call used by getMemLoad, which sets the struct's length field
        /// before calling.
        /// </summary>
        [DllImport("coredll")]
        public static extern void GlobalMemoryStatus(out MEMORYSTATUS memCE);
        [DllImport(UTILITIESDLL)]
        private static extern int FlushHKEYLocalMachine();
        [DllImport("coredll.dll", SetLastError = true)]
        internal static extern bool TouchCalibrate();

        /// <summary>
        /// CE entry points for reading and setting the local clock. The desktop twins below have
        /// the same signatures, and GetLocalTime and SetLocalTime choose between them at run time.
        /// P/Invoke binds on the first call, so the library of the unused set is never loaded.
        /// </summary>
        private static class ce_NativeMethods
        {
            private const string COREDLL = "coredll.dll";
            [DllImport(COREDLL)]
            public static extern void GetLocalTime(out SYSTEMTIME lpSystemTime);

            [DllImport(COREDLL)]
            public static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);
        }

        /// <summary>
        /// Desktop versions of the same two clock calls, bound to kernel32 and used when the
        /// platform is neither CE nor Unix.
        /// </summary>
        private static class xp_NativeMethods
        {
            private const string KERNELDLL = "kernel32.dll";
            [DllImport(KERNELDLL)]
            public static extern void GetLocalTime(out SYSTEMTIME lpSystemTime);

            [DllImport(KERNELDLL)]
            public static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);
        }

        /// <summary>
        /// Passes an empty path, so LogException writes nothing at all; the exception is
        /// effectively discarded.
        /// </summary>
        public static void LogException(Exception e)
        {
            LogException("", e, false);
        }

        public static void LogException(string path, Exception e)
        {
            LogException(path, e, false);
        }
        /// <summary>
        /// Appends one line per exception to a log file, but only when path is non-empty. The file
        /// name is path with "ErrorLog.txt" (unhandled) or "WarningLog.txt" appended by plain
        /// concatenation, so path must end with a directory separator. For example, "\Data\" plus
        /// an unhandled exception gives "\Data\ErrorLog.txt". Any failure while writing shows a
        /// message box instead of throwing.
        /// </summary>
        public static void LogException(string path, Exception e, bool Unhandled)
        {
            string logString = e.Message;
            string stackTrace = e.StackTrace;
            if (path.Length > 0)
            {
                DateTime time = DateTime.Now;
                string filename = path;
                if (Unhandled) { filename += "ErrorLog.txt"; }
                else { filename += "WarningLog.txt"; }
                try
                {
                    FileInfo fileData = new FileInfo(filename);
                    StreamWriter sw;
                    // Creates the file on first use and otherwise appends, so the log grows
                    // without limit.
                    if (!fileData.Exists) { sw = fileData.CreateText(); }
                    else { sw = fileData.AppendText(); }
                    // Each entry begins with a bracketed timestamp, then the localized VERSION
                    // string, then FATAL or Handled, then the message and stack trace, all on one
                    // line.
                    string constructedString = time.ToString("[MMMM dd, yyyy HH:mm:ss] ");
                    constructedString += Lang.GetString("VERSION") + " ";
                    if (Unhandled) { constructedString += "FATAL "; }
                    else { constructedString += "Handled "; }
                    constructedString += logString + " " + stackTrace;
                    sw.WriteLine(constructedString);
                    sw.Close();
                }
                catch
                {
                    MsgBox.Show("Error writing Error log!");
                }
            }
        }
        /// <summary>
        /// Strips trailing non-digit characters, such as a unit suffix, from a displayed value. For
        /// example, "25.0 °C" scans back to the final '0' at index 3, and Remove(4, 3) gives
        /// "25.0". The localized UNUSED and NA strings map to "0". The scan assumes str contains at
        /// least one digit.
        /// </summary>
        public static String TrimUnits(String str)
        {
            String trimmed_str = "";
            if (str == Lang.GetString("UNUSED") || str == Lang.GetString("NA"))
            {
                return "0";
            }
            int end_pos = str.Length - 1;
            while (!Char.IsDigit(str[end_pos]))
            {
                end_pos--;
            }
            // If the last character is already a digit, the string is returned unchanged.
            if (end_pos != str.Length - 1)
            {
                trimmed_str = str.Remove(end_pos + 1, str.Length - (end_pos + 1));
            }
            else
            {
                trimmed_str = str;
            }
            return trimmed_str;
        }
        public static Boolean IsWinCE()
        {
            if (Environment.OSVersion.Platform == PlatformID.WinCE) { return true; }
            else { return false; }
        }
        public static void SetDemo(bool val)
        {
            bDemo = val;
        }
        public static bool IsDemo()
        {
            return bDemo;
        }
        /// <summary>
        /// Center the given form in the center of the MainForm
        /// </summary>
        public static void CenterForm(Form f)
        {
            MainForm mf = Program.GetMainForm();
            if ((mf != null) && (f != null))
            {
                Rectangle screenRectangle;
                try
                {
                    screenRectangle = mf.RectangleToScreen(mf.ClientRectangle);
                }
                catch
                {
                    screenRectangle = new Rectangle(0, 0, 800, 480);
                }
                Rectangle formRectangle;
                try
                {
                    // Only the form's client size is used here; converting it through the main
                    // form just gives a rectangle of that size.
                    formRectangle = mf.RectangleToScreen(f.ClientRectangle);
                }
                catch
                {
                    formRectangle = new Rectangle(0, 0, 800, 480);
                }
                if (screenRectangle.Width > 800 || screenRectangle.Width < 0)
                {
                    screenRectangle.Width = 800;
                }
                if (screenRectangle.Height > 480 || screenRectangle.Height < 0)
                {
                    screenRectangle.Height = 480;
                }
                if (formRectangle.Width > 800 || formRectangle.Width < 0)
                {
                    formRectangle.Width = 800;
                }
                if (formRectangle.Height > 480 || formRectangle.Height < 0)
                {
                    formRectangle.Height = 480;
                }
                f.Left = screenRectangle.Left + (screenRectangle.Width - formRectangle.Width) / 2;
                f.Top = screenRectangle.Top + (screenRectangle.Height - formRectangle.Height) / 2;
            }
        }
        /// <summary>
        /// Counts the entries in the network root directory, "\Network\" on CE or WNet.NetworkRoot
        /// elsewhere, as the number of mapped shares. It returns 0 when the directory is missing or
        /// listing it throws. Both catch blocks use the empty-path overload, so nothing is written
        /// to a log.
        /// </summary>
        public static int GetNumNetShares()
        {
            int mappedNetDrives = 0;
            string location = IsWinCE() ? @"\Network\" : WNet.NetworkRoot;
            DirectoryInfo di = new DirectoryInfo(location);
            try
            {
                if (di.Exists)
                {
                    FileSystemInfo[] directoryContents = di.GetFileSystemInfos();
                    if (directoryContents != null)
                    {
                        mappedNetDrives = directoryContents.Length;
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                LogException(ex);
            }
            catch (Exception e)
            {
                LogException(e);
            }
            return mappedNetDrives;
        }
        /// <summary>
        /// Loads an embedded image and copies it onto a new 32bpp RGB bitmap. A GDI+ bitmap built
        /// from a stream needs that stream to stay open, and the copy lets the resource stream be
        /// disposed at the end of the using block. A missing resource name makes
        /// GetManifestResourceStream return null and the Bitmap constructor throw; nothing here
        /// catches that.
        /// </summary>
        public static Bitmap GetBitmapFromResources(string path)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            Bitmap bitmap = null;
            using (Stream imgStream = assembly.GetManifestResourceStream(path)) {
                using (Bitmap tmp = new Bitmap(imgStream))
                {
                    bitmap = new Bitmap(tmp.Width, tmp.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    Graphics g = Graphics.FromImage(bitmap);
                    g.DrawImage(tmp, 0, 0);
                    g.Dispose();
                }
            }
            return bitmap;
        }
        /// <summary>
        /// Returns null instead of throwing when the resource is missing or is not a valid icon.
        /// </summary>
        public static Icon GetIconFromResources(string path)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            Icon icon = null;
            try
            {
                using (Stream iconStream = assembly.GetManifestResourceStream(path))
                {
                    icon = new Icon(iconStream);
                }
            }
            catch { }
            return icon;
        }
        /// <summary>
        /// Keeps a record on the storage card of the highest memory load seen, as text like "57%
        /// &lt;long date&gt;", and only on CE. The file is rewritten when it did not exist, could
        /// not be parsed, or held a lower percentage. For example, a stored "42% ..." with a
        /// current load of 57 is replaced by "57% ...". Every exception, including a missing
        /// directory, is swallowed.
        /// </summary>
        public static void SaveMemoryLoad()
        {
            if (GlobalMethods.IsWinCE())
            {
                bool createNewFile = false;
                bool isNewLarger = false;
                bool isEmpty = false;
                try
                {


                    int curMemUsage = GlobalMethods.getMemLoad();


                    if (File.Exists("Storage Card\\Startup\\Activity\\MaximumMemoryUsage.txt"))
                    {
                        using (StreamReader sr = new StreamReader("Storage Card\\Startup\\Activity\\MaximumMemoryUsage.txt"))
                        {
                            String oldMemUsage;
                            oldMemUsage = sr.ReadToEnd();
                            // An empty file also fails Int32.Parse below, so that catch sets both
                            // flags and the corruption note is written.
                            if (oldMemUsage.Equals(""))
                            {
                                isEmpty = true;
                            }
                            try
                            {
                                // Only the text before the first '%' is parsed, which matches the
                                // "{0}% {1}" format written below.
                                int oldMem = Int32.Parse(oldMemUsage.Split('%')[0]);
                                if (oldMem < curMemUsage)
                                {
                                    isNewLarger = true;
                                }
                            }
                            catch
                            {
                                createNewFile = true;
                                isEmpty = true;
                            }
                        }
                    }
                    else
                    {
                        // A new file is created empty and then filled right away, without the
                        // corruption note, because isEmpty stays false on this path.
                        File.Create("Storage Card\\Startup\\Activity\\MaximumMemoryUsage.txt").Close();
                        createNewFile = true;
                    }
                    if (createNewFile || isNewLarger)
                    {
                        DateTime time = DateTime.Now;
                        String toWrite = "Test";
                        if (!isEmpty)
                        {
                            toWrite = String.Format("{0}% {1}", curMemUsage.ToString(), time.ToLongDateString());
                        }
                        else
                        {
                            toWrite = String.Format("{0}% {1}\nThis File Was Corruped And The Highest Value Might Have Been Lost", curMemUsage.ToString(), time.ToLongDateString());
                        }
                        // StreamWriter with only a path overwrites the file, so just one record is
                        // ever kept.
                        using (StreamWriter sw = new StreamWriter("Storage Card\\Startup\\Activity\\MaximumMemoryUsage.txt"))
                        {
                            sw.Write(toWrite);
                            sw.Close();
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Returns the CE memory load percentage from GlobalMemoryStatus; on other platforms it
        /// returns a fixed value. SaveMemoryLoad runs only on CE, so that fixed value never reaches
        /// the memory-usage file.
        /// </summary>
        public static int getMemLoad()
        {
            if (GlobalMethods.IsWinCE())
            {
                MEMORYSTATUS memoryStatus = new MEMORYSTATUS();
                // The struct's length field must hold its marshalled size before the native call
                // fills it.
                memoryStatus.nLength = Marshal.SizeOf(typeof(MEMORYSTATUS));
                GlobalMemoryStatus(out memoryStatus);
                return (int)(memoryStatus.nMemoryLoad);
            }
            else
            {
                return 9001;
            }
        }
        /// <summary>
        /// Returns the native flush result, or -1 when the call throws or was turned off by an
        /// earlier failure. Turning it off is permanent for the process because the Utilities field
        /// is static.
        /// </summary>
        public static int FlushRegistry()
        {
            int result = -1;
            if (Utilities) {
                try
                {
                    result = FlushHKEYLocalMachine();
                }
                catch
                {
                    Utilities = false;
                }
            }
            return result;
        }
        /// <summary>
        /// Sets the backlight GPIO pin on CE and does nothing elsewhere. There are up to five
        /// tries, each with a new GPIO object and a 50 ms pause after a failure, so the worst case
        /// waits about 250 ms. If all tries fail, the method returns without any error.
        /// </summary>
        public static void Backlight_On()
        {
            if (GlobalMethods.IsWinCE())
            {
                Boolean success = false;
                int retries = 0;
                int attempts = 5;
                while (!success && retries < attempts)
                {
                    GPIO gpio = new GPIO();
                    try
                    {
                        gpio.SetBit(GlobalMethods.GPIO_BACKLIGHT_PIN);
                        success = true;
                    }
                    catch
                    {
                        ++retries;
                        Thread.Sleep(50);
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of Backlight_On that clears the pin instead of setting it, with the same five-try
        /// and 50 ms retry rule and the same silent give-up.
        /// </summary>
        public static void Backlight_Off()
        {
            if (GlobalMethods.IsWinCE())
            {
                Boolean success = false;
                int retries = 0;
                int attempts = 5;
                while (!success && retries < attempts)
                {
                    GPIO gpio = new GPIO();
                    try
                    {
                        gpio.ClearBit(GlobalMethods.GPIO_BACKLIGHT_PIN);
                        success = true;
                    }
                    catch
                    {
                        ++retries;
                        Thread.Sleep(50);
                    }
                }
            }
        }
        /// <summary>
        /// Applies the defaults for a display or chamber choice. SCHAMBER and CUSTOM take the
        /// LoadDefaults path at the bottom. Every other value restores an embedded backup archive
        /// through SystemRestore, then returns early, so the bottom path is skipped. In both paths
        /// the analog signal types can be reset, the tick loop is told to resend analog I/O, the
        /// deep-config page is reloaded when isDeepConfig is set, and the config is saved. Any
        /// exception outside the ZipException handler shows RESTORE_ERROR without logging.
        /// </summary>
        public static void DisplayDefaultsHelper(JalreRo.Config jalreRo, JalreRo.DISPLAY_DEFS cfgDisplay, MainForm mainForm, bool isDeepConfig, DeepConfig deepConfig)
        {
            try
            {
                JalreRo.Config jalreRoTemp = jalreRo;
                MainForm mainFormTemp = mainForm;
                DeepConfig deepConfigTemp = deepConfig;
                string restorepath = "";
                // These tick-loop trip and stop flags are cleared on the live main form before
                // anything else, whichever defaults are chosen.
                Program.GetMainForm().m_TickLoop.pressure_stop = false;
                Program.GetMainForm().m_TickLoop.pressure_stop_start = false;
                Program.GetMainForm().m_TickLoop.hptrip = false;
                Program.GetMainForm().m_TickLoop.pumpcount = false;
                switch (cfgDisplay)
                {
                    case JalreRo.DISPLAY_DEFS.SCHAMBER:
                    case JalreRo.DISPLAY_DEFS.CUSTOM:
                        break;
                    default:
                      try
                      {
                      string p = 
                      Assembly.GetExecutingAssembly().GetName().CodeBase;
                      int n = p.LastIndexOf(':');
                      if (n > 0) p = new Uri(p).LocalPath;
                      string path = Path.GetDirectoryName(p);
                      string backupPath = "";
                      // The backup is written to "Factory\Factory Defaults\" beside the
                      // executable, and CreateDirectory does nothing if the folder already exists.
                      string factoryDefaults = Path.Combine(Path.Combine(path, "Factory"), "Factory Defaults") + Path.DirectorySeparatorChar;
                      Directory.CreateDirectory(factoryDefaults);
                      switch (cfgDisplay)
                      {
                          case JalreRo.DISPLAY_DEFS.SM15:
                          case JalreRo.DISPLAY_DEFS.SM25:
                              restorepath = "SM 1.5";
                              // Each model case overwrites its .bak file with the embedded
                              // resource bytes, so the restore always reads the packaged defaults.
                              // byteArrayToFile reports failure by returning false, and that
                              // result is not checked here.
                              byteArrayToFile(factoryDefaults + restorepath + ".bak", GarsaRex.Properties.Resources.SM_1_5);
                              backupPath = factoryDefaults + restorepath + ".bak";
                              break;
                          case JalreRo.DISPLAY_DEFS.SM1:
                              restorepath = "SM 1.0";
                              byteArrayToFile(factoryDefaults + restorepath + ".bak", GarsaRex.Properties.Resources.SM_1_0);
                              backupPath = factoryDefaults + restorepath + ".bak";
                              break;
                          case JalreRo.DISPLAY_DEFS.S12:
                          case JalreRo.DISPLAY_DEFS.S15:
                              restorepath = "S 1.5";
                              byteArrayToFile(factoryDefaults + restorepath + ".bak", GarsaRex.Properties.Resources.S_1_5);
                              backupPath = factoryDefaults + restorepath + ".bak";
                              break;
                          case JalreRo.DISPLAY_DEFS.S1:
                              restorepath = "S 1.0";
                              byteArrayToFile(factoryDefaults + restorepath + ".bak", GarsaRex.Properties.Resources.S_1_0);
                              backupPath = factoryDefaults + restorepath + ".bak";
                              break;
                          case JalreRo.DISPLAY_DEFS.S12RETRO:
                              restorepath = "S 1.2 2800 RETRO";
                              byteArrayToFile(factoryDefaults + restorepath + ".bak", GarsaRex.Properties.Resources.S_1_2_2800_RETRO);
                              backupPath = factoryDefaults + restorepath + ".bak";
                              break;
                          case JalreRo.DISPLAY_DEFS.CDS5:
                              restorepath = "CDS - 5 Integer";
                              byteArrayToFile(factoryDefaults + restorepath + ".bak", GarsaRex.Properties.Resources.CDS___5_Integer);
                              backupPath = factoryDefaults + restorepath + ".bak";
                              // CDS5 models also switch the main form's graph settings before the
                              // restore starts.
                              mainFormTemp.changeGraphToCDS5Settings();
                              break;
                          case JalreRo.DISPLAY_DEFS.CDS5Tenths:
                              restorepath = "CDS - 5 Tenths";
                              byteArrayToFile(factoryDefaults + restorepath + ".bak", GarsaRex.Properties.Resources.CDS___5_Tenths);
                              backupPath = factoryDefaults + restorepath + ".bak";
                              mainFormTemp.changeGraphToCDS5Settings();
                              break;
                          case JalreRo.DISPLAY_DEFS.SE:
                              restorepath = "SE Chamber";
                              byteArrayToFile(factoryDefaults + restorepath + ".bak", GarsaRex.Properties.Resources.SE_Chamber);
                              backupPath = factoryDefaults + restorepath + ".bak";
                              break;
                          case JalreRo.DISPLAY_DEFS.SL:
                              restorepath = "SL Chamber";
                              byteArrayToFile(factoryDefaults + restorepath + ".bak", GarsaRex.Properties.Resources.SL_Chamber);
                              backupPath = factoryDefaults + restorepath + ".bak";
                              break;
                          // FACTORY writes no resource, so it restores whatever "Factory.bak"
                          // already exists in that folder.
                          case JalreRo.DISPLAY_DEFS.FACTORY:
                              restorepath = "Factory";
                              backupPath = factoryDefaults + restorepath + ".bak";
                              break;
                            case JalreRo.DISPLAY_DEFS.SM1OLD:
                                restorepath = "SM 1.0 - Old";
                                byteArrayToFile(factoryDefaults + restorepath + ".bak", GarsaRex.Properties.Resources.SM_1_0___Old);
                                backupPath = factoryDefaults + restorepath + ".bak";
                                break;
                      }
                      ZipProgressWindow zipProgressWindow = new ZipProgressWindow();
                      zipProgressWindow.Text = Lang.GetString("RESTORE");
                      RestoreSettings restoreSettings = new RestoreSettings();
                      restoreSettings.m_strBackupFilePath = backupPath;
                      restoreSettings.callback = zipProgressWindow;
                      restoreSettings.m_bLoadDefaults = true;

                      // SystemRestore runs on a thread-pool thread and reports through the
                      // progress window as its callback. ShowDialog blocks here until that window
                      // closes, so everything after it runs only once the dialog is gone.
                      ThreadPool.QueueUserWorkItem(new WaitCallback(jalreRoTemp.SystemRestore), restoreSettings);
                      zipProgressWindow.ShowDialog();
                      jalreRoTemp.LoadChamberName(cfgDisplay);
                      switch (cfgDisplay)
                      {
                          case JalreRo.DISPLAY_DEFS.SCHAMBER:
                          case JalreRo.DISPLAY_DEFS.SM1:
                              // For these models the high-temperature trip setpoint is forced to
                              // 25.0 after the restore.
                              jalreRoTemp.SetSP((byte)JalreRo.SP_INDEX.HIGH_TEMP_TRIP_POINT, 25.0F);
                              break;
                      }
                      if (isDeepConfig)
                      {
                          if (jalreRoTemp.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
                          {
                              jalreRoTemp.m_ManModeOptions.humidity = true;
                              jalreRoTemp.SaveRunTimeData(false);
                          }
                          // Resets every analog input channel, ONE through EIGHT, for every
                          // parameter type from PV_I to ACT_SP, to the DEFAULT signal range.
                          for (byte pType = (byte)PARAMETER_TYPE.PV_I; pType <= (byte)PARAMETER_TYPE.ACT_SP; pType++)
                          {
                              for (byte aiChan = (byte)AI_CHANNEL.ONE; aiChan <= (byte)AI_CHANNEL.EIGHT; aiChan++)
                              {
                                  jalreRoTemp.SetAISignalType(aiChan, pType, (byte)SIGNAL_RANGE.DEFAULT);
                              }
                          }

                      }

                      mainFormTemp.m_TickLoop.SendAnalogIn = true;
                      mainFormTemp.m_TickLoop.SendAnalogOut = true;

                      if (isDeepConfig)
                      {
                          // AI temperature types for indexes 0 and 1 are set to 1 before the page
                          // reloads from the image and the option, DI and DO configs, so the
                          // reload sees those values.
                          deepConfigTemp.setAITempType(0, 1);
                          deepConfigTemp.setAITempType(1, 1);
                          deepConfigTemp.LoadFromImage();
                          deepConfigTemp.LoadOPTConfig();
                          deepConfigTemp.LoadDIConfig();
                          deepConfigTemp.LoadDOConfig();
                          deepConfigTemp.OPT_UpdateControls();
                          deepConfigTemp.OnLoad();
                      }

                      jalreRoTemp.SaveConfig();
                      zipProgressWindow.Dispose();
                      }
                      catch (ICSharpCode.SharpZipLib.Zip.ZipException ze)
                      {
                          MsgBox.Show(Lang.GetString("RESTORE_ERROR"));
                          // A ZipException from this branch is logged to the config's data path.
                          // The method still returns afterwards, skipping the LoadDefaults path.
                          LogException(jalreRoTemp.DataPath, ze);
                      }
                      return;
                }
                // Reached only for SCHAMBER and CUSTOM. Here the defaults come from LoadDefaults
                // instead of an archive.
                jalreRoTemp.LoadDefaults(cfgDisplay);
                if (isDeepConfig)
                {
                    for (byte pType = (byte)PARAMETER_TYPE.PV_I; pType <= (byte)PARAMETER_TYPE.ACT_SP; pType++)
                    {
                        for (byte aiChan = (byte)AI_CHANNEL.ONE; aiChan <= (byte)AI_CHANNEL.EIGHT; aiChan++)
                        {
                            jalreRoTemp.SetAISignalType(aiChan, pType, (byte)SIGNAL_RANGE.DEFAULT);
                        }
                    }
                    // Only this deep-config path turns valve protection off, and it saves once
                    // here and again at the end of the method.
                    jalreRoTemp.m_SPDConfig.protectValves = false;
                    jalreRoTemp.SaveConfig();
                }

                mainFormTemp.m_TickLoop.SendAnalogIn = true;
                mainFormTemp.m_TickLoop.SendAnalogOut = true;

                if (isDeepConfig)
                {
                    deepConfigTemp.setAITempType(0, 1);
                    deepConfigTemp.setAITempType(1, 1);
                    deepConfigTemp.LoadFromImage();
                    deepConfigTemp.LoadOPTConfig();
                    deepConfigTemp.LoadDIConfig();
                    deepConfigTemp.LoadDOConfig();
                    deepConfigTemp.OPT_UpdateControls();
                    deepConfigTemp.OnLoad();
                }

                jalreRoTemp.SaveConfig();
            }
            catch (Exception)
            {
                MsgBox.Show(Lang.GetString("RESTORE_ERROR"));
            }
        }
        /// <summary>
        /// Loads the CM defaults into the config, then flags the tick loop to resend digital
        /// outputs, digital inputs and analog inputs. When the deep-config page is open, it reloads
        /// that page's DO, DI and AI config and page data so it shows the new values. This method
        /// catches nothing, so any exception reaches the caller.
        /// </summary>
        public static void CMDefaultHelper(JalreRo.Config jalreRo, JalreRo.CM_DEFS cfg, MainForm mainForm, bool isDeepConfig, DeepConfig deepConfig)
        {
            JalreRo.Config jalreRoTemp = jalreRo;
            DeepConfig deepConfigTemp = deepConfig;
            MainForm mainFormTemp = mainForm;
            jalreRoTemp.LoadCMDefaults(cfg);
            mainFormTemp.m_TickLoop.SendDigitalOut = true;
            mainFormTemp.m_TickLoop.SendDigitalIn = true;
            mainFormTemp.m_TickLoop.SendAnalogIn = true;
            if (isDeepConfig)
            {
                deepConfigTemp.LoadDOConfig();
                deepConfigTemp.LoadDIConfig();
                deepConfigTemp.LoadAIConfig();
                deepConfigTemp.DO_LoadPageData();
                deepConfigTemp.DI_LoadPageData();
                deepConfigTemp.AI_LoadChanData();
            }
        }
        /// <summary>
        /// Re-creates each stored drive mapping. For each of the first m_nNumOfMappedDrives
        /// entries, it drops the existing connection and then adds the share again with the stored
        /// location and credentials.
        /// </summary>
        public static void RefreshNetworkDrives(JalreRo.Config jalreRo)
        {
            JalreRo.Config jalreRoTemp = jalreRo;
            for (int i = 0; i < jalreRoTemp.m_nNumOfMappedDrives; i++)
            {
                WNet.CancelConnection2(jalreRoTemp.m_userMappedDrives[i].driveName, 1, true);
                Explorer.AddNetShare(jalreRoTemp.m_userMappedDrives[i].driveName, jalreRoTemp.m_userMappedDrives[i].driveLocation, jalreRoTemp.m_userMappedDrives[i].username, jalreRoTemp.m_userMappedDrives[i].password, false);
            }
        }
        /// <summary>
        /// Overwrites a file's content with random bytes timesToWrite times, truncates it to zero
        /// length, then deletes it. With timesToWrite of zero or less, it just deletes the file,
        /// and a missing file is ignored. Errors are passed to the empty-path LogException
        /// overload, which writes nothing, and then rethrown.
        /// </summary>
        public static void WipeFile(string filename, int timesToWrite)    
        {
            try {
                if (File.Exists(filename))
                {
                    if (timesToWrite > 0)
                    {
                        // Writes are whole 512-byte blocks, rounded up. For example, a 1000-byte
                        // file gives Ceiling(1.95) = 2 blocks, so each pass writes 1024 bytes and
                        // the file can grow to the next multiple of 512.
                        double sectors = Math.Ceiling(new FileInfo(filename).Length / 512.0);
                        byte[] dummyBuffer = new byte[512];
                        System.Security.Cryptography.RNGCryptoServiceProvider rng = new
                       System.Security.Cryptography.RNGCryptoServiceProvider();
                        
                        FileStream inputStream = new FileStream(filename, FileMode.Open);
                        for (int currentPass = 0; currentPass < timesToWrite; currentPass++)
                        {
                            // Each pass rewinds to the start so every pass covers the same blocks.
                            inputStream.Position = 0;

                            for (int sectorsWritten = 0; sectorsWritten < sectors; sectorsWritten++)
                            {

                                rng.GetBytes(dummyBuffer);

                                inputStream.Write(dummyBuffer, 0, dummyBuffer.Length);

                            }
                        }

                        inputStream.SetLength(0);

                        inputStream.Close();
                    }


                    File.Delete(filename);
                }
            }
            catch (Exception e) { LogException(e); throw; }
        }
        /// <summary>
        /// Reads the image revision from the registry. A missing value yields the default 0, which
        /// is cast to that enum value. A missing key makes GetValue return null, so the cast throws
        /// and REVA is returned.
        /// </summary>
        public static JalreRo.IMAGE_REVISION GetImageRev()
        {
            try {
                return (JalreRo.IMAGE_REVISION)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Zalverel\\8200+", "Revision", 0);
            }
            catch {
                return JalreRo.IMAGE_REVISION.REVA;
            }
        }
        /// <summary>
        /// Fills a SYSTEMTIME from the CE or desktop native call, or from DateTime.Now on Unix.
        /// DayOfWeek counts Sunday as 0, matching the SYSTEMTIME field it fills.
        /// </summary>
        public static void GetLocalTime(out SYSTEMTIME lpSystemTime)
        {
            if (IsWinCE())
            {
                ce_NativeMethods.GetLocalTime(out lpSystemTime);
            }
            else if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // No kernel32 here: the local time comes from the runtime.
                DateTime now = DateTime.Now;
                lpSystemTime = new SYSTEMTIME();
                lpSystemTime.wYear = (ushort)now.Year;
                lpSystemTime.wMonth = (ushort)now.Month;
                lpSystemTime.wDayOfWeek = (ushort)now.DayOfWeek;
                lpSystemTime.wDay = (ushort)now.Day;
                lpSystemTime.wHour = (ushort)now.Hour;
                lpSystemTime.wMinute = (ushort)now.Minute;
                lpSystemTime.wSecond = (ushort)now.Second;
                lpSystemTime.wMilliseconds = (ushort)now.Millisecond;
            }
            else
            {
                xp_NativeMethods.GetLocalTime(out lpSystemTime);
            }
        }

        /// <summary>
        /// Returns the native success flag on CE and desktop; callers must not expect the clock to
        /// change when false comes back.
        /// </summary>
        public static Boolean SetLocalTime(ref SYSTEMTIME lpSystemTime)
        {
            if (IsWinCE())
            {
                return ce_NativeMethods.SetLocalTime(ref lpSystemTime);
            }
            else if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // No kernel32 here, and the program does not set this machine's clock.
                return false;
            }
            else
            {
                return xp_NativeMethods.SetLocalTime(ref lpSystemTime);
            }
        }
        /// <summary>
        /// Writes the array to a file, replacing any existing content because of FileMode.Create.
        /// It returns true on success. On any exception, including a null array, it prints the
        /// exception to the console and returns false.
        /// </summary>
        public static Boolean byteArrayToFile(string fileName, byte[] byteArray)
        {
            Boolean success = true;
            try
            {
                using (System.IO.FileStream _FileStream =
                           new System.IO.FileStream(fileName, System.IO.FileMode.Create,
                                                    System.IO.FileAccess.ReadWrite))
                {
                    // Writes a block of bytes to this stream using data from
                    // a byte array.
                    _FileStream.Write(byteArray, 0, byteArray.Length);
                }

                return success;
            }
            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine(_Exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// Looks for the first line starting with "S7" whose two characters just before its last
        /// two are "A4" or "AC", and returns the matching BINARY_TYPE value. For example, a line
        /// ending "A4" followed by two more characters gives TYPE_A4. It returns -1 when the file
        /// does not exist or no such line is found.
        /// </summary>
        public static int GetBinType(string strFileName)
        {
            int nBinType = -1;

            if (File.Exists(strFileName))
            {
                string strS7 = "S7";
                string strFindTypeA4 = "A4";
                string strFindTypeAC = "AC";

                using (StreamReader sr = new StreamReader(strFileName))
                {
                    Boolean bStopReading = true;
                    string strLine;
                    // Despite its name, bStopReading stays true while reading should go on;
                    // setting it false on a match ends the loop at that line.
                    while ((strLine = sr.ReadLine()) != null && bStopReading != false)
                    {
                        if (strLine.IndexOf(strS7) == 0)
                        {
                            // This takes two characters starting four from the end, skipping the
                            // final two characters of the line.
                            string strTmp = strLine.Substring(strLine.Length - 4, 2);

                            if (String.Compare(strTmp, strFindTypeA4) == 0)
                            {
                                nBinType = (int)BINARY_TYPE.TYPE_A4;
                                bStopReading = false;
                            }
                            else if (String.Compare(strTmp, strFindTypeAC) == 0)
                            {
                                nBinType = (int)BINARY_TYPE.TYPE_AC;
                                bStopReading = false;
                            }
                        }
                    }
                }
            }

            return nBinType;
        }
    }
}
