/*
 * Runs the main window of a touch-screen chamber controller. Its constructor builds the screen
 * pages, loads the button bitmaps, starts the tick-loop and data-log threads and the enabled
 * computer-I/O servers, and only then enables its timers. Nearly all shared state lives in
 * m_TickLoop.m_JalreRo: the worker threads change it, and the one-second UpdateTimer,
 * timerCheckErrors and BacklightTimer poll it on the UI thread to refresh the status bar, button
 * images, alarm blinking, VNC state and screen blanking. Button clicks call ChangeMode, which
 * leaves the current view (it may prompt to save, or abort) and then creates the target page on
 * first use and shows it. Other threads reach the form through PostMessage, and OnClosing stops
 * threads and servers in a fixed order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using GarsaRex.UserInput;
using GarsaRex.FileBrowser;
using GarsaRex.ExportWizard;
using GarsaRex.ComputerIO;
using GarsaRex.Programming;
using GarsaRex.Setup;
using GarsaRex.ThermAlarms;
using GarsaRex.SysInfo;
using GarsaRex.Controls;
using GarsaRex.FileBrowser;
using GarsaRex.Globalization;
using GarsaRex.Properties;


namespace GarsaRex
{
	/// <summary>
	/// Screen pages all share panelLoc's bounds and are stacked as child controls. The active one
	/// is brought forward or shown by ChangeMode, and m_CurrentMode records which one that is.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Init is the enum's zero value, so m_CurrentMode starts there. ChangeMode treats a move
		/// out of Init as the one time it must load every side button's images.
		/// </summary>
		public enum ViewMode
		{
			Init,
			Main,
			ProgStatus,
			ManualMode,
			GraphMode,
			SysInfo,
			ProgramMode,
			SetupMode,
			ThermAlarm,
            DeepConfig,
        }

        /// <summary>
        /// Starts at -1 so the first Localize call relabels every button, unless CurrentLanguage
        /// itself casts to -1.
        /// </summary>
        private int m_PrevLanguage = -1;
		/// <summary>
		/// Fires every 1000 ms and drives UpdateTimer_Tick. It is enabled only at the end of the
		/// constructor.
		/// </summary>
		private System.Windows.Forms.Timer UpdateTimer;
		private GarsaRex.Controls.PictureButton buMain;
		private GarsaRex.Controls.PictureButton buManMode;
		private System.Windows.Forms.PictureBox sideBar;
		private System.Windows.Forms.PictureBox topBar;
		private GarsaRex.Controls.PictureButton buRun;
		private GarsaRex.Controls.PictureButton buStop;
		private GarsaRex.Controls.PictureButton buHold;
		private GarsaRex.Controls.PictureButton buSave;
		private GarsaRex.Controls.PictureButton buSetupMode;
		/// <summary>
		/// Polls for new system errors once a second. Because of this rate, an error that flickers
		/// off and back on within a second is reported once.
		/// </summary>
		private System.Windows.Forms.Timer timerCheckErrors;
		/// <summary>
		/// Invisible placeholder. Every page copies its Bounds, so moving or resizing it in the
		/// designer moves all pages.
		/// </summary>
		private System.Windows.Forms.Panel panelLoc;
		private GarsaRex.Controls.PictureButton buSysInfo;
		private GarsaRex.Controls.PictureButton buProgMode;
		private GarsaRex.Controls.PictureButton buOpen;
		private GarsaRex.Controls.PictureButton buSaveAs;
		private GarsaRex.Controls.PictureButton buAccess;
		private GarsaRex.Controls.PictureButton buProgStatus;
		private GarsaRex.Controls.PictureButton buGraphMode;
		private GarsaRex.Controls.PictureButton buThermAlarm;
		private GarsaRex.Controls.PictureButton buExport;
		private GarsaRex.Controls.PictureButton buLight;
		private GarsaRex.Controls.MZStatusBar MainStatusBar;
		/// <summary>
		/// Changes only at the end of a ChangeMode that was not aborted, so it always names the
		/// view that finished loading.
		/// </summary>
		public ViewMode m_CurrentMode;
		private JalreRo.RUNMODE m_LastMode;
		/// <summary>
		/// 25 ms timer that moves the software cursor. ToggleCursor starts and stops it.
		/// </summary>
		private System.Windows.Forms.Timer MousePosTimer;
		/// <summary>
		/// One-second tick for OnTimer_Backlight, which counts idle seconds and blanks or wakes the
		/// screen.
		/// </summary>
		private System.Windows.Forms.Timer BacklightTimer;
		/// <summary>
		/// Last light state seen by UpdateTimer_Tick. The light image is redrawn only when the
		/// light state changes.
		/// </summary>
		private bool m_LastLightStatus;
		private PictureButton buHelp;
		private PictureButton buVNC;
		private PictureButton buDivider;
		private PictureButton pictureButton1;
		private PictureButton pictureButton2;

		/// <summary>
		/// Owns the TCP, discovery, RS232, CM I/O and HTTP servers. It is created after the worker
		/// threads start, and OnClosing stops every interface it may have started.
		/// </summary>
		public GarsaRex.ComputerIO.CIOManager m_CIOManager;
		public bool m_bStartRun;
		/// <summary>
		/// Blink phase of the VNC button while clients are connected. It lets SetVncButton run only
		/// when the phase actually changes.
		/// </summary>
		private bool vncChangedToOn;
		/// <summary>
		/// Access levels saved when the screen blanks on image revision 0. They are restored after
		/// wake-up, once updateScreenAfterLock is set.
		/// </summary>
		private JalreRo.ACCESSLEVEL blankScreenAccess;
		private JalreRo.CDS5ACCESSLEVEL cds5BlankScreenAccess;
		/// <summary>
		/// Written by the revATurnOnScreen worker thread and read by OnTimer_Backlight on the UI
		/// thread. It carries the signal to restore access after wake-up.
		/// </summary>
		private bool updateScreenAfterLock = false;
		/// <summary>
		/// True once the VNC button has been put back to its no-client images, so that reset
		/// happens only once per disconnect.
		/// </summary>
		private bool vncBtnStopped = true;
		/// <summary>
		/// Help file currently shown. UpdateTimer_Tick compares it with GetHelpFilename to reload
		/// help when the view or panel changes.
		/// </summary>
		private string lasthelpfilename = "blank";
		/// <summary>
		/// Starts at (-42,-42), so the first real mouse reading counts as movement unless it lands
		/// exactly there.
		/// </summary>
		private Point LastPosition = new Point(-42,-42);
		/// <summary>
		/// Full-screen cover used to blank the display on non-zero image revisions. It is null
		/// whenever the screen is not blanked that way.
		/// </summary>
		private BlankScreen BlankScreen;
		private Color ThemeBackground = Color.WhiteSmoke;
		private Color ThemeHighlights = Color.SteelBlue;

		/// <summary>
		/// Runs m_TickLoop.Exec. OnClosing sets m_KillLoop and then waits up to 5 s for this
		/// thread.
		/// </summary>
		private Thread		m_TickLoopThread;
		private Thread		m_DataLogThread;
		/// <summary>
		/// Window-title prefix. Demo builds append "Demo ", and ChangeMode adds the version and the
		/// page name.
		/// </summary>
		private string		title = Lang.GetString("MAIN_TITLE");
		private Bitmap		m_buManModeDisabledBmp;
		private Bitmap		m_buProgStatDisabledBmp;
		/// <summary>
		/// Flips on every tick while a thermal alarm is present, so the T-Alarm button alternates
		/// between alarm and normal images once per second.
		/// </summary>
		private bool		m_bShowTABmp = false;
		/// <summary>
		/// Created as a field initializer, so it already exists when the constructor builds the
		/// diagnostic pages from its m_JalreRo and TBus.
		/// </summary>
		public TickLoop		m_TickLoop = new TickLoop();
		public GraphCache	m_GraphCache = new GraphCache();

		//Screens
		//
		private MainScreen			m_MainScreen;
		/// <summary>
		/// Page fields stay null until their Create method runs: at startup through CreateViewPages
		/// unless fast boot is set, otherwise on the first visit. DeepConfig is only ever created
		/// on demand.
		/// </summary>
		private SetupMode			m_SetupMode;
		private ManualMode			m_ManMode;
		private DeepConfig			m_DeepConfig;
		private SysInfoMode			m_SysInfo;
		private ProgramStatus		m_ProgStatus;
		private GraphMode			m_GraphMode;
		private ProgramMode			m_ProgMode;
		private ThermAlarmMode		m_ThermAlarm;
		/// <summary>
		/// Diagnostic pages built in the constructor from the shared controller state.
		/// buAccess_Click hides three of them from SysInfo at low CDS5 access.
		/// </summary>
		private RefrigStatusPage	pageRefrigStatus;
		private ActivityLogPage		pageActivityLog;
		private ControlModulePage	pageControlModule;
		private SysInfoPage			pageSysInfo;
		private TBusDiagnosticsPage	pageTBusDiag;
		private CompIODiagnostics	pageCompIODiag;
		private MonitorChannels		pageMonitorChans;
		private DigitalRefrigControlPage pageDRC;

		//Button Bitmaps
		//
		private Bitmap[] m_buMainBmp = new Bitmap[3];
		/// <summary>
		/// Index 0 is the normal image, 1 the pressed image and 2 the active-view image, following
		/// the resource names loaded in LoadImages. The other three-slot side-button arrays use the
		/// same layout.
		/// </summary>
		private Bitmap[] m_buProgStatBmp = new Bitmap[3];
		private Bitmap[] m_buManModeBmp = new Bitmap[3];
		private Bitmap[] m_buDeepConfigBmp = new Bitmap[3];
		private Bitmap[] m_buSetupModeBmp = new Bitmap[3];
		private Bitmap[] m_buProgModeBmp = new Bitmap[3];
		private Bitmap[] m_buSysInfoBmp = new Bitmap[3];
		private Bitmap[] m_buGraphModeBmp = new Bitmap[3];
		private Bitmap[] m_buThermAlarmBmp = new Bitmap[3];
		/// <summary>
		/// Same slot layout as m_buThermAlarmBmp but with alarm artwork. UpdateTimer_Tick
		/// alternates the two arrays while an alarm is present.
		/// </summary>
		private Bitmap[] m_buThermAlarmAlarmingBmp = new Bitmap[3];
		private Bitmap[] m_bmpLightOn= new Bitmap[2];
		private Bitmap[] m_bmpLightOff= new Bitmap[2];
		/// <summary>
		/// Slots 0 and 1 are used while the controller is running, and slots 2 and 3 otherwise.
		/// m_buStopBmp uses the reverse pairing.
		/// </summary>
		private Bitmap[] m_buRunBmp = new Bitmap[4];
		private Bitmap[] m_buStopBmp = new Bitmap[4];
		/// <summary>
		/// Slots 0 and 1 are used while holding, 2 and 3 while running, and 4 is the disabled
		/// image.
		/// </summary>
		private Bitmap[] m_buHoldBmp = new Bitmap[5];
		/// <summary>
		/// Slots 0 and 1 are the idle pair, 2 and 3 the blink-on pair, and 4 and 5 the blink-off
		/// pair. SetVncButton picks the pair.
		/// </summary>
		private Bitmap[] m_buVNCBmp = new Bitmap[6];
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Stays empty until GetPageRect fills it once. After that the cached screen rectangle is
		/// returned.
		/// </summary>
		private Rectangle m_rectPage = new Rectangle(0,0,0,0);

		/// <summary>
		/// Software-drawn cursor. It is hidden at startup and moved by MousePosTimer_Tick while
		/// visible.
		/// </summary>
		MouseCursor MyCursor = new MouseCursor();


		/// <summary>
		/// Counts UpdateTimer ticks. Every sixth tick, starting with the first, adds a sample to
		/// the graph cache.
		/// </summary>
		private int cachecounter = 0;
		private int restoreScreenBlankTimer = 3;
		/// <summary>
		/// A single help window, reused for the whole run and toggled by buHelp_Click.
		/// </summary>
		private OnlineHelp m_HelpScreen = new OnlineHelp();

		public MainForm()
		{
			// These pages are built before InitializeComponent. They need only m_TickLoop, which
			// field initialization has already created.
			pageControlModule = new ControlModulePage(m_TickLoop.m_JalreRo, m_TickLoop.TBus);
			pageRefrigStatus = new RefrigStatusPage(m_TickLoop.m_JalreRo);
			pageActivityLog = new ActivityLogPage(false, m_TickLoop.m_JalreRo);
			pageSysInfo = new SysInfoPage(m_TickLoop.m_JalreRo);
			pageTBusDiag = new TBusDiagnosticsPage(m_TickLoop.m_JalreRo);
			pageCompIODiag = new CompIODiagnostics(m_TickLoop.m_JalreRo);
			pageMonitorChans = new MonitorChannels(m_TickLoop.m_JalreRo);
			pageDRC = new DigitalRefrigControlPage(m_TickLoop.m_JalreRo);

			// Set up global exception handler.
			AppDomain currentDomain = AppDomain.CurrentDomain;
			// Hooks unhandled exceptions from every thread in the domain into GlobalHandler, which
			// logs them and closes the form.
			currentDomain.UnhandledException += new UnhandledExceptionEventHandler(GlobalHandler);

			// The boot screen stays up through the whole constructor and is closed as its last
			// step. The DoEvents calls in between let it repaint.
			BootScreen boot = new BootScreen();
			boot.Show();
			
			// On Windows CE the memory split is set, the form loses its control box, and the
			// backlight is forced on before anything else is shown.
			if (GlobalMethods.IsWinCE())
			{
				MemoryAllocator.MemoryAllocator memallocator = new MemoryAllocator.MemoryAllocator();
				memallocator.SetStorageInKB(4096);
				ControlBox = false;
				GlobalMethods.Backlight_On();
			}
			if (GlobalMethods.IsDemo()) title += "Demo ";

			Application.DoEvents();
			// Must run before Localize, InitButtons and ChangeMode, which all touch the buttons it
			// creates.
			InitializeComponent();

			MyCursor.Hide();

			Localize();
			Input.Init();
			FileBrowser.Explorer.Init();

			// Runs before the power-up entry is logged. On an updated install, the update notice
			// is therefore logged ahead of it.
			CheckForSoftwareUpdate();

			ActivityLog.Add(Lang.GetString("IDS_POWER_UP"), ACT_CATEGORY.NOTIFY, m_TickLoop.m_JalreRo);
			BackColor = ThemeBackground;
			if (GlobalMethods.IsDemo())
			{
				WindowState = FormWindowState.Normal;
			}

			Application.DoEvents();
			
			// Image arrays must be filled before InitButtons and ChangeMode index into them.
			LoadImages();
			Application.DoEvents();
			InitButtons();
			Application.DoEvents();
			
			// The first call leaves Init, so it loads every side button's images and creates
			// MainScreen. This happens before the tick loop starts.
			ChangeMode(ViewMode.Main);

			// Fastboot checks to see if it is set 
			// and creates pages according to what it is set to
			//
			if( !m_TickLoop.m_JalreRo.m_bFastBoot )
				CreateViewPages();

			// Drops connections to two named network shares if they are still present, then
			// restores the drives mapped from disk.
			if (System.IO.Directory.Exists(System.IO.Path.Combine(WNet.NetworkRoot, "Software_Update_Net_Share")))
				WNet.CancelConnection2("Software_Update_Net_Share", 1, true);
			if (System.IO.Directory.Exists(System.IO.Path.Combine(WNet.NetworkRoot, "Prepare_To_Ship_Net_Share")))
				WNet.CancelConnection2("\\Network\\Prepare_To_Ship_Net_Share", 1, true);

			m_TickLoop.m_JalreRo.MappedDrivesFromDisk( m_TickLoop.m_JalreRo.m_strMappedDriveFile );
			GlobalMethods.RefreshNetworkDrives( m_TickLoop.m_JalreRo );

			//Start Tick Loop
			m_TickLoop.m_JalreRo.m_ImageRevision = GlobalMethods.GetImageRev();
			Application.DoEvents();
			// On CDS5 models, humidity is switched on for manual mode and saved before the main
			// screen reloads with that option.
			if (m_TickLoop.m_JalreRo.m_ChamberModel  == JalreRo.CHAMBER_MODEL.CDS5)
			{
				m_TickLoop.m_JalreRo.m_ManModeOptions.humidity = true;
				m_TickLoop.m_JalreRo.SaveRunTimeData( false );
				m_MainScreen.OnLoad();
			}

            // Telnet and FTP are switched off in the registry on each Windows CE start.
            if (GlobalMethods.IsWinCE())
            {
                disableTelnetAndFTP();
            }

            // The VNC button stays hidden unless StartVNC runs. When VNC is configured on, the
            // warning dialog comes first, unless the user suppressed it.
            EnableVNCButton(false);
            if (m_TickLoop.m_JalreRo.m_bVNC_ON && !m_TickLoop.m_JalreRo.m_bSuppressWarning)
                new VNCWarningDialog(this).ShowDialog();
            if (m_TickLoop.m_JalreRo.m_bVNC_ON)
                StartVNC();
            // Both worker threads run above normal priority and share m_TickLoop with the
            // UI-thread timers.
            m_TickLoopThread = new Thread(new ThreadStart(m_TickLoop.Exec));
			m_TickLoopThread.Priority = ThreadPriority.AboveNormal;
			m_TickLoopThread.Start();
			m_DataLogThread = new Thread(new ThreadStart(m_TickLoop.logDataTimer));
			m_DataLogThread.Priority = ThreadPriority.AboveNormal;
			m_DataLogThread.Start();

			// Each server starts only if its interface is enabled in the configuration. Enabling
			// TCP also starts discovery.
			m_CIOManager = new ComputerIO.CIOManager(this);

			if( m_TickLoop.m_JalreRo.IsTCPCompIOEnabled() )
			{
				m_CIOManager.StartServer( COMM_INTERFACE.TCP );
				m_CIOManager.StartServer( COMM_INTERFACE.DISCOVER );
			}
			if( m_TickLoop.m_JalreRo.m_CompIO.b232Active )
			{
				m_CIOManager.StartServer( COMM_INTERFACE.RS232 );
			}
			if( m_TickLoop.m_JalreRo.IsCMCompIOEnabled() )
			{
				m_CIOManager.StartServer( COMM_INTERFACE.CM_IO );
			}
			if( m_TickLoop.m_JalreRo.IsWebServerEnabled() )
			{
				m_CIOManager.StartServer( COMM_INTERFACE.HTTP );
			}

			// Panes are added only now. The timers that update them are enabled right after, so no
			// tick runs before the panes exist.
			InitStatusBar();

			m_GraphCache.InitGraphCache( m_TickLoop.DataLog );
			UpdateTimer.Enabled = true;
			timerCheckErrors.Enabled = true;
			// CheckTouchCal runs on its own thread and waits for Program.GetMainForm to return
			// this form.
			if (GlobalMethods.IsWinCE())
			{
				// Watch for touch cal messages
				Thread MessageThread = new Thread(new ThreadStart(CheckTouchCal));
				MessageThread.Start();
			}
			boot.Close();
		}
		
        /// <summary>
        /// The message box is modeless, so the loop pumps events and polls m_Result every 100 ms
        /// until a button is chosen or its 10 s timeout ends it. Any exception while logging or
        /// showing it is swallowed, so the form still closes. On Windows CE a boot program is
        /// started with the BOOTUP argument first.
        /// </summary>
        private void GlobalHandler(object sender, UnhandledExceptionEventArgs args)
        {
            try
            {
                Exception runtimeException = (Exception)args.ExceptionObject;
                GlobalMethods.LogException( m_TickLoop.m_JalreRo.DataPath,  runtimeException, true );
                ActivityLog.Add(Lang.GetString("LOGGED_8200+_ERROR"), ACT_CATEGORY.ERROR, m_TickLoop.m_JalreRo);
                MsgBox msg = new MsgBox(Lang.GetString("FATAL_ERROR"), Lang.GetString("8200+_ERROR"), 10 * 1000,MessageBoxButtons.OK, MessageBoxIcon.Warning, DialogResult.OK);
                msg.Show();
                while (msg.m_Result == DialogResult.None)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
            catch
            {
            }
            if (GlobalMethods.IsWinCE())
            {
                Process.Start("\\Windows\\MZBoot.exe", "BOOTUP");
            }

            Close();
        }

		/// <summary>
		/// Order matters: images and input are released, the buzzer and tick loop are told to stop,
		/// and the tick loop thread gets up to 5 s to end. Then every server is killed, and
		/// clearing m_bAppRunning ends the CheckTouchCal loop.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			FileBrowser.Explorer.CleanUp();
			Input.CleanUp();
			CleanUpImages();
			m_TickLoop.m_Buzzer.KillThread();
			m_TickLoop.m_KillLoop.Set();
			m_TickLoopThread.Join(5000);
			m_CIOManager.KillServer( COMM_INTERFACE.TCP );
			m_CIOManager.KillServer( COMM_INTERFACE.CM_IO );
			m_CIOManager.KillServer( COMM_INTERFACE.HTTP );
			m_CIOManager.KillServer( COMM_INTERFACE.RS232 );
			m_CIOManager.KillServer( COMM_INTERFACE.DISCOVER );
			MainStatusBar.Dispose();
			m_TickLoop.m_JalreRo.m_bAppRunning = false;
			base.OnClosing(e);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer definition
		/// <summary>
		/// Lays out a 798x455 client area. Top-bar buttons sit at y = 4, and side-bar buttons sit
		/// at x = 719 every 47 px from y = 57 to 386. buSaveAs and buExport share (475,4);
		/// InitButtons and EnableSaveAsButton decide which one shows.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.UpdateTimer = new System.Windows.Forms.Timer();
			this.sideBar = new System.Windows.Forms.PictureBox();
			this.topBar = new System.Windows.Forms.PictureBox();
			this.timerCheckErrors = new System.Windows.Forms.Timer();
			this.panelLoc = new System.Windows.Forms.Panel();
			this.MousePosTimer = new System.Windows.Forms.Timer();
			this.BacklightTimer = new System.Windows.Forms.Timer();
			this.pictureButton2 = new GarsaRex.Controls.PictureButton();
			this.pictureButton1 = new GarsaRex.Controls.PictureButton();
			this.buDivider = new GarsaRex.Controls.PictureButton();
			this.buHelp = new GarsaRex.Controls.PictureButton();
			this.buVNC = new GarsaRex.Controls.PictureButton();
			this.MainStatusBar = new GarsaRex.Controls.MZStatusBar();
			this.buLight = new GarsaRex.Controls.PictureButton();
			this.buExport = new GarsaRex.Controls.PictureButton();
			this.buThermAlarm = new GarsaRex.Controls.PictureButton();
			this.buGraphMode = new GarsaRex.Controls.PictureButton();
			this.buProgStatus = new GarsaRex.Controls.PictureButton();
			this.buAccess = new GarsaRex.Controls.PictureButton();
			this.buSaveAs = new GarsaRex.Controls.PictureButton();
			this.buOpen = new GarsaRex.Controls.PictureButton();
			this.buProgMode = new GarsaRex.Controls.PictureButton();
			this.buSysInfo = new GarsaRex.Controls.PictureButton();
			this.buSetupMode = new GarsaRex.Controls.PictureButton();
			this.buSave = new GarsaRex.Controls.PictureButton();
			this.buHold = new GarsaRex.Controls.PictureButton();
			this.buStop = new GarsaRex.Controls.PictureButton();
			this.buRun = new GarsaRex.Controls.PictureButton();
			this.buManMode = new GarsaRex.Controls.PictureButton();
			this.buMain = new GarsaRex.Controls.PictureButton();
			this.SuspendLayout();
			// 
			// UpdateTimer
			// 
			this.UpdateTimer.Interval = 1000;
			this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
			// 
			// sideBar
			// 
			this.sideBar.Image = ((System.Drawing.Image)(resources.GetObject("sideBar.Image")));
			this.sideBar.Location = new System.Drawing.Point(717, 28);
			this.sideBar.Name = "sideBar";
			this.sideBar.Size = new System.Drawing.Size(78, 410);
			// 
			// topBar
			// 
			this.topBar.Image = ((System.Drawing.Image)(resources.GetObject("topBar.Image")));
			this.topBar.Location = new System.Drawing.Point(1, 1);
			this.topBar.Name = "topBar";
			this.topBar.Size = new System.Drawing.Size(794, 50);
			// 
			// timerCheckErrors
			// 
			this.timerCheckErrors.Interval = 1000;
			this.timerCheckErrors.Tick += new System.EventHandler(this.timerCheckErrors_Tick);
			// 
			// panelLoc
			// 
			this.panelLoc.Location = new System.Drawing.Point(1, 51);
			this.panelLoc.Name = "panelLoc";
			this.panelLoc.Size = new System.Drawing.Size(720, 380);
			this.panelLoc.Visible = false;
			// 
			// MousePosTimer
			// 
			this.MousePosTimer.Interval = 25;
			this.MousePosTimer.Tick += new System.EventHandler(this.MousePosTimer_Tick);
			// 
			// BacklightTimer
			// 
			this.BacklightTimer.Enabled = true;
			this.BacklightTimer.Interval = 1000;
			this.BacklightTimer.Tick += new System.EventHandler(this.OnTimer_Backlight);
			// 
			// pictureButton2
			// 
			this.pictureButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureButton2.BackgroundImage")));
			this.pictureButton2.CenterVertically = false;
			this.pictureButton2.Enabled = false;
			this.pictureButton2.Location = new System.Drawing.Point(714, 4);
			this.pictureButton2.Name = "pictureButton2";
			this.pictureButton2.PressedImage = ((System.Drawing.Image)(resources.GetObject("pictureButton2.PressedImage")));
			this.pictureButton2.Size = new System.Drawing.Size(9, 42);
			this.pictureButton2.TabIndex = 226;
			// 
			// pictureButton1
			// 
			this.pictureButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureButton1.BackgroundImage")));
			this.pictureButton1.CenterVertically = false;
			this.pictureButton1.Enabled = false;
			this.pictureButton1.Location = new System.Drawing.Point(315, 4);
			this.pictureButton1.Name = "pictureButton1";
			this.pictureButton1.PressedImage = ((System.Drawing.Image)(resources.GetObject("pictureButton1.PressedImage")));
			this.pictureButton1.Size = new System.Drawing.Size(9, 42);
			this.pictureButton1.TabIndex = 225;
			// 
			// buDivider
			// 
			this.buDivider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buDivider.BackgroundImage")));
			this.buDivider.CenterVertically = false;
			this.buDivider.Enabled = false;
			this.buDivider.Location = new System.Drawing.Point(235, 4);
			this.buDivider.Name = "buDivider";
			this.buDivider.PressedImage = ((System.Drawing.Image)(resources.GetObject("buDivider.PressedImage")));
			this.buDivider.Size = new System.Drawing.Size(9, 42);
			this.buDivider.TabIndex = 224;
			// 
			// buHelp
			// 
			this.buHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buHelp.BackgroundImage")));
			this.buHelp.CenterVertically = false;
			this.buHelp.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buHelp.DisabledImage")));
			this.buHelp.Location = new System.Drawing.Point(722, 4);
			this.buHelp.Name = "buHelp";
			this.buHelp.PressedImage = ((System.Drawing.Image)(resources.GetObject("buHelp.PressedImage")));
			this.buHelp.Size = new System.Drawing.Size(69, 42);
			this.buHelp.TabIndex = 216;
			this.buHelp.Text = "   Help";
			this.buHelp.Click += new System.EventHandler(this.buHelp_Click);
			// 
			// buVNC
			// 
			this.buVNC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buVNC.BackgroundImage")));
			this.buVNC.CenterVertically = false;
			this.buVNC.Location = new System.Drawing.Point(247, 4);
			this.buVNC.Name = "buVNC";
			this.buVNC.PressedImage = ((System.Drawing.Image)(resources.GetObject("buVNC.PressedImage")));
			this.buVNC.Size = new System.Drawing.Size(69, 42);
			this.buVNC.TabIndex = 220;
			this.buVNC.Text = "  VNC";
			this.buVNC.ToggleButton = false;
			this.buVNC.Click += new System.EventHandler(this.buVNC_Click);
			// 
			// MainStatusBar
			// 
			this.MainStatusBar.BackColor = System.Drawing.Color.Silver;
			this.MainStatusBar.Location = new System.Drawing.Point(1, 431);
			this.MainStatusBar.Name = "MainStatusBar";
			this.MainStatusBar.Size = new System.Drawing.Size(794, 24);
			this.MainStatusBar.TabIndex = 212;
			this.MainStatusBar.Text = "MZStatusBar";
			// 
			// buLight
			// 
			this.buLight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buLight.BackgroundImage")));
			this.buLight.CenterVertically = false;
			this.buLight.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buLight.DisabledImage")));
			this.buLight.Location = new System.Drawing.Point(557, 4);
			this.buLight.Name = "buLight";
			this.buLight.PressedImage = ((System.Drawing.Image)(resources.GetObject("buLight.PressedImage")));
			this.buLight.Size = new System.Drawing.Size(69, 42);
			this.buLight.TabIndex = 200;
			this.buLight.Text = "Lightning";
			this.buLight.Click += new System.EventHandler(this.buLight_Click);
			this.buLight.DoubleClick += new System.EventHandler(this.buLight_Click);
			// 
			// buExport
			// 
			this.buExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buExport.BackgroundImage")));
			this.buExport.CenterVertically = false;
			this.buExport.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buExport.DisabledImage")));
			this.buExport.Location = new System.Drawing.Point(475, 4);
			this.buExport.Name = "buExport";
			this.buExport.PressedImage = ((System.Drawing.Image)(resources.GetObject("buExport.PressedImage")));
			this.buExport.Size = new System.Drawing.Size(69, 42);
			this.buExport.TabIndex = 188;
			this.buExport.Text = "Export";
			this.buExport.Click += new System.EventHandler(this.buExport_Click);
			// 
			// buThermAlarm
			// 
			this.buThermAlarm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buThermAlarm.BackgroundImage")));
			this.buThermAlarm.CenterVertically = false;
			this.buThermAlarm.Location = new System.Drawing.Point(719, 386);
			this.buThermAlarm.Name = "buThermAlarm";
			this.buThermAlarm.PressedImage = ((System.Drawing.Image)(resources.GetObject("buThermAlarm.PressedImage")));
			this.buThermAlarm.Size = new System.Drawing.Size(69, 42);
			this.buThermAlarm.TabIndex = 176;
			this.buThermAlarm.Text = "T-Alarm";
			this.buThermAlarm.Visible = false;
			this.buThermAlarm.Click += new System.EventHandler(this.buThermAlarm_Click);
			// 
			// buGraphMode
			// 
			this.buGraphMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buGraphMode.BackgroundImage")));
			this.buGraphMode.CenterVertically = false;
			this.buGraphMode.Location = new System.Drawing.Point(719, 198);
			this.buGraphMode.Name = "buGraphMode";
			this.buGraphMode.PressedImage = ((System.Drawing.Image)(resources.GetObject("buGraphMode.PressedImage")));
			this.buGraphMode.Size = new System.Drawing.Size(69, 42);
			this.buGraphMode.TabIndex = 164;
			this.buGraphMode.Text = "Graph";
			this.buGraphMode.Click += new System.EventHandler(this.buGraphMode_Click);
			// 
			// buProgStatus
			// 
			this.buProgStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buProgStatus.BackgroundImage")));
			this.buProgStatus.CenterVertically = false;
			this.buProgStatus.Location = new System.Drawing.Point(719, 104);
			this.buProgStatus.Name = "buProgStatus";
			this.buProgStatus.PressedImage = ((System.Drawing.Image)(resources.GetObject("buProgStatus.PressedImage")));
			this.buProgStatus.Size = new System.Drawing.Size(69, 42);
			this.buProgStatus.TabIndex = 152;
			this.buProgStatus.Text = "Prog Stat";
			this.buProgStatus.Click += new System.EventHandler(this.buProgStatus_Click);
			// 
			// buAccess
			// 
			this.buAccess.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buAccess.BackgroundImage")));
			this.buAccess.CenterVertically = false;
			this.buAccess.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buAccess.DisabledImage")));
			this.buAccess.Location = new System.Drawing.Point(636, 4);
			this.buAccess.Name = "buAccess";
			this.buAccess.PressedImage = ((System.Drawing.Image)(resources.GetObject("buAccess.PressedImage")));
			this.buAccess.Size = new System.Drawing.Size(69, 42);
			this.buAccess.TabIndex = 140;
			this.buAccess.Text = "Access";
			this.buAccess.Click += new System.EventHandler(this.buAccess_Click);
			// 
			// buSaveAs
			// 
			this.buSaveAs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buSaveAs.BackgroundImage")));
			this.buSaveAs.CenterVertically = false;
			this.buSaveAs.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buSaveAs.DisabledImage")));
			this.buSaveAs.Location = new System.Drawing.Point(475, 4);
			this.buSaveAs.Name = "buSaveAs";
			this.buSaveAs.PressedImage = ((System.Drawing.Image)(resources.GetObject("buSaveAs.PressedImage")));
			this.buSaveAs.Size = new System.Drawing.Size(69, 42);
			this.buSaveAs.TabIndex = 128;
			this.buSaveAs.Text = "Save As";
			this.buSaveAs.Click += new System.EventHandler(this.buSaveAs_Click);
			// 
			// buOpen
			// 
			this.buOpen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buOpen.BackgroundImage")));
			this.buOpen.CenterVertically = false;
			this.buOpen.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buOpen.DisabledImage")));
			this.buOpen.Location = new System.Drawing.Point(397, 4);
			this.buOpen.Name = "buOpen";
			this.buOpen.PressedImage = ((System.Drawing.Image)(resources.GetObject("buOpen.PressedImage")));
			this.buOpen.Size = new System.Drawing.Size(69, 42);
			this.buOpen.TabIndex = 127;
			this.buOpen.Text = "Open";
			this.buOpen.Click += new System.EventHandler(this.buOpen_Click);
			// 
			// buProgMode
			// 
			this.buProgMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buProgMode.BackgroundImage")));
			this.buProgMode.CenterVertically = false;
			this.buProgMode.Location = new System.Drawing.Point(719, 292);
			this.buProgMode.Name = "buProgMode";
			this.buProgMode.PressedImage = ((System.Drawing.Image)(resources.GetObject("buProgMode.PressedImage")));
			this.buProgMode.Size = new System.Drawing.Size(69, 42);
			this.buProgMode.TabIndex = 115;
			this.buProgMode.Text = "Program";
			this.buProgMode.Click += new System.EventHandler(this.buProgMode_Click);
			// 
			// buSysInfo
			// 
			this.buSysInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buSysInfo.BackgroundImage")));
			this.buSysInfo.CenterVertically = false;
			this.buSysInfo.Location = new System.Drawing.Point(719, 245);
			this.buSysInfo.Name = "buSysInfo";
			this.buSysInfo.PressedImage = ((System.Drawing.Image)(resources.GetObject("buSysInfo.PressedImage")));
			this.buSysInfo.Size = new System.Drawing.Size(69, 42);
			this.buSysInfo.TabIndex = 91;
			this.buSysInfo.Text = "Sys Info";
			this.buSysInfo.Click += new System.EventHandler(this.buSysInfo_Click);
			// 
			// buSetupMode
			// 
			this.buSetupMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buSetupMode.BackgroundImage")));
			this.buSetupMode.CenterVertically = false;
			this.buSetupMode.Location = new System.Drawing.Point(719, 339);
			this.buSetupMode.Name = "buSetupMode";
			this.buSetupMode.PressedImage = ((System.Drawing.Image)(resources.GetObject("buSetupMode.PressedImage")));
			this.buSetupMode.Size = new System.Drawing.Size(69, 42);
			this.buSetupMode.TabIndex = 79;
			this.buSetupMode.Text = "Setup";
			this.buSetupMode.Click += new System.EventHandler(this.buSetupMode_Click);
			// 
			// buSave
			// 
			this.buSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buSave.BackgroundImage")));
			this.buSave.CenterVertically = false;
			this.buSave.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buSave.DisabledImage")));
			this.buSave.Location = new System.Drawing.Point(321, 4);
			this.buSave.Name = "buSave";
			this.buSave.PressedImage = ((System.Drawing.Image)(resources.GetObject("buSave.PressedImage")));
			this.buSave.Size = new System.Drawing.Size(69, 42);
			this.buSave.TabIndex = 69;
			this.buSave.Text = "Save";
			this.buSave.Click += new System.EventHandler(this.buSave_Click);
			// 
			// buHold
			// 
			this.buHold.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buHold.BackgroundImage")));
			this.buHold.CenterVertically = false;
			this.buHold.Location = new System.Drawing.Point(166, 4);
			this.buHold.Name = "buHold";
			this.buHold.PressedImage = ((System.Drawing.Image)(resources.GetObject("buHold.PressedImage")));
			this.buHold.Size = new System.Drawing.Size(69, 42);
			this.buHold.TabIndex = 59;
			this.buHold.Text = "Hold";
			this.buHold.Click += new System.EventHandler(this.buHold_Click);
			// 
			// buStop
			// 
			this.buStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buStop.BackgroundImage")));
			this.buStop.CenterVertically = false;
			this.buStop.Location = new System.Drawing.Point(87, 4);
			this.buStop.Name = "buStop";
			this.buStop.PressedImage = ((System.Drawing.Image)(resources.GetObject("buStop.PressedImage")));
			this.buStop.Size = new System.Drawing.Size(69, 42);
			this.buStop.TabIndex = 49;
			this.buStop.Text = "Stop";
			this.buStop.Click += new System.EventHandler(this.buStop_Click);
			// 
			// buRun
			// 
			this.buRun.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buRun.BackgroundImage")));
			this.buRun.CenterVertically = false;
			this.buRun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.buRun.Location = new System.Drawing.Point(8, 4);
			this.buRun.Name = "buRun";
			this.buRun.PressedImage = ((System.Drawing.Image)(resources.GetObject("buRun.PressedImage")));
			this.buRun.Size = new System.Drawing.Size(69, 42);
			this.buRun.TabIndex = 40;
			this.buRun.Text = "Run";
			this.buRun.Click += new System.EventHandler(this.buRun_Click);
			// 
			// buManMode
			// 
			this.buManMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buManMode.BackgroundImage")));
			this.buManMode.CenterVertically = false;
			this.buManMode.Location = new System.Drawing.Point(719, 151);
			this.buManMode.Name = "buManMode";
			this.buManMode.PressedImage = ((System.Drawing.Image)(resources.GetObject("buManMode.PressedImage")));
			this.buManMode.Size = new System.Drawing.Size(69, 42);
			this.buManMode.TabIndex = 13;
			this.buManMode.Text = "Manual";
			this.buManMode.Click += new System.EventHandler(this.buManMode_Click);
			// 
			// buMain
			// 
			this.buMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buMain.BackgroundImage")));
			this.buMain.CenterVertically = false;
			this.buMain.Location = new System.Drawing.Point(719, 57);
			this.buMain.Name = "buMain";
			this.buMain.PressedImage = ((System.Drawing.Image)(resources.GetObject("buMain.PressedImage")));
			this.buMain.Size = new System.Drawing.Size(69, 42);
			this.buMain.TabIndex = 12;
			this.buMain.Text = "Main";
			this.buMain.Click += new System.EventHandler(this.buMain_Click);
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ClientSize = new System.Drawing.Size(798, 455);
			this.Controls.Add(this.pictureButton2);
			this.Controls.Add(this.pictureButton1);
			this.Controls.Add(this.buDivider);
			this.Controls.Add(this.buHelp);
			this.Controls.Add(this.buVNC);
			this.Controls.Add(this.MainStatusBar);
			this.Controls.Add(this.buLight);
			this.Controls.Add(this.buExport);
			this.Controls.Add(this.buThermAlarm);
			this.Controls.Add(this.buGraphMode);
			this.Controls.Add(this.buProgStatus);
			this.Controls.Add(this.buAccess);
			this.Controls.Add(this.buSaveAs);
			this.Controls.Add(this.buOpen);
			this.Controls.Add(this.buProgMode);
			this.Controls.Add(this.buSysInfo);
			this.Controls.Add(this.buSetupMode);
			this.Controls.Add(this.buSave);
			this.Controls.Add(this.buHold);
			this.Controls.Add(this.buStop);
			this.Controls.Add(this.buRun);
			this.Controls.Add(this.topBar);
			this.Controls.Add(this.buManMode);
			this.Controls.Add(this.buMain);
			this.Controls.Add(this.sideBar);
			this.Controls.Add(this.panelLoc);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "Zalverel 8200+ v0.01";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		/// <summary>
		/// Each button's caption is looked up by its control Name, such as "buRun". Nothing happens
		/// unless the language changed since the last call.
		/// </summary>
		public void Localize()
		{
			if( (int)m_TickLoop.m_JalreRo.CurrentLanguage != m_PrevLanguage )
			{
				buRun.Text = Lang.GetString( buRun.Name );
				buRun.Invalidate();
				buStop.Text = Lang.GetString( buStop.Name );
				buStop.Invalidate();
				buHold.Text = Lang.GetString( buHold.Name );
				buHold.Invalidate();
				buSave.Text = Lang.GetString( buSave.Name );
				buSave.Invalidate();
				buOpen.Text = Lang.GetString( buOpen.Name );
				buOpen.Invalidate();
				buExport.Text = Lang.GetString( buExport.Name );
				buExport.Invalidate();
				buLight.Text = Lang.GetString( buLight.Name );
				buLight.Invalidate();
				buAccess.Text = Lang.GetString( buAccess.Name );
				buAccess.Invalidate();
				buHelp.Text = Lang.GetString( buHelp.Name );
				buHelp.Invalidate();
				buMain.Text = Lang.GetString( buMain.Name );
				buMain.Invalidate();
				buProgStatus.Text = Lang.GetString( buProgStatus.Name );
				buProgStatus.Invalidate();
				buManMode.Text = Lang.GetString( buManMode.Name );
				buManMode.Invalidate();
				buGraphMode.Text = Lang.GetString( buGraphMode.Name );
				buGraphMode.Invalidate();
				buSysInfo.Text = Lang.GetString( buSysInfo.Name );
				buSysInfo.Invalidate();
				buProgMode.Text = Lang.GetString( buProgMode.Name );
				buProgMode.Invalidate();
				buSetupMode.Text = Lang.GetString( buSetupMode.Name );
				buSetupMode.Invalidate();
				buThermAlarm.Text = Lang.GetString( buThermAlarm.Name );
				buThermAlarm.Invalidate();

				// The setup page is reloaded so its own texts follow the new language. Other pages
				// are not reloaded here.
				if( m_CurrentMode == ViewMode.SetupMode )
				{
					m_SetupMode.OnLoad();
				}
				m_PrevLanguage = (int)m_TickLoop.m_JalreRo.CurrentLanguage;
			}
		}

		/// <summary>
		/// Bitmaps are passed in SB_ALERT order (background, warning, alarm, tip). SetBitmap must
		/// precede SetStyle(Bitmap), because painting in that style reads them.
		/// </summary>
		private void InitStatusBar()
		{
			MainStatusBar.SetBitmap(GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Status Bar Background.bmp"), GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Status Bar Warning.bmp"), 
				GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Status Bar Alarm.bmp"), GlobalMethods.GetBitmapFromResources( "GarsaRex.Images.Status Bar Tip.bmp" ) );
			MainStatusBar.SetStyle(SB_STYLE.Bitmap);
			// Generic is added first, so it becomes pane 0, whose rectangle shows alerts. As the
			// only Auto pane, it is laid out to the right of the three fixed panes and fills the
			// rest of the bar.
			MainStatusBar.AddPane("Generic", "", SB_SIZING.Auto);
			MainStatusBar.AddPane("Time", "", SB_SIZING.Fixed);
			MainStatusBar.AddPane("Access", "", SB_SIZING.Fixed);
			MainStatusBar.AddPane("Mode", "", SB_SIZING.Fixed);

			UpdateStatusBar_Time();
			UpdateStatusBar_Access();
			UpdateStatusBar_Mode();
		}

		private void UpdateStatusBar_Time()
		{
			DateTime time = DateTime.Now;
			MainStatusBar.SetPaneText( "Time", Lang.GetLongDateTimeString( time ) );
		}

		/// <summary>
		/// Disk state is set first: alarm beats warning, and neither clears the alert. The view
		/// then may overwrite it with a tip. For example, in GraphMode with a low-disk warning, the
		/// graph tip replaces the warning text.
		/// </summary>
		private void UpdateStatusBar_Alerts()
		{
			if( m_TickLoop.DataLog.m_bLowDiskAlarm )
			{
				MainStatusBar.SetAlert( SB_ALERT.Alarm, Lang.GetString( "LOW_DISK_ALARM" ) );
			}
			else if( m_TickLoop.DataLog.m_bLowDiskWarning )
			{
				MainStatusBar.SetAlert( SB_ALERT.Warning, Lang.GetString( "LOW_DISK_WARNING" ) );
			}
			else
				MainStatusBar.SetAlert( SB_ALERT.None, "" );
			
			switch( m_CurrentMode )
			{
				case ViewMode.GraphMode:
					MainStatusBar.SetAlert( SB_ALERT.Tip, Lang.GetString( "GRAPH_TIP" ) );
					break;
				
				case ViewMode.SysInfo:
				// The active panel is matched by its type's full name from ToString. Only the
				// activity-log page has a tip.
				switch( m_SysInfo.ActivePanel.ToString() )
				{
					case "GarsaRex.SysInfo.ActivityLogPage":
						MainStatusBar.SetAlert( SB_ALERT.Tip, Lang.GetString("ACTIVITY_LOG_TIP") );
						break;
				}
					break;
				
				case ViewMode.Main:
				case ViewMode.ProgStatus:
				case ViewMode.ManualMode:
				// On CDS5 models, the main, program-status and manual views show a fixed tip.
				// Other models keep the disk alert there.
				if( m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 )
					MainStatusBar.SetAlert( SB_ALERT.Tip, Lang.GetString("CDS5_MAIN_TIP") );
					break;
			}

		}

		/// <summary>
		/// The language key is built from the access level. CDS5 uses the level as is; other models
		/// add 1. For example, m_AccessLevel 0 gives "IDS_ACCESS_LEVELS1", and CDS5 level 2 gives
		/// "IDS_CDS5ACCESS_LEVELS2".
		/// </summary>
		public void UpdateStatusBar_Access()
		{
			string sAccess;

			if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
			{
				sAccess = Lang.GetString("ACCESS_LEVEL") + ": " + Lang.GetString(string.Format("IDS_CDS5ACCESS_LEVELS{0:D}", (int)m_TickLoop.m_JalreRo.m_CDS5AccessLevel));
			}
			else
			{
				sAccess = Lang.GetString("ACCESS_LEVEL") + ": " + Lang.GetString(string.Format("IDS_ACCESS_LEVELS{0:D}", (int)m_TickLoop.m_JalreRo.m_AccessLevel + 1));
			}
			MainStatusBar.SetPaneText("Access", sAccess);
		}

		/// <summary>
		/// Run modes without a case here, such as PRE_RP, leave the Mode pane empty.
		/// </summary>
		private void UpdateStatusBar_Mode()
		{
			string sMode = "";

			switch ( m_TickLoop.m_JalreRo.m_Mode )
			{
				case JalreRo.RUNMODE.STOP:
					sMode = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_STOP");
				break;
				case JalreRo.RUNMODE.RM:
					sMode = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_RM");
				break;
				case JalreRo.RUNMODE.HM:
					sMode = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_HM");
				break;
				case JalreRo.RUNMODE.RP:
					sMode = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_RP");
				break;
				case JalreRo.RUNMODE.HP:
					sMode = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_HP");
				break;
				case JalreRo.RUNMODE.RP_DLY:
					// A delayed start shows its scheduled start time after the mode name.
					DateTime time = m_TickLoop.m_JalreRo.m_DelayedStart.startTime;
					sMode = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_DELAY") + " - " + Lang.GetLongDateTimeString( time );
				break; 
			}
 
			MainStatusBar.SetPaneText("Mode", sMode);
		}

		/// <summary>
		/// Removes an updater program left in the application folder, ignoring any failure.
		/// </summary>
		private void CheckForSoftwareUpdate()
		{
			try
			{
				if (System.IO.File.Exists(m_TickLoop.m_JalreRo.ApplicationPath + "MZUpdater.exe"))
				{
					System.IO.File.Delete(m_TickLoop.m_JalreRo.ApplicationPath + "MZUpdater.exe");
				}
			}
			catch
			{
			}
			try
			{
				// A missing value or a missing key both convert to 0, so only a non-zero flag
				// counts as a fresh update.
				int updated = Convert.ToInt32(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Zalverel\\8200+", "UpdatedSoftware", 0));
				if (updated != 0)
				{
					ActivityLog.Add(string.Format("{0:S}: {1:S}", Lang.GetString("UPDATED_SOFTWARE"), Lang.GetString("VERSION")), ACT_CATEGORY.NOTIFY, m_TickLoop.m_JalreRo);
					// The flag is reset to 0 right after logging, so the update is reported on one
					// start only. The next two registry writes are attempted independently, and a
					// failure of either is ignored.
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Zalverel\\8200+", "UpdatedSoftware", 0, Microsoft.Win32.RegistryValueKind.DWord);
					m_TickLoop.m_JalreRo.m_bRecentlyUpdated = true;
					try
					{
						Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\MICROSOFT\\CLOCK", "AutoDST", 0);
					}
					catch
					{
					}
					try
					{
						Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\System\\GDI\\Drivers", "Cursor", 0);
					}
					catch
					{
					}

					// Flush the reg to save w/ updated view settings
					GlobalMethods.FlushRegistry();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sets the stopped look: dark Run and lit Stop images, as in UpdateModeButtons'
		/// not-running branch. Hold, Save and Open are disabled, and Save As is hidden but placed
		/// in front of Export, which shares its spot.
		/// </summary>
		private void InitButtons()
		{
			buRun.BackgroundImage =		m_buRunBmp[2];
			buRun.PressedImage =		m_buRunBmp[3];
			buStop.BackgroundImage =	m_buStopBmp[0];
			buStop.PressedImage =		m_buStopBmp[1];
			buHold.BackgroundImage =	m_buHoldBmp[2];
			buHold.PressedImage =		m_buHoldBmp[3];
			buHold.DisabledImage =		m_buHoldBmp[4];
			buHold.Enabled =			false;
			buSave.Enabled =			false;
			buSaveAs.Visible =			false;
			buSaveAs.BringToFront();
			buExport.Visible =			true;
			buOpen.Enabled =			false;

			buLight.BackgroundImage =	m_bmpLightOff[0];
			buLight.PressedImage =		m_bmpLightOff[1];

			buAccess.Enabled =			true;
			buExport.Enabled =			true;
		}

		/// <summary>
		/// Stores the run mode in ModeButtonStatus first. UpdateTimer_Tick compares against it, so
		/// this method runs again only when the mode changes.
		/// </summary>
		private void UpdateModeButtons()
		{
			JalreRo.RUNMODE mode = m_TickLoop.m_JalreRo.GetRunMode();
		
			m_TickLoop.m_JalreRo.ModeButtonStatus = mode;
			UpdateStatusBar_Mode();
			// While running, Run is lit and Stop dark. Hold is lit only in HM or HP, but enabled
			// in every running mode.
			if( m_TickLoop.m_JalreRo.IsRunning() )
			{
				//Turn Run Button On
				buRun.BackgroundImage =		m_buRunBmp[0];
				buRun.PressedImage =		m_buRunBmp[1];
				buStop.BackgroundImage =	m_buStopBmp[2];
				buStop.PressedImage =		m_buStopBmp[3];
				//Turn Hold Button On ? off
				if( mode == JalreRo.RUNMODE.HM || mode == JalreRo.RUNMODE.HP )
				{
					buHold.BackgroundImage =	m_buHoldBmp[0];
					buHold.PressedImage =		m_buHoldBmp[1];
					buHold.Enabled =			true;
				}
				else
				{
					buHold.BackgroundImage =	m_buHoldBmp[2];
					buHold.PressedImage =		m_buHoldBmp[3];
					buHold.Enabled =			true;
				}

			}
			else
			{
				//not running.
				buRun.BackgroundImage = m_buRunBmp[2];
				buRun.PressedImage =	m_buRunBmp[3];

				buStop.BackgroundImage = m_buStopBmp[0];
				buStop.PressedImage =	 m_buStopBmp[1];

				// When not running, Hold shows its disabled image and is disabled.
				buHold.BackgroundImage = m_buHoldBmp[4];
				buHold.Enabled =		false;
			}
			buRun.Invalidate();
			buStop.Invalidate();
			buHold.Invalidate();
		}
		
		/// <summary>
		/// Once a second, refreshes everything on screen that depends on controller state. Most
		/// steps change a control only when its value differs, to avoid needless repaints.
		/// </summary>
		private void UpdateTimer_Tick(object sender, System.EventArgs e)
		{
			// Checking that the computer is connected properly as a CM to each TA
			for( int i = 0; i < 4; i ++ )
			{
				//if there is a cascaded module on this port
				if( m_TickLoop.TBus.m_bCM[i] == true )
				{
					// A port with a cascaded module is marked uninitialised when either of its
					// config bytes equals 0xFF. Ports without a module are always cleared.
					m_TickLoop.m_JalreRo.m_bCMUninit[i] = m_TickLoop.TBus.m_chCMConfig[i] == 0xFF || m_TickLoop.TBus.m_chStdConfig[i] == 0xFF;
				}
				else
				{
					m_TickLoop.m_JalreRo.m_bCMUninit[i] = false;
				}
			}

			// When the configured VNC period has passed, the server process is killed, the VNC
			// flags are cleared, and the stop is logged with the chosen duration. Selections 0 to
			// 3 map to the 1-hour, 8-hour, 24-hour and 1-week texts. The button is then hidden and
			// the config saved.
			if (m_TickLoop.m_JalreRo.m_bVNCRunningOnTimer)
			{				
				DateTime utcTime = DateTime.Now;
				if (utcTime > m_TickLoop.m_JalreRo.m_VNCTimeout)
				{					
					try
					{
						// With no recorded process id, nothing is changed. The timeout check then
						// repeats every tick.
						if (m_TickLoop.m_JalreRo.m_nVNCProcessId != -1)
						{
							Process proc = Process.GetProcessById(m_TickLoop.m_JalreRo.m_nVNCProcessId);
							proc.Kill();
							m_TickLoop.m_JalreRo.m_bVNCRunningOnTimer = false;
							m_TickLoop.m_JalreRo.m_bVNC_ON = false;
							string vncTimeoutString = Lang.GetString("VNC_STOP_TIMEOUT");
							switch (m_TickLoop.m_JalreRo.m_VNCTimeSelected)
							{
								case 0:
									vncTimeoutString += Lang.GetString("VNC_1HOURS");
									break;
								case 1:
									vncTimeoutString += Lang.GetString("VNC_8HOURS");
									break;
								case 2:
									vncTimeoutString += Lang.GetString("VNC_24HOURS");
									break;
								case 3:
									vncTimeoutString += Lang.GetString("VNC_1WEEK");
									break;
							}

							ActivityLog.Add(vncTimeoutString, ACT_CATEGORY.NOTIFY, m_TickLoop.m_JalreRo);
							ActivityLog.Add("");
							m_TickLoop.m_JalreRo.m_nVNCProcessId = -1;
							EnableVNCButton(false);
							m_TickLoop.m_JalreRo.SaveConfig();
						}
					}
					catch (Exception ex)
					{
						// If the process cannot be found or killed, VNC state is still reset and
						// the button hidden, but the config is not saved here.
						GlobalMethods.LogException(m_TickLoop.m_JalreRo.DataPath, ex);
						m_TickLoop.m_JalreRo.m_bVNCRunningOnTimer = false;
						m_TickLoop.m_JalreRo.m_bVNC_ON = false;
						m_TickLoop.m_JalreRo.m_nVNCProcessId = -1;
						EnableVNCButton(false);
					}

				}


			}

			// While help is open, a change of view or panel reloads the matching file. The
			// not-found file is the fallback.
			if (m_HelpScreen.Visible && lasthelpfilename != GetHelpFilename())
			{
				lasthelpfilename = GetHelpFilename();
				if (!m_HelpScreen.LoadText(lasthelpfilename))
				{
					m_HelpScreen.LoadText(m_TickLoop.m_JalreRo.HelpPath + System.IO.Path.DirectorySeparatorChar + "DoesNotExist.txt");
				}
			}
				

			// With clients connected, the button switches images on even and odd seconds. For
			// example, a tick at second 10 shows "on", and one at second 11 shows "off".
			// vncChangedToOn keeps each phase from being drawn twice.
			if (m_TickLoop.m_JalreRo.m_bVNCHasClients && m_TickLoop.m_JalreRo.m_bVNC_ON)
			{
				vncBtnStopped = false;
				DateTime dt = DateTime.Now;
				int seconds = dt.Second;
				if (seconds % 2 == 0 && !vncChangedToOn)
				{
					SetVncButton(true, false);
					vncChangedToOn = true;
				}
				else if (seconds % 2 == 1 && vncChangedToOn)
				{
					SetVncButton(false, false);
					vncChangedToOn = false;
				}
			}
			else if (!vncBtnStopped)
			{
				SetVncButton(false, true);
				vncBtnStopped = true;
			}
			
			UpdateStatusBar_Time();
			UpdateStatusBar_Access();
			UpdateStatusBar_Alerts();

			JalreRo.RUNMODE mode = m_TickLoop.m_JalreRo.GetRunMode();

			// The T-Alarm button is visible exactly when at least one thermal alarm unit is
			// counted.
			if( buThermAlarm.Visible != (m_TickLoop.GetTACount() > 0) )
				buThermAlarm.Visible = ( m_TickLoop.GetTACount() > 0 );

			// Manual mode is blocked during a running or delayed program. Program status is
			// blocked during manual run or hold. For example, in HM the Manual button is enabled
			// and Prog Stat shows its disabled image.
			bool manMode = ( m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.RP && m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.RP_DLY );
			if( buManMode.Enabled != manMode )
			{
				buManMode.Enabled = manMode;
				buManMode.Invalidate();
			}
			bool prog = ( m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.RM && m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.HM );
			if( buProgStatus.Enabled != prog )
			{
				buProgStatus.Enabled = prog;
				buProgStatus.Invalidate();
			}

			// The run/stop/hold images are rebuilt only when the mode differs from the one
			// UpdateModeButtons last recorded.
			if( mode != m_TickLoop.m_JalreRo.ModeButtonStatus )
			{
				UpdateModeButtons();
			}
			
			bool bLit = m_TickLoop.m_JalreRo.IsSysEnabled( JalreRo.SYSENABLE.LIGHT );
			if( bLit != m_LastLightStatus )
			{
				SetLightBitmap( m_TickLoop.m_JalreRo.IsSysEnabled( JalreRo.SYSENABLE.LIGHT ) );
				m_LastLightStatus = bLit;
			}

			// Scans up to four ports. A port whose TA version is below 256 has its second flag set
			// treated as OK. Any bit of masks 163 or 12 set in either flag value counts as an
			// alarm, and the scan stops at the first one.
			if( buThermAlarm.Visible )
			{
				bool bAlarm = false;
				for( int i = 0; i < 4; i++ )
				{
					JalreRo.TAFLAGS tAlarm = m_TickLoop.m_JalreRo.m_chTAFlags[i];
					JalreRo.TAFLAGS aAlarm;
						
					if( m_TickLoop.TBus.m_TAVersion[ i ] < 256 )
					{
						aAlarm = JalreRo.TAFLAGS.OK;
					}
					else
					{
						aAlarm = m_TickLoop.m_JalreRo.m_chAAFlags[i];
					}

					if( ((int)tAlarm & 163) != 0 || ((int)tAlarm & 12) != 0 || 
						((int)aAlarm & 163) != 0 || ((int)aAlarm & 12) != 0 )
					{
						bAlarm = true;
						break;
					}
				}

				Image img;
				// The alarm image appears only on alternate ticks, because m_bShowTABmp flips each
				// time. Slot 2 (the active image) is used when the thermal-alarm view is open, and
				// slot 0 otherwise.
				if( bAlarm && !m_bShowTABmp )
				{
					img = ( m_CurrentMode != ViewMode.ThermAlarm ) ? m_buThermAlarmAlarmingBmp[0] : m_buThermAlarmAlarmingBmp[2];
					m_bShowTABmp = true;
				}
				else
				{
					img = ( m_CurrentMode != ViewMode.ThermAlarm ) ? m_buThermAlarmBmp[0] : m_buThermAlarmBmp[2];
					m_bShowTABmp = false;
				}
			
				if( buThermAlarm.BackgroundImage != img )
				{
					buThermAlarm.BackgroundImage = img;
					buThermAlarm.Invalidate();
				}
			}

			// With cachecounter starting at 0, samples are added on ticks 0, 6, 12 and so on,
			// roughly every six seconds, unless the graph cache has raised its own skip flag.
			if (cachecounter % 6 == 0 && !m_GraphCache.HeyMainFormDontEvenTry)
			{
				m_GraphCache.AddData( m_TickLoop.m_JalreRo );
			}

			cachecounter++;
		}
		
		/// <summary>
		/// Each side button only requests a view change. ChangeMode decides whether the change
		/// happens.
		/// </summary>
		private void buProgStatus_Click(object sender, System.EventArgs e)
		{
			ChangeMode( ViewMode.ProgStatus );
		}

		private void buManMode_Click(object sender, System.EventArgs e)
		{
			ChangeMode( ViewMode.ManualMode );
		}

		private void buGraphMode_Click(object sender, System.EventArgs e)
		{
			ChangeMode( ViewMode.GraphMode );
		}

		private void buMain_Click(object sender, System.EventArgs e)
		{
			ChangeMode( ViewMode.Main );
		}

		private void buSysInfo_Click(object sender, System.EventArgs e)
		{
			ChangeMode( ViewMode.SysInfo );
		}

		private void buSetupMode_Click(object sender, System.EventArgs e)
		{
			ChangeMode( ViewMode.SetupMode );
		}

		private void buProgMode_Click(object sender, System.EventArgs e)
		{
			ChangeMode( ViewMode.ProgramMode );
		}

		private void buThermAlarm_Click(object sender, System.EventArgs e)
		{
			ChangeMode( ViewMode.ThermAlarm );	
		}

        /// <summary>
        /// ChangeMode is private, so outside code reaches the DeepConfig view only through this
        /// method. No button in this form leads there.
        /// </summary>
        public void EnterConfig()
        {
            ChangeMode(ViewMode.DeepConfig);
        }
		
		/// <summary>
		/// Works in three phases: one-time button setup when leaving Init, leaving the current
		/// view, and entering the new one. Any return while leaving keeps the current view, and
		/// m_CurrentMode is updated only at the very end.
		/// </summary>
		private void ChangeMode(ViewMode newmode)
		{
			// On the first call only, every side button gets its normal and pressed images. Main
			// gets its active image if it is the target.
			if (m_CurrentMode == ViewMode.Init)
			{
				int idx = 0;
				if (newmode == ViewMode.Main)
					idx = 2;    //for active

				buMain.BackgroundImage =			m_buMainBmp[idx];
				buMain.PressedImage =				m_buMainBmp[1];
				buMain.ShowPressed =				true;
				buMain.Invalidate();

				buProgStatus.BackgroundImage =		m_buProgStatBmp[0];
				buProgStatus.PressedImage =			m_buProgStatBmp[1];
				buProgStatus.DisabledImage =		m_buProgStatDisabledBmp;
				buProgStatus.ShowPressed =			true;
				buProgStatus.Invalidate();

				buManMode.BackgroundImage =			m_buManModeBmp[0];
				buManMode.PressedImage =			m_buManModeBmp[1];
				buManMode.DisabledImage =			m_buManModeDisabledBmp;
				buManMode.ShowPressed =				true;
				buManMode.Invalidate();

				buProgMode.BackgroundImage =		m_buProgModeBmp[0];
				buProgMode.PressedImage =			m_buProgModeBmp[1];
				buProgMode.ShowPressed =			true;
				buProgMode.Invalidate();

				buGraphMode.BackgroundImage =		m_buGraphModeBmp[0];
				buGraphMode.PressedImage =			m_buGraphModeBmp[1];
				buGraphMode.ShowPressed =			true;
				buGraphMode.Invalidate();

				buSetupMode.BackgroundImage =		m_buSetupModeBmp[0];
				buSetupMode.PressedImage =			m_buSetupModeBmp[1];
				buSetupMode.ShowPressed =			true;
				buSetupMode.Invalidate();

				buSysInfo.BackgroundImage =			m_buSysInfoBmp[0];
				buSysInfo.PressedImage =			m_buSysInfoBmp[1];
				buSysInfo.ShowPressed =				true;
				buSysInfo.Invalidate();

				buThermAlarm.BackgroundImage =		m_buThermAlarmBmp[0];
				buThermAlarm.PressedImage =			m_buThermAlarmBmp[1];
				buThermAlarm.ShowPressed =			true;
				buThermAlarm.Invalidate();
			}

			// Asking for the view already shown does nothing, so pages are not reloaded.
			if (m_CurrentMode != newmode)
			{
				DialogResult result;
				switch (m_CurrentMode)
				{
					// Leaving a view puts its button back to the normal image with black text.
					// Update forces that repaint before the next page loads.
					case ViewMode.Main:
						buMain.BackgroundImage =	m_buMainBmp[0];
						buMain.ForeColor =			Color.Black;
						buMain.Invalidate();
						buMain.Update();
						m_MainScreen.HideTab();
						break;

					case ViewMode.ProgStatus:
						buProgStatus.BackgroundImage =	m_buProgStatBmp[0];
						buProgStatus.ForeColor =		Color.Black;
						buProgStatus.Invalidate();
						buProgStatus.Update();
						m_ProgStatus.HideTab();
						break;

					case ViewMode.ManualMode:
						buManMode.BackgroundImage =m_buManModeBmp[0];
						buManMode.ForeColor =Color.Black;
						buManMode.Invalidate();
						buManMode.Update();
						m_ManMode.SaveParams(true);
						m_ManMode.HideTab();
						break;

					case ViewMode.GraphMode:
						buGraphMode.BackgroundImage = m_buGraphModeBmp[0];
						buGraphMode.ForeColor =	Color.Black;
						buGraphMode.Invalidate();
						buGraphMode.Update();
						m_GraphMode.HideTab();
						break;

					case ViewMode.ProgramMode:
						// An edited profile is offered for saving. If CheckSave returns false, the
						// change of view is abandoned.
						if (m_ProgMode.ProfileChanged)
							if (!m_ProgMode.CheckSave())
								return;
						buProgMode.BackgroundImage = m_buProgModeBmp[0];
						buProgMode.ForeColor =		Color.Black;
						buProgMode.Invalidate();
						buProgMode.Update();
						break;

					// OnExit has already run when the prompt appears. Yes saves, and stays in the
					// view if saving fails. No reloads the stored data, discarding edits. Cancel
					// stays in the view.
					case ViewMode.SetupMode:
						m_SetupMode.OnExit();
						if (m_SetupMode.ConfigChanged)
						{
							result = ShowMessageBox(Lang.GetString("SETUPCHANGED"), Lang.GetString(m_SetupMode.Name),
								MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
							if (result == DialogResult.Yes)
							{
								if (!m_SetupMode.SaveData()) return;
							}
							else if (result == DialogResult.No)
							{
								m_SetupMode.LoadData();
							}
							else
							{
								return;
							}
						}
						buSetupMode.BackgroundImage =	m_buSetupModeBmp[0];
						buSetupMode.ForeColor =		Color.Black;
						buSetupMode.Invalidate();
						buSetupMode.Update();
                        break;
					
					// Same prompt as Setup, except a failed save does not stop the change.
					case ViewMode.SysInfo:
						m_SysInfo.OnExit();
						if (m_SysInfo.ConfigChanged)
						{
							result = ShowMessageBox(Lang.GetString("SETUPCHANGED"), Lang.GetString(m_SysInfo.Name),
								MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
							if (result == DialogResult.Yes)
							{
								m_SysInfo.SaveData();
							}
							else if (result == DialogResult.No)
							{
								m_SysInfo.LoadData();
							}
							else
							{
								return;
							}
						}
						buSysInfo.BackgroundImage =	m_buSysInfoBmp[0];
						buSysInfo.ForeColor =		Color.Black;
						buSysInfo.Invalidate();
						buSysInfo.Update();
						break;

					case ViewMode.ThermAlarm:
						m_ThermAlarm.OnExit();
						if (m_ThermAlarm.ConfigChanged)
						{
							result = ShowMessageBox(Lang.GetString("SETUPCHANGED"), Lang.GetString(m_ThermAlarm.Name),
								MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
							if (result == DialogResult.Yes)
							{
								m_ThermAlarm.SaveData();
							}
							else if (result == DialogResult.No)
							{
								m_ThermAlarm.LoadData();
							}
							else
							{
								return;
							}
						}
						buThermAlarm.BackgroundImage =	m_buThermAlarmBmp[0];
						buThermAlarm.ForeColor =		Color.Black;
						buThermAlarm.Invalidate();
						buThermAlarm.Update();
						break;

					// Yes writes the options to the image and saves the config. No reloads them
					// from the image. Cancel stays in the view. No button image is restored,
					// because DeepConfig has none.
					case ViewMode.DeepConfig:
                        if (m_DeepConfig.ConfigChanged)
                        {
                            result = ShowMessageBox(Lang.GetString("OPTSCHANGED"), Lang.GetString("DEEPCONFIG"),
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (result == DialogResult.Yes)
                            {
                                m_DeepConfig.SaveToImage();
                                m_TickLoop.m_JalreRo.SaveConfig();
                            }
                            else if (result == DialogResult.No)
                            {
                                m_DeepConfig.LoadFromImage();
                            }
                            else
                            {
                                return;
                            }
                        }
						break;
				}

				// Entering a view sets its active image, creates the page if needed, and sets the
				// title as prefix, version and page name in brackets. Save, Open and Save As are
				// then enabled for that view.
				switch (newmode)
				{
					case ViewMode.Main:
						buMain.BackgroundImage = m_buMainBmp[2];

						if (m_MainScreen == null)
						{
							m_MainScreen = new MainScreen(m_TickLoop.m_JalreRo);
							m_MainScreen.Bounds = panelLoc.Bounds;
							Controls.Add(m_MainScreen);
						}

						Text = title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_MainScreen.Name) + "]";
						EnableSaveButton(false);
						EnableOpenButton(false);
						EnableSaveAsButton(false);
						m_MainScreen.BackColor = this.ThemeBackground;
						m_MainScreen.OnLoad();
						m_MainScreen.ShowTab();
						buMain.ForeColor = Color.WhiteSmoke;
						buMain.Invalidate();
						break;

					case ViewMode.ProgStatus:
						buProgStatus.BackgroundImage = m_buProgStatBmp[2];
						CreateProgStatus();
						Text = title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_ProgStatus.Name) + "]";
						EnableSaveButton(false);
						EnableOpenButton(false);
						EnableSaveAsButton(false);
						m_ProgStatus.BackColor = this.ThemeBackground;
						m_ProgStatus.OnLoad();
						m_ProgStatus.ShowTab();
						buProgStatus.ForeColor = Color.WhiteSmoke;
						buProgStatus.Invalidate();
						break;

					case ViewMode.ManualMode:
						buManMode.BackgroundImage = m_buManModeBmp[2];
						CreateManMode();
						Text = title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_ManMode.Name) + "]";
						EnableSaveButton(false);
						EnableOpenButton(false);
						EnableSaveAsButton(false);
						m_ManMode.OnLoad();
						m_ManMode.ShowTab();
						buManMode.ForeColor =		Color.WhiteSmoke;
						buManMode.Invalidate();
						break;

					case ViewMode.GraphMode:
						buGraphMode.BackgroundImage = m_buGraphModeBmp[2];

						CreateGraphMode();
						Text = title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_GraphMode.Name) + "]";
						// GraphMode is the only view that enables Save (routed to OnSaveAsClick)
						// and Open together.
						EnableSaveButton(true);
						EnableOpenButton(true);
						EnableSaveAsButton(false);
						m_GraphMode.OnLoad(false);
						m_GraphMode.ShowTab();
						buGraphMode.ForeColor =		Color.WhiteSmoke;
						buGraphMode.Invalidate();
						break;

					case ViewMode.ProgramMode:
						buProgMode.BackgroundImage = m_buProgModeBmp[2];
						CreateProgMode();
						Text = title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_ProgMode.Name) + "]";

						EnableSaveButton(false);
						EnableOpenButton(true);

						// Save As appears in program mode only at CDS5 access 1 or higher, or
						// access 3 or higher on other models. EnableSaveAsButton also swaps it
						// with Export.
						if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
							EnableSaveAsButton((int)m_TickLoop.m_JalreRo.m_CDS5AccessLevel >= 1);
						else
							EnableSaveAsButton((int)m_TickLoop.m_JalreRo.m_AccessLevel >= 3);
						m_ProgMode.BackColor = this.ThemeBackground;
						m_ProgMode.BringToFront();
						m_ProgMode.OnLoad();
						buProgMode.ForeColor =		Color.WhiteSmoke;
						buProgMode.Invalidate();
						break;

					case ViewMode.SysInfo:
						buSysInfo.BackgroundImage = m_buSysInfoBmp[2];
						CreateSysInfo();
						Text = title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_SysInfo.Name) + "]";
						EnableSaveButton(false);
						EnableOpenButton(false);
						EnableSaveAsButton(false);
						m_SysInfo.BackColor = this.ThemeBackground;
						m_SysInfo.BringToFront();
						m_SysInfo.OnLoad();
						buSysInfo.ForeColor =		Color.WhiteSmoke;
						buSysInfo.Invalidate();
						break;

					case ViewMode.SetupMode:
						CreateSetupMode();
						Text = title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_SetupMode.Name) + "]";
						EnableSaveButton(false);
						EnableOpenButton(false);
						EnableSaveAsButton(false);
						m_SetupMode.BackColor = this.ThemeBackground;
						m_SetupMode.BringToFront();
						m_SetupMode.OnLoad();
						buSetupMode.BackgroundImage = m_buSetupModeBmp[2];
						buSetupMode.ForeColor = Color.WhiteSmoke;
						buSetupMode.Invalidate();
						break;
					
					case ViewMode.ThermAlarm:
						buThermAlarm.BackgroundImage = m_buThermAlarmBmp[2];
						CreateThermAlarm();
						Text = title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_ThermAlarm.Name) + "]";
						EnableSaveButton(false);
						EnableOpenButton(false);
						EnableSaveAsButton(false);
						m_ThermAlarm.BackColor = this.ThemeBackground;
						m_ThermAlarm.BringToFront();
						m_ThermAlarm.OnLoad();
						buThermAlarm.ForeColor =		Color.WhiteSmoke;
						buThermAlarm.Invalidate();
						break;
					
					case ViewMode.DeepConfig:
						CreateDeepConfig();

						if (!GlobalMethods.IsDemo())
						{
                        // Outside demo builds, the bus is asked for control-module data. The UI
                        // thread then waits 100 ms before the page loads from the image.
                        m_TickLoop.TBus.m_bGetCMData = true;
						}

						Thread.Sleep(100);
						Text = title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_DeepConfig.Name) + "]";
						EnableSaveButton(false);
						EnableOpenButton(false);
						EnableSaveAsButton(false);
						m_DeepConfig.BackColor = this.ThemeBackground;
						this.BackColor = this.ThemeBackground;
						m_DeepConfig.LoadFromImage( );
						m_DeepConfig.OnLoad();
						m_DeepConfig.BringToFront();
						break;
				}
				m_CurrentMode = newmode;
			}
		}

		/// <summary>
		/// Side-button arrays are filled as normal, pressed and active. The VNC images come from
		/// the project's resource class rather than from embedded bitmap files.
		/// </summary>
		private void LoadImages()
		{
			m_buMainBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Main Up.bmp");
			m_buMainBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Main Down.bmp");
			m_buMainBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Main Active.bmp");

			m_buProgStatBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ProgStat Up.bmp");
			m_buProgStatBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ProgStat Down.bmp");
			m_buProgStatBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ProgStat Active.bmp");
			m_buProgStatDisabledBmp = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ProgStat Disabled.bmp");

			m_buManModeBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ManMode Up.bmp"); 
			m_buManModeBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ManMode Down.bmp"); 
			m_buManModeBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ManMode Active.bmp"); 
			m_buManModeDisabledBmp = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ManMode Disabled.bmp");

			m_buGraphModeBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Graph Up.bmp"); 
			m_buGraphModeBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Graph Down.bmp"); 
			m_buGraphModeBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Graph Active.bmp"); 

			m_buThermAlarmBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Up.bmp"); 
			m_buThermAlarmBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Down.bmp"); 
			m_buThermAlarmBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Active.bmp");

			m_buThermAlarmAlarmingBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Alarm Up.bmp"); 
			m_buThermAlarmAlarmingBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Down.bmp"); 
			m_buThermAlarmAlarmingBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Alarm Active.bmp");

			m_buProgModeBmp[0] =	GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Program Edit Up.bmp");
			m_buProgModeBmp[1] =	GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Program Edit Down.bmp");
			m_buProgModeBmp[2] =	GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Program Edit Active.bmp");

			m_buDeepConfigBmp[0] =	GlobalMethods.GetBitmapFromResources("GarsaRex.Images.DeepConfig Up.bmp");
			m_buDeepConfigBmp[1] =	GlobalMethods.GetBitmapFromResources("GarsaRex.Images.DeepConfig Down.bmp");
			m_buDeepConfigBmp[2] =	GlobalMethods.GetBitmapFromResources("GarsaRex.Images.DeepConfig Active.bmp");

			m_buSetupModeBmp[0] =	GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SetupMode Up.bmp");
			m_buSetupModeBmp[1] =	GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SetupMode Down.bmp");
			m_buSetupModeBmp[2] =	GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SetupMode Active.bmp");

			m_buSysInfoBmp[0] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SysInfo Up.bmp");
			m_buSysInfoBmp[1] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SysInfo Down.bmp");
			m_buSysInfoBmp[2] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SysInfo Active.bmp");

			m_buStopBmp[0] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Stop Up.bmp");
			m_buStopBmp[1] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Stop Down.bmp");
			m_buStopBmp[2] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Stop Dark Up.bmp");
			m_buStopBmp[3] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Stop Dark Down.bmp");

			m_buRunBmp[0] =			GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Run Up.bmp");
			m_buRunBmp[1] =			GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Run Down.bmp");
			m_buRunBmp[2] =			GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Run Dark Up.bmp");
			m_buRunBmp[3] =			GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Run Dark Down.bmp");

			m_buHoldBmp[0] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Hold Up.bmp");
			m_buHoldBmp[1] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Hold Down.bmp");
			m_buHoldBmp[2] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Hold Dark Up.bmp");
			m_buHoldBmp[3] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Hold Dark Down.bmp");
			m_buHoldBmp[4] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Hold Dis.bmp");

			m_bmpLightOn[0] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Light On.bmp");
			m_bmpLightOn[1] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Light On Pressed.bmp");
			m_bmpLightOff[0] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Light Off.bmp");
			m_bmpLightOff[1] =		GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Light Off Pressed.bmp");

            m_buVNCBmp[0] = Resources.VNC_up;
			m_buVNCBmp[1] = Resources.VNC_Down;
			m_buVNCBmp[2] = Resources.VNC_On_up;
			m_buVNCBmp[3] = Resources.VNC_On_Down;
			m_buVNCBmp[4] = Resources.VNC_Off_up;
			m_buVNCBmp[5] = Resources.VNC_Off_Down;
		}

		/// <summary>
		/// Disposes every bitmap LoadImages created, including the two disabled images. It runs
		/// from OnClosing, after which no button may paint them.
		/// </summary>
		private void CleanUpImages()
		{
			m_buMainBmp[0].Dispose();		m_buMainBmp[1].Dispose();		m_buMainBmp[2].Dispose();
			m_buProgStatBmp[0].Dispose();	m_buProgStatBmp[1].Dispose();	m_buProgStatBmp[2].Dispose();	m_buProgStatDisabledBmp.Dispose();
			m_buManModeBmp[0].Dispose();	m_buManModeBmp[1].Dispose();	m_buManModeBmp[2].Dispose();	m_buManModeDisabledBmp.Dispose();
			m_buGraphModeBmp[0].Dispose();	m_buGraphModeBmp[1].Dispose();	m_buGraphModeBmp[2].Dispose();
											m_buThermAlarmBmp[1].Dispose(); m_buThermAlarmBmp[0].Dispose(); m_buThermAlarmBmp[2].Dispose();
											m_buThermAlarmAlarmingBmp[1].Dispose(); m_buThermAlarmAlarmingBmp[0].Dispose(); m_buThermAlarmAlarmingBmp[2].Dispose();
											m_buProgModeBmp[0].Dispose();	m_buProgModeBmp[1].Dispose();	m_buProgModeBmp[2].Dispose();
											m_buDeepConfigBmp[0].Dispose(); m_buDeepConfigBmp[1].Dispose(); m_buDeepConfigBmp[2].Dispose();
											m_buSetupModeBmp[0].Dispose();	m_buSetupModeBmp[1].Dispose();	m_buSetupModeBmp[2].Dispose();
											m_buSysInfoBmp[0].Dispose();	m_buSysInfoBmp[1].Dispose();	m_buSysInfoBmp[2].Dispose();
			m_buStopBmp[0].Dispose();		m_buStopBmp[1].Dispose();		m_buStopBmp[2].Dispose();		m_buStopBmp[3].Dispose();
			m_buRunBmp[0].Dispose();		m_buRunBmp[1].Dispose();		m_buRunBmp[2].Dispose();		m_buRunBmp[3].Dispose();
			m_buHoldBmp[0].Dispose();		m_buHoldBmp[1].Dispose();		m_buHoldBmp[2].Dispose();		m_buHoldBmp[3].Dispose();		m_buHoldBmp[4].Dispose();
			m_bmpLightOn[0].Dispose();		m_bmpLightOn[1].Dispose();		m_bmpLightOff[0].Dispose();		m_bmpLightOff[1].Dispose();
            m_buVNCBmp[0].Dispose(); m_buVNCBmp[1].Dispose(); m_buVNCBmp[2].Dispose(); m_buVNCBmp[3].Dispose(); m_buVNCBmp[4].Dispose(); m_buVNCBmp[5].Dispose();
		}

		/// <summary>
		/// The lowest access level on either model makes Run do nothing. m_bStartRun is set before
		/// that check.
		/// </summary>
		private void buRun_Click(object sender, System.EventArgs e)
		{
			m_bStartRun = true;

			//The software manual is not clear on what should happen at the lowest CDS5 access level. e.g. should the RunButton operate or should it be
			//more like the lock button and light up indicating that access to the chamber is restricted.
			if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_CDS5AccessLevel == 0)
				return;

			//The software manual is not clear on what should happen at the lowest 8200+ access level. e.g. should the RunButton operate or should it be
			//more like the lock button and light up indicating that access to the chamber is restricted.
			if( m_TickLoop.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_AccessLevel == 0 )
				return; 

			// The mode is read once and used for every branch below.
			JalreRo.RUNMODE mode = m_TickLoop.m_JalreRo.GetRunMode();

			switch (m_CurrentMode)
			{
				// In manual mode, Run starts or resumes a manual run (RM) from STOP, RM or HM,
				// provided the refrigeration check passes. Parameters are saved first. Other
				// modes, such as RP, are ignored.
				case ViewMode.ManualMode:
					if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_CDS5AccessLevel > 0)
					{
						switch( mode )
						{
							case JalreRo.RUNMODE.STOP://Can start RM on no reset.  Cannot start HM on no reset.
							case JalreRo.RUNMODE.RM://Can resume Running an RM from Hold.
							case JalreRo.RUNMODE.HM://Can resume running an HM from Hold.
								if( !m_ManMode.RefrigCheck() )
									break;

								m_ManMode.SaveParams();
								m_TickLoop.m_JalreRo.Run( JalreRo.RUNMODE.RM );//Always ManMode
							break;
						}
					}
					else if (m_TickLoop.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_AccessLevel > 0)
					{
						switch( mode )
						{
							case JalreRo.RUNMODE.STOP://Can start RM on no reset.  Cannot start HM on no reset.
							case JalreRo.RUNMODE.RM://Can resume Running an RM from Hold.
							case JalreRo.RUNMODE.HM://Can resume running an HM from Hold.
								if( !m_ManMode.RefrigCheck() )
									break;

								m_ManMode.SaveParams();
								m_TickLoop.m_JalreRo.Run( JalreRo.RUNMODE.RM );//Always ManMode
							break;
						}
					}
				break;

				//We are starting a ProgMode.  Either from the run button.
				default:
					// On CDS5 in the main view, Run always starts a manual run after the main
					// screen prepares it. Otherwise a held or running program resumes as RP, and a
					// manual run or hold resumes as RM.
					if (m_CurrentMode == ViewMode.Main && m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
					{
						m_MainScreen.CDS5Run();
						m_TickLoop.m_JalreRo.Run(JalreRo.RUNMODE.RM);
					}
					else if( mode == JalreRo.RUNMODE.RP || mode == JalreRo.RUNMODE.HP )
					{
						m_TickLoop.m_JalreRo.Run( JalreRo.RUNMODE.RP );

						if ( m_TickLoop.m_JalreRo.m_bEditFromHold )
							m_TickLoop.m_JalreRo.ExitEditFromHold();	

						if( m_CurrentMode == ViewMode.ProgStatus )
							m_ProgStatus.OnRun();
					}
					else if( mode == JalreRo.RUNMODE.RM || mode == JalreRo.RUNMODE.HM )
					{
						m_TickLoop.m_JalreRo.Run( JalreRo.RUNMODE.RM);
					}
					else
					{
						RunProgramDlg dlg;
						// A pending delayed start seeds the dialog with its saved program,
						// interval and start time. Choosing OK then cancels that delay and stops,
						// instead of starting a new run.
						if( m_TickLoop.m_JalreRo.m_DelayedStart.bDelay )
							dlg = new RunProgramDlg( m_TickLoop.m_JalreRo.m_DelayedStart.progName, m_TickLoop.m_JalreRo.m_DelayedStart.starting_int, m_TickLoop.m_JalreRo.m_DelayedStart.startTime, m_TickLoop.m_JalreRo );
						else
							dlg = new RunProgramDlg( m_TickLoop.m_JalreRo.m_strActiveProgName, m_TickLoop.m_JalreRo );
						DialogResult r = dlg.ShowDialog();

						if( r == DialogResult.OK && m_TickLoop.m_JalreRo.m_DelayedStart.bDelay == true )
						{
							m_TickLoop.m_JalreRo.m_DelayedStart.bDelay = false;
							m_TickLoop.m_JalreRo.Stop( JalreRo.STOPCODE.STOPKEY );
						}
						else
						{
							if( r == DialogResult.OK )
							{
							bool proceed = true;
	
							// A limit result of 1 asks about process alarms and 2 about thermal
							// alarms. Answering No blocks the run.
							uint limit = ProgramLimitCheck( dlg.Path, m_TickLoop.m_JalreRo, m_TickLoop.TBus.m_bTA );
							uint option = 0;
							if( limit == 1 )
							{
								proceed = MsgBox.Show( Lang.GetString("IDS_PROG_EXCEEDS_PROCALARM"), Lang.GetString("IDS_ALARM_WARNING"),MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == 
									DialogResult.Yes;

							}
							else if( limit == 2 )
							{
								proceed = MsgBox.Show( Lang.GetString("IDS_PROG_EXCEEDS_THERMALARM"), Lang.GetString("IDS_ALARM_WARNING"),MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == 
									DialogResult.Yes;
							}

							if( proceed == true )
							{
								// Each missing option is one hex digit of the mask. For example,
								// 0x1010 lists humidity and altitude. Answering No blocks the run.
								option = ProgramOptionCheck( dlg.Path, m_TickLoop.m_JalreRo );
								if( option != 0 )
								{
									string message;
									bool ptc, humidity, lowHum, altitude, purge;

									ptc = ( option & 0x0001 ) == 0x0001;
									humidity = ( option & 0x0010 ) == 0x0010;
									lowHum = ( option & 0x0100 ) == 0x0100;
									altitude = ( option & 0x1000 ) == 0x1000;
									purge = ( option & 0x10000 ) == 0x10000;

									message = Lang.GetString("IDS_PROG_USES_INVALID_OPTIONS1") + "\n\n";
									if( ptc ) message += Lang.GetString("checkPTC") + "\n";
									if( humidity ) message += Lang.GetString("checkHumidity") + "\n";
									if( lowHum ) message += Lang.GetString("checkLowHum") + "\n";
									if( altitude ) message += Lang.GetString("checkAltitude") + "\n";
									if( purge ) message += Lang.GetString("checkPurge") + "\n";

	
									message += "\n" + Lang.GetString("IDS_PROG_USES_INVALID_OPTIONS2");

									proceed = MsgBox.Show( message, Lang.GetString("IDS_ATTENTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == 
										DialogResult.Yes;
								}
							}

							if( proceed == true )
							{
								m_TickLoop.m_JalreRo.m_strActiveProgName = dlg.Path;
								m_TickLoop.m_JalreRo.m_strRunningProgName = dlg.Path;
								string temp = m_TickLoop.m_JalreRo.m_strRunningProgName;

								int	ii;
								// The short name is the text after the last slash or backslash.
								// For example, "Progs\Test1" gives "Test1". A path without
								// separators gives -1 + 1 = 0, so the whole path is kept.
								ii = temp.LastIndexOfAny(new char[] { '\\', '/' });
								temp = temp.Substring(ii + 1);
								m_TickLoop.m_JalreRo.m_strShortProgName = temp;
								m_TickLoop.m_ProgramExecute.StartInterval = (ushort)dlg.StartingInterval; 
								m_TickLoop.m_JalreRo.m_DelayedStart.bDelay = dlg.DelayedStart; 
							
								if( dlg.DelayedStart )
								{
									m_TickLoop.m_JalreRo.m_DelayedStart.progName = dlg.Path;
									m_TickLoop.m_JalreRo.m_DelayedStart.starting_int = dlg.StartingInterval;
									m_TickLoop.m_JalreRo.m_DelayedStart.startTime = dlg.DelayedStartTime;
								}

								// The run is started in PRE_RP, and the view switches to program
								// status unless it is already there.
								m_TickLoop.m_JalreRo.Run( JalreRo.RUNMODE.PRE_RP );

								if(m_CurrentMode != ViewMode.ProgStatus)
									ChangeMode(ViewMode.ProgStatus);
							}
							}
						}
						// The dialog is disposed on every path through the dialog branch, whether
						// the result was OK or not.
						dlg.Dispose();
					}
				break;
			}
		}

		/// <summary>
		/// Hold turns RM into HM and RP into HP. Any other mode is left alone, but the buttons are
		/// refreshed either way.
		/// </summary>
		private void buHold_Click(object sender, System.EventArgs e)
		{
			//The software manual is not clear on what should happen at the lowest CDS5 access level. e.g. should the HoldButton operate or should it be
			//more like the lock button and light up indicating that access to the chamber is restricted.
			if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_CDS5AccessLevel == 0)
				return;

			if( m_TickLoop.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_AccessLevel == 0 )
				return; 

			if( m_TickLoop.m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM )
                m_TickLoop.m_JalreRo.Run( JalreRo.RUNMODE.HM );
			else if( m_TickLoop.m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP )
			{ 
				m_TickLoop.m_JalreRo.Run( JalreRo.RUNMODE.HP );

				if( m_CurrentMode == ViewMode.ProgStatus )
					m_ProgStatus.OnHold();
			}
			UpdateModeButtons();
		}

		/// <summary>
		/// Same rules as the Hold button, for callers that have no click event.
		/// </summary>
		public void Hold()
		{
			if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_CDS5AccessLevel == 0)
				return;

			if( m_TickLoop.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_AccessLevel == 0 )
				return; 

			if( m_TickLoop.m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM )
                m_TickLoop.m_JalreRo.Run( JalreRo.RUNMODE.HM );
			else if( m_TickLoop.m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP )
			{ 
				m_TickLoop.m_JalreRo.Run( JalreRo.RUNMODE.HP );

				if( m_CurrentMode == ViewMode.ProgStatus )
					m_ProgStatus.OnHold();
			}
			UpdateModeButtons();
		}
		
		/// <summary>
		/// Confirmation is asked only when a run is active (not STOP and not a delayed start) and
		/// the config still requires it. Passing true for access 4 or higher lets the dialog offer
		/// "stop asking". Cancel leaves the run going.
		/// </summary>
		private void buStop_Click(object sender, System.EventArgs e)
		{
			if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_CDS5AccessLevel == 0)
				return;

			if( m_TickLoop.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_AccessLevel == 0 )
				return; 

			if( m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.RP_DLY && m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.STOP && m_TickLoop.m_JalreRo.m_bNeedStopConfirmation )
			{
				StopConfirmationDlg dlgStopConfirm = new StopConfirmationDlg( (int)m_TickLoop.m_JalreRo.m_AccessLevel >= 4 );
				if( dlgStopConfirm.ShowDialog() != DialogResult.OK )
				{
					dlgStopConfirm.Dispose();
					return;
				}

				if( dlgStopConfirm.m_bStopAsking )
				{
					m_TickLoop.m_JalreRo.m_bNeedStopConfirmation = false;
					m_TickLoop.m_JalreRo.SaveConfig();
				}
			
				dlgStopConfirm.Dispose();
			}

			// Stopping also forces a throttle update and redraws the mode buttons right away,
			// rather than waiting for the next tick.
			m_TickLoop.m_JalreRo.Stop( JalreRo.STOPCODE.STOPKEY );
			m_TickLoop.ForciblyUpdateThrottles();
			UpdateModeButtons();
		}

        private void buVNC_Click(object sender, EventArgs e)
        {
            // The info window is shown modelessly, so the form keeps running behind it.
            VNCInformation vncinfo = new VNCInformation(this);
            vncinfo.Text = Lang.GetString("VNC_INFO");
            vncinfo.Show();
        }

		/// <summary>
		/// Save is routed to the current page. In GraphMode it calls the page's Save As handler.
		/// Views without a case ignore the click.
		/// </summary>
		private void buSave_Click(object sender, System.EventArgs e)
		{
			switch (m_CurrentMode)
			{
                case ViewMode.DeepConfig:
                    m_DeepConfig.SaveToImage();
                    m_TickLoop.m_JalreRo.SaveConfig( );
                    break;
				
				case ViewMode.SetupMode:
					m_SetupMode.SaveData();
					break;

				case ViewMode.SysInfo:
					m_SysInfo.SaveData();
					break;

				case ViewMode.ProgramMode:
					m_ProgMode.OnSaveClick();
					break;

				case ViewMode.ThermAlarm:
					m_ThermAlarm.SaveData();
					break;

				case ViewMode.GraphMode:
					m_GraphMode.OnSaveAsClick();
					break;
			}
		}

		private void buOpen_Click(object sender, System.EventArgs e)
		{
			switch (m_CurrentMode)
			{
				case ViewMode.ProgramMode:
					m_ProgMode.OnOpenClick();
					break;

				case ViewMode.SetupMode:
					m_SetupMode.OnOpenClick();
					break;
				
				case ViewMode.GraphMode:
					m_GraphMode.OnOpenClick();
					break;
			}
		}

		private void buSaveAs_Click(object sender, System.EventArgs e)
		{
			switch (m_CurrentMode)
			{
				case ViewMode.ProgramMode:
					m_ProgMode.OnSaveAsClick();
					break;

				case ViewMode.SetupMode:
					m_SetupMode.OnSaveAsClick();
					break;
			}
		}

		/// <summary>
		/// After a successful access change, the status pane and CDS5 buttons are updated. The main
		/// screen is reloaded whatever view is open, and then the current page refreshes.
		/// </summary>
		private void buAccess_Click(object sender, System.EventArgs e)
		{
			AccessLevel dlg = new AccessLevel(this);
			
			DialogResult result = dlg.ShowDialog();
			if (result == DialogResult.OK)
			{
				UpdateStatusBar_Access();

				if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
				{
					updateControlsForCDS5(true);
				}

                m_MainScreen.OnLoad();
                
				switch (m_CurrentMode)
				{
					case ViewMode.ManualMode:
						m_ManMode.OnUpdate();
						break;
						
					case ViewMode.ProgramMode:
						m_ProgMode.OnUpdate();
						break;
						
					case ViewMode.ProgStatus:
						m_ProgStatus.OnUpdate();
						break;
						
					case ViewMode.SetupMode:
						m_SetupMode.OnUpdate();
						break;
						
					case ViewMode.SysInfo:
						// At CDS5 access 1 or lower, the control-module, bus and computer-I/O
						// diagnostic tabs are hidden before the page reloads.
						if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_CDS5AccessLevel <= 1)
						{
							m_SysInfo.ShowTab(pageControlModule, false);
							m_SysInfo.ShowTab(pageTBusDiag, false);
							m_SysInfo.ShowTab(pageCompIODiag, false);
						}
						m_SysInfo.OnLoad();
						m_SysInfo.OnUpdate();
						break;

					case ViewMode.ThermAlarm:
						m_ThermAlarm.OnUpdate();
						break;
				}
			}
			dlg.Dispose();
		}

		private void buExport_Click(object sender, System.EventArgs e)
		{
			// Export is refused at the lowest access level of either model, with a message.
			if ( m_TickLoop.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_AccessLevel == 0 )
			{
				MsgBox.Show( Lang.GetString("LOW_ACCESS_LEVEL"), Lang.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );				
				return;
			}
			else if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && (int)m_TickLoop.m_JalreRo.m_CDS5AccessLevel == 0)
			{
				MsgBox.Show( Lang.GetString("LOW_ACCESS_LEVEL"), Lang.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );				
				return;
			}

			// Only on Windows CE does a lack of remote drives block the wizard. Elsewhere the
			// wizard always opens, and it exports only when closed with OK.
			if (!m_TickLoop.m_JalreRo.CheckForRemoteDrives() && GlobalMethods.IsWinCE())
			{
				MsgBox.Show( Lang.GetString("NO_REMOTE_LOCATIONS"), Lang.GetString("FILE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
			}
			else
			{
				ExportWizard.ExportWizard dlg = new ExportWizard.ExportWizard( m_TickLoop.m_JalreRo, m_TickLoop);

				if( dlg.ShowDialog() == DialogResult.OK )
				{
					dlg.Export();
				}
				dlg.Dispose();
			}
		}

		/// <summary>
		/// The image is switched at once, so the next timer tick sees a matching state and changes
		/// nothing. A non-zero auto-off setting restarts the off timer at that value times 60; for
		/// example, 5 becomes 300.
		/// </summary>
		private void buLight_Click(object sender, System.EventArgs e)
		{
			bool bOn = m_TickLoop.m_JalreRo.IsSysEnabled( JalreRo.SYSENABLE.LIGHT );

			SetLightBitmap( !bOn );
			m_TickLoop.m_JalreRo.SetSysEnabled( JalreRo.SYSENABLE.LIGHT, !bOn );

			uint nAutoOff = m_TickLoop.m_JalreRo.m_nLightAutoOff;

			if( nAutoOff > 0 )
			{
				m_TickLoop.m_JalreRo.m_nLightOffTimer = nAutoOff*60;
			}

		}

		/// <summary>
		/// Only a real change updates and repaints the button.
		/// </summary>
		public void EnableSaveButton(bool enable)  //vt
		{
			if (buSave.Enabled != enable)
			{
				buSave.Enabled = enable;
				buSave.Invalidate();
			}
		}

		/// <summary>
		/// Save As shares Export's spot, so hiding it reveals Export, and both are repainted. The
		/// caption is re-read each time in case the language changed.
		/// </summary>
		public void EnableSaveAsButton(bool enable)
		{
			if (buSaveAs.Enabled != enable)
			{
				buSaveAs.Enabled = enable;
				buSaveAs.Visible = enable;
				buSaveAs.Invalidate();
				buExport.Invalidate();
				buSaveAs.Text = Lang.GetString("SAVEAS");
			}
		}

		public void EnableVNCButton(bool enable)  
		{
            buVNC.Enabled = enable;
            buVNC.Visible = enable;
			buVNC.Invalidate();
		}

		// The VNC server of this display on port 5900: x11vnc, or on Windows CE RealVNC's WinVNC4 with the config's settings
		public void StartVNC()
		{
			if (GlobalMethods.IsWinCE())
				SetVNCSettings();
			// The process id is stored and saved with the config, so UpdateTimer_Tick can find and
			// kill the server when the VNC period ends.
			m_TickLoop.m_JalreRo.m_nVNCProcessId = (GlobalMethods.IsWinCE() ? Process.Start("winvnc4.exe") : Process.Start("x11vnc", "-rfbport 5900 -forever -nopw -quiet")).Id;
			m_TickLoop.m_JalreRo.SaveConfig();
			EnableVNCButton(true);
		}

		public void EnableOpenButton(bool enable)
		{
			if (buOpen.Enabled != enable)
			{
				buOpen.Enabled = enable;
				buOpen.Invalidate();
			}
		}

		private DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultbutton)
		{
			DialogResult result = MsgBox.Show(text, caption, buttons, icon, defaultbutton);
			return result;
		}

		/// <summary>
		/// Computed once: the area below the top bar, left of the side bar and above the status
		/// bar, in screen coordinates. With the designer sizes, that is client (0,50) with width
		/// 717 and height 431 - 51 = 380. Later moves of the form do not update it.
		/// </summary>
		private Rectangle GetPageRect()
		{
			if (m_rectPage.IsEmpty)
			{
				Rectangle rect = ClientRectangle;
				rect.Y += topBar.Height;
				rect.Width = sideBar.Left;
				rect.Height = MainStatusBar.Top - topBar.Bottom;
				m_rectPage = RectangleToScreen(rect);
			}
			return m_rectPage;
		}

		private void timerCheckErrors_Tick(object sender, System.EventArgs e)
		{
			JalreRo.SYSTEM_ERRORS error = 0;
			// The cm value starts at 255, so if GetError leaves it unchanged, the message gets no
			// system-name prefix.
			byte cm = 255;

			m_TickLoop.m_JalreRo.GetError( ref error, ref cm );

			if( (int)error > 0 && !m_TickLoop.m_JalreRo.m_SystemMessage[ (int) error ].bActive )
			{
				//Flag the error as actively reporting a problem, but let it through due to an "overlap" that lasts a moment before it disappears.
				//It will only show the error twice if the overlap lasts than 1 second, which is the rate of timerCheckErrors_Tick
				m_TickLoop.m_JalreRo.m_SystemMessage[ (int) error ].bActive = true;       //Initial time "change to an error state"
				ShowSysMessage( error, cm );
			}
		}

		/// <summary>
		/// The cm value 0 to 3 adds a system name; any other value adds none. Then the error number
		/// picks the text, icon and title, and the per-error flags decide whether it is shown and
		/// logged.
		/// </summary>
		public void ShowSysMessage( JalreRo.SYSTEM_ERRORS error, int cm )
		{
			MessageBoxIcon icon = MessageBoxIcon.Warning;
			string sMessage = "";

			switch( cm )
			{
				case 0:
					sMessage = Lang.GetString("RFG_SYSTEM_A");
					break;
				case 1:
					sMessage = Lang.GetString("RFG_SYSTEM_B");
					break;
				case 2:
					sMessage = Lang.GetString("RFG_SYSTEM_C");
					break;
				case 3:
					sMessage = Lang.GetString("RFG_SYSTEM_D");
					break;
			}
			
			string type = "";
			string sError = "";

				sError = sMessage;

				if( error == JalreRo.SYSTEM_ERRORS.WARN_PUMP_LOW )
				{
					icon = MessageBoxIcon.Warning;
					sError += Lang.GetString("WARN_PUMP_LOW");
					type = Lang.GetString("WARNING");
				}
				else if( error == JalreRo.SYSTEM_ERRORS.WARN_PUMP_HIGH )
				{
					icon = MessageBoxIcon.Warning;
					sError += Lang.GetString("WARN_PUMP_HIGH");
					type = Lang.GetString("WARNING");
				}
				else if( error == JalreRo.SYSTEM_ERRORS.WARN_LOW_PSI )
				{
					icon = MessageBoxIcon.Warning;
					sError += Lang.GetString("WARN_LOW_PSI");
					type = Lang.GetString("WARNING");
				}
				else if( error == JalreRo.SYSTEM_ERRORS.WARN_LOW_HIGH_PSI )
				{
					icon = MessageBoxIcon.Warning;
					sError += Lang.GetString("WARN_LOW_HIGH_PSI");
					type = Lang.GetString("WARNING");
				}
				else if( (int)error >= 224 && (int)error < 244 )
				{
					sError += Lang.GetString( string.Format("TRIP_MESSAGES{0:D}", (int)error - 224 + 1) );
					
					if( (int)error - 224 > 7 )
					{
						icon = MessageBoxIcon.Error;
						type = Lang.GetString("RFG_TRIP");
					}
					else
					{
						icon = MessageBoxIcon.Warning;
						type = Lang.GetString("RFG_WARNING");
					}
				}
				else if( (int) error >= 209 && (int) error <= 216 )
				{
					sError += m_TickLoop.m_JalreRo.m_ServiceMessage[ (int) error - 209 ].message;
					type = Lang.GetString("SERVICE_MESSAGE");
					icon = MessageBoxIcon.Warning;
				}
				else if( (int)error >= 121 )
				{
					sError += Lang.GetString( string.Format("ERROR_MESSAGES{0:D}", (int)error) );
					type = Lang.GetString("ERROR");
					icon = MessageBoxIcon.Error;
				}
				//Default is to show Warning
				else
				{
					sError += Lang.GetString(string.Format("ERROR_MESSAGES{0:D}", (int)error));
					type = Lang.GetString("WARNING");
					icon = MessageBoxIcon.Warning;
				}

			if( m_TickLoop.m_JalreRo.m_SystemMessage[ (int)error ].bShow )
			{
				MsgBox msg = new MsgBox(this, error, sError, type, 
					icon);
				msg.Show();
			}

			//Only logs the error to the activity log if bLog is true.  For most errors bLog is always true.  For
			//some errors that we might get repeatedly (like CM_FORCE_CB) bLog will only be true for the first log attempt.
			if(m_TickLoop.m_JalreRo.m_SystemMessage[ (int)error ].bLog )
			{
				// The log category follows the icon, so trips and errors are logged as errors, and
				// everything else as notices.
				ActivityLog.Add(sError, icon == MessageBoxIcon.Error ? ACT_CATEGORY.ERROR : ACT_CATEGORY.NOTIFY, m_TickLoop.m_JalreRo);
				if( m_TickLoop.m_JalreRo.m_SystemMessage[ (int)error ].bLogOnce )
				{
					m_TickLoop.m_JalreRo.m_SystemMessage[ (int)error ].bLog = false;
				}
			}

		}

		/// <summary>
		/// Clearing bActive lets timerCheckErrors_Tick report this error again if it is still
		/// present. The buzzer is silenced on every acknowledgement.
		/// </summary>
		public void SysMsgAck( JalreRo.SYSTEM_ERRORS error, bool bShutup )
		{
			m_TickLoop.m_JalreRo.m_SystemMessage[ (int)error ].bActive = false;

			//If they have checked the "shutup box" bShutup will 
			//be true and we will stop displaying that error.
			m_TickLoop.m_JalreRo.m_SystemMessage[ (int)error ].bShow = !bShutup;

            // Turn off alarm.
            m_TickLoop.m_Buzzer.SoundRefrigAlarm(false);
		}

		private delegate void MessageDelegate(MAINFORM_MSG msg, int wParam, int lParam);

		/// <summary>
		/// Callable from any thread. Off the UI thread it queues itself with BeginInvoke and
		/// returns at once, so the switch always runs on the UI thread.
		/// </summary>
		public void PostMessage(MAINFORM_MSG msg, int wParam, int lParam)
		{
			if (InvokeRequired)
			{
				MessageDelegate d = new MessageDelegate(PostMessage);
				BeginInvoke(d, new object[]{msg, wParam, lParam});
			}
			else
			{
				switch (msg)
				{
					case MAINFORM_MSG.GOTO_MAIN:
						ChangeMode(ViewMode.Main);
						break;

					case MAINFORM_MSG.GOTO_MANMODE:
						ChangeMode(ViewMode.ManualMode);
						break;

					case MAINFORM_MSG.GOTO_STATUS:
						ChangeMode(ViewMode.ProgStatus);
						break;

					case MAINFORM_MSG.UPDATE_MANMODE:
						// Update messages are dropped while the target page has not been created.
						// UPDATE_CTRL_PARAM is handled only while the setup view is open.
						if( m_ManMode != null )
							m_ManMode.UpdateScreen((MANMODE_MSG) wParam, lParam);
						break;

					case MAINFORM_MSG.UPDATE_STATUS:
						if( m_ProgStatus != null )
							m_ProgStatus.UpdateScreen((PROGSTAT_MSG) wParam, lParam);
						break;

					case MAINFORM_MSG.SHOW_WDOG_MSG:
						MsgBox.Show(  Lang.GetString( "IDS_IO_WATCHDOG"), Lang.GetString( "IDS_IO_WATCHDOG_TITLE"), 
							MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						break;

					case MAINFORM_MSG.UPDATE_CTRL_PARAM:
						if( m_CurrentMode == ViewMode.SetupMode )
							m_SetupMode.UpdateScreen( (SETUP_MSG)wParam, 0 );
						break;
				}
			}
		}

		/// <summary>
		/// The parameter named JalreRo is the config instance, not the type. Returns 0 if every
		/// active channel stays inside its limits, or if the profile fails to load. It returns 1
		/// for the first value outside the process-alarm band, and 2 for the first one outside the
		/// thermal band.
		/// </summary>
		private uint ProgramLimitCheck( string path, JalreRo.Config JalreRo, bool[] bTA )
		{
			uint result = 0;

			float low = float.MaxValue;
			float high = float.MinValue;
			int nTACount = 0;

			// The thermal band spans the enabled ports: the lowest low limit and the highest high
			// limit. For example, ports with -70..180 and -40..200 give -70..200. With no ports
			// enabled, the band is not used.
			for( int i = 0; i < 4; i++ )
			{
				if( bTA[i] == true )
				{
					nTACount++;
					if( JalreRo.m_TAConfig[i].highLimit > high )
						high = JalreRo.m_TAConfig[i].highLimit;
					if( JalreRo.m_TAConfig[i].lowLimit < low )
						low = JalreRo.m_TAConfig[i].lowLimit;
				}
			}

			Profile newProfile = new Profile();
			if( newProfile.Load( path ) )
			{
				foreach( Interval val in newProfile.Intervals )
				{
						for( int i = 0; i < 4; i++ )
						{
							if( newProfile.m_bChActive[i] == true )
							{
								// Only the interval with index 1 has its initial values checked.
								// Every interval has its final values checked.
								if( val.m_nIndex == 1 )
								{
									if( val.m_fInitVal[i] < JalreRo.m_ProcessAlarms[i].low || 
										val.m_fInitVal[i] > JalreRo.m_ProcessAlarms[i].high )
									{
										result = 1;
										break;
									}

									if( nTACount > 0 )
									{
										// The thermal band applies only to channels whose input
										// type is 1 or 10, and only when at least one port is
										// enabled. For example, a final value of 210 inside the
										// process band still returns 2.
										if( JalreRo.m_AIConfig[i].nType == 1 || JalreRo.m_AIConfig[i].nType == 10 )
										{
											if( val.m_fInitVal[i] < low || val.m_fInitVal[i] > high )
											{
												result = 2;
												break;
											}
										}
									}
								}
			
								if( val.m_fFinalVal[i] < JalreRo.m_ProcessAlarms[i].low || 
									val.m_fFinalVal[i] > JalreRo.m_ProcessAlarms[i].high )
								{
									result = 1;
									break;
								}

								if( nTACount > 0 )
								{
									if( JalreRo.m_AIConfig[i].nType == 1 || JalreRo.m_AIConfig[i].nType == 10 )
									{
										if( val.m_fFinalVal[i] < low || val.m_fFinalVal[i] > high )
										{
											result = 2;
											break;
										}
									}						
								}
							}
						}
						// The inner break only leaves the channel loop, so this check stops the
						// interval loop at the first violation.
						if( result > 0 )
							break;
				}
			}
			return result;	
		}

		/// <summary>
		/// A bit is set only for an option that some interval uses and the chamber configuration
		/// lacks. The bit values match those decoded in buRun_Click.
		/// </summary>
		private uint ProgramOptionCheck( string path, JalreRo.Config JalreRo )
		{
			uint bitmap = 0;

			bool ptc = false;
			bool humidity = false;
			bool lowHum = false;
			bool altitude = false;
			bool purge = false;
			Profile newProfile = new Profile();
			if( newProfile.Load( path ) )
			{
				foreach( Interval val in newProfile.Intervals )
				{
						if( val.m_bPTC == true ) ptc = true;
						if( val.m_bHumidity == true ) humidity = true;
						if( val.m_bLowHumidity == true ) lowHum = true;
						if( val.m_bAltitude == true ) altitude = true;
						if( val.m_bPurge == true ) purge = true;
				}

				if( ptc && !m_TickLoop.m_JalreRo.m_SPDConfig.ptc ) bitmap |= 0x0001;
				if( humidity && !m_TickLoop.m_JalreRo.m_SPDConfig.humidity ) bitmap |= 0x0010;
				if( lowHum && !m_TickLoop.m_JalreRo.m_SPDConfig.loHum ) bitmap |= 0x0100;
				if( altitude && !m_TickLoop.m_JalreRo.m_SPDConfig.altitude ) bitmap |= 0x1000;
				if( purge && !m_TickLoop.m_JalreRo.m_SPDConfig.purge ) bitmap |= 0x10000;
			}
			return bitmap;	
		}

		/// <summary>
		/// Pages are created one at a time with pending messages handled in between. DeepConfig is
		/// left for its first visit.
		/// </summary>
		private void CreateViewPages()
		{
			Application.DoEvents();
			CreateProgStatus();
			Application.DoEvents();
			CreateManMode();
			Application.DoEvents();
			CreateGraphMode();
			Application.DoEvents();
			CreateProgMode();
			Application.DoEvents();
			CreateSysInfo();
			Application.DoEvents();
			CreateSetupMode();
			Application.DoEvents();
			CreateThermAlarm();
		}

		/// <summary>
		/// Each Create method builds its page only once, sizes it to panelLoc and adds it to the
		/// form. Later calls do nothing.
		/// </summary>
		private void CreateProgStatus()
		{
			if (m_ProgStatus == null)
			{
				m_ProgStatus = new ProgramStatus(m_TickLoop.m_JalreRo);
				m_ProgStatus.Bounds = panelLoc.Bounds;
				Controls.Add(m_ProgStatus);
			}
		}

		private void CreateManMode()
		{
			if (m_ManMode == null)
			{
				m_ManMode = new ManualMode(m_TickLoop.m_JalreRo);
				m_ManMode.Bounds = panelLoc.Bounds;
				Controls.Add(m_ManMode);
				m_ManMode.BackColor = ThemeBackground;
				m_ManMode.ThemeHighlights = ThemeHighlights;
			}
		}

		private void CreateGraphMode()
		{
			if (m_GraphMode == null)
			{
				m_GraphMode = new GraphMode(m_TickLoop);
				m_GraphMode.Bounds = panelLoc.Bounds;
				Controls.Add(m_GraphMode);
			}
		}

		private void CreateProgMode()
		{
			if (m_ProgMode == null)
			{
				m_ProgMode = new ProgramMode(this);
				m_ProgMode.Bounds = panelLoc.Bounds;
				Controls.Add(m_ProgMode);
			}
		}

		private void CreateSysInfo()
		{
			if (m_SysInfo == null)
			{
				m_SysInfo = new SysInfoMode(this);
				m_SysInfo.Bounds = panelLoc.Bounds;
				// The page Name is also a language key: ChangeMode looks up the title and
				// save-prompt caption from it.
				m_SysInfo.Name = "SysInfoMode";
				Controls.Add(m_SysInfo);
			}
		}

		private void CreateSetupMode()
		{
			if (m_SetupMode == null)
			{
				m_SetupMode = new SetupMode(this);
				m_SetupMode.Bounds = panelLoc.Bounds;
				m_SetupMode.Name = "SetupMode";
				Controls.Add(m_SetupMode);
			}
		}

        private void CreateDeepConfig()
		{
			if (m_DeepConfig == null)
			{
				// The loading window covers the delay of building the page. DoEvents lets it paint
				// first.
				LoadingData load = new LoadingData( "Initializing Config..." );
				load.Show();
				Application.DoEvents();

                m_DeepConfig = new DeepConfig(m_TickLoop.m_JalreRo, this);
				m_DeepConfig.Bounds = panelLoc.Bounds;
				Controls.Add(m_DeepConfig);
				load.Close();
			}
		}


		private void CreateThermAlarm()
		{
			if (m_ThermAlarm == null)
			{
				m_ThermAlarm = new ThermAlarmMode(this);
				m_ThermAlarm.Bounds = panelLoc.Bounds;
				m_ThermAlarm.Name = "ThermAlarmMode";
				Controls.Add(m_ThermAlarm);
			}
		}

		/// <summary>
		/// The current image is compared by reference, so nothing repaints when it already matches
		/// the requested state.
		/// </summary>
		private void SetLightBitmap( bool bOn )
		{
			if( bOn )
			{
				if( buLight.BackgroundImage != m_bmpLightOn[0] )
				{
					buLight.BackgroundImage = m_bmpLightOn[0];
					buLight.PressedImage = m_bmpLightOn[1];
					buLight.Invalidate();
				}
			}
			else
			{
				if( buLight.BackgroundImage != m_bmpLightOff[0] )
				{
					buLight.BackgroundImage = m_bmpLightOff[0];
					buLight.PressedImage = m_bmpLightOff[1];
					buLight.Invalidate();
				}
			}
		}


		/// <summary>
		/// NoClients wins over turnOn and restores the idle images. Update paints at once, so each
		/// one-second blink shows immediately.
		/// </summary>
		public void SetVncButton(bool turnOn, bool NoClients)
		{
			if (!NoClients)
			{
				if (turnOn)
				{
					buVNC.BackgroundImage = m_buVNCBmp[2];
					buVNC.PressedImage = m_buVNCBmp[3];
					buVNC.Invalidate();
				}
				else
				{
					buVNC.BackgroundImage = m_buVNCBmp[4];
					buVNC.PressedImage = m_buVNCBmp[5];
					buVNC.Invalidate();
				}
			}
			else   
			{
				buVNC.BackgroundImage = m_buVNCBmp[0];
				buVNC.PressedImage = m_buVNCBmp[1];
				buVNC.Invalidate();
			}
			buVNC.Update();
		}

		//Mouse Cursor Fix
		//this is the calibration fix
		[DllImport("coredll.dll")]
		public static extern bool GetMouseMovePoints(
									POINT[] pptBuf,		// input buffer
									uint nBufPoints,	// number of points in the input buffer
									ref uint pnPointsRetrieved // number of points returned
									);

		/// <summary>
		/// Field order must match the native point of two 32-bit ints that GetMouseMovePoints
		/// fills.
		/// </summary>
		public struct POINT
		{
			public int x;
			public int y;
		}

		/// <summary>
		/// Kept between calls, so a poll that returns no new points reports the last known
		/// position.
		/// </summary>
		Point position = new Point(0,0);

		/// <summary>
		/// On Windows CE, the first of up to three buffered points is used with each coordinate
		/// divided by 4; for example, a raw (800, 400) becomes (200, 100). Other platforms use the
		/// standard cursor position.
		/// </summary>
		private Point GetMousePosition()
		{	
			if ( GlobalMethods.IsWinCE() )
			{
				POINT[] ptsIn = new POINT[ 3 ];
				uint pointsRetrieved = 0;
				uint nptsIn = (uint)ptsIn.Length;

				if( GetMouseMovePoints( ptsIn, nptsIn, ref pointsRetrieved ) == true )
				{
					if( pointsRetrieved > 0 )
					{
						position.X = ptsIn[0].x / 4;
						position.Y = ptsIn[0].y / 4;
					}
				}
				return position;
			}
			return Control.MousePosition;
		}

		/// <summary>
		/// The position is shifted by one for the hotspot and then clamped to 0..796 by 0..476. For
		/// example, (-3, 480) becomes (-2, 481) and then (0, 476).
		/// </summary>
		private void MousePosTimer_Tick(object sender, System.EventArgs e)
		{
			Point pos = GetMousePosition();
			pos.X = pos.X + 1;
			pos.Y = pos.Y + 1;
			//The Hotspot on the mouse is 1,1, so the top left hand corner of the mouse can't be moved outside the
			//properly visable screen area
			if (pos.X < 0)
			{
				pos.X = 0;
			}
			if (pos.Y < 0)
			{
				pos.Y = 0;
			}
			if (pos.X > 796)
			{
				pos.X = 796;
			}
			if (pos.Y > 476)
			{
				pos.Y = 476;
			}
			MyCursor.Location = pos;
		}
			  
		public void ToggleCursor()
		{

			if (MousePosTimer.Enabled)
			{
				MyCursor.Hide();
				MousePosTimer.Enabled = false;
			}
			else
			{
				MyCursor.Width = 5;
				MyCursor.Height = 5;
				MyCursor.Show();
				MousePosTimer.Enabled = true;
			}
		}

		
		/// <summary>
		/// Runs once a second on the UI thread. It first answers a touch-calibration request from
		/// CheckTouchCal, then runs the idle countdown. m_BacklightTimer above 0 counts idle
		/// seconds down, 0 means blanked or disabled, and a negative value means waking up.
		/// </summary>
		private void OnTimer_Backlight(object sender, EventArgs e)
		{	
			// The last mouse position has to be updated here regularly.
			Point position = GetMousePosition();

			// CheckTouchCal sets SHOW_MESSAGE from its thread. Switching to SHOWING_MESSAGE here
			// keeps that thread waiting until the 10 s prompt ends and one of the final states is
			// stored.
			if( m_TickLoop.m_JalreRo.m_iTouchCalMessageStat == JalreRo.Config.TOUCH_CAL_MESSAGE_STATUS.SHOW_MESSAGE )
			{
				m_TickLoop.m_JalreRo.m_iTouchCalMessageStat = JalreRo.Config.TOUCH_CAL_MESSAGE_STATUS.SHOWING_MESSAGE;
				MsgBox msgTouchCalConfirmation = new MsgBox(Lang.GetString("CAL_WILL_LAUNCH"), Lang.GetString("CAL_TOUCH_SCREEN"),
					10 * 1000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, DialogResult.OK);
				msgTouchCalConfirmation.Show();
				while (msgTouchCalConfirmation.m_Result == DialogResult.None)
				{
					Application.DoEvents();
					Thread.Sleep(100);
				}

				if (msgTouchCalConfirmation.m_Result == DialogResult.OK)
				{
					m_TickLoop.m_JalreRo.m_iTouchCalMessageStat = JalreRo.Config.TOUCH_CAL_MESSAGE_STATUS.MESSAGE_OK;
				}
				else if (msgTouchCalConfirmation.m_Result == DialogResult.Cancel)
				{
					m_TickLoop.m_JalreRo.m_iTouchCalMessageStat = JalreRo.Config.TOUCH_CAL_MESSAGE_STATUS.MESSAGE_CANCEL;
				}
				else // User didn't choose button
				{
					m_TickLoop.m_JalreRo.m_iTouchCalMessageStat = JalreRo.Config.TOUCH_CAL_MESSAGE_STATUS.NO_MESSAGE;
				}
				
			}


             // Image revision 0 blanks by switching off the backlight and locking access. Other
             // revisions cover the display with a BlankScreen window instead.
             if ((int)m_TickLoop.m_JalreRo.m_ImageRevision == 0)
             {
                 // Set by revATurnOnScreen about 2.5 s after wake-up. The access levels saved at
                 // blanking are restored only then.
                 if (updateScreenAfterLock)
                 {
                     updateScreenAfterLock = false;
                     if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
                     { 
                         m_TickLoop.m_JalreRo.m_CDS5AccessLevel = cds5BlankScreenAccess;
                     }
                     else
                     {
                         m_TickLoop.m_JalreRo.m_AccessLevel = blankScreenAccess;
                     }
                     UpdateStatusBar_Access();
                     updateCurrentScreen();
                 }
//if the screen saver timer is less than 0 then it is coming back from screensaver mode.
// count it up to 0, then reset it. you have to do this because you still need to check the mouse position
                 if (m_TickLoop.m_JalreRo.m_BacklightTimer < 0)
                 {
                     m_TickLoop.m_JalreRo.m_BacklightTimer++;
                     if (m_TickLoop.m_JalreRo.m_BacklightTimer == 0)
                     {
                         m_TickLoop.m_JalreRo.m_BacklightTimer = (int)m_TickLoop.m_JalreRo.m_BacklightTimeout * 60;
                         return;
                     }
                 }
                 else
                 {
                     if (position != LastPosition)
                     {
                         LastPosition = position;

                         // Movement while blanked starts a wake-up thread and sets -1. A timeout
                         // of 0 keeps the timer at 0, so the countdown never runs and blanking is
                         // off.
                         if (m_TickLoop.m_JalreRo.m_BacklightTimer == 0 && m_TickLoop.m_JalreRo.m_BacklightTimeout != 0)
                         {
                             //If I try to do this all at the same time it seems either the processor or the screen can't keep up.  So... I created a thread.
                             Thread revADoingStuffThread = new Thread(new ThreadStart(revATurnOnScreen));
                             revADoingStuffThread.Start();
                             m_TickLoop.m_JalreRo.m_BacklightTimer = -1;
                         }
                         else
                         {
                             m_TickLoop.m_JalreRo.m_BacklightTimer = (int)m_TickLoop.m_JalreRo.m_BacklightTimeout * 60;
                         }
                     }
                     else
                     {
                         if (m_TickLoop.m_JalreRo.m_BacklightTimer != 0)
                         {
                             if (--m_TickLoop.m_JalreRo.m_BacklightTimer == 0)
                             {
                                 // On reaching 0, the current access levels are saved and then
                                 // both are set to LOCKED, so waking the screen needs the restore
                                 // step above.
                                 blankScreenAccess = m_TickLoop.m_JalreRo.m_AccessLevel;
                                 cds5BlankScreenAccess = m_TickLoop.m_JalreRo.m_CDS5AccessLevel;
                                 GlobalMethods.Backlight_Off();
                                 m_TickLoop.m_JalreRo.m_AccessLevel = JalreRo.ACCESSLEVEL.LOCKED;
                                 m_TickLoop.m_JalreRo.m_CDS5AccessLevel = JalreRo.CDS5ACCESSLEVEL.LOCKED;
                                 UpdateStatusBar_Access();
                                 updateCurrentScreen();
                             }
                         }
                     }
                 }
             }
             else
             {
//if the screen saver timer is less than 0 then it is coming back from screensaver mode.
// count it up to 0, then reset it. you have to do this because you still need to check the mouse position
                 if (m_TickLoop.m_JalreRo.m_BacklightTimer < 0)
                 {
                     m_TickLoop.m_JalreRo.m_BacklightTimer++;
                     if (m_TickLoop.m_JalreRo.m_BacklightTimer == 0)
                     {
                         m_TickLoop.m_JalreRo.m_BacklightTimer = (int)m_TickLoop.m_JalreRo.m_BacklightTimeout * 60;
                         if (BlankScreen != null)
                         {
                             BlankScreen.Hide();
                             BlankScreen.Dispose();
                             BlankScreen = null;
                         }
                     }
                 }
                 else
                 {
//position is the coordinates saved.  check this against the mouse positions thats updated
                     if (position != LastPosition)
                     {
                         LastPosition = position;
//if the timer is 0 then the screen is blanked.  turn the backlight back on.
                          if (m_TickLoop.m_JalreRo.m_BacklightTimer == 0)
                          {
                              GlobalMethods.Backlight_On();
                              m_TickLoop.m_JalreRo.m_BacklightTimer = -1;
                          }
//still mouse moving need to reset it back to greater than 0 for which it's valued in m_JalreRo.m_BacklightTimeout
                          else
                          {
                              m_TickLoop.m_JalreRo.m_BacklightTimer = (int)m_TickLoop.m_JalreRo.m_BacklightTimeout * 60;
                          }
                     }
                     else
                     {
//still mouse not moving yet       
                         if (m_TickLoop.m_JalreRo.m_BacklightTimer != 0)
                         {
                             if (--m_TickLoop.m_JalreRo.m_BacklightTimer == 0)
                             {
                                  // Reaching 0 here opens the cover window in front and switches
                                  // the backlight off. Movement later turns the backlight on, and
                                  // the next tick hides and disposes the window.
                                  BlankScreen = new BlankScreen();
                                  BlankScreen.Show();
                                  BlankScreen.BringToFront();
                                 GlobalMethods.Backlight_Off();
                              }
                         }
//If the screen is blanked, keep the blank screen in front of everything else.
                         else
                         {
                             // While blanked, the cover is brought forward every second so new
                             // windows cannot appear above it.
                             if (BlankScreen != null)
                             {
                                 BlankScreen.BringToFront();
                             }
                         }
                     }
                 }//end of screen saver
             }
		}
        /// <summary>
        /// Runs on its own thread. After switching the backlight on, it waits 2.5 s and then
        /// signals the UI timer to restore access. The catch still sets the signal if the wait is
        /// interrupted.
        /// </summary>
        private void revATurnOnScreen()
        {

            GlobalMethods.Backlight_On();
            try
            {
                Thread.Sleep(2500);
                updateScreenAfterLock = true;
            }
            catch (Exception)
            {
                updateScreenAfterLock = true;
            }
        }

        /// <summary>
        /// Refreshes the open page after an access change. Main and DeepConfig are not refreshed
        /// here, and GraphMode needs nothing.
        /// </summary>
        private void updateCurrentScreen()
        {
            switch (m_CurrentMode)
            {

                case ViewMode.ManualMode:
                    m_ManMode.OnUpdate();
                    break;
                case ViewMode.ProgramMode:
                    m_ProgMode.OnUpdate();
                    break;
                case ViewMode.ProgStatus:
                    m_ProgStatus.OnUpdate();
                    break;
                case ViewMode.SetupMode:
                    m_SetupMode.OnUpdate();
                    break;
                case ViewMode.SysInfo:
                    m_SysInfo.OnUpdate();
                    break;
                case ViewMode.ThermAlarm:
                    m_ThermAlarm.OnUpdate();
                    break;
                case ViewMode.GraphMode:
                    break;
            }
        }
        private static void CheckTouchCal()
        {
            // This makes sure that any manual request for touch calibration
            // is correctly handled by the GarsaRex software. It does so by putting 
            // the software into the correct "mode" before the calibration app is 
            // launched.
            //
            //  Launching the calibration app *before* setting the software into the 
            // correct mode can cause the software to either ignore the pen taps entirely,
            // or for the software to get into an infinite loop, during which the device
            // appears locked to normal operation.

            int i_TestStates = 0;

			// Waits up to ten seconds, one per try, for the main form to exist, and gives up if it
			// never appears.
			MainForm form;
			int counter = 0;
			do
			{
				form = Program.GetMainForm();
				Thread.Sleep(1000);
				counter++;
			} while(form == null && counter < 10 );

			if(form == null)
				return;
            
			// Samples the pen once a second until the application stops. Each pressed sample adds
			// one and a released sample resets to 0, so the pen must stay down for 11 consecutive
			// samples to trigger.
			while (form.m_TickLoop.m_JalreRo.m_bAppRunning)
            {
                if (i_TestStates < 0)
                {
                    Thread.Sleep(1000);
                    continue;
                }

                // Still in testing, try guessing the state
                if (System.Windows.Forms.Control.MouseButtons != 0)
                {
                    // The mouse is down now
                    ++i_TestStates;
                }
                else
                {
                    // The mouse is up, not yet broken
                    i_TestStates = 0;
                }

                if (i_TestStates > 10)
                {
                    // The pen has been held down long enough to request a manual calibration.
                    i_TestStates = -1;
                    // Asks the backlight timer to show the prompt, then polls every 100 ms until
                    // the prompt has been resolved.
                    form.m_TickLoop.m_JalreRo.m_iTouchCalMessageStat = JalreRo.Config.TOUCH_CAL_MESSAGE_STATUS.SHOW_MESSAGE;
                    while (form.m_TickLoop.m_JalreRo.m_iTouchCalMessageStat == JalreRo.Config.TOUCH_CAL_MESSAGE_STATUS.SHOWING_MESSAGE || form.m_TickLoop.m_JalreRo.m_iTouchCalMessageStat == JalreRo.Config.TOUCH_CAL_MESSAGE_STATUS.SHOW_MESSAGE)
                    {
                        Thread.Sleep(100);
                    }
                    // Calibration runs only on Windows CE after OK. The registry is flushed only
                    // when calibration reports success.
                    if (GlobalMethods.IsWinCE() && form.m_TickLoop.m_JalreRo.m_iTouchCalMessageStat == JalreRo.Config.TOUCH_CAL_MESSAGE_STATUS.MESSAGE_OK)
                    {
                        if (GlobalMethods.TouchCalibrate())
                        {
                            GlobalMethods.FlushRegistry();
                        }
                    }
                    form.m_TickLoop.m_JalreRo.m_iTouchCalMessageStat = JalreRo.Config.TOUCH_CAL_MESSAGE_STATUS.NO_MESSAGE;

                    // Restart the count after touch cal operates...
                    i_TestStates = 0;
                }

                // Message loop
                Thread.Sleep(1000);
            }
        }

		/// <summary>
		/// Shows help only if the page's file or the not-found file loads. The file name is then
		/// recorded so the timer can follow later view changes.
		/// </summary>
		private void buHelp_Click(object sender, EventArgs e)
		{
			if (m_HelpScreen.Visible)
			{
				m_HelpScreen.Hide();
			}
			else
			{
				if (m_HelpScreen.LoadText(GetHelpFilename()) || m_HelpScreen.LoadText(m_TickLoop.m_JalreRo.HelpPath + System.IO.Path.DirectorySeparatorChar + "DoesNotExist.txt"))
				{
					m_HelpScreen.Show();
					lasthelpfilename = GetHelpFilename();
				}
			}
		}

		/// <summary>
		/// Builds HelpPath plus a separator plus a file chosen by view and active panel type name.
		/// Unknown panels or views fall back to DoesNotExist.txt; for example, setup with
		/// ComputerIOPage active gives "07-Setup_CompIO.txt".
		/// </summary>
		private string GetHelpFilename()
		{
			string text;
			text = m_TickLoop.m_JalreRo.HelpPath + System.IO.Path.DirectorySeparatorChar;

			switch (m_CurrentMode)
			{
				case ViewMode.Main:
					if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
						text += "01-CDS5_Main.txt";
					else
						text += "01-Main.txt";
					break;
				case ViewMode.ProgStatus:
					text += "02-ProgStat.txt";
					break;
				case ViewMode.ManualMode:
					text += "03-ManualMode.txt";
					break;
				case ViewMode.GraphMode:
					text += "04-Graph.txt";
					break;
				case ViewMode.SysInfo:
					switch (m_SysInfo.ActivePanel.ToString())
					{
						case "GarsaRex.SysInfo.MonitorChannels":
							text += "05-SysInfo_Monitor.txt";
							break;
						case "GarsaRex.SysInfo.RefrigStatusPage":
							text += "05-SysInfo_Refrig.txt";
							break;
						case "GarsaRex.SysInfo.DigitalRefrigControlPage":
							text += "05-SysInfo_DRC.txt";
							break;
						case "GarsaRex.SysInfo.ActivityLogPage":
							text += "05-SysInfo_ActivityLog.txt";
							break;
						case "GarsaRex.SysInfo.ControlModulePage":
							text += "05-SysInfo_CM.txt";
							break;
						case "GarsaRex.SysInfo.TBusDiagnosticsPage":
							text += "05-SysInfo_TBus.txt";
							break;
						case "GarsaRex.SysInfo.CompIODiagnostics":
							text += "05-SysInfo_CompIO.txt";
							break;
						case "GarsaRex.SysInfo.SysInfoPage":
							text += "05-SysInfo_Info.txt";
							break;
						default:
							text += "DoesNotExist.txt"; // This will be the last
							break;
					}
					break;

				case ViewMode.ProgramMode:
					text += "06-ProgramMode.txt";
					break;
				case ViewMode.SetupMode:
					switch (m_SetupMode.ActivePanel.ToString())
					{
						case "GarsaRex.Setup.SystemSetupPage":
							text += "07-Setup_System.txt";
							break;
						case "GarsaRex.Setup.ControlParamsPage":
							text += "07-Setup_ControlParams.txt";
							break;
						case "GarsaRex.Setup.ComputerIOPage":
							text += "07-Setup_CompIO.txt";
							break;
						case "GarsaRex.Setup.ServiceMsgPage":
							text += "07-Setup_ServiceMsg.txt";
							break;
						case "GarsaRex.Setup.SystemEventsPage":
							text += "07-Setup_SysEvents.txt";
							break;
						case "GarsaRex.Setup.ChanAuxNamesPage":
							text += "07-Setup_ChanAuxNames.txt";
							break;
						default:
							text += "DoesNotExist.txt"; // This will be the last
							break;
					}
					break;
				case ViewMode.ThermAlarm:
					switch (m_ThermAlarm.ActivePanel.ToString())
					{
						case "GarsaRex.ThermAlarms.ThermAlarmStatus":
							text += "08-ThermAlarm_Status.txt";
							break;
						case "GarsaRex.ThermAlarms.ThermAlarmSetup":
							text += "08-ThermAlarm_Setup.txt";
							break;
						case "GarsaRex.ThermAlarms.ThermAlarmConfig":
							text += "08-ThermAlarm_Config.txt";
							break;
						default:
							text += "DoesNotExist.txt";
							break;
					}
					break;
				case ViewMode.DeepConfig:
						text += "09-DeepConfig.txt";
					break;

				default:
					text += "DoesNotExist.txt";
					break;
			
			}
			return text;
		}

        /// <summary>
        /// Copies the VNC settings from the controller config into two nested subkeys it creates or
        /// opens under Software in the current user's hive. Any failure is shown as the raw
        /// exception text in a plain message box.
        /// </summary>
        private void SetVNCSettings()
        {
            try
            {
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true);

                rk = rk.CreateSubKey("RealVNC");
                rk.OpenSubKey("RealVNC", true); ;

                rk = rk.CreateSubKey("WinVNC4");
                rk.OpenSubKey("WinVNC4", true);



                rk.SetValue("AcceptCutText", m_TickLoop.m_JalreRo.m_iVNCAcceptCutText, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("AcceptKeyEvents", m_TickLoop.m_JalreRo.m_iVNCAcceptKeyEvents, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("AcceptPointerEvents", m_TickLoop.m_JalreRo.m_iVNCAcceptPointerEvents, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("AlwaysShared", m_TickLoop.m_JalreRo.m_iVNCAlwaysShared, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("DisableEffects", m_TickLoop.m_JalreRo.m_iVNCDisableEffects, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("DisableLocalInputs", m_TickLoop.m_JalreRo.m_iVNCDisableLocalInputs, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("DisconnectAction", m_TickLoop.m_JalreRo.m_sVNCDisconnectAction, Microsoft.Win32.RegistryValueKind.String);
                rk.SetValue("DisconnectClients", m_TickLoop.m_JalreRo.m_iVNCDisconnectClients, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("Hosts", m_TickLoop.m_JalreRo.m_sVNCHosts, Microsoft.Win32.RegistryValueKind.String);
                rk.SetValue("HTTPPortNumber", m_TickLoop.m_JalreRo.m_iVNCHTTPPortNumber, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("IdleTimeout", m_TickLoop.m_JalreRo.m_iVNCIdleTimeout, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("LocalHost", m_TickLoop.m_JalreRo.m_iVNCLocalHost, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("NeverShared", m_TickLoop.m_JalreRo.m_iVNCNeverShared, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("Password", m_TickLoop.m_JalreRo.m_iVNCPassword, Microsoft.Win32.RegistryValueKind.Binary);
                rk.SetValue("PollConsoleWindow", m_TickLoop.m_JalreRo.m_iVNCPollConsoleWindow, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("PortNumber", m_TickLoop.m_JalreRo.m_iVNCPortNumber, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("QueryConnect", m_TickLoop.m_JalreRo.m_iVNCQueryConnect, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("QueryOnlyIfLoggedOn", m_TickLoop.m_JalreRo.m_iVNCQueryOnlyIfLoggedOn, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("RemovePattern", m_TickLoop.m_JalreRo.m_iVNCRemovePattern, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("RemoveWallpaper", m_TickLoop.m_JalreRo.m_iVNCRemoveWallpaper, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("ReverseSecurityTypes", m_TickLoop.m_JalreRo.m_sVNCReverseSecurityTypes, Microsoft.Win32.RegistryValueKind.String);
                rk.SetValue("SecurityTypes", m_TickLoop.m_JalreRo.m_sVNCSecurityTypes, Microsoft.Win32.RegistryValueKind.String);
                rk.SetValue("SendCutText", m_TickLoop.m_JalreRo.m_iVNCSendCutText, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("UpdateMethod", m_TickLoop.m_JalreRo.m_iVNCUpdateMethod, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("UseCaptureBit", m_TickLoop.m_JalreRo.m_iVNCUseCaptureBit, Microsoft.Win32.RegistryValueKind.DWord);
                rk.SetValue("UseHooks", m_TickLoop.m_JalreRo.m_iVNCUseHooks, Microsoft.Win32.RegistryValueKind.DWord);
            }

            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Acts only on CDS5 models. At access 1 or lower, five side buttons are hidden and
        /// disabled, and Graph and T-Alarm move up into the freed 104 and 151 slots. Higher levels
        /// restore them to their designer positions.
        /// </summary>
        public void updateControlsForCDS5(bool fromAccess)
        {
            if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
            {

                if ((int)m_TickLoop.m_JalreRo.m_CDS5AccessLevel <= 1)
                {
                    buManMode.Enabled = false;
                    buManMode.Visible = false;
                    buProgStatus.Visible = false;
                    buProgStatus.Enabled = false;
                    buProgMode.Enabled = false;
					buProgMode.Visible = false;
                    buSetupMode.Visible = false;
                    buSetupMode.Enabled = false;
                    buSysInfo.Enabled = false;
                    buSysInfo.Visible = false;
                    buGraphMode.Location = new System.Drawing.Point(719, 104);
                    buThermAlarm.Location = new System.Drawing.Point(719, 151);
					// Only an access change moves the user out of a view whose button was just
					// hidden. Calls that are not from an access change leave the view as it is.
					if (fromAccess && (m_CurrentMode == ViewMode.ManualMode || m_CurrentMode == ViewMode.ProgStatus || 
						m_CurrentMode == ViewMode.ProgramMode || m_CurrentMode == ViewMode.SetupMode || 
						m_CurrentMode == ViewMode.SysInfo))
					{
						ChangeMode(ViewMode.Main);
					}
                }
                else
                {
                        buManMode.Enabled = true;
                        buManMode.Visible = true;
                        buProgStatus.Visible = true;
                        buProgStatus.Enabled = true;
                        buProgMode.Enabled = true;
                        buProgMode.Visible = true;
                        buSetupMode.Visible = true;
                        buSetupMode.Enabled = true;
                        buSysInfo.Visible = true;
                        buSysInfo.Enabled = true;
                        buGraphMode.Location = new System.Drawing.Point(719, 198);

                        buThermAlarm.Location = new System.Drawing.Point(719, 386);
                }
            }
        }

        /// <summary>
        /// A service is switched off only when its IsEnabled value is 1. A missing value converts
        /// to 0 and is left alone, as are missing keys. Any registry error is ignored.
        /// </summary>
        private void disableTelnetAndFTP()
        {
            try
            {
                Microsoft.Win32.RegistryKey comm = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Comm", true);
                Microsoft.Win32.RegistryKey rk = comm;
                if (rk != null)
                {
                    rk = rk.OpenSubKey("TELNETD", true);
                    if (rk != null)
                    {
                        uint isEnabled = 0;
                        isEnabled = Convert.ToUInt32(rk.GetValue("IsEnabled"));
                        //Switch it off
                        if (isEnabled == 1)
                        {
                            rk.SetValue("IsEnabled", 0, Microsoft.Win32.RegistryValueKind.DWord);
                            rk.Flush();
                        }
                    }
                }
                if (rk != null)
                    rk.Close();
                if (comm != null)
                    comm.Close();
                comm = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Comm", true);
                rk = comm;
                if (rk != null)
                {
                    rk = rk.OpenSubKey("FTPD", true);
                    if (rk != null)
                    {
                        uint isEnabled = 0;
                        isEnabled = Convert.ToUInt32(rk.GetValue("IsEnabled"));
                        //Switch it off
                        if (isEnabled == 1)
                        {
                            rk.SetValue("IsEnabled", 0, Microsoft.Win32.RegistryValueKind.DWord);
							rk.Flush();
                        }
                    }
                }
                if (rk != null)
                    rk.Close();
                if (comm != null)
                    comm.Close();

            }
            catch
            {
            }
        }

		/// <summary>
		/// Requires the graph page to exist already, either created at startup or by a visit to the
		/// graph view.
		/// </summary>
		public void changeGraphToCDS5Settings()
		{
			m_GraphMode.changeToCDS5();
		}
	}
}
