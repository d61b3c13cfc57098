/*
 * Extends forms, caches, import view models, DataTables, barcode strings and FastReport reports
 * with helpers for a Windows Forms point-of-sale client. Item lookups first read the shared
 * dictionaries under CClientContext.Current.LinkedPOS.Cache. On a miss they query the server
 * through the same context and write hits back, so later calls are served locally. Definition
 * lists and tables become display text, tax rules fill property charges and nightly bills, and
 * settings and window geometry are stored as named settings. Import methods map one delimited row
 * into a view model through a column map, and weighing-scale barcodes are split into their parts.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Windows.Theme;
using FastReport;
using FastReport.Barcode;
using Newtonsoft.Json;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Stateless apart from the lazily filled DefaultCountry and the shared client cache it reads
    /// and writes. Nearly every lookup, setting and tax method reaches
    /// CClientContext.Current.LinkedPOS directly, so these extensions need that context to be set
    /// up before they are called.
    /// </summary>
    public static class CAppExtensionMethods
    {
        /// <summary>
        /// P/Invoke declaration for the Win32 SetForegroundWindow entry point in user32.dll. It
        /// takes a native window handle and returns whether the window was brought to the
        /// foreground.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        #region Stores
        /// <summary>
        /// Full CLR type names such as "System.Int32", computed once from typeof. The lookups below
        /// put them on CDFilter.CLRDataType, and GetFilteredDataTable compares an incoming
        /// CFilter.CLRDataType against them, case-insensitively, to choose numeric, date or text
        /// filtering.
        /// </summary>
        private static readonly string TYPEOF_Byte = typeof(byte).ToString();
        private static readonly string TYPEOF_Int16 = typeof(short).ToString();
        private static readonly string TYPEOF_Int32 = typeof(int).ToString();
        private static readonly string TYPEOF_Int64 = typeof(long).ToString();
        private static readonly string TYPEOF_Decimal = typeof(decimal).ToString();
        private static readonly string TYPEOF_DateTime = typeof(DateTime).ToString();
        private static readonly string TYPEOF_String = typeof(string).ToString();

        /// <summary>
        /// Names of the text columns that the Transform methods add to a bound DataTable. The
        /// shared MaxLimit text column is used by the discount, profit-margin, tax and coupon
        /// variants alike.
        /// </summary>
        private static string colNameMaxLimitText = "MaxLimitText";

        /// <summary>
        /// Discount display columns. Percent and amount each have their own column, and a third
        /// column holds whichever text applies to the row.
        /// </summary>
        private static string colNameDiscAmountText = "DiscAmountText";
        private static string colNameDiscPercenttText = "DiscPercenttText";
        private static string colNameDiscountAmountOrPercentText = "DiscountAmountOrPercentText";

        /// <summary>
        /// Profit-margin display columns, laid out the same way as the discount columns above.
        /// </summary>
        private static string colNameProfitMarginAmountText = "ProfitMarginAmountText";
        private static string colNameProfitMarginPercenttText = "ProfitMarginPercenttText";
        private static string colNameProfitMarginAmountOrPercentText = "ProfitMarginAmountOrPercentText";

        /// <summary>
        /// Tax display columns. The combined column also carries the tax type name in front of the
        /// number.
        /// </summary>
        private static string colNameTaxAmountText = "TaxAmountText";
        private static string colNameTaxPercentText = "TaxPercentText";
        private static string colNameTaxAmountOrPercentText = "TaxAmountOrPercentText";

        /// <summary>
        /// Coupon display columns. Coupons have a percent and an amount column but no combined
        /// column, unlike discounts, margins and taxes.
        /// </summary>
        private static string colNameDiscountCouponAmountText = "DiscountCouponAmountText";
        private static string colNameDiscountCouponPercentText = "DiscountCouponPercentText";
        #endregion

        #region Translations
        /// <summary>
        /// Replaces menu and toolbar text with localized text by passing each item's current Text
        /// to CLocale.GetTextByName as the lookup key. The key is whatever text the item holds at
        /// the moment, so running this twice on one form looks up the already translated text the
        /// second time. The MenuStrip is visited to five levels: top items plus four nested
        /// DropDownItems levels. The toolbar is visited through ToolStripDropDownButton children to
        /// five levels as well. Deeper items keep their designer text.
        /// </summary>
        public static void TranslateControls(this Form theForm)
        {
            // A null form does nothing, and a form with no menu or toolbar skips that part,
            // because FindControlType returns null.
            if (theForm != null)
            {
                // Setup localizations
                MenuStrip theMenuStrip = FindControlType(theForm, "MenuStrip") as MenuStrip;
                if (theMenuStrip != null)
                {
                    // Because the loop variable is typed ToolStripMenuItem, foreach casts each
                    // entry of Items. The menu strip must hold only ToolStripMenuItem entries, or
                    // the cast throws InvalidCastException.
                    foreach (ToolStripMenuItem mnuItem in theMenuStrip.Items)
                    {
                        mnuItem.Text = CLocale.GetTextByName(mnuItem.Text);
                        // DropDownItems is read as ToolStripItem here, so separators and other
                        // item kinds are accepted. They get their Text looked up but are not
                        // descended into.
                        foreach (ToolStripItem mnuChildItem in mnuItem.DropDownItems)
                        {
                            mnuChildItem.Text = CLocale.GetTextByName(mnuChildItem.Text);
                            // Only ToolStripMenuItem exposes DropDownItems among the kinds
                            // checked, so this test is what lets the walk go one level deeper.
                            if (mnuChildItem is ToolStripMenuItem)
                            {
                                foreach (ToolStripItem mnuSubChildItem in (mnuChildItem as ToolStripMenuItem).DropDownItems)
                                {
                                    // Null entries are skipped from this level down. The two
                                    // levels above have no such check.
                                    if (mnuSubChildItem != null)
                                    {
                                        mnuSubChildItem.Text = CLocale.GetTextByName(mnuSubChildItem.Text);
                                        if (mnuSubChildItem is ToolStripMenuItem)
                                        {
                                            foreach (ToolStripItem mnuSubSubChildItem in (mnuSubChildItem as ToolStripMenuItem).DropDownItems)
                                            {
                                                if (mnuSubSubChildItem != null)
                                                {
                                                    mnuSubSubChildItem.Text = CLocale.GetTextByName(mnuSubSubChildItem.Text);
                                                    // The fifth level is the deepest one translated. Its
                                                    // own children, if any, keep their text.
                                                    if (mnuSubSubChildItem is ToolStripMenuItem)
                                                    {
                                                        foreach (ToolStripItem mnuSubSubSubChildItem in (mnuSubSubChildItem as ToolStripMenuItem).DropDownItems)
                                                        {
                                                            if (mnuSubSubSubChildItem != null)
                                                            {
                                                                mnuSubSubSubChildItem.Text = CLocale.GetTextByName(mnuSubSubSubChildItem.Text);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // StatusStrip also derives from ToolStrip. FindControlType excludes it when asked
                // for "ToolStrip", so status bar text is not translated here.
                ToolStrip theToolStrip = FindControlType(theForm, "ToolStrip") as ToolStrip;
                if (theToolStrip != null)
                {
                    // Each toolbar item gets its text translated, whatever its kind, before the
                    // drop-down check below.
                    foreach (ToolStripItem tsBtn in theToolStrip.Items)
                    {
                        tsBtn.Text = CLocale.GetTextByName(tsBtn.Text);
                        // Only ToolStripDropDownButton children are visited. Items of other kinds
                        // that carry drop-downs keep their child text untranslated.
                        if (tsBtn is ToolStripDropDownButton)
                        {
                            foreach (ToolStripItem tsChildBtn in (tsBtn as ToolStripDropDownButton).DropDownItems)
                            {
                                tsChildBtn.Text = CLocale.GetTextByName(tsChildBtn.Text);
                                // From here the nesting mirrors the menu walk above, descending
                                // through ToolStripMenuItem children with null checks.
                                if (tsChildBtn is ToolStripMenuItem)
                                {
                                    foreach (ToolStripItem changeMenuChild in (tsChildBtn as ToolStripMenuItem).DropDownItems)
                                    {
                                        if (changeMenuChild != null)
                                        {
                                            changeMenuChild.Text = CLocale.GetTextByName(changeMenuChild.Text);
                                            if (changeMenuChild is ToolStripMenuItem)
                                            {
                                                foreach (ToolStripItem changeMenuGrandChild in (changeMenuChild as ToolStripMenuItem).DropDownItems)
                                                {
                                                    if (changeMenuGrandChild != null)
                                                    {
                                                        changeMenuGrandChild.Text = CLocale.GetTextByName(changeMenuGrandChild.Text);
                                                        if (changeMenuGrandChild is ToolStripMenuItem)
                                                        {
                                                            foreach (ToolStripItem changeMenuGrandGrandChild in (changeMenuGrandChild as ToolStripMenuItem).DropDownItems)
                                                            {
                                                                if (changeMenuGrandGrandChild != null)
                                                                {
                                                                    changeMenuGrandGrandChild.Text = CLocale.GetTextByName(changeMenuGrandGrandChild.Text);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same translation as the Form overload, but for a UserControl and with shallower walks.
        /// Menus are visited to four levels and toolbar drop-downs to three. There are no null
        /// checks on child items, so a null entry in a DropDownItems collection would throw.
        /// </summary>
        public static void TranslateControls(this UserControl theUserControl)
        {
            if (theUserControl != null)
            {
                // The UserControl is passed as a Control, so this call resolves to the Control
                // overload of FindControlType, which searches in the same order as the Form
                // overload.
                MenuStrip theMenuStrip = FindControlType(theUserControl, "MenuStrip") as MenuStrip;
                if (theMenuStrip != null)
                {
                    // As in the Form overload, every MenuStrip entry must be a ToolStripMenuItem,
                    // or the implicit cast in foreach throws.
                    foreach (ToolStripMenuItem mnuItem in theMenuStrip.Items)
                    {
                        mnuItem.Text = CLocale.GetTextByName(mnuItem.Text);
                        foreach (ToolStripItem mnuChildItem in mnuItem.DropDownItems)
                        {
                            mnuChildItem.Text = CLocale.GetTextByName(mnuChildItem.Text);
                            if (mnuChildItem is ToolStripMenuItem)
                            {
                                foreach (ToolStripItem mnuSubChildItem in (mnuChildItem as ToolStripMenuItem).DropDownItems)
                                {
                                    mnuSubChildItem.Text = CLocale.GetTextByName(mnuSubChildItem.Text);
                                    if (mnuSubChildItem is ToolStripMenuItem)
                                    {
                                        foreach (ToolStripItem mnuSubSubChildItem in (mnuSubChildItem as ToolStripMenuItem).DropDownItems)
                                        {
                                            mnuSubSubChildItem.Text = CLocale.GetTextByName(mnuSubSubChildItem.Text);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Looks up the first non-status toolbar inside the user control. StatusStrip is
                // excluded by FindControlType.
                ToolStrip theToolstrip = FindControlType(theUserControl, "ToolStrip") as ToolStrip;
                if (theToolstrip != null)
                {
                    foreach (ToolStripItem tsBtn in theToolstrip.Items)
                    {
                        tsBtn.Text = CLocale.GetTextByName(tsBtn.Text);
                        if (tsBtn is ToolStripDropDownButton)
                        {
                            foreach (ToolStripItem tsChildBtn in (tsBtn as ToolStripDropDownButton).DropDownItems)
                            {
                                tsChildBtn.Text = CLocale.GetTextByName(tsChildBtn.Text);
                                if (tsChildBtn is ToolStripMenuItem)
                                {
                                    // This is the deepest toolbar level visited for a user
                                    // control. Grandchildren of these menu items are not
                                    // translated.
                                    foreach (ToolStripItem changeMenuChild in (tsChildBtn as ToolStripMenuItem).DropDownItems)
                                    {
                                        changeMenuChild.Text = CLocale.GetTextByName(changeMenuChild.Text);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Datagrid
        /// <summary>
        /// Converts UI filters into the CDFilter shape sent with server queries. ColumnName becomes
        /// FieldName, and ContentType is cast straight to enContentType, so the two enums must
        /// share numeric values. At most the first two values are copied, as a from/to pair: a
        /// filter with three values keeps the first two, and one with none keeps an empty Values
        /// list. A null or empty input returns an empty list, not null.
        /// </summary>
        public static List<CDFilter> Transform(this List<CFilter> _Filters)
        {
            List<CDFilter> _ListFilters = new List<CDFilter>();
            if (_Filters != null && _Filters.Count > 0)
            {
                CDFilter fltr = null;
                for (int i = 0; i < _Filters.Count; i++)
                {
                    // The target object is new for each source filter, so editing the returned
                    // filters leaves the input list untouched, apart from the value objects that
                    // are shared between them.
                    fltr = new CDFilter() { ObjectName = _Filters[i].ObjectName, FieldName = _Filters[i].ColumnName, CLRDataType = _Filters[i].CLRDataType, ContentType = (enContentType)_Filters[i].ContentType, Operator = _Filters[i].Operator };
                    // A null Values list is tolerated, and the converted filter simply carries no
                    // values.
                    if (_Filters[i].Values != null)
                    {
                        if (_Filters[i].Values.Count > 0)
                        {
                            fltr.Values.Add(_Filters[i].Values[0]);
                        }
                        if (_Filters[i].Values.Count > 1)
                        {
                            fltr.Values.Add(_Filters[i].Values[1]);
                        }
                    }
                    _ListFilters.Add(fltr);
                }
            }
            return _ListFilters;
        }
        #endregion

        #region Stores
        /// <summary>
        /// Resolves a buyable item by code, trying the cache and then four server lookups in a
        /// fixed order: ItemCode, InternalItemCode, InternationalItemCode and finally the
        /// additional item code. Each server query restricts ItemType to 0. A hit is cached in
        /// BuyableItemsByCode under the code asked for and also under the item's name. Misses are
        /// not cached, so an unknown code repeats all four queries on each call. The _Cache
        /// argument is not read; the shared client cache is used instead.
        /// </summary>
        public static VMItem GetBuyableItemByCode(this IAppCache _Cache, string _ItemCode)
        {
            VMItem itm = null;

            // A blank code returns null before touching the cache or the server.
            if (string.IsNullOrWhiteSpace(_ItemCode))
            {
                return itm;
            }

            // A cached entry is returned as is, with no server check. A stale item therefore stays
            // in use until the dictionary is changed elsewhere.
            if (CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode.ContainsKey(_ItemCode))
            {
                itm = CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[_ItemCode];
            }
            else
            {
                // vmItem is passed by ref to each lookup and tested for null between tiers. A tier
                // that fills it stops the later tiers from running.
                VMItem vmItem = null;
                CDFilter fltr = null;
                List<CDFilter> filters = new List<CDFilter>();
                filters = new List<CDFilter>();
                // Each filter carries the same value twice, as a from/to pair, matching the
                // two-value shape that Transform produces. The first filter restricts results to
                // ItemType 0.
                fltr = new CDFilter() { FieldName = "ItemType", ContentType = enContentType.Int, CLRDataType = TYPEOF_Int32, Operator = "EqualTo" };
                fltr.Values.Add((0).ToString());
                fltr.Values.Add((0).ToString());
                filters.Add(fltr);
                fltr = new CDFilter() { FieldName = "ItemCode", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                fltr.Values.Add(_ItemCode);
                fltr.Values.Add(_ItemCode);
                filters.Add(fltr);
                // Success alone is not enough: the item must also be non-null before it is cached
                // and returned.
                if (CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false) == enReturnCode.Success)
                {
                    if (vmItem != null)
                    {
                        // The chained assignment stores the item and sets the return value at
                        // once. The extra key is the item name, so a later code lookup that passes
                        // the name text is served from the cache.
                        itm = CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[_ItemCode] = vmItem;
                        CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[vmItem.ItemName] = vmItem;
                    }
                }

                //Try with Internal Item Code
                if (vmItem == null)
                {
                    // The second tier repeats the query with InternalItemCode in place of
                    // ItemCode. The filter list is rebuilt so the earlier ItemCode filter does not
                    // narrow this query.
                    filters = new List<CDFilter>();
                    fltr = new CDFilter() { FieldName = "ItemType", ContentType = enContentType.Int, CLRDataType = TYPEOF_Int32, Operator = "EqualTo" };
                    fltr.Values.Add((0).ToString());
                    fltr.Values.Add((0).ToString());
                    filters.Add(fltr);
                    fltr = new CDFilter() { FieldName = "InternalItemCode", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                    fltr.Values.Add(_ItemCode);
                    fltr.Values.Add(_ItemCode);
                    filters.Add(fltr);
                    if (CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false) == enReturnCode.Success)
                    {
                        if (vmItem != null)
                        {
                            itm = CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[_ItemCode] = vmItem;
                            CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[vmItem.ItemName] = vmItem;
                        }
                    }
                }

                //Try with International Item Code
                if (vmItem == null)
                {
                    // The third tier matches the InternationalItemCode field with the same
                    // ItemType restriction.
                    filters = new List<CDFilter>();
                    fltr = new CDFilter() { FieldName = "ItemType", ContentType = enContentType.Int, CLRDataType = TYPEOF_Int32, Operator = "EqualTo" };
                    fltr.Values.Add((0).ToString());
                    fltr.Values.Add((0).ToString());
                    filters.Add(fltr);
                    fltr = new CDFilter() { FieldName = "InternationalItemCode", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                    fltr.Values.Add(_ItemCode);
                    fltr.Values.Add(_ItemCode);
                    filters.Add(fltr);
                    if (CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false) == enReturnCode.Success)
                    {
                        if (vmItem != null)
                        {
                            itm = CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[_ItemCode] = vmItem;
                            CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[vmItem.ItemName] = vmItem;
                        }
                    }
                }

                //Try with Additional Item Code
                if (vmItem == null)
                {
                    // The last tier uses a dedicated server call for additional codes, which takes
                    // the raw code with no ItemType filter.
                    if (CClientContext.Current.LinkedPOS.GetItemByAdditionalItemCode(ref vmItem, _ItemCode, false) == enReturnCode.Success)
                    {
                        if (vmItem != null)
                        {
                            itm = CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[_ItemCode] = vmItem;
                            CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[vmItem.ItemName] = vmItem;
                        }
                    }
                }
            }
            // The result is null when the code is blank or when every tier misses.
            return itm;
        }

        /// <summary>
        /// Resolves a buyable item by exact name through the BuyableItemsByName cache and then a
        /// single server query limited to ItemType 0. A hit is stored under the name, and also
        /// under each non-blank code it carries in BuyableItemsByCode. That lets
        /// GetBuyableItemByCode later find the item by ItemCode, InternalItemCode or
        /// InternationalItemCode without a query. A miss returns null and is not cached.
        /// </summary>
        public static VMItem GetBuyableItemByName(this IAppCache _Cache, string _ItemName)
        {
            VMItem itm = null;

            if (string.IsNullOrWhiteSpace(_ItemName))
            {
                return itm;
            }

            if (CClientContext.Current.LinkedPOS.Cache.BuyableItemsByName.ContainsKey(_ItemName))
            {
                itm = CClientContext.Current.LinkedPOS.Cache.BuyableItemsByName[_ItemName];
            }
            else
            {
                VMItem vmItem = null;
                CDFilter fltr = null;
                List<CDFilter> filters;
                // The list is built once here because this method has a single query tier.
                filters = new List<CDFilter>();
                fltr = new CDFilter() { FieldName = "ItemType", ContentType = enContentType.Int, CLRDataType = TYPEOF_Int32, Operator = "EqualTo" };
                fltr.Values.Add((0).ToString());
                fltr.Values.Add((0).ToString());
                filters.Add(fltr);
                fltr = new CDFilter() { FieldName = "ItemName", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                fltr.Values.Add(_ItemName);
                fltr.Values.Add(_ItemName);
                filters.Add(fltr);
                if (CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false) == enReturnCode.Success)
                {
                    if (vmItem != null)
                    {
                        // The name-keyed entry is written first. The code-keyed entries below are
                        // skipped for blank codes so an empty-string key is not added.
                        itm = CClientContext.Current.LinkedPOS.Cache.BuyableItemsByName[_ItemName] = vmItem;
                        if (!string.IsNullOrWhiteSpace(vmItem.ItemCode))
                        {
                            CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[vmItem.ItemCode] = vmItem;
                        }
                        if (!string.IsNullOrWhiteSpace(vmItem.InternalItemCode))
                        {
                            CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[vmItem.InternalItemCode] = vmItem;
                        }
                        if (!string.IsNullOrWhiteSpace(vmItem.InternationalItemCode))
                        {
                            CClientContext.Current.LinkedPOS.Cache.BuyableItemsByCode[vmItem.InternationalItemCode] = vmItem;
                        }
                    }
                }
            }

            return itm;
        }

        /// <summary>
        /// Resolves a sellable item by id through SellableItemsById, then by a server GetItem call
        /// on a miss. A blank id returns null without any lookup. A found item is stored under its
        /// own ItemIdPK, not under the id text passed in, so a later call hits the cache only when
        /// those two strings are equal.
        /// </summary>
        public static VMItem GetSellableItemsById(this IAppCache _Cache, string _ItemId)
        {
            VMItem itm = null;

            if (!string.IsNullOrWhiteSpace(_ItemId))
            {
                if (CClientContext.Current.LinkedPOS.Cache.SellableItemsById.ContainsKey(_ItemId))
                {
                    itm = CClientContext.Current.LinkedPOS.Cache.SellableItemsById[_ItemId];
                }
                else
                {
                    VMItem vmItem = null;
                    if (CClientContext.Current.LinkedPOS.GetItem(_ItemId, ref vmItem, false) == enReturnCode.Success)
                    {
                        // The server result is accepted only when ItemIdFK is non-blank. An item
                        // returned with a blank ItemIdFK is neither cached nor returned, and the
                        // method gives null.
                        if (vmItem != null && !string.IsNullOrWhiteSpace(vmItem.ItemIdFK))
                        {
                            itm = CClientContext.Current.LinkedPOS.Cache.SellableItemsById[vmItem.ItemIdPK] = vmItem;
                        }
                    }
                }
            }

            return itm;
        }

        /// <summary>
        /// Sellable-item lookup by code with the same tiers as the buyable one (ItemCode,
        /// InternalItemCode, InternationalItemCode, additional code) but with no ItemType
        /// restriction. A hit is written to two dictionaries: SellableItemsById under its ItemIdPK
        /// and SellableItemsByCode under the code asked for. A miss returns null and is not cached.
        /// </summary>
        public static VMItem GetSellableItemsByCode(this IAppCache _Cache, string _ItemCode)
        {
            VMItem itm = null;

            if (!string.IsNullOrWhiteSpace(_ItemCode))
            {
                if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode.ContainsKey(_ItemCode))
                {
                    itm = CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[_ItemCode];
                }
                else
                {
                    VMItem vmItem = null;
                    List<CDFilter> filters = new List<CDFilter>();
                    // No ItemType filter is added here, unlike the buyable lookups, so any item
                    // type that matches the code qualifies.
                    CDFilter fltr = new CDFilter() { FieldName = "ItemCode", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                    fltr.Values.Add(_ItemCode);
                    fltr.Values.Add(_ItemCode);
                    filters.Add(fltr);
                    if (CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false) == enReturnCode.Success)
                    {
                        if (vmItem != null)
                        {
                            itm = CClientContext.Current.LinkedPOS.Cache.SellableItemsById[vmItem.ItemIdPK] = vmItem;
                            CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[_ItemCode] = vmItem;
                        }
                    }

                    // The tiers below run only while vmItem is still null, so the first field that
                    // matches decides which item is returned.
                    if (vmItem == null)
                    {
                        filters = new List<CDFilter>();
                        fltr = new CDFilter() { FieldName = "InternalItemCode", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                        fltr.Values.Add(_ItemCode);
                        fltr.Values.Add(_ItemCode);
                        filters.Add(fltr);
                        if (CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false) == enReturnCode.Success)
                        {
                            if (vmItem != null)
                            {
                                itm = CClientContext.Current.LinkedPOS.Cache.SellableItemsById[vmItem.ItemIdPK] = vmItem;
                                CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[_ItemCode] = vmItem;
                            }
                        }
                    }

                    if (vmItem == null)
                    {
                        filters = new List<CDFilter>();
                        fltr = new CDFilter() { FieldName = "InternationalItemCode", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                        fltr.Values.Add(_ItemCode);
                        fltr.Values.Add(_ItemCode);
                        filters.Add(fltr);
                        if (CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false) == enReturnCode.Success)
                        {
                            if (vmItem != null)
                            {
                                itm = CClientContext.Current.LinkedPOS.Cache.SellableItemsById[vmItem.ItemIdPK] = vmItem;
                                CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[_ItemCode] = vmItem;
                            }
                        }
                    }

                    // The last fallback queries additional codes through the dedicated server
                    // call.
                    if (vmItem == null)
                    {
                        if (CClientContext.Current.LinkedPOS.GetItemByAdditionalItemCode(ref vmItem, _ItemCode, false) == enReturnCode.Success)
                        {
                            if (vmItem != null)
                            {
                                itm = CClientContext.Current.LinkedPOS.Cache.SellableItemsById[vmItem.ItemIdPK] = vmItem;
                                CClientContext.Current.LinkedPOS.Cache.SellableItemsByCode[_ItemCode] = vmItem;
                            }
                        }
                    }
                }
            }
            return itm;
        }

        /// <summary>
        /// Sellable-item lookup by exact name. It checks SellableItemsByName first, then issues one
        /// server query on the ItemName field with no ItemType restriction. A hit from the server
        /// is stored by its ItemIdPK in SellableItemsById.
        /// </summary>
        public static VMItem GetSellableItemsByName(this IAppCache _Cache, string _ItemName)
        {
            VMItem itm = null;

            if (!string.IsNullOrWhiteSpace(_ItemName))
            {
                if (CClientContext.Current.LinkedPOS.Cache.SellableItemsByName.ContainsKey(_ItemName))
                {
                    itm = CClientContext.Current.LinkedPOS.Cache.SellableItemsByName[_ItemName];
                }
                else
                {
                    VMItem vmItem = null;
                    List<CDFilter> filters = new List<CDFilter>();
                    CDFilter fltr = new CDFilter() { FieldName = "ItemName", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                    fltr.Values.Add(_ItemName);
                    fltr.Values.Add(_ItemName);
                    filters.Add(fltr);
                    if (CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false) == enReturnCode.Success)
                    {
                        if (vmItem != null)
                        {
                            itm = CClientContext.Current.LinkedPOS.Cache.SellableItemsById[vmItem.ItemIdPK] = vmItem;
                        }
                    }
                }
            }

            return itm;
        }

        /// <summary>
        /// Resolves a sellable product by id through SellableProductsById, then GetProduct on a
        /// miss. A found product is cached under its ItemIdPK. A blank id or a miss returns null.
        /// </summary>
        public static VMItem GetSellableProductsById(this IAppCache _Cache, string _ItemId)
        {
            VMItem product = null;
            if (!string.IsNullOrWhiteSpace(_ItemId))
            {
                if (CClientContext.Current.LinkedPOS.Cache.SellableProductsById.ContainsKey(_ItemId))
                {
                    product = CClientContext.Current.LinkedPOS.Cache.SellableProductsById[_ItemId];
                }
                else
                {
                    VMItem vmItem = null;
                    if (CClientContext.Current.LinkedPOS.GetProduct(_ItemId, ref vmItem, false) == enReturnCode.Success)
                    {
                        if (vmItem != null)
                        {
                            product = CClientContext.Current.LinkedPOS.Cache.SellableProductsById[vmItem.ItemIdPK] = vmItem;
                        }
                    }
                }
            }
            return product;
        }

        /// <summary>
        /// Id lookup against the combined items-and-products cache, falling back to the same
        /// GetItem-by-id call used for sellable items. Unlike GetSellableItemsById, any non-null
        /// result is accepted. It is cached under its ItemIdPK.
        /// </summary>
        public static VMItem GetAllSellableItemsAndProductsById(this IAppCache _Cache, string _ItemId)
        {
            VMItem itm = null;
            if (!string.IsNullOrWhiteSpace(_ItemId))
            {
                if (CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById.ContainsKey(_ItemId))
                {
                    itm = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById[_ItemId];
                }
                else
                {
                    VMItem vmItem = null;
                    if (CClientContext.Current.LinkedPOS.GetItem(_ItemId, ref vmItem, false) == enReturnCode.Success)
                    {
                        if (vmItem != null)
                        {
                            itm = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById[vmItem.ItemIdPK] = vmItem;
                        }
                    }
                }
            }
            return itm;
        }

        /// <summary>
        /// Resolves an item or product from text that may be a code or a name. After the cache it
        /// tries ItemCode, InternalItemCode, InternationalItemCode and then ItemName, stopping at
        /// the first non-null result. Code matches are cached both by id and under the text given.
        /// A name match is cached by id alone.
        /// </summary>
        public static VMItem GetAllSellableItemsAndProductsByCodeAndName(this IAppCache _Cache, string _ItemCodeOrName)
        {
            VMItem itm = null;
            if (!string.IsNullOrWhiteSpace(_ItemCodeOrName))
            {
                if (CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCodeAndName.ContainsKey(_ItemCodeOrName))
                {
                    itm = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCodeAndName[_ItemCodeOrName];
                }
                else
                {
                    VMItem vmItem = null;
                    List<CDFilter> filters = new List<CDFilter>();
                    CDFilter fltr = new CDFilter() { FieldName = "ItemCode", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                    fltr.Values.Add(_ItemCodeOrName);
                    fltr.Values.Add(_ItemCodeOrName);
                    filters.Add(fltr);
                    // The return code of GetItem is not inspected here or in the tiers below. A
                    // non-null vmItem alone decides whether a tier matched.
                    CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false);
                    if (vmItem != null)
                    {
                        if (vmItem != null)
                        {
                            itm = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById[vmItem.ItemIdPK] = vmItem;
                            // Caching under the text passed in lets a repeat call with the same
                            // code skip the server.
                            CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCodeAndName[_ItemCodeOrName] = vmItem;
                        }
                    }

                    // Try with Internal Item Code
                    if (vmItem == null)
                    {
                        filters = new List<CDFilter>();
                        fltr = new CDFilter() { FieldName = "InternalItemCode", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                        fltr.Values.Add(_ItemCodeOrName);
                        fltr.Values.Add(_ItemCodeOrName);
                        filters.Add(fltr);
                        CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false);
                        if (vmItem != null)
                        {
                            itm = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById[vmItem.ItemIdPK] = vmItem;
                            CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCodeAndName[_ItemCodeOrName] = vmItem;
                        }
                    }

                    // Try with International Item Code
                    if (vmItem == null)
                    {
                        filters = new List<CDFilter>();
                        fltr = new CDFilter() { FieldName = "InternationalItemCode", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                        fltr.Values.Add(_ItemCodeOrName);
                        fltr.Values.Add(_ItemCodeOrName);
                        filters.Add(fltr);
                        CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false);
                        if (vmItem != null)
                        {
                            itm = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById[vmItem.ItemIdPK] = vmItem;
                            CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCodeAndName[_ItemCodeOrName] = vmItem;
                        }
                    }

                    // Try with Item Name
                    if (vmItem == null)
                    {
                        // The name is the last thing tried, so text that is a valid code for one
                        // item and the name of another resolves to the code match.
                        filters = new List<CDFilter>();
                        fltr = new CDFilter() { FieldName = "ItemName", ContentType = enContentType.String, CLRDataType = TYPEOF_String, Operator = "EqualTo" };
                        fltr.Values.Add(_ItemCodeOrName);
                        fltr.Values.Add(_ItemCodeOrName);
                        filters.Add(fltr);
                        CClientContext.Current.LinkedPOS.GetItem(ref vmItem, filters, false);
                        if (vmItem != null)
                        {
                            if (vmItem != null)
                            {
                                itm = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsById[vmItem.ItemIdPK] = vmItem;
                            }
                        }
                    }
                }
            }
            return itm;
        }

        #endregion

        #region DefnGrid
        /// <summary>
        /// Fills the display-text properties of discount definitions, and the matching text columns
        /// of an optional bound DataTable. Both are changed in place, and the same list instance is
        /// returned so the call can be chained. DiscountTypeIdFK 0 is formatted with a percent
        /// suffix and other values as a plain amount. MaxLimit is formatted the same way in both
        /// cases. A null list skips the first part, and a null or row-less table skips the second.
        /// </summary>
        public static List<VMDiscountDefinitions> TransformDiscountDefinitions(this List<VMDiscountDefinitions> _VMDiscDefnsList, DataTable _DataTable)
        {
            if (_VMDiscDefnsList != null)
            {
                foreach (VMDiscountDefinitions VMDiscDefn in _VMDiscDefnsList)
                {
                    // Only the text matching the type is filled; the other text property is set to
                    // empty so a reused object shows no stale value.
                    if (VMDiscDefn.DiscountTypeIdFK == 0) // Percent
                    {
                        VMDiscDefn.DiscAmountText = "";
                        // The number is formatted with the amount precision,
                        // CLocale.DigitsAfterDecimalInAmount, even for percentages. List text ends
                        // in " %", while the table rows below get " % " with a trailing space.
                        VMDiscDefn.DiscPercenttText = CFormatHelper.FormatNumber(VMDiscDefn.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount) + " %";
                        VMDiscDefn.DiscountAmountOrPercentText = CFormatHelper.FormatNumber(VMDiscDefn.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount) + " %";
                    }
                    else
                    {
                        VMDiscDefn.DiscPercenttText = "";
                        VMDiscDefn.DiscAmountText = CFormatHelper.FormatNumber(VMDiscDefn.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        VMDiscDefn.DiscountAmountOrPercentText = CFormatHelper.FormatNumber(VMDiscDefn.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    VMDiscDefn.MaxLimitText = CFormatHelper.FormatNumber(VMDiscDefn.MaxLimit, CLocale.DigitsAfterDecimalInAmount);
                }
            }
            // An empty table gets no new columns, so binding code must not expect the text columns
            // on a table that had no rows.
            if (_DataTable != null && _DataTable.Rows.Count > 0)
            {
                // Columns are added only when missing, so calling this again on the same table
                // reuses them rather than throwing for a duplicate name.
                if (!_DataTable.Columns.Contains(colNameMaxLimitText))
                {
                    _DataTable.Columns.Add(colNameMaxLimitText);
                }
                if (!_DataTable.Columns.Contains(colNameDiscAmountText))
                {
                    _DataTable.Columns.Add(colNameDiscAmountText);
                }
                if (!_DataTable.Columns.Contains(colNameDiscPercenttText))
                {
                    _DataTable.Columns.Add(colNameDiscPercenttText);
                }
                if (!_DataTable.Columns.Contains(colNameDiscountAmountOrPercentText))
                {
                    _DataTable.Columns.Add(colNameDiscountAmountOrPercentText);
                }
                // Despite its name, minLimit holds the row's MaxLimit value.
                decimal minLimit = 0.0M;
                int? dscType = null;
                decimal? dscOrPercent = null;
                foreach (DataRow dr in _DataTable.Rows)
                {
                    // Each row value is read with a fallback of zero. Because dscType is assigned
                    // from the non-nullable .Value, HasValue below holds for every row that
                    // reaches it.
                    minLimit = CTypeHelper.ToDecimal(dr["MaxLimit"], 0.0M).Value;
                    dscType = CTypeHelper.ToInt32(dr["DiscountTypeIdFK"], 0).Value;
                    dscOrPercent = CTypeHelper.ToDecimal(dr["DiscountAmountOrPercent"], 0.0M).Value;

                    if (dscType.HasValue)
                    {
                        if (dscType.Value == 0) // Percent
                        {
                            // Clearing the opposite column keeps a row from showing both texts
                            // when its type changes between calls.
                            dr[colNameDiscAmountText] = "";
                            dr[colNameDiscPercenttText] = CFormatHelper.FormatNumber(dscOrPercent.Value, CLocale.DigitsAfterDecimalInAmount) + " % ";
                            dr[colNameDiscountAmountOrPercentText] = CFormatHelper.FormatNumber(dscOrPercent.Value, CLocale.DigitsAfterDecimalInAmount) + " % ";
                        }
                        else
                        {
                            dr[colNameDiscPercenttText] = "";
                            dr[colNameDiscAmountText] = CFormatHelper.FormatNumber(dscOrPercent.Value, CLocale.DigitsAfterDecimalInAmount);
                            dr[colNameDiscountAmountOrPercentText] = CFormatHelper.FormatNumber(dscOrPercent.Value, CLocale.DigitsAfterDecimalInAmount);
                        }
                        dr[colNameMaxLimitText] = CFormatHelper.FormatNumber(minLimit, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
                // AcceptChanges resets the row states to Unchanged, so the added display text is
                // not seen as a user edit by code that inspects row states.
                _DataTable.AcceptChanges();
            }
            return _VMDiscDefnsList;
        }

        /// <summary>
        /// The profit-margin counterpart of TransformDiscountDefinitions: the same layout with
        /// ProfitMargin fields. Type 0 is shown as a percent and others as an amount. The list and
        /// the table are filled in place, and AcceptChanges runs on a non-empty table.
        /// </summary>
        public static List<VMProfitMarginDefinition> TransformProfitMarginDefinitions(this List<VMProfitMarginDefinition> _VMDiscDefnsList, DataTable _DataTable)
        {
            if (_VMDiscDefnsList != null)
            {
                foreach (VMProfitMarginDefinition VMDiscDefn in _VMDiscDefnsList)
                {
                    // Type 0 is the percent case, as in the discount definitions.
                    if (VMDiscDefn.ProfitMarginTypeIdFK == 0) // Percent
                    {
                        VMDiscDefn.ProfitMarginAmountText = "";
                        VMDiscDefn.ProfitMarginPercenttText = CFormatHelper.FormatNumber(VMDiscDefn.ProfitMarginAmountOrPercent, CLocale.DigitsAfterDecimalInAmount) + " %";
                        VMDiscDefn.ProfitMarginAmountOrPercentText = CFormatHelper.FormatNumber(VMDiscDefn.ProfitMarginAmountOrPercent, CLocale.DigitsAfterDecimalInAmount) + " %";
                    }
                    else
                    {
                        VMDiscDefn.ProfitMarginPercenttText = "";
                        VMDiscDefn.ProfitMarginAmountText = CFormatHelper.FormatNumber(VMDiscDefn.ProfitMarginAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        VMDiscDefn.ProfitMarginAmountOrPercentText = CFormatHelper.FormatNumber(VMDiscDefn.ProfitMarginAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    VMDiscDefn.MaxLimitText = CFormatHelper.FormatNumber(VMDiscDefn.MaxLimit, CLocale.DigitsAfterDecimalInAmount);
                }
            }
            if (_DataTable != null && _DataTable.Rows.Count > 0)
            {
                if (!_DataTable.Columns.Contains(colNameMaxLimitText))
                {
                    _DataTable.Columns.Add(colNameMaxLimitText);
                }

                if (!_DataTable.Columns.Contains(colNameProfitMarginAmountText))
                {
                    _DataTable.Columns.Add(colNameProfitMarginAmountText);
                }
                if (!_DataTable.Columns.Contains(colNameProfitMarginPercenttText))
                {
                    _DataTable.Columns.Add(colNameProfitMarginPercenttText);
                }
                if (!_DataTable.Columns.Contains(colNameProfitMarginAmountOrPercentText))
                {
                    _DataTable.Columns.Add(colNameProfitMarginAmountOrPercentText);
                }
                decimal minLimit = 0.0M;
                int? dscType = null;
                decimal? dscOrPercent = null;
                // The row path reads ProfitMarginTypeIdFK and ProfitMarginAmountOrPercent with
                // zero fallbacks, so a row missing those values is formatted as a zero percent.
                foreach (DataRow dr in _DataTable.Rows)
                {
                    minLimit = CTypeHelper.ToDecimal(dr["MaxLimit"], 0.0M).Value;
                    dscType = CTypeHelper.ToInt32(dr["ProfitMarginTypeIdFK"], 0).Value;
                    dscOrPercent = CTypeHelper.ToDecimal(dr["ProfitMarginAmountOrPercent"], 0.0M).Value;

                    if (dscType.HasValue)
                    {
                        if (dscType.Value == 0) // Percent
                        {
                            dr[colNameProfitMarginAmountText] = "";
                            dr[colNameProfitMarginPercenttText] = CFormatHelper.FormatNumber(dscOrPercent.Value, CLocale.DigitsAfterDecimalInAmount) + " % ";
                            dr[colNameProfitMarginAmountOrPercentText] = CFormatHelper.FormatNumber(dscOrPercent.Value, CLocale.DigitsAfterDecimalInAmount) + " % ";
                        }
                        else
                        {
                            dr[colNameProfitMarginPercenttText] = "";
                            dr[colNameProfitMarginAmountText] = CFormatHelper.FormatNumber(dscOrPercent.Value, CLocale.DigitsAfterDecimalInAmount);
                            dr[colNameProfitMarginAmountOrPercentText] = CFormatHelper.FormatNumber(dscOrPercent.Value, CLocale.DigitsAfterDecimalInAmount);
                        }
                        dr[colNameMaxLimitText] = CFormatHelper.FormatNumber(minLimit, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
                _DataTable.AcceptChanges();
            }
            return _VMDiscDefnsList;
        }

        /// <summary>
        /// The tax counterpart of the discount transform. The combined text is prefixed with the
        /// tax type name, so type 0 with a name of "VAT" and a value of 5 shows "VAT " followed by
        /// the formatted 5 and " %". Type 0 is a percent and other types an amount. The list and
        /// the table are filled in place and the list is returned.
        /// </summary>
        public static List<VMTaxDefinitions> TransformTaxDefinitions(this List<VMTaxDefinitions> _VMTaxDefnsList, DataTable dataTable)
        {
            if (_VMTaxDefnsList != null)
            {
                foreach (VMTaxDefinitions VMTaxDefn in _VMTaxDefnsList)
                {
                    if (VMTaxDefn.TaxTypeIdFK == 0) // Percent
                    {
                        VMTaxDefn.TaxAmountText = "";
                        VMTaxDefn.TaxPercentText = CFormatHelper.FormatNumber(VMTaxDefn.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount) + " %";
                        // string.Format renders a null TaxTypeName as empty, which leaves only a
                        // leading space before the number.
                        VMTaxDefn.TaxAmountOrPercentText = string.Format("{0} {1}", VMTaxDefn.TaxTypeName, CFormatHelper.FormatNumber(VMTaxDefn.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount) + " %");
                    }
                    else
                    {
                        VMTaxDefn.TaxPercentText = "";
                        VMTaxDefn.TaxAmountText = CFormatHelper.FormatNumber(VMTaxDefn.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        VMTaxDefn.TaxAmountOrPercentText = string.Format("{0} {1}", VMTaxDefn.TaxTypeName, CFormatHelper.FormatNumber(VMTaxDefn.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount));
                    }
                    VMTaxDefn.MaxLimitText = CFormatHelper.FormatNumber(VMTaxDefn.MaxLimit, CLocale.DigitsAfterDecimalInAmount);
                }
            }
            // Unlike the discount and profit-margin versions, no AcceptChanges follows the row
            // loop here, so the rows that were filled keep a Modified row state.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                if (!dataTable.Columns.Contains(colNameMaxLimitText))
                {
                    dataTable.Columns.Add(colNameMaxLimitText);
                }
                if (!dataTable.Columns.Contains(colNameTaxAmountText))
                {
                    dataTable.Columns.Add(colNameTaxAmountText);
                }
                if (!dataTable.Columns.Contains(colNameTaxPercentText))
                {
                    dataTable.Columns.Add(colNameTaxPercentText);
                }
                if (!dataTable.Columns.Contains(colNameTaxAmountOrPercentText))
                {
                    dataTable.Columns.Add(colNameTaxAmountOrPercentText);
                }
                int? taxType = null;
                decimal minLimit = 0.0M;
                decimal taxAmtOrPercent = 0.0M;
                string taxName = "";
                foreach (DataRow dr in dataTable.Rows)
                {
                    minLimit = CTypeHelper.ToDecimal(dr["MaxLimit"], 0.0M).Value;
                    taxType = CTypeHelper.ToInt32(dr["TaxTypeIdFK"], 0).Value;
                    taxAmtOrPercent = CTypeHelper.ToDecimal(dr["TaxAmountOrPercent"], 0.0M).Value;
                    // The cast with as gives null for a DBNull name, and string.Format then prints
                    // nothing in its place.
                    taxName = dr["TaxTypeName"] as string;

                    if (taxType.HasValue)
                    {
                        if (taxType.Value == 0) // Percent
                        {
                            dr[colNameTaxAmountText] = "";
                            dr[colNameTaxPercentText] = CFormatHelper.FormatNumber(taxAmtOrPercent, CLocale.DigitsAfterDecimalInAmount) + " %";
                            dr[colNameTaxAmountOrPercentText] = string.Format("{0} {1}", taxName, CFormatHelper.FormatNumber(taxAmtOrPercent, CLocale.DigitsAfterDecimalInAmount) + " %");
                        }
                        else
                        {
                            dr[colNameTaxPercentText] = "";
                            dr[colNameTaxAmountText] = CFormatHelper.FormatNumber(taxAmtOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            dr[colNameTaxAmountOrPercentText] = string.Format("{0} {1}", taxName, CFormatHelper.FormatNumber(taxAmtOrPercent, CLocale.DigitsAfterDecimalInAmount));
                        }
                        dr[colNameMaxLimitText] = CFormatHelper.FormatNumber(minLimit, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
            }

            return _VMTaxDefnsList;
        }

        /// <summary>
        /// Fills coupon display text for the list and an optional table. Here the percent type is
        /// 1, unlike discounts, profit margins and taxes, where it is 0. Coupons get separate
        /// amount and percent texts but no combined column. The list is changed in place and
        /// returned.
        /// </summary>
        public static List<VMDiscountCouponDefinitions> TransformDiscountCouponDefinitions(this List<VMDiscountCouponDefinitions> _DiscountCouponDefinitionsList, DataTable _DataTable)
        {
            if (_DiscountCouponDefinitionsList != null)
            {
                foreach (VMDiscountCouponDefinitions VMDiscDefn in _DiscountCouponDefinitionsList)
                {
                    if (VMDiscDefn.DiscountCouponTypeIdFK == 1) // Percent
                    {
                        VMDiscDefn.DiscountCouponAmountText = "";
                        VMDiscDefn.DiscountCouponPercentText = CFormatHelper.FormatNumber(VMDiscDefn.DiscountCouponAmountOrPercent, CLocale.DigitsAfterDecimalInAmount) + " %";
                    }
                    else
                    {
                        VMDiscDefn.DiscountCouponPercentText = "";
                        VMDiscDefn.DiscountCouponAmountText = CFormatHelper.FormatNumber(VMDiscDefn.DiscountCouponAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    VMDiscDefn.MaxLimitText = CFormatHelper.FormatNumber(VMDiscDefn.MaxLimit, CLocale.DigitsAfterDecimalInAmount);
                }
            }
            if (_DataTable != null && _DataTable.Rows.Count > 0)
            {
                if (!_DataTable.Columns.Contains(colNameMaxLimitText))
                {
                    _DataTable.Columns.Add(colNameMaxLimitText);
                }
                if (!_DataTable.Columns.Contains(colNameDiscountCouponAmountText))
                {
                    _DataTable.Columns.Add(colNameDiscountCouponAmountText);
                }
                if (!_DataTable.Columns.Contains(colNameDiscountCouponPercentText))
                {
                    _DataTable.Columns.Add(colNameDiscountCouponPercentText);
                }

                decimal minLimit = 0.0M;
                int? dscType = null;
                decimal? dscOrPercent = null;
                foreach (DataRow dr in _DataTable.Rows)
                {
                    // Convert.ToDecimal throws InvalidCastException on DBNull, so every row must
                    // carry a MaxLimit value, unlike the other transforms, which fall back to
                    // zero.
                    minLimit = Convert.ToDecimal(dr["MaxLimit"]);
                    // A DBNull type gives null and the row is skipped.
                    dscType = CTypeHelper.ToInt32(dr["DiscountCouponTypeIdFK"], null);
                    // The amount fallback is null, so a row that has a type must also have an
                    // amount; otherwise the .Value read below throws.
                    dscOrPercent = CTypeHelper.ToDecimal(dr["DiscountCouponAmountOrPercent"], null);
                    if (dscType.HasValue)
                    {
                        if (dscType.Value == 1) // Percent
                        {
                            dr[colNameDiscountCouponAmountText] = "";
                            dr[colNameDiscountCouponPercentText] = CFormatHelper.FormatNumber(dscOrPercent.Value, CLocale.DigitsAfterDecimalInAmount) + " %";
                        }
                        else
                        {
                            dr[colNameDiscountCouponPercentText] = "";
                            dr[colNameDiscountCouponAmountText] = CFormatHelper.FormatNumber(dscOrPercent.Value, CLocale.DigitsAfterDecimalInAmount);
                        }
                        dr[colNameMaxLimitText] = CFormatHelper.FormatNumber(minLimit, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
                // Committing the rows here leaves them Unchanged, as in the discount and margin
                // transforms.
                _DataTable.AcceptChanges();
            }
            return _DiscountCouponDefinitionsList;
        }

        /// <summary>
        /// List-only formatter for gift voucher definitions: type 1 becomes percent text and other
        /// types become amount text, with MaxLimit formatted alongside. There is no DataTable
        /// variant. A null list is returned unchanged.
        /// </summary>
        public static List<VMGiftVoucherDefinitions> TransformGiftVoucherDefinitions(this List<VMGiftVoucherDefinitions> _VMGftVchrDefnsList)
        {
            if (_VMGftVchrDefnsList != null)
            {
                foreach (VMGiftVoucherDefinitions VMGftVchrDefn in _VMGftVchrDefnsList)
                {
                    if (VMGftVchrDefn.GiftVoucherTypeIdFK == 1) // Percent
                    {
                        VMGftVchrDefn.GiftVoucherAmountText = "";
                        VMGftVchrDefn.GiftVoucherPercentText = CFormatHelper.FormatNumber(VMGftVchrDefn.GiftVoucherAmountOrPercent, CLocale.DigitsAfterDecimalInAmount) + " %";
                    }
                    else
                    {
                        VMGftVchrDefn.GiftVoucherPercentText = "";
                        VMGftVchrDefn.GiftVoucherAmountText = CFormatHelper.FormatNumber(VMGftVchrDefn.GiftVoucherAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    VMGftVchrDefn.MaxLimitText = CFormatHelper.FormatNumber(VMGftVchrDefn.MaxLimit, CLocale.DigitsAfterDecimalInAmount);
                }
            }
            return _VMGftVchrDefnsList;
        }
        #endregion

        #region Property

        /// <summary>
        /// Applies a tax list to each unit charge of a property definition through the per-charge
        /// overload. The per-charge tax rows that the overload returns are discarded here, and only
        /// the charge fields are kept. Nothing happens for a null definition, no unit charges or no
        /// tax definitions.
        /// </summary>
        public static void AppyPropertyTaxRules(this VMPropertyDefinitions propDef, List<VMTaxDefinitions> taxDefList, bool inclusiveOfTaxes = false)
        {
            if (propDef == null)
            {
                return;
            }
            if (propDef.PropertyUnitCharges == null || propDef.PropertyUnitCharges.Count == 0)
            {
                return;
            }
            if (taxDefList == null || taxDefList.Count == 0)
            {
                return;
            }
            foreach (VMPropertyUnitCharges charges in propDef.PropertyUnitCharges)
            {
                AppyPropertyTaxRules(charges, taxDefList, inclusiveOfTaxes);
            }
        }

        /// <summary>
        /// Computes the tax of one unit charge and returns one bill-tax row per applied definition.
        /// Percent taxes (type 1 is a fixed amount, type 0 a percent) are computed first on
        /// TaxableCharges, then fixed amounts are added. Without inclusive pricing, Charges 100
        /// with a 10% tax and a fixed 5 give taxes of 10 and 5, TotalTax 15 and NetCharges 115.
        /// With inclusive pricing, Charges 110 and the same taxes give TaxableCharges 95, TotalTax
        /// 15 and NetCharges 110, matching the gross charge. Tax ends holding the last single tax
        /// computed.
        /// </summary>
        public static List<VMPropertyReservationBillTaxes> AppyPropertyTaxRules(this VMPropertyUnitCharges propUnitCharges, List<VMTaxDefinitions> taxDefList, bool inclusiveOfTaxes = false)
        {
            List<VMPropertyReservationBillTaxes> billTaxes = new List<VMPropertyReservationBillTaxes>();
            if (propUnitCharges == null)
            {
                return billTaxes;
            }
            if (taxDefList == null || taxDefList.Count == 0)
            {
                return billTaxes;
            }
            // These fields are reset first because TotalTax is accumulated with += below, so a
            // second call on the same charge would otherwise double it.
            propUnitCharges.Tax = 0.0M;
            propUnitCharges.TotalTax = 0.0M;
            propUnitCharges.NetCharges = propUnitCharges.TaxableCharges = Math.Round(propUnitCharges.Charges, CLocale.DigitsAfterDecimalInAmount);

            // Split fixed amount taxes from percentage taxes
            List<VMTaxDefinitions> amountTaxDefs = new List<VMTaxDefinitions>();
            List<VMTaxDefinitions> percentTaxDefs = new List<VMTaxDefinitions>();
            // Definitions of other type ids fall in neither list and are ignored.
            foreach (VMTaxDefinitions taxDef in taxDefList)
            {
                if (taxDef.TaxTypeIdFK == 1)
                {
                    amountTaxDefs.Add(taxDef);
                }
                else if (taxDef.TaxTypeIdFK == 0)
                {
                    percentTaxDefs.Add(taxDef);
                }
            }
            if (inclusiveOfTaxes)
            {
                // For inclusive pricing the percent taxes are backed out of the gross amount
                // together, using their sum rounded to two places. With 10% and 5% the divisor is
                // 115, so 115 gives a tax of 15 and a taxable base of 100.
                decimal totalPercent = Math.Round(percentTaxDefs.Sum((VMTaxDefinitions ptd) => ptd.TaxAmountOrPercent), 2);
                // When the percent sum is zero, the gross charge stays the taxable base.
                if (totalPercent > 0.0M)
                {
                    propUnitCharges.Tax = Math.Round(propUnitCharges.Charges * totalPercent / (100.0M + totalPercent), CLocale.DigitsAfterDecimalInAmount);
                    propUnitCharges.NetCharges = propUnitCharges.TaxableCharges = Math.Round(propUnitCharges.Charges - propUnitCharges.Tax, CLocale.DigitsAfterDecimalInAmount);
                }
            }
            foreach (VMTaxDefinitions taxDef in percentTaxDefs)
            {
                // Each percent tax uses the same TaxableCharges base, so taxes are not compounded
                // on one another. A 10% and a 5% tax on a base of 100 give 10 and 5.
                propUnitCharges.Tax = Math.Round(propUnitCharges.TaxableCharges / 100.0M * taxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                propUnitCharges.TotalTax += propUnitCharges.Tax;
                billTaxes.Add(new VMPropertyReservationBillTaxes
                {
                    TaxDefinitionIdFK = taxDef.TaxDefinitionIdPK,
                    TaxDefinitionName = taxDef.TaxDefinitionName,
                    TaxAmount = propUnitCharges.Tax
                });
            }
            propUnitCharges.TotalTax = Math.Round(propUnitCharges.TotalTax, CLocale.DigitsAfterDecimalInAmount);
            // This interim net covers only the percent taxes. It is recomputed after the fixed
            // amounts below.
            propUnitCharges.NetCharges = Math.Round(propUnitCharges.TaxableCharges + propUnitCharges.TotalTax, CLocale.DigitsAfterDecimalInAmount);
            if (inclusiveOfTaxes)
            {
                decimal totalAmount = amountTaxDefs.Sum((VMTaxDefinitions ptd) => ptd.TaxAmountOrPercent);
                if (totalAmount > 0.0M)
                {
                    // For inclusive pricing the fixed amounts are taken off the taxable base, so
                    // base plus total tax still equals the gross charge: in the 110 example, 100
                    // minus 5 gives 95, and 95 plus 15 gives 110. The percent taxes above were
                    // already computed on the larger base.
                    propUnitCharges.TaxableCharges -= totalAmount;
                }
            }
            foreach (VMTaxDefinitions taxDef in amountTaxDefs)
            {
                // A fixed tax is used as its stored amount, rounded to the amount precision,
                // whatever the charge.
                propUnitCharges.Tax = Math.Round(taxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                propUnitCharges.TotalTax += propUnitCharges.Tax;
                billTaxes.Add(new VMPropertyReservationBillTaxes
                {
                    TaxDefinitionIdFK = taxDef.TaxDefinitionIdPK,
                    TaxDefinitionName = taxDef.TaxDefinitionName,
                    TaxAmount = propUnitCharges.Tax
                });
            }
            propUnitCharges.NetCharges = Math.Round(propUnitCharges.TaxableCharges + propUnitCharges.TotalTax, CLocale.DigitsAfterDecimalInAmount);
            return billTaxes;
        }

        /// <summary>
        /// Applies a property's unit taxes to one nightly bill, resolving each tax definition from
        /// the server by its id and skipping ids that resolve to null. ChargesInclusiveOfTaxes 1
        /// switches to inclusive pricing. TaxAmount is accumulated with += and not reset first, so
        /// the caller must pass a bill whose TaxAmount starts at zero. When pricing is not
        /// inclusive, TaxableBillingAmount is read as already set by the caller.
        /// PropertyReservationBillTaxes must be a non-null list.
        /// </summary>
        public static void AppyPropertyTaxRules(this VMPropertyDefinitions propDef, VMPropertyReservationBilling nightBill)
        {
            if (propDef == null)
            {
                return;
            }
            if (propDef.PropertyUnitTaxes == null || propDef.PropertyUnitTaxes.Count == 0)
            {
                return;
            }
            VMTaxDefinitions vmTaxDefn = null;
            List<VMTaxDefinitions> amountTaxDefs = new List<VMTaxDefinitions>();
            List<VMTaxDefinitions> percentTaxDefs = new List<VMTaxDefinitions>();
            foreach (VMPropertyUnitTaxes propertyUnitTax in propDef.PropertyUnitTaxes)
            {
                vmTaxDefn = null;
                // One server call is made per unit tax, so a property with four taxes costs four
                // round trips per bill.
                CClientContext.Current.LinkedPOS.GetTaxDefinition(propertyUnitTax.TaxDefinitionIdFK, ref vmTaxDefn);
                if (vmTaxDefn == null)
                {
                    continue;
                }
                if (vmTaxDefn.TaxTypeIdFK == 1)
                {
                    amountTaxDefs.Add(vmTaxDefn);
                }
                else if (vmTaxDefn.TaxTypeIdFK == 0)
                {
                    percentTaxDefs.Add(vmTaxDefn);
                }
            }
            if (propDef.ChargesInclusiveOfTaxes == 1)
            {
                decimal totalPercent = Math.Round(percentTaxDefs.Sum((VMTaxDefinitions ptd) => ptd.TaxAmountOrPercent), 2);
                if (totalPercent > 0.0M)
                {
                    // With BillingAmount 220 and two 5% taxes, the percent sum is 10 and the
                    // included tax is 220 × 10 / 110 = 20. That leaves a taxable amount of 200.
                    decimal includedTax = Math.Round(nightBill.BillingAmount * totalPercent / (100.0M + totalPercent), CLocale.DigitsAfterDecimalInAmount);
                    nightBill.NetBillingAmount = (nightBill.TaxableBillingAmount = Math.Round(nightBill.BillingAmount - includedTax, CLocale.DigitsAfterDecimalInAmount));
                }
            }
            VMPropertyReservationBillTaxes billTax = null;
            foreach (VMTaxDefinitions taxDef in percentTaxDefs)
            {
                // Each percent tax is computed on the taxable amount: 200 / 100 × 5 = 10 per 5%
                // tax, giving a TaxAmount of 20 in the example above.
                nightBill.PropertyReservationBillTaxes.Add(billTax = new VMPropertyReservationBillTaxes
                {
                    TaxDefinitionIdFK = taxDef.TaxDefinitionIdPK,
                    TaxAmount = Math.Round(nightBill.TaxableBillingAmount / 100.0M * taxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                });
                nightBill.TaxAmount += billTax.TaxAmount;
            }
            nightBill.TaxAmount = Math.Round(nightBill.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
            // This net reflects the percent taxes only. It is recomputed after the fixed amounts
            // below.
            nightBill.NetBillingAmount = Math.Round(nightBill.TaxableBillingAmount + nightBill.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
            if (propDef.ChargesInclusiveOfTaxes == 1)
            {
                decimal totalAmount = amountTaxDefs.Sum((VMTaxDefinitions ptd) => ptd.TaxAmountOrPercent);
                if (totalAmount > 0.0M)
                {
                    // As in the charges overload, inclusive fixed amounts are taken off the
                    // taxable amount so that the taxable amount plus TaxAmount stays at the billed
                    // amount.
                    nightBill.TaxableBillingAmount -= totalAmount;
                }
            }
            foreach (VMTaxDefinitions taxDef in amountTaxDefs)
            {
                // A fixed tax is added as stored. Rounding is applied to the total right after the
                // loop.
                nightBill.PropertyReservationBillTaxes.Add(billTax = new VMPropertyReservationBillTaxes
                {
                    TaxDefinitionIdFK = taxDef.TaxDefinitionIdPK,
                    TaxAmount = taxDef.TaxAmountOrPercent
                });
                nightBill.TaxAmount += billTax.TaxAmount;
            }
            nightBill.TaxAmount = Math.Round(nightBill.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
            nightBill.NetBillingAmount = Math.Round(nightBill.TaxableBillingAmount + nightBill.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
        }
        #endregion
        #region Settings

        /// <summary>
        /// Saves Settings
        /// </summary>
        /// <param name="_Setting">Settings to Save</param>
        /// <returns>true if sucessfully saved</returns>
        public static bool SaveChanges(this VMSettings _Setting)
        {
            // Saves a setting through SaveUpdateSetting for the current user's offices. It first
            // reads the stored setting of the same name. If one exists, it saves only when the
            // stored name is non-blank. If none exists, it saves as a new setting. The result is
            // true only when the save returns Success. A null _Setting throws at the name read.
            bool retVal = false;
            VMSettings vSettings = null;
            CClientContext.Current.LinkedPOS.GetSettings(_Setting.SettingName, ref vSettings);
            if (vSettings != null)
            {
                // A stored record with a blank name makes the method return false without saving.
                if (!string.IsNullOrWhiteSpace(vSettings.SettingName) && CClientContext.Current.LinkedPOS.SaveUpdateSetting(_Setting, CClientContext.Current.LinkedPOS.CurrentUser.Offices) == enReturnCode.Success)
                {
                    retVal = true;
                }
            }
            else
            {
                if (CClientContext.Current.LinkedPOS.SaveUpdateSetting(_Setting, CClientContext.Current.LinkedPOS.CurrentUser.Offices) == enReturnCode.Success)
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Get setting value
        /// </summary>
        /// <param name="_Settings"></param>
        /// <param name="_SettingName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static string GetSettingValue(this VMSettings _Settings, string _SettingName, string _DefaultValue)
        {
            // Returns the stored value for the name, or the default when the setting is missing or
            // its value is blank. A stored value of "   " therefore yields the default. The
            // instance the method is called on is not read.
            string sValue = _DefaultValue;
            VMSettings vSettings = null;
            CClientContext.Current.LinkedPOS.GetSettings(_SettingName, ref vSettings);
            if (vSettings != null && !string.IsNullOrWhiteSpace(vSettings.SettingValue))
            {
                sValue = vSettings.SettingValue;
                return sValue;
            }
            return sValue;
        }

        /// <summary>
        /// Exists Setting
        /// </summary>
        /// <param name="_Settings"></param>
        /// <param name="_SettingName"></param>
        /// <returns></returns>
        public static bool ExistsSetting(this VMSettings _Settings, string _SettingName)
        {
            // Checks the name passed in _SettingName.
            bool retVal = false;
            // The setting counts as existing when GetSettings yields any record, even one whose
            // value is blank.
            VMSettings vSettings = null;
            CClientContext.Current.LinkedPOS.GetSettings(_SettingName, ref vSettings);
            if (vSettings != null)
            {
                retVal = (vSettings != null);
            }
            return retVal;
        }

        /// <summary>
        /// LoadSetting
        /// </summary>
        /// <param name="_Settings"></param>
        /// <param name="_SettingName"></param>
        /// <returns></returns>
        public static bool LoadSetting(this VMSettings _Settings, string _SettingName)
        {
            // Copies the stored name, value and extended value into the instance it is called on,
            // and returns whether a setting was found. A blank name skips the server call and
            // returns false, leaving the instance unchanged.
            bool retVal = false;
            VMSettings vSettings = null;
            if (!string.IsNullOrWhiteSpace(_SettingName))
            {
                CClientContext.Current.LinkedPOS.GetSettings(_SettingName, ref vSettings);
            }
            if (vSettings != null)
            {
                _Settings.SettingName = vSettings.SettingName;
                _Settings.SettingValue = vSettings.SettingValue;
                _Settings.SettingValueEx = vSettings.SettingValueEx;
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Determines whether the specified DateTime falls on the same day as this instance.
        /// </summary>
        /// <param name="date1">The date1.</param>
        /// <param name="date2">The date2.</param>
        /// <returns>true if both dates have the same year, month and day.</returns>
        public static bool IsEqualDayMonthYear(this DateTime date1, DateTime date2)
        {
            // Compares calendar parts only, ignoring the time of day and DateTimeKind. Two times a
            // minute apart on either side of midnight compare as different days.
            return date1.Year == date2.Year && date1.Month == date2.Month && date1.Day == date2.Day;
        }

        /// <summary>
        /// Loads the setting.
        /// </summary>
        /// <param name="_SettingName">Name of the setting.</param>
        /// <returns>The setting, or null if it was not found.</returns>
        public static VMSettings LoadSetting(string _SettingName)
        {
            // Static form of LoadSetting that returns the stored record itself. It gives null for
            // a blank name or a missing setting.
            VMSettings vSettings = null;
            if (!string.IsNullOrWhiteSpace(_SettingName))
            {
                CClientContext.Current.LinkedPOS.GetSettings(_SettingName, ref vSettings);
            }
            return vSettings;
        }

        #endregion

        #region Window Settings

        /// <summary>
        /// Opens a form's settings.
        /// </summary>
        /// <param name="_WinForm">The _ win form.</param>
        public static void OpenSettings(this Form _WinForm)
        {
            // Restores a form's window state, position and size from a setting keyed by the form's
            // runtime type name, stored as JSON by SaveSettings. A missing setting, a null value
            // or JSON that deserializes to null maximizes the form. The state is applied before
            // the location and size.
            if (_WinForm != null)
            {
                VMSettings vSettings = new VMSettings();
                // The setting name is the form class name, so every instance of one form class
                // shares a single saved geometry.
                if (LoadSetting(vSettings, _WinForm.GetType().Name))
                {
                    CWinFormState winFrmState = null;
                    if (vSettings.SettingValue != null)
                    {
                        // Newtonsoft.Json throws on text that is not valid JSON for CWinFormState,
                        // so a corrupted setting fails here instead of falling back to maximized.
                        winFrmState = JsonConvert.DeserializeObject<CWinFormState>(vSettings.SettingValue);
                    }
                    if (winFrmState != null)
                    {
                        _WinForm.WindowState = winFrmState.MainWindowState;
                        _WinForm.Location = new Point(winFrmState.X, winFrmState.Y);
                        _WinForm.Width = winFrmState.Width;
                        _WinForm.Height = winFrmState.Height;
                    }
                    else
                    {
                        _WinForm.WindowState = FormWindowState.Maximized;
                    }
                }
                else
                {
                    _WinForm.WindowState = FormWindowState.Maximized;
                }
                vSettings = null;
            }
        }

        /// <summary>
        /// Saves a form's settings
        /// </summary>
        /// <param name="_WinForm">The _ win form.</param>
        public static void SaveSettings(this Form _WinForm)
        {
            // Stores the form's window state, position and size as JSON under the form's class
            // name, the key OpenSettings reads. The save result is ignored. A null form throws on
            // the GetType call.
            VMSettings vSettings = new VMSettings();
            vSettings.SettingName = _WinForm.GetType().Name;
            using (CWinFormState winFrmState = new CWinFormState())
            {
                // The current Location and size are taken as they are, so saving a maximized form
                // records its maximized bounds alongside the Maximized state.
                winFrmState.MainWindowState = _WinForm.WindowState;
                winFrmState.X = _WinForm.Location.X;
                winFrmState.Y = _WinForm.Location.Y;
                winFrmState.Width = _WinForm.Width;
                winFrmState.Height = _WinForm.Height;
                vSettings.SettingValue = JsonConvert.SerializeObject(winFrmState);
                CClientContext.Current.LinkedPOS.SaveUpdateSetting(vSettings, CClientContext.Current.LinkedPOS.CurrentUser.Offices);
            }
            vSettings = null;
        }

        #endregion

        #region Stock Audit

        /// <summary>
        /// Determines whether  [is pending stock audits exists].
        /// </summary>
        /// <param name="_LinkedPOS">The linked pos.</param>
        /// <returns>
        ///   <c>true</c> if [is pending stock audits exists] [the specified _ linked pos]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsPendingAuditExists(this ILinkedPOS _LinkedPOS)
        {
            // Reports whether open stock audit entries exist. On a server failure it shows the
            // localized error text for the return code and returns false, so false covers both
            // "none open" and "could not check".
            List<VMItemsStockAudit> lstOpenItemsStockAudit = null;
            enReturnCode iRet = _LinkedPOS.GetOpenItemsStockAuditEntries(ref lstOpenItemsStockAudit);
            if (iRet != enReturnCode.Success)
            {
                Msg.Err(CLocale.GetTextByName(iRet.ToString()));
                return false;
            }
            // The null-conditional comparison treats a null list as false, since a lifted
            // comparison with null yields false.
            if (lstOpenItemsStockAudit?.Count > 0)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Account

        /// <summary>
        /// Copies a serialized supplier into the account view model field by field and returns the
        /// same instance. The account status is forced to Active whatever the source holds. Both
        /// arguments must be non-null.
        /// </summary>
        public static VMAccounts FromSerilizableSupplier(this VMAccounts _supplier, CSupplierEx _cSupplierEx)
        {
            _supplier.AccountIdPK = _cSupplierEx.ProfileId;
            _supplier.LangauageISO = _cSupplierEx.LanguageISO;
            _supplier.BusinessName = _cSupplierEx.BusinessName;
            _supplier.RegistrationNumber = _cSupplierEx.RegistrationNumber;
            _supplier.ContactPersonName = _cSupplierEx.ContactPersonName;
            _supplier.Email = _cSupplierEx.Email;
            _supplier.Phone = _cSupplierEx.Phone;
            _supplier.Fax = _cSupplierEx.Fax;
            _supplier.PostalAddress = _cSupplierEx.Address;
            _supplier.City = _cSupplierEx.City;
            _supplier.StateOrProvince = _cSupplierEx.StateOrProvince;
            _supplier.CountryISOFK = _cSupplierEx.CountryISO;
            _supplier.Comments = _cSupplierEx.Comments;
            _supplier.Photograph = _cSupplierEx.DefaultImage;
            _supplier.AccountStatusIdFK = (int)enAccountStatus.Active;
            _supplier.CreatedDate = _cSupplierEx.CreatedOn;
            _supplier.ModifiedDate = _cSupplierEx.ModifiedOn;
            return _supplier;
        }

        #endregion

        #region Helper Methods for Forms and Controls

        /// <summary>
        /// Finds the first control of a named kind under a form. It looks at the direct children
        /// first, in Controls order, and only then recurses into each child in turn. Only
        /// "MenuStrip", "ToolStrip" and "StatusStrip" are recognised, compared case-insensitively.
        /// Any other name, a null form or a blank name returns null.
        /// </summary>
        private static Control FindControlType(Form theForm, string controlType)
        {
            Control retControl = null;
            if (theForm != null && !string.IsNullOrWhiteSpace(controlType))
            {
                if (string.Compare(controlType, "MenuStrip", true) == 0)
                {
                    foreach (Control aControl in theForm.Controls)
                    {
                        if (aControl is MenuStrip)
                        {
                            retControl = aControl;
                            break;
                        }
                    }
                    if (retControl == null)
                    {
                        foreach (Control aControl in theForm.Controls)
                        {
                            // aControl is typed Control, so this recursion goes to the Control
                            // overload, which follows the same search order.
                            retControl = FindControlType(aControl, controlType);
                            if (retControl != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (string.Compare(controlType, "ToolStrip", true) == 0)
                {
                    foreach (Control aControl in theForm.Controls)
                    {
                        // StatusStrip derives from ToolStrip, so it is excluded explicitly;
                        // otherwise a status bar could be returned as the toolbar.
                        if ((aControl is ToolStrip) && (!(aControl is StatusStrip)))
                        {
                            retControl = aControl;
                            break;
                        }
                    }
                    if (retControl == null)
                    {
                        foreach (Control aControl in theForm.Controls)
                        {
                            retControl = FindControlType(aControl, controlType);
                            if (retControl != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (string.Compare(controlType, "StatusStrip", true) == 0)
                {
                    foreach (Control aControl in theForm.Controls)
                    {
                        if (aControl is StatusStrip)
                        {
                            retControl = aControl;
                            break;
                        }
                    }
                    if (retControl == null)
                    {
                        foreach (Control aControl in theForm.Controls)
                        {
                            retControl = FindControlType(aControl, controlType);
                            if (retControl != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return retControl;
        }

        /// <summary>
        /// Control-level twin of the Form overload. It searches direct children first and then
        /// recurses depth-first into each child, returning the first match or null.
        /// </summary>
        private static Control FindControlType(Control theControl, string controlType)
        {
            Control retControl = null;
            if (theControl != null && !string.IsNullOrWhiteSpace(controlType))
            {
                if (string.Compare(controlType, "MenuStrip", true) == 0)
                {
                    foreach (Control aControl in theControl.Controls)
                    {
                        if (aControl is MenuStrip)
                        {
                            retControl = aControl;
                            break;
                        }
                    }
                    if (retControl == null)
                    {
                        foreach (Control aControl in theControl.Controls)
                        {
                            retControl = FindControlType(aControl, controlType);
                            if (retControl != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (string.Compare(controlType, "ToolStrip", true) == 0)
                {
                    foreach (Control aControl in theControl.Controls)
                    {
                        if ((aControl is ToolStrip) && (!(aControl is StatusStrip)))
                        {
                            retControl = aControl;
                            break;
                        }
                    }
                    if (retControl == null)
                    {
                        foreach (Control aControl in theControl.Controls)
                        {
                            retControl = FindControlType(aControl, controlType);
                            if (retControl != null)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (string.Compare(controlType, "StatusStrip", true) == 0)
                {
                    foreach (Control aControl in theControl.Controls)
                    {
                        if (aControl is StatusStrip)
                        {
                            retControl = aControl;
                            break;
                        }
                    }
                    if (retControl == null)
                    {
                        foreach (Control aControl in theControl.Controls)
                        {
                            retControl = FindControlType(aControl, controlType);
                            if (retControl != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return retControl;
        }

        /// <summary>
        /// Returns the deepest visible control under the mouse cursor on a form, or null when the
        /// cursor is outside the form or over no visible child. The check against Bounds compares
        /// screen coordinates for a top-level form, and PointToClient then turns the cursor into
        /// the form's client coordinates for the child search.
        /// </summary>
        public static Control FindControlUnderMouse(Form _Form)
        {
            Control fndControl = null;
            if (_Form == null)
            {
                return fndControl;
            }
            if (_Form.Bounds.Contains(Cursor.Position))
            {
                fndControl = FindControlAtPoint(_Form, _Form.PointToClient(Cursor.Position));
            }
            return fndControl;
        }

        /// <summary>
        /// Recursive hit test: the point is in the container's client coordinates and is shifted by
        /// each matching child's Left and Top before the search continues inside that child.
        /// Controls are visited in collection order, which WinForms keeps as z-order with index 0
        /// on top, so the topmost visible child under the point wins. Hidden controls and their
        /// children are skipped.
        /// </summary>
        public static Control FindControlAtPoint(Control _ContainerControl, Point _MousePostion)
        {
            Control fndControl = null;
            foreach (Control innerControl in _ContainerControl.Controls)
            {
                if (innerControl.Visible && innerControl.Bounds.Contains(_MousePostion))
                {
                    fndControl = FindControlAtPoint(innerControl, new Point(_MousePostion.X - innerControl.Left, _MousePostion.Y - innerControl.Top));
                    if (fndControl == null)
                    {
                        // No deeper match means the point is on the child itself, which becomes
                        // the result.
                        return innerControl;
                    }
                    return fndControl;
                }
            }
            return fndControl;
        }

        #endregion Helper Methods for Forms and Controls

        #region XML Extensions

        /// <summary>
        /// One shared instance is returned whenever no element is found and no default is given.
        /// Callers receive the same object, so changing it would affect every later caller.
        /// </summary>
        private static readonly XElement EmptyXElement = new XElement("EmptyXElement", "");

        /// <summary>
        /// Tries to gets the X element value.
        /// </summary>
        /// <param name="xElm">The x element.</param>
        /// <param name="_ElementName">Name of the _ element.</param>
        /// <param name="_DefaultValue">The _ default value.</param>
        /// <returns></returns>
        public static XElement TryGetXElementValue(this XElement xElm, string _ElementName, string _DefaultValue = "")
        {
            // Returns the named child element when it exists. Otherwise it returns a new
            // "DefaultValue" element holding the default text, or the shared empty element when
            // the default is empty. Callers can read .Value without a null check: a missing child
            // with default "0" yields "0", and with no default it yields "".
            XElement retVal = EmptyXElement;
            if (!string.IsNullOrEmpty(_DefaultValue))
            {
                retVal = new XElement("DefaultValue", _DefaultValue);
            }
            if (xElm != null && !string.IsNullOrWhiteSpace(_ElementName))
            {
                XElement xEl = xElm.Element(_ElementName);
                if (xEl != null)
                {
                    retVal = xEl;
                }
            }
            return retVal;
        }

        #endregion XML Extensions

        #region Import from File

        /// <summary>
        /// Parses one delimited text line into an item import view model. colMap maps each
        /// CItemColIdx field to a 0-based position in the line; a negative position means the
        /// column is unmapped, and a position past the end of the line leaves the field unchanged.
        /// The indexer throws KeyNotFoundException, so colMap must hold a key for each field read
        /// here. Values are kept as trimmed text. Only mapped fields are written, so a reused view
        /// model keeps old values in the others.
        /// </summary>
        public static CImportItemViewModel ToItemImportViewModel(this CImportItemViewModel vmImport, string lineText, char separator, Dictionary<int, int> colMap)
        {
            if (vmImport != null && colMap != null && colMap.Count > 0 && !string.IsNullOrWhiteSpace(lineText))
            {
                // String.Split applies the separator literally, so a quoted field that contains
                // the separator is split into two values.
                string[] vals = lineText.Split(separator);
                if (vals == null || vals.Length == 0)
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                // The item name column must be mapped; without it the row is rejected before any
                // field is read.
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemName] < 0) // Item Name is mandatory field
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemCode] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemCode])
                {
                    vmImport.ItemCode = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemCode]], string.Empty).Trim();
                }
                // The name is required, so a line too short to reach the name column leaves
                // ItemName as it was, and the blank check below rejects the row.
                if (vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemName]) // Item Name is mandatory field
                {
                    vmImport.ItemName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemName]], string.Empty).Trim();
                }
                if (string.IsNullOrWhiteSpace(vmImport.ItemName))
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemUOM] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemUOM])
                {
                    vmImport.ItemUOM = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemUOM]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemCategory] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemCategory])
                {
                    vmImport.ItemCategory = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemCategory]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemBrand] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemBrand])
                {
                    vmImport.ItemBrand = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemBrand]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemManufactrer] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemManufactrer])
                {
                    vmImport.ItemManufactrer = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemManufactrer]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemSellingPrice] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemSellingPrice])
                {
                    vmImport.ItemSellingPrice = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemSellingPrice]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.Description] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.Description])
                {
                    vmImport.Description = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.Description]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.SearchTags] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.SearchTags])
                {
                    vmImport.SearchTags = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.SearchTags]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.MinQty] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.MinQty])
                {
                    // For MinQty, the fallback passed to the helper is the minimum value for the
                    // quantity precision from CGlobal.GetMinimumValue, instead of an empty string.
                    vmImport.MinQty = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.MinQty]], CGlobal.GetMinimumValue(CLocale.DigitsAfterDecimalInQuantity).ToString()).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.MaxQty] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.MaxQty])
                {
                    vmImport.MaxQty = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.MaxQty]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ReOrderLevel] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ReOrderLevel])
                {
                    vmImport.ReOrderLevel = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ReOrderLevel]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ExpiryDays] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ExpiryDays])
                {
                    vmImport.ExpiryDays = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ExpiryDays]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemColor] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemColor])
                {
                    vmImport.ItemColor = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemColor]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemSize] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemSize])
                {
                    vmImport.ItemSize = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemSize]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemSubCategory] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemSubCategory])
                {
                    vmImport.ItemSubCategory = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemSubCategory]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.CommonSKU] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.CommonSKU])
                {
                    vmImport.CommonSKU = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.CommonSKU]], string.Empty).Trim();
                }
                // Every accepted row gets the blank image resource as its default image.
                vmImport.DefaultImage = CTypeHelper.FromImage(Properties.Resources.blank);
                vmImport.IsValid = true;
            }
            return vmImport;
        }

        /// <summary>
        /// List-based twin of the line parser above, for values that are already split, such as
        /// spreadsheet cells. The column-map rules, the mandatory name and the in-place updates are
        /// the same.
        /// </summary>
        public static CImportItemViewModel ToItemImportViewModel(this CImportItemViewModel vmImport, List<string> valueList, Dictionary<int, int> colMap)
        {
            if (vmImport != null && colMap != null && colMap.Count > 0 && valueList != null && valueList.Count > 0)
            {
                // ToArray copies the list, so later changes to valueList do not affect this row.
                string[] vals = valueList.ToArray();
                if (vals == null || vals.Length == 0)
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemName] < 0) // Item Name is mandatory field
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemCode] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemCode])
                {
                    vmImport.ItemCode = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemCode]], string.Empty).Trim();
                }
                if (vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemName]) // Item Name is mandatory field
                {
                    vmImport.ItemName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemName]], string.Empty).Trim();
                }
                if (string.IsNullOrWhiteSpace(vmImport.ItemName))
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemUOM] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemUOM])
                {
                    vmImport.ItemUOM = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemUOM]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemCategory] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemCategory])
                {
                    vmImport.ItemCategory = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemCategory]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemBrand] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemBrand])
                {
                    vmImport.ItemBrand = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemBrand]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemManufactrer] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemManufactrer])
                {
                    vmImport.ItemManufactrer = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemManufactrer]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemSellingPrice] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemSellingPrice])
                {
                    vmImport.ItemSellingPrice = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemSellingPrice]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.Description] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.Description])
                {
                    vmImport.Description = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.Description]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.SearchTags] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.SearchTags])
                {
                    vmImport.SearchTags = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.SearchTags]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.MinQty] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.MinQty])
                {
                    vmImport.MinQty = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.MinQty]], CGlobal.GetMinimumValue(CLocale.DigitsAfterDecimalInQuantity).ToString()).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.MaxQty] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.MaxQty])
                {
                    vmImport.MaxQty = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.MaxQty]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ReOrderLevel] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ReOrderLevel])
                {
                    vmImport.ReOrderLevel = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ReOrderLevel]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ExpiryDays] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ExpiryDays])
                {
                    vmImport.ExpiryDays = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ExpiryDays]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemColor] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemColor])
                {
                    vmImport.ItemColor = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemColor]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemSize] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemSize])
                {
                    vmImport.ItemSize = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemSize]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.ItemSubCategory] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.ItemSubCategory])
                {
                    vmImport.ItemSubCategory = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.ItemSubCategory]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CItemColIdx.CommonSKU] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CItemColIdx.CommonSKU])
                {
                    vmImport.CommonSKU = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CItemColIdx.CommonSKU]], string.Empty).Trim();
                }
                vmImport.DefaultImage = CTypeHelper.FromImage(Properties.Resources.blank);
                vmImport.IsValid = true;
            }
            return vmImport;
        }

        /// <summary>
        /// Extended item import keyed by fixed positions 0 to 30 in colMap rather than by the
        /// CItemColIdx enum. Key 3 is the mandatory name: with colMap[3] = 1 and values "A1" and
        /// "Soap", ItemName becomes "Soap". colMap must contain each key from 0 to 30, or the
        /// indexer throws. Price, discount, tax and margin fields are stored as trimmed text,
        /// unparsed.
        /// </summary>
        public static CImportItemViewModel ToItemImportViewModelEx(this CImportItemViewModel vmImport, List<string> valueList, Dictionary<int, int> colMap)
        {
            if (vmImport != null && colMap != null && colMap.Count > 0 && valueList != null && valueList.Count > 0)
            {
                string[] vals = valueList.ToArray();
                if (vals == null || vals.Length == 0)
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                // Key 3 holds the name column, and rejecting an unmapped name first keeps nameless
                // rows out of the import.
                if (colMap[3] < 0) // Item Name is mandatory field
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[0] >= 0 && vals.Length > colMap[0])
                {
                    vmImport.ItemCode = CTypeHelper.ToStr(vals[colMap[0]], string.Empty).Trim();
                }
                if (colMap[1] >= 0 && vals.Length > colMap[1])
                {
                    vmImport.InternationalItemCode = CTypeHelper.ToStr(vals[colMap[1]], string.Empty).Trim();
                }
                if (colMap[2] >= 0 && vals.Length > colMap[2])
                {
                    vmImport.InternalItemCode = CTypeHelper.ToStr(vals[colMap[2]], string.Empty).Trim();
                }
                if (vals.Length > colMap[3]) // Item Name is mandatory field
                {
                    vmImport.ItemName = CTypeHelper.ToStr(vals[colMap[3]], string.Empty).Trim();
                }
                if (string.IsNullOrWhiteSpace(vmImport.ItemName))
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[4] >= 0 && vals.Length > colMap[4])
                {
                    vmImport.ItemShortName = CTypeHelper.ToStr(vals[colMap[4]], string.Empty).Trim();
                }
                if (colMap[5] >= 0 && vals.Length > colMap[5])
                {
                    vmImport.ItemUOM = CTypeHelper.ToStr(vals[colMap[5]], string.Empty).Trim();
                }
                if (colMap[6] >= 0 && vals.Length > colMap[6])
                {
                    vmImport.ItemPurchaseQuantitySize = CTypeHelper.ToStr(vals[colMap[6]], string.Empty).Trim();
                }
                if (colMap[7] >= 0 && vals.Length > colMap[7])
                {
                    vmImport.ItemDepartmentCode = CTypeHelper.ToStr(vals[colMap[7]], string.Empty).Trim();
                }
                if (colMap[8] >= 0 && vals.Length > colMap[8])
                {
                    vmImport.ItemDepartment = CTypeHelper.ToStr(vals[colMap[8]], string.Empty).Trim();
                }
                if (colMap[9] >= 0 && vals.Length > colMap[9])
                {
                    vmImport.ItemSectionCode = CTypeHelper.ToStr(vals[colMap[9]], string.Empty).Trim();
                }
                if (colMap[10] >= 0 && vals.Length > colMap[10])
                {
                    vmImport.ItemSection = CTypeHelper.ToStr(vals[colMap[10]], string.Empty).Trim();
                }
                if (colMap[11] >= 0 && vals.Length > colMap[11])
                {
                    vmImport.ItemCategoryCode = CTypeHelper.ToStr(vals[colMap[11]], string.Empty).Trim();
                }
                if (colMap[12] >= 0 && vals.Length > colMap[12])
                {
                    vmImport.ItemCategory = CTypeHelper.ToStr(vals[colMap[12]], string.Empty).Trim();
                }
                if (colMap[13] >= 0 && vals.Length > colMap[13])
                {
                    vmImport.ItemSubCategoryCode = CTypeHelper.ToStr(vals[colMap[13]], string.Empty).Trim();
                }
                if (colMap[14] >= 0 && vals.Length > colMap[14])
                {
                    vmImport.ItemSubCategory = CTypeHelper.ToStr(vals[colMap[14]], string.Empty).Trim();
                }
                if (colMap[15] >= 0 && vals.Length > colMap[15])
                {
                    vmImport.ItemBrand = CTypeHelper.ToStr(vals[colMap[15]], string.Empty).Trim();
                }
                if (colMap[16] >= 0 && vals.Length > colMap[16])
                {
                    vmImport.ItemManufactrer = CTypeHelper.ToStr(vals[colMap[16]], string.Empty).Trim();
                }
                if (colMap[17] >= 0 && vals.Length > colMap[17])
                {
                    vmImport.ItemPurchasePrice = CTypeHelper.ToStr(vals[colMap[17]], string.Empty).Trim();
                }
                if (colMap[18] >= 0 && vals.Length > colMap[18])
                {
                    vmImport.ItemPurchaseDiscountPercent = CTypeHelper.ToStr(vals[colMap[18]], string.Empty).Trim();
                }
                if (colMap[19] >= 0 && vals.Length > colMap[19])
                {
                    vmImport.ItemPurchaseDiscountAmount = CTypeHelper.ToStr(vals[colMap[19]], string.Empty).Trim();
                }
                if (colMap[20] >= 0 && vals.Length > colMap[20])
                {
                    vmImport.ItemPurchasePriceAfterDiscount = CTypeHelper.ToStr(vals[colMap[20]], string.Empty).Trim();
                }
                if (colMap[21] >= 0 && vals.Length > colMap[21])
                {
                    vmImport.ItemPurchaseTaxPercent = CTypeHelper.ToStr(vals[colMap[21]], string.Empty).Trim();
                }
                if (colMap[22] >= 0 && vals.Length > colMap[22])
                {
                    vmImport.ItemPurchaseTaxAmount = CTypeHelper.ToStr(vals[colMap[22]], string.Empty).Trim();
                }
                if (colMap[23] >= 0 && vals.Length > colMap[23])
                {
                    vmImport.ItemPurchasePriceAfterTax = CTypeHelper.ToStr(vals[colMap[23]], string.Empty).Trim();
                }
                if (colMap[24] >= 0 && vals.Length > colMap[24])
                {
                    vmImport.ItemSellingPrice = CTypeHelper.ToStr(vals[colMap[24]], string.Empty).Trim();
                }
                if (colMap[25] >= 0 && vals.Length > colMap[25])
                {
                    vmImport.Margin = CTypeHelper.ToStr(vals[colMap[25]], string.Empty).Trim();
                }
                if (colMap[26] >= 0 && vals.Length > colMap[26])
                {
                    vmImport.ItemSellingPriceTaxInclusive = CTypeHelper.ToStr(vals[colMap[26]], string.Empty).Trim();
                }
                if (colMap[27] >= 0 && vals.Length > colMap[27])
                {
                    // Key 27 falls back to the quantity minimum from CGlobal.GetMinimumValue, as
                    // in the other item imports.
                    vmImport.MinQty = CTypeHelper.ToStr(vals[colMap[27]], CGlobal.GetMinimumValue(CLocale.DigitsAfterDecimalInQuantity).ToString()).Trim();
                }
                if (colMap[28] >= 0 && vals.Length > colMap[28])
                {
                    vmImport.MaxQty = CTypeHelper.ToStr(vals[colMap[28]], string.Empty).Trim();
                }
                if (colMap[29] >= 0 && vals.Length > colMap[29])
                {
                    vmImport.Rack = CTypeHelper.ToStr(vals[colMap[29]], string.Empty).Trim();
                }
                if (colMap[30] >= 0 && vals.Length > colMap[30])
                {
                    vmImport.SupplierAccountNumber = CTypeHelper.ToStr(vals[colMap[30]], string.Empty).Trim();
                }
                vmImport.DefaultImage = CTypeHelper.FromImage(Properties.Resources.blank);
                vmImport.IsValid = true;
            }
            return vmImport;
        }

        #endregion Import from File
        #region Customer and Supplier

        /// <summary>
        /// Backing field for DefaultCountry. Once filled it is kept for the process lifetime, so a
        /// later change of the profile country or of the countries cache is not picked up.
        /// </summary>
        private static VMCacheStrItem m_DefaultCountry = null;

        /// <summary>
        /// Country used when an import row has no country column or names a country not in the
        /// cache. It is computed on first use from the licensed profile's CountryISO.
        /// </summary>
        private static VMCacheStrItem DefaultCountry
        {
            get
            {
                if (m_DefaultCountry == null)
                {
                    // Matches the cached country whose Val equals the profile's CountryISO,
                    // ignoring case. CLicenseInfo.INSTANCE must be a CProfile, because the as cast
                    // gives null otherwise and reading CountryISO then throws.
                    m_DefaultCountry = CClientContext.Current.LinkedPOS.Cache.Countries.FirstOrDefault((cntry) => { return string.Compare(cntry.Val, (CLicenseInfo.INSTANCE as CProfile).CountryISO, true) == 0; });
                    if (m_DefaultCountry == null) // default UK
                    {
                        // OfcId -1 marks this entry as built here, not taken from the cache.
                        m_DefaultCountry = new VMCacheStrItem() { Txt = "United Kingdom", Val = "GB", OfcId = -1 };
                    }
                }
                return m_DefaultCountry;
            }
        }

        /// <summary>
        /// Parses one delimited line into a customer or supplier import view model, using
        /// CsvSupplierColIdx keys in colMap. The account number column must be mapped, although a
        /// blank account value is accepted. The supplier name must be non-blank. A country name
        /// found in CountriesByName sets the matching ISO code. An unknown name is replaced by the
        /// default country's name and code, so the row is kept rather than rejected.
        /// </summary>
        public static CImportAccountViewModel ToCustomerOrSupplierImportViewModel(this CImportAccountViewModel vmImport, string lineText, char separator, Dictionary<int, int> colMap)
        {
            if (vmImport != null && colMap != null && colMap.Count > 0 && !string.IsNullOrWhiteSpace(lineText))
            {
                string[] vals = lineText.Split(separator);
                if (vals == null || vals.Length == 0)
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.AccountNumber] < 0) // Account Number is mandatory field
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                // The mapping was checked just above, so only the line length decides whether the
                // account number is read.
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.AccountNumber] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.AccountNumber])
                {
                    vmImport.AccountNumber = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.AccountNumber]], string.Empty).Trim();
                }
                // An unmapped SupplierName has a negative position and is skipped, leaving the
                // name blank so the row is marked invalid.
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.SupplierName] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.SupplierName]) // Supplier Name is mandatory field
                {
                    vmImport.SupplierName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.SupplierName]], string.Empty).Trim();
                }
                if (string.IsNullOrWhiteSpace(vmImport.SupplierName))
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ContactPerson] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ContactPerson])
                {
                    vmImport.ContactPersonName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ContactPerson]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.IdentityTypeName] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.IdentityTypeName])
                {
                    vmImport.IdentityTypeName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.IdentityTypeName]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.RegistrationNumber] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.RegistrationNumber])
                {
                    vmImport.RegistrationNumber = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.RegistrationNumber]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Email] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Email])
                {
                    vmImport.Email = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Email]], string.Empty).Trim();
                }

                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Status] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Status])
                {
                    vmImport.Status = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Status]], string.Empty).Trim();
                }

                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Phone0] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Phone0])
                {
                    vmImport.Phone = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Phone0]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Fax] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Fax])
                {
                    vmImport.Fax = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Fax]], string.Empty).Trim();
                }

                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Address] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Address])
                {
                    vmImport.Address = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Address]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.City] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.City])
                {
                    vmImport.City = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.City]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.StateProvince] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.StateProvince])
                {
                    vmImport.StateOrProvince = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.StateProvince]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ZipCode] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ZipCode])
                {
                    vmImport.ZipCode = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ZipCode]], string.Empty).Trim();
                }
                // The default country is set first, so a row without a mapped country column still
                // ends up with a country.
                vmImport.CountryISO = DefaultCountry.Val;
                vmImport.CountryName = DefaultCountry.Txt;
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Country] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Country])
                {
                    vmImport.CountryName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Country]], string.Empty).Trim();
                    // The lookup uses the trimmed text as typed, so a name that differs from the
                    // cache key only in spelling falls back to the default country.
                    if (CClientContext.Current.LinkedPOS.Cache.CountriesByName.ContainsKey(vmImport.CountryName))
                    {
                        vmImport.CountryISO = CClientContext.Current.LinkedPOS.Cache.CountriesByName[vmImport.CountryName].CountryISOPK;
                    }
                    else
                    {
                        vmImport.CountryISO = DefaultCountry.Val;
                        vmImport.CountryName = DefaultCountry.Txt;
                    }
                }
                // Accepted rows get the blank resource image as their photograph.
                vmImport.Photograph = CTypeHelper.FromImage(Properties.Resources.blank);
                vmImport.IsValid = true;
            }
            return vmImport;
        }

        /// <summary>
        /// List-based twin of the line parser above, with the same CsvSupplierColIdx mapping, the
        /// same mandatory account and name rules and the same country fallback.
        /// </summary>
        public static CImportAccountViewModel ToCustomerOrSupplierImportViewModel(this CImportAccountViewModel vmImport, List<string> valueList, Dictionary<int, int> colMap)
        {
            if (vmImport != null && colMap != null && colMap.Count > 0 && valueList != null && valueList.Count > 0)
            {
                string[] vals = valueList.ToArray();
                if (vals == null || vals.Length == 0)
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.AccountNumber] < 0) // Account Number is mandatory field
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.AccountNumber] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.AccountNumber])
                {
                    vmImport.AccountNumber = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.AccountNumber]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.SupplierName] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.SupplierName]) // Supplier Name is mandatory field
                {
                    vmImport.SupplierName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.SupplierName]], string.Empty).Trim();
                }
                if (string.IsNullOrWhiteSpace(vmImport.SupplierName))
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ContactPerson] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ContactPerson])
                {
                    vmImport.ContactPersonName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ContactPerson]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.IdentityTypeName] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.IdentityTypeName])
                {
                    vmImport.IdentityTypeName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.IdentityTypeName]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.RegistrationNumber] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.RegistrationNumber])
                {
                    vmImport.RegistrationNumber = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.RegistrationNumber]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Email] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Email])
                {
                    vmImport.Email = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Email]], string.Empty).Trim();
                }

                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Status] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Status])
                {
                    vmImport.Status = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Status]], string.Empty).Trim();
                }

                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Phone0] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Phone0])
                {
                    vmImport.Phone = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Phone0]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Fax] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Fax])
                {
                    vmImport.Fax = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Fax]], string.Empty).Trim();
                }

                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Address] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Address])
                {
                    vmImport.Address = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Address]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.City] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.City])
                {
                    vmImport.City = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.City]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.StateProvince] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.StateProvince])
                {
                    vmImport.StateOrProvince = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.StateProvince]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ZipCode] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ZipCode])
                {
                    vmImport.ZipCode = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.ZipCode]], string.Empty).Trim();
                }
                vmImport.CountryISO = DefaultCountry.Val;
                vmImport.CountryName = DefaultCountry.Txt;
                if (colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Country] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Country])
                {
                    vmImport.CountryName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvSupplierColIdx.Country]], string.Empty).Trim();
                    if (CClientContext.Current.LinkedPOS.Cache.CountriesByName.ContainsKey(vmImport.CountryName))
                    {
                        vmImport.CountryISO = CClientContext.Current.LinkedPOS.Cache.CountriesByName[vmImport.CountryName].CountryISOPK;
                    }
                    else
                    {
                        vmImport.CountryISO = DefaultCountry.Val;
                        vmImport.CountryName = DefaultCountry.Txt;
                    }
                }
                vmImport.Photograph = CTypeHelper.FromImage(Properties.Resources.blank);
                vmImport.IsValid = true;
            }
            return vmImport;
        }

        /// <summary>
        /// Supplier-only import keyed by fixed positions 0 to 30 in colMap. Key 0 is the account
        /// number, which must be mapped; key 1 is the name, which must be non-blank; key 19 is the
        /// country name. colMap must contain every key from 0 to 30, or the indexer throws. The
        /// other fields, such as bank, tax and payment details, are stored as trimmed text.
        /// </summary>
        public static CImportAccountViewModel ToSupplierImportViewModel(this CImportAccountViewModel vmImport, List<string> valueList, Dictionary<int, int> colMap)
        {
            if (vmImport != null && colMap != null && colMap.Count > 0 && valueList != null && valueList.Count > 0)
            {
                string[] vals = valueList.ToArray();
                if (vals == null || vals.Length == 0)
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[0] < 0) // Account Number is mandatory field
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[0] >= 0 && vals.Length > colMap[0])
                {
                    vmImport.AccountNumber = CTypeHelper.ToStr(vals[colMap[0]], string.Empty).Trim();
                }
                if (colMap[1] >= 0 && vals.Length > colMap[1]) // Supplier Name is mandatory field
                {
                    vmImport.SupplierName = CTypeHelper.ToStr(vals[colMap[1]], string.Empty).Trim();
                }
                if (string.IsNullOrWhiteSpace(vmImport.SupplierName))
                {
                    vmImport.IsValid = false;
                    return vmImport;
                }
                if (colMap[2] >= 0 && vals.Length > colMap[2])
                {
                    vmImport.ContactPersonName = CTypeHelper.ToStr(vals[colMap[2]], string.Empty).Trim();
                }
                if (colMap[3] >= 0 && vals.Length > colMap[3])
                {
                    vmImport.ContactPersonMobile = CTypeHelper.ToStr(vals[colMap[3]], string.Empty).Trim();
                }
                if (colMap[4] >= 0 && vals.Length > colMap[4])
                {
                    vmImport.Phone = CTypeHelper.ToStr(vals[colMap[4]], string.Empty).Trim();
                }
                if (colMap[5] >= 0 && vals.Length > colMap[5])
                {
                    vmImport.OfficeNumber = CTypeHelper.ToStr(vals[colMap[5]], string.Empty).Trim();
                }
                if (colMap[6] >= 0 && vals.Length > colMap[6])
                {
                    vmImport.Fax = CTypeHelper.ToStr(vals[colMap[6]], string.Empty).Trim();
                }
                if (colMap[7] >= 0 && vals.Length > colMap[7])
                {
                    vmImport.Email = CTypeHelper.ToStr(vals[colMap[7]], string.Empty).Trim();
                }

                if (colMap[8] >= 0 && vals.Length > colMap[8])
                {
                    vmImport.Status = CTypeHelper.ToStr(vals[colMap[8]], string.Empty).Trim();
                }

                if (colMap[9] >= 0 && vals.Length > colMap[9])
                {
                    vmImport.RegistrationNumber = CTypeHelper.ToStr(vals[colMap[9]], string.Empty).Trim();
                }
                if (colMap[10] >= 0 && vals.Length > colMap[10])
                {
                    vmImport.NTN = CTypeHelper.ToStr(vals[colMap[10]], string.Empty).Trim();
                }
                if (colMap[11] >= 0 && vals.Length > colMap[11])
                {
                    vmImport.STRN = CTypeHelper.ToStr(vals[colMap[11]], string.Empty).Trim();
                }
                if (colMap[12] >= 0 && vals.Length > colMap[12])
                {
                    vmImport.WithholdingTax = CTypeHelper.ToStr(vals[colMap[12]], string.Empty).Trim();
                }
                if (colMap[13] >= 0 && vals.Length > colMap[13])
                {
                    vmImport.TaxStatus = CTypeHelper.ToStr(vals[colMap[13]], string.Empty).Trim();
                }

                if (colMap[14] >= 0 && vals.Length > colMap[14])
                {
                    vmImport.Address = CTypeHelper.ToStr(vals[colMap[14]], string.Empty).Trim();
                }
                if (colMap[15] >= 0 && vals.Length > colMap[15])
                {
                    vmImport.City = CTypeHelper.ToStr(vals[colMap[15]], string.Empty).Trim();
                }
                if (colMap[16] >= 0 && vals.Length > colMap[16])
                {
                    vmImport.District = CTypeHelper.ToStr(vals[colMap[16]], string.Empty).Trim();
                }
                if (colMap[17] >= 0 && vals.Length > colMap[17])
                {
                    vmImport.StateOrProvince = CTypeHelper.ToStr(vals[colMap[17]], string.Empty).Trim();
                }
                if (colMap[18] >= 0 && vals.Length > colMap[18])
                {
                    vmImport.ZipCode = CTypeHelper.ToStr(vals[colMap[18]], string.Empty).Trim();
                }
                // The default country is set before the country column is read, as in the other
                // account imports, and an unknown country name is replaced by it.
                vmImport.CountryISO = DefaultCountry.Val;
                vmImport.CountryName = DefaultCountry.Txt;
                if (colMap[19] >= 0 && vals.Length > colMap[19])
                {
                    vmImport.CountryName = CTypeHelper.ToStr(vals[colMap[19]], string.Empty).Trim();
                    if (CClientContext.Current.LinkedPOS.Cache.CountriesByName.ContainsKey(vmImport.CountryName))
                    {
                        vmImport.CountryISO = CClientContext.Current.LinkedPOS.Cache.CountriesByName[vmImport.CountryName].CountryISOPK;
                    }
                    else
                    {
                        vmImport.CountryISO = DefaultCountry.Val;
                        vmImport.CountryName = DefaultCountry.Txt;
                    }
                }

                if (colMap[20] >= 0 && vals.Length > colMap[20])
                {
                    vmImport.BankAccountTitle = CTypeHelper.ToStr(vals[colMap[20]], string.Empty).Trim();
                }
                if (colMap[21] >= 0 && vals.Length > colMap[21])
                {
                    vmImport.BankAccountNumber = CTypeHelper.ToStr(vals[colMap[21]], string.Empty).Trim();
                }
                if (colMap[22] >= 0 && vals.Length > colMap[22])
                {
                    vmImport.IBAN = CTypeHelper.ToStr(vals[colMap[22]], string.Empty).Trim();
                }
                if (colMap[23] >= 0 && vals.Length > colMap[23])
                {
                    vmImport.BankName = CTypeHelper.ToStr(vals[colMap[23]], string.Empty).Trim();
                }
                if (colMap[24] >= 0 && vals.Length > colMap[24])
                {
                    vmImport.BranchCode = CTypeHelper.ToStr(vals[colMap[24]], string.Empty).Trim();
                }
                if (colMap[25] >= 0 && vals.Length > colMap[25])
                {
                    vmImport.BranchAddress = CTypeHelper.ToStr(vals[colMap[25]], string.Empty).Trim();
                }

                if (colMap[26] >= 0 && vals.Length > colMap[26])
                {
                    vmImport.PaymentPeriod = CTypeHelper.ToStr(vals[colMap[26]], string.Empty).Trim();
                }
                if (colMap[27] >= 0 && vals.Length > colMap[27])
                {
                    vmImport.PaymentReceivingMethod = CTypeHelper.ToStr(vals[colMap[27]], string.Empty).Trim();
                }
                if (colMap[28] >= 0 && vals.Length > colMap[28])
                {
                    vmImport.PaymentReceivingPersonName = CTypeHelper.ToStr(vals[colMap[28]], string.Empty).Trim();
                }
                if (colMap[29] >= 0 && vals.Length > colMap[29])
                {
                    vmImport.PaymentReceivingPersonCNIC = CTypeHelper.ToStr(vals[colMap[29]], string.Empty).Trim();
                }
                if (colMap[30] >= 0 && vals.Length > colMap[30])
                {
                    vmImport.OrderReceivingReferenceTool = CTypeHelper.ToStr(vals[colMap[30]], string.Empty).Trim();
                }
                vmImport.Photograph = CTypeHelper.FromImage(Properties.Resources.blank);
                vmImport.IsValid = true;
            }
            return vmImport;
        }
        #endregion
        #region Stocks
        /// <summary>
        /// Parses a stock transfer row from a value list. At least one of the item code and item
        /// name columns must be mapped, and at least one of the two values must be non-blank.
        /// Quantity is parsed with a fallback of -1, so whenever the helper returns its fallback
        /// the row is rejected, like a parsed negative such as -2. A quantity of 0 is accepted.
        /// Each rejection sets FailReason to a short message.
        /// </summary>
        public static CImportStockTransferViewModel ToStockTransferImportViewModel(this CImportStockTransferViewModel vmImport, List<string> valueList, Dictionary<int, int> colMap)
        {
            int invalidQty = -1;
            if (vmImport != null && colMap != null && colMap.Count > 0 && valueList != null && valueList.Count > 0)
            {
                string[] vals = valueList.ToArray();
                if (vals == null || vals.Length == 0)
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Invalid data";
                    return vmImport;
                }
                // The row is rejected only when both columns are unmapped, so a file with codes
                // alone or names alone is accepted.
                if (colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemCode] < 0 && colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemName] < 0) // Item Code and Item Name is mandatory field
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Both Item Code and Item Name columns not mapped";
                    return vmImport;
                }

                if (colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemCode] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemCode])
                {
                    vmImport.ItemCode = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemCode]], string.Empty).Trim();
                }

                // With the name column unmapped, the position is negative and the name is not
                // read.
                if (colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemName] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemName])
                {
                    vmImport.ItemName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemName]], string.Empty).Trim();
                }
                if (string.IsNullOrWhiteSpace(vmImport.ItemCode) && string.IsNullOrWhiteSpace(vmImport.ItemName))
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Both Item Code and Item Name empty";
                    return vmImport;
                }

                if (colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.Quantity] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.Quantity])
                {
                    vmImport.Quantity = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.Quantity]], string.Empty).Trim();
                }

                // The fallback of -1 sits below the zero limit on purpose, so it falls on the
                // rejection path with the quoted text in the message.
                if (CTypeHelper.ToDecimal(vmImport.Quantity, invalidQty).Value < 0.0M)
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = string.Format("Invalid quantity {0}", vmImport.Quantity);
                    return vmImport;
                }
                vmImport.IsValid = true;
            }
            return vmImport;
        }

        /// <summary>
        /// Line-based twin of the stock transfer parser. Here the quantity is read before the blank
        /// code and name check, so a rejected row may still carry its quantity text.
        /// </summary>
        public static CImportStockTransferViewModel ToStockTransferImportViewModel(this CImportStockTransferViewModel vmImport, string lineText, char separator, Dictionary<int, int> colMap)
        {
            int invalidQty = -1;
            if (vmImport != null && colMap != null && colMap.Count > 0 && !string.IsNullOrWhiteSpace(lineText))
            {
                string[] vals = lineText.Split(separator);
                if (vals == null || vals.Length == 0)
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Invalid data";
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemCode] < 0 && colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemName] < 0) // Item Code and Item Name is mandatory field
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Both Item Code and Item Name columns not mapped";
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemCode] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemCode])
                {
                    vmImport.ItemCode = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemCode]], string.Empty).Trim();
                }

                if (colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemName] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemName])
                {
                    vmImport.ItemName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.ItemName]], string.Empty).Trim();
                }

                if (colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.Quantity] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.Quantity])
                {
                    vmImport.Quantity = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvStkTransferColIdx.Quantity]], string.Empty).Trim();
                }
                if (string.IsNullOrWhiteSpace(vmImport.ItemCode) && string.IsNullOrWhiteSpace(vmImport.ItemName))
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Both Item Code and Item Name empty";
                    return vmImport;
                }

                if (CTypeHelper.ToDecimal(vmImport.Quantity, invalidQty).Value < 0.0M)
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = string.Format("Invalid quantity {0}", vmImport.Quantity);
                    return vmImport;
                }
                vmImport.IsValid = true;
            }
            return vmImport;
        }

        /// <summary>
        /// Parses a purchase order item row from a value list. It needs a code or a name, then
        /// checks price and quantity with a -1 fallback, rejecting a negative result with "Invalid
        /// price" or "Invalid quantity". Price, quantity and expiry lookups are guarded with
        /// ContainsKey, so colMap may omit those keys. The price key comes from CsvItemSpEdtColIdx,
        /// while the other keys come from CsvItemColIdx. Expiry is stored as text and not
        /// validated.
        /// </summary>
        public static CImportPurchaseOrderItemsViewModel ToItemImportViewModel(this CImportPurchaseOrderItemsViewModel vmImport, List<string> valueList, Dictionary<int, int> colMap)
        {
            int invalidQty = -1;
            if (vmImport != null && colMap != null && colMap.Count > 0 && valueList != null && valueList.Count > 0)
            {
                string[] vals = valueList.ToArray();
                if (vals == null || vals.Length == 0)
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Invalid data";
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemCode] < 0 && colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemName] < 0) // Item Code and Item Name is mandatory field
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Both Item Code and Item Name columns not mapped";
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemCode] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemCode])
                {
                    vmImport.ItemCode = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemCode]], string.Empty).Trim();
                }

                if (colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemName] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemName])
                {
                    vmImport.ItemName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemName]], string.Empty).Trim();
                }
                if (string.IsNullOrWhiteSpace(vmImport.ItemCode) && string.IsNullOrWhiteSpace(vmImport.ItemName))
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Both Item Code and Item Name empty";
                    return vmImport;
                }
                if (colMap.ContainsKey((int)CTableColumn.Import.CsvItemSpEdtColIdx.ItemPrice) && colMap[(int)CTableColumn.Import.CsvItemSpEdtColIdx.ItemPrice] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvItemSpEdtColIdx.ItemPrice])
                {
                    vmImport.ItemPrice = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvItemSpEdtColIdx.ItemPrice]], string.Empty).Trim();
                }
                // An unmapped price leaves ItemPrice as it was. If the helper then returns its
                // fallback, the row fails as an invalid price, so in practice the price column is
                // needed unless ItemPrice was already set.
                if (CTypeHelper.ToDecimal(vmImport.ItemPrice, invalidQty).Value < 0.0M)
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = string.Format("Invalid price {0}", vmImport.ItemPrice);
                    return vmImport;
                }

                if (colMap.ContainsKey((int)CTableColumn.Import.CsvItemColIdx.ItemQuantity) && colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemQuantity] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemQuantity])
                {
                    vmImport.Quantity = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemQuantity]], string.Empty).Trim();
                }
                if (colMap.ContainsKey((int)CTableColumn.Import.CsvItemColIdx.ItemExpiry) && colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemExpiry] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemExpiry])
                {
                    vmImport.Expiry = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemExpiry]], string.Empty).Trim();
                }
                if (CTypeHelper.ToDecimal(vmImport.Quantity, invalidQty).Value < 0.0M)
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = string.Format("Invalid quantity {0}", vmImport.Quantity);
                    return vmImport;
                }
                vmImport.IsValid = true;
            }
            return vmImport;
        }

        /// <summary>
        /// Line-based twin of the purchase order item parser. Its price, quantity and expiry
        /// lookups have no ContainsKey guard, and the price key comes from CsvItemColIdx, so colMap
        /// must hold those keys here.
        /// </summary>
        public static CImportPurchaseOrderItemsViewModel ToItemImportViewModel(this CImportPurchaseOrderItemsViewModel vmImport, string lineText, char separator, Dictionary<int, int> colMap)
        {
            int invalidQty = -1;
            if (vmImport != null && colMap != null && colMap.Count > 0 && !string.IsNullOrWhiteSpace(lineText))
            {
                string[] vals = lineText.Split(separator);
                if (vals == null || vals.Length == 0)
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Invalid data";
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemCode] < 0 && colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemName] < 0) // Item Code and Item Name is mandatory field
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Both Item Code and Item Name columns not mapped";
                    return vmImport;
                }
                if (colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemCode] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemCode])
                {
                    vmImport.ItemCode = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemCode]], string.Empty).Trim();
                }

                if (colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemName] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemName])
                {
                    vmImport.ItemName = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemName]], string.Empty).Trim();
                }
                if (string.IsNullOrWhiteSpace(vmImport.ItemCode) && string.IsNullOrWhiteSpace(vmImport.ItemName))
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = "Both Item Code and Item Name empty";
                    return vmImport;
                }

                if (colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemPrice] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemPrice])
                {
                    vmImport.ItemPrice = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemPrice]], string.Empty).Trim();
                }
                if (CTypeHelper.ToDecimal(vmImport.ItemPrice, invalidQty).Value < 0.0M)
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = string.Format("Invalid price {0}", vmImport.ItemPrice);
                    return vmImport;
                }

                if (colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemQuantity] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemQuantity])
                {
                    vmImport.Quantity = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemQuantity]], string.Empty).Trim();
                }
                if (colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemExpiry] >= 0 && vals.Length > colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemExpiry])
                {
                    vmImport.Expiry = CTypeHelper.ToStr(vals[colMap[(int)CTableColumn.Import.CsvItemColIdx.ItemExpiry]], string.Empty).Trim();
                }
                if (CTypeHelper.ToDecimal(vmImport.Quantity, invalidQty).Value < 0.0M)
                {
                    vmImport.IsValid = false;
                    vmImport.FailReason = string.Format("Invalid quantity {0}", vmImport.Quantity);
                    return vmImport;
                }
                vmImport.IsValid = true;
            }
            return vmImport;
        }

        #endregion

        #region Weighing Scale

        /// <summary>
        /// Processes the weighing scale barcode.
        /// </summary>
        /// <param name="_WeighingScaleBarcode">The full barcode from the weighing scale</param>
        /// <param name="_BarcodePrefix">The Barcode Prefix</param>
        /// <param name="_ItemCodeLength">Length of the Item Code</param>
        /// <param name="_BarcodeContains">Whether the barcode contains the price or the quantity.</param>
        /// <param name="_PriceOrQuantityStartPosition">The starting position of Price or Quantity</param>
        /// <param name="_RemoveLeadingZeros">if set to <c>true</c> [remove leading zeros].</param>
        /// <param name="_RemoveTrailingZeros">if set to <c>true</c> [remove trailing zeros].</param>
        /// <param name="_BarcodeHasLastDigitAsCheckDigit">if set to <c>true</c> the weighing scale barcode has the last digit as check digit.</param>
        public static CWeighingScaleBarcodeDetails ProcessWeighingScaleBarcode(this string _WeighingScaleBarcode, string _BarcodePrefix, int _ItemCodeLength, enWeighingScaleBarcodeContains _BarcodeContains, int _PriceOrQuantityStartPosition, int _DigitsAfterDecimalInPrice, int _DigitsAfterDecimalInQuantity, bool _RemoveLeadingZeros, bool _RemoveTrailingZeros, bool _BarcodeHasLastDigitAsCheckDigit)
        {
            // Splits a weighing-scale barcode into prefix, item code, item-code check digit and
            // price or quantity, then looks the item up in the client cache. With barcode
            // "2123459002507", prefix "2", item code length 5, start position 8, two price
            // decimals and a trailing check digit, the result is check digit "7", ItemCode
            // "12345", ItemCodeCheckDigit "9", PriceOrQuantity "00250" and a price of 2.50. A
            // blank barcode or prefix returns InvalidWeighingScaleBarcode and nothing else.
            CWeighingScaleBarcodeDetails WeighingScaleBarcodeDetails = new CWeighingScaleBarcodeDetails();
            if (string.IsNullOrWhiteSpace(_WeighingScaleBarcode) || string.IsNullOrWhiteSpace(_BarcodePrefix))
            {
                WeighingScaleBarcodeDetails.Code = enReturnCode.InvalidWeighingScaleBarcode;
                return WeighingScaleBarcodeDetails;
            }
            WeighingScaleBarcodeDetails.WeighingScaleBarCode = (_WeighingScaleBarcode ?? "").Trim();
            decimal priceOrQuantity = 0.0M;
            string weighingReel = (_WeighingScaleBarcode ?? "").Trim();
            string fullBarcode = (_WeighingScaleBarcode ?? "").Trim();
            // The prefix is trimmed before its length is used, so surrounding spaces in the
            // configured prefix do not shift the item code.
            _BarcodePrefix = (_BarcodePrefix ?? "").Trim();
            if (weighingReel.Length >= _BarcodePrefix.Length)
            {
                // Prefix is recorded only on a real match, but the prefix's length is removed
                // either way. A barcode starting with other characters therefore still loses that
                // many leading characters.
                if (weighingReel.StartsWith(_BarcodePrefix))
                {
                    WeighingScaleBarcodeDetails.Prefix = _BarcodePrefix;
                }
                weighingReel = weighingReel.Substring(_BarcodePrefix.Length);
            }

            if (_BarcodeHasLastDigitAsCheckDigit && weighingReel.Length > 0)
            {
                // The check digit is removed from the remaining text first, so a short barcode
                // does not end its item code with it.
                WeighingScaleBarcodeDetails.PriceOrQuantityCheckDigit = string.Format("{0}", weighingReel[weighingReel.Length - 1]);
                weighingReel = weighingReel.Substring(0, weighingReel.Length - 1);
            }

            // The item code is the first _ItemCodeLength characters after the prefix. Shorter
            // remaining text is kept whole.
            if (weighingReel.Length > _ItemCodeLength)
            {
                weighingReel = weighingReel.Substring(0, _ItemCodeLength);
            }
            if (_RemoveLeadingZeros)
            {
                // Trimming zeros changes the cache key below: with leading zeros removed, "01234"
                // is looked up as "1234".
                weighingReel = weighingReel.TrimStart('0');
            }
            if (_RemoveTrailingZeros)
            {
                weighingReel = weighingReel.TrimEnd('0');
            }
            WeighingScaleBarcodeDetails.ItemCode = weighingReel;
            // The prefix plus the item code as finally kept gives the position where any item-code
            // check digits begin. Zero trimming shortens this length as well.
            int actualBCPrefixItemLen = (string.Format("{0}{1}", WeighingScaleBarcodeDetails.Prefix, WeighingScaleBarcodeDetails.ItemCode).Length);
            int itemCodecheckDigitIdx = _PriceOrQuantityStartPosition - 1;
            // Characters between the end of the item code and the price start are taken as the
            // item-code check digit. In the example, positions 6 to 7 hold "9". When the price
            // starts right after the item code, nothing is taken.
            if (actualBCPrefixItemLen < itemCodecheckDigitIdx)
            {
                if (fullBarcode.Length > actualBCPrefixItemLen)
                {
                    if (fullBarcode.Length > (actualBCPrefixItemLen + (itemCodecheckDigitIdx - actualBCPrefixItemLen)))
                    {
                        WeighingScaleBarcodeDetails.ItemCodeCheckDigit = fullBarcode.Substring(actualBCPrefixItemLen, (itemCodecheckDigitIdx - actualBCPrefixItemLen));
                    }
                    else
                    {
                        WeighingScaleBarcodeDetails.ItemCodeCheckDigit = fullBarcode.Substring(actualBCPrefixItemLen);
                    }
                }
            }

            // A barcode too short to reach the start position keeps this all-zero text, which
            // parses to a price or quantity of 0.
            string itemPriceOrQuantity = "000000";
            // _PriceOrQuantityStartPosition is 1-based, so start position 8 reads from index 7 of
            // the full trimmed barcode to its end.
            if (fullBarcode.Length > (_PriceOrQuantityStartPosition - 1))
            {
                itemPriceOrQuantity = fullBarcode.Substring(_PriceOrQuantityStartPosition - 1);
                WeighingScaleBarcodeDetails.PriceOrQuantity = fullBarcode.Substring(_PriceOrQuantityStartPosition - 1);
                if (_BarcodeHasLastDigitAsCheckDigit && itemPriceOrQuantity.Length > 0)
                {
                    itemPriceOrQuantity = itemPriceOrQuantity.Substring(0, itemPriceOrQuantity.Length - 1);
                    WeighingScaleBarcodeDetails.PriceOrQuantity = string.Format("{0}", itemPriceOrQuantity);
                }
            }
            if (!string.IsNullOrWhiteSpace(itemPriceOrQuantity))
            {
                if (_BarcodeContains == enWeighingScaleBarcodeContains.Price)
                {
                    // The decimal point is inserted from the right: "00250" with two decimals
                    // becomes "002.50", which is 2.50. Text no longer than the decimal count is
                    // parsed without a point, so "25" with two decimals is read as 25.
                    if (itemPriceOrQuantity.Length > _DigitsAfterDecimalInPrice)
                    {
                        itemPriceOrQuantity = itemPriceOrQuantity.Insert(itemPriceOrQuantity.Length - _DigitsAfterDecimalInPrice, ".");
                        priceOrQuantity = Math.Round(CTypeHelper.ToDecimal(itemPriceOrQuantity, 0.0M).Value, _DigitsAfterDecimalInPrice);
                    }
                    else
                    {
                        priceOrQuantity = Math.Round(CTypeHelper.ToDecimal(itemPriceOrQuantity, 0.0M).Value, _DigitsAfterDecimalInPrice);
                    }
                }
                else if (_BarcodeContains == enWeighingScaleBarcodeContains.Quantity)
                {
                    // Quantity uses its own decimal count: "00250" with three decimals becomes
                    // "00.250", which is 0.250.
                    if (itemPriceOrQuantity.Length > _DigitsAfterDecimalInQuantity)
                    {
                        itemPriceOrQuantity = itemPriceOrQuantity.Insert(itemPriceOrQuantity.Length - _DigitsAfterDecimalInQuantity, ".");
                        priceOrQuantity = Math.Round(CTypeHelper.ToDecimal(itemPriceOrQuantity, 0.0M).Value, _DigitsAfterDecimalInQuantity);
                    }
                    else
                    {
                        priceOrQuantity = Math.Round(CTypeHelper.ToDecimal(itemPriceOrQuantity, 0.0M).Value, _DigitsAfterDecimalInQuantity);
                    }
                }
            }
            // The lookup key is the item code after prefix removal, truncation and zero trimming.
            // An unknown code gets the localized not-found name and a unit price of 0, with Item
            // left unset.
            if (CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode.ContainsKey(weighingReel))
            {
                WeighingScaleBarcodeDetails.Item = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode[weighingReel];
                if (WeighingScaleBarcodeDetails.Item != null)
                {
                    WeighingScaleBarcodeDetails.ItemName = WeighingScaleBarcodeDetails.Item.ItemName;
                    WeighingScaleBarcodeDetails.SellingPricePerUnit = WeighingScaleBarcodeDetails.Item.SellingPricePerUnit;
                }
            }
            else
            {
                WeighingScaleBarcodeDetails.ItemName = CLocale.GetTextByName("ITEM_NOT_FOUND", "Item Not Found");
                WeighingScaleBarcodeDetails.SellingPricePerUnit = 0.0M;
            }
            if (_BarcodeContains == enWeighingScaleBarcodeContains.Price)
            {
                WeighingScaleBarcodeDetails.Price = priceOrQuantity;
                if (WeighingScaleBarcodeDetails.Item != null && WeighingScaleBarcodeDetails.Item.SellingPricePerUnit != 0.0M)
                {
                    // A price barcode gives quantity = price / unit price. For 1.50 at 3.00 per
                    // unit the quantity is 0.5. A unit price of zero leaves the quantity unset.
                    WeighingScaleBarcodeDetails.Quantity = Math.Round(priceOrQuantity / WeighingScaleBarcodeDetails.Item.SellingPricePerUnit, CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity);
                }
            }
            else
            {
                // A quantity barcode gives price = quantity × unit price, rounded to the weighing
                // price precision: 0.250 at 4.00 per unit gives 1.00. With no cached item, Price
                // is left unset.
                WeighingScaleBarcodeDetails.Quantity = priceOrQuantity;
                if (WeighingScaleBarcodeDetails.Item != null)
                {
                    WeighingScaleBarcodeDetails.Price = Math.Round(priceOrQuantity * WeighingScaleBarcodeDetails.Item.SellingPricePerUnit, CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInPrice);
                }
            }
            return WeighingScaleBarcodeDetails;
        }

        /// <summary>
        /// Shows the barcode parts.
        /// </summary>
        /// <param name="lbBarcodeParts">The barcode parts list box.</param>
        /// <param name="barCode">The barcode.</param>
        /// <param name="_BarcodePrefix">The _ barcode prefix.</param>
        /// <param name="_ItemCodeLength">Length of the _ item code.</param>
        /// <param name="_PriceOrQuantityStartPosition">The _ price or quantity start position.</param>
        /// <param name="_BarcodeHasLastDigitAsCheckDigit">if set to <c>true</c> [_ barcode has last digit as check digit].</param>
        public static void ShowBarcodeParts(this ListView lbBarcodeParts, string barCode, string _BarcodePrefix, int _ItemCodeLength, int _PriceOrQuantityStartPosition, bool _BarcodeHasLastDigitAsCheckDigit)
        {
            // Lays out a barcode in a ListView as a character grid: one 35-pixel column per
            // character, a header row of 1-based positions and a row of the characters. It then
            // colours the regions: prefix, item code, gap before the price, price or quantity, and
            // the trailing check digit. Spaces are removed before layout, so positions match the
            // barcode without spaces. Existing columns and items are cleared first.
            barCode = (barCode ?? "").Trim().Replace(" ", "");
            lbBarcodeParts.Columns.Clear();
            lbBarcodeParts.Items.Clear();
            if (barCode.Length > 0)
            {
                List<string> sPos = new List<string>();
                List<string> sVals = new List<string>();
                for (int i = 0; i < barCode.Length; i++)
                {
                    lbBarcodeParts.Columns.Add((i + 1).ToString() ?? "", 35);
                    sPos.Add((i + 1).ToString() ?? "");
                    sVals.Add(barCode[i].ToString());
                    lbBarcodeParts.Columns[i].TextAlign = HorizontalAlignment.Center;
                }
                // UseItemStyleForSubItems is turned off so the per-cell ForeColor and BackColor
                // set below are drawn instead of the row style.
                lbBarcodeParts.Items.Add(new ListViewItem(sPos.ToArray()) { UseItemStyleForSubItems = false });
                lbBarcodeParts.Items.Add(new ListViewItem(sVals.ToArray()) { UseItemStyleForSubItems = false });

                // The prefix is greyed only when the barcode starts with it. The item code
                // colouring below still begins at the prefix length.
                if (!string.IsNullOrWhiteSpace(_BarcodePrefix) && barCode.StartsWith(_BarcodePrefix) == true)
                {
                    for (int i = 0; i < _BarcodePrefix.Length; i++)
                    {
                        lbBarcodeParts.Items[0].SubItems[i].BackColor = Color.LightGray;
                        lbBarcodeParts.Items[1].SubItems[i].BackColor = Color.LightGray;
                    }
                }
                if (_ItemCodeLength > 0)
                {
                    // The item code block is coloured right after the prefix. _BarcodePrefix is
                    // dereferenced here, so a null prefix throws even though the check above
                    // allows it. Colouring stops at the barcode end.
                    for (int i = _BarcodePrefix.Length; i < _ItemCodeLength + _BarcodePrefix.Length && i < barCode.Length; i++)
                    {
                        lbBarcodeParts.Items[0].SubItems[i].ForeColor = ThemeRenderer.Theme.TitlebarTextColor;
                        lbBarcodeParts.Items[0].SubItems[i].BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor1;
                        lbBarcodeParts.Items[1].SubItems[i].ForeColor = ThemeRenderer.Theme.TitlebarTextColor;
                        lbBarcodeParts.Items[1].SubItems[i].BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor1;
                    }
                }
                if (_ItemCodeLength > 0)
                {
                    // Cells between the end of the item code and the price start are greyed,
                    // covering any item-code check digits. The loop stops at the barcode end.
                    for (int i = (_BarcodePrefix.Length + _ItemCodeLength); i < _PriceOrQuantityStartPosition - 1 && i < barCode.Length; i++)
                    {
                        lbBarcodeParts.Items[0].SubItems[i].BackColor = Color.LightGray;
                        lbBarcodeParts.Items[1].SubItems[i].BackColor = Color.LightGray;
                    }
                }

                // _PriceOrQuantityStartPosition must be at least 1; a smaller value starts the
                // loop at a negative index, and SubItems throws.
                if (!_BarcodeHasLastDigitAsCheckDigit)
                {
                    for (int i = (_PriceOrQuantityStartPosition - 1); i < barCode.Length; i++)
                    {
                        lbBarcodeParts.Items[0].SubItems[i].ForeColor = ThemeRenderer.Theme.TitlebarTextColor;
                        lbBarcodeParts.Items[0].SubItems[i].BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
                        lbBarcodeParts.Items[1].SubItems[i].ForeColor = ThemeRenderer.Theme.TitlebarTextColor;
                        lbBarcodeParts.Items[1].SubItems[i].BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
                    }
                }
                else
                {
                    // The loop stops one short of the end so the check digit keeps its own colour.
                    for (int i = (_PriceOrQuantityStartPosition - 1); i < (barCode.Length - 1); i++)
                    {
                        lbBarcodeParts.Items[0].SubItems[i].ForeColor = ThemeRenderer.Theme.TitlebarTextColor;
                        lbBarcodeParts.Items[0].SubItems[i].BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
                        lbBarcodeParts.Items[1].SubItems[i].ForeColor = ThemeRenderer.Theme.TitlebarTextColor;
                        lbBarcodeParts.Items[1].SubItems[i].BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
                    }
                    // The last character is greyed as the check digit.
                    if (barCode.Length > 0)
                    {
                        lbBarcodeParts.Items[0].SubItems[barCode.Length - 1].BackColor = Color.LightGray;
                        lbBarcodeParts.Items[1].SubItems[barCode.Length - 1].BackColor = Color.LightGray;
                    }
                }
            }
        }

        #endregion Weighing Scale

        #region FilteredView

        /// <summary>
        /// Returns a filtered and optionally sorted copy of a DataTable built through
        /// DataView.RowFilter, using only the first filter in the list. The column name is
        /// bracketed with backslashes and closing brackets escaped, so "Qty]x" becomes "[Qty\]x]".
        /// Numeric types become an equality or an inclusive range, DateTime becomes a #-delimited
        /// range and other types become a LIKE contains match. A null table or one with no columns
        /// returns null. With no filters, only the sort applies.
        /// </summary>
        public static DataTable GetFilteredDataTable(this List<CFilter> _FiltersList, DataTable _DataTable, string _SortByColumn = "")
        {
            if (_DataTable != null && _DataTable.Columns.Count > 0)
            {
                DataView dv = new DataView(_DataTable);
                if (_FiltersList?.Count > 0)
                {
                    CFilter fltr = _FiltersList[0];
                    string colName = "[" + (fltr.ColumnName ?? "").Replace("\\", "\\\\").Replace("]", "\\]") + "]";
                    string clrDataType = fltr.CLRDataType;
                    string strFrom = "";
                    string strTo = "";
                    List<object> vals = fltr.Values?.Count > 0 ? fltr.Values : new List<object>();
                    if (fltr.Values.Count > 0)
                    {
                        strFrom = fltr.Values[0] != null ? Convert.ToString(fltr.Values[0]) : "";
                    }
                    if (fltr.Values.Count > 1)
                    {
                        strTo = fltr.Values[1] != null ? Convert.ToString(fltr.Values[1]) : "";
                    }

                    if (string.Compare(clrDataType, TYPEOF_Int32, true) == 0 || string.Compare(clrDataType, TYPEOF_Decimal, true) == 0 || string.Compare(clrDataType, TYPEOF_Byte, true) == 0 || string.Compare(clrDataType, TYPEOF_Int16, true) == 0 || string.Compare(clrDataType, TYPEOF_Int64, true) == 0)
                    {//int, Decimal, Byte, Int16 and Int64
                        // Numbers are re-rendered through ToFilterNumber. Values "5" and "10" give
                        // "[Price]>=5 AND [Price]<=10". A value that does not parse, such as
                        // "1,5", turns the filter into "1 = 0", which matches no rows.
                        string numFrom = ToFilterNumber(strFrom);
                        string numTo = ToFilterNumber(strTo);
                        // A filter with no values sets no RowFilter, so the numeric case returns
                        // every row.
                        if (vals.Count > 1)
                        {
                            dv.RowFilter = (numFrom != null && numTo != null) ? string.Format("{0}>={1} AND {0}<={2}", colName, numFrom, numTo) : "1 = 0";
                        }
                        else if (vals.Count == 1)
                        {
                            dv.RowFilter = numFrom != null ? string.Format("{0}={1}", colName, numFrom) : "1 = 0";
                        }
                    }
                    else if (string.Compare(clrDataType, TYPEOF_DateTime, true) == 0)
                    {//System.DateTime
                        // '#' is stripped from both ends of the range, so a date text cannot close
                        // the # delimiters early.
                        dv.RowFilter = string.Format("{0}>=#{1}# AND {0}<=#{2}#", colName, strFrom.Replace("#", ""), strTo.Replace("#", ""));
                    }
                    else
                    { //all other types string
                        // Single quotes are doubled, so "O'Brien" becomes 'O''Brien' inside the
                        // LIKE pattern.
                        dv.RowFilter = string.Format("{0} LIKE '%{1}%'", colName, strFrom.Replace("'", "''"));
                    }
                }
                if (!string.IsNullOrWhiteSpace(_SortByColumn) && _DataTable.Columns.Contains(_SortByColumn))
                {
                    // Sort is set only for a column that exists, because DataView throws on an
                    // unknown sort column.
                    dv.Sort = _SortByColumn;
                }
                // ToTable copies the visible rows into a new table, so edits to the result do not
                // reach _DataTable.
                return dv.ToTable();
            }
            return null;
        }

        /// <summary>
        /// Parses text as an invariant-culture decimal with exponents allowed and re-renders it
        /// invariantly, or returns null. "1e3" becomes "1000", and "12.50" stays "12.50". Only a
        /// normalised number reaches the RowFilter expression.
        /// </summary>
        private static string ToFilterNumber(string _Value)
        {
            decimal number;
            if (decimal.TryParse(_Value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return null;
        }

        #endregion

        #region Printing Helpers
        /// <summary>
        /// Hides a named FastReport text object and sets its height to 0. Other objects keep their
        /// positions; SuppressObject moves them. A null report, a blank name or a missing or
        /// non-text object does nothing.
        /// </summary>
        public static void SuppressTextObject(this Report _Report, string _TextObjectName)
        {
            if (_Report == null || string.IsNullOrWhiteSpace(_TextObjectName))
            {
                return;
            }
            TextObject txtObj = _Report.FindObject(_TextObjectName) as TextObject;
            if (txtObj != null)
            {
                txtObj.Height = 0;
                txtObj.Visible = false;
            }
        }

        /// <summary>
        /// Keeps the text object in place but empties it and lets it shrink, so FastReport can
        /// reduce its printed height without hiding the object.
        /// </summary>
        public static void SuppressTextObjectEx(this Report _Report, string _TextObjectName)
        {
            if (_Report == null || string.IsNullOrWhiteSpace(_TextObjectName))
            {
                return;
            }
            TextObject txtObj = _Report.FindObject(_TextObjectName) as TextObject;
            if (txtObj != null)
            {
                txtObj.CanShrink = true;
                txtObj.Text = "";
            }
        }

        /// <summary>
        /// Barcode counterpart of SuppressTextObjectEx: empties the barcode text and allows it to
        /// shrink.
        /// </summary>
        public static void SuppressBarcodeObjectEx(this Report _Report, string _TextObjectName)
        {
            if (_Report == null || string.IsNullOrWhiteSpace(_TextObjectName))
            {
                return;
            }
            BarcodeObject txtObj = _Report.FindObject(_TextObjectName) as BarcodeObject;
            if (txtObj != null)
            {
                txtObj.CanShrink = true;
                txtObj.Text = "";
            }
        }

        /// <summary>
        /// Suppress Report Object
        /// </summary>
        /// <param name="_Report">The report</param>
        /// <param name="_TextObjectName">Name of the text object</param>
        /// <param name="_ShiftObjects"></param>
        /// <param name="_AdjustHeight">objects whose Height[of Band] needs to be reduced</param>
        /// <param name="_HideObjects">objects to Hide</param>
        public static void SuppressObject(this Report _Report, string _TextObjectName, string[] _ShiftObjects, string[] _AdjustHeight, string[] _HideObjects = null)
        {
            // Collapses one report object and closes the gap it leaves. The target's height is
            // stored before it is set to 0 and hidden. The names in _HideObjects are hidden, those
            // in _ShiftObjects move up by the stored height, and those in _AdjustHeight, when they
            // are bands, shrink by it. Suppressing a text 20 units high moves the shift objects up
            // 20 and shrinks the bands by 20. _Report must be non-null, since FindObject is called
            // before any check.
            object reportObject = _Report.FindObject(_TextObjectName);
            if (reportObject == null)
            {
                return;
            }
            // The height stays 0 when the target is not a text, container, barcode or picture
            // object, so the shift and band steps then change nothing.
            float sppresdH = 0.0F;
            string objName = "";
            if (reportObject is TextObject)
            {
                TextObject txtObj = reportObject as TextObject;
                if (txtObj != null)
                {
                    sppresdH = txtObj.Height;
                    txtObj.Height = 0;
                    txtObj.Visible = false;
                }
            }
            else if (reportObject is ContainerObject) // Container object holds text and line type, we use container object to show bottom border
            {
                ContainerObject txtObj = reportObject as ContainerObject;
                if (txtObj != null)
                {
                    sppresdH = txtObj.Height;
                    txtObj.Height = 0;
                    txtObj.Visible = false;
                }
            }
            else if (reportObject is BarcodeObject)
            {
                BarcodeObject txtObj = reportObject as BarcodeObject;
                if (txtObj != null)
                {
                    sppresdH = txtObj.Height;
                    txtObj.Height = 0;
                    txtObj.Visible = false;
                }
            }
            else if (reportObject is PictureObject)
            {
                PictureObject txtObj = reportObject as PictureObject;
                if (txtObj != null)
                {
                    sppresdH = txtObj.Height;
                    txtObj.Height = 0;
                    txtObj.Visible = false;
                }
            }

            // Hidden objects keep their height and position; only visibility changes.
            objName = "";
            if (_HideObjects != null && _HideObjects.Length > 0)
            {
                for (int i = 0; i < _HideObjects.Length; i++)
                {
                    objName = _HideObjects[i];
                    if (!string.IsNullOrWhiteSpace(objName))
                    {
                        reportObject = _Report.FindObject(objName);
                        if (reportObject is TextObject)
                        {
                            (reportObject as TextObject).Visible = false;
                        }
                        else if (reportObject is ContainerObject)
                        {
                            (reportObject as ContainerObject).Visible = false;
                        }
                        else if (reportObject is BarcodeObject)
                        {
                            (reportObject as BarcodeObject).Visible = false;
                        }
                        else if (reportObject is PictureObject)
                        {
                            (reportObject as PictureObject).Visible = false;
                        }
                    }
                }
            }
            // Every listed shift object moves by the same stored height, whatever its distance
            // from the suppressed object.
            if (_ShiftObjects != null && _ShiftObjects.Length > 0)
            {
                for (int i = 0; i < _ShiftObjects.Length; i++)
                {
                    objName = _ShiftObjects[i];
                    if (!string.IsNullOrWhiteSpace(objName))
                    {
                        reportObject = _Report.FindObject(objName);
                        if (reportObject is TextObject)
                        {
                            TextObject txtObj = (reportObject as TextObject);
                            txtObj.Top = txtObj.Top - sppresdH;
                        }
                        else if (reportObject is ContainerObject)
                        {
                            ContainerObject txtObj = (reportObject as ContainerObject);
                            txtObj.Top = txtObj.Top - sppresdH;
                        }
                        else if (reportObject is BarcodeObject)
                        {
                            BarcodeObject txtObj = (reportObject as BarcodeObject);
                            txtObj.Top = txtObj.Top - sppresdH;
                        }
                        else if (reportObject is PictureObject)
                        {
                            PictureObject txtObj = (reportObject as PictureObject);
                            txtObj.Top = txtObj.Top - sppresdH;
                        }
                    }
                }
            }
            if (_AdjustHeight != null && _AdjustHeight.Length > 0)
            {
                for (int i = 0; i < _AdjustHeight.Length; i++)
                {
                    objName = _AdjustHeight[i];
                    if (!string.IsNullOrWhiteSpace(objName))
                    {
                        reportObject = _Report.FindObject(objName);
                        // Only these four band types are resized. A name that resolves to another
                        // kind of band or object is skipped.
                        if (reportObject is ReportTitleBand)
                        {
                            ReportTitleBand txtObj = (reportObject as ReportTitleBand);
                            txtObj.Height = txtObj.Height - sppresdH;
                        }
                        else if (reportObject is PageHeaderBand)
                        {
                            PageHeaderBand txtObj = (reportObject as PageHeaderBand);
                            txtObj.Height = txtObj.Height - sppresdH;
                        }
                        else if (reportObject is PageFooterBand)
                        {
                            PageFooterBand txtObj = (reportObject as PageFooterBand);
                            txtObj.Height = txtObj.Height - sppresdH;
                        }
                        else if (reportObject is ReportSummaryBand)
                        {
                            ReportSummaryBand txtObj = (reportObject as ReportSummaryBand);
                            txtObj.Height = txtObj.Height - sppresdH;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get Next Object Array Starting(exclusive) from specified start object
        /// </summary>
        /// <param name="_ObjectsArray">The goin objects</param>
        /// <param name="_ObjectName">Name of the text object</param>
        /// <param name="_LinkedObjects">objects to link with those that comes after object specified</param>
        public static string[] GetNextObjectArray(this string[] _ObjectsArray, string _ObjectName, Dictionary<string, string[]> _LinkedObjects)
        {
            // Returns the names that follow the first case-insensitive match of _ObjectName in the
            // array, followed by the linked names of those entries. It suits building a
            // SuppressObject shift list. With ["A","B","C"], "a" and links {"C": ["C1"]}, the
            // result is ["B","C","C1"]. No match, a null or empty array or a blank name returns an
            // empty array. Duplicates are not removed.
            List<string> lstObjs = new List<string>();
            if (_ObjectsArray != null && _ObjectsArray.Length > 0 && !string.IsNullOrWhiteSpace(_ObjectName))
            {
                int idx = -1; // no pos
                int len = _ObjectsArray.Length;
                for (int i = 0; i < len; i++)
                {
                    if (string.Compare(_ObjectName, _ObjectsArray[i], true) == 0)
                    {
                        idx = i;
                        break;
                    }
                }
                if (idx >= 0) // got da idx
                {
                    idx++;
                    for (; idx < len; idx++)
                    {
                        lstObjs.Add(_ObjectsArray[idx]);
                    }

                    if (_LinkedObjects != null)
                    {
                        List<string> lstLinkedObjs = new List<string>();
                        foreach (string item in lstObjs)
                        {
                            // Linked names are collected from the following entries only, and are
                            // appended after all of them instead of after their owner.
                            if (_LinkedObjects.ContainsKey(item))
                            {
                                lstLinkedObjs.AddRange(_LinkedObjects[item]);
                            }

                        }
                        if (lstLinkedObjs.Count > 0)
                        {
                            lstObjs.AddRange(lstLinkedObjs);
                        }
                    }
                }
            }
            return lstObjs.ToArray();
        }

        /// <summary>
        /// Prints the specified _ report.
        /// </summary>
        /// <param name="_Report">The report.</param>
        /// <param name="_PrinterName">Name of the _ printer.</param>
        /// <param name="_PaperSize">Size of the _ paper.</param>
        /// <param name="_UsePaperRoll">if set to <c>true</c> [_ use paper roll].</param>
        /// <param name="_ReportTitle">The _ report title.</param>
        public static void PrintEx(this Report _Report, string _PrinterName, string _PaperSize, string _ReportTitle = "", bool _UsePaperRoll = false, int _NoOfCopies = 1)
        {
            // Prints a report directly on the named printer, or on the default printer when the
            // name is blank or unknown per CPrinterHelper. A blank paper size shows a message and
            // falls back to "A4". If no printer settings are found, the error is logged and shown,
            // and the report opens in preview instead. If the paper size is not found, it is only
            // logged and nothing is printed. Sheet printing scales pages to the chosen size; roll
            // printing sizes the first page to the printer's paper.
            if (_Report == null)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(_PaperSize))
            {
                Msg.Err("Paper Size not configured. Using default szie A4.");
                _PaperSize = "A4";
            }
            PrinterSettings printerSettings = CPrinterHelper.GetPrinterOrDefaultSettings(_PrinterName);
            if (printerSettings != null)
            {
                PaperSize p_i_paperSize = CPrinterHelper.GetPaperSizeByNameOrDefault(printerSettings, _PaperSize, 0);
                if (p_i_paperSize != null)
                {
                    // The first page must be a ReportPage; its orientation drives the printer's
                    // Landscape setting.
                    ReportPage rptPage = _Report.Pages[0] as ReportPage;
                    printerSettings.DefaultPageSettings.PaperSize = p_i_paperSize;
                    printerSettings.DefaultPageSettings.Landscape = rptPage.Landscape;
                    if (!_UsePaperRoll)
                    {
                        _Report.PrintSettings.Printer = printerSettings.PrinterName;
                        _Report.PrintSettings.PrintMode = FastReport.PrintMode.Scale;
                        _Report.PrintSettings.PagesOnSheet = FastReport.PagesOnSheet.One;
                        // RawKind passes the printer's own paper id, so FastReport prints on the
                        // sheet size chosen above without showing a dialog.
                        _Report.PrintSettings.PrintOnSheetRawPaperSize = p_i_paperSize.RawKind;
                        _Report.PrintSettings.ShowDialog = false;
                        _Report.PrintSettings.Copies = _NoOfCopies;
                        _Report.Print();
                    }
                    else
                    {
                        float mm = FastReport.Utils.Units.Millimeters;
                        float hInch = FastReport.Utils.Units.HundrethsOfInch;
                        // Printer paper sizes are in hundredths of an inch. Multiplying by
                        // HundrethsOfInch and dividing by Millimeters turns them into millimetres
                        // for PaperWidth, and margin terms are then subtracted.
                        rptPage.PaperWidth = printerSettings.DefaultPageSettings.PaperSize.Width / mm * hInch - rptPage.LeftMargin / mm * hInch - rptPage.RightMargin / mm * hInch;
                        rptPage.PaperHeight = printerSettings.DefaultPageSettings.PaperSize.Height / mm * hInch - rptPage.TopMargin / mm * hInch - rptPage.BottomMargin / mm * hInch;

                        rptPage.PrintOnRollPaper = _UsePaperRoll;
                        _Report.PrintSettings.Printer = printerSettings.PrinterName;
                        _Report.PrintSettings.Copies = _NoOfCopies;
                        // Roll printing prepares the report first and prints the prepared pages
                        // with the configured printer settings. If preparation fails, nothing is
                        // printed.
                        if (_Report.Prepare())
                        {
                            _Report.PrintPrepared(printerSettings);
                        }
                    }
                }
                else
                {
                    CLoggingHelper.INSTANCE.Write($"PaperSize {_PaperSize} not found.");
                }
            }
            else
            {
                CLoggingHelper.INSTANCE.Write($"Printer [{_PrinterName}] not found.");
                Msg.Err($"Printer [{_PrinterName}] not found.");
                // preview
                PreviewEx(_Report, _PrinterName, _PaperSize, !string.IsNullOrWhiteSpace(_ReportTitle) ? _ReportTitle : CLocale.GetTextByName("PRINT_PREVIEW", "Print Preview"), false);
            }
        }

        /// <summary>
        /// Opens preview with specified options
        /// </summary>
        /// <param name="_Report">The report.</param>
        /// <param name="_PrinterName">Name of the printer.</param>
        /// <param name="_PaperSize">Size of the paper.</param>
        /// <param name="_ReportTitle">The report title.</param>
        public static void PreviewEx(this Report _Report, string _PrinterName, string _PaperSize, string _ReportTitle = "", bool usePaperRoll = false, int _NoOfCopies = 1)
        {
            // Opens a modal preview of the report over CClientGlobal.MainWindowInstance. The
            // printer, paper size, roll mode and copy count are handed to the dialog so it can
            // print with the same options. The using block disposes the dialog when it closes. A
            // null report does nothing.
            if (_Report == null)
            {
                return;
            }
            using (PrintPreviewDialog frmPreview = new PrintPreviewDialog(_ReportTitle, _Report)
            {
                _PrinterName = _PrinterName,
                _PaperSize = _PaperSize,
                _UsePaperRoll = usePaperRoll,
                _NoOfCopies = _NoOfCopies
            })
            {
                frmPreview.ShowDialog(CClientGlobal.MainWindowInstance);
            }
        }

        #endregion
    }
}
