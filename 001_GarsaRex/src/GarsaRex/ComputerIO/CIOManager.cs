/*
 * Runs the instrument's remote-command servers, one slot per interface (TCP, RS232, CM_IO, HTTP),
 * plus a separate discovery responder. Every slot is indexed by casting COMM_INTERFACE to int into
 * three parallel arrays holding the server, its thread and an active flag. StartServer copies the
 * stored link settings into the server's comm object, calls Init, then runs the server's Server
 * method on a new thread and marks the slot active. KillServer calls CleanUp and clears the flag.
 * The CM_IO server is built only when started, is rebuilt when the selected hardware changes, and
 * is dropped when killed, while the other servers live for the manager's lifetime.
 */
using System.Net.Sockets;
using System.Threading;

namespace GarsaRex.ComputerIO
{
	public class CIOManager
	{
		private JalreRo.Config m_JalreRo;
		private MainForm m_MainForm;
		private DiscoveryServer m_Discovery;
		/// <summary>
		/// Holds the nCMInterface value the current CM_IO server was built for. It starts at -1,
		/// which matches none of the selections 0, 1 or 2 handled in StartServer.
		/// </summary>
		private int m_LastCMInterface = -1;

		/// <summary>
		/// These three arrays are parallel, and each holds one entry per interface slot.
		/// </summary>
		private CIOServer[] m_Servers = new CIOServer[4];
		private Thread[] m_ServerThreads = new Thread[4];
		private bool[] m_bServerActive = new bool[4];
		/// <summary>
		/// The stored baud settings are indexes into this table, so st232BaudRate 3 gives 9600 and
		/// 7 gives 115200.
		/// </summary>
		private int[] m_BaudRates = new int[] {1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200};

		/// <summary>
		/// The TCP, RS232 and HTTP servers are created here and kept. Every slot starts inactive
		/// with no thread.
		/// </summary>
		public CIOManager(MainForm main)
		{
			m_MainForm   = main;
			m_JalreRo = main.m_TickLoop.m_JalreRo;
			// Create all of the servers
			m_Servers[(int)COMM_INTERFACE.TCP] = new CIOServer(main, new TCPComm());
			m_Servers[(int)COMM_INTERFACE.RS232] = new CIOServer(main, new RS232Comm(COMM_INTERFACE.RS232));
			// CM_IO can run over RS232, GPIB or RS485, so its server is only created in
			// StartServer once the selection is known.
			m_Servers[(int)COMM_INTERFACE.CM_IO] = null; 
			m_Servers[(int)COMM_INTERFACE.HTTP] = new CIOServer(main, new HTTPComm());
			
			// Server threads
			m_ServerThreads[(int)COMM_INTERFACE.TCP] = null;
			m_ServerThreads[(int)COMM_INTERFACE.RS232] = null;
			m_ServerThreads[(int)COMM_INTERFACE.CM_IO] = null; 
			m_ServerThreads[(int)COMM_INTERFACE.HTTP] = null;

			// Create the active indicators
			m_bServerActive[(int)COMM_INTERFACE.TCP] = false;
			m_bServerActive[(int)COMM_INTERFACE.RS232] = false;
			m_bServerActive[(int)COMM_INTERFACE.CM_IO] = false;
			m_bServerActive[(int)COMM_INTERFACE.HTTP] = false;

			m_Discovery = new DiscoveryServer(m_JalreRo);
		}

		/// <summary>
		/// Creates a server for the indicated interface
		/// and starts a thread running it to process commands
		/// and requests.
		/// </summary>
		/// <param name="comm_interface">The COMM_INTERFACE type</param>
		/// <returns>True or false outcome</returns>
		public bool StartServer(COMM_INTERFACE comm_interface)
		{
			if (comm_interface == COMM_INTERFACE.DISCOVER)
			{
				return m_Discovery.Start();
			}
			
			// If we have a configuration change or the interface is different, restart it
			if (comm_interface == COMM_INTERFACE.CM_IO )
			{
				// A new CM_IO server is built the first time, or when the selected hardware
				// differs from the one recorded last time. If the matching hardware flag is false,
				// no server is built and the slot is left empty.
				if (m_Servers[(int)COMM_INTERFACE.CM_IO] == null ||
					m_LastCMInterface != m_JalreRo.m_CompIO.nCMInterface)
				{
					m_Servers[(int)COMM_INTERFACE.CM_IO] = null;
					switch (m_JalreRo.m_CompIO.nCMInterface)
					{
						case 0: // RS232
							if (m_JalreRo.m_bRS232)
								m_Servers[(int)COMM_INTERFACE.CM_IO] = new CIOServer(m_MainForm, new RS232Comm(COMM_INTERFACE.CM_IO));
							break;
						case 1: // GPIB
							if (m_JalreRo.m_bGPIB)
								m_Servers[(int)COMM_INTERFACE.CM_IO] = new CIOServer(m_MainForm, new GPIBComm(COMM_INTERFACE.CM_IO, m_JalreRo));
							break;
						case 2: // RS485
							if (m_JalreRo.m_bRS485)
								m_Servers[(int)COMM_INTERFACE.CM_IO] = new CIOServer(m_MainForm, new RS485Comm(COMM_INTERFACE.CM_IO, m_JalreRo));
							break;
					}
					// The selection is recorded so that a later start with the same selection
					// reuses the existing server.
					m_LastCMInterface = m_JalreRo.m_CompIO.nCMInterface;
				}
			}
			
			// Make sure the server was created
			if (m_Servers[(int)comm_interface] == null)
				return false;


			// Settings are copied on every start, so edits to the stored configuration take effect
			// the next time a server starts.
			switch (comm_interface)
			{
				   case COMM_INTERFACE.HTTP:
					    ((HTTPComm)m_Servers[(int)comm_interface].CommInterface).WebRoot = m_JalreRo.WebPath;
					    break;
				   case COMM_INTERFACE.TCP:
						((TCPComm)m_Servers[(int)comm_interface].CommInterface).Port = m_JalreRo.m_CompIO.ipPort;
						((TCPComm)m_Servers[(int)comm_interface].CommInterface).Terminator = m_JalreRo.m_CompIO.ipTerm;
						((TCPComm)m_Servers[(int)comm_interface].CommInterface).SendAck = m_JalreRo.m_CompIO.ipSendAck;
						((TCPComm)m_Servers[(int)comm_interface].CommInterface).CmdCompatibility = m_JalreRo.m_nCmdCompat[(int)CmdCompat.TCP];
					    break;
				   case COMM_INTERFACE.RS232:
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).Port = "COM4";
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).BaudRate = m_BaudRates[m_JalreRo.m_CompIO.st232BaudRate];
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).ParityBits = m_JalreRo.m_CompIO.bt232Parity;
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).DataSize	= m_JalreRo.m_CompIO.bt232WordLength;
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).NumStopBits = m_JalreRo.m_CompIO.bt232StopBits;
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).Terminator = m_JalreRo.m_CompIO.st232Term;
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).SendAck = m_JalreRo.m_CompIO.b232SendAck;
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).CmdCompatibility = m_JalreRo.m_nCmdCompat[(int)CmdCompat.RS232];
					    break;
				   // The shared serial settings are written through an RS232Comm cast, whichever
				   // of the three comm types was built for CM_IO.
				   case COMM_INTERFACE.CM_IO:
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).Port = "COM4";
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).BaudRate = m_JalreRo.m_CompIO.nCMInterface == 1 ? 19200 : m_BaudRates[m_JalreRo.m_CompIO.st232BaudRate2];
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).ParityBits = m_JalreRo.m_CompIO.bt232Parity2;
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).DataSize	= m_JalreRo.m_CompIO.bt232WordLength2;
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).NumStopBits = m_JalreRo.m_CompIO.bt232StopBits2;
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).Terminator = m_JalreRo.m_CompIO.st232Term2;
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).SendAck = m_JalreRo.m_CompIO.b232SendAck2;
						((RS232Comm)m_Servers[(int)comm_interface].CommInterface).CmdCompatibility = m_JalreRo.m_nCmdCompat[(int)CmdCompat.CM_IO];

						// Set the GPIB/RS485 side of CM_IO
						if (m_JalreRo.m_CompIO.nCMInterface == 2)
						{
							((RS485Comm)m_Servers[(int)comm_interface].CommInterface).Address = m_JalreRo.m_CompIO.nAddress;
						    ((RS485Comm)m_Servers[(int)comm_interface].CommInterface).PrefixProtocol = m_JalreRo.m_CompIO.bPrefix;
						    ((RS485Comm)m_Servers[(int)comm_interface].CommInterface).GPIBSelected = false;
						}
						else if (m_JalreRo.m_CompIO.nCMInterface == 1)
						{
							((GPIBComm)m_Servers[(int)comm_interface].CommInterface).Address = m_JalreRo.m_CompIO.gpibAddress;
							((GPIBComm)m_Servers[(int)comm_interface].CommInterface).SendEOI = m_JalreRo.m_CompIO.gpibEOI;
						    ((GPIBComm)m_Servers[(int)comm_interface].CommInterface).GPIBSelected = true;
						}
						else
						    ((RS232Comm)m_Servers[(int)comm_interface].CommInterface).GPIBSelected = false;
					    break;
			}
			
			// Init the interface
			if (!m_Servers[(int)comm_interface].Init())
				return false;
			
			// Start a thread running for the specific interface
			m_ServerThreads[(int)comm_interface] = new Thread( new ThreadStart(m_Servers[(int)comm_interface].Server) );
			// Each interface runs its blocking Server loop on its own thread.
			m_ServerThreads[(int)comm_interface].Priority = ThreadPriority.Normal ;
			// A newly created thread has no name, so this labels it with the interface's ToString.
			if (m_ServerThreads[(int)comm_interface].Name == null)
				m_ServerThreads[(int)comm_interface].Name = m_Servers[(int)comm_interface].CommInterface.Interface.ToString();
			m_ServerThreads[(int)comm_interface].Start();

			// The slot is marked active only after Init succeeds and the thread has started. A
			// failed Init returns false and leaves the flag unchanged.
			m_bServerActive[(int)comm_interface] = true;
			return true;
		}


		/// <summary>
		/// Kills the Thread and removes the server object.
		/// </summary>
		/// <param name="comm_interface"></param>
		/// <returns>true or false</returns>
		public bool KillServer(COMM_INTERFACE comm_interface)
		{
			// The discovery responder is only killed when it is alive, so repeated kills do
			// nothing.
			if (comm_interface == COMM_INTERFACE.DISCOVER)
			{
				if (m_Discovery.IsAlive)
					m_Discovery.Kill();
				return true;
			}
			
			// Inactive slots are skipped, so killing a server that was never started or was
			// already killed does nothing.
			if (m_bServerActive[(int)comm_interface])
			{
				// If the CM_IO slot were not cleared, the next StartServer would reuse the old
				// object. Clearing it makes the next start rebuild from the current selection.
				m_Servers[(int)comm_interface].CleanUp();
				// Not all servers are persistent
				if (comm_interface == COMM_INTERFACE.CM_IO)
					m_Servers[(int)comm_interface] = null;
				m_bServerActive[(int)comm_interface] = false;
			}
			
			// The result is always true, even when nothing was running.
			return true;
		}
    }
}
