using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.Common;

namespace GGExplorer.Client.Controls.Panel
{
	/// <summary>
	/// Log bar page "Точка": the data of the tracking dot last selected on the map, in a report or
	/// in a table (ECmd.TrackingDotSelected).
	/// </summary>
	internal class WLogBarDotInfo : GGUserControl
	{
		private static readonly string[] ParamNames = { "Транспорт", "Час події", "Час отримання", "Координати", "Швидкість", "Напрямок", "Висота", "Супутники", "Рівень GSM", "Датчики" };
		private ListView lstInfo = new ListView();

		public WLogBarDotInfo()
		{
			lstInfo.Dock = DockStyle.Fill;
			lstInfo.View = View.Details;
			lstInfo.FullRowSelect = true;
			lstInfo.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			lstInfo.Columns.Add("Параметр", 120);
			lstInfo.Columns.Add("Значення", 250);
			Controls.Add(lstInfo);
		}

		/// <summary>
		/// Lists the parameters with no values, as before any dot is selected.
		/// </summary>
		public void Init()
		{
			lstInfo.Items.Clear();
			foreach (string name in ParamNames)
				lstInfo.Items.Add(name).SubItems.Add("");
		}

		public override ECmd AcceptedCommands
		{
			get { return ECmd.TrackingDotSelected; }
		}

		public override void Command(Cmd pCmd)
		{
			TrackingDataCell c = pCmd.TrackingCell;
			if (c == null || lstInfo.Items.Count != ParamNames.Length)
				return;
			// The position is stored in Mercator; its Y is the latitude only once converted.
			gartenix.Calc.Vector2F coord = GeoTools.MercatorToWorld(c.Position);
			string[] values = {
				c.Transport != null ? c.Transport.DisplayName : c.TrackerID.ToString(),
				c.DEventTime.ToString(),
				c.DReceivedTime.ToString(),
				c.HasGPS ? string.Format("{0:f6}, {1:f6}", coord.Y, coord.X) : "немає GPS",
				Format.GetSpeed(c.Speed),
				c.Direction + "°",
				c.Alt + " м",
				c.SatelliteCount.ToString(),
				c.GSMLevel.ToString(),
				c.ADCString };
			for (int i = 0; i < values.Length; i++)
				lstInfo.Items[i].SubItems[1].Text = values[i];
		}
	}
}
