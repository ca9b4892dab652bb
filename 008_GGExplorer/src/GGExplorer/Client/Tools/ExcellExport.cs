/*
 * Writes grid and list data into XML spreadsheet workbooks through CarlosAg.ExcelXmlWriter.
 * ReportExportExcel does all its work in the constructor: it walks the control tree, adds one
 * worksheet per DataGridView found and saves the whole book to the same path after each sheet.
 * Exporter asks for a file name with a save dialog, then writes one sheet from a ListView in its
 * group order, or from a DataGridView with numbers kept numeric and colour tags turned into font
 * styles. Save errors are logged and shown. Head builds the title line from the report period and
 * an optional single transport.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using CarlosAg.ExcelXmlWriter;
using GGExplorer.Client.Report;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Common;
using gartenix.Core;

#endregion

namespace GGExplorer.Client.Tools
{
	class ReportExportExcel
	{
		private Control mControl;
		private String mPath;
		private Workbook mBook = new Workbook();

		// Принимает контрол GG-проводника, путь до файла с выходящими данными
		// Экспортирует в EXCEL все DataGridWiev контрола
		public ReportExportExcel(Control pControl, String pPath)
		{
			mControl = pControl;
			mPath = pPath;
			// A grid passed directly is exported too, and its child controls are still searched
			// afterwards.
			if (mControl is DataGridView)
				BindDataGridView((DataGridView)mControl);
			WhatControl(mControl);
		}

		// Ищем в затребованном контроле DataGridView
		private void WhatControl(Control mControl)
		{
			foreach (Control c in mControl.Controls)
			{
				if (c is DataGridView)
					BindDataGridView((DataGridView)c);
				else
					WhatControl(c);
			}
		}

		// Сам процесс экспорта в EXCEEL
		private void BindDataGridView(DataGridView pGrid)
		{
			// Each call saves the full book, so after the last grid the file holds every sheet.
			mBook.SpreadSheetComponentOptions.SpreadsheetAutoFit = true;
			Worksheet sheet = mBook.Worksheets.Add(pGrid.Name);
			WorksheetRow row = sheet.Table.Rows.Add(); 

			// Добавляем в EXCEL заголовки грида
			foreach (DataGridViewColumn c in pGrid.Columns)
			{
				// A width-100 column is added for every grid column, hidden ones included. Header
				// and data cells are written only for visible columns whose header lacks "Cell".
				sheet.Table.Columns.Add(100).AutoFitWidth = true;  // Ширина колонок
				row.AutoFitHeight = true;  

				if (!c.HeaderText.Contains("Cell") && c.Visible)
					row.Cells.Add(c.HeaderText); // Заголовок колонок
			}

			// Добавляем в EXCEEL данные
			for (int i = 0; i < pGrid.Rows.Count; i++)
			{
				WorksheetRow row1 = sheet.Table.Rows.Add();
				row1.AutoFitHeight = true;
				for (int j = 0; j < pGrid.Rows[i].Cells.Count; j++)
				{
					// A null value becomes an empty string, and any text containing "GGExplorer"
					// is written blank.
					string valCell = Convert.ToString(pGrid.Rows[i].Cells[j].Value);
					DataGridViewColumn col = pGrid.Columns[pGrid.Rows[i].Cells[j].ColumnIndex];
					if (!col.HeaderText.Contains("Cell") && col.Visible)
					    row1.Cells.Add(valCell.Contains("GGExplorer") ? "" : valCell); // Информация ячеек
				}
			}

			// Сохраняем файл
			mBook.Save(mPath);
		}
	}

	class Exporter
	{
		#region Common
		/// <summary>
		/// Returns the chosen path, or null when the user cancels or the dialog fails; the filter
		/// joins the description and the pattern with a bar.
		/// </summary>
		public static String OpenFile(String pExtName, String pExt)
		{
			try
			{
				SaveFileDialog sfd = new SaveFileDialog();
				sfd.Filter = pExtName + "|" + pExt;
				sfd.RestoreDirectory = true;
				if (sfd.ShowDialog() != DialogResult.OK)
					return null;
				return sfd.FileName;
			}
			catch (Exception ex)
			{
				CLog.Instance.AppendError(ex);
				GGMessageBox.Error(ex.Message);
				return null;
			}
		}
		#endregion

		#region Export XLS from ListView
		public static void ExportXLS(String pHead, ListView pList)
		{
			String fileName = OpenFile("Книга OOXML, *.xls", "*.xls");
			if (!String.IsNullOrEmpty(fileName))
				ExportXLS(pHead, pList, fileName);
		}

		/// <summary>
		/// The header row holds the column captions, then its first cell is replaced by pHead, and
		/// a blank row follows. Items come group by group in the ListView's group order, then those
		/// with no group.
		/// </summary>
		public static void ExportXLS(String pHead, ListView pList, String pFileName)
		{
			Workbook book = new Workbook();
			book.SpreadSheetComponentOptions.SpreadsheetAutoFit = true;
			Worksheet sheet = book.Worksheets.Add("Sheet 1");
			WorksheetRow row = sheet.Table.Rows.Add();
			foreach (ColumnHeader c in pList.Columns)
			{
				sheet.Table.Columns.Add(c.Width);
				row.AutoFitHeight = true;
				row.Cells.Add(c.Text);
			}
			row.Cells[0].Data.Text = pHead;

			sheet.Table.Rows.Add();

			foreach (ListViewGroup grp in pList.Groups)
				AppendListGroup(grp, sheet, pList);

			AppendListGroup(null, sheet, pList);

			try
			{
				book.Save(pFileName);
			}
			catch (Exception ex)
			{
				CLog.Instance.AppendError(ex);
				GGMessageBox.Error(ex.Message);
			}
		}

		private static void AppendListGroup(ListViewGroup pGrp, Worksheet pSheet, ListView pList)
		{
			// A group title row is written only when groups are shown and the group has items; the
			// ungrouped pass (null) never gets one. Each pass scans all items and keeps those
			// whose Group matches.
			if (pList.ShowGroups && (pGrp != null) && (pGrp.Items.Count > 0))
			{
				WorksheetRow rw = pSheet.Table.Rows.Add();
				WorksheetCell cell = new WorksheetCell(pGrp.Header);
				rw.AutoFitHeight = true;
				rw.Cells.Add(cell);
			}

			for (int i = 0; i < pList.Items.Count; i++)
			{
				ListViewItem li = pList.Items[i];
				if (li.Group == pGrp)
				{
					WorksheetRow row = pSheet.Table.Rows.Add();
					row.AutoFitHeight = true;
					for (int j = 0; j < li.SubItems.Count; j++)
					{
						string fmt = li.SubItems[j].Text;
						row.Cells.Add(fmt);
					}
				}
			}
		}
		#endregion

		#region Export XLS from DataGridView
		public static void ExportXLS(String pHead, DataGridView pList)
		{
			String fileName = OpenFile("Книга OOXML, *.xls", "*.xls");
			if (!String.IsNullOrEmpty(fileName))
				ExportXLS(pHead, pList, fileName);
		}

		/// <summary>
		/// The title goes in row 1, row 2 stays empty, captions go in row 3, then one row per grid
		/// row. Columns that are hidden or tagged "hidden" are skipped in both captions and data.
		/// </summary>
		public static void ExportXLS(String pHead, DataGridView pList, String pFileName)
		{
			Workbook book = new Workbook();
			book.SpreadSheetComponentOptions.SpreadsheetAutoFit = true;
			Worksheet sheet = book.Worksheets.Add("Sheet 1");
			WorksheetRow row = sheet.Table.Rows.Add();
			row.Cells.Add();
			row.Cells[0].Data.Text = pHead;
			row = sheet.Table.Rows.Add();
			row = sheet.Table.Rows.Add();

			foreach (DataGridViewColumn c in pList.Columns)
			{
				if (c.Visible && !"hidden".Equals(c.Tag))
				{
					sheet.Table.Columns.Add(c.Width);
					row.AutoFitHeight = true;
					row.Cells.Add(c.HeaderText);
				}
			}

			for (int i = 0; i < pList.Rows.Count; i++)
			{
				DataGridViewRow lv = pList.Rows[i];
				row = sheet.Table.Rows.Add();
				row.AutoFitHeight = true;

				foreach (DataGridViewCell c in lv.Cells)
				{
					DataGridViewColumn clm = pList.Columns[c.ColumnIndex];
					if (clm.Visible && !"hidden".Equals(clm.Tag))
					{
						string val = c.FormattedValue.ToString();
						// A cell's Tag serves twice: its text is the style name, and cast to Color
						// it gives the font colour by known-colour name. Each style is added once
						// per book.
						string sty = c.Tag == null ? "" : c.Tag.ToString();
						if ((sty != "") && (book.Styles.IndexOf(sty) < 0))
							book.Styles.Add(sty).Font.Color = ((Color)c.Tag).ToKnownColor().ToString();

						// Numeric cells are written from the raw value in invariant culture, so
						// 1234.5 shown as "1 234,50" is stored as the Number 1234.5. Empty and
						// "н/д" cells stay text.
						Boolean isNumber = (c.ValueType == typeof(Double) || c.ValueType == typeof(int) || c.ValueType == typeof(float)) && val != "" && val != "н/д";
						if (isNumber)
							val = Convert.ToString(c.Value, CultureInfo.InvariantCulture);

						row.Cells.Add(val, isNumber ? DataType.Number : DataType.String, sty);
					}
				}
			}

			try
			{
				book.Save(pFileName);
			}
			catch (Exception ex)
			{
				CLog.Instance.AppendError(ex);
				GGMessageBox.Error(ex.Message);
			}
		}
		#endregion

		#region Export PLT
		public static void ExportPLT(List<TrackingDataCell> pList)
		{
		}

		public static void ExportPLT(List<TrackingDataCell> pList, String pFileName)
		{
		}
		#endregion

		#region Process
		/// <summary>
		/// Without a single transport the title is "&lt;head&gt; за &lt;from&gt; - &lt;to&gt;";
		/// with one, its DisplayName is added after "по".
		/// </summary>
		public static String Head(String pHead, GGReport pReport)
		{
			if (pReport.TransportSingle == null)
				return String.Format("{0} за {1} - {2}", pHead, pReport.DateFrom, pReport.DateTo);
			else
				return String.Format("{0} по {1} за {2} - {3}", pHead, pReport.TransportSingle.DisplayName, pReport.DateFrom, pReport.DateTo);
		}

		/// <summary>
		/// Takes the period from the group's request.
		/// </summary>
		public static String Head(String pHead, ReportGroup pReport)
		{
			return String.Format("{0} за {1} - {2}", pHead, pReport.Request.DateFrom, pReport.Request.DateTo);
		}
		#endregion
	}

}
