/*
 * Supplies the fixed value lists that MotorDataPropertyClass attaches as type converters for
 * torque curve type and pole count; each read of List builds a new array.
 */
#region using

using System.Collections.Generic;
using BelveVik.PropertyGridProperties;

#endregion

namespace BelveVik.PropertyGridProperties
{
  internal class MotorTorqueTypeCurveListClass : ComboBoxPropertyClass
  {
    protected override string[] List
    {
      get { return new string[] { "A", "B", "C", "D", "E", "F" }; }
    }
  }

  internal class NumberOfPolesList : ComboBoxPropertyClass
  {
    protected override string[] List
    {
      get { return new string[]{"2","4","6","8","10","12","14","16"}; }
    }
  }
}
