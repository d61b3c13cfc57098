/*
 * Fills the sale order control with one tile (ItemBox) per active sellable item, either in one
 * table or split into category tabs, while a wait dialog shows progress. Both loaders run on a
 * background thread that reads the client cache and hands control creation, dialog updates and
 * layout changes to the UI thread through Invoke or CUtility.InvokeUIMethod. Each first turns off
 * redrawing of the control, then builds and attaches the tiles. A finally block then turns
 * redrawing back on, repaints and hides the wait dialog. View-only mode caps how many tiles are
 * built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Devices;

namespace ElteRio.LinkedPOS
{
    public partial class SaleOrderControl : UserControl, ISalesTerminalView
    {
        /// <summary>
        /// Padding takes left, top, right, bottom, so this margin is 3 pixels above and below only,
        /// while the padding below is 3 pixels left and right only.
        /// </summary>
        public static readonly Padding DEFAULT_MARGIN = new Padding(0, 3, 0, 3);
        public static readonly Padding DEFAULT_PADING = new Padding(3, 0, 3, 0);
        public static readonly Padding ZERO_MARGIN = new Padding(0);
        public static readonly Padding ZERO_PADING = new Padding(0);

        /// <summary>
        /// Static, so these filter fields are shared by every SaleOrderControl instance rather than
        /// held per control.
        /// </summary>
        static List<CFilter> m_ItemsFilters = null;
        static CSelectedFilter m_ItemsSelectedFilter = null;

        /// <summary>
        /// Builds all tiles into one array and adds them to tblItems in a single AddRange call. The
        /// work runs on a background thread, so the method returns before loading finishes;
        /// parentForm is used to marshal progress, tile creation and dialog hiding onto the UI
        /// thread.
        /// </summary>
        void LoadItemsLarge(Form parentForm)
        {
            ItemBox itemBox = null;
            int nItemCount = 0;

            // The locals above are captured by this thread delegate and by the UI delegates it
            // posts.
            Thread oThread = new Thread(delegate()
            {
                try
                {
                    Thread.Sleep(250);

                    Invoke(new MethodInvoker(delegate
                    {
                        // WM_SETREDRAW with 0 stops the control repainting while tiles are added;
                        // it goes through Invoke so it runs on the control's own thread.
                        CWin32NativeMethods.SendMessage(Handle, CWin32NativeMethods.WM_SETREDRAW, 0, 0);
                    }));

                    ICollection<VMItem> items = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByName.Values;
                    if (CRuntimeSettings.AllowDuplicateItemNames)
                        items = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode.Values;

                    int nIdx = 0;
                    ItemBox[] itemBoxArray = new ItemBox[items.Count];
                    int nChunk = 5;
                    int nPct = 0;
                    // Progress advances by nStep once per five items. Example: 200 items gives
                    // nChunkMax 40 and nStep 100/40 = 2 by integer division; with fewer than 5
                    // items nChunkMax is 0 and nStep stays 1, which also avoids dividing by zero.
                    int nChunkMax = items.Count/nChunk;
                    int nStep = 1;
                    if (nChunkMax > 0)
                    {
                        nStep = 100/nChunkMax;
                    }

                    foreach (VMItem _SellableItem in items)
                    {
                        // Only items whose StatusIdFK is 1 get a tile; others are skipped and
                        // count toward neither the progress nor the view-only limit.
                        if (_SellableItem.StatusIdFK == 1)
                        {
                            if (nIdx%nChunk == 0)
                            {
                                CUtility.InvokeUIMethod(parentForm, delegate
                                {
                                    nPct = nPct + nStep;
                                    // The running percentage is shown only while below 90, so in
                                    // the 200-item example it stops at 88; the final 100% is
                                    // written after the tiles are attached.
                                    if (nPct < 90)
                                    {
                                        WaitDialog.UpdateWaitDialogMessage(
                                            string.Format(
                                                CLocale.GetTextByName("INFO_ADDING_ITEM_PLEASE_WAIT",
                                                    "Adding item [{0}]. Please wait..."), string.Format("{0}%", nPct)));
                                        Application.DoEvents();
                                    }
                                });
                            }
                            CUtility.InvokeUIMethod(parentForm, delegate
                            {
                                try
                                {
                                    // nIdx is advanced here, inside the UI delegate, so it picks
                                    // the next array slot and also drives the every-fifth-item
                                    // progress check. Errors while building a single tile are
                                    // swallowed.
                                    itemBoxArray[nIdx++] = itemBox = new ItemBox();
                                    itemBox.Item = _SellableItem;
                                    itemBox._OnItemSelected += ItemBox__OnItemSelected;
                                    itemBox._OnItemImageNeeded += ItemBox__OnItemImageNeeded;
                                    Application.DoEvents();
                                }
                                catch
                                {
                                    //some exception error 
                                }
                            });

                            nItemCount++;
                            // With _ViewOnly set the loop stops once the count passes 10, so at
                            // most 11 tiles are created.
                            if (_ViewOnly && nItemCount > 10)
                            {
                                break;
                            }
                        }
                    }

                    CUtility.InvokeUIMethod(parentForm, delegate
                    {
                        try
                        {
                            // Tiles are attached in one call after all are built, while redraw is
                            // still off.
                            tblItems.Controls.AddRange(itemBoxArray);
                            Application.DoEvents();
                            WaitDialog.UpdateWaitDialogMessage(
                                string.Format(
                                    CLocale.GetTextByName("INFO_ADDING_ITEM_PLEASE_WAIT",
                                        "Adding item [{0}]. Please wait..."), "100%"));
                            Application.DoEvents();
                        }
                        catch
                        {
                            //ignore
                        }
                    });
                }
                finally
                {
                    // Runs even if loading throws, so the control is not left with redraw
                    // disabled; Refresh forces the repaint, since re-enabling WM_SETREDRAW does
                    // not repaint by itself.
                    Invoke(new MethodInvoker(delegate
                    {
                        CWin32NativeMethods.SendMessage(Handle, CWin32NativeMethods.WM_SETREDRAW, 1, 0);
                        Refresh();
                    }));
                    CUtility.InvokeUIMethod(parentForm, delegate { WaitDialog.HideWaitDialog(); });
                }
            });
            // A background thread does not keep the process alive if the application exits while
            // items are still loading.
            oThread.IsBackground = true;
            oThread.Priority = ThreadPriority.Normal;
            oThread.Start();
        }

        /// <summary>
        /// Loads the same items as LoadItemsLarge, but groups the tiles by category name and gives
        /// each group its own tab page holding an ItemsGroupPanel. Tile creation, tab creation and
        /// dialog hiding are marshalled through this.FindForm() rather than parentForm.
        /// </summary>
        void LoadItemsLargeFilters(Form parentForm)
        {
            ItemBox itemBox = null;
            int nItemCount = 0;
            // Maps a group (tab) name to its tiles; filled on the UI thread and read when the tabs
            // are built.
            Dictionary<string, List<ItemBox>> itemGroups = new Dictionary<string, List<ItemBox>>();

            Thread oThread = new Thread(delegate()
            {
                try
                {
                    Thread.Sleep(250);

                    Invoke(new MethodInvoker(delegate
                    {
                        CWin32NativeMethods.SendMessage(Handle, CWin32NativeMethods.WM_SETREDRAW, 0, 0);
                    }));

                    ICollection<VMItem> items = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByName.Values;
                    if (CRuntimeSettings.AllowDuplicateItemNames)
                        items = CClientContext.Current.LinkedPOS.Cache.AllSellableItemsAndProductsByCode.Values;

                    int nIdx = 0;
                    ItemBox[] itemBoxArray = new ItemBox[items.Count];
                    int nChunk = 5;
                    int nPct = 0;
                    int nChunkMax = items.Count / nChunk;
                    int nStep = 1;
                    if (nChunkMax > 0)
                    {
                        nStep = 100 / nChunkMax;
                    }

                    VMCacheIntItem category = null;
                    var categories = CClientContext.Current.LinkedPOS.Cache.Categories;
                    int count = categories.Count;

                    // Maps category Val to Txt for the per-item lookup. Every category gets an
                    // empty group first, so categories with no active items still get a tab; two
                    // categories with the same Txt share one group key.
                    Dictionary<int, string> Categories = new Dictionary<int, string>();

                    for (int i = 0; i < count; i++)
                    {
                        category = categories[i];
                        Categories[category.Val] = category.Txt;
                        itemGroups[category.Txt] = new List<ItemBox>();
                    }

                    foreach (VMItem _SellableItem in items)
                    {
                        if (_SellableItem.StatusIdFK == 1)
                        {
                            if (nIdx % nChunk == 0)
                            {
                                CUtility.InvokeUIMethod(parentForm, delegate
                                {
                                    nPct = nPct + nStep;
                                    if (nPct < 90)
                                    {
                                        WaitDialog.UpdateWaitDialogMessage(
                                            string.Format(
                                                CLocale.GetTextByName("INFO_ADDING_ITEM_PLEASE_WAIT",
                                                    "Adding item [{0}]. Please wait..."), string.Format("{0}%", nPct)));
                                        Application.DoEvents();
                                    }
                                });
                            }
                            CUtility.InvokeUIMethod(this.FindForm(), delegate
                            {
                                try
                                {
                                    itemBox = new ItemBox();
                                    itemBox.Item = _SellableItem;
                                    itemBox._OnItemSelected += ItemBox__OnItemSelected;
                                    itemBox._OnItemImageNeeded += ItemBox__OnItemImageNeeded;


                                    // Items with no category, or with a category id not in the
                                    // cache, fall into the empty-named group, which is shown later
                                    // as the localized "General" tab. Example: CategoryIdFK 7 with
                                    // no category whose Val is 7 gives groupName "".
                                    string groupName = "";

                                    if (_SellableItem.CategoryIdFK != null)
                                    {
                                        if (Categories.ContainsKey((int)_SellableItem.CategoryIdFK))
                                        {
                                            groupName = Categories[(int)_SellableItem.CategoryIdFK];
                                        }
                                    }

                                    if (!itemGroups.ContainsKey(groupName))
                                    {
                                        itemGroups[groupName] = new List<ItemBox>();
                                    }

                                    itemGroups[groupName].Add(itemBox);
                                }
                                catch
                                {
                                    //some exception error 
                                }
                            });

                            nItemCount++;
                            // In view-only mode this loader stops after 21 tiles, a higher cap
                            // than the single-table loader.
                            if (_ViewOnly && nItemCount > 20)
                            {
                                break;
                            }
                        }
                    }

                    #region Create tab pages 
                    string _GroupName = "";
                    // One tab per group key, in dictionary enumeration order; blank or whitespace
                    // names are displayed as "General", while the tile lookup below still uses the
                    // original key _ItemGroup.
                    foreach (string _ItemGroup in itemGroups.Keys)
                    {
                        _GroupName = _ItemGroup;
                        if (String.IsNullOrWhiteSpace(_GroupName))
                        {
                            _GroupName = CLocale.GetTextByName("GENERAL", "General");
                        }

                        CUtility.InvokeUIMethod(this.FindForm(), delegate
                        {
                            try
                            {
                                // Name and Text both take the display name.
                                TabPage page = new TabPage()
                                {
                                    Name = _GroupName,
                                    Text = _GroupName
                                };
                                ctrlTabItems.TabPages.Add(page);

                                ItemsGroupPanel panel = new ItemsGroupPanel();
                                page.Controls.Add(panel);
                                panel.Dock = DockStyle.Fill;
                                // The panel fills the page and receives the group's tiles; a
                                // failure for one tab is swallowed, so the remaining tabs are
                                // still built.
                                panel.LoadItems(itemGroups[_ItemGroup]);
                            }
                            catch
                            {
                                //some exception error 
                            }
                        });
                    }
                    #endregion Create tab pages 
                }
                finally
                {
                    // As in LoadItemsLarge, redraw is restored and the control repainted even when
                    // loading fails, and the wait dialog is hidden afterwards.
                    Invoke(new MethodInvoker(delegate
                    {
                        CWin32NativeMethods.SendMessage(this.Handle, CWin32NativeMethods.WM_SETREDRAW, 1, 0);
                        Refresh();
                    }));
                    CUtility.InvokeUIMethod(this.FindForm(), delegate { WaitDialog.HideWaitDialog(); });
                }
            });
            oThread.IsBackground = true;
            oThread.Priority = ThreadPriority.Normal;
            oThread.Start();
        }
    }
}
