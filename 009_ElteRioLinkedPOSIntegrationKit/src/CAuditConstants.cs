/*
 * Defines the fixed string codes used to tag audit entries. A small set names which part of the
 * system acted: head office, back office, sales terminal and LINKKEDPOS. A larger set names what
 * was done, from start-up, sign-in and authentication through items, orders, day start and end,
 * people records and money movements. Each value is a compile-time const, so its text is copied
 * into every calling assembly when that assembly is built. A changed value therefore reaches other
 * assemblies only after they are rebuilt.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
  public static class CAuditConstants
  {
    /// <summary>
    /// Entity codes name a source; the AUDIT_ACTION_ codes that follow name an event.
    /// </summary>
    public const string AUDIT_ENTITY_HEADOFFICE = "HEADOFFICE";
    public const string AUDIT_ENTITY_BACKOFFICE = "BACKOFFICE";
    public const string AUDIT_ENTITY_SALES_TERMINAL = "SALES_TERMINAL";
    public const string AUDIT_ENTITY_LINKKEDPOS = "LINKKEDPOS";
    /// <summary>
    /// Each value spells the same words as its constant name, so a code seen as text maps straight
    /// back to its constant.
    /// </summary>
    public const string AUDIT_ACTION_BACKOFFICE_STARTING = "BACKOFFICE_STARTING";
    public const string AUDIT_ACTION_BACKOFFICE_STOPPING = "BACKOFFICE_STOPPING";
    public const string AUDIT_ACTION_SALESTERMINAL_STARTING = "SALESTERMINAL_STARTING";
    public const string AUDIT_ACTION_SALESTERMINAL_STOPPING = "SALESTERMINAL_STOPPING";
    /// <summary>
    /// Head office has an attempt code here but no matching failed or success code, while back
    /// office and sales terminal each have all three.
    /// </summary>
    public const string AUDIT_ACTION_HEADOFFICE_SIGNIN_ATTEMPT = "HEADOFFICE_SIGNIN_ATTEMPT";
    public const string AUDIT_ACTION_BACKOFFICE_SIGNIN_ATTEMPT = "BACKOFFICE_SIGNIN_ATTEMPT";
    public const string AUDIT_ACTION_SALESTERMINAL_SIGNIN_ATTEMPT = "SALESTERMINAL_SIGNIN_ATTEMPT";
    public const string AUDIT_ACTION_BACKOFFICE_SIGNIN_FAILED = "BACKOFFICE_SIGNIN_FAILED";
    public const string AUDIT_ACTION_SALESTERMINAL_SIGNIN_FAILED = "SALESTERMINAL_SIGNIN_FAILED";
    public const string AUDIT_ACTION_BACKOFFICE_SIGNIN_SUCCESS = "BACKOFFICE_SIGNIN_SUCCESS";
    public const string AUDIT_ACTION_SALESTERMINAL_SIGNIN_SUCCESS = "SALESTERMINAL_SIGNIN_SUCCESS";
    /// <summary>
    /// The ONLINE_ variants are a separate set from the plain sign-in codes above, so the two kinds
    /// of sign-in stay distinct when codes are compared.
    /// </summary>
    public const string AUDIT_ACTION_BACKOFFICE_ONLINE_SIGNIN_ATTEMPT = "BACKOFFICE_ONLINE_SIGNIN_ATTEMPT";
    public const string AUDIT_ACTION_SALESTERMINAL_ONLINE_SIGNIN_ATTEMPT = "SALESTERMINAL_ONLINE_SIGNIN_ATTEMPT";
    public const string AUDIT_ACTION_BACKOFFICE_ONLINE_SIGNIN_SUCCESS = "BACKOFFICE_ONLINE_SIGNIN_SUCCESS";
    public const string AUDIT_ACTION_SALESTERMINAL_ONLINE_SIGNIN_SUCCESS = "SALESTERMINAL_ONLINE_SIGNIN_SUCCESS";
    public const string AUDIT_ACTION_BACKOFFICE_ONLINE_SIGNIN_FAILED = "BACKOFFICE_ONLINE_SIGNIN_FAILED";
    public const string AUDIT_ACTION_SALESTERMINAL_ONLINE_SIGNIN_FAILED = "SALESTERMINAL_ONLINE_SIGNIN_FAILED";
    /// <summary>
    /// User authentication codes carry no entity in their text, unlike the sign-in codes, so the
    /// value alone does not say which part of the system acted.
    /// </summary>
    public const string AUDIT_ACTION_USER_AUTHENTICATION_ATTEMPT = "USER_AUTHENTICATION_ATTEMPT";
    public const string AUDIT_ACTION_USER_AUTHENTICATION_FAILED = "USER_AUTHENTICATION_FAILED";
    public const string AUDIT_ACTION_USER_AUTHENTICATION_SUCCESS = "USER_AUTHENTICATION_SUCCESS";
    public const string AUDIT_ACTION_SIGN_IN = "SIGN_IN";
    public const string AUDIT_ACTION_SETTINGS_CHANGES = "SETTINGS_CHANGES";
    public const string AUDIT_ACTION_MENU_CHANGED = "MENU_CHANGED";
    public const string AUDIT_ACTION_ITEM_ADDED = "ITEM_ADDED";
    public const string AUDIT_ACTION_ITEM_DELETED = "ITEM_DELETED";
    public const string AUDIT_ACTION_ITEM_MODIFIED = "ITEM_MODIFIED";
    public const string AUDIT_ACTION_ORDER_CREATED = "ORDER_CREATED";
    public const string AUDIT_ACTION_ORDER_MODIFIED = "ORDER_MODIFIED";
    public const string AUDIT_ACTION_ORDER_CANCELLED = "ORDER_CANCELLED";
    public const string AUDIT_ACTION_ORDER_COMPLETED = "ORDER_COMPLETED";
    public const string AUDIT_ACTION_ORDER_OPENED = "ORDER_OPENED";
    public const string AUDIT_ACTION_START_OF_DAY_COMPLETED = "START_OF_DAY_COMPLETED";
    public const string AUDIT_ACTION_END_OF_DAY_COMPLETED = "END_OF_DAY_COMPLETED";
    public const string AUDIT_ACTION_USER_ADDED = "USER_ADDED";
    public const string AUDIT_ACTION_USER_MODIFIED = "USER_MODIFIED";
    public const string AUDIT_ACTION_CUSTOMER_ADDED = "CUSTOMER_ADDED";
    public const string AUDIT_ACTION_CUSTOMER_MODIFIED = "CUSTOMER_MODIFIED";
    public const string AUDIT_ACTION_SUPPLIER_ADDED = "SUPPLIER_ADDED";
    public const string AUDIT_ACTION_SUPPLIER_MODIFIED = "SUPPLIER_MODIFIED";
    public const string AUDIT_ACTION_ONLINE_SUPPLIER_ADDED = "ONLINE_SUPPLIER_ADDED";
    public const string AUDIT_ACTION_ONLINE_SUPPLIER_MODIFIED = "ONLINE_SUPPLIER_MODIFIED";
    public const string AUDIT_ACTION_VIEWED_CUSTOMER_LEDGER = "VIEWED_CUSTOMER_LEDGER";
    public const string AUDIT_ACTION_VIEWED_SUPPLIER_LEDGER = "VIEWED_SUPPLIER_LEDGER";
    /// <summary>
    /// Paid and received codes come in pairs for customers and for suppliers, and advances to
    /// suppliers have a code of their own.
    /// </summary>
    public const string AUDIT_ACTION_PAID_TO_CUSTOMER = "PAID_TO_CUSTOMER";
    public const string AUDIT_ACTION_RECEIVED_FROM_CUSTOMER = "RECEIVED_FROM_CUSTOMER";
    public const string AUDIT_ACTION_PAID_TO_SUPPLIER = "PAID_TO_SUPPLIER";
    public const string AUDIT_ACTION_RECEIVED_FROM_SUPPLIER = "RECEIVED_FROM_SUPPLIER";
    public const string AUDIT_ACTION_ADVANCE_PAID_TO_SUPPLIER = "ADVANCE_PAID_TO_SUPPLIER";
    public const string AUDIT_ACTION_OWNER_INVESTMENT = "OWNER_INVESTMENT";
    public const string AUDIT_ACTION_OWNER_WITHDRAWAL = "OWNER_WITHDRAWAL";
    public const string AUDIT_ACTION_EXPENSE_ADDED = "EXPENSE_ADDED";
    public const string AUDIT_ACTION_EXPENSE_REVERSED = "EXPENSE_REVERSED";
    public const string AUDIT_ACTION_REPORT_PRINTED = "REPORT_PRINTED";
    /// <summary>
    /// Unlike every other action code here, this name lacks the AUDIT_ACTION_ prefix, so a search
    /// for that prefix will not find it; its value still follows the same style.
    /// </summary>
    public const string AUDIT_TRANSFER_BETWEEN_ACCOUNTS = "TRANSFER_BETWEEN_ACCOUNTS";
  }
}
