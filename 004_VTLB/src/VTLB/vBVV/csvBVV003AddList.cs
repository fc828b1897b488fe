/*
 * Turns several kinds of income into InkomstenverhoudingRequest entries and appends them to a list
 * the caller owns, one entry per income that is not empty. Each public method first returns early
 * when the income has nothing in it, then logs the value and fills a HoogteInkomenRequest with a
 * monthly period plus the extras that income kind carries. It then hands the result to AddRegel.
 * AddRegel numbers each entry by its list position, so the order in which callers invoke these
 * methods decides every InkomenId. AddInkomen pairs a net amount with its inclusief/exclusief
 * flag.
 */
using System;
using System.Collections.Generic;
using Vtlb.vBvvPortaal003;

namespace Vtlb.vBVV
{
    internal static class csvBVV003AddList
    {
        /// <summary>
        /// Convert.ToDecimal on a double keeps at most 15 significant digits and throws
        /// OverflowException for NaN, infinity or values beyond decimal range.
        /// </summary>
        private static BedragInclusiefExclusief AddInkomen(double val, InclusiefExclusief IE)
        {
            BedragInclusiefExclusief bedrag = new BedragInclusiefExclusief();
            bedrag.Bedrag = Convert.ToDecimal(val);
            bedrag.InclusiefExclusief = IE;
            return bedrag;
        }

        private static void AddRegel(List<InkomstenverhoudingRequest> lst, HoogteInkomenRequest hoogte)
        {
            InkomstenverhoudingRequest regel = new InkomstenverhoudingRequest();
            // The id is the 1-based position: an empty list yields "1", and a list already holding
            // two entries yields "3".
            regel.InkomenId = Convert.ToString(lst.Count + 1);
            regel.HoogteInkomenRequest = hoogte;
            lst.Add(regel);
        }

        public static void AddTInkomen1auto(List<InkomstenverhoudingRequest> lst, double val, VTLB.TInkomen1Auto valEx)
        {
            // The income is skipped only when both gross and net are zero, so gross 0 with net
            // 1500 still produces an entry whose gross is 0.
            if (val == 0d && valEx.Netto == 0d)
                return;

            csvBVVAlg.Log("AddTInkomen1auto=" + val.ToString(), false);
            HoogteInkomenRequest hoogte = new HoogteInkomenRequest();
            hoogte.BrutoPeriodeInkomen = Convert.ToDecimal(val);
            // Net is flagged exclusief for the TInkomen1 kinds, while the TInkomen2 and TInkomen3
            // kinds flag it inclusief.
            hoogte.SchoonNettoPeriodeinkomen = AddInkomen(valEx.Netto, InclusiefExclusief.exclusief);
            hoogte.VakantieGeldPeriodeBedrag = Convert.ToDecimal(valEx.Vakantiegeld);
            // XmlSerializer writes a value-type element only when its matching Specified flag is
            // true, so these amounts are sent even when they are zero.
            hoogte.VakantieGeldPeriodeBedragSpecified = true;
            hoogte.ArbeidsVoorWaardenPeriodeBedrag = Convert.ToDecimal(valEx.ExtraPeriodiekSalaris);
            hoogte.ArbeidsVoorWaardenPeriodeBedragSpecified = true;
            // The car amount is sent only when positive; zero or a negative value leaves its
            // Specified flag false, so the element is omitted.
            if (valEx.Auto > 0d)
            {
                hoogte.LoonbelastingPrivegebruikVoertuig = Convert.ToDecimal(valEx.Auto);
                hoogte.LoonbelastingPrivegebruikVoertuigSpecified = true;
            }
            // Every entry built here uses the monthly period, so val and the valEx amounts are
            // treated as monthly figures.
            hoogte.DuurPeriode = DuurPeriodeInkomen.maand;
            AddRegel(lst, hoogte);
        }

        public static void AddTInkomen1(List<InkomstenverhoudingRequest> lst, double val, VTLB.TInkomen1 valEx)
        {
            if (val == 0d && valEx.Netto == 0d)
                return;

            csvBVVAlg.Log("TInkomen1=" + val.ToString(), false);
            HoogteInkomenRequest hoogte = new HoogteInkomenRequest();
            hoogte.BrutoPeriodeInkomen = Convert.ToDecimal(val);
            hoogte.SchoonNettoPeriodeinkomen = AddInkomen(valEx.Netto, InclusiefExclusief.exclusief);
            hoogte.VakantieGeldPeriodeBedrag = Convert.ToDecimal(valEx.Vakantiegeld);
            hoogte.VakantieGeldPeriodeBedragSpecified = true;
            hoogte.ArbeidsVoorWaardenPeriodeBedrag = Convert.ToDecimal(valEx.ExtraPeriodiekSalaris);
            hoogte.ArbeidsVoorWaardenPeriodeBedragSpecified = true;
            hoogte.DuurPeriode = DuurPeriodeInkomen.maand;
            AddRegel(lst, hoogte);
        }

        public static void AddTInkomen2Auto(List<InkomstenverhoudingRequest> lst, double val, VTLB.TInkomen2Auto valEx)
        {
            if (val == 0d && valEx.Netto == 0d)
                return;

            csvBVVAlg.Log("TInkomen2Auto=" + val.ToString(), false);
            HoogteInkomenRequest hoogte = new HoogteInkomenRequest();
            hoogte.BrutoPeriodeInkomen = Convert.ToDecimal(val);
            hoogte.SchoonNettoPeriodeinkomen = AddInkomen(valEx.Netto, InclusiefExclusief.inclusief);
            // Holiday pay is not sent for this income kind; with the flag false, the element is
            // left out even though valEx is available.
            hoogte.VakantieGeldPeriodeBedragSpecified = false;
            hoogte.ArbeidsVoorWaardenPeriodeBedrag = Convert.ToDecimal(valEx.ExtraPeriodiekSalaris);
            hoogte.ArbeidsVoorWaardenPeriodeBedragSpecified = true;
            if (valEx.Auto > 0d)
            {
                hoogte.LoonbelastingPrivegebruikVoertuig = Convert.ToDecimal(valEx.Auto);
                hoogte.LoonbelastingPrivegebruikVoertuigSpecified = true;
            }
            hoogte.DuurPeriode = DuurPeriodeInkomen.maand;
            AddRegel(lst, hoogte);
        }

        public static void AddTInkomen2(List<InkomstenverhoudingRequest> lst, double val, VTLB.TInkomen2 valEx)
        {
            if (val == 0d && valEx.Netto == 0d)
                return;

            csvBVVAlg.Log("TInkomen2=" + val.ToString(), false);
            HoogteInkomenRequest hoogte = new HoogteInkomenRequest();
            hoogte.BrutoPeriodeInkomen = Convert.ToDecimal(val);
            hoogte.SchoonNettoPeriodeinkomen = AddInkomen(valEx.Netto, InclusiefExclusief.inclusief);
            hoogte.VakantieGeldPeriodeBedragSpecified = false;
            hoogte.ArbeidsVoorWaardenPeriodeBedrag = Convert.ToDecimal(valEx.ExtraPeriodiekSalaris);
            hoogte.ArbeidsVoorWaardenPeriodeBedragSpecified = true;
            hoogte.DuurPeriode = DuurPeriodeInkomen.maand;
            AddRegel(lst, hoogte);
        }

        public static void AddTInkomen3(List<InkomstenverhoudingRequest> lst, double val, VTLB.TInkomen3 valEx)
        {
            // TInkomen3 carries only gross, net and period; holiday pay, extra salary and car
            // amounts are never set, so their elements stay out of the request.
            if (val == 0d && valEx.Netto == 0d)
                return;

            csvBVVAlg.Log("TInkomen3=" + val.ToString(), false);
            HoogteInkomenRequest hoogte = new HoogteInkomenRequest();
            hoogte.BrutoPeriodeInkomen = Convert.ToDecimal(val);
            hoogte.SchoonNettoPeriodeinkomen = AddInkomen(valEx.Netto, InclusiefExclusief.inclusief);
            hoogte.DuurPeriode = DuurPeriodeInkomen.maand;
            AddRegel(lst, hoogte);
        }

        public static void AddTInkomen(List<InkomstenverhoudingRequest> lst, double val)
        {
            // Only a single net amount exists here, so an entry is added whenever val is non-zero,
            // including negative values.
            if (val == 0d)
                return;

            csvBVVAlg.Log("TInkomen=" + val.ToString(), false);
            HoogteInkomenRequest hoogte = new HoogteInkomenRequest();
            // Gross is set explicitly to zero; the whole amount travels as an inclusief net
            // figure.
            hoogte.BrutoPeriodeInkomen = 0m;
            hoogte.SchoonNettoPeriodeinkomen = AddInkomen(val, InclusiefExclusief.inclusief);
            hoogte.DuurPeriode = DuurPeriodeInkomen.maand;
            AddRegel(lst, hoogte);
        }
    }
}
