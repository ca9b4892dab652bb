/*
 * Records, per transport and fueling time, whether a fueling is enabled, keeping these rows in the
 * row cache shared through GGLogicBase. SetFuelingStatus and IsEnabled both identify a fueling by
 * the EventTime of its CellFrom together with the transport. A fueling with no row counts as
 * enabled, so a row only appears once a status has been set.
 */
using System.Windows.Forms;
using gartenix.Data;
using gartenix.Core;
using GGExplorer.DataLib;
using GGExplorer.Common;

namespace GGExplorer.Client.BusinessLogic
{
	class GGFuelingStatus : GGLogicBase<TFuelingStatusRow, GGFuelingStatus>
	{
		GGTransport mTransport;

		public int FuelingTime{ get{ return mRow.FuelingTime; } }
		public bool Enabled { get { return mRow.Enabled; } }
		public override bool CanDelete{ get { return true; } }
		public override bool CanInsert
		{
			// Insert is allowed when the base allows it and the row belongs to the user's own
			// company, or for any company when the user has FuelingStatusChangeForAll.
			get
			{ return (base.CanInsert && Company == GGUser.Current.Company) | GGUser.Current.Can(EGroupPermission.FuelingStatusChangeForAll); }
		}
		public override bool CanUpdate{ get { return CanInsert; } }
		public override string DisplayName { get { return mInvalid ? "Невідомо" : CConvert.UnixTimeToDateTime(FuelingTime).ToString(); } }
		public override ETableID TableID { get { return ETableID.TFuelingStatus; } }

		public GGTransport Transport
		{
			get
			{
				if (mTransport == null)
					mTransport = GGTransport.GetByID(mRow.TransportID);
				return mTransport;
			}
		}

		/// <summary>
		/// Updates the first cached row that matches and otherwise inserts a new one, so repeated
		/// calls for one fueling keep a single row; e.g. setting false and then true leaves one row
		/// with Enabled true.
		/// </summary>
		public static void SetFuelingStatus(GGTransport pTransport, FuelingSink pFueling, bool pEnabled)
		{
			int fuelTime = pFueling.CellFrom.EventTime;
			foreach (GGFuelingStatus fs in mRowCache.Values)
			{
				if ((fs.FuelingTime == fuelTime) && (fs.Transport == pTransport))
				{
					fs.mRow.Enabled = pEnabled;
					fs.Update();
					return;
				}
			}
			GGFuelingStatus status = new GGFuelingStatus(pTransport, fuelTime, pEnabled);
			status.Insert();
		}

		public static bool IsEnabled(FuelingSink pFueling, GGTransport pTransport)
		{
			int fuelTime = pFueling.CellFrom.EventTime;
			foreach (GGFuelingStatus fs in mRowCache.Values)
			{
				if ((fs.FuelingTime == fuelTime) && (fs.Transport == pTransport))
					return fs.Enabled;
			}
			// With no stored row the fueling has never been switched off, so it counts as enabled.
			return true;
		}

		public GGFuelingStatus(TFuelingStatusRow pRow)
			: base(pRow, EGroupPermission.FuelingStatusChange, EGroupPermission.FuelingStatusChange, EGroupPermission.FuelingStatusChange){}

		protected GGFuelingStatus(GGTransport pTransport, int pFuelingTime, bool pEnabled)
			: base(new TFuelingStatusRow(), EGroupPermission.FuelingStatusChange, EGroupPermission.FuelingStatusChange, EGroupPermission.FuelingStatusChange)
		{
			mRow.TransportID = pTransport.ID;
			mRow.Enabled = pEnabled;
			mRow.FuelingTime = pFuelingTime;
			// The company is taken from the transport, so the transport's Company must be set.
			mRow.CompanyID = pTransport.Company.ID;
		}

		public override IGGLogicBase GetGroup()
		{
			return null;
		}

		public override void CheckFields(ETableAction pAction)
		{
		}

		public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
		{
		}

		public override void DropCache()
		{
			base.DropCache();
			// Makes Transport look the transport up again by ID on its next access.
			mTransport = null;
		}
	}
}
