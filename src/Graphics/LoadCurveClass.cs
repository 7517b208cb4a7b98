using System;
using System.Drawing.Drawing2D;
using Color = System.Drawing.Color;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using Pen = System.Drawing.Pen;
using Brush = System.Drawing.Brush;
using Point = System.Drawing.Point;
using Brushes = System.Drawing.Brushes;

using System.Windows.Forms;

namespace BelveVik.Graphics
{
    /// <summary>
    /// Draws the load curve on a graph.
    /// </summary>
    public class LoadCurveClass : CurveClass
    {
        /// <summary>
        /// The legend pen gets the dash-dot pattern set in SetLegendPen, so the legend entry is
        /// drawn differently from the marker-styled curve itself.
        /// </summary>
        private Pen legendPen = new Pen(Color.Red, 2f);

        private Color curveColor = Color.Red;

        private HundredPercentLineClass hundredPercentLine;

        #region Constructors

        /// <summary>
        /// Instantiates the LoadCurveClass class.
        /// </summary>
        /// <param name="p">The panel the graph should be drawn on.</param>
        public LoadCurveClass(Panel p)
            : base(p)
        {
            this.bezier = new BezierClass();
            SetLegendPen();
        }

        /// <summary>
        /// Instantiates the LoadCurveClass class.
        /// </summary>
        /// <param name="c">The control the graph should be drawn on.</param>
        public LoadCurveClass(Control c) : base(c)
        {
            this.bezier = new BezierClass();
            SetLegendPen();
        }

        #endregion
        
        private void SetLegendPen() 
        {
            // DashPattern is only honoured with DashStyle.Custom, so the style has to be set as
            // well; the pattern is a 10-unit dash, a 1-unit gap, a 1-unit dot and a 1-unit gap,
            // scaled by the pen width of 2.
            legendPen.DashStyle = DashStyle.Custom;
            legendPen.DashPattern = new float[] { 10, 1, 1, 1 };
        }

        /// <summary>
        /// Paints the lines and the texts.
        /// </summary>
        /// <param name="g">The graphics object responsible for the rendering.</param>
        /// <param name="clearScreen">True if clearing the screen false otherwise.</param>
        public override void Paint(System.Drawing.Graphics g, bool clearScreen)
        {
            // Order sets the stacking: texts first, then the curve and lines over them, and the
            // hundred percent line last so it is on top.
            base.Paint(g, clearScreen);
            this.texts.Draw(g);
            this.bezier.Draw(g);
            this.lines.Draw(g);
            // The hundred percent line exists only after DefineHundredPercentLine and is cleared
            // again by RemoveLoadCurve.
            if (this.hundredPercentLine != null)
            {
                this.hundredPercentLine.Draw(g);
            }
        }

        /// <summary>
        /// Defines the load curve.
        /// </summary>
        /// <param name="loadPoints">The loading points used to </param>
        /// <param name="powerInService">Power in service.</param>
        public void DefineLoadCurve(Points loadPoints, int powerInService)
        {
            // Full load is placed two thirds of the way down to yMax; with yMax 60 this gives 40.
            double yMaxHitPoint = (this.yMax * 4.0) / 6; // defines where full load is placed on x-axis
            Points calcLoadPoints = FindXPoints(loadPoints); // get x points to show load at
            calcLoadPoints = FindLoadYPoints(loadPoints, calcLoadPoints, yMaxHitPoint, powerInService);

            this.bezier.AddBezier("LOADCURVE", calcLoadPoints, Color.Red, 2, BezierClass.LineStyles.Markers);
            this.Refresh();
        }

        /// <summary>
        /// Defines the load curve.
        /// </summary>
        /// <param name="loadPoints">The loading points used to </param>
        /// <param name="powerInService">Power in service.</param>
        /// <param name="hitPoint">The point to start the curve.</param>
        /// <param name="isVirtualCurve">Determines the type of linestyle to use.</param>
        public void DefineLoadCurve(Points loadPoints, int powerInService, GraphPoint hitPoint, bool isVirtualCurve)
        {
            // The hit point is where the load curve meets the torque curve, as returned by
            // MotorCurveClass.CalcTorqueCurves.
            double yMaxHitPoint = hitPoint.Y;

            Points calcLoadPoints = FindXPoints(loadPoints); // get x points to show load at

            // This always comes out as 8, the horizontal offset used for the cross line in
            // MotorCurveClass, so the last point is moved left from hitPoint.X + 8 by a share of 8
            // pixels set by the power in service; at 50 % it lands at hitPoint.X + 4.
            double pixelWidth = (hitPoint.X + 8) - hitPoint.X;
            double temp = (hitPoint.X + 8) - (pixelWidth * (powerInService / 100.0));

            // The extra point at index NumberOfPoints is the end point that joins the load curve
            // to the torque curve.
            calcLoadPoints[StaticClass.NumberOfPoints].X = (int)temp;

            calcLoadPoints = FindLoadYPoints(loadPoints, calcLoadPoints, yMaxHitPoint, powerInService);

            BezierClass.LineStyles ls;
            if (isVirtualCurve)
            {
                ls = BezierClass.LineStyles.Markers;
            }
            else
            {
                ls = BezierClass.LineStyles.Solid;
            }
            this.bezier.AddBezier("LOADCURVE", calcLoadPoints, Color.Red, 2, ls);
            this.Refresh();
        }

        /// <summary>
        /// Defines the legend.
        /// </summary>
        public void DefineLegend()
        {
            // The load legend sits on rows 28 and 25, below the two motor legend rows at 8 and 18,
            // so both legends can share one panel without overlapping.
            Point p1 = new Point((int)Math.Round((double)(this.width / 6f)), 28);
            Point p2 = new Point((int)Math.Round((double)(this.width / 6f)) + 32, 28);
            this.lines.AddLine("LEGEND LOAD", p1, p2, this.legendPen);

            Point p3 = new Point((int)Math.Round((double)(this.width / 6f)) + 48, 25);
            this.texts.AddText("LEGEND TEXT LOAD", 
                ResourceFiles.Report.ReportTexts.Legend_LoadTorque, p3, Brushes.Black);
        }

        /// <summary>
        /// The input Y values are percentages of full load; they are mapped to pixels so that 100 %
        /// lands at powerInService percent of the span between yMin and the hit point.
        /// </summary>
        private Points FindLoadYPoints(Points loadPoints, Points calcLoadPoints, double yMaxHitPoint, int powerInService)
        {
            double yAxisPixels = (yMin - yMaxHitPoint);
            double loadPercentPixels = yAxisPixels / 100;

            // now there is no problem defining load on y axis
            double yMinPowerLoad = loadPercentPixels * powerInService;

            // Example: with yMin 300, hit point 100 and 50 % in service, the span is 200 and
            // tempYMin is 200, so each percent is 1 pixel and 100 % lands on 200.
            double tempYMin = yMaxHitPoint + (yAxisPixels - yMinPowerLoad);

            double newYMinPercentPixels = (yMin - tempYMin) / 100;

            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                // The Y axis grows downwards, so the pixel offset is subtracted from the bottom
                // edge yMin.
                calcLoadPoints[i].Y = this.yMin - Convert.ToInt32((calcLoadPoints[i].Y * newYMinPercentPixels));
            }

            // Point 20 is taken to be the last regular point, which assumes NumberOfPoints is 21;
            // the end point copies its height so the curve runs flat into the joint.
            calcLoadPoints[StaticClass.NumberOfPoints].Y = calcLoadPoints[20].Y; // for connecting it with the last point in torque curve

            return calcLoadPoints;
        }

        public void DefineHundredPercentLine()
        {
            this.hundredPercentLine = new HundredPercentLineClass(padding, this.width);
        }

        internal void RemoveLoadCurve()
        {
            this.hundredPercentLine = null;
            this.bezier.Clear();
            this.Refresh();
        }
    }
}
