    /*
     * Orders the properties shown in a PropertyGrid by their PropertyOrder attribute.
     * PropertySorter puts each descriptor's order, or 0 when the attribute is absent, into a
     * PropertyOrderPair. It sorts the pairs ascending by order and then by name, and sorts the
     * descriptor collection by the resulting name list. MotorDataPropertyClass applies it through
     * TypeConverter, and its grid uses NoSort, so this order is kept.
     */
    using System;
    using System.Collections;
    using System.ComponentModel;

namespace BelveVik.PropertyGridProperties
{
    public class PropertySorter: ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the grid ask this converter for the property list.
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
            ArrayList orderedProperties = new ArrayList();
            foreach (PropertyDescriptor pd in pdc)
            {
                Attribute attribute = pd.Attributes[typeof(PropertyOrderAttribute)];
                if (attribute != null)
                {
                    PropertyOrderAttribute poa = (PropertyOrderAttribute)attribute;
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, poa.Order));
                }
                else
                {
                    // Unattributed properties get order 0 and so come before Manufacturer, which
                    // has order 1.
                    orderedProperties.Add(new PropertyOrderPair(pd.Name, 0));
                }
            }
            orderedProperties.Sort();
            ArrayList propertyNames = new ArrayList();
            foreach (PropertyOrderPair pop in orderedProperties)
            {
                propertyNames.Add(pop.Name);
            }
            // Sort with a name array places those names first, in the order given.
            return pdc.Sort((string[])propertyNames.ToArray(typeof(string)));
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int _order;

        public PropertyOrderAttribute(int order)
        {
            _order = order;
        }

        public int Order
        {
            get
            {
                return _order;
            }
        }
    }


    public class PropertyOrderPair : IComparable
    {
        private int _order;
        private string _name;

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public PropertyOrderPair(string name, int order)
        {
            _order = order;
            _name = name;
        }

        public int CompareTo(object obj)
        {
            // Casts without a check, so comparing with any other type throws; equal orders fall
            // back to a culture-sensitive name comparison.
            int otherInt = ((PropertyOrderPair)obj)._order;
            if (otherInt == _order)
            {
                string otherName = ((PropertyOrderPair)obj)._name;
                return String.Compare(_name, otherName);
            }
            else if (otherInt > _order)
            {
                return -1;
            }

            return 1;
        }
    }
}
