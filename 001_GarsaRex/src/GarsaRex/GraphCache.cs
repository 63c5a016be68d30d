/*
 * The last hour of process values and setpoints of the four control loops, kept for the graph
 * the computer I/O web server draws (CIOServer io_GetGraph). Plots are in pairs per loop:
 * Data[2 * loop] is the process value and Data[2 * loop + 1] the setpoint, in display units.
 * InitGraphCache fills it from the data log at start-up; MainForm's update timer then calls
 * AddData every six seconds unless a drawing is in progress (HeyMainFormDontEvenTry). Readers
 * and AddData lock on the cache object.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace GarsaRex
{
	public class GraphCache
	{
		private static readonly TimeSpan CacheSpan = new TimeSpan(1, 0, 0);

		private static readonly Color[] PVColors = new Color[] {
			Color.FromArgb(255, 0, 0),
			Color.FromArgb(164, 164, 0),
			Color.FromArgb(0, 255, 0),
			Color.FromArgb(0, 0, 255) };

		private static readonly Color[] SPColors = new Color[] {
			Color.FromArgb(255, 192, 192),
			Color.FromArgb(164, 164, 128),
			Color.FromArgb(128, 255, 128),
			Color.FromArgb(128, 128, 255) };

		public Collection<float>[] Data;
		public Collection<float> RunmodeData;
		public Collection<DateTime> Timestamps;
		public Collection<Color> PlotColors;
		public DateTime Start;
		public DateTime End;
		public bool HeyMainFormDontEvenTry = false;

		public GraphCache()
		{
			Data = new Collection<float>[8];
			for (int i = 0; i < Data.Length; i++)
			{
				Data[i] = new Collection<float>();
			}
			RunmodeData = new Collection<float>();
			Timestamps = new Collection<DateTime>();
			PlotColors = new Collection<Color>();
			for (int i = 0; i < 4; i++)
			{
				PlotColors.Add(PVColors[i]);
				PlotColors.Add(SPColors[i]);
			}
			End = DateTime.Now;
			Start = End - CacheSpan;
		}

		// Loads the last hour from the data log.
		public void InitGraphCache(DataLogger log)
		{
			Collection<JalreRo.LOG_TYPE> logtypes = new Collection<JalreRo.LOG_TYPE>();
			Collection<byte> indexes = new Collection<byte>();
			for (byte i = 0; i < 4; i++)
			{
				logtypes.Add(JalreRo.LOG_TYPE.PROCVAR);
				indexes.Add(i);
				logtypes.Add(JalreRo.LOG_TYPE.SETPOINT);
				indexes.Add(i);
			}

			DateTime end = DateTime.Now;
			Collection<DateTime> timestamps;
			Collection<float>[] data;
			Collection<float> runmode;
			if (!log.LoadPlotData(end - CacheSpan, end, logtypes, indexes, out timestamps, out data, out runmode))
			{
				return;
			}

			lock (this)
			{
				Timestamps = timestamps;
				Data = data;
				RunmodeData = runmode;
				End = end;
				Start = end - CacheSpan;
				Trim();
			}
		}

		// Adds the current values and drops what has fallen out of the last hour.
		public void AddData(JalreRo.Config cfg)
		{
			lock (this)
			{
				Timestamps.Add(DateTime.Now);
				for (byte i = 0; i < 4; i++)
				{
					Data[2 * i].Add(cfg.CelToFar(cfg.GetPV(i), i));
					Data[2 * i + 1].Add(cfg.CelToFar(cfg.GetSP(i), i));
				}
				RunmodeData.Add((byte)cfg.GetRunMode());

				End = DateTime.Now;
				Start = End - CacheSpan;
				Trim();
			}
		}

		private void Trim()
		{
			while (Timestamps.Count > 0 && Timestamps[0] < Start)
			{
				Timestamps.RemoveAt(0);
				for (int i = 0; i < Data.Length; i++)
				{
					if (Data[i].Count > 0)
						Data[i].RemoveAt(0);
				}
				if (RunmodeData.Count > 0)
					RunmodeData.RemoveAt(0);
			}
		}
	}
}
