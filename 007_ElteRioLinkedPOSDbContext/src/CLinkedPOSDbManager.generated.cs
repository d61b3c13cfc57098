/*
 * Builds the set of informational interface texts for two language keys, EN and UR, as pending add
 * commands rather than writing them anywhere itself. The static method receives a dictionary of
 * command lists keyed by language and appends one EntityAdd per text. Each EntityAdd wraps an
 * LSTLanguageText holding a TextId, the display text and EntrySourceId 0. The first block builds
 * each pair inline, adding the EN entry and then the UR entry for the same TextId. The later block
 * hands a TextId, both texts, the same dictionary and 0 to AddLangText instead.
 */
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.DbContext {
    public partial class CLinkedPOSDbManager {

        /// <summary>
        /// Precondition: LangTextCommands must already map both EN and UR to non-null lists. The
        /// Dictionary indexer throws KeyNotFoundException for a missing key, and a null list throws
        /// NullReferenceException on its first Add. Nothing checks for existing TextIds, so calling
        /// this twice on the same dictionary appends every inline entry a second time. Entries are
        /// only appended, never replaced or removed, so anything already in the lists stays ahead
        /// of them. Before the AddLangText calls start, the inline part adds 45 entries to each
        /// list, 90 in all.
        /// </summary>
        public static void CreateInformationLangText(Dictionary<string, List<EntityBase>> LangTextCommands) {
            // Each inline entry passes the language key to the LSTLanguageText constructor and
            // sets TextId, LangText and EntrySourceId through an object initializer. The result is
            // wrapped in EntityAdd and put into the list for that same key. On every line here the
            // constructor key and the list key match. Changing one without the other would put an
            // entity built for one key into the other key's list.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "RESTART_PROGRAM", LangText = "Program will exit now. Please launch it again.", EntrySourceId = 0 }));
            // The UR entry follows its EN twin with the identical TextId, so after each pair both
            // lists have grown by exactly one. If UR is absent from the dictionary, the exception
            // is raised here. By then the EN entry above has already been appended, leaving the EN
            // list one entry ahead.
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "RESTART_PROGRAM", LangText = "پروگرام اب بند کر دیا جائے گا۔ براہ کرم اسے دوبارہ شروع کریں۔", EntrySourceId = 0 }));

            // The TextId string is the only thing tying the two entries of a pair together. A
            // rename must be made on both lines, or the two lists stop sharing that id.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "SHUT_DOWN_PROGRAM", LangText = "Program is shutting down.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "SHUT_DOWN_PROGRAM", LangText = "پروگرام بند کیا جارہا ہے۔", EntrySourceId = 0 }));

            // Texts without braces take no formatting arguments. If one of them gains a {0}, every
            // place that formats it with string.Format must then supply a value, or a
            // FormatException follows.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_QUOTATION_SAVE", LangText = "Quotation saved successfully!", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_QUOTATION_SAVE", LangText = "کوٹیوشن کامیابی سے محفوظ کر دیا گیا ہے۔", EntrySourceId = 0 }));

            // ORDER_RECEIVED, MYORDER_RECEIVED and CUSTOMERORDER_RECEIVED are three separate ids
            // with their own wording. Changing one text leaves the other two as they are.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "ORDER_RECEIVED", LangText = "Order Received", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "ORDER_RECEIVED", LangText = "آرڈر موصول ہوا ہے", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "MYORDER_RECEIVED", LangText = "My Order has been received.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "MYORDER_RECEIVED", LangText = "میرا آرڈر واپس  موصول ہوا ہے۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "CUSTOMERORDER_RECEIVED", LangText = "Customer Order has been received.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "CUSTOMERORDER_RECEIVED", LangText = "گاہک کا آرڈر موصول ہوا ہے۔", EntrySourceId = 0 }));

            // The progress-title ids for creating and upgrading are kept apart, so each flow can
            // show its own heading in both languages.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "CREATE_LICENSE_PROGRESS_TITLE", LangText = "Creating License...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "CREATE_LICENSE_PROGRESS_TITLE", LangText = "لائسنس بنایا جا رہا ہے۔۔۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "UPGRADE_LICENSE_PROGRESS_TITLE", LangText = "Upgrading License...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "UPGRADE_LICENSE_PROGRESS_TITLE", LangText = "لائسنس کو ترقی دی جا رہی ہے۔۔۔", EntrySourceId = 0 }));

            // {0} is a composite-format index, and both texts keep the same index even where the
            // UR word order puts it elsewhere in the sentence. Formatted with 12, the EN text
            // reads "12 Items added successfully.".
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_ALL_ONLINE_ITEMS_ADDED", LangText = "{0} Items added successfully.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_ALL_ONLINE_ITEMS_ADDED", LangText = "{0} اشیاء کو  کامیابی سے شامل کر لیا گیا ہے۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_FEEDBACK_SUBMIT_SUCCESS", LangText = "Feedback submitted successfully.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_FEEDBACK_SUBMIT_SUCCESS", LangText = "تاثرات کو کامیابی سے بھیج دیا گیا ہے۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_AGREE_LICENSE_AGREEMENT", LangText = "To get license you must agree to License Agreement.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_AGREE_LICENSE_AGREEMENT", LangText = "لائسنس حاصل کرنے کے لئے آپ کا لائسنس کے معاہدے سے اتفاق کرنا لازمی ہے۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "COPY_RIGHTS_NOTICE", LangText = "Copy Rights. All Rights reserved.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "COPY_RIGHTS_NOTICE", LangText = "کاپی رائٹس۔ جملہ حقوق محفوظ ہیں۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_DOWNLOADING", LangText = "Download in progress. Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_DOWNLOADING", LangText = "ڈاؤن لوڈ جاری ہے۔ برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_DOWNLOADING_WITH_PROGRESS", LangText = "Download in progress. Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_DOWNLOADING_WITH_PROGRESS", LangText = "ڈاؤن لوڈ جاری ہے۔ برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_ENTER_UPGRADE_LICENSE_ID", LangText = "Please enter license id for upgrade...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_ENTER_UPGRADE_LICENSE_ID", LangText = "لائسنس  کی ترقی کے لئے کی جاری کیا گیا نمبر درج کریں۔۔۔", EntrySourceId = 0 }));

            // The contacting and contacted-success texts form a pair of steps with separate ids.
            // Each UR text mirrors its own EN sentence rather than sharing one text.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_CONTACTING_SERVER", LangText = "Contacting server. Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_CONTACTING_SERVER", LangText = "سرور سے رابطہ کیا جا رہا ہے۔ برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_CONTACTING_SERVER_SUCCESS", LangText = "Server contacted and request is being processed. Please wait....", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_CONTACTING_SERVER_SUCCESS", LangText = "سرور سے رابطہ ہو چکا ہے۔ آپ کی درخواست نبٹائی جا رہی ہے۔ برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            // The created and upgraded success texts differ only in the verb, yet each has its own
            // id. Both pairs tell the user to restart the program.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_LICENSE_CREATED_SUCCESSFULLY", LangText = "License created successfully. Please exit program and start again.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_LICENSE_CREATED_SUCCESSFULLY", LangText = "لائسنس کامیابی سے بنایا جا چکا ہے۔ برائے مہربانی پروگرام سے بند کر کے دوبارہ شروع کریں۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_LICENSE_UPGRADED_SUCCESSFULLY", LangText = "License upgraded successfully. Please exit program and start again.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_LICENSE_UPGRADED_SUCCESSFULLY", LangText = "لائسنس کامیابی سے ترقی دیا جا چکا ہے۔ برائے مہربانی پروگرام سے بند کر کے دوبارہ شروع کریں۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_CREATE_LICENSE_FILE_PLEASE_WAIT", LangText = "Creating license file. Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_CREATE_LICENSE_FILE_PLEASE_WAIT", LangText = "لائسنس فائل بنائی جا رہی ہے۔ برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_UPGRADING_LICENSE_FILE_PLEASE_WAIT", LangText = "Creating license file. Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_UPGRADING_LICENSE_FILE_PLEASE_WAIT", LangText = "لائسنس فائل بنائی جا رہی ہے۔ برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_PLEASE_WAIT", LangText = "Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_PLEASE_WAIT", LangText = "برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_STARTING_PLEASE_WAIT", LangText = "Preparing to start. Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_STARTING_PLEASE_WAIT", LangText = "کام شروع کیا جا رہا ہے۔ برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            // Success notices such as this one take no placeholder. They show the same fixed
            // sentence each time in either language.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_DATABASE_CONNECTION_SUCCEEDED", LangText = "Database connection test succeeded.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_DATABASE_CONNECTION_SUCCEEDED", LangText = "ڈیٹا بیس کنکشن ٹیسٹ کامیاب ہوگیا ہے۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_ERROR_REPORT_SENDING_SUCCEEDED", LangText = "Error report has been sent successfully!", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_ERROR_REPORT_SENDING_SUCCEEDED", LangText = "تکنیکی خرابی کی رپورٹ کامیابی سے بھیجی جا چکی ہے!", EntrySourceId = 0 }));

            // Generic prompt whose {0} receives the name of the value being asked for. With
            // string.Format and "Quantity", the EN text becomes "Please enter Quantity.".
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_ENTER_VALUE", LangText = "Please enter {0}.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_ENTER_VALUE", LangText = "برائے مہربانی {0} داخل کریں۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_LOADING_ITEMS", LangText = "Loading items...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_LOADING_ITEMS", LangText = "اشیاء لوڈ کی جا رہی ہیں۔۔۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_LOADING_IMAGES", LangText = "Loading images...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_LOADING_IMAGES", LangText = "تصاویر لوڈ کی جا رہی ہیں۔۔۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_SELECT_VALUE", LangText = "Please select a value...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_SELECT_VALUE", LangText = "براہ کرم ایک قدر منتخب کریں۔۔۔", EntrySourceId = 0 }));

            // SAVE_SUCCESS and SETTINGS_SAVE_SUCCESS are distinct ids. A caller picks the general
            // record message or the settings-specific one by key.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "SAVE_SUCCESS", LangText = "Record saved successfully!", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "SAVE_SUCCESS", LangText = "ریکارڈ کامیابی کے ساتھ محفوظ ہوگیا ہے!", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "SETTINGS_SAVE_SUCCESS", LangText = "Settings saved successfully!", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "SETTINGS_SAVE_SUCCESS", LangText = "ترتیبات کامیابی سے محفوظ ہو گئی ہیں!", EntrySourceId = 0 }));

            // The square brackets are literal characters around the index, not format syntax.
            // Formatted with "Milk", the EN text reads "Adding item [Milk]. Please wait...".
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_ADDING_ITEM_PLEASE_WAIT", LangText = "Adding item [{0}]. Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_ADDING_ITEM_PLEASE_WAIT", LangText = "آئٹم [{0}] شامل کیا جا رہا ہے۔ برائے مہربانی انتظار کریں...", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "TRIAL_PERIOD_EXPIRED_DOWNGRADED_TO_EXPRESS", LangText = "The trial period has expired. {LinkedPOS Professional} has been downgraded to {LinkedPOS Express}. The program will continue to work as {LinkedPOS Express} for unlimited time.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "TRIAL_PERIOD_EXPIRED_DOWNGRADED_TO_EXPRESS", LangText = "آزمائشی استعمال کی مدت ختم ہوگئی ہے۔ {لنکڈ پی۔او۔ایس پروفیشنل} کی تنزلی کر کے {لنکڈ پی۔او۔ایس ایکسپریس} میں تبدیل کردیا گیا ہے۔ پروگرام {لنکڈ پی۔او۔ایس ایکسپریس} کے درجے میں لا محدود مدت کے لئے کام کرتا رہے گا۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "TRIAL_PERIOD_EXPIRED_TERMINAL_CANNOT_RUN", LangText = "The trial period has expired. Sales Terminal cannot be started. Please contact support@vendor.example for assistance.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "TRIAL_PERIOD_EXPIRED_TERMINAL_CANNOT_RUN", LangText = "آزمائشی استعمال کی مدت ختم ہوگئی ہے۔ سیلز ٹرمینل شروع نہیں کیا جاسکتا۔ برائے مہربانی support@vendor.example پر رابطہ کریں۔", EntrySourceId = 0 }));

            // Same single-index shape as the adding-item text but without brackets. With "Milk",
            // the EN text reads "Importing Item Milk. Please wait...".
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "INFO_IMPORTING_ITEM", LangText = "Importing Item {0}. Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "INFO_IMPORTING_ITEM", LangText = "آئٹم {0} کو امپورٹ کیا جا رہا ہے۔ برائے مہربانی انتظار کریں...", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "PRESS_F9_TO_EXIT", LangText = "Press F9 to exit Sales Terminal.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "PRESS_F9_TO_EXIT", LangText = "سیل ٹرمینل سے باہر نکلنے کے لئے F9 دبائیں۔", EntrySourceId = 0 }));

            // CONNECTING and CONNECTED share the trailing ellipsis style but are separate ids, one
            // for each state of the connection.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "CONNECTING", LangText = "Connecting...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "CONNECTING", LangText = "رابطہ ہو رہا ہے۔ ۔ ۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "CONNECTED", LangText = "Connected...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "CONNECTED", LangText = "رابطہ ہو چکا ہے۔ ۔ ۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "RECEIVING", LangText = "Reciving...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "RECEIVING", LangText = "وصول کر رہا ہے۔ ۔ ۔", EntrySourceId = 0 }));

            // {0} follows the word in both languages. With "A1B2", the EN text reads "Approved
            // A1B2".
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "CARD_PAYMENT_APPROVED", LangText = "Approved {0}", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "CARD_PAYMENT_APPROVED", LangText = "منظوری نمبر {0}", EntrySourceId = 0 }));

            // The backup texts follow a fixed sequence of creating, created and then per-table
            // copying, each under its own id. A caller moving through the steps needs all three
            // ids present in both lists.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "CREATING_BACKUP_DATABASE", LangText = "Creating Backup Database. Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "CREATING_BACKUP_DATABASE", LangText = "بیک اپ ڈیٹا بیس بنائی جا رہی ہے۔ برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "BACKUP_DATABASE_CREATED", LangText = "Backup Database Created. Preparing to copy data. Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "BACKUP_DATABASE_CREATED", LangText = "بیک اپ ڈیٹا بیس بنائی جا چکی ہے ۔ ڈیٹا کاپی کرنے کی تیاری کی جا رہی ہے۔ برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            // Two indices: {0} takes the table name and {1} the row count, and the UR text uses
            // both indices too. With ("Items", 120), the EN text reads "Copying table Items (120
            // Rows Copied). Please wait...". Because the index, not the position, binds an
            // argument, a translation may move them but must keep the numbers.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "COPYING_TABLE", LangText = "Copying table {0} ({1} Rows Copied). Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "COPYING_TABLE", LangText = "ٹیبل {0} کاپی کیا جا رہا ہے ({1} رکارڈ کاپی کی گئی ہیں)۔ برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            // Same two-argument shape as COPYING_TABLE, so callers must pass the table name first
            // and the count second. With ("Items", 120), the EN text reads "Validated table Items
            // (120 Rows validated). Please wait...".
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "VALIDATED_TABLE", LangText = "Validated table {0} ({1} Rows validated). Please wait...", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "VALIDATED_TABLE", LangText = "ٹیبل {0} جانچا جا رہا ہے۔ ({1} رکارڈ جانچا جا چکا ہے)۔ برائے مہربانی انتظار کریں۔۔۔", EntrySourceId = 0 }));

            // Last inline pair. Every remaining text goes through AddLangText, so the
            // 45-entries-per-list count above covers only the pairs up to here.
            LangTextCommands[EN].Add(new EntityAdd(
                new LSTLanguageText(EN) { TextId = "SUCCESS_AUTH_SMS_USER", LangText = "Success authenticating user with mobile operator.", EntrySourceId = 0 }));
            LangTextCommands[UR].Add(new EntityAdd(
                new LSTLanguageText(UR) { TextId = "SUCCESS_AUTH_SMS_USER", LangText = "موبائل آپریٹر کے ذریعہ صارف کی توثیق کرتے وقت کامیابی ہوئی ہے۔", EntrySourceId = 0 }));

            // From here on, each text is passed to AddLangText as the TextId, the EN text, the UR
            // text, the command dictionary and 0, in that order. The shown code appends nothing
            // itself, so what reaches the lists depends on that method. Both texts are plain
            // strings, so the compiler cannot catch the two being swapped. The trailing 0 matches
            // the EntrySourceId set on every inline entry above.
            AddLangText("INFO_IMPORTING_AUDIT", "Importing Inventory Audit. Please wait...",
                "انوینٹری آڈٹ امپورٹ کیا جا رہا ہے۔ برائے مہربانی انتظار کریں۔۔۔", LangTextCommands, 0);
            // Import and export each have a progress text and a separate success text, giving four
            // ids for the audit flow.
            AddLangText("INFO_EXPORTING_AUDIT", "Exporting Inventory Audit. Please wait...",
                "انوینٹری آڈٹ ایکسپورٹ کیا جا رہا ہے۔ برائے مہربانی انتظار کریں۔۔۔", LangTextCommands, 0);
            AddLangText("INFO_SUCCESS_IMPORTING_AUDIT", "Inventory Audit imported successfully!",
                "انوینٹری آڈٹ کامیابی سے امپورٹ کیا جا چکا ہے۔", LangTextCommands, 0);
            AddLangText("INFO_SUCCESS_EXPORTING_AUDIT", "Inventory Audit exported successfully!",
                "انوینٹری آڈٹ کامیابی سے ایکسپورٹ کیا جا چکا ہے۔", LangTextCommands, 0);
            // {0} takes the customer being imported. As with the inline texts, the same index must
            // appear in both strings.
            AddLangText("INFO_IMPORTING_CUSTOMER", "Importing Customer {0}. Please wait...",
                "درآمد گاہک {0}. برائے مہربانی انتظار کریں۔۔۔", LangTextCommands, 0);
            AddLangText("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait...",
                "آئٹمز ایکسپورٹ کئے جا رہے ہیں۔ برائے مہربانی انتظار کریں۔۔۔", LangTextCommands, 0);
            AddLangText("INFO_SUCCESS_EXPORTING_ITEMS", "Items exported successfully!",
                "آئٹمز کامیابی سے ایکسپورٹ کئے جا چکے ہیں۔", LangTextCommands, 0);
            // Two indices, with {0} the source and {1} the destination. With ("Cash", "Bank"), the
            // EN text reads "Transfer from Cash to Bank.", and the UR text uses the same two
            // indices.
            AddLangText("INFO_TRANSFER_FROM_ACCT_TO_ACCT", "Transfer from {0} to {1}.",
                "{0} سے {1} میں منتقل کیا۔", LangTextCommands, 0);
            // Update gets its own progress-title id alongside the create and upgrade titles in the
            // inline block.
            AddLangText("UPDATE_LICENSE_PROGRESS_TITLE", "Updating License...",
                "لائسنس کی ترمیم کی جا رہی ہے۔۔۔", LangTextCommands, 0);
            AddLangText("INFO_OFFLINE_LICENSE_REQUEST_GENERATED", "License could not be created online. Offline request has been generated. Please email [LicenseRequest.dat] to info@vendor.example.",
                "لائسنس آن لائن نہیں بنایا جا سکا۔ آف لائن درخواست تیار کر دی گئی ہے۔ براہ کرم [LicenseRequest.dat] کو info@vendor.example پر ای میل کریں۔", LangTextCommands, 0);
            // The uploading texts come in three forms under separate ids: a plain one, a
            // please-wait one, and a per-item one. Only the per-item form takes {0}.
            AddLangText("INFO_UPLOADING_INVENTORY", "Uploading inventory",
                "انوینٹری اپ لوڈ ہو رہی ہے۔ ۔ ۔", LangTextCommands, 0);
            AddLangText("INFO_UPLOADING_INVENTORY_PLEASE_WAIT", "Uploading inventory. Please wait...",
                "انوینٹری اپ لوڈ ہو رہی ہے۔ برائے مہربانی انتظار کریں۔ ۔ ۔", LangTextCommands, 0);
            AddLangText("INFO_UPLOADING_INVENTORY_OF_ITEM", "Uploading inventory of {0}...",
                "{0} کی انوینٹری اپ لوڈ ہو رہی ہے۔ ۔ ۔ ", LangTextCommands, 0);
            // The product uploads repeat the three-form pattern of the inventory uploads, and only
            // INFO_UPLOADING_PRODUCT_NAME takes an argument.
            AddLangText("INFO_UPLOADING_PRODUCTS", "Uploading products",
                "اشیاء اپ لوڈ ہو رہی ہے۔ ۔ ۔", LangTextCommands, 0);
            AddLangText("INFO_UPLOADING_PRODUCTS_PLEASE_WAIT", "Uploading products. Please wait...",
                "اشیاء اپ لوڈ ہو رہی ہے۔ برائے مہربانی انتظار کریں۔ ۔ ۔", LangTextCommands, 0);
            AddLangText("INFO_UPLOADING_PRODUCT_NAME", "Uploading product {0}...",
                "{0} اپ لوڈ ہو رہی ہے۔ ۔ ۔ ", LangTextCommands, 0);
            // The export progress and success texts here are generic and take no arguments, unlike
            // the item and audit variants above.
            AddLangText("INFO_EXPORTING_DATA", "Exporting data. Please wait...",
                "ڈیٹا برآمد کرنا۔ برائے مہربانی انتظار کریں۔ ۔ ۔", LangTextCommands, 0);
            AddLangText("INFO_SUCCESS_EXPORTING_DATA", "Data exported successfully!",
                "ڈیٹا کامیابی سے برآمد ہو گیا ہے۔", LangTextCommands, 0);
            // The ENTER_ prompts and the bare PAYMENT_NOTE and BILL_NOTE labels share words but
            // are separate ids, one for the request and one for the field caption.
            AddLangText("ENTER_PAYMENT_NOTE", "Please enter payment note...",
                "براہ کرم ادائیگی کا نوٹ درج کریں۔۔۔", LangTextCommands, 0);
            AddLangText("ENTER_BILL_NOTE", "Please enter bill note...",
                "براہ کرم بل کا نوٹ درج کریں۔۔۔", LangTextCommands, 0);
            AddLangText("PAYMENT_NOTE", "Payment Note",
                "ادائیگی کا نوٹ", LangTextCommands, 0);
            AddLangText("BILL_NOTE", "Bill Note",
                "بل کا نوٹ", LangTextCommands, 0);
            // Fetching, loading and preparing each have a plain form and a please-wait form.
            // Loading and preparing also have a COUNT form.
            AddLangText("INFO_FETCHING_DATA", "Fetching data...",
                "ڈیٹا لایا جا رہا ہے۔ ۔ ۔", LangTextCommands, 0);
            AddLangText("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait...",
                "ڈیٹا لایا جا رہا ہے۔ برائے مہربانی انتظار کریں۔ ۔ ۔", LangTextCommands, 0);
            AddLangText("INFO_LOADING_DATA", "Loading data...",
                "ڈیٹا لوڈ ہو رہا ہے۔ ۔ ۔", LangTextCommands, 0);
            AddLangText("INFO_LOADING_DATA_PLEASE_WAIT", "Loading data. Please wait...",
                "ڈیٹا لوڈ ہو رہا ہے۔ برائے مہربانی انتظار کریں۔ ۔ ۔", LangTextCommands, 0);
            // The COUNT form places {0} in the middle of the sentence. Formatted with "3/10", the
            // EN text reads "Loading data 3/10. Please wait...".
            AddLangText("INFO_LOADING_DATA_COUNT_PLEASE_WAIT", "Loading data {0}. Please wait...",
                "ڈیٹا لوڈ ہو رہا ہے {0}۔ برائے مہربانی انتظار کریں۔ ۔ ۔", LangTextCommands, 0);
            AddLangText("INFO_PREPARING_DATA", "Preparing data...",
                "ڈیٹا تیار کیا جا رہا ہے۔ ۔ ۔", LangTextCommands, 0);
            AddLangText("INFO_PREPARING_DATA_PLEASE_WAIT", "Preparing data. Please wait...",
                "ڈیٹا تیار کیا جا رہا ہے۔ برائے مہربانی انتظار کریں۔ ۔ ۔", LangTextCommands, 0);
            // Preparing mirrors the loading COUNT text with the same single index, so callers can
            // pass the same kind of progress value to either.
            AddLangText("INFO_PREPARING_DATA_COUNT_PLEASE_WAIT", "Preparing data {0}. Please wait...",
                "ڈیٹا تیار کیا جا رہا ہے {0}۔ برائے مہربانی انتظار کریں۔ ۔ ۔", LangTextCommands, 0);
            // The trial-expired texts for the display systems follow the same wording as the Sales
            // Terminal one in the inline block. Each has its own id, so a caller can name the
            // component that cannot start.
            AddLangText("TRIAL_PERIOD_EXPIRED_KDS_CANNOT_RUN", "The trial period has expired. Kitchen Display System cannot be started. Please contact support@vendor.example for assistance.",
                "آزمائشی استعمال کی مدت ختم ہوگئی ہے۔ کچن ڈسپلے سسٹم شروع نہیں کیا جاسکتا۔ برائے مہربانی support@vendor.example پر رابطہ کریں۔", LangTextCommands, 0);
            // Final call. The method returns nothing, so its only results are the entries left in
            // the caller's LangTextCommands dictionary.
            AddLangText("TRIAL_PERIOD_EXPIRED_CDS_CANNOT_RUN", "The trial period has expired. Customer Display System cannot be started. Please contact support@vendor.example for assistance.",
                "آزمائشی استعمال کی مدت ختم ہوگئی ہے۔ کسٹمر ڈسپلے سسٹم شروع نہیں کیا جاسکتا۔ برائے مہربانی support@vendor.example پر رابطہ کریں۔", LangTextCommands, 0);
        }
    }
}
