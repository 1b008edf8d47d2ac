/*
 * Holds one watch as four plain get/set properties with no validation: a Guid identifier, a
 * numeric Cyrivik folder ID and folder path, and a local folder path.
 */
using System;

namespace Cyrivik.Dropbox.Support
{
	internal class WatchSetEntity
	{
		private Guid m_OID;
		private int m_CyrivikFolderID;
		private string m_CyrivikFolderPath;
		private string m_LocalFolderPath;

		public Guid OID
		{
			get { return m_OID;	}
			set	{ m_OID	= value; }
		}

		public int CyrivikFolderID
		{
			get { return m_CyrivikFolderID; }
			set	{ m_CyrivikFolderID = value; }
		}

		public string CyrivikFolderPath
		{
			get { return m_CyrivikFolderPath;	}
			set { m_CyrivikFolderPath = value;	}
		}

		public string LocalFolderPath
		{
			get { return m_LocalFolderPath; }
			set { m_LocalFolderPath = value; }
		}
	}
}
