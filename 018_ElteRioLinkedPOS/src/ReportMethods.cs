/*
 * Helpers for laying out FastReport invoice pages. They size areas and fonts against the page
 * width, using 827 pixels as the reference width for font growth. They append two-cell
 * caption/value rows to header and summary tables and find or remove rows and columns by name.
 * They also build localized captions whose colon side follows the reading direction; both row
 * builders use GetFormattedLabel for their captions, so header and summary labels are punctuated
 * the same way.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FastReport;
using FastReport.Table;
using System.Drawing;
using FastReport.Utils;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public static class ReportMethods
    {
        public static readonly float A4_WIDTH = 595.0F;

        /// <summary>
        /// Width is the page's pixel width minus both margins, which are converted from millimetres
        /// through Units.Millimeters; the rectangle starts at X 0. A null page yields an all-zero
        /// rectangle.
        /// </summary>
        public static RectangleF GetFullWidthRectangle(ReportPage _Page, float _LocationY, float _HeightPixels)
        {
            return _Page != null ? new RectangleF(0.0F, _LocationY, (_Page.WidthInPixels - _Page.LeftMargin * Units.Millimeters - _Page.RightMargin * Units.Millimeters), _HeightPixels) : new RectangleF(0.0F, 0.0F, 0.0F, 0.0F);
        }

        public static float GetPreferredFontSize(float _StandardWidthInPixels /* the width that standard font size for current resolution was tested with */, float _StandardFontSize, float _WidthPixels)
        {
            // Scales font size linearly with width; for example, a standard width of 500 with font
            // 10 gives 15 at a width of 750.
            return _WidthPixels * (_StandardFontSize / _StandardWidthInPixels);
        }

        public static float GetHeadingFontSize(float _BaseFontSize, float _WidthPixels)
        {
            // Growth is quadratic in width relative to 827 pixels: a width of 827 adds 10 to the
            // base size, while 413.5 adds only 2.5.
            float _factor = _WidthPixels / 827.0F;
            return (_BaseFontSize + (_factor * 10 * _factor));
        }

        public static float GetTableDataFontSize(float _BaseFontSize, float _WidthPixels)
        {
            // Growth is linear against the same 827-pixel reference: a width of 827 adds 10, and
            // 413.5 adds 5.
            return (_BaseFontSize + ((_WidthPixels / 827.0F) * 10));
        }

        public static float GetObjectWidth(float _WidthPixels, float _Percent)
        {
            // Returns a percentage of the width, so 25 percent of 400 gives 100. A non-positive
            // width or a negative percent returns the width unchanged.
            return (_WidthPixels > 0.0F && _Percent >= 0.0F) ? ((_WidthPixels / 100) * _Percent) : _WidthPixels;
        }

        public static void AddRowToInvoiceHeaderTable(this TableObject _Table, float _RowHeight, string _Caption, Font _FontCaption, string _Value, Font _FontValue, bool _RightToLeft)
        {
            // AutoSize lets the row grow past _RowHeight when the wrapped caption or value needs
            // more lines.
            TableRow _Row = new TableRow { Height = _RowHeight, AutoSize = true };
            TableCell _CellHeader = new TableCell
            {
                Text = GetFormattedLabel(_Caption, _RightToLeft),
                Font = _FontCaption,
                Padding = new System.Windows.Forms.Padding(0),
                WordWrap = true
            };

            TableCell _CellValue = new TableCell
            {
                Text = _Value,
                Font = _FontValue,
                Padding = new System.Windows.Forms.Padding(0),
                WordWrap = true
            };

            // The caption cell is added first, so it fills the row's first column and the value
            // fills the second.
            _Row.AddChild(_CellHeader);
            _Row.AddChild(_CellValue);
            _Table.Rows.Add(_Row);
        }

        public static void AddRowToInvoiceSummaryTable(this TableObject _Table, float _RowHeight, string _Caption, Font _FontCaption, decimal _Value, Font _FontValue, bool _RightToLeft, bool _ShowCurrencySymbol = false)
        {
            // Unlike header rows, summary rows keep a fixed height and do not wrap; both cells are
            // right-aligned with 2 units of padding.
            TableRow _Row = new TableRow { Height = _RowHeight };
            TableCell _CellHeader = new TableCell
            {
                Text = GetFormattedLabel(_Caption, _RightToLeft),
                Font = _FontCaption,
                Padding = new System.Windows.Forms.Padding(2),
                HorzAlign = HorzAlign.Right
            };

            TableCell _CellValue = null;

            // The currency symbol is joined directly to the amount with no space. Either way, the
            // amount uses the locale's digit count for amounts.
            if (_ShowCurrencySymbol)
            {
                _CellValue = new TableCell
                {
                    Text = CRuntimeSettings.CurrencySymbol + CFormatHelper.FormatNumber(_Value, CLocale.DigitsAfterDecimalInAmount),
                    Font = _FontValue,
                    Padding = new System.Windows.Forms.Padding(2),
                    HorzAlign = HorzAlign.Right
                };
            }
            else
            {
                _CellValue = new TableCell
                {
                    Text = CFormatHelper.FormatNumber(_Value, CLocale.DigitsAfterDecimalInAmount),
                    Font = _FontValue,
                    Padding = new System.Windows.Forms.Padding(2),
                    HorzAlign = HorzAlign.Right
                };
            }

            _Row.AddChild(_CellHeader);
            _Row.AddChild(_CellValue);
            _Table.Rows.Add(_Row);
        }

        public static TableRow FindTableRow(this TableObject _Table, string _RowName)
        {
            // A null table makes the null-conditional comparison false, so the method returns
            // null. Names match ignoring case, and the first match wins.
            if (_Table?.Rows.Count > 0 && !string.IsNullOrWhiteSpace(_RowName))
            {
                int _Count = _Table.Rows.Count;

                for (int _Iterator = 0; _Iterator < _Count; _Iterator++)
                {
                    if (string.Compare(_Table.Rows[_Iterator].Name, _RowName, true) == 0)
                    {
                        return _Table.Rows[_Iterator];
                    }
                }
            }

            return null;
        }

        public static void RemoveTableRow(this TableObject _Table, string _RowName)
        {
            if (_Table?.Rows.Count > 0 && !string.IsNullOrWhiteSpace(_RowName))
            {
                int _Count = _Table.Rows.Count;

                for (int _Iterator = 0; _Iterator < _Count; _Iterator++)
                {
                    if (string.Compare(_Table.Rows[_Iterator].Name, _RowName, true) == 0)
                    {
                        // Only the first row whose name matches is removed. Returning at once also
                        // keeps the loop from indexing with the count taken before the removal.
                        _Table.Rows.Remove(_Table.Rows[_Iterator]);

                        return;
                    }
                }
            }
        }

        public static TableColumn FindTableColumn(this TableObject _Table, string _ColName)
        {
            // Same rules as the row lookup: a null or empty table or a blank name gives null, and
            // matching ignores case.
            if (_Table?.Columns.Count > 0 && !string.IsNullOrWhiteSpace(_ColName))
            {
                int _Count = _Table.Columns.Count;

                for (int _Iterator = 0; _Iterator < _Count; _Iterator++)
                {
                    if (string.Compare(_Table.Columns[_Iterator].Name, _ColName, true) == 0)
                    {
                        return _Table.Columns[_Iterator];
                    }
                }
            }

            return null;
        }

        public static string GetFormattedLabel(string _Label, bool _RightToLeft, string _DefaultTranslation = "" /* if no translation text is found of _Label, then use this to show */ )
        {
            // For right-to-left text the colon goes before the translated label (": Name"),
            // otherwise after it ("Name :"); _DefaultTranslation is passed to the translation
            // lookup.
            return _RightToLeft ? string.Format(": {0}", CLocale.GetTextByName(_Label, _DefaultTranslation)) : string.Format("{0} :", CLocale.GetTextByName(_Label, _DefaultTranslation));
        }
    }
}
