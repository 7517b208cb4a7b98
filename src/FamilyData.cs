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
    public class FamilyData
    {
        private string familyNameField;

        private SoftStarterDataType[] softStarterDataField;

        private string controlVoltageField;

        private int minAmbientTemperatureField;

        private int maxAmbientTemperatureField;

        private int startsPerHourTableIndexField;

        private int thsMaxField;

        private int tvjMaxField;

        private string versionField;

        public string FamilyName
        {
            get => familyNameField;
            set => familyNameField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute("SoftStarterData")]
        public SoftStarterDataType[] SoftStarterData
        {
            get => softStarterDataField;
            set => softStarterDataField = value;
        }

        public string ControlVoltage
        {
            get => controlVoltageField;
            set => controlVoltageField = value;
        }

        public int MinAmbientTemperature
        {
            get => minAmbientTemperatureField;
            set => minAmbientTemperatureField = value;
        }

        public int MaxAmbientTemperature
        {
            get => maxAmbientTemperatureField;
            set => maxAmbientTemperatureField = value;
        }

        public int StartsPerHourTableIndex
        {
            get => startsPerHourTableIndexField;
            set => startsPerHourTableIndexField = value;
        }

        public int ThsMax
        {
            get => thsMaxField;
            set => thsMaxField = value;
        }

        public int TvjMax
        {
            get => tvjMaxField;
            set => tvjMaxField = value;
        }

        public string Version
        {
            get => versionField;
            set => versionField = value;
        }
    }
}
