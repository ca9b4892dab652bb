/*
 * Contracts for the server side. A face is started with an ICommServer, is stopped with or without
 * breaking open connections, and reports its own failures through Error. Each client connection is
 * an ISessionBack that carries the serializer, compressor and encryptor for its traffic. It raises
 * events as a client connects, sends a request, gets a response or fails, and the server ties it
 * to a CommSession made by CreateSession.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
using System.Net.Sockets;

using gartenix.Core;
using gartenix.Core.Compression;
using System.Diagnostics;

namespace gartenix.Communication.Server {
    public delegate void CommFaceErrorHanlder(ICommServerFace pFace, Exception pError);

    public interface ICommServer
    {
        CommSession CreateSession(ISessionBack pBack);
    }

    public interface ISessionBack
    {
        event SessionBackConnectHandler Connected;
        event SessionBackHandler Disconnected;
        event SessionBackRequestHandler Request;
        event SessionBackErrorHandler Error;
        event SessionBackTimeHandler ResponseSent;

        bool IsConnected { get; }
        long BytesSent { get; }
        long BytesRecv { get; }
        ICompression Compressor { get; set; }
        IEncryptionProvider Encryptor { get; set; }
        IFormatter Serializer { get; set; }
        EndPoint RemotePoint { get; }
        ICommServerFace Face { get; }
        CommSession Session { get; set; }

        void Disconnect ();
    }

    public delegate bool SessionBackConnectHandler (ISessionBack pBack);
    public delegate object SessionBackRequestHandler (ISessionBack pBack, Stopwatch pStopwatch, object pRequest);
    public delegate void SessionBackHandler(ISessionBack pBack);
    /// <summary>
    /// Receives three separate stopwatches and a data size along with the request and response of
    /// one exchange.
    /// </summary>
    public delegate void SessionBackTimeHandler(ISessionBack pBack, Stopwatch pTotalTime, object pRequest, object pResponse, Stopwatch pNetworkTime, Stopwatch pUserTime, int pDataSize);
    public delegate void SessionBackErrorHandler (ISessionBack pBack, Exception pError);


    public interface ICommServerFace 
    {
        string Name { get; }
        string ShortName { get; }
        event CommFaceErrorHanlder Error;

        void Start(ICommServer pServer);
        void Stop(bool pBreakConnections);
    }
}
