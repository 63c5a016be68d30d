/*
 * Holds part of the controller's shared configuration state. It runs per-system trip delay
 * countdowns and a rolling trip history, and it decodes packed input, output and event bits. It
 * also saves and restores configuration and run-time data as binary files. Each data set is kept
 * in two files, written one after the other under a lock. A writer first puts a nonzero marker at
 * the start and clears it to zero only after the last field, so a reader can tell an interrupted
 * file and use the other copy. The writers open files with FileMode.Open, so the files must
 * already exist, which InitConfigData and InitRunTimeData ensure.
 */
using System;
using System.Windows.Forms;
using GarsaRex;
using ComputerIO = GarsaRex.ComputerIO;
using System.IO;

namespace JalreRo
{
    /// <summary>
    /// Configuration Data Access Class
    /// </summary>
    public partial class Config
    {
        /// <summary>
        /// Meant to be polled. The first call for an idle trip (timer 255) loads the countdown with
        /// twice m_TripDelayTime and returns false. Later calls return false while the timer is
        /// nonzero and true once it holds 0, until ResetTripDelayTimer puts it back to 255.
        /// Example: a delay of 5 loads 10, and the trip is reported once the timer has reached 0. A
        /// system above 3 or a trip code above 19 returns false.
        /// </summary>
        public bool TripDelayFinished(byte cm, TRIPCODE trip)
        {
            if (cm<0 || cm>3 || trip<0 || (int)trip>19) return false;

            bool finished = false;

            if(m_TripDelayTimer[cm][(int)trip] == 255) // not in process add to queue
            {
                // The timer is a byte, so the loaded value must stay within 0..254. A loaded 255
                // would read as idle again, and a loaded 0 as already expired.
                m_TripDelayTimer[cm][(int)trip] = (byte)(m_TripDelayTime[cm][(int)trip] * 2);
            }
            else if(m_TripDelayTimer[cm][(int)trip] == 0) // in process, timer expired
                finished = true;

            return finished;
        }
        
        /// <summary>
        /// Marks every timer of all 4 systems and 20 trip codes idle (255), so the next time
        /// TripDelayFinished sees any trip it starts a fresh full delay.
        /// </summary>
        public void ResetTripDelayTimers()
        {
            for (int cm = 0; cm < 4; cm++)
            {
                for (int ii = 0; ii < 20; ii++)
                    m_TripDelayTimer[cm][ii] = 255;
            }
        }

        /// <summary>
        /// Returns one trip to idle so its next occurrence restarts the whole delay. Out-of-range
        /// arguments are ignored.
        /// </summary>
        public void ResetTripDelayTimer(byte cm, TRIPCODE trip)
        {
            if (cm<0 || cm>3 || trip<0 || (int)trip>19) return;

            m_TripDelayTimer[cm][(int)trip] = 255;
        }

        /// <summary>
        /// The four refrigeration temperature getters read fixed columns of the system's row in
        /// m_fTCData: GetHSSuctTemp column 4, GetHSDischTemp 5, GetLSSuctTemp 6 and GetLSDischTemp
        /// 7. A system above 3 returns -1.
        /// </summary>
        public float GetHSSuctTemp(byte system)
        {
            float retVal = -1;

            if (system < 0 || system > 3) return retVal;

            retVal = m_fTCData[system][4];
            return retVal;
        }

        public float GetLSSuctTemp(byte system)
        {
            float retVal = -1;

            if (system < 0 || system > 3) return retVal;

            retVal = m_fTCData[system][6];
            return retVal;
        }

        public float GetHSDischTemp(byte system)
        {
            float retVal = -1;

            if (system < 0 || system > 3) return retVal;

            retVal = m_fTCData[system][5];
            return retVal;
        }

        public float GetLSDischTemp(byte system)
        {
            float retVal = -1;

            if (system < 0 || system > 3) return retVal;

            retVal = m_fTCData[system][7];
            return retVal;
        }

        /// <summary>
        /// Sets the bits of addStat first, then clears the bits of removeStat, so a bit present in
        /// both masks ends cleared. Example: status 0x05, add 0x02, remove 0x04 gives 0x03. The
        /// system index is not range-checked.
        /// </summary>
        public void SetRefrigTempStat(byte system, byte addStat, byte removeStat)
        {
            if (addStat != 0)
                m_RefrigTempStatus[system] |= addStat;
            if (removeStat != 0)
                m_RefrigTempStatus[system] &= (byte)(~removeStat);
        }

        public byte GetRefrigTempStat(byte system)
        {
            return m_RefrigTempStatus[system];
        }

        /// <summary>
        /// Sets the trip counter straight to 3, the same ceiling at which AddTrip stops
        /// incrementing it.
        /// </summary>
        public void ForceTrip()
        {
            m_nTripCount = 3;
        }

        /// <summary>
        /// Uses the same add-then-remove order as SetRefrigTempStat, so a bit named in both masks
        /// ends cleared.
        /// </summary>
        public void SetScrollCk(byte add, byte remove)
        {
            if (add != 0)
                m_ScrollCheck |= add;
            if (remove != 0)
                m_ScrollCheck &= (byte)(~remove);
        }

        /// <summary>
        /// Counts the trip, saturating at 3, and inserts a new entry at slot 0 of the history,
        /// newest first. Older entries are pushed one slot toward the end, and the history holds at
        /// most 50 entries (slots 0..49).
        /// </summary>
        public void AddTrip(byte cm, byte tripCode)
        {
            if (m_nTripCount < 3)
                m_nTripCount++;

            // Clamping before the shift keeps the highest slot written at 49, the last entry of
            // the history.
            if (m_nTripHistoryIndex > 49) m_nTripHistoryIndex = 49;

            // Copies each entry one slot down, starting from the end so that no entry is
            // overwritten before it has been moved. Example: after 2 trips the index is 2, so a
            // third call copies slot 1 to 2 and slot 0 to 1 before writing slot 0. At index 49 the
            // old slot 49 is overwritten and lost.
            for (int ii = (int)m_nTripHistoryIndex; ii > 0; ii--)
            {
                m_TripHistory[ii].type      = m_TripHistory[ii - 1].type;
                m_TripHistory[ii].month     = m_TripHistory[ii - 1].month;
                m_TripHistory[ii].day       = m_TripHistory[ii - 1].day;
                m_TripHistory[ii].year      = m_TripHistory[ii - 1].year;
                m_TripHistory[ii].hour      = m_TripHistory[ii - 1].hour;
                m_TripHistory[ii].min       = m_TripHistory[ii - 1].min;
                m_TripHistory[ii].sec       = m_TripHistory[ii - 1].sec;
                m_TripHistory[ii].dayOfWeek = m_TripHistory[ii - 1].dayOfWeek;
                m_TripHistory[ii].system    = m_TripHistory[ii - 1].system;
            }

            // A single DateTime.Now read stamps every field of the new entry, so all of them
            // describe the same instant.
            System.DateTime ldt = System.DateTime.Now;
            m_TripHistory[0].type = tripCode;
            m_TripHistory[0].month = ldt.Month;
            m_TripHistory[0].day = ldt.Day;
            m_TripHistory[0].year = ldt.Year;
            m_TripHistory[0].hour = ldt.Hour;
            m_TripHistory[0].min = ldt.Minute;
            m_TripHistory[0].sec = ldt.Second;
            m_TripHistory[0].dayOfWeek = ldt.DayOfWeek;
            // The system is stored 1-based: cm 0 is recorded as system 1.
            m_TripHistory[0].system = (byte)(cm + 1);

            // The index counts stored entries up to 49. Once the history is full, each new trip
            // drops the oldest entry.
            m_nTripHistoryIndex++;
            if (m_nTripHistoryIndex > 49)
                m_nTripHistoryIndex = 49;

        }

        /// <summary>
        /// Packs event flags into two bytes. Events 0-7 use their own bit of m_SystemEvent[0], and
        /// events from 8 use bit sysEvent-8 of m_SystemEvent[1]. Example: event 10 sets or clears
        /// bit 2 (0x04) of the second byte.
        /// </summary>
        public void SetSysEventOn(int sysEvent, bool on)
        {
            if (sysEvent < 8)
            {
                if (on) m_SystemEvent[0] |= (byte)(1 << sysEvent);
                else    m_SystemEvent[0] &= (byte)(~(1 << sysEvent));
            }
            else
            {
                if (on) m_SystemEvent[1] |= (byte)(1 << (sysEvent - 8));
                else m_SystemEvent[1] &= (byte)(~(1 << (sysEvent - 8)));
            }
        }

        /// <summary>
        /// The board ID sits in bits 5-7 of the board's second status byte. Example: status 0xA0
        /// shifted right by 5 and masked with 0x07 gives 5. Boards above 3 give NONE.
        /// </summary>
        public XdcrBoardID GetXdcrBoardID(byte bd)
        {
            if (bd < 0 || bd > 3) return XdcrBoardID.NONE;
            return (XdcrBoardID)((m_nInputStatus[bd][1] >> 5) & 0x07);
        }

        /// <summary>
        /// The system index cm is not range-checked here. Inputs 0-5 are plain bits; higher inputs
        /// are derived from raw analog readings.
        /// </summary>
        public bool ActiveInput(byte cm, byte input)
        {
            bool active;

            // Example: input 3 is active when bit 3 (0x08) of the system's first status byte is
            // set.
            if (input < 6)
                active = ((m_nInputStatus[cm][0] & (1 << input)) != 0);
            else
            {
                // Inputs 6 and up map to raw channel input-6. Bit input-6 of m_DITransLogic flips
                // their sense, so input 7 uses channel 1 and logic bit 1.
                bool inverted = false;
                if ((m_DITransLogic[cm] & (1 << (input - 6))) != 0)
                    inverted = true;

                ushort rawData = GetRawTipData(cm, (byte)(input - 6), 0);
                // With normal sense a reading below 512 is active; with inverted sense a reading
                // above 512 is active. A reading of exactly 512 is inactive either way. Example:
                // raw 300 with the logic bit clear is active.
                if ((inverted && rawData > 512) || (!inverted && rawData < 512))
                    active = true;
                else
                    active = false;
            }

            return active;
        }

        /// <summary>
        /// Outputs 0-23 are bits of one packed status value per system. Outputs 24-39 come from the
        /// extended byte array, byte output/8 and bit output%8. Example: output 27 reads bit 3 of
        /// byte 3, and output 39 reads bit 7 of byte 4.
        /// </summary>
        public bool IsOutputOn(byte cm, byte output)
        {
            if (cm<0 || cm>3 || output<0 || output>39) return false;
            
            if(output < 24)
                return ((m_DigOutputStatus[cm] >> output) & 0x01) != 0;
            else
                return ((m_DigOutputStatusEx[cm][output/8] >> (output%8)) & 0x01) != 0;
        }

        private bool InitConfigData()
        {
            bool file1new = false;
            bool file2new = false;
            bool bDefault = false;

            m_strMappedDriveFile = "mappedDrives.dat";
            // The AST module always uses its own file pair. Otherwise a nonzero m_CurrentConfig
            // selects numbered alternate files; for example, 2 gives AltConfig2.dat and
            // AltConfig2b.dat.
            if (m_AttachedModule == UNIVERSAL_PORT_MODULES.AST)
            {
                m_strConfigFile = "ASTModuleConfig.dat";
                m_strConfigFile2 = "ASTModuleConfig2.dat";
            }
            else if (m_CurrentConfig > 0)
            {
                m_strConfigFile = string.Format("AltConfig{0:D}.dat", m_CurrentConfig);
                m_strConfigFile2 = string.Format("AltConfig{0:D}b.dat", m_CurrentConfig);
            }
            else
            {
                m_strConfigFile = "Config.dat";
                m_strConfigFile2 = "Config2.dat";
            }

            // If file(s) doesn't exist create them and set defaults
            if (File.Exists(m_strDataRoot + m_strConfigFile) == false)
            {
                // The empty file is created here because CfgToDisk opens with FileMode.Open, which
                // fails on a missing file.
                FileStream fs = new FileStream(m_strDataRoot + m_strConfigFile, System.IO.FileMode.Create);
                fs.Close();

                file1new = true;
            }
            if (File.Exists(m_strDataRoot + m_strConfigFile2) == false)
            {
                FileStream fs = new FileStream(m_strDataRoot + m_strConfigFile2, System.IO.FileMode.Create);
                fs.Close();

                file2new = true;
            }
            // The mapped-drive file is only made to exist here; nothing in this method reads or
            // writes it.
            if (File.Exists(m_strDataRoot + m_strMappedDriveFile) == false)
            {
                FileStream fs = new FileStream(m_strDataRoot + m_strMappedDriveFile, System.IO.FileMode.Create);
                fs.Close();
            }
                
            // If either copy had to be created, the pair is treated as unusable: defaults are
            // loaded, both files are written and the method returns true. Otherwise LoadConfig
            // reads the files and false is returned, even when LoadConfig itself fell back to
            // defaults.
            if (file1new || file2new)
            {
                // DISPLAY_DEFS.SCHAMBER is the default set passed to LoadDefaults at every
                // fallback in this file.
                LoadDefaults(DISPLAY_DEFS.SCHAMBER);
                SaveConfig();
                bDefault = true;
            }
            else
            {
                LoadConfig();
                bDefault = false;
            }

            return bDefault;
        }

        /// <summary>
        /// Writes the primary file completely and then the secondary, under ConfigFileLock, so
        /// concurrent saves cannot interleave. Because &amp;= does not short-circuit, the second
        /// file is written even when the first fails. The result is true only if both writes
        /// succeed.
        /// </summary>
        public bool SaveConfig()
        {
            bool retVal;
            lock (ConfigFileLock)
            {
                retVal = CfgToDisk(m_strConfigFile);
                retVal &= CfgToDisk(m_strConfigFile2);
            }

            return retVal;
        }
      
        private bool CfgToDisk(string strFile)
        {
            bool retVal = true;
            // The marker is written first and remains in the header until every field below has
            // been written. A write stopped by an exception after this point leaves a nonzero
            // header behind.
            const uint gCFG_GOOD = 0xA5;
            uint errorFlag = gCFG_GOOD;

            try
            {
                // FileMode.Open keeps the existing file length. When the new data is shorter,
                // older trailing bytes stay after it, and the reader never reaches them because it
                // reads field by field.
                using (System.IO.FileStream stream = new System.IO.FileStream(m_strDataRoot + strFile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                {
                    using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream))
                    {
                        writer.Seek(0, System.IO.SeekOrigin.Begin);
                        writer.Write(errorFlag);
                        // The order and type of every field from here on must match CfgFromDisk
                        // exactly. A field added here needs a matching read in CfgFromDisk,
                        // guarded by a raised version number.
                        writer.Write(CFG_FILE_VERSION);
                        m_RFConfig.Write(writer);
                        m_AuxCoolParams.Write(writer);
                        m_SPDConfig.Write(writer);
                        m_PwrFail.Write(writer);
                        m_SeParams.Write(writer);
                        m_DRC.Write(writer);
                        m_AOutCalData.Write(writer);
                        m_CompIO.Write(writer);
                        m_HumRange.Write(writer);
                        m_ThermotrimmerConfig.Write(writer);
                        m_NetworkCfg.Write(writer);
                        writer.Write(m_nSerialNum);
                        writer.Write(m_AtmPress);
                        writer.Write(m_nProgramDeviations);
                        writer.Write(m_chTempChar);
                        // The access level is narrowed to a byte and stored as an int. CfgFromDisk
                        // converts it back through byte in the same way.
                        writer.Write((int)((byte)m_AccessLevel));
						writer.Write(m_fHighTempOpLim);
						writer.Write(m_nLightAutoOff);
						writer.Write(m_bNeedStopConfirmation);
                        writer.Write(m_bUseMultipleParamGroups);
                        writer.Write(m_CpsrDemandConfig);
						writer.Write(m_HSTripDelay);
                        writer.Write(m_CircDemandConfig);
                        // The chamber model is stored as an int. CfgFromDisk applies
                        // model-specific adjustments to other fields right after reading it back.
                        writer.Write((int)m_ChamberModel);
                        // These two fixed strings fill the port slots. CfgFromDisk reads and
                        // discards them and sets its own port names.
                        writer.Write("COM3");
                        writer.Write("COM1");

                        // Each loop count must equal the size of its array and the count used for
                        // the same block in CfgFromDisk.
                        int ii;
                        for(ii = 0; ii < 24; ii++)
                            m_CtrlParamSetup[ii].Write(writer);
                        for(ii = 0; ii < 36; ii++)
                            m_ProcessAlarms[ii].Write(writer);
                        for (ii = 0; ii < 4; ii++)
                            m_RefrigTempLimits[ii].Write(writer);
                        for(ii = 0; ii < 12; ii++)
                            m_PVCalTable[ii].Write(writer);
                        for(ii = 0; ii < 4; ii++)
                            m_SavedCtlParams[ii].Write(writer);
                        for(ii = 0; ii < 24; ii++)
                            writer.Write(m_SavedOutputs[ii]);
                        for(ii = 0; ii < 3; ii++)
                            writer.Write((int)m_nCmdCompat[ii]);
                        for (ii = 0; ii < 6; ii++)
                            writer.Write(m_Passwords[ii]);
                        for (ii = 0; ii < 10; ii++)
                            writer.Write(m_strProgramSlots[ii]);
                        for (ii = 0; ii < 25; ii++)
                            writer.Write(m_strTestSlots[ii]);
                        for (ii = 0; ii < 16; ii++)
                            m_AuxConfig[ii].Write(writer);
                        for (ii = 0; ii < 8; ii++)
                            m_PLCConfig[ii].Write(writer);
                        for (ii = 0; ii < 48; ii++)
                            m_AIConfig[ii].Write(writer);
                        for (ii = 0; ii < 8; ii++)
                            m_AOutConfig[ii].Write(writer);
                        for (ii = 0; ii < 12; ii++)
                            m_SolInfo[ii].Write(writer);
                        for (ii = 0; ii < 16; ii++)
                            m_SysEvents[ii].Write(writer);
                        for (ii = 0; ii < 8; ii++)
                            m_ServiceMessage[ii].Write(writer);
                        for (int cm = 0; cm < 4; cm++)
                        {
                            for (ii = 0; ii < 24; ii++)
                                writer.Write(m_strDigOutputInfo[cm][ii]);
                        }

                        for (int cm = 0; cm < 4; cm++)
                        {
                            for (int jj = 0; jj < 6; jj++)
                                m_DIConfig[cm][jj].Write(writer);
                        }
                           
                        FindDemandConfigs();
                        for (int cm = 0; cm < 4; cm++)
                        {
                            for (int jj = 0; jj < 8; jj++)
                                m_XdcrConfig[cm][jj].Write(writer);
                        }
                        // Dates are stored as their Ticks and rebuilt with new DateTime(ticks) on
                        // load.
                        writer.Write(m_LastInputCalDate.Ticks);
                        writer.Write(m_LastOutputCalDate.Ticks);
                        writer.Write(m_ShipDate.Ticks);
                        writer.Write(m_BacklightTimeout);
                        writer.Write(m_bRS232);
                        writer.Write(m_bRS485);
                        writer.Write(m_bGPIB);
                        for (int cm = 0; cm < 4; cm++)
                        {
                            for (int jj = 0; jj < 8; jj++)
                                m_TransDIConfig[cm][jj].Write(writer);
                        }
                        // Exactly 4 bytes of transducer DI logic, one per system, matching the
                        // 4-byte read in CfgFromDisk.
                        writer.Write(m_DITransLogic, 0, 4);
                        writer.Write(m_strNetDescription);
                        writer.Write(m_bWebServerDisabled);
                        writer.Write(m_bCMCompIODisabled);
                        writer.Write(m_bTCPCompIODisabled);
                        writer.Write((int)m_Language);
                        m_HUDOptions.Write(writer);
                        writer.Write(m_bFastBoot);
                        writer.Write(m_bVNCRunningOnTimer);
                        writer.Write(m_VNCTimeout.Ticks);
                        writer.Write(m_VNCActivationTime.Ticks);
                        writer.Write(m_VNCLastClientCon.Ticks);
                        writer.Write(m_VNCLastClientDiscon.Ticks);
                        writer.Write(m_bHasAnyoneConnected);
                        writer.Write(m_bHasAnyoneDisconnected);
                        writer.Write(m_bSuppressWarning);
                        writer.Write(m_bVNC_ON);
                        writer.Write(m_VNCTimeSelected);
                        writer.Write(m_iVNCAcceptCutText);
                        writer.Write(m_iVNCAcceptKeyEvents);
                        writer.Write(m_iVNCAcceptPointerEvents);
                        writer.Write(m_iVNCAlwaysShared);
                        writer.Write(m_iVNCDisableLocalInputs);
                        writer.Write(m_sVNCDisconnectAction);
                        writer.Write(m_iVNCDisconnectClients);
                        writer.Write(m_sVNCHosts);
                        writer.Write(m_iVNCHTTPPortNumber);
                        writer.Write(m_iVNCIdleTimeout);
                        writer.Write(m_iVNCLocalHost);
                        writer.Write(m_iVNCNeverShared);
                        // The byte array is written raw, with no length prefix. The reader takes
                        // exactly 8 bytes, so this array must be 8 long for the fields after it to
                        // stay aligned.
                        writer.Write(m_iVNCPassword);
                        writer.Write(m_iVNCPollConsoleWindow);
                        writer.Write(m_iVNCPortNumber);
                        writer.Write(m_iVNCQueryConnect);
                        writer.Write(m_iVNCQueryOnlyIfLoggedOn);
                        writer.Write(m_iVNCRemovePattern);
                        writer.Write(m_iVNCRemoveWallpaper);
                        writer.Write(m_sVNCReverseSecurityTypes);
                        writer.Write(m_sVNCSecurityTypes);
                        writer.Write(m_iVNCSendCutText);
                        writer.Write(m_iVNCUpdateMethod);
                        writer.Write(m_nVNCProcessId);
                        writer.Write(m_nTouchDelay);
                        writer.Write((int)((byte)m_CDS5AccessLevel));
                        writer.Write(m_bRefrigPrevDisabled);
                        writer.Write(m_bNeedRefrigStop);
                        for (int cm = 0; cm < 4; cm++)
                            writer.Write(m_bEnableExternalADConverter[cm]);

                        // Clearing the header last marks the file as complete; this is the only
                        // point where the header becomes 0.
                        errorFlag = 0;
                        writer.Seek(0, System.IO.SeekOrigin.Begin);
                        writer.Write(errorFlag);
                    }
                }
            }
            catch (Exception)
            {
                // Any IO or serialization error is reported only through the false result. If the
                // marker was already written, it stays in the header.
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Chooses which copy to deserialize from the primary file's header. Returns false when the
        /// primary file cannot be opened and defaults were written instead, and true otherwise.
        /// </summary>
        public bool LoadConfig()
        {
            bool bDefault = true;
            uint errorFlag = 0;

            try
            {
                // Only the 4-byte header of the primary file is read here.
                using (FileStream stream = new FileStream(m_strDataRoot + m_strConfigFile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                {
                    stream.Seek(0, SeekOrigin.Begin);
                    using (BinaryReader reader = new BinaryReader(stream))
                        errorFlag = reader.ReadUInt32();
                }
            }
            catch (Exception e)
            {
                // A missing, locked or unreadable primary file shows the exception text, then both
                // files are rewritten from defaults.
                MsgBox.Show(e.ToString());
                LoadDefaults(DISPLAY_DEFS.SCHAMBER);
                SaveConfig();
                bDefault = false;
            }

            // A header of 0 means the last primary write finished. Otherwise the secondary is read
            // instead. Because SaveConfig finishes the primary before starting the secondary, an
            // interrupted primary write leaves the secondary holding the previous complete save.
            if (bDefault)
            {
                if (errorFlag == 0)
                    CfgFromDisk(m_strConfigFile);
                else
                    CfgFromDisk(m_strConfigFile2);

                // When humidity is disabled in the SPD configuration, the manual-mode humidity
                // option is forced off, whatever the run-time data stored.
                if (m_SPDConfig.humidity == false)
                    m_ManModeOptions.humidity = false;

            }

            return bDefault;
        }

        /// <summary>
        /// Skips the header marker and then reads fields in exactly the order CfgToDisk writes
        /// them. Fields added in later file versions are read only when the stored version is high
        /// enough, so older files still load. Any exception replaces everything with defaults,
        /// rewrites both files and returns false.
        /// </summary>
        private bool CfgFromDisk(string strFile)
        {
            int iFileVer;

            bool bDefault = true;

            try
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(m_strDataRoot + strFile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                {
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    using (System.IO.BinaryReader reader = new System.IO.BinaryReader(stream))
                    {
                        // The marker was already checked by LoadConfig, so its value is skipped
                        // here.
                        reader.ReadUInt32();
                        iFileVer = reader.ReadInt32();

                        m_RFConfig.Read(reader);
                        m_AuxCoolParams.Read(reader);
                        m_SPDConfig.Read(reader);
                        m_PwrFail.Read(reader);
                        m_SeParams.Read(reader);
                        m_DRC.Read(reader);
                        m_AOutCalData.Read(reader);
                        m_CompIO.Read(reader);
                        m_HumRange.Read(reader);
                        m_ThermotrimmerConfig.Read(reader);
                        m_NetworkCfg.Read(reader);
                        m_nSerialNum = reader.ReadUInt32();
                        m_AtmPress = reader.ReadInt16();
                        m_nProgramDeviations = reader.ReadInt32();
                        m_chTempChar = reader.ReadChar();
                        m_AccessLevel = (ACCESSLEVEL)((byte)reader.ReadInt32());
						m_fHighTempOpLim = reader.ReadSingle();
						m_nLightAutoOff = reader.ReadUInt32();
						m_bNeedStopConfirmation = reader.ReadBoolean();
                        m_bUseMultipleParamGroups = reader.ReadBoolean();
                        m_CpsrDemandConfig = reader.ReadByte();
						m_HSTripDelay = reader.ReadUInt32();
                        m_CircDemandConfig = reader.ReadByte();
                        m_ChamberModel = (CHAMBER_MODEL)reader.ReadInt32();
                        // For the XATSS model the humidity range limits are reused. highLim
                        // becomes XATSS_DELAY_TIME and lowLim becomes XATSS_TEMPOFFSET, each
                        // truncated to an int.
                        if (m_ChamberModel == CHAMBER_MODEL.XATSS)
                        {
                            XATSS_DELAY_TIME = (int)m_HumRange.highLim;
                            XATSS_TEMPOFFSET = (int)m_HumRange.lowLim;
                        }
                        // For the SM1, S1 and SM1OLD models, a stored trip delay of 0 or 120 is
                        // replaced by 10. Other values are kept.
                        if(m_ChamberModel == CHAMBER_MODEL.SM1 || m_ChamberModel == CHAMBER_MODEL.S1 || m_ChamberModel == CHAMBER_MODEL.SM1OLD)
                        {
                            if (m_HSTripDelay == 0 || m_HSTripDelay == 120)     
                                m_HSTripDelay = 10;
                        }
                        // The two stored port strings are consumed only to keep the stream
                        // aligned; fixed port names are assigned instead.
                        reader.ReadString();
                        reader.ReadString();
                        m_strIOPort = "COM4";
                        m_strTBusPort = "COM1";

                        int ii;
                        for(ii = 0; ii < 24; ii++)
                            m_CtrlParamSetup[ii].Read(reader);
                        for (ii = 0; ii < 36; ii++)
                            m_ProcessAlarms[ii].Read(reader);
                        for (ii = 0; ii < 4; ii++)
                            m_RefrigTempLimits[ii].Read(reader);
                        for(ii = 0; ii < 12; ii++)
                            m_PVCalTable[ii].Read(reader);
                        for(ii = 0; ii < 4; ii++)
                            m_SavedCtlParams[ii].Read(reader);
                        for(ii = 0; ii < 24; ii++)
                            m_SavedOutputs[ii] = reader.ReadInt32();
                        for(ii = 0; ii < 3; ii++)
                            m_nCmdCompat[ii] = (ComputerIO.CIO_CMD_COMPAT)reader.ReadInt32();
                        for (ii = 0; ii < 6; ii++)
                            m_Passwords[ii] = reader.ReadString();
                        for (ii = 0; ii < 10; ii++)
                            m_strProgramSlots[ii] = reader.ReadString();
                        for (ii = 0; ii < 25; ii++)
                            m_strTestSlots[ii] = reader.ReadString();
                        for (ii = 0; ii < 16; ii++)
                            m_AuxConfig[ii].Read(reader);
                        for (ii = 0; ii < 8; ii++)
                            m_PLCConfig[ii].Read(reader);
                        for (ii = 0; ii < 48; ii++)
                            m_AIConfig[ii].Read(reader);
                        for (ii = 0; ii < 8; ii++)
                            m_AOutConfig[ii].Read(reader);
                        for (ii = 0; ii < 12; ii++)
                            m_SolInfo[ii].Read(reader);
                        for (ii = 0; ii < 16; ii++)
                            m_SysEvents[ii].Read(reader);
                        for (ii = 0; ii < 8; ii++)
                            m_ServiceMessage[ii].Read(reader);
                        int jj;
                        for (ii = 0; ii < 4; ii++)
                        {
                            for (jj = 0; jj < 24; jj++)
                                m_strDigOutputInfo[ii][jj] = reader.ReadString();
                        }
                        for (ii = 0; ii < 4; ii++)
                        {
                            for (jj = 0; jj < 6; jj++)
                                m_DIConfig[ii][jj].Read(reader);
                        }
                        FindDemandConfigs();
                        for (ii = 0; ii < 4; ii++)
                        {
                            for (jj = 0; jj < 8; jj++)
                                m_XdcrConfig[ii][jj].Read(reader);
                        }
                        // new DateTime(ticks) throws on a tick count outside the DateTime range.
                        // That lands in the catch below and restores defaults.
                        long ticks = reader.ReadInt64();
                        System.DateTime tempDate = new System.DateTime(ticks);
                        m_LastInputCalDate = tempDate;
                        ticks = reader.ReadInt64();
                        tempDate = new System.DateTime(ticks);
                        m_LastOutputCalDate = tempDate;
                        ticks = reader.ReadInt64();
                        tempDate = new System.DateTime(ticks);
                        m_ShipDate = tempDate;
                        m_BacklightTimeout = reader.ReadUInt32();
                        // The three stored interface flags are read only to keep the stream
                        // aligned. Each flag is then set to true, whatever the file holds.
                        reader.ReadBoolean();
                        m_bRS232 = true;
                        reader.ReadBoolean();
                        m_bRS485 = true;
                        reader.ReadBoolean();
                        m_bGPIB = true;
                        for (ii = 0; ii < 4; ii++)
                        {
                            for (jj = 0; jj < 8; jj++)
                                m_TransDIConfig[ii][jj].Read(reader);
                        }
                        reader.Read(m_DITransLogic, 0, 4);
                        // Files older than version 17 have no network description and get an empty
                        // one. Files older than 18 lack the three disable flags, which are then
                        // set to false.
                        if (iFileVer >= 17)
                        {
                            m_strNetDescription = reader.ReadString();
                        }
                        else m_strNetDescription = "";
                        if (iFileVer >= 18)
                        {
                            m_bWebServerDisabled = reader.ReadBoolean();
                            m_bCMCompIODisabled = reader.ReadBoolean();
                            m_bTCPCompIODisabled = reader.ReadBoolean();
                        }
                        else
                        {
                            m_bWebServerDisabled = false;
                            m_bCMCompIODisabled = false;
                            m_bTCPCompIODisabled = false;
                        }
                        // Language and HUD options are gated on RTD_FILE_VERSION. Older files get
                        // English and a brightness and contrast of 128. The global language is
                        // updated to match in both cases.
                        if(iFileVer >= RTD_FILE_VERSION)
                        {
                            m_Language = (GarsaRex.Globalization.LANG)reader.ReadInt32();
                            GarsaRex.Globalization.Lang.Language = m_Language;
                            m_HUDOptions.Read(reader);
                        }
                        else
                        {
                            m_Language = GarsaRex.Globalization.LANG.ENGLISH;
                            GarsaRex.Globalization.Lang.Language = GarsaRex.Globalization.LANG.ENGLISH;
                            m_HUDOptions.brightness = 128;
                            m_HUDOptions.contrast = 128;

                        }
                        // For files below versions 20, 21, 22, 23 and 24, the fields of the
                        // matching blocks are absent and keep whatever values they held before
                        // loading.
                        if(iFileVer >= 20)
                        {
                            m_bFastBoot = reader.ReadBoolean();
                        }
                        if(iFileVer >= 21)
                        {
                            m_bVNCRunningOnTimer = reader.ReadBoolean();
                            ticks = reader.ReadInt64();
                            DateTime dtTemp = new DateTime(ticks);
                            m_VNCTimeout = dtTemp;
                            ticks = reader.ReadInt64();
                            dtTemp = new DateTime(ticks);
                            m_VNCActivationTime = dtTemp;
                            ticks = reader.ReadInt64();
                            dtTemp = new DateTime(ticks);
                            m_VNCLastClientCon = dtTemp;
                            ticks = reader.ReadInt64();
                            dtTemp = new DateTime(ticks);
                            m_VNCLastClientDiscon = dtTemp;
                            m_bHasAnyoneConnected = reader.ReadBoolean();
                            m_bHasAnyoneDisconnected = reader.ReadBoolean();

                            m_bSuppressWarning = reader.ReadBoolean();
                            m_bVNC_ON = reader.ReadBoolean();
                            m_VNCTimeSelected = reader.ReadInt32();
                            m_iVNCAcceptCutText = reader.ReadUInt32();
                            m_iVNCAcceptKeyEvents = reader.ReadUInt32();
                            m_iVNCAcceptPointerEvents = reader.ReadUInt32();
                            m_iVNCAlwaysShared = reader.ReadUInt32();
                            m_iVNCDisableLocalInputs = reader.ReadUInt32();
                            m_sVNCDisconnectAction = reader.ReadString();
                            m_iVNCDisconnectClients = reader.ReadUInt32();
                            m_sVNCHosts = reader.ReadString();
                            m_iVNCHTTPPortNumber = reader.ReadUInt32();
                            m_iVNCIdleTimeout = reader.ReadUInt32();
                            m_iVNCLocalHost = reader.ReadUInt32();
                            m_iVNCNeverShared = reader.ReadUInt32();
                            // Reads exactly 8 raw bytes, matching the unprefixed byte array that
                            // CfgToDisk writes.
                            m_iVNCPassword = reader.ReadBytes(8);
                            m_iVNCPollConsoleWindow = reader.ReadUInt32();
                            m_iVNCPortNumber = reader.ReadUInt32();
                            m_iVNCQueryConnect = reader.ReadUInt32();
                            m_iVNCQueryOnlyIfLoggedOn = reader.ReadUInt32();
                            m_iVNCRemovePattern = reader.ReadUInt32();
                            m_iVNCRemoveWallpaper = reader.ReadUInt32();
                            m_sVNCReverseSecurityTypes = reader.ReadString();
                            m_sVNCSecurityTypes = reader.ReadString();
                            m_iVNCSendCutText = reader.ReadUInt32();
                            m_iVNCUpdateMethod = reader.ReadUInt32();
                            m_nVNCProcessId = reader.ReadInt32();
                        }
                        if (iFileVer >= 22)
                        {
                            m_nTouchDelay = reader.ReadInt32();
                        }
                        if (iFileVer >= 23)
                        {
                            m_CDS5AccessLevel = (CDS5ACCESSLEVEL)((byte)reader.ReadInt32());
                            m_bRefrigPrevDisabled = reader.ReadBoolean();
                        }
                        if (iFileVer >= 24)
                        {
                            m_bNeedRefrigStop = reader.ReadBoolean();
                        }
                        // The per-system external AD converter flags exist only from
                        // CFG_FILE_VERSION, the version CfgToDisk currently writes.
                        if (iFileVer >= CFG_FILE_VERSION)
                        {
                            for (int cm = 0; cm < 4; cm++)
                                m_bEnableExternalADConverter[cm] = reader.ReadBoolean();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including a read past the end of a truncated file, restores
                // defaults and immediately rewrites both files from them.
                LoadDefaults(DISPLAY_DEFS.SCHAMBER);
                SaveConfig();
                bDefault = false;
            }
            return bDefault;
        }

        /// <summary>
        /// Works like InitConfigData for the run-time file pair. Missing files are created empty.
        /// If either file was new, run-time defaults are written to both; otherwise LoadRunTimeData
        /// reads them. Always returns true.
        /// </summary>
        private bool InitRunTimeData()
        {
            bool file1new = false;
            bool file2new = false;

            m_strRTDFile  = "RunTimeData.dat";
            m_strRTDFile2 = "RunTimeData2.dat";

            // If file(s) doesn't exist create them and set defaults
            if (File.Exists(m_strDataRoot + m_strRTDFile) == false)
            {
                FileStream fs = new FileStream(m_strDataRoot + m_strRTDFile, System.IO.FileMode.Create);
                fs.Close();

                file1new = true;
            }
            if (File.Exists(m_strDataRoot + m_strRTDFile2) == false)
            {
                FileStream fs = new FileStream(m_strDataRoot + m_strRTDFile2, System.IO.FileMode.Create);
                fs.Close();

                file2new = true;
            }

            if (file1new || file2new)
            {
                LoadRTDDefaults();
                // Passing false here means the new files record bFailed as true.
                SaveRunTimeData(false);
            }
            else
            {
                LoadRunTimeData();
            }
            return true;
        }

        /// <summary>
        /// Stamps the power-fail record with the current time and sets bFailed to the opposite of
        /// shuttingdown. Every save made during operation therefore records true, and only a save
        /// made while shutting down records false. Both files are written in turn under
        /// RunTimeDataFileLock.
        /// </summary>
        public bool SaveRunTimeData(bool shuttingdown)
        {
            lock (RunTimeDataFileLock)
            {
                m_PowerFail.time = System.DateTime.Now;
                m_PowerFail.bFailed = !shuttingdown;
                RTDToDisk(m_strRTDFile);
                RTDToDisk(m_strRTDFile2);
            }

            return true;
        }

        /// <summary>
        /// Uses the same marker scheme as CfgToDisk. It writes 0xA5 first, then RTD_FILE_VERSION
        /// and the fields, and finally resets the header to 0. The field order must match
        /// LoadRunTimeData.
        /// </summary>
        private bool RTDToDisk(string strFile)
        {
            bool retVal = true;
            const uint gRTD_GOOD = 0xA5;
            uint errorFlag = gRTD_GOOD;

            try
            {
                using (FileStream stream = new FileStream(m_strDataRoot + strFile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                {
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        writer.Seek(0, SeekOrigin.Begin);
                        writer.Write(errorFlag);
                        writer.Write(RTD_FILE_VERSION);
                        // The mode is narrowed to a byte and stored as an int.
                        writer.Write((int)((byte)m_Mode));
                        writer.Write(m_iMMTimeSpan);
                        // m_AttachedModule and m_CurrentConfig, both stored in this run-time data,
                        // are the values InitConfigData uses to choose the configuration file
                        // names.
                        writer.Write((int)m_AttachedModule);
                        writer.Write(m_bSingleStep);
                        writer.Write(m_bSingleStepHolding);
                        writer.Write(m_bUsingPrgParams);
                        writer.Write(m_CurrentConfig);
                        writer.Write(m_ProgramTime);
                        writer.Write(m_ProgramTimeLeft);
                        writer.Write(m_strActiveProgName);
                        writer.Write(m_strRunningProgName);
                        m_RTParams.Write(writer);
                        m_StopCode.Write(writer);
                        m_ManModeOptions.Write(writer);
                        m_PgmOptions.Write(writer);
                        m_CurInterval.Write(writer);
                        m_PowerFail.Write(writer);
                        m_DelayedStart.Write(writer);
                        int ii;
                        for(ii = 0; ii < 4; ii++)
                            m_ManModeParams[ii].Write(writer);
                        for(ii = 0; ii < 12; ii++)
                            writer.Write(m_bActChannels[ii]);
                        for(ii = 0; ii < 4; ii++)
                            writer.Write(m_hiStageRunTime[ii]);
                        for(ii = 0; ii < 4; ii++)
                            writer.Write(m_loStageRunTime[ii]);
                        for(ii = 0; ii < 4; ii++)
                            writer.Write(m_ChRunTimer[ii]);
                        for(ii = 0; ii < 8; ii++)
                            writer.Write(m_SrvMsgTimeLeft[ii]);
                        for (ii = 0; ii < 8; ii++)
                            writer.Write(m_ServiceRTMin[ii]);
                        for(ii = 0; ii < 16; ii++)
                            writer.Write(m_fMonitorChanData[ii]);
                        for (ii = 0; ii < 16; ii++)
                            m_PrgCtrlParams[ii].Write(writer);
                        for (ii = 0; ii < 4; ii++)
                            writer.Write(m_bProgActChans[ii]);
                        for (ii = 0; ii < 3; ii++)
                            writer.Write(m_nIOWatchDogTimeLeft[ii]);

                        m_ActivityLogSettings.Write(writer);
                        // Stores the whole seconds left in the current interval, measured from the
                        // moment of saving. The int cast truncates any fraction, and an interval
                        // already past its end gives a negative count. Example: an end time 90.7 s
                        // after now stores 90.
                        TimeSpan ts = m_CurInterval.endIntervalTime.Subtract(System.DateTime.Now);
                        writer.Write((int)ts.TotalSeconds);
                        writer.Write(m_bDCM);
                        writer.Write(m_ManModeOptions.rampRateProtect);

                        errorFlag = 0;
                        writer.Seek(0, SeekOrigin.Begin);
                        writer.Write(errorFlag);
                    }
                }
            }
            catch (Exception e)
            {
                // A failure is shown in a message box prefixed with the method name. If the header
                // was already written, it stays nonzero.
                MsgBox.Show("RTDToDisk: " + e.ToString());
            }

            return retVal;
        }

    }
}
