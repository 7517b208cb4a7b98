/*
 * Builds the motor starting-current chart on a panel. Each curve method rescales its point lists'
 * Y values in place into pixel rows, registers them as named Bezier curves, and adds vertical
 * cross lines that run from curve end points down to yMin. The legend methods add short sample
 * lines and texts, and Paint draws texts, curves and lines over the base chart. The legends print
 * and parse ratedGSSCurrent and ratedGDOLCurrent, so a Define...CurrentCurve call must come first.
 * The pens are shared fields, so when a legend sets crossXpen's dash style, the cross line drawn
 * with that pen changes too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PS = BelveVik.ResourceFiles.Report.ReportTexts;

namespace BelveVik.Graphics
{
    internal class CurrentCurveClass : CurveClass
    {
        /// <summary>
        /// Every AddBezier call in this class passes this width.
        /// </summary>
        private const int lineWidthForm = 2;
        private const int lineWidthReport = 1;

        private static Color dolLineColor = Color.Blue;
        private static Color ssLineColor = Color.LightGreen;
        private static Color psrLineColor = Color.Gold;
        private static Color psrSecondLineColor = Color.Magenta;

        /// <summary>
        /// Each line stores a reference to one of these pens. When a legend method later makes
        /// crossXpen dashed, CROSS-X6 LINE, which uses the same pen, is also drawn dashed.
        /// </summary>
        Pen crossXpenSS = new Pen(ssLineColor, 3);
        Pen crossXpen = new Pen(dolLineColor, 2);
        Pen crossPSRpen = new Pen(psrLineColor, 2);
        Pen crossPSRTwopen = new Pen(psrSecondLineColor, 2);
          
        string ratedGSSCurrent;
        double dblratedGSSOnePhaseCurrent; // 1.2* ratedGSSCurrent or ratedGDOLCurrent
        double dblratedGSSTwoPhaseCurrent; // 0.87* ratedGSSCurrent or ratedGDOLCurrent
        string ratedGDOLCurrent;

        public CurrentCurveClass(Panel p) : base(p)
        {
            // yMax is the top pixel row. The largest DOL value is mapped to this row when the
            // points are rescaled.
            this.yMax = 64;
        }



        /// <summary>
        /// pointList needs at least seven entries: 0 is DOL, 1 to 3 are softstarter curves and 4 to
        /// 6 are PSR curves. The softstarter curves run first, so the second rescale and
        /// registration come from DefinePSRMotorCurrentCurve.
        /// </summary>
        public void DefineAllMotorCurrentCurves(List<Points> pointList, double ratedStartingCurrent, double ratedStartingCurrentWithSoftstarter)
        {
            Points dolP = FindXPoints(pointList[0]);
            DefinePSSMotorCurrentCurve(pointList, ratedStartingCurrent, ratedStartingCurrentWithSoftstarter);
            DefinePSRMotorCurrentCurve(pointList, ratedStartingCurrent, ratedStartingCurrentWithSoftstarter);
            // The starting-current label sits 8 pixels right of and 16 pixels above the first DOL
            // point.
            Point p = new Point(dolP[0].X + 8, (int)dolP[0].Y - 16);
            texts.AddText("STARTING CURRENT", ratedStartingCurrent.ToString("0.0"), p, Brushes.Black);
            ratedGSSCurrent = ratedStartingCurrentWithSoftstarter.ToString("0.0");
            ratedGDOLCurrent = ratedStartingCurrent.ToString("0.0");
            Refresh();
        }



        /// <summary>
        /// Reads entries 0, 1, 4, 5 and 6. Entry 1 is rescaled here but not drawn; it only gives
        /// the end height of the third PSR curve.
        /// </summary>
        public void DefinePSRMotorCurrentCurve(List<Points> pointList, double ratedStartingCurrent, double ratedStartingCurrentWithSoftstarter)
        {
            Points dolP = FindXPoints(pointList[0]);
            Points ssP = FindXPoints(pointList[1]);
            Points psrP1 = FindXPoints(pointList[4]);
            Points psrP2 = FindXPoints(pointList[5]);
            Points psrP3 = FindXPoints(pointList[6]);

            // Must run before AddBezier so that the curves are registered with pixel Y values
            // rather than data values.
            FindPSRCurrentYPoints(dolP, ssP , psrP1, psrP2, psrP3, ratedStartingCurrent);

            bezier.AddBezier("DOL CURRENT", dolP, dolLineColor, lineWidthForm, BezierClass.LineStyles.Dashed);
            bezier.AddBezier("PSR ONE CURRENT", psrP1, psrLineColor, lineWidthForm, BezierClass.LineStyles.Solid);
            bezier.AddBezier("PSR TWO CURRENT", psrP2, psrSecondLineColor, lineWidthForm, BezierClass.LineStyles.Solid);
            bezier.AddBezier("PSR TWO CURRENT2", psrP3, psrSecondLineColor, lineWidthForm, BezierClass.LineStyles.Solid);

            // Three lines start near the DOL end point and run down to yMin. For an end x of 300,
            // they start at 301, 298 and 299 and end at 308, 310 and 308, so they sit side by side
            // in gold and magenta.
            Point p = new Point(dolP[StaticClass.NumberOfPoints].X + 1, (int)dolP[StaticClass.NumberOfPoints].Y);
            Point p1 = new Point(dolP[StaticClass.NumberOfPoints].X + 8, (int)yMin);
            lines.AddLine("CROSS-X4 LINE",p,p1,crossPSRpen);

            Point p2 = new Point(dolP[StaticClass.NumberOfPoints].X - 2, (int)dolP[StaticClass.NumberOfPoints].Y);
            Point p3 = new Point(dolP[StaticClass.NumberOfPoints].X + 8 + 2, (int)yMin);
            lines.AddLine("CROSS-X2 LINE", p2, p3, crossPSRTwopen); 

            Point p4 = new Point(dolP[StaticClass.NumberOfPoints].X - 1, (int)dolP[StaticClass.NumberOfPoints].Y);
            Point p5 = new Point(dolP[StaticClass.NumberOfPoints].X + 8, (int)yMin);
            lines.AddLine("CROSS-X5 LINE", p4, p5, crossPSRTwopen);


            ratedGSSCurrent = ratedStartingCurrentWithSoftstarter.ToString("0.0");
            ratedGDOLCurrent = ratedStartingCurrent.ToString("0.0");
            Refresh();
        }

        /// <summary>
        /// Reads entries 0 to 3 of pointList, so the list needs at least four entries.
        /// </summary>
        public void DefinePSSMotorCurrentCurve(List<Points> pointList, double ratedStartingCurrent, double ratedStartingCurrentWithSoftstarter)
        {
            Points dolP = FindXPoints(pointList[0]);
            Points ssP = FindXPoints(pointList[1]);
            Points ssP1 = FindXPoints(pointList[2]);
            Points ssP2 = FindXPoints(pointList[3]);

            FindPSSCurrentYPoints(dolP, ssP, ssP1, ssP2, ratedStartingCurrent);

            bezier.AddBezier("DOL CURRENT", dolP, dolLineColor, lineWidthForm, BezierClass.LineStyles.Dashed);
            bezier.AddBezier("SOFTSTARTER CURRENT", ssP, ssLineColor, lineWidthForm, BezierClass.LineStyles.Solid);
            bezier.AddBezier("SOFTSTARTER CURRENT11",ssP1, ssLineColor, lineWidthForm, BezierClass.LineStyles.Solid);
            bezier.AddBezier("SOFTSTARTER CURRENT22",ssP2, ssLineColor, lineWidthForm, BezierClass.LineStyles.Solid);

            // X6 and X1 start at the DOL end point. X3 starts at the end of the last softstarter
            // curve.
            Point p4 = new Point(dolP[StaticClass.NumberOfPoints].X, (int)dolP[StaticClass.NumberOfPoints].Y);
            Point p5 = new Point(dolP[StaticClass.NumberOfPoints].X + 8, (int)yMin);
            lines.AddLine("CROSS-X6 LINE", p4, p5, crossXpen);

            Point p6 = new Point(dolP[StaticClass.NumberOfPoints].X - 1, (int)dolP[StaticClass.NumberOfPoints].Y);
            Point p7 = new Point(dolP[StaticClass.NumberOfPoints].X + 8 + 3, (int)yMin);
            lines.AddLine("CROSS-X1 LINE", p6, p7, crossXpenSS);


            Point p8 = new Point(ssP2[StaticClass.NumberOfPoints].X, (int)ssP2[StaticClass.NumberOfPoints].Y);
            Point p9 = new Point(ssP2[StaticClass.NumberOfPoints].X + 8 + 2, (int)yMin);
            lines.AddLine("CROSS-X3 LINE", p8, p9, crossXpenSS);


            ratedGSSCurrent = ratedStartingCurrentWithSoftstarter.ToString("0.0");
            ratedGDOLCurrent = ratedStartingCurrent.ToString("0.0");
            Refresh();
        }


        /// <summary>
        /// Both legends put their first line and text at the same spots and use the same names,
        /// "LEGEND WITH DOL" and "LEGEND TEXT DOL".
        /// </summary>
        public void DefineAllLegends()
        {
            DefinePSSLegend();
            DefinePSRLegend();
        }




        /// <summary>
        /// Same items and positions as DefinePSRLegend.
        /// </summary>
        public void DefinePSRReportLegend()
        {
            
            // The dash pattern is 5 units on and 3 off.
            crossXpen.DashStyle = DashStyle.Custom;
            crossXpen.DashPattern = new float[] { 5.0F, 3.0F };

            // With width 600, Math.Round(100.0) gives 100, so the line runs from x 68 to x 96 (100
            // + 16 - 4 - 16).
            Point p = new Point((int)Math.Round((width / 6.0)) - 32, 8);
            Point p1 = new Point((int)Math.Round((width / 6.0)) + 16 - 4 - 16, 8);
            lines.AddLine("LEGEND WITH DOL",p,p1,crossXpen);

            Point p2 = new Point((int)Math.Round((width / 6.0)) - 32, 29);
            Point p3 = new Point((int)Math.Round((width / 6.0)) + 16 - 4 - 16, 29);
            lines.AddLine("LEGEND WITH PSR", p2, p3, crossPSRpen);

            Point p4 = new Point((int)Math.Round((width / 6.0)) - 32, 29 + 11);
            Point p5 = new Point((int)Math.Round((width / 6.0)) + 16 - 4 - 16, 29 + 11);
            lines.AddLine("LEGEND WITH PSR2", p4, p5, crossPSRTwopen);

            Point p6 = new Point((int)Math.Round((width / 6.0)) + 48 - 50, 1);
            texts.AddText("LEGEND TEXT DOL",  PS.Legend_StartingCurrentDOL  + " = " + ratedGDOLCurrent + "*Ie",p6, Brushes.Black);

            // Example: ratedGSSCurrent "3.0" gives 3.6. If ratedGDOLCurrent is "3.5", the value is
            // capped to 3.5, so this current never exceeds the DOL one.
            dblratedGSSOnePhaseCurrent = Convert.ToDouble(ratedGSSCurrent) * 1.2;
            if (dblratedGSSOnePhaseCurrent > Convert.ToDouble(ratedGDOLCurrent))
                dblratedGSSOnePhaseCurrent = Convert.ToDouble(ratedGDOLCurrent);

            // 32 / 6.0 rounds to 5, so y is 8 - 5 + 8 + 14 = 25. The two-phase text below sits at
            // 37.
            Point p7 = new Point((int)Math.Round((width / 6.0)) + 48 - 50, 8 - (int)Math.Round((32 / 6.0)) + 8 + 14);
            texts.AddText("LEGEND TEXT PSR,PSE ONE PHASE", PS.Legend_OneUnControlledPhase + " = " + dblratedGSSOnePhaseCurrent.ToString("0.0") + "*Ie" , p7, Brushes.Black);

            // Example: "3.0" gives 2.61, which is printed as "2.6". The same cap to the DOL
            // current applies.
            dblratedGSSTwoPhaseCurrent = 87.0 * Convert.ToDouble(ratedGSSCurrent) / 100.0;
            if (dblratedGSSTwoPhaseCurrent > Convert.ToDouble(ratedGDOLCurrent))
                dblratedGSSTwoPhaseCurrent = Convert.ToDouble(ratedGDOLCurrent);

            Point p8 = new Point((int)Math.Round((width / 6.0)) + 48 - 50, 8 - (int)Math.Round((32 / 6.0)) + 8 + 26 );
            texts.AddText("LEGEND TEXT PSR,PSE TWO PHASE", PS.Legend_TwoControlledPhase + " = " + dblratedGSSTwoPhaseCurrent.ToString("0.0") + "*Ie", p8, Brushes.Black);
        }
        public void DefinePSRLegend()
        {

            crossXpen.DashStyle = DashStyle.Custom;
            crossXpen.DashPattern = new float[] { 5.0F, 3.0F };

            Point p = new Point((int)Math.Round((width / 6.0)) - 32, 8);
            Point p1 = new Point((int)Math.Round((width / 6.0)) + 16 - 4 - 16, 8);
            lines.AddLine("LEGEND WITH DOL", p, p1, crossXpen);

            Point p2 = new Point((int)Math.Round((width / 6.0)) - 32, 29);
            Point p3 = new Point((int)Math.Round((width / 6.0)) + 16 - 4 - 16, 29);
            lines.AddLine("LEGEND WITH PSR", p2, p3, crossPSRpen);

            Point p4 = new Point((int)Math.Round((width / 6.0)) - 32, 29 + 11);
            Point p5 = new Point((int)Math.Round((width / 6.0)) + 16 - 4 - 16, 29 + 11);
            lines.AddLine("LEGEND WITH PSR2", p4, p5, crossPSRTwopen);

            Point p6 = new Point((int)Math.Round((width / 6.0)) + 48 - 50, 1);
            texts.AddText("LEGEND TEXT DOL", PS.Legend_StartingCurrentDOL + " = " + ratedGDOLCurrent + "*Ie", p6, Brushes.Black);

            dblratedGSSOnePhaseCurrent = Convert.ToDouble(ratedGSSCurrent) * 1.2;
            if (dblratedGSSOnePhaseCurrent > Convert.ToDouble(ratedGDOLCurrent))
                dblratedGSSOnePhaseCurrent = Convert.ToDouble(ratedGDOLCurrent);

            Point p7 = new Point((int)Math.Round((width / 6.0)) + 48 - 50, 8 - (int)Math.Round((32 / 6.0)) + 8 + 14);
            texts.AddText("LEGEND TEXT PSR,PSE ONE PHASE", PS.Legend_OneUnControlledPhase + " = " + dblratedGSSOnePhaseCurrent.ToString("0.0") + "*Ie", p7, Brushes.Black);

            dblratedGSSTwoPhaseCurrent = 87.0 * Convert.ToDouble(ratedGSSCurrent) / 100.0;
            if (dblratedGSSTwoPhaseCurrent > Convert.ToDouble(ratedGDOLCurrent))
                dblratedGSSTwoPhaseCurrent = Convert.ToDouble(ratedGDOLCurrent);

            Point p8 = new Point((int)Math.Round((width / 6.0)) + 48 - 50, 8 - (int)Math.Round((32 / 6.0)) + 8 + 26);
            texts.AddText("LEGEND TEXT PSR,PSE TWO PHASE", PS.Legend_TwoControlledPhase + " = " + dblratedGSSTwoPhaseCurrent.ToString("0.0") + "*Ie", p8, Brushes.Black);
        }

        /// <summary>
        /// Same items and positions as DefinePSSLegend.
        /// </summary>
        public void DefinePSSReportLegend()
        {
            crossXpen.DashStyle = DashStyle.Custom;
            crossXpen.DashPattern = new float[] { 5.0F, 3.0F };
            Point p = new Point((int)Math.Round((width / 6.0)) - 32, 8);
            // With width 600, the DOL sample runs from x 68 to 100 and the softstarter sample from
            // 68 to 94. The softstarter text sits at y 8 - 5 + 8 + 2 = 13.
            Point p1 = new Point((int)Math.Round((width / 6.0)) - 32 + 32, 8);
            lines.AddLine("LEGEND WITH DOL", p, p1, crossXpen);

            Point p2 = new Point((int)Math.Round((width / 6.0)) - 32, 18);
            Point p3 = new Point((int)Math.Round((width / 6.0)) + 32 - 32 - 6, 18);
            lines.AddLine("LEGEND WITH SOFTSTARTER", p2, p3, crossXpenSS);
            Point p4 = new Point((int)Math.Round((width / 6.0)) + 48 - 50, 1);
            texts.AddText("LEGEND TEXT DOL", PS.Legend_StartingCurrentDOL + "=" + ratedGDOLCurrent + "*Ie", p4, Brushes.Black);
            Point p5 = new Point((int)Math.Round((width / 6.0)) + 8 - 6 - 5, 8 - (int)Math.Round((32 / 6.0)) + 8 + 2);
            texts.AddText("LEGEND TEXT SS", PS.Legend_StartingCurrentSoftStarter + " = " + ratedGSSCurrent + "*Ie", p5, Brushes.Black);
        }
        public void DefinePSSLegend()
        {
            
            crossXpen.DashStyle = DashStyle.Custom;
            crossXpen.DashPattern = new float[] { 5.0F, 3.0F };
            Point p = new Point((int)Math.Round((width / 6.0)) - 32, 8);
            Point p1 = new Point((int)Math.Round((width / 6.0)) - 32 + 32, 8);
            lines.AddLine("LEGEND WITH DOL", p, p1, crossXpen);

            Point p2 = new Point((int)Math.Round((width / 6.0)) - 32, 18);
            Point p3 = new Point((int)Math.Round((width / 6.0)) + 32 - 32 - 6, 18);
            lines.AddLine("LEGEND WITH SOFTSTARTER", p2, p3, crossXpenSS);
            Point p4 = new Point((int)Math.Round((width / 6.0)) + 48 - 50, 1);
           texts.AddText("LEGEND TEXT DOL",PS.Legend_StartingCurrentDOL + "=" + ratedGDOLCurrent + "*Ie",p4,Brushes.Black);
            Point p5 = new Point((int)Math.Round((width / 6.0)) + 8 - 6 - 5, 8 - (int)Math.Round((32 / 6.0)) + 8 + 2);
            texts.AddText("LEGEND TEXT SS", PS.Legend_StartingCurrentSoftStarter + " = " + ratedGSSCurrent + "*Ie", p5, Brushes.Black);
        }

        /// <summary>
        /// The axis captions come from resources.
        /// </summary>
        public void DefineLabels()
        {
            DefineLabels(PS.CurrentCurveXAxisLabelText, PS.CurrentCurveYAxisLabelTect);
        }

        /// <summary>
        /// All four curves are scaled by the DOL range, so they stay comparable. Example: yMin 364,
        /// yMax 64 and rated current 6 give value = 364 - 50 = 314 and a pixel span of 250. DOL's
        /// largest Y then lands on row 64 and its smallest on row 314.
        /// </summary>
        private void FindPSSCurrentYPoints(Points dolP, Points ssP, Points ssP1, Points ssP2, double ratedStartingCurrent)
        {
            int diff = (int)(yMin - yMax);
            int value = (int)(yMin - Math.Round(diff / ratedStartingCurrent));
            int minValue = Int32.MaxValue;
            int maxValue = Int32.MinValue;
            int i = 0;
            // The extents use only the regular points. The end point at index NumberOfPoints is
            // left out.
            for (i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                maxValue = (int)Math.Max(dolP[i].Y, maxValue);
                minValue = (int)Math.Min(dolP[i].Y, minValue);
            }
            diff = (int)(value - yMax);
            int diffmax = maxValue - minValue;
            // If every DOL point has the same Y, diffmax is 0 and zoom is not finite.
            double zoom = ((double)diff) / diffmax;
            // The loop runs through index NumberOfPoints, so each list needs NumberOfPoints + 1
            // entries.
            for (int j = 0; j < StaticClass.NumberOfPoints + 1; j++)
            {
                // Subtracting from maxValue flips the axis, so larger data values get smaller
                // pixel rows, which are higher on screen.
                dolP[j].Y = Math.Round((maxValue - dolP[j].Y) * zoom) + yMax;
                ssP[j].Y = Math.Round((maxValue - ssP[j].Y) * zoom) + yMax;
                ssP1[j].Y = Math.Round((maxValue - ssP1[j].Y) * zoom) + yMax;
                ssP2[j].Y = Math.Round((maxValue - ssP2[j].Y) * zoom) + yMax;
            }

            // The end point takes the height of index 20 so each curve ends level. The fixed index
            // 20 is the last regular point only while NumberOfPoints is 21.
            dolP[StaticClass.NumberOfPoints].Y = dolP[20].Y;
            ssP[StaticClass.NumberOfPoints].Y = ssP[20].Y;
            ssP1[StaticClass.NumberOfPoints].Y = ssP1[20].Y;
            ssP2[StaticClass.NumberOfPoints].Y = ssP2[20].Y;
        }

        /// <summary>
        /// Uses the same DOL-based scaling as FindPSSCurrentYPoints, applied to five lists.
        /// </summary>
        private void FindPSRCurrentYPoints(Points dolP, Points ssP, Points psrP1, Points psrP2, Points psrP3, double ratedStartingCurrent)
        {
            int diff = (int)(yMin - yMax);
            int value = (int)(yMin - Math.Round(diff / ratedStartingCurrent));
            int minValue = Int32.MaxValue;
            int maxValue = Int32.MinValue;
            int i = 0;
            for (i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                maxValue = (int)Math.Max(dolP[i].Y, maxValue);
                minValue = (int)Math.Min(dolP[i].Y, minValue);
            }
            diff = (int)(value - yMax);
            int diffmax = maxValue - minValue;
            double zoom = ((double)diff) / diffmax;
            for (int j = 0; j < StaticClass.NumberOfPoints + 1; j++)
            {
                dolP[j].Y = Math.Round((maxValue - dolP[j].Y) * zoom) + yMax;
                ssP[j].Y = Math.Round((maxValue - ssP[j].Y) * zoom) + yMax;
                psrP1[j].Y = Math.Round((maxValue - psrP1[j].Y) * zoom) + yMax;
                psrP2[j].Y = Math.Round((maxValue - psrP2[j].Y) * zoom) + yMax;
                psrP3[j].Y = Math.Round((maxValue - psrP3[j].Y) * zoom) + yMax;
            }

            // ssP keeps its scaled end point. The first two PSR curves end at the DOL height and
            // the third at the ssP height.
            dolP[StaticClass.NumberOfPoints].Y = dolP[20].Y;
            psrP1[StaticClass.NumberOfPoints].Y = dolP[20].Y;
            psrP2[StaticClass.NumberOfPoints].Y = dolP[20].Y;
            psrP3[StaticClass.NumberOfPoints].Y = ssP[20].Y;
        }

        /// <summary>
        /// Lines are drawn last, so the cross lines lie on top of the curves and texts.
        /// </summary>
        public override void Paint(System.Drawing.Graphics g, bool clearScreen)
        {
            base.Paint(g, clearScreen);
            texts.Draw(g);
            bezier.Draw(g);
            lines.Draw(g);
        }
    }
}
