/*
 * Represents a message sent to users of the selected company, with a topic, text, display period
 * and recipients. Recipients are stored in one row column as user IDs between pipe characters, for
 * example "|3|7|", and ToUsers parses them into users and caches the result until DropCache. Read
 * state is not stored on the message; it is the set of IDs in the current user's GUI settings,
 * which Read adds to. GetMessagesForMe filters every message by whether the current user is a
 * recipient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GGExplorer.DataLib;
using GGExplorer.Client.Forms;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using gartenix.Core;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Forms.Object;

namespace GGExplorer.Client.BusinessLogic
{
    class GGMessage : GGLogicBase<TMessageRow, GGMessage>
    {
        private ReadOnlyCollection<GGUser> mToUsers;

        public bool Unread
        {
            // A message is unread while its ID is missing from the current user's read-message
            // set.
            get { return !GGUser.Current.GuiSettings.ReadMessages.Contains(ID); }
        }

        public bool IsOutOfDate
        {
            // True before DateFrom or after DateTo. The bounds themselves count as in date.
            get { return DateTime.Now < DateFrom || DateTime.Now > DateTo; }
        }

        #region Properties

        public string Topic
        {
            get { return mRow.Topic; }
        }

        public DateTime CreateDate
        {
            get { return mRow.CreateDate; }
        }

        public DateTime DateFrom
        {
            get { return mRow.DateFrom; }
        }

        public DateTime DateTo
        {
            get { return mRow.DateTo; }
        }

        public ReadOnlyCollection<GGUser> ToUsers
        {
            get
            {
                if (mToUsers == null)
                {
                    var tUsers = new List<GGUser>();
                    // "|3|7|" splits into "", "3", "7" and "". Any part that resolves to no user
                    // is dropped, so only existing users remain.
                    foreach (var it in mRow.ToUsers.Split('|'))
                    {
                        var tUser = GGLogicBase<TUserRow, GGUser>.GetByID(CConvert.GetLong(it));
                        if (tUser != null)
                            tUsers.Add(tUser);
                    }
                    mToUsers = tUsers.AsReadOnly();
                }
                return mToUsers;
            }
        }

        public string Text
        {
            get { return mRow.Text; }
        }

        public override ETableID TableID
        {
            get { return ETableID.TMessage; }
        }

        public override string DisplayName
        {
            get
            {
                return mInvalid ? "Невідомо" : Topic;
            }
        }

        #endregion

        #region Constructors

        public GGMessage(TMessageRow pRow)
            : base(pRow, EGroupPermission.SendMessage, EGroupPermission.None, EGroupPermission.SendMessage)
        {
        }

        /// <summary>
        /// The recipient string starts with "|" and every ID is followed by "|". The creation date
        /// is now, and the owner is the selected company.
        /// </summary>
        public GGMessage(string pTopic, string pText, IEnumerable<GGUser> pToUsers, DateTime pFrom, DateTime pTo)
            : base(new TMessageRow(), EGroupPermission.SendMessage, EGroupPermission.None, EGroupPermission.SendMessage)
        {
            mRow.Topic = pTopic;
            mRow.Text = pText;
            mRow.DateFrom = pFrom;
            mRow.DateTo = pTo;
            mRow.CreateDate = DateTime.Now;
            mRow.CompanyID = GGCompany.Selected.ID;
            var tUsers = new StringBuilder();
            tUsers.Append('|');
            foreach (var it in pToUsers)
            {
                tUsers.Append(it.ID);
                tUsers.Append('|');
            }
            mRow.ToUsers = tUsers.ToString();
        }
        #endregion

        #region Methods

        public override void CheckFields(ETableAction pAction)
        {
            if (pAction != ETableAction.Deleted)
            {
                if (ToUsers.Count == 0)
                    throw new Exception("Необхідно вказати хоча б одного адресата");
                if (string.IsNullOrEmpty(Text))
                    throw new Exception("Вкажіть текст повідомлення");
                // DateFrom equal to DateTime.MinValue means no start date, so the order check is
                // skipped. An end date already past is refused either way, and on success
                // CreateDate is reset to now.
                if (DateTo < DateFrom && DateFrom != DateTime.MinValue)
                    throw new Exception("Період показу повідомлення вказано неправильно");
                if (DateTo < DateTime.Now)
                    throw new Exception("Кінцева дата показу повідомлення знаходиться в минулому! Потрібно виправити");
                mRow.CreateDate = DateTime.Now;
            }
        }

        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
        }

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        public override void DropCache()
        {
            base.DropCache();
            mToUsers = null;
        }

        /// <summary>
        /// Marks the message read for the current user only the first time, schedules saving of the
        /// settings, then opens a non-modal view window.
        /// </summary>
        public void Read()
        {
            if (Unread)
            {
                GGUser.Current.GuiSettings.ReadMessages.Add(ID);
                GGUser.Current.ScheduleUpdate();
            }
            var f = new FMessageView(this);
            f.Show();
        }
        #endregion

        #region Static members

        public static ReadOnlyCollection<GGMessage> GetMessagesForMe()
        {
            var tRes = new List<GGMessage>();
            // Recipient lists are compared by GGUser instance, so the current user must be the
            // same object that GetByID returned.
            foreach (var it in GetAll())
                if (it.ToUsers.Contains(GGUser.Current))
                    tRes.Add(it);
            return tRes.AsReadOnly();
        }
        #endregion
    }
}
