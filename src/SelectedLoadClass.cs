/*
 * Holds the load chosen for a drive calculation and turns its percentage load curve into absolute
 * torque values, one per calculation point. SetLoadAbsValues reads the curve from the shared
 * LoadClass by the load's LoadCurveIndex and scales it by a motor torque list passed in, so motor
 * torque must be computed first. GetZeroLoadAbsValues gives an all-zero list of the same length.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelveVik
{
    #region Class SelectedLoadClass
    public class SelectedLoadClass
    {
        private TypeOfLoadType selectedLoad;
        /// <summary>
        /// Source of the curve points; this class reads it only through GetLoadTypeCurvePoints with
        /// the selected load's index.
        /// </summary>
        private LoadClass loads;
        private List<double> loadAbsValues = new List<double>();
        private int loadShaftSpeed;
        private double calcMomentOfInertia;


        #region Properties
        public double CalcMomentOfInertia
        {
            get { return calcMomentOfInertia; }
            set { calcMomentOfInertia = value; }
        }

        public List<double> LoadAbsValues
        {
            get { return loadAbsValues; }
            set { loadAbsValues = value; }
        }

        public int LoadShaftSpeed
        {
            get { return loadShaftSpeed; }
            set { loadShaftSpeed = value; }
        }

        public TypeOfLoadType LoadData
        {
            get { return selectedLoad; }
            set { selectedLoad = value; }
        }

        #endregion


        public SelectedLoadClass(LoadClass loads, TypeOfLoadType load)
        {
            this.loads = loads;
            selectedLoad = load;
        }

        public SelectedLoadClass(LoadClass loads, int loadCurveIndex)
        {
            this.loads = loads;
            // Only LoadCurveIndex is set on the new load; its other fields keep their defaults.
            selectedLoad = new TypeOfLoadType();
            selectedLoad.LoadCurveIndex = loadCurveIndex;
        }

        /// <summary>
        /// Finds out absolute load torque values along the time axis
        /// </summary>
        internal void SetLoadAbsValues(List<double> torqueAbsValues)
        {
            // Cleared first so that repeated calls replace the values instead of appending to
            // them.
            LoadAbsValues.Clear();
            Points loadPoints = loads.GetLoadTypeCurvePoints(selectedLoad.LoadCurveIndex);
            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                // Curve Y is a percentage of the motor torque at index 20, further scaled by the
                // in-service power percentage: Y 50, torque 100 and PowerInService 80 give 50 ×
                // 100 / 100 × 80 / 100 = 40. torqueAbsValues needs at least 21 entries.
                LoadAbsValues.Add(loadPoints[i].Y * torqueAbsValues[20] / 100.0 * ProjectClass.PowerInService.Value / 100.0);
            }
        }

        internal static List<double> GetZeroLoadAbsValues()
        {
            List<double> zeroLoadAbsValues = new List<double>();

            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                zeroLoadAbsValues.Add(0.0);
            }
            return zeroLoadAbsValues;
        }
    }
    #endregion
}
