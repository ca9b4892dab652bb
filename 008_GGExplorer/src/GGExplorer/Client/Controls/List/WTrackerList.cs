/*
 * Shows every tracker as one row of a DataTable that feeds the grid, and lets the user filter,
 * inspect and act on the selected trackers. Bind must run first: it binds the grid, loads
 * companies and trackers, and on the first tracker load builds the columns and restores the saved
 * layout; until then Command ignores everything. Later, DataRowChanged rebuilds single rows
 * through BindTracker, TrackerDataUpdated patches only status, contact time and server, and the
 * company, status, firmware, hardware and text controls all rebuild one RowFilter through
 * SetFilter. Selection drives the info panel below the grid and the enabled state of buttons and
 * context menu items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GGExplorer.Common;
using GGExplorer.DataLib;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Network;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.Client.Forms.Service;
using GGExplorer.Client.Forms.Admin;
using gartenix.Calc;
using gartenix.Core;

namespace GGExplorer.Client.Controls.List
{
	/// <summary>
	/// Контрол с таблицей трасеров
	/// </summary>
	internal partial class WTrackerList : GGUserControl
	{
		private Tools.GeoEngine geoEngine = new GGExplorer.Client.Tools.GeoEngine();
		/// <summary>
		/// Holds the transport chosen by "Копіювати налаштування" until a later paste menu item
		/// copies its settings onto the selected transports.
		/// </summary>
		private TransportClipboard mClipboard = new TransportClipboard ();
		/// <summary>
		/// EventTime of the data now shown in the info panel; SetTrackingDataLabels ignores older
		/// data, and a selection change resets this to 0 so the new tracker's data always shows.
		/// </summary>
		private int mLastTrackerTime = 0;
		/// <summary>
		/// One row per tracker; the grid binds to this table, so SetFilter's RowFilter on its
		/// DefaultView decides which rows are visible.
		/// </summary>
		private DataTable mTrackers = new DataTable();
		/// <summary>
		/// A second view sorted by ID with no row filter, so Find(trk.ID) locates a row even while
		/// the grid's filter hides it.
		/// </summary>
		private DataView mTrackerView;

		/// <summary>
		/// Индикация первого связывания
		/// </summary>
		private bool mFirstBind = true;
		/// <summary>
		/// Принятые команды
		/// </summary>
		public override ECmd AcceptedCommands
		{
			get
			{
				// Only data-row, data-table and tracker-data updates reach Command.
				return ECmd.DataRowChanged | ECmd.DataTableChanged
					| ECmd.TrackerDataUpdated;
			}
		}
		/// <summary>
		/// Связан
		/// </summary>
		public bool Bound
		{
			get
			{
				// Becomes true after the first BindTrackers call, which is also when the grid
				// columns exist.
				return !this.mFirstBind;
			}
		}

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public WTrackerList()
		{
			this.InitializeComponent();

			// Grid columns come only from ApplyColumnView, so table columns it does not list, such
			// as StateNumber, SerialNumber, DeviceID or FlashStatusVal, stay hidden but remain
			// usable in filters and in the text search.
			this.grdTrackerTable.AutoGenerateColumns = false;
			
			this.mTrackers.Columns.Add("CompanyID", typeof(long));
			this.mTrackers.Columns.Add("Tracker", typeof(object));
			this.mTrackers.Columns.Add("CompanyStatus", typeof(int));
			this.mTrackers.Columns.Add("CompanyVirtual", typeof(bool));
			this.mTrackers.Columns.Add("Company", typeof(string));
			this.mTrackers.Columns.Add("StateNumber", typeof(string));
			this.mTrackers.Columns.Add("Transport", typeof(string));
			this.mTrackers.Columns.Add("CustomID", typeof(string));
			this.mTrackers.Columns.Add("SerialNumber", typeof(string));
			this.mTrackers.Columns.Add("Phone", typeof(string));
			this.mTrackers.Columns.Add("Status", typeof(string));
			this.mTrackers.Columns.Add("DriveTimer", typeof(int));
			this.mTrackers.Columns.Add("StayTimer", typeof(int));
			this.mTrackers.Columns.Add("Firmware", typeof(string));
			this.mTrackers.Columns.Add("Hardware", typeof(string));
			this.mTrackers.Columns.Add("LastContact", typeof(DateTime));
			this.mTrackers.Columns.Add("Description", typeof(string));
			this.mTrackers.Columns.Add("ID", typeof(long));
			this.mTrackers.Columns.Add("DeviceID", typeof(string));
			this.mTrackers.Columns.Add("IMEI", typeof(string));
			this.mTrackers.Columns.Add("Server", typeof(string));
			this.mTrackers.Columns.Add("SwitchOffNoApps", typeof(DateTime));
			this.mTrackers.Columns.Add("FlashStatus", typeof(string));
			this.mTrackers.Columns.Add("FlashStatusVal", typeof(string));
			this.mTrackers.Columns.Add("FlashStatusTime", typeof(long));

			// Sorting on ID is what makes mTrackerView.Find(id) work; an empty filter string means
			// no rows are excluded.
			this.mTrackerView = new DataView(this.mTrackers, "",
				"ID", DataViewRowState.CurrentRows);
		}
		/// <summary>
		/// Связать
		/// </summary>
		public void Bind()
		{
			// The DataSource is set before BindTrackers so that the columns added by
			// ApplyColumnView bind through their DataPropertyName.
			this.grdTrackerTable.DataSource = this.mTrackers;

			this.BindCompanyList();
			this.BindTrackers();
			this.BindSecurity();
			// Adds the status items and checks them all, so the first SetFilter below shows
			// companies of every status.
			this.BindCompanyStatus();

			// Attached here rather than in the designer code; each call of Bind attaches it again
			// and adds another set of status items, so Bind is meant to run once.
			this.mnuChangeCompany.Click += new EventHandler(this.mnuChangeCompany_Click);

			this.SetFilter();
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			if (!this.mFirstBind)
			{
				// The layout is saved only after a bind, because before that the grid has none of
				// the columns that ApplyColumnView creates.
				GGUser.Current.GuiSettings.SaveDataGridView(this.grdTrackerTable);
			}
			base.OnHandleDestroyed(e);
		}

		private void BindCompanyStatus()
		{
			this.AddCompanyStatus(ECompanyStatus.Archive);
			this.AddCompanyStatus(ECompanyStatus.Debtor);
			this.AddCompanyStatus(ECompanyStatus.Demo);
			this.AddCompanyStatus(ECompanyStatus.Disabled);
			this.AddCompanyStatus(ECompanyStatus.Limited);
			this.AddCompanyStatus(ECompanyStatus.Normal);

			this.btnCompanyStatus.DropDown.Closing += DropDown_Closing;
			this.btnCompanyStatus.DropDown.Closed += DropDown_Closed;
		}

		void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// The filter is rebuilt once, when the menu finally closes, not on every status
			// toggle.
			this.SetFilter();
		}

		void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			// Cancelling a close caused by an item click keeps the menu open so several statuses
			// can be toggled in a row.
			if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
				e.Cancel = true;
		}

		private void AddCompanyStatus(ECompanyStatus status)
		{
			ToolStripMenuItem item = new ToolStripMenuItem();
			item.CheckOnClick = true;
			item.Text = Format.GetEnumFieldDescription(status);
			item.Tag = status;
			this.btnCompanyStatus.DropDownItems.Add(item);

			// With CheckOnClick set, this click flips the new item from unchecked to checked; the
			// Closing and Closed handlers are attached only after all items are added.
			item.PerformClick();
		}

		private void SetFilter()
		{
			StringBuilder filter = new StringBuilder();
			// The text search is lowercased and trimmed; an empty result adds no text clause.
			string fltr = this.pnlFilter.Text.Trim().ToLower();

			GGCompany company = GetSelectedCompany();
			
			if (company != null)
			{
				// ID -2 is the "Непідключені" item from BindCompanyList; BindTracker writes
				// CompanyID 0 for trackers without transport, so this shows exactly those.
				if (company.ID == -2L)
				{
					filter.Append("CompanyID=0");
				}
				else if (company.ID == -1L)
				{
					// ID -1 is the "Перепрошивка" item: a row matches if its latest flash status
					// or retry time is within the last 24 hours, or its flash status is one still
					// in progress, such as Sent or Retry.
					filter.Append("(FlashStatusTime>" + DateTime.Now.AddDays(-1).Ticks 
						+ " OR FlashStatusVal NOT IN ('Idle', 'Fail', 'Success', 'Cancelled'))"); 
				}
				else
				{
					filter.Append("CompanyID=");
					filter.Append(company.ID);
				}
			}
			else
			{
				// For "Все" the rows are limited by the checked status items and the virtual flag;
				// with Normal and Demo checked this gives "CompanyStatus IN (<Normal>,<Demo>) and
				// (CompanyVirtual=False)".
				filter.Append("CompanyStatus IN (");

				int statusCount = 0;
				// формируем фильтр по статусу компании.
				foreach (object item in this.btnCompanyStatus.DropDownItems)
				{
					ToolStripMenuItem mi = item as ToolStripMenuItem;
					if (mi != null && mi.Tag != null)
					{
						if (mi.Checked)
						{
							// Written as the enum's numeric value, matching the int that
							// BindTracker stores in CompanyStatus.
							filter.Append((byte)((ECompanyStatus)mi.Tag));
							filter.Append(',');
							statusCount++;
						}
					}
				}

				if (statusCount == 0)
					filter.Append("-1"); // не отображаем ничего
				else
					filter.Length -= 1; // убираем последнюю запятую

				filter.Append(") and (CompanyVirtual=");
				// A bool appends as True or False, which the DataColumn expression syntax reads as
				// boolean literals.
				filter.Append(mnuCompanyVirtual.Checked);
				filter.Append(")");
			}

			// 2012.07.25 формируем развернутую строку для предовторащения sql-иньекции
			if (fltr.Length > 0)
			{
				// Only letters, digits, separators and '-' are kept, so quotes cannot end the LIKE
				// literal; "ab'12" becomes "ab12".
				string res = "";
				foreach (char ch in fltr)
					if (char.IsLetterOrDigit (ch) || char.IsSeparator (ch) || ch == '-')
						res += ch.ToString ();
				fltr = res;

				if (filter.Length != 0)
					filter.Append(" and (");
				else
					filter.Append("(");

				// поиск по подстроке во всех текстовых строках
				foreach (DataColumn column in this.mTrackers.Columns)
				{
					// Every string column of the table is searched, including those the grid does
					// not show.
					if (column.DataType == typeof(string))
					{
						filter.Append(column.ColumnName);
						filter.Append(" LIKE '%");
						filter.Append(fltr);
						filter.Append("%' or ");
					}
				}

				// в случае, если строка поиска <= 4 - 
				// возможно введен короткий номер, а не IMEI. Будет матчиться с любым IMEI, содержащим эти цифры,
				// поэтому в этом случае добавляем строгое сравнение.
				if (fltr.Length > 4)
					filter.Append("Convert(ID, System.String) LIKE '%" + fltr + "%' or ");
				else
					filter.Append("Convert(ID, System.String)='" + fltr + "' or ");

				// The trailing False closes the chain of "or" clauses, so "a or b or False" keeps
				// the meaning of "a or b".
				filter.Append("False)");
			}

			// Gives the Firmware and Hardware clauses below a left operand for their AND.
			if (filter.Length == 0)
				filter.Append("True");

			GGTrackerConfig fvi = ComboItem<GGTrackerConfig>.GetSelected(this.cmbFirmware.ComboBox);

			if (fvi != null)
				filter.Append(" AND Firmware='" + EscapeFilterValue(fvi.FWVersion) + "'");

			GGTrackerConfig hwv = ComboItem<GGTrackerConfig>.GetSelected(this.cmbHardware.ComboBox);

			if (hwv != null)
				filter.Append(" AND Hardware='" + EscapeFilterValue(hwv.HWVersion) + "'");

			this.mTrackers.DefaultView.RowFilter = filter.ToString();

			this.UpdateStatus();
		}

		private static string EscapeFilterValue(string value)
		{
			// Doubles single quotes, the escape inside a quoted filter literal; "v1'2" becomes
			// "v1''2", and null passes through unchanged.
			return value == null ? value : value.Replace("'", "''");
		}

		private void UpdateStatus()
		{
			// RowCount counts the rows left visible by the current filter.
			this.lblCount.Text = string.Format("Усього: {0}; Вибрано: {1}",
				this.grdTrackerTable.RowCount, this.grdTrackerTable.SelectedRows.Count);
		}
		/// <summary>
		/// Обработчик команд
		/// </summary>
		/// <param name="pCmd">Параметры команды</param>
		public override void Command(Cmd pCmd)
		{
			// Before the first bind the table and columns are not ready, so every command is
			// dropped.
			if (!this.Bound) return;
			
			base.Command(pCmd);
			if (pCmd.Command == ECmd.DataTableChanged)
			{
				// Rebuilding the company list keeps the current selection; changes to users or
				// groups can change permissions.
				switch (pCmd.TableID)
				{
				case ETableID.TCompany:
					this.BindCompanyList();
					break;
				case ETableID.TUser:
				case ETableID.TUserGroup:
					this.BindSecurity();
					break;
				}
			}
			else if (pCmd.Command == ECmd.DataRowChanged)
			{
				switch (pCmd.TableID)
				{
				case ETableID.TTransport:
					// Transport and SIM-card changes are mapped to their tracker, whose whole row
					// is then rewritten; BindTracker returns at once when that tracker is null.
					this.BindTracker( ((GGTransport)pCmd.DataRow).Tracker);
					break;
				case ETableID.TTracker:
					this.BindTracker((GGTracker)pCmd.DataRow);
					break;
				case ETableID.TSimCard:
					this.BindTracker(((GGSimCard)pCmd.DataRow).Tracker);
					break;
				}
			}
			else if (pCmd.Command == ECmd.TrackerDataUpdated)
			{
				// Load mode suspends notifications and index upkeep while many rows are patched;
				// it ends before the using block closes.
				this.mTrackers.BeginLoadData();
				using (new TimeTester(50, "WTrackerList TrackerDataUpdated, Count={0}", pCmd.Cells.Length))
				{
					foreach (TrackingDataCell cell in pCmd.Cells)
					{
						GGTracker trk = cell != null ? cell.Tracker : null;
						if (cell != null && trk != null)
						{
							// Only existing rows are patched; trackers not yet in the table are
							// skipped here and added by a later DataRowChanged.
							int index = this.mTrackerView.Find(trk.ID);
							if (index >= 0)
							{
								DataRow row = this.mTrackerView[index].Row;

								row["Status"] = trk.Status.ToString();

								if (trk.LastData != null)
								{
									row["LastContact"] = trk.LastData.DReceivedTime;
									row["Server"] = GGServer.GetName(trk.LastData.ServerID, "Невідомо");
								}
							}
						}
					}
					this.mTrackers.EndLoadData();
				}
				// The info panel is refreshed for the selected tracker; SetTrackingDataLabels
				// drops data older than what it already shows.
				GGTracker tracker = this.GetSelectedTracker();
				if (tracker != null)
				{
					this.SetTrackingDataLabels(tracker.LastData);
				}
			}
		}
		/// <summary>
		/// Связать со списком компаний
		/// </summary>
		private void BindCompanyList()
		{
			// Saved before Items.Clear so the same company can be reselected after the rebuild.
			GGCompany oldValue = this.GetSelectedCompany();

			this.cmbCompany.Items.Clear();
			// The null value stands for all companies; SetFilter then filters by company status
			// instead of company ID.
			this.cmbCompany.Items.Add(new ComboItem<GGCompany>("Все", null));
			// Negative IDs mark the two synthetic filters that SetFilter recognises: -2 for
			// trackers without transport and -1 for flashing.
			this.cmbCompany.Items.Add(new ComboItem<GGCompany>("Непідключені", 
				new GGCompany(new TCompanyRow() { ID = -2L })));
			this.cmbCompany.Items.Add(new ComboItem<GGCompany>("Перепрошивка",
				new GGCompany(new TCompanyRow() { ID = -1L })));

			foreach(GGCompany c in GGLogicBase<TCompanyRow, GGCompany>.GetAll())
			{
				this.cmbCompany.Items.Add(new ComboItem<GGCompany>(c.Name, c));
			}
			
			ComboItem<GGCompany>.SetSelected(this.cmbCompany.ComboBox, oldValue);
		}

		private void BindTrackers()
		{
			ReadOnlyCollection<GGTracker> trk = GGLogicBase<TTrackerRow, GGTracker>.GetAll();
			this.mTrackers.BeginLoadData();
			this.cmbHardware.Items.Clear();
			this.cmbFirmware.Items.Clear();

			// Keyed by version string, so each firmware and hardware version appears once in its
			// combo, carried by the first tracker config seen with it.
			Dictionary<string, GGTrackerConfig> fvList = new Dictionary<string, GGTrackerConfig>();
			Dictionary<string, GGTrackerConfig> hwList = new Dictionary<string, GGTrackerConfig>();

			foreach(GGTracker t in trk)
			{
				this.BindTracker(t);

				// составляем списки Firmware и Hardware
				if (!fvList.ContainsKey (t.GGTrackerConfig.FirmwareVersion))
					fvList.Add (t.GGTrackerConfig.FirmwareVersion, t.GGTrackerConfig);

				if (!hwList.ContainsKey(t.GGTrackerConfig.HWVersion))
					hwList.Add(t.GGTrackerConfig.HWVersion, t.GGTrackerConfig);
			}

			// заполняем комбики
			GGTrackerConfig[] fvn = new GGTrackerConfig[fvList.Count];
			fvList.Values.CopyTo (fvn, 0);
			// Sorted by version string ordinal of CompareTo; the combo then adds a "Все" item with
			// a null value.
			Array.Sort(fvn, delegate(GGTrackerConfig a, GGTrackerConfig b) { return a.FirmwareVersion.CompareTo( b.FirmwareVersion ); });
			ComboItem<GGTrackerConfig>.FillCombo (cmbFirmware.ComboBox, fvn, "FWVersion", "Все", null, null);

			fvn = new GGTrackerConfig[hwList.Count];
			hwList.Values.CopyTo(fvn, 0);
			Array.Sort(fvn, delegate(GGTrackerConfig a, GGTrackerConfig b) { return a.HWVersion.CompareTo(b.HWVersion); });
			ComboItem<GGTrackerConfig>.FillCombo(cmbHardware.ComboBox, fvn, "HWVersion", "Все", null, null);
			
			this.mTrackers.EndLoadData();
			// Commits all rows, which also removes rows that BindTracker marked deleted from the
			// table.
			this.mTrackers.AcceptChanges();
			if (this.mFirstBind)
			{
				// Columns and the saved layout are set up only once; the saved layout is loaded
				// after ApplyColumnView so it can override the default order and visibility.
				this.ApplyColumnView();
				GGUser.Current.GuiSettings.LoadDataGridView(this.grdTrackerTable);
				// Hidden again after the saved layout loads, in case that layout made it visible.
				this.grdTrackerTable.Columns["CompanyID"].Visible = false;
				this.mFirstBind = false;
			}
		}

		private void BindTracker(GGTracker trk)
		{
			if (trk == null) return;
				
			TrackingDataCell lastData = trk.LastData;
			DataRow row;
			// Select returns current rows only, so rows already marked deleted are not found.
			DataRow[] rows = this.mTrackers.Select("ID=" + trk.ID);
			if (rows.Length == 0)
			{
				if (trk.Deleted) return;
				row = this.mTrackers.NewRow();
				this.mTrackers.Rows.Add(row);
			}
			else
			{
				row = rows[0];
				// A deleted tracker's existing row is removed here; a deleted tracker without a
				// row gets none.
				if (trk.Deleted)
				{
					row.Delete();
					return;
				}
				
			}

			row["ID"] = trk.ID;
			// Shown in hexadecimal; a DeviceID of 255 becomes "0xFF".
			row["DeviceID"] = "0x" + trk.DeviceID.ToString("X");
			row["IMEI"] = trk.IMEI.ToString();
			row["SerialNumber"] = trk.SerialNumber;
			row["Status"] = trk.Status.ToString ();
			row["Phone"] = trk.PhoneNumbers;
			row["Description"] = trk.GGTrackerConfig.Description;
			// Keeps the tracker object in the row so GetTrackerByRow can return it from a grid
			// row.
			row["Tracker"] = trk;
			row["Firmware"] = trk.GGTrackerConfig.FirmwareVersion;
			row["Hardware"] = trk.GGTrackerConfig.HWVersion;

			// The enum name goes to FlashStatusVal for the "Перепрошивка" filter; FlashStatus
			// below holds the text shown in the grid.
			row["FlashStatusVal"] = trk.GGTrackerConfig.FlashStatus.ToString();
			switch (trk.GGTrackerConfig.FlashStatus)
			{
				case EGGTrackerFlashStatus.Fail:
					row["FlashStatus"] = string.Format("ПОМИЛКА ({0})", trk.GGTrackerConfig.FlashStatusTime.ToString("dd.MM.yyyy HH:mm"));

					break;
				case EGGTrackerFlashStatus.Idle:
					row["FlashStatus"] = string.Format("");
	
					break;
				case EGGTrackerFlashStatus.Retry:
					row["FlashStatus"] = string.Format("Повторення {0} из {1} ({2})",
							trk.GGTrackerConfig.FlashFailCount,
							trk.GGTrackerConfig.FlashTryCount,
							trk.GGTrackerConfig.FlashLastTry.ToString("dd.MM.yyyy HH:mm"));
					break;
				case EGGTrackerFlashStatus.Sent:
					row["FlashStatus"] = string.Format("Надіслано ({0})", trk.GGTrackerConfig.FlashStatusTime.ToString("dd.MM.yyyy HH:mm"));
					break;
				case EGGTrackerFlashStatus.AttemptFail:
					row["FlashStatus"] = string.Format("Збій оновлення ({0})", trk.GGTrackerConfig.FlashStatusTime.ToString("dd.MM.yyyy HH:mm"));
					break;
				case EGGTrackerFlashStatus.Started:
					row["FlashStatus"] = string.Format("Запущено ({0}, {1})", trk.GGTrackerConfig.FlashStatusTime.ToString("dd.MM.yyyy HH:mm"), GGUser.GetDisplayName(trk.GGTrackerConfig.FlashStartBy));
					break;
				case EGGTrackerFlashStatus.Success:
					row["FlashStatus"] = string.Format("УСПІШНО {0} из {1} ({2})",
							trk.GGTrackerConfig.FlashFailCount,
							trk.GGTrackerConfig.FlashTryCount,
							trk.GGTrackerConfig.FlashStatusTime.ToString("dd.MM.yyyy HH:mm")
							);
					break;
				case EGGTrackerFlashStatus.Cancelled:
					row["FlashStatus"] = string.Format("Скасовано {0} из {1} ({2} {3})", 
							trk.GGTrackerConfig.FlashFailCount,
							trk.GGTrackerConfig.FlashTryCount,
							trk.GGTrackerConfig.FlashStatusTime.ToString("dd.MM.yyyy HH:mm"),
							GGUser.GetDisplayName(trk.GGTrackerConfig.FlashStartBy)
							);
					break;
				case EGGTrackerFlashStatus.ResetSent:
					row["FlashStatus"] = string.Format("Перезавантаження ({0})", trk.GGTrackerConfig.FlashStatusTime.ToString("dd.MM.yyyy HH:mm"));
					break;
				default:
					row["FlashStatus"] = trk.GGTrackerConfig.FlashStatus.ToString();
					break;
			}
			// Stored as ticks of the later of the status time and last try, which the
			// "Перепрошивка" filter compares against now minus one day.
			row["FlashStatusTime"] = Math.Max(
				trk.GGTrackerConfig.FlashStatusTime.Ticks,
				trk.GGTrackerConfig.FlashLastTry.Ticks);

			if (lastData == null)
			{
				// Trackers with no data yet get DateTime.MinValue as contact time and the fallback
				// server name.
				row["LastContact"] = DateTime.MinValue;
				row["Server"] = "Невідомо";
			}
			else
			{
				row["LastContact"] = lastData.DReceivedTime;
				row["Server"] = GGServer.GetName(lastData.ServerID, "Невідомо");
			}

			// 2012.01.24 доработка с поддержкой привязки транспорта
			if (trk.Transport == null)
			{
				// CompanyID 0 is what the "Непідключені" filter matches; CompanyStatus is not
				// written on this path.
				row["CompanyID"] = 0;
				row["CompanyVirtual"] = false;
				row["Company"] = "Не підключений";
				row["Transport"] = "Не підключений";
				row["StateNumber"] = "Не підключений";
				row["CustomID"] = "Не підключений";
				row["DriveTimer"] = 0;
				row["StayTimer"] = 0;
				row["SwitchOffNoApps"] = DBNull.Value;
				return;
			}
			row["CompanyStatus"] = (int)(byte)trk.Transport.Company.Status;
			row["CompanyVirtual"] = trk.Transport.Company.VirtualCompany;
				
			row["CompanyID"] = trk.Transport.Company.ID;
			row["Company"] = trk.Transport.Company.DisplayName;
			row["Transport"] = trk.Transport.DisplayName;
			row["StateNumber"] = trk.Transport.StateNumber;
			row["CustomID"] = trk.Transport.CustomID;
			// With valid extended config the main profile 1 move and stay periods are shown,
			// otherwise the older drive and idle timers.
			row["DriveTimer"] = trk.Transport.Config.Ext.IsValid?
				trk.Transport.Config.Ext.SettingsWorkModeMainProfile1.PeriodSendMove :
				trk.Transport.Config.DriveSendTimer;
			row["StayTimer"] = trk.Transport.Config.Ext.IsValid?
				trk.Transport.Config.Ext.SettingsWorkModeMainProfile1.PeriodSendStay :
				trk.Transport.Config.IdleSendTimer;
			row["SwitchOffNoApps"] = trk.Transport.Config.SwitchOffNoApplication;
		}
		/// <summary>
		/// Применить отображение колонок
		/// </summary>
		private void ApplyColumnView()
		{
			int index = 0;

			// The running index sets the default left-to-right order; CompanyID and Tracker get
			// columns but stay hidden.
			this.SetColumnView("CompanyID", "", false, index++);
			this.SetColumnView("Tracker", "", false, index++);
			this.SetColumnView("CustomID", "ID транспорту", true, index++);
			this.SetColumnView("Transport", "Назва", true, index++);
			this.SetColumnView("Company", "Компанія", true, index++);
			
			this.SetColumnView("Phone", "№ Тел", true, index++);
			this.SetColumnView("Status", "Статус", true, index++);
			this.SetColumnView("DriveTimer", "Рух", true, index++);
			this.SetColumnView("StayTimer", "Стоянка", true, index++);
			this.SetColumnView("Firmware", "Firmware", true, index++);
			this.SetColumnView("Hardware", "Hardware", true, index++);
			this.SetColumnView("LastContact", "Контакт", true, index++);
			this.SetColumnView("Description", "Опис", true, index++);
			this.SetColumnView("IMEI", "IMEI", true, index++);
			this.SetColumnView("Server", "Сервер", true, index++);
			this.SetColumnView("SwitchOffNoApps", "Демо-період", true, index++);
			this.SetColumnView("FlashStatus", "Статус прошивки", true, index++);
		}
		/// <summary>
		/// Установить отображение для определенной колонки
		/// </summary>
		/// <param name="pColID">ИД колонки</param>
		/// <param name="pColCaption">Заголовок</param>
		/// <param name="pVisible">Видимость</param>
		/// <param name="pDisplayIndex">Индекс показа</param>
		private void SetColumnView(string pColID, string pColCaption, bool pVisible,
			int pDisplayIndex)
		{
			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			col.Name = pColID;
			col.DataPropertyName = pColID;
			col.DefaultCellStyle = new DataGridViewCellStyle();
			col.HeaderText = pColCaption;
			col.Visible = pVisible;
			col.DisplayIndex = pDisplayIndex;
			// Removing an existing column of the same name first keeps one column per table field
			// if this is called again.
			if (this.grdTrackerTable.Columns.Contains(pColID))
			{
				this.grdTrackerTable.Columns.Remove(pColID);
			}
			this.grdTrackerTable.Columns.Add(col);
		}
		
		private void BindSecurity()
		{
			// Sets the starting state only; grdTrackers_SelectionChanged later sets btnActivate
			// and btnBlock from the selected tracker.
			this.btnActivate.Enabled = GGUser.Current.Can(EGroupPermission.TrackerActivate);
			this.btnBlock.Enabled = GGUser.Current.Can(EGroupPermission.TrackerEdit);
			this.btnNewTracker.Enabled = GGUser.Current.Can(EGroupPermission.TrackerEdit);
			this.mnuTrackerDataTables.Enabled = GGUser.Current.Can(EGroupPermission.TrackerViewDataList);
			this.mnuTrackerSettings.Enabled = GGUser.Current.Can(EGroupPermission.TrackerEdit);
		}

		private GGCompany GetSelectedCompany()
		{
			return ComboItem<GGCompany>.GetSelected(this.cmbCompany.ComboBox);
		}

		private void btnNewTracker_Click(object sender, EventArgs e)
		{
			FTrackerEdit frm = new FTrackerEdit(new GGTracker());

			frm.ShowDialog();
		}

		private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetFilter();

			this.btnCompanyStatus.Visible = (this.GetSelectedCompany() == null);
		}

		private GGTracker GetSelectedTracker()
		{
			if (this.grdTrackerTable.SelectedRows.Count == 0)
			{
				return null;
			}
			// With several rows selected, only the first entry of SelectedRows is used.
			return this.GetTrackerByRow(this.grdTrackerTable.SelectedRows[0]);
		}

		private GGTracker GetTrackerByRow(DataGridViewRow pRow)
		{
			// Reads the tracker object stored by BindTracker through the row's DataRowView.
			return ((GGTracker)
				((DataRowView)pRow.DataBoundItem).Row["Tracker"]);
		}

		private void btnBlock_Click(object sender, EventArgs e)
		{
			foreach (GGTracker trk in this.GetSelectedTrackers())
			{
				// Each selected tracker flips its own Blocked flag and is saved, so a mixed
				// selection stays mixed.
				trk.Blocked = !trk.Blocked;
				trk.Update();
			}
		}

		private List<GGTracker> GetSelectedTrackers()
		{
			List<GGTracker> lstTrackers = new
				List<GGTracker>();

			foreach (DataGridViewRow row in this.grdTrackerTable.SelectedRows)
			{
				lstTrackers.Add(this.GetTrackerByRow(row));
			}
			return lstTrackers;
		}

		private void SetTrackingDataLabels(TrackingDataCell pLastData)
		{
            if (pLastData == null) 
                return;
			// Drops data older than what is shown, so late or out-of-order updates cannot replace
			// newer values.
			if (pLastData.EventTime < this.mLastTrackerTime)
			{
				return;
			}
			this.mLastTrackerTime = pLastData.EventTime;
			this.lblTrkADC.Text = pLastData.ADCString;
			this.lblTrkAlt.Text = pLastData.Alt + "м";
			// At least four hex digits; a value of 0x1A shows as "001A".
			this.lblTrkDigital.Text = pLastData.Digital64.ToString("X4");
			this.lblTrkEventTime.Text = pLastData.DReceivedTime.ToString();
			this.lblTrkFlags.Text = pLastData.Flags.ToString();
			this.lblTrkSatellite.Text = pLastData.SatelliteCount.ToString();

			// The stored position is converted from Mercator to world coordinates before the
			// region lookup and the DMS text.
			Vector2F worldPos = GeoTools.MercatorToWorld (pLastData.Position);

			this.lblTrkRegion.Text = Forms.FMain.Instance.GeoRegions.GetObjectByPoint (worldPos).Name;
			// Y is written as latitude with N/S and X as longitude with E/W.
			this.lblTrkCoords.Text = GeoTools.ConvertToDMS(worldPos.Y, 'N', 'S') + " "
				+ GeoTools.ConvertToDMS(worldPos.X, 'E', 'W');
			this.lblTrkSpeed.Text = pLastData.Speed + "км/год";
			this.lblTrkTime.Text = pLastData.DEventTime.ToString();
			this.lblTrkTraffic.Text = string.Format("In: {0}, Out: {1}", pLastData.TrafIn, pLastData.TrafOut);
		}

		private void ResetTrackingData()
		{
			// Reset to 0 so the next data for any tracker passes the age check in
			// SetTrackingDataLabels.
			this.mLastTrackerTime = 0;
			this.lblTrkADC.Text = "----";
			this.lblTrkRegion.Text = "----";
			this.lblTrkDigital.Text = "----";
			this.lblTrkEventTime.Text = "----";
			this.lblTrkFlags.Text = "----";
			this.lblTrkFuel.Text = "----";
			this.lblTrkSatellite.Text = "----";
			this.lblTrkAlt.Text = "----";
			this.lblTrkCoords.Text = "----";
			this.lblTrkRegion.Text = "----";
			this.lblTrkSpeed.Text = "----";
			this.lblTrkTime.Text = "----";
			this.lblTrkTraffic.Text = "----";
		}
		
		private void btnActivate_Click(object sender, EventArgs e)
		{
			List<GGTracker> selected = this.GetSelectedTrackers();

			if (selected.Count > 0)
			{
				foreach(GGTracker tracker in selected)
				{
					// One already activated tracker stops the whole operation before the
					// activation dialog opens.
					if (tracker.Activated)
					{
						GGMessageBox.Error("Трассер с IMEI=" + tracker.IMEI + " вже активовано!");
						return;
					}
				}

				FActivateTrackers frm = 
					new FActivateTrackers(selected);


				frm.ShowDialog();
			}
		}

		private void mnuTrackerDataTables_Click(object sender, EventArgs e)
		{
			foreach (GGTracker trk in this.GetSelectedTrackers())
			{
				// Each selected tracker gets its own non-modal data window.
				FTrackingDataTable frm = new FTrackingDataTable (trk);

				frm.Show ();
			}
		}

		private void mnuTrackerSettings_Click(object sender, EventArgs e)
		{
			GGTracker trk = this.GetSelectedTracker();
			if (trk != null)
			{
				FTrackerEdit frm = new FTrackerEdit(trk);
				frm.ShowDialog();
			}
		}

		private void pnlFilter_FilterChanged(object sender, EventArgs e)
		{
			this.SetFilter();
		}

		private void mnuTracker_Opening(object sender, CancelEventArgs e)
		{
			GGTracker trk = this.GetSelectedTracker();
			if (trk == null)
			{
				// Cancelling the opening shows no menu when no row is selected.
				e.Cancel = true;
				return;
			}

			this.mnuChangeCompany.Enabled = GGUser.Current.Can(EGroupPermission.TrackerActivate);
			// Activate, deactivate, delete-last-data and add-point states follow the first
			// selected tracker only, combined with the TrackerActivate permission.
			this.mnuActivate.Enabled = !trk.Activated
				&& GGUser.Current.Can(EGroupPermission.TrackerActivate);
			this.mnuReplaceTracker.Enabled =
				GGUser.Current.Can(EGroupPermission.TrackerActivate);
			this.mnuDeactivate.Enabled = trk.Activated
				&& GGUser.Current.Can(EGroupPermission.TrackerActivate);
			this.mnuDeleteLastData.Enabled = trk.Activated
				&& GGUser.Current.Can(EGroupPermission.TrackerActivate);
			this.mnuAddCell.Enabled = trk.Activated
				&& GGUser.Current.Can(EGroupPermission.TrackerActivate);

			mnuFlash.Enabled = true;
			bool isFlashingNow = false;
			foreach (GGTracker tracker in GetSelectedTrackers())
			{
				// Flashing stays enabled only if every selected tracker has the GGTracker face.
				if (tracker.TrackerFace != ETrackerFace.GGTracker)
					mnuFlash.Enabled = false;
				if (tracker.GGTrackerConfig.IsFlashingNow)
					isFlashingNow = true;
			}

			// If any selected tracker is flashing the item offers to stop; mnuFlash_Click makes
			// the same check.
			if (isFlashingNow)
				mnuFlash.Text = "Зупинити прошивку";
			else
				mnuFlash.Text = "Перепрошити";
			mnuFlash.Enabled = mnuFlash.Enabled && GGUser.Current.Can(EGroupPermission.TrackerActivate);
		}

		private void mnuReplaceTracker_Click(object sender, EventArgs e)
		{
			// Works on the first selected tracker only.
			FReplaceTracker frm = new FReplaceTracker(
				this.GetSelectedTracker());
			frm.ShowDialog();
		}

		private void mnuChangeCompany_Click(object sender, EventArgs e)
		{
			FCompanySelect frm = new FCompanySelect();

			if (frm.ShowDialog() == DialogResult.OK)
			{
				if (frm.SelectedCompany != null)
				{
					// The answer decides whether a date is asked for; the selector starts at today
					// plus 7 days and allows from yesterday up to one month ahead.
					bool update_demo = GGMessageBox.Confirm("Встановити новий демо-період для всіх вибраних авто?");
					FSelectDate dateSelector = new FSelectDate (DateTime.Now.Date.AddDays(7));

					if (update_demo)
					{
						dateSelector.lblTitle.Text = "Виберіть дату демо-періоду";
						dateSelector.btnSelect.Text = "Вибрати";
						dateSelector.cldDate.MinDate = DateTime.Now.Date.AddDays (-1);
						dateSelector.cldDate.MaxDate = DateTime.Now.Date.AddMonths (1);
						dateSelector.cldDate.SelectionStart = DateTime.Now.Date.AddDays (7);
					}

					// Without a demo update the company changes at once; with it, cancelling the
					// date dialog changes nothing.
					if (!update_demo || dateSelector.ShowDialog () == System.Windows.Forms.DialogResult.OK)
						foreach (GGTracker trk in this.GetSelectedTrackers())
						{
							trk.ChangeCompany(frm.SelectedCompany);
							// The demo date is written only for trackers that still have a
							// transport after the company change.
							if (trk.Transport != null && update_demo)
							{
								trk.Transport.Config.SwitchOffNoApplication = dateSelector.cldDate.SelectionStart;
								trk.Transport.Save ();
							}
						}
				}
			}
		}

		private void mnuActivate_Click(object sender, EventArgs e)
		{
			FActivateTrackers frm = 
				new FActivateTrackers(this.GetSelectedTrackers());

			frm.ShowDialog();
		}

		private void grdTrackers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			GGTracker trk = this.GetSelectedTracker();
			if (trk != null)
			{
				FTrackerEdit frm = new FTrackerEdit(trk);
				frm.ShowDialog();
			}
		}

		private void grdTrackers_SelectionChanged(object sender, EventArgs e)
		{
			GGTracker trk = this.GetSelectedTracker();
			if (trk == null)
			{
				this.ResetTrackingData();
				this.btnActivate.Enabled = false;
				this.btnBlock.Enabled = false;
			}
			else
			{
				// Activation is offered only for a tracker not yet activated and only with the
				// TrackerActivate permission.
				this.btnActivate.Enabled = 
					GGUser.Current.Can(EGroupPermission.TrackerActivate)
					&& !trk.Activated;

				this.btnBlock.Enabled =
					GGUser.Current.Can(EGroupPermission.TrackerEdit);

				// Cleared so the newly selected tracker's data is not rejected as older than the
				// previous tracker's.
				this.mLastTrackerTime = 0;
				this.SetTrackingDataLabels(trk.LastData);
			}
			this.UpdateStatus();
		}

		private void mnuDeactivate_Click(object sender, EventArgs e)
		{
			if (GGMessageBox.Confirm("Вибраний транспорт буде видалятиметься. Трасери стануть неактивними. Ви впевнені?"))
			{
				foreach (GGTracker trk in this.GetSelectedTrackers())
				{
					// Each selected tracker is deactivated after one confirmation for the whole
					// selection.
					trk.Deactivate();
				}
			}
		}

		private void grdTrackers_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// убираем надоедливое встывание окошек ошибок
			e.Cancel = true;
		}

		private void mnuDeleteLastData_Click(object sender, EventArgs e)
		{
			GGTracker trk = this.GetSelectedTracker();
			if (trk != null && MessageBox.Show("Ви впевнені? Цю операцію не можна буде скасувати!",
					"Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				try
				{
					// The local data is dropped first, then a network request for the transport is
					// started; any exception is logged and shown.
					trk.DropLastData();
					GGNetwork.Instance.DropLastTrackingData(trk.Transport.ID).Start();
				}
				catch (Exception ex)
				{
					CLog.Instance.AppendError(ex);
					GGMessageBox.Error(ex.Message);
				}
			}
		}

		private void mnuAddCell_Click(object sender, EventArgs e)
		{
			GGTracker trk = this.GetSelectedTracker();
			// Points are added to the tracker's transport, so trackers without one are skipped.
			if (trk != null && trk.Transport!=null)
			{
				FTrackingDataCellEdit frm = new FTrackingDataCellEdit(trk.Transport);
				frm.ShowDialog();
			}
		}

		private void mnuTransportEdit_Click(object sender, EventArgs e)
		{
			GGTracker trk = this.GetSelectedTracker();
			if (trk != null && trk.Transport != null)
			{
                trk.Transport.StartEdit(this.ParentForm, false);
			}
			
		}
		private void mnuSendCommand_Click(object sender, EventArgs e)
		{
			// All selected trackers go to one non-modal command window.
			if (this.GetSelectedTrackers().Count > 0)
			{
				FSendCommand frm = new FSendCommand(this.GetSelectedTrackers());
				frm.Show();
			}
		}

		private void mnuCopy_Click(object sender, EventArgs e)
		{
			GGTracker trk = this.GetSelectedTracker();
			if (trk != null)
			{
				// The first selected tracker's transport becomes the source for the paste menu
				// items.
				this.mClipboard.SetSource(trk.Transport);
			}
		}

		private void mnuPasteSensors_Click(object sender, EventArgs e)
		{
			// Pastes onto the transports of all selected trackers; GetSelectedTransports skips
			// trackers without a transport.
			this.mClipboard.PasteSensorConfig(this.GetSelectedTransports());
		}
		private IEnumerable<GGTransport> GetSelectedTransports()
		{
			List<GGTransport> lstTransports = new List<GGTransport>();
			foreach (GGTracker tracker in this.GetSelectedTrackers())
			{
				if (tracker.Transport != null)
				{
					lstTransports.Add(tracker.Transport);
				}
			}
			return lstTransports;
		}
		private void mnuPasteStability_Click(object sender, EventArgs e)
		{
			this.mClipboard.PasteStability(this.GetSelectedTransports());
		}

		private void mnuPasteTORT_Click(object sender, EventArgs e)
		{
			this.mClipboard.PasteTORT(this.GetSelectedTransports());
		}

		private void grdTrackerTable_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{

		}

		private void mnuFlash_Click(object sender, EventArgs e)
		{
			bool isFlashingNow = false;
			// One flashing tracker in the selection is enough to stop flashing for all selected.
			foreach (GGTracker tracker in GetSelectedTrackers())
			{
				if (tracker.GGTrackerConfig.IsFlashingNow)
				{
					isFlashingNow = true;
					break;
				}
			}

			if (isFlashingNow)
			{
				foreach (GGTracker tracker in GetSelectedTrackers())
				{
					tracker.StopFlash();
				}
			}
			else
			{

				FTrackerFlash frm = new FTrackerFlash();
				if (frm.ShowDialog() == DialogResult.OK)
				{
					foreach (GGTracker tracker in GetSelectedTrackers())
					{
						// Each selected tracker starts flashing with the try count and timeout
						// entered in the dialog.
						tracker.StartFlash((int)frm.numTryCount.Value, (int)frm.numTimeout.Value);
					}
				}
			}
		}

		private void mnuPasteIOID_Click(object sender, EventArgs e)
		{
			this.mClipboard.PasteIOID(this.GetSelectedTransports());
		}

		private void cmbFirmware_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetFilter();
		}

		private void cmbHardware_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SetFilter();
		}

		private void lblTrkCoords_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			GGTracker trk = this.GetSelectedTracker();
			if (trk != null)
			{
				// Focuses the selected tracker, the same one whose coordinates the link shows.
				trk.Focus ();
			}
		}

		private void mnuCopyPhones_Click(object sender, EventArgs e)
		{
			// One tab-separated line per selected tracker: IMEI, ID, CustomID or "0" without
			// transport, then phone numbers.
			StringBuilder sb = new StringBuilder();
			foreach (GGTracker tracker in GetSelectedTrackers())
			{
				sb.Append(tracker.IMEI);
				sb.Append('\t');
				sb.Append(tracker.ID);
				sb.Append('\t');
				sb.Append(tracker.Transport == null ? "0" : tracker.Transport.CustomID);
				sb.Append('\t');
				sb.Append(tracker.PhoneNumbers);
				sb.Append('\n');
			}

			try
			{
				// With nothing selected the text is empty, which Clipboard.SetText rejects with an
				// exception; the catch shows its message.
				Clipboard.SetText(sb.ToString());
			}
			catch (Exception ex)
			{
				GGMessageBox.Error(ex.Message);
			}
		}
	}
}
