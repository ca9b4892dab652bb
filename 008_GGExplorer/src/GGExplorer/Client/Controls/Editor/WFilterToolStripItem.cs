using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Controls.Editor
{
	/// <summary>
	/// Filter box of a tool strip. Text is what the user typed (never the hint); FilterChanged is
	/// raised when it changes, after the user's FilterRefreshInterval has passed without typing.
	/// </summary>
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
	public class WFilterToolStripItem : ToolStripControlHost
	{
		private WWaterText Box = new WWaterText();
		private Timer mTimer = new Timer();
		private string mLastFilter = "";

		public event EventHandler FilterChanged;

		/// <summary>
		/// The box lies on a panel, which takes the strip's transparent background that a text box
		/// refuses.
		/// </summary>
		public WFilterToolStripItem()
			: base(new System.Windows.Forms.Panel())
		{
			Box.Dock = DockStyle.Fill;
			Control.Controls.Add(Box);
			Box.WaterText = "Фільтр";
			Box.TextChanged += new EventHandler(Box_TextChanged);
			mTimer.Tick += new EventHandler(mTimer_Tick);
		}

		public override string Text
		{
			get { return Box.TextNoWater; }
			set { Box.Text = value; }
		}

		private void Box_TextChanged(object sender, EventArgs e)
		{
			mTimer.Stop();
			int interval = GGUser.Current == null ? 0 : GGUser.Current.GuiSettings.FilterRefreshInterval;
			if (interval <= 0)
			{
				mTimer_Tick(this, e);
				return;
			}
			mTimer.Interval = interval;
			mTimer.Start();
		}

		private void mTimer_Tick(object sender, EventArgs e)
		{
			mTimer.Stop();
			// Putting the hint back on leaving an empty box changes no filter.
			if (Text == mLastFilter)
				return;
			mLastFilter = Text;
			if (FilterChanged != null)
				FilterChanged(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				mTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
