/*
 * Holds plain data records, most of which pair a Write(BinaryWriter) with a Read(BinaryReader) to
 * store and restore their fields. Neither side writes tags, lengths or version markers for a
 * record, so every field is found only by its position. Each Read must consume exactly the fields,
 * order and widths its Write produced. A mismatch misreads that record and every record after it
 * on the same stream. ListData, CtrlData and CalData have no serialization and live only in
 * memory.
 */
using System;
using System.IO;

namespace JalreRo {

	/// <summary>
	/// Pairs a display label with an integer. The single-argument constructor leaves Data at 0.
	/// </summary>
	public class ListData
	{
		 private string Label;
		  
		 public ListData( string name )		{			 Label = name;		}
		  	  
		 public ListData(string name, int id) {			Label = name;			Data = id;		}
		  
		 public int Data;
		  
		 /// <summary>
		 /// Returns only the label, so anything that shows the object through its string form shows
		 /// the name, never Data.
		 /// </summary>
		 public override string ToString() {			 return Label;		}
	}

	/// <summary>
	/// Holds in-memory state only. It has no Write or Read, so none of these values reach a stream
	/// through this type. errorTable always has 16 entries.
	/// </summary>
	public class CtrlData
	{
		public byte		 lastMode;
		public CTLSTATUS status;
		public float resetError;
		public float throttle;
		public float[] errorTable = new float [16];
		public byte index;
		public float lastError;
		public float totErrPBand;
		public float totaldEdt;
	}

	/// <summary>
	/// Among the records here, only this one tolerates null fields when writing and failed reads
	/// when reading.
	/// </summary>
	public class MappedDrives
	{
		public string driveLocation;
		public string driveName;
		public string username;
		public string password;

		/// <summary>
		/// Each null field is written as an empty string. BinaryWriter.Write(string) throws on
		/// null, and this keeps the record at exactly four length-prefixed strings. A null
		/// therefore comes back from Read as "", not null.
		/// </summary>
		public void Write(BinaryWriter w) {
			// Drive location
			if ( driveLocation == null)	w.Write("");
			else						w.Write(driveLocation);
	
			// Drive description
			if ( driveName == null)		w.Write("");
			else						w.Write(driveName);

			// Username
			if ( username == null)		w.Write("");
			else						w.Write(username);

			// Password
			if ( password == null)		w.Write("");
			else						w.Write(password);
		}

		/// <summary>
		/// A read that throws leaves that field as "" and moves on to the next one. On a stream
		/// that ends early, every remaining read fails the same way, so a short or missing record
		/// yields empty strings instead of an exception.
		/// </summary>
		public void Read(BinaryReader r) {
			// Drive location
			try	{ driveLocation = r.ReadString(); } 
			catch	{ driveLocation = ""; }
			
			// Description
			try	{ driveName = r.ReadString(); }
			catch	{ driveName = ""; }

			// Username
			try	{ username = r.ReadString(); }
			catch	{ username = ""; }

			// Password
			try	{ password = r.ReadString(); }
			catch	{ password = ""; }

		}
	}

	/// <summary>
	/// Two bytes on the stream: contrast, then brightness. Because this is a struct, Read and Write
	/// must be called on the variable that owns the data; calling them on a copy changes only the
	/// copy.
	/// </summary>
	public struct HUDOptions
	{
		public byte contrast;
		public byte brightness;

		public void Write(BinaryWriter w) {
			w.Write(contrast);
			w.Write(brightness);
		}

		public void Read(BinaryReader r) {
			contrast	= r.ReadByte();
			brightness	= r.ReadByte();
		}
	}

	/// <summary>
	/// The serialized form is 33 bytes: 23 booleans at one byte each, then 10 single bytes, ending
	/// with cmcfg.
	/// </summary>
	public struct SPDCfg
	{
		public bool ptc;
		public bool humidity;
		public bool loHum;
		public bool altitude;
		public bool purge;
		public bool cascade;
		public bool powerSave;
		public bool noCool;
		public bool xdrInst;			// Air inst hum xdcr
		public bool waterLev;
		public bool taStop;
		public bool killTB;
		public bool protectValves;
		public bool panelWalkIn;	
		public bool allwaysSet;
		public bool seChamber;
		public bool sysMon;
		public bool sysMonStop;
		public bool wizardMode;
		public bool requireLogin;
		public bool slChamber;		// 8200X Small Low cost Chamber
		public bool s8800Chamber;	// 8800 type CM bathroom scale
		public bool keyBeep;

		public byte mechAST;
		public byte cmInst;
		public byte taInst;
		public byte stopDelay;
		public byte retroEnabled;
		public COOLING_MODE control;
		public byte staging;
		public byte chan2;
		public byte chan3;
		// version 2.55 - 8200+ Climatic Module configurator
		public byte cmcfg;	

		/// <summary>
		/// The booleans go first, in declaration order, then the byte fields. Read mirrors this
		/// sequence exactly.
		/// </summary>
		public void Write(BinaryWriter w) {
			w.Write(ptc);
			w.Write(humidity);
			w.Write(loHum);
			w.Write(altitude);
			w.Write(purge);
			w.Write(cascade);
			w.Write(powerSave);
			w.Write(noCool);
			w.Write(xdrInst);
			w.Write(waterLev);
			w.Write(taStop);
			w.Write(killTB);
			w.Write(protectValves);
			w.Write(panelWalkIn);
			w.Write(allwaysSet);
			w.Write(seChamber);
			w.Write(sysMon);
			w.Write(sysMonStop);
			w.Write(wizardMode);
			w.Write(requireLogin);
			w.Write(slChamber);
			w.Write(s8800Chamber);
			w.Write(keyBeep);

			w.Write(mechAST);
			w.Write(cmInst);
			w.Write(taInst);
			w.Write(stopDelay);
			w.Write(retroEnabled);
			// Only one byte of control is stored, so a COOLING_MODE value above 255 would not come
			// back the same.
			w.Write((byte)control);
			w.Write(staging);
			w.Write(chan2);
			w.Write(chan3);

			// version 2.55 - 8200+ Climatic Module configurator
			w.Write(cmcfg);
		}

		/// <summary>
		/// Each field is read with the same width its Write used. cmcfg is read unconditionally, so
		/// a stream that ends before it makes ReadByte throw.
		/// </summary>
		public void Read(BinaryReader r) {
			ptc				= r.ReadBoolean();
			humidity		= r.ReadBoolean();
			loHum			= r.ReadBoolean();
			altitude		= r.ReadBoolean();
			purge			= r.ReadBoolean();
			cascade			= r.ReadBoolean();
			powerSave		= r.ReadBoolean();
			noCool			= r.ReadBoolean();
			xdrInst			= r.ReadBoolean();
			waterLev		= r.ReadBoolean();
			taStop			= r.ReadBoolean();
			killTB			= r.ReadBoolean();
			protectValves	= r.ReadBoolean();
			panelWalkIn		= r.ReadBoolean();
			allwaysSet		= r.ReadBoolean();
			seChamber		= r.ReadBoolean();
			sysMon			= r.ReadBoolean();
			sysMonStop		= r.ReadBoolean();
			wizardMode		= r.ReadBoolean();
			requireLogin	= r.ReadBoolean();
			slChamber		= r.ReadBoolean();
			s8800Chamber	= r.ReadBoolean();
			keyBeep			= r.ReadBoolean();
		
			mechAST			= r.ReadByte();
			cmInst			= r.ReadByte();
			taInst			= r.ReadByte();
			stopDelay		= r.ReadByte();
			retroEnabled	= r.ReadByte();
			control			= (COOLING_MODE)r.ReadByte();
			staging			= r.ReadByte();
			chan2			= r.ReadByte();
			chan3			= r.ReadByte();

			// version 2.55 - 8200+ Climatic Module configurator
			cmcfg			= r.ReadByte();
			
		}
	}

	/// <summary>
	/// Stored as a length-prefixed filename, three bytes, then a 4-byte AutoSaveMin. filename must
	/// be non-null before Write, or BinaryWriter throws.
	/// </summary>
	public struct PGMOptions
	{
		public string filename;
		public byte DisLine;
		public byte GraphType;
		public byte AutoSave;
		public Int32 AutoSaveMin;

		public void Write(BinaryWriter w) {
			w.Write(filename);
			w.Write(DisLine);
			w.Write(GraphType);
			w.Write(AutoSave);
			w.Write(AutoSaveMin);
		}

		public void Read(BinaryReader r) {
			filename		= r.ReadString();
			DisLine			= r.ReadByte();
			GraphType		= r.ReadByte();
			AutoSave		= r.ReadByte();
			AutoSaveMin		= r.ReadInt32();
		}
	}

	/// <summary>
	/// A calibration record with no serialization. Each of the two byte arrays is created with 4
	/// entries.
	/// </summary>
	public class CalData
	{
		public byte[] tc_cal = new byte[4];
		public byte[] ain_cal = new byte[4];

		public AI_CAL_TYPES type;
		public UInt32 index;
		public bool success;
		public float temp;
	}

	/// <summary>
	/// Takes 10 fixed bytes (two bytes, then two UInt32 values), followed by the length-prefixed
	/// description, which must be non-null for Write.
	/// </summary>
	public struct SolenoidInfo
	{
		public byte cm;			
		public byte output;		
		public UInt32 limit;	
		public UInt32 count;	
		public string description;

		public void Write(BinaryWriter w) {
			w.Write(cm);
			w.Write(output);
			w.Write(limit);
			w.Write(count);
			w.Write(description);
		}

		public void Read(BinaryReader r) {
			cm				= r.ReadByte();
			output			= r.ReadByte();
			limit			= r.ReadUInt32();
			count			= r.ReadUInt32();
			description		= r.ReadString();
		}
	}

	/// <summary>
	/// Always 12 bytes: four single bytes followed by two 4-byte floats.
	/// </summary>
	public struct SysEventCfg
	{
		public byte channel;
		public byte variable;
		public byte logic;
		public byte extra;
		public float lowlim;
		public float highlim;

		public void Write(BinaryWriter w) {
			w.Write(channel);
			w.Write(variable);
			w.Write(logic);
			w.Write(extra);
			w.Write(lowlim);
			w.Write(highlim);
		}

		public void Read(BinaryReader r) {
			channel			= r.ReadByte();
			variable		= r.ReadByte();
			logic			= r.ReadByte();
			extra			= r.ReadByte();
			lowlim			= r.ReadSingle();
			highlim			= r.ReadSingle();
		}
	}

	/// <summary>
	/// The two enums are stored as full Int32 values, and the date is stored as its tick count.
	/// </summary>
	public struct ServiceMessage
	{
		public SRV_MSG_TYPES type;
		public SRV_MSG_SYSTEMS system;
		public int interval;
		public byte cm;
		public byte input;
		public string message;
		public DateTime date;

		public void Write(BinaryWriter w) {
			w.Write((int)type);
			w.Write((int)system);
			w.Write(interval);
			w.Write(cm);
			w.Write(input);
			w.Write(message);
			// Only the ticks are written, not DateTime.Kind. Read rebuilds the date with new
			// DateTime(ticks), so a local or UTC date comes back with Kind Unspecified.
			w.Write(date.Ticks);
		}

		public void Read(BinaryReader r) {
			type		= (SRV_MSG_TYPES)r.ReadInt32();
			system		= (SRV_MSG_SYSTEMS)r.ReadInt32();
			interval	= r.ReadInt32();
			cm			= r.ReadByte();
			input		= r.ReadByte();
			message		= r.ReadString();
			date		= new DateTime(r.ReadInt64());
		}
	}

	/// <summary>
	/// Read fills the existing arrays in place. Every array must still be non-null and at least as
	/// long as the counts the loops use (12, 4 or 8), or indexing throws.
	/// </summary>
	public class RunTimeParameters
	{

		public float[] procvar	= new float[12];
		public float[] dev		= new float[12];
		public float[] setpoint	= new float[12];
		public float[] ramprate	= new float[12];
		public float[] newsetpoint	= new float[12];
		public float[] initvalue	= new float[4];
		public float[] finalvalue	= new float[4];
		public float[] unused	= new float[8];
		public float[] humRatSP	= new float[8];

		public byte auxOneOut;
		public byte auxTwoOut;
		public byte actParamGroup;
		public bool ptcEnabled;
		public bool humEnabled;
		public bool lowhumEnabled;
		public bool altEnabled;
		public bool purgeEnabled;
		public bool gSoakEnabled;
		public bool cascadeEnabled;
		public bool powerSaveEnabled;
		public bool singleStageEnabled;
		public bool rampRateProtectEnabled;
		public bool ptcAvail;
		public bool humAvail;
		public bool lowhumAvail;
		public bool altAvail;
		public bool purgeAvail;
		public bool cascadeAvail;
		public bool powerSaveAvail;
		public bool singleStageAvail;

		public bool thermotrimmerEnabled;
		public bool trimmerPSMEnabled;
		public bool vibrationEnabled;

		/// <summary>
		/// The arrays are written interleaved by index, not one array after another. For example,
		/// the stream starts procvar[0], dev[0], setpoint[0], ramprate[0], newsetpoint[0], then
		/// procvar[1]. The total is 60+8+16 = 84 floats (336 bytes), plus 3 bytes and 20 booleans,
		/// for 359 bytes.
		/// </summary>
		public void Write(BinaryWriter w) {
			for (int i = 0; i < 12; i++) {
				w.Write(procvar[i]);
				w.Write(dev[i]);
				w.Write(setpoint[i]);
				w.Write(ramprate[i]);
				w.Write(newsetpoint[i]);
			}
			for (int i = 0; i < 4; i++) {
				w.Write(initvalue[i]);
				w.Write(finalvalue[i]);
			}
			for (int i = 0; i < 8; i++) {
				w.Write(unused[i]);
				w.Write(humRatSP[i]);
			}
			w.Write(auxOneOut);
			w.Write(auxTwoOut);
			w.Write(actParamGroup);
			w.Write(ptcEnabled);
			w.Write(humEnabled);
			w.Write(lowhumEnabled);
			w.Write(altEnabled);
			w.Write(purgeEnabled);
			w.Write(gSoakEnabled);
			w.Write(cascadeEnabled);
			w.Write(powerSaveEnabled);
			w.Write(singleStageEnabled);
			w.Write(ptcAvail);
			w.Write(humAvail);
			w.Write(lowhumAvail);
			w.Write(altAvail);
			w.Write(purgeAvail);
			w.Write(cascadeAvail);
			w.Write(powerSaveAvail);
			w.Write(singleStageAvail);
			w.Write(thermotrimmerEnabled);
			w.Write(trimmerPSMEnabled);
			w.Write(vibrationEnabled);
		}

		/// <summary>
		/// The loops must keep the same interleaving and counts as Write. Reading one array whole
		/// before the next would put values into the wrong fields.
		/// </summary>
		public void Read(BinaryReader r) {
			for (int i = 0; i < 12; i++) {
				procvar[i]		= r.ReadSingle();
				dev[i]			= r.ReadSingle();
				setpoint[i]		= r.ReadSingle();
				ramprate[i]		= r.ReadSingle();
				newsetpoint[i]	= r.ReadSingle();
			}
			for (int i = 0; i < 4; i++) {
				initvalue[i]	= r.ReadSingle();
				finalvalue[i]	= r.ReadSingle();
			}
			for (int i = 0; i < 8; i++) {
				unused[i]		= r.ReadSingle();
				humRatSP[i]		= r.ReadSingle();
			}
			auxOneOut				= r.ReadByte();
			auxTwoOut				= r.ReadByte();
			actParamGroup			= r.ReadByte();
			ptcEnabled				= r.ReadBoolean();
			humEnabled				= r.ReadBoolean();
			lowhumEnabled			= r.ReadBoolean();
			altEnabled				= r.ReadBoolean();
			purgeEnabled			= r.ReadBoolean();
			gSoakEnabled			= r.ReadBoolean();
			cascadeEnabled			= r.ReadBoolean();
			powerSaveEnabled		= r.ReadBoolean();
			singleStageEnabled		= r.ReadBoolean();
			ptcAvail				= r.ReadBoolean();
			humAvail				= r.ReadBoolean();
			lowhumAvail				= r.ReadBoolean();
			altAvail				= r.ReadBoolean();
			purgeAvail				= r.ReadBoolean();
			cascadeAvail			= r.ReadBoolean();
			powerSaveAvail			= r.ReadBoolean();
			singleStageAvail		= r.ReadBoolean();
			thermotrimmerEnabled	= r.ReadBoolean();
			trimmerPSMEnabled		= r.ReadBoolean();
			vibrationEnabled		= r.ReadBoolean();
		}
	}

	/// <summary>
	/// Three length-prefixed strings, then one boolean byte. All three strings must be non-null
	/// when writing.
	/// </summary>
	public struct NetCfg
	{
		public string subnet;
		public string gateway;
		public string dns;
		public bool dhcp_enabled;

		public void Write(BinaryWriter w) {
			w.Write(subnet);
			w.Write(gateway);
			w.Write(dns);
			w.Write(dhcp_enabled);
		}

		public void Read(BinaryReader r) {
			subnet			= r.ReadString();
			gateway			= r.ReadString();
			dns				= r.ReadString();
			dhcp_enabled	= r.ReadBoolean();
		}
	}

	/// <summary>
	/// Four 4-byte integers (16 bytes), then the length-prefixed info string.
	/// </summary>
	public struct XdcrCfg
	{
		public int type;
		public int offset;
		public int limit;
		public int diff;
		public string info;

		public void Write(BinaryWriter w) {
			w.Write(type);
			w.Write(offset);
			w.Write(limit);
			w.Write(diff);
			w.Write(info);
		}

		public void Read(BinaryReader r) {
			type			= r.ReadInt32();
			offset			= r.ReadInt32();
			limit			= r.ReadInt32();
			diff			= r.ReadInt32();
			info			= r.ReadString();
		}
	}

	/// <summary>
	/// One byte followed by the length-prefixed info string.
	/// </summary>
	public struct DICfg
	{
		public byte type;
		public string info;

		public void Write(BinaryWriter w) {
			w.Write(type);
			w.Write(info);
		}

		public void Read(BinaryReader r) {
			type			= r.ReadByte();
			info			= r.ReadString();
		}
	}

	/// <summary>
	/// Takes 38 fixed bytes before the three strings. nControlMode is stored as one byte, while
	/// nPTCStatus takes a full 4-byte int.
	/// </summary>
	public struct CfgData
	{
		public byte nType;
		public byte nPrecision;
		public byte nUnits;

		// For AI ADC Only
		public byte nSourceInput;
		public byte nSourceCM;
		public byte nRefInput;
		public byte nRefCM;
		public CTRLMODE	nControlMode;
		public byte nRefPV;
		public CTRLTYPE	nPTCStatus;

		public Int32 fProgLimitLow;
		public Int32 fProgLimitHigh;

		public byte nAvgFactor;
		
		public UInt16 nUnitsChar;
		public Int32 nControlBand;
		public Int16 nReserved2;
		
		public Int32 fZeroCal;
		public Int32 fSpanCal;
		public string units;
		public string info;
		public string name;

		public void Write(BinaryWriter w) {
			w.Write(nType);
			w.Write(nPrecision);
			w.Write(nUnits);

			w.Write(nSourceInput);
			w.Write(nSourceCM);
			w.Write(nRefInput);
			w.Write(nRefCM);
			// These two enums use different widths on the stream: a byte here and an int on the
			// next line. Read must match both.
			w.Write((byte)nControlMode);
			w.Write(nRefPV);
			w.Write((int)nPTCStatus);

			w.Write(fProgLimitLow);
			w.Write(fProgLimitHigh);
			
			w.Write(nAvgFactor);
			w.Write(nUnitsChar);
			w.Write(nControlBand);
			w.Write(nReserved2);
			w.Write(fZeroCal);
			w.Write(fSpanCal);
			w.Write(units);
			w.Write(info);
			w.Write(name);
		}

		public void Read(BinaryReader r) {
			nType				= r.ReadByte();
			nPrecision			= r.ReadByte();
			nUnits				= r.ReadByte();

			nSourceInput		= r.ReadByte();
			nSourceCM			= r.ReadByte();
			nRefInput			= r.ReadByte();
			nRefCM				= r.ReadByte();
			nControlMode		= (CTRLMODE)r.ReadByte();
			nRefPV				= r.ReadByte();
			// This value is read as Int32 to match the (int) cast in Write. Reading a byte here
			// would shift every later field.
			nPTCStatus			= (CTRLTYPE)r.ReadInt32();

			fProgLimitLow		= r.ReadInt32();
			fProgLimitHigh		= r.ReadInt32();

			nAvgFactor			= r.ReadByte();
			nUnitsChar			= r.ReadUInt16();
			nControlBand		= r.ReadInt32();
			nReserved2			= r.ReadInt16();

			fZeroCal			= r.ReadInt32();
			fSpanCal			= r.ReadInt32();
			units				= r.ReadString();
			info				= r.ReadString();
			name				= r.ReadString();
		}
	}

	/// <summary>
	/// This is a class, so Read updates the shared instance. There is no parameterless constructor,
	/// so callers must supply the initial bitmask.
	/// </summary>
	public class DInCfg
	{
		/// <summary>
		/// Decodes one byte, one bit per flag. Bits 0–5 set ch1Active to ch6Active, bit 6 sets
		/// ch5Type and bit 7 sets ch6Type. For example, 0x45 (bits 0, 2 and 6) turns on ch1Active,
		/// ch3Active and ch5Type, and leaves the rest false.
		/// </summary>
		public DInCfg(byte init)
		{
			ch1Active	= false;
			ch2Active	= false;
			ch3Active	= false;
			ch4Active	= false;
			ch5Active	= false;
			ch6Active	= false;
			ch5Type		= false;
			ch6Type		= false;

			if ((init & 0x01) != 0)		ch1Active = true;
			if ((init & 0x02) != 0)		ch2Active = true;
			if ((init & 0x04) != 0)		ch3Active = true;
			if ((init & 0x08) != 0)		ch4Active = true;
			if ((init & 0x10) != 0)		ch5Active = true;
			if ((init & 0x20) != 0)		ch6Active = true;
			if ((init & 0x40) != 0)		ch5Type   = true;
			if ((init & 0x80) != 0)		ch6Type   = true;
		}

		/// <summary>
		/// Stores the eight flags as eight separate boolean bytes, not as the packed byte the
		/// constructor accepts.
		/// </summary>
		public void Write(BinaryWriter w) {
			w.Write(ch1Active);
			w.Write(ch2Active);
			w.Write(ch3Active);
			w.Write(ch4Active);
			w.Write(ch5Active);
			w.Write(ch6Active);
			w.Write(ch5Type);
			w.Write(ch6Type);
		}

		public void Read(BinaryReader r) {
			ch1Active	= r.ReadBoolean();
			ch2Active	= r.ReadBoolean();
			ch3Active	= r.ReadBoolean();
			ch4Active	= r.ReadBoolean();
			ch5Active	= r.ReadBoolean();
			ch6Active	= r.ReadBoolean();
			ch5Type		= r.ReadBoolean();
			ch6Type		= r.ReadBoolean();
		}

		public bool ch1Active;
		public bool ch2Active;
		public bool ch3Active;
		public bool ch4Active;
		public bool ch5Active;
		public bool ch6Active;
		public bool ch5Type;
		public bool ch6Type;
	}

	/// <summary>
	/// Four bytes, two 2-byte shorts, then the length-prefixed info string: 8 fixed bytes in all.
	/// </summary>
	public struct AOutCfg
	{
		public byte channel;
		public byte variable;
		public byte averaging;
		public byte type;
		public short limitLow;
		public short limitHigh;
		public string info;

		public void Write(BinaryWriter w) {
			w.Write(channel);
			w.Write(variable);
			w.Write(averaging);
			w.Write(type);
			w.Write(limitLow);
			w.Write(limitHigh);
			w.Write(info);
		}

		public void Read(BinaryReader r) {
			channel			= r.ReadByte();
			variable		= r.ReadByte();
			averaging		= r.ReadByte();
			type			= r.ReadByte();
			limitLow		= r.ReadInt16();
			limitHigh		= r.ReadInt16();
			info			= r.ReadString();
		}
	}

	/// <summary>
	/// Fills its two 8-entry arrays in place on Read.
	/// </summary>
	public class PVCalTable
	{
		public bool			enabled		= false;
		public float[]		pvVal		= new float[8];
		public float[]		offset		= new float[8];

		/// <summary>
		/// Writes one boolean, then eight interleaved (pvVal, offset) float pairs: 1 + 64 = 65
		/// bytes.
		/// </summary>
		public void Write(BinaryWriter w) {
			w.Write(enabled);
			for (uint i = 0; i < 8; i++) {
				w.Write(pvVal[i]);
				w.Write(offset[i]);
			}
		}

		public void Read(BinaryReader r) {
			enabled		= r.ReadBoolean();
			for (uint i = 0; i < 8; i++) {
				pvVal[i]		= r.ReadSingle();
				offset[i]		= r.ReadSingle();
			}
		}
	}

	/// <summary>
	/// Each of the seven arrays holds four entries. Read writes into the existing arrays, so none
	/// may be replaced by a shorter one.
	/// </summary>
	public class RFCfg 
	{
		public byte[] hscpsr				= new byte[4];
		public byte[] lscpsr				= new byte[4];

		public short[] onpoint				= new short[4];
		public int[] HSStartToStartCfg		= new int[4];
		public int[] LSStartToStartCfg		= new int[4];
		public int[] HSCpsrTimeoutCfg		= new int[4];
		public int[] LSCpsrTimeoutCfg		= new int[4];

		// Config Hot Water cooling valve
		public byte auxcoolCM;
		public byte auxcoolOut;
	
		public byte mode;
		public float PumpdownOnPoint;
		public float PumpdownOffPoint;
		public bool bScroll;
		
		/// <summary>
		/// For each of the four indexes it writes 20 bytes: two bytes, one short and four ints.
		/// That makes 80 bytes, followed by 12 bytes of single fields, for 92 in total.
		/// </summary>
		public void Write(BinaryWriter w) {
			for (int i = 0; i < 4; i++) {
				w.Write(hscpsr[i]);
				w.Write(lscpsr[i]);
				w.Write(onpoint[i]);
				w.Write(HSStartToStartCfg[i]);
				w.Write(LSStartToStartCfg[i]);
				w.Write(HSCpsrTimeoutCfg[i]);
				w.Write(LSCpsrTimeoutCfg[i]);
			}
			w.Write(auxcoolCM);
			w.Write(auxcoolOut);
			w.Write(mode);
			w.Write(PumpdownOnPoint);
			w.Write(PumpdownOffPoint);
			w.Write(bScroll);			
		}

		/// <summary>
		/// The read order within each index must match Write field by field, because the seven
		/// arrays are interleaved rather than stored as contiguous blocks.
		/// </summary>
		public void Read(BinaryReader r) {
			for (int i = 0; i < 4; i++) {
				hscpsr[i]				= r.ReadByte();
				lscpsr[i]				= r.ReadByte();
				onpoint[i]				= r.ReadInt16();
				HSStartToStartCfg[i]	= r.ReadInt32();
				LSStartToStartCfg[i]	= r.ReadInt32();
				HSCpsrTimeoutCfg[i]		= r.ReadInt32();
				LSCpsrTimeoutCfg[i]		= r.ReadInt32();
			}
			auxcoolCM			= r.ReadByte();
			auxcoolOut			= r.ReadByte();
			mode				= r.ReadByte();
			PumpdownOnPoint		= r.ReadSingle();
			PumpdownOffPoint	= r.ReadSingle();
			bScroll				= r.ReadBoolean();
		}
	}
}
