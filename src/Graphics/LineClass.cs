/*
 * Keeps line segments in three parallel lists, one for start points, one for end points and one
 * for pens, with the same index in each. Adding a name that FindItem already knows replaces the
 * stored points at its index; otherwise the line is appended. DrawItem draws one entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PMSG = BelveVik.ResourceFiles.MotorDataForm;
namespace BelveVik.Graphics
{
    public class LineClass : ShapeClass
    {
        List<Point> fromPoints; //List of line start points
        List<Point> toPoints;   //List of line end points
        List<Pen> pens;     //List of pens with which to draw lines

        public LineClass()
        {
            fromPoints = new List<Point>();
            toPoints = new List<Point>();
            pens = new List<Pen>();
        }

        public void AddLine(string name, Point fromPoint, Point toPoint, Pen pen)
        {
            AddOrUpdate(name, fromPoint, toPoint, pen);
        }

        private void Add(Point fromPoint, Point toPoint, Pen pen)
        {
            // All three lists must grow together, or the shared index would point to different
            // lines in each list.
            fromPoints.Add(fromPoint);
            toPoints.Add(toPoint);
            pens.Add(pen);
        }

        private void Update(int index, Point fromPoint, Point toPoint, Pen pen)
        {
            fromPoints[index] = fromPoint;
            toPoints[index] = toPoint;
        }

        private void AddOrUpdate(string name, Point fromPoint, Point toPoint, Pen pen)
        {
            int index = -1;
            if (FindItem(name, ref index))
            {
                Update(index, fromPoint, toPoint, pen);
            }
            else
            {
                Add(fromPoint, toPoint, pen);
            }
        }

        protected override void DrawItem(System.Drawing.Graphics g, int index)
        {
            try
            {
                
                // This catch takes every exception. Only an OverflowException leads to drawing
                // anything: a red invalid-input message at (20,20) in 12 pt Arial, whose font is
                // then disposed. Other exceptions leave the line undrawn with no message.
                g.DrawLine(pens[index], fromPoints[index], toPoints[index]);
            }
            catch (Exception ex)
            {
                if (ex.GetType() == typeof(OverflowException))
                {
                    using (Font font = new Font("Arial", 12.0F))
                    {
                        g.DrawString(PMSG.MotorDataFormTexts.Input_InvalidInput, font, Brushes.Red, new PointF(20, 20));
                    }
                }
            }
            
        }
    }
}
