/*
 * Creates ADC filters at run time from a full type name found in the running assembly, attaching
 * the sensor configuration, and supplies one new instance of each of six filter classes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GGExplorer.Common {
    internal static class AdcFilterFactory {
        public static IAdcFilter CreateFilter(string pClassName, SensorConfigAdc pAdc) {
            // Activator.CreateInstance(Type) needs a public parameterless constructor on the named
            // type.
            var filter = Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(pClassName)) as IAdcFilter;
            filter.Adc = pAdc;
            return filter;
        }
        public static IEnumerable<IAdcFilter> AvailableFilters() {
            return new List<IAdcFilter> {
                new AdcFilterDummy(),
                new AdcFilterLinear(),
                new AdcFilterNonLinear(),
                new AdcFilterDouglasPeucker(),
                new AdcFilterCombine(), 
                new AdcFilterFuelLift(), 
            };
        }
    }
}
