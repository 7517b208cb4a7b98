/*
 * A List of SoftStarterDataType under its own name, adding no behaviour.
 */
using System.Collections.Generic;

namespace BelveVik.Softstarter
{
    public class SoftStarterListClass : List<SoftStarterDataType>
    {
        public SoftStarterListClass()
        {

        }

    }
}
