/*
 * Serializable call envelope holding the remote method name and its argument array; the
 * parameterless constructor lets serializers create it empty.
 */
using System;

namespace gartenix.Communication.RPC {
    [Serializable]
    public class RpcRequestObj
    {
        public string MethodName;

        public object[] Params;

        public RpcRequestObj()
        {
        }

        public RpcRequestObj(string pMethodName, object[] pParams)
        {
            MethodName = pMethodName;
            Params = pParams;
        }
    }
}
