// Stand-in for the third-party library FarPoint.Win.Spread (spreadsheet grid), written only from
// how EasyTeach calls it. Cell types: how a column's cells show their value and are edited.

using System;
using System.Drawing;
using System.Globalization;

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>
    /// Common base of the cell types. A column without a cell type shows its values as text and
    /// edits them as text.
    /// </summary>
    public abstract class BaseCellType
    {
        /// <summary>
        /// The text shown for a value.
        /// </summary>
        internal virtual string Format(object value)
        {
            return FormatGeneral(value);
        }

        /// <summary>
        /// The value stored for edited text; false keeps the old value.
        /// </summary>
        internal virtual bool TryParse(string text, out object value)
        {
            value = text;
            return true;
        }

        /// <summary>
        /// True when the cell is edited in the text editor.
        /// </summary>
        internal virtual bool EditsAsText
        {
            get { return true; }
        }

        /// <summary>
        /// True when the character may be typed into the editor.
        /// </summary>
        internal virtual bool AcceptsChar(char c)
        {
            return true;
        }

        internal static string FormatGeneral(object value)
        {
            if (value == null || value is Image)
                return "";
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// Free text.
    /// </summary>
    public class TextCellType : BaseCellType
    {
    }

    /// <summary>
    /// A number shown with DecimalPlaces digits after the separator; edited text is parsed, raised
    /// to MinimumValue and rounded.
    /// </summary>
    public class NumberCellType : BaseCellType
    {
        private int mDecimalPlaces = 2;

        public int DecimalPlaces
        {
            get { return mDecimalPlaces; }
            set { mDecimalPlaces = Math.Max(0, Math.Min(15, value)); }
        }

        public double MinimumValue { get; set; } = double.MinValue;

        internal override string Format(object value)
        {
            double d;
            if (ToDouble(value, out d))
                return d.ToString("F" + mDecimalPlaces, CultureInfo.CurrentCulture);
            return FormatGeneral(value);
        }

        internal override bool TryParse(string text, out object value)
        {
            value = null;
            if (text.Trim().Length == 0)
                return true;
            double d;
            if (!double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d))
                return false;
            if (d < MinimumValue)
                d = MinimumValue;
            value = Math.Round(d, mDecimalPlaces);
            return true;
        }

        internal override bool AcceptsChar(char c)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
            return char.IsDigit(c) || char.IsControl(c)
                || nfi.NumberDecimalSeparator.IndexOf(c) >= 0
                || nfi.NegativeSign.IndexOf(c) >= 0;
        }

        private static bool ToDouble(object value, out double d)
        {
            d = 0;
            if (value == null || value is bool || value is Image)
                return false;
            if (value is string)
                return double.TryParse((string)value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out d);
            try
            {
                d = Convert.ToDouble(value, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// A check box showing a bool value; a click on an editable cell toggles it and raises
    /// ButtonClicked.
    /// </summary>
    public class CheckBoxCellType : BaseCellType
    {
        public bool ThreeState { get; set; }

        internal override bool EditsAsText
        {
            get { return false; }
        }

        internal static bool IsChecked(object value)
        {
            return value is bool && (bool)value;
        }
    }

    /// <summary>
    /// Shows an Image value, scaled down to fit the cell; any other value shows nothing.
    /// </summary>
    public class ImageCellType : BaseCellType
    {
        internal override string Format(object value)
        {
            return "";
        }

        internal override bool EditsAsText
        {
            get { return false; }
        }
    }
}
