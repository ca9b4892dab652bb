using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using gartenix.Core;

namespace GGExplorer.Client.Controls.Editor
{
	/// <summary>
	/// The user's saved layout of one data editor (UserGuiSettings keeps one per entity type).
	/// The column maps are the runtime form; the lists are their stored form, filled by
	/// OnPreSerialize and read back by OnDeserialized.
	/// </summary>
	public class DataEditorSettings
	{
		[XmlAttribute]
		public string EntityTypeName;
		[XmlAttribute]
		public View GroupListView;
		[XmlAttribute]
		public View EntityListView;
		[XmlAttribute]
		public int GroupListWidth = 184;
		[XmlAttribute]
		public bool InfoBarVisible = true;
		public List<DataEditorColumnSettings> GroupColumnList = new List<DataEditorColumnSettings>();
		public List<DataEditorColumnSettings> EntityColumnList = new List<DataEditorColumnSettings>();

		[XmlIgnore]
		public CDictionary<string, DataEditorColumnSettings> GroupColumns = new CDictionary<string, DataEditorColumnSettings>();
		[XmlIgnore]
		public CDictionary<string, DataEditorColumnSettings> EntityColumns = new CDictionary<string, DataEditorColumnSettings>();
		/// <summary>
		/// Set while the settings differ from what the user's record holds.
		/// </summary>
		[XmlIgnore]
		public bool IsChanged;

		public void OnPreSerialize()
		{
			GroupColumnList = new List<DataEditorColumnSettings>(GroupColumns.Values);
			EntityColumnList = new List<DataEditorColumnSettings>(EntityColumns.Values);
		}

		public void OnDeserialized()
		{
			GroupColumns.Clear();
			foreach (DataEditorColumnSettings s in GroupColumnList)
				GroupColumns[s.PropertyName] = s;
			EntityColumns.Clear();
			foreach (DataEditorColumnSettings s in EntityColumnList)
				EntityColumns[s.PropertyName] = s;
		}
	}
}
