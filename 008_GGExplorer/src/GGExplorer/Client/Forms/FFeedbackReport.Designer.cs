namespace GGExplorer.Client.Forms
{
	partial class FFeedbackReport
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblSubject = new System.Windows.Forms.Label();
			this.txtSubject = new System.Windows.Forms.TextBox();
			this.lblHint = new System.Windows.Forms.Label();
			this.txtText = new System.Windows.Forms.TextBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSubject
			// 
			this.lblSubject.AutoSize = true;
			this.lblSubject.Location = new System.Drawing.Point(12, 15);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Text = "Тема:";
			// 
			// txtSubject
			// 
			this.txtSubject.Location = new System.Drawing.Point(60, 12);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(412, 20);
			this.txtSubject.TabIndex = 0;
			// 
			// lblHint
			// 
			this.lblHint.Location = new System.Drawing.Point(12, 40);
			this.lblHint.Name = "lblHint";
			this.lblHint.Size = new System.Drawing.Size(460, 30);
			this.lblHint.Text = "Опишіть, будь ласка, Ваше питання або пропозицію";
			// 
			// txtText
			// 
			this.txtText.Location = new System.Drawing.Point(12, 73);
			this.txtText.Multiline = true;
			this.txtText.Name = "txtText";
			this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtText.Size = new System.Drawing.Size(460, 180);
			this.txtText.TabIndex = 1;
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(316, 264);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(75, 25);
			this.btnSend.TabIndex = 2;
			this.btnSend.Text = "Надіслати";
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(397, 264);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Скасувати";
			// 
			// FFeedbackReport
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(484, 301);
			this.Controls.Add(this.lblSubject);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.lblHint);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FFeedbackReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Зворотний зв'язок";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.TextBox txtSubject;
		private System.Windows.Forms.Label lblHint;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnCancel;
	}
}
