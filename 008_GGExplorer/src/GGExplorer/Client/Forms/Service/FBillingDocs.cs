/*
 * Builds, previews, prints, e-mails and exports billing documents for a list of companies for one
 * month. BindList gives each company a consecutive document number, stored in its Tag, and
 * ProcessTemplate later writes that number into the HTML it fills from the company agent's
 * template for the current document type. Printing writes the filled documents, two to a page,
 * into one temporary HTML file. Sending renders each document in an off-screen browser and mails a
 * JPEG of it from the DocumentCompleted handler. Exporting writes one DBF row set per company.
 * Changing the document type, month, start number or selection refreshes the numbering or the
 * preview.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Network;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;
using GGExplorer.Client.Properties;
using ListToDBF;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using gartenix.Core;
using gartenix.Calc;


namespace GGExplorer.Client.Forms.Service
{
	/// <summary>
	/// Формирование, просмотр, печать, рассылка и экспорт биллинговых документов (счетов и актов) по компаниям.
	/// </summary>
	internal partial class FBillingDocs : FBase
	{
		#region Properties

		/// <summary>
		/// The caller's list itself, not a copy, so removing a company here also removes it from
		/// the caller's list.
		/// </summary>
		private List<GGCompany>	mCompanies;
		/// <summary>
		/// Current document type; it picks the agent template key, the counter name and the export
		/// file prefix.
		/// </summary>
		private EBillingDocType	mDocType;
		/// <summary>
		/// Number after the last one handed out by BindList; saved as the counter value once all
		/// documents are sent.
		/// </summary>
		private int mMaxDocID = 0;

		/// <summary>
		/// Текущий месяц
		/// </summary>
		private DateTime SelectedDate
		{
			// Maps the combo index to a month: the first day of the month one year back, plus one
			// month per index, so index 0 is that month and index 12 is the current month.
			get
			{
				DateTime date = DateTime.Now.AddYears(-1).Date;
				date = date.AddDays(-date.Day + 1);
				date = date.AddMonths(cmbMonth.SelectedIndex);
				return date;
			}
			// Inverts the getter approximately by dividing the days between the 15th of both
			// months by 30; 12 months later is about 365 days, giving 12.17, truncated to 12.
			// Out-of-range months leave the selection unchanged.
			set
			{
				DateTime date = DateTime.Now.AddYears(-1).Date;
				date = new DateTime(date.Year, date.Month, 15);
				int index = (int) ((new DateTime(value.Year, value.Month, 15) - date).TotalDays / 30);
				if ((index >= 0) && (index < cmbMonth.Items.Count))
				{
					cmbMonth.SelectedIndex = index;
				}
			}
		}

		/// <summary>
		/// Текущая выбранная компания
		/// </summary>
		private GGCompany SelectedCompany
		{
			get
			{
				if (lstDoc.SelectedItems.Count == 0)
					return null;

				// The list allows only one selection, so the first selected item is the selected
				// company; its Tag is set by BindList.
				return (GGCompany)lstDoc.SelectedItems[0].Tag;
			}
		}

		#endregion

		/// <summary>
		/// Конструктор
		/// </summary>
		public FBillingDocs(List<GGCompany> pCompanies, DateTime pMonth)
		{
			InitializeComponent();

			mCompanies = pCompanies;

			// Fills the type combo with the enum values, Act being the value passed as initial.
			ComboItem<EBillingDocType>.FillComboEnum(cmbDocType.ComboBox, null, null, EBillingDocType.Act);

			Bind();

			// Overrides the default previous-month selection made in Bind when pMonth falls within
			// the 18 listed months.
			SelectedDate = pMonth;
		}

		/// <summary>
		/// Заполнить данными
		/// </summary>
		private void Bind()
		{
			BindList();

			// Called directly to load mDocType and the start number before the month list exists.
			cmbDocType_SelectedIndexChanged(this, EventArgs.Empty);

			// Заполняем список месяцев. Начиная с -12 мес. По +6 мес.
			for (DateTime i = DateTime.Now.AddYears(-1); i < DateTime.Now.AddMonths(6); i = i.AddMonths(1))
			{
				// The loop yields months -12 through +5 relative to now, 18 items; only the index
				// is used later, through SelectedDate.
				cmbMonth.Items.Add(new ComboItem<DateTime>(i.ToString("yyyy MMMM"), i));
			}

			// Устанавливаем на предыдущий
			cmbMonth.SelectedIndex = cmbMonth.Items.Count - 7;

			// Setting Text raises txtBillNum_TextChanged when the value changes, which renumbers
			// the list and reloads the preview.
			txtBillNum.Text = GGNetwork.Instance.GetCounter(mDocType.ToString(), 0).Start().ToString();
		}

		private void BindList()
		{
			// Заполняем список компаний
			lstDoc.Items.Clear();
			// A start number that cannot be parsed falls back to the default 0 passed here.
			int billNum = CConvert.GetInt(txtBillNum.Text, 0);
			foreach (GGCompany company in mCompanies)
			{

				ListViewItem item = new ListViewItem(billNum.ToString());
				item.SubItems[0].Tag = billNum;
				item.SubItems.Add(company.DisplayName).Tag = company.DisplayName;
				// Numbers are consecutive in list order: start 100 with three companies gives 100,
				// 101, 102 and leaves mMaxDocID at 103. Any rebind renumbers everything from the
				// start value.
				company.Tag = billNum++;

				item.Tag = company;
				this.lstDoc.Items.Add(item);

				// если что-то не заполнено - ред цветом
				if  (
								(company.Agent == null)
					||	(string.IsNullOrEmpty(company.BillingEmail))
					||	(string.IsNullOrEmpty(company.ContractDate))
					||	(string.IsNullOrEmpty(company.ContractNumber))
					||	(string.IsNullOrEmpty(company.Description))
					||	(string.IsNullOrEmpty(company.FactName))
						)
				{
					item.ForeColor = Color.Red;
				}
			}
			mMaxDocID = billNum;
		}

		/// <summary>
		/// Обработка кнопки "просмотр"
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			PrintDocs(mCompanies.ToArray());
		}

		/// <summary>
		/// Writes all documents to one HTML file in the temp folder and opens it with the shell's
		/// default handler for .html files.
		/// </summary>
		private void PrintDocs(GGCompany[] pList)
		{
			string title = Path.GetTempPath() + "/ggeprint.html";
			using (StreamWriter outFile = new StreamWriter(title))
			{
				outFile.Write("<html><head><meta charset=\"UTF-8\"><style type=\"text/css\" media=\"print\">" +
					"@page { size: landscape; }" +
					" .billitem { width: 50%; vertical-align: top; }" +
					"</style>"+

					"<style type=\"text/css\">" +
					".billitem { width: 50%; vertical-align: top; }" +
					"</style>" +
					"</head><body>");

				// Steps two companies at a time; each pair shares one table row, the right cell
				// staying empty when the list has an odd count.
				for (int i = 0; i < pList.Length; i += 2)
				{
					int index = i;
					outFile.Write("<table style=\"width: 100%\"><tr><td class=\"billitem\" style=\"padding-right: 10pt\">");

					outFile.Write(ProcessTemplate(pList[index], SelectedDate, mDocType));

					outFile.Write("</td><td class=\"billitem\" style=\"padding-left: 10pt\">");

					index++;
					if (index < pList.Length)
					{
						outFile.Write(ProcessTemplate(pList[index], SelectedDate, mDocType));
					}

					outFile.Write("</td></tr></table>");

					// Adds a page break only between pairs: with 5 companies, breaks follow pairs
					// starting at 0 and 2 but not the last one at 4.
					if (i + 2 < pList.Length)
					{
						outFile.Write(@"<div style=""page-break-before: always;""></div>");
					}
				}
				outFile.Write("</body></html>");
			}

			Process.Start(title);
		}

		private void btnMonthBack_Click(object sender, EventArgs e)
		{
			// The guards keep the index inside the combo range; each change raises
			// cmbMonth_SelectedIndexChanged and reloads the preview.
			if (cmbMonth.SelectedIndex > 0)
			{
				cmbMonth.SelectedIndex--;
			}
		}

		private void btnMonthNext_Click(object sender, EventArgs e)
		{
			if (cmbMonth.SelectedIndex < cmbMonth.Items.Count - 1)
			{
				cmbMonth.SelectedIndex++;
			}
		}

		private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadWebPreview();
		}

		/// <summary>
		/// Clears the preview first so that a missing selection leaves the pane empty.
		/// </summary>
		private void LoadWebPreview()
		{
			webDoc.DocumentText = "";
			if (SelectedCompany == null)
				return;

			int selectedItemIndex = lstDoc.SelectedIndices[0];

			// Если не указан агент
			if (SelectedCompany.Agent == null)
			{
				webDoc.DocumentText = "<center>Для компанії не встановлено агента</center>";
				return;
			}

			webDoc.DocumentText = ProcessTemplate(SelectedCompany, SelectedDate, mDocType);
		}

		/// <summary>
		/// One service line of a document; its fields fill the placeholders inside the repeated
		/// {{...}} block of a template.
		/// </summary>
		private class Item
		{
			public float Price = 0f;
			public List<GGService> Services = new List<GGService>();
			public int Count = 1;
			public string ServicesLine = "";
		}

		/// <summary>
		/// One exported line: a code, a count and a price.
		/// </summary>
		private class ExportBillItem
		{
			public string Code;
			public int Count;
			public decimal Price;
		}

		/// <summary>
		/// One exported document; the fields are filled in ExportDocs and the list is passed to
		/// DbfCreator.
		/// </summary>
		private class ExportBill
		{
			public DateTime Date;
			public string DocNumber;
			public string OwnOKPO;
			public string CompOKPO;
			public string Contract;
			public string BankAcc;
			public string City;
			public string Responsive;
			public string Chief;
			public List<ExportBillItem> Items = new List<ExportBillItem>();
		}

		/// <summary>
		/// Fills the agent's template for pDocType with company and month data. A single line item
		/// is built whose price is the sum of every transport's counted fee for the month; its
		/// total must match the company's own fee for the month to within 0.01, or an exception is
		/// thrown.
		/// </summary>
		public static string ProcessTemplate(GGCompany pComp, DateTime pSelectedDate, EBillingDocType pDocType)
		{
			BillingItem fee = pComp.Billing.GetBillingForMonth(pSelectedDate);
			List<Item> items = new List<Item>();
			Item item = new Item();
			items.Add(item);
			item.ServicesLine = "Інформаційне обслуговування системи GPS-моніторингу транспорту";
			item.Price = 0;

			foreach (GGTransport tr in GGLogicBase<TTransportRow, GGTransport>.GetByCompany(pComp))
			{
				item.Price += tr.Billing.GetBillingForMonth(pSelectedDate).CountedFee;
			}

			// Checked only after the transport sum, so that sum is computed even for companies
			// without an agent.
			if (pComp.Agent == null)
				return "<center>Для компанії не встановлено агента</center>";
			// Templates are looked up by the enum name; an empty or null entry returns a fixed
			// message instead of a document.
			string res = pComp.Agent.Docs[pDocType.ToString()];
			if (string.IsNullOrEmpty(res))
				return "Шаблон не визначено";
			
			// Line breaks are removed because "." in the regex does not match a newline, so a
			// block spanning lines would otherwise not be found.
			res = res.Replace("\n", "").Replace("\r", "");
			string result = "";
			// Разбираем "услуги"
			int iResult = 0;
			// Group 1 is the text between {{ and }}: the row template repeated once per item.
			Regex items1 = new Regex(".*{{(.*)}}", RegexOptions.IgnoreCase | RegexOptions.Compiled);
			foreach (Match match in items1.Matches(res))
			{
				double serviceCounted = 0;
				Group serviceTemplate = match.Groups[1];
				// Copies the text before the block; the -2 leaves out the opening braces, and the
				// next line moves past the closing ones.
				result += res.Substring(iResult, serviceTemplate.Index - iResult - 2);
				iResult = serviceTemplate.Index + serviceTemplate.Length + 2;

				for (int i = 0; i < items.Count; i++)
				{
					Item data = items[i];
					// Row placeholders are replaced here first, so [COUNT] inside the block is the
					// item count, while [COUNT] outside it is later replaced by the number of
					// items.
					string itemRes = serviceTemplate.Value.Replace("[N]", (i+1).ToString());
					itemRes = itemRes.Replace("[NAME]", data.ServicesLine);
					itemRes = itemRes.Replace("[PKGDATE]", pSelectedDate.ToString("MMMM yyyy"));
					itemRes = itemRes.Replace("[COUNT]", data.Count.ToString());
					itemRes = itemRes.Replace("[PRICE]", data.Price.ToString("f2"));
					itemRes = itemRes.Replace("[TOTALPRICE]", (data.Price*data.Count).ToString("f2"));

					serviceCounted += data.Price * data.Count;
					result += itemRes;
				}

				// With one item at a price of 120.00 and count 1, the row sum is 120.00 and the
				// company fee must lie within 0.01 of it.
				if (Math.Abs(serviceCounted - fee.CountedFee) >= 0.01)
				{
					throw new Exception("Сума не збігається");
				}
			}
			result += res.Substring(iResult);

			result = result.Replace("[DATE]", pSelectedDate.ToLongDateString());
			// The last day of the month, since pSelectedDate is the first day as produced by
			// SelectedDate.
			result = result.Replace("[LASTDATE]", pSelectedDate.AddMonths(1).AddDays(-1).ToLongDateString());
			result = result.Replace("[YEAR]", pSelectedDate.ToString("yy"));
			result = result.Replace("[MONTH]", pSelectedDate.ToString("MM"));
			result = result.Replace("[BILLNUM]", pComp.Tag.ToString());
			// FactName is preferred; an empty FactName falls back to Name.
			result = result.Replace("[COMPANY]", (pComp.FactName.Length == 0 ? pComp.Name : pComp.FactName));
			result = result.Replace("[COMPANY_DESCR]", pComp.Description);
			result = result.Replace("[CONTRACTNUM]", pComp.ContractNumber);
			result = result.Replace("[CONTRACTDATE]", pComp.ContractDate);
			result = result.Replace("[BALANCE]", pComp.Balance.ToString("f2"));
			result = result.Replace("[SUBFEE]", fee.CountedFee.ToString("f2"));
			// Amount to pay is the fee minus the balance: a fee of 120 and a balance of 50 give
			// 70.00.
			result = result.Replace("[TOPAY]", ((decimal)fee.CountedFee - pComp.Balance).ToString("f2"));
			result = result.Replace("[CREDITLIMIT]", pComp.CreditLimit.ToString("f2"));
			result = result.Replace("[COUNT]", items.Count.ToString());
			result = result.Replace("[TOTAL]", fee.CountedFee.ToString("f2"));
			// The fee is treated as including VAT at 20 percent: a fee of 120 gives VAT 20.00 and
			// an amount without VAT of 100.00.
			result = result.Replace("[TOTALVAT]", (-(fee.CountedFee / 1.2 - fee.CountedFee)).ToString("f2"));
			result = result.Replace("[TOTALNOVAT]", (fee.CountedFee - -(fee.CountedFee / 1.2 - fee.CountedFee)).ToString("f2"));
			result = result.Replace("[TOTALC]", fee.CountedFee.ToString("f2"));
			result = result.Replace("[USERNAME]", GGUser.Current.Name);
			result = result.Replace("[CHIEF]", pComp.Chief);

			// The same three amounts are also written out as words, in hryvnias and kopecks.
			MoneyToStr money2Str = new MoneyToStr("UAH", "UKR", "коп");
			result = result.Replace("[TOTAL_STR]", money2Str.convertValue(fee.CountedFee));
			result = result.Replace("[TOTALVAT_STR]", money2Str.convertValue(-(fee.CountedFee / 1.2 - fee.CountedFee)));
			result = result.Replace("[TOTAL_NOVAT_STR]", money2Str.convertValue(fee.CountedFee - -(fee.CountedFee / 1.2 - fee.CountedFee)));

			return result;
		}

		/// <summary>
		/// Replaces placeholders from pData's properties, then, for each {{...}} match, appends the
		/// block once for every element of pList, each filled from that element's properties.
		/// </summary>
		private string TemplateProcess(string pTemplate, object pData, List<object> pList)
		{
			string res = TemplateProcessObject(pTemplate, pData);
			
			// Разбираем "событий"
			Regex items1 = new Regex(".*{{(.*)}}", RegexOptions.IgnoreCase | RegexOptions.Compiled);
			int iResult = 0;
			foreach (Match match in items1.Matches(res))
			{
				Group serviceTemplate = match.Groups[1];
				res += res.Substring(iResult, serviceTemplate.Index - iResult - 2);
				iResult = serviceTemplate.Index + serviceTemplate.Length + 2;	
			
				foreach (object data in pList)
				{
					res += TemplateProcessObject(serviceTemplate.Value, data);
				}
			}

			return res + pTemplate.Substring(iResult);
		}

		/// <summary>
		/// Each public property named Name fills "[NAME]"; a property whose value is null makes
		/// ToString throw.
		/// </summary>
		private string TemplateProcessObject(string pTemplate, object pData)
		{
			foreach (PropertyInfo prop in pData.GetType().GetProperties())
			{
				pTemplate = pTemplate.Replace("[" + prop.Name.ToUpper() + "]", prop.GetValue(pData, null).ToString());
			}
			return pTemplate;
		}

		private void lstDoc_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadWebPreview();
		}

		private void btnCompanyEdit_Click(object sender, EventArgs e)
		{
			if (SelectedCompany != null)
			{
				FCompanyEdit form = new FCompanyEdit(SelectedCompany);
				form.ShowDialog();
				LoadWebPreview();
			}
		}

		private void btnServiceEdit_Click(object sender, EventArgs e)
		{
			if ((SelectedCompany != null) && (SelectedCompany.Agent != null))
			{
				FServiceGroupEdit form = new FServiceGroupEdit(SelectedCompany.Agent);
				form.ShowDialog();
				LoadWebPreview();
			}
		}

		/// <summary>
		/// Обработка кнопки "убрать документ"
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (SelectedCompany != null)
			{
				// The remaining companies are renumbered from the start value, so numbers after
				// the removed one shift down by one.
				this.mCompanies.Remove(SelectedCompany);
				BindList();
			}
		}

		/// <summary>
		/// Any edit, including one that cannot be parsed, renumbers all companies and refreshes the
		/// preview.
		/// </summary>
		private void txtBillNum_TextChanged(object sender, EventArgs e)
		{
			BindList();
			LoadWebPreview();
		}

		private void btnPrintOne_Click(object sender, EventArgs e)
		{
			if (SelectedCompany != null)
			{
				PrintDocs(new GGCompany[] { SelectedCompany });
			}
		}

		private void btnSendOne_Click(object sender, EventArgs e)
		{
			if ((SelectedCompany != null) && GGMessageBox.Confirm("Надіслати листа з документом?"))
			{
				SendDocs(new GGCompany[] { SelectedCompany });
			}
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			if (GGMessageBox.Confirm("Надіслати всім компаніям у списку листа з документами?"))
			{
				SendDocs(this.mCompanies.ToArray());
				// Stores the next free number so that the next batch of this type starts where
				// this one ended; this runs as soon as the browsers are created, before their
				// mails are sent.
				GGNetwork.Instance.SetCounter(mDocType.ToString(), mMaxDocID).Start();
			}
		}

		/// <summary>
		/// Companies without a billing e-mail or agent are skipped silently. Each document is
		/// wrapped in the same page markup as printing, with an empty right cell.
		/// </summary>
		private void SendDocs(GGCompany[] pList)
		{
			string title = SelectedDate.ToString("MM-yyyy") + ".html";
			foreach (GGCompany comp in pList)
			{
				// Companies without a billing e-mail or without an agent are skipped without notice.
				if (!string.IsNullOrEmpty(comp.BillingEmail) && comp.Agent != null)
				{
					string res = "<html><head><meta charset=\"UTF-8\"><style type=\"text/css\" media=\"print\">" +
						"@page { size: landscape; }" +
						" .billitem { width: 50%; vertical-align: top; }" +
						"</style>" +

						"<style type=\"text/css\">" +
						".billitem { width: 50%; vertical-align: top; }" +
						"</style>" +
						"</head><body>";

					res += "<table style=\"width: 100%\"><tr><td class=\"billitem\" style=\"padding-right: 10pt\">";

					res += ProcessTemplate(comp, SelectedDate, mDocType);

					res += "</td><td class=\"billitem\" style=\"padding-left: 10pt\">";
					res += "</td></tr></table>";

					res += @"<div style=""page-break-before: always;""></div>";

					res += "</body></html>";

					// The browser loads the HTML asynchronously; the mail is sent from
					// wb_DocumentCompleted, and the company travels in Tag.
					WebBrowser wb = new WebBrowser();
					wb.Tag = comp;
					wb.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wb_DocumentCompleted);
					// The captured image takes this size, and scroll bars are off so they do not
					// appear in it.
					wb.Size = new Size(1684, 1190);
					wb.ScrollBarsEnabled = false;
					wb.DocumentText = res;
				}
			}
		}

		/// <summary>
		/// Draws the loaded page into a bitmap, saves it as JPEG at quality 95 and mails it to the
		/// company's billing address as an attachment named by the month, MM-yyyy.jpg.
		/// </summary>
		void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			string title = SelectedDate.ToString("MM-yyyy") + ".jpg";
			// Now it is fully loaded.

			WebBrowser wb = sender as WebBrowser;
			MemoryStream ms = new MemoryStream();
			using (Bitmap bitmap = new Bitmap(wb.Width, wb.Height))
			{
				Rectangle bounds = new Rectangle(new Point(0, 0), wb.Size);
				wb.DrawToBitmap(bitmap, bounds);

				EncoderParameters ep = new EncoderParameters(1);
				ep.Param[0] = new EncoderParameter(Encoder.Quality, 95L);
				bitmap.Save(ms, GetEncoderInfo("image/jpeg"), ep);
			}
			// The month in the attachment name is read when the page finishes loading, not when
			// sending started.
			GGNetwork.Instance.SendMailAttachType(((GGCompany)wb.Tag).BillingEmail, "Рахунок на оплату від НОРДЛАЙН СЕРВІС",
				"Добрий день!\r\nРахунок на оплату за послуги GPS-Моніторингу у вкладенні.\r\n\r\n--\r\nЗ повагою, абонентський відділ\r\nТОВ \"Нордлайн Сервіс\" \r\n+380 00 000-00-00, додаткова цифра 3\r\nhttps://nordline.example\r\n",
				ms.ToArray(), title, "image/jpeg").StartAsync();
		}

		/// <summary>
		/// Linear search of the installed encoders; returns null when none has the given MIME type.
		/// </summary>
		private static ImageCodecInfo GetEncoderInfo(String mimeType)
		{
			int j;
			ImageCodecInfo[] encoders;
			encoders = ImageCodecInfo.GetImageEncoders();
			for (j = 0; j < encoders.Length; ++j)
			{
				if (encoders[j].MimeType == mimeType)
					return encoders[j];
			}
			return null;
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			ExportDocs(this.mCompanies.ToArray());
		}

		/// <summary>
		/// The file name is C_ for bills and A_ for other types, followed by the month as MM_yy.
		/// Companies without an agent are left out.
		/// </summary>
		private void ExportDocs(GGCompany[] pList)
		{
			dlgSave.FileName = (mDocType == EBillingDocType.Bill ? "C_" : "A_") + SelectedDate.ToString("MM_yy") + ".dbf";

			if (dlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				List<ExportBill> bills = new List<ExportBill>();
				foreach (GGCompany comp in pList)
				{
					if (comp.Agent == null)
						continue;
					ExportBill bill = new ExportBill();
					// Счет датируется началом месяца, остальные документы - его последней секундой
					bill.Date = (mDocType == EBillingDocType.Bill) ? SelectedDate : SelectedDate.AddMonths(1).AddSeconds(-1);
					// Uses the number BindList stored in Tag, so export numbering matches the
					// printed and sent documents.
					bill.DocNumber = comp.Tag.ToString();
					bill.OwnOKPO = (comp.Agent.OKPO == null) ? "" : comp.Agent.OKPO;
					bill.CompOKPO = (comp.INN == null) ? "" : comp.INN;
					bill.BankAcc = comp.Agent.BankAccount;
					bill.Contract = comp.ContractNumber;
					bill.City = comp.Agent.City;
					bill.Chief = comp.Chief;
					bill.Responsive = comp.Agent.Responsive;

					ExportBillItem billItem = new ExportBillItem();
					billItem.Code = "000000262";
					billItem.Count = 1;
					billItem.Price = 0m;
					bill.Items.Add(billItem);

					foreach (GGTransport tr in GGLogicBase<TTransportRow, GGTransport>.GetByCompany(comp))
					{
						BillingItem fee = tr.Billing.GetBillingForMonth(SelectedDate);
						// Each transport's fee is rounded to 2 decimals before being added, so the
						// total can differ slightly from rounding the sum once.
						billItem.Price += Convert.ToDecimal(Math.Round((double)fee.CountedFee, 2));
					}

					bills.Add(bill);
				}

				DbfCreator<ExportBill>.Create(bills, dlgSave.FileName);

				GGMessageBox.Info("Експортовано успішно");
			}
		}

		/// <summary>
		/// Reloads the start number from the counter named after the new type, then renumbers and
		/// refreshes the preview.
		/// </summary>
		private void cmbDocType_SelectedIndexChanged(object sender, EventArgs e)
		{
			mDocType = ComboItem<EBillingDocType>.GetSelected(this.cmbDocType.ComboBox);
			txtBillNum.Text = GGNetwork.Instance.GetCounter(mDocType.ToString(), 0).Start().ToString();
			BindList();
			LoadWebPreview();
		}
	}
}
