/*
 * Converts angles between radians and degrees and compares numbers with a tolerance, returning 0
 * when they are close, otherwise 1 or −1.
 */
using System;

namespace gartenix.Calc
{
public static class Formula
{
    public const float EpsilonF = 0.00001f;
    public const double EpsilonD = 0.0000001;

    public static double RadianToDegree(double pRadians)
        { return pRadians * 180.0 / Math.PI; }
    public static float RadianToDegree(float pRadians)
        { return pRadians * 180.0f / (float)Math.PI; }
    public static double DegreeToRadian(double pDegree)
        { return pDegree * Math.PI / 180.0; }
    public static float DegreeToRadian(float pDegree)
        { return pDegree * (float)Math.PI / 180f; }

    public static float Sqr(float p) { return p * p; }

    /// <summary>
    /// For example, 1.0 and 1.00000001 return 0 because their difference is below EpsilonD. A NaN
    /// argument fails both tests and returns −1.
    /// </summary>
    public static int DoubleCompare(double p1, double p2)
    {
        if (Math.Abs(p1 - p2) < EpsilonD) return 0;
        if (p1 > p2) return 1;
        return -1;
    }

    public static int FloatCompare(float p1, float p2)
    {
        if (Math.Abs(p1 - p2) < EpsilonF) return 0;
        if (p1 > p2) return 1;
        return -1;
    }

    public static int DecimalCompare(decimal p1, decimal p2)
        { return DecimalCompare(p1, p2, 0.0000001m); }

    public static int DecimalCompare(decimal p1, decimal p2, decimal pEpsilon)
    {
        if (Math.Abs(p1 - p2) < pEpsilon) return 0;
        if (p1 > p2) return 1;
        return -1;
    }
}
}
