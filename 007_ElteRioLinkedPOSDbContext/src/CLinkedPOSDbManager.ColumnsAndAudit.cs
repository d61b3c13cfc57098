/*
 * Adds missing database columns on demand and queues the localized display texts for activity
 * audit events. Each of the three column helpers exits quietly on a null client or a blank table
 * or column name, and otherwise adds the column only when CDbClient reports it absent. Running a
 * helper again leaves the schema unchanged once the column is in place. CheckAndCreateColumn also
 * checks that the table exists and hands creation to CDbClient.CreateColumn. The nvarchar and
 * char(36) helpers skip the table check and build their own ALTER TABLE statements.
 * CreateActivityAudit writes nothing to the database: it only appends EntityAdd objects to the EN
 * and UR lists of the dictionary it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using System.Data.SqlClient;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CLinkedPOSDbManager
    {

        /// <summary>
        /// Passes dataType, size, precision and isNullable straight to CreateColumn without
        /// checking them here, so any handling of bad types or sizes depends on CDbClient.
        /// </summary>
        public static void CheckAndCreateColumn(CDbClient DbClient, string tableName, string columnName, string dataType, int size, int precision, bool isNullable)
        {
            // A null client returns without an exception, so the caller cannot tell a skipped call
            // from one that added a column.
            if (DbClient == null)
            {
                return;
            }

            // Rejecting null, empty or whitespace-only names here comes before any database round
            // trip, so no existence query is sent for them.
            if (string.IsNullOrWhiteSpace(tableName) || string.IsNullOrWhiteSpace(columnName))
            {
                return;
            }
            // A missing table makes the call a no-op rather than an error; for example, passing a
            // table name that is not in the database returns with nothing created.
            if (!DbClient.IsTableExist(tableName))
            {
                return;
            }
            // Only a missing column is created; a column that already exists with a different
            // type, size or nullability is left as it is.
            if (!DbClient.IsColumnExists(tableName, columnName))
            {
                DbClient.CreateColumn(tableName, columnName, dataType, size, precision, isNullable);
            }
        }

        /// <summary>
        /// Unlike CheckAndCreateColumn, this method never calls IsTableExist, so the ALTER TABLE
        /// runs whenever IsColumnExists reports the column absent.
        /// </summary>
        public static void CheckAndCreateNVarcharColumn(CDbClient DbClient, string tableName, string columnName, int size, bool isNullable)
        {
            // Same silent exit on a null client as the other helpers.
            if (DbClient == null)
            {
                return;
            }

            // Blank names end the call before any query is built.
            if (string.IsNullOrWhiteSpace(tableName) || string.IsNullOrWhiteSpace(columnName))
            {
                return;
            }
            // Both branches run only for an absent column, which makes repeated calls harmless
            // once the column exists.
            if (!DbClient.IsColumnExists(tableName, columnName))
            {
                if (isNullable)
                {
                    // Each "]" in a name is doubled so the name stays inside its bracket
                    // delimiters; for example, a table named a]b becomes [a]]b]. size is inserted
                    // as given, so 50 yields [nvarchar](50).
                    DbClient.Query($@"ALTER TABLE [{tableName.Replace("]", "]]")}] ADD [{columnName.Replace("]", "]]")}] [nvarchar]({size}) NULL");
                }
                else
                {
                    // On SQL Server, adding a NOT NULL column with no default is rejected when the
                    // table already holds rows, so this branch succeeds only on an empty table.
                    DbClient.Query($@"ALTER TABLE [{tableName.Replace("]", "]]")}] ADD [{columnName.Replace("]", "]]")}] [nvarchar]({size}) NOT NULL");
                }
              
            }
        }

        /// <summary>
        /// Same flow as CheckAndCreateNVarcharColumn, but the column type is fixed to char(36), so
        /// no size parameter is taken.
        /// </summary>
        public static void CheckAndCreateChar36Column(CDbClient DbClient, string tableName, string columnName, bool isNullable)
        {
            // A null client returns before any query.
            if (DbClient == null)
            {
                return;
            }

            // Blank table or column names return before the existence check.
            if (string.IsNullOrWhiteSpace(tableName) || string.IsNullOrWhiteSpace(columnName))
            {
                return;
            }
            // No IsTableExist call here either; the existence check covers only the column.
            if (!DbClient.IsColumnExists(tableName, columnName))
            {
                if (isNullable)
                {
                    // Same bracket escaping as the nvarchar helper. char is fixed-width, so stored
                    // values shorter than 36 characters are padded with spaces.
                    DbClient.Query($@"ALTER TABLE [{tableName.Replace("]", "]]")}] ADD [{columnName.Replace("]", "]]")}] [char](36) NULL");
                }
                else
                {
                    // The not-nullable variant carries the same empty-table limitation on SQL
                    // Server as the nvarchar helper.
                    DbClient.Query($@"ALTER TABLE [{tableName.Replace("]", "]]")}] ADD [{columnName.Replace("]", "]]")}] [char](36) NOT NULL");
                }

            }
        }

        /// <summary>
        /// Created For BackOffice Activity Audit
        /// </summary>
        public static void CreateActivityAudit(Dictionary<string, List<EntityBase>> LangTextCommands)
        {
            //// BACKOFFICE_STARTING

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "BACKOFFICE_STARTING", LangText = "Back Office Starting", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // Each event key is added as a pair: first to the EN list, then to the UR list, with
            // the same TextId and EntrySourceId Setup. If the dictionary lacks UR, the EN entry
            // above is already appended when the indexer throws KeyNotFoundException.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "BACKOFFICE_STARTING", LangText = "آفیس منیجر شروع ہو رہا ہے", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// BACKOFFICE_STOPPING

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "BACKOFFICE_STOPPING", LangText = "Back Office Stopping", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // Entries are appended, not merged, so calling this method twice puts a second copy of
            // every TextId into both lists.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "BACKOFFICE_STOPPING", LangText = "آفیس منیجر بند ہو رہا ہے", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// SALESTERMINAL_STARTING

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALESTERMINAL_STARTING", LangText = "Sales Terminal Starting", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // The SALESTERMINAL_ keys mirror the BACKOFFICE_ keys one for one, so each event has a
            // separate text per application.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALESTERMINAL_STARTING", LangText = "سیلز ٹرمینل شروع ہو رہا ہے", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// SALESTERMINAL_STOPPING

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALESTERMINAL_STOPPING", LangText = "Sales Terminal Stopping", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // The order of these pairs sets the order of the entries in each list.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALESTERMINAL_STOPPING", LangText = "سیلز ٹرمینل بند ہو رہا ہے", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// BACKOFFICE_SIGNIN_ATTEMPT

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "BACKOFFICE_SIGNIN_ATTEMPT", LangText = "Back Office Sign In Attempt", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // Sign-in has three keys per application (attempt, failed, success), each with its own
            // text in both lists.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "BACKOFFICE_SIGNIN_ATTEMPT", LangText = "آفس منیجر میں داخل ہونے کی کوشش", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// SALESTERMINAL_SIGNIN_ATTEMPT

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALESTERMINAL_SIGNIN_ATTEMPT", LangText = "Sales Terminal Sign In Attempt", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALESTERMINAL_SIGNIN_ATTEMPT", LangText = "سیلز ٹرمینل میں داخل ہونے کی کوشش", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// BACKOFFICE_SIGNIN_FAILED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "BACKOFFICE_SIGNIN_FAILED", LangText = "Back Office Sign In Attempt Failed", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // The failed texts extend the attempt texts, so each outcome has its own full sentence
            // rather than a shared suffix.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "BACKOFFICE_SIGNIN_FAILED", LangText = "آفس منیجر میں داخل ہونے کی کوشش ناکام ہو گئی ہے", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// SALESTERMINAL_SIGNIN_FAILED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALESTERMINAL_SIGNIN_FAILED", LangText = "Sales Terminal Sign In Attempt Failed", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALESTERMINAL_SIGNIN_FAILED", LangText = "سیلز ٹرمینل میں داخل ہونے کی کوشش ناکام ہو گئی ہے", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// BACKOFFICE_SIGNIN_SUCCESS

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "BACKOFFICE_SIGNIN_SUCCESS", LangText = "Back Office Sign In Attempt Succeeded", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // Success pairs follow the same pattern as the failed pairs above.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "BACKOFFICE_SIGNIN_SUCCESS", LangText = "آفس منیجر میں داخل ہونے کی کوشش کامیاب ہو گئی ہے", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// SALESTERMINAL_SIGNIN_SUCCESS

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALESTERMINAL_SIGNIN_SUCCESS", LangText = "Sales Terminal Sign In Attempt Succeeded", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALESTERMINAL_SIGNIN_SUCCESS", LangText = "سیلز ٹرمینل میں داخل ہونے کی کوشش کامیاب ہو گئی ہے", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// ITEM_DELETED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ITEM_DELETED", LangText = "Item Deleted", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // ITEM_DELETED is the short title; ITEM_DELETED_DESCR below carries the detail with
            // placeholders.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ITEM_DELETED", LangText = "آئٹم حذف کیا گیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// ITEM_DELETED_DESCR

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ITEM_DELETED_DESCR", LangText = "Item {0}, Quantity {1} deleted from sale order", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // Both texts carry the same {0} and {1} markers in the same order, so one set of
            // arguments fits either list's text; keep them matched when editing either one.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ITEM_DELETED_DESCR", LangText = "آئٹم {0}٫ مقدار {1} کو سیل آرڈر سے حذف کیا گیا ہے", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// ORDER_CANCELLED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ORDER_CANCELLED", LangText = "Order Cancelled", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // ORDER_CANCELLED has no _DESCR companion, so it carries only a title text.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ORDER_CANCELLED", LangText = "آرڈر منسوخ کیا گیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));


            //// SETTINGS_CHANGES

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SETTINGS_CHANGES", LangText = "Settings changes", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // SETTINGS_CHANGES is a single generic key with no placeholders.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SETTINGS_CHANGES", LangText = "ترتیبات میں تبدیلیاں", EntrySourceId = (int)CEnum.EntrySource.Setup }));


            //// START_OF_DAY_COMPLETED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "START_OF_DAY_COMPLETED", LangText = "Start of day completed", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // Start and end of day get separate keys rather than one key with a parameter.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "START_OF_DAY_COMPLETED", LangText = "دن کا آغاز مکمل کیا گیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// END_OF_DAY_COMPLETED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "END_OF_DAY_COMPLETED", LangText = "End of day completed", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "END_OF_DAY_COMPLETED", LangText = "دن کا اختتام مکمل کیا گیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// USER_ADDED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "USER_ADDED", LangText = "User Added", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // USER_, CUSTOMER_, SUPPLIER_ and ONLINE_SUPPLIER_ each come as an ADDED and MODIFIED
            // pair.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "USER_ADDED", LangText = "صارف شامل کیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// USER_MODIFIED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "USER_MODIFIED", LangText = "User Modified", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "USER_MODIFIED", LangText = "صارف ترمیم کیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// CUSTOMER_ADDED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "CUSTOMER_ADDED", LangText = "Customer Added", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "CUSTOMER_ADDED", LangText = "گاہک شامل کیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// CUSTOMER_MODIFIED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "CUSTOMER_MODIFIED", LangText = "Customer Modified", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "CUSTOMER_MODIFIED", LangText = "گاہک ترمیم کیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// SUPPLIER_ADDED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SUPPLIER_ADDED", LangText = "Supplier Added", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SUPPLIER_ADDED", LangText = "سپلائر شامل کیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// SUPPLIER_MODIFIED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SUPPLIER_MODIFIED", LangText = "Supplier Modified", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SUPPLIER_MODIFIED", LangText = "سپلائر ترمیم کیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// ONLINE_SUPPLIER_ADDED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ONLINE_SUPPLIER_ADDED", LangText = "Online Supplier Added", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // ONLINE_SUPPLIER_ keys are separate from the SUPPLIER_ keys, so each has its own
            // texts.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ONLINE_SUPPLIER_ADDED", LangText = "آن لائن سپلائر شامل کیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// ONLINE_SUPPLIER_MODIFIED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "ONLINE_SUPPLIER_MODIFIED", LangText = "Online Supplier Modified", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "ONLINE_SUPPLIER_MODIFIED", LangText = "آن لائن سپلائر ترمیم کیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// VIEWED_CUSTOMER_LEDGER

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "VIEWED_CUSTOMER_LEDGER", LangText = "Viewed Customer Ledger", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // The ledger-view keys record viewing rather than changing data, and each party type
            // has its own key.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "VIEWED_CUSTOMER_LEDGER", LangText = "گاہک کا کھاتہ دیکھا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// VIEWED_SUPPLIER_LEDGER

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "VIEWED_SUPPLIER_LEDGER", LangText = "Viewed Supplier Ledger", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "VIEWED_SUPPLIER_LEDGER", LangText = "سپلائر کا کھاتہ دیکھا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// EXPENSE_ADDED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "EXPENSE_ADDED", LangText = "Expense Added", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "EXPENSE_ADDED", LangText = "خرچہ شامل کیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// EXPENSE_REVERSED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "EXPENSE_REVERSED", LangText = "Expense Reversed", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // EXPENSE_REVERSED has its own texts, distinct from EXPENSE_ADDED.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "EXPENSE_REVERSED", LangText = "خرچہ واپس کیا", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// REPORT_PRINTED

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "REPORT_PRINTED", LangText = "Report Printed", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "REPORT_PRINTED", LangText = "رپورٹ پرنٹ کی", EntrySourceId = (int)CEnum.EntrySource.Setup }));


            //// BACKOFFICE_ONLINE_SIGNIN_ATTEMPT

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "BACKOFFICE_ONLINE_SIGNIN_ATTEMPT", LangText = "Back Office Online Sign In Attempt", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // Online sign-in attempts use separate keys from the BACKOFFICE_SIGNIN_ATTEMPT and
            // SALESTERMINAL_SIGNIN_ATTEMPT keys, and this block adds no online failed or success
            // keys.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "BACKOFFICE_ONLINE_SIGNIN_ATTEMPT", LangText = "آفس منیجر میں آن لائن داخل ہونے کی کوشش", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            //// SALESTERMINAL_ONLINE_SIGNIN_ATTEMPT

            LangTextCommands[EN].Add(new EntityAdd(new LSTLanguageText(EN) { TextId = "SALESTERMINAL_ONLINE_SIGNIN_ATTEMPT", LangText = "Sales Terminal Online Sign In Attempt", EntrySourceId = (int)CEnum.EntrySource.Setup }));
            // This is the last pair written with two explicit adds; every key after it goes
            // through AddLangText.
            LangTextCommands[UR].Add(new EntityAdd(new LSTLanguageText(UR) { TextId = "SALESTERMINAL_ONLINE_SIGNIN_ATTEMPT", LangText = "سیلز ٹرمینل میں آن لائن داخل ہونے کی کوشش", EntrySourceId = (int)CEnum.EntrySource.Setup }));

            // From here on AddLangText takes the key, the English text and the Urdu
            // text, instead of the two explicit adds used above.
            AddLangText("HEADOFFICE_SIGNIN_ATTEMPT", "Head Office Sign In Attempt", " ہیڈ آفس  میں داخل ہونے کی کوشش", LangTextCommands);

            //// ITEM_MODIFIED
            AddLangText("ITEM_MODIFIED", "Item Modified", "آئٹم میں ترمیم", LangTextCommands);

            //// ITEM_MODIFIED_DESCR
            AddLangText("ITEM_MODIFIED_DESCR", "Item {0}, Quantity {1} modified to new Quantity {2}", "آئٹم {0}، مقدار {1} کو نئی مقدار میں تبدیل کر دیا گیا {2}", LangTextCommands);

            //// ITEM_ADDED
            AddLangText("ITEM_ADDED", "Item Added", "آئٹم شامل کیا گیا", LangTextCommands);

            //// Audit entities: the activity report shows an entry only when its entity has a text.
            AddLangText("BACKOFFICE", "Back Office", "آفس منیجر", LangTextCommands);
            // This key is spelled SALES_TERMINAL, with an underscore, while the event keys use the
            // SALESTERMINAL_ prefix. A lookup must use this exact TextId to find the entity text.
            AddLangText("SALES_TERMINAL", "Sales Terminal", "سیلز ٹرمینل", LangTextCommands);
        }
    }
}
