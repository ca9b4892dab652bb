/*
 * Wraps a request row that lists transports and carries a requester, an approver, a requested
 * period and a type. Transport IDs are stored as a pipe-separated string. They are resolved
 * lazily, as are the requestor, the approver and the discount parsed from the request text, and
 * DropCache resets all of these. Approve and Paperize change the row and call Save. Print and
 * PrintPreview fill a local HTML template by replacing bracketed tokens with request data and load
 * it into the main form's browser. When the document finishes loading, the print or preview dialog
 * opens; the choice between them is passed through the browser's Tag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GGExplorer.DataLib;
using gartenix.Core;
using System.Windows.Forms;
using GGExplorer.Client.Forms;
using System.IO;
using System.Net;

namespace GGExplorer.Client.BusinessLogic
{
    class GGRequest : GGLogicBase<TRequestRow, GGRequest>
    {
        /// <summary>
        /// NaN means the discount has not been parsed yet.
        /// </summary>
        private float mDiscount = float.NaN;
        private List<GGTransport> mTransport;
        private GGUser mApprover;
        private GGUser mRequestor;

        /// <summary>
        /// Splits TransportIDs on '|', skips empty pieces and drops IDs that do not resolve, so
        /// "12|15|" yields transports 12 and 15. The same mutable list is returned on every read
        /// until DropCache.
        /// </summary>
        public List<GGTransport> Transport
        {
            get
            {
                if (mTransport == null)
                {
                    mTransport = new List<GGTransport>();
                    foreach (string strId in mRow.TransportIDs.Split('|'))
                    {
                        if (!String.IsNullOrEmpty(strId))
                        {
                            GGTransport trans = GGTransport.GetByID(CConvert.GetLong(strId));
                            if (trans != null)
                            {
                                mTransport.Add(trans);
                            }
                        }
                    }
                }
                return mTransport;
            }
        }

        /// <summary>
        /// Finds the last occurrence of the discount label in RequestText and parses the text after
        /// it, so "... Знижка: 10" yields 10. Without the label, the whole text is parsed. The
        /// result stays cached until DropCache.
        /// </summary>
        public float DiscountValue
        {
            get
            {
                if (float.IsNaN(mDiscount))
                {
                    int ind = RequestText.LastIndexOf("Знижка: ");
                    if (ind >= 0)
                    {
                        mDiscount = CConvert.GetFloat(RequestText.Substring(ind).Replace("Знижка: ", ""));
                    }
                    else
                        if (float.IsNaN(mDiscount))
                        {
                            mDiscount = CConvert.GetFloat(RequestText);
                        }
                }
                return mDiscount;
            }
        }

        public DateTime RequestDateFrom
        {
            get
            {
                return mRow.RequestDateFrom;
            }
        }

        public DateTime RequestDateTo
        {
            get
            {
                return mRow.RequestDateTo;
            }
        }

        public DateTime ApproveDate
        {
            get
            {
                return mRow.ApproveDate;
            }
        }

        /// <summary>
        /// Looks the requestor up by ID on first read. A null result is not cached, so the lookup
        /// is repeated.
        /// </summary>
        public GGUser Requestor
        {
            get
            {
                if (mRequestor == null)
                {
                    mRequestor = GGUser.GetByID(mRow.RequestorID);
                }
                return mRequestor;
            }
        }

        public GGUser Approver
        {
            get
            {
                if (mApprover == null)
                {
                    mApprover = GGUser.GetByID(mRow.ApproverID);
                }
                return mApprover;
            }
        }

        public string ApproveText
        {
            get
            {
                return mRow.ApproveText;
            }
        }

        public DateTime CreateDate
        {
            get
            {
                return mRow.CreateDate;
            }
        }

        public string RequestText
        {
            get
            {
                return mRow.RequestText;
            }
        }

        public ERequestType Type
        {
            get
            {
                return mRow.Type;
            }
        }

        public bool Paperized
        {
            get
            {
                return mRow.Paperized;
            }
        }

        /// <summary>
        /// A nonzero ApproverID marks the request as approved; Approve sets it.
        /// </summary>
        public bool IsApproved
        {
            get
            {
                return mRow.ApproverID != 0L;
            }
        }

        /// <summary>
        /// True for spans under four days. 00:00 on one day to 12:00 three days later is 3.5 days,
        /// so it is true; exactly 4 days is false.
        /// </summary>
        public bool IsShortPeriod
        {
            get
            {
                return (mRow.RequestDateTo - mRow.RequestDateFrom).TotalDays < 4;
            }
        }

        /// <summary>
        /// Uses only the first transport's company. Returns an empty string when there are no
        /// transports or that transport has no company.
        /// </summary>
        public string TransportCompany
        {
            get
            {
                if (Transport.Count > 0)
                {
                    if (Transport[0].Company != null)
                    {
                        return Transport[0].Company.DisplayName;
                    }
                }
                return "";
            }
        }

        public override string DisplayName
        {
            get
            {
                if (mInvalid)
                {
                    return "Невідомо";
                }
                return mRow.RequestDateFrom.ToString();
            }
        }

        /// <summary>
        /// Requires the base permission, plus either the request's company being the selected one
        /// or the ViewAllTransport permission.
        /// </summary>
        public override bool CanView
        {
            get
            {
                return base.CanView && ((Company != null && Company.IsSelected) || GGUser.Current.Can(EGroupPermission.ViewAllTransport));
            }
        }

        /// <summary>
        /// Depends only on the RequestApprove permission and ignores the base check.
        /// </summary>
        public override bool CanUpdate
        {
            get
            {
                return GGUser.Current.Can(EGroupPermission.RequestApprove);
            }
        }

        public override bool CanInsert
        {
            get
            {
                return true;
            }
        }

        public override ETableID TableID
        {
            get
            {
                return ETableID.TRequest;
            }
        }

        /// <summary>
        /// Insert and update slots take None; only delete needs RequestDelete.
        /// </summary>
        public GGRequest(TRequestRow pRow)
            : base(pRow, EGroupPermission.None, EGroupPermission.None, EGroupPermission.RequestDelete)
        {
        }

        /// <summary>
        /// Each transport ID is appended followed by '|', so IDs 12 and 15 give "12|15|". The
        /// Transport getter skips the empty piece after the last separator. CreateDate is stored in
        /// local time.
        /// </summary>
        public GGRequest(IEnumerable<GGTransport> pTransport, string pReason
            , DateTime pRequestDateFrom, DateTime pRequestDateTo,
            ERequestType pType)
            : base(new TRequestRow(), EGroupPermission.None, EGroupPermission.None, EGroupPermission.RequestDelete)
        {
            mRow.CompanyID = GGCompany.Selected.ID;
            mRow.ApproveText = "";
            mRow.CreateDate = DateTime.Now;
            mRow.RequestDateFrom = pRequestDateFrom;
            mRow.RequestDateTo = pRequestDateTo;
            mRow.RequestorID = GGUser.Current.ID;
            mRow.RequestText = pReason;
            mRow.TransportIDs = "";
            mRow.ApproveDate = new DateTime(1970, 1, 1);
            foreach (GGTransport t in pTransport)
            {
                mRow.TransportIDs += t.ID.ToString() + "|";
            }
            mRow.Type = pType;
        }

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        /// <summary>
        /// Resets every lazily filled field, including the discount back to NaN, before the base
        /// cache is dropped.
        /// </summary>
        public override void DropCache()
        {
            mTransport = null;
            mRequestor = null;
            mApprover = null;
            mDiscount = float.NaN;
            base.DropCache();
        }

        /// <summary>
        /// Only writes a debug log entry; no editor opens.
        /// </summary>
        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            CLog.Instance.AppendDebug("Going edit GGTripGroup ID={0}", ID);
        }

        public override void CheckFields(ETableAction pAction)
        {
            throw new Exception("Deprecated");
        }

        /// <summary>
        /// Records the current user and the local time as the approver and approval date, replaces
        /// the requested period with the approved one, then saves.
        /// </summary>
        public void Approve(String pComment, DateTime pNewFrom, DateTime pNewTo)
        {
            mRow.ApproveDate = DateTime.Now;
            mRow.ApproverID = GGUser.Current.ID;
            mRow.ApproveText = pComment;
            mRow.RequestDateFrom = pNewFrom;
            mRow.RequestDateTo = pNewTo;
            Save();
        }

        public void Paperize()
        {
            mRow.Paperized = true;
            Save();
        }

        /// <summary>
        /// Tag false tells the load handler to show the print dialog. PrintPreview sets true to get
        /// the preview instead.
        /// </summary>
        public void Print()
        {
            FMain.Instance.WebBrowser.Tag = false;
            LoadWebView(FMain.Instance.WebBrowser, true);
        }

        public void PrintPreview()
        {
            FMain.Instance.WebBrowser.Tag = true;
            LoadWebView(FMain.Instance.WebBrowser, true);
        }

        /// <summary>
        /// Types other than SwitchOn, SwitchOff and SwitchFail return without loading anything. The
        /// template is read from var/template/request under GGExplorerPath. A '[' starts collecting
        /// a token, and the matching ']' replaces it with ReplaceToken's result, so "[FULLNAME]"
        /// becomes the HTML-encoded requestor name. Text after a '[' that never closes is not
        /// copied into the result.
        /// </summary>
        public void LoadWebView(WebBrowser pBrowser, bool pPrintOnLoad)
        {
            String lFileName;
            switch (Type)
            {
                case ERequestType.SwitchOn:
                    lFileName = "on.html";
                    break;
                case ERequestType.SwitchOff:
                    lFileName = "off.html";
                    break;
                case ERequestType.SwitchFail:
                    lFileName = "fail.html";
                    break;
                default:
                    return;
            };
            

            String content;
            using (StreamReader sr = new StreamReader(GGExplorerMain.GGExplorerPath + "/var/template/request/" + lFileName))
            {
                content = sr.ReadToEnd();
            }
            
            
            StringBuilder result = new StringBuilder(content.Length);
            StringBuilder lCurrent = new StringBuilder();

            bool lParse = false;
            foreach (char ch in content)
            {
                switch (ch)
                {
                    case '[':
                        lParse = true;
                        break;
                    case ']':
                        result.Append(ReplaceToken(lCurrent.ToString()));
                        lCurrent.Remove(0, lCurrent.Length);
                        lParse = false;
                        break;
                    default:
                        if (lParse)
                        {
                            lCurrent.Append(ch);
                        }
                        else
                        {
                            result.Append(ch);
                        }
                        break;
                }
            }
            // The handler is attached before DocumentText is set, so it catches the completion of
            // this load.
            if (pPrintOnLoad)
            {
                pBrowser.DocumentCompleted += pBrowser_DocumentCompleted;
            }
            pBrowser.DocumentText = result.ToString();
        }

        /// <summary>
        /// Detaches itself so it runs once per load. It reads Tag from the main form's browser, not
        /// from the sender: false shows the print dialog, and any other value shows the preview.
        /// </summary>
        void pBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser lBrowser = (WebBrowser)sender;
            lBrowser.DocumentCompleted -= pBrowser_DocumentCompleted;
            if (false.Equals(FMain.Instance.WebBrowser.Tag))
            {
                lBrowser.ShowPrintDialog();
            }
            else
            {
                lBrowser.ShowPrintPreviewDialog(); 
            }
        }

        /// <summary>
        /// Text taken from users is HTML-encoded, and dates use dd.MM.yyyy. In the transport list,
        /// each encoded line is followed by &lt;br/&gt;, which is added after encoding and so stays
        /// markup. An unknown token comes back as its bare name without the brackets.
        /// </summary>
        private string ReplaceToken(string pToken)
        {
            switch (pToken)
            {
                case "POST":
                    return WebUtility.HtmlEncode(Requestor.Position);
                case "COMPANYNAME":
                    return WebUtility.HtmlEncode(Requestor.Company.Name);
                case "FULLNAME":
                    return WebUtility.HtmlEncode(Requestor.Name);
                case "TODAY":
                    return DateTime.Now.ToString("dd.MM.yyyy");
                case "FROMDATE":
                    return RequestDateFrom.ToString("dd.MM.yyyy");
                case "TODATE":
                    return RequestDateTo.ToString("dd.MM.yyyy");
                case "TRANSPORTLIST":
                    StringBuilder lSb = new StringBuilder();
                    foreach (GGTransport lTransport in Transport)
                    {
                        lSb.Append(WebUtility.HtmlEncode(lTransport.FormatDisplayName("%s, %n, %i")));
                        lSb.Append("<br/>");
                    }
                    return lSb.ToString();
                case "REQUESTCOMMENT":
                    return WebUtility.HtmlEncode(RequestText);
            }

            return pToken;
        }
    }
}
