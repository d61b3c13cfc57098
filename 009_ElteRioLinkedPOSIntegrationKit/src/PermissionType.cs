/*
 * Defines the numeric permission ids as UInt16 constants in one sealed class, grouped by feature
 * area, with a final counter for the next free id. The class holds no state or methods, and code
 * reads these values as compile-time constants. C# copies each const value into every assembly
 * that uses it, so a changed number takes effect there only after that assembly is rebuilt.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public sealed class PermissionType
    {
        /// <summary>
        /// Id 0 is also the default value of an unset UInt16 or int field, so a zero-filled
        /// permission field compares equal to this constant.
        /// </summary>
        public const UInt16 SYSTEM_ADMINISTRATOR = 0;

        /// <summary>
        /// Ids mostly rise by one in declaration order, for example 1, 2 and 3 for roles, except
        /// where a group holds a much higher number such as 133 below.
        /// </summary>
        public const UInt16 VIEW_USER_ROLES = 1;
        public const UInt16 ADD_USER_ROLE = 2;
        public const UInt16 MODIFY_USER_ROLE = 3;

        public const UInt16 VIEW_USER_PROFILES = 4;
        public const UInt16 ADD_USER_PROFILE = 5;
        public const UInt16 MODIFY_USER_PROFILE = 6;

        public const UInt16 VIEW_OFFICE_PROFILES = 7;
        public const UInt16 ADD_OFFICE_PROFILE = 8;
        public const UInt16 MODIFY_OFFICE_PROFILE = 9;

        public const UInt16 VIEW_CUSTOMER_PROFILES = 10;
        public const UInt16 ADD_CUSTOMER_PROFILE = 11;
        public const UInt16 MODIFY_CUSTOMER_PROFILE = 12;

        public const UInt16 VIEW_SUPPLIER_PROFILES = 13;
        public const UInt16 ADD_SUPPLIER_PROFILE = 14;
        public const UInt16 MODIFY_SUPPLIER_PROFILE = 15;

        public const UInt16 VIEW_PURCHASE_ORDERS = 16;
        public const UInt16 ADD_PURCHASE_ORDER = 17;
        public const UInt16 MODIFY_PURCHASE_ORDER = 18;

        public const UInt16 VIEW_ITEMS = 19;
        public const UInt16 ADD_ITEM = 20;
        public const UInt16 MODIFY_ITEM = 21;
        /// <summary>
        /// MODIFY_STOCK takes 22 as a fourth item id, so the product group's run starts at 23
        /// rather than 22.
        /// </summary>
        public const UInt16 MODIFY_STOCK = 22;

        public const UInt16 VIEW_PRODUCTS = 23;
        public const UInt16 ADD_PRODUCT = 24;
        public const UInt16 MODIFY_PRODUCT = 25;
        
        public const UInt16 VIEW_SALE_ORDERS = 26;
        public const UInt16 ADD_SALE_ORDER = 27;
        public const UInt16 MODIFY_SALE_ORDER = 28;
        public const UInt16 RETURN_SALE_ORDER_ITEM = 29;
        /// <summary>
        /// This sale order entry uses 133, outside the 26 to 29 run of its group, so a range of ids
        /// does not pick out one feature area.
        /// </summary>
        public const UInt16 EXCHANGE_SALE_ORDER_ITEM = 133;

        public const UInt16 VIEW_ONLINE_ORDERS = 30;
        public const UInt16 PROCESS_ONLINE_ORDER = 31;

        public const UInt16 ADD_LOOKUP_LISTS = 32;
        public const UInt16 MODIFY_LOOKUP_LISTS = 33;
        
        public const UInt16 VIEW_TAX_RULES = 34;
        public const UInt16 ADD_TAX_RULE = 35;
        public const UInt16 MODIFY_TAX_RULE = 36;

        public const UInt16 VIEW_DISCOUNT_RULES = 37;
        public const UInt16 ADD_DISCOUNT_RULE = 38;
        public const UInt16 MODIFY_DISCOUNT_RULE = 39;

        public const UInt16 VIEW_GIFT_VOUCHER_RULES = 40;
        public const UInt16 ADD_GIFT_VOUCHER_RULE = 41;
        public const UInt16 MODIFY_GIFT_VOUCHER_RULE = 42;

        public const UInt16 VIEW_CUSTOMER_LEDGER = 43;
        public const UInt16 RECIEVE_PAYMENT_FROM_CUSTOMER = 44;
        public const UInt16 MAKE_PAYMENT_TO_CUSTOMER = 45;

        public const UInt16 VIEW_SUPPLIER_LEDGER = 46;
        public const UInt16 RECIEVE_PAYMENT_FROM_SUPPPLIER = 47;
        public const UInt16 MAKE_PAYMENT_TO_SUPPPLIER = 48;

        public const UInt16 VIEW_GIFT_VOUCHERS = 49;
        public const UInt16 ADD_GIFT_VOUCHER = 50;
        public const UInt16 MODIFY_GIFT_VOUCHER = 51;


        public const UInt16 VIEW_QUOTATIONS = 52;
        public const UInt16 ADD_QUOTATION = 53;
        public const UInt16 MODIFY_QUOTATION = 54;
        /// <summary>
        /// This group mixes ids 52 to 59 with 108 and 129 to 134, so its declared order differs
        /// from numeric order.
        /// </summary>
        public const UInt16 CREATE_SALES_ORDER = 55;
        public const UInt16 CREATE_CREDIT_SALE_ORDER = 56;
        public const UInt16 MODIFY_PRICE_IN_SALES_ORDER = 57;
        public const UInt16 COMPLETE_SALE_ORDER = 129;
        public const UInt16 CANCEL_SALE_ORDER = 131;
        public const UInt16 CANCEL_SALE_ORDER_ITEM = 132;
        public const UInt16 SUPERVISOR_OVERRIDE_SALE_ORDER_ITEM_CANCEL = 108;
        public const UInt16 SUPERVISOR_OVERRIDE_SALE_ORDER_CANCEL = 130;
        public const UInt16 CREATE_QUOTATION = 58;
        public const UInt16 DELETE_QUOTATION = 59;
        public const UInt16 GRANT_CUSTOM_DISCOUNTS = 134;

        public const UInt16 VIEW_REGION_PROFILES = 60;
        public const UInt16 ADD_REGION_PROFILE = 61;
        public const UInt16 MODIFY_REGION_PROFILE = 62;
        
        public const UInt16 VIEW_TABLE_DESIGNER = 63;
        public const UInt16 MODIFY_TABLE_DESIGNER = 64;

        public const UInt16 VIEW_STOCK_TRANSFERS = 65;
        public const UInt16 ADD_STOCK_TRANSFER = 66;
        public const UInt16 VERIFY_STOCK_TRANSFER = 67;
        public const UInt16 APPROVE_STOCK_TRANSFER = 68;

        public const UInt16 VIEW_MENU_DESIGNER = 69;
        public const UInt16 MODIFY_MENU_DESIGNER = 70;

        public const UInt16 VIEW_INVENTORY = 71;

        public const UInt16 VIEW_STOCK_RETURNS = 72;
        public const UInt16 RECEIVE_STOCK_RETURN = 73;
        public const UInt16 APPROVE_STOCK_RETURN = 74;
        public const UInt16 MODIFY_STOCK_RETURN = 75;
        public const UInt16 ADD_STOCK_RETURN = 76;
        /// <summary>
        /// VERIFY_STOCK_RETURN is 127, while the rest of the stock return group uses 72 to 76.
        /// </summary>
        public const UInt16 VERIFY_STOCK_RETURN = 127;

        public const UInt16 VIEW_DISCOUNT_COUPON_RULES = 77;
        public const UInt16 ADD_DISCOUNT_COUPON_RULE = 78;
        public const UInt16 MODIFY_DISCOUNT_COUPON_RULE = 79;

        public const UInt16 VIEW_DISCOUNT_COUPONS = 80;
        public const UInt16 CREATE_DISCOUNT_COUPONS = 81;
        public const UInt16 APPLY_DISCOUNT_COUPONS = 82;

        /// <summary>
        /// No constant here uses 83 to 99; the report and later groups start at 100.
        /// </summary>
        public const UInt16 VIEW_SALES_REPORT = 100;
        public const UInt16 VIEW_ACCOUNT_REPORT = 101;
        public const UInt16 VIEW_CUSTOMER_REPORT = 102;
        public const UInt16 VIEW_SUPPLIER_REPORT = 103;
        public const UInt16 VIEW_PURCHASE_REPORT = 104;
        /// <summary>
        /// Id 128 sits among summary entries numbered 105 to 107, another place where the position
        /// in the file does not give the id's value.
        /// </summary>
        public const UInt16 COMPLETE_START_OF_DAY_SUMMARY = 128;
        public const UInt16 VIEW_END_OF_DAY_SUMMARY = 105;
        public const UInt16 COMPLETE_END_OF_DAY_SUMMAY = 106;
        public const UInt16 VIEW_END_OF_DAY_SUMMAY_REPORT = 107;
        public const UInt16 VIEW_ACTIVITY_REPORT = 109;
        public const UInt16 MODIFY_SYSTEM_SETTINGS = 110;

        public const UInt16 VIEW_INVENTORY_AUDIT = 111;
        public const UInt16 CREATE_INVENTORY_AUDIT = 112;
        public const UInt16 COMPLETE_INVENTORY_AUDIT = 113;
        public const UInt16 VERIFY_INVENTORY_AUDIT = 114;
        public const UInt16 APPROVE_INVENTORY_AUDIT = 115;

        /// <summary>
        /// Transaction ids are 116 to 119 plus 122 and 126, interleaved with the expense ids 120
        /// and 121 and the account ids 123 to 125 below.
        /// </summary>
        public const UInt16 VIEW_TRANSACTIONS = 116;
        public const UInt16 ADD_TRANSACTIONS = 122;
        public const UInt16 MODIFY_TRANSACTIONS = 126;
        public const UInt16 APPROVE_TRANSACTIONS = 117;
        public const UInt16 REJECT_TRANSACTIONS = 118;
        public const UInt16 CANCEL_TRANSACTIONS = 119;

        public const UInt16 VIEW_EXPENSES = 120;
        public const UInt16 ADD_EXPENSES = 121;

        public const UInt16 VIEW_ACCOUNTS = 123;
        public const UInt16 CREATE_ACCOUNTS = 124;
        public const UInt16 MODIFY_ACCOUNTS = 125;

        public const UInt16 VIEW_PROPERTY_DESIGNER = 135;
        public const UInt16 MODIFY_PROPERTY_DESIGNER = 136;

        /// <summary>
        /// Holds 137, one more than the highest id declared above (136). It is a counter, not a
        /// permission, so declaring a new permission with this value and raising the counter by one
        /// keeps every id unique.
        /// </summary>
        public const UInt16 NEXT_PERMISSION_ID = 137;
    }
}
