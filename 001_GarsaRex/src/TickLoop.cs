/*
 * Runs a timed control loop: Exec opens the bus link, starts the display and buzzer, then
 * repeatedly measures how long each pass took, adjusts its sleep so passes average a fixed period,
 * checks for device updates and calls Tick until m_KillLoop is signaled. The pass-through
 * properties read and write request flags held on the CMInterface instance, so other code can ask
 * for bus actions that later passes pick up. Separately, a 100 ms timer calls ProgramTick, which
 * runs the program executor once per wall-clock second, or on every timer tick while the current
 * interval's seconds-left count is negative. ProgramTick does nothing until Exec has created
 * m_ProgramExecute.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

public partial class TickLoop
{
    public GarsaRex.HeadsUpDisplay m_HUD;
    public int m_setpointChange;
    ///////////////////////////////////////////////////////////////////////////
    // program constants
    //
    // max value for a throttler
    private const float MAXTHROTTLE = 100.0f;

    private const int OPEN_INPUT = 1000;  // open input channel value

    // Hardware
    private int m_iSol = 0;
    //
    //////////////////////////////////////////////////////////////////////////

    private bool m_bConvertChanRunning = false;
    public GarsaRex.DataLogger DataLog;

    private uint m_nVNCTimer = 0;

    // TBus for CM
    public int m_nTBusUpdateCount = 0;
    public bool m_bTBusUpdateSuccess = false;
    public List<string> currentVNCClients = new List<string>();
    public ManualResetEvent m_KillLoop = null; // handle when there is a tBus error to kill the tick loop.

    public float m_fAvgTick = 0.0f;
    public float m_fAllAvg = 0.0f;
    public bool m_bResetAvg = false;
    public float m_fAllTotal = 0.0f;
    public int m_nMinDiff = 0, m_nMaxDiff = 0;
    public uint m_nMaxNumTBusUpdateRetries = 3;
    /// <summary>
    /// Sleep in milliseconds between passes; Exec starts its controller from this value and
    /// overwrites it every 32 passes.
    /// </summary>
    public int m_iDelay = 20;
    /// <summary>
    /// These start at sentinels so the first measured pass always replaces them; a tick value of -1
    /// means no pass has been recorded yet.
    /// </summary>
    public int m_nTotalMaxDiff = -100000;
    public int m_nTotalMinDiff = 1000000;
    public int m_nTotalMaxTick = -1;
    public int m_nTotalMinTick = -1;
    public int m_nMaxTick = -1;
    public int m_nMinTick = -1;

    private int m_iOpModeInputDelay = 5;
    private short m_iCalAOIdx = 1;

    public bool pumpcount = false;
    public bool pumpover = false;          // (02-14-18) IDU Inline Pump can only run 8-mins
    public int stop_start = 0;       // (04-03-18) returned from Precise to tell apc_10 not to start after pump_down shutdown. 
    public bool pressure_stop = false;
    public bool pumpdown = false;
    public bool pressure_stop_start = false;
    public int pumpdownPlace = -1;
    public int tripcountref = 0;
    public bool hptrip = false;

    public int tripCountTimer = 0;
    public int run_count = 0;
    public int rfg_count = 40;

    ///////////////////////////////////////////////////////
    // CM Set up
    [DllImport("iphlpapi.dll", SetLastError = true)]
    static extern uint GetTcpTable(IntPtr pTcpTable, ref int dwOutBufLen, bool sort);


    /// <summary>
    /// Used only by ProgramTick to detect a change of wall-clock second; Exec declares its own int
    /// lastTime that hides this field.
    /// </summary>
    DateTime lastTime = DateTime.Now;

    private CMInterface m_TBus;
    public CMInterface TBus
    {
        get { return m_TBus; }
    }


    public bool SendReset
    {
        // Each of these properties reads or writes a field on m_TBus directly; the constructor
        // creates m_TBus, so it is not null once construction has finished.
        get { return m_TBus.m_bSendReset; }
        set { m_TBus.m_bSendReset = value; }
    }
    public bool SendDigitalOut
    {
        get { return m_TBus.m_bSendDigitalOut; }
        set { m_TBus.m_bSendDigitalOut = value; }
    }
    public bool SendDigitalIn
    {
        get { return m_TBus.m_bSendDigitalIn; }
        set { m_TBus.m_bSendDigitalIn = value; }
    }
    public bool SendAICalData
    {
        get { return m_TBus.m_bSendAICalData; }
        set { m_TBus.m_bSendAICalData = value; }
    }
    public bool SendAOCalData
    {
        get { return m_TBus.m_bSendAOCalData; }
        set { m_TBus.m_bSendAOCalData = value; }
    }
    public bool SendCalCancel
    {
        get { return m_TBus.m_bSendCalCancel; }
        set { m_TBus.m_bSendCalCancel = value; }
    }
    public bool SendAnalogOut
    {
        get { return m_TBus.m_bSendAnalogOut; }
        set { m_TBus.m_bSendAnalogOut = value; }
    }
    public bool SendAnalogIn
    {
        get { return m_TBus.m_bSendAnalogIn; }
        set { m_TBus.m_bSendAnalogIn = value; }
    }
    public bool SendAOInitCal
    {
        get { return m_TBus.m_bSendAOInitCal; }
        set { m_TBus.m_bSendAOInitCal = value; }
    }
    public bool SendThermAlarm
    {
        get { return m_TBus.m_bSendThermAlarm; }
        set { m_TBus.m_bSendThermAlarm = value; }
    }
    public bool SendThermAlarmCal
    {
        get { return m_TBus.m_bSendThermAlarmCal; }
        set { m_TBus.m_bSendThermAlarmCal = value; }
    }
    public bool SendAnalogAlarmCal
    {
        get { return m_TBus.m_bSendAnalogAlarmCal; }
        set { m_TBus.m_bSendAnalogAlarmCal = value; }
    }
    public bool SendHUDOptions
    {
        // Write-only; the value is kept in m_bSendHUDOptions, which starts as true.
        set { m_bSendHUDOptions = value; }
    }
    public bool LoadTADefaults
    {
        get { return m_TBus.m_bLoadTADefaults; }
        set { m_TBus.m_bLoadTADefaults = value; }
    }
    public bool MuteTA
    {
        get { return m_TBus.m_bMuteTA; }
        set { m_TBus.m_bMuteTA = value; }
    }
    public bool ResetTA
    {
        get { return m_TBus.m_bResetTA; }
        set { m_TBus.m_bResetTA = value; }
    }
    public bool SendEAConfig
    {
        get { return m_TBus.m_bSendEAConfig; }
        set { m_TBus.m_bSendEAConfig = value; }
    }
    public bool GetTAData
    {
        get { return m_TBus.m_bGetTAData; }
        set { m_TBus.m_bGetTAData = value; }
    }
    public bool GetCMData
    {
        get { return m_TBus.m_bGetCMData; }
        set { m_TBus.m_bGetCMData = value; }
    }



    ////////////////////////////////////
    // jalreRo (XATSS)
    //
    // this is the CM global data space
    public JalreRo.Config m_JalreRo = new JalreRo.Config();
   
    public GarsaRex.Programming.ProgramExecute m_ProgramExecute;

    public ManualResetEvent SendAICalDataEvent = new ManualResetEvent(false);
    public ManualResetEvent SendAOCalDataEvent = new ManualResetEvent(false);
    public ManualResetEvent ResetCMForUpdate = new ManualResetEvent(false);
    public ManualResetEvent UpdateCM = new ManualResetEvent(false);
    public ManualResetEvent DoneUpdatingCM = new ManualResetEvent(false);
    public ManualResetEvent ResetTAForUpdate = new ManualResetEvent(false);
    public ManualResetEvent UpdateTA = new ManualResetEvent(false);
    public ManualResetEvent DoneUpdatingTA = new ManualResetEvent(false);
    public ManualResetEvent ResetCM3200ForUpdate = new ManualResetEvent(false);
    public ManualResetEvent UpdateCM3200 = new ManualResetEvent(false);
    public ManualResetEvent DoneUpdatingCM3200 = new ManualResetEvent(false);
    public ManualResetEvent WaitingForCMReset = new ManualResetEvent(false);
    public String m_strUpdatePath = "";
    public String m_strUpdateFile = "";
    public ManualResetEvent SendThermAlarmCalEvent = new ManualResetEvent(false);
    public ManualResetEvent SendAnalogAlarmCalEvent = new ManualResetEvent(false);
    public int m_iUpdateFailed = 0;
    public bool m_bClearConfigOnUpdate = true;

    bool m_bSendHUDOptions = true;

    public ManualResetEvent GetTADataEvent = new ManualResetEvent(false);
    public ManualResetEvent GetCMDataEvent = new ManualResetEvent(false);


    // TBus and unit defs
    public const uint MIN_HS_CPSR_TIMEOUT_VRSN    = 0x00010600;
    public const uint MIN_EXTENDED_OUTPUT_VRSN    = 0x00020A00;
    public const uint MIN_EXT_INPUT_VRSN          = 0x00020F00;
    public const uint MIN_CM2_GET_PROCESSOR       = 0x00021800;
    public const uint MIN_VIB_CM_GET_PROCESSOR    = 0x00030800;


    /////////////////            
    // XDCR...
    const byte XDCR_OK        = 0; //normal mode
    const byte XDCR_TRIP      = 1;  //compressor trip - hard shut down with minimum off time
    const byte XDCR_TRIPDLY   = 2;   //compressor trip - hard shut down with minium off time and trip count timer
    //
    ///////////////////////////////

    int xatss_delay = JalreRo.Config.XATSS_DELAY_TIME;

    ///////////////////////////////
    // buzzer
    public GarsaRex.BuzzerService m_Buzzer = new GarsaRex.BuzzerService();
    //
    ///////////////////////////////

    public TickLoop()
    {
        // DataLog and the HUD get the shared config object by ref, so they work on the same
        // m_JalreRo that the loop and the program executor use.
        DataLog = new GarsaRex.DataLogger(ref m_JalreRo);
        m_TBus = new CMInterface();
        m_HUD = new GarsaRex.HeadsUpDisplay(ref m_JalreRo);

        // The timer is enabled here, before Exec runs, and ProgramTick skips its work while
        // m_ProgramExecute is still null.
        programExecuteTimer.Interval = 100;
        programExecuteTimer.Tick += new EventHandler(ProgramTick);
        programExecuteTimer.Enabled = true;
    }

    // ON/OFF DELAY
    bool OnDelay(byte cm, byte xdcr)
    {
        // True when the refrigeration on-delay for this cm is nonzero, or when the compressor
        // on-delay is nonzero and xdcr is XDCR_OK. Example: compressor delay 5, xdcr XDCR_TRIP,
        // refrigeration delay 0 gives false.
        return
            (((m_JalreRo.m_hsCpsrOnDelay[cm] != 0) && (xdcr == XDCR_OK))
            || (m_JalreRo.m_nRefrigOnDelay[cm] != 0));
    }
    //
    ///////////////////////////////
    // TICKLOOP

    // execute the run time loop
    public void Exec()
    {

        // sanity
        m_TBus.InitCM(m_JalreRo.m_strTBusPort);
        m_HUD.Init();

        // m_KillLoop is null until this line, so it can only stop the loop after Exec has reached
        // this point; once it is set, the loop ends at its next check.
        m_KillLoop = new ManualResetEvent(false);

        m_ProgramExecute = new GarsaRex.Programming.ProgramExecute(m_JalreRo, m_TBus);

        // Milliseconds from Environment.TickCount; int subtraction wraps, so the difference stays
        // correct when the counter rolls over.
        int lastTime = Environment.TickCount;
       
        int currTime = 0;
        int tCount = 0;
        int sampleCount = 0;
        // Running sleep value that the 32-pass controller below raises or lowers.
        float delayErr = m_iDelay;

        float avgErr = 0;



        ////////////////////////////////
        // set run time parameters
        m_JalreRo.SetRunTimeParams();

        m_Buzzer.StartThread();

        int localMin = 1000000;
        int localMax = -100000;
        int maxTick = -1;
        int minTick = -1;

        ///////////////////////
        // run the update thread.
        m_bTickLoopRunning = true;
        // WaitOne with a zero timeout only polls the event, so the check never blocks the loop.
        while (!m_KillLoop.WaitOne(0, false))
        {
            // If the serial port changes while we are connected try to reconnect
            // using the new configuration
            if (tCount == 0)
            {
                if (m_TBus.PortName != m_JalreRo.m_strTBusPort)
                {
                    m_TBus.Close();
                    m_TBus.InitCM(m_JalreRo.m_strTBusPort);
                }
            }
            
            currTime = Environment.TickCount;

            // Time from the start of the previous pass to now, which includes that pass's device
            // checks, Tick and sleep.
            int currDiff = currTime - lastTime;
            // The Total values last until m_bResetAvg is set; the local ones cover only the
            // current 32-pass window.
            if (currDiff > m_nTotalMaxDiff)
            {
                m_nTotalMaxDiff = currDiff;
                m_nTotalMaxTick = m_nTick;
            }
            if (currDiff > localMax)
            {
                localMax = currDiff;
                maxTick = m_nTick;
            }
            if (currDiff < m_nTotalMinDiff)
            {
                m_nTotalMinDiff = currDiff;
                m_nTotalMinTick = m_nTick;
            }
            if (currDiff < localMin)
            {
                localMin = currDiff;
                minTick = m_nTick;
            }

            // The reset happens after this pass was compared above and before it is added below,
            // so the new average starts with this pass included; the recorded total min/max tick
            // numbers are not cleared.
            if(m_bResetAvg)
            {
                sampleCount = 0;
                m_fAllTotal = 0.0f;
                m_nTotalMaxDiff = -100000;
                m_nTotalMinDiff = 1000000;

                m_bResetAvg = false;
            }
            avgErr += currDiff;
            m_fAllTotal += currDiff;
            ++tCount;
            sampleCount++;
            // sampleCount was just incremented, so this division never divides by zero.
            m_fAllAvg = m_fAllTotal / sampleCount;
            // compute average
            if ((tCount % 32) == 0)
            {
                // On Windows CE the memory load is saved once every 32 passes.
                if (GarsaRex.GlobalMethods.IsWinCE())
                {
                    GarsaRex.GlobalMethods.SaveMemoryLoad();
                }

                // tCount is 32 here, so this is the mean pass time of the window just ended.
                m_fAvgTick = avgErr / tCount;
                
                
                // Steers the average pass toward 31.25 ms. Example: delayErr 20 and average 35
                // give 16.25, which rounds to a 16 ms sleep; the clamp keeps Thread.Sleep from
                // getting a negative value.
                delayErr += 31.25f - m_fAvgTick;
                if (delayErr < 0)
                {
                    delayErr = 0;
                }
                m_iDelay = (int)Math.Round(delayErr);

                // reset 
                avgErr = 0;
                tCount = 0;
                // Publishes the finished window's min and max and the ticks where they occurred,
                // then resets the locals to their sentinels.
                m_nMinDiff = localMin;
                m_nMaxDiff = localMax;
                localMin = 1000000;
                localMax = -100000;
                m_nMaxTick = maxTick;
                m_nMinTick = minTick;
            }


            // The bus gets this pass's elapsed time before the device checks and Tick run.
            m_TBus.SetCurrentTickTime(currDiff);
            CheckForDeviceUpdates();
            Tick();

            Thread.Sleep(m_iDelay);
            // Assigned after the sleep, so the next currDiff covers one full pass.
            lastTime = currTime;
           
        }
        // After a kill request the bus and the HUD are closed on this thread, at the end of Exec.
        m_bTickLoopRunning = false;
        m_TBus.Close();
        m_HUD.Close();
    }

    private void ProgramTick(Object myObject,
                                  EventArgs myEventArgs)
    {
        // Any exception is swallowed so the timer keeps firing; if ExecuteProgram throws, lastTime
        // is left unchanged for that tick.
        try
        {
            DateTime now = System.DateTime.Now;
            // With a 100 ms interval the second changes about every tenth tick, so this branch
            // runs roughly once a second.
            if ((m_ProgramExecute != null) && now.Second != lastTime.Second)
                m_ProgramExecute.ExecuteProgram();

            // This is checked separately, so on a tick where the second changed and seconds-left
            // is negative, ExecuteProgram runs twice.
            if ((m_ProgramExecute != null) && m_JalreRo.m_CurInterval.m_nSecondsLeft < 0) // run this every tick for reverseIndexing to make sure it runs at least once during each tick
                m_ProgramExecute.ExecuteProgram();

            lastTime = now;
        }
        catch
        {
        }
    }
} // TickLoop
