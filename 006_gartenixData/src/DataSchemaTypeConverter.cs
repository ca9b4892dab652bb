/*
 * Drop-down converter used by CColumnSchema.EnumType, ForeignTable and ForeignColumn and by
 * CProcedureParamSchema.EnumType. The list is exclusive, so only values returned by the OnExpand
 * handler can be picked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace gartenix.Data
{
    [Serializable]
    public class DataSchemaTypeConverter : StringConverter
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
        /// Static, so one handler serves every property and every object that uses this converter,
        /// and it tells them apart by the instance and property name it is passed. With several
        /// subscribers, the multicast call returns only the last handler's result.
        /// </summary>
        private static DataSchemaExpandHandler mExpand;
        public static event DataSchemaExpandHandler OnExpand
        {
            add { mExpand += value; }
            remove { mExpand -= value; }
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (mExpand != null)
                return new TypeConverter.StandardValuesCollection((ICollection)mExpand(context.Instance, context.PropertyDescriptor.Name));
            return new TypeConverter.StandardValuesCollection((ICollection)(new string[0]));
        }
    }
}
