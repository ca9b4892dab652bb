/*
 * Runs the updater window and, if an exception escapes it, shows the message and opens a mail
 * draft containing the exception details. Either way, it then starts the main executable from the
 * bin subfolder.
 */
using System;
using System.Windows.Forms;

using MidaLia.Common;
using System.Diagnostics;

namespace MidaLia.Updater {
	static class UpdaterMain {
		public static void Main () {
			// Рестартим программу
			try {
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new FUpdater());
			} catch (Exception ex) {
				string path = Environment.CurrentDirectory;
				MessageBox.Show("Произошла ошибка " + ex.Message, "GG-Explorer: Ошибка",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Отправим почту на создателей GG-Explorer
				MAPI mail = new MAPI();
				mail.AddRecipientTo("dev@vendor.example");
				mail.SendMailPopup("GG-Explorer exception", 
					"Отправьте это письмо авторам программы, и они исправят возникшую ошибку.\r\n\r\n" + GetExceptionString(ex));
				// Restores the directory captured before the mail popup so that the bin path below
				// is built from the working-copy root.
				Environment.CurrentDirectory = path;
			}
			// Runs on both the success and error paths, so the shell starts whatever the update
			// outcome.
			Environment.CurrentDirectory += "/bin";
			// Запускаем основную оболочку
			Process.Start("GGExplorer.exe");
		}

		/// <summary>
		/// Joins the message and stack trace of ex and of each inner exception, separated by blank
		/// lines; null yields "null", and if formatting throws, only the current message is kept.
		/// </summary>
		public static string GetExceptionString(Exception ex) {
			if (ex == null)
				return "null";
			string str;
			try {
				str = "Runtime error: " + ex.Message + Environment.NewLine + Environment.NewLine
					+ ex.StackTrace;
				while (ex.InnerException != null) {
					str += Environment.NewLine;
					str += Environment.NewLine;
					ex = ex.InnerException;
					str += "Inner exception: " + ex.Message + Environment.NewLine + Environment.NewLine
						+ ex.StackTrace;
				}
			} catch {
				str = "Failed to get StackTrace. Error message: " + ex.Message;
			}
			return str;
		}
	}
}
