using System;
using System.ComponentModel;

namespace CustomControls.ApplicationBlocks
{
    /// <summary>
    /// Base of the objects shown in a PropertyGrid. The grid sees every public property of the
    /// object under the name, description and category that GetLocalizedName,
    /// GetLocalizedDescription and GetLocalizedCategory return; property names, attributes and
    /// values stay those of the object, so a PropertyOrder or TypeConverter attribute keeps working.
    /// </summary>
    public abstract class DynamicTypeDescriptor : ICustomTypeDescriptor
    {
        /// <summary>
        /// Returns the name shown for the property; the base shows the property name.
        /// </summary>
        public virtual string GetLocalizedName(string name)
        {
            return name;
        }

        /// <summary>
        /// Returns the help text shown for the property named description; the base shows none.
        /// </summary>
        public virtual string GetLocalizedDescription(string description)
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns the name shown for the category given by a property's Category attribute; the
        /// base shows the attribute's category.
        /// </summary>
        public virtual string GetLocalizedCategory(string category)
        {
            return category;
        }

        #region ICustomTypeDescriptor

        // The last argument true reads the object's own type, not this descriptor, so nothing
        // calls back here.
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// Wraps each property of the object in a descriptor that takes its texts from this object.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this, attributes, true);
            PropertyDescriptor[] localized = new PropertyDescriptor[properties.Count];
            for (int i = 0; i < properties.Count; i++)
            {
                localized[i] = new LocalizedPropertyDescriptor(this, properties[i]);
            }
            return new PropertyDescriptorCollection(localized);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion

        /// <summary>
        /// A property of the object shown under the texts of its owner; everything else is passed
        /// to the property's own descriptor.
        /// </summary>
        private class LocalizedPropertyDescriptor : PropertyDescriptor
        {
            private DynamicTypeDescriptor owner;
            private PropertyDescriptor property;

            public LocalizedPropertyDescriptor(DynamicTypeDescriptor owner, PropertyDescriptor property)
                : base(property)
            {
                this.owner = owner;
                this.property = property;
            }

            public override string DisplayName
            {
                get { return owner.GetLocalizedName(property.Name); }
            }

            public override string Description
            {
                get { return owner.GetLocalizedDescription(property.Name); }
            }

            public override string Category
            {
                get { return owner.GetLocalizedCategory(property.Category); }
            }

            public override TypeConverter Converter
            {
                get { return property.Converter; }
            }

            public override Type ComponentType
            {
                get { return property.ComponentType; }
            }

            public override bool IsReadOnly
            {
                get { return property.IsReadOnly; }
            }

            public override Type PropertyType
            {
                get { return property.PropertyType; }
            }

            public override bool CanResetValue(object component)
            {
                return property.CanResetValue(component);
            }

            public override object GetValue(object component)
            {
                return property.GetValue(component);
            }

            public override void ResetValue(object component)
            {
                property.ResetValue(component);
            }

            public override void SetValue(object component, object value)
            {
                property.SetValue(component, value);
            }

            public override bool ShouldSerializeValue(object component)
            {
                return property.ShouldSerializeValue(component);
            }
        }
    }
}
