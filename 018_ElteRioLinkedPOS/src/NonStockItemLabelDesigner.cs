/*
 * Lets the user lay out a label for one item in the embedded label designer and fills the label's
 * data fields from that item. On Load the form locks the designer to the single file at
 * LabelFilePath and builds a one-unit sale line from _Item. It runs that line through the
 * LinkedPOS tax rules and lists 47 captioned field values. The values pass through
 * LabelFieldValueEditorDialog; on OK each one is registered on the designer under a fixed field
 * name and the views are refreshed, otherwise the form asks to close. _Item, LabelFilePath and
 * LabelDesignMode are read only in Load, so they must be set before the form is shown.
 */
using ElteRio.Barcoder;
using ElteRio.Barcoder.BarcodeDesigner;
using ElteRio.Common;
using enContentType = ElteRio.Common.enContentType;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class NonStockItemLabelDesigner : ThemedForm
    {
        /// <summary>
        /// Starts as an empty VMItem rather than null, so Load can read its members even if no item
        /// was assigned through _Item.
        /// </summary>
        private VMItem m_Item = new VMItem();

        /// <summary>
        /// Decides how the label file is opened: OpenLabelFromFile receives true only when this is
        /// enObjectMode.Edit, and false for every other value.
        /// </summary>
        public enObjectMode LabelDesignMode { get; set; }

        /// <summary>
        /// The item whose data fills the label fields; Load reads it once, so assigning a new item
        /// after the form has loaded changes nothing on screen.
        /// </summary>
        public VMItem _Item { get => m_Item; set => m_Item = value; }
        /// <summary>
        /// Path of the label file the designer opens; Load creates an empty file here if none
        /// exists yet.
        /// </summary>
        public string LabelFilePath { get; set; } = "";

        public NonStockItemLabelDesigner()
        {
            // CLocale.SetLayout is applied to the form before InitializeComponent creates
            // ctrLabelDesigner and adds it to Controls.
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Runs every step in a fixed order: lock the designer, make sure the file exists, price
        /// the item, open the label, let the user edit values, then push the values into the label.
        /// The field registration comes after the label is opened, so the fields are added to the
        /// open label.
        /// </summary>
        private void NonStockItemLabelDesigner_Load(object sender, EventArgs e)
        {
            // In the forms designer DesignMode is true, so the file access and the LinkedPOS calls
            // below are skipped there.
            if (DesignMode)
            {
                return;
            }

            // Overrides the permissive defaults set in InitializeComponent, so the user cannot
            // create, open or close other labels and the designer stays on the one file at
            // LabelFilePath.
            ctrLabelDesigner.AllowCreatingNewLabel = false;
            ctrLabelDesigner.AllowOpeningExistingLabel = false;
            ctrLabelDesigner.AllowClosingLabel = false;

            // ApplicationMode is set to DesignLabelMode again here, the same value
            // InitializeComponent gives it.
            ctrLabelDesigner.ApplicationMode = enApplicationMode.DesignLabelMode;
            // Environment.CurrentDirectory is the process working directory, which is not
            // necessarily the folder of the executable, so the Labels workspace follows wherever
            // the process was started from.
            ctrLabelDesigner.WorkspacePath = Path.Combine(Environment.CurrentDirectory, "Labels");

            // An existing file is left as it is. A missing one is created empty and its handle is
            // disposed at once, so OpenLabelFromFile finds a file that is not still held open.
            if (!File.Exists(LabelFilePath))
            {
                File.Create(LabelFilePath).Dispose();
            }

            // A single sale line: serial 1, quantity 1, unit prices equal to the selling price
            // with zero discount and tax, and all totals zero. Math.Round rounds half to even by
            // default, so with 2 amount digits 12.345 becomes 12.34 and 12.355 becomes 12.36.
            VMSaleOrderItemSold item = new VMSaleOrderItemSold
            {
                SerialNumber = 1,
                Item = _Item,
                ItemIdFK = _Item.ItemIdPK,

                PricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                PriceDiscountAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                PriceTaxableAmount = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                PriceTaxAmount = Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount),
                PriceNetPerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount),

                QuantitySold = 1.0m,

                ItemSubTotal = 0,
                ItemTotalDiscount = 0.0m,
                ItemTaxableSubTotal = 0.0m,
                ItemTotalTax = 0.0m,
                ItemTotal = 0.0m,
            };

            var k = _Item.PriceInclusiveTaxes;
            // Only bit 0 of PriceInclusiveTaxes picks the branch. A value of 3 gives 3 & 1 = 1 and
            // takes the inclusive rules; a value of 2 gives 0 and takes the ordinary tax rules.
            if ((_Item.PriceInclusiveTaxes & 1) == 1)
            {
                // The item line is handed to the LinkedPOS inclusive-tax rules with the flags
                // false and true. The price fields are read only after this call, so whatever it
                // sets is what the label shows.
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemPriceInclusiveTaxRules(item, false, true);
            }
            else
            {
                // Otherwise the ordinary tax rules are applied to the same line, and the price
                // fields are again read only after the call returns.
                CClientContext.Current.LinkedPOS.ApplySaleOrderItemTaxRules(item);
            }

            // The label is opened before any field is registered, so the AddUpdateField calls
            // below apply to this label.
            ctrLabelDesigner.OpenLabelFromFile(LabelFilePath, LabelDesignMode == enObjectMode.Edit);

            // The list order is a contract: the AddUpdateField calls below read entries by
            // position, 0 through 46. Inserting or removing an entry here shifts every later index
            // and sends values to the wrong label fields. Price entries are formatted from the
            // taxed sale line, while all the others come straight from _Item.
            List<CFieldValue> lstFields = new List<CFieldValue>
            {
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_SYSTEM_CODE", "System Code"), FieldValue = _Item.SequenceNumber.ToString(), FieldValueType = enContentType.Number },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_ITEM_CODE", "Item Code"), FieldValue = _Item.ItemCode, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_INT_ITEM_CODE", "Internal Item Code"), FieldValue = _Item.InternalItemCode, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_INTL_ITEM_CODE", "International Item Code"), FieldValue = _Item.InternationalItemCode, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_EXTERNAL_CODE", "External Code"), FieldValue = _Item.ExternalItemCode, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_NAME", "Name"), FieldValue = _Item.ItemName, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_COLOR", "Color"), FieldValue = _Item.ItemColor, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_SIZE", "Size"), FieldValue = _Item.ItemSize, FieldValueType = enContentType.Text },

                new CFieldValue { FieldName = CLocale.GetTextByName("COL_PRICE", "Price"), FieldValue = CFormatHelper.FormatNumber(item.PricePerUnit, CLocale.DigitsAfterDecimalInAmount), FieldValueType = enContentType.Currency },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_DISCOUNT", "Discount"), FieldValue =  CFormatHelper.FormatNumber(item.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount), FieldValueType = enContentType.Currency },
                new CFieldValue { FieldName = CLocale.GetTextByName("PRICE_BEFORE_TAX", "Price Before Tax"), FieldValue =  CFormatHelper.FormatNumber(item.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount), FieldValueType = enContentType.Currency },
                new CFieldValue { FieldName = CLocale.GetTextByName("TAX", "Tax"), FieldValue =  CFormatHelper.FormatNumber(item.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount), FieldValueType = enContentType.Currency },
                new CFieldValue { FieldName = CLocale.GetTextByName("PRICE_AFTER_TAX", "Price After Tax"), FieldValue =  CFormatHelper.FormatNumber(item.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount), FieldValueType = enContentType.Currency },

                new CFieldValue { FieldName = CLocale.GetTextByName("COL_UOM", "Unit Of Measures"), FieldValue = _Item.UnitOfMeasureName, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_DEPARTMENT", "Department"), FieldValue = _Item.DepartmentName, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_SECTION", "Section"), FieldValue = _Item.SectionName, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_CATEGORY", "Category"), FieldValue = _Item.CategoryName, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_SUBCATEGORY", "Sub Category"), FieldValue = _Item.SubCategoryName, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_BRAND", "Brand"), FieldValue = _Item.BrandName, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_MANUFACTURER", "Manufacturer"), FieldValue = _Item.ManufacturerName, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_FOR_GNDR_GP", "For Gender Group"), FieldValue = _Item.ForGenderGroup, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_FOR_AGE_GP", "For Age Group"), FieldValue = _Item.ForAgeGroup, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_FOR_SEASON", "For Season"), FieldValue = _Item.ForSeason, FieldValueType = enContentType.Text },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_FORMULA", "Formula"), FieldValue = _Item.ItemFormula, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_INGREDIENTS", "Ingredients"), FieldValue = _Item.ItemIngredients, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_QUALITY_GP", "Quality"), FieldValue = _Item.QualityGroup, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_RACK", "Rack"), FieldValue = _Item.ItemRack, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_SER_NO1", "Serial Number 1"), FieldValue = _Item.SerialNumber1, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_SER_NO2", "Serial Number 2"), FieldValue = _Item.SerialNumber2, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_SER_NO3", "Serial Number 3"), FieldValue = _Item.SerialNumber3, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_SEARCH_TAGS", "Search Tags"), FieldValue = _Item.ItemTags, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY1", "Property 1"), FieldValue = _Item.Property1, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY2", "Property 2"), FieldValue = _Item.Property2, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY3", "Property 3"), FieldValue = _Item.Property3, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY4", "Property 4"), FieldValue = _Item.Property4, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY5", "Property 5"), FieldValue = _Item.Property5, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_PROPERTY6", "Property 6"), FieldValue = _Item.Property6, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_SHORT_NAME", "Short Name"), FieldValue = _Item.ItemShortName, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_DESCRIPTION", "Description"), FieldValue = _Item.ItemDescription, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_DESIGN", "Design"), FieldValue = _Item.ItemDesign, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_FLAVOR", "Flavor"), FieldValue = _Item.ItemFlavor, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_PACKAGING", "Packaging"), FieldValue = _Item.ItemPackaging, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_SMELL", "Smell"), FieldValue = _Item.ItemSmell, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_TASTE", "Taste"), FieldValue = _Item.ItemTaste, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_TEXTURE", "Texture"), FieldValue = _Item.ItemTexture, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("COL_WEIGHT", "Weight"), FieldValue = _Item.ItemWeight, FieldValueType = enContentType.Text  },
                new CFieldValue { FieldName = CLocale.GetTextByName("RE_ORDER_LEVEL", "Re Order Level"), FieldValue = _Item.ReOrderLevel.ToString(), FieldValueType = enContentType.Text  },
            };

            // The using block disposes the dialog on both the OK and the cancel path, including
            // the early return.
            using (LabelFieldValueEditorDialog dialog = new LabelFieldValueEditorDialog())
            {
                // The dialog gets the same list instance that is indexed afterwards, so the label
                // receives whatever the entries hold once the dialog closes.
                dialog.Fields = lstFields;

                // Any result other than OK, including closing the dialog window, abandons loading
                // without registering any fields.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    // Close raises FormClosing, so CloseLabel still runs on this path and can keep
                    // the form open by returning false.
                    Close();
                    return;
                }
            }

            // Each call passes the internal field name, the localized caption (looked up with the
            // same key as its list entry), the declared value type and the value from the list.
            // SequenceNumber is the only field registered as int.
            ctrLabelDesigner.AddUpdateField("SequenceNumber", CLocale.GetTextByName("COL_SYSTEM_CODE", "System Code"), typeof(int), lstFields[0].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemCode", CLocale.GetTextByName("COL_ITEM_CODE", "Item Code"), typeof(string), lstFields[1].FieldValue);
            ctrLabelDesigner.AddUpdateField("InternalItemCode", CLocale.GetTextByName("COL_INT_ITEM_CODE", "Internal Item Code"), typeof(string), lstFields[2].FieldValue);
            ctrLabelDesigner.AddUpdateField("InternationalItemCode", CLocale.GetTextByName("COL_INTL_ITEM_CODE", "International Item Code"), typeof(string), lstFields[3].FieldValue);
            ctrLabelDesigner.AddUpdateField("ExternalItemCode", CLocale.GetTextByName("COL_EXTERNAL_CODE", "External Code"), typeof(string), lstFields[4].FieldValue);
            ctrLabelDesigner.AddUpdateField("ItemName", CLocale.GetTextByName("COL_NAME", "Name"), typeof(string), lstFields[5].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemColor", CLocale.GetTextByName("COL_COLOR", "Color"), typeof(string), lstFields[6].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemSize", CLocale.GetTextByName("COL_SIZE", "Size"), typeof(string), lstFields[7].FieldValue );

            // The five price fields are registered as decimal, but their values are the strings
            // formatted by CFormatHelper with the locale's amount digits.
            ctrLabelDesigner.AddUpdateField("PricePerUnit", CLocale.GetTextByName("COL_PRICE", "Price"), typeof(decimal), lstFields[8].FieldValue );
            ctrLabelDesigner.AddUpdateField("PriceDiscountAmount", CLocale.GetTextByName("COL_DISCOUNT", "Discount"), typeof(decimal), lstFields[9].FieldValue );
            ctrLabelDesigner.AddUpdateField("PriceTaxableAmount", CLocale.GetTextByName("PRICE_BEFORE_TAX", "Price Before Tax"), typeof(decimal), lstFields[10].FieldValue );
            ctrLabelDesigner.AddUpdateField("PriceTaxAmount", CLocale.GetTextByName("TAX", "Tax"), typeof(decimal), lstFields[11].FieldValue );
            ctrLabelDesigner.AddUpdateField("PriceNetPerUnit", CLocale.GetTextByName("PRICE_AFTER_TAX", "Price After Tax"), typeof(decimal), lstFields[12].FieldValue );

            // From here on every field is registered as string, in the same order as the list.
            ctrLabelDesigner.AddUpdateField("UnitOfMeasureName", CLocale.GetTextByName("COL_UOM", "Unit Of Measures"), typeof(string), lstFields[13].FieldValue);
            ctrLabelDesigner.AddUpdateField("DepartmentName", CLocale.GetTextByName("COL_DEPARTMENT", "Department"), typeof(string), lstFields[14].FieldValue );
            ctrLabelDesigner.AddUpdateField("SectionName", CLocale.GetTextByName("COL_SECTION", "Section"), typeof(string), lstFields[15].FieldValue );
            ctrLabelDesigner.AddUpdateField("CategoryName", CLocale.GetTextByName("COL_CATEGORY", "Category"), typeof(string), lstFields[16].FieldValue );
            ctrLabelDesigner.AddUpdateField("SubCategoryName", CLocale.GetTextByName("COL_SUBCATEGORY", "Sub Category"), typeof(string), lstFields[17].FieldValue );
            ctrLabelDesigner.AddUpdateField("BrandName", CLocale.GetTextByName("COL_BRAND", "Brand"), typeof(string), lstFields[18].FieldValue );
            ctrLabelDesigner.AddUpdateField("ManufacturerName", CLocale.GetTextByName("COL_MANUFACTURER", "Manufacturer"), typeof(string), lstFields[19].FieldValue );
            ctrLabelDesigner.AddUpdateField("ForGenderGroup", CLocale.GetTextByName("COL_FOR_GNDR_GP", "For Gender Group"), typeof(string), lstFields[20].FieldValue );
            ctrLabelDesigner.AddUpdateField("ForAgeGroup", CLocale.GetTextByName("COL_FOR_AGE_GP", "For Age Group"), typeof(string), lstFields[21].FieldValue );
            ctrLabelDesigner.AddUpdateField("ForSeason", CLocale.GetTextByName("COL_FOR_SEASON", "For Season"), typeof(string), lstFields[22].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemFormula", CLocale.GetTextByName("COL_FORMULA", "Formula"), typeof(string), lstFields[23].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemIngredients", CLocale.GetTextByName("COL_INGREDIENTS", "Ingredients"), typeof(string), lstFields[24].FieldValue );
            ctrLabelDesigner.AddUpdateField("QualityGroup", CLocale.GetTextByName("COL_QUALITY_GP", "Quality"), typeof(string), lstFields[25].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemRack", CLocale.GetTextByName("COL_RACK", "Rack"), typeof(string), lstFields[26].FieldValue );
            ctrLabelDesigner.AddUpdateField("SerialNumber1", CLocale.GetTextByName("COL_SER_NO1", "Serial Number 1"), typeof(string), lstFields[27].FieldValue );
            ctrLabelDesigner.AddUpdateField("SerialNumber2", CLocale.GetTextByName("COL_SER_NO2", "Serial Number 2"), typeof(string), lstFields[28].FieldValue );
            ctrLabelDesigner.AddUpdateField("SerialNumber3", CLocale.GetTextByName("COL_SER_NO3", "Serial Number 3"), typeof(string), lstFields[29].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemTags", CLocale.GetTextByName("COL_SEARCH_TAGS", "Search Tags"), typeof(string), lstFields[30].FieldValue );
            ctrLabelDesigner.AddUpdateField("Property1", CLocale.GetTextByName("COL_PROPERTY1", "Property 1"), typeof(string), lstFields[31].FieldValue );
            ctrLabelDesigner.AddUpdateField("Property2", CLocale.GetTextByName("COL_PROPERTY2", "Property 2"), typeof(string), lstFields[32].FieldValue );
            ctrLabelDesigner.AddUpdateField("Property3", CLocale.GetTextByName("COL_PROPERTY3", "Property 3"), typeof(string), lstFields[33].FieldValue );
            ctrLabelDesigner.AddUpdateField("Property4", CLocale.GetTextByName("COL_PROPERTY4", "Property 4"), typeof(string), lstFields[34].FieldValue );
            ctrLabelDesigner.AddUpdateField("Property5", CLocale.GetTextByName("COL_PROPERTY5", "Property 5"), typeof(string), lstFields[35].FieldValue );
            ctrLabelDesigner.AddUpdateField("Property6", CLocale.GetTextByName("COL_PROPERTY6", "Property 6"), typeof(string), lstFields[36].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemShortName", CLocale.GetTextByName("COL_SHORT_NAME", "Short Name"), typeof(string), lstFields[37].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemDescription", CLocale.GetTextByName("COL_DESCRIPTION", "Description"), typeof(string), lstFields[38].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemDesign", CLocale.GetTextByName("COL_DESIGN", "Design"), typeof(string), lstFields[39].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemFlavor", CLocale.GetTextByName("COL_FLAVOR", "Flavor"), typeof(string), lstFields[40].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemPackaging", CLocale.GetTextByName("COL_PACKAGING", "Packaging"), typeof(string), lstFields[41].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemSmell", CLocale.GetTextByName("COL_SMELL", "Smell"), typeof(string), lstFields[42].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemTaste", CLocale.GetTextByName("COL_TASTE", "Taste"), typeof(string), lstFields[43].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemTexture", CLocale.GetTextByName("COL_TEXTURE", "Texture"), typeof(string), lstFields[44].FieldValue );
            ctrLabelDesigner.AddUpdateField("ItemWeight", CLocale.GetTextByName("COL_WEIGHT", "Weight"), typeof(string), lstFields[45].FieldValue );
            // ReOrderLevel is a number turned into text with ToString, and it is registered as
            // string to match its Text list entry.
            ctrLabelDesigner.AddUpdateField("ReOrderLevel", CLocale.GetTextByName("RE_ORDER_LEVEL", "Re Order Level"), typeof(string), lstFields[46].FieldValue );
            // Called once, after all 47 fields are registered, so the views are refreshed with the
            // complete field set.
            ctrLabelDesigner.UpdateAllViews();
        }

        /// <summary>
        /// Runs on every close, including the one requested from Load when the dialog is not
        /// confirmed.
        /// </summary>
        private void NonStockItemLabelDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CloseLabel decides whether the label may close. When it returns false, setting
            // Cancel keeps the form and the label open.
            if (!ctrLabelDesigner.CloseLabel())
            {
                e.Cancel = true;
            }
        }
    }
}
