/*
 * Supplies the license-warning message and its font size in English or Japanese;
 * ChangeStringsToLocale chooses the set from a locale string or the current UI culture and records
 * the chosen code in StringLocale.
 */
using System;
using System.Globalization;

namespace C1.Win
{
    internal static class LicInfoStrings
    {
        internal static string StringLocale = null;

        private static void ChangeStringsToEnglishLocale()
        {
            StringLocale = "en";
            FontSize = 8.25f;
            strNotLicensedMessagePopup = "{0} does not have a valid license. Please recompile the program with a licensed version of this product.";
        }
        private static void ChangeStringsToJapaneseLocale()
        {
            StringLocale = "ja";
            FontSize = 9f;
            strNotLicensedMessagePopup = "{0} は有効なライセンスを持っていません。製品の正規ライセンス版にてプログラムをリコンパイルしてください。";
        }

        internal static void ChangeStringsToLocale(string locale)
        {
            // For example, "japanese (japan)" starts with "ja" and selects Japanese.
            if (locale == null)
                locale = CultureInfo.CurrentUICulture.EnglishName.ToLower();

            // Only an exact "en" or "ja" equals StringLocale, so full culture names reapply their
            // set each call.
            if (locale == StringLocale)
                return;

            if (locale.StartsWith("en"))
            {
                ChangeStringsToEnglishLocale();
                return;
            }

            if (locale.StartsWith("ja"))
            {
                ChangeStringsToJapaneseLocale();
                return;
            }

            // Other prefixes, such as "de", get English.
            ChangeStringsToEnglishLocale();
        }
        
        /// <summary>
        /// Null until ChangeStringsToLocale runs.
        /// </summary>
        internal static string strNotLicensedMessagePopup = null;
        internal static float FontSize = 8.25f;
    }
}
