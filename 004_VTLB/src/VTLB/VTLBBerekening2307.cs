/*
 * Computes the VrijTeLaten amounts for the Sch side and, when schPartnerAanwezig is jnJa, the Par
 * side, reading Vs.Inv, Vs.Kinders and Vs.Parameter and writing every result into Vs.Uit.
 * DoVTLBBerekening2307 validates the input through ControleerInvoer, sorts the household into
 * cGemeenGoed and sets the flags below, then runs a fixed chain of steps, each followed by
 * RondAllesAf. The steps hand results on through Vs.Uit and through the static fields (rSchFactor,
 * rParFactor, cSchAftrekVanInkomen, cParAftrekVanInkomen, cWoonkostenCorrectieNominaal), so a
 * later step depends on values an earlier one left behind and the call order must be kept.
 * Problems come back as nonzero codes from Vs.FoutMelden, except a failed BVV result, which
 * BeslagVrijeVoet throws as an exception.
 */
using System;
using VelsaLio;
using Vtlb.vBVV;

namespace VTLB
{
    /// <summary>
    /// Every field below is static, so one run passes its intermediate results from step to step
    /// through them. DoVTLBBerekening2307 resets most of them at its start, and the rest
    /// (cGemeenGoed, the bPGL flags, cWoonkostenCorrectieNominaal) are assigned within a run before
    /// anything reads them.
    /// </summary>
    internal class VTLBBerekening2307
    {
        /// <summary>
        /// True only when schPartnerAanwezig is jnJa, schGemeenschapVanGoederen is not jnJa, and
        /// the two inrichting flags agree (both jnJa or both not jnJa). Most steps test it together
        /// with cGemeenGoed == "B" to choose between keeping amounts per side and pooling them on
        /// the Sch fields.
        /// </summary>
        private static bool bVerdeling = false;
        /// <summary>
        /// Set while the household is classified: true for "G", "O" and "A", and taken from
        /// schSamenInRegeling for "B". Together with bVerdeling it decides whether BeslagVrijeVoet
        /// and NominaalBedrag add to the aftrek sums and whether NominaalBedrag moves amounts
        /// between the sides.
        /// </summary>
        private static bool bSamenInRegeling = false;
        /// <summary>
        /// One-letter household class chosen in DoVTLBBerekening2307: "G" with a partner and
        /// schGemeenschapVanGoederen jnJa, "B" with a partner otherwise, "O" without a partner but
        /// with a child under 18, "A" for the rest. Every step branches on it, and "G" pools both
        /// sides onto the Sch fields.
        /// </summary>
        private static string cGemeenGoed = "";
        // Vakantiegeldparameter
        private static double cVakGeldParam = 0.0;
        // Verdelingsfactoren schuldenaar en eventuele partner
        private static double rSchFactor = 0.0;
        /// <summary>
        /// Both factors start at 1.0 and 0.0. Inkomen sets 0.5 and 0.5 when the summed verdeling
        /// totals are positive, and CorIndividueleLasten replaces both with each side's share of
        /// BVV plus work auto totals. Every split made after CorIndividueleLasten uses these
        /// values.
        /// </summary>
        private static double rParFactor = 0.0;
        // Indicatie of schuldenaar arbeid heeft verricht
        private static bool bSchWerk = false;
        // Indicatie of partner arbeid heeft verricht
        private static bool bParWerk = false;
        // Aftrek van schuldenaar
        private static double cSchAftrekVanInkomen = 0.0;
        // Aftrek van partner
        private static double cParAftrekVanInkomen = 0.0;
        // Indicator aanwezigheid kinderen onder 18
        private static bool bKindOnder18 = false;
        // Aantal afhankelijke kinderen onder 18
        private static int iKndAfhankelijkOnder18 = 0;
        /// <summary>
        /// Set from kLeeftijd.IsPensioenGerechtigd for the Sch birth date at
        /// iGewensteBerekeningsDatum. CorWoonlasten reads it to choose a norm rent parameter, and
        /// CorExtraPensioengerechtigd reads it to decide whether an extra correction applies.
        /// </summary>
        private static bool bPGL_schLeeftijd = false;
        /// <summary>
        /// Same test for the Par birth date; forced to false when no partner is present, so single
        /// households never take the two-person branches that need it.
        /// </summary>
        private static bool bPGL_parLeeftijd = false;
        // Indicatie inrichtingsnorm is van toepassing
        private static bool bInrichtingsnormVanToepassing = false;
        /// <summary>
        /// Filled by BeslagVrijeVoet from the BVV result and the housing costs, zeroed there when
        /// the "B" split applies and the Par income is unknown, and turned into the nomSch and
        /// nomParWoonkostMaxHuurtoeslag amounts by NominaalBedrag.
        /// </summary>
        private static double cWoonkostenCorrectieNominaal = 0.0;

            /// <summary>
            /// Returns 0 on success or the nonzero result of Vs.FoutMelden for the first problem
            /// met. An exception thrown by BeslagVrijeVoet is not caught here and reaches the
            /// caller instead of a code.
            /// </summary>
            public static int DoVTLBBerekening2307()
            {
                int lokfnDoVTLBBerekening2307 = 0;
                int vKndTeller = 0;
                int vRet = 0;
                Vs.LocalLog("DoVTLBBerekening2307");
                // Resets the static state left by any earlier run; rSchFactor starts at 1.0 and
                // rParFactor at 0.0, so a run without a split puts everything on the Sch side.
                bVerdeling = false;
                bSamenInRegeling = false;
                rSchFactor = 1.0;
                rParFactor = 0.0;
                // Parameter[114] is treated as a percentage (Inkomen also uses 100 minus it);
                // dividing by 100 gives the factor used by Inkomen and VrijTeLaten, e.g. a value
                // of 8 gives 0.08.
                cVakGeldParam = Vs.Parameter[114] / 100.0;
                bSchWerk = false;
                bParWerk = false;
                cSchAftrekVanInkomen = 0.0;
                cParAftrekVanInkomen = 0.0;
                bInrichtingsnormVanToepassing = false;
                bKindOnder18 = false;
                iKndAfhankelijkOnder18 = 0;
                // Vs.sVTLBFoutlocatie and Vs.iVTLBFoutlocatie are written before each step and
                // sub-step throughout the class to mark how far the run got; the class only writes
                // them, apart from RondAllesAf appending to the string.
                Vs.sVTLBFoutlocatie = "controle invoer";
                // ControleerInvoer already returns FoutMelden's result, so any nonzero value is
                // passed on unchanged and nothing else has been touched yet.
                vRet = ControleerInvoer();
                if (vRet != 0)
                {
                    lokfnDoVTLBBerekening2307 = vRet;
                    return lokfnDoVTLBBerekening2307;
                }

                // Walks the inwonend children from the last to the first and counts those younger
                // than 18 on iGewensteBerekeningsDatum. Example: three children aged 4, 17 and 19
                // give iKndAfhankelijkOnder18 = 2 and bKindOnder18 = true.
                vKndTeller = Vs.Inv.kndInwonendAantal;
                while (vKndTeller > 0)
                {
                    Vs.sVTLBFoutlocatie = "bepalen aantal afhankelijke kind < 18 " + kConv.IntToStr(vKndTeller);
                    // Skips a position beyond the end of Vs.Kinders; ControleerInvoer has already
                    // required the declared count to match the list length, so every position is
                    // normally present.
                    if (!(vKndTeller > Vs.Kinders.Count))
                    {
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[vKndTeller - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                        {
                            iKndAfhankelijkOnder18 += 1;
                            bKindOnder18 = true;
                        }
                    }

                    vKndTeller -= 1;
                }

                Vs.sVTLBFoutlocatie = "bepalen gemeengoed";
                // Starting value; the if/else below assigns cGemeenGoed again on every path.
                cGemeenGoed = "A";
                // With a partner the gemeenschap flag chooses between "G" and "B"; without one, a
                // child under 18 from the loop above selects "O", otherwise "A".
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                    {
                        cGemeenGoed = "G";
                        bSamenInRegeling = true;
                    }
                    else
                    {
                        cGemeenGoed = "B";
                        // For "B" the flag comes from the input; "G", "O" and "A" always set
                        // bSamenInRegeling to true.
                        bSamenInRegeling = Vs.Inv.schSamenInRegeling == TJaNee.jnJa;
                    }

                    // Unknown Par income is reported as message 24. When FoutMelden returns 0 the
                    // run goes on, and later steps under the "B" split react to parInkomenBekend
                    // jnNee by zeroing or replacing their Par-dependent amounts.
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        vRet = Vs.FoutMelden(24);
                        if (vRet != 0)
                        {
                            lokfnDoVTLBBerekening2307 = vRet;
                            return lokfnDoVTLBBerekening2307;
                        }
                    }
                }
                else if (iKndAfhankelijkOnder18 > 0)
                {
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
                // Only couples without gemeenschap van goederen can get bVerdeling.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && !(Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa))
                {
                    // The condition reduces to (both inrichting flags jnJa) or (neither jnJa); a
                    // couple where only one side is in an inrichting leaves bVerdeling false and
                    // is treated as unsplit.
                    if (!(Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa || Vs.Inv.parOpgenomenInInrichting != TJaNee.jnJa)
                    || Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa && !(Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
                    {
                        bVerdeling = true;
                    }
                }

                Vs.iVTLBFoutlocatie = 3;
                // A side counts as working only when at least one of six income fields is positive
                // and its WerkMinimaal18uur flag is jnJa. NominaalBedrag grants Parameter[69] per
                // working side, and VrijTeLaten checks the resulting arbeidstoeslag.
                bSchWerk = (Vs.Inv.schInkWerk > 0.0 || Vs.Inv.schInkNettoOverige > 0.0 || Vs.Inv.schInkNettoOverigeVT > 0.0 || Vs.Inv.schInkLoonbestanddelen > 0.0 || Vs.Inv.schInkWerkZonderAfzVG > 0.0 || Vs.Inv.schInkOverigeNettoZonderAfzVG > 0.0) && Vs.Inv.schWerkMinimaal18uur == TJaNee.jnJa;
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    bParWerk = (Vs.Inv.parInkWerk > 0.0 || Vs.Inv.parInkNettoOverige > 0.0 || Vs.Inv.parInkNettoOverigeVT > 0.0 || Vs.Inv.parInkLoonbestanddelen > 0.0 || Vs.Inv.parInkWerkZonderAfzVG > 0.0 || Vs.Inv.parInkOverigeNettoZonderAfzVG > 0.0) && Vs.Inv.parWerkMinimaal18uur == TJaNee.jnJa;
                else
                    bParWerk = false;
                Vs.sVTLBFoutlocatie = "init uitvoer";
                Vs.iVTLBFoutlocatie = 1;
                // Called before this run writes any Vs.Uit field, including the age fields set
                // right after it.
                VTLBFuncties.InitUitvoer();
                Vs.sVTLBFoutlocatie = "leeftijd schuldenaar";
                Vs.iVTLBFoutlocatie = 1;
                // A failing age calculation is reported as message 10; when FoutMelden returns 0
                // the run continues without a fresh schLeeftijd.
                try
                {
                    Vs.Uit.schLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.schGeboortedatum, Vs.iGewensteBerekeningsDatum);
                }
                catch (Exception e)
                {
                    vRet = Vs.FoutMelden(10, e.Message);
                    if (vRet != 0)
                    {
                        lokfnDoVTLBBerekening2307 = vRet;
                        return lokfnDoVTLBBerekening2307;
                    }
                }

                Vs.sVTLBFoutlocatie = "bepalen pensioengerechtigde leeftijd";
                Vs.iVTLBFoutlocatie = 1;
                // The pensioen flag is taken independently of the age just computed, from the
                // birth date and the calculation date.
                bPGL_schLeeftijd = kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.schGeboortedatum, Vs.bOutputDebugInfo);
                Vs.LocalLog("schLeeftijd=" + kConv.IntToStr(Vs.Uit.schLeeftijd));
                Vs.LocalLog("bPGL_schLeeftijd=" + kConv.BoolToTxt(bPGL_schLeeftijd));
                Vs.sVTLBFoutlocatie = "leeftijd partner";
                Vs.iVTLBFoutlocatie = 1;
                // Defaults for a household without partner; they stay 0 and false unless the
                // partner branch below overwrites them.
                Vs.Uit.parLeeftijd = 0;
                bPGL_parLeeftijd = false;
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    try
                    {
                        Vs.Uit.parLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.parGeboortedatum, Vs.iGewensteBerekeningsDatum);
                        bPGL_parLeeftijd = kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.parGeboortedatum, Vs.bOutputDebugInfo);
                        Vs.LocalLog("parLeeftijd=" + kConv.IntToStr(Vs.Uit.parLeeftijd));
                        Vs.LocalLog("bPGL_parLeeftijd=" + kConv.BoolToTxt(bPGL_parLeeftijd));
                    }
                    catch (Exception e)
                    {
                        // A failure in either partner call is reported as message 11, with the
                        // same rule: a zero result from FoutMelden lets the run continue.
                        vRet = Vs.FoutMelden(11, e.Message);
                        if (vRet != 0)
                        {
                            lokfnDoVTLBBerekening2307 = vRet;
                            return lokfnDoVTLBBerekening2307;
                        }
                    }
                }

                // Copies the marriage year only for "G" and only from 2018 on; e.g. 2015 leaves
                // Vs.Uit.schHuwelijk as it was and 2019 is copied.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && cGemeenGoed == "G")
                {
                    if (!(Vs.Inv.schJaarHuwelijk < 2018))
                        Vs.Uit.schHuwelijk = Vs.Inv.schJaarHuwelijk;
                }

                // The steps below must keep this order: Inkomen sets incomes and first factors;
                // CorWoonlasten, CorZiekten and CorKindGebondenbudget make corrections that
                // CorIndividueleLasten sums; BeslagVrijeVoet supplies the BVV amounts from which
                // CorIndividueleLasten derives new factors; the later Cor steps split with those
                // factors; NominaalBedrag adds everything up and VrijTeLaten uses its totals.
                Vs.sVTLBFoutlocatie = "fnInkomen";
                Vs.iVTLBFoutlocatie = 1;
                Inkomen();
                // Rounding after each step means the next step reads output fields already passed
                // through lokRondAf2.
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "CorWoonlasten";
                Vs.iVTLBFoutlocatie = 1;
                // CorWoonlasten needs bPGL_schLeeftijd, bPGL_parLeeftijd and Vs.Uit.schLeeftijd,
                // which were set above.
                CorWoonlasten();
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "fnCorZiekten";
                Vs.iVTLBFoutlocatie = 1;
                CorZiekten();
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "fnCorKindGebondenbudget";
                Vs.iVTLBFoutlocatie = 1;
                // CorKindGebondenbudget does its work only when the child loop above set
                // bKindOnder18.
                CorKindGebondenbudget();
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "fnBeslagVrijeVoet";
                Vs.iVTLBFoutlocatie = 1;
                // The one step that calls the external BVV calculation; an unsuccessful result
                // makes it throw, which ends this method with an exception rather than a return
                // code.
                BeslagVrijeVoet();
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "fnCorIndividueleLasten";
                Vs.iVTLBFoutlocatie = 1;
                // Must follow BeslagVrijeVoet, since it reads bvvSchBeslagVrijeVoet and
                // bvvParBeslagVrijeVoet and resets rSchFactor and rParFactor for every later
                // split.
                CorIndividueleLasten();
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "fnCorExtraPensioengerechtigd";
                Vs.iVTLBFoutlocatie = 1;
                // Reads bvvSch95Bijstandsnorm from BeslagVrijeVoet and the factors from
                // CorIndividueleLasten.
                CorExtraPensioengerechtigd();
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "fnCorOverig";
                Vs.iVTLBFoutlocatie = 1;
                // From here on CorOverig, CorStudie and CorKinderOpvang split shared amounts with
                // the recomputed factors.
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
                CorStudie();
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "fnCorKinderopvang";
                Vs.iVTLBFoutlocatie = 1;
                CorKinderOpvang();
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "fnCorAuto";
                Vs.iVTLBFoutlocatie = 1;
                CorAuto();
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "fnCorEigenRisZiektenNw";
                Vs.iVTLBFoutlocatie = 1;
                // Runs before NominaalBedrag, which adds the eigen risico amounts into both the
                // nominaal bedrag and the aftrek sums.
                CorEigenRisZiektenNw();
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "fnNominaalBedrag";
                Vs.iVTLBFoutlocatie = 1;
                // NominaalBedrag extends the aftrek sums that BeslagVrijeVoet started, so both
                // must have run before it.
                NominaalBedrag();
                RondAllesAf();
                Vs.sVTLBFoutlocatie = "fnVrijTeLaten";
                Vs.iVTLBFoutlocatie = 1;
                // VrijTeLaten reads the nominaal bedrag and arbeidstoeslag of both sides and the
                // 95% norms.
                VrijTeLaten();
                RondAllesAf();
                // Reaching this point returns 0; lokfnDoVTLBBerekening2307 only changes on the
                // early-return paths.
                return lokfnDoVTLBBerekening2307;
            }

            /// <summary>
            /// Checks the input in a fixed order and stops at the first failing check. The number of
            /// that check, such as 10, 11, 22 or 23, is reported through FoutMelden in the finally
            /// block, and FoutMelden's result is returned. 0 means all checks pass.
            /// </summary>
            public static int ControleerInvoer()
            {
                // These locals are captured by the local function Controleer below, so its
                // assignments are the ones the finally block sees.
                int lokfnControleerInvoer = default;
                string vMelding = "";
                int vMeldingNr = 0;
                string vMeldingTekst = "";
                int i = 0;
                int vRet = 0;
                vMelding = "";
                vMeldingNr = 0;
                vMeldingTekst = "";
                Vs.LocalLog("ControleerInvoer");
                // Controleer's own return value is discarded where it is called; the outcome
                // travels through the captured vRet, which stays 0 when every check passes.
                try
                {
                    int Controleer()
                    {
                    // A birth date fails when it is not positive or when kConv.DatumToStr yields
                    // an empty string for it; vMeldingNr carries the offending date to FoutMelden.
                    if (Vs.Inv.schGeboortedatum <= 0 || kConv.DatumToStr(Vs.Inv.schGeboortedatum) == "")
                    {
                        Vs.LocalLog("Vs.Inv.schGeboortedatum == " + kConv.IntToStr(Vs.Inv.schGeboortedatum));
                        vRet = 10;
                        vMeldingNr = Vs.Inv.schGeboortedatum;
                        lokfnControleerInvoer = vRet;
                        return lokfnControleerInvoer;
                    }

                    // The Par birth date is checked the same way, but only when a partner is
                    // present.
                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        if (Vs.Inv.parGeboortedatum <= 0 || kConv.DatumToStr(Vs.Inv.parGeboortedatum) == "")
                        {
                            Vs.LocalLog("Vs.Inv.parGeboortedatum == " + kConv.IntToStr(Vs.Inv.parGeboortedatum));
                            vRet = 11;
                            vMeldingNr = Vs.Inv.parGeboortedatum;
                            lokfnControleerInvoer = vRet;
                            return lokfnControleerInvoer;
                        }
                    }

                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        // True when exactly one of the two inrichting flags is jnJa and the other
                        // equals default(TJaNee); that case gives code 25.
                        if (!(Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa || Vs.Inv.parOpgenomenInInrichting != default(TJaNee))
                        || Vs.Inv.schOpgenomenInInrichting == default(TJaNee) && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                        {
                            Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting);
                            Vs.LocalLog("parhOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting);
                            vRet = 25;
                            lokfnControleerInvoer = vRet;
                            return lokfnControleerInvoer;
                        }
                    }

                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        // Both sides in an inrichting together with any positive inrichting costs
                        // gives code 26.
                        if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa && (Vs.Inv.schUitgKosteninrichting > 0.0 || Vs.Inv.parUitgKosteninrichting > 0.0))
                        {
                            Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting);
                            Vs.LocalLog("parOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting);
                            Vs.LocalLog("schUitgKosteninrichting=" + Vs.Inv.schUitgKosteninrichting);
                            Vs.LocalLog("parUitgKosteninrichting=" + Vs.Inv.parUitgKosteninrichting);
                            vRet = 26;
                            lokfnControleerInvoer = vRet;
                            return lokfnControleerInvoer;
                        }

                        // With a partner any positive Auto part in the work incomes of either side
                        // is rejected with code 28.
                        if (Vs.Inv.schInkWerkEx.Auto > 0.0 || Vs.Inv.parInkWerkEx.Auto > 0.0)
                        {
                            Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto);
                            Vs.LocalLog("parInkWerkEx.Auto=" + Vs.Inv.parInkWerkEx.Auto);
                            vRet = 28;
                            lokfnControleerInvoer = vRet;
                            return lokfnControleerInvoer;
                        }

                        if (Vs.Inv.schInkWerkEx.Auto > 0.0 || Vs.Inv.parInkWerkEx.Auto > 0.0)
                        {
                            Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto);
                            Vs.LocalLog("parInkWerkEx.Auto=" + Vs.Inv.parInkWerkEx.Auto);
                            vRet = 28;
                            lokfnControleerInvoer = vRet;
                            return lokfnControleerInvoer;
                        }

                        if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0.0 || Vs.Inv.parInkWerkZonderAfzVGEx.Auto > 0.0)
                        {
                            Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto);
                            Vs.LocalLog("parInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.parInkWerkZonderAfzVGEx.Auto);
                            vRet = 28;
                            lokfnControleerInvoer = vRet;
                            return lokfnControleerInvoer;
                        }
                    }
                    else
                    {
                        // Without a partner an Auto part needs a positive gross or net amount of
                        // the same income; e.g. Auto 50 with schInkWerk 0 and Netto 0 gives code
                        // 29.
                        if (Vs.Inv.schInkWerkEx.Auto > 0.0 && Vs.Inv.schInkWerk <= 0.0 && Vs.Inv.schInkWerkEx.Netto <= 0.0)
                        {
                            Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto);
                            vRet = 29;
                            lokfnControleerInvoer = vRet;
                            return lokfnControleerInvoer;
                        }

                        if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0.0 && Vs.Inv.schInkWerkZonderAfzVG <= 0.0 && Vs.Inv.schInkWerkZonderAfzVGEx.Netto <= 0.0)
                        {
                            Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto);
                            vRet = 29;
                            lokfnControleerInvoer = vRet;
                            return lokfnControleerInvoer;
                        }
                    }

                    // Code 22 when the declared count differs from the length of Vs.Kinders; later
                    // loops in this class index Vs.Kinders up to kndInwonendAantal and rely on
                    // this match.
                    if (!(Vs.Inv.kndInwonendAantal == Vs.Kinders.Count))
                    {
                        vRet = 22;
                        vMeldingTekst = kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                        vMeldingNr = Vs.Inv.kndInwonendAantal;
                        lokfnControleerInvoer = vRet;
                        return lokfnControleerInvoer;
                    }

                    // More than 20 inwonend children gives code 21.
                    if (Vs.Inv.kndInwonendAantal > 20)
                    {
                        vRet = 21;
                        vMeldingNr = Vs.Inv.kndInwonendAantal;
                        lokfnControleerInvoer = vRet;
                        return lokfnControleerInvoer;
                    }


                    i = Vs.Inv.kndInwonendAantal;
                    if (Vs.Inv.kndInwonendAantal > 20)
                        i = 20;
                    // Walks the children from the last to the first; vMeldingNr holds the 1-based
                    // position so FoutMelden can identify the child.
                    while (i > 0)
                    {
                        vMeldingNr = i;
                        Vs.sVTLBFoutlocatie = "controle kind " + kConv.IntToStr(i);
                        if (!(i > Vs.Kinders.Count))
                        {
                            // A child's birth date fails by the same rule as the adults' and gives
                            // code 12, with the date as message text.
                            if (Vs.Kinders[i - 1].GeboorteDatum <= 0 || kConv.DatumToStr(Vs.Kinders[i - 1].GeboorteDatum) == "")
                            {
                                Vs.LocalLog("Kind[" + kConv.IntToStr(i) + "].GeboorteDatum == " + kConv.IntToStr(Vs.Kinders[i - 1].GeboorteDatum));
                                vRet = 12;
                                vMeldingTekst = kConv.IntToStr(Vs.Kinders[i - 1].GeboorteDatum);
                                lokfnControleerInvoer = vRet;
                                return lokfnControleerInvoer;
                            }

                            // For a child under 18 on the calculation date SoortOnderwijs must be
                            // default, soVOOnderbouw, soVOBovenbouw or soOverig; any other value
                            // gives code 20.
                            if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                            {
                                if (Vs.Kinders[i - 1].SoortOnderwijs != default(TSoortOnderwijs) && Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soVOOnderbouw && Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soVOBovenbouw && !(Vs.Kinders[i - 1].SoortOnderwijs == TSoortOnderwijs.soOverig))
                                {
                                    vRet = 20;
                                    lokfnControleerInvoer = vRet;
                                    return lokfnControleerInvoer;
                                }
                            }
                        }
                        else
                        {
                            vRet = 22;
                            vMeldingTekst = kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                            vMeldingNr = Vs.Kinders.Count;
                            lokfnControleerInvoer = vRet;
                            return lokfnControleerInvoer;
                        }

                        i -= 1;
                    }

                    // Clears the child position so the checks below do not report it.
                    vMeldingNr = 0;
                    Vs.sVTLBFoutlocatie = "controle invoer+";
                    // Both rent and mortgage positive gives code 15; CorWoonlasten and
                    // BeslagVrijeVoet pick one of the two by testing rent first.
                    if (Vs.Inv.algUitgHuur > 0.0 && Vs.Inv.algUitgHypotheek_Erfpacht > 0.0)
                    {
                        vRet = 15;
                        lokfnControleerInvoer = vRet;
                        return lokfnControleerInvoer;
                    }

                    // A side that needs a car but gives no positive yearly distance fails: code 14
                    // for Sch, code 13 for Par.
                    if (Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa && !(Vs.Inv.schUitgAantalKmPerJaar > 0))
                    {
                        vRet = 14;
                        lokfnControleerInvoer = vRet;
                        return lokfnControleerInvoer;
                    }

                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        if (Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa && !(Vs.Inv.parUitgAantalKmPerJaar > 0))
                        {
                            vRet = 13;
                            lokfnControleerInvoer = vRet;
                            return lokfnControleerInvoer;
                        }

                        if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                        {
                            // With gemeenschap van goederen the marriage year must be positive,
                            // not before either birth year and not after the year of
                            // berDatumBerekening; e.g. birth years 1980 and 1982 with marriage
                            // year 1979 give code 23.
                            if (!(Vs.Inv.schJaarHuwelijk > 0 && Vs.Inv.schJaarHuwelijk >= kDatumTijd.GeefJaar(Vs.Inv.schGeboortedatum) && Vs.Inv.schJaarHuwelijk >= kDatumTijd.GeefJaar(Vs.Inv.parGeboortedatum)) || Vs.Inv.schJaarHuwelijk > kDatumTijd.GeefJaar(Vs.Inv.berDatumBerekening))
                            {
                                vRet = 23;
                                lokfnControleerInvoer = vRet;
                                return lokfnControleerInvoer;
                            }
                        }
                    }
                    else if (Vs.Inv.algUitgGezamenlijkeCorrectieOverig > 0.0 || Vs.veExtra.algGezamenlijkeToelichting != "")
                    {
                        vRet = 27;
                        lokfnControleerInvoer = vRet;
                        return lokfnControleerInvoer;
                    }
                    return lokfnControleerInvoer;
                    }
                    Controleer();
                }
                finally
                {
                    // On success FoutMelden is not called at all and 0 is returned.
                    if (vRet != 0)
                        vRet = Vs.FoutMelden(vRet, vMelding, vMeldingNr, vMeldingTekst);
                }

                return vRet;
            }

            /// <summary>
            /// Fills the bvvSch and bvvParVerhogZK fields: actual premium, norm premium, toeslag
            /// and, when algCorrBVVziektekosten is jnJa, the correction premium minus toeslag minus
            /// norm premium, which CorIndividueleLasten later sums. It also sets the inrichting
            /// cost fields.
            /// </summary>
            private static void CorZiekten()
            {
                double vZKnormPrSchuldeanaar = 0.0;
                double vZKnormPrPartner = 0.0;
                // Everything is reset first because each branch below writes only some of these
                // fields, and the correction fields are written only when the flag is jnJa.
                Vs.Uit.bvvSchVerhogZKPremie = 0.0;
                Vs.Uit.bvvSchVerhogZKNormPremie = 0.0;
                Vs.Uit.bvvSchVerhogZKToeslag = 0.0;
                Vs.Uit.bvvParVerhogZKPremie = 0.0;
                Vs.Uit.bvvParVerhogZKNormPremie = 0.0;
                Vs.Uit.bvvParVerhogZKToeslag = 0.0;
                Vs.Uit.bvvSchVerhogZKCorrectie = 0.0;
                Vs.Uit.bvvParVerhogZKCorrectie = 0.0;
                Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = 0.0;
                Vs.Uit.bvvParVerhogZKBijdrageAWBZ = 0.0;
                Vs.Uit.algBVVcorrZiektekosten = Vs.Inv.algCorrBVVziektekosten;
                Vs.LocalLog("Correctie individuele lasten - Correctie ziektekosten");
                // With a partner each side's norm premium is half of Parameter[161]; alone, the
                // Sch side gets Parameter[160]. E.g. Parameter[161] = 300 gives 150 each, summed
                // back to 300 in the pooled branches.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    Vs.iVTLBFoutlocatie = 10;
                    vZKnormPrSchuldeanaar = Vs.Parameter[161] * 0.5;
                    vZKnormPrPartner = Vs.Parameter[161] * 0.5;
                }
                else
                    vZKnormPrSchuldeanaar = Vs.Parameter[160];
                // Both sides' premiums and toeslagen are pooled on the Sch fields, so the Par
                // correction works out to 0 - 0 - 0. Example: premiums 160 + 140, toeslagen 60 +
                // 60 and norm 300 give a Sch correction of 300 - 120 - 300 = -120, which keeps its
                // sign.
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                    Vs.Uit.bvvParVerhogZKPremie = 0.0;
                    Vs.Uit.bvvSchVerhogZKNormPremie = vZKnormPrSchuldeanaar + vZKnormPrPartner;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0.0;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKToeslag = 0.0;
                    if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
                    {
                        Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                        Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                    }
                }
                else if (cGemeenGoed == "G")
                {
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = vZKnormPrSchuldeanaar + vZKnormPrPartner;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0.0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0.0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0.0;
                    if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
                    {
                        Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                        Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                    }
                }
                else
                {
                    // Households without the pooling use only the Sch amounts; the Par premium and
                    // toeslag inputs are not read.
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = vZKnormPrSchuldeanaar;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0.0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0.0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0.0;
                    if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
                    {
                        Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                        Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                    }
                }

                // Unknown Par income under the "B" split cancels both corrections even when they
                // were computed above.
                if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.bvvSchVerhogZKCorrectie = 0.0;
                    Vs.Uit.bvvParVerhogZKCorrectie = 0.0;
                }
                // Inrichting costs are pooled for "G" only; every other household keeps them per
                // side.
                if (cGemeenGoed == "G")
                {
                    Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = Vs.Inv.schUitgKosteninrichting + Vs.Inv.parUitgKosteninrichting;
                    Vs.Uit.bvvParVerhogZKBijdrageAWBZ = 0.0;
                }
                else
                {
                    Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = Vs.Inv.schUitgKosteninrichting;
                    Vs.Uit.bvvParVerhogZKBijdrageAWBZ = Vs.Inv.parUitgKosteninrichting;
                }
            }

            /// <summary>
            /// Gives each person whose UitgAfkoopEigenrisico flag is not jnJa a monthly share of
            /// Parameter[50], e.g. 385 / 12 = 32.083..., passed through kFloat.RondAf2. A side with
            /// the flag jnJa is not written here and keeps the value it already had.
            /// </summary>
            private static void CorEigenRisZiektenNw()
            {
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 10;
                    if (!(Vs.Inv.schUitgAfkoopEigenrisico == TJaNee.jnJa))
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                    if (!(Vs.Inv.parUitgAfkoopEigenrisico == TJaNee.jnJa))
                        Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 20;
                    // "G" adds the Par share onto the Sch field; if only Par's flag is not jnJa,
                    // the Sch field becomes its earlier value plus one share.
                    if (cGemeenGoed == "G")
                    {
                        if (!(Vs.Inv.schUitgAfkoopEigenrisico == TJaNee.jnJa))
                            Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                        if (!(Vs.Inv.parUitgAfkoopEigenrisico == TJaNee.jnJa))
                            Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                    }
                    else
                    {
                        if (!(Vs.Inv.schUitgAfkoopEigenrisico == TJaNee.jnJa))
                            Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                    }

                    // Outside the "B" split the Par field is cleared in every case, so the eigen
                    // risico lands on the Sch side only.
                    Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = 0.0;
                }
            }

            /// <summary>
            /// Fills the reiskosten for each side that needs a car and drives a positive distance.
            /// Per side only one of the two fields (Forfait or KmPerJaar) is written; the other
            /// keeps its earlier value.
            /// </summary>
            private static void CorAuto()
            {
                if (Vs.Inv.schUitgAantalKmPerJaar > 0 && Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa)
                {
                    Vs.iVTLBFoutlocatie = 10;
                    // Up to Parameter[62] km the flat Parameter[60] applies; above it the extra km
                    // times Parameter[61] are spread over 12 months and added. Example: flat 100,
                    // limit 10000, rate 0.6 and 14000 km give 100 + 4000 × 0.6 / 12 = 300.
                    if (Vs.Inv.schUitgAantalKmPerJaar <= Vs.Parameter[62])
                        Vs.Uit.nomSchAutoReiskostForfait = Vs.Parameter[60];
                    else
                        Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Parameter[60] + (Vs.Inv.schUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12.0;
                }

                if (Vs.Inv.parUitgAantalKmPerJaar > 0 && Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa)
                {
                    if (Vs.Inv.parUitgAantalKmPerJaar < Vs.Parameter[62])
                        Vs.Uit.nomParAutoReiskostForfait = Vs.Parameter[60];
                    else
                        Vs.Uit.nomParAutoReiskostKmPerJaar = Vs.Parameter[60] + (Vs.Inv.parUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12.0;
                }

                // "G" pools both kinds of reiskosten onto the Sch fields.
                if (cGemeenGoed == "G")
                {
                    Vs.Uit.nomSchAutoReiskostForfait = Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomParAutoReiskostForfait;
                    Vs.Uit.nomParAutoReiskostForfait = 0.0;
                    Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostKmPerJaar;
                    Vs.Uit.nomParAutoReiskostKmPerJaar = 0.0;
                }

                // All four results are clamped at zero.
                if (Vs.Uit.nomSchAutoReiskostForfait < 0.0)
                    Vs.Uit.nomSchAutoReiskostForfait = 0.0;
                if (Vs.Uit.nomSchAutoReiskostKmPerJaar < 0.0)
                    Vs.Uit.nomSchAutoReiskostKmPerJaar = 0.0;
                if (Vs.Uit.nomParAutoReiskostForfait < 0.0)
                    Vs.Uit.nomParAutoReiskostForfait = 0.0;
                if (Vs.Uit.nomParAutoReiskostKmPerJaar < 0.0)
                    Vs.Uit.nomParAutoReiskostKmPerJaar = 0.0;
            }

            /// <summary>
            /// Counts inwonend children with SoortOnderwijs soVOOnderbouw or soVOBovenbouw who were
            /// older than 17 on the last day of the previous quarter, derives a maximum study
            /// correction from them, subtracts the received tegemoetkomingen and splits the result.
            /// </summary>
            private static void CorStudie()
            {
                int vRet = 0;
                double vCorrectieNominaalSch = 0.0;
                double vMaxCorSch = 0.0;
                double vMaxCorPar = 0.0;
                int vStudiepeilDatum = 0;
                int vJaar = 0;
                int vBeginMaand = 0;
                vBeginMaand = 0;
                vStudiepeilDatum = 0;
                kDateTime lokDatum = new kDateTime(Vs.iGewensteBerekeningsDatum);
                vJaar = lokDatum.Value.Year;
                // Months 1 to 3 give quarter 1, 4 to 6 quarter 2, and so on. Example: a
                // calculation date in August gives (8 - 1) / 3 = 2.33, truncated to 2, plus 1 = 3,
                // so the peildatum is 30 June of the same year; January to March fall back to 31
                // December of the year before.
                vBeginMaand = lokDatum.Value.Month - 1;
                vBeginMaand = (int)kFloat.Trunc(vBeginMaand / 3.0) + 1;
                switch (vBeginMaand)
                {
                    case 1:
                        {
                            vStudiepeilDatum = kDatumTijd.GeefDatum(vJaar - 1, 12, 31);
                            break;
                        }

                    case 2:
                        {
                            vStudiepeilDatum = kDatumTijd.GeefDatum(vJaar, 3, 31);
                            break;
                        }

                    case 3:
                        {
                            vStudiepeilDatum = kDatumTijd.GeefDatum(vJaar, 6, 30);
                            break;
                        }

                    case 4:
                        {
                            vStudiepeilDatum = kDatumTijd.GeefDatum(vJaar, 9, 30);
                            break;
                        }
                }

                Vs.LocalLog("CorStudie VODatum=" + vStudiepeilDatum);
                Vs.iVTLBFoutlocatie = 20;
                vRet = 1;
                // Indexes Vs.Kinders directly up to kndInwonendAantal, relying on
                // ControleerInvoer's count check. The += counters add to whatever Vs.Uit holds
                // when the step starts; this method does not reset them.
                while (vRet <= Vs.Inv.kndInwonendAantal)
                {
                    // iVTLBFoutlocatie encodes the child position: the second child gives 40, then
                    // 41 or 42 for the two school types.
                    Vs.iVTLBFoutlocatie = 20 + vRet * 10;
                    switch (Vs.Kinders[vRet - 1].SoortOnderwijs)
                    {
                        case TSoortOnderwijs.soVOOnderbouw:
                            {
                                Vs.iVTLBFoutlocatie = 21 + vRet * 10;
                                if (VTLBFuncties.Leeftijd(Vs.Kinders[vRet - 1].GeboorteDatum, vStudiepeilDatum) > 17)
                                    Vs.Uit.kndAantalOuder17VOO += 1;
                                break;
                            }

                        case TSoortOnderwijs.soVOBovenbouw:
                            {
                                Vs.iVTLBFoutlocatie = 22 + vRet * 10;
                                if (VTLBFuncties.Leeftijd(Vs.Kinders[vRet - 1].GeboorteDatum, vStudiepeilDatum) > 17)
                                    Vs.Uit.kndAantalOuder17VOB += 1;
                                break;
                            }

                        case TSoortOnderwijs.soOverig:
                            {
                                break;
                            }
                    }

                    vRet += 1;
                }

                Vs.Uit.kndAantalInwonend = Vs.Inv.kndInwonendAantal;
                // kndAantalOverige is every inwonend child not counted above.
                Vs.Uit.kndAantalOverige = Vs.Uit.kndAantalInwonend - (Vs.Uit.kndAantalOuder17VOO + Vs.Uit.kndAantalOuder17VOB);
                // Each counted child adds Parameter[155] plus a type-specific amount to the Sch
                // maximum, and only the type-specific amount to vMaxCorPar, which caps the final
                // correction. Example: one soVOOnderbouw child with Parameter[155] = 100 and
                // Parameter[153] = 50 gives maxima 150 and 50; received 80 leaves 70, capped to
                // 50.
                vMaxCorSch = Vs.Uit.kndAantalOuder17VOO * (Vs.Parameter[155] + Vs.Parameter[153]) + Vs.Uit.kndAantalOuder17VOB * (Vs.Parameter[155] + Vs.Parameter[154]);
                vMaxCorPar = Vs.Uit.kndAantalOuder17VOO * Vs.Parameter[153] + Vs.Uit.kndAantalOuder17VOB * Vs.Parameter[154];
                Vs.Uit.nomAlgStudieKostenBasisCorrectie = Vs.Parameter[155];
                Vs.Uit.nomSchStudieKostenTegemoetKinderen = vMaxCorSch;
                Vs.Uit.nomParStudieKostenTegemoetKinderen = 0.0;
                vCorrectieNominaalSch = Vs.Inv.schInkTegemoetStudiekosten + Vs.Inv.parInkTegemoetStudiekosten;
                Vs.Uit.nomSchStudieKostenTegemoetkoming = vCorrectieNominaalSch;
                Vs.Uit.nomParStudieKostenTegemoetkoming = 0.0;
                // The correction is clamped into the range 0 to vMaxCorPar before any split.
                double vCorrVS = kFloat.RondAf2(vMaxCorSch - vCorrectieNominaalSch);
                if (vCorrVS < 0.0)
                    vCorrVS = 0.0;
                if (vCorrVS > vMaxCorPar)
                    vCorrVS = vMaxCorPar;
                // Split by the factors from CorIndividueleLasten only under "B" with bVerdeling;
                // otherwise it all goes to the Sch side.
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 510;
                    Vs.Uit.nomSchStudieKostenCorrectie = vCorrVS * rSchFactor;
                    Vs.Uit.nomParStudieKostenCorrectie = vCorrVS * rParFactor;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 520;
                    Vs.Uit.nomSchStudieKostenCorrectie = vCorrVS;
                    Vs.Uit.nomParStudieKostenCorrectie = 0.0;
                }

                // Unknown Par income under that split zeroes the correction.
                if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.nomSchStudieKostenCorrectie = 0.0;
                    Vs.Uit.nomParStudieKostenCorrectie = 0.0;
                }

                if (Vs.Uit.nomSchStudieKostenCorrectie < 0.0)
                    Vs.Uit.nomSchStudieKostenCorrectie = 0.0;
                if (Vs.Uit.nomParStudieKostenCorrectie < 0.0)
                    Vs.Uit.nomParStudieKostenCorrectie = 0.0;
            }

            /// <summary>
            /// Under "B" with bVerdeling each side keeps its own alimentatie correction; otherwise
            /// the two are summed on the Sch side. Negative results are clamped at zero.
            /// </summary>
            private static void CorAlimentatie()
            {
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 10;
                    Vs.Uit.nomSchAlimentatieCorrectie = Vs.Inv.schUitgCorrectieAlimentatie;
                    Vs.Uit.nomParAlimentatieCorrectie = Vs.Inv.parUitgCorrectieAlimentatie;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 20;
                    Vs.Uit.nomSchAlimentatieCorrectie = Vs.Inv.schUitgCorrectieAlimentatie + Vs.Inv.parUitgCorrectieAlimentatie;
                    Vs.Uit.nomParAlimentatieCorrectie = 0.0;
                }

                if (Vs.Uit.nomSchAlimentatieCorrectie < 0.0)
                    Vs.Uit.nomSchAlimentatieCorrectie = 0.0;
                if (Vs.Uit.nomParAlimentatieCorrectie < 0.0)
                    Vs.Uit.nomParAlimentatieCorrectie = 0.0;
            }

            /// <summary>
            /// Individual overige corrections stay per side or are summed like alimentatie. The
            /// gezamenlijke amount is split by rSchFactor and rParFactor under the "B" split, or
            /// given whole to the Sch side.
            /// </summary>
            private static void CorOverig()
            {
                double rGemOvCorSch = 0.0;
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 10;
                    Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig;
                    Vs.Uit.nomParOverigeCorrecties = Vs.Inv.parUitgCorrectieOverig;
                    rGemOvCorSch = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
                    Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = rGemOvCorSch * rSchFactor;
                    Vs.Uit.nomParGezamenlijkeOverigeCorrecties = rGemOvCorSch * rParFactor;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 20;
                    Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig + Vs.Inv.parUitgCorrectieOverig;
                    Vs.Uit.nomParOverigeCorrecties = 0.0;
                    Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
                    Vs.Uit.nomParGezamenlijkeOverigeCorrecties = 0.0;
                }
            }

            /// <summary>
            /// Same per-side or summed pattern for the beschermd budget corrections, with negative
            /// results clamped at zero.
            /// </summary>
            private static void CorBeschermBudget()
            {
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 11;
                    Vs.Uit.nomSchBeschermBudgetCorrectie = Vs.Inv.schUitgCorrectieBeschermBudget;
                    Vs.Uit.nomParBeschermBudgetCorrectie = Vs.Inv.parUitgCorrectieBeschermBudget;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 21;
                    Vs.Uit.nomSchBeschermBudgetCorrectie = Vs.Inv.schUitgCorrectieBeschermBudget + Vs.Inv.parUitgCorrectieBeschermBudget;
                    Vs.Uit.nomParBeschermBudgetCorrectie = 0.0;
                }

                if (Vs.Uit.nomSchBeschermBudgetCorrectie < 0.0)
                    Vs.Uit.nomSchBeschermBudgetCorrectie = 0.0;
                if (Vs.Uit.nomParBeschermBudgetCorrectie < 0.0)
                    Vs.Uit.nomParBeschermBudgetCorrectie = 0.0;
            }

            /// <summary>
            /// Sets the 95% norm fields, prepares the housing inputs in Vs.Inv, asks
            /// VtlbvBVV004.BerekenBVV for the BVV, copies its amounts and messages into Vs.Uit and
            /// writes the changed inputs back. It also sets cWoonkostenCorrectieNominaal and, under
            /// bVerdeling with bSamenInRegeling, starts the aftrek sums with the BVV amounts.
            /// </summary>
            private static void BeslagVrijeVoet()
            {
                VtlbvBVV004 vBvv = null;
                VtlbVBVVResponse vBvvResult = null;
                double vSavServ = 0.0;
                double vSavHuur = 0.0;
                double vSavHypotheek = 0.0;
                double vTmpServ = 0.0;
                double hulpNr = 0.0;
                double Juist = 0.0;
                Juist = 0.0;
                // Reset here because only some of the BVV outcomes below assign it.
                cWoonkostenCorrectieNominaal = 0.0;
                hulpNr = 0.0;
                Vs.Uit.bvvSch95Bijstandsnorm = 0.0;
                Vs.Uit.bvvPar95Bijstandsnorm = 0.0;
                Vs.Uit.bvvSch95BijstandsnormAfdruk = 0.0;
                Vs.Uit.bvvPar95BijstandsnormAfdruk = 0.0;
                Vs.Uit.bvvTot95BijstandsnormAfdruk = 0.0;
                // Couples with Sch not in an inrichting get (Parameter[11] + Parameter[2]) × 0.95
                // on both sides; for "B" the printed amount is half, truncated to cents. Example:
                // a norm of 1901.35 gives 1901.35 / 2 × 100 = 95067.5, truncated to 95067, so
                // 950.67.
                if ((cGemeenGoed == "G" || cGemeenGoed == "B") && !(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))
                {
                    kLocalLog.Log("((cGemeenGoed == 'G' || cGemeenGoed == 'B') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))");
                    Vs.iVTLBFoutlocatie = 10;
                    Vs.Uit.bvvSch95Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                    Vs.Uit.bvvSch95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm * 0.95;
                    Vs.Uit.bvvPar95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                    if (cGemeenGoed == "B")
                    {
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2.0 * 100.0) / 100.0;
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                    }
                }

                // Households without a partner use (Parameter[25] + Parameter[24]) × 95 / 100 on
                // the Sch side only.
                if ((cGemeenGoed == "O" || cGemeenGoed == "A") && !(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))
                {
                    kLocalLog.Log("((cGemeenGoed == 'O' || cGemeenGoed == 'A') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))");
                    Vs.iVTLBFoutlocatie = 40;
                    Vs.Uit.bvvSch95Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 95.0 / 100.0;
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                }

                // Couples both in an inrichting get two thirds of Parameter[83] plus the rounded
                // Parameter[161] each, and bInrichtingsnormVanToepassing makes
                // CorIndividueleLasten cap the BVV. With "G" or "B" and only the Sch side in an
                // inrichting none of these blocks applies and the norms keep the zeros set above.
                if (cGemeenGoed == "G" || cGemeenGoed == "B")
                {
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        kLocalLog.Log("(((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)) && ((Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)))");
                        Vs.Uit.bvvSch95Bijstandsnorm = 0.6666666666666666 * Vs.Parameter[83] + kFloat.RondAf(Vs.Parameter[161]);
                        Vs.Uit.bvvPar95Bijstandsnorm = 0.6666666666666666 * Vs.Parameter[83] + kFloat.RondAf(Vs.Parameter[161]);
                        bInrichtingsnormVanToepassing = true;
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                        if (cGemeenGoed == "B")
                        {
                            Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2.0 * 100.0) / 100.0;
                            Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                        }
                    }
                }
                else if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    // Without a partner and in an inrichting, the Sch norm uses two thirds of
                    // Parameter[82] plus the rounded Parameter[160].
                    kLocalLog.Log("-2- ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))");
                    Vs.Uit.bvvSch95Bijstandsnorm = 0.6666666666666666 * Vs.Parameter[82] + kFloat.RondAf(Vs.Parameter[160]);
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    bInrichtingsnormVanToepassing = true;
                }

                Vs.iVTLBFoutlocatie = 120;
                Vs.LocalLog("cGemeenGoed == " + cGemeenGoed);
                // The three housing inputs are saved because algUitgServiceKosten is overwritten
                // for the BVV call and all three are written back after it.
                vSavServ = Vs.Inv.algUitgServiceKosten;
                vSavHuur = Vs.Inv.algUitgHuur;
                vSavHypotheek = Vs.Inv.algUitgHypotheek_Erfpacht;
                // With rent, service costs are capped at Parameter[115]; without rent they are
                // replaced by the WOZ value times Parameter[117] percent, e.g. 200000 at 1.5 gives
                // 3000.
                if (Vs.Inv.algUitgHuur > 0.0)
                {
                    if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                        vTmpServ = Vs.Parameter[115];
                    else
                        vTmpServ = Vs.Inv.algUitgServiceKosten;
                }
                else
                {
                    vTmpServ = kFloat.RondAf2(Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100.0);
                }

                Vs.Inv.algUitgServiceKosten = vTmpServ;
                // hulpNr is the same age-dependent cap CorWoonlasten applies: Parameter[88] below
                // age 23, Parameter[87] otherwise.
                if (Vs.Uit.schLeeftijd < 23)
                    hulpNr = Vs.Parameter[88];
                else
                    hulpNr = Vs.Parameter[87];
                // Juist is rent or mortgage plus the service amount, rent first; with neither it
                // stays 0 and cannot exceed the cap.
                if (Vs.Inv.algUitgHuur > 0.0)
                    Juist = Vs.Inv.algUitgHuur + vTmpServ;
                else if (Vs.Inv.algUitgHypotheek_Erfpacht > 0.0)
                    Juist = Vs.Inv.algUitgHypotheek_Erfpacht + vTmpServ;
                // The BVV call runs with iGewensteBerekeningsVersie in berBerekeningsversie; the
                // finally block puts the saved version back even when the call throws.
                int vSavBerBerVers = Vs.Inv.berBerekeningsversie;
                Vs.Inv.berBerekeningsversie = Vs.iGewensteBerekeningsVersie;
                Vs.iVTLBFoutlocatie = 130;
                vBvv = new VtlbvBVV004();
                try
                {
                    Vs.Uit.bvvWoonlastenStartCorrectie = 0;
                    Vs.Uit.bvvWoonlastenEindeCorrectie = 0;
                    // Vs.Inv is passed as modified above, with the capped or WOZ-based service
                    // costs in place.
                    vBvvResult = vBvv.BerekenBVV(Vs.Inv, iKndAfhankelijkOnder18, Vs.veExtra.urlBurgerportaal, Vs.bOutputDebugInfo);
                    if (vBvvResult.Succes)
                    {
                        // If the BVV result reports a housing correction, the nominal correction
                        // is Parameter[40] minus the cap; otherwise it is the part of Juist above
                        // the cap. Example: rent 900 plus service 50 with a cap of 800 gives 150.
                        if (vBvvResult.WoonlastenGecorrigeerd)
                        {
                            kLocalLog.Log("woonlasten gecorrigeerd in BVV, tijdelijke variant");
                            cWoonkostenCorrectieNominaal = Vs.Parameter[40] - hulpNr;
                        }
                        else
                        {
                            kLocalLog.Log("geen woonlasten correctie in BVV, misschien in nominaal deel");
                            if (Juist > hulpNr)
                                cWoonkostenCorrectieNominaal = Juist - hulpNr;
                        }

                        Vs.Uit.bvvWoonlastenCorrectiePermanent = vBvvResult.BvvWoonlastenCorrectiePermanent;
                        Vs.Uit.bvvWoonlastenCorrectie = vBvvResult.BvvWoonlastenCorrectieTijdelijk;
                    }

                    Vs.iVTLBFoutlocatie = 140;
                    Vs.LocalLog("Bvv Gecorrigeerd95 Procent == " + kConv.DoubleToStr(vBvvResult.BvvGecorrigeerd95Procent, 2));
                    Vs.LocalLog("Meldingen: '" + vBvvResult.Meldingen + "'");
                    // The BVV amount goes to the Sch field first; the Par amount is kept separate
                    // for "B" and added onto the Sch amount for other couples.
                    Vs.Uit.bvvSchBeslagVrijeVoet = vBvvResult.BvvGecorrigeerd95Procent;
                    // Each "\n" in the messages is stored as "\r\n".
                    Vs.Uit.bvvSchPortaalMeldingen = vBvvResult.Meldingen.Replace("\n", "\r\n");
                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        Vs.Uit.bvvParPortaalMeldingen = vBvvResult.MeldingenPartner.Replace("\n", "\r\n");
                        if (cGemeenGoed == "B")
                        {
                            Vs.Uit.bvvParBeslagVrijeVoet = vBvvResult.BvvGecorrigeerd95ProcentPartner;
                        }
                        else
                        {
                            Vs.Uit.bvvSchBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + vBvvResult.BvvGecorrigeerd95ProcentPartner;
                        }
                    }

                    // Checked only after the messages are stored, so the exception text is the Sch
                    // message list and the fields above are already filled.
                    if (!vBvvResult.Succes)
                    {
                        throw new Exception(Vs.Uit.bvvSchPortaalMeldingen);
                    }
                }
                finally
                {
                    Vs.Inv.berBerekeningsversie = vSavBerBerVers;
                }

                Vs.iVTLBFoutlocatie = 150;
                Vs.Inv.algUitgServiceKosten = vSavServ;
                Vs.Inv.algUitgHuur = vSavHuur;
                Vs.Inv.algUitgHypotheek_Erfpacht = vSavHypotheek;
                // Unknown Par income under the "B" split drops the nominal housing correction.
                if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    cWoonkostenCorrectieNominaal = 0.0;
                }

                // A difference of exactly 1.0 between the two BVV amounts is evened out; e.g. 1200
                // and 1201 both become 1200.5. Any other difference is left alone.
                if (Math.Abs(Vs.Uit.bvvSchBeslagVrijeVoet - Vs.Uit.bvvParBeslagVrijeVoet) == 1.0)
                {
                    double wGem = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet) / 2.0;
                    Vs.LocalLog("Correctie BVV, precies 1 euro verschil");
                    Vs.Uit.bvvSchBeslagVrijeVoet = wGem;
                    Vs.Uit.bvvParBeslagVrijeVoet = wGem;
                }

                // Starts the aftrek sums that NominaalBedrag extends and compares with the
                // incomes.
                if (bVerdeling && bSamenInRegeling)
                {
                    Vs.iVTLBFoutlocatie = 160;
                    cSchAftrekVanInkomen += Vs.Uit.bvvSchBeslagVrijeVoet;
                    cParAftrekVanInkomen += Vs.Uit.bvvParBeslagVrijeVoet;
                }
            }

            /// <summary>
            /// Sums the ZK, WK and KindBudget corrections, computes the compensatiekop from the BVV
            /// against the printed norm and a parameter maximum, recomputes rSchFactor and
            /// rParFactor, and divides the remaining corrections by them.
            /// </summary>
            private static void CorIndividueleLasten()
            {
                Vs.LocalLog("Correctie individuele lasten");
                Vs.iVTLBFoutlocatie = 10;
                // Needs CorZiekten, CorWoonlasten and CorKindGebondenbudget to have run, since it
                // adds their results.
                Vs.Uit.nomSchCorrBVVtotaalCorrecties = Vs.Uit.bvvSchVerhogZKCorrectie + Vs.Uit.bvvSchVerhogWKCorrectie + Vs.Uit.nomSchKindBudgetCorrectie;
                Vs.Uit.nomParCorrBVVtotaalCorrecties = Vs.Uit.bvvParVerhogZKCorrectie + Vs.Uit.bvvParVerhogWKCorrectie + Vs.Uit.nomParKindBudgetCorrectie;
                // The printed total norm is the two halves under the "B" split, otherwise the Sch
                // amount alone.
                if (cGemeenGoed == "B" && bVerdeling)
                    Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk + Vs.Uit.bvvPar95BijstandsnormAfdruk;
                else
                    Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                // rBvvTotBeslagVrijeVoet keeps the uncapped sum; the factors below use it even
                // when the inrichting cap lowers Vs.Uit.bvvTotBeslagVrijeVoet.
                double rBvvTotBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet;
                Vs.Uit.bvvTotBeslagVrijeVoet = rBvvTotBeslagVrijeVoet;
                // Under the inrichting norm the total BVV may not exceed the printed norm, and
                // zeroing the work auto totals removes them from the kop and the factors.
                if (bInrichtingsnormVanToepassing)
                {
                    Vs.LocalLog("bInrichtingsnormVanToepassing");
                    if (Vs.Uit.bvvTotBeslagVrijeVoet > Vs.Uit.bvvTot95BijstandsnormAfdruk)
                    {
                        Vs.LocalLog("(bvvTotBeslagVrijeVoet) " + Vs.Uit.bvvTotBeslagVrijeVoet + " > " + Vs.Uit.bvvTot95BijstandsnormAfdruk + " (2/3 van toepasselijke bijstandsnorm)");
                        Vs.Uit.bvvTotBeslagVrijeVoet = Vs.Uit.bvvTot95BijstandsnormAfdruk;
                    }

                    Vs.Uit.inkSchWerkAutoTotaal = 0.0;
                    Vs.Uit.inkParWerkAutoTotaal = 0.0;
                }

                Vs.Uit.inkTotWerkAutoTotaal = Vs.Uit.inkSchWerkAutoTotaal + Vs.Uit.inkParWerkAutoTotaal;
                double vMaxBeslagVrijeVoet = 0.0;
                // The maximum BVV depends on partner and children under 18: Parameter[44] with
                // both, [43] with a partner only, [42] alone with children, [41] alone without.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    Vs.iVTLBFoutlocatie = 20;
                    if (iKndAfhankelijkOnder18 > 0)
                    {
                        vMaxBeslagVrijeVoet = Vs.Parameter[44];
                    }
                    else
                    {
                        vMaxBeslagVrijeVoet = Vs.Parameter[43];
                    }
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 30;
                    if (iKndAfhankelijkOnder18 > 0)
                    {
                        vMaxBeslagVrijeVoet = Vs.Parameter[42];
                    }
                    else
                    {
                        vMaxBeslagVrijeVoet = Vs.Parameter[41];
                    }
                }

                // The kop is the amount above the printed norm, where BVV minus woonlasten
                // correction plus auto totals is replaced by the maximum once it exceeds it.
                // Example: BVV 1500, correction 100 and auto 50 give 1450; with maximum 1600 and
                // norm 1300 the kop is 150, and above 1600 it would be 1600 - 1300 = 300.
                if (Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie + Vs.Uit.inkTotWerkAutoTotaal > vMaxBeslagVrijeVoet)
                {
                    Vs.iVTLBFoutlocatie = 40;
                    Vs.Uit.bvvMaxBeslagVrijeVoet = vMaxBeslagVrijeVoet;
                    Vs.Uit.nomSchCorrBVVcompensatiekop = kFloat.Trunc(Vs.Uit.bvvMaxBeslagVrijeVoet - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                    Vs.Uit.nomParCorrBVVcompensatiekop = 0.0;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 50;
                    Vs.Uit.bvvMaxBeslagVrijeVoet = 0.0;
                    Vs.Uit.nomSchCorrBVVcompensatiekop = kFloat.Trunc(Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie + Vs.Uit.inkTotWerkAutoTotaal - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                    Vs.Uit.nomParCorrBVVcompensatiekop = 0.0;
                }

                // A norm above the amount would give a negative kop; it is clamped at zero.
                if (Vs.Uit.nomSchCorrBVVcompensatiekop < 0.0)
                    Vs.Uit.nomSchCorrBVVcompensatiekop = 0.0;
                if (Vs.Uit.nomParCorrBVVcompensatiekop < 0.0)
                    Vs.Uit.nomParCorrBVVcompensatiekop = 0.0;
                Vs.iVTLBFoutlocatie = 60;
                // Each side's factor is its BVV plus its work auto total over the combined sum;
                // e.g. 1000 and 500 with no auto give 2/3 and 1/3. When the sum is zero a log line
                // is written and the factors from Inkomen stay.
                if (!(rBvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal == 0.0))
                {
                    rSchFactor = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.inkSchWerkAutoTotaal) / (rBvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal);
                    rParFactor = (Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.inkParWerkAutoTotaal) / (rBvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal);
                }
                else
                {
                    kLocalLog.Log("individuele lasten: bvvTotBeslagVrijeVoet + inkTotWerkAutoTotaal is nul!", false, true);
                }

                // True when any of the three correction flags (ziektekosten, woonlasten,
                // kindgebondenbudget) is jnJa; otherwise the individueleLasten fields are not
                // written here.
                if (!(Vs.Inv.algCorrBVVziektekosten != TJaNee.jnJa && Vs.Inv.algCorrBVVwoonlasten != TJaNee.jnJa) || Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                {
                    Vs.iVTLBFoutlocatie = 70;
                    kLocalLog.Log("individuele lasten naar rato Sch=" + rSchFactor + " Par=" + rParFactor);
                    Vs.Uit.nomSchCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rSchFactor;
                    Vs.Uit.nomParCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rParFactor;
                }
            }

            /// <summary>
            /// When a bPGL flag is set, computes the gap between a 95% norm from other parameters
            /// and the current bvvSch95Bijstandsnorm; the norm fields are filled for output, but
            /// the correction itself is written only when algCorrBVVpgl is jnJa.
            /// </summary>
            private static void CorExtraPensioengerechtigd()
            {
                // Reset first, so households matching neither case end with zeros and jnNee.
                Vs.Uit.nomSchCorrBVV95NormPGL = 0.0;
                Vs.Uit.nomSchCorrBVV95Norm = 0.0;
                Vs.Uit.nomSchCorrBVVPGL = 0.0;
                Vs.Uit.nomParCorrBVVPGL = 0.0;
                Vs.Uit.algBVVcorrPGL = TJaNee.jnNee;
                // First case: "G" or "B", Sch not in an inrichting, and at least one side with its
                // bPGL flag set. The two cases exclude each other because they test different
                // cGemeenGoed values.
                bool vBVbBKinderOnder18 = (cGemeenGoed == "G" || cGemeenGoed == "B") && !(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) && (bPGL_schLeeftijd || bPGL_parLeeftijd);
                if (vBVbBKinderOnder18)
                {
                    Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                    kLocalLog.Log("Extra correctie pensioengerechtigd: paar minimaal 1 pensioengerechtigd");
                    // One flagged side uses Parameter[75] + [79], both flagged use [74] + [78],
                    // and the result is multiplied by 0.95.
                    Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[75] + Vs.Parameter[79];
                    if (bPGL_schLeeftijd && bPGL_parLeeftijd)
                        Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[74] + Vs.Parameter[78];
                    Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Uit.nomSchCorrBVV95NormPGL * 0.95;
                    Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;
                    if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                    {
                        // Split by the recomputed factors under "B" with bVerdeling, otherwise
                        // whole on the Sch side.
                        if (cGemeenGoed == "B" && bVerdeling)
                        {
                            Vs.iVTLBFoutlocatie = 10;
                            Vs.Uit.nomSchCorrBVVPGL = (Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm) * rSchFactor;
                            Vs.Uit.nomParCorrBVVPGL = (Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm) * rParFactor;
                        }
                        else
                        {
                            Vs.iVTLBFoutlocatie = 20;
                            Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                            Vs.Uit.nomParCorrBVVPGL = 0.0;
                        }
                    }
                }

                // Second case: "O" or "A", Sch not in an inrichting and bPGL_schLeeftijd set; the
                // norm is (Parameter[26] + [27]) × 95 / 100 and the Par field stays zero.
                vBVbBKinderOnder18 = (cGemeenGoed == "O" || cGemeenGoed == "A") && Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa && bPGL_schLeeftijd;
                if (vBVbBKinderOnder18)
                {
                    Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                    kLocalLog.Log("Extra correctie pensioengerechtigd: alleenstaande pensioengerechtigd");
                    Vs.iVTLBFoutlocatie = 60;
                    Vs.Uit.nomSchCorrBVV95NormPGL = (Vs.Parameter[26] + Vs.Parameter[27]) * 95.0 / 100.0;
                    Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;
                    if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                    }
                }
            }

            /// <summary>
            /// Copies each side's net incomes from the Ex records into Vs.Uit, derives
            /// vakantiegeld, forms the regeling and verdeling totals, copies gross amounts for
            /// display, sets the first factors and pools the totals for "G".
            /// </summary>
            private static void Inkomen()
            {
                double rTotaalVakantiegeld = 0.0;
                Vs.Uit.inkSchWerk = Vs.Inv.schInkWerkEx.Netto;
                Vs.Uit.inkSchUitkeringAOW = Vs.Inv.schInkAOWEx.Netto;
                Vs.Uit.inkSchUitkeringANW = Vs.Inv.schInkANWEx.Netto;
                Vs.Uit.inkSchUitkeringWW = Vs.Inv.schInkWWEx.Netto;
                Vs.Uit.inkSchUitkeringWWB = Vs.Inv.schInkWWBEx.Netto;
                Vs.Uit.inkSchUitkeringWAO = Vs.Inv.schInkWAOEx.Netto;
                Vs.Uit.inkSchUitkeringOverig = Vs.Inv.schInkUitkeringOverigeEx.Netto;
                Vs.Uit.inkSchAndereInkomensVT = Vs.Inv.schInkNettoOverigeVTEx.Netto;
                // Only these eight incomes form the vakantiegeld base, grossed up by the
                // percentage: with Parameter[114] = 8 and a base of 920, 920 / 92 × 100 = 1000,
                // and the vakantiegeld is 0.08 × 1000 = 80.
                rTotaalVakantiegeld = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
                rTotaalVakantiegeld = rTotaalVakantiegeld / (100.0 - Vs.Parameter[114]) * 100.0;
                // A positive manual amount replaces the computed vakantiegeld; VrijTeLaten makes
                // the same distinction.
                if (Vs.Inv.schInkHandmatigeInvoerVT > 0.0)
                {
                    Vs.Uit.inkSchVakantiegeld = Vs.Inv.schInkHandmatigeInvoerVT;
                }
                else
                {
                    Vs.Uit.inkSchVakantiegeld = cVakGeldParam * rTotaalVakantiegeld;
                }

                Vs.Uit.inkSchWerkZonderAfzVG = Vs.Inv.schInkWerkZonderAfzVGEx.Netto;
                Vs.Uit.inkSchUitkeringZW = Vs.Inv.schInkZWEx.Netto;
                Vs.Uit.inkSchPensioen = Vs.Inv.schInkPensioenEx.Netto;
                Vs.Uit.inkSchOverigeNettoZonderAfzVG = Vs.Inv.schInkOverigeNettoZonderAfzVGEx.Netto;
                Vs.Uit.inkSchOverige = Vs.Inv.schInkLoonbestanddelenEx.Netto;
                Vs.Uit.inkSchTegemoetAutokosten = Vs.Inv.schInkTegemoetReiskosten;
                Vs.Uit.inkSchHeffingskortingen = Vs.Inv.schInkHeffingskortingen;
                Vs.Uit.inkSchBelastingteruggaven = Vs.Inv.schInkBelastingteruggaven;
                Vs.Uit.inkSchGeschatteEindejaarsuitkering = Vs.Inv.schInkGeschatteEindejaarsuitkering;
                Vs.Uit.inkSchAlimentatie = Vs.Inv.schInkPartnerAlimentatieEx.Netto;
                Vs.Uit.inkSchKinderalimentatie = Vs.Inv.schInkKinderAlimentatie;
                Vs.iVTLBFoutlocatie = 20;
                Vs.Uit.inkSchOnderverhuur = Vs.Inv.schInkOnderverhuur;
                Vs.Uit.inkSchTegemoetInwonenden = Vs.Inv.schInkTegemoetInwonenden;
                Vs.Uit.inkSchAndereInkomens = Vs.Inv.schInkNettoOverige;
                Vs.Uit.inkSchThuiswerkvergoeding = Vs.Inv.schInkThuiswerkvergoeding;
                Vs.Uit.inkSchRepresentatiekostenvergoeding = Vs.Inv.schInkRepresentatiekostenvergoeding;
                // The yes/no flag yields the fixed Parameter[70] rather than an entered amount.
                if (Vs.Inv.schInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
                    Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
                else
                    Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = 0.0;
                Vs.Uit.inkSchOverigNietVoorBvv = Vs.Inv.schInkOverigNietVoorBvv;
                // Rounds the copied fields first, so the totals below are sums of amounts already
                // passed through lokRondAf2.
                RondAllesAf();
                // The ExVT total leaves vakantiegeld out; the next line adds it for the regeling
                // total.
                Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT + Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen + Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen + Vs.Uit.inkSchBelastingteruggaven + Vs.Uit.inkSchKinderalimentatie + Vs.Uit.inkSchGeschatteEindejaarsuitkering + Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden + Vs.Uit.inkSchAndereInkomens + Vs.Uit.inkSchThuiswerkvergoeding + Vs.Uit.inkSchRepresentatiekostenvergoeding + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;
                Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkSchVakantiegeld;
                Vs.Uit.inkSchAftrekAuto = Vs.Uit.inkSchTegemoetAutokosten;
                // The tegemoetkoming autokosten is inside the regeling total and subtracted again
                // here, so it counts for the regeling but not for the verdeling.
                Vs.Uit.inkSchTotaalVoorVerdeling = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.inkSchAftrekAuto;
                // The work auto totals go to CorIndividueleLasten, where they shift the kop and
                // the factors.
                Vs.Uit.inkSchWerkAutoTotaal = Vs.Inv.schInkWerkEx.Auto + Vs.Inv.schInkWerkZonderAfzVGEx.Auto;
                Vs.Uit.inkSchWerkBruto = Vs.Inv.schInkWerk;
                Vs.Uit.inkSchUitkeringWWBruto = Vs.Inv.schInkWW;
                Vs.Uit.inkSchUitkeringAOWBruto = Vs.Inv.schInkAOW;
                Vs.Uit.inkSchUitkeringANWBruto = Vs.Inv.schInkANW;
                Vs.Uit.inkSchUitkeringWWBBruto = Vs.Inv.schInkWWB;
                Vs.Uit.inkSchUitkeringWAOBruto = Vs.Inv.schInkWAO;
                Vs.Uit.inkSchUitkeringOverigBruto = Vs.Inv.schInkUitkeringOverige;
                Vs.Uit.inkSchAndereInkomensVTBruto = Vs.Inv.schInkNettoOverigeVT;
                Vs.Uit.inkSchWerkZonderAfzVGBruto = Vs.Inv.schInkWerkZonderAfzVG;
                Vs.Uit.inkSchUitkeringZWBruto = Vs.Inv.schInkZW;
                Vs.Uit.inkSchPensioenBruto = Vs.Inv.schInkPensioen;
                Vs.Uit.inkSchOverigeNettoZonderAfzVGBruto = Vs.Inv.schInkOverigeNettoZonderAfzVG;
                Vs.Uit.inkSchOverigeBruto = Vs.Inv.schInkLoonbestanddelen;
                Vs.Uit.inkSchAlimentatieBruto = Vs.Inv.schInkPartnerAlimentatie;
                // The Par block mirrors the Sch block and runs only with a partner; without one
                // the Par fields are not written here.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    Vs.iVTLBFoutlocatie = 30;
                    Vs.Uit.inkParWerk = Vs.Inv.parInkWerkEx.Netto;
                    Vs.Uit.inkParUitkeringAOW = Vs.Inv.parInkAOWEx.Netto;
                    Vs.Uit.inkParUitkeringANW = Vs.Inv.parInkANWEx.Netto;
                    Vs.Uit.inkParUitkeringWW = Vs.Inv.parInkWWEx.Netto;
                    Vs.Uit.inkParUitkeringWWB = Vs.Inv.parInkWWBEx.Netto;
                    Vs.Uit.inkParUitkeringWAO = Vs.Inv.parInkWAOEx.Netto;
                    Vs.Uit.inkParUitkeringOverig = Vs.Inv.parInkUitkeringOverigeEx.Netto;
                    Vs.Uit.inkParAndereInkomensVT = Vs.Inv.parInkNettoOverigeVTEx.Netto;
                    rTotaalVakantiegeld = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
                    rTotaalVakantiegeld = rTotaalVakantiegeld / (100.0 - Vs.Parameter[114]) * 100.0;
                    if (Vs.Inv.parInkHandmatigeInvoerVT > 0.0)
                    {
                        Vs.Uit.inkParVakantiegeld = Vs.Inv.parInkHandmatigeInvoerVT;
                    }
                    else
                    {
                        Vs.Uit.inkParVakantiegeld = cVakGeldParam * rTotaalVakantiegeld;
                    }

                    Vs.Uit.inkParWerkZonderAfzVG = Vs.Inv.parInkWerkZonderAfzVGEx.Netto;
                    Vs.Uit.inkParUitkeringZW = Vs.Inv.parInkZWEx.Netto;
                    Vs.Uit.inkParPensioen = Vs.Inv.parInkPensioenEx.Netto;
                    Vs.Uit.inkParOverigeNettoZonderAfzVG = Vs.Inv.parInkOverigeNettoZonderAfzVGEx.Netto;
                    Vs.Uit.inkParOverige = Vs.Inv.parInkLoonbestanddelenEx.Netto;
                    Vs.Uit.inkParTegemoetAutokosten = Vs.Inv.parInkTegemoetReiskosten;
                    Vs.Uit.inkParHeffingskortingen = Vs.Inv.parInkHeffingskortingen;
                    Vs.Uit.inkParBelastingteruggaven = Vs.Inv.parInkBelastingteruggaven;
                    Vs.Uit.inkParGeschatteEindejaarsuitkering = Vs.Inv.parInkGeschatteEindejaarsuitkering;
                    Vs.Uit.inkParAlimentatie = Vs.Inv.parInkPartnerAlimentatieEx.Netto;
                    Vs.Uit.inkParKinderalimentatie = Vs.Inv.parInkKinderAlimentatie;
                    Vs.iVTLBFoutlocatie = 50;
                    Vs.Uit.inkParOnderverhuur = Vs.Inv.parInkOnderverhuur;
                    Vs.Uit.inkParTegemoetInwonenden = Vs.Inv.parInkTegemoetInwonenden;
                    Vs.Uit.inkParAndereInkomens = Vs.Inv.parInkNettoOverige;
                    Vs.Uit.inkParThuiswerkvergoeding = Vs.Inv.parInkThuiswerkvergoeding;
                    Vs.Uit.inkParRepresentatiekostenvergoeding = Vs.Inv.parInkRepresentatiekostenvergoeding;
                    if (Vs.Inv.parInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
                        Vs.Uit.inkParVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
                    else
                        Vs.Uit.inkParVergoedingVrachtwagenChauffeurs = 0.0;
                    Vs.Uit.inkParOverigNietVoorBvv = Vs.Inv.parInkOverigNietVoorBvv;
                    RondAllesAf();
                    Vs.Uit.inkParTotaalVoorRegelingExVT = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT + Vs.Uit.inkParWerkZonderAfzVG + Vs.Uit.inkParUitkeringZW + Vs.Uit.inkParPensioen + Vs.Uit.inkParOverigeNettoZonderAfzVG + Vs.Uit.inkParOverige + Vs.Uit.inkParTegemoetAutokosten + Vs.Uit.inkParHeffingskortingen + Vs.Uit.inkParBelastingteruggaven + Vs.Uit.inkParKinderalimentatie + Vs.Uit.inkParGeschatteEindejaarsuitkering + Vs.Uit.inkParAlimentatie + Vs.Uit.inkParOnderverhuur + Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens + Vs.Uit.inkParThuiswerkvergoeding + Vs.Uit.inkParRepresentatiekostenvergoeding + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs + Vs.Uit.inkParOverigNietVoorBvv;
                    Vs.Uit.inkParTotaalVoorRegeling = Vs.Uit.inkParTotaalVoorRegelingExVT + Vs.Uit.inkParVakantiegeld;
                    Vs.Uit.inkParAftrekAuto = Vs.Uit.inkParTegemoetAutokosten;
                    Vs.Uit.inkParTotaalVoorVerdeling = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.inkParAftrekAuto;
                    Vs.Uit.inkParWerkAutoTotaal = Vs.Inv.parInkWerkEx.Auto + Vs.Inv.parInkWerkZonderAfzVGEx.Auto;
                    Vs.Uit.inkParWerkBruto = Vs.Inv.parInkWerk;
                    Vs.Uit.inkParUitkeringWWBruto = Vs.Inv.parInkWW;
                    Vs.Uit.inkParUitkeringAOWBruto = Vs.Inv.parInkAOW;
                    Vs.Uit.inkParUitkeringANWBruto = Vs.Inv.parInkANW;
                    Vs.Uit.inkParUitkeringWWBBruto = Vs.Inv.parInkWWB;
                    Vs.Uit.inkParUitkeringWAOBruto = Vs.Inv.parInkWAO;
                    Vs.Uit.inkParUitkeringOverigBruto = Vs.Inv.parInkUitkeringOverige;
                    Vs.Uit.inkParAndereInkomensVTBruto = Vs.Inv.parInkNettoOverigeVT;
                    Vs.Uit.inkParWerkZonderAfzVGBruto = Vs.Inv.parInkWerkZonderAfzVG;
                    Vs.Uit.inkParUitkeringZWBruto = Vs.Inv.parInkZW;
                    Vs.Uit.inkParPensioenBruto = Vs.Inv.parInkPensioen;
                    Vs.Uit.inkParOverigeNettoZonderAfzVGBruto = Vs.Inv.parInkOverigeNettoZonderAfzVG;
                    Vs.Uit.inkParOverigeBruto = Vs.Inv.parInkLoonbestanddelen;
                    Vs.Uit.inkParAlimentatieBruto = Vs.Inv.parInkPartnerAlimentatie;
                }

                Vs.iVTLBFoutlocatie = 60;
                // 0.5 each when the combined verdeling totals are positive, else 1.0 and 0.0;
                // CorIndividueleLasten replaces both unless its denominator is zero.
                rSchFactor = 1.0;
                rParFactor = 0.0;
                if (Vs.Uit.inkSchTotaalVoorVerdeling + Vs.Uit.inkParTotaalVoorVerdeling > 0.0)
                {
                    Vs.iVTLBFoutlocatie = 70;
                    rSchFactor = 0.5;
                    rParFactor = 0.5;
                }

                // "G" moves the Par totals onto the Sch totals and zeroes the Par totals, so the
                // gezamenlijke totals equal the pooled Sch totals; for other households the
                // gezamenlijke totals are the Sch totals alone.
                if (cGemeenGoed == "G")
                {
                    Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling + Vs.Uit.inkParTotaalVoorRegeling;
                    Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkParTotaalVoorRegelingExVT;
                    Vs.Uit.inkParTotaalVoorRegeling = 0.0;
                    Vs.Uit.inkParTotaalVoorRegelingExVT = 0.0;
                    Vs.Uit.inkGezTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling + Vs.Uit.inkParTotaalVoorRegeling;
                    Vs.Uit.inkGezTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkParTotaalVoorRegelingExVT;
                }
                else
                {
                    Vs.Uit.inkGezTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling;
                    Vs.Uit.inkGezTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT;
                }
            }

            /// <summary>
            /// Derives the woonlasten correction for the BVV: capped rent or mortgage costs minus a
            /// norm rent and, on the rent path, minus both sides' huurtoeslag. It also fills the
            /// display fields for each part.
            /// </summary>
            private static void CorWoonlasten()
            {
                int aantalLevendeKinderenInHuishouding = 0;
                bool inHuishoudingSchuldenaarOfPartner = false;
                double vSaveHuur = 0.0;
                double vSaveWOZ = 0.0;
                double vTmpServ = 0.0;
                double vWsw = 0.0;
                vSaveHuur = 0.0;
                vSaveWOZ = 0.0;
                vTmpServ = 0.0;
                vWsw = 0.0;
                double vOmrCor = 0.0;
                // Counts people in the household: 1 for Sch, plus the inwonend children, plus 1
                // with a partner; e.g. a partner and two children give 4.
                aantalLevendeKinderenInHuishouding = 1;
                inHuishoudingSchuldenaarOfPartner = false;
                Vs.Uit.bvvSchVerhogWKCorrectie = 0.0;
                Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
                Vs.Uit.algBVVcorrWoonlasten = Vs.Inv.algCorrBVVwoonlasten;
                Vs.LocalLog("Correctie individuele lasten - Correctie woonlasten");
                aantalLevendeKinderenInHuishouding += Vs.Inv.kndInwonendAantal;
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    aantalLevendeKinderenInHuishouding += 1;
                    inHuishoudingSchuldenaarOfPartner = true;
                }

                // Service costs count only up to Parameter[115].
                Vs.Uit.bvvAlgMaxServiceKosten = Vs.Parameter[115];
                if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                    vTmpServ = Vs.Parameter[115];
                else
                    vTmpServ = Vs.Inv.algUitgServiceKosten;
                // A one-person household uses Parameter[106] when bPGL_schLeeftijd is set, else
                // [105]; a larger one uses [107] only with a partner and both bPGL flags set, else
                // [105].
                if (aantalLevendeKinderenInHuishouding == 1 && bPGL_schLeeftijd)
                    vWsw = Vs.Parameter[106];
                if (aantalLevendeKinderenInHuishouding == 1 && !bPGL_schLeeftijd)
                    vWsw = Vs.Parameter[105];
                if (aantalLevendeKinderenInHuishouding > 1)
                {
                    Vs.iVTLBFoutlocatie = 25;
                    if (inHuishoudingSchuldenaarOfPartner)
                    {
                        if (bPGL_schLeeftijd && bPGL_parLeeftijd)
                            vWsw = Vs.Parameter[107];
                        else
                            vWsw = Vs.Parameter[105];
                    }
                    else
                        vWsw = Vs.Parameter[105];
                }

                // Rent path: rent plus capped service, capped again at Parameter[88] below age 23
                // or [87] otherwise, minus vWsw and the summed huurtoeslag held in vSaveWOZ.
                // Example: rent 700 plus service 60 capped at 50 gives 750, a cap of 800 keeps
                // 750, minus norm 250 and toeslag 200 gives 300.
                if (Vs.Inv.algUitgHuur > 0.0)
                {
                    Vs.iVTLBFoutlocatie = 40;
                    vSaveHuur = Vs.Inv.algUitgHuur + vTmpServ;
                    Vs.Uit.bvvSchVerhogWKServiceKosten = vTmpServ;
                    Vs.Uit.bvvSchVerhogWKHuur = vSaveHuur;
                    Vs.iVTLBFoutlocatie = 42;
                    if (Vs.Uit.schLeeftijd < 23)
                    {
                        if (vSaveHuur > Vs.Parameter[88])
                            vSaveHuur = Vs.Parameter[88];
                    }
                    else
                    {
                        if (vSaveHuur > Vs.Parameter[87])
                            vSaveHuur = Vs.Parameter[87];
                    }

                    Vs.Uit.bvvSchVerhogWKHuurMax = vSaveHuur;
                    Vs.iVTLBFoutlocatie = 44;
                    vSaveWOZ = Vs.Inv.schInkHuurtoeslag + Vs.Inv.parInkHuurtoeslag;
                    Vs.Uit.bvvParVerhogWKHuur = 0.0;
                    Vs.Uit.bvvSchVerhogWKHuurtoeslag = vSaveWOZ;
                    Vs.Uit.bvvParVerhogWKHuurtoeslag = 0.0;
                    vOmrCor = vSaveHuur - vWsw - vSaveWOZ;
                }
                else
                {
                    // Owner path: mortgage plus WOZ value times Parameter[117] percent, the same
                    // age cap, minus vWsw only; vTmpServ then holds the WOZ amount so the
                    // service-cost output shows it.
                    Vs.iVTLBFoutlocatie = 50;
                    double vWOZ = Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100.0;
                    vSaveHuur = Vs.Inv.algUitgHypotheek_Erfpacht + vWOZ;
                    Vs.Uit.bvvSchVerhogWKEWWOZWaarde = Vs.Inv.algUitgWOZWaarde;
                    Vs.Uit.bvvSchVerhogWKEWPercentage = Vs.Parameter[117];
                    Vs.Uit.bvvSchVerhogWKEWOverig = vWOZ;
                    Vs.Uit.bvvSchVerhogWKHypotheek = vSaveHuur;
                    Vs.iVTLBFoutlocatie = 51;
                    if (Vs.Uit.schLeeftijd < 23)
                    {
                        if (vSaveHuur > Vs.Parameter[88])
                            vSaveHuur = Vs.Parameter[88];
                    }
                    else
                    {
                        if (vSaveHuur > Vs.Parameter[87])
                            vSaveHuur = Vs.Parameter[87];
                    }

                    Vs.Uit.bvvSchVerhogWKHypotheekMax = vSaveHuur;
                    vTmpServ = vWOZ;
                    vOmrCor = vSaveHuur - vWsw;
                }

                Vs.iVTLBFoutlocatie = 55;
                Vs.Uit.bvvSchVerhogWKServiceKosten = vTmpServ;
                Vs.Uit.bvvParVerhogWKServiceKosten = 0.0;
                Vs.Uit.bvvSchVerhogWKMinNormhuur = vWsw;
                Vs.Uit.bvvParVerhogWKMinNormhuur = 0.0;
                // The correction is written only when algCorrBVVwoonlasten is jnJa; otherwise both
                // stay at the zeros set at the start.
                if (Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa)
                {
                    // Either side in an inrichting cancels the correction and sets the output flag
                    // algBVVcorrWoonlasten to jnNee.
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa || Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.LocalLog("Correctie individuele lasten - Geen correctie woonlasten vanwege schuldenaar of eventuele partner in een inrichting)");
                        Vs.Uit.bvvSchVerhogWKCorrectie = 0.0;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
                        Vs.Uit.algBVVcorrWoonlasten = TJaNee.jnNee;
                    }
                    else if (cGemeenGoed == "B" && bVerdeling)
                    {
                        // In both remaining cases the whole correction lands on the Sch side.
                        Vs.Uit.bvvSchVerhogWKCorrectie = vOmrCor;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
                    }
                    else
                    {
                        Vs.Uit.bvvSchVerhogWKCorrectie = vOmrCor;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
                    }
                }

                Vs.iVTLBFoutlocatie = 60;
                // Unknown Par income under the "B" split zeroes the correction.
                if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.bvvSchVerhogWKCorrectie = 0.0;
                    Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
                }
            }

            /// <summary>
            /// For households with a child under 18, builds a maximum kindgebonden budget from
            /// per-child parameters, rounds it up to a whole amount, and sets the correction to
            /// that maximum minus what both sides received.
            /// </summary>
            private static void CorKindGebondenbudget()
            {
                double rKndBudgetCorrectieMax = 0.0;
                double rKndBudget = 0.0;
                double rKndBudgetOntvangen = 0.0;
                double rKndBudgetCorrectie = 0.0;
                int i = 0;
                int j = 0;
                int vGbDatum = 0;
                int vGbDatumCorr = 0;
                int vLeeftijd = 0;
                int vBeginDatumMaand = 0;
                int vEindDatumMaand = 0;
                int vJaar = 0;
                int vMaand = 0;
                int vDag = 0;
                bool vKindMeeTellen = false;
                rKndBudget = 0.0;
                rKndBudgetOntvangen = 0.0;
                rKndBudgetCorrectie = 0.0;
                i = 0;
                vGbDatum = 0;
                vGbDatumCorr = 0;
                vLeeftijd = 0;
                vBeginDatumMaand = 0;
                vEindDatumMaand = 0;
                vJaar = 0;
                vMaand = 0;
                vDag = 0;
                vKindMeeTellen = false;
                Vs.Uit.nomSchKindBudgetCorrectie = 0.0;
                Vs.Uit.nomParKindBudgetCorrectie = 0.0;
                Vs.Uit.algBVVcorrKindgebondenbudget = Vs.Inv.algCorrBVVkindgebondenbudget;
                if (bKindOnder18)
                {
                    Vs.LocalLog("Correctie individuele lasten - Correctie kindgebonden budget");
                    rKndBudget = 0.0;
                    rKndBudgetCorrectieMax = 0.0;
                    i = 0;
                    // Goes over all inwonend children in list order; i counts only the children
                    // that are included, and selects the per-child parameter.
                    for (j = 1; j <= Vs.Inv.kndInwonendAantal; j++)
                    {
                        vGbDatum = Vs.Kinders[j - 1].GeboorteDatum;
                        vJaar = kDatumTijd.GeefJaar(vGbDatum);
                        vMaand = kDatumTijd.GeefMaand(vGbDatum);
                        vDag = kDatumTijd.GeefDag(vGbDatum);
                        // The age is taken from the first day of the birth month; vGbDatumCorr is
                        // the birthday in the calculation year, and vBeginDatumMaand and
                        // vEindDatumMaand bound the calculation month.
                        vGbDatum = kDatumTijd.GeefDatum(vJaar, vMaand, 1);
                        vJaar = kDatumTijd.GeefJaar(Vs.iGewensteBerekeningsDatum);
                        vGbDatumCorr = kDatumTijd.GeefDatum(vJaar, vMaand, vDag);
                        vMaand = kDatumTijd.GeefMaand(Vs.iGewensteBerekeningsDatum);
                        vEindDatumMaand = kDatumTijd.GeefDatum(vJaar, vMaand, kDatumTijd.DagenInMaand(vMaand, vJaar));
                        vBeginDatumMaand = kDatumTijd.GeefDatum(vJaar, vMaand, 1);
                        vLeeftijd = VTLBFuncties.Leeftijd(vGbDatum, Vs.iGewensteBerekeningsDatum);
                        Vs.LocalLog("KGB Kind#" + (i + 1) + " Geboren op " + kConv.DatumToStr(Vs.Kinders[j - 1].GeboorteDatum) + " Leeftijd=" + vLeeftijd + " Volgende kalendermaand=" + kConv.DatumToStr(vEindDatumMaand) + ".");
                        // Children older than 18 by this age are skipped; so is a child aged 0
                        // whose birth month and year equal the calculation month, and an
                        // 18-year-old whose birthday this year falls outside the calculation
                        // month.
                        if (!(vLeeftijd > 18))
                        {
                            vKindMeeTellen = true;
                            if (vLeeftijd == 0 && vGbDatum == vBeginDatumMaand)
                            {
                                vKindMeeTellen = false;
                                Vs.LocalLog("geboren in huidige maand.");
                            }

                            if (vLeeftijd == 18 && (vGbDatumCorr < vBeginDatumMaand || vGbDatumCorr > vEindDatumMaand))
                            {
                                vKindMeeTellen = false;
                                Vs.LocalLog("voor huidige maand al 18 geworden.");
                            }

                            if (vKindMeeTellen)
                            {
                                // The first four included children add Parameter[162] to [165] in
                                // turn; every later one adds [166].
                                if (i < 4)
                                    rKndBudget = rKndBudget + Vs.Parameter[162 + i];
                                else
                                    rKndBudget = rKndBudget + Vs.Parameter[166];
                                // Over 12, or 12 with the birthday outside the calculation month,
                                // adds Parameter[167], raised to [168] by the same test at 16.
                                // Example: included children aged 5, 13 and 17 add [162] + [163] +
                                // [164] to the base and [167] + [168] to the maximum correction.
                                if (vLeeftijd > 12 || vLeeftijd == 12 && (vGbDatumCorr < vBeginDatumMaand || vGbDatumCorr > vEindDatumMaand))
                                {
                                    Vs.LocalLog("Ouder dan 12 of al voor huidige maand 12 geworden.");
                                    if (vLeeftijd > 16 || vLeeftijd == 16 && (vGbDatumCorr < vBeginDatumMaand || vGbDatumCorr > vEindDatumMaand))
                                    {
                                        rKndBudgetCorrectieMax = rKndBudgetCorrectieMax + Vs.Parameter[168];
                                        Vs.LocalLog("Ouder dan 16 of al voor huidige maand 16 geworden.");
                                    }
                                    else
                                        rKndBudgetCorrectieMax = rKndBudgetCorrectieMax + Vs.Parameter[167];
                                }

                                i += 1;
                            }
                        }
                    }

                    // For "O" with schToeslagPartners not jnJa, a positive total also gets
                    // Parameter[159].
                    if (cGemeenGoed == "O" && Vs.Inv.schToeslagPartners != TJaNee.jnJa && rKndBudget + rKndBudgetCorrectieMax > 0.0)
                        rKndBudget = rKndBudget + rKndBudgetCorrectieMax + Vs.Parameter[159];
                    else
                        rKndBudget = rKndBudget + rKndBudgetCorrectieMax;
                    Vs.LocalLog("CorKinderOpvang cKindBudget=" + rKndBudget);
                    // Any fraction rounds up: 1234.10 becomes 1235, and 1234.00 stays.
                    if (kFloat.Frac(rKndBudget) > 0.0)
                        rKndBudget = (int)(rKndBudget + 1.0);
                    Vs.LocalLog("CorKinderOpvang cKindBudget afgerond=" + rKndBudget);
                    rKndBudgetOntvangen = Vs.Inv.schInkKindBudget + Vs.Inv.parInkKindBudget;
                    // The correction keeps its sign; it is written only when
                    // algCorrBVVkindgebondenbudget is jnJa and always lands on the Sch side.
                    rKndBudgetCorrectie = rKndBudget - rKndBudgetOntvangen;
                    if (cGemeenGoed == "B" && bVerdeling)
                    {
                        Vs.Uit.nomSchKindBudgetMaximaal = rKndBudget;
                        Vs.Uit.nomSchKindBudgetOntvangen = rKndBudgetOntvangen;
                        if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                        {
                            Vs.Uit.nomSchKindBudgetCorrectie = rKndBudgetCorrectie;
                            Vs.Uit.nomParKindBudgetCorrectie = 0.0;
                        }

                        // Unknown Par income under the "B" split zeroes it.
                        if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                        {
                            Vs.Uit.nomSchKindBudgetCorrectie = 0.0;
                            Vs.Uit.nomParKindBudgetCorrectie = 0.0;
                        }
                    }
                    else
                    {
                        Vs.Uit.nomSchKindBudgetMaximaal = rKndBudget;
                        Vs.Uit.nomSchKindBudgetOntvangen = rKndBudgetOntvangen;
                        if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                        {
                            Vs.Uit.nomSchKindBudgetCorrectie = rKndBudgetCorrectie;
                            Vs.Uit.nomParKindBudgetCorrectie = 0.0;
                        }
                    }
                }
            }

            /// <summary>
            /// Only when opvang is noodzakelijk: total costs minus all four toeslagen of both
            /// sides, split by the factors under "B" with bVerdeling or put on Sch otherwise.
            /// Example: costs 900 and toeslagen 700 leave 200, or about 133.33 and 66.67 at factors
            /// 2/3 and 1/3.
            /// </summary>
            private static void CorKinderOpvang()
            {
                if (Vs.Inv.schUitgKinderopvangNoodzaak == TJaNee.jnJa)
                {
                    Vs.Uit.nomSchKinderopvangTotaleKosten = Vs.Inv.schUitgKinderopvangKosten;
                    Vs.Uit.nomParKinderopvangTotaleKosten = 0.0;
                    Vs.Uit.nomSchKinderOpvangTegemoetkoming = Vs.Inv.schInkKinderopvangtoeslag + Vs.Inv.parInkKinderopvangtoeslag + (Vs.Inv.schInkKinderopvangtoeslagRijk + Vs.Inv.parInkKinderopvangtoeslagRijk);
                    Vs.Uit.nomParKinderOpvangTegemoetkoming = 0.0;
                    Vs.iVTLBFoutlocatie = 10;
                    if (cGemeenGoed == "B" && bVerdeling)
                    {
                        Vs.iVTLBFoutlocatie = 21;
                        Vs.Uit.nomSchKinderopvangCorrectie = (Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming) * rSchFactor;
                        Vs.Uit.nomParKinderopvangCorrectie = (Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming) * rParFactor;
                    }
                    else
                    {
                        Vs.iVTLBFoutlocatie = 30;
                        Vs.Uit.nomSchKinderopvangCorrectie = Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming;
                        Vs.Uit.nomParKinderopvangCorrectie = 0.0;
                    }
                }

                // Zeroed for unknown Par income under the "B" split, then clamped at zero.
                if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.nomSchKinderopvangCorrectie = 0.0;
                    Vs.Uit.nomParKinderopvangCorrectie = 0.0;
                }

                if (Vs.Uit.nomSchKinderopvangCorrectie < 0.0)
                    Vs.Uit.nomSchKinderopvangCorrectie = 0.0;
                if (Vs.Uit.nomParKinderopvangCorrectie < 0.0)
                    Vs.Uit.nomParKinderopvangCorrectie = 0.0;
            }

            /// <summary>
            /// Builds each side's nominaal bedrag from amounts earlier steps left in Vs.Uit plus
            /// the reserveringstoeslag and arbeidstoeslag set here, adds the same items to the
            /// aftrek sums, and under bVerdeling with bSamenInRegeling moves a shortfall from one
            /// side to the other.
            /// </summary>
            private static void NominaalBedrag()
            {
                int vItmInvoerParamID = 0;
                // cWoonkostenCorrectieNominaal is split by the factors or given whole to Sch; the
                // algUitgCorrWoonkostenBovenMax check further down may still zero both parts.
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.Uit.nomSchWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal * rSchFactor;
                    Vs.Uit.nomParWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal * rParFactor;
                }
                else
                {
                    Vs.Uit.nomSchWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal;
                    Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0.0;
                }

                Vs.Uit.nomSchReserveringstoeslag = 0.0;
                Vs.Uit.nomParReserveringstoeslag = 0.0;
                // Both sides in an inrichting select Parameter[83], otherwise Parameter[82].
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    vItmInvoerParamID = 83;
                else
                    vItmInvoerParamID = 82;
                // Under the "B" split each side in an inrichting gets the selected parameter / 6 /
                // 2; e.g. 1200 gives 100.
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 10;
                    if (!bSamenInRegeling)
                    {
                        Vs.iVTLBFoutlocatie = 12;
                        if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                            Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[vItmInvoerParamID] * 1.0 / 6.0 / 2.0;
                        if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                            Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[vItmInvoerParamID] * 1.0 / 6.0 / 2.0;
                    }
                    else
                    {
                        Vs.iVTLBFoutlocatie = 14;
                        if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                            Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[vItmInvoerParamID] * 1.0 / 6.0 / 2.0;
                        if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                            Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[vItmInvoerParamID] * 1.0 / 6.0 / 2.0;
                    }
                }
                else
                {
                    // Otherwise only a Sch side in an inrichting gets an amount: the selected
                    // parameter / 6 for "G", Parameter[82] / 6 for the others; 1200 gives 200.
                    Vs.iVTLBFoutlocatie = 20;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        if (cGemeenGoed == "G")
                            Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[vItmInvoerParamID] * 1.0 / 6.0;
                        else
                            Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[82] * 1.0 / 6.0;
                    }
                }

                // Each working side earns Parameter[69]; under "B" with bVerdeling each keeps its
                // own, otherwise Sch gets it for its own work and, for "G" only, again for Par's
                // work.
                if (bSchWerk || bParWerk)
                {
                    Vs.iVTLBFoutlocatie = 30;
                    if (cGemeenGoed == "B" && bVerdeling)
                    {
                        Vs.iVTLBFoutlocatie = 32;
                        if (bSchWerk && bParWerk)
                        {
                            Vs.iVTLBFoutlocatie = 38;
                            Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                            Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
                        }

                        if (bSchWerk && !bParWerk)
                            Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                        if (!bSchWerk && bParWerk)
                            Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
                    }
                    else
                    {
                        Vs.iVTLBFoutlocatie = 50;
                        if (bSchWerk)
                            Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                        if (cGemeenGoed == "G" && bParWerk)
                            Vs.Uit.nomSchArbeidstoeslag = Vs.Uit.nomSchArbeidstoeslag + Vs.Parameter[69];
                    }
                }

                Vs.iVTLBFoutlocatie = 60;
                // Without algUitgCorrWoonkostenBovenMax jnJa both housing amounts are zeroed after
                // the split.
                if (!(Vs.Inv.algUitgCorrWoonkostenBovenMax == TJaNee.jnJa))
                {
                    Vs.Uit.nomSchWoonkostMaxHuurtoeslag = 0.0;
                    Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0.0;
                }

                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten;
                    Vs.Uit.nomParAutoReiskostAndere = Vs.Inv.parUitgAndereReiskosten;
                }
                else
                {
                    Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten + Vs.Inv.parUitgAndereReiskosten;
                    Vs.Uit.nomParAutoReiskostAndere = 0.0;
                }

                // The two toeslagen are rounded before they enter the totals below.
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);
                Vs.iVTLBFoutlocatie = 70;
                // nomSchWoonkostenOnderMinimum is subtracted as it stands in Vs.Uit; this class
                // does not set it.
                Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchArbeidstoeslag + Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomSchWoonkostMaxHuurtoeslag - Vs.Uit.nomSchWoonkostenOnderMinimum + Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchAlimentatieCorrectie + Vs.Uit.nomSchOverigeCorrecties + Vs.Uit.nomSchBeschermBudgetCorrectie + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
                Vs.iVTLBFoutlocatie = 80;
                Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParArbeidstoeslag + Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomParWoonkostMaxHuurtoeslag - Vs.Uit.nomParWoonkostenOnderMinimum + Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParAlimentatieCorrectie + Vs.Uit.nomParOverigeCorrecties + Vs.Uit.nomParBeschermBudgetCorrectie + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
                Vs.iVTLBFoutlocatie = 100;
                Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnNee;
                // The aftrek sums started in BeslagVrijeVoet now receive every nominal item,
                // giving each side's committed amount to compare against its regeling income.
                if (bVerdeling && bSamenInRegeling)
                {
                    Vs.iVTLBFoutlocatie = 110;
                    Vs.iVTLBFoutlocatie = 120;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchArbeidstoeslag;
                    cParAftrekVanInkomen += Vs.Uit.nomParArbeidstoeslag;
                    Vs.iVTLBFoutlocatie = 125;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw;
                    cParAftrekVanInkomen += Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw;
                    Vs.iVTLBFoutlocatie = 130;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchWoonkostMaxHuurtoeslag;
                    cParAftrekVanInkomen += Vs.Uit.nomParWoonkostMaxHuurtoeslag;
                    Vs.iVTLBFoutlocatie = 140;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere;
                    cParAftrekVanInkomen += Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere;
                    Vs.iVTLBFoutlocatie = 150;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchKinderopvangCorrectie;
                    cParAftrekVanInkomen += Vs.Uit.nomParKinderopvangCorrectie;
                    Vs.iVTLBFoutlocatie = 160;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchStudieKostenCorrectie;
                    cParAftrekVanInkomen += Vs.Uit.nomParStudieKostenCorrectie;
                    Vs.iVTLBFoutlocatie = 170;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchAlimentatieCorrectie;
                    cParAftrekVanInkomen += Vs.Uit.nomParAlimentatieCorrectie;
                    Vs.iVTLBFoutlocatie = 175;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchOverigeCorrecties;
                    cParAftrekVanInkomen += Vs.Uit.nomParOverigeCorrecties;
                    Vs.iVTLBFoutlocatie = 176;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
                    cParAftrekVanInkomen += Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
                    Vs.iVTLBFoutlocatie = 177;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchBeschermBudgetCorrectie;
                    cParAftrekVanInkomen += Vs.Uit.nomParBeschermBudgetCorrectie;
                    Vs.iVTLBFoutlocatie = 178;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchCorrBVVindividueleLasten;
                    cParAftrekVanInkomen += Vs.Uit.nomParCorrBVVindividueleLasten;
                    Vs.iVTLBFoutlocatie = 179;
                    cSchAftrekVanInkomen += Vs.Uit.nomSchCorrBVVPGL;
                    cParAftrekVanInkomen += Vs.Uit.nomParCorrBVVPGL;
                    Vs.iVTLBFoutlocatie = 180;
                    double rTotOvertollig = 0.0;
                    // Each side's surplus is its regeling income minus its aftrek, floored at
                    // zero.
                    rTotOvertollig = Vs.Uit.inkSchTotaalVoorRegeling - cSchAftrekVanInkomen;
                    double linkerTeller = Vs.Uit.inkParTotaalVoorRegeling - cParAftrekVanInkomen;
                    if (rTotOvertollig < 0.0)
                        rTotOvertollig = 0.0;
                    if (linkerTeller < 0.0)
                        linkerTeller = 0.0;
                    Vs.iVTLBFoutlocatie = 185;
                    double vOverheveling = 0.0;
                    // The first block needs linkerTeller <= 0 and the second needs it > 0, and the
                    // first never changes it, so at most one direction runs.
                    if (rTotOvertollig > 0.0 && linkerTeller <= 0.0)
                    {
                        // vOverheveling is the Par items beyond what Par's income above its BVV
                        // covers, limited by the Sch surplus, with nomAlgOverhevelingIndicatie
                        // jnJa when the limit applies. Example: Sch surplus 300, Par income 900
                        // below a BVV of 1000 gives vMerendeel 0; Par items of 250 give an
                        // overheveling of 250 and leave a Sch surplus of 50.
                        double vMerendeel = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.bvvParBeslagVrijeVoet;
                        if (vMerendeel < 0.0)
                            vMerendeel = 0.0;
                        double vBedrag = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParWoonkostMaxHuurtoeslag + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
                        vOverheveling = vBedrag - vMerendeel;
                        if (vOverheveling > 0.0)
                        {
                            if (rTotOvertollig < vOverheveling)
                            {
                                vOverheveling = rTotOvertollig;
                                Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                            }
                            else
                                rTotOvertollig -= vOverheveling;
                        }
                        else
                            vOverheveling = 0.0;
                    }

                    Vs.iVTLBFoutlocatie = 190;
                    double wOverheveling = 0.0;
                    // Mirror image: a Sch shortfall beyond its income above the BVV, limited by
                    // the Par surplus, stored in wOverheveling.
                    if (linkerTeller > 0.0 && rTotOvertollig <= 0.0)
                    {
                        double vMerendeel = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.bvvSchBeslagVrijeVoet;
                        if (vMerendeel < 0.0)
                            vMerendeel = 0.0;
                        double vBedrag = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchWoonkostMaxHuurtoeslag + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
                        wOverheveling = vBedrag - vMerendeel;
                        if (wOverheveling > 0.0)
                        {
                            if (linkerTeller < wOverheveling)
                            {
                                wOverheveling = linkerTeller;
                                Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                            }
                            else
                                linkerTeller -= wOverheveling;
                        }
                        else
                            wOverheveling = 0.0;
                    }

                    Vs.Uit.nomSchTotaleOverheveling = wOverheveling;
                    Vs.Uit.nomParTotaleOverheveling = vOverheveling;
                    Vs.iVTLBFoutlocatie = 195;
                    // vOverheveling is added to Sch and taken from Par, wOverheveling the other
                    // way round; in the example above Sch gains 250 and Par loses 250.
                    Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchNominaalBedrag - Vs.Uit.nomSchTotaleOverheveling + Vs.Uit.nomParTotaleOverheveling;
                    Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParNominaalBedrag - Vs.Uit.nomParTotaleOverheveling + Vs.Uit.nomSchTotaleOverheveling;
                }
            }

            /// <summary>
            /// Derives each side's final VrijTeLaten amount: BVV plus nominaal bedrag, minus a
            /// vakantiegeld withholding based on the part of the 95% norm not already covered, and
            /// twelve times that withholding as the yearly retained vakantiegeld.
            /// </summary>
            private static void VrijTeLaten()
            {
                double rArmoedenorm = 0.0;
                double rTotVakantiegeld = 0.0;
                double rSchVrijTeLaten = 0.0;
                double rParVrijTeLaten = 0.0;
                double rVakgeldPercentage = 0.0;
                double rParInkomen = 0.0;
                double rSchInkomen = 0.0;
                double rSchVakGeld = 0.0;
                double rParVakGeld = 0.0;
                Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.nomSchNominaalBedrag;
                Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.nomParNominaalBedrag;
                // The sum is floored at the BVV, so a negative nominaal bedrag cannot push it
                // below.
                if (Vs.Uit.vtlbSchBVVPlusNomBedrag < Vs.Uit.bvvSchBeslagVrijeVoet)
                    Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet;
                if (Vs.Uit.vtlbParBVVPlusNomBedrag < Vs.Uit.bvvParBeslagVrijeVoet)
                    Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet;
                Vs.iVTLBFoutlocatie = 10;
                rSchInkomen = Vs.Uit.inkSchTotaalVoorRegelingExVT;
                rParInkomen = Vs.Uit.inkParTotaalVoorRegelingExVT;
                // With a manual vakantiegeld the base is derived back from it, 0.95 /
                // cVakGeldParam × amount (80 at 0.08 gives 950), and the income uses that base
                // plus the incomes outside the base; otherwise the base is the eight incomes
                // Inkomen also used.
                if (Vs.Inv.schInkHandmatigeInvoerVT > 0.0)
                {
                    rSchVakGeld = 0.95 / cVakGeldParam * Vs.Inv.schInkHandmatigeInvoerVT;
                    rSchInkomen = rSchVakGeld + Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen + Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen + Vs.Uit.inkSchBelastingteruggaven + Vs.Uit.inkSchKinderalimentatie + Vs.Uit.inkSchGeschatteEindejaarsuitkering + Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden + Vs.Uit.inkSchAndereInkomens + Vs.Uit.inkSchThuiswerkvergoeding + Vs.Uit.inkSchRepresentatiekostenvergoeding + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;
                }
                else
                {
                    rSchVakGeld = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
                }

                if (Vs.Inv.parInkHandmatigeInvoerVT > 0.0)
                {
                    rParVakGeld = 0.95 / cVakGeldParam * Vs.Inv.parInkHandmatigeInvoerVT;
                    rParInkomen = rParVakGeld + Vs.Uit.inkParWerkZonderAfzVG + Vs.Uit.inkParUitkeringZW + Vs.Uit.inkParPensioen + Vs.Uit.inkParOverigeNettoZonderAfzVG + Vs.Uit.inkParOverige + Vs.Uit.inkParTegemoetAutokosten + Vs.Uit.inkParHeffingskortingen + Vs.Uit.inkParBelastingteruggaven + Vs.Uit.inkParKinderalimentatie + Vs.Uit.inkParGeschatteEindejaarsuitkering + Vs.Uit.inkParAlimentatie + Vs.Uit.inkParOnderverhuur + Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens + Vs.Uit.inkParThuiswerkvergoeding + Vs.Uit.inkParRepresentatiekostenvergoeding + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs + Vs.Uit.inkParOverigNietVoorBvv;
                }
                else
                {
                    rParVakGeld = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
                }

                // Outside "B" with bSamenInRegeling the Par base is dropped, after being added to
                // Sch for "G".
                if (cGemeenGoed != "B" || !bSamenInRegeling)
                {
                    if (cGemeenGoed == "G")
                        rSchVakGeld += rParVakGeld;
                    rParVakGeld = 0.0;
                }

                // Under the "B" split each side's vrij part is the other side's income, capped at
                // half its 95% norm truncated to cents; unknown Par income gives the Sch side the
                // full half.
                if (cGemeenGoed == "B" && bVerdeling && !bSamenInRegeling)
                {
                    Vs.iVTLBFoutlocatie = 90;
                    rArmoedenorm = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2.0 * 100.0) / 100.0;
                    if (rParInkomen > rArmoedenorm)
                        rSchVrijTeLaten = rArmoedenorm;
                    else
                        rSchVrijTeLaten = rParInkomen;
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                        rSchVrijTeLaten = rArmoedenorm;
                    rArmoedenorm = kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2.0 * 100.0) / 100.0;
                    if (rSchInkomen > rArmoedenorm)
                        rParVrijTeLaten = rArmoedenorm;
                    else
                        rParVrijTeLaten = rSchInkomen;
                }

                if (cGemeenGoed == "B" && bVerdeling && bSamenInRegeling)
                {
                    Vs.iVTLBFoutlocatie = 100;
                    rArmoedenorm = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2.0 * 100.0) / 100.0;
                    if (rParInkomen >= rArmoedenorm)
                        rSchVrijTeLaten = rArmoedenorm;
                    else
                        rSchVrijTeLaten = rParInkomen;
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                        rSchVrijTeLaten = rArmoedenorm;
                    rArmoedenorm = kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2.0 * 100.0) / 100.0;
                    if (rSchInkomen >= rArmoedenorm)
                        rParVrijTeLaten = rArmoedenorm;
                    else
                        rParVrijTeLaten = rSchInkomen;
                }

                // The vrij parts are checked again against the untruncated half of each norm.
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 110;
                    rArmoedenorm = Vs.Uit.bvvSch95Bijstandsnorm / 2.0;
                    if (rSchVrijTeLaten > rArmoedenorm)
                    {
                        if (rParInkomen > rArmoedenorm)
                            rSchVrijTeLaten = rArmoedenorm;
                        else
                            rSchVrijTeLaten = rParInkomen;
                        if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                            rSchVrijTeLaten = rArmoedenorm;
                    }

                    rArmoedenorm = Vs.Uit.bvvPar95Bijstandsnorm / 2.0;
                    if (rParVrijTeLaten > rArmoedenorm)
                    {
                        if (rSchInkomen > rArmoedenorm)
                            rParVrijTeLaten = rArmoedenorm;
                        else
                            rParVrijTeLaten = rSchInkomen;
                    }
                }

                VTLBFuncties.lokRondAf2(ref rSchVrijTeLaten);
                VTLBFuncties.lokRondAf2(ref rParVrijTeLaten);
                // Withholding: the 95% norm minus the vrij part, capped at the vakantiegeld base,
                // divided by 0.95, times cVakGeldParam, times 0.95, or 1.0 with an arbeidstoeslag.
                // Example: norm 1900, vrij 0, base 1500: 1500 / 0.95 × 0.08 = 126.32, giving
                // 120.00 without and 126.32 with arbeidstoeslag.
                rTotVakantiegeld = Vs.Uit.bvvSch95Bijstandsnorm - rSchVrijTeLaten;
                if (rSchVakGeld < rTotVakantiegeld)
                    rTotVakantiegeld = rSchVakGeld;
                rTotVakantiegeld /= 0.95;
                rVakgeldPercentage = 0.95;
                if (Vs.Uit.nomSchArbeidstoeslag > 0.0)
                    rVakgeldPercentage = 1.0;
                Vs.Uit.vtlbSchInhoudVakantieGeld = rVakgeldPercentage * (cVakGeldParam * rTotVakantiegeld);
                Vs.iVTLBFoutlocatie = 20;
                // Same for the Par side with its own norm, base and arbeidstoeslag; where
                // rParVakGeld was set to 0 above, the cap leaves at most 0.
                rTotVakantiegeld = Vs.Uit.bvvPar95Bijstandsnorm - rParVrijTeLaten;
                if (rParVakGeld < rTotVakantiegeld)
                    rTotVakantiegeld = rParVakGeld;
                rTotVakantiegeld /= 0.95;
                rVakgeldPercentage = 0.95;
                if (Vs.Uit.nomParArbeidstoeslag > 0.0)
                    rVakgeldPercentage = 1.0;
                Vs.Uit.vtlbParInhoudVakantieGeld = rVakgeldPercentage * (cVakGeldParam * rTotVakantiegeld);
                Vs.iVTLBFoutlocatie = 30;
                // Floored at zero; the yearly retained vakantiegeld is twelve times the monthly
                // withholding.
                Vs.Uit.vtlbSchVrijTeLatenBedrag = Vs.Uit.vtlbSchBVVPlusNomBedrag - Vs.Uit.vtlbSchInhoudVakantieGeld;
                Vs.Uit.vtlbParVrijTeLatenBedrag = Vs.Uit.vtlbParBVVPlusNomBedrag - Vs.Uit.vtlbParInhoudVakantieGeld;
                if (Vs.Uit.vtlbSchVrijTeLatenBedrag < 0.0)
                    Vs.Uit.vtlbSchVrijTeLatenBedrag = 0.0;
                if (Vs.Uit.vtlbParVrijTeLatenBedrag < 0.0)
                    Vs.Uit.vtlbParVrijTeLatenBedrag = 0.0;
                Vs.iVTLBFoutlocatie = 40;
                Vs.Uit.vtlbSchBehoudenVakantieGeld = Vs.Uit.vtlbSchInhoudVakantieGeld * 12.0;
                Vs.Uit.vtlbParBehoudenVakantieGeld = Vs.Uit.vtlbParInhoudVakantieGeld * 12.0;
            }

            /// <summary>
            /// Passes a fixed list of Vs.Uit amounts through VTLBFuncties.lokRondAf2 by reference;
            /// called after every step and inside Inkomen, so each step reads amounts already
            /// passed through it. Counters, flags and unlisted fields are left as they are.
            /// </summary>
            private static void RondAllesAf()
            {
                // Each call appends " [RAA]", so after Inkomen with a partner the marker reads
                // "fnInkomen [RAA] [RAA] [RAA]"; the next step's assignment starts the string
                // afresh.
                Vs.sVTLBFoutlocatie = Vs.sVTLBFoutlocatie + " [RAA]";
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchWerk);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringAOW);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringANW);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringWW);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringWWB);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringWAO);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringOverig);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAndereInkomensVT);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchVakantiegeld);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchWerkZonderAfzVG);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringZW);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchPensioen);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchOverige);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchHeffingskortingen);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchBelastingteruggaven);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAlimentatie);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchOnderverhuur);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTegemoetInwonenden);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTegemoetAutokosten);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAndereInkomens);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTotaalVoorRegeling);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAftrekAuto);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTotaalVoorVerdeling);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchWerkZonderAfzVG);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchOverigeNettoZonderAfzVG);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchThuiswerkvergoeding);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchRepresentatiekostenvergoeding);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchOverigNietVoorBvv);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchKinderalimentatie);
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
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParAlimentatie);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParOnderverhuur);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTegemoetInwonenden);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTegemoetAutokosten);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParAndereInkomens);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTotaalVoorRegeling);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParAftrekAuto);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTotaalVoorVerdeling);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParWerkZonderAfzVG);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParOverigeNettoZonderAfzVG);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParThuiswerkvergoeding);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParRepresentatiekostenvergoeding);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParVergoedingVrachtwagenChauffeurs);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParOverigNietVoorBvv);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParKinderalimentatie);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkGezTotaalVoorRegeling);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSch95Bijstandsnorm);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSch95BijstandsnormAfdruk);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKPremie);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKToeslag);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKNormPremie);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKBijdrageAWBZ);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKCorrectie);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHuur);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHuurMax);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHypotheek);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKServiceKosten);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKEWWOZWaarde);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKEWOverig);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKMinNormhuur);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHuurtoeslag);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKCorrectie);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchBeslagVrijeVoet);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvPar95Bijstandsnorm);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvPar95BijstandsnormAfdruk);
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
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParBeslagVrijeVoet);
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
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHuurMax);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVVtotaalCorrecties);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParCorrBVVtotaalCorrecties);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVVcompensatiekop);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParCorrBVVcompensatiekop);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVVindividueleLasten);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParCorrBVVindividueleLasten);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVV95NormPGL);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVV95Norm);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVVPGL);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParCorrBVVPGL);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvTotBeslagVrijeVoet);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkTotWerkAutoTotaal);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvTot95BijstandsnormAfdruk);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHypotheekMax);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvMaxBeslagVrijeVoet);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchGezamenlijkeOverigeCorrecties);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParGezamenlijkeOverigeCorrecties);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvWoonlastenCorrectie);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchGeschatteEindejaarsuitkering);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParGeschatteEindejaarsuitkering);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvWoonlastenCorrectiePermanent);
            }
    }
}
