// Stand-in for CarlosAg.ExcelXmlWriter (not served): the workbook, sheets, rows, cells and styles
// that GGExplorer's exports call, saved as Excel's XML spreadsheet (SpreadsheetML 2003) format.
using System.Collections.Generic;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter {
	/// <summary>
	/// Only String and Number exist here, unlike the library, whose DataType also has Boolean and
	/// DateTime.
	/// </summary>
	public enum DataType { String, Number }

	public class Workbook {
		internal const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";
		public SpreadSheetComponentOptions SpreadSheetComponentOptions { get; } = new SpreadSheetComponentOptions();
		public WorksheetCollection Worksheets { get; } = new WorksheetCollection();
		public WorksheetStyleCollection Styles { get; } = new WorksheetStyleCollection();

		public void Save(string pFileName) {
			using (XmlWriter w = XmlWriter.Create(pFileName, new XmlWriterSettings { Indent = true })) {
				w.WriteStartDocument();
				w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				w.WriteStartElement("Workbook", Ss);
				w.WriteAttributeString("xmlns", "ss", null, Ss);
				// Each style writes only a Font element with Bold and Color. The library's
				// WorksheetStyle also carries alignment, borders, interior and number format, and
				// writes those when they are set.
				if (Styles.Count > 0) {
					w.WriteStartElement("Styles", Ss);
					foreach (WorksheetStyle s in Styles) {
						w.WriteStartElement("Style", Ss);
						w.WriteAttributeString("ID", Ss, s.ID);
						w.WriteStartElement("Font", Ss);
						if (s.Font.Bold)
							w.WriteAttributeString("Bold", Ss, "1");
						if (s.Font.Color != null)
							w.WriteAttributeString("Color", Ss, s.Font.Color);
						w.WriteEndElement();
						w.WriteEndElement();
					}
					w.WriteEndElement();
				}
				foreach (Worksheet sheet in Worksheets)
					sheet.Write(w, SpreadSheetComponentOptions.SpreadsheetAutoFit);
				w.WriteEndElement();
			}
		}

		internal static void Flag(XmlWriter w, string pName, bool pOn) {
			if (pOn)
				w.WriteAttributeString(pName, Ss, "1");
		}
	}

	public class SpreadSheetComponentOptions {
		public bool SpreadsheetAutoFit;
	}

	public class WorksheetCollection : List<Worksheet> {
		public Worksheet Add(string pName) {
			var sheet = new Worksheet(pName);
			Add(sheet);
			return sheet;
		}
	}

	public class Worksheet {
		public string Name;
		public WorksheetTable Table { get; } = new WorksheetTable();
		public Worksheet(string pName) {
			Name = pName;
		}

		internal void Write(XmlWriter w, bool pAutoFit) {
			string ss = Workbook.Ss;
			w.WriteStartElement("Worksheet", ss);
			w.WriteAttributeString("Name", ss, Name);
			w.WriteStartElement("Table", ss);
			foreach (WorksheetColumn c in Table.Columns) {
				w.WriteStartElement("Column", ss);
				Workbook.Flag(w, "AutoFitWidth", c.AutoFitWidth || pAutoFit);
				w.WriteAttributeString("Width", ss, c.Width.ToString());
				w.WriteEndElement();
			}
			foreach (WorksheetRow r in Table.Rows) {
				w.WriteStartElement("Row", ss);
				Workbook.Flag(w, "AutoFitHeight", r.AutoFitHeight || pAutoFit);
				foreach (WorksheetCell c in r.Cells) {
					w.WriteStartElement("Cell", ss);
					if (!string.IsNullOrEmpty(c.StyleID))
						w.WriteAttributeString("StyleID", ss, c.StyleID);
					w.WriteStartElement("Data", ss);
					w.WriteAttributeString("Type", ss, c.Data.Type.ToString());
					w.WriteString(c.Data.Text ?? "");
					w.WriteEndElement();
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
			w.WriteEndElement();
			w.WriteEndElement();
		}
	}

	public class WorksheetTable {
		public WorksheetColumnCollection Columns { get; } = new WorksheetColumnCollection();
		public WorksheetRowCollection Rows { get; } = new WorksheetRowCollection();
	}

	public class WorksheetColumn {
		public int Width;
		public bool AutoFitWidth;
	}

	public class WorksheetColumnCollection : List<WorksheetColumn> {
		public WorksheetColumn Add(int pWidth) {
			var column = new WorksheetColumn { Width = pWidth };
			Add(column);
			return column;
		}
	}

	public class WorksheetRow {
		public bool AutoFitHeight;
		public WorksheetCellCollection Cells { get; } = new WorksheetCellCollection();
	}

	public class WorksheetRowCollection : List<WorksheetRow> {
		public WorksheetRow Add() {
			var row = new WorksheetRow();
			Add(row);
			return row;
		}
	}

	public class WorksheetData {
		public string Text;
		public DataType Type;
	}

	public class WorksheetCell {
		public WorksheetData Data { get; } = new WorksheetData();
		public string StyleID;
		public WorksheetCell() {
		}
		public WorksheetCell(string pText) : this(pText, DataType.String, null) {
		}
		public WorksheetCell(string pText, DataType pType) : this(pText, pType, null) {
		}
		public WorksheetCell(string pText, string pStyleID) : this(pText, DataType.String, pStyleID) {
		}
		public WorksheetCell(string pText, DataType pType, string pStyleID) {
			Data.Text = pText;
			Data.Type = pType;
			StyleID = pStyleID;
		}
	}

	public class WorksheetCellCollection : List<WorksheetCell> {
		public WorksheetCell Add() {
			return Add("");
		}
		public WorksheetCell Add(string pText) {
			return Add(pText, DataType.String, null);
		}
		public WorksheetCell Add(string pText, DataType pType, string pStyleID) {
			var cell = new WorksheetCell(pText, pType, pStyleID);
			Add(cell);
			return cell;
		}
	}

	public class WorksheetStyle {
		public string ID;
		public WorksheetStyleFont Font { get; } = new WorksheetStyleFont();
		public WorksheetStyle(string pID) {
			ID = pID;
		}
	}

	public class WorksheetStyleFont {
		public bool Bold;
		public string Color;
	}

	public class WorksheetStyleCollection : List<WorksheetStyle> {
		public WorksheetStyle Add(string pID) {
			var style = new WorksheetStyle(pID);
			Add(style);
			return style;
		}
		public int IndexOf(string pID) {
			return FindIndex(s => s.ID == pID);
		}
	}
}
