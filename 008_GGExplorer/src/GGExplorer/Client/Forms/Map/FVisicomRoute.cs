/*
 * Traces a road route through up to five typed or geocoded places plus the points drawn on the map
 * ruler, and estimates the fuel cost of the trip. Typing in a point box restarts a one-second
 * timer whose tick sends an asynchronous geocode request. The reply is moved to the UI thread and
 * its results fill that box's drop-down. StartCalcRoute gathers the box entries and a copy of the
 * ruler, creates a hidden GGRoute and traces it on a pool thread. TraceFinished, back on the UI
 * thread, either reports the error or shows the route and takes its distance, and every calculator
 * field feeds Recalc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using gartenix.Core;
using GGExplorer.Client.Forms.Tool;
using GGExplorer.Client.Map;
using gartenix.Calc.Geometry2;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using System.Net;
using gartenix.Calc;
using System.Net.Sockets;

namespace GGExplorer.Client.Forms.Map
{
    internal class FVisicomRoute : FMapObjectEditForm
    {
        /// <summary>
        /// Ruler route drawn on the map; its distance feeds the calculator, and its points are
        /// passed to each trace.
        /// </summary>
        private VVisicomRoute mVRoute;
        /// <summary>
        /// Route built by the latest trace; null before any trace, after a failed one and after
        /// closing; it joins the map's custom objects only after a successful trace.
        /// </summary>
        private GGRoute mCurrRoute;
        /// <summary>
        /// Written on the pool thread by TraceProc and read on the UI thread by TraceFinished;
        /// cleared at the start of each trace.
        /// </summary>
        private Exception mLastError;
        /// <summary>
        /// Point box that last received a query of three or more characters; both the timer tick
        /// and the geocode reply act on it.
        /// </summary>
        private ComboBox mCurrentSearchBox;
        /// <summary>
        /// Pending geocode request; aborted when a new query is typed and cleared once its response
        /// has been read.
        /// </summary>
        private WebRequest mCurrentSearchReq;

        private IContainer components;
        private GroupBox groupBox1;
        private Button btnTrace;
        private Button btnSave;
        private PictureBox imgLoading;
        private System.Windows.Forms.Timer tmrSearch;
        private ComboBox cmbSearch5;
        private ComboBox cmbSearch4;
        private ComboBox cmbSearch3;
        private ComboBox cmbSearch2;
        private ComboBox cmbSearch1;
        private GroupBox groupBox2;
        private NumericUpDown numCost;
        private Label label6;
        private NumericUpDown numCoef;
        private Label label5;
        private NumericUpDown numAvgDepl;
        private Label label4;
        private NumericUpDown numFuelCost;
        private Label label3;
        private NumericUpDown numDistance;
        private Label label2;
        private ComboBox cmbTransport;
        private Label label1;
        private ToolTip tipCalc;

        /// <summary>
        /// Places the form at the main window's lower right corner with a 10 px margin, preselects
        /// the last used transport, restores the coefficient and fuel price, and shows the
        /// remaining calls as the company maximum minus the user's counter.
        /// </summary>
        public FVisicomRoute(VVisicomRoute pVRoute)
        {
            DontSetPosition = true;
            InitializeComponent();

            mVRoute = pVRoute;

            if (!FMain.IsDesignerMode)
            {
                Top = FMain.Instance.Bottom - Height - 10;
                Left = FMain.Instance.Right - Width - 10;

                mVRoute.DistanceNoLastChanged += mMeasure_DistanceChanged;

                ComboItem<GGTransport>.FillCombo(cmbTransport, GGTransport.GetAll(), "DisplayName", null, null, GGTransport.GetByID(GGUser.Current.GuiSettings.LastRoutedTransport));
                numCoef.Value = (decimal)GGUser.Current.GuiSettings.TravelCostCoef;
                numFuelCost.Value = (decimal)GGUser.Current.GuiSettings.TravelCostFuelCost;

                tipCalc.SetToolTip(btnTrace, "Залишилось " + (GGCompany.Selected.MaxVisicomCalls - GGUser.Current.GuiSettings.VisicomCounter) + " запитів на сьогодні");
            }
        }

        /// <summary>
        /// Removes the traced route from the map and cancels any ruler edit before the base close,
        /// then stores the transport (0 when none), coefficient and fuel price and schedules the
        /// user update.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (mCurrRoute != null)
            {
                FMain.Instance.CustomMapObjects.Remove(mCurrRoute);
                FMain.Instance.CurrentMap.Refresh();
                mCurrRoute = null;
            }

            if (mVRoute.IsEditing)
                mVRoute.CancelEdit();

            base.OnClosing(e);

            GGTransport lTransport = ComboItem<GGTransport>.GetSelected(cmbTransport);

            GGUser.Current.GuiSettings.LastRoutedTransport = lTransport == null ? 0 : lTransport.ID;
            GGUser.Current.GuiSettings.TravelCostCoef = (float)numCoef.Value;
            GGUser.Current.GuiSettings.TravelCostFuelCost = (float)numFuelCost.Value;
            GGUser.Current.ScheduleUpdate();
        }

        private void mMeasure_DistanceChanged(object sender, EventArgs e)
        {
            // Metres become kilometres, so a DistanceNoLast of 12500 shows as 12.5.
            numDistance.Value = (decimal)mVRoute.DistanceNoLast / 1000;
            Recalc();
        }

        /// <summary>
        /// Cost is consumption per 100 km divided by 100, times coefficient, distance in km and
        /// fuel price; for example 8 l/100km, coefficient 1, 250 km and price 50 gives 0.08 × 1 ×
        /// 250 × 50 = 1000.
        /// </summary>
        private void Recalc()
        {
            float lDepl;

            lDepl = (float)numAvgDepl.Value / 100; //витрата на кілометр
            lDepl *= (float)numCoef.Value * (float)numDistance.Value;
            lDepl *= (float)numFuelCost.Value;

            numCost.Value = (decimal)lDepl;
        }

        /// <summary>
        /// Does nothing until a trace has succeeded; the ruler edit is finished before the traced
        /// route is opened in the route editor.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (mCurrRoute != null)
            {
                GGRoute lRoute = mCurrRoute;

                mVRoute.FinishEdit();

                // The route is still new, so like one drawn by hand it gets the point that follows
                // the cursor, which the route editor drops on save; the traced points all stay.
                lRoute.AddPoint(lRoute.Polyline.Last);
                lRoute.StartEdit(null, true);
            }
        }

        private void btnTrace_Click(object sender, EventArgs e)
        {
            StartCalcRoute();
        }

        /// <summary>
        /// Runs on a pool thread; the state array holds the point list at index 0 and the ruler
        /// copy at index 1, in the order StartCalcRoute packs them.
        /// </summary>
        private void TraceProc(object pState)
        {
            object[] lArr = (object[]) pState;

            mLastError = null;

            try
            {
                mCurrRoute.Trace((Polyline2F)lArr[1], (List<String>)lArr[0]);
            }
            catch (Exception ex)
            {
                // Errors are logged and kept rather than thrown, because nothing on the pool
                // thread would catch them.
                CLog.Instance.AppendError(ex);
                mLastError = ex;
            }

            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new MethodInvoker(TraceFinished));
        }

        /// <summary>
        /// Does nothing if the form was hidden or disposed meanwhile. Otherwise it restores the
        /// buttons and spinner, then shows the route or picks an error message by exception type or
        /// status code.
        /// </summary>
        private void TraceFinished()
        {
            if (IsHandleCreated && !IsDisposed && Visible)
            {
                imgLoading.Visible = false;

                btnSave.Enabled = true;
                btnTrace.Enabled = true;

                if (mLastError != null)
                {
                    mCurrRoute = null;

                    // Status codes are matched in the exception message text, where they appear in
                    // parentheses.
                    if (mLastError.Message.Contains("(404)") || mLastError.Message.Contains("(500)"))
                        GGMessageBox.Info("Неможливо прокласти маршрут по вибраним точкам. Прокладання маршрутів підтримується лише на суші, і лише на території України");
                    else
                    {
                        // Access denial or status 403 is treated as the daily limit being used up,
                        // and the user may open a feedback request to raise it.
                        if (mLastError is AccessDeniedException || mLastError.Message.Contains("(403)"))
                        {
                            if (MessageBox.Show("Ваш ліміт звернень до сервера сьогодні вичерпаний. Подати заявку на збільшення ліміту?", "Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                FFeedbackReport lForm = new FFeedbackReport(null);
                                lForm.SetText("Запит на збільшення ліміту запитів до сервера", "Вкажіть будь ласка, причини, з яких Вам необхідно збільшення ліміту"); 
                                lForm.ShowDialog();
                            }
                        }
                        else
                            if (mLastError is SocketException)
                                GGMessageBox.Error("Неможливо виконати запит на сервер маршрутів, перевірте підключення до Internet.\r\n\r\nДеталі: " + mLastError.Message);
                            else
                                if (mLastError is WebException)
                                    GGMessageBox.Error("Помилка виконання запиту до сервера трасування. Перевірте підключення до Інтернету та спробуйте повторити запит.\r\n\r\n" + mLastError.Message);
                                else
                                    throw mLastError;
                    }
                }
                else
                {
                    mCurrRoute.Visible = true;

                    // The traced distance in metres becomes kilometres, and the field's
                    // ValueChanged then reruns Recalc.
                    numDistance.Value = (decimal)(mCurrRoute.Distance / 1000f);

                    tipCalc.RemoveAll();
                    // The remaining-calls tooltip is rebuilt from the current counter after each
                    // trace.
                    tipCalc.SetToolTip(btnTrace, "Залишилось " + (GGCompany.Selected.MaxVisicomCalls - GGUser.Current.GuiSettings.VisicomCounter) + " запитів на сьогодні");

                    FMain.Instance.CustomMapObjects.Add(mCurrRoute);
                    FMain.Instance.CurrentMap.Refresh();
                }
            }
        }

        /// <summary>
        /// Ignored while a trace runs, since btnTrace stays disabled until TraceFinished. It needs
        /// at least two ruler points or at least two filled boxes.
        /// </summary>
        public void StartCalcRoute()
        {
            if (!btnTrace.Enabled) return;

            List<String> lPoints = new List<String>();

            // Boxes are read top to bottom, so the route visits them in box order; empty boxes are
            // skipped.
            AddPoint(lPoints, cmbSearch1);
            AddPoint(lPoints, cmbSearch2);
            AddPoint(lPoints, cmbSearch3);
            AddPoint(lPoints, cmbSearch4);
            AddPoint(lPoints, cmbSearch5);

            if (mVRoute.Ruler.Count < 2 && lPoints.Count < 2)
            {
                GGMessageBox.Info("Необхідно вказати щонайменше дві точки на мапі або щонайменше дві точки у списку населених пунктів");
                return;
            }

            if (mCurrRoute != null)
            {
                FMain.Instance.CustomMapObjects.Remove(mCurrRoute);
                FMain.Instance.CurrentMap.Refresh();
                mCurrRoute = null;
            }

            btnSave.Enabled = false;
            btnTrace.Enabled = false;
            imgLoading.Visible = true;

            // The new route stays hidden until TraceFinished confirms success.
            mCurrRoute = new GGRoute();
            mCurrRoute.Alpha = 1;
            mCurrRoute.Color = Color.Blue;
            mCurrRoute.MinWidth = 3;
            mCurrRoute.Width = 25;
            mCurrRoute.Visible = false;

            // The clone lets the pool thread work on its own copy while the ruler is reset below,
            // and its last point is dropped in line with DistanceNoLast.
            Polyline2F lRuler = mVRoute.Ruler.Clone();

            if (lRuler.Count > 0)
                lRuler.RemoveAt(lRuler.Count - 1);

            ThreadPool.QueueUserWorkItem(TraceProc, new object[] { lPoints, lRuler });

            mVRoute.Reset();
        }

        /// <summary>
        /// A box without a chosen geocode result sends its plain text. A chosen result sends
        /// "VECTOR=" plus X (longitude) and Y (latitude) joined by "|", such as VECTOR=30.5|50.45
        /// under a culture using a decimal point.
        /// </summary>
        private void AddPoint(List<String> pPoints, ComboBox pCombo)
        {
            if (String.IsNullOrEmpty(pCombo.Text)) return;

            MapSearchResult lResult = pCombo.SelectedItem as MapSearchResult;

            if (lResult == null)
                pPoints.Add(pCombo.Text);
            else
                pPoints.Add("VECTOR=" + lResult.PointCoords.X.ToString() + "|" + lResult.PointCoords.Y.ToString());
        }

        /// <summary>
        /// The timer stops itself, so it fires once, one second after the last qualifying
        /// keystroke. Any selection is cleared so the text counts as a new query, and empty text
        /// sends nothing.
        /// </summary>
        private void tmrSearch_Tick(object sender, EventArgs e)
        {
            tmrSearch.Stop();

            if (mCurrentSearchBox == null) return;

            if (mCurrentSearchBox.SelectedIndex >= 0 && mCurrentSearchBox.Items.Count > 0)
                mCurrentSearchBox.SelectedIndex = -1;

            if (String.IsNullOrEmpty(mCurrentSearchBox.Text)) return;

            CLog.Instance.AppendDebug("tmrSearch_Tick mCurrentSearchBox.SelectedIndex = {0}", mCurrentSearchBox.SelectedIndex);

            String lReq = "http://maps.googleapis.com/maps/api/geocode/xml?sensor=false&address=" + mCurrentSearchBox.Text;
            mCurrentSearchReq = WebRequest.Create(lReq);
            // Ukrainian names are preferred in the reply, then Russian and English.
            mCurrentSearchReq.Headers.Add("Accept-Language:uk-UA,uk;q=0.8,ru;q=0.6,en-US;q=0.4,en;q=0.2");
            mCurrentSearchReq.BeginGetResponse(SearchResultReceived, null);
        }

        /// <summary>
        /// The callback arrives off the UI thread, so it is posted to the UI thread before touching
        /// the combo box, and skipped once the form is gone.
        /// </summary>
        private void SearchResultReceived(IAsyncResult pResult)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncCallback(SearchResultReceivedSync), pResult);
        }

        /// <summary>
        /// Clears the list first, so a failed or aborted request leaves the box empty. Only a
        /// GeocodeResponse with status OK adds results.
        /// </summary>
        private void SearchResultReceivedSync(IAsyncResult pResult)
        {
            mCurrentSearchBox.Items.Clear();

            mCurrentSearchBox.SelectedIndex = -1;

            try
            {
                WebResponse lRes = mCurrentSearchReq.EndGetResponse(pResult);

                String lResStr = "";

                using (StreamReader sr = new StreamReader(lRes.GetResponseStream()))
                {
                    lResStr = sr.ReadToEnd();
                }

                mCurrentSearchReq = null;

                XmlDocument lDoc = new XmlDocument();
                // With no resolver, loading the response fetches no external resources.
                lDoc.XmlResolver = null;
                lDoc.LoadXml(lResStr);
                XmlElement lDocRoot = lDoc["GeocodeResponse"];

                if (lDocRoot != null)
                {
                    XmlElement lStatus = lDocRoot["status"];

                    if (lStatus != null && lStatus.InnerText == "OK")
                    {
                        XmlNodeList lNodes = lDocRoot.GetElementsByTagName("result");

                        foreach (XmlNode lNode in lNodes)
                        {
                            MapSearchResult lRes2 = new MapSearchResult();

                            // Each result's address components are joined as "long_name; " pieces
                            // into one address line.
                            foreach (XmlNode lNode2 in lNode.ChildNodes)
                                if (lNode2.Name == "address_component")
                                    lRes2.Address += lNode2["long_name"].InnerText + "; ";

                            lStatus = lNode["geometry"]["location"];

                            float lLat = CConvert.GetFloat(lStatus["lat"].InnerText);
                            float lLong = CConvert.GetFloat(lStatus["lng"].InnerText);

                            // Longitude goes to X and latitude to Y, the order AddPoint sends them
                            // in.
                            lRes2.PointCoords = new Vector2F(lLong, lLat);

                            mCurrentSearchBox.Items.Add(lRes2);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendError(ex);
            }

            // The caret moves to the end of the text so typing continues after the list refills.
            if (mCurrentSearchBox.Text.Length > 0)
                mCurrentSearchBox.Select(mCurrentSearchBox.Text.Length, 0);

            // The drop-down opens only when results exist; otherwise the selection is cleared.
            if (mCurrentSearchBox.Items.Count == 0)
            {
                mCurrentSearchBox.SelectedItem = null;
                mCurrentSearchBox.SelectedIndex = -1;
                mCurrentSearchBox.DroppedDown = false;
            }
            else
            {
                mCurrentSearchBox.DroppedDown = true;

                Cursor.Current = Cursors.Default;
            }
        }

        private void cmbTransport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Consumption comes from the selected transport for the current date.
            numAvgDepl.Value = (decimal)ComboItem<GGTransport>.GetSelected(cmbTransport).GetDepletionForDate(DateTime.Now);

            Recalc();
        }

        private void numDistance_ValueChanged(object sender, EventArgs e)
        {
            Recalc();
        }

        private void numFuelCost_ValueChanged(object sender, EventArgs e)
        {
            Recalc();
        }

        private void numAvgDepl_ValueChanged(object sender, EventArgs e)
        {
            Recalc();
        }

        private void numCoef_ValueChanged(object sender, EventArgs e)
        {
            Recalc();
        }

        private void cmbSearch1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by all five point boxes. KeyPress fires before the key reaches Text, so the
        /// length check sees the text before this keystroke.
        /// </summary>
        private void cmbSearch1_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox lCombo = (ComboBox) sender;

            // Dropping the selection detaches any geocode result, so the box falls back to its
            // typed text.
            lCombo.SelectedIndex = -1;

            if (lCombo.Text.Length >= 3)
            {
                mCurrentSearchBox = lCombo;

                if (mCurrentSearchReq != null)
                {
                    mCurrentSearchReq.Abort();
                    mCurrentSearchReq = null;
                }

                // Restarting the timer delays the query until typing pauses for a second.
                tmrSearch.Stop();
                tmrSearch.Start();
            }
        }

        private void cmbSearch1_Leave(object sender, EventArgs e)
        {
            if (mCurrentSearchBox != null)
                CLog.Instance.AppendDebug("cmbSearch1_Leave mCurrentSearchBox.SelectedIndex = {0}", mCurrentSearchBox.SelectedIndex);
        }

        /// <summary>
        /// components owns the search timer and the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: all five point boxes share one KeyPress handler, only cmbSearch1 has
        /// the Leave handler, the timer's 1000 ms sets the geocode delay, and btnTrace is the
        /// AcceptButton, so Enter starts a trace.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox1 = new GroupBox();
            this.cmbSearch5 = new ComboBox();
            this.cmbSearch4 = new ComboBox();
            this.cmbSearch3 = new ComboBox();
            this.cmbSearch2 = new ComboBox();
            this.cmbSearch1 = new ComboBox();
            this.btnTrace = new Button();
            this.btnSave = new Button();
            this.imgLoading = new PictureBox();
            this.tmrSearch = new System.Windows.Forms.Timer(this.components);
            this.groupBox2 = new GroupBox();
            this.numCost = new NumericUpDown();
            this.label6 = new Label();
            this.numCoef = new NumericUpDown();
            this.label5 = new Label();
            this.numAvgDepl = new NumericUpDown();
            this.label4 = new Label();
            this.numFuelCost = new NumericUpDown();
            this.label3 = new Label();
            this.numDistance = new NumericUpDown();
            this.label2 = new Label();
            this.cmbTransport = new ComboBox();
            this.label1 = new Label();
            this.tipCalc = new ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.imgLoading)).BeginInit();
            ((ISupportInitialize)(this.numCost)).BeginInit();
            ((ISupportInitialize)(this.numCoef)).BeginInit();
            ((ISupportInitialize)(this.numAvgDepl)).BeginInit();
            ((ISupportInitialize)(this.numFuelCost)).BeginInit();
            ((ISupportInitialize)(this.numDistance)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.cmbSearch5);
            this.groupBox1.Controls.Add(this.cmbSearch4);
            this.groupBox1.Controls.Add(this.cmbSearch3);
            this.groupBox1.Controls.Add(this.cmbSearch2);
            this.groupBox1.Controls.Add(this.cmbSearch1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(320, 167);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Маршрут має пройти через точки:";
            // 
            // cmbSearch5
            // 
            this.cmbSearch5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbSearch5.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbSearch5.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbSearch5.FormattingEnabled = true;
            this.cmbSearch5.Location = new Point(6, 138);
            this.cmbSearch5.Name = "cmbSearch5";
            this.cmbSearch5.Size = new Size(308, 21);
            this.cmbSearch5.TabIndex = 4;
            this.cmbSearch5.SelectedIndexChanged += new EventHandler(this.cmbSearch1_SelectedIndexChanged);
            this.cmbSearch5.KeyPress += new KeyPressEventHandler(this.cmbSearch1_KeyPress);
            // 
            // cmbSearch4
            // 
            this.cmbSearch4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbSearch4.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbSearch4.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbSearch4.FormattingEnabled = true;
            this.cmbSearch4.Location = new Point(6, 111);
            this.cmbSearch4.Name = "cmbSearch4";
            this.cmbSearch4.Size = new Size(308, 21);
            this.cmbSearch4.TabIndex = 3;
            this.cmbSearch4.SelectedIndexChanged += new EventHandler(this.cmbSearch1_SelectedIndexChanged);
            this.cmbSearch4.KeyPress += new KeyPressEventHandler(this.cmbSearch1_KeyPress);
            // 
            // cmbSearch3
            // 
            this.cmbSearch3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbSearch3.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbSearch3.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbSearch3.FormattingEnabled = true;
            this.cmbSearch3.Location = new Point(6, 84);
            this.cmbSearch3.Name = "cmbSearch3";
            this.cmbSearch3.Size = new Size(308, 21);
            this.cmbSearch3.TabIndex = 2;
            this.cmbSearch3.SelectedIndexChanged += new EventHandler(this.cmbSearch1_SelectedIndexChanged);
            this.cmbSearch3.KeyPress += new KeyPressEventHandler(this.cmbSearch1_KeyPress);
            // 
            // cmbSearch2
            // 
            this.cmbSearch2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbSearch2.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbSearch2.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbSearch2.FormattingEnabled = true;
            this.cmbSearch2.Location = new Point(6, 57);
            this.cmbSearch2.Name = "cmbSearch2";
            this.cmbSearch2.Size = new Size(308, 21);
            this.cmbSearch2.TabIndex = 1;
            this.cmbSearch2.SelectedIndexChanged += new EventHandler(this.cmbSearch1_SelectedIndexChanged);
            this.cmbSearch2.KeyPress += new KeyPressEventHandler(this.cmbSearch1_KeyPress);
            // 
            // cmbSearch1
            // 
            this.cmbSearch1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbSearch1.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cmbSearch1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbSearch1.FormattingEnabled = true;
            this.cmbSearch1.Location = new Point(6, 30);
            this.cmbSearch1.Name = "cmbSearch1";
            this.cmbSearch1.Size = new Size(308, 21);
            this.cmbSearch1.TabIndex = 0;
            this.cmbSearch1.SelectedIndexChanged += new EventHandler(this.cmbSearch1_SelectedIndexChanged);
            this.cmbSearch1.Leave += new EventHandler(this.cmbSearch1_Leave);
            this.cmbSearch1.KeyPress += new KeyPressEventHandler(this.cmbSearch1_KeyPress);
            // 
            // btnTrace
            // 
            this.btnTrace.Anchor = AnchorStyles.Bottom;
            this.btnTrace.Location = new Point(175, 371);
            this.btnTrace.Name = "btnTrace";
            this.btnTrace.Size = new Size(127, 23);
            this.btnTrace.TabIndex = 1;
            this.btnTrace.Text = "Розрахувати";
            this.tipCalc.SetToolTip(this.btnTrace, "Залишилось");
            this.btnTrace.UseVisualStyleBackColor = true;
            this.btnTrace.Click += new EventHandler(this.btnTrace_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom;
            this.btnSave.Enabled = false;
            this.btnSave.Location = new Point(42, 371);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(127, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // imgLoading
            // 
            this.imgLoading.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.imgLoading.Image = Properties.Resources.loading;
            this.imgLoading.Location = new Point(12, 371);
            this.imgLoading.Name = "imgLoading";
            this.imgLoading.Size = new Size(23, 22);
            this.imgLoading.SizeMode = PictureBoxSizeMode.StretchImage;
            this.imgLoading.TabIndex = 3;
            this.imgLoading.TabStop = false;
            this.imgLoading.Visible = false;
            // 
            // tmrSearch
            // 
            this.tmrSearch.Interval = 1000;
            this.tmrSearch.Tick += new EventHandler(this.tmrSearch_Tick);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Location = new Point(18, 321);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(307, 3);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            // 
            // numCost
            // 
            this.numCost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numCost.DecimalPlaces = 2;
            this.numCost.Location = new Point(161, 331);
            this.numCost.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numCost.Name = "numCost";
            this.numCost.ReadOnly = true;
            this.numCost.Size = new Size(165, 20);
            this.numCost.TabIndex = 25;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(15, 333);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Вартість:";
            // 
            // numCoef
            // 
            this.numCoef.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numCoef.DecimalPlaces = 2;
            this.numCoef.Location = new Point(161, 296);
            this.numCoef.Name = "numCoef";
            this.numCoef.Size = new Size(165, 20);
            this.numCoef.TabIndex = 23;
            this.numCoef.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCoef.ValueChanged += new EventHandler(this.numCoef_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(15, 298);
            this.label5.Name = "label5";
            this.label5.Size = new Size(72, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Коефіцієнт:";
            // 
            // numAvgDepl
            // 
            this.numAvgDepl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numAvgDepl.DecimalPlaces = 2;
            this.numAvgDepl.Location = new Point(161, 270);
            this.numAvgDepl.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numAvgDepl.Name = "numAvgDepl";
            this.numAvgDepl.Size = new Size(165, 20);
            this.numAvgDepl.TabIndex = 21;
            this.numAvgDepl.ValueChanged += new EventHandler(this.numAvgDepl_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 272);
            this.label4.Name = "label4";
            this.label4.Size = new Size(140, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Середня витрата, л/100км:";
            // 
            // numFuelCost
            // 
            this.numFuelCost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numFuelCost.DecimalPlaces = 2;
            this.numFuelCost.Location = new Point(161, 244);
            this.numFuelCost.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numFuelCost.Name = "numFuelCost";
            this.numFuelCost.Size = new Size(165, 20);
            this.numFuelCost.TabIndex = 19;
            this.numFuelCost.ValueChanged += new EventHandler(this.numFuelCost_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 246);
            this.label3.Name = "label3";
            this.label3.Size = new Size(124, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Вартість 1л палива:";
            // 
            // numDistance
            // 
            this.numDistance.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numDistance.DecimalPlaces = 2;
            this.numDistance.Location = new Point(161, 218);
            this.numDistance.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numDistance.Name = "numDistance";
            this.numDistance.Size = new Size(165, 20);
            this.numDistance.TabIndex = 17;
            this.numDistance.ValueChanged += new EventHandler(this.numDistance_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 220);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Відстань, км:";
            // 
            // cmbTransport
            // 
            this.cmbTransport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTransport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTransport.FormattingEnabled = true;
            this.cmbTransport.Location = new Point(161, 189);
            this.cmbTransport.Name = "cmbTransport";
            this.cmbTransport.Size = new Size(165, 21);
            this.cmbTransport.TabIndex = 15;
            this.cmbTransport.SelectedIndexChanged += new EventHandler(this.cmbTransport_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 192);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Для авто:";
            // 
            // tipCalc
            // 
            this.tipCalc.AutoPopDelay = 5000;
            this.tipCalc.InitialDelay = 3000;
            this.tipCalc.ReshowDelay = 100;
            // 
            // FVisicomRoute
            // 
            this.AcceptButton = this.btnTrace;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(344, 407);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.numCost);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numCoef);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numAvgDepl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numFuelCost);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numDistance);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbTransport);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.imgLoading);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnTrace);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(352, 434);
            this.Name = "FVisicomRoute";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "GG-Explorer: Прокладка маршруту";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.imgLoading)).EndInit();
            ((ISupportInitialize)(this.numCost)).EndInit();
            ((ISupportInitialize)(this.numCoef)).EndInit();
            ((ISupportInitialize)(this.numAvgDepl)).EndInit();
            ((ISupportInitialize)(this.numFuelCost)).EndInit();
            ((ISupportInitialize)(this.numDistance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
