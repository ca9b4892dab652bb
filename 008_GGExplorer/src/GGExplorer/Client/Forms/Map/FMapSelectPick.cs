using System;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.Map;

namespace GGExplorer.Client.Forms.Map
{
	/// <summary>
	/// Dialog for choosing a vector map: WMapSelect shows the regions of map/Украина.xml, and a
	/// click on a region that has its map file closes the dialog with that file.
	/// </summary>
	internal class FMapSelectPick : FBase
	{
		private WMapSelect mapSelect;
		private Button btnCancel;

		public string SelectedMapFile
		{
			get { return mapSelect.SelectedMapFile; }
		}

		public FMapSelectPick()
		{
			InitializeComponent();
			mapSelect.MapSelected += mapSelect_MapSelected;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Loaded once the dialog has its size, since the picker scales the regions to it.
			mapSelect.LoadMapXml(GGExplorerMain.GGExplorerPath + "/map/Украина.xml");
		}

		private void mapSelect_MapSelected(object pSender, string pMap)
		{
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.mapSelect = new WMapSelect { Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Location = new Point(0, 0), Size = new Size(600, 400) };
			this.btnCancel = new Button { Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel, Location = new Point(513, 406), Size = new Size(75, 23), Text = "Скасувати" };
			this.Controls.Add(this.mapSelect);
			this.Controls.Add(this.btnCancel);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(600, 435);
			this.Name = "FMapSelectPick";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "GG-Explorer: Вибір мапи";
			this.ResumeLayout(false);
		}
	}
}
