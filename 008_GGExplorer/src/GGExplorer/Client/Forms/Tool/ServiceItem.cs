/*
 * Turns one tracker issue, read from XML, into a map entry. The constructor reads custom fields,
 * resolves the company and the transport, and maps one field to a Status rank and a colour.
 * CreateMark is then called on each item in turn with the shared item list. An item within 300
 * metres of an item that already has a mark joins that mark instead of making its own, so nearby
 * issues share one GGMapMark with merged label, description and colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

using GGExplorer.Client.BusinessLogic;
using GGExplorer.Common;

using gartenix.Calc;
using gartenix.Core;

namespace GGExplorer.Client.Forms.Tool
{
    internal class ServiceItem
    {
        /// <summary>
        /// Rank from 0 to 5 set by the constructor from custom field 98; CreateMark compares it so
        /// that a shared mark shows the highest rank's colour.
        /// </summary>
        public int Status;

        public readonly Color StatusColor;
        public readonly string TaskUrl;
        public readonly string TaskNumber;
        public readonly string State;
        public readonly GGTransport Transport;
        public readonly GGCompany Company;
        public readonly Vector2F Location;
        public readonly string StateNumber;
        public readonly string CompanyName;
        public readonly string JobType;

        private GGMapMark mMark;

        public ServiceItem(XmlElement pIssueXml, CDictionary<string, GGTransport> pTransportDict)
        {
            TaskNumber = pIssueXml["id"].InnerText;
            TaskUrl = "https://tracker.example/issues/" + TaskNumber;

            // Stays default (empty) when the field is blank, is not an absolute URL or has no
            // usable '@' segment; CreateMark then makes no mark.
            Location = GetLocationFromUrl(GetCustomField(pIssueXml, 93));
            CompanyName = pIssueXml["project"].Attributes["name"].Value;
            Company = GGCompany.GetByName(CompanyName);
            JobType = GetCustomField(pIssueXml, 67);
            StateNumber = GetCustomField(pIssueXml, 71);
            // The key is normalised by GetStateNum, so "AB 1234" and "ab1234" find the same
            // transport.
            Transport = pTransportDict[GetStateNum(StateNumber)];
            State = GetCustomField(pIssueXml, 62);

            // Only these five exact strings give Status 1 to 5; any other value, including an
            // empty field, gives 0 and green.
            switch (GetCustomField(pIssueXml, 98))
            {
                case "[3] Конфлікт, повторний виїзд":
                    Status = 5;
                    StatusColor = Color.Red;
                    return;
                case "[2] Конфлікт, перший виїзд":
                    Status = 4;
                    StatusColor = Color.OrangeRed;
                    return;
                case "[2] Натягнуті, повторний виїзд":
                    Status = 3;
                    StatusColor = Color.Orange;
                    return;
                case "[1] Натягнуті, перший виїзд":
                    Status = 2;
                    StatusColor = Color.Yellow;
                    return;
                case "[1] Конструктивні, повторний виїзд":
                    Status = 1;
                    StatusColor = Color.LightGreen;
                    return;
                default:
                    Status = 0;
                    StatusColor = Color.Green;
                    return;
            }
        }

        public GGMapMark Mark { get { return mMark; } }

        public void CreateMark(List<ServiceItem> mAllItems)
        {
            if (Location.IsEmpty || Location.IsNaN)
                return;

            // Distance is measured to each marked item's own Location, not to the mark's centre,
            // and the first match in list order wins.
            ServiceItem lFirstMarked = mAllItems.Find(
                i => i.Mark != null && GeoTools.GetMeterDistance(i.Location, Location, 0f, true) < 300);

            if (lFirstMarked == null)
            {
                mMark = new GGMapMark();

                mMark.Location = Location;
                mMark.Label = JobType;
                mMark.Description = StateNumber;
                mMark.Alpha = 1;
                mMark.Color = Color.Empty;
                mMark.MinRadiusPx = 20;
                mMark.Radius = 300;
                mMark.Visible = true;


                mMark.Color = StatusColor;
            }
            else
            {
                // The mark takes this item's colour only if no item already on it has the same or a
                // worse Status, so the mark keeps the worst colour of the group.
                if (!mAllItems.Exists(i => i.Mark == lFirstMarked.Mark && i.Status >= Status))
                    lFirstMarked.Mark.Color = StatusColor;

                // This is a substring test, so a job type already contained in a longer label line
                // is not added again.
                if (!lFirstMarked.Mark.Label.Contains(JobType))
                    lFirstMarked.Mark.Label += "\n" + JobType;

                // Every joining item adds its state number, so the description holds one line per
                // item.
                lFirstMarked.Mark.Description += "\n" + StateNumber;

                mMark = lFirstMarked.Mark;
            }
        }

        /// <summary>
        /// Drops all whitespace and lowercases, e.g. " AB 12 34" gives "ab1234".
        /// </summary>
        public static string GetStateNum(string pNum)
        {
            string lResult = "";

            foreach (var ch in pNum)
                if (!char.IsWhiteSpace(ch))
                    lResult += ch;

            return lResult.ToLower();
        }

        private static Vector2F GetLocationFromUrl(string pUrl)
        {
            if (string.IsNullOrEmpty(pUrl))
                return default(Vector2F);

            Uri lUrl;
            if (!Uri.TryCreate(pUrl, UriKind.Absolute, out lUrl))
                return default(Vector2F);

            foreach (string lSegment in lUrl.Segments)
            {
                if (lSegment.StartsWith("@"))
                {
                    string[] lLocation = lSegment.Substring(1).Split(',');

                    Vector2F lResult = new Vector2F(CConvert.GetFloat(lLocation[1]), CConvert.GetFloat(lLocation[0]));

                    if (!lResult.IsEmpty && !lResult.IsNaN)
                    {
                        return GeoTools.WorldToMercator(lResult);
                    }
                }
            }

            return default(Vector2F);
        }

        /// <summary>
        /// Returns the text of the value child of the entry whose id attribute matches; an empty
        /// string means the field is absent.
        /// </summary>
        private static string GetCustomField(XmlElement pIssue, int pFieldId)
        {
            string lFieldId = pFieldId.ToString();

            foreach (XmlElement lField in pIssue["custom_fields"])
            {
                if (lField.Attributes["id"].Value == lFieldId)
                    return lField["value"].InnerText;
            }

            return "";
        }
    }
}
