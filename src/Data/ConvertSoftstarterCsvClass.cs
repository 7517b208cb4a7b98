using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace BelveVik.Data
{
    /// <summary>
    /// Converts a soft starter family's CSV file into the family's module file
    /// (Modules\&lt;family&gt;SoftStarterDB.psx under the program folder).
    /// The CSV file is &lt;family&gt;.csv (e.g. PSTB.csv) in the folder of the file chosen.
    /// Its first line is a header and is skipped; every other non-empty line is one soft starter
    /// whose cells are separated by ';' in this order:
    /// Type; OrderCode; RatedCurrentInline; RatedCurrentInsideDelta; CTMinCurrent; CTMaxCurrent;
    /// MinMainVoltage; MaxMainVoltage; SupplyVoltage; ServiceFactor; StartingCapacity (25 values);
    /// ThyristorInternalRes; ThyristorThresholdVoltage; ThyristorThermalRes (14 values);
    /// Heatsink (13 values); HeatsinkMass; HeatsinkArea; Alfa; Updated; Checked.
    /// The values of a list cell are separated by spaces. Numbers use '.' as decimal point,
    /// dates are written yyyy-MM-dd. The other FamilyData fields are kept from the current module file.
    /// </summary>
    public class ConvertSoftstarterCsvClass
    {
        private string family;

        protected ConvertSoftstarterCsvClass(string family)
        {
            this.family = family;
        }

        /// <summary>
        /// Reads &lt;family&gt;.csv from the folder of fileName and writes the family's module file
        /// </summary>
        /// <param name="fileName">a file in the folder holding the CSV files</param>
        public void ConvertData(string fileName)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            string[] lines = File.ReadAllLines(Path.GetDirectoryName(fileName) + "\\" + family + ".csv");
            string moduleFileName = StaticClass.GetModulesPath() + family + "SoftStarterDB.psx";

            DataClass DC = new DataClass();
            FamilyData familyData = (FamilyData)DC.ReadData(new FamilyData(), moduleFileName);

            List<SoftStarterDataType> softStarters = new List<SoftStarterDataType>();
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;

                string[] c = lines[i].Split(';');
                SoftStarterDataType s = new SoftStarterDataType();
                s.Type = c[0].Trim();
                s.OrderCode = c[1].Trim();
                s.RatedCurrentInline = double.Parse(c[2], ci);
                s.RatedCurrentInsideDelta = double.Parse(c[3], ci);
                s.CTMinCurrent = double.Parse(c[4], ci);
                s.CTMaxCurrent = double.Parse(c[5], ci);
                s.MinMainVoltage = int.Parse(c[6], ci);
                s.MaxMainVoltage = int.Parse(c[7], ci);
                s.SupplyVoltage = c[8].Trim();
                s.ServiceFactor = int.Parse(c[9], ci);
                s.StartingCapacity = ParseList(c[10]);
                s.ThyristorInternalRes = double.Parse(c[11], ci);
                s.ThyristorThresholdVoltage = double.Parse(c[12], ci);
                s.ThyristorThermalRes = ParseList(c[13]);
                s.Heatsink = ParseList(c[14]);
                s.HeatsinkMass = double.Parse(c[15], ci);
                s.HeatsinkArea = double.Parse(c[16], ci);
                s.Alfa = double.Parse(c[17], ci);
                s.Updated = DateTime.Parse(c[18], ci);
                s.Checked = DateTime.Parse(c[19], ci);
                softStarters.Add(s);
            }

            familyData.SoftStarterData = softStarters.ToArray();
            DC.WriteData(familyData, moduleFileName);
        }

        /// <summary>
        /// Parses the space separated values of a list cell
        /// </summary>
        private static double[] ParseList(string cell)
        {
            return Array.ConvertAll(cell.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries),
                                    v => double.Parse(v, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Converts PSTB.csv into Modules\PSTBSoftStarterDB.psx
    /// </summary>
    public class ConvertSoftstarterPSTBCsvClass : ConvertSoftstarterCsvClass
    {
        public ConvertSoftstarterPSTBCsvClass() : base("PSTB") { }
    }

    /// <summary>
    /// Converts PSE.csv into Modules\PSESoftStarterDB.psx
    /// </summary>
    public class ConvertSoftstarterPSECsvClass : ConvertSoftstarterCsvClass
    {
        public ConvertSoftstarterPSECsvClass() : base("PSE") { }
    }

    /// <summary>
    /// Converts PSR.csv into Modules\PSRSoftStarterDB.psx
    /// </summary>
    public class ConvertSoftstarterPSRCsvClass : ConvertSoftstarterCsvClass
    {
        public ConvertSoftstarterPSRCsvClass() : base("PSR") { }
    }

    /// <summary>
    /// Converts PSTX.csv into Modules\PSTXSoftStarterDB.psx
    /// </summary>
    public class ConvertSoftstarterPSTXCsvClass : ConvertSoftstarterCsvClass
    {
        public ConvertSoftstarterPSTXCsvClass() : base("PSTX") { }
    }
}
