using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelveVik
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://tempuri.org")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org", IsNullable = false)]
    public class SoftStarterCalcProperties
    {
        private double cycleTimeField;

        private double runTimeField;

        private double pauseTimeField;

        private int maxNumberOfStartsField;

        private double motorServiceFactorField;

        private List<string> history;

        public double CycleTime
        {
            get => cycleTimeField;
            set => cycleTimeField = value;
        }

        public double RunTime
        {
            get => runTimeField;
            set => runTimeField = value;
        }

        public double PauseTime
        {
            get => pauseTimeField;
            set => pauseTimeField = value;
        }

        public int MaxNumberOfStarts
        {
            get => maxNumberOfStartsField;
            set => maxNumberOfStartsField = value;
        }

        public double MotorServiceFactor
        {
            get => motorServiceFactorField;
            set => motorServiceFactorField = value;
        }

        public List<string> History => history;

        public void Init()
        {
            CycleTime = 0;
            RunTime = 0;
            PauseTime = 0;
            MaxNumberOfStarts = 0;
            MotorServiceFactor = 1;
            history = new List<string>();
        }

        public void AddToHistory(string s)
        {
            history.Add(s);
        }
    }
}
