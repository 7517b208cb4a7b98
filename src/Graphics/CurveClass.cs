using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelveVik.Graphics
{
    /// <summary>
    /// Base of the curve graphs: a system of coordinates on a control, with curves, lines and
    /// texts drawn over it by the derived classes. The Y axis is padding pixels in from the left
    /// edge and the X axis 2 * padding up from the bottom edge, leaving a row for the X label
    /// under it. Chart point i sits at x = padding + sliceSize * i, so the first point is on the
    /// Y axis, and yMin is the Y of the X axis.
    /// </summary>
    public class CurveClass
    {
        protected const int padding = 8;

        private Control control;
        private SystemOfCoordinateClass systemOfCoordinate;

        protected BezierClass bezier;
        protected LineClass lines;
        protected TextClass texts;

        /// <summary>
        /// Pixel Y of the bottom of the plot, the X axis.
        /// </summary>
        protected double yMin;

        /// <summary>
        /// Pixel Y of the top of the plot, below the legend rows.
        /// </summary>
        protected double yMax;

        /// <summary>
        /// Width of the control in pixels.
        /// </summary>
        protected int width;

        /// <summary>
        /// Pixels between two chart points. The NumberOfPoints + 1 points (the last one the end
        /// point) and the 8 pixel cross line fit within width - 4 * padding, where the hundred
        /// percent line ends.
        /// </summary>
        protected int sliceSize;

        private int height;

        /// <summary>
        /// Instantiates the CurveClass class with the size the control has now.
        /// </summary>
        /// <param name="c">The control the graph should be drawn on.</param>
        public CurveClass(Control c)
        {
            this.control = c;
            this.width = c.Width;
            this.height = c.Height;
            this.yMin = this.height - padding * 2;
            // With padding 8 this is 48, where a full load lands (two thirds of yMax) on the
            // hundred percent line at padding * 4.
            this.yMax = padding * 6;
            this.sliceSize = (this.width - padding * 4) / (StaticClass.NumberOfPoints + 1);

            this.bezier = new BezierClass();
            this.lines = new LineClass();
            this.texts = new TextClass();
            this.systemOfCoordinate = new SystemOfCoordinateClass(padding, this.height - padding, this.width);
        }

        /// <summary>
        /// Paints the system of coordinates; the derived classes paint their shapes after it.
        /// </summary>
        /// <param name="g">The graphics object responsible for the rendering.</param>
        /// <param name="clearScreen">True to fill the surface with the control's back colour first.</param>
        public virtual void Paint(System.Drawing.Graphics g, bool clearScreen)
        {
            if (clearScreen)
            {
                g.Clear(this.control.BackColor);
            }
            this.systemOfCoordinate.Draw(g);
        }

        /// <summary>
        /// Invalidates the control, so its Paint handler paints the graph again.
        /// </summary>
        public void Refresh()
        {
            this.control.Invalidate();
        }

        /// <summary>
        /// Returns new points, NumberOfPoints + 1 of them, with X set to the pixel X of each chart
        /// point and Y copied from the given points. Given only NumberOfPoints points, the end
        /// point copies the Y of the last one.
        /// </summary>
        /// <param name="points">The points in chart values.</param>
        /// <returns>The points with pixel X.</returns>
        public Points FindXPoints(Points points)
        {
            Points xPoints = new Points(StaticClass.NumberOfPoints + 1);
            for (int i = 0; i <= StaticClass.NumberOfPoints; i++)
            {
                xPoints.Add(new GraphPoint(padding + this.sliceSize * i, points[Math.Min(i, points.Count - 1)].Y));
            }
            return xPoints;
        }

        /// <summary>
        /// Defines the axis labels: the X label right-aligned under the end of the X axis, the Y
        /// label right of the Y axis just above the top of the plot, below the legend rows.
        /// </summary>
        /// <param name="xLabel">The label of the X axis.</param>
        /// <param name="yLabel">The label of the Y axis.</param>
        public void DefineLabels(string xLabel, string yLabel)
        {
            Size xSize = TextRenderer.MeasureText(xLabel, new Font("Arial", 8));
            Point xPoint = new Point(this.width - xSize.Width, (int)this.yMin + 2);
            this.texts.AddText("X-AXIS LABEL", xLabel, xPoint, Brushes.Black);
            Point yPoint = new Point(padding * 2, (int)this.yMax - padding * 2);
            this.texts.AddText("Y-AXIS LABEL", yLabel, yPoint, Brushes.Black);
        }

        /// <summary>
        /// Paints the graph into a bitmap.
        /// </summary>
        /// <param name="bitmap">The bitmap to paint into.</param>
        /// <param name="clear">True to fill the bitmap with the control's back colour first.</param>
        /// <returns>The same bitmap.</returns>
        public Bitmap PaintImage(Bitmap bitmap, bool clear)
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
            {
                Paint(g, clear);
            }
            return bitmap;
        }

        /// <summary>
        /// Paints the graph into a new bitmap of the control's size.
        /// </summary>
        /// <param name="clear">True to fill the bitmap with the control's back colour first.</param>
        /// <returns>The new bitmap.</returns>
        public Bitmap PaintImage(bool clear)
        {
            return PaintImage(new Bitmap(this.width, this.height), clear);
        }
    }
}
