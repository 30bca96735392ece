// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// A text box that takes only what its value kind (TextInputType) allows: typed characters that
    /// cannot belong to such a value are refused, a number beyond Max (or below a negative Min) is refused
    /// as it is typed, and a text that is not a valid value when the box is left is put back to the last
    /// valid one. MaxLength counts bytes of TextEncode when that is set (ChDoubleLen: wide characters count two).
    /// </summary>
    public class LimitTextBox : TextBox
    {
        /// <summary>
        /// Value kinds. The plain integer kinds (Int, Integer, Long) and the kinds named Signed, Negative,
        /// Double or Decimal take a minus sign; the unsigned kinds (UInt, Float, UFloat...) do not.
        /// </summary>
        public enum InputType
        {
            Normal,
            Int, Integer, Long, 整数,
            UInt, Uint, UInt16, TypeUint, UnsignedInt, UnsignedInteger, NonNegativeInteger, IntGreaterOrEqualZero, NatureNumber, UnsignedLessThousandYears,
            PositiveInteger, IntPositive, 正整数,
            OnlyNum, Number, Num, Digit, ONLYINT,
            Float, UFloat, UnsignedFloat, NatureDecimal, NumAndDot, ONLYFLOAT, Positive,
            Double, Decimal, DecimalNumber, Numeric, SignedFloat, FloatNegative,
            IP, Time, Regex, NumberOrLetter, FileName, Barcode, BarcodeEx, BarCodE,
            其它,
        }

        private string _lastValid = "";
        private string _hintText = "";

        public InputType TextInputType { get; set; } = InputType.Normal;
        public double Min { get; set; } = double.MinValue;
        public double Max { get; set; } = double.MaxValue;

        /// <summary>For InputType.Regex: the body of a character class that a typed character must match ("^..." excludes).</summary>
        public string RegexValue { get; set; } = "";

        /// <summary>When set, MaxLength is counted in bytes of this encoding.</summary>
        public Encoding TextEncode { get; set; }

        /// <summary>Grey text shown while the box is empty and not focused.</summary>
        public string HintText
        {
            get { return _hintText; }
            set { _hintText = value ?? ""; Invalidate(); }
        }

        public string BaseHintText { get; set; } = "";

        /// <summary>Whether text is a valid value of the box's kind and range.</summary>
        public bool IsValid(string text)
        {
            return LimitRule.IsValid(TextInputType, text, Min, Max, RegexValue);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || ReadOnly)
                return;
            string next = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
            if (!LimitRule.AcceptsChar(TextInputType, e.KeyChar, RegexValue)
                || !LimitRule.MayBecomeValid(TextInputType, next, Min, Max)
                || LimitRule.TooLong(next, MaxLength, TextEncode, false))
                e.Handled = true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text.Length == 0 || IsValid(Text))
                _lastValid = Text;
            base.OnTextChanged(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (Text.Length > 0 && !IsValid(Text))
                Text = _lastValid;
            base.OnValidating(e);
        }

        private const int WM_PAINT = 0x000F;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && Text.Length == 0 && !Focused && _hintText.Length > 0)
                using (var g = CreateGraphics())
                    TextRenderer.DrawText(g, _hintText, Font, ClientRectangle, System.Drawing.SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>The value rules of LimitTextBox, shared with the grid column that edits with them.</summary>
    internal static class LimitRule
    {
        private enum Kind { Any, SignedInt, UnsignedInt, PositiveInt, Digits, SignedFloat, UnsignedFloat, IP, Time, Regex, Alnum, FileName, Barcode }

        private static Kind KindOf(LimitTextBox.InputType t)
        {
            switch (t)
            {
                case LimitTextBox.InputType.Int:
                case LimitTextBox.InputType.Integer:
                case LimitTextBox.InputType.Long:
                case LimitTextBox.InputType.整数:
                    return Kind.SignedInt;
                case LimitTextBox.InputType.UInt:
                case LimitTextBox.InputType.Uint:
                case LimitTextBox.InputType.UInt16:
                case LimitTextBox.InputType.TypeUint:
                case LimitTextBox.InputType.UnsignedInt:
                case LimitTextBox.InputType.UnsignedInteger:
                case LimitTextBox.InputType.NonNegativeInteger:
                case LimitTextBox.InputType.IntGreaterOrEqualZero:
                case LimitTextBox.InputType.NatureNumber:
                case LimitTextBox.InputType.UnsignedLessThousandYears:
                    return Kind.UnsignedInt;
                case LimitTextBox.InputType.PositiveInteger:
                case LimitTextBox.InputType.IntPositive:
                case LimitTextBox.InputType.正整数:
                    return Kind.PositiveInt;
                case LimitTextBox.InputType.OnlyNum:
                case LimitTextBox.InputType.Number:
                case LimitTextBox.InputType.Num:
                case LimitTextBox.InputType.Digit:
                case LimitTextBox.InputType.ONLYINT:
                    return Kind.Digits;
                case LimitTextBox.InputType.Float:
                case LimitTextBox.InputType.UFloat:
                case LimitTextBox.InputType.UnsignedFloat:
                case LimitTextBox.InputType.NatureDecimal:
                case LimitTextBox.InputType.NumAndDot:
                case LimitTextBox.InputType.ONLYFLOAT:
                case LimitTextBox.InputType.Positive:
                    return Kind.UnsignedFloat;
                case LimitTextBox.InputType.Double:
                case LimitTextBox.InputType.Decimal:
                case LimitTextBox.InputType.DecimalNumber:
                case LimitTextBox.InputType.Numeric:
                case LimitTextBox.InputType.SignedFloat:
                case LimitTextBox.InputType.FloatNegative:
                    return Kind.SignedFloat;
                case LimitTextBox.InputType.IP: return Kind.IP;
                case LimitTextBox.InputType.Time: return Kind.Time;
                case LimitTextBox.InputType.Regex: return Kind.Regex;
                case LimitTextBox.InputType.NumberOrLetter: return Kind.Alnum;
                case LimitTextBox.InputType.FileName: return Kind.FileName;
                case LimitTextBox.InputType.Barcode:
                case LimitTextBox.InputType.BarcodeEx:
                case LimitTextBox.InputType.BarCodE:
                    return Kind.Barcode;
                default:
                    return Kind.Any;
            }
        }

        private static bool IsNumber(Kind k) => k == Kind.SignedInt || k == Kind.UnsignedInt || k == Kind.PositiveInt || k == Kind.Digits || k == Kind.SignedFloat || k == Kind.UnsignedFloat;

        /// <summary>Whether the character can be part of a value of this kind.</summary>
        internal static bool AcceptsChar(LimitTextBox.InputType type, char c, string regexValue)
        {
            switch (KindOf(type))
            {
                case Kind.SignedInt: return char.IsDigit(c) || c == '-';
                case Kind.UnsignedInt:
                case Kind.PositiveInt:
                case Kind.Digits: return c >= '0' && c <= '9';
                case Kind.SignedFloat: return (c >= '0' && c <= '9') || c == '.' || c == '-';
                case Kind.UnsignedFloat: return (c >= '0' && c <= '9') || c == '.';
                case Kind.IP: return (c >= '0' && c <= '9') || c == '.';
                case Kind.Time: return (c >= '0' && c <= '9') || c == ':' || c == '.';
                case Kind.Regex: return string.IsNullOrEmpty(regexValue) || System.Text.RegularExpressions.Regex.IsMatch(c.ToString(), "[" + regexValue + "]");
                case Kind.Alnum: return c < 128 && char.IsLetterOrDigit(c);
                case Kind.FileName: return System.IO.Path.GetInvalidFileNameChars().All(x => x != c);
                case Kind.Barcode: return c > ' ' && c < 127;
                default: return true;
            }
        }

        /// <summary>False when the text is a number that no further typing can bring back into range.</summary>
        internal static bool MayBecomeValid(LimitTextBox.InputType type, string text, double min, double max)
        {
            Kind k = KindOf(type);
            if (!IsNumber(k))
                return true;
            if (!NumberShape(k).IsMatch(text))
                return false;
            double v;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                return true;
            return v >= 0 ? v <= max : v >= min;
        }

        private static Regex NumberShape(Kind k)
        {
            switch (k)
            {
                case Kind.SignedInt: return new Regex(@"^-?\d*$");
                case Kind.SignedFloat: return new Regex(@"^-?\d*\.?\d*$");
                case Kind.UnsignedFloat: return new Regex(@"^\d*\.?\d*$");
                default: return new Regex(@"^\d*$");
            }
        }

        internal static bool IsValid(LimitTextBox.InputType type, string text, double min, double max, string regexValue)
        {
            text = text ?? "";
            Kind k = KindOf(type);
            if (IsNumber(k))
            {
                if (!NumberShape(k).IsMatch(text))
                    return false;
                double v;
                if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                    return false;
                if (k == Kind.PositiveInt && v < 1)
                    return false;
                if (type == LimitTextBox.InputType.UInt16 && v > ushort.MaxValue)
                    return false;
                if (type == LimitTextBox.InputType.Positive && v <= 0)
                    return false;
                return v >= min && v <= max;
            }
            switch (k)
            {
                case Kind.IP:
                    IPAddress ip;
                    return Regex.IsMatch(text, @"^\d{1,3}(\.\d{1,3}){3}$") && IPAddress.TryParse(text, out ip);
                case Kind.Time:
                    return Regex.IsMatch(text, @"^\d+(:[0-5]?\d){0,2}(\.\d+)?$");
                default:
                    return text.All(c => AcceptsChar(type, c, regexValue));
            }
        }

        /// <summary>Whether the text is longer than maxLength, counted in bytes of the encoding or with wide characters as two.</summary>
        internal static bool TooLong(string text, int maxLength, Encoding encode, bool wideCountsTwo)
        {
            if (maxLength <= 0)
                return false;
            int len = encode != null ? encode.GetByteCount(text)
                : wideCountsTwo ? text.Sum(c => c > 0xFF ? 2 : 1) : text.Length;
            return len > maxLength;
        }
    }
}
