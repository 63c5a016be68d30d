/*
 * Equality, hashing and ordering operators for a browser entry, all based on type and name, and the
 * >= and <= operators are the negations of < and >.
 */
using System;
using System.Windows.Forms;

namespace GarsaRex.FileBrowser
{
	public class BrowserItem
	{
		public NETRESOURCE	res;
		public NODE_TYPE	m_NodeType = NODE_TYPE.File;
		public string		m_strName = "";
		public string		m_strPath = "";
		public DateTime		m_ModifiedTime = DateTime.Now;
		public BrowserItem()
		{
		}
		static public bool operator ==( BrowserItem b1, BrowserItem b2)
		{
			// Path and modification time are ignored, so the same name in two folders counts as
			// equal.
			if (ReferenceEquals(b1, b2))
				return true;
			if (ReferenceEquals(b1, null) || ReferenceEquals(b2, null))
				return false;
			return (b1.m_strName == b2.m_strName && b1.m_NodeType == b2.m_NodeType);
		}
		static public bool operator != (BrowserItem b1, BrowserItem b2)
		{
			return !(b1 == b2);
		}
		public override bool Equals(object obj)
		{
			if ( obj == null || GetType() != obj.GetType())
				return false;
			BrowserItem other = (BrowserItem) obj;

			return ( this == other);
		}
		public override int GetHashCode()
		{
			// Only the name is hashed, which stays consistent with equality because equal items
			// share a name.
			return m_strName.GetHashCode ();
		}
		static public bool operator >  (BrowserItem b1, BrowserItem b2)
		{
			if (b1.m_NodeType != b2.m_NodeType)
				return ( (b1.m_NodeType == NODE_TYPE.File) ||
					(b1.m_NodeType == NODE_TYPE.WorkGroup &&
					b2.m_NodeType == NODE_TYPE.Network));

			// Upper-casing both names makes the comparison ignore case, e.g. "abc" versus "ABD"
			// compares "ABC" with "ABD", giving false.
			return (String.Compare(b1.m_strName.ToUpper(),b2.m_strName.ToUpper()) > 0);
		}

		static public bool operator <  (BrowserItem b1, BrowserItem b2)
		{
			// With different types, b1 is smaller when it is a network node, or a workgroup or
			// a directory compared with a file.
			if (b1.m_NodeType != b2.m_NodeType)
				return ( (b1.m_NodeType == NODE_TYPE.Network) ||
					((b1.m_NodeType == NODE_TYPE.WorkGroup || b1.m_NodeType == NODE_TYPE.Directory) &&
					 b2.m_NodeType == NODE_TYPE.File));

			return (String.Compare(b1.m_strName.ToUpper(),b2.m_strName.ToUpper()) < 0);
		}
		static public bool operator >= (BrowserItem b1, BrowserItem b2)
		{
			return !(b1 < b2);
		}

		static public bool operator <= (BrowserItem b1, BrowserItem b2)
		{
			return !(b1 > b2);
		}

	}
}
