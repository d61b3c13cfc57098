/*
 * Holds the optional filters of a discount. Four filters are keyed by int (categories,
 * sub-categories, brands, manufacturers). Ten are keyed by case-insensitive strings (colors,
 * sizes, gender, age, season, quality, rack and three properties). DiscountEntities maps string
 * keys to VMDiscountEntity. Every collection starts empty, and each setter swaps in the caller's
 * dictionary as is, null included. IsValid reads all fifteen collections to decide whether any
 * filter is actually set.
 */
using System;
using System.Collections.Generic;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class CDiscountAdvancedOptions
    {
        /// <summary>
        /// True as soon as one of the fifteen collections is non-null and holds at least one entry;
        /// false when all are null or empty. For example, a fresh instance gives false, and adding
        /// one ItemColors entry makes it true. The null checks are needed because every setter
        /// accepts null.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // The checks run in declaration order and stop at the first hit; reordering them
                // changes nothing in the result, only in how many checks run.
                if (m_ItemCategories != null && m_ItemCategories.Count > 0) return true;
                if (m_ItemSubCategories != null && m_ItemSubCategories.Count > 0) return true;
                if (m_ItemBrands != null && m_ItemBrands.Count > 0) return true;
                if (m_ItemManufacturers != null && m_ItemManufacturers.Count > 0) return true;
                if (m_ItemColors != null && m_ItemColors.Count > 0) return true;
                if (m_ItemSizes != null && m_ItemSizes.Count > 0) return true;
                if (m_ForGenderGroup != null && m_ForGenderGroup.Count > 0) return true;
                if (m_ForAgeGroup != null && m_ForAgeGroup.Count > 0) return true;
                if (m_ForSeason != null && m_ForSeason.Count > 0) return true;
                if (m_QualityGroup != null && m_QualityGroup.Count > 0) return true;
                if (m_ItemRack != null && m_ItemRack.Count > 0) return true;
                if (m_Property1 != null && m_Property1.Count > 0) return true;
                if (m_Property2 != null && m_Property2.Count > 0) return true;
                if (m_Property3 != null && m_Property3.Count > 0) return true;
                if (m_DiscountEntities != null && m_DiscountEntities.Count > 0) return true;
                return false;
            }
        }

        public Dictionary<int, string> ItemCategories
        {
            get { return m_ItemCategories; }
            set { m_ItemCategories = value; }
        }
        /// <summary>
        /// The int-keyed dictionaries use default integer equality, so no comparer is passed.
        /// </summary>
        private Dictionary<int, string> m_ItemCategories = new Dictionary<int, string>();

        public Dictionary<int, string> ItemSubCategories
        {
            get { return m_ItemSubCategories; }
            set { m_ItemSubCategories = value; }
        }
        private Dictionary<int, string> m_ItemSubCategories = new Dictionary<int, string>();

        public Dictionary<int, string> ItemBrands
        {
            get { return m_ItemBrands; }
            set { m_ItemBrands = value; }
        }
        private Dictionary<int, string> m_ItemBrands = new Dictionary<int, string>();

        public Dictionary<int, string> ItemManufacturers
        {
            get { return m_ItemManufacturers; }
            set { m_ItemManufacturers = value; }
        }
        private Dictionary<int, string> m_ItemManufacturers = new Dictionary<int, string>();

        public Dictionary<string, string> ItemColors
        {
            get { return m_ItemColors; }
            set { m_ItemColors = value; }
        }
        /// <summary>
        /// With OrdinalIgnoreCase, "RED" and "red" are one key, so Add with the second throws
        /// ArgumentException. Case-insensitivity only holds for these defaults; a dictionary
        /// assigned through the setter keeps whatever comparer its creator gave it.
        /// </summary>
        private Dictionary<string, string> m_ItemColors = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, string> ItemSizes
        {
            get { return m_ItemSizes; }
            set { m_ItemSizes = value; }
        }
        private Dictionary<string, string> m_ItemSizes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, string> ForGenderGroup
        {
            get { return m_ForGenderGroup; }
            set { m_ForGenderGroup = value; }
        }
        private Dictionary<string, string> m_ForGenderGroup = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, string> ForAgeGroup
        {
            get { return m_ForAgeGroup; }
            set { m_ForAgeGroup = value; }
        }
        private Dictionary<string, string> m_ForAgeGroup = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, string> ForSeason
        {
            get { return m_ForSeason; }
            set { m_ForSeason = value; }
        }
        private Dictionary<string, string> m_ForSeason = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, string> QualityGroup
        {
            get { return m_QualityGroup; }
            set { m_QualityGroup = value; }
        }
        private Dictionary<string, string> m_QualityGroup = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, string> ItemRack
        {
            get { return m_ItemRack; }
            set { m_ItemRack = value; }
        }
        private Dictionary<string, string> m_ItemRack = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, string> Property1
        {
            get { return m_Property1; }
            set { m_Property1 = value; }
        }
        private Dictionary<string, string> m_Property1 = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, string> Property2
        {
            get { return m_Property2; }
            set { m_Property2 = value; }
        }
        private Dictionary<string, string> m_Property2 = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, string> Property3
        {
            get { return m_Property3; }
            set { m_Property3 = value; }
        }
        private Dictionary<string, string> m_Property3 = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, VMDiscountEntity> DiscountEntities
        {
            get { return m_DiscountEntities; }
            set { m_DiscountEntities = value; }
        }
        /// <summary>
        /// Keys here are also compared ignoring case; the values are full VMDiscountEntity objects
        /// rather than display strings.
        /// </summary>
        private Dictionary<string, VMDiscountEntity> m_DiscountEntities = new Dictionary<string, VMDiscountEntity>(StringComparer.OrdinalIgnoreCase);
    }
}
