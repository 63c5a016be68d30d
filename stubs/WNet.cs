// Stands in for the Windows CE network-share API (coredll WNetAddConnection3, WNetCancelConnection2,
// WNetOpenEnum, WNetEnumResource, WNetCloseEnum) with NETRESOURCE and its enums.
// On this machine a share is a folder: connecting makes NetworkRoot/<local name> a symbolic link to the
// remote folder (the remote name must name a folder reachable here), so the files of the share are
// reachable under the local name; cancelling removes the link. There is no network neighbourhood to
// browse here, so an enumeration reports ERROR_NO_NETWORK.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace GarsaRex
{
    public enum ErrorCodes
    {
        NO_ERROR = 0,
        ERROR_ACCESS_DENIED = 5,
        ERROR_BAD_NET_NAME = 67,
        ERROR_ALREADY_ASSIGNED = 85,
        ERROR_NO_MORE_ITEMS = 259,
        ERROR_NO_NETWORK = 1222,
        ERROR_NOT_CONNECTED = 2250
    }

    public enum ResourceScope
    {
        RESOURCE_GLOBALNET = 2
    }

    public enum ResourceType
    {
        RESOURCETYPE_ANY = 0,
        RESOURCETYPE_DISK = 1,
        RESOURCETYPE_PRINT = 2
    }

    public enum ResourceDisplayType
    {
        RESOURCEDISPLAYTYPE_DOMAIN = 1,
        RESOURCEDISPLAYTYPE_SERVER = 2,
        RESOURCEDISPLAYTYPE_SHARE = 3,
        RESOURCEDISPLAYTYPE_NETWORK = 6
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class NETRESOURCE
    {
        public ResourceScope dwScope;
        public ResourceType dwType;
        public ResourceDisplayType dwDisplayType;
        public int dwUsage;
        public string lpLocalName;
        public string lpRemoteName;
        public string lpComment;
        public string lpProvider;
    }

    public static class WNet
    {
        public const int CONNECT_UPDATE_PROFILE = 1;
        private const int ENOENT = 2;
        private const int EEXIST = 17;

        // The folder that holds the connected shares (\Network on the device). Like \Network it lies outside
        // the program's folder, so a backup of that folder never walks into a share.
        public static string NetworkRoot
        {
            get { return Path.Combine(Path.GetTempPath(), "Network"); }
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string linkPath);

        [DllImport("libc", SetLastError = true)]
        private static extern int unlink(string path);

        // "\Network\Name" and "Name" both name the share Name.
        private static string SharePath(string name)
        {
            int index = name.LastIndexOfAny(new char[] { '\\', '/' });
            return Path.Combine(NetworkRoot, name.Substring(index + 1));
        }

        public static ErrorCodes AddConnection3(IntPtr hwndOwner, NETRESOURCE netResource, string password, string userName, int flags)
        {
            string remote = netResource.lpRemoteName;
            if (!Directory.Exists(remote))
                remote = remote.Replace('\\', '/');
            if (!Directory.Exists(remote))
                return ErrorCodes.ERROR_BAD_NET_NAME;

            Directory.CreateDirectory(NetworkRoot);
            if (symlink(Path.GetFullPath(remote), SharePath(netResource.lpLocalName)) == 0)
                return ErrorCodes.NO_ERROR;
            return (Marshal.GetLastWin32Error() == EEXIST) ? ErrorCodes.ERROR_ALREADY_ASSIGNED : ErrorCodes.ERROR_ACCESS_DENIED;
        }

        public static ErrorCodes CancelConnection2(string name, int flags, bool force)
        {
            if (unlink(SharePath(name)) == 0)
                return ErrorCodes.NO_ERROR;
            return (Marshal.GetLastWin32Error() == ENOENT) ? ErrorCodes.ERROR_NOT_CONNECTED : ErrorCodes.ERROR_ACCESS_DENIED;
        }

        public static ErrorCodes OpenEnum(ResourceScope scope, ResourceType type, int usage, NETRESOURCE netResource, out IntPtr handle)
        {
            handle = IntPtr.Zero;
            return ErrorCodes.ERROR_NO_NETWORK;
        }

        public static ErrorCodes EnumResource(IntPtr handle, ref uint count, IntPtr buffer, ref uint bufferSize)
        {
            return ErrorCodes.ERROR_NO_MORE_ITEMS;
        }

        public static ErrorCodes CloseEnum(IntPtr handle)
        {
            return ErrorCodes.NO_ERROR;
        }
    }
}
