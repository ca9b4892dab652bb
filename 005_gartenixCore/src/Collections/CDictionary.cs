using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace gartenix.Core
{
	/// <summary>
	/// A dictionary that gives the default value for a missing key and that XmlSerializer can write
	/// as settings: each pair is an item element holding a key and a value element.
	/// </summary>
	public class CDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
	{
		public new TValue this[TKey pKey]
		{
			get { return TryGetValue(pKey, default(TValue)); }
			set { base[pKey] = value; }
		}

		public TValue TryGetValue(TKey pKey)
		{
			return TryGetValue(pKey, default(TValue));
		}

		public TValue TryGetValue(TKey pKey, TValue pDefault)
		{
			TValue lValue;
			return TryGetValue(pKey, out lValue) ? lValue : pDefault;
		}

		#region IXmlSerializable Members

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader pReader)
		{
			var lKeySerializer = new XmlSerializer(typeof(TKey), new XmlRootAttribute("key"));
			var lValueSerializer = new XmlSerializer(typeof(TValue), new XmlRootAttribute("value"));
			bool lEmpty = pReader.IsEmptyElement;

			pReader.ReadStartElement();
			if (lEmpty)
				return;

			while (pReader.MoveToContent() == XmlNodeType.Element)
			{
				pReader.ReadStartElement("item");
				TKey lKey = (TKey)lKeySerializer.Deserialize(pReader);
				base[lKey] = (TValue)lValueSerializer.Deserialize(pReader);
				pReader.ReadEndElement();
			}
			pReader.ReadEndElement();
		}

		public void WriteXml(XmlWriter pWriter)
		{
			var lKeySerializer = new XmlSerializer(typeof(TKey), new XmlRootAttribute("key"));
			var lValueSerializer = new XmlSerializer(typeof(TValue), new XmlRootAttribute("value"));
			var lNamespaces = new XmlSerializerNamespaces();
			lNamespaces.Add("", "");

			foreach (KeyValuePair<TKey, TValue> xpair in this)
			{
				pWriter.WriteStartElement("item");
				lKeySerializer.Serialize(pWriter, xpair.Key, lNamespaces);
				lValueSerializer.Serialize(pWriter, xpair.Value, lNamespaces);
				pWriter.WriteEndElement();
			}
		}

		#endregion
	}
}
