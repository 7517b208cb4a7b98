using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using System.Drawing;

using System;
using System.Collections.Generic;

namespace BelveVik.Graphics
{
    internal class MotorCurveClass : CurveClass
    {
        private static readonly Color dolLineColor = Color.Blue;
        private static readonly Color nmlLineColor = Color.Green;        
        private const int lineWidthForm = 2;
        private const int lineWidthReport = 1;

        private int ratedTorqueY = -1;

        private Points torquePointsDOL;
        private Points torquePoints;

        /// <summary>
        /// The pen is shared, and a dashed pattern set for a virtual curve stays on it for every
        /// later line drawn with it, the DOL legend included.
        /// </summary>
        private Pen crossXpen = new Pen(dolLineColor, lineWidthForm);
        private Pen crossXpenSS = new Pen(nmlLineColor, lineWidthForm);
        private Pen workingLinePen = new Pen(Brushes.Black, lineWidthReport);

        public MotorCurveClass(Panel p)
            : base(p)
        {

        }

        public void DefineTorqueCurveDOL(bool isVirtualCurve)
        {
            BezierClass.LineStyles ls;
            if (isVirtualCurve)
            {
                ls = BezierClass.LineStyles.Dashed;
            }
            else
            {
                ls = BezierClass.LineStyles.Solid;
            }
            this.bezier.AddBezier("DOLTORQUE", this.torquePointsDOL, dolLineColor, lineWidthForm, ls);
            
            // The cross line runs from the end point of the DOL curve down to the X axis, 8 pixels
            // to the right.
            Point lineP1 = new Point(this.torquePointsDOL[StaticClass.NumberOfPoints].X, (int)this.torquePointsDOL[StaticClass.NumberOfPoints].Y);
            Point lineP2 = new Point(this.torquePointsDOL[StaticClass.NumberOfPoints].X + 8, (int)this.yMin);
            
            if (isVirtualCurve)
            {
                this.crossXpen.DashStyle = DashStyle.Custom;
                this.crossXpen.DashPattern = new float[] { 5, 3 };
            }
            else
            {
                this.crossXpen.DashStyle = DashStyle.Solid;
            }
            this.lines.AddLine("CROSS-X LINE", lineP1, lineP2, this.crossXpen);

            this.Refresh();
        }

        public void DefineTorqueCurveAttributes(SelectedMotorClass selectedMotor)
        {
            double p = 0;
            
            //workingpoint
            Point workingPoint1 = new Point(this.torquePointsDOL[StaticClass.NumberOfPoints].X - 8, this.ratedTorqueY);
            Point workingPoint2 = new Point(this.torquePointsDOL[StaticClass.NumberOfPoints].X + 8, this.ratedTorqueY);
            this.lines.AddLine("WORKING POINT", workingPoint1, workingPoint2, this.workingLinePen);

            //starting torque
            Point tempStp = new Point(this.torquePointsDOL[0].X + 8,
                (int)this.torquePointsDOL[0].Y - 16);
            this.texts.AddText("RATED STARTING TORQUE",
                selectedMotor.MotorData.RtdTst400.ToString("0.0"), tempStp, Brushes.Black);
            //maximum starting torque
            Point tempMStp = new Point(8 + this.sliceSize * selectedMotor.MaxTorqueIndex,
                (int)this.torquePointsDOL[selectedMotor.MaxTorqueIndex - 1].Y - 8);
            this.texts.AddText("MAXIMUM RATED STARTING TORQUE",
                selectedMotor.MotorData.RtdTmax400.ToString("0.0"), tempMStp, Brushes.Black);

            //torque value

            Point tempTn = new Point(this.torquePointsDOL[17].X - 10,
                this.ratedTorqueY - 16);

            string tempRtdTnString;
            if (ProjectClass.NEMASelected)
            {
                tempRtdTnString = MetricConversion.ConvertNmToLbft(Math.Round(selectedMotor.MotorData.RtdTn, 0));
                // The string from the conversion is parsed back to round it, so it must parse
                // under the current culture.
                p = Convert.ToDouble(tempRtdTnString);
                p = Math.Round(p, 0);
                tempRtdTnString = p.ToString();
                this.texts.AddText("TORQUE VALUE [nm]", tempRtdTnString + " " + ResourceFiles.Report.ReportTexts.TorqueCurve_Lbft, tempTn, Brushes.Black);
            }
            else
            {
                this.texts.AddText("TORQUE VALUE [nm]", selectedMotor.MotorData.RtdTn.ToString("0") + " " + ResourceFiles.Report.ReportTexts.TorqueCurve_Nm, tempTn, Brushes.Black);
            }

            this.Refresh();
        }

        /// <summary>
        /// Defines the torque curve to be drawn on surface.
        /// </summary>
        public void DefineTorqueCurve()
        {
            Point lineP1 = new Point(this.torquePointsDOL[StaticClass.NumberOfPoints].X, (int)this.torquePointsDOL[StaticClass.NumberOfPoints].Y);
            Point lineP2 = new Point(this.torquePointsDOL[StaticClass.NumberOfPoints].X + 8, (int)this.yMin);
            this.bezier.AddBezier("TORQUE", this.torquePoints, nmlLineColor, lineWidthForm, BezierClass.LineStyles.Solid);
            this.lines.AddLine("CROSS-X LINE WITH SS", lineP1, lineP2, this.crossXpenSS);
            this.Refresh();
        }

        /// <summary>
        /// Calculates the needed property values to define the torque curve.
        /// </summary>
        /// <param name="dolPoints">The DOL points.</param>
        /// <param name="points">The points.</param>
        /// <param name="motorAbsMin">The min of the torque curve. -MaxAdBreaking *1.1</param>
        /// <param name="motorAbsMax">The max of the torque curve. MaxAdStart *1.1</param>
        /// <returns>The point where the torque curve and the current curve intersects.</returns>
        public GraphPoint CalcTorqueCurves(Points dolPoints, Points points, double motorAbsMin, double motorAbsMax)
        {
            Points xPointsDol = FindXPoints(dolPoints);
            Points xPoints = FindXPoints(points);
            List<Points> tempList = FindYPoints(xPointsDol, xPoints, motorAbsMin, motorAbsMax);
            // The rated torque height is taken from the last regular DOL point, before the added
            // end point.
            this.ratedTorqueY = (int)tempList[0][StaticClass.NumberOfPoints - 1].Y;

            this.torquePointsDOL = tempList[0];
            this.torquePoints = tempList[1];

            return this.torquePointsDOL[StaticClass.NumberOfPoints];
        }

        /// <summary>
        /// Defines the legend.
        /// </summary>
        public void DefineLegend()
        {
            Point p1 = new Point((int)Math.Round((double)(this.width / 6f)), 8);
            Point p2 = new Point((int)Math.Round((double)(this.width / 6f)) + 32, 8);
            this.lines.AddLine("LEGEND WITH DOL", p1, p2, this.crossXpen);

            Point p3 = new Point((int)Math.Round((double)(this.width / 6f)), 18);
            Point p4 = new Point((int)Math.Round((double)(this.width / 6f)) + 32, 18);
            this.lines.AddLine("LEGEND WITH SOFTSTARTER", p3, p4, this.crossXpenSS);

            Point p5 = new Point((int)Math.Round((double)(this.width / 6f)) + 48, 1);
            this.texts.AddText("LEGEND TEXT DOL",             
                ResourceFiles.Report.ReportTexts.Legend_MotorTorqueDOL, p5, Brushes.Black);

            Point p6 = new Point((int)Math.Round((double)(this.width / 6f)) + 48, 13);
            this.texts.AddText("LEGEND TEXT SS", 
                ResourceFiles.Report.ReportTexts.Legend_MotorTorqueSoftStarter, p6, Brushes.Black);
        }

        /// <summary>
        /// Defines labels for X- and Y- axis on the curve.
        /// </summary>
        public void DefineLabels()
        {
            DefineLabels(
                ResourceFiles.Report.ReportTexts.TorqueCurveXAxisLabelText,
                ResourceFiles.Report.ReportTexts.TorqueCurveYAxisLabelText
                );
        }

        /// <summary>
        /// Recalculates the Y points into drawable Y points.
        /// 
        /// This method compares the min and max torque values and calculates the distance between the lowest and max value.
        /// Then calculates how much pixel we can use in the pane, the gets the ratio between pixel and absmin and absmax,
        /// since it has to start and end at fixed positions.
        /// </summary>
        /// <param name="dolPoints">The points using DOL method.</param>
        /// <param name="points">The points using either Delta or Start method.</param>
        /// <param name="absMin">The absolute min value used in the torque curve.</param>
        /// <param name="absMax">The absolute max value used in the torque curve.</param>
        /// <returns>A list containing calculated points</returns>
        public List<Points> FindYPoints(Points dolPoints, Points points, double absMin, double absMax)
        {
            List<Points> tempList = new List<Points>();

            Points torquePointsReturn = new Points();
            Points torquePointsStarReturn = new Points();

            tempList.Add(torquePointsReturn);
            tempList.Add(torquePointsStarReturn);

            // The limits come in as fractions of rated torque and become percentages here.
            absMin = absMin * 100.0;
            absMax = absMax * 100.0;

            int maxValue = Int32.MinValue;
            int minValue = Int32.MaxValue;

            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                maxValue = (int)Math.Max(maxValue, dolPoints[i].Y);
                minValue = (int)Math.Min(minValue, dolPoints[i].Y);
            }            

            int yPixels = (int)(yMin - yMax);
            double percentPixels = yPixels / Math.Round(absMax, 0);
            double fixHighRated = 0;
            // fixHighRated adds up percentPixels for i = 0 up to the first i above absMin, so it
            // is about (absMin + 1) pixels' worth of percent; it lifts the lowest torque above the
            // X axis.
            for (int i = 0; i <= (int)Math.Round(absMax, MidpointRounding.ToEven); i++)
            {
                fixHighRated += percentPixels;
                if (i > Math.Round(absMin, MidpointRounding.ToEven))
                {
                    break;
                }
                
            }
                        
            int tempYMin = (int)Math.Round(this.yMin - fixHighRated, MidpointRounding.ToEven);
            // A flat DOL curve makes torqueRange zero and the scale infinite.
            int torqueRange = maxValue - minValue;
            yPixels = (int)(tempYMin - yMax);
            double torquePercentPixels = (double)yPixels / torqueRange; // the ratio between value of torque and pixel

            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                // Both curves are scaled by the DOL range, so the highest DOL point lands on yMax
                // and the softstarter curve shares its scale.
                double yValue = Math.Round((maxValue - dolPoints[i].Y) * torquePercentPixels, MidpointRounding.ToEven) + this.yMax;
                double yStarValue = Math.Round((maxValue - points[i].Y) * torquePercentPixels, MidpointRounding.ToEven) + this.yMax;

                GraphPoint graphPoint = new GraphPoint(dolPoints[i].X, yValue);
                GraphPoint graphPointStar = new GraphPoint(points[i].X, yStarValue);

                torquePointsReturn.Add(graphPoint);
                torquePointsStarReturn.Add(graphPointStar);
            }
            // Point 20 is taken to be the last regular point, which assumes NumberOfPoints is 21;
            // the end point copies its height for the cross line and the load curve joint.
            torquePointsReturn.Add(new GraphPoint(dolPoints[20].X, torquePointsReturn[20].Y));
            torquePointsStarReturn.Add(new GraphPoint(points[20].X, torquePointsStarReturn[20].Y));

            return tempList;
        }

        public override void Paint(System.Drawing.Graphics g, bool clearScreen)
        {
            base.Paint(g, clearScreen);
            this.texts.Draw(g);
            this.bezier.Draw(g);
            this.lines.Draw(g);
        }

        internal void ShowMessage(string text)
        {
            // One key for every message, so a new message replaces the one shown.
            this.texts.AddText("MESSAGE", text, new Point(40, 40), Brushes.Red);
        }
    }
}
