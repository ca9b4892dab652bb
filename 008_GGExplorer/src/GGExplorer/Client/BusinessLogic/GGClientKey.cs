using GGExplorer.DataLib;
using gartenix.Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace GGExplorer.Client.BusinessLogic
{
    /// <summary>
    /// Model-класс для ключа удаленного доступа к жестяловщику.
    /// </summary>
    internal class GGClientKey : GGLogicBase<TClientKeyRow, GGClientKey>
    {
        /// <summary>
        /// Создает объект ключа.
        /// </summary>
        public GGClientKey()
            : base(new TClientKeyRow(), EGroupPermission.ManageClientKey, EGroupPermission.ManageClientKey, EGroupPermission.ManageClientKey)
        {
            mRow.CompanyID = GGCompany.Selected.ID;
            mRow.DateFrom = DateTime.Now.Date;
            // The key is valid from today's midnight through the last millisecond of the third
            // day, e.g. issued on day 1, it runs until day 3 at 23:59:59.999.
            mRow.DateTo = DateTime.Now.Date.AddDays(3).AddMilliseconds(-1);
            mRow.Destination = "";
            mRow.Enabled = true;
            // The key text is a hash of a fresh GUID, so each new key differs from earlier ones.
            mRow.KeyText = CConvert.GetHash(Guid.NewGuid().ToString());
            mRow.Notes = "";
            mRow.TransportList = "";
        }
        /// <summary>
        /// Создает объект с привязкой к DataRow.
        /// </summary>
        /// <param name="pRow">Строка таблицы</param>
        public GGClientKey(TClientKeyRow pRow)
            : base(pRow, EGroupPermission.ManageClientKey, EGroupPermission.ManageClientKey, EGroupPermission.ManageClientKey)
        { }

        /// <summary>
        /// По кому выдан ключ.
        /// </summary>
        public string Destination
        {
            get { return mRow.Destination; }
            set { mRow.Destination = value; }
        }

        /// <summary>
        /// Заметки.
        /// </summary>
        public string Notes
        {
            get { return mRow.Notes; }
            set { mRow.Notes = value; }
        }

        /// <summary>
        /// Открыт с.
        /// </summary>
        public DateTime DateFrom
        {
            get { return mRow.DateFrom; }
            set { mRow.DateFrom = value; }
        }

        /// <summary>
        /// Открыт по.
        /// </summary>
        public DateTime DateTo
        {
            get { return mRow.DateTo; }
            set { mRow.DateTo = value; }
        }

        /// <summary>
        /// Доступен.
        /// </summary>
        public bool Enabled
        {
            get { return mRow.Enabled; }
            set { mRow.Enabled = value; }
        }

        /// <summary>
        /// Ключ.
        /// </summary>
        public string Key
        {
            get { return mRow.KeyText; }
            set { mRow.KeyText = value; }
        }

        /// <summary>
        /// Список транспорта, к которому дается доступ по этому ключу.
        /// </summary>
        public List<GGTransport> TransportList
        {
            get
            {
                if (mList == null)
                {
                    mList = new List<GGTransport>();
                    string[] temp = mRow.TransportList.Split('|');
                    // A leading "0" entry is a marker that fuel data may be returned, not a
                    // vehicle; it is set only when the list is first parsed after a load or
                    // DropCache.
                    if ((temp.Length > 0) && (temp[0] == "0"))
                        EnableFuel = true;
                    foreach (string i in temp)
                    {
                        // Empty segments from the trailing separator and IDs with no matching
                        // vehicle are silently dropped, e.g. "0|12|15|" gives vehicles 12 and 15.
                        GGTransport trans = GGTransport.GetByID(CConvert.GetLong(i));
                        if (trans != null)
                            mList.Add(trans);
                    }
                }
                return mList;
            }
        }

        /// <summary>
        /// Можно вернуть данные о горюче-смазочных материалах.
        /// </summary>
        public bool EnableFuel;

        /// <summary>
        /// Получает идентификатор таблицы, к которой привязан данный объект.
        /// </summary>
        public override ETableID TableID
        {
            get { return ETableID.TClientKey; }
        }

        /// <summary>
        /// Отображаемое имя ключа.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                if (mInvalid) return "Невідомо";
                return mRow.Destination;
            }
        }

        /// <summary>
        /// Формирует URL для доступа услуги.
        /// </summary>
        public string KeyUrl
        {
            get { return "http://client.fleetkeys.example/?" + this.Key; }
        }

        #region Реализация IGGLogicBase

        /// <summary>
        /// Возвращает объект, владеющий данными объектом.
        /// </summary>
        /// <returns>null</returns>
        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        /// <summary>
        /// Проверяет поля данных.
        /// </summary>
        /// <param name="pAction">Действие</param>
        public override void CheckFields(ETableAction pAction)
        {
            // Reading TransportList here also parses the stored string when the list has not yet
            // been loaded.
            if (TransportList.Count <= 0)
                throw new Exception("Принаймні один транспорт має бути обраний");
            CheckName(Destination, "Для кого ключ");
            // Stored form is an optional "0|" fuel marker followed by each vehicle ID ending in
            // "|", e.g. "0|12|15|".
            mRow.TransportList = EnableFuel ? "0|" : "";
            foreach (GGTransport t in TransportList)
                mRow.TransportList += t.ID.ToString() + "|";
        }

        /// <summary>
        /// Начинает редактирование объекта.
        /// </summary>
        /// <param name="pParentForm">Родительская форма</param>
        /// <param name="pAllowEditLocation">Разрешить редактировать местоположение</param>
        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
        }

        /// <summary>
        /// Сбрасывает закэшированные значения.
        /// </summary>
        public override void DropCache()
        {
            // Only the vehicle list is reset; EnableFuel keeps its current value until the list is
            // parsed again.
            mList = null;
            base.DropCache();
        }
        /// <summary>
        /// Сохраняет ключ в файл-ссылку.
        /// </summary>
        /// <param name="pFileName">файл</param>
        public void SaveKeyToFile(string pFileName)
        {
            using (StreamWriter wr = new StreamWriter(pFileName))
            {
                // The lines follow the Windows .url internet-shortcut format so the file opens the
                // key URL in a browser.
                wr.WriteLine("[InternetShortcut]");
                wr.WriteLine("URL=" + this.KeyUrl);
                wr.WriteLine("IDList=");
                wr.WriteLine(@"[{000214A0-0000-0000-C000-000000000046}]");
                wr.WriteLine(@"Prop3=19,2");
            }
        }
        #endregion

        private List<GGTransport> mList;
    }
}
