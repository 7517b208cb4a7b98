/*
 * Keeps a working copy of one catalogue motor and derives the curves for a start-up calculation
 * from it: direct-on-line torque and current, the limited current and torque, and the resulting
 * starting time. FindDOLTorqueCurvePoints fills TorqueDOLAbsValues, GetMotorCurrentValues fills
 * the four current lists, and FindTorqueCurvePoints combines them into torqueAbsValues.
 * CalcStartingTime and the starting-current helpers then read these lists, so the calls must
 * follow that order. Project-wide settings in ProjectClass feed most steps. Clone copies the motor
 * data and every computed list into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace BelveVik
{
    #region Class SelectedMotorClass
    public class SelectedMotorClass : ICloneable
    {
        /// <summary>
        /// Private copy built in Init, so edits through the properties do not reach the
        /// MotorDataType passed in, unless SetMotorDataType installs a shared object.
        /// </summary>
        private MotorDataType selectedMotor;
        private MotorClass motors;
        /// <summary>
        /// Absolute torque at each calculation point for a direct-on-line start, in the units of
        /// RtdTn; filled by FindDOLTorqueCurvePoints through SetMotorTorqueAbsValues.
        /// </summary>
        private List<double> torqueDOLAbsValues;
        /// <summary>
        /// Absolute torque with the current limit applied; filled by GetMotorTorqueAbsValues.
        /// </summary>
        private List<double> torqueAbsValues;
        /// <summary>
        /// Direct-on-line current per point relative to rated current; the last point is forced to
        /// 1.
        /// </summary>
        private List<double> currentDOLRelValues;
        private List<double> currentDOLAbsValues;
        private List<double> currentRelValues;
        private List<double> currentAbsValues;
        /// <summary>
        /// Each of these starts at -1 and keeps that value until a calculation or a setter assigns
        /// it.
        /// </summary>
        private double newStartingCurrent = -1;
        private double newAbsoluteStartingTorque = -1;
        private double newAbsoluteStartingCurrent = -1;
        private double startingTime = -1;
        private bool isSelectedManualEdited = false;

        #region Properties

        public MotorDataPropertiesType MotorData
        {
            get { return selectedMotor.MotorProperties; }
        }

        public string TypeDesignation
        {
            get { return selectedMotor.TypeDesignation; }
            set { selectedMotor.TypeDesignation = value; }
        }

        public string Manufacturer
        {
            get { return selectedMotor.Manufacturer; }
            set { selectedMotor.Manufacturer = value; }
        }

        /// <summary>
        /// Recomputed from the catalogue torque curve on every read; see GetMaxTorqueIx.
        /// </summary>
        public int MaxTorqueIndex
        {
            get { return GetMaxTorqueIx(); }
        }

        public List<double> TorqueDOLAbsValues
        {
            get { return torqueDOLAbsValues; }
        }

        public List<double> TorqueAbsValues
        {
            get { return torqueAbsValues; }        
        }

        public List<double> CurrentDOLRelValues
        {
            get { return currentDOLRelValues; }
        }

        public List<double> CurrentDOLAbsValues
        {
            get { return currentDOLAbsValues; }
        }

        public List<double> CurrentRelValues
        {
            get { return currentRelValues; }
        }

        public List<double> CurrentAbsValues
        {
            get { return currentAbsValues; }
        }

        public double NewStartingCurrent
        {
            get { return newStartingCurrent; }
        }

        public double NewAbsoluteStartingTorque
        {
            get { return newAbsoluteStartingTorque; }
            set { newAbsoluteStartingTorque = value; }
        }

        public double NewAbsoluteStartingCurrent
        {
            get { return newAbsoluteStartingCurrent; }
            set { newAbsoluteStartingCurrent = value; }
        }

        public double StartingTime
        {
            get { return startingTime; }
            set { startingTime = value; }
        }

        public bool IsSelectedManualEdited
        {
            get { return isSelectedManualEdited; }
            set { isSelectedManualEdited = value; }
        }

        #endregion


        public SelectedMotorClass(MotorClass motors, MotorDataType motor)
        {
            Init(motors, motor);
        }

        private void Init(MotorClass motors, MotorDataType motor)
        {
            this.motors = motors;
            
            selectedMotor = motor;
            torqueDOLAbsValues = new List<double>();
            torqueAbsValues = new List<double>();
            currentDOLRelValues = new List<double>();
            currentDOLAbsValues = new List<double>();
            currentRelValues = new List<double>();
            currentAbsValues = new List<double>();

            // A fresh data object replaces the argument just assigned. Each field below is copied,
            // so later edits here leave the argument's data unchanged.
            selectedMotor = new MotorDataType();
            selectedMotor.Manufacturer = motor.Manufacturer;
            selectedMotor.TypeDesignation = motor.TypeDesignation;
            selectedMotor.Updating = motor.Updating;
            // This writes into the argument, not the copy, so the caller's motor also gets the
            // project frequency.
            motor.MotorProperties.Frequency = ProjectClass.Frequency.Value; //Asetetaan aina voimassaoleva taajuus
            selectedMotor.MotorProperties = new MotorDataPropertiesType();
            selectedMotor.MotorProperties.Frequency = motor.MotorProperties.Frequency;
            selectedMotor.MotorProperties.Jrot = motor.MotorProperties.Jrot;
            selectedMotor.MotorProperties.Poles = motor.MotorProperties.Poles;
            selectedMotor.MotorProperties.PreSelected = motor.MotorProperties.PreSelected;
            selectedMotor.MotorProperties.RtdIn400 = motor.MotorProperties.RtdIn400;
            selectedMotor.MotorProperties.RtdIst400 = motor.MotorProperties.RtdIst400;
            selectedMotor.MotorProperties.RtdNmax = motor.MotorProperties.RtdNmax;
            selectedMotor.MotorProperties.RtdNmin = motor.MotorProperties.RtdNmin;
            selectedMotor.MotorProperties.RtdPower = motor.MotorProperties.RtdPower;
            selectedMotor.MotorProperties.RtdSpeed400 = motor.MotorProperties.RtdSpeed400;
            selectedMotor.MotorProperties.RtdTmax400 = motor.MotorProperties.RtdTmax400;
            selectedMotor.MotorProperties.RtdTmin = motor.MotorProperties.RtdTmin;
            selectedMotor.MotorProperties.RtdTn = motor.MotorProperties.RtdTn;
            selectedMotor.MotorProperties.RtdTst400 = motor.MotorProperties.RtdTst400;
            selectedMotor.MotorProperties.RtdVolt = motor.MotorProperties.RtdVolt;
            selectedMotor.MotorProperties.Tcode = motor.MotorProperties.Tcode;
            // The Org fields start as the current rated current, speed and torque; the copy
            // constructor restores the source's saved Org values after Init.
            selectedMotor.MotorProperties.RtdIn400Org = motor.MotorProperties.RtdIn400;
            selectedMotor.MotorProperties.RtdSpeed400Org = motor.MotorProperties.RtdSpeed400;
            selectedMotor.MotorProperties.RtdTnOrg = motor.MotorProperties.RtdTn;
        }

        //Copy constructor
        private SelectedMotorClass(MotorClass motors, SelectedMotorClass sourceMotor, MotorDataType motor)
        {
            // Init overwrites the Org fields from the current rated values, so the source's Org
            // values are read first and written back after it.
            int speedOrg = motor.MotorProperties.RtdSpeed400Org;
            double currentOrg = motor.MotorProperties.RtdIn400Org;
            double torqueOrg = motor.MotorProperties.RtdTnOrg;
            Init(motors, motor);
            MotorData.RtdSpeed400Org = speedOrg;
            MotorData.RtdIn400Org = currentOrg;
            MotorData.RtdTnOrg = torqueOrg;
            // Elements are copied into fresh lists, so the clone's lists can be cleared and
            // refilled without touching the source.
            torqueDOLAbsValues.InsertRange(0, sourceMotor.TorqueDOLAbsValues);
            torqueAbsValues.InsertRange(0, sourceMotor.torqueAbsValues);
            currentDOLRelValues.InsertRange(0, sourceMotor.CurrentDOLRelValues);
            currentDOLAbsValues.InsertRange(0, sourceMotor.CurrentDOLAbsValues);
            currentRelValues.InsertRange(0, sourceMotor.CurrentRelValues);
            currentAbsValues.InsertRange(0, sourceMotor.CurrentAbsValues);
            newStartingCurrent = sourceMotor.NewStartingCurrent;
            newAbsoluteStartingTorque = sourceMotor.NewAbsoluteStartingTorque;
            newAbsoluteStartingCurrent = sourceMotor.NewAbsoluteStartingCurrent;
            startingTime = sourceMotor.StartingTime;
            isSelectedManualEdited = sourceMotor.IsSelectedManualEdited;
        }


        /// <summary>
        /// Finds motors torque points at DOL
        /// </summary>
        public Points FindDOLTorqueCurvePoints()
        {
            Points torque = new Points(22);
            Points dataPoints = GetDOLTorqueCurvePoints();
            int maxTorqueIndex = MaxTorqueIndex;
            // The catalogue curve, in percent of rated torque, is corrected with two linear
            // offsets. The first makes point 0 equal RtdTst400 × 100 and rises to meet RtdTmax400
            // × 100 at the peak index m. The second falls from that peak offset at m to zero at
            // the last point, which stays as in the catalogue.
            double A = (selectedMotor.MotorProperties.RtdTst400 * 100) - dataPoints[0].Y;
            // Catalogue point 0 at 200, RtdTst400 2.2, m 15, catalogue peak 250 and RtdTmax400 2.8
            // give A = 20 and K = (280 − 250 − 20) / 15 ≈ 0.667. Point 0 becomes 220, and the line
            // reaches 280 at m.
            double K = ((selectedMotor.MotorProperties.RtdTmax400 * 100) - dataPoints[maxTorqueIndex].Y - A) / maxTorqueIndex;
            int xValue = 0;
            double yValue = 0;
            double newValue = 0;

            for (int i = 0; i < maxTorqueIndex; i ++)
            {
                newValue = K * i + A;
                yValue = Math.Round(dataPoints[i].Y + newValue, MidpointRounding.ToEven);
                torque.Add(new GraphPoint(xValue, yValue));
                xValue += StaticClass.NumberOfXAxisTicks;
            }

            // N × i + P is zero at the last index and equals RtdTmax400 × 100 minus the catalogue
            // peak at m, so both loops meet at the same value. With 21 points, m 15 and a
            // difference of 30, N = −6 and P = 120.
            double N = -((selectedMotor.MotorProperties.RtdTmax400 * 100) - dataPoints[MaxTorqueIndex].Y) / (StaticClass.NumberOfPoints - 1 - MaxTorqueIndex);
            double P = (StaticClass.NumberOfPoints - 1) * -N;

            for (int i = maxTorqueIndex; i < StaticClass.NumberOfPoints; i ++)
            {
                yValue = dataPoints[i].Y + Math.Round(N * i + P, MidpointRounding.ToEven);
                torque.Add(new GraphPoint(xValue, yValue));
                xValue += StaticClass.NumberOfXAxisTicks;
            }
            // Also refreshes TorqueDOLAbsValues as a side effect; later torque and
            // starting-current methods read it.
            SetMotorTorqueAbsValues(torque);
            return torque;
        }

        private void SetMotorTorqueAbsValues(Points pts)
        {
            TorqueDOLAbsValues.Clear();
            foreach (GraphPoint pt in pts)
            {
                // Converts percent to absolute torque: Y 250 with RtdTn 95.5 gives 238.75.
                torqueDOLAbsValues.Add(pt.Y / 100.0 * (selectedMotor.MotorProperties.RtdTn * 100 / 100.0));
            }
        }

        /// <summary>
        /// Finds out maximum motor starting torque index based on value at DOL
        /// </summary>
        /// <returns></returns>
        private int GetMaxTorqueIx()
        {
            Points dolTorquePts = GetDOLTorqueCurvePoints();
            int max = 0; int defaultValue = 15;
            // Scans from the last point towards the start, keeping the largest Y seen so far. The
            // first point lower than that maximum lies just before the peak, so i + 1 is the peak
            // index: Y values 240, 260, 250, 100 at indices 17 to 20 return 18. If no drop is
            // found before index 1, the result is 15.
            for (int i = StaticClass.NumberOfPoints - 1; i > 0; i--)
            {
                max = (int)Math.Max(max, dolTorquePts[i].Y);
                if (max > dolTorquePts[i].Y)
                {
                    return i + 1;
                }
            }

            return defaultValue;
        }
        /// <summary>
        /// Returns motor startup torque at DOL
        /// </summary>
        /// <returns></returns>
        private Points GetDOLTorqueCurvePoints()
        {
            Points returnValue = new Points(22);
            // An empty Tcode yields null. FindDOLTorqueCurvePoints and GetMaxTorqueIx index the
            // result directly, so Tcode must be set before they run.
            if (selectedMotor.MotorProperties.Tcode.Length == 0)
            {
                return null;
            }

            int[] torqueValues = motors.GetTorqueCurve(selectedMotor.MotorProperties.Tcode).Values;

            int xValue = 0;
            // X advances by NumberOfXAxisTicks per value, the same spacing every curve in this
            // class uses.
            for (int i = 0; i < torqueValues.Length; i++)
            {
                returnValue.Add(new GraphPoint(xValue, torqueValues[i]));
                xValue += StaticClass.NumberOfXAxisTicks;
            }
            return returnValue;            
        }

        /// <summary>
        /// Calculates rated motor torque and rated current
        /// </summary>
        /// <param name="ratedPower">Rated power in Kilowatts.</param>
        public void CalcRtdTorqueRtdCurrent(double ratedPower)
        {
            ratedPower *= 1000; //kW 

            // Synchronous speed in rpm from project frequency and pole count: 50 Hz and 4 poles
            // give 1500. Only RtdTn is set; 15 kW gives 30 × 15000 / (π × 1500) ≈ 95.5.
            int synchronousSpeed = (int)Math.Round(ProjectClass.Frequency.Value / 50f * (6000f / ProjectClass.NumberOfPoles.Value), MidpointRounding.ToEven);
            // ratedTorque = P / omega = P / 2pin = 30 * P / n * PI 
            double ratedTorque = 30 * ratedPower / (Math.PI * synchronousSpeed);
            selectedMotor.MotorProperties.RtdTn = ratedTorque;
        }

        public void CalcRtdTorqueRtdCurrent()
        {
            double ratedPower = selectedMotor.MotorProperties.RtdPower * 1000; //kW
            // Speed comes from motors.SelectedMotor, not from this instance, converted by
            // MotorClass.GetMotorSpeed.
            double motorSpeed = MotorClass.GetMotorSpeed(motors.SelectedMotor.MotorData.RtdSpeed400);
            double ratedTorque = 30 * ratedPower / (Math.PI * motorSpeed);

            double ratedCurrent;
            // Rated current from power and line voltage: 15 kW at 400 gives 15000 / (√3 × 400 ×
            // 0.85) ≈ 25.5.
            ratedCurrent = ratedPower / (Math.Sqrt(3) * ProjectClass.MainVoltage.Value * 0.85);

            selectedMotor.MotorProperties.RtdTn = ratedTorque;
            selectedMotor.MotorProperties.RtdIn400 = ratedCurrent;
        }

        public double CalculateRatedCurrent()
        {
            // Same current formula as above, but from the project rated power and without changing
            // any state.
            double ratedCurrent = ProjectClass.RatedPower.Value * 1000.0 / (Math.Sqrt(3) * ProjectClass.MainVoltage.Value * 0.85);
            return ratedCurrent;
        }

        /// <summary>
        /// Gets max DOL motor torque absolute value 
        /// </summary>
        /// <returns></returns>
        public double GetMaxTorqueDOLAbsValue()
        {
            // An empty list returns double.MinValue; the minimum below returns double.MaxValue in
            // that case.
            double maxValue = double.MinValue;
            foreach (double torqueValue in torqueDOLAbsValues)
            {
                maxValue = Math.Max(maxValue, torqueValue);
            }
            return maxValue;
        }
        /// <summary>
        /// Gets min DOL motor torque absolute value
        /// </summary>
        /// <returns></returns>
        public double GetMinTorqueDOLAbsValue()
        {
            double minValue = double.MaxValue;
            foreach (double torqueValue in torqueDOLAbsValues)
            {
                minValue = Math.Min(minValue, torqueValue);
            }
            return minValue;

        }

        /// <summary>
        /// Draws motor current curves
        /// </summary>
        public List<Points> GetMotorCurrentCurvePoints()
        {
            // Refreshes the four current lists first. If RtdIn400 rounds to 0 they are left as
            // they were and must already hold NumberOfPoints entries for the loop below.
            GetMotorCurrentValues(); //50Hz DOL value 


            // Capacity 2 is only a starting size. Seven curves are added, and the order of the Add
            // calls below fixes each curve's index in the returned list.
            List<Points> motorCurrentCurvesList = new List<Points>(2);
            Points currentDol = new Points();
            Points currentAtFrequency = new Points();
            Points frequencyTopCurve = new Points();
            Points frequencyBottomCurve = new Points();
            Points startingCurrent = new Points();
            Points thirdCurve = new Points();
            Points newStartingCurrentBottomCurve = new Points();

            int xValue = 0;
            
            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                // Relative values become percentages, and each curve point is rounded to a whole
                // number with banker's rounding.
                currentDol.Add(new GraphPoint(xValue, Math.Round(currentDOLRelValues[i] * 100, MidpointRounding.ToEven)));

                currentAtFrequency.Add(new GraphPoint(xValue, Math.Round(currentRelValues[i] * 99, MidpointRounding.ToEven)));

                frequencyBottomCurve.Add(new GraphPoint(xValue, Math.Round(currentAtFrequency[i].Y - 11, MidpointRounding.ToEven)));
                thirdCurve.Add(new GraphPoint(xValue, Math.Round(frequencyBottomCurve[i].Y - 11, MidpointRounding.ToEven)));
                // frequencyTopCurve is 120 times the limited relative current, or 99 times the DOL
                // value where that would exceed the DOL percentage.
                if (currentRelValues[i] * 120 > CurrentDOLRelValues[i] * 100)
                {
                    frequencyTopCurve.Add(new GraphPoint(xValue, Math.Round(currentDOLRelValues[i] * 99, MidpointRounding.ToEven)));
                }
                else
                {
                    frequencyTopCurve.Add(new GraphPoint(xValue, Math.Round(currentRelValues[i] * 120, MidpointRounding.ToEven)));
                }

                // startingCurrent follows 99 times DOL when 87 times the limited value would
                // exceed DOL. Otherwise it uses 98 times DOL when the project relative starting
                // current is at least DOL point 0 plus 1, and 87 times the limited value in all
                // remaining cases.
                if (currentRelValues[i] * 87 > CurrentDOLRelValues[i] * 100)
                {
                    startingCurrent.Add(new GraphPoint(xValue, Math.Round(currentDOLRelValues[i] * 99, MidpointRounding.ToEven)));
                }
                else
                {
                    if (ProjectClass.RelativeStartingCurrent.Value >= currentDOLRelValues[0] + 1)
                    {
                        startingCurrent.Add(new GraphPoint(xValue, Math.Round(currentDOLRelValues[i] * 98, MidpointRounding.ToEven)));
                    }
                    else
                    {
                        startingCurrent.Add(new GraphPoint(xValue, Math.Round(currentRelValues[i] * 87, MidpointRounding.ToEven)));
                    }

                }

                newStartingCurrentBottomCurve.Add(new GraphPoint(xValue, Math.Round(startingCurrent[i].Y - 12, MidpointRounding.ToEven)));
                xValue += StaticClass.NumberOfXAxisTicks;
            }
            motorCurrentCurvesList.Add(currentDol);
            motorCurrentCurvesList.Add(currentAtFrequency);
            motorCurrentCurvesList.Add(frequencyBottomCurve);
            motorCurrentCurvesList.Add(thirdCurve);
            motorCurrentCurvesList.Add(frequencyTopCurve);
            motorCurrentCurvesList.Add(startingCurrent);
            motorCurrentCurvesList.Add(newStartingCurrentBottomCurve);

            return motorCurrentCurvesList;
        }


        private void GetMotorCurrentValues()
        {
            // Catalogue DOL current curve in percent; it must hold at least NumberOfPoints values.
            int[] dol2725 = motors.MotorList.MotorCurrentList[0].Values;

            // Rated current rounded to one decimal through a string round trip; both conversions
            // use the current culture.
            double graphicsDolValue = Convert.ToDouble(selectedMotor.MotorProperties.RtdIn400.ToString("0.0"));
            double relativeCurrent = 0;
            
            if (graphicsDolValue == 0)
            {
                return;
            }
            //calculate ratio between current at 87% voltage and 50Hz
            double factor = selectedMotor.MotorProperties.RtdIst400 / (dol2725[0] / 100.0);
            CurrentDOLAbsValues.Clear();
            CurrentDOLRelValues.Clear();

            double value = 0;

            foreach (int dolValue in dol2725)
            {
                // Because factor is RtdIst400 divided by the first catalogue value, point 0
                // becomes RtdIst400 times rated current: a first value of 600 and RtdIst400 7 give
                // 600 × (7 / 6) × In / 100 = 7 × In, relative 7.
                value = ((dolValue * factor * graphicsDolValue) / 100);
                relativeCurrent = value / graphicsDolValue;
                CurrentDOLAbsValues.Add(value);
                CurrentDOLRelValues.Add(relativeCurrent);
            }

            // The last point is pinned to exactly rated current, relative 1, whatever the
            // catalogue value.
            CurrentDOLAbsValues[StaticClass.NumberOfPoints - 1] = graphicsDolValue;
            CurrentDOLRelValues[StaticClass.NumberOfPoints - 1] = 1;


            // Without a positive relative starting current, the limited lists keep their earlier
            // contents and newStartingCurrent is not updated.
            if (ProjectClass.RelativeStartingCurrent.Value > 0)
            {
                double newGraphicsDolValue = graphicsDolValue * ProjectClass.RelativeStartingCurrent.Value;
                newStartingCurrent = ProjectClass.RelativeStartingCurrent.Value * 100;
                currentAbsValues.Clear();
                currentRelValues.Clear();

                for (int i = 0; i < StaticClass.NumberOfPoints; i++)
                {
                    // Relative DOL current at point 0 equals RtdIst400 up to rounding, so this
                    // threshold reduces to the project relative starting current. Points whose DOL
                    // current reaches it are clamped to it: with limit 3.5 and rated current 30
                    // those points get 105, and the rest follow the DOL curve.
                    relativeCurrent = (currentDOLRelValues[0] / selectedMotor.MotorProperties.RtdIst400 * ProjectClass.RelativeStartingCurrent.Value);
                    if (relativeCurrent <= currentDOLRelValues[i])
                    {
                        CurrentAbsValues.Add(newGraphicsDolValue);
                        CurrentRelValues.Add(currentDOLRelValues[0] / selectedMotor.MotorProperties.RtdIst400 * ProjectClass.RelativeStartingCurrent.Value);
                    }
                    else
                    {
                        CurrentAbsValues.Add(CurrentDOLAbsValues[i]);
                        CurrentRelValues.Add(currentDOLRelValues[i]);
                    }
                }
            }

        }

        public Points FindTorqueCurvePoints(Points pDOL)
        {
            Points pointsTorque = new Points(StaticClass.NumberOfPoints);
            // Refreshes the current and limited torque lists. TorqueDOLAbsValues must already be
            // filled by FindDOLTorqueCurvePoints.
            GetMotorTorqueAbsValues();
            newAbsoluteStartingTorque = Convert.ToDouble(torqueAbsValues[0].ToString("0.0"));
            // Scales the limited curve so the value at index 20 becomes 100. Each point is then
            // capped by the matching pDOL value, so the result never exceeds pDOL.
            double Factor = 100 / torqueAbsValues[20];
            int pointX = 0;
            double pointY = 0;
            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                pointY = Math.Min(pDOL[i].Y, Math.Round(TorqueAbsValues[i] * Factor, MidpointRounding.ToEven));

                pointsTorque.Add(new GraphPoint(pointX, pointY));
                pointX += StaticClass.NumberOfXAxisTicks;
            }
            return pointsTorque;
        }

        /// <summary>
        /// Finds out absolute motor torque values along the time axis
        /// </summary>
        private void GetMotorTorqueAbsValues()
        {
            GetMotorCurrentValues();
            torqueAbsValues.Clear();

            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                // Torque scales with the square of the current ratio. For all but the last point
                // the ratio is first divided by 1.005, so a ratio of 0.5 gives about 0.2475 of DOL
                // torque instead of 0.25. A ratio that is not positive keeps the DOL torque.
                if (currentAbsValues[i] / currentDOLAbsValues[i] > 0.0)
                {
                    if (i < StaticClass.NumberOfPoints - 1)
                    {
                        torqueAbsValues.Add(TorqueDOLAbsValues[i] * StaticClass.MathPower((currentAbsValues[i] / (currentDOLAbsValues[i] * 1.005)), 2));
                    }
                    else
                    {
                        torqueAbsValues.Add(TorqueDOLAbsValues[i] * StaticClass.MathPower(currentAbsValues[i] / currentDOLAbsValues[i], 2));
                    }
                }
                else
                {
                    torqueAbsValues.Add(TorqueDOLAbsValues[i]);
                }
            }
        }

        public object Clone()
        {
            // The copy constructor copies the data object's fields and every list, so the clone
            // can be recalculated independently.
            SelectedMotorClass motor = new SelectedMotorClass(motors, this, selectedMotor);
            return motor;
        }


        public void CalcStartingTime(List<double> loadAbsValues)
        {
            // Returns without changing StartingTime when any needed project value is missing.
            if (!ProjectClass.PowerInService.HasValue || !ProjectClass.Frequency.HasValue || 
                !ProjectClass.MainVoltage.HasValue || !ProjectClass.Uini.HasValue || 
                !ProjectClass.StartRamp.HasValue || !ProjectClass.MotorShaft.HasValue)
            {
                return;
            }
            // Total inertia on the motor shaft: rotor plus the project's shaft value.
            double J1 = (MotorData.Jrot + ProjectClass.MotorShaft.Value);
            double loadFactor = ProjectClass.PowerInService.Value / 100f;
            double motorSpeed = MotorClass.GetMotorSpeed(selectedMotor.MotorProperties.RtdSpeed400);
            // Rate of voltage rise during the ramp, from the initial fraction Uini up to full main
            // voltage over StartRamp.
            double voltSlope = ProjectClass.MainVoltage.Value * (1 - ProjectClass.Uini.Value) / ProjectClass.StartRamp.Value;

            double[] netTorque = new double[StaticClass.NumberOfPoints];
            double[] relativeSpeed = new double[StaticClass.NumberOfPoints];
            double[] meanTorque = new double[StaticClass.NumberOfPoints];
            double[] speedChange = new double[StaticClass.NumberOfPoints];
            double[] torqueTimeChange = new double[StaticClass.NumberOfPoints];
            double[] deltaVoltages = new double[StaticClass.NumberOfPoints];

            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                netTorque[i] = torqueAbsValues[i] - loadAbsValues[i] * loadFactor;
                // Angular speed in rad/s at point i, taking the points as steps of one twentieth
                // of motor speed: 1500 rpm at i = 20 gives 157.1.
                relativeSpeed[i] = motorSpeed / 20.0 * i / 60.0 * 2 * Math.PI;
                // Main voltage scaled by the limited-to-DOL current ratio at each point.
                deltaVoltages[i] = ProjectClass.MainVoltage.Value * currentAbsValues[i] / currentDOLAbsValues[i];
            }

            for (int i = 0; i < (StaticClass.NumberOfPoints - 1); i++)
            {
                meanTorque[i + 1] = (netTorque[i] + netTorque[i + 1]) / 2.0;
                // speedChange holds the speed step between neighbouring points.
                speedChange[i + 1] = relativeSpeed[i + 1] - relativeSpeed[i];
            }

            for (int i = 0; i < (StaticClass.NumberOfPoints - 1); i++)
            {
                // Step time is inertia times the speed step over the interval's mean net torque,
                // with 1 as divisor when the mean torque is zero. J1 2, a step of 7.85 and mean
                // torque 100 give 0.157.
                if (meanTorque[i + 1] == 0)
                {
                    torqueTimeChange[i + 1] = J1 * speedChange[i + 1] / 1;
                }
                else
                {
                    torqueTimeChange[i + 1] = J1 * speedChange[i + 1] / meanTorque[i + 1];
                }

                // The step lasts at least as long as the ramp needs to raise the voltage by the
                // difference between neighbouring points.
                if (((deltaVoltages[i + 1] - deltaVoltages[i]) / voltSlope) > torqueTimeChange[i + 1])
                {
                    torqueTimeChange[i + 1] = (deltaVoltages[i + 1] - deltaVoltages[i]) / voltSlope;
                }
            }

            // Sums entries 1 to NumberOfPoints − 1; entry 0 of each step array is never filled.
            StartingTime = 0;
            for (int i = 0; i < (StaticClass.NumberOfPoints - 1); i++)
            {
                StartingTime += torqueTimeChange[i + 1];
            }
        }
        
        public double GetNewRelativeStartingCurrent(double maxNewTorque)
        {
            // Converts the torque to current with GetStartingCurrent and divides by the rated
            // current stored at the last DOL point, giving a multiple of rated current.
            double newStartingCurrent = GetStartingCurrent(maxNewTorque);
            newStartingCurrent = newStartingCurrent / CurrentDOLAbsValues[StaticClass.NumberOfPoints - 1];
            return newStartingCurrent;
        }

        public double GetStartingCurrent(double relativeStartingTorque)
        {
            // Inverse of the square law used for torque: current rises with the square root of
            // torque relative to DOL starting torque, so a quarter of that torque gives half the
            // DOL starting current. The argument must be in the same units as torqueDOLAbsValues.
            return Math.Sqrt(relativeStartingTorque / torqueDOLAbsValues[0]) * CurrentDOLAbsValues[0];
        }

        public double GetAbsoluteStartingTorque(double newRelativeStartingTorque)
        {
            // RtdTn times the relative value: 2.0 with RtdTn 95.5 gives 191.
            double absoluteTorque = MotorData.RtdTn * newRelativeStartingTorque;
            return absoluteTorque;
        }
        public MotorDataType GetMotorDataType()
        {
            // Returns the internal object itself, so changes made through it affect this instance.
            return selectedMotor;
        }

        public void SetMotorDataType(MotorDataType selectedMotor)
        {
            // Stores the reference without copying, so this instance then shares the data object
            // with the caller.
            this.selectedMotor = selectedMotor;
        }
    }
    #endregion
}
