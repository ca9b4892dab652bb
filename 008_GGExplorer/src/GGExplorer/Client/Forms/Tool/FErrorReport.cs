using System;
using System.Windows.Forms;
using gartenix.Core;
using GGExplorer.Client.Properties;

namespace GGExplorer.Client.Forms.Tool
{
	/// <summary>
	/// Shows an error with the exception's details; the user may go on to report it as an issue.
	/// </summary>
	public partial class FErrorReport : Form
	{
		public FErrorReport()
		{
			InitializeComponent();
			Icon = Resources.gg_tech;
		}

		public void ShowError(string pText, Exception pEx)
		{
			lblText.Text = pText;
			txtDetails.Text = CLogBase.GetExceptionString(pEx);
			ShowDialog();
		}

		private void btnReport_Click(object sender, EventArgs e)
		{
			Close();
			FIssueReport fIssue = new FIssueReport(FMain.Instance);
			fIssue.Show();
		}
	}
}
