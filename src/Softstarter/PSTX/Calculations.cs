/*
 * Picks a soft starter for the project's motor from this family's database records. Calculate
 * copies all family records into the shared softStarters list, fills fixed output fields, runs the
 * base-class Check filters, and for NEMA projects also looks up table rows by horsepower and mains
 * voltage. The first remaining starter, or the table row, then sets the rated current, type
 * designation, maximum voltage and start count. ReCalculate reuses the list and calcMethod left by
 * the last Calculate and reruns only the starts check, so Init and Calculate must both have run
 * before it.
 */
using System;
using System.Collections.Generic;
using CustomControls.ApplicationBlocks;
using BelveVik.PropertyGridProperties;
using BelveVik.Properties;

namespace BelveVik.Softstarter.PSTX
{
    internal class Calculations : CalculationsBaseClass, ISoftstarterFamily
    {
        #region ISoftstarterFamily Members

        public override string DatabaseFileName
        {
            get { return "PSTXSoftStarterDB.psx"; }
        }

        /// <summary>
        /// The base Init runs first. Then a fresh SoftStarterCalcProperties is created, with times
        /// and starts at zero, service factor 1 and an empty history, so no history carries over
        /// from an earlier Init.
        /// </summary>
        public override void Init(SoftstarterInputPropertiesType inputProperties)
        {
            base.Init(inputProperties);

            calcProperties = new SoftStarterCalcProperties();
            calcProperties.Init();
        }

        public override void Calculate(CalculationMethods calcMethod)
        {
            // These start as empty arrays rather than null, so the Length tests further down still
            // work when no table lookup happens: a non-NEMA project, a voltage not in the switch,
            // or horsepower over both limits.
            string[] inlineRow = { };
            string[] insideDeltaRow = { };
            string sizeText;
            int dashIndex;
            int tableSize;
            int starterSize;

            double inlineCurrent = 0;
            double insideCurrent = 0;

            // The horsepower value only controls which table lookups run in the switch below; the
            // kW-based checks do not use it here.
            double ratedPowerHp = Convert.ToDouble(MetricConversion.ConvertKwToHp(ProjectClass.RatedPower.Value));
            int mainVoltage = ProjectClass.MainVoltage.Value;

            this.calcMethod = calcMethod;
            // The list is cleared and refilled in database order on each run, so the checks always
            // start from the full family. Index 0 is read later as the chosen starter, so this
            // order decides the result.
            softStarters.Clear();
            for (int i = 0; i < familyData.SoftStarterData.Length; i++)
            {
                softStarters.Add(familyData.SoftStarterData[i]);
            }

            outputProperties.OLClass = "-";
            // This reads softStarters[0] before any filtering, so a family with no records throws
            // here.
            outputProperties.SupplyVoltages = new[] { softStarters[0].SupplyVoltage };
            outputProperties.FaultContacts = null;
            outputProperties.ConnectionType = GetConnectionType();
            outputProperties.CalculationMethod = familyData.FamilyName + " " + GetConnectionType();

            CheckAmbientTemperature(softStarters);
            CheckMainVoltage(softStarters);

            // Inside delta: the motor's line current is divided by √3, so 100 A becomes about 57.7
            // A. This writes to the shared inputProperties, and the checks below see the reduced
            // value.
            if (calcMethod == CalculationMethods.InsideDelta)
            {
                inputProperties.RatedCurrent = inputProperties.RatedCurrent / Math.Sqrt(3);
            }
            // For NEMA projects, the mains voltage sets the horsepower limits for each lookup. At
            // 480 V and 300 hp, the inline limit of 250 is exceeded, so only the inside-delta row
            // is fetched. Index 2 of a row is parsed as its current and index 1 is later used as
            // its designation.
            if (ProjectClass.NEMASelected && softStarters.Count > 0)
            {
                switch (mainVoltage)
                {
                    case 208:
                        if (ratedPowerHp <= 100)
                        {
                            // The lookup is keyed on the first starter's Type before the checks
                            // below have filtered the list.
                            inlineRow = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            inlineCurrent = Convert.ToDouble(inlineRow[2]);
                        }
                        if (ratedPowerHp <= 150)
                        {
                            insideDeltaRow = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            insideCurrent = Convert.ToDouble(insideDeltaRow[2]);
                        }
                        break;
                    case 240:
                        if (ratedPowerHp <= 100)
                        {
                            inlineRow = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            inlineCurrent = Convert.ToDouble(inlineRow[2]);
                        }
                        if (ratedPowerHp <= 200)
                        {
                            insideDeltaRow = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            insideCurrent = Convert.ToDouble(insideDeltaRow[2]);
                        }
                        break;
                    case 415:
                    case 480:
                        if (ratedPowerHp <= 250)
                        {
                            inlineRow = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            inlineCurrent = Convert.ToDouble(inlineRow[2]);
                        }
                        if (ratedPowerHp <= 400)
                        {
                            insideDeltaRow = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            insideCurrent = Convert.ToDouble(insideDeltaRow[2]);
                        }
                        break;
                    case 600:
                        if (ratedPowerHp <= 300)
                        {
                            inlineRow = ImperialCurrents.GetSoftstarterInlineCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            inlineCurrent = Convert.ToDouble(inlineRow[2]);
                        }
                        if (ratedPowerHp <= 500)
                        {
                            insideDeltaRow = ImperialCurrents.GetSoftstarterInsideCurrent(mainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                            insideCurrent = Convert.ToDouble(insideDeltaRow[2]);
                        }
                        break;
                }
            }

            // Each check can shrink the list in this order, which is why the Count test follows
            // before anything is read from index 0.
            CheckRatedCurrent(softStarters);
            CheckStartingCurrent(softStarters);
            CheckStartingTime(softStarters);
            CheckNumberOfStarts(softStarters);
            CheckMotorCurrentWithinCTRange(softStarters);
            CheckOverloadClass(softStarters);

            if (softStarters.Count > 0)
            {
                // The table path is taken only for NEMA when at least one row was fetched.
                // Otherwise the first remaining starter's own rating is reported.
                if (ProjectClass.NEMASelected && (insideDeltaRow.Length > 0 || inlineRow.Length > 0))
                {
                    if (calcMethod == CalculationMethods.InsideDelta)
                    {
                        outputProperties.RatedCurrent = DeratingSSCurrent(insideCurrent);
                        // If only the inline row exists, this gives an empty designation, and
                        // RatedCurrent comes from an insideCurrent of 0.
                        if (insideDeltaRow.Length == 0)
                        {
                            outputProperties.TypeDesignation = "";
                        }
                        else
                        {
                            sizeText = insideDeltaRow[1];
                            // IndexOf searches the whole string, so dashIndex + 1 - 4 is the
                            // segment length. For a designation whose first dash sits at index 7,
                            // Substring(4, 4) gives four characters ending in the dash.
                            dashIndex = sizeText.IndexOf('-');
                            sizeText = sizeText.Substring(4, dashIndex + 1 - 4);
                            // A segment such as "085-" is cut to "085", which parses to 85. A type
                            // with no dash, or with its dash before index 4, makes Substring throw
                            // above.
                            if (sizeText.EndsWith("-") == true)
                            {
                                dashIndex = sizeText.IndexOf('-');
                                sizeText = sizeText.Substring(0, dashIndex);
                            }
                            tableSize = Convert.ToInt32(sizeText);

                            // The same parsing runs on the first remaining starter's Type, giving
                            // a size to compare with the table row's size.
                            sizeText = softStarters[0].Type;
                            dashIndex = sizeText.IndexOf('-');
                            sizeText = sizeText.Substring(4, dashIndex + 1 - 4);
                            if (sizeText.EndsWith("-") == true)
                            {
                                dashIndex = sizeText.IndexOf('-');
                                sizeText = sizeText.Substring(0, dashIndex);
                            }
                            starterSize = Convert.ToInt32(sizeText);

                            // Suppose the table size is 85. A remaining starter of size 72 causes
                            // the row to be passed to RemoveSoftStarterBelowRange, and the table
                            // designation is reported. A starter of size 105 has already been
                            // pushed past the table by the checks, so its own Type is reported.
                            if (starterSize <= tableSize)
                            {
                                RemoveSoftStarterBelowRange(softStarters, insideDeltaRow);
                                outputProperties.TypeDesignation = insideDeltaRow[1];
                            }
                            else
                            {
                                outputProperties.TypeDesignation = softStarters[0].Type;
                            }
                        }
                    }
                    else
                    {
                        // The inline path mirrors the inside-delta branch, using the inline row
                        // and current.
                        outputProperties.RatedCurrent = DeratingSSCurrent(inlineCurrent);
                        if (inlineRow.Length == 0)
                        {
                            outputProperties.TypeDesignation = "";
                        }
                        else
                        {
                            sizeText = inlineRow[1];
                            dashIndex = sizeText.IndexOf('-');
                            sizeText = sizeText.Substring(4, dashIndex + 1 - 4);
                            if (sizeText.EndsWith("-") == true)
                            {
                                dashIndex = sizeText.IndexOf('-');
                                sizeText = sizeText.Substring(0, dashIndex);
                            }
                            tableSize = Convert.ToInt32(sizeText);

                            sizeText = softStarters[0].Type;
                            dashIndex = sizeText.IndexOf('-');
                            sizeText = sizeText.Substring(4, dashIndex + 1 - 4);
                            if (sizeText.EndsWith("-") == true)
                            {
                                dashIndex = sizeText.IndexOf('-');
                                sizeText = sizeText.Substring(0, dashIndex);
                            }
                            starterSize = Convert.ToInt32(sizeText);

                            if (starterSize <= tableSize)
                            {
                                RemoveSoftStarterBelowRange(softStarters, inlineRow);
                                outputProperties.TypeDesignation = inlineRow[1];
                            }
                            else
                            {
                                outputProperties.TypeDesignation = softStarters[0].Type;
                            }
                        }
                    }
                    
                    // An empty designation zeroes the voltage and start count. Otherwise both come
                    // from whatever is at index 0 after the removal above.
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
                else if (calcMethod == CalculationMethods.InsideDelta)
                {
                    // In the non-table path, the rating column matches the connection:
                    // inside-delta here, inline in the else branch.
                    outputProperties.RatedCurrent = DeratingSSCurrent(softStarters[0].RatedCurrentInsideDelta);
                    outputProperties.TypeDesignation = softStarters[0].Type;
                    outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                    outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
                }
                else
                {
                    outputProperties.RatedCurrent = DeratingSSCurrent(softStarters[0].RatedCurrentInline);
                    outputProperties.TypeDesignation = softStarters[0].Type;
                    outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                    outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
                }
                
            }
        }

        /// <summary>
        /// This refreshes the inputs, then checks a copy of the list so that the softStarters list
        /// from Calculate stays whole for later calls. Only the starts check reruns, and calcMethod
        /// is still the value from the last Calculate.
        /// </summary>
        public override void ReCalculate(SoftstarterInputPropertiesType inputProperties)
        {
            UpdateInputProperties(inputProperties);

            var tmpFilteredList = new List<SoftStarterDataType>();

            foreach (var ss in softStarters)
            {
                tmpFilteredList.Add(ss);
            }

            CheckNumberOfStarts(tmpFilteredList);

            if (tmpFilteredList.Count > 0)
            {
                if (calcMethod == CalculationMethods.InsideDelta)
                {
                    outputProperties.RatedCurrent = DeratingSSCurrent(tmpFilteredList[0].RatedCurrentInsideDelta);
                }
                else
                {
                    outputProperties.RatedCurrent = DeratingSSCurrent(tmpFilteredList[0].RatedCurrentInline);
                }

                outputProperties.TypeDesignation = tmpFilteredList[0].Type;
                outputProperties.MaxVoltage = tmpFilteredList[0].MaxMainVoltage;
                outputProperties.NumberOfStarts = tmpFilteredList[0].CalculatedNumberOfStarts;
                outputProperties.FaultContacts = null;
                outputProperties.SupplyVoltages = new[] { tmpFilteredList[0].SupplyVoltage };
            }
            else
            {
                // When no starter survives, every output is cleared. SupplyVoltages becomes null
                // here, whereas the success path sets a one-element array.
                outputProperties.RatedCurrent = 0.0;
                outputProperties.TypeDesignation = string.Empty;
                outputProperties.MaxVoltage = 0;
                outputProperties.NumberOfStarts = 0;
                outputProperties.FaultContacts = null;
                outputProperties.SupplyVoltages = null;
            }
        }
        #endregion
    }
}
