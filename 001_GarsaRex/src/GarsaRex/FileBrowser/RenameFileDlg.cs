/*
 * Asks for the new name of a file or folder, starting from the current name the caller puts in
 * m_strFolderName. OK is offered while a name is there and leaves the new name in m_strFolderName.
 * It is the new-folder dialog under another caption.
 */
using GarsaRex.Globalization;

namespace GarsaRex.FileBrowser
{
	public class RenameFileDlg : NewFolderDlg
	{
		public RenameFileDlg()
		{
			this.lblName.Text = "New Name:";
			this.Name = "RenameFileDlg";
			this.Text = "Rename";
			Lang.LoadStrings(this);
		}
	}
}
