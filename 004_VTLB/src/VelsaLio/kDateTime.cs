/*
 * Two date helpers: DateTimeSpan measures the calendar distance between two DateTimes in whole
 * years, months and days plus a sub-day remainder, and kDateTime wraps a DateTime that doubles as
 * an integer yyyyMMdd date, using DateTime.MinValue as its empty marker. kDateTime converts
 * implicitly to and from both int and DateTime, so callers can assign either form. An int of 0, or
 * one that does not parse, leaves it empty, and every component getter returns 0 when empty.
 */
using System;
using System.Globalization;

namespace VelsaLio
{ 
 /// <summary>
 /// https://stackoverflow.com/questions/2627362/how-do-i-calculate-someones-age-in-c
 /// </summary>
    class DateTimeSpan
    {
        public int Years { get; set; }
        public int Months { get; set; }
        public int Days { get; set; }
        public int Hours { get; set; }
        public int Minutes { get; set; }
        public int Seconds { get; set; }
        public int Milliseconds { get; set; }

        /// <summary>
        /// Steps of the CompareDates state machine, run strictly in order: count years, then
        /// months, then days.
        /// </summary>
        private enum Phase { Years, Months, Days, Done }

        public DateTimeSpan()
        {
            Years = 0;
            Months = 0;
            Days = 0;
            Hours = 0;
            Minutes = 0;
            Seconds = 0;
            Milliseconds = 0;
        }
        public DateTimeSpan(int years, int months, int days, int hours, int minutes, int seconds, int milliseconds)
        {
            Years = years;
            Months = months;
            Days = days;
            Hours = hours;
            Minutes = minutes;
            Seconds = seconds;
            Milliseconds = milliseconds;
        }

        /// <summary>
        /// Sorteert de argumenten op datum
        /// Increment het jaar total tot het totaal groter is dan de vroegere datum
        /// Doe hetzelfde met maanden en dagen
        /// </summary>
        /// <param name="date1"></param>
        /// <param name="date2"></param>
        /// <returns></returns>
        public static DateTimeSpan CompareDates(DateTime date1, DateTime date2)
        {
            // Swapping puts the earlier date first, so the result is the same whichever order the
            // arguments arrive in, and every count is non-negative.
            if (date2 < date1)
            {
                var sub = date1;
                date1 = date2;
                date2 = sub;
            }
            DateTime current = date1;
            int years = 0;
            int months = 0;
            int days = 0;
            Phase phase = Phase.Years;
            DateTimeSpan span = new DateTimeSpan();
            // Kept so that a day lost to month-end clamping during AddYears can be restored later.
            int originalDay = current.Day;
            while (phase != Phase.Done)
            {
                switch (phase)
                {
                    case Phase.Years:
                        // current stays at date1 while counting: years grows until one more year
                        // would pass date2, and only then is current advanced by the counted
                        // years.
                        if (current.AddYears(years + 1) > date2)
                        {
                            phase = Phase.Months;
                            current = current.AddYears(years);
                        }
                        else
                        {
                            years++;
                        }
                        break;
                    case Phase.Months:
                        if (current.AddMonths(months + 1) > date2)
                        {
                            phase = Phase.Days;
                            current = current.AddMonths(months);
                            // Restores the start day when an earlier clamp lowered it and the
                            // month now has room. Starting on 29 February, adding years into a
                            // non-leap year gives day 28, and after moving into a 31-day month the
                            // day is set back to 29.
                            if (current.Day < originalDay && originalDay <= DateTime.DaysInMonth(current.Year, current.Month))
                                current = current.AddDays(originalDay - current.Day);
                        }
                        else
                        {
                            months++;
                        }
                        break;
                    case Phase.Days:
                        if (current.AddDays(days + 1) > date2)
                        {
                            current = current.AddDays(days);
                            // Once the whole days are removed, the remainder is under one day, so
                            // only its hours, minutes, seconds and milliseconds are kept.
                            var timespan = date2 - current;
                            span = new DateTimeSpan(years, months, days, timespan.Hours, timespan.Minutes, timespan.Seconds, timespan.Milliseconds);
                            phase = Phase.Done;
                        }
                        else
                        {
                            days++;
                        }
                        break;
                }
            }
            return span;
        }
    }

    // https://docs.microsoft.com/nl-nl/dotnet/csharp/language-reference/operators/explicit-numeric-conversions-table
    internal class kDateTime
    {
        /// <summary>
        /// DateTime.MinValue means empty throughout this class; IsEmpty, Datum and the component
        /// getters all test against it.
        /// </summary>
        DateTime dtValue = DateTime.MinValue;

        public kDateTime()
        {
            dtValue = DateTime.MinValue;
        } // kDateTime
        public kDateTime(DateTime value)
        {
            dtValue = value;
        } // kDateTime
        public kDateTime(Int32 value)
        {
            Datum = value;

        } // kDateTime

        public bool IsEmpty
        {
            // Setting false does not keep an earlier value: it replaces whatever was stored with
            // the current local time.
            set 
            {
                if (value == true)
                    dtValue = DateTime.MinValue;
                else
                    dtValue = DateTime.Now;
            }
            get
            {
                return (dtValue == DateTime.MinValue);
            }
        } // IsEmpty
        public DateTime Value
        {
            get
            {
                return dtValue;
            }
            set
            {
                dtValue = value;
            }
        } // Value

        public DateTime Date
        {
            get
            {
                return dtValue.Date;
            }
            set
            {
                dtValue = value.Date;
            }
        } // Date
        /// <summary>
        /// Datum als YYYYMMDD
        /// </summary>
        public int Datum
        {
            // Empty gives 0, so 0 is the round-trip value for no date; otherwise the date is
            // formatted as yyyyMMdd and converted, so month 3 and day 7 end in 0307.
            get
            {
                if (!IsEmpty)
                    return Convert.ToInt32(dtValue.ToString("yyyyMMdd"));
                else
                    return 0;
            }
            set
            {
                // Zero clears the value. Any other int that fails exact yyyyMMdd parsing,
                // including negatives and values with the wrong digit count, leaves the previous
                // value unchanged.
                if (value == 0)
                    dtValue = DateTime.MinValue;
                else
                {
                    DateTime result=dtValue;
                    if (DateTime.TryParseExact(value.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                    {
                        dtValue = result;
                    }
                }
            }
        } // Datum
        public int Jaar
        {
            get
            {
                if (!IsEmpty)
                    return Convert.ToInt32(dtValue.Year);
                else
                    return 0;
            }
        } // Jaar
        public int Maand
        {
            get
            {
                if (!IsEmpty)
                    return Convert.ToInt32(dtValue.Month);
                else
                    return 0;
            }
        } // Maand
        public int Dag
        {
            get
            {
                if (!IsEmpty)
                    return Convert.ToInt32(dtValue.Day);
                else
                    return 0;
            }
        } // Dag
        public int Uur
        {
            get
            {
                if (!IsEmpty)
                    return Convert.ToInt32(dtValue.Hour);
                else
                    return 0;
            }
        } // Uur
        public int Minuut
        {
            get
            {
                if (!IsEmpty)
                    return Convert.ToInt32(dtValue.Minute);
                else
                    return 0;
            }
        } // Minuut
        public int Seconde
        {
            get
            {
                if (!IsEmpty)
                    return Convert.ToInt32(dtValue.Second);
                else
                    return 0;
            }
        } // Seconde

        public String ShortDate
        {
            get
            {
                if (!IsEmpty)
                    return dtValue.ToString(kConst.dfDefault);
                else
                    return String.Empty;
            }
        } // ShortDate

        /// <summary>
        /// Ignores the stored value and always returns today's local date as yyyyMMdd.
        /// </summary>
        public int Vandaag
        {
            get
            {
                return Convert.ToInt32(DateTime.Now.ToString(kConst.dfInteger));
            }
        } // Vandaag

        /// <summary>
        /// Goes through the Datum setter, so an invalid int produces an empty instance.
        /// </summary>
        public static implicit operator kDateTime(int value)
        {
            return new kDateTime(value);
        }
        /// <summary>
        /// An empty instance converts to 0, and a null reference throws NullReferenceException.
        /// </summary>
        public static implicit operator Int32(kDateTime value)
        {
            return value.Datum;
        }

        //---------------------------------------
        public static implicit operator kDateTime(DateTime value)
        {
            return new kDateTime(value);
        }
        /// <summary>
        /// Returns the full value including the time of day, whereas Date strips the time.
        /// </summary>
        public static implicit operator DateTime(kDateTime value)
        {
            return value.Value;
        }


    } // kDateTime
}
