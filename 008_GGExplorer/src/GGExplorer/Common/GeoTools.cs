/*
 * Converts between plain degree coordinates, a Mercator-projected form of them, degree-and-minute
 * text and NMEA-style strings, and measures distances in metres. GetMeterDistance and
 * MeterToDegree expect Mercator input by default and convert it back to degrees before applying
 * the spherical formula.
 */
using System;
using gartenix.Calc;
using System.Windows.Forms;
using gartenix.Core;
using GGExplorer.DataLib;
using GGExplorer.Client;

namespace GGExplorer.Common
{
    static class GeoTools
    {
        /// <summary>
        /// Sphere radius in metres, used by GetMeterDistance.
        /// </summary>
        public const float EarthRadius = 6372795f;

        /// <summary>
        /// Writes whole degrees and decimal minutes with a hemisphere letter: -30.5 with N and S
        /// gives S30°30.000'.
        /// </summary>
        public static string ConvertToDMS(float pDegree, char pPositiveChar, char pNegativeChar)
        {
            float lAbs = Math.Abs(pDegree);
            int lDeg = (int)lAbs;
            char lChar = pPositiveChar;
            if (pDegree < 0)
            {
                lChar = pNegativeChar;
            }
            float lMin = (lAbs - lDeg) * 60f;
            return String.Format("{0}{1}°{2:00.000}'", lChar, lDeg, lMin);
        }

        // MERCATOR SHIT
        public static Vector2F WorldToMercator(Vector2F pWorldCoords)
        {
            // Only Y changes: it becomes ln(tan(pi/4 + lat/2)) in radians, reported in degrees.
            // Latitude 45 becomes about 50.5, and 0 stays 0.
            return new Vector2F(pWorldCoords.X, Formula.RadianToDegree((float)Math.Log(Math.Tan(Math.PI / 4.0 + Formula.DegreeToRadian(pWorldCoords.Y) / 2.0))));
        }

        public static Vector2F MercatorToWorld(Vector2F pMercatorProjectedCoords)
        {
            float lrad = Formula.DegreeToRadian(pMercatorProjectedCoords.Y);
            // Inverse of WorldToMercator, computing 2·atan(e^y) − pi/2 with y in radians, so about
            // 50.5 maps back to 45.
            return new Vector2F(pMercatorProjectedCoords.X, Formula.RadianToDegree(2 * Math.Atan(Math.Pow(Math.E, lrad)) - Math.PI / 2));
        }
        // EOF MERCATOR SHIT

        public static double GetMeterDistance(Vector2F pPoint1, Vector2F pPoint2, float pAltitude = 0, bool pIsMercator = true)
        {
            if (pIsMercator)
            {
                pPoint1 = MercatorToWorld(pPoint1);
                pPoint2 = MercatorToWorld(pPoint2);
            }
            double lLat1 = pPoint1.Y * Math.PI / 180f;
            double lLat2 = pPoint2.Y * Math.PI / 180f;
            double lLong1 = pPoint1.X * Math.PI / 180f;
            double lLong2 = pPoint2.X * Math.PI / 180f;
            double lGamma = Math.Abs(lLong1 - lLong2);
            double lCosLat1 = Math.Cos(lLat1);
            double lCosLat2 = Math.Cos(lLat2);
            double lCosGamma = Math.Cos(lGamma);
            double lSinLat1 = Math.Sin(lLat1);
            double lSinLat2 = Math.Sin(lLat2);
            // Great-circle central angle via Atan2 of numerator and denominator, so the result
            // is in [0, pi] and the denominator's sign is taken
            // into account.
            double sigma = Math.Atan2(Math.Sqrt(Square(lCosLat2 * Math.Sin(lGamma)) + Square(lCosLat1 * lSinLat2 - lSinLat1 * lCosLat2 * lCosGamma)), (lSinLat1 * lSinLat2 + lCosLat1 * lCosLat2 * lCosGamma));
            // Altitude lengthens the radius. One degree of longitude along the equator gives sigma
            // ≈ 0.017453, or about 111,226 m.
            return (EarthRadius + pAltitude) * sigma;
        }

        public static double Square(double p)
        {
            return p * p;
        }

        public static float DegreeToMinutes(float pDegree)
        {
            // Both the whole and fractional parts are multiplied by 60, which equals pDegree × 60,
            // so 30.5 gives 1830.
            return ((int)pDegree)*60 + ((float)(pDegree - (int)pDegree))*60f;
        }

        public static string WorldToNMEA(float pCoord, bool pLatitude)
        {
            float lAbs = Math.Abs(pCoord);
            int bit = (int)lAbs;
            float left = (lAbs - bit)*60f;
            if (pLatitude)
            {
                // Latitude takes two degree digits and longitude takes three. So 50.25 as latitude
                // gives 5015.0000N, and -30.5 as longitude gives 03030.0000W.
                return String.Format("{0:00}{1:00.0000}{2}", bit, left, pCoord < 0 ? 'S' : 'N');
            }
            else
            {
                return String.Format("{0:000}{1:00.0000}{2}", bit, left, pCoord < 0 ? 'W' : 'E');
            }
        }

        public static float NMEALatToWorld(string pString, char pPositiveChar)
        {
            if (string.IsNullOrEmpty(pString))
            {
                return float.NaN;
            }
            // Expects at least nine characters: two degree digits, then seven minute characters.
            // 5015.0000N with N gives 50 + 15/60 = 50.25, and any other final letter negates the
            // result.
            float lInt = CConvert.GetFloat(pString.Substring(0, 2));
            float lFloat = CConvert.GetFloat(pString.Substring(2, 7));
            if (!pString.EndsWith(pPositiveChar.ToString()))
            {
                return -lInt - lFloat / 60f;
            }
            else
            {
                return lInt + lFloat / 60f;
            }
        }

        public static float NMEALngToWorld(string pString, char pPositiveChar)
        {
            if (string.IsNullOrEmpty(pString))
            {
                return float.NaN;
            }
            // Works like the latitude parser but with three degree digits, so it needs at least
            // ten characters: 03030.0000E gives 30.5.
            float lInt = CConvert.GetFloat(pString.Substring(0, 3));
            float lFloat = CConvert.GetFloat(pString.Substring(3, 7));
            if (!pString.EndsWith(pPositiveChar.ToString()))
            {
                return -lInt - lFloat / 60f;
            }
            else
            {
                return lInt + lFloat / 60f;
            }
        }

        public static float MeterToDegree(Vector2F pNearby, float pMeters)
        {
            Vector2F nearby2 = pNearby+0.01f;
            // The coordinate length of a small offset divided by its distance in metres gives
            // degrees per metre near pNearby, which then scales pMeters.
            double degree = (pNearby - nearby2).Length() / GeoTools.GetMeterDistance(pNearby, nearby2, 0f, true);
            return (float)(pMeters * degree);
        }
    }
}
