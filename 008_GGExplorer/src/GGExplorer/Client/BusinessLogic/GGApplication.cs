/*
 * Wraps an application row with lazily resolved links to its service, users and transports. Edits
 * to an application append dated notes to its text, and an Enabled flag is stored as XML in the
 * row's Config. Enabled is parsed from Config on first read and written back by CheckFields
 * through SaveConf. Static caches group all applications by month and by transport; each is built
 * by scanning GetAll. LoadWebView fills the service group's template by replacing bracketed
 * tokens, and Print and PrintPreview open the matching dialog once the page loads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GGExplorer.DataLib;
using gartenix.Core;
using System.Xml;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Forms;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace GGExplorer.Client.BusinessLogic
{
	/// <summary>
	/// Заявки и договора, проще говоря, одно и то же
	/// </summary>
	internal class GGApplication : GGLogicBase<TApplicationRow, GGApplication>
	{
		public const int MinOffDays = 10;

		/// <summary>
		/// Keyed by the month's short date string. An entry is built once and kept; DropCache only
		/// replaces the transport index.
		/// </summary>
		private static CDictionary<string, List<GGApplication>> mMonthCache = new CDictionary<string, List<GGApplication>>();
		/// <summary>
		/// Index from transport ID to the applications that list it; GetForTransport rebuilds it
		/// whole on a miss.
		/// </summary>
		private static CDictionary<long, List<GGApplication>> mTransportCache = new CDictionary<long, List<GGApplication>>();

		private GGService mService;
		private bool mEnabled = true;
		private GGUser mCreatedBy, mApprovedBy, mPaperizedBy;
		private ReadOnlyCollection<GGTransport> mTransport;
		/// <summary>
		/// Guards LoadConf so that Config is parsed only once until DropCache clears the flag.
		/// </summary>
		private bool mConfLoaded = false;


		public bool Enabled
		{
			get { LoadConf(); return mEnabled; }
			set { mEnabled = value; }
		}

		public double Cost
		{
			get { return mRow.Cost; }
			set { mRow.Cost = value; }
		}

		public int Number
		{
			get { return mRow.Number; }
		}

		public bool IsApproved
		{
			// A year up to 2000 means not approved. The new-application constructor stores an
			// early placeholder date here, so new applications start unapproved.
			get { return mRow.ApprovedAt.Year > 2000; }
		}

		public bool IsPaperized
		{
			get { return mRow.PaperizedAt.Year > 2000; }
		}

		public GGService Service
		{
			get
			{
				// Resolved once and cached; a null lookup is retried on the next access.
				if (mService != null) return mService;
                return mService = GGService.GetByID(mRow.ServiceID);
			}
		}

		public string ApplicationText
		{
			get { return mRow.ApplicationText; }
		}

		public string ApproveText
		{
			get { return mRow.ApproveText; }
			set { mRow.ApproveText = value; }
		}

		public GGUser CreatedBy
		{
			get
			{
				if (mCreatedBy != null) return mCreatedBy;
                return mCreatedBy = GGUser.GetByID(mRow.CreatedBy);
			}
		}

		public GGUser ApprovedBy
		{
			get
			{
				if (mApprovedBy != null) return mApprovedBy;
                return mApprovedBy = GGUser.GetByID(mRow.ApprovedBy);
			}
		}

		public GGUser PaperizedBy
		{
			get
			{
				if (mPaperizedBy != null) return mPaperizedBy;
                return mPaperizedBy = GGUser.GetByID(mRow.PaperizedBy);
			}
		}

		public DateTime CreatedAt
		{
			get { return mRow.CreatedAt; }
		}

		public DateTime PaperizedAt
		{
			get { return mRow.PaperizedAt; }
		}

		public DateTime ApprovedAt
		{
			get { return mRow.ApprovedAt; }
		}

		public ReadOnlyCollection<GGTransport> TransportList
		{
			get
			{
				if (mTransport == null)
				{
					List<GGTransport> lst = new List<GGTransport>();
					// Stored as IDs, each followed by '|'. For example, "12|34|" splits into "12",
					// "34" and an empty tail; the empty tail is skipped, and IDs with no matching
					// transport are left out.
					string[] ids = mRow.TransportList.Split('|');
					foreach (string strId in ids)
					{
						if (String.IsNullOrEmpty(strId)) continue;
                        GGTransport tr = GGTransport.GetByID(CConvert.GetLong(strId));
						if (tr != null) lst.Add(tr);
					}

					mTransport = lst.AsReadOnly();
				}

				return mTransport;
			}
		}

		public DateTime PeriodFrom
		{
			get { return mRow.PeriodFrom; }
			set { mRow.PeriodFrom = value; }
		}

		public DateTime PeriodTo
		{
			get { return mRow.PeriodTo; }
			set { mRow.PeriodTo = value; }
		}

		public EApplicationType Type
		{
			get { return mRow.Type; }
		}

		public override string DisplayName
		{
			get
			{
				return Format.GetEnumFieldDescription(Type);
			}
		}

		public override bool CanView
		{
			get
			{
				return base.CanView;
			}
		}

		public override ETableID TableID
		{
			get { return ETableID.TApplication; }
		}

		public GGApplication(TApplicationRow pRow) : base(pRow, 
			EGroupPermission.RequestAdd, 
			EGroupPermission.RequestAdd, 
			EGroupPermission.RequestDelete)
		{
		}

		/// <summary>
		/// Builds a new application without saving it. Cost is copied from the service at creation,
		/// the current user is the creator, Number starts at 1, and the approval and paperwork
		/// dates get an early placeholder so IsApproved and IsPaperized start false.
		/// </summary>
		public GGApplication(IEnumerable<GGTransport> pTrans, GGService pSvc, EApplicationType pType, GGCompany pComp, string pText) : base(new TApplicationRow(),
			EGroupPermission.RequestAdd,
			EGroupPermission.RequestAdd,
			EGroupPermission.RequestDelete)
		{
			mRow.ApplicationText = pText;
			mRow.ApproveText = "";
			mRow.CompanyID = pComp.ID;
			mRow.Cost = pSvc.Cost;
			mRow.CreatedAt = DateTime.Now;
			mRow.CreatedBy = GGUser.Current.ID;
			mRow.PaperizedAt = new DateTime(1970, 1, 1);
			mRow.ApprovedAt = new DateTime(1970, 1, 1);
			mRow.Number = 1;
			mRow.ServiceID = pSvc.ID;
			mRow.TransportList = "";
			foreach (GGTransport tr in pTrans)
			{
				// Each ID gets a trailing '|', the format TransportList parses.
				mRow.TransportList = mRow.TransportList + tr.ID.ToString() + "|";
			}
			mRow.Type = pType;
		}

		/// <summary>
		/// Sets creator and approver only when the argument is non-null, but always stamps
		/// ApprovedAt with the current time, which makes IsApproved true. Nothing is saved here.
		/// </summary>
		public void PrivateUpdate(GGUser pCreatedBy, GGUser pApprovedBy)
		{
			if (pCreatedBy != null)
			{
				mCreatedBy = pCreatedBy;
				mRow.CreatedBy = pCreatedBy.ID;
			}
			if (pApprovedBy != null)
			{
				mApprovedBy = pApprovedBy;
				mRow.ApprovedBy = pApprovedBy.ID;
			}
			mRow.ApprovedAt = DateTime.Now;
		}

		public override void DropCache()
		{
			// The flag is cleared before the base reset, and Config is then reparsed at once. The
			// transport index is replaced, so the next GetForTransport call rebuilds it.
			mConfLoaded = false;
			base.DropCache();
			LoadConf();
			mTransportCache = new CDictionary<long, List<GGApplication>>();
		}

		public override void CheckFields(ETableAction pAction)
		{
			// Inserting or updating an approved application requires RequestApprove. The exception
			// is thrown before Config is written.
			if ((pAction == ETableAction.Inserted || pAction == ETableAction.Updated) && IsApproved && !GGUser.Current.Can(EGroupPermission.RequestApprove))
				throw new AccessDeniedException(EGroupPermission.RequestApprove);

			// Changes to Enabled reach the row only here, when Enabled is serialized into Config.
			SaveConf();
		}

		private void LoadConf()
		{
			if (mConfLoaded) return;

			mConfLoaded = true;
			// A row without Config is treated as enabled.
			if (String.IsNullOrEmpty(mRow.Config))
			{
				mEnabled = true;
				return;
			}

			try
			{
				XmlDocument xdoc = new XmlDocument();
				xdoc.XmlResolver = null;
				xdoc.LoadXml(mRow.Config);
				// Only an Enabled child of the Config root is read; any other element is ignored.
				foreach (XmlElement xel in xdoc["Config"])
				{
					switch (xel.Name)
					{
						case "Enabled":
							mEnabled = CConvert.GetBoolean(xel.InnerText);
							break;
					}
				}
			}
			catch (Exception exc)
			{
				// A malformed Config is logged and treated as enabled, so the property read does
				// not fail.
				CLog.Instance.AppendError(exc);
				mEnabled = true;
			}
		}

		private void SaveConf()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			System.Xml.XmlWriter xw = System.Xml.XmlWriter.Create(sb);

			xw.WriteStartElement("Config");
			xw.WriteElementString("Enabled", mEnabled.ToString());
			xw.WriteEndElement();

			xw.Flush();
			xw.Close();
			mRow.Config = sb.ToString();
		}

		public override IGGLogicBase GetGroup()
		{
			return null;
		}

		/// <summary>
		/// Approve and Paperize stamp the time and the current user and save at once. Abandon and
		/// ChangePeriod change the row without saving.
		/// </summary>
		public void Approve()
		{
			mRow.ApprovedAt = DateTime.Now;
			mRow.ApprovedBy = GGUser.Current.ID;
			this.Save();
		}

		public void Paperize()
		{
			mRow.PaperizedAt = DateTime.Now;
			mRow.PaperizedBy = GGUser.Current.ID;
			this.Save();
		}

		public void Abandon(DateTime pTo)
		{
			// Appends a note with the current time and user, then moves the period end to pTo.
			mRow.ApplicationText += $"\r\nДодаток {DateTime.Now}: Обмежено {GGUser.Current.DisplayName} у разі зміни тарифу від {pTo.ToString("dd.MM.yyyy")}";
			mRow.PeriodTo = pTo;
		}

		public void ChangePeriod(DateTime pFrom, DateTime pTo)
		{
			// Only dates are compared, so a change in time of day alone adds no note and keeps the
			// old values.
			if (pFrom.Date != this.PeriodFrom.Date || pTo.Date != this.PeriodTo.Date)
			{
				mRow.ApplicationText += $"\r\nДодаток {DateTime.Now}: {GGUser.Current.DisplayName} змінив період дії з {this.PeriodFrom.ToString("dd.MM.yyyy")}-{this.PeriodTo.ToString("dd.MM.yyyy")} " +
					$"на {pFrom.ToString("dd.MM.yyyy")}-{pTo.ToString("dd.MM.yyyy")}";
				mRow.PeriodFrom = pFrom;
				mRow.PeriodTo = pTo;
			}
		}

		public void ChangeService(GGService pSvc)
		{
			// Compares the service objects by reference. The note reads the old Service and both
			// group names before ServiceID is switched and the row saved.
			if (pSvc != this.Service)
			{
				mRow.ApplicationText += $"\r\n\r\nДодаток {DateTime.Now}: Сервіс змінився з '{this.Service.Name}@{this.Service.Group.Name}' на '{pSvc.Name}@{pSvc.Group.Name}'";
				mRow.ServiceID = pSvc.ID;
				Save();
			}
		}

		internal static IList<GGApplication> GetForMonth(DateTime pMonth)
		{
			// Any two pMonth values on the same day share one cache entry.
			string key = pMonth.ToShortDateString();
			List<GGApplication> lst = mMonthCache[key];
			if (lst != null) return lst;

			lst = new List<GGApplication>();

            // Перебираем ВСе, затем фильтруем... потому что это будет работать медленно.
            foreach (GGApplication a in GGApplication.GetAll())
            {
                // pMonth is taken as the start, and df is one millisecond before the same point a
                // month later. An application is kept if its period overlaps that range; for a
                // first-of-month value, this covers that calendar month.
                DateTime df = pMonth.AddMonths(1).AddMilliseconds(-1);
                if (a.PeriodFrom <= df && a.PeriodTo >= pMonth)
                    lst.Add(a);
            }
			mMonthCache[key] = lst;
			return lst;
		}

		public static IList<GGApplication> GetForTransport(GGTransport pTr)
		{
			List<GGApplication> lst = mTransportCache[pTr.ID];
			if (lst != null) return lst;

			// A miss clears the whole index and rebuilds it for every transport in one pass over
			// GetAll.
			mTransportCache.Clear();
            foreach (GGApplication app in GGApplication.GetAll())
            {
                foreach (GGTransport tr in app.TransportList)
                {
                    lst = mTransportCache[tr.ID];
                    if (lst == null)
                        mTransportCache[tr.ID] = lst = new List<GGApplication>();
                    lst.Add(app);
                }
            }

			lst = mTransportCache[pTr.ID];
			if (lst != null) return lst;

			// A transport with no applications gets a fresh empty list that is not cached, so each
			// such call rescans all applications.
			return new List<GGApplication>();
		}

		public void LoadWebView(WebBrowser pBrowser, bool pPrintOnLoad, bool pIncludeComments)
		{
			// The template is looked up in the service group's Templates by the application type's
			// enum name; a missing template gives an empty document.
			string pattern = this.Service.Group.Templates[this.Type.ToString()];
			if (pattern == null) pattern = "";
			StringBuilder doc = new StringBuilder(pattern.Length);
			StringBuilder token = new StringBuilder();
			bool includeToken = false;
			// Text outside brackets is copied, and text between '[' and ']' goes to ReplaceToken.
			// For example, "Dear [FULLNAME]" becomes "Dear " plus the encoded creator name.
			// Brackets themselves are never copied, and characters after a final unmatched '[' are
			// not emitted.
			foreach (char c in pattern)
			{
				switch (c)
				{
					case '[':
						includeToken = true;
						continue;
					case ']':
						doc.Append(ReplaceToken(token.ToString(), pIncludeComments));
						token.Remove(0, token.Length);
						includeToken = false;
						continue;
					default:
						if (includeToken) token.Append(c);
						else doc.Append(c);
						break;
				}
			}

			// The handler is attached before DocumentText is set, so it catches this load's
			// completion.
			if (pPrintOnLoad)
				pBrowser.DocumentCompleted += pBrowser_DocumentCompleted;

			pBrowser.DocumentText = doc.ToString();
		}

		void pBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			WebBrowser wb = (WebBrowser)sender;
			// Detached on first completion, so later loads in the same browser do not print again.
			wb.DocumentCompleted -= pBrowser_DocumentCompleted;
			// Reads the flag that Print sets to false and PrintPreview sets to true on the main
			// window's browser; any value other than false opens the preview.
			if (false.Equals(FMain.Instance.WebBrowser.Tag))
				wb.ShowPrintDialog();
			else
				wb.ShowPrintPreviewDialog();
		}

		private string ReplaceToken(string pToken, bool pIncludeComments)
		{
			switch (pToken)
			{
				// Text values are HTML-encoded because the result is inserted into HTML; dates use
				// dd.MM.yyyy.
				case "POST":
					return System.Net.WebUtility.HtmlEncode(this.CreatedBy.Position);

				case "COMPANYNAME":
					return System.Net.WebUtility.HtmlEncode(Company.Name);

				case "AGENTNAME":
					return System.Net.WebUtility.HtmlEncode(Company.Agent.Name);

				case "FULLNAME":
					return System.Net.WebUtility.HtmlEncode(this.CreatedBy.Name);

				case "SERVICENAME":
					return System.Net.WebUtility.HtmlEncode(this.Service.Name);

				case "TODAY":
					return DateTime.Now.ToString("dd.MM.yyyy");

				case "FROMDATE":
					return this.PeriodFrom.ToString("dd.MM.yyyy");

				case "TODATE":
					return this.PeriodTo.ToString("dd.MM.yyyy");

				case "TRANSPORTLIST":
					StringBuilder sb = new StringBuilder();
                    foreach (GGTransport gt in TransportList)
                    {
                        // Each transport is formatted by its display pattern and encoded, and the
                        // entries are separated by unencoded <br/> markup.
                        sb.Append(System.Net.WebUtility.HtmlEncode(gt.FormatDisplayName("%s, %n, %i")));
                        sb.Append("<br/>");
                    }
					return sb.ToString();

				case "REQUESTCOMMENT":
					if(pIncludeComments)
					{
						return System.Net.WebUtility.HtmlEncode(ApplicationText);
					}

					// Without comments, lines starting with the prefix tested below are dropped;
					// the remaining lines are rejoined with "\n".
					string data = "";
					foreach(string s in ApplicationText.Split('\n'))
					{
						if(!s.StartsWith("Доповнення "))
						{
							data += s + "\n";
						}
					}
					return System.Net.WebUtility.HtmlEncode(data);
			}

			// Unknown tokens come back as their bare text, without the brackets.
			return pToken;
		}

		public void Print()
		{
			// Tag tells the DocumentCompleted handler which dialog to open.
			FMain.Instance.WebBrowser.Tag = false;
			this.LoadWebView(FMain.Instance.WebBrowser, true, false);
		}

		public void PrintPreview()
		{
			FMain.Instance.WebBrowser.Tag = true;
			this.LoadWebView(FMain.Instance.WebBrowser, true, false);
		}
	}
}
