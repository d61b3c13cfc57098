/*
 * Opens one product label file in the embedded label designer and fills its data fields from a
 * single product. When the form loads, it locks the designer to that one file and makes sure the
 * file exists. It then prices the product as a one-unit sale line and runs the tax rules on it.
 * Next it opens the label and builds a fixed, ordered list of field values, which it shows in an
 * editor dialog. Only if that dialog returns OK are the values pushed into the designer by
 * position. Callers must set LabelFilePath, _Product and LabelDesignMode before the form is shown,
 * because Load reads all three and nothing else assigns them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElteRio.Barcoder;
using ElteRio.Common;
using enContentType = ElteRio.Common.enContentType;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MachineLearning;
using ElteRio.Windows;
using ElteRio.Windows.Theme;

namespace ElteRio.LinkedPOS
{
    public partial class ProductLabelDesigner : ThemedForm
    {
        /// <summary>
        /// CLocale.SetLayout is applied to the form before InitializeComponent creates the designer
        /// control and sets its properties, so the locale layout is in place before any child
        /// control exists.
        /// </summary>
        public ProductLabelDesigner()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Backing field for LabelDesignMode. It is read only in the Load handler:
        /// enObjectMode.Update makes the second argument of OpenLabelFromFile true, and every other
        /// value makes it false.
        /// </summary>
        private enObjectMode m_LabelDesignMode;
        public enObjectMode LabelDesignMode
        {
            get { return m_LabelDesignMode; }
            set { m_LabelDesignMode = value; }
        }

        /// <summary>
        /// Path of the label file to edit. It defaults to an empty string, so it must be assigned
        /// before the form loads, because Load passes it to File.Exists, File.Create and
        /// OpenLabelFromFile.
        /// </summary>
        private string m_LabelFilePath = "";
        public string LabelFilePath
        {
            get { return m_LabelFilePath; }
            set { m_LabelFilePath = value; }
        }


       /// <summary>
       /// Starts as a new, empty VMItem, so Load always has an object to read even if the caller
       /// never assigns _Product. The setter replaces the whole object rather than copying its
       /// values.
       /// </summary>
       private VMItem m_Product = new VMItem();
        public VMItem _Product
        {
            get { return m_Product; }
            set { m_Product = value; }
        }

        /// <summary>
        /// Drives the whole editing session in a fixed order: configure the control, ensure the
        /// file exists, price the item, open the label, collect field values, then push them and
        /// refresh. Each step depends on the one before it.
        /// </summary>
        private void ItemLabelDesigner_Load(object sender, EventArgs e)
        {
            // Skipped inside the forms designer, so design time never touches the file system,
            // CClientContext or the localisation lookups below.
            if (DesignMode)
                return;

            // These three settings override the true values set in InitializeComponent. The user
            // can then only edit the file chosen by the caller and cannot open, create or close a
            // different label from inside the control.
            ctrLabelDesigner.AllowCreatingNewLabel = false;
            ctrLabelDesigner.AllowOpeningExistingLabel = false;
            ctrLabelDesigner.AllowClosingLabel = false;
            ctrLabelDesigner.ApplicationMode = enApplicationMode.ItemLabel;
            // The workspace is built from the process's current directory at load time, not from
            // where the executable lives. A different working directory therefore gives a
            // different Labels folder.
            ctrLabelDesigner.WorkspacePath = Path.Combine(Environment.CurrentDirectory, "Labels");

            // If the file is missing, an empty file is created. The using block disposes the
            // returned FileStream straight away, so the handle is released before
            // OpenLabelFromFile reads the same path. An existing file is left untouched.
            if (!File.Exists(LabelFilePath))
            {
                using (File.Create(LabelFilePath))
                {
                    // nothing to do
                }
            }

            // Builds a one-unit sale line for the product so the POS tax rules can work out the
            // label prices. Price, taxable amount and net price all start at the selling price,
            // rounded to CLocale.DigitsAfterDecimalInAmount. Math.Round on a decimal rounds a
            // midpoint to even: with 2 digits, 12.345 becomes 12.34 and 12.355 becomes 12.36.
            // Discount and tax start at zero, and all totals start at zero.
            VMSaleOrderItemSold item = new VMSaleOrderItemSold()
            {
                SerialNumber = 1,
                Item = _Product,
                ItemIdFK = _Product.ItemIdPK,
                PricePerUnit = Math.Round(_Product.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                PriceDiscountAmount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount),
                PriceTaxableAmount = Math.Round(_Product.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                PriceTaxAmount = Math.Round(0.0M, CLocale.DigitsAfterDecimalInAmount),
                PriceNetPerUnit = Math.Round(_Product.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                QuantitySold = 1.0M,
                ItemSubTotal = 0,
                ItemTotalDiscount = 0.0M,
                ItemTaxableSubTotal = 0.0M,
                ItemTotalTax = 0.0M,
                ItemTotal = 0.0M

            };
            // Only bit 0 of PriceInclusiveTaxes decides which rule set runs. For example, a value
            // of 3 (binary 11) gives 3 & 1 = 1 and selects the inclusive-tax rules, while a value
            // of 2 (binary 10) gives 0 and selects ApplySaleOrderItemTaxRules. Any other bits are
            // ignored here.
            int priceInclusiveTaxes = _Product.PriceInclusiveTaxes;

            if ((priceInclusiveTaxes & 0x01) == 0x01)
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemPriceInclusiveTaxRules(item, false, true);
            else
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemTaxRules(item);

            // The label is opened only after the file is certain to exist. It is opened before the
            // dialog, so it is already loaded even if the user then cancels.
            ctrLabelDesigner.OpenLabelFromFile(LabelFilePath, LabelDesignMode == enObjectMode.Update);


            // The order of this list matters. The // 0 to // 46 markers are the indexes read back
            // by position in the AddUpdateField calls below. Inserting, removing or reordering an
            // entry here shifts every later index, unless the matching fields[n] references are
            // changed in step. The list holds 47 entries.
            List<CFieldValue> fields = new List<CFieldValue>();
            // SequenceNumber is a number and is turned into text with ToString. Every FieldValue
            // in this list is a string, whatever its content type.
            fields.Add(new CFieldValue() // 0
            {
                FieldName = CLocale.GetTextByName("COL_SYSTEM_CODE", "System Code"),
                FieldValue = _Product.SequenceNumber.ToString(),
                FieldValueType = enContentType.Number
            });
            fields.Add(new CFieldValue() // 1
            {
                FieldName = CLocale.GetTextByName("COL_ITEM_CODE", "Item Code"),
                FieldValue = _Product.ItemCode,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 2
            {
                FieldName = CLocale.GetTextByName("COL_INT_ITEM_CODE", "Internal Item Code"),
                FieldValue = _Product.InternalItemCode,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 3
            {
                FieldName = CLocale.GetTextByName("COL_INTL_ITEM_CODE", "International Item Code"),
                FieldValue = _Product.InternationalItemCode,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 4
            {
                FieldName = CLocale.GetTextByName("COL_EXTERNAL_CODE", "External Code"),
                FieldValue = _Product.ExternalItemCode,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 5
            {
                FieldName = CLocale.GetTextByName("COL_NAME", "Name"),
                FieldValue = _Product.ItemName,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 6
            {
                FieldName = CLocale.GetTextByName("COL_COLOR", "Color"),
                FieldValue = _Product.ItemColor,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 7
            {
                FieldName = CLocale.GetTextByName("COL_SIZE", "Size"),
                FieldValue = _Product.ItemSize,
                FieldValueType = enContentType.Code
            });
            // Entries 8 to 12 read from the sale line item, not from _Product. They therefore show
            // the amounts as left by whichever tax rule ran above, formatted with the same number
            // of decimal digits used for the rounding.
            fields.Add(new CFieldValue() // 8
            {
                FieldName = CLocale.GetTextByName("COL_PRICE", "Price"),
                FieldValue = CFormatHelper.FormatNumber(item.PricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                FieldValueType = enContentType.Amount
            });
            // The discount was set to zero and the tax rules may change it, so this entry reflects
            // the item after those rules ran, not a fixed zero.
            fields.Add(new CFieldValue() // 9
            {
                FieldName = CLocale.GetTextByName("COL_DISCOUNT", "Discount"),
                FieldValue = CFormatHelper.FormatNumber(item.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount),
                FieldValueType = enContentType.Amount
            });
            fields.Add(new CFieldValue() // 10
            {
                FieldName = CLocale.GetTextByName("PRICE_BEFORE_TAX", "Price Before Tax"),
                FieldValue = CFormatHelper.FormatNumber(item.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount),
                FieldValueType = enContentType.Amount
            });
            fields.Add(new CFieldValue() // 11
            {
                FieldName = CLocale.GetTextByName("TAX", "Tax"),
                FieldValue = CFormatHelper.FormatNumber(item.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount),
                FieldValueType = enContentType.Amount
            });
            fields.Add(new CFieldValue() // 12
            {
                FieldName = CLocale.GetTextByName("PRICE_AFTER_TAX", "Price After Tax"),
                FieldValue = CFormatHelper.FormatNumber(item.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount),
                FieldValueType = enContentType.Amount
            });

            // Entries 13 to 46 copy product attributes as they are. Apart from ReOrderLevel, which
            // goes through ToString, each one is a string property passed straight through.
            fields.Add(new CFieldValue() // 13
            {
                FieldName = CLocale.GetTextByName("COL_UOM", "Unit Of Measures"),
                FieldValue = _Product.UnitOfMeasureName,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 14
            {
                FieldName = CLocale.GetTextByName("COL_DEPARTMENT", "Department"),
                FieldValue = _Product.DepartmentName,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 15
            {
                FieldName = CLocale.GetTextByName("COL_SECTION", "Section"),
                FieldValue = _Product.SectionName,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 16
            {
                FieldName = CLocale.GetTextByName("COL_CATEGORY", "Category"),
                FieldValue = _Product.CategoryName,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 17
            {
                FieldName = CLocale.GetTextByName("COL_SUBCATEGORY", "Sub Category"),
                FieldValue = _Product.SubCategoryName,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 18
            {
                FieldName = CLocale.GetTextByName("COL_BRAND", "Brand"),
                FieldValue = _Product.BrandName,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 19
            {
                FieldName = CLocale.GetTextByName("COL_MANUFACTURER", "Manufacturer"),
                FieldValue = _Product.ManufacturerName,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 20
            {
                FieldName = CLocale.GetTextByName("COL_FOR_GNDR_GP", "For Gender Group"),
                FieldValue = _Product.ForGenderGroup,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 21
            {
                FieldName = CLocale.GetTextByName("COL_FOR_AGE_GP", "For Age Group"),
                FieldValue = _Product.ForAgeGroup,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 22
            {
                FieldName = CLocale.GetTextByName("COL_FOR_SEASON", "For Season"),
                FieldValue = _Product.ForSeason,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 23
            {
                FieldName = CLocale.GetTextByName("COL_FORMULA", "Formula"),
                FieldValue = _Product.ItemFormula,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 24
            {
                FieldName = CLocale.GetTextByName("COL_INGREDIENTS", "Ingredients"),
                FieldValue = _Product.ItemIngredients,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 25
            {
                FieldName = CLocale.GetTextByName("COL_QUALITY_GP", "Quality"),
                FieldValue = _Product.QualityGroup,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 26
            {
                FieldName = CLocale.GetTextByName("COL_RACK", "Rack"),
                FieldValue = _Product.ItemRack,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 27
            {
                FieldName = CLocale.GetTextByName("COL_SER_NO1", "Serial Number 1"),
                FieldValue = _Product.SerialNumber1,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 28
            {
                FieldName = CLocale.GetTextByName("COL_SER_NO2", "Serial Number 2"),
                FieldValue = _Product.SerialNumber2,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 29
            {
                FieldName = CLocale.GetTextByName("COL_SER_NO3", "Serial Number 3"),
                FieldValue = _Product.SerialNumber3,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 30
            {
                FieldName = CLocale.GetTextByName("COL_SEARCH_TAGS", "Search Tags"),
                FieldValue = _Product.ItemTags,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 31
            {
                FieldName = CLocale.GetTextByName("COL_PROPERTY1", "Property 1"),
                FieldValue = _Product.Property1,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 32
            {
                FieldName = CLocale.GetTextByName("COL_PROPERTY2", "Property 2"),
                FieldValue = _Product.Property2,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 33
            {
                FieldName = CLocale.GetTextByName("COL_PROPERTY3", "Property 3"),
                FieldValue = _Product.Property3,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 34
            {
                FieldName = CLocale.GetTextByName("COL_PROPERTY4", "Property 4"),
                FieldValue = _Product.Property4,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 35
            {
                FieldName = CLocale.GetTextByName("COL_PROPERTY5", "Property 5"),
                FieldValue = _Product.Property5,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 36
            {
                FieldName = CLocale.GetTextByName("COL_PROPERTY6", "Property 6"),
                FieldValue = _Product.Property6,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 37
            {
                FieldName = CLocale.GetTextByName("COL_SHORT_NAME", "Short Name"),
                FieldValue = _Product.ItemShortName,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 38
            {
                FieldName = CLocale.GetTextByName("COL_DESCRIPTION", "Description"),
                FieldValue = _Product.ItemDescription,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 39
            {
                FieldName = CLocale.GetTextByName("COL_DESIGN", "Design"),
                FieldValue = _Product.ItemDesign,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 40
            {
                FieldName = CLocale.GetTextByName("COL_FLAVOR", "Flavor"),
                FieldValue = _Product.ItemFlavor,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 41
            {
                FieldName = CLocale.GetTextByName("COL_PACKAGING", "Packaging"),
                FieldValue = _Product.ItemPackaging,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 42
            {
                FieldName = CLocale.GetTextByName("COL_SMELL", "Smell"),
                FieldValue = _Product.ItemSmell,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 43
            {
                FieldName = CLocale.GetTextByName("COL_TASTE", "Taste"),
                FieldValue = _Product.ItemTaste,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 44
            {
                FieldName = CLocale.GetTextByName("COL_TEXTURE", "Texture"),
                FieldValue = _Product.ItemTexture,
                FieldValueType = enContentType.Code
            });
            fields.Add(new CFieldValue() // 45
            {
                FieldName = CLocale.GetTextByName("COL_WEIGHT", "Weight"),
                FieldValue = _Product.ItemWeight,
                FieldValueType = enContentType.Code
            });
            // Although ReOrderLevel is converted from a non-string value, it is tagged as Code
            // here and pushed as typeof(string) below, not as a number.
            fields.Add(new CFieldValue() // 46
            {
                FieldName = CLocale.GetTextByName("RE_ORDER_LEVEL", "Re Order Level"),
                FieldValue = _Product.ReOrderLevel.ToString(),
                FieldValueType = enContentType.Code
            });

            // The dialog is given this same list instance. The values read back after it closes
            // come from these same CFieldValue objects, so whatever the dialog leaves in them is
            // what reaches the label. The using block disposes the dialog before the fields are
            // pushed.
            using (LabelFieldValueEditorDialog dlg = new LabelFieldValueEditorDialog())
            {
                dlg.Fields = fields;

                // Any result other than OK closes the form and skips pushing fields. Close raises
                // FormClosing, where CloseLabel is consulted. If it returns false, the close is
                // cancelled and the form stays open with the label loaded but no field values
                // pushed.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    // dialog is cancelled
                    this.Close();
                    return;
                }
            }

            // Each call passes a fixed key, a localised caption using the same CLocale lookup as
            // the list entry, a value type and the edited text, in that order. The key stays the
            // same in every language, while the caption follows the locale. The fields[n] index
            // must match the entry's position in the list above.
            ctrLabelDesigner.AddUpdateField("SequenceNumber", CLocale.GetTextByName("COL_SYSTEM_CODE", "System Code"), typeof(int), fields[0].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemCode", CLocale.GetTextByName("COL_ITEM_CODE", "Item Code"), typeof(string), fields[1].FieldValue);
            ctrLabelDesigner.AddUpdateField("InternalItemCode", CLocale.GetTextByName("COL_INT_ITEM_CODE", "Internal Item Code"), typeof(string), fields[2].FieldValue);
            ctrLabelDesigner.AddUpdateField("InternationalItemCode", CLocale.GetTextByName("COL_INTL_ITEM_CODE", "International Item Code"), typeof(string), fields[3].FieldValue);
            ctrLabelDesigner.AddUpdateField("ExternalItemCode", CLocale.GetTextByName("COL_EXTERNAL_CODE", "External Code"), typeof(string), fields[4].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemName", CLocale.GetTextByName("COL_NAME", "Name"), typeof(string), fields[5].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemColor", CLocale.GetTextByName("COL_COLOR", "Color"), typeof(string), fields[6].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemSize", CLocale.GetTextByName("COL_SIZE", "Size"), typeof(string), fields[7].FieldValue);
            // Entries 8 to 12 are declared as decimal, but their values are the formatted strings
            // produced by CFormatHelper.FormatNumber above, not decimal objects.
            ctrLabelDesigner.AddUpdateField("PricePerUnit", CLocale.GetTextByName("COL_PRICE", "Price"), typeof(decimal), fields[8].FieldValue);
            ctrLabelDesigner.AddUpdateField("PriceDiscountAmount", CLocale.GetTextByName("COL_DISCOUNT", "Discount"), typeof(decimal), fields[9].FieldValue);
            ctrLabelDesigner.AddUpdateField("PriceTaxableAmount", CLocale.GetTextByName("PRICE_BEFORE_TAX", "Price Before Tax"), typeof(decimal), fields[10].FieldValue);
            ctrLabelDesigner.AddUpdateField("PriceTaxAmount", CLocale.GetTextByName("TAX", "Tax"), typeof(decimal), fields[11].FieldValue);
            ctrLabelDesigner.AddUpdateField("PriceNetPerUnit", CLocale.GetTextByName("PRICE_AFTER_TAX", "Price After Tax"), typeof(decimal), fields[12].FieldValue);

            // From here to the end, every field is declared typeof(string), including
            // ReOrderLevel, whose value began as a number.
            ctrLabelDesigner.AddUpdateField("UnitOfMeasureName", CLocale.GetTextByName("COL_UOM", "Unit Of Measures"), typeof(string), fields[13].FieldValue);
            ctrLabelDesigner.AddUpdateField("DepartmentName", CLocale.GetTextByName("COL_DEPARTMENT", "Department"), typeof(string), fields[14].FieldValue);
            ctrLabelDesigner.AddUpdateField("SectionName", CLocale.GetTextByName("COL_SECTION", "Section"), typeof(string), fields[15].FieldValue);
            ctrLabelDesigner.AddUpdateField("CategoryName", CLocale.GetTextByName("COL_CATEGORY", "Category"), typeof(string), fields[16].FieldValue);
            ctrLabelDesigner.AddUpdateField("SubCategoryName", CLocale.GetTextByName("COL_SUBCATEGORY", "Sub Category"), typeof(string), fields[17].FieldValue);
            ctrLabelDesigner.AddUpdateField("BrandName", CLocale.GetTextByName("COL_BRAND", "Brand"), typeof(string), fields[18].FieldValue);
            ctrLabelDesigner.AddUpdateField("ManufacturerName", CLocale.GetTextByName("COL_MANUFACTURER", "Manufacturer"), typeof(string), fields[19].FieldValue);
            ctrLabelDesigner.AddUpdateField("ForGenderGroup", CLocale.GetTextByName("COL_FOR_GNDR_GP", "For Gender Group"), typeof(string), fields[20].FieldValue);
            ctrLabelDesigner.AddUpdateField("ForAgeGroup", CLocale.GetTextByName("COL_FOR_AGE_GP", "For Age Group"), typeof(string), fields[21].FieldValue);
            ctrLabelDesigner.AddUpdateField("ForSeason", CLocale.GetTextByName("COL_FOR_SEASON", "For Season"), typeof(string), fields[22].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemFormula", CLocale.GetTextByName("COL_FORMULA", "Formula"), typeof(string), fields[23].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemIngredients", CLocale.GetTextByName("COL_INGREDIENTS", "Ingredients"), typeof(string), fields[24].FieldValue);
            ctrLabelDesigner.AddUpdateField("QualityGroup", CLocale.GetTextByName("COL_QUALITY_GP", "Quality"), typeof(string), fields[25].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemRack", CLocale.GetTextByName("COL_RACK", "Rack"), typeof(string), fields[26].FieldValue);
            ctrLabelDesigner.AddUpdateField("SerialNumber1", CLocale.GetTextByName("COL_SER_NO1", "Serial Number 1"), typeof(string), fields[27].FieldValue);
            ctrLabelDesigner.AddUpdateField("SerialNumber2", CLocale.GetTextByName("COL_SER_NO2", "Serial Number 2"), typeof(string), fields[28].FieldValue);
            ctrLabelDesigner.AddUpdateField("SerialNumber3", CLocale.GetTextByName("COL_SER_NO3", "Serial Number 3"), typeof(string), fields[29].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemTags", CLocale.GetTextByName("COL_SEARCH_TAGS", "Search Tags"), typeof(string), fields[30].FieldValue);
            ctrLabelDesigner.AddUpdateField("Property1", CLocale.GetTextByName("COL_PROPERTY1", "Property 1"), typeof(string), fields[31].FieldValue);
            ctrLabelDesigner.AddUpdateField("Property2", CLocale.GetTextByName("COL_PROPERTY2", "Property 2"), typeof(string), fields[32].FieldValue);
            ctrLabelDesigner.AddUpdateField("Property3", CLocale.GetTextByName("COL_PROPERTY3", "Property 3"), typeof(string), fields[33].FieldValue);
            ctrLabelDesigner.AddUpdateField("Property4", CLocale.GetTextByName("COL_PROPERTY4", "Property 4"), typeof(string), fields[34].FieldValue);
            ctrLabelDesigner.AddUpdateField("Property5", CLocale.GetTextByName("COL_PROPERTY5", "Property 5"), typeof(string), fields[35].FieldValue);
            ctrLabelDesigner.AddUpdateField("Property6", CLocale.GetTextByName("COL_PROPERTY6", "Property 6"), typeof(string), fields[36].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemShortName", CLocale.GetTextByName("COL_SHORT_NAME", "Short Name"), typeof(string), fields[37].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemDescription", CLocale.GetTextByName("COL_DESCRIPTION", "Description"), typeof(string), fields[38].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemDesign", CLocale.GetTextByName("COL_DESIGN", "Design"), typeof(string), fields[39].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemFlavor", CLocale.GetTextByName("COL_FLAVOR", "Flavor"), typeof(string), fields[40].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemPackaging", CLocale.GetTextByName("COL_PACKAGING", "Packaging"), typeof(string), fields[41].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemSmell", CLocale.GetTextByName("COL_SMELL", "Smell"), typeof(string), fields[42].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemTaste", CLocale.GetTextByName("COL_TASTE", "Taste"), typeof(string), fields[43].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemTexture", CLocale.GetTextByName("COL_TEXTURE", "Texture"), typeof(string), fields[44].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemWeight", CLocale.GetTextByName("COL_WEIGHT", "Weight"), typeof(string), fields[45].FieldValue);
            ctrLabelDesigner.AddUpdateField("ReOrderLevel", CLocale.GetTextByName("RE_ORDER_LEVEL", "Re Order Level"), typeof(string), fields[46].FieldValue);

            // The views are refreshed once, after every field has been added or updated, so the
            // label shows all the edited values together. This runs only when the dialog returned
            // OK.
            ctrLabelDesigner.UpdateAllViews();
        }

        /// <summary>
        /// Runs on every close, including the one from a cancelled dialog in Load. CloseLabel
        /// decides whether the form may close: a false result sets e.Cancel and keeps the form open
        /// with the label still loaded.
        /// </summary>
        private void ProductLabelDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ctrLabelDesigner.CloseLabel())
                e.Cancel = true;            
        }

    }
}
