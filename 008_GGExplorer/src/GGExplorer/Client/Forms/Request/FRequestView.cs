using System;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms.Request
{
    /// <summary>
    /// Shows a request as its printed form and prints it.
    /// </summary>
    internal partial class FRequestView : FBase
    {
        public FRequestView(GGRequest pRequest)
        {
            InitializeComponent();
            Text += ": " + pRequest.DisplayName;
            pRequest.LoadWebView(webBrowser, false);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            webBrowser.ShowPrintDialog();
        }
    }
}
