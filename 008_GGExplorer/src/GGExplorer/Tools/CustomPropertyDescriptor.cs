using System;
using System.ComponentModel;

namespace GGExplorer.Tools
{
    /// <summary>
    /// Shows one CustomProperty of a CustomClass as a row of a property grid; the grid reads and
    /// writes the property's value through it, and PropertyValue gives the row's property back.
    /// </summary>
    class CustomPropertyDescriptor : PropertyDescriptor
    {
        public CustomPropertyDescriptor(ref CustomProperty pProperty, Attribute[] pAttributes)
            : base(pProperty.Name, pAttributes)
        {
            PropertyValue = pProperty;
        }

        public CustomProperty PropertyValue { get; private set; }

        public override Type ComponentType { get { return typeof(CustomClass); } }

        public override bool IsReadOnly { get { return PropertyValue.ReadOnly; } }

        public override Type PropertyType { get { return PropertyValue.Type; } }

        public override bool IsBrowsable { get { return PropertyValue.Visible; } }

        public override object GetValue(object component)
        {
            return PropertyValue.Value;
        }

        public override void SetValue(object component, object value)
        {
            PropertyValue.Value = value;
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }
}
