/*
 * Builds the list of soft-starter families whose results are shown, using six calculation objects
 * that are each created once and reused. Load fills the list with all six without calculating
 * anything. Find rebuilds the list and calculates each family: it clones the input for that
 * family, sets the family's relative starting current, then calls Init, then Calculate with the
 * in-line or inside-delta method. Update passes new input to ReCalculate on all six objects,
 * whether or not they are in the list.
 */
using System.Collections.Generic;
using BelveVik.Softstarter;

namespace BelveVik
{
    /// <summary>
    /// Class that contains all the machine family
    /// </summary>
    public class SoftStarterClass
    {
        /// <summary>
        /// Internal DataBase
        /// </summary>
        List<ISoftstarterFamily> familyList = new List<ISoftstarterFamily>();
        /// <summary>
        /// The PSTB and PSTX classes are each created twice, once per connection method, so the
        /// in-line and inside-delta results are held separately. Each Find and Update call writes
        /// into these same instances rather than creating new ones.
        /// </summary>
        ISoftstarterFamily pstbILCalcs = new Softstarter.PSTB.Calculations();
        ISoftstarterFamily pstbIDCalcs = new Softstarter.PSTB.Calculations();
        ISoftstarterFamily pseILCalcs = new Softstarter.PSE.Calculations();
        ISoftstarterFamily psrILCalcs = new Softstarter.PSR.Calculations();
        ISoftstarterFamily pstxILCalcs = new Softstarter.PSTX.Calculations();
        ISoftstarterFamily pstxIDCalcs = new Softstarter.PSTX.Calculations();

        /// <summary>
        /// Get the list of Family
        /// </summary>
        public List<ISoftstarterFamily> FamilyList
        {
            get
            {
                // Returns the live list, so callers see every Clear and Add made by Load and Find.
                return familyList;
            }
        }

        /// <summary>
        /// Loads the static Databases
        /// </summary>
        public void Load()
        {
            // Add the items in the family list in the reverse order which is needed to display them
            FamilyList.Clear();
            familyList.Add(psrILCalcs);
            familyList.Add(pseILCalcs);
            familyList.Add(pstbILCalcs);
            familyList.Add(pstbIDCalcs);
            familyList.Add(pstxILCalcs);
            familyList.Add(pstxIDCalcs);
        }

        /// <summary>
        /// Clearing first means the list holds only the families added by this call, in this order:
        /// PSR, PSE, PSTX inside-delta, PSTX in-line, PSTB inside-delta, PSTB in-line. Each family
        /// gets its own clone because each Find method overwrites RelativeStartingCurrent on the
        /// object it receives.
        /// </summary>
        public void Find(SoftstarterInputPropertiesType inputProperties)
        {
            FamilyList.Clear();
            FindPSRInLine((SoftstarterInputPropertiesType)inputProperties.Clone());
            FindPSEInLine((SoftstarterInputPropertiesType)inputProperties.Clone());
            // When NEMA is selected, both PSTX entries are left out of the list. PSR, PSE and PSTB
            // are still calculated.
            if (!ProjectClass.NEMASelected)
            {
                // Check for PSTX
                FindPSTXInsideDelta((SoftstarterInputPropertiesType)inputProperties.Clone());
                FindPSTXInLine((SoftstarterInputPropertiesType)inputProperties.Clone());
            }

            // Check for PSTB
            FindPSTBInsideDelta((SoftstarterInputPropertiesType)inputProperties.Clone());
            FindPSTBInLine((SoftstarterInputPropertiesType)inputProperties.Clone());
        }

        private void FindPSSInLine(SoftstarterInputPropertiesType inputProperties)
        {
        }

        private void FindPSSInsideDelta(SoftstarterInputPropertiesType inputProperties)
        {
        }
 
        private void FindPSTInLine(SoftstarterInputPropertiesType inputProperties)
        {
        }

        private void FindPSTInsideDelta(SoftstarterInputPropertiesType inputProperties)
        {
        }

        private void FindPSTBInLine(SoftstarterInputPropertiesType inputProperties)
        {
            // PSTB and PSTX use a relative starting current of 4.0, while PSR and PSE use 3.5. The
            // value is set on the clone before Init, so it overrides any value the caller
            // supplied.
            inputProperties.RelativeStartingCurrent = 4.0;
            pstbILCalcs.Init(inputProperties);
            pstbILCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InLine);
            familyList.Add(pstbILCalcs);
        }

        private void FindPSTBInsideDelta(SoftstarterInputPropertiesType inputProperties)
        {
            inputProperties.RelativeStartingCurrent = 4.0;
            pstbIDCalcs.Init(inputProperties);
            pstbIDCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InsideDelta);
            familyList.Add(pstbIDCalcs);
        }

        private void FindPSRInLine(SoftstarterInputPropertiesType inputProperties)
        {
            // PSR is calculated only in-line and uses the lower relative starting current of 3.5.
            inputProperties.RelativeStartingCurrent = 3.5;
            psrILCalcs.Init(inputProperties);
            psrILCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InLine);
            familyList.Add(psrILCalcs);
        }

        private void FindPSEInLine(SoftstarterInputPropertiesType inputProperties)
        {
            inputProperties.RelativeStartingCurrent = 3.5;
            pseILCalcs.Init(inputProperties);
            pseILCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InLine);
            familyList.Add(pseILCalcs);
        }

        private void FindPSTXInLine(SoftstarterInputPropertiesType inputProperties)
        {
            inputProperties.RelativeStartingCurrent = 4.0;
            pstxILCalcs.Init(inputProperties);
            pstxILCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InLine);
            familyList.Add(pstxILCalcs);
        }

        private void FindPSTXInsideDelta(SoftstarterInputPropertiesType inputProperties)
        {
            inputProperties.RelativeStartingCurrent = 4.0;
            pstxIDCalcs.Init(inputProperties);
            pstxIDCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InsideDelta);
            familyList.Add(pstxIDCalcs);
        }

        public void Update(SoftstarterInputPropertiesType inputProperties)
        {
            // Unlike Find, this does not clone the input and does not set RelativeStartingCurrent.
            // All six families receive the same object. PSTX is recalculated even when NEMA is
            // selected, although Find left it out of the list.
            psrILCalcs.ReCalculate(inputProperties);
            pseILCalcs.ReCalculate(inputProperties);
            pstbILCalcs.ReCalculate(inputProperties);
            pstbIDCalcs.ReCalculate(inputProperties);
            pstxILCalcs.ReCalculate(inputProperties);
            pstxIDCalcs.ReCalculate(inputProperties);
        }
    }
}
