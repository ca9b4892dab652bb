/*
 * Gives a string property a fixed drop-down list in a property grid, filled by whatever handler is
 * attached to the static OnExpand event.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace gartenix.Data
{
    public class DataSchemaProcedureTypeConverter : StringConverter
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
        /// The handler receives the object being edited and the property name, and its result must
        /// be an ICollection. With no handler the list is empty.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (mExpand != null)
                return new TypeConverter.StandardValuesCollection((ICollection)mExpand(context.Instance, context.PropertyDescriptor.Name));
            return new TypeConverter.StandardValuesCollection((ICollection)(new string[0]));
        }
    }
}
