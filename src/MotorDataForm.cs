/*
 * Dialog for viewing and hand-editing a motor's data before it is applied to the shared
 * MotorClass. The constructor clones the selected motor twice. copiedMotor is wrapped in a
 * MotorDataPropertyClass that the property grid shows, so each grid edit is written straight into
 * that clone and the curve is recalculated. defaultSelectedMotor is kept for Cancel. The OK button
 * stays disabled until the manual-edit box is ticked; ticking it also enables the grid and then
 * disables the box itself. OK and every grid change install the clone as motors.SelectedMotor, and
 * Cancel may put the kept clone back, while project values and flags go through the static
 * ProjectClass.
 */
#region

using System;
using System.Windows.Forms;
using BelveVik.Graphics;
using BelveVik.PropertyGridProperties;
using BelveVik.ResourceFiles.MotorDataForm;
using BelveVik.ResourceFiles.MainForm;
using BelveVik.Properties;

#endregion

namespace BelveVik
{
  /// <summary>
  /// In this form the motor data settings will be tuned.
  /// </summary>
  public partial class MotorDataForm : Form
  {
    /// <summary>
    /// Draws the torque curves on motorPanel; the property objects draw through the same instance,
    /// so their edits change what this form paints.
    /// </summary>
    private MotorCurveClass motorCurve;
    private MotorClass motors;
    /// <summary>
    /// Working clone that the grid edits in place; it becomes the selected motor on OK or after any
    /// grid change.
    /// </summary>
    private SelectedMotorClass copiedMotor;
    private MotorDataPropertyClass motorProperties;
    private MotorDataPropertyClass prevmotorProperties;
    /// <summary>
    /// Second clone that is never edited here; Cancel restores it.
    /// </summary>
    private SelectedMotorClass defaultSelectedMotor;
    private ProjectType projType;

    private int mainVoltage;
    private int frequency;
    private double relativeStartingCurrent;
    private double dblCurrent;
    private double dblRatedSpeed;

    public MotorDataForm(MotorClass motors, ProjectType projectType)
    {
      this.Icon = Resources.belvevikNewIcon;
      this.copiedMotor = (SelectedMotorClass)motors.SelectedMotor.Clone();
      this.defaultSelectedMotor = (SelectedMotorClass)motors.SelectedMotor.Clone();
      this.motors = motors;      
      // These project values are snapshotted once; Value throws InvalidOperationException if the
      // project value is null.
      this.mainVoltage = ProjectClass.MainVoltage.Value;
      this.frequency = ProjectClass.Frequency.Value;
      this.relativeStartingCurrent = ProjectClass.RelativeStartingCurrent.Value;
      this.projType = projectType;      
      // Must run before InitForm, which uses motorPanel, okButton and the grid created here.
      this.InitializeComponent();      
      InitForm();
    }    

    private void InitForm()
    {
      // Created first because UpdateCurveLabels and the MotorDataPropertyClass constructor both
      // draw through motorCurve.
      this.motorCurve = new MotorCurveClass(this.motorPanel);     
      UpdateCurveLabels();
      this.motorProperties = new MotorDataPropertyClass(copiedMotor, this.motorCurve, projType);
      // Wraps the same clone, so this second construction reruns SetValues and Update on it.
      this.prevmotorProperties = new MotorDataPropertyClass(copiedMotor, this.motorCurve, projType);
      this.okButton.Enabled = false;
      CreateMotorData();
    }

    /// <summary>
    /// Updates the motor curve points
    /// </summary>
    private void UpdateCurveLabels()
    { 
      // The direct-on-line points feed both the torque curve point search and CalcTorqueCurves,
      // together with the clone's min and max DOL torque.
      Points dolPoints = this.copiedMotor.FindDOLTorqueCurvePoints();
      System.Collections.Generic.List<Points> currentPoints = this.copiedMotor.GetMotorCurrentCurvePoints();      
      Points torqueCurvePts = this.copiedMotor.FindTorqueCurvePoints(dolPoints);
      this.motorCurve.CalcTorqueCurves(dolPoints, torqueCurvePts, this.copiedMotor.GetMinTorqueDOLAbsValue(),this.copiedMotor.GetMaxTorqueDOLAbsValue());      
      this.motorCurve.DefineTorqueCurveAttributes(copiedMotor);      
    }   
    
    /// <summary>
    /// If there is a selected motor, it's data is showed in the data grid
    /// </summary>
    private void CreateMotorData()
    {
      if (this.copiedMotor.IsSelectedManualEdited)
      {
        // Changing Checked raises CheckedChanged, so a clone already marked as manual opens with
        // the grid and OK enabled and the box locked.
        this.editManualCheckBox.Checked = true;
      }
      // The grid reads this object through its PropertySorter converter; the grid's NoSort setting
      // keeps that PropertyOrder sequence.
      this.motorDataPropertyGrid.SelectedObject = this.motorProperties;

      // For 14 and 16 poles, rated current, speed and slip are replaced by computed values; each
      // of these setters calls Update, so the values are written into the clone at once.
      if (ProjectClass.NumberOfPoles.Value == 14 || ProjectClass.NumberOfPoles.Value == 16)
      {
        motorProperties.Manufacturer = " ";
        motorProperties.TypeDesignation = "";
        this.dblCurrent = copiedMotor.CalculateRatedCurrent();
        this.dblCurrent = Math.Round(dblCurrent, 1);
        motorProperties.RatedCurrent = dblCurrent;
      
        //Calculate the minimum required rated speed
        dblRatedSpeed = 120 * ProjectClass.Frequency.Value / ProjectClass.NumberOfPoles.Value;
        // The synchronous speed above uses integer division. Example at 50 Hz with 14 poles: 6000
        // / 14 = 428, the slip term is Math.Round(12.84) = 13, the rated speed is 415, and
        // GetMotorSlip then gives 3.
        double netSlip = Math.Round((3 * dblRatedSpeed) / 100);        
        dblRatedSpeed = dblRatedSpeed - netSlip;
        motorProperties.RatedSpeed = (int)dblRatedSpeed;

        //Calculate the minimum required rated slip accordingly        
        int slip = motorProperties.GetMotorSlip(motorProperties.RatedSpeed, ProjectClass.NumberOfPoles.Value);
        motorProperties.Slip = slip;
      }
      
      // Taken whenever the default motor is selected, whether NEMA is selected or not.
      if (this.motors.IsDefaultMotorSelected && (!ProjectClass.NEMASelected || ProjectClass.NEMASelected))
      {
        motorProperties.Manufacturer = " ";
        motorProperties.TypeDesignation = "";        
      }   
     
      else if (ProjectClass.OpenSavedProject)
      {
        motorProperties.Manufacturer = projType.MotorManufacturer;
        motorProperties.TypeDesignation = projType.MotorTypeDesignation;        
      }    
      
      else
      {
        // Otherwise the names come from the original selected motor, not the clone; these setters
        // do not call Update, so the names reach the clone on the next Update, on OK or on a grid
        // change.
        motorProperties.Manufacturer = this.motors.SelectedMotor.Manufacturer;
        motorProperties.TypeDesignation = this.motors.SelectedMotor.TypeDesignation; 
      }

      // Recalculates the curve after the 14/16-pole values may have changed the clone.
      UpdateCurveLabels();     
    }

    private void editManualCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Only the ticked state is handled; the box is disabled afterwards, so manual mode cannot be
      // left within this dialog.
      if(this.editManualCheckBox.Checked)
      {
        this.motorProperties.Manufacturer = MotorDataFormTexts.Manufacturer_OwnDesign;
        this.motorProperties.TypeDesignation = string.Empty;
        this.copiedMotor.IsSelectedManualEdited = true;
        this.editManualCheckBox.Enabled = false;
        this.motorDataPropertyGrid.Enabled = true;
        this.okButton.Enabled = true;       
        // Shared static flag, also set by each grid change.
        ProjectClass.EditGridUpdated = true;
      }
    }

    private void motorPanel_Paint(object sender, PaintEventArgs e)
    {
      // All drawing is delegated to motorCurve, which holds the last calculated curves.
      motorCurve.Paint(e.Graphics, true);    
    }

    #region Event Handling

    private void ratedPowerTextBox_TextChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void ratedCurrentTextBox_TextChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void ratedTorqueTextBox_TextChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void relativeStartCurrentTextBox_TextChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void relativeStartTorqueTextBox_TextChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void relativeMaximumTorqueTextBox_TextChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void numberOfPolesComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void ratedSpeedTextBox_TextChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void slipTextBox_TextChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void mainVoltageTextBox_TextChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void frequencyTextBox_TextChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void momentOfInertiaTextBox_TextChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }

    private void motorTorqueCurveTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      ValidateInput();
    }     

    #endregion

    private void ValidateInput()
    {     
    }

    private void UpdateCurve()
    {      
    }

    private void okButton_Click(object sender, EventArgs e)
    {
      // The clone becomes the selected motor; the names are copied explicitly because the
      // Manufacturer and TypeDesignation setters do not push them to the motor.
      this.motors.SelectedMotor = this.copiedMotor;
      this.motors.SelectedMotor.Manufacturer = this.motorProperties.Manufacturer;
      this.motors.SelectedMotor.TypeDesignation = this.motorProperties.TypeDesignation;
      // The OK button has no DialogResult in the designer, so it is set here before closing.
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Restores the default motor if it was selected and closes the form
    /// </summary>   
    private void cancelButton_Click(object sender, EventArgs e)
    {
      // For other motors, the untouched clone is put back once PropertyValueChanged has made the
      // edited one the selected motor.
      if (this.motors.IsDefaultMotorSelected || this.motors.SelectedMotor == this.copiedMotor)
      {
        this.motors.SelectedMotor = this.defaultSelectedMotor;
      }
      // cancelButton is also the form's CancelButton, so pressing Escape ends up here too.
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// Applies the changed grid values to the selected motor and refreshes the curve.
    /// </summary>
    private void motorDataPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {
        // Runs after the grid has called the setter, so Update has already written the edit to the
        // clone and recalculated the curve.
        ProjectClass.EditGridUpdated = true;
        // Reassigning the object makes the grid re-read it, which refreshes derived values such as
        // Slip.
        this.motorDataPropertyGrid.SelectedObject = motorProperties;
        UpdateCurveLabels();

        // Each change installs the clone right away, which is why Cancel checks for it.
        this.motors.SelectedMotor = this.copiedMotor;
        this.motors.SelectedMotor.Manufacturer = this.motorProperties.Manufacturer;
        this.motors.SelectedMotor.TypeDesignation = this.motorProperties.TypeDesignation;
        // Re-reads the fields from the clone, so the shown values follow what the motor stores;
        // under NEMA, for example, a horsepower entry goes to kW and back.
        this.motorProperties.SetValues();
    }
  }
}
