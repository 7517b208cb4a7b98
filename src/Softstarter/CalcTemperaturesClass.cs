/*
 * Simulates the heatsink temperature over 135 repeated start, run and pause cycles, then the
 * junction temperature after each phase, and returns the swing across the last cycle. Calculate
 * stores the cycle timing and soft starter in fields, fills CalcValues.TemperatureRise with
 * exponential first-order steps, builds CalcValues.TemperatureAfter from those rises plus power
 * loss, thermal resistance and ambient, and returns the difference of two slots of the last cycle.
 * The steps must run in this order because the second pass reads the array the first pass fills,
 * and both rely on the time constant and the target rises set in CalcNumberOfStartsClass.
 */
using System;

using BelveVik.Softstarter;

namespace BelveVik.Softstarter
{
    public class CalcTemperaturesClass : NumberOfStartsCalculationsBaseClass
    {
        private const int CYCLES = 135;

        private const int CYCLES_TIMES_3 = 405;


        /// <summary>
        /// Kept from the latest Calculate call so that the run and pause steps can read RunTime and
        /// PauseTime.
        /// </summary>
        private PauseAndRunTimeClass pauseAndRunTime;



        public CalcTemperaturesClass(SoftstarterInputPropertiesType inputProperties, CalcValuesClass calcValues)
            : base(inputProperties, calcValues) { }

        public double Calculate(string familyName,
                                PauseAndRunTimeClass pauseAndRunTime,
                                SoftStarterDataType softStarter)
        {
            this.pauseAndRunTime = pauseAndRunTime;
            this.softStarter = softStarter;


            CalcTempRiseDuringStart(familyName);

            CalcTempAfterStart();

            return GetDeltaTemp();
        }


        /// <summary>
        /// currentTime is a 1-based slot counter that advances once per phase, so each step reads
        /// the slot before it as its starting temperature.
        /// </summary>
        public void CalcTempRiseDuringStart(string familyName)
        {
            int cnt = 0;
            int currentTime = 1;

            for (; cnt < CYCLES; cnt++)
            {
                TemperatureRiseDuringStart(SoftStarter, currentTime);
                currentTime++;

                // The run phase is simulated when there is no bypass contactor, or for the four
                // listed families even with one; otherwise each cycle has only a start slot and a
                // pause slot.
                if (!inputProperties.ByPassContactor ||
                    familyName == "PSTB" ||
                    familyName == "PSTX" ||
                    familyName == "PSR" ||
                    familyName == "PSE")
                {
                    TemperatureRiseDuringRun(SoftStarter, currentTime);
                    currentTime++;
                }

                TemperatureRiseDuringPause(SoftStarter, currentTime);
                currentTime++;
            }

            // With a bypass the slots after the last written one are zeroed. Example: two slots
            // per cycle fill 270 slots, so everything from slot 271 on is cleared.
            if (inputProperties.ByPassContactor)
            {
                for (cnt = currentTime; cnt <= CalcValues.TemperatureRise.Length; cnt++)
                {
                    calcValues.TemperatureRise[cnt - 1] = 0;
                }
            }
        }


        /// <summary>
        /// First-order approach to TemperatureRiseHeatsinkPTOTST over StartTime. Example: target
        /// 40, τ 360, start 10 s gives 40 × (1 − e^(−10/360)) ≈ 1.10 in slot 1. Later slots start
        /// from the previous slot instead of zero. A zero τ, or a zero target after slot 1, uses a
        /// time constant of 1.
        /// </summary>
        private void TemperatureRiseDuringStart(SoftStarterDataType SoftStarter, int timeValue)
        {
            if (timeValue == 1)
            {
                if (calcValues.ThermalTimeConstant == 0)
                {
                    calcValues.TemperatureRise[timeValue - 1] =
                        calcValues.TemperatureRiseHeatsinkPTOTST * (1 - Math.Exp(-1 * inputProperties.StartTime / 1));
                }
                else
                {
                    calcValues.TemperatureRise[timeValue - 1] = calcValues.TemperatureRiseHeatsinkPTOTST *
                        (1 - Math.Exp(-1 * inputProperties.StartTime / calcValues.ThermalTimeConstant));
                }
            }
            else
            {
                if (calcValues.ThermalTimeConstant == 0 || calcValues.TemperatureRiseHeatsinkPTOTST == 0)
                {
                    calcValues.TemperatureRise[timeValue - 1] =
                        ((calcValues.TemperatureRiseHeatsinkPTOTST -
                          calcValues.TemperatureRise[timeValue - 2]) *
                         (1 - Math.Exp(-1 * inputProperties.StartTime / 1))) +
                        calcValues.TemperatureRise[timeValue - 2];
                }
                else
                {
                    calcValues.TemperatureRise[timeValue - 1] =
                        ((calcValues.TemperatureRiseHeatsinkPTOTST -
                          calcValues.TemperatureRise[timeValue - 2]) *
                         (1 - Math.Exp(-1 * inputProperties.StartTime / calcValues.ThermalTimeConstant))) +
                        calcValues.TemperatureRise[timeValue - 2];
                }
            }
        }

        /// <summary>
        /// Moves the previous rise toward TemperatureRiseHeatsinkPTOTR over RunTime. When τ or that
        /// target is zero, 1 − e^(−RunTime) is added to the previous value.
        /// </summary>
        private void TemperatureRiseDuringRun(SoftStarterDataType SoftStarter, int timeValue)
        {
            if (calcValues.ThermalTimeConstant == 0 || calcValues.TemperatureRiseHeatsinkPTOTR == 0)
            {
                calcValues.TemperatureRise[timeValue - 1] = (1 - Math.Exp(-1 * pauseAndRunTime.RunTime / 1)) +
                    calcValues.TemperatureRise[timeValue - 2];
            }
            else
            {
                calcValues.TemperatureRise[timeValue - 1] = ((calcValues.TemperatureRiseHeatsinkPTOTR -
                                                              calcValues.TemperatureRise[timeValue - 2]) *
                                                             (1 - Math.Exp(-1 * pauseAndRunTime.RunTime /
                                                                           calcValues.ThermalTimeConstant))) +
                                                            calcValues.TemperatureRise[timeValue - 2];
            }
        }

        /// <summary>
        /// Pure exponential cooling over PauseTime: the previous rise is multiplied by
        /// e^(−PauseTime/τ), with τ taken as 1 when it is zero.
        /// </summary>
        private void TemperatureRiseDuringPause(SoftStarterDataType SoftStarter, int timeValue)
        {
            if (calcValues.ThermalTimeConstant == 0)
            {
                calcValues.TemperatureRise[timeValue - 1] = calcValues.TemperatureRise[timeValue - 2] *
                                                            Math.Exp(-1 * pauseAndRunTime.PauseTime / 1);
            }
            else
            {
                calcValues.TemperatureRise[timeValue - 1] = calcValues.TemperatureRise[timeValue - 2] *
                                                            Math.Exp(-1 * pauseAndRunTime.PauseTime /
                                                                     calcValues.ThermalTimeConstant);
            }
        }



        /// <summary>
        /// Each pass handles three slots through the two manual increments, start at cnt, run at
        /// cnt + 1 and pause at cnt + 2, and the loop increment then moves to the next cycle's
        /// start slot.
        /// </summary>
        public void CalcTempAfterStart()
        {
            for (int cnt = 1; cnt < CalcValues.TemperatureAfter.Length; cnt++)
            {
                TemperatureAfterStart(SoftStarter, cnt);
                cnt++;

                TemperatureAfterRun(SoftStarter, cnt);
                cnt++;

                TemperatureAfterPause(SoftStarter, cnt);
            }
        }

        /// <summary>
        /// Uses the same start-time brackets as HeatsinkAreaUsedDuringStart so that start loss and
        /// thermal resistance refer to the same entry index.
        /// </summary>
        private void TemperatureAfterStart(SoftStarterDataType SoftStarter, int timeValue)
        {
            int[] tPTA = new[] { 2, 5, 7, 10, 15, 20, 25, 30, 40, 50, 75, 100, 120 };
            int indexPTA = 0;

            for (; indexPTA < tPTA.Length; indexPTA++)
            {
                if (indexPTA + 1 == tPTA.Length ||
                    inputProperties.StartTime <= tPTA[indexPTA] ||
                    (inputProperties.StartTime > tPTA[indexPTA] && inputProperties.StartTime <= tPTA[indexPTA + 1]))
                {
                    break;
                }
            }

            // Junction temperature after a start: heatsink rise plus start loss × thermal
            // resistance for that start time, plus ambient.
            CalcValues.TemperatureAfter[timeValue - 1] = CalcValues.TemperatureRise[timeValue - 1] +
                                                         (CalcValues.PowerLossDuringStart *
                                                          SoftStarter.ThyristorThermalRes[indexPTA + 1]) +
                                                         InputProperties.AmbientTemperature;
        }

        private void TemperatureAfterRun(SoftStarterDataType SoftStarter, int timeValue)
        {
            // Run uses the fixed thermal-resistance entry 12 and the run loss set by
            // TemperatureRiseHeatsinkClass.
            CalcValues.TemperatureAfter[timeValue - 1] = CalcValues.TemperatureRise[timeValue - 1] +
                                                         (CalcValues.PowerLossDuringRun *
                                                          SoftStarter.ThyristorThermalRes[12]) +
                                                         inputProperties.AmbientTemperature;
        }

        private void TemperatureAfterPause(SoftStarterDataType SoftStarter, int timeValue)
        {
            // No loss term during a pause, so the junction sits at heatsink rise plus ambient.
            CalcValues.TemperatureAfter[timeValue - 1] = CalcValues.TemperatureRise[timeValue - 1]
                                                         + inputProperties.AmbientTemperature;
        }



        /// <summary>
        /// Slots 402 and 404 are the start and pause of the last of the 135 three-slot cycles, so
        /// the result is the junction temperature drop across that cycle.
        /// </summary>
        public double GetDeltaTemp()
        {
            return CalcValues.TemperatureAfter[402] -
                   CalcValues.TemperatureAfter[404];
        }
    }
}
