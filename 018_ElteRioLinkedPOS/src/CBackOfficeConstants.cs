/*
 * Holds integer codes for lookup and definition kinds, numbered 1 to 10 with no value repeated,
 * plus the two type-name strings FIXED and PERCENT; the class holds only constants and has no
 * state.
 */
using System.Drawing.Printing;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS;

namespace ElteRio.LinkedPOS
{
    class CBackOfficeConstants
    {        
        internal const int LKP_CATEGORIES = 1;
        internal const int LKP_BRANDS = 2;
        internal const int LKP_MANUFACTURERS = 3;
        internal const int LKP_EXPENSES = 4;
        internal const int LKP_DISCOUNT_TYPE = 5;
        internal const int LKP_TAX_TYPE = 6;
        /// <summary>
        /// DISCOUNT_DEFINITION and TAX_DEFINITION lack the LKP_ prefix but continue the same
        /// numbering as the lookup codes.
        /// </summary>
        internal const int DISCOUNT_DEFINITION = 7;
        internal const int TAX_DEFINITION = 8;
        internal const int LKP_UNIT_OF_MEASURE = 9;
        internal const int LKP_IDENTITY_TYPE = 10;
        
        internal const string TYPE_FIXED_NAME = "FIXED";
        internal const string TYPE_PERCENT_NAME = "PERCENT";
    }
}
