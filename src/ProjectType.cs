using System;
using System.Xml.Serialization;

namespace BelveVik
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org")]
    [XmlRootAttribute("Project", Namespace = "http://tempuri.org", IsNullable = false)]
    public partial class ProjectType
    {

        private string projectVersionField;

        private TypeOfLoadType selectedLoadField;

        private TypeOfLoadType userEditedLoadField;

        private MotorDataType selectedMotorField;

        private int ambientTemperatureField;

        private int maxAltitudeField;

        private int mainVoltageField;

        private int frequencyField;

        private int numberOfStartsField;

        private bool byPassContactorField;

        private int onFactorField;

        private string motorManufacturerField;

        private string motorTypeDesignationField;

        private int selectedLoadIndexField;

        private string userEditedLoadNameField;

        private LoadTypeCurveType userEditedLoadCurveField;

        private int loadShaftSpeedField;

        private int powerInServiceField;

        private double relativeStartingCurrentField;

        private bool defaultMotorSelectedField;

        private double relativeStartingTorqueField;

        private double relativeMaximumTorqueField;

        private double ratedPowerField;

        private double ratedCurrentField;

        private double ratedTorqueField;

        private double momentofInertiaField;

        private double ratedSpeedField;

        private string mILoadShaftField;

        public string ProjectVersion
        {
            get
            {
                return this.projectVersionField;
            }
            set
            {
                this.projectVersionField = value;
            }
        }

        public TypeOfLoadType SelectedLoad
        {
            get
            {
                return this.selectedLoadField;
            }
            set
            {
                this.selectedLoadField = value;
            }
        }

        public TypeOfLoadType UserEditedLoad
        {
            get
            {
                return this.userEditedLoadField;
            }
            set
            {
                this.userEditedLoadField = value;
            }
        }

        public MotorDataType SelectedMotor
        {
            get
            {
                return this.selectedMotorField;
            }
            set
            {
                this.selectedMotorField = value;
            }
        }

        public int AmbientTemperature
        {
            get
            {
                return this.ambientTemperatureField;
            }
            set
            {
                this.ambientTemperatureField = value;
            }
        }

        public int MaxAltitude
        {
            get
            {
                return this.maxAltitudeField;
            }
            set
            {
                this.maxAltitudeField = value;
            }
        }

        public int MainVoltage
        {
            get
            {
                return this.mainVoltageField;
            }
            set
            {
                this.mainVoltageField = value;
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

        public bool ByPassContactor
        {
            get
            {
                return this.byPassContactorField;
            }
            set
            {
                this.byPassContactorField = value;
            }
        }

        public int OnFactor
        {
            get
            {
                return this.onFactorField;
            }
            set
            {
                this.onFactorField = value;
            }
        }

        public string MotorManufacturer
        {
            get
            {
                return this.motorManufacturerField;
            }
            set
            {
                this.motorManufacturerField = value;
            }
        }

        public string MotorTypeDesignation
        {
            get
            {
                return this.motorTypeDesignationField;
            }
            set
            {
                this.motorTypeDesignationField = value;
            }
        }

        public int SelectedLoadIndex
        {
            get
            {
                return this.selectedLoadIndexField;
            }
            set
            {
                this.selectedLoadIndexField = value;
            }
        }

        public string UserEditedLoadName
        {
            get
            {
                return this.userEditedLoadNameField;
            }
            set
            {
                this.userEditedLoadNameField = value;
            }
        }

        public LoadTypeCurveType UserEditedLoadCurve
        {
            get
            {
                return this.userEditedLoadCurveField;
            }
            set
            {
                this.userEditedLoadCurveField = value;
            }
        }

        public int LoadShaftSpeed
        {
            get
            {
                return this.loadShaftSpeedField;
            }
            set
            {
                this.loadShaftSpeedField = value;
            }
        }

        public int PowerInService
        {
            get
            {
                return this.powerInServiceField;
            }
            set
            {
                this.powerInServiceField = value;
            }
        }

        public double RelativeStartingCurrent
        {
            get
            {
                return this.relativeStartingCurrentField;
            }
            set
            {
                this.relativeStartingCurrentField = value;
            }
        }

        public bool DefaultMotorSelected
        {
            get
            {
                return this.defaultMotorSelectedField;
            }
            set
            {
                this.defaultMotorSelectedField = value;
            }
        }

        public double RelativeStartingTorque
        {
            get
            {
                return this.relativeStartingTorqueField;
            }
            set
            {
                this.relativeStartingTorqueField = value;
            }
        }

        public double RelativeMaximumTorque
        {
            get
            {
                return this.relativeMaximumTorqueField;
            }
            set
            {
                this.relativeMaximumTorqueField = value;
            }
        }

        public double RatedPower
        {
            get
            {
                return this.ratedPowerField;
            }
            set
            {
                this.ratedPowerField = value;
            }
        }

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

        public double RatedTorque
        {
            get
            {
                return this.ratedTorqueField;
            }
            set
            {
                this.ratedTorqueField = value;
            }
        }

        public double MomentofInertia
        {
            get
            {
                return this.momentofInertiaField;
            }
            set
            {
                this.momentofInertiaField = value;
            }
        }

        public double RatedSpeed
        {
            get
            {
                return this.ratedSpeedField;
            }
            set
            {
                this.ratedSpeedField = value;
            }
        }

        public string MILoadShaft
        {
            get
            {
                return this.mILoadShaftField;
            }
            set
            {
                this.mILoadShaftField = value;
            }
        }
    }
}
