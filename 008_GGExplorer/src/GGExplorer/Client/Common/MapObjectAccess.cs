/*
 * Keeps per-principal permission flags for a map object and round-trips them through a small XML
 * string: Load replaces the map from a MapObjectAccess root with Access children, and Save writes
 * the same shape back. Lookups are permissive: principal 1 always gets FullAccess, and so does any
 * principal without an entry, so only explicit entries restrict.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using gartenix.Core;
using System.Text;

namespace GGExplorer.Client.Common {
   public class MapObjectAccess {
      private Dictionary<long, EMapObjectAccess> mPermissions = new Dictionary<long, EMapObjectAccess>();

      /// <summary>
      /// EMapObjectAccess is used as bit flags, so the result is true only if every requested bit
      /// is granted; asking for two flags while holding one returns false.
      /// </summary>
      public bool Can(long pPrincipalID, EMapObjectAccess pAccess) {
         return (GetPermission(pPrincipalID) & pAccess) == pAccess;
      }

      public EMapObjectAccess GetPermission(long pPrincipalID) {
         if (pPrincipalID == 1) {
            return EMapObjectAccess.FullAccess;// Суперпользователь может всё
         }
         EMapObjectAccess value = EMapObjectAccess.NoAccess;
         // A missing entry means FullAccess, not NoAccess; the initial NoAccess is overwritten by
         // TryGetValue either way.
         if (!mPermissions.TryGetValue(pPrincipalID, out value)) {
            value = EMapObjectAccess.FullAccess;
         }
         return value;
      }

      public void SetPermission(long pPrincipalID, EMapObjectAccess pAccess) {
         mPermissions[pPrincipalID] = pAccess;
      }

      public void Load(string pXml) {
         try {
            XmlDocument doc = new XmlDocument();
            // With a null resolver, external entities and DTDs are not fetched while parsing.
            doc.XmlResolver = null;
            doc.LoadXml(pXml);
            XmlElement root = doc["MapObjectAccess"];
            // The map is cleared only after LoadXml succeeds, so malformed XML keeps the previous
            // permissions. An Access element that throws, e.g. one missing an attribute, is
            // skipped on its own.
            mPermissions.Clear();
            foreach (XmlElement node in root) {
               try {
                  if (node.Name != "Access") {
                     continue;
                  }
                  mPermissions[CConvert.GetLong(node.Attributes["PrincipalID"].Value)] = (EMapObjectAccess)CConvert.GetInt(node.Attributes["Permission"].Value);
               } catch {
               }
            }
         } catch(Exception ex) {
            CLog.Instance.AppendError(ex);
         }
      }

      public string Save() {
         StringBuilder output = new StringBuilder();
         XmlWriter writer = XmlWriter.Create(output);
         writer.WriteStartElement("MapObjectAccess");
         foreach (long principalId in mPermissions.Keys) {
            writer.WriteStartElement("Access");
            writer.WriteAttributeString("PrincipalID", principalId.ToString());
            // Permission is written as its integer value, the form Load casts back.
            writer.WriteAttributeString("Permission", ((int)mPermissions[principalId]).ToString());
            writer.WriteEndElement();
         }         
         writer.WriteEndElement();
         writer.Flush();
         writer.Close();
         return output.ToString();
      }
   }
}
