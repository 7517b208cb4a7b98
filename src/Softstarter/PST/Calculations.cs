/*
 * Selects and sizes a soft starter for one family from the candidate list taken from familyData
 * and the user's input, and writes the choice into outputProperties. Calculate copies the family's
 * data into softStarters, sets fixed outputs, runs the Check methods on the list, and for NEMA
 * projects may look up horsepower-based currents and designations from ImperialCurrents. The
 * outputs come from the first remaining candidate, or from the lookup when it applies. ReCalculate
 * reruns only the starts check, on a copy of softStarters, after the inputs change. Both rely on
 * calcMethod, which only Calculate sets.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using BelveVik.Softstarter;
using BelveVik.Softstarter.PST;

using MetricConversion = BelveVik.MetricConversion;

namespace BelveVik.Softstarter.PST
{
    internal class Calculations : CalculationsBaseClass, ISoftstarterFamily
    {
        public override string DatabaseFileName
        {
            get { return "PSTSoftStarterDB.psx"; }
        }

        /// <summary>
        /// Replaces calcProperties after the base setup, so each Init starts from freshly
        /// initialised calculation properties.
        /// </summary>
        public override void Init(SoftstarterInputPropertiesType inputProperties)
        {
            base.Init(inputProperties);

            calcProperties = new SoftStarterCalcProperties();
            calcProperties.Init();
        }

        public override void Calculate(CalculationMethods calcMethod)
        {
            string tableTypeSize;
            int tableTypeSizeInt;
            string starterTypeSize;
            int starterTypeSizeInt;
            const int operatingVoltage208 = 208;
            const int operatingVoltage240 = 240;
            const int operatingVoltage415 = 415;
            const int operatingVoltage480 = 480;
            const int operatingVoltage600 = 600;
            string[] inLineCurrentsString = new string[0];
            string[] inDeltaCurrentsString = new string[0];

            double inDeltaCurrentsDouble = 0;
            double inLineCurrentsDouble = 0;

            // Horsepower is derived from the rated power in kW and drives the NEMA table choice
            // below.
            double Hp = Convert.ToDouble(MetricConversion.ConvertKwToHp(ProjectClass.RatedPower.Value));

            var operatingVoltage = ProjectClass.MainVoltage.Value;


            this.calcMethod = calcMethod;

            // Copy irrelevant data structure to a list
            softStarters.Clear();

            // softStarters is cleared first, so repeated Calculate calls do not pile up candidates
            // from earlier runs.
            for (int index = 0; index < familyData.SoftStarterData.Length; index++)
            {
                softStarters.Add(familyData.SoftStarterData[index]);
            }

            // Set output parameters
            outputProperties.OLClass = "-";

            outputProperties.SupplyVoltages = new[] { softStarters[0].SupplyVoltage };

            outputProperties.FaultContacts = null;
            outputProperties.ConnectionType = GetConnectionType();



            // Reads as the family name followed by the connection type.
            outputProperties.CalculationMethod = familyData.FamilyName + " " + GetConnectionType();


            // Check Input Values
            CheckAmbientTemperature(softStarters);
            CheckMainVoltage(softStarters);

            // Inside-delta converts the rated current to the branch current: 100 A becomes 100 /
            // √3 ≈ 57.7 A. inputProperties is changed in place, so the Check methods below see the
            // branch value.
            if (calcMethod == CalculationMethods.InsideDelta)
            {
                inputProperties.RatedCurrent = inputProperties.RatedCurrent / Math.Sqrt(3);
            }

            // Each voltage case has its own horsepower ceilings for the in-line and inside-delta
            // tables. Example: 480 V and 300 hp skips the in-line lookup (above 250) but does the
            // inside-delta one (at most 400). Voltages not listed leave both arrays empty, and the
            // standard path further down is used.
            if (ProjectClass.NEMASelected && softStarters.Count != 0)
            {
                switch (operatingVoltage)
                {
                    case operatingVoltage208:
                        {
                            if (Hp <= 100)
                            {
                                inLineCurrentsString = (ImperialCurrents.GetSoftstarterInlineCurrent(
                                    operatingVoltage.ToString(CultureInfo.InvariantCulture),
                                    softStarters[0].Type,
                                    Hp));
                                // From the way the arrays are used, index 2 holds the current and
                                // index 1 the type designation from the imperial table.
                                inLineCurrentsDouble = Convert.ToDouble(inLineCurrentsString[2]);
                            }

                            if (Hp <= 150)
                            {
                                inDeltaCurrentsString = (ImperialCurrents.GetSoftstarterInsideCurrent(
                                    operatingVoltage.ToString(CultureInfo.InvariantCulture),
                                    softStarters[0].Type,
                                    Hp));
                                inDeltaCurrentsDouble = Convert.ToDouble(inDeltaCurrentsString[2]);
                            }
                            break;
                        }

                    case operatingVoltage240:
                        {
                            if (Hp <= 100)
                            {
                                inLineCurrentsString = (ImperialCurrents.GetSoftstarterInlineCurrent(
                                    operatingVoltage.ToString(CultureInfo.InvariantCulture),
                                    softStarters[0].Type,
                                    Hp));
                                inLineCurrentsDouble = Convert.ToDouble(inLineCurrentsString[2]);
                            }

                            if (Hp <= 200)
                            {
                                inDeltaCurrentsString = (ImperialCurrents.GetSoftstarterInsideCurrent(
                                    operatingVoltage.ToString(CultureInfo.InvariantCulture),
                                    softStarters[0].Type,
                                    Hp));
                                inDeltaCurrentsDouble = Convert.ToDouble(inDeltaCurrentsString[2]);
                            }
                            break;
                        }

                    // 415 V and 480 V share the same horsepower limits.
                    case operatingVoltage415:
                    case operatingVoltage480:
                        {
                            if (Hp <= 250)
                            {
                                inLineCurrentsString = (ImperialCurrents.GetSoftstarterInlineCurrent(
                                    operatingVoltage.ToString(CultureInfo.InvariantCulture),
                                    softStarters[0].Type,
                                    Hp));
                                inLineCurrentsDouble = Convert.ToDouble(inLineCurrentsString[2]);
                            }

                            if (Hp <= 400)
                            {
                                inDeltaCurrentsString = (ImperialCurrents.GetSoftstarterInsideCurrent(
                                    operatingVoltage.ToString(CultureInfo.InvariantCulture),
                                    softStarters[0].Type,
                                    Hp));
                                inDeltaCurrentsDouble = Convert.ToDouble(inDeltaCurrentsString[2]);
                            }
                            break;
                        }

                    case operatingVoltage600:
                        if (Hp <= 300)
                        {
                            inLineCurrentsString = (ImperialCurrents.GetSoftstarterInlineCurrent(
                                operatingVoltage.ToString(CultureInfo.InvariantCulture),
                                softStarters[0].Type,
                                Hp));
                            inLineCurrentsDouble = Convert.ToDouble(inLineCurrentsString[2]);
                        }

                        if (Hp <= 500)
                        {
                            inDeltaCurrentsString = (ImperialCurrents.GetSoftstarterInsideCurrent(
                                operatingVoltage.ToString(CultureInfo.InvariantCulture),
                                softStarters[0].Type,
                                Hp));
                            inDeltaCurrentsDouble = Convert.ToDouble(inDeltaCurrentsString[2]);
                        }
                        break;
                }
            }

            // These checks run after the inside-delta conversion and get the same list whose first
            // entry later supplies the outputs.
            CheckRatedCurrent(softStarters);
            CheckStartingCurrent(softStarters);
            CheckStartingTime(softStarters);
            CheckNumberOfStarts(softStarters);
            CheckMotorCurrentWithinCTRange(softStarters);
            CheckOverloadClass(softStarters);

            // Calculate output properties
            if (softStarters.Count > 0)
            {
                if (ProjectClass.NEMASelected)
                {
                    // The NEMA result is used if either lookup ran, even when only the one for the
                    // other connection type did; that case gives an empty designation below.
                    if (inDeltaCurrentsString.Length != 0 ||
                        inLineCurrentsString.Length != 0)
                    {
                        if (calcMethod == CalculationMethods.InsideDelta)
                        {
                            // The current from the imperial table is used here instead of the
                            // catalogue rating of the first candidate.
                            outputProperties.RatedCurrent = DeratingSSCurrent(inDeltaCurrentsDouble);

                            if (inDeltaCurrentsString.Length == 0)
                            {
                                outputProperties.TypeDesignation = "";
                            }
                            else
                            {
                                // Characters 4 to 6 of the designation hold the size; a trailing
                                // '-' marks a two-digit size. Example: "37-" gives 37, "142" gives
                                // 142. The first candidate's type is parsed the same way so the
                                // two sizes can be compared.
                                tableTypeSize = inDeltaCurrentsString[1];
                                tableTypeSize = tableTypeSize.Substring(3, 3);

                                if (tableTypeSize.EndsWith("-"))
                                {
                                    tableTypeSize = tableTypeSize.Substring(0, 2);
                                }

                                tableTypeSizeInt = Convert.ToInt32(tableTypeSize);

                                starterTypeSize = softStarters[0].Type;
                                starterTypeSize = starterTypeSize.Substring(3, 3);

                                if (starterTypeSize.EndsWith("-"))
                                {
                                    starterTypeSize = starterTypeSize.Substring(0, 2);
                                }

                                starterTypeSizeInt = Convert.ToInt32(starterTypeSize);

                                // If the first candidate is no larger than the table size, the
                                // list is trimmed against the table row and the table's
                                // designation is reported; otherwise the candidate's own type is
                                // kept.
                                if (starterTypeSizeInt <= tableTypeSizeInt)
                                {
                                    RemoveSoftStarterBelowRange(softStarters, inDeltaCurrentsString);
                                    outputProperties.TypeDesignation = inDeltaCurrentsString[1];
                                }
                                else
                                {
                                    outputProperties.TypeDesignation = softStarters[0].Type;
                                }
                            }
                        }
                        else
                        {
                            outputProperties.RatedCurrent = DeratingSSCurrent(inLineCurrentsDouble);

                            if (inLineCurrentsString.Length == 0)
                            {
                                outputProperties.TypeDesignation = "";
                            }
                            else
                            {
                                tableTypeSize = inLineCurrentsString[1];
                                tableTypeSize = tableTypeSize.Substring(3, 3);

                                if (tableTypeSize.EndsWith("-"))
                                {
                                    tableTypeSize = tableTypeSize.Substring(0, 2);
                                }

                                tableTypeSizeInt = Convert.ToInt32(tableTypeSize);

                                starterTypeSize = softStarters[0].Type;
                                starterTypeSize = starterTypeSize.Substring(3, 3);

                                if (starterTypeSize.EndsWith("-"))
                                {
                                    starterTypeSize = starterTypeSize.Substring(0, 2);
                                }

                                starterTypeSizeInt = Convert.ToInt32(starterTypeSize);

                                if (starterTypeSizeInt <= tableTypeSizeInt)
                                {
                                    RemoveSoftStarterBelowRange(softStarters, inLineCurrentsString);
                                    outputProperties.TypeDesignation = inLineCurrentsString[1];
                                }
                                else
                                {
                                    outputProperties.TypeDesignation = softStarters[0].Type;
                                }
                            }
                        }

                        // An empty designation means no table row existed for the chosen
                        // connection, so voltage and starts are reported as zero and the function
                        // returns.
                        if (outputProperties.TypeDesignation == "")
                        {
                            outputProperties.MaxVoltage = 0;
                            outputProperties.NumberOfStarts = 0;
                            return;
                        }

                        outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                        outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
                        return;
                    }
                }

                // Standard path, also used for NEMA projects when neither lookup ran.
                if (calcMethod == CalculationMethods.InsideDelta)
                {
                    outputProperties.RatedCurrent = DeratingSSCurrent(softStarters[0].RatedCurrentInsideDelta);
                }
                else
                {
                    outputProperties.RatedCurrent = DeratingSSCurrent(softStarters[0].RatedCurrentInline);
                }

                outputProperties.TypeDesignation = softStarters[0].Type;
                outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
            }
        }

        /// <summary>
        /// Reruns only the starts check after an input change, without rebuilding the list or
        /// repeating the inside-delta conversion.
        /// </summary>
        public override void ReCalculate(SoftstarterInputPropertiesType inputProperties)
        {
            // Update calculation input properties with new values from form
            UpdateInputProperties(inputProperties);


            // Copy old soft starter list
            var tmpSoftStarters = new List<SoftStarterDataType>();

            // Works on a copy, so whatever CheckNumberOfStarts does to the list leaves
            // softStarters as Calculate left it for later ReCalculate calls.
            foreach (var softStarter in softStarters)
            {
                tmpSoftStarters.Add(softStarter);
            }

            // Check number of starts and remove soft starters that does not meet the limit
            CheckNumberOfStarts(tmpSoftStarters);

            // Calculate output properties
            if (tmpSoftStarters.Count > 0)
            {
                if (calcMethod == CalculationMethods.InsideDelta)
                {
                    outputProperties.RatedCurrent = DeratingSSCurrent(tmpSoftStarters[0].RatedCurrentInsideDelta);
                }
                else
                {
                    outputProperties.RatedCurrent = DeratingSSCurrent(tmpSoftStarters[0].RatedCurrentInline);
                }

                outputProperties.TypeDesignation = tmpSoftStarters[0].Type;
                outputProperties.MaxVoltage = tmpSoftStarters[0].MaxMainVoltage;
                outputProperties.NumberOfStarts = tmpSoftStarters[0].CalculatedNumberOfStarts;
                outputProperties.FaultContacts = null;
                outputProperties.SupplyVoltages = new[] { tmpSoftStarters[0].SupplyVoltage };
            }
            else
            {
                // With no candidate left, all outputs are cleared, so callers can test for an
                // empty TypeDesignation.
                outputProperties.RatedCurrent = 0;
                outputProperties.TypeDesignation = string.Empty;
                outputProperties.MaxVoltage = 0;
                outputProperties.NumberOfStarts = 0;
                outputProperties.FaultContacts = null;
                outputProperties.SupplyVoltages = null;
            }
        }
    }

}
