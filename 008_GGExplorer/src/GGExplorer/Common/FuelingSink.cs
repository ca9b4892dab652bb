/*
 * Records one fuel level change between two tracking cells, as read by one ADC sensor. Whether it
 * is a drop or a rise follows from comparing FuelTo with FuelFrom, and Value gives the size of the
 * change.
 */
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Common
{
    class FuelingSink
    {
        public const int PostFuelingPoints = 5; // точек ПОСЛЕ заправки для наблюдения
        public const int PointsToAvg = 20;
        public const int PostSinkPoints = 20;
        public const int PreSinkPoints = 20; // точек ДО для наблюдения
        public const int HaltMarginPoints = 5;

        public float FuelFrom;
        public float FuelTo;
        public TrackingDataCell CellFrom;
        public TrackingDataCell CellTo;
        public readonly SensorConfigAdc Adc;

        // используется для привязывания к заправке/кражи определенной АЗС
        public GGGasStation GasStation;

        public bool IsSink
        {
            get
            {
                // Equal levels count as a rise, not a drop, so IsSink is false and Value is zero.
                return FuelTo < FuelFrom;
            }
        }

        public bool Enabled = true;

        public float Value
        {
            get
            {
                // Always non-negative: going from 40 to 25 gives a drop of 15, and going from 25
                // to 40 gives a rise of 15.
                return IsSink? FuelFrom - FuelTo : FuelTo - FuelFrom;
            }
        }

        public FuelingSink(float pFuelFrom, float pFuelTo, TrackingDataCell pCellFrom, TrackingDataCell pCellTo, SensorConfigAdc pAdc)
        {
            Adc = pAdc;
            FuelFrom = pFuelFrom;
            FuelTo = pFuelTo;
            CellFrom = pCellFrom;
            CellTo = pCellTo;
        }
    }
}
