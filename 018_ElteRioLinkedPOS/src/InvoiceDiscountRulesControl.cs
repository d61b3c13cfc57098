/*
 * Displays invoice discount definitions in a grid and routes the grid's events to permission
 * checks, data loading and editor dialogs. Initial load and filtering share one handler, which
 * fetches the definitions for the current user's offices and writes them into the grid's
 * DataTable. New and Edit open a modal editor, using the Ex variant when the license edition is
 * Enterprise. A row double-click goes through the Edit path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
	[ToolboxItem(false)]
	public partial class InvoiceDiscountRulesControl : UserControl
	{
		public InvoiceDiscountRulesControl()
		{
			InitializeComponent();
			CLocale.SetLayout(this);
	  }

		private void InvoiceDiscountControl_Load(object sender, EventArgs e)
		{
			// In the designer the method returns before reading the client context.
			if (this.IsDesignMode())
				return;

			if (GridInvoiceDiscountDefinitions._Columns != null)
			{
				// If no column is bound to OfficeName nothing changes; otherwise that column is
				// shown only when the LinkedPOS edition is Enterprise.
				if (GridInvoiceDiscountDefinitions._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0) != null)
				{
					GridInvoiceDiscountDefinitions._Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, "OfficeName") == 0).Visible = CClientContext.Current.LinkedPOS.Edition == enEdition.Enterprise;
				}
			}

		}

		private void GridInvoiceDiscountDefinitions__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
		{
			// The first load goes through the filter handler with no filters, so it gets the same
			// permission check and an unfiltered fetch.
			GridInvoiceDiscountDefinitions__OnGridViewFilter(null, includeImages, ref dataSource);
		}

		private void GridInvoiceDiscountDefinitions__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
		{
			// If the check does not return Ok, a localized permission-denied message is shown and
			// dataSource is left as it was.
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 37 }) != enReturnCode.Ok)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PERMISSION_DENIED]));
				return;
			}

			List<VMDiscountDefinitions> list = new List<VMDiscountDefinitions>();
			// A null filter list is passed as null rather than transformed; the call fills both
			// the list and dataSource.
			CClientContext.Current.LinkedPOS.GetInvoiceDiscountDefinitionList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref list, filtersList != null ? filtersList.Transform() : null, ref dataSource, true);

			// Runs after the fetch because it needs both the filled list and the table it writes
			// into.
			list.TransformDiscountDefinitions(dataSource);
		}

		private void GridInvoiceDiscountDefinitions__OnNewButtonClicked(ref DataRow _DataRow)
		{
			if(CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 38 }) != enReturnCode.Ok)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PERMISSION_DENIED]));
				return;
			}

			// New and Edit choose the editor by CLicenseInfo's edition, while the office column
			// depends on the LinkedPOS edition.
			if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise)
			{
				using (InvoiceDiscountRuleEditorEx editor = new InvoiceDiscountRuleEditorEx
				{ 
					Title= CLocale.GetTextByName("DISCOUNT", "Discount"),
					ObjectMode = enObjectMode.NEW,
					EntityState = enEntityState.Active,
					Table = 7
			  })
				{
					if(editor.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						// The grid reloads the current page only when the editor closes with OK.
						GridInvoiceDiscountDefinitions.RefreshCurrentPage();
					}
				}
			}
			else
			{
				using (InvoiceDiscountRuleEditor editor = new InvoiceDiscountRuleEditor
				{ 
					Title= CLocale.GetTextByName("DISCOUNT", "Discount"),
					ObjectMode = enObjectMode.NEW,
					EntityState = enEntityState.Active,
					Table = 7
			  }) 
				{ 
					if (editor.ShowDialog(this.FindForm()) == DialogResult.OK)
					{
						GridInvoiceDiscountDefinitions.RefreshCurrentPage();
					}
				}				
			}
		}

		private void GridInvoiceDiscountDefinitions__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
		{
			// Cleared first so that a denied permission or a cancelled dialog leaves the grid
			// unrefreshed.
			_ShouldRefreshGrid = false;
			if(CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 39 }) != enReturnCode.Ok)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.PERMISSION_DENIED]));
				return;
			}

			// The view model is filled from the row's values only to get its key; the full
			// definition is then loaded by that key before editing.
			VMDiscountDefinitions discountDefinition = new VMDiscountDefinitions().InjectFrom<VMDiscountDefinitions>(_RowData) as VMDiscountDefinitions;
			CClientContext.Current.LinkedPOS.GetInvoiceDiscountDefinition(discountDefinition.DiscountDefinitionIdPK, ref discountDefinition);

			if (CLicenseInfo.INSTANCE.Edition == enEdition.Enterprise)
			{
				using (InvoiceDiscountRuleEditorEx editor = new InvoiceDiscountRuleEditorEx
				{ 
					ObjectMode = enObjectMode.UPDATE,
					_DiscountDefinition = discountDefinition
				})
				{
					_ShouldRefreshGrid = editor.ShowDialog(this.FindForm()) == DialogResult.OK;
				}
			}
			else
			{
				using (InvoiceDiscountRuleEditor editor = new InvoiceDiscountRuleEditor
				{ 
					ObjectMode = enObjectMode.UPDATE,
					_DiscountDefinition = discountDefinition
				})
				{
					_ShouldRefreshGrid = editor.ShowDialog(this.FindForm()) == DialogResult.OK;
				}
			}
		}

		private void GridInvoiceDiscountDefinitions__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
		{
			// Reuses the Edit button path, so double-click gets the same permission check and
			// refresh handling.
			GridInvoiceDiscountDefinitions.PerformEditButtonClick();
		}

	}
}
