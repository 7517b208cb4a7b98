using System.Xml.Serialization;

namespace BelveVik
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org")]
    [XmlRootAttribute(Namespace = "http://tempuri.org", IsNullable = false)]
    public partial class LoadData
    {

        private TypeOfLoadType[] typeOfLoadListField;

        private LoadTypeCurveType[] loadTypeCurveListField;

        [System.Xml.Serialization.XmlElementAttribute("TypeOfLoadList")]
        public TypeOfLoadType[] TypeOfLoadList
        {
            get
            {
                return this.typeOfLoadListField;
            }
            set
            {
                this.typeOfLoadListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LoadTypeCurveList")]
        public LoadTypeCurveType[] LoadTypeCurveList
        {
            get
            {
                return this.loadTypeCurveListField;
            }
            set
            {
                this.loadTypeCurveListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org")]
    public partial class TypeOfLoadType
    {

        private string nameField;

        private int loadCurveIndexField;

        private double momentOfInertiaTransformedToMotorShaftField;

        private int loadTorqueAtRatedSpeedDuringStartField;

        private System.DateTime updatedField;

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public int LoadCurveIndex
        {
            get
            {
                return this.loadCurveIndexField;
            }
            set
            {
                this.loadCurveIndexField = value;
            }
        }

        public double MomentOfInertiaTransformedToMotorShaft
        {
            get
            {
                return this.momentOfInertiaTransformedToMotorShaftField;
            }
            set
            {
                this.momentOfInertiaTransformedToMotorShaftField = value;
            }
        }

        public int LoadTorqueAtRatedSpeedDuringStart
        {
            get
            {
                return this.loadTorqueAtRatedSpeedDuringStartField;
            }
            set
            {
                this.loadTorqueAtRatedSpeedDuringStartField = value;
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
