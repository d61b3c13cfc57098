/*
 * A settings form that loads stored and runtime values into its controls when shown. The
 * constructor builds the controls and mirrors the tab control to match the form's right-to-left
 * layout. The Load handler reads each setting: display precision and the date/time formats come
 * from a VMSettings lookup with string defaults, and weighing-scale barcode options come from
 * CRuntimeSettings. It also fills the format combo boxes, writes sample values that preview the
 * precision and formats, and keeps the barcode price/quantity start position at or after the item
 * code length. Depending on edition and client mode, it locks some feature checkboxes.
 */
using System;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.IntegrationKit;

using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class SettingsDialog : ThemedForm
    {
        private bool m_IsBarcodesTabVisited;
        private bool m_IsFeaturesTabVisited;
        private bool m_SignInTabVisited;
        private bool m_MailSettingsTabVisited;
        private System.ComponentModel.IContainer components;
        private Heading3 heading31;
        private PanelEx pnlDigitsAfterDecimalInAmount;
        private PanelEx pnlDigitsAfterDecimalInAmountSample;
        private NumericField fldDigitAfterDecimalInAmount;
        private TextBoxField SampleAmount;
        private ButtonEx btnSave;
        private ButtonEx btnClose;
        private PanelEx pnlDateTime;
        private ComboBoxStringValueField cboDateTimeFormat;
        private PanelEx pnlDateTimeSample;
        private TextBoxField sampleDateTime;
        private PanelEx pnlDigitsAfterDecimalInQuantitySample;
        private TextBoxField sampleQuantity;
        private PanelEx pnlDigitsAfterDecimalInQuantity;
        private NumericField fldDigitsAfterDecimalInQuantity;
        private TabControlEx ctrlTab;
        private TabPage tabGeneral;
        private TabPage tabBarcodes;
        private PanelEx pnlDate;
        private PanelEx pnlDateSample;
        private PanelEx pnlTime;
        private PanelEx pnlTimeSample;
        private ComboBoxStringValueField cboDateFormat;
        private TextBoxField sampleDate;
        private ComboBoxStringValueField cboTimeFormat;
        private TextBoxField sampleTime;
        private PanelEx pnlDigitsAfterDecimalInNumber;
        private NumericField fldDigitsAfterDecimalInNumber;
        private PanelEx pnlDigitsAfterDecimalInNumberSample;
        private TextBoxField SampleNumber;
        private PanelEx pnlBarcodes;
        private GroupBox gbBarcodes;
        private CheckBoxEx cbWeighingScaleBarcodesEnable;
        private TextBoxField fldWeighingScaleBarcodePrefix;
        private NumericField fldWeighingScaleBarcodeItemCodeLength;
        private Separator separator2;
        private ComboBoxStringValueField cboWeighingScaleBarcodeContains;
        private NumericField fldWeighingScaleBarcodeDigitsAfterDecimalInPrice;
        private Separator separator3;
        private Separator separator4;
        private CheckBoxEx cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode;
        private CheckBoxEx cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode;
        private Separator separator5;
        private Separator separator6;
        private CheckBoxEx cbWeighingScaleBarcodeHasLastDigitAsValidationDigit;
        private Separator separator7;
        private ButtonEx btnTestWeighingScaleBarcode;
        private NumericField fldWeighingScalePriceOrQuantityStartPosition;
        private Separator separator8;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblGeneral;
        private TableLayoutPanelEx tblButtons;
        private TableLayoutPanelEx tblSaleOrderTab;
        private TabPage tabFeatures;
        private PanelEx pnlGeneral;
        private PanelEx pnlFeatures;
        private CheckBoxEx cbEnableOnScreenKeyboard;
        private Spacer spacer11;
        private Spacer spacer6;
        private CheckBoxEx cbAllowItemVariants;
        private Spacer spacer5;
        private CheckBoxEx cbAllowDuplicateItemNames;
        private Spacer spacer4;
        private CheckBoxEx cbAutoConsumeStockFromStoreroom;
        private Spacer spacer3;
        private CheckBoxEx cbOnDeleteItemSupervisorOverrideRequired;
        private Spacer spacer2;
        private CheckBoxEx cbShowCustomerBalanceOnSalesTerminal;
        private CheckBoxEx cbOnDeleteOrderSupervisorOverrideRequired;
        private Spacer spacer1;
        private TabPage tabSignIn;
        private PanelEx pnlSignIn;
        private Spacer spacer7;
        private Panel pnlMagnetricStripeCardReader;
        private CheckBoxEx cbAllowMagnetricStripeCardSignIn;
        private GroupBox gbMagnetricStripeCardReader;
        private Panel pnlAllowFingerPrintSignIn;
        private CheckBoxEx cbAllowFingerPrintSignIn;
        private GroupBox gbAllowFingerPrintSignIn;
        private Spacer spacer8;
        private Panel pnlAllowFaceRecognitionSignIn;
        private CheckBoxEx cbAllowFaceRecognitionSignIn;
        private GroupBox gbAllowFaceRecognitionSignIn;
        private Spacer spacer9;
        private ComboBoxField cboMagneticStripeCardReader;
        private ComboBoxInt32ValueField cboVideoDevice;
        private ComboBoxStringValueField cboFingerPrintDevice;
        private Panel pnlAllowPinCodeSignIn;
        private CheckBoxEx cbAllowPinCodeSignIn;
        private GroupBox gbAllowPinCodeSignIn;
        private NumericField fldPinCodeLength;
        private TabPage tabEmail;
        private PanelEx pnlEmailSettings;
        private TextBoxField fldMailServer;
        private Separator separator9;
        private NumericField fldMailServerPort;
        private Separator separator10;
        private Panel pnlMailSettings;
        private CheckBoxEx cbUseMailServerCredentials;
        private GroupBox gpMailServerLoginCredentials;
        private TextBoxField fldMailServerUser;
        private PasswordField fldMailServerPwd;
        private Spacer spacer10;
        private CheckBoxEx cbMailServerUseSSL;
        private TextBoxField fldMailFrom;
        private Separator separator11;
        private Separator separator13;
        private Panel panel1;
        private ButtonEx btnSendTestEmail;
        private Separator separator12;
        private NumericField fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity;
        private TableLayoutPanel tblTestBarcodeButton;
        private TableLayoutPanel tblBarcodePrefix;
        private TableLayoutPanel tblPriceOrQuantity;
        private ListView lbBarcodeParts;
        private Label lblThreadCulture;

        public SettingsDialog()
        {
            // The designer-built controls must exist before the layout is localized or the tab
            // control is touched below, or those calls would reach null fields.
            InitializeComponent();

            //  localize layout
            ElteRio.Common.CLocale.SetLayout(this);
            // Copies the form's RightToLeft value onto the tab control. RightToLeftLayout is true
            // only for RightToLeft.Yes, so No or Inherit leave the tab strip unmirrored.
            ctrlTab.RightToLeft = RightToLeft;
            ctrlTab.RightToLeftLayout = RightToLeft == RightToLeft.Yes;
        }

        private void SettingsDialog_Load(object sender, EventArgs e)
        {
            // In the designer, the handler returns at once, so no translation, settings read or
            // license check runs while the form is being edited.
            if (DesignMode) { return; }

            // Translates control captions before any values are filled in; the values below are
            // data, not captions.
            CAppExtensionMethods.TranslateControls(this);

            // Only GetSettingValue is used on this instance. Each call passes the key and a string
            // default to use when the setting is absent.
            VMSettings Settings = new VMSettings();

            // Zero decimal places in Custom mode makes each precision field take whole digit
            // counts only.
            fldDigitAfterDecimalInAmount._DecimalPlacesMode = enDecimalPlacesMode.Custom;
            fldDigitAfterDecimalInAmount._DecimalPlaces = 0;

            fldDigitsAfterDecimalInQuantity._DecimalPlacesMode = enDecimalPlacesMode.Custom;
            fldDigitsAfterDecimalInQuantity._DecimalPlaces = 0;

            fldDigitsAfterDecimalInNumber._DecimalPlacesMode = enDecimalPlacesMode.Custom;
            fldDigitsAfterDecimalInNumber._DecimalPlaces = 0;

            // The stored string is converted with 2 as the fallback passed to ToInt32, then
            // clamped to 0..15. The clamp matters because Math.Round(double, int) throws for more
            // than 15 digits: a stored "20" becomes 15. The sample then rounds 11.123456789012346
            // to that many places, e.g. 2 gives 11.12 (separator per current culture).
            fldDigitAfterDecimalInAmount._Value = CTypeHelper.ToInt32MinMax(CTypeHelper.ToInt32(Settings.GetSettingValue("DigitsAfterDecimalInAmount", "2"), 2).Value, 0, 15);
            SampleAmount._Value = Math.Round(11.123456789012346, CTypeHelper.ToInt32(this.fldDigitAfterDecimalInAmount._Value, 2).Value).ToString();

            // Same parse, fallback and clamp as the amount field, with 2 as the default.
            fldDigitsAfterDecimalInQuantity._Value = CTypeHelper.ToInt32MinMax(CTypeHelper.ToInt32(Settings.GetSettingValue("DigitsAfterDecimalInQuantity", "2"), 2).Value, 0, 15);
            sampleQuantity._Value = Math.Round(33.123456789012344, CTypeHelper.ToInt32(this.fldDigitsAfterDecimalInQuantity._Value, 2).Value).ToString();

            fldDigitsAfterDecimalInNumber._Value = CTypeHelper.ToInt32MinMax(CTypeHelper.ToInt32(Settings.GetSettingValue("DigitsAfterDecimalInNumber", "0"), 0).Value, 0, 15);
            // Number precision defaults to 0 rather than 2, so with no stored value the sample
            // shows 33.
            SampleNumber._Value = Math.Round(33.123456789012344, CTypeHelper.ToInt32(this.fldDigitsAfterDecimalInNumber._Value, 0).Value).ToString();

            //Date Time Format
            cboDateTimeFormat._SelectedValue = "dd-MM-yyyy hh:mm:ss tt";
            // The sample shows the current time in the format now active in CLocale, not in the
            // combo's selection.
            sampleDateTime._Value = ElteRio.LinkedPOS.Common.CDT.GetCurrentDateTime().ToString(ElteRio.Common.CLocale.DateTimeFormat);
            foreach (var item in ElteRio.LinkedPOS.Common.CGlobal._DateTimeFormate)
            {
                // Text and Value are the same format string, so selecting by either text or value
                // finds the same entry.
                cboDateTimeFormat.AddItem(new CListBoxStringItem()
                {
                    Text = item,
                    Value = item
                });
            }
            // An absent setting falls back to the same pattern used as the initial selection
            // above.
            cboDateTimeFormat._SelectedText = Settings.GetSettingValue("DateTimeFormat", "dd-MM-yyyy hh:mm:ss tt");

            //Date
            cboDateFormat._SelectedValue = "dd-MM-yyyy";
            // Like the date-time sample, this previews the active CLocale date format.
            sampleDate._Value = ElteRio.LinkedPOS.Common.CDT.GetCurrentDateTime().ToString(ElteRio.Common.CLocale.DateFormat);
            foreach (var item in ElteRio.LinkedPOS.Common.CGlobal._DateFormate)
            {
                cboDateFormat.AddItem(new CListBoxStringItem()
                {
                    Text = item,
                    Value = item
                });
            }
            // The stored date format, or "dd-MM-yyyy" when none is stored, replaces the initial
            // selection now that the list holds the items.
            cboDateFormat._SelectedValue = Settings.GetSettingValue("DateFormat", "dd-MM-yyyy");

            //Time
            cboTimeFormat._SelectedValue = "hh:mm:ss tt";
            // Previews the active CLocale time format with the current time.
            sampleTime._Value = ElteRio.LinkedPOS.Common.CDT.GetCurrentDateTime().ToString(ElteRio.Common.CLocale.TimeFormat);
            foreach (var item in ElteRio.LinkedPOS.Common.CGlobal._TimeFormate)
            {
                cboTimeFormat.AddItem(new CListBoxStringItem()
                {
                    Text = item,
                    Value = item
                });
            }
            // The stored time format, or "hh:mm:ss tt" when none is stored, replaces the initial
            // selection once the items exist.
            cboTimeFormat._SelectedValue = Settings.GetSettingValue("TimeFormat", "hh:mm:ss tt");

            //  weighing scale barcodes
            cbWeighingScaleBarcodesEnable.Checked = CRuntimeSettings.IsWeighingScaleBarcodesEnabled;
            // Barcode values come straight from CRuntimeSettings, not from VMSettings, so there is
            // no default or clamping step here.
            fldWeighingScaleBarcodePrefix._Value = CRuntimeSettings.WeighingScaleBarcodePrefix;
            fldWeighingScaleBarcodeItemCodeLength._Value = CRuntimeSettings.WeighingScaleBarcodeItemCodeLength;

            // The combo gets exactly two entries, each using the enum member name as both text and
            // value. The current setting is then selected by its ToString(), so it must match one
            // of these two names.
            cboWeighingScaleBarcodeContains.AddItem(new CListBoxStringItem()
            {
                Text = enWeighingScaleBarcodeContains.ItemCodeAndQuantity.ToString(),
                Value = enWeighingScaleBarcodeContains.ItemCodeAndQuantity.ToString()
            });
            cboWeighingScaleBarcodeContains.AddItem(new CListBoxStringItem()
            {
                Text = enWeighingScaleBarcodeContains.ItemCodeAndPrice.ToString(),
                Value = enWeighingScaleBarcodeContains.ItemCodeAndPrice.ToString()
            });
            cboWeighingScaleBarcodeContains._SelectedValue = CRuntimeSettings.WeighingScaleBarcodeContains.ToString();

            // Price/quantity start position and the two precision values are copied as-is from the
            // runtime settings.
            fldWeighingScalePriceOrQuantityStartPosition._Value = CRuntimeSettings.WeighingScaleBarcodePriceOrQuantityStartPosition;
            fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._Value = CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInPrice;
            fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._Value = CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity;

            cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.Checked = CRuntimeSettings.WeighingScaleBarcodeRemoveLeadingZeros;
            cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.Checked = CRuntimeSettings.WeighingScaleBarcodeRemoveTrailingZeros;
            cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Checked = CRuntimeSettings.WeighingScaleBarcodeHasLastDigitAsValidationDigit;

            // The price/quantity digits must start at or after the item code. For an item code
            // length of 5 and a stored start of 3, the start is raised to 5 and 5 becomes the
            // minimum. Lengths of 1 or less fall to the else branch, where 1 is the floor.
            if (fldWeighingScaleBarcodeItemCodeLength._Value > 1)
            {
                // The value is raised before the minimum is set, so it already meets the new
                // minimum when that is applied.
                if (fldWeighingScalePriceOrQuantityStartPosition._Value < fldWeighingScaleBarcodeItemCodeLength._Value) { fldWeighingScalePriceOrQuantityStartPosition._Value = fldWeighingScaleBarcodeItemCodeLength._Value; }
                fldWeighingScalePriceOrQuantityStartPosition._MinimumValue = fldWeighingScaleBarcodeItemCodeLength._Value;
            }
            else
            {
                // A start position below 1 is raised to 1 before the minimum of 1 is set.
                if (fldWeighingScalePriceOrQuantityStartPosition._Value < 1m) { fldWeighingScalePriceOrQuantityStartPosition._Value = 1; }
                fldWeighingScalePriceOrQuantityStartPosition._MinimumValue = 1m;
            }

            // When duplicate item names are already allowed at runtime, the checkbox is disabled
            // so the option can't be changed from this dialog.
            if (CRuntimeSettings.AllowDuplicateItemNames)
            {
                cbAllowDuplicateItemNames.Enabled = false;
            }


            // ## LEADER EDITION
            if (
                CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.Leader &&
                CLicenseInfo.INSTANCE.ClientMode == enClientMode.Server)
            {
                //show customer balance on sales terminal
                cbShowCustomerBalanceOnSalesTerminal.Checked = false;
                // Only for the Leader edition running in Server client mode, both options are
                // cleared and disabled, so they show off and can't be switched on here. In other
                // editions or modes, these checkboxes are left as they are.
                cbShowCustomerBalanceOnSalesTerminal.Enabled = false;

                // DoOnDeleteItemSupervisorOverrideRequired.
                cbOnDeleteItemSupervisorOverrideRequired.Checked = false;
                cbOnDeleteItemSupervisorOverrideRequired.Enabled = false;
            }
        }
    }
}
