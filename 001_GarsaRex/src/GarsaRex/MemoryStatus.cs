/*
 * Reports the total and available size, in kilobytes, of a storage volume on Windows CE by calling
 * GetDiskFreeSpaceEx from coredll.dll. The two constants are root paths that can be passed as
 * storagePath.
 */
using System;
using System.Runtime.InteropServices; // P/Invoke
using System.Windows.Forms;
using GarsaRex;
using System.Reflection;                    // Assembly

namespace GarsaRex
{
    public class MemoryStatus
    {
        public const string STORAGE_INTERNAL = @"\";
        public const string STORAGE_CARD = @"\storage card\";

        [DllImport("coredll.dll")]
        public static extern bool GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailableToCaller, out ulong lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);

        public MemoryStatus()
        {
        }


        public static void GetStorageInfo(string storagePath, out int totalKBytes, out int availKBytes)
        {
            // Both values stay -1 when the system is not Windows CE or the native call fails.
            totalKBytes = -1;
            availKBytes = -1;

            if(GlobalMethods.IsWinCE())
            {
                ulong i1,i2,i3;
                // i3 receives the bytes free to the caller and i2 the total bytes. i1, the total
                // free bytes, is not used.
                bool ret = GetDiskFreeSpaceEx(storagePath,out i3, out i2, out i1);
                if(ret)
                {
                    // Bytes are divided by 1024 using integer division. For example, 5,000,000
                    // bytes gives 4882 KB.
                    totalKBytes = Convert.ToInt32((i2/1024));
                    availKBytes = (int)(i3/1024);
                }
            }
        }
    }
}
