/*
 * Defines a custom property that company or transport records can carry: its name, display group,
 * value type, numeric or length bounds, sort order and, for choice types, a list of variants kept
 * as newline-separated text. VariantsList splits that text on first use, and DropCache discards
 * the split copy so it is rebuilt from the row. Static helpers group the properties of one entity
 * kind by group name, sorted by Order, and list the distinct group names. CheckFields requires a
 * name, ordered bounds and some variant text for choice types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GGExplorer.DataLib;
using gartenix.Core;

namespace GGExplorer.Client.BusinessLogic
{
    class GGTrProperty : GGLogicBase<TTrPropertyRow, GGTrProperty>
    {
        /// <summary>
        /// Cached result of splitting Variants. Null means it has not been built yet.
        /// </summary>
        List<string> mVariants;

        public string PropertyName
        {
            get
            {
                return mRow.PropertyName;
            }
            set
            {
                mRow.PropertyName = value;
            }
        }
        
        public ETrPropertyType PropertyType
        {
            get
            {
                return mRow.PropertyType;
            }
            set
            {
                mRow.PropertyType = value;
            }
        }

        public string GroupName
        {
            get
            {
                return mRow.GroupName;
            }
            set
            {
                mRow.GroupName = value;
            }
        }

        public ETableID Entity
        {
            get
            {
                return mRow.Entity;
            }
            set
            {
                mRow.Entity = value;
            }
        }

        public string Variants
        {
            get
            {
                return mRow.Variants;
            }
            set
            {
                mRow.Variants = value;
            }
        }


        public double Minimum
        {
            get
            {
                return mRow.Minimum;
            }
            set
            {
                mRow.Minimum = value;
            }
        }

        public double Maximum
        {
            get
            {
                return mRow.Maximum;
            }
            set
            {
                mRow.Maximum = value;
            }
        }

        public int Order
        {
            get
            {
                return mRow.OrderIndex;
            }
            set
            {
                mRow.OrderIndex = value;
            }
        }

        /// <summary>
        /// Carriage returns are stripped before splitting on line feeds, so "A\r\nB" gives ["A",
        /// "B"]. An empty Variants gives a list holding one empty string. The list is cached until
        /// DropCache, so later changes to Variants are not reflected until then.
        /// </summary>
        public List<string> VariantsList
        {
            get
            {
                if (mVariants == null)
                {
                    mVariants = new List<string>();
                    mVariants.AddRange(Variants.Replace("\r", "").Split('\n'));
                }
                return mVariants;
            }
        }

        public override ETableID TableID
        {
            get
            {
                return ETableID.TTrProperty;
            }
        }

        public override string DisplayName
        {
            get
            {
                return mRow.PropertyName;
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
        /// Non-null defaults keep VariantsList and the name check working on a fresh property. New
        /// properties belong to companies unless changed.
        /// </summary>
        public GGTrProperty()
            : base(new TTrPropertyRow(), EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit)
        {
            Entity = ETableID.TCompany;
            Variants = "";
            PropertyName = "";
            GroupName = "";
        }

        public GGTrProperty(TTrPropertyRow pRow)
            : base(pRow, EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit, EGroupPermission.CompanyListEdit)
        {

        }

        /// <summary>
        /// Only company and transport properties pass; any other Entity throws. Minimum equal to
        /// Maximum is allowed. For SingleVariant and MultiVariant only the emptiness of the raw
        /// text is tested, so a single line is enough.
        /// </summary>
        public override void CheckFields(ETableAction pAction)
        {
            CheckName(PropertyName, "Назва властивості");
            switch (Entity)
            {
                case ETableID.TCompany:
                case ETableID.TTransport:
                    if (Minimum > Maximum)
                        throw new Exception("Максимум має бути більше мінімуму");
                    switch (PropertyType)
                    {
                        case ETrPropertyType.SingleVariant:
                        case ETrPropertyType.MultiVariant:
                            if (string.IsNullOrEmpty(Variants))
                                throw new Exception("Необхідно вказати хоча б один варіант");
                            break;
                    }
                    break;
                default:
                    throw new Exception("Невірно вказано сутність, якій належить властивість");
            }
        }

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        /// <summary>
        /// Clearing the split variants makes the next VariantsList read parse the current row
        /// value.
        /// </summary>
        public override void DropCache()
        {
            mVariants = null;
            base.DropCache();
        }

        /// <summary>
        /// Returns a map from group name to the list of properties for one entity kind. A null from
        /// the dictionary indexer is taken to mean the group has no list yet, so one is created and
        /// stored. Example: properties with Order 3 and 1 in group "Body" end up as [Order 1, Order
        /// 3].
        /// </summary>
        internal static CDictionary<string, List<GGTrProperty>> GetByEntity(ETableID pTableID)
        {
            CDictionary<string, List<GGTrProperty>> res = new CDictionary<string,List<GGTrProperty>>();

            foreach (GGTrProperty item in GGTrProperty.GetAll())
            {
                if (item.Entity == pTableID)
                {
                    List<GGTrProperty> l = res[item.GroupName];
                    if (l == null)
                    {
                        l = new List<GGTrProperty>();
                        res[item.GroupName] = l;
                    }
                    l.Add(item);
                }
            }

            foreach (List<GGTrProperty> item in res.Values)
            {
                item.Sort(SortPropsByOrder);
            }

            return res;
        }

        /// <summary>
        /// Sorts ascending by Order. List.Sort is not stable, so properties with equal Order have
        /// no fixed relative order.
        /// </summary>
        static int SortPropsByOrder(GGTrProperty p1, GGTrProperty p2)
        {
            return p1.Order.CompareTo(p2.Order);
        }

        /// <summary>
        /// Group names appear once each, in the order they are first met in GetAll. The Contains
        /// check is a linear scan of the names collected so far.
        /// </summary>
        internal static string[] GetAllGroups(ETableID pTableID)
        {
            List<string> res = new List<string>();
            foreach (GGTrProperty item in GGTrProperty.GetAll())
            {
                if (item.Entity == pTableID && !res.Contains(item.GroupName))
                    res.Add(item.GroupName);
            }
            return res.ToArray();
        }
    }
}
