/*
 * Presents one SelectedMotorClass in a PropertyGrid and keeps it in step with the edits. SetValues
 * copies the motor's data into private fields, converting power, torque and inertia to NEMA units
 * when NEMA is selected. Each editable setter stores its field and calls Update, which writes all
 * fields back (converting to metric) and recalculates the shared MotorCurveClass. Slip is
 * recomputed from speed and poles. Voltage and frequency come from ProjectClass and are never
 * written back. The PropertyOrder attributes together with the PropertySorter converter fix the
 * display order.
 */
#region using

using System;
using System.ComponentModel;
using System.Resources;
using BelveVik.Graphics;
using BelveVik.ResourceFiles.MotorDataForm;

#endregion

namespace BelveVik.PropertyGridProperties
{
  /// <summary>
  /// Motor data shown in the property grid of the motor data form.
  /// </summary>
  [TypeConverter(typeof(PropertySorter))]
  internal class MotorDataPropertyClass : PropertyBaseClass
  {
    /// <summary>
    /// The caller's own object, edited in place, so grid changes reach it immediately.
    /// </summary>
    private SelectedMotorClass motor;
    private MotorCurveClass motorCurve;
    private ProjectType projType;

    private string manufacturer;
    private string typeDesignation;
    private double ratedPower;
    private double ratedCurrent;
    private double ratedTorque;
    private int numberOfPoles;
    private double relativeStartingCurrent;
    private double relativeStartingTorque;
    private double relativeMaximumTorque;
    private int ratedSpeed;
    private int slip;
    private int mainVoltage;
    /// <summary>
    /// GetMotorSlip uses this field, so it must be set before any slip is calculated; SetValues
    /// assigns it before the slip in both of its paths.
    /// </summary>
    private int frequency;
    private double momentOfInertia;
    private string motorTorqueTypeCurve;

    protected override string ResourcePrefix
    {
      get
      {
        // Selects the resource key prefix; NEMA projects use their own prefix.
        if (ProjectClass.NEMASelected)
        {
          return "MotorNEMAData";
        }
        return "MotorData";
      }
    }

    protected override ResourceManager ResourceManager
    {
      get { return MotorDataFormTexts.ResourceManager; }
    }

    [PropertyOrder(1)]
    public string Manufacturer
    {
      // The Manufacturer and TypeDesignation setters do not call Update; the names reach the motor
      // on the next Update.
      get { return manufacturer; }
      set { manufacturer = value; }
    }

    [PropertyOrder(2)]
    public string TypeDesignation
    {
      get { return typeDesignation; }
      set { typeDesignation = value; }
    }

    [PropertyOrder(3)]
    public double RatedPower
    {
      get { return ratedPower; }
      set
      {
        ratedPower = value;
        Update();
      }
    }

    [PropertyOrder(4)]
    public double RatedCurrent
    {
      get { return ratedCurrent; }
      set
      {
        ratedCurrent = value;
        Update();
      }
    }

    [PropertyOrder(5)]
    public double RatedTorque
    {
      // Shown rounded to whole units, half to even (72.5 shows as 72), while the field and the
      // motor keep the full value until a new one is entered.
      get { return Math.Round(ratedTorque, 0); }
      set
      {
        ratedTorque = value;
        Update();
      }
    }

    [PropertyOrder(6)]
    public double RelativeStartingCurrent
    {
      get { return relativeStartingCurrent; }
      set
      {
        relativeStartingCurrent = value;
        Update();
      }
    }

    [PropertyOrder(7)]
    public double RelativeStartingTorque
    {
      get { return relativeStartingTorque; }
      set
      {
        relativeStartingTorque = value;
        Update();
      }
    }

    [PropertyOrder(8)]
    public double RelativeMaximumTorque
    {
      get { return relativeMaximumTorque; }
      set
      {
        relativeMaximumTorque = value;
        Update();
      }
    }

    [PropertyOrder(9)]
    [TypeConverter(typeof(NumberOfPolesList))]
    public string NumberOfPoles
    {
      get { return numberOfPoles.ToString(); }
      set
      {
        // Parses the chosen list entry, then recomputes slip with the current rated speed before
        // the motor is updated.
        numberOfPoles = Convert.ToInt32(value);
        slip = GetMotorSlip(ratedSpeed, numberOfPoles);
        Update();
      }
    }

    [PropertyOrder(10)]
    public int RatedSpeed
    {
      get { return ratedSpeed; }
      set
      {
        ratedSpeed = value;
        // Example at 50 Hz with 4 poles: 1460 gives slip 3.
        slip = GetMotorSlip(ratedSpeed, numberOfPoles);
        Update();
      }
    }

    /// <summary>
    /// Slip is derived from speed and poles, set again when either changes, and never written to
    /// the motor.
    /// </summary>
    [PropertyOrder(11)]
    [ReadOnly(true)]
    public int Slip
    {
      get { return slip; }
      set { slip = value; }
    }

    [ReadOnly(true)]
    [PropertyOrder(12)]
    public int MainVoltage
    {
      get { return mainVoltage; }
      set { mainVoltage = value; }
    }

    [ReadOnly(true)]
    [PropertyOrder(13)]
    public int Frequency
    {
      get { return frequency; }
      set { frequency = value; }
    }

    [PropertyOrder(14)]
    public double MomentOfInertia
    {
      get { return momentOfInertia; }
      set
      {
        momentOfInertia = value;
        Update();
      }
    }

    [PropertyOrder(15)]
    [TypeConverter(typeof(MotorTorqueTypeCurveListClass))]
    public string MotorTorqueTypeCurve
    {
      get { return motorTorqueTypeCurve; }
      set
      {
        motorTorqueTypeCurve = value;
        Update();
      }
    }

    public MotorDataPropertyClass(SelectedMotorClass motor, MotorCurveClass motorCurve, ProjectType editprojType)
    {
      // SetValues then Update means construction immediately writes the read values back into the
      // motor and recalculates the curve; under NEMA, each value makes a round trip through the
      // unit conversions.
      this.motorCurve = motorCurve;
      this.motor = motor;
      this.projType = editprojType;
      SetValues();
      Update();
    }

    /// <summary>
    /// Reads the values shown in the grid from the motor data
    /// </summary>
    public void SetValues()
    {
      MotorDataPropertiesType motorData = this.motor.MotorData;

      // For a saved project, names come from the project and the starting current is rounded.
      if (ProjectClass.OpenSavedProject)
      {
        this.manufacturer = this.projType.MotorManufacturer;
        this.typeDesignation = this.projType.MotorTypeDesignation;
        this.numberOfPoles = motorData.Poles;
        this.mainVoltage = ProjectClass.MainVoltage.Value;
        this.frequency = ProjectClass.Frequency.Value;
        this.ratedCurrent = Math.Round(motorData.RtdIn400, 1);
        if (ProjectClass.NEMASelected)
        {
          this.ratedPower = Convert.ToDouble(MetricConversion.ConvertKwToHp(motorData.RtdPower));
          this.ratedTorque = Convert.ToDouble(MetricConversion.ConvertNmToLbft(motorData.RtdTn));
          this.momentOfInertia = Convert.ToDouble(MetricConversion.ConvertKgmToLbft(motorData.Jrot));
        }
        else
        {
          this.ratedTorque = motorData.RtdTn;
          this.ratedPower = motorData.RtdPower;
          this.momentOfInertia = motorData.Jrot;
        }
        this.relativeStartingTorque = motorData.RtdTst400;
        this.relativeMaximumTorque = motorData.RtdTmax400;
        // In this path the speed always goes through GetMotorSpeed, whatever the frequency; the
        // general path below does so only at 60 Hz.
        this.ratedSpeed = MotorClass.GetMotorSpeed(motorData.RtdSpeed400);
        this.relativeStartingCurrent = Math.Round(motorData.RtdIst400, 1);
        this.motorTorqueTypeCurve = motorData.Tcode;
        this.slip = GetMotorSlip(this.ratedSpeed, motorData.Poles);
        // Skips the general path below.
        return;
      }

      this.manufacturer = this.motor.Manufacturer;
      this.typeDesignation = this.motor.TypeDesignation;
      this.ratedCurrent = Math.Round(motorData.RtdIn400, 1);
      if (ProjectClass.NEMASelected)
      {
        this.ratedPower = Convert.ToDouble(MetricConversion.ConvertKwToHp(motorData.RtdPower));
        this.ratedTorque = Convert.ToDouble(MetricConversion.ConvertNmToLbft(motorData.RtdTn));
        this.momentOfInertia = Convert.ToDouble(MetricConversion.ConvertKgmToLbft(motorData.Jrot));
      }
      else
      {
        this.ratedPower = motorData.RtdPower;
        this.ratedTorque = motorData.RtdTn;
        this.momentOfInertia = motorData.Jrot;
      }
      this.relativeStartingTorque = motorData.RtdTst400;
      this.relativeMaximumTorque = motorData.RtdTmax400;
      // Unlike in the saved-project path, only the rated current is rounded here.
      this.relativeStartingCurrent = motorData.RtdIst400;
      this.numberOfPoles = motorData.Poles;

      if (ProjectClass.Frequency.Value == 60)
      {
        this.ratedSpeed = MotorClass.GetMotorSpeed(motorData.RtdSpeed400);
      }
      else
      {
        this.ratedSpeed = motorData.RtdSpeed400;
      }
      this.mainVoltage = ProjectClass.MainVoltage.Value;
      this.frequency = ProjectClass.Frequency.Value;
      this.motorTorqueTypeCurve = motorData.Tcode;
      // Example at 60 Hz with 4 poles: the synchronous speed is 1800, and a rated speed of 1750
      // gives a ratio of 0.9722, rounded to 97, so the slip is 3.
      this.slip = GetMotorSlip(this.ratedSpeed, motorData.Poles);
    }

    /// <summary>
    /// Calculates the slip in percent from the rated speed and the synchronous speed
    /// </summary>
    public int GetMotorSlip(int ratedSpeed, int noOfPoles)
    {
      // The synchronous speed is frequency/50 × 6000/poles, rounded half to even: 50 Hz with 6
      // poles gives 1000, and 60 Hz with 14 poles gives 514.29, rounded to 514. It uses this
      // object's frequency field, not ProjectClass.
      int synchronousSpeed = (int)Math.Round((double)(this.frequency / 50f * (6000f / noOfPoles)), MidpointRounding.ToEven);
      double speedRatio = (double)ratedSpeed / synchronousSpeed;
      // The ratio is rounded to a whole percent before subtracting, so slip is an integer percent:
      // 960 against 1000 gives 4, and a speed above synchronous gives a negative slip.
      return 100 - (int)Math.Round(speedRatio * 100d, MidpointRounding.ToEven);
    }

    /// <summary>
    /// Writes the grid values back to the motor and recalculates the curve
    /// </summary>
    public void Update()
    {
      // Writes every grid value except slip, voltage and frequency; this runs on each setter call,
      // not only on OK.
      this.motor.TypeDesignation = this.typeDesignation;
      this.motor.Manufacturer = this.manufacturer;
      this.motor.MotorData.RtdIn400 = this.ratedCurrent;
      this.motor.MotorData.RtdIst400 = this.relativeStartingCurrent;

      if (ProjectClass.NEMASelected)
      {
        string converted = MetricConversion.ConvertHpToKw(this.ratedPower);
        this.motor.MotorData.RtdPower = Convert.ToDouble(converted);
        converted = MetricConversion.ConvertLbftToNm(this.ratedTorque);
        this.motor.MotorData.RtdTn = Convert.ToDouble(converted);
        converted = MetricConversion.ConvertLbftToKgm(this.momentOfInertia);
        this.motor.MotorData.Jrot = Convert.ToDouble(converted);
      }
      else
      {
        this.motor.MotorData.RtdPower = this.ratedPower;
        this.motor.MotorData.RtdTn = this.ratedTorque;
        this.motor.MotorData.Jrot = this.momentOfInertia;
      }

      this.motor.MotorData.RtdTst400 = this.relativeStartingTorque;
      this.motor.MotorData.RtdTmax400 = this.relativeMaximumTorque;
      this.motor.MotorData.Poles = this.numberOfPoles;

      if (ProjectClass.Frequency.Value == 60)
      {
        // At 60 Hz the shown speed is divided by StaticClass's constant and rounded by
        // Convert.ToInt32 (half to even); SetValues reads it back through GetMotorSpeed.
        this.motor.MotorData.RtdSpeed400 = Convert.ToInt32(this.ratedSpeed / StaticClass.ConvertSpeedFrom50to60HzConstant);
      }
      else
      {
        this.motor.MotorData.RtdSpeed400 = this.ratedSpeed;
      }

      this.motor.MotorData.Tcode = this.motorTorqueTypeCurve;
      // Recalculated only after all motor fields are written, so the curve reflects the complete
      // set.
      RecalcCurve();
    }

    private void RecalcCurve()
    {
      // Same point pipeline as MotorDataForm.UpdateCurveLabels, but it finishes with
      // DefineTorqueCurveDOL(false) instead of DefineTorqueCurveAttributes.
      Points dolPoints = this.motor.FindDOLTorqueCurvePoints();
      this.motor.GetMotorCurrentCurvePoints();
      Points torqueCurvePts = this.motor.FindTorqueCurvePoints(dolPoints);
      this.motorCurve.CalcTorqueCurves(dolPoints, torqueCurvePts, this.motor.GetMinTorqueDOLAbsValue(), this.motor.GetMaxTorqueDOLAbsValue());
      this.motorCurve.DefineTorqueCurveDOL(false);
    }

    /// <summary>
    /// Both overrides return an empty string for every input, so this class supplies no description
    /// or category text of its own.
    /// </summary>
    public override string GetLocalizedDescription(string description)
    {
      return string.Empty;
    }

    public override string GetLocalizedCategory(string category)
    {
      return string.Empty;
    }
  }
}
