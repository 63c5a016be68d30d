/*
 * Holds the controller's mapped-drive list and factory control parameters, and moves them between
 * memory and binary files under m_strDataRoot and m_strFactoryRoot. The mapped-drive file is laid
 * out as a UInt32 signature, the version, 26 MappedDrives records and the drive count, and the
 * writer and reader must keep that exact order. When loading fails, the code falls back to
 * LoadMappedDriveDefaults, which zeroes the count and writes the file again through
 * MappedDrivesToDisk. The class also counts mounted storage folders on WinCE, turns configuration
 * bit masks into 1-based channel numbers, and keeps per-aux live flags for indexes 0 to 7.
 */
using System;
using System.IO;
using GarsaRex;

namespace JalreRo
{
    public partial class Config
    {
        // ***************************************************
        // Public Methods
        // ***************************************************

        #region Public Fields And Properties

        public enum SHIP_PREP_BACKUP_RESULT
        {
            NO_ERROR = 0, // success
            FAILURE_NO_FLASHDRIVE_OR_NETWORK, // Failed, found no flasdrive or network drive
            FAILURE_REMOVE_SHARE, // Failed trying to remove share
            FAILURE_ADD_SHARE, // Failed trying to add full share (failure here is BAD, share should already exist)
            FAILURE_CREATE_BACKUP, // Failed to backup all files
            FAILIRE_CREATE_ZIP, // Failed to compress/zip backup
            FAILURE_EXCEPTION // some other exeption reached the top level.
        };


        public enum TOUCH_CAL_MESSAGE_STATUS
        {
            NO_MESSAGE = 0, // No message is currently active
            SHOW_MESSAGE = 1,                 // Message will pop up in next background poll thread update
            SHOWING_MESSAGE = 2,              // Message is currently displayed on the screen
            MESSAGE_OK = 3,                   // OK results after exiting message
            MESSAGE_CANCEL = 4,                // Cancel results after exiting message
        };

        /// <summary>
        /// Members count up from 0, so AIR_5CH is 4, AIR_8CH 5, REFRIG 6 and NONE 7; the four
        /// reserved entries hold those positions in place.
        /// </summary>
        public enum XdcrBoardID
        {
            RESERVED0,
            RESERVED1,
            RESERVED2,
            RESERVED3,

            //ECC specific ID values for targeting different XDCR layout
            AIR_5CH,             // 4
            AIR_8CH,             // 5
            REFRIG,              // 6
            NONE,
        }


        public static int XATSS_DELAY_TIME = 0x78; // 120 seconds Actual delay to perform xatss in xdcr
        public static int XATSS_TEMPOFFSET = 0x14; // The delay that a disable temp needs to recover by 5 deg C


        /// <summary>
        /// February is stored as 29, so each entry is the largest day count any year allows;
        /// nothing here adjusts for non-leap years.
        /// </summary>
        public static int[] m_DaysInMonth = new int[12] { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };  //Days of the year




        #endregion

        /// <summary>
        /// Returns true when at least one storage folder is present, counting Hard Disk, Hard Disk1
        /// to Hard Disk5, Floppy Drive and every subfolder of Network. The count only decides the
        /// bool and is not kept.
        /// </summary>
        public bool CheckForRemoteDrives()
        {
            bool boolRetVal = true;
            int iNumDrives = 0;


            // On any other platform the count stays at zero, so the method always returns false
            // there.
            if (GlobalMethods.IsWinCE())
            {

                //Find all drives that are mounted
                if (Directory.Exists("Hard Disk"))
                {
                    ++iNumDrives;
                }

                // The suffix is i + 1, so the loop probes Hard Disk1 through Hard Disk5 and never
                // the unnumbered Hard Disk checked above.
                string strSubFolder;
                //  Check First..if we get a bunch of drive names...
                for (int i = 0; i < 5; ++i)
                {
                    strSubFolder = string.Format("Hard Disk{0:D}", i + 1);
                    if (Directory.Exists(strSubFolder))
                    {
                        ++iNumDrives;
                    }
                }


                if (Directory.Exists("Floppy Drive"))
                    ++iNumDrives;

                // Each subfolder of Network counts as one drive. If listing it throws, the error
                // is logged and the drives already counted still decide the result.
                try
                {
                    //This is the one that grabs the named from the server....

                    DirectoryInfo directory = new DirectoryInfo(@"Network");
                    DirectoryInfo[] fileArray = directory.GetDirectories();
                    if (fileArray.Length > 0)
                    {
                        for (int i = 0; i < fileArray.Length; i++)
                        {
                            ++iNumDrives;
                        }
                    }
                }
                catch (Exception e)
                {
                    GlobalMethods.LogException(e);
                }

            }

            if (iNumDrives == 0)
                boolRetVal = false;

            return boolRetVal;
        }



        /// <summary>
        /// Writes the mapped-drive records over the start of the file, creating it if missing, in the order
        /// MappedDrivesFromDisk reads them.
        /// </summary>
        public bool MappedDrivesToDisk(string strFile)
        {
            // returns true if disk file is saved or false if skipped because disk save
            // was not needed
            bool retVal = true;
            UInt32 signature = 0xA5;


            try
            {

                // FileMode.OpenOrCreate creates the file when it does not exist yet.
                using (FileStream fs = new FileStream(m_strDataRoot + strFile, FileMode.OpenOrCreate,
                    FileAccess.ReadWrite, FileShare.None))
                {
                    using (BinaryWriter mappedDriveFile = new BinaryWriter(fs))
                    {

                        // Set the signature so we know it's a File
                        mappedDriveFile.Seek(0, SeekOrigin.Begin);
                        // 0xA5 goes to offset 0 before any record is written.
                        mappedDriveFile.Write(signature);
                        mappedDriveFile.Write(MAPPED_DRIVE_VERSION);

                        for (int i = 0; i < 26; i++)
                        {
                            // Empty slots get a fresh MappedDrives, so all 26 records are always
                            // written and the reader's fixed count of 26 still lines up.
                            if (null == m_userMappedDrives[i])
                            {
                                m_userMappedDrives[i] = new MappedDrives();
                            }
                            m_userMappedDrives[i].Write(mappedDriveFile);
                        }


                        mappedDriveFile.Write(m_nNumOfMappedDrives);

                        // Clear the signature so we now it has been written
                        signature = 0;
                        mappedDriveFile.Seek(0, SeekOrigin.Begin);
                        mappedDriveFile.Write(signature);
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalMethods.LogException(ex);
                retVal = false;
            }

            // retVal is false only when the write failed.
            return retVal;
        }


        /// <summary>
        /// Reads the layout that MappedDrivesToDisk writes, filling or creating each of the 26
        /// slots in place and then reading the count.
        /// </summary>
        public bool MappedDrivesFromDisk(string strFile)
        {
            // returns true if disk file is loaded or false if not loaded because not there.
            bool retVal = true;

            try
            {
                using (FileStream fs = new FileStream(m_strDataRoot + strFile, FileMode.Open,
                    FileAccess.ReadWrite, FileShare.None))
                {
                    using (BinaryReader mappedDriveFile = new BinaryReader(fs))
                    {
                        // These reads move past the header. Their values are not compared against
                        // anything here.
                        uint signature = mappedDriveFile.ReadUInt32();
                        int version = mappedDriveFile.ReadInt32();

                        for (int i = 0; i < 26; i++)
                        {
                            if (null == m_userMappedDrives[i])
                            {
                                m_userMappedDrives[i] = new MappedDrives();
                            }
                            m_userMappedDrives[i].Read(mappedDriveFile);
                        }

                        m_nNumOfMappedDrives = mappedDriveFile.ReadInt32();
                    }
                }
            }
            catch
            {
                // Set flag here to indicate it didn't load
                LoadMappedDriveDefaults();
                // Reached after any failure, such as a missing file or a short read. Slots read
                // before the error keep their new contents, because LoadMappedDriveDefaults resets
                // only the count.
                retVal = false;
            }

            return retVal;
        }



        /// <summary>
        /// Zeroes the drive count and saves to m_strMappedDriveFile. The 26 slots are written with
        /// whatever they currently hold.
        /// </summary>
        public bool LoadMappedDriveDefaults()
        {
            try
            {
                // set up Mounted Drives to CE mapped drive defaults
                m_nNumOfMappedDrives = 0;


                MappedDrivesToDisk(m_strMappedDriveFile);
                return true;

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Creates or truncates factory params.prm under m_strFactoryRoot and writes
        /// m_CtrlParamSetup entries in index order, each through its own Write. Returns false after
        /// logging any exception.
        /// </summary>
        public bool saveFactoryParams()
        {
            string fileName = "factory params.prm";                    // name of the file

            try
            {
                using (FileStream fs = new FileStream(m_strFactoryRoot + fileName, FileMode.Create,
                       FileAccess.ReadWrite, FileShare.None))
                {
                    using (BinaryWriter paramFile = new BinaryWriter(fs))
                    {

                        // The first 16 entries are written, starting at index 0.
                        for (int i = 0; i < 16; i++)
                        {
                            m_CtrlParamSetup[i].Write(paramFile);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                GlobalMethods.LogException(ex);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Finds the lowest set bit and returns a 1-based channel. It first searches the
        /// byte-swapped low 16 bits of config, and then the top
        /// byte of config_ex. If no bit is found it returns 1.
        /// </summary>
        public int GetChanNumEx(int config, int config_ex)
        {
            // The two low bytes swap places. For example, config 0x0400 gives bits 0x0004, bit 2
            // is the first one set, and the result is channel 3.
            int bits = ((config & 0xFF) << 8) | ((config & 0xFF00) >> 8);
            int chan = 0;

            while (((bits >> chan) & 0x1) != 1 && chan < 16)
            {
                ++chan;

            }

            if (chan < 16)
            {
                return chan + 1;
            }

            // chan now equals 16, so bit j of config_ex's top byte maps to
            // channel 16 + j + 1, up to a limit of 24.
            bits = (int)(config_ex & 0xFF000000) >> 24;
            while (((bits >> (chan - 16)) & 0x01) != 1 && chan < 24)
            {
                ++chan;
            }

            // Reaching 24 means nothing matched, and channel 1 is returned as the fallback.
            chan = chan < 24 ? chan + 1 : 1;

            return chan;
        }

        /// <summary>
        /// Indexes outside 0 to 7 are ignored silently and store nothing.
        /// </summary>
        public void SetLiveAuxActive(int aux, bool isOn)
        {
            if (aux < 0 || aux > 7)
                return;

            m_bLiveAuxActive[aux] = isOn;
        }

        public bool GetLiveAuxActive(int aux)
        {
            if (aux < 0 || aux > 7)
                return false;

            // The stored flag is reported only for an enabled aux, so a disabled aux reads false
            // whatever was set.
            if (!IsAuxEnabled((byte)aux))
                return false;

            return m_bLiveAuxActive[aux];
        }

    }
}
