/*
 * Marks session methods that RpcSession may invoke remotely by name.
 */
using System;

namespace gartenix.Communication.RPC
{
    [AttributeUsage(AttributeTargets.Method)]
    public class SharedMethodAttribute : Attribute
    {}
}
