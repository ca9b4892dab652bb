using GGExplorer.Client.Forms.Object;
using GGExplorer.DataLib;
using gartenix.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using gartenix.Data;

namespace GGExplorer.Client.BusinessLogic
{
    /// <summary>
    /// Модель транспорта.
    /// </summary>
    internal class GGAutoModel : GGLogicBase<TAutoModelRow, GGAutoModel>
    {
        private GGIcon mIcon;
        /// <summary>
        /// Создает объект и обновляет его из расширенных данных строки таблицы.
        /// </summary>
        /// <param name="pRow">Строка таблицы</param>
        public GGAutoModel(TAutoModelRow pRow)
            : base(pRow, EGroupPermission.AutoMarkEdit, EGroupPermission.AutoMarkEdit, EGroupPermission.AutoMarkEdit)
        { }

        /// <summary>
        /// Создает новый объект.
        /// </summary>
        /// <param name="pMark">Марка транспорта, к которой будет привязана эта модель</param>
        public GGAutoModel(GGAutoMark pMark)
            : base(new TAutoModelRow(), EGroupPermission.AutoMarkEdit, EGroupPermission.AutoMarkEdit, EGroupPermission.AutoMarkEdit)
        {
            mRow.AutoMarkID = pMark.ID;
            mMark = pMark;
            mRow.CompanyID = 0;
            mRow.PhotoTxt = mRow.DefaultsXML = "";
        }

        /// <summary>
        /// Наименование модели транспорта
        /// </summary>
        public string Name
        {
            get { return mRow.Name; }
            set { mRow.Name = value; }
        }

        /// <summary>
        /// URL изменяемый
        /// </summary>
        public string URL
        {
            get { return mRow.URL; }
            set { mRow.URL = value; }
        }

        /// <summary>
        /// Показывает, утвержден ли транспорт (и доступен ли он для всех) или нет (и доступен ли он только для своей фирмы).
        /// </summary>
        public bool Approved
        {
            get { return mRow.Approved; }
        }

        /// <summary>
        /// Наименование с маркой: Mark Model
        /// </summary>
        public override string DisplayName
        {
            get
            {
                if (mInvalid) return "Невідомо";
                return this.AutoMark.Name + " " + Name;
            }
        }

        /// <summary>
        /// Иконка подключена от марки автомобиля если нет своей
        /// </summary>
        public GGIcon Icon
        {
            get
            {
                // The icon is built once and cached; the mark's icon is passed to FromBase64,
                // which the summary describes as the fallback when PhotoTxt holds none.
                if (mIcon == null)
                    mIcon = GGIcon.FromBase64(mRow.PhotoTxt, AutoMark.Icon);
                return mIcon;
            }
            set
            {
                mIcon = value;
                // Setting null stores an empty string, so the next read after DropCache falls back
                // to the mark again.
                mRow.PhotoTxt = mIcon == null ? "" : mIcon.ToString();
            }
        }

        /// <summary>
        /// Автомобильная марка
        /// </summary>
        public GGAutoMark AutoMark
        {
            get
            {
                // The lock pairs with the one in DropCache so a concurrent reset cannot interleave
                // with the lazy lookup of the mark.
                lock (this)
                {
                    // A new model gets its mark from the constructor; a model loaded from a row
                    // resolves it by AutoMarkID on first use.
                    if (mMark == null)
                        mMark = GGAutoMark.GetByID(mRow.AutoMarkID);
                    return mMark;
                }
            }
        }

        /// <summary>
        /// Список значений по умолчанию для автомобиля.
        /// </summary>
        public List<GGTransportWear> Wears
        {
            get
            {
                if (mWears == null)
                {
                    // The list is assigned before loading; LoadWears then replaces it with its own
                    // instance.
                    mWears = new List<GGTransportWear>();
                    LoadWears();
                }
                return mWears;
            }
        }

        /// <summary>
        /// Получает идентификатор таблицы, к которой привязан данный объект.
        /// </summary>
        public override ETableID TableID
        {
            get { return ETableID.TAutoModel; }
        }

        /// <summary>
        /// Возможность добавления элемента (разрешенный для текущего обьекта фирмы)
        /// </summary>
        public override bool CanInsert
        {
            get
            {
                return base.CanInsert && AutoMark != null;
            }
        }

        /// <summary>
        /// Если объект можно удалить.
        /// </summary>
        public override bool CanDelete
        {
            // The bitwise | makes both operands evaluate, and & binds tighter than |, so an
            // unapproved model can be deleted even when base.CanDelete is false; approvers pass
            // only when base.CanDelete holds.
            get { return base.CanDelete && GGUser.Current.Can(EGroupPermission.AutoMarkApprove) | !Approved; }
        }

        /// <summary>
        /// Если объект доступен для просмотра.
        /// </summary>
        public override bool CanView
        {
            get
            {
                return base.CanView && (Approved || GGUser.Current.Can(EGroupPermission.AutoMarkApprove));
            }
        }

        /// <summary>
        /// Получает список объектов по марке.
        /// </summary>
        /// <param name="pMark">Марка</param>
        /// <returns>Список</returns>
        public static ReadOnlyCollection<GGAutoModel> GetByMark(GGAutoMark pMark)
        {
            List<GGAutoModel> result = new List<GGAutoModel>();
            foreach (GGAutoModel i in mRowCache.Values)
                if (!i.Deleted)
                    if ((i.AutoMark != null) && (i.AutoMark == pMark))
                        result.Add(i);
            return result.AsReadOnly();
        }

        #region Реализация IGGLogicBase

        /// <summary>
        /// Возвращает объект, владеющий данными объектом.
        /// </summary>
        /// <returns>Изменяемый объект или null</returns>
        public override IGGLogicBase GetGroup()
        {
            return AutoMark;
        }

        /// <summary>
        /// Проверяет поля данных.
        /// </summary>
        /// <param name="pAction">Действие</param>
        public override void CheckFields(ETableAction pAction)
        {
            Name = CheckName(Name, "Назва", true, "Name");
            // Approval is recomputed on every check from the current user's rights, so saving by a
            // user without AutoMarkApprove clears an earlier approval.
            mRow.Approved = GGUser.Current.Can(EGroupPermission.AutoMarkApprove);
            // Wears must be written back into DefaultsXML here, because edits to the list live
            // only in memory until then.
            SaveWears();
        }

        /// <summary>
        /// Сохраняет список Wears в строку DefaultsXML станицы таблицы БД.
        /// </summary>
        private void SaveWears()
        {
            // A null list means Wears was never read, so DefaultsXML keeps its stored value
            // instead of being replaced by an empty Wears element.
            if (mWears == null)
                return;
            StringBuilder str = new StringBuilder();
            XmlWriter xr = XmlWriter.Create(str);
            xr.WriteStartElement("Wears");
            foreach (GGTransportWear i in mWears)
                i.Save(xr);
            xr.WriteEndElement();
            xr.Flush();
            xr.Close();
            mRow.DefaultsXML = str.ToString();
        }

        /// <summary>
        /// Обновляет объекты в списке Wears из таблицы БД автомобильной модели.
        /// </summary>
        private void LoadWears()
        {
            try
            {
                mWears = new List<GGTransportWear>();
                XmlDocument doc = new XmlDocument();
                // With no resolver, external entities and DTDs named in the stored XML are not
                // fetched.
                doc.XmlResolver = null;
                doc.LoadXml(mRow.DefaultsXML);
                // Each child element of the Wears root becomes one GGTransportWear, in document
                // order.
                foreach (XmlElement i in doc["Wears"])
                {
                    GGTransportWear cur = new GGTransportWear(null);
                    cur.Load(i);
                    mWears.Add(cur);
                }
            }
            catch (Exception exception)
            {
                CLog.Instance.AppendError(exception);
            }
        }

        /// <summary>
        /// Сбрасывает закэшированные значения.
        /// </summary>
        public override void DropCache()
        {
            // Icon, mark and wears are cleared together under the same lock so the next access
            // reloads all of them from the row.
            lock (this)
            {
                base.DropCache();
                mIcon = null;
                mMark = null;
                mWears = null;
            }
        }

        /// <summary>
        /// Начинает редактирование объекта.
        /// </summary>
        /// <param name="pParentForm">Родительская форма</param>
        /// <param name="pAllowEditLocation">Разрешить редактировать местоположение</param>
        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            CLog.Instance.AppendDebug("Going edit GGAutoModel ID={0}", ID);
            FAutoModelEdit form = new FAutoModelEdit(this);
            form.Show();
        }
        #endregion
        private List<GGTransportWear> mWears;
        private GGAutoMark mMark;
    }
}
