/*
 * Prints labels in a grid of Rows by Columns cells, using the label template held in a
 * LabelDefinition. The constructor copies the printer, paper and margin choices from that
 * definition into the PrintDocument, and into PrinterManager's shared MountedPrinter. OnBeginPrint
 * resets the counters that OnPrintPage then advances from page to page. When BulkLabels holds
 * records, OnPrintPage copies each record's values into the template's field objects before
 * painting it; otherwise it paints the template unchanged and repeats the page PrintCopies times.
 * PrintExactNumberOfLabels decides whether one record fills a single cell or a whole page.
 */
namespace ElteRio.Barcoder.BarcodeViewer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;

    /// <summary>
    /// Print document that can be dropped onto a designer surface. Each instance owns its paging
    /// counters, but its template objects are changed in place while printing.
    /// </summary>
    [ToolboxItem(true)]
    public class LabelPrintDocument : PrintDocument
    {
        /// <summary>
        /// Counts the pages printed when there are no bulk records, and is compared against
        /// PrintCopies. OnBeginPrint sets it back to 0, so the initial 1 only shows before the
        /// first print.
        /// </summary>
        int m_PageNumber = 1;
        /// <summary>
        /// Number of identical pages to print when BulkLabels is empty; a value of 1 or less gives
        /// one page.
        /// </summary>
        int m_PrintCopies = 1;
        /// <summary>
        /// Index of the next record in BulkLabels. It persists between OnPrintPage calls so each
        /// page resumes where the previous one stopped.
        /// </summary>
        int m_LabelNumber = 0;

        /// <summary>
        /// Records to print. When the list is empty or null, the template is printed as designed
        /// instead.
        /// </summary>
        List<LabelData> m_BulkLabels = new List<LabelData>();

        /// <summary>
        /// True gives one record per grid cell; false gives one record per page, repeated in every
        /// cell.
        /// </summary>
        bool m_PrintExactNumberOfLabels = false;

        #region Properties

        /// <summary>
        /// Never null after construction, because the private constructor fills in a default
        /// definition before the public one runs.
        /// </summary>
        public LabelDefinition LabelPrintingSettings { get; private set; }
        /// <summary>
        /// Reflects only the copies mode; the bulk-record path does not advance it.
        /// </summary>
        public int PageNumber { get { return m_PageNumber; } }
        public int PrintCopies { get { return m_PrintCopies; } set { m_PrintCopies = value; } }
        public int LabelNumber { get { return m_LabelNumber; } }
        /// <summary>
        /// Can be replaced or set to null from outside; OnPrintPage treats null like an empty list.
        /// </summary>
        public List<LabelData> BulkLabels { get { return m_BulkLabels; } set { m_BulkLabels = value; } }

        /// <summary>
        /// See m_PrintExactNumberOfLabels; it should not be changed between OnBeginPrint and the
        /// last page, or the paging count mixes both modes.
        /// </summary>
        public bool PrintExactNumberOfLabels { get { return m_PrintExactNumberOfLabels; } set { m_PrintExactNumberOfLabels = value; } }

        #endregion

        #region Constructors

        /// <summary>
        /// Provides the fallback definition used when the public constructor receives null.
        /// </summary>
        private LabelPrintDocument()
        {
            LabelPrintingSettings = new LabelDefinition();
        }

        /// <summary>
        /// Applies the definition's printer, paper size, document name and margins to this
        /// document. The printer must be applied before the paper, because the paper lookups below
        /// use both MountedPrinter and PrinterSettings.
        /// </summary>
        public LabelPrintDocument(LabelDefinition _LabelPrintingSettings)
            : this()
        {
            if (_LabelPrintingSettings != null)
            {
                this.LabelPrintingSettings = _LabelPrintingSettings;
            }

            // A blank printer name leaves PrinterSettings at its PrintDocument default and leaves
            // MountedPrinter untouched.
            if (!string.IsNullOrWhiteSpace(LabelPrintingSettings.PrinterName))
            {
                // IsPrinterInstalled also returns true for the reserved name "Default", so that
                // name reaches the two assignments below as well.
                if (PrinterManager.IsPrinterInstalled(LabelPrintingSettings.PrinterName))
                {
                    // This changes static state shared by every caller of PrinterManager. The
                    // single-argument IsPaperSupported below depends on it. If the printer is not
                    // installed, the value an earlier caller left behind stays in effect.
                    PrinterManager.MountedPrinter = LabelPrintingSettings.PrinterName;
                    // Returns null when no installed printer matches the name case-insensitively.
                    PrinterSettings = PrinterManager.GetPrinterSettings(LabelPrintingSettings.PrinterName);
                }
            }

            // With a blank paper name, the document keeps its default paper size.
            if (!string.IsNullOrWhiteSpace(LabelPrintingSettings.PaperName))
            {
                // A stored size that is custom, or whose RawKind is above 118, is used as is
                // rather than looked up by name on the printer.
                if (LabelPrintingSettings.PaperSize != null && (LabelPrintingSettings.PaperSize.Kind == PaperKind.Custom || LabelPrintingSettings.PaperSize.RawKind > 118))
                {
                    DefaultPageSettings.PaperSize = LabelPrintingSettings.PaperSize;
                }
                else if (PrinterManager.IsPaperSupported(LabelPrintingSettings.PaperName))
                {
                    // Looks up the name among the current PrinterSettings' paper sizes.
                    // GetPaperSize returns null when no name matches.
                    DefaultPageSettings.PaperSize = PrinterManager.GetPaperSize(PrinterSettings, LabelPrintingSettings.PaperName);
                }
            }

            // The label's name becomes the job name in the print queue.
            DocumentName = LabelPrintingSettings.LabelName;

            // The Margins constructor takes left, right, top, bottom in that order. X conversions
            // are used for the horizontal margins and Y conversions for the vertical ones,
            // matching the offsets that OnPrintPage computes.
            DefaultPageSettings.Margins = new Margins(CUtilMethods.ToXPixels(LabelPrintingSettings.MarginLeft), CUtilMethods.ToXPixels(LabelPrintingSettings.MarginRight),
                                                    CUtilMethods.ToYPixels(LabelPrintingSettings.MarginTop), CUtilMethods.ToYPixels(LabelPrintingSettings.MarginBottom));
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Runs once per print job before the first page, so a document printed twice starts over
        /// at the first record and the first copy.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);

            // Reset to 0 rather than 1 because the copies path increments before it compares
            // against PrintCopies.
            m_PageNumber = 0;
            m_LabelNumber = 0;
        }

        /// <summary>
        /// Called once per page by the print controller. It paints one grid of labels and sets
        /// HasMorePages to request the next call. Both paths lay out cells the same way; they
        /// differ only in what each cell shows and in when paging stops.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);

            Graphics g = e.Graphics;

            // Zero rows or zero columns gives a blank page. The counters still advance, so the job
            // still ends.
            int Columns = LabelPrintingSettings.Columns;
            int Rows = LabelPrintingSettings.Rows;

            // The margins become the grid origin, and the spacing is the gap added after each
            // label. The first cell's top-left corner is therefore at (left, top).
            int left = CUtilMethods.ToXPixels(LabelPrintingSettings.MarginLeft);
            int top = CUtilMethods.ToYPixels(LabelPrintingSettings.MarginTop);
            int spaceX = CUtilMethods.ToXPixels(LabelPrintingSettings.ColumnSpacing);
            int spaceY = CUtilMethods.ToYPixels(LabelPrintingSettings.RowSpacing);

            // The cell stride is labelWidth + spaceX across and labelHeight + spaceY down. For
            // example, left 10, width 100 and spacing 5 put the columns at x = 10, 115 and 220.
            float labelWidth = CUtilMethods.ToXPixels(LabelPrintingSettings.Label.SizeF.Width);
            float labelHeight = CUtilMethods.ToYPixels(LabelPrintingSettings.Label.SizeF.Height);

            float x = left;
            float y = top;

            // The null-conditional Count yields null for a null list, and null > 0 is false, so a
            // null BulkLabels falls through to the copies path.
            if (BulkLabels?.Count > 0)
            {
                // Rows are filled top to bottom and each row left to right, so records are
                // consumed in reading order.
                for (int nrow = 0; nrow < Rows; nrow++)
                {
                    // Each new row starts back at the left margin, while y carries on from the
                    // previous row.
                    x = left;

                    for (int ncol = 0; ncol < Columns; ncol++)
                    {
                        // Checked before binding, because in exact mode the records can run out in
                        // the middle of a page; the rest of the row is then left empty.
                        if (m_LabelNumber >= BulkLabels.Count)
                        {
                            break;
                        }

                        // Any exception while binding or painting a cell is swallowed. That cell
                        // is left blank or partial, and the loop still advances x and the record
                        // index.
                        try
                        {
                            // A template without objects is painted as is, so every cell looks the
                            // same.
                            if (LabelPrintingSettings.Label.LabelObjectList?.Count > 0)
                            {
                                foreach (ILabelObject labelObject in LabelPrintingSettings.Label.LabelObjectList)
                                {
                                    // Only field objects are bound to the record; text, barcodes
                                    // and other object types keep their designed content.
                                    if (labelObject.ObjectType == enObjectType.Field)
                                    {
                                        FieldObject fieldObject = labelObject as FieldObject;
                                        if (fieldObject != null)
                                        {
                                            // The chain compares the field's internal name
                                            // case-insensitively, and for some fields also its
                                            // display name. The first match wins, and only one
                                            // record value is copied per field. Both Text and
                                            // FieldValue are set to the same string. These changes
                                            // are made on the shared template itself, so after a
                                            // cell is painted its fields still hold that record's
                                            // values. A field whose names match no branch keeps
                                            // whatever it held before.
                                            if (string.Compare(fieldObject.FieldInternalName, "SequenceNumber", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].SequenceNumber;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].SequenceNumber;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemCode", true) == 0 || string.Compare(fieldObject.FieldName, "Item Code", true) == 0)
                                            {
                                                // ItemCode can also be matched through the display
                                                // name "Item Code". The same fallback applies to
                                                // Item Name, Color, Size and the price fields below,
                                                // so templates with either naming still bind.
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemCode;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemCode;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "InternalItemCode", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].InternalItemCode;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].InternalItemCode;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "InternationalItemCode", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].InternationalItemCode;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].InternationalItemCode;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ExternalItemCode", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ExternalItemCode;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ExternalItemCode;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemName", true) == 0 || string.Compare(fieldObject.FieldName, "Item Name", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemName;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemName;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemShortName", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemShortName;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemShortName;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemDescription", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemDescription;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemDescription;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "Color", true) == 0 || string.Compare(fieldObject.FieldName, "Color", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].Color;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].Color;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "Size", true) == 0 || string.Compare(fieldObject.FieldName, "Size", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].Size;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].Size;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "PricePerUnit", true) == 0 || string.Compare(fieldObject.FieldName, "Price", true) == 0)
                                            {
                                                // Price fields use display-name fallbacks that
                                                // differ from their internal names; for example,
                                                // "Price After Tax" maps to PriceNetPerUnit.
                                                fieldObject.Text = BulkLabels[m_LabelNumber].PricePerUnit;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].PricePerUnit;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "PriceDiscount", true) == 0 || string.Compare(fieldObject.FieldName, "Discount", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].PriceDiscount;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].PriceDiscount;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "PriceTaxable", true) == 0 || string.Compare(fieldObject.FieldName, "Price Before Tax", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].PriceTaxable;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].PriceTaxable;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "PriceTax", true) == 0 || string.Compare(fieldObject.FieldName, "Tax", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].PriceTax;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].PriceTax;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "PriceNetPerUnit", true) == 0 || string.Compare(fieldObject.FieldName, "Price After Tax", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].PriceNetPerUnit;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].PriceNetPerUnit;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "UnitOfMeasureName", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].UnitOfMeasureName;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].UnitOfMeasureName;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "DepartmentName", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].DepartmentName;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].DepartmentName;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "SectionName", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].SectionName;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].SectionName;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "CategoryName", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].CategoryName;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].CategoryName;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "SubCategoryName", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].SubCategoryName;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].SubCategoryName;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "BrandName", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].BrandName;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].BrandName;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ManufacturerName", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ManufacturerName;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ManufacturerName;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ForGenderGroup", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ForGenderGroup;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ForGenderGroup;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ForAgeGroup", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ForAgeGroup;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ForAgeGroup;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ForSeason", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ForSeason;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ForSeason;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemFormula", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemFormula;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemFormula;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemIngredients", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemIngredients;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemIngredients;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "QualityGroup", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].QualityGroup;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].QualityGroup;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemRack", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemRack;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemRack;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "SerialNumber1", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].SerialNumber1;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].SerialNumber1;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "SerialNumber2", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].SerialNumber2;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].SerialNumber2;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "SerialNumber3", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].SerialNumber3;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].SerialNumber3;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemTags", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemTags;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemTags;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "Property1", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].Property1;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].Property1;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "Property2", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].Property2;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].Property2;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "Property3", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].Property3;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].Property3;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "Property4", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].Property4;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].Property4;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "Property5", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].Property5;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].Property5;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "Property6", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].Property6;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].Property6;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemDesign", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemDesign;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemDesign;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemFlavor", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemFlavor;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemFlavor;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemPackaging", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemPackaging;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemPackaging;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemSmell", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemSmell;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemSmell;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemTaste", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemTaste;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemTaste;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemTexture", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemTexture;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemTexture;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ItemWeight", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ItemWeight;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ItemWeight;
                                            }
                                            else if (string.Compare(fieldObject.FieldInternalName, "ReOrderLevel", true) == 0)
                                            {
                                                fieldObject.Text = BulkLabels[m_LabelNumber].ReOrderLevel;
                                                fieldObject.FieldValue = BulkLabels[m_LabelNumber].ReOrderLevel;
                                            }
                                        }
                                    }
                                }
                            }

                            // Paints the template with its top-left corner at the cell position.
                            // The float coordinates are truncated to whole pixels, so 115.7
                            // becomes 115.
                            LabelPaintHelper.Paint(g, LabelPrintingSettings.Label, new Point((int)x, (int)y), false);
                        }
                        catch
                        { }
                        // Steps to the next column, whether or not the cell was painted.
                        x += labelWidth + spaceX;
                        // In exact mode every cell consumes one record. With 3 records on a 2×2
                        // grid, the cells take records 0, 1 and 2, and the fourth cell stays
                        // empty.
                        if (PrintExactNumberOfLabels)
                        {
                            m_LabelNumber++;
                        }

                        // Stops the current row once the records are used up. The outer loop still
                        // runs the remaining rows, but the check at the top of the inner loop
                        // leaves them empty.
                        if (m_LabelNumber >= BulkLabels.Count)
                        {
                            break;
                        }
                    }

                    // Moves down one label height plus the row spacing for the next row.
                    y += labelHeight + spaceY;
                }

                // Cleared first, then set again below only if records remain, so the job ends once
                // every record has been printed.
                e.HasMorePages = false;

                // In per-page mode, the whole page showed the same record, and the index moves on
                // only once here. With 3 records this gives 3 pages, each filled with one record.
                if (!PrintExactNumberOfLabels)
                {
                    m_LabelNumber++;
                }

                // The remaining records are counted after the index advances, so in exact mode the
                // next page resumes at the first unprinted record.
                if (m_LabelNumber < BulkLabels.Count)
                {
                    e.HasMorePages = true;
                }
            }
            else
            {
                // Counted before the comparison below, so the first page counts as copy 1.
                m_PageNumber++;

                // Every cell gets the unmodified template, because there is no record to bind.
                for (int nrow = 0; nrow < Rows; nrow++)
                {
                    x = left;

                    for (int ncol = 0; ncol < Columns; ncol++)
                    {
                        try
                        {
                            // A failing cell is skipped silently and the grid carries on.
                            LabelPaintHelper.Paint(g, LabelPrintingSettings.Label, new Point((int)x, (int)y), false);
                        }
                        catch
                        { }

                        // Advances one column; the record index is not used on this path.
                        x += labelWidth + spaceX;
                    }

                    y += labelHeight + spaceY;
                }

                // Requests another page while fewer than PrintCopies pages have been printed. With
                // PrintCopies 3, pages 1 and 2 set HasMorePages, and page 3 leaves it false,
                // ending the job.
                if (PrintCopies > 1)
                {
                    if (PageNumber < PrintCopies)
                    {
                        e.HasMorePages = true;
                    }
                }
            }
        }
        #endregion
    }
}
