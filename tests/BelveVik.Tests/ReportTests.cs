using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Xunit;

namespace BelveVik.Tests
{
    /// <summary>
    /// Create report on the result tab, read back from the document the Word stand-in kept.
    /// </summary>
    public class ReportTests : IDisposable
    {
        readonly MainForm form = new MainForm(new string[0]);

        public void Dispose()
        {
            form.Dispose();
            Ui.BackToSI();
        }

        T Get<T>(string field)
        {
            return Ui.Get<T>(form, field);
        }

        /// <summary>
        /// Shows the window (a tab change acts only on a shown one), chooses the first load type
        /// (index 0 is no load), selects the first starter with an order code on the result tab,
        /// clicks Create report and returns the document made.
        /// </summary>
        Document CreateReport()
        {
            form.Show();
            Get<ComboBox>("typeOfLoadComboBox").SelectedIndex = 1;
            Get<TabControl>("mainTabControl").SelectedTab = Get<TabPage>("resultTabPage");
            ListView starters = Get<ListView>("softStartersListView");
            starters.Items.Cast<ListViewItem>().First(i => ((ISoftstarterFamily)i.Tag).GetOrderCode() != "").Selected = true;
            int before = Documents.AllAdded.Count;
            Ui.Click(form, "CreateReportButtonClick");

            Assert.Equal(before + 1, Documents.AllAdded.Count);
            return Documents.AllAdded[before];
        }

        static string Text(Document doc, string bookmark)
        {
            object name = bookmark;
            return doc.Bookmarks.get_Item(ref name).Range.Text;
        }

        void AssertStarterAndCharts(Document doc)
        {
            string type = Get<TextBox>("softStarterTypeDesignationTextBox").Text;
            Assert.NotEqual("", type);
            Assert.Equal(type, Text(doc, "OrderingData_Type"));

            Assert.Equal(2, doc.InlineShapes.Count);
            Assert.All(new[] { doc.InlineShapes[1], doc.InlineShapes[2] }, p => Assert.Equal(new[] { 620f, 400f }, new[] { p.Width, p.Height }));
            Assert.NotEqual(doc.InlineShapes[1].Data, doc.InlineShapes[2].Data);
        }

        [Fact]
        public void ReportOfDefaultProjectHoldsMotorPowerStarterAndBothCharts()
        {
            Document doc = CreateReport();

            Assert.Equal("11", Text(doc, "Motor_RatedPower"));
            Assert.Equal("400", Text(doc, "General_MainVoltage"));
            AssertStarterAndCharts(doc);
        }

        [Fact]
        public void ImperialReportHoldsMotorPowerInHorsepower()
        {
            Ui.OnDialog(f => f.DialogResult = DialogResult.OK);
            Ui.Click(form, "ImperialToolStripMenuItemClick");
            Document doc = CreateReport();

            MotorClass motors = Get<MotorClass>("motors");
            Assert.Equal(Convert.ToDouble(MetricConversion.ConvertKwToHp(motors.SelectedMotor.MotorData.RtdPower)).ToString(), Text(doc, "Motor_RatedPower"));
            Assert.Equal("60", Text(doc, "General_Frequency"));
            // Relative torques are ratios, alike in both unit systems, on the report and on screen.
            Assert.Equal(motors.SelectedMotor.MotorData.RtdTst400.ToString("0.0"), Text(doc, "Motor_RelativeStartingTorque"));
            string ratio = (motors.SelectedMotor.NewAbsoluteStartingTorque / motors.SelectedMotor.MotorData.RtdTn).ToString("0.0");
            Assert.Equal(ratio, Get<TextBox>("relativeTorqueTextBox").Text);
            Assert.Equal(ratio, Text(doc, "Calculated_RelativeStartingTorque"));
            AssertStarterAndCharts(doc);
        }
    }
}
