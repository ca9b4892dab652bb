using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using gartenix.GL;

namespace GGExplorer.Client.Controls.Editor
{
	/// <summary>
	/// Formats a data editor cell by the format of its DataEditorBindCell: the editor's own names
	/// (BOOL, DATENO, ENUM, COLORGL, DISTANCE, SPEED, FUEL, LINK, NOBR, PREBR) or a .NET format. A
	/// null value gives NullText. Font and ForeColor tell the editor how to draw the last value
	/// formatted: greyed when null, in its own colour for COLORGL.
	/// </summary>
	internal class DataEditorFormatProvider : IFormatProvider, ICustomFormatter
	{
		public string NullText { get; set; }
		public Font Font { get; set; } = Control.DefaultFont;
		public Color ForeColor { get; set; }

		public object GetFormat(Type pFormatType)
		{
			return pFormatType == typeof(ICustomFormatter) ? this : null;
		}

		public string Format(string pFormat, object pArg, IFormatProvider pProvider)
		{
			ForeColor = SystemColors.WindowText;
			if (pArg == null || pFormat == "DATENO" && (DateTime)pArg == DateTime.MinValue)
			{
				ForeColor = SystemColors.GrayText;
				return NullText ?? "";
			}
			switch (pFormat)
			{
				case "BOOL":
					return (bool)pArg ? "Так" : "Ні";
				case "DATENO":
					return ((DateTime)pArg).ToShortDateString();
				case "ENUM":
					return Tools.Format.GetEnumFieldDescription((Enum)pArg);
				case "COLORGL":
					ForeColor = (ColorGL)pArg;
					return "██████";
				case "DISTANCE":
					return Tools.Format.GetDistance(Convert.ToSingle(pArg));
				case "SPEED":
					return Tools.Format.GetSpeed(Convert.ToSingle(pArg));
				case "FUEL":
					return Tools.Format.GetFuelVolume(Convert.ToSingle(pArg));
				case "LINK":
					return pArg.ToString();
				case "NOBR":
					return pArg.ToString().Trim().Replace("\r\n", ", ");
				case "PREBR":
					return "\r\n" + pArg;
			}
			IFormattable f = pArg as IFormattable;
			return f != null ? f.ToString(pFormat, CultureInfo.CurrentCulture) : pArg.ToString();
		}
	}
}
