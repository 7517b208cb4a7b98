using System;
using System.Xml.Serialization;

namespace BelveVik
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org/VelnerixMotorSchema.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/VelnerixMotorSchema.xsd", IsNullable = false)]
    public class VelnerixMotorList
    {
        private VelnerixMotorDataType[] velnerixMotorDataField;

        private string versionField;

        [System.Xml.Serialization.XmlElementAttribute("VelnerixMotorData")]
        public VelnerixMotorDataType[] VelnerixMotorData
        {
            get => velnerixMotorDataField;
            set => velnerixMotorDataField = value;
        }

        public string Version
        {
            get => versionField;
            set => versionField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/VelnerixMotorSchema.xsd")]
    public class VelnerixMotorDataType
    {
        private string manufacturerField;

        private string typeDesignationField;

        private System.DateTime updatingField;

        private VelnerixMotorDataPropertiesType velnerixMotorPropertiesField;

        public string Manufacturer
        {
            get => manufacturerField;
            set => manufacturerField = value;
        }

        public string TypeDesignation
        {
            get => typeDesignationField;
            set => typeDesignationField = value;
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime Updating
        {
            get => updatingField;
            set => updatingField = value;
        }

        public VelnerixMotorDataPropertiesType VelnerixMotorProperties
        {
            get => velnerixMotorPropertiesField;
            set => velnerixMotorPropertiesField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/VelnerixMotorSchema.xsd")]
    public class VelnerixMotorDataPropertiesType
    {
        private double rtdPowerField;

        private int frequencyField;

        private int polesField;

        private int rtdSpeed400Field;

        private double rtdIn400Field;

        private double rtdIst400Field;

        private double rtdTnField;

        private double rtdTst400Field;

        private double rtdTmax400Field;

        private double jrotField;

        private string tcodeField;

        private double rtdTminField;

        private double rtdNminField;

        private double rtdNmaxField;

        private int rtdVoltField;

        public double RtdPower
        {
            get => rtdPowerField;
            set => rtdPowerField = value;
        }

        public int Frequency
        {
            get => frequencyField;
            set => frequencyField = value;
        }

        public int Poles
        {
            get => polesField;
            set => polesField = value;
        }

        public int RtdSpeed400
        {
            get => rtdSpeed400Field;
            set => rtdSpeed400Field = value;
        }

        public double RtdIn400
        {
            get => rtdIn400Field;
            set => rtdIn400Field = value;
        }

        public double RtdIst400
        {
            get => rtdIst400Field;
            set => rtdIst400Field = value;
        }

        public double RtdTn
        {
            get => rtdTnField;
            set => rtdTnField = value;
        }

        public double RtdTst400
        {
            get => rtdTst400Field;
            set => rtdTst400Field = value;
        }

        public double RtdTmax400
        {
            get => rtdTmax400Field;
            set => rtdTmax400Field = value;
        }

        public double Jrot
        {
            get => jrotField;
            set => jrotField = value;
        }

        public string Tcode
        {
            get => tcodeField;
            set => tcodeField = value;
        }

        public double RtdTmin
        {
            get => rtdTminField;
            set => rtdTminField = value;
        }

        public double RtdNmin
        {
            get => rtdNminField;
            set => rtdNminField = value;
        }

        public double RtdNmax
        {
            get => rtdNmaxField;
            set => rtdNmaxField = value;
        }

        public int RtdVolt
        {
            get => rtdVoltField;
            set => rtdVoltField = value;
        }
    }
}
