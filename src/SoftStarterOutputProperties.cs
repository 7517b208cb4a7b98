using System;
using System.Xml;

namespace BelveVik
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org", IsNullable = false)]
    public class SoftStarterOutputProperties
    {

        private string typeDesignationField;

        private double ratedCurrentField;

        private int maxVoltageField;

        private int numberOfStartsField;

        private string oLClassField;

        private string calculationMethodField;

        private string[] supplyVoltagesField;

        private string[] faultContactsField;

        private string connectionTypeField;

        /// <remarks/>
        public string TypeDesignation
        {
            get
            {
                return this.typeDesignationField;
            }
            set
            {
                this.typeDesignationField = value;
            }
        }

        /// <remarks/>
        public double RatedCurrent
        {
            get
            {
                return this.ratedCurrentField;
            }
            set
            {
                this.ratedCurrentField = value;
            }
        }

        /// <remarks/>
        public int MaxVoltage
        {
            get
            {
                return this.maxVoltageField;
            }
            set
            {
                this.maxVoltageField = value;
            }
        }

        /// <remarks/>
        public int NumberOfStarts
        {
            get
            {
                return this.numberOfStartsField;
            }
            set
            {
                this.numberOfStartsField = value;
            }
        }

        /// <remarks/>
        public string OLClass
        {
            get
            {
                return this.oLClassField;
            }
            set
            {
                this.oLClassField = value;
            }
        }

        /// <remarks/>
        public string CalculationMethod
        {
            get
            {
                return this.calculationMethodField;
            }
            set
            {
                this.calculationMethodField = value;
            }
        }

        [XmlElement("SupplyVoltages")]
        public string[] SupplyVoltages
        {
            get { return supplyVoltagesField; }
            set { supplyVoltagesField = value; }
        }

        [XmlElement("FaultContacts")]
        public string[] FaultContacts
        {
            get { return faultContactsField; }
            set { faultContactsField = value; }
        }

        public string ConnectionType
        {
            get
            {
                return connectionTypeField;
            }
            set
            {
                connectionTypeField = value;
            }
        }
    }
}
