/*
 * Builds 64-bit IDs with the machine ID from GGSettings in the high bits and a millisecond
 * timestamp in the low 40 bits, under a lock so calls in one process get increasing values.
 */
using System;
using gartenix.Core;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;


namespace GGExplorer.Client.BusinessLogic
{
    static class IdManager
    {
        private static object mLock = new object();
        private static ulong mPrevTime = 0;
        private static ulong mMachineHash = 0;

        public static Int64 GetNewID()
        {
            lock (mLock)
            {
                ulong cur = (ulong)(DateTime.Now - new DateTime(2008, 1, 1)).TotalMilliseconds;
                // Keeps the low 40 bits, about 34.8 years of milliseconds.
                cur &= 0xFFFFFFFFFF;
                // If the clock has not moved or went back, the previous value plus one is used;
                // for example, two calls in millisecond 1000 give 1000 and 1001.
                if (mPrevTime >= cur)
                    cur = mPrevTime + 1;
                mPrevTime = cur;
                if (mMachineHash == 0)
                    mMachineHash = ((ulong)GGSettings.Instance.MachineID) << 40;
                cur = mMachineHash | cur;
                return (Int64)cur;
            }
            
        }
    }
}
