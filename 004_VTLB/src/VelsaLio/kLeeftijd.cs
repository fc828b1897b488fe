/*
 * Age and state-pension eligibility calculations from a birth date and a reference date. Each
 * public method has overloads taking kDateTime, DateTime or a yyyyMMdd int. The DateTime and int
 * forms wrap their arguments and end in the kDateTime form, so an int that does not parse is
 * treated as empty. Eligibility combines GetPensioenGerechtigdMaanden, which looks up a required
 * age in months from a birth-date table, with a whole-month age from DateTimeSpan.CompareDates.
 */
using System;

namespace VelsaLio
{
    // Gebdat  =  Geboortedatum in integer  
    // Jaar    =  Vanaf datum wordt pensioen leeftijd  
    // Leeftijd/Maanden = Bij geboortedatum ligt TAOW vast met aantal jaren en maanden (Leeftijd.Maanden)

 
    
    /// <summary>
    /// Leeftijd van een persoon bepalen.
    /// </summary>
    internal static class kLeeftijd
    {
        #region constantes
        /// <summary>
        /// One table row: a birth-date threshold as yyyyMMdd and the required age split into whole
        /// years and extra months.
        /// </summary>
        private struct TAOWLeeftijd
        {
            public int Gebdat;
            public int Jaar;
            public int Leeftijd;
            public int Maanden;
        }

        /// <summary>
        /// Rows are in ascending Gebdat order, which the linear scan in
        /// GetPensioenGerechtigdMaanden relies on to stop at the first later threshold.
        /// </summary>
        private static TAOWLeeftijd[] aGeboortadata =
    {
	    new TAOWLeeftijd{Gebdat = 19480101, Jaar = 2012, Leeftijd = 65, Maanden = 0},

	    new TAOWLeeftijd{Gebdat = 19481201, Jaar = 2013, Leeftijd = 65, Maanden = 1},

	    new TAOWLeeftijd{Gebdat = 19491101, Jaar = 2014, Leeftijd = 65, Maanden = 2},

	    new TAOWLeeftijd{Gebdat = 19501001, Jaar = 2015, Leeftijd = 65, Maanden = 3},

	    new TAOWLeeftijd{Gebdat = 19510701, Jaar = 2016, Leeftijd = 65, Maanden = 6},

	    new TAOWLeeftijd{Gebdat = 19520401, Jaar = 2017, Leeftijd = 65, Maanden = 9},

	    new TAOWLeeftijd{Gebdat = 19530101, Jaar = 2018, Leeftijd = 66, Maanden = 0},

	    new TAOWLeeftijd{Gebdat = 19530901, Jaar = 2019, Leeftijd = 66, Maanden = 4},

	    new TAOWLeeftijd{Gebdat = 19540901, Jaar = 2020, Leeftijd = 66, Maanden = 4},

	    new TAOWLeeftijd{Gebdat = 19550901, Jaar = 2021, Leeftijd = 66, Maanden = 4},

	    new TAOWLeeftijd{Gebdat = 19560601, Jaar = 2022, Leeftijd = 66, Maanden = 7},

	    new TAOWLeeftijd{Gebdat = 19570301, Jaar = 2023, Leeftijd = 66, Maanden = 10 },

	    new TAOWLeeftijd{Gebdat = 19580101, Jaar = 2024, Leeftijd = 67, Maanden = 0 },

      	new TAOWLeeftijd{Gebdat = 19590101, Jaar = 2025, Leeftijd = 67, Maanden = 0},

      	new TAOWLeeftijd{Gebdat = 19600101, Jaar = 2026, Leeftijd = 67, Maanden = 0},

      	new TAOWLeeftijd{Gebdat = 19610101, Jaar = 2027, Leeftijd = 67, Maanden = 0},

      	new TAOWLeeftijd{Gebdat = 19611001, Jaar = 2028, Leeftijd = 67, Maanden = 3},

      	new TAOWLeeftijd{Gebdat = 19621001, Jaar = 2029, Leeftijd = 67, Maanden = 3},

      	new TAOWLeeftijd{Gebdat = 19631001, Jaar = 2030, Leeftijd = 67, Maanden = 3},

      	new TAOWLeeftijd{Gebdat = 19641001, Jaar = 2031, Leeftijd = 67, Maanden = 3},

      	new TAOWLeeftijd{Gebdat = 19651001, Jaar = 2032, Leeftijd = 67, Maanden = 3},

      	new TAOWLeeftijd{Gebdat = 19661001, Jaar = 2034, Leeftijd = 67, Maanden = 6},

      	new TAOWLeeftijd{Gebdat = 19700701, Jaar = 2037, Leeftijd = 67, Maanden = 9}
    };
        #endregion

        /// <summary>
        /// Returns whole years of age, or -1 when either date is empty or the birth date is after
        /// the reference date. iMinAge and iMaxAge only trigger log messages when bMelding is set
        /// and never change the result.
        /// </summary>
        public static int GeefLeeftijd(kDateTime kdtToday, kDateTime kdtBirthday, int iMinAge = 18, int iMaxAge = 99, bool bMelding = false)
        {
            int result = -1;

            if (kdtBirthday.IsEmpty || kdtToday.IsEmpty)
            {
                if (bMelding)
                {
                    kLocalLog.Log("LET OP!!\nGeboortedatum is niet gevuld!", true, false, false);
                }
                return result;
            }

            if (kdtBirthday.Value > kdtToday.Value)
            {
                if (bMelding)
                {
                    kLocalLog.Log("LET OP!!\nGeboortedatum ligt in de toekomst!", true, false, false);
                }
                return result;
            }

            int byear = kdtBirthday.Jaar;
            int bmonth = kdtBirthday.Maand;
            int bday = kdtBirthday.Dag;

            int ny = kdtToday.Jaar;
            int nm = kdtToday.Maand;
            int nd = kdtToday.Dag;

            //* if it's not yet their birthday this year, they're 1 year younger.
            result = ny - byear;
            // Subtracts one when the birthday has not yet come this year: birth month 3 day 15 and
            // reference month 3 day 10 give the year difference minus one, and a 29 February
            // birthday only counts from 1 March in non-leap years.
            if ((nm < bmonth) || ((bmonth == nm) && (nd < bday))) result--;

            if (result >= 0)
            {

                if (result < iMinAge)
                    if (bMelding) kLocalLog.Log(String.Format("LET OP!! \nLeeftijd is kleiner dan {0} jaar.", iMinAge), false, true, false);
                if (result > iMaxAge)
                    if (bMelding) kLocalLog.Log(String.Format("LET OP!! \nLeeftijd is groter dan {0} jaar.", iMaxAge), false, true, false);

            }
            return result;
        }   // GeefLeeftijd
        public static int GeefLeeftijd(DateTime dtToday, DateTime dtBirthday, int iMinAge = 18, int iMaxAge = 99, bool bMelding = false)
        {
            kDateTime Vandaag = new kDateTime(dtToday);
            kDateTime Gebdat = new kDateTime(dtBirthday);

            return GeefLeeftijd(Vandaag, Gebdat, iMinAge, iMaxAge, bMelding);
        }   // GeefLeeftijd
        public static int GeefLeeftijd(Int32 iToday, Int32 iBirthday, int iMinAge = 18, int iMaxAge = 99, bool bMelding = false)
        {
            kDateTime Vandaag = new kDateTime(iToday);
            kDateTime Gebdat = new kDateTime(iBirthday);

            // The ints go through kDateTime to DateTime and back, so an unparseable int becomes
            // MinValue and the call returns -1.
            return GeefLeeftijd(Vandaag.Value, Gebdat.Value, iMinAge, iMaxAge, bMelding);
        }   // GeefLeeftijd



        /// <summary>
        /// Returns the age in whole months, or -1 when either date is empty. There is no future
        /// check, so a later birth date gives a negative count.
        /// </summary>
        public static int Leeftijd_Maand(kDateTime kdtToday, kDateTime kdtBirthday)
        {
            int result = 0;

            if (kdtBirthday.IsEmpty || kdtToday.IsEmpty)
            {
                result = -1;
                return result;
            }

            int byear = kdtBirthday.Jaar;
            int bmonth = kdtBirthday.Maand;
            int bday = kdtBirthday.Dag;

            int ny = kdtToday.Jaar;
            int nm = kdtToday.Maand;
            int nd = kdtToday.Dag;

            int years = ny - byear;

            int months;

            // The day of month only matters when the months are equal. Birth month 10 with
            // reference month 3 gives one year fewer and 12 - 7 = 5 months, and the same month
            // with an earlier day gives one year fewer and 11 months.
            if (nm > bmonth)
                months = nm - bmonth;
            else if (nm < bmonth)
            {
                years--;
                months = 12 - (bmonth - nm);
            }
            else
            {
                if (nd >= bday)
                {
                    months = 0;
                }
                else
                {
                    years--;
                    months = 11;
                }
            }
            result = years * 12 + months;

            return result;
        }
        public static int Leeftijd_Maand(DateTime dtToday, DateTime dtBirthday)
        {
            kDateTime Vandaag = new kDateTime(dtToday);
            kDateTime Gebdat = new kDateTime(dtBirthday);

            return Leeftijd_Maand(Vandaag, Gebdat);
        }
        public static int Leeftijd_Maand(Int32 iToday, Int32 iBirthday)
        {
            kDateTime Vandaag = new kDateTime(iToday);
            kDateTime Gebdat = new kDateTime(iBirthday);

            return Leeftijd_Maand(Vandaag, Gebdat);
        }



        public static double Leeftijd_Decimal(kDateTime kdtToday, kDateTime kdtBirthday)
        {
            double result = 0;

            if (kdtBirthday.IsEmpty || kdtToday.IsEmpty)
            {
                result = -1;
                return result;
            }

            // Dates on the same calendar day return 0 even if their times differ.
            if (kdtBirthday.Datum == kdtToday.Datum)
            {
                result = 0;
                return result;
            }

            // The raw difference includes any time of day and is divided by an average year of
            // 365.25 days, so 3652.5 days gives exactly 10.0; a future birth date gives a negative
            // result.
            result = (kdtToday.Value - kdtBirthday.Value).TotalDays;
            result /= 365.25;

            return result;
        } // Leeftijd_Decimal
        public static double Leeftijd_Decimal(DateTime dtToday, DateTime dtBirthday)
        {
            kDateTime Vandaag = new kDateTime(dtToday);
            kDateTime Gebdat = new kDateTime(dtBirthday);

            return Leeftijd_Decimal(Vandaag, Gebdat);
        } // Leeftijd_Decimal
        public static double Leeftijd_Decimal(Int32 iToday, Int32 iBirthday)
        {
            kDateTime Vandaag = new kDateTime(iToday);
            kDateTime Gebdat = new kDateTime(iBirthday);

            return Leeftijd_Decimal(Vandaag, Gebdat);
        } // Leeftijd_Decimal



        /// <summary>
        /// Returns the required age in months, as years*12 plus months, of the first row whose
        /// Gebdat is later than the birth date. A birth date after the second row's threshold but
        /// before the third's yields 65*12+2 = 782. A date past every row takes the last row, and
        /// an empty birth date, whose Datum is 0, takes the first row's 780.
        /// </summary>
        public static int GetPensioenGerechtigdMaanden(kDateTime kdtBirthday, bool bDebugInfo = false)
        {
            int result = 0;          // maanden
            int gebdat = 0;          // Yyyymmdd
            int maanden = 0;         // maanden

            kLocalLog.Log("kdtLeeftijd: GetPensioenGerechtigdeLeeftijd(" + kdtBirthday.ShortDate + ")", false, bDebugInfo, false);

            gebdat = kdtBirthday.Datum;

            for (int j = 0; j < aGeboortadata.Length; j++)
            {
                maanden = aGeboortadata[j].Leeftijd * 12 + aGeboortadata[j].Maanden;
                // The row's months are assigned before the test, so the value of the row that
                // triggers the break is the one returned.
                if (gebdat < aGeboortadata[j].Gebdat)
                {
                    break;
                }
            }
            result = maanden;
            kLocalLog.Log("kdtLeeftijd: GetPensioenGerechtigdeLeeftijd=" + result.ToString(), false, bDebugInfo, false);

            return result;
        }
        public static int GetPensioenGerechtigdMaanden(DateTime dtBirthday, bool bDebugInfo = false)
        {
            // Uses the implicit DateTime conversion to build the kDateTime.
            kDateTime Gebdat = dtBirthday;
            return GetPensioenGerechtigdMaanden(Gebdat, bDebugInfo);
        }
        public static int GetPensioenGerechtigdMaanden(Int32 iBirthday, bool bDebugInfo = false)
        {
            kDateTime Gebdat = iBirthday;
            return GetPensioenGerechtigdMaanden(Gebdat, bDebugInfo);
        }


        /// <summary>
        /// Compares whole months of age on kdtToday with the table requirement, ignoring leftover
        /// days. With a requirement of 66*12+4 = 796 months, someone at 66 years, 3 months and 29
        /// days has 795 and is not eligible. There is no empty-date check here, so an empty date
        /// enters the calculation as DateTime.MinValue.
        /// </summary>
        public static bool IsPensioenGerechtigd(kDateTime kdtToday, kDateTime kdtBirthday, bool bDebugInfo = false)
        {
            bool result = false;
            int pgl = 0;     // maanden
            int al = 0;     // maanden

            kLocalLog.Log("kdtLeeftijd: BepaalPensioenGerechtigd(" + kdtBirthday.ShortDate + ", " + kdtToday.ShortDate + ")", false, bDebugInfo, false);
            try
            {
                pgl = GetPensioenGerechtigdMaanden(kdtBirthday, bDebugInfo);
                kLocalLog.Log("kdtLeeftijd: PensioenGerechtigdeLeeftijd=" + (pgl*1.0 / 12.0).ToString(), false, bDebugInfo, false);

                // CompareDates orders its arguments itself, so passing the reference date first
                // does not matter.
                DateTimeSpan datespan = DateTimeSpan.CompareDates(kdtToday, kdtBirthday);
                al = (datespan.Years * 12) + datespan.Months;

                kLocalLog.Log("kdtLeeftijd: Leeftijd op " + kdtToday.ShortDate +"=" + (al*1.0/12.0).ToString(), false, bDebugInfo, false);

                if (pgl > 0)
                {
                    if (al >= pgl)  // Leeftijd manden TAOW
                    {
                        result = true;
                    }
                }
            }
            finally
            {
                // The finally block logs the outcome even when an exception propagates, in which
                // case the logged value is false.
                kLocalLog.Log("kdtLeeftijd: BepaalPensioenGerechtigd=" + result.ToString(), false, bDebugInfo, false);
            }
            return result;
        }
        public static bool IsPensioenGerechtigd(DateTime dtToday, DateTime dtBirthday, bool bDebugInfo = false)
        {
            kDateTime Vandaag = new kDateTime(dtToday);
            kDateTime Gebdat = new kDateTime(dtBirthday);

            return IsPensioenGerechtigd(Vandaag, Gebdat, bDebugInfo);
        }
        public static bool IsPensioenGerechtigd(Int32 iToday, Int32 iBirthday, bool bDebugInfo = false)
        {
            kDateTime Vandaag = new kDateTime(iToday);
            kDateTime Gebdat = new kDateTime(iBirthday);

            return IsPensioenGerechtigd(Vandaag, Gebdat, bDebugInfo);
        }


    } // kLeeftijd
}
