using System;
using System.Drawing;
using System.Windows.Forms;
using BelveVik.Graphics;
using Xunit;

namespace BelveVik.Tests
{
    /// <summary>
    /// The curves are painted into a bitmap of the panel and looked up at the pixel of each point:
    /// point i at x = 8 + sliceSize * i, with sliceSize = (width - 32) / 22 and the X axis at
    /// height - 16.
    /// </summary>
    public class CurveTests
    {
        /// <summary>
        /// True if the colour is at (x, y) or one pixel beside it.
        /// </summary>
        static bool HasColour(Bitmap bitmap, int x, int y, Color colour)
        {
            for (int dx = -1; dx <= 1; dx++)
                for (int dy = -1; dy <= 1; dy++)
                    if (bitmap.GetPixel(x + dx, y + dy).ToArgb() == colour.ToArgb())
                        return true;
            return false;
        }

        /// <summary>
        /// The load curve's Y of a percentage, as LoadCurveClass maps it: 100 % of the power in
        /// service lands on the hundred percent line at y 32.
        /// </summary>
        static int LoadY(Panel panel, double percent, int powerInService)
        {
            int yMin = panel.Height - 16;
            return yMin - Convert.ToInt32(percent * (yMin - 32) * powerInService / 100.0 / 100.0);
        }

        static int PointX(Panel panel, int i)
        {
            return 8 + (panel.Width - 32) / 22 * i;
        }

        [Fact]
        public void LoadCurveIsDrawnThroughItsPoints()
        {
            Panel panel = new Panel();
            panel.Size = new Size(300, 180);
            LoadCurveClass loadCurve = new LoadCurveClass(panel);
            // A rising load as LoadClass.GetLoadTypeCurvePoints gives it: 21 points and (105, 100).
            Points points = new Points();
            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
                points.Add(new GraphPoint(i * 5, i * i / 4.0));
            points.Add(new GraphPoint(105, 100));
            loadCurve.DefineHundredPercentLine();
            loadCurve.DefineLoadCurve(points, 100);

            Bitmap bitmap = loadCurve.PaintImage(true);

            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
                Assert.True(HasColour(bitmap, PointX(panel, i), LoadY(panel, points[i].Y, 100), Color.Red), "point " + i);
            // Above the rising curve, below the hundred percent line.
            Assert.Equal(panel.BackColor.ToArgb(), bitmap.GetPixel(PointX(panel, 5), 80).ToArgb());
            // The X axis.
            Assert.True(HasColour(bitmap, 150, panel.Height - 16, Color.Black));
        }

        [Fact]
        public void DefaultProjectDrawsMotorCurveAndFirstLoadCurveThroughTheirPoints()
        {
            using (MainForm form = new MainForm(new string[0]))
            {
                MotorClass motors = Ui.Get<MotorClass>(form, "motors");
                LoadClass loads = Ui.Get<LoadClass>(form, "loads");
                Panel motorPanel = Ui.Get<Panel>(form, "motorCurvePanel");
                Panel loadPanel = Ui.Get<Panel>(form, "loadCurvePanel");
                MotorCurveClass motorCurve = Ui.Get<MotorCurveClass>(form, "motorCurve");
                LoadCurveClass loadCurve = Ui.Get<LoadCurveClass>(form, "loadCurve");

                Points dol = motors.SelectedMotor.FindDOLTorqueCurvePoints();
                Points soft = motors.SelectedMotor.FindTorqueCurvePoints(dol);
                Points dolPixels = motorCurve.FindYPoints(motorCurve.FindXPoints(dol), motorCurve.FindXPoints(soft),
                    motors.SelectedMotor.GetMinTorqueDOLAbsValue(), motors.SelectedMotor.GetMaxTorqueDOLAbsValue())[0];
                Bitmap motorBitmap = motorCurve.PaintImage(true);
                // Point 20 lies under the black working point line.
                for (int i = 0; i < StaticClass.NumberOfPoints - 1; i++)
                    Assert.True(HasColour(motorBitmap, dolPixels[i].X, (int)dolPixels[i].Y, Color.Blue), "DOL torque point " + i);

                // The default project has no load; the first load type draws its curve.
                Ui.Get<ComboBox>(form, "typeOfLoadComboBox").SelectedIndex = 1;
                Points load = loads.GetLoadTypeCurvePoints(loads.SelectedLoad.LoadData.LoadCurveIndex);
                int powerInService = (int)ProjectClass.PowerInService;
                Bitmap loadBitmap = loadCurve.PaintImage(true);
                for (int i = 0; i < StaticClass.NumberOfPoints; i++)
                    Assert.True(HasColour(loadBitmap, PointX(loadPanel, i), LoadY(loadPanel, load[i].Y, powerInService), Color.Red), "load point " + i);
            }
        }
    }
}
