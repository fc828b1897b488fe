/*
 * Static integer-date helpers built on kDateTime: they compose, split and reformat yyyyMMdd ints,
 * and return 0 or an empty string for empty or invalid dates.
 */
using System;

namespace VelsaLio
{
    internal static class kDatumTijd
    {
        public static int Vandaag()
        {
            return Convert.ToInt32(DateTime.Now.ToString(kConst.dfInteger));
        } // Vandaag

        public static int DagenInMaand(int aMonth, int aYear)
        {
            // The argument order is month then year, the reverse of DateTime.DaysInMonth; an
            // out-of-range month throws.
            return DateTime.DaysInMonth(aYear, aMonth);
        }
        public static int GeefDatum(int aYear, int aMonth, int aDay)
        {

            try
            {
                // Month and day are padded to two digits, so month 3 and day 7 append 0307 to the
                // year. An impossible day such as 31 in month 4 only fails parsing and returns 0
                // without reaching the catch. A negative month or day puts a minus sign inside the
                // text, so Convert.ToInt32 throws.
                kDateTime x = new kDateTime(Convert.ToInt32(aYear.ToString() + aMonth.ToString().PadLeft(2, '0') + aDay.ToString().PadLeft(2, '0')));
                return x.Datum;
            }
          
            catch (Exception E)
            {
                kLocalLog.Log("kDatumTijd.GeefDatum(" + aYear.ToString() + ", " + aMonth.ToString() + ", " + aDay.ToString() + ") Error: " + E.Message, true,false,false);
                return 0;
            }
        } // GeefDatum
        public static int GeefJaar(int aDatum)
        {
            kDateTime x= new kDateTime();
            // The implicit int conversion replaces the fresh instance; an invalid date yields 0.
            x = aDatum;

            return x.Jaar;

        } // GeefJaar
        public static int GeefMaand(int aDatum)
        {
            kDateTime x = new kDateTime();
            x = aDatum;
            return x.Maand;
        } // GeefMaand
        public static int GeefDag(int aDatum)
        {
            kDateTime x = new kDateTime();
            x = aDatum;
            return x.Dag;
        } // GeefDag
        public static String DatumToXml(int aDatum)
        {
            kDateTime x = new kDateTime(aDatum);
            if (!x.IsEmpty)
                return x.Date.ToString(kConst.dfXMLDate);
            else
                return String.Empty;
        } // DatumToXml
    } // kDatumTijd
}
