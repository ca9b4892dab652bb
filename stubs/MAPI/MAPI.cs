// Stand-in for the desktop mail client's MAPI call: instead of opening a mail window, the composed
// message (recipients, subject, body) is written to an .eml file in the temp folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MidaLia.Common {
	public class MAPI {
		List<string> mTo = new List<string>();

		public void AddRecipientTo(string pEmail) {
			mTo.Add(pEmail);
		}
		/// <summary>Writes the message and returns the path of the .eml file.</summary>
		public string SendMailPopup(string pSubject, string pBody) {
			string path = Path.Combine(Path.GetTempPath(), "MidaLia-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".eml");
			File.WriteAllText(path, "To: " + string.Join(", ", mTo) + "\r\nSubject: " + pSubject
				+ "\r\nMIME-Version: 1.0\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n" + pBody, new UTF8Encoding(false));
			return path;
		}
	}
}
