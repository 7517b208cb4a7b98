namespace BelveVik.Softstarter
{
    /// <summary>
    /// Holds the intermediate and final thermal results of one calculation. The reference numbers
    /// in each property refer to the formulas they come from.
    /// </summary>
    public class CalcValuesClass
    {
        private double ratedMotorCurrentField;
        private double ratedMotorCurrentTopValueField;
        private double currentThroughThyristorHalfPeriodField;
        private double temperatureRiseHeatsinkPTOTSTField;
        private double temperatureRiseHeatsinkPTOTRField;
        private double thermalTimeConstantField;
        private double averageCurrentThyristorHalfPeriodField;
        private double powerLossDuringRunField;
        private double totPowerLossDuringRunField;
        private double heatsinkAreaUsedDuringStartField;
        private double powerLossDuringStartField;
        private double totPowerLossDuringStartField;
        /// <summary>
        /// Per-step temperature rise of the heat sink in degrees C per second, filled by the
        /// calculations.
        /// </summary>
        private double[] temperatureRiseField;  // Temperature rise of the Heat sink in Deg C/sec.
        private double[] temperatureAfterField; // Temperature of the Heat sink in Deg C.

        /// <summary>
        ///  Rated Motor current
        ///  T 20.4 in article
        /// </summary>
        public double RatedMotorCurrent
        {
            get
            {
                return this.ratedMotorCurrentField;
            }
            set
            {
                this.ratedMotorCurrentField = value;
            }
        }

        /// <summary>
        ///  Value of the top of Softstarter Model
        /// </summary>
        public double RatedMotorCurrentTopValue
        {
            get
            {
                return this.ratedMotorCurrentTopValueField;
            }
            set
            {
                this.ratedMotorCurrentTopValueField = value;
            }
        }
 
        /// <summary>
        /// Current Trough each thyristor during the starting T 20.28 in article
        /// </summary>
        public double CurrentThroughThyristorHalfPeriod
        {
            get
            {
                return this.currentThroughThyristorHalfPeriodField;
            }
            set
            {
                this.currentThroughThyristorHalfPeriodField = value;
            }
        }

        /// <summary>
        /// Temperature of the heat sink after start.
        /// T 20.32 in article
        /// </summary>
        public double TemperatureRiseHeatsinkPTOTST
        {
            get
            {
                return this.temperatureRiseHeatsinkPTOTSTField;
            }
            set
            {
                this.temperatureRiseHeatsinkPTOTSTField = value;
            }
        }

        /// <summary>
        /// Temperature of the heat sink after run.
        /// T 20.33 in article
        /// </summary>
        public double TemperatureRiseHeatsinkPTOTR
        {
            get
            {
                return this.temperatureRiseHeatsinkPTOTRField;
            }
            set
            {
                this.temperatureRiseHeatsinkPTOTRField = value;
            }
        }

        /// <summary>
        /// Thermal time constant of the heat sink and thyristor.
        /// T 20.34 in article
        /// </summary>
        public double ThermalTimeConstant
        {
            get
            {
                return this.thermalTimeConstantField;
            }
            set
            {
                this.thermalTimeConstantField = value;
            }
        }

        /// <summary>
        /// Average current through one thyristor.
        /// T 20.37 in article
        /// </summary>
        public double AverageCurrentThyristorHalfPeriod
        {
            get
            {
                return this.averageCurrentThyristorHalfPeriodField;
            }
            set
            {
                this.averageCurrentThyristorHalfPeriodField = value;
            }
        }

        /// <summary>
        /// Losses in one semiconductors during normal run.
        /// T 20.39 in article
        /// </summary>
        public double PowerLossDuringRun
        {
            get
            {
                return this.powerLossDuringRunField;
            }
            set
            {
                this.powerLossDuringRunField = value;
            }
        }

        /// <summary>
        /// Total losses in all semiconductors during normal run.
        /// T 20.40 in article
        /// </summary>
        public double TotPowerLossDuringRun
        {
            get
            {
                return this.totPowerLossDuringRunField;
            }
            set
            {
                this.totPowerLossDuringRunField = value;
            }
        }

        /// <summary>
        /// Heat sink area to be use during starting.
        /// T 20.42 in article
        /// </summary>
        public double HeatsinkAreaUsedDuringStart
        {
            get
            {
                return this.heatsinkAreaUsedDuringStartField;
            }
            set
            {
                this.heatsinkAreaUsedDuringStartField = value;
            }
        }

        /// <summary>
        /// Losses in one semiconductors during starting.
        /// T 20.41 in article
        /// </summary>
        public double PowerLossDuringStart
        {
            get
            {
                return this.powerLossDuringStartField;
            }
            set
            {
                this.powerLossDuringStartField = value;
            }
        }

        /// <summary>
        /// Total losses in all semiconductors during starting.
        /// T 20.43 in article
        /// </summary>
        public double TotPowerLossDuringStart
        {
            get
            {
                return this.totPowerLossDuringStartField;
            }
            set
            {
                this.totPowerLossDuringStartField = value;
            }
        }
 
        /// <summary>
        /// Temperature rise of the Heat sink in Deg C/sec. 
        /// T 20.45 in article
        /// </summary>
        public double[] TemperatureRise
        {
            get
            {
                return this.temperatureRiseField;
            }
            set
            {
                this.temperatureRiseField = value;
            }
        }

        /// <summary>
        /// Temperature of the Heat sink in Deg C.
        /// T 20.46 in article
        /// </summary>
        public double[] TemperatureAfter
        {
            get
            {
                return this.temperatureAfterField;
            }
            set
            {
                this.temperatureAfterField = value;
            }
        }

        /// <summary>
        /// All scalar results start at zero, and both temperature arrays get 406 zeroed entries.
        /// Code that indexes them assumes this fixed length.
        /// </summary>
        public CalcValuesClass()
        {
            RatedMotorCurrent = 0;
            RatedMotorCurrentTopValue = 0;
            CurrentThroughThyristorHalfPeriod = 0;
            TemperatureRiseHeatsinkPTOTST = 0;
            TemperatureRiseHeatsinkPTOTR = 0;
            ThermalTimeConstant = 0;
            AverageCurrentThyristorHalfPeriod = 0;
            PowerLossDuringRun = 0;
            TotPowerLossDuringRun = 0;
            HeatsinkAreaUsedDuringStart = 0;
            PowerLossDuringStart = 0;
            TotPowerLossDuringStart = 0;
            // A new array replaces whatever the property held before, so references to the earlier
            // array stop tracking this object.
            TemperatureAfter = new double[406];
            TemperatureRise = new double[406];
            // The loop sets values the runtime already gives new double arrays; it only makes the
            // zero start explicit.
            for (int i = 0; i < 406; i++)
            {
                TemperatureRise[i] = 0;
                TemperatureAfter[i] = 0;
            }
        }
    }
}
