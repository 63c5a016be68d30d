// Stands in for the Win32 / Windows CE structures SYSTEMTIME (GetLocalTime, SetLocalTime) and
// MEMORYSTATUS (GlobalMemoryStatus) that GlobalMethods passes to coredll/kernel32; laid out as the API has them.
using System.Runtime.InteropServices;

namespace GarsaRex
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MEMORYSTATUS
    {
        public int nLength;
        public uint nMemoryLoad;
        public uint nTotalPhys;
        public uint nAvailPhys;
        public uint nTotalPageFile;
        public uint nAvailPageFile;
        public uint nTotalVirtual;
        public uint nAvailVirtual;
    }
}
