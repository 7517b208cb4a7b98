/*
 * Holds project-wide input values and status flags as static state shared by all forms, with
 * defaults for the common case (400 V, 50 Hz, 4 poles, rated power 11.0). Each property is a plain
 * get/set over a private static field, except IsAllValuesDefined, which calls AllValuesDefined.
 * The values are nullable so that an empty or unparsable entry can be kept as null through
 * ToNullableInt and ToNullableDouble. The two check methods then report whether the required
 * values are present.
 */
#region using

using System.ComponentModel.Design;
using System.Security.Permissions;

#endregion

// limits visibilty of helper class to current assembly (project)
namespace BelveVik
{
  internal static class ProjectClass
  {
    /// <summary>
    /// Starts as null, unlike every other nullable numeric field here, which starts with a number.
    /// </summary>
    static double? startingTime = null;

    /// <summary>
    /// MotorDataForm sets this when manual editing starts and on each grid change; nothing in this
    /// class resets it.
    /// </summary>
    public static bool EditGridUpdated
    {
        get { return gridUpdated; }
        set { gridUpdated = value; }
    }
    public static string IECTypeDesignation
    {
        get { return strTypeDesignation; }
        set { strTypeDesignation = value; }
    }
    public static bool FrequencyChanged
    {
        get { return frequencyChanged; }
        set { frequencyChanged = value; }
    }
    public static bool NoMotorData
    {
        get { return noMotorData; }
        set { noMotorData = value; }
    }
    public static bool NEMASelected
    {
        get { return nemaSelected; }
        set { nemaSelected = value; }
    }
    /// <summary>
    /// When true, the motor data form and property class take the motor names from the project, and
    /// the property class rounds the currents.
    /// </summary>
    public static bool OpenSavedProject
    {
        get { return openSavedProject; }
        set { openSavedProject = value; }
    }
    public static double? RelativeStartingTorque
    {
        get { return relativeStartingTorque; }
        set { relativeStartingTorque = value; }
    }
    public static double? AbsoluteStartingTorque
    {
        get { return absoluteStartingTorque; }
        set { absoluteStartingTorque = value; }
    }
    public static double? AbsoluteStartingCurrent
    {
        get { return absoluteStartingCurrent; }
        set { absoluteStartingCurrent = value; }
    }
    public static double? StartingTime
    {
        get { return startingTime; }
        set { startingTime = value; }
    }
    

    /// <summary>
    /// Shaft loading in time start
    /// </summary>
    public static double? MotorShaft
    {
      get { return motorShaft; }
      set { motorShaft = value; }
    }

    /// <summary>
    /// Shaft loading in the end of starting
    /// </summary>
    public static double? LoadShaft
    {
      get { return loadShaft; }
      set { loadShaft = value; }
    }
   
    public static int? NumberOfPoles
    {
      get { return numberOfPoles; }
      set { numberOfPoles = value; }
    }
  
    public static double? RatedPower
    {
      get { return ratedPower; }
      set { ratedPower = value; }
    }
   
    public static double? RelativeStartingCurrent
    {
      get { return relativeStartingCurrent; }
      set { relativeStartingCurrent = value; }
    }

    /// <summary>
    /// Computed on each read; it is true as soon as relativeStartingCurrent is non-null.
    /// </summary>
    public static bool IsAllValuesDefined
    {
      get { return AllValuesDefined();}
    }
    
    public static int? MainVoltage
    {
      get { return mainVoltage; }
      set { mainVoltage = value; }
    }
   
    public static int? Frequency
    {
      get { return frequency; }
      set { frequency = value; }
    }
   
    public static double? Uini
    {
      get { return uIni; }
      set { uIni = value; }
    }
  
    public static int? StartRamp
    {
      get { return startRamp; }
      set { startRamp = value; }
    }
   
    public static int? PowerInService
    {
      get { return powerInService; }
      set { powerInService = value; }
    }
    
    public static int? AmbientTemperature
    {
      get { return ambientTemperature; }
      set { ambientTemperature = value; }
    }

    public static int? MaxAltitude
    {
      get { return maxAltitude; }
      set { maxAltitude = value; }
    }
    //Most Commonly used data
    #region initialization of static variables
    private static int? mainVoltage = 400;
    /// <summary>
    /// Static field initializers run in textual order before the class is first used, so these
    /// defaults are in place before any property is read.
    /// </summary>
    private static int? frequency = 50;
    private static double? uIni = .3;
    private static int? startRamp = 10;
    private static int? powerInService = 100;
    private static int? ambientTemperature = 40;
    private static int? maxAltitude = 1000;

    //Initialized to default motor data
    private static double? relativeStartingCurrent = StaticClass.DefaultRelativeStartingCurrent;
    private static double? ratedPower = 11.0;
    private static int? numberOfPoles = 4;
    private static double? loadShaft = 0.0;
    private static double? motorShaft = 0.0;
        
    private static double? absoluteStartingCurrent = 0.0;
    private static double? absoluteStartingTorque = 0.0;
    private static double? relativeStartingTorque = 0.0;

    private static bool nemaSelected = false;
    private static bool openSavedProject = false;
    private static bool noMotorData = false;
    private static bool frequencyChanged = false;

    //For New Saving Machanism
    private static string strTypeDesignation = null;
    private static bool gridUpdated = false;
    #endregion

    // Helpers are needed since double/int is nonnullable 
    public static int? ToNullableInt(string s)
    {
      int i;
      // Null, empty or non-integer text such as "12.5" gives null instead of throwing.
      if (int.TryParse(s, out i)) return i;
      return null;
    }
    public static double? ToNullableDouble(string s)
    {
      double i;
      // double.TryParse uses the current culture, so the accepted decimal separator follows the
      // user's settings.
      if (double.TryParse(s, out i)) return i;
      return null;
    }

    public static bool AllValuesDefined()
    {
      if (relativeStartingCurrent == null)   /* will check this because this is  */
        return false;                              /* the last one entered in the main page.*/                      
      return true;
    }


    public static bool ValidateInputData()
  {

    // Returns false if any of eight values is null: voltage, power in service, ambient
    // temperature, rated power, both shaft loads, altitude and relative starting current. The
    // properties and fields used here read the same storage.
    if (MainVoltage == null || powerInService== null || ambientTemperature == null)
      return false;
    if (RatedPower == null || loadShaft == null 
      || motorShaft == null || maxAltitude == null || relativeStartingCurrent == null)
      return false;
    
    return true;
    }  

    public static int CountOccurrencesOfChar( string instance, char c)
    { int count = 0;
      // Example: "1.2.3" with '.' gives 2; a null string throws NullReferenceException in the
      // foreach.
      foreach(char d in instance)
      {
        if (c == d) count++;
      }
      return count;
    }
  
  }
}
