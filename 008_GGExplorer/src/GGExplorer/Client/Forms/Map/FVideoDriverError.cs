using System.Drawing;
using System.Windows.Forms;

namespace GGExplorer.Client.Forms
{
	/// <summary>
	/// Shown when the vector map finds no usable OpenGL (WGGMap.InitGL): the map needs a video
	/// driver with OpenGL and vertex buffer objects.
	/// </summary>
	internal class FVideoDriverError : Form
	{
		public FVideoDriverError()
		{
			Label lblMessage = new Label { Dock = DockStyle.Fill, Padding = new Padding(12), Text = "Відеодрайвер не підтримує OpenGL з буферами вершин (vertex buffer object), тому векторна мапа не може бути показана.\r\n\r\nОновіть драйвер відеокарти або виберіть іншу мапу." };
			Button btnOk = new Button { DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Text = "OK" };
			Controls.Add(lblMessage);
			Controls.Add(btnOk);
			AcceptButton = btnOk;
			ClientSize = new Size(400, 150);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "GG-Explorer: Помилка відеодрайвера";
		}
	}
}
