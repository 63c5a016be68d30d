using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using GarsaRex.Progress;
using GarsaRex;

/// \cond HIDDEN_SYMBOLS

public class CMInterface
	: TBusCom
{
#region CM Field
	
	/// <summary>
	/// The number of Control Modules on the communications chain
	/// </summary>
	public	int			m_NumCM;
	
#endregion // CM Field

#region TA Fields

	/// <summary>
	/// The number of Thermal Alarm Modules on the communications chain
	/// </summary>
	public	int			m_NumTA;
	
	public	bool		m_bGetTAData	= true;

	public	ushort[]	m_TAVersion		= new ushort[4];	// for ta and comm sw

#endregion // TA Fields

#region Flag Fields

	/// <summary>
	/// Flags set if CM Data is to be collected
	/// </summary>
	public	bool		m_bGetCMData	= true;

	/// <summary>
	/// Flag to be set if a control module reset command needs to be send
	/// </summary>
	public	bool		m_bSendReset = false;

	/// <summary>
	/// Flag to be set if a control module digital out command needs to be send
	/// </summary>
	public	bool		m_bSendDigitalOut = false;

	/// <summary>
	/// Flag to be set if a control module digital in configuration command needs to be send
	/// </summary>
	public	bool		m_bSendDigitalIn = false;

	/// <summary>
	/// Flag to be set if a control module's calibration needs to be sent
	/// </summary>
	public	bool		m_bSendAICalData = false;

	/// <summary>
	/// Flag to be set if a control module analog output calibration needs to be transmitted
	/// </summary>
	public	bool		m_bSendAOCalData = false;

	/// <summary>
	/// Flag to be set if a control module calibration cancel command needs to be send
	/// </summary>
	public	bool		m_bSendCalCancel = false;

	/// <summary>
	/// Flag to be set if a control module analog output override command needs to be send
	/// </summary>
	public	bool		m_bSendAnalogOut = false;

	/// <summary>
	/// Flag to be set if a control module analog input configuration command needs to be send
	/// </summary>
	public	bool		m_bSendAnalogIn = false;

	/// <summary>
	/// Flag to be set if a control module initialize analog output calibration command needs to be send
	/// </summary>
	public	bool		m_bSendAOInitCal = false;

	/// <summary>
	/// Flag to be set if a control module thermal alarm command needs to be send
	/// </summary>
	public	bool		m_bSendThermAlarm = false;

	/// <summary>
	/// Flag to be set if a control module thermal alarm calibration command needs to be send
	/// </summary>
	public	bool		m_bSendThermAlarmCal = false;

	/// <summary>
	/// Flag to be set if a control module thermal analog alarm calibration command needs to be send
	/// </summary>
	public	bool		m_bSendAnalogAlarmCal = false;

	/// <summary>
	/// Flag to be set if a control module alarm defaults need to be sent
	/// </summary>
	public	bool		m_bLoadTADefaults = false;

	/// <summary>
	/// Flag to be set if a control module alarm mute needs to be sent
	/// </summary>
	public	bool		m_bMuteTA = false;

	/// <summary>
	/// Flag to be set if a control module alarm reset needs to be sent
	/// </summary>
	public	bool		m_bResetTA = false;

	/// <summary>
	/// Flag to be set if a control module alarm eeprom update needs to be sent
	/// </summary>
	public	bool		m_bSendEAConfig = false;

	public	bool		m_bResetTAForUpdate = false;

	/// <summary>
	/// Set while a 3200 module is being updated with control module software
	/// </summary>
	private	bool		m_b3200ToCM2;

#endregion // Flag Fields

#region	Data Fields

	public	byte		m_bSendConversion;
	public	string[]	m_strCMVersion	= { "", "", "", "" };

	public	uint[]		m_nCMProcessorType = new uint[4];
	public	uint[]		m_nCMVersion = new uint[4];
	public	bool[]		m_bFoundCM = new bool[4];

	public	bool[]		m_bResetCMYet = new bool[4];

#endregion

#region CM Command Table
	
	/// <summary>
	/// The number of sent/received bytes for communicating with a control module
	/// </summary>
	private int[,]	m_CommandTable =
	{
		{ 4,  5,  50   },		/* BEGIN_LOG_TEST			0 */
		{ 2,  5,  50   },		/* BEGIN_EXP_TEST			1 */
		{ 7,  3,  135  },		/* OUTPUT_CONFIG			2 */
		{ 3,  8,  50   },		/* READ_OUTPUT_CONFIG		3 */
		{ 5,  3,  50   },		/* SET_THROTTLE				4 */
		{ 4,  3,  50   },		/* SET_AUX_OUTPUTS			5 */
		{ 4,  3,  50   },		/* SET_SYS_EVENTS			6 */
		{ 4,  3,  50   },		/* SET_SYS_ENABLES			7 */
		{ 3,  3,  75   },		/* SET_INPUT_CONFIG			8 */
		{ 2,  6,  50   },		/* GET_INPUT_STATUS			9 */
		{ 3,  3,  50   },		/* SET_MACHINE_TRIGGER     10 */
		{ 3,  3,  50   },		/* CANCEL_MACHINE_OUTPUT   11 */
		{ 4,  3,  50   },		/* SET_ALARM_DATA		   12 */
		{ 5,  3,  5000 },		/* WRITE_EEROM_CHECKSUM	   13 */
		{ 4,  3,  75   },		/* SET_TC_INPUT_CONFIG     14 */
		{ 4,  3,  50   },		/* SET_CALIBRATION_STATUS  15 */
		{ 6,  3,  1295 },		/* CALIBRATE_TC_RTD	      16 */
		{ 3,  3,  175  },		/* CALIBRATE_ANALOG_IN	  17 */
		{ 3,  3,  135  },		/* INIT_ANALOG_OUTPUT_CAL  18 */
		{ 4,  3,  95   },		/* SET_VOLTAGE_CAL		  19 */
		{ 2,  3,  135  },		/* CALIBRATE_VF			  20 */
		{ 3,  3,  95   },		/* SET_CM_CONFIG_DATA	  21 */
		{ 2,  27,  50  },		/* GET_AI_CALIBRATED_DATA  22 */
		{ 2,  15,  50  },		/* GET_CM_ID_DATA          23 */
		{ 2,  5,  50   },		/* GET_CM_PROCESSOR_TYPE   24 */
		{ 3,  20,  50  },		/* GET_TIP_DATA            25 */
		{ 2,  8,  50   },		/* GET_CM_STATUS 	      26 */
		{ 6,  3,  50   },		/* SET_ANALOG_OUT_DEMANDS  27 */
		{ 3,  3,  50   },		/* SET_RELAY         	  28 */
		{ 3,  7,  50   },		/* CM get time prop counter   29 */
		{ 3,  3,  55   },		/* CM Clear time prop counter 30 */
		{ 8,  3,  115  },		/* SET_AIN_TYPE				31 */
		{ 3,  8,  50   },		/* GET_AIN_TYPE				32 */
		{ 3,  4,  50   },		/* GET_TC_INPUT_TYPE		33 */
		{ 4,  3,  50   },		/* OVERRIDE_OUTPUT			34 */
		{ 3,  3,  50   },		/* CANCEL_OVERRIDE			35 */
		{ 2,  20, 50   },		/* GET_VERSION				36 */
		{ 2,  4,  50   },		/* GET_INPUT_CONFIG			37 */
		{ 4,  3,  55   },		/* CALIBRATE_AMBIENT_TEMP_TX	38 */
		{ 2,  5,  50   },		/* GET_ANALOG_OUT_CONFIG	39 */
		{ 4,  3,  80   },		/* SET_ANALOG_OUT_CONFIG	40 */
		{ 2,  6,  55   },		/* GET_OUTPUT_STATUS		41 */
		{ 4,  3,  50   },		/* RESET_CM					42 */
		{ 3,  5,  50   },		/* GET_TP_OUTPUT_COUNTER    43 */
		{ 19, 3,  50   },		/* Set 8 impactors			44 */
		{ 11,  3,  135 },		/* OUTPUT_CONFIG_EX			45 */
		{ 3,  12,  50  },		/* READ_OUTPUT_CONFIG_EX	46 */
		{ 5,  3,  50   },		/* SET_SYS_EVENTS			47 */
		{ 5,  3,  50   },		/* SET_SYS_ENABLES			48 */
		{ 5,  3,  50   },		/* SET_PLC_EVENTS			49 */
		{ 3,  3,  50   },		/* TRIGGER_PULSE			50 */
		{ 2,  4,  500  },		/* update sw				51 */
		{ 2,  5,  50   },		/* TA GET_TEMPERATURE		52 */
		{ 2,  7,  50   },		/* TA GET_LIMITS			53 */
		{ 6,  3,  50   },		/* TA SET_LIMITS			54 */
		{ 2,  9,  50   },		/* TA GET_CONFIG			55 */
		{ 8,  3,  75   },		/* TA SET_CONFIG			56 */
		{ 3,  3,  50   },		/* TA CALIBRATION			57 */
		{ 2,  5,  50   },		/* TA GET_ALARM				58 */
		{ 4,  3,  50   },		/* TA SET_MUTE_RESET		59 */
		{ 2,  5,  50   },		/* TA SEND_ALIVE			60 */
		{ 2,  5,  50   },		/* TA GET_MAX_EXCURSION		61 */
		{ 2,  5,  50   },		/* TA GET_AVG_AD			62 */
		{ 6,  3,  50   },		/* TA INIT_EEPROM			63 */
		{ 2,  7,  50   },		/* TA GET_ANALOG_VAL		64 */
		{ 2,  11, 50   },		/* TA GET_ANALOG_LIMITS		65 */
		{ 10, 3,  50   },		/* TA SET_ANALOG_LIMITS		66 */
		{ 2,  15, 50   },		/* TA GET_ANALOG_CONFIG		67 */
		{ 14, 3,  80   },		/* TA SET_ANALOG_CONFIG		68 */
		{ 7,  3,  50   },		/* TA ANALOG_CAL			69 */
		{ 2,  5,  50   },		/* TA GET_AA_STATUS			70 */
		{ 2,  7,  50   },		/* TA GET_ANALOG_MAXEX		71 */
		{ 2,  4,  50   },		/* TA GET_ALARM_CONFIG		72 */
		{ 3,  3,  50   },		/* TA SET_ALARM_CONFIG		73 */
		{ 2,  8,  50   },		/* TA GET_ANALOG_SETUP		74 */
		{ 7,  3,  50   },		/* TA SET_ANALOG_SETUP		75 */
		{ 2,  5,  50   },		/* TA GET_VERSION			76 */
		{ 2,  7,  50   },		/* TA GET_CFG_CHECKSUM		77 */
		{ 2,  4,  50   },		/* TA GET_FUNC_BRD_ID		78 */
		{ 2,  8,  50   },		/* TA GET_VIB_SETUP			79 */
		{ 7,  3,  50   },		/* TA SET_VIB_SETUP			80 */
		{ 2,  5,  50   },		/* TA GET_ANALOG_AVG_AD		81 */
		{ 3,  3,  50   },		/* TA SET_TEST_MODE			82 */
		{ 2,  19, 300  },		/* TA GET_AI_TEST_DATA		83 */
		{ 0,  0,  0    },		/*							84 */
		{ 2,  4,  500  }		/*							85 */
	};

#endregion // CM Command Table

#region CM Data Fields

	public	byte[]		m_chCMStatus = new byte[4];
	public	byte[]		m_chCMConfig = new byte[4];
	public	byte[]		m_chStdConfig = new byte[4];

	public	ushort[]	m_nPortId = new ushort[4];

#endregion // CM Data Fields

	// TA message bits
	private	const int	TAFLAGS_HIALARM	 = 0x01;
	private	const int	TAFLAGS_LOALARM   = 0x02;
	private	const int	TAFLAGS_HIWARN    = 0x04;
	private	const int	TAFLAGS_LOWARN    = 0x08;
	private	const int	TAFLAGS_MUTE	  = 0x10;
	private	const int	TAFLAGS_OVERRANGE = 0x20;
	private	const int	TAFLAGS_OPENTC	  = 0x80;

	// TA modules answer on the bus at addresses TA_ADDRESS_BASE + 0..3
	private	const int	TA_ADDRESS_BASE   = 0x10;
	
	private const int	TA_WARN_COND      = 0xc;
	private const int	TA_ALARM_COND     = 0xa3;
	private const int	TA_OK			  = 0x0;
	private const int	TA_SOUND		  = 0x9;

#region Init Function

	/// <summary>
	/// Initializes the COM port
	/// </summary>
	public CMInterface() {	}

	/// <summary>
	/// Initializes the com port for 3200 or GarsaRex
	/// </summary>
	/// <param name="portname"></param>
	/// <returns></returns>
	public bool InitCM( string portname )
	{
		PortName = portname;
		BaudRate = TBUS_BAUD_RATE;
		WriteTimeout = 50;

		bool	bSuccess = true;

		m_NumCM	= m_NumTA = 0;

		try
		{
			// Init COM port
			Open();
		}
		catch(Exception e)
		{
			GlobalMethods.LogException( e );
		}

		if( IsOpen == false )
			bSuccess = false;

		EnableDiagnostics();

		CheckTbusDevices();

		m_bGetCMData = true;
		m_bGetTAData = true;
		m_bSendReset = false;
		m_bSendDigitalOut = false;
		m_bSendAICalData = false;
		m_bSendAOCalData = false;
		m_bSendCalCancel = false;
		m_bSendAnalogOut = false;
		m_bSendAOInitCal = false;
		m_bSendThermAlarm = false;
		m_bSendThermAlarmCal = false;
		m_bSendAnalogAlarmCal = false;
		m_bLoadTADefaults = false;
		m_bMuteTA = false;
		m_bResetTA = false;
		m_bSendEAConfig = false;

		return bSuccess;
	}

	/// <summary>
	/// Check for 2+ and Thermal Alarm Modules
	/// </summary>
	public void CheckTbusDevices()
	{
		ushort	TA_ver = 0;
		byte	TA_ver2 = 0;
		
		int		NumCM = 0;
		int		NumTA = 0;
		
		// Record current state of found modules to set whether or not to
		// send data.
		bool[] bFound1 = new bool[4];
		int i;
		for( i = 0; i < 4; i++ ) {
			bFound1[i] = m_bCM[i];
		}

		DisableDiagnostics();

		for( byte bModule = 0; bModule < 4; bModule++ ) {
			bool status = GetEEROMChecksum( bModule, ref m_iCMCheckSum[bModule] );
			if( status && m_bResetCMYet[bModule] == false && GlobalMethods.IsDemo() == false )
			{
				ushort checksum = 0;
				GetEEROMChecksum(bModule, ref checksum);
				ResetCM( bModule, checksum );					
				m_bResetCMYet[bModule] = true;
				status = false;					
			}
			m_bCM[bModule] = status;
			if( status ) {
				NumCM++;
			}
			if( (m_bTA[bModule] = TASendAlive(bModule, ref TA_ver2)) == true ) {
				if( TAGetVersion(bModule, ref TA_ver) )
					m_TAVersion[bModule] = TA_ver;
				else
					m_TAVersion[bModule] = 0;
				NumTA++;
			} else {
				m_TAVersion[bModule] = 0;
			}


			m_bFoundCM[bModule] = (m_bCM[bModule] && (bFound1[bModule] == false));
		}

		EnableDiagnostics();

		m_NumCM = NumCM;
		m_NumTA = NumTA;
		m_bReceivedAsterisk = false; //force a re-sync

		for( byte module = 0; module < 4; module++ ) {
			if( m_bFoundCM[module] == true ) {
				m_bGetCMData = true;
				m_bFoundCM[module] = false;
			}
		}
	}
#endregion // Init Function

/// \endcond HIDDEN_SYMBOLS

#region CM Commands

	// Request EEROM checksum
	public bool GetEEROMChecksum( byte CM, ref ushort checksum )
	{
		bool b = false;

		byte[]	commandBuf	= new byte[ m_CommandTable[1,0] + 1 ];
		byte[]	replyBuf	= new byte[ m_CommandTable[1,1] + 1 ];

		ReadTimeout = m_CommandTable[1,2];

		if( QueryCM(CM, 1, commandBuf, m_CommandTable[1,0] + 1, replyBuf, m_CommandTable[1,1] + 1) ) {
			checksum = (ushort)((replyBuf[3] << 8 & 0xff00) | replyBuf[4] & 0xff);
			b = true;
		}

		return b;
	}

	// Send Alive command to TA
	public bool TASendAlive( byte TA, ref byte version )
	{
		bool b = false;

		int nCommand = 8;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];
	
		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize )	&&
			replyBuf[2] == 0 )
		{
			version = replyBuf[3];
			b = true;
		}

		return b;
	}


	public bool GetTCData(byte CM, float[] channels, byte sendRawCounts)
	{
		bool b = false;

		int nCommand = 22;

		int nCommandSize = m_CommandTable[ nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ nCommand, 1 ] + 1;

		ReadTimeout = m_CommandTable[ nCommand, 2];

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		if( QueryCM(CM, (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize)  &&
			replyBuf[2] == 0)
		{
			for(int i = 0; i < 8; i++)
			{
				int temp;
				int temp1 = 0xff & replyBuf[i * 3 + 5];
				int temp2 = 0xff00 & (replyBuf[i * 3 + 4] << 8);
				int temp3 = 0xff0000 & (replyBuf[i * 3 + 3] << 16);
				temp = temp1 | temp2 | temp3;
				if((temp & 0x00800000) != 0)
					temp |= unchecked((int)0xff000000);
				else
					temp &= 0x00ffffff;

				if((sendRawCounts & 0x01) != 0)
				{
					channels[i] = temp;
				}
				else
					channels[i] = ConvertFromX256(temp);
			}
			
			b = true;
		}
		else
			b = false;

		return b;
	}

	// 
	public bool ReadMemory( byte CM, ushort addr, ref byte d0, ref byte d1 )
	{
		bool	b = false;
		int		nCommand = 0;

		int nCommandSize = m_CommandTable[ nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ nCommand, 1 ] + 1;

		ReadTimeout = m_CommandTable[ nCommand, 2 ];
	
	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		commandBuf[2] = (byte)((addr >> 8) & 0xff);
		commandBuf[3] = (byte)((addr & 0xff));

		if( QueryCM( CM, (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			(replyBuf[2] & 0xff) == 0x55 )
		{
			d0 = replyBuf[3];
			d1 = replyBuf[4];

			b = true;
		}

		return b;
	}

	public bool SetOutputConfig( byte CM, int output, uint config )
	{
		bool	b = false;
		int		nOutputCommand = 2;

		int nCommandSize = m_CommandTable[ nOutputCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ nOutputCommand, 1 ] + 1;

		ReadTimeout = m_CommandTable[ nOutputCommand, 2];

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		// Setup the command buffer
		commandBuf[ 2 ] = (byte)output;
		commandBuf[ 3 ] = (byte)((config >> 24) & 0xff);
		commandBuf[ 4 ] = (byte)((config >> 16) & 0xff);
		commandBuf[ 5 ] = (byte)((config >>  8) & 0xff);
		commandBuf[ 6 ] = (byte)((config      ) & 0xff);

		if( QueryCM( CM, (byte)nOutputCommand, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}

	public bool GetOutputConfig( byte CM, int output, ref uint config )
	{
		bool	b = false;
		int		commandNum = 3;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		ReadTimeout = m_CommandTable[ commandNum, 2 ];
	
	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		// set up command buffer
		commandBuf[2] = (byte)output;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0 )
		{
			config = (uint)((replyBuf[4] << 24) | (replyBuf[5] << 16) |
						   (replyBuf[6] << 8 ) | (replyBuf[7]));

			// output config was read successfully
			b = true;
		}

		return b;
	}

	/// <summary>
	/// Set VAIPad output state
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="chan"></param>
	/// <param name="throttle"></param>
	/// <returns>FALSE if error communicating with PLC</returns>
	public bool SetThrottle( byte CM, byte chan, float throttle )
	{
		bool	b = false;
		int		commandNum = 4;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		int converted = ConvertToX256(throttle);
		commandBuf[2] = chan;
		commandBuf[3] = (byte)((converted >> 8) & 0xff);
		commandBuf[4] = (byte)(converted & 0xff);

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}

	/// <summary>
	/// Set lamp state
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="Aux1"></param>
	/// <param name="Aux2"></param>
	/// <returns>FALSE if error communicating with PLC</returns>
	public bool SetAuxOutputs( byte CM, byte Aux1, byte Aux2 )
	{
		bool	b = false;
		int		commandNum = 5;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = Aux1;
		commandBuf[3] = Aux2;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}

	/// <summary>
	/// Sets recorded system events
	/// </summary>
	/// <param name="CM">Address of VAIPad</param>
	/// <param name="sysevent">2 bytes of event states to be set in PLC</param>
	/// <returns>FALSE if there was a communications failure</returns>
	public bool SetSystemEvents( byte CM, byte[] sysevent )
	{
		bool b = false;

		const int commandNum = 6;

		// Set up data transfer array
		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	 =	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout	=	m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = sysevent[0];
		commandBuf[3] = sysevent[1];

		if( QueryCM(CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}

	/// <summary>
	/// Set the System Enable bits in the PLC
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="sysenable">2 bytes of event states to be set in PLC</param>
	/// <returns></returns>
	public bool SetSystemEnable(byte CM, byte[] sysenable)
	{
		bool b = false;

		const int commandNum = 7;

		// Set up data transfer array
		int nCommandSize  =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	  =	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[commandNum, 2];

		commandBuf[2] = sysenable[0];
		commandBuf[3] = sysenable[1];

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}
		return b;
	}

	/// <summary>
	/// Sets VAIPad thermocouple configuration
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="inp_cfg"></param>
	/// <returns>FALSE if error communicating with PLC</returns>
	public bool SetInputConfig( byte CM, byte inp_cfg )
	{
		bool	b = false;
		int		commandNum = 8;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = inp_cfg;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}
		return b;
	}

	/// <summary>
	/// Get VAIPad input states
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="inp_status"></param>
	/// <returns>FALSE if error communicating with PLC</returns>
	public bool GetInputStatus( byte CM, byte[] inp_status )
	{
		bool	b = false;
		int		commandNum = 9;

		int nCommandSize  =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	  =	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			inp_status[0] = replyBuf[3];
			inp_status[1] = replyBuf[4];
			inp_status[2] = replyBuf[5];

			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="channel"></param>
	/// <returns>FALSE if error communicating with PLC</returns>
	public bool SetMachineTrigger( byte CM, byte channel )
	{
		bool	b = false;
		int		commandNum = 10;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = channel;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="channel"></param>
	/// <returns></returns>
	public bool CancelMachineOutput( byte CM, byte channel )
	{
		bool	b = false;
		int		commandNum = 11;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = channel;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="channel"></param>
	/// <param name="alarm"></param>
	/// <returns></returns>
	public bool SetAlarmData( byte CM, byte channel, byte alarm )
	{
		if( channel > 7 )
			return true;

		bool b = false;
		int commandNum = 12;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];


		commandBuf[2] = channel;
		commandBuf[3] = alarm;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// Send commands to manage the EEPROM
	/// </summary>
	/// <param name="CM">the CM to manage</param>
	/// <param name="icmd">the command to send
	/// 0 -read checksum ( return the checksum of the EEROM )
	/// 1 -update checksum ( follow this up with 2 bytes for the checksum )
	/// 2 -flash commit ( no data is required for this command )
	/// 
	/// flash commit requires the current checksum, if incorrect the CM will reject the command
	/// the CM will respond EEROM_COMMIT_ERROR_NO_UPDATE_COMPLETE so as not to waste flash cycles
	/// the CM will also respond EEROM_COMMIT_ERROR_NO_UPDATE_SECOND if you call it more than once
	/// send an update command to reset the state of the flash commit
	/// </param>
	/// <param name="checksum">data for the command</param>
	/// <returns></returns>
	public bool InitEEROM( byte CM, byte icmd, ushort checksum )
	{
		bool b = false;
		int commandNum = 13;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = icmd;
		commandBuf[3] = (byte)((checksum >> 8) & 0xff);
		commandBuf[4] = (byte)(checksum & 0xff);
		
		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}

	/// <summary>
	/// sets the thermocouple configuration for the indicated channel
	/// necessary in 3200 mode as this is the only way to change that setting
	/// </summary>
	/// <param name="CM">the target CM</param>
	/// <param name="channel">channel for the configuration TC_INPUT_CONFIG</param>
	/// <param name="config">bit field TC_IN_TYPE_FAHRENHEIT | TC_IN_TYPE_M50</param>
	/// <returns></returns>
	public bool SetTCInputConfig( byte CM, byte channel, byte config )
	{
		bool b = false;
		int commandNum = 14;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = channel;
		commandBuf[3] = config;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="tc_cal"></param>
	/// <param name="ain_cal"></param>
	/// <returns></returns>
	public bool SetCalibrationStatus( byte CM, byte tc_cal, byte ain_cal )
	{
		bool	b = false;
		int		commandNum = 15;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = tc_cal;
		commandBuf[3] = ain_cal;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}
	
	/// <summary>
	/// Calibrates tc or rtd inputs
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="operation"></param>
	/// <param name="temp"></param>
	/// <returns></returns>
	public bool CalibrateTC_RTD( byte CM, byte operation, float temp )
	{
		bool	b = false;
		int		commandNum = 16;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = operation;


		int converted = ConvertToX256(temp);
		commandBuf[3] = (byte)((converted >> 16) & 0xff);
		commandBuf[4] = (byte)((converted >>  8) & 0xff);
		commandBuf[5] = (byte)((converted      ) & 0xff);

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}
		return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="operation"></param>
	/// <param name="result"></param>
	/// <returns></returns>
	public bool CalibrateAnalogIn( byte CM, byte operation, ref int result )
	{
		bool	b = false;
		int		commandNum = 17;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];
		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = operation;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) )
		{
			result = replyBuf[2];
			if( replyBuf[2] == 0 )
				b = true;
		}
		return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="operation"></param>
	/// <returns></returns>
	public bool SetAnalogOutputCal( byte CM, byte operation )
	{
		bool	b = false;
		int		commandNum = 18;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = operation;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="cal"></param>
	/// <returns></returns>
	public bool SetVoltageCal( byte CM, ushort cal )
	{
		bool	b = false;
		int		commandNum = 19;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = (byte)((cal >> 8) & 0xff);
		commandBuf[3] = (byte)(cal & 0xff);

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// Calibrate V/F converter
	/// </summary>
	/// <param name="CM"></param>
	/// <returns></returns>
	public bool CalibrateVFConverter( byte CM )
	{
		bool	b = false;
		int		commandNum = 20;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="config"></param>
	/// <returns></returns>
	public bool SetCMConfigData( byte CM, byte config )
	{
		bool	b = false;
		int		commandNum = 21;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = config;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}

		return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="data"></param>
	/// <param name="sendRawCounts"></param>
	/// <returns></returns>
	public bool GetAnalogInputData( byte CM, float[] data, byte sendRawCounts )
	{
		bool	b = false;
		int		commandNum = 23;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[commandNum, 2];

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			for( int i = 0; i < 4; i++ ) {

				int temp = 0xffffff & (replyBuf[i * 3 + 3] << 16 | replyBuf[i * 3 + 4] << 8 |
					  replyBuf[i * 3 + 5]);
				if( (temp & 0x800000) != 0 ) {
					temp |= unchecked((int)0xff000000);
				}
				data[i] = ConvertFromX256(temp);
				if(sendRawCounts == 16)
					data[i] = ConvertToX256(data[i]);
			}
			b = true;
		}

		return b;
	}
	
	/// <summary>
	/// Sends command to the CM to retrieve processor type
	/// Makes a determination whether this CM uses new SerialFeed protocol
	/// or if it is using 68HC912
	/// </summary>
	/// <param name="CM"></param>
	/// <returns></returns>
	public bool GetCMProcessorType( byte CM )
	{
		bool	b = false;
		int		commandNum = 24;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			if( replyBuf[3] == 1 && replyBuf[4] == 0xd6 )
				m_nCMProcessorType[CM] = 1;
			else
				m_nCMProcessorType[CM] = 0;													
			b = true;
		}
		return b;
	}
	
	/// <summary>
	/// gets the tip states for the eight impactors
	/// </summary>
	/// <param name="CM">the CM to send command to</param>
	/// <param name="group">impactor group 0</param>
	/// <param name="data">array of 8 bit masks for status of each channels 8 impactors</param>
	/// <returns></returns>
	public bool GetTipData( byte CM, byte group, ushort[] data)
	{
		bool	b = false;
		int		commandNum = 25;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = group;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			for(int i = 0; i < 8; i++)
			{
				data[i] = (ushort)((replyBuf[i * 2 + 4] << 8) | replyBuf[i * 2 + 5]);
			}
			b = true;
		}
		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="stat"></param>
	/// <param name="cm_config"></param>
	/// <param name="std_config"></param>
	/// <param name="port_id"></param>
	/// <returns></returns>
	public bool GetCMStatus( byte CM, ref byte stat, ref byte cm_config, ref byte std_config, ref ushort port_id)
	{
		bool	b = false;
		int		commandNum = 26;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0 )
		{
			m_chCMStatus[CM] = stat = replyBuf[3];
			m_chCMConfig[CM] = cm_config = replyBuf[4];
            m_chStdConfig[CM] = std_config = replyBuf[5];
            m_nPortId[CM] = port_id = (ushort)((replyBuf[6] << 8) | replyBuf[7]);
			b = true;

		}
		
		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="aout1"></param>
	/// <param name="aout2"></param>
	/// <returns></returns>
	public bool SetAnalogOutDemands( byte CM, ushort aout1, ushort aout2 )
	{
		bool	b = false;
		int		commandNum = 27;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = (byte)((aout1 >> 8) & 0xff);
		commandBuf[3] = (byte)((aout1     ) & 0xff);
		commandBuf[4] = (byte)((aout2 >> 8) & 0xff);
		commandBuf[5] = (byte)((aout2     ) & 0xff);

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}
		return b;
	}

	/// <summary>
	/// Sets force relay state on/off
	/// </summary>
	/// <param name="CM">CM number to set</param>
	/// <param name="set">TRUE for forced on, FALSE for off</param>
	/// <returns>FALSE if communications breakdown</returns>
	public bool SetRelay( byte CM, bool set )
	{
		bool	b = false;
		int		commandNum = 28;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		if( set )
			commandBuf[2] = 0xff;
		else
			commandBuf[2] = 0;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="output"></param>
	/// <param name="counter"></param>
	/// <returns></returns>
	public bool GetTimePropCounter( byte CM, byte output, ref int counter )
	{
		bool	b = false;
		int		commandNum = 29;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = output;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0)
		{
			counter =  ((0xff0000 & (replyBuf[4] << 16)) |
						(0x00ff00 & (replyBuf[5] << 8 )) |
						(0x0000ff & (replyBuf[6]      )));
			counter &= 0xffffff; // we got back a 24 bit int
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="output"></param>
	/// <returns></returns>
	public bool ClearTimePropCounter( byte CM, byte output)
	{
		bool	b = false;
		int		commandNum = 30;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = output;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="channel"></param>
	/// <param name="type"></param>
	/// <param name="low"></param>
	/// <param name="high"></param>
	/// <returns></returns>
	public bool SetAnalogInputConfig( byte CM, byte channel, byte type, short low, short high )
	{
		bool	b = false;
		int		commandNum = 31;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = channel;
		commandBuf[3] = type;
		commandBuf[4] = (byte)((low  >> 8) & 0xff);
		commandBuf[5] = (byte)((low      ) & 0xff);
		commandBuf[6] = (byte)((high >> 8) & 0xff);
		commandBuf[7] = (byte)((high     ) & 0xff);

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="channel"></param>
	/// <param name="type"></param>
	/// <param name="low"></param>
	/// <param name="high"></param>
	/// <returns></returns>
	public bool GetAnalogInputConfig( byte CM, byte channel, ref byte type, ref short low, ref short high )
	{
		bool	b = false;
		short	low_upr, low_lwr, high_upr, high_lwr;
		int		commandNum = 32;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = channel;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			type = replyBuf[3];

			low_upr  = (short)(replyBuf[4] & 0xff);
			low_lwr  = (short)(replyBuf[5] & 0xff);
			high_upr = (short)(replyBuf[6] & 0xff);
			high_lwr = (short)(replyBuf[7] & 0xff);

			low  = (short)((low_upr << 8 ) | (byte)low_lwr);
			high = (short)((high_upr << 8) | (byte)high_lwr);

			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="channel"></param>
	/// <param name="type"></param>
	/// <returns></returns>
	public bool GetTCInputConfig( byte CM, byte channel, ref byte type )
	{
		bool	b = false;
		int		commandNum = 33;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = channel;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0)
		{
			type = replyBuf[3];

			b = true;
		}

		return b;
	}

	/// <summary>
	/// Toggles override on from auto
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="channel"></param>
	/// <param name="set"></param>
	/// <returns></returns>
	public bool OverrideOutput( byte CM, byte channel, bool set )
	{
		bool b = false;
		int commandNum = 34;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = channel;
		if(set)
			commandBuf[3] = 1;
		else
			commandBuf[3] = 0;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// Toggles cancel on channel's output
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="channel"></param>
	/// <returns></returns>
	public bool CancelOverride( byte CM, byte channel )
	{
		bool	b = false;
		int		commandNum = 35;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = channel;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="version"></param>
	/// <returns></returns>
	public bool GetVersion( byte CM, ref string version )
	{
		bool	b = false;
		int		commandNum = 36;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			version = "";
			
			// build version string
			for(int i = 3; i < nReplySize - 1; i++ )
				version += (char)replyBuf[i];

			b = true;

			uint version_logo = 0;
			uint version_serialfeed = 0;
			uint version_minor = 0;

			while(version.EndsWith("\0"))
				version = version.TrimEnd('\0');

			m_strCMVersion[CM] = version + "\0";
			if(version.Length < 8)
			{
				m_nCMVersion[CM] = 0;
			}
			else
			{
				version_logo = (uint)(version[1] - '0');
				version_serialfeed  = (uint)(((version[3] - '0')  * 10) + (version[4] - '0'));
				version_minor = (uint)(((version[6] - '0')  * 10) + (version[7] - '0'));
				m_nCMVersion[CM]  = version_minor;
				m_nCMVersion[CM] |= (uint)((version_serialfeed << 8) & 0xff00);
				m_nCMVersion[CM] |= (uint)((version_logo      << 16) & 0xff0000);
			}
		}
		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="config"></param>
	/// <returns></returns>
	public bool GetInputConfig( byte CM, ref byte config )
	{
		bool	b = false;
		int		commandNum = 37;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			config = replyBuf[3];

			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="temp"></param>
	/// <returns></returns>
	public bool CalibrateAmbientJunctionTemperatureTransducer(byte CM, float temp)
	{
		bool	b = false;
		int		commandNum = 38;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		int converted = ConvertToX256(temp);
		commandBuf[2] = (byte)((converted >> 8) & 0xff);
		commandBuf[3] = (byte)(converted & 0xff);

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="out1"></param>
	/// <param name="out2"></param>
	/// <returns></returns>
	public bool GetAnalogOutConfig( byte CM, ref byte out1, ref byte out2 )
	{
		bool	b = false;
		int		commandNum = 39;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[ 2 ] == 0 )
		{
			out1 = replyBuf[ 3 ];
			out2 = replyBuf[ 4 ];
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="out1"></param>
	/// <param name="out2"></param>
	/// <returns></returns>
	public bool SetAnalogOutConfig( byte CM, byte out1, byte out2 )
	{
		bool	b = false;
		int		commandNum = 40;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[ 2 ] = out1;
		commandBuf[ 3 ] = out2;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="status"></param>
	/// <returns></returns>
	public bool GetOutputStatus( byte CM, ref int status )
	{
		bool	b = false;
		byte	temp = 0;
		byte	led1 = 0;
		byte	led2 = 0;

		byte	timeprop = 0;

		if( ReadMemory(CM, 0x0000, ref led1, ref led2) &&
			ReadMemory(CM, 0x0002, ref timeprop, ref temp) )
		{
			// swap the nibbles
			temp = (byte)(led1 & 0xf);
			temp <<= 4;
			temp |= (byte)(led1 >> 4);
			led1 = temp;

			temp = (byte)(timeprop & 0xf);
			temp <<= 4;
			temp |= (byte)(timeprop >> 4);
			timeprop = temp;
			
			status = 0;
			status |= ((led1     ) & 0xff);
			status |= ((led2 <<  8) & 0xff00);
			status |= ((timeprop << 16) & 0xff0000);
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="checksum"></param>
	/// <returns></returns>
	public bool ResetCM( byte CM, ushort checksum )
	{
		bool	b = false;
		int		commandNum = 42;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = (byte)((checksum >> 8) & 0xff);
		commandBuf[3] = (byte)((checksum)      & 0xff);

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		else
			b = false;
		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="channel"></param>
	/// <param name="data"></param>
	/// <returns></returns>
	public bool GetTimePropOutputCounter( byte CM, byte channel, ref byte data )
	{
		bool	b = false;
		int		commandNum = 43;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = channel;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			data = replyBuf[4];
			b = true;
		}

		return b;
	}

	/// <summary>
	/// Command the CM to set impactor counts
	/// </summary>
	/// <param name="CM">CM number</param>
	/// <param name="count">an array of 16 counts</param>
	/// <param name="frame_time">frame time</param>
	/// <returns></returns>
	public bool SetImpactors( byte CM, byte[] count, byte frame_time)
	{
		bool	b = false;
		int		commandNum = 44;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		for(int i = 0; i < 16; i++)
			commandBuf[i + 2] = count[i];

		commandBuf[18] = frame_time;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="output"></param>
	/// <param name="config"></param>
	/// <param name="config2"></param>
	/// <returns></returns>
	public bool SetOutputConfigEx( byte CM, byte output, int config, int config2 )
	{
		bool	b = false;
		int		commandNum = 45;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		// Setup the command buffer
		commandBuf[ 2 ] = output;
		commandBuf[ 3 ] = (byte)((config >> 24) & 0xff);
		commandBuf[ 4 ] = (byte)((config >> 16) & 0xff);
		commandBuf[ 5 ] = (byte)((config >>  8) & 0xff);
		commandBuf[ 6 ] = (byte)((config      ) & 0xff);
		commandBuf[ 7 ] = (byte)((config2 >> 24) & 0xff);
		commandBuf[ 8 ] = (byte)((config2 >> 16) & 0xff);
		commandBuf[ 9 ] = (byte)((config2 >>  8) & 0xff);
		commandBuf[ 10 ] = (byte)((config2      ) & 0xff);

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="output"></param>
	/// <param name="config"></param>
	/// <param name="config2"></param>
	/// <returns></returns>
	public bool GetOutputConfigEx( byte CM, byte output, ref int config, ref int config2 )
	{
		bool	b = false;
		int		commandNum = 46;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		// set up command buffer
		commandBuf[2] = (byte)output;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0 )
		{
			config = (int)(uint)(((replyBuf[4] << 24) & 0xff000000) | ((replyBuf[5] << 16) & 0xff0000) |
						   ((replyBuf[6] << 8 ) & 0xff00) | (replyBuf[7] & 0xff));
			config2 = (int)(uint)(((replyBuf[8] << 24) & 0xff000000) | ((replyBuf[9] << 16) & 0xff0000) |
						   ((replyBuf[10] << 8 ) & 0xff00) | (replyBuf[11] & 0xff));

			// output config was read successfully
			b = true;
		}

		return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="sysevent"></param>
	/// <returns></returns>
	public bool SetSystemEventsEx( byte CM, byte[] sysevent )
	{
		bool b = false;

		const int commandNum = 47;

		// Set up data transfer array
		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	 =	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout	=	m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = sysevent[0];
		commandBuf[3] = sysevent[1];
		commandBuf[4] = sysevent[2];

		if( QueryCM(CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="sysenable"></param>
	/// <returns></returns>
	public bool SetSystemEnableEx(byte CM, byte[] sysenable)
	{
		bool b = false;

		const int commandNum = 48;

		// Set up data transfer array
		int nCommandSize  =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	  =	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[commandNum, 2];

		commandBuf[2] = sysenable[0];
		commandBuf[3] = sysenable[1];
		commandBuf[4] = sysenable[2];

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}
		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="plcevent"></param>
	/// <returns></returns>
	public bool SetPLCEvents(byte CM, byte[] plcevent)
	{
		bool b = false;

		const int commandNum = 49;

		// Set up data transfer array
		int nCommandSize  =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	  =	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[commandNum, 2];

		commandBuf[2] = plcevent[0];
		commandBuf[3] = plcevent[1];
		commandBuf[4] = plcevent[2];

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize ) &&
			replyBuf[2] == 0)
		{
			b = true;
		}
		return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="output"></param>
	/// <returns></returns>
	public bool TriggerPulse( byte CM, byte output )
	{
		bool	b = false;
		int		commandNum = 50;

		int nCommandSize =	m_CommandTable[ commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ commandNum, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ commandNum, 2 ];

		commandBuf[2] = output;

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}
	
	public bool UpdateCMSoftware(byte CM, byte[] data)
	{
		bool b = false;
		int commandNum = 51;
		
		int nCommandSize =	2 + data.Length;
		int nReplySize	=	5;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = 500;

		for(int i = 0; i < data.Length - 1; i++)
			commandBuf[i + 2] = data[i];

		// force the message ending character to zero
		data[data.Length - 1] = 0;

		
		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		else
			b = false;
		return b;
	}

	/// <summary>
	/// Requests the given CM to reply with flags that allow the reflash software to
	/// determine its type and version. The first two bytes are checked by software to determine
	/// compatibility. The second two are informational.
	/// </summary>
	/// <param name="CM"></param>
	/// <returns></returns>
	public bool AreYouHere(byte CM)
	{
		bool b = false;
		int commandNum = 51;
		
		int nCommandSize =	4;
		int nReplySize	 =	5;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = 100;

		commandBuf[2] = 9; //command for are you here

        if (QueryCM(CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize) &&
            replyBuf[2] == 0x5A)
        {
			b = true;
		}
        return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="CM"></param>
	/// <param name="clearconfig"></param>
	/// <returns></returns>
	public bool ResetCMForUpdate(byte CM, bool clearconfig)
	{
		bool b = false;
		int commandNum = 51;
		
		int nCommandSize =	4;
		int nReplySize	=	5;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = 100;

		commandBuf[2] = (byte)(clearconfig ? 0x0b : 0x42);

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	public bool GetOutputStatusEx( byte CM, byte[] status )
	{
		bool b = false;

		int nCommandSize = 3;
		int nReplySize = 9;

		ReadTimeout = m_CommandTable[41, 2];

		byte[] commandBuf = new byte[ nCommandSize ];
		byte[] replyBuf = new byte[ nReplySize ];

		const byte commandNum = 61;

		// Command has no data, QueryCM() will just send the code to the
		// specified CM, version "x" and get the reply back.
		if( QueryCM( CM, commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			for( int i = 0; i < 5; i++ )
				status[i] = replyBuf[3+i];
			b = true;
		}

		return b;
	}

	public bool EnableExternalADConverter( byte CM, bool enable )
	{
		bool b = false;
		int commandNum = 68;
		
		int nCommandSize =	4;
		int nReplySize	=	4;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = 100;

		commandBuf[2] = (byte)(enable ? 1 : 0);

		if( QueryCM( CM, (byte)commandNum, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

#endregion // CM Commands

#region TA Commands

	public bool TAGetTemperature( byte TA, ref int temp )
	{
		bool	b = false;
		int		nCommand = 0;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];
	
		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize ) )
		{
			if( replyBuf[2] != 255 )
			{
				temp = 0xffff & (replyBuf[3] << 8 | (replyBuf[4] & 0xff));
				if( (temp & 0x800) != 0 )
					temp |= unchecked((int)0xfffff000);
			}
			else
				temp = 32768;

			b = true;
		}

		return b;
	}

	public bool TAGetLimits( byte TA, ref int high, ref int low )
	{
		bool	b = false;
		int		nCommand = 1;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];
	
		// Command has no data, QueryCM() will just send the code to the
		// specified CM, version "x" and get the reply back.
		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			high = 0xffff & (replyBuf[3] << 8 | (replyBuf[4] & 0xff));
			low  = 0xffff & (replyBuf[5] << 8 | (replyBuf[6] & 0xff));
			if( (low & 0x800) != 0 )
				low |= unchecked((int)0xfffff000);

			b = true;
		}

		return b;
	}
	
	public bool TASetLimits( byte TA, int high, int low )
	{
		bool	b = false;
		int		nCommand = 2;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];

		commandBuf[2] = (byte)((high >> 8) & 0xff);
		commandBuf[3] = (byte)( high       & 0xff);
		commandBuf[4] = (byte)((low  >> 8) & 0xff);
		commandBuf[5] = (byte)( low        & 0xff);

		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	public bool TAGetConfig( byte TA, ref byte deg, ref byte beep, ref byte mute, ref byte warn, ref byte nuis, ref byte res )
	{
		bool	b = false;
		int		nCommand = 3;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];
	
		// Command has no data, QueryCM() will just send the code to the
		// specified CM, version "x" and get the reply back.
		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
			deg = replyBuf[3];
			beep = replyBuf[4];
			mute = replyBuf[5];
			warn = replyBuf[6];
			nuis = replyBuf[7];
			res = replyBuf[8];
			res = (byte)(res == 0x03 ? 1 : 0);
		}

		return b;
	}

	public bool TASetConfig( byte TA, byte deg, byte beep, byte mute, byte warn, byte nuis, byte res )
	{
		bool	b = false;
		int		nCommand = 4;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];

		deg = 6;
		commandBuf[2] = deg;
		commandBuf[3] = beep;
		commandBuf[4] = mute;
		commandBuf[5] = warn;
		commandBuf[6] = nuis;
		commandBuf[7] = (byte)(res == 1 ? 3 : 2);

		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}
	
	public bool TACalibration( byte TA, bool zerospan )
	{
		bool	b = false;
		int		nCommand = 5;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];

		commandBuf[2] = (byte)(zerospan ? 1 : 0); // 0 = zero, 1 = span

		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	public bool TAGetAlarm( byte TA, ref byte state, ref byte flags )
	{
		bool	b = false;
		int		nCommand = 6;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];
	
		// Command has no data, QueryCM() will just send the code to the
		// specified CM, version "x" and get the reply back.
		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
			byte newState = replyBuf[4];
			byte retState = replyBuf[3];

			state = retState;

			if( (newState & TA_ALARM_COND) == 0 && (flags & TA_ALARM_COND) != 0 && (retState != 0) )
			{ // was an alarm condition, latch the mute bit
				flags |= (byte)(newState & TAFLAGS_MUTE);
			}
			else
			{
				// When in the warning state, always report the open TC flag
				// so that the user can clear the notification through the HMI
				flags = newState;
			
				if( state == TA_WARN_COND )
					flags |= TAFLAGS_OPENTC;
			}
		}

		return b;
	}
	
	public bool TASetMuteResetStatus( byte TA, byte mute, byte reset )
	{
		bool	b = false;
		int		nCommand = 7;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];

		commandBuf[2] = mute;
		commandBuf[3] = reset;

		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	public bool TAGetMaxExcursion(byte TA, ref int temp)
	{
		bool	b = false;
		int		nCommand = 9;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];

		// Command has no data, QueryCM() will just send the code to the
		// specified CM, version "x" and get the reply back.
		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] != 255 )
		{
			b = true;
			temp = (replyBuf[3] << 8 | replyBuf[4]);
		}

		return b;
	}

	public bool TAGetAvgAD( byte TA, ref uint AD )
	{
		bool	b = false;
		int		nCommand = 10;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];

		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;

			AD = 0;
			AD |= (uint)((replyBuf[3] << 8) & 0xff00);
			AD |= (uint)(replyBuf[4] & 0xff);
		}

		return b;
	}

	public bool TAInitEEPROM( byte TA )
	{
		bool	b = false;
		int		nCommand = 11;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];

		// bytes are 'I' 'N' 'I' 'T'
		commandBuf[2] = 0x49;
		commandBuf[3] = 0x4e;
		commandBuf[4] = 0x49;
		commandBuf[5] = 0x54;

		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	public bool TAGetAnalogVal( byte TA, ref float val, bool IgnoreOpen )
	{
		bool	b = false;
		int		nCommand = 12;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];
	
		// Command has no data, QueryCM() will just send the code to the
		// specified CM, version "x" and get the reply back.
		if(QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize))
		{
			if(replyBuf[2] == 0)
			{
				val = BitConverter.ToSingle(replyBuf, 3);
			}
			else
			{
				if(!IgnoreOpen)
				{
					val = -9999f;
				}
				else
				{
					// returns the analog value as it was last recorded
					val = BitConverter.ToSingle(replyBuf, 3);
				}
			}
			b = true;
		}
		val = (float)Math.Round(val);
		return b;
	}

	public bool TAGetAnalogLimits( byte TA, ref float high, ref float low )
	{
		bool	b = false;
		int		nCommand = 13;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];
	
		// Command has no data, QueryCM() will just send the code to the
		// specified CM, version "x" and get the reply back.
		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			high = BitConverter.ToSingle(replyBuf, 3);
			low = BitConverter.ToSingle(replyBuf, 7);

			b = true;
		}

		high = (float)Math.Round(high);
		low = (float)Math.Round(low);

		return b;
	}
	
	public bool TASetAnalogLimits( byte TA, float high, float low )
	{
		bool	b = false;
		int		nCommand = 14;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];

		Array.Copy(BitConverter.GetBytes(high), 0, commandBuf, 2, 4);
		Array.Copy(BitConverter.GetBytes(low), 0, commandBuf, 6, 4);

		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	public bool TAGetAnalogConfig( byte TA, ref byte type, ref string units, ref float min, ref float max )
	{
		bool	b = false;
		int		nCommand = 15;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];
	
		// Command has no data, QueryCM() will just send the code to the
		// specified CM, version "x" and get the reply back.
		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
			type = replyBuf[3];
			units = "";
			units += (char)replyBuf[4]; 
			units += (char)replyBuf[5]; 
			units += (char)replyBuf[6]; 

			max = BitConverter.ToSingle(replyBuf, 11);
			min = BitConverter.ToSingle(replyBuf, 7);
		}

		max = (float)Math.Round(max);
		min = (float)Math.Round(min);
		
		return b;
	}

	public bool TASetAnalogConfig( byte TA, byte type, string units, float min, float max )
	{
		bool	b = false;
		int		nCommand = 16;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];
	
		commandBuf[2] = type;
		for( int i = 0; i < 3; i++ )
			if( i < units.Length )
				commandBuf[ i + 3 ] = (byte)units[i];
			else
				commandBuf[ i + 3 ] = 0;
		Array.Copy(BitConverter.GetBytes(max), 0, commandBuf, 10, 4);
		Array.Copy(BitConverter.GetBytes(min), 0, commandBuf, 6, 4);

		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	public bool TAAnalogCal( byte TA, byte action, float volts )
	{
		bool	b = false;
		int		nCommand = 17;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];

		commandBuf[2] = action;
		Array.Copy(BitConverter.GetBytes(volts), 0, commandBuf, 3, 4);

		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	public bool TAGetAAStatus( byte TA, ref byte state, ref byte flags )
	{
		bool	b = false;
		int		nCommand = 18;

		int nCommandSize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 0 ] + 1;
		int nReplySize = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 1 ] + 1;

		byte[]	commandBuf = new byte[ nCommandSize ];
		byte[]	replyBuf = new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + nCommand, 2 ];
	
		// Command has no data, QueryCM() will just send the code to the
		// specified CM, version "x" and get the reply back.
		if( QueryCM( (byte)(TA + TA_ADDRESS_BASE), (byte)nCommand, commandBuf, nCommandSize, replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
			byte newState = replyBuf[4];
			byte retState = replyBuf[3];

			state = retState;

			if( (newState & TA_ALARM_COND) == 0 && (flags & TA_ALARM_COND) != 0 && (retState != 0) )
			{ // was an alarm condition, latch the mute bit
				flags |= (byte)(newState & TAFLAGS_MUTE);
			}
			else
			{
				flags = newState;
			}
		}

		return b;
	}

	public bool TAGetAnalogMaxEx( byte TA, ref float maxex )
	{
		bool b = false;
		int commandNum = 19;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize,
			replyBuf, nReplySize) &&
			replyBuf[2] != 255 )
		{
			maxex = BitConverter.ToSingle(replyBuf, 3);
			b = true;
		}

		maxex = (float)Math.Round(maxex);

		return b;
	}

	public bool TAGetAlarmConfig( byte TA, ref byte config )
	{
		bool b = false;
		int commandNum = 20;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize,
			replyBuf, nReplySize  ) &&
			replyBuf[2] != 255 )
		{
			b = true;
			config = replyBuf[3];
		}

		return b;
	}

	public bool TASetAlarmConfig( byte TA, byte config )
	{
		bool b = false;
		int commandNum = 21;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		commandBuf[2] = config;

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize,
			replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	public bool TAGetAnalogSetup( byte TA, ref float warn, ref byte delay )
	{
		bool b = false;
		int commandNum = 22;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize, replyBuf,
			nReplySize  ) &&
			replyBuf[2] != 255 )
		{
			b = true;
			warn = BitConverter.ToSingle(replyBuf, 3);
			delay = replyBuf[7];
		}

		warn = (float)Math.Round(warn);

		return b;
	}
	
	public bool TASetAnalogSetup( byte TA, float warn, byte delay )
	{
		bool b = false;
		int commandNum = 23;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		Array.Copy(BitConverter.GetBytes(warn), 0, commandBuf, 2, 4);
		commandBuf[6] = delay;

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize, replyBuf,
			nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	public bool TAGetVersion(int TA, ref ushort version)
	{
		bool b = false;
		int commandNum = 24;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize,
			replyBuf, nReplySize  ) &&
			replyBuf[2] != 255 )
		{
			b = true;
			ushort upper = (ushort)replyBuf[3];
			ushort lower = (ushort)replyBuf[4];
			version = (ushort)((lower & 0xff) | ((upper << 8) & 0xff00));
		}

		return b;
	}

	public bool TAGetCfgChecksum(int TA, ref uint checksum)
	{
		bool b = false;
		int commandNum = 25;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize,
			replyBuf, nReplySize  ) &&
			replyBuf[2] != 255 )
		{
			b = true;

			uint slot0 = (uint)replyBuf[3];
			uint slot1 = (uint)replyBuf[4];
			uint slot2 = (uint)replyBuf[5];
			uint slot3 = (uint)replyBuf[6];

			checksum = (slot3 & 0xff) | ((slot2 << 8) & 0xff00) | ((slot1 << 16) & 0xff0000) | ((slot0 << 24) & 0xff000000);
		}

		return b;
	}

	public bool TAGetFuncBrdID(int TA, ref byte id)
	{
		bool b = false;
		int commandNum = 26;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize,
			replyBuf, nReplySize  ) &&
			replyBuf[2] != 255 )
		{
			b = true;
			id = replyBuf[3];
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="TA"></param>
	/// <param name="sensitivity"></param>
	/// <param name="filter"></param>
	/// <returns></returns>
	public bool TAGetVibSetup(int TA, ref float sensitivity, ref byte filter)
	{
		bool b = false;
		int commandNum = 27;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize,
			replyBuf, nReplySize  ) &&
			replyBuf[2] != 255 )
		{
			b = true;

			sensitivity = BitConverter.ToSingle(replyBuf, 3);
			filter = replyBuf[7];

		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="TA"></param>
	/// <param name="sensitivity"></param>
	/// <param name="filter"></param>
	/// <returns></returns>
	public bool TASetVibSetup(int TA, float sensitivity, byte filter)
	{
		bool b = false;
		int commandNum = 28;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		Array.Copy(BitConverter.GetBytes(sensitivity), 0, commandBuf, 2, 4);
		commandBuf[6] = filter;

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize,
			replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="TA"></param>
	/// <param name="AD"></param>
	/// <returns></returns>
	public bool TAGetAnalogAvgAD(int TA, ref short AD)
	{
		bool b = false;
		int commandNum = 29;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize,
			replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;

			AD = 0;
			AD |= (short)((replyBuf[3] << 8) & 0xff00);
			AD |= (short)(replyBuf[4] & 0xff);
		}

		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="TA"></param>
	/// <param name="test"></param>
	/// <returns></returns>
	public bool TASetTestMode(int TA, bool test)
	{
		bool b = false;
		int commandNum = 30;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		commandBuf[2] = test ? (byte)1 : (byte)0;

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize,
			replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="TA"></param>
	/// <param name="data"></param>
	/// <returns></returns>
	public bool TAGetAITestData(int TA, short[] data)
	{
		bool b = false;
		int commandNum = 31;

		int nCommandSize =	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 0 ] + 1;
		int nReplySize	=	m_CommandTable[ NUM_CM_COMMANDS + commandNum, 1 ] + 1;

	    byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize,
			replyBuf, nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			for(int i = 0; i < 8; i++)
			{
				data[i] = BitConverter.ToInt16(replyBuf, 3 + i * 2);
			}
			b = true;
		}
		return b;
	}
	
	/// <summary>
	/// 
	/// </summary>
	/// <param name="TA"></param>
	/// <param name="data"></param>
	/// <returns></returns>
	bool UpdateTASoftware(byte TA, byte[] data)
	{
		bool b = false;
		int commandNum = 33;
		
		int nCommandSize =	2 + data.Length;
		int nReplySize	=	5;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = m_CommandTable[ NUM_CM_COMMANDS + commandNum, 2 ];
		for(int i = 0; i < data.Length; i++)
			commandBuf[i + 2] = data[i];

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize, replyBuf,
			nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}
		return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="TA"></param>
	/// <returns></returns>
	private bool AreYouHereTA(byte TA)
	{
		bool b = false;
		int commandNum = 33;
		
		int nCommandSize =	4;
		int nReplySize	=	5;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = 100;

		commandBuf[2] = 9; //command for are you here

        if (QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize, replyBuf,
            nReplySize) &&
            replyBuf[2] == 0x5a)
        {
			b = true;
		}
        return b;
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="TA"></param>
	/// <returns></returns>
	public bool ResetTA(byte TA)
	{
		bool b = false;
		int commandNum = 33;
		
		int nCommandSize =	4;
		int nReplySize	=	5;

		byte[]	commandBuf	= new byte[ nCommandSize ];
		byte[]	replyBuf	= new byte[ nReplySize ];

		ReadTimeout = 100;

		commandBuf[2] = 0x0b; //command for reset for TA

		if( QueryCM((byte)(TA + TA_ADDRESS_BASE), (byte)commandNum, commandBuf, nCommandSize, replyBuf,
			nReplySize  ) &&
			replyBuf[2] == 0 )
		{
			b = true;
		}

		return b;
	}

#endregion // TA Commands

#region 3200
	public bool CM2_3200toBootloader()
	{
		return Reset3200toUpdate();
		
	}
#endregion 3200

#region SResults reflash
	public bool UpdateDevice( string filename, bool ta, bool CM3200, out int numlines )
	{
		bool b = false;
		numlines = 0;
		int totallines = 0;
		int failures = 0;
		
		DisableDiagnostics();
		int timer = Environment.TickCount;
		try
		{
			// first count number of lines
			if(File.Exists(filename))
			{
				using(StreamReader sr = new StreamReader(filename))
				{
					try
					{
						while(sr.ReadLine() != null)
							totallines++;
					}
					catch(Exception)
					{
						totallines = 1500; // estimated number of records
					}
				}

				// set up progress to report in units of s-file packets
				m_UpdateProgress.SetRange(0, totallines);
				using(StreamReader sr = new StreamReader(filename))
				{
					
					b = true;
					bool begin = false;
					bool abort = false;
					string line;
					while((line = sr.ReadLine()) != null && !abort)
					{
						line = line.ToUpper();
						// a blank line or a record the modules take none of (S1, S2, S5, S9) is not sent
						if(PrepareSRecord(Encoding.UTF8.GetBytes(line)) == null)
							continue;
						if(CM3200 == false)
						{
							for(byte i = 0; i < 4; i++)
							{
								if((ta == false && (IsCM2(i) || IsCM2Vib(i))) ||
									(i == 0 && m_b3200ToCM2))
								{
									b = UpdateCMSoftware(i, PrepareSRecord(Encoding.UTF8.GetBytes(line)));
								}
								else if(m_bCM[i])
								{
									ushort chksum = 0;
									GetEEROMChecksum(i, ref chksum);
								}
								if(ta == true && IsNewTA(i))
								{
									b = UpdateTASoftware(i, PrepareSRecord(Encoding.UTF8.GetBytes(line)));
								}
								else if(m_bTA[i])
								{
									byte version = 0;
									TASendAlive(i, ref version);
								}
							}
						}
						else
						{
                            m_b3200ToCM2 = true;
							byte mod = 0;
							// could be a comm problem, retry up to three times
							for(int i = 0; !(b = UpdateCMSoftware(mod, PrepareSRecord(Encoding.UTF8.GetBytes(line)))) && i < 3; i++)
								System.Threading.Thread.Sleep(100);
						}
						// The first S0 record will reboot the CM, waiting for a while before continuing helps this
						if(numlines == 0)
							System.Threading.Thread.Sleep(10000);
						numlines++;
						
						if(!b)
							failures++;

						if(m_UpdateProgress != null)
						{
							if((ta == false && numlines < totallines) || (ta == true && numlines < totallines))
							{
								m_UpdateProgress.Increment(1);
								m_UpdateProgress.SetText("Updating " + (ta == true ? "Therm Alarm" : (CM3200 ? "3200" : "Control Module")) + "... " + numlines + " packets.");
							}
						}

						// too many failures and it's probably a comm issue
						// we give 5 record before we decide to bail
						if(numlines == 5 && failures > 2)
						{
							b = false;
							abort = true;
						}
					}
				}
			}
		}
		catch
		{
			b = false;
		}
		if(CM3200 == false)
		{
            m_b3200ToCM2 = false;
			EnableDiagnostics();
		}
		else
		{
			m_UpdateProgress.SetText("Waiting for CM to finish resetting");
			for(int i = 0; i < 120 && m_bCM[0] == false; i++)
			{
				System.Threading.Thread.Sleep(250);
				CheckTbusDevices();
			}
			for(int j = 0; !ResetCMForUpdate(0, false) && j < 3; j++)
			{
			}
                        // give the CM time to boot
                        System.Threading.Thread.Sleep(10000);
                    
                }

                if(Environment.TickCount - timer < 10000)
			b = false; // an update that finishes this quickly did not happen

		return b;
	}

	// Converts one s-file line into its binary record
	public static byte[] PrepareSRecord(byte[] line)
	{
		byte[] sbuf = null;

		// invalid data
		if(line == null || line.Length < 4)
			return null;

		if(line[0] != 'S')
			return null;
		if(line[1] != '0' && line[1] != '3' && line[1] != '7')
			return null;
		int count = AsciiToByte(line, 2);
		if(count != (line.Length - 4) / 2)
			return null;

		sbuf = new byte[count + 2];
		sbuf[0] = (byte)(line[1] - '0');
		sbuf[1] = (byte)count;
		for(int i = 0; i < (count - 1); i++)
		{
			sbuf[i+2] = AsciiToByte(line, 4 + i * 2);
		}
		return sbuf;
	}

	public static byte AsciiToByte(byte[] line, int index)
	{
		byte ret = 0;
		if(line == null)
			return 0;
		if(line.Length <= index + 1)
			return 0;

		// convert ASCII hex to byte
		for(int i = index; i < index+2; i++)
		{
			ret *= 0x10;
			if(line[i] >= '0' && line[i] <= '9')
			{
				ret += (byte)(line[i] - '0');
			}
			else // line[i] >= 'A' && line[i] <= 'F'
			{
				ret += (byte)(line[i] - 'A' + 10);
			}
		}
		return ret;
	}

#endregion // SResults reflash

#region 8200+ functions

	public bool IsCMX(byte cm)
	{
		bool ret = false;
		int version = (m_chCMStatus[cm] >> 1) & 0x7;

		if(version == 1 || m_strCMVersion[cm].IndexOf('j') != -1 || m_strCMVersion[cm].IndexOf('J') != -1)
			ret = true;

		return ret;
	}

	public bool IsCM2(byte cm)
	{ 
		int version = (m_chCMStatus[cm] >> 1) & 0x7;
		bool ret = (m_bCM[cm] && (version == 2 || m_strCMVersion[cm].IndexOf("V2") != -1 ||  m_strCMVersion[cm].IndexOf("v2") != -1 || m_strCMVersion[cm] == ""));
		return ret;
	}

	public bool IsCM2Vib(byte cm)
	{ 
		int version = (m_chCMStatus[cm] >> 1) & 0x7;
		bool ret = (m_bCM[cm] && (version == 2 || m_strCMVersion[cm].IndexOf("V3") != -1 ||  m_strCMVersion[cm].IndexOf("v3") != -1 || m_strCMVersion[cm] == ""));
		return ret;
	}

	public bool IsCM2InBootloader(byte cm)
	{
		if(m_bCM[cm])
			return m_iCMCheckSum[cm] == 0;

		return false;
	}

	public bool IsNewTA(byte ta)
	{
		if(m_bTA[ta])
			return m_TAVersion[ta] >= 256;

		return false;
	}

#endregion // 8200+ functions
}

/// \endcond
