/*
 * Exposes a server record from TServerRow as a business object on the shared GGLogicBase plumbing.
 * Its properties pass row fields straight through. Inserts are allowed, while updates and deletes
 * are always refused, and the edit and validation hooks do nothing. The static GetName turns a
 * byte ID into a display name through the base class's GetByID lookup.
 */
using System;
using System.Collections.Generic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;
using System.Windows.Forms;

namespace GGExplorer.Client.BusinessLogic
{
    class GGServer : GGLogicBase<TServerRow, GGServer>
    {
        #region Data
        public string Name
        {
            get
            {
                return mRow.Name;
            }
        }

        public bool LocalEnabled
        {
            get { return mRow.LocalEnabled; }
        }

        public string HostName
        {
            get
            {
                return mRow.HostName;
            }
        }
        public int Port
        {
            get
            {
                return mRow.Port;
            }
        }

        public override bool CanInsert
        {
            get
            {
                return true;
            }
        }

        public readonly List<Type> SupressBackends = new List<Type>();
        #endregion

        #region Base interface
        /// <summary>
        /// Falls back to a fixed placeholder text when the base marks the row invalid, so lists
        /// still show something for a broken record.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                if (mInvalid)
                    return "Невідомо";
                return Name;
            }
        }

        public override bool CanDelete
        {
            get
            {
                return false;
            }
        }

        public override bool CanUpdate
        {
            get
            {
                return false;
            }
        }

        public override ETableID TableID
        {
            get { return ETableID.TServer; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// The same ServerListEdit permission is passed for all three permission slots of the base
        /// constructor.
        /// </summary>
        public GGServer(TServerRow pRow)
            : base(pRow, EGroupPermission.ServerListEdit, EGroupPermission.ServerListEdit, EGroupPermission.ServerListEdit)
        {
        }
        #endregion
        #region IGGLogicBase Members

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        public override void DropCache()
        {
            base.DropCache();
        }

        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
        }

        public override void CheckFields(ETableAction pAction)
        {
        }

        /// <summary>
        /// Resolves the ID through GetByID and returns pUnknown when no server is found, so each
        /// caller chooses its own fallback; for example GetName(5, "?") gives "?" if server 5 is
        /// absent.
        /// </summary>
        public static string GetName(byte pID, string pUnknown)
        {
            GGServer row = GetByID(pID);            
            if (row != null)
                return row.Name;
            return pUnknown;
        }
        #endregion
    }
}
