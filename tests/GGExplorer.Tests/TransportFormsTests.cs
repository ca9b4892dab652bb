using System.Linq;
using System.Windows.Forms;
using gartenix.Data;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Sensor;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.Common;
using Xunit;
using static GGExplorer.Tests.ProgramStart;

namespace GGExplorer.Tests
{
	/// <summary>
	/// Sensor and transport forms, opened for vehicles that each test makes in the company that
	/// the start logs in, the first with an activated tracker.
	/// </summary>
	[Collection(ProgramStart.Name)]
	public class TransportFormsTests
	{
		/// <summary>
		/// A vehicle of the logged-in company; with pTracker a tracker, added in FTrackerEdit as the
		/// tracker list's "new tracker" button opens it, is activated for it.
		/// </summary>
		static GGTransport NewTransport(string pCustomID, bool pTracker)
		{
			GGTransport transport = new GGTransport(GGCompany.Selected) { CustomID = pCustomID };
			transport.Save();
			if (pTracker)
			{
				FTrackerEdit edit = new FTrackerEdit(new GGTracker());
				edit.Show();
				Find<TextBox>(edit, "txtSerialNumber").Text = pCustomID;
				Click(edit, "btnSave");
				using (IDataConnection conn = CConnectionSource.GetConnection(false))
					GGTracker.GetBySerial(pCustomID).Activate(conn, GGCompany.Selected.ID, transport.ID);
				transport.DropCache();
			}
			return transport;
		}

		/// <summary>
		/// One reading of ADC input 0 from the tracker, as the network hands new data on.
		/// </summary>
		static void Reading(GGTracker pTracker, ushort pAdc)
		{
			TrackingDataCell cell = new TrackingDataCell { TrackerID = pTracker.ID, ADC = new ushort[] { pAdc }, ADCMask32 = 1 };
			Cmd.Do(ECmd.TrackerDataUpdated, new[] { cell });
		}

		[Fact]
		public void CalibrationTableEnteredInCalibrateAdcIsApplied()
		{
			GGTransport transport = NewTransport("К-1", true);
			SensorConfigAdc adc = transport.Config.SensorAdc[0];
			adc.Enabled = true;
			adc.Name = "Паливо";
			adc.UnitShortName = "л";
			adc.Type = EAdcType.Calibrate;

			// As the ADC chart's sensor menu opens the sensor's settings.
			FSensorAdc sensor = new FSensorAdc(adc, transport);
			sensor.Show();
			Find<TabControl>(sensor, "tabMain").SelectedTab = Find<TabPage>(sensor, "tabCalibration");
			Application.DoEvents();
			Answer(f => f is FCalibrateAdc, f =>
			{
				// Levels 0, 50 and 100 l; each is measured from two readings around its ADC value.
				Find<RadioButton>(f, "radCustom").Checked = true;
				Find<NumericUpDown>(f, "numCustomMaxValue").Value = 100;
				Find<NumericUpDown>(f, "numCalibrateStep").Value = 50;
				Click(f, "btnNext");
				Click(f, "btnStartMeasure");
				foreach (ushort level in new ushort[] { 100, 200, 300 })
				{
					Reading(transport.Tracker, (ushort)(level - 2));
					Reading(transport.Tracker, (ushort)(level + 2));
					Click(f, "btnStartMeasure");
					if (level == 300)
						Answer(m => m.GetType().Name == "MessageBoxForm", m => m.Close(), () => Click(f, "btnFixPanel"));
					else
						Click(f, "btnFixPanel");
				}
				Click(f, "btnNext");
			}, () => Click(sensor, "btnCalibrate"));
			Click(sensor, "btnSave");
			Assert.Equal(DialogResult.OK, sensor.DialogResult);
			// As the chart saves the vehicle after the dialog.
			transport.Update();

			GGTransport.LoadData();
			AdcCalibration saved = GGTransport.GetByID(transport.ID).Config.SensorAdc[0].Calibration;
			Assert.Equal(new[] { 100, 200, 300 }, saved.Cells.Select(c => c.Adc));
			Assert.Equal(new[] { 0f, 50f, 100f }, saved.Cells.Select(c => c.Value));
			Assert.Equal(GGUser.Current.ID, saved.UpdatedBy);
		}

		/// <summary>
		/// The vehicle editor that the map's vehicle tree opens beside the map, not as a dialog,
		/// is closed by its cancel button and leaves the vehicle as it was.
		/// </summary>
		[Fact]
		public void CancelClosesTheVehicleEditorOpenedFromTheMap()
		{
			GGTransport transport = NewTransport("К-4", true);
			transport.Tracker.StartEdit(null, false);
			FTransportEdit edit = Application.OpenForms.OfType<FTransportEdit>().Single();
			Find<TextBox>(edit, "txtName").Text = "Змінено";
			Click(edit, "btnCancel");
			Assert.True(edit.IsDisposed);
			Assert.NotEqual("Змінено", GGTransport.GetByID(transport.ID).Name);
		}

		/// <summary>
		/// A group added in the vehicle list is saved (as FTransportGroupEdit saves it) and listed in
		/// its company.
		/// </summary>
		[Fact]
		public void NewVehicleGroupIsSaved()
		{
			new GGTransportGroup(GGCompany.Selected) { Name = "Самоскиди", Description = "" }.Save();
			GGTransportGroup.LoadData();
			Assert.Contains(GGTransportGroup.GetByCompany(GGCompany.Selected), g => g.Name == "Самоскиди");
		}

		[Fact]
		public void SensorsPastedFromTheClipboardAreTheTickedOnesAndSaved()
		{
			GGTransport source = NewTransport("К-2", false);
			source.Config.SensorAdc[3].Enabled = true;
			source.Config.SensorAdc[3].Name = "Температура";
			source.Config.SensorDigital[5].Enabled = true;
			source.Config.SensorDigital[5].Name = "Двері";
			GGTransport target = NewTransport("К-3", false);

			// As the vehicle list's "copy settings" and "paste sensors" menu items do.
			TransportClipboard clipboard = new TransportClipboard();
			clipboard.SetSource(source);
			string[] listed = null;
			Answer(f => f is FPasteSensors, f =>
			{
				ListView sensors = Find<ListView>(f, "lstSensors");
				listed = sensors.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
				sensors.Items[1].Checked = false;
				Click(f, "btnPaste");
			}, () => clipboard.PasteSensorConfig(new[] { target }));

			Assert.Equal(new[] { "Температура", "Двері" }, listed);
			GGTransport.LoadData();
			TransportConfig saved = GGTransport.GetByID(target.ID).Config;
			Assert.True(saved.SensorAdc[3].Enabled);
			Assert.Equal("Температура", saved.SensorAdc[3].Name);
			Assert.False(saved.SensorDigital[5].Enabled);
		}
	}
}
