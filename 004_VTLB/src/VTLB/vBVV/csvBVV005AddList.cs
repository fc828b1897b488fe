/*
 * Turns a debtor's income figures into InkomstenverhoudingRequest entries of the
 * Vtlb.vBvvPortaal005 types and appends them to a list the caller owns. Each public method takes
 * one kind of income record and skips it when both gross and net are zero. Otherwise it logs the
 * record, numbers it after the list's current length, fills a HoogteInkomenRequest with monthly
 * amounts and adds it. The private AddInkomen is the only place that sets the net amount, together
 * with the element name that says whether holiday pay is included. No state is kept; the list is
 * all the methods share, so the order of calls decides the ids.
 */
using System;
using System.Collections.Generic;
using Vtlb.vBVV;
using Vtlb.vBvvPortaal005;
using VTLB;

namespace Vtlb.vBVV
{
    internal static class csvBVV005AddList
    {
        /// <summary>
        /// Item and ItemElementName form a pair: the name says which netto element the value stands
        /// for, excluding or including holiday pay. Setting Item alone would leave the enum's
        /// default name on it.
        /// </summary>
        private static void AddInkomen(HoogteInkomenRequest h, double val, ItemChoiceType1 IE)
        {
            // Convert.ToDecimal keeps at most 15 significant digits of the double. It throws
            // OverflowException for NaN, infinity or values outside the decimal range, after the
            // log line has already been written.
            h.Item = Convert.ToDecimal(val);
            h.ItemElementName = IE;
        }
        /// <summary>
        /// Sends gross and a net figure that excludes holiday pay, with holiday pay and extra
        /// periodic salary as separate amounts; the car amount is added only when it is positive.
        /// </summary>
        public static void AddTInkomen1auto(List<InkomstenverhoudingRequest> lst, double val, TInkomen1Auto valEx)
        {
            // A record with only a net income still makes an entry, and negative amounts pass this
            // test too. With val 0 and Netto 0 the list is left as it was and no id is used up.
            if ((val != 0) || (valEx.Netto != 0))
            {
                // Only the gross amount is logged, so a net-only entry shows as 0 here.
                csvBVVAlg.Log("AddTInkomen1auto=" + Convert.ToString(val), false);
                InkomstenverhoudingRequest item = new InkomstenverhoudingRequest();
                // The id is the entry's 1-based position: with two entries already in the list it
                // becomes "3". Ids stay distinct only while entries are appended and never
                // removed.
                item.InkomenId = Convert.ToString(lst.Count + 1);
                item.HoogteInkomenRequest = new HoogteInkomenRequest();
                item.HoogteInkomenRequest.BrutoPeriodeInkomen = Convert.ToDecimal(val);
                AddInkomen(item.HoogteInkomenRequest, valEx.Netto, ItemChoiceType1.SchoonNettoPeriodeinkomenExclusiefVakantiegeld);
                item.HoogteInkomenRequest.VakantieGeldPeriodeBedrag = Convert.ToDecimal(valEx.Vakantiegeld);
                // The Specified flag makes the amount go out even when it is 0, so a zero holiday
                // pay is sent rather than left out.
                item.HoogteInkomenRequest.VakantieGeldPeriodeBedragSpecified = true;
                item.HoogteInkomenRequest.ArbeidsVoorWaardenPeriodeBedrag = Convert.ToDecimal(valEx.ExtraPeriodiekSalaris);
                item.HoogteInkomenRequest.ArbeidsVoorWaardenPeriodeBedragSpecified = true;
                // A zero or negative car amount is left out: neither the value nor its Specified
                // flag is set.
                if (valEx.Auto > 0)
                {
                    item.HoogteInkomenRequest.LoonbelastingPrivegebruikVoertuig = Convert.ToDecimal(valEx.Auto);
                    item.HoogteInkomenRequest.LoonbelastingPrivegebruikVoertuigSpecified = true;
                }
                // Every amount in the entry is read as a monthly figure.
                item.HoogteInkomenRequest.DuurPeriode = DuurPeriodeInkomen.maand;
                lst.Add(item);
            }
        }
        /// <summary>
        /// Same fields as AddTInkomen1auto, without the car amount.
        /// </summary>
        public static void AddTInkomen1(List<InkomstenverhoudingRequest> lst, double val, TInkomen1 valEx)
        {
            if ((val != 0) || (valEx.Netto != 0))
            {
                csvBVVAlg.Log("TInkomen1=" + Convert.ToString(val), false);
                InkomstenverhoudingRequest item = new InkomstenverhoudingRequest();
                item.InkomenId = Convert.ToString(lst.Count + 1);
                item.HoogteInkomenRequest = new HoogteInkomenRequest();
                item.HoogteInkomenRequest.BrutoPeriodeInkomen = Convert.ToDecimal(val);
                AddInkomen(item.HoogteInkomenRequest, valEx.Netto, ItemChoiceType1.SchoonNettoPeriodeinkomenExclusiefVakantiegeld);
                item.HoogteInkomenRequest.VakantieGeldPeriodeBedrag = Convert.ToDecimal(valEx.Vakantiegeld);
                item.HoogteInkomenRequest.VakantieGeldPeriodeBedragSpecified = true;
                item.HoogteInkomenRequest.ArbeidsVoorWaardenPeriodeBedrag = Convert.ToDecimal(valEx.ExtraPeriodiekSalaris);
                item.HoogteInkomenRequest.ArbeidsVoorWaardenPeriodeBedragSpecified = true;
                item.HoogteInkomenRequest.DuurPeriode = DuurPeriodeInkomen.maand;
                lst.Add(item);
            }
        }
        /// <summary>
        /// Sends the net figure as including holiday pay and extra periodic salary as a separate
        /// amount; the car amount is sent only when positive.
        /// </summary>
        public static void AddTInkomen2Auto(List<InkomstenverhoudingRequest> lst, double val, TInkomen2Auto valEx)
        {
            if ((val != 0) || (valEx.Netto != 0))
            {
                csvBVVAlg.Log("TInkomen2Auto=" + Convert.ToString(val), false);
                InkomstenverhoudingRequest item = new InkomstenverhoudingRequest();
                item.InkomenId = Convert.ToString(lst.Count + 1);
                item.HoogteInkomenRequest = new HoogteInkomenRequest();
                item.HoogteInkomenRequest.BrutoPeriodeInkomen = Convert.ToDecimal(val);
                AddInkomen(item.HoogteInkomenRequest, valEx.Netto, ItemChoiceType1.SchoonNettoPeriodeinkomenInclusiefVakantiegeld);
                // Because the net figure already includes holiday pay, no separate holiday pay
                // amount is sent for this entry.
                item.HoogteInkomenRequest.VakantieGeldPeriodeBedragSpecified = false;
                item.HoogteInkomenRequest.ArbeidsVoorWaardenPeriodeBedrag = Convert.ToDecimal(valEx.ExtraPeriodiekSalaris);
                item.HoogteInkomenRequest.ArbeidsVoorWaardenPeriodeBedragSpecified = true;
                if (valEx.Auto > 0)
                {
                    item.HoogteInkomenRequest.LoonbelastingPrivegebruikVoertuig = Convert.ToDecimal(valEx.Auto);
                    item.HoogteInkomenRequest.LoonbelastingPrivegebruikVoertuigSpecified = true;
                }
                item.HoogteInkomenRequest.DuurPeriode = DuurPeriodeInkomen.maand;
                lst.Add(item);
            }
        }
        /// <summary>
        /// The inclusive-net form of AddTInkomen2Auto without the car amount.
        /// </summary>
        public static void AddTInkomen2(List<InkomstenverhoudingRequest> lst, double val, TInkomen2 valEx)
        {
            if ((val != 0) || (valEx.Netto != 0))
            {
                csvBVVAlg.Log("TInkomen2=" + Convert.ToString(val), false);
                InkomstenverhoudingRequest item = new InkomstenverhoudingRequest();
                item.InkomenId = Convert.ToString(lst.Count + 1);
                item.HoogteInkomenRequest = new HoogteInkomenRequest();
                item.HoogteInkomenRequest.BrutoPeriodeInkomen = Convert.ToDecimal(val);
                AddInkomen(item.HoogteInkomenRequest, valEx.Netto, ItemChoiceType1.SchoonNettoPeriodeinkomenInclusiefVakantiegeld);
                item.HoogteInkomenRequest.VakantieGeldPeriodeBedragSpecified = false;
                item.HoogteInkomenRequest.ArbeidsVoorWaardenPeriodeBedrag = Convert.ToDecimal(valEx.ExtraPeriodiekSalaris);
                item.HoogteInkomenRequest.ArbeidsVoorWaardenPeriodeBedragSpecified = true;
                item.HoogteInkomenRequest.DuurPeriode = DuurPeriodeInkomen.maand;
                lst.Add(item);
            }
        }
        /// <summary>
        /// Takes the amounts as loose values instead of a record. The net sent is Netto plus
        /// Vakantiegeld, marked as including holiday pay, and Vakantiegeld is also sent on its own.
        /// For example, Netto 2000 and Vakantiegeld 160 give Item 2160 and
        /// VakantieGeldPeriodeBedrag 160.
        /// </summary>
        public static void AddTInkomen2Separate(List<InkomstenverhoudingRequest> lst, double Bruto, double Netto, double Vakantiegeld, double ExtraPeriodiekSalaris, double Auto)
        {
            // The test looks at Netto alone, not at the sum: Bruto 0, Netto 0 and Vakantiegeld 160
            // add nothing.
            if ((Bruto != 0) || (Netto != 0))
            {
                // All five amounts are logged in parameter order, separated by slashes.
                csvBVVAlg.Log("AddTInkomen2Separate=" + Convert.ToString(Bruto) + "/" + Convert.ToString(Netto) + "/" + Convert.ToString(Vakantiegeld) + "/" + Convert.ToString(ExtraPeriodiekSalaris) + "/" + Convert.ToString(Auto), false);
                InkomstenverhoudingRequest item = new InkomstenverhoudingRequest();
                item.InkomenId = Convert.ToString(lst.Count + 1);
                item.HoogteInkomenRequest = new HoogteInkomenRequest();
                item.HoogteInkomenRequest.BrutoPeriodeInkomen = Convert.ToDecimal(Bruto);
                AddInkomen(item.HoogteInkomenRequest, Netto + Vakantiegeld, ItemChoiceType1.SchoonNettoPeriodeinkomenInclusiefVakantiegeld);
                item.HoogteInkomenRequest.VakantieGeldPeriodeBedrag = Convert.ToDecimal(Vakantiegeld);
                item.HoogteInkomenRequest.VakantieGeldPeriodeBedragSpecified = true;
                item.HoogteInkomenRequest.ArbeidsVoorWaardenPeriodeBedrag = Convert.ToDecimal(ExtraPeriodiekSalaris);
                item.HoogteInkomenRequest.ArbeidsVoorWaardenPeriodeBedragSpecified = true;
                if (Auto > 0)
                {
                    item.HoogteInkomenRequest.LoonbelastingPrivegebruikVoertuig = Convert.ToDecimal(Auto);
                    item.HoogteInkomenRequest.LoonbelastingPrivegebruikVoertuigSpecified = true;
                }
                item.HoogteInkomenRequest.DuurPeriode = DuurPeriodeInkomen.maand;
                lst.Add(item);
            }
        }
        /// <summary>
        /// Only gross and an inclusive net are filled; holiday pay, extra periodic salary and car
        /// amounts are not set on this entry.
        /// </summary>
        public static void AddTInkomen3(List<InkomstenverhoudingRequest> lst, double val, TInkomen3 valEx)
        {
            if ((val != 0) || (valEx.Netto != 0))
            {
                csvBVVAlg.Log("TInkomen3=" + Convert.ToString(val), false);
                InkomstenverhoudingRequest item = new InkomstenverhoudingRequest();
                item.InkomenId = Convert.ToString(lst.Count + 1);
                item.HoogteInkomenRequest = new HoogteInkomenRequest();
                item.HoogteInkomenRequest.BrutoPeriodeInkomen = Convert.ToDecimal(val);
                AddInkomen(item.HoogteInkomenRequest, valEx.Netto, ItemChoiceType1.SchoonNettoPeriodeinkomenInclusiefVakantiegeld);
                item.HoogteInkomenRequest.DuurPeriode = DuurPeriodeInkomen.maand;
                lst.Add(item);
            }
        }
        /// <summary>
        /// val is a net amount, sent as including holiday pay, with gross fixed at 0. Unlike the
        /// other methods, the entry is made only when this one amount is non-zero, and a negative
        /// val is still added.
        /// </summary>
        public static void AddTInkomen(List<InkomstenverhoudingRequest> lst, double val)
        {
            if (val != 0)
            {
                csvBVVAlg.Log("TInkomen=" + Convert.ToString(val), false);
                InkomstenverhoudingRequest item = new InkomstenverhoudingRequest();
                item.InkomenId = Convert.ToString(lst.Count + 1);
                item.HoogteInkomenRequest = new HoogteInkomenRequest();
                item.HoogteInkomenRequest.BrutoPeriodeInkomen = 0;
                AddInkomen(item.HoogteInkomenRequest, val, ItemChoiceType1.SchoonNettoPeriodeinkomenInclusiefVakantiegeld);
                item.HoogteInkomenRequest.DuurPeriode = DuurPeriodeInkomen.maand;
                lst.Add(item);
            }
        }
    }
}
