/*
 * Formats Single and TimeSpan values as display strings, with one TypeConverter subclass per kind
 * of value, each handing the value to its matching Format method. Each override handles only a
 * conversion to String whose value has the expected runtime type. Every other combination goes to
 * TypeConverter.ConvertTo, which for a String target falls back to the value's ToString and throws
 * NotSupportedException for targets it cannot produce. The supplied culture and context are not
 * passed to Format, so the formatted text does not depend on them.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace GGExplorer.Client.Tools
{
    public class DistanceConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext pContext, CultureInfo pCulture, object pValue, Type pType)
        {
            // The value must be a boxed Single. A Double or Int32 holding the same number fails
            // the is test and takes the base path, so it is not formatted as a distance.
            if (pType == typeof(String) && pValue is Single)
            {
                return Format.GetDistance((Single)pValue);
            }
            return base.ConvertTo(pContext, pCulture, pValue, pType);
        }
    }

    public class TimeSpanCustomConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext pContext, CultureInfo pCulture, object pValue, Type pType)
        {
            // Unlike the other converters here, this one expects a boxed TimeSpan rather than a
            // Single.
            if (pType == typeof(String) && pValue is TimeSpan)
            {
                return Format.GetTimeSpan((TimeSpan)pValue);
            }
            return base.ConvertTo(pContext, pCulture, pValue, pType);
        }
    }

    public class FuelConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext pContext, CultureInfo pCulture, object pValue, Type pType)
        {
            if (pType == typeof(String) && pValue is Single)
            {
                return Format.GetFuelVolume((Single)pValue);
            }
            return base.ConvertTo(pContext, pCulture, pValue, pType);
        }
    }

    public class FuelDeplConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext pContext, CultureInfo pCulture, object pValue, Type pType)
        {
            if (pType == typeof(String) && pValue is Single)
            {
                return Format.GetFuelDepl((Single)pValue);
            }
            return base.ConvertTo(pContext, pCulture, pValue, pType);
        }
    }

    public class FuelDeplPerHourConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext pContext, CultureInfo pCulture, object pValue, Type pType)
        {
            if (pType == typeof(String) && pValue is Single)
            {
                return Format.GetFuelDeplPerHour((Single)pValue);
            }
            return base.ConvertTo(pContext, pCulture, pValue, pType);
        }
    }

    public class MotohourConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext pContext, CultureInfo pCulture, object pValue, Type pType)
        {
            if (pType == typeof(String) && pValue is Single)
            {
                return Format.GetMotohours((Single)pValue);
            }
            return base.ConvertTo(pContext, pCulture, pValue, pType);
        }
    }

    public class SpeedConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext pContext, CultureInfo pCulture, object pValue, Type pType)
        {
            if (pType == typeof(String) && pValue is Single)
            {
                return Format.GetSpeed((Single)pValue);
            }
            return base.ConvertTo(pContext, pCulture, pValue, pType);
        }
    }
}
