using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Map;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Map
{
	/// <summary>
	/// Window of the distance measure (VDistanceMeasure): the distance measured so far and the fuel
	/// cost of driving the fixed part of it, reckoned as FVisicomRoute does. Closing it ends the
	/// measure.
	/// </summary>
	internal class FTravelCost : FBase
	{
		private readonly VDistanceMeasure mMeasure;

		private Label lblDistance;
		private Label label1;
		private ComboBox cmbTransport;
		private NumericUpDown numDistance;
		private NumericUpDown numFuelCost;
		private NumericUpDown numAvgDepl;
		private NumericUpDown numCoef;
		private NumericUpDown numCost;
		private Button btnReset;

		public FTravelCost(VDistanceMeasure pMeasure)
		{
			DontSetPosition = true;
			InitializeComponent();

			mMeasure = pMeasure;

			if (!FMain.IsDesignerMode)
			{
				// Bottom-right of the main window, like FVisicomRoute, so the map stays free.
				Top = FMain.Instance.Bottom - Height - 10;
				Left = FMain.Instance.Right - Width - 10;

				mMeasure.DistanceChanged += mMeasure_DistanceChanged;
				mMeasure.DistanceNoLastChanged += mMeasure_DistanceNoLastChanged;

				ComboItem<GGTransport>.FillCombo(cmbTransport, GGTransport.GetAll(), "DisplayName", null, null, GGTransport.GetByID(GGUser.Current.GuiSettings.LastRoutedTransport));
				numCoef.Value = (decimal)GGUser.Current.GuiSettings.TravelCostCoef;
				numFuelCost.Value = (decimal)GGUser.Current.GuiSettings.TravelCostFuelCost;
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (mMeasure.IsEditing)
				mMeasure.CancelEdit();

			base.OnClosing(e);

			GGTransport lTransport = ComboItem<GGTransport>.GetSelected(cmbTransport);
			GGUser.Current.GuiSettings.LastRoutedTransport = lTransport == null ? 0 : lTransport.ID;
			GGUser.Current.GuiSettings.TravelCostCoef = (float)numCoef.Value;
			GGUser.Current.GuiSettings.TravelCostFuelCost = (float)numFuelCost.Value;
			GGUser.Current.ScheduleUpdate();
		}

		private void mMeasure_DistanceChanged(object sender, EventArgs e)
		{
			lblDistance.Text = Format.GetDistanceRound(mMeasure.Distance);
		}

		/// <summary>
		/// The cost counts the points already set, not the end that follows the mouse.
		/// </summary>
		private void mMeasure_DistanceNoLastChanged(object sender, EventArgs e)
		{
			numDistance.Value = Math.Min(numDistance.Maximum, (decimal)mMeasure.DistanceNoLast / 1000);
		}

		/// <summary>
		/// Cost = consumption per 100 km / 100 * coefficient * km * price per litre.
		/// </summary>
		private void Recalc()
		{
			float lDepl = (float)numAvgDepl.Value / 100;
			lDepl *= (float)numCoef.Value * (float)numDistance.Value;
			lDepl *= (float)numFuelCost.Value;
			numCost.Value = Math.Min(numCost.Maximum, (decimal)lDepl);
		}

		private void cmbTransport_SelectedIndexChanged(object sender, EventArgs e)
		{
			GGTransport lTransport = ComboItem<GGTransport>.GetSelected(cmbTransport);
			if (lTransport != null)
				numAvgDepl.Value = Math.Min(numAvgDepl.Maximum, (decimal)lTransport.GetDepletionForDate(DateTime.Now));
		}

		private void num_ValueChanged(object sender, EventArgs e)
		{
			Recalc();
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			mMeasure.Reset();
		}

		private NumericUpDown AddRow(string pCaption, int pTop, int pMaximum)
		{
			Controls.Add(new Label { AutoSize = true, Location = new Point(15, pTop + 2), Text = pCaption });
			NumericUpDown num = new NumericUpDown { DecimalPlaces = 2, Location = new Point(186, pTop), Maximum = pMaximum, Size = new Size(140, 20) };
			num.ValueChanged += num_ValueChanged;
			Controls.Add(num);
			return num;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.lblDistance = new Label { Location = new Point(12, 12), Size = new Size(314, 20), Font = new Font("Nina", 12F, FontStyle.Bold), Text = "0" };
			this.label1 = new Label { AutoSize = true, Location = new Point(15, 43), Text = "Для авто:" };
			this.cmbTransport = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(186, 40), Size = new Size(140, 21) };
			this.cmbTransport.SelectedIndexChanged += new EventHandler(this.cmbTransport_SelectedIndexChanged);
			this.Controls.Add(this.lblDistance);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbTransport);
			this.numDistance = AddRow("Відстань, км:", 68, 100000000);
			this.numFuelCost = AddRow("Вартість 1л палива:", 94, 10000);
			this.numAvgDepl = AddRow("Середня витрата, л/100км:", 120, 500);
			this.numCoef = AddRow("Коефіцієнт:", 146, 100);
			this.numCost = AddRow("Вартість:", 172, 1000000000);
			this.numCost.ReadOnly = true;
			this.numCoef.Value = 1;
			this.btnReset = new Button { Location = new Point(199, 204), Size = new Size(127, 23), Text = "Скинути" };
			this.btnReset.Click += new EventHandler(this.btnReset_Click);
			this.Controls.Add(this.btnReset);
			this.ClientSize = new Size(338, 239);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "FTravelCost";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "GG-Explorer: Розрахунок відстані";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
