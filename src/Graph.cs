using System.Collections.Generic;
using System.Drawing;
using BelveVik.Graphics;

namespace BelveVik
{
    /// <summary>
    /// X is an integer position on the horizontal axis; Y holds the calculated value at that
    /// position.
    /// </summary>
    public class GraphPoint
    {
        int x;
        double y;

        public int X
        {
            get { return x; }
            set { x = value; }
        }

        public double Y
        {
            get { return y; }
            set { y = value; }
        }

        public GraphPoint(int x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }
    /// <summary>
    /// Class of Points
    /// </summary>
    public class Points : List<GraphPoint>
    {
        /// <summary>
        /// Points constructor
        /// </summary>
        public Points()
            : base()
        {
        }

        /// <summary>
        /// Points constructor
        /// </summary>
        /// <param name="capacity">capacity of points</param>
        public Points(int capacity)
            : base(capacity)
        {
        }
    }
}

namespace BelveVik.Graphics
{
    /// <summary>
    /// A Class associated for System of Coordinates of a Graph
    /// </summary>
    public class SystemOfCoordinateClass
    {
        private LineClass lines;
        private Pen axisPen = new Pen(Brushes.Black, 1);

        /// <summary>
        /// A SystemOfCoordinate class constructor
        /// </summary>
        /// <param name="padding">padding between axes </param>
        /// <param name="height">height of axes</param>
        /// <param name="width">width of axes</param>
        public SystemOfCoordinateClass(int padding, int height, int width)
        {
            lines = new LineClass();


            axisPen.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            // The arrow size scales with padding; with padding 30, the cap is 10 wide and 28 long.
            // Integer division truncates the width.
            axisPen.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(padding / 3, padding - 2);
            // Screen y grows downward, so the origin sits at height - padding, and the y axis ends
            // at the top with y equal to padding.
            Point pointAX = new Point(padding, height - padding);
            Point pointBX = new Point(width - padding - 5, height - padding);
            lines.AddLine("X-AXIS", pointAX, pointBX, axisPen);


            Point pointAY = new Point(padding, height - padding);
            Point pointBY = new Point(padding, padding);
            lines.AddLine("Y-AXIS", pointAY, pointBY, axisPen);
        }

        /// <summary>
        /// Draw a SystemOfCoordinate class
        /// </summary>
        /// <param name="g">the graphics</param>
        public void Draw(System.Drawing.Graphics g)
        {
            lines.Draw(g);
        }
    }
}
