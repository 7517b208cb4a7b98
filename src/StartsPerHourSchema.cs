using System;
using System.Xml.Serialization;

namespace BelveVik
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org", IsNullable = false)]
    public class StartsPerHourList
    {
        private StartPerHourType[] startsPerHourField;

        [System.Xml.Serialization.XmlElementAttribute("StartsPerHour")]
        public StartPerHourType[] StartsPerHour
        {
            get => startsPerHourField;
            set => startsPerHourField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org")]
    public class StartPerHourType
    {
        private int startsPerHourField;

        private double[] deltaTvjField;

        private System.DateTime updatedField;

        public int StartsPerHour
        {
            get => startsPerHourField;
            set => startsPerHourField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute("DeltaTvj")]
        public double[] DeltaTvj
        {
            get => deltaTvjField;
            set => deltaTvjField = value;
        }

        public System.DateTime Updated
        {
            get => updatedField;
            set => updatedField = value;
        }
    }
}
