using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GGExplorer.Client;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Controls.Grid;
using GGExplorer.Client.Controls.List;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Forms.Service;
using GGExplorer.Common;
using GGExplorer.DataLib;
using Xunit;
using static GGExplorer.Tests.ProgramStart;

namespace GGExplorer.Tests
{
	/// <summary>
	/// Administration and billing through their forms, opened from the main window by the
	/// administrator that the start logs in.
	/// </summary>
	[Collection(ProgramStart.Name)]
	public class AdminFormsTests
	{
		[Fact]
		public void UserAddedInAdminIsSaved()
		{
			// As the database menu opens the administration window.
			FAdmin admin = new FAdmin();
			admin.Show();
			admin.SwitchTab("tabUsers");
			Application.DoEvents();
			WDataEditor users = ((WUserList)admin.Controls.Find("pnlUsers", true)[0]).DataEditor;
			Answer(f => f is FUserEdit, f =>
			{
				f.Controls["txtName"].Text = "Іван Петренко";
				ComboBox groups = (ComboBox)f.Controls["cmbGroup"];
				groups.SelectedIndex = groups.FindStringExact("Адміністратори");
				f.Controls["txtLogin"].Text = "ivan";
				f.Controls["txtPassword"].Text = "password1";
				Click(f, "btnSave");
			}, ((ToolStripButton)typeof(WDataEditor).GetField("btnAddEntity", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(users)).PerformClick);
			admin.Close();

			GGUser.LoadData();
			GGUser saved = GGUser.GetAllRaw().Single(u => u.Login == "ivan");
			Assert.Equal("Іван Петренко", saved.Name);
			Assert.Equal(GGUser.GetPassHash("password1"), saved.Password);
			Assert.Equal(CompanyID, saved.Company.ID);
			Assert.True(saved.Group.IsRoot);
		}

		[Fact]
		public void SimCardEditedInAdminIsSaved()
		{
			GGSimCard card = new GGSimCard { Number = 7 };
			card.Save();
			// As the SIM cards tab's edit button opens it, on a card already stored.
			Answer(f => f is FSimCard, f =>
			{
				Find<TextBox>(f, "txtComment").Text = "У сейфі";
				Click(f, "btnSave");
			}, () => new FSimCard(card).ShowDialog());

			Assert.Equal("У сейфі", TSimCard.SelectRow(card.ID).Comment);
		}

		[Fact]
		public void CompanyWhoseConfigHasNoDescriptionIsSaved()
		{
			new TCompanyRow { ID = 202, CompanyID = 202, Name = "Перевізник", Status = ECompanyStatus.Normal, Address = "", City = "", Country = "", Description = "<Config><Fee>120</Fee></Config>", Email = "", Fax = "", Phones = "", Region = "", State = "", URL = "", IconTxt = "", RegDate = DateTime.Now }.Insert();
			GGCompany.LoadData();

			GGCompany.GetByID(202).Save();

			GGCompany.LoadData();
			Assert.Equal("", GGCompany.GetByID(202).Description);
			Assert.Equal(120f, GGCompany.GetByID(202).Fee);
		}

		[Fact]
		public void BalanceFileImportedInImportBalanceSetsTheBalance()
		{
			GGServiceGroup agent = new GGServiceGroup { Name = "Агент" };
			agent.Save();
			// The details are given as the company editor gives them.
			GGCompany client = new GGCompany { Name = "Клієнт", INN = "01234567", Agent = agent, Description = "" };
			client.Save();
			// The sheet has the tax number without its leading zero; debit 300 and credit 1200
			// leave 900.
			string sheet = WriteBalanceSheet("Агент", "1234567", 300, 1200);
			// The import runs the converter from the program's bin folder; here it is catdoc's.
			string bin = GGExplorerMain.GGExplorerPath + "/bin";
			Directory.CreateDirectory(bin);
			if (!File.Exists(bin + "/xls2csv.exe"))
				Process.Start("ln", "-s /usr/bin/xls2csv " + bin + "/xls2csv.exe").WaitForExit();

			// As the billing window's import button does with the chosen file.
			FImportBalance form = new FImportBalance();
			form.Start(sheet);
			// Yes to go on, then OK to the report that it is done.
			Answer(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = DialogResult.Yes, () => Click(form, "btnImportBalance"));

			Assert.True(form.IsDisposed);
			GGCompany.LoadData();
			Assert.Equal(900m, GGCompany.GetByID(client.ID).Balance);
			Assert.Equal(ECompanyStatus.Normal, GGCompany.GetByID(client.ID).Status);
		}

		/// <summary>
		/// The month's billing of a vehicle whose report service is switched on for days 1 to 10
		/// alone: the billing window draws those days and leaves the others empty, and a range
		/// that reaches past them gives a user without the right to pass by no report access.
		/// </summary>
		[Fact]
		public void BillingShowsTheDaysAServiceIsOnAndGivesAccessForThemAlone()
		{
			if (GGServiceGroup.GetAll().Count == 0) new GGServiceGroup { Name = "Дилер" }.Save();
			GGTransport transport = new GGTransport(GGCompany.Selected) { CustomID = "Б-1" };
			transport.Save();
			DateTime month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			new TServiceRow { ID = 8202, CompanyID = CompanyID, Name = "Звіти", Description = "", Config = "", Action = (byte)EApplicationAction.Report }.Insert();
			new TApplicationRow { ID = 8203, CompanyID = CompanyID, ServiceID = 8202, TransportList = transport.ID + "|", Type = EApplicationType.On, PeriodFrom = month, PeriodTo = month.AddDays(9), CreatedAt = DateTime.Now, ApprovedAt = DateTime.Now, PaperizedAt = DateTime.Now, ApplicationText = "", ApproveText = "", Config = "" }.Insert();
			GGService.LoadData();
			GGApplication.LoadData();

			// As the main window's billing button opens it, on the current month.
			FBilling billing = new FBilling();
			billing.Show();
			Application.DoEvents();
			DataGridView companies = Find<DataGridView>(billing, "grdCompany");
			companies.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Company"].Value == GGCompany.Selected).Selected = true;
			DataGridView report = Find<DataGridView>(billing, "grdReport");
			DataGridViewRow row = report.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Transport"].Value == transport);
			Assert.IsType<DataGridViewLayerColumn>(report.Columns["DayItem5"]);
			Assert.Equal(Color.LightGreen, ((List<DataGridViewLayerValue>)row.Cells["DayItem5"].Value).Single().Color);
			Assert.Empty((List<DataGridViewLayerValue>)row.Cells["DayItem20"].Value);
			// The days are drawn as layers.
			report.DrawToBitmap(new Bitmap(report.Width, report.Height), new Rectangle(Point.Empty, report.Size));
			billing.Close();

			// The administrator passes by right; an accountant has the billing alone.
			AddGroup(8204, CompanyID, "Бухгалтерія", EGroupPermission.Login);
			AddUser(8205, CompanyID, 8204, "buh", DateTime.Now.AddYears(1));
			SaveSettings();
			LogIn("buh");
			try
			{
				Assert.True(transport.HaveServiceAccess(EApplicationAction.Report, month.AddDays(1), month.AddDays(9)));
				Assert.False(transport.HaveServiceAccess(EApplicationAction.Report, month.AddDays(1), month.AddDays(19)));
			}
			finally
			{
				SaveSettings();
				LogIn("admin");
			}
		}

		/// <summary>
		/// An application filed for a service costs what the service costs, which the billing
		/// charges and compares with the service's own.
		/// </summary>
		[Fact]
		public void ApplicationFiledForAServiceTakesItsCost()
		{
			if (GGServiceGroup.GetAll().Count == 0) new GGServiceGroup { Name = "Дилер" }.Save();
			GGTransport transport = new GGTransport(GGCompany.Selected) { CustomID = "Б-2" };
			transport.Save();
			new TServiceRow { ID = 8206, CompanyID = CompanyID, GroupID = GGCompany.Selected.Agent.ID, Name = "Monitoring Basic", Cost = 150, Description = "", Config = "", Action = (byte)EApplicationAction.Online }.Insert();
			GGService.LoadData();

			// As the billing window's vehicle menu opens it.
			Answer(f => f is FApplicationAdd, f =>
			{
				ComboBox services = Find<ComboBox>(f, "cmbService");
				services.SelectedIndex = services.FindStringExact(GGService.GetByID(8206).NameWithCost);
				Click(f, "btnSave");
			}, () => new FApplicationAdd(GGCompany.Selected, EApplicationType.On, new List<GGTransport> { transport }, DateTime.Now.Date, new DateTime(2099, 1, 1)).ShowDialog());

			Assert.Equal(150, GGApplication.GetForTransport(transport).Single().Cost);
		}

		[Fact]
		public void BillingTurnsToTheMonthBefore()
		{
			FBilling billing = new FBilling();
			billing.Show();
			Application.DoEvents();
			// The company grid is bound to the month's new table; its rows are coloured by columns
			// of the table.
			((ToolStripButton)typeof(FBilling).GetField("btnMonthBack", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(billing)).PerformClick();
			DataGridView companies = Find<DataGridView>(billing, "grdCompany");
			Assert.Contains(companies.Rows.Cast<DataGridViewRow>(), r => "Усього".Equals(r.Cells["CompanyName"].Value));
			billing.Close();
		}

		/// <summary>
		/// The administrator approves an application of the company, picked in the billing
		/// window's list of applications, with the list's command Підтвердити; the map redraws again
		/// once it is done.
		/// </summary>
		[Fact]
		public void BillingApprovesTheApplicationPickedInItsList()
		{
			if (GGServiceGroup.GetAll().Count == 0) new GGServiceGroup { Name = "Дилер" }.Save();
			GGTransport transport = new GGTransport(GGCompany.Selected) { CustomID = "Б-3" };
			transport.Save();
			DateTime month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), none = new DateTime(1970, 1, 1);
			new TServiceRow { ID = 8207, CompanyID = CompanyID, Name = "Трек", Description = "", Config = "", Action = (byte)EApplicationAction.Online }.Insert();
			new TApplicationRow { ID = 8208, CompanyID = CompanyID, ServiceID = 8207, TransportList = transport.ID + "|", Type = EApplicationType.On, PeriodFrom = month, PeriodTo = month.AddDays(9), CreatedAt = DateTime.Now, ApprovedAt = none, PaperizedAt = none, ApplicationText = "", ApproveText = "", Config = "" }.Insert();
			GGService.LoadData();
			GGApplication.LoadData();

			// As the main window's billing button opens it, on the current month.
			FBilling billing = new FBilling();
			billing.Show();
			Application.DoEvents();
			WDataEditor applications = Find<WDataEditor>(billing, "wdeApplications");
			ToolStrip bar = Find<ToolStrip>(applications, "barTop");
			// Offered as soon as the window shows, before its list is bound again.
			Assert.Contains(bar.Items.Cast<ToolStripItem>(), i => i.Text == "Підтвердити");
			Find<DataGridView>(billing, "grdCompany").Rows.Cast<DataGridViewRow>().Single(r => Company.Equals(r.Cells["CompanyName"].Value)).Selected = true;
			WListView list = applications.EntityList;
			list.SelectedIndices.Add(Enumerable.Range(0, list.VirtualListSize).Single(i => ((GGApplication)list.Items[i].Tag).ID == 8208));
			// Yes to the question whether it is sure.
			Answer(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = DialogResult.Yes, bar.Items.Cast<ToolStripItem>().Single(i => i.Text == "Підтвердити").PerformClick);
			billing.Close();

			Assert.True(GGApplication.GetByID(8208).IsApproved);
			Assert.False(FMain.Instance.CurrentMap.SuppressRedraw);
		}

		/// <summary>
		/// A balance sheet as the import reads it, in Excel 95's format (BIFF5 records in an OLE
		/// compound file of one stream): the agent's name in A1, then a row with the tax number in
		/// A and the debit and credit in G and H.
		/// </summary>
		static string WriteBalanceSheet(string pAgent, string pInn, double pDebit, double pCredit)
		{
			Encoding cp1251 = Encoding.GetEncoding(1251);
			var book = new BinaryWriter(new MemoryStream(new byte[4096]));
			Action<int, byte[]> record = (type, data) => { book.Write((ushort)type); book.Write((ushort)data.Length); book.Write(data); };
			Func<object[], byte[]> pack = values =>
			{
				var data = new BinaryWriter(new MemoryStream());
				foreach (object v in values)
					if (v is string) { byte[] s = cp1251.GetBytes((string)v); data.Write((ushort)s.Length); data.Write(s); }
					else if (v is double) data.Write((double)v);
					else data.Write((ushort)(int)v);
				return ((MemoryStream)data.BaseStream).ToArray();
			};
			record(0x0809, pack(new object[] { 0x0500, 0x0005, 0, 0 }));
			record(0x0042, pack(new object[] { 1251 }));
			record(0x00E0, new byte[16]);
			record(0x000A, new byte[0]);
			record(0x0809, pack(new object[] { 0x0500, 0x0010, 0, 0 }));
			record(0x0204, pack(new object[] { 0, 0, 0, pAgent }));
			record(0x0204, pack(new object[] { 1, 0, 0, pInn }));
			record(0x0203, pack(new object[] { 1, 6, 0, pDebit }));
			record(0x0203, pack(new object[] { 1, 7, 0, pCredit }));
			record(0x000A, new byte[0]);

			const uint End = 0xFFFFFFFE, Free = 0xFFFFFFFF;
			var ole = new BinaryWriter(new MemoryStream());
			ole.Write(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 });
			ole.Write(new byte[16]);
			foreach (ushort v in new ushort[] { 0x3E, 3, 0xFFFE, 9, 6, 0, 0, 0 })
				ole.Write(v);
			// No directory count, one FAT sector, the directory in sector 1, streams of 4096 bytes
			// and more outside the mini stream, no mini FAT, no more FAT sectors than the one in 0.
			foreach (uint v in new uint[] { 0, 1, 1, 0, 4096, End, 0, End, 0, 0 })
				ole.Write(v);
			for (int i = 0; i < 108; i++)
				ole.Write(Free);
			// FAT: itself, the directory, then the stream in sectors 2 to 9.
			ole.Write(0xFFFFFFFD);
			ole.Write(End);
			for (uint i = 3; i <= 9; i++)
				ole.Write(i);
			ole.Write(End);
			for (int i = 10; i < 128; i++)
				ole.Write(Free);
			Action<string, byte, uint, uint, uint> entry = (name, type, child, start, size) =>
			{
				byte[] n = Encoding.Unicode.GetBytes(name + "\0");
				ole.Write(n);
				ole.Write(new byte[64 - n.Length]);
				ole.Write((ushort)n.Length);
				ole.Write(type);
				ole.Write((byte)1);
				ole.Write(Free);
				ole.Write(Free);
				ole.Write(child);
				ole.Write(new byte[36]);
				ole.Write(start);
				ole.Write(size);
				ole.Write(0);
			};
			entry("Root Entry", 5, 1, End, 0);
			entry("Book", 2, Free, 2, 4096);
			ole.Write(new byte[256]);
			ole.Write(((MemoryStream)book.BaseStream).ToArray());

			string file = Path.GetTempFileName() + ".xls";
			File.WriteAllBytes(file, ((MemoryStream)ole.BaseStream).ToArray());
			return file;
		}
	}
}
