/*
 * Stores one custom property value for one entity as text in a data row, and reads it back as
 * text, as a flag or as a number. The property's definition is looked up by ID each time it is
 * needed. The static SetValue overloads turn bool and decimal input into text, find any existing
 * value for the entity and property pair by scanning every loaded value, then update or create it
 * and save. CheckFields validates the stored text against the property's type and limits before it
 * is written.
 */
using System;

using GGExplorer.Client.Forms.Object;
using GGExplorer.DataLib;
using gartenix.Core;
using System.Windows.Forms;

namespace GGExplorer.Client.BusinessLogic
{
    class GGTrData : GGLogicBase<TTrDataRow, GGTrData>
    {
        public GGTrProperty Property
        {
            get
            {
                return GGTrProperty.GetByID(mRow.PropertyID);
            }
        }
        public long EntityID
        {
            get
            {
                return mRow.EntityID;
            }
        }
        public string ValueString
        {
            get
            {
                return mRow.Value;
            }            
        }
        /// <summary>
        /// Any non-empty text counts as true. SetValue(bool) writes "1" for true and an empty
        /// string for false, so the pair round-trips.
        /// </summary>
        public bool ValueBool
        {
            get
            {
                return !string.IsNullOrEmpty(mRow.Value);
            }            
        }
        public double ValueNumber
        {
            get
            {
                return CConvert.GetDouble(mRow.Value);
            }            
        }
        public override ETableID TableID
        {
            get
            {
                return ETableID.TTrData;
            }
        }
        public override string DisplayName
        {
            get
            {
                return mRow.Value;
            }
        }
        public override bool CanView
        {
            get
            {
                return base.CanView;
            }
        }

        /// <summary>
        /// Used by SetValue when no value exists yet. The row copies the property's ID rather than
        /// keeping the property object.
        /// </summary>
        private GGTrData(long pEntityID, GGTrProperty pProp, string pValue)
            : base(new TTrDataRow(), EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit)
        {
            mRow.PropertyID = pProp.ID;
            mRow.EntityID = pEntityID;
            mRow.Value = pValue;
        }

        public GGTrData(TTrDataRow pRow)
            : base(pRow, EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit)
        {

        }

        /// <summary>
        /// Limits are inclusive. With Minimum 0 and Maximum 100, a number text of "100" passes and
        /// "150" throws. For multiline text the same bounds apply to the character count. Plain
        /// strings and other types are not checked.
        /// </summary>
        public override void CheckFields(ETableAction pAction)
        {
            switch (Property.PropertyType)
            {
                case ETrPropertyType.String:
                    break;
                case ETrPropertyType.Number:
                    if (ValueNumber < Property.Minimum || ValueNumber > Property.Maximum)
                        throw new Exception(string.Format("Поле '{0}' має бути більше {1} і менше {2}", Property.PropertyName, Property.Minimum, Property.Maximum));
                    break;
                case ETrPropertyType.MultilineString:
                    if (ValueString.Length < Property.Minimum || ValueString.Length > Property.Maximum)
                        throw new Exception(string.Format("Поле '{0}' повинно бути від {1} до {2} знаків", Property.PropertyName, Property.Minimum, Property.Maximum));
                    break;
                default:
                    break;
            }
        }

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        public override void DropCache()
        {
            base.DropCache();
        }


        public static void SetValue(long pEntityID, GGTrProperty pProp, bool pValue)
        {
            SetValue(pEntityID, pProp, pValue ? "1" : "");            
        }

        internal static void SetValue(long pEntityID, GGTrProperty pProp, decimal pNumber)
        {
            SetValue(pEntityID, pProp, pNumber.ToString());
        }

        /// <summary>
        /// Acts as an upsert: an existing value for the pair is overwritten in place, otherwise a
        /// new row is built. Either way Save runs, which is where the field checks apply.
        /// </summary>
        public static void SetValue(long pEntityID, GGTrProperty pProp, string pValue)
        {
            GGTrData pr = GetValue(pEntityID, pProp);
            if (pr == null)
            {
                pr = new GGTrData(pEntityID, pProp, pValue);
            }
            else
            {
                pr.mRow.Value = pValue;
            }
            pr.Save();
        }

        /// <summary>
        /// Does a linear search over all loaded values and returns the first match on both entity
        /// ID and property ID, or null when there is none.
        /// </summary>
        public static GGTrData GetValue(long pEntityID, GGTrProperty pProp)
        {
            foreach (GGTrData item in GGTrData.GetAll())
            {
                if (item.EntityID == pEntityID && item.mRow.PropertyID == pProp.ID)
                    return item;
            }

            return null;
        }
    }
}
