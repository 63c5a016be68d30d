// Stands in for the Windows CE GDI printing calls GraphMode.Print uses (coredll CreateDC with a printer
// driver on LPT1/LPT2, EnumDisplayDevices, StartDoc/StartPage/EndPage/EndDoc, DeleteDC) and their structures.
// This machine has no printer port driver, so no display device is listed and CreateDC gives no DC
// (IntPtr.Zero); the document calls then have nothing to do.
using System;
using System.Runtime.InteropServices;

namespace GarsaRex
{
    public static class Printing
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DEVMODE
        {
            public short dmSize;
            public short dmOrientation;
            public short dmPaperSize;
            public short dmPrintQuality;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DISPLAY_DEVICE
        {
            public int cb;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceString;
            public int StateFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceKey;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DOCINFO
        {
            public int cbSize;
        }

        public static bool EnumDisplayDevices(string device, uint devNum, ref DISPLAY_DEVICE displayDevice, uint flags)
        {
            return false;
        }

        public static IntPtr CreateDC(string driver, string device, string output, ref DEVMODE initData)
        {
            return IntPtr.Zero;
        }

        public static int StartDoc(IntPtr hdc, ref DOCINFO docInfo)
        {
            return 0;
        }

        public static int StartPage(IntPtr hdc)
        {
            return 0;
        }

        public static int EndPage(IntPtr hdc)
        {
            return 0;
        }

        public static int EndDoc(IntPtr hdc)
        {
            return 0;
        }

        public static bool DeleteDC(IntPtr hdc)
        {
            return false;
        }
    }
}
