/*
 * Tests saving and opening projects, new project, and the unit switch by calling the main window's
 * handlers by name. Every test shares one temporary project path, which Dispose deletes together
 * with the current window. Inputs takes a snapshot of six input controls, so a project's round
 * trip is checked by comparing two snapshots. Some tests replace the window partway through to act
 * as a restart, so the form field is writable and Dispose closes whichever window is current.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BelveVik.Properties;
using BelveVik.PropertyGridProperties;
using Xunit;

namespace BelveVik.Tests
{
    /// <summary>
    /// Save, open, new project and the unit switch, through the main window's handlers.
    /// </summary>
    public class ProjectTests : IDisposable
    {
        readonly string file = Path.Combine(Path.GetTempPath(), "belvevik-test.ppx");
        /// <summary>
        /// This field is not readonly because tests swap in a new MainForm to act as a program
        /// restart.
        /// </summary>
        MainForm form = new MainForm(new string[0]);

        public void Dispose()
        {
            form.Dispose();
            File.Delete(file);
            Ui.BackToSI();
        }

        T Get<T>(string field)
        {
            return Ui.Get<T>(form, field);
        }

        /// <summary>
        /// The dialog callback is registered before the click that opens the modal motor catalogue;
        /// the click returns after the last IEC row is confirmed.
        /// </summary>
        void ChooseLastCatalogueMotor()
        {
            Ui.OnDialog(f =>
            {
                ListView list = Ui.Get<ListView>(f, "listView_IEC");
                list.Items[list.Items.Count - 1].Selected = true;
                Ui.Click(f, "okButton_IEC_Click");
            });
            Ui.Click(form, "SelectMotorButtonClick");
        }

        /// <summary>
        /// Returns voltage, power, load index, type designation, starts per hour and poles as
        /// strings. Assert.Equal compares two such arrays item by item.
        /// </summary>
        string[] Inputs()
        {
            return new string[] { Get<ComboBox>("mainVoltageComboBox").Text, Get<TextBox>("ratedPowerTextBox").Text,
                Get<ComboBox>("typeOfLoadComboBox").SelectedIndex.ToString(), Get<TextBox>("typeDesignationTextBox").Text,
                Get<TextBox>("startsPerHourTextBox").Text, Get<ComboBox>("noOfPolesComboBox").Text };
        }

        [Fact]
        public void SavedProjectComesBackAfterNewAndAsStartArgument()
        {
            Get<ComboBox>("mainVoltageComboBox").SelectedItem = "690";
            Get<ComboBox>("typeOfLoadComboBox").SelectedIndex = 2;
            ChooseLastCatalogueMotor();
            Get<CheckBox>("startsPerHourCheckBox").Checked = true;
            Get<TextBox>("startsPerHourTextBox").Text = "20";
            string[] saved = Inputs();
            // SaveProject and LoadProject are private methods called by name with an explicit
            // path, so no file dialog is shown.
            Ui.Call(form, "SaveProject", file);

            Ui.Click(form, "NewProjectToolStripMenuItemClick");
            // New must change the snapshot; otherwise the later equality would not prove that
            // opening the file restored anything.
            Assert.NotEqual(saved, Inputs());
            Ui.Call(form, "LoadProject", file);
            Assert.Equal(saved, Inputs());

            form.Dispose();
            // A path passed as a start argument must open that project.
            form = new MainForm(new string[] { file });
            Assert.Equal(saved, Inputs());
        }

        [Fact]
        public void UnreadableFileDoesNotBecomeTheFileSaveWritesTo()
        {
            // ChangeExtension gives a file beside the project, ending in .bad.ppx, whose text is
            // not a project.
            string bad = Path.ChangeExtension(file, ".bad.ppx");
            File.WriteAllText(bad, "no project");
            Ui.Call(form, "SaveProject", file);
            // Opening the good file makes it the file that Save writes to.
            Ui.Call(form, "LoadProject", file);
            Get<TextBox>("ratedPowerTextBox").Text = "30";

            Ui.Call(form, "LoadProject", bad);
            // Save after the failed open must still write to the good file, so the bad file keeps
            // its text and the good file gets power 30.
            Ui.Click(form, "SaveToolStripMenuItemClick");
            string kept = File.ReadAllText(bad);
            File.Delete(bad);

            Assert.Equal("no project", kept);
            Ui.Call(form, "LoadProject", file);
            Assert.Equal("30", Get<TextBox>("ratedPowerTextBox").Text);
        }

        [Fact]
        public void ImperialProjectComesBack()
        {
            // Imperial projects are saved with the .ppi extension.
            string ppi = Path.ChangeExtension(file, ".ppi");
            Ui.OnDialog(f => f.DialogResult = DialogResult.OK);
            Ui.Click(form, "ImperialToolStripMenuItemClick");
            Get<TextBox>("ratedPowerTextBox").Text = "30";
            Get<ComboBox>("typeOfLoadComboBox").SelectedIndex = 2;
            string[] saved = Inputs();
            Ui.Call(form, "SaveProject", ppi);

            Ui.Click(form, "NewProjectToolStripMenuItemClick");
            Ui.Call(form, "LoadProject", ppi);
            File.Delete(ppi);
            Assert.Equal(saved, Inputs());
        }

        /// <summary>
        /// The minimum starting time and the Edit motor grid's rated speed.
        /// </summary>
        string[] StartingTimeAndSpeed()
        {
            TabControl tabs = Get<TabControl>("mainTabControl");
            tabs.SelectedTab = Get<TabPage>("calcTabPage");
            // The label is read on the calculation tab, and the input tab is selected again before
            // Edit motor is clicked.
            string time = Get<Label>("minimumStartingTimeLabel").Text;
            tabs.SelectedTab = Get<TabPage>("inputTabPage");
            string speed = null;
            Ui.OnDialog(f =>
            {
                // The grid's object is cast to MotorDataPropertyClass to read RatedSpeed, and the
                // dialog is closed so the click can return.
                speed = ((MotorDataPropertyClass)Ui.Get<PropertyGrid>(f, "motorDataPropertyGrid").SelectedObject).RatedSpeed.ToString();
                f.Close();
            });
            Ui.Click(form, "EditMotorButtonClick");
            return new string[] { time, speed };
        }

        [Fact]
        public void SixtyHertzProjectKeepsItsMotorSpeedThroughTwoSavesAndOpens()
        {
            form.Show();
            Get<ComboBox>("mainVoltageComboBox").SelectedItem = "480";
            Get<ComboBox>("frequencyComboBox").Text = "60";
            Get<ComboBox>("noOfPolesComboBox").Text = "2";
            Get<TextBox>("ratedPowerTextBox").Text = "30";
            Get<ComboBox>("typeOfLoadComboBox").SelectedIndex = 2;
            ChooseLastCatalogueMotor();
            string[] saved = StartingTimeAndSpeed();

            // Two save and open rounds must give the same starting time and speed each time at 60
            // Hz and 2 poles.
            for (int i = 0; i < 2; i++)
            {
                Ui.Call(form, "SaveProject", file);
                Ui.Click(form, "NewProjectToolStripMenuItemClick");
                Ui.Call(form, "LoadProject", file);
                Assert.Equal(saved, StartingTimeAndSpeed());
            }
        }

        [Fact]
        public void NewProjectReturnsToTheDefaults()
        {
            // The snapshot is taken before any change, so it holds the defaults.
            string[] defaults = Inputs();
            Get<TextBox>("ratedPowerTextBox").Text = "55";
            Get<ComboBox>("typeOfLoadComboBox").SelectedIndex = 3;

            Ui.Click(form, "NewProjectToolStripMenuItemClick");

            Assert.Equal(defaults, Inputs());
            Assert.Equal(11.0, Get<MotorClass>("motors").SelectedMotor.MotorData.RtdPower);
        }

        [Fact]
        public void ImperialUnitsSwitchAndAreKeptForTheNextStart()
        {
            Ui.OnDialog(f => f.DialogResult = DialogResult.OK);
            Ui.Click(form, "ImperialToolStripMenuItemClick");

            Assert.Contains("[hp]", Get<Label>("ratedPowerLabel").Text);
            // Switching to imperial units also sets the frequency to 60 Hz.
            Assert.Equal("60", Get<ComboBox>("frequencyComboBox").Text);
            form.Dispose();
            // The new window must start in imperial units, read from ProjectClass.NEMASelected.
            form = new MainForm(new string[0]);
            Assert.True(ProjectClass.NEMASelected);
            Assert.Contains("[hp]", Get<Label>("ratedPowerLabel").Text);

            Ui.OnDialog(f => f.DialogResult = DialogResult.OK);
            Ui.Click(form, "SiToolStripMenuItemClick");
            Assert.Contains("[kW]", Get<Label>("ratedPowerLabel").Text);
            // Switching back to SI clears the saved setting, so the next start is in SI.
            Assert.False(Settings.Default.ApplicationNEMAMetrics);
        }
    }
}
