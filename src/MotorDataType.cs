namespace BelveVik
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org")]
    public partial class MotorDataType
    {

        private string manufacturerField;

        private string typeDesignationField;

        private System.DateTime updatingField;

        private MotorDataPropertiesType motorPropertiesField;

        public string Manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime Updating
        {
            get
            {
                return this.updatingField;
            }
            set
            {
                this.updatingField = value;
            }
        }

        public MotorDataPropertiesType MotorProperties
        {
            get
            {
                return this.motorPropertiesField;
            }
            set
            {
                this.motorPropertiesField = value;
            }
        }
    }
}
