using System;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.Properties;

namespace GGExplorer.Client.Forms
{
	/// <summary>
	/// A message with a picture and a pair of buttons that answer as a message box's would. The
	/// caller renames the buttons and may hold them back for some seconds, so the message is read.
	/// </summary>
	public partial class FAlert : Form
	{
		private int mSecondsLeft;
		private string mRightText;

		public FAlert()
		{
			InitializeComponent();
			Icon = Resources.gg_tech;
		}

		/// <summary>
		/// YesNo gives the pair Yes and No, any other choice OK and Cancel. Without pCloseBox the
		/// title bar has no close box, so only a button closes the alert.
		/// </summary>
		public static FAlert Prepare(string pText, string pCaption, bool pCloseBox, MessageBoxButtons pButtons, Image pImage)
		{
			FAlert f = new FAlert();
			f.Text = pCaption;
			f.lblText.Text = pText;
			f.imgAlert.Image = pImage;
			f.ControlBox = pCloseBox;
			bool yesNo = pButtons == MessageBoxButtons.YesNo;
			f.btnPairLeft.DialogResult = yesNo ? DialogResult.Yes : DialogResult.OK;
			f.btnPairLeft.Text = yesNo ? "Так" : "OK";
			f.btnPairRight.DialogResult = yesNo ? DialogResult.No : DialogResult.Cancel;
			f.btnPairRight.Text = yesNo ? "Ні" : "Скасувати";
			return f;
		}

		/// <summary>
		/// The right button, and the left one too when pBoth, stays disabled for pSeconds while the
		/// right one counts them down.
		/// </summary>
		public void StartEnableTimer(int pSeconds, bool pBoth)
		{
			mSecondsLeft = pSeconds;
			mRightText = btnPairRight.Text;
			btnPairLeft.Enabled = !pBoth;
			btnPairRight.Enabled = false;
			btnPairRight.Text = string.Format("{0} ({1})", mRightText, mSecondsLeft);
			tmrEnable.Start();
		}

		private void tmrEnable_Tick(object sender, EventArgs e)
		{
			if (--mSecondsLeft > 0)
			{
				btnPairRight.Text = string.Format("{0} ({1})", mRightText, mSecondsLeft);
				return;
			}
			tmrEnable.Stop();
			btnPairRight.Text = mRightText;
			btnPairLeft.Enabled = btnPairRight.Enabled = true;
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			FMain.HandleGlobalHotkey(e, this);
		}
	}
}
