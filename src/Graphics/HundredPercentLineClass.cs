/*
 * Holds one black dashed horizontal line, built once from padding and width and drawn on request.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BelveVik.Graphics
{
    class HundredPercentLineClass
    {
        private LineClass hundredLine;
        Pen linePen = new Pen(Brushes.Black, 1);

        public HundredPercentLineClass(int padding, int width)
        {
            this.linePen.DashStyle = DashStyle.Custom;
            // The dash is 4 units on and 2 off. With a pen width of 1, that is 4 pixels on and 2
            // off.
            linePen.DashPattern = new float[] { 4.0F, 2.0F };
            // Example: padding 10 and width 300 give a line from (10,40) to (260,40).
            Point p1 = new Point(padding, padding * 4);
            Point p2 = new Point(width - padding * 4, padding * 4);
            hundredLine = new LineClass();
            hundredLine.AddLine("HUNDRED", p1, p2, this.linePen);
        }

        public void Draw(System.Drawing.Graphics g)
        {
            hundredLine.Draw(g);
        }

    }
}
