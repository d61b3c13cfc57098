/*
 * Menu handlers on the main window first check that the current user holds at least one of a set
 * of permissions, then either show a list control or run a two-step item import. If the check
 * fails, a handler shows a localized permission-denied error and returns. The two list handlers
 * create their control on first use, clear the client panel and dock the control to fill it. The
 * import handler reads the source type, file name and items type from the first dialog and passes
 * them to a second dialog chosen by the source type.
 */
using System;
using System.Windows.Forms;

using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Devices;


namespace ElteRio.LinkedPOS
{
	public partial class AppMainWindowEx : ThemedForm
	{
		/***************************************************************************************************
		 * MENU TRIGGERED EXTENSIONS.
		 ***************************************************************************************************
		*/
		#region MENU TRIGGERED EXTENSIONS

		private void mainMenu_LIST_MOBILE_MONEY_PROVIDERS_Click(object sender, EventArgs e)
		{
			// CHECK MOBILE MONEY PERMISSION.
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_ACCOUNTS.PermissionIdPK) != enReturnCode.SUCCESSFUL)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERROR_PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERROR_PERMISSION_DENIED]), null);
				return;
			}

			// INSTANTIATE THE CONTROL.
			if (m_MobileMoneyProvidersControl == null)
			{
				// The control is created only on the first click and kept in the field, so later
				// clicks reuse the same instance and any state it holds.
				m_MobileMoneyProvidersControl = new MobileMoneyProvidersControl();
			}

			// POPULATE THE CONTROL.
			pnlClientArea.Controls.Clear();
			// Clearing first leaves this control as the panel's only child; the removed controls
			// are not disposed here, so cached ones can be added back later.
			pnlClientArea.Controls.Add(m_MobileMoneyProvidersControl);
			m_MobileMoneyProvidersControl.Dock = DockStyle.Fill;
		} // mainMenu_LIST_MOBILE_MONEY_PROVIDERS_Click.


		/// <summary>
		/// This uses the same gate as the mobile money providers list: administrator, view-accounts
		/// or modify-accounts permission.
		/// </summary>
		private void mainMenu_LIST_EFT_SOURCES_Click(object sender, EventArgs e)
		{
			// CHECK PERMISSION.
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNTS.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_ACCOUNTS.PermissionIdPK) != enReturnCode.SUCCESSFUL)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERROR_PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERROR_PERMISSION_DENIED]), null);
				return;
			}

			// INSTANTIATE THE CONTROL.
			if (m_EFTSourcesControl == null)
			{
				m_EFTSourcesControl = new EFTSourcesControl();
			}

			// POPULATE THE CONTROL.
			this.pnlClientArea.Controls.Clear();
			this.pnlClientArea.Controls.Add(m_EFTSourcesControl);
			m_EFTSourcesControl.Dock = DockStyle.Fill;
		} // mainMenu_LIST_EFT_SOURCES_Click.


		/// <summary>
		/// Only the administrator or add-item permission allows an import; the account permissions
		/// used by the list handlers do not.
		/// </summary>
		private void mainMenu_LIST_IMPORT_ITEMS_Click(object sender, EventArgs e)
		{
			// CHECK IMPORT ITEMS PERMISSION.
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_ADD_ITEM.PermissionIdPK) != enReturnCode.SUCCESSFUL)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERROR_PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERROR_PERMISSION_DENIED]), null);
				return;
			}

			// OPEN DIALOG: STEP1. BROWSE THE SOURCE TYPE, SELECT THE FILE NAME.
			string aSelectedSourceType = "";
			string aSelectedFileName = "";
			int    aSelectedItemsType = 0;
			using (ImportItemsStep1Dialog dlg1 = new ImportItemsStep1Dialog())
			{
				// Any result other than OK, including closing the dialog, ends the handler with
				// nothing imported.
				if (dlg1.ShowDialog(this) != DialogResult.OK)
					return;

				// The selections are copied into locals before the using block disposes the
				// dialog.
				aSelectedSourceType = dlg1.SelectedSourceType;
				aSelectedFileName   = dlg1.SelectedFileName;
				aSelectedItemsType  = dlg1.SelectedItemsType;
			} // dlg1.

			// OPEN DIALOG: STEP2. MATCH COLUMN NAMES WITH FIELD NAMES.
			if (System.IO.File.Exists(aSelectedFileName))
			{
				// IMPORT FROM CSV FILE.
				if (string.Compare(aSelectedSourceType, "CSV_FILE", true) == 0)
				{
					// The comparison ignores case, so "csv_file" also matches; a missing file, or
					// a source type that matches none of the three names, ends the handler with no
					// message.
					using (ImportItemsFromCSVFileDialog dlg2 = new ImportItemsFromCSVFileDialog()
					{
						SelectedSourceType = aSelectedSourceType,
						SelectedFileName = aSelectedFileName,
						SelectedItemsType = aSelectedItemsType
					})
					{
						// The step-two result is not checked; the handler simply ends once this
						// dialog closes.
						dlg2.ShowDialog(this);
					} // dlg2.
				} // CSV_FILE.

				// IMPORT FROM TEXT FILE.
				else if (string.Compare(aSelectedSourceType, "TEXT_FILE", true) == 0)
				{
					using (ImportItemsFromTextFileDialog dlg2 = new ImportItemsFromTextFileDialog()
					{
						SelectedSourceType = aSelectedSourceType,
						SelectedFileName = aSelectedFileName,
						SelectedItemsType = aSelectedItemsType
					})
					{
						dlg2.ShowDialog(this);
					} // dlg2.
				} // TEXT_FILE.

				// IMPORT FROM EXCEL SHEET.
				else if (string.Compare(aSelectedSourceType, "EXCEL_SHEET", true) == 0)
				{
					using (ImportItemsFromExcelSheetDialog dlg2 = new ImportItemsFromExcelSheetDialog()
					{
						SelectedSourceType = aSelectedSourceType,
						SelectedFileName = aSelectedFileName,
						SelectedItemsType = aSelectedItemsType
					})
					{
						dlg2.ShowDialog(this);
					} // dlg2.
				} // EXCEL_SHEET.
			} // SHOW DIALOG: STEP2.
		} // mainMenu_LIST_IMPORT_ITEMS.
		#endregion
	} // class AppMainWindowEx.
} // namespace ElteRio.LinkedPOS.
