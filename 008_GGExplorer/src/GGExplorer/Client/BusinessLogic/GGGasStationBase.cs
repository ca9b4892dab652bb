/*
 * Holds the data side of a gas station: location, radius, contact fields and its owner, which is a
 * gas provider or, when there is none, the company selected at the time. The radius is converted
 * through a meter distance into degrees for map work and cached until DropCache. Static lookups
 * scan the row cache for a provider's stations or for the station covering a point. View and
 * delete rights combine approval, provider ownership and the selected company.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using gartenix.Data;
using gartenix.Calc;
using gartenix.GL;
using System.Collections.ObjectModel;
using GGExplorer.DataLib;
using GGExplorer.Common;
using gartenix.Calc.Geometry2;

namespace GGExplorer.Client.BusinessLogic
{
	abstract class GGGasStationBase : GGLogicBase<TGasStationRow, GGGasStation>
	{
		GGGasProvider mGasProvider;

		#region Базовые поля
		public Vector2F Location
		{
			// X holds longitude and Y latitude.
			get { return new Vector2F(mRow.Lng, mRow.Lat); }
			set
			{
				mRow.Lng = value.X;
				mRow.Lat = value.Y;
			}
		}
		public float Radius
		{
			get { return (float)mRow.Radius; }
			set
			{
				mRow.Radius = value;
				// Clears the cached RadiusDegree, along with the cached provider, so both are
				// reloaded.
				DropCache();
			}
		}
		/// <summary>
		/// NaN marks the value as not yet computed.
		/// </summary>
		float mRadiusDegree = float.NaN;
		public float RadiusDegree
		{
			get
			{
				if (!float.IsNaN(mRadiusDegree))
					return mRadiusDegree;
				// Measures one step of 0.01 on both axes from Location in degrees and with
				// GetMeterDistance, then scales Radius by degrees per meter; e.g. Radius 300 gives
				// 300 times about 0.01414, divided by the meters that step spans.
				Vector2F locationEta = Location + 0.01f;
				double distToEta = (Location - locationEta).Length();
				double meterDist = GeoTools.GetMeterDistance(Location, locationEta, 0f, true);
				mRadiusDegree = (float)(Radius * (distToEta / meterDist));
				return mRadiusDegree;
			}
		}
		public Circle2F Circle
		{
			get
			{
				return new Circle2F(Location, RadiusDegree);
			}
		}
		public string Address
		{
			get { return mRow.Address; }
			set { mRow.Address = value; }
		}
		public string Description
		{
			get { return mRow.Description; }
			set { mRow.Description = value; }
		}
		public EFuelType FuelTypes
		{
			get { return mRow.FuelTypes; }
			set { mRow.FuelTypes = value; }
		}
		public string Phone
		{
			get { return mRow.Phone; }
			set { mRow.Phone = value; }
		}
		public EServiceQuality ServiceQuality
		{
			get { return mRow.ServiceQuality; }
			set { mRow.ServiceQuality = value; }
		}
		public byte MinRadiusPx
		{
			get { return mRow.MinRadiusPx; }
			set { mRow.MinRadiusPx = value; }
		}
		public GGIcon Icon
		{
			get
			{
				// A station without a provider shows its company's icon.
				if (GasProvider != null)
					return GasProvider.Icon;
				return Company.Icon;
			}
		}
		public override string DisplayName
		{
			get
			{
				if (mInvalid)
					return "Невідомо";
				if (GasProvider == null)
					return Address;
				return GasProvider.Name + " " + Address;
			}
		}
		public bool Approved { get { return mRow.Approved; } }
		public gartenix.GL.ColorGL Color
		{
			get { return new gartenix.GL.ColorGL(mRow.Color); }
			set { mRow.Color = value.IntARGB; }
		}
		public GGGasProvider GasProvider
		{
			get
			{
				// Loaded lazily while an ID is set; a provider ID of 0 means no provider, so no
				// lookup is made.
				if (mGasProvider == null && mRow.GasProviderID != 0)
					mGasProvider = GGGasProvider.GetByID(mRow.GasProviderID);
				return mGasProvider;
			}
			set
			{
				mGasProvider = value;
				// A station without a provider belongs to the selected company; with a provider it
				// has no company and stores the provider's ID.
				mRow.CompanyID = mGasProvider == null ? GGCompany.Selected.ID : 0;
				mRow.GasProviderID = mGasProvider == null ? 0 : mGasProvider.ID;
			}
		}
		#endregion

		#region Статические свойства и методы
		public static ReadOnlyCollection<GGGasStation> GetByProvider(GGGasProvider pProvider)
		{
			List<GGGasStation> result = new List<GGGasStation>();
			foreach (GGGasStation gs in mRowCache.Values)
			{
				// Deleted stations are left out, and a new list is built on each call.
				if (!gs.Deleted && gs.GasProvider == pProvider)
					result.Add(gs);
			}
			return result.AsReadOnly();
		}
		public static GGGasStation GetByCoords(Vector2F pLocation)
		{
			foreach (GGGasStation gs in mRowCache.Values)
			{
				if (!gs.Deleted)
				{
					if (gs.Company == null || gs.Company.IsSelected)
					{
						// Returns the first live station of a selected or unowned company whose
						// circle strictly contains the point; where circles overlap, the cache's
						// enumeration order decides.
						if ((gs.Location - pLocation).Length() < gs.RadiusDegree)
							return gs;
					}
				}
			}
			return null;
		}
		#endregion

		#region Свойства
		public override ETableID TableID
		{
			get { return ETableID.TGasStation; }
		}
		public override bool CanDelete
		{
			get
			{
				return base.CanDelete && (GasProvider == null || !Approved || GGUser.Current.Can(EGroupPermission.GasApprove));
			}
		}
		public override bool CanView
		{
			get
			{
				if (base.CanView)
				{
					if (Company == null || Company.IsSelected)
						return Approved || GGUser.Current.Can(EGroupPermission.GasApprove) || (Company != null && Company.IsSelected && GasProvider == null);
				}
				return false;
			}
		}
		#endregion

		public GGGasStationBase(GGGasProvider pProvider)
			: base(new TGasStationRow(), EGroupPermission.GasStationEdit, EGroupPermission.GasStationEdit, EGroupPermission.GasStationEdit)
		{
			mRow.FuelTypes = EFuelType.Undefined;
			// A new station starts with radius 300 and a minimum drawn radius of 15 px.
			mRow.Radius = 300;
			mRow.MinRadiusPx = 15;
			mRow.ServiceQuality = EServiceQuality.Good;
			GasProvider = pProvider;
			// GasProvider is set first because it fixes the company and provider ID; the colour
			// then follows the provider or is random.
			Color = GasProvider == null ? gartenix.GL.ColorGL.RandomColor() : GasProvider.Color;
			Init();
		}

		public GGGasStationBase(TGasStationRow pRow)
			: base(pRow, EGroupPermission.GasStationEdit, EGroupPermission.GasStationEdit, EGroupPermission.GasStationEdit) { }

		#region IGGLogicBase
		public override IGGLogicBase GetGroup()
		{
			return GasProvider;
		}
		public override void CheckFields(ETableAction pAction)
		{
			// Approval follows the user who saves, as for providers.
			mRow.Approved = GGUser.Current.Can(EGroupPermission.GasApprove);
		}
		#endregion

		public override void DropCache()
		{
			base.DropCache();
			mGasProvider = null;
			// Both lazy values are loaded again on their next access.
			mRadiusDegree = float.NaN;
		}
	}
}
