/*
 * Shows a modal dialog with three tabs. Each tab lists motors from one catalogue, keeping only
 * those whose pole count matches ProjectClass.NumberOfPoles. The constructor picks the opening tab
 * and fills the read-only voltage, frequency and pole boxes. Load then builds the rows and
 * pre-selects the row whose type designation matches each catalogue's current selection. On OK or
 * double-click, the type designation is read back from the row's second column and passed to that
 * catalogue's FindMotor. Static ProjectClass settings are shared state read throughout, and the
 * NEMA and Velnerix OK handlers can set ProjectClass.NoMotorData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelveVik
{
	/// <summary>
	/// Modal picker over three motor catalogues passed in by the caller. The chosen motor is
	/// recorded through their FindMotor, and the NEMA and Velnerix OK buttons also overwrite
	/// motors.SelectedMotor with metric values.
	/// </summary>
	public class MotorListForm : Form
	{
		/// <summary>
		/// Catalogue objects owned by the caller. The form only reads their lists and asks them to
		/// record a selection, so a choice made here is visible to the caller through these same
		/// objects.
		/// </summary>
		private MotorClass motors;
		private NEMAMotorClass nemaMotors;
		private VelnerixMotorClass velnerixMotors;

		/// <summary>
		/// Copy of the project main voltage taken in the constructor.
		/// </summary>
		private int mainVoltage;
		/// <summary>
		/// Scratch value reused by the OK handlers for each converted quantity before it is rounded
		/// and stored.
		/// </summary>
		private double dblVal;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Reads straight through to the catalogue, so it returns whatever FindMotor last set
		/// there, whether or not the dialog ended with OK.
		/// </summary>
		internal SelectedNEMAMotorClass SelectedNEMAMotor
		{
			get
			{
				return nemaMotors.SelectedMotor;
			}
		}

		internal SelectedVelnerixMotorClass SelectedVelnerixMotor
		{
			get
			{
				return velnerixMotors.SelectedVelnerixMotor;
			}
		}

		public SelectedMotorClass SelectedMotor
		{
			get
			{
				return motors.SelectedMotor;
			}
		}

		/// <summary>
		/// InitializeComponent must run first, because the tab selection and text boxes below touch
		/// controls it creates.
		/// </summary>
		internal MotorListForm(MotorClass motors, String manufacturer, String typeDesignation, NEMAMotorClass nemaMotors, VelnerixMotorClass velnerixMotors)
		{
			InitializeComponent();
			this.Icon = BelveVik.Properties.Resources.belvevikNewIcon;
			this.motors = motors;
			this.nemaMotors = nemaMotors;
			this.velnerixMotors = velnerixMotors;

			// NEMA projects with a rated power below 100 open on the Velnerix tab and larger ones on
			// the NEMA tab. All other projects open on the IEC tab.
			if (ProjectClass.NEMASelected)
			{
				// Rated power is read as-is from the project; a value of exactly 100 opens the
				// NEMA tab.
				if (ProjectClass.RatedPower.Value < 100.0)
				{
					this.tabControl1.SelectedTab = this.tabPage_Velnerix;
				}
				else
				{
					this.tabControl1.SelectedTab = this.tabPage_NEMA;
				}
			}
			else
			{
				this.tabControl1.SelectedTab = this.tabPage_IEC;
			}

			this.mainVoltage = ProjectClass.MainVoltage.Value;

			voltageTextBox.Text = ProjectClass.MainVoltage.Value.ToString();
			frequenceTextBox.Text = ProjectClass.Frequency.Value.ToString();
			noOfPolesTextBox.Text = ProjectClass.NumberOfPoles.ToString();
		}

		/// <summary>
		/// Hides Form.ShowDialog with a direct call to it. The result is the DialogResult left on
		/// the form when it closes.
		/// </summary>
		public DialogResult ShowDialog()
		{
			return base.ShowDialog();
		}

		/// <summary>
		/// Column 1 holds the type designation because Load puts it at index 1 of every row. With
		/// an empty list or no selected row, FindMotor is not called and the form is closed
		/// instead.
		/// </summary>
		private void GetSelectedMotor()
		{
			if (this.listView_IEC.Items.Count > 0)
			{
				if (this.listView_IEC.SelectedItems.Count > 0)
				{
					String typeDesignation = this.listView_IEC.SelectedItems[0].SubItems[1].Text;

					this.motors.FindMotor(typeDesignation);
				}
				else
				{
					this.Close();
				}
			}
			else
			{
				this.Close();
			}
		}

		private void GetSelectedNEMAMotor()
		{
			if (this.listView_NEMA.Items.Count > 0)
			{
				if (this.listView_NEMA.SelectedItems.Count > 0)
				{
					String typeDesignation = this.listView_NEMA.SelectedItems[0].SubItems[1].Text;

					this.nemaMotors.FindMotor(typeDesignation);
				}
				else
				{
					this.Close();
				}
			}
			else
			{
				this.Close();
			}
		}

		/// <summary>
		/// Each list with a selection takes focus in turn, so when several have one, the Velnerix
		/// list ends up focused. EnsureVisible scrolls the selected row into view.
		/// </summary>
		private void MotorListForm_Activated(object sender, EventArgs e)
		{
			if (this.listView_IEC.SelectedItems.Count == 1)
			{
				this.listView_IEC.Focus();
				this.listView_IEC.SelectedItems[0].EnsureVisible();
			}

			if (this.listView_NEMA.SelectedItems.Count == 1)
			{
				this.listView_NEMA.Focus();
				this.listView_NEMA.SelectedItems[0].EnsureVisible();
			}

			if (this.listView_Velnerix.SelectedItems.Count == 1)
			{
				this.listView_Velnerix.Focus();
				this.listView_Velnerix.SelectedItems[0].EnsureVisible();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
		}

		/// <summary>
		/// Fills the three lists in order: IEC, then NEMA, then Velnerix. After each list, it
		/// selects the matching row and focuses that list, so Activated later scrolls each
		/// selection into view.
		/// </summary>
		private void MotorListForm_Load(object sender, EventArgs e)
		{
			ListViewItem selectedMotorListViewItem = null;
			ListViewItem selectedNEMA_MotorListViewItem = null;
			ListViewItem selectedVelnerix_MotorListViewItem = null;

			// These locals are reused for every NEMA and Velnerix row and are overwritten before
			// each use.
			int rtdSpeed50Hz = 0;
			double rtdTnNM = 0.0;
			double rtdTnLBFT = 0.0;
			double rtdPkw = 0.0;

			foreach (MotorDataType aMotorDataType in this.motors.MotorList.MotorData)
			{
				if (aMotorDataType.MotorProperties.Poles == ProjectClass.NumberOfPoles.Value)
				{
					String[] items = new String[5];

					items[0] = aMotorDataType.MotorProperties.RtdPower.ToString();
					items[1] = aMotorDataType.TypeDesignation;
					// Speed, current and torque for IEC rows are passed through MotorClass
					// helpers, so the list can differ from the raw catalogue values. The same
					// derived speed feeds the torque recalculation.
					items[2] = MotorClass.GetMotorSpeed(aMotorDataType.MotorProperties.RtdSpeed400).ToString();
					items[3] = MotorClass.RecalcMotorRatedCurrent(aMotorDataType.MotorProperties.RtdIn400).ToString();
					items[4] = MotorClass.RecalcMotorRatedTorque(aMotorDataType.MotorProperties.RtdTn, aMotorDataType.MotorProperties.RtdPower, MotorClass.GetMotorSpeed(aMotorDataType.MotorProperties.RtdSpeed400)).ToString();

					ListViewItem listViewItem1 = new ListViewItem(items);

					// If several entries share the selected type designation, the last one added
					// becomes the pre-selected row.
					if (aMotorDataType.TypeDesignation == this.motors.SelectedMotor.TypeDesignation)
					{
						selectedMotorListViewItem = listViewItem1;
					}

					this.listView_IEC.Items.Add(listViewItem1);
				}
			}

			if (selectedMotorListViewItem != null)
			{
				selectedMotorListViewItem.Selected = true;
				this.listView_IEC.Focus();
			}

			foreach (NEMAMotorDataType nemaMotorDataType in nemaMotors.MotorList.NEMAMotorData)
			{
				if (nemaMotorDataType.NEMAMotorProperties.Poles == ProjectClass.NumberOfPoles.Value)
				{
					// Used only as the lookup key for ImperialCurrents in the 60 Hz branch.
					String voltage = ProjectClass.MainVoltage.ToString();
					rtdPkw = Convert.ToDouble(MetricConversion.ConvertHpToKw(nemaMotorDataType.NEMAMotorProperties.RtdPower));

					// Fix for 50 Hz motors
					if (ProjectClass.Frequency.Value == 50)
					{
						// Catalogue speed is divided by the 50/60 Hz constant and rounded to an
						// integer. Torque in N·m is then 30000·P/(π·n), with P in kW. For example,
						// 7.5 kW at 1450 rpm gives 225000 / 4555.3 ≈ 49.4. That torque is shown in
						// lb-ft, while power and current stay as in the catalogue.
						rtdSpeed50Hz = Convert.ToInt32(nemaMotorDataType.NEMAMotorProperties.RtdSpeed400 / StaticClass.ConvertSpeedFrom50to60HzConstant);
						rtdPkw = Convert.ToDouble(MetricConversion.ConvertHpToKw(nemaMotorDataType.NEMAMotorProperties.RtdPower));
						rtdTnNM = Math.Round(30000 * rtdPkw / (Math.PI * rtdSpeed50Hz), 1);
						rtdTnLBFT = Convert.ToDouble(MetricConversion.ConvertNmToLbft(rtdTnNM));

						String[] items = new String[5];

						items[0] = nemaMotorDataType.NEMAMotorProperties.RtdPower.ToString();
						items[1] = nemaMotorDataType.TypeDesignation;
						items[2] = rtdSpeed50Hz.ToString();
						items[3] = nemaMotorDataType.NEMAMotorProperties.RtdIn400.ToString();
						items[4] = rtdTnLBFT.ToString();

						ListViewItem listViewItem1 = new ListViewItem(items);

						if (nemaMotorDataType.TypeDesignation == this.nemaMotors.SelectedMotor.TypeDesignation)
						{
							selectedNEMA_MotorListViewItem = listViewItem1;
						}

						this.listView_NEMA.Items.Add(listViewItem1);
					}
					else
					{
						// Handling 60 Hz motors
						// if voltage is not in the imperial current list return
						double imperialCurrent = ImperialCurrents.GetClosestMotorCurrent(voltage, rtdPkw);

						// A zero current means the voltage has no match. Returning here ends Load
						// entirely, so the NEMA pre-selection and the whole Velnerix list are
						// skipped, while rows already added stay in the list.
						if (imperialCurrent == 0.0)
						{
							MessageBox.Show("There are no Imperial motors for the voltage and frequency specified");

							return;
						}

						// Writes the looked-up current into the catalogue entry itself. The change
						// stays in nemaMotors after the dialog closes, and the list shows that
						// value.
						nemaMotorDataType.NEMAMotorProperties.RtdIn400 = imperialCurrent;

						String[] items = new String[5];

						items[0] = nemaMotorDataType.NEMAMotorProperties.RtdPower.ToString();
						items[1] = nemaMotorDataType.TypeDesignation;
						// At 60 Hz, speed and torque are shown exactly as stored in the catalogue.
						items[2] = nemaMotorDataType.NEMAMotorProperties.RtdSpeed400.ToString();
						items[3] = nemaMotorDataType.NEMAMotorProperties.RtdIn400.ToString();
						items[4] = nemaMotorDataType.NEMAMotorProperties.RtdTn.ToString();

						ListViewItem listViewItem1 = new ListViewItem(items);

						if (nemaMotorDataType.TypeDesignation == this.nemaMotors.SelectedMotor.TypeDesignation)
						{
							selectedNEMA_MotorListViewItem = listViewItem1;
						}

						this.listView_NEMA.Items.Add(listViewItem1);
					}
				}
			}

			if (selectedNEMA_MotorListViewItem != null)
			{
				selectedNEMA_MotorListViewItem.Selected = true;
				this.listView_NEMA.Focus();
			}

			// Follows the NEMA pass, but with no current lookup at either frequency.
			foreach (VelnerixMotorDataType aVelnerixMotorDataType in velnerixMotors.MotorList.VelnerixMotorData)
			{
				if (aVelnerixMotorDataType.VelnerixMotorProperties.Poles == ProjectClass.NumberOfPoles.Value)
				{
					String voltage = ProjectClass.MainVoltage.ToString();
					rtdPkw = Convert.ToDouble(MetricConversion.ConvertHpToKw(aVelnerixMotorDataType.VelnerixMotorProperties.RtdPower));

					// Fix for 50 Hz motors
					if (ProjectClass.Frequency.Value == 50)
					{
						// Same 50 Hz speed scaling and torque formula as the NEMA rows, shown in
						// lb-ft.
						rtdSpeed50Hz = Convert.ToInt32(aVelnerixMotorDataType.VelnerixMotorProperties.RtdSpeed400 / StaticClass.ConvertSpeedFrom50to60HzConstant);
						rtdPkw = Convert.ToDouble(MetricConversion.ConvertHpToKw(aVelnerixMotorDataType.VelnerixMotorProperties.RtdPower));
						rtdTnNM = Math.Round(30000 * rtdPkw / (Math.PI * rtdSpeed50Hz), 1);
						rtdTnLBFT = Convert.ToDouble(MetricConversion.ConvertNmToLbft(rtdTnNM));

						String[] items = new String[5];

						items[0] = aVelnerixMotorDataType.VelnerixMotorProperties.RtdPower.ToString();
						items[1] = aVelnerixMotorDataType.TypeDesignation;
						items[2] = rtdSpeed50Hz.ToString();
						items[3] = aVelnerixMotorDataType.VelnerixMotorProperties.RtdIn400.ToString();
						items[4] = rtdTnLBFT.ToString();

						ListViewItem listViewItem1 = new ListViewItem(items);

						if (aVelnerixMotorDataType.TypeDesignation == this.velnerixMotors.SelectedVelnerixMotor.TypeDesignation)
						{
							selectedVelnerix_MotorListViewItem = listViewItem1;
						}

						this.listView_Velnerix.Items.Add(listViewItem1);
					}
					else
					{
						// Velnerix rows at 60 Hz get no current lookup, so the catalogue current is
						// shown as stored.
						String[] items = new String[5];

						items[0] = aVelnerixMotorDataType.VelnerixMotorProperties.RtdPower.ToString();
						items[1] = aVelnerixMotorDataType.TypeDesignation;
						items[2] = aVelnerixMotorDataType.VelnerixMotorProperties.RtdSpeed400.ToString();
						items[3] = aVelnerixMotorDataType.VelnerixMotorProperties.RtdIn400.ToString();
						items[4] = aVelnerixMotorDataType.VelnerixMotorProperties.RtdTn.ToString();

						ListViewItem listViewItem1 = new ListViewItem(items);

						if (aVelnerixMotorDataType.TypeDesignation == this.velnerixMotors.SelectedVelnerixMotor.TypeDesignation)
						{
							selectedVelnerix_MotorListViewItem = listViewItem1;
						}

						this.listView_Velnerix.Items.Add(listViewItem1);
					}
				}
			}

			if (selectedVelnerix_MotorListViewItem != null)
			{
				selectedVelnerix_MotorListViewItem.Selected = true;
				this.listView_Velnerix.Focus();
			}
		}

		/// <summary>
		/// DialogResult is set to OK before the lookup, so it stays OK even when GetSelectedMotor
		/// closes the form for lack of a selection.
		/// </summary>
		private void OK()
		{
			this.DialogResult = DialogResult.OK;
			this.GetSelectedMotor();
			this.Close();
		}

		/// <summary>
		/// A double-click on the IEC list follows the same path as its OK button.
		/// </summary>
		private void motorsListView_DoubleClick(object sender, EventArgs e)
		{
			OK();
		}

		private void okButton_IEC_Click(object sender, EventArgs e)
		{
			OK();
		}

		private void cancelButton_IEC_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void okButton_NEMA_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.GetSelectedNEMAMotor();
			// With no row chosen the form is already closed; nothing is copied.
			if (this.listView_NEMA.SelectedItems.Count == 0)
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			// Full data is copied only for motors with eight poles or fewer. Above that, no fields
			// are copied, NoMotorData is raised, and the dialog still closes.
			if (ProjectClass.NumberOfPoles.Value <= 8)
			{
				this.motors.SelectedMotor.Manufacturer = this.nemaMotors.SelectedMotor.Manufacturer;
				this.motors.SelectedMotor.TypeDesignation = this.nemaMotors.SelectedMotor.TypeDesignation;
				this.motors.SelectedMotor.MotorData.RtdIn400 = this.nemaMotors.SelectedMotor.NEMAMotorData.RtdIn400;
				this.motors.SelectedMotor.MotorData.RtdIn400Org = this.motors.SelectedMotor.MotorData.RtdIn400;
				// The catalogue figure is divided by 100 to give a multiple, so 650 is stored as
				// 6.5.
				this.motors.SelectedMotor.MotorData.RtdIst400 = this.nemaMotors.SelectedMotor.NEMAMotorData.RtdIst400 / 100.0;
				this.motors.SelectedMotor.MotorData.RtdNmax = this.nemaMotors.SelectedMotor.NEMAMotorData.RtdNmax;
				this.motors.SelectedMotor.MotorData.RtdNmin = this.nemaMotors.SelectedMotor.NEMAMotorData.RtdNmin;
				// The speed is scaled by the 50/60 Hz constant at both frequencies, not only at 50
				// Hz.
				this.motors.SelectedMotor.MotorData.RtdSpeed400 = Convert.ToInt32(this.nemaMotors.SelectedMotor.NEMAMotorData.RtdSpeed400 / StaticClass.ConvertSpeedFrom50to60HzConstant);

				dblVal = Convert.ToDouble(MetricConversion.ConvertLbftToKgm(this.nemaMotors.SelectedMotor.NEMAMotorData.Jrot));
				this.motors.SelectedMotor.MotorData.Jrot = Math.Round(dblVal, 1);

				dblVal = Convert.ToDouble(MetricConversion.ConvertHpToKw(this.nemaMotors.SelectedMotor.NEMAMotorData.RtdPower));
				this.motors.SelectedMotor.MotorData.RtdPower = Math.Round(dblVal, 1);

				// At 50 Hz, torque is recomputed from the already rounded kW power and the scaled
				// integer speed. For example, 11.0 kW at 1460 rpm gives 330000 / 4586.7 ≈ 71.9
				// N·m. At 60 Hz the catalogue lb-ft torque is converted instead.
				if (ProjectClass.Frequency == 50)
				{
					dblVal = Math.Round(30000 * this.motors.SelectedMotor.MotorData.RtdPower / (Math.PI * this.motors.SelectedMotor.MotorData.RtdSpeed400), 1);
					this.motors.SelectedMotor.MotorData.RtdTn = dblVal;
				}
				else
				{
					dblVal = Convert.ToDouble(MetricConversion.ConvertLbftToNm(this.nemaMotors.SelectedMotor.NEMAMotorData.RtdTn));
					this.motors.SelectedMotor.MotorData.RtdTn = Math.Round(dblVal, 1);
				}

				dblVal = Convert.ToDouble(MetricConversion.ConvertLbftToNm(this.nemaMotors.SelectedMotor.NEMAMotorData.RtdTmin));
				this.motors.SelectedMotor.MotorData.RtdTmin = Math.Round(dblVal, 1);

				// Breakdown and starting torque are also divided by 100, giving multiples of rated
				// torque.
				dblVal = this.nemaMotors.SelectedMotor.NEMAMotorData.RtdTmax400 / 100.0;
				this.motors.SelectedMotor.MotorData.RtdTmax400 = dblVal;

				dblVal = this.nemaMotors.SelectedMotor.NEMAMotorData.RtdTst400 / 100.0;
				this.motors.SelectedMotor.MotorData.RtdTst400 = dblVal;

				this.motors.SelectedMotor.MotorData.RtdVolt = this.nemaMotors.SelectedMotor.NEMAMotorData.RtdVolt;
				this.motors.SelectedMotor.MotorData.Tcode = this.nemaMotors.SelectedMotor.NEMAMotorData.Tcode;
			}
			else
			{
				ProjectClass.NoMotorData = true;
			}

			this.Close();
		}

		private void cancelButton_NEMA_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Moves keyboard focus to the list on the newly shown tab, so arrow keys and Enter act on
		/// it at once.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.tabControl1.SelectedTab == this.tabPage_IEC)
			{
				this.listView_IEC.Focus();
			}
			else if (tabControl1.SelectedTab == this.tabPage_NEMA)
			{
				this.listView_NEMA.Focus();
			}
			else
			{
				// Any tab other than IEC and NEMA is treated as the Velnerix tab.
				this.listView_Velnerix.Focus();
			}
		}

		/// <summary>
		/// Same order of steps as the NEMA OK handler. The selection check comes after the lookup,
		/// and on no selection the result is reset to Cancel.
		/// </summary>
		private void okButton_Velnerix_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.GetSelectedVelnerixMotor();
			if (this.listView_Velnerix.SelectedItems.Count == 0)
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}

			if (ProjectClass.NumberOfPoles.Value <= 8)
			{
				this.motors.SelectedMotor.Manufacturer = this.velnerixMotors.SelectedVelnerixMotor.Manufacturer;
				this.motors.SelectedMotor.TypeDesignation = this.velnerixMotors.SelectedVelnerixMotor.TypeDesignation;
				this.motors.SelectedMotor.MotorData.RtdIn400 = this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdIn400;
				this.motors.SelectedMotor.MotorData.RtdIn400Org = this.motors.SelectedMotor.MotorData.RtdIn400;
				// The Velnerix figure is divided by the rated current to give a multiple rounded to
				// two places, e.g. 120 / 20 = 6.0. A zero rated current in the catalogue breaks
				// this ratio.
				this.motors.SelectedMotor.MotorData.RtdIst400 = Math.Round(this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdIst400 / this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdIn400, 2);
				this.motors.SelectedMotor.MotorData.RtdNmax = this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdNmax;
				this.motors.SelectedMotor.MotorData.RtdNmin = this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdNmin;
				// Stored speed is scaled and rounded to an integer. The 50 Hz torque below divides
				// by the unrounded scaled speed, so it can differ slightly from a value worked out
				// from the stored speed.
				this.motors.SelectedMotor.MotorData.RtdSpeed400 = Convert.ToInt32(this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdSpeed400 / StaticClass.ConvertSpeedFrom50to60HzConstant);

				dblVal = Convert.ToDouble(MetricConversion.ConvertLbftToKgm(this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.Jrot));
				this.motors.SelectedMotor.MotorData.Jrot = Math.Round(dblVal, 1);

				dblVal = Convert.ToDouble(MetricConversion.ConvertHpToKw(this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdPower));
				this.motors.SelectedMotor.MotorData.RtdPower = Math.Round(dblVal, 1);

				if (ProjectClass.Frequency == 50)
				{
					// Uses the rounded kW power, as in the NEMA handler, but with the speed
					// computed without integer rounding.
					dblVal = Math.Round(30000 * this.motors.SelectedMotor.MotorData.RtdPower / (Math.PI * (this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdSpeed400 / StaticClass.ConvertSpeedFrom50to60HzConstant)), 1);
					this.motors.SelectedMotor.MotorData.RtdTn = dblVal;
				}
				else
				{
					dblVal = Convert.ToDouble(MetricConversion.ConvertLbftToNm(this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdTn));
					this.motors.SelectedMotor.MotorData.RtdTn = Math.Round(dblVal, 1);
				}

				dblVal = Convert.ToDouble(MetricConversion.ConvertLbftToNm(this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdTmin));
				this.motors.SelectedMotor.MotorData.RtdTmin = Math.Round(dblVal, 1);

				// Unlike the NEMA path, breakdown and starting torque are divided by the catalogue
				// rated torque in its own units, giving a unit-free multiple. For example, 60 / 20
				// = 3.0.
				dblVal = Math.Round(this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdTmax400 / this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdTn, 2);
				this.motors.SelectedMotor.MotorData.RtdTmax400 = dblVal;

				dblVal = Math.Round(this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdTst400 / this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdTn, 2);
				this.motors.SelectedMotor.MotorData.RtdTst400 = dblVal;

				this.motors.SelectedMotor.MotorData.RtdVolt = this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.RtdVolt;
				this.motors.SelectedMotor.MotorData.Tcode = this.velnerixMotors.SelectedVelnerixMotor.VelnerixMotorData.Tcode;
			}
			else
			{
				ProjectClass.NoMotorData = true;
			}

			this.Close();
		}

		/// <summary>
		/// Mirrors GetSelectedMotor for the Velnerix list. The type designation is read from column
		/// 1, and the form closes when nothing is selected.
		/// </summary>
		private void GetSelectedVelnerixMotor()
		{
			if (this.listView_Velnerix.Items.Count > 0)
			{
				if (this.listView_Velnerix.SelectedItems.Count > 0)
				{
					string typeDesignation = this.listView_Velnerix.SelectedItems[0].SubItems[1].Text;

					this.velnerixMotors.FindMotor(typeDesignation);
				}
				else
				{
					this.Close();
				}
			}
			else
			{
				this.Close();
			}
		}

		private void cancelButton_Velnerix_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Releases the designer's component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the tabbed layout. Texts, sizes and positions come from the form's resources.
		/// Every list is single-select, full-row, details view. The NEMA and Velnerix lists route
		/// double-click straight to their OK handlers, and each OK and Cancel button also carries a
		/// matching DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotorListForm));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_IEC = new System.Windows.Forms.TabPage();
			this.cancelButton_IEC = new System.Windows.Forms.Button();
			this.okButton_IEC = new System.Windows.Forms.Button();
			this.listView_IEC = new System.Windows.Forms.ListView();
			this.ratedPowerColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.typeDesignationColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.ratedSpeedColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.inColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.tnColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.tabPage_NEMA = new System.Windows.Forms.TabPage();
			this.cancelButton_NEMA = new System.Windows.Forms.Button();
			this.okButton_NEMA = new System.Windows.Forms.Button();
			this.listView_NEMA = new System.Windows.Forms.ListView();
			this.hpPower_columnHeader = new System.Windows.Forms.ColumnHeader();
			this.TypeDesign_columnHeader = new System.Windows.Forms.ColumnHeader();
			this.speed_columnHeader = new System.Windows.Forms.ColumnHeader();
			this.current_columnHeader = new System.Windows.Forms.ColumnHeader();
			this.torque_columnHeader = new System.Windows.Forms.ColumnHeader();
			this.tabPage_Velnerix = new System.Windows.Forms.TabPage();
			this.cancelButton_Velnerix = new System.Windows.Forms.Button();
			this.okButton_Velnerix = new System.Windows.Forms.Button();
			this.listView_Velnerix = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.voltageLabel = new System.Windows.Forms.Label();
			this.voltageTextBox = new System.Windows.Forms.TextBox();
			this.frequencyLabel = new System.Windows.Forms.Label();
			this.frequenceTextBox = new System.Windows.Forms.TextBox();
			this.noOfPolesLabel = new System.Windows.Forms.Label();
			this.noOfPolesTextBox = new System.Windows.Forms.TextBox();
			this.tabControl1.SuspendLayout();
			this.tabPage_IEC.SuspendLayout();
			this.tabPage_NEMA.SuspendLayout();
			this.tabPage_Velnerix.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage_IEC);
			this.tabControl1.Controls.Add(this.tabPage_NEMA);
			this.tabControl1.Controls.Add(this.tabPage_Velnerix);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage_IEC
			// 
			this.tabPage_IEC.BackColor = System.Drawing.Color.Transparent;
			this.tabPage_IEC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tabPage_IEC.Controls.Add(this.cancelButton_IEC);
			this.tabPage_IEC.Controls.Add(this.okButton_IEC);
			this.tabPage_IEC.Controls.Add(this.listView_IEC);
			resources.ApplyResources(this.tabPage_IEC, "tabPage_IEC");
			this.tabPage_IEC.Name = "tabPage_IEC";
			this.tabPage_IEC.UseVisualStyleBackColor = true;
			// 
			// cancelButton_IEC
			// 
			this.cancelButton_IEC.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton_IEC, "cancelButton_IEC");
			this.cancelButton_IEC.Name = "cancelButton_IEC";
			this.cancelButton_IEC.UseVisualStyleBackColor = true;
			this.cancelButton_IEC.Click += new System.EventHandler(this.cancelButton_IEC_Click);
			// 
			// okButton_IEC
			// 
			this.okButton_IEC.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.okButton_IEC, "okButton_IEC");
			this.okButton_IEC.Name = "okButton_IEC";
			this.okButton_IEC.UseVisualStyleBackColor = true;
			this.okButton_IEC.Click += new System.EventHandler(this.okButton_IEC_Click);
			// 
			// listView_IEC
			// 
			resources.ApplyResources(this.listView_IEC, "listView_IEC");
			this.listView_IEC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ratedPowerColumnHeader,
            this.typeDesignationColumnHeader,
            this.ratedSpeedColumnHeader,
            this.inColumnHeader,
            this.tnColumnHeader});
			this.listView_IEC.FullRowSelect = true;
			this.listView_IEC.GridLines = true;
			this.listView_IEC.HideSelection = false;
			this.listView_IEC.MultiSelect = false;
			this.listView_IEC.DoubleClick += new System.EventHandler(this.motorsListView_DoubleClick);
			this.listView_IEC.Name = "listView_IEC";
			this.listView_IEC.UseCompatibleStateImageBehavior = false;
			this.listView_IEC.View = System.Windows.Forms.View.Details;
			// 
			// ratedPowerColumnHeader
			// 
			resources.ApplyResources(this.ratedPowerColumnHeader, "ratedPowerColumnHeader");
			// 
			// typeDesignationColumnHeader
			// 
			resources.ApplyResources(this.typeDesignationColumnHeader, "typeDesignationColumnHeader");
			// 
			// ratedSpeedColumnHeader
			// 
			resources.ApplyResources(this.ratedSpeedColumnHeader, "ratedSpeedColumnHeader");
			// 
			// inColumnHeader
			// 
			resources.ApplyResources(this.inColumnHeader, "inColumnHeader");
			// 
			// tnColumnHeader
			// 
			resources.ApplyResources(this.tnColumnHeader, "tnColumnHeader");
			// 
			// tabPage_NEMA
			// 
			this.tabPage_NEMA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tabPage_NEMA.Controls.Add(this.cancelButton_NEMA);
			this.tabPage_NEMA.Controls.Add(this.okButton_NEMA);
			this.tabPage_NEMA.Controls.Add(this.listView_NEMA);
			resources.ApplyResources(this.tabPage_NEMA, "tabPage_NEMA");
			this.tabPage_NEMA.Name = "tabPage_NEMA";
			this.tabPage_NEMA.UseVisualStyleBackColor = true;
			// 
			// cancelButton_NEMA
			// 
			this.cancelButton_NEMA.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton_NEMA, "cancelButton_NEMA");
			this.cancelButton_NEMA.Name = "cancelButton_NEMA";
			this.cancelButton_NEMA.UseVisualStyleBackColor = true;
			this.cancelButton_NEMA.Click += new System.EventHandler(this.cancelButton_NEMA_Click);
			// 
			// okButton_NEMA
			// 
			this.okButton_NEMA.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.okButton_NEMA, "okButton_NEMA");
			this.okButton_NEMA.Name = "okButton_NEMA";
			this.okButton_NEMA.UseVisualStyleBackColor = true;
			this.okButton_NEMA.Click += new System.EventHandler(this.okButton_NEMA_Click);
			// 
			// listView_NEMA
			// 
			resources.ApplyResources(this.listView_NEMA, "listView_NEMA");
			this.listView_NEMA.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.hpPower_columnHeader,
            this.TypeDesign_columnHeader,
            this.speed_columnHeader,
            this.current_columnHeader,
            this.torque_columnHeader});
			this.listView_NEMA.FullRowSelect = true;
			this.listView_NEMA.GridLines = true;
			this.listView_NEMA.HideSelection = false;
			this.listView_NEMA.MultiSelect = false;
			this.listView_NEMA.DoubleClick += new System.EventHandler(this.okButton_NEMA_Click);
			this.listView_NEMA.Name = "listView_NEMA";
			this.listView_NEMA.UseCompatibleStateImageBehavior = false;
			this.listView_NEMA.View = System.Windows.Forms.View.Details;
			// 
			// hpPower_columnHeader
			// 
			resources.ApplyResources(this.hpPower_columnHeader, "hpPower_columnHeader");
			// 
			// TypeDesign_columnHeader
			// 
			resources.ApplyResources(this.TypeDesign_columnHeader, "TypeDesign_columnHeader");
			// 
			// speed_columnHeader
			// 
			resources.ApplyResources(this.speed_columnHeader, "speed_columnHeader");
			// 
			// current_columnHeader
			// 
			resources.ApplyResources(this.current_columnHeader, "current_columnHeader");
			// 
			// torque_columnHeader
			// 
			resources.ApplyResources(this.torque_columnHeader, "torque_columnHeader");
			// 
			// tabPage_Velnerix
			// 
			this.tabPage_Velnerix.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tabPage_Velnerix.Controls.Add(this.cancelButton_Velnerix);
			this.tabPage_Velnerix.Controls.Add(this.okButton_Velnerix);
			this.tabPage_Velnerix.Controls.Add(this.listView_Velnerix);
			resources.ApplyResources(this.tabPage_Velnerix, "tabPage_Velnerix");
			this.tabPage_Velnerix.Name = "tabPage_Velnerix";
			this.tabPage_Velnerix.UseVisualStyleBackColor = true;
			// 
			// cancelButton_Velnerix
			// 
			this.cancelButton_Velnerix.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton_Velnerix, "cancelButton_Velnerix");
			this.cancelButton_Velnerix.Name = "cancelButton_Velnerix";
			this.cancelButton_Velnerix.UseVisualStyleBackColor = true;
			this.cancelButton_Velnerix.Click += new System.EventHandler(this.cancelButton_Velnerix_Click);
			// 
			// okButton_Velnerix
			// 
			this.okButton_Velnerix.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.okButton_Velnerix, "okButton_Velnerix");
			this.okButton_Velnerix.Name = "okButton_Velnerix";
			this.okButton_Velnerix.UseVisualStyleBackColor = true;
			this.okButton_Velnerix.Click += new System.EventHandler(this.okButton_Velnerix_Click);
			// 
			// listView_Velnerix
			// 
			resources.ApplyResources(this.listView_Velnerix, "listView_Velnerix");
			this.listView_Velnerix.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
			this.listView_Velnerix.FullRowSelect = true;
			this.listView_Velnerix.GridLines = true;
			this.listView_Velnerix.HideSelection = false;
			this.listView_Velnerix.MultiSelect = false;
			this.listView_Velnerix.DoubleClick += new System.EventHandler(this.okButton_Velnerix_Click);
			this.listView_Velnerix.Name = "listView_Velnerix";
			this.listView_Velnerix.UseCompatibleStateImageBehavior = false;
			this.listView_Velnerix.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.noOfPolesTextBox);
			this.panel1.Controls.Add(this.noOfPolesLabel);
			this.panel1.Controls.Add(this.frequenceTextBox);
			this.panel1.Controls.Add(this.frequencyLabel);
			this.panel1.Controls.Add(this.voltageTextBox);
			this.panel1.Controls.Add(this.voltageLabel);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// voltageLabel
			// 
			resources.ApplyResources(this.voltageLabel, "voltageLabel");
			this.voltageLabel.Name = "voltageLabel";
			// 
			// voltageTextBox
			// 
			resources.ApplyResources(this.voltageTextBox, "voltageTextBox");
			this.voltageTextBox.Name = "voltageTextBox";
			this.voltageTextBox.ReadOnly = true;
			this.voltageTextBox.TabStop = false;
			// 
			// frequencyLabel
			// 
			resources.ApplyResources(this.frequencyLabel, "frequencyLabel");
			this.frequencyLabel.Name = "frequencyLabel";
			// 
			// frequenceTextBox
			// 
			this.frequenceTextBox.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.frequenceTextBox, "frequenceTextBox");
			this.frequenceTextBox.Name = "frequenceTextBox";
			// 
			// noOfPolesLabel
			// 
			resources.ApplyResources(this.noOfPolesLabel, "noOfPolesLabel");
			this.noOfPolesLabel.Name = "noOfPolesLabel";
			// 
			// noOfPolesTextBox
			// 
			resources.ApplyResources(this.noOfPolesTextBox, "noOfPolesTextBox");
			this.noOfPolesTextBox.Name = "noOfPolesTextBox";
			this.noOfPolesTextBox.ReadOnly = true;
			this.noOfPolesTextBox.TabStop = false;
			// 
			// MotorListForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tabControl1);
			this.Name = "MotorListForm";
			this.Load += new System.EventHandler(this.MotorListForm_Load);
			this.Activated += new System.EventHandler(this.MotorListForm_Activated);
			this.tabControl1.ResumeLayout(false);
			this.tabPage_IEC.ResumeLayout(false);
			this.tabPage_NEMA.ResumeLayout(false);
			this.tabPage_Velnerix.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Controls created in InitializeComponent. Each tab has the same five columns, with type
		/// designation second, which the GetSelected methods rely on.
		/// </summary>
		private TabControl tabControl1;
		private TabPage tabPage_IEC;
		private Button cancelButton_IEC;
		private Button okButton_IEC;
		private ListView listView_IEC;
		private ColumnHeader ratedPowerColumnHeader;
		private ColumnHeader typeDesignationColumnHeader;
		private ColumnHeader ratedSpeedColumnHeader;
		private ColumnHeader inColumnHeader;
		private ColumnHeader tnColumnHeader;
		private TabPage tabPage_NEMA;
		private Button cancelButton_NEMA;
		private Button okButton_NEMA;
		private ListView listView_NEMA;
		private ColumnHeader hpPower_columnHeader;
		private ColumnHeader TypeDesign_columnHeader;
		private ColumnHeader speed_columnHeader;
		private ColumnHeader current_columnHeader;
		private ColumnHeader torque_columnHeader;
		private TabPage tabPage_Velnerix;
		private Button cancelButton_Velnerix;
		private Button okButton_Velnerix;
		private ListView listView_Velnerix;
		/// <summary>
		/// Column headers for the Velnerix list. Their captions come only from resources.
		/// </summary>
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private Panel panel1;
		private TextBox noOfPolesTextBox;
		private Label noOfPolesLabel;
		/// <summary>
		/// Frequency box. Unlike the voltage and pole boxes, it is not set read-only here.
		/// </summary>
		private TextBox frequenceTextBox;
		private Label frequencyLabel;
		private TextBox voltageTextBox;
		private Label voltageLabel;
	}
}
