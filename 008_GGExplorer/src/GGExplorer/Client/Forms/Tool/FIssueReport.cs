/*
 * Builds a multi-page support-request wizard from a JSON schema, gathers attachments, and submits
 * them to a remote issue tracker over HTTP. The constructor loads the schema, builds one panel per
 * page, and prepares the attachment list (today's log gzipped, a screenshot, and snapshots of open
 * forms). Next and Back move through pages using a stack of page ids. A page whose action is
 * "postissue" leads to the attachment page, where Next sends the request. The request first
 * creates the issue, then uploads each checked file, then updates the issue with the upload
 * tokens, with every HTTP callback marshalled back to the UI thread.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using gartenix.Core;
using gartenix.Core.Compression;
using GGExplorer.Client.Controls;
using GGExplorer.Client.Report;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Tool
{

	/// <summary>
	/// Wizard form whose pages come from the schema; pnlMulti shows one page at a time, and the
	/// designer's pnlFileAttach is the shared final page for attachments.
	/// </summary>
	internal class FIssueReport: FBase
	{
		/// <summary>
		/// Downloaded copy of the request schema; CheckIssueDoc refreshes it and LoadRequestSchema
		/// prefers it over the bundled template.
		/// </summary>
		public static string LocalIssueJsonFile
		{
			get { return GGSettings.AllUsersConfigPath + "/issue.json"; }
		}
		/// <summary>
		/// Copied into text boxes whose default is "description" or whose role is "description"
		/// when CreateItem builds them.
		/// </summary>
		public string Description = "";
		/// <summary>
		/// Parsed schema: each top-level property except "startPage" is a page object with "title",
		/// "descr", "items" and optional "icon", "action" and "issue".
		/// </summary>
		private JToken mSchema;
		/// <summary>
		/// Schema object of the page last passed to SetPage; it stays set while the attachment page
		/// is shown, so PostIssues reads its "issue" block.
		/// </summary>
		private JObject mCurrentPage;
		/// <summary>
		/// Panel of the page last passed to SetPage; its first child is the TableLayoutPanel that
		/// CreatePage built.
		/// </summary>
		private Control mCurrentPanel;
		/// <summary>
		/// Page id to panel, filled by CreatePage and looked up by SetPage.
		/// </summary>
		private Dictionary<string, Panel> mPages = new Dictionary<string, Panel>();
		/// <summary>
		/// Navigation path; the top is the current page and the bottom is the start page, read
		/// root-first by UpdateHeadTitle.
		/// </summary>
		private Stack<string> mPageStack = new Stack<string>();
		private string mCurrentPageId = "";
		private const int DefaultWidth = 300;
		/// <summary>
		/// Counts successful uploads; FilesPosted runs once it reaches mFilesToPost.
		/// </summary>
		private int mFilePostCounter;
		/// <summary>
		/// Number of uploads started for the current submission; PostFileAttach increments it
		/// before each request is sent.
		/// </summary>
		private int mFilesToPost;
		/// <summary>
		/// Id of the issue created by PostIssue, used in the update URL and in the final message.
		/// </summary>
		private string mIssueID = "";
		/// <summary>
		/// JSON built up one upload entry at a time, each ending in a comma that FilesPosted
		/// removes.
		/// </summary>
		private string mUpdateIssueAttachJson = "";
		private Form mParentForm;

		public FIssueReport(Form pParentForm)
		{
			// The designer controls must exist before pages are added to pnlMulti and before
			// pnlFileList is filled.
			InitializeComponent();
			mParentForm = pParentForm;
			LoadRequestSchema();
			// Runs after the schema load, so the screenshots include the form's other windows in
			// their current state.
			PrepareFilesList();
		}

		private void PrepareFilesList()
		{
			// Removes the designer's sample rows (panel5, panel6) so that every entry has the
			// layout AddFileAttach creates.
			pnlFileList.Controls.Clear();
			// Today's log, e.g. "MidaLia.05.03.2024.log" for a date of 5 March; the log path comes
			// from GGExplorerMain.LogPath.
			string logPath = string.Format("{0}/MidaLia.{1}.log", GGExplorerMain.LogPath, DateTime.Now.ToString("dd.MM.yyyy"));
			string tempGzLog = GGExplorerMain.GetTempFileName(".log.gz");
            try
            {
                // FileShare.ReadWrite lets the log be read while the logger still holds it open
                // for writing.
                using (var fileIs = new FileStream(logPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var fileOs = new FileStream(tempGzLog, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        new GZipCompression().CompressStream(fileIs, fileOs);
                    }
                }
                // Only reached when compression succeeded; on failure the error is logged and
                // screenshots are still gathered.
                AddFileAttach(tempGzLog, "Журнал програми за сьогодні");
            }
            catch (Exception error)
			{
				CLog.Instance.AppendError(error);
			}
			// Each open form except the splash screen and the main form also gets its own image,
			// added after the screen capture.
			SaveScreen();
			foreach (Form form in Application.OpenForms)
				SaveFormAttach(form);

		}

		private void SaveScreen()
		{
			try
			{
				// Maximizing and pumping messages makes the main form repaint before the screen
				// pixels are copied.
				FMain.Instance.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				FMain.Instance.Refresh();
				System.Windows.Forms.Application.DoEvents();
				// The capture covers the primary screen's working area, copied from the screen
				// origin, so the taskbar area is left out.
				var bmpScreenshot = new Bitmap(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
				using (var gfxScreenshot = Graphics.FromImage(bmpScreenshot))
				{
					gfxScreenshot.CopyFromScreen(new Point(0, 0), new Point(0, 0), Screen.PrimaryScreen.WorkingArea.Size);
				}

				string fileName = GGExplorerMain.GetTempFileName();
				fileName = SaveImage(fileName, bmpScreenshot);
				AddFileAttach(fileName, "Знімок екрану");
			}
			catch (Exception error)
			{
				CLog.Instance.AppendError(error);
			}
		}

		/// <summary>
		/// Renders one form to a bitmap with DrawToBitmap, so a form covered by other windows is
		/// still captured in full.
		/// </summary>
		private void SaveFormAttach(Form pForm)
		{
			try
			{
				// The main form is skipped because SaveScreen has already captured it maximized.
				if (pForm.Name == "FSplashScreen")
					return;
				if (pForm.Name == "FMain")
					return;
				var bmp = new Bitmap(pForm.Width, pForm.Height);
				pForm.DrawToBitmap(bmp, new Rectangle(0, 0, pForm.Width, pForm.Height));
				string fileName = GGExplorerMain.GetTempFileName();
				fileName = SaveImage(fileName, bmp);
				AddFileAttach(fileName, "Знімок вікна '" + pForm.Text + "'");
			}
			catch (Exception error)
			{
				CLog.Instance.AppendError(error);
			}
		}

		/// <summary>
		/// Appends ".jpg" to the temp name and writes the image through the JPEG encoder found
		/// among the installed encoders; returns the final path.
		/// </summary>
		private string SaveImage(string pFileName, Image pImage)
		{
			pFileName += ".jpg";
			var ci = ImageCodecInfo.GetImageEncoders();
			foreach (ImageCodecInfo info in ci)
			{
				if (info.FormatID == ImageFormat.Jpeg.Guid)
				{
					var ep = new EncoderParameters(1);
					ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (byte)255);
					pImage.Save(pFileName, info, ep);
				}
			}
			return pFileName;
		}

		/// <summary>
		/// Adds one row to pnlFileList: a link showing title and size that opens the file, and a
		/// checkbox (initially checked) that decides whether it is uploaded.
		/// </summary>
		private void AddFileAttach(string pFileName, string pTitle)
		{
			var fi = new FileInfo(pFileName);
			if (fi.Exists)
			{
				// Files larger than 8324096 bytes are refused with an error box and no row is
				// added; a missing file is ignored silently.
				if (fi.Length > 8324096)
				{
					GGMessageBox.Error("Максимальний розмір файлу, що вкладається - 8МБ");
					return;
				}
				var pnl = new Panel();
				pnl.Padding = new Padding(5);
				// The path is kept in the panel Tag for posting and temp-file cleanup, and in the
				// link Tag for opening.
				pnl.Tag = pFileName;
				pnl.Dock = DockStyle.Top;
				var lnkFile = new LinkLabel();
				lnkFile.Text = pTitle + " (" + Format.GetFileSize((int)fi.Length) + ")";
				lnkFile.Dock = DockStyle.Fill;
				lnkFile.Tag = pFileName;
				lnkFile.AutoSize = true;
				lnkFile.TextAlign = ContentAlignment.MiddleLeft;
				lnkFile.Click += new EventHandler(lnkFileAttach_Click);
				// The link is added first and the checkbox second; PostIssue and PostIssueAction
				// rely on Controls[0] being the link and Controls[1] the checkbox.
				pnl.Controls.Add(lnkFile);
				var chkAttach = new CheckBox();
				chkAttach.Text = "";
				chkAttach.Checked = true;
				chkAttach.Dock = DockStyle.Left;
				chkAttach.AutoSize = true;
				chkAttach.TextAlign = ContentAlignment.MiddleCenter;
				pnl.Controls.Add(chkAttach);
				pnlFileList.Controls.Add(pnl);
				pnl.AutoSize = true;
			}
		}

		private void lnkFileAttach_Click(object sender, EventArgs e)
		{
			GGExplorerMain.StartProcess((sender as LinkLabel).Tag.ToString());
		}

		/// <summary>
		/// Tries the downloaded schema, then the bundled template under GGExplorerPath; if both
		/// fail, it shows an error report and closes the form.
		/// </summary>
		private void LoadRequestSchema()
		{
			try
			{
				using (var reader = new StreamReader(LocalIssueJsonFile))
				{
					mSchema = JObject.Parse(reader.ReadToEnd());
				}
			}
			catch (Exception error)
			{
				CLog.Instance.AppendError(error);
				string filename = GGExplorerMain.GGExplorerPath + "/var/template/issue.json";
				try
				{
					using (var reader = new StreamReader(filename))
					{
						mSchema = JObject.Parse(reader.ReadToEnd());
					}
				}
				catch (Exception error2)
				{
					CLog.Instance.AppendError(error2);
					var frm = new FErrorReport();
					frm.ShowError("", error2);
					Close();
				}
			}
			// Builds every page before showing the start page, because "goto" targets must already
			// be in mPages.
			foreach (JProperty page in mSchema)
			{
				switch (page.Name)
				{
					case "startPage":
						break;
					default:
						CreatePage(page);
						break;
				}
			}
			if (mSchema["startPage"] != null)
			{
				// The start page id is pushed after SetPage so the stack starts with a single root
				// entry that Back never pops.
				SetPage(mSchema["startPage"].Value<string>());
				mPageStack.Push(mCurrentPageId);
				UpdateHeadTitle();
			}
		}

		/// <summary>
		/// Restarts navigation at the given page, making it the only entry on the stack.
		/// </summary>
		public void SetPageTrunk(string pPageID)
		{
			mPageStack.Clear();
			mPageStack.Push(pPageID);
			SetPage(pPageID);
		}

		/// <summary>
		/// Shows a page and refreshes the title path, description and icon; it never changes
		/// mPageStack, so callers push or pop themselves.
		/// </summary>
		public void SetPage(string pPageID)
		{
			pnlMulti.SelectedPage = mPages[pPageID];
			mCurrentPanel = pnlMulti.SelectedPage;
			mCurrentPageId = pPageID;
			mCurrentPage = (JObject)mSchema[pPageID];
			UpdateHeadTitle();
			lblDescription.Text = mCurrentPage.Value<string>("descr");
			// Each visit re-checks radios marked default "1" and shows their "descr", replacing
			// the page description.
			foreach (Control ctrl in mCurrentPanel.Controls[0].Controls)
			{
				var rb = ctrl as RadioButton;
				if (rb != null)
				{
					var tag = (JObject)rb.Tag;
					if (tag["default"] != null && tag["default"].Value<string>() == "1")
					{
						rb.Checked = true;
						radio_CheckedChanged(rb, EventArgs.Empty);
					}
				}
			}
			imgIcon.Visible = pnlIcon.Visible = false;
			if (mCurrentPage["icon"] != null)
			{
				try
				{
					// The icon path is relative to GGExplorerPath. A load failure is logged and the
					// icon area stays hidden.
					var image = Image.FromFile(GGExplorerMain.GGExplorerPath + "/" + mCurrentPage["icon"].Value<string>());
					imgIcon.Image = image;
					imgIcon.Visible = pnlIcon.Visible = true;
				}
				catch (Exception error)
				{
					CLog.Instance.AppendError(error);
				}
			}
		}

		/// <summary>
		/// Joins the titles of the stacked pages root-first; Stack.ToArray returns the top first,
		/// hence the reverse. For example, a stack [start, hw] gives "Start &gt; Hardware" once the
		/// trailing " &gt; " is cut off.
		/// </summary>
		private void UpdateHeadTitle()
		{
			var fullPath = "";
			var path = mPageStack.ToArray();
			Array.Reverse(path);
			foreach (string item in path)
			{
				var page = this.mSchema[item];
				fullPath += page["title"].Value<string>() + " > ";
			}
			// With an empty stack, the label keeps its previous text.
			if (fullPath.Length == 0)
			{
				return;
			}
			fullPath = fullPath.Substring(0, fullPath.Length - 3);
			lblPath.Text = fullPath;
		}

		/// <summary>
		/// Creates the page panel holding a two-column table that is centered once, using the sizes
		/// known at creation time.
		/// </summary>
		private void CreatePage(JProperty pPage)
		{
			var pnl = new Panel();
			pnl.Tag = pPage;
			mPages[pPage.Name] = pnl;
			pnlMulti.Controls.Add(pnl);
			var table = new TableLayoutPanel();
			table.Dock = DockStyle.None;
			table.AutoSize = true;
			table.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			table.ColumnCount = 2;
			table.Anchor = AnchorStyles.None;
			// Items are added in schema order; the table fills row by row, so a label plus its
			// input take one row and spanning controls take a whole row.
			foreach (JProperty item in pPage.Value["items"])
			{
				CreateItem(item.Name, item.Value, table);
			}
			pnl.Controls.Add(table);
			table.Left = (pnl.Width - table.Width) / 2;
			table.Top = (pnl.Height - table.Height) / 2;
		}

		/// <summary>
		/// Adds the controls for one schema item according to its "type"; unknown types add
		/// nothing.
		/// </summary>
		private void CreateItem(string pName, JToken pProperty, TableLayoutPanel pTable)
		{
            string type = pProperty.Value<string>("type");
            switch (type)
            {
                // A thin sunken separator spanning both columns.
                case "hr":
                    var hr = this.AddControl<Panel>(pProperty, pTable);
                    hr.Height = 1;
                    hr.Margin = new Padding(0, 20, 0, 20);
                    hr.BorderStyle = BorderStyle.Fixed3D;
                    hr.Dock = DockStyle.Top;
                    hr.AutoSize = true;
                    pTable.SetColumnSpan(hr, 2);
                    break;
                case "myTransport":
                    AddLabel(pProperty, pTable);
                    var cbt = this.AddControl<ComboBox>(pProperty, pTable);
                    // Lists the selected company's transports (none when no company is selected)
                    // and preselects the transport of the report currently open in ReportView.
                    ComboItem<GGTransport>.FillCombo(cbt, GGCompany.Selected == null ? null : GGTransport.GetByCompany(GGCompany.Selected), "IssueReportName", null, null, GetSelectedTransport());
                    cbt.DropDownStyle = ComboBoxStyle.DropDownList;
                    cbt.Dock = DockStyle.Left;
                    cbt.Width = DefaultWidth;
                    break;
                case "label":
                    var lbl = this.AddControl<System.Windows.Forms.Label>(pProperty, pTable);
                    lbl.Dock = DockStyle.Top;
                    lbl.AutoSize = true;
                    lbl.Text = pProperty.Value<string>("title");
                    if (pProperty[("align")] != null)
                    {
                        switch (pProperty.Value<string>("align"))
                        {
                            case "left":
                                lbl.TextAlign = ContentAlignment.MiddleLeft;
                                break;
                            case "rigth":
                                lbl.TextAlign = ContentAlignment.MiddleRight;
                                break;
                            case "center":
                                lbl.TextAlign = ContentAlignment.MiddleCenter;
                                break;
                        }
                    }
                    pTable.SetColumnSpan(lbl, 2);
                    break;
                case "radio":
                    var radio = this.AddControl<RadioButton>(pProperty, pTable);
                    radio.Text = pProperty.Value<string>("title");
                    radio.AutoSize = true;
                    pTable.SetColumnSpan(radio, 2);
                    radio.CheckedChanged += new System.EventHandler(radio_CheckedChanged);
                    // Checking in code raises CheckedChanged as well; the direct call makes sure
                    // lblDescription is updated.
                    if (pProperty["default"] != null && pProperty["default"].Value<string>() == "1")
                    {
                        radio.Checked = true;
                        radio_CheckedChanged(radio, System.EventArgs.Empty);
                    }
                    break;
                case "textBox":
                    AddLabel(pProperty, pTable);
                    var txt = this.AddControl<System.Windows.Forms.TextBox>(pProperty, pTable);
                    txt.Multiline = pProperty["multiline"] != null && pProperty["multiline"].Value<string>() == "1";
                    if (txt.Multiline)
                    {
                        txt.ScrollBars = ScrollBars.Both;
                    }
                    txt.ReadOnly = pProperty["readonly"] != null && pProperty["readonly"].Value<string>() == "1";
                    txt.Width = DefaultWidth;
                    txt.Height = 75;
                    txt.Dock = DockStyle.Left;
                    // Keywords pull values from the current user, the selected company or
                    // Description; any other value is used literally.
                    if (pProperty["default"] != null)
                    {
                        switch (pProperty["default"].Value<string>())
                        {
                            case "userName":
                                txt.Text = GGUser.Current == null ? "" : GGUser.Current.Name;
                                break;
                            case "userLogin":
                                txt.Text = GGUser.Current == null ? "" : GGUser.Current.Login;
                                break;
                            case "userEmail":
                                txt.Text = GGUser.Current == null ? "" : GGUser.Current.Email;
                                break;
                            case "userPhone":
                                txt.Text = GGUser.Current == null ? "" : GGUser.Current.Phone;
                                break;
                            case "companyName":
                                txt.Text = GGCompany.Selected == null ? "" : GGCompany.Selected.DisplayName;
                                break;
                            case "description":
                                txt.Text = Description;
                                break;
                            default:
                                txt.Text = pProperty["default"].Value<string>();
                                break;
                        }
                    }
                    // Role "description" overrides any default and puts Description into the box.
                    if (pProperty["role"] != null && pProperty["role"].Value<string>() == "description")
                    {
                        txt.Text = Description;
                    }
                    break;
                case "dateTime":
                    AddLabel(pProperty, pTable);
                    var dateTime = this.AddControl<DateTimePicker>(pProperty, pTable);
                    dateTime.Width = DefaultWidth;
                    dateTime.Dock = DockStyle.Left;
                    // The default is an hour offset from now and only the date part is kept; for
                    // example, 24 picks tomorrow's date.
                    if (pProperty["default"] != null)
                    {
                        DateTime date = DateTime.Now;
                        date = date.AddHours(pProperty["default"].Value<int>());
                        dateTime.Value = date.Date;
                    }
                    break;
                case "comboBox":
                    AddLabel(pProperty, pTable);
                    var cb = this.AddControl<ComboBox>(pProperty, pTable);
                    cb.Width = DefaultWidth;
                    cb.Dock = DockStyle.Left;
                    cb.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (JValue item in pProperty["items"])
                    {
                        cb.Items.Add(item.Value<string>());
                    }
                    // The first listed entry is preselected.
                    cb.SelectedIndex = 0;
                    break;
            }
        }

		/// <summary>
		/// Transport of the report open in ReportView, or null when none is open.
		/// </summary>
		private GGTransport GetSelectedTransport()
		{
			if (ReportView.Instance.CurrentReport != null)
			{
				return ReportView.Instance.CurrentReport.Request.TransportSingle;
			}
			return null;
		}

		/// <summary>
		/// Shows the checked radio's "descr" in the bottom description area; unchecking leaves the
		/// text unchanged.
		/// </summary>
		private void radio_CheckedChanged(object sender, EventArgs e)
		{
			var rb = (RadioButton)sender;
			if (rb.Checked)
			{
				lblDescription.Text = ((JObject)rb.Tag)["descr"].Value<string>();
			}
		}

		/// <summary>
		/// Creates a control named after its schema property and stores the item JSON in Tag for
		/// later checks. Labels get the "lbl" prefix so that SetItemValue's search by name finds
		/// the input, not its caption.
		/// </summary>
		private T AddControl<T>(JToken pProperty, TableLayoutPanel pTable) where T: Control, new()
		{
			var ctrl = new T();
			var prop = pProperty.Parent as JProperty;
			if (prop != null)
			{
				if (typeof(T) == typeof(System.Windows.Forms.Label))
					ctrl.Name = "lbl" + prop.Name;
				else
					ctrl.Name = prop.Name;
			}
			ctrl.Tag = pProperty;
			pTable.Controls.Add(ctrl);
			return ctrl;
		}

		/// <summary>
		/// Right-aligned caption placed in the left column, before the item's input.
		/// </summary>
		private System.Windows.Forms.Label AddLabel(JToken pProperty, TableLayoutPanel pTable)
		{
			var lbl = this.AddControl<System.Windows.Forms.Label>(pProperty, pTable);
			lbl.Text = pProperty.Value<string>("title");
			lbl.AutoSize = true;
			lbl.Dock = DockStyle.Right;
			lbl.TextAlign = ContentAlignment.MiddleRight;
			return lbl;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// From the attachment page, returns to the page on top of the stack, which was never
		/// popped. Otherwise it pops one level, but never the root.
		/// </summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
			if (pnlMulti.SelectedPage == this.pnlFileAttach)
                SetPage(mPageStack.Peek());
			else
			{
				if (mPageStack.Count > 1)
				{
					mPageStack.Pop();
					string pageId = mPageStack.Peek();
					SetPage(pageId);
				}
			}
		}

		/// <summary>
		/// On the attachment page Next submits. On other pages it validates text lengths first,
		/// then runs a page action, or else follows the checked radio.
		/// </summary>
		private void btnNext_Click(object sender, EventArgs e)
		{
			if (pnlMulti.SelectedPage == this.pnlFileAttach)
            {
				PostIssues();
				return;
			}
			else if (CheckConstraints(pnlMulti.SelectedPage))
			{
                if (CheckPageAction())
                    return;
                else
                    CheckRadioButtons(pnlMulti.SelectedPage);
			}
		}

		/// <summary>
		/// Disables the form while requests run. Project ids fall back to 303 when no company is
		/// selected or its id is not positive.
		/// </summary>
		private void PostIssues()
		{
			EnableForm(false);
			PostIssue((JObject)mCurrentPage["issue"],
				GGCompany.Selected == null || GGCompany.Selected.ClientProjectID <= 0 ? 303 : GGCompany.Selected.ClientProjectID,
				GGCompany.Selected == null || GGCompany.Selected.ClientDocProjectID <= 0 ? 303 : GGCompany.Selected.ClientDocProjectID);
		}

		/// <summary>
		/// Passing false locks navigation and pages and shows the loading image in place of the
		/// description.
		/// </summary>
		private void EnableForm(bool p)
		{
			pnlControl.Enabled = p;
			pnlMulti.Enabled = p;
			imgLoading.Visible = !p;
			lblDescription.Visible = p;
		}

		/// <summary>
		/// Builds the issue JSON from the page's "issue" template and POSTs it. A "project_id" of
		/// "kp" or "kpd" takes the passed project ids; any other value is converted to a number.
		/// </summary>
		private void PostIssue(JObject pIssue, int pKpid, int pKpdid)
		{
			var strIssue = new StringBuilder();
			string pid = pIssue["project_id"].Value<string>();
			int projectId = 0;
			switch (pid)
			{
				case "kp": projectId = pKpid; break;
				case "kpd": projectId = pKpdid; break;
				default: projectId = CConvert.GetInt(pid); break;
			}
			CLog.Instance.AppendDebug("FIssueReport - PostIssue");
			strIssue.Append("{\"issue\": {");
			AddJsonField(strIssue, "project_id", projectId.ToString());
			AddJsonField(strIssue, "tracker_id", pIssue["tracker_id"].Value<string>());
			AddJsonField(strIssue, "status_id", pIssue["status_id"].Value<string>());
			AddJsonField(strIssue, "priority_id", GetPriority());
			// Subject and description are escaped before FormatIssueText substitutes the escaped
			// control values into them.
			AddJsonField(strIssue, "subject", FormatIssueText(pIssue, EscapeJSON(pIssue["subject"].Value<string>())));
			AddJsonField(strIssue, "description", FormatIssueText(pIssue, EscapeJSON(pIssue["description"].Value<string>())));
			if (pIssue["category_id"] != null) AddJsonField(strIssue, "category_id", EscapeJSON(pIssue["category_id"].Value<string>()));
			if (pIssue["assigned_to_id"] != null) AddJsonField(strIssue, "assigned_to_id", pIssue["assigned_to_id"].Value<string>());
			// custom_fields is inserted as JSON text; starting with '[' or '{', AddJsonField adds
			// it without quotes.
			if (pIssue["custom_fields"] != null) AddJsonField(strIssue, "custom_fields", FormatIssueText(pIssue,
				pIssue["custom_fields"].ToString()));
			if (pIssue["watcher_user_ids"] != null) AddJsonField(strIssue, "watcher_user_ids", pIssue["watcher_user_ids"].ToString());
			// Removes the comma AddJsonField left after the last field, giving e.g. {"issue":
			// {"project_id":"303",...,"description":"..."}}.
			strIssue.Length--;
			strIssue.Append("}}");
			// Runs on the UI thread through SyncHttpHandler; returning true lets that handler
			// report an error and re-enable the form.
			MakeRedmineRequest("/issues.json", strIssue.ToString(), "POST", (HttpAsyncResult pResult) =>
			{
                if (pResult.Error == null)
                {
                    CLog.Instance.AppendDebug("FIssueReport - PostIssue done");
                    var result = JObject.Parse(pResult.Data);
                    this.mIssueID = result["issue"]["id"].Value<string>();
                    this.mFilePostCounter = 0;
                    this.mFilesToPost = 0;
                    mUpdateIssueAttachJson = "";
                    // Every checked row is uploaded, and each call increments mFilesToPost before
                    // its request starts, so the total is complete before any upload callback can
                    // run.
                    foreach (var ctrl in pnlFileList.Controls)
                    {
                        var ctrlPanel = ctrl as Panel;
                        var chkAttach = ctrlPanel.Controls[1] as CheckBox;
                        var lnkFile = ctrlPanel.Controls[0] as LinkLabel;
                        if (chkAttach.Checked)
                        {
                            PostFileAttach(ctrlPanel.Tag.ToString(), lnkFile.Text);
                        }
                    }
                    // With nothing checked, the issue is already complete and there is no update
                    // step.
                    if (mFilesToPost == 0)
                    {
                        IssuePosted();
                    }
                }
                return true;
            });

		}

		/// <summary>
		/// Maps the company's priority letter to a priority id: A→7, C→6, D→5, anything else or no
		/// company→4.
		/// </summary>
		private string GetPriority()
		{
			if (GGCompany.Selected == null)
            {
                return "4";
			}
			switch (GGCompany.Selected.Priority)
			{
				case "A": return "7";
				case "C": return "6";
				case "D": return "5";
			}
			return "4";
		}

		private string EscapeJSON(string p)
		{
			string s = p.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r\n", "\\n").Replace("\r", "\\n").Replace("\n", "\\n").Replace("\t", "\\t");
			var sb = new StringBuilder(s.Length);
			foreach (char c in s)
			{
				if (c < ' ')
					sb.AppendFormat("\\u{0:x4}", (int)c);
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Reads the whole file into memory and POSTs it as an octet-stream. On success it appends
		/// the returned token with the file name and caption to mUpdateIssueAttachJson.
		/// </summary>
		private void PostFileAttach(string pFileName, string pCaption)
		{
			mFilesToPost++;
			byte[] fileData = null;
			using (FileStream fs = new FileStream(pFileName, FileMode.Open, FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
				fileData = new byte[fs.Length];
				fs.Read(fileData, 0, (int)fs.Length);
			}
			CLog.Instance.AppendDebug("FIssueReport - PostFileAttach " + pFileName);
			MakeRedmineRequest("/uploads.json", fileData, "POST", (HttpAsyncResult pResult) =>
			{
                CLog.Instance.AppendDebug("FIssueReport - PostFileAttach " + pFileName + " done");
                // A failed upload leaves the counter unchanged; SyncHttpHandler then shows the
                // error and re-enables the form.
                if (pResult.Error == null)
                {
                    var result = JObject.Parse(pResult.Data);
                    string token = result["upload"]["token"].Value<string>();
                    string filename = System.IO.Path.GetFileName(pFileName);
                    string description = pCaption;
                    var fileType = (string)Registry.GetValue("HKEY_CLASSES_ROOT\\" + System.IO.Path.GetExtension(pFileName), "Content Type", null);
                    if (string.IsNullOrEmpty(mUpdateIssueAttachJson))
                        mUpdateIssueAttachJson = @"{""issue"":{""uploads"":[";

                    mUpdateIssueAttachJson += @"{""token"":""" + token + @""",""filename"":""" + EscapeJSON(filename) + @""",""description"":""" + EscapeJSON(description) + @"""},";
                    mFilePostCounter++;
                    // Callbacks run one at a time on the UI thread, so the counter needs no
                    // locking and the last successful upload triggers FilesPosted.
                    if (mFilePostCounter >= mFilesToPost)
                    {
                        FilesPosted();
                    }
                }
                return true;
            });
		}

		private void FilesPosted()
		{
			// Cuts the trailing comma and closes the array, e.g.
			// {"issue":{"uploads":[{"token":"t1","filename":"a.jpg","description":"..."}]}}, then
			// PUTs it to the created issue.
			mUpdateIssueAttachJson = mUpdateIssueAttachJson.Substring(0, mUpdateIssueAttachJson.Length - 1) + "]}}";
			CLog.Instance.AppendDebug("FIssueReport - FilesPosted updating issue, json=", mUpdateIssueAttachJson);
			MakeRedmineRequest("/issues/" + this.mIssueID + ".json", mUpdateIssueAttachJson, "PUT",
				(HttpAsyncResult pUpdateResult) =>
			{
				CLog.Instance.AppendDebug("FIssueReport - FilesPosted issue updated");
				// Runs whatever the PUT returns; if it failed, SyncHttpHandler also shows the
				// error after this callback.
				IssuePosted();
				return true;
			});

		}

		/// <summary>
		/// Last step of a submission: re-enables the form, shows the new issue id, and closes.
		/// </summary>
		private void IssuePosted()
		{
			EnableForm(true);
			MessageBox.Show(string.Format(
				@"Дякую, Ваш запит #{0} створено! Ми з Вами зв'яжемося найближчим часом." + "\r\n" +
                @"У разі виникнення додаткових питань Ви можете зв'язатися з нами за телефоном: +38(000)555-01-23", mIssueID),
				"Інформація", MessageBoxButtons.OK, MessageBoxIcon.Information);
			Close();
		}

		/// <summary>
		/// Turns a template text into a string.Format pattern whose {n} placeholders take the
		/// escaped Text of the current page's non-label controls in control order. Separators,
		/// radios and inputs all count, so indices follow the schema's item order minus labels.
		/// </summary>
		private string FormatIssueText(JObject pIssue, string pFormat)
		{
			var items = new List<string>();
			foreach (Control ctrl in this.mCurrentPanel.Controls[0].Controls)
			{
				if (!(ctrl is System.Windows.Forms.Label))
				{
					items.Add(EscapeJSON(ctrl.Text));
				}
			}
			// Doubles literal braces so string.Format keeps them: a '{' not followed by a digit or
			// a '}' not preceded by one is doubled. So "{x}" becomes "{{x}}" while "{0}" stays;
			// braces at the very first or last position are left alone.
			for (int i = 0; i < pFormat.Length; i++)
			{
				switch (pFormat[i])
				{
					case '{':
						if (i != 0 && i != pFormat.Length - 1 && !Char.IsDigit(pFormat[i + 1]))
						{
							pFormat = pFormat.Insert(i, pFormat[i].ToString());
							i++;
						}
						break;
					case '}':
						if (i != 0 && i != pFormat.Length - 1 && !Char.IsDigit(pFormat[i - 1]))
						{
							pFormat = pFormat.Insert(i, pFormat[i].ToString());
							i++;
						}
						break;
				}
			}
			//Additional template fields
			pFormat = pFormat.Replace("__MACHINEID__", EscapeJSON(GGSettings.Instance.MachineID.ToString()));
			pFormat = pFormat.Replace("__COMPANYNAME__", EscapeJSON(GGCompany.Selected == null ? "" : GGCompany.Selected.DisplayName));
			pFormat = pFormat.Replace("__USERLOGIN__", EscapeJSON(GGUser.Current == null ? "" : GGUser.Current.Login));
			// Placeholder indices beyond the number of collected controls make string.Format
			// throw.
			return string.Format(pFormat, items.ToArray());
		}

		/// <summary>
		/// Appends "name":value, followed by a comma. A value that starts with '{' or '[' after
		/// trimming is written as raw JSON; anything else is quoted as is, so callers escape it
		/// first.
		/// </summary>
		private void AddJsonField(StringBuilder pSb, string pName, string pValue)
		{
			pSb.Append('"');
			pSb.Append(pName);
			pSb.Append("\":");
			pValue = pValue.Trim();
			if (pValue.StartsWith("{") || pValue.StartsWith("["))
			{
				pSb.Append(pValue);
			}
			else
			{
				pSb.Append('"');
				pSb.Append(pValue);
				pSb.Append('"');
			}
			pSb.Append(',');
		}

		/// <summary>
		/// Carries either the response body or the exception from the worker thread to the
		/// UI-thread callback.
		/// </summary>
		private class HttpAsyncResult
		{
			public string Data;
			public Exception Error;
		}
		delegate void AsyncToSyncHandler(Func<HttpAsyncResult, bool> pCb, HttpAsyncResult pRv);

		/// <summary>
		/// Sends an async request with the configured proxy and credentials. A string body is sent
		/// as UTF-8 JSON, a byte[] as octet-stream, and any other object through its ToString as
		/// JSON. With no body, it goes straight to waiting for the response.
		/// </summary>
		private void MakeRedmineRequest(string pUrl, object pPostData, string pMethod, Func<HttpAsyncResult, bool> pCb)
		{
			var request = (HttpWebRequest)WebRequest.Create("https://project.helpdesk.example" + pUrl);
			if (!string.IsNullOrEmpty(GGSettings.Instance.ProxyUrl))
			{
				var proxy = new WebProxy(GGSettings.Instance.ProxyUrl, GGSettings.Instance.ProxyPort);
				if (!string.IsNullOrEmpty(GGSettings.Instance.ProxyUser))
				{
					proxy.Credentials = new NetworkCredential(GGSettings.Instance.ProxyUser,
						 GGSettings.Instance.ProxyPassEx, GGSettings.Instance.ProxyDomain);
				}
				request.Proxy = proxy;
			}
			request.Credentials = GGSettings.RedmineCredentials;
			request.Method = pMethod;
			request.AutomaticDecompression = DecompressionMethods.GZip;
			if (pPostData != null)
			{
				string strData = pPostData as string;
				byte[] binData = pPostData as byte[];
				if (strData == null && binData == null)
				{
					strData = pPostData.ToString();
				}
				if (strData != null)
				{
					binData = System.Text.Encoding.UTF8.GetBytes(strData);
					CLog.Instance.AppendDebug("Putting JSON: {0}", strData);
					request.ContentType = @"application/json";
				}
				else
				{
					request.ContentType = @"application/octet-stream";
				}
				request.ServicePoint.Expect100Continue = false;
				request.SendChunked = false;
				request.ServicePoint.UseNagleAlgorithm = false;
				request.PreAuthenticate = true;
				request.Credentials = GGSettings.RedmineCredentials;
				// Chunking is off, so the exact length must be set before the body stream is
				// requested.
				request.ContentLength = binData.Length;
				CLog.Instance.AppendDebug("FIssueReport - Make http " + request.Method + " " + request.ContentType);
				// The state array carries request, callback and body in that order;
				// RedminePostRequestStream reads it by index.
				request.BeginGetRequestStream(new AsyncCallback(RedminePostRequestStream), new object[] { request, pCb, binData });
			}
			else
			{
				CLog.Instance.AppendDebug("FIssueReport - Make http " + request.Method);
				request.BeginGetResponse(new AsyncCallback(RedmineRequestHandler), new object[] { request, pCb });
			}
		}

		/// <summary>
		/// Writes the body on a worker thread, then waits for the response. A failure is handed to
		/// the UI thread with Error set.
		/// </summary>
		private void RedminePostRequestStream(IAsyncResult pRes)
		{
			var data = (object[])pRes.AsyncState;
			var request = (HttpWebRequest)data[0];
			var postCb = (Func<HttpAsyncResult, bool>)data[1];
			var result = new HttpAsyncResult();
			try
			{
				CLog.Instance.AppendDebug("FIssueReport - RedminePostRequestStream" + request.Address.ToString());
				using (var ls = request.EndGetRequestStream(pRes))
				{
					byte[] buff = (byte[])data[2];
					ls.Write(buff, 0, buff.Length);
					ls.Flush();
				}
				CLog.Instance.AppendDebug("FIssueReport - RedminePostRequestStream wait response" + request.Address.ToString());
				request.BeginGetResponse(new AsyncCallback(RedmineRequestHandler), new object[] { request, postCb });
			}
			catch (Exception error)
			{
				CLog.Instance.AppendError(error);
				result.Error = error;
				BeginInvoke(new AsyncToSyncHandler(SyncHttpHandler), postCb, result);
			}

		}

		/// <summary>
		/// Reads the whole response as text on a worker thread, then marshals the result to the UI
		/// thread.
		/// </summary>
		private void RedmineRequestHandler(IAsyncResult pRes)
		{
			var data = (object[])pRes.AsyncState;
			var request = (HttpWebRequest)data[0];
			var dataCb = (Func<HttpAsyncResult, bool>)data[1];
			var result = new HttpAsyncResult();
			try
			{
				CLog.Instance.AppendDebug("FIssueReport - RedminePostRequestStream received response for " + request.Address.ToString());
				using (var response = (HttpWebResponse)request.EndGetResponse(pRes))
				{
					var sr = new StreamReader(response.GetResponseStream());
					result.Data = sr.ReadToEnd();
				}
			}
			catch (Exception error)
			{
				CLog.Instance.AppendError(error);
				result.Error = error;
			}
			finally
			{
				// If the form is already closed, the callback is dropped, because BeginInvoke
				// needs a live window handle.
				if (!IsDisposed && this.IsHandleCreated)
					BeginInvoke(new AsyncToSyncHandler(SyncHttpHandler), dataCb, result);
			}
		}

		/// <summary>
		/// UI-thread entry point for all request results; shows an error only when the callback
		/// returned true.
		/// </summary>
		private void SyncHttpHandler(Func<HttpAsyncResult, bool> pCb, HttpAsyncResult pRv)
		{
			CLog.Instance.AppendDebug("FIssueReport - SyncHttpHandler");
			if (pCb(pRv) && pRv.Error != null)
			{
				EnableForm(true);
				GGMessageBox.Error(pRv.Error.Message);
			}
		}

		/// <summary>
		/// Depth-first walk over the page's controls; the first text box shorter than its "minSize"
		/// shows a message and stops the walk with false.
		/// </summary>
		private bool CheckConstraints(Control pCtrl)
		{
			foreach (Control item in pCtrl.Controls)
			{
				var textBox = item as System.Windows.Forms.TextBox;
				if (textBox != null)
				{
					var tag = (JObject)textBox.Tag;
					if (tag["minSize"] == null)
					{
						continue;
					}
					int size = tag["minSize"].Value<int>();
					if (textBox.Text.Length < size)
					{
						GGMessageBox.Info("Поле '" + tag["title"].Value<string>() + "' необхідно заповнити, мінімум " + size + " символів");
						return false;
					}
				}
				else if (item.Controls.Count > 0)
				{
					if (!CheckConstraints(item))
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns true when the page's "action" was handled; only "postissue" is recognized.
		/// </summary>
		private bool CheckPageAction()
		{
			var action = this.mCurrentPage["action"];
			if (action != null)
			{
				switch (action.Value<string>())
				{
					case "postissue":
						PostIssueAction();
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sets every listed file's checkbox from the issue's "attachFiles" flag and shows the
		/// attachment page. SetPage is not called, so mCurrentPage and mCurrentPanel still refer to
		/// the form page for PostIssues.
		/// </summary>
		private void PostIssueAction()
		{
			var issue = mCurrentPage["issue"];
			if (issue != null)
			{
				bool attach = issue["attachFiles"] != null && issue["attachFiles"].Value<string>() == "1";
				foreach (var ch in pnlFileList.Controls)
				{
					(((Control)ch).Controls[1] as CheckBox).Checked = attach;
				}
			}
			pnlMulti.SelectedPage = pnlFileAttach;
		}

		/// <summary>
		/// Acts on the first checked radio found depth-first. A "goto" pushes and shows that page;
		/// otherwise the "request" action opens the billing form if the user may view billing
		/// reports. Returns false when no radio is checked.
		/// </summary>
		private bool CheckRadioButtons(Control pCtrl)
		{
			foreach (Control item in pCtrl.Controls)
			{
                if (item is RadioButton radioButton)
                {
                    if (radioButton.Checked)
                    {
                        var tag = (JObject)radioButton.Tag;
                        var gotoToken = tag["goto"];
                        if (gotoToken != null)
                        {
                            mPageStack.Push(gotoToken.Value<string>());
                            SetPage(gotoToken.Value<string>());
                        }
                        else
                        {
                            switch (tag["action"].Value<string>())
                            {
                                case "request":
                                    if (GGUser.Current.Can(EGroupPermission.BillingReportView))
                                    {
                                        Service.FBilling request = new Service.FBilling();
                                        request.Show();
                                        Close();
                                    }
                                    else
                                    {
                                        GGMessageBox.Error("Доступ заборонено");
                                    }
                                    break;
                            }
                        }
                        return true;
                    }
                }
                else
                {
                    if (item.Controls.Count > 0 && CheckRadioButtons(item))
                        return true;
                }
			}
			return false;
		}

		/// <summary>
		/// A file picked by the user is listed like the generated ones, subject to the same size
		/// limit.
		/// </summary>
		private void btnAddFile_Click(object sender, EventArgs e)
		{
			if (dlgOpenFile.ShowDialog() == DialogResult.OK)
			{
				AddFileAttach(dlgOpenFile.FileName, Path.GetFileName(dlgOpenFile.FileName));
			}
		}

		/// <summary>
		/// Starts a background conditional GET for the schema. If-Modified-Since is the local
		/// copy's write time, so an unchanged schema comes back as 304 and nothing is written.
		/// </summary>
		public static void CheckIssueDoc()
		{
			var req = (HttpWebRequest)WebRequest.Create("https://project.helpdesk.example/issue.json");
			var localFile = new FileInfo(LocalIssueJsonFile);
			if (localFile.Exists)
				req.IfModifiedSince = localFile.LastWriteTimeUtc;
			req.BeginGetResponse(new AsyncCallback(CheckIssueHandler), req);
			CLog.Instance.AppendDebug("CheckIssueDoc - request started, {0}", req.IfModifiedSince);
		}

		private static void CheckIssueHandler(IAsyncResult pResult)
		{
			try
			{
				var response = (HttpWebResponse)((HttpWebRequest)pResult.AsyncState).EndGetResponse(pResult);
				// Only a 200 response overwrites the local file; this runs on a worker thread,
				// independent of any form.
				if (response.StatusCode == HttpStatusCode.OK)
				{
					using (var rs = response.GetResponseStream())
					{
						string resultString = new System.IO.StreamReader(rs).ReadToEnd();
						using (System.IO.StreamWriter file = new System.IO.StreamWriter(LocalIssueJsonFile))
						{
							file.Write(resultString);
						}
						CLog.Instance.AppendDebug("CheckIssueHandler - downloaded");
					}
				}
            }
            catch (WebException ex)
            {
                // HttpWebRequest reports 304 as a WebException, which is expected here and not
                // logged.
                var response = ex.Response as HttpWebResponse;
                if (response != null && response.StatusCode == HttpStatusCode.NotModified)
                {
                    // nothing further to do.
                    return;
                }
                CLog.Instance.AppendError(ex);
            }
            catch (Exception error)
			{
				CLog.Instance.AppendError(error);
			}
		}

		/// <summary>
		/// Deletes listed files that sit under the system temp folder, i.e. the generated log and
		/// images; files the user added from elsewhere are kept, and delete errors are ignored.
		/// </summary>
		private void FIssueReport_FormClosing(object sender, FormClosingEventArgs e)
		{
			string tempPath = System.IO.Path.GetTempPath();
			foreach (Control item in this.pnlFileList.Controls)
			{
				string fileName = item.Tag.ToString();
				if (fileName.StartsWith(tempPath))
				{
					try
					{
						System.IO.File.Delete(fileName);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Sets the first TextBox or ComboBox named pCtrlIdx on the current page; the name is the
		/// schema item's property name, as assigned by AddControl.
		/// </summary>
		internal void SetItemValue(string pCtrlIdx, string pValue)
		{
			foreach (Control item in mCurrentPanel.Controls[0].Controls.Find(pCtrlIdx, true))
			{
				var tb = item as System.Windows.Forms.TextBox;
				if (tb != null)
				{
					tb.Text = pValue;
					return;
				}
				else
                {
					var cb = item as ComboBox;
					if (cb != null)
					{
						cb.Text = pValue;
						return;
					}
				}
			}
		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. pnlMulti starts on pnlFileAttach until LoadRequestSchema selects the
		/// start page.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlMulti = new GGExplorer.Client.Controls.Panel.WMultiPagePanel();
			this.pnlFileAttach = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlFileList = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.button1 = new System.Windows.Forms.Button();
			this.panel6 = new System.Windows.Forms.Panel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.button2 = new System.Windows.Forms.Button();
			this.btnAddFile = new System.Windows.Forms.Button();
			this.pnlControl = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.imgLoading = new System.Windows.Forms.PictureBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblPath = new System.Windows.Forms.Label();
			this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlIcon = new System.Windows.Forms.Panel();
			this.imgIcon = new System.Windows.Forms.PictureBox();
			this.pnlMulti.SuspendLayout();
			this.pnlFileAttach.SuspendLayout();
			this.pnlFileList.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.pnlControl.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgLoading)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pnlIcon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlMulti
			// 
			this.pnlMulti.Controls.Add(this.pnlFileAttach);
			this.pnlMulti.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMulti.Location = new System.Drawing.Point(128, 0);
			this.pnlMulti.Name = "pnlMulti";
			this.pnlMulti.SelectedPage = this.pnlFileAttach;
			this.pnlMulti.Size = new System.Drawing.Size(656, 366);
			this.pnlMulti.TabIndex = 0;
			// 
			// pnlFileAttach
			// 
			this.pnlFileAttach.Controls.Add(this.label1);
			this.pnlFileAttach.Controls.Add(this.pnlFileList);
			this.pnlFileAttach.Controls.Add(this.btnAddFile);
			this.pnlFileAttach.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFileAttach.Location = new System.Drawing.Point(0, 0);
			this.pnlFileAttach.Name = "pnlFileAttach";
			this.pnlFileAttach.Size = new System.Drawing.Size(656, 366);
			this.pnlFileAttach.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(153, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(220, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Файли, які будуть вкладені у запит";
			// 
			// pnlFileList
			// 
			this.pnlFileList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.pnlFileList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlFileList.Controls.Add(this.panel5);
			this.pnlFileList.Controls.Add(this.panel6);
			this.pnlFileList.Location = new System.Drawing.Point(154, 25);
			this.pnlFileList.Name = "pnlFileList";
			this.pnlFileList.Size = new System.Drawing.Size(349, 306);
			this.pnlFileList.TabIndex = 2;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.linkLabel1);
			this.panel5.Controls.Add(this.button1);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 31);
			this.panel5.Name = "panel5";
			this.panel5.Padding = new System.Windows.Forms.Padding(5);
			this.panel5.Size = new System.Drawing.Size(345, 31);
			this.panel5.TabIndex = 2;
			// 
			// linkLabel1
			// 
			this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkLabel1.Location = new System.Drawing.Point(5, 5);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(304, 21);
			this.linkLabel1.TabIndex = 0;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "linkLabel1";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button1
			// 
			this.button1.Dock = System.Windows.Forms.DockStyle.Right;
			this.button1.Location = new System.Drawing.Point(309, 5);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(31, 21);
			this.button1.TabIndex = 1;
			this.button1.Text = "X";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.linkLabel2);
			this.panel6.Controls.Add(this.button2);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Padding = new System.Windows.Forms.Padding(5);
			this.panel6.Size = new System.Drawing.Size(345, 31);
			this.panel6.TabIndex = 3;
			// 
			// linkLabel2
			// 
			this.linkLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkLabel2.Location = new System.Drawing.Point(5, 5);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(304, 21);
			this.linkLabel2.TabIndex = 0;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "linkLabel2";
			this.linkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// button2
			// 
			this.button2.Dock = System.Windows.Forms.DockStyle.Right;
			this.button2.Location = new System.Drawing.Point(309, 5);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(31, 21);
			this.button2.TabIndex = 1;
			this.button2.Text = "X";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// btnAddFile
			// 
			this.btnAddFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnAddFile.Location = new System.Drawing.Point(230, 337);
			this.btnAddFile.Name = "btnAddFile";
			this.btnAddFile.Size = new System.Drawing.Size(197, 23);
			this.btnAddFile.TabIndex = 1;
			this.btnAddFile.Text = "Додати файл";
			this.btnAddFile.UseVisualStyleBackColor = true;
			this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
			// 
			// pnlControl
			// 
			this.pnlControl.Controls.Add(this.btnCancel);
			this.pnlControl.Controls.Add(this.btnBack);
			this.pnlControl.Controls.Add(this.btnNext);
			this.pnlControl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlControl.Location = new System.Drawing.Point(0, 526);
			this.pnlControl.Name = "pnlControl";
			this.pnlControl.Size = new System.Drawing.Size(784, 36);
			this.pnlControl.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Відміна";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.Location = new System.Drawing.Point(616, 6);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 23);
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = "Назад";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.Location = new System.Drawing.Point(697, 6);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.TabIndex = 0;
			this.btnNext.Text = "Вперед";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.imgLoading);
			this.panel2.Controls.Add(this.lblDescription);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 410);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(784, 116);
			this.panel2.TabIndex = 2;
			// 
			// imgLoading
			// 
			this.imgLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.imgLoading.Image = global::GGExplorer.Client.Properties.Resources.loading;
			this.imgLoading.Location = new System.Drawing.Point(370, 36);
			this.imgLoading.Name = "imgLoading";
			this.imgLoading.Size = new System.Drawing.Size(45, 45);
			this.imgLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgLoading.TabIndex = 5;
			this.imgLoading.TabStop = false;
			this.imgLoading.Visible = false;
			// 
			// lblDescription
			// 
			this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblDescription.Location = new System.Drawing.Point(0, 0);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblDescription.Size = new System.Drawing.Size(784, 116);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "     Компанія \\\"Приклад-Сервіс\\\" для підвищення якості обслуговування фіксує кожне звернення та дозволяє Вам у реальному режимі часу спостерігати за процесом вирішення питань.";
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lblPath);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(784, 44);
			this.panel3.TabIndex = 3;
			// 
			// lblPath
			// 
			this.lblPath.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPath.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblPath.ForeColor = System.Drawing.Color.Teal;
			this.lblPath.Location = new System.Drawing.Point(0, 0);
			this.lblPath.Name = "lblPath";
			this.lblPath.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblPath.Size = new System.Drawing.Size(784, 44);
			this.lblPath.TabIndex = 0;
			this.lblPath.Text = "1 > 2 > 3";
			this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dlgOpenFile
			// 
			this.dlgOpenFile.FileName = "Виберіть файл, щоб вкласти запит";
			this.dlgOpenFile.RestoreDirectory = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pnlMulti);
			this.panel1.Controls.Add(this.pnlIcon);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 44);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(784, 366);
			this.panel1.TabIndex = 4;
			// 
			// pnlIcon
			// 
			this.pnlIcon.Controls.Add(this.imgIcon);
			this.pnlIcon.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlIcon.Location = new System.Drawing.Point(0, 0);
			this.pnlIcon.Name = "pnlIcon";
			this.pnlIcon.Size = new System.Drawing.Size(128, 366);
			this.pnlIcon.TabIndex = 0;
			// 
			// imgIcon
			// 
			this.imgIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.imgIcon.Location = new System.Drawing.Point(0, 119);
			this.imgIcon.Name = "imgIcon";
			this.imgIcon.Size = new System.Drawing.Size(128, 128);
			this.imgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgIcon.TabIndex = 0;
			this.imgIcon.TabStop = false;
			// 
			// FIssueReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(784, 562);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.pnlControl);
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "FIssueReport";
			this.Text = "TORVITRO-Explorer: Запит клієнта";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FIssueReport_FormClosing);
			this.pnlMulti.ResumeLayout(false);
			this.pnlFileAttach.ResumeLayout(false);
			this.pnlFileAttach.PerformLayout();
			this.pnlFileList.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.pnlControl.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgLoading)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.pnlIcon.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgIcon)).EndInit();
			this.ResumeLayout(false);
		}

		private GGExplorer.Client.Controls.Panel.WMultiPagePanel pnlMulti;
		private System.Windows.Forms.Panel pnlControl;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Panel pnlFileAttach;
		private System.Windows.Forms.Button btnAddFile;
		private System.Windows.Forms.Panel pnlFileList;
		/// <summary>
		/// Designer sample rows in pnlFileList; PrepareFilesList removes them before adding real
		/// attachments.
		/// </summary>
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.OpenFileDialog dlgOpenFile;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox imgLoading;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlIcon;
		private System.Windows.Forms.PictureBox imgIcon;
	}
}
