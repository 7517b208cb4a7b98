/*
 * Loads the load-type data from loadsDB.psx when constructed. It builds a key/display-text list of
 * load types, with "none" first and the user-edited load last when one exists. It also turns a
 * load curve's values into graph points and passes them to a load chart. FindLoad sets the
 * selected load, either by name or as a new user-edited load from a curve index. ShowLoadCurve
 * draws whichever load is selected, so a successful FindLoad must come first.
 */
using System;
using System.Text;
using BelveVik.Data;
using System.Collections;

namespace BelveVik
{
    public class LoadClass
    {
        const string USEREDITEDLOAD = "USEREDITEDLOAD";

        LoadData loadList;
        SelectedLoadClass selectedLoad;
        SelectedLoadClass userEditedLoad;
        LoadTypeCurveType userEditedTypeCurve;
        ArrayList typeOfLoadDataSource;
        public SelectedLoadClass SelectedLoad
        {
            get { return this.selectedLoad; }
            set { this.selectedLoad = value; }
        }
        public SelectedLoadClass UserEditedLoad
        {
            get { return this.userEditedLoad; }
            set { this.userEditedLoad = value; }
        }
        public LoadTypeCurveType UserEditedTypeCurve
        {
            get { return this.userEditedTypeCurve; }
            set { this.userEditedTypeCurve = value; }
        }

        public ArrayList TypeOfLoadDataSource
        {
            get { return this.typeOfLoadDataSource; }
        }

        /// <summary>
        /// The load data hold no version number: the newest Updated date of the load types stands
        /// for it.
        /// </summary>
        public string Version
        {
            get
            {
                // If TypeOfLoadList is empty, the result is "0001-01-01".
                DateTime updated = DateTime.MinValue;
                foreach (TypeOfLoadType loadType in this.loadList.TypeOfLoadList)
                {
                    if (loadType.Updated > updated)
                    {
                        updated = loadType.Updated;
                    }
                }
                return updated.ToString("yyyy-MM-dd");
            }
        }
       
        /// <summary>
        /// Field initializers run before the constructor body, so the path is ready when ReadData
        /// uses it.
        /// </summary>
        string loadsDbFullPath = StaticClass.GetDbPath() + "loadsDB.psx";

        public LoadClass()
        {
            this.loadList = new LoadData();
            BelveVik.Data.DataClass dataclass = new BelveVik.Data.DataClass();
            // The empty LoadData is passed in and then replaced by whatever ReadData returns.
            this.loadList = (LoadData)dataclass.ReadData(loadList, this.loadsDbFullPath);
            // userEditedLoad is still null here, so the first list never has the user-edited
            // entry.
            FillTypeOfLoadDataSource();
        }


        public SelectedLoadClass FindLoad(string loadKey)
        {
            this.selectedLoad = null ;
            if (loadKey == StaticClass.TypeOfLoadKeyNone)
            {
                this.selectedLoad = null;
                return null;
            }
            else if (loadKey == LoadClass.USEREDITEDLOAD)
            {
                this.selectedLoad = userEditedLoad;
            }
            else
            {
                // The first load type whose Name exactly equals the key wins. If no name matches,
                // selectedLoad stays null.
                foreach (TypeOfLoadType loadType in this.loadList.TypeOfLoadList)
                {
                    if (loadType.Name == loadKey)
                    {
                        // Each call makes a new SelectedLoadClass, even for the same key.
                        this.selectedLoad = new SelectedLoadClass(this, loadType);
                        break;
                    }
                }
            }

            return this.selectedLoad;
        }
        public SelectedLoadClass FindLoad(int loadCurveIndex)
        {
            // This replaces any earlier user-edited load. RefreshTypeOfLoadDataSource must run
            // afterwards to list it.
            this.userEditedLoad = new SelectedLoadClass(this, loadCurveIndex);
            this.selectedLoad = userEditedLoad;
            return this.selectedLoad;
        }

        public Points GetLoadTypeCurvePoints(int curveIndex)
        {
            // The capacity of 22 equals NumberOfPoints + 1 only while NumberOfPoints is 21.
            Points points = new Points(22);
            int xValue = 0;
            double yValue = 0;
            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {

                // An index of -1 selects the user-edited curve; any other index reads the stored
                // curve list.
                if (curveIndex == -1)
                {
                    yValue = this.userEditedTypeCurve.Values[i];
                }
                else
                {
                    yValue = this.loadList.LoadTypeCurveList[curveIndex].Values[i];
                }
                points.Add(new GraphPoint(xValue, yValue));
                // The x value of point i is i * NumberOfXAxisTicks.
                xValue += StaticClass.NumberOfXAxisTicks;
            }
            // The extra end point at (105,100) closes the curve after the regular points.
            points.Add(new GraphPoint(105, 100));
            return points;
        }


        private void FillTypeOfLoadDataSource()
        {
           typeOfLoadDataSource = new ArrayList();
            string value = BelveVik.ResourceFiles.MainForm.MainFormTexts.TypeOfLoad_None;
            typeOfLoadDataSource.Add(new DictionaryEntry(StaticClass.TypeOfLoadKeyNone, value));
            foreach (TypeOfLoadType loadType in this.loadList.TypeOfLoadList)
            {
                // The resource key is the prefix plus the name with its spaces removed. A missing
                // key gives a null display text.
                value =  BelveVik.ResourceFiles.MainForm.MainFormTexts.ResourceManager.GetString(StaticClass.TypeOfLoadResourcePrefix + loadType.Name.Replace(" ", ""));
                typeOfLoadDataSource.Add(new DictionaryEntry(loadType.Name, value));
            }
            if (this.UserEditedLoad != null)
                typeOfLoadDataSource.Add(new DictionaryEntry(USEREDITEDLOAD, this.UserEditedLoad.LoadData.Name));
           
        }

        public void ShowLoadCurve(Graphics.LoadCurveClass loadCurve, int powerInService)
        {
            // selectedLoad must not be null, because its LoadData is read here.
            Points points = GetLoadTypeCurvePoints(this.selectedLoad.LoadData.LoadCurveIndex);
            // The hundred-percent line is defined before the load curve.
            loadCurve.DefineHundredPercentLine();
            loadCurve.DefineLoadCurve(points, powerInService);
        }

        internal void RefreshTypeOfLoadDataSource()
        {
            FillTypeOfLoadDataSource();
        }

        internal void SetSelectedLoad(int selectedLoadIndex)
        {
            
        }
    }
}
