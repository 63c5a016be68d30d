/*
 * Samples controller readings into in-memory log entries and periodically appends them to one
 * binary file per day, then reads those files back as plot series. TimerProc builds a LogEntry of
 * type-tagged byte arrays, adds it to LogCache and, once 20 entries are held, writes them through
 * WriteLogCache, clearing the cache only if the write succeeded. Each written record is an 8-byte
 * tick count, then type/data pairs for fields that changed since the previous record, then an end
 * marker. LoadPlotData walks the day files between two dates, flushes the live cache to a
 * temporary file when the range reaches the present, and rebuilds thinned time, value and run-mode
 * lists from the delta-encoded records.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;


using JalreRo;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for DataLogger.
	/// </summary>
	public class DataLogger
	{
		/// <summary>
		/// Number of cached entries that triggers a write; the cache may grow to thirty times this
		/// (600 entries) while writes keep failing.
		/// </summary>
		private const int maxlogs = 20;

	    #region Member Variables

        //We are passed a link to the image that houses all of the config variables so we
        // can make changes if necessary
        private JalreRo.Config m_JalreRo;

        //low disk space flags
        public bool m_bLowDiskWarning;
        /// <summary>
        /// Set by CheckAvailableSpace on each TimerProc call and left unchanged when the free-space
        /// query returns a negative value.
        /// </summary>
        public bool m_bLowDiskAlarm;


        /// <summary>
        /// Entries not yet written to disk; written and cleared as a batch by TimerProc.
        /// </summary>
        Collection<LogEntry> LogCache = new Collection<LogEntry>();

        #endregion

        public DataLogger(ref JalreRo.Config image)
        {
            m_JalreRo = image;
        }

        #region Public Methods
        
        public void TimerProc(ref CMInterface tbus, DateTime currentTime)
        {
            // check space available
            CheckAvailableSpace();

            // create the log
            LogEntry newlog = new LogEntry(currentTime);
            // Eight display throttle channels: elements 0–3 are stored as MAINTHROT and 4–7 as
            // INTERNALTHROT, matching the four floats per type that ReadTypeData reads back.
            float[] dispthrot = new float[8];

            for (byte i = 0; i < 8; i++)
                dispthrot[i] = m_JalreRo.GetDisplayThrottle(i);

            newlog.AddData(LOG_TYPE.MAINPV, ByteConverter.GetBytes(m_JalreRo.m_RTParams.procvar, 0, 4));
            newlog.AddData(LOG_TYPE.MAINSP, ByteConverter.GetBytes(m_JalreRo.m_RTParams.setpoint, 0, 4));
            newlog.AddData(LOG_TYPE.MAINTHROT, ByteConverter.GetBytes(dispthrot, 0, 4));
            newlog.AddData(LOG_TYPE.MAINDEV, ByteConverter.GetBytes(m_JalreRo.m_RTParams.dev, 0, 4));
            newlog.AddData(LOG_TYPE.INTERNALPV, ByteConverter.GetBytes(m_JalreRo.m_RTParams.procvar, 4, 4));
            newlog.AddData(LOG_TYPE.INTERNALSP, ByteConverter.GetBytes(m_JalreRo.m_RTParams.setpoint, 4, 4));
            newlog.AddData(LOG_TYPE.INTERNALTHROT, ByteConverter.GetBytes(dispthrot, 4, 4));
            newlog.AddData(LOG_TYPE.INTERNALDEV, ByteConverter.GetBytes(m_JalreRo.m_RTParams.dev, 4, 4));
            // Single byte; ReadTypeData advances one byte for RUNMODE to match.
            newlog.AddData(LOG_TYPE.RUNMODE, (byte)m_JalreRo.GetRunMode());

            newlog.AddData(LOG_TYPE.PROGNAME, ByteConverter.GetBytes(m_JalreRo.m_strRunningProgName));
            newlog.AddData(LOG_TYPE.INTERVAL, BitConverter.GetBytes(m_JalreRo.m_CurInterval.m_nIndex));

            //Monitors
            byte nMonCount = 0;
            byte nMon;
            // nMonCount ends as the highest used monitor index plus one; with channels 0 and 2
            // used and 1 unused it is 3, so the unused channel in between is logged too.
            for (nMon = 0; nMon < m_JalreRo.m_fMonitorChanData.Length; nMon++)
            {
                // Monitor channels map to analog input configuration slots starting at 12;
                // ReadTypeData uses the same +12 offset when converting units.
                if (m_JalreRo.m_AIConfig[nMon + 12].nType != (int)MEAS_INPUT_TYPE.NOT_USED)
                    nMonCount = (byte)(nMon + 1);
            }
            if (nMonCount > 0)
            {
                byte[] logbytes = ByteConverter.GetBytes(m_JalreRo.m_fMonitorChanData, 0, nMonCount);
                // A leading count byte is added so the reader knows how many floats follow, since
                // the length varies between entries.
                byte[] RecLogbytes = new byte[logbytes.Length + 1];
                RecLogbytes[0] = nMonCount;
                logbytes.CopyTo(RecLogbytes, 1);
                newlog.AddData(LOG_TYPE.MONITORS, RecLogbytes);
            }

            //Xdcer Data
            if (m_JalreRo.m_SPDConfig.xdrInst)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (tbus.m_bCM[i])
                    {
                        if (m_JalreRo.m_RFConfig.hscpsr[i] != 0 || m_JalreRo.m_RFConfig.lscpsr[i] != 0)
                        {
                            byte[] logbytes = ByteConverter.GetBytes(m_JalreRo.m_fXdcrValue[i], 0, 8);
                            // The second half of the 8-float block is overwritten with TC values
                            // 4–7, so a record holds four transducer floats then four TC floats;
                            // the reader converts only the last four.
                            ByteConverter.GetBytes(m_JalreRo.m_fTCData[i], 4, 4).CopyTo(logbytes, logbytes.Length / 2);
                            // Transducer i is logged under XDCERFLOW1 + i, so the four XDCER types
                            // must stay consecutive in LOG_TYPE.
                            newlog.AddData((LOG_TYPE)((byte)LOG_TYPE.XDCERFLOW1 + (byte)i), logbytes);
                        }
                    }
                }
            }
            

            byte[] auxbytes = new byte[2];
            auxbytes[0] = m_JalreRo.m_RTParams.auxOneOut;
            auxbytes[1] = m_JalreRo.m_RTParams.auxTwoOut;
            newlog.AddData(LOG_TYPE.AUXES, auxbytes);

            //Turbo air info
            for (int i = 0; i < 4; i++)
            {
                if (tbus.m_bTA[i])
                {
                    newlog.AddData((LOG_TYPE.TATEMP1 + (byte)i), BitConverter.GetBytes(m_JalreRo.m_nTATemp[i]));
                    // Analog values are only logged for TA versions of 256 or higher.
                    if (tbus.m_TAVersion[i] >= 256)
                    {
                        newlog.AddData((LOG_TYPE.TAANALOG1 + (byte)i), BitConverter.GetBytes(m_JalreRo.m_fAAVal[i]));
                    }
                }
            }

            LogCache.Add(newlog); 

            //Once we have hit the save limit dump the cache into the log file
            if (LogCache.Count >= maxlogs && WriteLogCache(currentTime))
            {
                // Clearing happens only after a successful write; if it fails the entries stay,
                // and each later tick retries because the count stays at or above 20.
                LogCache.Clear();
            }
            else if (LogCache.Count > maxlogs * 30)
            {
                // the log file still cannot be written: keep only the newest hour of records
                LogCache.RemoveAt(0);
            }

        }

        #endregion


        #region Private Methods

        private void CheckAvailableSpace()
        {
            int storcardfree, objfree;
            MemoryStatus.GetStorageInfo(m_JalreRo.LogPath, out objfree, out storcardfree);

            if (storcardfree >= 0)
            {
                // Alarm below 10240 and warning below 20480, in the units GetStorageInfo reports;
                // the alarm level also implies the warning.
                this.m_bLowDiskAlarm = (storcardfree < 10240);
                this.m_bLowDiskWarning = (storcardfree < 20480);
            }
        }

        private void FreeLogSpace()
        {
            int storcardfree, objfree;
            MemoryStatus.GetStorageInfo(m_JalreRo.LogPath, out objfree, out storcardfree);

            // Deletion starts only below 8192 and then continues until free space reaches 40960,
            // so cleanup frees well beyond the trigger level.
            if (storcardfree >= 0 && storcardfree < 8192)
            {
                string[] logfiles = Directory.GetFiles(m_JalreRo.LogPath, "*.log");
                // File names are year, month and day with zero padding, so sorting them as text
                // puts the oldest days first.
                Array.Sort(logfiles);

                for (int i = 0; i < logfiles.Length && storcardfree < 40960; i++)
                {
                    //don't delete cache dump
                    if (logfiles[i].IndexOf("cache.log") == -1)
                    {

                        //Don't delete today's log!
                        if (logfiles[i].IndexOf(GetLogFilename(DateTime.Now)) == -1)
                        {
                            try
                            {
                                File.Delete(logfiles[i]);
                                // Free space is queried again after each delete so the loop stops
                                // as soon as the 40960 level is reached.
                                MemoryStatus.GetStorageInfo(m_JalreRo.LogPath, out objfree, out storcardfree);
                            }
                            catch (Exception ex)
                            {
                                GlobalMethods.LogException(ex);
                            }
                        }
                    }
                }
            }
        }

        private string GetLogFilename(DateTime datetime)
        {
            return GetLogFilename(datetime, false);
        }

        private string GetLogFilename(DateTime datetime, bool tocfile)
        {
            string suffix;
            if (tocfile)
                suffix = ".toc";
            else
                suffix = ".log";

            int year = datetime.Year;
            // Fixed-width year, month and day keep names the same length, which the text sort in
            // FreeLogSpace relies on for date order.
            return year.ToString("D4") + datetime.Month.ToString("D2") + datetime.Day.ToString("D2") + suffix;
        }

        #region Log Read/Write

        private bool WriteLogCache(DateTime currentTime)
        {
            //Make sure we have enough space!
            FreeLogSpace();

            DateTime writetime = currentTime;

            string filename;
            filename = GetLogFilename(writetime);

            string path;
            path = m_JalreRo.LogPath + filename;

            return WriteLogCache(path, true);
        }

        /// <summary>
        /// Writes the whole cache as records; append mode is used for day files, create mode for
        /// the temporary cache dump read by LoadPlotData.
        /// </summary>
        private bool WriteLogCache(string file, bool append)
        {
            bool success = false;
            FileMode mode = (append) ? FileMode.Append : FileMode.Create;
            long startLength = -1;
            try
            {
                using (FileStream fs = new FileStream(file, mode, FileAccess.Write, FileShare.None))
                {
                    // The length before writing is kept so a failed append can be cut back,
                    // leaving the file ending on a whole record.
                    startLength = fs.Length;
                    using (BinaryWriter wr = new BinaryWriter(fs))
                    {
                        for (int i = 0; i < LogCache.Count; i++)
                        {
                            wr.Write(LogCache[i].m_Timestamp.Ticks);
                            for (int j = 0; j < LogCache[i].m_Types.Count; j++)
                            {
                                //we may have an issue if it fails and writes nothing
                                if (LogCache[i].m_Data[j] != null)
                                {
                                    // The first record of every batch is written in full, so each
                                    // appended batch can be decoded without earlier data; later
                                    // records keep only fields whose bytes differ from the
                                    // previous entry.
                                    if (i == 0 || LogDataChanged(i, j))
                                    {
                                        wr.Write((byte)LogCache[i].m_Types[j]);
                                        wr.Write(LogCache[i].m_Data[j]);
                                    }
                                }
                            }
                            // Every record ends with ENDMARKER, even when no field changed, so a
                            // record can be just a tick count and the marker.
                            wr.Write((byte)LOG_TYPE.ENDMARKER);
                        }

                        wr.Close();
                        success = true;
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalMethods.LogException(exc);
                success = false;
                if (append && startLength >= 0)
                    TruncateLog(file, startLength);
            }

            return success;
        }

        private void TruncateLog(string file, long length)
        {
            try
            {
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Write, FileShare.None))
                {
                    fs.SetLength(length);
                }
            }
            catch (Exception exc)
            {
                GlobalMethods.LogException(exc);
            }
        }

        /// <summary>
        /// Compares field j of entry i with field j of entry i-1. It reports no change only when
        /// both fields have the same type, the same length and identical bytes; if an optional
        /// field is absent in one entry the positions shift, the types differ, and the field is
        /// written.
        /// </summary>
        private bool LogDataChanged(int i, int j)
        {
            bool changed = true;
            if (i > 0 && i < LogCache.Count && j < LogCache[i].m_Types.Count && j < LogCache[i].m_Data.Count
                && j < LogCache[i - 1].m_Types.Count && j < LogCache[i - 1].m_Data.Count 
                && LogCache[i].m_Types[j] == LogCache[i - 1].m_Types[j] && LogCache[i].m_Data[j].Length == LogCache[i - 1].m_Data[j].Length)
            {
                changed = false;
                for (int k = 0; k < LogCache[i].m_Data[j].Length && !changed; k++)
                {
                    if (LogCache[i].m_Data[j][k] != LogCache[i - 1].m_Data[j][k])
                        changed = true;
                }
            }

            return changed;
        }

        /// <summary>
        /// Same as the overload below with loginterval 0, which thins the data by the length of the
        /// range instead of a sample interval.
        /// </summary>
        public bool LoadPlotData(DateTime start, DateTime end, 
            Collection<LOG_TYPE> logtypes, Collection<byte> dataindex,
            out Collection<DateTime> timelist, out Collection<float>[] datalist, out Collection<float> runmode_list)
        {
            return LoadPlotData(start, end, logtypes, dataindex, out timelist, out datalist, out runmode_list, 0);
        }

        // 1/10 of a minute rounded to 1/1000
        //We only use "interval" if we want the actual time. 
        public bool LoadPlotData(DateTime start, DateTime end, 
            Collection<LOG_TYPE> logtypes, Collection<byte> dataindex,
            out Collection<DateTime> timelist, out Collection<float>[] datalist, out Collection<float> runmode_list, float loginterval)
        {
            // Becomes true once any day file or cache dump is opened; days that cannot be read are
            // skipped without failing the call.
            bool success = false;

            // Reading begins at midnight of the start day because each file holds a whole day.
            DateTime logstart = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0, 0);
            
            //initialize lists for data and times
            timelist = new Collection<DateTime>();
            runmode_list = new Collection<float>();
            datalist = new Collection<float>[logtypes.Count];
            for (int i = 0; i < datalist.Length; i++)
            {
                datalist[i] = new Collection<float>();
            }

            // bool to say if we are using the temporary file
            bool usemain = false;

            // timestamp index into log
            ulong stampindex = 0;

            // main loop for reading data. Iterate for each day required.            
            do
            {
                // first get the proper filename
                string filename = GetLogFilename(logstart);
                string path = m_JalreRo.LogPath + filename;

                int counter = 1;
                // With no interval, the step is the range length in hours, at least 1; a 48-hour
                // range keeps every 48th slot.
                if (loginterval == 0)
                {
                    TimeSpan time = end - start;
                    counter = (int)Math.Round(time.TotalHours);
                    if (counter < 1)
                        counter = 1;
                }
                else
                {
                    // Otherwise the step is the interval in tenths of a minute, rounded to
                    // thousandths and truncated: 0.5 minutes gives 5, so every fifth slot is kept.
                    float counterf = (loginterval / 0.1f) * 1000;
                    counterf = (float)Math.Round(counterf) / 1000;
                    counter = (int)counterf;
                } 
                
                // first lets save the most recent cache if we are last day
                if (usemain)
                {
                    path = m_JalreRo.LogPath + "cache.log";
                    // Entries still in memory are written to cache.log, replacing any earlier
                    // dump, so the newest readings can be plotted; the file is deleted once read.
                    WriteLogCache(path, false);
                }

                // now attempt to read the file into a buffer
                if (logtypes.Count > 0)
                {
                    // use offset to get rid of old time diffs
                    double offset = 0;
                    try
                    {
                        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
                        {
                            BinaryReader rd = new BinaryReader(fs);
                            byte[] filebuff;
                            filebuff = rd.ReadBytes((int)fs.Length);
                            rd.Close();

                            if (usemain)
                            {
                                File.Delete(path);
                            }
                            success = true;

                            int pos = 0;
                            // Values persist from record to record, so a field left out by the
                            // delta encoding keeps its last read value.
                            float[] readvals = new float[logtypes.Count];
                            float runmode = 0;
                            bool foundChange = false;
                            // The first timestamp is moved back six seconds so the first pass of
                            // the loop has a previous stamp to compare against.
                            DateTime timestamp = new DateTime(BitConverter.ToInt64(filebuff, pos)).AddSeconds(-6);
                            DateTime prevstamp = DateTime.Now;

                            // First let's find the actual timestamp.  Note that sometime plot start time is relative to
                            // start of the day rather than to midnight of the day.
                            do
                            {
                                prevstamp = timestamp;
                                timestamp = new DateTime(BitConverter.ToInt64(filebuff, pos));
                                pos += 8;

                                TimeSpan td1 = timestamp - prevstamp;
                                // diff is the expected spacing minus the actual gap: zero means on
                                // time, positive means early, negative means late.
                                double diff = Defines.LOG_INTERVAL - td1.TotalSeconds;

                                // Gaps are handled only when the stamp is not more than one
                                // interval back in time and the record is less than about a day
                                // late; other gaps restart alignment below.
                                if (diff < Defines.LOG_INTERVAL * 2 && diff > -86400)
                                {
                                    if ( diff != 0.0 )
                                    {
                                        // One slot is counted per interval of the gap, so skipped
                                        // samples still move the thinning count and the kept
                                        // points stay evenly spaced.
                                        for ( int i=0; i<Math.Round(Math.Abs(diff)/Defines.LOG_INTERVAL); i++)
                                        {
                                            if (timestamp >= start && timestamp <= end)
                                                stampindex++;
                                        }
                                    } 

                                    offset += diff;
                                }
                                else
                                {
                                    // Moves the timestamp up to the next whole multiple of
                                    // LOG_INTERVAL seconds within the minute and clears the drift.
                                    float tempOffset = Defines.LOG_INTERVAL - (timestamp.Second % Defines.LOG_INTERVAL);
                                    tempOffset %= Defines.LOG_INTERVAL;
                                    timestamp = timestamp.AddSeconds(tempOffset);
                                    offset = 0.0;
                                }
                                
                                if (offset < -100) // cannot handle larger offsets
                                    offset = 0.0;

                                // Once early records have built up half an interval of drift, the
                                // next record is read here and merged into readvals, so two close
                                // records make one sample.
                                if (offset >= (Defines.LOG_INTERVAL >> 1))
                                {
                                    byte logType;
                                    do
                                    {
                                        logType = filebuff[pos++];
                                        float[] tempVals = ReadTypeData(filebuff, ref pos, (LOG_TYPE)logType);
                                        if (timestamp >= start && timestamp <= end)
                                        if (tempVals != null && tempVals.Length > 0)
                                        {
                                            if ((LOG_TYPE)logType == LOG_TYPE.RUNMODE)
                                                runmode = tempVals[0];
                                            else
                                            {
                                                for (int i = 0; i < logtypes.Count; i++)
                                                {
                                                    if (logtypes[i] == (LOG_TYPE)logType && (uint)dataindex[i] < tempVals.Length)
                                                        readvals[i] = tempVals[(int)dataindex[i]];
                                                }
                                            }
                                        }
                                    } while ((LOG_TYPE)logType != LOG_TYPE.ENDMARKER);

                                    // have an extra timestamp
                                    prevstamp = timestamp;
                                    timestamp = new DateTime(BitConverter.ToInt64(filebuff, pos));
                                    pos += 8;

                                    TimeSpan td = timestamp - prevstamp;
                                    // The merged record's gap is removed from the accumulated
                                    // drift.
                                    offset -= td.TotalSeconds;
                                }

                                if (stampindex > 0)
                                {
                                    TimeSpan interval = timestamp - prevstamp;
                                    // A stamp that goes backwards or jumps more than an hour marks
                                    // a break, which stops the early exit below from ending the
                                    // scan.
                                    if(timestamp < prevstamp || interval > new TimeSpan(1,0,0) )
                                        foundChange = true;
                                }
                                
                                // now read the data
                                byte type;
                                do
                                {
                                    // Reads the fields of the current record up to its end marker;
                                    // only records inside the range update the values.
                                    type = filebuff[pos++];
                                    float[] tempVals = ReadTypeData(filebuff, ref pos, (LOG_TYPE)type);
                                    if (timestamp >= start && timestamp <= end)
                                    if (tempVals != null && tempVals.Length > 0)
                                    {
                                        if ((LOG_TYPE)type == LOG_TYPE.RUNMODE)
                                            runmode = tempVals[0];
                                        else
                                        {
                                            for (int i = 0; i < logtypes.Count; i++)
                                            {
                                                if (logtypes[i] == (LOG_TYPE)type && (uint)dataindex[i] < tempVals.Length)
                                                    readvals[i] = tempVals[(int)dataindex[i]];
                                            }
                                        }
                                    }
                                } while ((LOG_TYPE)type != LOG_TYPE.ENDMARKER);

         
                                if (timestamp >= start && timestamp <= end)
                                    stampindex++;
                            
                                // now add to data array
                                if (((stampindex % (uint)counter) == 0) && timestamp >= start && timestamp <= end)
                                {                                    
                                    // The first point kept is snapped up to the next LOG_INTERVAL
                                    // multiple so the series starts on a whole step.
                                    if (timelist.Count == 0)
                                    {
                                        float tempOffset = Defines.LOG_INTERVAL - timestamp.Second % Defines.LOG_INTERVAL;
                                        tempOffset %= Defines.LOG_INTERVAL;
                                        timestamp = timestamp.AddSeconds(tempOffset);
                                    }

                                    // Expected spacing in seconds; with loginterval 0 it is 0, so
                                    // any real gap is more than 12 seconds and the point is
                                    // snapped instead.
                                    float interval = loginterval * 60;
                                    DateTime lasttime;
                                    if (timelist.Count > 0)
                                        lasttime = timelist[timelist.Count - 1];
                                    else
                                    {
                                        float tempOffset = Defines.LOG_INTERVAL - timestamp.Second % Defines.LOG_INTERVAL;
                                        tempOffset %= Defines.LOG_INTERVAL;
                                        timestamp = timestamp.AddSeconds(tempOffset);
                                        lasttime = timestamp.AddSeconds(-1 * interval);
                                    }
                                    TimeSpan ts = timestamp - lasttime;

                                    double currentInterval = ts.TotalSeconds;

                                    double intervalDiff = interval - currentInterval;

                                    
                                    // Off by more than 12 seconds: snap to the grid. Off by 1 to
                                    // 12: move the stamp to exactly one spacing after the last
                                    // point, so a 32-second gap with 30 expected shifts it back 2
                                    // seconds.
                                    if (Math.Abs(intervalDiff) > 12)
                                        timestamp = timestamp.AddSeconds((Defines.LOG_INTERVAL - timestamp.Second % Defines.LOG_INTERVAL) % Defines.LOG_INTERVAL);
                                    else if (Math.Abs(intervalDiff) >= 1)
                                        timestamp = timestamp.AddSeconds(intervalDiff);
                                                                        
                                    timelist.Add(timestamp);
                                    runmode_list.Add(runmode);
                                    for (int i = 0; i < logtypes.Count; i++)
                                        datalist[i].Add(readvals[i]);                                    
                                }
                                
                                // check for end of loop
                                if (!foundChange && !(timestamp <= end) && timestamp.Date == (end.Date))
                                {
                                    // Stops reading the end day's file once stamps pass the end
                                    // time, unless a break in time was seen.
                                    break;
                                }

                            } while (pos < filebuff.Length);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                
                // Advances one day per pass; each day's file is opened separately.
                logstart += new TimeSpan(1,0,0,0);
                // if we are on today's log, now check the cache
                if (logstart > end && DateTime.Now <= end && DateTime.Now >= start)
                    usemain = !usemain;

            } while (logstart <= end || usemain);

            return success;
        }
        
        /// <summary>
        /// Decodes one field at pos, moves pos past it, and returns its values in display units;
        /// returns null for fields that are skipped, such as AUXES and PROGNAME, so callers must
        /// check for null.
        /// </summary>
        float[] ReadTypeData(byte[] filebuff, ref int pos, LOG_TYPE type)
        {            
            float[] logvals = null;

            if ((byte)type == (byte)LOG_TYPE.MAINPV || type == LOG_TYPE.MAINSP)
            {
                logvals = new float[4];
                for (byte i = 0; i < logvals.Length; i++)
                {
                    // Channel index i (0–3) picks the conversion for main channels; the internal
                    // types below use 4–7.
                    logvals[i] = m_JalreRo.CelToFar(BitConverter.ToSingle(filebuff, pos), i);
                    pos += 4;
                }
            }

            if (type == LOG_TYPE.INTERNALPV || type == LOG_TYPE.INTERNALSP)
            {
                logvals = new float[4];
                for (byte i = 0; i < logvals.Length; i++)
                {
                    logvals[i] = m_JalreRo.CelToFar(BitConverter.ToSingle(filebuff, pos), (byte)(i + 4));
                    pos += 4;
                }
            }

            if (type == LOG_TYPE.MAINTHROT || type == LOG_TYPE.INTERNALTHROT)
            {
                logvals = new float[4];
                for (byte i = 0; i < logvals.Length; i++)
                {
                    logvals[i] = BitConverter.ToSingle(filebuff, pos);
                    pos += 4;
                }
            }

            if (type == LOG_TYPE.MAINDEV || type == LOG_TYPE.INTERNALDEV)
            {
                logvals = new float[4];
                for (byte i = 0; i < logvals.Length; i++)
                {
                    // Deviation is converted as a difference, selected by the extra false
                    // argument, with channels 0–3 for main and 4–7 for internal.
                    logvals[i] = m_JalreRo.CelToFar(BitConverter.ToSingle(filebuff, pos), (byte)(i + (type == LOG_TYPE.MAINDEV ? 0 : 4)), false);
                    pos += 4;
                }
            }
            else if (type == LOG_TYPE.RUNMODE)
            {
                logvals = new float[1];
                byte runmode = (byte)BitConverter.ToChar(filebuff, pos);
                logvals[0] = (float)runmode;
                pos += 1;
            }
            else if (type == LOG_TYPE.AUXES)
            {
                // The two aux bytes are skipped; no values are returned.
                pos += 2;
            }
            else if (type == LOG_TYPE.MONITORS)
            {
                // The count byte written by TimerProc sets how many floats follow.
                byte nMonCount = filebuff[pos++];
                logvals = new float[nMonCount];
                for (int i = 0; i < logvals.Length; i++)
                {
                    logvals[i] = m_JalreRo.CelToFar(BitConverter.ToSingle(filebuff, pos), (byte)(i + 12));
                    pos += 4;
                }
            }
            else if (type == LOG_TYPE.PROGNAME)
            {
                string temp = "";
                // The program name is a 4-byte length followed by two bytes per character; it is
                // read only to move pos past it.
                int count = BitConverter.ToInt32(filebuff,pos);
                pos += 4;
                for (int i = 0; i < count; i++)
                {
                    temp += BitConverter.ToChar(filebuff, pos);
                    pos += 2;
                }
            }
            else if (type == LOG_TYPE.INTERVAL|| type == LOG_TYPE.TATEMP1 ||
                type == LOG_TYPE.TATEMP2 || type == LOG_TYPE.TATEMP3 || type == LOG_TYPE.TATEMP4)
            {
                logvals = new float[1];
                // INTERVAL and TA temperatures are stored as 32-bit integers; only the
                // temperatures are converted.
                logvals[0] = (float)BitConverter.ToInt32(filebuff, pos);

                if (type == LOG_TYPE.TATEMP1 || type == LOG_TYPE.TATEMP2 || type == LOG_TYPE.TATEMP3 || type == LOG_TYPE.TATEMP4)
                {
                
                    logvals[0] = m_JalreRo.CelToFar(logvals[0], 0);
                }

                pos += 4;
            }
            else if (type == LOG_TYPE.TAANALOG1 || type == LOG_TYPE.TAANALOG2 || type == LOG_TYPE.TAANALOG3 || type == LOG_TYPE.TAANALOG4)
            {
                logvals = new float[1];
                logvals[0] = BitConverter.ToSingle(filebuff, pos);
                pos += 4;
            }
            else if ((byte)type >= (byte)LOG_TYPE.XDCERFLOW1 && (byte)type <= (byte)LOG_TYPE.XDCERPRESS4)
            {
                // Eight floats per transducer record: four transducer values, then four TC values
                // that are converted using channel 0.
                logvals = new float[8];
                for (int i = 0; i < logvals.Length; i++)
                {
                    logvals[i] = BitConverter.ToSingle(filebuff, pos);
                    if(i >= 4)
                        logvals[i] = m_JalreRo.CelToFar(logvals[i], 0);
                    pos += 4;
                }
            }

            return logvals;
        }
        #endregion

        #endregion

    }

    public class LogEntry
    {
        public DateTime m_Timestamp;
        /// <summary>
        /// m_Types and m_Data are parallel lists: index j of one matches index j of the other,
        /// which AddData keeps by adding to both or neither.
        /// </summary>
        public Collection<LOG_TYPE> m_Types = new Collection<LOG_TYPE>();
        public Collection<byte[]> m_Data = new Collection<byte[]>();

        public LogEntry()
        {
            m_Timestamp = DateTime.Now;
        }

        public LogEntry(DateTime stamp)
        {
            m_Timestamp = stamp;
        }

        public void AddData(LOG_TYPE type, byte[] data)
        {
            // A null payload is dropped with its type, so the entry has no field for that reading.
            if (data != null)
            {
                m_Types.Add(type);
                m_Data.Add(data);
            }
        }

        public void AddData(LOG_TYPE type, byte data)
        {
            AddData(type, new byte[] { data });
        }
    }

}
