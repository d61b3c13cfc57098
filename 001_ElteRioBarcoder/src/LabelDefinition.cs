/*
 * Holds one label layout's print settings, its data fields, its object canvas (a CLabel) and a
 * preview bitmap, and round-trips them through XML. Save writes each setting as a child of a
 * caller-supplied element, renumbers the fields by list position, and hands the canvas to
 * CLabel.Save under a "Label" child. Open reads the same element names back, sorts the fields by
 * those numbers and rebuilds the CLabel. Open therefore expects an element that Save filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Xml.Linq;
using static System.Diagnostics.Debug;

namespace ElteRio.Barcoder
{
    /// <summary>
    /// The constructor gives an instance usable defaults; a caller then either sets the properties
    /// or lets Open overwrite them element by element.
    /// </summary>
    public class LabelDefinition
    {
        /// <summary>
        /// Name of the label;
        /// </summary>
        public string LabelName { get; set; }

        /// <summary>
        /// Name of the printer.
        /// </summary>
        public string PrinterName { get; set; }

        /// <summary>
        /// Name of the paper.
        /// </summary>
        public string PaperName { get; set; }

        public float MarginLeft { get; set; }
        public float MarginTop { get; set; }
        public float MarginRight { get; set; }
        public float MarginBottom { get; set; }
        public int Columns { get; set; }
        public int Rows { get; set; }
        public float ColumnSpacing { get; set; }
        public float RowSpacing { get; set; }

        public short PrintCopies { get; set; }

        /// <summary>
        /// Null until a caller or Open sets it; Save writes zeros for its kind, width and height
        /// while it is null.
        /// </summary>
        public PaperSize PaperSize { get; set; }

        /// <summary>
        /// List of a data fields that are supposed to be filled in with values and printed.
        /// </summary>
        public List<FieldObject> Fields { get; private set; }

        /// <summary>
        /// Label that contains the objects that represent different parts of the printed label.
        /// </summary>
        public CLabel Label { get; set; }

        /// <summary>
        /// Image of the label.
        /// </summary>
        public Image LabelImage { get; set; }

        /// <summary>
        /// Defaults are 0.15 for every margin and both spacings, a 1×4 grid, one copy, an empty
        /// CLabel, an empty field list and a blank 16×16 bitmap, so LabelImage is not null before
        /// the first save.
        /// </summary>
        public LabelDefinition()
        {
            MarginLeft = 0.15f;
            MarginRight = 0.15f;
            MarginTop = 0.15f;
            MarginBottom = 0.15f;
            Columns = 1;
            Rows = 4;
            ColumnSpacing = 0.15f;
            RowSpacing = 0.15f;
            PrintCopies = 1;
            Label = new CLabel();

            LabelImage = new Bitmap(16, 16);

            Fields = new List<FieldObject>();
        }

        /// <summary>
        /// Appends children to paretntElm in a fixed order, and a null parent writes nothing.
        /// Because XElement.Add appends, calling this twice on the same parent leaves two sets of
        /// elements.
        /// </summary>
        public void Save(XElement paretntElm)
        {
            if (paretntElm == null)
            {
                return;
            }

            paretntElm.Add(new XElement("LabelName", LabelName));
            paretntElm.Add(new XElement("PrinterName", PrinterName));
            paretntElm.Add(new XElement("PaperName", PaperName));

            paretntElm.Add(new XElement("MarginLeft", MarginLeft));
            paretntElm.Add(new XElement("MarginTop", MarginTop));
            paretntElm.Add(new XElement("MarginRight", MarginRight));
            paretntElm.Add(new XElement("MarginBottom", MarginBottom));
            paretntElm.Add(new XElement("Columns", Columns));
            paretntElm.Add(new XElement("Rows", Rows));
            paretntElm.Add(new XElement("ColumnSpacing", ColumnSpacing));
            paretntElm.Add(new XElement("RowSpacing", RowSpacing));


            // The preview bitmap is stored as text through ImageHelper.ToBase64String, and Open
            // turns it back with ImageHelper.ToImage.
            paretntElm.Add(new XElement("LabelImage", ImageHelper.ToBase64String(LabelImage)));

            // The three paper elements are written in both branches. Open builds no PaperSize when
            // the stored width or height is 0.
            if (PaperSize != null)
            {
                paretntElm.Add(new XElement("PaperRawKind", PaperSize.RawKind));
                paretntElm.Add(new XElement("PaperWidth", PaperSize.Width));
                paretntElm.Add(new XElement("PaperHeight", PaperSize.Height));
            }
            else
            {
                paretntElm.Add(new XElement("PaperRawKind", 0));
                paretntElm.Add(new XElement("PaperWidth", 0));
                paretntElm.Add(new XElement("PaperHeight", 0));
            }

            XElement xFields = new XElement("Fields");
            paretntElm.Add(xFields);

            FieldObject oField = null;
            // Each field's ObjectOrderId is overwritten with its list index before it is written,
            // so the saved numbers run 0, 1, 2… in list order; this also changes the live
            // FieldObject instances.
            for (int I = 0; I < Fields.Count; I++)
            {
                oField = Fields[I];
                oField.ObjectOrderId = I;

                XElement xField = new XElement("Field");
                xField.Add(new XElement("ObjectOrderId", oField.ObjectOrderId));
                xField.Add(new XElement("ObjectId", oField.ObjectId.ToString()));
                xField.Add(new XElement("FieldInternalName", oField.FieldInternalName));
                xField.Add(new XElement("FieldName", oField.FieldName));
                // The data type is stored as the Type's ToString() text, which Open passes to
                // Type.GetType.
                xField.Add(new XElement("FieldDataType", oField.FieldDataType.ToString()));
                xField.Add(new XElement("FieldValue", oField.FieldValue));
                xField.Add(new XElement("DisplayText", oField.DisplayText));

                xFields.Add(xField);
            }

            XElement xLabel = new XElement("Label");
            paretntElm.Add(xLabel);
            Label.Save(xLabel);
        }

        /// <summary>
        /// Reads what Save wrote, and a null element leaves the instance unchanged. Missing numeric
        /// elements fall back to 0 and missing strings to "", not to the constructor defaults; for
        /// example, a missing MarginLeft gives 0 rather than 0.15.
        /// </summary>
        public void Open(XElement objectElement)
        {
            if (objectElement == null)
            {
                return;
            }

            LabelName = objectElement.TryGetXElement("LabelName", "").Value;
            PrinterName = objectElement.TryGetXElement("PrinterName", "").Value;
            PaperName = objectElement.TryGetXElement("PaperName", "").Value;

            MarginLeft = objectElement.GetElementFloatValue("MarginLeft", 0f);
            MarginTop = objectElement.GetElementFloatValue("MarginTop", 0f);
            MarginRight = objectElement.GetElementFloatValue("MarginRight", 0f);
            MarginBottom = objectElement.GetElementFloatValue("MarginBottom", 0f);

            Columns = objectElement.GetElementInt32Value("Columns", 0);
            Rows = objectElement.GetElementInt32Value("Rows", 0);

            ColumnSpacing = objectElement.GetElementFloatValue("ColumnSpacing", 0f);
            RowSpacing = objectElement.GetElementFloatValue("RowSpacing", 0f);

            LabelImage = ImageHelper.ToImage(objectElement.TryGetXElement("LabelImage", "").Value, null);

            Int32 RawKind = objectElement.GetElementInt32Value("PaperRawKind", 0);
            Int32 Width = objectElement.GetElementInt32Value("PaperWidth", 0);
            Int32 Height = objectElement.GetElementInt32Value("PaperHeight", 0);

            // A PaperSize is built only when a printer name is present and both dimensions are
            // positive, and RawKind is set after construction. Example: width 400 and height 300
            // with a printer name give a new size, while the zeros Save writes for a null size
            // leave PaperSize as it was.
            if (!string.IsNullOrWhiteSpace(PrinterName) && Width > 0 && Height > 0)
            {
                PaperSize = new PaperSize(PrinterName, Width, Height);
                PaperSize.RawKind = RawKind;
            }

            IEnumerable<XElement> xFields = objectElement.TryGetXElement("Fields", "").Elements("Field");
            if (xFields != null)
            {

                // Fields are appended to the existing list rather than replacing it, and on a
                // fresh instance that list is empty. A field with no stored ObjectId gets a new
                // Guid.
                foreach (XElement xField in xFields)
                {
                    FieldObject oField = new FieldObject();

                    oField.ObjectOrderId = xField.GetElementInt32Value("ObjectOrderId", 0);

                    oField.ObjectId = xField.GetElementGuidValue("ObjectId", Guid.NewGuid());
                    oField.FieldInternalName = xField.GetElementStringValue("FieldInternalName", "");
                    oField.FieldName = xField.GetElementStringValue("FieldName", "");
                    oField.FieldDataType = Type.GetType(xField.GetElementStringValue("FieldDataType", ""));
                    oField.FieldValue = xField.GetElementStringValue("FieldValue", "");
                    oField.DisplayText = xField.GetElementStringValue("DisplayText", "");

                    Fields.Add(oField);
                }

                // Sorting restores the order Save numbered the fields in, even if the Field
                // elements were reordered. OrderBy is stable, so fields with equal numbers keep
                // their document order.
                Fields = Fields.OrderBy(o => o.ObjectOrderId).ToList();
            }

            // Any earlier canvas is discarded; a new CLabel reads the "Label" child.
            Label = new CLabel();
            XElement xLabel = objectElement.TryGetXElement("Label", "");
             Label.Open(xLabel);
        }
    }
}
