using System;
using System.Linq;
using BelveVik.ResourceFiles.Softstarter;
using Xunit;

namespace BelveVik.Tests
{
    /// <summary>
    /// The soft starter search on the shipped catalogues, with the objects built as MainForm
    /// builds them for the calculation and result tabs.
    /// </summary>
    public class SoftStarterSearchTests : IDisposable
    {
        /// <summary>
        /// Puts back the default power and inertias the search changed in ProjectClass.
        /// </summary>
        public void Dispose()
        {
            ProjectClass.RatedPower = 11.0;
            ProjectClass.LoadShaft = 0.0;
            ProjectClass.MotorShaft = 0.0;
        }

        /// <summary>
        /// Sets the default SI project with the given power, looks up the motor, starts it against
        /// a centrifugal pump and searches the soft starters with 10 starts per hour.
        /// </summary>
        static SoftStarterClass Search(double ratedPower, out double ratedCurrent)
        {
            ProjectClass.NEMASelected = false;
            ProjectClass.MainVoltage = 400;
            ProjectClass.Frequency = 50;
            ProjectClass.MaxAltitude = 1000;
            ProjectClass.AmbientTemperature = 40;
            ProjectClass.NumberOfPoles = 4;
            ProjectClass.RatedPower = ratedPower;
            ProjectClass.RelativeStartingCurrent = 4.0;
            ProjectClass.PowerInService = 100;
            ProjectClass.Uini = 0.3;
            ProjectClass.StartRamp = 10;

            MotorClass motors = new MotorClass();
            SelectedMotorClass motor = motors.FindMotor(4, ratedPower);
            LoadClass loads = new LoadClass();
            SelectedLoadClass load = loads.FindLoad("Centrifugal pump");
            ProjectClass.LoadShaft = load.LoadData.MomentOfInertiaTransformedToMotorShaft * motor.MotorData.Jrot;
            // MainForm runs the load at motor speed, so the load inertia reaches the motor shaft as is.
            ProjectClass.MotorShaft = ProjectClass.LoadShaft;

            Points dol = motor.FindDOLTorqueCurvePoints();
            motor.GetMotorCurrentCurvePoints();
            motor.FindTorqueCurvePoints(dol);
            load.SetLoadAbsValues(motor.TorqueDOLAbsValues);
            motor.CalcStartingTime(load.LoadAbsValues);
            Assert.InRange(motor.StartingTime, 1.0, 30.0);

            ratedCurrent = motor.MotorData.RtdIn400;
            return Search(ratedCurrent, motor.StartingTime);
        }

        /// <summary>
        /// The in-line result of a family (PSTX and PSTB also have an inside-delta one).
        /// </summary>
        static ISoftstarterFamily InLine(SoftStarterClass starters, string family)
        {
            return starters.FamilyList.First(f => f.Name == family && f.GetConnectionType() == SoftStarterTexts.ConnectionTypeInLine);
        }

        [Fact]
        public void DefaultProjectFindsAFittingTypeInEachFamily()
        {
            double ratedCurrent;
            SoftStarterClass starters = Search(11, out ratedCurrent);

            foreach (string family in new[] { "PSR", "PSE", "PSTX" })
            {
                ISoftstarterFamily found = InLine(starters, family);
                Assert.StartsWith(family, found.OutputProperties.TypeDesignation);
                Assert.InRange(found.OutputProperties.RatedCurrent, ratedCurrent, 2 * ratedCurrent);
                Assert.True(found.OutputProperties.NumberOfStarts >= 10);
            }

            // The 16 A type is too small for the motor's 18.7 A: rejected, not found.
            ISoftstarterFamily psr = InLine(starters, "PSR");
            Assert.Equal("PSR25-600-70", psr.OutputProperties.TypeDesignation);
            Assert.Contains(psr.GetHistoryData(), h => h.StartsWith("PSR16-600-70 "));
            Assert.Equal("", InLine(starters, "PSTB").GetOrderCode());
        }

        /// <summary>
        /// Searches with the given motor current and starting time, as FillInputProperties passes
        /// them (relative starting current 4, 10 starts per hour), in the default SI project.
        /// </summary>
        static SoftStarterClass Search(double ratedCurrent, double startTime)
        {
            ProjectClass.NEMASelected = false;
            ProjectClass.MainVoltage = 400;
            SoftstarterInputPropertiesType input = new SoftstarterInputPropertiesType();
            input.RatedCurrent = ratedCurrent;
            input.RelativeStartingCurrent = 4.0;
            input.StartTime = startTime;
            input.NumberOfStarts = 10;
            input.OnFactor = 0.5;
            input.AmbientTemperature = 40;
            input.Altitude = 1000;
            input.MainVoltage = 400;
            SoftStarterClass starters = new SoftStarterClass();
            starters.Find(input);
            return starters;
        }

        [Fact]
        public void StartTimeIsLookedUpAtTheNextTableTime()
        {
            // 11 s lies between the table's 10 and 12.5 s: 27 A x 4 = 108 A fits PSTX30's 110.6 A
            // at 12.5 s (not its 103.7 A at 15 s).
            Assert.Equal("PSTX30-600-70", InLine(Search(27, 11), "PSTX").OutputProperties.TypeDesignation);
            // A start of 2 s is looked up at the shortest table time too: no fewer starts per hour
            // than at 2.5 s, but not the 120 that the calculation's cap stands for.
            Assert.InRange(InLine(Search(22, 2), "PSR").OutputProperties.NumberOfStarts, InLine(Search(22, 2.5), "PSR").OutputProperties.NumberOfStarts, 119);
        }

        [Fact]
        public void ImperialLookupsAndConversionsKeepTheirValues()
        {
            double ratedCurrent;
            // 35 hp at 480 V lies between PSE45's 30 hp row and PSE60's 40 hp row, whose current
            // "60" also stands in PSE45's model name.
            Assert.Equal(new[] { "40", "PSE60-600-70", "60" }, ImperialCurrents.GetSoftstarterInlineCurrent("480", "PSE18-600-70", 35));
            Assert.Equal("41", MetricConversion.ConvertFahrenheitToDegree(105));
            Assert.Equal("70", MetricConversion.ConvertDegreeToF(21));
            Assert.Equal(Math.Sqrt(2), StaticClass.MathPower(2, 0.5), 12);

            // A missing input leaves the starting time as it is.
            Search(11, out ratedCurrent);
            ProjectClass.MotorShaft = null;
            SelectedMotorClass motor = new MotorClass().FindMotor(4, 11);
            double before = motor.StartingTime;
            motor.CalcStartingTime(null);
            Assert.Equal(before, motor.StartingTime);
        }

        [Fact]
        public void MotorOfAFewHundredKilowattsFindsPSTB()
        {
            double ratedCurrent;
            SoftStarterClass starters = Search(250, out ratedCurrent);

            ISoftstarterFamily pstb = InLine(starters, "PSTB");
            Assert.StartsWith("PSTB", pstb.OutputProperties.TypeDesignation);
            Assert.True(pstb.OutputProperties.RatedCurrent >= ratedCurrent);
        }
    }
}
