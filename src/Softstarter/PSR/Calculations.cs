/*
 * Runs the selection for the PSR family, whose catalog the base constructor reads from
 * PSRSoftStarterDB.psx. Calculate follows the same sequence as the PSE family but applies only the
 * temperature, voltage, rated current, starting current, starting time and number-of-starts
 * checks, so OLClass stays "-". Its NEMA branch uses lower horsepower limits and adjusts the
 * decimal separator before parsing the looked-up current. It reads each size from the text between
 * the third character and the first dash. ReCalculate does nothing.
 */
using System;
using System.Threading;

using BelveVik.ResourceFiles.Softstarter;
using BelveVik.Properties;

namespace BelveVik.Softstarter.PSR
{
    class Calculations : CalculationsBaseClass, ISoftstarterFamily
    {
		private static string strDecimal = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        public override string DatabaseFileName
        {
            get { return "PSRSoftStarterDB.psx"; }
        }

        public override string Name
        {
            get { return "PSR"; }
        }

        public override void Init(SoftstarterInputPropertiesType inputProperties)
        {
            // base.Init stores the inputs and creates the output object; this family's calculation
            // properties are then created and initialised.
            base.Init(inputProperties);
            // Read in the parameters for this softstarter.
            calcProperties = new SoftStarterCalcProperties();
            calcProperties.Init();
        }

        public override void Calculate(CalculationMethods calcMethod)
        {
            string inStr = null;
            string NEMAName;
            int NEMASize;
			int NEMADashIndex;
			int olDashIndex;
            string olName;
            int olSize;

            string[] strArray = new string[0];
            double ratedCurrent2 = 0;

            double ratedPowerHp = System.Convert.ToDouble(MetricConversion.ConvertKwToHp(ProjectClass.RatedPower.Value));
			int mSMainVoltage = ProjectClass.MainVoltage.Value;

            this.calcMethod = calcMethod;

            // Copy the softstarter into our list.
            softStarters.Clear();
            // Copied in catalog order; the checks only remove, so index 0 ends as the first
            // catalog starter that passed them all.
            for (int i = 0; i < familyData.SoftStarterData.Length; i++)
            {
                softStarters.Add(familyData.SoftStarterData[i]);
            }

            outputProperties.OLClass = "-";
            // Needs a non-empty catalog and reports the first catalog entry's supply voltage even
            // if that starter is removed later.
            outputProperties.SupplyVoltages = new string[] { this.softStarters[0].SupplyVoltage };
            outputProperties.FaultContacts = null;
            outputProperties.ConnectionType = GetConnectionType();
            outputProperties.CalculationMethod = familyData.FamilyName + " " + GetConnectionType();

            CheckAmbientTemperature(softStarters);
            CheckMainVoltage(softStarters);

            if (ProjectClass.NEMASelected)
            {
                if (softStarters.Count != 0)

                {
                        // Horsepower limits are 75 at 208 V, 100 at 240 V, 200 at 415 or 480 V and
                        // 250 at 600 V. Other voltages or larger powers leave strArray empty and
                        // ratedCurrent2 at 0. The lookup receives the first starter left after the
                        // temperature and voltage checks.
                        switch (mSMainVoltage)
						{
							//' 208V
						    case 208:
                                if (ratedPowerHp <= 75)
						        {
                                    strArray = ImperialCurrents.GetSoftstarterInlineCurrent(mSMainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                                    inStr = strArray[2];
                                    // '.' is swapped for the captured separator, so under a comma
                                    // culture 18.6 becomes 18,6 before parsing.
                                    inStr = inStr.Replace(".", strDecimal);
						            ratedCurrent2 = System.Convert.ToDouble(inStr);
                                }

					            break;
							//' 240V
						    case 240:
                                if (ratedPowerHp <= 100)
						        {
                                    strArray = ImperialCurrents.GetSoftstarterInlineCurrent(mSMainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                                    inStr = strArray[2];
                                    inStr = inStr.Replace(".", strDecimal);
						            ratedCurrent2 = System.Convert.ToDouble(inStr);
                                }

					            break;
							//' 415V, 480V
						    case 415:
						    case 480:
                                if (ratedPowerHp <= 200)
						        {
                                    strArray = ImperialCurrents.GetSoftstarterInlineCurrent(mSMainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                                    inStr = strArray[2];
                                    inStr = inStr.Replace(".", strDecimal);
						            ratedCurrent2 = System.Convert.ToDouble(inStr);
                                }

					            break;
							//' 600V
						    case 600:
                                if (ratedPowerHp <= 250)
						        {
                                    strArray = ImperialCurrents.GetSoftstarterInlineCurrent(mSMainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                                    inStr = strArray[2];
                                    inStr = inStr.Replace(".", strDecimal);
						            ratedCurrent2 = System.Convert.ToDouble(inStr);
                                }

					            break;
						}


                }
            }

            //'Check if it has enough running current. Max current for each phase.
            CheckRatedCurrent(softStarters);

			//' Check the start current
            CheckStartingCurrent(softStarters);

			//' Check starting time
            CheckStartingTime(softStarters);

			//' Check Number of starts
            CheckNumberOfStarts(softStarters);

            // If every starter was removed, only the fields set above are filled; the rest keep
            // the values of the output object created in Init.
            if (softStarters.Count > 0)
            {
                    if (ProjectClass.NEMASelected)
                    {
                        // An inside-delta calculation under NEMA returns here without a rated
                        // current or type.
                        if (calcMethod == CalculationMethods.InsideDelta)
                        {
                            return;
                        }

                        // The imperial current is derated and stays the reported current unless
                        // the catalog starter is chosen below.
                        outputProperties.RatedCurrent = DeratingSSCurrent(ratedCurrent2);

                        if (strArray.Length == 0)
                        {
                            //' No suitable softstarter was found. 
                            outputProperties.TypeDesignation = string.Empty;
                            return;
                        }

                        NEMAName = strArray[1];

                        // The size is the text before the first dash with its first three
                        // characters dropped: AAA30-600 gives AAA30 and then 30. A designation
                        // without a dash makes IndexOf return -1, and Substring then throws.
                        NEMADashIndex = NEMAName.IndexOf("-");
                        NEMAName = NEMAName.Substring(0, NEMADashIndex);
                        NEMAName = NEMAName.Substring(3, NEMAName.Length - 3);
                        NEMASize = System.Convert.ToInt32(NEMAName);

                        olName = softStarters[0].Type;

						olDashIndex = olName.IndexOf("-");
                        olName = olName.Substring(0, olDashIndex);
						olName = olName.Substring(3, olName.Length - 3);
                        olSize = System.Convert.ToInt32(olName);
                        // If the first remaining starter is no larger than the NEMA size, the list
                        // is cut so the NEMA type leads if present, and that type is reported.
                        // Otherwise the catalog starter is reported with its own derated in-line
                        // current.
                        if (olSize <= NEMASize)
                        {
                            RemoveSoftStarterBelowRange(softStarters, strArray);
                            outputProperties.TypeDesignation = strArray[1];
                        }
                        else
                        {
                            outputProperties.TypeDesignation = softStarters[0].Type;
                            outputProperties.RatedCurrent = DeratingSSCurrent(softStarters[0].RatedCurrentInline);
                        }

                        // An empty designation zeroes voltage and starts. Otherwise both come from
                        // index 0, which after the cut is the NEMA type if it was found.
                        if (outputProperties.TypeDesignation == string.Empty)
                        {
                            //'No suitable softstarter
                            outputProperties.MaxVoltage = 0;
                            outputProperties.NumberOfStarts = 0;
                            return;
                        }
                        else
                        {
                            //'Suitable softstarter
                            outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                            outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
                        }

                        return;

                    }

                // Outside NEMA, the first remaining starter's in-line rating is derated and
                // reported, even for an inside-delta calculation.
                outputProperties.RatedCurrent = DeratingSSCurrent(softStarters[0].RatedCurrentInline);
                outputProperties.TypeDesignation = softStarters[0].Type;
                outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
            }

        }

        public override void ReCalculate(SoftstarterInputPropertiesType inputProperties)
        {
        }
    }
}
