using System.Windows.Forms;

namespace GGExplorer.Client.Controls.Editor
{
	/// <summary>
	/// One column (or info bar item) of a data editor: the row property it shows, the format it is
	/// shown with and the column's defaults. RefreshTime counts timer ticks (0: never refreshed);
	/// LastRefreshTime is the editor's counter towards it.
	/// </summary>
	class DataEditorBindCell
	{
		public string PropertyName { get; set; }
		public string ColumnHeader { get; set; }
		public string Format { get; set; } = "{0}";
		public string NullText { get; set; }
		public bool DefaultVisible { get; set; } = true;
		public int DefaultWidth { get; set; } = 150;
		public SortOrder DefaultSort { get; set; }
		public bool Filterable { get; set; } = true;
		public bool ShowEmpty { get; set; }
		public int RefreshTime { get; set; }
		public int LastRefreshTime { get; set; }
	}
}
