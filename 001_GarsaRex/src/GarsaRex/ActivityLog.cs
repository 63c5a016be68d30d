/*
 * The activity log: a record of what the chamber and its users did (runs, stops, holds, delays,
 * errors, notices, configuration changes). Entries go into one text file per day in the Activity
 * folder under the program's root folder (the folder a backup takes when it includes the activity
 * log); each line holds the time, the category number and the message, tab-separated. GetActivity
 * reads back the day named by the filter, keeps the categories the filter shows and sorts them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GarsaRex
{
	public enum ACT_CATEGORY
	{
		RUN,
		STOP,
		HOLD,
		USER,
		CONFIG,
		DELAY,
		ERROR,
		NOTIFY,
		WARNING
	}

	public class ActLogData
	{
		public DateTime date;
		public string msg;
		public ACT_CATEGORY category;
	}

	/// <summary>
	/// What the activity page shows: one day, the categories to include and the order. It is kept
	/// with the run-time data (JalreRo.Config writes and reads it there).
	/// </summary>
	public class ActFilter
	{
		public DateTime date = DateTime.Today;
		public bool ascending = true;
		public int sortBy = 0;          // 0: by time, 1: by message
		public bool viewMisc = true;    // NOTIFY
		public bool viewRunTimes = true;// RUN, STOP, HOLD, DELAY
		public bool viewErrors = true;  // ERROR, WARNING
		public bool viewUser = true;    // USER
		public bool viewConfig = true;  // CONFIG

		internal bool Shows(ACT_CATEGORY category)
		{
			switch (category)
			{
				case ACT_CATEGORY.RUN:
				case ACT_CATEGORY.STOP:
				case ACT_CATEGORY.HOLD:
				case ACT_CATEGORY.DELAY:
					return viewRunTimes;
				case ACT_CATEGORY.ERROR:
				case ACT_CATEGORY.WARNING:
					return viewErrors;
				case ACT_CATEGORY.USER:
					return viewUser;
				case ACT_CATEGORY.CONFIG:
					return viewConfig;
				default:
					return viewMisc;
			}
		}

		public void Write(BinaryWriter writer)
		{
			writer.Write(date.Ticks);
			writer.Write(ascending);
			writer.Write(sortBy);
			writer.Write(viewMisc);
			writer.Write(viewRunTimes);
			writer.Write(viewErrors);
			writer.Write(viewUser);
			writer.Write(viewConfig);
		}

		public void Read(BinaryReader reader)
		{
			date = new DateTime(reader.ReadInt64());
			ascending = reader.ReadBoolean();
			sortBy = reader.ReadInt32();
			viewMisc = reader.ReadBoolean();
			viewRunTimes = reader.ReadBoolean();
			viewErrors = reader.ReadBoolean();
			viewUser = reader.ReadBoolean();
			viewConfig = reader.ReadBoolean();
		}
	}

	public static class ActivityLog
	{
		private const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

		private static readonly object m_Lock = new object();
		private static string m_strFolder = null;

		/// <summary>
		/// Adds a notice with the folder of the last configuration seen.
		/// </summary>
		public static void Add(string msg)
		{
			Add(msg, ACT_CATEGORY.NOTIFY, null);
		}

		public static void Add(string msg, ACT_CATEGORY category, JalreRo.Config cfg)
		{
			lock (m_Lock)
			{
				if (cfg != null)
					m_strFolder = Path.Combine(cfg.m_strRootDir, "Activity");
				if (m_strFolder == null)
					return;

				try
				{
					DateTime now = DateTime.Now;
					Directory.CreateDirectory(m_strFolder);
					using (StreamWriter sw = File.AppendText(DayFile(now)))
					{
						sw.WriteLine("{0}\t{1}\t{2}", now.ToString(TIME_FORMAT, CultureInfo.InvariantCulture),
							(int)category, (msg ?? "").Replace('\r', ' ').Replace('\n', ' '));
					}
				}
				catch (Exception e)
				{
					GlobalMethods.LogException(e);
				}
			}
		}

		/// <summary>
		/// Fills log with the entries of filter.date that the filter shows, sorted as it asks.
		/// </summary>
		public static void GetActivity(ref LinkedList<ActLogData> log, ref ActFilter filter)
		{
			List<ActLogData> entries = new List<ActLogData>();

			lock (m_Lock)
			{
				string file = (m_strFolder != null) ? DayFile(filter.date) : null;
				if (file != null && File.Exists(file))
				{
					foreach (string line in File.ReadAllLines(file))
					{
						string[] parts = line.Split(new char[] { '\t' }, 3);
						DateTime time;
						int category;
						if (parts.Length == 3 &&
							DateTime.TryParseExact(parts[0], TIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out time) &&
							int.TryParse(parts[1], out category) &&
							filter.Shows((ACT_CATEGORY)category))
						{
							ActLogData data = new ActLogData();
							data.date = time;
							data.category = (ACT_CATEGORY)category;
							data.msg = parts[2];
							entries.Add(data);
						}
					}
				}
			}

			// Entries with equal keys keep the order they were added in.
			ActFilter f = filter;
			List<KeyValuePair<int, ActLogData>> sorted = new List<KeyValuePair<int, ActLogData>>();
			for (int i = 0; i < entries.Count; i++)
				sorted.Add(new KeyValuePair<int, ActLogData>(i, entries[i]));
			sorted.Sort(delegate(KeyValuePair<int, ActLogData> a, KeyValuePair<int, ActLogData> b)
			{
				int c = (f.sortBy == 1) ? string.Compare(a.Value.msg, b.Value.msg, StringComparison.CurrentCultureIgnoreCase)
										: a.Value.date.CompareTo(b.Value.date);
				if (c == 0)
					c = a.Key.CompareTo(b.Key);
				return f.ascending ? c : -c;
			});

			log.Clear();
			foreach (KeyValuePair<int, ActLogData> entry in sorted)
				log.AddLast(entry.Value);
		}

		private static string DayFile(DateTime day)
		{
			return Path.Combine(m_strFolder, day.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ".txt");
		}
	}
}
