/*
 * Declares the read-write data record for one softstarter model. It holds identification strings,
 * current and voltage limits, array-valued starting-capacity and thermal parameters, and a
 * calculated number of starts.
 */
namespace BelveVik.Softstarter
{
    /// <summary>
    /// The interface has no access modifier, so it is internal to its assembly.
    /// </summary>
    interface ISoftstarterData
    {
        string Type { get; set; }
        string OrderCode { get; set; }
        double RatedCurrentInline { get; set; }
        double RatedCurrentInsideDelta { get; set; }
        int CTMinCurrent { get; set; }
        int CTMaxCurrent { get; set; }
        int MinMainVoltage { get; set; }
        int MaxMainVoltage { get; set; }
        int ServiceFactor { get; set; }
        double[] StartingCapacity { get; set; }
        double ThyristorInternalRes { get; set; }
        double ThyristorThresholdVoltage { get; set; }
        double[] ThyristorThermalRes { get; set; }
        double[] Heatsink { get; set; }
        double HeatsinkMass { get; set; }
        double HeatsinkArea { get; set; }
        double Alfa { get; set; }
        int CalculatedNumberOfStarts { get; set; }
    }
}
