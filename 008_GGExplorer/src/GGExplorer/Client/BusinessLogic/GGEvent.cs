/*
 * Binds event rows to the shared logic base with EventEdit for all three permissions; it has no
 * group, no edit form and no field checks, and shows an empty name unless invalid.
 */
using GGExplorer.DataLib;

namespace GGExplorer.Client.BusinessLogic
{
	internal class GGEvent : GGLogicBase<TEventRow, GGEvent>
	{
		public override ETableID TableID
		{
			get { return ETableID.TEvent; }
		}

		public override string DisplayName
		{
			get
			{
				if (mInvalid) return "Невідомо";
				return "";
			}
		}

		public GGEvent(TEventRow pRow) : base(pRow, EGroupPermission.EventEdit, EGroupPermission.EventEdit, EGroupPermission.EventEdit) { }

		public override IGGLogicBase GetGroup() { return null; }

		public override void DropCache()
		{
			base.DropCache();
		}

		public override void StartEdit(System.Windows.Forms.Form pParentForm, bool pAllowEditLocation)
		{
		}

		public override void CheckFields(ETableAction pAction)
		{
		}
	}
}
