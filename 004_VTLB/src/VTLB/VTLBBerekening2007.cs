/*
 * Works out, from the inputs in Vs.Inv, Vs.Kinders and the Vs.Parameter table, the amounts written
 * to Vs.Uit for the sch side and, when schPartnerAanwezig is yes, the par side.
 * DoVTLBBerekening2007 checks the input with ControleerInvoer and sorts the household into
 * cGemeenGoed ("G", "B", "O" or "A") plus the bVerdeling and bSamenInRegeling flags. It then runs
 * the Inkomen, Cor*, MaximaleCorrectie, BeslagVrijeVoet, NominaalBedrag and VrijTeLaten steps in a
 * fixed order, calling RondAllesAf after each one. The steps pass results to each other through
 * private static fields and Vs.Uit, so their order matters. Inkomen sets the split factors and
 * leftover income, CorStudie sets the child flags and counts read later, MaximaleCorrectie feeds
 * CorWoonlasten, and BeslagVrijeVoet feeds NominaalBedrag and VrijTeLaten. Vs.sVTLBFoutlocatie and
 * Vs.iVTLBFoutlocatie are updated throughout, so a failure can be traced to the step and branch
 * where it happened.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace VTLB
{
    /// <summary>
    /// Every member is static, so values set during one call to DoVTLBBerekening2007 stay in these
    /// fields until the next call resets or overwrites them.
    /// </summary>
    class VTLBBerekening2007
    {
        #region variabelen

        /// <summary>
        /// Set to true only when a partner is present without gemeenschap van goederen (cGemeenGoed
        /// "B") and both persons, or neither, are in an inrichting. Most Cor steps divide amounts
        /// between the sch and par sides only when cGemeenGoed is "B" and this flag is set;
        /// otherwise they put everything on the sch side.
        /// </summary>
        private static bool bVerdeling = false;
        /// <summary>
        /// Set to true for "G", "O" and "A". For "B" it is copied from schSamenInRegeling. Together
        /// with bVerdeling it enables the leftover-income bookkeeping and the overheveling in
        /// NominaalBedrag.
        /// </summary>
        private static bool bSamenInRegeling = false;
        /// <summary>
        /// Holds one of the letters "G", "B", "O" or "A", assigned in DoVTLBBerekening2007 before
        /// any step runs. Every Cor step branches on it.
        /// </summary>
        private static string cGemeenGoed = "";
        /// <summary>
        /// Holds Parameter[114] divided by 100 and is used as a multiplier on income and norm
        /// amounts; a parameter of 10 gives 0.10.
        /// </summary>
        private static double cVakGeldParam = 0;
        /// <summary>
        /// rSchFactor and rParFactor are each side's share of the combined inkTotaalVoorVerdeling,
        /// computed in Inkomen. When that sum is positive they add up to 1: totals of 1500 and 500
        /// give 0.75 and 0.25. Otherwise they stay at 1 and 0.
        /// </summary>
        private static double rSchFactor = 0;
        private static double rParFactor = 0;

        /// <summary>
        /// bSchWerk and bParWerk decide in NominaalBedrag which side receives the Parameter[69]
        /// arbeidstoeslag.
        /// </summary>
        private static bool bSchWerk = false;
        private static bool bParWerk = false;
        /// <summary>
        /// Running leftover income per side. Inkomen seeds it from inkTotaalVoorRegeling when
        /// bVerdeling and bSamenInRegeling are both set. BeslagVrijeVoet and NominaalBedrag
        /// subtract each allowance in turn, flooring at zero, and NominaalBedrag decides the
        /// overheveling from what is left.
        /// </summary>
        private static double cSchOverVanInkomen = 0;
        private static double cParOverVanInkomen = 0;
        /// <summary>
        /// Written by MaximaleCorrectie and read by CorWoonlasten as the cap on the housing
        /// correction, so MaximaleCorrectie has to run first.
        /// </summary>
        private static double cMaximaleCorrectie = 0;

        /// <summary>
        /// Computed in BeslagVrijeVoet as cVakGeldParam times (90Bijstandsnorm minus
        /// AftrekInkPartner) and subtracted from the beslagvrije voet to give the ExVT figures.
        /// </summary>
        private static double cSchVT = 0;
        private static double cParVT = 0;

        /// <summary>
        /// Counted in CorStudie, once per inwonend child younger than 18 on the calculation date.
        /// BeslagVrijeVoet reads it afterwards for its greater-than-zero tests.
        /// </summary>
        private static int iKndAfhankelijkAantal = 0;
        /// <summary>
        /// Set in CorStudie when any inwonend child is under 18. It gates the whole kind-budget
        /// part of CorKinderOpvang, which is why CorStudie is called before CorKinderOpvang.
        /// </summary>
        private static bool bKindOnder18 = false;
        /// <summary>
        /// Counted in DoVTLBBerekening2007 before classification. A nonzero count turns a household
        /// without a partner into "O" and adds to the household size in MaximaleCorrectie.
        /// </summary>
        private static int iKndAfhankelijkOnder18 = 0;

        /// <summary>
        /// bPGL_schLeeftijd and bPGL_parLeeftijd come from kLeeftijd.IsPensioenGerechtigd for the
        /// calculation date. The par flag stays false when there is no partner.
        /// </summary>
        private static bool bPGL_schLeeftijd = false;
        private static bool bPGL_parLeeftijd = false;

        /// <summary>
        /// Copies of the Vs.Uit AftrekInkPartner values that BeslagVrijeVoet may lower to half of
        /// the 90Bijstandsnorm. NominaalBedrag and VrijTeLaten subtract these copies, whereas the
        /// beslagvrije voet itself uses the uncapped Vs.Uit values.
        /// </summary>
        private static double Res_Arb_Vak_bvvSchAftrekInkPartner = 0; // TM-24.000905.N001
        private static double Res_Arb_Vak_bvvParAftrekInkPartner = 0; //  TM-24.000905.N002
        #endregion


        /// <summary>
        /// Returns 0 when every step has run. It returns a nonzero code from ControleerInvoer or
        /// Vs.FoutMelden as soon as one occurs. The calculation steps return nothing and sit
        /// outside any try block, so an exception in one of them reaches the caller.
        /// </summary>
        public static int DoVTLBBerekening2007()
        {


            int iNum = 0;
            int iFoutCode = 0;

            Vs.LocalLog(@"VTLB.dll: DoVTLBBerekening2007");


            // Clears the shared state, because the static fields still hold whatever the previous
            // call left in them. cGemeenGoed, the bPGL flags and the Res_Arb fields are not
            // cleared here; each is assigned again before any step uses it in arithmetic.
            bVerdeling = false;
            bSamenInRegeling = false;
            rSchFactor = 1;
            rParFactor = 0;
            // Worked out once per call, so Inkomen, BeslagVrijeVoet and VrijTeLaten all use the
            // same Parameter[114] fraction.
            cVakGeldParam = Vs.Parameter[114] / 100;
            bSchWerk = false;
            bParWerk = false;
            cSchOverVanInkomen = 0;
            cParOverVanInkomen = 0;
            cMaximaleCorrectie = 0;
            cSchVT = 0;
            cParVT = 0;
            iKndAfhankelijkAantal = 0;
            bKindOnder18 = false;
            iKndAfhankelijkOnder18 = 0;

            Vs.sVTLBFoutlocatie = "controle invoer";


            // Validation runs before InitUitvoer, so a rejected input returns before any Vs.Uit
            // field is touched. If FoutMelden returns 0 for a failed check, the calculation
            // continues.
            iFoutCode = ControleerInvoer();
            if (iFoutCode != 0) return iFoutCode;

            // Tel hoeveel kinderen onder 18 jaar er zijn.
            for (iNum = Vs.Inv.kndInwonendAantal; iNum > 0; --iNum)
            {

                // Counting runs from the last child to the first. The location text names the
                // child index in case Leeftijd throws.
                Vs.sVTLBFoutlocatie = "bepalen aantal afhankelijke kind < 18 " + iNum.ToString();

                // The bound check keeps the index inside Vs.Kinders. This matters when a count
                // mismatch reported by ControleerInvoer was let through because FoutMelden
                // returned 0.
                if (iNum <= Vs.Kinders.Count)
                {
                    // Only children strictly younger than 18 on iGewensteBerekeningsDatum are
                    // counted; a child who has just turned 18 is left out.
                    if (VTLBFuncties.Leeftijd(Vs.Kinders[(iNum - 1)].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                        iKndAfhankelijkOnder18++;
                }
            }


            Vs.sVTLBFoutlocatie = "bepalen gemeengoed";

            // "A" is the starting value and is set again in the final else below. With a partner
            // the letter is "G" or "B"; without one it is "O" when there is a child under 18 and
            // "A" otherwise.
            cGemeenGoed = "A";
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                // With gemeenschap van goederen the household is always treated as one regeling,
                // so bSamenInRegeling is forced to true.
                if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                {
                    cGemeenGoed = "G";
                    bSamenInRegeling = true;
                }
                else
                {
                    cGemeenGoed = "B";
                    // For "B" the joint-regeling choice comes straight from the schSamenInRegeling
                    // input.
                    bSamenInRegeling = Vs.Inv.schSamenInRegeling == TJaNee.jnJa;
                }

            }
            else if (iKndAfhankelijkOnder18 > 0)
            {
                // Without a partner, a child under 18 selects "O". BeslagVrijeVoet and
                // CorKinderOpvang treat "O" separately from "A".
                cGemeenGoed = "O";
                bSamenInRegeling = true;
            }
            else
            {
                cGemeenGoed = "A";
                bSamenInRegeling = true;
            }


            Vs.sVTLBFoutlocatie = "bepalen verdeling";
            Vs.iVTLBFoutlocatie = 1;
            // Division applies only to "B", and only when both persons are in an inrichting or
            // neither is. For example, sch in an inrichting while par is not leaves bVerdeling
            // false, and every amount stays on the sch side.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && Vs.Inv.schGemeenschapVanGoederen != TJaNee.jnJa)
            {
                if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa) || (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting != TJaNee.jnJa))
                {
                    bVerdeling = true;
                }

            }


            Vs.iVTLBFoutlocatie = 3;
            // Requires at least one positive income among the four fields and schWerkMinimaal18uur
            // set to yes. Income of 1200 with that flag set to no still gives false.
            bSchWerk = ((0 < Vs.Inv.schInkWerk) || (0 < Vs.Inv.schInkNettoOverige) || (0 < Vs.Inv.schInkNettoOverigeVT) || (0 < Vs.Inv.schInkLoonbestanddelen)) && (Vs.Inv.schWerkMinimaal18uur == TJaNee.jnJa);
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                // Same test for the par side. Without a partner bParWerk is forced to false, so
                // par inputs cannot trigger the arbeidstoeslag.
                bParWerk = ((0 < Vs.Inv.parInkWerk) || (0 < Vs.Inv.parInkNettoOverige) || (0 < Vs.Inv.parInkNettoOverigeVT) || (0 < Vs.Inv.parInkLoonbestanddelen)) && (Vs.Inv.parWerkMinimaal18uur == TJaNee.jnJa);
            }
            else
            {
                bParWerk = false;
            }

            Vs.sVTLBFoutlocatie = "init uitvoer";
            Vs.iVTLBFoutlocatie = 1;
            // Called before any step writes to Vs.Uit. Several steps assign some Vs.Uit fields
            // only in certain branches and otherwise keep the value present after this call.
            VTLBFuncties.InitUitvoer();

            // bepaal ook de pensioen gerechtigde leeftijd.

            Vs.sVTLBFoutlocatie = "leeftijd schuldenaar";
            Vs.iVTLBFoutlocatie = 1;

            // An exception from Leeftijd is reported with code 10. A nonzero answer from
            // FoutMelden stops the run; a zero lets it continue with schLeeftijd unchanged.
            try
            {
                Vs.Uit.schLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.schGeboortedatum, Vs.iGewensteBerekeningsDatum);

            }
            catch (System.Exception except)
            {
                iFoutCode = Vs.FoutMelden(10, except.Message);
                if (iFoutCode != 0)
                    return iFoutCode;
            }

            Vs.sVTLBFoutlocatie = "bepalen pensioengerechtigde leeftijd";
            Vs.iVTLBFoutlocatie = 1;

            // Called outside the try block, so an exception from IsPensioenGerechtigd for the sch
            // birth date reaches the caller without an error code.
            bPGL_schLeeftijd = VelsaLio.kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.schGeboortedatum, Vs.bOutputDebugInfo);

            Vs.LocalLog("VTLB.dll: schLeeftijd=" + Vs.Uit.schLeeftijd.ToString());
            Vs.LocalLog("VTLB.dll: bPGL_schLeeftijd=" + VelsaLio.kConv.BoolToTxt(bPGL_schLeeftijd));

            Vs.sVTLBFoutlocatie = "leeftijd partner";
            Vs.iVTLBFoutlocatie = 1;

            // The partner age and flag default to 0 and false. Branches that test parLeeftijd then
            // see a par age of 0 when no partner is present.
            Vs.Uit.parLeeftijd = 0;
            bPGL_parLeeftijd = false;

            // Both the partner age and the partner flag are inside one try block, reported with
            // code 11 when they throw.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                try
                {
                    Vs.Uit.parLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.parGeboortedatum, Vs.iGewensteBerekeningsDatum);
                    bPGL_parLeeftijd = VelsaLio.kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.parGeboortedatum, Vs.bOutputDebugInfo);

                    Vs.LocalLog("VTLB.dll: parLeeftijd=" + Vs.Uit.parLeeftijd.ToString());
                    Vs.LocalLog("VTLB.dll: bPGL_parLeeftijd=" + VelsaLio.kConv.BoolToTxt(bPGL_parLeeftijd));
                }
                catch (System.Exception except)
                {
                    iFoutCode = Vs.FoutMelden(11, except.Message);
                    if (iFoutCode != 0)
                        return iFoutCode;
                }
            }

            // enkel te verstrekken bij gemeenschap van goederen
            if ((Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                && (cGemeenGoed == "G")
                && (Vs.Inv.schJaarHuwelijk >= 2018))
            {
                // schHuwelijk is filled in only for "G" with a marriage year of 2018 or later;
                // otherwise it keeps the value left after InitUitvoer.
                Vs.Uit.schHuwelijk = Vs.Inv.schJaarHuwelijk;
            }

            Vs.sVTLBFoutlocatie = "fnInkomen";
            Vs.iVTLBFoutlocatie = 1;

            // Inkomen has to come first: it fills the income totals, rSchFactor/rParFactor and the
            // leftover income that later steps read.
            Inkomen();
            RondAllesAf();


            Vs.sVTLBFoutlocatie = "fnCorOverig";
            Vs.iVTLBFoutlocatie = 1;

            // CorOverig, CorAlimentatie and CorBeschermBudget only move input amounts onto the sch
            // and par sides, so they depend on nothing but the classification.
            CorOverig();
            RondAllesAf();


            Vs.sVTLBFoutlocatie = "fnCorAlimentatie";
            Vs.iVTLBFoutlocatie = 1;

            CorAlimentatie();
            RondAllesAf();


            Vs.sVTLBFoutlocatie = "fnCorBeschermBudget";
            Vs.iVTLBFoutlocatie = 1;

            CorBeschermBudget();
            RondAllesAf();


            Vs.sVTLBFoutlocatie = "fnCorStudie";
            Vs.iVTLBFoutlocatie = 1;

            // CorStudie has to run before CorKinderOpvang and BeslagVrijeVoet, because it sets
            // bKindOnder18 and iKndAfhankelijkAantal as a side effect.
            CorStudie();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorKinderopvang";
            Vs.iVTLBFoutlocatie = 1;

            // Produces nomSchKindBudgetCorrectie and nomParKindBudgetCorrectie, which
            // BeslagVrijeVoet adds to its totals and to the leftover-income deductions.
            CorKinderOpvang();
            RondAllesAf();





            Vs.sVTLBFoutlocatie = "fnCorAuto";
            Vs.iVTLBFoutlocatie = 1;

            CorAuto();
            RondAllesAf();


            Vs.sVTLBFoutlocatie = "fnCorEigenRisZiektenNw";
            Vs.iVTLBFoutlocatie = 1;

            CorEigenRisZiektenNw();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnMaximaleCorrectie";
            Vs.iVTLBFoutlocatie = 1;

            // Must precede CorWoonlasten, which reads cMaximaleCorrectie as its cap.
            MaximaleCorrectie();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "CorWoonlasten";
            Vs.iVTLBFoutlocatie = 1;

            // The WK correction from this step is part of the bvv totals in BeslagVrijeVoet.
            CorWoonlasten();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorZiekten";
            Vs.iVTLBFoutlocatie = 1;

            // The ZK correction from this step is also part of the bvv totals, so CorZiekten has
            // to finish before BeslagVrijeVoet.
            CorZiekten();
            RondAllesAf();


            Vs.sVTLBFoutlocatie = "fnBeslagVrijeVoet";
            Vs.iVTLBFoutlocatie = 1;

            // Needs every bvv correction and both inkTotaalVoorRegeling values. It sets the
            // beslagvrije voet, the AftrekInkPartner values and the Res_Arb copies.
            BeslagVrijeVoet();
            RondAllesAf();


            Vs.sVTLBFoutlocatie = "fnNominaalBedrag";
            Vs.iVTLBFoutlocatie = 1;

            // Sums the nom corrections from the Cor steps. It reads Res_Arb and bvvBeslagVrijeVoet
            // from BeslagVrijeVoet and performs the overheveling.
            NominaalBedrag();
            RondAllesAf();


            Vs.sVTLBFoutlocatie = "fnVrijTeLaten";
            Vs.iVTLBFoutlocatie = 1;

            // Runs last, because it combines the beslagvrije voet, the nominaal bedrag and the
            // vakantiegeld amounts.
            VrijTeLaten();
            RondAllesAf();


            // Always 0 at this point, since every nonzero code has already been returned above.
            return iFoutCode;
        }


        /// <summary>
        /// Checks run in a fixed order and the first failure wins: it sets a code and jumps to
        /// Einde. Leaving the try runs the finally block, which passes the code, Txt, GCode and
        /// GTxt to FoutMelden and returns FoutMelden's answer in place of the code. GCode carries a
        /// child count or a child index where one applies.
        /// </summary>
        public static int ControleerInvoer()
        {
            string Txt = "";
            int GCode = 0;
            string GTxt = "";
            int lNum = 0;
            int iFoutCode = 0;

            Txt = "";
            GCode = 0;
            GTxt = "";

            try
            {
                // A sch birth date of zero or less gives code 10.
                if (0 >= Vs.Inv.schGeboortedatum)
                {
                    iFoutCode = 10;
                    goto Einde;
                }

                // With a partner, a par birth date of zero or less gives code 11.
                if ((Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) && 0 >= Vs.Inv.parGeboortedatum)
                {
                    iFoutCode = 11;
                    goto Einde;
                }

                // The declared number of inwonend children must equal the number of Vs.Kinders
                // entries. Otherwise the code is 22, with the declared count in both GTxt and
                // GCode.
                if (Vs.Inv.kndInwonendAantal != Vs.Kinders.Count)
                {
                    iFoutCode = 22;
                    GTxt = Vs.Inv.kndInwonendAantal.ToString();
                    GCode = Vs.Inv.kndInwonendAantal;
                    goto Einde;
                }

                // More than 20 inwonend children gives code 21, with the count in GCode.
                if (Vs.Inv.kndInwonendAantal > 20)
                {
                    iFoutCode = 21;
                    GCode = Vs.Inv.kndInwonendAantal;
                    goto Einde;
                }

                // Walks the children from the last to the first, capped at 20. GCode holds the
                // 1-based index of the child being checked, so an error names that child.
                for (lNum = ((Vs.Inv.kndInwonendAantal <= 20) ? Vs.Inv.kndInwonendAantal : 20); lNum > 0; --lNum)
                {
                    GCode = lNum;

                    Vs.sVTLBFoutlocatie = "controle kind " + lNum.ToString();

                    if (lNum <= Vs.Kinders.Count)
                    {
                        // A child without a positive birth date gives code 12.
                        if (Vs.Kinders[lNum - 1].GeboorteDatum <= 0)
                        {
                            iFoutCode = 12;
                            goto Einde;
                        }

                        // A child under 18 must have SoortOnderwijs set to soGeen, soVOOnderbouw,
                        // soVOBovenbouw or soOverig. For example, a 15-year-old marked soMBO gives
                        // code 20.
                        if ((VTLBFuncties.Leeftijd(Vs.Kinders[lNum - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18) && (Vs.Kinders[lNum - 1].SoortOnderwijs != TSoortOnderwijs.soGeen) && (Vs.Kinders[lNum - 1].SoortOnderwijs != TSoortOnderwijs.soVOOnderbouw) && (Vs.Kinders[lNum - 1].SoortOnderwijs != TSoortOnderwijs.soVOBovenbouw) && (Vs.Kinders[lNum - 1].SoortOnderwijs != TSoortOnderwijs.soOverig))
                        {
                            iFoutCode = 20;
                            goto Einde;
                        }
                    }
                    else
                    {
                        // Reached when the index exceeds Vs.Kinders.Count. Code 22 is reported
                        // with the declared count in GTxt and the actual list size in GCode.
                        iFoutCode = 22;
                        GTxt = Vs.Inv.kndInwonendAantal.ToString(); ;
                        GCode = Vs.Kinders.Count;
                        goto Einde;
                    }
                }
                // Clears GCode so the checks below do not report a leftover child index.
                GCode = 0;

                Vs.sVTLBFoutlocatie = "controle invoer+";

                // Rent and mortgage may not both be positive; that gives code 15. CorWoonlasten
                // takes the rent path whenever algUitgHuur is positive and ignores the mortgage
                // input then.
                if (0 < Vs.Inv.algUitgHuur && 0 < Vs.Inv.algUitgHypotheek_Erfpacht)
                {
                    iFoutCode = 15;
                    goto Einde;
                }

                // A car marked as necessary needs a positive annual kilometre count, otherwise
                // code 14. Code 13 is the same check for the par side.
                if ((Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa) && (Vs.Inv.schUitgAantalKmPerJaar <= 0))
                {
                    iFoutCode = 14;
                    goto Einde;
                }

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    if ((Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa) && (Vs.Inv.parUitgAantalKmPerJaar <= 0))
                    {
                        iFoutCode = 13;
                        goto Einde;
                    }

                    if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                    {
                        // For gemeenschap van goederen the marriage year must be positive. It also
                        // must not be earlier than either birth year or later than the year of
                        // berDatumBerekening. Any breach gives code 23.
                        if ((Vs.Inv.schJaarHuwelijk <= 0) || (Vs.Inv.schJaarHuwelijk < VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.schGeboortedatum)) || (Vs.Inv.schJaarHuwelijk < VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.parGeboortedatum)) || (Vs.Inv.schJaarHuwelijk > VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.berDatumBerekening)))
                        {
                            iFoutCode = 23;
                            goto Einde;
                        }
                    }
                }
            }
            finally
            {
                // The finally block also runs when the try throws. The exception is not caught
                // here, so it passes on to DoVTLBBerekening2007 after FoutMelden has possibly been
                // called.
                if (iFoutCode != 0)
                    iFoutCode = Vs.FoutMelden(iFoutCode, Txt, GCode, GTxt);
            }

        Einde:
            return iFoutCode;
        }

        #region MaximaleCorrectie
        /// <summary>
        /// Household size is 1, plus the children under 18, plus 1 for a partner. The switch picks
        /// a Parameter entry by size (1, 2, or 3 and more), the age limit of 23 and the bPGL flags.
        /// Later assignments overwrite earlier ones, so a PGL flag outranks age. For example, a
        /// single sch aged 70 with bPGL_schLeeftijd set first gets Parameter[108] and ends with
        /// Parameter[140].
        /// </summary>
        private static void MaximaleCorrectie()
        {
            int lAantalPersonenInGezin = 0;

            lAantalPersonenInGezin = 1;
            lAantalPersonenInGezin += iKndAfhankelijkOnder18;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                lAantalPersonenInGezin += 1;

            // Every age and flag combination lands on one assignment, so cMaximaleCorrectie is
            // always set by the time CorWoonlasten runs.
            switch (lAantalPersonenInGezin)
            {
                case 1:
                    Vs.iVTLBFoutlocatie = 10;
                    if ((Vs.Uit.schLeeftijd >= 23) && (bPGL_schLeeftijd == false))
                    {
                        cMaximaleCorrectie = Vs.Parameter[108];
                    }
                    if (Vs.Uit.schLeeftijd < 23)
                    {
                        cMaximaleCorrectie = Vs.Parameter[111];
                    }
                    if (bPGL_schLeeftijd == true)
                    {
                        cMaximaleCorrectie = Vs.Parameter[140];
                    }
                    break;
                case 2:
                    Vs.iVTLBFoutlocatie = 20;
                    // With size 2 and no partner, the second person is one child under 18.
                    if (Vs.Inv.schPartnerAanwezig != TJaNee.jnJa)
                    {
                        Vs.iVTLBFoutlocatie = 22;
                        if ((Vs.Uit.schLeeftijd >= 23) && (bPGL_schLeeftijd == false))
                        {
                            cMaximaleCorrectie = Vs.Parameter[109];
                        }
                        if (Vs.Uit.schLeeftijd < 23)
                        {
                            cMaximaleCorrectie = Vs.Parameter[112];
                        }
                        if (bPGL_schLeeftijd == true)
                        {
                            cMaximaleCorrectie = Vs.Parameter[142];
                        }
                    }
                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        Vs.iVTLBFoutlocatie = 24;
                        // Parameter[109] applies when at least one partner is 23 or older and
                        // neither has the PGL flag. When both are under 23, Parameter[112]
                        // applies, unless a PGL check below overwrites it.
                        if ((Vs.Uit.schLeeftijd >= 23) || (Vs.Uit.parLeeftijd >= 23))
                        {
                            if ((bPGL_schLeeftijd == false) && (bPGL_parLeeftijd == false))
                            {
                                cMaximaleCorrectie = Vs.Parameter[109];
                            }
                        }
                        if ((Vs.Uit.schLeeftijd < 23) && (Vs.Uit.parLeeftijd < 23))
                        {
                            cMaximaleCorrectie = Vs.Parameter[112];
                        }
                        if ((bPGL_schLeeftijd == true) && (bPGL_parLeeftijd == true))
                        {
                            cMaximaleCorrectie = Vs.Parameter[142];
                        }
                        // Exactly one PGL flag selects Parameter[141] and both select
                        // Parameter[142]. The two conditions exclude each other, so their order
                        // does not change the result.
                        if (((bPGL_schLeeftijd == true) && (bPGL_parLeeftijd == false)) || ((bPGL_schLeeftijd == false) && (bPGL_parLeeftijd == true)))
                        {
                            cMaximaleCorrectie = Vs.Parameter[141];
                        }
                    }
                    break;
                default:
                    Vs.iVTLBFoutlocatie = 30;
                    // Three or more persons without a partner means at least two children under
                    // 18. Parameters 110, 113 and 144 take the place of 109, 112 and 142.
                    if (Vs.Inv.schPartnerAanwezig != TJaNee.jnJa)
                    {
                        Vs.iVTLBFoutlocatie = 32;
                        if ((Vs.Uit.schLeeftijd >= 23) && (bPGL_schLeeftijd == false))
                        {
                            cMaximaleCorrectie = Vs.Parameter[110];
                        }
                        if (Vs.Uit.schLeeftijd < 23)
                        {
                            cMaximaleCorrectie = Vs.Parameter[113];
                        }
                        if (bPGL_schLeeftijd == true)
                        {
                            cMaximaleCorrectie = Vs.Parameter[144];
                        }
                    }
                    // Same pattern as the size-2 partner case, with Parameter[110], [113], [144]
                    // and [143] (exactly one PGL flag).
                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        Vs.iVTLBFoutlocatie = 34;
                        if ((Vs.Uit.schLeeftijd >= 23) || (Vs.Uit.parLeeftijd >= 23))
                        {
                            if ((bPGL_schLeeftijd == false) && (bPGL_parLeeftijd == false))
                            {
                                cMaximaleCorrectie = Vs.Parameter[110];
                            }
                        }
                        if ((Vs.Uit.schLeeftijd < 23) && (Vs.Uit.parLeeftijd < 23))
                        {
                            cMaximaleCorrectie = Vs.Parameter[113];
                        }
                        if ((bPGL_schLeeftijd == true) && (bPGL_parLeeftijd == true))
                        {
                            cMaximaleCorrectie = Vs.Parameter[144];
                        }
                        if (((bPGL_schLeeftijd == true) && (bPGL_parLeeftijd == false)) || ((bPGL_schLeeftijd == false) && (bPGL_parLeeftijd == true)))
                        {
                            cMaximaleCorrectie = Vs.Parameter[143];
                        }
                    }
                    break;
            }
        }
        #endregion






        #region CorZiekten
        /// <summary>
        /// ZK correction per side is premium minus zorgtoeslag minus the norm premium, floored at
        /// zero. With a partner the norm is half of Parameter[161] per person, so a combined figure
        /// equals the whole parameter; a single person's norm is Parameter[160]. Example for "B"
        /// with bVerdeling: premiums 130 + 120, toeslag 40 + 30, norm 100 gives 250 − 70 − 100 =
        /// 80, written to both sides.
        /// </summary>
        private static void CorZiekten()
        {
            double rSchNorm = 0, rParNorm = 0;


            // correctie
            rParNorm = 0;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 10;
                rSchNorm = Vs.Parameter[161] * 0.5;
                rParNorm = Vs.Parameter[161] * 0.5;
            }
            else
            {
                rSchNorm = Vs.Parameter[160];
            }

            if ((cGemeenGoed == "B") && bVerdeling)
            {
                // Both premiums and both toeslagen are combined on the sch side.
                Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                Vs.Uit.bvvSchVerhogZKNormPremie = rSchNorm + rParNorm;
                Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                Vs.Uit.bvvParVerhogZKPremie = 0;
                Vs.Uit.bvvParVerhogZKNormPremie = 0;
                Vs.Uit.bvvParVerhogZKToeslag = 0;

                Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                // The par side gets the same combined correction, not its own share; each side's
                // bvv total therefore includes the full amount.
                Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKCorrectie;
            }
            else
            {
                if (cGemeenGoed == "G")
                {
                    // "G" combines the same figures on the sch side but leaves the par correction
                    // at zero.
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = rSchNorm + rParNorm;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0;
                }
                else
                {
                    // For "B" without bVerdeling, and for "O" and "A", only the sch premium,
                    // toeslag and norm count; the par inputs play no part.
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = rSchNorm;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0;
                }

                Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
            }

            // When the par income is unknown in a divided "B" case, both ZK corrections are
            // zeroed.
            if ((cGemeenGoed == "B") && bVerdeling && (Vs.Inv.parInkomenBekend == TJaNee.jnNee))
            {
                Vs.Uit.bvvSchVerhogZKCorrectie = 0;
                Vs.Uit.bvvParVerhogZKCorrectie = 0;
            }


            // AWBZ contributions from both persons go to the sch side in every case and are not
            // floored at zero.
            Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = Vs.Inv.schUitgKosteninrichting + Vs.Inv.parUitgKosteninrichting;
            Vs.Uit.bvvParVerhogZKBijdrageAWBZ = 0;

            if (Vs.Uit.bvvSchVerhogZKCorrectie < 0)
                Vs.Uit.bvvSchVerhogZKCorrectie = 0;

            if (Vs.Uit.bvvParVerhogZKCorrectie < 0)
                Vs.Uit.bvvParVerhogZKCorrectie = 0;
        }
        #endregion

        #region CorEigenRisZiektenNw
        /// <summary>
        /// Each person who has not bought off the eigen risico gets Parameter[50] / 12, passed
        /// through RondAf2. For example, a value of 385 gives 32.0833… before RondAf2. For "B" with
        /// bVerdeling each side keeps its own amount; "G" adds both to the sch field; for any other
        /// case only the sch person counts and the par field is zeroed.
        /// </summary>
        private static void CorEigenRisZiektenNw()
        {

            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;

                if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                {
                    Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                }
                if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                {
                    Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                }
            }
            else
            {
                Vs.iVTLBFoutlocatie = 20;
                if (cGemeenGoed == "G")
                {
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                    }

                    if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        // Adds to the sch value set just above, so "G" with neither person buying
                        // off ends with twice the monthly amount on the sch side.
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12); // geaccumuleerd in schvar
                    }
                }
                else
                {
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                    }
                }
                Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = 0;
            }
        }
        #endregion

        #region CorAuto
        /// <summary>
        /// A necessary car gets Parameter[60] at or below the Parameter[62] kilometre limit. Above
        /// the limit it gets Parameter[60] plus the excess kilometres times Parameter[61], divided
        /// by 12. With values 100, 0.2 and 10000, a trip count of 16000 km gives 100 + 6000 × 0.2 /
        /// 12 = 200, written to the KmPerJaar field instead of Forfait.
        /// </summary>
        private static void CorAuto()
        {

            if ((Vs.Inv.schUitgAantalKmPerJaar > 0) && (Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa))
            {
                Vs.iVTLBFoutlocatie = 10;
                // The sch test uses <=, so exactly Parameter[62] km goes to the Forfait field.
                if (Vs.Inv.schUitgAantalKmPerJaar <= Vs.Parameter[62])
                {
                    Vs.Uit.nomSchAutoReiskostForfait = Vs.Parameter[60];
                }
                else
                {
                    Vs.Uit.nomSchAutoReiskostKmPerJaar = (Vs.Parameter[60]) + (((Vs.Inv.schUitgAantalKmPerJaar - Vs.Parameter[62])) * Vs.Parameter[61] / 12);
                }
            }

            if ((Vs.Inv.parUitgAantalKmPerJaar > 0) && (Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa))
            {
                // The par test uses <, so exactly Parameter[62] km goes to the KmPerJaar field
                // with zero excess, which equals the Parameter[60] amount.
                if (Vs.Inv.parUitgAantalKmPerJaar < Vs.Parameter[62])
                {
                    Vs.Uit.nomParAutoReiskostForfait = Vs.Parameter[60];
                }
                else
                {
                    Vs.Uit.nomParAutoReiskostKmPerJaar = Vs.Parameter[60] + (Vs.Inv.parUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12;
                }
            }

            // "G" moves both par car amounts onto the sch side and zeroes the par fields.
            if (cGemeenGoed == "G")
            {
                Vs.Uit.nomSchAutoReiskostForfait = Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomParAutoReiskostForfait;
                Vs.Uit.nomParAutoReiskostForfait = 0;

                Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostKmPerJaar;
                Vs.Uit.nomParAutoReiskostKmPerJaar = 0;
            }

            // Floors all four car amounts at zero.
            if (Vs.Uit.nomSchAutoReiskostForfait < 0)
            {
                Vs.Uit.nomSchAutoReiskostForfait = 0;
            }
            if (Vs.Uit.nomSchAutoReiskostKmPerJaar < 0)
            {
                Vs.Uit.nomSchAutoReiskostKmPerJaar = 0;
            }
            if (Vs.Uit.nomParAutoReiskostForfait < 0)
            {
                Vs.Uit.nomParAutoReiskostForfait = 0;
            }
            if (Vs.Uit.nomParAutoReiskostKmPerJaar < 0)
            {
                Vs.Uit.nomParAutoReiskostKmPerJaar = 0;
            }
        }
        #endregion

        #region CorStudie
        /// <summary>
        /// Counts the children in VO onderbouw or bovenbouw who were older than 17 on the last day
        /// of the previous quarter. Each such child is worth Parameter[155] plus Parameter[153]
        /// (onderbouw) or Parameter[154] (bovenbouw). The tegemoetkoming from both persons is
        /// subtracted and the result is clamped between zero and the total of the 153/154 parts
        /// only. The loop also sets bKindOnder18 and counts iKndAfhankelijkAantal for later steps.
        /// </summary>
        private static void CorStudie()
        {
            int gNum = 0;
            double rValue = 0, rTemp = 0;
            int lLaatsteDagVorigeKwartaal = 0;
            int lJaar = 0;
            int lKwartaal = 0;
            double rForfait = 0, rMaxForfait = 0;

            lLaatsteDagVorigeKwartaal = 0;

            VelsaLio.kDateTime lDT;      //# 290105.01 Y2K : local DATETIME obj >> for calculating date-difference

            lDT = new VelsaLio.kDateTime(Vs.iGewensteBerekeningsDatum);
            lJaar = lDT.Value.Year;

            lDT = new VelsaLio.kDateTime(Vs.iGewensteBerekeningsDatum);
            // Turns the month into a quarter: month minus one, integer-divided by 3, plus one. May
            // gives 4 / 3 = 1, so quarter 2, whose previous quarter ends on 31 March.
            lKwartaal = lDT.Value.Month - 1;

            lKwartaal = VelsaLio.kFloat.Trunc(lKwartaal / 3) + 1;

            // For a month from 1 to 12 the quarter is 1 to 4, so exactly one case sets
            // lLaatsteDagVorigeKwartaal. Quarter 1 looks back to 31 December of the previous year.
            switch (lKwartaal)
            {
                case 1:
                    lLaatsteDagVorigeKwartaal = VelsaLio.kDatumTijd.GeefDatum(lJaar - 1, 12, 31);
                    break;
                case 2:
                    lLaatsteDagVorigeKwartaal = VelsaLio.kDatumTijd.GeefDatum(lJaar, 3, 31);
                    break;
                case 3:
                    lLaatsteDagVorigeKwartaal = VelsaLio.kDatumTijd.GeefDatum(lJaar, 6, 30);
                    break;
                case 4:
                    lLaatsteDagVorigeKwartaal = VelsaLio.kDatumTijd.GeefDatum(lJaar, 9, 30);
                    break;
            }

            Vs.LocalLog("VTLB.dll: CorStudie VODatum=" + lLaatsteDagVorigeKwartaal.ToString());
            Vs.iVTLBFoutlocatie = 20;
            // Telling aantal kinderen in voortgezet onderwijs ouder dan 17
            for (gNum = 1; gNum <= Vs.Inv.kndInwonendAantal; ++gNum)
            {
                // The location code encodes the child index. For child 3 it is 50, with 51 and 52
                // marking the VO onderbouw and bovenbouw branches.
                Vs.iVTLBFoutlocatie = 20 + gNum * 10;
                // Age here is taken on the calculation date, not the quarter date. Both values
                // stay correct across calls only because DoVTLBBerekening2007 resets them first.
                if (!bKindOnder18)
                {
                    if (VTLBFuncties.Leeftijd(Vs.Kinders[gNum - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                    {
                        bKindOnder18 = true;
                    }
                }
                if (VTLBFuncties.Leeftijd(Vs.Kinders[gNum - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                {
                    iKndAfhankelijkAantal++;
                }

                // Only the two VO kinds are counted. soMBO, soOverig and every other kind fall
                // through without adding anything.
                switch (Vs.Kinders[gNum - 1].SoortOnderwijs)
                {

                    case TSoortOnderwijs.soMBO:
                    case TSoortOnderwijs.soOverig:

                        break;
                    case TSoortOnderwijs.soVOOnderbouw:
                        Vs.iVTLBFoutlocatie = 21 + gNum * 10;
                        // Age is taken on the last day of the previous quarter. A pupil who turns
                        // 18 in May is still 17 on 31 March, so for a calculation in June that
                        // child is not counted.
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[gNum - 1].GeboorteDatum, lLaatsteDagVorigeKwartaal) > 17)
                        {
                            Vs.Uit.kndAantalOuder17VOO = Vs.Uit.kndAantalOuder17VOO + 1;
                        }
                        break;
                    case TSoortOnderwijs.soVOBovenbouw:
                        Vs.iVTLBFoutlocatie = 22 + gNum * 10;
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[gNum - 1].GeboorteDatum, lLaatsteDagVorigeKwartaal) > 17)
                        {
                            Vs.Uit.kndAantalOuder17VOB = Vs.Uit.kndAantalOuder17VOB + 1;
                        }
                        break;
                    default:
                        break;
                }
            }

            Vs.Uit.kndAantalInwonend = Vs.Inv.kndInwonendAantal;
            // Children not counted as VO older than 17 make up kndAantalOverige.
            Vs.Uit.kndAantalOverige = Vs.Uit.kndAantalInwonend - (Vs.Uit.kndAantalOuder17VOO + Vs.Uit.kndAantalOuder17VOB);

            // Example with one onderbouw and one bovenbouw pupil, Parameter[155] = 10, [153] = 50,
            // [154] = 80 and a received tegemoetkoming of 20. rValue is 150 and rMaxForfait is
            // 130, so rForfait is min(150 − 20, 130) = 130.
            rValue = (Vs.Uit.kndAantalOuder17VOO) * (Vs.Parameter[155] + Vs.Parameter[153]) + (Vs.Uit.kndAantalOuder17VOB) * (Vs.Parameter[155] + Vs.Parameter[154]);
            rMaxForfait = (Vs.Uit.kndAantalOuder17VOO) * (Vs.Parameter[153]) + (Vs.Uit.kndAantalOuder17VOB) * (Vs.Parameter[154]);
            Vs.Uit.nomAlgStudieKostenBasisCorrectie = Vs.Parameter[155];
            Vs.Uit.nomSchStudieKostenTegemoetKinderen = rValue;
            Vs.Uit.nomParStudieKostenTegemoetKinderen = 0;

            //optellen voor regeling
            rTemp = Vs.Inv.schInkTegemoetStudiekosten + Vs.Inv.parInkTegemoetStudiekosten;
            // Both persons' tegemoetkoming is reported and subtracted as one sum on the sch side.
            Vs.Uit.nomSchStudieKostenTegemoetkoming = rTemp;
            Vs.Uit.nomParStudieKostenTegemoetkoming = 0;

            rForfait = VelsaLio.kFloat.RondAf2(rValue - rTemp);
            if (rForfait < 0) rForfait = 0;
            if (rForfait > rMaxForfait) rForfait = rMaxForfait;

            // In a divided "B" case the forfait is split by the income shares from Inkomen.
            // Otherwise all of it goes to the sch side.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 510;
                Vs.Uit.nomSchStudieKostenCorrectie = rForfait * rSchFactor;
                Vs.Uit.nomParStudieKostenCorrectie = rForfait * rParFactor;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 520;
                Vs.Uit.nomSchStudieKostenCorrectie = rForfait;

                Vs.Uit.nomParStudieKostenCorrectie = 0;
            }

            // An unknown par income in a divided "B" case zeroes both study corrections.
            if ((cGemeenGoed == "B") && bVerdeling && (Vs.Inv.parInkomenBekend == TJaNee.jnNee))
            {
                Vs.Uit.nomSchStudieKostenCorrectie = 0;
                Vs.Uit.nomParStudieKostenCorrectie = 0;
            }


            if (Vs.Uit.nomSchStudieKostenCorrectie < 0)
                Vs.Uit.nomSchStudieKostenCorrectie = 0;
            if (Vs.Uit.nomParStudieKostenCorrectie < 0)
                Vs.Uit.nomParStudieKostenCorrectie = 0;
        }

        #endregion

        #region CorAlimentatie
        /// <summary>
        /// For "B" with bVerdeling each side keeps its own alimentatie input. Otherwise both inputs
        /// are added on the sch side and par gets zero. Negative results are floored at zero.
        /// </summary>
        private static void CorAlimentatie()
        {

            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.nomSchAlimentatieCorrectie = Vs.Inv.schUitgCorrectieAlimentatie;
                Vs.Uit.nomParAlimentatieCorrectie = Vs.Inv.parUitgCorrectieAlimentatie;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 20;
                Vs.Uit.nomSchAlimentatieCorrectie = Vs.Inv.schUitgCorrectieAlimentatie + Vs.Inv.parUitgCorrectieAlimentatie;
                Vs.Uit.nomParAlimentatieCorrectie = 0;
            }

            if (Vs.Uit.nomSchAlimentatieCorrectie < 0)
                Vs.Uit.nomSchAlimentatieCorrectie = 0;
            if (Vs.Uit.nomParAlimentatieCorrectie < 0)
                Vs.Uit.nomParAlimentatieCorrectie = 0;
        }
        #endregion

        #region CorOverig
        /// <summary>
        /// Same split as CorAlimentatie, applied to the overige correcties inputs.
        /// </summary>
        private static void CorOverig()
        {

            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig;
                Vs.Uit.nomParOverigeCorrecties = Vs.Inv.parUitgCorrectieOverig;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 20;
                Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig + Vs.Inv.parUitgCorrectieOverig;

                Vs.Uit.nomParOverigeCorrecties = 0;
            }
            if (Vs.Uit.nomSchOverigeCorrecties < 0)
                Vs.Uit.nomSchOverigeCorrecties = 0;
            if (Vs.Uit.nomParOverigeCorrecties < 0)
                Vs.Uit.nomParOverigeCorrecties = 0;
        }
        #endregion

        #region CorBeschermBudget
        /// <summary>
        /// Same split again, for the beschermingsbudget correction inputs.
        /// </summary>
        private static void CorBeschermBudget()
        {

            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 11;
                Vs.Uit.nomSchBeschermBudgetCorrectie = Vs.Inv.schUitgCorrectieBeschermBudget;
                Vs.Uit.nomParBeschermBudgetCorrectie = Vs.Inv.parUitgCorrectieBeschermBudget;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 21;
                Vs.Uit.nomSchBeschermBudgetCorrectie = Vs.Inv.schUitgCorrectieBeschermBudget + Vs.Inv.parUitgCorrectieBeschermBudget;
                Vs.Uit.nomParBeschermBudgetCorrectie = 0;
            }

            if (Vs.Uit.nomSchBeschermBudgetCorrectie < 0)
                Vs.Uit.nomSchBeschermBudgetCorrectie = 0;
            if (Vs.Uit.nomParBeschermBudgetCorrectie < 0)
                Vs.Uit.nomParBeschermBudgetCorrectie = 0;
        }
        #endregion







        #region BeslagVrijeVoet
        /// <summary>
        /// Builds each side's 90Bijstandsnorm as 90% of a Parameter sum chosen by cGemeenGoed, the
        /// age limit of 21 and the bPGL flags, and replaces it for anyone in an inrichting. It adds
        /// the ZK, WK, kind-budget and AWBZ corrections into the bvv totals. In a divided "B" case
        /// it derives each side's AftrekInkPartner and its Res_Arb copy. It then writes the
        /// beslagvrije voet with and without the VT part and reduces the leftover incomes.
        /// </summary>
        private static void BeslagVrijeVoet()
        {
            double rResult = 0;


            // For "G" outside an inrichting, every age and child branch below assigns the same
            // Parameter[11] + Parameter[2] sum. Without a PGL flag the result is therefore that
            // sum whatever the ages or child count; only the PGL checks change it.
            if ((cGemeenGoed == "G") && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa))
            {
                Vs.iVTLBFoutlocatie = 10;
                if ((Vs.Uit.schLeeftijd >= 21) && (bPGL_schLeeftijd == false) && (Vs.Uit.parLeeftijd >= 21) && (bPGL_parLeeftijd == false))
                {
                    Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                }
                if ((Vs.Uit.schLeeftijd < 21) || (Vs.Uit.parLeeftijd < 21))
                {
                    if (iKndAfhankelijkAantal > 0)
                    {
                        Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                    }
                }
                if ((Vs.Uit.schLeeftijd < 21) && (Vs.Uit.parLeeftijd < 21))
                {
                    if (iKndAfhankelijkAantal > 0)
                    {
                        Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                    }
                }
                if ((Vs.Uit.schLeeftijd < 21) || (Vs.Uit.parLeeftijd < 21))
                {
                    if (iKndAfhankelijkAantal <= 0)
                    {
                        Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                    }
                }
                if ((Vs.Uit.schLeeftijd < 21) && (Vs.Uit.parLeeftijd < 21))
                {
                    if (iKndAfhankelijkAantal <= 0)
                    {
                        Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                    }
                }


                // One PGL flag switches to Parameter[75] + [79]; both flags switch to
                // Parameter[74] + [78]. The second check runs last and wins.
                if ((bPGL_schLeeftijd == true) || (bPGL_parLeeftijd == true))
                {
                    Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[75] + Vs.Parameter[79];                     // PGL-alleenstaand
                }

                if ((bPGL_schLeeftijd == true) && (bPGL_parLeeftijd == true))
                {
                    Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[74] + Vs.Parameter[78];                     // PGL-partner
                }
                // Applies 90% to the chosen sum: a sum of 1500 becomes 1350. The par side gets the
                // same figure.
                Vs.Uit.bvvSch90Bijstandsnorm = Vs.Uit.bvvSch90Bijstandsnorm * 0.9;
                Vs.Uit.bvvPar90Bijstandsnorm = Vs.Uit.bvvSch90Bijstandsnorm;
            }


            // "B" outside an inrichting follows exactly the same selection as "G" above.
            if ((cGemeenGoed == "B") && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa))
            {
                Vs.iVTLBFoutlocatie = 20;

                if ((Vs.Uit.schLeeftijd >= 21) && (bPGL_schLeeftijd == false) && (Vs.Uit.parLeeftijd >= 21) && (bPGL_parLeeftijd == false))
                {
                    Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                }
                if ((Vs.Uit.schLeeftijd < 21) || (Vs.Uit.parLeeftijd < 21))
                {
                    if (iKndAfhankelijkAantal > 0)
                    {
                        Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                    }
                }
                if ((Vs.Uit.schLeeftijd < 21) && (Vs.Uit.parLeeftijd < 21))
                {
                    if (iKndAfhankelijkAantal > 0)
                    {
                        Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                    }
                }
                if ((Vs.Uit.schLeeftijd < 21) || (Vs.Uit.parLeeftijd < 21))
                {
                    if (iKndAfhankelijkAantal <= 0)
                    {
                        Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                    }
                }
                if ((Vs.Uit.schLeeftijd < 21) && (Vs.Uit.parLeeftijd < 21))
                {
                    if (iKndAfhankelijkAantal <= 0)
                    {
                        Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                    }
                }


                if ((bPGL_schLeeftijd == true) || (bPGL_parLeeftijd == true))
                {
                    Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[75] + Vs.Parameter[79];                     // PGL-alleenstaand
                }
                if ((bPGL_schLeeftijd == true) && (bPGL_parLeeftijd == true))
                {
                    Vs.Uit.bvvSch90Bijstandsnorm = Vs.Parameter[74] + Vs.Parameter[78];                     // PGL-partner
                }
                Vs.Uit.bvvSch90Bijstandsnorm = Vs.Uit.bvvSch90Bijstandsnorm * 0.9;
                Vs.Uit.bvvPar90Bijstandsnorm = Vs.Uit.bvvSch90Bijstandsnorm;
            }


            // For "O" and "A", sch aged 21 or older without the PGL flag gets (Parameter[25] +
            // [24]) × 90 / 100. The par field is set to the same value.
            if ((cGemeenGoed == "O") || (cGemeenGoed == "A"))
            {
                if ((Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa) && (Vs.Uit.schLeeftijd >= 21) && (bPGL_schLeeftijd == false))
                {
                    Vs.iVTLBFoutlocatie = 40;
                    Vs.Uit.bvvSch90Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 90 / 100;
                    Vs.Uit.bvvPar90Bijstandsnorm = Vs.Uit.bvvSch90Bijstandsnorm;
                }
            }

            if ((cGemeenGoed == "O") || (cGemeenGoed == "A"))
            {
                // Under 21 the same formula applies for both "O" and "A".
                if ((Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa) && (Vs.Uit.schLeeftijd < 21))
                {
                    Vs.iVTLBFoutlocatie = 50;
                    if (cGemeenGoed == "O")
                    {
                        Vs.Uit.bvvSch90Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 90 / 100;
                    }
                    if (cGemeenGoed == "A")
                    {
                        Vs.Uit.bvvSch90Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 90 / 100;
                    }
                    Vs.Uit.bvvPar90Bijstandsnorm = Vs.Uit.bvvSch90Bijstandsnorm;
                }
            }

            if ((cGemeenGoed == "O") || (cGemeenGoed == "A"))
            {
                // The PGL flag replaces that with (Parameter[26] + [27]) × 90 / 100. This block
                // runs after the age blocks, so it decides the result.
                if ((Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa) && (bPGL_schLeeftijd == true))
                {
                    Vs.iVTLBFoutlocatie = 60;
                    Vs.Uit.bvvSch90Bijstandsnorm = (Vs.Parameter[26] + Vs.Parameter[27]) * 90 / 100;
                    Vs.Uit.bvvPar90Bijstandsnorm = Vs.Uit.bvvSch90Bijstandsnorm;
                }
            }

            if ((cGemeenGoed == "G") || (cGemeenGoed == "B"))
            {
                // For a couple, both in an inrichting gives each side two thirds of Parameter[83]
                // plus Parameter[161] through RondAf. With 900 and 100 that is 600 + 100 = 700. If
                // only one is inside, that side alone gets two thirds of Parameter[82] plus
                // Parameter[160] through RondAf, and the other side keeps its norm from above.
                if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) && (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
                {
                    Vs.Uit.bvvSch90Bijstandsnorm = (2d / 3d * Vs.Parameter[83]) + (VelsaLio.kFloat.RondAf(Vs.Parameter[161]));
                    Vs.Uit.bvvPar90Bijstandsnorm = (2d / 3d * Vs.Parameter[83]) + (VelsaLio.kFloat.RondAf(Vs.Parameter[161]));
                }
                else
                {
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.bvvSch90Bijstandsnorm = (2d / 3d * Vs.Parameter[82]) + (VelsaLio.kFloat.RondAf(Vs.Parameter[160]));
                    }
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.bvvPar90Bijstandsnorm = (2d / 3d * Vs.Parameter[82]) + (VelsaLio.kFloat.RondAf(Vs.Parameter[160]));
                    }
                }
            }
            else
            {
                // For "O" and "A", sch in an inrichting gets the single-person inrichting amount,
                // and the par field is left as it was.
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    Vs.Uit.bvvSch90Bijstandsnorm = (2d / 3d * Vs.Parameter[82]) + (VelsaLio.kFloat.RondAf(Vs.Parameter[160]));
                }
            }

            // The bvv totals are the norm plus the ZK, WK and kind-budget corrections plus the
            // AWBZ contribution. These correction fields must already be filled by the earlier Cor
            // steps.
            Vs.Uit.bvvSchTotaal = Vs.Uit.bvvSch90Bijstandsnorm + Vs.Uit.bvvSchVerhogZKCorrectie + Vs.Uit.bvvSchVerhogWKCorrectie + Vs.Uit.nomSchKindBudgetCorrectie + Vs.Uit.bvvSchVerhogZKBijdrageAWBZ;
            Vs.Uit.bvvParTotaal = Vs.Uit.bvvPar90Bijstandsnorm + Vs.Uit.bvvParVerhogZKCorrectie + Vs.Uit.bvvParVerhogWKCorrectie + Vs.Uit.nomParKindBudgetCorrectie + Vs.Uit.bvvParVerhogZKBijdrageAWBZ;

            //# Aftrekinkomen Schuldenaar - Partner
            if ((cGemeenGoed == "B") && bVerdeling && (bSamenInRegeling == false))
            {
                // Each side's deduction is half of its own bvv total, kept to two decimals through
                // Trunc, capped at the other side's inkTotaalVoorRegeling. Example: a total of
                // 1800.50 halves to 900.25; a par income of 600 makes the sch deduction 600. An
                // unknown par income keeps the full half for sch.
                Vs.iVTLBFoutlocatie = 90;
                rResult = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSchTotaal / 2 * 100) / 100;
                if (Vs.Uit.inkParTotaalVoorRegeling > rResult)
                {
                    Vs.Uit.bvvSchAftrekInkPartner = rResult;
                }
                else
                {
                    Vs.Uit.bvvSchAftrekInkPartner = Vs.Uit.inkParTotaalVoorRegeling;
                }

                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.bvvSchAftrekInkPartner = rResult;
                }

                rResult = VelsaLio.kFloat.Trunc(Vs.Uit.bvvParTotaal / 2 * 100) / 100;
                if (Vs.Uit.inkSchTotaalVoorRegeling > rResult)
                {
                    Vs.Uit.bvvParAftrekInkPartner = rResult;
                }
                else
                {
                    Vs.Uit.bvvParAftrekInkPartner = Vs.Uit.inkSchTotaalVoorRegeling;
                }
            }

            if ((cGemeenGoed == "B") && bVerdeling && bSamenInRegeling)
            {
                // With a joint regeling the same rule applies with >= instead of >. When income
                // equals the half, both branches give the same number.
                Vs.iVTLBFoutlocatie = 100;
                rResult = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSchTotaal / 2 * 100) / 100;
                if (Vs.Uit.inkParTotaalVoorRegeling >= rResult)
                {
                    Vs.Uit.bvvSchAftrekInkPartner = rResult;
                }
                else
                {
                    Vs.Uit.bvvSchAftrekInkPartner = Vs.Uit.inkParTotaalVoorRegeling;
                }

                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.bvvSchAftrekInkPartner = rResult;
                }

                rResult = VelsaLio.kFloat.Trunc(Vs.Uit.bvvParTotaal / 2 * 100) / 100;
                if (Vs.Uit.inkSchTotaalVoorRegeling >= rResult)
                {
                    Vs.Uit.bvvParAftrekInkPartner = rResult;
                }
                else
                {
                    Vs.Uit.bvvParAftrekInkPartner = Vs.Uit.inkSchTotaalVoorRegeling;
                }
            }


            // The Res_Arb copies start equal to the deductions. Outside a divided "B" case they
            // stay that way.
            Res_Arb_Vak_bvvSchAftrekInkPartner = Vs.Uit.bvvSchAftrekInkPartner;
            Res_Arb_Vak_bvvParAftrekInkPartner = Vs.Uit.bvvParAftrekInkPartner;


            if (((cGemeenGoed == "B") && bVerdeling))
            {
                // If a deduction exceeds half of the side's own 90Bijstandsnorm, the copy is
                // lowered to that half, or to the other side's income if that is smaller. Example:
                // norm 1350 gives a limit of 675; a deduction of 900 with a par income of 800
                // gives a copy of 675. For sch, an unknown par income forces the half.
                rResult = Vs.Uit.bvvSch90Bijstandsnorm / 2;
                if (Vs.Uit.bvvSchAftrekInkPartner > rResult)
                {
                    if (Vs.Uit.inkParTotaalVoorRegeling > rResult)
                        Res_Arb_Vak_bvvSchAftrekInkPartner = rResult;
                    else
                        Res_Arb_Vak_bvvSchAftrekInkPartner = Vs.Uit.inkParTotaalVoorRegeling;

                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Res_Arb_Vak_bvvSchAftrekInkPartner = rResult;
                    }
                }

                rResult = Vs.Uit.bvvPar90Bijstandsnorm / 2;
                if (Vs.Uit.bvvParAftrekInkPartner > rResult)
                {
                    if (Vs.Uit.inkSchTotaalVoorRegeling > rResult)
                        Res_Arb_Vak_bvvParAftrekInkPartner = rResult;
                    else
                        Res_Arb_Vak_bvvParAftrekInkPartner = Vs.Uit.inkSchTotaalVoorRegeling;
                }
            }

         
            // The beslagvrije voet subtracts the uncapped Vs.Uit deduction, not the Res_Arb copy.
            Vs.Uit.bvvSchBeslagVrijeVoet = Vs.Uit.bvvSchTotaal - Vs.Uit.bvvSchAftrekInkPartner;


            // The VT part is cVakGeldParam times (norm − deduction). With 0.10, a norm of 1350 and
            // a deduction of 600, it is 75, and the ExVT figure is the beslagvrije voet minus 75.
            cSchVT = cVakGeldParam * ((Vs.Uit.bvvSch90Bijstandsnorm - Vs.Uit.bvvSchAftrekInkPartner));



            Vs.Uit.bvvSchBeslagVrijeVoetExVT = Vs.Uit.bvvSchBeslagVrijeVoet - cSchVT;


            Vs.Uit.bvvParBeslagVrijeVoet = Vs.Uit.bvvParTotaal - Vs.Uit.bvvParAftrekInkPartner;

            cParVT = cVakGeldParam * ((Vs.Uit.bvvPar90Bijstandsnorm - Vs.Uit.bvvParAftrekInkPartner));

            Vs.Uit.bvvParBeslagVrijeVoetExVT = Vs.Uit.bvvParBeslagVrijeVoet - cParVT;



            // bVerdeling is only ever set for "B", so this covers a joint "B" regeling. Each
            // side's leftover income is reduced by its norm net of the deduction, then by the ZK,
            // WK and kind-budget corrections, flooring at zero after each step. A leftover of 500
            // against a net norm of 700 drops to 0 and stays 0.
            if (bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 110;
                cSchOverVanInkomen -= (Vs.Uit.bvvSch90Bijstandsnorm - Vs.Uit.bvvSchAftrekInkPartner);
                if (cSchOverVanInkomen <= 0)
                    cSchOverVanInkomen = 0;
                cParOverVanInkomen -= (Vs.Uit.bvvPar90Bijstandsnorm - Vs.Uit.bvvParAftrekInkPartner);
                if (cParOverVanInkomen <= 0)
                    cParOverVanInkomen = 0;
                cSchOverVanInkomen -= (Vs.Uit.bvvSchVerhogZKCorrectie);
                cParOverVanInkomen -= Vs.Uit.bvvParVerhogZKCorrectie;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;
                cSchOverVanInkomen -= (Vs.Uit.bvvSchVerhogWKCorrectie);
                cParOverVanInkomen -= Vs.Uit.bvvParVerhogWKCorrectie;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;
                Vs.iVTLBFoutlocatie = 155;
                cSchOverVanInkomen -= (Vs.Uit.nomSchKindBudgetCorrectie);
                cParOverVanInkomen -= Vs.Uit.nomParKindBudgetCorrectie;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;
            }

        }
        #endregion

        #region Inkomen
        /// <summary>
        /// Copies every income input into Vs.Uit for sch, and for par when a partner is present. It
        /// grosses up the VT-bearing part to derive vakantiegeld and builds the regeling and
        /// verdeling totals. It then sets rSchFactor and rParFactor, merges the par totals into sch
        /// for "G", and seeds the leftover income for a joint divided regeling.
        /// </summary>
        private static void Inkomen()
        {
            double lGewTotVorigeRSPosVKnorVG;

            Vs.Uit.inkSchWerk = Vs.Inv.schInkWerk;

            Vs.Uit.inkSchUitkeringAOW = Vs.Inv.schInkAOW;

            Vs.Uit.inkSchUitkeringANW = Vs.Inv.schInkANW;

            Vs.Uit.inkSchUitkeringWW = Vs.Inv.schInkWW;

            Vs.Uit.inkSchUitkeringWWB = Vs.Inv.schInkWWB;

            Vs.Uit.inkSchUitkeringWAO = Vs.Inv.schInkWAO;

            Vs.Uit.inkSchUitkeringOverig = Vs.Inv.schInkUitkeringOverige;

            Vs.Uit.inkSchAndereInkomensVT = Vs.Inv.schInkNettoOverigeVT;


            // Only work income, the six uitkering fields and the VT-bearing other income form the
            // base for vakantiegeld.
            lGewTotVorigeRSPosVKnorVG = (Vs.Uit.inkSchWerk) + (Vs.Uit.inkSchUitkeringAOW) + (Vs.Uit.inkSchUitkeringANW) + (Vs.Uit.inkSchUitkeringWW) + (Vs.Uit.inkSchUitkeringWWB) + (Vs.Uit.inkSchUitkeringWAO) + (Vs.Uit.inkSchUitkeringOverig) + (Vs.Uit.inkSchAndereInkomensVT);
            // The base is treated as the part left after the Parameter[114] percentage and is
            // grossed up to 100. With 10, a base of 900 becomes 900 / 90 × 100 = 1000, so
            // inkSchVakantiegeld is 0.10 × 1000 = 100. A parameter of exactly 100 makes the
            // divisor zero, which in double arithmetic gives infinity or NaN, not an exception.
            lGewTotVorigeRSPosVKnorVG = lGewTotVorigeRSPosVKnorVG / (100 - Vs.Parameter[114]) * 100;

            Vs.Uit.inkSchVakantiegeld = cVakGeldParam * lGewTotVorigeRSPosVKnorVG;


            Vs.Uit.inkSchUitkeringZW = Vs.Inv.schInkZW;

            Vs.Uit.inkSchPensioen = Vs.Inv.schInkPensioen;

            Vs.Uit.inkSchOverige = Vs.Inv.schInkLoonbestanddelen;

            Vs.Uit.inkSchTegemoetAutokosten = Vs.Inv.schInkTegemoetReiskosten;

            Vs.Uit.inkSchHeffingskortingen = Vs.Inv.schInkHeffingskortingen;

            Vs.Uit.inkSchBelastingteruggaven = Vs.Inv.schInkBelastingteruggaven;


            // Studiefinanciering counts only for soOverig or soMBO and only when positive. In any
            // other case the Vs.Uit field keeps its earlier value.
            if ((Vs.Inv.schStudiesoort == TSoortOnderwijs.soOverig) || (Vs.Inv.schStudiesoort == TSoortOnderwijs.soMBO))
            {
                if (Vs.Inv.schInkStudiefinanciering > 0)
                {
                    Vs.Uit.inkSchStudiefinanciering = Vs.Inv.schInkStudiefinanciering;
                    if (Vs.Uit.inkSchStudiefinanciering < 0)
                    {
                        Vs.Uit.inkSchStudiefinanciering = 0;
                    }
                    Vs.Uit.schStudiefinancieringsoort = Vs.Inv.schStudiesoort;
                }
            }

            Vs.Uit.inkSchAlimentatie = Vs.Inv.schInkKinderAlimentatie + Vs.Inv.schInkPartnerAlimentatie;
            Vs.iVTLBFoutlocatie = 20;
            Vs.Uit.inkSchOnderverhuur = Vs.Inv.schInkOnderverhuur;

            Vs.Uit.inkSchTegemoetInwonenden = Vs.Inv.schInkTegemoetInwonenden;
            Vs.Uit.inkSchAndereInkomens = Vs.Inv.schInkNettoOverige;


            // The parts are passed through RondAllesAf before they are summed, so the totals are
            // built from the adjusted parts.
            RondAllesAf();




            // The ExVT total adds up every sch income field set above except vakantiegeld.
            Vs.Uit.inkSchTotaalVoorRegelingExVT = (Vs.Uit.inkSchWerk) + (Vs.Uit.inkSchUitkeringAOW) + (Vs.Uit.inkSchUitkeringANW) + (Vs.Uit.inkSchUitkeringWW) + (Vs.Uit.inkSchUitkeringWWB) + (Vs.Uit.inkSchUitkeringWAO) + (Vs.Uit.inkSchUitkeringOverig) + (Vs.Uit.inkSchAndereInkomensVT) + (Vs.Uit.inkSchUitkeringZW) + (Vs.Uit.inkSchPensioen) + (Vs.Uit.inkSchOverige) + (Vs.Uit.inkSchTegemoetAutokosten) + (Vs.Uit.inkSchHeffingskortingen) + (Vs.Uit.inkSchBelastingteruggaven) + (Vs.Uit.inkSchStudiefinanciering) + (Vs.Uit.inkSchAlimentatie) + (Vs.Uit.inkSchOnderverhuur) + (Vs.Uit.inkSchTegemoetInwonenden) + (Vs.Uit.inkSchAndereInkomens);

            // The regeling total adds vakantiegeld. The verdeling total then subtracts the car
            // tegemoetkoming again, so car allowances do not influence the income shares.
            Vs.Uit.inkSchTotaalVoorRegeling = (Vs.Uit.inkSchTotaalVoorRegelingExVT) + (Vs.Uit.inkSchVakantiegeld);
            Vs.Uit.inkSchAftrekAuto = Vs.Uit.inkSchTegemoetAutokosten;
            Vs.Uit.inkSchTotaalVoorVerdeling = (Vs.Uit.inkSchTotaalVoorRegeling) - (Vs.Uit.inkSchAftrekAuto);




            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 30;
                // rPartner inkomen

                Vs.Uit.inkParWerk = Vs.Inv.parInkWerk;


                Vs.Uit.inkParUitkeringAOW = Vs.Inv.parInkAOW;


                Vs.Uit.inkParUitkeringANW = Vs.Inv.parInkANW;


                Vs.Uit.inkParUitkeringWW = Vs.Inv.parInkWW;


                Vs.Uit.inkParUitkeringWWB = Vs.Inv.parInkWWB;


                Vs.Uit.inkParUitkeringWAO = Vs.Inv.parInkWAO;


                Vs.Uit.inkParUitkeringOverig = Vs.Inv.parInkUitkeringOverige;


                Vs.Uit.inkParAndereInkomensVT = Vs.Inv.parInkNettoOverigeVT;

                // The par vakantiegeld uses the same gross-up as the sch side.
                lGewTotVorigeRSPosVKnorVG = (Vs.Uit.inkParWerk) + (Vs.Uit.inkParUitkeringAOW) + (Vs.Uit.inkParUitkeringANW) + (Vs.Uit.inkParUitkeringWW) + (Vs.Uit.inkParUitkeringWWB) + (Vs.Uit.inkParUitkeringWAO) + (Vs.Uit.inkParUitkeringOverig) + (Vs.Uit.inkParAndereInkomensVT);
                lGewTotVorigeRSPosVKnorVG = lGewTotVorigeRSPosVKnorVG / (100 - Vs.Parameter[114]) * 100;

                Vs.Uit.inkParVakantiegeld = cVakGeldParam * lGewTotVorigeRSPosVKnorVG;


                Vs.Uit.inkParUitkeringZW = Vs.Inv.parInkZW;


                Vs.Uit.inkParPensioen = Vs.Inv.parInkPensioen;


                Vs.Uit.inkParOverige = Vs.Inv.parInkLoonbestanddelen;


                Vs.Uit.inkParTegemoetAutokosten = Vs.Inv.parInkTegemoetReiskosten;


                Vs.Uit.inkParHeffingskortingen = Vs.Inv.parInkHeffingskortingen;


                Vs.Uit.inkParBelastingteruggaven = Vs.Inv.parInkBelastingteruggaven;


                if ((Vs.Inv.parStudiesoort == TSoortOnderwijs.soOverig) || (Vs.Inv.parStudiesoort == TSoortOnderwijs.soMBO))
                {
                    if (Vs.Inv.parInkStudiefinanciering > 0)
                    {
                        Vs.Uit.inkParStudiefinanciering = Vs.Inv.parInkStudiefinanciering;
                        if (Vs.Uit.inkParStudiefinanciering < 0)
                        {
                            Vs.Uit.inkParStudiefinanciering = 0;
                        }
                        Vs.Uit.parStudiefinancieringsoort = Vs.Inv.parStudiesoort;
                    }
                }

                Vs.Uit.inkParAlimentatie = Vs.Inv.parInkKinderAlimentatie + Vs.Inv.parInkPartnerAlimentatie;
                Vs.iVTLBFoutlocatie = 50;
                Vs.Uit.inkParOnderverhuur = Vs.Inv.parInkOnderverhuur;


                Vs.Uit.inkParTegemoetInwonenden = Vs.Inv.parInkTegemoetInwonenden;
                Vs.Uit.inkParAndereInkomens = Vs.Inv.parInkNettoOverige;

                // The par parts are adjusted before their totals are built, in the same way as the
                // sch side.
                RondAllesAf();


                Vs.Uit.inkParTotaalVoorRegelingExVT = (Vs.Uit.inkParWerk) + (Vs.Uit.inkParUitkeringAOW) + (Vs.Uit.inkParUitkeringANW) + (Vs.Uit.inkParUitkeringWW) + (Vs.Uit.inkParUitkeringWWB) + (Vs.Uit.inkParUitkeringWAO) + (Vs.Uit.inkParUitkeringOverig) + (Vs.Uit.inkParAndereInkomensVT) + (Vs.Uit.inkParUitkeringZW) + (Vs.Uit.inkParPensioen) + (Vs.Uit.inkParOverige) + (Vs.Uit.inkParTegemoetAutokosten) + (Vs.Uit.inkParHeffingskortingen) + (Vs.Uit.inkParBelastingteruggaven) + (Vs.Uit.inkParStudiefinanciering) + (Vs.Uit.inkParAlimentatie) + (Vs.Uit.inkParOnderverhuur) + (Vs.Uit.inkParTegemoetInwonenden) + (Vs.Uit.inkParAndereInkomens);

                Vs.Uit.inkParTotaalVoorRegeling = (Vs.Uit.inkParTotaalVoorRegelingExVT) + (Vs.Uit.inkParVakantiegeld);
                Vs.Uit.inkParAftrekAuto = Vs.Uit.inkParTegemoetAutokosten;
                Vs.Uit.inkParTotaalVoorVerdeling = (Vs.Uit.inkParTotaalVoorRegeling) - (Vs.Uit.inkParAftrekAuto);
            }

            Vs.iVTLBFoutlocatie = 60;

            // The shares are computed from the totals before any "G" merge. A combined total of
            // zero or less leaves sch at 1 and par at 0, which also avoids dividing by zero.
            rSchFactor = 1;
            rParFactor = 0;
            if ((Vs.Uit.inkSchTotaalVoorVerdeling) + Vs.Uit.inkParTotaalVoorVerdeling > 0)
            {
                Vs.iVTLBFoutlocatie = 70;
                rSchFactor = (Vs.Uit.inkSchTotaalVoorVerdeling) / ((Vs.Uit.inkSchTotaalVoorVerdeling) + Vs.Uit.inkParTotaalVoorVerdeling);
                rParFactor = Vs.Uit.inkParTotaalVoorVerdeling / ((Vs.Uit.inkSchTotaalVoorVerdeling) + Vs.Uit.inkParTotaalVoorVerdeling);
            }

            // "G" moves both par regeling totals onto the sch side and zeroes them. The household
            // totals then equal the merged sch figures.
            if (cGemeenGoed == "G")
            {
                Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling + Vs.Uit.inkParTotaalVoorRegeling;
                Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkParTotaalVoorRegelingExVT;
                Vs.Uit.inkParTotaalVoorRegeling = 0;
                Vs.Uit.inkParTotaalVoorRegelingExVT = 0;
                Vs.Uit.inkGezTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling + Vs.Uit.inkParTotaalVoorRegeling;
                Vs.Uit.inkGezTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkParTotaalVoorRegelingExVT;
            }
            else
            {
                // For every other case the household totals are the sch figures alone.
                Vs.Uit.inkGezTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling;
                Vs.Uit.inkGezTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT;
            }

            // Seeds the leftover income that BeslagVrijeVoet and NominaalBedrag reduce step by
            // step.
            if (bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 80;
                cSchOverVanInkomen = Vs.Uit.inkSchTotaalVoorRegeling;
                cParOverVanInkomen = Vs.Uit.inkParTotaalVoorRegeling;
            }
        }
        #endregion

        #region CorWoonlasten
        /// <summary>
        /// Household size here counts every inwonend child, not only those under 18, plus the
        /// partner. It picks a minimum norm rent and caps service costs at Parameter[115]. It then
        /// splits the net housing cost into a correction capped at cMaximaleCorrectie (rChange),
        /// the excess above the cap (rValue), and any shortfall below the norm
        /// (rRestOeverigKosten).
        /// </summary>
        private static void CorWoonlasten()
        {
            int lPersonen = 0;
            bool bGehuwd = false;
            double rMinNormHuur = 0, rServiceKosten = 0;
            double rValue = 0;
            double rLasten = 0, rChange = 0;
            double rRestorerToeslagenWet = 0, rWOZ = 0;
            double rRestOeverigKosten = 0;
            double rEnd34 = 0;

            rRestorerToeslagenWet = 0;


            lPersonen = 1;
            bGehuwd = false;
            lPersonen = lPersonen + Vs.Inv.kndInwonendAantal;

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                lPersonen = lPersonen + 1;
                bGehuwd = true;
            }

            Vs.Uit.bvvAlgMaxServiceKosten = Vs.Parameter[115];  //# TM-070530.S002
            rServiceKosten = 0;
            // Service costs above Parameter[115] are cut to that value; lower costs are taken as
            // entered.
            if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
            {
                rServiceKosten = Vs.Parameter[115];
            }
            else
            {
                rServiceKosten = Vs.Inv.algUitgServiceKosten;
            }


            // PGL_ = pensioen-gerechtigdeleeftijd
            if ((lPersonen == 1) && (bPGL_schLeeftijd == true))
            {
                // A single-person household gets Parameter[106] with the PGL flag and
                // Parameter[105] without it.
                rMinNormHuur = Vs.Parameter[106];
            }
            if ((lPersonen == 1) && (bPGL_schLeeftijd == false))
            {
                rMinNormHuur = Vs.Parameter[105];
            }
            // Larger households use Parameter[105], except a couple where both partners have the
            // PGL flag, which uses Parameter[107].
            if (lPersonen > 1)
            {
                Vs.iVTLBFoutlocatie = 25;
                if (bGehuwd == true)
                {
                    if ((bPGL_schLeeftijd == true) && (bPGL_parLeeftijd == true))
                    {
                        rMinNormHuur = Vs.Parameter[107];
                    }
                    else
                    {
                        rMinNormHuur = Vs.Parameter[105];
                    }
                }
                else
                {
                    rMinNormHuur = Vs.Parameter[105];
                }
            }

            // The cap comes from MaximaleCorrectie, which runs earlier in DoVTLBBerekening2007.
            rEnd34 = cMaximaleCorrectie;

            // 20-1-94  meegenomen ivm hernieuwde maximale correctie

            if (Vs.Inv.algUitgHuur > 0)
            {
                // Huur
                Vs.iVTLBFoutlocatie = 40;

                // The rent path adds the capped service costs to the rent.
                rValue = Vs.Inv.algUitgHuur + rServiceKosten;  // buiten WZA
                Vs.iVTLBFoutlocatie = 44;
                // Toeslag, o.b.v. Toeslagenwet, wordt van de kosten binnen WZA
                // in mindering gebracht.


                rRestorerToeslagenWet = Vs.Inv.schInkHuurtoeslag + Vs.Inv.parInkHuurtoeslag;

                // rValue is the part above norm, toeslag and cap, floored at zero. Example: rent
                // 800, service 40, norm 250, huurtoeslag 150 and cap 300 give 440 − 300 = 140.
                rValue = VelsaLio.kFloat.RondAf2(rValue - rMinNormHuur - rRestorerToeslagenWet - rEnd34);


                if (rValue < 0) rValue = 0;

                Vs.Uit.bvvSchVerhogWKHuur = Vs.Inv.algUitgHuur + rServiceKosten;
                Vs.Uit.bvvParVerhogWKHuur = 0;
                Vs.Uit.bvvSchVerhogWKHuurtoeslag = rRestorerToeslagenWet;
                Vs.Uit.bvvParVerhogWKHuurtoeslag = 0;

                // rChange is the net cost above the norm, limited to the cap. In the same example
                // 440 exceeds 300, so rChange is 300; a net cost of 200 would give 200.
                if ((Vs.Inv.algUitgHuur + rServiceKosten - rMinNormHuur - rRestorerToeslagenWet) < rEnd34)
                {
                    rChange = (Vs.Inv.algUitgHuur + rServiceKosten - rMinNormHuur - rRestorerToeslagenWet);
                }
                else
                {
                    rChange = rEnd34;
                }
            }
            else
            {
                // Hypotheek - erfpacht
                Vs.iVTLBFoutlocatie = 50;
                // The owner path adds the WOZ value times Parameter[117] / 100 to the mortgage. No
                // toeslag is subtracted here.
                rWOZ = Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100;
                rLasten = Vs.Inv.algUitgHypotheek_Erfpacht + rWOZ;  // buiten WZA
                // The WOZ part is reported as the service costs in place of the capped value
                // computed above.
                rServiceKosten = rWOZ;
                Vs.iVTLBFoutlocatie = 52;
                rValue = VelsaLio.kFloat.RondAf2(rLasten - rMinNormHuur - rEnd34);
                if (rValue < 0) rValue = 0;
                Vs.Uit.bvvSchVerhogWKEWOverig = rWOZ;
                Vs.Uit.bvvParVerhogWKEWOverig = 0;
                Vs.Uit.bvvSchVerhogWKHypotheek = rLasten;
                Vs.Uit.bvvParVerhogWKHypotheek = 0;
                Vs.Uit.bvvSchVerhogWKEWWOZWaarde = Vs.Inv.algUitgWOZWaarde;
                Vs.Uit.bvvParVerhogWKEWWOZWaarde = 0;
                Vs.Uit.bvvSchVerhogWKEWPercentage = Vs.Parameter[117];
                Vs.Uit.bvvParVerhogWKEWPercentage = 0;

                // Same cap rule as the rent path, without a toeslag.
                if ((rLasten - rMinNormHuur) < rEnd34)
                {
                    rChange = (rLasten - rMinNormHuur);
                }
                else
                {
                    rChange = rEnd34;
                }
            }

            Vs.Uit.bvvSchVerhogWKServiceKosten = rServiceKosten;
            Vs.Uit.bvvParVerhogWKServiceKosten = 0;
            Vs.Uit.bvvSchVerhogWKMinNormhuur = rMinNormHuur;
            Vs.Uit.bvvParVerhogWKMinNormhuur = 0;

            rRestOeverigKosten = 0;
            // A negative rChange means costs below the norm. Outside an inrichting the shortfall
            // becomes a positive rRestOeverigKosten and the correction drops to zero. A net cost
            // of −60 gives 60, which NominaalBedrag later subtracts.
            if ((Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa) && (rChange < 0))
            {
                rRestOeverigKosten = -1 * rChange;
                rChange = 0;
            }

            // In a divided "B" case both sides get the full correction, not shares of it.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.Uit.bvvSchVerhogWKCorrectie = rChange;
                Vs.Uit.bvvParVerhogWKCorrectie = rChange;
            }
            else
            {
                Vs.Uit.bvvSchVerhogWKCorrectie = rChange;
                Vs.Uit.bvvParVerhogWKCorrectie = 0;
            }

            Vs.iVTLBFoutlocatie = 60;
            // An unknown par income in a divided "B" case zeroes both corrections and the amount
            // above the cap.
            if ((cGemeenGoed == "B") && bVerdeling && (Vs.Inv.parInkomenBekend == TJaNee.jnNee))
            {
                Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                Vs.Uit.bvvParVerhogWKCorrectie = 0;
                rValue = 0;
            }

            // The amount above the cap and the shortfall are split by the income shares in a
            // divided "B" case. Otherwise they go to the sch side.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = rValue * rSchFactor;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = rValue * rParFactor;
                Vs.Uit.nomSchWoonkostenOnderMinimum = rRestOeverigKosten * rSchFactor;
                Vs.Uit.nomParWoonkostenOnderMinimum = rRestOeverigKosten * rParFactor;
            }
            else
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = rValue;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
                Vs.Uit.nomSchWoonkostenOnderMinimum = rRestOeverigKosten;
                Vs.Uit.nomParWoonkostenOnderMinimum = 0;
            }


            if (Vs.Uit.bvvSchVerhogWKCorrectie < 0)
                Vs.Uit.bvvSchVerhogWKCorrectie = 0;

            if (Vs.Uit.bvvParVerhogWKCorrectie < 0)
                Vs.Uit.bvvParVerhogWKCorrectie = 0;
        }
        #endregion

        #region  CorKinderOpvang
        /// <summary>
        /// While any child is under 18, each eligible child adds a Parameter amount by position,
        /// plus an extra for ages past 12 or 16. Some "O" households get Parameter[159] on top, and
        /// the result is raised to a whole number. The received kind budget is subtracted to give
        /// the correction. Separately, necessary kinderopvang costs minus all kinderopvangtoeslagen
        /// give the kinderopvang correction.
        /// </summary>
        private static void CorKinderOpvang()
        {
            double rValue = 0, rChange = 0;
            double rKindBudget1518 = 0;
            int JDNMaandKin = 0, JDNVandaag = 0, JDNVolgMaand1 = 0, JDNVolgMaand = 0;
            int JaarKin = 0, MaandKin = 0, DagKin = 0, JaarberDatum = 0, MaandberDatum = 0;
            int aantal = 0, lKnd = 0;
            bool ok = false;
            if (bKindOnder18)
            {
                rChange = 0;
                rValue = 0;
                aantal = 0;
                for (lKnd = 1; lKnd <= Vs.Inv.kndInwonendAantal; ++lKnd)
                {
                    // The birth date is moved to the first of its month, and age is measured from
                    // that day. A child born on the 20th already counts as a year older on the
                    // 10th of its birth month.
                    JDNMaandKin = Vs.Kinders[lKnd - 1].GeboorteDatum;
                    JaarKin = VelsaLio.kDatumTijd.GeefJaar(JDNMaandKin);
                    MaandKin = VelsaLio.kDatumTijd.GeefMaand(JDNMaandKin);
                    DagKin = VelsaLio.kDatumTijd.GeefDag(JDNMaandKin);
                    JDNMaandKin = VelsaLio.kDatumTijd.GeefDatum(JaarKin, MaandKin, 1);
                    JaarberDatum = VelsaLio.kDatumTijd.GeefJaar(Vs.iGewensteBerekeningsDatum);
                    // JDNVandaag is this year's birthday. JDNVolgMaand and JDNVolgMaand1 are the
                    // first and last day of the calculation month, used to test whether a birthday
                    // falls within that month.
                    JDNVandaag = VelsaLio.kDatumTijd.GeefDatum(JaarberDatum, MaandKin, DagKin);
                    MaandberDatum = VelsaLio.kDatumTijd.GeefMaand(Vs.iGewensteBerekeningsDatum);
                    JDNVolgMaand1 = VelsaLio.kDatumTijd.GeefDatum(JaarberDatum, MaandberDatum, VelsaLio.kDatumTijd.DagenInMaand(MaandberDatum, JaarberDatum));
                    JDNVolgMaand = VelsaLio.kDatumTijd.GeefDatum(JaarberDatum, MaandberDatum, 1);
                    Vs.LocalLog("VTLB.dll: KGB Kind#" + aantal + 1.ToString() + " Geboren op " + VelsaLio.kConv.DatumToStr(Vs.Kinders[lKnd - 1].GeboorteDatum) + " Leeftijd=" + VTLBFuncties.Leeftijd(JDNMaandKin, Vs.iGewensteBerekeningsDatum).ToString() + " Volgende kalendermaand=" + VelsaLio.kConv.DatumToStr(JDNVolgMaand1) + ".");
                    // Children up to 18 by this measure are candidates. The checks below drop some
                    // of them.
                    if (VTLBFuncties.Leeftijd(JDNMaandKin, Vs.iGewensteBerekeningsDatum) <= 18)
                    {
                        ok = true;
                        // A child born in the calculation month itself is not counted yet.
                        if ((VTLBFuncties.Leeftijd(JDNMaandKin, Vs.iGewensteBerekeningsDatum) == 0) && (JDNMaandKin == JDNVolgMaand))
                        {
                            ok = false;
                            Vs.LocalLog(@"VTLB.dll: geboren in huidige maand.");
                        }
                        // A child who is 18 only stays in when the birthday falls in the
                        // calculation month. One who turned 18 in an earlier month is dropped.
                        if ((VTLBFuncties.Leeftijd(JDNMaandKin, Vs.iGewensteBerekeningsDatum) == 18))
                        {
                            if ((JDNVandaag < JDNVolgMaand) || (JDNVandaag > JDNVolgMaand1))
                            {
                                ok = false;
                                Vs.LocalLog(@"VTLB.dll: voor huidige maand al 18 geworden.");
                            }
                        }
                        if (ok == true)
                        {
                            // The first four eligible children get Parameter[162] to [165] in
                            // order; every further child gets Parameter[166].
                            if (aantal < 4)
                            {
                                rValue = rValue + Vs.Parameter[162 + aantal];
                            }
                            else
                            {
                                rValue = rValue + Vs.Parameter[166];
                            }
                            // Past 12, or having turned 12 before this month, adds Parameter[167].
                            // Past 16 on the same terms adds Parameter[168] instead. Example:
                            // eligible children aged 5, 13 and 17 give Parameter[162] + [163] +
                            // [164] plus [167] + [168].
                            if ((VTLBFuncties.Leeftijd(JDNMaandKin, Vs.iGewensteBerekeningsDatum) > 12) || ((VTLBFuncties.Leeftijd(JDNMaandKin, Vs.iGewensteBerekeningsDatum) == 12) && ((JDNVandaag < JDNVolgMaand) || (JDNVandaag > JDNVolgMaand1))))
                            {
                                Vs.LocalLog(@"VTLB.dll: Ouder dan 12 of al voor huidige maand 12 geworden.");
                                if ((VTLBFuncties.Leeftijd(JDNMaandKin, Vs.iGewensteBerekeningsDatum) > 16) || ((VTLBFuncties.Leeftijd(JDNMaandKin, Vs.iGewensteBerekeningsDatum) == 16) && ((JDNVandaag < JDNVolgMaand) || (JDNVandaag > JDNVolgMaand1))))
                                {
                                    rChange = rChange + Vs.Parameter[168];
                                    Vs.LocalLog(@"VTLB.dll: Ouder dan 16 of al voor huidige maand 16 geworden.");
                                }
                                else
                                {
                                    rChange = rChange + Vs.Parameter[167];
                                }
                            }
                            aantal = aantal + 1;
                        }
                    }
                } // next
                // Only "O" households whose schToeslagPartners is not yes and whose amount is
                // positive get Parameter[159] added.
                if ((cGemeenGoed == "O") && (Vs.Inv.schToeslagPartners != TJaNee.jnJa) && (rValue + rChange > 0))
                {
                    rValue = rValue + rChange + Vs.Parameter[159];
                }
                else
                {
                    rValue = rValue + rChange;
                }
                Vs.LocalLog("VTLB.dll: CorKinderOpvang cKindBudget=" + rValue.ToString());
                // A nonzero fractional part raises the value to the next whole number through
                // (int)(rValue + 1). For example, 523.40 becomes 524.
                if (VelsaLio.kFloat.Frac(rValue) > 0)
                {
                    rValue = (int)(rValue + 1);
                }
                Vs.LocalLog("VTLB.dll: CorKinderOpvang cKindBudget afgerond=" + rValue.ToString());
                // The kind budget received by both persons is subtracted from the maximum,
                // flooring at zero.
                rKindBudget1518 = Vs.Inv.schInkKindBudget + Vs.Inv.parInkKindBudget;

                rChange = rValue - rKindBudget1518;
                if (rChange < 0)
                {
                    rChange = 0;
                }
                // A divided "B" case gives both sides the full correction, zeroed when the par
                // income is unknown. Otherwise only sch gets it.
                if ((cGemeenGoed == "B") && bVerdeling)
                {
                    Vs.Uit.nomSchKindBudgetMaximaal = rValue;
                    Vs.Uit.nomSchKindBudgetOntvangen = rKindBudget1518;
                    Vs.Uit.nomSchKindBudgetCorrectie = rChange;
                    Vs.Uit.nomParKindBudgetCorrectie = rChange;
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = 0;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                }
                else
                {
                    Vs.Uit.nomSchKindBudgetMaximaal = rValue;
                    Vs.Uit.nomSchKindBudgetOntvangen = rKindBudget1518;
                    Vs.Uit.nomSchKindBudgetCorrectie = rChange;
                    Vs.Uit.nomParKindBudgetCorrectie = 0;
                }
            }
            // Only the sch cost input counts, but the toeslagen of both persons are subtracted
            // from it.
            if (Vs.Inv.schUitgKinderopvangNoodzaak == TJaNee.jnJa)
            {
                Vs.Uit.nomSchKinderopvangTotaleKosten = Vs.Inv.schUitgKinderopvangKosten;

                Vs.Uit.nomParKinderopvangTotaleKosten = 0;
                Vs.Uit.nomSchKinderOpvangTegemoetkoming = Vs.Inv.schInkKinderopvangtoeslag + Vs.Inv.parInkKinderopvangtoeslag + (Vs.Inv.schInkKinderopvangtoeslagRijk + Vs.Inv.parInkKinderopvangtoeslagRijk);
                Vs.Uit.nomParKinderOpvangTegemoetkoming = 0;
                Vs.iVTLBFoutlocatie = 10;

                // In a divided "B" case the net kinderopvang cost is split by the income shares.
                if ((cGemeenGoed == "B") && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 21;
                    Vs.Uit.nomSchKinderopvangCorrectie = (Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming) * rSchFactor;
                    Vs.Uit.nomParKinderopvangCorrectie = (Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming) * rParFactor;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 30;

                    Vs.Uit.nomSchKinderopvangCorrectie = Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming;
                    Vs.Uit.nomParKinderopvangCorrectie = 0;
                }
            }

            // An unknown par income in a divided "B" case zeroes both kinderopvang corrections,
            // which are then floored at zero.
            if ((cGemeenGoed == "B") && bVerdeling && (Vs.Inv.parInkomenBekend == TJaNee.jnNee))
            {
                Vs.Uit.nomSchKinderopvangCorrectie = 0;
                Vs.Uit.nomParKinderopvangCorrectie = 0;
            }

            if (Vs.Uit.nomSchKinderopvangCorrectie < 0)
                Vs.Uit.nomSchKinderopvangCorrectie = 0;
            if (Vs.Uit.nomParKinderopvangCorrectie < 0)
                Vs.Uit.nomParKinderopvangCorrectie = 0;
        }
        #endregion

        #region NominaalBedrag
        /// <summary>
        /// Builds each side's nominaal bedrag from the reserveringstoeslag, the arbeidstoeslag, the
        /// eigen risico, the housing amounts, the car and travel costs, and the corrections from
        /// the Cor steps. For a joint divided regeling it then reduces the leftover incomes by each
        /// amount and moves part of the allowance between the sides (overheveling).
        /// </summary>
        private static void NominaalBedrag()
        {
            //Schuldenaar - Partner Waarden met WZA_forfait vanaf 3-7-2000
            int rPers = 0;
            double rEnd = 0, rOverheveling = 0, rsBasiseisen = 0, rpBasiseisen = 0;
            double rstotaalBasisEisen = 0;


            //Schuldenaar
            Vs.Uit.nomSchReserveringstoeslag = (Vs.Uit.bvvSch90Bijstandsnorm - Res_Arb_Vak_bvvSchAftrekInkPartner) * Vs.Parameter[68] / 90;          // bij beide opgenomen WZA-forfait van regeling

            // rPers is a Parameter index: 83 when both persons are in an inrichting, 82 otherwise.
            if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
            {
                rPers = 83;
            }
            else
            {
                rPers = 82;
            }

            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;

                // With a separate regeling each side takes its own norm minus its Res_Arb copy
                // times Parameter[68] / 90. A side in an inrichting gets Parameter[rPers] / 6 / 2
                // instead. Example: norm 1350, copy 0 and Parameter[68] of 18 give 270.
                if (bSamenInRegeling == false)
                {
                    Vs.iVTLBFoutlocatie = 12;
                    Vs.Uit.nomSchReserveringstoeslag = (Vs.Uit.bvvSch90Bijstandsnorm - Res_Arb_Vak_bvvSchAftrekInkPartner) * Vs.Parameter[68] / 90;         // bij beide opgenomen WZA-forfait van regeling
                    Vs.Uit.nomParReserveringstoeslag = (Vs.Uit.bvvPar90Bijstandsnorm - Res_Arb_Vak_bvvParAftrekInkPartner) * Vs.Parameter[68] / 90;

                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[rPers] * 1d / 6d / 2;
                    } // % van bijstandsnorm ( WZA forfait geclassificeerd )

                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[rPers] * 1d / 6d / 2;
                    }
                }
                else
                {
                    // With a joint regeling both sides are computed from bvvSch90Bijstandsnorm
                    // with half of Parameter[68] and no deduction. Inrichting sides again get half
                    // of Parameter[rPers] / 6.
                    Vs.iVTLBFoutlocatie = 14;
                    Vs.Uit.nomSchReserveringstoeslag = Vs.Uit.bvvSch90Bijstandsnorm * (Vs.Parameter[68] / 2) / 90;    // samen in regeling = 50% van reserveringsbedrag
                    Vs.Uit.nomParReserveringstoeslag = Vs.Uit.bvvSch90Bijstandsnorm * (Vs.Parameter[68] / 2) / 90;    // samen in regeling = 50% van reserveringsbedrag


                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[rPers] * 1d / 6d / 2;       // 50% van WZA forfait geclassificeerd
                    }

                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[rPers] * 1d / 6d / 2;
                    }
                }
            }
            else
            {
                // Outside a divided "B" case only the sch amount is set, from the full norm with
                // no deduction. In an inrichting, "G" uses Parameter[rPers] / 6 and every other
                // case uses Parameter[82] / 6.
                Vs.iVTLBFoutlocatie = 20;
                Vs.Uit.nomSchReserveringstoeslag = Vs.Uit.bvvSch90Bijstandsnorm * Vs.Parameter[68] / 90;
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    if (cGemeenGoed == "G")
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[rPers] * 1d / 6d;
                    }
                    else
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[82] * 1d / 6d;
                    }
                }
            }

            if (bSchWerk || bParWerk)
            {
                Vs.iVTLBFoutlocatie = 30;
                // In a divided "B" case each working side gets Parameter[69].
                if ((cGemeenGoed == "B") && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 32;
                    if (bSchWerk && bParWerk)
                    {
                        Vs.iVTLBFoutlocatie = 38;
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                        Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
                    }

                    if (bSchWerk && (bParWerk == false))
                    {
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                    }

                    if ((bSchWerk == false) && bParWerk)
                    {
                        Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
                    }
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 50;
                    // Otherwise sch gets Parameter[69] when working, and "G" adds another
                    // Parameter[69] to the sch side when par works. For other cases par's work has
                    // no effect here.
                    if (bSchWerk)
                    {
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                    }
                    if ((cGemeenGoed == "G") && bParWerk)
                    {
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Uit.nomSchArbeidstoeslag + Vs.Parameter[69];
                    }
                }
            }

            Vs.iVTLBFoutlocatie = 60;
            // The amount above the housing cap counts only when algUitgCorrWoonkostenBovenMax is
            // yes.
            if (Vs.Inv.algUitgCorrWoonkostenBovenMax != TJaNee.jnJa)
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = 0;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
            }

            // Other travel costs stay per side in a divided "B" case; otherwise both go to the sch
            // side.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = Vs.Inv.parUitgAndereReiskosten;
            }
            else
            {
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten + Vs.Inv.parUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = 0;
            }

            // These four amounts are passed through lokRondAf2 now, because the totals below are
            // built from them before the RondAllesAf that follows this step.
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);

            // The total adds every nom component. The shortfall below the housing norm is the only
            // amount subtracted.
            Vs.iVTLBFoutlocatie = 70;
            // Totaal schuldenaarr bedrag
            Vs.Uit.nomSchNominaalBedrag = (Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchArbeidstoeslag + Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomSchWoonkostMaxHuurtoeslag - Vs.Uit.nomSchWoonkostenOnderMinimum + Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchAlimentatieCorrectie + Vs.Uit.nomSchOverigeCorrecties + Vs.Uit.nomSchBeschermBudgetCorrectie);

            Vs.iVTLBFoutlocatie = 80;
            // Totaal partner bedrag
            Vs.Uit.nomParNominaalBedrag = (Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParArbeidstoeslag + Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomParWoonkostMaxHuurtoeslag - Vs.Uit.nomParWoonkostenOnderMinimum + Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParAlimentatieCorrectie + Vs.Uit.nomParOverigeCorrecties + Vs.Uit.nomParBeschermBudgetCorrectie);

            Vs.iVTLBFoutlocatie = 100;
            //Overheveling
            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnNee;
            // The leftover incomes are reduced by each nom amount in turn, floored at zero after
            // each step, before the overheveling is decided.
            if (bVerdeling && bSamenInRegeling)
            {
                // Na de samenvoeging van de inkomens en toelaatbaarheden, wordt bekeken wie nog negatief in zijn inkomen heeft.
                // Dit negatieve inkomen is handmatig aan te passen. Bij akkoord wordt het verschil tussen de toelaatbaarheid en
                // het inkomen ingeknipt op het nominaal bedrag van partner en erft bij de gebruiker.

                Vs.iVTLBFoutlocatie = 110;
                //Aftrek reserveringstoeslag uit inkomen
                cSchOverVanInkomen -= Vs.Uit.nomSchReserveringstoeslag;
                cParOverVanInkomen -= Vs.Uit.nomParReserveringstoeslag;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;

                Vs.iVTLBFoutlocatie = 120;
                cSchOverVanInkomen -= Vs.Uit.nomSchArbeidstoeslag;
                cParOverVanInkomen -= Vs.Uit.nomParArbeidstoeslag;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;

                Vs.iVTLBFoutlocatie = 125;
                cSchOverVanInkomen -= Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw;
                cParOverVanInkomen -= Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;

                Vs.iVTLBFoutlocatie = 130;
                cSchOverVanInkomen -= Vs.Uit.nomSchWoonkostMaxHuurtoeslag;
                cParOverVanInkomen -= Vs.Uit.nomParWoonkostMaxHuurtoeslag;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;

                Vs.iVTLBFoutlocatie = 140;
                cSchOverVanInkomen -= Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere;
                cParOverVanInkomen -= Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;

                Vs.iVTLBFoutlocatie = 150;
                cSchOverVanInkomen -= Vs.Uit.nomSchKinderopvangCorrectie;
                cParOverVanInkomen -= Vs.Uit.nomParKinderopvangCorrectie;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;

                Vs.iVTLBFoutlocatie = 160;
                cSchOverVanInkomen -= Vs.Uit.nomSchStudieKostenCorrectie;
                cParOverVanInkomen -= Vs.Uit.nomParStudieKostenCorrectie;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;

                Vs.iVTLBFoutlocatie = 170;
                cSchOverVanInkomen -= Vs.Uit.nomSchAlimentatieCorrectie;
                cParOverVanInkomen -= Vs.Uit.nomParAlimentatieCorrectie;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;

                Vs.iVTLBFoutlocatie = 175;
                cSchOverVanInkomen -= Vs.Uit.nomSchOverigeCorrecties;
                cParOverVanInkomen -= Vs.Uit.nomParOverigeCorrecties;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;

                Vs.iVTLBFoutlocatie = 177;
                cSchOverVanInkomen -= Vs.Uit.nomSchBeschermBudgetCorrectie;
                cParOverVanInkomen -= Vs.Uit.nomParBeschermBudgetCorrectie;
                if (cSchOverVanInkomen < 0)
                    cSchOverVanInkomen = 0;
                if (cParOverVanInkomen < 0)
                    cParOverVanInkomen = 0;
                Vs.iVTLBFoutlocatie = 180;
                rOverheveling = 0;
                // When only sch has leftover income, the shortfall on the par side is compared
                // with it. Par's income above its beslagvrije voet (floored at zero) is measured
                // against par's reservering, woonkost, kinderopvang and study amounts. Example: a
                // surplus of 100 against needs of 250 gives 150, which fits in a sch leftover of
                // 200 and leaves 50. Needs of 400 would give 300, cut to 200, and set the
                // indicatie to yes.
                if (cSchOverVanInkomen > 0 && cParOverVanInkomen <= 0)
                {
                    rpBasiseisen = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.bvvParBeslagVrijeVoet;
                    if (rpBasiseisen < 0)
                        rpBasiseisen = 0;
                    rsBasiseisen = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParWoonkostMaxHuurtoeslag + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie;
                    rOverheveling = rsBasiseisen - rpBasiseisen;
                    if (rOverheveling > 0)
                    {
                        if (cSchOverVanInkomen < rOverheveling)
                        {
                            rOverheveling = cSchOverVanInkomen;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                        {
                            cSchOverVanInkomen -= rOverheveling;
                        }
                    }
                    else
                    {
                        rOverheveling = 0;
                    }
                }

                Vs.iVTLBFoutlocatie = 190;
                rEnd = 0;
                // The mirror case for par leftover against the sch side. It cannot run after the
                // branch above, because each branch requires the other side's leftover to be zero
                // or less.
                if (cParOverVanInkomen > 0 && cSchOverVanInkomen <= 0)
                {
                    rstotaalBasisEisen = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.bvvSchBeslagVrijeVoet;
                    if (rstotaalBasisEisen < 0)
                        rstotaalBasisEisen = 0;
                    rsBasiseisen = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchWoonkostMaxHuurtoeslag + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie;
                    rEnd = rsBasiseisen - rstotaalBasisEisen;
                    if (rEnd > 0)
                    {
                        if (cParOverVanInkomen < rEnd)
                        {
                            rEnd = cParOverVanInkomen;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                        {
                            cParOverVanInkomen -= rEnd;
                        }
                    }
                    else
                    {
                        rEnd = 0;
                    }
                }

                // At most one of rEnd and rOverheveling is nonzero.
                Vs.Uit.nomSchTotaleOverheveling = rEnd;
                Vs.Uit.nomParTotaleOverheveling = rOverheveling;

                Vs.iVTLBFoutlocatie = 195;

                // Each side's nominaal bedrag loses its own overheveling figure and gains the
                // other side's. In the example above sch rises by 150 and par falls by 150.
                Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchNominaalBedrag - Vs.Uit.nomSchTotaleOverheveling + Vs.Uit.nomParTotaleOverheveling;
                Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParNominaalBedrag - Vs.Uit.nomParTotaleOverheveling + Vs.Uit.nomSchTotaleOverheveling;

            }

        }
        #endregion

        #region VrijTeLaten
        /// <summary>
        /// Adds the nominaal bedrag to the beslagvrije voet per side. It works out the vakantiegeld
        /// to withhold from the VT-bearing income, capped by the norm base, and subtracts it to
        /// give the vrij te laten bedrag. It also reports the withheld amount multiplied by 12 as
        /// behouden vakantiegeld.
        /// </summary>
        private static void VrijTeLaten()
        {
            double rBuffer = 0, rTotBasSoll = 0, rBasisMoet = 0, rEnd = 0;


            Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.nomSchNominaalBedrag;
            Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.nomParNominaalBedrag;

            // als het nominaal bedrag negatief is dan komt BeslagVrijeVoet+NominaalBedrag lager dan BesglagVrijeVoet uit, 
            // daarom hier de check dat ze niet lager dan BVV mogen zijn.

            if (Vs.Uit.vtlbSchBVVPlusNomBedrag < Vs.Uit.bvvSchBeslagVrijeVoet)
                Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet;

            if (Vs.Uit.vtlbParBVVPlusNomBedrag < Vs.Uit.bvvParBeslagVrijeVoet)
                Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet;


            Vs.iVTLBFoutlocatie = 10;

            // rBuffer and rTotBasSoll are the VT-bearing income plus vakantiegeld for sch and par
            // respectively.
            rBuffer = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT + Vs.Uit.inkSchVakantiegeld;
            rTotBasSoll = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT + Vs.Uit.inkParVakantiegeld;
            // Unless the case is "B" with a joint regeling, the par base is dropped; only "G"
            // first adds it to the sch base. A "B" case with separate regelingen therefore has no
            // par vakantiegeld to withhold.
            if (! (cGemeenGoed == "B" && bSamenInRegeling == true))
            {
                if (cGemeenGoed == "G")
                {
                    rBuffer = rBuffer + rTotBasSoll;
                }
                rTotBasSoll = 0;
            }

            // Dividing by 0.9 undoes the 90% applied to the norm, less the capped deduction. The
            // result is the cap on the base; the lower of this and the income base is used.
            rBasisMoet = (Vs.Uit.bvvSch90Bijstandsnorm - Res_Arb_Vak_bvvSchAftrekInkPartner) / 0.9;
            if (rBuffer < rBasisMoet)
            {
                rBasisMoet = rBuffer;
            }


            rEnd = 0.95;

            // The withheld share is 95% of the vakantiegeld, or all of it when the side has an
            // arbeidstoeslag. Example: norm 1350, copy 0 and income base 1200 give min(1500, 1200)
            // = 1200, and 0.95 × 0.10 × 1200 = 114.
            if (Vs.Uit.nomSchArbeidstoeslag > 0) rEnd = 1;

            Vs.Uit.vtlbSchInhoudVakantieGeld = rEnd * (cVakGeldParam * rBasisMoet);
            Vs.iVTLBFoutlocatie = 20;
            rBasisMoet = (Vs.Uit.bvvPar90Bijstandsnorm - Res_Arb_Vak_bvvParAftrekInkPartner) / 0.9;
            if (rTotBasSoll < rBasisMoet)
            {
                rBasisMoet = rTotBasSoll;
            }



            rEnd = 0.95;

            if (Vs.Uit.nomParArbeidstoeslag > 0) rEnd = 1;

            // The par amount follows the same rules from the par norm, the par Res_Arb copy and
            // the par base.
            Vs.Uit.vtlbParInhoudVakantieGeld = rEnd * (cVakGeldParam * rBasisMoet);

            Vs.iVTLBFoutlocatie = 30;
            Vs.Uit.vtlbSchVrijTeLatenBedrag = Vs.Uit.vtlbSchBVVPlusNomBedrag - Vs.Uit.vtlbSchInhoudVakantieGeld;

            Vs.Uit.vtlbParVrijTeLatenBedrag = Vs.Uit.vtlbParBVVPlusNomBedrag - Vs.Uit.vtlbParInhoudVakantieGeld;
            Vs.iVTLBFoutlocatie = 40;
            // The monthly amount times 12 gives the yearly figure. In the example, 114 becomes
            // 1368.
            Vs.Uit.vtlbSchBehoudenVakantieGeld = Vs.Uit.vtlbSchInhoudVakantieGeld * 12;


            Vs.Uit.vtlbParBehoudenVakantieGeld = Vs.Uit.vtlbParInhoudVakantieGeld * 12;
        }
        #endregion

        #region RondAllesAf
        /// <summary>
        /// Passes each listed Vs.Uit amount and both Res_Arb copies to lokRondAf2 by reference. It
        /// runs after every step, so each later step reads the adjusted values. Fields not in the
        /// list, such as the ExVT totals and the household ExVT total, keep the value as computed.
        /// </summary>
        private static void RondAllesAf()
        {
            // Each call appends the marker, and DoVTLBBerekening2007 sets a fresh location before
            // every step. The number of markers shows how many passes ran within the current step;
            // Inkomen itself calls this up to twice.
            Vs.sVTLBFoutlocatie += " [RAA]";

            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchWerk);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringAOW);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringANW);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringWW);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringWWB);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringWAO);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringOverig);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAndereInkomensVT);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchVakantiegeld);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringZW);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchPensioen);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchOverige);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchHeffingskortingen);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchBelastingteruggaven);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchStudiefinanciering);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAlimentatie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchOnderverhuur);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTegemoetInwonenden);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTegemoetAutokosten);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAndereInkomens);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTotaalVoorRegeling);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAftrekAuto);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTotaalVoorVerdeling);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParWerk);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringAOW);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringANW);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringWW);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringWWB);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringWAO);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringOverig);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParAndereInkomensVT);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParVakantiegeld);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringZW);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParPensioen);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParOverige);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParHeffingskortingen);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParBelastingteruggaven);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParStudiefinanciering);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParAlimentatie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParOnderverhuur);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTegemoetInwonenden);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTegemoetAutokosten);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParAndereInkomens);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTotaalVoorRegeling);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParAftrekAuto);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTotaalVoorVerdeling);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkGezTotaalVoorRegeling);

            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSch90Bijstandsnorm);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchAftrekInkPartner);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKPremie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKToeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKNormPremie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKBijdrageAWBZ);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHuur);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHypotheek);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKServiceKosten);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKEWWOZWaarde);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKEWOverig);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKMinNormhuur);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHuurtoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchTotaal);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchBeslagVrijeVoet);
            VTLBFuncties.lokRondAf2(ref Res_Arb_Vak_bvvSchAftrekInkPartner);
            
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvPar90Bijstandsnorm);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParAftrekInkPartner);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogZKPremie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogZKToeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogZKNormPremie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogZKBijdrageAWBZ);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogZKCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKHuur);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKHypotheek);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKServiceKosten);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKEWOverig);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKMinNormhuur);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKHuurtoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParTotaal);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParBeslagVrijeVoet);
            VTLBFuncties.lokRondAf2(ref Res_Arb_Vak_bvvParAftrekInkPartner);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvAlgMaxServiceKosten);

            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchWoonkostMaxHuurtoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchAutoReiskostForfait);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchAutoReiskostKmPerJaar);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchAutoReiskostAndere);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKinderopvangTotaleKosten);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKinderOpvangTegemoetkoming);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKinderopvangCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKindBudgetMaximaal);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKindBudgetOntvangen);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKindBudgetCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchStudieKostenTegemoetKinderen);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchStudieKostenTegemoetkoming);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchStudieKostenCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchAlimentatieCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchOverigeCorrecties);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchBeschermBudgetCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchTotaleOverheveling);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchNominaalBedrag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParWoonkostMaxHuurtoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParAutoReiskostForfait);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParAutoReiskostKmPerJaar);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParAutoReiskostAndere);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParKinderopvangTotaleKosten);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParKinderOpvangTegemoetkoming);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParKinderopvangCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParKindBudgetCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParStudieKostenTegemoetKinderen);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParStudieKostenTegemoetkoming);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParStudieKostenCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParAlimentatieCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParOverigeCorrecties);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParBeschermBudgetCorrectie);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParTotaleOverheveling);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParNominaalBedrag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbSchBVVPlusNomBedrag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbSchInhoudVakantieGeld);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbSchVrijTeLatenBedrag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbSchBehoudenVakantieGeld);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbParBVVPlusNomBedrag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbParInhoudVakantieGeld);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbParVrijTeLatenBedrag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbParBehoudenVakantieGeld);




        }
        #endregion
    }
}
