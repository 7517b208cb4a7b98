/*
 * Finds how many starts per hour a soft starter can take by raising the count from 1 until a
 * thermal or timing limit fails, then reporting the last count that passed. CalcNumberOfStarts
 * first fills the CalcValuesClass with rated-current figures, running and starting heatsink
 * temperature rises and the thermal time constant, in an order where each step reads what earlier
 * steps wrote. Its loop then asks PauseAndRunTimeClass for the cycle timing and
 * CalcTemperaturesClass for the temperature profile. It checks these against the starts-per-hour
 * table and the family's Tvj and Ths limits, and stores the result on the SoftStarterDataType as
 * well as returning it.
 */
using System;

using BelveVik.Softstarter;
using BelveVik.Softstarter.PST;


namespace BelveVik.Softstarter
{
    public class CalcNumberOfStartsClass
    {
        private const int CYCLES = 135;

        /// <summary>
        /// Three slots per simulated cycle (start, run, pause) times CYCLES: 3 × 135 = 405, which
        /// is why the last cycle sits at indices 402 to 404.
        /// </summary>
        private const int CYCLES_TIMES_3 = 405;

        /// <summary>
        /// Used only as the factor on HeatsinkMass in ThermalTimeConstant: τ = 900 × HeatsinkMass /
        /// (Alfa × HeatsinkArea).
        /// </summary>
        private const int SPECIFIC_HEAT_CAPACITY = 900;

        public int NumberOfStarts
        {
            get { return numberOfStarts; }
        }


        // FIELDS
        private CalcValuesClass calcValues;

        private PauseAndRunTimeClass pauseAndRunTime;

        private CalcTemperaturesClass temperatureCalc;

        private TemperatureRiseHeatsinkClass temperatureRiseHeatsink;

        private SoftstarterInputPropertiesType inputProperties;

        private SoftStarterOutputProperties outputProperties;

        private FamilyData familyData;

        /// <summary>
        /// Table rows of a starts-per-hour value with one DeltaTvj column per family;
        /// GetNoOfStartsFromDeltaValue picks the column from familyData.StartsPerHourTableIndex.
        /// </summary>
        protected StartsPerHourList sphData;

        private int numberOfStarts = -1;


        /// <summary>
        /// The temperature and heatsink calculators read values that this class writes into
        /// calcValues (such as the rated currents and TemperatureRiseHeatsinkPTOTST), so the
        /// results are only meaningful when all of them were built on the same CalcValuesClass
        /// instance.
        /// </summary>
        public CalcNumberOfStartsClass(FamilyData familyData,
                                       SoftstarterInputPropertiesType inputProperties,
                                       SoftStarterOutputProperties outputProperties,
                                       StartsPerHourList sphData,
                                       PauseAndRunTimeClass pauseAndRunTime,
                                       CalcTemperaturesClass temperatureCalc,
                                       TemperatureRiseHeatsinkClass temperatureRiseHeatsink,
                                       CalcValuesClass calcValues)
        {
            this.inputProperties = inputProperties;
            this.outputProperties = outputProperties;
            this.familyData = familyData;
            this.sphData = sphData;

            this.pauseAndRunTime = pauseAndRunTime;
            this.temperatureCalc = temperatureCalc;
            this.temperatureRiseHeatsink = temperatureRiseHeatsink;
            this.calcValues = calcValues;
        }

        public int CalcNumberOfStarts(SoftStarterDataType softStarter)
        {
            // Starts at 1 because PauseAndRunTimeClass divides 3600 by this count.
            int noOfStarts = 1;


            // The order matters: the heatsink run rise and both power losses read the half-period
            // currents set here, and TemperatureRiseHeatsinkPTOTST needs the start-area and total
            // start loss computed just before it.
            CalcRatedCurrentValues();

            TemperatureRiseHeatsinkPTOTR(softStarter);

            ThermalTimeConstant(softStarter);

            HeatsinkAreaUsedDuringStart(softStarter);

            PowerLossDuringStart(softStarter);

            TotPowerLossDuringStart(softStarter);

            TemperatureRiseHeatsinkPTOTST(softStarter);

            // Each pass tests one more start per hour. The loop always ends by 120: at 120 starts
            // the cycle is 3600 / 120 = 30 s, which meets the CycleTime <= 30 test, if no earlier
            // test has already returned.
            while (true)
            {
                pauseAndRunTime.Calculate(noOfStarts);

                double deltaTemp = temperatureCalc.Calculate(familyData.FamilyName,
                                                             pauseAndRunTime,
                                                             softStarter);

                // Returns -1 when deltaTemp exceeds the first table row, which makes the next test
                // true for any count and ends the search.
                int maxStartsFromDeltaTemp = GetNoOfStartsFromDeltaValue(noOfStarts, softStarter, deltaTemp, sphData);

                if (noOfStarts > maxStartsFromDeltaTemp)
                {
                    return ReturnSoftStarter(softStarter, noOfStarts);
                }

                // Index 402 is the junction temperature after the start of the last simulated
                // cycle.
                if (TvjMaxTooHigh(softStarter))
                {
                    return ReturnSoftStarter(softStarter, noOfStarts);
                }

                if (ThsMaxTooHigh(softStarter))
                {
                    return ReturnSoftStarter(softStarter, noOfStarts);
                }

                if (noOfStarts > pauseAndRunTime.MaxNumberOfStarts)
                {
                    return ReturnSoftStarter(softStarter, noOfStarts);
                }

                // A cycle of 30 s or less means 120 or more starts. A negative pause or run time
                // means the start time no longer fits in the cycle.
                if (pauseAndRunTime.CycleTime <= 30 ||
                    pauseAndRunTime.PauseTime < 0 ||
                    pauseAndRunTime.RunTime < 0)
                {
                    return ReturnSoftStarter(softStarter, noOfStarts);
                }

                noOfStarts++;
            }
        }


        /// <summary>
        /// Example: 100 A rated gives a peak of 141.4 A, a half-period RMS of 100 / √2 = 70.7 A and
        /// a half-period average of 141.4 / π = 45.0 A.
        /// </summary>
        private void CalcRatedCurrentValues()
        {
            calcValues.RatedMotorCurrent = inputProperties.RatedCurrent;
            calcValues.RatedMotorCurrentTopValue = calcValues.RatedMotorCurrent * Math.Sqrt(2);
            calcValues.CurrentThroughThyristorHalfPeriod = calcValues.RatedMotorCurrent / Math.Sqrt(2);
            calcValues.AverageCurrentThyristorHalfPeriod =
                calcValues.RatedMotorCurrentTopValue / Math.PI;
        }

        private void TemperatureRiseHeatsinkPTOTR(SoftStarterDataType softStarter)
        {
            temperatureRiseHeatsink.Calculate(softStarter);
        }

        /// <summary>
        /// Example: mass 2, Alfa 10, area 0.5 gives 900 × 2 / (10 × 0.5) = 360. A zero product
        /// falls back to 1 to avoid a division by zero.
        /// </summary>
        private void ThermalTimeConstant(SoftStarterDataType softStarter)
        {
            double tc = softStarter.Alfa * softStarter.HeatsinkArea;

            if (tc == 0)
            {
                calcValues.ThermalTimeConstant = 1;
            }
            else
            {
                calcValues.ThermalTimeConstant = SPECIFIC_HEAT_CAPACITY * softStarter.HeatsinkMass / tc;
            }
        }

        /// <summary>
        /// Finds the bracket of start times that holds StartTime. Example: 8 s fails at indices 0
        /// and 1 and breaks at 2 because 7 &lt; 8 &lt;= 10, so Heatsink[3] is read.
        /// </summary>
        private void HeatsinkAreaUsedDuringStart(SoftStarterDataType softStarter)
        {
            int[] tPTA = new[] { 2, 5, 7, 10, 15, 20, 25, 30, 40, 50, 75, 100, 120 };

            int indexPTA = 0;

            for (; indexPTA < tPTA.Length; indexPTA++)
            {
                // As in the lookup in CalcTemperaturesClass, start times of 2 s or less stop at
                // index 0.
                if (indexPTA + 1 == tPTA.Length ||
                    inputProperties.StartTime <= tPTA[indexPTA] ||
                    (inputProperties.StartTime > tPTA[indexPTA] && inputProperties.StartTime <= tPTA[indexPTA + 1]))
                {
                    break;
                }
            }

            // Only reached at index 12, that is for start times above 120 s, where no Heatsink
            // entry is used and the start area becomes zero.
            if (indexPTA + 1 > 12)
            {
                calcValues.HeatsinkAreaUsedDuringStart = 0;
            }
            else
            {
                // The Heatsink entry is taken as a percentage of the full HeatsinkArea.
                calcValues.HeatsinkAreaUsedDuringStart = (softStarter.Heatsink[indexPTA + 1] / 100) *
                                                         softStarter.HeatsinkArea;
            }
        }

        private void PowerLossDuringStart(SoftStarterDataType softStarter)
        {
            // Loss per thyristor during start: relative starting current × average current ×
            // threshold voltage, plus (relative starting current × RMS current)² × internal
            // resistance.
            calcValues.PowerLossDuringStart =
                inputProperties.RelativeStartingCurrent * calcValues.AverageCurrentThyristorHalfPeriod *
                softStarter.ThyristorThresholdVoltage +
                Math.Pow(inputProperties.RelativeStartingCurrent * calcValues.CurrentThroughThyristorHalfPeriod, 2) *
                softStarter.ThyristorInternalRes;
        }

        private void TotPowerLossDuringStart(SoftStarterDataType softStarter)
        {
            // Scales the single-thyristor loss by six, the same factor
            // TemperatureRiseHeatsinkClass applies to the run loss.
            calcValues.TotPowerLossDuringStart = 6 * calcValues.PowerLossDuringStart;
        }

        private void TemperatureRiseHeatsinkPTOTST(SoftStarterDataType softStarter)
        {
            // When the start area is zero (start time over 120 s, or Alfa zero) the loss is
            // divided by 1 instead, so the rise equals the total start loss.
            double heatsinkDegC = calcValues.HeatsinkAreaUsedDuringStart * softStarter.Alfa;

            if (heatsinkDegC == 0)
            {
                calcValues.TemperatureRiseHeatsinkPTOTST = (calcValues.TotPowerLossDuringStart) / 1;
            }
            else
            {
                calcValues.TemperatureRiseHeatsinkPTOTST = (calcValues.TotPowerLossDuringStart) / heatsinkDegC;
            }
        }

        /// <summary>
        /// Turns a temperature swing into the starts per hour the table allows, with rows expected
        /// to fall in DeltaTvj as they go down. Example rows (10, 50), (20, 30), (30, 10): delta 40
        /// lies in [30, 50) and gives 10; delta 60 gives -1; delta 5 passes every bracket and gives
        /// 30 from the last row.
        /// </summary>
        private int GetNoOfStartsFromDeltaValue(int noOfStarts,
                                                SoftStarterDataType softStarter,
                                                double deltaTemp,
                                                StartsPerHourList sphData)
        {
            int tmpStartsPerHour;

            int lastValidStartsPerHour = -1;
            double tmpDeltaTemp;

            double nextTmpDeltaTemp = -1;


            // StartsPerHourTableIndex counts from 1; the DeltaTvj column array counts from 0.
            int family = familyData.StartsPerHourTableIndex - 1;


            for (int cnt = 0; cnt < sphData.StartsPerHour.Length - 1; cnt++)
            {
                tmpStartsPerHour = sphData.StartsPerHour[cnt].StartsPerHour;
                // The loop stops one row short of the end because each pass also reads row cnt + 1
                // as the lower edge of the bracket.
                tmpDeltaTemp = sphData.StartsPerHour[cnt].DeltaTvj[family];

                if (deltaTemp > tmpDeltaTemp)
                {
                    return -1;
                }

                if (cnt < sphData.StartsPerHour.Length - 1)
                {
                    lastValidStartsPerHour = sphData.StartsPerHour[cnt + 1].StartsPerHour;
                    nextTmpDeltaTemp = sphData.StartsPerHour[cnt + 1].DeltaTvj[family];
                }

                if (deltaTemp == tmpDeltaTemp)
                {
                    return tmpStartsPerHour;
                }
                else if (deltaTemp < tmpDeltaTemp && deltaTemp >= nextTmpDeltaTemp)
                {
                    return tmpStartsPerHour;
                }
            }

            // Reached when deltaTemp is below every bracket, giving the last row's value, or with
            // a table of a single row, where the loop never runs and -1 comes back.
            return lastValidStartsPerHour;
        }

        private bool ThsMaxTooHigh(SoftStarterDataType softStarter)
        {
            // Heatsink rise after the last simulated start plus ambient, compared against the
            // family's heatsink limit.
            if (calcValues.TemperatureRise[402] +
                inputProperties.AmbientTemperature > familyData.ThsMax)
            {
                return true;
            }

            return false;
        }

        private bool TvjMaxTooHigh(SoftStarterDataType softStarter)
        {
            if (calcValues.TemperatureAfter[402] > familyData.TvjMax)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stores and returns the count before the failing one. Example: failing at 12 stores 11;
        /// failing at 1 stores 0. 120 is kept unchanged, since that count fails only the cycle-time
        /// test.
        /// </summary>
        private int ReturnSoftStarter(SoftStarterDataType softStarter, int noOfStarts)
        {
            softStarter.CalculatedNumberOfStarts = Math.Min(noOfStarts, pauseAndRunTime.MaxNumberOfStarts);

            if (softStarter.CalculatedNumberOfStarts == 120)
            {
                return 120;
            }

            softStarter.CalculatedNumberOfStarts = softStarter.CalculatedNumberOfStarts - 1;
            return softStarter.CalculatedNumberOfStarts;
        }
    }
}
