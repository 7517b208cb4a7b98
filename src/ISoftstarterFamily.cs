/*
 * Defines what each softstarter family must provide: it takes input properties through Init or
 * ReCalculate, runs Calculate with a chosen method, and exposes results, identifying strings and
 * history data.
 */
using System;
using System.Collections.Generic;
using static BelveVik.Softstarter.CalculationsBaseClass;

namespace BelveVik
{
    public interface ISoftstarterFamily
    {
        SoftStarterOutputProperties OutputProperties { get; }
        SoftstarterInputPropertiesType InputProperties { get; }
        void Init(SoftstarterInputPropertiesType properties);
        /// <summary>
        /// CalculationMethods comes from the using static import of CalculationsBaseClass.
        /// </summary>
        void Calculate(CalculationMethods calcMethod);
        void ReCalculate(SoftstarterInputPropertiesType inputProperties);

        String DatabaseFileName { get; }
        String Name { get; }

        String GetTypeDesignation();
        String GetOrderCode();
        String GetVersion();
        String GetConnectionType();

        List<string> GetHistoryData();
    }
}
