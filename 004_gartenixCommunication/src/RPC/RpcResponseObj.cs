/*
 * Serializable reply envelope holding either the call's return value or its error.
 */
using System;
using gartenix.Core.Compression;

namespace gartenix.Communication.RPC
{
    [Serializable]
    public class RpcResponseObj
    {
        public object Result;

        public Exception Error;
    }
}
