/*
 * Holds a function name and its parameter list. Both start null and the getters never create them,
 * so a caller must assign a list to FuctionParameters before adding to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ElteRio.DbClient
{
    public class CDbFunction
    {
        /// <summary>
        /// Hidden from debugger views so the field shows only once, through its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_FunctionName = null;

        public string FunctionName
        {
            get { return m_FunctionName; }
            set { m_FunctionName = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<CDbParameter> m_FuctionParameters = null;

        /// <summary>
        /// Internal, so only code in this assembly can read or replace the parameter list.
        /// </summary>
        internal List<CDbParameter> FuctionParameters
        {
            get { return m_FuctionParameters; }
            set { m_FuctionParameters = value; }
        }
    }
}
