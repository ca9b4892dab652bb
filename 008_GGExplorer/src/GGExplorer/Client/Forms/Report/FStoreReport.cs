/*
 * Shows whether a report result has already been exported and lets the user export it with a
 * comment, then copy or open the resulting link. Everything keys off `mReport.Request.StoredUrl`:
 * `Bind` sets the controls from it, and the save handler exports the report, stores the returned
 * string, saves the request and calls `Bind` again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Report
{
    internal class FStoreReport : FBase
    {
        private readonly ReportResult mReport;

        private IContainer components;
        private Label label1;
        private Button btnSave;
        private TextBox txtLink;
        private Button btnCopy;
        private Button btnOpen;
        private Label lblSave;
        private TextBox txtComment;

        public FStoreReport(ReportResult pReport)
        {
            InitializeComponent();
            mReport = pReport;
            Bind();
        }

        private void Bind()
        {
            // A report counts as stored once its request has a non-empty `StoredUrl`. This one
            // flag sets the save caption, enables copy and open, and locks the comment, so the
            // comment cannot be edited here after a save.
            var lStored = !string.IsNullOrEmpty(mReport.Request.StoredUrl);

            btnSave.Text = lStored ? "Перезберегти" : "Зберегти";
            btnCopy.Enabled = lStored;
            btnOpen.Enabled = lStored;
            txtComment.ReadOnly = lStored;

            txtComment.Text = mReport.Request.Comment;
            txtLink.Text = mReport.Request.StoredUrl;
        }


        #region: Event Handlers :

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The form is disabled while exporting and saving, so none of its buttons can be
            // pressed before this handler finishes.
            Enabled = false;
            
            // The comment is written into the request before the export, so the exported data
            // carries the current text.
            mReport.Request.Comment = txtComment.Text;

            var lExport = new ReportExportJSON(mReport);
            mReport.Request.StoredUrl = lExport.Export();
            mReport.Request.Save();
            
            // `Bind` runs again so the new link shows and the controls switch to the stored state.
            Bind();
            Enabled = true;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // The link is handed to the shell, which opens it with the default handler. The button
            // is enabled only when `StoredUrl` is non-empty.
            Process.Start(mReport.Request.StoredUrl);
        }
        
        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(mReport.Request.StoredUrl);
            
            GGMessageBox.Info("Скопійовано в буфер обміну");
        }
        #endregion

        #region: Designer :

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            btnSave = new Button();
            txtLink = new TextBox();
            btnCopy = new Button();
            btnOpen = new Button();
            lblSave = new Label();
            txtComment = new TextBox();
            SuspendLayout();

            // label1
            label1.Dock = DockStyle.Top;
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Padding = new Padding(16, 0, 16, 0);
            label1.Size = new Size(527, 52);
            label1.TabIndex = 0;
            label1.Text = "Збереження звіту дозволяє зберегти звіт на сервері з можливістю наступногопро перегляд у браузері за спеціальним посиланням на цей звіт.\r\nТут же можна додати коментар до звіту";
            label1.TextAlign = ContentAlignment.MiddleCenter;

            // btnSave
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSave.Location = new Point(12, 208);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(145, 23);
            btnSave.TabIndex = 1;
            btnSave.Text = "Зберегти";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;

            // txtLink
            txtLink.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtLink.Location = new Point(12, 84);
            txtLink.Name = "txtLink";
            txtLink.ReadOnly = true;
            txtLink.Size = new Size(503, 20);
            txtLink.TabIndex = 2;

            // btnCopy
            btnCopy.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCopy.Location = new Point(370, 208);
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(145, 23);
            btnCopy.TabIndex = 3;
            btnCopy.Text = "Копіювати";
            btnCopy.UseVisualStyleBackColor = true;
            btnCopy.Click += btnCopy_Click;

            // btnOpen
            btnOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOpen.Location = new Point(219, 208);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new Size(145, 23);
            btnOpen.TabIndex = 4;
            btnOpen.Text = "Відкрити у браузері";
            btnOpen.UseVisualStyleBackColor = true;
            btnOpen.Click += btnOpen_Click;

            // lblSave
            lblSave.CausesValidation = false;
            lblSave.Dock = DockStyle.Top;
            lblSave.Location = new Point(0, 52);
            lblSave.Name = "lblSave";
            lblSave.Size = new Size(527, 13);
            lblSave.TabIndex = 5;
            lblSave.Text = "Натисніть \"Зберегти\" щоб отримати посилання";
            lblSave.TextAlign = ContentAlignment.MiddleCenter;

            // txtComment
            txtComment.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtComment.Location = new Point(12, 110);
            txtComment.Multiline = true;
            txtComment.Name = "txtComment";
            txtComment.Size = new Size(503, 92);
            txtComment.TabIndex = 6;

            // FStoreReport
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(527, 243);
            Controls.Add(txtComment);
            Controls.Add(lblSave);
            Controls.Add(btnOpen);
            Controls.Add(btnCopy);
            Controls.Add(txtLink);
            Controls.Add(btnSave);
            Controls.Add(label1);
            KeyPreview = true;
            MinimumSize = new Size(488, 229);
            Name = "FStoreReport";
            SizeGripStyle = SizeGripStyle.Show;
            Text = "GG-Explorer: Зберегти звіт";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
