/*
 * Hosts a runtime report panel as a log bar page and swaps the main form's bottom bar between two
 * sizes. Activated stores the current bar size as fractions of the form's client area, then
 * applies the report's saved fractions. Deactivated stores the report fractions and restores the
 * earlier ones. Each call overwrites settings the other reads, so they must alternate.
 */
using System.Windows.Forms;
using gartenix.Core;
using gartenix.Data;
using GGExplorer.Client.Controls.ReportPanel;
using GGExplorer.Client.Controls.Bar;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;

namespace GGExplorer.Client.Controls.Panel
{
    public partial class WLogBarRuntimeReport : UserControl, ILogbarPage
    {
        public WLogBarRuntimeReport()
        {
            InitializeComponent();
        }

        #region ILogbarPage Members

        public void Activated()
        {
            // The float cast keeps the fraction, since integer division would give 0 for any bar
            // smaller than the client area.
            GGUser.Current.GuiSettings.RuntimeReportPrevBarWidth = (((float)FMain.Instance.barBottom.Width) / FMain.Instance.ClientSize.Width);
            GGUser.Current.GuiSettings.RuntimeReportPrevBarHeight = (((float)FMain.Instance.barBottom.Height) / FMain.Instance.ClientSize.Height);
            FMain.Instance.barBottom.Width = (int)(FMain.Instance.ClientSize.Width * GGUser.Current.GuiSettings.RuntimeReportBarWidth);
            FMain.Instance.barBottom.Height = (int)(FMain.Instance.ClientSize.Height * GGUser.Current.GuiSettings.RuntimeReportBarHeight);
            // Centres the bar and pins it to the bottom: a client width of 1000 and a bar width of
            // 600 give Left 200.
            FMain.Instance.barBottom.Left = (FMain.Instance.ClientSize.Width - FMain.Instance.barBottom.Width) / 2;
            FMain.Instance.barBottom.Top = FMain.Instance.ClientSize.Height - FMain.Instance.barBottom.Height;
        }

        public void Deactivated()
        {
            GGUser.Current.GuiSettings.RuntimeReportBarWidth = (((float)FMain.Instance.barBottom.Width) / FMain.Instance.ClientSize.Width);
            GGUser.Current.GuiSettings.RuntimeReportBarHeight = (((float)FMain.Instance.barBottom.Height) / FMain.Instance.ClientSize.Height);
            FMain.Instance.barBottom.Width = (int)(FMain.Instance.ClientSize.Width * GGUser.Current.GuiSettings.RuntimeReportPrevBarWidth);
            FMain.Instance.barBottom.Height = (int)(FMain.Instance.ClientSize.Height * GGUser.Current.GuiSettings.RuntimeReportPrevBarHeight);
            FMain.Instance.barBottom.Left = (FMain.Instance.ClientSize.Width - FMain.Instance.barBottom.Width) / 2;
            FMain.Instance.barBottom.Top = FMain.Instance.ClientSize.Height - FMain.Instance.barBottom.Height;
        }

        #endregion
    }
}
