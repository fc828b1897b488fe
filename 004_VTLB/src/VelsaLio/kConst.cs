/*
 * Shared date and time format strings for DateTime formatting and parsing; dfInteger yields the
 * eight-digit year-month-day form used for int dates, and dtfLogging is the timestamp prefix of
 * log lines.
 */
namespace VelsaLio
{
    internal static class kConst
    {
        public const string dfDefault = "dd-MM-yyyy";
        public const string dfInteger = "yyyyMMdd";
        public const string dfXMLDate = "yyyy-MM-dd";
        public const string tfDefault = "HH:mm:ss";
        public const string tfShort = "HH:mm";
        public const string dtfDefault = "dd-MM-yyyy HH:mm:ss";
        public const string dtfSorting = "yyyy-MM-dd HH:mm:ss";
        public const string dtfLogging = "yyyyMMdd HHmmss.fff";
    } // kConst
}
