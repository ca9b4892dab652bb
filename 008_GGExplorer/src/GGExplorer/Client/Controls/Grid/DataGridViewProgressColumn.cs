/*
 * Draws an integer percentage in a grid cell as a rounded bar whose width follows the value, with
 * the formatted text written over it. The bar's fill color comes from value ranges stored on the
 * owning column, which also holds two format strings. The cell reads these settings through
 * OwningColumn while formatting and painting, so it must belong to a DataGridViewProgressColumn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace GGExplorer.Client.Controls.Grid
{
    class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            // Each new cell is copied from this template, which is what links the column's cells
            // to the progress painting below.
            CellTemplate = new DataGridViewProgressCell();
            // All thirteen range colors start out the same, so every bar looks alike until a
            // caller sets individual ranges.
            ForeColor0to1 = Color.FromArgb(163, 189, 242);
            ForeColor1to10 = Color.FromArgb(163, 189, 242);
            ForeColor10to20 = Color.FromArgb(163, 189, 242);
            ForeColor20to30 = Color.FromArgb(163, 189, 242);
            ForeColor30to40 = Color.FromArgb(163, 189, 242);
            ForeColor40to50 = Color.FromArgb(163, 189, 242);
            ForeColor50to60 = Color.FromArgb(163, 189, 242);
            ForeColor60to70 = Color.FromArgb(163, 189, 242);
            ForeColor70to80 = Color.FromArgb(163, 189, 242);
            ForeColor80to90 = Color.FromArgb(163, 189, 242);
            ForeColor90to99 = Color.FromArgb(163, 189, 242);
            ForeColor100 = Color.FromArgb(163, 189, 242);
            ForeColor100toE = Color.FromArgb(163, 189, 242);
            // Both formats take the value as argument {0}; with the defaults, 42 becomes "42%".
            // FormatPrinting feeds GetFormattedValue, while Format is the text Paint draws in the
            // cell.
            FormatPrinting = "{0}%";
            Format = "{0}%";
        }

        public Color ForeColor0to1 { get; set; }

        public Color ForeColor1to10 { get; set; }

        public Color ForeColor10to20 { get; set; }

        public Color ForeColor20to30 { get; set; }

        public Color ForeColor30to40 { get; set; }

        public Color ForeColor40to50 { get; set; }

        public Color ForeColor50to60 { get; set; }

        public Color ForeColor60to70 { get; set; }

        public Color ForeColor70to80 { get; set; }

        public Color ForeColor80to90 { get; set; }

        public Color ForeColor90to99 { get; set; }

        public Color ForeColor100 { get; set; }

        public Color ForeColor100toE { get; set; }

        public string Format { get; set; }

        public string FormatPrinting { get; set; }

        /// <summary>
        /// The base clone does not know these properties, so each one is copied by hand; a property
        /// added to this class needs a line here too.
        /// </summary>
        public override object Clone()
        {
            var lColumn = (DataGridViewProgressColumn)base.Clone();
            lColumn.ForeColor0to1 = ForeColor0to1;
            lColumn.ForeColor1to10 = ForeColor1to10;
            lColumn.ForeColor10to20 = ForeColor10to20;
            lColumn.ForeColor20to30 = ForeColor20to30;
            lColumn.ForeColor30to40 = ForeColor30to40;
            lColumn.ForeColor40to50 = ForeColor40to50;
            lColumn.ForeColor50to60 = ForeColor50to60;
            lColumn.ForeColor60to70 = ForeColor60to70;
            lColumn.ForeColor70to80 = ForeColor70to80;
            lColumn.ForeColor80to90 = ForeColor80to90;
            lColumn.ForeColor90to99 = ForeColor90to99;
            lColumn.ForeColor100 = ForeColor100;
            lColumn.ForeColor100toE = ForeColor100toE;
            lColumn.Format = Format;
            lColumn.FormatPrinting = FormatPrinting;
            return lColumn;
        }
    }

    class DataGridViewProgressCell : DataGridViewImageCell
    {
        public DataGridViewProgressCell()
        {
            // Values are expected as a boxed int or DBNull: Paint unboxes with a direct int cast,
            // so any other type throws InvalidCastException.
            ValueType = typeof(int);
        }

        #region consts
        /// <summary>
        /// Width and height in pixels of the ellipse used for the rounded corners of the bar.
        /// </summary>
        const int RoundRegionRadius = 10;
        #endregion

        protected override object GetFormattedValue(object pValue, int pRowIndex, ref DataGridViewCellStyle pCellStyle, System.ComponentModel.TypeConverter pValueTypeConverter, System.ComponentModel.TypeConverter pFormattedValueTypeConverter, DataGridViewDataErrorContexts pContext)
        {
            // DBNull is shown as 0, so an empty database value reads "0%" with the default format.
            return string.Format(((DataGridViewProgressColumn)OwningColumn).FormatPrinting, System.DBNull.Value.Equals(pValue) ? 0 : pValue);
        }

        protected override void Paint(Graphics pG, Rectangle pClip, Rectangle pCellBounds, int pRowIndex, DataGridViewElementStates pCellState, object pValue, object pFormattedValue, string pErrorText, DataGridViewCellStyle pCellStyle, DataGridViewAdvancedBorderStyle pAdvancedBorderStyle, DataGridViewPaintParts pPaintParts)
        {
            // A null value paints nothing at all, not even the background.
            if (pValue == null)
                return;
            var lValue = System.DBNull.Value.Equals(pValue) ? 0 : (int)pValue;
            var lFontBrush = new SolidBrush(pCellStyle.ForeColor);
            //Paint background
            base.Paint(pG, pClip, pCellBounds, pRowIndex, pCellState, pValue, pFormattedValue, pErrorText, pCellStyle, pAdvancedBorderStyle, pPaintParts & ~DataGridViewPaintParts.ErrorIcon);
            var lCellInfo = (DataGridViewProgressColumn)OwningColumn;
            var lText = string.Format(lCellInfo.Format, lValue);
            // Zero and negative values draw no bar, only the text.
            if (lValue > 0)
            {
                System.Drawing.Color lColor = System.Drawing.Color.FromArgb(163, 189, 242);
                // The ranges include their upper bound. 1..10 takes ForeColor1to10, 11..20 takes
                // ForeColor10to20, and so on up to 90. 91..99 takes ForeColor90to99, 100 and 101
                // take ForeColor100, and anything above 101 takes ForeColor100toE.
                if (lValue < 1)
                    lColor = lCellInfo.ForeColor0to1;
                else if (lValue <= 10)
                    lColor = lCellInfo.ForeColor1to10;
                else if (lValue <= 20)
                    lColor = lCellInfo.ForeColor10to20;
                else if (lValue <= 30)
                    lColor = lCellInfo.ForeColor20to30;
                else if (lValue <= 40)
                    lColor = lCellInfo.ForeColor30to40;
                else if (lValue <= 50)
                    lColor = lCellInfo.ForeColor40to50;
                else if (lValue <= 60)
                    lColor = lCellInfo.ForeColor50to60;
                else if (lValue <= 70)
                    lColor = lCellInfo.ForeColor60to70;
                else if (lValue <= 80)
                    lColor = lCellInfo.ForeColor70to80;
                else if (lValue <= 90)
                    lColor = lCellInfo.ForeColor80to90;
                else if (lValue < 100)
                    lColor = lCellInfo.ForeColor90to99;
                else if (lValue <= 101)
                    lColor = lCellInfo.ForeColor100;
                else
                    lColor = lCellInfo.ForeColor100toE;

                int lX1 = pCellBounds.X + 2;
                int lY1 = pCellBounds.Y + 2;
                // The width scales the value against the cell width, less the inset: 50 in a
                // 200-pixel cell gives 0.5 × 200 − 4 = 96.
                int lWidth = (int)((lValue / 100f) * pCellBounds.Width - 4);
                // Values over 100 are capped to the full inner width: 150 in a 200-pixel cell
                // would give 296, which is cut to 196.
                if (lWidth > pCellBounds.Width - 4)
                    lWidth = pCellBounds.Width - 4;
                // The height leaves 2 pixels above the bar and 3 below it.
                int lHeight = pCellBounds.Height - 5;
                // The outline runs clockwise from the top-left corner through each edge and corner
                // arc; CloseFigure then joins it back to the start, which closes the left edge.
                var lPath = new GraphicsPath();
                lPath.AddArc(lX1, lY1, RoundRegionRadius, RoundRegionRadius, 180, 90);
                lPath.AddLine(lX1 + RoundRegionRadius, lY1, lX1 + lWidth - RoundRegionRadius, lY1);
                lPath.AddArc(lX1 + lWidth - RoundRegionRadius, lY1, RoundRegionRadius, RoundRegionRadius, -90, 90);
                lPath.AddLine(lX1 + lWidth, lY1 + RoundRegionRadius, lX1 + lWidth, lY1 + lHeight - RoundRegionRadius);
                lPath.AddArc(lX1 + lWidth - 12, lY1 + lHeight - 12, 12, 12, 0, 90);
                lPath.AddLine(lX1 + lWidth - RoundRegionRadius, lY1 + lHeight, lX1 + RoundRegionRadius, lY1 + lHeight);
                lPath.AddArc(lX1, lY1 + lHeight - RoundRegionRadius, RoundRegionRadius, RoundRegionRadius, -270, 90);
                lPath.CloseFigure();
                // The Graphics settings are saved and put back after the fill, so anti-aliasing
                // does not carry over to the text or to other cells painted with the same
                // Graphics.
                var lCompQuality = pG.CompositingQuality;
                var lInterpMode = pG.InterpolationMode;
                var lSmoothMode = pG.SmoothingMode;
                pG.CompositingQuality = CompositingQuality.HighQuality;
                pG.InterpolationMode = InterpolationMode.HighQualityBicubic;
                pG.SmoothingMode = SmoothingMode.AntiAlias;
                pG.FillPath(new SolidBrush(lColor), lPath);
                pG.SmoothingMode = lSmoothMode;
                pG.InterpolationMode = lInterpMode;
                pG.CompositingQuality = lCompQuality;
                // The text is drawn after the fill so that it sits on top of the bar.
                pG.DrawString(lText, pCellStyle.Font, lFontBrush, pCellBounds.X + 6, pCellBounds.Y + 3);
            }
            else
            {
                // Without a bar, the current row's text switches to SelectionForeColor; the null
                // check covers a grid with no current row.
                if (DataGridView.CurrentRow != null && DataGridView.CurrentRow.Index == pRowIndex)
                    pG.DrawString(lText, pCellStyle.Font, new SolidBrush(pCellStyle.SelectionForeColor), pCellBounds.X + 6, pCellBounds.Y + 2);
                else
                    pG.DrawString(lText, pCellStyle.Font, lFontBrush, pCellBounds.X + 6, pCellBounds.Y + 2);
            }
        }
    }
}
