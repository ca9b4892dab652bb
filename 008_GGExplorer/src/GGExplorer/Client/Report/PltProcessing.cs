/*
 * Writes tracking cells to a PLT track-point text file. The file has a fixed header, then a point
 * count, then one line per cell that has GPS, converted from Mercator to world coordinates.
 */
using System;
using System.Collections.Generic;
using GGExplorer.Common;
using gartenix.Calc;
using gartenix.Core;
using System.IO;

namespace GGExplorer.Client.Report
{
	class PltProcessing
	{
		public PltProcessing()
		{
		}

		public void SaveToPlt(string pFilePath, List<TrackingDataCell> pList)
		{
			using (StreamWriter vWriter = new StreamWriter(File.Open(pFilePath, FileMode.Create, FileAccess.Write, FileShare.None)))
			{
				vWriter.WriteLine("OziExplorer Track Point File Version 2.1");
				vWriter.WriteLine("WGS 84");
				vWriter.WriteLine("Altitude is in Feet");
				vWriter.WriteLine("Reserved 3");
				// The list must hold at least one cell, because the track name uses the first
				// cell's event time.
				vWriter.WriteLine("0,2,255,Track Log - " + pList[0].DEventTime + ",0,0,2,8421376");
				vWriter.WriteLine(pList.Count);
				for (int i = 0; i < pList.Count; i++)
				{
					TrackingDataCell vCell = pList[i];
					if (vCell.HasGPS)
					{
						Vector2F vCoord = GeoTools.MercatorToWorld(vCell.Position);
						// Replace turns a culture's decimal comma into a point, so "30,123456"
						// becomes "30.123456".
						string vLongitude = vCoord.X.ToString("f6").Replace(',', '.');
						string vLatitude = vCoord.Y.ToString("f6").Replace(',', '.');
						string vTimestamp = vCell.DEventTime.ToOADate().ToString("f7").Replace(',', '.');
						// Altitude is scaled by 3.28 to match the feet unit declared in the
						// header.
						string vAlt = (vCell.Alt*3.28).ToString("f1").Replace(',', '.');
						vWriter.WriteLine("  {0},  {1},0,  {2},{3}, {4}-{5:MMM}-{6:yy}, {7}", vLatitude, vLongitude, vAlt, vTimestamp, vCell.DEventTime.Day, vCell.DEventTime, vCell.DEventTime, vCell.DEventTime.TimeOfDay);
					}
				}
				vWriter.Close();
			}
		}
	}
}
