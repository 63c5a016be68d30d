using System;
using System.IO;
using GarsaRex.ComputerIO;

namespace JalreRo
{
	// PID parameters of one channel and parameter group (Config.m_CtrlParamSetup, m_PrgCtrlParams)
	public struct CtrlParams
	{
		public float heatPBand;
		public float coolPBand;
		public short heatIntTime;
		public short coolIntTime;
		public float heatThrottleLim;
		public float coolThrottleLim;

		public void Write(BinaryWriter w) {
			w.Write(heatPBand);
			w.Write(coolPBand);
			w.Write(heatIntTime);
			w.Write(coolIntTime);
			w.Write(heatThrottleLim);
			w.Write(coolThrottleLim);
		}

		public void Read(BinaryReader r) {
			heatPBand		= r.ReadSingle();
			coolPBand		= r.ReadSingle();
			heatIntTime		= r.ReadInt16();
			coolIntTime		= r.ReadInt16();
			heatThrottleLim	= r.ReadSingle();
			coolThrottleLim	= r.ReadSingle();
		}
	}

	// Low and high alarm limit of a process or monitor channel
	public struct AlarmLimits
	{
		public float low;
		public float high;

		public void Write(BinaryWriter w) { w.Write(low); w.Write(high); }
		public void Read(BinaryReader r) { low = r.ReadSingle(); high = r.ReadSingle(); }
	}

	// High and low stage refrigeration temperature limits of one system
	public struct RefrigTempLimits
	{
		public float hsTemp;
		public float lsTemp;

		public void Write(BinaryWriter w) { w.Write(hsTemp); w.Write(lsTemp); }
		public void Read(BinaryReader r) { hsTemp = r.ReadSingle(); lsTemp = r.ReadSingle(); }
	}

	public struct AuxConfig
	{
		public string name;
		public bool enabled;

		public void Write(BinaryWriter w) { w.Write(name); w.Write(enabled); }
		public void Read(BinaryReader r) { name = r.ReadString(); enabled = r.ReadBoolean(); }
	}

	// Programmable logic event: packed sources and logic (see Config.GetPLCType ...) and its description
	public struct PLCConfig
	{
		public int cfg;
		public string info;

		public void Write(BinaryWriter w) { w.Write(cfg); w.Write(info); }
		public void Read(BinaryReader r) { cfg = r.ReadInt32(); info = r.ReadString(); }
	}

	public struct AuxCoolParams
	{
		public byte coolTime;
		public byte dutyCycle;
		public byte rsaTime;

		public void Write(BinaryWriter w) { w.Write(coolTime); w.Write(dutyCycle); w.Write(rsaTime); }
		public void Read(BinaryReader r) { coolTime = r.ReadByte(); dutyCycle = r.ReadByte(); rsaTime = r.ReadByte(); }
	}

	// Power failure recovery settings (recoveryTime in seconds)
	public struct PwrFailCfg
	{
		public ushort recoveryTime;
		public int recoveryMode;
		public byte pfr_enabled;

		public void Write(BinaryWriter w) { w.Write(recoveryTime); w.Write(recoveryMode); w.Write(pfr_enabled); }
		public void Read(BinaryReader r) { recoveryTime = r.ReadUInt16(); recoveryMode = r.ReadInt32(); pfr_enabled = r.ReadByte(); }
	}

	// Stability chamber parameters
	public struct SEParams
	{
		public float coolThrotLim;
		public uint machTimeOut;

		public void Write(BinaryWriter w) { w.Write(coolThrotLim); w.Write(machTimeOut); }
		public void Read(BinaryReader r) { coolThrotLim = r.ReadSingle(); machTimeOut = r.ReadUInt32(); }
	}

	public struct FloatPoint
	{
		public float x;
		public float y;
	}

	// Digital refrigeration control: settings (saved) and the values the control loop works out
	public class DRCConfig
	{
		public bool drcEnabled;
		public REFRIGERANT[] refrigType = new REFRIGERANT[4];
		public float[] evapLimit = new float[4];
		public float[] evapSuperheat = new float[4];
		public uint[] evapChannel = new uint[4];
		public FloatPoint[] SuperHeatLimitLow = new FloatPoint[4];
		public FloatPoint[] SuperHeatLimitHigh = new FloatPoint[4];
		public FloatPoint NonLinearPoint;
		public float coolingSetpoint;
		public uint bypassChannel;
		public uint injectionChannel;

		public float bpPressure;
		public float bpPressureSetpoint;
		public float[] avgSuctionPressure = new float[4];
		public float[] saturationSetpoint = new float[4];
		public float[] valveThrottle = new float[4];
		public float[] tempControlThrottle = new float[4];
		public float[] nonLinearThrottle = new float[4];

		public void Write(BinaryWriter w) {
			w.Write(drcEnabled);
			for (int i = 0; i < 4; i++) {
				w.Write((int)refrigType[i]);
				w.Write(evapLimit[i]);
				w.Write(evapSuperheat[i]);
				w.Write(evapChannel[i]);
				w.Write(SuperHeatLimitLow[i].x);
				w.Write(SuperHeatLimitLow[i].y);
				w.Write(SuperHeatLimitHigh[i].x);
				w.Write(SuperHeatLimitHigh[i].y);
			}
			w.Write(NonLinearPoint.x);
			w.Write(NonLinearPoint.y);
			w.Write(coolingSetpoint);
			w.Write(bypassChannel);
			w.Write(injectionChannel);
		}

		public void Read(BinaryReader r) {
			drcEnabled = r.ReadBoolean();
			for (int i = 0; i < 4; i++) {
				refrigType[i]			= (REFRIGERANT)r.ReadInt32();
				evapLimit[i]			= r.ReadSingle();
				evapSuperheat[i]		= r.ReadSingle();
				evapChannel[i]			= r.ReadUInt32();
				SuperHeatLimitLow[i].x	= r.ReadSingle();
				SuperHeatLimitLow[i].y	= r.ReadSingle();
				SuperHeatLimitHigh[i].x	= r.ReadSingle();
				SuperHeatLimitHigh[i].y	= r.ReadSingle();
			}
			NonLinearPoint.x	= r.ReadSingle();
			NonLinearPoint.y	= r.ReadSingle();
			coolingSetpoint		= r.ReadSingle();
			bypassChannel		= r.ReadUInt32();
			injectionChannel	= r.ReadUInt32();
		}
	}

	// Analog output calibration: zero and span counts of the two outputs of each CM, and the
	// calibration step (cm, data) the control loop sends to the CM
	public class AOutCalData
	{
		public byte cm;
		public byte data;
		public ushort[][] zero = { new ushort[2], new ushort[2], new ushort[2], new ushort[2] };
		public ushort[][] span = { new ushort[2], new ushort[2], new ushort[2], new ushort[2] };

		public void Write(BinaryWriter w) {
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 2; j++) {
					w.Write(zero[i][j]);
					w.Write(span[i][j]);
				}
		}

		public void Read(BinaryReader r) {
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 2; j++) {
					zero[i][j] = r.ReadUInt16();
					span[i][j] = r.ReadUInt16();
				}
		}
	}

	public struct HumRange
	{
		public float lowLim;
		public float highLim;

		public void Write(BinaryWriter w) { w.Write(lowLim); w.Write(highLim); }
		public void Read(BinaryReader r) { lowLim = r.ReadSingle(); highLim = r.ReadSingle(); }
	}

	public struct ThermotrimmerCfg
	{
		public bool bThermotrimmer;
		public bool bPowerSave;
		public byte cm;
		public byte output;
		public byte output2;
		public float onTemp;
		public float offTemp;
		public float onThrottle;
		public float offThrottle;

		public void Write(BinaryWriter w) {
			w.Write(bThermotrimmer);
			w.Write(bPowerSave);
			w.Write(cm);
			w.Write(output);
			w.Write(output2);
			w.Write(onTemp);
			w.Write(offTemp);
			w.Write(onThrottle);
			w.Write(offThrottle);
		}

		public void Read(BinaryReader r) {
			bThermotrimmer	= r.ReadBoolean();
			bPowerSave		= r.ReadBoolean();
			cm				= r.ReadByte();
			output			= r.ReadByte();
			output2			= r.ReadByte();
			onTemp			= r.ReadSingle();
			offTemp			= r.ReadSingle();
			onThrottle		= r.ReadSingle();
			offThrottle		= r.ReadSingle();
		}
	}

	// Manual mode options (rampRateProtect is saved apart, after the rest of the run time data)
	public class ManModeOptions
	{
		public bool ptc;
		public bool humidity;
		public bool lowHumidity;
		public bool altitude;
		public bool purge;
		public bool thermotrimmer;
		public bool rapid_cycle;
		public bool rampRateProtect;
		public byte paramGroup;
		public byte refrigMode;
		public bool[] aux = new bool[16];

		public void Write(BinaryWriter w) {
			w.Write(ptc);
			w.Write(humidity);
			w.Write(lowHumidity);
			w.Write(altitude);
			w.Write(purge);
			w.Write(thermotrimmer);
			w.Write(rapid_cycle);
			w.Write(paramGroup);
			w.Write(refrigMode);
			for (int i = 0; i < 16; i++)
				w.Write(aux[i]);
		}

		public void Read(BinaryReader r) {
			ptc				= r.ReadBoolean();
			humidity		= r.ReadBoolean();
			lowHumidity		= r.ReadBoolean();
			altitude		= r.ReadBoolean();
			purge			= r.ReadBoolean();
			thermotrimmer	= r.ReadBoolean();
			rapid_cycle		= r.ReadBoolean();
			paramGroup		= r.ReadByte();
			refrigMode		= r.ReadByte();
			for (int i = 0; i < 16; i++)
				aux[i] = r.ReadBoolean();
		}
	}

	// Manual mode deviation, target set point and ramp rate of one channel
	public struct ManModeParams
	{
		public float dev;
		public float newSetPt;
		public float rampRate;

		public void Write(BinaryWriter w) { w.Write(dev); w.Write(newSetPt); w.Write(rampRate); }
		public void Read(BinaryReader r) { dev = r.ReadSingle(); newSetPt = r.ReadSingle(); rampRate = r.ReadSingle(); }
	}

	// Why and when the chamber last stopped
	public struct StopInfo
	{
		public STOPCODE stopCode;
		public DateTime stopTime;

		public void Write(BinaryWriter w) { w.Write((int)stopCode); w.Write(stopTime.Ticks); }
		public void Read(BinaryReader r) { stopCode = (STOPCODE)r.ReadInt32(); stopTime = new DateTime(r.ReadInt64()); }
	}

	// Run state kept for power failure recovery: time of the last save, whether the program was
	// still running then (not shut down), and the run mode it was in
	public struct PowerFailInfo
	{
		public DateTime time;
		public bool bFailed;
		public RUNMODE prev_mode;

		public void Write(BinaryWriter w) { w.Write(time.Ticks); w.Write(bFailed); w.Write((int)prev_mode); }
		public void Read(BinaryReader r) { time = new DateTime(r.ReadInt64()); bFailed = r.ReadBoolean(); prev_mode = (RUNMODE)r.ReadInt32(); }
	}

	public struct DelayedStart
	{
		public bool bDelay;
		public string progName;
		public int starting_int;
		public DateTime startTime;

		public void Write(BinaryWriter w) { w.Write(bDelay); w.Write(progName); w.Write(starting_int); w.Write(startTime.Ticks); }
		public void Read(BinaryReader r) { bDelay = r.ReadBoolean(); progName = r.ReadString(); starting_int = r.ReadInt32(); startTime = new DateTime(r.ReadInt64()); }
	}

	// One entry of the trip and chamber error histories
	public struct HistoryEntry
	{
		public byte type;
		public byte system;
		public int year;
		public int month;
		public int day;
		public int hour;
		public int min;
		public int sec;
		public DayOfWeek dayOfWeek;
	}

	// Whether a system message is shown and logged, and whether it is active now
	public struct SystemMessage
	{
		public bool bShow;
		public bool bLog;
		public bool bLogOnce;
		public bool bActive;
	}

	// Thermal alarm module settings (sent to and read from the module)
	public struct TACfg
	{
		public byte deg;
		public byte beep;
		public byte muteTime;
		public byte warningBand;
		public byte nuisanceAlarmTime;
		public byte resetMode;
		public int highLimit;
		public int lowLimit;
	}

	// Analog (extended) alarm settings of a thermal alarm module
	public struct EACfg
	{
		public byte AlarmConfig;
		public byte Type;
		public string Units;
		public float LowProgLimit;
		public float HighProgLimit;
		public float LowLimit;
		public float HighLimit;
		public float WarnBand;
		public byte AlarmDelay;
		public byte FuncBoardID;
		public float AccelSens;
		public byte MaxFreq;
	}

	public class CIOErrorLogEntry
	{
		public COMM_INTERFACE comm_interface;
		public CIO_ERROR error;
		public string buffer;
		public DateTime date_time;
	}
}
