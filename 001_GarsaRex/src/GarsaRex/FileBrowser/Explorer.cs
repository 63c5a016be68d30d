/*
 * The program's file dialog, one FileBrowser window kept from Init to CleanUp. Open, Save and Select
 * show it for the given file extensions (the first is the default type) and the media that access
 * allows, and return true with the chosen path in path when the user accepts. AddNetShare connects
 * a network folder under the device's \Network folder.
 */
using System;
using System.Windows.Forms;

namespace GarsaRex.FileBrowser
{
	public enum BROWSER_ACCESS
	{
		Local,
		Remote,
		All
	}

	public enum BROWSER_TYPE
	{
		Open,
		Save,
		Select
	}

	public enum NODE_TYPE
	{
		File,
		Directory,
		Network,
		WorkGroup
	}

	public static class Explorer
	{
		private static FileBrowser m_Browser = null;

		public static void Init()
		{
			m_Browser = new FileBrowser();
		}

		public static void CleanUp()
		{
			if (m_Browser != null)
			{
				m_Browser.Dispose();
				m_Browser = null;
			}
		}

		public static bool Open(BROWSER_ACCESS access, string[] exts, JalreRo.Config cfg, ref string path)
		{
			return Browse(BROWSER_TYPE.Open, access, exts, cfg, ref path);
		}

		public static bool Save(BROWSER_ACCESS access, string[] exts, JalreRo.Config cfg, ref string path)
		{
			return Browse(BROWSER_TYPE.Save, access, exts, cfg, ref path);
		}

		public static bool Select(BROWSER_ACCESS access, string[] exts, JalreRo.Config cfg, ref string path)
		{
			return Browse(BROWSER_TYPE.Select, access, exts, cfg, ref path);
		}

		/// <summary>
		/// Connects remote (\\server\share) as \Network\local; persist keeps it over a restart.
		/// </summary>
		public static bool AddNetShare(string local, string remote, string user, string password, bool persist)
		{
			NETRESOURCE nr = new NETRESOURCE();
			nr.dwType = ResourceType.RESOURCETYPE_DISK;
			nr.lpLocalName = local;
			nr.lpRemoteName = remote;

			return WNet.AddConnection3(IntPtr.Zero, nr, password, user,
				persist ? WNet.CONNECT_UPDATE_PROFILE : 0) == ErrorCodes.NO_ERROR;
		}

		private static bool Browse(BROWSER_TYPE type, BROWSER_ACCESS access, string[] exts, JalreRo.Config cfg, ref string path)
		{
			m_Browser.Init(type, access, exts, cfg);
			if (m_Browser.ShowDialog() != DialogResult.OK)
				return false;

			path = m_Browser.m_strFilePath;
			return true;
		}
	}
}
