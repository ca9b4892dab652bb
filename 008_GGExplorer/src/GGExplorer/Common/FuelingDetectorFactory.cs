/*
 * Creates fueling detectors by reflection from a full type name in the running assembly, giving
 * each the sensor configuration, and lists a fresh instance of the single known detector.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GGExplorer.Common {
    internal static class FuelingDetectorFactory {
        public static IFuelingDetector CreateDetector(string pClassName, SensorConfigAdc pAdc) {
            // The class name must be a full type name declared in this assembly.
            var detector = Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(pClassName)) as IFuelingDetector;
            detector.Adc = pAdc;
            return detector;
        }
        public static IEnumerable<IFuelingDetector> AvailableDetectors() {
            return new List<IFuelingDetector> {
                new FuelingDetectorSimple(),
            };
        }
    }
}
