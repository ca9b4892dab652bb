using System;

namespace gartenix.Data
{
    /// <summary>
    /// Base for generated rows. The state starts as New, and Modify moves it to Modified only from
    /// Normal.
    /// </summary>
    [Serializable]
    public abstract class CRow
    {
        #region Public methods
        public abstract void Update(IDataConnection pConnection);
        public abstract void Update();
        public abstract void Insert(IDataConnection pConnection);
        public abstract void Replace();
        public abstract void Replace(IDataConnection pConnection);
        public abstract void Insert();
        public abstract void Delete(IDataConnection pConnection);
        public abstract void Delete();
        public abstract void RevertChanges();
        public abstract void MakeNormal();
        public ERowState GetRowState()
        {
            return __mRowState__;
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// New and Modified rows stay as they are; only a row in the Normal state becomes
        /// Modified.
        /// </summary>
        protected void Modify()
        {
            if (__mRowState__ == ERowState.Normal)
                __mRowState__ = ERowState.Modified;
        }
        #endregion

        /// <summary>
        /// Free slot for the caller; the row itself never reads it.
        /// </summary>
        public object RowTag = null;

        #region Protected fields
        protected ERowState __mRowState__ = ERowState.New;

        #endregion


    }
}
