/*
 * Mails the entered text to the address of the company with ID 1, adding the user's login, the
 * selected company name and the program version, with a PNG picture of the parent form attached.
 * The parent is given at construction, and SetText may fill the subject and hint before the form
 * is shown.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using gartenix.Core;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Network;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms
{
	/// <summary>
	/// A message to the network's owner (company 1) by the server's mail, signed with the user and
	/// the program's version, with a picture of the window it was called from.
	/// </summary>
	public partial class FFeedbackReport : Form
	{
		/// <summary>
		/// The form drawn into the attached picture; when it is null, TakeShot returns null.
		/// </summary>
		private Form mParent;

		public FFeedbackReport(Form pParent)
		{
			InitializeComponent();
			Icon = Resources.gg_tech;
			mParent = pParent;
		}

		public void SetText(string pSubject, string pHint)
		{
			txtSubject.Text = pSubject;
			lblHint.Text = pHint;
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			string text = string.Format("{0}\r\n\r\n{1} ({2}), GG-Explorer {3}", txtText.Text,
				GGUser.Current == null ? "" : GGUser.Current.Login,
				GGCompany.Selected == null ? "" : GGCompany.Selected.Name, GGExplorerMain.Version);
			try
			{
				Cursor = Cursors.WaitCursor;
				GGNetwork.Instance.SendMailAttach(GGCompany.GetByID(1).Email, txtSubject.Text, text, TakeShot(), "window.png").Start();
				GGMessageBox.Info("Дякуємо! Ваше повідомлення надіслано");
				// The modal form closes only on success; a failed send leaves it open with the
				// typed text kept.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				CLog.Instance.AppendError(ex);
				GGMessageBox.Error("Не вдалося надіслати повідомлення: " + ex.Message);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private byte[] TakeShot()
		{
			if (mParent == null)
				return null;
			// Sized to the whole window, frame included, since DrawToBitmap draws the form at its
			// full Width and Height.
			using (Bitmap bmp = new Bitmap(mParent.Width, mParent.Height))
			using (MemoryStream ms = new MemoryStream())
			{
				mParent.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
				bmp.Save(ms, ImageFormat.Png);
				return ms.ToArray();
			}
		}
	}
}
