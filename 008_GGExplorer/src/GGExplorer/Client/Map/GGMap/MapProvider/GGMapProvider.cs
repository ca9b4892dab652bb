/*
 * Reads and writes the binary map format: a 54-byte header, a table of float vertex pairs,
 * variable-size object records, a length-prefixed UTF-8 string table and a length-prefixed
 * tag-blob table. The whole buffer is passed through CXorEncryption with MapKey and guarded by a
 * CRC16 stored in the first four bytes. SaveMap builds the file in memory, writes zero
 * placeholders for offsets and counts known only after the sections exist, then seeks back to
 * patch them, computes the CRC and encrypts. LoadMap reverses this: decrypt, verify the CRC, read
 * the header and bounds-check each section, then read vertices, strings, tags and objects in that
 * order, since object records refer to the first three by index. Files older than version 2 get
 * their vertices converted on load and are rewritten in version 2 form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GGExplorer.Common;
using gartenix.Calc;
using gartenix.Core;
using gartenix.Core.EncryptionProviders;

namespace GGExplorer.Client.Map.GGMap.MapProvider
{
	internal class GGMapProvider : IMapProvider
	{
		//Replace with the real map key
		private static readonly byte[] MapKey = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };

		public event MapProgress OnProgress;

		public void SaveMap(MapDescriptor pMap, string pURL)
		{
			var ms = new MemoryStream();
			var wr = new BinaryWriter(ms);

			var pStr = new List<string>();
			var pTags = new List<object>();

			// Counted up front because the object count sits in the header ahead of the records;
			// it matches the records written below, which walk the same zones and draw levels.
			int totalObjs = 0;
			for (int j = 0; j < pMap.Zones.Length; j++)
			{
				for (int i = 0; i < MapDescriptor.DrawOrderLevelCount; i++)
				{
					MapObject[] arr = pMap.Zones[j].Objects[i];
					if (arr != null)
					{
						totalObjs += arr.Length;
					}
				}
			}
			// Name and description take string indices 0 and 1, which LoadMap reads back from
			// those slots, so labels appended by WriteObject start at index 2.
			pStr.Add(pMap.Name);
			pStr.Add(pMap.Description);

			// 54 is the header size: int CRC, int vertex offset, ushort version, nine more ints
			// and two float scales, 4 + 4 + 2 + 36 + 8 = 54, so vertices start right after it.
			int vertexesOfs = 54;
			// Zero fields here and below are patched once the sections are written; the field
			// order must match the reads in LoadMap.
			wr.Write(0); //CRC
			wr.Write(vertexesOfs);
			wr.Write((ushort)2); //Version
			wr.Write(0); //Strings offset
			// Two reserved fields that LoadMap reads and discards.
			wr.Write(0);
			wr.Write(1);
			wr.Write(0); //Strings count
			wr.Write(0); //Objects offset
			wr.Write(pMap.Vertexes.Length);
			wr.Write(0); //Tags count
			wr.Write(0); //Tags offset
			wr.Write(totalObjs);
			wr.Write(pMap.MinScale);
			wr.Write(pMap.MaxScale);
			// Each vertex takes 8 bytes, the item size LoadMap passes to CheckRange for this
			// section.
			foreach (Vector2F vec in pMap.Vertexes)
			{
				wr.Write(vec.X);
				wr.Write(vec.Y);
			}

			int objsStart = (int)wr.BaseStream.Position;
			foreach (MapZone mapZone in pMap.Zones)
			{
				for (int i = 0; i < MapDescriptor.DrawOrderLevelCount; i++)
				{
					MapObject[] objs = mapZone.Objects[i];
					if ((objs != null) && (objs.Length > 0))
					{
						for (int j = 0; j < objs.Length; j++)
						{
							// Records are written grouped by zone and then draw level; LoadMap
							// reads them back as one flat array and regroups them with FillZones.
							WriteObject(wr, objs[j], pStr, pTags);
						}
					}
				}
			}
			int stringsStart = (int)wr.BaseStream.Position;

			byte[] tmp = null;
			foreach (var str in pStr)
			{
				tmp = Encoding.UTF8.GetBytes(str);
				wr.Write(tmp.Length);
				wr.Write(tmp);
			}
			int tagsStart = (int)wr.BaseStream.Position;
			foreach (object ot in pTags)
			{
				// Entries that are not byte arrays are written as zero-length blobs.
				var blob = ot as byte[] ?? new byte[0];
				wr.Write(blob.Length);
				wr.Write(blob);
			}

			// Offset 10 is the strings-offset field, right after CRC, vertex offset and version.
			wr.Seek(4 + 4 + 2, SeekOrigin.Begin);
			wr.Write(stringsStart);

			// Offset 22 skips the strings offset and both reserved fields; the five writes below
			// fill the fields at 22, 26, 30, 34 and 38 in sequence.
			wr.Seek(4 + 4 + 2 + 4 + 4 + 4, SeekOrigin.Begin);
			wr.Write(pStr.Count);
			wr.Write(objsStart);
			wr.Write(pMap.Vertexes.Length);
			wr.Write(pTags.Count);
			wr.Write(tagsStart);

			// Rewind so the CRC lands at offset 0; the flush makes sure the writer has pushed all
			// data into the stream before its buffer is read.
			wr.Seek(0, SeekOrigin.Begin);
			wr.Flush();

			// GetBuffer returns the backing array, which can be longer than the data, so ms.Length
			// bounds the CRC; it covers bytes 4 onward, leaving out the CRC field itself.
			tmp = ms.GetBuffer();
			int crc16 = CRC.CalcCRC16(tmp, 4, (int)ms.Length - 4);
			wr.Write(crc16);
			wr.Flush();

			tmp = ms.GetBuffer();
			// Encrypts the backing array in place after the CRC was taken on plaintext, so LoadMap
			// must decrypt before checking; WriteTo then writes just ms.Length bytes.
			new CXorEncryption(MapKey).EncryptBlock(tmp, 0, (int)ms.Length);
			using (Stream str = new FileStream(pURL, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				ms.WriteTo(str);
			}
		}

		/// <summary>
		/// Progress runs 0 to 50 while the file is read, then vertices, strings, tags and objects
		/// each add 12 points, reaching 98 before the final 100.
		/// </summary>
		public MapDescriptor LoadMap(string pURL)
		{
			PushProgress(0, 100, "MapLoading");
			MemoryStream ms = null;

			byte[] tmp = null;
			using (
				Stream str = new FileStream(pURL, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				// Capacity equals the file length, so the backing array holds exactly the file's
				// bytes and DecryptBlock below can process the whole array.
				ms = new MemoryStream((int)str.Length);
				int dw = 1048576;
				tmp = new byte[dw];

				// Copies in 1 MiB chunks, reporting position/2 against the length, so this phase
				// reaches at most half.
				while (str.Position < str.Length)
				{
					int read = str.Read(tmp, 0, dw);
					ms.Write(tmp, 0, read);
					PushProgress((int)(str.Position / 2), (int)str.Length, "MapLoading");
				}
				str.Close();
			}
			PushProgress(50, 100, "MapLoading");

			ms.Position = 0;
			tmp = ms.GetBuffer();
			new CXorEncryption(MapKey).DecryptBlock(tmp);
			int crc16 = CRC.CalcCRC16(tmp, 4, (int)ms.Length - 4);
			var rd = new BinaryReader(ms);
			if (rd.ReadInt32() != crc16)
			{
				throw (new Exception("MapCorrupted"));
			}
			var map = new MapDescriptor();
			// Fields are read in the order SaveMap wrote them, ending at offset 54.
			int vertexesOfs = rd.ReadInt32();
			map.Version = rd.ReadUInt16();
			int stringsOfs = rd.ReadInt32();

			//Skip reserved fields
			rd.ReadInt32();
			rd.ReadInt32();
			int stringsSize = rd.ReadInt32();
			int objectsOfs = rd.ReadInt32();
			int vertexesSize = rd.ReadInt32();
			int tagsSize = rd.ReadInt32();
			int tagsOfs = rd.ReadInt32();
			int mapObjectsCount = rd.ReadInt32();
			map.MinScale = rd.ReadSingle();
			map.MaxScale = rd.ReadSingle();
			// Item sizes are minimums: 8 per vertex, 4 per string or tag for the length prefix, 14
			// per object for the fixed record header, so counts that cannot fit the file are
			// rejected before arrays are sized from them.
			CheckRange(vertexesOfs, vertexesSize, 8, ms.Length);
			CheckRange(stringsOfs, stringsSize, 4, ms.Length);
			CheckRange(tagsOfs, tagsSize, 4, ms.Length);
			CheckRange(objectsOfs, mapObjectsCount, 14, ms.Length);
			// Slots 0 and 1 must exist for the name and description.
			if (stringsSize < 2)
			{
				throw (new Exception("MapCorrupted"));
			}
			map.MinScale = 24.8f;
			if (pURL.Contains("Україна.ggmap"))
			{
				map.MaxScale = 367000;
			}
			else
			{
				map.MaxScale = 367000;
			}

			int added = 50;
			int add = 12;

			ms.Seek(vertexesOfs, SeekOrigin.Begin);
			rd = new BinaryReader(ms);
			map.Vertexes = new Vector2F[vertexesSize];
			// Before version 2 the stored coordinates are passed through GeoTools.WorldToMercator;
			// version 2 files hold the converted values as written by SaveMap.
			if (map.Version< 2)
			{
				for (int i = 0; i < vertexesSize; i++)
				{
					var vec = new Vector2F(rd.ReadSingle(), rd.ReadSingle());
					map.Vertexes[i] = GeoTools.WorldToMercator(vec);

					if(i% 1000 ==0)
						PushProgress(added + (int) (add*((double) i/ vertexesSize)),
						             100,
						             "MapProcessing");
				}
			}
			else
			{
				for (int i = 0; i < vertexesSize; i++)
				{
					var vec = new Vector2F(rd.ReadSingle(), rd.ReadSingle());
					map.Vertexes[i] = vec;

					if (i % 1000 == 0)
						PushProgress(added + (int)(add * ((double)i / vertexesSize)),
									 100,
									 "MapProcessing");
				}
			}
			added += add;
			PushProgress(added, 100, "MapProcessing");
			ms.Seek(stringsOfs, SeekOrigin.Begin);
			rd = new BinaryReader(ms);
			var strings = new string[stringsSize];
			// tmp still refers to the stream's backing array from the decrypt step; replacing it
			// keeps the reads below from writing into the data being read.
			tmp = new byte[0];
			for (int i = 0; i < stringsSize; i++)
			{
				int len = rd.ReadInt32();
				// Rejects negative lengths and lengths running past the end of the data.
				CheckRange(ms.Position, len, 1, ms.Length);
				if (tmp.Length < len)
				{
					tmp = new byte[len];
				}
				rd.Read(tmp, 0, len);
				strings[i] = Encoding.UTF8.GetString(tmp, 0, len);

				if (i % 100 == 0)
					PushProgress(added + (int)(add * ((double)i / stringsSize)), 100, "MapProcessing");
			}
			added += add;
			PushProgress(added, 100, "MapProcessing");
			map.Name = strings[0];
			map.Description = strings[1];

			ms.Seek(tagsOfs, SeekOrigin.Begin);
			rd = new BinaryReader(ms);
			var tags = new object[tagsSize];
			for (int i = 0; i < tagsSize; i++)
			{
				int len = rd.ReadInt32();
				CheckRange(ms.Position, len, 1, ms.Length);
				if (tmp.Length < len)
				{
					tmp = new byte[len];
				}
				rd.Read(tmp, 0, len);
				// Copied out because tmp is reused for the next entry.
				var blob = new byte[len];
				Buffer.BlockCopy(tmp, 0, blob, 0, len);
				tags[i] = blob;

				if (i % 100 == 0)
					PushProgress(added + (int)(add * ((double)i / tagsSize)), 100, "MapProcessing");
			}
			added += add;
			PushProgress(added, 100, "MapProcessing");
			ms.Seek(objectsOfs, SeekOrigin.Begin);
			rd = new BinaryReader(ms);
			var mapObjects = new MapObject[mapObjectsCount];
			for (int i = 0; i < mapObjectsCount; i++)
			{
				mapObjects[i] = LoadMapObject(rd, tags, strings, map.Vertexes);
				if (i % 1000 == 0)
					PushProgress(added + (int)(add * ((double)i / mapObjectsCount)), 100, "MapProcessing");
			}
			added += add;
			PushProgress(added, 100, "MapProcessing");
			// FillZones distributes the flat object array into the map's zones.
			map.FillZones(mapObjects);
			PushProgress(100, 100, "MapProcessing");
			// SaveMap always writes version 2, so an older file is upgraded on disk at its first
			// load and later loads skip the conversion.
			if (map.Version != 2)
				SaveMap(map, pURL);
			return (map);
		}

		/// <summary>
		/// Record layout: int total size, ushort type, int label index or -1, int tag index (always
		/// -1 here), then figures; e.g. one triangle gives 14 + 1 + 2 + 12 = 29 bytes.
		/// </summary>
		private void WriteObject(BinaryWriter wr,
								 MapObject obj,
								 List<string> pStr,
								 List<object> pTags)
		{
			int ofs = (int)wr.BaseStream.Position;

			wr.Write(0);
			wr.Write((ushort)obj.ObjectType);
			if (!String.IsNullOrEmpty(obj.Label))
			{
				wr.Write(pStr.Count);
				pStr.Add(obj.Label);
			}
			else
			{
				wr.Write((int)-1);
			}
			wr.Write((int)-1);

			if ((obj.Points != null) && (obj.Points.Length > 0))
			{
				SaveVertexArray(wr, obj.Points, EFigureType.Points);
			}
			if ((obj.Lines != null) && (obj.Lines.Length > 0))
			{
				SaveVertexArray(wr, obj.Lines, EFigureType.Lines);
			}
			if ((obj.Triangles != null) && (obj.Triangles.Length > 0))
			{
				SaveVertexArray(wr, obj.Triangles, EFigureType.Triangles);
			}
			if ((obj.Quads != null) && (obj.Quads.Length > 0))
			{
				SaveVertexArray(wr, obj.Quads, EFigureType.Quads);
			}
			int ofs2 = (int)wr.BaseStream.Position;
			// Patches the size placeholder, then returns to the end so the next record follows
			// this one.
			wr.Seek(ofs, SeekOrigin.Begin);
			wr.Write(ofs2 - ofs);
			wr.Seek(ofs2, SeekOrigin.Begin);
		}

		/// <summary>
		/// Figure layout: byte figure type, ushort index count, then that many int indices; the
		/// count is stored as a ushort, hence the 65535 limit.
		/// </summary>
		private void SaveVertexArray(BinaryWriter wr,
									 int[] pVertexes,
									 EFigureType pFigureType)
		{
			if (pVertexes.Length > ushort.MaxValue)
			{
				throw (new Exception("MapFigureTooLarge"));
			}
			wr.Write((byte)pFigureType);
			wr.Write((ushort)pVertexes.Length);
			foreach (int ind in pVertexes)
			{
				wr.Write(ind);
			}
		}

		/// <summary>
		/// Reads one record from the current position; the figure loop stops once the bytes
		/// consumed reach the stored size.
		/// </summary>
		private MapObject LoadMapObject(BinaryReader rd,
										object[] tags,
										string[] strs,
										Vector2F[] pVertexes)
		{
			var obj = new MapObject();
			// Inverted bounds so the first vertex read sets all four.
			obj.Bottom = float.MaxValue;
			obj.Left = float.MaxValue;
			obj.ObjectType = EMapObjectType.Invalid;
			obj.Right = float.MinValue;
			obj.Top = float.MinValue;

			int size = rd.ReadInt32();
			obj.ObjectType = (EMapObjectType)rd.ReadUInt16();

			int ind = rd.ReadInt32();
			// Indices past the string table are corrupt; any negative index leaves the label
			// unset.
			if (ind >= strs.Length)
			{
				throw (new Exception("MapCorrupted"));
			}
			if (ind >= 0)
			{
				obj.Label = strs[ind];
			}

			// Advances past the tag-index field; its value is not applied to the object.
			ind = rd.ReadInt32();

			// Starts after the 14-byte header; each figure adds 3 + 4 per index, e.g. size 29 with
			// one triangle gives 14 + 15 = 29 and ends the loop.
			int curs = 14;
			while (curs < size)
			{
				var figureType = (EFigureType)rd.ReadByte();
				var vertexesCount = (int)rd.ReadUInt16();
				int rd7Count = 3;
				var vertexes = new int[vertexesCount];
				for (int i = 0; i < vertexesCount; i++)
				{
					vertexes[i] = rd.ReadInt32();
					if (vertexes[i] < 0 || vertexes[i] >= pVertexes.Length)
					{
						throw (new Exception("MapCorrupted"));
					}
					rd7Count += 4;
					Vector2F vert = pVertexes[vertexes[i]];
					if (vert.X < obj.Left)
					{
						obj.Left = vert.X;
					}
					if (vert.X > obj.Right)
					{
						obj.Right = vert.X;
					}
					if (vert.Y < obj.Bottom)
					{
						obj.Bottom = vert.Y;
					}
					if (vert.Y > obj.Top)
					{
						obj.Top = vert.Y;
					}
				}
				// Unrecognised figure types are consumed but discarded; a second figure of the
				// same type replaces the first.
				switch (figureType)
				{
					case EFigureType.Points:
						obj.Points = vertexes;
						break;
					case EFigureType.Lines:
						obj.Lines = vertexes;
						break;
					case EFigureType.Quads:
						obj.Quads = vertexes;
						break;
					case EFigureType.Triangles:
						obj.Triangles = vertexes;
						break;
				}
				curs += rd7Count;
			}

			return obj;
		}

		/// <summary>
		/// Long arithmetic keeps count times size from overflowing; e.g. offset 54 with 10 vertices
		/// of 8 bytes in a 100-byte file needs 80 bytes while 46 remain, so it throws.
		/// </summary>
		private static void CheckRange(long pOffset, long pCount, long pItemSize, long pLength)
		{
			if (pOffset < 0 || pCount < 0 || pOffset > pLength || pCount * pItemSize > pLength - pOffset)
			{
				throw (new Exception("MapCorrupted"));
			}
		}

		private void PushProgress(int pCurrent, int pTotal, string pState)
		{
			if (OnProgress != null)
			{
				OnProgress(null, pCurrent, pTotal, pState);
			}
		}
	}
}
