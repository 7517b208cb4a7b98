/*
 * Checks that the PSTB CSV converter produces family data that the PSTB Calculations then read.
 * The test seeds the module file under the program's startup folder with a version and ThsMax,
 * then writes a CSV with a header line and two starter rows, and runs ConvertData on it. It reads
 * the result back through a subclass that exposes the protected familyData. The asserts expect the
 * CSV rows to replace the starters while the module's version and ThsMax are kept. The module path
 * is shared with the program, so any existing file is saved first and is put back, or deleted, in
 * finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelveVik.Data;
using Xunit;

namespace BelveVik.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// The PSTB family's Calculations, opened up to show the family data it read.
        /// </summary>
        class PSTBCalculations : BelveVik.Softstarter.PSTB.Calculations
        {
            public FamilyData Data => familyData;
        }

        [Fact]
        public void ConvertDataWritesModuleFileThatCalculationsReads()
        {
            string dir = Path.Combine(Path.GetTempPath(), "converters-" + Guid.NewGuid().ToString("N"));
            string csv = Path.Combine(dir, "PSTB.csv");
            // This is the module path the test expects Calculations to read, so it is overwritten
            // for the duration of the test.
            string module = Path.Combine(Application.StartupPath, "Modules", "PSTBSoftStarterDB.psx");
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(Path.GetDirectoryName(module));
            byte[] shipped = File.Exists(module) ? File.ReadAllBytes(module) : null;
            try
            {
                // No CSV field carries the version or ThsMax; asserts 45 and 46 expect these
                // seeded values to survive the conversion.
                new DataClass().WriteData(new FamilyData { FamilyName = "PSTB", Version = "T.1", ThsMax = 95 }, module);
                // Builds n space-separated copies of "0.5"; for example, list(3) is "0.5 0.5 0.5".
                Func<int, string> list = n => string.Join(" ", Enumerable.Repeat("0.5", n));
                // The fields are separated by semicolons. The first line is a header and is not
                // expected among the starters (assert 41). Field 4 of the second row, 78, is
                // asserted as RatedCurrentInsideDelta, and the list(25) and list(13) fields give
                // the array lengths checked at 43 and 44.
                File.WriteAllLines(csv, new[] { "header",
                    "TST30;OC-30;30;52;10;40;208;600;100-250 V 50/60 Hz;1;" + list(25) + ";0.01;0.9;" + list(14) + ";" + list(13) + ";1.5;0.2;0.3;2020-01-02;2020-01-03",
                    "TST45;OC-45;45;78;15;60;208;600;100-250 V 50/60 Hz;1;" + list(25) + ";0.01;0.9;" + list(14) + ";" + list(13) + ";2.5;0.3;0.3;2020-01-02;2020-01-03" });

                new ConvertSoftstarterPSTBCsvClass().ConvertData(csv);

                FamilyData data = new PSTBCalculations().Data;
                Assert.Equal(new[] { "TST30", "TST45" }, data.SoftStarterData.Select(s => s.Type));
                Assert.Equal(78, data.SoftStarterData[1].RatedCurrentInsideDelta);
                Assert.Equal(25, data.SoftStarterData[0].StartingCapacity.Length);
                Assert.Equal(13, data.SoftStarterData[1].Heatsink.Length);
                Assert.Equal("T.1", data.Version);
                Assert.Equal(95, data.ThsMax);
            }
            finally
            {
                if (shipped != null)
                    File.WriteAllBytes(module, shipped);
                else
                    File.Delete(module);
                Directory.Delete(dir, true);
            }
        }
    }
}
