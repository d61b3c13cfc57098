using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ZXing;
using ZXing.OneD;

namespace ElteRio.Barcoder
{
    /// <summary>
    /// Encodes one value in the chosen symbology and draws the bars with their caption. The
    /// encoding is a string of modules, '1' for a bar and '0' for a space, with check digits the
    /// symbology needs already added. Code 11 is encoded here; the other symbologies by ZXing.
    /// </summary>
    public class BarcodeHelper : IBarcode, IDisposable
    {
        #region Properties
        /// <summary>
        /// The caption: the data as given, with the check digit added for EAN-13 and EAN-8 when the
        /// data left it out.
        /// </summary>
        public string Text { get; private set; }
        public enBarcodeType BarcodeType { get; private set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IncludeLabel { get; set; }
        public Font Font { get; set; }
        public enLabelPosition LabelPosition { get; set; }
        public Color BarsColor { get; set; }
        public Color TextColor { get; set; }
        public Color BackColor { get; set; }
        #endregion

        private string m_Encoding;

        /// <summary>
        /// Encodes at once, so data the symbology cannot hold throws ArgumentException here.
        /// </summary>
        public BarcodeHelper(string _Data, enBarcodeType _BarcodeType, int _Width, int _Height, bool _IncludeLabel, Font _Font, enLabelPosition _LabelPosition, Color _BarsColor, Color _TextColor, Color _BackColor)
        {
            this.BarcodeType = _BarcodeType;
            this.Width = _Width;
            this.Height = _Height;
            this.IncludeLabel = _IncludeLabel;
            this.Font = _Font;
            this.LabelPosition = _LabelPosition;
            this.BarsColor = _BarsColor;
            this.TextColor = _TextColor;
            this.BackColor = _BackColor;

            this.Text = _Data;
            // A 12-digit EAN-13 or 7-digit EAN-8 gets its check digit; a full-length one is checked
            // by the encoder instead.
            if ((_BarcodeType == enBarcodeType.EAN13 && _Data.Length == 12) || (_BarcodeType == enBarcodeType.EAN8 && _Data.Length == 7))
            {
                this.Text = OneDimensionalCodeWriter.CalculateChecksumDigitModulo10(_Data);
            }
            m_Encoding = Encode(this.Text, _BarcodeType);
        }

        public string GetEncoding()
        {
            return m_Encoding;
        }

        /// <summary>
        /// Returns the modules of _Data in _BarcodeType. Code128A, B and C force that code set;
        /// Code128 switches sets as the data needs. Code39Extended carries the whole ASCII range.
        /// </summary>
        public static string Encode(string _Data, enBarcodeType _BarcodeType)
        {
            if (string.IsNullOrEmpty(_Data))
                throw new ArgumentException("No data to encode.");

            bool[] _Modules;
            switch (_BarcodeType)
            {
                case enBarcodeType.Code11:
                    return EncodeCode11(_Data);
                case enBarcodeType.Code128:
                    _Modules = new Code128Writer().encode(_Data);
                    break;
                case enBarcodeType.Code128A:
                case enBarcodeType.Code128B:
                case enBarcodeType.Code128C:
                    _Modules = new Code128Writer().encode(_Data, new Dictionary<EncodeHintType, object>() { { EncodeHintType.FORCE_CODE_SET, _BarcodeType.ToString().Substring(7) } });
                    break;
                case enBarcodeType.Code39:
                case enBarcodeType.Code39Extended:
                    _Modules = new Code39Writer().encode(_Data);
                    break;
                case enBarcodeType.Code93:
                    _Modules = new Code93Writer().encode(_Data);
                    break;
                case enBarcodeType.EAN13:
                    _Modules = new EAN13Writer().encode(_Data);
                    break;
                case enBarcodeType.EAN8:
                    _Modules = new EAN8Writer().encode(_Data);
                    break;
                default:
                    throw new ArgumentException("No barcode type chosen.");
            }

            StringBuilder _Encoding = new StringBuilder(_Modules.Length);
            foreach (bool _Bar in _Modules)
            {
                _Encoding.Append(_Bar ? '1' : '0');
            }
            return _Encoding.ToString();
        }

        #region Code 11
        private const string CODE11_CHARS = "0123456789-";
        /// <summary>
        /// Bar, space, bar, space, bar of each character in CODE11_CHARS, then of the start/stop
        /// character; 'w' is wide (two modules) and 'n' narrow (one).
        /// </summary>
        private static readonly string[] CODE11_PATTERNS = { "nnnnw", "wnnnw", "nwnnw", "wwnnn", "nnwnw", "wnwnn", "nwwnn", "nnnww", "wnnwn", "wnnnn", "nnwnn", "nnwwn" };

        /// <summary>
        /// The check digit C is always added, K as well when the data has ten or more characters.
        /// Each is the weighted sum modulo 11, weights counting 1, 2, ... from the right and
        /// restarting after 10 for C and after 9 for K; '-' counts as 10.
        /// </summary>
        private static string EncodeCode11(string _Data)
        {
            List<int> _Values = new List<int>();
            foreach (char _Char in _Data)
            {
                int _Value = CODE11_CHARS.IndexOf(_Char);
                if (_Value < 0)
                    throw new ArgumentException("Code 11 holds only digits and '-'.");
                _Values.Add(_Value);
            }
            _Values.Add(Code11CheckDigit(_Values, 10));
            if (_Data.Length >= 10)
            {
                _Values.Add(Code11CheckDigit(_Values, 9));
            }

            StringBuilder _Encoding = new StringBuilder();
            AppendCode11Pattern(_Encoding, CODE11_PATTERNS[11]);
            foreach (int _Value in _Values)
            {
                _Encoding.Append('0');
                AppendCode11Pattern(_Encoding, CODE11_PATTERNS[_Value]);
            }
            _Encoding.Append('0');
            AppendCode11Pattern(_Encoding, CODE11_PATTERNS[11]);
            return _Encoding.ToString();
        }

        private static int Code11CheckDigit(List<int> _Values, int _MaxWeight)
        {
            int _Sum = 0;
            for (int i = 0; i < _Values.Count; i++)
            {
                int _Weight = ((_Values.Count - 1 - i) % _MaxWeight) + 1;
                _Sum += _Weight * _Values[i];
            }
            return _Sum % 11;
        }

        private static void AppendCode11Pattern(StringBuilder _Encoding, string _Pattern)
        {
            for (int i = 0; i < _Pattern.Length; i++)
            {
                char _Module = (i % 2 == 0) ? '1' : '0';
                _Encoding.Append(_Module, _Pattern[i] == 'w' ? 2 : 1);
            }
        }
        #endregion

        /// <summary>
        /// Draws into a Width by Height area at the top left of _Bounds, clipped to _Bounds. The
        /// caption takes one line of the font at the top or bottom, as LabelPosition says, and the
        /// bars fill the rest. Each module is _BarWidth pixels wide, or as wide as fits when
        /// _BarWidth is 0 or less, and the bars are centred across the area.
        /// </summary>
        public void PrintBarcode(Graphics Gfx, Rectangle _Bounds, int _BarWidth)
        {
            if (Gfx == null || string.IsNullOrEmpty(m_Encoding))
                return;

            Rectangle _Area = new Rectangle(_Bounds.X, _Bounds.Y, Width, Height);
            using (GraphicsClipHelper _Clip = new GraphicsClipHelper(Gfx, _Bounds))
            {
                PaintHelper.PaintBackground(Gfx, BackColor, _Area.X, _Area.Y, _Area.Width, _Area.Height);

                Rectangle _BarsArea = _Area;
                Rectangle _TextArea = Rectangle.Empty;
                if (IncludeLabel && Font != null && !string.IsNullOrEmpty(Text))
                {
                    int _TextHeight = (int)Math.Ceiling(Gfx.MeasureString(Text, Font).Height);
                    bool _OnTop = LabelPosition == enLabelPosition.TopLeft || LabelPosition == enLabelPosition.TopCenter || LabelPosition == enLabelPosition.TopRight;
                    _TextArea = new Rectangle(_Area.X, _OnTop ? _Area.Y : _Area.Bottom - _TextHeight, _Area.Width, _TextHeight);
                    _BarsArea = new Rectangle(_Area.X, _OnTop ? _Area.Y + _TextHeight : _Area.Y, _Area.Width, _Area.Height - _TextHeight);
                }

                int _ModuleWidth = _BarWidth > 0 ? _BarWidth : Math.Max(1, _BarsArea.Width / m_Encoding.Length);
                int _X = _BarsArea.X + Math.Max(0, (_BarsArea.Width - m_Encoding.Length * _ModuleWidth) / 2);
                using (Brush _BarsBrush = new SolidBrush(BarsColor))
                {
                    for (int i = 0; i < m_Encoding.Length; i++)
                    {
                        if (m_Encoding[i] == '1')
                        {
                            Gfx.FillRectangle(_BarsBrush, _X + i * _ModuleWidth, _BarsArea.Y, _ModuleWidth, _BarsArea.Height);
                        }
                    }
                }

                if (_TextArea != Rectangle.Empty)
                {
                    ContentAlignment _Alignment = ContentAlignment.MiddleCenter;
                    if (LabelPosition == enLabelPosition.TopLeft || LabelPosition == enLabelPosition.BottomLeft)
                        _Alignment = ContentAlignment.MiddleLeft;
                    else if (LabelPosition == enLabelPosition.TopRight || LabelPosition == enLabelPosition.BottomRight)
                        _Alignment = ContentAlignment.MiddleRight;
                    TextHelper.PrintText(Gfx, Text, Font, TextColor, _Alignment, _TextArea);
                }
            }
        }

        public void Dispose()
        {
            m_Encoding = null;
        }
    }
}
