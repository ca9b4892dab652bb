/*
 * Holds two drop-down converters that work like DataSchemaTypeConverter. Each has its own static
 * OnExpand event, so each converter gets its own list of values.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using gartenix.Data;

namespace gartenix.Data
{
    /// <summary>
    /// Exclusive standard values: the property accepts only entries from the list returned by the
    /// OnExpand handler.
    /// </summary>
    public class TableProcTypeConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// This event is separate from the same-named events on the other converters, so
        /// subscribing there does not fill this list.
        /// </summary>
        private static DataSchemaExpandHandler mExpand;
        public static event DataSchemaExpandHandler OnExpand
        {
            add { mExpand += value; }
            remove { mExpand -= value; }
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (mExpand != null)
                return new TypeConverter.StandardValuesCollection((ICollection)mExpand(context.Instance, context.PropertyDescriptor.Name));
            return new TypeConverter.StandardValuesCollection((ICollection)(new string[0]));
        }
    }

    /// <summary>
    /// Same pattern again, with yet another separate OnExpand event.
    /// </summary>
    public class ProcTableOwnerTypeConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        private static DataSchemaExpandHandler mExpand;
        public static event DataSchemaExpandHandler OnExpand
        {
            add { mExpand += value; }
            remove { mExpand -= value; }
        }

        /// <summary>
        /// Without a handler this returns an empty list, so the exclusive drop-down offers nothing
        /// to choose.
        /// </summary>
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (mExpand != null)
                return new TypeConverter.StandardValuesCollection((ICollection)mExpand(context.Instance, context.PropertyDescriptor.Name));
            return new TypeConverter.StandardValuesCollection((ICollection)(new string[0]));
        }
    }
}
