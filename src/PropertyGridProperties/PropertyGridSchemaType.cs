/*
 * Two abstract bases for property-grid editing. One turns a derived string list into a fixed
 * drop-down of allowed values. The other resolves display names, descriptions and categories from
 * a resource manager, using ResourcePrefix plus "Name_", "Desc_" or "Category_" plus the raw key.
 */
using System.ComponentModel;
using CustomControls.ApplicationBlocks;
using System.Resources;
using BelveVik.Properties;

namespace BelveVik.PropertyGridProperties
{
    public abstract class ComboBoxPropertyClass : StringConverter
    {
        /// <summary>
        /// This is read on every GetStandardValues call, so each drop-down reflects the list at
        /// that moment.
        /// </summary>
        protected abstract string[] List { get; }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(List);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returning true limits input to the listed values; free text is not accepted.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

    }
    public abstract class PropertyBaseClass : DynamicTypeDescriptor
    {


        protected abstract string ResourcePrefix { get; }

        protected abstract ResourceManager ResourceManager { get; }

        public override string GetLocalizedName(string name)
        {

            string resKey = ResourcePrefix + "Name_" + name;

            string n = GetResourceString(resKey);

            // A missing name resource shows as "Empty: " followed by the raw name, while a missing
            // description or category passes through as null from GetString.
            if (n == null)
                return "Empty: " + name;
            else
                return n;


        }

        public override string GetLocalizedDescription(string description)
        {
            string resKey = ResourcePrefix + "Desc_" + description;

            return GetResourceString(resKey);
        }

        public override string GetLocalizedCategory(string category)
        {
            string resKey = ResourcePrefix + "Category_" + category;

            return GetResourceString(resKey);
        }

        private string GetResourceString(string key)
        {
            return ResourceManager.GetString(key);
        }



    }


}
