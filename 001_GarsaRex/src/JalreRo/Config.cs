/*
 * Holds the chamber configuration and live-control state of the `Config` partial class. It exposes
 * accessors that map logical channels onto per-module input tables, packed bit flags and
 * control-parameter tables. `CheckPowerFailure` reads the recorded power-fail state and recovery
 * settings, then drives the run mode through `Run` or `Stop`. The analog-input channel accessors
 * look up a channel's source module and source input in `m_AIConfig`, then index the per-module
 * arrays. Inputs 0–7 index the thermocouple and signal-type tables directly, and inputs 8–11 are
 * shifted down by 8 into the analog tables. The PID parameter accessors switch between program and
 * setup parameter tables on `m_bUsingPrgParams`.
 */
using System;
using System.Threading;
using GarsaRex;
using GarsaRex.Globalization;

namespace JalreRo
{
	public partial class Config
	{
		/// <summary>
		/// Returns false only when no power failure is recorded; otherwise it logs the failure
		/// time, picks a restart mode and returns true. With recovery enabled and an outage longer
		/// than `recoveryTime` seconds, `recoveryMode` decides the action. In any other case the
		/// previous mode is resumed. Example: with `recoveryTime` 60, a 90 s outage takes the
		/// recovery branch, while exactly 60 s falls through to the resume branch because the
		/// comparison is strict.
		/// </summary>
		private bool CheckPowerFailure()
		{
			if (!this.m_PowerFail.bFailed)
			{
				return false;
			}
			// Rebuilds a `DateTime` from the stored time's fields so it can be subtracted from
			// `DateTime.Now` and formatted for the log message.
			DateTime dateTime = new DateTime(this.m_PowerFail.time.Year, this.m_PowerFail.time.Month, this.m_PowerFail.time.Day, this.m_PowerFail.time.Hour, this.m_PowerFail.time.Minute, this.m_PowerFail.time.Second, this.m_PowerFail.time.Millisecond);
			TimeSpan timeSpan = default(TimeSpan);
			timeSpan = DateTime.Now - dateTime;

			string msg = string.Format(Lang.GetString("PF_OCCURRED_ON"), dateTime.ToLongDateString(), dateTime.ToString("H:mm"));
			ActivityLog.Add(msg, ACT_CATEGORY.WARNING, this);
			if (this.m_PwrFail.pfr_enabled == 1 && timeSpan.TotalSeconds > (double)this.m_PwrFail.recoveryTime)
			{
				// A delayed program start (`RP_DLY`) goes straight to `RP` for every nonzero
				// recovery mode, ahead of the switch.
				if (this.m_PwrFail.recoveryMode != 0 && this.m_PowerFail.prev_mode == RUNMODE.RP_DLY)
				{
					this.Run(RUNMODE.RP);
				}
				else
				{
					switch (this.m_PwrFail.recoveryMode)
					{
					// Mode 0 restores `m_Mode` to the pre-failure mode and then stops. This means
					// `Stop` is called while the mode that was running is current. Nothing happens
					// if the chamber was already stopped.
					case 0:
						if (this.m_PowerFail.prev_mode != RUNMODE.STOP)
						{
							this.m_Mode = this.m_PowerFail.prev_mode;
							int i = 0;
							// Retries the stop up to 100 times with a 10 ms pause, so it gives up
							// after roughly one second if `Stop` keeps returning false.
							while (!this.Stop(STOPCODE.POWERFAILRECOVERY) && i < 100)
							{
								i++;
								Thread.Sleep(10);
							}
						}
						break;
					// Mode 1 holds: program runs go to program hold, and manual runs enter manual
					// run before manual hold.
					case 1:
						if (this.m_PowerFail.prev_mode == RUNMODE.RP || this.m_PowerFail.prev_mode == RUNMODE.HP)
						{
							ActivityLog.Add(Lang.GetString("HOLDING_PF"), ACT_CATEGORY.DELAY, this);
							this.Run(RUNMODE.HP);
						}
						else if (this.m_PowerFail.prev_mode == RUNMODE.RM || this.m_PowerFail.prev_mode == RUNMODE.HM)
						{
							ActivityLog.Add(Lang.GetString("HOLDING_PF"), ACT_CATEGORY.DELAY, this);
							this.Run(RUNMODE.RM);
							this.Run(RUNMODE.HM);
						}
						break;
					// Mode 2 resumes: program runs go through `RMTRANS`, and manual runs return to
					// `RM`.
					case 2:
						if (this.m_PowerFail.prev_mode == RUNMODE.RP || this.m_PowerFail.prev_mode == RUNMODE.HP)
						{
							ActivityLog.Add(Lang.GetString("RESM_PROG_PF"), ACT_CATEGORY.DELAY, this);
							this.Run(RUNMODE.RMTRANS);
						}
						else if (this.m_PowerFail.prev_mode == RUNMODE.RM || this.m_PowerFail.prev_mode == RUNMODE.HM)
						{
							ActivityLog.Add(Lang.GetString("RESM_MAN_PF"), ACT_CATEGORY.DELAY, this);
							this.Run(RUNMODE.RM);
						}
						break;
					// Mode 3 restarts the program from `RP`, and manual runs return to `RM`.
					case 3:
						if (this.m_PowerFail.prev_mode == RUNMODE.RP || this.m_PowerFail.prev_mode == RUNMODE.HP)
						{
							ActivityLog.Add(Lang.GetString("RESTART_PROG_PF"), ACT_CATEGORY.DELAY, this);
							this.Run(RUNMODE.RP);
						}
						else if (this.m_PowerFail.prev_mode == RUNMODE.RM || this.m_PowerFail.prev_mode == RUNMODE.HM)
						{
							ActivityLog.Add(Lang.GetString("RESM_MAN_PF"), ACT_CATEGORY.DELAY, this);
							this.Run(RUNMODE.RM);
						}
						break;
					}
				}
				return true;
			}
			// Short outage or recovery disabled: each running mode resumes as it was, with manual
			// hold re-entered via `RM` then `HM`, the same order used in recovery mode 1.
			if (this.m_PowerFail.prev_mode == RUNMODE.RP)
			{
				ActivityLog.Add(Lang.GetString("RESM_PF"), ACT_CATEGORY.DELAY, this);
				this.Run(RUNMODE.RMTRANS);
			}
			else if (this.m_PowerFail.prev_mode == RUNMODE.HP)
			{
				ActivityLog.Add(Lang.GetString("RESM_HOLD_PF"), ACT_CATEGORY.DELAY, this);
				this.Run(RUNMODE.HP);
			}
			else if (this.m_PowerFail.prev_mode == RUNMODE.RM)
			{
				ActivityLog.Add(Lang.GetString("RESM_MAN_PF"), ACT_CATEGORY.DELAY, this);
				this.Run(RUNMODE.RM);
			}
			else if (this.m_PowerFail.prev_mode == RUNMODE.HM)
			{
				ActivityLog.Add(Lang.GetString("RESM_HOLD_MAN_PF"), ACT_CATEGORY.DELAY, this);
				this.Run(RUNMODE.RM);
				this.Run(RUNMODE.HM);
			}
			else if (this.m_PowerFail.prev_mode == RUNMODE.RP_DLY)
			{
				this.Run(RUNMODE.RP);
			}
			return true;
		}

		public float GetPV(byte chan)
		{
			return this.m_RTParams.procvar[(int)chan];
		}

		public float GetDEV(byte chan)
		{
			return this.m_RTParams.dev[(int)chan];
		}

		public float GetSP(byte chan)
		{
			return this.m_RTParams.setpoint[(int)chan];
		}

		public float GetRR(byte chan)
		{
			return this.m_RTParams.ramprate[(int)chan];
		}

		public float GetHumRatPV(byte chan)
		{
			return this.m_HumRatPV[(int)chan];
		}

		public byte GetAIRefPV(uint chan)
		{
			return this.m_AIConfig[(int)chan].nRefPV;
		}

		private bool SetAIRefPV(uint chan, byte pv)
		{
			if (chan > 48u || pv > 11)
			{
				return false;
			}
			this.m_AIConfig[(int)chan].nRefPV = pv;
			return true;
		}

		/// <summary>
		/// Channel 0 reports the separately held float `m_fChannelOneThrottle`. Other channels
		/// convert the control record's throttle to float.
		/// </summary>
		public float GetDisplayThrottle(byte chan)
		{
			if (chan == 0)
			{
				return this.m_fChannelOneThrottle;
			}
			return (float)this.m_ControlData[(int)chan].throttle;
		}

		/// <summary>
		/// Counts one more second in the given histogram bin for the channel; the counter is a
		/// `uint` incremented in place.
		/// </summary>
		private void IncSecondsThrotData(byte chan, byte bin)
		{
			this.m_HistogramData[(int)chan][(int)bin] += 1U;
		}

		/// <summary>
		/// Only the four active modes count as running; `STOP`, `RP_DLY` and `RMTRANS` return
		/// false.
		/// </summary>
		public bool IsRunning()
		{
			return this.m_Mode == RUNMODE.RM || this.m_Mode == RUNMODE.RP || this.m_Mode == RUNMODE.HP || this.m_Mode == RUNMODE.HM;
		}

		/// <summary>
		/// Group 0 writes table 0, and every nonzero group writes table 1.
		/// </summary>
		public void SetRawTipData(byte cm, byte xdcr, byte group, ushort data)
		{
			if (group == 0)
			{
				this.m_nTipData0[(int)cm][(int)xdcr] = data;
				return;
			}
			this.m_nTipData1[(int)cm][(int)xdcr] = data;
		}

		/// <summary>
		/// Bounds-checks both indices against the jagged arrays and returns 0 for any out-of-range
		/// module or transducer, instead of throwing.
		/// </summary>
		public ushort GetRawTipData(byte cm, byte xdcr, byte group)
		{
			ushort result = 0;
			if (group == 0)
			{
				if (cm < this.m_nTipData0.Length && xdcr < this.m_nTipData0[(int)cm].Length)
				{
					result = this.m_nTipData0[(int)cm][(int)xdcr];
				}
			}
			else if (cm < this.m_nTipData1.Length && xdcr < this.m_nTipData1[(int)cm].Length)
			{
				result = this.m_nTipData1[(int)cm][(int)xdcr];
			}
			return result;
		}

		/// <summary>
		/// For `SM1`, `SM1OLD` and `S1` models the relay state is the `MACHOUT` enable bit. For
		/// other models it is true only when there are no monitor alarms, no process alarms and no
		/// system-monitor trip.
		/// </summary>
		public bool GetRelayStatus()
		{
			if (this.m_ChamberModel == CHAMBER_MODEL.SM1 || this.m_ChamberModel == CHAMBER_MODEL.SM1OLD || this.m_ChamberModel == CHAMBER_MODEL.S1)
			{
				return this.IsSysEnabled(SYSENABLE.MACHOUT);
			}
			return this.m_MonAlarmStat == 0u && this.m_ProcAlarmStat == 0 && !this.m_bSysMonTrip;
		}

		/// <summary>
		/// Enable flags are packed into two bytes, with systems 0–7 in byte 0 and 8–15 in byte 1.
		/// Example: system 10 sets or clears bit 2 (mask 0x04) of byte 1. The other bits are left
		/// untouched.
		/// </summary>
		public void SetSysEnabled(SYSENABLE system, bool enabled)
		{
			if ((int)system < 8)
			{
				if (enabled)
				{
					this.m_SystemEnable[0] |= (byte)(1 << (int)system);
					return;
				}
				this.m_SystemEnable[0] &= (byte)(~(byte)(1 << (int)system));
				return;
			}
			else
			{
				if (enabled)
				{
					this.m_SystemEnable[1] |= (byte)(1 << (int)system - 8);
					return;
				}
				this.m_SystemEnable[1] &= (byte)(~(byte)(1 << (int)system - 8));
				return;
			}
		}

		/// <summary>
		/// Reads the bit that `SetSysEnabled` writes, using the same two-byte layout.
		/// </summary>
		public bool IsSysEnabled(SYSENABLE system)
		{
			if ((int)system < 8)
			{
				return ((int)this.m_SystemEnable[0] >> (int)system & 1) != 0;
			}
			return ((int)this.m_SystemEnable[1] >> (int)system - 8 & 1) != 0;
		}

		public RUNMODE GetRunMode()
		{
			return this.m_Mode;
		}

		/// <summary>
		/// System events use the same two-byte bit layout as the enable flags. Event 9, for
		/// example, is bit 1 of the second byte.
		/// </summary>
		public bool IsSysEventOn(uint sysEvent)
		{
			if (sysEvent < 8U)
			{
				return ((int)this.m_SystemEvent[0] >> (int)((byte)sysEvent) & 1) != 0;
			}
			return ((int)this.m_SystemEvent[1] >> (int)((byte)(sysEvent - 8U)) & 1) != 0;
		}

		/// <summary>
		/// True for both `SCHAMBER` and `SL` models.
		/// </summary>
		public bool IsSPDChamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.SCHAMBER || this.m_ChamberModel == CHAMBER_MODEL.SL;
		}

		public bool IsSEChamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.SE;
		}

		public bool IsSLChamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.SL;
		}

		public bool IsSChamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.SCHAMBER;
		}

		public bool IsSWithSLCooling()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.SCHAMBER && this.m_SPDConfig.control == COOLING_MODE.SL;
		}

		public bool ISS12Chamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.S12 || this.m_ChamberModel == CHAMBER_MODEL.S15;
		}

		public bool ISSM1Chamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.SM1;
		}

		public bool IsS1Chamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.S1;
		}

		public bool IsSM115Chamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.SM15;
		}

		public bool IsSM25Chamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.SM25;
		}

		public bool IsCDS5Chamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.CDS5;
		}

		public bool IsS12RetroChamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.S12RETRO;
		}

		public bool IsSM1OldChamber()
		{
			return this.m_ChamberModel == CHAMBER_MODEL.SM1OLD;
		}

		/// <summary>
		/// `m_RefrigMode` bits per module: 1, 2, 4, 8, 16, 32, 64 and 128 are tested singly below.
		/// Mask 48 is true when either bit 16 or bit 32 is set, that is, either trip.
		/// </summary>
		public bool RFG_TRIPPED(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 48) != 0;
		}

		public bool RFG_HS_TRIP(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 16) != 0;
		}

		public bool RFG_LS_TRIP(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 32) != 0;
		}

		public bool RFG_PUMPDN(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 8) != 0;
		}

		public bool RFG_DEFROST(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 128) != 0;
		}

		public bool RFG_ATSMODE(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 1) != 0;
		}

		public bool RFG_HUMCOOL(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 1) != 0;
		}

		public bool RFG_TMPCOOL(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 2) != 0;
		}

		public bool RFG_TRIMMER(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 64) != 0;
		}

		/// <summary>
		/// Power save and cascade share bits 2 and 4. Power save needs bit 2 set with bit 4 clear,
		/// and cascade needs both set. Example: mode 0x06 gives cascade true and power save false.
		/// </summary>
		public bool RFG_PWRSAVE(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 6) == 2;
		}

		public bool RFG_CASCADE(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 6) == 6;
		}

		public bool RFG_LS_ON(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 4) != 0;
		}

		/// <summary>
		/// Mask 75 is 64 + 8 + 2 + 1, so any of those four bits makes this true.
		/// </summary>
		public bool RFG_HS_ON(byte cm)
		{
			return (this.m_RefrigMode[(int)cm] & 75) != 0;
		}

		/// <summary>
		/// Scales the output's 13-bit throttle (0–8191) linearly between the output's configured
		/// low and high limits. Example: module 1, output 1 uses index 3. A throttle of 8191 yields
		/// `limitHigh`, and a throttle of 0 yields `limitLow`.
		/// </summary>
		public float GetEstimatedAOData(byte cm, byte ao)
		{
			// Module number 9 maps outputs to index `8 + ao`. Other modules use two outputs each
			// at index `cm * 2 + ao`.
			if (cm == 9)
			{
				int num = 8 + (int)ao;
				float aothrottle = (float)this.GetAOThrottle((byte)num);
				float num2 = aothrottle / 8191f;
				return num2 * ((float)this.m_AOutConfig[num].limitHigh - (float)this.m_AOutConfig[num].limitLow) + (float)this.m_AOutConfig[num].limitLow;
			}
			int num3 = (int)(cm * 2 + ao);
			float aothrottle2 = (float)this.GetAOThrottle((byte)num3);
			float num4 = aothrottle2 / 8191f;
			return num4 * ((float)this.m_AOutConfig[num3].limitHigh - (float)this.m_AOutConfig[num3].limitLow) + (float)this.m_AOutConfig[num3].limitLow;
		}

		/// <summary>
		/// Outputs 0–7 are split across two arrays by parity: odd numbers read
		/// `m_nAnalogOutThrottle1`, even numbers read `m_nAnalogOutThrottle2`, both at `outNum /
		/// 2`. Example: output 5 reads `m_nAnalogOutThrottle1[2]`. Out-of-range numbers return
		/// `ushort.MaxValue`.
		/// </summary>
		public ushort GetAOThrottle(byte outNum)
		{
			ushort result;
			if (outNum < 0 || outNum > 7)
			{
				result = ushort.MaxValue;
			}
			else
			{
				byte b = (byte)(outNum / 2);
				uint num = (uint)(outNum % 2);
				if (num == 1U)
				{
					result = this.m_nAnalogOutThrottle1[(int)b];
				}
				else
				{
					result = this.m_nAnalogOutThrottle2[(int)b];
				}
			}
			return result;
		}

		/// <summary>
		/// Byte overload with a range check; out-of-range channels return `byte.MaxValue` instead
		/// of indexing.
		/// </summary>
		public byte GetAIRefPV(byte chan)
		{
			if (chan < 0 || chan > 48)
			{
				return byte.MaxValue;
			}
			return this.m_AIConfig[(int)chan].nRefPV;
		}

		/// <summary>
		/// Resolves the channel to its source module and input. Analog inputs 8–11 are stored at
		/// index 0–3, so input 10 reads index 2. Source modules 4 and above return 0, and
		/// out-of-range channels return -1.
		/// </summary>
		public short GetAISignalLow(byte chan)
		{
			if (chan < 0 || chan > 48)
			{
				return -1;
			}
			short result = 0;
			byte nSourceCM = this.m_AIConfig[(int)chan].nSourceCM;
			if (nSourceCM < 4)
			{
				byte input = (byte)(this.m_AIConfig[(int)chan].nSourceInput - 8);
				result = this.m_nSignalLow[(int)nSourceCM][(int)input];
			}
			return result;
		}

		/// <summary>
		/// Direct form addressed by input 8–11 and module 0–3; anything outside those ranges
		/// returns -1.
		/// </summary>
		public short GetAISignalLow(byte input, byte cm)
		{
			if (input < 8 || input > 11 || cm < 0 || cm > 3)
			{
				return -1;
			}
			return this.m_nSignalLow[(int)cm][(int)(input - 8)];
		}

		/// <summary>
		/// Returns true even when the source module is 4 or above and nothing is written; false
		/// only for an out-of-range channel.
		/// </summary>
		public bool SetAISignalLow(byte chan, short sigLow)
		{
			if (chan < 0 || chan > 48)
			{
				return false;
			}
			byte nSourceCM = this.m_AIConfig[(int)chan].nSourceCM;
			if (nSourceCM < 4)
			{
				byte input = (byte)(this.m_AIConfig[(int)chan].nSourceInput - 8);
				this.m_nSignalLow[(int)nSourceCM][(int)input] = sigLow;
			}
			return true;
		}

		public bool SetAISignalLow(byte input, byte cm, short sigLow)
		{
			if (input < 8 || input > 11 || cm < 0 || cm > 3)
			{
				return false;
			}
			this.m_nSignalLow[(int)cm][(int)(input - 8)] = sigLow;
			return true;
		}

		/// <summary>
		/// Same channel-to-module resolution as `GetAISignalLow`, reading the high-signal table.
		/// </summary>
		public short GetAISignalHigh(byte chan)
		{
			if (chan < 0 || chan > 48)
			{
				return -1;
			}
			short result = 0;
			byte nSourceCM = this.m_AIConfig[(int)chan].nSourceCM;
			if (nSourceCM < 4)
			{
				byte input = (byte)(this.m_AIConfig[(int)chan].nSourceInput - 8);
				result = this.m_nSignalHigh[(int)nSourceCM][(int)input];
			}
			return result;
		}

		public short GetAISignalHigh(byte input, byte cm)
		{
			if (input < 8 || input > 11 || cm < 0 || cm > 3)
			{
				return -1;
			}
			return this.m_nSignalHigh[(int)cm][(int)(input - 8)];
		}

		/// <summary>
		/// As with the low setter, the result is true even when the source module is out of table
		/// range and nothing is stored.
		/// </summary>
		public bool SetAISignalHigh(byte chan, short sigHigh)
		{
			if (chan < 0 || chan > 48)
			{
				return false;
			}
			byte nSourceCM = this.m_AIConfig[(int)chan].nSourceCM;
			if (nSourceCM < 4)
			{
				byte input = (byte)(this.m_AIConfig[(int)chan].nSourceInput - 8);
				this.m_nSignalHigh[(int)nSourceCM][(int)input] = sigHigh;
			}
			return true;
		}

		public bool SetAISignalHigh(byte input, byte cm, short sigHigh)
		{
			if (input < 8 || input > 11 || cm < 0 || cm > 3)
			{
				return false;
			}
			this.m_nSignalHigh[(int)cm][(int)(input - 8)] = sigHigh;
			return true;
		}

		/// <summary>
		/// Limits are stored as fixed-point integers scaled by 256, giving a resolution of 1/256.
		/// Example: a stored 6528 reads back as 25.5.
		/// </summary>
		public float GetAIProgLimitLow(byte chan)
		{
			if (chan < 0 || chan > 48)
			{
				return -1f;
			}
			return (float)this.m_AIConfig[(int)chan].fProgLimitLow / 256f;
		}

		public bool SetAIProgLimitLow(byte chan, float lowLim)
		{
			if (chan < 0 || chan > 48)
			{
				return false;
			}
			// The cast truncates toward zero, so 25.501 becomes 6528 and reads back as 25.5.
			this.m_AIConfig[(int)chan].fProgLimitLow = (int)(lowLim * 256f);
			return true;
		}

		public float GetAIProgLimitHigh(byte chan)
		{
			if (chan < 0 || chan > 48)
			{
				return -1f;
			}
			return (float)this.m_AIConfig[(int)chan].fProgLimitHigh / 256f;
		}

		public bool SetAIProgLimitHigh(byte chan, float highLim)
		{
			if (chan < 0 || chan > 48)
			{
				return false;
			}
			this.m_AIConfig[(int)chan].fProgLimitHigh = (int)(highLim * 256f);
			return true;
		}

		/// <summary>
		/// The signal-type table is indexed by raw input 0–7 with no offset, unlike the
		/// signal-limit tables.
		/// </summary>
		public byte GetAISignalType(byte chan)
		{
			if (chan < 0 || chan > 48)
			{
				return 0;
			}
			byte result = 0;
			byte nSourceCM = this.m_AIConfig[(int)chan].nSourceCM;
			if (nSourceCM < 4)
			{
				byte input = this.m_AIConfig[(int)chan].nSourceInput;
				result = this.m_nSignalType[(int)nSourceCM][(int)input];
			}
			return result;
		}

		public byte GetAISignalType(byte input, byte cm)
		{
			if (input < 0 || input > 7 || cm < 0 || cm > 3)
			{
				return 0;
			}
			return this.m_nSignalType[(int)cm][(int)input];
		}

		/// <summary>
		/// Type must be 0–4. The channel form refuses sources on inputs 8 and above, but for a
		/// source module of 4 or above it returns true without storing anything.
		/// </summary>
		public bool SetAISignalType(byte chan, byte type)
		{
			if (chan < 0 || chan > 48 || type < 0 || type > 4)
			{
				return false;
			}
			byte nSourceCM = this.m_AIConfig[(int)chan].nSourceCM;
			if (nSourceCM < 4)
			{
				byte input = this.m_AIConfig[(int)chan].nSourceInput;
				if (input >= 8)
				{
					return false;
				}
				this.m_nSignalType[(int)nSourceCM][(int)input] = type;
			}
			return true;
		}

		public bool SetAISignalType(byte input, byte cm, byte type)
		{
			if (input < 0 || input > 7 || cm < 0 || cm > 3 || type < 0 || type > 4)
			{
				return false;
			}
			this.m_nSignalType[(int)cm][(int)input] = type;
			return true;
		}

		/// <summary>
		/// Inputs below 8 read the thermocouple table, except that `nType` 13 returns the group-0
		/// raw tip value converted to float. Inputs 8 and above read the analog table at `input -
		/// 8`. Sources on module 4 or above give 0.
		/// </summary>
		public float GetAIChanData(byte chan)
		{
			if (chan < 0 || chan > 48)
			{
				return -1f;
			}
			float result = 0f;
			byte nSourceCM = this.m_AIConfig[(int)chan].nSourceCM;
			byte nSourceInput = this.m_AIConfig[(int)chan].nSourceInput;
			if (nSourceCM < 4)
			{
				if (nSourceInput < 8)
				{
					if (this.m_AIConfig[(int)chan].nType == 13)
					{
						result = (float)this.GetRawTipData(nSourceCM, nSourceInput, 0);
					}
					else
					{
						result = this.m_fTCData[(int)nSourceCM][(int)nSourceInput];
					}
				}
				else
				{
					nSourceInput -= 8;
					result = this.m_fAnalogInData[(int)nSourceCM][(int)nSourceInput];
				}
			}
			return result;
		}

		/// <summary>
		/// Mirrors `GetAOThrottle`'s parity split. The decimal division truncates when cast, so
		/// output 5 gives index 2 and remainder 1, and is written to `m_nAnalogOutThrottle1[2]`.
		/// </summary>
		public bool SetAOThrottle(byte outNum, ushort throttle)
		{
			if (outNum < 0 || outNum > 7)
			{
				return false;
			}
			int value = (int)(outNum / 2m);
			int value2 = (int)(outNum % 2m);
			if (value2 == 1)
			{
				this.m_nAnalogOutThrottle1[value] = throttle;
			}
			else
			{
				this.m_nAnalogOutThrottle2[value] = throttle;
			}
			return true;
		}

		public bool IsHumidityOn()
		{
			// `m_iHumChan` is one-based, with 0 meaning no humidity channel. Humidity is on only
			// when it is enabled, the temperature range check passes, the humidity setpoint is
			// nonzero and the mode is not `STOP`.
			return this.IsHumEnabled() && this.CheckHumidityTempRange() && this.m_iHumChan > 0 && this.GetSP((byte)(this.m_iHumChan - 1)) != 0.0 && this.GetRunMode() != RUNMODE.STOP;
		}

		public bool IsHumEnabled()
		{
			return this.m_RTParams.humEnabled;
		}

		public bool SetAICtrlType(byte chan, CTRLTYPE status)
		{
			this.m_AIConfig[(int)chan].nPTCStatus = status;
			return true;
		}

		public CTRLTYPE GetAICtrlType(byte channel)
		{
			return this.m_AIConfig[(int)channel].nPTCStatus;
		}

		public float GetAITCData(byte input, byte cm)
		{
			return this.GetAITCData(input, cm, false);
		}

		public float GetAIControlBand(byte chan)
		{
			if (chan < 0 || chan > 48)
			{
				return -1f;
			}
			return (float)this.m_AIConfig[(int)chan].nControlBand / 256f;
		}

		/// <summary>
		/// The `diag` flag selects the diagnostic copy of the thermocouple reading instead of the
		/// control copy. Inputs outside 0–7 or modules outside 0–3 return -1.
		/// </summary>
		public float GetAITCData(byte input, byte cm, bool diag)
		{
			if (input < 0 || input > 7 || cm < 0 || cm > 3)
			{
				return -1f;
			}
			float result;
			if (diag)
			{
				result = this.m_fTCDiagData[(int)cm][(int)input];
			}
			else
			{
				result = this.m_fTCData[(int)cm][(int)input];
			}
			return result;
		}

		/// <summary>
		/// Writes the same value into both the diagnostic and the control tables, so either reader
		/// sees it.
		/// </summary>
		public bool SetAITCData(byte input, byte cm, float data)
		{
			if (input < 0 || input > 7 || cm < 0 || cm > 3)
			{
				return false;
			}
			this.m_fTCDiagData[(int)cm][(int)input] = data;
			this.m_fTCData[(int)cm][(int)input] = data;
			return true;
		}

		public float GetAIData(byte input, byte cm)
		{
			return this.GetAIData(input, cm, false);
		}

		/// <summary>
		/// Analog inputs are addressed as 8–11 and stored at index 0–3. The `diag` flag picks the
		/// diagnostic table.
		/// </summary>
		public float GetAIData(byte input, byte cm, bool diag)
		{
			if (input < 8 || input > 11 || cm < 0 || cm > 3)
			{
				return -1f;
			}
			float result;
			if (diag)
			{
				result = this.m_fAnalogDiagData[(int)cm][(int)((int)input - 8)];
			}
			else
			{
				result = this.m_fAnalogInData[(int)cm][(int)((int)input - 8)];
			}
			return result;
		}

		/// <summary>
		/// Like `SetAITCData`, stores into both the diagnostic and the live analog tables.
		/// </summary>
		public bool SetAIData(byte input, byte cm, float data)
		{
			if (input < 8 || input > 11 || cm < 0 || cm > 3)
			{
				return false;
			}
			this.m_fAnalogDiagData[(int)cm][(int)((int)input - 8)] = data;
			this.m_fAnalogInData[(int)cm][(int)((int)input - 8)] = data;
			return true;
		}

		/// <summary>
		/// Keeps a running sum of the last 16 error deltas in a circular buffer. It subtracts the
		/// value being overwritten, adds the new one, and advances the index with `&amp; 15`, so
		/// index 15 wraps to 0. `totaldEdt` stays equal to the buffer's sum only if it and the
		/// table start consistent.
		/// </summary>
		public void CalcCtlTotaldEdt(byte chan, float deltaError)
		{
			byte index = this.m_ControlData[(int)chan].index;
			float num = this.m_ControlData[(int)chan].errorTable[(int)index];
			this.m_ControlData[(int)chan].totaldEdt += deltaError - num;
			this.m_ControlData[(int)chan].errorTable[(int)index] = deltaError;
			this.m_ControlData[(int)chan].index = (byte)((this.m_ControlData[(int)chan].index + 1) & 15);
		}

		public void SetCtlStatus(byte chan, CTLSTATUS addStatus, CTLSTATUS removeStatus)
		{
			this.m_ControlData[(int)chan].status |= addStatus;
			CtrlData ctrlData = this.m_ControlData[(int)chan];
			ctrlData.status = (CTLSTATUS)((uint)ctrlData.status & (uint)(~(uint)removeStatus));
		}

		/// <summary>
		/// `lastMode ^ 3` flips the low two mode bits. If the flipped mode shares a bit with
		/// `controlMode`, the mode flips and the reset error changes sign; otherwise the error is
		/// zeroed and the mode is kept. Example: `lastMode` 1 with `controlMode` 2 gives 2 &amp; 2
		/// = 2, so the mode becomes 2 and the error is negated. With `controlMode` 1 the test gives
		/// 0 and the error is cleared.
		/// </summary>
		public void ChangeCtlMode(byte chan, byte controlMode)
		{
			byte b = this.m_ControlData[(int)chan].lastMode;
			float num = this.m_ControlData[(int)chan].resetError;
			if ((byte)((int)(b ^ 3) & (int)controlMode) != 0)
			{
				b ^= 3;
				num = -num;
			}
			else
			{
				num = 0f;
			}
			this.m_ControlData[(int)chan].lastMode = b;
			this.m_ControlData[(int)chan].resetError = num;
		}

		public float GetCtlResetErr(uint chan)
		{
			return this.m_ControlData[(int)chan].resetError;
		}

		public void SetCtlResetErr(uint chan, float err)
		{
			this.m_ControlData[(int)chan].resetError = err;
		}

		/// <summary>
		/// True only when cascade, single-stage and power-save cooling are all disabled.
		/// </summary>
		public bool IsNoCooling()
		{
			bool result = false;
			if (!this.m_RTParams.cascadeEnabled && !this.m_RTParams.singleStageEnabled && !this.m_RTParams.powerSaveEnabled)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Passes when there is no humidity channel or its reference PV is above 3. Otherwise the
		/// reference setpoint must lie within `m_HumRange`. The reference process value may exceed
		/// the range by the heat proportional band above and the cool band below. Example: range
		/// 20–85 with a heat band of 2 and a cool band of 3 accepts PVs from 17 to 87. The humidity
		/// PV must also be at least 0.01.
		/// </summary>
		public bool CheckHumidityTempRange()
		{
			bool result = false;
			if (this.m_iHumChan != 0)
			{
				int num = (int)(this.m_iHumChan - 1);
				byte aIRefPV = this.GetAIRefPV((byte)num);
				if (aIRefPV <= 3)
				{
					byte actParamGroup = this.GetActParamGroup();
					float heatPBand = this.GetHeatPBand(aIRefPV, actParamGroup);
					float coolPBand = this.GetCoolPBand(aIRefPV, actParamGroup);
					if ((double)this.m_RTParams.setpoint[(int)aIRefPV] <= this.m_HumRange.highLim && (double)this.m_RTParams.setpoint[(int)aIRefPV] >= this.m_HumRange.lowLim && (double)this.m_RTParams.procvar[(int)aIRefPV] <= this.m_HumRange.highLim + (double)heatPBand && (double)this.m_RTParams.procvar[(int)aIRefPV] >= this.m_HumRange.lowLim - (double)coolPBand && this.GetPV((byte)num) >= 0.01f)
					{
						result = true;
					}
				}
				else
				{
					result = true;
				}
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Channels 0–3 use four parameter groups each at index `channel * 4 + group`, so channel
		/// 2, group 1 reads entry 9. These read the program table while `m_bUsingPrgParams` is set,
		/// and the setup table otherwise. Channels 4 and above always read the setup table at
		/// `channel + 12`, so channel 5 reads entry 17. Any index past the table end falls back to
		/// entry 0.
		/// </summary>
		public float GetHeatPBand(byte channel, byte group)
		{
			float heatPBand;
			if (channel < 4)
			{
				channel = (byte)((int)channel * 4 + (int)group);
				if (this.m_bUsingPrgParams)
				{
					if ((int)channel >= this.m_PrgCtrlParams.Length)
					{
						channel = 0;
					}
					heatPBand = this.m_PrgCtrlParams[(int)channel].heatPBand;
				}
				else
				{
					if ((int)channel >= this.m_CtrlParamSetup.Length)
					{
						channel = 0;
					}
					heatPBand = this.m_CtrlParamSetup[(int)channel].heatPBand;
				}
			}
			else
			{
				channel += 12;
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				heatPBand = this.m_CtrlParamSetup[(int)channel].heatPBand;
			}
			return heatPBand;
		}

		/// <summary>
		/// Writes to the table currently selected by `m_bUsingPrgParams`. A value set while program
		/// parameters are active is not visible after switching back to setup parameters. It uses
		/// the same index mapping and entry-0 fallback as the getter.
		/// </summary>
		public void SetHeatPBand(byte channel, byte group, float PBand)
		{
			if (channel < 4)
			{
				channel = (byte)((int)channel * 4 + (int)group);
				if (this.m_bUsingPrgParams)
				{
					if ((int)channel >= this.m_PrgCtrlParams.Length)
					{
						channel = 0;
					}
					this.m_PrgCtrlParams[(int)channel].heatPBand = PBand;
					return;
				}
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				this.m_CtrlParamSetup[(int)channel].heatPBand = PBand;
				return;
			}
			else
			{
				channel += 12;
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				this.m_CtrlParamSetup[(int)channel].heatPBand = PBand;
				return;
			}
		}

		/// <summary>
		/// Same indexing and table selection as `GetHeatPBand`, reading the cooling proportional
		/// band.
		/// </summary>
		public float GetCoolPBand(byte channel, byte group)
		{
			float coolPBand;
			if (channel < 4)
			{
				channel = (byte)((int)channel * 4 + (int)group);
				if (this.m_bUsingPrgParams)
				{
					if ((int)channel >= this.m_PrgCtrlParams.Length)
					{
						channel = 0;
					}
					coolPBand = this.m_PrgCtrlParams[(int)channel].coolPBand;
				}
				else
				{
					if ((int)channel >= this.m_CtrlParamSetup.Length)
					{
						channel = 0;
					}
					coolPBand = this.m_CtrlParamSetup[(int)channel].coolPBand;
				}
			}
			else
			{
				channel += 12;
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				coolPBand = this.m_CtrlParamSetup[(int)channel].coolPBand;
			}
			return coolPBand;
		}

		/// <summary>
		/// Same mapping as `SetHeatPBand`, storing the cooling band.
		/// </summary>
		public void SetCoolPBand(byte channel, byte group, float PBand)
		{
			if (channel < 4)
			{
				channel = (byte)((int)channel * 4 + (int)group);
				if (this.m_bUsingPrgParams)
				{
					if ((int)channel >= this.m_PrgCtrlParams.Length)
					{
						channel = 0;
					}
					this.m_PrgCtrlParams[(int)channel].coolPBand = PBand;
					return;
				}
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				this.m_CtrlParamSetup[(int)channel].coolPBand = PBand;
				return;
			}
			else
			{
				channel += 12;
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				this.m_CtrlParamSetup[(int)channel].coolPBand = PBand;
				return;
			}
		}

		/// <summary>
		/// Integral time uses the same channel/group indexing and table choice as the band
		/// accessors, stored as a `short`.
		/// </summary>
		public short GetHeatIntTime(byte channel, byte group)
		{
			short heatIntTime;
			if (channel < 4)
			{
				channel = (byte)((int)channel * 4 + (int)group);
				if (this.m_bUsingPrgParams)
				{
					if ((int)channel >= this.m_PrgCtrlParams.Length)
					{
						channel = 0;
					}
					heatIntTime = this.m_PrgCtrlParams[(int)channel].heatIntTime;
				}
				else
				{
					if ((int)channel >= this.m_CtrlParamSetup.Length)
					{
						channel = 0;
					}
					heatIntTime = this.m_CtrlParamSetup[(int)channel].heatIntTime;
				}
			}
			else
			{
				channel += 12;
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				heatIntTime = this.m_CtrlParamSetup[(int)channel].heatIntTime;
			}
			return heatIntTime;
		}

		/// <summary>
		/// Writes the heating integral time into the active table using the shared index mapping.
		/// </summary>
		public void SetHeatIntTime(byte channel, byte group, short time)
		{
			if (channel < 4)
			{
				channel = (byte)((int)channel * 4 + (int)group);
				if (this.m_bUsingPrgParams)
				{
					if ((int)channel >= this.m_PrgCtrlParams.Length)
					{
						channel = 0;
					}
					this.m_PrgCtrlParams[(int)channel].heatIntTime = time;
					return;
				}
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				this.m_CtrlParamSetup[(int)channel].heatIntTime = time;
				return;
			}
			else
			{
				channel += 12;
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				this.m_CtrlParamSetup[(int)channel].heatIntTime = time;
				return;
			}
		}

		/// <summary>
		/// Cooling integral time, using the same indexing and fallback to entry 0.
		/// </summary>
		public short GetCoolIntTime(byte channel, byte group)
		{
			short coolIntTime;
			if (channel < 4)
			{
				channel = (byte)((int)channel * 4 + (int)group);
				if (this.m_bUsingPrgParams)
				{
					if ((int)channel >= this.m_PrgCtrlParams.Length)
					{
						channel = 0;
					}
					coolIntTime = this.m_PrgCtrlParams[(int)channel].coolIntTime;
				}
				else
				{
					if ((int)channel >= this.m_CtrlParamSetup.Length)
					{
						channel = 0;
					}
					coolIntTime = this.m_CtrlParamSetup[(int)channel].coolIntTime;
				}
			}
			else
			{
				channel += 12;
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				coolIntTime = this.m_CtrlParamSetup[(int)channel].coolIntTime;
			}
			return coolIntTime;
		}

		/// <summary>
		/// Stores the cooling integral time into the program or setup table chosen by
		/// `m_bUsingPrgParams`.
		/// </summary>
		public void SetCoolIntTime(byte channel, byte group, short time)
		{
			if (channel < 4)
			{
				channel = (byte)((int)channel * 4 + (int)group);
				if (this.m_bUsingPrgParams)
				{
					if ((int)channel >= this.m_PrgCtrlParams.Length)
					{
						channel = 0;
					}
					this.m_PrgCtrlParams[(int)channel].coolIntTime = time;
					return;
				}
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				this.m_CtrlParamSetup[(int)channel].coolIntTime = time;
				return;
			}
			else
			{
				channel += 12;
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				this.m_CtrlParamSetup[(int)channel].coolIntTime = time;
				return;
			}
		}

		/// <summary>
		/// Heating throttle limit, read with the same channel/group mapping and program/setup
		/// selection.
		/// </summary>
		public float GetHeatThrotLim(byte channel, byte group)
		{
			float heatThrottleLim;
			if (channel < 4)
			{
				channel = (byte)((int)channel * 4 + (int)group);
				if (this.m_bUsingPrgParams)
				{
					if ((int)channel >= this.m_PrgCtrlParams.Length)
					{
						channel = 0;
					}
					heatThrottleLim = this.m_PrgCtrlParams[(int)channel].heatThrottleLim;
				}
				else
				{
					if ((int)channel >= this.m_CtrlParamSetup.Length)
					{
						channel = 0;
					}
					heatThrottleLim = this.m_CtrlParamSetup[(int)channel].heatThrottleLim;
				}
			}
			else
			{
				channel += 12;
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				heatThrottleLim = this.m_CtrlParamSetup[(int)channel].heatThrottleLim;
			}
			return heatThrottleLim;
		}

		/// <summary>
		/// Sets the heating throttle limit. Channels 4 and above always go to the setup table at
		/// `channel + 12`.
		/// </summary>
		public void SetHeatThrotLim(byte channel, byte group, float limit)
		{
			if (channel < 4)
			{
				channel = (byte)((int)channel * 4 + (int)group);
				if (this.m_bUsingPrgParams)
				{
					if ((int)channel >= this.m_PrgCtrlParams.Length)
					{
						channel = 0;
					}
					this.m_PrgCtrlParams[(int)channel].heatThrottleLim = limit;
					return;
				}
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				this.m_CtrlParamSetup[(int)channel].heatThrottleLim = limit;
				return;
			}
			else
			{
				channel += 12;
				if ((int)channel >= this.m_CtrlParamSetup.Length)
				{
					channel = 0;
				}
				this.m_CtrlParamSetup[(int)channel].heatThrottleLim = limit;
				return;
			}
		}
	}
}
