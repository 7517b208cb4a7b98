/*
 * Splits one hour into equal cycles for a given number of starts and divides each cycle into
 * start, run and pause time. Calculate must be called before the properties are read, and it takes
 * its start time, on-factor and bypass setting from the shared input properties.
 */
using System;

using BelveVik.Softstarter.PST;

namespace BelveVik.Softstarter
{
    public class PauseAndRunTimeClass
    {
        private double cycleTime;

        private double runTime;

        private double pauseTime;

        private int maxNumberOfStarts;

        private string familyName;

        private SoftstarterInputPropertiesType inputProperties;

        public int MaxNumberOfStarts
        {
            get { return maxNumberOfStarts; }
        }

        public double PauseTime
        {
            get { return pauseTime; }
        }

        public double RunTime
        {
            get { return runTime; }
        }

        public double CycleTime
        {
            get { return cycleTime; }
        }

        public PauseAndRunTimeClass(SoftstarterInputPropertiesType inputProperties,
                                    string familyName)
        {
            this.familyName = familyName;
            this.inputProperties = inputProperties;
        }

        public void Calculate(int numberOfStarts)
        {
            // Example: 10 starts give a 360 s cycle. With a bypass, or for the three listed
            // families, a 10 s start leaves a 350 s pause and no run. Otherwise an on-factor of
            // 0.5 gives a 180 s pause and 360 × 0.5 − 10 = 170 s of run.
            cycleTime = 3600f / numberOfStarts;

            if (inputProperties.ByPassContactor ||
                familyName.ToUpper() == "PSTB" ||
                familyName.ToUpper() == "PSR" ||
                familyName.ToUpper() == "PSE")
            {
                pauseTime = cycleTime - inputProperties.StartTime;
                runTime = 0;
            }
            else
            {
                pauseTime = cycleTime * (1 - inputProperties.OnFactor);
                runTime = (cycleTime * inputProperties.OnFactor) - inputProperties.StartTime;
            }

            // Recomputes the start count from the cycle time, rounded so that floating-point error
            // does not add a start.
            maxNumberOfStarts = (int)Math.Round(3600 / cycleTime);
        }
    }
}
