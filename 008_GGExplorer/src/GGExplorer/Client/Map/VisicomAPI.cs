/*
 * Calls a remote geodata HTTP API that answers in CSV, for reverse geocoding, address search,
 * place resolution and routing. Every request goes through MakeVisicomCall, which counts calls per
 * day in the current user's GUI settings, throws AccessDeniedException past the selected company's
 * limit and returns a reader over the HTTP response. Callers read a header row and data rows split
 * on ';', fetch a feature by id for its geometry, parse POINT or LINESTRING text, and convert
 * between world and Mercator coordinates with GeoTools. SearchAsync runs a search on a thread-pool
 * thread and hands the results to a callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using gartenix.Calc;
using GGExplorer.Client.BusinessLogic;
using gartenix.Core;
using gartenix.Data.SqlCe;
using GGExplorer.Common;

namespace GGExplorer.Client.Map
{
    /// <summary>
    /// Stateless static helpers; the only shared state is the call counter in the user settings.
    /// </summary>
    public class VisicomAPI
    {
        /// <summary>
        /// The counter is reset when the stored date is not today. It is incremented before the
        /// check, so a refused call still counts: with a limit of 100, call 100 goes through and
        /// call 101 throws, leaving the counter at 101.
        /// </summary>
        public static StreamReader MakeVisicomCall(string pUrl)
        {
            if (GGUser.Current.GuiSettings.VisicomLimitDate.Date != DateTime.Now.Date)
            {
                GGUser.Current.GuiSettings.VisicomLimitDate = DateTime.Now.Date;
                GGUser.Current.GuiSettings.VisicomCounter = 0;
            }
            ++GGUser.Current.GuiSettings.VisicomCounter;
            if (GGUser.Current.GuiSettings.VisicomCounter > GGCompany.Selected.MaxVisicomCalls)
            {
                throw new AccessDeniedException("");
            }
            // Asks the user object to schedule an update after the counter changed.
            GGUser.Current.ScheduleUpdate();
            string url = "http://api.visicom.ua/data-api/1.0/ru/" + pUrl;
            // pUrl may already carry a query string, so the final parameter is joined with '&' or
            // '?'.
            if (url.Contains("?"))
            {
                url += "&";
            }
            else
            {
                url += "?";
            }
            // The log gets the URL before the last parameter is appended.
            CLog.Instance.AppendDebug("MakeVisicomCall {0}", new object[] { url });
            url += "key=YOUR_VISICOM_API_KEY";
            // Synchronous request; the returned reader is owned by the caller, and every caller
            // here disposes it with using.
            return new StreamReader(((HttpWebResponse)((HttpWebRequest)WebRequest.Create(url)).GetResponse()).GetResponseStream());
        }

        public static string PointToAddress(Vector2F pPoint)
        {
            // Sends X and Y as near=, with a decimal comma replaced by a dot so culture-formatted
            // floats read as numbers; r=50 and l=1 are fixed.
            string url = string.Format("search/adr_address,adm_settlement.csv?near={0},{1}&r=50&l=1", pPoint.X.ToString().Replace(',', '.'), pPoint.Y.ToString().Replace(',', '.'));
            using (StreamReader streamReader = VisicomAPI.MakeVisicomCall(url))
            {
                string adresData = streamReader.ReadToEnd();
                CLog.Instance.AppendDebug("PointToAddress URL={0}, Response='{1}'", new object[] { url, adresData });
                string[] lines = adresData.Split(new char[] { '\n' });
                // Fewer than two lines, an empty header or first row, or five or fewer cells all
                // give the same fixed fallback string.
                if (lines.Length < 2)
                {
                    return "Невідомо";
                }
                string header = lines[0];
                string firstRow = lines[1];
                if (string.IsNullOrEmpty(firstRow))
                {
                    return "Невідомо";
                }
                if (string.IsNullOrEmpty(header))
                {
                    return "Невідомо";
                }
                List<string> list = new List<string>((IEnumerable<string>)header.Split(new char[] { ';' }));
                string[] cells = firstRow.Split(new char[] { ';' });
                if (cells.Length > 5)
                {
                    // A header with street_type selects the street-style address; otherwise type,
                    // name, level2, level1 and country are joined.
                    if (list.IndexOf("street_type") >= 0)
                    {
                        return GetCell("{0}", "street_type", cells, list) + GetCell(" {0}", "street", cells, list) + GetCell(" {0}", "name", cells, list) + GetCell(", {0}", "settlement_type", cells, list) + GetCell(" {0}", "settlement", cells, list);
                    }
                    return GetCell("{0}", "type", cells, list) + GetCell(" {0}", "name", cells, list) + GetCell(", {0}", "level2", cells, list) + GetCell(", {0}", "level1", cells, list) + GetCell(", {0}", "country", cells, list);
                }
                return "Невідомо";
            }
        }

        /// <summary>
        /// Looks the column up in the header names; a missing column yields "", so that part and
        /// its separator drop out. Example: (", {0}", "level2") with value X gives ", X".
        /// </summary>
        private static string GetCell(string pFormat, string pColumn, string[] pCells, List<string> pNames)
        {
            int index = pNames.IndexOf(pColumn);
            if (index < 0)
            {
                return "";
            }
            return string.Format(pFormat, pCells[index]);
        }

        /// <summary>
        /// For each consecutive pair of Mercator points, makes one route call and one feature call,
        /// so n points cost 2(n−1) counted calls, and fewer than two points return an empty list.
        /// Points are converted to world coordinates before sending and back to Mercator for the
        /// result.
        /// </summary>
        public static List<Vector2F> Route(List<Vector2F> pPoints)
        {
            List<Vector2F> route = new List<Vector2F>();
            for (int index = 1; index < pPoints.Count; ++index)
            {
                Vector2F start = GeoTools.MercatorToWorld(pPoints[index - 1]);
                Vector2F geo = GeoTools.MercatorToWorld(pPoints[index]);
                string featureCsv;
                string[] routeCells;
                List<string> names;
                using (StreamReader visicomCall = VisicomAPI.MakeVisicomCall(string.Format("route.csv?start={0},{1}&finish={2},{3}", (object)start.X.ToString().Replace(',', '.'), (object)start.Y.ToString().Replace(',', '.'), geo.X.ToString().Replace(',', '.'), (object)geo.Y.ToString().Replace(',', '.'))))
                {
                    // First line is the header and second the first route row; its "id" cell names
                    // the feature that holds the geometry.
                    names = new List<string>((IEnumerable<string>)visicomCall.ReadLine().Split(new char[] { ';' }));
                    routeCells = visicomCall.ReadLine().Split(new char[] { ';' });
                }
                using (StreamReader streamReader = VisicomAPI.MakeVisicomCall(string.Format("feature/{0}.csv", (object)routeCells[names.IndexOf("id")])))
                {
                    // Skips the feature header; the rest is read as one string and split on ';' to
                    // find the LINESTRING cell.
                    streamReader.ReadLine();
                    featureCsv = streamReader.ReadToEnd();
                }
                foreach (string cell in featureCsv.Split(new char[] { ';' }))
                {
                    if (cell.StartsWith("LINESTRING"))
                    {
                        // Example: "LINESTRING (30.5 50.4, 30.6 50.5)" becomes "30.5 50.4, 30.6
                        // 50.5", then two pairs split on ',' and each on a space.
                        string coordinates = cell.Replace("LINESTRING", "").Replace("(", "").Replace(")", "").Trim();
                        char[] chArray1 = new char[] { ',' };
                        foreach (string pair in coordinates.Split(chArray1))
                        {
                            char[] chArray2 = new char[] { ' ' };
                            string[] xy = pair.Trim().Split(chArray2);
                            // Pieces without both an X and a Y are skipped.
                            if (xy.Length > 1)
                            {
                                Vector2F vector2F1 = new Vector2F();
                                vector2F1.X = CConvert.GetFloat(xy[0]);
                                vector2F1.Y = CConvert.GetFloat(xy[1]);
                                route.Add(GeoTools.WorldToMercator(vector2F1));
                            }
                        }
                    }
                }
            }
            return route;
        }

        /// <summary>
        /// Places that resolve to NaN are dropped, so the result can be shorter than the input and
        /// indexes need not line up.
        /// </summary>
        public static List<Vector2F> ResolvePlaces(List<string> pPlaces)
        {
            List<Vector2F> list = new List<Vector2F>();
            foreach (string pPlace in pPlaces)
            {
                Vector2F pos = ResolvePlace(pPlace);
                if (!pos.IsNaN)
                {
                    list.Add(pos);
                }
            }
            return list;
        }

        public static Vector2F ResolvePlace(string pPlace)
        {
            // "VECTOR=x|y" is parsed locally as world coordinates and converted to Mercator
            // without any API call.
            if (pPlace.StartsWith("VECTOR="))
            {
                pPlace = pPlace.Replace("VECTOR=", "");
                string[] strArray = pPlace.Split(new char[] { '|' });
                return GeoTools.WorldToMercator(new Vector2F(CConvert.GetFloat(strArray[0]), CConvert.GetFloat(strArray[1])));
            }
            // Searches with c=UA and limit=1; the header line is skipped and the first cell of the
            // first row is the feature id. A missing line at any step returns NaN.
            using (StreamReader streamReader = VisicomAPI.MakeVisicomCall("search/adr_address.csv?c=UA&limit=1&text=" + Uri.EscapeDataString(pPlace)))
            {
                string[] strArray;
                string str = streamReader.ReadLine();
                if (str == null)
                {
                    return Vector2F.NaN;
                }
                str = streamReader.ReadLine();
                if (str == null)
                {
                    return Vector2F.NaN;
                }
                strArray = str.Split(new char[] { ';' });
                using (StreamReader streamReader2 = VisicomAPI.MakeVisicomCall("feature/" + strArray[0] + ".csv"))
                {
                    str = streamReader2.ReadLine();
                    if (str == null)
                    {
                        return Vector2F.NaN;
                    }
                    str = streamReader2.ReadLine();
                    if (str == null)
                    {
                        return Vector2F.NaN;
                    }
                    strArray = str.Split(new char[] { ';' });
                }
                // The feature row's fourth cell holds the point text; example: "POINT (30.5 50.4)"
                // becomes "30.5 50.4", split on the space into X and Y.
                str = strArray[3].Replace("POINT (", "").Replace(")", "").Trim();
                char[] chArray1 = new char[] { ' ' };
                strArray = str.Split(chArray1);
                Vector2F vector2F1 = new Vector2F();
                vector2F1.X = CConvert.GetFloat(strArray[0]);
                vector2F1.Y = CConvert.GetFloat(strArray[1]);
                return GeoTools.WorldToMercator(vector2F1);
            }
        }

        public static void SearchAsync(string pText, VisicomSearchResult pCallback, object pState)
        {
            // Packs the text, callback and state into one array for the thread-pool item; the
            // callback later runs on that pool thread, not the UI thread.
            ThreadPool.QueueUserWorkItem(VisicomAPI.SearchSyncProc, (object)new object[3]
            {
        (object) pText,
        (object) pCallback,
        pState
            });
        }

        private static void SearchSyncProc(object pState)
        {
            object[] objArray = (object[])pState;
            string text = objArray[0] as string;
            VisicomSearchResult visicomSearchResult = objArray[1] as VisicomSearchResult;
            object state = objArray[2];
            Dictionary<string, Vector2F> pResult = new Dictionary<string, Vector2F>();
            // Errors, including the daily-limit exception, are only logged; the callback still
            // gets whatever was collected, possibly nothing.
            try
            {
                // The key format uses cells 4, 8, 3 and 2 of each search row.
                VisicomAPI.SearchSyncPart("adr_address", text, pResult, "{4}, {8} {3}, {2}");
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendDebug("SearchSyncProc {0}", new object[] { ex.Message });
            }
            if (visicomSearchResult == null)
            {
                return;
            }

            visicomSearchResult(pResult, state);
        }

        /// <summary>
        /// Asks for up to 10 rows and makes one feature call per row, so one search costs up to 11
        /// counted calls. The key is formatted from the first ten cells, and a later row with the
        /// same key overwrites an earlier one.
        /// </summary>
        private static void SearchSyncPart(string pMethod, string pText, Dictionary<string, Vector2F> pResult, string pResultFormat)
        {
            using (StreamReader streamReader = VisicomAPI.MakeVisicomCall("search/" + pMethod + ".csv?limit=10&text=" + Uri.EscapeDataString(pText)))
            {
                if (streamReader.ReadLine() != null)
                {
                    string str;
                    while ((str = streamReader.ReadLine()) != null)
                    {
                        string[] strArray1 = str.Split(new char[] { ';' });
                        string key = string.Format(pResultFormat, (object)strArray1[0], (object)strArray1[1], (object)strArray1[2], (object)strArray1[3], (object)strArray1[4], (object)strArray1[5], (object)strArray1[6], (object)strArray1[7], (object)strArray1[8], (object)strArray1[9]);
                        using (StreamReader streamReader2 = VisicomAPI.MakeVisicomCall("feature/" + strArray1[0] + ".csv"))
                        {
                            // The first line is the feature header; a missing data line skips this
                            // row.
                            str = streamReader2.ReadLine();
                            str = streamReader2.ReadLine();
                            if (str == null)
                            {
                                continue;
                            }
                            string[] strArray2 = str.Split(new char[] { ';' });
                            str = strArray2[3].Replace("POINT (", "").Replace(")", "").Trim();
                            char[] chArray1 = new char[] { ' ' };
                            strArray2 = str.Split(chArray1);
                            Vector2F vector2F1 = new Vector2F();
                            vector2F1.X = CConvert.GetFloat(strArray2[0]);
                            vector2F1.Y = CConvert.GetFloat(strArray2[1]);
                            pResult[key] = GeoTools.WorldToMercator(vector2F1);
                        }
                    }
                }
            }
        }
    }
}
