using System;
using System.Xml.Serialization;
namespace BelveVik
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org")]
    public class LoadTypeCurveType : object, System.ICloneable
    {

        private int[] valuesField;

        private System.DateTime updatedField;

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        [System.Xml.Serialization.XmlElementAttribute("Values")]
        public int[] Values
        {
            get
            {
                return this.valuesField;
            }
            set
            {
                this.valuesField = value;
            }
        }

        public System.DateTime Updated
        {
            get
            {
                return this.updatedField;
            }
            set
            {
                this.updatedField = value;
            }
        }
    }

}
