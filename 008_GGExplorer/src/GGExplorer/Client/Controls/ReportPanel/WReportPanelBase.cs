using System.Drawing.Printing;
using System.Windows.Forms;

namespace GGExplorer.Client.Controls.ReportPanel
{
	/// <summary>
	/// Base of the report panels: a page of a report view that is activated when shown, and that
	/// prints and exports what it shows where it supports that.
	/// </summary>
	internal class WReportPanelBase : GGUserControl
	{
		public virtual void Activate()
		{
		}

		public virtual void Deactivate()
		{
		}

		/// <summary>
		/// The documents of the page; null when the panel has nothing to print.
		/// </summary>
		public virtual PrintDocument[] Print()
		{
			return null;
		}

		public virtual PrintDocument[] PrintPreview()
		{
			return Print();
		}

		/// <summary>
		/// Tells whether the panel offers a feature such as "xls" (ExportXls).
		/// </summary>
		public virtual bool SupportFeature(string pFeature)
		{
			return false;
		}

		public virtual void ExportXls()
		{
		}

		/// <summary>
		/// Tools the panel adds to its form's toolbar while it is selected.
		/// </summary>
		public virtual ToolStripItem[] ToolbarItems()
		{
			return null;
		}
	}
}
