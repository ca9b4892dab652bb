/*
 * Represents a service center row with a name, a lazily decoded icon and a list of car makes, kept
 * in the row as comma-separated IDs. AutoMarks parses that string on first access. CheckFields
 * writes the list back, with a comma after each ID, only if AutoMarks was loaded. Approval and
 * deletion follow the same AutoMarkApprove rule as car makes, and DropCache clears both lazy
 * values.
 */
using System.Collections.Generic;

using System.Text;

using GGExplorer.DataLib;
using GGExplorer.Client.Forms;

using gartenix.Core;

namespace GGExplorer.Client.BusinessLogic
{
	/// <summary>
	/// ТО
	/// </summary>
	internal class GGAutoServiceCenter : GGLogicBase<TAutoServiceCenterRow, GGAutoServiceCenter>
	{
		#region Fields
		private List<GGAutoMark> mMarks;
		private GGIcon mIcon;
		#endregion

		#region Properties
		/// <summary>
		/// Returns the cached, mutable list, so callers can add or remove makes for CheckFields to
		/// persist.
		/// </summary>
		public List<GGAutoMark> AutoMarks
		{
			get
			{
				if (mMarks == null)
				{
					mMarks = new List<GGAutoMark>();
					// Each comma-separated part is resolved by ID; parts that resolve to no make
					// are skipped.
					foreach (string m in mRow.AutoMarkIDs.Split(','))
					{
                        GGAutoMark mark = GGAutoMark.GetByID(CConvert.GetLong(m));
						if (mark != null) mMarks.Add(mark);
					}
				}
				return mMarks;
			}
		}

		public GGIcon Icon
		{
			get
			{
				if (mIcon == null)
				{
					mIcon = GGIcon.FromBase64(mRow.IconTxt, GGIcon.DefaultAutoServiceCenter);
				}
				return mIcon;
			}
			set
			{
				mIcon = value;
				mRow.IconTxt = (mIcon == null) ? "" : mIcon.ToString();
			}
		}

		public string Name
		{
			get { return mRow.Name; }
			set { mRow.Name = value; }
		}

		public bool Approved
		{
			get { return mRow.Approved; }
		}

		public override ETableID TableID
		{
			get { return ETableID.TAutoServiceCenter; }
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
				// Uses the car-make approve permission, as GGAutoMark does.
				return base.CanDelete && (GGUser.Current.Can(EGroupPermission.AutoMarkApprove) | !this.Approved);
			}
		}
		#endregion


		#region Constructors
		public GGAutoServiceCenter()
			: base(new TAutoServiceCenterRow(),
				EGroupPermission.AutoMarkEdit,
				EGroupPermission.AutoMarkEdit,
				EGroupPermission.AutoMarkEdit)
		{
			mRow.CompanyID = 0L;
		}

		public GGAutoServiceCenter(TAutoServiceCenterRow pRow)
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

		public override void CheckFields(ETableAction pAction)
		{
			Name = CheckName(Name, "Назва", true, "Name");
			// Approval is reset from the saving user's permission on every save.
			mRow.Approved = GGUser.Current.Can(EGroupPermission.AutoMarkApprove);
			// Skipped when AutoMarks was never read, so AutoMarkIDs stays as loaded. Makes with
			// IDs 3 and 7 are written as "3,7,".
			if (mMarks != null)
			{
				StringBuilder sb = new StringBuilder();
				foreach (GGAutoMark m in mMarks)
				{
					sb.Append(m.ID);
					sb.Append(",");
				}
				mRow.AutoMarkIDs = sb.ToString();
			}
		}

        /// <summary>
        /// Only logs; no edit form is opened.
        /// </summary>
        public override void StartEdit(System.Windows.Forms.Form pParentForm, bool pAllowEditLocation)
        {
            CLog.Instance.AppendDebug("Going edit GGAutoServiceCenter ID={0}", this.ID);
        }

        public override void DropCache()
        {
            base.DropCache();
            mIcon = null;
            // Both caches are dropped, so the next access reparses them from the row.
            mMarks = null;
        }
	}

}
