/*
 * Defines the library's shared string constants: status codes, SQL separators and date and time
 * format patterns. Every status code is built by concatenating ERROR_PREFIX with its own name, so
 * a code such as "E_GET_MAX_FAILED" can be recognised by its prefix alone. The fields are plain
 * public statics, not const or readonly, so their values are computed once when the type
 * initializes. Static initializers run in textual order, so the prefix fields must stay declared
 * above the codes that use them. Reassigning ERROR_PREFIX later does not change codes that were
 * already built.
 */
namespace ElteRio.DbClient
{
    public class CDbConstants
    {
        /// <summary>
        /// Marks success codes. None of the fields below use it; they all use ERROR_PREFIX.
        /// </summary>
        public static string SUCCESS_PREFIX = "S_";
        public static string ERROR_PREFIX = "E_";

        /// <summary>
        /// Each code equals the prefix plus its own field name, e.g. ERROR_PREFIX "E_" gives
        /// "E_OPEN_CONNECTION_FAILED".
        /// </summary>
        public static string OPEN_CONNECTION_FAILED = ERROR_PREFIX + "OPEN_CONNECTION_FAILED";
        public static string CLOSE_CONNECTION_FAILED = ERROR_PREFIX + "CLOSE_CONNECTION_FAILED";
        public static string CONNECTION_BROKEN = ERROR_PREFIX + "CONNECTION_BROKEN";

        public static string OPEN_TRANSACTION_FAILED = ERROR_PREFIX + "OPEN_TRANSACTION_FAILED";
        public static string COMMIT_TRANSACTION_FAILED = ERROR_PREFIX + "COMMIT_TRANSACTION_FAILED";
        public static string ROLLBACK_TRANSACTION_FAILED = ERROR_PREFIX + "ROLLBACK_TRANSACTION_FAILED";

        public static string BATCH_EXECUTION_FAILED = ERROR_PREFIX + "BATCH_EXECUTION_FAILED";
        public static string BATCH_EXECUTION_IN_TRANSACTION_FAILED = ERROR_PREFIX + "BATCH_EXECUTION_IN_TRANSACTION_FAILED";

        public static string COMMAND_VALIDATION_FAILED = ERROR_PREFIX + "COMMAND_VALIDATION_FAILED";

        public static string GET_COUNT_FAILED = ERROR_PREFIX + "GET_COUNT_FAILED";
        public static string GET_MAX_FAILED = ERROR_PREFIX + "GET_MAX_FAILED";

        public static string EXECUTE_SCALAR_FAILED = ERROR_PREFIX + "EXECUTE_SCALAR_FAILED";
        public static string EXECUTE_QUERY_FAILED = ERROR_PREFIX + "EXECUTE_QUERY_FAILED";
        public static string EXECUTE_READER_FAILED = ERROR_PREFIX + "EXECUTE_READER_FAILED";
        public static string EXECUTE_COMMAND_FAILED = ERROR_PREFIX + "EXECUTE_COMMAND_FAILED";
        public static string EXECUTE_COMMAND_IN_TRANSACTION_FAILED = ERROR_PREFIX + "EXECUTE_COMMAND_IN_TRANSACTION_FAILED";

        public static string FROM_CLAUSE_EMPTY = ERROR_PREFIX + "FROM_CLAUSE_EMPTY";
        public static string JOIN_CLAUSE_ALREADY_EXISTS = ERROR_PREFIX + "JOIN_CLAUSE_ALREADY_EXISTS";
        public static string JOIN_CLAUSE_INFORMATION_INCORRECT = ERROR_PREFIX + "JOIN_CLAUSE_INFORMATION_INCORRECT";

        public static string WHERE_CLAUSE_PARAMETER_INCORRECT = ERROR_PREFIX + "WHERE_CLAUSE_PARAMETER_INCORRECT";

        public static string COLUMN_OR_ALIAS_NAME_ALREADY_EXIST_IN_SELECT = ERROR_PREFIX + "COLUMN_OR_ALIAS_NAME_ALREADY_EXIST_IN_SELECT";
        public static string COLUMN_NAME_EMPTY_OR_INVALID = ERROR_PREFIX + "COLUMN_NAME_EMPTY_OR_INVALID";

        /// <summary>
        /// Separators used when concatenating SQL text, as in CDbQuery's select builders.
        /// </summary>
        public static string SPACE = " ";
        public static string COMMA = ",";

        /// <summary>
        /// Day and month are not zero padded, and "HH" is the 24-hour clock, so 13:05 and 01:05
        /// format distinctly.
        /// </summary>
        public const string DATE_FORMAT = "d/M/yyyy";
        /// <summary>
        /// Pairs with DATE_FORMAT; seconds are always two digits, so 9:05:03 formats as "09:05:03".
        /// </summary>
        public const string TIME_FORMAT = "HH:mm:ss";
    }
}
