/*
 * Converts temperatures between Celsius and Fahrenheit for temperature-type channels and saves the
 * controller-module (CM) I/O configuration in a fixed binary layout. It also runs the
 * ship-preparation, backup and restore workflows. Ship prep runs its steps in order and reports
 * each through a progress callback; it stops with a localized error only when the full backup
 * fails. Backup and restore use SharpZipLib FastZip with a filter that leaves out .exe, .pdb,
 * .dll, .lib and .sys files. They carry the CM configuration in TempCMConfig.cfg, which
 * SaveCMConfigToFile writes before zipping and LoadCMConfigFromFile reads back after extraction.
 * The remaining members cover the I/O watchdog fail-safe, editing from hold, existence checks over
 * the channel and refrigeration settings, and lock-guarded computer-I/O buffers with a ten-entry
 * error log.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Threading;

using GarsaRex;
using GarsaRex.Globalization;
using GarsaRex.Progress;
using GarsaRex.Programming;
using GarsaRex.FileBrowser;
using GarsaRex.ComputerIO;


using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Core;

namespace JalreRo {
	public partial class Config {
        /// <summary>
        /// Converts only when the channel is a temperature, averaged temperature or dewpoint
        /// channel and the display scale is 'F' or bAlwaysConvert is set; otherwise the value comes
        /// back unchanged. With offset, 25 becomes 25*1.8+32 = 77. Without offset it becomes 45,
        /// which suits temperature differences and rates. The multiply is done in double and then
        /// cast back to float.
        /// </summary>
        public float CelToFar(float celTemp, byte channel, bool offset, bool bAlwaysConvert)
        {
            int offsetVal = offset ? 32 : 0;
            if (m_AIConfig[channel].nType == (int)CH_TYPE.TEMPERATURE ||
                m_AIConfig[channel].nType == (int)CH_TYPE.TEMP_AVG ||
                m_AIConfig[channel].nType == (int)CH_TYPE.RH_DEWPOINT)
            {
                if (m_chTempChar == 'F' || bAlwaysConvert)
                {
                    celTemp = (float)(celTemp * 1.8 + offsetVal);
                }
            }

            return celTemp;
        }
        public float FarToCel(float farTemp, byte channel)
        {
            // Assumes an absolute temperature, so the 32-degree offset is applied.
            return FarToCel(farTemp, channel, true);
        }
        public float FarToCel(float farTemp, byte channel, bool offset)
        {
            // Leaves bAlwaysConvert false, so these overloads convert only while the display scale
            // symbol is 'F'.
            return FarToCel(farTemp, channel, offset, false);
        }
        /// <summary>
        /// Reverses CelToFar under the same channel-type and scale checks. For example, 77 with
        /// offset gives (77-32)*0.5555556, about 25.0. A difference of 45 without offset gives 25.
        /// </summary>
        public float FarToCel(float farTemp, byte channel, bool offset, bool bAlwaysConvert)
        {
            int offsetVal = !offset ? 0 : 32;
            if (m_AIConfig[channel].nType == (int)CH_TYPE.TEMPERATURE ||
                m_AIConfig[channel].nType == (int)CH_TYPE.TEMP_AVG ||
                m_AIConfig[channel].nType == (int)CH_TYPE.RH_DEWPOINT)
            {
                if (m_chTempChar == 'F' || bAlwaysConvert)
                {
                    return 0.5555556f * (farTemp - offsetVal);
                }
            }
            return farTemp;
        }

        /// <summary>
        /// Indices above 3 return 0.0 instead of reading past the evapSuperheat array.
        /// </summary>
        private float GetDRCSuperheat(byte sys)
	    {
		    // System 5 is TANK_WATER which does not have a var in this struct
		    if( sys < 0 || sys > 3 )
		    {
			    return 0.0f;
		    }
            return m_DRC.evapSuperheat[sys];
	    }

        /// <summary>
        /// Stores the symbol that the conversion methods test. It then relabels the first 48
        /// analog-input configurations, but only where the units string is exactly \xB0 followed by
        /// C or F. Any other units string is left as it is.
        /// </summary>
        public void SetTempScaleSymbol(char symbol)
		{
			m_chTempChar = symbol;

			// Change all temp units
			for( int i = 0; i < 48; ++i )
			{
				string strUnits = m_AIConfig[ i ].units;

				if( strUnits == "\xB0" + "C" || strUnits == "\xB0" + "F" )
				{
					strUnits = "\xB0" + m_chTempChar;
					m_AIConfig[ i ].units = strUnits;
					m_AIConfig[ i ].nUnitsChar = symbol;
				}
			}
		}

        #region Save and Load CM Config
        /// <summary>
        /// Creates or overwrites DataPath+strFile with four sections in a fixed order: 4x40
        /// digital-output words, 4x8 signal types, 4x4 interleaved low/high signal limits, and 4
        /// digital-input CM bytes. LoadCMConfigFromFile reads the same order back as uint, byte,
        /// short pairs and byte, so both methods must change together. Any exception returns false,
        /// and the file may then be only partly written.
        /// </summary>
        public bool SaveCMConfigToFile(string strFile)
        {
		    bool bSuccess = true;
		    string path = DataPath + strFile;
            try
            {
			    using( FileStream writer = new FileStream(path,FileMode.Create,FileAccess.Write,FileShare.None) )
                {
				    using( BinaryWriter binWriter = new BinaryWriter(writer) )
				    {
					    for( int j = 0; j < 4; ++j )
					    {
						    for( int i = 0; i < 40; ++i )
						    {
							    binWriter.Write( m_nDigOutConfig[ j ][ i ] );
						    }
					    }

					    for( int j = 0; j < 4; ++j )
					    {
						    for( int i = 0; i < 8; ++i )
						    {
							    binWriter.Write( m_nSignalType[ j ][ i ] );
						    }
					    }

					    for( int j = 0; j < 4; ++j )
					    {
						    for( int i = 0; i < 4; ++i )
						    {
							    binWriter.Write( m_nSignalLow[ j ][ i ] );
							    binWriter.Write( m_nSignalHigh[ j ][ i ] );
						    }
					    }

					    for( int i = 0; i < 4; ++i )
					    {
						    binWriter.Write( m_DICMConfig[ i ] );
					    }
				    }
			    }
            }
            catch (Exception){
				bSuccess = false;
			}

		    return bSuccess;
        }

        /// <summary>
        /// Takes a complete path, unlike the save method, which adds DataPath. A short or
        /// unreadable file returns false, and any sections read before the failure keep their new
        /// values.
        /// </summary>
        public bool LoadCMConfigFromFile(string path)
        {
		    bool bSuccess = true;
		    try
		    {
			    // Create a reader that can read bytes from the FileStream.
			    using( FileStream reader = new FileStream(path,FileMode.Open,FileAccess.Read,FileShare.None) )
			    {
				    using( BinaryReader binReader = new BinaryReader(reader) )
				    {
					    for( int j = 0; j < 4; ++j )
					    {
						    for( int i = 0; i < 40; ++i )
						    {
							    m_nDigOutConfig[ j ][ i ] = binReader.ReadUInt32();
						    }
					    }
					    // Runs as soon as the digital-output words are loaded, so it sees the new
					    // words even if a later section fails to read.
					    FindAuxOutputs();

					    for( int j = 0; j < 4; ++j )
					    {
						    for( int i = 0; i < 8; ++i )
						    {
							    m_nSignalType[ j ][ i ] = binReader.ReadByte();
						    }
					    }

					    for( int j = 0; j < 4; ++j )
					    {
						    for( int i = 0; i < 4; ++i )
						    {
							    m_nSignalLow[ j ][ i ] = binReader.ReadInt16();
							    m_nSignalHigh[ j ][ i ] = binReader.ReadInt16();
						    }
					    }

					    for( int i = 0; i < 4; ++i )
					    {
						    m_DICMConfig[ i ] = binReader.ReadByte();
					    }
				    }
			    }
		    }
            catch (Exception)
	        {
			    bSuccess = false;
		    }

		    return bSuccess;
        }
        #endregion Save and Load CM Config

        #region Ship Prep
        /// <summary>
        /// Refuses to run while the serial number is zero, because the backup files and folders are
        /// named after the serial. The steps are: save config, zip Data to the local disk, copy the
        /// factory config, make the full backup, reset miscellaneous state, then delete user
        /// programs. Each step advances the major-step counter.
        /// </summary>
        public void PrepareToShip()
        {
		    IShipPrepProgressCallback cb = m_ShipPrepProgress;
		
		    if( m_nSerialNum == 0 )
		    {
                cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("SERIAL_NUMBER_IS_ZERO"));
			    return;
		    }
		
            try
            {
		        try
		        {
			        // Stamps the ship date and saves it. A failed save here is ignored so that
			        // ship prep still goes ahead.
			        m_ShipDate = DateTime.Now;
			        SaveConfig();
		        }
		        catch (Exception)
		        {
		        }
	
		        ShipPrep_SaveConfig(cb);
		        cb.IncrementMajorStep();

		        ShipPrep_FactoryConfig(cb);
		        saveFactoryParams();
		        cb.IncrementMajorStep();

		        // The backup is the only step whose result can abort ship prep.
		        SHIP_PREP_BACKUP_RESULT result = ShipPrep_Backup(cb);
		        if( result != SHIP_PREP_BACKUP_RESULT.NO_ERROR )
		        {
			        switch( result )
			        {
				        case SHIP_PREP_BACKUP_RESULT.FAILURE_REMOVE_SHARE:
					        cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("SHIP_FAILED_REMOVE_SHARE"));
					        break;
				        case SHIP_PREP_BACKUP_RESULT.FAILURE_NO_FLASHDRIVE_OR_NETWORK:
					        cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("SHIP_FAILED_FLASHDRIVE_NOT_FOUND"));
					        break;
				        case SHIP_PREP_BACKUP_RESULT.FAILURE_ADD_SHARE:
					        cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("SHIP_FAILED_ADD_SHARE"));
					        break;
				        case SHIP_PREP_BACKUP_RESULT.FAILURE_CREATE_BACKUP:
					        cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("SHIP_FAILED_CREATE_BACKUP"));
					        break;
				        case SHIP_PREP_BACKUP_RESULT.FAILIRE_CREATE_ZIP:
					        cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("SHIP_FAILED_CREATE_ZIP"));
					        break;
			        }

                    // Follows any specific message with a general failure message.
                    // FAILURE_EXCEPTION has no case above, so it gets only this general one.
                    cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("SHIP_PREP_FAILED"));
			        return;
		        }
		        cb.IncrementMajorStep();

		        ShipPrep_Misc(cb);
		        cb.IncrementMajorStep();

		        cb.Begin(0, 1);
		        ShipPrep_RemovePrograms(UserPath, cb);
		        cb.Increment(1);

                // Success is also reported through EndWithError, with the SHIP_PREP_COMPLETE text.
                cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("SHIP_PREP_COMPLETE"));
            }
            catch (ThreadAbortException e)
            {
                // When the thread is aborted, the ship date is reset to MinValue and saved on a
                // best-effort basis, so an interrupted prep does not leave a ship date recorded.
                // The runtime raises ThreadAbortException again when this block ends.
                m_ShipDate = DateTime.MinValue;
                try
                {
                    SaveConfig();
                }
                catch (Exception)
                {
                }
                GlobalMethods.LogException(DataPath, e, false);
                cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("ERROR"));
            }
        }

        /// <summary>
        /// Needs a "Hard Disk" directory relative to the current directory; without one it returns
        /// false before reporting any progress. The CM config is written first so that the zip
        /// picks it up. Serial 42 gives the name Hard Disk\000042.bak.
        /// </summary>
        private bool ShipPrep_SaveConfig(IShipPrepProgressCallback cb)
        {
		    if( !Directory.Exists( "Hard Disk" ) )
		    {
			    return false;
		    }
		
            SaveCMConfigToFile("TempCMConfig.cfg");
		
		    string strFileFilter = "-.*[.]exe|.*[.]pdb|.*[.]dll|.*[.]lib|.*[.]sys";
		    string strDirFilter = "Data";

		    FileSystemScanner fss = new FileSystemScanner(strFileFilter, strDirFilter);
		    // The scan counts files under DataPath to set the progress range. The zip itself
		    // starts at m_strRootDir, with the directory filter limiting it to Data.
		    int numFiles = fss.Scan(DataPath, true);
		    cb.Begin(0, numFiles);

		    FastZipEvents events = new FastZipEvents();
		    events.ProcessDirectory = new ProcessDirectoryDelegate( cb.DirectoryProcessed );
		    events.ProcessFile = new ProcessFileDelegate( cb.FileProcessed );
		
		    FastZip fz = new FastZip(events);
		    fz.CreateEmptyDirectories = true;
		
		    string strFullBackupName = String.Format("Hard Disk\\{0:D6}.bak", m_nSerialNum);
		    fz.CreateZip(strFullBackupName, m_strRootDir, true, strFileFilter, strDirFilter);
		
		    return true;
	    }

	    /// <summary>
	    /// Saves the config before copying it, so the factory copy holds the current state; the
	    /// copy overwrites any existing FactoryConfig.cfg. Progress is incremented whether the copy
	    /// succeeds or not.
	    /// </summary>
	    private bool ShipPrep_FactoryConfig(IShipPrepProgressCallback cb)
	    {
		    bool bSuccess = true;

		    cb.Begin(0, 1);
		    try
		    {
			    SaveConfig();
			    File.Copy(DataPath + m_strConfigFile, FactoryPath + "FactoryConfig.cfg", true);
		    }
		    catch
		    {
			    bSuccess = false;
		    }
    		
		    cb.Increment(1);

		    return bSuccess;
	    }

        /// <summary>
        /// Removes any existing mapping of the ship-prep share, then maps it again. If mapping
        /// fails, the backup falls back to the local Hard Disk directory. For serial 42 the target
        /// is &lt;root&gt;\8200 Data\000042\000042.bak. Each failure returns its own result code,
        /// and any other exception returns FAILURE_EXCEPTION.
        /// </summary>
        private SHIP_PREP_BACKUP_RESULT ShipPrep_Backup(IShipPrepProgressCallback cb)
        {
            try
            {
                string path = @"\Network\Prepare_To_Ship_Net_Share";
                bool bSet = true;

                if (Directory.Exists(path))
                {
                    try
                    {
                        if (Directory.Exists(@"\Network\Prepare_To_Ship_Net_Share"))
                        {
                            WNet.CancelConnection2(@"\Network\Prepare_To_Ship_Net_Share", WNet.CONNECT_UPDATE_PROFILE, true);
                        }
                    }
                    catch
                    {
                        return SHIP_PREP_BACKUP_RESULT.FAILURE_REMOVE_SHARE;
                    }
                }

                bSet = Explorer.AddNetShare(@"Prepare_To_Ship_Net_Share", @"\\filestore.example\TestDrive", "shipprep", "<PASSWORD>", false);

                if (bSet == false)
                {
                    path = "Hard Disk";
                    if (!Directory.Exists(path))
                    {
                        return SHIP_PREP_BACKUP_RESULT.FAILURE_NO_FLASHDRIVE_OR_NETWORK;
                    }
                    bSet = true;
                }

                // The format string starts with a backslash, so the subfolder path is valid under
                // either root.
                path = path + String.Format(@"\8200 Data\{0:D6}\", m_nSerialNum);
                if (!Directory.Exists(path))
                {
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch
                    {
                        // A failure to create the serial folder is reported as FAILURE_ADD_SHARE.
                        return SHIP_PREP_BACKUP_RESULT.FAILURE_ADD_SHARE;
                    }
                }

                path = path + String.Format("{0:D6}.bak", m_nSerialNum);
                string strFileFilter = "-.*[.]exe|.*[.]pdb|.*[.]dll|.*[.]lib|.*[.]sys";
                string strDirFilter = "";

                // Written before the scan, so the temporary CM file is both counted and archived.
                SaveCMConfigToFile("TempCMConfig.cfg");

                // Unlike a user backup, this one also includes the Factory folder.
                strDirFilter = "Data|Log Files|User|Activity|Factory";

                FileSystemScanner fss = new FileSystemScanner(strFileFilter, strDirFilter);
                // Counts with the same filters that the zip uses, so the progress range matches
                // the number of files archived.
                int numFiles = fss.Scan(m_strRootDir, true);
                cb.Begin(0, numFiles);

                FastZipEvents events = new FastZipEvents();
                events.ProcessDirectory = new ProcessDirectoryDelegate(cb.DirectoryProcessed);
                events.ProcessFile = new ProcessFileDelegate(cb.FileProcessed);

                FastZip fz;
                try
                {
                    fz = new FastZip(events);
                    fz.CreateEmptyDirectories = true;
                    fz.CreateZip(path, m_strRootDir, true, strFileFilter, strDirFilter);
                }
                catch
                {
                    return SHIP_PREP_BACKUP_RESULT.FAILIRE_CREATE_ZIP;
                }
                return SHIP_PREP_BACKUP_RESULT.NO_ERROR;
            }
            catch
            {
                return SHIP_PREP_BACKUP_RESULT.FAILURE_EXCEPTION;
            }
        }

        /// <summary>
        /// The progress range is the number of entries under \Network plus 9, and the nine
        /// increments after the share loop fill it: four channel resets, the alarm flag, the access
        /// level, run-time save, one spare and the config save. Exceptions while removing shares
        /// are swallowed, and the resets still run.
        /// </summary>
        private bool ShipPrep_Misc(IShipPrepProgressCallback cb)
        {
            // Deletes all network shares
            DirectoryInfo dirInfo = new DirectoryInfo(@"\Network");
            try
            {
                if (dirInfo.Exists)
                {
                    FileSystemInfo[] infos = dirInfo.GetFileSystemInfos();
                    if (infos != null)
                    {
                        cb.Begin(0, infos.Length + 9);

                        for (int i = 0; i < infos.Length; ++i)
                        {
                            WNet.CancelConnection2(infos[i].Name, WNet.CONNECT_UPDATE_PROFILE, true);
                            cb.Increment(1);
                        }
                    }
                    else
                    {
                        cb.Begin(0, 9);
                    }
                }
                else
                {
                    cb.Begin(0, 9);
                }
            }
            catch (Exception)
            {
            }
		
		    // For each of the four channels, clears the run-time minutes and the channel run timer
		    // and sets the thermal-alarm high limit to 30. The tick loop's SendThermAlarm flag is
		    // then raised.
		    for( int i = 0; i < 4; ++i )
		    {
			    m_RTMin[ i ] = 0;
			    m_ChRunTimer[ i ] = 0;
                m_TAConfig[i].highLimit = 30;
			    cb.Increment(1);
		    }
		    GarsaRex.Program.GetMainForm().m_TickLoop.SendThermAlarm = true;	
		    cb.Increment(1);
		
		    // CDS5 models keep a separate access level, which is set to OPERATOR; every other
		    // model has its main access level set to PROGRAMMER.
		    if( m_ChamberModel == CHAMBER_MODEL.CDS5 )
		    {
			    m_CDS5AccessLevel = CDS5ACCESSLEVEL.OPERATOR;
		    }
		    else
		    {
			    m_AccessLevel = ACCESSLEVEL.PROGRAMMER;
		    }
		    cb.Increment(1);

	
		    SaveRunTimeData(false);
		    cb.Increment(1);
		
		    // This bare increment keeps the total at nine.
		    cb.Increment(1);

            SaveConfig();
		    cb.Increment(1);
		
		    return true;
	    }

	    /// <summary>
	    /// Walks the tree depth-first and deletes files but leaves the directories in place. A
	    /// subdirectory named "Pre-programmed Tests" at any depth is skipped along with its
	    /// contents. Each recursive call has its own try, so an error is logged and stops only the
	    /// level where it happened. The method returns true in every case.
	    /// </summary>
	    private bool ShipPrep_RemovePrograms(string path, IShipPrepProgressCallback cb)
	    {	
		    if( !path.EndsWith("\\") )
			    path += "\\";
		
            DirectoryInfo dirInfo = new DirectoryInfo(path);
		    try
		    {
			    if( dirInfo.Exists )
			    {
    				FileSystemInfo[] infos = dirInfo.GetFileSystemInfos();
			        if( infos != null )
			        {
				        for( int i = 0; i < infos.Length; ++i )
				        {
					        if( infos[ i ] is DirectoryInfo )
					        {
						        DirectoryInfo info = (DirectoryInfo)infos[ i ];
						        if( info.Name != "Pre-programmed Tests" )
						        {
							        ShipPrep_RemovePrograms(info.FullName, cb);
						        }
					        }
					        else if( infos[ i ] is FileInfo )
					        {
						        FileInfo info = (FileInfo)infos[ i ];
						        File.Delete(info.FullName);
					        }
				        }
			        }
			    }
		    }
		    catch(System.UnauthorizedAccessException e)
		    {
			    GlobalMethods.LogException(e);
		    }
		    catch(Exception e)
		    {
			    GlobalMethods.LogException(e);
		    }
		    return true;
	    }

	    public System.DateTime GetShipDate()
	    {
		    // Building the value from ticks gives a DateTime whose Kind is Unspecified.
		    System.DateTime copy = new System.DateTime(m_ShipDate.Ticks);
		    return copy;
	    }
        #endregion Ship Prep

        #region Backup and Restore
        /// <summary>
        /// Expects its state argument to be a RestoreSettings object, so it can run as a thread or
        /// work-item callback. The progress range is the archive's entry count, or 2 when loading
        /// defaults. The access-level drop at the end runs even after a failed restore.
        /// </summary>
        public void SystemRestore(object status)
        {
            RestoreSettings settings = status as RestoreSettings;

		    try
		    {
			    FastZipEvents events = new FastZipEvents();
			    events.ProcessDirectory = new ProcessDirectoryDelegate( settings.callback.DirectoryProcessed );
			    events.ProcessFile = new ProcessFileDelegate( settings.callback.FileProcessed );
			
			    FastZip fz = new FastZip(events);
    			
			    int numEntries = fz.GetNumEntries(settings.m_strBackupFilePath, "");

			    if (settings.m_bLoadDefaults)
			    {
				    numEntries = 2;
			    }

			    settings.callback.Begin(0, numEntries);

			    fz.ExtractZip(settings.m_strBackupFilePath, m_strRootDir, "", settings.m_bLoadDefaults);

			    // Re-initializes run-time and config data after extraction, before the CM file is
			    // handled.
			    InitRunTimeData();
	            InitConfigData();

			    string path = DataPath + "TempCMConfig.cfg";
                // The temporary file is deleted only when it loads; a missing or short file stays
                // in place.
                if( LoadCMConfigFromFile(path) )
                {
				    GarsaRex.Program.GetMainForm().m_TickLoop.SendDigitalIn = true;
				    GarsaRex.Program.GetMainForm().m_TickLoop.SendDigitalOut = true;
				    GarsaRex.Program.GetMainForm().m_TickLoop.SendAnalogIn = true;
				    GarsaRex.Program.GetMainForm().m_TickLoop.SendAnalogOut = true;
                    // Raises all four send flags, then waits up to 50 x 100 ms = 5 s. The wait
                    // ends as soon as any one flag is cleared.
                    for (int i = 0; i < 50 && (GarsaRex.Program.GetMainForm().m_TickLoop.SendDigitalIn &&
                                               GarsaRex.Program.GetMainForm().m_TickLoop.SendDigitalOut && 
                                               GarsaRex.Program.GetMainForm().m_TickLoop.SendAnalogIn &&
                                               GarsaRex.Program.GetMainForm().m_TickLoop.SendAnalogOut); ++i)
				    {
					    Thread.Sleep(100);
				    }
                    File.Delete(path);
			    }

			    settings.callback.End();
                // When the config has humidity turned off, manual mode cannot keep humidity on.
                if (m_SPDConfig.humidity == false)
                {
                    m_ManModeOptions.humidity = false;
                }
		    }
		    catch(Exception exception)
		    {
                GlobalMethods.LogException(DataPath, exception);
                settings.callback.EndWithError("System Restore", "Error restoring backup file can not find " + settings.m_strBackupFilePath);
		    }

		    // After a restore of anything other than defaults, an access level at MANUFACTURING or
		    // above is lowered to CALIBRATION.
		    if( !settings.m_bLoadDefaults && m_AccessLevel >= ACCESSLEVEL.MANUFACTURING )
		    {
			    m_AccessLevel = ACCESSLEVEL.CALIBRATION;
		    }
	    }

        /// <summary>
        /// Expects a BackupSettings object as its state argument. It builds a '|'-separated
        /// directory filter from the selected categories. For example, config plus programs gives
        /// "Data|User". With no category selected, the filter stays empty.
        /// </summary>
        public void SystemBackup(object status)
        {
            BackupSettings settings = status as BackupSettings;
		    try
		    {
			    string strFileFilter = "-.*[.]exe|.*[.]pdb|.*[.]dll|.*[.]lib|.*[.]sys";
			    if( !NameFilter.IsValidFilterExpression( strFileFilter ) )
				    strFileFilter = "";

			    string strDirFilter = "";

			    if( settings.m_bBackupConfig )
			    {
				    // Written only when config is selected, because the file lives in Data and is
				    // only archived then.
				    SaveCMConfigToFile("TempCMConfig.cfg");
				    strDirFilter += "Data";
			    }

			    if (settings.m_bBackupDataLog)
				    strDirFilter += (strDirFilter.Length == 0) ? "Log Files" : "|Log Files";

			    if( settings.m_bBackupPrograms )
				    strDirFilter += (strDirFilter.Length == 0) ? "User" : "|User";

			    if (settings.m_bBackupActivity)
				    strDirFilter += (strDirFilter.Length == 0) ? "Activity" : "|Activity";

			    // A filter that fails validation is replaced by the empty string rather than
			    // stopping the backup.
			    if( !NameFilter.IsValidFilterExpression( strDirFilter ) )
				    strDirFilter = "";


			    FileSystemScanner fss = new FileSystemScanner(strFileFilter, strDirFilter);
			    int numFiles = fss.Scan(m_strRootDir, true);
			    settings.callback.Begin(0, numFiles);

			    FastZipEvents events = new FastZipEvents();
			    events.ProcessDirectory = new ProcessDirectoryDelegate( settings.callback.DirectoryProcessed );
			    events.ProcessFile = new ProcessFileDelegate( settings.callback.FileProcessed );
			
			    FastZip fz = new FastZip(events);
			    fz.CreateEmptyDirectories = true;

			    // The extension test ignores case, so "a.BAK" is kept as it is and "a" becomes
			    // "a.bak".
			    if (!settings.m_strBackupFilePath.ToLower().EndsWith(".bak"))
			    {
				    settings.m_strBackupFilePath += ".bak";
			    }

			    int index = settings.m_strBackupFilePath.LastIndexOfAny(new char[] { '\\', '/' });
			    string strDir = "";
			    // Without a separator, the whole path is treated as the target directory.
			    if (index != -1)
			    {
				    strDir = settings.m_strBackupFilePath.Substring(0, index);
			    }
			    else
			    {
				    strDir = settings.m_strBackupFilePath;
			    }

			    // Redirects a USB Disk target to Hard Disk and rebuilds the path; Substring(index)
			    // keeps the separator. For example, \USB Disk\b.bak becomes \Hard Disk\b.bak.
			    if (strDir.IndexOf("USB Disk") != -1)
			    {
				    string stemp = "";
				    stemp = strDir.Replace("USB Disk", "Hard Disk");
				    strDir = stemp;
				    settings.m_strBackupFilePath = strDir + settings.m_strBackupFilePath.Substring(index);
			    }

			    // Checked after the redirection, so it is the Hard Disk directory that must exist.
			    if (!Directory.Exists(strDir))
			    {
				    settings.callback.EndWithError("System Backup", "Invalid Path");
				    return;
			    }
    			
			    // Passes the custom-dates flag and the start and end dates along with the usual
			    // root and filters.
			    fz.CreateBackup(settings.m_strBackupFilePath, m_strRootDir, true, strFileFilter, strDirFilter, settings.m_bCustomDates, settings.m_StartDate, settings.m_EndDate);
			    
			    settings.callback.End();
		    }
		    catch (Exception exception)
		    {
                GlobalMethods.LogException(DataPath, exception, true);
                settings.callback.EndWithError("System Backup", "Error creating backup file!");
		    }
	    }
        #endregion

        #region Misc
        /// <summary>
        /// Always clears the watchdog counters. Only in the RP, HP, RM and HM run modes does it run
        /// failsafe.mzp from the user root in RM mode, or stop with STOPCODE.COMPUTERIO when that
        /// file is absent. In those modes the watchdog message is posted in both cases.
        /// </summary>
        public void DoIOFailSafe()
        {
            Array.Clear(m_nIOWatchDogTimeLeft, 0, m_nIOWatchDogTimeLeft.Length);

            if (m_Mode == RUNMODE.RP || m_Mode == RUNMODE.HP ||
                m_Mode == RUNMODE.RM || m_Mode == RUNMODE.HM)
            {
                string path = m_strUserRoot + "failsafe.mzp";
                if (File.Exists(path))
                {
                    m_strActiveProgName = path;
                    m_strRunningProgName = path;

                    string strTempName = m_strRunningProgName;
                    int index = strTempName.LastIndexOfAny(new char[] { '\\', '/' });
                    // With no separator, index is -1 and Substring(0) keeps the whole name.
                    strTempName = strTempName.Substring(index + 1);

                    m_strShortProgName = strTempName;

                    Run(RUNMODE.RM);
                    GarsaRex.Program.GetMainForm().PostMessage(MAINFORM_MSG.GOTO_MAIN, 0, 0);
                }
                else
                {
                    Stop(STOPCODE.COMPUTERIO);
                }
                GarsaRex.Program.GetMainForm().PostMessage(MAINFORM_MSG.SHOW_WDOG_MSG, 0, 0);
            }

	    }

        public void EnterEditFromHold()
        {
            m_bEditFromHold = true;
        }
        /// <summary>
        /// Rebases the current interval: setpoints become the new start values and the remaining
        /// time becomes the new duration. CalcIntervalRampRates runs after both are updated. A
        /// guaranteed-soak interval then jumps straight to its final setpoints.
        /// </summary>
        public void ExitEditFromHold()
        {
            for (byte i = 0; i < 4; ++i)
            {
                m_CurInterval.m_fInitVal[i] = GetSP(i);
            }
            m_CurInterval.m_nHours = m_CurInterval.m_nHoursLeft;
            m_CurInterval.m_nMinutes = m_CurInterval.m_nMinutesLeft;
            m_CurInterval.m_nSeconds = m_CurInterval.m_nSecondsLeft;
            CalcIntervalRampRates();

            if (m_CurInterval.m_bGSoak)
            {
                for (byte i = 0; i < 4; ++i)
                {
                    SetSP(i, m_CurInterval.m_fFinalVal[i]);
                }
            }

            m_bEditFromHold = false;
	    }
        /// <summary>
        /// A missing file returns false without logging anything. The file is opened for exclusive
        /// ReadWrite and read as 16 records in sequence. If a read fails partway, the error is
        /// logged, false is returned, and the records already read keep their new values.
        /// </summary>
        public bool LoadPrgCtrlParams(string path)
        {
            bool bSuccess = true;
            if (!File.Exists(path))
            {
                return false;
            }

            try
            {
                using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    file.Seek(0, SeekOrigin.Begin);

                    using (BinaryReader reader = new BinaryReader(file))
                    {
                        for (int i = 0; i < 16; ++i)
                        {
                            m_PrgCtrlParams[i].Read(reader);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GarsaRex.GlobalMethods.LogException(e);
                bSuccess = false;
            }

            return bSuccess;
	    }

        /// <summary>
        /// Looks at analog-input entries 12 through 27; any one with a nonzero type counts as a
        /// monitor channel.
        /// </summary>
        public bool MonitorChanExists()
        {
            bool bExists = false;
            for (int i = 0; i < 16; ++i)
            {
                if (m_AIConfig[i + 12].nType != 0)
                {
                    bExists = true;
                    break;
                }
            }
            return bExists;
        }

        /// <summary>
        /// A refrigeration system counts as present when its high-side or low-side setting is
        /// nonzero; NumRefrigSystems counts the same test across the four systems.
        /// </summary>
        public bool RefrigSystemExists()
        {
            bool bExists = false;
            for (int i = 0; i < 4; ++i)
            {
                if (m_RFConfig.hscpsr[i] != 0 || m_RFConfig.lscpsr[i] != 0)
                {
                    bExists = true;
                    break;
                }
            }
            return bExists;
        }

        public int NumRefrigSystems()
        {
            int count = 0;
            for (int i = 0; i < 4; ++i)
            {
                if (m_RFConfig.hscpsr[i] != 0 || m_RFConfig.lscpsr[i] != 0)
                {
                    ++count;
                }
            }
            return count;
        }

        /// <summary>
        /// Checks each CM that tbus marks present. A digital-output word with type 8 in bits 24-30
        /// is mapped to an event number from its highest set bit among bits 8-23. Bits 8-15 map to
        /// themselves, so they never fall below 5; bits 16-23 map to 1-8. For example, bit 17 gives
        /// event 2, which counts.
        /// </summary>
        public bool UserSystemEventExists(TBusCom tbus)
        {
            bool bExists = false;
            uint nType = 0;
            for (int j = 0; j < 4; ++j)
            {
                if (tbus.m_bCM[j])
                {
                    for (int i = 0; i < 40; ++i)
                    {
                        nType = (m_nDigOutConfig[j][i] >> 24) & 0x7F;
                        if (nType == 8)
                        {
                            uint nBits = m_nDigOutConfig[j][i] & 0xFFFF00;
                            int nEvent = 0;
                            int nBit = 0;
                            while (nBits != 1 && nBits != 0)
                            {
                                nBits >>= 1;
                                ++nBit;
                            }

                            if (nBit >= 8 && nBit <= 15)
                            {
                                nEvent = nBit;
                            }
                            else
                            {
                                nEvent = nBit - 15;
                            }

                            if (nEvent < 5)
                            {
                                bExists = true;
                                break;
                            }
                        }
                    }
                    if (bExists)
                    {
                        break;
                    }
                }
            }

            if (!bExists)
            {
                // Falls back to the eight PLC entries, checking both slots of each for type 4 with
                // a number below 5.
                for (byte i = 0; i < 8; ++i)
                {
                    if (GetPLCType(i, 0) == 4 && GetPLCNum(i, 0) < 5)
                    {
                        bExists = true;
                        break;
                    }
                    if (GetPLCType(i, 1) == 4 && GetPLCNum(i, 1) < 5)
                    {
                        bExists = true;
                        break;
                    }
                }
            }
            return bExists;
        }

        public bool IsAuxCoolEnabled()
        {
            return m_RFConfig.auxcoolOut != 0;
        }
        #endregion Misc

        #region Computer IO
        /// <summary>
        /// Each interface has its own lock object and buffer slot, indexed by the enum value, so
        /// the value must fall inside those arrays.
        /// </summary>
        public void SaveCIOInputBuffer(string buffer, COMM_INTERFACE comm_interface)
        {
            lock (InputBufferLock[(int)comm_interface])
            {
                m_strCIOInputBuffer[(int)comm_interface] = buffer;
            }
        }

        public void SaveCIOOutputBuffer(string buffer, COMM_INTERFACE comm_interface)
        {
            lock (OutputBufferLock[(int)comm_interface])
            {
                m_strCIOOutputBuffer[(int)comm_interface] = buffer;
            }
        }

        public string GetCIOInputBuffer(COMM_INTERFACE comm_interface)
        {
            string buffer = "";
            lock (InputBufferLock[(int)comm_interface])
            {
                buffer = m_strCIOInputBuffer[(int)comm_interface];
            }
            return buffer;
        }

        public string GetCIOOutputBuffer(COMM_INTERFACE comm_interface)
        {
            string buffer = "";
            lock (OutputBufferLock[(int)comm_interface])
            {
                buffer = m_strCIOOutputBuffer[(int)comm_interface];
            }
            return buffer;
        }

        /// <summary>
        /// Keeps only the last ten entries in memory, dropping the oldest at ten before adding the
        /// new one. It appends a line such as "[Month dd, yyyy HH:mm:ss] &lt;interface&gt; buffer
        /// (error)" to commlog.txt. When ticker is a multiple of 100 and the file is over 500000
        /// bytes, the file is deleted first. File errors are swallowed, but the in-memory entry is
        /// still kept.
        /// </summary>
        public void LogCIOError(COMM_INTERFACE comm_interface, string buffer, CIO_ERROR error)
        {
            CIOErrorLogEntry entry = new CIOErrorLogEntry();
            entry.comm_interface = comm_interface;
            entry.buffer = buffer;
            entry.error = error;
            entry.date_time = DateTime.Now;

            lock (CIOErrorLogLock)
            {
                if (m_CIOErrorLog.Count == 10)
                {
                    m_CIOErrorLog.RemoveAt(0);
                }
                m_CIOErrorLog.Add(entry);
            }
            // Set outside the lock; NewCIOErrors reads this flag and clears it.
            m_NewCIOErrors = true;

            string path = UserPath + "commlog.txt";
            try
            {
                FileInfo info = new FileInfo(path);
                if (ticker % 100 == 0 && info.Exists && info.Length > 500000)
                {
                    info.Delete();
                }

                StreamWriter writer;
                if (!info.Exists)
                {
                    writer = info.CreateText();
                }
                else
                {
                    writer = info.AppendText();
                }

                string line = entry.date_time.ToString("[MMMM dd, yyyy HH:mm:ss] ");
                line += String.Format("<{0}> {1} ({2})", entry.comm_interface.ToString(), entry.buffer, entry.error.ToString());
                try
                {
                    writer.WriteLine(line);
                }
                finally
                {
                    writer.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        public bool NewCIOErrors()
        {
            // Returns true once for each batch of errors logged since the last call.
            bool bNew = m_NewCIOErrors;
            m_NewCIOErrors = false;
            return bNew;
        }

        public int GetNumCIOErrors()
        {
            int count;
            lock (CIOErrorLogLock)
            {
                count = m_CIOErrorLog.Count;
            }
            return count;
        }

        public void ClearCIOErrors()
        {
            lock (CIOErrorLogLock)
            {
                m_CIOErrorLog.Clear();
            }
        }

        public CIOErrorLogEntry GetCIOError(int i)
        {
            CIOErrorLogEntry entry;
            lock (CIOErrorLogLock)
            {
                // Index 0 is the oldest entry still kept; valid indices run up to
                // GetNumCIOErrors() minus one.
                entry = m_CIOErrorLog[i];
            }
            return entry;
        }
        #endregion Computer IO

        public void DecrementProgramTimeLeft()
        {
            // Stops at zero rather than going negative.
            if (m_ProgramTimeLeft > 0)
            {
                m_ProgramTimeLeft--;
            }
        }

        /// <summary>
        /// These settings are stored as "disabled" flags, so each getter and setter inverts its
        /// value.
        /// </summary>
        public bool IsWebServerEnabled()
        {
            return !m_bWebServerDisabled;
        }

        public void EnableWebServer(bool enabled)
        {
            m_bWebServerDisabled = !enabled;
        }

        public bool IsCMCompIOEnabled()
        {
            return !m_bCMCompIODisabled;
        }

        public void EnableCMCompIO(bool enabled)
        {
            m_bCMCompIODisabled = !enabled;
        }

        public bool IsTCPCompIOEnabled()
        {
            return !m_bTCPCompIODisabled;
        }

        public void EnableTCPCompIO(bool enabled)
        {
            m_bTCPCompIODisabled = !enabled;
        }
    }
}
