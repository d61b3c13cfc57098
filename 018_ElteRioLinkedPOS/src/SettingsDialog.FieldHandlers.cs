/*
 * Event handlers for the settings dialog. They fill each tab's controls from runtime settings, app
 * config and license flags when that tab is first selected. They keep the weighing-scale barcode
 * fields consistent with each other, and they show live previews of date, time and number formats.
 * Changes to the barcode prefix, item code length and value start position run adjustLimits first
 * and then showBarcodeParts, so the preview always uses the corrected start position. Per-tab
 * visited flags are shared with the rest of the dialog and make each tab load only once.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Barcoder;
using ElteRio.Devices;
using ElteRio.Windows;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Threading;

namespace ElteRio.LinkedPOS
{
	public partial class SettingsDialog : ThemedForm
	{

		/// <summary>
		/// Fills a tab's controls only the first time that tab is selected. The visited flag keeps
		/// later selections from overwriting edits the user has already made. Tabs not tested here
		/// are not loaded by this handler.
		/// </summary>
		private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ctrlTab.SelectedTab == tabBarcodes)
			{
				if (!m_IsBarcodesTabVisited)
				{
					m_IsBarcodesTabVisited = true;

					// Setting Checked raises CheckedChanged only when the value actually changes,
					// so the group box is also set directly on the next line to cover the case
					// where the checkbox already held the stored value.
					cbWeighingScaleBarcodesEnable.Checked = CRuntimeSettings.IsWeighingScaleBarcodesEnabled;
					gbBarcodes.Enabled = CRuntimeSettings.IsWeighingScaleBarcodesEnabled;

					fldWeighingScaleBarcodePrefix._Value = CRuntimeSettings.WeighingScaleBarcodePrefix;
					fldWeighingScaleBarcodeItemCodeLength._Value = CRuntimeSettings.WeighingScaleBarcodeItemCodeLength;
					// Matching is by the enum member's name string, the same form
					// cboBarcodeContains__OnSelectedItemChanged compares against.
					cboWeighingScaleBarcodeContains._SelectedValue = CRuntimeSettings.WeighingScaleBarcodeContains.ToString();
					fldWeighingScalePriceOrQuantityStartPosition._Value = CRuntimeSettings.WeighingScaleBarcodePriceOrQuantityStartPosition;
					fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._Value = CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInPrice;
					fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._Value = CRuntimeSettings.WeighingBarcodeDigitsAfterDecimalInQuantity;
					cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.Checked = CRuntimeSettings.WeighingScaleBarcodeRemoveLeadingZeros;
					cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.Checked = CRuntimeSettings.WeighingScaleBarcodeRemoveTrailingZeros;
					cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Checked = CRuntimeSettings.WeighingScaleBarcodeHasLastDigitAsValidationDigit;
					// Diagnostic label showing the thread's UI culture and formatting culture,
					// each by name and LCID.
					lblThreadCulture.Text = string.Format("UI : {0}, UI LCID : {1}, Th : {2}, Th LCID : {3}", Thread.CurrentThread.CurrentUICulture.Name, Thread.CurrentThread.CurrentUICulture.LCID, Thread.CurrentThread.CurrentCulture.Name, Thread.CurrentThread.CurrentCulture.LCID);
				}
			}
			else if (ctrlTab.SelectedTab == tabFeatures)
			{
				if (!m_IsFeaturesTabVisited)
				{
					m_IsFeaturesTabVisited = true;

					cbOnDeleteItemSupervisorOverrideRequired.Checked = CRuntimeSettings.OnDeleteItemSupervisorOverrideRequired;
					cbOnDeleteOrderSupervisorOverrideRequired.Checked = CRuntimeSettings.OnDeleteOrderSupervisorOverrideRequired;
					cbShowCustomerBalanceOnSalesTerminal.Checked = CRuntimeSettings.ShowCustomerBalanceOnSalesTerminal;

					cbAutoConsumeStockFromStoreroom.Checked = CRuntimeSettings.AutoConsumeStockFromStoreRoom;
					// Loading the stored value cannot trigger the confirmation prompt in
					// cbAllowDuplicateItemNames_CheckedChanged. If the setting is already true,
					// that handler skips the prompt. If it is false, Checked stays false and
					// nothing fires.
					cbAllowDuplicateItemNames.Checked = CRuntimeSettings.AllowDuplicateItemNames;

					cbAllowItemVariants.Checked = CRuntimeSettings.AllowItemVariants;

					cbEnableOnScreenKeyboard.Checked = CRuntimeSettings.EnableOnScreenKeyboard;
				}
			}
			else if (ctrlTab.SelectedTab == tabSignIn)
			{
				if (!m_SignInTabVisited)
				{
					m_SignInTabVisited = true;

					cbAllowPinCodeSignIn.Checked = CRuntimeSettings.AllowPinCodeSignIn;
					fldPinCodeLength._Value = CRuntimeSettings.PinCodeLength;

					// Each sign-in method starts unchecked and disabled. It is enabled and loaded
					// from app config only when the license allows it, so an unlicensed method
					// stays greyed out whatever the config says.
					cbAllowFaceRecognitionSignIn.Checked = false;
					cbAllowFaceRecognitionSignIn.Enabled = false;

					if (CLicenseInfo.INSTANCE.IsFaceRecognitionEnabled)
					{
						cbAllowFaceRecognitionSignIn.Enabled = true;
						cbAllowFaceRecognitionSignIn.Checked = CAppConfig.AllowFaceRecognitionSignIn;

						var l_VideoDevices = ElteRio.Devices.CVideoDeviceInfo.EnumVideoDevices();

						// A null list gives a null Count, and a lifted comparison of null with 0
						// is false. A null list and an empty list both leave the combo without
						// items or a selection.
						if (l_VideoDevices?.Count > 0)
						{
							foreach (var l_DeviceInfo in l_VideoDevices)
							{
								// Video devices use their integer index as the item value.
								// Fingerprint devices below use a string ID, which is why the item
								// types differ.
								cboVideoDevice.AddItem(new CListBoxInt32Item { Text = l_DeviceInfo.DeviceName, Value = l_DeviceInfo.DeviceIndex });
							}

							cboVideoDevice._SelectedValue = CAppConfig.VideoDevice;
						}
					}

					cbAllowFingerPrintSignIn.Checked = false;
					cbAllowFingerPrintSignIn.Enabled = false;

					if (CLicenseInfo.INSTANCE.IsFingerPrintEnabled)
					{
						cbAllowFingerPrintSignIn.Enabled = true;
						cbAllowFingerPrintSignIn.Checked = CAppConfig.AllowFingerPrintSignIn;

						var l_FingerPrintDeviceInfoList = CDeviceManagerFactory.EnumerateDevices(enDeviceType.FingerPrintReader);

						if (l_FingerPrintDeviceInfoList?.Count > 0)
						{
							foreach (var l_DeviceInfo in l_FingerPrintDeviceInfoList)
							{
								cboFingerPrintDevice.AddItem(new CListBoxStringItem { Text = l_DeviceInfo.DeviceName, Value = l_DeviceInfo.DeviceID });
							}

							cboFingerPrintDevice._SelectedValue = CAppConfig.FingerPrintDevice;
						}
					}

					cbAllowMagnetricStripeCardSignIn.Checked = false;
					cbAllowMagnetricStripeCardSignIn.Enabled = false;

					if (CLicenseInfo.INSTANCE.IsMagneticStripeReaderEnabled)
					{
						cbAllowMagnetricStripeCardSignIn.Enabled = true;
						cbAllowMagnetricStripeCardSignIn.Checked = CAppConfig.AllowMageneticStripeCardSignIn;
						// No devices are enumerated for the stripe reader. The configured value is
						// selected among whatever items the combo already holds.
						cboMagneticStripeCardReader._SelectedValue = CAppConfig.MageneticStripeCardDevice;
					}
				}
			}
			else if (ctrlTab.SelectedTab == tabEmail)
			{
				if (!m_MailSettingsTabVisited)
				{
					m_MailSettingsTabVisited = true;

					fldMailServer._Value = CRuntimeSettings.MailServer;
					fldMailServerPort._Value = CRuntimeSettings.MailServerPort;
					fldMailFrom._Value = CRuntimeSettings.MailFrom;
					// There is no separate stored flag for credentials. The checkbox is ticked
					// only when a non-blank user name is saved.
					cbUseMailServerCredentials.Checked = false;

					if (!string.IsNullOrWhiteSpace(CRuntimeSettings.MailServerUser))
					{
						cbUseMailServerCredentials.Checked = true;
						fldMailServerUser._Value = CRuntimeSettings.MailServerUser;
						// The password is kept in protected form in settings and unprotected only
						// for display in the field.
						fldMailServerPwd._Value = CClientContext.Current.LinkedPOS.UnProtectInfo(CRuntimeSettings.MailServerPwd);
					}

					cbMailServerUseSSL.Checked = CRuntimeSettings.MailServerUseSSL;
				}
			}
		}

		private void cbDateTimeFormat__OnSelectedTextChanged(ComboBoxField _Field, string _Text)
		{
			// The sample is formatted from the combo's selected text, not from the _Text argument.
			sampleDateTime._Value = CDT.GetCurrentDateTime().ToString(cboDateTimeFormat._SelectedText);
		}

		private void cboDateFormat__OnSelectedTextChanged(ComboBoxField _Field, string _Text)
		{
			sampleDate._Value = CDT.GetCurrentDateTime().ToString(cboDateFormat._SelectedText);
		}

		private void cboTimeFormat__OnSelectedTextChanged(ComboBoxField _Field, string _Text)
		{
			sampleTime._Value = CDT.GetCurrentDateTime().ToString(cboTimeFormat._SelectedText);
		}

		private void fldDigitAfterDecimalInAmount__OnValueChanged(object _Field, decimal _NewValue)
		{
			// The exclusive bounds -1 and 16 accept 0 to 15, which is the range Math.Round(double,
			// int) allows. Outside it, Math.Round would throw, so an error message is shown
			// instead.
			if (_NewValue > -1 && _NewValue < 16)
			{
				// Example: 2 digits gives Math.Round(11.123…, 2) = 11.12. ToString uses the
				// current culture's decimal separator.
				this.SampleAmount._Value = Math.Round(11.12345678901234567890, CTypeHelper.ToInt32(_NewValue).Value).ToString();
			}
			else
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_VALUE_MUST_BE_BETWEEN", "Value of {0} must be betweem [{1}] and [{2}]."), this.fldDigitAfterDecimalInAmount._LabelDisplayText, 0, 15));
			}
		}

		private void fldDigitsAfterDecimalInQuantity__OnValueChanged(object _Field, decimal _NewValue)
		{
			if (_NewValue > -1 && _NewValue < 16)
			{
				// Same 0 to 15 rule as the amount preview. Example: 3 digits gives "22.123" in a
				// culture using a point separator.
				sampleQuantity._Value = Math.Round(22.12345678901234567890, CTypeHelper.ToInt32(_NewValue).Value).ToString();
			}
			else
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_VALUE_MUST_BE_BETWEEN", "Value of {0} must be betweem [{1}] and [{2}]."), this.fldDigitsAfterDecimalInQuantity._LabelDisplayText, 0, 15));
			}
		}

		private void fldDigitsAfterDecimalInNumber__OnValueChanged(object _NumericBox, decimal _NewValue)
		{
			if (_NewValue > -1 && _NewValue < 16)
			{
				// Same range check and rounding as the quantity preview.
				SampleNumber._Value = Math.Round(22.12345678901234567890, CTypeHelper.ToInt32(_NewValue).Value).ToString();
			}
			else
			{
				Msg.Err(string.Format(CLocale.GetTextByName("ERR_VALUE_MUST_BE_BETWEEN", "Value of {0} must be betweem [{1}] and [{2}]."), this.fldDigitsAfterDecimalInNumber._LabelDisplayText, 0, 15));
			}
		}

		private void cbWeighingScaleBarcodes_CheckedChanged(object sender, EventArgs e)
		{
			// The group box and every field inside it are toggled together, along with the test
			// button, so nothing stays editable while the feature is off.
			gbBarcodes.Enabled = cbWeighingScaleBarcodesEnable.Checked;
			fldWeighingScaleBarcodePrefix.Enabled = cbWeighingScaleBarcodesEnable.Checked;
			fldWeighingScaleBarcodeItemCodeLength.Enabled = cbWeighingScaleBarcodesEnable.Checked;
			cboWeighingScaleBarcodeContains.Enabled = cbWeighingScaleBarcodesEnable.Checked;
			fldWeighingScalePriceOrQuantityStartPosition.Enabled = cbWeighingScaleBarcodesEnable.Checked;
			fldWeighingScaleBarcodeDigitsAfterDecimalInPrice.Enabled = cbWeighingScaleBarcodesEnable.Checked;
			fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity.Enabled = cbWeighingScaleBarcodesEnable.Checked;  
			cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.Enabled = cbWeighingScaleBarcodesEnable.Checked;
			cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.Enabled = cbWeighingScaleBarcodesEnable.Checked;
			cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Enabled = cbWeighingScaleBarcodesEnable.Checked;
			btnTestWeighingScaleBarcode.Enabled = cbWeighingScaleBarcodesEnable.Checked;
		}

		private void fldWeighingScaleBarcodePrefix__OnValueChanged(object _Field, string _NewValue)
		{
			// A longer or shorter prefix moves the earliest valid value start position. Limits are
			// corrected before the preview is redrawn so the preview uses the adjusted start.
			adjustLimits();
			showBarcodeParts();
		}

		private void cboBarcodeContains__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
		{
			// string.Compare is case-sensitive here. Any value other than exactly "Price",
			// including null or empty, gets the quantity label.
			if (string.Compare(cboWeighingScaleBarcodeContains._SelectedValue, enWeighingScaleBarcodeContains.Price.ToString()) == 0)
			{
				fldWeighingScalePriceOrQuantityStartPosition._LabelText = CLocale.GetTextByName("PRICE_START_POSITION", "Price Start Position");
			}
			else
			{
				fldWeighingScalePriceOrQuantityStartPosition._LabelText = CLocale.GetTextByName("QUANTITY_START_POSITION", "Quantity Start Position");
			}

			showBarcodeParts();
		}

		private void fldWeighingScalePriceOrQuantityStartPosition__OnValueChanged(object _NumericBox, decimal _NewValue)
		{
			adjustLimits();
			showBarcodeParts();
		}

		private void fldWeighingScaleBarcodeItemCodeLength__OnValueChanged(object _NumericBox, decimal _NewValue)
		{
			adjustLimits();
			showBarcodeParts();
		}

		private void fldWeighingScaleBarcodeDigitsAfterDecimalInPrice__OnValueChanged(object _NumericBox, decimal _NewValue)
		{
			// showBarcodeParts receives no decimal-digit settings. The call only refreshes the
			// preview with the current layout.
			showBarcodeParts();
		}

		private void fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity__OnValueChanged(object _NumericBox, decimal _NewValue)
		{
			showBarcodeParts();
		}

		private void cbWeighingScaleBarcodeHasLastDigitAsValidationDigit_CheckedChanged(object sender, EventArgs e)
		{
			showBarcodeParts();	
		}

		/// <summary>
		/// Keeps the price/quantity start position after the prefix and item code, counting
		/// positions from 1. Example: prefix "21" (2 characters) and item code length 5 give start
		/// 8. A current value of 6 or 8 becomes 8, while 10 stays. The minimum then becomes 8. A
		/// null prefix counts as length 0, and a negative sum falls back to a minimum of 1.
		/// </summary>
		private void adjustLimits()
		{
			var l_Start = (fldWeighingScaleBarcodePrefix._Value ?? "").Length + (Int32)fldWeighingScaleBarcodeItemCodeLength._Value + 1;

			if (fldWeighingScalePriceOrQuantityStartPosition._Value <= (Decimal)l_Start)
			{
				fldWeighingScalePriceOrQuantityStartPosition._Value = l_Start;
			}

			fldWeighingScalePriceOrQuantityStartPosition._MinimumValue = (Decimal)(l_Start >= 0 ? l_Start : 1);
		}

		private void showBarcodeParts()
		{
			// Draws m_SampleBarcode split by the current prefix, item code length, start position
			// and check-digit flag.
			lbBarcodeParts.ShowBarcodeParts(m_SampleBarcode, fldWeighingScaleBarcodePrefix._Value, (Int32)fldWeighingScaleBarcodeItemCodeLength._Value, (Int32)fldWeighingScalePriceOrQuantityStartPosition._Value, cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Checked);
		}

		private void btnTestWeighingScaleBarcode_Click(object sender, EventArgs e)
		{
			// Price is the default when the combo is blank, and it is also passed as ToEnum's
			// fallback value.
			enWeighingScaleBarcodeContains l_Contains = enWeighingScaleBarcodeContains.Price;

			if (!string.IsNullOrWhiteSpace(cboWeighingScaleBarcodeContains._SelectedValue))
			{
				l_Contains = (enWeighingScaleBarcodeContains)CTypeHelper.ToEnum(cboWeighingScaleBarcodeContains._SelectedValue, typeof(enWeighingScaleBarcodeContains), enWeighingScaleBarcodeContains.Price);
			}

			TestBarcodeDialog l_TestBarcodeDialog = new TestBarcodeDialog()
			{
				BarcodePrefix = fldWeighingScaleBarcodePrefix._Value,
				ItemCodeLength = (Int32)fldWeighingScaleBarcodeItemCodeLength._Value,
				BarcodeContains = l_Contains,
				PriceOrQuantityStartPosition = (Int32)fldWeighingScalePriceOrQuantityStartPosition._Value,
				DigitsAfterDecimalInPrice = (Int32)fldWeighingScaleBarcodeDigitsAfterDecimalInPrice._Value,
				DigitsAfterDecimalInQuantity = (Int32)fldWeighingScaleBarcodeDigitsAfterDecimalInQuantity._Value,
				RemoveLeadingZeros = cbWeighingScaleBarcodeRemoveLeadingZerosFromItemCode.Checked,
				RemoveTrailingZeros = cbWeighingScaleBarcodeRemoveTrailingZerosFromItemCode.Checked,
				BarcodeHasLastDigitAsCheckDigit = cbWeighingScaleBarcodeHasLastDigitAsValidationDigit.Checked,
			};

			// The dialog is disposed after it closes. Nothing is read back from it, so testing
			// never changes the settings.
			using (l_TestBarcodeDialog)
			{
				l_TestBarcodeDialog.ShowDialog(this);
			}
		}

		private void cbAllowDuplicateItemNames_CheckedChanged(object sender, EventArgs e)
		{
			// Confirmation works as a one-way switch. It is asked only while the stored setting is
			// off and the box becomes checked; declining unticks the box. That untick re-enters
			// this handler with Checked false, so no second prompt appears. Once the stored
			// setting is on, no prompt is shown.
			if (!CRuntimeSettings.AllowDuplicateItemNames)
			{
				if (cbAllowDuplicateItemNames.Checked)
				{
					if (Msg.Question(CLocale.GetTextByName("QSTN_SURE_TO_ENABLE_FEATURE", "Once enabled then this Feature cannot be disabled. Are you sure to enable this Feature?")) != DialogResult.Yes)
					{
						cbAllowDuplicateItemNames.Checked = false;
					}
				}
			}
		}

		private void cbAllowPinCodeSignIn_CheckedChanged(object sender, EventArgs e)
		{
			// Each sign-in option's group box follows its checkbox, so its detail fields are
			// editable only while the option is ticked.
			gbAllowPinCodeSignIn.Enabled = cbAllowPinCodeSignIn.Checked;
		}

		private void cbAllowFaceRecognitionSignIn_CheckedChanged(object sender, EventArgs e)
		{
			gbAllowFaceRecognitionSignIn.Enabled = cbAllowFaceRecognitionSignIn.Checked;
		}

		private void cbAllowFingerPrintSignIn_CheckedChanged(object sender, EventArgs e)
		{
			gbAllowFingerPrintSignIn.Enabled = cbAllowFingerPrintSignIn.Checked;
		}

		private void cbAllowMagnetricStripeCardSignIn_CheckedChanged(object sender, EventArgs e)
		{
			gbMagnetricStripeCardReader.Enabled = cbAllowMagnetricStripeCardSignIn.Checked;
		}

		private void cbUseCredentials_CheckedChanged(object sender, EventArgs e)
		{
			// Enables the user name and password fields only while credentials are in use.
			gpMailServerLoginCredentials.Enabled = cbUseMailServerCredentials.Checked;
		}
	}
}
