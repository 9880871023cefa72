/*
 * Tests three helpers of the C1.Win library: signed shifts on Machine.Shift, switching
 * LicInfoStrings between locales, and the property text built by the chart type converter.
 */
using C1.Win;
using C1.Win.C1ChartBase;
using Xunit;

namespace C1.Win.Tests
{
    public class C1WinTests
    {
        public class Sample
        {
            public int Width { get; set; } = 2;
            public bool Visible { get; set; } = true;
            public string Caption { get { return "x"; } }
        }

        /// <summary>
        /// Wraps StringFromObj in a public method so the test can call it.
        /// </summary>
        class Converter : c1ChartToStringTypeConverter
        {
            public string Text(object o) { return StringFromObj(o); }
        }

        [Fact]
        public void ShiftRightTruncatesTowardZeroAndLeftDoubles()
        {
            // -3 >> 1 in C# gives -2. Right(-3, 1) gives -1, so it truncates toward zero like
            // division.
            Assert.Equal(-1, Machine.Shift.Right(-3, 1));
            Assert.Equal(-7, Machine.Shift.Right(-7, 0));
            // -3 shifted left by 2 is -3 × 4.
            Assert.Equal(-12, Machine.Shift.Left(-3, 2));
        }

        [Fact]
        public void UnknownLocaleFallsBackToEnglishAndJapaneseSwitches()
        {
            LicInfoStrings.ChangeStringsToLocale("ja");
            Assert.Equal("ja", LicInfoStrings.StringLocale);
            Assert.Equal(9f, LicInfoStrings.FontSize);
            LicInfoStrings.ChangeStringsToLocale("fr");
            Assert.Equal("en", LicInfoStrings.StringLocale);
            Assert.StartsWith("{0} does not have", LicInfoStrings.strNotLicensedMessagePopup);
        }

        [Fact]
        public void StringFromObjListsWritablePropertiesWithoutOuterCommas()
        {
            // Caption has no setter, so it is left out of the text.
            Assert.Equal("Width=2,Visible=True", new Converter().Text(new Sample()));
        }
    }
}
