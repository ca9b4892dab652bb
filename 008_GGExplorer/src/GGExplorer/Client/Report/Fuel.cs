/*
 * Pairs an ADC sensor configuration with a float fuel value.
 */
namespace GGExplorer.Client.Report
{
    using GGExplorer.Common;
    class Fuel
    {
        public readonly SensorConfigAdc Adc;
        public readonly float Value;

        public Fuel()
        {
        }
    }
}
