/*
 * Holds shared constant strings for the data context: four command keys and an item image size.
 */
using System;
using ElteRio.LinkedPOS;

namespace ElteRio.LinkedPOS.DbContext
{
    public class CConstantsDbContext
    {
        #region Variable(s)

        internal const string COMMAND_SELECT = "COMMAND_SELECT";
        internal const string COMMAND_INSERT = "COMMAND_INSERT";
        internal const string COMMAND_UPDATE = "COMMAND_UPDATE";
        internal const string COMMAND_DELETE = "COMMAND_DELETE";

        internal const string ITEM_IMAGE_STANDARD_SIZE = "150x114";

        #endregion

        /// <summary>
        /// Evaluated once, when this class is statically initialized, and fixed afterward.
        /// </summary>
        private static readonly DateTime LOCKED_DATE_TIME = Common.CDT.GetCurrentDateTime();
    }
}
