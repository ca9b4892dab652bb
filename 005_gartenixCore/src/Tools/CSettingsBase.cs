using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace gartenix.Core
{
	/// <summary>
	/// Settings kept as an XML file: the public fields and properties that XmlSerializer writes.
	/// </summary>
	public class CSettingsBase
	{
		public virtual void Save(string pFileName)
		{
			using (var lStream = new FileStream(pFileName, FileMode.Create, FileAccess.Write))
				new XmlSerializer(GetType()).Serialize(lStream, this);
		}

		/// <summary>
		/// Reads the file and takes over its values; members marked XmlIgnore keep theirs.
		/// </summary>
		public virtual void Load(string pFileName)
		{
			object lLoaded;
			using (var lStream = File.OpenRead(pFileName))
				lLoaded = new XmlSerializer(GetType()).Deserialize(lStream);

			foreach (FieldInfo xfield in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!xfield.IsInitOnly && !xfield.IsDefined(typeof(XmlIgnoreAttribute), true))
					xfield.SetValue(this, xfield.GetValue(lLoaded));
			}

			foreach (PropertyInfo xprop in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (xprop.CanRead && xprop.GetSetMethod() != null && xprop.GetIndexParameters().Length == 0 && !xprop.IsDefined(typeof(XmlIgnoreAttribute), true))
					xprop.SetValue(this, xprop.GetValue(lLoaded, null), null);
			}
		}
	}
}
