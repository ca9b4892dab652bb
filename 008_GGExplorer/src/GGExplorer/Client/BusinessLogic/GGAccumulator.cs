/*
 * Holds a battery's nominal values and voltage limits and converts them to and from an XML string.
 * Load reads child elements of an Accumulator root by name. Save writes all eight fields back
 * under the same element names, so its output is the input format Load expects.
 */
using System;

using System.Text;
using System.Xml;

using gartenix.Core;

namespace GGExplorer.Client.BusinessLogic
{
	/// <summary>
	/// Аккумулятор, нужен для расчета запаса хода
	/// </summary>
	internal class GGAccumulator
	{
		#region fields
		public byte Voltage;
		public short Capacity;
		public float MinVWithoutGen;
		public float MaxVWithoutGen;
		public float MinVWithGen;
		public float MaxVWithGen;
		public float MinVoltage;		// Минимальное напряжение, ниже которого аккумулятор начинает деградировать
		public float MinVoltrop;		// Минимальное напряжение, ниже которого его аккумулятор рекомендуется списывать
		#endregion



		#region constructors
		public GGAccumulator()
		{

		}

		/// <summary>
		/// A null or empty string leaves every field at its zero default.
		/// </summary>
		public GGAccumulator(string pXml)
		{
			if( !String.IsNullOrEmpty(pXml) )
				this.Load(pXml);
		}
		#endregion



		#region public functions
		public void Load(string pDoc)
		{
			XmlDocument x = new XmlDocument();
			x.XmlResolver = null;
			x.LoadXml(pDoc);
            // Only direct children of the Accumulator root are read. Unknown element names are
            // ignored, and absent ones keep their current value.
            foreach (XmlElement el in x["Accumulator"])
			{
				switch (el.Name)
				{
					case "Voltage":
                        // The int result is cast down without a range check, so an out-of-range
                        // value wraps; for example, 300 becomes 44.
                        Voltage = (byte)CConvert.GetInt(el.InnerText);
						break;
					case "Capacity":
                        Capacity = (short)CConvert.GetInt(el.InnerText);
						break;
					case "MinVWithoutGen":
                        MinVWithoutGen = CConvert.GetFloat(el.InnerText);
						break;
					case "MaxVWithoutGen":
                        MaxVWithoutGen = CConvert.GetFloat(el.InnerText);
						break;
					case "MinVWithGen":
                        MinVWithGen = CConvert.GetFloat(el.InnerText);
						break;
					case "MaxVWithGen":
                        MaxVWithGen = CConvert.GetFloat(el.InnerText);
						break;
					case "MinVoltage":
                        MinVoltage = CConvert.GetFloat(el.InnerText);
						break;
					case "MinVoltrop":
                        MinVoltrop = CConvert.GetFloat(el.InnerText);
						break;
				}
			}
		}//Load()

		public string Save()
		{
            StringBuilder sb = new StringBuilder();
			// Output is buffered into sb; Flush and Close must run before sb.ToString() for the
			// text to be complete.
			System.Xml.XmlWriter x = System.Xml.XmlWriter.Create(sb);
			x.WriteStartElement("Accumulator");

			// Numbers are written with plain ToString(), which uses the current culture's number
			// format.
			x.WriteElementString("Voltage", Voltage.ToString());
			x.WriteElementString("Capacity", Capacity.ToString());
			x.WriteElementString("MinVWithoutGen", MinVWithoutGen.ToString());
			x.WriteElementString("MaxVWithoutGen", MaxVWithoutGen.ToString());
			x.WriteElementString("MinVWithGen", MinVWithGen.ToString());
			x.WriteElementString("MaxVWithGen", MaxVWithGen.ToString());
			x.WriteElementString("MinVoltage", MinVoltage.ToString());
			x.WriteElementString("MinVoltrop", MinVoltrop.ToString());

			x.WriteEndElement();
			x.Flush();
			x.Close();
			return sb.ToString();
		}//Save()
		#endregion
	}
}
