using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BelveVik.Graphics
{
    /// <summary>
    /// Named curves drawn smoothly through their points. Points, pens and styles are parallel
    /// lists in insertion order.
    /// </summary>
    public class BezierClass : ShapeClass
    {
        /// <summary>
        /// Solid line, dashed line (5 on, 3 off, like the dashed cross lines), or a solid line with
        /// a square marker on each point.
        /// </summary>
        public enum LineStyles
        {
            Solid,
            Dashed,
            Markers
        }

        List<PointF[]> curves;   //List of curve points in pixels
        List<Pen> pens;          //List of pens with which to draw curves
        List<LineStyles> styles; //List of curve styles

        public BezierClass()
        {
            curves = new List<PointF[]>();
            pens = new List<Pen>();
            styles = new List<LineStyles>();
        }

        /// <summary>
        /// Adds a curve, or replaces the curve of that name. The points are copied, so later
        /// changes to them do not move the curve.
        /// </summary>
        /// <param name="name">The name of the curve.</param>
        /// <param name="points">The points in pixels: X and Y on the control.</param>
        /// <param name="color">The colour of the curve.</param>
        /// <param name="width">The pen width in pixels.</param>
        /// <param name="style">The line style.</param>
        public void AddBezier(string name, Points points, Color color, int width, LineStyles style)
        {
            PointF[] curve = new PointF[points.Count];
            for (int i = 0; i < points.Count; i++)
            {
                curve[i] = new PointF(points[i].X, (float)points[i].Y);
            }
            Pen pen = new Pen(color, width);
            if (style == LineStyles.Dashed)
            {
                pen.DashStyle = DashStyle.Custom;
                pen.DashPattern = new float[] { 5.0F, 3.0F };
            }

            int index = -1;
            if (FindItem(name, ref index))
            {
                curves[index] = curve;
                pens[index] = pen;
                styles[index] = style;
            }
            else
            {
                curves.Add(curve);
                pens.Add(pen);
                styles.Add(style);
            }
        }

        /// <summary>
        /// Removes every curve.
        /// </summary>
        public void Clear()
        {
            names.Clear();
            curves.Clear();
            pens.Clear();
            styles.Clear();
        }

        protected override void DrawItem(System.Drawing.Graphics g, int index)
        {
            g.DrawCurve(pens[index], curves[index]);
            if (styles[index] == LineStyles.Markers)
            {
                // A square of twice the pen width plus one, centred on each point.
                float size = pens[index].Width * 2 + 1;
                using (Brush markerBrush = new SolidBrush(pens[index].Color))
                {
                    foreach (PointF p in curves[index])
                    {
                        g.FillRectangle(markerBrush, p.X - size / 2, p.Y - size / 2, size, size);
                    }
                }
            }
        }
    }
}
