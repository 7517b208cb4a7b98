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

            SoftstarterInputPropertiesType input = new SoftstarterInputPropertiesType();
            input.RatedCurrent = motor.MotorData.RtdIn400;
            input.RelativeStartingCurrent = (double)ProjectClass.RelativeStartingCurrent;
            input.StartTime = motor.StartingTime;
            input.NumberOfStarts = 10;
            input.OnFactor = 0.5;
            input.AmbientTemperature = 40;
            input.Altitude = 1000;
            input.MainVoltage = 400;

            SoftStarterClass starters = new SoftStarterClass();
            starters.Find(input);
            ratedCurrent = input.RatedCurrent;
            return starters;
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
