/*
 * Runs as a small topmost progress window that installs an 8200+ software or image update from an
 * update folder and then restarts the controller program. The command line picks the mode: an
 * update path, process id and program path for an update started by the running program, BOOTUP to
 * check the hard-disk update folders at startup, or nothing to just exit. The work runs once, on
 * the first timer tick after the form loads, on the UI thread, so status changes force their own
 * repaint. A software update copies the update into a TempUpdate folder, runs optional PreCopy and
 * PostCopy scripts around copying that folder over the install folder, sets a registry flag and
 * restarts the program. Caught failures go through errorUpdating, which shows a message once,
 * removes the temp folder and starts the program in the startup folder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;

namespace MZUpdater
{
	/// <summary>
	/// Its fields carry the command-line values from the constructor to the timer handler and the
	/// copy methods.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar ProgBar;
		private System.Windows.Forms.Label lblProgress;		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer tmr_Update;

		/// <summary>
		/// Id of the running program; the timer handler kills it before copying over its files.
		/// </summary>
		private int m_iGarsaRexPID;
		private string m_strUpdatePath="";
		/// <summary>
		/// Program to restart when done; its folder is the install target for software updates.
		/// </summary>
		private string m_strGarsaRexPath="";
		/// <summary>
		/// Set by the update methods and read by errorUpdating, so a failed run removes its partial
		/// temp copy.
		/// </summary>
		private string m_strTempFolderLocation="";
		private bool m_bBootup;
		private bool m_bNoArguments;

		/// <summary>
		/// Set by the first errorUpdating call, so the message and restart happen once even when
		/// several failing steps each report.
		/// </summary>
		private bool closing;
	

		public MainForm(string[] args)
		{		
			InitializeComponent();

			UpdateStatus("");
			// No arguments: only the flag is set, and the timer handler closes the form on its
			// first tick.
			if(args.Length == 0)
			{
				m_bNoArguments = true;
				return;
			}
			
			// Arguments are read in order as update folder, process id and program path; any
			// further arguments are ignored.
			if(args.Length >= 3)
			{			
				try
				{
					m_strUpdatePath = args[0];
					m_iGarsaRexPID = Int32.Parse(args[1]);
					m_strGarsaRexPath = args[2];
				}
				catch(Exception)
				{
					errorUpdating();
					Close();
				}	
			}
			else if(args.Length == 1)
			{
				// Compared in upper case, so bootup or Bootup also match.
				if(args[0].ToUpper() == "BOOTUP")
				{
					m_bBootup = true;
					m_strGarsaRexPath = StartupProgramPath();
				}
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.ProgBar = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.tmr_Update = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // ProgBar
            // 
            this.ProgBar.Location = new System.Drawing.Point(20, 41);
            this.ProgBar.Name = "ProgBar";
            this.ProgBar.Size = new System.Drawing.Size(416, 20);
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(20, 18);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(416, 20);
            this.lblProgress.Text = "Copying 8200.exe...";
            // 
            // tmr_Update
            // 
            this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(458, 92);
            this.ControlBox = false;
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.ProgBar);
            this.Location = new System.Drawing.Point(170, 160);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "Update Utility";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
        }


		private void OnLoad(object sender, System.EventArgs e)
		{					
			// The work runs on the timer's first tick, after the form has loaded, rather than in
			// the constructor.
			tmr_Update.Enabled = true;		
		}		

		private void UpdateStatus(string str)
		{
			lblProgress.Text = str;
			// Invalidate plus Update repaints the label at once; the work runs on the UI thread
			// without returning to the message loop between steps, so a Text change alone would
			// not show.
			lblProgress.Invalidate();
			lblProgress.Update();
			if(Environment.OSVersion.Platform == PlatformID.Unix && !IsDisposed)	//Mono sends its painting to X only when it reads its queue
				Application.DoEvents();
		}
		
		private void OnTimer_Update(object sender, System.EventArgs e)
		{
			// Disabled first so the handler runs only once; UpdateStatus may pump messages through
			// DoEvents, which could otherwise deliver another tick in the middle of an update.
			tmr_Update.Enabled = false;
			Process p = null;
			try
			{	
				//if program was started without args then close the app
				if(m_bNoArguments)	
				{
					tmr_Update.Enabled = false;
					Close();
				}
				else if(m_bBootup == false)									
				{
					try
					{
						// GetProcessById throws ArgumentException when no process has that id.
						p = Process.GetProcessById(m_iGarsaRexPID);	
					}
					catch(ArgumentException)
					{
						UpdateStatus("Couldn't find a running copy of 8200+.exe");
						System.Threading.Thread.Sleep(2000);
						Close();
						return;
					}
					
					if(p!=null)
					{
						UpdateStatus("Shutting down 8200+ software...");
						p.Kill();
						
						// Waits at most 5 seconds for the killed process to exit before its files
						// are overwritten.
						p.WaitForExit(5000);
						// The update folder's path picks the kind of update; "8200+ Image Update"
						// does not contain "8200+ Update", so image updates reach the second
						// branch, and a path matching neither runs no update.
						if((m_strUpdatePath.IndexOf("8200+ Update") != -1) || (m_strUpdatePath.IndexOf("8200PLUS") != -1))
						{
							UpdateSoftware();
						}					
						else if(m_strUpdatePath.IndexOf("8200+ Image Update") != -1)
						{
							UpdateImage();
						}	
			
						
						
					} //if(p!=null)
				}
				else
				{
					string foundUpdatePath = "";
					// Bootup with no installed program: its folder is created and the first update
					// folder found is installed.
					if(!File.Exists(m_strGarsaRexPath))
					{
						try
						{
							Directory.CreateDirectory(Path.GetDirectoryName(m_strGarsaRexPath));
						}
						catch(Exception)
						{
							errorUpdating();
							Close();
						}

						UpdateExists(ref m_strUpdatePath);
						UpdateSoftware();
					}
					else if(UpdateExists(ref foundUpdatePath) == true)
					{
						m_strUpdatePath = foundUpdatePath;
						UpdateSoftware();
					}
					else
					{
						Process.Start(m_strGarsaRexPath, "");
						Close();
					}
				}
			}
			catch(Exception)
			{
				errorUpdating();
				Close();
			}						
		}

		/// <summary>
		/// Checks Hard Disk\8200+ Update, then Hard Disk1 through Hard Disk10, 11 folders in all,
		/// and returns true for the first that has any entry, storing its path; path is left
		/// unchanged when none is found.
		/// </summary>
		private bool UpdateExists(ref string path)
		{
			bool bUpdateExists = false;
			for(int i=0; i < 11; i++)
			{
				string updateFolder;
				if(i==0)
				{
					updateFolder = OSPath("Hard Disk\\8200+ Update");
				}
				else
				{
					updateFolder = OSPath(string.Format("Hard Disk{0:D}\\8200+ Update", i));
				}

				DirectoryInfo di = new DirectoryInfo(updateFolder);
				if(di.Exists)
				{					
					FileSystemInfo[] fsInfos;

					fsInfos = di.GetFileSystemInfos();
					if(fsInfos.Length > 0)
					{
						path = updateFolder;
						bUpdateExists = true;
						break;
					}					
				}											
			}

			return bUpdateExists;
		}

		private void UpdateSoftware()
		{	
			UpdateStatus("Updating 8200+ Software");
			
			// Each file is copied twice, update to temp and temp to install folder, so 5 files
			// give a Maximum of 10; every increment is capped, and the end sets Value to Maximum.
			int numUpdateFiles = 2 * GetNumUpdateFiles(m_strUpdatePath);
			
			ProgBar.Minimum = 0;
			ProgBar.Maximum = numUpdateFiles;
			ProgBar.Value   = 0;
						
			// The temp folder sits beside the program: \Storage Card\Startup\8200+.exe gives
			// \Storage Card\Startup\TempUpdate\.
			m_strTempFolderLocation = Path.GetDirectoryName(m_strGarsaRexPath) + OSPath("\\TempUpdate\\");
			Directory.CreateDirectory(m_strTempFolderLocation);	
			CopyDirectory(m_strUpdatePath, m_strTempFolderLocation, true, true);
			
			// PreCopy runs once the update is staged but before the install folder is overwritten;
			// PostCopy runs after that copy.
			PreCopy();
			CopyDirectory(m_strTempFolderLocation, Path.GetDirectoryName(m_strGarsaRexPath)+Path.DirectorySeparatorChar, true, false);
			PostCopy();		
				
			Directory.Delete(m_strTempFolderLocation, true);	

			try
			{
				// A failure to set this flag aborts the run after the files have already been
				// copied.
				Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Zalverel\\8200+", "UpdatedSoftware", 1, RegistryValueKind.DWord);
			}
			catch(Exception)
			{
				errorUpdating();
				Close();
				return;
			}		
			
			ProgBar.Value = ProgBar.Maximum;
			
			UpdateStatus("Update Complete!");
			System.Threading.Thread.Sleep(2000);
			Process.Start(m_strGarsaRexPath, "");
			Close();			
		}

		private void UpdateImage()
		{	
			// A fixed maximum of 3 rather than a file count; each copied file adds one until the
			// cap.
			int totalLength = 3;
			
			ProgBar.Minimum = 0;
			ProgBar.Maximum = totalLength;
			ProgBar.Value   = 0;			
						
			m_strTempFolderLocation = OSPath("Storage Card\\TempUpdate\\");
			Directory.CreateDirectory(m_strTempFolderLocation);
			CopyDirectory(m_strUpdatePath, m_strTempFolderLocation, true, true);
			CopyDirectory(m_strTempFolderLocation, OSPath("Storage Card\\"), true, false);
			Directory.Delete(m_strTempFolderLocation, true);	
			
			ProgBar.Value = ProgBar.Maximum;
			
			UpdateStatus("8200+ Image Update Complete! Restart your controller now");
			System.Threading.Thread.Sleep(2000);
			Process.Start(m_strGarsaRexPath, "");
			Close();			
		}
		
		private void PreCopy()
		{			
			// Read from the update folder itself, not the temp copy, because CopyDirectory skips
			// the Support Files folder.
			string strPath = Path.Combine(m_strUpdatePath, OSPath("Support Files\\PreCopy.cmd"));
			if(File.Exists(strPath))
			{
				UpdateStatus("Executing PreCopy.cmd...");
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo.FileName = strPath;
				if(Environment.OSVersion.Platform == PlatformID.Unix)	//no cmd.exe here: this OS's shell runs the .cmd
					p.StartInfo = new ProcessStartInfo("sh", "\"" + strPath + "\"");
				p.Start();
				// Blocks until the script ends, so its changes land before the copy starts.
				p.WaitForExit();
			}

			// Counts as one step whether or not the script exists; the cap keeps Value in range.
			if(ProgBar.Value < ProgBar.Maximum)
					ProgBar.Value += 1;
		}

		private void PostCopy()
		{			
			string strPath = Path.Combine(m_strUpdatePath, OSPath("Support Files\\PostCopy.cmd"));
			if(File.Exists(strPath))
			{
				UpdateStatus("Executing PostCopy.cmd...");
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				p.StartInfo.FileName = strPath;
				if(Environment.OSVersion.Platform == PlatformID.Unix)	//no cmd.exe here: this OS's shell runs the .cmd
					p.StartInfo = new ProcessStartInfo("sh", "\"" + strPath + "\"");
				p.Start();
				p.WaitForExit();
			}

			if(ProgBar.Value < ProgBar.Maximum)
				ProgBar.Value += 1;
		}



		/// <summary>
		/// Counts files recursively; a folder adds only the files inside it, a missing path gives
		/// 0, and an error is reported through errorUpdating and also returns 0.
		/// </summary>
		private int GetNumUpdateFiles(string path)
		{			
			int updateLength = 0;
			try
			{
				DirectoryInfo di = new DirectoryInfo(path);
				
				if(di.Exists)
				{					
					FileSystemInfo[] fsInfos;

					fsInfos = di.GetFileSystemInfos();					
					for(int i=0; i < fsInfos.Length; i++)
					{
						if(fsInfos[i] is DirectoryInfo)
						{
							//dig deeper for files	
							DirectoryInfo di2 = (DirectoryInfo)fsInfos[i];
							updateLength += GetNumUpdateFiles(di2.FullName);
						}
						else if(fsInfos[i] is FileInfo)
						{
							updateLength++;
						}
					} // END FOR
				} // END IF					
			}
			catch(Exception)
			{
				errorUpdating();
				Close();
				return 0;
			}
			return updateLength;
		}


		/// <summary>
		/// Copies source into dest recursively; tempCopy only changes the status text, and source
		/// is cut to a path relative to the update root so each file can be compared with the same
		/// file under Storage Card\Startup.
		/// </summary>
		private void CopyDirectory(string source, string dest, bool bRoot, bool tempCopy)
		{			
			bool bUpdatedFolder = false;

			string storageCardStartupFolder = OSPath("Storage Card\\Startup");
			DirectoryInfo di = new DirectoryInfo(source);
			if(di.Exists)
			{					
				FileSystemInfo[] fsInfos;

				fsInfos = di.GetFileSystemInfos();
				if(bRoot)
				{
					//we are at the base path:
					//	"Hard Disk\8200+ Update" 					
					source = "";																			
				}				
				else
				{
					//we have 2 possible startup positions
					int indexOf8200PlusUpdate = source.IndexOf(OSPath("Current Release\\8200+ Update\\"));													
					
					if(source.IndexOf("Hard Disk") != -1)
					{
						//We are at the base path with a slightly different structure:
						//	"Hard Disk6\8200+ Update"
						source = source.Substring(24);				
					}
					else if(indexOf8200PlusUpdate != -1)
					{
						//We are at the base path with an alternate structure:
						//	"Current Release\8200+ Update"
						source = source.Substring(indexOf8200PlusUpdate + 29);	
						// Files from this structure get the 4 hour offset when times are compared
						// below; the flag is local, so each subfolder decides again.
						bUpdatedFolder = true;
					}
									
				}

				for(int i=0; i < fsInfos.Length; i++)
				{
					if(fsInfos[i] is DirectoryInfo)
					{
						DirectoryInfo di2 = (DirectoryInfo)fsInfos[i];
						//ignore these folders
						if((di2.FullName.IndexOf(OSPath("8200+ Update\\Data")) == -1) &&
							(di2.FullName.IndexOf(OSPath("8200+ Update\\Support Files")) == -1))						
						{										
							// dest always ends in a separator, so names are appended directly.
							if(!Directory.Exists(dest + di2.Name))
							{
								Directory.CreateDirectory(dest + di2.Name);
							}
							
							CopyDirectory(di2.FullName, dest + di2.Name + Path.DirectorySeparatorChar, false, tempCopy);													
						}				
					}
					else if(fsInfos[i] is FileInfo)
					{
						FileInfo fi2 = (FileInfo)fsInfos[i];
						if(!tempCopy)
						{																												
							UpdateStatus(string.Format("Updating {0:S}...", fi2.Name));							
						}
						else
						{												
							UpdateStatus(string.Format("Copying {0:S}...", fi2.Name));							
						}
						try
						{
							//remove read only attributes if set
							if((fi2.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
							{
								// Only reached when the bit is set, so subtracting it clears just
								// that flag.
								fi2.Attributes -= FileAttributes.ReadOnly;
							}

							bool bCopied = false;
							int copyAttempts = 0;
							// copyAttempts++ < 10 allows 10 attempts; only
							// UnauthorizedAccessException is retried, with no delay, and other
							// exceptions reach the outer catch.
							while(!bCopied && (copyAttempts++ < 10))
							{
								try
								{
									if(File.Exists(storageCardStartupFolder + Path.DirectorySeparatorChar + source + Path.DirectorySeparatorChar + fi2.Name))
									{
										FileInfo fi1 = new FileInfo(storageCardStartupFolder + Path.DirectorySeparatorChar + source + Path.DirectorySeparatorChar + fi2.Name);												
										DateTime temp;
										if(bUpdatedFolder)
										{
											//DateTime has no offset. Offset the update files by 4hrs...
											temp = fi2.LastWriteTime.AddHours(4);
										}
										else
										{										
											temp = fi2.LastWriteTime;
										}
										
										// A startup copy with the same write time counts as
										// current and is not copied, yet still counts as copied.
										if(temp == fi1.LastWriteTime)
										{
											bCopied=true;
										}											
									}

									if(!bCopied)
									{
										File.Copy(fi2.FullName, dest + fi2.Name, true);
										bCopied = true;
									}
								}
								catch(UnauthorizedAccessException)
								{
									bCopied = false;
								}
							}
							
							//soft locking scheme
							if(!bCopied)
							{
								UpdateStatus(lblProgress.Text + "   Sharing Violation");
								errorUpdating();
								Close();								
								// break leaves only this folder's loop; the calling level
								// continues with its own remaining entries.
								break;
							}

						}
						catch(Exception)
						{
							errorUpdating();
							Close();	
							break;
						}

						// One step for each file handled, whether copied or skipped as current.
						if(ProgBar.Value < ProgBar.Maximum)
							ProgBar.Value += 1;
					}
				}
			}
		}

		private void OnClick_OK( object sender, System.EventArgs e )
		{
			
		}

		//paths are written with '\' as on the device; give them this OS's separator
		private static string OSPath(string path)
		{
			// For example Support Files\PreCopy.cmd becomes Support Files/PreCopy.cmd on Unix and
			// is unchanged on Windows.
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}

		//the controller in the device's startup folder; on this OS the device's folders lie in the folder the updater runs in
		private static string StartupProgramPath()
		{
			string path = "\\Storage Card\\Startup\\8200+.exe";
			// On Unix the leading separators are trimmed, so Storage Card/Startup/8200+.exe is
			// resolved against the current directory.
			return (Environment.OSVersion.Platform == PlatformID.Unix) ? OSPath(path.TrimStart('\\')) : path;
		}

		private void errorUpdating()
		{
			// Only the first call acts; later errors in the same run do nothing.
			if(!closing)
			{
				closing = true;
				MessageBox.Show("An error has occured while updating.\nThe previous 8200+ version will now launch.\nEnter the update password to update again.");
				tmr_Update.Enabled = false;
				try
				{
					if(Directory.Exists(m_strTempFolderLocation))
					{
						// Deletion errors are ignored so the restart below still happens.
						Directory.Delete(m_strTempFolderLocation, true);
					}
				}
				catch
				{

				}

				// Always restarts the startup-folder program, not the path given on the command
				// line.
				m_strGarsaRexPath = StartupProgramPath();
				
				Process.Start(m_strGarsaRexPath, "");
				Close();
			}
		}
	}
}
