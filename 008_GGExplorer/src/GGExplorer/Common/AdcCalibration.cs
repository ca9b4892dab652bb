/*
 * Maps raw ADC readings to physical values through a table of (Adc, Value) cells and also keeps
 * creation and update stamps. GetValue interpolates linearly between the two cells that bracket a
 * reading. SaveXml and LoadXml round-trip the table as an AdcCalibration element with one Cell
 * child per point. Clone gives the copy its own cell list, and Changed re-stamps the object and
 * assigns it a fresh ID on every edit.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using GGExplorer.Client.BusinessLogic;
using gartenix.Core;

namespace GGExplorer.Common
{
    internal class AdcCalibration
    {
        /// <summary>
        /// Cells must be sorted by Adc, either all ascending or all descending, because GetValue
        /// decides the direction from the first two cells only.
        /// </summary>
        public List<AdcCalibrationCell> Cells = new List<AdcCalibrationCell>();

        public DateTime CreatedAt = DateTime.Now;

        public float VolumeStep;

        public long CreatedBy;
        public DateTime UpdatedAt = DateTime.Now;
        public long UpdatedBy;
        public string Comment = "";

        #region Prop
        public float Volume;
        public long ID;
        /// <summary>
        /// Both bounds come from the ends of the list, so they throw on an empty table, and for a
        /// descending table MinAdc is the larger reading.
        /// </summary>
        public int MinAdc { get { return Cells[0].Adc; } }
        public int MaxAdc { get { return Cells[Cells.Count - 1].Adc; } }
        #endregion

        public void SaveXml(XmlWriter pWriter)
        {
            pWriter.WriteStartElement("AdcCalibration");
            pWriter.WriteAttributeString("VolumeStep", VolumeStep.ToString());
            pWriter.WriteAttributeString("Comment", Comment.ToString());
            pWriter.WriteAttributeString("ID", ID.ToString());
            pWriter.WriteAttributeString("Volume", Volume.ToString());
            // The creation time is written under both CreateDate and CreatedAt, and LoadXml reads
            // CreateDate first and then lets CreatedAt override it.
            pWriter.WriteAttributeString("CreateDate", CreatedAt.ToString());
            pWriter.WriteAttributeString("CreatedAt", CreatedAt.ToString());
            pWriter.WriteAttributeString("CreatedBy", CreatedBy.ToString());
            pWriter.WriteAttributeString("UpdatedAt", UpdatedAt.ToString());
            pWriter.WriteAttributeString("UpdatedBy", UpdatedBy.ToString());
            foreach (var cell in Cells) {
                pWriter.WriteStartElement("Cell");
                pWriter.WriteAttributeString("Adc", cell.Adc.ToString());
                pWriter.WriteAttributeString("Value", cell.Value.ToString());
                pWriter.WriteEndElement();
            }
            pWriter.WriteEndElement();
        }

        public void LoadXml(XmlElement pElement)
        {
            // Dates reset to MinValue so that input without them does not keep the DateTime.Now
            // set at construction.
            CreatedAt = DateTime.MinValue;
            UpdatedAt = DateTime.MinValue;
            // VolumeStep is required: without it the indexer yields null and reading Value throws.
            // Every other attribute is optional and keeps its current value when absent.
            VolumeStep = CConvert.GetFloat(pElement.Attributes["VolumeStep"].Value);

            if (pElement.HasAttribute("ID"))
                ID = CConvert.GetLong(pElement.Attributes["ID"].Value);

            if (pElement.HasAttribute("Comment"))
                Comment = pElement.Attributes["Comment"].Value;

            if (pElement.HasAttribute("CreateDate"))
                CreatedAt = CConvert.GetDateTime(pElement.Attributes["CreateDate"].Value);

            if (pElement.HasAttribute("CreatedAt"))
                CreatedAt = CConvert.GetDateTime(pElement.Attributes["CreatedAt"].Value);

            if (pElement.HasAttribute("CreatedBy"))
                CreatedBy = CConvert.GetLong(pElement.Attributes["CreatedBy"].Value);

            if (pElement.HasAttribute("UpdatedAt"))
                UpdatedAt = CConvert.GetDateTime(pElement.Attributes["UpdatedAt"].Value);

            if (pElement.HasAttribute("UpdatedBy"))
                UpdatedBy = CConvert.GetLong(pElement.Attributes["UpdatedBy"].Value);

            if (pElement.HasAttribute("Volume"))
                Volume = CConvert.GetFloat(pElement.Attributes["Volume"].Value);

            // Loading replaces the table rather than appending to it, and children are taken as
            // cells in document order without checking their element names.
            Cells.Clear();

            foreach (XmlElement el in pElement.ChildNodes) {
                AdcCalibrationCell cell = new AdcCalibrationCell();
                cell.Adc = CConvert.GetInt(el.Attributes["Adc"].Value);
                cell.Value = CConvert.GetFloat(el.Attributes["Value"].Value);

                Cells.Add(cell);
            }
        }


        /// <summary>
        /// Returns pNaN when the table has fewer than two cells or the reading lies outside it.
        /// </summary>
        public float GetValue(int pAdcVal, float pNaN)
        {
            if (Cells.Count > 1) {
                if (Cells[0].Adc < Cells[1].Adc) {
                    #region Ascending order

                    // Stops at the first cell whose Adc exceeds the reading and interpolates from
                    // its predecessor. For cells (100,0),(200,10) and reading 150 this gives 0 +
                    // 50*10/100 = 5. A reading at or above the last Adc finds no such cell and
                    // falls through to pNaN.
                    for (int i = 0; i < Cells.Count; i++) {
                        AdcCalibrationCell cell = Cells[i];
                        if (pAdcVal < cell.Adc) {
                            if (i == 0)
                                return pNaN;

                            AdcCalibrationCell prevCel = Cells[i - 1];
                            return prevCel.Value + (pAdcVal - prevCel.Adc) * (cell.Value - prevCel.Value) / (cell.Adc - prevCel.Adc);
                        }
                    }

                    #endregion

                } else {
                    #region Descending order

                    // Mirrors the ascending case by stopping at the first cell below the reading.
                    // For cells (200,0),(100,10) and reading 150 this gives 10 - 50*10/100 = 5.
                    for (int i = 0; i < Cells.Count; i++) {
                        AdcCalibrationCell cell = Cells[i];
                        if (pAdcVal > cell.Adc) {
                            if (i == 0)
                                return pNaN;

                            AdcCalibrationCell prevCel = Cells[i - 1];
                            return cell.Value - (pAdcVal - cell.Adc) * (cell.Value - prevCel.Value) / (prevCel.Adc - cell.Adc); 
                        }
                    }

                    #endregion
                }
            }
            return pNaN;
        }

        public AdcCalibration Clone()
        {
            AdcCalibration res = MemberwiseClone() as AdcCalibration;
            // Rebuilding the cells one by one lets the clone's table be edited without touching
            // the original's.
            res.Cells = new List<AdcCalibrationCell>();
            foreach(AdcCalibrationCell cell in Cells){
                res.Cells.Add(new AdcCalibrationCell(){Adc = cell.Adc, Value = cell.Value});
            }
            return res;
        }

        public void Changed() 
        {
            UpdatedAt = DateTime.Now;
            UpdatedBy = GGUser.Current.ID;

            if (CreatedBy == 0) {
                CreatedBy = GGUser.Current.ID;
            }

            ID = IdManager.GetNewID();
        }
    }

    internal class AdcCalibrationCell
    {
        public int Adc;
        public float Value;
    }
}
