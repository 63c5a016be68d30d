/*
 * The progress window of a backup or restore: the zip job (Config.SystemBackup/SystemRestore) hands
 * DirectoryProcessed and FileProcessed to FastZip, which calls them from the worker thread for each
 * folder and each file; every file moves the bar one step and is named in the text line.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;

namespace GarsaRex.Progress
{
	public interface IZipProgressCallback
	{
		void Begin(int minimum, int maximum);
		void End();
		void EndWithError(string caption, string msg);
		void DirectoryProcessed(object sender, DirectoryEventArgs e);
		void FileProcessed(object sender, ScanEventArgs e);
	}

	public class ZipProgressWindow : ProgressWindow, IZipProgressCallback
	{
		public ZipProgressWindow()
		{
		}

		public void DirectoryProcessed(object sender, DirectoryEventArgs e)
		{
			SetText(e.Name);
		}

		public void FileProcessed(object sender, ScanEventArgs e)
		{
			SetText(Path.GetFileName(e.Name));
			Increment(1);
		}
	}
}
