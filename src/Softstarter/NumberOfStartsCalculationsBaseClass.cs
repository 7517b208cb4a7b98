/*
 * Gives subclasses read-only access to shared input properties, calculation values and soft
 * starter data through protected properties.
 */
namespace BelveVik.Softstarter
{
    public abstract class NumberOfStartsCalculationsBaseClass
    {
        protected CalcValuesClass calcValues;
        protected SoftStarterDataType softStarter;
        protected SoftstarterInputPropertiesType inputProperties;

        protected CalcValuesClass CalcValues {get {return calcValues; }}
        protected SoftStarterDataType SoftStarter {get { return softStarter; } }
        protected SoftstarterInputPropertiesType InputProperties {get { return inputProperties; } }

        /// <summary>
        /// Stores only the input properties and calc values. The softStarter field is not set here,
        /// so SoftStarter returns whatever a subclass assigns.
        /// </summary>
        public NumberOfStartsCalculationsBaseClass(SoftstarterInputPropertiesType inputProperties, CalcValuesClass calcValues)
        {
            this.inputProperties = inputProperties;
            this.calcValues = calcValues;
        }
    }
}
