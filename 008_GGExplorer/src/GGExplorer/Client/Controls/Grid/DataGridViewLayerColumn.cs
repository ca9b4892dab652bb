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
    internal class DataGridViewLayerValue
    {
        /// <summary>
        /// Цвет закрашивания слоя.
        /// </summary>
        public Color Color;

        /// <summary>
        /// Стиль штриховки. Если значение задано - слой будет заполнен штриховкой в указанном стиле,
        /// если не задано - штриховка создана не будет.
        /// </summary>
        public HatchStyle? Style;
    }

    /// <summary>
    /// Класс, определяющий колонку, в ячейках которой располагаются прямоугольники закрашенные разным цветом.
    /// Прямоугольники содержатся в списке <see cref="List{DataGridViewLayerValue}"/>, который зранится как Data-свойство ячейки.
    /// </summary>
    class DataGridViewLayerColumn : DataGridViewImageColumn
    {
        /// <summary>
        /// Конструктор по-умолчанию.
        /// </summary>
        public DataGridViewLayerColumn()
        {
            // Every new row gets a layer cell built from this template.
            CellTemplate = new DataGridViewLayerCell();
            DefaultCellStyle.ForeColor = Color.SkyBlue;
            DefaultCellStyle.SelectionForeColor = Color.DodgerBlue;
        }

        /// <summary>
        /// Клонировать колонку.
        /// </summary>
        /// <returns>Возвращает клон этой колонки.</returns>
        public override object Clone()
        {
            // The column adds no settings of its own, so the base clone is a complete copy.
            var lColumn = (DataGridViewLayerColumn)base.Clone();
            return lColumn;
        }
    }

    /// <summary>
    /// Класс, описывающий ячейку, которая может отображать разноцветные прямоугольники.
    /// Значение ячейки задается списком <see cref="List{DataGridViewLayerValue}"/>
    /// с заданием необходимых цветов.
    /// </summary>
    class DataGridViewLayerCell : DataGridViewImageCell
    {
        /// <summary>
        /// Конструктор по-умолчанию.
        /// </summary>
        public DataGridViewLayerCell()
        {
            // An object value type lets the cell hold a List<DataGridViewLayerValue> instead of an
            // image.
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
        /// The value is a list, not an image, so no conversion is attempted and the formatted value
        /// is always an empty string.
        /// </summary>
        protected override object GetFormattedValue(object pValue, int pRowIndex, ref DataGridViewCellStyle pCellStyle, System.ComponentModel.TypeConverter pValueTypeConverter, System.ComponentModel.TypeConverter pFormattedValueTypeConverter, DataGridViewDataErrorContexts pContext)
        {
            //make formatting - do nothing
            return "";
        }

        /// <summary>
        /// Прорисовывает разноцветные полоски в ячейке, исходя из переданного
        /// массива <see cref="List{DataGridViewLayerValue}"/> цветов.
        /// </summary>
        protected override void Paint(Graphics pG, Rectangle pClip, Rectangle pCellBounds, int pRowIndex, DataGridViewElementStates pCellState, object pValue, object pFormattedValue, string pErrorText, DataGridViewCellStyle pCellStyle, DataGridViewAdvancedBorderStyle pAdvancedBorderStyle, DataGridViewPaintParts pPaintParts)
        {
            // A null value paints nothing, not even the background. Any value that is not a layer
            // list, or an empty list, paints only the background.
            if (pValue == null)
                return;
            var lValue = pValue as List<DataGridViewLayerValue>;
            //form a background; the content is the layers below (Mono's image cell would take the
            //formatted value for an image)
            base.Paint(pG, pClip, pCellBounds, pRowIndex, pCellState, pValue, pFormattedValue, pErrorText, pCellStyle, pAdvancedBorderStyle, pPaintParts & ~(DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.ContentForeground));
            if (lValue == null || lValue.Count == 0)
                return;
            var lColumn = (DataGridViewLayerColumn)OwningColumn;
            // The Graphics is shared with the rest of the grid's painting, so the quality settings
            // are saved here and restored after the layers.
            var lCompQuality = pG.CompositingQuality;
            var lInterpMode = pG.InterpolationMode;
            var lSmoothMode = pG.SmoothingMode;
            pG.CompositingQuality = CompositingQuality.HighQuality;
            pG.InterpolationMode = InterpolationMode.HighQualityBicubic;
            pG.SmoothingMode = SmoothingMode.AntiAlias;
            //count the height for one color
            float lOneHeight = (pCellBounds.Height - 3) / lValue.Count;
            // Each layer is at least 1 px tall, however many layers there are.
            if (lOneHeight < 1)
                lOneHeight = 1;
            //set a top position
            float lRectTop = pCellBounds.Top + 1;
            // Layers are stacked from top to bottom in list order, and each spans the full cell
            // width.
            foreach (DataGridViewLayerValue lLayerValue in lValue)
            {
                Brush lBrush;
                //check is hatch style defined
                if (lLayerValue.Style == null)
                    lBrush = new SolidBrush(lLayerValue.Color);
                else
                    lBrush = new HatchBrush(lLayerValue.Style.Value, pCellStyle.BackColor, lLayerValue.Color);
                //draw rectangle for current color
                pG.FillRectangle(lBrush, pCellBounds.X, lRectTop, pCellBounds.Width, lOneHeight);
                lRectTop += lOneHeight;
            }
            pG.SmoothingMode = lSmoothMode;
            pG.InterpolationMode = lInterpMode;
            pG.CompositingQuality = lCompQuality;
        }
    }


}
