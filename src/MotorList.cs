using System.Xml.Serialization;

namespace BelveVik
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org")]
    [XmlRootAttribute(Namespace = "http://tempuri.org", IsNullable = false)]
    public partial class MotorList
    {

        private MotorDataType[] motorDataField;

        private string versionField;

        private MotorCurrentListType[] motorCurrentListField;

        private MotorTorqueListType[] motorTorqueListField;

        [System.Xml.Serialization.XmlElementAttribute("MotorData")]
        public MotorDataType[] MotorData
        {
            get
            {
                return this.motorDataField;
            }
            set
            {
                this.motorDataField = value;
            }
        }

        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MotorCurrentList")]
        public MotorCurrentListType[] MotorCurrentList
        {
            get
            {
                return this.motorCurrentListField;
            }
            set
            {
                this.motorCurrentListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MotorTorqueList")]
        public MotorTorqueListType[] MotorTorqueList
        {
            get
            {
                return this.motorTorqueListField;
            }
            set
            {
                this.motorTorqueListField = value;
            }
        }
    }
}
