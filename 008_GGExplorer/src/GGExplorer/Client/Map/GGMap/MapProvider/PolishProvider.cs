/*
 * Converts a Polish-style text map into a MapDescriptor: section headers such as [POLYLINE],
 * [POLYGON] and [POI] set the kind of the objects that follow, and each Type= line starts an
 * object whose Label and Data lines are consumed until a line without '='. Data coordinates are
 * read as (latitude,longitude) pairs, projected with GeoTools.WorldToMercator, turned into point,
 * line-segment or triangle index lists and deduplicated into one shared vertex table. The reader,
 * current section kind, vertex table and object list live in fields that LoadMap resets and every
 * helper reads or updates, so an instance can serve only one load at a time. SaveMap writes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GGExplorer.Common;
using gartenix.Calc;
using gartenix.Calc.Geometry2;
using gartenix.Core;

namespace GGExplorer.Client.Map.GGMap.MapProvider
{
	internal class PolishProvider : IMapProvider
	{
		public event MapProgress OnProgress;
		/// <summary>
		/// Objects in parse order, handed to FillZones at the end.
		/// </summary>
		private readonly List<MapObject> mObjects = new List<MapObject>();

		/// <summary>
		/// Makes the reader rebuild happen only once; after the rewind the same CodePage line is
		/// read again and must be ignored.
		/// </summary>
		private bool mCodePageSet;
		private MapDescriptor mMap;
		/// <summary>
		/// Counts every parsed coordinate, while mTotalVertexes counts every AddVertex call
		/// including duplicates and mVertexes.Count counts unique vertices.
		/// </summary>
		private int mPolishVertexes;
		/// <summary>
		/// Set by HandleBlock; read by ReadObject to build the type key and by ObjectPostProcess to
		/// choose the geometry.
		/// </summary>
		private EPolyType mPolyType;
		private StreamReader mReader;
		private int mTotalVertexes;
		/// <summary>
		/// Keyed by the raw bits of a vertex's X and Y; each value holds the vertex and its index.
		/// </summary>
		private readonly Dictionary<long, VertexIndex> mVertexes = new
			Dictionary<long, VertexIndex>();


		public MapDescriptor LoadMap(string pURL)
		{
			// The reset below matters because the vertex table and object list would otherwise
			// carry over from a previous load.
			mMap = new MapDescriptor();
			PushProgress(0, 100, "Init");

			mVertexes.Clear();
			mObjects.Clear();
			mTotalVertexes = 0;
			mPolishVertexes = 0;
			mCodePageSet = false;
			using (Stream str = new FileStream(pURL, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				// Kept in a field because HandleKeyValue may replace it and ReadObject reads
				// further lines from it; the loop below picks up the current reader each pass.
				mReader = new StreamReader(str);
				while (!mReader.EndOfStream)
				{
					string line = mReader.ReadLine();
					if (line.StartsWith("["))
					{
						HandleBlock(line);
					}
					else
					{
						HandleKeyValue(line);
					}
					// Reports position/2 + length/2 against the length, so this phase spans the
					// upper half; e.g. 400 of 1000 bytes reports 700/1000.
					PushProgress((int)((mReader.BaseStream.Position / 2) + (mReader.BaseStream.Length / 2)),
								 (int)mReader.BaseStream.Length,
								 "MapProcessing");
				}
				str.Close();
			}
			PushProgress(99, 100, "MapProcessing");


			mMap.Description = "Converted by PolishProvider";
			mMap.Version = 1;
			// AddVertex numbers vertices 0 to Count-1 with no gaps, so each lands in its own slot
			// of an array sized to the count.
			mMap.Vertexes = new Vector2F[mVertexes.Count];
			foreach (var vi in mVertexes.Values)
			{
				mMap.Vertexes[vi.Number] = vi.Vector;
			}

			mMap.FillZones(mObjects.ToArray());
			PushProgress(100, 100, "MapProcessing");
			System.GC.Collect();
			mMap.MinScale = 1;
			mMap.MaxScale = 10000000;
			return mMap;
		}

		public void SaveMap(MapDescriptor pMap, string pURL)
		{
		}

		private void HandleKeyValue(string str)
		{
			// Lines without '=' and values that contain '=' split into other than two parts and
			// are ignored.
			string[] split = str.Split('=');
			if (split.Length != 2)
			{
				return;
			}
			switch (split[0])
			{
				case "CodePage":
					if (!mCodePageSet)
					{
						mCodePageSet = true;
						// Rewinds and rereads the whole file with the given code page; lines
						// already seen are processed again under the new encoding.
						mReader.BaseStream.Position = 0;
						mReader = new StreamReader(
							mReader.BaseStream, Encoding.GetEncoding(CConvert.GetInt(split[1])), false, 1);
					}
					break;

				case "Type":
					// The type is parsed as hexadecimal; ReadObject then consumes the object's
					// remaining lines itself.
					ReadObject(Convert.ToInt32(split[1], 16));

					break;

				case "Name":
					mMap.Name = split[1];
					break;
			}
		}

		private void ReadObject(int pType)
		{
			// The section kind goes above bit 16 so equal Type numbers in different sections hit
			// different cases; e.g. with a kind value of 2, Type=0x2 becomes 0x20002.
			pType = ((int)mPolyType) << 16 | pType;
			MapObject obj = GetObjectByPolishType(pType);
			// The skipped object's remaining lines return to the main loop, where HandleKeyValue
			// ignores Label and Data keys.
			if (obj.ObjectType == EMapObjectType.Invalid)
			{
				//Skip polishtypes that we cannot handle
				return;
			}
			// Seeded non-empty so the loop runs; in practice it ends at the first line without
			// '=', such as a blank line or a closing tag.
			string str = "fake";
			bool firstObj = false;

			while (String.IsNullOrEmpty(str) == false)
			{
				str = mReader.ReadLine();
				string[] split = str.Split('=');
				if (split.Length < 2)
				{
					break;
				}
				string st0 = split[0];
				if (st0 == "Label")
				{
					obj.Label = split[1];
				}
				// Each Data line becomes its own object: the first fills obj, later ones get a
				// fresh object with the label seen so far and the same type, so their bounds start
				// over.
				if (split[0].StartsWith("Data"))
				{
					if (!firstObj)
					{
						ReadObjectPoints(split[1], ref obj);
						mObjects.Add(obj);
						firstObj = true;
					}
					else
					{
						MapObject mObj = GetObjectByPolishType(pType);
						mObj.Label = obj.Label;
						mObj.ObjectType = obj.ObjectType;
						if (ReadObjectPoints(split[1], ref mObj))
						{
							mObjects.Add(mObj);
						}
					}
					if ((mObjects.Count%1000) == 0)
					{
						Console.WriteLine("Objects: {0}", mObjects.Count);
					}
				}
			}
		}

		private bool ReadObjectPoints(string pPoints, ref MapObject pObj)
		{
			// E.g. "(50.45,30.52),(50.46,30.53)" becomes two pieces; "(50.45,30.52)" splits into
			// "(50.45" and "30.52)", which lose the parenthesis to give Y = 50.45 and X = 30.52
			// before projection.
			pPoints = pPoints.Replace("),(", ");(");

			string[] strs = pPoints.Split(';');
			var points = new Vector2F[strs.Length];
			int ind = 0;
			foreach (string s in strs)
			{
				string[] vector = s.Split(',');
				var vec = new Vector2F(CConvert.GetFloat(vector[1].Substring(0, vector[1].Length - 1)),
									   CConvert.GetFloat(vector[0].Substring(1, vector[0].Length - 1)));

				//Convert LatLng to world coordinates
				vec = GeoTools.WorldToMercator(vec);
				points[ind++] = vec;
				// Bounds grow in projected coordinates from the inverted starting values set by
				// GetObjectByPolishType.
				if (vec.X < pObj.Left)
				{
					pObj.Left = vec.X;
				}
				if (vec.X > pObj.Right)
				{
					pObj.Right = vec.X;
				}

				if (vec.Y < pObj.Bottom)
				{
					pObj.Bottom = vec.Y;
				}
				if (vec.Y > pObj.Top)
				{
					pObj.Top = vec.Y;
				}
				mPolishVertexes++;
			}
			pObj.Width = pObj.Right - pObj.Left;
			pObj.Height = pObj.Top - pObj.Bottom;
			return ObjectPostProcess(ref pObj, points);
		}

		private bool ObjectPostProcess(ref MapObject pObj, Vector2F[] pVertexes)
		{
			switch (mPolyType)
			{
				// A point needs exactly one coordinate; other counts reject the object.
				case EPolyType.Point:
					if (pVertexes.Length != 1)
					{
						return false;
					}
					pObj.Points = new int[1];
					pObj.Points[0] = AddVertex(pVertexes[0]);
					break;

				case EPolyType.Polyline:
					if (pVertexes.Length < 2)
					{
						return false;
					}
					// Each consecutive pair becomes a segment, n points giving 2n-2 indices; e.g.
					// points a, b, c give a, b, b, c.
					pObj.Lines = new int[pVertexes.Length * 2 - 2];
					int ind = 0;
					for (int i = 0; i < pVertexes.Length - 1; i++)
					{
						pObj.Lines[ind++] = AddVertex(pVertexes[i]);
						pObj.Lines[ind++] = AddVertex(pVertexes[i + 1]);
					}
					break;

				case EPolyType.Polygon:
					// Fewer than three points are rejected, three form one triangle directly, more
					// go through triangulation; kinds not handled here leave the geometry empty
					// and still return true.
					switch (pVertexes.Length)
					{
						case 0:
						case 1:
						case 2:
							return (false);

						case 3:
							pObj.Triangles = new int[3];
							pObj.Triangles[0] = AddVertex(pVertexes[0]);
							pObj.Triangles[1] = AddVertex(pVertexes[1]);
							pObj.Triangles[2] = AddVertex(pVertexes[2]);
							break;

						default:
							TriangulateObject(ref pObj, pVertexes);
							break;
					}
					break;
			}
			return true;
		}

		/// <summary>
		/// Collects Polygon2F's plain triangles first, then expands its triangle fans and appends
		/// them into one triangle list.
		/// </summary>
		private void TriangulateObject(ref MapObject pObj,
									   Vector2F[] pVertexes)
		{
			var polygon = new Polygon2F();
			foreach (Vector2F v in pVertexes)
			{
				polygon.Add(v);
			}

			if (polygon.Triangulated.Triangles.Count > 0)
			{
				pObj.Triangles = new int[polygon.Triangulated.Triangles.Count*3];
				for (int i = 0; i < polygon.Triangulated.Triangles.Count; i++)
				{
					pObj.Triangles[i*3] = AddVertex(polygon.Triangulated.Triangles[i].A);
					pObj.Triangles[i*3 + 1] = AddVertex(polygon.Triangulated.Triangles[i].B);
					pObj.Triangles[i*3 + 2] = AddVertex(polygon.Triangulated.Triangles[i].C);
				}
			}
			if (polygon.Triangulated.TriangleFans.Count > 0)
			{
				var indList = new List<int>();
				if (pObj.Triangles != null)
				{
					indList.AddRange(pObj.Triangles);
				}
				for (int i = 0; i < polygon.Triangulated.TriangleFans.Count; i++)
				{
					indList.Add(AddVertex(polygon.Triangulated.TriangleFans[i].Base.A));
					indList.Add(AddVertex(polygon.Triangulated.TriangleFans[i].Base.B));
					indList.Add(AddVertex(polygon.Triangulated.TriangleFans[i].Base.C));
					// Fans are expanded around the base's first vertex; e.g. base A, B, C with
					// points D, E gives triangles A B C, A C D, A D E.
					int f = indList[indList.Count - 3];
					int s = indList[indList.Count - 1];
					for (int j = 0; j < polygon.Triangulated.TriangleFans[i].Points.Count; j++)
					{
						indList.Add(f);
						indList.Add(s);
						indList.Add(AddVertex(polygon.Triangulated.TriangleFans[i].Points[j]));
						s = indList[indList.Count - 1];
					}
				}
				pObj.Triangles = indList.ToArray();
			}
		}

		/// <summary>
		/// Only identical bit patterns share an index, since both floats' bytes are packed into one
		/// long key; a new vertex takes the current count as its number.
		/// </summary>
		private int AddVertex(Vector2F v)
		{
			mTotalVertexes++;
			var bytes = new byte[8];
			Buffer.BlockCopy(BitConverter.GetBytes(v.X), 0, bytes, 0, 4);
			Buffer.BlockCopy(BitConverter.GetBytes(v.Y), 0, bytes, 4, 4);
			var key = BitConverter.ToInt64(bytes, 0);

			VertexIndex ind;
			if (mVertexes.TryGetValue(key, out ind))
			{
				return ind.Number;
			}
			ind= new VertexIndex();
			ind.Number = mVertexes.Count;
			ind.Vector = v;
			mVertexes[key] = ind;
			return ind.Number;
		}

		/// <summary>
		/// Starts bounds inverted so the first coordinate sets all four; unlisted keys, and 0x3004B
		/// explicitly, give Invalid, which ReadObject skips.
		/// </summary>
		private MapObject GetObjectByPolishType(int pType)
		{
			var obj = new MapObject();
			obj.Bottom = float.MaxValue;
			obj.Left = float.MaxValue;
			obj.ObjectType = EMapObjectType.Invalid;
			obj.Right = float.MinValue;
			obj.Top = float.MinValue;
			switch (pType)
			{
				//point

				//City
				case 0x10100: //City Center
					obj.ObjectType = EMapObjectType.UrbanCapitalDot;
					break;

				case 0x10500:
				case 0x10600:
				case 0x10700: //City
					obj.ObjectType = EMapObjectType.UrbanStateDot;
					break;

				case 0x10800:
				case 0x10900:
				case 0x10A00: //City
					obj.ObjectType = EMapObjectType.UrbanRegionDot;
					break;

				case 0x10B00:
				case 0x10C00:
				case 0x10D00: //City
					obj.ObjectType = EMapObjectType.UrbanTownDot;
					break;

				case 0x10E00:
				case 0x10F00:
				case 0x11000:
				case 0x11100: //City
					obj.ObjectType = EMapObjectType.UrbanVillageDot;
					break;

				//polyline
				//Roads
				case 0x20000: //Road unpaved
					obj.ObjectType = EMapObjectType.RoadUnpaved;
					break;

				case 0x20001: //State
					obj.ObjectType = EMapObjectType.RoadState;
					break;

				case 0x20002: //Main road
					obj.ObjectType = EMapObjectType.RoadProvince;
					break;

				case 0x20003: //Regional Road
					obj.ObjectType = EMapObjectType.RoadRegion;
					break;

				case 0x20004: //Town arterial
					obj.ObjectType = EMapObjectType.RoadTownArterial;
					break;

				case 0x20005: //Large road
					obj.ObjectType = EMapObjectType.RoadStreetBig;
					break;

				case 0x20006: //Small road
					obj.ObjectType = EMapObjectType.RoadStreetSmall;
					break;

				case 0x20008: //Lane
					obj.ObjectType = EMapObjectType.RoadAlleyWay;
					break;

				case 0x2000B: //Street
					obj.ObjectType = EMapObjectType.RoadStreetMain;
					break;

				//Railroads
				case 0x20014: //Train
					obj.ObjectType = EMapObjectType.RailwayTrain;
					break;

				//Streams
				case 0x20018: //Stream
					obj.ObjectType = EMapObjectType.WaterStream;
					break;

				//Borders
				case 0x2001C: //Regional border
					obj.ObjectType = EMapObjectType.BorderRegion;
					break;

				case 0x2001D: //Country border
					obj.ObjectType = EMapObjectType.BorderProvince;
					break;

				case 0x2001E: //State border
					obj.ObjectType = EMapObjectType.BorderState;
					break;

				case 0x2001F: //Urban river
					obj.ObjectType = EMapObjectType.WaterStream;
					break;

				case 0x20025: //International road
					obj.ObjectType = EMapObjectType.RoadInternational;
					break;

				case 0x20044: //Urban Lake
					obj.ObjectType = EMapObjectType.WaterTown;
					break;

				case 0x20045: //Border
					obj.ObjectType = EMapObjectType.BorderCity;
					break;

				//polygon
				//Urban
				case 0x30001: //Big City
					obj.ObjectType = EMapObjectType.UrbanState;
					break;

				case 0x30002: //Medium City
					obj.ObjectType = EMapObjectType.UrbanRegion;
					break;

				case 0x30003: //Small City
					obj.ObjectType = EMapObjectType.UrbanVillage;
					break;

				case 0x30004:
					obj.ObjectType = EMapObjectType.UrbanTown;
					break;

				case 0x3000C: //Factory
					obj.ObjectType = EMapObjectType.IndustrialArea;
					break;

				case 0x30013: //Building
					obj.ObjectType = EMapObjectType.BuildingHouse;
					break;

				case 0x30014: //Park City
					obj.ObjectType = EMapObjectType.NatureCityPark;
					break;

				case 0x30017:
					obj.ObjectType = EMapObjectType.NaturePark;
					break;

				case 0x30032:
					obj.ObjectType = EMapObjectType.WaterSea;
					break;

				case 0x3003C: //Lake
					obj.ObjectType = EMapObjectType.WaterLake;
					break;

				//Nature Objects
				case 0x30045:
					obj.ObjectType = EMapObjectType.WaterTownBig;
					break;

				case 0x30047:
					obj.ObjectType = EMapObjectType.WaterRiverLarge;
					break;

				case 0x30028: //River
				case 0x30029: //River
				case 0x3003D: //River
				case 0x3003F: //River
				case 0x30040: //River
				case 0x30041: //River
				case 0x30046: //River
				case 0x30048: //River
				case 0x30049: //River
					obj.ObjectType = EMapObjectType.WaterRiverMedium;
					break;

				case 0x3004B:
					obj.ObjectType = EMapObjectType.Invalid;
					break;

				case 0x3004F:
					obj.ObjectType = EMapObjectType.NatureScrub;
					break;

				case 0x30050:
					obj.ObjectType = EMapObjectType.NatureWood;
					break;

				case 0x30077:
					obj.ObjectType = EMapObjectType.CityQuarterArea;
					break;

				default:
					obj.ObjectType = EMapObjectType.Invalid;
					break;
			}
			return obj;
		}

		private void HandleBlock(string str)
		{
			switch (str)
			{
				case "[POLYLINE]":
					mPolyType = EPolyType.Polyline;
					break;

				case "[POLYGON]":
					mPolyType = EPolyType.Polygon;
					break;

				case "[POI]":
				case "[POINT]":
					mPolyType = EPolyType.Point;
					break;

				// Any other bracketed line, including section end tags, sets None.
				default:
					mPolyType = EPolyType.None;
					break;
			}
		}

		/// <summary>
		/// Raises OnProgress with a null sender only when a handler is attached.
		/// </summary>
		private void PushProgress(int pNow, int pTotal, string pState)
		{
			if (OnProgress != null)
			{
				OnProgress(null, pNow, pTotal, pState);
			}
		}
	}
}
