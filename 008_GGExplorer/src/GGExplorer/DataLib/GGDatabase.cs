/*
 * Declares a serializable data set, derived from CDataSet, that holds one public field per type,
 * with each field named exactly as its type, so code reaches each part through the field of the
 * same name.
 */
using System;
using gartenix.Data;

namespace GGExplorer.DataLib
{
    /// <summary>
    /// Binary serialization of this class also serializes every public field, so each field's type
    /// must itself be serializable for that to succeed.
    /// </summary>
    [Serializable]
    class GGDatabase : CDataSet
    {
        /// <summary>
        /// Like every field below, it holds null until something assigns it, since this class
        /// itself sets none of them.
        /// </summary>
        public TUser TUser;

        public TUserGroup TUserGroup;

        public TCompany TCompany;

        public TServer TServer;

        public TTracker TTracker;

        public TTransportGroup TTransportGroup;

        public TZone TZone;

        public TRoute TRoute;

        public TMapMark TMapMark;

        public TGasProvider TGasProvider;

        public TGasStation TGasStation;

        public TAutoPlan TAutoPlan;

        public TCompanyPartner TCompanyPartner;

        public TReport TReport;

        public TTransport TTransport;

        public TAutoModel TAutoModel;

        public TLogBook TLogBook;

        public TTrailer TTrailer;

        public TEvent TEvent;

        public TAutoMark TAutoMark;

        public TAutoServiceCenter TAutoServiceCenter;

        public TOdometer TOdometer;

        public TTire TTire;

        public TZoneGroup TZoneGroup;

        public TFuelingStatus TFuelingStatus;

        public TTrip TTrip;

        public TRouteGroup TRouteGroup;

        public TTripGroup TTripGroup;

        public TClientInfo TClientInfo;

        public TClientKey TClientKey;

        public TMapMarkGroup TMapMarkGroup;

        public TMessage TMessage;

        public TRequest TRequest;

        public TStabilityReport TStabilityReport;

        public TSimCard TSimCard;

        public TApplication TApplication;

        public TService TService;

        public TServiceGroup TServiceGroup;

        public TTrProperty TTrProperty;

        public TTrData TTrData;

        public TTrVariant TTrVariant;
    }
}
