/*
 * Conversion helpers between numbers, booleans, integer dates and text. Number formatting uses the
 * nl-NL culture, while the date helpers go through kDateTime, so invalid or non-positive integer
 * dates come back empty rather than throwing.
 */
using System;
using System.Globalization;

namespace VelsaLio
{
    /// <summary>
    /// Hulp routines voor conversies
    /// </summary>
    internal static class kConv
    {
        /// <summary>
        /// A new CultureInfo is built on each call; nl-NL formats with a comma as the decimal
        /// separator.
        /// </summary>
        public static IFormatProvider Nederlands()
        {
            return new CultureInfo("nl-NL");
        }
        public static String BoolToTxt(Boolean aValue)
        {
            if (aValue)
                return "Ja";
            else
                return "Nee";

        } // BoolToTxt
        //*********************************************
        // Float naar string
        //*********************************************
        public static String DoubleToStr(double aValue, int aDecimals = 2)
        {
            String result = "";

            //Format
            String mask = "0.".PadRight(aDecimals + 2, '0');

            result = aValue.ToString(mask, Nederlands());
            return result;
        } // DoubleToStr
        //*********************************************
        // Float naar string, voor compatibiliteit met kfvaluta
        //*********************************************
        public static String FloatToStr(double aValue, int aDecimals = 2)
        {
            return DoubleToStr(aValue, aDecimals);
        }
        public static String IntToStr(Int32 aValue)
        {
            return aValue.ToString();
        } // IntToStr
        public static String IntToStr(Int64 aValue)
        {
            return aValue.ToString();
        } // IntToStr
        public static int StrToIntDef(String aValue, int aDefault)
        {
            int result;
            // TryParse yields the default for null, empty, non-numeric or out-of-range text
            // instead of throwing.
            if (Int32.TryParse(aValue, out result))
                return result;
            else
                return aDefault;
        } // StrToIntDef
        public static int StrToInt(String aValue)
        {
            // Unlike StrToIntDef, this throws FormatException or OverflowException for bad text,
            // while a null string yields 0.
            return Convert.ToInt32(aValue);
        }
        public static Int64 StrToInt64(String aValue)
        {
            return Convert.ToInt64(aValue);
        }
        public static String DatumToStr(int aValue)
        {
            // The kDateTime constructor leaves the value empty when the int does not parse as
            // yyyyMMdd, so a number like 13 also gives an empty string.
            if (aValue > 0)
            {
                kDateTime d = new kDateTime(aValue);
                return d.ShortDate;
            }
            else
                return "";
        } // DatumToStr
        public static DateTime DatumToDate(int aValue)
        {
           
            if (aValue > 0)
            {
                kDateTime d= new kDateTime(aValue);
                return d.Date;
            }
            else
                return DateTime.MinValue;
        } // DatumToDate
    } // kConv
}
