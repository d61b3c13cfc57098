/*
 * Hosts a grid of user profiles and serves its callbacks. The load and filter handlers fetch
 * profiles from the LinkedPOS service on the shared client context and turn them into the grid's
 * DataTable. The new and edit handlers first check permissions, then open a modal
 * UserProfileEditor and refresh the grid when the dialog returns OK. A double-click on a row is
 * sent through the grid's edit-button action.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
	[ToolboxItem(false)]
	public class UserProfilesControl : UserControl
	{
		private IContainer components = null;

		private GridViewSimple GridUserProfiles;

		public UserProfilesControl()
		{
			this.InitializeComponent();
			// This runs after InitializeComponent, so the layout call already sees the grid in
			// Controls.
			CLocale.SetLayout(this);
		}

		private void PGUserProfiles__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
		{
			// Loading is a filter pass with a null filter list, which becomes a null filter
			// argument for the service.
			this.PGUserProfiles__OnGridViewFilter(null, includeImages, ref dataSource);
		}

		private void PGUserProfiles__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
		{
			List<VMUserProfile> vMUserProfiles = null;
			enReturnCode usersList = CClientContext.Current.LinkedPOS.GetUsersList(ref vMUserProfiles, (filtersList != null ? filtersList.Transform() : null));
			if (usersList != enReturnCode.OK)
			{
				string item = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, usersList];
				// If the message map returns the generic unknown-error text (compared ignoring
				// case), only the return code's name is looked up. Otherwise the mapped text is
				// passed along as the second argument. On either error path dataSource stays as
				// the grid passed it.
				if (string.Compare(item, "Unknown error occurred.", true) != 0)
				{
					Msg.Err(CLocale.GetTextByName(usersList.ToString(), item), null);
					return;
				}
				else
				{
					Msg.Err(CLocale.GetTextByName(usersList.ToString()), null);
					return;
				}
			}
			else
			{
				dataSource = vMUserProfiles.ToDataTable<VMUserProfile>(true);
				return;
			}
		}

		private void PGUserProfiles__OnNewButtonClicked(ref DataRow _DataRow)
		{
			// The call receives ids 0 and 5. Any result other than OK shows the access-denied text
			// and opens nothing.
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 5 }) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDenied]), null);
				return;
			}
			else
			{
				// A new profile starts with Action Add and ProfileIdPK -1. The page is refreshed
				// only on OK, and the using block disposes the dialog either way.
				using (UserProfileEditor userProfileEditor = new UserProfileEditor()
				{
					UserProfile = new VMUserProfile()
					{
						Action = enAction.Add,
						ProfileIdPK = -1
					}
				})
				{
					if (userProfileEditor.ShowDialog(base.FindForm()) == DialogResult.OK)
					{
						this.GridUserProfiles.RefreshCurrentPage(false);
					}
				}
				return;
			}
		}

		private void PGUserProfiles__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
		{
			// This is set first so that the access-denied and not-found returns both tell the grid
			// not to refresh.
			_ShouldRefreshGrid = false;
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 6 }) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDenied]), null);
				return;
			}
			else
			{
				VMUserProfile vMUserProfile = CValueIjector.InjectFrom<VMUserProfile>(new VMUserProfile(), _RowData);
				VMUserProfile vMUserProfile1 = null;
				// The row supplies only the key, and the full profile is fetched again. The return
				// code is not read, so a null result alone keeps the editor closed.
				CClientContext.Current.LinkedPOS.GetUserProfile(vMUserProfile.ProfileIdPK, ref vMUserProfile1);
				if (vMUserProfile1 != null)
				{
					vMUserProfile1.Action = enAction.Edit;
					using (UserProfileEditor userProfileEditor = new UserProfileEditor()
					{
						UserProfile = vMUserProfile1
					})
					{
						_ShouldRefreshGrid = userProfileEditor.ShowDialog(base.FindForm()) == DialogResult.OK;
					}
				}
				return;
			}
		}

		private void PGUserProfiles__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
		{
			this.GridUserProfiles.PerformEditButtonClick();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds seven read-only, resizable text columns bound by DataPropertyName to the
		/// DataTable from the filter handler. It then wires the five grid callbacks to this
		/// control's handlers.
		/// </summary>
		private void InitializeComponent()
		{
			CGridColumn cGridColumn = new CGridColumn();
			CGridColumn cGridColumn1 = new CGridColumn();
			CGridColumn cGridColumn2 = new CGridColumn();
			CGridColumn cGridColumn3 = new CGridColumn();
			CGridColumn cGridColumn4 = new CGridColumn();
			CGridColumn cGridColumn5 = new CGridColumn();
			CGridColumn cGridColumn6 = new CGridColumn();
			this.GridUserProfiles = new GridViewSimple();
			base.SuspendLayout();
			this.GridUserProfiles._ActiveRow = null;
			this.GridUserProfiles._AllowColumnGrouping = false;
			cGridColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn.AllowFilter = true;
			cGridColumn.AllowSorting = true;
			cGridColumn.ContentAlign = HorizontalAlignment.Left;
			cGridColumn.ContentType = enGridColumnContentType.Text;
			cGridColumn.DataPropertyName = "EmplymentNo";
			cGridColumn.DisplayFormat = "";
			cGridColumn.DisplayName = "EMPLOYEE_NO";
			cGridColumn.DisplayOrder = 0;
			cGridColumn.Expression = "";
			cGridColumn.ReadOnly = true;
			cGridColumn.Visible = true;
			cGridColumn.Width = 125;
			cGridColumn.WidthStyle = enColumnWidthStyle.Resizable;
			cGridColumn1._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn1._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn1._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn1.AllowFilter = true;
			cGridColumn1.AllowSorting = true;
			cGridColumn1.ContentAlign = HorizontalAlignment.Left;
			cGridColumn1.ContentType = enGridColumnContentType.Text;
			cGridColumn1.DataPropertyName = "FullName";
			cGridColumn1.DisplayFormat = "";
			cGridColumn1.DisplayName = "NAME";
			cGridColumn1.DisplayOrder = 1;
			cGridColumn1.Expression = "";
			cGridColumn1.ReadOnly = true;
			cGridColumn1.Visible = true;
			cGridColumn1.Width = 200;
			cGridColumn1.WidthStyle = enColumnWidthStyle.Resizable;
			cGridColumn2._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn2._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn2._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn2.AllowFilter = true;
			cGridColumn2.AllowSorting = true;
			cGridColumn2.ContentAlign = HorizontalAlignment.Left;
			cGridColumn2.ContentType = enGridColumnContentType.Text;
			cGridColumn2.DataPropertyName = "SignInId";
			cGridColumn2.DisplayFormat = "";
			cGridColumn2.DisplayName = "SIGN_IN_ID";
			cGridColumn2.DisplayOrder = 2;
			cGridColumn2.Expression = "";
			cGridColumn2.ReadOnly = true;
			cGridColumn2.Visible = true;
			cGridColumn2.Width = 100;
			cGridColumn2.WidthStyle = enColumnWidthStyle.Resizable;
			cGridColumn3._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn3._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn3._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn3.AllowFilter = true;
			cGridColumn3.AllowSorting = true;
			cGridColumn3.ContentAlign = HorizontalAlignment.Left;
			cGridColumn3.ContentType = enGridColumnContentType.Text;
			cGridColumn3.DataPropertyName = "Mobile";
			cGridColumn3.DisplayFormat = "";
			cGridColumn3.DisplayName = "MOBILE";
			cGridColumn3.DisplayOrder = 3;
			cGridColumn3.Expression = "";
			cGridColumn3.ReadOnly = true;
			cGridColumn3.Visible = true;
			cGridColumn3.Width = 100;
			cGridColumn3.WidthStyle = enColumnWidthStyle.Resizable;
			cGridColumn4._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn4._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn4._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn4.AllowFilter = true;
			cGridColumn4.AllowSorting = true;
			cGridColumn4.ContentAlign = HorizontalAlignment.Left;
			cGridColumn4.ContentType = enGridColumnContentType.Text;
			cGridColumn4.DataPropertyName = "Email";
			cGridColumn4.DisplayFormat = "";
			cGridColumn4.DisplayName = "EMAIL";
			cGridColumn4.DisplayOrder = 4;
			cGridColumn4.Expression = "";
			cGridColumn4.ReadOnly = true;
			cGridColumn4.Visible = true;
			cGridColumn4.Width = 150;
			cGridColumn4.WidthStyle = enColumnWidthStyle.Resizable;
			cGridColumn5._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn5._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn5._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn5.AllowFilter = true;
			cGridColumn5.AllowSorting = true;
			cGridColumn5.ContentAlign = HorizontalAlignment.Left;
			cGridColumn5.ContentType = enGridColumnContentType.Text;
			cGridColumn5.DataPropertyName = "Phone";
			cGridColumn5.DisplayFormat = "";
			cGridColumn5.DisplayName = "PHONE";
			cGridColumn5.DisplayOrder = 5;
			cGridColumn5.Expression = "";
			cGridColumn5.ReadOnly = true;
			cGridColumn5.Visible = true;
			cGridColumn5.Width = 100;
			cGridColumn5.WidthStyle = enColumnWidthStyle.Resizable;
			cGridColumn6._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn6._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn6._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn6.AllowFilter = true;
			cGridColumn6.AllowSorting = true;
			cGridColumn6.ContentAlign = HorizontalAlignment.Left;
			cGridColumn6.ContentType = enGridColumnContentType.Text;
			cGridColumn6.DataPropertyName = "UserStatusName";
			cGridColumn6.DisplayFormat = "";
			cGridColumn6.DisplayName = "STATUS";
			cGridColumn6.DisplayOrder = 6;
			cGridColumn6.Expression = "";
			cGridColumn6.ReadOnly = true;
			cGridColumn6.Visible = true;
			cGridColumn6.Width = 100;
			cGridColumn6.WidthStyle = enColumnWidthStyle.Resizable;
			this.GridUserProfiles._Columns = new CGridColumn[] { cGridColumn, cGridColumn1, cGridColumn2, cGridColumn3, cGridColumn4, cGridColumn5, cGridColumn6 };
			this.GridUserProfiles._HeadingText = "USERS";
			this.GridUserProfiles._SelectedFilter = null;
			this.GridUserProfiles._ShowDeleteButton = false;
			this.GridUserProfiles._ShowOkButton = false;
			this.GridUserProfiles._ShowViewButton = false;
			this.GridUserProfiles._StatusText = "Status";
			this.GridUserProfiles.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.GridUserProfiles.Dock = DockStyle.Fill;
			this.GridUserProfiles.IsActiveAcontrol = false;
			this.GridUserProfiles.Location = new System.Drawing.Point(0, 0);
			this.GridUserProfiles.Margin = new Padding(0);
			this.GridUserProfiles.MinimumSize = new System.Drawing.Size(117, 115);
			this.GridUserProfiles.Name = "GridUserProfiles";
			this.GridUserProfiles.Size = new System.Drawing.Size(700, 450);
			this.GridUserProfiles.TabIndex = 0;
			this.GridUserProfiles._OnGridViewLoad += new GridViewLoad(this.PGUserProfiles__OnGridViewLoad);
			this.GridUserProfiles._OnGridViewFilter += new GridViewFilter(this.PGUserProfiles__OnGridViewFilter);
			this.GridUserProfiles._OnNewButtonClicked += new NewButtonClicked(this.PGUserProfiles__OnNewButtonClicked);
			this.GridUserProfiles._OnEditButtonClicked += new EditButtonClicked(this.PGUserProfiles__OnEditButtonClicked);
			this.GridUserProfiles._OnRowDoubleClicked += new RowDoubleClicked(this.PGUserProfiles__OnRowDoubleClicked);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.GridUserProfiles);
			base.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.Margin = new Padding(0);
			base.Name = "UserProfilesControl";
			base.Size = new System.Drawing.Size(700, 450);
			base.ResumeLayout(false);
		}
	}
}
