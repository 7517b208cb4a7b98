/*
 * Picks one soft starter for the current project from this family's database entries and writes
 * the choice into outputProperties: type, derated current, maximum voltage and number of starts.
 * Calculate copies the family's entries into the inherited softStarters list and narrows it with
 * the base-class checks. When NEMA is selected, it also looks up a horsepower-based current and
 * designation in ImperialCurrents, which can override the database rating. ReCalculate reuses the
 * list and calcMethod left by the last Calculate, so Calculate must run first. ReCalculate then
 * reapplies only the number-of-starts check, on a copy.
 */
using System;
using System.Collections.Generic;

namespace BelveVik.Softstarter.PSS
{
    /// <summary>
    /// familyData, softStarters, inputProperties, outputProperties, calcProperties and the Check,
    /// derating and connection helpers are not declared here and come from CalculationsBaseClass.
    /// </summary>
    class Calculations : CalculationsBaseClass, ISoftstarterFamily
    {

        public override string DatabaseFileName
        {
            get { return "PSSSoftStarterDB.psx"; }
        }

        public override string Name
        {
            // Calculate writes CalculationMethod from its own literal "PS S " rather than from
            // this property, so the two must be changed together.
            get { return "PS S"; }
        }
 
        /// <summary>
        /// base.Init runs before a fresh SoftStarterCalcProperties is created and initialised, so
        /// each Init replaces the calcProperties of any earlier Init.
        /// </summary>
        public override void Init(SoftstarterInputPropertiesType inputProperties)
        {
            base.Init(inputProperties);

            calcProperties = new SoftStarterCalcProperties();
            calcProperties.Init();
        }

        /// <summary>
        /// Rebuilds the candidate list on each call and takes the first entry left after all checks
        /// as the selection.
        /// </summary>
        public override void Calculate(CalculationMethods calcMethod)
        {
            // These start as empty arrays rather than null, so the Length == 0 tests further down
            // mean that no NEMA lookup was made for that connection.
            string[] mySoftStarterInlineCurr = new string[] { };
            string[] mySoftStarterInsideCurr = new string[] { };
            // Both stay 0.0 when the matching lookup is skipped, and the NEMA output branch then
            // passes 0.0 to DeratingSSCurrent.
            double softStarterCurrentInline = 0.0;
            double softStarterCurrentInsideDelta = 0.0;
            // The project power is converted from kW because the NEMA limits in the switch below
            // are compared in horsepower.
            double ratedPowerHp = (Convert.ToDouble(MetricConversion.ConvertKwToHp(ProjectClass.RatedPower.Value)));
            int mainVoltage = ProjectClass.MainVoltage.Value;


            // Kept in a field because ReCalculate takes no method argument and reads this value
            // instead.
            this.calcMethod = calcMethod;
            // Clearing first stops entries from a previous Calculate from piling up in the list.
            softStarters.Clear();

            for (int i = 0; i < familyData.SoftStarterData.Length; i++)
            {
                softStarters.Add(familyData.SoftStarterData[i]);
            }

            // These two checks run before the NEMA lookup, which reads softStarters[0].Type from
            // the list they leave.
            CheckAmbientTemperature(softStarters);
            CheckMainVoltage(softStarters);

            if (this.calcMethod == CalculationMethods.InsideDelta)
            {
                // The inside-delta current is the rated current divided by √3, for example 100 A
                // becomes about 57.7 A. The result is written back into inputProperties itself,
                // ahead of CheckRatedCurrent and the later checks.
                inputProperties.RatedCurrent = inputProperties.RatedCurrent / Math.Sqrt(3.0);
            }
            #region imperial
            // The lookup passes softStarters[0].Type, so at least one candidate must remain. A
            // voltage without a case below leaves both arrays empty.
            if (ProjectClass.NEMASelected && softStarters.Count != 0)
            {
                // Each voltage has an hp ceiling for the inline lookup and a higher one for inside
                // delta. At 208 V and 100 hp, only the inside-delta lookup runs, so an inline
                // calculation later ends with an empty designation.
                switch (mainVoltage)
                {
                    case 208:
                        if (ratedPowerHp <= 75)
                        {
                            // Element 1 of the returned array is used as a type designation and
                            // element 2 is parsed as the current.
                            mySoftStarterInlineCurr = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInline = Convert.ToDouble(mySoftStarterInlineCurr[2]);
                        }
                        if (ratedPowerHp <= 150)
                        {
                            mySoftStarterInsideCurr = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInsideDelta = Convert.ToDouble(mySoftStarterInsideCurr[2]);
                        }
                        break;
                    case 240:
                        if (ratedPowerHp <= 100)
                        {
                            mySoftStarterInlineCurr = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInline = Convert.ToDouble(mySoftStarterInlineCurr[2]);
                        }
                        if (ratedPowerHp <= 150)
                        {
                            mySoftStarterInsideCurr = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInsideDelta = Convert.ToDouble(mySoftStarterInsideCurr[2]);
                        }
                        break;
                    // 415 V falls through to the 480 V limits.
                    case 415:
                    case 480:
                        if (ratedPowerHp <= 200)
                        {
                            mySoftStarterInlineCurr = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInline = Convert.ToDouble(mySoftStarterInlineCurr[2]);
                        }
                        if (ratedPowerHp <= 350)
                        {
                            mySoftStarterInsideCurr = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInsideDelta = Convert.ToDouble(mySoftStarterInsideCurr[2]);
                        }
                        break;
                    case 600:
                        if (ratedPowerHp <= 250)
                        {
                            mySoftStarterInlineCurr = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInline = Convert.ToDouble(mySoftStarterInlineCurr[2]);
                        }
                        if (ratedPowerHp <= 400)
                        {
                            mySoftStarterInsideCurr = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInsideDelta = Convert.ToDouble(mySoftStarterInsideCurr[2]);
                        }
                        break;
                }
            }
            #endregion imperial

            // The remaining checks run after the optional lookup and see the input current already
            // divided for inside delta.
            CheckRatedCurrent(softStarters);
            CheckStartingCurrent(softStarters);
            CheckStartingTime(softStarters);
            CheckNumberOfStarts(softStarters);

            // If every candidate was removed, the output fields set inside this block keep the
            // values they held before this call.
            if (softStarters.Count > 0)
            {
                if (ProjectClass.NEMASelected)
                {
                    if (this.calcMethod == CalculationMethods.InsideDelta)
                    {
                        // In the NEMA path the current comes from the lookup, not the database
                        // entry, and is 0.0 when the lookup was skipped.
                        outputProperties.RatedCurrent = DeratingSSCurrent(softStarterCurrentInsideDelta);
                        if (mySoftStarterInsideCurr.Length == 0)
                        {
                            outputProperties.TypeDesignation = "";
                        }
                        else
                        {
                            // Characters 4 to 6 are parsed as a number, and a trailing slash marks
                            // a two-digit value. So "85/" gives 85 and "105" gives 105. A shorter
                            // string makes Substring throw.
                            string ssCurr1 = mySoftStarterInsideCurr[1];

                            ssCurr1 = ssCurr1.Substring(4, 3);
                            if (ssCurr1.EndsWith("/"))
                                ssCurr1 = ssCurr1.Substring(0, 2);
                            int current1 = Convert.ToInt32(ssCurr1);

                            // The first remaining candidate's type is parsed the same way so the
                            // two numbers can be compared.
                            string ssCurr2 = softStarters[0].Type;
                            ssCurr2 = ssCurr2.Substring(4, 3);
                            if (ssCurr2.EndsWith("/"))
                                ssCurr2 = ssCurr2.Substring(0, 2);
                            int current2 = Convert.ToInt32(ssCurr2);


                            // If the candidate's number is not above the lookup's, candidates
                            // below the looked-up range are removed and the looked-up designation
                            // is used. Otherwise the candidate's own type is used. In both cases
                            // Remove(Length - 1) drops the final character.
                            if (current2 <= current1)
                            {
                                RemoveSoftStarterBelowRange(softStarters, mySoftStarterInsideCurr);
                                outputProperties.TypeDesignation = mySoftStarterInsideCurr[1].Remove(mySoftStarterInsideCurr[1].Length - 1);
                            }
                            else
                            {
                                outputProperties.TypeDesignation = softStarters[0].Type.Remove(softStarters[0].Type.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        // The inline branch mirrors the inside-delta branch but uses the inline
                        // lookup result and its current.
                        outputProperties.RatedCurrent = DeratingSSCurrent(softStarterCurrentInline);
                        if (mySoftStarterInlineCurr.Length == 0)
                        {
                            outputProperties.TypeDesignation = "";
                        }
                        else
                        {
                            string ssCurr1 = mySoftStarterInlineCurr[1];

                            ssCurr1 = ssCurr1.Substring(4, 3);
                            if (ssCurr1.EndsWith("/"))
                                ssCurr1 = ssCurr1.Substring(0, 2);
                            int current1 = Convert.ToInt32(ssCurr1);

                            string ssCurr2 = softStarters[0].Type;
                            ssCurr2 = ssCurr2.Substring(4, 3);
                            if (ssCurr2.EndsWith("/"))
                                ssCurr2 = ssCurr2.Substring(0, 2);
                            int current2 = Convert.ToInt32(ssCurr2);


                            if (current2 <= current1)
                            {
                                RemoveSoftStarterBelowRange(softStarters, mySoftStarterInlineCurr);
                                outputProperties.TypeDesignation = mySoftStarterInlineCurr[1].Remove(mySoftStarterInlineCurr[1].Length - 1);
                            }
                            else
                            {
                                outputProperties.TypeDesignation = softStarters[0].Type.Remove(softStarters[0].Type.Length - 1);
                            }
                        }
                    }

                    // An empty designation means no lookup applied, so voltage and starts are
                    // zeroed. Otherwise they come from softStarters[0], which after
                    // RemoveSoftStarterBelowRange may be a different entry from the one compared
                    // above.
                    if (outputProperties.TypeDesignation == "")
                    {
                        outputProperties.MaxVoltage = 0;
                        outputProperties.NumberOfStarts = 0;
                    }
                    else
                    {
                        outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                        outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
                    }
                }
                else
                {
                    // Without NEMA, the first candidate's database rating for the chosen
                    // connection is derated.
                    if (this.calcMethod == CalculationMethods.InsideDelta)
                    {
                        outputProperties.RatedCurrent = DeratingSSCurrent(softStarters[0].RatedCurrentInsideDelta);
                    }
                    else
                    {
                        outputProperties.RatedCurrent = DeratingSSCurrent(softStarters[0].RatedCurrentInline);
                    }

                    outputProperties.TypeDesignation = softStarters[0].Type.Remove(softStarters[0].Type.Length - 1);
                    outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                    outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
                }
                // Fault contacts and supply voltages are fixed lists for this family and are set
                // only when a candidate remains.
                outputProperties.FaultContacts = new string[] { "NO", "NC" };
                outputProperties.SupplyVoltages = new string[] { "110-120 50/60 Hz", "220-240 50/60 Hz" };
            }


            // These three fields are written on every call, even when no candidate is left.
            outputProperties.OLClass = "-";
            outputProperties.ConnectionType = GetConnectionType();
            outputProperties.CalculationMethod = "PS S " + GetConnectionType();
        }


        public void GetCurrents() { }

        #region V3.6.8.2
        /// <summary>
        /// Uses softStarters and calcMethod from the last Calculate. Only the number-of-starts
        /// check reruns, on a copy, so anything that check drops still stays in softStarters for
        /// the next call.
        /// </summary>
        public override void ReCalculate(SoftstarterInputPropertiesType inputProperties)
        {
            // The inputs are updated before CheckNumberOfStarts runs on the copied list.
            UpdateInputProperties(inputProperties);

            List<SoftStarterDataType> ssData = new List<SoftStarterDataType>();

            foreach (SoftStarterDataType ssType in softStarters)
            {
                ssData.Add(ssType);
            }

            CheckNumberOfStarts(ssData);

            if (ssData.Count > 0)
            {
                // No NEMA lookup is repeated here, so the result uses database ratings even if
                // NEMA drove the selection in Calculate.
                if (calcMethod == CalculationMethods.InsideDelta)
                {
                    outputProperties.RatedCurrent = DeratingSSCurrent(ssData[0].RatedCurrentInsideDelta);
                }
                else
                {
                    outputProperties.RatedCurrent = DeratingSSCurrent(ssData[0].RatedCurrentInline);
                }

                outputProperties.TypeDesignation = ssData[0].Type.Remove(ssData[0].Type.Length - 1);
                outputProperties.MaxVoltage = ssData[0].MaxMainVoltage;
                outputProperties.NumberOfStarts = ssData[0].CalculatedNumberOfStarts;
                outputProperties.FaultContacts = new string[] { "NO", "NC" };
                outputProperties.SupplyVoltages = new string[] { "110-120 50/60 Hz", "220-240 50/60 Hz" };
            }
            else
            {
                // With no candidate left, every selection output is cleared here, whereas
                // Calculate leaves them unchanged in that case.
                outputProperties.RatedCurrent = 0;
                outputProperties.TypeDesignation = string.Empty;
                outputProperties.MaxVoltage = 0;
                outputProperties.NumberOfStarts = 0;
                outputProperties.FaultContacts = null;
                outputProperties.SupplyVoltages = null;
            }
            // ConnectionType and CalculationMethod are not touched and keep the values set by
            // Calculate.
            outputProperties.OLClass = "-";

        }
        #endregion V3.6.8.2

    }


}
