/*
 * Hosts a one-column grid of user roles and serves its callbacks. The load and filter handlers
 * check a permission first, then fetch roles from the LinkedPOS service on the shared client
 * context and turn them into the grid's DataTable. The new and edit handlers check their own
 * permission ids, open a modal UserRoleEditor and refresh the grid when it returns OK. A
 * double-click on a row goes through the grid's edit-button action.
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
	public class UserRolesControl : UserControl
	{
		private IContainer components = null;

		private GridViewSimple GridUserRoles;

		public UserRolesControl()
		{
			// This runs before InitializeComponent, so at this point the control has no child grid
			// yet.
			CLocale.SetLayout(this);
			this.InitializeComponent();
		}

		private void GridUserRoles__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
		{
			// The includeImages value is not passed on: false is sent instead. The null filter
			// list becomes a null filter argument for the service.
			this.GridUserRoles__OnGridViewFilter(null, false, ref dataSource);
		}

		private void GridUserRoles__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
		{
			// Because the check sits in the filter handler, both the load and filter paths repeat
			// it. On denial, dataSource is left as the grid passed it.
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 1 }) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDenied]), null);
				return;
			}
			else
			{
				List<VMUserRoles> vMUserRoles = null;
				enReturnCode userRolesList = CClientContext.Current.LinkedPOS.GetUserRolesList(ref vMUserRoles, (filtersList != null ? filtersList.Transform() : null));
				if (userRolesList != enReturnCode.OK)
				{
					// If the map gives the generic unknown-error text (compared ignoring case),
					// only the code's name is looked up. Otherwise the mapped text goes along as
					// the second argument.
					string item = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, userRolesList];
					if (string.Compare(item, "Unknown error occurred.", true) != 0)
					{
						Msg.Err(CLocale.GetTextByName(userRolesList.ToString(), item), null);
						return;
					}
					else
					{
						Msg.Err(CLocale.GetTextByName(userRolesList.ToString()), null);
						return;
					}
				}
				else
				{
					dataSource = vMUserRoles.ToDataTable<VMUserRoles>(true);
					return;
				}
			}
		}

		private void GridUserRoles__OnNewButtonClicked(ref DataRow _DataRow)
		{
			// The call receives ids 0 and 2. Any result other than OK shows the access-denied text
			// and opens no editor.
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 2 }) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDenied]), null);
				return;
			}
			else
			{
				// A new role sets only Action Add, and no key is assigned here. The grid page is
				// refreshed only when the editor closes with OK.
				using (UserRoleEditor userRoleEditor = new UserRoleEditor()
				{
					UserRole = new VMUserRoles()
					{
						Action = enAction.Add
					}
				})
				{
					if (userRoleEditor.ShowDialog(base.FindForm()) == DialogResult.OK)
					{
						this.GridUserRoles.RefreshCurrentPage(false);
					}
				}
				return;
			}
		}

		private void GridUserRoles__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
		{
			// This is set first so that the denied and failed-fetch returns both leave the grid
			// unrefreshed.
			_ShouldRefreshGrid = false;
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 3 }) != enReturnCode.OK)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDenied.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDenied]), null);
				return;
			}
			else
			{
				VMUserRoles vMUserRole = CValueIjector.InjectFrom<VMUserRoles>(new VMUserRoles(), _RowData);
				// The role built from the row is passed by ref and replaced by the fetched one.
				// The editor opens only when this call returns OK.
				if (CClientContext.Current.LinkedPOS.GetUserRole(vMUserRole.RoleIdPK, ref vMUserRole) == enReturnCode.OK)
				{
					vMUserRole.Action = enAction.Edit;
					using (UserRoleEditor userRoleEditor = new UserRoleEditor()
					{
						UserRole = vMUserRole
					})
					{
						_ShouldRefreshGrid = userRoleEditor.ShowDialog(base.FindForm()) == DialogResult.OK;
					}
				}
				return;
			}
		}

		private void GridUserRoles__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
		{
			// Sends the double-click through the grid's edit-button action instead of opening the
			// editor here.
			this.GridUserRoles.PerformEditButtonClick();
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
		/// Sets up one read-only RoleName column 400 wide and hides the default-image, delete, OK
		/// and view buttons. It then wires the five callbacks to this control's handlers.
		/// </summary>
		private void InitializeComponent()
		{
			CGridColumn cGridColumn = new CGridColumn();
			this.GridUserRoles = new GridViewSimple();
			base.SuspendLayout();
			this.GridUserRoles._ActiveRow = null;
			this.GridUserRoles._AllowColumnGrouping = false;
			cGridColumn._Increment = new decimal(new int[] { 1, 0, 0, 0 });
			cGridColumn._MaximumValue = new decimal(new int[] { 2147483647, 0, 0, 0 });
			cGridColumn._MinimumValue = new decimal(new int[] { 0, 0, 0, 0 });
			cGridColumn.AllowFilter = true;
			cGridColumn.AllowSorting = true;
			cGridColumn.ContentAlign = HorizontalAlignment.Left;
			cGridColumn.ContentType = enGridColumnContentType.Text;
			cGridColumn.DataPropertyName = "RoleName";
			cGridColumn.DisplayFormat = "";
			cGridColumn.DisplayName = "ROLE";
			cGridColumn.DisplayOrder = 0;
			cGridColumn.Expression = "";
			cGridColumn.ReadOnly = true;
			cGridColumn.Visible = true;
			cGridColumn.Width = 400;
			cGridColumn.WidthStyle = enColumnWidthStyle.Resizable;
			this.GridUserRoles._Columns = new CGridColumn[] { cGridColumn };
			this.GridUserRoles._HeadingText = "ROLES";
			this.GridUserRoles._SelectedFilter = null;
			this.GridUserRoles._ShowDefaultImageButton = false;
			this.GridUserRoles._ShowDeleteButton = false;
			this.GridUserRoles._ShowOkButton = false;
			this.GridUserRoles._ShowViewButton = false;
			this.GridUserRoles._StatusText = "Status";
			this.GridUserRoles.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.GridUserRoles.Dock = DockStyle.Fill;
			this.GridUserRoles.IsActiveAcontrol = false;
			this.GridUserRoles.Location = new System.Drawing.Point(0, 0);
			this.GridUserRoles.Margin = new Padding(0);
			this.GridUserRoles.MinimumSize = new System.Drawing.Size(117, 115);
			this.GridUserRoles.Name = "GridUserRoles";
			this.GridUserRoles.Size = new System.Drawing.Size(700, 450);
			this.GridUserRoles.TabIndex = 0;
			this.GridUserRoles._OnGridViewLoad += new GridViewLoad(this.GridUserRoles__OnGridViewLoad);
			this.GridUserRoles._OnGridViewFilter += new GridViewFilter(this.GridUserRoles__OnGridViewFilter);
			this.GridUserRoles._OnNewButtonClicked += new NewButtonClicked(this.GridUserRoles__OnNewButtonClicked);
			this.GridUserRoles._OnEditButtonClicked += new EditButtonClicked(this.GridUserRoles__OnEditButtonClicked);
			this.GridUserRoles._OnRowDoubleClicked += new RowDoubleClicked(this.GridUserRoles__OnRowDoubleClicked);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.GridUserRoles);
			base.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.Margin = new Padding(0);
			base.Name = "UserRolesControl";
			base.Size = new System.Drawing.Size(700, 450);
			base.ResumeLayout(false);
		}
	}
}
