/*
 * Fills a Word report template with the current soft-starter selection. The constructor stores the
 * selected family, motor, load and display strings, then opens a hidden Word instance on a
 * template chosen by the NEMA flag. ShowReport makes Word visible and runs the section writers in
 * a fixed order. Each writer passes resource label texts and values from the selected motor, the
 * load and the static ProjectClass results to named bookmarks, converting power, torque and
 * inertia to imperial units in NEMA mode. The last two writers draw the torque and current curves
 * on off-screen bitmaps and append them at the end of the document.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using Microsoft.Office.Interop.Word;
using BelveVik.Properties;
using System.Reflection;
using BelveVik.Graphics;

namespace BelveVik.Report
{
    partial class ReportClass
    {
        /// <summary>
        /// Selected soft-starter family. Several branches below key off its Name, some by exact
        /// match and some by prefix, and it also supplies the output ratings, versions, selection
        /// history and connection type.
        /// </summary>
        private ISoftstarterFamily familyInfo;
        /// <summary>
        /// Load collection. Besides the selected load, it supplies the load-type curve points that
        /// WriteTorqueCurve draws.
        /// </summary>
        private LoadClass loads;
        private MotorClass motors;
        private VelnerixMotorClass velnerixMotors;
        /// <summary>
        /// The reference is read once in the constructor, so a later change of the collection's
        /// selection is not seen by this report.
        /// </summary>
        private SelectedMotorClass selectedMotor;
        private SelectedVelnerixMotorClass selectedVelnerixMotor;
        private SelectedLoadClass selectedLoad;
        private string supplyVoltage;
        private string typeDesignation;
        /// <summary>
        /// May arrive empty; WriteSoftstarterData then rebuilds it from the family's history and
        /// stores the result back into this field.
        /// </summary>
        private string orderCode;
        /// <summary>
        /// Localized load-type name, resolved once in the constructor from the key passed in.
        /// </summary>
        private string typeOfLoadName;
        /// <summary>
        /// Scratch value shared by the write methods; each use assigns it right before the bookmark
        /// call, so nothing carries over between sections.
        /// </summary>
        private double dblVal;
        /// <summary>
        /// Word application and the document created from the template; both are cleared at the end
        /// of ShowReport.
        /// </summary>
        private _Application word;
        private _Document doc;
        /// <summary>
        /// Passed by ref for every optional COM parameter so Word uses its own default for that
        /// argument; the interop signatures take ref object, which is why it is a field and not a
        /// literal.
        /// </summary>
        private object missingValue = System.Reflection.Missing.Value;
        /// <summary>
        /// Word's predefined bookmark for the end of the document, so content placed there lands
        /// after everything already written.
        /// </summary>
        private string bookmarkEOD = "\\endofdoc";

        // constructor method
        public ReportClass(ISoftstarterFamily selectedFamily, MotorClass motors, VelnerixMotorClass velnerixMotors, LoadClass loads, string supplyVoltage, string reportCulture, string typeDesignation, string orderCode, string typeOfLoadKey)
        {
            this.familyInfo = selectedFamily;

            this.motors = motors;
            this.velnerixMotors = velnerixMotors;
            this.loads = loads;
            // The selected motor, Velnerix motor and load are read from their collections here, so
            // the collections must already hold a selection when the report is built.
            this.selectedMotor = motors.SelectedMotor;
            this.selectedVelnerixMotor = velnerixMotors.SelectedVelnerixMotor;
            this.selectedLoad = loads.SelectedLoad;

            this.supplyVoltage = supplyVoltage;

            this.typeDesignation = typeDesignation;
            this.orderCode = orderCode;
            // Spaces are stripped from the key before the prefix is added, so a key such as "A B"
            // looks up the resource entry named prefix + "AB".
            string p = StaticClass.TypeOfLoadResourcePrefix + typeOfLoadKey.Replace(" ", "");
            // ResourceManager.GetString returns null when no entry matches, which leaves the
            // load-type name null.
            this.typeOfLoadName = BelveVik.ResourceFiles.MainForm.MainFormTexts.ResourceManager.GetString(p);
            // Word is started during construction, so every ReportClass opens its own Word
            // instance before any section is written.
            this.InitWord();
        }

        private void InitWord()
        {
            // Word is kept hidden while the document is created; ShowReport makes it visible.
            this.word = new Microsoft.Office.Interop.Word.Application();
            this.word.Visible = false;

            object filename = null;

            // NEMA mode selects its own template, and both template paths are resolved relative to
            // the application's startup folder.
            if (ProjectClass.NEMASelected)
            {
                filename = System.Windows.Forms.Application.StartupPath + "\\" + Settings.Default.ReportTemplateNEMAFullPath;
            }
            else
            {
                filename = System.Windows.Forms.Application.StartupPath + "\\" + Settings.Default.ReportTemplateFullPath;
            }

            // The template file is passed as the Template argument of Documents.Add, so Word
            // creates a new, unsaved document based on it and the template itself is not edited.
            this.doc = this.word.Documents.Add(ref filename, ref missingValue, ref missingValue, ref missingValue);           
            // Activating makes the new document the active one in this Word instance.
            this.doc.Activate();
        }

        /// <summary>
        /// Closes every document in this Word instance without saving and quits Word.
        /// </summary>
        public void CloseReport()
        {
            // The same wdDoNotSaveChanges value is given to both Close and Quit, so neither call
            // prompts to save and all edits are dropped.
            object SaveChanges = WdSaveOptions.wdDoNotSaveChanges;
            this.word.Documents.Close(ref SaveChanges, ref this.missingValue, ref this.missingValue);
            this.word.Quit(ref SaveChanges, ref this.missingValue, ref this.missingValue);
        }

        public void ShowReport()
        {
            // Word is shown before the sections are filled, so the user sees the bookmarks being
            // written.
            this.word.Visible = true;
            this.WriteHeaderData();
            this.WriteGeneralData();
            this.WriteMotorData();
            this.WriteLoadData();
            this.WriteCalculatedData();
            this.WriteSoftstarterData();
            // The torque curve must come before the current curve: its heading goes to the
            // Diagram_Start bookmark and its image to the end of the document, and the
            // current-curve heading and image are then appended after it.
            this.WriteTorqueCurve();
            this.WriteCurrentCurve();
            // Drops this object's references without quitting Word, unlike CloseReport, so the
            // filled document stays open in the visible instance.
            this.doc = null;
            this.word = null;
        }

        /// <summary>
        /// Writes the motor block in imperial units with the manufacturer fixed to "Velnerix".
        /// Everything except the pole count comes from the general selected motor rather than the
        /// Velnerix record.
        /// </summary>
        private void WriteVelnerixMotorData()
        {
            this.SetBookmarkValue("MotorLabel_MotorData", BelveVik.ResourceFiles.Report.ReportTexts.Label_MotorData);
            this.SetBookmarkValue("MotorLabel_Manufacturer", "Velnerix");
            this.SetBookmarkValue("MotorLabel_MotorType", BelveVik.ResourceFiles.Report.ReportTexts.Label_MotorType);
            this.SetBookmarkValue("MotorLabel_RatedCurrent", BelveVik.ResourceFiles.Report.ReportTexts.Label_RatedCurrent);
            this.SetBookmarkValue("MotorLabel_RelativeStartingCurrent", BelveVik.ResourceFiles.Report.ReportTexts.Label_RelativeStartingCurrent);
            this.SetBookmarkValue("MotorLabel_RatedSpeed", BelveVik.ResourceFiles.Report.ReportTexts.Label_RatedSpeed);
            this.SetBookmarkValue("MotorLabel_RatedPower", BelveVik.ResourceFiles.Report.ReportTexts.Label_RatedPower);
            this.SetBookmarkValue("MotorLabel_NumberOfPoles", BelveVik.ResourceFiles.Report.ReportTexts.Label_NumberOfPoles);
            this.SetBookmarkValue("MotorLabel_RatedTorque", BelveVik.ResourceFiles.Report.ReportTexts.Label_RatedTorque);
            this.SetBookmarkValue("MotorLabel_RelativeStartingTorque", BelveVik.ResourceFiles.Report.ReportTexts.Label_RelativeStartingTorque);
            this.SetBookmarkValue("MotorLabel_RelativeMaximumTorque", BelveVik.ResourceFiles.Report.ReportTexts.Label_RelativeMaximumTorque);
            this.SetBookmarkValue("MotorLabel_MomentOfInertia", BelveVik.ResourceFiles.Report.ReportTexts.Label_MomentOfInertia);
            this.SetBookmarkValue("Motor_Manufacturer", "Velnerix");
            this.SetBookmarkValue("Motor_MotorType", selectedMotor.TypeDesignation);
            this.SetBookmarkValue("Motor_RatedCurrent", selectedMotor.MotorData.RtdIn400.ToString("0.0"));
            this.SetBookmarkValue("Motor_RelativeStartingCurrent", selectedMotor.MotorData.RtdIst400.ToString("0.0"));
            this.SetBookmarkValue("Motor_RatedSpeed", MotorClass.GetMotorSpeed(selectedMotor.MotorData.RtdSpeed400));
            this.SetBookmarkValue("Motor_NumberOfPoles", selectedVelnerixMotor.VelnerixMotorData.Poles);
            // Power and inertia are passed unformatted as doubles, while torque is rounded to
            // whole lbft with the "0" format.
            dblVal = Convert.ToDouble(MetricConversion.ConvertKwToHp(selectedMotor.MotorData.RtdPower));
            this.SetBookmarkValue("Motor_RatedPower", dblVal);
            dblVal = Convert.ToDouble(MetricConversion.ConvertNmToLbft(selectedMotor.MotorData.RtdTn));
            this.SetBookmarkValue("Motor_RatedTorque", dblVal.ToString("0"));
            dblVal = selectedMotor.MotorData.RtdTst400;
            this.SetBookmarkValue("Motor_RelativeStartingTorque", dblVal.ToString("0.0"));
            dblVal = selectedMotor.MotorData.RtdTmax400;
            this.SetBookmarkValue("Motor_RelativeMaximumTorque", dblVal.ToString("0.0"));
            dblVal = Convert.ToDouble(MetricConversion.ConvertKgmToLbft(selectedMotor.MotorData.Jrot));
            this.SetBookmarkValue("Motor_MomentOfInertia", dblVal);
        }

        private string GetAppVersion()
        {
            // Get version from app properties
            return System.Windows.Forms.Application.ProductVersion;
        }

        private void WriteHeaderData()
        {
            this.SetBookmarkValue("ReportFrom", BelveVik.ResourceFiles.Report.ReportTexts.Label_ReportFrom);
            // DateTime.Now.ToString() uses the current culture's general date and time format.
            this.SetBookmarkValue("Version_Date", DateTime.Now.ToString());
            this.SetBookmarkValue("Version_Program", this.GetAppVersion());

            // Label text and motor database version are joined with a single space into one
            // bookmark value.
            this.SetBookmarkValue("Version_Database_Motor", BelveVik.ResourceFiles.Report.ReportTexts.Label_MotorDbVersion + " " + this.motors.MotorList.Version);

            // The resource text is used as a format string with the family name as argument {0},
            // and the family's version is appended after a space.
            string version = string.Format(BelveVik.ResourceFiles.AboutBoxForm.AboutBoxFormTexts.VersionSoftstarter, this.familyInfo.Name) + " " + this.familyInfo.GetVersion();
            this.SetBookmarkValue("Version_Database_SoftStarter", version);
        }

        private void WriteGeneralData()
        {
            this.SetBookmarkValue("GenLabel_GeneralData", BelveVik.ResourceFiles.Report.ReportTexts.Label_GeneralData);
            this.SetBookmarkValue("GenLabel_MainVoltage", BelveVik.ResourceFiles.Report.ReportTexts.Label_MainVoltage);
            this.SetBookmarkValue("GenLabel_Frequency", BelveVik.ResourceFiles.Report.ReportTexts.Label_Frequency);
            this.SetBookmarkValue("GenLabel_AmbientTemperature", BelveVik.ResourceFiles.Report.ReportTexts.Label_AmbientTemperature);
            this.SetBookmarkValue("GenLabel_MaxAltitude", BelveVik.ResourceFiles.Report.ReportTexts.Label_MaxAltitude);
            this.SetBookmarkValue("GenLabel_ServiceFactor", BelveVik.ResourceFiles.Report.ReportTexts.Label_ServiceFactor);

            // The ProjectClass values are passed as raw values without a format string.
            this.SetBookmarkValue("General_MainVoltage", ProjectClass.MainVoltage.Value);
            this.SetBookmarkValue("General_Frequency", ProjectClass.Frequency.Value);
            this.SetBookmarkValue("General_AmbientTemperature", ProjectClass.AmbientTemperature.Value);
            this.SetBookmarkValue("General_Altitude", ProjectClass.MaxAltitude.Value);
            // The service factor is written as the constant text "100" and does not depend on any
            // input.
            this.SetBookmarkValue("General_ServiceFactor", "100");
        }

        private void WriteMotorData()
        {
            // The same bookmark names are used by WriteVelnerixMotorData, so whichever of the two
            // runs fills the motor block.
            this.SetBookmarkValue("MotorLabel_MotorData", BelveVik.ResourceFiles.Report.ReportTexts.Label_MotorData);
            this.SetBookmarkValue("MotorLabel_Manufacturer", BelveVik.ResourceFiles.Report.ReportTexts.Label_Manufacturer);
            this.SetBookmarkValue("MotorLabel_MotorType", BelveVik.ResourceFiles.Report.ReportTexts.Label_MotorType);
            this.SetBookmarkValue("MotorLabel_RatedCurrent", BelveVik.ResourceFiles.Report.ReportTexts.Label_RatedCurrent);
            this.SetBookmarkValue("MotorLabel_RelativeStartingCurrent", BelveVik.ResourceFiles.Report.ReportTexts.Label_RelativeStartingCurrent);
            this.SetBookmarkValue("MotorLabel_RatedSpeed", BelveVik.ResourceFiles.Report.ReportTexts.Label_RatedSpeed);
            this.SetBookmarkValue("MotorLabel_RatedPower", BelveVik.ResourceFiles.Report.ReportTexts.Label_RatedPower);
            this.SetBookmarkValue("MotorLabel_NumberOfPoles", BelveVik.ResourceFiles.Report.ReportTexts.Label_NumberOfPoles);
            this.SetBookmarkValue("MotorLabel_RatedTorque", BelveVik.ResourceFiles.Report.ReportTexts.Label_RatedTorque);
            this.SetBookmarkValue("MotorLabel_RelativeStartingTorque", BelveVik.ResourceFiles.Report.ReportTexts.Label_RelativeStartingTorque);
            this.SetBookmarkValue("MotorLabel_RelativeMaximumTorque", BelveVik.ResourceFiles.Report.ReportTexts.Label_RelativeMaximumTorque);
            this.SetBookmarkValue("MotorLabel_MomentOfInertia", BelveVik.ResourceFiles.Report.ReportTexts.Label_MomentOfInertia);
            // For the default motor, manufacturer and type are written as empty strings.
            if (this.motors.IsDefaultMotorSelected)
            {
                this.SetBookmarkValue("Motor_Manufacturer", "");
                this.SetBookmarkValue("Motor_MotorType", "");
            }
            else
            {
                this.SetBookmarkValue("Motor_Manufacturer", selectedMotor.Manufacturer);
                this.SetBookmarkValue("Motor_MotorType", selectedMotor.TypeDesignation);
            }
            // A rated current is computed only for the default motor in metric mode. In NEMA mode,
            // or for a catalogue motor, the stored RtdIn400 is written with one decimal, e.g.
            // 12.34 becomes "12.3".
            if (this.motors.IsDefaultMotorSelected && !ProjectClass.NEMASelected)
            {
                double current = this.selectedMotor.CalculateRatedCurrent();
                this.SetBookmarkValue("Motor_RatedCurrent", current.ToString("0.0"));
            }
            else
            {
                this.SetBookmarkValue("Motor_RatedCurrent", selectedMotor.MotorData.RtdIn400.ToString("0.0"));
            }
            this.SetBookmarkValue("Motor_RelativeStartingCurrent", selectedMotor.MotorData.RtdIst400.ToString("0.0"));
            // Speed is formatted by MotorClass.GetMotorSpeed, and the pole count is written
            // without a format string.
            this.SetBookmarkValue("Motor_RatedSpeed", MotorClass.GetMotorSpeed(selectedMotor.MotorData.RtdSpeed400));
            this.SetBookmarkValue("Motor_NumberOfPoles", selectedMotor.MotorData.Poles);

            // NEMA mode converts kW to hp, Nm to lbft and the moment of inertia with the imperial
            // conversions; the relative torques are ratios and stay as they are. Metric mode writes
            // the stored values directly. For example, 100 Nm is about 73.8 lbft and is printed as
            // "74".
            if (ProjectClass.NEMASelected)
            {
                dblVal = Convert.ToDouble(MetricConversion.ConvertKwToHp(selectedMotor.MotorData.RtdPower));
                this.SetBookmarkValue("Motor_RatedPower", dblVal);
                dblVal = Convert.ToDouble(MetricConversion.ConvertNmToLbft(selectedMotor.MotorData.RtdTn));
                this.SetBookmarkValue("Motor_RatedTorque", dblVal.ToString("0"));
                dblVal = selectedMotor.MotorData.RtdTst400;
                this.SetBookmarkValue("Motor_RelativeStartingTorque", dblVal.ToString("0.0"));
                dblVal = selectedMotor.MotorData.RtdTmax400;
                this.SetBookmarkValue("Motor_RelativeMaximumTorque", dblVal.ToString("0.0"));
                dblVal = Convert.ToDouble(MetricConversion.ConvertKgmToLbft(selectedMotor.MotorData.Jrot));
                this.SetBookmarkValue("Motor_MomentOfInertia", dblVal);
            }
            else
            {
                this.SetBookmarkValue("Motor_RatedPower", selectedMotor.MotorData.RtdPower);
                this.SetBookmarkValue("Motor_RatedTorque", selectedMotor.MotorData.RtdTn.ToString("0"));
                this.SetBookmarkValue("Motor_RelativeStartingTorque", selectedMotor.MotorData.RtdTst400.ToString("0.0"));
                this.SetBookmarkValue("Motor_RelativeMaximumTorque", selectedMotor.MotorData.RtdTmax400.ToString("0.0"));
                this.SetBookmarkValue("Motor_MomentOfInertia", selectedMotor.MotorData.Jrot);
            }
        }

        private void WriteLoadData()
        {
            this.SetBookmarkValue("LoadLabel_LoadData", BelveVik.ResourceFiles.Report.ReportTexts.Label_LoadData);
            this.SetBookmarkValue("LoadLabel_LoadType", BelveVik.ResourceFiles.Report.ReportTexts.Label_LoadType);
            this.SetBookmarkValue("LoadLabel_MomentOfInertiaTransToShaft", BelveVik.ResourceFiles.Report.ReportTexts.Label_MomentOfInertiaTransformedToMotorShaft);
            this.SetBookmarkValue("LoadLabel_MomentOfInertiaLoadShaft", BelveVik.ResourceFiles.Report.ReportTexts.Label_MomentOfInertiaLoadShaft);
            this.SetBookmarkValue("LoadLabel_RatedSpeedLoadShaft", BelveVik.ResourceFiles.Report.ReportTexts.Label_RatedSpeed);
            this.SetBookmarkValue("LoadLabel_PowerInService", BelveVik.ResourceFiles.Report.ReportTexts.Label_PowerInService);

            // Null if the constructor's resource lookup found no entry for the load type.
            this.SetBookmarkValue("Load_LoadType", this.typeOfLoadName);
            // The inertia transformed to the motor shaft is written as stored in both modes; in
            // NEMA mode only the load-shaft inertia below is converted.
            this.SetBookmarkValue("Load_MomentOfInertiaTransformedToShaft", ProjectClass.MotorShaft.Value);
            if (ProjectClass.NEMASelected)
            {
                dblVal = Convert.ToDouble(MetricConversion.ConvertKgmToLbft(ProjectClass.LoadShaft.Value));
                this.SetBookmarkValue("Load_MomentOfInertia", dblVal);
            }
            else
            {
                this.SetBookmarkValue("Load_MomentOfInertia", ProjectClass.LoadShaft.Value);
            }
            // Load-shaft speed comes from the selected load, while the other values in this
            // section come from ProjectClass.
            this.SetBookmarkValue("Load_RatedSpeed", selectedLoad.LoadShaftSpeed);
            // This bookmark receives the PowerInService value as stored, without conversion in
            // either mode.
            this.SetBookmarkValue("Load_LoadTorqueAtRatedSpeedDuringStart", ProjectClass.PowerInService.Value);
        }

        private void WriteCalculatedData()
        {
            this.SetBookmarkValue("CalculatedLabel_CalculatedResult", BelveVik.ResourceFiles.Report.ReportTexts.Label_CalculatedResult);
            this.SetBookmarkValue("CalculatedLabel_RelativeStartingCurrent", BelveVik.ResourceFiles.Report.ReportTexts.Label_CalcRelativeStartingCurrent);
            this.SetBookmarkValue("CalculatedLabel_AbsoluteStartingCurrent", BelveVik.ResourceFiles.Report.ReportTexts.Label_CalcAbsoulteStartingCurrent);
            this.SetBookmarkValue("CalculatedLabel_StartingTime", BelveVik.ResourceFiles.Report.ReportTexts.Label_CalcStartingTime);
            this.SetBookmarkValue("CalculatedLabel_StartingTorque", BelveVik.ResourceFiles.Report.ReportTexts.Label_CalcStartingTorque);
            this.SetBookmarkValue("CalculatedLabel_RelativeStartingTorque", BelveVik.ResourceFiles.Report.ReportTexts.Label_CalcRelativeStartingTorque);

                // For families whose name starts with either of the two prefixes, both starting
                // currents are scaled by 1.2 before printing. For example, a relative value of 5.0
                // prints as "6.0" and an absolute value of 250 A prints as "300"; other families
                // print the values unchanged.
                if (familyInfo.Name.StartsWith("PSE") || familyInfo.Name.StartsWith("PSR"))
                {
                    double relStartingCurrent = 1.2 * ProjectClass.RelativeStartingCurrent.Value ;
                    double absStartingCurrent = 1.2 * ProjectClass.AbsoluteStartingCurrent.Value;


                    this.SetBookmarkValue("Calculated_RelativeStartingCurrent", relStartingCurrent.ToString("0.0"));
                    this.SetBookmarkValue("Calculated_AbsoluteStartingCurrent", absStartingCurrent.ToString("0"));

                }
                else
                {
                    this.SetBookmarkValue("Calculated_RelativeStartingCurrent", ProjectClass.RelativeStartingCurrent.Value.ToString("0.0"));
                    this.SetBookmarkValue("Calculated_AbsoluteStartingCurrent", ProjectClass.AbsoluteStartingCurrent.Value.ToString("0"));
                }
                // Starting time is printed with one decimal in both modes and for every family.
                this.SetBookmarkValue("Calculated_StartingTime", ProjectClass.StartingTime.Value.ToString("0.0"));
            // In NEMA mode only the absolute starting torque is converted from Nm to lbft and
            // rounded to a whole number; the relative torque is a ratio and keeps one decimal.
            if (ProjectClass.NEMASelected)
            {
                dblVal = Convert.ToDouble(MetricConversion.ConvertNmToLbft(ProjectClass.AbsoluteStartingTorque.Value));
                this.SetBookmarkValue("Calculated_StartingTorque", dblVal.ToString("0"));
                dblVal = ProjectClass.RelativeStartingTorque.Value;
                this.SetBookmarkValue("Calculated_RelativeStartingTorque", dblVal.ToString("0.0"));
            }
            else
            {
                this.SetBookmarkValue("Calculated_StartingTorque", ProjectClass.AbsoluteStartingTorque.Value.ToString("0"));
                this.SetBookmarkValue("Calculated_RelativeStartingTorque", ProjectClass.RelativeStartingTorque.Value.ToString("0.0"));
            }
        }

        private void WriteSoftstarterData()
        {
            this.SetBookmarkValue("OrderingData_SoftstarterOrderingData", BelveVik.ResourceFiles.Report.ReportTexts.Label_SoftstarterOrderingData);
            this.SetBookmarkValue("OrderingDataLabel_Type", BelveVik.ResourceFiles.Report.ReportTexts.Label_SS_Type);
            this.SetBookmarkValue("OrderingDataLabel_RatedCurrent", BelveVik.ResourceFiles.Report.ReportTexts.Label_SS_RatedCurrent);
            this.SetBookmarkValue("OrderingDataLabel_ConnectionType", BelveVik.ResourceFiles.Report.ReportTexts.Label_SS_ConnectionType);
            // Unlike the prefix tests elsewhere, this choice of relay label needs an exact match
            // of the whole family name.
            if (this.familyInfo.Name == "PSR")
            {
                this.SetBookmarkValue("OrderingDataLbl_ElectronicOverloadRelay", BelveVik.ResourceFiles.Report.ReportTexts.Label_SS_ElectronicOverloadRelay_PSR);
            }
            else
            {
                this.SetBookmarkValue("OrderingDataLbl_ElectronicOverloadRelay", BelveVik.ResourceFiles.Report.ReportTexts.Label_SS_ElectronicOverloadRelay);
            }
            this.SetBookmarkValue("OrderingDataLabel_SupplyVoltage", BelveVik.ResourceFiles.Report.ReportTexts.Label_SS_SupplyVoltage);
            this.SetBookmarkValue("OrderingDataLabel_OverloadClass", BelveVik.ResourceFiles.Report.ReportTexts.Label_SS_OverloadClass);
            this.SetBookmarkValue("SoftstarterOrderCodeLabel", BelveVik.ResourceFiles.Report.ReportTexts.Label_SoftstarterOrderCode);

            string olClassExists;
            // The relay is reported as absent when the family has an empty overload class or its
            // name starts with the prefix tested here. An OLClass of "N/A" is not empty, so on its
            // own it still yields the Yes text.
            if ((familyInfo.OutputProperties.OLClass == string.Empty) || (familyInfo.Name.StartsWith("PS S")))
            {
                olClassExists = BelveVik.ResourceFiles.Report.ReportTexts.Value_ElectronicOverloadRelayNo;
            }
            else
            {
                olClassExists = BelveVik.ResourceFiles.Report.ReportTexts.Value_ElectronicOverloadRelayYes;
            }
            // The fallback runs only when the order code is exactly empty. If the history is empty
            // too, the field stays empty.
            if (this.orderCode == string.Empty)
            {
                // no order code was created
                List<string> history = this.familyInfo.GetHistoryData();
                if (history.Count > 0)
                {
                    string ordercode = "";
                    // Only the newest history entry is used. It is split on single spaces, so
                    // consecutive spaces produce empty tokens that are kept when the parts are
                    // rejoined.
                    string lastElement = Convert.ToString(history[history.Count - 1]);
                    string[] array = lastElement.Split(' ');
                    // replace the alias with it's corresponding resource entry
                    string newvalue = BelveVik.ResourceFiles.Softstarter.SoftStarterTexts.ResourceManager.GetString(array[array.Length - 1]);
                    array[array.Length - 1] = newvalue;
                    foreach (string s in array)
                    {
                        ordercode = ordercode + s + " ";
                    }
                    // Rejoining adds a trailing space after every token, which TrimEnd removes.
                    // For example, tokens "X", "Y" and "k" with "k" resolving to "Z" become "X Y
                    // Z".
                    this.orderCode = ordercode.TrimEnd(' ');
                }
            }
            string olClass = this.familyInfo.OutputProperties.OLClass;

            // The exact text "N/A" is swapped for its localized resource string; any other
            // overload class is written as given.
            if (olClass == "N/A")
            {
                olClass = BelveVik.ResourceFiles.Softstarter.SoftStarterTexts.OLClassNotApplicable;
            }           

            // The type designation and supply voltage are written exactly as passed to the
            // constructor.
            this.SetBookmarkValue("OrderingData_Type", this.typeDesignation);
            this.SetBookmarkValue("OrderingData_RatedCurrent", this.familyInfo.OutputProperties.RatedCurrent.ToString("0.0"));
            this.SetBookmarkValue("OrderingData_ConnectionType", this.familyInfo.GetConnectionType());

            this.SetBookmarkValue("OrderingData_ElectronicOverloadRelay", olClassExists);

            this.SetBookmarkValue("OrderingData_SupplyVoltage", supplyVoltage);
            this.SetBookmarkValue("OrderingData_OLClass", olClass);
            this.SetBookmarkValue("SoftstarterOrderCode", this.orderCode);
        }

        private void WriteTorqueCurve()
        {
            // The section heading goes to the template's Diagram_Start bookmark, while the diagram
            // image is appended at the end of the document.
            SetBookmarkParagraph("Diagram_Start", BelveVik.ResourceFiles.Report.ReportTexts.Label_TorqueCurve);
            // The panel is never shown; its 620 by 400 size is the drawing area the curve classes
            // are built on and the size of the bitmap painted later.
            Panel myPanel = new Panel();
            myPanel.Width = 620;
            myPanel.Height = 400;
            // Motor and load curves share the same panel, so both are laid out on the same area
            // and axes size.
            MotorCurveClass myoutputMotorCurveClass = new MotorCurveClass(myPanel);
            LoadCurveClass myoutputLoadCurveClass = new LoadCurveClass(myPanel);
            // The DOL torque points feed the starter curve calculation, so they have to be
            // computed first.
            Points dolPoints = this.selectedMotor.FindDOLTorqueCurvePoints();
            List<Points> motorCurrentPoints = this.selectedMotor.GetMotorCurrentCurvePoints();
            Points starterPoints = this.selectedMotor.FindTorqueCurvePoints(dolPoints);
            // CalcTorqueCurves returns the torque area that DefineLoadCurve needs, so the motor
            // curves must be calculated before the load curve is defined.
            GraphPoint torqueArea = myoutputMotorCurveClass.CalcTorqueCurves(dolPoints,
                                                                  starterPoints,
                                                                  this.selectedMotor.GetMinTorqueDOLAbsValue(),
                                                                  this.selectedMotor.GetMaxTorqueDOLAbsValue());
            myoutputMotorCurveClass.DefineTorqueCurveDOL(true);
            myoutputMotorCurveClass.DefineTorqueCurve();
            myoutputMotorCurveClass.DefineTorqueCurveAttributes(this.selectedMotor);
            myoutputMotorCurveClass.DefineLegend();


            // The load curve shape is picked by the selected load's curve index and is combined
            // with the PowerInService value and the torque area.
            Points loadPoints = loads.GetLoadTypeCurvePoints(selectedLoad.LoadData.LoadCurveIndex);
            myoutputLoadCurveClass.DefineLoadCurve(loadPoints, ProjectClass.PowerInService.Value, torqueArea, true);

            myoutputMotorCurveClass.DefineLabels();
            myoutputLoadCurveClass.DefineLegend();

            // The bitmap is allocated at the panel's size before either curve class paints onto
            // it.
            Bitmap bitMap = new Bitmap(myPanel.Width, myPanel.Height);
            // The load curve is painted onto the bitmap returned by the motor pass, with the flag
            // set the other way, so both curves end up in one image.
            bitMap = myoutputMotorCurveClass.PaintImage(bitMap, true);
            bitMap = myoutputLoadCurveClass.PaintImage(bitMap, false);
            // The bitmap is disposed right after this call, so the bookmark writer must be
            // finished with the image by the time it returns.
            SetBookmarkValue(this.bookmarkEOD, bitMap);
            bitMap.Dispose();
            myPanel.Dispose();
        }

        private void WriteCurrentCurve()
        {
            // Unlike the torque curve, the heading for this section is placed at the end of the
            // document, directly after the torque image appended before it.
            SetBookmarkParagraph(this.bookmarkEOD, BelveVik.ResourceFiles.Report.ReportTexts.Label_CurrentCurve);
            Panel myPanel = new Panel();
            myPanel.Width = 620;
            myPanel.Height = 400;
            // Only one curve class is needed here; the panel again just gives a 620 by 400 drawing
            // size.
            CurrentCurveClass myOutputCurrentCurveClass = new CurrentCurveClass(myPanel);
            Points dummyPoints = this.selectedMotor.FindDOLTorqueCurvePoints();
            List<Points> motorCurrentPoints = this.selectedMotor.GetMotorCurrentCurvePoints();
            // The same family-prefix test as in WriteCalculatedData selects the first
            // curve-and-legend pair; every other family gets the second pair. Both receive the
            // motor's relative starting current and the calculated relative starting current.
            if ((familyInfo.Name.StartsWith("PSE") || familyInfo.Name.StartsWith("PSR")))
            {
                myOutputCurrentCurveClass.DefinePSRMotorCurrentCurve(motorCurrentPoints, this.selectedMotor.MotorData.RtdIst400, ProjectClass.RelativeStartingCurrent.Value);
                myOutputCurrentCurveClass.DefinePSRReportLegend();
            }
            else
            {
                myOutputCurrentCurveClass.DefinePSSMotorCurrentCurve(motorCurrentPoints, this.selectedMotor.MotorData.RtdIst400, ProjectClass.RelativeStartingCurrent.Value);
                myOutputCurrentCurveClass.DefinePSSReportLegend();
            }
          
            myOutputCurrentCurveClass.DefineLabels();
            // The bitmap is created at the panel's size and painted in a single pass with the flag
            // set to true.
            Bitmap bitMap = new Bitmap(myPanel.Width, myPanel.Height);
            bitMap = myOutputCurrentCurveClass.PaintImage(bitMap, true);
            // As in the torque curve, the image is appended at the end of the document and the
            // bitmap and panel are disposed once the call returns.
            SetBookmarkValue(this.bookmarkEOD, bitMap);
            bitMap.Dispose();
            myPanel.Dispose();
        }
    }
}
