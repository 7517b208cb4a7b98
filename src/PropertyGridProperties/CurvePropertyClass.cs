using System;
using BelveVik.Graphics;
using CustomControls.ApplicationBlocks;

namespace BelveVik.PropertyGridProperties
{
    /// <summary>
    /// The load curve being edited in the load curve editor's grid: one property per curve point,
    /// named by its motor speed in percent (Speed000 to Speed100), holding the load torque in
    /// percent. Every change redraws the editor's curve.
    /// </summary>
    internal class CurvePropertyClass : DynamicTypeDescriptor
    {
        #region Private member variables

        private LoadClass loads;
        private LoadCurveClass loadCurve;
        private int[] values = new int[StaticClass.NumberOfPoints];

        #endregion

        #region Properties

        public int Speed000
        {
            get { return this.values[0]; }
            set { SetPoint(0, value); }
        }

        public int Speed005
        {
            get { return this.values[1]; }
            set { SetPoint(1, value); }
        }

        public int Speed010
        {
            get { return this.values[2]; }
            set { SetPoint(2, value); }
        }

        public int Speed015
        {
            get { return this.values[3]; }
            set { SetPoint(3, value); }
        }

        public int Speed020
        {
            get { return this.values[4]; }
            set { SetPoint(4, value); }
        }

        public int Speed025
        {
            get { return this.values[5]; }
            set { SetPoint(5, value); }
        }

        public int Speed030
        {
            get { return this.values[6]; }
            set { SetPoint(6, value); }
        }

        public int Speed035
        {
            get { return this.values[7]; }
            set { SetPoint(7, value); }
        }

        public int Speed040
        {
            get { return this.values[8]; }
            set { SetPoint(8, value); }
        }

        public int Speed045
        {
            get { return this.values[9]; }
            set { SetPoint(9, value); }
        }

        public int Speed050
        {
            get { return this.values[10]; }
            set { SetPoint(10, value); }
        }

        public int Speed055
        {
            get { return this.values[11]; }
            set { SetPoint(11, value); }
        }

        public int Speed060
        {
            get { return this.values[12]; }
            set { SetPoint(12, value); }
        }

        public int Speed065
        {
            get { return this.values[13]; }
            set { SetPoint(13, value); }
        }

        public int Speed070
        {
            get { return this.values[14]; }
            set { SetPoint(14, value); }
        }

        public int Speed075
        {
            get { return this.values[15]; }
            set { SetPoint(15, value); }
        }

        public int Speed080
        {
            get { return this.values[16]; }
            set { SetPoint(16, value); }
        }

        public int Speed085
        {
            get { return this.values[17]; }
            set { SetPoint(17, value); }
        }

        public int Speed090
        {
            get { return this.values[18]; }
            set { SetPoint(18, value); }
        }

        public int Speed095
        {
            get { return this.values[19]; }
            set { SetPoint(19, value); }
        }

        public int Speed100
        {
            get { return this.values[20]; }
            set { SetPoint(20, value); }
        }

        #endregion

        /// <summary>
        /// Reads the curve of the selected load, if any. With none, the editor applies its first
        /// template, which calls Update.
        /// </summary>
        public CurvePropertyClass(LoadClass loads, LoadCurveClass loadCurve)
        {
            this.loads = loads;
            this.loadCurve = loadCurve;
            if (loads.SelectedLoad != null)
            {
                Update();
            }
        }

        /// <summary>
        /// Reads the points of the selected load's curve into the grid and redraws the curve.
        /// </summary>
        public void Update()
        {
            Points points = this.loads.GetLoadTypeCurvePoints(this.loads.SelectedLoad.LoadData.LoadCurveIndex);
            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                this.values[i] = (int)points[i].Y;
            }
            DrawCurve();
        }

        /// <summary>
        /// Returns a new curve holding the grid's points, for the user-edited load.
        /// </summary>
        public LoadTypeCurveType GetCurveValues()
        {
            LoadTypeCurveType curve = new LoadTypeCurveType();
            curve.Values = (int[])this.values.Clone();
            curve.Updated = DateTime.Now;
            return curve;
        }

        /// <summary>
        /// Shows Speed050 as "050 %"; the zero padding keeps the grid's alphabetical order that of
        /// the speeds.
        /// </summary>
        public override string GetLocalizedName(string name)
        {
            return name.Substring("Speed".Length) + " %";
        }

        private void SetPoint(int index, int value)
        {
            this.values[index] = value;
            DrawCurve();
        }

        /// <summary>
        /// Draws the grid's points as LoadClass.GetLoadTypeCurvePoints builds a stored curve: X
        /// steps by NumberOfXAxisTicks from 0, and the closing point (105, 100) follows.
        /// </summary>
        private void DrawCurve()
        {
            Points points = new Points(StaticClass.NumberOfPoints + 1);
            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                points.Add(new GraphPoint(i * StaticClass.NumberOfXAxisTicks, this.values[i]));
            }
            points.Add(new GraphPoint(105, 100));
            this.loadCurve.DefineHundredPercentLine();
            this.loadCurve.DefineLoadCurve(points, 100);
        }
    }
}
