/*
 * A Windows Forms dialog for viewing and saving an online supplier account. On load it converts
 * SelectedSupplier into a VMAccounts, asks LinkedPOS whether that account already exists, and
 * fills the fields, where only name and country are editable. For a supplier not yet stored, the
 * grid's load event searches for similar suppliers by the words of the name. Save validates name
 * and country, copies the fields back into the same VMAccounts, asks which offices to use, and
 * saves it as an update or an add. SelectedSupplier has to be set before the form loads.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using DataTable = System.Data.DataTable;

#endregion

namespace ElteRio.LinkedPOS
{
  public class OnlineSupplierEditor : ThemedForm
  {
    public string SupplierAccountId
    {
      get => m_SupplierAccountId;
      set => m_SupplierAccountId = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_SupplierAccountId = "";

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private VMAccounts m_SupplierAccount;
    /// <summary>
    /// Load replaces this with a fresh conversion of SelectedSupplier, so a value set beforehand
    /// does not survive.
    /// </summary>
    public VMAccounts SupplierAccount
    {
      get => m_SupplierAccount;
      set => m_SupplierAccount = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private CSupplierEx m_SelectedSupplier;
    /// <summary>
    /// Load reads this without a null check, including its DefaultImage.
    /// </summary>
    public CSupplierEx SelectedSupplier
    {
      get => m_SelectedSupplier;
      set => m_SelectedSupplier = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool m_IsExisting;
    /// <summary>
    /// Load sets this to true when the lookup finds the account and never resets it to false. It
    /// picks Update or Add on save and turns off the similar-suppliers search.
    /// </summary>
    public bool IsExisting
    {
      get => m_IsExisting;
      set => m_IsExisting = value;
    }

    private IContainer components;
    private Heading2 lblHeading;
    private PanelEx pnlLeft;
    private TextBoxField fldEmailAddress;
    private TextBoxField fldPhoneNumber;
    private MultilineField fldAddress;
    private TextBoxField fldCity;
    private TextBoxField fldStateOrProvince;
    private CountryField cboCountry;
    private ButtonEx btnSave;
    private ButtonEx btnClose;
    private GroupBox gbSimilarSuppliers;
    private GridViewSimple GridOnlineSuppliers;
    private Separator separator2;
    private Separator separator3;
    private Separator separator4;
    private Separator separator5;
    private Separator separator6;
    private PanelEx pnlRight;
    private PictureBox SupplierLogo;
    private MultilineField fldComments;
    private Separator separator1;
    private TextBoxField fldSupplierName;
    private TableLayoutPanelEx tblmain;
    private TableLayoutPanelEx tblControls;
    private TableLayoutPanelEx tblebuttons;
    private TableLayoutPanelEx tblepic;
    private TableLayoutPanelEx tblLogoComments;

    public OnlineSupplierEditor()
    {
      CLocale.SetLayout(this);

      InitializeComponent();
    }

    private void SupplierOnlineProfileDialog_Load(object sender, EventArgs e)
    {
      // Skips the client-context calls below when the form is opened in the designer.
      if (DesignMode)
        return;

      // The caption starts out as a resource key and is swapped for its localized text here.
      Text = CLocale.GetTextByName(Text);

      // The country list is filled before the country ISO is assigned further down, so the
      // selection has items to match.
      foreach (var country in CClientContext.Current.LinkedPOS.Cache.Countries)
        cboCountry.AddItem(new CListBoxStringItem
                           {
                              Text = country.Txt,
                              Value = country.Val,
                              Tag = country
                           });

      m_SupplierAccount = new VMAccounts().FromSerilizableSupplier(m_SelectedSupplier);

      VMAccounts existingSupplier = null;
      CClientContext.Current.LinkedPOS.GetAccount(m_SupplierAccount.AccountIdPK,
         ref existingSupplier);

      // The account counts as existing only when the lookup returns an object with a non-blank
      // primary key.
      if (existingSupplier != null
          && !string.IsNullOrWhiteSpace(existingSupplier.AccountIdPK))
      {
        m_IsExisting = true;
      }
      else
      {
        existingSupplier = new VMAccounts();
      }

      gbSimilarSuppliers.Text = CLocale.GetTextByName("SIMILAR_SUPPLIERS", "Similar Suppliers");

      // The fields are filled from the converted account. The name field reads BusinessName, but
      // save writes it back to AccountName.
      fldSupplierName._Value = m_SupplierAccount.BusinessName;
      fldPhoneNumber._Value = m_SupplierAccount.Phone;
      fldEmailAddress._Value = m_SupplierAccount.Email;
      fldAddress._Value = m_SupplierAccount.PostalAddress;
      fldCity._Value = m_SupplierAccount.City;
      fldStateOrProvince._Value = m_SupplierAccount.StateOrProvince;
      cboCountry._SelectedCountryISO = m_SupplierAccount.CountryISOFK;
      fldComments._Value = m_SupplierAccount.Comments;
      // The placeholder resource is passed to ToImage with the supplier's default image.
      SupplierLogo.Image = CTypeHelper.ToImage(m_SelectedSupplier.DefaultImage,
         Properties.Resources.noimage_64x45);
    }

    /// <summary>
    /// Supplies rows for the similar-suppliers grid. dataSource is left untouched for existing
    /// suppliers, blank names or no matches.
    /// </summary>
    private void GRID__OnGridViewLoad(bool includeImages,
       ref DataTable dataSource)
    {
      if (!m_IsExisting && !string.IsNullOrWhiteSpace(fldSupplierName._Value))
      {
        // Splitting on single spaces yields empty entries for repeated spaces, and the loop skips
        // them. For example, "Acme  Foods" gives ["Acme", "", "Foods"] and so two Contains filters
        // on AccountName.
        var supplierName = fldSupplierName._Value.Split(' ');
        if (supplierName != null && supplierName.Length > 0)
        {
          var totalrecords = 0;
          List<VMAccounts> supplier = null;
          var filters = new List<CDFilter>();

          for (var i = 0; i < supplierName.Length; i++)
          {
            if (!string.IsNullOrWhiteSpace(supplierName[i]))
            {
              var f =
                  new CDFilter
                  {
                     CLRDataType = typeof(string).ToString(),
                     ContentType = enContentType.Text,
                     FieldName = "AccountName",
                     Operator = "Contains"
                  };
              f.Values.Add(supplierName[i]);
              filters.Add(f);
            }
          }

          // Limits matches to account type 3, the same type that save stamps on the account.
          var filter =
              new CDFilter
              {
                 CLRDataType = typeof(int).ToString(),
                 ContentType = enContentType.Numeric,
                 FieldName = "AccountTypeIdFK",
                 Operator = "EualTo"
              };
          filter.Values.Add((3).ToString());
          filters.Add(filter);

          // Searches across all offices of the current user.
          CClientContext.Current.LinkedPOS.GetOnlineSupplierList(
             CClientContext.Current.LinkedPOS.CurrentUser.Offices,
             ref supplier, filters, 1, 255, false, ref totalrecords);

          if (supplier != null && supplier.Count > 0)
            dataSource = CTypeHelper.ToDataTable(supplier, true);
        }
      }
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      // A blank name stops the save with a message and returns focus to the name field.
      if (string.IsNullOrWhiteSpace(fldSupplierName._Value))
      {
        Msg.Err(
           string.Format(
              CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY",
                 "{0} is empty. Please enter {0}."), fldSupplierName._LabelDisplayText),
           null);
        fldSupplierName.Focus();
        return;
      }

      // A missing country also stops the save, but focus is not moved.
      if (string.IsNullOrWhiteSpace(cboCountry._SelectedValue))
      {
        Msg.Err(
           string.Format(
              CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED",
                 "Value for {0} not selected. Please select a value."),
              cboCountry._LabelDisplayText), null);
        return;
      }

      // One timestamp is shared by the created and modified dates, so both are equal on this save.
      var newDateTime = CDT.GetCurrentDateTime();

      m_SupplierAccount.AccountName = fldSupplierName._Value;
      m_SupplierAccount.Phone = fldPhoneNumber._Value;
      m_SupplierAccount.Email = fldEmailAddress._Value;
      m_SupplierAccount.PostalAddress = fldAddress._Value;
      m_SupplierAccount.City = fldCity._Value;
      m_SupplierAccount.StateOrProvince = fldStateOrProvince._Value;
      m_SupplierAccount.CountryISOFK = cboCountry._SelectedValue;
      m_SupplierAccount.Comments = fldComments._Value;
      m_SupplierAccount.ModifiedDate = newDateTime;
      m_SupplierAccount.LangauageISO =
          CClientContext.Current.CurrentLanguage.LanguageISO2;
      m_SupplierAccount.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
      m_SupplierAccount.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
      // The creator and creation date are stamped on every save, updates included.
      m_SupplierAccount.CreatedDate = newDateTime;
      m_SupplierAccount.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
      m_SupplierAccount.ModifiedDate = newDateTime;
      m_SupplierAccount.AccountTypeIdFK = 3; //Supplier
      m_SupplierAccount.AccountStatusIdFK = 1; //Active

      // The displayed logo is stored as PNG bytes in Photograph.
      if (SupplierLogo.Image != null)
      {
        using var stream = new MemoryStream();
        SupplierLogo.Image.Save(stream, ImageFormat.Png);
        stream.Flush();
        m_SupplierAccount.Photograph = stream.ToArray();
      }

      List<int> offices = null;
      //Select the offices to save account on
      if (CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count > 1)
      {
        using var sd = new SelectOfficesDialog();
        if (sd.ShowDialog(this) == DialogResult.OK)
        {
          offices = new List<int>(sd.SelectedOffices);
        }
        else
        {
          return;
        }
      }
      else
      {
        // With one office or none, the user's whole office list is passed as is.
        offices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;
      }

      m_SupplierAccount.Action = m_IsExisting ? enAction.Update : enAction.Add;

      // Success closes the dialog with OK. On failure an error is shown and the dialog stays open
      // with the edits kept.
      if (CClientContext.Current.LinkedPOS.SaveUpdateOnlineSupplier(m_SupplierAccount, offices) == enReturnCode.Success)
      {
        DialogResult = DialogResult.OK;
        return;
      }

      Msg.Err(
         string.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."),
            CLocale.GetTextByName("SUPPLIER", "Supplier")), null);
    }

    /// <summary>
    /// Closing without saving gives the caller DialogResult.Cancel.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
           => DialogResult = DialogResult.Cancel;

    protected override void Dispose(bool disposing)
    {
      // Disposes only the designer container, and only on an explicit dispose, before the base
      // form cleans up.
      if (disposing && components != null)
        components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The main table stacks a 30-pixel heading, the field panels in the
    /// stretching row, a 150-pixel similar-suppliers box and a 40-pixel button row. The grid
    /// columns bind to DataTable column names such as AccNm and Phn, so those names must match what
    /// ToDataTable produces from VMAccounts.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      var colName = new CGridColumn();
      var colPhone = new CGridColumn();
      var colEmail = new CGridColumn();
      var colCity = new CGridColumn();
      var colStateOrProvince = new CGridColumn();
      var colCountry = new CGridColumn();
      tblmain = new TableLayoutPanelEx(components);
      tblebuttons = new TableLayoutPanelEx(components);
      btnSave = new ButtonEx();
      btnClose = new ButtonEx();
      tblControls = new TableLayoutPanelEx(components);
      pnlLeft = new PanelEx();
      cboCountry = new CountryField();
      separator6 = new Separator();
      fldCity = new TextBoxField();
      separator5 = new Separator();
      fldStateOrProvince = new TextBoxField();
      separator4 = new Separator();
      fldAddress = new MultilineField();
      separator3 = new Separator();
      fldEmailAddress = new TextBoxField();
      separator2 = new Separator();
      fldPhoneNumber = new TextBoxField();
      separator1 = new Separator();
      fldSupplierName = new TextBoxField();
      pnlRight = new PanelEx();
      tblLogoComments = new TableLayoutPanelEx(components);
      fldComments = new MultilineField();
      tblepic = new TableLayoutPanelEx(components);
      SupplierLogo = new PictureBox();
      lblHeading = new Heading2();
      gbSimilarSuppliers = new GroupBox();
      GridOnlineSuppliers = new GridViewSimple();
      tblmain.SuspendLayout();
      tblebuttons.SuspendLayout();
      tblControls.SuspendLayout();
      pnlLeft.SuspendLayout();
      pnlRight.SuspendLayout();
      tblLogoComments.SuspendLayout();
      tblepic.SuspendLayout();
      ((ISupportInitialize)SupplierLogo).BeginInit();
      gbSimilarSuppliers.SuspendLayout();
      SuspendLayout();
      // 
      // tblmain
      // 
      tblmain.BackColor = Color.White;
      tblmain.ColumnCount = 1;
      tblmain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tblmain.Controls.Add(tblebuttons, 0, 3);
      tblmain.Controls.Add(tblControls, 0, 1);
      tblmain.Controls.Add(lblHeading, 0, 0);
      tblmain.Controls.Add(gbSimilarSuppliers, 0, 2);
      tblmain.Dock = DockStyle.Fill;
      tblmain.Location = new Point(1, 24);
      tblmain.Margin = new Padding(5, 4, 5, 4);
      tblmain.Name = "tblmain";
      tblmain.RowCount = 4;
      tblmain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
      tblmain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tblmain.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
      tblmain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
      tblmain.Size = new Size(698, 575);
      tblmain.TabIndex = 0;
      // 
      // tblebuttons
      // 
      tblebuttons.ColumnCount = 4;
      tblebuttons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tblebuttons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
      tblebuttons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
      tblebuttons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tblebuttons.Controls.Add(btnSave, 1, 0);
      tblebuttons.Controls.Add(btnClose, 2, 0);
      tblebuttons.Dock = DockStyle.Fill;
      tblebuttons.Location = new Point(0, 535);
      tblebuttons.Margin = new Padding(0);
      tblebuttons.Name = "tblebuttons";
      tblebuttons.RowCount = 1;
      tblebuttons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tblebuttons.Size = new Size(698, 40);
      tblebuttons.TabIndex = 2;
      // 
      // btnSave
      // 
      btnSave.BackColor = Color.Transparent;
      btnSave.DisplayText = "";
      btnSave.Dock = DockStyle.Fill;
      btnSave.Font = new Font("Tahoma", 9.5F);
      btnSave.Location = new Point(227, 3);
      btnSave.Name = "btnSave";
      btnSave.Size = new Size(119, 34);
      btnSave.TabIndex = 0;
      btnSave.Text = "SAVE";
      btnSave.UseVisualStyleBackColor = true;
      btnSave.Click += btnSave_Click;
      // 
      // btnClose
      // 
      btnClose.BackColor = Color.Transparent;
      btnClose.DisplayText = "";
      btnClose.Dock = DockStyle.Fill;
      btnClose.Font = new Font("Tahoma", 9.5F);
      btnClose.Location = new Point(352, 3);
      btnClose.Name = "btnClose";
      btnClose.Size = new Size(119, 34);
      btnClose.TabIndex = 1;
      btnClose.Text = "CLOSE";
      btnClose.UseVisualStyleBackColor = true;
      btnClose.Click += btnClose_Click;
      // 
      // tblControls
      // 
      tblControls.ColumnCount = 2;
      tblControls.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.52318F));
      tblControls.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 53.47682F));
      tblControls.Controls.Add(pnlLeft, 0, 0);
      tblControls.Controls.Add(pnlRight, 1, 0);
      tblControls.Dock = DockStyle.Fill;
      tblControls.Location = new Point(3, 33);
      tblControls.Name = "tblControls";
      tblControls.RowCount = 1;
      tblControls.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      tblControls.Size = new Size(692, 349);
      tblControls.TabIndex = 0;
      // 
      // pnlLeft
      // 
      pnlLeft.Controls.Add(cboCountry);
      pnlLeft.Controls.Add(separator6);
      pnlLeft.Controls.Add(fldCity);
      pnlLeft.Controls.Add(separator5);
      pnlLeft.Controls.Add(fldStateOrProvince);
      pnlLeft.Controls.Add(separator4);
      pnlLeft.Controls.Add(fldAddress);
      pnlLeft.Controls.Add(separator3);
      pnlLeft.Controls.Add(fldEmailAddress);
      pnlLeft.Controls.Add(separator2);
      pnlLeft.Controls.Add(fldPhoneNumber);
      pnlLeft.Controls.Add(separator1);
      pnlLeft.Controls.Add(fldSupplierName);
      pnlLeft.Dock = DockStyle.Fill;
      pnlLeft.Location = new Point(3, 0);
      pnlLeft.Margin = new Padding(3, 0, 3, 3);
      pnlLeft.Name = "pnlLeft";
      pnlLeft.Size = new Size(315, 346);
      pnlLeft.TabIndex = 0;
      // 
      // cboCountry
      // 
      cboCountry._AllowNewValues = false;
      cboCountry._LabelText = "COUNTRY";
      cboCountry._Mandatory = true;
      cboCountry._ReadOnly = false;
      cboCountry._SelectedCountry = null;
      cboCountry._SelectedCountryISO = "";
      cboCountry._SelectedCountryName = "";
      cboCountry._SelectedIndex = -1;
      cboCountry._SelectedText = "";
      cboCountry._SelectedValue = "";
      cboCountry._Sorted = true;
      cboCountry._ValueMaxLength = 100;
      cboCountry.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      cboCountry.Dock = DockStyle.Top;
      cboCountry.Location = new Point(6, 290);
      cboCountry.Margin = new Padding(0);
      cboCountry.Name = "cboCountry";
      cboCountry.Size = new Size(303, 41);
      cboCountry.TabIndex = 6;
      // 
      // separator6
      // 
      separator6._BorderStyle3D = true;
      separator6._LineColor = SystemColors.ControlDark;
      separator6._SeparatorHeight = 5;
      separator6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      separator6.Dock = DockStyle.Top;
      separator6.Enabled = false;
      separator6.Location = new Point(6, 286);
      separator6.Margin = new Padding(0);
      separator6.Name = "separator6";
      separator6.Padding = new Padding(0, 1, 0, 1);
      separator6.Size = new Size(303, 4);
      separator6.TabIndex = 10;
      separator6.TabStop = false;
      // 
      // fldCity
      // 
      fldCity._AllowedCahracters = "";
      fldCity._BorderBottom = false;
      fldCity._LabelText = "CITY";
      fldCity._Mandatory = false;
      fldCity._NotAllowedCahracters = "";
      fldCity._ReadOnly = true;
      fldCity._Value = "";
      fldCity._ValueForeColor = SystemColors.ControlText;
      fldCity._ValueMaxLength = 255;
      fldCity._ValueMinLength = 0;
      fldCity._ValueType = enTextBoxContentType.Text;
      fldCity.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      fldCity.Dock = DockStyle.Top;
      fldCity.IsInputTranslateable = true;
      fldCity.Location = new Point(6, 246);
      fldCity.Margin = new Padding(0);
      fldCity.Name = "fldCity";
      fldCity.Size = new Size(303, 40);
      fldCity.TabIndex = 5;
      fldCity.TabStop = false;
      // 
      // separator5
      // 
      separator5._BorderStyle3D = true;
      separator5._LineColor = SystemColors.ControlDark;
      separator5._SeparatorHeight = 5;
      separator5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      separator5.Dock = DockStyle.Top;
      separator5.Enabled = false;
      separator5.Location = new Point(6, 242);
      separator5.Margin = new Padding(0);
      separator5.Name = "separator5";
      separator5.Padding = new Padding(0, 1, 0, 1);
      separator5.Size = new Size(303, 4);
      separator5.TabIndex = 11;
      separator5.TabStop = false;
      // 
      // fldStateOrProvince
      // 
      fldStateOrProvince._AllowedCahracters = "";
      fldStateOrProvince._BorderBottom = false;
      fldStateOrProvince._LabelText = "STATE_OR_PROVINCE";
      fldStateOrProvince._Mandatory = false;
      fldStateOrProvince._NotAllowedCahracters = "";
      fldStateOrProvince._ReadOnly = true;
      fldStateOrProvince._Value = "";
      fldStateOrProvince._ValueForeColor = SystemColors.ControlText;
      fldStateOrProvince._ValueMaxLength = 255;
      fldStateOrProvince._ValueMinLength = 0;
      fldStateOrProvince._ValueType = enTextBoxContentType.Text;
      fldStateOrProvince.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      fldStateOrProvince.Dock = DockStyle.Top;
      fldStateOrProvince.IsInputTranslateable = true;
      fldStateOrProvince.Location = new Point(6, 202);
      fldStateOrProvince.Margin = new Padding(0);
      fldStateOrProvince.Name = "fldStateOrProvince";
      fldStateOrProvince.Size = new Size(303, 40);
      fldStateOrProvince.TabIndex = 4;
      fldStateOrProvince.TabStop = false;
      // 
      // separator4
      // 
      separator4._BorderStyle3D = true;
      separator4._LineColor = SystemColors.ControlDark;
      separator4._SeparatorHeight = 5;
      separator4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      separator4.Dock = DockStyle.Top;
      separator4.Enabled = false;
      separator4.Location = new Point(6, 198);
      separator4.Margin = new Padding(0);
      separator4.Name = "separator4";
      separator4.Padding = new Padding(0, 1, 0, 1);
      separator4.Size = new Size(303, 4);
      separator4.TabIndex = 12;
      separator4.TabStop = false;
      // 
      // fldAddress
      // 
      fldAddress._AllowedCahracters = "";
      fldAddress._LabelText = "ADDRESS";
      fldAddress._LineCount = 2;
      fldAddress._Mandatory = false;
      fldAddress._NotAllowedCahracters = "";
      fldAddress._ReadOnly = true;
      fldAddress._Value = "";
      fldAddress._ValueForeColor = SystemColors.ControlText;
      fldAddress._ValueMaxLength = 255;
      fldAddress._ValueMinLength = 0;
      fldAddress._ValueType = enTextBoxContentType.Text;
      fldAddress.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      fldAddress.Dock = DockStyle.Top;
      fldAddress.Location = new Point(6, 138);
      fldAddress.Margin = new Padding(0);
      fldAddress.Name = "fldAddress";
      fldAddress.Size = new Size(303, 60);
      fldAddress.TabIndex = 3;
      fldAddress.TabStop = false;
      fldAddress.TextAfterChange = "";
      // 
      // separator3
      // 
      separator3._BorderStyle3D = true;
      separator3._LineColor = SystemColors.ControlDark;
      separator3._SeparatorHeight = 5;
      separator3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      separator3.Dock = DockStyle.Top;
      separator3.Enabled = false;
      separator3.Location = new Point(6, 134);
      separator3.Margin = new Padding(0);
      separator3.Name = "separator3";
      separator3.Padding = new Padding(0, 1, 0, 1);
      separator3.Size = new Size(303, 4);
      separator3.TabIndex = 13;
      separator3.TabStop = false;
      // 
      // fldEmailAddress
      // 
      fldEmailAddress._AllowedCahracters = "";
      fldEmailAddress._BorderBottom = false;
      fldEmailAddress._LabelText = "EMAIL";
      fldEmailAddress._Mandatory = false;
      fldEmailAddress._NotAllowedCahracters = "";
      fldEmailAddress._ReadOnly = true;
      fldEmailAddress._Value = "";
      fldEmailAddress._ValueForeColor = SystemColors.ControlText;
      fldEmailAddress._ValueMaxLength = 255;
      fldEmailAddress._ValueMinLength = 0;
      fldEmailAddress._ValueType = enTextBoxContentType.Text;
      fldEmailAddress.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      fldEmailAddress.Dock = DockStyle.Top;
      fldEmailAddress.IsInputTranslateable = true;
      fldEmailAddress.Location = new Point(6, 94);
      fldEmailAddress.Margin = new Padding(0);
      fldEmailAddress.Name = "fldEmailAddress";
      fldEmailAddress.Size = new Size(303, 40);
      fldEmailAddress.TabIndex = 2;
      fldEmailAddress.TabStop = false;
      // 
      // separator2
      // 
      separator2._BorderStyle3D = true;
      separator2._LineColor = SystemColors.ControlDark;
      separator2._SeparatorHeight = 5;
      separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      separator2.Dock = DockStyle.Top;
      separator2.Enabled = false;
      separator2.Location = new Point(6, 90);
      separator2.Margin = new Padding(0);
      separator2.Name = "separator2";
      separator2.Padding = new Padding(0, 1, 0, 1);
      separator2.Size = new Size(303, 4);
      separator2.TabIndex = 0;
      separator2.TabStop = false;
      // 
      // fldPhoneNumber
      // 
      fldPhoneNumber._AllowedCahracters = "";
      fldPhoneNumber._BorderBottom = false;
      fldPhoneNumber._LabelText = "PHONE";
      fldPhoneNumber._Mandatory = false;
      fldPhoneNumber._NotAllowedCahracters = "";
      fldPhoneNumber._ReadOnly = true;
      fldPhoneNumber._Value = "";
      fldPhoneNumber._ValueForeColor = SystemColors.ControlText;
      fldPhoneNumber._ValueMaxLength = 255;
      fldPhoneNumber._ValueMinLength = 0;
      fldPhoneNumber._ValueType = enTextBoxContentType.Text;
      fldPhoneNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      fldPhoneNumber.Dock = DockStyle.Top;
      fldPhoneNumber.IsInputTranslateable = true;
      fldPhoneNumber.Location = new Point(6, 50);
      fldPhoneNumber.Margin = new Padding(0);
      fldPhoneNumber.Name = "fldPhoneNumber";
      fldPhoneNumber.Size = new Size(303, 40);
      fldPhoneNumber.TabIndex = 1;
      fldPhoneNumber.TabStop = false;
      // 
      // separator1
      // 
      separator1._BorderStyle3D = true;
      separator1._LineColor = SystemColors.ControlDark;
      separator1._SeparatorHeight = 5;
      separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      separator1.Dock = DockStyle.Top;
      separator1.Enabled = false;
      separator1.Location = new Point(6, 46);
      separator1.Margin = new Padding(0);
      separator1.Name = "separator1";
      separator1.Padding = new Padding(0, 1, 0, 1);
      separator1.Size = new Size(303, 4);
      separator1.TabIndex = 14;
      separator1.TabStop = false;
      // 
      // fldSupplierName
      // 
      fldSupplierName._AllowedCahracters = "";
      fldSupplierName._BorderBottom = false;
      fldSupplierName._LabelText = "SUPPLIER_NAME";
      fldSupplierName._Mandatory = true;
      fldSupplierName._NotAllowedCahracters = "";
      fldSupplierName._ReadOnly = false;
      fldSupplierName._Value = "";
      fldSupplierName._ValueForeColor = SystemColors.ControlText;
      fldSupplierName._ValueMaxLength = 100;
      fldSupplierName._ValueMinLength = 1;
      fldSupplierName._ValueType = enTextBoxContentType.Text;
      fldSupplierName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      fldSupplierName.Dock = DockStyle.Top;
      fldSupplierName.IsInputTranslateable = true;
      fldSupplierName.Location = new Point(6, 6);
      fldSupplierName.Margin = new Padding(0);
      fldSupplierName.Name = "fldSupplierName";
      fldSupplierName.Size = new Size(303, 40);
      fldSupplierName.TabIndex = 0;
      // 
      // pnlRight
      // 
      pnlRight.Controls.Add(tblLogoComments);
      pnlRight.Dock = DockStyle.Fill;
      pnlRight.Location = new Point(324, 0);
      pnlRight.Margin = new Padding(3, 0, 3, 3);
      pnlRight.Name = "pnlRight";
      pnlRight.Size = new Size(365, 346);
      pnlRight.TabIndex = 1;
      // 
      // tblLogoComments
      // 
      tblLogoComments.ColumnCount = 1;
      tblLogoComments.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tblLogoComments.Controls.Add(fldComments, 0, 1);
      tblLogoComments.Controls.Add(tblepic, 0, 0);
      tblLogoComments.Dock = DockStyle.Fill;
      tblLogoComments.Location = new Point(6, 6);
      tblLogoComments.Name = "tblLogoComments";
      tblLogoComments.RowCount = 2;
      tblLogoComments.RowStyles.Add(new RowStyle(SizeType.Absolute, 190F));
      tblLogoComments.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tblLogoComments.Size = new Size(353, 334);
      tblLogoComments.TabIndex = 3;
      // 
      // fldComments
      // 
      fldComments._AllowedCahracters = "";
      fldComments._LabelText = "COMMENTS";
      fldComments._LineCount = 5;
      fldComments._Mandatory = false;
      fldComments._NotAllowedCahracters = "";
      fldComments._ReadOnly = true;
      fldComments._Value = "";
      fldComments._ValueForeColor = SystemColors.ControlText;
      fldComments._ValueMaxLength = 255;
      fldComments._ValueMinLength = 0;
      fldComments._ValueType = enTextBoxContentType.Text;
      fldComments.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      fldComments.Location = new Point(0, 190);
      fldComments.Margin = new Padding(0);
      fldComments.Name = "fldComments";
      fldComments.Size = new Size(350, 126);
      fldComments.TabIndex = 0;
      fldComments.TabStop = false;
      fldComments.TextAfterChange = "";
      // 
      // tblepic
      // 
      tblepic.BackColor = Color.White;
      tblepic.ColumnCount = 3;
      tblepic.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tblepic.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
      tblepic.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tblepic.Controls.Add(SupplierLogo, 1, 0);
      tblepic.Dock = DockStyle.Fill;
      tblepic.Location = new Point(5, 4);
      tblepic.Margin = new Padding(5, 4, 5, 4);
      tblepic.Name = "tblepic";
      tblepic.RowCount = 1;
      tblepic.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tblepic.Size = new Size(343, 182);
      tblepic.TabIndex = 0;
      // 
      // SupplierLogo
      // 
      SupplierLogo.BackColor = SystemColors.Window;
      SupplierLogo.BorderStyle = BorderStyle.Fixed3D;
      SupplierLogo.Dock = DockStyle.Fill;
      SupplierLogo.InitialImage = null;
      SupplierLogo.Location = new Point(76, 4);
      SupplierLogo.Margin = new Padding(5, 4, 5, 4);
      SupplierLogo.Name = "SupplierLogo";
      SupplierLogo.Size = new Size(190, 174);
      SupplierLogo.SizeMode = PictureBoxSizeMode.CenterImage;
      SupplierLogo.TabIndex = 0;
      SupplierLogo.TabStop = false;
      // 
      // lblHeading
      // 
      lblHeading._ThemeEnabled = true;
      lblHeading.AutoSize = true;
      lblHeading.BackColor = Color.FromArgb(113, 186, 240);
      lblHeading.Dock = DockStyle.Fill;
      lblHeading.Font = new Font("Microsoft Sans Serif", 14.4375F);
      lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
      lblHeading.Location = new Point(0, 0);
      lblHeading.Margin = new Padding(0);
      lblHeading.Name = "lblHeading";
      lblHeading.Size = new Size(698, 30);
      lblHeading.TabIndex = 2;
      lblHeading.Text = "ONLINE_SUPPLIER_INFO";
      lblHeading.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // gbSimilarSuppliers
      // 
      gbSimilarSuppliers.Controls.Add(GridOnlineSuppliers);
      gbSimilarSuppliers.Dock = DockStyle.Fill;
      gbSimilarSuppliers.Location = new Point(6, 391);
      gbSimilarSuppliers.Margin = new Padding(6);
      gbSimilarSuppliers.Name = "gbSimilarSuppliers";
      gbSimilarSuppliers.Size = new Size(686, 138);
      gbSimilarSuppliers.TabIndex = 1;
      gbSimilarSuppliers.TabStop = false;
      gbSimilarSuppliers.Text = "SIMILAR_SUPPLIERS";
      // 
      // GridOnlineSuppliers
      // 
      GridOnlineSuppliers._AllowMultipleRowSelection = false;
      colName._Increment = 1m;
      colName._MaximumValue = int.MaxValue;
      colName._MinimumValue = 0m;
      colName.AllowFilter = true;
      colName.AllowSorting = true;
      colName.ContentAlign = HorizontalAlignment.Left;
      colName.ContentType = enGridColumnContentType.Text;
      colName.DataPropertyName = "AccNm";
      colName.DisplayFormat = "";
      colName.DisplayName = "NAME";
      colName.DisplayOrder = 0;
      colName.Expression = "";
      colName.ReadOnly = true;
      colName.Visible = true;
      colName.Width = 180;
      colName.WidthStyle = enColumnWidthStyle.Fixed;
      colPhone._Increment = 1m;
      colPhone._MaximumValue = int.MaxValue;
      colPhone._MinimumValue = 0m;
      colPhone.AllowFilter = true;
      colPhone.AllowSorting = true;
      colPhone.ContentAlign = HorizontalAlignment.Left;
      colPhone.ContentType = enGridColumnContentType.Text;
      colPhone.DataPropertyName = "Phn";
      colPhone.DisplayFormat = "";
      colPhone.DisplayName = "PHONE";
      colPhone.DisplayOrder = 1;
      colPhone.Expression = "";
      colPhone.ReadOnly = true;
      colPhone.Visible = true;
      colPhone.Width = 80;
      colPhone.WidthStyle = enColumnWidthStyle.Fixed;
      colEmail._Increment = 1m;
      colEmail._MaximumValue = int.MaxValue;
      colEmail._MinimumValue = 0m;
      colEmail.AllowFilter = true;
      colEmail.AllowSorting = true;
      colEmail.ContentAlign = HorizontalAlignment.Left;
      colEmail.ContentType = enGridColumnContentType.Text;
      colEmail.DataPropertyName = "Eml";
      colEmail.DisplayFormat = "";
      colEmail.DisplayName = "EMAIL";
      colEmail.DisplayOrder = 2;
      colEmail.Expression = "";
      colEmail.ReadOnly = true;
      colEmail.Visible = true;
      colEmail.Width = 100;
      colEmail.WidthStyle = enColumnWidthStyle.Fixed;
      colCity._Increment = 1m;
      colCity._MaximumValue = int.MaxValue;
      colCity._MinimumValue = 0m;
      colCity.AllowFilter = true;
      colCity.AllowSorting = true;
      colCity.ContentAlign = HorizontalAlignment.Left;
      colCity.ContentType = enGridColumnContentType.Text;
      colCity.DataPropertyName = "Cty";
      colCity.DisplayFormat = "";
      colCity.DisplayName = "CITY";
      colCity.DisplayOrder = 3;
      colCity.Expression = "";
      colCity.ReadOnly = true;
      colCity.Visible = true;
      colCity.Width = 100;
      colCity.WidthStyle = enColumnWidthStyle.Fixed;
      colStateOrProvince._Increment = 1m;
      colStateOrProvince._MaximumValue = int.MaxValue;
      colStateOrProvince._MinimumValue = 0m;
      colStateOrProvince.AllowFilter = true;
      colStateOrProvince.AllowSorting = true;
      colStateOrProvince.ContentAlign = HorizontalAlignment.Left;
      colStateOrProvince.ContentType = enGridColumnContentType.Text;
      colStateOrProvince.DataPropertyName = "StatPrvnc";
      colStateOrProvince.DisplayFormat = "";
      colStateOrProvince.DisplayName = "STATE_OR_PROVINCE";
      colStateOrProvince.DisplayOrder = 4;
      colStateOrProvince.Expression = "";
      colStateOrProvince.ReadOnly = true;
      colStateOrProvince.Visible = true;
      colStateOrProvince.Width = 100;
      colStateOrProvince.WidthStyle = enColumnWidthStyle.Fixed;
      colCountry._Increment = 1m;
      colCountry._MaximumValue = int.MaxValue;
      colCountry._MinimumValue = 0m;
      colCountry.AllowFilter = true;
      colCountry.AllowSorting = true;
      colCountry.ContentAlign = HorizontalAlignment.Left;
      colCountry.ContentType = enGridColumnContentType.Text;
      colCountry.DataPropertyName = "CntryNm";
      colCountry.DisplayFormat = "";
      colCountry.DisplayName = "COUNTRY";
      colCountry.DisplayOrder = 5;
      colCountry.Expression = "";
      colCountry.ReadOnly = true;
      colCountry.Visible = true;
      colCountry.Width = 100;
      colCountry.WidthStyle = enColumnWidthStyle.Fixed;
      GridOnlineSuppliers._Columns = new[]
                                     {
                                        colName, colPhone, colEmail, colCity, colStateOrProvince, colCountry
                                     };
      GridOnlineSuppliers._ShowDefaultImageButton = false;
      GridOnlineSuppliers._ShowDeleteButton = false;
      GridOnlineSuppliers._ShowEditButton = false;
      GridOnlineSuppliers._ShowFilterControls = false;
      GridOnlineSuppliers._ShowHeading = false;
      GridOnlineSuppliers._ShowNewButton = false;
      GridOnlineSuppliers._ShowOkButton = false;
      GridOnlineSuppliers._ShowPagingbar = false;
      GridOnlineSuppliers._ShowRefreshButton = false;
      GridOnlineSuppliers._ShowToolbar = false;
      GridOnlineSuppliers._ShowViewButton = false;
      GridOnlineSuppliers._StatusText = "Status";
      GridOnlineSuppliers.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      GridOnlineSuppliers.Dock = DockStyle.Fill;
      GridOnlineSuppliers.IsActiveAcontrol = false;
      GridOnlineSuppliers.Location = new Point(3, 18);
      GridOnlineSuppliers.Margin = new Padding(0);
      GridOnlineSuppliers.MinimumSize = new Size(100, 100);
      GridOnlineSuppliers.Name = "GRID";
      GridOnlineSuppliers.Size = new Size(680, 117);
      GridOnlineSuppliers.TabIndex = 0;
      GridOnlineSuppliers._OnGridViewLoad += GRID__OnGridViewLoad;
      // 
      // OnlineSupplierEditor
      // 
      AutoScaleDimensions = new SizeF(8F, 16F);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = SystemColors.Highlight;
      ClientSize = new Size(700, 600);
      Controls.Add(tblmain);
      Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
      Icon = Properties.Resources.system_icon_16x16;
      Margin = new Padding(5, 4, 5, 4);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "OnlineSupplierEditorDialog";
      Sizable = false;
      StartPosition = FormStartPosition.CenterScreen;
      Text = "ONLINE_SUPPLIER_INFO";
      Load += SupplierOnlineProfileDialog_Load;
      tblmain.ResumeLayout(false);
      tblmain.PerformLayout();
      tblebuttons.ResumeLayout(false);
      tblControls.ResumeLayout(false);
      pnlLeft.ResumeLayout(false);
      pnlRight.ResumeLayout(false);
      tblLogoComments.ResumeLayout(false);
      tblepic.ResumeLayout(false);
      ((ISupportInitialize)SupplierLogo).EndInit();
      gbSimilarSuppliers.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
