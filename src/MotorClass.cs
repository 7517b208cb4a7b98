using System;
using System.Windows.Forms;
using System.IO;
using MotorData = BelveVik.MotorDataType;
using System.Collections;
using BelveVik.Data;
using Math = System.Math;

namespace BelveVik
{
    /// <summary>
    /// Handles motor selection for the project.
    /// 
    /// Provides a helper class for the MotorList class.
    /// </summary>
    public class MotorClass
    {
        #region Private member variables

        private MotorList motorList;

        private SelectedMotorClass selectedMotor;

        private int prevIndex;

        private bool isDefaultMotorSelected = true;

        private double ratedSpeed;

        /// <summary>
        /// The database path is built from StaticClass.GetDbPath(), so that value must end with a
        /// separator.
        /// </summary>
        private string motorDbFullPath = StaticClass.GetDbPath() + @"MotorsDB.psx";

        ArrayList polePowers;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the selected motor.
        /// </summary>
        public SelectedMotorClass SelectedMotor
        {
            get { return this.selectedMotor; }
            set { this.selectedMotor = value; }
        }

        /// <summary>
        /// Checks if the default motor is selected or not. The default
        /// value is true. That means when the program starts, it automatically
        /// looks for the closest motor (for the current rated power) .
        /// </summary>
        public bool IsDefaultMotorSelected
        {
            get { return this.isDefaultMotorSelected; }
            set { this.isDefaultMotorSelected = value; }
        }

        /// <summary>
        /// Gets the motor list read from the motor database file.
        /// </summary>
        public MotorList MotorList
        {
            get { return this.motorList; }
        }

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Instantiates the MotorClass.
        /// Fills the motor list with data from the motor database file.
        /// </summary>
        public MotorClass()
        {
            this.motorList = new MotorList();
            DataClass dc = new DataClass();
            // ReadData returns an object that is cast back to MotorList; that result replaces the
            // empty list created just before.
            this.motorList = (MotorList)dc.ReadData(this.motorList, this.motorDbFullPath);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Searches for the motor based on number of poles and rated power.
        /// 
        /// NOTE: If a motor isn't found matching the given arguments this function
        /// returns the previously selected motor, which may be null.
        /// </summary>
        /// <param name="noOfPoles">Number of poles (i.e1,2,4,6,8,12,16).</param>
        /// <param name="ratedPower">Motor rated power.</param>
        /// <returns>SelectedMotor.</returns>
        public SelectedMotorClass FindMotor(int noOfPoles, double ratedPower)
        {
            int index = -1;
            double origRtdPower = ratedPower;
            polePowers = new ArrayList();
            // The scan assumes the catalogue is grouped by poles and sorted by rising power within
            // each group; the next entry supplies the upper bound of each power interval.
            for (int i = 0; i < this.motorList.MotorData.Length; i++)
            {
                if (this.motorList.MotorData[i].MotorProperties.Poles == noOfPoles)
                {
                    index = i;
                    double lowPower = this.motorList.MotorData[i].MotorProperties.RtdPower;
                    polePowers.Add(lowPower);
                    double highPower;

                    // The last catalogue entry has no successor, so its own power serves as the
                    // upper bound.
                    if (i == this.motorList.MotorData.Length - 1)
                    {
                        highPower = lowPower;
                    }
                    else
                    {
                        highPower = this.motorList.MotorData[i + 1].MotorProperties.RtdPower;
                    }

                    int status = CheckClosestRatedPower(ratedPower, lowPower, highPower);

                    switch (status)
                    {
                        case -1:
                            continue;
                        case 0:
                        case 1:
                            // Rated power at or below this entry picks this entry; rated power
                            // above it, up to the next entry, picks the next one. The catalogue
                            // power is then overwritten with the requested power before torque and
                            // current are recalculated.
                            this.selectedMotor = new SelectedMotorClass(this, GetMotor(i));
                            this.selectedMotor.MotorData.RtdPower = ratedPower;
                            this.SelectedMotor.CalcRtdTorqueRtdCurrent();
                            break;
                        case 2:
                        case 3:
                            // The entry i + 1 may belong to other poles when i is the last entry
                            // of its pole group.
                            this.selectedMotor = new SelectedMotorClass(this, GetMotor(i + 1));
                            this.selectedMotor.MotorData.RtdPower = ratedPower;
                            this.selectedMotor.CalcRtdTorqueRtdCurrent();
                            break;
                        default:
                            continue;
                    }

                    // polePowers[0] is the power of the first entry found for these poles, so this
                    // branch catches a request below the smallest motor of the group.
                    double smallestPower = Convert.ToDouble(polePowers[0]);

                    if (origRtdPower < smallestPower)
                    {
                        this.selectedMotor.MotorData.RtdPower = origRtdPower;
                        this.SelectedMotor.CalcRtdTorqueRtdCurrent();
                    }
                    else
                    {
                        this.selectedMotor.MotorData.RtdPower = ratedPower;
                    }
                    return selectedMotor;
                }
            }

            // No interval matched, so the request is above every entry of this pole count; the
            // last matching entry is used with the requested power.
            if (index != -1)
            {
                this.selectedMotor = new SelectedMotorClass(this, GetMotor(index));
                this.selectedMotor.MotorData.RtdPower = ratedPower;

                this.SelectedMotor.CalcRtdTorqueRtdCurrent(ratedPower);
            }

            // For 14 and 16 poles the motor at prevIndex is reused, that is the last one fetched
            // through GetMotor, and speed and torque are derived from the supply instead of taken
            // from the catalogue.
            if ((noOfPoles == 14) || (noOfPoles == 16))
            {
                //it selects the motor in the preceeding poles
                this.selectedMotor = new SelectedMotorClass(this, GetMotor(this.prevIndex));
                //it sets the rated power to the value entered in the form
                this.selectedMotor.MotorData.RtdPower = ratedPower;
                //The poles are chosen !
                this.selectedMotor.MotorData.Poles = noOfPoles;

                //RATED SPEED
                ratedSpeed = (120 * ProjectClass.Frequency.Value) / ProjectClass.NumberOfPoles.Value;

                //Ratedspeed is calculated as rated speed minus 3 %
                ratedSpeed = ratedSpeed - Math.Round(((ratedSpeed * 3.0) / 100.0));
                
                // Synchronous speed 120·f/p less 3 % slip: 50 Hz and 16 poles give 375, less 11
                // rounded, which is 364.
                this.selectedMotor.MotorData.RtdSpeed400 = (int)ratedSpeed;
                //RATED TORQUE
                double temporaryTn = Math.Round((30.0 * ratedPower * 1000.0) / (Math.PI * ratedSpeed));

                // Torque T = 30·P·1000/(π·n) in Nm with P in kW; 10 kW at 364 rpm gives about 262.
                this.selectedMotor.MotorData.RtdTn = temporaryTn;

                return selectedMotor;
            }

            return selectedMotor;
        }

        /// <summary>
        /// Searches for a motor using the type designation as input parameter. 
        /// </summary>
        /// <param name="typeDesignation">The type designation.</param>
        /// <returns>The selected motor or null if not found.</returns>
        public SelectedMotorClass FindMotor(string typeDesignation)
        {
            // The first exact, case-sensitive match wins, and a miss clears the current selection.
            foreach(MotorData tempMotor in this.motorList.MotorData)
            {
                if (tempMotor.TypeDesignation == typeDesignation)
                {
                    this.selectedMotor = new SelectedMotorClass(this, tempMotor);
                    return this.selectedMotor;
                }
            }
            this.selectedMotor = null;
            return null;
        }

        /// <summary>
        /// Searches for the motor based on number of poles and rated power and type designation.
        /// </summary>
        /// <param name="noOfPoles">Number of poles (i.e1,2,4,6,8,12,16).</param>
        /// <param name="ratedPower">Motor rated power.</param>
        /// <param name="typedesignation">typedesignation. i.e MLBC355-SB4</param>
        /// <returns>SelectedMotor.</returns>
        public SelectedMotorClass FindMotor(int noOfPoles, double ratedPower, string typedesignation)
        {
            // Same interval search as the pole and power overload, except that a hit is accepted
            // only when the type designation of entry i also matches.
            int index = -1;
            polePowers = new ArrayList();
            for (int i = 0; i < this.motorList.MotorData.Length; i++)
            {
                if (this.motorList.MotorData[i].MotorProperties.Poles == noOfPoles)
                {
                    index = i;
                    double lowPower = this.motorList.MotorData[i].MotorProperties.RtdPower;
                    polePowers.Add(lowPower);
                    double highPower;

                    if (i == this.motorList.MotorData.Length - 1)
                    {
                        highPower = lowPower;
                    }
                    else
                    {
                        highPower = this.motorList.MotorData[i + 1].MotorProperties.RtdPower;
                    }

                    int status = CheckClosestRatedPower(ratedPower, lowPower, highPower);

                    switch (status)
                    {
                        case -1:
                            continue;
                        case 0:
                            this.selectedMotor = new SelectedMotorClass(this, GetMotor(i));
                            break;
                        case 1:
                            this.selectedMotor = new SelectedMotorClass(this, GetMotor(i));
                            break;
                        case 2:
                            this.selectedMotor = new SelectedMotorClass(this, GetMotor(i));
                            break;
                        case 3:
                            this.selectedMotor = new SelectedMotorClass(this, GetMotor(i));
                            break;
                        default:
                            continue;
                    }


                    // Every case picks entry i, so a type designation is accepted only from an
                    // entry whose interval the requested power falls into.
                    if (this.selectedMotor.TypeDesignation == typedesignation)
                    {
                        this.selectedMotor = new SelectedMotorClass(this, GetMotor(i));
                        this.selectedMotor.MotorData.RtdPower = ratedPower;
                        return this.selectedMotor;
                    }
                }
            }
            if (index != -1)
            {
                this.selectedMotor = new SelectedMotorClass(this, GetMotor(index));
                this.SelectedMotor.CalcRtdTorqueRtdCurrent(ratedPower);
                this.selectedMotor.MotorData.RtdPower = ratedPower;
            }
            if ((noOfPoles == 14) || (noOfPoles == 16))
            {
                //it selects the motor in the preceeding poles
                this.selectedMotor = new SelectedMotorClass(this, GetMotor(this.prevIndex));
                //it sets the rated power to the value entered in the form
                this.selectedMotor.MotorData.RtdPower = ratedPower;
                //The poles are chosen !
                this.selectedMotor.MotorData.Poles = noOfPoles;

                //RATED SPEED
                ratedSpeed = (120 * ProjectClass.Frequency.Value) / ProjectClass.NumberOfPoles.Value;

                //Ratedspeed is calculated as rated speed minus 3 %
                ratedSpeed = ratedSpeed - Math.Round(((ratedSpeed * 3.0) / 100.0));

                this.selectedMotor.MotorData.RtdSpeed400 = (int)ratedSpeed;
                //RATED TORQUE
                double temporaryTn = Math.Round(30.0 * ratedPower * 1000.0 / (Math.PI * ratedSpeed));

                this.selectedMotor.MotorData.RtdTn = temporaryTn;

                return selectedMotor;
            }
            return selectedMotor;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// A helper method to get the corresponding motor based on the 
        /// index.
        /// </summary>
        /// <param name="index">The index of the motor in an XML file.</param>
        /// <returns>Motor.</returns>
        private MotorData GetMotor(int index)
        {
            // Every lookup records its index; the 14 and 16 pole branches rely on it to reuse the
            // last motor fetched.
            this.prevIndex = index;
            if ((this.motorList != null) && (this.motorList.MotorData != null))
            {
                return this.motorList.MotorData[index];
            }
            throw new FileNotFoundException("Motor class not properly initialized!");
        }

        /// <summary>
        /// Gets the torque curve from a deserialized object.
        /// </summary> 
        /// <param name="type">The Type of torque curve, DOL, STAR or DELTA.</param>
        /// <returns>The torque curve.</returns>
        public MotorTorqueListType GetTorqueCurve(string type)
        {
            if ((this.motorList != null) && (this.motorList.MotorTorqueList != null))
            {
                foreach (MotorTorqueListType temp in this.motorList.MotorTorqueList)
                {
                    if (temp.Type == type)
                    {
                        return temp;
                    }
                }
                throw new FileNotFoundException("Unable to find torque curve from type: " + type + ".");
            }
            throw new FileNotFoundException("Motor class not propertly initialized!");
        }

        /// <summary>
        /// Calculates the closest rated power.
        /// </summary>
        /// <param name="ratedPower">Rated power.</param>
        /// <param name="lowPower">Low power.</param>
        /// <param name="highPower">High power.</param>
        /// <returns>0 if rated power is smaller than low power, 1 if the rated power is equal to low power, 2 if the rated power is equal to high power, 3 if the rated power is in between low- and high power, or -1 otherwise.</returns>
        private int CheckClosestRatedPower(double ratedPower, double lowPower, double highPower)
        {
            // A power equal to highPower returns 2 only on the last entry of the catalogue, where
            // both bounds are equal; otherwise an equal value ends in 3 or is accepted at i + 1 as
            // case 1.
            if (ratedPower < lowPower)
            {
                return 0;
            }
            else if (ratedPower == lowPower)
            {
                return 1;
            }
            else if (ratedPower > lowPower && ratedPower < highPower)
            {
                return 3;
            }
            else if (ratedPower > lowPower && ratedPower <= highPower)
            {
                return 2;
            }
            return -1;
        }

        #endregion

        #region Public static methods

        /// <summary>
        /// Gets the speed corresponding to Hz.
        /// </summary>
        /// <param name="speed">Speed.</param>
        /// <returns>Speed based on Hz.</returns>
        public static int GetMotorSpeed(int speed)
        {
            double tempSpeed;
            if (ProjectClass.Frequency == null)
            {
                throw new NullReferenceException("Frequency value not set!");
            }
            else
            {
                tempSpeed = speed;
                // Catalogue speeds are for 50 Hz; other frequencies return the speed unchanged.
                if (ProjectClass.Frequency.Value == 60)
                {
                    tempSpeed = speed * StaticClass.ConvertSpeedFrom50to60HzConstant;
                    tempSpeed = Math.Round(tempSpeed);
                }
                return (int)tempSpeed;
            }
        }

        /// <summary>
        /// Recalculates the current depending on the Main Voltage.
        /// </summary>
        /// <param name="ratedCurrent">The rated current from the motor catalogue.</param>
        /// <returns>The recalculated rated current.</returns>
        public static double RecalcMotorRatedCurrent(double ratedCurrent)
        {
            double current = ratedCurrent;
            double mainVoltage = ProjectClass.MainVoltage.Value;

            // Catalogue currents are for 400 V and scale inversely with voltage: 20 A at 690 V
            // gives 11.6 A. A zero voltage makes the result infinite.
            current = Math.Round(current * ((double)400 / mainVoltage), 1);
            return current;
        }

        /// <summary>
        /// Recalculates the rated torque from power and speed.
        /// </summary>
        /// <param name="torque">The torque from the motor catalogue.</param>
        /// <param name="power">Power.</param>
        /// <param name="speed">Motor speed.</param>
        /// <returns>The recalculated torque rated.</returns>
        public static double RecalcMotorRatedTorque(double torque, double power, double speed)
        {
            double temporaryTn;
            if (ProjectClass.Frequency == null)
            {
                throw new NullReferenceException("Frequency value not set!");
            }
            else
            {
                // Only power and speed are used: T = 30000·P/(π·n), which is 9549·P/n, with P in
                // kW and n in rpm; 15 kW at 1460 rpm gives 98.1 Nm.
                temporaryTn = Math.Round(30000 * power / (Math.PI * speed), 1);
            }
            return temporaryTn;
        }

        #endregion
    }
}
