using System;
using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Controls.Panel
{
	/// <summary>
	/// One cell of a WAccordionPanel: a title bar over its content. The panel gives a collapsed
	/// cell the title's height only, so its content is hidden under the next cell.
	/// </summary>
	internal class WAccordionCell : System.Windows.Forms.Panel
	{
		public const int TitleHeight = 22;
		private System.Windows.Forms.Button btnTitle = new System.Windows.Forms.Button();

		public event EventHandler TitleClick;

		public WAccordionCell(Control pContent, string pTitle)
		{
			Content = pContent;
			btnTitle.Text = pTitle;
			btnTitle.Height = TitleHeight;
			btnTitle.Dock = DockStyle.Top;
			btnTitle.FlatStyle = FlatStyle.Flat;
			btnTitle.TextAlign = ContentAlignment.MiddleLeft;
			btnTitle.Click += delegate { if (TitleClick != null) TitleClick(this, EventArgs.Empty); };
			pContent.Dock = DockStyle.Fill;
			Controls.Add(pContent);
			Controls.Add(btnTitle);
		}

		public Control Content { get; private set; }
	}
}
