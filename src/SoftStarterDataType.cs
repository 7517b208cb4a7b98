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
    public class SoftStarterDataType
    {
        private string typeField;

        private string orderCodeField;

        private double ratedCurrentInlineField;

        private double ratedCurrentInsideDeltaField;

        private double cTMinCurrentField;

        private double cTMaxCurrentField;

        private int minMainVoltageField;

        private int maxMainVoltageField;

        private string supplyVoltageField;

        private int serviceFactorField;

        private double[] startingCapacityField;

        private double thyristorInternalResField;

        private double thyristorThresholdVoltageField;

        private double[] thyristorThermalResField;

        private double[] heatsinkField;

        private double heatsinkMassField;

        private double heatsinkAreaField;

        private double alfaField;

        private System.DateTime updatedField;

        private System.DateTime checkedField;

        private int calculatedNumberOfStartsField;

        public string Type
        {
            get => typeField;
            set => typeField = value;
        }

        public string OrderCode
        {
            get => orderCodeField;
            set => orderCodeField = value;
        }

        public double RatedCurrentInline
        {
            get => ratedCurrentInlineField;
            set => ratedCurrentInlineField = value;
        }

        public double RatedCurrentInsideDelta
        {
            get => ratedCurrentInsideDeltaField;
            set => ratedCurrentInsideDeltaField = value;
        }

        public double CTMinCurrent
        {
            get => cTMinCurrentField;
            set => cTMinCurrentField = value;
        }

        public double CTMaxCurrent
        {
            get => cTMaxCurrentField;
            set => cTMaxCurrentField = value;
        }

        public int MinMainVoltage
        {
            get => minMainVoltageField;
            set => minMainVoltageField = value;
        }

        public int MaxMainVoltage
        {
            get => maxMainVoltageField;
            set => maxMainVoltageField = value;
        }

        public string SupplyVoltage
        {
            get => supplyVoltageField;
            set => supplyVoltageField = value;
        }

        public int ServiceFactor
        {
            get => serviceFactorField;
            set => serviceFactorField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute("StartingCapacity")]
        public double[] StartingCapacity
        {
            get => startingCapacityField;
            set => startingCapacityField = value;
        }

        public double ThyristorInternalRes
        {
            get => thyristorInternalResField;
            set => thyristorInternalResField = value;
        }

        public double ThyristorThresholdVoltage
        {
            get => thyristorThresholdVoltageField;
            set => thyristorThresholdVoltageField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute("ThyristorThermalRes")]
        public double[] ThyristorThermalRes
        {
            get => thyristorThermalResField;
            set => thyristorThermalResField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute("Heatsink")]
        public double[] Heatsink
        {
            get => heatsinkField;
            set => heatsinkField = value;
        }

        public double HeatsinkMass
        {
            get => heatsinkMassField;
            set => heatsinkMassField = value;
        }

        public double HeatsinkArea
        {
            get => heatsinkAreaField;
            set => heatsinkAreaField = value;
        }

        public double Alfa
        {
            get => alfaField;
            set => alfaField = value;
        }

        public System.DateTime Updated
        {
            get => updatedField;
            set => updatedField = value;
        }

        public System.DateTime Checked
        {
            get => checkedField;
            set => checkedField = value;
        }

        public int CalculatedNumberOfStarts
        {
            get => calculatedNumberOfStartsField;
            set => calculatedNumberOfStartsField = value;
        }
    }
}
