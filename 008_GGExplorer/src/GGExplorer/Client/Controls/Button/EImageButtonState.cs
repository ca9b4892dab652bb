/*
 * Lists the four states an image button can be in.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace GGExplorer.Client.Controls.Button
{
	public enum EImageButtonState
	{
		Normal,
		Disabled,
		Active,
		Pressed
	}
}
