namespace BelveVik
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org")]
    public partial class MotorDataPropertiesType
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

        private bool preSelectedField;

        private string tcodeField;

        private double rtdTminField;

        private double rtdNminField;

        private double rtdNmaxField;

        private int rtdVoltField;

        private double rtdIn400OrgField;

        private int rtdSpeed400OrgField;

        private double rtdTnOrgField;

        public double RtdPower
        {
            get
            {
                return this.rtdPowerField;
            }
            set
            {
                this.rtdPowerField = value;
            }
        }

        public int Frequency
        {
            get
            {
                return this.frequencyField;
            }
            set
            {
                this.frequencyField = value;
            }
        }

        public int Poles
        {
            get
            {
                return this.polesField;
            }
            set
            {
                this.polesField = value;
            }
        }

        public int RtdSpeed400
        {
            get
            {
                return this.rtdSpeed400Field;
            }
            set
            {
                this.rtdSpeed400Field = value;
            }
        }

        public double RtdIn400
        {
            get
            {
                return this.rtdIn400Field;
            }
            set
            {
                this.rtdIn400Field = value;
            }
        }

        public double RtdIst400
        {
            get
            {
                return this.rtdIst400Field;
            }
            set
            {
                this.rtdIst400Field = value;
            }
        }

        public double RtdTn
        {
            get
            {
                return this.rtdTnField;
            }
            set
            {
                this.rtdTnField = value;
            }
        }

        public double RtdTst400
        {
            get
            {
                return this.rtdTst400Field;
            }
            set
            {
                this.rtdTst400Field = value;
            }
        }

        public double RtdTmax400
        {
            get
            {
                return this.rtdTmax400Field;
            }
            set
            {
                this.rtdTmax400Field = value;
            }
        }

        public double Jrot
        {
            get
            {
                return this.jrotField;
            }
            set
            {
                this.jrotField = value;
            }
        }

        public bool PreSelected
        {
            get
            {
                return this.preSelectedField;
            }
            set
            {
                this.preSelectedField = value;
            }
        }

        public string Tcode
        {
            get
            {
                return this.tcodeField;
            }
            set
            {
                this.tcodeField = value;
            }
        }

        public double RtdTmin
        {
            get
            {
                return this.rtdTminField;
            }
            set
            {
                this.rtdTminField = value;
            }
        }

        public double RtdNmin
        {
            get
            {
                return this.rtdNminField;
            }
            set
            {
                this.rtdNminField = value;
            }
        }

        public double RtdNmax
        {
            get
            {
                return this.rtdNmaxField;
            }
            set
            {
                this.rtdNmaxField = value;
            }
        }

        public int RtdVolt
        {
            get
            {
                return this.rtdVoltField;
            }
            set
            {
                this.rtdVoltField = value;
            }
        }

        public double RtdIn400Org
        {
            get
            {
                return this.rtdIn400OrgField;
            }
            set
            {
                this.rtdIn400OrgField = value;
            }
        }

        public int RtdSpeed400Org
        {
            get
            {
                return this.rtdSpeed400OrgField;
            }
            set
            {
                this.rtdSpeed400OrgField = value;
            }
        }

        public double RtdTnOrg
        {
            get
            {
                return this.rtdTnOrgField;
            }
            set
            {
                this.rtdTnOrgField = value;
            }
        }
    }
}
