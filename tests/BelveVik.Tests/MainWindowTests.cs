/*
 * Builds the main window with no start arguments and checks that it opens on the input tab with
 * the default project: 400 V, 50 Hz, 1000 m, 40 °C, 4 poles, 11 kW, no load, and a kW power label.
 */
using System.Windows.Forms;
using Xunit;

namespace BelveVik.Tests
{
    /// <summary>
    /// The main window as Program builds it, laid out from its resources.
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowStartsWithTheDefaultProject()
        {
            using (MainForm form = new MainForm(new string[0]))
            {
                // Assert.Same checks that the selected tab is the input TabPage object itself, not
                // just an equal one.
                Assert.Same(Ui.Get<TabPage>(form, "inputTabPage"), Ui.Get<TabControl>(form, "mainTabControl").SelectedTab);
                Assert.Equal("400", Ui.Get<ComboBox>(form, "mainVoltageComboBox").Text);
                Assert.Equal("50", Ui.Get<ComboBox>(form, "frequencyComboBox").Text);
                Assert.Equal("1000", Ui.Get<TextBox>(form, "maxAltitudeTextBox").Text);
                Assert.Equal("40", Ui.Get<TextBox>(form, "maxAmbientTemperatureTextBox").Text);
                Assert.Equal("4", Ui.Get<ComboBox>(form, "noOfPolesComboBox").Text);
                Assert.Equal("11", Ui.Get<TextBox>(form, "ratedPowerTextBox").Text);
                Assert.Equal(0, Ui.Get<ComboBox>(form, "typeOfLoadComboBox").SelectedIndex);
                Assert.Equal("Rated power [kW]", Ui.Get<Label>(form, "ratedPowerLabel").Text);
                // A non-empty curve panel shows that the layout from resources set a size.
                Assert.False(Ui.Get<Panel>(form, "motorCurvePanel").Size.IsEmpty);
            }
        }
    }
}
