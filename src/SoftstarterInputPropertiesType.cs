using System;
using System.Xml.Serialization;

namespace BelveVik
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org")]
    [System.Xml.Serialization.XmlRootAttribute("SoftstarterInputProperties", Namespace = "http://tempuri.org", IsNullable = false)]
    public class SoftstarterInputPropertiesType : System.ICloneable
    {
        private double ratedCurrentField;

        private double relativeStartingCurrentField;

        private double startTimeField;

        private int numberOfStartsField;

        private double onFactorField;

        private int ambientTemperatureField;

        private int altitudeField;

        private int mainVoltageField;

        private bool byPassContactorField;

        private bool byPassOptimizedField;

        public double RatedCurrent
        {
            get => ratedCurrentField;
            set => ratedCurrentField = value;
        }

        public double RelativeStartingCurrent
        {
            get => relativeStartingCurrentField;
            set => relativeStartingCurrentField = value;
        }

        public double StartTime
        {
            get => startTimeField;
            set => startTimeField = value;
        }

        public int NumberOfStarts
        {
            get => numberOfStartsField;
            set => numberOfStartsField = value;
        }

        public double OnFactor
        {
            get => onFactorField;
            set => onFactorField = value;
        }

        public int AmbientTemperature
        {
            get => ambientTemperatureField;
            set => ambientTemperatureField = value;
        }

        public int Altitude
        {
            get => altitudeField;
            set => altitudeField = value;
        }

        public int MainVoltage
        {
            get => mainVoltageField;
            set => mainVoltageField = value;
        }

        public bool ByPassContactor
        {
            get => byPassContactorField;
            set => byPassContactorField = value;
        }

        public bool ByPassOptimized
        {
            get => byPassOptimizedField;
            set => byPassOptimizedField = value;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
