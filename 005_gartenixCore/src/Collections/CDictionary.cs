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
		private static XmlSerializer mKeySerializer;
		private static XmlSerializer mValueSerializer;

		public new TValue this[TKey pKey]
		{
			get { return TryGetValue(pKey, default(TValue)); }
			set { base[pKey] = value; }
		}

		/// <summary>
		/// Enumerating the dictionary itself gives its keys, as its callers read it.
		/// </summary>
		public new KeyCollection.Enumerator GetEnumerator()
		{
			return Keys.GetEnumerator();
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

		/// <summary>
		/// Made once per type, and only when written or read: XmlSerializer leaks an assembly each
		/// time it is made with a root, and fails for types that are never saved.
		/// </summary>
		private static void MakeSerializers()
		{
			if (mValueSerializer != null)
				return;
			mKeySerializer = new XmlSerializer(typeof(TKey), new XmlRootAttribute("key"));
			mValueSerializer = new XmlSerializer(typeof(TValue), new XmlRootAttribute("value"));
		}

		public void ReadXml(XmlReader pReader)
		{
			MakeSerializers();
			bool lEmpty = pReader.IsEmptyElement;

			pReader.ReadStartElement();
			if (lEmpty)
				return;

			while (pReader.MoveToContent() == XmlNodeType.Element)
			{
				pReader.ReadStartElement("item");
				TKey lKey = (TKey)mKeySerializer.Deserialize(pReader);
				base[lKey] = (TValue)mValueSerializer.Deserialize(pReader);
				pReader.ReadEndElement();
			}
			pReader.ReadEndElement();
		}

		public void WriteXml(XmlWriter pWriter)
		{
			MakeSerializers();
			var lNamespaces = new XmlSerializerNamespaces();
			lNamespaces.Add("", "");

			foreach (KeyValuePair<TKey, TValue> xpair in (Dictionary<TKey, TValue>)this)
			{
				pWriter.WriteStartElement("item");
				mKeySerializer.Serialize(pWriter, xpair.Key, lNamespaces);
				mValueSerializer.Serialize(pWriter, xpair.Value, lNamespaces);
				pWriter.WriteEndElement();
			}
		}

		#endregion
	}
}
