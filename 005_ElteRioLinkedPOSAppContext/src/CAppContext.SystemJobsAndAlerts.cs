/*
 * Runs scheduled background jobs that raise automatic purchase orders for a supplier, and manages
 * stored alerts and notifications. RunSystemJobAuto reloads the job row and stops if the job
 * already ran today. It then checks the job's week and weekday flags against the current date.
 * Passing runs queue the job's last-run stamp, a run instance, the order header and its item lines
 * into one DbEntityList, which is saved in a single transaction at the end. GetWeekNumberOfMonth
 * supplies the week-of-month used by that schedule check. The alert methods read, insert, update
 * or delete AlertsAndNotifications rows and decide which are due from due date, last alert time
 * and snooze minutes; UpdateAlertAndNotification writes back the snooze and disable state that the
 * due check reads.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Newtonsoft.Json;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ShopifySharp;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        #region [ Variable Declarations ]
        private static readonly object SyncLockPurchaseOrder = new object();
        private static readonly object SaveUpdateStockTransferSyncLocker = new object();
        private static List<ItemSubCategories> ItempDeptSecCatSubCatList = new List<ItemSubCategories>();
        private static Dictionary<string, string> AccountNumberMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        #endregion

        #region [ Purchase Auto Order ]

        /// <summary>
        /// Returns Success without writing anything when the job already ran today, when today
        /// misses the job's schedule, or when the job is of another nature. Every such early return
        /// leaves LastExecutedOnDateTime unchanged, so a later call on the same day checks the
        /// schedule again. Only a run that passes all schedule checks records its execution and may
        /// create the auto order.
        /// </summary>
        public enReturnCode RunSystemJobAuto(VMSystemJobs _SystemJob)
        {
            enReturnCode renReturnCode = enReturnCode.Success;
            if (_SystemJob == null)
            {
                return renReturnCode = enReturnCode.ERROR_NULL_PARAMETER;
            }
            // Only jobs whose execution type is Scheduled may run here; any other type is rejected
            // with ERROR_JOB_NOT_SCHEDULED.
            if (_SystemJob.JobExecTypeIdFK != (int)enJobExecType.Scheduled)
            {
                return renReturnCode = enReturnCode.ERROR_JOB_NOT_SCHEDULED;
            }

            SystemJobs _DbSystemJob = null;
            // The job is reloaded from the database so that the last-run check below uses the
            // stored timestamp rather than the caller's copy, and so the later update is made on
            // the stored row.
            renReturnCode = m_DbContext.GetFirstOrDefault<SystemJobs>(ref _DbSystemJob, new { SystemJobIdPK = _SystemJob.SystemJobIdPK });
            if (renReturnCode != enReturnCode.Success)
            {
                return renReturnCode;
            }
            // A job id with no stored row returns ERROR_RECORD_NOT_FOUND before anything is
            // queued.
            if (_DbSystemJob == null)
            {
                return renReturnCode = enReturnCode.ERROR_RECORD_NOT_FOUND;
            }

            // The current time is read once and reused for the day checks, the job's last run, the
            // run instance and the order's created and modified times, so all of them match
            // exactly.
            DateTime toDateTime = DateTime.Now;
            DbEntityList dbEntityList = new DbEntityList();

            // Same calendar day check: a job last run at 08:00 that is called again at 17:00 on
            // the same day returns here with Success and saves nothing.
            if (_DbSystemJob.LastExecutedOnDateTime.HasValue &&
                _DbSystemJob.LastExecutedOnDateTime.Value.Year == toDateTime.Year &&
                _DbSystemJob.LastExecutedOnDateTime.Value.Month == toDateTime.Month &&
                _DbSystemJob.LastExecutedOnDateTime.Value.Day == toDateTime.Day)
            {
                return renReturnCode;
            }

            // Jobs of any other nature fall through to the final save with an empty list, so they
            // return Success with no change.
            if (_SystemJob.NatureofSystemJobTypeIdFK == (int)enNatureofSystemJob.GenerateAutomatedPurchaseOrder)
            {
                // Number of days the order must cover until the next scheduled order day; it stays
                // 1 when no other weekday is selected.
                int windowTiming = 1;
                DayOfWeek todayDayOfWeek = toDateTime.DayOfWeek;
                // Week of the month in the range 1 to 5, counted from Mondays; it may be replaced
                // by the week of the year below and is stored as the order's OrderWeek.
                int weekNumberOfMonth = GetWeekNumberOfMonth(toDateTime);
                int daysInMonth = DateTime.DaysInMonth(toDateTime.Year, toDateTime.Month);
                string orderSchedule = string.Empty;
                string orderWeek = string.Empty;

                // Even/odd week scheduling takes precedence: when either flag is set, the
                // week-of-month flags are never consulted.
                if (_SystemJob.EvenWeeks == 1 || _SystemJob.OddWeeks == 1)
                {
                    // Week of the year with weeks starting on Monday and the first week being the
                    // first with at least four days in the new year. This value overwrites
                    // weekNumberOfMonth and is the one that reaches GetExtraDaysOfWeeks and
                    // OrderWeek.
                    weekNumberOfMonth = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(toDateTime, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                    // With both flags set every week qualifies; with only one set, a week of the
                    // wrong parity (for example week 15 under Even Weeks) ends the run here.
                    if (_SystemJob.EvenWeeks == 1 && _SystemJob.OddWeeks == 1)
                    {
                        orderWeek = "Even Weeks, Odd Weeks";
                    }
                    else if (_SystemJob.EvenWeeks == 1)
                    {
                        if (weekNumberOfMonth % 2 == 0)
                        {
                            orderWeek = "Even Weeks";
                        }
                        else
                        {
                            return renReturnCode;
                        }
                    }
                    else
                    {
                        if (weekNumberOfMonth % 2 != 0)
                        {
                            orderWeek = "Odd Weeks";
                        }
                        else
                        {
                            return renReturnCode;
                        }
                    }
                }
                else
                {
                    // weekNumberOfMonth holds a single value, so at most one of these five checks
                    // can match and orderWeek gets at most one label, even though each branch is
                    // written to append.
                    if (_SystemJob.WeekOneOfMonth == 1 && weekNumberOfMonth == 1)
                    {
                        orderWeek = "1st Week";
                    }
                    if (_SystemJob.WeekTwoOfMonth == 1 && weekNumberOfMonth == 2)
                    {
                        if (string.IsNullOrWhiteSpace(orderWeek))
                        {
                            orderWeek = "2nd Week";
                        }
                        else
                        {
                            orderWeek += ", 2nd Week";
                        }
                    }

                    if (_SystemJob.WeekThreeOfMonth == 1 && weekNumberOfMonth == 3)
                    {
                        if (string.IsNullOrWhiteSpace(orderWeek))
                        {
                            orderWeek = "3rd Week";
                        }
                        else
                        {
                            orderWeek += ", 3rd Week";
                        }
                    }

                    if (_SystemJob.WeekFourOfMonth == 1 && weekNumberOfMonth == 4)
                    {
                        if (string.IsNullOrWhiteSpace(orderWeek))
                        {
                            orderWeek = "4th Week";
                        }
                        else
                        {
                            orderWeek += ", 4th Week";
                        }
                    }
                    if (_SystemJob.WeekFiveOfMonth == 1 && weekNumberOfMonth == 5)
                    {
                        if (string.IsNullOrWhiteSpace(orderWeek))
                        {
                            orderWeek = "5th Week";
                        }
                        else
                        {
                            orderWeek += ", 5th Week";
                        }
                    }
                }

                // Today's week is not among the selected weeks, so nothing is scheduled.
                if (string.IsNullOrWhiteSpace(orderWeek))
                {
                    return renReturnCode;
                }

                // orderSchedule becomes the comma-joined list of all selected weekdays in
                // Monday-to-Sunday order; for example, Monday and Thursday give "Monday,
                // Thursday". It is only descriptive text stored with the order.
                if (_SystemJob.WeekDayMonday == 1)
                {
                    orderSchedule = "Monday";
                }
                if (_SystemJob.WeekDayTuesday == 1)
                {
                    if (string.IsNullOrWhiteSpace(orderSchedule))
                    {
                        orderSchedule = "Tuesday";
                    }
                    else
                    {
                        orderSchedule += ", Tuesday";
                    }
                }
                if (_SystemJob.WeekDayWednesday == 1)
                {
                    if (string.IsNullOrWhiteSpace(orderSchedule))
                    {
                        orderSchedule = "Wednesday";
                    }
                    else
                    {
                        orderSchedule += ", Wednesday";
                    }
                }
                if (_SystemJob.WeekDayThursday == 1)
                {
                    if (string.IsNullOrWhiteSpace(orderSchedule))
                    {
                        orderSchedule = "Thursday";
                    }
                    else
                    {
                        orderSchedule += ", Thursday";
                    }
                }
                if (_SystemJob.WeekDayFriday == 1)
                {
                    if (string.IsNullOrWhiteSpace(orderSchedule))
                    {
                        orderSchedule = "Friday";
                    }
                    else
                    {
                        orderSchedule += ", Friday";
                    }
                }
                if (_SystemJob.WeekDaySaturday == 1)
                {
                    if (string.IsNullOrWhiteSpace(orderSchedule))
                    {
                        orderSchedule = "Saturday";
                    }
                    else
                    {
                        orderSchedule += ", Saturday";
                    }
                }
                if (_SystemJob.WeekDaySunday == 1)
                {
                    if (string.IsNullOrWhiteSpace(orderSchedule))
                    {
                        orderSchedule = "Sunday";
                    }
                    else
                    {
                        orderSchedule += ", Sunday";
                    }
                }

                // A job with no weekday selected never runs.
                if (string.IsNullOrWhiteSpace(orderSchedule))
                {
                    return renReturnCode;
                }

                // Only the branch for today's weekday can match, and only if that weekday is
                // selected. Inside it, the first selected weekday after today sets windowTiming to
                // the day gap plus one. Example: with Monday and Thursday selected, a Monday run
                // gives 4. A Thursday run wraps past Sunday to Monday and gives 5.
                if (_SystemJob.WeekDayMonday == 1 && todayDayOfWeek == DayOfWeek.Monday)
                {
                    if (_SystemJob.WeekDayTuesday == 1)
                    {
                        windowTiming = 2;
                    }
                    else if (_SystemJob.WeekDayWednesday == 1)
                    {
                        windowTiming = 3;
                    }
                    else if (_SystemJob.WeekDayThursday == 1)
                    {
                        windowTiming = 4;
                    }
                    else if (_SystemJob.WeekDayFriday == 1)
                    {
                        windowTiming = 5;
                    }
                    else if (_SystemJob.WeekDaySaturday == 1)
                    {
                        windowTiming = 6;
                    }
                    else if (_SystemJob.WeekDaySunday == 1)
                    {
                        windowTiming = 7;
                    }
                }
                else if (_SystemJob.WeekDayTuesday == 1 && todayDayOfWeek == DayOfWeek.Tuesday)
                {
                    if (_SystemJob.WeekDayWednesday == 1)
                    {
                        windowTiming = 2;
                    }
                    else if (_SystemJob.WeekDayThursday == 1)
                    {
                        windowTiming = 3;
                    }
                    else if (_SystemJob.WeekDayFriday == 1)
                    {
                        windowTiming = 4;
                    }
                    else if (_SystemJob.WeekDaySaturday == 1)
                    {
                        windowTiming = 5;
                    }
                    else if (_SystemJob.WeekDaySunday == 1)
                    {
                        windowTiming = 6;
                    }
                    else if (_SystemJob.WeekDayMonday == 1)
                    {
                        windowTiming = 7;
                    }
                }
                else if (_SystemJob.WeekDayWednesday == 1 && todayDayOfWeek == DayOfWeek.Wednesday)
                {
                    if (_SystemJob.WeekDayThursday == 1)
                    {
                        windowTiming = 2;
                    }
                    else if (_SystemJob.WeekDayFriday == 1)
                    {
                        windowTiming = 3;
                    }
                    else if (_SystemJob.WeekDaySaturday == 1)
                    {
                        windowTiming = 4;
                    }
                    else if (_SystemJob.WeekDaySunday == 1)
                    {
                        windowTiming = 5;
                    }
                    else if (_SystemJob.WeekDayMonday == 1)
                    {
                        windowTiming = 6;
                    }
                    else if (_SystemJob.WeekDayTuesday == 1)
                    {
                        windowTiming = 7;
                    }
                }
                else if (_SystemJob.WeekDayThursday == 1 && todayDayOfWeek == DayOfWeek.Thursday)
                {
                    if (_SystemJob.WeekDayFriday == 1)
                    {
                        windowTiming = 2;
                    }
                    else if (_SystemJob.WeekDaySaturday == 1)
                    {
                        windowTiming = 3;
                    }
                    else if (_SystemJob.WeekDaySunday == 1)
                    {
                        windowTiming = 4;
                    }
                    else if (_SystemJob.WeekDayMonday == 1)
                    {
                        windowTiming = 5;
                    }
                    else if (_SystemJob.WeekDayTuesday == 1)
                    {
                        windowTiming = 6;
                    }
                    else if (_SystemJob.WeekDayWednesday == 1)
                    {
                        windowTiming = 7;
                    }
                }
                else if (_SystemJob.WeekDayFriday == 1 && todayDayOfWeek == DayOfWeek.Friday)
                {
                    if (_SystemJob.WeekDaySaturday == 1)
                    {
                        windowTiming = 2;
                    }
                    else if (_SystemJob.WeekDaySunday == 1)
                    {
                        windowTiming = 3;
                    }
                    else if (_SystemJob.WeekDayMonday == 1)
                    {
                        windowTiming = 4;
                    }
                    else if (_SystemJob.WeekDayTuesday == 1)
                    {
                        windowTiming = 5;
                    }
                    else if (_SystemJob.WeekDayWednesday == 1)
                    {
                        windowTiming = 6;
                    }
                    else if (_SystemJob.WeekDayThursday == 1)
                    {
                        windowTiming = 7;
                    }
                }
                else if (_SystemJob.WeekDaySaturday == 1 && todayDayOfWeek == DayOfWeek.Saturday)
                {
                    if (_SystemJob.WeekDaySunday == 1)
                    {
                        windowTiming = 2;
                    }
                    else if (_SystemJob.WeekDayMonday == 1)
                    {
                        windowTiming = 3;
                    }
                    else if (_SystemJob.WeekDayTuesday == 1)
                    {
                        windowTiming = 4;
                    }
                    else if (_SystemJob.WeekDayWednesday == 1)
                    {
                        windowTiming = 5;
                    }
                    else if (_SystemJob.WeekDayThursday == 1)
                    {
                        windowTiming = 6;
                    }
                    else if (_SystemJob.WeekDayFriday == 1)
                    {
                        windowTiming = 7;
                    }
                }
                else if (_SystemJob.WeekDaySunday == 1 && todayDayOfWeek == DayOfWeek.Sunday)
                {
                    if (_SystemJob.WeekDayMonday == 1)
                    {
                        windowTiming = 2;
                    }
                    else if (_SystemJob.WeekDayTuesday == 1)
                    {
                        windowTiming = 3;
                    }
                    else if (_SystemJob.WeekDayWednesday == 1)
                    {
                        windowTiming = 4;
                    }
                    else if (_SystemJob.WeekDayThursday == 1)
                    {
                        windowTiming = 5;
                    }
                    else if (_SystemJob.WeekDayFriday == 1)
                    {
                        windowTiming = 6;
                    }
                    else if (_SystemJob.WeekDaySaturday == 1)
                    {
                        windowTiming = 7;
                    }
                }
                else
                {
                    // Today is not a selected weekday, so the job does not run.
                    return renReturnCode;
                }
                // System Job Instance creation for Day
                windowTiming = windowTiming + _SystemJob.GetExtraDaysOfWeeks(weekNumberOfMonth, toDateTime);

                // The last-run stamp is queued together with the new run instance so that both are
                // committed by the same transaction at the end; once saved, the same-day check
                // above stops a second run.
                _DbSystemJob.LastExecutedOnDateTime = toDateTime;
                dbEntityList.Update(_DbSystemJob);

                dbEntityList.Insert(new SystemJobInstances()
                {
                    SystemJobInstanceIdPK = Guid.NewGuid().ToString(),
                    SystemJobIdFK = _DbSystemJob.SystemJobIdPK,
                    ExecutedOnDateTime = toDateTime
                });

                // Without a definition the job still records its run, but no order is built.
                if (!string.IsNullOrWhiteSpace(_SystemJob.SystemJobDefinition))
                {
                    // The definition is JSON holding at least the supplier account id and lead
                    // time used below; a malformed string makes the deserializer throw.
                    CPurchaseAutoOrderDetails lCPurchaseAutoOrderDetails = JsonConvert.DeserializeObject<CPurchaseAutoOrderDetails>(_SystemJob.SystemJobDefinition);

                    //Items selection-Starts
                    if (lCPurchaseAutoOrderDetails != null)
                    {
                        // A single filter restricts the supplier items to the Standard and
                        // Shippable item types, passed as two values of one EqualTo condition.
                        CDFilter lCDFilter;
                        List<CDFilter> lDFilterList = new List<CDFilter>();
                        lCDFilter = new CDFilter();
                        lCDFilter.FieldName = "ItemType";
                        lCDFilter.ContentType = enContentType.Integer;
                        lCDFilter.CLRDataType = typeof(int).ToString();
                        lCDFilter.Operator = enStringOperator.EqualTo.ToString();
                        lCDFilter.Values.Add(((int)enItemType.Standard).ToString());
                        lCDFilter.Values.Add(((int)enItemType.Shippable).ToString());
                        lDFilterList.Add(lCDFilter);

                        List<Items> lItemList = new List<Items>();
                        DataTable supplierItemList = new DataTable("SUPPLIER_ITEMS");
                        // Loads the supplier's active items for the current user's offices as a
                        // DataTable, which is then mapped row by row onto Items objects.
                        renReturnCode = CClientContext.Current.LinkedPOS.GetSupplierActiveItemsList(CurrentUser.Offices, lCPurchaseAutoOrderDetails.SupplierAccountIdFK
                            , ref supplierItemList, lDFilterList, false);
                        // A failure here returns before the final save, so the run is not recorded
                        // and a later call on the same day will try again.
                        if (renReturnCode != enReturnCode.Success)
                        {
                            return renReturnCode;
                        }

                        // An empty or missing table leaves lItemList empty, which later skips
                        // order creation while the run is still recorded.
                        if (supplierItemList?.Rows.Count > 0)
                        {
                            foreach (DataRow lDataRow in supplierItemList.Rows)
                            {
                                lItemList.Add(new Items().InjectFrom<Items>(lDataRow));
                            }
                        }

                        Items lItem, lBaseItem, lParentItem;
                        // itemMap holds the items that will become order lines. itemRefMap also
                        // holds the base and parent items those resolve to, and keeps them from
                        // being taken on as order lines themselves.
                        Dictionary<string, Items> itemMap = new Dictionary<string, Items>(StringComparer.OrdinalIgnoreCase)
                       , itemRefMap = new Dictionary<string, Items>(StringComparer.OrdinalIgnoreCase);

                        lItem = null;
                        lBaseItem = null;
                        lParentItem = null;

                        // First pass: keeps a composed item whose base is also composed and whose
                        // base's parent is a plain item, a two-level chain. The item, its base and
                        // that parent are all marked in itemRefMap. Chains of any other depth are
                        // left to the second pass or dropped.
                        for (int i = 0; i < lItemList.Count; i++)
                        {
                            lItem = lItemList[i];
                            if (lItem.IsComposedItem)
                            {
                                m_DbContext.GetFirstOrDefault<Items>(ref lBaseItem, new { ItemIdPK = lItem.BaseItemIdFK });
                                if (lBaseItem?.IsComposedItem == true)
                                {
                                    m_DbContext.GetFirstOrDefault<Items>(ref lParentItem, new { ItemIdPK = lBaseItem.BaseItemIdFK });
                                    if (lParentItem?.IsComposedItem == false)
                                    {
                                        itemMap[lItem.ItemIdPK] = lItem;
                                        itemRefMap[lItem.ItemIdPK] = lItem;
                                        itemRefMap[lBaseItem.ItemIdPK] = lBaseItem;
                                        itemRefMap[lParentItem.ItemIdPK] = lParentItem;
                                    }
                                }
                            }
                        }

                        // Second pass: an item not already seen in a chain is kept if it is plain,
                        // or if it is composed directly on a plain base item, which is then marked
                        // too. A composed item on a composed base is not kept here, so a
                        // three-level chain ends up in neither pass.
                        for (int i = 0; i < lItemList.Count; i++)
                        {
                            lItem = lItemList[i];
                            // Skipping items already in itemRefMap means a supplier item that
                            // served as base or parent in a first-pass chain gets no order line of
                            // its own.
                            if (!itemRefMap.ContainsKey(lItem.ItemIdPK))
                            {
                                if (lItem.IsComposedItem)
                                {
                                    m_DbContext.GetFirstOrDefault<Items>(ref lBaseItem, new { ItemIdPK = lItem.BaseItemIdFK });
                                    if (lBaseItem?.IsComposedItem == false)
                                    {
                                        itemMap[lItem.ItemIdPK] = lItem;
                                        itemRefMap[lItem.ItemIdPK] = lItem;
                                        itemRefMap[lBaseItem.ItemIdPK] = lBaseItem;
                                    }
                                }
                                else
                                {
                                    itemMap[lItem.ItemIdPK] = lItem;
                                    itemRefMap[lItem.ItemIdPK] = lItem;
                                }
                            }
                        }

                        // Kept items are grouped by department; items without a DepartmentIdFK are
                        // left out of the order altogether.
                        if (lItemList.Count > 0)
                        {
                            Dictionary<int, List<Items>> itemDepartmentMap = new Dictionary<int, List<Items>>();
                            foreach (Items item in itemMap.Values)
                            {
                                if (item.DepartmentIdFK.HasValue)
                                {
                                    if (!itemDepartmentMap.ContainsKey(item.DepartmentIdFK.Value))
                                    {
                                        itemDepartmentMap[item.DepartmentIdFK.Value] = new List<Items>();
                                    }
                                    itemDepartmentMap[item.DepartmentIdFK.Value].Add(item);
                                }
                            }

                            // An order header is only created when at least one kept item has a
                            // department, so an empty selection still records the run but adds no
                            // order.
                            if (itemDepartmentMap.Count > 0)
                            {
                                int purchaseAutoOrderNumber = 0;
                                // The order number is the current highest PurchaseAutoOrderNumber
                                // plus one; for example, 120 becomes 121.
                                m_DbContext.GetMaxId("PurchaseAutoOrders", "PurchaseAutoOrderNumber", ref purchaseAutoOrderNumber, 0);
                                purchaseAutoOrderNumber = purchaseAutoOrderNumber + 1;

                                // PeriodToCover adds the lead time to the days until the next
                                // order day; for example, windowTiming 4 and LeadTime 2 give 6.
                                // The order starts as PENDING_START, and OrderSchedule joins the
                                // weekday list and week label, such as "Monday, Thursday 2nd
                                // Week".
                                PurchaseAutoOrders _PurchaseAutoOrders = new PurchaseAutoOrders()
                                {
                                    PurchaseAutoOrderIdPK = Guid.NewGuid().ToString(),
                                    PurchaseAutoOrderNumber = purchaseAutoOrderNumber,
                                    SupplierAccountIdPK = lCPurchaseAutoOrderDetails.SupplierAccountIdFK,
                                    LeadTime = lCPurchaseAutoOrderDetails.LeadTime,
                                    PeriodToCover = windowTiming + lCPurchaseAutoOrderDetails.LeadTime,
                                    PeriodToAdjust = 0,
                                    Coefficient = 1,
                                    OrderWeek = weekNumberOfMonth.ToString(),
                                    OrderDayOrWeek = todayDayOfWeek.ToString(),
                                    CreatedOnDateTime = toDateTime,
                                    CreatedByUserId = CurrentUser.UserId,
                                    CreatedByUserName = CurrentUser.FullName,
                                    ModifiedOnDateTime = toDateTime,
                                    ModifiedByUserId = CurrentUser.UserId,
                                    ModifiedByUserName = CurrentUser.FullName,
                                    CreationModeIdFK = (int)enCreationMode.MANUAL,
                                    PurchaseAutoOrderStatusIdFK = (int)enPurchaseAutoOrderStatus.PENDING_START,
                                    OrderSchedule = orderSchedule + " " + orderWeek
                                };
                                dbEntityList.Insert(_PurchaseAutoOrders);

                                // Serial numbers start at 1 and run continuously across
                                // departments, in the order the department map yields them, so the
                                // lines of one department are numbered together.
                                int serialNumber = 1;
                                PurchaseAutoOrderItems lPurchaseAutoOrderItems = null;
                                foreach (int departmentIdPK in itemDepartmentMap.Keys)
                                {
                                    foreach (Items lItem1 in itemDepartmentMap[departmentIdPK])
                                    {
                                        // Each kept item is converted into an order line tied to
                                        // the new order header and queued for the same
                                        // transaction.
                                        dbEntityList.Insert(lPurchaseAutoOrderItems = lItem1.ToPurchaseAutoOrderItems(_PurchaseAutoOrders));
                                        lPurchaseAutoOrderItems.SerialNumber = serialNumber;
                                        serialNumber++;
                                    }
                                }
                            }
                        }
                    }
                    //Items selection-Ends
                }
            }

            // Everything queued above, from the job's last-run stamp to the order lines, is
            // written in one SaveUpdateTransaction call. An empty list means there is nothing to
            // save, and the earlier return code is returned.
            if (dbEntityList.Count > 0)
            {
                renReturnCode = m_DbContext.SaveUpdateTransaction(dbEntityList);
            }

            return renReturnCode;
        }

        /// <summary>
        /// Inserts a new job when Action is None and updates the stored job when Action is Edit;
        /// any other action writes nothing and returns Success.
        /// </summary>
        public enReturnCode SaveUpdateSystemJob(VMSystemJobs _SystemJob)
        {
            enReturnCode renReturnCode = enReturnCode.Success;
            if (_SystemJob == null)
            {
                return renReturnCode = enReturnCode.ERROR_NULL_PARAMETER;
            }

            // Action None marks a new job; its id comes from the table, not from the caller.
            if (_SystemJob.Action == enAction.None)
            {
                int recordId = 0;
                // The new id is the current highest SystemJobIdPK plus one, e.g. 41 becomes 42,
                // and it replaces any id carried by the view model.
                m_DbContext.GetMaxId("SystemJobs", "SystemJobIdPK", ref recordId);
                recordId = recordId + 1;

                SystemJobs _SystemJobs = new SystemJobs().InjectFrom<SystemJobs>(_SystemJob);
                _SystemJobs.SystemJobIdPK = recordId;

                renReturnCode = m_DbContext.SaveUpdate<SystemJobs>(_SystemJobs, enEntityState.INSERT);
            }
            else if (_SystemJob.Action == enAction.Edit)
            {
                renReturnCode = m_DbContext.SaveUpdate<SystemJobs>(new SystemJobs().InjectFrom<SystemJobs>(_SystemJob), enEntityState.UPDATE);
            }
            return renReturnCode;
        }

        /// <summary>
        /// Numbers weeks within a month from its first Monday: the seven days starting at that
        /// Monday are week 1, the next seven are week 2, and so on. Results fall between 1 and 5.
        /// </summary>
        static int GetWeekNumberOfMonth(DateTime date)
        {
            date = date.Date;
            DateTime firstMonthDay = new DateTime(date.Year, date.Month, 1);
            // Days from the 1st to the first Monday: if the 1st is a Wednesday, (1 + 7 - 3) % 7 =
            // 5, so the first Monday is the 6th. The 13th then gives (13 - 6) / 7 + 1 = 2.
            DateTime firstMonthMonday = firstMonthDay.AddDays((DayOfWeek.Monday + 7 - firstMonthDay.DayOfWeek) % 7);
            // Days before the month's first Monday, such as the 1st to the 5th in that example,
            // belong to the last week that began in the previous month and so come out as week 4
            // or 5.
            if (firstMonthMonday > date)
            {
                firstMonthDay = firstMonthDay.AddMonths(-1);
                firstMonthMonday = firstMonthDay.AddDays((DayOfWeek.Monday + 7 - firstMonthDay.DayOfWeek) % 7);
            }
            return (date - firstMonthMonday).Days / 7 + 1;
        }

        #endregion

        #region [ Alerts and Notifications ]

        /// <summary>
        /// Thin pass-through to the data context's filtered alert list.
        /// </summary>
        public enReturnCode GetAlertsAndNotificationsList(List<CDFilter> _FilterList, ref DataTable _AlertsAndNotificationsList)
        {
            return m_DbContext.GetAlertsAndNotificationsList(_FilterList, ref _AlertsAndNotificationsList);
        }

        /// <summary>
        /// Builds a fresh list of due alerts. The out list is replaced before the query runs, so a
        /// failing query leaves the caller with an empty list rather than an earlier one.
        /// </summary>
        public enReturnCode GetDueAlertsAndNotificationsList(ref List<VMAlertsAndNotifications> _DueAlertsAndNotifications)
        {
            enReturnCode renReturnCode = enReturnCode.Success;
            _DueAlertsAndNotifications = new List<VMAlertsAndNotifications>();
            List<AlertsAndNotifications> lAlertsAndNotificationsL = null;
            // Loads alerts whose StatusIdFK is 1 and whose IsSnoozed is at least 0.
            // UpdateAlertAndNotification sets the status to 0 when an alert is disabled, which
            // removes it from this query.
            renReturnCode = m_DbContext.GetList<AlertsAndNotifications>(ref lAlertsAndNotificationsL, string.Format("SELECT * FROM {0} WHERE {1}=@{1} AND {2}>=@{2}", "AlertsAndNotifications", "StatusIdFK", "IsSnoozed"), new { StatusIdFK = 1, IsSnoozed = 0 });
            if (renReturnCode != enReturnCode.Success)
            {
                return renReturnCode;
            }
            if (lAlertsAndNotificationsL?.Count > 0)
            {
                foreach (AlertsAndNotifications _AlertsAndNotifications in lAlertsAndNotificationsL)
                {
                    // An alert never raised before, or one without a snooze value, is judged only
                    // by its due date.
                    if (!_AlertsAndNotifications.LastAlertDate.HasValue || _AlertsAndNotifications.SnoozedForMinutes == null)
                    {
                        // Becomes due one hour before DueDate: with a DueDate of 15:00 it is
                        // listed from just after 14:00 onwards, and it stays listed after the due
                        // time passes.
                        if (_AlertsAndNotifications.DueDate.AddHours(-1) < CUtility.GetCurrentDateTime())
                        {
                            _DueAlertsAndNotifications.Add(new VMAlertsAndNotifications().InjectFrom<VMAlertsAndNotifications>(_AlertsAndNotifications));
                        }
                        continue;
                    }
                    // A raised and snoozed alert is due again once the snooze has elapsed since
                    // the last alert; for example, a last alert at 10:00 with 30 minutes is listed
                    // after 10:30.
                    if (_AlertsAndNotifications.LastAlertDate.Value.AddMinutes(_AlertsAndNotifications.SnoozedForMinutes.Value) < CUtility.GetCurrentDateTime())
                    {
                        _DueAlertsAndNotifications.Add(new VMAlertsAndNotifications().InjectFrom<VMAlertsAndNotifications>(_AlertsAndNotifications));
                    }
                }
            }
            return renReturnCode;
        }

        public enReturnCode GetAlertAndNotification(int _AlertAndNotificationId, ref VMAlertsAndNotifications _AlertAndNotification)
        {
            // Output is null unless the lookup succeeds, so a failure never leaves a previous
            // value in the caller's variable.
            _AlertAndNotification = null;
            AlertsAndNotifications _AlertsAndNotifications = null;
            enReturnCode renReturnCode = m_DbContext.GetAlertAndNotification(_AlertAndNotificationId, ref _AlertsAndNotifications);
            if (renReturnCode == enReturnCode.Success)
            {
                _AlertAndNotification = new VMAlertsAndNotifications().InjectFrom<VMAlertsAndNotifications>(_AlertsAndNotifications);
            }
            return renReturnCode;
        }

        /// <summary>
        /// Unless the caller asks for CommandAction, which deletes, the stored row decides the
        /// action: a missing row is inserted and an existing one updated, whatever Action the
        /// caller set.
        /// </summary>
        public enReturnCode SaveUpdateAlertAndNotification(VMAlertsAndNotifications _AlertAndNotification)
        {
            enReturnCode renReturnCode = enReturnCode.Success;
            if (_AlertAndNotification == null)
            {
                return renReturnCode = enReturnCode.ERROR_NULL_PARAMETER;
            }
            AlertsAndNotifications lAlertsAndNotifications = null;
            // A failed lookup stops the save before any write.
            renReturnCode = m_DbContext.GetAlertAndNotification(_AlertAndNotification.AlertAndNotificationIdPK, ref lAlertsAndNotifications);
            if (renReturnCode != enReturnCode.Success)
            {
                return renReturnCode;
            }

            // The derived action is written back onto the caller's view model, so the caller sees
            // whether an insert or an update was done.
            if (_AlertAndNotification.Action != enAction.CommandAction)
            {
                if (lAlertsAndNotifications == null)
                {
                    _AlertAndNotification.Action = enAction.None;
                }
                else
                {
                    _AlertAndNotification.Action = enAction.Edit;
                }
            }

            if (_AlertAndNotification.Action == enAction.None)
            {
                int recordId = 1;
                m_DbContext.GetMaxId("AlertsAndNotifications", "AlertAndNotificationIdPK", ref recordId);
                recordId = recordId + 1;
                // The new id, the highest stored id plus one (e.g. 17 gives 18), is written into
                // the caller's view model, so after an insert the caller holds the id the row was
                // saved under.
                _AlertAndNotification.AlertAndNotificationIdPK = recordId;

                renReturnCode = m_DbContext.SaveUpdate<AlertsAndNotifications>(new AlertsAndNotifications().InjectFrom<AlertsAndNotifications>(_AlertAndNotification), enEntityState.INSERT);
            }
            else if (_AlertAndNotification.Action == enAction.Edit)
            {
                renReturnCode = m_DbContext.SaveUpdate<AlertsAndNotifications>(new AlertsAndNotifications().InjectFrom<AlertsAndNotifications>(_AlertAndNotification), enEntityState.UPDATE);
            }
            else if (_AlertAndNotification.Action == enAction.CommandAction)    // Delete
            {
                // The row to delete is identified from the view model's fields copied onto a new
                // entity.
                renReturnCode = m_DbContext.SaveUpdate<AlertsAndNotifications>(new AlertsAndNotifications().InjectFrom<AlertsAndNotifications>(_AlertAndNotification), enEntityState.DELETE);
            }
            return renReturnCode;
        }

        /// <summary>
        /// Records that an alert was shown: it sets the last alert time and snooze minutes, which
        /// GetDueAlertsAndNotificationsList uses to decide when the alert is due again, and
        /// disables the alert when _Disable is true.
        /// </summary>
        public enReturnCode UpdateAlertAndNotification(int _AlertAndNotificationId, DateTime _LastAlertDate, int _SnoozForMinutes, bool _Disable)
        {
            AlertsAndNotifications lAlertsAndNotifications = null;
            enReturnCode renReturnCode = m_DbContext.GetFirstOrDefault<AlertsAndNotifications>(ref lAlertsAndNotifications, new { AlertAndNotificationIdPK = _AlertAndNotificationId });
            // If the lookup succeeds but no row matches the id, nothing is saved and Success is
            // returned.
            if (renReturnCode == enReturnCode.Success && lAlertsAndNotifications != null)
            {
                lAlertsAndNotifications.EntityState = (int)enEntityState.UPDATE;
                lAlertsAndNotifications.LastAlertDate = _LastAlertDate;
                // Status 0 takes the alert out of the due list, whose query only reads status 1;
                // passing false re-enables a disabled alert.
                lAlertsAndNotifications.StatusIdFK = _Disable ? 0 : 1;
                // Snoozing 15 minutes after an alert at 09:00 means the due check lists it again
                // after 09:15.
                lAlertsAndNotifications.SnoozedForMinutes = _SnoozForMinutes;
                lAlertsAndNotifications.ModifiedDate = CUtility.GetCurrentDateTime();
                lAlertsAndNotifications.ModifiedBy = CurrentUser.UserId;
                lAlertsAndNotifications.ModifiedByName = CurrentUser.FullName;
                renReturnCode = m_DbContext.SaveUpdate<AlertsAndNotifications>(lAlertsAndNotifications, enEntityState.UPDATE);
            }
            return renReturnCode;
        }
        #endregion
    }
}
