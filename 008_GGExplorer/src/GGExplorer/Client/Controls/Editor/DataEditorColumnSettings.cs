using System.Windows.Forms;
using System.Xml.Serialization;

namespace GGExplorer.Client.Controls.Editor
{
	/// <summary>
	/// The user's saved state of one data editor column, kept in DataEditorSettings by property
	/// name.
	/// </summary>
	public class DataEditorColumnSettings
	{
		[XmlAttribute]
		public string PropertyName;
		[XmlAttribute]
		public int DisplayIndex;
		[XmlAttribute]
		public int Width;
		[XmlAttribute]
		public bool Visible;
		[XmlAttribute]
		public SortOrder Sort;
	}
}
