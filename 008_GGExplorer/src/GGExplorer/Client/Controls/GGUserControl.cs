using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Controls
{
	/// <summary>
	/// Base of the program's user controls: like FBase for forms, it takes part in command dispatch
	/// from creation until it is disposed; derived controls override Command and AcceptedCommands.
	/// </summary>
	internal class GGUserControl : UserControl, ICmdClient
	{
		public GGUserControl()
		{
			Cmd.AddClient(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Cmd.RemoveClient(this);
			base.Dispose(disposing);
		}

		public virtual void Command(Cmd pCmd)
		{
		}

		public virtual ECmd AcceptedCommands
		{
			get { return ECmd.None; }
		}
	}
}
