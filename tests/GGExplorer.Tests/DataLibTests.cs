using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using gartenix.Calc;
using gartenix.Core;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Common;
using GGExplorer.DataLib;
using ListToDBF;
using Xunit;

namespace GGExplorer.Tests
{
	/// <summary>
	/// Rows and the tracking data logic over the local database of the start.
	/// </summary>
	[Collection(ProgramStart.Name)]
	public class DataLibTests
	{
		internal static readonly DateTime Start = new DateTime(2024, 3, 4, 10, 0, 0, DateTimeKind.Utc);

		private static ISyncRow NewRow(Type pRowType, long pID)
		{
			ISyncRow vRow = (ISyncRow)Activator.CreateInstance(pRowType);
			vRow.ID = pID;
			vRow.Revision = 3;
			foreach (PropertyInfo vProp in pRowType.GetProperties())
				if (vProp.PropertyType == typeof(string) && vProp.CanWrite && vProp.GetValue(vRow) == null)
					vProp.SetValue(vRow, "");
			return vRow;
		}

		[Fact]
		public void EveryTableGGDataMadeGivesBackTheRowPutInIt()
		{
			foreach (FieldInfo vTable in typeof(GGDatabase).GetFields())
			{
				ISyncRow vRow = NewRow(typeof(GGDatabase).Assembly.GetType("GGExplorer.DataLib." + vTable.Name + "Row"), 7001);
				vRow.Insert();
				Assert.True(0 == ((IComparable)vRow).CompareTo(vRow.SelectRow(7001)), vTable.Name);
				// The row has no company or group the program could show it under.
				vRow.Delete();
			}
		}

		[Fact]
		public void TrackerRowIsUpdatedReplacedAndDeleted()
		{
			TTrackerRow vRow = (TTrackerRow)NewRow(typeof(TTrackerRow), 7002);
			vRow.IMEI = 356000001;
			vRow.SerialNumber = "S-7002";
			vRow.Insert();
			vRow.IMEI = 356000002;
			vRow.Update();
			Assert.Equal(356000002, TTracker.SelectRow(7002).IMEI);

			vRow.Revision = 9;
			vRow.Replace();
			TTrackerRow vNew = (TTrackerRow)NewRow(typeof(TTrackerRow), 7003);
			vNew.SerialNumber = "S-7003";
			vNew.Replace();
			Assert.Equal(9, TTracker.SelectRow(7002).Revision);
			Assert.NotNull(TTracker.SelectRow(7003));

			vRow.Delete();
			Assert.Null(TTracker.SelectRow(7002));
		}

		/// <summary>
		/// A row made afresh with the ID of a stored one, as the server sends it, is written over
		/// the stored one.
		/// </summary>
		[Theory]
		[InlineData(typeof(TAutoServiceCenterRow))]
		[InlineData(typeof(TClientInfoRow))]
		[InlineData(typeof(TTrVariantRow))]
		public void ReplaceWritesAFreshRowOverTheStoredOneWithItsID(Type pRowType)
		{
			NewRow(pRowType, 7004).Insert();
			ISyncRow vFresh = NewRow(pRowType, 7004);
			vFresh.Revision = 9;

			vFresh.Replace();

			Assert.Equal(9, ((ISyncRow)vFresh.SelectRow(7004)).Revision);
			vFresh.Delete();
		}

		[Fact]
		public void TrackingCellIsReadFromTheServersBytes()
		{
			MemoryStream vData = new MemoryStream();
			BinaryWriter vWr = new BinaryWriter(vData);
			// Version 5: 64-bit inputs and a 32-bit mask of the ADC values that follow.
			vWr.Write((byte)5); vWr.Write((byte)ETrackingDataFlags.Operate); vWr.Write(1000); vWr.Write(1012);
			vWr.Write(50.5f); vWr.Write(30.25f); vWr.Write((short)120); vWr.Write(0x100000003UL);
			vWr.Write((ushort)90); vWr.Write((ushort)0); vWr.Write((byte)8); vWr.Write((ushort)55);
			vWr.Write(0x5u); vWr.Write((ushort)300); vWr.Write((ushort)700);
			vWr.Write(new byte[] { 1, 2, 3, 17, 2 });
			// Version 1: 16-bit inputs, an 8-bit mask and a position off the map.
			vWr.Write((byte)1); vWr.Write((byte)0); vWr.Write(2000); vWr.Write(2000);
			vWr.Write(500f); vWr.Write(30f); vWr.Write((short)10); vWr.Write((ushort)6);
			vWr.Write((ushort)0); vWr.Write((ushort)0); vWr.Write((byte)5); vWr.Write((ushort)40);
			vWr.Write((byte)2); vWr.Write((ushort)44);
			vWr.Write(new byte[] { 1, 0, 0, 9, 1 });
			vData.Position = 0;
			BinaryReader vReader = new BinaryReader(vData);

			TrackingDataCell vCell = new TrackingDataCell();
			Assert.Equal(5, vCell.ReadBin(vReader));
			Assert.Equal(new Vector2F(30.25f, 50.5f), vCell.Position);
			Assert.Equal(0x100000003UL, vCell.Digital64);
			Assert.Equal("0:300; 1:700; ", vCell.ADCString);
			Assert.Equal(12, vCell.Ping);
			Assert.Equal(17, vCell.GSMLevel);
			Assert.True(vCell.HasGPS);

			vCell = new TrackingDataCell();
			Assert.Equal(1, vCell.ReadBin(vReader));
			Assert.Equal((ushort)6, vCell.Digital);
			Assert.Equal(44, vCell.ADC[0]);
			Assert.Equal(new Vector2F(0, 0), vCell.Position);
			Assert.Equal(0, vCell.Speed);
			Assert.False(vCell.HasGPS);
			Assert.False(vCell.IsValid);
		}

		/// <summary>
		/// A fuel sensor on ADC 0 with a calibration table, saved and loaded back as the
		/// transport's settings are.
		/// </summary>
		internal static TransportConfig FuelConfig(params int[] pTable)
		{
			TransportConfig vConfig = new TransportConfig();
			SensorConfigAdc vAdc = vConfig.SensorAdc[0];
			vAdc.Enabled = true;
			vAdc.Name = "Паливо";
			vAdc.SensorType = EAdcSensorType.Fueling;
			vAdc.Type = EAdcType.Calibrate;
			vAdc.Calibration = new AdcCalibration { VolumeStep = 10 };
			for (int i = 0; i < pTable.Length; i += 2)
				vAdc.Calibration.Cells.Add(new AdcCalibrationCell { Adc = pTable[i], Value = pTable[i + 1] });
			TransportConfig vLoaded = new TransportConfig();
			vLoaded.Load(vConfig.SaveV2(), 0);
			return vLoaded;
		}

		private static TrackingDataCell Cell(int pMinute, ushort pAdc)
		{
			return new TrackingDataCell { EventTime = Start.AddMinutes(pMinute).DateTimeToUnixTime(), ADCMask32 = 1, ADC = new[] { pAdc } };
		}

		[Fact]
		public void CalibrationTableGivesTheVolumeBetweenItsCells()
		{
			SensorConfigAdc vUp = FuelConfig(0, 0, 400, 20, 1000, 100).SensorAdc[0];
			SensorConfigAdc vDown = FuelConfig(1000, 0, 0, 100).SensorAdc[0];

			Assert.Equal(10f, vUp.GetValue(Cell(0, 200)));
			Assert.Equal(60f, vUp.GetValue(Cell(0, 700)));
			Assert.Equal(25f, vDown.GetValue(Cell(0, 750)));
			// Off the table there is no value, so the reading stays unknown.
			Assert.True(float.IsNaN(vUp.Calibration.GetValue(1200, float.NaN)));
			Assert.True(float.IsNaN(vDown.Calibration.GetValue(1200, float.NaN)));
		}

		/// <summary>
		/// 30 minutes at 50 l with a 99 l spike at minute 10 and 70 l from minute 20; the value each
		/// filter leaves at pIndex.
		/// </summary>
		[Theory]
		[InlineData("AdcFilterDummy", 10, 99f)]
		[InlineData("AdcFilterLinear", 10, 50f)]
		[InlineData("AdcFilterNonLinear", 10, 53f)]
		[InlineData("AdcFilterDouglasPeucker", 5, 50f)]
		[InlineData("AdcFilterCombine", 10, 56.9f)]
		[InlineData("AdcFilterFuelLift", 10, 54.9f)]
		public void EachFilterTreatsASpikeItsOwnWay(string pFilter, int pIndex, float pExpected)
		{
			SensorConfigAdc vAdc = FuelConfig(0, 0, 1000, 100).SensorAdc[0];
			List<TrackingDataCell> vCells = new List<TrackingDataCell>();
			for (int i = 0; i < 30; i++)
				vCells.Add(Cell(i, (ushort)(i == 10 ? 990 : i < 20 ? 500 : 700)));
			Link(vCells);

			AdcFilterFactory.CreateFilter("GGExplorer.Common." + pFilter, vAdc).ApplyFilter(vCells);

			Assert.Equal(pExpected, vAdc.GetValueFiltered(vCells[pIndex]), 1);
		}

		[Fact]
		public void LinearFilterBorderAveragingKeepsAConstantSeries()
		{
			SensorConfigAdc vAdc = FuelConfig(0, 0, 1000, 100).SensorAdc[0];
			List<TrackingDataCell> vCells = new List<TrackingDataCell>();
			for (int i = 0; i < 30; i++)
				vCells.Add(Cell(i, 500));
			Link(vCells);
			AdcFilterLinear vFilter = (AdcFilterLinear)AdcFilterFactory.CreateFilter("GGExplorer.Common.AdcFilterLinear", vAdc);
			vFilter.BorderPointsForAvg = 3;
			vFilter.BorderPointsToFilter = 2;

			vFilter.ApplyFilter(vCells);

			Assert.All(vCells, c => Assert.Equal(50f, vAdc.GetValueFiltered(c), 1));
		}

		[Fact]
		public void SensorReferenceWithoutClosingBracketStillGivesTheExpressionCode()
		{
			SensorConfigAdc vAdc = FuelConfig(0, 0, 1000, 100).SensorAdc[0];
			vAdc.VirtualSumExpression = "ADC[0";
			MethodInfo vGetCode = typeof(SensorConfigAdc).GetMethod("GetSharpCode", BindingFlags.NonPublic | BindingFlags.Instance);

			System.Threading.Tasks.Task<string> vCode = System.Threading.Tasks.Task.Run(() => (string)vGetCode.Invoke(vAdc, null));

			Assert.True(vCode.Wait(5000));
			Assert.Contains("return (float)(((int)mAdcGet.Invoke(mAdcSensors.GetValue(0), new object[] { pCell })));", vCode.Result);
		}

		private static void Link(List<TrackingDataCell> pCells)
		{
			for (int i = 0; i < pCells.Count; i++)
			{
				pCells[i].Prev = i > 0 ? pCells[i - 1] : null;
				pCells[i].Next = i < pCells.Count - 1 ? pCells[i + 1] : null;
			}
		}

		/// <summary>
		/// One cell a minute: driving east at 40 km/h for ten minutes, fifteen minutes standing
		/// (minutes 10 to 24) while 40 l go into the tank at minutes 12 to 15, then driving on.
		/// </summary>
		internal static List<TrackingDataCell> Track(long pTransportID)
		{
			List<TrackingDataCell> vCells = new List<TrackingDataCell>();
			float vFuel = 51;
			for (int i = 0; i < 40; i++)
			{
				bool vStanding = i >= 10 && i < 25;
				if (!vStanding) vFuel -= 0.1f;
				else if (i >= 12 && i < 16) vFuel += 10;
				TrackingDataCell vCell = Cell(i, (ushort)(vFuel * 10));
				vCell.TransportID = pTransportID;
				vCell.ReceivedTime = vCell.EventTime + 5;
				vCell.Position = new Vector2F(30f + 0.006f * (i < 10 ? i : vStanding ? 10 : i - 14), 50f);
				vCell.Speed = (ushort)(vStanding ? 0 : 40);
				vCell.SatelliteCount = 9;
				vCell.GPSAccuracy = 1;
				vCell.GSMLevel = 20;
				vCell.Flags = ETrackingDataFlags.Operate;
				vCells.Add(vCell);
			}
			Link(vCells);
			return vCells;
		}

		[Fact]
		public void HaltAndRefuellingAreFoundOnATrack()
		{
			TTransportRow vRow = (TTransportRow)NewRow(typeof(TTransportRow), 7100);
			vRow.Settings = FuelConfig(0, 0, 1000, 100).SaveV2();
			vRow.Insert();
			GGTransport.LoadData();
			GGTransport vTransport = GGTransport.GetByID(7100);
			SensorConfigAdc vAdc = vTransport.FuelAdc[0];
			List<TrackingDataCell> vCells = Track(7100);

			List<Halt> vHalts = new List<Halt>();
			for (int i = 0; i < vCells.Count; i++)
			{
				Halt vHalt = vTransport.Config.HaltDetector.CheckForHalt(vCells, i);
				if (vHalt == null) continue;
				vHalts.Add(vHalt);
				i += vHalt.Data.Count - 1;
			}
			Halt vFound = Assert.Single(vHalts);
			List<FuelingSink> vFueling = vAdc.FuelingDetector.Detect(vFound);

			Assert.Same(vCells[10], vFound.StartCell);
			Assert.Same(vCells[24], vFound.EndCell);
			Assert.Equal(TimeSpan.FromMinutes(15), vFound.TimeSpan);
			Assert.False(vFound.IsStop);
			Assert.Same(vFound.ReplacementCell, vCells[25].Prev);
			Assert.Equal(90f, vFound.FuelAtEnd, 1);
			FuelingSink vRefuel = Assert.Single(vFueling);
			Assert.False(vRefuel.IsSink);
			Assert.Equal(39.3f, vRefuel.Value, 1);

			// A drain of about the same size within the hours that follow cancels it out.
			List<FuelingSink> vBoth = new List<FuelingSink> { vRefuel, new FuelingSink(90, 52, vCells[30], vCells[31], vAdc) };
			vAdc.FuelingDetector.CheckCompensation(vBoth);
			Assert.False(vBoth[0].Enabled || vBoth[1].Enabled);
		}

		[Fact]
		public void StabilityCheckReportsGapsAndPowerOnWhileDriving()
		{
			TransportConfig vConfig = FuelConfig(0, 0, 1000, 100);
			List<TrackingDataCell> vCells = Track(0);
			vCells.RemoveRange(30, 5);
			for (int i = 30; i < vCells.Count; i++) vCells[i].EventTime += 1800;
			Link(vCells);
			vCells[5].Flags |= ETrackingDataFlags.PowerOn;
			TTransportRow vTransport = new TTransportRow { ID = 5, CompanyID = 2 };

			List<TStabilityReportRow> vIssues = vConfig.StabilityConfig.Collect(vCells, vTransport, vConfig, ETrackerFace.GGTracker,
				Start.ToLocalTime(), Start.AddMinutes(65).ToLocalTime());

			Assert.Equal(new[] { EStabilityEventType.BreakByPowerOn, EStabilityEventType.PowerOn, EStabilityEventType.OfflineByTime },
				vIssues.ConvertAll(r => r.EventType).ToArray());
			Assert.Equal(vCells[29].DEventTime, vIssues[2].StartDate);
			Assert.Equal(vCells[30].DEventTime, vIssues[2].EndDate);
			Assert.Equal(EStabilityEventType.OfflineByTime, vCells[30].StabilityEventType);
		}

		[Fact]
		public void StabilityCheckReportsASharpTurn()
		{
			TransportConfig vConfig = FuelConfig(0, 0, 1000, 100);
			List<TrackingDataCell> vCells = Track(0);
			for (int i = 0; i < vCells.Count; i++)
				vCells[i].Direction = (ushort)(i < 5 ? 100 : 260);

			List<TStabilityReportRow> vIssues = vConfig.StabilityConfig.Collect(vCells, new TTransportRow { ID = 5, CompanyID = 2 }, vConfig,
				ETrackerFace.GGTracker, Start.ToLocalTime(), Start.AddMinutes(40).ToLocalTime());

			Assert.Equal(EStabilityEventType.BreakByDirection, Assert.Single(vIssues).EventType);
			Assert.Equal(vCells[5].DEventTime, vIssues[0].EndDate);
		}

		public class Item
		{
			public string Code;
			public int Count;
			public decimal Price;
		}

		public class Bill
		{
			public DateTime Date;
			public string DocNumber;
			public bool Paid;
			public List<Item> Items = new List<Item>();
		}

		[Fact]
		public void DbfExportWritesARowForEachItemOfEachBill()
		{
			List<Bill> vBills = new List<Bill>
			{
				new Bill { Date = new DateTime(2024, 3, 1), DocNumber = "O'Neil 1", Paid = true, Items = { new Item { Code = "262", Count = 1, Price = 12.5m }, new Item { Code = "263", Count = 2, Price = 3m } } },
				new Bill { Date = new DateTime(2024, 3, 31, 23, 59, 59), DocNumber = "2", Items = { new Item { Code = "262", Count = 1, Price = 0m } } },
			};
			MethodInfo vGetQuery = typeof(DbfCreator<Bill>).GetMethod("GetQuery", BindingFlags.NonPublic | BindingFlags.Static);

			string vSql = (string)vGetQuery.Invoke(null, new object[] { vBills, "C_03_24.dbf" });

			Assert.Equal("CREATE TABLE 'C_03_24.dbf' (Date DateTime, DocNumber Char(254), Paid Char(5), Code Char(254), Count Numeric(3,0), Price Numeric(15,5));\n" +
				"INSERT INTO 'C_03_24.dbf' VALUES ({03-01-24 00:00:00},'O\u2019Neil 1','True','262',1,12.5);\n " +
				"INSERT INTO 'C_03_24.dbf' VALUES ({03-01-24 00:00:00},'O\u2019Neil 1','True','263',2,3);\n " +
				"INSERT INTO 'C_03_24.dbf' VALUES ({03-31-24 23:59:59},'2','False','262',1,0);\n ", vSql);
			// The columns gathered for one export don't carry over to the next.
			Assert.Equal(vSql, vGetQuery.Invoke(null, new object[] { vBills, "C_03_24.dbf" }));
		}

		[Fact]
		public void DbfExportAfterAFailedOneHasOnlyItsOwnColumns()
		{
			MethodInfo vGetQuery = typeof(DbfCreator<Bill>).GetMethod("GetQuery", BindingFlags.NonPublic | BindingFlags.Static);
			List<Bill> vNoItems = new List<Bill> { new Bill { Date = new DateTime(2024, 3, 1), DocNumber = "1" } };
			List<Bill> vBills = new List<Bill> { new Bill { Date = new DateTime(2024, 3, 1), DocNumber = "2", Items = { new Item { Code = "262", Count = 1, Price = 5m } } } };

			// A bill without items stops the export after its own columns were gathered.
			Assert.IsType<Exception>(Assert.Throws<TargetInvocationException>(() => vGetQuery.Invoke(null, new object[] { vNoItems, "C_03_24.dbf" })).InnerException);

			Assert.StartsWith("CREATE TABLE 'C_03_24.dbf' (Date DateTime, DocNumber Char(254), Paid Char(5), Code Char(254), Count Numeric(3,0), Price Numeric(15,5));\n",
				(string)vGetQuery.Invoke(null, new object[] { vBills, "C_03_24.dbf" }));
		}

		/// <summary>
		/// A month in which no company has an agent gives no bill to export, and no table is made.
		/// </summary>
		[Fact]
		public void DbfExportOfNoBillsMakesNoTable()
		{
			string vPath = Path.Combine(Path.GetTempPath(), "C_03_24.dbf");

			DbfCreator<Bill>.Create(new List<Bill>(), vPath);

			Assert.False(File.Exists(vPath));
		}
	}
}
