/*
 * Opens the Edit motor and Edit load dialogs from the main window and changes values in their
 * property grids. The tests check the display texts and property order, and check that OK carries
 * a value into the project while Cancel leaves the motor unchanged. A typed OnDialog polls with a
 * UI timer for a visible form of the wanted type. This lets a callback answer a second dialog
 * opened over the first. Values are set through TypeDescriptor and not through the grid. After
 * such a change the grid's value-changed handler is called by name, as a grid edit would raise it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelveVik.Load;
using BelveVik.PropertyGridProperties;
using BelveVik.ResourceFiles.LoadDataForm;
using BelveVik.ResourceFiles.MotorDataForm;
using Xunit;

namespace BelveVik.Tests
{
    /// <summary>
    /// Jobs 4 and 5: the property grids of Edit motor, Edit load and its curve editor, opened from
    /// the main window, and a value changed in them carried into the project by OK.
    /// </summary>
    public class PropertyGridTests
    {
        /// <summary>
        /// Hands the next shown dialog of type T to act, which closes it. Ui.OnDialog takes the
        /// first modal window, which is the outer dialog while a second one is open over it.
        /// </summary>
        static void OnDialog<T>(Action<T> act) where T : Form
        {
            // This is a Windows Forms timer, so it ticks on the UI thread while the modal dialog's
            // message loop is running.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Only a visible form of type T is accepted, so an outer dialog of another type is
                // passed over.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f != null)
                {
                    // The timer is stopped and disposed before act runs, so act runs once; if no
                    // such form ever appears, the timer keeps ticking.
                    timer.Stop();
                    timer.Dispose();
                    act(f);
                }
            };
            timer.Start();
        }

        [Fact]
        public void EditMotorGridShowsMotorTextsAndOkCarriesTheValue()
        {
            using (MainForm form = new MainForm(new string[0]))
            {
                string name = null;
                string[] order = null;
                OnDialog<MotorDataForm>(f =>
                {
                    // Manual editing is switched on before any value is set.
                    Ui.Get<CheckBox>(f, "editManualCheckBox").Checked = true;
                    object motorData = Ui.Get<PropertyGrid>(f, "motorDataPropertyGrid").SelectedObject;
                    PropertyDescriptor power = TypeDescriptor.GetProperties(motorData)["RatedPower"];
                    name = power.DisplayName;
                    // The grid asks the object's PropertySorter for the PropertyOrder sequence.
                    order = TypeDescriptor.GetConverter(motorData).GetProperties(motorData).Cast<PropertyDescriptor>().Take(3).Select(p => p.Name).ToArray();
                    power.SetValue(motorData, 15.0);
                    // SetValue raises no grid event, so the handler is called with null arguments
                    // as a grid edit would call it.
                    Ui.Call(f, "motorDataPropertyGrid_PropertyValueChanged", null, null);
                    Ui.Click(f, "okButton_Click");
                });
                Ui.Click(form, "EditMotorButtonClick");

                Assert.Equal(MotorDataFormTexts.MotorDataName_RatedPower, name);
                Assert.Equal(new[] { "Manufacturer", "TypeDesignation", "RatedPower" }, order);
                // OK must carry 15 into the selected motor, the project value and the power box,
                // which shows it as "15".
                Assert.Equal(15.0, Ui.Get<MotorClass>(form, "motors").SelectedMotor.MotorData.RtdPower);
                Assert.Equal(15.0, ProjectClass.RatedPower);
                Assert.Equal("15", Ui.Get<TextBox>(form, "ratedPowerTextBox").Text);
            }
        }

        [Fact]
        public void CancelledEditLeavesTheCatalogueMotorAsItWas()
        {
            using (MainForm form = new MainForm(new string[0]))
            {
                // A catalogue motor is chosen first, so the test can check that it is still
                // selected after Cancel.
                Ui.OnDialog(f =>
                {
                    ListView list = Ui.Get<ListView>(f, "listView_IEC");
                    list.Items[list.Items.Count - 1].Selected = true;
                    Ui.Click(f, "okButton_IEC_Click");
                });
                Ui.Click(form, "SelectMotorButtonClick");
                MotorClass motors = Ui.Get<MotorClass>(form, "motors");
                double power = motors.SelectedMotor.MotorData.RtdPower;
                OnDialog<MotorDataForm>(f =>
                {
                    Ui.Get<CheckBox>(f, "editManualCheckBox").Checked = true;
                    object motorData = Ui.Get<PropertyGrid>(f, "motorDataPropertyGrid").SelectedObject;
                    // Power plus 5 differs from the catalogue value, so a change that leaked
                    // through Cancel would make the assert fail.
                    TypeDescriptor.GetProperties(motorData)["RatedPower"].SetValue(motorData, power + 5);
                    Ui.Call(f, "motorDataPropertyGrid_PropertyValueChanged", null, null);
                    Ui.Click(f, "cancelButton_Click");
                });
                Ui.Click(form, "EditMotorButtonClick");

                Assert.False(motors.IsDefaultMotorSelected);
                Assert.Equal(power, motors.SelectedMotor.MotorData.RtdPower);
            }
        }

        [Fact]
        public void EditLoadCurveGridPointReachesTheUserEditedLoad()
        {
            using (MainForm form = new MainForm(new string[0]))
            {
                string speedName = null, speedCategory = null, pointName = null;
                OnDialog<LoadDataForm>(f =>
                {
                    PropertyDescriptor speed = TypeDescriptor.GetProperties(Ui.Get<PropertyGrid>(f, "loadDataPropertyGrid").SelectedObject)["LoadSpeed"];
                    speedName = speed.DisplayName;
                    speedCategory = speed.Category;
                    // The inner callback is registered inside the outer one, before
                    // editButton_Click opens the curve editor over the load dialog.
                    OnDialog<LoadCurveEditClass>(c =>
                    {
                        object curve = Ui.Get<PropertyGrid>(c, "curveValuesPropertyGrid").SelectedObject;
                        PropertyDescriptor point = TypeDescriptor.GetProperties(curve)["Speed050"];
                        pointName = point.DisplayName;
                        point.SetValue(curve, 77);
                        Ui.Click(c, "okButton_Click");
                    });
                    Ui.Click(f, "editButton_Click");
                    // OK on the load dialog comes after the curve editor has closed, so the edited
                    // curve is part of what OK carries.
                    Ui.Click(f, "okButton_Click");
                });
                Ui.Click(form, "EditLoadButtonClick");

                LoadClass loads = Ui.Get<LoadClass>(form, "loads");
                ComboBox typeOfLoad = Ui.Get<ComboBox>(form, "typeOfLoadComboBox");
                Assert.Equal(LoadDataFormTexts.LoadDataName_LoadSpeed, speedName);
                Assert.Equal(LoadDataFormTexts.LoadDataCategory_InputData, speedCategory);
                Assert.Equal("050 %", pointName);
                // Index -1 together with the last combo item selected means the project now uses
                // the user-edited curve. The asserts expect point Speed050 at index 10 of its
                // Values.
                Assert.Equal(-1, loads.SelectedLoad.LoadData.LoadCurveIndex);
                Assert.Equal(77, loads.UserEditedTypeCurve.Values[10]);
                Assert.Equal(typeOfLoad.Items.Count - 1, typeOfLoad.SelectedIndex);
            }
        }
    }
}
