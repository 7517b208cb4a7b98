/*
 * Shows and edits the load data for the selected motor in a dialog: motor and load-shaft moments
 * of inertia, load-shaft speed, the derived motor-shaft and total inertia, the gear ratio and the
 * load curve. The constructor fills a LoadDataFormPropertyClass from the motor, the project
 * settings and the selected load, binds it to the property grid, and then rewrites the unit
 * suffixes of the labels. Each valid edit in the two text boxes updates that object and refreshes
 * the derived labels. OK writes the load speed and an inertia ratio back to the selected load.
 * Edit opens the curve editor, and Cancel restores the user curve that was saved before the last
 * edit.
 */
using System ;
using System.Drawing ;
using System.ComponentModel ;
using System.Windows.Forms ;
using System.IO.IsolatedStorage ;
using System.Security.Cryptography ;
using System.Threading;
using BelveVik.Graphics ;
using BelveVik.PropertyGridProperties ;

namespace BelveVik.Load
{
	/// <summary>
	/// Summary description for LoadDataForm.
	/// </summary>
	public class LoadDataForm : System.Windows.Forms.Form
	{
		//=======================================================================================
		//	NON-VISUAL PRIVATE FIELDS
		//=======================================================================================
		
		private MotorClass motors;
		/// <summary>
		/// Shared load list; its SelectedLoad is read on open, may be changed by Init after a
		/// frequency change, and is written on OK.
		/// </summary>
		private LoadClass loads;
        /// <summary>
        /// Passed unchanged to LoadCurveEditClass when the curve is edited.
        /// </summary>
        private int typeOfLoadIndex;
        /// <summary>
        /// Holds the motor inertia string already converted to lb-ft² in the NEMA case.
        /// </summary>
        private string strVal ;
		private LoadCurveClass[] loadTemplateCurves = new LoadCurveClass [4];
		/// <summary>
		/// Draws onto loadCurvePanel; its points are set in Init and again after a confirmed edit.
		/// </summary>
		private LoadCurveClass loadCurve;

		/// <summary>
		/// Clone of loads.UserEditedTypeCurve taken when Edit is pressed; Cancel writes it back,
		/// and it is set to null when the editor itself is cancelled.
		/// </summary>
		private LoadTypeCurveType userDefinedCurveSave;
        /// <summary>
        /// Object shown in the property grid; the derived inertia, total and gear-ratio labels read
        /// their text from it.
        /// </summary>
        private LoadDataFormPropertyClass loadProperties;

		//=======================================================================================
		//	VISUAL PRIVATE FIELDS
		//=======================================================================================

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox motorLoadPictureBox;
		private System.Windows.Forms.GroupBox loadCurveGroupBox;
		private System.Windows.Forms.GroupBox inputDataGroupBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Panel loadCurvePanel;
		private System.Windows.Forms.TextBox speedLoadShaftTextBox;
		private System.Windows.Forms.TextBox loadShaftTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label MILoadlabel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label gearRatioLabel;
		private System.Windows.Forms.Label gearRatioTextLabel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label motorSpeedLabel;
		private System.Windows.Forms.Label totalLabel;
		private System.Windows.Forms.Label loadLabel;
		private System.Windows.Forms.Label motorLabel;
		private System.Windows.Forms.Label totalTextLabel;
		private System.Windows.Forms.Label loadTextLabel;
		private System.Windows.Forms.Label motorTextLabel;
		private System.Windows.Forms.PropertyGrid loadDataPropertyGrid;
		private System.Windows.Forms.GroupBox loadDataGroupBox;

		//===================================================================================================================
		//	CONSTRUCTOR
		//===================================================================================================================
		public LoadDataForm(MotorClass motors, LoadClass loads,int typeOfLoadIndex)
		{
			//******************************************************************************
			// Required for Windows Form Designer support
			//******************************************************************************
			InitializeComponent();
			// The icon comes from the project resources, not from the designer resources.
			this.Icon = Properties.Resources.belvevikNewIcon;
            
			//******************************************************************************
			// Add the data source to the local 
			//******************************************************************************
            this.motors = motors;
            this.loads = loads;
            this.typeOfLoadIndex = typeOfLoadIndex;
            // Must run after InitializeComponent and after the fields are set, because it writes
            // to controls and reads motors and loads.
            Init(this.typeOfLoadIndex);
            // Runs after Init and replaces only the unit part of the inertia labels, which the
            // designer resources supply.
            ChangeLabels();
		}

		//*******************************************************************************************************************
		protected override void Dispose(bool disposing)
		{
			// Releases the designer components only on an explicit dispose, not from the
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


        //===================================================================================================================
        //	NON-VISUAL OTHER METHODS
        //===================================================================================================================
        //*******************************************************************************************************************
        private void Init(int typeOfLoadIndex)
        {

            // A new object on each call, so no value carries over from an earlier dialog.
            this.loadProperties = new LoadDataFormPropertyClass();
            if (ProjectClass.NEMASelected)
            {
                // Under NEMA the value goes through a string rounded to 3 decimals: Jrot 0.1 kgm²
                // gives 2.3734, then "2.373", then 2.373.
                this.loadProperties.MomentOfInertiaJrot = Convert.ToDouble(MetricConversion.ConvertKgmToLbft(motors.SelectedMotor.MotorData.Jrot));
            }
            else
            {
                this.loadProperties.MomentOfInertiaJrot = motors.SelectedMotor.MotorData.Jrot;
            }
            // The stored rated speed is used as the 50 Hz value. At 60 Hz it is scaled by the
            // project constant and rounded to an int.
            int rtdFreqSpeed = motors.SelectedMotor.MotorData.RtdSpeed400;
            // Mirrors MotorSpeed in both branches. It feeds the motor speed label and, after a
            // frequency change, the load-shaft speed.
            double freqSpeed = 0; 
            if (ProjectClass.Frequency.Value == 60)
            {
                this.loadProperties.MotorSpeed = Convert.ToInt32(rtdFreqSpeed * StaticClass.ConvertSpeedFrom50to60HzConstant);
                freqSpeed = this.loadProperties.MotorSpeed;
            }
            else
            {
                this.loadProperties.MotorSpeed = rtdFreqSpeed;
                freqSpeed = this.loadProperties.MotorSpeed;
             }
            if (ProjectClass.NEMASelected)
            {
                // Load-shaft inertia comes from the project setting and is converted to lb-ft²
                // under NEMA, in the same way as Jrot.
                this.loadProperties.MomentOfInertiaLoadShaft = Convert.ToDouble(MetricConversion.ConvertKgmToLbft(ProjectClass.LoadShaft.Value));
            }
            else
            {
                this.loadProperties.MomentOfInertiaLoadShaft = ProjectClass.LoadShaft.Value;
            }

            // With no selected load, the default speed of 1460 is shown and no curve is defined.
            if (loads.SelectedLoad != null)
            {
                // After a frequency change in metric mode, the load speed is reset to the new
                // motor speed. This write to SelectedLoad happens while the form is built, not on
                // OK.
                if (ProjectClass.FrequencyChanged && !(ProjectClass.NEMASelected))
                {
                    loads.SelectedLoad.LoadShaftSpeed = Convert.ToInt32(freqSpeed);
                    this.loadProperties.LoadSpeed = loads.SelectedLoad.LoadShaftSpeed;
                    // Setting Text raises TextChanged when the text differs, and the handler
                    // parses it into LoadSpeed and clears ProjectClass.FrequencyChanged.
                    speedLoadShaftTextBox.Text = freqSpeed.ToString();
                }
                else
                {
                    this.loadProperties.LoadSpeed = loads.SelectedLoad.LoadShaftSpeed;
                    speedLoadShaftTextBox.Text = loads.SelectedLoad.LoadShaftSpeed.ToString();
                }
            }
            else
            {
                this.loadProperties.LoadSpeed = 1460;
                speedLoadShaftTextBox.Text = (1460).ToString();
            }
            // Appends to the label's designer text, without decimals, so the label must start as a
            // bare prefix.
            motorSpeedLabel.Text += freqSpeed.ToString("0");
            if (ProjectClass.NEMASelected)
            {
                // The rounded converted string is shown as is, so trailing zeros are dropped: 0.05
                // kgm² gives 1.1867, shown as "1.187".
                this.strVal = MetricConversion.ConvertKgmToLbft(motors.SelectedMotor.MotorData.Jrot);
                this.motorTextLabel.Text = this.strVal;
                // Motor-shaft and total inertia are derived inside the property class from the
                // values set above.
                this.loadTextLabel.Text = this.loadProperties.MomentOfInertiaMotorShaft.ToString();
                this.totalTextLabel.Text = this.loadProperties.MomentOfInertiaTotalShaft.ToString();
                // Three decimals. Setting this raises the text box's TextChanged handler if the
                // text changes.
                this.loadShaftTextBox.Text = this.loadProperties.MomentOfInertiaLoadShaft.ToString("0.000");
            }
            else
            {
                this.motorTextLabel.Text = motors.SelectedMotor.MotorData.Jrot.ToString("0.000");
                this.loadTextLabel.Text = this.loadProperties.MomentOfInertiaMotorShaft.ToString();
                this.totalTextLabel.Text = this.loadProperties.MomentOfInertiaTotalShaft.ToString();
                this.loadShaftTextBox.Text = this.loadProperties.MomentOfInertiaLoadShaft.ToString("0.000");
            }
            // GearRatio is already a string, computed by the property class.
            this.gearRatioTextLabel.Text = this.loadProperties.GearRatio;
            // Bound only after all values are set, so the grid shows them from the start.
            this.loadDataPropertyGrid.SelectedObject = this.loadProperties;

            //******************************************************************************
            // LOAD CURVE GROUPBOX
            //******************************************************************************
            this.loadCurve = new LoadCurveClass(loadCurvePanel);
            //set the load curve and draw it
            if (loads.SelectedLoad != null)
            {
                // Curve points come from the selected load's curve index.
                this.loadCurve.DefineLoadCurve(loads.GetLoadTypeCurvePoints(loads.SelectedLoad.LoadData.LoadCurveIndex), 100);
            }
        }

        //*******************************************************************************************************************
        private void loadCurvePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            //******************************************************************************
            //DRAW LOAD CURVE
            //******************************************************************************
            this.loadCurve.Paint(e.Graphics,true);
        }


		// The followings are the added event handler methods.
		#region Event handler methods

        //*******************************************************************************************************************
        private void cancelButton_Click(System.Object sender, System.EventArgs e)
        {
            // A copy is restored only if one was taken by Edit and the editor was confirmed, so a
            // confirmed curve edit is undone when this form is cancelled.
            if (this.userDefinedCurveSave != null)
            {
                loads.UserEditedTypeCurve = (LoadTypeCurveType)(this.userDefinedCurveSave.Clone());
            }
            // The designer sets cancelButton.DialogResult to Cancel, so the caller sees Cancel.
            this.Close();
        }

        //*******************************************************************************************************************
        private void okButton_Click(System.Object sender, System.EventArgs e)
        {
            // Without a selected load, nothing is written back and the caller gets Cancel.
            if (loads.SelectedLoad == null)
                this.DialogResult = DialogResult.Cancel;
            else
            {
                // LoadSpeed holds the last text that parsed, not necessarily the text shown.
                loads.SelectedLoad.LoadShaftSpeed = this.loadProperties.LoadSpeed;
                // Both values are in the same unit system, so the ratio has no unit: 0.5 / 0.1
                // gives 5. A zero Jrot gives Infinity or NaN, because double division does not
                // throw.
                loads.SelectedLoad.LoadData.MomentOfInertiaTransformedToMotorShaft = this.loadProperties.MomentOfInertiaLoadShaft/this.loadProperties.MomentOfInertiaJrot;
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        //*******************************************************************************************************************
        private void editButton_Click(System.Object sender, System.EventArgs e)
        {
            //******************************************************************************
            // SAVE THE CURRENT USER DEFINED CURVE, IF ANY

            if (loads.UserEditedTypeCurve != null)
            {
                // Cloned before the editor opens, so later changes to the live curve cannot alter
                // the saved copy.
                userDefinedCurveSave = (LoadTypeCurveType)(loads.UserEditedTypeCurve.Clone());
            }
            else
                userDefinedCurveSave = null;

            //******************************************************************************
            // GET USER CURVE EDIT

            LoadCurveEditClass lc = new LoadCurveEditClass(motors, loads,this.typeOfLoadIndex);

            // Modal, with this form as owner. The editor works on the same motors and loads
            // objects.
            DialogResult typeCurveResult = lc.ShowDialog(this);
            if (typeCurveResult == DialogResult.Cancel)
            {
                // Nothing was changed, so the save is dropped and a later Cancel on this form
                // restores nothing.
                this.userDefinedCurveSave = null;
                return;
            }

            //******************************************************************************
            // DRAW

            loadCurve.DefineLoadCurve(loads.GetLoadTypeCurvePoints(loads.SelectedLoad.LoadData.LoadCurveIndex), 100);
            // Called after the curve has been redefined from the selected load's curve index.
            loads.RefreshTypeOfLoadDataSource();

        }

        //*******************************************************************************************************************
        private void loadShaftTextBox_TextChanged(object sender, System.EventArgs e)
        {
             string newLoadShaftTextBoxValue = this.loadShaftTextBox.Text;
             double result;
             bool pass;
             // Parses with the current culture. Empty or partial text fails, and then all values
             // and labels keep their previous state.
             pass = double.TryParse(newLoadShaftTextBoxValue, out result);
             if (pass)
             {
                 this.loadProperties.MomentOfInertiaLoadShaft = result;
                 this.loadTextLabel.Text = loadProperties.MomentOfInertiaMotorShaft.ToString();
                 this.totalTextLabel.Text = loadProperties.MomentOfInertiaTotalShaft.ToString();
                 // Gear ratio depends on the typed value, so it is refreshed along with the two
                 // inertia labels.
                 this.gearRatioTextLabel.Text = this.loadProperties.GearRatio;
             }

             // Runs even when parsing fails. Because Init assigns Text to both boxes, opening the
             // form can clear the flag as well.
             ProjectClass.FrequencyChanged = false;
              
        }

        //*******************************************************************************************************************
        private void speedLoadShaftTextBox_TextChanged(object sender, System.EventArgs e)
        {
            string newSpeedLoadShaftTextBoxValue = this.speedLoadShaftTextBox.Text;
            int result;
            bool pass;
            // Integer parse only, so "12.5" fails even though the key filter lets the decimal
            // separator through.
            pass = int.TryParse(newSpeedLoadShaftTextBoxValue, out result);
            if (pass)
            {
                this.loadProperties.LoadSpeed = result;
                this.loadTextLabel.Text = loadProperties.MomentOfInertiaMotorShaft.ToString();
                this.totalTextLabel.Text = loadProperties.MomentOfInertiaTotalShaft.ToString();
                this.gearRatioTextLabel.Text = this.loadProperties.GearRatio;
            }

            // Same flag reset as for the inertia box, so any change to the speed text also counts.
            ProjectClass.FrequencyChanged = false;

        }

        //*******************************************************************************************************************
        private void LoadDataForm_Activated(object sender, System.EventArgs e)
        {
            // Runs on every activation, so returning to the form selects the inertia text again
            // and typing replaces it.
            loadShaftTextBox.Focus();
            loadShaftTextBox.SelectAll();
        }

        //*******************************************************************************************************************
        private void ChangeLabels()
        {
            string temp;
            int point;
            // Each label keeps its text up to and including the first "[" and gets the new unit:
            // "Motor [kgm²]" becomes "Motor [lb-ft²]".
            if(ProjectClass.NEMASelected == true)
            {
            temp = this.motorLabel.Text;
            point = temp.IndexOf("[");
            // If there is no "[", IndexOf gives -1, Substring(0, 0) is empty, and the label
            // becomes just the unit.
            temp = temp.Substring(0, (point + 1));
            this.motorLabel.Text = temp + "lb-ft²]";
            temp = this.loadLabel.Text;
            point = temp.IndexOf("[");
            temp = temp.Substring(0, (point + 1));
            this.loadLabel.Text = temp + "lb-ft²]";
            temp = this.totalLabel.Text;
            point = temp.IndexOf("[");
            temp = temp.Substring(0, (point + 1));
            this.totalLabel.Text = temp + "lb-ft²]";
            temp = MILoadlabel.Text;
            point = temp.IndexOf("[");
            temp = temp.Substring(0, (point + 1));
            this.MILoadlabel.Text = temp + "lb-ft²]";
            }
            // Exactly one of the two blocks runs, because the flag is a bool.
            if (ProjectClass.NEMASelected == false)
            {
                temp = this.motorLabel.Text;
                point = temp.IndexOf("[");
                temp = temp.Substring(0, (point + 1));
                this.motorLabel.Text = temp + "kgm²]";
                temp = this.loadLabel.Text;
                point = temp.IndexOf("[");
                temp = temp.Substring(0, (point + 1));
                this.loadLabel.Text = temp + "kgm²]";
                temp = this.totalLabel.Text;
                point = temp.IndexOf("[");
                temp = temp.Substring(0, (point + 1));
                this.totalLabel.Text = temp + "kgm²]";
                temp = MILoadlabel.Text;
                point = temp.IndexOf("[");
                temp = temp.Substring(0, (point + 1));
                this.MILoadlabel.Text = temp + "kgm²]";
            }
        
        }
        #endregion
        private void validateKeyPress(object sender, KeyPressEventArgs e)  
        {  
            // Also raises the form's own KeyPress event with the same arguments.
            base.OnKeyPress(e);  
            string strDecimalSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // char.Parse needs a one-character separator and throws on a longer one.
            char chDecimalSeparator = char.Parse(strDecimalSeparator);
            bool IsDecimalAllowed = false;
            bool blnIsAcceptable = false;

            if (e.KeyChar == chDecimalSeparator)  
            {  
                // Only one separator is allowed, checked against the whole text, so it is refused
                // even when the existing one is selected and about to be replaced.
                if ((sender as TextBox).Text.IndexOf(chDecimalSeparator) >= 0)  
                {  
                    IsDecimalAllowed = false;  
                }  
                else  
                {  
                    IsDecimalAllowed = true;  
                }  
            }  
            else if (e.KeyChar == '\r')  
            {  
                // Enter is swallowed and turned into Tab, which moves focus to the next control.
                e.Handled = true;  
                SendKeys.Send("\t");  
            }  
            // Letters, signs and a second separator are rejected. Control characters such as
            // Backspace and Ctrl+V pass, so pasted text is not filtered and only the TryParse in
            // TextChanged guards it.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (!IsDecimalAllowed) && (!blnIsAcceptable))  
            {  
                e.Handled = true;
            }
        } 

		#region Windows Form Designer generated code
		//*******************************************************************************************************************
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadDataForm));
			this.motorLoadPictureBox = new System.Windows.Forms.PictureBox();
			this.loadCurveGroupBox = new System.Windows.Forms.GroupBox();
			this.editButton = new System.Windows.Forms.Button();
			this.loadCurvePanel = new System.Windows.Forms.Panel();
			this.inputDataGroupBox = new System.Windows.Forms.GroupBox();
			this.speedLoadShaftTextBox = new System.Windows.Forms.TextBox();
			this.loadShaftTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.MILoadlabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.totalTextLabel = new System.Windows.Forms.Label();
			this.loadTextLabel = new System.Windows.Forms.Label();
			this.motorTextLabel = new System.Windows.Forms.Label();
			this.totalLabel = new System.Windows.Forms.Label();
			this.loadLabel = new System.Windows.Forms.Label();
			this.motorLabel = new System.Windows.Forms.Label();
			this.gearRatioLabel = new System.Windows.Forms.Label();
			this.gearRatioTextLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.motorSpeedLabel = new System.Windows.Forms.Label();
			this.loadDataPropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.loadDataGroupBox = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.motorLoadPictureBox)).BeginInit();
			this.loadCurveGroupBox.SuspendLayout();
			this.inputDataGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.loadDataGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// motorLoadPictureBox
			// 
			resources.ApplyResources(this.motorLoadPictureBox, "motorLoadPictureBox");
			this.motorLoadPictureBox.Name = "motorLoadPictureBox";
			this.motorLoadPictureBox.TabStop = false;
			// 
			// loadCurveGroupBox
			// 
			resources.ApplyResources(this.loadCurveGroupBox, "loadCurveGroupBox");
			this.loadCurveGroupBox.Controls.Add(this.editButton);
			this.loadCurveGroupBox.Controls.Add(this.loadCurvePanel);
			this.loadCurveGroupBox.Name = "loadCurveGroupBox";
			this.loadCurveGroupBox.TabStop = false;
			// 
			// editButton
			// 
			resources.ApplyResources(this.editButton, "editButton");
			this.editButton.Name = "editButton";
			this.editButton.UseVisualStyleBackColor = true;
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// loadCurvePanel
			// 
			resources.ApplyResources(this.loadCurvePanel, "loadCurvePanel");
			this.loadCurvePanel.Name = "loadCurvePanel";
			this.loadCurvePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.loadCurvePanel_Paint);
			// 
			// inputDataGroupBox
			// 
			this.inputDataGroupBox.Controls.Add(this.speedLoadShaftTextBox);
			this.inputDataGroupBox.Controls.Add(this.loadShaftTextBox);
			this.inputDataGroupBox.Controls.Add(this.label1);
			this.inputDataGroupBox.Controls.Add(this.MILoadlabel);
			resources.ApplyResources(this.inputDataGroupBox, "inputDataGroupBox");
			this.inputDataGroupBox.Name = "inputDataGroupBox";
			this.inputDataGroupBox.TabStop = false;
			// 
			// speedLoadShaftTextBox
			// 
			resources.ApplyResources(this.speedLoadShaftTextBox, "speedLoadShaftTextBox");
			this.speedLoadShaftTextBox.Name = "speedLoadShaftTextBox";
			this.speedLoadShaftTextBox.TextChanged += new System.EventHandler(this.speedLoadShaftTextBox_TextChanged);
			this.speedLoadShaftTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.validateKeyPress);
			// 
			// loadShaftTextBox
			// 
			resources.ApplyResources(this.loadShaftTextBox, "loadShaftTextBox");
			this.loadShaftTextBox.Name = "loadShaftTextBox";
			this.loadShaftTextBox.TextChanged += new System.EventHandler(this.loadShaftTextBox_TextChanged);
			this.loadShaftTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.validateKeyPress);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// MILoadlabel
			// 
			resources.ApplyResources(this.MILoadlabel, "MILoadlabel");
			this.MILoadlabel.Name = "MILoadlabel";
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox1.Controls.Add(this.totalTextLabel);
			this.groupBox1.Controls.Add(this.loadTextLabel);
			this.groupBox1.Controls.Add(this.motorTextLabel);
			this.groupBox1.Controls.Add(this.totalLabel);
			this.groupBox1.Controls.Add(this.loadLabel);
			this.groupBox1.Controls.Add(this.motorLabel);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// totalTextLabel
			// 
			resources.ApplyResources(this.totalTextLabel, "totalTextLabel");
			this.totalTextLabel.Name = "totalTextLabel";
			// 
			// loadTextLabel
			// 
			resources.ApplyResources(this.loadTextLabel, "loadTextLabel");
			this.loadTextLabel.Name = "loadTextLabel";
			// 
			// motorTextLabel
			// 
			resources.ApplyResources(this.motorTextLabel, "motorTextLabel");
			this.motorTextLabel.Name = "motorTextLabel";
			// 
			// totalLabel
			// 
			resources.ApplyResources(this.totalLabel, "totalLabel");
			this.totalLabel.Name = "totalLabel";
			// 
			// loadLabel
			// 
			resources.ApplyResources(this.loadLabel, "loadLabel");
			this.loadLabel.Name = "loadLabel";
			// 
			// motorLabel
			// 
			resources.ApplyResources(this.motorLabel, "motorLabel");
			this.motorLabel.Name = "motorLabel";
			// 
			// gearRatioLabel
			// 
			resources.ApplyResources(this.gearRatioLabel, "gearRatioLabel");
			this.gearRatioLabel.Name = "gearRatioLabel";
			// 
			// gearRatioTextLabel
			// 
			resources.ApplyResources(this.gearRatioTextLabel, "gearRatioTextLabel");
			this.gearRatioTextLabel.Name = "gearRatioTextLabel";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// motorSpeedLabel
			// 
			resources.ApplyResources(this.motorSpeedLabel, "motorSpeedLabel");
			this.motorSpeedLabel.Name = "motorSpeedLabel";
			// 
			// loadDataPropertyGrid
			// 
			resources.ApplyResources(this.loadDataPropertyGrid, "loadDataPropertyGrid");
			this.loadDataPropertyGrid.Name = "loadDataPropertyGrid";
			this.loadDataPropertyGrid.ToolbarVisible = false;
			// 
			// loadDataGroupBox
			// 
			this.loadDataGroupBox.Controls.Add(this.loadDataPropertyGrid);
			resources.ApplyResources(this.loadDataGroupBox, "loadDataGroupBox");
			this.loadDataGroupBox.Name = "loadDataGroupBox";
			this.loadDataGroupBox.TabStop = false;
			// 
			// LoadDataForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.motorSpeedLabel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.gearRatioTextLabel);
			this.Controls.Add(this.gearRatioLabel);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.inputDataGroupBox);
			this.Controls.Add(this.loadCurveGroupBox);
			this.Controls.Add(this.motorLoadPictureBox);
			this.Controls.Add(this.loadDataGroupBox);
			this.Name = "LoadDataForm";
			this.Activated += new System.EventHandler(this.LoadDataForm_Activated);
			((System.ComponentModel.ISupportInitialize)(this.motorLoadPictureBox)).EndInit();
			this.loadCurveGroupBox.ResumeLayout(false);
			this.inputDataGroupBox.ResumeLayout(false);
			this.inputDataGroupBox.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.loadDataGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
