using System;
using System.ComponentModel;
using System.Resources;
using BelveVik.ResourceFiles.LoadDataForm;
using Math = System.Math;

namespace BelveVik.PropertyGridProperties
{
    /// <summary>
    /// Property grid data for the load: J and load speed are entered, and the motor-shaft values
    /// and the gear ratio are derived from them.
    /// </summary>
    class LoadDataFormPropertyClass : PropertyBaseClass
    {
        #region Private member variables

        private int motorSpeed;
        private int loadSpeed;
        private string gearRatio;
        
        private double momentOfInertiaMotorShaft;
        private double momentOfInertiaTotalShaft;
        private double momentOfInertiaLoadShaft;
        private double momentOfInertiaJrot;

        #endregion

        #region Properties

        protected override string ResourcePrefix
        {
            get { return "LoadData"; }
        }

        protected override ResourceManager ResourceManager
        {
            get { return LoadDataFormTexts.ResourceManager; }
        }

        /// <summary>
        /// Gets or sets the value of J rot.
        /// </summary>
        [Category("MomentOfInertia")]
        [ReadOnly(true)]
        public double MomentOfInertiaJrot
        {
            // Every getter rounds to three decimals, and CalcValues reads through the getters, so
            // the rounded values are what feed the next calculation.
            get { return Math.Round(this.momentOfInertiaJrot,3); }
            set { this.momentOfInertiaJrot = value; }
        }

        /// <summary>
        /// Gets or sets the value of J motor shaft.
        /// </summary>
        [Category("MomentOfInertia")]
        [ReadOnly(true)]
        public double MomentOfInertiaMotorShaft
        {
            get { return Math.Round(this.momentOfInertiaMotorShaft, 3); }
            set { this.momentOfInertiaMotorShaft = value; }
        }

        /// <summary>
        /// Gets or sets the value of total J motor shaft.
        /// </summary>
        [Category("MomentOfInertia")]
        [ReadOnly(true)]
        public double MomentOfInertiaTotalShaft
        {
            get { return Math.Round(this.momentOfInertiaTotalShaft, 3); }
            set { this.momentOfInertiaTotalShaft = value; }
        }

        /// <summary>
        /// Gets or sets the value of J load shaft.
        /// </summary>
        [Category("InputData")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public double MomentOfInertiaLoadShaft
        {
            get { return Math.Round(this.momentOfInertiaLoadShaft, 3); }
            set 
            {
                this.momentOfInertiaLoadShaft = value;
                // Setting either input recomputes the derived values; RefreshProperties.Repaint
                // makes the grid show them.
                CalcValues();
            }
        }

        /// <summary>
        /// Gets or sets the value of motor speed.
        /// </summary>
        [ReadOnly(true)]
        [Category("SpeedData")]
        public int MotorSpeed
        {
            get { return this.motorSpeed; }
            set { this.motorSpeed = value; }
        }

        /// <summary>
        /// Gets or sets the value of load speed.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("InputData")]
        public int LoadSpeed
        {
            get { return this.loadSpeed; }
            set
            {
                this.loadSpeed = value;
                CalcValues();
                
            }
        }

        /// <summary>
        /// Gets or sets the value of gear ratio.
        /// </summary>
        [Category("SpeedData")]
        [ReadOnly(true)]
        public string GearRatio
        {
            get { return this.gearRatio; }
            set { this.gearRatio = value; }
        }

        #endregion

        #region Private methods

        private void CalcValues()
        {
            // A zero speed leaves the derived values unchanged, which also avoids dividing by
            // zero; MotorSpeed has to be set before an input changes or nothing is calculated.
            if (LoadSpeed == 0 || this.MotorSpeed == 0)
            {
                return;
            }
            // The load inertia is referred to the motor shaft by the square of the speed ratio:
            // load speed 750 and motor speed 1500 give 0.25 × J load.
            this.MomentOfInertiaMotorShaft = StaticClass.MathPower((double)this.loadSpeed / (double)this.MotorSpeed, 2) * this.MomentOfInertiaLoadShaft;
            this.MomentOfInertiaTotalShaft = Math.Round(this.MomentOfInertiaJrot + this.MomentOfInertiaMotorShaft, 3);
            // Example: 750 and 1500 give "1 : 0.50".
            this.GearRatio = "1 : " + ((double)LoadSpeed / (double)MotorSpeed).ToString("0.00");
        }

        #endregion

        public LoadDataFormPropertyClass()
        {
        }
    }
}
