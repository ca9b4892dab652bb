/*
 * Wraps a trailer row: it exposes the trailer's fields, resolves the linked transport lazily and
 * caches it, and checks the state number before saving. Changing the transport clears the cache,
 * so the next read looks up the new ID.
 */
using System.Windows.Forms;
using GGExplorer.DataLib;
using GGExplorer.Client.Forms;

namespace GGExplorer.Client.BusinessLogic
{
    class GGTrailer : GGLogicBase<TTrailerRow, GGTrailer>
    {
        private GGTransport mTransport;

        #region Realisation of GGLogic
        override public ETableID TableID
        {
            get { return ETableID.TTrailer; }
        }

        override public string DisplayName
        {
            // An invalid object shows a fixed placeholder instead of its number.
            get { return mInvalid ? "Невідомо" : this.StateNumber; }
        }
        #endregion
        #region Properties TTrailerRow
        public GGTransport Transport
        {
            get
            {
                // Looked up once and cached; a TransportID of 0 means no transport and always
                // yields null.
                if (mRow.TransportID != 0 && mTransport == null)
                    mTransport = GGLogicBase<TTransportRow, GGTransport>.GetByID(mRow.TransportID);
                return mTransport;
            }
            set
            {
                if (value == null) mRow.TransportID = 0;
                else mRow.TransportID = value.ID;
                // Clears the cached transport so the getter resolves the new ID.
                DropCache();
            }
        }

        public double Tonnage
        {
            get { return mRow.Tonnage; }
            set { mRow.Tonnage = value; }
        }

        public string StateNumber
        {
            get { return mRow.StateNumber; }
            set { mRow.StateNumber = value; }
        }

        public EWheelSchema WheelSchema
        {
            get { return this.mRow.WheelSchema; }
            set { this.mRow.WheelSchema = value; }
        }
        #endregion

        public GGTrailer(TTrailerRow pRow) :
            base(pRow, EGroupPermission.TrailerEdit, EGroupPermission.TrailerEdit, EGroupPermission.TrailerEdit) { }

        public GGTrailer() :
            base(new TTrailerRow(), EGroupPermission.TrailerEdit, EGroupPermission.TrailerEdit, EGroupPermission.TrailerEdit)
        {
            // A new trailer belongs to the currently selected company and gets a fresh ID,
            // revision -1 and a default wheel schema.
            mRow.CompanyID = GGCompany.Selected.ID;
            mRow.ID = IdManager.GetNewID();
            mRow.Revision = -1;
            mRow.WheelSchema = EWheelSchema.D2xExG2;
        }

        public override void CheckFields(ETableAction pAction)
        {
            // Passes the state number through CheckName with its field label, and stores the
            // result.
            mRow.StateNumber = CheckName(mRow.StateNumber, "Держ. номер");
        }

        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
        }

        public override IGGLogicBase GetGroup() { return null; }

        public override void DropCache()
        {
            mTransport = null;
            base.DropCache();
        }
    }
}
