/*
 * Drives the main window's everyday jobs through its private controls and handlers, which the Ui
 * helper reaches by member name. Each test gets a fresh MainForm with no start arguments. Dispose
 * closes it and calls Ui.BackToSI, because one test switches to imperial units and ProjectTests
 * shows that this choice carries over to the next window. Dialogs are answered by a callback
 * registered with Ui.OnDialog before the click or handler call that opens them. GoTo shows the
 * window and picks a load type before changing tabs, so the calculation and result tabs have a
 * load to work with.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelveVik.Tests
{
    /// <summary>
    /// The main window's jobs, driven through its own handlers.
    /// </summary>
    public class MainFlowTests : IDisposable
    {
        /// <summary>
        /// xunit builds a new instance of the class for each test, so no window state is shared
        /// between tests.
        /// </summary>
        readonly MainForm form = new MainForm(new string[0]);

        public void Dispose()
        {
            form.Dispose();
            // Runs after the window is disposed, so a unit switch made by a test does not reach
            // the next test's window.
            Ui.BackToSI();
        }

        T Get<T>(string field)
        {
            return Ui.Get<T>(form, field);
        }

        MotorClass Motors
        {
            get { return Get<MotorClass>("motors"); }
        }

        /// <summary>
        /// Opens a tab with a load chosen first; the tab change is made on a shown window.
        /// </summary>
        void GoTo(string tab)
        {
            form.Show();
            // Index 0 is no load, so index 1 is the first real load type.
            Get<ComboBox>("typeOfLoadComboBox").SelectedIndex = 1;
            Get<TabControl>("mainTabControl").SelectedTab = Get<TabPage>(tab);
        }

        ListView Starters
        {
            get { return Get<ListView>("softStartersListView"); }
        }

        [Fact]
        public void InputChangesLookUpTheCatalogueMotor()
        {
            // No extra call is made after setting the controls; the asserts expect the change
            // handlers alone to select the matching catalogue motor.
            Get<ComboBox>("noOfPolesComboBox").SelectedItem = "6";
            Get<TextBox>("ratedPowerTextBox").Text = "30";

            Assert.Equal(6, Motors.SelectedMotor.MotorData.Poles);
            Assert.Equal(30.0, Motors.SelectedMotor.MotorData.RtdPower);
        }

        [Fact]
        public void EmptyPowerIsRefusedAndLettersAreNotTyped()
        {
            TextBox power = Get<TextBox>("ratedPowerTextBox");
            // An empty power box is refused when the box loses focus.
            power.Text = "";
            string warning = null;
            // The warning is modal. The callback records its title followed by the text of its
            // first control, then closes it so the Leave handler can return.
            Ui.OnDialog(f => { warning = f.Text + f.Controls.Cast<Control>().Select(c => c.Text).FirstOrDefault(); f.Close(); });
            Ui.Call(form, "ratedPowerTextBox_Leave", power, EventArgs.Empty);

            Assert.NotNull(warning);
            // After the refusal the box returns to 11, the default power that MainWindowTests
            // asserts.
            Assert.Equal("11", power.Text);
            KeyPressEventArgs letter = new KeyPressEventArgs('a');
            // Marking a letter as handled keeps it from being typed into the box.
            Ui.Call(form, "validateKeyPress", power, letter);
            Assert.True(letter.Handled);
        }

        /// <summary>
        /// Empties the load torque and inertia boxes and restarts the window as a language change
        /// does (Program makes a new MainForm).
        /// </summary>
        MainForm EmptyLoadBoxesAndRestart()
        {
            Get<TextBox>("loadTorqueAtRatedSpeedTextBox").Text = "";
            Get<TextBox>("loadShaftTextBox").Text = "";
            // Emptying the shaft box is expected to clear the project value to null, not to zero.
            Assert.Null(ProjectClass.LoadShaft);
            // The new window is returned undisposed; the caller owns it and must dispose it.
            return new MainForm(new string[0]);
        }

        [Fact]
        public void EmptiedBoxesLeaveNoValueAndTheWindowRestartsInEitherUnits()
        {
            GoTo("calcTabPage");
            // First restart, done in SI units with the calculation tab open.
            EmptyLoadBoxesAndRestart().Dispose();

            // Confirms the dialog that the unit switch shows.
            Ui.OnDialog(f => f.DialogResult = DialogResult.OK);
            Ui.Click(form, "ImperialToolStripMenuItemClick");
            GoTo("calcTabPage");
            Assert.NotEqual("", Get<TextBox>("relativeTorqueTextBox").Text);
            // The relative torque box is emptied in imperial units as well, and the project value
            // must also become null.
            Get<TextBox>("relativeTorqueTextBox").Text = "";
            Assert.Null(ProjectClass.RelativeStartingTorque);
            using (MainForm restarted = EmptyLoadBoxesAndRestart())
            {
                // In the restarted window the emptied load torque box shows 100, and the power
                // label is in horsepower.
                Assert.Equal("100", Ui.Get<TextBox>(restarted, "loadTorqueAtRatedSpeedTextBox").Text);
                Assert.Contains("[hp]", Ui.Get<Label>(restarted, "ratedPowerLabel").Text);
            }
        }

        [Fact]
        public void SelectedCatalogueMotorIsShownUntilReset()
        {
            string chosen = null;
            // Picks the last row of the IEC list. Column 1 of that row is the type designation the
            // main window is expected to show.
            Ui.OnDialog(f =>
            {
                ListView list = Ui.Get<ListView>(f, "listView_IEC");
                ListViewItem item = list.Items[list.Items.Count - 1];
                chosen = item.SubItems[1].Text;
                item.Selected = true;
                Ui.Click(f, "okButton_IEC_Click");
            });
            Ui.Click(form, "SelectMotorButtonClick");

            Assert.Equal(chosen, Get<TextBox>("typeDesignationTextBox").Text);
            Assert.Equal(Motors.SelectedMotor.Manufacturer, Get<TextBox>("manufacturerTextBox").Text);
            // While a catalogue motor is chosen, rated power cannot be typed.
            Assert.True(Get<TextBox>("ratedPowerTextBox").ReadOnly);

            // Reset returns to the default motor and makes the power box editable again.
            Ui.Click(form, "ResetToDefaultButtonClick");
            Assert.Equal("", Get<TextBox>("manufacturerTextBox").Text);
            Assert.True(Motors.IsDefaultMotorSelected);
            Assert.False(Get<TextBox>("ratedPowerTextBox").ReadOnly);
        }

        [Theory]
        [InlineData("listView_NEMA")]
        [InlineData("listView_Velnerix")]
        public void DoubleClickedRowOfEachCatalogueIsChosen(string listName)
        {
            form.Show();
            string chosen = null;
            Ui.OnDialog(f =>
            {
                ListView list = Ui.Get<ListView>(f, listName);
                // A row can be chosen only on the selected tab, and each list sits directly on its
                // TabPage.
                Ui.Get<TabControl>(f, "tabControl1").SelectedTab = (TabPage)list.Parent;
                ListViewItem item = list.Items[list.Items.Count - 1];
                chosen = item.SubItems[1].Text;
                item.Selected = true;
                // OnDoubleClick is called by name. The asserts expect the double-click alone to
                // choose the row, with no OK click.
                Ui.Call(list, "OnDoubleClick", EventArgs.Empty);
            });
            Ui.Click(form, "SelectMotorButtonClick");

            Assert.Equal(chosen, Get<TextBox>("typeDesignationTextBox").Text);
            Assert.Equal(Motors.SelectedMotor.Manufacturer, Get<TextBox>("manufacturerTextBox").Text);
        }

        [Theory]
        [InlineData("listView_NEMA", "okButton_NEMA_Click")]
        [InlineData("listView_Velnerix", "okButton_Velnerix_Click")]
        public void OkWithNoRowChosenKeepsTheMotor(string listName, string okHandler)
        {
            form.Show();
            string type = Motors.SelectedMotor.TypeDesignation;
            Ui.OnDialog(f =>
            {
                ListView list = Ui.Get<ListView>(f, listName);
                Ui.Get<TabControl>(f, "tabControl1").SelectedTab = (TabPage)list.Parent;
                // With no selection, OK must leave the default motor in place and the power box
                // editable.
                list.SelectedItems.Clear();
                Ui.Click(f, okHandler);
            });
            Ui.Click(form, "SelectMotorButtonClick");

            Assert.Equal(type, Motors.SelectedMotor.TypeDesignation);
            Assert.True(Motors.IsDefaultMotorSelected);
            Assert.False(Get<TextBox>("ratedPowerTextBox").ReadOnly);
        }

        [Fact]
        public void CalculationTabShowsStartingCurrentAndTime()
        {
            GoTo("calcTabPage");

            double ratedCurrent = Motors.SelectedMotor.MotorData.RtdIn400;
            // The calculation tab is expected to show four times the motor's 400 V rated current
            // to one decimal place; for example, 20 A gives "80.0".
            Assert.Equal((4.0 * ratedCurrent).ToString("0.0"), Get<TextBox>("absoluteCurrentTextBox").Text);
            Assert.Equal(Motors.SelectedMotor.StartingTime.ToString("0.0"), Get<TextBox>("startingTimeTextBox").Text);
            Assert.True(Motors.SelectedMotor.StartingTime > 0);
        }

        [Fact]
        public void ResultTabListsStartersAndApplyRecalculates()
        {
            GoTo("resultTabPage");
            string[] families = Starters.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            // At least one starter of each of the two families is expected in the list.
            Assert.Contains(families, f => f.StartsWith("PSR"));
            Assert.Contains(families, f => f.StartsWith("PSTB"));
            // Column 1 of every row is joined into one string, so any changed row makes the
            // strings differ after Apply.
            string before = string.Join(",", Starters.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

            // Starts per hour take effect only while the check box is ticked, and the new value is
            // applied by the Apply button.
            Get<CheckBox>("startsPerHourCheckBox").Checked = true;
            Get<TextBox>("startsPerHourTextBox").Text = "60";
            Ui.Click(form, "ApplyButtonClick");

            string after = string.Join(",", Starters.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            Assert.NotEqual(before, after);
        }

        [Fact]
        public void SelectedStarterShowsTypeAndOrderCode()
        {
            GoTo("resultTabPage");
            // Each row's Tag holds its ISoftstarterFamily; the first row with a non-empty order
            // code is chosen.
            ListViewItem item = Starters.Items.Cast<ListViewItem>().First(i => ((ISoftstarterFamily)i.Tag).GetOrderCode() != "");
            // Selecting the row fills the type and order code boxes, without any other call.
            item.Selected = true;

            ISoftstarterFamily starter = (ISoftstarterFamily)item.Tag;
            Assert.Equal(starter.OutputProperties.TypeDesignation, Get<TextBox>("softStarterTypeDesignationTextBox").Text);
            Assert.Equal(starter.GetOrderCode(), Get<TextBox>("softStarterOrderCodeTextBox").Text);
        }

        [Fact]
        public void HistoryListsTheRejectedTypes()
        {
            GoTo("resultTabPage");
            // A row must be selected before the double-click; the history dialog then lists that
            // row's rejected types.
            Starters.Items[0].Selected = true;
            int shown = -1;
            Ui.OnDialog(f => { shown = Ui.Get<ListView>(f, "historyListView").Items.Count; f.Close(); });
            Ui.Click(form, "SoftStartersListViewDoubleClick");

            // The dialog's row count must equal the family's history count, and that count must be
            // above zero.
            Assert.Equal(((ISoftstarterFamily)Starters.Items[0].Tag).GetHistoryData().Count, shown);
            Assert.True(shown > 0);
        }

        [Fact]
        public void HelpNamesTheHelpFileBesideTheProgram()
        {
            // Mono starts the viewer named here with the help file; "true" shows nothing.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "true");
            Ui.Click(form, "HelpButtonClick");

            // Clicking Help is expected to leave HelpNamespace naming a file that exists.
            Assert.True(System.IO.File.Exists(Get<HelpProvider>("HelpProvider").HelpNamespace));
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            form.Show();
            Ui.Click(form, "ExitToolStripMenuItemClick");

            // Exit closes the window with DialogResult.Abort and hides it.
            Assert.Equal(DialogResult.Abort, form.DialogResult);
            Assert.False(form.Visible);
        }
    }
}
