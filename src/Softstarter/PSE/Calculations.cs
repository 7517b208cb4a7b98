/*
 * Runs the selection for the PSE family, whose catalog the base constructor reads from
 * PSESoftStarterDB.psx. Calculate refills the working list from the catalog and sets the
 * connection fields. It then applies the base checks in this order: temperature, voltage, rated
 * current, starting current, starting time, number of starts, current-transformer range and
 * overload class. With NEMA sizing selected, it looks up an imperial current row and compares the
 * sizes in the designations to choose between that row's type and the first remaining catalog
 * starter; otherwise the first remaining starter is reported. ReCalculate does nothing.
 */
using BelveVik.ResourceFiles.Softstarter;
using System.Threading;
using BelveVik.Properties;

namespace BelveVik.Softstarter.PSE
{
    class Calculations : CalculationsBaseClass, ISoftstarterFamily
    {
		private static string strDecimal = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        public override string DatabaseFileName
        {
            get { return "PSESoftStarterDB.psx"; }
        }

        public override string Name
        {
            get { return "PSE"; }
        }
        
        public override void Init(SoftstarterInputPropertiesType inputProperties)
        {
            // base.Init stores the inputs and creates the output object that Calculate writes to;
            // this family's calculation properties are then created and initialised.
            base.Init(inputProperties);
            // Read in the parameters for this softstarter.
            calcProperties = new SoftStarterCalcProperties();
            calcProperties.Init();
        }

		public override void Calculate(CalculationMethods calcMethod)
		{
            string NEMAName;
            int NEMASize;
            string olName;
            int olSize;

            string[] strArray = new string[0];
			double ratedCurrent2 = 0;

            double ratedPowerHp = System.Convert.ToDouble(MetricConversion.ConvertKwToHp(ProjectClass.RatedPower.Value));
            int mSMainVoltage = ProjectClass.MainVoltage.Value;

            this.calcMethod = calcMethod;

            // Copy the softstarter into our list.
            softStarters.Clear();
            // Entries are copied in catalog order and the checks only remove, so whatever ends at
            // index 0 is the first catalog starter that passed every check.
            for (int i = 0; i < familyData.SoftStarterData.Length; i++)
            {
                softStarters.Add(familyData.SoftStarterData[i]);
            }

            outputProperties.OLClass = "-";

            // Read before any check, so the catalog must not be empty. The first catalog entry's
            // supply voltage is reported even if that starter is removed later.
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
                    // The lookup passes the first starter left after only the temperature and
                    // voltage checks. The returned row holds a type at element 1 and a current at
                    // element 2. Other voltages, or a power above the limit for the voltage (150,
                    // 250 or 300 hp), leave strArray empty and ratedCurrent2 at 0.
                    switch (mSMainVoltage)
                    {
                        case 208:
                        case 240:
                            if (ratedPowerHp <= 150)
                            {
                                strArray = ImperialCurrents.GetSoftstarterInlineCurrent(mSMainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                                ratedCurrent2 = System.Convert.ToDouble(strArray[2]);
                            }

                            break;
                        case 415:
                        case 480:
                            if (ratedPowerHp <= 250)
                            {
                                strArray = ImperialCurrents.GetSoftstarterInlineCurrent(mSMainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                                ratedCurrent2 = System.Convert.ToDouble(strArray[2]);
                            }

                            break;
                        case 600:
                            if (ratedPowerHp <= 300)
                            {
                                strArray = ImperialCurrents.GetSoftstarterInlineCurrent(mSMainVoltage.ToString(), softStarters[0].Type, ratedPowerHp);
                                ratedCurrent2 = System.Convert.ToDouble(strArray[2]);
                            }
                            break;
                    }
                }
            }

			//'Check if it has enough running current. Max current for each phase.
            CheckRatedCurrent(softStarters);

            //'Check the start current
            CheckStartingCurrent(softStarters);

            //'Check starting time
            CheckStartingTime(softStarters);

            //'Check Number of starts
            CheckNumberOfStarts(softStarters);

            //'Check the permissable current range for the internal current transformers
            CheckMotorCurrentWithinCTRange(softStarters);

            //'Check if starter has enough current with OL0
            CheckOverloadClass(softStarters);

            // If every starter was removed, only the fields set above are filled; the rest keep
            // the values of the output object created in Init.
            if (softStarters.Count > 0)
            {
                    if (ProjectClass.NEMASelected)
                    {
                        // An inside-delta calculation under NEMA returns here without setting a
                        // rated current or type.
                        if (calcMethod == CalculationMethods.InsideDelta)
                        {
                            return;
                        }

                        // The imperial current is derated here and stays the reported current
                        // unless the catalog starter is chosen below.
                        outputProperties.RatedCurrent = DeratingSSCurrent(ratedCurrent2);

                        if (strArray.Length == 0)
                        {
                            //' No suitable softstarter was found. 
                            outputProperties.TypeDesignation = string.Empty;
                            return;
                        }

                        // Sizes are read from three characters starting at the fourth, with a
                        // trailing dash dropped: a designation like AAA85-600 gives 85- and then
                        // 85, while AAA105-600 gives 105. Both designations need at least six
                        // characters with a number in that place.
                        NEMAName = strArray[1];
                        NEMAName = NEMAName.Substring(3, 3);
                        if (NEMAName.EndsWith("-"))
                        {
                            NEMAName = NEMAName.Substring(0, 2);
                        }
                        NEMASize = System.Convert.ToInt32(NEMAName);

                        olName = softStarters[0].Type;
                        olName = olName.Substring(3, 3);
                        if (olName.EndsWith("-"))
                        {
                            olName = olName.Substring(0, 2);
                        }

                        olSize = System.Convert.ToInt32(olName);
                        // If the first remaining starter is no larger than the NEMA size, the list
                        // is cut so the NEMA type comes first if present, and that type is
                        // reported. Otherwise the larger catalog starter is reported with its own
                        // derated in-line current.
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

                        if (outputProperties.TypeDesignation == string.Empty)
                        {
                            // No suitable softstarter
                            outputProperties.MaxVoltage = 0;
                            outputProperties.NumberOfStarts = 0;
                            return;
                        }
                        else
                        {
                            // After the cut, index 0 is the NEMA type if it was in the list;
                            // otherwise it is still the first remaining starter.
                            outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                            outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
                        }
                        return;
                    }

                // Outside NEMA, the in-line rating is derated and reported, even for an
                // inside-delta calculation.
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
