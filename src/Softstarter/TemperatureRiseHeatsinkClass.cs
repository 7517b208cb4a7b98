/*
 * Computes the steady heatsink temperature rise while the motor runs at rated current and stores
 * it, along with the run losses, in the shared CalcValuesClass. It reads the half-period currents
 * that CalcNumberOfStartsClass computes first, so it has to be called after them.
 */
using System;

namespace BelveVik.Softstarter
{
    public class TemperatureRiseHeatsinkClass : NumberOfStartsCalculationsBaseClass
    {
        /// <summary>
        /// Multiplies both rated currents in the run loss; at 1 the loss is taken at exactly rated
        /// current.
        /// </summary>
        private const double MotorServiceFactor = 1;


      
        public TemperatureRiseHeatsinkClass(SoftstarterInputPropertiesType inputProperties, CalcValuesClass calcValues) : base(inputProperties, calcValues)
        {
      
        }

        public void Calculate(SoftStarterDataType softStarter)
        {
            this.softStarter = softStarter;

            TemperatureRiseHeatsinkPTOTR();
        }

        private void TemperatureRiseHeatsinkPTOTR()
        {
            TotPowerLossDuringRun(softStarter);

            // A zero area or Alfa gives a zero run rise rather than a division by zero;
            // CalcTemperaturesClass then uses its fallback run step.
            double heatsinkDegC = softStarter.HeatsinkArea*softStarter.Alfa;

            if (heatsinkDegC == 0)
            {
                calcValues.TemperatureRiseHeatsinkPTOTR = 0;
            }
            else
            {
                calcValues.TemperatureRiseHeatsinkPTOTR = calcValues.TotPowerLossDuringRun/heatsinkDegC;
            }
        }

        private void TotPowerLossDuringRun(SoftStarterDataType softStarter)
        {
            PowerLossDuringRun(softStarter);

            // Six times the single-thyristor run loss, the same factor the start loss uses.
            calcValues.TotPowerLossDuringRun = 6*calcValues.PowerLossDuringRun;
        }

        private void PowerLossDuringRun(SoftStarterDataType softStarter)
        {
            // Per-thyristor run loss: average current × threshold voltage plus RMS current squared
            // × internal resistance.
            CalcValues.PowerLossDuringRun = (MotorServiceFactor * CalcValues.AverageCurrentThyristorHalfPeriod *
                                             softStarter.ThyristorThresholdVoltage) +
                                            Math.Pow(MotorServiceFactor * CalcValues.CurrentThroughThyristorHalfPeriod,
                                                     2) * softStarter.ThyristorInternalRes;
        }
    }
}
