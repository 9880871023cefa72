/*
 * Prints sample results of Machine.Shift, the LicInfoStrings locale switch and the chart
 * converter's StringFromObj text. Main runs three shift calls. It then switches LicInfoStrings to
 * each locale, null included, before reading StringLocale, FontSize and the popup message. Last,
 * it prints the converter text of a new Sample.
 */
using System;
using C1.Win;
using C1.Win.C1ChartBase;

namespace C1.Win.Example
{
    // Shows the calls of the three C1.Win files: the shift helpers, the locale strings and the
    // "Name=Value,..." text of the chart type converter.
    public class Sample
    {
        public int Width { get; set; } = 2;
        public bool Visible { get; set; } = true;
        public string Caption { get { return "read only"; } }
    }

    /// <summary>
    /// Text hands any object to StringFromObj, so Main can call it from outside the converter.
    /// </summary>
    public class SampleConverter : c1ChartToStringTypeConverter
    {
        public string Text(object o) { return StringFromObj(o); }
    }

    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine("Shift.Right(-3, 1) = " + Machine.Shift.Right(-3, 1));
            Console.WriteLine("Shift.Right(20, 2) = " + Machine.Shift.Right(20, 2));
            Console.WriteLine("Shift.Left(-3, 2)  = " + Machine.Shift.Left(-3, 2));
            foreach (string locale in new[] { "en", "ja", "de", null })
            {
                LicInfoStrings.ChangeStringsToLocale(locale);
                Console.WriteLine("locale " + (locale ?? "(null)") + " -> " + LicInfoStrings.StringLocale + ", "
                    + LicInfoStrings.FontSize + ": " + string.Format(LicInfoStrings.strNotLicensedMessagePopup, "Chart"));
            }
            Console.WriteLine("StringFromObj: " + new SampleConverter().Text(new Sample()));
        }
    }
}
