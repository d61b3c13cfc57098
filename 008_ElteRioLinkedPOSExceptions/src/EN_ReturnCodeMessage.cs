namespace ElteRio.LinkedPOS.Exceptions
{
    /// <summary>
    /// Return Code Messages
    /// </summary>
    public class EN_ReturnCodeMessage
    {
        /// <summary>
        /// Error Unknown
        /// </summary>
        public const string ERR_UNKNOWN = "Unknown error occurred.";

        /// <summary>
        /// Error Access denied
        /// </summary>
        public const string ERR_ACCESS_DENIED = "You don't have permission to perform this action.";

        /// <summary>
        /// Error invalid object
        /// </summary>
        public const string ERR_INVALID_OBJECT = "Invalid object detected.";

        /// <summary>
        /// Error invalid object - try again
        /// </summary>
        public const string ERR_INVALID_OBJECT_TRY_OPERATOPM_AGAIN = "Invalid object detected. Please try again.";

        /// <summary>
        /// Error invalid object - close app, try again
        /// </summary>
        public const string ERR_INVALID_OBJECT_CLOSE_APP_TRY_AGAIN = "Invalid object detected. Please close and start program again.";

        /// <summary>
        /// Error invalid object - contact administrator
        /// </summary>
        public const string ERR_INVALID_OBJECT_CONTACT_ADMINISTRATOR = "Invalid object detected. Please contact Administrator.";

        /// <summary>
        /// Error invalid object - contact vendor
        /// </summary>
        public const string ERR_INVALID_OBJECT_CONTACT_VENDOR = "Invalid object detected. Please contact Vendor.";

        /// <summary>
        /// Error invalid operation request
        /// </summary>
        public const string ERR_INVALID_OPERATION_REQUEST = "Invalid operation request. Operation aborted.";

        /// <summary>
        /// Error Record not found
        /// </summary>
        public const string ERR_RECORD_NOT_FOUND = "Record not found.";

        /// <summary>
        /// Error ID not provided
        /// </summary>
        public const string ERR_OFFICE_ID_NOT_PROVIDED = "Office ID must be provided.";

        /// <summary>
        /// No Language available
        /// </summary>
        public const string ERR_LANGUAGE_NOT_FOUND = "Language not found.";

        /// <summary>
        /// Error Role - Role Name empty
        /// </summary>
        public const string ERR_ROLE_NAME_CANNOT_BE_EMPTY = "Role Name cannot be empty.";

        /// <summary>
        /// Error Role - Role permission not selected
        /// </summary>
        public const string ERR_ROLE_NO_PERMISSION_SELECTED = "Minimum one permission must be selected for Role.";

        /// <summary>
        /// Error Role - Role Name already exists
        /// </summary>
        public const string ERR_ROLE_NAME_ALREADY_EXISTS = "Role Name already exists. Please enter different name.";

        /// <summary>
        /// Role not found
        /// </summary>
        public const string ERR_ROLE_NOT_FOUND = "Role not found.";

        /// <summary>
        /// Error saving Role
        /// </summary>
        public const string ERR_ROLE_SAVE = "Error saving Role.";

        /// <summary>
        /// Error fetching Role List
        /// </summary>
        public const string ERR_ROLE_LIST_FETCH = "Error fetching list of Roles.";

        /// <summary>
        /// Error Designation - Designation Name empty
        /// </summary>
        public const string ERR_DESIGNATION_NAME_CANNOT_BE_EMPTY = "Designation Name cannot be empty.";

        /// <summary>
        /// Error Designation - Designation Name already exists
        /// </summary>
        public const string ERR_DESIGNATION_NAME_ALREADY_EXISTS = "Designation Name already exists. Please enter different name.";

        /// <summary>
        /// Designation not found
        /// </summary>
        public const string ERR_DESIGNATION_NOT_FOUND = "Designation not found.";

        /// <summary>
        /// Error saving Designation
        /// </summary>
        public const string ERR_DESIGNATION_SAVE = "Error saving Designation.";

        /// <summary>
        /// Error fetching Designation List
        /// </summary>
        public const string ERR_DESIGNATION_LIST_FETCH = "Error fetching list of Designations.";

        /// <summary>
        /// Error User - User first name empty
        /// </summary>
        public const string ERR_USER_FIRST_NAME_CANNOT_BE_EMPTY = "User First Name cannot be empty.";

        /// <summary>
        /// Error user - User SignIn id empty
        /// </summary>
        public const string ERR_USER_SIGN_IN_ID_CANNOT_BE_EMPTY = "Sign In ID cannot be empty.";

        /// <summary>
        /// Error user - User password empty
        /// </summary>
        public const string ERR_USER_PASSWORD_CANNOT_BE_EMPTY = "Password cannot be empty.";

        /// <summary>
        /// Error user - User email empty
        /// </summary>
        public const string ERR_USER_EMAIL_CANNOT_BE_EMPTY = "Email cannot be empty.";

        /// <summary>
        /// Error user - User mobile empty
        /// </summary>
        public const string ERR_USER_MOBILE_CANNOT_BE_EMPTY = "Mobile cannot be empty.";

        /// <summary>
        /// Error User - User Employee ID empty
        /// </summary>
        public const string ERR_USER_EMPLOYEE_ID_CANNOT_BE_EMPTY = "Employee ID cannot be empty.";

        /// <summary>
        /// Error User - User Role not assigned
        /// </summary>
        public const string ERR_USER_ROLE_NOT_ASSIGNED = "Minimum one Role must be assigned to user.";

        /// <summary>
        /// Error User - User Office not assigned
        /// </summary>
        public const string ERR_USER_OFFICE_NOT_ASSIGNED = "Minimum one Office must be assigned to user.";

        /// <summary>
        /// Error User - Employee ID already exists
        /// </summary>
        public const string ERR_USER_EMPLOYMENT_ID_ALREADY_EXISTS = "Employee ID already exists. Please enter different Employee ID.";

        /// <summary>
        /// Error User - SignIn ID already exists
        /// </summary>
        public const string ERR_USER_SIGNIN_ID_ALREADY_EXISTS = "Sign In ID already exists. Please enter different Sign In ID.";

        /// <summary>
        /// Error User - Email already exists
        /// </summary>
        public const string ERR_USER_EMAIL_ALREADY_EXISTS = "Email already exists. Please enter different Email.";

        /// <summary>
        /// Error User - Mobile already exists
        /// </summary>
        public const string ERR_USER_MOBILE_ALREADY_EXISTS = "Mobile already exists. Please enter different Mobile.";

        /// <summary>
        /// Error User - User profile not found
        /// </summary>
        public const string ERR_USER_PROFILE_NOT_FOUND = "User Profile not found.";

        /// <summary>
        /// Error saving User Profile
        /// </summary>
        public const string ERR_USER_PROFILE_SAVE = "Error saving User Profile.";

        /// <summary>
        /// Error Brand - Brand Name empty
        /// </summary>
        public const string ERR_BRAND_NAME_CANNOT_BE_EMPTY = "Brand Name cannot be empty.";

        /// <summary>
        /// Error Brand - Brand Name already exists
        /// </summary>
        public const string ERR_BRAND_NAME_ALREADY_EXISTS = "Brand Name already exists. Please enter different name.";

        /// <summary>
        /// Brand not found
        /// </summary>
        public const string ERR_BRAND_NOT_FOUND = "Brand not found.";

        /// <summary>
        /// Error saving Brand
        /// </summary>
        public const string ERR_BRAND_SAVE = "Error saving Brand.";

        /// <summary>
        /// Error fetching Brand List
        /// </summary>
        public const string ERR_BRAND_LIST_FETCH = "Error fetching list of Brands.";

        /// <summary>
        /// Error Category - Category Name empty
        /// </summary>
        public const string ERR_CATEGORY_NAME_CANNOT_BE_EMPTY = "Category Name cannot be empty.";

        /// <summary>
        /// Error Category - Category Name already exists
        /// </summary>
        public const string ERR_CATEGORY_NAME_ALREADY_EXISTS = "Category Name already exists. Please enter different name.";

        /// <summary>
        /// Category not found
        /// </summary>
        public const string ERR_CATEGORY_NOT_FOUND = "Category not found.";

        /// <summary>
        /// Error saving Category
        /// </summary>
        public const string ERR_CATEGORY_SAVE = "Error saving Category.";

        /// <summary>
        /// Error fetching Category List
        /// </summary>
        public const string ERR_CATEGORY_LIST_FETCH = "Error fetching list of Categories.";

        /// <summary>
        /// Error Manufacturer - Manufacturer Name empty
        /// </summary>
        public const string ERR_MANUFACTURER_NAME_CANNOT_BE_EMPTY = "Manufacturer Name cannot be empty.";

        /// <summary>
        /// Error Manufacturer - Manufacturer Name already exists
        /// </summary>
        public const string ERR_MANUFACTURER_NAME_ALREADY_EXISTS = "Manufacturer Name already exists. Please enter different name.";

        /// <summary>
        /// Manufacturer not found
        /// </summary>
        public const string ERR_MANUFACTURER_NOT_FOUND = "Manufacturer not found.";

        /// <summary>
        /// Error saving Manufacturer
        /// </summary>
        public const string ERR_MANUFACTURER_SAVE = "Error saving Manufacturer.";

        /// <summary>
        /// Error fetching Manufacturer List
        /// </summary>
        public const string ERR_MANUFACTURER_LIST_FETCH = "Error fetching list of Manufacturers.";

        /// <summary>
        /// Error Identity Type - Identity type Name empty
        /// </summary>
        public const string ERR_IDENTITY_TYPE_NAME_CANNOT_BE_EMPTY = "Identity Type Name cannot be empty.";

        /// <summary>
        /// Error Identity Type - Identity type Name already exists
        /// </summary>
        public const string ERR_IDENTITY_TYPE_NAME_ALREADY_EXISTS = "Identity Type Name already exists. Please enter different name.";

        /// <summary>
        /// Identity type not found
        /// </summary>
        public const string ERR_IDENTITY_TYPE_NOT_FOUND = "Identity Type not found.";

        /// <summary>
        /// Error saving Identity type
        /// </summary>
        public const string ERR_IDENTITY_TYPE_SAVE = "Error saving Identity Type.";

        /// <summary>
        /// Error fetching Identity Type List
        /// </summary>
        public const string ERR_IDENTITY_TYPE_LIST_FETCH = "Error fetching list of Identity Types.";

        /// <summary>
        /// Error UOM - UOM Name empty
        /// </summary>
        public const string ERR_UOM_NAME_CANNOT_BE_EMPTY = "Unit Of Measure Name cannot be empty.";

        /// <summary>
        /// Error UOM - UOM Name already exists
        /// </summary>
        public const string ERR_UOM_NAME_ALREADY_EXISTS = "Unit Of Measure Name already exists. Please enter different name.";

        /// <summary>
        /// UOM not found
        /// </summary>
        public const string ERR_UOM_NOT_FOUND = "Unit Of Measure not found.";

        /// <summary>
        /// Error saving UOM
        /// </summary>
        public const string ERR_UOM_SAVE = "Error saving Unit Of Measure.";

        /// <summary>
        /// Error fetching UOM List
        /// </summary>
        public const string ERR_UOM_LIST_FETCH = "Error fetching list of Unit Of Measures.";

        /// <summary>
        /// Error Expense Type - Expense Type Name empty
        /// </summary>
        public const string ERR_EXPENSE_TYPE_NAME_CANNOT_BE_EMPTY = "Expense Type Name cannot be empty.";

        /// <summary>
        /// Error Expense Type - Expense Type Name already exists
        /// </summary>
        public const string ERR_EXPENSE_TYPE_NAME_ALREADY_EXISTS = "Expense Type Name already exists. Please enter different name.";

        /// <summary>
        /// Expense Type not found
        /// </summary>
        public const string ERR_EXPENSE_TYPE_NOT_FOUND = "Expense Type not found.";

        /// <summary>
        /// Error saving Expense Type
        /// </summary>
        public const string ERR_EXPENSE_TYPE_SAVE = "Error saving Expense Type.";

        /// <summary>
        /// Error fetching Expense Type List
        /// </summary>
        public const string ERR_EXPENSE_TYPE_LIST_FETCH = "Error fetching list of Expense Types.";

        /// <summary>
        /// Error Customer - Customer Name empty
        /// </summary>
        public const string ERR_CUSTOMER_NAME_CANNOT_BE_EMPTY = "Customer Name cannot be empty.";

        /// <summary>
        /// Error Customer - Member ID empty
        /// </summary>
        public const string ERR_CUSTOMER_MEMBER_ID_CANNOT_BE_EMPTY = "Member ID cannot be empty.";

        /// <summary>
        /// Error Customer - Email empty
        /// </summary>
        public const string ERR_CUSTOMER_EMAIL_CANNOT_BE_EMPTY = "Email cannot be empty.";

        /// <summary>
        /// Error Customer - Email is Invalid
        /// </summary>
        public const string ERR_CUSTOMER_EMAIL_IS_INVALID = "Email is invalid.";

        /// <summary>
        /// Error Customer - Email address already exists
        /// </summary>
        public const string ERR_CUSTOMER_EMAIL_ALREADY_EXISTS = "Email already exists. Please enter different Email.";

        /// <summary>
        /// Error Customer - Member ID already exists
        /// </summary>
        public const string ERR_CUSTOMER_MEMBER_ID_ALREADY_EXISTS = "Member ID already exists. Please enter different Member ID.";

        /// <summary>
        /// Error Customer - Customer Account not found
        /// </summary>
        public const string ERR_CUSTOMER_ACCOUNT_NOT_FOUND = "Customer account not found.";

        /// <summary>
        /// Error Supplier - Supplier Name empty
        /// </summary>
        public const string ERR_SUPPLIER_NAME_CANNOT_BE_EMPTY = "Supplier Name cannot be empty.";

        /// <summary>
        /// Error Supplier - Supplier ID empty
        /// </summary>
        public const string ERR_SUPPLIER_ID_CANNOT_BE_EMPTY = "Supplier ID cannot be empty.";

        /// <summary>
        /// Error Supplier - Email empty
        /// </summary>
        public const string ERR_SUPPLIER_EMAIL_CANNOT_BE_EMPTY = "Email cannot be empty.";

        /// <summary>
        /// Error Supplier - Email is Invalid
        /// </summary>
        public const string ERR_SUPPLIER_EMAIL_IS_INVALID = "Email is invalid.";

        /// <summary>
        /// Error Supplier - Email address already exists
        /// </summary>
        public const string ERR_SUPPLIER_EMAIL_ALREADY_EXISTS = "Email already exists. Please enter different Email.";

        /// <summary>
        /// Error Supplier - Supplier ID already exists
        /// </summary>
        public const string ERR_SUPPLIER_ID_ALREADY_EXISTS = "Supplier ID already exists. Please enter different Member ID.";

        /// <summary>
        /// Error Supplier - Supplier Account not found
        /// </summary>
        public const string ERR_SUPPLIER_ACCOUNT_NOT_FOUND = "Supplier account not found.";

        /// <summary>
        /// Error Region - Region Name empty
        /// </summary>
        public const string ERR_REGION_NAME_CANNOT_BE_EMPTY = "Region Name cannot be empty.";

        /// <summary>
        /// Error Region - Region Code empty
        /// </summary>
        public const string ERR_REGION_CODE_CANNOT_BE_EMPTY = "Region Code cannot be empty.";

        /// <summary>
        /// Error Region - Region Name already exists
        /// </summary>
        public const string ERR_REGION_NAME_ALREADY_EXISTS = "Region Name already exists. Please enter different name.";

        /// <summary>
        /// Error Region - Region Code already exists
        /// </summary>
        public const string ERR_REGION_CODE_ALREADY_EXISTS = "Region Code already exists. Please enter different name.";

        /// <summary>
        /// Region not found
        /// </summary>
        public const string ERR_REGION_NOT_FOUND = "Region not found.";

        /// <summary>
        /// Error saving Region
        /// </summary>
        public const string ERR_REGION_SAVE = "Error saving Region.";

        /// <summary>
        /// Error fetching Region List
        /// </summary>
        public const string ERR_REGION_LIST_FETCH = "Error fetching list of Regions.";

        /// <summary>
        /// Error Office - Office Name empty
        /// </summary>
        public const string ERR_OFFICE_NAME_CANNOT_BE_EMPTY = "Office Name cannot be empty.";

        /// <summary>
        /// Error Office - Office Code empty
        /// </summary>
        public const string ERR_OFFICE_CODE_CANNOT_BE_EMPTY = "Office Code cannot be empty.";

        /// <summary>
        /// Error Office - Office Incharge/Head name is empty
        /// </summary>
        public const string ERR_OFFICE_INCHARGE_NAME_CANNOT_BE_EMPTY = "Office Head/Incharge cannot be empty.";

        /// <summary>
        /// Error Office - Office Contact Name empty
        /// </summary>
        public const string ERR_OFFICE_CONTACT_PERSON_NAME_CANNOT_BE_EMPTY = "Office Contact Person Name cannot be empty.";

        /// <summary>
        /// Error Office - Office Contact Phone empty
        /// </summary>
        public const string ERR_OFFICE_CONTACT_PHONE_CANNOT_BE_EMPTY = "Office Contact Person Phone cannot be empty.";

        /// <summary>
        /// Error Office - Office Email empty
        /// </summary>
        public const string ERR_OFFICE_EMAIL_CANNOT_BE_EMPTY = "Office Email cannot be empty.";

        /// <summary>
        /// Error Office - Office Name already exists
        /// </summary>
        public const string ERR_OFFICE_NAME_ALREADY_EXISTS = "Office Name already exists. Please enter different name.";

        /// <summary>
        /// Error Office - Office Code already exists
        /// </summary>
        public const string ERR_OFFICE_CODE_ALREADY_EXISTS = "Office Code already exists. Please enter different name.";

        /// <summary>
        /// Office not found
        /// </summary>
        public const string ERR_OFFICE_NOT_FOUND = "Office not found.";

        /// <summary>
        /// Error saving Office
        /// </summary>
        public const string ERR_OFFICE_SAVE = "Error saving Office.";

        /// <summary>
        /// Error fetching Office List
        /// </summary>
        public const string ERR_OFFICE_LIST_FETCH = "Error fetching list of Offices.";

        /// <summary>
        /// Error Sales Desk - Name empty
        /// </summary>
        public const string ERR_SALES_DESK_NAME_CANNOT_BE_EMPTY = "Sales Desk Name cannot be empty.";

        /// <summary>
        /// Error Sales Desk - Sales Desk Name already exists
        /// </summary>
        public const string ERR_SALES_DESK_NAME_ALREADY_EXISTS = "Sales Desk Name already exists. Please enter different name.";

        /// <summary>
        /// Error Sales Desk - Office not selected
        /// </summary>
        public const string ERR_SALES_DESK_OFFICE_NOT_SELECTED = "Sales Desk Office Name not selected.";

        /// <summary>
        /// Desk not found
        /// </summary>
        public const string ERR_SALES_DESK_NOT_FOUND = "Sales Desk not found.";

        /// <summary>
        /// Error saving Desk
        /// </summary>
        public const string ERR_SALES_DESK_SAVE = "Error saving Sales Desk.";

        /// <summary>
        /// Error fetching Desk List
        /// </summary>
        public const string ERR_SALES_DESK_LIST_FETCH = "Error fetching list of Sales Desks.";

        /// <summary>
        /// Error item quantity less than minimum allowed limit
        /// </summary>
        public const string ERR_ITEM_QUANTITY_CANNOT_BE_LESS_THAN_MIN = "Item Quanity cannot be less than minimum allowed limit.";

        /// <summary>
        /// Error item quantity more than maximum allowed limit
        /// </summary>
        public const string ERR_ITEM_QUANTITY_CANNOT_BE_MORE_THAN_MAX = "Item Quanity cannot be greater than maximum allowed limit.";

        /// <summary>
        /// Warning item quantity dropped below reorder level
        /// </summary>
        public const string WARN_ITEM_STOCK_BELOW_REORDER_LEVEL = "Item Stock is below reorder level.";

        /// <summary>
        /// Error saving transaction ledger entry.
        /// </summary>
        public const string ERR_SAVE_LEDGER_ENTRY = "Error saving Ledger Transaction Entry.";

        /// <summary>
        /// Error Purchase Order - PO number empty
        /// </summary>
        public const string ERR_PURCHASE_ORDER_NUMBER_CANNOT_BE_EMPTY = "Purchase Order Number cannot be empty.";

        /// <summary>
        /// Error Purchase Order - Supplier name empty
        /// </summary>
        public const string ERR_PURCHASE_SUPPLIER_CANNOT_BE_EMPTY = "Supplier Name cannot be empty.";

        /// <summary>
        /// Error Purchase Order - Accepted item quantity not greater than zero
        /// </summary>
        public const string ERR_PURCHASE_ITEM_QUANTITY_MUST_BE_GREATER_THAN_ZERO = "Purchased Item Accepted Quantity must be greater than 0.";

        /// <summary>
        /// Error Bank - Name empty
        /// </summary>
        public const string ERR_BANK_NAME_CANNOT_BE_EMPTY = "Bank Name cannot be empty.";

        /// <summary>
        /// Error Bank - Name already exists
        /// </summary>
        public const string ERR_BANK_NAME_ALREADY_EXISTS = "Bank Name already exists. Please enter different name.";

        /// <summary>
        /// Bank not found
        /// </summary>
        public const string ERR_BANK_NOT_FOUND = "Bank not found.";

        /// <summary>
        /// Error saving Bank
        /// </summary>
        public const string ERR_BANK_SAVE = "Error saving Bank.";

        /// <summary>
        /// Error fetching Bank List
        /// </summary>
        public const string ERR_BANK_LIST_FETCH = "Error fetching list of Banks.";

        /// <summary>
        /// Error Credit Card - Name empty
        /// </summary>
        public const string ERR_CREDIT_CARD_NAME_CANNOT_BE_EMPTY = "Credit Card Name cannot be empty.";

        /// <summary>
        /// Error Credit Card - Name already exists
        /// </summary>
        public const string ERR_CREDIT_CARD_NAME_ALREADY_EXISTS = "Credit Card Name already exists. Please enter different name.";

        /// <summary>
        /// Credit Card not found
        /// </summary>
        public const string ERR_CREDIT_CARD_NOT_FOUND = "Credit Card not found.";

        /// <summary>
        /// Error saving Credit Card
        /// </summary>
        public const string ERR_CREDIT_CARD_SAVE = "Error saving Credit Card.";

        /// <summary>
        /// Error fetching Credit Card List
        /// </summary>
        public const string ERR_CREDIT_CARD_LIST_FETCH = "Error fetching list of Credit Cards.";

        /// <summary>
        /// Error Debit Card - Name empty
        /// </summary>
        public const string ERR_DEBIT_CARD_NAME_CANNOT_BE_EMPTY = "Debit Card Name cannot be empty.";

        /// <summary>
        /// Error Debit Card - Name already exists
        /// </summary>
        public const string ERR_DEBIT_CARD_NAME_ALREADY_EXISTS = "Debit Card Name already exists. Please enter different name.";

        /// <summary>
        /// Debit Card not found
        /// </summary>
        public const string ERR_DEBIT_CARD_NOT_FOUND = "Debit Card not found.";

        /// <summary>
        /// Error saving Debit Card
        /// </summary>
        public const string ERR_DEBIT_CARD_SAVE = "Error saving Debit Card.";

        /// <summary>
        /// Error fetching Debit Card List
        /// </summary>
        public const string ERR_DEBIT_CARD_LIST_FETCH = "Error fetching list of Debit Cards.";

        /// <summary>
        /// Error item stock not found
        /// </summary>
        public const string ERR_ITEM_STOCK_NOT_FOUND = "Item stock not found";

        /// <summary>
        /// Error item out of stock
        /// </summary>
        public const string ERR_ITEM_OUT_OF_STOCK = "Item out of stock.";

        /// <summary>
        /// Error item stock lower than demanded quantity
        /// </summary>
        public const string ERR_ITEM_STOCK_LOWER = "Item stock lower than demanded quantity.";

        /// <summary>
        /// Error product items not found
        /// </summary>
        public const string ERR_RPODUCT_ITEMS_NOT_FOUND = "Product items not found.";

        /// <summary>
        /// Error item ID empty
        /// </summary>
        public const string ERR_ITEM_ID_EMPTY = "Item ID is empty.";

        /// <summary>
        /// Error Product ID empty
        /// </summary>
        public const string ERR_PRODUCT_ID_EMPTY = "Product ID is empty.";

        /// <summary>
        /// Error product item not found
        /// </summary>
        public const string ERR_PRODUCT_ITEM_NOT_FOUND = "Product item not found.";

        /// <summary>
        /// Error product item stock not found
        /// </summary>
        public const string ERR_PRODUCT_ITEM_STOCK_NOT_FOUND = "Product item stock not found.";

        /// <summary>
        /// Error product item stock lower than demanded quantity
        /// </summary>
        public const string ERR_PRODUCT_ITEM_STOCK_LOWER = "Product item stock lower than demanded quantity.";

        /// <summary>
        /// Error Mobile Money Provider - Name empty
        /// </summary>
        public const string ERR_MOBILE_MONEY_PROVIDER_NAME_CANNOT_BE_EMPTY = "Mobile Money Provider Name cannot be empty.";

        /// <summary>
        /// Error Mobile Money Provider - Name already exists
        /// </summary>
        public const string ERR_MOBILE_MONEY_PROVIDER_NAME_ALREADY_EXISTS = "Mobile Money Provider Name already exists. Please enter different name.";

        /// <summary>
        ///  Mobile Money Provider not found
        /// </summary>
        public const string ERR_MOBILE_MONEY_PROVIDER_NOT_FOUND = "Mobile Money Provider not found.";

        /// <summary>
        /// Error saving Mobile Money Provider
        /// </summary>
        public const string ERR_MOBILE_MONEY_PROVIDER_SAVE = "Error saving Mobile Money Provider.";

        /// <summary>
        /// Error fetching Mobile Money Provider List
        /// </summary>
        public const string ERR_MOBILE_MONEY_PROVIDER_LIST_FETCH = "Error fetching list of Mobile Money Providers.";

        /// <summary>
        /// Error Property Unit Type - Name empty
        /// </summary>
        public const string ERR_PROPERTY_UNIT_TYPE_NAME_CANNOT_BE_EMPTY = "Property Unit Type cannot be empty.";

        /// <summary>
        /// Error Property Unit Type - Name already exists
        /// </summary>
        public const string ERR_PROPERTY_UNIT_TYPE_NAME_ALREADY_EXISTS = "Property Unit Type already exists. Please enter different Property Unit Type.";

        /// <summary>
        ///  Property Unit Type not found
        /// </summary>
        public const string ERR_PROPERTY_UNIT_TYPE_NOT_FOUND = "Property Unit Type not found.";

        /// <summary>
        /// Error saving Property Unit Type
        /// </summary>
        public const string ERR_PROPERTY_UNIT_TYPE_SAVE = "Error saving Property Unit Type.";

        /// <summary>
        /// Error fetching Property Unit Type List
        /// </summary>
        public const string ERR_PROPERTY_UNIT_TYPE_LIST_FETCH = "Error fetching list of Property Unit Types.";
    }
}
