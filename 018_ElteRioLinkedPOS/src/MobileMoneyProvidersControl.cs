/*
 * Lists mobile money providers in a grid and lets the user add and edit them through a dialog. The
 * grid's load event goes through the filter handler, which fetches the list from the client
 * context and turns it into the grid's DataTable. The new and edit handlers keep reopening a
 * LookUpValueEditor until a save succeeds or the user cancels. A double-click on a row runs the
 * edit path. Failed calls are reported with text looked up for the return code in the current
 * language.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
	[ToolboxItem(false)]
	public partial class MobileMoneyProvidersControl : UserControl
	{
		#region - Classes Constructors -
		public MobileMoneyProvidersControl()
		{
			InitializeComponent();
		} 
		#endregion

		#region - Control Events -
		private void MobileCashOperatorsControl_Load(object sender, EventArgs e)
		{
			// Returns early in the designer and does nothing else at run time.
			if (this.IsDesignMode()) { return; }
		} 
		#endregion

		#region - Grid Events -
		private void GridMobileMoneyProviders__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource)
		{
			// Passing null filters makes the filter handler request the unfiltered list.
			GridMobileMoneyProviders__OnGridViewFilter(null, includeImages, ref dataSource);
		}

		private void GridMobileMoneyProviders__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
		{
			List<VMLSTMobileMoneyProviders> _list = new List<VMLSTMobileMoneyProviders>();
			// A null filter list stays null, so only real filters are transformed before the call.
			enReturnCode rCode = CClientContext.Current.LinkedPOS.GetMobileMoneyProvidersList(ref _list, filtersList == null ? null : filtersList.Transform());

			if (rCode == enReturnCode.OK)
			{
				// The grid's data source is replaced only on success; after an error it keeps
				// whatever the grid passed in.
				dataSource = CTypeHelper.ToDataTable(_list, true);
			}
			else
			{
				string message = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rCode];

				// The comparison ignores case. When the map gives only the generic text, just the
				// code's localized name is shown; otherwise the mapped message is passed along
				// too.
				if (string.Compare(message, "Unknown error occurred.", true) == 0)
				{
					Msg.Err(CLocale.GetTextByName(rCode.ToString()), null);
				}
				else
				{
					Msg.Err(CLocale.GetTextByName(rCode.ToString(), message), null);
				}
			}
		}

		private void GridMobileMoneyProviders__OnNewButtonClicked(ref DataRow _DataRow)
		{
			enReturnCode rCode = enReturnCode.OK;
			enStatus status = enStatus.Active;
			bool doneWithChanges = false;
			string moneyTransferAgencyName = "";

			// Runs once per dialog. A failed save sets no flag, so the dialog opens again with the
			// last entered name; a cancel ends the loop without saving.
			do
			{
				LookUpValueEditor lookUpValueEditor = new LookUpValueEditor(CLocale.GetTextByName("NEW_MOBILE_MONEY_PROVIDER"),
																			CLocale.GetTextByName("NEW_MOBILE_MONEY_PROVIDER"),
																			enObjectMode.New, moneyTransferAgencyName, status, false, true)
				{
					ValueErrorMessage = CLocale.GetTextByName(enReturnCode.CustomErrorInput.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.CustomErrorInput])
				};
				using (lookUpValueEditor)
				{

					if (lookUpValueEditor.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
					{
						VMLSTMobileMoneyProviders _ViewModel = new VMLSTMobileMoneyProviders
						{
							Action = enAction.Add,
							MobileMoneyProviderName = lookUpValueEditor.Value,
							StatusIdFK = (int)lookUpValueEditor.Status
						};
						// Kept so the reopened dialog starts from what the user typed rather than
						// an empty value.
						moneyTransferAgencyName = lookUpValueEditor.Value;
						rCode = CClientContext.Current.LinkedPOS.SaveUpdateMobileMoneyProvider(_ViewModel);
						if (rCode == enReturnCode.OK)
						{
							doneWithChanges = true;
							// The new row handed in by reference is not filled; the grid page is
							// reloaded to show the added provider.
							this.GridMobileMoneyProviders.RefreshCurrentPage(false);
						}
						else
						{
							string message = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rCode];

							if (string.Compare(message, "Unknown error occurred.", true) == 0)
							{
								Msg.Err(CLocale.GetTextByName(rCode.ToString()), null);
							}
							else
							{
								Msg.Err(CLocale.GetTextByName(rCode.ToString(), message), null);
							}
						}
					}
					else
					{
						doneWithChanges = true;
					}
				}
			}
			while (!doneWithChanges);
		}

		private void GridMobileMoneyProviders__OnEditButtonClicked(int _RowIndex, System.Data.DataRow _RowData, ref bool _ShouldRefreshGrid)
		{
			enReturnCode rCode = enReturnCode.OK;
			_ShouldRefreshGrid = false;
			bool doneWithChanges = false;

			// Copies the row's columns into a view model so the provider's key and office survive
			// into the update request.
			VMLSTMobileMoneyProviders oldValues = CValueIjector.InjectFrom<VMLSTMobileMoneyProviders>(new VMLSTMobileMoneyProviders(), _RowData);

			string moneyTransferAgencyName = oldValues.MobileMoneyProviderName;
			// Seeds the dialog with the row's current status, read from the StatusIdFK column.
			enStatus status = (enStatus)_RowData.ToInt32("StatusIdFK", 1).Value;

			do
			{
				LookUpValueEditor lookUpValueEditor = new LookUpValueEditor(CLocale.GetTextByName("MODIFY_MOBILE_MONEY_PROVIDER"),
																			CLocale.GetTextByName("MODIFY_MOBILE_MONEY_PROVIDER"),
																			enObjectMode.Modify, moneyTransferAgencyName, status, false, false)
				{
					ValueErrorMessage = CLocale.GetTextByName(enReturnCode.CustomErrorInput.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.CustomErrorInput])
				};

				using (lookUpValueEditor)
				{

					if (lookUpValueEditor.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
					{
						// Only the name and status come from the dialog; the key and office come
						// from the original row.
						VMLSTMobileMoneyProviders _ViewModel = new VMLSTMobileMoneyProviders()
						{
							Action = enAction.Edit,
							MobileMoneyProviderIdPK = oldValues.MobileMoneyProviderIdPK,
							MobileMoneyProviderName = lookUpValueEditor.Value,
							OfficeIdFK = oldValues.OfficeIdFK,
							StatusIdFK = (int)lookUpValueEditor.Status
						};
						moneyTransferAgencyName = lookUpValueEditor.Value;
						rCode = CClientContext.Current.LinkedPOS.SaveUpdateMobileMoneyProvider(_ViewModel);

						if (rCode == enReturnCode.OK)
						{
							doneWithChanges = true;
							// The grid reloads through this by-reference flag instead of a direct
							// refresh.
							_ShouldRefreshGrid = true;
						}
						else
						{
							string message = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, rCode];

							if (string.Compare(message, "Unknown error occurred.", true) == 0)
							{
								Msg.Err(CLocale.GetTextByName(rCode.ToString()), null);
							}
							else
							{
								Msg.Err(CLocale.GetTextByName(rCode.ToString(), message), null);
							}
						}
					}
					else
					{
						doneWithChanges = true;
					}
				}
			}
			while (!doneWithChanges);
		}

		private void GridMobileMoneyProviders__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
		{
			// A double-click triggers the grid's edit button, so it reaches the same edit handler
			// as the button.
			GridMobileMoneyProviders.PerformEditButtonClick();
		} 
		#endregion
	}
}
