/*
 * Filters a soft starter family's catalog down to the starters that suit one motor application,
 * and keeps a log of why entries were dropped. The constructor loads the family data, whose file
 * name comes from the subclass's DatabaseFileName override, and a starts-per-hour table. Init then
 * takes the input properties, creates a new output object and clears the log. A subclass's
 * Calculate runs the protected Check methods on the working list. Each check collects failing
 * indexes and hands them to RemoveUnsuitableSoftstarters, so the first remaining entry is the one
 * that GetTypeDesignation and GetOrderCode report.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using BelveVik.Data;
using BelveVik.ResourceFiles.Softstarter;
using BelveVik.Properties;
using BelveVik.Softstarter.PSE;

namespace BelveVik.Softstarter
{
    public class CalculationsBaseClass : ISoftstarterFamily
    {
        /// <summary>
        /// Chosen by the caller of Calculate; GetConnectionType maps the stored value to its
        /// display text.
        /// </summary>
        public enum CalculationMethods
        {
            InLine,
            InsideDelta
        };

        /// <summary>
        /// A new enum value is its default, InLine, so GetConnectionType reports in-line until a
        /// subclass's Calculate stores the requested method here.
        /// </summary>
        protected CalculationMethods calcMethod = new CalculationMethods();

        protected SoftstarterInputPropertiesType inputProperties;
        protected SoftStarterOutputProperties outputProperties;

        protected SoftStarterCalcProperties calcProperties;

        // Output properties
        public SoftStarterOutputProperties OutputProperties
        {
            get { return outputProperties; }
        }
        public SoftstarterInputPropertiesType InputProperties
        {
            get { return inputProperties; }
        }

        protected FamilyData familyData = new FamilyData();
        /// <summary>
        /// Working list that each Calculate refills from familyData and that the checks only
        /// shrink; its first entry is treated as the selected starter.
        /// </summary>
        protected SoftStarterListClass softStarters = new SoftStarterListClass();
        /// <summary>
        /// One line per removed entry that had a non-empty reason; cleared by Init.
        /// </summary>
        private List<string> historyList = new List<string>();

        public virtual string Name
        {
            get { return familyData.FamilyName; }
        }

        public virtual string DatabaseFileName
        {
            get { throw new NotImplementedException("DatabaseFileName not implemented in subclass " + GetType().Name + "."); }
        }

        protected StartsPerHourList sphData = new StartsPerHourList();

        ArrayList arrDesignList = new ArrayList();
        ArrayList arrSSTypeList = new ArrayList();

		/// <summary>
		/// DatabaseFileName is virtual and throws in this class, so this constructor only succeeds
		/// for a subclass that overrides it; the family file is read from the modules path and the
		/// starts-per-hour table from the database path.
		/// </summary>
		protected CalculationsBaseClass()
		{
            DataClass DC = new DataClass();
            familyData = (FamilyData)DC.ReadData(familyData, StaticClass.GetModulesPath() + DatabaseFileName);

            sphData = (StartsPerHourList)DC.ReadData(sphData, StaticClass.GetDbPath() + "StartsPerHourDB.psx");
		}

        /// <summary>
        /// Must run before Calculate. It supplies the inputs every check reads and the fresh output
        /// object that Calculate fills, and it empties the history so the history describes only
        /// the next calculation.
        /// </summary>
        public virtual void Init(SoftstarterInputPropertiesType inputProperties)
        {
            this.inputProperties = inputProperties;
            outputProperties = new SoftStarterOutputProperties();
            historyList.Clear();    // Clear the history list
        }

        /// <summary>
        /// Subclasses override this with their family's selection sequence; the base version always
        /// throws, as does ReCalculate.
        /// </summary>
        public virtual void Calculate(CalculationMethods calcMethod)
        {
            throw new NotImplementedException("Calculate not implemented in subclass " + GetType().Name + ".");
        }

        public virtual void ReCalculate(SoftstarterInputPropertiesType inputProperties)
        {
            throw new NotImplementedException("ReCalculate not implemented in subclass " + GetType().Name + ".");
        }

        public virtual string GetVersion()
        {
            return familyData.Version;
        }

        public virtual string GetConnectionType()
        {
            if (calcMethod == CalculationMethods.InLine)
            {
                return SoftStarterTexts.ConnectionTypeInLine;
            }
            else
            {
                return SoftStarterTexts.ConnectionTypeInsideDelta;
            }
        }

        /// <summary>
        /// Returns the first remaining starter, or an empty string when every entry was removed or
        /// the list has not been filled yet.
        /// </summary>
        public virtual string GetTypeDesignation()
        {
            if (softStarters.Count == 0)
                return "";
            return softStarters[0].Type;
        }

        /// <summary>
        /// Same first-entry rule as GetTypeDesignation, reading the order code instead.
        /// </summary>
        public virtual string GetOrderCode()
        {
            if (softStarters.Count == 0)
                return "";
            return softStarters[0].OrderCode;
        }

        protected void WriteHistoryString(string typeDesignation, string unsuitableText)
        {
            historyList.Add(typeDesignation + "   " + unsuitableText);
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see later entries and the clear
        /// done by Init.
        /// </summary>
        public List<string> GetHistoryData()
        {
            return historyList;
        }

        /// <summary>
        /// Called when a starter is found to be unsuitable. Removes it
        /// from the list of starters. Also handles debug printouts.
        /// </summary>
        /// <param name="listOfIndexesToRemove"></param>
        /// <param name="list"></param>
        /// <param name="unsuitableText"></param>
        private void RemoveUnsuitableSoftstarters(List<int> listOfIndexesToRemove, List<SoftStarterDataType> list, string unsuitableText)
        {
            // Indexes are logged in ascending order while the list is still intact, then removed
            // from the highest down. Removing index 1 before index 3 would shift the entry at 3 to
            // 2, and the wrong starter would be dropped.
            listOfIndexesToRemove.Sort();
            foreach (int ii in listOfIndexesToRemove)
            {
                // The entry named in the log is read from the softStarters field at that index.
                AppendToLog(ii, softStarters, unsuitableText);
            }
            listOfIndexesToRemove.Reverse();
            foreach (int ii in listOfIndexesToRemove)
            {
                list.RemoveAt(ii);
            }
        }


        private void AppendToLog(int index, List<SoftStarterDataType> softStarters, string unsuitableText)
        {
            // An empty reason means the removal is recorded neither in the history nor in debug
            // output; CheckMainVoltage passes an empty reason, so its removals leave no trace.
            if (unsuitableText == string.Empty)
            {
                return;
            }

            // Debug output happens only when the CalculationDebugFlag setting equals 2; the
            // history line is written either way.
            if (Settings.Default.CalculationDebugFlag == 2)
            {
                WriteDebugString(familyData, softStarters[index], unsuitableText);
            }

            WriteHistoryString(softStarters[index].Type, unsuitableText);
        }

        private void WriteDebugString(FamilyData pstFamilyData, SoftStarterDataType SoftStarterDataType, string unsuitableText)
        {
            System.Console.WriteLine("The WriteDebugString is not implemented.");
        }

        /// <summary>
        /// This function will update the inputProperties so that the lower calculation may see the effects of
        /// the OLClass calculations.
        /// </summary>
        protected void UpdateInputProperties(SoftstarterInputPropertiesType inputProperties) 
        {
            // The parameter shadows the field, so these lines copy three values from the argument
            // into the object behind InputProperties; no other fields of the argument are taken.
            InputProperties.OnFactor = inputProperties.OnFactor;
            InputProperties.ByPassContactor = inputProperties.ByPassContactor;
            InputProperties.NumberOfStarts = inputProperties.NumberOfStarts;
        }

        /// <summary>
        /// Derates the current in the softstarter for altitude and ambient temperature.
        /// </summary>
        public double DeratingSSCurrent(double current)
        {
            double retCurrent = current;

            // Above 1000 the factor is 1.0667 - 0.0000667 × altitude, i.e. 1 - (altitude - 1000) /
            // 15000. At 2500 the factor is 0.9, and it falls to 0 at 16000. An altitude of exactly
            // 1000 leaves the current unchanged.
            if (inputProperties.Altitude > 1000)
            {
                retCurrent = (-6.66666666666666666666666666666667E-05 * inputProperties.Altitude +
                    1.06666666666666666666666666666667) * current;
            }

            // Each degree above 40 takes a further 0.8 % off the altitude-derated value. For 100 A
            // at 2500 and 50 °C: 100 × 0.9 = 90, then 90 × (1 - 10 × 0.008) = 82.8 A.
            if (inputProperties.AmbientTemperature > 40)
            {
                retCurrent *= 1 - (inputProperties.AmbientTemperature - 40) * 0.8 / 100;
            }
            return retCurrent;
        }

        protected void RemoveSoftStarterBelowRange(List<SoftStarterDataType> softStarters, string[] strArray)
        {
            // Element 1 of the imperial lookup row is a type designation. If that type is in the
            // list, every entry before it is removed so it becomes the first: types A, B, C with C
            // requested gives RemoveRange(0, 2) and leaves C. If the type is absent, the list is
            // left as it is.
            string olType = strArray[1];
            // The field is reused across calls, so it is cleared before being rebuilt in the
            // list's current order.
            arrSSTypeList.Clear();

            for (int k = 0; k < softStarters.Count; k++)
            {
                arrSSTypeList.Add(softStarters[k].Type);
            }

            if (arrSSTypeList.Contains(olType))
            {
                int pos = arrSSTypeList.IndexOf(olType);
                softStarters.RemoveRange(0, pos);
            }
        }

        protected void CheckAmbientTemperature(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            for (int ii = 0; ii < softStarters.Count; ii++)
            {
                // The test uses only the project temperature and the family limits, never the
                // starter, so either every entry is removed or none.
                if (inputProperties.AmbientTemperature < familyData.MinAmbientTemperature ||
                    inputProperties.AmbientTemperature > familyData.MaxAmbientTemperature)
                {
                    listOfIndexesToRemove.Add(ii);
                }
            }

            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableAmbientTemperature");
        }

        protected void CheckMainVoltage(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            for (int ii = 0; ii < softStarters.Count; ii++)
            {
                // At 600 V or below, starters rated for exactly 690 V are dropped. Above 600 V,
                // only starters rated for exactly 690 V are kept.
                if (inputProperties.MainVoltage <= 600)
                {
                    if (softStarters[ii].MaxMainVoltage == 690)
                    {
                        listOfIndexesToRemove.Add(ii);
                    }
                }
                else
                {
                    if (softStarters[ii].MaxMainVoltage != 690)
                    {
                        listOfIndexesToRemove.Add(ii);
                    }
                }
            }

            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "");
        }

        /// <summary>
        /// Remove the softstarters with insufficient current capability
        /// </summary>
        /// <param name="softStarters"></param>
        protected void CheckRatedCurrent(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            for (int ii = 0; ii < softStarters.Count; ii++)
            {
                // The motor's rated current is compared with the starter's in-line rating after
                // altitude and temperature derating; equal values keep the starter.
                if (inputProperties.RatedCurrent > DeratingSSCurrent(softStarters[ii].RatedCurrentInline))
                {
                    listOfIndexesToRemove.Add(ii);
                }
            }
            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableRatedCurrent");
        }

        protected void CheckStartingCurrent(List<SoftStarterDataType> softStarters)
        {
            double SSStartingCurrent;

            List<int> listOfIndexesToRemove = new List<int>();

            for (int ii = 0; ii < softStarters.Count; ii++)
            {
                // The required starting current is motor rated current × relative starting
                // current. For example, 50 A × 3.5 = 175 A needs a derated StartingCapacity[0] of
                // at least 175 A.
                SSStartingCurrent = DeratingSSCurrent(softStarters[ii].StartingCapacity[0]);

                //'Has it enough starting current
                if ((inputProperties.RatedCurrent*inputProperties.RelativeStartingCurrent) > SSStartingCurrent)
                {
                    listOfIndexesToRemove.Add(ii);
                }
            }
            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableStartingCurrent");
        }


        protected void CheckStartingTime(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            // The index k found in this table of times is used directly as the index into
            // StartingCapacity.
            double[] arrtMax = new double[25]{2,3.5,5,6,7,8.5,10,12.5,
                                        15,17.5,20,20.5,25,27.5,30,35,40,
                                        45,50,62.5,75,87.5,100,110,120};

            for (int ii = 0; ii < softStarters.Count; ii++)
            {
                // Starters whose first capacity value is 0 skip this check and stay in the list.
                if (softStarters[ii].StartingCapacity[0] != 0)
                {
                    int k = 0;
                    // The loop stops at the first table time not shorter than StartTime; the k <
                    // 12 branch ends with the same k that the next pass would give. A 9 s start
                    // passes 8.5, stops at 10, and so gives k = 6.
                    for (k = 0; k < 25; k++)
                    {
                        if (inputProperties.StartTime <= arrtMax[k])
                        {
                            break;
                        }
                        else if (k < 12)
                        {
                            // only linear interpolation to 20 secs!
                            if (inputProperties.StartTime > arrtMax[k] && inputProperties.StartTime <= arrtMax[k + 1])
                            {
                                k = k + 1;
                                break;
                            }
                        }
                    }

                    double checkCurrent = inputProperties.RatedCurrent * inputProperties.RelativeStartingCurrent;
                    // The capacity at that index is used without derating, and an equal current
                    // already removes the starter, unlike the strict comparison in
                    // CheckStartingCurrent.
                    if (checkCurrent >= softStarters[ii].StartingCapacity[k])
                    {
                        listOfIndexesToRemove.Add(ii);
                    }
                }
            }
            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableStartingTime");
        }

        protected void CheckNumberOfStarts(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            int calculatedStarts;

            // One CalcValuesClass instance is shared by the temperature, heatsink and
            // number-of-starts calculators built below.
            CalcValuesClass CalcValues = new CalcValuesClass();

            //'Calculation class for pause and run time
            PauseAndRunTimeClass calcPauseAndRunTime = new PauseAndRunTimeClass(inputProperties, familyData.FamilyName);

            //'Temperature calculation
            CalcTemperaturesClass calcTemperatures = new CalcTemperaturesClass(inputProperties, CalcValues);

            //'Temperature rise with heatsink calculation
            TemperatureRiseHeatsinkClass calcTemperatureRiseWithHeatsink = new TemperatureRiseHeatsinkClass(inputProperties, CalcValues);

            //'Calculates number of starts
            CalcNumberOfStartsClass calcNumberOfStarts = new CalcNumberOfStartsClass(familyData, inputProperties,
                outputProperties, sphData, calcPauseAndRunTime, calcTemperatures, calcTemperatureRiseWithHeatsink, CalcValues);

            for (int k = 0; k < softStarters.Count; k++)
            {
                calculatedStarts = calcNumberOfStarts.CalcNumberOfStarts(softStarters[k]);

                // A starter is removed if it manages fewer starts than a positive requested
                // number, or fewer than one start in any case. A requested number of 0 applies
                // only the second test.
                if ((inputProperties.NumberOfStarts > 0 && calculatedStarts < inputProperties.NumberOfStarts) || calculatedStarts < 1)
                {
                    listOfIndexesToRemove.Add(k);
                }

                if (calcMethod == CalculationMethods.InLine)
                {
                    DeratingSSCurrent(softStarters[k].RatedCurrentInline);
                }
                else
                {
                    DeratingSSCurrent(softStarters[k].RatedCurrentInsideDelta);
                }
            }
            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableNumberOfStarts");
        }

        protected void CheckMotorCurrentWithinCTRange(List<SoftStarterDataType> softStarters)
        {
            //'Check the permissable current range for the internal current transformers
            List<int> listOfIndexesToRemove = new List<int>();
            for (int ii = 0; ii < softStarters.Count; ii++)
            {
                if (inputProperties.RatedCurrent > softStarters[ii].CTMaxCurrent)
                {
                    listOfIndexesToRemove.Add(ii);
                }
            }
            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableHighCurrentTransformer");
            // High and low limits are checked in separate passes. The index list is cleared, and
            // the low pass rescans the list already shortened by the high pass, so its indexes
            // match the current entries and each removal keeps its own reason.
            listOfIndexesToRemove.Clear();

            for (int ii = 0; ii < softStarters.Count; ii++)
            {
                if (inputProperties.RatedCurrent < softStarters[ii].CTMinCurrent)
                {
                    listOfIndexesToRemove.Add(ii);
                }
            }
            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableLowCurrentTransformer");
        }

        protected void CheckOverloadClass(List<SoftStarterDataType> softStarters)
        {
            //'Check the overload class needed
            List<int> listOfIndexesToRemove = new List<int>();

            // Index 0 is the fallback. The classes from index 1 up are tried in order, and the
            // first whose start heating passes is taken.
            string[] strOLClassArray = { "N/A", "10A", "10", "20", "30" };

            for (int ii = 0; ii < softStarters.Count; ii++)
            {
                // OLClass is a single output field rewritten for each starter, so after the loop
                // it holds the result for the last entry in the list.
                outputProperties.OLClass = strOLClassArray[0];
                // Note that the first entry in strOLClassArray will be left-over if olIndex = 0
                for (int olIndex = 1; olIndex < strOLClassArray.Length; olIndex++)
                {
                    if (CalcOLClassStartingConditions(olIndex, softStarters[ii]))
                    {
                        outputProperties.OLClass = strOLClassArray[olIndex];
                        break;
                    }
                }
            }
            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableRatedCurrent");
        }

        /// <summary>
        /// Calculates the heat losses in the power semiconductors during the start for a specific
        /// overload class and checks whether they stay within the limit.
        /// </summary>
        /// <param name="olIndex"></param>
        /// <returns></returns>
        protected bool CalcOLClassStartingConditions(int olIndex, SoftStarterDataType softStarter)
        {
            double[] dblArray_A = {  0,
                0.5245714,
                0.1632,
                0.07344,
                0.04896};
            // Q1
            double[] dblArray_1MinC1 = {  0,
                0.9880952,
                0.9962963,
                0.9983333,
                0.9988889};
            // 1-C1
            double[] dblArray_1MinC1Div32 = {  0,
                0.0119048,
                0.0037037,
                0.0016667,
                0.0011111};
            // 1-C1/32

            double dblTemp1 = 0.0106369;
            // C1^32
            double dblTemp2 = 0.9765989;
            // C2

            // 'Calculation cycle of 0.4 sec
            double olCalculationCycleTime = 0.4;
            double olHeatLossLimit = 95;

            //'PWM loop time
            int olPwmLoopTime = 32;

            //'----Calculation for heat losses in the power semiconductors-----

            int i = (int)Math.Round(inputProperties.StartTime / olCalculationCycleTime, MidpointRounding.ToEven);

            // The cycle count i is StartTime / 0.4 rounded to even: a 10 s start gives 25 cycles.
            // A 0 s start gives none, so N3 stays 0 and the class passes. N1 stays 4 throughout,
            // so each cycle adds A × 16.
            double N1 = 4;
            double N2 = 0;
            double N3 = 0;

            // Iterates through every 0.4th second of starting time.
            for (int ii = 1; ii < i + 1; ii++)
            {
                int quotient, remainder;
                // N2 is refreshed only when round(ii / 32) is a multiple of 32. For ii from 1 to
                // 16 the quotient is 0 (16 / 32 = 0.5 rounds to even 0); from 17 it is 1, and it
                // next reaches 32 at ii = 1008.
                quotient = (int)Math.Round(((double)ii / (double)olPwmLoopTime), MidpointRounding.ToEven);
                remainder = 0;
                System.Math.DivRem(quotient, 32, out remainder);
                if (remainder == 0)
                {
                    N2 = dblTemp2 * N2 + dblTemp1 * N3;
                }
                // N3 uses the N2 from the same cycle. With olIndex 1, the first cycle gives N2 = 0
                // and N3 = 0.5245714 × 16 ≈ 8.39. Higher indexes use smaller A values, so they
                // build up less.
                N3 = dblArray_1MinC1[olIndex] * N3 + dblArray_A[olIndex] * (N1 * N1) + dblArray_1MinC1Div32[olIndex] * N2;
            }

            // The class is accepted only while the accumulated value stays strictly below 95.
            if (N3 < olHeatLossLimit)
                return true;
            return false; 
        }
    }
}
