using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;
namespace ElteRio.LinkedPOS {
	[ToolboxItem(false)]
	public class ItemsListControl : UserControl {
		private ItemEditor mItemEditor;
		private ItemEditorEx mItemEditorEx;
		private ItemEditorWithVariants mItemEditorWithVariants;
		private ItemEditorWithVariantsEx mItemEditorWithVariantsEx;
		private System.ComponentModel.IContainer components;
		public ElteRio.Windows.GridViewSimple GridItems;
		private static int _DepartmentId = -1;
		private static int _SectionId = -1;
		private static int _CategoryId = -1;
		private static int _SubCategoryId = -1;
		public ItemsListControl() {
			this.InitializeComponent();
		}
		private void ItemsListControl_Load(object sender, EventArgs e) {
			if (ExtensionMethods.IsDesignMode(this)) {
				return;
			}
		}
		private void GridItems__OnGridViewLoad(bool includeImages, ref System.Data.DataTable dataSource) {
			GridItems__OnGridViewFilter((List<ElteRio.Windows.CFilter>) null, includeImages, ref dataSource);
		}
		private void GridItems__OnGridViewFilter(List<ElteRio.Windows.CFilter> filtersList, bool includeImages, ref System.Data.DataTable dataSource) {
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort)0, (ushort)19 }) != enReturnCode.SC_OK) {
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_FAILED_NO_PERMISSIONS.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_FAILED_NO_PERMISSIONS]));
				return;
			}
			CClientContext.Current.LinkedPOS.GetItemsList(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref dataSource, filtersList != null ? CAppExtensionMethods.Transform(filtersList) : null, includeImages);
		}
		private void GridItems__OnCellValueChangeCompleted(iGrid _Grid, iGRow _Row, int _RowIndex, int _ColumnIndex, ref object _NewValue, CGridColumn _GridColumn, System.Data.DataRow _RowData) {
			if (!CTypeHelper.IsValid(_RowData)) {
				return;
			}
			VMItem item = CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData);
			item.Action = ElteRio.Common.enAction.Update;
			CClientContext.Current.LinkedPOS.SaveUpdateItem(item);
		}
		private void GridItems__OnOnlineButtonClicked(ref DataRow _DataRow) {
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort) 0, (ushort) 20 }) != enReturnCode.SC_OK) {
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_FAILED_NO_PERMISSIONS.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_FAILED_NO_PERMISSIONS]));
				return;
			}
			using (OnlineItemsDialog dialog = new OnlineItemsDialog()) {
				if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK) {
					GridItems.RefreshCurrentPage();
				}
			}
		}
		private void GridItems__OnNewButtonClicked(ref DataRow _DataRow) {
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort) 0, (ushort) 20 }) != enReturnCode.SC_OK) {
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_FAILED_NO_PERMISSIONS.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_FAILED_NO_PERMISSIONS]));
				return;
			}
			if (this.mItemEditor != null) {
				this.mItemEditor.Dispose();
				this.mItemEditor = null;
			}
			if (this.mItemEditorEx != null) {
				this.mItemEditorEx.Dispose();
				this.mItemEditorEx = null;
			}
			if (this.mItemEditorWithVariants != null) {
				this.mItemEditorWithVariants.Dispose();
				this.mItemEditorWithVariants = null;
			}
			if (this.mItemEditorWithVariantsEx != null) {
				this.mItemEditorWithVariantsEx.Dispose();
				this.mItemEditorWithVariantsEx = null;
			}
            bool itemWithVariants = false;
			if (CRuntimeSettings.AllowItemVariants) {
				using (ElteRio.LinkedPOS.NormalItemOrWithVariantsDialog dialog = new ElteRio.LinkedPOS.NormalItemOrWithVariantsDialog()) {
					if (dialog.ShowDialog(this.FindForm()) != DialogResult.OK) {
						return;
					}
					itemWithVariants = dialog.ItemWithVariants;
				}
			}
			if (!itemWithVariants) {
				if (ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.BUSINESS) {
					this.mItemEditorEx = new ItemEditorEx {
						ObjectMode = ElteRio.Common.enObjectMode.ADD
					};
					this.mItemEditorEx.OnOKDialog += new OKDialog(() => {
						RefreshListControl();
					});
					this.mItemEditorEx.Show(this.FindForm());
				}
				else {
					this.mItemEditor = new ItemEditor {
						ObjectMode = ElteRio.Common.enObjectMode.ADD
					};
					this.mItemEditor.OnOKDialog += new OKDialog(() => {
						RefreshListControl();
					});
					this.mItemEditor.Show(this.FindForm());
				}
			}
			else {
				if (ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.BUSINESS) {
					this.mItemEditorWithVariantsEx = new ItemEditorWithVariantsEx {
						ObjectMode = ElteRio.Common.enObjectMode.ADD
					};
					this.mItemEditorWithVariantsEx.OnOKDialog += new OKDialog(() => {
						RefreshListControl();
					});
					this.mItemEditorWithVariantsEx.Show(this.FindForm());
				}
				else {
					this.mItemEditorWithVariants = new ItemEditorWithVariants {
						ObjectMode = ElteRio.Common.enObjectMode.ADD
					};
					this.mItemEditorWithVariants.OnOKDialog += new OKDialog(() => {
						RefreshListControl();
					});
					this.mItemEditorWithVariants.Show(this.FindForm());
				}
			}
		}
		private void GridItems__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid) {
			_ShouldRefreshGrid = false;
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort) 0, (ushort) 21 }) != enReturnCode.SC_OK) {
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_FAILED_NO_PERMISSIONS.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_FAILED_NO_PERMISSIONS]));
				return;
			}
			if (!ElteRio.Common.CTypeHelper.IsValid(_RowData)) {
				return;
			}
			if (this.mItemEditor != null) {
				this.mItemEditor.Dispose();
				this.mItemEditor = null;
			}
			if (this.mItemEditorEx != null) {
				this.mItemEditorEx.Dispose();
				this.mItemEditorEx = null;
			}
			if (this.mItemEditorWithVariants != null) {
				this.mItemEditorWithVariants.Dispose();
				this.mItemEditorWithVariants = null;
			}
			if (this.mItemEditorWithVariantsEx != null) {
				this.mItemEditorWithVariantsEx.Dispose();
				this.mItemEditorWithVariantsEx = null;
			}
			VMItem item = CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData);
			if (item.IsVariant != null) { 
				if (item.IsVariant == 1) {
					if (ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.BUSINESS) {
						this.mItemEditorWithVariantsEx = new ItemEditorWithVariantsEx {
							ObjectMode = ElteRio.Common.enObjectMode.UPDATE,
							_Item = item,
							ItemType = enItemType.PARENT_ITEM
						};
						this.mItemEditorWithVariantsEx.OnOKDialog += new OKDialog(() => {
							RefreshListControl();
						});
						this.mItemEditorWithVariantsEx.Show(this.FindForm());
					}
					else {
						this.mItemEditorWithVariants = new ItemEditorWithVariants {
							ObjectMode = ElteRio.Common.enObjectMode.UPDATE,
							_Item = item,
							ItemType = enItemType.PARENT_ITEM
						};
						this.mItemEditorWithVariants.OnOKDialog += new OKDialog(() => {
							RefreshListControl();
						});
						this.mItemEditorWithVariants.Show(this.FindForm());
					}
					return;
				}
			}
			CClientContext.Current.LinkedPOS.GetItem(item.ItemIdPK, ref item, true);
			if (ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.BUSINESS) {
				this.mItemEditorEx = new ItemEditorEx {
					ObjectMode = ElteRio.Common.enObjectMode.UPDATE,
					_Item = item
				};
				this.mItemEditorEx.OnOKDialog += new OKDialog(() => {
					RefreshListControl();
				});
				this.mItemEditorEx.Show(this.FindForm());
			}
			else {
				this.mItemEditor = new ItemEditor {
					ObjectMode = ElteRio.Common.enObjectMode.UPDATE,
					_Item = item
				};
				this.mItemEditor.OnOKDialog += new OKDialog(() => {
					RefreshListControl();
				});
				this.mItemEditor.Show(this.FindForm());
			}
		}
		private void GridItems__OnRowDoubleClicked(int _RowIndex, DataRow _RowData) {
			GridItems.PerformEditButtonClick();
		}
		private void GridItems__OnCopyButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid) {
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort) 0, (ushort) 20 }) != enReturnCode.SC_OK) {
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_FAILED_NO_PERMISSIONS.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_FAILED_NO_PERMISSIONS]));
				return;
			}
			if (this.mItemEditor != null) {
				this.mItemEditor.Dispose();
				this.mItemEditor = null;
			}
			VMItem item = CValueIjector.InjectFrom<VMItem>(new VMItem(), _RowData);
			item.Action = ElteRio.Common.enAction.Insert;
			item.ItemIdPK = Guid.NewGuid().ToString();
			if (ElteRio.LinkedPOS.Common.CLicenseInfo.INSTANCE.Edition == ElteRio.Common.enEdition.BUSINESS) {
				this.mItemEditorEx = new ItemEditorEx {
					ObjectMode = ElteRio.Common.enObjectMode.ADD,
					_Item = item
				};
				this.mItemEditorEx.OnOKDialog += new OKDialog(() => {
					GridItems.RefreshCurrentPage();
				});
				this.mItemEditorEx.Show(this.FindForm());
			}
			else {
				this.mItemEditor = new ItemEditor {
					ObjectMode = ElteRio.Common.enObjectMode.ADD,
					_Item = item
				};
				this.mItemEditor.OnOKDialog += new OKDialog(() => {
					GridItems.RefreshCurrentPage();
				});
				this.mItemEditor.Show(this.FindForm());
			}
		}
		private void GridItems__OnImport(ref System.Data.DataTable dataSource) {
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort) 0, (ushort) 20 }) != enReturnCode.SC_OK) {
				Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_FAILED_NO_PERMISSIONS.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_FAILED_NO_PERMISSIONS]));
				return;
			}
			string selectedSourceType = "";
			string selectedFileName = "";
			int selectedItemsType = 0;
			using (ImportItemsStep1Dialog dialog = new ImportItemsStep1Dialog {
				SelectedItemsType = 0
			}) {
				if (dialog.ShowDialog(this) != DialogResult.OK) {
					return;
				}
				selectedSourceType = dialog.SelectedSourceType;
				selectedFileName = dialog.SelectedFileName;
				selectedItemsType = dialog.SelectedItemsType;
			}
			if (!System.IO.File.Exists(selectedFileName)) {
				return;
			}
			if (string.Compare(selectedSourceType, "CSV_FILE", true) == 0) {
				using (ImportItemsFromCSVFileDialog dialog = new ImportItemsFromCSVFileDialog {
					SelectedSourceType = selectedSourceType,
					SelectedFileName = selectedFileName,
					SelectedItemsType = selectedItemsType
				}) {
					if (dialog.ShowDialog(this) == DialogResult.OK) {
						RefreshListControl();
					}
				}
			}
			else if (string.Compare(selectedSourceType, "TEXT_FILE", true) == 0) {
				using (ImportItemsFromTextFileDialog dialog = new ImportItemsFromTextFileDialog {
					SelectedSourceType = selectedSourceType,
					SelectedFileName = selectedFileName,
					SelectedItemsType = selectedItemsType
				}) {
					if (dialog.ShowDialog(this) == DialogResult.OK) {
						RefreshListControl();
					}
				}
			}
			else if (string.Compare(selectedSourceType, "EXCEL_SHEET", true) == 0) {
				if (ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.LinkedItemDeptSecCatSubCat) {
					using (ImportItemsFromExcelSheetDialogEx dialog = new ImportItemsFromExcelSheetDialogEx {
						SelectedSourceType = selectedSourceType,
						SelectedFileName = selectedFileName,
						SelectedItemsType = selectedItemsType
					}) {
						if (dialog.ShowDialog(this) == DialogResult.OK) {
							RefreshListControl();
						}
					}
				}
				else {
					using (ImportItemsFromExcelSheetDialog dialog = new ImportItemsFromExcelSheetDialog {
						SelectedSourceType = selectedSourceType,
						SelectedFileName = selectedFileName,
						SelectedItemsType = selectedItemsType
					}) {
						if (dialog.ShowDialog(this) == DialogResult.OK) {
							RefreshListControl();
						}
					}
				}
			}
		}
		private void GridItems__OnExport(System.Data.DataTable dataSource) {
			string filePath = "";
			bool importExportCompletedSunccessfully = false;
			using (SaveFileDialog dialog = new SaveFileDialog()) {
				dialog.RestoreDirectory = false;
				dialog.Filter = "Excel files (*.xlsx)|*.xlsx";
				if (dialog.ShowDialog(this) != DialogResult.OK) {
					return;
				}
				filePath = dialog.FileName;
            }
			if (ElteRio.LinkedPOS.IntegrationKit.CRuntimeSettings.LinkedItemDeptSecCatSubCat) {
				System.Threading.Tasks.Task.Run(() => {
					System.IO.FileStream fs = null;
					try {
						fs = System.IO.File.Create(filePath);
					}
					catch (Exception ex) {
						CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.BUG, "Failed to export items.");
						CLoggingHelper.INSTANCE.Write(ex);
						ElteRio.Common.CUtility.InvokeUIMethod(this.FindForm(), () => {
							Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting items."));
							WaitDialog.HideWaitDialog();
						});
						return;
					}
					try {
						WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting items. Please wait..."));
						DataRow row = null;
						iGRowCollection rows = this.GridItems._Grid.Rows;
						int rowsCount = this.GridItems._Grid.Rows.Count;
						VMItem item = null;
						List<VMItem> items = new List<VMItem>();
						for (int i = 0; i < rowsCount; i++) {
							if (rows[i].Visible == true) {
								row = rows[i].Tag as DataRow;
								if (row != null) {
									items.Add(CValueIjector.InjectFrom<VMItem>(new VMItem(), row));
								}
							}
						}
						int totalRows = items != null ? items.Count : 0;
						using (OfficeOpenXml.ExcelPackage excelPackage = new OfficeOpenXml.ExcelPackage()) {
							OfficeOpenXml.ExcelWorksheet excelWorksheet = excelPackage.Workbook.Worksheets.Add("Items");
							int row1 = 1;
							excelWorksheet.DefaultColWidth = 25;
							excelWorksheet.Cells[row1, 1].Value = "Item Code";
							excelWorksheet.Cells[row1, 1].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 1].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 1].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 1].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 1].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 2].Value = "Item International Code";
							excelWorksheet.Cells[row1, 2].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 2].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 2].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 2].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 2].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 3].Value = "Item Internal Code";
							excelWorksheet.Cells[row1, 3].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 3].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 3].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 3].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 3].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 4].Value = "Item Full Name";
							excelWorksheet.Cells[row1, 4].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 4].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 4].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 4].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 4].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 5].Value = "Item Short Name";
							excelWorksheet.Cells[row1, 5].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 5].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 5].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 5].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 5].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 6].Value = "Unit of Measure";
							excelWorksheet.Cells[row1, 6].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 6].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 6].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 6].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 6].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 7].Value = "Purchase Quantity Size";
							excelWorksheet.Cells[row1, 7].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 7].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 7].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 7].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 7].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 8].Value = "Department Code";
							excelWorksheet.Cells[row1, 8].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 8].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 8].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 8].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 8].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 9].Value = "Department Name";
							excelWorksheet.Cells[row1, 9].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 9].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 9].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 9].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 9].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 10].Value = "Section Code";
							excelWorksheet.Cells[row1, 10].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 10].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 10].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 10].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 10].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 11].Value = "Section Name";
							excelWorksheet.Cells[row1, 11].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 11].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 11].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 11].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 11].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 12].Value = "Category Code";
							excelWorksheet.Cells[row1, 12].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 12].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 12].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 12].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 12].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 13].Value = "Category Name";
							excelWorksheet.Cells[row1, 13].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 13].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 13].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 13].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 13].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 14].Value = "Sub Category Code";
							excelWorksheet.Cells[row1, 14].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 14].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 14].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 14].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 14].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 15].Value = "Sub Category Name";
							excelWorksheet.Cells[row1, 15].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 15].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 15].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 15].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 15].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 16].Value = "Brand Name";
							excelWorksheet.Cells[row1, 16].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 16].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 16].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 16].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 16].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 17].Value = "Manufacturer";
							excelWorksheet.Cells[row1, 17].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 17].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 17].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 17].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 17].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 18].Value = "Purchase Price";
							excelWorksheet.Cells[row1, 18].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 18].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 18].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 18].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 18].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 19].Value = "Discount %";
							excelWorksheet.Cells[row1, 19].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 19].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 19].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 19].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 19].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 20].Value = "Discount Amount";
							excelWorksheet.Cells[row1, 20].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 20].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 20].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 20].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 20].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 21].Value = "Purchase Pirce After Discount";
							excelWorksheet.Cells[row1, 21].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 21].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 21].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 21].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 21].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 22].Value = "Tax %";
							excelWorksheet.Cells[row1, 22].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 22].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 22].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 22].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 22].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 23].Value = "Tax Amount";
							excelWorksheet.Cells[row1, 23].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 23].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 23].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 23].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 23].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 24].Value = "Purchase Price After Tax";
							excelWorksheet.Cells[row1, 24].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 24].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 24].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 24].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 24].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 25].Value = "Selling Price";
							excelWorksheet.Cells[row1, 25].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 25].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 25].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 25].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 25].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 26].Value = "Margin";
							excelWorksheet.Cells[row1, 26].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 26].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 26].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 26].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 26].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 27].Value = "Selling Price Tax Inclusive";
							excelWorksheet.Cells[row1, 27].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 27].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 27].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 27].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 27].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 28].Value = "Minimum Selling Quantity";
							excelWorksheet.Cells[row1, 28].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 28].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 28].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 28].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 28].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 29].Value = "Maximum Selling Quantity";
							excelWorksheet.Cells[row1, 29].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 29].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 29].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 29].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 29].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 30].Value = "Rack";
							excelWorksheet.Cells[row1, 30].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 30].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 30].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 30].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 30].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 31].Value = "Supplier Account Number";
							excelWorksheet.Cells[row1, 31].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
							excelWorksheet.Cells[row1, 31].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
							excelWorksheet.Cells[row1, 31].Style.Font.Bold = true;
							excelWorksheet.Cells[row1, 31].Style.Font.Color.SetColor(System.Drawing.Color.White);
							excelWorksheet.Cells[row1, 31].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
							for (int row2 = 0; row2 < totalRows; row2++) {
								item = items[row2];
								if (item.PurchasePriceDiscountPercent == 0M) {
									item.PurchasePriceDiscountAmount = 0M;
									item.PurchasePricePerUnitAfterDiscount = item.PurchasePricePerUnit;
								}
								else if (item.PurchasePriceDiscountPercent > 0M) {
									item.PurchasePriceDiscountAmount = Math.Round((item.PurchasePricePerUnit / 100M) * item.PurchasePriceDiscountPercent, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
									item.PurchasePricePerUnitAfterDiscount = item.PurchasePricePerUnit - item.PurchasePriceDiscountAmount;
								}
								if (item.PurchasePriceTaxPercent == 0M) {
									item.PurchasePriceTaxAmount = 0M;
									item.PurchasePriceAfterTax = item.PurchasePricePerUnitAfterDiscount;
								}
								else if (item.PurchasePriceTaxPercent > 0M) {
									item.PurchasePriceTaxAmount = Math.Round((item.PurchasePricePerUnitAfterDiscount / 100M) * item.PurchasePriceTaxPercent, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
									item.PurchasePriceAfterTax = item.PurchasePricePerUnitAfterDiscount + item.PurchasePriceTaxAmount;
								}
								if (item.SellingPricePerUnit <= 0.0M) {
									item.Margin = -1.0M * item.PurchasePriceAfterTax;
								}
								else { 
									item.Margin = ((item.SellingPricePerUnit - item.PurchasePriceAfterTax) / item.SellingPricePerUnit) * 100;
								}
								row1++;
								excelWorksheet.Cells[row1, 1].Value = item.ItemCode;
								excelWorksheet.Cells[row1, 2].Value = item.InternationalItemCode;
								excelWorksheet.Cells[row1, 3].Value = item.InternalItemCode;
								excelWorksheet.Cells[row1, 4].Value = item.ItemName;
								excelWorksheet.Cells[row1, 5].Value = item.ItemShortName;
								excelWorksheet.Cells[row1, 6].Value = item.UnitOfMeasureName;
								excelWorksheet.Cells[row1, 7].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.DefaultPurchaseQuantity, ElteRio.Common.CLocale.DigitsAfterDecimalInQuantity);
								excelWorksheet.Cells[row1, 8].Value = item.DepartmentCode;
								excelWorksheet.Cells[row1, 9].Value = item.DepartmentName;
								excelWorksheet.Cells[row1, 10].Value = item.SectionCode;
								excelWorksheet.Cells[row1, 11].Value = item.SectionName;
								excelWorksheet.Cells[row1, 12].Value = item.CategoryCode;
								excelWorksheet.Cells[row1, 13].Value = item.CategoryName;
								excelWorksheet.Cells[row1, 14].Value = item.SubCategoryCode;
								excelWorksheet.Cells[row1, 15].Value = item.SubCategoryName;
								excelWorksheet.Cells[row1, 16].Value = item.BrandName;
								excelWorksheet.Cells[row1, 17].Value = item.ManufacturerName;
								excelWorksheet.Cells[row1, 18].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.PurchasePricePerUnit, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
								excelWorksheet.Cells[row1, 19].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.PurchasePriceDiscountPercent, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
								excelWorksheet.Cells[row1, 20].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.PurchasePriceDiscountAmount, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
								excelWorksheet.Cells[row1, 21].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.PurchasePricePerUnitAfterDiscount, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
								excelWorksheet.Cells[row1, 22].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.PurchasePriceTaxPercent, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
								excelWorksheet.Cells[row1, 23].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.PurchasePriceTaxAmount, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
								excelWorksheet.Cells[row1, 24].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.PurchasePriceAfterTax, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
								excelWorksheet.Cells[row1, 25].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.SellingPricePerUnit, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
								excelWorksheet.Cells[row1, 26].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.Margin, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
								excelWorksheet.Cells[row1, 27].Value = item.IsPriceInclusiveSaleTaxes;
								excelWorksheet.Cells[row1, 28].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.MinimumSellingQuantity, ElteRio.Common.CLocale.DigitsAfterDecimalInQuantity);
								excelWorksheet.Cells[row1, 29].Value = ElteRio.Common.CFormatHelper.FormatNumber(item.MaximumSellingQuantity, ElteRio.Common.CLocale.DigitsAfterDecimalInQuantity);
								excelWorksheet.Cells[row1, 30].Value = item.ItemRack;
								excelWorksheet.Cells[row1, 31].Value = item.DefaultSupplierAccountNumber;
							}
							try {
								excelPackage.SaveAs(fs);
							}
							catch (Exception ex) {
								CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.BUG, "Error occurred while exporting Items.");
								CLoggingHelper.INSTANCE.Write(ex);
								ElteRio.Common.CUtility.InvokeUIMethod(this.FindForm(), () => {
									Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
								});
								return;
							}
							Process.Start(System.IO.Path.GetDirectoryName(filePath), "/select, \"" + filePath + "\"");
						}
						importExportCompletedSunccessfully = true;
					}
					catch (Exception ex) {
						CLoggingHelper.INSTANCE.Write(ex);
						ElteRio.Common.CUtility.InvokeUIMethod(this.FindForm(), () => {
							Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
						});
					}
					finally {
						if (fs != null) {
							fs.DisposeSafely();
						}
						ElteRio.Common.CUtility.InvokeUIMethod(this.FindForm(), () => {
							WaitDialog.HideWaitDialog();
						});
					}
				});
			}
			else {
				System.Threading.Tasks.Task.Run(() => {
					System.IO.FileStream fs = null;
					try { 
						fs = System.IO.File.Create(filePath);
					}
					catch (Exception ex) {
						CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.BUG, "Failed to export Items.");
						CLoggingHelper.INSTANCE.Write(ex);
						ElteRio.Common.CUtility.InvokeUIMethod(this.FindForm(), () => {
							Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
							WaitDialog.HideWaitDialog();
						});
						return;
					}
					try {
						WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait..."));
						VMItem item = null;
						List<VMItem> items = new List<VMItem>();
						if (CClientContext.Current.LinkedPOS.GetItemsListForExport(ref items, null) != enReturnCode.SC_OK) {
							return;
						}
						int rowsCount = items.Count;
						using (OfficeOpenXml.ExcelPackage excelPackage = new OfficeOpenXml.ExcelPackage()) {
							OfficeOpenXml.ExcelWorksheet excelWorksheet = null;
							for (int wSh = 0; wSh < 3; wSh++) {
								if (wSh == 0) {
									excelWorksheet = excelPackage.Workbook.Worksheets.Add("ITEMS");
								}
								else if (wSh == 1) {
									excelWorksheet = excelPackage.Workbook.Worksheets.Add("PRODUCTS");
								}
								else { 
									excelWorksheet = excelPackage.Workbook.Worksheets.Add("NON STOCK ITEMS");
								}
								int row1 = 1;
								excelWorksheet.DefaultColWidth = 25;
								int col = 1;
								excelWorksheet.Cells[row1, col].Value = "Item Code";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 2;
								excelWorksheet.Cells[row1, col].Value = "Item Name";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 3;
								excelWorksheet.Cells[row1, col].Value = "Unit Of Measure";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 4;
								excelWorksheet.Cells[row1, col].Value = "Item Category";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 5;
								excelWorksheet.Cells[row1, col].Value = "Item Brand";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 6;
								excelWorksheet.Cells[row1, col].Value = "Manufacturer";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 7;
								excelWorksheet.Cells[row1, col].Value = "Selling Price";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 8;
								excelWorksheet.Cells[row1, col].Value = "Description";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 9;
								excelWorksheet.Cells[row1, col].Value = "Search Tags";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 10;
								excelWorksheet.Cells[row1, col].Value = "Minimum Selling Quantity";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 11;
								excelWorksheet.Cells[row1, col].Value = "Maximum Selling Quantity";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 12;
								excelWorksheet.Cells[row1, col].Value = "Re Order Level";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 13;
								excelWorksheet.Cells[row1, col].Value = "Warning Days Before Expiry";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 14;
								excelWorksheet.Cells[row1, col].Value = "Color";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 15;
								excelWorksheet.Cells[row1, col].Value = "Size";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 16;
								excelWorksheet.Cells[row1, col].Value = "Sub Category";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 17;
								excelWorksheet.Cells[row1, col].Value = "Common SKU";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 18;
								excelWorksheet.Cells[row1, col].Value = "Weight";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 19;
								excelWorksheet.Cells[row1, col].Value = "Flavor";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 20;
								excelWorksheet.Cells[row1, col].Value = "Formula";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 21;
								excelWorksheet.Cells[row1, col].Value = "Ingredients";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 22;
								excelWorksheet.Cells[row1, col].Value = "Design";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 23;
								excelWorksheet.Cells[row1, col].Value = "Taste";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 24;
								excelWorksheet.Cells[row1, col].Value = "Smell";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 25;
								excelWorksheet.Cells[row1, col].Value = "Texture";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 26;
								excelWorksheet.Cells[row1, col].Value = "Packaging";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 27;
								excelWorksheet.Cells[row1, col].Value = "Rack";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 28;
								excelWorksheet.Cells[row1, col].Value = "ForGenderGroup";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 29;
								excelWorksheet.Cells[row1, col].Value = "ForAgeGroup";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 30;
								excelWorksheet.Cells[row1, col].Value = "ForSeason";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 31;
								excelWorksheet.Cells[row1, col].Value = "QualityGroup";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 32;
								excelWorksheet.Cells[row1, col].Value = "SerialNumber1";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 33;
								excelWorksheet.Cells[row1, col].Value = "SerialNumber2";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 34;
								excelWorksheet.Cells[row1, col].Value = "SerialNumber3";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 35;
								excelWorksheet.Cells[row1, col].Value = "Property1";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 36;
								excelWorksheet.Cells[row1, col].Value = "Property2";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 37;
								excelWorksheet.Cells[row1, col].Value = "Property3";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 38;
								excelWorksheet.Cells[row1, col].Value = "Property4";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 39;
								excelWorksheet.Cells[row1, col].Value = "Property5";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 40;
								excelWorksheet.Cells[row1, col].Value = "Property6";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								col = 41;
								excelWorksheet.Cells[row1, col].Value = "Serial";
								excelWorksheet.Cells[row1, col].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
								excelWorksheet.Cells[row1, col].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
								excelWorksheet.Cells[row1, col].Style.Font.Bold = true;
								excelWorksheet.Cells[row1, col].Style.Font.Color.SetColor(System.Drawing.Color.White);
								excelWorksheet.Cells[row1, col].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
								for (int row2 = 0; row2 < rowsCount; row2++) {
									item = items[row2];
									if (item.ItemType == wSh) {
										row1++;
										excelWorksheet.Cells[row1, 1].Value = item.ItemCode;
										excelWorksheet.Cells[row1, 2].Value = item.ItemName;
										excelWorksheet.Cells[row1, 3].Value = item.UnitOfMeasureName;
										excelWorksheet.Cells[row1, 4].Value = item.CategoryName;
										excelWorksheet.Cells[row1, 5].Value = item.BrandName;
										excelWorksheet.Cells[row1, 6].Value = item.ManufacturerName;
										excelWorksheet.Cells[row1, 7].Value = item.SellingPricePerUnit;
										excelWorksheet.Cells[row1, 8].Value = item.ItemDescription;
										excelWorksheet.Cells[row1, 9].Value = item.ItemTags;
										excelWorksheet.Cells[row1, 10].Value = item.MinimumSellingQuantity;
										excelWorksheet.Cells[row1, 11].Value = item.MaximumSellingQuantity;
										excelWorksheet.Cells[row1, 12].Value = item.ReOrderLevel;
										excelWorksheet.Cells[row1, 13].Value = item.ExpiryCheckDays;
										excelWorksheet.Cells[row1, 14].Value = item.ItemColor;
										excelWorksheet.Cells[row1, 15].Value = item.ItemSize;
										excelWorksheet.Cells[row1, 16].Value = item.SubCategoryName;
										excelWorksheet.Cells[row1, 17].Value = item.CommonSKU;
										excelWorksheet.Cells[row1, 18].Value = item.ItemWeight;
										excelWorksheet.Cells[row1, 19].Value = item.ItemFlavor;
										excelWorksheet.Cells[row1, 20].Value = item.ItemFormula;
										excelWorksheet.Cells[row1, 21].Value = item.ItemIngredients;
										excelWorksheet.Cells[row1, 22].Value = item.ItemDesign;
										excelWorksheet.Cells[row1, 23].Value = item.ItemTaste;
										excelWorksheet.Cells[row1, 24].Value = item.ItemSmell;
										excelWorksheet.Cells[row1, 25].Value = item.ItemTexture;
										excelWorksheet.Cells[row1, 26].Value = item.ItemPackaging;
										excelWorksheet.Cells[row1, 27].Value = item.ItemRack;
										excelWorksheet.Cells[row1, 28].Value = item.ForGenderGroup;
										excelWorksheet.Cells[row1, 29].Value = item.ForAgeGroup;
										excelWorksheet.Cells[row1, 30].Value = item.ForSeason;
										excelWorksheet.Cells[row1, 31].Value = item.QualityGroup;
										excelWorksheet.Cells[row1, 32].Value = item.SerialNumber1;
										excelWorksheet.Cells[row1, 33].Value = item.SerialNumber2;
										excelWorksheet.Cells[row1, 34].Value = item.SerialNumber3;
										excelWorksheet.Cells[row1, 35].Value = item.Property1;
										excelWorksheet.Cells[row1, 36].Value = item.Property2;
										excelWorksheet.Cells[row1, 37].Value = item.Property3;
										excelWorksheet.Cells[row1, 38].Value = item.Property4;
										excelWorksheet.Cells[row1, 39].Value = item.Property5;
										excelWorksheet.Cells[row1, 40].Value = item.Property6;
										excelWorksheet.Cells[row1, 41].Value = row2 + 1;
									}
								}
							}
							try {
								excelPackage.SaveAs(fs);
							}
							catch (Exception ex) {
								CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.BUG, "Error occurred while exporting Items.");
								CLoggingHelper.INSTANCE.Write(ex);
								ElteRio.Common.CUtility.InvokeUIMethod(this.FindForm(), () => {
									Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
								});
								return;
							}
							Process.Start(System.IO.Path.GetDirectoryName(filePath), "/select, \"" + filePath + "\"");
						}
						importExportCompletedSunccessfully = true;
					}
					catch (Exception ex) {
						CLoggingHelper.INSTANCE.Write(ex);
						ElteRio.Common.CUtility.InvokeUIMethod(this.FindForm(), () => {
							Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
						});
					}
					finally {
						if (fs != null) {
							fs.DisposeSafely();
						}
						ElteRio.Common.CUtility.InvokeUIMethod(this.FindForm(), () => {
							WaitDialog.HideWaitDialog();
						});
					}
				});
			}
			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait..."), CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait..."));
			if (importExportCompletedSunccessfully) {
				Msg.Info(CLocale.GetTextByName("INFO_SUCCESS_EXPORTING_ITEMS", "Items exported successfully!"));
			}
		}
		public void RefreshListControl() {
			ElteRio.Common.CUtility.InvokeUIMethod(this.FindForm(), () => {
				try {
					if (this.GridItems != null) {
						this.GridItems.RefreshCurrentPage();
					}
				}
				catch { }
			});
		}
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			ElteRio.Windows.CGridColumn cGridColumn1 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn2 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn3 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn4 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn5 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn6 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn7 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn8 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn9 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn10 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn11 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn12 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn13 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn14 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn15 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn16 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn17 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn18 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn19 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn20 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn21 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn22 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn23 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn24 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn25 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn26 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn27 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn28 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn29 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn30 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn31 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn32 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn33 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn34 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn35 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn36 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn37 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn38 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn39 = new ElteRio.Windows.CGridColumn();
			ElteRio.Windows.CGridColumn cGridColumn40 = new ElteRio.Windows.CGridColumn();
			this.GridItems = new ElteRio.Windows.GridViewSimple();
			this.SuspendLayout();
			// 
			// GridItems
			// 
			this.GridItems._ActiveRow = null;
			cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn1.AllowFilter = true;
			cGridColumn1.AllowSorting = true;
			cGridColumn1.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
			cGridColumn1.ContentType = ElteRio.Windows.enGridColumnContentType.Number;
			cGridColumn1.DataPropertyName = "SequenceNumber";
			cGridColumn1.DisplayFormat = "0";
			cGridColumn1.DisplayName = "COL_SEQ_NO";
			cGridColumn1.DisplayOrder = 0;
			cGridColumn1.Expression = "";
			cGridColumn1.ReadOnly = true;
			cGridColumn1.Visible = true;
			cGridColumn1.Width = 100;
			cGridColumn1.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn2.AllowFilter = true;
			cGridColumn2.AllowSorting = true;
			cGridColumn2.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn2.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn2.DataPropertyName = "ItemCode";
			cGridColumn2.DisplayFormat = "";
			cGridColumn2.DisplayName = "COL_ITEM_CODE";
			cGridColumn2.DisplayOrder = 1;
			cGridColumn2.Expression = "";
			cGridColumn2.ReadOnly = true;
			cGridColumn2.Visible = true;
			cGridColumn2.Width = 100;
			cGridColumn2.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn3.AllowFilter = true;
			cGridColumn3.AllowSorting = true;
			cGridColumn3.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn3.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn3.DataPropertyName = "InternalItemCode";
			cGridColumn3.DisplayFormat = "";
			cGridColumn3.DisplayName = "COL_INT_ITEM_CODE";
			cGridColumn3.DisplayOrder = 2;
			cGridColumn3.Expression = "";
			cGridColumn3.ReadOnly = true;
			cGridColumn3.Visible = true;
			cGridColumn3.Width = 100;
			cGridColumn3.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn4.AllowFilter = true;
			cGridColumn4.AllowSorting = true;
			cGridColumn4.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn4.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn4.DataPropertyName = "InternationalItemCode";
			cGridColumn4.DisplayFormat = "";
			cGridColumn4.DisplayName = "COL_INTL_ITEM_CODE";
			cGridColumn4.DisplayOrder = 3;
			cGridColumn4.Expression = "";
			cGridColumn4.ReadOnly = true;
			cGridColumn4.Visible = true;
			cGridColumn4.Width = 100;
			cGridColumn4.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn5.AllowFilter = true;
			cGridColumn5.AllowSorting = true;
			cGridColumn5.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn5.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn5.DataPropertyName = "ExternalItemCode";
			cGridColumn5.DisplayFormat = "";
			cGridColumn5.DisplayName = "COL_EXTERNAL_CODE";
			cGridColumn5.DisplayOrder = 4;
			cGridColumn5.Expression = "";
			cGridColumn5.ReadOnly = false;
			cGridColumn5.Visible = true;
			cGridColumn5.Width = 100;
			cGridColumn5.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn6.AllowFilter = true;
			cGridColumn6.AllowSorting = true;
			cGridColumn6.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn6.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn6.DataPropertyName = "SKU";
			cGridColumn6.DisplayFormat = "";
			cGridColumn6.DisplayName = "COL_SKU";
			cGridColumn6.DisplayOrder = 5;
			cGridColumn6.Expression = "";
			cGridColumn6.ReadOnly = false;
			cGridColumn6.Visible = false;
			cGridColumn6.Width = 100;
			cGridColumn6.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn7._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn7._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn7._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn7.AllowFilter = true;
			cGridColumn7.AllowSorting = true;
			cGridColumn7.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn7.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn7.DataPropertyName = "ItemName";
			cGridColumn7.DisplayFormat = "";
			cGridColumn7.DisplayName = "COL_NAME";
			cGridColumn7.DisplayOrder = 6;
			cGridColumn7.Expression = "";
			cGridColumn7.ReadOnly = true;
			cGridColumn7.Visible = true;
			cGridColumn7.Width = 200;
			cGridColumn7.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn8._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn8._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn8._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn8.AllowFilter = true;
			cGridColumn8.AllowSorting = true;
			cGridColumn8.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn8.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn8.DataPropertyName = "ItemDescription";
			cGridColumn8.DisplayFormat = "";
			cGridColumn8.DisplayName = "COL_DESCRIPTION";
			cGridColumn8.DisplayOrder = 7;
			cGridColumn8.Expression = "";
			cGridColumn8.ReadOnly = false;
			cGridColumn8.Visible = false;
			cGridColumn8.Width = 100;
			cGridColumn8.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn9._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn9._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn9._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn9.AllowFilter = true;
			cGridColumn9.AllowSorting = true;
			cGridColumn9.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn9.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn9.DataPropertyName = "UnitOfMeasureName";
			cGridColumn9.DisplayFormat = "";
			cGridColumn9.DisplayName = "COL_UOM";
			cGridColumn9.DisplayOrder = 8;
			cGridColumn9.Expression = "";
			cGridColumn9.ReadOnly = true;
			cGridColumn9.Visible = false;
			cGridColumn9.Width = 100;
			cGridColumn9.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn10._DecimalPlaces = 2;
			cGridColumn10._Increment = new decimal(new int[] { 5, 0, 0, 131072 });
			cGridColumn10._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn10._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn10.AllowFilter = true;
			cGridColumn10.AllowSorting = true;
			cGridColumn10.ContentAlign = System.Windows.Forms.HorizontalAlignment.Right;
			cGridColumn10.ContentType = ElteRio.Windows.enGridColumnContentType.NumberWithDecimal;
			cGridColumn10.DataPropertyName = "SellingPricePerUnit";
			cGridColumn10.DisplayFormat = "0.00";
			cGridColumn10.DisplayName = "COL_SELL_PRICE";
			cGridColumn10.DisplayOrder = 9;
			cGridColumn10.Expression = "";
			cGridColumn10.ReadOnly = true;
			cGridColumn10.Visible = true;
			cGridColumn10.Width = 200;
			cGridColumn10.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn11._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn11._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn11._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn11.AllowFilter = true;
			cGridColumn11.AllowSorting = true;
			cGridColumn11.ContentAlign = System.Windows.Forms.HorizontalAlignment.Center;
			cGridColumn11.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn11.DataPropertyName = "IsPriceInclusiveSaleTaxes";
			cGridColumn11.DisplayFormat = "";
			cGridColumn11.DisplayName = "COL_PRICE_INC_SALE_TAX";
			cGridColumn11.DisplayOrder = 10;
			cGridColumn11.Expression = "";
			cGridColumn11.ReadOnly = true;
			cGridColumn11.Visible = true;
			cGridColumn11.Width = 150;
			cGridColumn11.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn12._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn12._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn12._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn12.AllowFilter = true;
			cGridColumn12.AllowSorting = true;
			cGridColumn12.ContentAlign = System.Windows.Forms.HorizontalAlignment.Center;
			cGridColumn12.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn12.DataPropertyName = "IsPriceInclusivePurchaseTaxes";
			cGridColumn12.DisplayFormat = "";
			cGridColumn12.DisplayName = "COL_PRICE_INC_PURCH_TAX";
			cGridColumn12.DisplayOrder = 11;
			cGridColumn12.Expression = "";
			cGridColumn12.ReadOnly = true;
			cGridColumn12.Visible = true;
			cGridColumn12.Width = 150;
			cGridColumn12.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn13._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn13._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn13._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn13.AllowFilter = true;
			cGridColumn13.AllowSorting = true;
			cGridColumn13.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn13.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn13.DataPropertyName = "DepartmentName";
			cGridColumn13.DisplayFormat = "";
			cGridColumn13.DisplayName = "COL_DEPARTMENT";
			cGridColumn13.DisplayOrder = 12;
			cGridColumn13.Expression = "";
			cGridColumn13.ReadOnly = true;
			cGridColumn13.Visible = true;
			cGridColumn13.Width = 100;
			cGridColumn13.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn14._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn14._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn14._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn14.AllowFilter = true;
			cGridColumn14.AllowSorting = true;
			cGridColumn14.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn14.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn14.DataPropertyName = "SectionName";
			cGridColumn14.DisplayFormat = "";
			cGridColumn14.DisplayName = "COL_SECTION";
			cGridColumn14.DisplayOrder = 13;
			cGridColumn14.Expression = "";
			cGridColumn14.ReadOnly = true;
			cGridColumn14.Visible = true;
			cGridColumn14.Width = 100;
			cGridColumn14.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn15._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn15._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn15._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn15.AllowFilter = true;
			cGridColumn15.AllowSorting = true;
			cGridColumn15.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn15.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn15.DataPropertyName = "CategoryName";
			cGridColumn15.DisplayFormat = "";
			cGridColumn15.DisplayName = "COL_CATEGORY";
			cGridColumn15.DisplayOrder = 14;
			cGridColumn15.Expression = "";
			cGridColumn15.ReadOnly = true;
			cGridColumn15.Visible = true;
			cGridColumn15.Width = 100;
			cGridColumn15.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn16._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn16._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn16._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn16.AllowFilter = true;
			cGridColumn16.AllowSorting = true;
			cGridColumn16.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn16.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn16.DataPropertyName = "SubCategoryName";
			cGridColumn16.DisplayFormat = "";
			cGridColumn16.DisplayName = "COL_SUBCATEGORY";
			cGridColumn16.DisplayOrder = 15;
			cGridColumn16.Expression = "";
			cGridColumn16.ReadOnly = true;
			cGridColumn16.Visible = true;
			cGridColumn16.Width = 100;
			cGridColumn16.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn17._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn17._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn17._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn17.AllowFilter = true;
			cGridColumn17.AllowSorting = true;
			cGridColumn17.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn17.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn17.DataPropertyName = "BrandName";
			cGridColumn17.DisplayFormat = "";
			cGridColumn17.DisplayName = "COL_BRAND";
			cGridColumn17.DisplayOrder = 16;
			cGridColumn17.Expression = "";
			cGridColumn17.ReadOnly = true;
			cGridColumn17.Visible = true;
			cGridColumn17.Width = 100;
			cGridColumn17.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn18._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn18._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn18._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn18.AllowFilter = true;
			cGridColumn18.AllowSorting = true;
			cGridColumn18.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn18.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn18.DataPropertyName = "ManufacturerName";
			cGridColumn18.DisplayFormat = "";
			cGridColumn18.DisplayName = "COL_MANUFACTURER";
			cGridColumn18.DisplayOrder = 17;
			cGridColumn18.Expression = "";
			cGridColumn18.ReadOnly = true;
			cGridColumn18.Visible = true;
			cGridColumn18.Width = 150;
			cGridColumn18.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn19._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn19._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn19._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn19.AllowFilter = true;
			cGridColumn19.AllowSorting = true;
			cGridColumn19.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn19.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn19.DataPropertyName = "ItemColor";
			cGridColumn19.DisplayFormat = "";
			cGridColumn19.DisplayName = "COL_COLOR";
			cGridColumn19.DisplayOrder = 18;
			cGridColumn19.Expression = "";
			cGridColumn19.ReadOnly = false;
			cGridColumn19.Visible = false;
			cGridColumn19.Width = 100;
			cGridColumn19.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn20._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn20._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn20._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn20.AllowFilter = true;
			cGridColumn20.AllowSorting = true;
			cGridColumn20.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn20.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn20.DataPropertyName = "ItemSize";
			cGridColumn20.DisplayFormat = "";
			cGridColumn20.DisplayName = "COL_SIZE";
			cGridColumn20.DisplayOrder = 19;
			cGridColumn20.Expression = "";
			cGridColumn20.ReadOnly = false;
			cGridColumn20.Visible = false;
			cGridColumn20.Width = 100;
			cGridColumn20.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn21._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn21._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn21._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn21.AllowFilter = true;
			cGridColumn21.AllowSorting = true;
			cGridColumn21.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn21.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn21.DataPropertyName = "ForGenderGroup";
			cGridColumn21.DisplayFormat = "";
			cGridColumn21.DisplayName = "COL_FOR_GNDR_GP";
			cGridColumn21.DisplayOrder = 20;
			cGridColumn21.Expression = "";
			cGridColumn21.ReadOnly = false;
			cGridColumn21.Visible = false;
			cGridColumn21.Width = 100;
			cGridColumn21.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn22._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn22._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn22._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn22.AllowFilter = true;
			cGridColumn22.AllowSorting = true;
			cGridColumn22.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn22.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn22.DataPropertyName = "ForAgeGroup";
			cGridColumn22.DisplayFormat = "";
			cGridColumn22.DisplayName = "COL_FOR_AGE_GP";
			cGridColumn22.DisplayOrder = 21;
			cGridColumn22.Expression = "";
			cGridColumn22.ReadOnly = false;
			cGridColumn22.Visible = false;
			cGridColumn22.Width = 100;
			cGridColumn22.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn23._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn23._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn23._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn23.AllowFilter = true;
			cGridColumn23.AllowSorting = true;
			cGridColumn23.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn23.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn23.DataPropertyName = "ForSeason";
			cGridColumn23.DisplayFormat = "";
			cGridColumn23.DisplayName = "COL_FOR_SEASON";
			cGridColumn23.DisplayOrder = 22;
			cGridColumn23.Expression = "";
			cGridColumn23.ReadOnly = false;
			cGridColumn23.Visible = false;
			cGridColumn23.Width = 100;
			cGridColumn23.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn24._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn24._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn24._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn24.AllowFilter = true;
			cGridColumn24.AllowSorting = true;
			cGridColumn24.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn24.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn24.DataPropertyName = "ItemFormula";
			cGridColumn24.DisplayFormat = "";
			cGridColumn24.DisplayName = "COL_FORMULA";
			cGridColumn24.DisplayOrder = 23;
			cGridColumn24.Expression = "";
			cGridColumn24.ReadOnly = false;
			cGridColumn24.Visible = false;
			cGridColumn24.Width = 100;
			cGridColumn24.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn25._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn25._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn25._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn25.AllowFilter = true;
			cGridColumn25.AllowSorting = true;
			cGridColumn25.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn25.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn25.DataPropertyName = "ItemIngredients";
			cGridColumn25.DisplayFormat = "";
			cGridColumn25.DisplayName = "COL_INGREDIENTS";
			cGridColumn25.DisplayOrder = 24;
			cGridColumn25.Expression = "";
			cGridColumn25.ReadOnly = false;
			cGridColumn25.Visible = false;
			cGridColumn25.Width = 100;
			cGridColumn25.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn26._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn26._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn26._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn26.AllowFilter = true;
			cGridColumn26.AllowSorting = true;
			cGridColumn26.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn26.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn26.DataPropertyName = "QualityGroup";
			cGridColumn26.DisplayFormat = "";
			cGridColumn26.DisplayName = "COL_QUALITY_GP";
			cGridColumn26.DisplayOrder = 25;
			cGridColumn26.Expression = "";
			cGridColumn26.ReadOnly = false;
			cGridColumn26.Visible = false;
			cGridColumn26.Width = 100;
			cGridColumn26.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn27._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn27._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn27._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn27.AllowFilter = true;
			cGridColumn27.AllowSorting = true;
			cGridColumn27.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn27.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn27.DataPropertyName = "ItemRack";
			cGridColumn27.DisplayFormat = "";
			cGridColumn27.DisplayName = "COL_RACK";
			cGridColumn27.DisplayOrder = 26;
			cGridColumn27.Expression = "";
			cGridColumn27.ReadOnly = false;
			cGridColumn27.Visible = true;
			cGridColumn27.Width = 100;
			cGridColumn27.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn28._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn28._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn28._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn28.AllowFilter = true;
			cGridColumn28.AllowSorting = true;
			cGridColumn28.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn28.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn28.DataPropertyName = "SerialNumber1";
			cGridColumn28.DisplayFormat = "";
			cGridColumn28.DisplayName = "COL_SER_NO1";
			cGridColumn28.DisplayOrder = 27;
			cGridColumn28.Expression = "";
			cGridColumn28.ReadOnly = false;
			cGridColumn28.Visible = false;
			cGridColumn28.Width = 100;
			cGridColumn28.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn29._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn29._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn29._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn29.AllowFilter = true;
			cGridColumn29.AllowSorting = true;
			cGridColumn29.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn29.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn29.DataPropertyName = "SerialNumber2";
			cGridColumn29.DisplayFormat = "";
			cGridColumn29.DisplayName = "COL_SER_NO2";
			cGridColumn29.DisplayOrder = 28;
			cGridColumn29.Expression = "";
			cGridColumn29.ReadOnly = false;
			cGridColumn29.Visible = false;
			cGridColumn29.Width = 100;
			cGridColumn29.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn30._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn30._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn30._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn30.AllowFilter = true;
			cGridColumn30.AllowSorting = true;
			cGridColumn30.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn30.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn30.DataPropertyName = "SerialNumber3";
			cGridColumn30.DisplayFormat = "";
			cGridColumn30.DisplayName = "COL_SER_NO3";
			cGridColumn30.DisplayOrder = 29;
			cGridColumn30.Expression = "";
			cGridColumn30.ReadOnly = false;
			cGridColumn30.Visible = false;
			cGridColumn30.Width = 100;
			cGridColumn30.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn31._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn31._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn31._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn31.AllowFilter = true;
			cGridColumn31.AllowSorting = true;
			cGridColumn31.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn31.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn31.DataPropertyName = "ItemTags";
			cGridColumn31.DisplayFormat = "";
			cGridColumn31.DisplayName = "COL_SEARCH_TAGS";
			cGridColumn31.DisplayOrder = 30;
			cGridColumn31.Expression = "";
			cGridColumn31.ReadOnly = false;
			cGridColumn31.Visible = true;
			cGridColumn31.Width = 150;
			cGridColumn31.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn32._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn32._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn32._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn32.AllowFilter = true;
			cGridColumn32.AllowSorting = true;
			cGridColumn32.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn32.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn32.DataPropertyName = "Property1";
			cGridColumn32.DisplayFormat = "";
			cGridColumn32.DisplayName = "COL_PROPERTY1";
			cGridColumn32.DisplayOrder = 31;
			cGridColumn32.Expression = "";
			cGridColumn32.ReadOnly = false;
			cGridColumn32.Visible = false;
			cGridColumn32.Width = 100;
			cGridColumn32.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn33._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn33._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn33._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn33.AllowFilter = true;
			cGridColumn33.AllowSorting = true;
			cGridColumn33.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn33.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn33.DataPropertyName = "Property2";
			cGridColumn33.DisplayFormat = "";
			cGridColumn33.DisplayName = "COL_PROPERTY2";
			cGridColumn33.DisplayOrder = 32;
			cGridColumn33.Expression = "";
			cGridColumn33.ReadOnly = false;
			cGridColumn33.Visible = false;
			cGridColumn33.Width = 100;
			cGridColumn33.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn34._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn34._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn34._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn34.AllowFilter = true;
			cGridColumn34.AllowSorting = true;
			cGridColumn34.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn34.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn34.DataPropertyName = "Property3";
			cGridColumn34.DisplayFormat = "";
			cGridColumn34.DisplayName = "COL_PROPERTY3";
			cGridColumn34.DisplayOrder = 33;
			cGridColumn34.Expression = "";
			cGridColumn34.ReadOnly = false;
			cGridColumn34.Visible = false;
			cGridColumn34.Width = 100;
			cGridColumn34.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn35._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn35._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn35._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn35.AllowFilter = true;
			cGridColumn35.AllowSorting = true;
			cGridColumn35.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn35.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn35.DataPropertyName = "Property4";
			cGridColumn35.DisplayFormat = "";
			cGridColumn35.DisplayName = "COL_PROPERTY4";
			cGridColumn35.DisplayOrder = 34;
			cGridColumn35.Expression = "";
			cGridColumn35.ReadOnly = false;
			cGridColumn35.Visible = false;
			cGridColumn35.Width = 100;
			cGridColumn35.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn36._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn36._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn36._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn36.AllowFilter = true;
			cGridColumn36.AllowSorting = true;
			cGridColumn36.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn36.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn36.DataPropertyName = "Property5";
			cGridColumn36.DisplayFormat = "";
			cGridColumn36.DisplayName = "COL_PROPERTY5";
			cGridColumn36.DisplayOrder = 35;
			cGridColumn36.Expression = "";
			cGridColumn36.ReadOnly = false;
			cGridColumn36.Visible = false;
			cGridColumn36.Width = 100;
			cGridColumn36.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn37._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn37._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn37._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn37.AllowFilter = true;
			cGridColumn37.AllowSorting = true;
			cGridColumn37.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn37.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn37.DataPropertyName = "Property6";
			cGridColumn37.DisplayFormat = "";
			cGridColumn37.DisplayName = "COL_PROPERTY6";
			cGridColumn37.DisplayOrder = 36;
			cGridColumn37.Expression = "";
			cGridColumn37.ReadOnly = false;
			cGridColumn37.Visible = false;
			cGridColumn37.Width = 100;
			cGridColumn37.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn38._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn38._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn38._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn38.AllowFilter = true;
			cGridColumn38.AllowSorting = true;
			cGridColumn38.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn38.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn38.DataPropertyName = "StatusName";
			cGridColumn38.DisplayFormat = "";
			cGridColumn38.DisplayName = "COL_STATUS";
			cGridColumn38.DisplayOrder = 37;
			cGridColumn38.Expression = "";
			cGridColumn38.ReadOnly = true;
			cGridColumn38.Visible = true;
			cGridColumn38.Width = 100;
			cGridColumn38.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn39._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn39._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn39._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn39.AllowFilter = true;
			cGridColumn39.AllowSorting = true;
			cGridColumn39.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn39.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn39.DataPropertyName = "DefaultSupplierAccountNumber";
			cGridColumn39.DisplayFormat = "";
			cGridColumn39.DisplayName = "SUPPLIER_ACCOUNT_NO";
			cGridColumn39.DisplayOrder = 38;
			cGridColumn39.Expression = "";
			cGridColumn39.ReadOnly = true;
			cGridColumn39.Visible = true;
			cGridColumn39.Width = 100;
			cGridColumn39.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			cGridColumn40._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn40._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn40._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn40.AllowFilter = true;
			cGridColumn40.AllowSorting = true;
			cGridColumn40.ContentAlign = System.Windows.Forms.HorizontalAlignment.Left;
			cGridColumn40.ContentType = ElteRio.Windows.enGridColumnContentType.Text;
			cGridColumn40.DataPropertyName = "DefaultSupplierAccountName";
			cGridColumn40.DisplayFormat = "";
			cGridColumn40.DisplayName = "SUPPLIER_NAME";
			cGridColumn40.DisplayOrder = 39;
			cGridColumn40.Expression = "";
			cGridColumn40.ReadOnly = true;
			cGridColumn40.Visible = true;
			cGridColumn40.Width = 100;
			cGridColumn40.WidthStyle = ElteRio.Windows.enColumnWidthStyle.Fixed;
			this.GridItems._Columns = new ElteRio.Windows.CGridColumn[] {
				cGridColumn1,
				cGridColumn2,
				cGridColumn3,
				cGridColumn4,
				cGridColumn5,
				cGridColumn6,
				cGridColumn7,
				cGridColumn8,
				cGridColumn9,
				cGridColumn10,
				cGridColumn11,
				cGridColumn12,
				cGridColumn13,
				cGridColumn14,
				cGridColumn15,
				cGridColumn16,
				cGridColumn17,
				cGridColumn18,
				cGridColumn19,
				cGridColumn20,
				cGridColumn21,
				cGridColumn22,
				cGridColumn23,
				cGridColumn24,
				cGridColumn25,
				cGridColumn26,
				cGridColumn27,
				cGridColumn28,
				cGridColumn29,
				cGridColumn30,
				cGridColumn31,
				cGridColumn32,
				cGridColumn33,
				cGridColumn34,
				cGridColumn35,
				cGridColumn36,
				cGridColumn37,
				cGridColumn38,
				cGridColumn39,
				cGridColumn40};
			this.GridItems._HeadingText = "ITEMS";
			this.GridItems._SelectedFilter = null;
			this.GridItems._SettingsFileName = "ItemsListControl";
			this.GridItems._ShowColumnsButton = true;
			this.GridItems._ShowCopyButton = true;
			this.GridItems._ShowDeleteButton = false;
			this.GridItems._ShowImportExportButton = true;
			this.GridItems._ShowOkButton = false;
			this.GridItems._ShowOnlineButton = true;
			this.GridItems._ShowViewButton = false;
			this.GridItems._StatusText = "Status";
			this.GridItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.GridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridItems.IsActiveAcontrol = false;
			this.GridItems.Location = new System.Drawing.Point(0, 0);
			this.GridItems.Margin = new System.Windows.Forms.Padding(0);
			this.GridItems.MinimumSize = new System.Drawing.Size(117, 115);
			this.GridItems.Name = "GridItems";
			this.GridItems.Size = new System.Drawing.Size(700, 450);
			this.GridItems.TabIndex = 0;
			this.GridItems._OnGridViewLoad += new ElteRio.Windows.GridViewLoad(this.GridItems__OnGridViewLoad);
			this.GridItems._OnGridViewFilter += new ElteRio.Windows.GridViewFilter(this.GridItems__OnGridViewFilter);
			this.GridItems._OnOnlineButtonClicked += new ElteRio.Windows.OnlineButtonClicked(this.GridItems__OnOnlineButtonClicked);
			this.GridItems._OnNewButtonClicked += new ElteRio.Windows.NewButtonClicked(this.GridItems__OnNewButtonClicked);
			this.GridItems._OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(this.GridItems__OnEditButtonClicked);
			this.GridItems._OnCopyButtonClicked += new ElteRio.Windows.CopyButtonClicked(this.GridItems__OnCopyButtonClicked);
			this.GridItems._OnImport += new ElteRio.Windows.Import(this.GridItems__OnImport);
			this.GridItems._OnExport += new ElteRio.Windows.Export(this.GridItems__OnExport);
			this.GridItems._OnRowDoubleClicked += new ElteRio.Windows.RowDoubleClicked(this.GridItems__OnRowDoubleClicked);
			this.GridItems._OnCellValueChangeCompleted += new ElteRio.Windows.CellValueChangeCompleted(this.GridItems__OnCellValueChangeCompleted);
			// 
			// ItemsListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GridItems);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ItemsListControl";
			this.Size = new System.Drawing.Size(700, 450);
			this.Load += new System.EventHandler(this.ItemsListControl_Load);
			this.ResumeLayout(false);
		}
	}
}
