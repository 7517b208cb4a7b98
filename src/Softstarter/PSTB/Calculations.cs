/*
 * Picks one soft starter for the current project from this family's database entries and writes
 * the choice into outputProperties, adding CT-range and overload-class checks to the selection.
 * Calculate fills softStarters from familyData and first sets the outputs that come from the first
 * database entry. It then filters the list, and when NEMA is selected uses an ImperialCurrents
 * lookup bounded by lower and upper horsepower limits. ReCalculate depends on the list and
 * calcMethod left by Calculate and reruns only the number-of-starts check, on a copy.
 */
using System;
using System.Collections.Generic;

namespace BelveVik.Softstarter.PSTB
{
    /// <summary>
    /// The list, input and output objects, family data and the Check, derating and connection
    /// helpers used here are inherited from CalculationsBaseClass.
    /// </summary>
    class Calculations : CalculationsBaseClass, ISoftstarterFamily
    {
        #region V3.?
        public override string DatabaseFileName
        {
            get { return "PSTBSoftStarterDB.psx"; }
        }
        #endregion V3.?

        /// <summary>
        /// base.Init runs first, and then calcProperties is replaced with a newly initialised
        /// instance, dropping any earlier one.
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
            // Empty arrays rather than null, so Length == 0 later means that no lookup ran for
            // that connection.
            string[] mySoftStarterInlineCurr = new string[] { };
            string[] mySoftStarterInsideCurr = new string[] { };
            double softStarterCurrentInline = 0.0;
            double softStarterCurrentInsideDelta = 0.0;
            // Converted to hp because the lookup bounds below are in horsepower. The currents stay
            // 0.0 unless a lookup runs.
            double ratedPowerHp = (Convert.ToDouble(MetricConversion.ConvertKwToHp(ProjectClass.RatedPower.Value)));
            int mainVoltage = ProjectClass.MainVoltage.Value;


            // Stored for ReCalculate, which has no method parameter.
            this.calcMethod = calcMethod;

            // Clearing first stops candidates from an earlier call from piling up.
            softStarters.Clear();
            for (int i = 0; i < familyData.SoftStarterData.Length; i++)
            {
                softStarters.Add(familyData.SoftStarterData[i]);
            }

            // These outputs are set before any filtering, so they hold even if every candidate is
            // later removed.
            outputProperties.OLClass = "-";
            // This reads the first database entry, not the final selection, and it throws if
            // familyData holds no entries.
            outputProperties.SupplyVoltages = new string[1] { softStarters[0].SupplyVoltage };
            outputProperties.FaultContacts = null;
            outputProperties.ConnectionType = GetConnectionType();
            // The text is built from the family name in familyData plus the connection type.
            outputProperties.CalculationMethod = familyData.FamilyName + " " + GetConnectionType();

            // These checks run before the lookup, which reads softStarters[0].Type from the list
            // they leave.
            CheckAmbientTemperature(softStarters);
            CheckMainVoltage(softStarters);

            if (calcMethod == CalculationMethods.InsideDelta)
            {
                // For inside delta the input current is divided by √3, for example 90 A becomes
                // about 52 A. It is written back into inputProperties before the rated-current
                // check.
                inputProperties.RatedCurrent = inputProperties.RatedCurrent / Math.Sqrt(3.0);
            }
            #region imperial
            if (ProjectClass.NEMASelected && softStarters.Count != 0) 
            {
                // Each voltage has a lower and an upper hp bound per connection. At 480 V and 150
                // hp the inline lookup runs (100–900) but the inside-delta one (180–1500) does
                // not. Below a lower bound nothing is looked up.
                switch (mainVoltage)
                {
                    case 208:
                        if (ratedPowerHp >= 40 && ratedPowerHp <= 400)
                        {
                            // Element 1 of the result is used as a designation and element 2 is
                            // parsed as the current.
                            mySoftStarterInlineCurr = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInline = Convert.ToDouble(mySoftStarterInlineCurr[2]);
                        }
                        if (ratedPowerHp >= 80 && ratedPowerHp <= 600)
                        {
                            mySoftStarterInsideCurr = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInsideDelta = Convert.ToDouble(mySoftStarterInsideCurr[2]);
                        }
                        break;
                    case 240:
                        if (ratedPowerHp >= 50 && ratedPowerHp <= 450)
                        {
                            mySoftStarterInlineCurr = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInline = Convert.ToDouble(mySoftStarterInlineCurr[2]);
                        }
                        if (ratedPowerHp >= 90 && ratedPowerHp <= 700)
                        {
                            mySoftStarterInsideCurr = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInsideDelta = Convert.ToDouble(mySoftStarterInsideCurr[2]);
                        }
                        break;
                    case 415:
                    // 415 V shares the 480 V bounds.
                    case 480:
                        if (ratedPowerHp >= 100 && ratedPowerHp <= 900)
                        {
                            mySoftStarterInlineCurr = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInline = Convert.ToDouble(mySoftStarterInlineCurr[2]);
                        }
                        if (ratedPowerHp >= 180 && ratedPowerHp <= 1500)
                        {
                            mySoftStarterInsideCurr = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInsideDelta = Convert.ToDouble(mySoftStarterInsideCurr[2]);
                        }
                        break;
                    case 600:
                        if (ratedPowerHp >= 130 && ratedPowerHp <= 1000)
                        {
                            mySoftStarterInlineCurr = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInline = Convert.ToDouble(mySoftStarterInlineCurr[2]);
                        }
                        if (ratedPowerHp >= 230 && ratedPowerHp <= 1800)
                        {
                            mySoftStarterInsideCurr = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            softStarterCurrentInsideDelta = Convert.ToDouble(mySoftStarterInsideCurr[2]);
                        }
                        break;
                }
            }
            #endregion imperial


            // These checks run after the lookup. The CT-range and overload-class checks further
            // narrow the list before the selection.
            CheckRatedCurrent(softStarters);
            CheckStartingCurrent(softStarters);
            CheckStartingTime(softStarters);
            CheckNumberOfStarts(softStarters);
            CheckMotorCurrentWithinCTRange(softStarters);
            CheckOverloadClass(softStarters);

            // With no candidate left, only the fields set before filtering are updated by this
            // call.
            if (softStarters.Count > 0)
            {
                // The NEMA path is taken only when at least one lookup gave a result. If only the
                // other connection's lookup ran, the designation ends up empty and the values are
                // zeroed.
                if (ProjectClass.NEMASelected && (mySoftStarterInsideCurr.Length != 0 || mySoftStarterInlineCurr.Length != 0))
                {
                    if (this.calcMethod == CalculationMethods.InsideDelta)
                    {
                        // The current comes from the lookup and is 0.0 if the inside-delta lookup
                        // did not run.
                        outputProperties.RatedCurrent = DeratingSSCurrent(softStarterCurrentInsideDelta);
                        if (mySoftStarterInsideCurr.Length == 0)
                        {
                            outputProperties.TypeDesignation = "";
                        }
                        else
                        {
                            string ssCurr1 = mySoftStarterInsideCurr[1];

                            // Characters 4 to 7 are parsed, and a trailing hyphen marks three
                            // digits. So "105-" gives 105 and "1050" gives 1050.
                            ssCurr1 = ssCurr1.Substring(4, 4);
                            if (ssCurr1.EndsWith("-"))
                                ssCurr1 = ssCurr1.Substring(0, 3);
                            int current1 = Convert.ToInt32(ssCurr1);

                            // The first candidate's type is parsed the same way so the two numbers
                            // can be compared.
                            string ssCurr2 = softStarters[0].Type;
                            ssCurr2 = ssCurr2.Substring(4, 4);
                            if (ssCurr2.EndsWith("-"))
                                ssCurr2 = ssCurr2.Substring(0, 3);
                            int current2 = Convert.ToInt32(ssCurr2);


                            // If the candidate's number is not above the lookup's, candidates
                            // below the looked-up range are removed and the looked-up designation
                            // is used whole. Otherwise the candidate's type is used.
                            if (current2 <= current1)
                            {
                                RemoveSoftStarterBelowRange(softStarters, mySoftStarterInsideCurr);
                                outputProperties.TypeDesignation = mySoftStarterInsideCurr[1];
                            }
                            else
                            {
                                outputProperties.TypeDesignation = softStarters[0].Type;
                            }
                        }
                    }
                    else
                    {
                        // The inline branch mirrors the inside-delta branch with the inline lookup
                        // result.
                        outputProperties.RatedCurrent = DeratingSSCurrent(softStarterCurrentInline);
                        if (mySoftStarterInlineCurr.Length == 0)
                        {
                            outputProperties.TypeDesignation = "";
                        }
                        else
                        {
                            string ssCurr1 = mySoftStarterInlineCurr[1];

                            ssCurr1 = ssCurr1.Substring(4, 4);
                            if (ssCurr1.EndsWith("-"))
                                ssCurr1 = ssCurr1.Substring(0, 3);
                            int current1 = Convert.ToInt32(ssCurr1);

                            string ssCurr2 = softStarters[0].Type;
                            ssCurr2 = ssCurr2.Substring(4, 4);
                            if (ssCurr2.EndsWith("-"))
                                ssCurr2 = ssCurr2.Substring(0, 3);
                            int current2 = Convert.ToInt32(ssCurr2);


                            if (current2 <= current1)
                            {
                                RemoveSoftStarterBelowRange(softStarters, mySoftStarterInlineCurr);
                                outputProperties.TypeDesignation = mySoftStarterInlineCurr[1];
                            }
                            else
                            {
                                outputProperties.TypeDesignation = softStarters[0].Type;
                            }
                        }
                    }

                    // An empty designation zeroes voltage and starts. Otherwise softStarters[0]
                    // supplies them, which may be a different entry after
                    // RemoveSoftStarterBelowRange.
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
                    // Without a NEMA result, the first candidate's database rating for the chosen
                    // connection is derated.
                    if (this.calcMethod == CalculationMethods.InsideDelta)
                    {
                        outputProperties.RatedCurrent = DeratingSSCurrent(softStarters[0].RatedCurrentInsideDelta);
                    }
                    else
                    {
                        outputProperties.RatedCurrent = DeratingSSCurrent(softStarters[0].RatedCurrentInline);
                    }

                    // The type designation is used unchanged, with no character removed.
                    outputProperties.TypeDesignation = softStarters[0].Type;
                    outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                    outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
                }
            }
        }

        #region V3.6.8.2
        /// <summary>
        /// Needs an earlier Calculate for softStarters and calcMethod. Only the starts check
        /// reruns, on a copy, so softStarters keeps every entry for later calls.
        /// </summary>
        public override void ReCalculate(SoftstarterInputPropertiesType inputProperties)
        {
            // Inputs are updated before CheckNumberOfStarts evaluates the copied list.
            UpdateInputProperties(inputProperties); 

            List<SoftStarterDataType> ssData = new List<SoftStarterDataType>();

            foreach (SoftStarterDataType ssType in softStarters)
            {
                ssData.Add(ssType);
            }

            CheckNumberOfStarts(ssData);

            if (ssData.Count > 0)
            {
                // No lookup is repeated, so database ratings are used even when NEMA was selected.
                if (this.calcMethod == CalculationMethods.InsideDelta)
                {
                    outputProperties.RatedCurrent = DeratingSSCurrent(ssData[0].RatedCurrentInsideDelta);
                }
                else
                {
                    outputProperties.RatedCurrent = DeratingSSCurrent(ssData[0].RatedCurrentInline);
                }

                outputProperties.TypeDesignation = ssData[0].Type;
                outputProperties.MaxVoltage = ssData[0].MaxMainVoltage;
                outputProperties.NumberOfStarts = ssData[0].CalculatedNumberOfStarts;
                outputProperties.FaultContacts = null;
                // The supply voltage now comes from the first filtered candidate, which may differ
                // from the first database entry used by Calculate.
                outputProperties.SupplyVoltages = new string[1] { ssData[0].SupplyVoltage };
            }
            else
            {
                // With no candidate, every selection output is cleared. OLClass, ConnectionType
                // and CalculationMethod keep their earlier values.
                outputProperties.RatedCurrent = 0;
                outputProperties.TypeDesignation = string.Empty;
                outputProperties.MaxVoltage = 0;
                outputProperties.NumberOfStarts = 0;
                outputProperties.FaultContacts = null;
                outputProperties.SupplyVoltages = null;
            }
        }
        #endregion V3.6.8.2
    }
}
