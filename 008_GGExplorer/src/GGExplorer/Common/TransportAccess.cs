/*
 * Maps user group IDs to permission flags for one transport and round-trips that map through a
 * small XML string. Load replaces the map from XML, and Save writes every entry back in the same
 * format. Can and GetPermission answer queries against the map.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GGExplorer.DataLib;
using System.Xml;
using gartenix.Core;

namespace GGExplorer.Common
{
	class TransportAccess
	{
		Dictionary<long, ETransportAccess> mPermissions = new Dictionary<long, ETransportAccess>();

		/// <summary>
		/// True only if every requested flag bit is present in the group's permission.
		/// </summary>
		public bool Can(long pUserGroupID, ETransportAccess pAccess)
		{
			return (GetPermission(pUserGroupID) & pAccess) == pAccess;
		}

		public ETransportAccess GetPermission(long pUserGroupID)
		{
			// Group 1 always gets FullAccess, whatever the map holds.
			if (pUserGroupID == 1)
			{ return ETransportAccess.FullAccess; }
			ETransportAccess result = ETransportAccess.NoAccess;
			// A group with no entry gets FullAccess; only groups with an explicit entry are
			// restricted.
			if (!mPermissions.TryGetValue(pUserGroupID, out result))
			{ result = ETransportAccess.FullAccess;}
			return result;
		}

		public void SetPermission(long pUserGroupID, ETransportAccess pAccess)
		{
			mPermissions[pUserGroupID] = pAccess;
		}

		public void Load(string pXml)
		{
			try
			{
				XmlDocument xd = new XmlDocument();
				xd.LoadXml(pXml);
				XmlElement xe = xd["TransportAccess"];
				// The map is cleared only after the XML parses. Malformed XML keeps the old
				// entries, but a bad Access element part-way through leaves the map partly filled.
				mPermissions.Clear();
				foreach (XmlElement el in xe)
				{
					if (el.Name != "Access") continue;

					// Permission is stored as the enum's integer value, matching what Save writes.
					mPermissions[CConvert.GetLong(el.Attributes["UserGroupID"].Value)] = (ETransportAccess)CConvert.GetInt(el.Attributes["Permission"].Value);
				}
			}
			catch (System.Exception e)
			{
				// Errors are logged and swallowed, so callers get no signal that Load failed.
				CLog.Instance.AppendError(e);
			}
		}

		public string Save()
		{
			StringBuilder sb = new StringBuilder();
			using (XmlWriter wr = XmlWriter.Create(sb))
			{
				wr.WriteStartElement("TransportAccess");
				// The output contains only the explicit entries; defaults are not written.
				foreach (long lUserGroupID in mPermissions.Keys)
				{
					wr.WriteStartElement("Access");
					wr.WriteAttributeString("UserGroupID", lUserGroupID.ToString());
					wr.WriteAttributeString("Permission", ((int)mPermissions[lUserGroupID]).ToString());
					wr.WriteEndElement();
				}
				wr.WriteEndElement();
				wr.Flush();
			}
			return sb.ToString();
		}
	}
}
