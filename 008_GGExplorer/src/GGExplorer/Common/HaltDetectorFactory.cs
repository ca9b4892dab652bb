/*
 * Creates halt detectors by reflection from a full type name in the running assembly, and lists a
 * fresh instance of the one available detector.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GGExplorer.Common {
    internal static class HaltDetectorFactory {
        public static IHaltDetector CreateFilter(string pClassName) {
            return Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(pClassName)) as IHaltDetector;
        }
        public static IEnumerable<IHaltDetector> AvailableDetectors() {
            return new List<IHaltDetector> {
                new HaltDetectorSimple(),
            };
        }
    }
}
