/*
 * Lets a list of CustomProperty items be shown as the properties of one object: CustomClass keeps
 * them in CollectionBase's list and, as an ICustomTypeDescriptor, turns each one into a
 * CustomPropertyDescriptor when asked for properties with an attribute filter. Its other
 * descriptor members hand off to TypeDescriptor for the class's own metadata. Each CustomProperty
 * carries a name, a value, a type, read-only and visible flags and a TrackingDataCell, and only
 * the value can change after construction.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using GGExplorer.Common;

namespace GGExplorer.Tools
{
    class CustomClass : System.Collections.CollectionBase, ICustomTypeDescriptor
    {
        public void Add(CustomProperty Value)
        {
            List.Add(Value);
        }
        /// <summary>
        /// Removes only the first item whose Name matches by ordinal, case-sensitive comparison,
        /// and does nothing when none matches. The return right after the removal is needed because
        /// continuing the foreach over a changed list would throw.
        /// </summary>
        public void Remove(String Name)
        {
            foreach (CustomProperty prop in List)
            {
                if (prop.Name == Name)
                {
                    List.Remove(prop);
                    return;
                }
            }
        }

        public CustomProperty this[int index]
        {
            get
            {
                return (CustomProperty)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        #region "TypeDescriptor Implementation"
        /// <summary>
        /// Get the class name
        /// </summary>
        public String GetClassName()
        {
            // Passing true makes TypeDescriptor skip this class's own ICustomTypeDescriptor, which
            // keeps these calls from recursing back into themselves.
            return TypeDescriptor.GetClassName(this, true);
        }

        /// <summary>
        /// Get the attributes
        /// </summary>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        /// <summary>
        /// Get the component name
        /// </summary>
        public String GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        /// <summary>
        /// Get the type converter
        /// </summary>
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        /// <summary>
        /// Get the default event
        /// </summary>
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        /// <summary>
        /// Get the defauls property
        /// </summary>
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        /// <summary>
        /// Get the editor
        /// </summary>
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        /// <summary>
        /// Get the events
        /// </summary>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        /// <summary>
        /// Get the events
        /// </summary>
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Builds one descriptor per item in list order and hands each the same attribute array; an
        /// empty list yields an empty collection.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Create a collection object to hold property descriptors
            PropertyDescriptor[] pds = new PropertyDescriptor[this.Count];

            // Iterate the list of CustomProperties
            for (int i = 0; i < Count; i++)
            {
                // Create a new CustomPropertyDescriptor object
                CustomProperty cp = this[i];
                // cp is a local copy of the item reference, so ref lets the constructor reassign
                // only that local, never the list slot.
                pds[i] = new CustomPropertyDescriptor(ref cp, attributes);
            }
            // return the property descriptor collection
            PropertyDescriptorCollection pdcoll = new PropertyDescriptorCollection(pds);
            return pdcoll;
        }

        /// <summary>
        /// Get the properties
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            // Unlike the overload above, this returns the class's own declared properties, not
            // descriptors for the items.
            return TypeDescriptor.GetProperties(this, true);
        }

        /// <summary>
        /// Get the property owner
        /// </summary>
        public Object GetPropertyOwner(PropertyDescriptor pd)
        {
            // The collection itself is reported as the owner of every descriptor, including those
            // built for items.
            return this;
        }

        /// <summary>
        /// Shows the item count, so three items give "3".
        /// </summary>
        public override String ToString()
        {
            return Count.ToString();
        }
        #endregion
    }

    /// <summary>
    /// The CustomProperty class
    /// </summary>
    class CustomProperty
    {
        /// <summary>
        /// The constructor
        /// </summary>
        public CustomProperty(string sName, object value, System.Type type, bool bReadOnly, bool bVisible, TrackingDataCell pCell)
        {
            this.sName = sName;
            this.objValue = value;
            this.type = type;
            this.bReadOnly = bReadOnly;
            this.bVisible = bVisible;
            this.mCell = pCell;
        }

        /// <summary>
        /// Browsable(false) here and on ReadOnly, Visible and TrackingCell leaves Name and Value as
        /// the only members a property grid lists for a CustomProperty.
        /// </summary>
        [Browsable(false)]
        public System.Type Type { get { return type; } }

        [Browsable(false)]
        public bool ReadOnly { get { return bReadOnly; } }

        [DisplayName("Час")]
        public string Name
        {
            get { return sName; }
        }

        [Browsable(false)]
        public bool Visible
        {
            get { return bVisible; }
        }

        [Browsable(false)]
        public TrackingDataCell TrackingCell { get { return mCell; } }

        /// <summary>
        /// The setter stores any object as given; neither ReadOnly nor Type is checked here.
        /// </summary>
        [DisplayName("Швидкість")]
        public object Value
        {
            get { return this.objValue; }
            set { this.objValue = value; }
        }

        private string sName = string.Empty;

        private bool bVisible = true;

        private bool bReadOnly;

        private object objValue;

        private TrackingDataCell mCell = null;

        private Type type = null;
    }
}
