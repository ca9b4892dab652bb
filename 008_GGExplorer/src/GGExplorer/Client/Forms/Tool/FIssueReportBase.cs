namespace GGExplorer.Client.Forms.Tool {
    using gartenix.Core;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms.VisualStyles;
    using GGExplorer.Client.Tools;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://vendor.example/")]
    public class FileAttach {
        private string fileNameField;
        private byte[] dataField;

        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    internal class FIssueReportBase : FBase {
        private Thread mWorker;
        private List<FileAttach> mAttaches = new List<FileAttach>();
        private Exception mError;
        private EIssueReportState mState;
        protected bool NeedFeedback;
        public EIssueReportState State {
            get { return mState; }
            private set {
                CLog.Instance.AppendDebug("FIssueReportBase state changed from {0} to {1}", mState, value);
                try {
                    BeginInvoke(new IssueReportStateChanged(OnStateChenged), mState, value);
                } catch {

                }


                mState = value;
            }
        }

        protected virtual void OnStateChenged(EIssueReportState pOldState, EIssueReportState pNewState) {

        }

        public Exception Error {
            get { return mError; }
        }

        protected string ErrorText = string.Empty;
        protected string ErrorDetail = string.Empty;
        protected string UserComment = string.Empty;
        protected string UserSubject = string.Empty;
        protected string UserEmail = string.Empty;
        protected string UserPhone = string.Empty;

        public FIssueReportBase() {
            PrepareFiles();
        }

        protected override void OnFormClosed(FormClosedEventArgs e) {
            base.OnFormClosed(e);

            CancelInternal();

            foreach (FileAttach attach in mAttaches) {
                if (attach.FileName.Contains(".tmp")) {
                    try {
                        File.Delete(attach.FileName);
                    } catch (Exception ex) {
                        CLog.Instance.AppendError(ex);
                    }
                }
            }

        }
        private void PrepareFiles() {
            try {
                string logFileName = string.Format("{0}/MidaLia.{1}.log", GGExplorerMain.LogPath, DateTime.Now.ToString("dd.MM.yyyy"));
                FileAttach attach = GetFileAttach(logFileName);
                if (attach != null) mAttaches.Add(attach);

                foreach (Form form in Application.OpenForms) {
                    attach = GetFormAttach(form);
                    if (attach != null) mAttaches.Add(attach);
                }

                attach = GetCurrentMapAttach();
                if (attach != null) mAttaches.Add(attach);
            } catch (Exception ex) {
                CLog.Instance.AppendError(ex);
            }

        }

        private FileAttach GetFormAttach(Form pForm) {
            try {
                if (pForm.Name == "FSplashScreen") return null;
                if (pForm.Name == "FMain") return null;
                Bitmap bmp = new Bitmap(pForm.Width, pForm.Height);
                pForm.DrawToBitmap(bmp, new Rectangle(0, 0, pForm.Width, pForm.Height));

                string tempFile = GGExplorerMain.GetTempFileName();
                tempFile = SaveImage(bmp, tempFile);

                return GetFileAttach(tempFile);
            } catch (Exception ex) {
                CLog.Instance.AppendError(ex);
                return null;
            }

        }

        private string SaveImage(Bitmap pImage, string pFileName) {
            pFileName = pFileName + ".jpg";
            foreach (System.Drawing.Imaging.ImageCodecInfo ici in System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders()) {
                if (ici.FormatID == System.Drawing.Imaging.ImageFormat.Jpeg.Guid) {
                    System.Drawing.Imaging.EncoderParameters paramsBmp = new System.Drawing.Imaging.EncoderParameters(1);
                    paramsBmp.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (byte)255);
                    pImage.Save(pFileName, ici, paramsBmp);
                }
            }

            return pFileName;
        }

        private FileAttach GetCurrentMapAttach() {
            try {
                FMain.Instance.WindowState = FormWindowState.Maximized;
                FMain.Instance.Refresh();
                Application.DoEvents();

                Bitmap screenshot = new Bitmap(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                using (Graphics graphics = Graphics.FromImage(screenshot)) {
                    graphics.CopyFromScreen(Point.Empty, Point.Empty, Screen.PrimaryScreen.WorkingArea.Size);
                }

                string tempFile = GGExplorerMain.GetTempFileName();

                tempFile = SaveImage(screenshot, tempFile);

                return GetFileAttach(tempFile);
            } catch (Exception ex) {
                CLog.Instance.AppendError(ex);
                return null;
            }
        }

        protected FileAttach GetFileAttach(string pFileName) {
            try {
                FileAttach attach = new FileAttach();
                if (!File.Exists(pFileName)) return null;

                using (FileStream inFile = new FileStream(pFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                    MemoryStream output = new MemoryStream();

                    using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(output, System.IO.Compression.CompressionMode.Compress, true)) {
                        byte[] buf = new byte[4096];

                        int length = 0;
                        while ((length = inFile.Read(buf, 0, buf.Length)) != 0) {
                            zip.Write(buf, 0, length);
                        }
                    }
                    attach.Data = output.ToArray();
                    attach.FileName = pFileName;
                }
                return attach;
            } catch (Exception ex) {
                CLog.Instance.AppendError(ex);
                return null;
            }

        }

        protected void SendReport(FlowLayoutPanel pnlFiles) {
            mError = null;
            State = EIssueReportState.Sending;

            List<FileAttach> files = new List<FileAttach>();
            foreach (Panel ctrl in pnlFiles.Controls) {
                foreach (object con in ctrl.Controls) {
                    CheckBox chk = con as CheckBox;
                    if (chk != null && chk.Checked) {
                        files.Add((FileAttach)ctrl.Tag);
                    }
                }
            }

            mWorker = new Thread(new ParameterizedThreadStart(SendReportProc));
            mWorker.Start(files);
        }

        private void SendReportProc(object pParam) {
        }

        protected void Cancel() {
            CancelInternal();
            State = EIssueReportState.Cancelled;
        }

        private void CancelInternal() {
            if (mWorker != null) {
                try {
                    mWorker.Abort();
                    mWorker = null;
                } catch (Exception ex) {
                    CLog.Instance.AppendError(ex);
                }

            }
        }

        protected void FillFileList(FlowLayoutPanel pnlFiles) {
            foreach (FileAttach attach in mAttaches) {
                Panel pnl = new Panel();
                CheckBox chk = new CheckBox();
                chk.Text = "";
                chk.Checked = true;
                chk.Dock = DockStyle.Left;
                chk.AutoSize = true;

                LinkLabel lnk = new LinkLabel();
                lnk.Text = Path.GetFileName(attach.FileName) + " (" + Format.GetFileSize(attach.Data.Length) + ")";
                lnk.Click += new EventHandler(lnk_Click);
                lnk.Tag = attach;
                lnk.AutoSize = true;
                lnk.Dock = DockStyle.Fill;
                pnl.AutoSize = true;
                pnl.Controls.Add(chk);
                pnl.Controls.Add(lnk);
                lnk.BringToFront();
                pnl.Tag = attach;
                pnlFiles.Controls.Add(pnl);

            }
        }

        void lnk_Click(object sender, EventArgs e) {
            GGExplorerMain.StartProcess(((FileAttach)((LinkLabel)sender).Tag).FileName);
        }
    }
}
