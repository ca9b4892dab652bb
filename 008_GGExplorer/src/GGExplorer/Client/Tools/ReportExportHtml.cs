using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using GGExplorer.Client.Report;

namespace GGExplorer.Client.Tools
{
	/// <summary>
	/// Writes a report's totals or a grid as an HTML table.
	/// </summary>
	class ReportExportHtml
	{
		/// <summary>
		/// The report's shown properties with their texts. The first report of the open list
		/// starts the file, the others are added to it.
		/// </summary>
		public void Export(ReportResult pReport, string pFileName)
		{
			var vHtml = new StringBuilder();
			vHtml.AppendFormat("<h2>{0}</h2>\n<table border=\"1\">\n", WebUtility.HtmlEncode(Exporter.Head("Звіт", pReport.Request)));
			foreach (PropertyDescriptor vProp in TypeDescriptor.GetProperties(pReport))
				if (vProp.IsBrowsable && vProp.Category != CategoryAttribute.Default.Category)
					AppendRow(vHtml, "td", vProp.Category, vProp.DisplayName, vProp.Converter.ConvertToString(vProp.GetValue(pReport)));
			vHtml.Append("</table>\n");
			if (ReportView.Instance.ReportList.FirstOrDefault() == pReport)
				File.WriteAllText(pFileName, "<html><head><meta charset=\"utf-8\"></head><body>\n" + vHtml);
			else
				File.AppendAllText(pFileName, vHtml.ToString());
		}

		/// <summary>
		/// The visible columns of the grid, as it shows them.
		/// </summary>
		public void Export(string pFileName, DataGridView pGrid)
		{
			var vColumns = pGrid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
			var vHtml = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>\n<table border=\"1\">\n");
			AppendRow(vHtml, "th", vColumns.Select(c => c.HeaderText).ToArray());
			foreach (DataGridViewRow vRow in pGrid.Rows)
				if (!vRow.IsNewRow)
					AppendRow(vHtml, "td", vColumns.Select(c => Convert.ToString(vRow.Cells[c.Index].FormattedValue)).ToArray());
			vHtml.Append("</table></body></html>\n");
			File.WriteAllText(pFileName, vHtml.ToString());
		}

		private static void AppendRow(StringBuilder pHtml, string pTag, params string[] pCells)
		{
			pHtml.Append("<tr>");
			foreach (string vCell in pCells)
				pHtml.AppendFormat("<{0}>{1}</{0}>", pTag, WebUtility.HtmlEncode(vCell));
			pHtml.Append("</tr>\n");
		}
	}
}
