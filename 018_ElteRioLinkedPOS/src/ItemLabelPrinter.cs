/*
 * Shows a label designer form for printing item labels from sale order items. Callers set
 * LabelFilePath and LabelItems before the form loads. The Load handler then locks the designer to
 * that one label file, creating the file empty if it is absent. It registers the first item's
 * values as named fields and expands the items into the designer's bulk label list, one entry per
 * printed copy. Closing goes through the designer, which can refuse and keep the form open, and
 * InitializeComponent builds the control and wires both handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElteRio.Barcoder;
using ElteRio.Barcoder.BarcodeDesigner;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Form hosting one LabelDesigner control that fills its client area; all label work is
    /// delegated to that control.
    /// </summary>
    public class ItemLabelPrinter : ThemedForm
    {
        private IContainer components;
        /// <summary>
        /// Holds the open label, the registered fields and the bulk label list that Load fills.
        /// </summary>
        private LabelDesigner ctrLabelDesigner;

        /// <summary>
        /// Path of the label file opened in Load; it must name a creatable file by then, because an
        /// empty or invalid path makes File.Create throw.
        /// </summary>
        private string m_LabelFilePath = "";
        public string LabelFilePath { get { return m_LabelFilePath; } set { m_LabelFilePath = value; } }

        /// <summary>
        /// Items to print, read once in Load; the setter accepts null, which Load treats like an
        /// empty list, skipping field registration and bulk labels.
        /// </summary>
        private List<VMSaleOrderItemSold> m_LabelItems = new List<VMSaleOrderItemSold>();
        public List<VMSaleOrderItemSold> LabelItems { get { return m_LabelItems; } set { m_LabelItems = value; } }

        public ItemLabelPrinter()
        {
            // SetLayout runs before InitializeComponent, so it acts on the bare form before the
            // designer control is created and added.
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void ItemLabelDesigner_Load(object sender, EventArgs e)
        {
            // Inside the forms designer the handler returns at once, so no file is touched and no
            // fields are added.
            if (DesignMode) return;

            // The title becomes the bare file name, e.g. a path ending in Labels\Shirt.lbl gives
            // "Shirt.lbl"; with a blank path the "LINKEDPOS_BARCODER" text from
            // InitializeComponent stays.
            if (!string.IsNullOrWhiteSpace(this.LabelFilePath))
                this.Text = Path.GetFileName(this.LabelFilePath);

            // These three flags override the true values set in InitializeComponent, so the user
            // cannot create, open or close a label and edits only the file given by LabelFilePath.
            ctrLabelDesigner.AllowCreatingNewLabel = false;
            ctrLabelDesigner.AllowOpeningExistingLabel = false;
            ctrLabelDesigner.AllowClosingLabel = false;

            ctrLabelDesigner.ApplicationMode = enApplicationMode.ItemLabel;
            // The workspace is the Labels folder under the process's current directory at load
            // time, which need not be the executable's folder.
            ctrLabelDesigner.WorkspacePath = Path.Combine(Environment.CurrentDirectory, "Labels");

            // A missing file is created empty and its handle is released at once by the using
            // block, so the open call below always finds an existing file.
            if (!File.Exists(this.LabelFilePath))
                using (File.Create(this.LabelFilePath)) { }

            // Runs only after the file is sure to exist, and before any fields are added, so the
            // fields are registered against the opened label.
            ctrLabelDesigner.OpenLabelFromFile(this.LabelFilePath, false);

            // Null-conditional check: a null list yields null, and null > 0 is false, so null and
            // empty lists both skip straight to UpdateAllViews.
            if (m_LabelItems?.Count > 0)
            {
                // Only the first item supplies the field values shown in the designer; the other
                // items reach the printout only through BulkLabels.
                var item = m_LabelItems[0];
                // Each call passes a field key, a caption from the locale table with an English
                // fallback, a declared type and the first item's value as text. SequenceNumber is
                // declared int, while ReOrderLevel below is declared string, although both values
                // are converted with ToString.
                ctrLabelDesigner.AddUpdateField("SequenceNumber", CLocale.GetTextByName("COL_SYSTEM_CODE", "System Code"), typeof(int), item.SequenceNumber.ToString());
                ctrLabelDesigner.AddUpdateField("ItemCode", CLocale.GetTextByName("COL_ITEM_CODE", "Item Code"), typeof(string), item.ItemCode);
                ctrLabelDesigner.AddUpdateField("InternalItemCode", CLocale.GetTextByName("COL_INT_ITEM_CODE", "Internal Item Code"), typeof(string), item.InternalItemCode);
                ctrLabelDesigner.AddUpdateField("InternationalItemCode", CLocale.GetTextByName("COL_INTL_ITEM_CODE", "International Item Code"), typeof(string), item.InternationalItemCode);
                ctrLabelDesigner.AddUpdateField("ExternalItemCode", CLocale.GetTextByName("COL_EXTERNAL_CODE", "External Code"), typeof(string), item.ExternalItemCode);
                ctrLabelDesigner.AddUpdateField("ItemName", CLocale.GetTextByName("COL_NAME", "Name"), typeof(string), item.ItemName);
                ctrLabelDesigner.AddUpdateField("ItemColor", CLocale.GetTextByName("COL_COLOR", "Color"), typeof(string), item.ItemColor);
                ctrLabelDesigner.AddUpdateField("ItemSize", CLocale.GetTextByName("COL_SIZE", "Size"), typeof(string), item.ItemSize);
                // Amount fields are declared decimal but still receive text, rounded by
                // FormatNumber to the locale's amount digit count, the same formatting used for
                // the bulk labels below.
                ctrLabelDesigner.AddUpdateField("PricePerUnit", CLocale.GetTextByName("COL_PRICE", "Price"), typeof(decimal), CFormatHelper.FormatNumber(item.PricePerUnit, CLocale.DigitsAfterDecimalInAmount));
                ctrLabelDesigner.AddUpdateField("PriceDiscountAmount", CLocale.GetTextByName("COL_DISCOUNT", "Discount"), typeof(decimal), CFormatHelper.FormatNumber(item.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount));
                ctrLabelDesigner.AddUpdateField("PriceTaxableAmount", CLocale.GetTextByName("PRICE_BEFORE_TAX", "Price Before Tax"), typeof(decimal), CFormatHelper.FormatNumber(item.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount));
                ctrLabelDesigner.AddUpdateField("PriceTaxAmount", CLocale.GetTextByName("TAX", "Tax"), typeof(decimal), CFormatHelper.FormatNumber(item.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount));
                ctrLabelDesigner.AddUpdateField("PriceNetPerUnit", CLocale.GetTextByName("PRICE_AFTER_TAX", "Price After Tax"), typeof(decimal), CFormatHelper.FormatNumber(item.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount));
                ctrLabelDesigner.AddUpdateField("UnitOfMeasureName", CLocale.GetTextByName("COL_UOM", "Unit Of Measures"), typeof(string), item.UnitOfMeasureName);
                ctrLabelDesigner.AddUpdateField("DepartmentName", CLocale.GetTextByName("COL_DEPARTMENT", "Department"), typeof(string), item.DepartmentName);
                ctrLabelDesigner.AddUpdateField("SectionName", CLocale.GetTextByName("COL_SECTION", "Section"), typeof(string), item.SectionName);
                ctrLabelDesigner.AddUpdateField("CategoryName", CLocale.GetTextByName("COL_CATEGORY", "Category"), typeof(string), item.CategoryName);
                ctrLabelDesigner.AddUpdateField("SubCategoryName", CLocale.GetTextByName("COL_SUBCATEGORY", "Sub Category"), typeof(string), item.SubCategoryName);
                ctrLabelDesigner.AddUpdateField("BrandName", CLocale.GetTextByName("COL_BRAND", "Brand"), typeof(string), item.BrandName);
                ctrLabelDesigner.AddUpdateField("ManufacturerName", CLocale.GetTextByName("COL_MANUFACTURER", "Manufacturer"), typeof(string), item.ManufacturerName);
                ctrLabelDesigner.AddUpdateField("ForGenderGroup", CLocale.GetTextByName("COL_FOR_GNDR_GP", "For Gender Group"), typeof(string), item.ForGenderGroup);
                ctrLabelDesigner.AddUpdateField("ForAgeGroup", CLocale.GetTextByName("COL_FOR_AGE_GP", "For Age Group"), typeof(string), item.ForAgeGroup);
                ctrLabelDesigner.AddUpdateField("ForSeason", CLocale.GetTextByName("COL_FOR_SEASON", "For Season"), typeof(string), item.ForSeason);
                ctrLabelDesigner.AddUpdateField("ItemFormula", CLocale.GetTextByName("COL_FORMULA", "Formula"), typeof(string), item.ItemFormula);
                ctrLabelDesigner.AddUpdateField("ItemIngredients", CLocale.GetTextByName("COL_INGREDIENTS", "Ingredients"), typeof(string), item.ItemIngredients);
                ctrLabelDesigner.AddUpdateField("QualityGroup", CLocale.GetTextByName("COL_QUALITY_GP", "Quality"), typeof(string), item.QualityGroup);
                ctrLabelDesigner.AddUpdateField("ItemRack", CLocale.GetTextByName("COL_RACK", "Rack"), typeof(string), item.ItemRack);
                ctrLabelDesigner.AddUpdateField("SerialNumber1", CLocale.GetTextByName("COL_SER_NO1", "Serial Number 1"), typeof(string), item.SerialNumber1);
                ctrLabelDesigner.AddUpdateField("SerialNumber2", CLocale.GetTextByName("COL_SER_NO2", "Serial Number 2"), typeof(string), item.SerialNumber2);
                ctrLabelDesigner.AddUpdateField("SerialNumber3", CLocale.GetTextByName("COL_SER_NO3", "Serial Number 3"), typeof(string), item.SerialNumber3);
                ctrLabelDesigner.AddUpdateField("ItemTags", CLocale.GetTextByName("COL_SEARCH_TAGS", "Search Tags"), typeof(string), item.ItemTags);
                ctrLabelDesigner.AddUpdateField("Property1", CLocale.GetTextByName("COL_PROPERTY1", "Property 1"), typeof(string), item.Property1);
                ctrLabelDesigner.AddUpdateField("Property2", CLocale.GetTextByName("COL_PROPERTY2", "Property 2"), typeof(string), item.Property2);
                ctrLabelDesigner.AddUpdateField("Property3", CLocale.GetTextByName("COL_PROPERTY3", "Property 3"), typeof(string), item.Property3);
                ctrLabelDesigner.AddUpdateField("Property4", CLocale.GetTextByName("COL_PROPERTY4", "Property 4"), typeof(string), item.Property4);
                ctrLabelDesigner.AddUpdateField("Property5", CLocale.GetTextByName("COL_PROPERTY5", "Property 5"), typeof(string), item.Property5);
                ctrLabelDesigner.AddUpdateField("Property6", CLocale.GetTextByName("COL_PROPERTY6", "Property 6"), typeof(string), item.Property6);
                ctrLabelDesigner.AddUpdateField("ItemShortName", CLocale.GetTextByName("COL_SHORT_NAME", "Short Name"), typeof(string), item.ItemShortName);
                ctrLabelDesigner.AddUpdateField("ItemDescription", CLocale.GetTextByName("COL_DESCRIPTION", "Description"), typeof(string), item.ItemDescription);
                ctrLabelDesigner.AddUpdateField("ItemDesign", CLocale.GetTextByName("COL_DESIGN", "Design"), typeof(string), item.ItemDesign);
                ctrLabelDesigner.AddUpdateField("ItemFlavor", CLocale.GetTextByName("COL_FLAVOR", "Flavor"), typeof(string), item.ItemFlavor);
                ctrLabelDesigner.AddUpdateField("ItemPackaging", CLocale.GetTextByName("COL_PACKAGING", "Packaging"), typeof(string), item.ItemPackaging);
                ctrLabelDesigner.AddUpdateField("ItemSmell", CLocale.GetTextByName("COL_SMELL", "Smell"), typeof(string), item.ItemSmell);
                ctrLabelDesigner.AddUpdateField("ItemTaste", CLocale.GetTextByName("COL_TASTE", "Taste"), typeof(string), item.ItemTaste);
                ctrLabelDesigner.AddUpdateField("ItemTexture", CLocale.GetTextByName("COL_TEXTURE", "Texture"), typeof(string), item.ItemTexture);
                ctrLabelDesigner.AddUpdateField("ItemWeight", CLocale.GetTextByName("COL_WEIGHT", "Weight"), typeof(string), item.ItemWeight);
                ctrLabelDesigner.AddUpdateField("ReOrderLevel", CLocale.GetTextByName("RE_ORDER_LEVEL", "Re Order Level"), typeof(string), item.ReOrderLevel.ToString());

                // A fresh list replaces any earlier bulk labels. Each item is added PrintQuantity
                // times, so quantities of 3 and 2 give five entries: three copies of the first
                // item, then two of the second. A quantity of zero or less adds nothing for that
                // item. Some keys differ from the field names above, such as Color for ItemColor
                // and PriceDiscount for PriceDiscountAmount.
                ctrLabelDesigner.BulkLabels = new List<LabelData>();
                foreach (var labelItem in m_LabelItems)
                    for (int i = 0; i < labelItem.PrintQuantity; i++)
                        ctrLabelDesigner.BulkLabels.Add(new LabelData()
                        {
                            SequenceNumber = labelItem.SequenceNumber.ToString(),
                            ItemCode = labelItem.ItemCode,
                            InternalItemCode = labelItem.InternalItemCode,
                            InternationalItemCode = labelItem.InternationalItemCode,
                            ExternalItemCode = labelItem.ExternalItemCode,
                            ItemName = labelItem.ItemName,
                            Color = labelItem.ItemColor,
                            Size = labelItem.ItemSize,
                            PricePerUnit = CFormatHelper.FormatNumber(labelItem.PricePerUnit, CLocale.DigitsAfterDecimalInAmount),
                            PriceDiscount = CFormatHelper.FormatNumber(labelItem.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount),
                            PriceTaxable = CFormatHelper.FormatNumber(labelItem.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount),
                            PriceTax = CFormatHelper.FormatNumber(labelItem.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount),
                            PriceNetPerUnit = CFormatHelper.FormatNumber(labelItem.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount),
                            UnitOfMeasureName = labelItem.UnitOfMeasureName,
                            DepartmentName = labelItem.DepartmentName,
                            SectionName = labelItem.SectionName,
                            CategoryName = labelItem.CategoryName,
                            SubCategoryName = labelItem.SubCategoryName,
                            BrandName = labelItem.BrandName,
                            ManufacturerName = labelItem.ManufacturerName,
                            ForGenderGroup = labelItem.ForGenderGroup,
                            ForAgeGroup = labelItem.ForAgeGroup,
                            ForSeason = labelItem.ForSeason,
                            ItemFormula = labelItem.ItemFormula,
                            ItemIngredients = labelItem.ItemIngredients,
                            QualityGroup = labelItem.QualityGroup,
                            ItemRack = labelItem.ItemRack,
                            SerialNumber1 = labelItem.SerialNumber1,
                            SerialNumber2 = labelItem.SerialNumber2,
                            SerialNumber3 = labelItem.SerialNumber3,
                            ItemTags = labelItem.ItemTags,
                            Property1 = labelItem.Property1,
                            Property2 = labelItem.Property2,
                            Property3 = labelItem.Property3,
                            Property4 = labelItem.Property4,
                            Property5 = labelItem.Property5,
                            Property6 = labelItem.Property6,
                            ItemShortName = labelItem.ItemShortName,
                            ItemDescription = labelItem.ItemDescription,
                            ItemDesign = labelItem.ItemDesign,
                            ItemFlavor = labelItem.ItemFlavor,
                            ItemPackaging = labelItem.ItemPackaging,
                            ItemSmell = labelItem.ItemSmell,
                            ItemTaste = labelItem.ItemTaste,
                            ItemTexture = labelItem.ItemTexture,
                            ItemWeight = labelItem.ItemWeight,
                            ReOrderLevel = labelItem.ReOrderLevel.ToString()
                        });
            }

            // Runs whether or not any items were given, so the opened label is refreshed after its
            // fields and bulk labels are in place.
            ctrLabelDesigner.UpdateAllViews();
        }
        /// <summary>
        /// When CloseLabel returns false, the close is cancelled and the form stays open with the
        /// label still loaded.
        /// </summary>
        private void ItemLabelDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ctrLabelDesigner.CloseLabel())
                e.Cancel = true;
        }

        /// <summary>
        /// Disposes the components container only when disposing; ctrLabelDesigner sits in Controls
        /// and is disposed by base.Dispose together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the docked designer and the form. The true Allow flags and the empty
        /// WorkspacePath set here are replaced in Load. The form opens maximized and centred, and
        /// the Load and FormClosing handlers are hooked at the end, so the field setup runs only
        /// once the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ItemLabelDesigner));
            this.ctrLabelDesigner = new LabelDesigner();
            this.SuspendLayout();
            // 
            // ctrLabelDesigner
            // 
            this.ctrLabelDesigner.AllowClosingLabel = true;
            this.ctrLabelDesigner.AllowCreatingNewLabel = true;
            this.ctrLabelDesigner.AllowOpeningExistingLabel = true;
            this.ctrLabelDesigner.ApplicationMode = enApplicationMode.ItemLabel;
            this.ctrLabelDesigner.Dock = DockStyle.Fill;
            this.ctrLabelDesigner.Location = new Point(1, 24);
            this.ctrLabelDesigner.MinimumSize = new Size(400, 300);
            this.ctrLabelDesigner.Name = "ctrLabelDesigner";
            this.ctrLabelDesigner.Size = new Size(782, 436);
            this.ctrLabelDesigner.TabIndex = 0;
            this.ctrLabelDesigner.WorkspacePath = "";
            // 
            // ItemLabelDesigner
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(784, 461);
            this.Controls.Add(this.ctrLabelDesigner);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "ItemLabelDesigner";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LINKEDPOS_BARCODER";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.ItemLabelDesigner_FormClosing);
            this.Load += new EventHandler(this.ItemLabelDesigner_Load);
            this.ResumeLayout(false);
        }
    }
}
