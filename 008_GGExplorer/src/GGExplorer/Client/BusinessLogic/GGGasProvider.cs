/*
 * Wraps a gas provider row. Name and contact fields go straight to the row, while the icon and
 * colour are converted between the row's text and ARGB forms and the objects the UI uses. Stations
 * are found by scanning the station cache on each access, and they drive both the delete rule and
 * the delete cascade in CheckFields. A provider has no company, since CompanyID is set to 0 on
 * creation and on every check, and approval depends on the GasApprove permission.
 */
using System.Windows.Forms;
using System.Collections.ObjectModel;
using gartenix.Data;
using gartenix.GL;
using gartenix.Communication;
using gartenix.Core;
using GGExplorer.Client.Forms.Object;
using GGExplorer.DataLib;
using System.Drawing;
using System.Drawing.Imaging;
using GGExplorer.Common;

namespace GGExplorer.Client.BusinessLogic
{
	class GGGasProvider : GGLogicBase<TGasProviderRow, GGGasProvider>
	{
		#region Базовые поля
		GGIcon mIcon;
		public string Name
		{
			get { return mRow.Name; }
			set { mRow.Name = value; }
		}
		public string Description
		{
			get { return mRow.Description; }
			set { mRow.Description = value; }
		}
		public string MainOfficeAddress
		{
			get { return mRow.MainOfficeAddress; }
			set { mRow.MainOfficeAddress = value; }
		}
		public string MainOfficeEmail
		{
			get { return mRow.MainOfficeEmail; }
			set { mRow.MainOfficeEmail = value; }
		}
		public string MainOfficeFax
		{
			get { return mRow.MainOfficeFax; }
			set { mRow.MainOfficeFax = value; }
		}
		public string MainOfficePhone
		{
			get { return mRow.MainOfficePhone; }
			set { mRow.MainOfficePhone = value; }
		}
		public string MainOfficeURL
		{
			get { return mRow.MainOfficeURL; }
			set { mRow.MainOfficeURL = value; }
		}
		public bool Approved { get { return mRow.Approved; } }
		public override string DisplayName
		{
			get
			{
				if (mInvalid)
					return "Невідомо";
				return mRow.Name;
			}
		}
		public GGIcon Icon
		{
			get
			{
				// Decoded once from the row's base64 text; empty or undecodable text gives the
				// default provider icon.
				if (mIcon == null)
					mIcon = GGIcon.FromBase64(mRow.IconTxt, GGIcon.DefaultGasProvider);
				return mIcon;
			}
			set
			{
				mIcon = value;
				// Null and default icons both store empty text, which reads back as the default
				// icon.
				mRow.IconTxt = mIcon == null ? "" : mIcon.ToString();
			}
		}
		public gartenix.GL.ColorGL Color
		{
			get { return new gartenix.GL.ColorGL(mRow.Color); }
			set { mRow.Color = value.IntARGB; }
		}
		public ReadOnlyCollection<GGGasStation> Stations
		{
			get
			{
				// Built anew on each access, so it reflects the cache at the moment of the call.
				return GGGasStationBase.GetByProvider(this);
			}
		}
		#endregion

		#region Свойства
		public override ETableID TableID
		{
			get { return ETableID.TGasProvider; }
		}
		public override bool CanDelete
		{
			get
			{
				// A provider can be removed only when it has no live stations left, and an
				// approved one only by a user with GasApprove.
				return base.CanDelete && Stations.Count == 0 && (!Approved || GGUser.Current.Can(EGroupPermission.GasApprove));
			}
		}
		public override bool CanView
		{
			get
			{
				return base.CanView && (Approved || GGUser.Current.Can(EGroupPermission.GasApprove));
			}
		}
		#endregion

		public GGGasProvider()
			: base(new TGasProviderRow(), EGroupPermission.GasStationEdit, EGroupPermission.GasStationEdit, EGroupPermission.GasStationEdit)
		{
			Color = gartenix.GL.ColorGL.RandomColor();
			mRow.CompanyID = 0;
			// Empty icon text makes Icon fall back to the default provider icon.
			mRow.IconTxt = "";
		}

		public GGGasProvider(TGasProviderRow pRow)
			: base(pRow, EGroupPermission.GasStationEdit, EGroupPermission.GasStationEdit, EGroupPermission.GasStationEdit) { }

		#region IGGLogicBase
		public override IGGLogicBase GetGroup()
		{
			return null;
		}
		public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
		{
			CLog.Instance.AppendDebug("Going edit GGGasProvider ID={0}", ID);
			FGasProviderEdit formEdit = new FGasProviderEdit(this);
			// Opens the edit form without waiting for it; both parameters are ignored.
			formEdit.Show();
		}
		public override void CheckFields(ETableAction pAction)
		{
			Name = CheckName(Name, "Назва", true, "Name");
			// Approval follows the user who saves: a save by a user without GasApprove clears it.
			mRow.Approved = GGUser.Current.Can(EGroupPermission.GasApprove);
			if (pAction == ETableAction.Deleted)
			{
				// Stations returns a fresh list, so deleting stations here does not alter the list
				// being walked.
				foreach (GGGasStation gs in Stations)
					gs.Delete();
			}
			mRow.CompanyID = 0;
		}
		#endregion

		public override void DropCache()
		{
			base.DropCache();
			mIcon = null;
		}
	}
}
