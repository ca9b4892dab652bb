/*
 * Window that starts the working-copy update on a background thread as soon as it is constructed,
 * after killing other running instances of the named processes. The worker relocates and reverts,
 * ignoring any failure there, then cleans up and updates. It reports success by nulling mSvn and
 * failure by storing mError. A UI timer polls these fields to rethrow the error, announce success
 * or mirror Progress on the bar. Cancel and form closing abort a running worker and clean up the
 * working copy.
 */
using System;
using System.Windows.Forms;

namespace MidaLia.Updater {
	public class FUpdater : System.Windows.Forms.Form {
		/// <summary>
		/// Uses the current directory as the working copy, so the process must be started from the
		/// working-copy root.
		/// </summary>
		Common.Svn mSvn = new Common.Svn(Environment.CurrentDirectory, "svnreader", "<svn-password>");
		Exception mError;
		System.Threading.Thread mWorker;

		public FUpdater() {
			InitializeComponent();

			KillAll("GGExplorer");
			KillAll("MidaLia.Updater");
			KillAll("MidaLia.Refresh");
			
			mWorker = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateProc));
			mWorker.Start();
		}
		/// <summary>
		/// Skips the current process id so an updater matching its own name does not kill itself;
		/// kill failures are ignored.
		/// </summary>
		void KillAll(string pProcess) {
			System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(pProcess);
			foreach (System.Diagnostics.Process p in processes) {
				try {
					if (p.Id != System.Diagnostics.Process.GetCurrentProcess().Id)
						p.Kill();
				}
				catch {}
			}
		}

		private void UpdateProc() {
			try {
				try {
					mSvn.RelocateToHttp();
					mSvn.Revert();
				} catch { }

				mSvn.CleanUp();
				mSvn.Update();
				// Nulling is the success signal read by tmrProgress_Tick, and it happens only
				// after Update returns.
				mSvn = null;
			}
			catch (Exception e) {
				mError = e;
			}
			// A null worker tells cancel and closing that there is nothing left to abort.
			mWorker = null;
		}
		private void btnCancel_Click(object sender, EventArgs e) {
			if (mWorker != null) {
				mWorker.Abort();
				mSvn.CleanUp();
				Close();
			}
		}
		private void tmrProgress_Tick(object sender, EventArgs e) {
			if (mError != null) {
				tmrProgress.Stop();
				// Clearing mError before throwing stops a later tick from rethrowing the same
				// exception on the UI thread.
				Exception error = mError;
				mError = null;
				throw error;
			}
			if (mSvn == null) {
				tmrProgress.Stop();
				MessageBox.Show("Обновление прошло успешно", "GG-Explorer: Обновление", MessageBoxButtons.OK, MessageBoxIcon.Information);
				Close();
				return;
			}
			long progress = mSvn.Progress;
			// Doubles the maximum until progress fits, e.g. 250000 grows 100000 to 200000 and then
			// to 400000.
			while (barProgress.Maximum < progress)
				barProgress.Maximum *= 2;
			// Negative progress is shown as 0.
			barProgress.Value = (progress > 0 ? (int)progress : 0);
		}

		private void FUpdater_FormClosing(object sender, FormClosingEventArgs e) {
			if (mWorker != null) {
				mWorker.Abort();
				mSvn.CleanUp();
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FUpdater));
			this.barProgress = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tmrProgress = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// barProgress
			// 
			this.barProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.barProgress.Location = new System.Drawing.Point(12, 46);
			this.barProgress.Maximum = 100000;
			this.barProgress.Name = "barProgress";
			this.barProgress.Size = new System.Drawing.Size(450, 23);
			this.barProgress.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(267, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Выполняется обновление. Пожалуйста подождите.";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCancel.Location = new System.Drawing.Point(201, 79);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Отмена";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tmrProgress
			// 
			this.tmrProgress.Enabled = true;
			this.tmrProgress.Tick += new System.EventHandler(this.tmrProgress_Tick);
			// 
			// FUpdater
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(474, 114);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.barProgress);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(482, 148);
			this.Name = "FUpdater";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "GG-Explorer: Обновление";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FUpdater_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar barProgress;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Timer tmrProgress;
	}
}
