using System;
using System.IO;
using BelveVik.Data;

namespace BelveVik
{
	#region VelnerixMotorClass
	/// <summary>
	/// The <code>VelnerixMotorClass</code> class will be used to read the "VelnerixMotorsDB.psx" file.
	/// This class reads the "VelnerixMotorsDB.psx" which stores the Velnerix motors database.
	/// </summary>
	/// 
	/// <remarks>
	/// This class provides a background and a control interface to the
	/// "VelnerixMotorsDB.psx" file. The file is initially 
	/// read, so, the motors in memory have initial values of motors already in database.
	/// It defines a property to specify the selection and returns the specific 
	/// motor as <code>SelectedVelnerixMotorClass</code> type.
	/// </remarks>
	internal class VelnerixMotorClass
	{
		#region Local Variables
		/// <summary>
		/// The motor list read from motors database.
		/// </summary>
		private VelnerixMotorList motorList;
		/// <summary>
		/// The currently selected motor from the database.
		/// </summary>
		private SelectedVelnerixMotorClass	selectedVelnerixMotor;
		/// <summary>
		/// Maintains the previous index of the selected motor.
		/// </summary>
		private int prevIndex;
		/// <summary>
		/// Maintains the rated speed of the selected motor.
		/// </summary>
		private double ratedSpeed = 0;
		/// <summary>
		/// Results of the rated power comparison.
		/// </summary>
		private const int OutOfRange = -1;
		private const int PrevMotorPreferred = 0;
		private const int PrevEqualRelation = 1;
		private const int NextEqualRelation = 2;
		private const int NextMotorPreferred = 3;
		#endregion Local Variables

		#region Constructor and Destructor
		/// <summary>
		/// Constructor that reads the motors database.
		/// </summary>
		/// <example>Demonstrates how to construct a new <code>VelnerixMotorClass</code> object.
		/// <code>
		/// VelnerixMotorClass motorClass;
		/// motorClass = new VelnerixMotorClass();               # Constructor is called here
		/// </code>
		/// </example>
		public VelnerixMotorClass()
		{
			// The database path comes from a field initializer, which runs before this body, so it
			// is already set when ReadData is called here.
			motorList = new VelnerixMotorList();
			BelveVik.Data.DataClass dataClass = new BelveVik.Data.DataClass();
			// ReadData is given a fresh list and its result replaces it; everything after this
			// assumes motorList.VelnerixMotorData holds the rows in file order.
			motorList = (VelnerixMotorList)dataClass.ReadData(motorList, motorDbFullPath);
		}
		#endregion Constructor and Destructor

		#region Methods
		/// <summary>
		/// This method gets the motor from VelnerixMotorList on specified index.
		/// </summary>
		/// <param name="index">The Index of motor to be read from list.</param>
		/// <returns>A motor of type <c>VelnerixMotorDataType</c>.</returns>
		private VelnerixMotorDataType GetMotor(int index)
		{
			// This writes the field prevIndex, not the local index in FindMotor. The
			// pole-count branch in FindMotor reads this field to reuse the last row fetched
			// through here.
			prevIndex = index;

			// A list that failed to load surfaces as FileNotFoundException on the first lookup,
			// not in the constructor.
			if ((motorList != null) && (motorList.VelnerixMotorData != null))
				return motorList.VelnerixMotorData[index];

			else
			{
				throw new FileNotFoundException("Velnerix Motor class not properly initialized!");
			}
		}
		/// <summary>
		/// This method is used to find the correct motor from the database, selected by the user.
		/// <para>The method first searches for all motors having same number of poles. Then finds the motor
		/// whom rated power is closest to specified thus selecting the motor properly.</para>
		/// </summary>
		/// <param name="noOfPoles">No. of poles chosen by user.</param>
		/// <param name="ratedPower">Rated Power of the motor in KW.</param>
		/// <returns>A motor of type <c>SelectedVelnerixMotorClass</c> from the database.</returns>
		public SelectedVelnerixMotorClass FindMotor(int noOfPoles, double ratedPower)
		{
			// This local keeps the last row whose pole count
			// matched, or -1 when none did.
			int index = -1;
			string convertedPower = MetricConversion.ConvertKwToHp(ratedPower);
			
			// From here on ratedPower holds the converted figure. The comparisons against RtdPower
			// and the value stored on the result both use it, not the kW input.
			ratedPower = Convert.ToDouble(convertedPower);

			// Rows are compared only with their direct successor, so the matching assumes rows of
			// one pole count sit together in ascending power order.
			for (int i = 0 ; i < motorList.VelnerixMotorData.Length ; i++)
			{ 
				if (motorList.VelnerixMotorData[i].VelnerixMotorProperties.Poles == noOfPoles)
				{
					
					// Updated on every matching row. After the loop it points at the last matching
					// row.
					index = i;
					
					double prevRatedPower = motorList.VelnerixMotorData[i].VelnerixMotorProperties.RtdPower;
					double nextRatedPower;
					// On the last row there is no successor, so the upper bound equals the lower.
					// A request above that row's power then gives OutOfRange.
					if (i == motorList.VelnerixMotorData.Length - 1)
					{
						nextRatedPower = prevRatedPower;
					}
					else
					{
						// The successor is used whatever its pole count, so at the end of a pole
						// group the next motor can have a different pole count.
						nextRatedPower = motorList.VelnerixMotorData[i+1].VelnerixMotorProperties.RtdPower;
					}

					// Example with a row of 5 and a successor of 7.5: 4 or 5 picks row i, 6 or 7.5
					// picks row i+1, and 8 gives OutOfRange so the scan moves on.
					int	status = CheckClosestRatedPower(ratedPower, 
						prevRatedPower, nextRatedPower);
					switch (status)
					{
						case PrevMotorPreferred :
							selectedVelnerixMotor = new SelectedVelnerixMotorClass(this, GetMotor(i));
							break;
						case PrevEqualRelation	:
							selectedVelnerixMotor = new SelectedVelnerixMotorClass(this, GetMotor(i));
							break;
						case NextEqualRelation	:
							selectedVelnerixMotor = new SelectedVelnerixMotorClass(this, GetMotor(i+1));
							break;
						case NextMotorPreferred	:
							selectedVelnerixMotor = new SelectedVelnerixMotorClass(this, GetMotor(i+1));
							break;
						default: //OutOfRange
							// Out of range skips the shared return below and tries the next row.
							continue;
					}
					// The selected object holds a copy made by Init, so this overwrites the
					// requested power on the copy only, not on the database row.
					selectedVelnerixMotor.VelnerixMotorData.RtdPower = ratedPower;
					return selectedVelnerixMotor;
				}
			}
			// Reached only when every matching row was out of range (the request is above them) or
			// nothing matched. The last matching row is then used as the largest available.
			if (index != -1)
			{
				selectedVelnerixMotor = new SelectedVelnerixMotorClass(this, GetMotor(index));
				selectedVelnerixMotor.VelnerixMotorData.RtdPower = ratedPower;
			}
			// For 10 or more poles, the result is always rebuilt from the last row fetched by
			// GetMotor. The speed and torque are then computed rather than taken from the
			// database.
			if (noOfPoles>=10)
			{
				/*	Find the rated speed at given frequency, no of poles and slip
					N = 120 * f / p */

				selectedVelnerixMotor = new SelectedVelnerixMotorClass(this, GetMotor(this.prevIndex));
				selectedVelnerixMotor.VelnerixMotorData.RtdPower = ratedPower;
				// The pole count and frequency come from ProjectClass, not from the noOfPoles
				// argument.
				selectedVelnerixMotor.VelnerixMotorData.Poles = ProjectClass.NumberOfPoles.Value;
				// Example: 50 Hz and 10 poles give 120 * 50 / 10 = 600.
				ratedSpeed = 120 * ProjectClass.Frequency.Value / ProjectClass.NumberOfPoles.Value;

				// Multiply the speed with 3% slip factor

				ratedSpeed = ratedSpeed - Math.Round((3 * ratedSpeed / 100));
				// The slip is rounded separately, so 600 becomes 600 - 18 = 582.
				selectedVelnerixMotor.VelnerixMotorData.RtdSpeed400 = (int)ratedSpeed;

				/*	Find the rated torque
					Tn = 30 * Pn / PI * N/n */

				double ratedTorque = Math.Round(30 * ratedPower * 1000 / (Math.PI * ratedSpeed));
				// Example: a power of 10 at 582 gives 30 * 10000 / (PI * 582) = 164.07, stored as
				// 164.
				selectedVelnerixMotor.VelnerixMotorData.RtdTn = ratedTorque;
				return selectedVelnerixMotor;
			}
			// When no row had the pole count and fewer than 10 poles were asked for, this returns
			// whatever selection was already held, which can be null.
			return selectedVelnerixMotor;
		}
        /// <summary>
        /// The first row with an exactly equal designation wins. On no match the stored selection
        /// is cleared and null is returned.
        /// </summary>
        public SelectedVelnerixMotorClass FindMotor(string typeDesignation)
        {
            foreach (VelnerixMotorDataType item in motorList.VelnerixMotorData)
            {
                if (item.TypeDesignation == typeDesignation)
                {
                    selectedVelnerixMotor = new SelectedVelnerixMotorClass(this, item);
                    return selectedVelnerixMotor;
                }
            }
            selectedVelnerixMotor = null;
            return null;
        }

		/// <summary>
		/// This method returns the closest motor of given motor ratings.
		/// </summary>
		/// <param name="ratedPower">SelectedMotor rating.</param>
		/// <param name="lowPower">Rated power of the current motor.</param>
		/// <param name="highPower">Rated power of the next motor.</param>
		/// <returns>An integer indicating the closest motor.</returns>
		private int CheckClosestRatedPower(double ratedPower, double lowPower, double highPower)
		{
			// Check if given RatedPower is less than lowPower

			if (ratedPower < lowPower)
				return PrevMotorPreferred;

			// Check if given RatedPower is equal to lowPower

			else if (ratedPower == lowPower)
				return PrevEqualRelation;

				// Check if the ratedPower is above the lowPower and below the highMotor
			else if (ratedPower > lowPower && ratedPower < highPower)
				return NextMotorPreferred;

			// Check if given RatedPower is equal to the highPower

			else if (ratedPower > lowPower && ratedPower <= highPower)
				return NextEqualRelation;


			// The branches are ordered, so the fourth test only succeeds when ratedPower equals
			// highPower. Anything above highPower, or equal power pairs at the list end, lands
			// here.
			return OutOfRange;
		}
		/// <summary>
		/// Unlike the two-argument overload, ratedPower is used as given, with no kW-to-hp
		/// conversion.
		/// </summary>
		public SelectedVelnerixMotorClass FindMotor(int noOfPoles, double ratedPower, string typedesignation)
		{
			int index = -1;
			for (int i = 0 ; i < motorList.VelnerixMotorData.Length ; i++)
			{ 
				if (motorList.VelnerixMotorData[i].VelnerixMotorProperties.Poles == noOfPoles)
				{
					index = i;
					double prevRatedPower = motorList.VelnerixMotorData[i].VelnerixMotorProperties.RtdPower;
					double nextRatedPower;
					if (i == motorList.VelnerixMotorData.Length - 1)
					{
						nextRatedPower = prevRatedPower;
					}
					else
					{
						nextRatedPower = motorList.VelnerixMotorData[i+1].VelnerixMotorProperties.RtdPower;
					}

					int	status = CheckClosestRatedPower(ratedPower, 
						prevRatedPower, nextRatedPower);
					// Only the PrevMotorPreferred result is acted on. Every other status leaves
					// the switch and the scan goes on to the next row.
					switch (status)
					{
						case PrevMotorPreferred :
							selectedVelnerixMotor = new SelectedVelnerixMotorClass(this, GetMotor(i));
							// A row is returned only when its power is above the request and its
							// designation matches. Otherwise the loop continues.
							if (selectedVelnerixMotor.TypeDesignation == typedesignation)
							{
								selectedVelnerixMotor = new SelectedVelnerixMotorClass(this, GetMotor(i));
								selectedVelnerixMotor.VelnerixMotorData.RtdPower = ratedPower;
								return selectedVelnerixMotor;
							}
							continue;
					}
				}
			}
			// This fallback and the 10-pole branch below follow the same rules as in the
			// two-argument overload.
			if (index != -1)
			{
				selectedVelnerixMotor = new SelectedVelnerixMotorClass(this, GetMotor(index));
				selectedVelnerixMotor.VelnerixMotorData.RtdPower = ratedPower;
			}
			if (noOfPoles>=10)
			{
				/*	Find the rated speed at given frequency, no of poles and slip
					N = 120 * f / p */

				selectedVelnerixMotor = new SelectedVelnerixMotorClass(this, GetMotor(this.prevIndex));
				selectedVelnerixMotor.VelnerixMotorData.RtdPower = ratedPower;
				selectedVelnerixMotor.VelnerixMotorData.Poles = ProjectClass.NumberOfPoles.Value;
				ratedSpeed = 120 * ProjectClass.Frequency.Value / ProjectClass.NumberOfPoles.Value;

				// Multiply the speed with 3% slip factor

				ratedSpeed = ratedSpeed - Math.Round((3 * ratedSpeed / 100));
				selectedVelnerixMotor.VelnerixMotorData.RtdSpeed400 = (int)ratedSpeed;

				/*	Find the rated torque
					Tn = 30 * Pn / PI * N/n */

				double ratedTorque = Math.Round(30 * ratedPower * 1000 / (Math.PI * ratedSpeed));
				selectedVelnerixMotor.VelnerixMotorData.RtdTn = ratedTorque;
				return selectedVelnerixMotor;
			}
			return selectedVelnerixMotor;
		}
		#endregion
		#region Properties
		/// <summary>
		/// The selected motor type.
		/// </summary>
		public SelectedVelnerixMotorClass	SelectedVelnerixMotor
		{
			// The setter replaces the selection directly. CalcRtdTorqueRtdCurrent reads its speed
			// from whatever is held here.
			get {return selectedVelnerixMotor;}
			set {selectedVelnerixMotor = value;}
		}
		/// <summary>
		/// The list of motors read from the database.
		/// </summary>
		public VelnerixMotorList MotorList
		{
			get {return motorList;}
		}

		#endregion
		
		#region Data Members

		/// <summary>
		/// The file name is appended directly, so GetDbPath must return a path ending in a
		/// separator.
		/// </summary>
		private string motorDbFullPath = StaticClass.GetDbPath() + @"VelnerixMotorsDB.psx";

		#endregion

	}
	#endregion
	#region NEMAMotorClass
	/// <summary>
	/// The <code>NEMAMotorClass</code> class will be used to read the "NEMAMotorsDB.psx" file.
	/// This class reads the "NEMAMotorsDB.psx" which stores the NEMA motors database.
	/// </summary>
	/// 
	/// <remarks>
	/// This class provides a background and a control interface to the
	/// "NEMAMotorsDB.psx" file. The file is initially 
	/// read, so, the motors in memory have initial values of motors already in database.
	/// It defines a property to specify the selection and returns the specific 
	/// motor as <code>SelectedNEMAMotorClass</code> type.
	/// </remarks>
	internal class	NEMAMotorClass
	{
		#region Local Variables
		/// <summary>
		/// The motor list read from motors database.
		/// </summary>
		private	NEMAMotorList	motorList;
		/// <summary>
		/// The currently selected motor from the database.
		/// </summary>
		private SelectedNEMAMotorClass	selectedMotor;
		/// <summary>
		/// Maintains the previous index of the selected motor.
		/// </summary>
		private int prevIndex = 0;
		/// <summary>
		/// Maintains the rated speed of the selected motor.
		/// </summary>
		private double ratedSpeed = 0;
		/// <summary>
		/// Results of the rated power comparison.
		/// </summary>
		private const int OutOfRange = -1;
		private const int PrevMotorPreferred = 0;
		private const int PrevEqualRelation = 1;
		private const int NextEqualRelation = 2;
		private const int NextMotorPreferred = 3;
		#endregion Local Variables

		#region Constructor and Destructor
		/// <summary>
		/// Constructor that reads the motors database.
		/// </summary>
		/// <example>Demonstrates how to construct a new <code>NEMAMotorClass</code> object.
		/// <code>
		/// NEMAMotorClass motorClass;
		/// motorClass = new NEMAMotorClass();               # Constructor is called here
		/// </code>
		/// </example>
		public NEMAMotorClass()
		{
			// The same loading order as VelnerixMotorClass applies: the path field is set before
			// this body runs.
			motorList = new NEMAMotorList();
			BelveVik.Data.DataClass dataClass = new BelveVik.Data.DataClass();
			motorList = (NEMAMotorList)dataClass.ReadData(motorList, motorDbFullPath);
		}
		#endregion Constructor and Destructor

		#region Methods
		/// <summary>
		/// This method gets the motor from NEMAMotorList on specified index.
		/// </summary>
		/// <param name="index">The Index of motor to be read from list.</param>
		/// <returns>A motor of type <c>NEMAMotorDataType</c>.</returns>
		private NEMAMotorDataType GetMotor(int index)
		{
			// This sets the field prevIndex, which the pole-count branch of FindMotor reuses. Its
			// default of 0 means row 0 is used if no lookup happened first.
			prevIndex = index;

			if ((motorList != null) && (motorList.NEMAMotorData != null))
				return motorList.NEMAMotorData[index];
			
			else
			{
				throw new FileNotFoundException("NEMA Motor class not properly initialized!");
			}
		}

		/// <summary>
		/// This method is used to find the correct motor from the database, selected by the user.
		/// <para>The method first searches for all motors having same number of poles. Then finds the motor
		/// whom rated power is closest to specified thus selecting the motor properly.</para>
		/// </summary>
		/// <param name="noOfPoles">No. of poles chosen by user.</param>
		/// <param name="ratedPower">Rated Power of the motor in KW.</param>
		/// <returns>A motor of type <c>SelectedNEMAMotorClass</c> from the database.</returns>
		public SelectedNEMAMotorClass FindMotor(int noOfPoles, double ratedPower)
		{
			int index = -1;
			// The NEMA rows are compared against the converted value, so their RtdPower must be in
			// the same unit as ConvertKwToHp's output.
			string convertedPower = MetricConversion.ConvertKwToHp(ratedPower);
			
			ratedPower = Convert.ToDouble(convertedPower);

			for (int i = 0 ; i < motorList.NEMAMotorData.Length ; i++)
			{ 
				if (motorList.NEMAMotorData[i].NEMAMotorProperties.Poles == noOfPoles)
				{
					
					index = i;


					double prevRatedPower = motorList.NEMAMotorData[i].NEMAMotorProperties.RtdPower;
					double nextRatedPower;
					// The last row is compared with itself, so a request above it returns
					// OutOfRange and falls through to the fallback after the loop.
					if (i == motorList.NEMAMotorData.Length - 1)
					{
						nextRatedPower = prevRatedPower;
					}
					else
					{
						nextRatedPower = motorList.NEMAMotorData[i+1].NEMAMotorProperties.RtdPower;
					}

					// Example with rows of 5 and 7.5: a request of 6 selects the 7.5 row. A
					// request of 8 skips to the next row.
					int	status = CheckClosestRatedPower(ratedPower, 
						prevRatedPower, nextRatedPower);
					switch (status)
					{
						case PrevMotorPreferred :
							selectedMotor = new SelectedNEMAMotorClass(this, GetMotor(i));
							break;
						case PrevEqualRelation	:
							selectedMotor = new SelectedNEMAMotorClass(this, GetMotor(i));
							break;
						case NextEqualRelation	:
							selectedMotor = new SelectedNEMAMotorClass(this, GetMotor(i+1));
							break;
						case NextMotorPreferred	:
							selectedMotor = new SelectedNEMAMotorClass(this, GetMotor(i+1));
							break;
						default: //OutOfRange
							continue;
					}
					selectedMotor.NEMAMotorData.RtdPower = ratedPower;
					return selectedMotor;
				}
			}

			// When rows with the pole count exist but all are below the request, the last of them
			// is chosen.
			if (index != -1)
			{
				selectedMotor = new SelectedNEMAMotorClass(this, GetMotor(index));
				selectedMotor.NEMAMotorData.RtdPower = ratedPower;
			}
			// Example: 60 Hz and 12 poles give 600, then 600 - 18 = 582 after the rounded 3% slip.
			if (noOfPoles>=10)
			{
				/*	Find the rated speed at given frequency, no of poles and slip
					N = 120 * f / p */

				selectedMotor = new SelectedNEMAMotorClass(this, GetMotor(this.prevIndex));
				selectedMotor.NEMAMotorData.RtdPower = ratedPower;
				selectedMotor.NEMAMotorData.Poles = ProjectClass.NumberOfPoles.Value;
				ratedSpeed = 120 * ProjectClass.Frequency.Value / ProjectClass.NumberOfPoles.Value;

				// Multiply the speed with 3% slip factor

				ratedSpeed = ratedSpeed - Math.Round((3 * ratedSpeed / 100));
				selectedMotor.NEMAMotorData.RtdSpeed400 = (int)ratedSpeed;

				/*	Find the rated torque
					Tn = 30 * Pn / PI * N/n */

				double ratedTorque = Math.Round(30 * ratedPower * 1000 / (Math.PI * ratedSpeed));
				selectedMotor.NEMAMotorData.RtdTn = ratedTorque;
				return selectedMotor;
			}
			return selectedMotor;
		}
		/// <summary>
		/// Finds a NEMA motor of specific type designation.
		/// </summary>
		/// <param name="typeDesignation">typeDesignation of NEMA Motor.</param>
		/// <returns>A motor of type <c>SelectedNEMAMotorClass</c> from the database.</returns>
		public SelectedNEMAMotorClass FindMotor(string typeDesignation)
		{
			// The first exact match wins. The comparison is case-sensitive string equality.
			foreach (NEMAMotorDataType item in motorList.NEMAMotorData)
			{
				if (item.TypeDesignation == typeDesignation)
				{
					selectedMotor = new SelectedNEMAMotorClass(this, item);
					return selectedMotor;
				}
			}
			selectedMotor = null;
			return null;
		}

		/// <summary>
		/// This method returns the closest motor of given motor ratings.
		/// </summary>
		/// <param name="ratedPower">SelectedMotor rating.</param>
		/// <param name="lowPower">Rated power of the current motor.</param>
		/// <param name="highPower">Rated power of the next motor.</param>
		/// <returns>An integer indicating the closest motor.</returns>
		private int CheckClosestRatedPower(double ratedPower, double lowPower, 
			double highPower)
		{
			// Check if given RatedPower is less than lowPower

			if (ratedPower < lowPower)
				return PrevMotorPreferred;

			// Check if given RatedPower is equal to lowPower

			else if (ratedPower == lowPower)
				return PrevEqualRelation;

			// Check if the ratedPower is above the lowPower and below the highMotor
			else if (ratedPower > lowPower && ratedPower < highPower)
				return NextMotorPreferred;

			// Check if given RatedPower is equal to the highPower

			else if (ratedPower > lowPower && ratedPower <= highPower)
				return NextEqualRelation;


			// This is reached for requests above highPower. The caller treats it as a signal to
			// keep scanning.
			return OutOfRange;
		}
		/// <summary>
		/// No unit conversion is applied here, so ratedPower is compared in whatever unit the
		/// caller passes.
		/// </summary>
		public SelectedNEMAMotorClass FindMotor(int noOfPoles, double ratedPower, string typedesignation)
		{
			int index = -1;
			for (int i = 0 ; i < motorList.NEMAMotorData.Length; i++)
			{ 
				if (motorList.NEMAMotorData[i].NEMAMotorProperties.Poles == noOfPoles)
				{
					index = i;
					double prevRatedPower = motorList.NEMAMotorData[i].NEMAMotorProperties.RtdPower;
					double nextRatedPower;
					if (i == motorList.NEMAMotorData.Length - 1)
					{
						nextRatedPower = prevRatedPower;
					}
					else
					{
						nextRatedPower = motorList.NEMAMotorData[i+1].NEMAMotorProperties.RtdPower;
					}

					int	status = CheckClosestRatedPower(ratedPower, 
						prevRatedPower, nextRatedPower);
					// Only the PrevMotorPreferred case returns. Equal or higher powers leave the
					// switch and the loop moves on.
					switch (status)
					{
						case PrevMotorPreferred :
							selectedMotor = new SelectedNEMAMotorClass(this, GetMotor(i));
							if (selectedMotor.TypeDesignation == typedesignation)
							{
								selectedMotor = new SelectedNEMAMotorClass(this, GetMotor(i));
								selectedMotor.NEMAMotorData.RtdPower = ratedPower;
								return selectedMotor;
							}
							continue;
					}
				}
			}
			// This runs only after no row passed both the power and the designation checks.
			if (index != -1)
			{
				selectedMotor = new SelectedNEMAMotorClass(this, GetMotor(index));
				selectedMotor.NEMAMotorData.RtdPower = ratedPower;
			}
			if (noOfPoles>=10)
			{
				/*	Find the rated speed at given frequency, no of poles and slip
					N = 120 * f / p */

				selectedMotor = new SelectedNEMAMotorClass(this, GetMotor(this.prevIndex));
				selectedMotor.NEMAMotorData.RtdPower = ratedPower;
				selectedMotor.NEMAMotorData.Poles = ProjectClass.NumberOfPoles.Value;
				ratedSpeed = 120 * ProjectClass.Frequency.Value / ProjectClass.NumberOfPoles.Value;

				// Multiply the speed with 3% slip factor

				ratedSpeed = ratedSpeed - Math.Round((3 * ratedSpeed / 100));
				selectedMotor.NEMAMotorData.RtdSpeed400 = (int)ratedSpeed;

				/*	Find the rated torque
					Tn = 30 * Pn / PI * N/n */

				double ratedTorque = Math.Round(30 * ratedPower * 1000 / (Math.PI * ratedSpeed));
				selectedMotor.NEMAMotorData.RtdTn = ratedTorque;
				return selectedMotor;
			}
			return selectedMotor;
		}
		#endregion
		#region Properties
		/// <summary>
		/// The selected motor type.
		/// </summary>
		public SelectedNEMAMotorClass	SelectedMotor
		{
			get {return selectedMotor;}
			set {selectedMotor = value;}
		}
		/// <summary>
		/// The list of motors read from the database.
		/// </summary>
		public NEMAMotorList MotorList
		{
			get {return motorList;}
		}
		#endregion


		#region Data Members

		/// <summary>
		/// The file name is concatenated onto GetDbPath's result without adding a separator.
		/// </summary>
		private string motorDbFullPath = StaticClass.GetDbPath() + @"NEMAMotorsDB.psx";

		#endregion

	}
	#endregion

	#region SelectedVelnerixMotorClass
	/// <summary>
	/// This class contains the selected motor from database and its methods. All the values are
	/// maintained in this class until the selection is changed or project is changed.
	/// </summary>
	internal class SelectedVelnerixMotorClass : ICloneable
	{
		/// <summary>
		/// This is a private copy built by Init, so edits through this class do not reach the row
		/// held in VelnerixMotorClass.MotorList.
		/// </summary>
		private VelnerixMotorDataType selectedVelnerixMotorDataType;
 		private VelnerixMotorClass				motorVelnerixClass;
		/// <summary>
		/// The value -1 is the initial state. It is only ever changed by copying from another
		/// instance in the cloning constructor.
		/// </summary>
		private double newStartingCurrent = -1;
		private double newAbsoluteStartingTorque = -1;
		private double newAbsoluteStartingCurrent = -1;

		internal SelectedVelnerixMotorClass(VelnerixMotorClass motors, VelnerixMotorDataType motorDataType)
		{
			Init(motors, motorDataType);
		}
		private void Init(VelnerixMotorClass velnerixMotorClass, VelnerixMotorDataType motorVelnerixDataType)
		{
			motorVelnerixClass = velnerixMotorClass;
			selectedVelnerixMotorDataType = new VelnerixMotorDataType();
			selectedVelnerixMotorDataType.Manufacturer = motorVelnerixDataType.Manufacturer;
			selectedVelnerixMotorDataType.TypeDesignation = motorVelnerixDataType.TypeDesignation;
			selectedVelnerixMotorDataType.Updating = motorVelnerixDataType.Updating;
			// This writes the project frequency into the source row before copying, so the row
			// inside the loaded database list is changed too.
			motorVelnerixDataType.VelnerixMotorProperties.Frequency = ProjectClass.Frequency.Value;
			// A new properties object is created so the copy shares no properties instance with
			// the source row.
			selectedVelnerixMotorDataType.VelnerixMotorProperties = new VelnerixMotorDataPropertiesType();
			selectedVelnerixMotorDataType.VelnerixMotorProperties.Frequency = motorVelnerixDataType.VelnerixMotorProperties.Frequency;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.Jrot = motorVelnerixDataType.VelnerixMotorProperties.Jrot;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.Poles = motorVelnerixDataType.VelnerixMotorProperties.Poles;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdIn400 = motorVelnerixDataType.VelnerixMotorProperties.RtdIn400;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdIst400 = motorVelnerixDataType.VelnerixMotorProperties.RtdIst400;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdNmax = motorVelnerixDataType.VelnerixMotorProperties.RtdNmax;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdNmin = motorVelnerixDataType.VelnerixMotorProperties.RtdNmin;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdPower = motorVelnerixDataType.VelnerixMotorProperties.RtdPower;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdSpeed400 = motorVelnerixDataType.VelnerixMotorProperties.RtdSpeed400;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdTmax400 = motorVelnerixDataType.VelnerixMotorProperties.RtdTmax400;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdTmin = motorVelnerixDataType.VelnerixMotorProperties.RtdTmin;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdTn = motorVelnerixDataType.VelnerixMotorProperties.RtdTn;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdTst400 = motorVelnerixDataType.VelnerixMotorProperties.RtdTst400;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdVolt = motorVelnerixDataType.VelnerixMotorProperties.RtdVolt;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.Tcode = motorVelnerixDataType.VelnerixMotorProperties.Tcode;
		}
		/// <summary>
		/// Used by Clone. It copies the motor data through Init and carries over the three starting
		/// values, which Init does not set.
		/// </summary>
		private SelectedVelnerixMotorClass(VelnerixMotorClass motors,
			SelectedVelnerixMotorClass sourceMotor, VelnerixMotorDataType motor)
		{
			Init(motors, motor);
			newStartingCurrent = sourceMotor.newStartingCurrent;
			newAbsoluteStartingTorque = sourceMotor.newAbsoluteStartingTorque;
			newAbsoluteStartingCurrent = sourceMotor.newAbsoluteStartingCurrent;
		}

		public object Clone()
		{
			// Passing this instance's own data type through Init gives the clone an independent
			// copy of the properties.
			return new SelectedVelnerixMotorClass(motorVelnerixClass, this, 
				selectedVelnerixMotorDataType);
		}
		public VelnerixMotorDataType GetMotorDataType()
		{
			return selectedVelnerixMotorDataType;
		}
		public void SetMotorDataType(VelnerixMotorDataType selectedMotor)
		{
			// The given object is stored by reference with no copy, so later changes by the caller
			// show through this instance.
			selectedVelnerixMotorDataType = selectedMotor;
		
		}
		public double NewStartingCurrent
		{
			get { return this.newStartingCurrent; }
		}
		/// <summary>
		/// Property to get/set the new Absolute Starting Torque.
		/// </summary>
		public double NewAbsoluteStartingTorque
		{
			get {return newAbsoluteStartingTorque;}
			set {newAbsoluteStartingTorque = value;}
		}
		/// <summary>
		/// Property to get/set the new Absolute Starting Current.
		/// </summary>
		public double NewAbsoluteStartingCurrent
		{
			get {return newAbsoluteStartingCurrent;}
			set {newAbsoluteStartingCurrent = value;}
		}
		/// <summary>
		/// Property to get the properties of the selected motor.
		/// </summary>
		public VelnerixMotorDataPropertiesType VelnerixMotorData
		{
			get {return selectedVelnerixMotorDataType.VelnerixMotorProperties;}
		}
		/// <summary>
		/// Property to get/set the type designation.
		/// </summary>
		public string TypeDesignation
		{
			get {return selectedVelnerixMotorDataType.TypeDesignation;}
			set {selectedVelnerixMotorDataType.TypeDesignation = value;}
		}
		/// <summary>
		/// Property to get/set the manufacturer.
		/// </summary>
		public string Manufacturer
		{
			get {return selectedVelnerixMotorDataType.Manufacturer;}
			set {selectedVelnerixMotorDataType.Manufacturer = value;}
		}
		/// <summary>
		/// Calculates the absolute starting current.
		/// </summary>
		/// <param name="m">double</param>
		/// <returns>Absolute Starting Current.</returns>
		public double CalcAbsStartingCurrent(double m)
		{
			// The * 100 and / 100 cancel out, so the result is RelativeStartingCurrent * m. For
			// example, 6 and 20 give 120.
			return ProjectClass.RelativeStartingCurrent.Value * 100 * m / 100;
		}
		/// <summary>
		/// Calculates the Rated Torque and Rated Current.
		/// </summary>
		public void CalcRtdTorqueRtdCurrent()
		{
			double powerInWatts = selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdPower * 1000;
			// The speed is read from the owner's current SelectedVelnerixMotor, not from this
			// instance. It only matches when this instance is the current selection.
			double motorSpeed = MotorClass.GetMotorSpeed(motorVelnerixClass.SelectedVelnerixMotor.VelnerixMotorData.RtdSpeed400);
			// The 30 / PI factor turns a speed in rpm into rad/s. Example: 11000 W at 1460 gives
			// 330000 / 4586.7 = 71.9.
			double ratedTorque = 30 * powerInWatts / (Math.PI * motorSpeed);
			// The factor 1000 here and the / 1000 below cancel. Example: 11000 W at 400 V gives
			// 11000 / (1.732 * 400 * 0.85) = 18.68.
			double ratedCurrent = powerInWatts * 1000 / (Math.Sqrt(3) * ProjectClass.MainVoltage.Value * 0.85);
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdTn = ratedTorque;
			selectedVelnerixMotorDataType.VelnerixMotorProperties.RtdIn400 = ratedCurrent / 1000;
		}
	}
	#endregion

	#region SelectedNEMAMotorClass
	/// <summary>
	/// This class contains the selected motor from database and its methods. All the values are
	/// maintained in this class until the selection is changed or project is changed.
	/// </summary>
	internal class SelectedNEMAMotorClass : ICloneable
	{
		/// <summary>
		/// This is a private copy built by Init, so edits here do not reach the row held in
		/// NEMAMotorClass.MotorList.
		/// </summary>
		private	NEMAMotorDataType selectedMotorDataType;
		private NEMAMotorClass				motorNEMAClass;
		private double newStartingCurrent = -1;
		private double newAbsoluteStartingTorque = -1;
		private double newAbsoluteStartingCurrent = -1;

		internal SelectedNEMAMotorClass(NEMAMotorClass motors, NEMAMotorDataType motorDataType)
		{
			Init(motors, motorDataType);
		}
		private void Init(NEMAMotorClass nemamotorClass, NEMAMotorDataType motorNEMADataType)
		{
			motorNEMAClass = nemamotorClass;
			selectedMotorDataType = new NEMAMotorDataType();
			selectedMotorDataType.Manufacturer = motorNEMADataType.Manufacturer;
			selectedMotorDataType.TypeDesignation = motorNEMADataType.TypeDesignation;
			selectedMotorDataType.Updating = motorNEMADataType.Updating;
			// This writes the project frequency into the source row, so the database list row is
			// changed as a side effect.
			motorNEMADataType.NEMAMotorProperties.Frequency = ProjectClass.Frequency.Value;
			selectedMotorDataType.NEMAMotorProperties = new NEMAMotorDataPropertiesType();
			selectedMotorDataType.NEMAMotorProperties.Frequency = motorNEMADataType.NEMAMotorProperties.Frequency;
			selectedMotorDataType.NEMAMotorProperties.Jrot = motorNEMADataType.NEMAMotorProperties.Jrot;
			selectedMotorDataType.NEMAMotorProperties.Poles = motorNEMADataType.NEMAMotorProperties.Poles;
			selectedMotorDataType.NEMAMotorProperties.RtdIn400 = motorNEMADataType.NEMAMotorProperties.RtdIn400;
			selectedMotorDataType.NEMAMotorProperties.RtdIst400 = motorNEMADataType.NEMAMotorProperties.RtdIst400;
			selectedMotorDataType.NEMAMotorProperties.RtdNmax = motorNEMADataType.NEMAMotorProperties.RtdNmax;
			selectedMotorDataType.NEMAMotorProperties.RtdNmin = motorNEMADataType.NEMAMotorProperties.RtdNmin;
			selectedMotorDataType.NEMAMotorProperties.RtdPower = motorNEMADataType.NEMAMotorProperties.RtdPower;
			selectedMotorDataType.NEMAMotorProperties.RtdSpeed400 = motorNEMADataType.NEMAMotorProperties.RtdSpeed400;
			selectedMotorDataType.NEMAMotorProperties.RtdTmax400 = motorNEMADataType.NEMAMotorProperties.RtdTmax400;
			selectedMotorDataType.NEMAMotorProperties.RtdTmin = motorNEMADataType.NEMAMotorProperties.RtdTmin;
			selectedMotorDataType.NEMAMotorProperties.RtdTn = motorNEMADataType.NEMAMotorProperties.RtdTn;
			selectedMotorDataType.NEMAMotorProperties.RtdTst400 = motorNEMADataType.NEMAMotorProperties.RtdTst400;
			selectedMotorDataType.NEMAMotorProperties.RtdVolt = motorNEMADataType.NEMAMotorProperties.RtdVolt;
			selectedMotorDataType.NEMAMotorProperties.Tcode = motorNEMADataType.NEMAMotorProperties.Tcode;
		}
		/// <summary>
		/// Used by Clone. It copies the data through Init and then carries over the starting
		/// values.
		/// </summary>
		private SelectedNEMAMotorClass(NEMAMotorClass motors, 
			SelectedNEMAMotorClass sourceMotor, NEMAMotorDataType motor)
		{
			Init(motors, motor);
			newStartingCurrent = sourceMotor.newStartingCurrent;
			newAbsoluteStartingTorque = sourceMotor.newAbsoluteStartingTorque;
			newAbsoluteStartingCurrent = sourceMotor.newAbsoluteStartingCurrent;
		}

		public object Clone()
		{
			// Because Init builds new objects from this instance's data, the clone can be edited
			// without affecting this instance.
			return new SelectedNEMAMotorClass(motorNEMAClass, this, 
				selectedMotorDataType);
		}
		public NEMAMotorDataType GetMotorDataType()
		{
			return selectedMotorDataType;
		}
		public void SetMotorDataType(NEMAMotorDataType selectedMotor)
		{
			// This stores a reference, not a copy, so the caller and this instance share one
			// object.
			selectedMotorDataType = selectedMotor;
		
		}
		public double NewStartingCurrent
		{
			get { return this.newStartingCurrent; }
		}
		/// <summary>
		/// Property to get/set the new Absolute Starting Torque.
		/// </summary>
		public double NewAbsoluteStartingTorque
		{
			get {return newAbsoluteStartingTorque;}
			set {newAbsoluteStartingTorque = value;}
		}
		/// <summary>
		/// Property to get/set the new Absolute Starting Current.
		/// </summary>
		public double NewAbsoluteStartingCurrent
		{
			get {return newAbsoluteStartingCurrent;}
			set {newAbsoluteStartingCurrent = value;}
		}
		/// <summary>
		/// Property to get the properties of the selected motor.
		/// </summary>
		public NEMAMotorDataPropertiesType NEMAMotorData
		{
			get {return selectedMotorDataType.NEMAMotorProperties;}
		}
		/// <summary>
		/// Property to get/set the type designation.
		/// </summary>
		public string TypeDesignation
		{
			get {return selectedMotorDataType.TypeDesignation;}
			set {selectedMotorDataType.TypeDesignation = value;}
		}
		/// <summary>
		/// Property to get/set the manufacturer.
		/// </summary>
		public string Manufacturer
		{
			get {return selectedMotorDataType.Manufacturer;}
			set {selectedMotorDataType.Manufacturer = value;}
		}
		/// <summary>
		/// Calculates the absolute starting current.
		/// </summary>
		/// <param name="m">double</param>
		/// <returns>Absolute Starting Current.</returns>
		public double CalcAbsStartingCurrent(double m)
		{
			// The * 100 / 100 has no net effect. For example, RelativeStartingCurrent 7 and m 15
			// give 105.
			return ProjectClass.RelativeStartingCurrent.Value * 100 * m / 100;
		}
		/// <summary>
		/// Calculates the Rated Torque and Rated Current.
		/// </summary>
		public void CalcRtdTorqueRtdCurrent()
		{
			double powerInWatts = selectedMotorDataType.NEMAMotorProperties.RtdPower * 1000;
			// The speed comes from motorNEMAClass.SelectedMotor, not from this instance, so this
			// instance must be the current selection for the values to match.
			double motorSpeed = MotorClass.GetMotorSpeed(motorNEMAClass.SelectedMotor.NEMAMotorData.RtdSpeed400);
			double ratedTorque = 30 * powerInWatts / (Math.PI * motorSpeed);
			// The factor 1000 here and the / 1000 below cancel. The stored current is powerInWatts
			// / (sqrt(3) * MainVoltage * 0.85).
			double ratedCurrent = powerInWatts * 1000 / (Math.Sqrt(3) * ProjectClass.MainVoltage.Value * 0.85);
			selectedMotorDataType.NEMAMotorProperties.RtdTn = ratedTorque;
			selectedMotorDataType.NEMAMotorProperties.RtdIn400 = ratedCurrent / 1000;
		}

	}
	#endregion
}
