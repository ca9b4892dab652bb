using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GGExplorer.Client.Controls.Grid
{
    /// <summary>
    /// Класс для задания значения(и) в ячейке, которая отображает разноцветные слои в ячейке.
    /// </summary>
    internal class DataGridViewPeriodBarValue
    {
        #region properties
        /// <summary>
        /// Длина выделенного слоя. Начиная с аргумента <see cref="From"/>.
        /// </summary>
        public float Diff { get { return To - From; } set { To = From + value; } }
        #endregion

        #region fiels
        /// <summary>
        /// Начало слоя.
        /// </summary>
        public float From;
        /// <summary>
        /// Конец слоя.
        /// </summary>
        public float To;
        /// <summary>
        /// Если установлено True - слой будет заполнен цветом выделенной части.
        /// </summary>
        public bool Selected;
        /// <summary>
        /// Пользовательское данное, можно задавать свои данные.
        /// </summary>
        public object Tag;
        /// <summary>
        /// Цвет, которым необходимо закрасить отрезок.
        /// </summary>
        public Color? Color;
        #endregion

        #region methods
        /// <summary>
        /// Проверяет, попадает ли заданная точка по оси абсцисс на периоде.
        /// </summary>
        /// <param name="x">Координата на оси абсцисс.</param>
        /// <returns>Будет <c>true</c>, если попадает.</returns>
        public bool IsInside(float x)
        {
            // Both ends are inclusive. x must be in the same units as From and To, which DrawBar
            // treats as fractions of the cell width (0 is the left edge, 1 the right edge).
            return x >= From && x <= To; 
        }
        #endregion
    }

    /// <summary>
    /// Класс, определяющий колонку, в ячейках которой располагаются прямоугольники закрашенные разным цветом.
    /// Прямоугольники содержатся в списке <see cref="List{DataGridViewPeriodBarValue}"/>, который зранится как Data-свойство ячейки.
    /// </summary>
    class DataGridViewPeriodBarColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// Конструктор по-умолчанию.
        /// </summary>
        public DataGridViewPeriodBarColumn()
        {
            CellTemplate = new DataGridViewPeriodBarCell();
            DefaultCellStyle.ForeColor = Color.SkyBlue;
            DefaultCellStyle.SelectionForeColor = Color.DodgerBlue;
            // Zero means no divider lines are drawn.
            DivideCellsCount = 0;
        }

        #region properties
        /// <summary>
        /// This is the number of equal sections marked by vertical lines. Zero or a negative value
        /// draws none.
        /// </summary>
        public int DivideCellsCount { get; set; }
        /// <summary>
        /// When set, each period is drawn as a ball instead of a bar.
        /// </summary>
        public bool DrawBalls { get; set; }
        #endregion

        /// <summary>
        /// Клонировать колонку.
        /// </summary>
        /// <returns>Возвращает клон этой колонки.</returns>
        public override object Clone()
        {
            var lColumn = (DataGridViewPeriodBarColumn)base.Clone();
            // The custom settings are copied explicitly so that copies of the column keep them.
            lColumn.DivideCellsCount = DivideCellsCount;
            lColumn.DrawBalls = DrawBalls;
            return lColumn;
        }
    }

    /// <summary>
    /// Класс, описывающий ячейку, которая может отображать разноцветные прямоугольники.
    /// Значение ячейки задается списком <see cref="List{DataGridViewPeriodBarValue}"/>
    /// с заданием необходимых цветов.
    /// </summary>
    class DataGridViewPeriodBarCell : DataGridViewImageCell
    {
        /// <summary>
        /// Конструктор по-умолчанию.
        /// </summary>
        public DataGridViewPeriodBarCell()
        {
            // An object value type lets the cell hold a List<DataGridViewPeriodBarValue> instead
            // of an image.
            ValueType = typeof(object);
        }

        /// <summary>
        /// Срабатывает при щелчке мыши в ячейке.
        /// </summary>
        /// <param name="e">Параметры.</param>
        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// The value is a list, not an image, so the formatted value is always an empty string.
        /// </summary>
        protected override object GetFormattedValue(object pValue, int pRowIndex, ref DataGridViewCellStyle pCellStyle, System.ComponentModel.TypeConverter pValueTypeConverter, System.ComponentModel.TypeConverter pFormattedValueTypeConverter, DataGridViewDataErrorContexts pContext)
        {
            //make formatting - do nothing
            return "";
        }

        /// <summary>
        /// The cell has no image for content (Mono's image cell would take the formatted value for
        /// an image on a click), so a click on it is a plain cell click.
        /// </summary>
        protected override Rectangle GetContentBounds(Graphics pG, DataGridViewCellStyle pCellStyle, int pRowIndex)
        {
            return Rectangle.Empty;
        }

        /// <summary>
        /// Прорисовывает разноцветные полоски в ячейке, исходя из переданного
        /// массива <see cref="List{DataGridViewPeriodBarValue}"/> периодов.
        /// </summary>
        protected override void Paint(Graphics pG, Rectangle pClip, Rectangle pCellBounds, int pRowIndex, DataGridViewElementStates pCellState, object pValue, object pFormattedValue, string pErrorText, DataGridViewCellStyle pCellStyle, DataGridViewAdvancedBorderStyle pAdvancedBorderStyle, DataGridViewPaintParts pPaintParts)
        {
            // A null value paints nothing, not even the background.
            if (pValue == null)
                return;
            //form a background; the content is the periods below (Mono's image cell would take the
            //formatted value for an image)
            base.Paint(pG, pClip, pCellBounds, pRowIndex, pCellState, pValue, pFormattedValue, pErrorText, pCellStyle, pAdvancedBorderStyle, pPaintParts & ~(DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.ContentForeground));
            // Any value that is not a period list is drawn as an empty list, so only the
            // background and divider lines appear.
            var lValue = pValue is List<DataGridViewPeriodBarValue> ? (List<DataGridViewPeriodBarValue>)pValue : new List<DataGridViewPeriodBarValue>();
            var lCol = (DataGridViewPeriodBarColumn)OwningColumn;
            // The Graphics is shared with the rest of the grid, so the quality settings are saved
            // and restored around the drawing.
            var lCompQuality = pG.CompositingQuality;
            var lInterpMode = pG.InterpolationMode;
            var lSmoothMode = pG.SmoothingMode;
            pG.CompositingQuality = CompositingQuality.HighQuality;
            pG.InterpolationMode = InterpolationMode.HighQualityBicubic;
            pG.SmoothingMode = SmoothingMode.AntiAlias;
            if (lCol.DrawBalls)
                DrawBalls(pG, pCellStyle, pCellBounds, lValue, lCol);
            else
                DrawBar(pG, pCellStyle, pCellBounds, lValue, lCol);
            pG.SmoothingMode = lSmoothMode;
            pG.InterpolationMode = lInterpMode;
            pG.CompositingQuality = lCompQuality;
        }

        void DrawBalls(Graphics pG, DataGridViewCellStyle pCellStyle, Rectangle pCellBounds, List<DataGridViewPeriodBarValue> pValues, DataGridViewPeriodBarColumn pCol)
        {
            // Balls are laid out left to right in list order. Their diameter is the cell height
            // minus 4, with a 1 px gap, so a 22 px cell gives 18 px balls every 19 px. From, To
            // and Selected play no part here.
            var lX = pCellBounds.X;
            var lY = pCellBounds.Y + 2;
            var lDia = pCellBounds.Height - 4;
            foreach (var lValue in pValues)
            {
                var rect = new Rectangle(lX, lY, lDia, lDia);
                var path = new GraphicsPath();
                path.AddEllipse(rect);
                ColorBlend cb = new ColorBlend();
                // In a path gradient, position 0 is the ellipse edge and 1 is the centre point.
                // The edge takes the period colour, or the cell fore colour if none is set, and
                // turns white from 81% inwards.
                cb.Colors = new Color[3] { lValue.Color ?? pCellStyle.ForeColor, Color.White, Color.White };
                cb.Positions = new float[3] { 0.0f, 0.81f, 1.00f };
                PathGradientBrush pgb = new PathGradientBrush(path);
                pgb.InterpolationColors = cb;
                // Moving the centre to 75% across and 35% down puts the white highlight toward the
                // upper right.
                pgb.CenterPoint = new PointF(lX + lDia * 0.75f, lY + lDia * 0.35f);
                pG.FillPath(pgb, path);
                lX += lDia + 1;
            }
        }

        void DrawBar(Graphics pG, DataGridViewCellStyle pCellStyle, Rectangle pCellBounds, List<DataGridViewPeriodBarValue> pValues, DataGridViewPeriodBarColumn pColumn)
        {
            if (pColumn.DivideCellsCount > 0)
            {
                // Lines fall at each multiple of one section. A width of 120 with a count of 4
                // puts lines at 30, 60, 90 and 120, so the last one sits on the right edge.
                var lOne = (float)pCellBounds.Width / (float)pColumn.DivideCellsCount;
                var lPos = lOne;
                var lPen = new Pen(Color.AliceBlue);
                for (var i = 0; i < pColumn.DivideCellsCount; i++)
                {
                    pG.DrawLine(lPen, pCellBounds.X + lPos, pCellBounds.Y, pCellBounds.X + lPos, pCellBounds.Bottom);
                    lPos += lOne;
                }
            }
            foreach (var lValue in pValues)
            {
                Brush lB;
                // A selected period uses a darker shade of its own colour, or SelectionForeColor
                // when it has no colour.
                if (lValue.Selected)
                {
                    if (lValue.Color != null)
                        lB = new SolidBrush(ControlPaint.Dark(lValue.Color.Value));
                    else
                        lB = new SolidBrush(pCellStyle.SelectionForeColor);
                }
                else
                {
                    if (lValue.Color != null)
                        lB = new SolidBrush(lValue.Color.Value);
                    else
                        lB = new SolidBrush(pCellStyle.ForeColor);
                }
                // The fraction is scaled by the cell width. From 0.25 to 0.5 in a 200 px cell
                // starts 50 px in and is 50 px wide. The 1 px minimum keeps zero-length periods
                // visible.
                var lDiff = lValue.Diff * pCellBounds.Width;
                if (lDiff < 1)
                    lDiff = 1;
                // Bars are inset 2 px from the top and are 6 px shorter than the cell.
                pG.FillRectangle(lB, lValue.From * pCellBounds.Width + pCellBounds.X, pCellBounds.Top + 2, lDiff, pCellBounds.Height - 6);
            }
        }
    }
}
