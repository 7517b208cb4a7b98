/*
 * Shows a dialog for building a user-edited load curve from four template curves and a property
 * grid of curve values. The constructor stores the shared LoadClass and runs Init. Init draws the
 * working curve on loadCurvePanel, binds the grid to a CurvePropertyClass over loads and that
 * curve, puts thumbnails of each template on the four buttons and applies a starting template.
 * Template buttons call TypeOfLoadValueChanged. OK writes the name and grid values into
 * loads.UserEditedLoad.
 */
using System;
using BelveVik.Graphics;
using System.Windows.Forms;
using BelveVik.ResourceFiles.LoadDataForm;
using BelveVik.Properties;

namespace BelveVik.Load
{
	public class LoadCurveEditClass : Form
	{
		#region define variables

		/// <summary>
		/// Four thumbnail curves, one per template button; array index i is also the curve index
		/// passed to GetLoadTypeCurvePoints and TypeOfLoadValueChanged.
		/// </summary>
		private LoadCurveClass[] loadTemplateCurves = new LoadCurveClass[4];
		private MotorClass motors;
		private LoadClass loads;
		/// <summary>
		/// Working curve drawn on loadCurvePanel; repainted through loadCurvePanel_Paint.
		/// </summary>
		private LoadCurveClass loadCurve;
		/// <summary>
		/// Grid adapter over loads and loadCurve; its GetCurveValues result is what OK stores as
		/// UserEditedTypeCurve.
		/// </summary>
		private BelveVik.PropertyGridProperties.CurvePropertyClass curveProperties;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label percent50Label;
		private System.Windows.Forms.Label percent100Label;
		private System.Windows.Forms.GroupBox LoadTypeCurvesGroupBox;
		private System.Windows.Forms.Button curve4Button;
		private System.Windows.Forms.Button curve3Button;
		private System.Windows.Forms.Button curve2Button;
		private System.Windows.Forms.Button curve1Button;
		private System.Windows.Forms.Label loadTorqueLabel;
		private System.Windows.Forms.Label motorSpeedLabel;
		private System.Windows.Forms.Panel loadCurvePanel;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.PropertyGrid curveValuesPropertyGrid;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.ToolTip toolTip1;
		#endregion

		public LoadCurveEditClass(MotorClass motors,LoadClass loads,int typeOfLoadIndex)
		{
			InitializeComponent();
			Icon = Resources.belvevikNewIcon;
			this.motors = motors;
			this.loads = loads;
			Init(typeOfLoadIndex);
		}

		private void Init(int typeOfLoadIndex)
		{
			// Created first because the CurvePropertyClass on the next line is built around it.
			loadCurve = new LoadCurveClass(loadCurvePanel);
	
			curveProperties = new BelveVik.PropertyGridProperties.CurvePropertyClass(loads, loadCurve);
			curveValuesPropertyGrid.SelectedObject = curveProperties;

            if (loads.SelectedLoad != null)
            {
                nameTextBox.Text = loads.SelectedLoad.LoadData.Name;
            }
            else
            {
                nameTextBox.Text = LoadDataFormTexts.LoadName_UserCreatedLoad;
            }
			

			loadTemplateCurves[0] = new LoadCurveClass(curve1Button);
			loadTemplateCurves[1] = new LoadCurveClass(curve2Button);
			loadTemplateCurves[2] = new LoadCurveClass(curve3Button);
			loadTemplateCurves[3] = new LoadCurveClass(curve4Button);
			
			// Each template gets its reference line and then its points from loads, with 100 as
			// the second argument.
			for (int i=0;i<loadTemplateCurves.Length ;i++)
			{
				Points points = loads.GetLoadTypeCurvePoints(i);

				loadTemplateCurves[i].DefineHundredPercentLine();
				loadTemplateCurves[i].DefineLoadCurve(points,100);
			}

			// Each template is rendered to an image and shown on its own button.
			curve1Button.Image = loadTemplateCurves[0].PaintImage(true);
			curve2Button.Image = loadTemplateCurves[1].PaintImage(true);
			curve3Button.Image = loadTemplateCurves[2].PaintImage(true);
			curve4Button.Image = loadTemplateCurves[3].PaintImage(true);

            // With no selected load, template 0 is applied; a selected load other than
            // UserEditedLoad applies its own LoadCurveIndex; when the selected load is
            // UserEditedLoad no template is applied.
            if (loads.SelectedLoad == null)
            {
                TypeOfLoadValueChanged(0);
            }
            else if (!loads.SelectedLoad.Equals(loads.UserEditedLoad))
            {
                TypeOfLoadValueChanged(loads.SelectedLoad.LoadData.LoadCurveIndex);
            }
            nameTextBox.Focus();
            nameTextBox.SelectAll();
		}


        /// <summary>
        /// FindLoad runs before curveProperties.Update, and the grid is refreshed last, so the grid
        /// shows what Update produced for the chosen index. Focus then returns to the name box with
        /// its text selected.
        /// </summary>
        private void TypeOfLoadValueChanged(int curveIndex)
        {
            loads.FindLoad(curveIndex);
            curveProperties.Update();
            curveValuesPropertyGrid.Refresh();
            nameTextBox.Focus();
            nameTextBox.SelectAll();
        }

        /// <summary>
        /// Choosing a template always resets the name to the user-created default, but only applies
        /// the template when ProjectClass.IsAllValuesDefined; otherwise only the name changes. The
        /// other three buttons follow the same pattern with indices 1 to 3.
        /// </summary>
        private void curve1Button_Click(object sender, EventArgs e)
        {
            nameTextBox.Text = LoadDataFormTexts.LoadName_UserCreatedLoad;
            if (ProjectClass.IsAllValuesDefined)
            {
                TypeOfLoadValueChanged(0);
            }
        }

        private void curve2Button_Click(object sender, EventArgs e)
        {
            nameTextBox.Text = LoadDataFormTexts.LoadName_UserCreatedLoad;
            if (ProjectClass.IsAllValuesDefined)
            {
                TypeOfLoadValueChanged(1);
            }
        }

        private void curve3Button_Click(object sender, EventArgs e)
        {
            nameTextBox.Text = LoadDataFormTexts.LoadName_UserCreatedLoad;
            if (ProjectClass.IsAllValuesDefined)
            {
                TypeOfLoadValueChanged(2);
            }
        }

        private void curve4Button_Click(object sender, EventArgs e)
        {
            nameTextBox.Text = LoadDataFormTexts.LoadName_UserCreatedLoad;
            
            if (ProjectClass.IsAllValuesDefined)
            {
                TypeOfLoadValueChanged(3);
            }
        }

        /// <summary>
        /// Rejects a name equal to any key of TypeOfLoadDataSource, compared with exact,
        /// case-sensitive string equality. On a match the dialog stays open and nothing is stored.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            string temp;
            foreach (System.Collections.DictionaryEntry entry in loads.TypeOfLoadDataSource)
            {
                temp = entry.Key.ToString();
                if (temp == nameTextBox.Text)
                {
                    MessageBox.Show("Load already exists.Give new load name");
                    return;
                }

            }
            // Reached only when the name matched no key, so name, curve values and index are all
            // written together.
            loads.UserEditedLoad.LoadData.Name = nameTextBox.Text;
            loads.UserEditedTypeCurve = curveProperties.GetCurveValues();
            // -1 is outside the template indices 0 to 3 used by the buttons.
            loads.UserEditedLoad.LoadData.LoadCurveIndex = -1;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs on every repaint of the panel, so the panel shows the current state of loadCurve.
        /// </summary>
        private void loadCurvePanel_Paint(object sender, PaintEventArgs e)
        {
            loadCurve.Paint(e.Graphics, true);
        }

        /// <summary>
        /// Closes without writing anything into loads.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Each time the dialog regains focus the name text is selected, so typing replaces it.
        /// </summary>
        private void LoadCurveEditClass_Activated(object sender, EventArgs e)
        {
            nameTextBox.Focus();
            nameTextBox.SelectAll();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, which InitializeComponent creates with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadCurveEditClass));
			this.percent50Label = new System.Windows.Forms.Label();
			this.percent100Label = new System.Windows.Forms.Label();
			this.LoadTypeCurvesGroupBox = new System.Windows.Forms.GroupBox();
			this.curve4Button = new System.Windows.Forms.Button();
			this.curve3Button = new System.Windows.Forms.Button();
			this.curve2Button = new System.Windows.Forms.Button();
			this.curve1Button = new System.Windows.Forms.Button();
			this.loadTorqueLabel = new System.Windows.Forms.Label();
			this.motorSpeedLabel = new System.Windows.Forms.Label();
			this.loadCurvePanel = new System.Windows.Forms.Panel();
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.curveValuesPropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.LoadTypeCurvesGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// percent50Label
			// 
			resources.ApplyResources(this.percent50Label, "percent50Label");
			this.percent50Label.Name = "percent50Label";
			// 
			// percent100Label
			// 
			resources.ApplyResources(this.percent100Label, "percent100Label");
			this.percent100Label.Name = "percent100Label";
			// 
			// LoadTypeCurvesGroupBox
			// 
			this.LoadTypeCurvesGroupBox.Controls.Add(this.curve4Button);
			this.LoadTypeCurvesGroupBox.Controls.Add(this.curve3Button);
			this.LoadTypeCurvesGroupBox.Controls.Add(this.curve2Button);
			this.LoadTypeCurvesGroupBox.Controls.Add(this.curve1Button);
			resources.ApplyResources(this.LoadTypeCurvesGroupBox, "LoadTypeCurvesGroupBox");
			this.LoadTypeCurvesGroupBox.Name = "LoadTypeCurvesGroupBox";
			this.LoadTypeCurvesGroupBox.TabStop = false;
			// 
			// curve4Button
			// 
			resources.ApplyResources(this.curve4Button, "curve4Button");
			this.curve4Button.Name = "curve4Button";
			this.curve4Button.UseVisualStyleBackColor = true;
			this.curve4Button.Click += new System.EventHandler(this.curve4Button_Click);
			// 
			// curve3Button
			// 
			resources.ApplyResources(this.curve3Button, "curve3Button");
			this.curve3Button.Name = "curve3Button";
			this.curve3Button.UseVisualStyleBackColor = true;
			this.curve3Button.Click += new System.EventHandler(this.curve3Button_Click);
			// 
			// curve2Button
			// 
			resources.ApplyResources(this.curve2Button, "curve2Button");
			this.curve2Button.Name = "curve2Button";
			this.curve2Button.UseVisualStyleBackColor = true;
			this.curve2Button.Click += new System.EventHandler(this.curve2Button_Click);
			// 
			// curve1Button
			// 
			resources.ApplyResources(this.curve1Button, "curve1Button");
			this.curve1Button.Name = "curve1Button";
			this.curve1Button.UseVisualStyleBackColor = true;
			this.curve1Button.Click += new System.EventHandler(this.curve1Button_Click);
			// 
			// loadTorqueLabel
			// 
			resources.ApplyResources(this.loadTorqueLabel, "loadTorqueLabel");
			this.loadTorqueLabel.Name = "loadTorqueLabel";
			// 
			// motorSpeedLabel
			// 
			resources.ApplyResources(this.motorSpeedLabel, "motorSpeedLabel");
			this.motorSpeedLabel.Name = "motorSpeedLabel";
			// 
			// loadCurvePanel
			// 
			resources.ApplyResources(this.loadCurvePanel, "loadCurvePanel");
			this.loadCurvePanel.Name = "loadCurvePanel";
			this.loadCurvePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.loadCurvePanel_Paint);
			// 
			// nameLabel
			// 
			resources.ApplyResources(this.nameLabel, "nameLabel");
			this.nameLabel.Name = "nameLabel";
			// 
			// nameTextBox
			// 
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Name = "nameTextBox";
			// 
			// curveValuesPropertyGrid
			// 
			resources.ApplyResources(this.curveValuesPropertyGrid, "curveValuesPropertyGrid");
			this.curveValuesPropertyGrid.Name = "curveValuesPropertyGrid";
			this.curveValuesPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
			this.curveValuesPropertyGrid.ToolbarVisible = false;
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// LoadCurveEditClass
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.percent50Label);
			this.Controls.Add(this.loadCurvePanel);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.curveValuesPropertyGrid);
			this.Controls.Add(this.percent100Label);
			this.Controls.Add(this.loadTorqueLabel);
			this.Controls.Add(this.motorSpeedLabel);
			this.Controls.Add(this.LoadTypeCurvesGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "LoadCurveEditClass";
			this.Activated += new System.EventHandler(this.LoadCurveEditClass_Activated);
			this.LoadTypeCurvesGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
    }
}
