using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using ElteRio.Barcoder;
using Xunit;

namespace Tests
{
    public class BarcoderTests
    {
        static BarcodeHelper Code(string _Data, enBarcodeType _Type)
        {
            return new BarcodeHelper(_Data, _Type, 200, 60, true, SystemFonts.DefaultFont, enLabelPosition.BottomCenter, Color.Black, Color.Black, Color.White);
        }

        [Fact]
        public void Ean13AddsCheckDigitAndEncodes95Modules()
        {
            BarcodeHelper code = Code("590123412345", enBarcodeType.EAN13);
            Assert.Equal("5901234123457", code.Text);
            Assert.Equal(95, code.GetEncoding().Length);
            Assert.StartsWith("101", code.GetEncoding());
            Assert.Equal(code.GetEncoding(), BarcodeHelper.Encode("5901234123457", enBarcodeType.EAN13));
            Assert.Equal("96385074", Code("9638507", enBarcodeType.EAN8).Text);
        }

        [Fact]
        public void Ean13WithWrongCheckDigitAndNoTypeAreRejected()
        {
            Assert.Throws<ArgumentException>(() => Code("5901234123458", enBarcodeType.EAN13));
            Assert.Throws<ArgumentException>(() => BarcodeHelper.Encode("123", enBarcodeType.None));
        }

        [Fact]
        public void Code11AddsCheckDigitC()
        {
            // 1,2,3,-(10),4,5 weighted 6..1 from the left: 71 mod 11 = 5; then '5' and the stop.
            Assert.EndsWith("0" + "1101101" + "0" + "1011001", BarcodeHelper.Encode("123-45", enBarcodeType.Code11));
            // Ten or more characters add K too: 1234567890 gives C = 1 (210 mod 11), K = 9 (229 mod 11).
            Assert.EndsWith("0" + "1101011" + "0" + "110101" + "0" + "1011001", BarcodeHelper.Encode("1234567890", enBarcodeType.Code11));
            Assert.Throws<ArgumentException>(() => BarcodeHelper.Encode("12A", enBarcodeType.Code11));
        }

        [Fact]
        public void Code128ForcedSetsDiffer()
        {
            Assert.True(BarcodeHelper.Encode("1234", enBarcodeType.Code128C).Length < BarcodeHelper.Encode("1234", enBarcodeType.Code128B).Length);
            Assert.Throws<ArgumentException>(() => BarcodeHelper.Encode("ab", enBarcodeType.Code128A));
        }

        [Fact]
        public void PrintBarcodeDrawsBars()
        {
            using (Bitmap bmp = new Bitmap(200, 60))
            using (Graphics g = Graphics.FromImage(bmp))
            using (BarcodeHelper code = Code("ABC", enBarcodeType.Code39))
            {
                g.Clear(Color.White);
                code.PrintBarcode(g, new Rectangle(0, 0, 200, 60), 1);
                int dark = 0;
                for (int x = 0; x < 200; x++)
                    if (bmp.GetPixel(x, 5).R < 128) dark++;
                Assert.True(dark > 20);
            }
        }

        [Fact]
        public void LabelLayoutRoundTrips()
        {
            LabelDefinition def = new LabelDefinition() { LabelName = "Shelf", Columns = 3 };
            def.Label.LabelObjectList.Add(new OvalObject() { BorderWidth = 2 });
            def.Label.LabelObjectList.Add(new LineHorizontalObject() { LineHeight = 3, Size = new Size(50, 5) });
            def.Label.LabelObjectList.Add(new LineVerticalObject() { LineColor = Color.Red });
            def.Label.LabelObjectList.Add(new ImageObject() { ImageStyle = PictureBoxSizeMode.StretchImage, Image = new Bitmap(4, 3) });
            def.Label.LabelObjectList.Add(new BarcodeObject() { BarcodeType = enBarcodeType.EAN8, Text = "9638507" });
            XElement x = new XElement("LabelDefinition");
            def.Save(x);

            LabelDefinition back = new LabelDefinition();
            back.Open(XElement.Parse(x.ToString()));
            Assert.Equal("Shelf", back.LabelName);
            Assert.Equal(3, back.Columns);
            Assert.Equal(5, back.Label.LabelObjectList.Count);
            Assert.Equal(2, ((OvalObject)back.Label.LabelObjectList[0]).BorderWidth);
            LineHorizontalObject lineH = (LineHorizontalObject)back.Label.LabelObjectList[1];
            Assert.Equal(3, lineH.LineHeight);
            Assert.Equal(new Size(50, 5), lineH.Size);
            Assert.Equal(Color.Red.ToArgb(), ((LineVerticalObject)back.Label.LabelObjectList[2]).LineColor.ToArgb());
            ImageObject image = (ImageObject)back.Label.LabelObjectList[3];
            Assert.Equal(PictureBoxSizeMode.StretchImage, image.ImageStyle);
            Assert.Equal(new Size(4, 3), image.Image.Size);
            Assert.Equal(enBarcodeType.EAN8, ((BarcodeObject)back.Label.LabelObjectList[4]).BarcodeType);
            Assert.Equal(4, back.Label.LabelObjectList[4].ObjectOrderId);
            using (Image img = LabelPaintHelper.GetLabelImage(back.Label))
                Assert.NotNull(img);
        }

        [Fact]
        public void LabelSavedWithPointOpensOnCommaDecimalMachine()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                LabelDefinition def = new LabelDefinition();
                def.Label.SizeF = new SizeF(2.5f, 1.25f);
                def.Label.LabelObjectList.Add(new TextObject() { Font = new Font(FontFamily.GenericSansSerif, 10.5f) });
                XElement x = new XElement("LabelDefinition");
                def.Save(x);

                LabelDefinition back = new LabelDefinition();
                back.Open(XElement.Parse(x.ToString()));
                Assert.Equal(new SizeF(2.5f, 1.25f), back.Label.SizeF);
                Assert.Equal(10.5f, ((TextObject)back.Label.LabelObjectList[0]).Font.Size);
                Assert.Equal(0.15f, back.MarginLeft);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LoadedLabelLeavesNothingToUndo()
        {
            LabelDefinition def = new LabelDefinition();
            def.Label.SizeF = new SizeF(2, 1);
            def.Label.BackColor = Color.Yellow;
            using (var canvas = new ElteRio.Barcoder.BarcodeDesigner.LabelDrawingCanvasControl())
            {
                canvas.SetLabel(def);
                Assert.Equal(2f, canvas.LabelWidth);
                Assert.Null(canvas.CanvasActionTracker.Undo());
            }
        }

        [Fact]
        public void PreviewOfLabelSetBeforeLoadIsDrawnOnLoad()
        {
            using (Form form = new Form())
            using (var preview = new ElteRio.Barcoder.BarcodeViewer.LabelPreviewControl())
            {
                preview.SetLabel(new LabelDefinition() { LabelName = "Shelf" });
                form.Controls.Add(preview);
                form.Show();
                Assert.NotNull(preview.ctrlPrintPreview.Document);
                Assert.Equal("Shelf", preview.ctrlPrintPreview.Document.DocumentName);
            }
        }
    }
}
