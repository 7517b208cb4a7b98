/*
 * Drives a three-tab wizard that sizes a soft starter for a motor and its load. The input tab
 * gathers supply, motor and load data. The calculation tab draws torque and current curves and
 * trades starting current against starting time. The result tab searches the soft starter families
 * and builds an order code and a report. Values go from text boxes into static ProjectClass
 * properties, and handlers then call UpdateAfterMotorChange, UpdateForm or CalcShowCurves, which
 * read those properties together with motors.SelectedMotor and loads.SelectedLoad. Many handlers
 * act only while their own box has focus, so text written by code does not start another round of
 * recalculation.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.IO;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

using CustomControls;

using BelveVik.Properties;
using BelveVik.Graphics;
using BelveVik.Report;
using BelveVik.Load;
using BelveVik.Data;
using BelveVik.ResourceFiles.MainForm;
using BelveVik.ResourceFiles.ChangeLanguageForm;
using BelveVik.ResourceFiles.Softstarter;

#endregion Using Directives

namespace BelveVik
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public class MainForm : Form
    {
        #region Private Class Variables

        /// <summary>
        /// Catalogue searched for Imperial lookups; FindMotor is called on it together with motors
        /// and velnerixMotors whenever the motor is looked up by poles and power.
        /// </summary>
        private NEMAMotorClass nemaMotors;
        /// <summary>
        /// Third catalogue searched alongside the others; below 11 kW (14.7 hp) its
        /// SelectedVelnerixMotor supplies the motor inertia Jrot in TypeOfLoadValueChanged.
        /// </summary>
        private VelnerixMotorClass velnerixMotors;
        /// <summary>
        /// Main motor catalogue; its SelectedMotor is the motor that the calculations on all three
        /// tabs read and write, and a lookup can replace that object.
        /// </summary>
        private MotorClass motors;
        private LoadClass loads;
        /// <summary>
        /// Draws the motor torque curve on the input tab; this and the other four curve objects are
        /// recreated, bound to their panels, by InitProject and ChangeUnitsToImperial.
        /// </summary>
        private MotorCurveClass motorCurve;
        private LoadCurveClass loadCurve;
        /// <summary>
        /// torqueCurve and torqueLoadCurve share torquePanel; TorquePanelPaint draws the motor
        /// curve first and the load curve over it.
        /// </summary>
        private MotorCurveClass torqueCurve;
        private LoadCurveClass torqueLoadCurve;
        private CurrentCurveClass currentCurve;
        /// <summary>
        /// Separator state for ValidateText, shared by every box using that key handler (onTextBox
        /// and startsPerHourTextBox): 1 once a '.' or ',' has been typed, back to 0 when the text
        /// holds no separator.
        /// </summary>
        private int countOfDecimal;
        private SoftStarterClass softStartersData;
        /// <summary>
        /// Set only by LoadProject; while it is empty, Save falls back to Save As.
        /// </summary>
        private string workingProjectFileName = string.Empty;
        /// <summary>
        /// Decimal separator of the culture current at construction, used to build default numbers
        /// such as 14.7 and 0.1 as text that parses in that culture.
        /// </summary>
        private string strDecimal = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        /// <summary>
        /// Project last read by LoadProject; it is passed to MotorDataForm and, while a saved
        /// project is open, supplies the motor names for the report.
        /// </summary>
        private ProjectType editProjectType;
        #endregion

        #region Private Variables

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Reused by every soft starter search; FillInputProperties overwrites its fields before
        /// each Find.
        /// </summary>
        private SoftstarterInputPropertiesType inputProperties = new SoftstarterInputPropertiesType();
        /// <summary>
        /// True once the motor editor has been opened through the edit button, cleared by
        /// cancelling it or by reset; while true ValidateMaxPowerRated skips its power limits.
        /// </summary>
        private bool editMotor = false;

        private TabControl mainTabControl;
        private TabPage inputTabPage;
        private TabPage calcTabPage;
        private TabPage resultTabPage;
        private GroupBox generalDataGroupBox;
        private ComboBox mainVoltageComboBox;
        private ComboBox frequencyComboBox;
        private Label mainVoltageLabel;
        private Label frequencyLabel;
        private TextBox maxAltitudeTextBox;
        private TextBox maxAmbientTemperatureTextBox;
        private Label maxAmbientTemperatureLabel;
        private Label maxAltitudeLabel;
        private GroupBox motorDataGroupBox;
        private GroupBox loadDataGroupBox;
        private Label ratedPowerLabel;
        private Label noOfPolesLabel;
        private Label typeDesignationLabel;
        private Label manufacturerLabel;
        private Button resetToDefaultButton;
        private Button editMotorButton;
        private Button selectMotorButton;
        private TextBox typeDesignationTextBox;
        private TextBox manufacturerTextBox;
        private TextBox ratedPowerTextBox;
        private ComboBox noOfPolesComboBox;
        private TextBox loadTorqueAtRatedSpeedTextBox;
        private ComboBox typeOfLoadComboBox;
        private Label loadTorqueAtRatedSpeedLabel;
        private Label typeOfLoadLabel;
        private GroupBox momentOfInertiaGroupBox;
        private TextBox motorShaftTextBox;
        private Label motorShaftLabel;
        private TextBox loadShaftTextBox;
        private Label loadShaftLabel;
        private Button editLoadButton;
        private Button helpButton;
        private Button previousButton;
        private Button nextButton;
        private Label minimumStartingTimeLabel;
        private Label currentLabel;
        private GroupBox resultInputGroupBox;
        private TextBox onTextBox;
        private Label offLabel;
        private TextBox offTextBox;
        private Label onLabel;
        private TextBox startsPerHourTextBox;
        private CheckBox intermittencecFactorCheckBox;
        private Button applyButton;
        private CheckBox optimizedSoftStarterCheckBox;
        private CheckBox byPassContactorCheckBox;
        private CheckBox startsPerHourCheckBox;
        private GroupBox suitableSoftstartersgroupBox;
        private ListView softStartersListView;
        private ColumnHeader nameColumnHeader;
        private ColumnHeader typeColumnHeader;
        private ColumnHeader iRtdColumnHeader;
        private ColumnHeader maxVoltColumnHeader;
        /// <summary>
        /// Column 4 of the list; the constructor sets its width to 0, so the number of starts is
        /// kept in each row but not shown.
        /// </summary>
        private ColumnHeader startsPerHourColumnHeader;
        private ColumnHeader olClassColumnHeader;
        private GroupBox selectAttributesGroupBox;
        private ComboBox supplyVoltageComboBox;
        private Label supplyVoltageLabel;
        private ComboBox faultContactComboBox;
        private Label faultContactLabel;
        private GroupBox selectedSoftstarterGroupBox;
        private Label softStarterTypeDesignationLabel;
        private Label softStarterOrderCodeLabel;
        private TextBox softStarterOrderCodeTextBox;
        private TextBox softStarterTypeDesignationTextBox;
        private GroupBox reportGroupBox;
        private Button createReportButton;
        private ComboBox languageComboBox;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newProjectToolStripMenuItem;
        private ToolStripMenuItem openProjectToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem changeLanguageToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripMenuItem aboutBelveVikToolStripMenuItem;
        private ToolStripMenuItem konverteraMotordataToolStripMenuItem;
        private Panel motorCurvePanel;
        private Panel loadCurvePanel;
        private Panel torquePanel;
        private Panel currentPanel;
        private ToolTip altitudeToolTip;
        private GroupBox torqueCurveGroupBox;
        private GroupBox groupBox1;
        /// <summary>
        /// Red warning on the calculation tab, toggled by CheckIfMotorWillStart and also shown when
        /// a relative current of zero or less is typed.
        /// </summary>
        private Label motorWillNotStartLabel;
        private HelpProvider HelpProvider;
        private ToolStripMenuItem changeMetricsToolStripMenuItem;
        private ToolStripMenuItem siToolStripMenuItem;
        private ToolStripMenuItem imperialToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private Label lblLoadTorqueCurve;
        private Label lblMotorTorqueCurve;
        private GroupBox groupBox2;
        private TextBox absoluteTorqueTextBox;
        private Label absoluteTorqueLabel;
        private TextBox absoluteCurrentTextBox;
        private Label absoluteCurrentLabel;
        private TextBox relativeCurrentTextBox;
        private Label relativeCurrentLabel;
        private TextBox relativeTorqueTextBox;
        private Label relativeTorqueLabel;
        private Label startingTimeLabel;
        private TextBox startingTimeTextBox;
        #endregion
        /// <summary>
        /// args holds the command-line arguments; a single argument is taken as a project file path
        /// and loaded after the defaults have been set.
        /// </summary>
        public MainForm(string[] args)
        {
            this.Icon = Resources.BelveVikIcon;

            InitializeComponent();
            // The CSV conversion entry in the Help menu is hidden.
            this.konverteraMotordataToolStripMenuItem.Visible = false;
            // Hides the starts-per-hour column by giving it zero width.
            this.softStartersListView.Columns[4].Width = 0;

            // The catalogues must exist before InitProject or ChangeUnitsToImperial, since both
            // call FindMotor on them.
            LoadDataFiles();
            // A saved Imperial preference starts the form in Imperial units; ChangeUnitsToImperial
            // creates the curve objects and sets defaults itself, so InitProject is not run in
            // that case.
            if (Settings.Default.ApplicationNEMAMetrics == true)
            {
                ProjectClass.NEMASelected = Settings.Default.ApplicationNEMAMetrics;
                ChangeUnitsToImperial();
                this.siToolStripMenuItem.Enabled = true;
                this.imperialToolStripMenuItem.Enabled = false;
            }

            else
            {
                InitProject();
            }
            

            // Only exactly one argument counts; none or several start with the default project.
            if (args != null && args.Length == 1)
            {
                LoadProject(args[0]);
            }

        }

        /// <summary>
        /// Creates the three motor catalogues, the load data and the soft starter data; what each
        /// reads is up to its constructor. Called once from the constructor.
        /// </summary>
        private void LoadDataFiles()
        {
            motors = new MotorClass();
            loads = new LoadClass();
            softStartersData = new SoftStarterClass();
            nemaMotors = new NEMAMotorClass();
            velnerixMotors = new VelnerixMotorClass();
        }

        /// <summary>
        /// Central refresh after a motor input changes. It stops at once when
        /// ProjectClass.ValidateInputData fails; otherwise it clears OpenSavedProject, looks the
        /// motor up by poles and rated power (kW) while no named motor is displayed, enables the
        /// motor-list and load-edit buttons when a motor was found, redraws the motor curve,
        /// recomputes the load inertia and, when a load type is selected, reapplies it.
        /// </summary>
        private void UpdateAfterMotorChange()
        {
            if (!ProjectClass.ValidateInputData())
            {
                return;
            }

            // After any edit the report no longer takes motor names from the loaded project, since
            // CreateReportButtonClick checks this flag.
            ProjectClass.OpenSavedProject = false;

            // A visible manufacturer label means a named catalogue motor or an edited motor is
            // shown; skipping the lookup keeps that object instead of replacing it with the
            // generic motor for these poles and power.
            if ((this.manufacturerLabel.Visible == false))
            {
                // All three catalogues are searched so each keeps a selection matching the same
                // poles and power.
                motors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);
                nemaMotors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);
                velnerixMotors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);
            }
           
            if (motors.SelectedMotor != null)
            {
                this.selectMotorButton.Enabled = true;
                this.editLoadButton.Enabled = true;

                UpdateForm();
            }
            else
            {
                this.selectMotorButton.Enabled = false;
                this.editLoadButton.Enabled = false;
            }

            // Motor speed or Jrot may have changed, so the motor-shaft inertia is recomputed from
            // the stored load-shaft value.
            LoadShaftValueChanged();

            if (this.typeOfLoadComboBox.SelectedItem != null)
            {
                TypeOfLoadValueChanged();
            }
        }

        /// <summary>
        /// Redraws the input-tab motor curve from motors.SelectedMotor: the DOL torque points, then
        /// the current curve points (not kept here), then the soft-start torque derived from the
        /// DOL points. The load curve is redrawn only for a selected load with a curve index of 0
        /// or more. Callers check that SelectedMotor is not null first.
        /// </summary>
        private void UpdateForm()
        {
            Points motorDOLTorqueCurvePoints = motors.SelectedMotor.FindDOLTorqueCurvePoints();
            motors.SelectedMotor.GetMotorCurrentCurvePoints();
            
            Points motorSoftstartTorquePoints = motors.SelectedMotor.FindTorqueCurvePoints(motorDOLTorqueCurvePoints);

            if ((loads.SelectedLoad != null) && (loads.SelectedLoad.LoadData.LoadCurveIndex >= 0))
            {
                loads.ShowLoadCurve(loadCurve, (int)ProjectClass.PowerInService);
            }

            motorCurve.CalcTorqueCurves(motorDOLTorqueCurvePoints, motorSoftstartTorquePoints, motors.SelectedMotor.GetMinTorqueDOLAbsValue(), motors.SelectedMotor.GetMaxTorqueDOLAbsValue());
            motorCurve.DefineTorqueCurveDOL(false);
            motorCurve.DefineTorqueCurveAttributes(this.motors.SelectedMotor);
        }

        /// <summary>
        /// Resets the project to SI defaults: 1000 m, 40 °C, 400 V, 50 Hz, 4 poles, 11 kW, load
        /// torque 100, zero inertia, the default relative starting current and no result-tab
        /// options. Each text assignment fires that box's TextChanged handler, which copies the
        /// value into ProjectClass; the motor lookup and UpdateAfterMotorChange then run, and
        /// binding the load-type list selects its first entry.
        /// </summary>
        private void InitProject()
        {
            loads = new LoadClass();
            // The curve objects are bound to their panels here; the paint handlers dereference
            // them, so they must exist before any panel is painted.
            loadCurve = new LoadCurveClass(loadCurvePanel);
            torqueCurve = new MotorCurveClass(torquePanel);
            torqueLoadCurve = new LoadCurveClass(torquePanel);
            currentCurve = new CurrentCurveClass(currentPanel);
            motorCurve = new MotorCurveClass(motorCurvePanel);

            this.siToolStripMenuItem.Enabled = false;
            this.imperialToolStripMenuItem.Enabled = true;

            this.mainTabControl.SelectedTab = this.inputTabPage;

            this.previousButton.Enabled = false;

            // Labels and the voltage and frequency lists are switched to SI before the default
            // texts are set, because a drop-down list can only show a text that is one of its
            // items.
            this.ChangeLabelsToSI();
            this.maxAltitudeTextBox.Text = "1000";
            this.maxAmbientTemperatureTextBox.Text = "40";
            this.mainVoltageComboBox.Text = "400";
            this.frequencyComboBox.Text = "50";

            this.manufacturerTextBox.Text = "";
            this.manufacturerTextBox.Visible = false;
            this.manufacturerLabel.Visible = false;
            this.typeDesignationTextBox.Text = "";
            this.typeDesignationTextBox.Visible = false;
            this.typeDesignationLabel.Visible = false;
            
            // The load values come before the poles, whose handler looks the motor up only when
            // every project value is set; a restarted window starts from the values the user left.
            this.loadTorqueAtRatedSpeedTextBox.Text = "100";

            this.loadShaftTextBox.Text = "0";
            this.motorShaftTextBox.Text = "0";

            this.noOfPolesComboBox.Text = "4";
            this.noOfPolesComboBox.Enabled = true;

            // Setting the text runs ratedPowerTextBox_TextChanged, which stores 11 kW and triggers
            // UpdateAfterMotorChange.
            this.ratedPowerTextBox.Text = "11";
            this.ratedPowerTextBox.ReadOnly = false;
            // The default relative current goes into ProjectClass first; writing the box then
            // stores the same value again through its TextChanged handler.
            ProjectClass.RelativeStartingCurrent = StaticClass.DefaultRelativeStartingCurrent;
            this.relativeCurrentTextBox.Text = ProjectClass.RelativeStartingCurrent.ToString();
            // The Validating handler has no body; the Leave handler is called directly to apply
            // its empty-text and minimum checks, store the power and write it to the selected
            // motor, as if the user had left the box.
            ratedPowerTextBox_Validating(ratedPowerTextBox, new System.ComponentModel.CancelEventArgs());
            ratedPowerTextBox_Leave(ratedPowerTextBox, new EventArgs());
            this.resetToDefaultButton.Visible = false;
            
            // A bound ComboBox does not allow its Items to be changed, so DataSource is cleared
            // before Items.Clear; the member names match the Key and Value of the DictionaryEntry
            // items the load list holds.
            this.typeOfLoadComboBox.DataSource = null;
            this.typeOfLoadComboBox.Items.Clear();
            this.typeOfLoadComboBox.DisplayMember = "Value";
            this.typeOfLoadComboBox.ValueMember = "Key";
            
            // The soft starter data is loaded again each time a project is initialised.
            this.softStartersData.Load();

            this.startsPerHourCheckBox.Checked = false;
            this.intermittencecFactorCheckBox.Checked = false;
            this.onTextBox.Text = "50";
            this.byPassContactorCheckBox.Checked = false;

            FillReportLanguageComboBox();

            // Marks the motor as the catalogue default; SelectMotorButtonClick, LoadMotorDataForm
            // and LoadProject clear this when a named or edited motor takes over.
            motors.IsDefaultMotorSelected = true;
            motors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);
            nemaMotors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);
            velnerixMotors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);

            // Written back from ProjectClass so the box shows the poles the lookup used.
            this.noOfPolesComboBox.Text = ProjectClass.NumberOfPoles.ToString();

            UpdateAfterMotorChange();

            // The list is bound only after the motor lookup, because applying a load type reads
            // motors.SelectedMotor for shaft speed and inertia.
            typeOfLoadComboBox.DataSource = loads.TypeOfLoadDataSource;

            if (typeOfLoadComboBox.Items.Count > 0)
            {
                typeOfLoadComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the load type entries through LoadClass and binds the list to them again.
        /// </summary>
        private void FillTypeOfLoadComboBox()
        {
            loads.RefreshTypeOfLoadDataSource();
            typeOfLoadComboBox.DataSource = loads.TypeOfLoadDataSource;
        }

        /// <summary>
        /// Shows the starting time reached at the motor's full rated relative starting current
        /// RtdIst400, which StartingTimeChanged also treats as the lower bound. At 9.95 s or more
        /// the time is printed without decimals, since "0.0" would already round it to 10.0; e.g.
        /// 9.96 shows as "10 s." and 9.94 as "9.9 s.". The curves are redrawn with the project
        /// settings as a side effect.
        /// </summary>
        private void ShowMinStartingTime()
        {
            double minStartingTime = CalcUsingRelativeStartingCurrent(motors.SelectedMotor.MotorData.RtdIst400, true);
            if (minStartingTime >= 9.95)
            {
                this.minimumStartingTimeLabel.Text = MainFormTexts.CalcTab_MinimumStartingTime + "  " + minStartingTime.ToString("0") + " s.";
            }
            else
            {
                this.minimumStartingTimeLabel.Text = MainFormTexts.CalcTab_MinimumStartingTime + "  " + minStartingTime.ToString("0.0") + " s.";
            }

        }

        /// <summary>
        /// Returns the starting time for a trial relative starting current without keeping that
        /// current as the project value: it writes the trial value to
        /// ProjectClass.RelativeStartingCurrent, recomputes the torque and current curves and the
        /// starting time against the selected load (or a zero load), then restores the previous
        /// value. NewAbsoluteStartingCurrent keeps the trial's absolute current; with showInitCurve
        /// the visible curves are redrawn using the restored value.
        /// </summary>
        private double CalcUsingRelativeStartingCurrent(double ratedStartingCurrent, bool showInitCurve)
        {
            // Absolute current = relative current × rated current, with the rated current rounded
            // to one decimal and the product rounded to one decimal through text; e.g. 6 × 21.34 A
            // → 6 × 21.3 = 127.8 A. The ×100 and ÷100 cancel out.
            motors.SelectedMotor.NewAbsoluteStartingCurrent = Convert.ToDouble(((ratedStartingCurrent * 100.0 * Convert.ToDouble(motors.SelectedMotor.MotorData.RtdIn400.ToString("0.0"))) / 100.0).ToString("0.0"));
            double tmpRelativeStartingCurrent = (double)ProjectClass.RelativeStartingCurrent;
            // The trial value replaces the project value only until the restore below, so callers
            // see ProjectClass.RelativeStartingCurrent unchanged afterwards.
            ProjectClass.RelativeStartingCurrent = ratedStartingCurrent;

            Points motorDOLTorqueCurvePoints = motors.SelectedMotor.FindDOLTorqueCurvePoints();
            motors.SelectedMotor.GetMotorCurrentCurvePoints();
            motors.SelectedMotor.FindTorqueCurvePoints(motorDOLTorqueCurvePoints);

            if (loads.SelectedLoad == null)
            {
                // Without a selected load the starting time is computed against a zero load curve.
                motors.SelectedMotor.CalcStartingTime(SelectedLoadClass.GetZeroLoadAbsValues());
            }
            else
            {
                loads.GetLoadTypeCurvePoints(loads.SelectedLoad.LoadData.LoadCurveIndex);
                // The load's absolute torque values are scaled from the motor's DOL torque values
                // before the time is computed.
                loads.SelectedLoad.SetLoadAbsValues(motors.SelectedMotor.TorqueDOLAbsValues);
                motors.SelectedMotor.CalcStartingTime(loads.SelectedLoad.LoadAbsValues);
            }

            ProjectClass.RelativeStartingCurrent = tmpRelativeStartingCurrent;

            // Read after the restore; CalcStartingTime stored the time on the motor, so the
            // restore does not change it.
            double startingTime = motors.SelectedMotor.StartingTime;

            if (showInitCurve == true)
            {
                CalcShowCurves();
            }

            return startingTime;
        }

        /// <summary>
        /// Recomputes and redraws the calculation tab: DOL and soft-start torque curves on
        /// torquePanel, the current curves on currentPanel, then the load curve with its
        /// intersection point, and the starting time against the load. With no selected load the
        /// time is computed against a zero load and the method returns before
        /// ProjectClass.StartingTime and the starting-time box are updated.
        /// </summary>
        private void CalcShowCurves()
        {
            Points motorDOLTorqueCurvePoints = motors.SelectedMotor.FindDOLTorqueCurvePoints();
            List<Points> motorSoftStartPoints = motors.SelectedMotor.GetMotorCurrentCurvePoints();
            Points motorSoftstartTorquePoints = motors.SelectedMotor.FindTorqueCurvePoints(motorDOLTorqueCurvePoints);
            // The intersection point returned by the motor torque curve is handed to the load
            // curve, so both curves on the shared panel meet at the same point.
            GraphPoint torqueIntersectionPoint = torqueCurve.CalcTorqueCurves(motorDOLTorqueCurvePoints, motorSoftstartTorquePoints, motors.SelectedMotor.GetMinTorqueDOLAbsValue(), motors.SelectedMotor.GetMaxTorqueDOLAbsValue());

            torqueCurve.DefineTorqueCurveDOL(true);
            torqueCurve.DefineTorqueCurve();
            torqueCurve.DefineTorqueCurveAttributes(motors.SelectedMotor);

            // The current curves take the motor's rated relative starting current and the
            // project's chosen relative current, so both limits are drawn together.
            currentCurve.DefineAllMotorCurrentCurves(motorSoftStartPoints, motors.SelectedMotor.MotorData.RtdIst400, (double)ProjectClass.RelativeStartingCurrent);
            
            torqueCurve.DefineLabels();
            torqueCurve.DefineLegend();

            currentCurve.DefineLabels();
            currentCurve.DefineAllLegends();

            if (loads.SelectedLoad == null)
            {
                motors.SelectedMotor.CalcStartingTime(SelectedLoadClass.GetZeroLoadAbsValues());
                return;
            }
            else
            {
                Points loadPoints = loads.GetLoadTypeCurvePoints(loads.SelectedLoad.LoadData.LoadCurveIndex);

                torqueLoadCurve.DefineLoadCurve(loadPoints, (int)ProjectClass.PowerInService, torqueIntersectionPoint, true);
                torqueLoadCurve.DefineLegend();

                loads.SelectedLoad.SetLoadAbsValues(motors.SelectedMotor.TorqueDOLAbsValues);
                motors.SelectedMotor.CalcStartingTime(loads.SelectedLoad.LoadAbsValues);
            }

            // The computed time becomes the project value read by MotorWillStart and by the soft
            // starter search.
            ProjectClass.StartingTime = motors.SelectedMotor.StartingTime;

            // While the user is typing a starting time the box is not overwritten;
            // StartingTimeChanged works in that direction instead. Times of 10 s or more are shown
            // without decimals, e.g. 12.4 gives "12" and 8.26 gives "8.3".
            if (this.startingTimeTextBox.Focused == false)
            {
                if (motors.SelectedMotor.StartingTime >= 10.0)
                {
                    this.startingTimeTextBox.Text = motors.SelectedMotor.StartingTime.ToString("0");
                }
                else
                {
                    this.startingTimeTextBox.Text = motors.SelectedMotor.StartingTime.ToString("0.0");
                }
            }
        }

        /// <summary>
        /// True only when a motor and a load are selected, the motor torque is strictly above the
        /// load torque at each curve point from the first up to the second-to-last of
        /// StaticClass.NumberOfPoints (the last point is not compared), and the starting time, when
        /// set, does not exceed StaticClass.MaxStartingTime. An equal torque at any compared point
        /// counts as not starting.
        /// </summary>
        private bool MotorWillStart()
        {
            if ((motors.SelectedMotor == null) || (loads.SelectedLoad == null))
            {
                return false;
            }

            for (int i = 0; i < StaticClass.NumberOfPoints - 1; i++)
            {
                if (motors.SelectedMotor.TorqueAbsValues[i] <= loads.SelectedLoad.LoadAbsValues[i])
                {
                    return false;
                }
            }
            // A null starting time passes this test.
            if ((ProjectClass.StartingTime != null) && (ProjectClass.StartingTime > StaticClass.MaxStartingTime))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the four soft starter CSV converters one after another, each given the same chosen
        /// file path; a cancelled dialog converts nothing.
        /// </summary>
        void KonverteraMotordataToolStripMenuItemClick(object sender, EventArgs e)
        {
            OpenFileDialog selectDirectoryOpenFileDialog = new OpenFileDialog();
            selectDirectoryOpenFileDialog.Title = "Select directory where to find the CSV files";
            selectDirectoryOpenFileDialog.Filter = "BelveVik data file|*.csv";

            DialogResult dr = selectDirectoryOpenFileDialog.ShowDialog();

            if (dr == DialogResult.OK)
            {
                ConvertSoftstarterPSTBCsvClass converterPSTB = new ConvertSoftstarterPSTBCsvClass();
                converterPSTB.ConvertData(selectDirectoryOpenFileDialog.FileName);

                ConvertSoftstarterPSECsvClass converterPSE = new ConvertSoftstarterPSECsvClass();
                converterPSE.ConvertData(selectDirectoryOpenFileDialog.FileName);

                ConvertSoftstarterPSRCsvClass converterPSR = new ConvertSoftstarterPSRCsvClass();
                converterPSR.ConvertData(selectDirectoryOpenFileDialog.FileName);

                ConvertSoftstarterPSTXCsvClass converterPSTX = new ConvertSoftstarterPSTXCsvClass();
                converterPSTX.ConvertData(selectDirectoryOpenFileDialog.FileName);
            }

        }

        /// <summary>
        /// Index 0 is the no-load entry: its torque and inertia boxes become read-only, and
        /// ChangeTabValidation refuses to leave the input tab with it. The load is reapplied only
        /// once ProjectClass reports all values defined, so selection events fired while the form
        /// is being filled do nothing more.
        /// </summary>
        void TypeOfLoadComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if ((typeOfLoadComboBox.Items.Count > 0) && (typeOfLoadComboBox.SelectedIndex == 0))
            {
                loadTorqueAtRatedSpeedTextBox.ReadOnly = true;
                loadShaftTextBox.ReadOnly = true;
            }
            else
            {
                loadTorqueAtRatedSpeedTextBox.ReadOnly = false;
                loadShaftTextBox.ReadOnly = false;
            }

            if (ProjectClass.IsAllValuesDefined)
            {
                TypeOfLoadValueChanged();
            }
        }

        /// <summary>
        /// Applies the selected load type. A key that LoadClass cannot find resets the load values
        /// and removes the curve. Otherwise the load takes the motor's rated speed as its shaft
        /// speed, and its load-shaft inertia is shown as the load's transformation factor times
        /// motor Jrot; e.g. factor 2 and Jrot 0.05 kgm² give 0.100. Writing that box runs
        /// LoadShaftTextBoxTextChanged, which stores the value and recomputes the motor-shaft
        /// inertia.
        /// </summary>
        void TypeOfLoadValueChanged()
        {
            if (typeOfLoadComboBox.SelectedItem == null)
            {
                return;
            }

            // The items are DictionaryEntry pairs; the key identifies the load type and the value
            // is its display name.
            string typeOfLoadKey = ((DictionaryEntry)typeOfLoadComboBox.SelectedItem).Key.ToString();

            if (loads.FindLoad(typeOfLoadKey) == null)
            {
                SetNoLoad();
                loadCurve.RemoveLoadCurve();
            }
            else
            {
                // The load is selected by list position, while the lookup above used the key.
                loads.SetSelectedLoad(typeOfLoadComboBox.SelectedIndex);

                loads.SelectedLoad.LoadShaftSpeed = MotorClass.GetMotorSpeed(motors.SelectedMotor.MotorData.RtdSpeed400);

                if (ProjectClass.NEMASelected)
                {
                    double ratedPowerHp = Convert.ToDouble(MetricConversion.ConvertKwToHp((double)ProjectClass.RatedPower));

                    // Below 14.7 hp (about 11 kW) the motor inertia comes from VelnerixMotorData,
                    // converted from lb-ft² to kgm². SelectedVelnerixMotor must then be set.
                    if (ratedPowerHp < 14.7)
                    {
                        motors.SelectedMotor.MotorData.Jrot = Convert.ToDouble(MetricConversion.ConvertLbftToKgm(velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.Jrot));
                    }

                    // The inertia is computed in kgm², rounded to three decimals and only then
                    // converted to lb-ft² for display.
                    double loadShaftInertia = loads.SelectedLoad.LoadData.MomentOfInertiaTransformedToMotorShaft * (motors.SelectedMotor.MotorData.Jrot);
                    string loadShaftText = loadShaftInertia.ToString("0.000");
                    loadShaftText = MetricConversion.ConvertKgmToLbft(Convert.ToDouble(loadShaftText));
                    loadShaftTextBox.Text = loadShaftText;
                }
                else
                {
                    // The SI branch uses the same 11 kW limit for taking Jrot from the
                    // velnerixMotors catalogue.
                    if ((double)ProjectClass.RatedPower < 11)
                    {
                        motors.SelectedMotor.MotorData.Jrot = Convert.ToDouble(MetricConversion.ConvertLbftToKgm(velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.Jrot));
                    }
                    
                    this.loadShaftTextBox.Text = (loads.SelectedLoad.LoadData.MomentOfInertiaTransformedToMotorShaft * (motors.SelectedMotor.MotorData.Jrot)).ToString("0.000");
                }

                loads.ShowLoadCurve(loadCurve, (int)ProjectClass.PowerInService);
            }
        }

        /// <summary>
        /// Resets the load-dependent values: starting time 0, load torque 100 and zero inertia on
        /// both shafts. Each text assignment runs its TextChanged handler and so updates
        /// ProjectClass as well.
        /// </summary>
        void SetNoLoad()
        {
            ProjectClass.StartingTime = 0.0;
            this.startingTimeTextBox.Text = "0";
            this.loadTorqueAtRatedSpeedTextBox.Text = "100";
            this.loadShaftTextBox.Text = "0";
            this.motorShaftTextBox.Text = "0";
        }

        void LoadShaftTextBoxTextChanged(object sender, EventArgs e)
        {
            string tmpValue = loadShaftTextBox.Text;

            // Text that is no number (such as an emptied box) is not converted and gives no value.
            if (ProjectClass.NEMASelected && ProjectClass.ToNullableDouble(tmpValue) != null)
            {
                // Imperial entries are shown in lb-ft² and stored in kgm².
                tmpValue = MetricConversion.ConvertLbftToKgm(Convert.ToDouble(tmpValue));
                ProjectClass.LoadShaft = ProjectClass.ToNullableDouble(tmpValue);
            }
            else
            {
                ProjectClass.LoadShaft = ProjectClass.ToNullableDouble(tmpValue);
            }

            LoadShaftValueChanged();
        }

        /// <summary>
        /// Needs a selected motor and load and a numeric load-shaft inertia, otherwise does
        /// nothing. The motor-shaft value is the load-shaft inertia scaled by the square of the
        /// speed ratio: a load at 750 rpm, a motor at 1500 rpm and 0.4 kgm² give 0.5² × 0.4 =
        /// 0.100.
        /// </summary>
        void LoadShaftValueChanged()
        {
            if ((loads == null) || (motors == null) || (loads.SelectedLoad == null) || (motors.SelectedMotor == null) || (ProjectClass.LoadShaft == null))
            {
                return;
            }
            // The total inertia adds the stored load-shaft value to motor Jrot, not the
            // speed-scaled value computed below.
            loads.SelectedLoad.CalcMomentOfInertia = motors.SelectedMotor.MotorData.Jrot + (double)ProjectClass.LoadShaft;

            double motorShaftValue = 0.0;
            double loadShaftValue = (double)ProjectClass.LoadShaft;
            double loadShaftSpeed = loads.SelectedLoad.LoadShaftSpeed;
            double motorSpeed = MotorClass.GetMotorSpeed(motors.SelectedMotor.MotorData.RtdSpeed400);

            motorShaftValue = (StaticClass.MathPower(loadShaftSpeed / motorSpeed, 2) * loadShaftValue);

            if (ProjectClass.NEMASelected)
            {
                // Shown in lb-ft² in Imperial mode; writing the box runs
                // MotorShaftTextBoxTextChanged, which converts it back to kgm² for
                // ProjectClass.MotorShaft.
                motorShaftValue = Convert.ToDouble(MetricConversion.ConvertKgmToLbft(motorShaftValue));
                motorShaftTextBox.Text = motorShaftValue.ToString("0.000");
            }
            else
            {
                motorShaftTextBox.Text = motorShaftValue.ToString("0.000");
            }

        }

        /// <summary>
        /// Clearing EditGridUpdated lets the Imperial current table apply again. Poles are written
        /// to the motor after UpdateAfterMotorChange because the lookup there can replace the motor
        /// object.
        /// </summary>
        void NoOfPolesComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ProjectClass.EditGridUpdated = false;
            ProjectClass.NumberOfPoles = ProjectClass.ToNullableInt(noOfPolesComboBox.Text);
            UpdateAfterMotorChange();
            motors.SelectedMotor.MotorData.Poles = (int)ProjectClass.NumberOfPoles;
        }

        /// <summary>
        /// Opens the motor list with the three catalogues and the current names. On OK, a 14- or
        /// 16-pole motor, or a selection flagged NoMotorData, goes back to the generic editable
        /// motor with the chosen power shown; any other choice shows the named motor with poles
        /// locked, power read-only and the reset button visible. Cancel changes nothing, and a null
        /// rated power stops before the dialog opens.
        /// </summary>
        void SelectMotorButtonClick(object sender, EventArgs e)
        {
            double ratedPowerHp = 0;

            if (ProjectClass.RatedPower == null)
            {
                MessageBox.Show("Enter only Numerics in Rated Power ");
                return;
            }
            MotorListForm motorListForm = new MotorListForm(motors, manufacturerTextBox.Text, typeDesignationTextBox.Text,nemaMotors,velnerixMotors);
            DialogResult result = motorListForm.ShowDialog();
            motorListForm.Dispose();

            if (result == DialogResult.OK)
            {
                // For 14 and 16 poles the names stay hidden, so UpdateAfterMotorChange looks the
                // motor up again by poles and power.
                if (ProjectClass.NumberOfPoles == 14 || ProjectClass.NumberOfPoles == 16)
                {
                    this.manufacturerLabel.Visible = false;
                    this.manufacturerTextBox.Visible = false;
                    this.typeDesignationLabel.Visible = false;
                    this.typeDesignationTextBox.Visible = false;

                    this.noOfPolesComboBox.Enabled = true;
                    this.noOfPolesComboBox.Text = ProjectClass.NumberOfPoles.ToString();
                    this.ratedPowerTextBox.ReadOnly = false;
                    if (ProjectClass.NEMASelected)
                    {
                        ratedPowerHp = Convert.ToDouble(MetricConversion.ConvertKwToHp(motors.SelectedMotor.MotorData.RtdPower));
                        this.ratedPowerTextBox.Text = ratedPowerHp.ToString();
                    }
                    else
                    {
                        this.ratedPowerTextBox.Text = motors.SelectedMotor.MotorData.RtdPower.ToString();
                    }
                    this.resetToDefaultButton.Visible = false;
                    UpdateAfterMotorChange();
                }
                else
                {

                    if (ProjectClass.NoMotorData)
                    {
                        this.manufacturerLabel.Visible = false;
                        this.manufacturerTextBox.Visible = false;
                        this.typeDesignationLabel.Visible = false;
                        this.typeDesignationTextBox.Visible = false;

                        this.noOfPolesComboBox.Enabled = true;
                        this.noOfPolesComboBox.Text = ProjectClass.NumberOfPoles.ToString();
                        this.ratedPowerTextBox.ReadOnly = false;
                        if (ProjectClass.NEMASelected)
                        {
                            ratedPowerHp = Convert.ToDouble(MetricConversion.ConvertKwToHp(motors.SelectedMotor.MotorData.RtdPower));
                            this.ratedPowerTextBox.Text = ratedPowerHp.ToString();
                        }
                        else
                        {
                            this.ratedPowerTextBox.Text = motors.SelectedMotor.MotorData.RtdPower.ToString();
                        }
                        this.resetToDefaultButton.Visible = false;
                        // The flag is cleared once handled, so the next selection is judged
                        // afresh.
                        ProjectClass.NoMotorData = false;
                        UpdateAfterMotorChange();
                    }
                    else
                    {
                        // Showing the manufacturer label before UpdateAfterMotorChange keeps that
                        // method from replacing the chosen motor with a catalogue lookup.
                        this.manufacturerLabel.Visible = true;
                        this.manufacturerTextBox.Visible = true;
                        this.manufacturerTextBox.Text = motors.SelectedMotor.Manufacturer;
                        this.typeDesignationLabel.Visible = true;
                        this.typeDesignationTextBox.Visible = true;
                        this.typeDesignationTextBox.Text = motors.SelectedMotor.TypeDesignation;

                        this.noOfPolesComboBox.Enabled = false;
                        this.noOfPolesComboBox.Text = motors.SelectedMotor.MotorData.Poles.ToString();
                        this.ratedPowerTextBox.ReadOnly = true;
                        if (ProjectClass.NEMASelected)
                        {
                            ratedPowerHp = Convert.ToDouble(MetricConversion.ConvertKwToHp(motors.SelectedMotor.MotorData.RtdPower));
                            this.ratedPowerTextBox.Text = ratedPowerHp.ToString();
                            // The text change above stores a power converted back from the hp
                            // text; this sets the motor's kW power exactly.
                            ProjectClass.RatedPower = motors.SelectedMotor.MotorData.RtdPower;
                        }
                        else
                        {
                            this.ratedPowerTextBox.Text = motors.SelectedMotor.MotorData.RtdPower.ToString();
                        }

                        this.resetToDefaultButton.Visible = true;

                        // Recalculates rated torque and current for the current supply settings
                        // before the motor update runs.
                        VoltageOrFrequencyChanged();
                        UpdateAfterMotorChange();

                        motors.IsDefaultMotorSelected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns from a named or edited motor to the catalogue default for the current poles and
        /// power. Hiding the names lets UpdateAfterMotorChange look the motor up again. The rated
        /// current is written afterwards to whichever motor the lookup selected: in Imperial mode
        /// the table current for the supply voltage, found beforehand from the previous motor's
        /// power; otherwise a recalculation from the original catalogue current RtdIn400Org.
        /// </summary>
        void ResetToDefaultButtonClick(object sender, EventArgs e)
        {
            double imperialRatedCurrent = 0;
            editMotor = false;
            if (ProjectClass.NEMASelected)
            {
                // Imperial power is read from the hp text and stored in kW for the lookup.
                double ratedPowerHp = Convert.ToDouble(ratedPowerTextBox.Text);
                ProjectClass.RatedPower = Convert.ToDouble(MetricConversion.ConvertHpToKw(ratedPowerHp));
                string mainVoltage = ProjectClass.MainVoltage.ToString();
                imperialRatedCurrent = ImperialCurrents.GetClosestMotorCurrent(mainVoltage, motors.SelectedMotor.MotorData.RtdPower);
               

            }
            this.manufacturerLabel.Visible = false;
            this.manufacturerTextBox.Visible = false;
            this.manufacturerTextBox.Text = "";
            this.typeDesignationLabel.Visible = false;
            this.typeDesignationTextBox.Visible = false;
            this.typeDesignationTextBox.Text = "";

            this.noOfPolesComboBox.Enabled = true;

            this.ratedPowerTextBox.ReadOnly = false;

            this.resetToDefaultButton.Visible = false;
            UpdateAfterMotorChange();

            if (ProjectClass.NEMASelected)
            {

                motors.SelectedMotor.MotorData.RtdIn400 = imperialRatedCurrent;
            }
            else
            {
                motors.SelectedMotor.MotorData.RtdIn400 = MotorClass.RecalcMotorRatedCurrent(motors.SelectedMotor.MotorData.RtdIn400Org);
            }

            motors.IsDefaultMotorSelected = true;
        }

        private void LoadTorqueAtRatedSpeedTextBoxTextChanged(object sender, EventArgs e)
        {
            string tmpLoadTorque = loadTorqueAtRatedSpeedTextBox.Text;
            ProjectClass.PowerInService = ProjectClass.ToNullableInt(tmpLoadTorque);

            LoadTorqueAtRatedSpeedChanged();
        }

        /// <summary>
        /// Clamps the load torque value to 0–100 and redraws the load curve. Writing the clamped
        /// text re-enters the TextChanged handler, which stores the clamped value in ProjectClass
        /// before this call draws; e.g. 120 becomes 100 and the curve is drawn for 100. Without a
        /// selected load, or with text that is no integer, nothing happens.
        /// </summary>
        private void LoadTorqueAtRatedSpeedChanged()
        {
            if ((loads.SelectedLoad == null) || (ProjectClass.PowerInService == null))
            {
                return;
            }

            if (ProjectClass.PowerInService > 100)
            {
                loadTorqueAtRatedSpeedTextBox.Text = 100.ToString();
            }
            else if (ProjectClass.PowerInService <= 0)
            {
                loadTorqueAtRatedSpeedTextBox.Text = 0.ToString();
            }

            loads.ShowLoadCurve(loadCurve, (int)ProjectClass.PowerInService);
        }

        /// <summary>
        /// Paints from what the curve object last computed; the curve itself is recalculated
        /// elsewhere.
        /// </summary>
        void MotorCurvePanelPaint(object sender, PaintEventArgs e)
        {
            motorCurve.Paint(e.Graphics, true);
        }

        void LoadCurvePanelPaint(object sender, PaintEventArgs e)
        {
            loadCurve.Paint(e.Graphics, true);
        }

        /// <summary>
        /// Clearing EditGridUpdated lets the Imperial rated-current table apply again for the new
        /// voltage.
        /// </summary>
        void MainVoltageComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ProjectClass.EditGridUpdated = false;
            ProjectClass.MainVoltage = ProjectClass.ToNullableInt(mainVoltageComboBox.Text);
            VoltageOrFrequencyChanged();
        }

        /// <summary>
        /// Reads both supply values from their boxes and, when a motor exists and both values are
        /// numeric, refreshes it: 14- and 16-pole motors go through a full UpdateAfterMotorChange,
        /// others get rated torque recalculated from their power and speed and rated current
        /// recalculated from the original value RtdIn400Org, followed by a curve redraw.
        /// </summary>
        private void VoltageOrFrequencyChanged()
        {
            ProjectClass.Frequency = ProjectClass.ToNullableInt(frequencyComboBox.Text);

            ProjectClass.MainVoltage = ProjectClass.ToNullableInt(mainVoltageComboBox.Text);

            if ((motors != null) && (motors.SelectedMotor != null) && (ProjectClass.MainVoltage != null) && (ProjectClass.Frequency != null))
            {
                if ((ProjectClass.NumberOfPoles == 14) || (ProjectClass.NumberOfPoles == 16))
                {
                    UpdateAfterMotorChange();
                }
                else
                {
                    motors.SelectedMotor.MotorData.RtdTn = MotorClass.RecalcMotorRatedTorque(motors.SelectedMotor.MotorData.RtdTn, motors.SelectedMotor.MotorData.RtdPower, MotorClass.GetMotorSpeed(motors.SelectedMotor.MotorData.RtdSpeed400)); 
                    motors.SelectedMotor.MotorData.RtdIn400 = MotorClass.RecalcMotorRatedCurrent(motors.SelectedMotor.MotorData.RtdIn400Org);
                }
                UpdateForm();
            }
        }

        void FrequencyComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ProjectClass.Frequency = ProjectClass.ToNullableInt(frequencyComboBox.Text);

            VoltageOrFrequencyChanged();

            // The flag is set only after the refresh has run.
            ProjectClass.FrequencyChanged = true;
        }

        /// <summary>
        /// The editor needs a numeric rated power; editMotor is set so that ValidateMaxPowerRated
        /// accepts the edited motor's power.
        /// </summary>
        void EditMotorButtonClick(object sender, EventArgs e)
        {
            if (ProjectClass.RatedPower == null)
            {
                MessageBox.Show("Enter only Numerics in Rated Power ");
                return;
            }
            editMotor = true;
            LoadMotorDataForm();
        }

        /// <summary>
        /// Opens the motor editor on motors.SelectedMotor once relative current, voltage and
        /// frequency are set. In Imperial mode, up to 1800 hp and unless a loaded project set
        /// EditGridUpdated, the rated current is first replaced by the table value for the supply
        /// voltage and the result-tab options are reset. On OK the edited motor is shown with its
        /// names, poles unlocked and power editable; on Cancel editMotor is cleared and nothing
        /// else changes.
        /// </summary>
        private void LoadMotorDataForm()
        {
            if (motors != null)
            {
                if ((ProjectClass.RelativeStartingCurrent != null) && (ProjectClass.MainVoltage != null) && (ProjectClass.Frequency != null))
                {
                    double ratedPowerHp = Convert.ToDouble(MetricConversion.ConvertKwToHp(motors.SelectedMotor.MotorData.RtdPower));
                    if ((ProjectClass.NEMASelected == true) && (ratedPowerHp <= 1800) && (ProjectClass.EditGridUpdated == false))
                    {
                        string tmpVoltage = ProjectClass.MainVoltage.ToString();
                        double tmpCurrent = ImperialCurrents.GetClosestMotorCurrent(tmpVoltage, motors.SelectedMotor.MotorData.RtdPower);
                        motors.SelectedMotor.MotorData.RtdIn400 = tmpCurrent;
                        this.startsPerHourCheckBox.Checked = false;
                        this.intermittencecFactorCheckBox.Checked = false;
                        this.onTextBox.Text = "50";
                        this.byPassContactorCheckBox.Checked = false;
                         
                    }
                    MotorDataForm motorDataForm = new MotorDataForm(motors,editProjectType);

                    DialogResult result = motorDataForm.ShowDialog();

                    if (result == DialogResult.Cancel)
                    {
                        editMotor = false;
                        return;
                    }
                    else
                    {
                        // The manufacturer label must be visible before UpdateAfterMotorChange
                        // below, so the edited motor is kept rather than looked up again.
                        this.manufacturerLabel.Visible = true;
                        this.manufacturerTextBox.Visible = true;
                        this.manufacturerTextBox.Text = motors.SelectedMotor.Manufacturer;
                        this.typeDesignationLabel.Visible = true;
                        this.typeDesignationTextBox.Visible = true;
                        this.typeDesignationTextBox.Text = motors.SelectedMotor.TypeDesignation;

                        this.noOfPolesComboBox.Enabled = true;
                        this.noOfPolesComboBox.Text = motors.SelectedMotor.MotorData.Poles.ToString();
                        this.ratedPowerTextBox.ReadOnly = false;
                        if (ProjectClass.NEMASelected)
                        {
                            this.ratedPowerTextBox.Text = MetricConversion.ConvertKwToHp(motors.SelectedMotor.MotorData.RtdPower);
                        }
                        else
                        {
                            this.ratedPowerTextBox.Text = motors.SelectedMotor.MotorData.RtdPower.ToString();
                        }
                        // Called explicitly so ProjectClass.RatedPower follows the edited motor
                        // even when the text did not change, since an unchanged text raises no
                        // TextChanged.
                        ratedPowerTextBox_TextChanged(ratedPowerTextBox,new EventArgs());
                        this.resetToDefaultButton.Visible = true;
                        UpdateAfterMotorChange();
                        motors.IsDefaultMotorSelected = false;
                    }
                }
            }
        }

        void MaxAmbientTemperatureTextBoxTextChanged(object sender, EventArgs e)
        {
            // Text that is no integer stores null, which MaxAmbientTemperatureTextBoxLeave then
            // replaces with the default.
            ProjectClass.AmbientTemperature = ProjectClass.ToNullableInt(maxAmbientTemperatureTextBox.Text);
        }

        void MaxAltitudeTextBoxTextChanged(object sender, EventArgs e)
        {
            ProjectClass.MaxAltitude = ProjectClass.ToNullableInt(maxAltitudeTextBox.Text);
        }

        /// <summary>
        /// Stores the motor-shaft inertia in kgm²; the box is read-only and its text is written by
        /// code, from LoadShaftValueChanged and the reset methods.
        /// </summary>
        void MotorShaftTextBoxTextChanged(object sender, EventArgs e)
        {
            string tmpValue = motorShaftTextBox.Text;

            if (ProjectClass.NEMASelected)
            {
                tmpValue = MetricConversion.ConvertLbftToKgm(Convert.ToDouble(tmpValue));
                ProjectClass.MotorShaft = ProjectClass.ToNullableDouble(tmpValue);
            }
            else
            {
                ProjectClass.MotorShaft = ProjectClass.ToNullableDouble(tmpValue);
            }
        }

        void StartingTimeTextBoxTextChanged(object sender, EventArgs e)
        {
            string startingTimeText = startingTimeTextBox.Text;
            
            ProjectClass.StartingTime = ProjectClass.ToNullableDouble(startingTimeText);

            StartingTimeChanged();
        }

        /// <summary>
        /// Works backwards from a typed starting time, only while its box has focus. A time above
        /// StaticClass.MaxStartingTime is replaced by the maximum after a warning. Otherwise the
        /// time at the full rated relative current RtdIst400 is computed; a shorter requested time
        /// cannot be met, so only the values for that current are shown. For a longer time the
        /// relative current is lowered in 0.01 steps until the computed time reaches the request.
        /// </summary>
        private void StartingTimeChanged()
        {
            if ((startingTimeTextBox.Focused == false) || (ProjectClass.StartingTime == null) || (ProjectClass.RelativeStartingCurrent == null))
            {
                return;
            }

            if ((double)ProjectClass.StartingTime > StaticClass.MaxStartingTime)
            {
                MessageBox.Show(MainFormTexts.CalcTab_MaxStartingTimeWarning);
                startingTimeTextBox.Text = StaticClass.MaxStartingTime.ToString();
            }
            else
            {
                double tmpRelativeStartingCurrent = motors.SelectedMotor.MotorData.RtdIst400;
                double startingTime = CalcUsingRelativeStartingCurrent(tmpRelativeStartingCurrent, false);

                if ((double)ProjectClass.StartingTime < startingTime)
                {
                    absoluteCurrentTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingCurrent.ToString("0.0");
                    if (ProjectClass.NEMASelected)
                    {
                        absoluteTorqueTextBox.Text = MetricConversion.ConvertNmToLbft(Math.Round(motors.SelectedMotor.NewAbsoluteStartingTorque));
                    }
                    else
                    {
                        absoluteTorqueTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingTorque.ToString("0.0");
                    }
                    relativeTorqueTextBox.Text = (motors.SelectedMotor.NewAbsoluteStartingTorque / motors.SelectedMotor.MotorData.RtdTn).ToString("0.0");
                }
                else
                {
                    // Example: RtdIst400 7.0 and a request of 12 s try 6.99, 6.98, … until a trial
                    // gives 12 s or more; if none does before the current reaches 0 the relative
                    // current box keeps its value. Each step runs a full curve and starting-time
                    // calculation.
                    while (tmpRelativeStartingCurrent > 0)
                    {
                        tmpRelativeStartingCurrent = tmpRelativeStartingCurrent - 0.01;
                        startingTime = CalcUsingRelativeStartingCurrent(tmpRelativeStartingCurrent, false);

                        if (startingTime >= (double)ProjectClass.StartingTime)
                        {
                            // Writing the box runs RelativeCurrentTextBoxTextChanged, which stores
                            // the value; PrepareCalculationTabPage does not follow because that
                            // box is not focused.
                            relativeCurrentTextBox.Text = tmpRelativeStartingCurrent.ToString("0.0");
                            break;
                        }
                    }
                }
                // NewAbsoluteStartingCurrent holds the current of the last trial, as set by
                // CalcUsingRelativeStartingCurrent.
                absoluteCurrentTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingCurrent.ToString("0.0");
                if (ProjectClass.NEMASelected)
                {
                    absoluteTorqueTextBox.Text = MetricConversion.ConvertNmToLbft(Math.Round(motors.SelectedMotor.NewAbsoluteStartingTorque));
                }
                else
                {
                    absoluteTorqueTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingTorque.ToString("0.0");
                }
                relativeTorqueTextBox.Text = (motors.SelectedMotor.NewAbsoluteStartingTorque / motors.SelectedMotor.MotorData.RtdTn).ToString("0.0");
                CheckIfMotorWillStart();
            }
        }

        /// <summary>
        /// The motor curve is drawn first so the load curve lies on top of it.
        /// </summary>
        void TorquePanelPaint(object sender, PaintEventArgs e)
        {
            torqueCurve.Paint(e.Graphics, true);
            torqueLoadCurve.Paint(e.Graphics, false);
        }

        /// <summary>
        /// Sets the navigation buttons for the new tab and prepares it; entering the result tab
        /// also reruns the calculation tab's preparation so the search uses current values.
        /// MainTabControlSelecting has already approved the change.
        /// </summary>
        void MainTabControlSelectedIndexChanged(object sender, EventArgs e)
        {
            if (mainTabControl.SelectedTab == inputTabPage)
            {
                previousButton.Enabled = false;
                nextButton.Enabled = true;
            }
            else if (mainTabControl.SelectedTab == calcTabPage)
            {
                previousButton.Enabled = true;
                nextButton.Enabled = true;

                PrepareCalculationTabPage();
            }
            else if (mainTabControl.SelectedTab == resultTabPage)
            {
                previousButton.Enabled = true;
                nextButton.Enabled = false;

                PrepareCalculationTabPage();
                PrepareResultTabPage();
            }
            else
            {
                throw new NotImplementedException("Tab page " + mainTabControl.SelectedTab.Name + " not supported!");
            }
        }

        /// <summary>
        /// Sets the absolute starting current from the project's relative current and the rated
        /// current (e.g. 4 × 21.3 A = 85.2 A), redraws all curves, fills the current and torque
        /// boxes (torque in lb-ft when Imperial, relative torque as a ratio to the rated torque
        /// RtdTn) and updates the will-not-start warning.
        /// </summary>
        private void PrepareCalculationTabPage()
        {
            if (ProjectClass.NEMASelected)
            {
                // In Imperial mode, motors up to 1800 hp take their rated current from the
                // ImperialCurrents table for the supply voltage, unless a loaded project set
                // EditGridUpdated. The result-tab options are reset along with it.
                double ratedPowerHp = Convert.ToDouble(MetricConversion.ConvertKwToHp(motors.SelectedMotor.MotorData.RtdPower));
                if ((ratedPowerHp <= 1800) && (false == ProjectClass.EditGridUpdated) && (ProjectClass.NEMASelected == true))
                {
                    string tmpVoltage = ProjectClass.MainVoltage.ToString();
                    double tmpCurrent = ImperialCurrents.GetClosestMotorCurrent(tmpVoltage, motors.SelectedMotor.MotorData.RtdPower);
                    motors.SelectedMotor.MotorData.RtdIn400 = tmpCurrent;
                    this.startsPerHourCheckBox.Checked = false;
                    this.intermittencecFactorCheckBox.Checked = false;
                    this.onTextBox.Text = "50";
                    this.byPassContactorCheckBox.Checked = false;
                }
            }
            // The ×100 and ÷100 cancel out, so this is relative current times rated current.
            motors.SelectedMotor.NewAbsoluteStartingCurrent = (double)ProjectClass.RelativeStartingCurrent * 100.0 * motors.SelectedMotor.MotorData.RtdIn400 / 100.0;

            CalcShowCurves();

            absoluteCurrentTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingCurrent.ToString("0.0");
            if (ProjectClass.NEMASelected)
            {
                absoluteTorqueTextBox.Text = MetricConversion.ConvertNmToLbft(Math.Round(motors.SelectedMotor.NewAbsoluteStartingTorque));
            }
            else
            {
                absoluteTorqueTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingTorque.ToString("0.0");
            }
            relativeTorqueTextBox.Text = (motors.SelectedMotor.NewAbsoluteStartingTorque / motors.SelectedMotor.MotorData.RtdTn).ToString("0.0");
            CheckIfMotorWillStart();

            // A box the user is typing in is not overwritten.
            if (relativeCurrentTextBox.Focused == false)
            {
                relativeCurrentTextBox.Text = ((double)ProjectClass.RelativeStartingCurrent).ToString("0.0");
            }

            // Set focus on relative current text box to make the textbox validation "Leave" event occur and make the message work.
            relativeCurrentTextBox.Focus();

            // Written after focus moved to the relative-current box, so StartingTimeChanged
            // ignores this text.
            startingTimeTextBox.Text = motors.SelectedMotor.StartingTime.ToString("0.0");
        }


        /// <summary>
        /// Decides whether a tab may be entered. The input tab always may; the calculation tab
        /// needs a load other than the first (no-load) entry, a motor, valid ProjectClass input and
        /// a rated power within ValidateMaxPowerRated's limit. The result tab needs the same
        /// checks. The load and motor cases show their own warnings here.
        /// </summary>
        bool ChangeTabValidation(TabPage newTab)
        {
            if (newTab == inputTabPage)
            {
                return true;
            }
            else if (newTab == calcTabPage)
            {
                if ((loads.SelectedLoad == null) || (typeOfLoadComboBox.SelectedIndex < 1))
                {
                    MessageBox.Show(MainFormTexts.InputTab_LoadNotSetWarning);
                    return false;
                }

                if (motors.SelectedMotor == null)
                {
                    MessageBox.Show(MainFormTexts.InputTab_MotorNotSetWarning);
                    return false;
                }
                if (ProjectClass.ValidateInputData() == false)
                {
                    return false;
                }

                return ValidateMaxPowerRated();
            }
            else if (newTab == resultTabPage)
            {
                // The result tab is checked through the calculation tab's rules, so it is
                // reachable only when the calculation tab is.
                if (!ChangeTabValidation(calcTabPage))
                {
                    return false;
                }
                return true;
            }
            else
            {
                throw new NotImplementedException("Tab page " + mainTabControl.SelectedTab.Name + " not supported!");
            }
        }

        /// <summary>
        /// Rejects a rated power above 900 hp in Imperial mode or 710 kW in SI mode, read from the
        /// rated power box, unless the motor was edited in MotorDataForm; e.g. 950 hp is refused
        /// while exactly 900 hp passes. A refusal shows an information box and returns false.
        /// </summary>
        private bool ValidateMaxPowerRated()
        {
            Boolean flag = true;
            if (editMotor == false)
            {
                if ((ProjectClass.NEMASelected == true) && (Convert.ToDouble(ratedPowerTextBox.Text) > 900))
                {
                    flag = false;

                    MessageBox.Show(MainFormTexts.Rater_Power_Error, "Info");
                }
                else if ((ProjectClass.NEMASelected == false) && (Convert.ToDouble(ratedPowerTextBox.Text) > 710))
                {
                    flag = false;

                    MessageBox.Show(MainFormTexts.Rater_Power_Error, "Info");
                }
            }
            return flag;
        }

        /// <summary>
        /// Cancelling here stops the change, so SelectedIndexChanged never runs for a refused tab.
        /// </summary>
        void MainTabControlSelecting(object sender, TabControlCancelEventArgs e)
        {
            if (!ChangeTabValidation(e.TabPage))
            {
                e.Cancel = true;
            }
        }

        void CurrentPanelPaint(object sender, PaintEventArgs e)
        {
            currentCurve.Paint(e.Graphics, true);
        }

        /// <summary>
        /// Key filter for numeric boxes: digits, control keys and one decimal separator of the
        /// current culture are accepted, and a second separator is refused because the text already
        /// holds one. Enter is swallowed and sent as Tab, which moves focus on and so runs the
        /// box's Leave handler. The form's own OnKeyPress is raised first.
        /// </summary>
        private void validateKeyPress(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            string strDecimal = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            char DecimalCharacter = char.Parse(strDecimal);

            bool IsValidCharacter = false;
            bool IsHandledCharacter = false;

            if (e.KeyChar == DecimalCharacter)
            {
                if ((sender as TextBox).Text.IndexOf(DecimalCharacter) >= 0)
                {
                    IsValidCharacter = false;
                }
                else
                {
                    IsValidCharacter = true;
                }
            }
            else if (e.KeyChar == '\r')
            {
                //handle the enter key
                e.Handled = true;
                // SendKeys sends the Tab to the active window, moving focus as a Tab key press
                // would.
                SendKeys.Send("\t");
            }

            if (!char.IsControl(e.KeyChar) && (!char.IsDigit(e.KeyChar)) && (!IsValidCharacter) && (!IsHandledCharacter))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Completes a bare decimal separator at either end with a zero: ",5" becomes "0,5" and
        /// "3." becomes "3.0". Both '.' and ',' are handled whatever the culture, and each rewrite
        /// runs the box's TextChanged handler. Called from RelativeCurrentTextBoxLeave.
        /// </summary>
        private void LeaveFocus(object sender, EventArgs e)
        {
            TextBox tmpTextBox = (TextBox)sender;

            string tmpValue = tmpTextBox.Text;
            if (tmpValue.StartsWith(",") == true)
            {
                tmpValue = "0" + tmpValue;
                tmpTextBox.Text = tmpValue;
            }
            if (tmpValue.StartsWith(".") == true)
            {
                tmpValue = "0" + tmpValue;
                tmpTextBox.Text = tmpValue;
            }
            if (tmpValue.EndsWith(",") == true)
            {
                tmpValue = tmpValue + "0";
                tmpTextBox.Text = tmpValue;
            }
            if (tmpValue.EndsWith(".") == true)
            {
                tmpValue = tmpValue + "0";
                tmpTextBox.Text = tmpValue;
            }
        }

        /// <summary>
        /// Key filter for the on-factor and starts-per-hour boxes, treating '.' and ',' alike. ret
        /// starts true (drop the key) and becomes false for digits and control keys, and for a
        /// separator while countOfDecimal is 0; typing a separator sets countOfDecimal to 1, which
        /// returns to 0 when the text holds no separator, when Backspace (char 8) is about to
        /// delete one, or when the box is empty. The last line sets e.Handled from ret; e.g. in
        /// "12" a ',' is accepted, and in "12," a second one is dropped.
        /// </summary>
        private void ValidateText(object sender, KeyPressEventArgs e)
        {
            TextBox tmpTextBox = (TextBox)sender;
            int countOfPeriods;
            bool ret = true;
            string tmpValue = tmpTextBox.Text;
            tmpValue = tmpValue.Replace(",", ".");
            countOfPeriods = ProjectClass.CountOccurrencesOfChar(tmpValue, '.');

            if (countOfPeriods == 0)
            {
                countOfDecimal = 0;
            }
            if (countOfDecimal == 0)
            {
                if ((Char.IsNumber(e.KeyChar)) || (Char.IsControl(e.KeyChar)) || (e.KeyChar == Convert.ToChar(".")) || (e.KeyChar == Convert.ToChar(",")))
                {
                    ret = false;
                }
                if ((e.KeyChar == Convert.ToChar(".")) || (e.KeyChar == Convert.ToChar(",")))
                {
                    countOfDecimal = 1;
                }

            }
            else if ((Char.IsNumber(e.KeyChar)) || (Char.IsControl(e.KeyChar)))
            {
                ret = false;
            }

            if ((e.KeyChar == 8) && (tmpTextBox.Text.Length > 0))
            {
                string strTemp = tmpTextBox.Text.Substring(tmpTextBox.Text.Length - 1);
                if (strTemp == ".")
                {
                    countOfDecimal = 0;
                }
                if (strTemp == ",")
                {
                    countOfDecimal = 0;
                }
            }

            if (string.IsNullOrEmpty(tmpTextBox.Text.Trim()))
            {
                countOfDecimal = 0;
            }
            if ((e.KeyChar == Convert.ToChar(".")) || (e.KeyChar == Convert.ToChar(",")))
            {
                string strTemp = tmpValue;
                strTemp = strTemp.Replace(",", ".");
                countOfPeriods = ProjectClass.CountOccurrencesOfChar(strTemp, '.');
                if ((strTemp.Contains(".")) || (strTemp.Contains(",")))
                {
                    e.Handled = true;
                }
                else if (countOfPeriods > 1)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }

            if (countOfDecimal > 1)
            {
                e.Handled = true;
            }

            e.Handled = ret;

        }

        /// <summary>
        /// Stores the typed relative starting current and keeps it in range: above the motor's
        /// rated relative current RtdIst400 it is capped after a warning, and zero or below it
        /// becomes the default with the will-not-start warning shown. Each correction rewrites the
        /// box, re-entering this handler with the corrected value, and focuses the box so the
        /// recalculation below runs.
        /// </summary>
        void RelativeCurrentTextBoxTextChanged(object sender, EventArgs e)
        {
            string tmpValue = relativeCurrentTextBox.Text;
            ProjectClass.RelativeStartingCurrent = ProjectClass.ToNullableDouble(tmpValue);

            if ((ProjectClass.RelativeStartingCurrent > motors.SelectedMotor.MotorData.RtdIst400) && (ProjectClass.RelativeStartingCurrent != null))
            {
                MessageBox.Show(MainFormTexts.CalcTab_MaxRelCurrentWarning);
                ProjectClass.RelativeStartingCurrent = motors.SelectedMotor.MotorData.RtdIst400;
                relativeCurrentTextBox.Text = ProjectClass.RelativeStartingCurrent.ToString();
                relativeCurrentTextBox.Focus();
            }

            if ((ProjectClass.RelativeStartingCurrent <= 0) && (ProjectClass.RelativeStartingCurrent != null))
            {
                motorWillNotStartLabel.Visible = true;
                ProjectClass.RelativeStartingCurrent = StaticClass.DefaultRelativeStartingCurrent;
                relativeCurrentTextBox.Text = ProjectClass.RelativeStartingCurrent.ToString();
                relativeCurrentTextBox.Focus();
            }

            RelativeStartingCurrentChanged();
        }

        /// <summary>
        /// Recalculates only while the box has focus, that is when the user typed the value or a
        /// correction above focused it; values written by other handlers are just stored.
        /// </summary>
        private void RelativeStartingCurrentChanged()
        {
            if ((relativeCurrentTextBox.Focused == true) && (ProjectClass.RelativeStartingCurrent != null))
            {
                PrepareCalculationTabPage();
            }
        }

        void RelativeTorqueTextBoxTextChanged(object sender, EventArgs e)
        {
            string tmpValue = relativeTorqueTextBox.Text;
            // The relative torque is a ratio, the same in both unit systems.
            ProjectClass.RelativeStartingTorque = ProjectClass.ToNullableDouble(tmpValue);

            RelativeStartingTorqueChanged();
        }

        /// <summary>
        /// Works from a typed relative starting torque, only while its box has focus and holds a
        /// number: the motor turns it into an absolute torque, the matching relative current and
        /// the absolute current, which become the project values, and the curves and boxes are
        /// redrawn.
        /// </summary>
        private void RelativeStartingTorqueChanged()
        {
            double? tmpRelativeStartingTorque = ProjectClass.ToNullableDouble(relativeTorqueTextBox.Text);

            if ((relativeTorqueTextBox.Focused == true) && (tmpRelativeStartingTorque != null))
            {
                double tmpStartingTorque = motors.SelectedMotor.GetAbsoluteStartingTorque((double)tmpRelativeStartingTorque);
                double tmpNewRelativeStartingCurrent = motors.SelectedMotor.GetNewRelativeStartingCurrent(tmpStartingTorque);
                double tmpStartingCurrent = motors.SelectedMotor.GetStartingCurrent(tmpStartingTorque);

                motors.SelectedMotor.NewAbsoluteStartingTorque = tmpStartingTorque;
                motors.SelectedMotor.NewAbsoluteStartingCurrent = tmpStartingCurrent;
                ProjectClass.RelativeStartingCurrent = tmpNewRelativeStartingCurrent;
                // That box is not focused, so this write stores the value without starting
                // PrepareCalculationTabPage.
                relativeCurrentTextBox.Text = ((double)ProjectClass.RelativeStartingCurrent).ToString("0.0");

                CalcShowCurves();

                this.absoluteCurrentTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingCurrent.ToString("0.0");
                if (ProjectClass.NEMASelected)
                {
                    this.absoluteTorqueTextBox.Text = MetricConversion.ConvertNmToLbft(Math.Round(motors.SelectedMotor.NewAbsoluteStartingTorque));
                }
                else
                {
                    this.absoluteTorqueTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingTorque.ToString("0.0");
                }

                CheckIfMotorWillStart();
            }
        }

        /// <summary>
        /// Works from a typed absolute starting current, only while its box has focus and holds a
        /// number: relative current = absolute ÷ rated current RtdIn400, the ×100 and ÷100
        /// cancelling; e.g. 138 A on 21.3 A gives 6.48, shown as "6.5". The curves are then redrawn
        /// and the torque boxes refreshed.
        /// </summary>
        private void AbsoluteStartingCurrentChanged()
        {
            double? tmpStartingCurrent = ProjectClass.ToNullableDouble(absoluteCurrentTextBox.Text);

            if ((this.absoluteCurrentTextBox.Focused == true) && (tmpStartingCurrent != null))
            {
                double tmpStartingCurrentValue = (double)tmpStartingCurrent;

                double rtdMotorCurrent = motors.SelectedMotor.MotorData.RtdIn400;

                ProjectClass.RelativeStartingCurrent = ((tmpStartingCurrentValue / rtdMotorCurrent) * 100.0) / 100.0;

                relativeCurrentTextBox.Text = ((double)ProjectClass.RelativeStartingCurrent).ToString("0.0");

                CalcShowCurves();
                if (ProjectClass.NEMASelected)
                {
                    absoluteTorqueTextBox.Text = MetricConversion.ConvertNmToLbft(Math.Round(motors.SelectedMotor.NewAbsoluteStartingTorque));
                }
                else
                {
                    this.absoluteTorqueTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingTorque.ToString("0.0");
                }
                relativeTorqueTextBox.Text = (motors.SelectedMotor.NewAbsoluteStartingTorque / motors.SelectedMotor.MotorData.RtdTn).ToString("0.0");
                CheckIfMotorWillStart();
            }
        }

        /// <summary>
        /// Shows or hides the red warning from MotorWillStart and returns the same result; when the
        /// motor starts, the minimum starting time is shown too, which also redraws the curves.
        /// </summary>
        private bool CheckIfMotorWillStart()
        {
            if (! MotorWillStart())
            {
                motorWillNotStartLabel.Visible = true;
                return false;
            }
            else
            {
                motorWillNotStartLabel.Visible = false;
                ShowMinStartingTime();
            }

            return true;
        }

        void AbsoluteCurrentTextBoxTextChanged(object sender, EventArgs e)
        {
            string tmpValue = absoluteCurrentTextBox.Text;

            ProjectClass.AbsoluteStartingCurrent = ProjectClass.ToNullableDouble(tmpValue);

            // A value of zero or less keeps focus in the box, and the calculation below still runs
            // with it.
            if ((ProjectClass.AbsoluteStartingCurrent <= 0) && (ProjectClass.AbsoluteStartingCurrent != null))
            {
                absoluteCurrentTextBox.Focus();
            }

            AbsoluteStartingCurrentChanged();
        }

        /// <summary>
        /// Stores the typed absolute torque in Nm, converting from lb-ft in Imperial mode. An empty
        /// Imperial box keeps focus and stops here, since empty text cannot be converted; in SI
        /// mode empty text stores null.
        /// </summary>
        void AbsoluteTorqueTextBoxTextChanged(object sender, EventArgs e)
        {
            string tmpValue = absoluteTorqueTextBox.Text;

            if (ProjectClass.NEMASelected)
            {
                if (!string.IsNullOrEmpty(tmpValue))
                {
                    double torqueLbft = Convert.ToDouble(tmpValue);
                    tmpValue = MetricConversion.ConvertLbftToNm(torqueLbft);
                    ProjectClass.AbsoluteStartingTorque = ProjectClass.ToNullableDouble(tmpValue);
                }
                else
                {
                    this.absoluteTorqueTextBox.Focus(); return;
                }
            }
            else
            {
                ProjectClass.AbsoluteStartingTorque = ProjectClass.ToNullableDouble(tmpValue);
            }

            AbsoluteStartingTorqueChanged();
        }

        /// <summary>
        /// Works from a typed absolute torque converted to Nm, only while its box has focus and
        /// holds a number: the motor gives the starting current and relative current for that
        /// torque, which become the project values, and the curves and boxes are redrawn.
        /// </summary>
        private void AbsoluteStartingTorqueChanged()
        {
            double? tmpStartingTorque = 0.0;

            if (ProjectClass.NEMASelected)
            {
                double torqueLbft = Convert.ToDouble(absoluteTorqueTextBox.Text);
                string torqueNm = MetricConversion.ConvertLbftToNm(torqueLbft);
                tmpStartingTorque = ProjectClass.ToNullableDouble(torqueNm);
            }
            else
            {
                tmpStartingTorque = ProjectClass.ToNullableDouble(absoluteTorqueTextBox.Text);
            }

            if ((this.absoluteTorqueTextBox.Focused == true) && (tmpStartingTorque != null))
            {
                double tmpStartingTorqueValue = (double)tmpStartingTorque;

                double tmpStartingCurrent = motors.SelectedMotor.GetStartingCurrent(tmpStartingTorqueValue);

                ProjectClass.RelativeStartingCurrent = motors.SelectedMotor.GetNewRelativeStartingCurrent(tmpStartingTorqueValue);
                relativeCurrentTextBox.Text = ((double)ProjectClass.RelativeStartingCurrent).ToString("0.0");

                motors.SelectedMotor.NewAbsoluteStartingTorque = tmpStartingTorqueValue;
                motors.SelectedMotor.NewAbsoluteStartingCurrent = tmpStartingCurrent;

                CalcShowCurves();

                this.absoluteCurrentTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingCurrent.ToString("0.0");
                relativeTorqueTextBox.Text = (motors.SelectedMotor.NewAbsoluteStartingTorque / motors.SelectedMotor.MotorData.RtdTn).ToString("0.0");


                CheckIfMotorWillStart();
            }
        }

        /// <summary>
        /// Opens the load editor for the current load type; on OK the list is bound again to the
        /// possibly changed load types and the inertia boxes are recomputed. Cancel leaves
        /// everything unchanged.
        /// </summary>
        void EditLoadButtonClick(object sender, EventArgs e)
        {
            LoadDataForm loadForm = new LoadDataForm(motors, loads, typeOfLoadComboBox.SelectedIndex);
            DialogResult result = loadForm.ShowDialog(this);
            if (result == DialogResult.Cancel)
            {
                return;
            }

            // The selection handler is detached while the list is rebound, so the rebinding cannot
            // reapply a load type and overwrite what the editor set.
            typeOfLoadComboBox.SelectedIndexChanged -= new EventHandler(TypeOfLoadComboBoxSelectedIndexChanged);

            typeOfLoadComboBox.DataSource = loads.TypeOfLoadDataSource;

            typeOfLoadComboBox.SelectedIndexChanged += new EventHandler(TypeOfLoadComboBoxSelectedIndexChanged);

            // A load curve index of -1 marks the user-edited load, which is selected as the last
            // list entry.
            if (loads.SelectedLoad.LoadData.LoadCurveIndex == -1)
            {
                // This selection runs with the handler attached again, so the chosen load is
                // applied.
                typeOfLoadComboBox.SelectedIndex = (typeOfLoadComboBox.Items.Count - 1);
            }
            
            if (ProjectClass.NEMASelected)
            {
                double motorJrotLbft = Convert.ToDouble(MetricConversion.ConvertKgmToLbft(motors.SelectedMotor.MotorData.Jrot));
                // Imperial mode multiplies the factor by Jrot converted to lb-ft²; both branches
                // show two decimals here.
                this.loadShaftTextBox.Text = (loads.SelectedLoad.LoadData.MomentOfInertiaTransformedToMotorShaft * (motorJrotLbft)).ToString("0.00");
            }
            else
            {
                this.loadShaftTextBox.Text = (loads.SelectedLoad.LoadData.MomentOfInertiaTransformedToMotorShaft * (motors.SelectedMotor.MotorData.Jrot)).ToString("0.00");
            }   

            LoadShaftValueChanged();
        }

        /// <summary>
        /// Fills the supply voltage and fault contact choices for the one selected soft starter
        /// family, kept in the row's Tag. A choice list is hidden when the family gives null; with
        /// more than one option a "none" entry comes first, so real options start at index 1; with
        /// a single option the box holds only that option and is disabled. The order code and type
        /// designation are then rebuilt.
        /// </summary>
        void SoftStarterListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            if (softStartersListView.SelectedItems.Count != 1)
            {
                return;
            }

            ISoftstarterFamily selectedSoftStarter = (ISoftstarterFamily)softStartersListView.SelectedItems[0].Tag;

            SoftStarterOutputProperties outputprop = selectedSoftStarter.OutputProperties;

            supplyVoltageComboBox.Items.Clear();
            if ((outputprop.SupplyVoltages == null))
            {
                supplyVoltageComboBox.Visible = false;
                supplyVoltageLabel.Visible = false;
            }
            else
            {
                supplyVoltageComboBox.Visible = true;
                supplyVoltageLabel.Visible = true;

                supplyVoltageComboBox.Items.Clear();
                if (outputprop.SupplyVoltages.Length > 1)
                {
                    supplyVoltageComboBox.Items.Add(MainFormTexts.ResultTab_SupplyVoltageNone);
                }

                foreach (string supplyVoltage in outputprop.SupplyVoltages)
                {
                    supplyVoltageComboBox.Items.Add(supplyVoltage);
                }

                if (outputprop.SupplyVoltages.Length > 0)
                {
                    supplyVoltageComboBox.SelectedIndex = 0;
                }

                if (supplyVoltageComboBox.Items.Count <= 1)
                {
                    supplyVoltageComboBox.Enabled = false;
                }
                else
                {
                    supplyVoltageComboBox.Enabled = true;
                }

            }

            faultContactComboBox.Items.Clear();
            if (outputprop.FaultContacts == null)
            {
                faultContactComboBox.Visible = false;
                faultContactLabel.Visible = false;
            }
            else
            {
                faultContactComboBox.Visible = true;
                faultContactLabel.Visible = true;

                faultContactComboBox.Items.Clear();
                if (outputprop.FaultContacts.Length > 1)
                {
                    faultContactComboBox.Items.Add(MainFormTexts.ResultTab_FaultContactNone);
                }
                foreach (string faultContact in outputprop.FaultContacts)
                {
                    // Each fault contact code is shown through the resource named
                    // ResultTab_FaultContact followed by that code.
                    faultContactComboBox.Items.Add(MainFormTexts.ResourceManager.GetString("ResultTab_FaultContact" + faultContact));
                }
                // The first entry is shown, which is the "none" entry when there are several
                // options.
                faultContactComboBox.Text = faultContactComboBox.Items[0].ToString();

                if (outputprop.FaultContacts.Length <= 1)
                {
                    faultContactComboBox.Enabled = false;
                }
                else
                {
                    faultContactComboBox.Enabled = true;
                }

            }
            SetOrderCodeAndTypeDesignation();
        }
        /// <summary>
        /// Builds the order code and type designation for the selected family from the attribute
        /// choices, and enables the report button only when a designation is known.
        /// </summary>
        void SetOrderCodeAndTypeDesignation()
        {
            if (softStartersListView.SelectedItems.Count != 1)
            {
                return;
            }

            ISoftstarterFamily selectedSoftStarter = (ISoftstarterFamily)softStartersListView.SelectedItems[0].Tag;

            // A disabled voltage box means one or no voltage option: the family's own type
            // designation and order code are used, blanked for the "NOT AVAILABLE" and
            // single-space designations, and the final assignment enables the report button
            // whenever a designation is shown.
            if (supplyVoltageComboBox.Enabled == false)
            {
                if ((selectedSoftStarter.OutputProperties.TypeDesignation == "NOT AVAILABLE" || selectedSoftStarter.OutputProperties.TypeDesignation == " "))
                {
                    softStarterOrderCodeTextBox.Text = "";
                    softStarterTypeDesignationTextBox.Text = "";
                }
                else
                {
                    softStarterTypeDesignationTextBox.Text = selectedSoftStarter.OutputProperties.TypeDesignation;
                    softStarterOrderCodeTextBox.Text = selectedSoftStarter.GetOrderCode();
                    if ((supplyVoltageComboBox.SelectedIndex >= 0))
                    {
                        if ((faultContactComboBox.Visible == false) || (faultContactComboBox.SelectedIndex >= 0))
                        {
                            createReportButton.Enabled = true;
                        }
                    }
                }
                createReportButton.Enabled = softStarterTypeDesignationTextBox.Text != "";
            }
            else
            {
                // With a real choice, both a voltage and a fault contact other than the "none"
                // entry at index 0 must be picked.
                if ((supplyVoltageComboBox.SelectedIndex > 0) && (faultContactComboBox.SelectedIndex > 0))
                {
                    int voltageIndex = supplyVoltageComboBox.SelectedIndex;
                    int faultContactIndex = faultContactComboBox.SelectedIndex;
                    // The order code keeps its first 14 characters and appends the fault contact
                    // index, "00" and the voltage index; e.g. fault contact 2 with voltage 1
                    // appends "2001". GetOrderCode must return at least 14 characters.
                    string orderCodeTmp = selectedSoftStarter.GetOrderCode(); orderCodeTmp = orderCodeTmp.Remove(14); orderCodeTmp = orderCodeTmp + faultContactIndex.ToString() + "00" + voltageIndex.ToString();

                    string tmpTypeDesignation = selectedSoftStarter.GetTypeDesignation();
                    // The last character of the type designation is replaced by a suffix: voltage
                    // 1 gives "F" with fault contact 1 and "FC" with 2, voltage 2 gives "L" or
                    // "LC". Any other index pair leaves it shortened.
                    tmpTypeDesignation = tmpTypeDesignation.Remove(tmpTypeDesignation.Length - 1);

                    if ((voltageIndex == 1) && (faultContactIndex == 2))
                    {
                        tmpTypeDesignation = tmpTypeDesignation + "FC";
                    }
                    if ((voltageIndex == 1) && (faultContactIndex == 1))
                    {
                        tmpTypeDesignation = tmpTypeDesignation + "F";
                    }
                    if ((voltageIndex == 2) && (faultContactIndex == 1))
                    {
                        tmpTypeDesignation = tmpTypeDesignation + "L";
                    }
                    if ((voltageIndex == 2) && (faultContactIndex == 2))
                    {
                        tmpTypeDesignation = tmpTypeDesignation + "LC";
                    }
                    softStarterOrderCodeTextBox.Text = orderCodeTmp;
                    softStarterTypeDesignationTextBox.Text = tmpTypeDesignation;
                    createReportButton.Enabled = true;
                }
                else
                {
                    softStarterOrderCodeTextBox.Text = "";
                    softStarterTypeDesignationTextBox.Text = "";
                    createReportButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Builds and shows the report for the selected soft starter under the report language's UI
        /// culture; the application language is restored in finally even if the report fails, and
        /// any exception message is shown in a box. For a project opened from file the motor names
        /// come from that project.
        /// </summary>
        void CreateReportButtonClick(object sender, EventArgs e)
        {
            if (softStartersListView.SelectedItems.Count != 1)
            {
                return;
            }

            ISoftstarterFamily selectedSoftStarter = (ISoftstarterFamily)softStartersListView.SelectedItems[0].Tag;

            DictionaryEntry language = (DictionaryEntry)languageComboBox.SelectedItem;
            string languageCode = language.Key.ToString();

            string loadName = ((DictionaryEntry)typeOfLoadComboBox.SelectedItem).Key.ToString();

            try
            {
                // The culture comes from the saved ReportLanguage setting, which
                // ChangeReportLanguage keeps equal to the combo box choice read above.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Properties.Settings.Default.ReportLanguage);

                if (ProjectClass.OpenSavedProject == true)
                {
                    motors.SelectedMotor.Manufacturer = editProjectType.MotorManufacturer;
                    motors.SelectedMotor.TypeDesignation = editProjectType.MotorTypeDesignation;
                }
              

                ReportClass report = new ReportClass(selectedSoftStarter, motors, velnerixMotors, loads, supplyVoltageComboBox.Text, languageCode, softStarterTypeDesignationTextBox.Text, softStarterOrderCodeTextBox.Text, loadName);
                report.ShowReport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Properties.Settings.Default.ApplicationLanguage);
            }
        }

        /// <summary>
        /// Checks the range when leaving the box: −25 to 60 °C in SI and 8.8 to 140 °F in Imperial
        /// (the value is an integer, so at least 9). Null or out-of-range values are reset to 40 or
        /// 104 after a message.
        /// </summary>
        void MaxAmbientTemperatureTextBoxLeave(object sender, EventArgs e)
        {
            if (!ProjectClass.NEMASelected)
            {
                if ((ProjectClass.AmbientTemperature == null) || (ProjectClass.AmbientTemperature < -25) || (ProjectClass.AmbientTemperature > 60))
                {
                    MessageBox.Show(MainFormTexts.InputTab_ValidAmbTempValuesMinus25toPlus60);
                    maxAmbientTemperatureTextBox.Text = "40";
                }
            }
            else
            {
                if ((ProjectClass.AmbientTemperature == null) || (ProjectClass.AmbientTemperature < 8.8) || (ProjectClass.AmbientTemperature > 140))
                {
                    MessageBox.Show(MainFormTexts.InputTab_ValidAmbTempValues8to140);
                    maxAmbientTemperatureTextBox.Text = "104";
                }

            }
        }

        /// <summary>
        /// Checks altitude when leaving the box: 1000 to 4000 m or 3281 to 13124 ft, reset to the
        /// lower bound after a message.
        /// </summary>
        void MaxAltitudeTextBoxLeave(object sender, EventArgs e)
        {
            if (!ProjectClass.NEMASelected)
            {
                if ((ProjectClass.MaxAltitude == null) || (ProjectClass.MaxAltitude < 1000) || (ProjectClass.MaxAltitude > 4000))
                {
                    MessageBox.Show(MainFormTexts.InputTab_ValidAltitudeValuesMinus1000toPlus4000);
                    maxAltitudeTextBox.Text = "1000";
                }

            }
            else
            {
                if ((ProjectClass.MaxAltitude == null) || (ProjectClass.MaxAltitude < 3281) || (ProjectClass.MaxAltitude > 13124))
                {
                    MessageBox.Show(MainFormTexts.InputTab_ValidAltitudeValues3281to13124);
                    maxAltitudeTextBox.Text = "3281";
                }
            }
        }

        /// <summary>
        /// On OK the form closes with DialogResult.Retry; acting on that result is left to whoever
        /// showed the form.
        /// </summary>
        void ChangeLanguageToolStripMenuItemClick(object sender, EventArgs e)
        {
            ChangeLanguageForm languageForm = new ChangeLanguageForm();
            DialogResult dr = languageForm.ShowDialog();

            if (dr == DialogResult.OK)
            {
                this.DialogResult = DialogResult.Retry;
                this.Close();
            }
        }

        /// <summary>
        /// Runs the soft starter search when MotorWillStart holds: the list is cleared and
        /// repainted at once, the input properties are filled from the form and ProjectClass, the
        /// families are searched and listed, and the result groups enabled. Otherwise all result
        /// groups are disabled and a warning is shown.
        /// </summary>
        void PrepareResultTabPage()
        {
            byPassContactorCheckBox.Focus();

            applyButton.Enabled = false;

            if (MotorWillStart())
            {
                // ShowHourglass is held by the using block for the length of the search.
                using (new ShowHourglass())
                {
                    this.softStartersListView.Items.Clear();
                    resultInputGroupBox.Enabled = true;
                    this.Refresh();

                    FillInputProperties();
                    softStartersData.Find(inputProperties);
                    FillSoftStarterListView();

                    suitableSoftstartersgroupBox.Enabled = true;
                    selectAttributesGroupBox.Enabled = true;
                    selectedSoftstarterGroupBox.Enabled = true;
                    reportGroupBox.Enabled = true;
                }
            }
            else
            {
                resultInputGroupBox.Enabled = false;
                suitableSoftstartersgroupBox.Enabled = false;
                selectAttributesGroupBox.Enabled = false;
                selectedSoftstarterGroupBox.Enabled = false;
                reportGroupBox.Enabled = false;
                MessageBox.Show(MainFormTexts.ResultTab_MotorWillNotStartWarning);
            }
        }

        /// <summary>
        /// Lists the available report languages as culture name and display name pairs, the
        /// invariant culture (empty name) under the default language name. The saved report
        /// language is selected, or the first entry when none matches; each selection change runs
        /// ChangeReportLanguage, which saves the setting.
        /// </summary>
        void FillReportLanguageComboBox()
        {
            List<System.Globalization.CultureInfo> availableLanguages = LanguageClass.GetAvailableLanguages();
            System.Globalization.CultureInfo invariantCulture = System.Globalization.CultureInfo.InvariantCulture;

            languageComboBox.DisplayMember = "Value";
            languageComboBox.ValueMember = "Key";
            languageComboBox.Items.Clear();

            foreach (System.Globalization.CultureInfo culture in availableLanguages)
            {
                if (culture.Name == string.Empty)
                {
                    languageComboBox.Items.Add(new DictionaryEntry(culture.Name, ChangeLanguageFormTexts.DefaultLanguageName));
                }
                else
                {
                    languageComboBox.Items.Add(new DictionaryEntry(culture.Name, culture.NativeName + " - " + culture.EnglishName));
                }

                if (culture.Name == Properties.Settings.Default.ReportLanguage)
                {
                    languageComboBox.SelectedIndex = languageComboBox.Items.Count - 1;
                }
            }
            if (languageComboBox.Items.Count > 0 && languageComboBox.SelectedIndex < 0)
            {
                languageComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lists each family that the search left in FamilyList: calculation method, type
        /// designation, rated current, maximum voltage, number of starts (in the hidden column) and
        /// OL class. An empty type designation is replaced on the data object itself by the
        /// localised not-available text, and an OL class of "N/A" is shown localised. Each row's
        /// Tag holds its family for the selection, double-click and report handlers.
        /// </summary>
        void FillSoftStarterListView()
        {
            this.softStartersListView.Items.Clear();

            foreach (ISoftstarterFamily softStarterData in softStartersData.FamilyList)
            {
                if (string.IsNullOrEmpty(softStarterData.OutputProperties.TypeDesignation))
                {
                    softStarterData.OutputProperties.TypeDesignation = MainFormTexts.ResultTab_SoftstarterNotAvailable;
                }

                string olClass = softStarterData.OutputProperties.OLClass;
                if (olClass == "N/A")
                {
                    olClass = SoftStarterTexts.OLClassNotApplicable;
                }

                ListViewItem softStarterItem = new ListViewItem(new string[]{softStarterData.OutputProperties.CalculationMethod,
                                                                      softStarterData.OutputProperties.TypeDesignation,
                                                                      softStarterData.OutputProperties.RatedCurrent.ToString("0.0"),
                                                                      softStarterData.OutputProperties.MaxVoltage.ToString("0"),
                                                                      softStarterData.OutputProperties.NumberOfStarts.ToString(),
                                                                      olClass});
                softStarterItem.Tag = softStarterData;
                this.softStartersListView.Items.Add(softStarterItem);
            }
        }

        /// <summary>
        /// Copies the search criteria into inputProperties. Starts per hour is -1 when unchecked;
        /// when checked, text that is no integer gives 0, as int.TryParse does on failure. The on
        /// factor is a fraction: 0.5 without the check box, else the box value ÷ 100 (e.g. 40 gives
        /// 0.4), falling back to 0.5 for text that is no number.
        /// </summary>
        void FillInputProperties()
        {
            int tmpNumberOfStarts = -1;
            if (startsPerHourCheckBox.Checked)
            {
                int.TryParse(startsPerHourTextBox.Text, out tmpNumberOfStarts);
            }
            else
            {
                tmpNumberOfStarts = -1;
            }

            double tmpOnFactor = 0.5;
            if (intermittencecFactorCheckBox.Checked)
            {
                if (!double.TryParse(onTextBox.Text, out tmpOnFactor))
                {
                    tmpOnFactor = 0.5;
                }
                else
                {
                    tmpOnFactor = tmpOnFactor / 100.0;
                }
            }

            inputProperties.RatedCurrent = motors.SelectedMotor.MotorData.RtdIn400;
            inputProperties.RelativeStartingCurrent = (double)ProjectClass.RelativeStartingCurrent;
            inputProperties.StartTime = (double)ProjectClass.StartingTime;
            inputProperties.NumberOfStarts = tmpNumberOfStarts;
            inputProperties.OnFactor = tmpOnFactor;

            string convertedValue;
            
            // Imperial temperature and altitude are converted to °C and m here; the casts need
            // these ProjectClass values to be set.
            if (ProjectClass.NEMASelected)
            {
                int tmpTemperature = (int)ProjectClass.AmbientTemperature;
                convertedValue = MetricConversion.ConvertFahrenheitToDegree(tmpTemperature);
                inputProperties.AmbientTemperature = Convert.ToInt32(convertedValue);

                int tmpAltitude = (int)ProjectClass.MaxAltitude;
                convertedValue = MetricConversion.ConvertFeetToMeter(tmpAltitude);
                inputProperties.Altitude = Convert.ToInt32(convertedValue);
            }
            else
            {
                inputProperties.AmbientTemperature = (int)ProjectClass.AmbientTemperature;
                inputProperties.Altitude = (int)ProjectClass.MaxAltitude;
            }

            inputProperties.MainVoltage = (int)ProjectClass.MainVoltage;
            inputProperties.ByPassContactor = this.byPassContactorCheckBox.Checked;
            inputProperties.ByPassOptimized = this.optimizedSoftStarterCheckBox.Checked;
        }
        /// <summary>
        /// Repeats the soft starter search with the changed options and disables the button until
        /// an option changes again.
        /// </summary>
        void ApplyButtonClick(object sender, EventArgs e)
        {
            using (new ShowHourglass())
            {
                this.softStartersListView.Items.Clear();
                this.Refresh();

                FillInputProperties();
                softStartersData.Find(inputProperties);
                FillSoftStarterListView();

                applyButton.Enabled = false;
            }
        }

        void StartsPerHourCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (startsPerHourCheckBox.Checked)
            {
                startsPerHourTextBox.ReadOnly = false;
            }
            else
            {
                startsPerHourTextBox.ReadOnly = true;
            }
            // The count is cleared both when the option is turned on and when it is turned off.
            startsPerHourTextBox.Text = "";

            EnableApplyDisableReportButton();
        }

        void IntermittencecFactorCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (intermittencecFactorCheckBox.Checked)
            {
                this.onTextBox.ReadOnly = false;
            }
            else
            {
                // Unchecking restores 50 before locking the box, which also resets the off value
                // to 50 through UpdateOnOffFactor.
                this.onTextBox.Text = 50.ToString();
                this.onTextBox.ReadOnly = true;
            }
            EnableApplyDisableReportButton();
        }

        void OnTextBoxTextChanged(object sender, EventArgs e)
        {
            UpdateOnOffFactor();
        }

        /// <summary>
        /// Keeps the on and off shares summing to 100: an empty box is ignored, text that is no
        /// integer only warns, values above 99 or below 1 are clamped after a warning, and the off
        /// box shows 100 minus on; e.g. 70 gives 30.
        /// </summary>
        void UpdateOnOffFactor()
        {
            if (this.onTextBox.Text == string.Empty)
            {
                return;
            }

            int onFactor;
            string tmpWarning;
            if (int.TryParse(this.onTextBox.Text, out onFactor) == false)
            {
                tmpWarning = string.Format(MainFormTexts.ResultTab_OnFactorNotValidWarning, this.onTextBox.Text);
                MessageBox.Show(tmpWarning);
                return;
            }
            if (onFactor > 99)
            {
                MessageBox.Show(MainFormTexts.ResultTab_OnFactorTooHighWarning);
                onFactor = 99;
                onTextBox.Text = onFactor.ToString();
            }
            else if (onFactor < 1)
            {
                MessageBox.Show(MainFormTexts.ResultTab_OnFactorTooLowWarning);
                onFactor = 1;
                onTextBox.Text = onFactor.ToString();
            }

            int offFactor = 100 - onFactor;
            offTextBox.Text = offFactor.ToString();

            EnableApplyDisableReportButton();
        }

        void StartsPerHourTextBoxTextChanged(object sender, EventArgs e)
        {
            int numberOfStartsPerHour;
            // Text that is no integer, including an emptied box, is ignored; more than 120 starts
            // is capped with a warning and the text selected for retyping.
            if (int.TryParse(startsPerHourTextBox.Text, out numberOfStartsPerHour) == false)
            {
                return;
            }
            if (numberOfStartsPerHour > 120)
            {
                MessageBox.Show(MainFormTexts.ResultTab_NumberOfStartsTooHighWarning);
                startsPerHourTextBox.Text = "120";
                startsPerHourTextBox.SelectAll();
            }

            EnableApplyDisableReportButton();
        }

        /// <summary>
        /// Any change of a result-tab option makes the listed soft starters out of date, so the
        /// report waits until Apply has run the search again.
        /// </summary>
        private void EnableApplyDisableReportButton()
        {
            applyButton.Enabled = true;
            createReportButton.Enabled = false;
        }

        void ByPassContactorCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            EnableApplyDisableReportButton();
        }

        void AboutBelveVikToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Before any search the family list is empty; the input properties are filled and the
            // soft starter data loaded so the about box has data to show.
            if (softStartersData.FamilyList.Count == 0)
            {
                FillInputProperties();
                softStartersData.Load();
            }

            AboutBoxForm aboutBox = new AboutBoxForm(motors, loads, softStartersData);
            aboutBox.ShowDialog(this);
        }

        void SupplyVoltageComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            SetOrderCodeAndTypeDesignation();
        }

        void FaultContactComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            SetOrderCodeAndTypeDesignation();
        }

        void SaveAsToolStripMenuItemClick(object sender, EventArgs e)
        {
            SaveProjectAs();
        }

        void OpenProjectToolStripMenuItemClick(object sender, EventArgs e)
        {
            OpenFileDialog loadFileOpenFileDialog = new OpenFileDialog();
            // The dialog offers both unit systems' extensions; LoadProject deals with a file that
            // does not match the current units.
            loadFileOpenFileDialog.Filter = "Belvevik Project|*.ppx;*.ppi";

            DialogResult dr = loadFileOpenFileDialog.ShowDialog();

            if (dr == DialogResult.Cancel)
            {
                return;
            }
            LoadProject(loadFileOpenFileDialog.FileName);
        }

        /// <summary>
        /// Chooses .ppx for SI and .ppi for Imperial and appends it when the chosen name lacks it;
        /// e.g. "pump" becomes "pump.ppx" in SI mode.
        /// </summary>
        void SaveProjectAs()
        {
            SaveFileDialog saveFileSaveFileDialog = new SaveFileDialog();

            if (ProjectClass.NEMASelected)
            {
                saveFileSaveFileDialog.DefaultExt = "ppi";
                saveFileSaveFileDialog.Filter = "Belvevik Project|*.ppi";
                saveFileSaveFileDialog.AddExtension = true;           
            }
            else
            {
                saveFileSaveFileDialog.DefaultExt = "ppx";
                saveFileSaveFileDialog.Filter = "Belvevik Project|*.ppx";
                saveFileSaveFileDialog.AddExtension = true;
            }

            DialogResult dr = saveFileSaveFileDialog.ShowDialog();
            string fileName = saveFileSaveFileDialog.FileName;

            if (dr == DialogResult.OK)
            {
                if (!ProjectClass.NEMASelected)
                {
                    if (fileName.EndsWith(".ppx") == false)
                    {
                        fileName = fileName + ".ppx";
                    }
                }
                else if (fileName.EndsWith(".ppi") == false)
                fileName = fileName + ".ppi";

                SaveProject(fileName);
            }

        }

        /// <summary>
        /// Hands the motor, load, bypass choice, starts per hour, on factor and load list index to
        /// DataClass. int.TryParse gives 0 for text that is no integer, so an empty starts box
        /// saves 0, which LoadProject restores with the option off; an on factor of 50 is likewise
        /// restored as unchecked.
        /// </summary>
        void SaveProject(string fileName)
        {
            int tmpNumberOfStarts = -1;
            int tmpOnFactor = 50;
            int.TryParse(startsPerHourTextBox.Text, out tmpNumberOfStarts);
            int.TryParse(onTextBox.Text, out tmpOnFactor);

            DataClass projectData = new DataClass();

            projectData.SaveProject(fileName, motors, loads, byPassContactorCheckBox.Checked, tmpNumberOfStarts, tmpOnFactor, typeOfLoadComboBox.SelectedIndex);
        }
        /// <summary>
        /// Reads a project and restores it into the form; nothing happens when the file is missing
        /// or cannot be read. A file for the other unit system switches units after the user
        /// confirms, or the load stops. Supply values, motor data, loads and result options are
        /// then written back, the motor is looked up in the catalogues and its saved electrical
        /// data applied on top.
        /// </summary>
        void LoadProject(string fileName)
        {
            bool unnamedMotor = true;
            double loadShaftInertia = 0.0;

            // File.Exists returns false for a null path, so the first test already stops on null.
            if (File.Exists(fileName) == false || fileName == " " || fileName == null)
            {
                return;
            }

            ProjectType loadedProject = new ProjectType();

            try
            {
                DataClass tmpProjectData = new DataClass();
                // Any read failure ends the load silently, leaving the current project as it was.
                loadedProject = (ProjectType)tmpProjectData.ReadData(loadedProject, fileName);
            }
            catch
            {
                return;
            }
            // An Imperial project file switches the application to Imperial units after a warning
            if (fileName.EndsWith(".ppi") == true && ProjectClass.NEMASelected == false)
            {
                DialogResult result = MessageBox.Show(MainFormTexts.InputTab_ImperialValues, MainFormTexts.InputTab_MsgWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.OK)
                {
                    ProjectClass.NEMASelected = true;
                    this.siToolStripMenuItem.Enabled = true;
                    this.imperialToolStripMenuItem.Enabled = false;

                    mainTabControl.SelectedTab = this.inputTabPage;
                    // A new LoadClass is created for the new unit system before the project's
                    // loads are restored.
                    loads = new LoadClass();
                    ChangeLabelsToImperial();
                }
                else
                {
                    return;
                }
                
            }
            // An SI project file switches the application to SI units after a warning
            
            else if (fileName.EndsWith(".ppx") == true && ProjectClass.NEMASelected == true)
            {
                DialogResult result = MessageBox.Show(MainFormTexts.InputTab_SIValues, MainFormTexts.InputTab_MsgWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.OK)
                {
                    ProjectClass.NEMASelected = false;
                    this.siToolStripMenuItem.Enabled = false;
                    this.imperialToolStripMenuItem.Enabled = true;
                    mainTabControl.SelectedTab = this.inputTabPage;
                    loads = new LoadClass();
                    ChangeLabelsToSI();
                    ProjectClass.MainVoltage = loadedProject.MainVoltage;
                    UpdateAfterMotorChange();
                }
                else
                {
                    return;
                }
            }

            // Only a project that is read and accepted becomes the working file.
            this.workingProjectFileName = fileName;
            editProjectType = loadedProject;

            this.manufacturerTextBox.Visible = false;
            this.manufacturerLabel.Visible = false;
            this.typeDesignationTextBox.Visible = false;
            this.typeDesignationLabel.Visible = false;
            ProjectClass.OpenSavedProject = true;
            this.maxAmbientTemperatureTextBox.Text = loadedProject.AmbientTemperature.ToString();
            this.maxAltitudeTextBox.Text = loadedProject.MaxAltitude.ToString();
            this.mainVoltageComboBox.Text = loadedProject.MainVoltage.ToString();
            this.frequencyComboBox.Text = loadedProject.Frequency.ToString();

            // The saved motor data is applied to whichever motor is selected now, before names,
            // poles and power are set.
            motors.SelectedMotor.SetMotorDataType(loadedProject.SelectedMotor);
          
            motors.SelectedMotor.Manufacturer = loadedProject.MotorManufacturer;
            motors.SelectedMotor.TypeDesignation = loadedProject.MotorTypeDesignation;

            motors.SelectedMotor.MotorData.Poles = loadedProject.SelectedMotor.MotorProperties.Poles;
            motors.SelectedMotor.MotorData.RtdPower = loadedProject.SelectedMotor.MotorProperties.RtdPower;
            motors.SelectedMotor.IsSelectedManualEdited = true;
            // A non-default motor with empty names is treated like the default; only a named motor
            // keeps its names visible and sets unnamedMotor to false.
            if (loadedProject.DefaultMotorSelected == false)
            {
                if (motors.SelectedMotor.Manufacturer == "" && motors.SelectedMotor.TypeDesignation == "")
                {
                    this.manufacturerTextBox.Visible = false;
                    this.manufacturerLabel.Visible = false;
                    this.typeDesignationTextBox.Visible = false;
                    this.typeDesignationLabel.Visible = false;
                }


                else
                {
                    this.manufacturerTextBox.Text = motors.SelectedMotor.Manufacturer;
                    this.manufacturerTextBox.Visible = true;
                    this.manufacturerLabel.Visible = true;
                    this.typeDesignationTextBox.Text = motors.SelectedMotor.TypeDesignation;
                    this.typeDesignationTextBox.Visible = true;
                    this.typeDesignationLabel.Visible = true;
                   
                    motors.IsDefaultMotorSelected = false;
                    unnamedMotor = false;
                }
            }
            else
            {
                this.manufacturerTextBox.Visible = false;
                this.manufacturerLabel.Visible = false;
                this.typeDesignationTextBox.Visible = false;
                this.typeDesignationLabel.Visible = false;
            }

            // The saved load replaces the selected one, creating a SelectedLoadClass from the
            // saved curve index when none exists.
            if (loadedProject.SelectedLoad == null)
            {
                loads.SelectedLoad = null;
            }
            else
            {
                if (loads.SelectedLoad == null)
                {
                    loads.SelectedLoad = new SelectedLoadClass(loads, loadedProject.SelectedLoad.LoadCurveIndex);
                }
                loads.SelectedLoad.LoadData = loadedProject.SelectedLoad;
                loads.SelectedLoad.LoadShaftSpeed = loadedProject.LoadShaftSpeed;
            }

            // A saved user-edited load is added to the load list under the key USEREDITEDLOAD with
            // its name; the list is unbound while it is extended and bound again afterwards.
            if (loadedProject.UserEditedLoad == null)
            {
                loads.UserEditedLoad = null;
            }
            else
            {
                if (loads.UserEditedLoad == null)
                {
                    loads.UserEditedLoad = new SelectedLoadClass(loads, loadedProject.UserEditedLoad.LoadCurveIndex);
                }
                loads.UserEditedLoad.LoadData = loadedProject.UserEditedLoad;
                loads.UserEditedTypeCurve = loadedProject.UserEditedLoadCurve;

                typeOfLoadComboBox.DataSource = null;
                typeOfLoadComboBox.Items.Clear();
                typeOfLoadComboBox.DisplayMember = "Value";
                typeOfLoadComboBox.ValueMember = "Key";

                loads.TypeOfLoadDataSource.Add(new DictionaryEntry("USEREDITEDLOAD", loads.UserEditedLoad.LoadData.Name));

                typeOfLoadComboBox.DataSource = loads.TypeOfLoadDataSource;


            }


            // Selecting the saved index runs the load type handler, which reapplies the load once
            // all values are defined.
            typeOfLoadComboBox.SelectedIndex = loadedProject.SelectedLoadIndex;
            // MILoadShaft is saved in kgm² and converted for Imperial display; writing the box
            // runs LoadShaftTextBoxTextChanged, which stores it back in kgm².
            if (loads.SelectedLoad == null)
            {
                this.loadShaftTextBox.Text = "0";
            }
            else if (ProjectClass.NEMASelected)
            {
                loadShaftInertia = Convert.ToDouble(loadedProject.MILoadShaft);
                this.loadShaftTextBox.Text = MetricConversion.ConvertKgmToLbft(loadShaftInertia);
            }
            else
            {
                this.loadShaftTextBox.Text = loadedProject.MILoadShaft;
            }

            loads.UserEditedTypeCurve = loadedProject.UserEditedLoadCurve;
            // The selected load is also used as the user-edited load, taking the saved name when
            // the file has one.
            loads.UserEditedLoad = loads.SelectedLoad;
            if (loadedProject.UserEditedLoadName != null)
            {
                loads.UserEditedLoad.LoadData.Name = loadedProject.UserEditedLoadName;
            }

            string typeOfLoadIndex = ((DictionaryEntry)typeOfLoadComboBox.SelectedItem).Key.ToString();
           
            // The manufacturer text decides which catalogues are searched with the type
            // designation. A default or nameless motor (unnamedMotor true) is looked up in the
            // main catalogue by poles and power only.
            if ((this.manufacturerTextBox.Text == "DRAVEVIO Motors") && (unnamedMotor == false))
            {
                // One manufacturer text searches the main catalogue with the type designation; the
                // other searches the Imperial catalogues with it and clears
                // IsSelectedManualEdited.
                motors.FindMotor(loadedProject.SelectedMotor.MotorProperties.Poles, loadedProject.SelectedMotor.MotorProperties.RtdPower, this.typeDesignationTextBox.Text);
            }
            else if ((this.manufacturerTextBox.Text == "DRAVEVIO") && (unnamedMotor == false))
            {
                motors.SelectedMotor.IsSelectedManualEdited = false;
                nemaMotors.FindMotor(loadedProject.SelectedMotor.MotorProperties.Poles, loadedProject.SelectedMotor.MotorProperties.RtdPower, this.typeDesignationTextBox.Text);
                velnerixMotors.FindMotor(loadedProject.SelectedMotor.MotorProperties.Poles, loadedProject.SelectedMotor.MotorProperties.RtdPower, this.typeDesignationTextBox.Text);
            }
            else
            {
                motors.FindMotor(loadedProject.SelectedMotor.MotorProperties.Poles, loadedProject.SelectedMotor.MotorProperties.RtdPower);
                nemaMotors.FindMotor(loadedProject.SelectedMotor.MotorProperties.Poles, loadedProject.SelectedMotor.MotorProperties.RtdPower);
                velnerixMotors.FindMotor(loadedProject.SelectedMotor.MotorProperties.Poles, loadedProject.SelectedMotor.MotorProperties.RtdPower, this.typeDesignationTextBox.Text);
            }

            // The saved ratings overwrite what the lookup found, so the project's own motor values
            // are the ones used.
            motors.SelectedMotor.MotorData.RtdIn400 = loadedProject.SelectedMotor.MotorProperties.RtdIn400;
            motors.SelectedMotor.MotorData.RtdIst400 = loadedProject.SelectedMotor.MotorProperties.RtdIst400;
            motors.SelectedMotor.MotorData.RtdSpeed400 = loadedProject.SelectedMotor.MotorProperties.RtdSpeed400;
            motors.SelectedMotor.MotorData.RtdTmax400 = loadedProject.SelectedMotor.MotorProperties.RtdTmax400;
            motors.SelectedMotor.MotorData.RtdTst400 = loadedProject.SelectedMotor.MotorProperties.RtdTst400;
            motors.SelectedMotor.MotorData.RtdTn = loadedProject.SelectedMotor.MotorProperties.RtdTn;
            motors.SelectedMotor.MotorData.Jrot = loadedProject.SelectedMotor.MotorProperties.Jrot;

            // Marks the motor data as coming from a file, so PrepareCalculationTabPage and
            // LoadMotorDataForm do not replace the rated current with the Imperial table value.
            ProjectClass.EditGridUpdated = true;
            
            UpdateForm();

            // The poles and power handlers are detached while their boxes are set, so they cannot
            // run UpdateAfterMotorChange and swap the restored motor for a catalogue lookup; they
            // are attached again below.
            this.noOfPolesComboBox.SelectedIndexChanged -= new EventHandler(NoOfPolesComboBoxSelectedIndexChanged);
            this.ratedPowerTextBox.TextChanged -= new EventHandler(ratedPowerTextBox_TextChanged);
            this.noOfPolesComboBox.Text = loadedProject.SelectedMotor.MotorProperties.Poles.ToString();
            if (ProjectClass.NEMASelected)
            {
                this.ratedPowerTextBox.Text = MetricConversion.ConvertKwToHp(loadedProject.SelectedMotor.MotorProperties.RtdPower);
            }
            else
            {
                this.ratedPowerTextBox.Text = loadedProject.SelectedMotor.MotorProperties.RtdPower.ToString();
            }
            // ProjectClass gets the poles and the exact kW power directly, since the detached
            // handlers did not store them.
            ProjectClass.NumberOfPoles = ProjectClass.ToNullableInt(noOfPolesComboBox.Text);
            ProjectClass.RatedPower = loadedProject.SelectedMotor.MotorProperties.RtdPower;
            this.resetToDefaultButton.Visible = true;
            ProjectClass.OpenSavedProject = true;
            this.loadTorqueAtRatedSpeedTextBox.Text = loadedProject.PowerInService.ToString();
            // The starts option is turned on only for a positive saved count, and the
            // intermittence option only for an on factor other than 50.
            if (loadedProject.NumberOfStarts > 0)
            {
                this.startsPerHourCheckBox.Checked = true;
                this.startsPerHourTextBox.Text = loadedProject.NumberOfStarts.ToString();
            }
            if (loadedProject.OnFactor != 50)
            {
                this.intermittencecFactorCheckBox.Checked = true;
                this.onTextBox.Text = loadedProject.OnFactor.ToString();
            }
            this.byPassContactorCheckBox.Checked = loadedProject.ByPassContactor;

            noOfPolesComboBox.SelectedIndexChanged += new EventHandler(NoOfPolesComboBoxSelectedIndexChanged);
            this.ratedPowerTextBox.TextChanged += new EventHandler(ratedPowerTextBox_TextChanged);

            // The relative starting current is restored last, after all the updates above have
            // run.
            ProjectClass.RelativeStartingCurrent = loadedProject.RelativeStartingCurrent;
        }

        void ExitToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Closes with DialogResult.Abort, a different result from the Retry of a language
            // change.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        void NewProjectToolStripMenuItemClick(object sender, EventArgs e)
        {

            // A new project no longer takes motor names from a loaded file.
            ProjectClass.OpenSavedProject = false;

            this.mainTabControl.SelectedTab = this.inputTabPage;
            // Imperial mode resets through ChangeUnitsToImperial, which sets Imperial defaults; SI
            // mode through InitProject.
            if (ProjectClass.NEMASelected)
            {
                ChangeUnitsToImperial();
            }
            else
            {
                this.InitProject();
            }
            
        }


        void LanguageComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeReportLanguage();
        }

        /// <summary>
        /// Saves the chosen language as the report language setting at once, ignoring an empty
        /// selection.
        /// </summary>
        private void ChangeReportLanguage()
        {
            if (languageComboBox.SelectedItem == null)
            {
                return;
            }

            string reportLanguage = ((DictionaryEntry)languageComboBox.SelectedItem).Key.ToString();

            Properties.Settings.Default.ReportLanguage = reportLanguage;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Double-clicking a row shows the history data of that row's family.
        /// </summary>
        void SoftStartersListViewDoubleClick(object sender, EventArgs e)
        {
            if (softStartersListView.SelectedItems.Count != 1)
            {
                return;
            }

            ISoftstarterFamily selectedSoftStarter = (ISoftstarterFamily)softStartersListView.SelectedItems[0].Tag;

            HistoryForm historyForm = new HistoryForm(selectedSoftStarter.GetHistoryData());
            historyForm.ShowDialog();
        }

        /// <summary>
        /// Both help entries open the help file in the application folder and set it as the
        /// HelpProvider's namespace, so F1 help uses the same file.
        /// </summary>
        void ContentsToolStripMenuItemClick(object sender, EventArgs e)
        {
            string helpFile = Application.StartupPath + "\\BelveVik5.chm";
            HelpProvider.HelpNamespace = helpFile;
            Help.ShowHelp(this, helpFile);
        }
        void HelpButtonClick(object sender, EventArgs e)
        {
            string helpFile = Application.StartupPath + "\\BelveVik5.chm";
            HelpProvider.HelpNamespace = helpFile;
            Help.ShowHelp(this, helpFile);
        }

        void PreviousButtonClick(object sender, EventArgs e)
        {
            if (mainTabControl.SelectedTab == inputTabPage)
            {
                return;
            }
            else if (mainTabControl.SelectedTab == calcTabPage)
            {
                mainTabControl.SelectedTab = inputTabPage;
            }
            else
            {
                mainTabControl.SelectedTab = calcTabPage;
            }
        }

        void NextButtonClick(object sender, EventArgs e)
        {
            if (mainTabControl.SelectedTab == inputTabPage)
            {
                mainTabControl.SelectedTab = calcTabPage;
                return;
            }
            else if (mainTabControl.SelectedTab == calcTabPage)
            {
                mainTabControl.SelectedTab = resultTabPage;
            }
        }

        /// <summary>
        /// Saves over the file last opened; without one, asks for a name.
        /// </summary>
        void SaveToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (workingProjectFileName == string.Empty)
            {
                SaveProjectAs();
            }
            else
            {
                SaveProject(workingProjectFileName);
            }

        }

        /// <summary>
        /// An emptied box gets 4 back and keeps focus; otherwise a bare separator at either end is
        /// completed with a zero.
        /// </summary>
        void RelativeCurrentTextBoxLeave(object sender, EventArgs e)
        {
            if (this.relativeCurrentTextBox.Text == string.Empty)
            {
                this.relativeCurrentTextBox.Focus();
                this.relativeCurrentTextBox.Text = "4";
            }
            else
            {
                LeaveFocus(sender, e);
            }
        }

        /// <summary>
        /// After confirmation the project resets to SI: InitProject sets the SI defaults, a fresh
        /// LoadClass is created, and ChangeLabelsAndValuesToSI saves the preference and reruns the
        /// lookups.
        /// </summary>
        void SiToolStripMenuItemClick(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(MainFormTexts.InputTab_DefaultSIValues, MainFormTexts.InputTab_MsgWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result == DialogResult.OK)
            {
                ProjectClass.NEMASelected = false;
                this.siToolStripMenuItem.Enabled = false;
                this.imperialToolStripMenuItem.Enabled = true;
                mainTabControl.SelectedTab = this.inputTabPage;
                InitProject();
                loads = new LoadClass();
                ChangeLabelsAndValuesToSI();
            }
        }

        /// <summary>
        /// After confirmation the project switches to Imperial with a fresh LoadClass and the
        /// Imperial defaults.
        /// </summary>
        void ImperialToolStripMenuItemClick(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(MainFormTexts.InputTab_DefaultImperialValues, MainFormTexts.InputTab_MsgWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result == DialogResult.OK)
            {
                ProjectClass.NEMASelected = true;
                this.siToolStripMenuItem.Enabled = true;
                this.imperialToolStripMenuItem.Enabled = false;
                mainTabControl.SelectedTab = this.inputTabPage;
                loads = new LoadClass();
                ChangeUnitsToImperial();
            }
        }

        /// <summary>
        /// Sets unit suffixes by keeping each label's text up to its '[' and appending the unit and
        /// ']': "Altitude [ft]" becomes "Altitude [m]", and a label without '[' is replaced by the
        /// unit text alone. The voltage and frequency lists are refilled with the SI choices; no
        /// item is selected here.
        /// </summary>
        public void ChangeLabelsToSI()
        {
            string changingLabel = maxAmbientTemperatureLabel.Text;
            int tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            maxAmbientTemperatureLabel.Text = changingLabel + "C]";
            altitudeToolTip.SetToolTip(maxAmbientTemperatureTextBox, "-25 - +60");

            changingLabel = loadShaftLabel.Text;
            tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            loadShaftLabel.Text = changingLabel + "kgm²]";
            changingLabel = motorShaftLabel.Text;
            tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            motorShaftLabel.Text = changingLabel + "kgm²]";

            changingLabel = maxAltitudeLabel.Text;
            tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            maxAltitudeLabel.Text = changingLabel + "m]";
            altitudeToolTip.SetToolTip(maxAltitudeTextBox, "1000 - 4000");

            changingLabel = ratedPowerLabel.Text;
            tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            ratedPowerLabel.Text = changingLabel + "kW]";

            changingLabel = absoluteTorqueLabel.Text;
            tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            absoluteTorqueLabel.Text = changingLabel + "Nm]";

            mainVoltageComboBox.Items.Clear();
            frequencyComboBox.Items.Clear();
            string[] voltageInItems = { "200", "208", "220", "230", "240", "380", "400", "415", "440", "480", "500", "525", "550", "575", "600", "660", "690" };
            string[] frequencyInItem = { "50", "60" };
            this.mainVoltageComboBox.Items.AddRange(voltageInItems);
            this.frequencyComboBox.Items.AddRange(frequencyInItem);
        }


        /// <summary>
        /// Saves the SI preference, resets every input and result option to SI defaults, repeats
        /// the motor lookups, and reapplies the load type and the motor update.
        /// </summary>
        public void ChangeLabelsAndValuesToSI()
        {
            Settings.Default.ApplicationNEMAMetrics = false;
            Settings.Default.Save();
            ChangeLabelsToSI();

            mainVoltageComboBox.Items.Clear();
            frequencyComboBox.Items.Clear();
            string[] voltageInItems = { "200", "208", "220", "230", "240", "380", "400", "415", "440", "480", "500", "525", "550", "575", "600", "660", "690" };
            string[] frequencyInItem = { "50", "60" };
            this.mainVoltageComboBox.Items.AddRange(voltageInItems);
            this.mainVoltageComboBox.Text = "400";
            this.frequencyComboBox.Items.AddRange(frequencyInItem);
            this.frequencyComboBox.Text = "50";
            this.maxAmbientTemperatureTextBox.Text = "40";
            this.loadShaftTextBox.Text = "0";
            this.motorShaftTextBox.Text = "0";
            this.maxAltitudeTextBox.Text = "1000";
            ratedPowerTextBox.Text = "11";
            // Stored directly so the lookups below use 11 kW.
            ProjectClass.RatedPower = 11.0;
            this.manufacturerLabel.Visible = false;
            this.manufacturerTextBox.Visible = false;
            this.manufacturerTextBox.Text = "";
            this.typeDesignationLabel.Visible = false;
            this.typeDesignationTextBox.Visible = false;
            this.typeDesignationTextBox.Text = "";
            this.resetToDefaultButton.Visible = false;
            noOfPolesComboBox.Text = "4";
            this.loadShaftTextBox.ReadOnly = true;
            this.typeOfLoadComboBox.SelectedIndex = 0;
            ProjectClass.RelativeStartingCurrent = StaticClass.DefaultRelativeStartingCurrent;
            this.relativeCurrentTextBox.Text = ProjectClass.RelativeStartingCurrent.ToString();
            this.startsPerHourCheckBox.Checked = false;
            this.intermittencecFactorCheckBox.Checked = false;
            this.onTextBox.Text = "50";
            this.byPassContactorCheckBox.Checked = false;

            this.languageComboBox.SelectedIndex = 0;
            this.supplyVoltageComboBox.Enabled = false;
            this.faultContactComboBox.Enabled = false;
            this.softStarterOrderCodeTextBox.Text = "";
            this.softStarterTypeDesignationTextBox.Text = "";
            motors.IsDefaultMotorSelected = true;
            

            motors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);
            nemaMotors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);
            velnerixMotors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);
            this.TypeOfLoadValueChanged();
            this.UpdateAfterMotorChange();
        }

        /// <summary>
        /// Imperial counterpart of ChangeLabelsToSI: °F, lb-ft², ft, hp and lb-ft suffixes, and the
        /// Imperial voltage list with 60 Hz only.
        /// </summary>
        public void ChangeLabelsToImperial()
        {
            string changingLabel = maxAmbientTemperatureLabel.Text;
            int tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            this.maxAmbientTemperatureLabel.Text = changingLabel + "F]";
            altitudeToolTip.SetToolTip(maxAmbientTemperatureTextBox, "9 - 140");

            changingLabel = this.loadShaftLabel.Text;
            tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            this.loadShaftLabel.Text = changingLabel + "lb-ft²]";
            changingLabel = this.motorShaftLabel.Text;
            tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            this.motorShaftLabel.Text = changingLabel + "lb-ft²]";

            changingLabel = maxAltitudeLabel.Text;
            tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            this.maxAltitudeLabel.Text = changingLabel + "ft]";
            altitudeToolTip.SetToolTip(maxAltitudeTextBox, "3281 - 13124");

            changingLabel = ratedPowerLabel.Text;
            tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            this.ratedPowerLabel.Text = changingLabel + "hp]";

            changingLabel = absoluteTorqueLabel.Text;
            tmpIndex = changingLabel.IndexOf("[");
            changingLabel = changingLabel.Substring(0, tmpIndex + 1);
            this.absoluteTorqueLabel.Text = changingLabel + "lb-ft]";


            mainVoltageComboBox.Items.Clear();
            frequencyComboBox.Items.Clear();
            string[] voltageInItems = { "208", "240", "415", "480", "600" };
            string[] frequencyInItem = { "60" };
            this.mainVoltageComboBox.Items.AddRange(voltageInItems);
            this.frequencyComboBox.Items.AddRange(frequencyInItem);
        }
        /// <summary>
        /// Saves the Imperial preference and starts a new Imperial project: curve objects are
        /// recreated, labels and lists switched, and defaults set (480 V, 60 Hz, 104 °F, 3281 ft, 4
        /// poles, 14.7 hp, zero inertia). The load list is rebound, its first entry applied and the
        /// motor updated.
        /// </summary>
        public void ChangeUnitsToImperial()
        {
            Settings.Default.ApplicationNEMAMetrics = true;
            Settings.Default.Save();
            this.loadCurve = new LoadCurveClass(loadCurvePanel);
            this.torqueCurve = new MotorCurveClass(torquePanel);
            this.torqueLoadCurve = new LoadCurveClass(torquePanel);
            this.currentCurve = new CurrentCurveClass(currentPanel);
            this.motorCurve = new MotorCurveClass(motorCurvePanel);
            ChangeLabelsToImperial();

            this.mainVoltageComboBox.Items.Clear();
            this.frequencyComboBox.Items.Clear();
            string[] voltageInItems = { "208", "240", "415", "480", "600" };
            string[] frequencyInItem = { "60" };
            this.mainVoltageComboBox.Items.AddRange(voltageInItems);
            this.frequencyComboBox.Items.AddRange(frequencyInItem);
            this.mainVoltageComboBox.Text = "480";
            this.frequencyComboBox.Text = "60";
            this.maxAmbientTemperatureTextBox.Text = "104";
            this.maxAltitudeTextBox.Text = "3281";
            this.loadShaftTextBox.Text = "0";
            this.motorShaftTextBox.Text = "0";
            // Set before the poles, as in InitProject, for a window restarted in Imperial units.
            this.loadTorqueAtRatedSpeedTextBox.Text = "100";
            // 14.7 hp is built with the culture's separator so it parses; ProjectClass.RatedPower
            // is then set to 11 kW directly.
            ratedPowerTextBox.Text = "14" + strDecimal + "7";
            ProjectClass.RatedPower = 11.0;


            ratedPowerTextBox.Enabled = true;
            ratedPowerTextBox.ReadOnly = false;
            ratedPowerTextBox_Validating(ratedPowerTextBox, new System.ComponentModel.CancelEventArgs());
            this.manufacturerLabel.Visible = false;
            this.manufacturerTextBox.Visible = false;
            this.manufacturerTextBox.Text = "";
            this.typeDesignationLabel.Visible = false;
            this.typeDesignationTextBox.Visible = false;
            this.typeDesignationTextBox.Text = "";
            this.resetToDefaultButton.Visible = false;
            noOfPolesComboBox.Text = "4";
            this.noOfPolesComboBox.Enabled = true;
            this.loadShaftTextBox.ReadOnly = true;
            this.typeOfLoadComboBox.DataSource = null;
            this.typeOfLoadComboBox.Items.Clear();
            this.typeOfLoadComboBox.DisplayMember = "Value";
            this.typeOfLoadComboBox.ValueMember = "Key";

            ProjectClass.RelativeStartingCurrent = StaticClass.DefaultRelativeStartingCurrent;
            this.relativeCurrentTextBox.Text = ProjectClass.RelativeStartingCurrent.ToString();
            this.startsPerHourCheckBox.Checked = false;
            this.intermittencecFactorCheckBox.Checked = false;
            this.onTextBox.Text = "50";
            this.byPassContactorCheckBox.Checked = false;

            FillReportLanguageComboBox();

            this.supplyVoltageComboBox.Enabled = false;
            this.faultContactComboBox.Enabled = false;
            this.softStarterOrderCodeTextBox.Text = "";
            this.softStarterTypeDesignationTextBox.Text = "";

            motors.IsDefaultMotorSelected = true;
            motors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);
            nemaMotors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);
            velnerixMotors.FindMotor((int)ProjectClass.NumberOfPoles, (double)ProjectClass.RatedPower);

            typeOfLoadComboBox.DataSource = loads.TypeOfLoadDataSource;

            if (typeOfLoadComboBox.Items.Count > 0)
            {
                typeOfLoadComboBox.SelectedIndex = 0;
            }

            TypeOfLoadValueChanged();

            this.UpdateAfterMotorChange();
        }

        void ratedPowerTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Stores the typed rated power in kW, converting from hp in Imperial mode, raises values
        /// below 0.1 kW to 0.1 and reruns the motor update. An empty Imperial box leaves the stored
        /// power unchanged, while empty SI text stores null.
        /// </summary>
        void ratedPowerTextBox_TextChanged(object sender, EventArgs e)
        {

            string ratedPowerKw;
            if (ProjectClass.NEMASelected)
            {
                if (!string.IsNullOrEmpty(ratedPowerTextBox.Text))
                {
                    ratedPowerKw = MetricConversion.ConvertHpToKw(Convert.ToDouble(ratedPowerTextBox.Text));
                    ProjectClass.RatedPower = ProjectClass.ToNullableDouble(ratedPowerKw);
                }
            }
            else
            {
                ProjectClass.RatedPower = ProjectClass.ToNullableDouble(this.ratedPowerTextBox.Text);
            }

            if ((ProjectClass.RatedPower < 0.1) && (ProjectClass.RatedPower != null))
            {
                ProjectClass.RatedPower = 0.1;
            }
            UpdateAfterMotorChange();
        }

        /// <summary>
        /// Completes rated power entry on leaving the box: empty text is replaced by the default
        /// (14.7 hp or 11 kW) after a warning, values below 0.1 are raised to 0.1 after a warning,
        /// and the value is stored in kW.
        /// </summary>
        void ratedPowerTextBox_Leave(object sender, EventArgs e)
        {
            // Clearing EditGridUpdated lets the Imperial current table apply again after a power
            // change.
            ProjectClass.EditGridUpdated = false;

            if (this.ratedPowerTextBox.Text == string.Empty)
            {
                MessageBox.Show(MainFormTexts.InputTab_rtdPowerWarning);

                if (ProjectClass.NEMASelected)
                {
                    ratedPowerTextBox.Text = "14" + strDecimal + "7";
                }
                else
                {
                    this.ratedPowerTextBox.Text = "11";
                }
            }

            string tmpValue = this.ratedPowerTextBox.Text;

            string minValue = "0" + strDecimal + "1";
            if (Convert.ToDouble(tmpValue) < Convert.ToDouble(minValue))
            {
                MessageBox.Show(MainFormTexts.InputTab_rtdPowerZeroWarning + " " + minValue);
                tmpValue = minValue;
                this.ratedPowerTextBox.Text = tmpValue;
            }
            string ratedPowerText = tmpValue;
            // '.' is replaced by the culture's separator so text typed with a dot parses in a
            // culture that uses a comma.
            ratedPowerText = ratedPowerText.Replace(".", strDecimal);

            if (ProjectClass.NEMASelected)
            {
                ratedPowerText = MetricConversion.ConvertHpToKw(Convert.ToDouble(ratedPowerText));
                ProjectClass.RatedPower = ProjectClass.ToNullableDouble(ratedPowerText);
            }
            else
            {
                ProjectClass.RatedPower = ProjectClass.ToNullableDouble(ratedPowerText);
            }

            UpdateAfterMotorChange();

            // Written after the update, since the lookup there may have selected a different motor
            // object.
            motors.SelectedMotor.MotorData.RtdPower = (double)ProjectClass.RatedPower;
        }

        void TypeOfLoadComboBoxClick(object sender, EventArgs e)
        {
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Disposes the components container, which owns the tooltip, and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies the localised layout and texts from the form's resources,
        /// sets the F1 help flags and wires the event handlers; layout is suspended while controls
        /// are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainTabControl = new TabControl();
            this.inputTabPage = new TabPage();
            this.loadDataGroupBox = new GroupBox();
            this.lblLoadTorqueCurve = new Label();
            this.momentOfInertiaGroupBox = new GroupBox();
            this.motorShaftTextBox = new TextBox();
            this.motorShaftLabel = new Label();
            this.loadShaftTextBox = new TextBox();
            this.loadShaftLabel = new Label();
            this.loadCurvePanel = new Panel();
            this.loadTorqueAtRatedSpeedTextBox = new TextBox();
            this.editLoadButton = new Button();
            this.typeOfLoadComboBox = new ComboBox();
            this.typeOfLoadLabel = new Label();
            this.loadTorqueAtRatedSpeedLabel = new Label();
            this.motorDataGroupBox = new GroupBox();
            this.lblMotorTorqueCurve = new Label();
            this.typeDesignationTextBox = new TextBox();
            this.motorCurvePanel = new Panel();
            this.manufacturerTextBox = new TextBox();
            this.resetToDefaultButton = new Button();
            this.ratedPowerTextBox = new TextBox();
            this.editMotorButton = new Button();
            this.noOfPolesComboBox = new ComboBox();
            this.selectMotorButton = new Button();
            this.ratedPowerLabel = new Label();
            this.noOfPolesLabel = new Label();
            this.manufacturerLabel = new Label();
            this.typeDesignationLabel = new Label();
            this.generalDataGroupBox = new GroupBox();
            this.mainVoltageComboBox = new ComboBox();
            this.frequencyComboBox = new ComboBox();
            this.maxAltitudeTextBox = new TextBox();
            this.mainVoltageLabel = new Label();
            this.frequencyLabel = new Label();
            this.maxAmbientTemperatureTextBox = new TextBox();
            this.maxAmbientTemperatureLabel = new Label();
            this.maxAltitudeLabel = new Label();
            this.calcTabPage = new TabPage();
            this.minimumStartingTimeLabel = new Label();
            this.groupBox2 = new GroupBox();
            this.absoluteTorqueTextBox = new TextBox();
            this.absoluteTorqueLabel = new Label();
            this.absoluteCurrentTextBox = new TextBox();
            this.absoluteCurrentLabel = new Label();
            this.relativeCurrentTextBox = new TextBox();
            this.relativeCurrentLabel = new Label();
            this.relativeTorqueTextBox = new TextBox();
            this.relativeTorqueLabel = new Label();
            this.startingTimeLabel = new Label();
            this.startingTimeTextBox = new TextBox();
            this.motorWillNotStartLabel = new Label();
            this.currentLabel = new Label();
            this.torqueCurveGroupBox = new GroupBox();
            this.torquePanel = new Panel();
            this.groupBox1 = new GroupBox();
            this.currentPanel = new Panel();
            this.resultTabPage = new TabPage();
            this.reportGroupBox = new GroupBox();
            this.createReportButton = new Button();
            this.languageComboBox = new ComboBox();
            this.suitableSoftstartersgroupBox = new GroupBox();
            this.softStartersListView = new ListView();
            this.nameColumnHeader = new ColumnHeader();
            this.typeColumnHeader = new ColumnHeader();
            this.iRtdColumnHeader = new ColumnHeader();
            this.maxVoltColumnHeader = new ColumnHeader();
            this.startsPerHourColumnHeader = new ColumnHeader();
            this.olClassColumnHeader = new ColumnHeader();
            this.resultInputGroupBox = new GroupBox();
            this.onTextBox = new TextBox();
            this.intermittencecFactorCheckBox = new CheckBox();
            this.offLabel = new Label();
            this.optimizedSoftStarterCheckBox = new CheckBox();
            this.offTextBox = new TextBox();
            this.applyButton = new Button();
            this.onLabel = new Label();
            this.byPassContactorCheckBox = new CheckBox();
            this.startsPerHourCheckBox = new CheckBox();
            this.startsPerHourTextBox = new TextBox();
            this.selectedSoftstarterGroupBox = new GroupBox();
            this.softStarterOrderCodeTextBox = new TextBox();
            this.softStarterTypeDesignationTextBox = new TextBox();
            this.softStarterTypeDesignationLabel = new Label();
            this.softStarterOrderCodeLabel = new Label();
            this.selectAttributesGroupBox = new GroupBox();
            this.supplyVoltageComboBox = new ComboBox();
            this.supplyVoltageLabel = new Label();
            this.faultContactComboBox = new ComboBox();
            this.faultContactLabel = new Label();
            this.helpButton = new Button();
            this.previousButton = new Button();
            this.nextButton = new Button();
            this.mainMenuStrip = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.changeLanguageToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.changeMetricsToolStripMenuItem = new ToolStripMenuItem();
            this.siToolStripMenuItem = new ToolStripMenuItem();
            this.imperialToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.contentsToolStripMenuItem = new ToolStripMenuItem();
            this.aboutBelveVikToolStripMenuItem = new ToolStripMenuItem();
            this.konverteraMotordataToolStripMenuItem = new ToolStripMenuItem();
            this.altitudeToolTip = new ToolTip(this.components);
            this.HelpProvider = new HelpProvider();
            this.mainTabControl.SuspendLayout();
            this.inputTabPage.SuspendLayout();
            this.loadDataGroupBox.SuspendLayout();
            this.momentOfInertiaGroupBox.SuspendLayout();
            this.motorDataGroupBox.SuspendLayout();
            this.generalDataGroupBox.SuspendLayout();
            this.calcTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.torqueCurveGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.resultTabPage.SuspendLayout();
            this.reportGroupBox.SuspendLayout();
            this.suitableSoftstartersgroupBox.SuspendLayout();
            this.resultInputGroupBox.SuspendLayout();
            this.selectedSoftstarterGroupBox.SuspendLayout();
            this.selectAttributesGroupBox.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.inputTabPage);
            this.mainTabControl.Controls.Add(this.calcTabPage);
            this.mainTabControl.Controls.Add(this.resultTabPage);
            resources.ApplyResources(this.mainTabControl, "mainTabControl");
            this.mainTabControl.Multiline = true;
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.HelpProvider.SetShowHelp(this.mainTabControl, ((bool)(resources.GetObject("mainTabControl.ShowHelp"))));
            this.mainTabControl.SelectedIndexChanged += new EventHandler(this.MainTabControlSelectedIndexChanged);
            this.mainTabControl.Selecting += new TabControlCancelEventHandler(this.MainTabControlSelecting);
            // 
            // inputTabPage
            // 
            this.inputTabPage.Controls.Add(this.loadDataGroupBox);
            this.inputTabPage.Controls.Add(this.motorDataGroupBox);
            this.inputTabPage.Controls.Add(this.generalDataGroupBox);
            resources.ApplyResources(this.inputTabPage, "inputTabPage");
            this.inputTabPage.Name = "inputTabPage";
            this.HelpProvider.SetShowHelp(this.inputTabPage, ((bool)(resources.GetObject("inputTabPage.ShowHelp"))));
            this.inputTabPage.UseVisualStyleBackColor = true;
            // 
            // loadDataGroupBox
            // 
            this.loadDataGroupBox.Controls.Add(this.lblLoadTorqueCurve);
            this.loadDataGroupBox.Controls.Add(this.momentOfInertiaGroupBox);
            this.loadDataGroupBox.Controls.Add(this.loadCurvePanel);
            this.loadDataGroupBox.Controls.Add(this.loadTorqueAtRatedSpeedTextBox);
            this.loadDataGroupBox.Controls.Add(this.editLoadButton);
            this.loadDataGroupBox.Controls.Add(this.typeOfLoadComboBox);
            this.loadDataGroupBox.Controls.Add(this.typeOfLoadLabel);
            this.loadDataGroupBox.Controls.Add(this.loadTorqueAtRatedSpeedLabel);
            resources.ApplyResources(this.loadDataGroupBox, "loadDataGroupBox");
            this.loadDataGroupBox.Name = "loadDataGroupBox";
            this.HelpProvider.SetShowHelp(this.loadDataGroupBox, ((bool)(resources.GetObject("loadDataGroupBox.ShowHelp"))));
            this.loadDataGroupBox.TabStop = false;
            // 
            // lblLoadTorqueCurve
            // 
            resources.ApplyResources(this.lblLoadTorqueCurve, "lblLoadTorqueCurve");
            this.lblLoadTorqueCurve.Name = "lblLoadTorqueCurve";
            this.HelpProvider.SetShowHelp(this.lblLoadTorqueCurve, ((bool)(resources.GetObject("lblLoadTorqueCurve.ShowHelp"))));
            // 
            // momentOfInertiaGroupBox
            // 
            this.momentOfInertiaGroupBox.Controls.Add(this.motorShaftTextBox);
            this.momentOfInertiaGroupBox.Controls.Add(this.motorShaftLabel);
            this.momentOfInertiaGroupBox.Controls.Add(this.loadShaftTextBox);
            this.momentOfInertiaGroupBox.Controls.Add(this.loadShaftLabel);
            resources.ApplyResources(this.momentOfInertiaGroupBox, "momentOfInertiaGroupBox");
            this.momentOfInertiaGroupBox.Name = "momentOfInertiaGroupBox";
            this.HelpProvider.SetShowHelp(this.momentOfInertiaGroupBox, ((bool)(resources.GetObject("momentOfInertiaGroupBox.ShowHelp"))));
            this.momentOfInertiaGroupBox.TabStop = false;
            // 
            // motorShaftTextBox
            // 
            resources.ApplyResources(this.motorShaftTextBox, "motorShaftTextBox");
            this.motorShaftTextBox.Name = "motorShaftTextBox";
            this.motorShaftTextBox.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.motorShaftTextBox, ((bool)(resources.GetObject("motorShaftTextBox.ShowHelp"))));
            this.motorShaftTextBox.TabStop = false;
            this.motorShaftTextBox.TextChanged += new EventHandler(this.MotorShaftTextBoxTextChanged);
            // 
            // motorShaftLabel
            // 
            resources.ApplyResources(this.motorShaftLabel, "motorShaftLabel");
            this.motorShaftLabel.Name = "motorShaftLabel";
            this.HelpProvider.SetShowHelp(this.motorShaftLabel, ((bool)(resources.GetObject("motorShaftLabel.ShowHelp"))));
            // 
            // loadShaftTextBox
            // 
            resources.ApplyResources(this.loadShaftTextBox, "loadShaftTextBox");
            this.loadShaftTextBox.Name = "loadShaftTextBox";
            this.HelpProvider.SetShowHelp(this.loadShaftTextBox, ((bool)(resources.GetObject("loadShaftTextBox.ShowHelp"))));
            this.loadShaftTextBox.TextChanged += new EventHandler(this.LoadShaftTextBoxTextChanged);
            this.loadShaftTextBox.KeyPress += new KeyPressEventHandler(this.validateKeyPress);
            // 
            // loadShaftLabel
            // 
            resources.ApplyResources(this.loadShaftLabel, "loadShaftLabel");
            this.loadShaftLabel.Name = "loadShaftLabel";
            this.HelpProvider.SetShowHelp(this.loadShaftLabel, ((bool)(resources.GetObject("loadShaftLabel.ShowHelp"))));
            // 
            // loadCurvePanel
            // 
            resources.ApplyResources(this.loadCurvePanel, "loadCurvePanel");
            this.loadCurvePanel.Name = "loadCurvePanel";
            this.HelpProvider.SetShowHelp(this.loadCurvePanel, ((bool)(resources.GetObject("loadCurvePanel.ShowHelp"))));
            this.loadCurvePanel.Paint += new PaintEventHandler(this.LoadCurvePanelPaint);
            // 
            // loadTorqueAtRatedSpeedTextBox
            // 
            resources.ApplyResources(this.loadTorqueAtRatedSpeedTextBox, "loadTorqueAtRatedSpeedTextBox");
            this.loadTorqueAtRatedSpeedTextBox.Name = "loadTorqueAtRatedSpeedTextBox";
            this.HelpProvider.SetShowHelp(this.loadTorqueAtRatedSpeedTextBox, ((bool)(resources.GetObject("loadTorqueAtRatedSpeedTextBox.ShowHelp"))));
            this.loadTorqueAtRatedSpeedTextBox.TextChanged += new EventHandler(this.LoadTorqueAtRatedSpeedTextBoxTextChanged);
            this.loadTorqueAtRatedSpeedTextBox.KeyPress += new KeyPressEventHandler(this.validateKeyPress);
            // 
            // editLoadButton
            // 
            resources.ApplyResources(this.editLoadButton, "editLoadButton");
            this.editLoadButton.Name = "editLoadButton";
            this.HelpProvider.SetShowHelp(this.editLoadButton, ((bool)(resources.GetObject("editLoadButton.ShowHelp"))));
            this.editLoadButton.UseVisualStyleBackColor = true;
            this.editLoadButton.Click += new EventHandler(this.EditLoadButtonClick);
            // 
            // typeOfLoadComboBox
            // 
            this.typeOfLoadComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.typeOfLoadComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.typeOfLoadComboBox, "typeOfLoadComboBox");
            this.typeOfLoadComboBox.Name = "typeOfLoadComboBox";
            this.HelpProvider.SetShowHelp(this.typeOfLoadComboBox, ((bool)(resources.GetObject("typeOfLoadComboBox.ShowHelp"))));
            this.typeOfLoadComboBox.SelectedIndexChanged += new EventHandler(this.TypeOfLoadComboBoxSelectedIndexChanged);
            this.typeOfLoadComboBox.Click += new EventHandler(this.TypeOfLoadComboBoxClick);
            // 
            // typeOfLoadLabel
            // 
            resources.ApplyResources(this.typeOfLoadLabel, "typeOfLoadLabel");
            this.typeOfLoadLabel.Name = "typeOfLoadLabel";
            this.HelpProvider.SetShowHelp(this.typeOfLoadLabel, ((bool)(resources.GetObject("typeOfLoadLabel.ShowHelp"))));
            // 
            // loadTorqueAtRatedSpeedLabel
            // 
            resources.ApplyResources(this.loadTorqueAtRatedSpeedLabel, "loadTorqueAtRatedSpeedLabel");
            this.loadTorqueAtRatedSpeedLabel.Name = "loadTorqueAtRatedSpeedLabel";
            this.HelpProvider.SetShowHelp(this.loadTorqueAtRatedSpeedLabel, ((bool)(resources.GetObject("loadTorqueAtRatedSpeedLabel.ShowHelp"))));
            // 
            // motorDataGroupBox
            // 
            this.motorDataGroupBox.Controls.Add(this.lblMotorTorqueCurve);
            this.motorDataGroupBox.Controls.Add(this.typeDesignationTextBox);
            this.motorDataGroupBox.Controls.Add(this.motorCurvePanel);
            this.motorDataGroupBox.Controls.Add(this.manufacturerTextBox);
            this.motorDataGroupBox.Controls.Add(this.resetToDefaultButton);
            this.motorDataGroupBox.Controls.Add(this.ratedPowerTextBox);
            this.motorDataGroupBox.Controls.Add(this.editMotorButton);
            this.motorDataGroupBox.Controls.Add(this.noOfPolesComboBox);
            this.motorDataGroupBox.Controls.Add(this.selectMotorButton);
            this.motorDataGroupBox.Controls.Add(this.ratedPowerLabel);
            this.motorDataGroupBox.Controls.Add(this.noOfPolesLabel);
            this.motorDataGroupBox.Controls.Add(this.manufacturerLabel);
            this.motorDataGroupBox.Controls.Add(this.typeDesignationLabel);
            resources.ApplyResources(this.motorDataGroupBox, "motorDataGroupBox");
            this.motorDataGroupBox.Name = "motorDataGroupBox";
            this.HelpProvider.SetShowHelp(this.motorDataGroupBox, ((bool)(resources.GetObject("motorDataGroupBox.ShowHelp"))));
            this.motorDataGroupBox.TabStop = false;
            // 
            // lblMotorTorqueCurve
            // 
            resources.ApplyResources(this.lblMotorTorqueCurve, "lblMotorTorqueCurve");
            this.lblMotorTorqueCurve.Name = "lblMotorTorqueCurve";
            // 
            // typeDesignationTextBox
            // 
            resources.ApplyResources(this.typeDesignationTextBox, "typeDesignationTextBox");
            this.typeDesignationTextBox.Name = "typeDesignationTextBox";
            this.typeDesignationTextBox.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.typeDesignationTextBox, ((bool)(resources.GetObject("typeDesignationTextBox.ShowHelp"))));
            this.typeDesignationTextBox.TextChanged += new EventHandler(this.IntermittencecFactorCheckBoxCheckedChanged);
            // 
            // motorCurvePanel
            // 
            resources.ApplyResources(this.motorCurvePanel, "motorCurvePanel");
            this.motorCurvePanel.Name = "motorCurvePanel";
            this.HelpProvider.SetShowHelp(this.motorCurvePanel, ((bool)(resources.GetObject("motorCurvePanel.ShowHelp"))));
            this.motorCurvePanel.Paint += new PaintEventHandler(this.MotorCurvePanelPaint);
            // 
            // manufacturerTextBox
            // 
            resources.ApplyResources(this.manufacturerTextBox, "manufacturerTextBox");
            this.manufacturerTextBox.Name = "manufacturerTextBox";
            this.manufacturerTextBox.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.manufacturerTextBox, ((bool)(resources.GetObject("manufacturerTextBox.ShowHelp"))));
            // 
            // resetToDefaultButton
            // 
            resources.ApplyResources(this.resetToDefaultButton, "resetToDefaultButton");
            this.resetToDefaultButton.Name = "resetToDefaultButton";
            this.HelpProvider.SetShowHelp(this.resetToDefaultButton, ((bool)(resources.GetObject("resetToDefaultButton.ShowHelp"))));
            this.resetToDefaultButton.UseVisualStyleBackColor = true;
            this.resetToDefaultButton.Click += new EventHandler(this.ResetToDefaultButtonClick);
            // 
            // ratedPowerTextBox
            // 
            resources.ApplyResources(this.ratedPowerTextBox, "ratedPowerTextBox");
            this.ratedPowerTextBox.Name = "ratedPowerTextBox";
            this.HelpProvider.SetShowHelp(this.ratedPowerTextBox, ((bool)(resources.GetObject("ratedPowerTextBox.ShowHelp"))));
            this.ratedPowerTextBox.TextChanged += new EventHandler(this.ratedPowerTextBox_TextChanged);
            this.ratedPowerTextBox.KeyPress += new KeyPressEventHandler(this.validateKeyPress);
            this.ratedPowerTextBox.Leave += new EventHandler(this.ratedPowerTextBox_Leave);
            this.ratedPowerTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ratedPowerTextBox_Validating);
            // 
            // editMotorButton
            // 
            resources.ApplyResources(this.editMotorButton, "editMotorButton");
            this.editMotorButton.Name = "editMotorButton";
            this.HelpProvider.SetShowHelp(this.editMotorButton, ((bool)(resources.GetObject("editMotorButton.ShowHelp"))));
            this.editMotorButton.UseVisualStyleBackColor = true;
            this.editMotorButton.Click += new EventHandler(this.EditMotorButtonClick);
            // 
            // noOfPolesComboBox
            // 
            this.noOfPolesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.noOfPolesComboBox.FormattingEnabled = true;
            this.noOfPolesComboBox.Items.AddRange(new object[] {
            resources.GetString("noOfPolesComboBox.Items"),
            resources.GetString("noOfPolesComboBox.Items1"),
            resources.GetString("noOfPolesComboBox.Items2"),
            resources.GetString("noOfPolesComboBox.Items3"),
            resources.GetString("noOfPolesComboBox.Items4"),
            resources.GetString("noOfPolesComboBox.Items5"),
            resources.GetString("noOfPolesComboBox.Items6"),
            resources.GetString("noOfPolesComboBox.Items7")});
            resources.ApplyResources(this.noOfPolesComboBox, "noOfPolesComboBox");
            this.noOfPolesComboBox.Name = "noOfPolesComboBox";
            this.HelpProvider.SetShowHelp(this.noOfPolesComboBox, ((bool)(resources.GetObject("noOfPolesComboBox.ShowHelp"))));
            this.noOfPolesComboBox.SelectedIndexChanged += new EventHandler(this.NoOfPolesComboBoxSelectedIndexChanged);
            // 
            // selectMotorButton
            // 
            resources.ApplyResources(this.selectMotorButton, "selectMotorButton");
            this.selectMotorButton.Name = "selectMotorButton";
            this.HelpProvider.SetShowHelp(this.selectMotorButton, ((bool)(resources.GetObject("selectMotorButton.ShowHelp"))));
            this.selectMotorButton.UseVisualStyleBackColor = true;
            this.selectMotorButton.Click += new EventHandler(this.SelectMotorButtonClick);
            // 
            // ratedPowerLabel
            // 
            resources.ApplyResources(this.ratedPowerLabel, "ratedPowerLabel");
            this.ratedPowerLabel.Name = "ratedPowerLabel";
            this.HelpProvider.SetShowHelp(this.ratedPowerLabel, ((bool)(resources.GetObject("ratedPowerLabel.ShowHelp"))));
            // 
            // noOfPolesLabel
            // 
            resources.ApplyResources(this.noOfPolesLabel, "noOfPolesLabel");
            this.noOfPolesLabel.Name = "noOfPolesLabel";
            this.HelpProvider.SetShowHelp(this.noOfPolesLabel, ((bool)(resources.GetObject("noOfPolesLabel.ShowHelp"))));
            // 
            // manufacturerLabel
            // 
            resources.ApplyResources(this.manufacturerLabel, "manufacturerLabel");
            this.manufacturerLabel.Name = "manufacturerLabel";
            this.HelpProvider.SetShowHelp(this.manufacturerLabel, ((bool)(resources.GetObject("manufacturerLabel.ShowHelp"))));
            // 
            // typeDesignationLabel
            // 
            resources.ApplyResources(this.typeDesignationLabel, "typeDesignationLabel");
            this.typeDesignationLabel.Name = "typeDesignationLabel";
            this.HelpProvider.SetShowHelp(this.typeDesignationLabel, ((bool)(resources.GetObject("typeDesignationLabel.ShowHelp"))));
            // 
            // generalDataGroupBox
            // 
            this.generalDataGroupBox.Controls.Add(this.mainVoltageComboBox);
            this.generalDataGroupBox.Controls.Add(this.frequencyComboBox);
            this.generalDataGroupBox.Controls.Add(this.maxAltitudeTextBox);
            this.generalDataGroupBox.Controls.Add(this.mainVoltageLabel);
            this.generalDataGroupBox.Controls.Add(this.frequencyLabel);
            this.generalDataGroupBox.Controls.Add(this.maxAmbientTemperatureTextBox);
            this.generalDataGroupBox.Controls.Add(this.maxAmbientTemperatureLabel);
            this.generalDataGroupBox.Controls.Add(this.maxAltitudeLabel);
            resources.ApplyResources(this.generalDataGroupBox, "generalDataGroupBox");
            this.generalDataGroupBox.Name = "generalDataGroupBox";
            this.HelpProvider.SetShowHelp(this.generalDataGroupBox, ((bool)(resources.GetObject("generalDataGroupBox.ShowHelp"))));
            this.generalDataGroupBox.TabStop = false;
            // 
            // mainVoltageComboBox
            // 
            this.mainVoltageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mainVoltageComboBox.FormattingEnabled = true;
            this.mainVoltageComboBox.Items.AddRange(new object[] {
            resources.GetString("mainVoltageComboBox.Items"),
            resources.GetString("mainVoltageComboBox.Items1"),
            resources.GetString("mainVoltageComboBox.Items2"),
            resources.GetString("mainVoltageComboBox.Items3"),
            resources.GetString("mainVoltageComboBox.Items4"),
            resources.GetString("mainVoltageComboBox.Items5"),
            resources.GetString("mainVoltageComboBox.Items6"),
            resources.GetString("mainVoltageComboBox.Items7"),
            resources.GetString("mainVoltageComboBox.Items8"),
            resources.GetString("mainVoltageComboBox.Items9"),
            resources.GetString("mainVoltageComboBox.Items10"),
            resources.GetString("mainVoltageComboBox.Items11"),
            resources.GetString("mainVoltageComboBox.Items12"),
            resources.GetString("mainVoltageComboBox.Items13"),
            resources.GetString("mainVoltageComboBox.Items14"),
            resources.GetString("mainVoltageComboBox.Items15"),
            resources.GetString("mainVoltageComboBox.Items16")});
            resources.ApplyResources(this.mainVoltageComboBox, "mainVoltageComboBox");
            this.mainVoltageComboBox.Name = "mainVoltageComboBox";
            this.HelpProvider.SetShowHelp(this.mainVoltageComboBox, ((bool)(resources.GetObject("mainVoltageComboBox.ShowHelp"))));
            this.mainVoltageComboBox.SelectedIndexChanged += new EventHandler(this.MainVoltageComboBoxSelectedIndexChanged);
            // 
            // frequencyComboBox
            // 
            this.frequencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.frequencyComboBox.FormattingEnabled = true;
            this.frequencyComboBox.Items.AddRange(new object[] {
            resources.GetString("frequencyComboBox.Items"),
            resources.GetString("frequencyComboBox.Items1")});
            resources.ApplyResources(this.frequencyComboBox, "frequencyComboBox");
            this.frequencyComboBox.Name = "frequencyComboBox";
            this.HelpProvider.SetShowHelp(this.frequencyComboBox, ((bool)(resources.GetObject("frequencyComboBox.ShowHelp"))));
            this.frequencyComboBox.SelectedIndexChanged += new EventHandler(this.FrequencyComboBoxSelectedIndexChanged);
            // 
            // maxAltitudeTextBox
            // 
            resources.ApplyResources(this.maxAltitudeTextBox, "maxAltitudeTextBox");
            this.maxAltitudeTextBox.Name = "maxAltitudeTextBox";
            this.HelpProvider.SetShowHelp(this.maxAltitudeTextBox, ((bool)(resources.GetObject("maxAltitudeTextBox.ShowHelp"))));
            this.altitudeToolTip.SetToolTip(this.maxAltitudeTextBox, resources.GetString("maxAltitudeTextBox.ToolTip"));
            this.maxAltitudeTextBox.TextChanged += new EventHandler(this.MaxAltitudeTextBoxTextChanged);
            this.maxAltitudeTextBox.KeyPress += new KeyPressEventHandler(this.validateKeyPress);
            this.maxAltitudeTextBox.Leave += new EventHandler(this.MaxAltitudeTextBoxLeave);
            // 
            // mainVoltageLabel
            // 
            resources.ApplyResources(this.mainVoltageLabel, "mainVoltageLabel");
            this.mainVoltageLabel.Name = "mainVoltageLabel";
            this.HelpProvider.SetShowHelp(this.mainVoltageLabel, ((bool)(resources.GetObject("mainVoltageLabel.ShowHelp"))));
            // 
            // frequencyLabel
            // 
            resources.ApplyResources(this.frequencyLabel, "frequencyLabel");
            this.frequencyLabel.Name = "frequencyLabel";
            this.HelpProvider.SetShowHelp(this.frequencyLabel, ((bool)(resources.GetObject("frequencyLabel.ShowHelp"))));
            // 
            // maxAmbientTemperatureTextBox
            // 
            resources.ApplyResources(this.maxAmbientTemperatureTextBox, "maxAmbientTemperatureTextBox");
            this.maxAmbientTemperatureTextBox.Name = "maxAmbientTemperatureTextBox";
            this.HelpProvider.SetShowHelp(this.maxAmbientTemperatureTextBox, ((bool)(resources.GetObject("maxAmbientTemperatureTextBox.ShowHelp"))));
            this.altitudeToolTip.SetToolTip(this.maxAmbientTemperatureTextBox, resources.GetString("maxAmbientTemperatureTextBox.ToolTip"));
            this.maxAmbientTemperatureTextBox.TextChanged += new EventHandler(this.MaxAmbientTemperatureTextBoxTextChanged);
            this.maxAmbientTemperatureTextBox.Leave += new EventHandler(this.MaxAmbientTemperatureTextBoxLeave);
            // 
            // maxAmbientTemperatureLabel
            // 
            resources.ApplyResources(this.maxAmbientTemperatureLabel, "maxAmbientTemperatureLabel");
            this.maxAmbientTemperatureLabel.Name = "maxAmbientTemperatureLabel";
            this.HelpProvider.SetShowHelp(this.maxAmbientTemperatureLabel, ((bool)(resources.GetObject("maxAmbientTemperatureLabel.ShowHelp"))));
            // 
            // maxAltitudeLabel
            // 
            resources.ApplyResources(this.maxAltitudeLabel, "maxAltitudeLabel");
            this.maxAltitudeLabel.Name = "maxAltitudeLabel";
            this.HelpProvider.SetShowHelp(this.maxAltitudeLabel, ((bool)(resources.GetObject("maxAltitudeLabel.ShowHelp"))));
            // 
            // calcTabPage
            // 
            this.calcTabPage.Controls.Add(this.minimumStartingTimeLabel);
            this.calcTabPage.Controls.Add(this.groupBox2);
            this.calcTabPage.Controls.Add(this.motorWillNotStartLabel);
            this.calcTabPage.Controls.Add(this.currentLabel);
            this.calcTabPage.Controls.Add(this.torqueCurveGroupBox);
            this.calcTabPage.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.calcTabPage, "calcTabPage");
            this.calcTabPage.Name = "calcTabPage";
            this.HelpProvider.SetShowHelp(this.calcTabPage, ((bool)(resources.GetObject("calcTabPage.ShowHelp"))));
            this.calcTabPage.UseVisualStyleBackColor = true;
            // 
            // minimumStartingTimeLabel
            // 
            resources.ApplyResources(this.minimumStartingTimeLabel, "minimumStartingTimeLabel");
            this.minimumStartingTimeLabel.ForeColor = SystemColors.ControlText;
            this.minimumStartingTimeLabel.Name = "minimumStartingTimeLabel";
            this.HelpProvider.SetShowHelp(this.minimumStartingTimeLabel, ((bool)(resources.GetObject("minimumStartingTimeLabel.ShowHelp"))));
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.absoluteTorqueTextBox);
            this.groupBox2.Controls.Add(this.absoluteTorqueLabel);
            this.groupBox2.Controls.Add(this.absoluteCurrentTextBox);
            this.groupBox2.Controls.Add(this.absoluteCurrentLabel);
            this.groupBox2.Controls.Add(this.relativeCurrentTextBox);
            this.groupBox2.Controls.Add(this.relativeCurrentLabel);
            this.groupBox2.Controls.Add(this.relativeTorqueTextBox);
            this.groupBox2.Controls.Add(this.relativeTorqueLabel);
            this.groupBox2.Controls.Add(this.startingTimeLabel);
            this.groupBox2.Controls.Add(this.startingTimeTextBox);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // absoluteTorqueTextBox
            // 
            resources.ApplyResources(this.absoluteTorqueTextBox, "absoluteTorqueTextBox");
            this.absoluteTorqueTextBox.Name = "absoluteTorqueTextBox";
            this.HelpProvider.SetShowHelp(this.absoluteTorqueTextBox, ((bool)(resources.GetObject("absoluteTorqueTextBox.ShowHelp"))));
            this.absoluteTorqueTextBox.TextChanged += new EventHandler(this.AbsoluteTorqueTextBoxTextChanged);
            // 
            // absoluteTorqueLabel
            // 
            resources.ApplyResources(this.absoluteTorqueLabel, "absoluteTorqueLabel");
            this.absoluteTorqueLabel.Name = "absoluteTorqueLabel";
            this.HelpProvider.SetShowHelp(this.absoluteTorqueLabel, ((bool)(resources.GetObject("absoluteTorqueLabel.ShowHelp"))));
            // 
            // absoluteCurrentTextBox
            // 
            resources.ApplyResources(this.absoluteCurrentTextBox, "absoluteCurrentTextBox");
            this.absoluteCurrentTextBox.Name = "absoluteCurrentTextBox";
            this.HelpProvider.SetShowHelp(this.absoluteCurrentTextBox, ((bool)(resources.GetObject("absoluteCurrentTextBox.ShowHelp"))));
            this.absoluteCurrentTextBox.TextChanged += new EventHandler(this.AbsoluteCurrentTextBoxTextChanged);
            // 
            // absoluteCurrentLabel
            // 
            resources.ApplyResources(this.absoluteCurrentLabel, "absoluteCurrentLabel");
            this.absoluteCurrentLabel.Name = "absoluteCurrentLabel";
            this.HelpProvider.SetShowHelp(this.absoluteCurrentLabel, ((bool)(resources.GetObject("absoluteCurrentLabel.ShowHelp"))));
            // 
            // relativeCurrentTextBox
            // 
            resources.ApplyResources(this.relativeCurrentTextBox, "relativeCurrentTextBox");
            this.relativeCurrentTextBox.Name = "relativeCurrentTextBox";
            this.HelpProvider.SetShowHelp(this.relativeCurrentTextBox, ((bool)(resources.GetObject("relativeCurrentTextBox.ShowHelp"))));
            this.relativeCurrentTextBox.TextChanged += new EventHandler(this.RelativeCurrentTextBoxTextChanged);
            this.relativeCurrentTextBox.Leave += new EventHandler(this.RelativeCurrentTextBoxLeave);
            // 
            // relativeCurrentLabel
            // 
            resources.ApplyResources(this.relativeCurrentLabel, "relativeCurrentLabel");
            this.relativeCurrentLabel.Name = "relativeCurrentLabel";
            this.HelpProvider.SetShowHelp(this.relativeCurrentLabel, ((bool)(resources.GetObject("relativeCurrentLabel.ShowHelp"))));
            // 
            // relativeTorqueTextBox
            // 
            resources.ApplyResources(this.relativeTorqueTextBox, "relativeTorqueTextBox");
            this.relativeTorqueTextBox.Name = "relativeTorqueTextBox";
            this.HelpProvider.SetShowHelp(this.relativeTorqueTextBox, ((bool)(resources.GetObject("relativeTorqueTextBox.ShowHelp"))));
            this.relativeTorqueTextBox.TextChanged += new EventHandler(this.RelativeTorqueTextBoxTextChanged);
            // 
            // relativeTorqueLabel
            // 
            resources.ApplyResources(this.relativeTorqueLabel, "relativeTorqueLabel");
            this.relativeTorqueLabel.Name = "relativeTorqueLabel";
            this.HelpProvider.SetShowHelp(this.relativeTorqueLabel, ((bool)(resources.GetObject("relativeTorqueLabel.ShowHelp"))));
            // 
            // startingTimeLabel
            // 
            resources.ApplyResources(this.startingTimeLabel, "startingTimeLabel");
            this.startingTimeLabel.Name = "startingTimeLabel";
            this.HelpProvider.SetShowHelp(this.startingTimeLabel, ((bool)(resources.GetObject("startingTimeLabel.ShowHelp"))));
            // 
            // startingTimeTextBox
            // 
            resources.ApplyResources(this.startingTimeTextBox, "startingTimeTextBox");
            this.startingTimeTextBox.Name = "startingTimeTextBox";
            this.HelpProvider.SetShowHelp(this.startingTimeTextBox, ((bool)(resources.GetObject("startingTimeTextBox.ShowHelp"))));
            this.startingTimeTextBox.TextChanged += new EventHandler(this.StartingTimeTextBoxTextChanged);
            // 
            // motorWillNotStartLabel
            // 
            this.motorWillNotStartLabel.BackColor = Color.White;
            this.motorWillNotStartLabel.BorderStyle = BorderStyle.FixedSingle;
            this.motorWillNotStartLabel.FlatStyle = FlatStyle.Flat;
            resources.ApplyResources(this.motorWillNotStartLabel, "motorWillNotStartLabel");
            this.motorWillNotStartLabel.ForeColor = Color.Red;
            this.motorWillNotStartLabel.Name = "motorWillNotStartLabel";
            this.HelpProvider.SetShowHelp(this.motorWillNotStartLabel, ((bool)(resources.GetObject("motorWillNotStartLabel.ShowHelp"))));
            // 
            // currentLabel
            // 
            resources.ApplyResources(this.currentLabel, "currentLabel");
            this.currentLabel.Name = "currentLabel";
            this.HelpProvider.SetShowHelp(this.currentLabel, ((bool)(resources.GetObject("currentLabel.ShowHelp"))));
            // 
            // torqueCurveGroupBox
            // 
            this.torqueCurveGroupBox.Controls.Add(this.torquePanel);
            resources.ApplyResources(this.torqueCurveGroupBox, "torqueCurveGroupBox");
            this.torqueCurveGroupBox.Name = "torqueCurveGroupBox";
            this.HelpProvider.SetShowHelp(this.torqueCurveGroupBox, ((bool)(resources.GetObject("torqueCurveGroupBox.ShowHelp"))));
            this.torqueCurveGroupBox.TabStop = false;
            // 
            // torquePanel
            // 
            resources.ApplyResources(this.torquePanel, "torquePanel");
            this.torquePanel.Name = "torquePanel";
            this.HelpProvider.SetShowHelp(this.torquePanel, ((bool)(resources.GetObject("torquePanel.ShowHelp"))));
            this.torquePanel.Paint += new PaintEventHandler(this.TorquePanelPaint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.currentPanel);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.HelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // currentPanel
            // 
            resources.ApplyResources(this.currentPanel, "currentPanel");
            this.currentPanel.Name = "currentPanel";
            this.HelpProvider.SetShowHelp(this.currentPanel, ((bool)(resources.GetObject("currentPanel.ShowHelp"))));
            this.currentPanel.Paint += new PaintEventHandler(this.CurrentPanelPaint);
            // 
            // resultTabPage
            // 
            this.resultTabPage.Controls.Add(this.reportGroupBox);
            this.resultTabPage.Controls.Add(this.suitableSoftstartersgroupBox);
            this.resultTabPage.Controls.Add(this.resultInputGroupBox);
            this.resultTabPage.Controls.Add(this.selectedSoftstarterGroupBox);
            this.resultTabPage.Controls.Add(this.selectAttributesGroupBox);
            resources.ApplyResources(this.resultTabPage, "resultTabPage");
            this.resultTabPage.Name = "resultTabPage";
            this.HelpProvider.SetShowHelp(this.resultTabPage, ((bool)(resources.GetObject("resultTabPage.ShowHelp"))));
            this.resultTabPage.UseVisualStyleBackColor = true;
            // 
            // reportGroupBox
            // 
            this.reportGroupBox.Controls.Add(this.createReportButton);
            this.reportGroupBox.Controls.Add(this.languageComboBox);
            resources.ApplyResources(this.reportGroupBox, "reportGroupBox");
            this.reportGroupBox.Name = "reportGroupBox";
            this.HelpProvider.SetShowHelp(this.reportGroupBox, ((bool)(resources.GetObject("reportGroupBox.ShowHelp"))));
            this.reportGroupBox.TabStop = false;
            // 
            // createReportButton
            // 
            resources.ApplyResources(this.createReportButton, "createReportButton");
            this.createReportButton.Name = "createReportButton";
            this.HelpProvider.SetShowHelp(this.createReportButton, ((bool)(resources.GetObject("createReportButton.ShowHelp"))));
            this.createReportButton.UseVisualStyleBackColor = true;
            this.createReportButton.Click += new EventHandler(this.CreateReportButtonClick);
            // 
            // languageComboBox
            // 
            this.languageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.languageComboBox.DropDownWidth = 160;
            this.languageComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.languageComboBox, "languageComboBox");
            this.languageComboBox.Name = "languageComboBox";
            this.HelpProvider.SetShowHelp(this.languageComboBox, ((bool)(resources.GetObject("languageComboBox.ShowHelp"))));
            this.languageComboBox.SelectedIndexChanged += new EventHandler(this.LanguageComboBoxSelectedIndexChanged);
            // 
            // suitableSoftstartersgroupBox
            // 
            this.suitableSoftstartersgroupBox.Controls.Add(this.softStartersListView);
            resources.ApplyResources(this.suitableSoftstartersgroupBox, "suitableSoftstartersgroupBox");
            this.suitableSoftstartersgroupBox.Name = "suitableSoftstartersgroupBox";
            this.HelpProvider.SetShowHelp(this.suitableSoftstartersgroupBox, ((bool)(resources.GetObject("suitableSoftstartersgroupBox.ShowHelp"))));
            this.suitableSoftstartersgroupBox.TabStop = false;
            // 
            // softStartersListView
            // 
            this.softStartersListView.Columns.AddRange(new ColumnHeader[] {
            this.nameColumnHeader,
            this.typeColumnHeader,
            this.iRtdColumnHeader,
            this.maxVoltColumnHeader,
            this.startsPerHourColumnHeader,
            this.olClassColumnHeader});
            this.softStartersListView.FullRowSelect = true;
            this.softStartersListView.HideSelection = false;
            resources.ApplyResources(this.softStartersListView, "softStartersListView");
            this.softStartersListView.MultiSelect = false;
            this.softStartersListView.Name = "softStartersListView";
            this.HelpProvider.SetShowHelp(this.softStartersListView, ((bool)(resources.GetObject("softStartersListView.ShowHelp"))));
            this.softStartersListView.UseCompatibleStateImageBehavior = false;
            this.softStartersListView.View = View.Details;
            this.softStartersListView.SelectedIndexChanged += new EventHandler(this.SoftStarterListViewSelectedIndexChanged);
            this.softStartersListView.DoubleClick += new EventHandler(this.SoftStartersListViewDoubleClick);
            // 
            // nameColumnHeader
            // 
            resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
            // 
            // typeColumnHeader
            // 
            resources.ApplyResources(this.typeColumnHeader, "typeColumnHeader");
            // 
            // iRtdColumnHeader
            // 
            resources.ApplyResources(this.iRtdColumnHeader, "iRtdColumnHeader");
            // 
            // maxVoltColumnHeader
            // 
            resources.ApplyResources(this.maxVoltColumnHeader, "maxVoltColumnHeader");
            // 
            // startsPerHourColumnHeader
            // 
            resources.ApplyResources(this.startsPerHourColumnHeader, "startsPerHourColumnHeader");
            // 
            // olClassColumnHeader
            // 
            resources.ApplyResources(this.olClassColumnHeader, "olClassColumnHeader");
            // 
            // resultInputGroupBox
            // 
            this.resultInputGroupBox.Controls.Add(this.onTextBox);
            this.resultInputGroupBox.Controls.Add(this.intermittencecFactorCheckBox);
            this.resultInputGroupBox.Controls.Add(this.offLabel);
            this.resultInputGroupBox.Controls.Add(this.optimizedSoftStarterCheckBox);
            this.resultInputGroupBox.Controls.Add(this.offTextBox);
            this.resultInputGroupBox.Controls.Add(this.applyButton);
            this.resultInputGroupBox.Controls.Add(this.onLabel);
            this.resultInputGroupBox.Controls.Add(this.byPassContactorCheckBox);
            this.resultInputGroupBox.Controls.Add(this.startsPerHourCheckBox);
            this.resultInputGroupBox.Controls.Add(this.startsPerHourTextBox);
            resources.ApplyResources(this.resultInputGroupBox, "resultInputGroupBox");
            this.resultInputGroupBox.Name = "resultInputGroupBox";
            this.HelpProvider.SetShowHelp(this.resultInputGroupBox, ((bool)(resources.GetObject("resultInputGroupBox.ShowHelp"))));
            this.resultInputGroupBox.TabStop = false;
            // 
            // onTextBox
            // 
            resources.ApplyResources(this.onTextBox, "onTextBox");
            this.onTextBox.Name = "onTextBox";
            this.onTextBox.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.onTextBox, ((bool)(resources.GetObject("onTextBox.ShowHelp"))));
            this.onTextBox.TextChanged += new EventHandler(this.OnTextBoxTextChanged);
            this.onTextBox.KeyPress += new KeyPressEventHandler(this.ValidateText);
            // 
            // intermittencecFactorCheckBox
            // 
            resources.ApplyResources(this.intermittencecFactorCheckBox, "intermittencecFactorCheckBox");
            this.intermittencecFactorCheckBox.Name = "intermittencecFactorCheckBox";
            this.HelpProvider.SetShowHelp(this.intermittencecFactorCheckBox, ((bool)(resources.GetObject("intermittencecFactorCheckBox.ShowHelp"))));
            this.intermittencecFactorCheckBox.UseVisualStyleBackColor = true;
            this.intermittencecFactorCheckBox.CheckedChanged += new EventHandler(this.IntermittencecFactorCheckBoxCheckedChanged);
            // 
            // offLabel
            // 
            resources.ApplyResources(this.offLabel, "offLabel");
            this.offLabel.Name = "offLabel";
            this.HelpProvider.SetShowHelp(this.offLabel, ((bool)(resources.GetObject("offLabel.ShowHelp"))));
            // 
            // optimizedSoftStarterCheckBox
            // 
            resources.ApplyResources(this.optimizedSoftStarterCheckBox, "optimizedSoftStarterCheckBox");
            this.optimizedSoftStarterCheckBox.Name = "optimizedSoftStarterCheckBox";
            this.HelpProvider.SetShowHelp(this.optimizedSoftStarterCheckBox, ((bool)(resources.GetObject("optimizedSoftStarterCheckBox.ShowHelp"))));
            this.optimizedSoftStarterCheckBox.UseVisualStyleBackColor = true;
            // 
            // offTextBox
            // 
            resources.ApplyResources(this.offTextBox, "offTextBox");
            this.offTextBox.Name = "offTextBox";
            this.offTextBox.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.offTextBox, ((bool)(resources.GetObject("offTextBox.ShowHelp"))));
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Name = "applyButton";
            this.HelpProvider.SetShowHelp(this.applyButton, ((bool)(resources.GetObject("applyButton.ShowHelp"))));
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new EventHandler(this.ApplyButtonClick);
            // 
            // onLabel
            // 
            resources.ApplyResources(this.onLabel, "onLabel");
            this.onLabel.Name = "onLabel";
            this.HelpProvider.SetShowHelp(this.onLabel, ((bool)(resources.GetObject("onLabel.ShowHelp"))));
            // 
            // byPassContactorCheckBox
            // 
            resources.ApplyResources(this.byPassContactorCheckBox, "byPassContactorCheckBox");
            this.byPassContactorCheckBox.Name = "byPassContactorCheckBox";
            this.HelpProvider.SetShowHelp(this.byPassContactorCheckBox, ((bool)(resources.GetObject("byPassContactorCheckBox.ShowHelp"))));
            this.byPassContactorCheckBox.UseVisualStyleBackColor = true;
            this.byPassContactorCheckBox.CheckedChanged += new EventHandler(this.ByPassContactorCheckBoxCheckedChanged);
            // 
            // startsPerHourCheckBox
            // 
            resources.ApplyResources(this.startsPerHourCheckBox, "startsPerHourCheckBox");
            this.startsPerHourCheckBox.Name = "startsPerHourCheckBox";
            this.HelpProvider.SetShowHelp(this.startsPerHourCheckBox, ((bool)(resources.GetObject("startsPerHourCheckBox.ShowHelp"))));
            this.startsPerHourCheckBox.UseVisualStyleBackColor = true;
            this.startsPerHourCheckBox.CheckedChanged += new EventHandler(this.StartsPerHourCheckBoxCheckedChanged);
            // 
            // startsPerHourTextBox
            // 
            resources.ApplyResources(this.startsPerHourTextBox, "startsPerHourTextBox");
            this.startsPerHourTextBox.Name = "startsPerHourTextBox";
            this.startsPerHourTextBox.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.startsPerHourTextBox, ((bool)(resources.GetObject("startsPerHourTextBox.ShowHelp"))));
            this.startsPerHourTextBox.TextChanged += new EventHandler(this.StartsPerHourTextBoxTextChanged);
            this.startsPerHourTextBox.KeyPress += new KeyPressEventHandler(this.ValidateText);
            // 
            // selectedSoftstarterGroupBox
            // 
            this.selectedSoftstarterGroupBox.Controls.Add(this.softStarterOrderCodeTextBox);
            this.selectedSoftstarterGroupBox.Controls.Add(this.softStarterTypeDesignationTextBox);
            this.selectedSoftstarterGroupBox.Controls.Add(this.softStarterTypeDesignationLabel);
            this.selectedSoftstarterGroupBox.Controls.Add(this.softStarterOrderCodeLabel);
            resources.ApplyResources(this.selectedSoftstarterGroupBox, "selectedSoftstarterGroupBox");
            this.selectedSoftstarterGroupBox.Name = "selectedSoftstarterGroupBox";
            this.HelpProvider.SetShowHelp(this.selectedSoftstarterGroupBox, ((bool)(resources.GetObject("selectedSoftstarterGroupBox.ShowHelp"))));
            this.selectedSoftstarterGroupBox.TabStop = false;
            // 
            // softStarterOrderCodeTextBox
            // 
            resources.ApplyResources(this.softStarterOrderCodeTextBox, "softStarterOrderCodeTextBox");
            this.softStarterOrderCodeTextBox.Name = "softStarterOrderCodeTextBox";
            this.softStarterOrderCodeTextBox.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.softStarterOrderCodeTextBox, ((bool)(resources.GetObject("softStarterOrderCodeTextBox.ShowHelp"))));
            // 
            // softStarterTypeDesignationTextBox
            // 
            resources.ApplyResources(this.softStarterTypeDesignationTextBox, "softStarterTypeDesignationTextBox");
            this.softStarterTypeDesignationTextBox.Name = "softStarterTypeDesignationTextBox";
            this.softStarterTypeDesignationTextBox.ReadOnly = true;
            this.HelpProvider.SetShowHelp(this.softStarterTypeDesignationTextBox, ((bool)(resources.GetObject("softStarterTypeDesignationTextBox.ShowHelp"))));
            // 
            // softStarterTypeDesignationLabel
            // 
            resources.ApplyResources(this.softStarterTypeDesignationLabel, "softStarterTypeDesignationLabel");
            this.softStarterTypeDesignationLabel.Name = "softStarterTypeDesignationLabel";
            this.HelpProvider.SetShowHelp(this.softStarterTypeDesignationLabel, ((bool)(resources.GetObject("softStarterTypeDesignationLabel.ShowHelp"))));
            // 
            // softStarterOrderCodeLabel
            // 
            resources.ApplyResources(this.softStarterOrderCodeLabel, "softStarterOrderCodeLabel");
            this.softStarterOrderCodeLabel.Name = "softStarterOrderCodeLabel";
            this.HelpProvider.SetShowHelp(this.softStarterOrderCodeLabel, ((bool)(resources.GetObject("softStarterOrderCodeLabel.ShowHelp"))));
            // 
            // selectAttributesGroupBox
            // 
            this.selectAttributesGroupBox.Controls.Add(this.supplyVoltageComboBox);
            this.selectAttributesGroupBox.Controls.Add(this.supplyVoltageLabel);
            this.selectAttributesGroupBox.Controls.Add(this.faultContactComboBox);
            this.selectAttributesGroupBox.Controls.Add(this.faultContactLabel);
            resources.ApplyResources(this.selectAttributesGroupBox, "selectAttributesGroupBox");
            this.selectAttributesGroupBox.Name = "selectAttributesGroupBox";
            this.HelpProvider.SetShowHelp(this.selectAttributesGroupBox, ((bool)(resources.GetObject("selectAttributesGroupBox.ShowHelp"))));
            this.selectAttributesGroupBox.TabStop = false;
            // 
            // supplyVoltageComboBox
            // 
            this.supplyVoltageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.supplyVoltageComboBox, "supplyVoltageComboBox");
            this.supplyVoltageComboBox.FormattingEnabled = true;
            this.supplyVoltageComboBox.Name = "supplyVoltageComboBox";
            this.HelpProvider.SetShowHelp(this.supplyVoltageComboBox, ((bool)(resources.GetObject("supplyVoltageComboBox.ShowHelp"))));
            this.supplyVoltageComboBox.SelectedIndexChanged += new EventHandler(this.SupplyVoltageComboBoxSelectedIndexChanged);
            // 
            // supplyVoltageLabel
            // 
            resources.ApplyResources(this.supplyVoltageLabel, "supplyVoltageLabel");
            this.supplyVoltageLabel.Name = "supplyVoltageLabel";
            this.HelpProvider.SetShowHelp(this.supplyVoltageLabel, ((bool)(resources.GetObject("supplyVoltageLabel.ShowHelp"))));
            // 
            // faultContactComboBox
            // 
            this.faultContactComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.faultContactComboBox, "faultContactComboBox");
            this.faultContactComboBox.FormattingEnabled = true;
            this.faultContactComboBox.Name = "faultContactComboBox";
            this.HelpProvider.SetShowHelp(this.faultContactComboBox, ((bool)(resources.GetObject("faultContactComboBox.ShowHelp"))));
            this.faultContactComboBox.SelectedIndexChanged += new EventHandler(this.FaultContactComboBoxSelectedIndexChanged);
            // 
            // faultContactLabel
            // 
            resources.ApplyResources(this.faultContactLabel, "faultContactLabel");
            this.faultContactLabel.Name = "faultContactLabel";
            this.HelpProvider.SetShowHelp(this.faultContactLabel, ((bool)(resources.GetObject("faultContactLabel.ShowHelp"))));
            // 
            // helpButton
            // 
            resources.ApplyResources(this.helpButton, "helpButton");
            this.helpButton.Name = "helpButton";
            this.HelpProvider.SetShowHelp(this.helpButton, ((bool)(resources.GetObject("helpButton.ShowHelp"))));
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new EventHandler(this.HelpButtonClick);
            // 
            // previousButton
            // 
            resources.ApplyResources(this.previousButton, "previousButton");
            this.previousButton.Name = "previousButton";
            this.HelpProvider.SetShowHelp(this.previousButton, ((bool)(resources.GetObject("previousButton.ShowHelp"))));
            this.previousButton.UseVisualStyleBackColor = true;
            this.previousButton.Click += new EventHandler(this.PreviousButtonClick);
            // 
            // nextButton
            // 
            resources.ApplyResources(this.nextButton, "nextButton");
            this.nextButton.Name = "nextButton";
            this.HelpProvider.SetShowHelp(this.nextButton, ((bool)(resources.GetObject("nextButton.ShowHelp"))));
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new EventHandler(this.NextButtonClick);
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.HelpProvider.SetShowHelp(this.mainMenuStrip, ((bool)(resources.GetObject("mainMenuStrip.ShowHelp"))));
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.openProjectToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.changeLanguageToolStripMenuItem,
            this.toolStripMenuItem2,
            this.changeMetricsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            resources.ApplyResources(this.newProjectToolStripMenuItem, "newProjectToolStripMenuItem");
            this.newProjectToolStripMenuItem.Click += new EventHandler(this.NewProjectToolStripMenuItemClick);
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            resources.ApplyResources(this.openProjectToolStripMenuItem, "openProjectToolStripMenuItem");
            this.openProjectToolStripMenuItem.Click += new EventHandler(this.OpenProjectToolStripMenuItemClick);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new EventHandler(this.SaveToolStripMenuItemClick);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Click += new EventHandler(this.SaveAsToolStripMenuItemClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // changeLanguageToolStripMenuItem
            // 
            this.changeLanguageToolStripMenuItem.Name = "changeLanguageToolStripMenuItem";
            resources.ApplyResources(this.changeLanguageToolStripMenuItem, "changeLanguageToolStripMenuItem");
            this.changeLanguageToolStripMenuItem.Click += new EventHandler(this.ChangeLanguageToolStripMenuItemClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // changeMetricsToolStripMenuItem
            // 
            this.changeMetricsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.siToolStripMenuItem,
            this.imperialToolStripMenuItem});
            this.changeMetricsToolStripMenuItem.Name = "changeMetricsToolStripMenuItem";
            resources.ApplyResources(this.changeMetricsToolStripMenuItem, "changeMetricsToolStripMenuItem");
            // 
            // siToolStripMenuItem
            // 
            this.siToolStripMenuItem.Name = "siToolStripMenuItem";
            resources.ApplyResources(this.siToolStripMenuItem, "siToolStripMenuItem");
            this.siToolStripMenuItem.Click += new EventHandler(this.SiToolStripMenuItemClick);
            // 
            // imperialToolStripMenuItem
            // 
            this.imperialToolStripMenuItem.Name = "imperialToolStripMenuItem";
            resources.ApplyResources(this.imperialToolStripMenuItem, "imperialToolStripMenuItem");
            this.imperialToolStripMenuItem.Click += new EventHandler(this.ImperialToolStripMenuItemClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new EventHandler(this.ExitToolStripMenuItemClick);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.aboutBelveVikToolStripMenuItem,
            this.konverteraMotordataToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
            this.contentsToolStripMenuItem.Click += new EventHandler(this.ContentsToolStripMenuItemClick);
            // 
            // aboutBelveVikToolStripMenuItem
            // 
            this.aboutBelveVikToolStripMenuItem.Name = "aboutBelveVikToolStripMenuItem";
            resources.ApplyResources(this.aboutBelveVikToolStripMenuItem, "aboutBelveVikToolStripMenuItem");
            this.aboutBelveVikToolStripMenuItem.Click += new EventHandler(this.AboutBelveVikToolStripMenuItemClick);
            // 
            // konverteraMotordataToolStripMenuItem
            // 
            this.konverteraMotordataToolStripMenuItem.Name = "konverteraMotordataToolStripMenuItem";
            resources.ApplyResources(this.konverteraMotordataToolStripMenuItem, "konverteraMotordataToolStripMenuItem");
            this.konverteraMotordataToolStripMenuItem.Click += new EventHandler(this.KonverteraMotordataToolStripMenuItemClick);
            // 
            // HelpProvider
            // 
            resources.ApplyResources(this.HelpProvider, "HelpProvider");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.previousButton);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.mainMenuStrip);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpProvider.SetHelpNavigator(this, ((HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.MainMenuStrip = this.mainMenuStrip;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.HelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.mainTabControl.ResumeLayout(false);
            this.inputTabPage.ResumeLayout(false);
            this.loadDataGroupBox.ResumeLayout(false);
            this.loadDataGroupBox.PerformLayout();
            this.momentOfInertiaGroupBox.ResumeLayout(false);
            this.momentOfInertiaGroupBox.PerformLayout();
            this.motorDataGroupBox.ResumeLayout(false);
            this.motorDataGroupBox.PerformLayout();
            this.generalDataGroupBox.ResumeLayout(false);
            this.generalDataGroupBox.PerformLayout();
            this.calcTabPage.ResumeLayout(false);
            this.calcTabPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.torqueCurveGroupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.resultTabPage.ResumeLayout(false);
            this.reportGroupBox.ResumeLayout(false);
            this.suitableSoftstartersgroupBox.ResumeLayout(false);
            this.resultInputGroupBox.ResumeLayout(false);
            this.resultInputGroupBox.PerformLayout();
            this.selectedSoftstarterGroupBox.ResumeLayout(false);
            this.selectedSoftstarterGroupBox.PerformLayout();
            this.selectAttributesGroupBox.ResumeLayout(false);
            this.selectAttributesGroupBox.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
