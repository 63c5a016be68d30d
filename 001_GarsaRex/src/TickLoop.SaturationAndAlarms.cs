/*
 * Runs the refrigeration and alarm checks for the tick loop. It caps a channel's throttle as
 * high-side discharge pressure nears its transducer limit, converts pressures to saturation
 * temperatures per refrigerant, and reshapes throttle through a configurable knee. It also latches
 * process, deviation and monitor alarm bits, raises repeating warnings when fewer condensing or TA
 * units are found than are configured, and exposes compressor and transducer status predicates.
 * Every method reads and writes state on the shared m_JalreRo object rather than returning it, so
 * the callers' order within a tick decides which values each check sees.
 */
using System.Runtime.InteropServices;

public partial class TickLoop
{
	/// <summary>
	/// Caps the channel throttle from the system 0 discharge pressure. Below limit-60 the cap is
	/// MAXTHROTTLE, and it falls linearly to zero over the next 50 units. At limit-10 and above it
	/// is zero. For example, with a limit of 400 and a pressure of 365, the cap is MAXTHROTTLE -
	/// 25*MAXTHROTTLE/50, which is half of MAXTHROTTLE.
	/// </summary>
	private void DischPressLimit(byte channel)
	{
		float warnPress;

		warnPress = m_JalreRo.m_XdcrConfig[0][((int)JalreRo.XDCR_NUMBERS.DISCHP)].limit - 60.0f;

		float maxThrottle;
		if (m_JalreRo.GetHSDischPress(0) < warnPress)
		{
			maxThrottle = MAXTHROTTLE;
		}
		else if (m_JalreRo.GetHSDischPress(0) < (m_JalreRo.m_XdcrConfig[0][((int)JalreRo.XDCR_NUMBERS.DISCHP)].limit - 10.0f))
		{
			//Linearize throttle with respect to discharge pressure
			maxThrottle = MAXTHROTTLE - (m_JalreRo.GetHSDischPress(0) - warnPress) * MAXTHROTTLE / 50.0f;
		}
		else
		{
			maxThrottle = 0;
		}

		// The throttle is only ever lowered here, never raised. When it is clamped, valve 0 is
		// driven to the negated cap, so the valve command and the throttle change together.
		if (m_JalreRo.m_ControlData[channel].throttle > maxThrottle)
		{
			m_JalreRo.m_ControlData[channel].throttle = maxThrottle;
			m_JalreRo.m_DRC.valveThrottle[0] = -maxThrottle;
		}
	}

	/// <summary>
	/// Gives the saturation temperature by linear interpolation between two table points (p1,t1)
	/// and (p2,t2), chosen from the refrigerant type of system sys. The point is chosen by the
	/// first upper bound the pressure falls below.
	/// </summary>
	private float CalcSaturationTemp(byte sys, float pressure)
	{
		float p1, p2, t1, t2;
		float saturationTemp = 0;

		JalreRo.REFRIGERANT refrigeratorRefrigeratorType = m_JalreRo.m_DRC.refrigType[sys];
		// The R404 case shares its table with the default case, so an unrecognised refrigerant
		// type uses the R404 points. Because of that default, p1, p2, t1 and t2 are always
		// assigned before the interpolation below.
		switch (refrigeratorRefrigeratorType)
		{
			case JalreRo.REFRIGERANT.R23:
				// A pressure below the first bound still uses the first segment, and one above the
				// last bound uses the last segment. Values outside the table are therefore
				// extrapolated, not clamped.
				if (pressure < 0.3)
				{
					p1 = -17.1f;
					p2 = 0.3f;
					t1 = -95.6f;
					t2 = -82.2f;
				}
				else if (pressure < 10.4)
				{
					p1 = 0.3f;
					p2 = 10.4f;
					t1 = -82.2f;
					t2 = -72.2f;
				}
				else if (pressure < 30.7)
				{
					p1 = 10.4f;
					p2 = 30.7f;
					t1 = -72.2f;
					t2 = -60.0f;
				}
				else if (pressure < 49.0)
				{
					p1 = 30.7f;
					p2 = 49.0f;
					t1 = -60.0f;
					t2 = -52.2f;
				}
				else if (pressure < 78.1)
				{
					p1 = 49.0f;
					p2 = 78.1f;
					t1 = -52.2f;
					t2 = -42.8f;
				}
				else if (pressure < 111.3)
				{
					p1 = 78.1f;
					p2 = 111.3f;
					t1 = -42.8f;
					t2 = -34.4f;
				}
				else if (pressure < 152.5)
				{
					p1 = 111.3f;
					p2 = 152.5f;
					t1 = -34.4f;
					t2 = -26.1f;
				}
				else if (pressure < 185.0)
				{
					p1 = 152.5f;
					p2 = 185.0f;
					t1 = -26.1f;
					t2 = -20.6f;
				}
				else
				{
					p1 = 185.0f;
					p2 = 202.9f;
					t1 = -20.6f;
					t2 = -15.0f;
				}

				break;
			case JalreRo.REFRIGERANT.R508:
				if (pressure < 0.4)
				{
					p1 = -11.6f;
					p2 = 0.4f;
					t1 = -95.6f;
					t2 = -87.2f;
				}
				else if (pressure < 10.5)
				{
					p1 = 0.4f;
					p2 = 10.5f;
					t1 = -87.2f;
					t2 = -77.8f;
				}
				else if (pressure < 31.0)
				{
					p1 = 10.5f;
					p2 = 31.0f;
					t1 = -77.8f;
					t2 = -65.6f;
				}
				else if (pressure < 49.0)
				{
					p1 = 31.0f;
					p2 = 49.0f;
					t1 = -65.6f;
					t2 = -57.8f;
				}
				else if (pressure < 77.8)
				{
					p1 = 49.0f;
					p2 = 77.8f;
					t1 = -57.8f;
					t2 = -48.3f;
				}
				else if (pressure < 109.8)
				{
					p1 = 77.8f;
					p2 = 109.8f;
					t1 = -48.3f;
					t2 = -40.0f;
				}
				else if (pressure < 150.4)
				{
					p1 = 109.8f;
					p2 = 150.4f;
					t1 = -40.0f;
					t2 = -31.7f;
				}
				else if (pressure < 181.5)
				{
					p1 = 150.4f;
					p2 = 181.5f;
					t1 = -31.7f;
					t2 = -26.1f;
				}
				else
				{
					p1 = 181.5f;
					p2 = 198.8f;
					t1 = -26.1f;
					t2 = -23.3f;
				}

				break;
			case JalreRo.REFRIGERANT.R404:
			default:
				if (pressure < 0.4)
				{
					p1 = -14.9f;
					p2 = 0.4f;
					t1 = -59.4f;
					t2 = -45.6f;
				}
				else if (pressure < 10.2)
				{
					p1 = 0.4f;
					p2 = 10.2f;
					t1 = -45.6f;
					t2 = -34.4f;
				}
				else if (pressure < 31.4)
				{
					p1 = 10.2f;
					p2 = 31.4f;
					t1 = -34.4f;
					t2 = -18.9f;
				}
				else if (pressure < 49.8)
				{
					p1 = 31.4f;
					p2 = 49.8f;
					t1 = -18.9f;
					t2 = -9.4f;
				}
				else if (pressure < 78.0)
				{
					p1 = 49.8f;
					p2 = 78.0f;
					t1 = -9.4f;
					t2 = 1.7f;
				}
				else if (pressure < 114.6)
				{
					p1 = 78.0f;
					p2 = 114.6f;
					t1 = 1.7f;
					t2 = 12.8f;
				}
				else if (pressure < 148.5)
				{
					p1 = 114.6f;
					p2 = 148.5f;
					t1 = 12.8f;
					t2 = 21.1f;
				}
				else if (pressure < 174.5)
				{
					p1 = 148.5f;
					p2 = 174.5f;
					t1 = 21.1f;
					t2 = 26.7f;
				}
				else
				{
					p1 = 174.5f;
					p2 = 203.5f;
					t1 = 26.7f;
					t2 = 32.2f;
				}

				break;
			case JalreRo.REFRIGERANT.R507:
				if (pressure < 0.7)
				{
					p1 = -14.6f;
					p2 = 0.7f;
					t1 = -59.4f;
					t2 = -45.6f;
				}
				else if (pressure < 10.7)
				{
					p1 = 0.7f;
					p2 = 10.7f;
					t1 = -45.6f;
					t2 = -34.4f;
				}
				else if (pressure < 32.3)
				{
					p1 = 10.7f;
					p2 = 32.3f;
					t1 = -34.4f;
					t2 = -18.9f;
				}
				else if (pressure < 51.0)
				{
					p1 = 32.3f;
					p2 = 51.0f;
					t1 = -18.9f;
					t2 = -9.4f;
				}
				else if (pressure < 79.6)
				{
					p1 = 51.0f;
					p2 = 79.6f;
					t1 = -9.4f;
					t2 = 1.7f;
				}
				else if (pressure < 116.6)
				{
					p1 = 79.6f;
					p2 = 116.6f;
					t1 = 1.7f;
					t2 = 12.8f;
				}
				else if (pressure < 150.8)
				{
					p1 = 116.6f;
					p2 = 150.8f;
					t1 = 12.8f;
					t2 = 21.1f;
				}
				else if (pressure < 177.1)
				{
					p1 = 150.8f;
					p2 = 177.1f;
					t1 = 21.1f;
					t2 = 26.7f;
				}
				else
				{
					p1 = 177.1f;
					p2 = 206.4f;
					t1 = 26.7f;
					t2 = 32.2f;
				}

				break;
		}


		// For example, R23 at a pressure of 20 falls in the 10.4 to 30.7 segment. That gives
		// (20-10.4)*12.2/20.3 - 72.2, or about -66.4.
		saturationTemp = (float)(((pressure - p1) * (t2 - t1) / (p2 - p1)) + t1);

		return saturationTemp;
	}

	/// <summary>
	/// Maps the value onto a scale of -10 to 30 by piecewise linear interpolation,
	/// using the break points of the configured refrigerant type. The result is capped at 30.
	/// </summary>
	/// <param name="var"></param>
	public void SatPres(ref float var)
	{
		// Only system 0's refrigerant type is used. The default, R23 and R508 cases share
		// identical break points. Nothing is clamped at the low end, so a value below the first
		// break point gives a result below -10.
		switch (m_JalreRo.m_DRC.refrigType[0])
		{
			default:
				if (var < (float)(-82))
				{
					//smallest refrigeration point
					float a0 = (float)(-88.78);
					float a1 = (float)(-82);
					float t0 = (float)(-10);
					float t1 = (float)(0);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				else if (var < (float)(-72.56))
				{
					float a0 = (float)(-82);
					float a1 = (float)(-72.56);
					float t0 = (float)(0);
					float t1 = (float)(10);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				else
				{
					float a0 = (float)(-72.56);
					float a1 = (float)(-60.33);
					float t0 = (float)(10);
					float t1 = (float)(30);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
					// In the default and R508 cases, the 30 cap sits inside the last segment only.
					// The two lower segments cannot exceed 10 within their own range, so the
					// effect matches the R507, R404 and R23 cases, which cap after all segments.
					if (var > 30)
					{
						var = 30;
					}
				}
				break;
			case JalreRo.REFRIGERANT.R507:
				if (var < (float)(-46.2))
				{
					//smallests refrigerant point
					float a0 = (float)(-54.7);
					float a1 = (float)(-46.2);
					float t0 = (float)(-10);
					float t1 = (float)(0);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				else if (var < (float)(-35.1))
				{
					float a0 = (float)(-46.2);
					float a1 = (float)(-35.1);
					float t0 = (float)(0);
					float t1 = (float)(10);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				else
				{
					float a0 = (float)(-35.1);
					float a1 = (float)(-20.2);
					float t0 = (float)(10);
					float t1 = (float)(30);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				if (var > 30)
				{
					var = 30;
				}
				break;
			case JalreRo.REFRIGERANT.R404:
				// For example, R404 with var = -40 lands in the -45.9 to -34.6 segment, giving
				// 5.9*10/11.3, or about 5.2.
				if (var < (float)(-45.9))
				{
					//smallest refrigerant point
					float a0 = (float)(-54.2);
					float a1 = (float)(-45.9);
					float t0 = (float)(-10);
					float t1 = (float)(0);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				else if (var < (float)(-34.6))
				{
					float a0 = (float)(-45.9);
					float a1 = (float)(-34.6);
					float t0 = (float)(0);
					float t1 = (float)(10);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				else
				{
					float a0 = (float)(-34.6);
					float a1 = (float)(-19.8);
					float t0 = (float)(10);
					float t1 = (float)(30);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				if (var > 30)
				{
					var = 30;
				}
				break;
			case JalreRo.REFRIGERANT.R23:
				if (var < (float)(-82))
				{
					//smallest possible
					float a0 = (float)(-88.78);
					float a1 = (float)(-82);
					float t0 = (float)(-10);
					float t1 = (float)(0);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				else if (var < (float)(-72.56))
				{
					float a0 = (float)(-82);
					float a1 = (float)(-72.56);
					float t0 = (float)(0);
					float t1 = (float)(10);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				else
				{
					float a0 = (float)(-72.56);
					float a1 = (float)(-60.33);
					float t0 = (float)(10);
					float t1 = (float)(30);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				if (var > 30)
				{
					var = 30;
				}
				break;
			case JalreRo.REFRIGERANT.R508:
				if (var < (float)(-82))
				{
					//smallest possible
					float a0 = (float)(-88.78);
					float a1 = (float)(-82);
					float t0 = (float)(-10);
					float t1 = (float)(0);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				else if (var < (float)(-72.56))
				{
					float a0 = (float)(-82);
					float a1 = (float)(-72.56);
					float t0 = (float)(0);
					float t1 = (float)(10);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
				}
				else
				{
					float a0 = (float)(-72.56);
					float a1 = (float)(-60.33);
					float t0 = (float)(10);
					float t1 = (float)(30);
					var = ((var - a0) * (t1 - t0)) / (a1 - a0) + t0;
					if (var > 30)
					{
						var = 30;
					}
				}
				break;
		}
	}

	/// <summary>
	/// Checks whether the set temperature and humidity levels
	/// lie within the standard attainable range.
	/// </summary>
	/// <returns></returns>
	public bool StandardHumidityRange()
	{
		// The two tables are paired by index. humidity rises from 0 to 90 while tempSatP falls
		// from 90 to 2.5, so they describe a boundary curve that is interpolated linearly below.
		float[] humidity = new float[12];
		float[] tempSatP = new float[12];

		tempSatP[0] = 90;
		tempSatP[1] = 50;

		tempSatP[2] = 43;
		tempSatP[3] = 36;
		tempSatP[4] = 30;
		tempSatP[5] = 22;

		tempSatP[6] = 18;
		tempSatP[7] = 14;
		tempSatP[8] = 10;
		tempSatP[9] = 6;
		tempSatP[10] = 4.5F;
		tempSatP[11] = 2.5F;

		humidity[0] = 0;
		humidity[1] = 10;
		humidity[2] = 15;
		humidity[3] = 20;
		humidity[4] = 30;
		humidity[5] = 40;
		humidity[6] = 50;
		humidity[7] = 60;
		humidity[8] = 70;
		humidity[9] = 80;
		humidity[10] = 85;
		humidity[11] = 90;

		// Set point 0 is compared against a bound computed from set point 1.
		float humsp = this.m_JalreRo.GetSP(0);
		float dewsp = this.m_JalreRo.GetSP(1);

		int k = 1;
		// At set point 1 values of 90 and above, the only bound is 2.5.
		if (dewsp < 90)
		{
			if (humsp > 90)
			{
				return true;
			}

			//look for the ranged values from the humidity in the dew point. 
			while (dewsp > humidity[k] && k < 11)
			{
				k++;
			}

			float satp = tempSatP[k - 1] + (dewsp - humidity[k - 1]) * (tempSatP[k] - tempSatP[k - 1]) / (humidity[k] - humidity[k - 1]);

			if (humsp > satp)
			{
				return true;
			}

			return false;
		}

		if (humsp > 2.5)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Bends the throttle curve through the configured point (x, y). Inputs 0..x map to 0..y, and
	/// x..MAXTHROTTLE map to y..MAXTHROTTLE. For example, with x = 50, y = 20 and MAXTHROTTLE =
	/// 100, an input of 75 gives 20 + 25*80/50 = 60. x must lie strictly between zero and
	/// MAXTHROTTLE for both segments to be defined.
	/// </summary>
	private float NonProp(float throt)
	{
		float throttlePoint = m_JalreRo.m_DRC.NonLinearPoint.x;
		float Pointafterthrottle = m_JalreRo.m_DRC.NonLinearPoint.y;
		if (throt < throttlePoint)
		{
			return throt * Pointafterthrottle / throttlePoint;
		}
		else
		{
			return Pointafterthrottle + ((throt - throttlePoint) * (MAXTHROTTLE - Pointafterthrottle) / (MAXTHROTTLE - throttlePoint));
		}

	}

	/// <summary>
	/// Evaluates one analog channel in order: open-input fault, then absolute low/high limits, then
	/// deviation band around the set point. The channel's bit in m_ProcAlarmStat is cleared first,
	/// so every early return leaves it cleared.
	/// </summary>
	private void CheckAlarm(byte channel)
	{
		float ls_thresh;
		float us_thresh;

		float pv;
		float low_set;
		float high_set;

		const int MAX_AI_CHANNELS = 4;

		if (!m_JalreRo.m_SPDConfig.sysMon)
		{
			m_Buzzer.SoundRefrigAlarm(false);
		}
		// Clear Out Alarms
		m_JalreRo.m_ProcAlarmStat &= (byte)~(1 << channel);
		// Only the first four channels are checked. Higher channels and channels with type 0 or
		// inactive are skipped after the clear.
		if (channel >= MAX_AI_CHANNELS)
		{
			return;
		}
		if (m_JalreRo.m_AIConfig[channel].nType == 0)
		{
			return;
		}

		//Is the channel active?
		if (!m_JalreRo.m_bActChannels[channel])
		{
			return;
		}
		// An open input stops the run once and raises error 109+channel. Clearing
		// m_bCheckForOpenInput keeps later ticks from re-raising it until something sets the flag
		// again.
		if ((m_JalreRo.m_RTParams.procvar[channel] >= OPEN_INPUT) && m_JalreRo.m_bCheckForOpenInput[channel])
		{
			m_JalreRo.SetError((JalreRo.SYSTEM_ERRORS)(109 + channel));
			//have to clear it otherwise it would keep running this condition.
			m_JalreRo.m_bCheckForOpenInput[channel] = false;
			m_JalreRo.Stop(JalreRo.STOPCODE.OPENINPUT);
			m_JalreRo.m_ProcAlarmStat |= (byte)(1 << channel);
		}
		else if (!m_JalreRo.IsRunning())
		{
			m_JalreRo.SetAlarmStat(channel, 0, 15);
			m_Buzzer.SoundDevAlarm(false);
		}
		else
		{
			//Turn on the process variable alarm, looks if the value is greater than or less than the set points
			pv = m_JalreRo.GetPV(channel);
			// ls_thresh is set point plus deviation and us_thresh is set point minus deviation.
			// For example, SP 25 and DEV 2 give 27 and 23, so a pv of 22 reports DEVLOW.
			ls_thresh = m_JalreRo.GetSP(channel) + m_JalreRo.GetDEV(channel);
			us_thresh = m_JalreRo.GetSP(channel) - m_JalreRo.GetDEV(channel);
			low_set = m_JalreRo.m_ProcessAlarms[channel].low;
			high_set = m_JalreRo.m_ProcessAlarms[channel].high;


			// On a CDS5 chamber, checks wait until m_nCMReadCount reaches 10. Other models check
			// at once.
			if ((m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5) || (m_JalreRo.m_nCMReadCount >= 10))
			{
				//Check the low limits
				//If the limits aren't 0,0 they're active limits
				if ((pv < low_set) && ((low_set != 0) || (high_set != 0)))
				{
					// The monitor warning is raised only when LOWALARM is already set in
					// m_AlarmStatus before this call. The alarm bit, status, stop and error
					// 121+channel happen on every detection.
					if ((m_JalreRo.m_AlarmStatus[channel] & (int)JalreRo.ALARMSTATUS.LOWALARM) != 0)
					{
						m_JalreRo.SetMonitorWarning((int)JalreRo.ALARMMSG.ALARM_USL);
					}
					m_JalreRo.m_ProcAlarmStat |= (byte)(1 << channel);
					m_JalreRo.SetAlarmStat(channel, (int)JalreRo.ALARMSTATUS.LOWALARM, 0);
					m_JalreRo.Stop(JalreRo.STOPCODE.ALARM);
					m_JalreRo.SetError((JalreRo.SYSTEM_ERRORS)(121 + channel));
				}
				//Check high limits
				else if ((pv > high_set) && ((low_set != 0) || (high_set != 0)))
				{
					// The high limit mirrors the low one, using HIGHALARM, warning ALARM_LSL and
					// error 133+channel.
					if ((m_JalreRo.m_AlarmStatus[channel] & (int)JalreRo.ALARMSTATUS.HIGHALARM) != 0)
					{
						m_JalreRo.SetMonitorWarning((int)JalreRo.ALARMMSG.ALARM_LSL);
					}
					m_JalreRo.m_ProcAlarmStat |= (byte)(1 << channel);
					m_JalreRo.SetAlarmStat(channel, (int)JalreRo.ALARMSTATUS.HIGHALARM, 0);
					m_JalreRo.Stop(JalreRo.STOPCODE.ALARM);
					m_JalreRo.SetError((JalreRo.SYSTEM_ERRORS)(133 + channel));
				}
				else
				{
					// Within limits, the status is reset with 240 rather than the 15 used by the
					// deviation reset, and the process alarm bit is cleared.
					m_JalreRo.SetAlarmStat(channel, 0, 240);
					m_JalreRo.m_ProcAlarmStat &= (byte)~(1 << channel);
				}


				//Check the deviation limits 
				//f we're under the set point and deviaion is not zero.
				if ((pv < us_thresh) && 0 != m_JalreRo.GetDEV(channel))
				{
					if ((m_JalreRo.m_AlarmStatus[channel] & (int)JalreRo.ALARMSTATUS.DEVLOW) != 0)
					{
						m_JalreRo.SetMonitorWarning((int)JalreRo.ALARMMSG.ALARM_UDL);
					}
					m_JalreRo.SetAlarmStat(channel, (int)JalreRo.ALARMSTATUS.DEVLOW, 0);
				}
				//If the pv  is  above the setpoint and there is a deviation.
				else if ((pv > ls_thresh) && 0 != m_JalreRo.GetDEV(channel))
				{
					if ((m_JalreRo.m_AlarmStatus[channel] & (int)JalreRo.ALARMSTATUS.DEVHIGH) != 0)
					{
						m_JalreRo.SetMonitorWarning((int)JalreRo.ALARMMSG.ALARM_LDL);
					}
					m_JalreRo.SetAlarmStat(channel, (int)JalreRo.ALARMSTATUS.DEVHIGH, 0);
				}
				else
				{
					m_JalreRo.SetAlarmStat(channel, 0, 15);
					m_Buzzer.SoundDevAlarm(false);
				}

			}

			return;
		}
	}

	/// <summary>
	/// Refreshes run-time parameters, then checks detected unit counts against the configured ones.
	/// A configured condensing-unit count of 0 is stored back as 1, so at least one is always
	/// expected.
	/// </summary>
	private void Misc()
	{
		this.m_JalreRo.SetRunTimeParams();

		byte cm_inst = m_JalreRo.m_SPDConfig.cmInst;
		if (cm_inst == 0)
		{
			cm_inst++;

			m_JalreRo.m_SPDConfig.cmInst = cm_inst;
		}

		// The CM warning repeats while the shortage and diagnostics both hold. It fires when the
		// delay reaches zero and then reloads 480, so it recurs every 481 calls. When the shortage
		// clears, the NO_CM message flags are set.
		if (m_JalreRo.m_SPDConfig.cmInst > this.m_TBus.m_NumCM && this.m_TBus.m_bDoDiagnostics)
		{
			if (m_JalreRo.m_CMMsgDelay == 0)
			{
				m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_NUM_CM);
				m_JalreRo.m_CMMsgDelay = 480;

			}
			else
			{
				m_JalreRo.m_CMMsgDelay--;
			}
		}
		else
		{
			m_JalreRo.m_SystemMessage[(int)JalreRo.SYSTEM_MESSAGES.NO_CM].bShow = true;
			m_JalreRo.m_SystemMessage[(int)JalreRo.SYSTEM_MESSAGES.NO_CM].bLog = true;
		}

		// The TA check has no diagnostics condition and reloads 720, so it repeats every 721
		// calls.
		if (m_JalreRo.m_SPDConfig.taInst > this.m_TBus.m_NumTA)
		{
			if (m_JalreRo.m_TAMsgDelay == 0)
			{
				m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_NUM_TA);
				m_JalreRo.m_TAMsgDelay = 720;
			}
			else
			{
				m_JalreRo.m_TAMsgDelay--;
			}
		}
		else
		{
			m_JalreRo.m_SystemMessage[(int)JalreRo.SYSTEM_MESSAGES.NO_TA].bShow = true;
			m_JalreRo.m_SystemMessage[(int)JalreRo.SYSTEM_MESSAGES.NO_TA].bLog = true;
		}

		return;

	}

	/// <summary>
	/// Checks monitor alarms for 16 inputs, keeping one bit per input in m_MonAlarmStat. An input
	/// alarms when its reading falls below GetMonitorAlarmLow or above GetMonitorAlarmHigh, unless
	/// both bounds are zero. Inputs with type 0 never alarm and get their bit cleared.
	/// </summary>
	private void CheckMonAlarms()
	{
		bool alarm = false;

		for (byte i = 0; i < 16; i++)
		{
			alarm = false;
			if (m_JalreRo.m_AIConfig[i].nType != 0)
			{
				float monvar = m_JalreRo.GetMON(i);
				float maxvar = m_JalreRo.GetMonitorAlarmLow(i);
				float minvar = m_JalreRo.GetMonitorAlarmHigh(i);
				if (maxvar != 0 || minvar != 0)
				{
					if (monvar < maxvar || monvar > minvar)
					{
						alarm = true;
					}
				}
			}
			if (alarm)
			{
				// The warning is raised only on a change from no alarm to alarm. A persisting
				// alarm keeps its bit without warning again.
				if (0 == (m_JalreRo.m_MonAlarmStat & (1u << i)))
				{
					m_JalreRo.SetMonitorWarning((int)JalreRo.ALARMMSG.ALARM_MON);
				}
				m_JalreRo.m_MonAlarmStat |= (1u << i);
			}
			else
			{
				m_JalreRo.m_MonAlarmStat &= ~(1u << i);
			}
		}

		return;


	}

	/// <summary>
	/// The HS and LS predicates compare one condensing unit's high-side or low-side compressor
	/// status with a single CPSRSTAT value. The index cm is used unchecked.
	/// </summary>
	private bool HS_CPSR_OFF(byte cm)
	{
		return m_JalreRo.m_hsCpsrStatus[cm] == JalreRo.CPSRSTAT.OFF;
	}
	private bool HS_CPSR_ON(byte cm)
	{
		return m_JalreRo.m_hsCpsrStatus[cm] == JalreRo.CPSRSTAT.ON;
	}
	private bool HS_CPSR_PUMPDN(byte cm)
	{
		return m_JalreRo.m_hsCpsrStatus[cm] == JalreRo.CPSRSTAT.PUMPDN;
	}
	private bool HS_CPSR_TRIP(byte cm)
	{
		return m_JalreRo.m_hsCpsrStatus[cm] == JalreRo.CPSRSTAT.TRIP;
	}
	private bool HS_CPSR_ONDELAY(byte cm)
	{
		return m_JalreRo.m_hsCpsrStatus[cm] == JalreRo.CPSRSTAT.ONDELAY;
	}

	private bool LS_CPSR_OFF(byte cm)
	{
		return m_JalreRo.m_lsCpsrStatus[cm] == JalreRo.CPSRSTAT.OFF;
	}
	private bool LS_CPSR_ON(byte cm)
	{
		return m_JalreRo.m_lsCpsrStatus[cm] == JalreRo.CPSRSTAT.ON;
	}
	private bool LS_CPSR_PUMPDN(byte cm)
	{
		return m_JalreRo.m_lsCpsrStatus[cm] == JalreRo.CPSRSTAT.PUMPDN;
	}
	private bool LS_CPSR_TRIP(byte cm)
	{
		return m_JalreRo.m_lsCpsrStatus[cm] == JalreRo.CPSRSTAT.TRIP;
	}
	private bool LS_CPSR_ONDELAY(byte cm)
	{
		return m_JalreRo.m_lsCpsrStatus[cm] == JalreRo.CPSRSTAT.ONDELAY;
	}


	/// <summary>
	/// Each transducer predicate tests the status of transducer xdcr on unit cm against one status
	/// constant.
	/// </summary>
	private bool XDCR_STATUS_OK(byte cm, byte xdcr)
	{
		return m_JalreRo.m_XdcrStatus[cm][xdcr] == XDCR_OK;
	}
	private bool XDCR_STATUS_TRIP(byte cm, byte xdcr)
	{
		return m_JalreRo.m_XdcrStatus[cm][xdcr] == XDCR_TRIP;
	}
	private bool XDCR_STATUS_TRIPDLY(byte cm, byte xdcr)
	{
		return m_JalreRo.m_XdcrStatus[cm][xdcr] == XDCR_TRIPDLY;
	}

}
