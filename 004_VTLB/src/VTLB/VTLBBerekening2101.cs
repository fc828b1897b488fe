/*
 * Computes one run of the VTLB amounts from the Vs.Inv input fields and the Vs.Kinders list into
 * the Vs.Uit output fields. DoVTLBBerekening2101 resets the static state and runs
 * ControleerInvoer. It then derives the household case (cGemeenGoed, bVerdeling, bSamenInRegeling
 * and the work and age flags) and calls the correction steps in a fixed order, running RondAllesAf
 * after each. The steps pass results through Vs.Uit and the static fields: Inkomen fills the
 * totals and split factors, CorStudie the child counts, the Cor steps feed CorIndividueleLasten
 * and NominaalBedrag, and VrijTeLaten runs last. Because the state is static, two runs must not
 * overlap.
 */
using System;
using System.Linq;

namespace VTLB
{
    /// <summary>
    /// Every member is static, so all run state lives in class-level fields that persist between
    /// calls; DoVTLBBerekening2101 resets them at its start.
    /// </summary>
    class VTLBBerekening2101
    {
        /// <summary>
        /// True only when a partner is present, schGemeenschapVanGoederen is not ja, and
        /// schOpgenomenInInrichting and parOpgenomenInInrichting are both ja or both not ja. Those
        /// are exactly the "B" conditions plus the Opgenomen rule, so the frequent test
        /// (cGemeenGoed == "B") &amp;&amp; bVerdeling gives the same answer as bVerdeling alone.
        /// </summary>
        private static Boolean bVerdeling = false;
        /// <summary>
        /// True in every case except "B", where it copies schSamenInRegeling. Together with
        /// bVerdeling it switches on the remaining-income bookkeeping in Inkomen, BeslagVrijeVoet
        /// and NominaalBedrag.
        /// </summary>
        private static Boolean bSamenInRegeling = false;
        /// <summary>
        /// Holds one of "A", "G", "B" or "O". DoVTLBBerekening2101 chooses it from
        /// schPartnerAanwezig, schGemeenschapVanGoederen and the number of children below 18, and
        /// every step branches on it.
        /// </summary>
        private static String cGemeenGoed = "";
        /// <summary>
        /// Parameter[114] divided by 100, used as the multiplier for vakantiegeld in Inkomen and
        /// VrijTeLaten. If Parameter[114] were 8, this would be 0.08.
        /// </summary>
        private static Double cVakGeldParam = 0.0;
        /// <summary>
        /// Shares of split amounts for the sch and par sides. They reset to 1 and 0, and Inkomen
        /// changes both to 0.5 once the combined TotaalVoorVerdeling is above zero. Only the
        /// bVerdeling branches multiply by them.
        /// </summary>
        private static Double rSchFactor = 0.0;
        private static Double rParFactor = 0.0;
        /// <summary>
        /// True when any of six sch income inputs is above zero and schWerkMinimaal18uur is ja.
        /// NominaalBedrag grants Parameter[69] as arbeidstoeslag from this flag and its par
        /// counterpart.
        /// </summary>
        private static Boolean bSchWerk = false;
        /// <summary>
        /// The par counterpart of bSchWerk. It stays false when no partner is present.
        /// </summary>
        private static Boolean bParWerk = false;
        /// <summary>
        /// Remaining income per side, used only when bVerdeling and bSamenInRegeling both hold.
        /// Inkomen seeds it with TotaalVoorRegeling. BeslagVrijeVoet and NominaalBedrag subtract
        /// amounts and floor it at zero, and NominaalBedrag decides from what remains whether to
        /// move amounts between the sides.
        /// </summary>
        private static Double cSchOverVanInkomen = 0.0;
        private static Double cParOverVanInkomen = 0.0;
        /// <summary>
        /// Incremented in CorStudie for each inwonend child whose Leeftijd value is below 18, then
        /// passed to BerekenBVV. It would still be zero if BeslagVrijeVoet ran before CorStudie.
        /// </summary>
        private static Int32 iKndAfhankelijkAantal = 0;
        /// <summary>
        /// Set by CorStudie when a child below 18 is found. CorKinderOpvang only computes the
        /// kindgebonden budget while it is true.
        /// </summary>
        private static Boolean bKindOnder18 = false;
        /// <summary>
        /// Counted in DoVTLBBerekening2101 before any step runs. It decides between "O" and "A" and
        /// chooses among Parameter[41] to [44] in CorIndividueleLasten.
        /// </summary>
        private static Int32 iKndAfhankelijkOnder18 = 0;
        /// <summary>
        /// Results of kLeeftijd.IsPensioenGerechtigd for each side; the par flag stays false
        /// without a partner. CorWoonlasten and CorExtraPensioengerechtigd branch on them.
        /// </summary>
        private static Boolean bPGL_schLeeftijd = false;
        private static Boolean bPGL_parLeeftijd = false;
        /// <summary>
        /// Deductions from each side's 95 norm, used by VrijTeLaten. BeslagVrijeVoet resets them to
        /// zero and fills them only in the bVerdeling case, where each is capped at about half of
        /// that side's norm. RondAllesAf rounds them together with the output fields.
        /// </summary>
        private static Double Res_Arb_Vak_bvvSchAftrekInkPartner = 0.0;
        private static Double Res_Arb_Vak_bvvParAftrekInkPartner = 0.0;

        /// <summary>
        /// Returns zero after every step has run. Otherwise it returns the nonzero value from
        /// ControleerInvoer or Vs.FoutMelden that stopped the run. An exception from a step, such
        /// as the one BeslagVrijeVoet throws when BerekenBVV fails, passes on to the caller. Before
        /// each step it writes a step name into sVTLBFoutlocatie and sets iVTLBFoutlocatie to 1,
        /// and the steps raise iVTLBFoutlocatie as they go, so the pair holds the last point
        /// reached when something fails.
        /// </summary>
        public static int DoVTLBBerekening2101()
        {
            Int32 Result = 0;
            int S = 0;

            Vs.LocalLog("VTLB.dll: DoVTLBBerekening2101");

            // The static fields still hold the previous call's values, so each one a step reads is
            // reset here before validation.
            bVerdeling = false;
            bSamenInRegeling = false;

            rSchFactor = 1.0;
            rParFactor = 0.0;

            // The percentage is converted to a fraction once here. Inkomen also uses the raw
            // percentage, as 100 minus Parameter[114].
            cVakGeldParam = Vs.Parameter[114] / 100;

            bSchWerk = false;
            bParWerk = false;

            cSchOverVanInkomen = 0.0;
            cParOverVanInkomen = 0.0;

            iKndAfhankelijkAantal = 0;

            bKindOnder18 = false;
            iKndAfhankelijkOnder18 = 0;

            // Input checks run before any output is touched. A nonzero result means an error code
            // was reported and Vs.FoutMelden asked to stop.
            Vs.sVTLBFoutlocatie = "controle invoer";
            Result = VTLBBerekening2101.ControleerInvoer();
            if (Result != 0)
            {
                return Result;
            }

            // Counts the children below 18 from the last index down. The S <= Kinders.Count test
            // skips indices the list lacks, so this count never reads past the list.
            S = Vs.Inv.kndInwonendAantal;
            while (S > 0)
            {
                // The location text names the child being checked, so a failure in Leeftijd can be
                // traced to one child.
                Vs.sVTLBFoutlocatie = "bepalen aantal afhankelijke kind < 18 " + VelsaLio.kConv.IntToStr(S);
                if ((S <= Vs.Kinders.Count) && (VTLBFuncties.Leeftijd(Vs.Kinders[S - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18))
                {
                    ++iKndAfhankelijkOnder18;
                }
                --S;
            }

            Vs.sVTLBFoutlocatie = "bepalen gemeengoed";
            // Decision table. A partner with gemeenschap ja gives "G". A partner without it gives
            // "B". No partner gives "O" when at least one child is below 18, else "A".
            // bSamenInRegeling is true everywhere except "B", where the input decides.
            cGemeenGoed = "A";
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
                    bSamenInRegeling = (Vs.Inv.schSamenInRegeling == TJaNee.jnJa);
                }
                // A present partner with parInkomenBekend nee is reported as code 24. The run only
                // continues if Vs.FoutMelden returns zero, and several later steps then zero their
                // bVerdeling corrections for this case.
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Result = Vs.FoutMelden(24, "", 0, "");
                    if (Result != 0)
                    {
                        return Result;
                    }
                }
            }
            else
            {
                if (iKndAfhankelijkOnder18 > 0)
                {
                    cGemeenGoed = "O";
                    bSamenInRegeling = true;
                }
                else
                {
                    cGemeenGoed = "A";
                    bSamenInRegeling = true;
                }
            }

            Vs.sVTLBFoutlocatie = "bepalen verdeling";
            // bVerdeling requires a partner, no gemeenschap, and equal Opgenomen answers for both
            // sides. For example, sch ja with par nee leaves it false, so that "B" household takes
            // the pooled branches of the later steps.
            Vs.iVTLBFoutlocatie = 1;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                if (Vs.Inv.schGemeenschapVanGoederen != TJaNee.jnJa)
                {
                    if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) && (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa) ||
                        (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa) && (Vs.Inv.parOpgenomenInInrichting != TJaNee.jnJa))
                    {
                        bVerdeling = true;
                    }
                }
            }

            Vs.iVTLBFoutlocatie = 3;
            // Income from any of these six sources counts only together with schWerkMinimaal18uur
            // ja. For example, schInkWerk 500 with the flag nee leaves bSchWerk false.
            bSchWerk = ((Vs.Inv.schInkWerk > 0) || (Vs.Inv.schInkNettoOverige > 0) || (Vs.Inv.schInkNettoOverigeVT > 0) || (Vs.Inv.schInkLoonbestanddelen > 0)
                || (Vs.Inv.schInkWerkZonderAfzVG > 0) || (Vs.Inv.schInkOverigeNettoZonderAfzVG > 0))
                && (Vs.Inv.schWerkMinimaal18uur == TJaNee.jnJa);
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                bParWerk = ((Vs.Inv.parInkWerk > 0) || (Vs.Inv.parInkNettoOverige > 0) || (Vs.Inv.parInkNettoOverigeVT > 0) || (Vs.Inv.parInkLoonbestanddelen > 0)
                    || (Vs.Inv.parInkWerkZonderAfzVG > 0) || (Vs.Inv.parInkOverigeNettoZonderAfzVG > 0))
                    && (Vs.Inv.parWerkMinimaal18uur == TJaNee.jnJa);
            }
            else
            {
                bParWerk = false;
            }

            Vs.sVTLBFoutlocatie = "init uitvoer";
            Vs.iVTLBFoutlocatie = 1;
            // Output fields are initialised here: after validation and case selection, but before
            // any step writes to them.
            VTLBFuncties.InitUitvoer();

            Vs.sVTLBFoutlocatie = "leeftijd schuldenaar";
            Vs.iVTLBFoutlocatie = 1;
            // A failure in Leeftijd is reported as code 10 with the exception message. If
            // Vs.FoutMelden returns zero, the run goes on with schLeeftijd unchanged.
            try
            {
                Vs.Uit.schLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.schGeboortedatum, Vs.iGewensteBerekeningsDatum);
            }
            catch (Exception e)
            {
                Result = Vs.FoutMelden(10, e.Message, 0, "");
                if (Result != 0)
                {
                    return Result;
                }
            }

            Vs.sVTLBFoutlocatie = "bepalen pensioengerechtigde leeftijd";
            Vs.iVTLBFoutlocatie = 1;
            // The PGL flag is computed from the birth date and calculation date directly,
            // independent of the Leeftijd value above.
            bPGL_schLeeftijd = VelsaLio.kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.schGeboortedatum, Vs.bOutputDebugInfo);
            Vs.LocalLog("VTLB.dll: schLeeftijd=" + VelsaLio.kConv.IntToStr(Vs.Uit.schLeeftijd));
            Vs.LocalLog("VTLB.dll: bPGL_schLeeftijd=" + VelsaLio.kConv.BoolToTxt(bPGL_schLeeftijd));

            Vs.sVTLBFoutlocatie = "leeftijd partner";
            Vs.iVTLBFoutlocatie = 1;
            // Without a partner the par age stays 0 and bPGL_parLeeftijd false, and later steps
            // read them that way.
            Vs.Uit.parLeeftijd = 0;
            bPGL_parLeeftijd = false;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                try
                {
                    // A failure here is reported as code 11. Both the age and the PGL flag come
                    // from parGeboortedatum.
                    Vs.Uit.parLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.parGeboortedatum, Vs.iGewensteBerekeningsDatum);
                    bPGL_parLeeftijd = VelsaLio.kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.parGeboortedatum, Vs.bOutputDebugInfo);
                    Vs.LocalLog("VTLB.dll: parLeeftijd=" + VelsaLio.kConv.IntToStr(Vs.Uit.parLeeftijd));
                    Vs.LocalLog("VTLB.dll: bPGL_parLeeftijd=" + VelsaLio.kConv.BoolToTxt(bPGL_parLeeftijd));
                }
                catch(Exception e)
                {
                    Result = Vs.FoutMelden(11, e.Message, 0, "");
                    if (Result != 0)
                    {
                        return Result;
                    }
                }
            }

            // schHuwelijk is copied only for "G" households whose schJaarHuwelijk is 2018 or
            // later.
            if ((Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) && (cGemeenGoed == "G") && (Vs.Inv.schJaarHuwelijk >= 2018))
            {
                Vs.Uit.schHuwelijk = Vs.Inv.schJaarHuwelijk;
            }

            Vs.sVTLBFoutlocatie = "fnInkomen";
            Vs.iVTLBFoutlocatie = 1;
            // Order matters. Inkomen sets the totals and factors. CorStudie fills bKindOnder18 and
            // iKndAfhankelijkAantal for CorKinderOpvang and BeslagVrijeVoet. CorZiekten,
            // CorWoonlasten and CorKinderOpvang feed CorIndividueleLasten, which also needs the
            // BVV from BeslagVrijeVoet, as does CorExtraPensioengerechtigd. NominaalBedrag and
            // VrijTeLaten use everything before them.
            VTLBBerekening2101.Inkomen();
            // RondAllesAf runs after every step, so each step reads the values the earlier steps
            // left after lokRondAf2 has processed them.
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorOverig";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.CorOverig();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorAlimentatie";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.CorAlimentatie();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorBeschermBudget";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.CorBeschermBudget();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorStudie";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.CorStudie();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorKinderopvang";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.CorKinderOpvang();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorAuto";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.CorAuto();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorEigenRisZiektenNw";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.CorEigenRisZiektenNw();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "CorWoonlasten";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.CorWoonlasten();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorZiekten";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.CorZiekten();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnBeslagVrijeVoet";
            Vs.iVTLBFoutlocatie = 1;
            // BeslagVrijeVoet calls the BVV service, rewrites Vs.Inv fields while doing so, and
            // can throw. A throw ends this method without a return value.
            VTLBBerekening2101.BeslagVrijeVoet();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorIndividueleLasten";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.CorIndividueleLasten();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorExtraPensioengerechtigd";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.CorExtraPensioengerechtigd();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnNominaalBedrag";
            Vs.iVTLBFoutlocatie = 1;
            // NominaalBedrag must follow every Cor step and BeslagVrijeVoet, because it sums their
            // outputs and reduces the remaining income they seeded.
            VTLBBerekening2101.NominaalBedrag();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnVrijTeLaten";
            Vs.iVTLBFoutlocatie = 1;
            VTLBBerekening2101.VrijTeLaten();
            RondAllesAf();

            // Every nonzero Result returned early, so the value here is zero.
            return Result;
        }

        /// <summary>
        /// Checks the input in a fixed order and stops at the first failure. It records an error
        /// code in S, a related number in getal and extra text in Extra. The finally block hands a
        /// nonzero S to Vs.FoutMelden, whose answer becomes the result; zero means every check
        /// passed. The finally also runs when a check throws, reporting whatever code was set
        /// before the exception moves on.
        /// </summary>
        public static Int32 ControleerInvoer()
        {
            String Msg = "";
            int getal = 0;
            String Extra = "";
            int m = 0;
            int S = 0;
            getal = 0;
            Extra = "";

            try
            {
                // Code 10 covers a sch birth date that is zero or less or that fails the
                // DatumToStr test; getal carries the raw value.
                if ((Vs.Inv.schGeboortedatum <= 0) || (VelsaLio.kConv.DatumToStr(Vs.Inv.schGeboortedatum) == ""))
                {
                    Vs.LocalLog("VTLB.dll: Vs.Inv.schGeboortedatum == " + VelsaLio.kConv.IntToStr(Vs.Inv.schGeboortedatum));
                    S = 10;
                    getal = Vs.Inv.schGeboortedatum;
                }
                else
                {
                    // Code 11 applies the same two tests to parGeboortedatum, but only when a
                    // partner is present.
                    if ((Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                        && ((Vs.Inv.parGeboortedatum <= 0) || (VelsaLio.kConv.DatumToStr(Vs.Inv.parGeboortedatum) == "")))
                    {
                        Vs.LocalLog("VTLB.dll: Vs.Inv.parGeboortedatum == " + VelsaLio.kConv.IntToStr(Vs.Inv.parGeboortedatum));
                        S = 11;
                        getal = Vs.Inv.parGeboortedatum;
                    }
                    else
                    {
                        // Code 22 is raised when the declared child count differs from the Kinders
                        // list size. The per-child checks here and the loops in later steps index
                        // the list by that count.
                        if (Vs.Inv.kndInwonendAantal != Vs.Kinders.Count)
                        {
                            S = 22;
                            Extra = VelsaLio.kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                            getal = Vs.Inv.kndInwonendAantal;
                        }
                        else
                        {
                            // Code 21 rejects more than 20 inwonend children.
                            if (Vs.Inv.kndInwonendAantal > 20)
                            {
                                S = 21;
                                getal = Vs.Inv.kndInwonendAantal;
                            }
                            else
                            {
                                m = Vs.Inv.kndInwonendAantal;
                                if (Vs.Inv.kndInwonendAantal > 20)
                                {
                                    m = 20;
                                }
                                // Walks the children from last to first. The first child with a
                                // failing birth date gives code 12. A child whose Leeftijd value
                                // is below 18 and whose SoortOnderwijs is not one of the four
                                // listed values gives code 20. getal keeps the position of the
                                // child that stopped the loop.
                                while (m > 0)
                                {
                                    getal = m;
                                    Vs.sVTLBFoutlocatie = "controle kind " + VelsaLio.kConv.IntToStr(m);
                                    if (m <= Vs.Kinders.Count)
                                    {
                                        if ((Vs.Kinders[m - 1].GeboorteDatum <= 0) || (VelsaLio.kConv.DatumToStr(Vs.Kinders[m - 1].GeboorteDatum) == ""))
                                        {
                                            Vs.LocalLog("VTLB.dll: Kind[" + VelsaLio.kConv.IntToStr(m) + "].GeboorteDatum == " + VelsaLio.kConv.IntToStr(Vs.Kinders[m - 1].GeboorteDatum));
                                            S = 12;
                                            Extra = VelsaLio.kConv.IntToStr(Vs.Kinders[m - 1].GeboorteDatum);
                                            break;
                                        }
                                        else
                                        {
                                            if ((VTLBFuncties.Leeftijd(Vs.Kinders[m - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                                                && (Vs.Kinders[m - 1].SoortOnderwijs != TSoortOnderwijs.soGeenOfNietVolTijd)
                                                && (Vs.Kinders[m - 1].SoortOnderwijs != TSoortOnderwijs.soVOOnderbouw)
                                                && (Vs.Kinders[m - 1].SoortOnderwijs != TSoortOnderwijs.soVOBovenbouw)
                                                && (Vs.Kinders[m - 1].SoortOnderwijs != TSoortOnderwijs.soOverig))
                                            {
                                                S = 20;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        S = 22;
                                        Extra = VelsaLio.kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                                        getal = Vs.Kinders.Count;
                                        break;
                                    }
                                    --m;
                                }

                                // The household checks run only after every child passed. getal is
                                // reset so their codes carry no child position.
                                if (S == 0)
                                {
                                    getal = 0;
                                    Vs.sVTLBFoutlocatie = "controle invoer+";

                                    // Code 15 is raised when both huur and hypotheek are positive.
                                    // Codes 14 and 13 are raised when the sch or par car is marked
                                    // needed with zero or negative kilometres.
                                    if ((Vs.Inv.algUitgHuur > 0) && (Vs.Inv.algUitgHypotheek_Erfpacht > 0))
                                    {
                                        S = 15;
                                    }
                                    else
                                    {
                                        if ((Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa) && (Vs.Inv.schUitgAantalKmPerJaar <= 0))
                                        {
                                            S = 14;
                                        }
                                        else
                                        {
                                            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                                            {
                                                if ((Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa) && (Vs.Inv.parUitgAantalKmPerJaar <= 0))
                                                {
                                                    S = 13;
                                                }
                                                else
                                                {
                                                    if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                                                    {

                                                        // Code 23 applies only to a gemeenschap couple. It
                                                        // covers a marriage year that is not positive,
                                                        // earlier than the GeefJaar value of either birth
                                                        // date, or later than that of berDatumBerekening.
                                                        if ((Vs.Inv.schJaarHuwelijk <= 0) || (Vs.Inv.schJaarHuwelijk < VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.schGeboortedatum))
                                                            || (Vs.Inv.schJaarHuwelijk < VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.parGeboortedatum)) || (Vs.Inv.schJaarHuwelijk > VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.berDatumBerekening)))
                                                        {
                                                            S = 23;
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            finally
            {
                // Msg stays empty. The answer of Vs.FoutMelden replaces S, so when it returns zero
                // the run continues despite a failed check.
                if (S != 0)
                {
                    S = Vs.FoutMelden(S, Msg, getal, Extra);
                }
            }

            return S;
        }

        /// <summary>
        /// Fills the VerhogZK premium, norm, toeslag and correction lines and the kosteninrichting
        /// lines. It resets them all, chooses a norm amount per side, and pools amounts on the sch
        /// side in the bVerdeling and "G" cases. When algCorrBVVziektekosten is ja, it sets each
        /// correction to premium minus toeslag minus norm.
        /// </summary>
        private static void CorZiekten()
        {
            Double nomSchNominaalBedrag = 0.0;
            Double nomParNominaalBedrag = 0.0;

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

            // Copies the switch that decides below whether a correction is filled in.
            Vs.Uit.algBVVcorrZiektekosten = Vs.Inv.algCorrBVVziektekosten;
            Vs.LocalLog("VTLB.dll: Correctie individuele lasten - Correctie ziektekosten");

            // With a partner the norm is Parameter[161] split in half per side; without one it is
            // Parameter[160] for sch alone. The pooled branches add the halves back together. For
            // example, Parameter[161] 100 gives 50 and 50, pooled as 100 on sch.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 10;
                nomSchNominaalBedrag = Vs.Parameter[161] * 0.5;
                nomParNominaalBedrag = Vs.Parameter[161] * 0.5;
            }
            else
            {
                nomSchNominaalBedrag = Vs.Parameter[160];
            }

            // Under bVerdeling, and for "G", premiums, norms and toeslagen of both sides are
            // pooled on sch. Every other case uses the sch amounts only. In all branches the par
            // inputs are zero, so the par correction comes out as 0. For example, premium 150,
            // toeslag 100 and norm 40 give a correction of 10; a negative result is kept.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                Vs.Uit.bvvParVerhogZKPremie = 0;

                Vs.Uit.bvvSchVerhogZKNormPremie = nomSchNominaalBedrag + nomParNominaalBedrag;
                Vs.Uit.bvvParVerhogZKNormPremie = 0;

                Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                Vs.Uit.bvvParVerhogZKToeslag = 0;

                if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
                {
                    Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                    Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                }
            }
            else
            {
                if (cGemeenGoed == "G")
                {
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = nomSchNominaalBedrag + nomParNominaalBedrag;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0;
                }
                else
                {
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = nomSchNominaalBedrag;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0;
                }

                if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
                {
                    Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                    Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                }
            }
            // When the par income is unknown in the bVerdeling case, both corrections are dropped,
            // while the premium lines stay filled.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.bvvSchVerhogZKCorrectie = 0.0;
                    Vs.Uit.bvvParVerhogZKCorrectie = 0.0;
                }
            }

            // Kosteninrichting is pooled on sch only for "G". Every other case keeps each side's
            // own amount.
            if (cGemeenGoed == "G")
            {
                Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = Vs.Inv.schUitgKosteninrichting + Vs.Inv.parUitgKosteninrichting;
                Vs.Uit.bvvParVerhogZKBijdrageAWBZ = 0;
            }
            else
            {
                Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = Vs.Inv.schUitgKosteninrichting;
                Vs.Uit.bvvParVerhogZKBijdrageAWBZ = Vs.Inv.parUitgKosteninrichting;
            }
        }

        /// <summary>
        /// Sets the monthly eigen risico per side as Parameter[50] / 12 through RondAf2, skipping a
        /// side whose afkoop flag is ja. Under bVerdeling the sides stay apart. "G" adds both onto
        /// sch, and other cases count sch alone. Outside bVerdeling the par field is zeroed. For
        /// example, Parameter[50] 360 gives 30 per side, or 60 on sch for "G" when neither side
        /// bought off.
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
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw
                            + VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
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

        /// <summary>
        /// Gives each side a car amount when its kilometres are positive and the car is marked
        /// needed. For sch, up to and including Parameter[62] km, the flat Parameter[60] goes into
        /// the Forfait field. Beyond that, the KmPerJaar field gets Parameter[60] plus the extra
        /// kilometres times Parameter[61], divided by 12.
        /// </summary>
        private static void CorAuto()
        {
            if ((Vs.Inv.schUitgAantalKmPerJaar > 0) && (Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa))
            {
                Vs.iVTLBFoutlocatie = 10;
                if (Vs.Inv.schUitgAantalKmPerJaar <= Vs.Parameter[62])
                {
                    Vs.Uit.nomSchAutoReiskostForfait = Vs.Parameter[60];
                }
                else
                {
                    // Example: 16000 km with Parameter[62] 10000 gives Parameter[60] + 6000 *
                    // Parameter[61] / 12. If Parameter[61] were 0.12, that is Parameter[60] + 60.
                    Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Parameter[60] + ((Vs.Inv.schUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12);
                }
            }
            // For par, the flat branch needs fewer than Parameter[62] km. At exactly that figure,
            // the else branch yields the same Parameter[60], but in the KmPerJaar field.
            if ((Vs.Inv.parUitgAantalKmPerJaar > 0) && (Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa))
            {
                if (Vs.Inv.parUitgAantalKmPerJaar < Vs.Parameter[62])
                {
                    Vs.Uit.nomParAutoReiskostForfait = Vs.Parameter[60];
                }
                else
                {
                    Vs.Uit.nomParAutoReiskostKmPerJaar = Vs.Parameter[60] + ((Vs.Inv.parUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12);
                }
            }
            // For "G", par is moved onto sch before the zero floors, so the pooled totals are
            // floored as one amount.
            if (cGemeenGoed == "G")
            {
                Vs.Uit.nomSchAutoReiskostForfait = Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomParAutoReiskostForfait;
                Vs.Uit.nomParAutoReiskostForfait = 0;

                Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostKmPerJaar;
                Vs.Uit.nomParAutoReiskostKmPerJaar = 0;
            }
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

        /// <summary>
        /// Sets VODatum to the end of the quarter before the calculation date. It counts inwonend
        /// children whose Leeftijd at VODatum is above 17 in soVOOnderbouw or soVOBovenbouw. The
        /// correction is the parameter maximum minus the received tegemoetkoming, kept between zero
        /// and the restant part. The same loop sets bKindOnder18 and iKndAfhankelijkAantal for
        /// later steps.
        /// </summary>
        private static void CorStudie()
        {
            Int32 i = 0;
            Double corStudieKostenMaximaal = 0.0;
            Double corStudieKostenRestant = 0.0;
            Int32 maand = 0;
            Int32 jaar = 0;
            Int32 VODatum = 0;
            Double corRbStudieKosten = 0.0;
            Double corStudieKostenMaxROT = 0.0;

            VODatum = 0;

            VelsaLio.kDateTime vDatTmp = new VelsaLio.kDateTime(Vs.iGewensteBerekeningsDatum);
            jaar = vDatTmp.Value.Year;
            // Months 1–3 map to 1, 4–6 to 2, and so on. For May, (5 - 1) / 3 is 1 in integer
            // division, plus 1 gives quarter 2, and VODatum is built from (jaar, 3, 31). January
            // to March use December 31 of the year before.
            maand = (vDatTmp.Value.Month - 1);
            maand = VelsaLio.kFloat.Trunc(maand / 3) + 1;

            switch (maand)
            {
                case 1: VODatum = VelsaLio.kDatumTijd.GeefDatum(jaar - 1, 12, 31);
                    break;
                case 2: VODatum = VelsaLio.kDatumTijd.GeefDatum(jaar, 3, 31);
                    break;
                case 3: VODatum = VelsaLio.kDatumTijd.GeefDatum(jaar, 6, 30);
                    break;
                case 4: VODatum = VelsaLio.kDatumTijd.GeefDatum(jaar, 9, 30);
                    break;
            }

            Vs.LocalLog("VTLB.dll: CorStudie VODatum=" + VODatum.ToString());

            Vs.iVTLBFoutlocatie = 20;
            // Indexes Kinders up to kndInwonendAantal with no bounds check of its own. It relies
            // on ControleerInvoer having matched that count to the list size.
            for (i = 1; i <= Vs.Inv.kndInwonendAantal; ++i)
            {
                Vs.iVTLBFoutlocatie = 20 + (i * 10);
                // bKindOnder18 is set by the first child below 18. The counter below counts them
                // all, using the calculation date rather than VODatum.
                if (!bKindOnder18 && (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18))
                {
                    bKindOnder18 = true;
                }
                if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                {
                    ++iKndAfhankelijkAantal;
                }

                // Only soVOOnderbouw and soVOBovenbouw children count, and only when their
                // Leeftijd at VODatum is above 17. These output counters are added to, never
                // reset, in this method.
                switch (Vs.Kinders[i - 1].SoortOnderwijs)
                {
                    case TSoortOnderwijs.soMBO:
                        break;
                    case TSoortOnderwijs.soOverig:
                        break;
                    case TSoortOnderwijs.soVOOnderbouw:
                        Vs.iVTLBFoutlocatie = 21 + (i * 10);
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, VODatum) > 17)
                        {
                            Vs.Uit.kndAantalOuder17VOO++;
                        }
                        break;
                    case TSoortOnderwijs.soVOBovenbouw:
                        Vs.iVTLBFoutlocatie = 22 + (i * 10);
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, VODatum) > 17)
                        {
                            Vs.Uit.kndAantalOuder17VOB++;
                        }
                        break;
                    default:
                        break;
                }
            }

            Vs.Uit.kndAantalInwonend = Vs.Inv.kndInwonendAantal;
            // kndAantalOverige is every inwonend child not counted in the two groups.
            Vs.Uit.kndAantalOverige = Vs.Uit.kndAantalInwonend - (Vs.Uit.kndAantalOuder17VOO + Vs.Uit.kndAantalOuder17VOB);

            // For each counted child, the maximum is Parameter[155] plus the group amount (153 or
            // 154), and the restant is the group amount alone. For example, with one soVOOnderbouw
            // child, Parameter[155] 100 and Parameter[153] 50, the maximum is 150 and the restant
            // 50. A received 120 leaves 30; a received 80 leaves 70, capped to 50.
            corStudieKostenMaximaal = Vs.Uit.kndAantalOuder17VOO * (Vs.Parameter[155] + Vs.Parameter[153]) + Vs.Uit.kndAantalOuder17VOB * (Vs.Parameter[155] + Vs.Parameter[154]);
            corStudieKostenRestant = Vs.Uit.kndAantalOuder17VOO * Vs.Parameter[153] + Vs.Uit.kndAantalOuder17VOB * Vs.Parameter[154];

            Vs.Uit.nomAlgStudieKostenBasisCorrectie = Vs.Parameter[155];
            Vs.Uit.nomSchStudieKostenTegemoetKinderen = corStudieKostenMaximaal;
            Vs.Uit.nomParStudieKostenTegemoetKinderen = 0;
            // Both sides' received tegemoetkoming are pooled on sch and subtracted once from the
            // maximum.
            corRbStudieKosten = Vs.Inv.schInkTegemoetStudiekosten + Vs.Inv.parInkTegemoetStudiekosten;
            Vs.Uit.nomSchStudieKostenTegemoetkoming = corRbStudieKosten;
            Vs.Uit.nomParStudieKostenTegemoetkoming = 0;
            corStudieKostenMaxROT = VelsaLio.kFloat.RondAf2(corStudieKostenMaximaal - corRbStudieKosten);
            if (corStudieKostenMaxROT < 0)
            {
                corStudieKostenMaxROT = 0;
            }
            if (corStudieKostenMaxROT > corStudieKostenRestant)
            {
                corStudieKostenMaxROT = corStudieKostenRestant;
            }
            // Under bVerdeling the correction is split by rSchFactor and rParFactor: 0.5 each when
            // Inkomen found a positive combined income, otherwise all on sch. Other cases book it
            // on sch.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 510;
                Vs.Uit.nomSchStudieKostenCorrectie = corStudieKostenMaxROT * rSchFactor;
                Vs.Uit.nomParStudieKostenCorrectie = corStudieKostenMaxROT * rParFactor;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 520;
                Vs.Uit.nomSchStudieKostenCorrectie = corStudieKostenMaxROT;
                Vs.Uit.nomParStudieKostenCorrectie = 0;
            }
            // An unknown par income under bVerdeling drops the correction. The floors below then
            // keep both fields at zero or more.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.nomSchStudieKostenCorrectie = 0.0;
                    Vs.Uit.nomParStudieKostenCorrectie = 0.0;
                }
            }

            if (Vs.Uit.nomSchStudieKostenCorrectie < 0)
            {
                Vs.Uit.nomSchStudieKostenCorrectie = 0;
            }
            if (Vs.Uit.nomParStudieKostenCorrectie < 0)
            {
                Vs.Uit.nomParStudieKostenCorrectie = 0;
            }
        }

        /// <summary>
        /// Alimentatie correction per side. Under bVerdeling the sides are kept apart; otherwise
        /// both inputs are summed onto sch and par is zero. Negatives are floored at zero. For
        /// example, inputs 100 and -30 give 70 on sch outside bVerdeling, and 100 and 0 under it.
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
            {
                Vs.Uit.nomSchAlimentatieCorrectie = 0;
            }
            if (Vs.Uit.nomParAlimentatieCorrectie < 0)
            {
                Vs.Uit.nomParAlimentatieCorrectie = 0;
            }
        }

        /// <summary>
        /// Same split as CorAlimentatie for the overige correcties, but with no zero floor, so a
        /// negative input carries through to NominaalBedrag and the remaining-income subtraction.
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
        }

        /// <summary>
        /// Same split and zero floor as CorAlimentatie, applied to the beschermbudget correction.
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
            {
                Vs.Uit.nomSchBeschermBudgetCorrectie = 0;
            }
            if (Vs.Uit.nomParBeschermBudgetCorrectie < 0)
            {
                Vs.Uit.nomParBeschermBudgetCorrectie = 0;
            }
        }

        /// <summary>
        /// Sets the 95 norms per side from the household case and the Opgenomen flags, the
        /// Res_Arb_Vak deductions, the housing excedent, and the BVV amounts from BerekenBVV. It
        /// rewrites Vs.Inv housing fields and berBerekeningsversie around the service calls,
        /// restoring the version in a finally block and the housing fields after it. It throws when
        /// BerekenBVV reports no success.
        /// </summary>
        private static void BeslagVrijeVoet()
        {
            Vtlb.vBVV.VtlbvBVV vtlbvBVV = null;
            Vtlb.vBVV.VtlbVBVVResponse vtlbvBVVResponse;

            Double bvv85norm = 0.0;
            Double nomSchWoonkostSchaalBedrag = 0.0;
            Double rExcedent = 0.0;
            Double rWoonlast = 0.0;
            Double nomSchWoonkostOnderMax = 0.0;

            nomSchWoonkostSchaalBedrag = 0;
            rExcedent = 0;
            nomSchWoonkostOnderMax = 0;

            bvv85norm = 0;

            // The norms and deductions are reset because each branch below fills only the sides it
            // applies to.
            Vs.Uit.bvvSch95Bijstandsnorm = 0;
            Vs.Uit.bvvPar95Bijstandsnorm = 0;
            Vs.Uit.bvvSch95BijstandsnormAfdruk = 0;
            Vs.Uit.bvvPar95BijstandsnormAfdruk = 0;
            Vs.Uit.bvvTot95BijstandsnormAfdruk = 0;

            Res_Arb_Vak_bvvSchAftrekInkPartner = 0;
            Res_Arb_Vak_bvvParAftrekInkPartner = 0;

            // Couples ("G" or "B") whose sch is not Opgenomen get 95% of Parameter[11] plus
            // Parameter[2] on both sides. For "B", the Afdruk copies show half per side, cut to
            // hundredths through kFloat.Trunc. For example, 1000 + 200 gives 1140 per side.
            if ((((cGemeenGoed == "G") || (cGemeenGoed == "B")) && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))))
            {
                VelsaLio.kLocalLog.Log("VTLB.dll: ((cGemeenGoed == 'G' || cGemeenGoed == 'B') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))");

                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.bvvSch95Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                Vs.Uit.bvvSch95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm * 0.95;

                Vs.Uit.bvvPar95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm;

                Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                if (cGemeenGoed == "B")
                {
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                }
            }

            // Singles ("O" or "A") whose sch is not Opgenomen get (Parameter[25] + Parameter[24])
            // * 95 / 100 on sch only.
            if (((cGemeenGoed == "O") || (cGemeenGoed == "A")) && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))
            {
                VelsaLio.kLocalLog.Log("VTLB.dll: ((cGemeenGoed == 'O' || cGemeenGoed == 'A') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))");

                Vs.iVTLBFoutlocatie = 40;
                Vs.Uit.bvvSch95Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 95 / 100.0;
                Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
            }

            // The Opgenomen cases override the amounts above. When both are Opgenomen, each side
            // gets two thirds of Parameter[83] plus Parameter[161] through kFloat.RondAf. When one
            // side is Opgenomen, only that side gets two thirds of Parameter[82] plus
            // Parameter[160] through kFloat.RondAf, and the other side keeps its value from above
            // or zero.
            if ((cGemeenGoed == "G") || (cGemeenGoed == "B"))
            {
                if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) && (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
                {
                    VelsaLio.kLocalLog.Log("VTLB.dll: (((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)) && ((Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)))");

                    Vs.Uit.bvvSch95Bijstandsnorm = 0.66666666666666663 * Vs.Parameter[83] + VelsaLio.kFloat.RondAf(Vs.Parameter[161]);
                    Vs.Uit.bvvPar95Bijstandsnorm = 0.66666666666666663 * Vs.Parameter[83] + VelsaLio.kFloat.RondAf(Vs.Parameter[161]);
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                    if (cGemeenGoed == "B")
                    {
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100;
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                    }
                }
                else
                {
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        VelsaLio.kLocalLog.Log("VTLB.dll: ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))");

                        Vs.Uit.bvvSch95Bijstandsnorm = 0.66666666666666663 * Vs.Parameter[82] + VelsaLio.kFloat.RondAf(Vs.Parameter[160]);
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    }
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        VelsaLio.kLocalLog.Log("VTLB.dll: ((Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))");

                        Vs.Uit.bvvPar95Bijstandsnorm = 0.66666666666666663 * Vs.Parameter[82] + VelsaLio.kFloat.RondAf(Vs.Parameter[160]);
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                    }
                }
            }
            else
            {
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    VelsaLio.kLocalLog.Log("VTLB.dll: -2- ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))");

                    Vs.Uit.bvvSch95Bijstandsnorm = 0.66666666666666663 * Vs.Parameter[82] + VelsaLio.kFloat.RondAf(Vs.Parameter[160]);
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                }
            }

            // Under bVerdeling, each side's deduction is the other side's TotaalVoorRegelingExVT,
            // capped at half of this side's norm cut to hundredths. The two blocks differ only in
            // > versus >=, which give the same value at equality. An unknown par income sets the
            // sch deduction to the full cap. For example, norm 1140 gives a cap of 570; a par
            // income of 400 gives 400, and one of 900 gives 570.
            if ((cGemeenGoed == "B") && bVerdeling && (!bSamenInRegeling))
            {
                Vs.iVTLBFoutlocatie = 90;
                bvv85norm = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100;
                if (Vs.Uit.inkParTotaalVoorRegelingExVT > bvv85norm)
                {
                    Res_Arb_Vak_bvvSchAftrekInkPartner = bvv85norm;
                }
                else
                {
                    Res_Arb_Vak_bvvSchAftrekInkPartner = Vs.Uit.inkParTotaalVoorRegelingExVT;
                }
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Res_Arb_Vak_bvvSchAftrekInkPartner = bvv85norm;
                }
                bvv85norm = VelsaLio.kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2 * 100) / 100;
                if (Vs.Uit.inkSchTotaalVoorRegelingExVT > bvv85norm)
                {
                    Res_Arb_Vak_bvvParAftrekInkPartner = bvv85norm;
                }
                else
                {
                    Res_Arb_Vak_bvvParAftrekInkPartner = Vs.Uit.inkSchTotaalVoorRegelingExVT;
                }
            }
            if ((cGemeenGoed == "B") && bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 100;
                bvv85norm = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100;
                if (Vs.Uit.inkParTotaalVoorRegelingExVT >= bvv85norm)
                {
                    Res_Arb_Vak_bvvSchAftrekInkPartner = bvv85norm;
                }
                else
                {
                    Res_Arb_Vak_bvvSchAftrekInkPartner = Vs.Uit.inkParTotaalVoorRegelingExVT;
                }
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Res_Arb_Vak_bvvSchAftrekInkPartner = bvv85norm;
                }
                bvv85norm = VelsaLio.kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2 * 100) / 100;
                if (Vs.Uit.inkSchTotaalVoorRegelingExVT >= bvv85norm)
                {
                    Res_Arb_Vak_bvvParAftrekInkPartner = bvv85norm;
                }
                else
                {
                    Res_Arb_Vak_bvvParAftrekInkPartner = Vs.Uit.inkSchTotaalVoorRegelingExVT;
                }
            }
            // A second check against the untruncated half. It rewrites a deduction only when it
            // exceeds that half, using the same cap rule.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                bvv85norm = Vs.Uit.bvvSch95Bijstandsnorm / 2;
                if (Res_Arb_Vak_bvvSchAftrekInkPartner > bvv85norm)
                {
                    if (Vs.Uit.inkParTotaalVoorRegelingExVT > bvv85norm)
                    {
                        Res_Arb_Vak_bvvSchAftrekInkPartner = bvv85norm;
                    }
                    else
                    {
                        Res_Arb_Vak_bvvSchAftrekInkPartner = Vs.Uit.inkParTotaalVoorRegelingExVT;
                    }
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Res_Arb_Vak_bvvSchAftrekInkPartner = bvv85norm;
                    }
                }
                bvv85norm = Vs.Uit.bvvPar95Bijstandsnorm / 2;
                if (Res_Arb_Vak_bvvParAftrekInkPartner > bvv85norm)
                {
                    if (Vs.Uit.inkSchTotaalVoorRegelingExVT > bvv85norm)
                    {
                        Res_Arb_Vak_bvvParAftrekInkPartner = bvv85norm;
                    }
                    else
                    {
                        Res_Arb_Vak_bvvParAftrekInkPartner = Vs.Uit.inkSchTotaalVoorRegelingExVT;
                    }
                }
            }
            Vs.iVTLBFoutlocatie = 10;
            Vs.LocalLog("VTLB.dll: cGemeenGoed == " + cGemeenGoed);

            Double schWoonlastAgv = 0.0;
            Double schHuur = 0.0;
            Double schHypotheek = 0.0;

            // The three housing inputs are saved because they are overwritten for the BerekenBVV
            // calls and written back after the try block.
            schWoonlastAgv = Vs.Inv.algUitgServiceKosten;
            schHuur = Vs.Inv.algUitgHuur;
            schHypotheek = Vs.Inv.algUitgHypotheek_Erfpacht;

            // With rent, the woonlast is servicekosten capped at Parameter[115]. Without rent, it
            // is algUitgWOZWaarde * Parameter[117] / 100 through RondAf2; for example, WOZ 200000
            // with Parameter[117] 0.5 gives 1000.
            if (Vs.Inv.algUitgHuur > 0)
            {
                if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                {
                    rWoonlast = Vs.Parameter[115];
                }
                else
                {
                    rWoonlast = Vs.Inv.algUitgServiceKosten;
                }
            }
            else
            {
                rWoonlast = VelsaLio.kFloat.RondAf2(Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100);
            }

            // BerekenBVV reads Vs.Inv, so the capped or WOZ-based woonlast replaces servicekosten
            // for the call.
            Vs.Inv.algUitgServiceKosten = rWoonlast;

            // The scale amount depends on schLeeftijd: Parameter[88] below 23, Parameter[87]
            // otherwise. OnderMax is rent, or else hypotheek, plus the woonlast, and stays zero
            // when both are zero.
            if (Vs.Uit.schLeeftijd < 23)
            {
                nomSchWoonkostSchaalBedrag = Vs.Parameter[88];
            }
            else
            {
                nomSchWoonkostSchaalBedrag = Vs.Parameter[87];
            }

            if (Vs.Inv.algUitgHuur > 0)
            {
                nomSchWoonkostOnderMax = Vs.Inv.algUitgHuur + rWoonlast;
            }
            else
            {
                if (Vs.Inv.algUitgHypotheek_Erfpacht > 0)
                {
                    nomSchWoonkostOnderMax = Vs.Inv.algUitgHypotheek_Erfpacht + rWoonlast;
                }
            }

            // berBerekeningsversie is swapped for iGewensteBerekeningsVersie only for the service
            // calls. The finally block restores it even when BerekenBVV or the success check
            // throws.
            Int32 ibvvBVVOrigineleBerekeningsversie = Vs.Inv.berBerekeningsversie;

            Vs.Inv.berBerekeningsversie = Vs.iGewensteBerekeningsVersie;
            vtlbvBVV = new Vtlb.vBVV.VtlbvBVV();
            try
            {
                vtlbvBVVResponse = null;
                // BerekenBVV receives the whole Vs.Inv, the child count from CorStudie,
                // urlBurgerportaal and the debug flag.
                vtlbvBVVResponse = vtlbvBVV.BerekenBVV(Vs.Inv, iKndAfhankelijkAantal, Vs.veExtra.urlBurgerportaal, Vs.bOutputDebugInfo);
                // On success with WoonlastenGecorrigeerd, one of two things happens. If the
                // correction start is 0, or the calculation date lies beyond six months after it,
                // the housing inputs are zeroed, the excedent becomes OnderMax minus the scale
                // amount, and BerekenBVV runs again. Within those six months the excedent is
                // Parameter[40] minus the scale amount.
                if ((vtlbvBVVResponse.Succes) && (vtlbvBVVResponse.WoonlastenGecorrigeerd))
                {
                    VelsaLio.kDateTime wCorDatumTmp = new VelsaLio.kDateTime(Vs.Inv.algUitgStartCorrectieWoonlasten);
                    wCorDatumTmp.Value = wCorDatumTmp.Value.AddMonths(6);
                    if ((Vs.Inv.algUitgStartCorrectieWoonlasten == 0) || (Vs.iGewensteBerekeningsDatum > wCorDatumTmp.Datum))
                    {
                        Vs.Inv.algUitgServiceKosten = 0.0;
                        Vs.Inv.algUitgHuur = 0.0;
                        Vs.Inv.algUitgHypotheek_Erfpacht = 0.0;
                        rExcedent = nomSchWoonkostOnderMax - nomSchWoonkostSchaalBedrag;
                        vtlbvBVVResponse = null;
                        vtlbvBVVResponse = vtlbvBVV.BerekenBVV(Vs.Inv, iKndAfhankelijkAantal, Vs.veExtra.urlBurgerportaal, Vs.bOutputDebugInfo);
                    }
                    else
                    {
                        rExcedent = Vs.Parameter[40] - nomSchWoonkostSchaalBedrag;
                    }
                }
                else
                {
                    // Without a service correction, the excedent is only the part of OnderMax
                    // above the scale amount, and otherwise stays zero.
                    if (nomSchWoonkostOnderMax > nomSchWoonkostSchaalBedrag)
                    {
                        rExcedent = nomSchWoonkostOnderMax - nomSchWoonkostSchaalBedrag;
                    }
                }

                // The values below come from the last response, which is the second call's when
                // one was made.
                Vs.LocalLog("VTLB.dll: Bvv Gecorrigeerd95 Procent == " + VelsaLio.kConv.DoubleToStr(vtlbvBVVResponse.BvvGecorrigeerd95Procent, 2));
                Vs.LocalLog("VTLB.dll: Meldingen: '" + vtlbvBVVResponse.Meldingen + "'");
                Vs.Uit.bvvSchBeslagVrijeVoet = vtlbvBVVResponse.BvvGecorrigeerd95Procent;
                // Messages get \r\n line ends. With a partner, the par BVV is booked separately
                // for "B" and added onto sch for every other case.
                Vs.Uit.bvvSchPortaalMeldingen = vtlbvBVVResponse.Meldingen.Replace("\n", "\r\n");
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    Vs.Uit.bvvParPortaalMeldingen = vtlbvBVVResponse.MeldingenPartner.Replace("\n", "\r\n");
                    if (cGemeenGoed == "B")
                    {
                        Vs.Uit.bvvParBeslagVrijeVoet = vtlbvBVVResponse.BvvGecorrigeerd95ProcentPartner;
                    }
                    else
                    {
                        Vs.Uit.bvvSchBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + vtlbvBVVResponse.BvvGecorrigeerd95ProcentPartner;
                    }
                }

                // A failed call still records its messages first and then throws with the sch
                // messages as text; the finally block restores the version.
                if (!vtlbvBVVResponse.Succes)
                {
                    throw new Exception(Vs.Uit.bvvSchPortaalMeldingen);
                }
            }
            finally
            {
                Vs.Inv.berBerekeningsversie = ibvvBVVOrigineleBerekeningsversie;
                vtlbvBVV = null;
            }

            Vs.Inv.algUitgServiceKosten = schWoonlastAgv;
            Vs.Inv.algUitgHuur = schHuur;
            Vs.Inv.algUitgHypotheek_Erfpacht = schHypotheek;

            // An unknown par income under bVerdeling removes the excedent. It is then split by the
            // factors under bVerdeling, or booked on sch otherwise.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    rExcedent = 0.0;
                }
            }

            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = rExcedent * rSchFactor;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = rExcedent * rParFactor;
            }
            else
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = rExcedent;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
            }

            // Under bVerdeling with bSamenInRegeling, each side's BVV is taken from the remaining
            // income Inkomen seeded, floored at zero. NominaalBedrag continues these subtractions.
            if (bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 110;
                cSchOverVanInkomen = cSchOverVanInkomen - Vs.Uit.bvvSchBeslagVrijeVoet;
                if (cSchOverVanInkomen <= 0)
                {
                    cSchOverVanInkomen = 0;
                }
                cParOverVanInkomen = cParOverVanInkomen - Vs.Uit.bvvParBeslagVrijeVoet;
                if (cParOverVanInkomen <= 0)
                {
                    cParOverVanInkomen = 0;
                }
            }
        }

        /// <summary>
        /// Combines the ZK, WK and kindgebonden budget corrections and caps the BVV plus work-car
        /// total at one of Parameter[41] to [44]. It spreads the combined correction minus the
        /// resulting compensatiekop over both sides by their share of BVV plus car amount. The par
        /// correction inputs are zero on every path through CorZiekten, CorWoonlasten and
        /// CorKinderOpvang, so the split starts from the nomSch total.
        /// </summary>
        private static void CorIndividueleLasten()
        {
            Vs.LocalLog("VTLB.dll: Correctie individuele lasten");

            Vs.Uit.nomSchCorrBVVtotaalCorrecties = Vs.Uit.bvvSchVerhogZKCorrectie + Vs.Uit.bvvSchVerhogWKCorrectie + Vs.Uit.nomSchKindBudgetCorrectie;
            Vs.Uit.nomParCorrBVVtotaalCorrecties = Vs.Uit.bvvParVerhogZKCorrectie + Vs.Uit.bvvParVerhogWKCorrectie + Vs.Uit.nomParKindBudgetCorrectie;
            // The household BVV and work-car totals are the sums of both sides; the cap and the
            // shares below are based on them.
            Vs.Uit.bvvTotBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet;
            Vs.Uit.inkTotWerkAutoTotaal = Vs.Uit.inkSchWerkAutoTotaal + Vs.Uit.inkParWerkAutoTotaal;

            Double maxCompensatieKop = 0.0;
            // Parameter[44] and [43] apply with a partner present, with and without a child below
            // 18. Parameter[42] and [41] are the same pair without a partner. The child count is
            // iKndAfhankelijkOnder18.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                if (iKndAfhankelijkOnder18 > 0)
                {
                    maxCompensatieKop = Vs.Parameter[44];
                }
                else
                {
                    maxCompensatieKop = Vs.Parameter[43];
                }
            }
            else
            {
                if (iKndAfhankelijkOnder18 > 0)
                {
                    maxCompensatieKop = Vs.Parameter[42];
                }
                else
                {
                    maxCompensatieKop = Vs.Parameter[41];
                }
            }

            // The printed norm total sums both Afdruk values under bVerdeling, and is sch alone
            // otherwise.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk + Vs.Uit.bvvPar95BijstandsnormAfdruk;
            }
            else
            {
                Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
            }

            // compensatiekop is the smaller of the total and the cap, minus the printed norm,
            // passed through kFloat.Trunc and floored at zero. bvvMaxBeslagVrijeVoet records the
            // cap only when it was hit. For example, total 1500, cap 1400 and norm 1100 give 300.
            if ((Vs.Uit.bvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal) > maxCompensatieKop)
            {
                Vs.Uit.bvvMaxBeslagVrijeVoet = maxCompensatieKop;
                Vs.Uit.nomSchCorrBVVcompensatiekop = VelsaLio.kFloat.Trunc(Vs.Uit.bvvMaxBeslagVrijeVoet - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            }
            else
            {
                Vs.Uit.bvvMaxBeslagVrijeVoet = 0;
                Vs.Uit.nomSchCorrBVVcompensatiekop = VelsaLio.kFloat.Trunc(Vs.Uit.bvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            }
            if (Vs.Uit.nomSchCorrBVVcompensatiekop < 0)
            {
                Vs.Uit.nomSchCorrBVVcompensatiekop = 0;
            }
            if (Vs.Uit.nomParCorrBVVcompensatiekop < 0)
            {
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            }
            // The individual shares are set only when at least one correction switch is ja;
            // otherwise these fields keep their earlier values.
            if ((Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
                || (Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa)
                || (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa))
            {
                Double correctieSchaalSchuldenaar = 0.5;
                Double correctieSchaalPartner = 0.5;
                // A zero combined total keeps the 0.5 default to avoid dividing by zero. For
                // example, sch 1200 and par 800 of 2000 give 0.6 and 0.4, and a combined
                // correction of 250 minus a kop of 50 yields 120 and 80.
                if ((Vs.Uit.bvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal) != 0)
                {
                    correctieSchaalSchuldenaar = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.inkSchWerkAutoTotaal) / (Vs.Uit.bvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal);
                    correctieSchaalPartner = (Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.inkParWerkAutoTotaal) / (Vs.Uit.bvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal);
                }
                else
                {
                    VelsaLio.kLocalLog.Log("VTLB.dll: individuele lasten: bvvTotBeslagVrijeVoet + inkTotWerkAutoTotaal is nul!", false, true);
                }

                VelsaLio.kLocalLog.Log("VTLB.dll: individuele lasten naar rato Sch=" + correctieSchaalSchuldenaar.ToString() + " Par=" + correctieSchaalPartner.ToString());
                Vs.Uit.nomSchCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * correctieSchaalSchuldenaar;
                Vs.Uit.nomParCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * correctieSchaalPartner;
            }
        }

        /// <summary>
        /// Resets the PGL outputs. For households whose sch is not Opgenomen, it then computes a 95
        /// norm for the pensioengerechtigd situation and its difference from bvvSch95Bijstandsnorm
        /// set in BeslagVrijeVoet. algBVVcorrPGL takes the input switch only when a PGL flag
        /// applies, and the difference is booked only when that switch is ja.
        /// </summary>
        private static void CorExtraPensioengerechtigd()
        {
            Vs.Uit.nomSchCorrBVV95NormPGL = 0;
            Vs.Uit.nomSchCorrBVV95Norm = 0;
            Vs.Uit.nomSchCorrBVVPGL = 0;
            Vs.Uit.nomParCorrBVVPGL = 0;
            Vs.Uit.algBVVcorrPGL = TJaNee.jnNee;

            if ((cGemeenGoed == "G") || (cGemeenGoed == "B"))
            {
                if (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
                {
                    // For couples, one PGL side uses Parameter[75] + [79] and both sides use [74]
                    // + [78], times 0.95. Under bVerdeling the difference is halved per side; for
                    // example, a PGL norm of 1300 against 1140 gives 160, or 80 each.
                    if (bPGL_schLeeftijd || bPGL_parLeeftijd)
                    {
                        Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                        VelsaLio.kLocalLog.Log("VTLB.dll: Extra correctie pensioengerechtigd: paar minimaal 1 pensioengerechtigd");
                        Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[75] + Vs.Parameter[79];
                        if (bPGL_schLeeftijd && bPGL_parLeeftijd)
                        {
                            Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[74] + Vs.Parameter[78];
                        }
                        Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Uit.nomSchCorrBVV95NormPGL * 0.95;
                        Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;

                        if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                        {
                            if ((cGemeenGoed == "B") && bVerdeling)
                            {
                                Vs.iVTLBFoutlocatie = 10;
                                Vs.Uit.nomSchCorrBVVPGL = (Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm) / 2;
                                Vs.Uit.nomParCorrBVVPGL = Vs.Uit.nomSchCorrBVVPGL;
                            }
                            else
                            {
                                Vs.iVTLBFoutlocatie = 20;
                                Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                                Vs.Uit.nomParCorrBVVPGL = 0;
                            }
                        }
                    }
                }
            }
            // Singles use (Parameter[26] + [27]) * 95 / 100 and book the whole difference on sch.
            // A negative difference is kept as it is.
            if ((cGemeenGoed == "O") || (cGemeenGoed == "A"))
            {
                if (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
                {
                    if (bPGL_schLeeftijd)
                    {
                        Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                        VelsaLio.kLocalLog.Log("VTLB.dll: Extra correctie pensioengerechtigd: alleenstaande pensioengerechtigd");
                        Vs.iVTLBFoutlocatie = 60;
                        Vs.Uit.nomSchCorrBVV95NormPGL = (Vs.Parameter[26] + Vs.Parameter[27]) * 95 / 100.0;
                        Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;

                        if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                        {
                            Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the Netto parts of the income inputs to Vs.Uit per side and derives vakantiegeld
        /// from the sources that carry it. It then sums the totals, copies the Bruto inputs, sets
        /// the split factors, pools the totals for "G", and seeds cSch/ParOverVanInkomen. The par
        /// half runs only when a partner is present.
        /// </summary>
        private static void Inkomen()
        {
            Double dVakgeld = 0.0;

            Vs.Uit.inkSchWerk = Vs.Inv.schInkWerkEx.Netto;
            Vs.Uit.inkSchUitkeringAOW = Vs.Inv.schInkAOWEx.Netto;
            Vs.Uit.inkSchUitkeringANW = Vs.Inv.schInkANWEx.Netto;
            Vs.Uit.inkSchUitkeringWW = Vs.Inv.schInkWWEx.Netto;
            Vs.Uit.inkSchUitkeringWWB = Vs.Inv.schInkWWBEx.Netto;
            Vs.Uit.inkSchUitkeringWAO = Vs.Inv.schInkWAOEx.Netto;
            Vs.Uit.inkSchUitkeringOverig = Vs.Inv.schInkUitkeringOverigeEx.Netto;
            Vs.Uit.inkSchAndereInkomensVT = Vs.Inv.schInkNettoOverigeVTEx.Netto;

            // Vakantiegeld is grossed up from the net sources. The sum is taken as (100 -
            // Parameter[114]) percent of a base, and cVakGeldParam times that base is the
            // vakantiegeld. For example, sources of 1800 with Parameter[114] 10 give a base of
            // 2000 and vakantiegeld of 200.
            dVakgeld = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
            dVakgeld = (dVakgeld / (100 - Vs.Parameter[114])) * 100;

            Vs.Uit.inkSchVakantiegeld = cVakGeldParam * dVakgeld;

            Vs.Uit.inkSchWerkZonderAfzVG = Vs.Inv.schInkWerkZonderAfzVGEx.Netto;
            Vs.Uit.inkSchUitkeringZW = Vs.Inv.schInkZWEx.Netto;
            Vs.Uit.inkSchPensioen = Vs.Inv.schInkPensioenEx.Netto;
            Vs.Uit.inkSchOverigeNettoZonderAfzVG = Vs.Inv.schInkOverigeNettoZonderAfzVGEx.Netto;
            Vs.Uit.inkSchOverige = Vs.Inv.schInkLoonbestanddelenEx.Netto;
            Vs.Uit.inkSchTegemoetAutokosten = Vs.Inv.schInkTegemoetReiskosten;
            Vs.Uit.inkSchHeffingskortingen = Vs.Inv.schInkHeffingskortingen;
            Vs.Uit.inkSchBelastingteruggaven = Vs.Inv.schInkBelastingteruggaven;
            Vs.Uit.inkSchAlimentatie = Vs.Inv.schInkPartnerAlimentatieEx.Netto;
            Vs.Uit.inkSchKinderalimentatie = Vs.Inv.schInkKinderAlimentatie;

            Vs.iVTLBFoutlocatie = 20;

            Vs.Uit.inkSchOnderverhuur = Vs.Inv.schInkOnderverhuur;
            Vs.Uit.inkSchTegemoetInwonenden = Vs.Inv.schInkTegemoetInwonenden;
            Vs.Uit.inkSchAndereInkomens = Vs.Inv.schInkNettoOverige;
            Vs.Uit.inkSchThuiswerkvergoeding = Vs.Inv.schInkThuiswerkvergoeding;
            Vs.Uit.inkSchRepresentatiekostenvergoeding = Vs.Inv.schInkRepresentatiekostenvergoeding;
            // The vrachtwagen flag adds the fixed Parameter[70] rather than an input amount.
            if (Vs.Inv.schInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
            {
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
            }
            else
            {
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = 0;
            }
            Vs.Uit.inkSchOverigNietVoorBvv = Vs.Inv.schInkOverigNietVoorBvv;

            // Rounding runs before the totals, so they are sums of already processed parts.
            RondAllesAf();

            // TotaalVoorRegelingExVT sums every copied source. TotaalVoorRegeling adds
            // vakantiegeld, and TotaalVoorVerdeling subtracts the reiskosten tegemoetkoming again.
            Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT + Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen + Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen + Vs.Uit.inkSchBelastingteruggaven + Vs.Uit.inkSchKinderalimentatie + Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden + Vs.Uit.inkSchAndereInkomens + Vs.Uit.inkSchThuiswerkvergoeding + Vs.Uit.inkSchRepresentatiekostenvergoeding + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;
            Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkSchVakantiegeld;
            Vs.Uit.inkSchAftrekAuto = Vs.Uit.inkSchTegemoetAutokosten;
            Vs.Uit.inkSchTotaalVoorVerdeling = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.inkSchAftrekAuto;

            // WerkAutoTotaal takes the Auto parts of the two work inputs; CorIndividueleLasten
            // weighs the sides by it.
            Vs.Uit.inkSchWerkAutoTotaal = Vs.Inv.schInkWerkEx.Auto + Vs.Inv.schInkWerkZonderAfzVGEx.Auto;

            // Bruto copies are output only; no calculation in this class reads them.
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

                // Same gross-up as for sch, using the par sources.
                dVakgeld = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
                dVakgeld = (dVakgeld / (100 - Vs.Parameter[114])) * 100;
                Vs.Uit.inkParVakantiegeld = cVakGeldParam * dVakgeld;

                Vs.Uit.inkParWerkZonderAfzVG = Vs.Inv.parInkWerkZonderAfzVGEx.Netto;
                Vs.Uit.inkParUitkeringZW = Vs.Inv.parInkZWEx.Netto;
                Vs.Uit.inkParPensioen = Vs.Inv.parInkPensioenEx.Netto;
                Vs.Uit.inkParOverigeNettoZonderAfzVG = Vs.Inv.parInkOverigeNettoZonderAfzVGEx.Netto;
                Vs.Uit.inkParOverige = Vs.Inv.parInkLoonbestanddelenEx.Netto;
                Vs.Uit.inkParTegemoetAutokosten = Vs.Inv.parInkTegemoetReiskosten;
                Vs.Uit.inkParHeffingskortingen = Vs.Inv.parInkHeffingskortingen;
                Vs.Uit.inkParBelastingteruggaven = Vs.Inv.parInkBelastingteruggaven;
                Vs.Uit.inkParAlimentatie = Vs.Inv.parInkPartnerAlimentatieEx.Netto;
                Vs.Uit.inkParKinderalimentatie = Vs.Inv.parInkKinderAlimentatie;

                Vs.iVTLBFoutlocatie = 50;
                Vs.Uit.inkParOnderverhuur = Vs.Inv.parInkOnderverhuur;
                Vs.Uit.inkParTegemoetInwonenden = Vs.Inv.parInkTegemoetInwonenden;
                Vs.Uit.inkParAndereInkomens = Vs.Inv.parInkNettoOverige;
                Vs.Uit.inkParThuiswerkvergoeding = Vs.Inv.parInkThuiswerkvergoeding;
                Vs.Uit.inkParRepresentatiekostenvergoeding = Vs.Inv.parInkRepresentatiekostenvergoeding;
                if (Vs.Inv.parInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
                {
                    Vs.Uit.inkParVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
                }
                else
                {
                    Vs.Uit.inkParVergoedingVrachtwagenChauffeurs = 0;
                }
                Vs.Uit.inkParOverigNietVoorBvv = Vs.Inv.parInkOverigNietVoorBvv;

                RondAllesAf();

                Vs.Uit.inkParTotaalVoorRegelingExVT = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT + Vs.Uit.inkParWerkZonderAfzVG + Vs.Uit.inkParUitkeringZW + Vs.Uit.inkParPensioen + Vs.Uit.inkParOverigeNettoZonderAfzVG + Vs.Uit.inkParOverige + Vs.Uit.inkParTegemoetAutokosten + Vs.Uit.inkParHeffingskortingen + Vs.Uit.inkParBelastingteruggaven + Vs.Uit.inkParKinderalimentatie + Vs.Uit.inkParAlimentatie + Vs.Uit.inkParOnderverhuur + Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens + Vs.Uit.inkParThuiswerkvergoeding + Vs.Uit.inkParRepresentatiekostenvergoeding + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs + Vs.Uit.inkParOverigNietVoorBvv;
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
            rSchFactor = 1;
            rParFactor = 0;
            // Any positive combined TotaalVoorVerdeling switches the factors from 1/0 to 0.5/0.5.
            // A zero or negative total leaves everything on sch.
            if ((Vs.Uit.inkSchTotaalVoorVerdeling + Vs.Uit.inkParTotaalVoorVerdeling) > 0)
            {
                Vs.iVTLBFoutlocatie = 70;
                rSchFactor = 0.5;
                rParFactor = 0.5;
            }

            // For "G" the par totals are moved onto sch and zeroed, so later steps reading
            // inkParTotaal see zero. The household totals then equal the sch totals in both
            // branches.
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
                Vs.Uit.inkGezTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling;
                Vs.Uit.inkGezTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT;
            }

            if (bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 80;
                // Remaining income starts at each side's TotaalVoorRegeling, including
                // vakantiegeld.
                cSchOverVanInkomen = Vs.Uit.inkSchTotaalVoorRegeling;
                cParOverVanInkomen = Vs.Uit.inkParTotaalVoorRegeling;
            }
        }

        /// <summary>
        /// Computes the WK housing correction. Household size m and the PGL flags choose a minimum
        /// norm from Parameter[105] to [107]. Rent or owner costs plus a service or WOZ part are
        /// capped by age. The correction is the capped cost minus the norm, minus both
        /// huurtoeslagen for rent. It is booked on sch, and only when algCorrBVVwoonlasten is ja
        /// and neither side is Opgenomen.
        /// </summary>
        private static void CorWoonlasten()
        {
            Int32 m = 0;
            Boolean partner = false;
            Double rWoonlast = 0.0;
            Double rWoonlastSchaal = 0.0;
            Double rTmp = 0.0;
            Double rWoonlast2 = 0.0;
            Double rMaxHuur = 0.0;
            Double rCorrHuur = 0.0;

            rWoonlastSchaal = 0;
            m = 1;
            partner = false;

            Vs.Uit.bvvSchVerhogWKCorrectie = 0;
            Vs.Uit.bvvParVerhogWKCorrectie = 0;

            // The output switch copies the input here and is turned off below when an Opgenomen
            // side blocks the correction.
            Vs.Uit.algBVVcorrWoonlasten = Vs.Inv.algCorrBVVwoonlasten;
            Vs.LocalLog("VTLB.dll: Correctie individuele lasten - Correctie woonlasten");

            // m counts sch, each inwonend child and a present partner, so m is 1 only for sch
            // alone.
            m = m + Vs.Inv.kndInwonendAantal;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                ++m;
                partner = true;
            }
            Vs.Uit.bvvAlgMaxServiceKosten = Vs.Parameter[115];
            if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
            {
                rWoonlast = Vs.Parameter[115];
            }
            else
            {
                rWoonlast = Vs.Inv.algUitgServiceKosten;
            }

            // Alone, a PGL sch gets Parameter[106], otherwise [105]. A larger household gets [107]
            // only for a partner pair that is both PGL, otherwise [105].
            if ((m == 1) && bPGL_schLeeftijd)
            {
                rWoonlastSchaal = Vs.Parameter[106];
            }
            if ((m == 1) && (!bPGL_schLeeftijd))
            {
                rWoonlastSchaal = Vs.Parameter[105];
            }
            if (m > 1)
            {
                Vs.iVTLBFoutlocatie = 25;
                if (partner)
                {
                    if (bPGL_schLeeftijd && bPGL_parLeeftijd)
                    {
                        rWoonlastSchaal = Vs.Parameter[107];
                    }
                    else
                    {
                        rWoonlastSchaal = Vs.Parameter[105];
                    }
                }
                else
                {
                    rWoonlastSchaal = Vs.Parameter[105];
                }
            }

            // Rent example: rent 700 plus servicekosten 60 capped by Parameter[115] 50 gives 750.
            // Under an age cap of 800, with norm 300 and toeslagen 200, the correction is 250. A
            // negative result is kept.
            if (Vs.Inv.algUitgHuur > 0)
            {
                Vs.iVTLBFoutlocatie = 40;
                rWoonlast2 = Vs.Inv.algUitgHuur + rWoonlast;
                Vs.Uit.bvvSchVerhogWKServiceKosten = rWoonlast;
                Vs.Uit.bvvSchVerhogWKHuur = rWoonlast2;
                Vs.iVTLBFoutlocatie = 42;
                if (Vs.Uit.schLeeftijd < 23)
                {
                    if (rWoonlast2 > Vs.Parameter[88])
                    {
                        rWoonlast2 = Vs.Parameter[88];
                    }
                }
                else
                {
                    if (rWoonlast2 > Vs.Parameter[87])
                    {
                        rWoonlast2 = Vs.Parameter[87];
                    }
                }
                Vs.Uit.bvvSchVerhogWKHuurMax = rWoonlast2;

                Vs.iVTLBFoutlocatie = 44;
                rMaxHuur = Vs.Inv.schInkHuurtoeslag + Vs.Inv.parInkHuurtoeslag;
                Vs.Uit.bvvParVerhogWKHuur = 0;
                Vs.Uit.bvvSchVerhogWKHuurtoeslag = rMaxHuur;
                Vs.Uit.bvvParVerhogWKHuurtoeslag = 0;

                rCorrHuur = rWoonlast2 - rWoonlastSchaal - rMaxHuur;
            }
            else
            {
                // Without rent, the cost is hypotheek plus WOZ times Parameter[117] / 100,
                // unrounded, capped the same way, and no huurtoeslag is deducted. The WOZ part
                // replaces servicekosten in the output.
                Vs.iVTLBFoutlocatie = 50;
                rTmp = Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100;
                rWoonlast2 = Vs.Inv.algUitgHypotheek_Erfpacht + rTmp;
                Vs.Uit.bvvSchVerhogWKEWWOZWaarde = Vs.Inv.algUitgWOZWaarde;
                Vs.Uit.bvvSchVerhogWKEWPercentage = Vs.Parameter[117];
                Vs.Uit.bvvSchVerhogWKEWOverig = rTmp;
                Vs.Uit.bvvSchVerhogWKHypotheek = rWoonlast2;
                Vs.iVTLBFoutlocatie = 51;
                if (Vs.Uit.schLeeftijd < 23)
                {
                    if (rWoonlast2 > Vs.Parameter[88])
                    {
                        rWoonlast2 = Vs.Parameter[88];
                    }
                }
                else
                {
                    if (rWoonlast2 > Vs.Parameter[87])
                    {
                        rWoonlast2 = Vs.Parameter[87];
                    }
                }
                Vs.Uit.bvvSchVerhogWKHypotheekMax = rWoonlast2;
                rWoonlast = rTmp;
                rCorrHuur = rWoonlast2 - rWoonlastSchaal;
            }

            Vs.iVTLBFoutlocatie = 55;

            Vs.Uit.bvvSchVerhogWKServiceKosten = rWoonlast;
            Vs.Uit.bvvParVerhogWKServiceKosten = 0;
            Vs.Uit.bvvSchVerhogWKMinNormhuur = rWoonlastSchaal;
            Vs.Uit.bvvParVerhogWKMinNormhuur = 0;
            // Either Opgenomen flag blocks the correction and turns the output switch off.
            if (Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa)
            {
                if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) || (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
                {
                    Vs.LocalLog("VTLB.dll: Correctie individuele lasten - Geen correctie woonlasten vanwege schuldenaar of eventuele partner in een inrichting)");
                    Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                    Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    Vs.Uit.algBVVcorrWoonlasten = TJaNee.jnNee;
                }
                else
                {
                    // Both branches book the correction on sch, and the par correction stays zero.
                    if ((cGemeenGoed == "B") && bVerdeling)
                    {
                        Vs.Uit.bvvSchVerhogWKCorrectie = rCorrHuur;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    }
                    else
                    {
                        Vs.Uit.bvvSchVerhogWKCorrectie = rCorrHuur;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    }

                }
            }
            Vs.iVTLBFoutlocatie = 60;
            // An unknown par income under bVerdeling drops the correction after it was set.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.bvvSchVerhogWKCorrectie = 0.0;
                    Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
                }
            }
        }

        /// <summary>
        /// Computes the kindgebonden budget correction when CorStudie found a child below 18, and
        /// the kinderopvang correction when schUitgKinderopvangNoodzaak is ja. The budget sums
        /// per-child parameters under monthly age rules, rounds a fractional total up, and
        /// subtracts the received budgets. The opvang correction is costs minus all four toeslagen,
        /// floored at zero.
        /// </summary>
        private static void CorKinderOpvang()
        {
            Double kinderbudget = 0.0;
            Double kindBudget2 = 0.0;
            Double rCorrectieKindgerelateerdeBudget = 0.0;
            Double corRbKindBudget = 0.0;

            Int32 kndLeeftijd = 0;
            Int32 aantalKinderen = 0;
            Int32 Y = 0;
            Int32 M = 0;
            Int32 D = 0;
            Int32 kndKGBDatum = 0;
            Int32 kndKGBReferentieDatum = 0;
            Int32 kndKGBStartDatumRef = 0;
            Int32 kndKGBEindDatumRef = 0;
            Boolean fCorKndKGB = false;

            Vs.Uit.nomSchKindBudgetCorrectie = 0;
            Vs.Uit.nomParKindBudgetCorrectie = 0;

            Vs.Uit.algBVVcorrKindgebondenbudget = Vs.Inv.algCorrBVVkindgebondenbudget;

            if (bKindOnder18)
            {
                Vs.LocalLog("VTLB.dll: Correctie individuele lasten - Correctie kindgebonden budget");
                kinderbudget = 0;
                kindBudget2 = 0;
                aantalKinderen = 0;

                for (int i = 1; i <= Vs.Inv.kndInwonendAantal; ++i)
                {
                    // Age is measured from the first day of the birth month. kndKGBDatum is the
                    // birthday in the calculation year, and the two Ref dates bound the
                    // calculation month from day 1 to DagenInMaand.
                    kndKGBReferentieDatum = Vs.Kinders[i - 1].GeboorteDatum;
                    Y = VelsaLio.kDatumTijd.GeefJaar(kndKGBReferentieDatum);
                    M = VelsaLio.kDatumTijd.GeefMaand(kndKGBReferentieDatum);
                    D = VelsaLio.kDatumTijd.GeefDag(kndKGBReferentieDatum);
                    kndKGBReferentieDatum = VelsaLio.kDatumTijd.GeefDatum(Y, M, 1);

                    Y = VelsaLio.kDatumTijd.GeefJaar(Vs.iGewensteBerekeningsDatum);
                    kndKGBDatum = VelsaLio.kDatumTijd.GeefDatum(Y, M, D);

                    M = VelsaLio.kDatumTijd.GeefMaand(Vs.iGewensteBerekeningsDatum);
                    kndKGBEindDatumRef = VelsaLio.kDatumTijd.GeefDatum(Y, M, VelsaLio.kDatumTijd.DagenInMaand(M, Y));
                    kndKGBStartDatumRef = VelsaLio.kDatumTijd.GeefDatum(Y, M, 1);

                    kndLeeftijd = VTLBFuncties.Leeftijd(kndKGBReferentieDatum, Vs.iGewensteBerekeningsDatum);

                    Vs.LocalLog("VTLB.dll: KGB Kind#" + (aantalKinderen + 1) + " Geboren op " + VelsaLio.kConv.DatumToStr(Vs.Kinders[i - 1].GeboorteDatum) + " Leeftijd=" + kndLeeftijd.ToString() + " Volgende kalendermaand=" + VelsaLio.kConv.DatumToStr(kndKGBEindDatumRef) + ".");
                    // A child counts up to a Leeftijd value of 18, with two exceptions. Age 0 does
                    // not count when the child was born in the calculation month. Age 18 does not
                    // count when the birthday in the calculation year falls outside the
                    // calculation month.
                    if (kndLeeftijd <= 18)
                    {
                        fCorKndKGB = true;
                        if (kndLeeftijd == 0 && kndKGBReferentieDatum == kndKGBStartDatumRef)
                        {
                            fCorKndKGB = false;
                            Vs.LocalLog("VTLB.dll: geboren in huidige maand.");
                        }
                        if (kndLeeftijd == 18)
                        {
                            if (kndKGBDatum < kndKGBStartDatumRef || kndKGBDatum > kndKGBEindDatumRef)
                            {
                                fCorKndKGB = false;
                                Vs.LocalLog("VTLB.dll: voor huidige maand al 18 geworden.");
                            }
                        }
                        if (fCorKndKGB)
                        {
                            // The first four counted children get Parameter[162] to [165] by
                            // position, and each further child gets Parameter[166]. aantalKinderen
                            // counts only eligible children; for example, five eligible children
                            // add 162, 163, 164, 165 and 166.
                            if (aantalKinderen < 4)
                            {
                                kinderbudget = kinderbudget + Vs.Parameter[162 + aantalKinderen];
                            }
                            else
                            {
                                kinderbudget = kinderbudget + Vs.Parameter[166];
                            }
                            // A child above 12, or exactly 12 with the birthday outside the
                            // calculation month, adds Parameter[167]. By the same rule at 16, it
                            // adds Parameter[168] instead.
                            if (kndLeeftijd > 12 || (kndLeeftijd == 12 && (kndKGBDatum < kndKGBStartDatumRef || kndKGBDatum > kndKGBEindDatumRef)))
                            {
                                Vs.LocalLog("VTLB.dll: Ouder dan 12 of al voor huidige maand 12 geworden.");
                                if (kndLeeftijd > 16 || (kndLeeftijd == 16 && (kndKGBDatum < kndKGBStartDatumRef || kndKGBDatum > kndKGBEindDatumRef)))
                                {

                                    kindBudget2 = kindBudget2 + Vs.Parameter[168];
                                    Vs.LocalLog("VTLB.dll: Ouder dan 16 of al voor huidige maand 16 geworden.");
                                }
                                else
                                {
                                    kindBudget2 = kindBudget2 + Vs.Parameter[167];
                                }
                            }
                            ++aantalKinderen;
                        }
                    }
                }

                // An "O" household without schToeslagPartners and with a positive budget adds
                // Parameter[159] on top.
                if ((cGemeenGoed == "O") && (Vs.Inv.schToeslagPartners != TJaNee.jnJa) && ((kinderbudget + kindBudget2) > 0))
                {
                    kinderbudget = kinderbudget + kindBudget2 + Vs.Parameter[159];
                }
                else
                {
                    kinderbudget = kinderbudget + kindBudget2;
                }

                Vs.LocalLog("VTLB.dll: CorKinderOpvang cKindBudget=" + kinderbudget.ToString());

                // A fractional budget is rounded up: the cast to Int32 drops the fraction and one
                // is added, so 123.4 becomes 124.
                if (VelsaLio.kFloat.Frac(kinderbudget) > 0)
                {
                    kinderbudget = (Int32)kinderbudget + 1;
                }
                Vs.LocalLog("VTLB.dll: CorKinderOpvang cKindBudget afgerond=" + kinderbudget.ToString());

                corRbKindBudget = Vs.Inv.schInkKindBudget + Vs.Inv.parInkKindBudget;

                // The correction is the maximum minus both received budgets, booked on sch. It
                // applies only with algCorrBVVkindgebondenbudget ja and is not floored; an unknown
                // par income under bVerdeling zeroes it.
                rCorrectieKindgerelateerdeBudget = kinderbudget - corRbKindBudget;

                if ((cGemeenGoed == "B") && bVerdeling)
                {
                    Vs.Uit.nomSchKindBudgetMaximaal = kinderbudget;
                    Vs.Uit.nomSchKindBudgetOntvangen = corRbKindBudget;
                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = rCorrectieKindgerelateerdeBudget;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = 0.0;
                        Vs.Uit.nomParKindBudgetCorrectie = 0.0;
                    }
                }
                else
                {
                    Vs.Uit.nomSchKindBudgetMaximaal = kinderbudget;
                    Vs.Uit.nomSchKindBudgetOntvangen = corRbKindBudget;
                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = rCorrectieKindgerelateerdeBudget;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                }
            }

            if (Vs.Inv.schUitgKinderopvangNoodzaak == TJaNee.jnJa)
            {
                Vs.Uit.nomSchKinderopvangTotaleKosten = Vs.Inv.schUitgKinderopvangKosten;
                Vs.Uit.nomParKinderopvangTotaleKosten = 0;
                // The tegemoetkoming sums both sides' Kinderopvangtoeslag and Rijk amounts. Under
                // bVerdeling the net cost is split by the factors; for example, costs 600,
                // toeslagen 450 and factors 0.5 give 75 each.
                Vs.Uit.nomSchKinderOpvangTegemoetkoming = (Vs.Inv.schInkKinderopvangtoeslag + Vs.Inv.parInkKinderopvangtoeslag) + (Vs.Inv.schInkKinderopvangtoeslagRijk + Vs.Inv.parInkKinderopvangtoeslagRijk);
                Vs.Uit.nomParKinderOpvangTegemoetkoming = 0;

                Vs.iVTLBFoutlocatie = 10;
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

            if ((cGemeenGoed == "B") && bVerdeling)
            {
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.nomSchKinderopvangCorrectie = 0.0;
                    Vs.Uit.nomParKinderopvangCorrectie = 0.0;
                }
            }


            // The floors run after the unknown-income reset, so a negative net cost ends as zero.
            if (Vs.Uit.nomSchKinderopvangCorrectie < 0)
            {
                Vs.Uit.nomSchKinderopvangCorrectie = 0;
            }
            if (Vs.Uit.nomParKinderopvangCorrectie < 0)
            {
                Vs.Uit.nomParKinderopvangCorrectie = 0;
            }
        }

        /// <summary>
        /// Builds each side's nominal amount from the reservering and arbeid toeslagen and the
        /// amounts earlier steps left in Vs.Uit. Under bVerdeling with bSamenInRegeling, it
        /// subtracts those components from the remaining income. It then moves one side's shortfall
        /// to the other side, up to the other side's remaining income.
        /// </summary>
        private static void NominaalBedrag()
        {
            Int32 S = 0;
            Double schInkToegForfReservering = 0.0;
            Double vdvNorm = 0.0;
            Double schToegVoorCZ = 0.0;
            Double schToegVoorWerk = 0.0;

            Vs.Uit.nomSchReserveringstoeslag = 0;
            Vs.Uit.nomParReserveringstoeslag = 0;



            // S selects the parameter index: 83 when both sides are Opgenomen, 82 otherwise.
            if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) && (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
            {
                S = 83;
            }
            else
            {
                S = 82;
            }

            // Under bVerdeling each Opgenomen side gets Parameter[S] / 6 / 2, whether or not
            // bSamenInRegeling holds. Otherwise only an Opgenomen sch gets an amount: Parameter[S]
            // / 6 for "G", Parameter[82] / 6 for others. For example, 600 gives 50 per side, or
            // 100.
            if ((cGemeenGoed == "B") && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;
                if (!bSamenInRegeling)
                {
                    Vs.iVTLBFoutlocatie = 12;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[S] * 1.0 / 6 / 2;
                    }
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[S] * 1.0 / 6 / 2;
                    }
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 14;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[S] * 1.0 / 6 / 2;
                    }
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[S] * 1.0 / 6 / 2;
                    }
                }
            }
            else
            {
                Vs.iVTLBFoutlocatie = 20;
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    if (cGemeenGoed == "G")
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[S] * 1.0 / 6;
                    }
                    else
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[82] * 1.0 / 6;
                    }
                }
            }



            // Each working side gets Parameter[69] under bVerdeling. Outside it, a working par
            // adds onto sch only for "G".
            if (bSchWerk || bParWerk)
            {
                Vs.iVTLBFoutlocatie = 30;
                if ((cGemeenGoed == "B") && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 32;
                    if (bSchWerk && bParWerk)
                    {
                        Vs.iVTLBFoutlocatie = 38;
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                        Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
                    }
                    if (bSchWerk && !bParWerk)
                    {
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                    }
                    if (!bSchWerk && bParWerk)
                    {
                        Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
                    }
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 50;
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

            // The housing excedent from BeslagVrijeVoet counts only with
            // algUitgCorrWoonkostenBovenMax ja.
            if (Vs.Inv.algUitgCorrWoonkostenBovenMax != TJaNee.jnJa)
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = 0;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
            }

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
            // These four were set in this method after the last RondAllesAf, so they pass through
            // lokRondAf2 before the sums.
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);

            Vs.iVTLBFoutlocatie = 70;
            // WoonkostenOnderMinimum is the only component subtracted; every other component adds.
            Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchArbeidstoeslag + Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomSchWoonkostMaxHuurtoeslag - Vs.Uit.nomSchWoonkostenOnderMinimum + Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchAlimentatieCorrectie + Vs.Uit.nomSchOverigeCorrecties + Vs.Uit.nomSchBeschermBudgetCorrectie + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL;
            Vs.iVTLBFoutlocatie = 80;
            Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParArbeidstoeslag + Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomParWoonkostMaxHuurtoeslag - Vs.Uit.nomParWoonkostenOnderMinimum + Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParAlimentatieCorrectie + Vs.Uit.nomParOverigeCorrecties + Vs.Uit.nomParBeschermBudgetCorrectie + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL;
            Vs.iVTLBFoutlocatie = 100;
            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnNee;

            // Each component is taken from the remaining income in this order, with a zero floor
            // after each. Once a side reaches zero, its remaining components no longer reduce it.
            if (bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 110;

                Vs.iVTLBFoutlocatie = 120;
                cSchOverVanInkomen = cSchOverVanInkomen - Vs.Uit.nomSchArbeidstoeslag;
                cParOverVanInkomen = cParOverVanInkomen - Vs.Uit.nomParArbeidstoeslag;
                if (cSchOverVanInkomen < 0)
                {
                    cSchOverVanInkomen = 0;
                }
                if (cParOverVanInkomen < 0)
                {
                    cParOverVanInkomen = 0;
                }
                Vs.iVTLBFoutlocatie = 125;
                cSchOverVanInkomen = cSchOverVanInkomen - Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw;
                cParOverVanInkomen = cParOverVanInkomen - Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw;
                if (cSchOverVanInkomen < 0)
                {
                    cSchOverVanInkomen = 0;
                }
                if (cParOverVanInkomen < 0)
                {
                    cParOverVanInkomen = 0;
                }
                Vs.iVTLBFoutlocatie = 130;
                cSchOverVanInkomen = cSchOverVanInkomen - Vs.Uit.nomSchWoonkostMaxHuurtoeslag;
                cParOverVanInkomen = cParOverVanInkomen - Vs.Uit.nomParWoonkostMaxHuurtoeslag;
                if (cSchOverVanInkomen < 0)
                {
                    cSchOverVanInkomen = 0;
                }
                if (cParOverVanInkomen < 0)
                {
                    cParOverVanInkomen = 0;
                }
                Vs.iVTLBFoutlocatie = 140;
                cSchOverVanInkomen = cSchOverVanInkomen - (Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar +
                    Vs.Uit.nomSchAutoReiskostAndere);
                cParOverVanInkomen = cParOverVanInkomen - (Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar +
                    Vs.Uit.nomParAutoReiskostAndere);
                if (cSchOverVanInkomen < 0)
                {
                    cSchOverVanInkomen = 0;
                }
                if (cParOverVanInkomen < 0)
                {
                    cParOverVanInkomen = 0;
                }
                Vs.iVTLBFoutlocatie = 150;
                cSchOverVanInkomen = cSchOverVanInkomen - Vs.Uit.nomSchKinderopvangCorrectie;
                cParOverVanInkomen = cParOverVanInkomen - Vs.Uit.nomParKinderopvangCorrectie;
                if (cSchOverVanInkomen < 0)
                {
                    cSchOverVanInkomen = 0;
                }
                if (cParOverVanInkomen < 0)
                {
                    cParOverVanInkomen = 0;
                }
                Vs.iVTLBFoutlocatie = 160;
                cSchOverVanInkomen = cSchOverVanInkomen - Vs.Uit.nomSchStudieKostenCorrectie;
                cParOverVanInkomen = cParOverVanInkomen - Vs.Uit.nomParStudieKostenCorrectie;
                if (cSchOverVanInkomen < 0)
                {
                    cSchOverVanInkomen = 0;
                }
                if (cParOverVanInkomen < 0)
                {
                    cParOverVanInkomen = 0;
                }
                Vs.iVTLBFoutlocatie = 170;
                cSchOverVanInkomen = cSchOverVanInkomen - Vs.Uit.nomSchAlimentatieCorrectie;
                cParOverVanInkomen = cParOverVanInkomen - Vs.Uit.nomParAlimentatieCorrectie;
                if (cSchOverVanInkomen < 0)
                {
                    cSchOverVanInkomen = 0;
                }
                if (cParOverVanInkomen < 0)
                {
                    cParOverVanInkomen = 0;
                }
                Vs.iVTLBFoutlocatie = 175;
                cSchOverVanInkomen = cSchOverVanInkomen - Vs.Uit.nomSchOverigeCorrecties;
                cParOverVanInkomen = cParOverVanInkomen - Vs.Uit.nomParOverigeCorrecties;
                if (cSchOverVanInkomen < 0)
                {
                    cSchOverVanInkomen = 0;
                }
                if (cParOverVanInkomen < 0)
                {
                    cParOverVanInkomen = 0;
                }
                Vs.iVTLBFoutlocatie = 177;
                cSchOverVanInkomen = cSchOverVanInkomen - Vs.Uit.nomSchBeschermBudgetCorrectie;
                cParOverVanInkomen = cParOverVanInkomen - Vs.Uit.nomParBeschermBudgetCorrectie;
                if (cSchOverVanInkomen < 0)
                {
                    cSchOverVanInkomen = 0;
                }
                if (cParOverVanInkomen < 0)
                {
                    cParOverVanInkomen = 0;
                }
                Vs.iVTLBFoutlocatie = 178;
                cSchOverVanInkomen = cSchOverVanInkomen - Vs.Uit.nomSchCorrBVVindividueleLasten;
                cParOverVanInkomen = cParOverVanInkomen - Vs.Uit.nomParCorrBVVindividueleLasten;
                if (cSchOverVanInkomen < 0)
                {
                    cSchOverVanInkomen = 0;
                }
                if (cParOverVanInkomen < 0)
                {
                    cParOverVanInkomen = 0;
                }
                Vs.iVTLBFoutlocatie = 179;
                cSchOverVanInkomen = cSchOverVanInkomen - Vs.Uit.nomSchCorrBVVPGL;
                cParOverVanInkomen = cParOverVanInkomen - Vs.Uit.nomParCorrBVVPGL;
                if (cSchOverVanInkomen < 0)
                {
                    cSchOverVanInkomen = 0;
                }
                if (cParOverVanInkomen < 0)
                {
                    cParOverVanInkomen = 0;
                }

                Vs.iVTLBFoutlocatie = 180;
                // If only sch has income left, par's shortfall is its reservering, woonkost,
                // kinderopvang, studie, individuele lasten and PGL components minus par's income
                // above its BVV. A positive shortfall is taken from sch's remainder, capped at it,
                // and reaching the cap sets nomAlgOverhevelingIndicatie.
                schInkToegForfReservering = 0;
                if ((cSchOverVanInkomen > 0) && (cParOverVanInkomen <= 0))
                {
                    vdvNorm = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.bvvParBeslagVrijeVoet;
                    if (vdvNorm < 0)
                    {
                        vdvNorm = 0;
                    }
                    schToegVoorCZ = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParWoonkostMaxHuurtoeslag + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL;
                    // Example: par income 1100 against BVV 1000 leaves 100. Components of 250 give
                    // a shortfall of 150. With sch remaining 300, the transfer is 150 and sch
                    // keeps 150.
                    schInkToegForfReservering = schToegVoorCZ - vdvNorm;
                    if (schInkToegForfReservering > 0)
                    {
                        if (cSchOverVanInkomen < schInkToegForfReservering)
                        {
                            schInkToegForfReservering = cSchOverVanInkomen;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                        {
                            cSchOverVanInkomen = cSchOverVanInkomen - schInkToegForfReservering;
                        }
                    }
                    else
                    {
                        schInkToegForfReservering = 0;
                    }
                }
                // Mirror case for sch, used only when par alone has income left; the two
                // conditions cannot both hold.
                Vs.iVTLBFoutlocatie = 190;
                schToegVoorWerk = 0;
                if ((cParOverVanInkomen > 0) && (cSchOverVanInkomen <= 0))
                {
                    schToegVoorWerk = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.bvvSchBeslagVrijeVoet;
                    if (schToegVoorWerk < 0)
                    {
                        schToegVoorWerk = 0;
                    }
                    vdvNorm = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchWoonkostMaxHuurtoeslag + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL;
                    schToegVoorWerk = vdvNorm - schToegVoorWerk;
                    if (schToegVoorWerk > 0)
                    {
                        if (cParOverVanInkomen < schToegVoorWerk)
                        {
                            schToegVoorWerk = cParOverVanInkomen;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                        {
                            cParOverVanInkomen = cParOverVanInkomen - schToegVoorWerk;
                        }
                    }
                    else
                    {
                        schToegVoorWerk = 0;
                    }
                }
                // Each side subtracts its own Overheveling and adds the other's. For example, a
                // par Overheveling of 150 and a sch one of 0 give sch nominal +150 and par nominal
                // -150.
                Vs.Uit.nomSchTotaleOverheveling = schToegVoorWerk;
                Vs.Uit.nomParTotaleOverheveling = schInkToegForfReservering;
                Vs.iVTLBFoutlocatie = 195;
                Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchNominaalBedrag - Vs.Uit.nomSchTotaleOverheveling + Vs.Uit.nomParTotaleOverheveling;
                Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParNominaalBedrag - Vs.Uit.nomParTotaleOverheveling + Vs.Uit.nomSchTotaleOverheveling;
            }
        }

        /// <summary>
        /// Sets each side's vrij te laten bedrag: BVV plus nominal amount, never below the BVV,
        /// minus a monthly vakantiegeld deduction, floored at zero. The yearly retained
        /// vakantiegeld is twelve times that deduction.
        /// </summary>
        private static void VrijTeLaten()
        {
            Double bvvVorigeSchBedrag = 0.0;
            Double bvvVorigeParBedrag = 0.0;

            Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.nomSchNominaalBedrag;
            Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.nomParNominaalBedrag;

            // A negative nominal amount cannot push the result below the BVV.
            if (Vs.Uit.vtlbSchBVVPlusNomBedrag < Vs.Uit.bvvSchBeslagVrijeVoet)
            {
                Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet;
            }
            if (Vs.Uit.vtlbParBVVPlusNomBedrag < Vs.Uit.bvvParBeslagVrijeVoet)
            {
                Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet;
            }

            Vs.iVTLBFoutlocatie = 10;
            // The base incomes are the sources that carry vakantiegeld, as in Inkomen. Outside "B"
            // with bSamenInRegeling, par's base is zeroed; for "G" it is first added to sch.
            bvvVorigeSchBedrag = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
            bvvVorigeParBedrag = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
            if ((cGemeenGoed != "B") || !bSamenInRegeling)
            {
                if (cGemeenGoed == "G")
                {
                    bvvVorigeSchBedrag = bvvVorigeSchBedrag + bvvVorigeParBedrag;
                }
                bvvVorigeParBedrag = 0;
            }
            // The deduction base is the smaller of the income base and the 95 norm minus the
            // Res_Arb_Vak deduction, divided by 0.95. p is 1 when an arbeidstoeslag was granted,
            // else 0.95. For example, norm 1140, deduction 0 and income 2000 give 1200, times 0.08
            // is 96, and times 0.95 is 91.20.
            Double vakGeldSchaalBedrag = Vs.Uit.bvvSch95Bijstandsnorm - Res_Arb_Vak_bvvSchAftrekInkPartner;
            if (bvvVorigeSchBedrag < vakGeldSchaalBedrag)
            {
                vakGeldSchaalBedrag = bvvVorigeSchBedrag;
            }

            vakGeldSchaalBedrag = vakGeldSchaalBedrag / 0.95;

            Double p = 0.95;
            if (Vs.Uit.nomSchArbeidstoeslag > 0)
            {
                p = 1;
            }
            Vs.Uit.vtlbSchInhoudVakantieGeld = p * (cVakGeldParam * vakGeldSchaalBedrag);

            Vs.iVTLBFoutlocatie = 20;
            // Same rule for par, using its own norm, deduction and arbeidstoeslag. A zeroed par
            // base gives a zero par deduction.
            vakGeldSchaalBedrag = Vs.Uit.bvvPar95Bijstandsnorm - Res_Arb_Vak_bvvParAftrekInkPartner;
            if (bvvVorigeParBedrag < vakGeldSchaalBedrag)
            {
                vakGeldSchaalBedrag = bvvVorigeParBedrag;
            }

            vakGeldSchaalBedrag = vakGeldSchaalBedrag / 0.95;

            p = 0.95;
            if (Vs.Uit.nomParArbeidstoeslag > 0)
            {
                p = 1;
            }
            Vs.Uit.vtlbParInhoudVakantieGeld = p * (cVakGeldParam * vakGeldSchaalBedrag);

            Vs.iVTLBFoutlocatie = 30;

            // The zero floors keep a large vakantiegeld deduction from making the amount negative.
            Vs.Uit.vtlbSchVrijTeLatenBedrag = Vs.Uit.vtlbSchBVVPlusNomBedrag - Vs.Uit.vtlbSchInhoudVakantieGeld;
            Vs.Uit.vtlbParVrijTeLatenBedrag = Vs.Uit.vtlbParBVVPlusNomBedrag - Vs.Uit.vtlbParInhoudVakantieGeld;

            if (Vs.Uit.vtlbSchVrijTeLatenBedrag < 0)
            {
                Vs.Uit.vtlbSchVrijTeLatenBedrag = 0;
            }
            if (Vs.Uit.vtlbParVrijTeLatenBedrag < 0)
            {
                Vs.Uit.vtlbParVrijTeLatenBedrag = 0;
            }
            Vs.iVTLBFoutlocatie = 40;
            // Twelve months of the deduction: 91.20 gives 1094.40.
            Vs.Uit.vtlbSchBehoudenVakantieGeld = Vs.Uit.vtlbSchInhoudVakantieGeld * 12;
            Vs.Uit.vtlbParBehoudenVakantieGeld = Vs.Uit.vtlbParInhoudVakantieGeld * 12;
        }

        /// <summary>
        /// Passes every output amount, plus both Res_Arb_Vak fields, by ref to
        /// VTLBFuncties.lokRondAf2. It runs on all fields after every step and inside Inkomen. Each
        /// call appends " [RAA]" to sVTLBFoutlocatie; DoVTLBBerekening2101 overwrites that string
        /// before each step, while the calls inside Inkomen leave several markers.
        /// </summary>
        private static void RondAllesAf()
        {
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
            // The static deductions are included because VrijTeLaten reads them after several more
            // rounds.
            VTLBFuncties.lokRondAf2(ref VTLBBerekening2101.Res_Arb_Vak_bvvSchAftrekInkPartner);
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
            VTLBFuncties.lokRondAf2(ref VTLBBerekening2101.Res_Arb_Vak_bvvParAftrekInkPartner);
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
        }



    }
}
