using System;
using ICSharpCode.SharpZipLib.Core;

namespace JalreRo
{
    // The project's own additions to SharpZipLib's FastZip, used by backup, restore and ship prep
    // (Config.SystemBackup, Config.SystemRestore, Config.ShipPrep_*). They sit in namespace JalreRo so that
    // Config's FastZip, FastZipEvents and FileSystemScanner are these and not the package's.

    public delegate void ProcessDirectoryDelegate(object sender, DirectoryEventArgs e);
    public delegate void ProcessFileDelegate(object sender, ScanEventArgs e);

    public class FastZipEvents : ICSharpCode.SharpZipLib.Zip.FastZipEvents
    {
        private ProcessDirectoryDelegate m_ProcessDirectory;
        private ProcessFileDelegate m_ProcessFile;

        public FastZipEvents()
        {
            base.ProcessDirectory += delegate(object sender, DirectoryEventArgs e)
            {
                ProcessDirectoryDelegate handler = m_ProcessDirectory;
                if (handler != null)
                    handler(sender, e);
            };
        }

        public new ProcessDirectoryDelegate ProcessDirectory
        {
            get { return m_ProcessDirectory; }
            set { m_ProcessDirectory = value; }
        }

        public new ProcessFileDelegate ProcessFile
        {
            get { return m_ProcessFile; }
            set
            {
                m_ProcessFile = value;
                base.ProcessFile = (value == null) ? null : new ProcessFileHandler(value);
            }
        }
    }

    public class FileSystemScanner : ICSharpCode.SharpZipLib.Core.FileSystemScanner
    {
        public FileSystemScanner(string fileFilter, string directoryFilter)
            : base(fileFilter, directoryFilter)
        {
        }

        // Scans like the package's scanner and returns the number of files that pass the filters,
        // i.e. the number of files a CreateZip with the same filters takes in.
        public new int Scan(string directory, bool recurse)
        {
            int count = 0;
            ProcessFileHandler counter = delegate(object sender, ScanEventArgs e) { ++count; };
            ProcessFile += counter;
            try
            {
                base.Scan(directory, recurse);
            }
            finally
            {
                ProcessFile -= counter;
            }
            return count;
        }
    }

    public class FastZip : ICSharpCode.SharpZipLib.Zip.FastZip
    {
        // A restore of factory defaults takes only the two configuration files (Config.dat, Config2.dat).
        private const string DefaultsFileFilter = "(^|/)Config2?[.]dat$";

        public FastZip(FastZipEvents events)
            : base(events)
        {
        }

        // Number of file entries of the archive whose name passes fileFilter ("" = all).
        public int GetNumEntries(string zipFileName, string fileFilter)
        {
            NameFilter filter = new NameFilter(fileFilter);
            int count = 0;
            using (ICSharpCode.SharpZipLib.Zip.ZipFile zipFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(zipFileName))
            {
                foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry entry in zipFile)
                {
                    if (entry.IsFile && filter.IsMatch(entry.Name))
                        ++count;
                }
            }
            return count;
        }

        // Extracts the archive into targetDirectory, overwriting what is there. With loadDefaults only the
        // configuration files are taken from it.
        public void ExtractZip(string zipFileName, string targetDirectory, string fileFilter, bool loadDefaults)
        {
            ExtractZip(zipFileName, targetDirectory, Overwrite.Always, null,
                       loadDefaults ? DefaultsFileFilter : fileFilter, null, RestoreDateTimeOnExtract);
        }

        // CreateZip, with customDates: only files last written on a day from startDate to endDate.
        public void CreateBackup(string zipFileName, string sourceDirectory, bool recurse, string fileFilter,
                                 string directoryFilter, bool customDates, DateTime startDate, DateTime endDate)
        {
            if (!customDates)
            {
                CreateZip(zipFileName, sourceDirectory, recurse, fileFilter, directoryFilter);
                return;
            }
            CreateZip(zipFileName, sourceDirectory, recurse,
                      new ExtendedPathFilter(fileFilter, startDate.Date, endDate.Date.AddDays(1).AddTicks(-1)),
                      new PathFilter(directoryFilter));
        }
    }
}
