/*
 * Represents a car make row with a lazily decoded icon, its models and an approval flag. Whether
 * an unapproved make can be viewed or deleted depends on the AutoMarkApprove permission. Every
 * save through CheckFields resets Approved to whether the current user holds that permission, and
 * deleting a make first deletes each of its models.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;

using GGExplorer.DataLib;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Object;
using gartenix.Core;

namespace GGExplorer.Client.BusinessLogic
{
	/// <summary>
	/// Марка авто
	/// </summary>
	internal class GGAutoMark : GGLogicBase<TAutoMarkRow, GGAutoMark>
	{
		#region Fields
		/// <summary>
		/// Decoded from mRow.IconTxt on first read; the setter keeps the field and the row text in
		/// step.
		/// </summary>
		private GGIcon mIcon;
		#endregion

		#region Properties
		public GGIcon Icon
		{
			get
			{
				if (mIcon == null)
				{
					mIcon = GGIcon.FromBase64(mRow.IconTxt, GGIcon.DefaultAutoMark);
				}
				return mIcon;
			}
			set
			{
				mIcon = value;
				// A null icon is stored as an empty string.
				mRow.IconTxt = (mIcon == null) ? "" : mIcon.ToString();
			}
		}

		public ReadOnlyCollection<GGAutoModel> Models
		{
			get { return GGAutoModel.GetByMark(this); }
		}

		public override ETableID TableID
		{
			get { return ETableID.TAutoMark; }
		}

		public string Name
		{
			get { return mRow.Name; }
			set { mRow.Name = value; }
		}

		public string URL
		{
			get { return mRow.URL; }
			set { mRow.URL = value; }
		}

		public bool Approved
		{
			get { return mRow.Approved; }
		}

		public override string DisplayName
		{
			get
			{
				if (mInvalid) return "Невідомо";
				return this.Name;
			}
		}

		public override bool CanDelete
		{
			get
			{
				// Deletion also needs either the approve permission or a make that is not yet
				// approved.
				return base.CanDelete && (GGUser.Current.Can(EGroupPermission.AutoMarkApprove) | !this.Approved);
			}
		}

		public override bool CanView
		{
			get
			{
				// An unapproved make is visible only to users who can approve.
				return base.CanView && (this.Approved || GGUser.Current.Can(EGroupPermission.AutoMarkApprove));
			}
		}
		#endregion

		#region Constructors
		public GGAutoMark()
			: base(new TAutoMarkRow(), 
				EGroupPermission.AutoMarkEdit, 
				EGroupPermission.AutoMarkEdit, 
				EGroupPermission.AutoMarkEdit)
		{
			// A new make starts with CompanyID 0 and an empty icon text.
			mRow.CompanyID = 0L;
			mRow.IconTxt = "";
		}

		public GGAutoMark(TAutoMarkRow pRow)
			: base(pRow, 
				EGroupPermission.AutoMarkEdit, 
				EGroupPermission.AutoMarkEdit, 
				EGroupPermission.AutoMarkEdit)
		{
		}
		#endregion

		public override IGGLogicBase GetGroup()
		{
			return null;
		}

		public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
		{
            CLog.Instance.AppendDebug("Going edit GGAutoMark ID={0}", this.ID);
			FAutoMarkEdit edit = new FAutoMarkEdit(this);
			edit.Show();
		}

		public override void CheckFields(ETableAction pAction)
		{
			if (pAction == ETableAction.Deleted)
			{
				// On delete, each model is deleted before the make's own checks run.
				foreach (GGAutoModel m in Models)
				{
					m.Delete();
				}
			}

			Name = CheckName(Name, "Назва", true, "Name");
			// Approved follows the saving user, so an edit by a user without AutoMarkApprove makes
			// the make unapproved again.
			mRow.Approved = GGUser.Current.Can(EGroupPermission.AutoMarkApprove);
		}

        public override void DropCache()
        {
            base.DropCache();
            // The icon is decoded again from the row on next access.
            mIcon = null;
        }
	}
}//namespace
