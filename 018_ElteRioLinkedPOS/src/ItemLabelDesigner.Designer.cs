namespace ElteRio.LinkedPOS
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ElteRio.Barcoder;
    using ElteRio.Barcoder.BarcodeDesigner;
    using ElteRio.Common;
    using enContentType = ElteRio.Common.enContentType;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.Windows;

    public class ItemLabelDesigner : ThemedForm
    {
        #region Private Fields

        private VMItem m_Item = new VMItem();

        private enObjectMode m_LabelDesignMode;
        private string m_LabelFilePath = "";

        #endregion

        #region Public Properties

        public enObjectMode LabelDesignMode
        {
            get { return this.m_LabelDesignMode; }
            set { this.m_LabelDesignMode = value; }
        }

        public VMItem _Item
        {
            get { return this.m_Item; }
            set { this.m_Item = value; }
        }

        public string LabelFilePath
        {
            get { return this.m_LabelFilePath; }
            set { this.m_LabelFilePath = value; }
        }

        #endregion

        #region Constructors

        public ItemLabelDesigner()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void ItemLabelDesigner_Load(object sender, System.EventArgs e)
        {
            if (this.DesignMode) return;

            this.ctrLabelDesigner.AllowCreatingNewLabel = false;
            this.ctrLabelDesigner.AllowOpeningExistingLabel = false;
            this.ctrLabelDesigner.AllowClosingLabel = false;
            this.ctrLabelDesigner.ApplicationMode = enApplicationMode.BarcodeSticker;

            this.ctrLabelDesigner.WorkspacePath = System.IO.Path.Combine(System.Environment.CurrentDirectory, "Labels");

            if (!System.IO.File.Exists(this.LabelFilePath))
            {
                using (System.IO.File.Create(this.LabelFilePath))
                {
                }
            }

            VMSaleOrderItemSold VMSaleOrderItem = new VMSaleOrderItemSold();
            VMSaleOrderItem.SerialNumber = 1;
            VMSaleOrderItem.Item = this._Item;
            VMSaleOrderItem.ItemIdFK = this._Item.ItemIdPK;
            VMSaleOrderItem.PricePerUnit = System.Math.Round(this._Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            VMSaleOrderItem.PriceDiscountAmount = System.Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);
            VMSaleOrderItem.PriceTaxableAmount = System.Math.Round(this._Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            VMSaleOrderItem.PriceTaxAmount = System.Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount);
            VMSaleOrderItem.PriceNetPerUnit = System.Math.Round(this._Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            VMSaleOrderItem.QuantitySold = 1.0M;
            VMSaleOrderItem.ItemSubTotal = 0M;
            VMSaleOrderItem.ItemTotalDiscount = 0.0M;
            VMSaleOrderItem.ItemTaxableSubTotal = 0.0M;
            VMSaleOrderItem.ItemTotalTax = 0.0M;
            VMSaleOrderItem.ItemTotal = 0.0M;

            if ((this.m_Item.PriceInclusiveTaxes & 1) == 1)
            {
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemPriceInclusiveTaxRules(VMSaleOrderItem, false, true);
            }
            else
            {
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemTaxRules(VMSaleOrderItem);
            }

            this.ctrLabelDesigner.OpenLabelFromFile(this.LabelFilePath, this.LabelDesignMode == enObjectMode.Add ? true : false);

            List<CFieldValue> fieldValueEditorList = new List<CFieldValue>();

            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_SYSTEM_CODE", "System Code"), FieldValue = this.m_Item.SequenceNumber.ToString(), FieldValueType = enContentType.PlainNumeric });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_ITEM_CODE", "Item Code"), FieldValue = this.m_Item.ItemCode, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_INT_ITEM_CODE", "Internal Item Code"), FieldValue = this.m_Item.InternalItemCode, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_INTL_ITEM_CODE", "International Item Code"), FieldValue = this.m_Item.InternationalItemCode, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_EXTERNAL_CODE", "External Code"), FieldValue = this.m_Item.ExternalItemCode, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_NAME", "Name"), FieldValue = this.m_Item.ItemName, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_COLOR", "Color"), FieldValue = this.m_Item.ItemColor, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_SIZE", "Size"), FieldValue = this.m_Item.ItemSize, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_PRICE", "Price"), FieldValue = CFormatHelper.FormatNumber(VMSaleOrderItem.PricePerUnit, CLocale.DigitsAfterDecimalInAmount), FieldValueType = enContentType.AmountNumeric });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_DISCOUNT", "Discount"), FieldValue = CFormatHelper.FormatNumber(VMSaleOrderItem.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount), FieldValueType = enContentType.AmountNumeric });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("PRICE_BEFORE_TAX", "Price Before Tax"), FieldValue = CFormatHelper.FormatNumber(VMSaleOrderItem.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount), FieldValueType = enContentType.AmountNumeric });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("TAX", "Tax"), FieldValue = CFormatHelper.FormatNumber(VMSaleOrderItem.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount), FieldValueType = enContentType.AmountNumeric });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("PRICE_AFTER_TAX", "Price After Tax"), FieldValue = CFormatHelper.FormatNumber(VMSaleOrderItem.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount), FieldValueType = enContentType.AmountNumeric });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_UOM", "Unit Of Measures"), FieldValue = this.m_Item.UnitOfMeasureName, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_DEPARTMENT", "Department"), FieldValue = this.m_Item.DepartmentName, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_SECTION", "Section"), FieldValue = this.m_Item.SectionName, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_CATEGORY", "Category"), FieldValue = this.m_Item.CategoryName, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_SUBCATEGORY", "Sub Category"), FieldValue = this.m_Item.SubCategoryName, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_BRAND", "Brand"), FieldValue = this.m_Item.BrandName, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_MANUFACTURER", "Manufacturer"), FieldValue = this.m_Item.ManufacturerName, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_FOR_GNDR_GP", "For Gender Group"), FieldValue = this.m_Item.ForGenderGroup, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_FOR_AGE_GP", "For Age Group"), FieldValue = this.m_Item.ForAgeGroup, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_FOR_SEASON", "For Season"), FieldValue = this.m_Item.ForSeason, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_FORMULA", "Formula"), FieldValue = this.m_Item.ItemFormula, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_INGREDIENTS", "Ingredients"), FieldValue = this.m_Item.ItemIngredients, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_QUALITY_GP", "Quality"), FieldValue = this.m_Item.QualityGroup, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_RACK", "Rack"), FieldValue = this.m_Item.ItemRack, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_SER_NO1", "Serial Number 1"), FieldValue = this.m_Item.SerialNumber1, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_SER_NO2", "Serial Number 2"), FieldValue = this.m_Item.SerialNumber2, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_SER_NO3", "Serial Number 3"), FieldValue = this.m_Item.SerialNumber3, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_SEARCH_TAGS", "Search Tags"), FieldValue = this.m_Item.ItemTags, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY1", "Property 1"), FieldValue = this.m_Item.Property1, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY2", "Property 2"), FieldValue = this.m_Item.Property2, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY3", "Property 3"), FieldValue = this.m_Item.Property3, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY4", "Property 4"), FieldValue = this.m_Item.Property4, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY5", "Property 5"), FieldValue = this.m_Item.Property5, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY6", "Property 6"), FieldValue = this.m_Item.Property6, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_SHORT_NAME", "Short Name"), FieldValue = this.m_Item.ItemShortName, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_DESCRIPTION", "Description"), FieldValue = this.m_Item.ItemDescription, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_DESIGN", "Design"), FieldValue = this.m_Item.ItemDesign, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_FLAVOR", "Flavor"), FieldValue = this.m_Item.ItemFlavor, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_PACKAGING", "Packaging"), FieldValue = this.m_Item.ItemPackaging, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_SMELL", "Smell"), FieldValue = this.m_Item.ItemSmell, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_TASTE", "Taste"), FieldValue = this.m_Item.ItemTaste, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_TEXTURE", "Texture"), FieldValue = this.m_Item.ItemTexture, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("COL_WEIGHT", "Weight"), FieldValue = this.m_Item.ItemWeight, FieldValueType = enContentType.SimpleText });
            fieldValueEditorList.Add(new CFieldValue { FieldName = CLocale.GetTextByName("RE_ORDER_LEVEL", "Re Order Level"), FieldValue = this.m_Item.ReOrderLevel.ToString(), FieldValueType = enContentType.SimpleText });

            using (LabelFieldValueEditorDialog labelFieldValueEditor = new LabelFieldValueEditorDialog())
            {
                labelFieldValueEditor.Fields = fieldValueEditorList;

                if (labelFieldValueEditor.ShowDialog(this) != DialogResult.OK)
                {
                    this.Close();
                    return;
                }
            }

            this.ctrLabelDesigner.AddUpdateField("SequenceNumber", CLocale.GetTextByName("COL_SYSTEM_CODE", "System Code"), typeof(int), fieldValueEditorList[0].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemCode", CLocale.GetTextByName("COL_ITEM_CODE", "Item Code"), typeof(string), fieldValueEditorList[1].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("InternalItemCode", CLocale.GetTextByName("COL_INT_ITEM_CODE", "Internal Item Code"), typeof(string), fieldValueEditorList[2].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("InternationalItemCode", CLocale.GetTextByName("COL_INTL_ITEM_CODE", "International Item Code"), typeof(string), fieldValueEditorList[3].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ExternalItemCode", CLocale.GetTextByName("COL_EXTERNAL_CODE", "External Code"), typeof(string), fieldValueEditorList[4].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemName", CLocale.GetTextByName("COL_NAME", "Name"), typeof(string), fieldValueEditorList[5].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemColor", CLocale.GetTextByName("COL_COLOR", "Color"), typeof(string), fieldValueEditorList[6].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemSize", CLocale.GetTextByName("COL_SIZE", "Size"), typeof(string), fieldValueEditorList[7].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("PricePerUnit", CLocale.GetTextByName("COL_PRICE", "Price"), typeof(decimal), fieldValueEditorList[8].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("PriceDiscountAmount", CLocale.GetTextByName("COL_DISCOUNT", "Discount"), typeof(decimal), fieldValueEditorList[9].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("PriceTaxableAmount", CLocale.GetTextByName("PRICE_BEFORE_TAX", "Price Before Tax"), typeof(decimal), fieldValueEditorList[10].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("PriceTaxAmount", CLocale.GetTextByName("TAX", "Tax"), typeof(decimal), fieldValueEditorList[11].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("PriceNetPerUnit", CLocale.GetTextByName("PRICE_AFTER_TAX", "Price After Tax"), typeof(decimal), fieldValueEditorList[12].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("UnitOfMeasureName", CLocale.GetTextByName("COL_UOM", "Unit Of Measures"), typeof(string), fieldValueEditorList[13].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("DepartmentName", CLocale.GetTextByName("COL_DEPARTMENT", "Department"), typeof(string), fieldValueEditorList[14].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("SectionName", CLocale.GetTextByName("COL_SECTION", "Section"), typeof(string), fieldValueEditorList[15].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("CategoryName", CLocale.GetTextByName("COL_CATEGORY", "Category"), typeof(string), fieldValueEditorList[16].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("SubCategoryName", CLocale.GetTextByName("COL_SUBCATEGORY", "Sub Category"), typeof(string), fieldValueEditorList[17].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("BrandName", CLocale.GetTextByName("COL_BRAND", "Brand"), typeof(string), fieldValueEditorList[18].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ManufacturerName", CLocale.GetTextByName("COL_MANUFACTURER", "Manufacturer"), typeof(string), fieldValueEditorList[19].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ForGenderGroup", CLocale.GetTextByName("COL_FOR_GNDR_GP", "For Gender Group"), typeof(string), fieldValueEditorList[20].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ForAgeGroup", CLocale.GetTextByName("COL_FOR_AGE_GP", "For Age Group"), typeof(string), fieldValueEditorList[21].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ForSeason", CLocale.GetTextByName("COL_FOR_SEASON", "For Season"), typeof(string), fieldValueEditorList[22].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemFormula", CLocale.GetTextByName("COL_FORMULA", "Formula"), typeof(string), fieldValueEditorList[23].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemIngredients", CLocale.GetTextByName("COL_INGREDIENTS", "Ingredients"), typeof(string), fieldValueEditorList[24].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("QualityGroup", CLocale.GetTextByName("COL_QUALITY_GP", "Quality"), typeof(string), fieldValueEditorList[25].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemRack", CLocale.GetTextByName("COL_RACK", "Rack"), typeof(string), fieldValueEditorList[26].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("SerialNumber1", CLocale.GetTextByName("COL_SER_NO1", "Serial Number 1"), typeof(string), fieldValueEditorList[27].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("SerialNumber2", CLocale.GetTextByName("COL_SER_NO2", "Serial Number 2"), typeof(string), fieldValueEditorList[28].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("SerialNumber3", CLocale.GetTextByName("COL_SER_NO3", "Serial Number 3"), typeof(string), fieldValueEditorList[29].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemTags", CLocale.GetTextByName("COL_SEARCH_TAGS", "Search Tags"), typeof(string), fieldValueEditorList[30].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("Property1", CLocale.GetTextByName("COL_PROPERTY1", "Property 1"), typeof(string), fieldValueEditorList[31].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("Property2", CLocale.GetTextByName("COL_PROPERTY2", "Property 2"), typeof(string), fieldValueEditorList[32].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("Property3", CLocale.GetTextByName("COL_PROPERTY3", "Property 3"), typeof(string), fieldValueEditorList[33].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("Property4", CLocale.GetTextByName("COL_PROPERTY4", "Property 4"), typeof(string), fieldValueEditorList[34].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("Property5", CLocale.GetTextByName("COL_PROPERTY5", "Property 5"), typeof(string), fieldValueEditorList[35].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("Property6", CLocale.GetTextByName("COL_PROPERTY6", "Property 6"), typeof(string), fieldValueEditorList[36].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemShortName", CLocale.GetTextByName("COL_SHORT_NAME", "Short Name"), typeof(string), fieldValueEditorList[37].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemDescription", CLocale.GetTextByName("COL_DESCRIPTION", "Description"), typeof(string), fieldValueEditorList[38].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemDesign", CLocale.GetTextByName("COL_DESIGN", "Design"), typeof(string), fieldValueEditorList[39].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemFlavor", CLocale.GetTextByName("COL_FLAVOR", "Flavor"), typeof(string), fieldValueEditorList[40].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemPackaging", CLocale.GetTextByName("COL_PACKAGING", "Packaging"), typeof(string), fieldValueEditorList[41].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemSmell", CLocale.GetTextByName("COL_SMELL", "Smell"), typeof(string), fieldValueEditorList[42].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemTaste", CLocale.GetTextByName("COL_TASTE", "Taste"), typeof(string), fieldValueEditorList[43].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemTexture", CLocale.GetTextByName("COL_TEXTURE", "Texture"), typeof(string), fieldValueEditorList[44].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ItemWeight", CLocale.GetTextByName("COL_WEIGHT", "Weight"), typeof(string), fieldValueEditorList[45].FieldValue);
            this.ctrLabelDesigner.AddUpdateField("ReOrderLevel", CLocale.GetTextByName("RE_ORDER_LEVEL", "Re Order Level"), typeof(string), fieldValueEditorList[46].FieldValue);
            this.ctrLabelDesigner.UpdateAllViews();
        }

        private void ItemLabelDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.ctrLabelDesigner.CloseLabel())
            {
                e.Cancel = true;
            }
        }

        #endregion


        #region Form Controls

        private System.ComponentModel.IContainer components;

        private LabelDesigner ctrLabelDesigner;

        #endregion



        #region Windows Form Designer generated code





        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemLabelDesigner));
            this.ctrLabelDesigner = new LabelDesigner();
            this.SuspendLayout();
            // 
            // ctrLabelDesigner
            // 
            this.ctrLabelDesigner.AllowClosingLabel = true;
            this.ctrLabelDesigner.AllowCreatingNewLabel = true;
            this.ctrLabelDesigner.AllowOpeningExistingLabel = true;
            this.ctrLabelDesigner.ApplicationMode = ElteRio.Barcoder.enApplicationMode.BarcodeSticker;
            this.ctrLabelDesigner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrLabelDesigner.Location = new System.Drawing.Point(1, 24);
            this.ctrLabelDesigner.MinimumSize = new System.Drawing.Size(400, 300);
            this.ctrLabelDesigner.Name = "ctrLabelDesigner";
            this.ctrLabelDesigner.Size = new System.Drawing.Size(782, 436);
            this.ctrLabelDesigner.TabIndex = 0;
            this.ctrLabelDesigner.WorkspacePath = "";
            // 
            // ItemLabelDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.ctrLabelDesigner);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ItemLabelDesigner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LINKEDPOS_BARCODER";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ItemLabelDesigner_FormClosing);
            this.Load += new System.EventHandler(this.ItemLabelDesigner_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
