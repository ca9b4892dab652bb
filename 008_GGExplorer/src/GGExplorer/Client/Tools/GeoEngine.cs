/*
 * Keeps a list of named polygon regions and answers which of them contains a given point. The list
 * is filled from either a text MP map file or a binary file, and SaveBin writes the same record
 * layout that LoadBin reads back. Both loaders clear Regions first, so the list holds only the
 * most recently loaded file. GetObjectByPoint scans in list order, so when polygons overlap, the
 * order the loader produced decides which region wins.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using gartenix.Calc.Geometry2;
using gartenix.Calc;
using gartenix.Core;

namespace GGExplorer.Client.Tools
{
    class GeoEngine
    {
        public readonly List<GeoObject> Regions = new List<GeoObject>();
        /// <summary>
        /// When true, a point that falls in no region yields the last region in the list instead of
        /// an empty GeoObject.
        /// </summary>
        public bool ReturnLastGOOnFalseIntersect = false;

        #region -- Construct and destruct ---------------------------------------
        public GeoEngine()
        {
            
        }
        #endregion

        /// <summary>
        /// Завантаження полігонів регіонів із файлу карти MP
        /// </summary>
        /// <param name="pFileName"></param>
        public void LoadMP(String pFileName)
        {
            //очищаємо колекцію
            if (Regions.Count > 0) Regions.Clear();
            //на початку копіюємо файл у пам'ять, щоб уникнути проблем зі спільним доступом
            MemoryStream Source = null;
            using (FileStream fs = new FileStream(pFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Capacity is preset to the file length so the memory stream does not regrow while
                // the file is copied in 1048576-byte (1 MiB) chunks.
                Source = new MemoryStream((Int32)fs.Length);
                Int32 Buffer_size = 1048576;
                Byte[] buf = new Byte[Buffer_size];
                Int32 read;
                while (fs.Position < fs.Length)
                {
                    read = fs.Read(buf, 0, Buffer_size);
                    Source.Write(buf, 0, read);
                }
                fs.Close();
            }

            // Writing left the position at the end, so it must be rewound or the reader would see
            // an empty stream.
            Source.Position = 0;
            Int32 c1251 = 1251;
            StreamReader sr = new StreamReader(Source, Encoding.GetEncoding(c1251));

            while (!sr.EndOfStream)
            {
                String s = sr.ReadLine();
                // Short-circuit evaluation means the Type line is read and consumed only when the
                // current line is [POLYGON]. A record is accepted only if the next line begins
                // with Type=0x and the one after is a Label line; otherwise scanning resumes from
                // the following line.
                if (s.StartsWith("[") && s.StartsWith("[POLYGON]") && sr.ReadLine().StartsWith("Type=0x"))
                {
                    String[] ls = sr.ReadLine().Split('=');
                    // A label containing '=' splits into more than two parts, and the whole
                    // polygon is skipped.
                    if (ls.Length == 2 && ls[0] == "Label")
                    {
                        GeoObject go = new GeoObject();
                        go.Polygon = new Polygon2F();
                        go.Name = ls[1];
                        s = sr.ReadLine();
                        if (s.StartsWith("Data"))
                        {
                            StringBuilder rez = new StringBuilder();
                            rez.Append(s.Split('=')[1]);
                            // Gathers the coordinate text up to the [END] line: the value after
                            // '=' of each Data line, and any other line as it stands.
                            while (true)
                            {
                                String DS = sr.ReadLine();
                                if (DS.StartsWith("[END]")) break;
                                else if (DS.StartsWith("Data"))
                                {
                                    rez.Append(DS.Split('=')[1]);
                                }
                                else
                                {
                                    rez.Append(DS);
                                }
                            }
                            s = rez.ToString();
                            // Commas also separate the two numbers of a pair, so "),(" is turned
                            // into ");(" to let a split on ';' give one "(a,b)" piece per vertex.
                            String[] pnts = s.Replace("),(", ");(").Split(';');
                            foreach (String xz in pnts)
                            {
                                String[] pnt = xz.Split(',');
                                // The second number becomes X and the first becomes Y. For
                                // "(2.5,7.0)" the split gives "(2.5" and "7.0)"; dropping the last
                                // character of the second gives X = 7.0, and dropping the first
                                // character of the first gives Y = 2.5.
                                Vector2F v2 = new Vector2F(CConvert.GetFloat(pnt[1].Substring(0, pnt[1].Length - 1)),
                                CConvert.GetFloat(pnt[0].Substring(1, pnt[0].Length - 1)));
                                go.Polygon.Add(v2);
                            }
                            Regions.Add(go);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Завантажує геометричні об'єкти з бінарного файлу
        /// </summary>
        public void LoadBin()
        {
            LoadBin(GGExplorerMain.GGExplorerPath + @"/map/regions.bin");
        }

        /// <summary>
        /// Завантажує геометричні об'єкти з бінарного файлу
        /// </summary>
        public void LoadBin(String pFileName)
        {
            if (Regions.Count > 0) Regions.Clear();
            // If the file does not exist, the list stays empty after the clear above.
            if (File.Exists(pFileName))
            {
                using (FileStream fs = File.Open(pFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    BinaryReader br = new BinaryReader(fs);
                    // Each record is a length-prefixed name, an Int32 vertex count, that many X,Y
                    // Single pairs and then four Single bounds. Reading stops once no further
                    // character can be peeked.
                    while (br.PeekChar() != -1)
                    {
                        GeoObject go = new GeoObject();
                        go.Name = br.ReadString();                       
                        Int32 cnt = br.ReadInt32();
                        go.Polygon = new Polygon2F();
                        for (int i = 0; i < cnt; i++)
                        {
                            Single px = br.ReadSingle();
                            Single py = br.ReadSingle();
                            Vector2F v2 = new Vector2F(px, py);
                            go.Polygon.Add(v2);
                        }
                        // These four bounds have to be read so the stream moves to the start of
                        // the next record.
                        Single L = br.ReadSingle();
                        Single R = br.ReadSingle();
                        Single T = br.ReadSingle();
                        Single B = br.ReadSingle();
                        Regions.Add(go);
                    }
                }
            }
        }

        /// <summary>
        /// Зберігає геометричні об'єкти у бінарному файлі
        /// </summary>
        public void SaveBin()
        {
            SaveBin(GGExplorerMain.GGExplorerPath + @"/map/regions.bin");
        }

        /// <summary>
        /// Зберігає геометричні об'єкти у бінарному файлі
        /// </summary>
        public void SaveBin(String pFileName)
        {
            // FileMode.Create overwrites any existing file, so the written regions replace its
            // whole contents.
            using (FileStream fs = File.Open(pFileName, FileMode.Create, FileAccess.Write))
            {
                BinaryWriter bw = new BinaryWriter(fs);
                foreach (GeoObject go in Regions)
                {
                    bw.Write(go.Name);
                    bw.Write(go.Polygon.Count);
                    CycledLinkedCell<Vector2F> v2 = go.Polygon.First;
                    // The walk from First is bounded by Count rather than by a null link, matching
                    // the vertex count written just before.
                    for (int i = 0; i < go.Polygon.Count; i++)
                    {
                        bw.Write(v2.Value.X);
                        bw.Write(v2.Value.Y);
                        v2 = v2.Next;
                    }
                    bw.Write(go.Polygon.Bounds.Left);
                    bw.Write(go.Polygon.Bounds.Right);
                    bw.Write(go.Polygon.Bounds.Top);
                    bw.Write(go.Polygon.Bounds.Bottom);
                }
            }
        }

        /// <summary>
        /// Повертає об'єкт, у якому знаходиться точка
        /// </summary>
        /// <param name="pPoint"></param>
        /// <returns></returns>
        public GeoObject GetObjectByPoint(Vector2F pPoint)
        {
            // With no regions an empty GeoObject is returned whatever the flag says, which also
            // keeps the index used below from becoming -1.
            if (Regions.Count == 0) return new GeoObject();
            //цикл по всіх регіонах
            for (int i = 0; i < Regions.Count; i++)
            {
                // The rectangle test is a quick rejection: only points inside it pay for the full
                // polygon test, and the first region that passes both tests is returned.
                GeoObject region = Regions[i];
                //перевірка обмежуючого прямокутника
                if (region.Polygon.Bounds.IsInside(pPoint))
                {
                    //перевірка чи входить виділена точка у регіон
                    if (region.Polygon.IsInside(pPoint)) return region;
                }
            }
            if (ReturnLastGOOnFalseIntersect) return Regions[Regions.Count - 1];
            else return new GeoObject();
        }
    }
}
