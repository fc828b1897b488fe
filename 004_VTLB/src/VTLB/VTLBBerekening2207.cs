/*
 * Computes the monthly amounts in Vs.Uit for a debtor and, if present, a partner, ending with the
 * vrij te laten bedrag. It reads the Vs.Inv inputs, the child list in Vs.Kinders and the numbered
 * Vs.Parameter values. DoVTLBBerekening2207 validates the input, sorts the household into
 * cGemeenGoed and several static flags, then runs the calculation steps in a fixed order with
 * RondAllesAf after each. The steps pass results on through Vs.Uit and the static fields, so their
 * order matters: CorIndividueleLasten sets the split factors later steps multiply by, and
 * BeslagVrijeVoet gets the BVV from an outside BerekenBVV call.
 */
using VelsaLio;
using System;
using Vtlb.vBVV;

namespace VTLB
{
    /// <summary>
    /// Berekening van het vrij te laten bedrag voor schuldenaar en eventuele partner.
    /// </summary>
    internal class VTLBBerekening2207
    {
        /// <summary>
        /// True only for a partner household without gemeenschap van goederen in which debtor and
        /// partner are both, or both not, opgenomen in an inrichting. Most steps test it together
        /// with cGemeenGoed == "B" to choose between separate amounts per person and one combined
        /// amount on the debtor fields.
        /// </summary>
        private static bool bVerdeling = false;
        /// <summary>
        /// True for "G" households and for every household without a partner; for "B" it copies
        /// schSamenInRegeling. Together with bVerdeling it decides whether BVV and corrections are
        /// collected in the AftrekVanInkomen totals and whether NominaalBedrag moves amounts
        /// between the two persons; VrijTeLaten uses it to pick the minimumdeel branch.
        /// </summary>
        private static bool bSamenInRegeling = false;
        /// <summary>
        /// Household class set in DoVTLBBerekening2207: "G" for a partner with gemeenschap van
        /// goederen, "B" for a partner without it, "O" for no partner and at least one child under
        /// 18, "A" otherwise. Every step compares it as a string, so a new value would need its own
        /// branch in each step that tests it.
        /// </summary>
        private static string cGemeenGoed = "";
        /// <summary>
        /// Parameter[114] as a fraction, so a parameter of 8 gives 0.08. Inkomen multiplies
        /// grossed-up income by it, and VrijTeLaten both multiplies by it and divides by it when a
        /// manual vakantiegeld amount was entered.
        /// </summary>
        private static double cVakGeldParam = 0;
        /// <summary>
        /// Debtor share for every split that multiplies by a factor. DoVTLBBerekening2207 sets it
        /// to 1, Inkomen to 0.5 when combined income is positive, and CorIndividueleLasten replaces
        /// it with the debtor's part of BVV plus werk-auto income. In each of those assignments
        /// rSchFactor + rParFactor equals 1, so split amounts add back up to the whole.
        /// </summary>
        private static double rSchFactor = 0; // factor voor verdeling van correctie individuele lasten
        /// <summary>
        /// Partner share and the complement of rSchFactor in each assignment: 0, then 0.5, then the
        /// partner's part of BVV plus werk-auto income.
        /// </summary>
        private static double rParFactor = 0;

        /// <summary>
        /// True when the debtor has a positive amount in at least one of six income fields and
        /// schWerkMinimaal18uur is jnJa; NominaalBedrag grants Parameter[69] as arbeidstoeslag on
        /// it.
        /// </summary>
        private static bool bSchWerk = false;
        /// <summary>
        /// Partner counterpart of bSchWerk, forced to false when no partner is present.
        /// </summary>
        private static bool bParWerk = false;

        /// <summary>
        /// Running total of the debtor's BVV and nominal corrections. BeslagVrijeVoet and
        /// NominaalBedrag add to it with += only when bVerdeling and bSamenInRegeling both hold.
        /// NominaalBedrag subtracts it from the debtor's income to see what is left for covering
        /// the partner's shortfall.
        /// </summary>
        private static double cSchAftrekVanInkomen = 0;
        /// <summary>
        /// Partner counterpart of cSchAftrekVanInkomen, used the same way against the partner's
        /// income.
        /// </summary>
        private static double cParAftrekVanInkomen = 0;
        /// <summary>
        /// Set when at least one inwonend child is under 18 on the calculation date;
        /// CorKindGebondenbudget does nothing without it.
        /// </summary>
        private static bool bKindOnder18 = false;
        /// <summary>
        /// Number of inwonende children under 18 on the calculation date. It chooses "O" over "A"
        /// when there is no partner, is passed to BerekenBVV, and picks the with-child caps in
        /// CorIndividueleLasten.
        /// </summary>
        private static int iKndAfhankelijkOnder18 = 0;
        /// <summary>
        /// Result of kLeeftijd.IsPensioenGerechtigd for the debtor on the calculation date. It
        /// selects the normhuur in CorWoonlasten and enables the extra correction in
        /// CorExtraPensioengerechtigd.
        /// </summary>
        private static bool bPGL_schLeeftijd = false;
        /// <summary>
        /// Partner counterpart; it stays false without a partner, so the both-pensioengerechtigd
        /// cases cannot apply then.
        /// </summary>
        private static bool bPGL_parLeeftijd = false;

        /// <summary>
        /// Set in BeslagVrijeVoet when an inrichting norm replaced the standard 95% norm.
        /// CorIndividueleLasten then caps the total BVV at the printed norm and drops both
        /// werk-auto amounts.
        /// </summary>
        private static bool bInrichtingsnormVanToepassing = false;
        /// <summary>
        /// Woonlasten part left to the nominal amount. BeslagVrijeVoet resets and sets it, and
        /// NominaalBedrag splits it into nomSchWoonkostMaxHuurtoeslag and
        /// nomParWoonkostMaxHuurtoeslag.
        /// </summary>
        private static double cWoonkostenCorrectieNominaal = 0;

        /// <summary>
        /// Returns 0 when every step ran, or the nonzero result of Vs.FoutMelden that stopped the
        /// run. Static fields are reset first because they keep their values from the previous call
        /// and several are only added to later. An exception from a step, such as the one
        /// BeslagVrijeVoet throws when the BVV response fails, is not caught here and leaves this
        /// method.
        /// </summary>
        public static int DoVTLBBerekening2207()
        {
            int iRet = 0;
            int k = 0;

            Vs.LocalLog("VTLB.dll: DoVTLBBerekening2207", false);

            // Defaults before classification: no split, and the debtor carries everything.
            // bVerdeling and bSamenInRegeling are set again below, and Inkomen overwrites the
            // factors before any step multiplies by them.
            bVerdeling = false;
            bSamenInRegeling = false;
            rSchFactor = 1.0;
            rParFactor = 0.0;

            // Example: Parameter[114] = 8 gives cVakGeldParam 0.08. It is read once per run, so
            // Inkomen and VrijTeLaten use the same value.
            cVakGeldParam = Vs.Parameter[114] / 100.0;
            bSchWerk = false;
            bParWerk = false;
            // These totals are only ever added to with +=, so without this reset a second run
            // would start from the previous run's BVV and corrections.
            cSchAftrekVanInkomen = 0.0;
            cParAftrekVanInkomen = 0.0;
            bInrichtingsnormVanToepassing = false;

            bKindOnder18 = false;
            iKndAfhankelijkOnder18 = 0;

            // sVTLBFoutlocatie and iVTLBFoutlocatie are set before each stage and inside the
            // steps, so after a failure they hold the last stage and position reached. A nonzero
            // result from ControleerInvoer returns here, before InitUitvoer or any calculation
            // step runs.
            Vs.sVTLBFoutlocatie = "controle invoer";
            k = ControleerInvoer();
            if (k != 0)
            {
                iRet = k;
                return iRet;
            }

            // The ExtraPeriodiekSalaris of these eight income objects, four for the debtor and
            // four for the partner, is cleared before Inkomen reads the Netto values of the same
            // objects.
            Vs.Inv.schInkWerkZonderAfzVGEx.ExtraPeriodiekSalaris = 0;
            Vs.Inv.schInkZWEx.ExtraPeriodiekSalaris = 0;
            Vs.Inv.schInkPensioenEx.ExtraPeriodiekSalaris = 0;
            Vs.Inv.schInkOverigeNettoZonderAfzVGEx.ExtraPeriodiekSalaris = 0;

            Vs.Inv.parInkWerkZonderAfzVGEx.ExtraPeriodiekSalaris = 0;
            Vs.Inv.parInkZWEx.ExtraPeriodiekSalaris = 0;
            Vs.Inv.parInkPensioenEx.ExtraPeriodiekSalaris = 0;
            Vs.Inv.parInkOverigeNettoZonderAfzVGEx.ExtraPeriodiekSalaris = 0;

            // Counts inwonende children whose Leeftijd on the calculation date is below 18, going
            // from the last child to the first. The i <= Count guard keeps Kinders[i - 1] in
            // range. Example: three children with Leeftijd 17, 18 and 5 give
            // iKndAfhankelijkOnder18 = 2 and bKindOnder18 true.
            for (int i = Vs.Inv.kndInwonendAantal; i > 0; i--)
            {
                Vs.sVTLBFoutlocatie = "bepalen aantal afhankelijke kind < 18 " + kConv.IntToStr(i);
                if (i <= Vs.Kinders.Count)
                {
                    if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                    {
                        iKndAfhankelijkOnder18 = iKndAfhankelijkOnder18 + 1;
                        bKindOnder18 = true;
                    }
                }
            }

            Vs.sVTLBFoutlocatie = "bepalen gemeengoed";

            // With a partner the class is "G", always samen in regeling, or "B", samen in regeling
            // only when schSamenInRegeling is jnJa. Without a partner it is "O" when a child under
            // 18 lives in, otherwise "A", and both of those are samen in regeling.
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
                // When parInkomenBekend is jnAuto, code 24 is passed to Vs.FoutMelden and a 0
                // result lets the run go on. Several split-case steps later zero their corrections
                // for this same jnAuto value.
                if (Vs.Inv.parInkomenBekend == TJaNee.jnAuto)
                {
                    k = Vs.FoutMelden(24, "", 0, ""); // Onbekend of er Partnertoeslag wordt ontvangen
                    if (k != 0)
                    {
                        iRet = k;
                        return iRet;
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

            // bVerdeling is only set for "B" households in which both persons have the same
            // inrichting status. With a mixed status, one in an inrichting and the other not, it
            // stays false, and the household goes through the debtor-only branches.
            Vs.iVTLBFoutlocatie = 1;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                if (Vs.Inv.schGemeenschapVanGoederen != TJaNee.jnJa)
                {
                    if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                     || (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting != TJaNee.jnJa))
                    {
                        bVerdeling = true;
                    }
                }
            }

            Vs.iVTLBFoutlocatie = 3;
            // A person counts as working only when one of the six income amounts is positive and
            // the at-least-18-hours flag is jnJa. Example: schInkWerk 1500 with
            // schWerkMinimaal18uur jnNee leaves bSchWerk false.
            bSchWerk = ((Vs.Inv.schInkWerk > 0 || Vs.Inv.schInkNettoOverige > 0 || Vs.Inv.schInkNettoOverigeVT > 0 || Vs.Inv.schInkLoonbestanddelen > 0 || Vs.Inv.schInkWerkZonderAfzVG > 0 || Vs.Inv.schInkOverigeNettoZonderAfzVG > 0) && Vs.Inv.schWerkMinimaal18uur == TJaNee.jnJa);
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                bParWerk = ((Vs.Inv.parInkWerk > 0 || Vs.Inv.parInkNettoOverige > 0 || Vs.Inv.parInkNettoOverigeVT > 0 || Vs.Inv.parInkLoonbestanddelen > 0 || Vs.Inv.parInkWerkZonderAfzVG > 0 || Vs.Inv.parInkOverigeNettoZonderAfzVG > 0) && Vs.Inv.parWerkMinimaal18uur == TJaNee.jnJa);
            }
            else
            {
                bParWerk = false;
            }

            Vs.sVTLBFoutlocatie = "init uitvoer";
            Vs.iVTLBFoutlocatie = 1;
            // Runs after validation and classification and before the first Vs.Uit assignment
            // below, so any Vs.Uit field that no later step assigns keeps what this call leaves
            // there.
            VTLBFuncties.InitUitvoer();

            Vs.sVTLBFoutlocatie = "leeftijd schuldenaar";
            Vs.iVTLBFoutlocatie = 1;
            // A failing Leeftijd call is passed to Vs.FoutMelden as code 10. If that returns 0,
            // the run goes on with whatever schLeeftijd then holds, and CorWoonlasten and
            // BeslagVrijeVoet compare that value with 23.
            try
            {
                Vs.Uit.schLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.schGeboortedatum, Vs.iGewensteBerekeningsDatum);
            }
            catch (Exception ex)
            {
                k = Vs.FoutMelden(10, ex.Message, 0, ""); // #10: Leeftijd schuldenaar niet te bepalen
                if (k != 0)
                {
                    iRet = k;
                    return iRet;
                }
            }

            Vs.sVTLBFoutlocatie = "bepalen pensioengerechtigde leeftijd";

            Vs.iVTLBFoutlocatie = 1;
            // Determined separately from the age above. The flag drives the normhuur choice in
            // CorWoonlasten and the PGL correction.
            bPGL_schLeeftijd = kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.schGeboortedatum, Vs.bOutputDebugInfo);

            Vs.LocalLog("VTLB.dll: schLeeftijd=" + kConv.IntToStr(Vs.Uit.schLeeftijd), false);
            Vs.LocalLog("VTLB.dll: bPGL_schLeeftijd=" + kConv.BoolToTxt(bPGL_schLeeftijd), false);

            Vs.sVTLBFoutlocatie = "leeftijd partner";

            Vs.iVTLBFoutlocatie = 1;
            // Cleared first so a run without a partner does not keep the previous run's partner
            // age and flag. Inside the try both are set together, and a failure goes to
            // Vs.FoutMelden as code 11 under the same continue-on-0 rule.
            Vs.Uit.parLeeftijd = 0;
            bPGL_parLeeftijd = false;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                try
                {
                    Vs.Uit.parLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.parGeboortedatum, Vs.iGewensteBerekeningsDatum);
                    bPGL_parLeeftijd = kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.parGeboortedatum, Vs.bOutputDebugInfo);

                    Vs.LocalLog("VTLB.dll: parLeeftijd=" + kConv.IntToStr(Vs.Uit.parLeeftijd), false);
                    Vs.LocalLog("VTLB.dll: bPGL_parLeeftijd=" + kConv.BoolToTxt(bPGL_parLeeftijd), false);
                }
                catch (Exception ex)
                {
                    k = Vs.FoutMelden(11, ex.Message, 0, ""); // #11: Leeftijd partner niet te bepalen
                    if (k != 0)
                    {
                        iRet = k;
                        return iRet;
                    }
                }
            }

            // schHuwelijk is only filled for "G" households whose marriage year reaches the
            // threshold in the condition. ControleerInvoer has already checked that year against
            // both birth years and the calculation date.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && cGemeenGoed == "G" && Vs.Inv.schJaarHuwelijk >= 2018)
            {
                Vs.Uit.schHuwelijk = Vs.Inv.schJaarHuwelijk;
            }

            // The steps run in this order because each reads what earlier ones wrote.
            // CorWoonlasten, CorZiekten and CorKindGebondenbudget feed the totals in
            // CorIndividueleLasten, BeslagVrijeVoet supplies the BVV it divides, and
            // CorIndividueleLasten sets the factors used by the steps after it. RondAllesAf after
            // each step means the next step starts from cent-rounded Vs.Uit values.
            Vs.sVTLBFoutlocatie = "fnInkomen";
            Vs.iVTLBFoutlocatie = 1;
            Inkomen();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "CorWoonlasten";
            Vs.iVTLBFoutlocatie = 1;
            CorWoonlasten();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorZiekten";
            Vs.iVTLBFoutlocatie = 1;
            CorZiekten();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorKindGebondenbudget";
            Vs.iVTLBFoutlocatie = 1;
            CorKindGebondenbudget();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnBeslagVrijeVoet";
            Vs.iVTLBFoutlocatie = 1;
            // Needs schLeeftijd and iKndAfhankelijkOnder18 from above. It changes Vs.Inv fields
            // for the duration of the outside call and puts the saved values back afterwards.
            BeslagVrijeVoet(); // BVV tot 95% nominaal bedrag
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorIndividueleLasten";
            Vs.iVTLBFoutlocatie = 1;
            CorIndividueleLasten(); // CorrectieIndividueleLasten
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorExtraPensioengerechtigd";
            Vs.iVTLBFoutlocatie = 1;
            CorExtraPensioengerechtigd();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorOverig";
            Vs.iVTLBFoutlocatie = 1;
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
            CorEigenRisZiektenNw();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnNominaalBedrag";
            Vs.iVTLBFoutlocatie = 1;
            // Runs after all correction steps because it sums their nom fields. It also moves
            // amounts between debtor and partner when both bVerdeling and bSamenInRegeling hold.
            NominaalBedrag(); // Bedrag
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnVrijTeLaten";
            Vs.iVTLBFoutlocatie = 1;
            // Last step: it subtracts the vakantiegeld part from BVV plus the nominal amount,
            // giving the vrij te laten bedrag per person.
            VrijTeLaten();
            RondAllesAf();

            return iRet;
        }

        /// <summary>
        /// Controleert de invoer. Geeft 0 terug, of het resultaat van de foutmelding.
        /// N.B Error code 20 gaat naar rode cell in Berekening
        /// </summary>
        public static int ControleerInvoer()
        {
            // error-catching:
            string ec = "";  // tekstuele omschrijving in de foutmelding
            string ecStrComplementTxt = ""; // stringtekst die mits aanwezig integraal wordt meegestuurd in een foutmeling

            // Each failing check sets iRet to a code and jumps to EindeControle. Leaving the try
            // runs the finally, which passes the code, k and ecStrComplementTxt to Vs.FoutMelden
            // and replaces iRet with its result. The caller therefore receives FoutMelden's
            // answer, and a 0 from it lets the calculation continue. Checks run in order and stop
            // at the first failure.
            int iRet = 0;
            // k carries the offending value: a birth date, a child count or a child number.
            int k = 0;

            ec = "";
            k = 0;

            Vs.LocalLog("VTLB.dll: ControleerInvoer", false);

            try
            {
                // -------------------------------------------------------------------------------
                // Controle persoonlijke gegevens
                // -------------------------------------------------------------------------------

                if (Vs.Inv.schGeboortedatum <= 0 || kConv.DatumToStr(Vs.Inv.schGeboortedatum) == "")
                {
                    // Code 10 applies to a debtor birth date of 0 or less, or one for which
                    // kConv.DatumToStr returns no text; the raw date goes out in k.
                    Vs.LocalLog("VTLB.dll: Vs.Inv.schGeboortedatum == " + kConv.IntToStr(Vs.Inv.schGeboortedatum), false);
                    iRet = 10;
                    k = Vs.Inv.schGeboortedatum;
                    goto EindeControle;
                }

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    if (Vs.Inv.parGeboortedatum <= 0 || kConv.DatumToStr(Vs.Inv.parGeboortedatum) == "")
                    {
                        // Code 11 is the same test for the partner, made only when a partner is
                        // present.
                        Vs.LocalLog("VTLB.dll: Vs.Inv.parGeboortedatum == " + kConv.IntToStr(Vs.Inv.parGeboortedatum), false);
                        iRet = 11;
                        k = Vs.Inv.parGeboortedatum;
                        goto EindeControle;
                    }
                }

                // -------------------------------------------------------------------------------
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnAuto)
                     || (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnAuto && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
                    {
                        // Code 25 applies when one person's inrichting flag is jnJa and the
                        // other's is jnAuto. jnJa together with jnNee passes here and later makes
                        // bVerdeling false.
                        Vs.LocalLog("VTLB.dll: schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting.ToString(), false);
                        Vs.LocalLog("VTLB.dll: parhOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting.ToString(), false);
                        // Schuldenaar en/of partner ontvangt wel of geen bijstandsuitkering                 EnkelAlleen
                        iRet = 25; goto EindeControle;
                    }

                    // KM-447u: Als schuldenaar én partner in een instelling zitten móeten alle kosten op nul gezet worden.
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        if (Vs.Inv.schUitgKosteninrichting > 0 || Vs.Inv.parUitgKosteninrichting > 0)
                        {
                            // Code 26 applies when both persons are in an inrichting and either
                            // schUitgKosteninrichting or parUitgKosteninrichting is positive.
                            Vs.LocalLog("VTLB.dll: schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting.ToString(), false);
                            Vs.LocalLog("VTLB.dll: parOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting.ToString(), false);
                            Vs.LocalLog("VTLB.dll: schUitgKosteninrichting=" + Vs.Inv.schUitgKosteninrichting.ToString(), false);
                            Vs.LocalLog("VTLB.dll: parUitgKosteninrichting=" + Vs.Inv.parUitgKosteninrichting.ToString(), false);
                            // Bijdrageplichtige kosten instelling-verblijf schuldenaar en/of partner         ErrAlle
                            iRet = 26; goto EindeControle;
                        }
                    }
                }

                // -------------------------------------------------------------------------------
                // Controle inwonende kinderen
                // -------------------------------------------------------------------------------
                if (Vs.Inv.kndInwonendAantal != Vs.Kinders.Count)
                {
                    // Code 22 applies when the entered number of inwonende children differs from
                    // the length of Vs.Kinders. Later steps index Kinders up to kndInwonendAantal
                    // and rely on this check. The count is sent both as text and in k.
                    iRet = 22;
                    ecStrComplementTxt = kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                    k = Vs.Inv.kndInwonendAantal;
                    goto EindeControle;
                }

                if (Vs.Inv.kndInwonendAantal > 20)
                {
                    // Code 21 applies above 20 children, and 20 is also the highest child number
                    // the loop below visits.
                    iRet = 21; // Maximaal 20 kinderen mogelijk
                    k = Vs.Inv.kndInwonendAantal;
                    goto EindeControle;
                }

                for (int i = ((Vs.Inv.kndInwonendAantal <= 20) ? Vs.Inv.kndInwonendAantal : 20); i > 0; i--)
                {
                    // k holds the child number, so a failure on the third child reports k = 3. For
                    // code 12 the birth date itself goes in the text.
                    k = i;
                    Vs.sVTLBFoutlocatie = "controle kind " + kConv.IntToStr(i);
                    if (i <= Vs.Kinders.Count)
                    {
                        if (Vs.Kinders[i - 1].GeboorteDatum <= 0 || kConv.DatumToStr(Vs.Kinders[i - 1].GeboorteDatum) == "")
                        {
                            // Code 12 applies to a child birth date of 0 or less, or one for which
                            // DatumToStr returns no text.
                            Vs.LocalLog("VTLB.dll: Kind[" + kConv.IntToStr(i) + "].GeboorteDatum == " + kConv.IntToStr(Vs.Kinders[i - 1].GeboorteDatum), false);
                            iRet = 12;
                            ecStrComplementTxt = kConv.IntToStr(Vs.Kinders[i - 1].GeboorteDatum);
                            goto EindeControle;
                        }

                        // Code 20 applies to a child with Leeftijd below 18 whose SoortOnderwijs
                        // is not soOngedifferentieerd, soVOOnderbouw, soVOBovenbouw or soOverig. A
                        // soMBO child must therefore be at least 18 to pass.
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18 &&
                            Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soOngedifferentieerd && Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soVOOnderbouw &&
                            Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soVOBovenbouw && Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soOverig)
                        {
                            iRet = 20;
                            goto EindeControle;
                        }
                    }
                    else
                    {
                        iRet = 22;
                        ecStrComplementTxt = kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                        k = Vs.Kinders.Count;
                        goto EindeControle;
                    }
                }
                // Cleared so the remaining checks, none of which set k, report 0.
                k = 0;

                // -------------------------------------------------------------------------------
                // Controle invoer woonlasten: huur en hypotheek niet beide opgegeven
                // -------------------------------------------------------------------------------
                Vs.sVTLBFoutlocatie = "controle invoer+";

                // Code 15 applies when both huur and hypotheek/erfpacht are positive. Later steps
                // take huur when it is positive and otherwise fall back to hypotheek.
                if (Vs.Inv.algUitgHuur > 0 && Vs.Inv.algUitgHypotheek_Erfpacht > 0)
                {
                    iRet = 15; goto EindeControle;
                }

                // -------------------------------------------------------------------------------
                // Controle invoer auto
                // -------------------------------------------------------------------------------
                if (Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa && Vs.Inv.schUitgAantalKmPerJaar <= 0)
                {
                    // Code 14 applies when the debtor's auto is marked noodzakelijk but has no
                    // positive km per year. CorAuto needs those km to choose between forfait and
                    // km amount.
                    iRet = 14; goto EindeControle;
                }
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    if (Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa && Vs.Inv.parUitgAantalKmPerJaar <= 0)
                    {
                        // Code 13 is the same check for the partner.
                        iRet = 13; goto EindeControle;
                    }

                    if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                    {
                        // Code 23 applies with gemeenschap van goederen when the marriage year is
                        // not positive, lies before either birth year, or lies after the year of
                        // berDatumBerekening. Any year from the later birth year up to the
                        // calculation year passes.
                        if (Vs.Inv.schJaarHuwelijk <= 0 || Vs.Inv.schJaarHuwelijk < kDatumTijd.GeefJaar(Vs.Inv.schGeboortedatum) || Vs.Inv.schJaarHuwelijk < kDatumTijd.GeefJaar(Vs.Inv.parGeboortedatum)
                                    || Vs.Inv.schJaarHuwelijk > kDatumTijd.GeefJaar(Vs.Inv.berDatumBerekening))
                        {
                            iRet = 23;
                            goto EindeControle;
                        }
                    }
                }
                else
                {
                    // Code 27 applies when a gezamenlijke correctie or gezamenlijke toelichting is
                    // entered without a partner; only the partner branch above allows these.
                    if (Vs.Inv.algUitgGezamenlijkeCorrectieOverig > 0 || Vs.veExtra.algGezamenlijkeToelichting != "")
                    {
                        iRet = 27; goto EindeControle;
                    }
                }
            }
            finally
            {
                // Runs on every exit from the try, including each goto. A failure is therefore
                // passed on exactly once, and only when iRet is nonzero.
                if (iRet != 0)
                {
                    iRet = Vs.FoutMelden(iRet, ec, k, ecStrComplementTxt);
                }
            }

        EindeControle:
            return iRet;
        }

        /// <summary>
        /// Fills the ziektekosten fields: actual premie, norm premie and zorgtoeslag. When
        /// algCorrBVVziektekosten is jnJa it also sets the correction premie − toeslag − norm.
        /// Everything is zeroed first, so branches that skip a field leave 0 rather than an old
        /// value. The corrections feed the totals in CorIndividueleLasten.
        /// </summary>
        private static void CorZiekten()
        {
            double zkToeslag = 0;
            double zvwPremie = 0;

            // Vul init voordat gecheckt wordt op samenwonend en gem. goed e.d.
            Vs.Uit.bvvSchVerhogZKPremie = 0;
            Vs.Uit.bvvSchVerhogZKNormPremie = 0;
            Vs.Uit.bvvSchVerhogZKToeslag = 0;
            Vs.Uit.bvvParVerhogZKPremie = 0;
            Vs.Uit.bvvParVerhogZKNormPremie = 0;
            Vs.Uit.bvvParVerhogZKToeslag = 0;
            Vs.Uit.bvvSchVerhogZKCorrectie = 0;
            Vs.Uit.bvvParVerhogZKCorrectie = 0;
            Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = 0;
            Vs.Uit.bvvParVerhogZKBijdrageAWBZ = 0;

            Vs.Uit.algBVVcorrZiektekosten = Vs.Inv.algCorrBVVziektekosten;

            Vs.LocalLog("VTLB.dll: Correctie individuele lasten - Correctie ziektekosten", false);

            // Voor gehuwden / samenwonenden
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                // With a partner, Parameter[161] is split into two halves that add back to the
                // full amount for combined households. A single person uses Parameter[160], and
                // zkToeslag stays 0. The debtor-only branch below uses zvwPremie alone, so a
                // partner household that is not combined gets half of Parameter[161] as its norm.
                Vs.iVTLBFoutlocatie = 10;
                zvwPremie = Vs.Parameter[161] * 0.5;
                zkToeslag = Vs.Parameter[161] * 0.5;
            }
            else
            { // Voor alleenstaanden
                zvwPremie = Vs.Parameter[160];
            }

            // In the split case the combined premie, norm and toeslag still go on the debtor, and
            // the partner fields stay 0, so the partner correction computes to 0.
            if (cGemeenGoed == "B" && bVerdeling)
            { // Beheerregeling
                Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                Vs.Uit.bvvParVerhogZKPremie = 0.0; // De gegevens van de schuldenaar worden benut voor de verdeling
                Vs.Uit.bvvSchVerhogZKNormPremie = zvwPremie + zkToeslag;
                Vs.Uit.bvvParVerhogZKNormPremie = 0.0; // De gegevens van de schuldenaar worden benut voor de verdeling
                Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                Vs.Uit.bvvParVerhogZKToeslag = 0.0; // De gegevens van de schuldenaar worden benut voor de verdeling
                if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
                {
                    // Example: premies of 150 + 140 = 290, zorgtoeslag 100 and Parameter[161] =
                    // 200 give 290 − 100 − 200 = −10. The result is not floored, so a negative
                    // correction lowers the totals in CorIndividueleLasten.
                    Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                    Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                }
            }
            else
            {
                // For "G" both persons' amounts are added onto the debtor fields, with the full
                // Parameter[161] as the norm.
                if (cGemeenGoed == "G")
                { // gemeenschap
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = zvwPremie + zkToeslag;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0.0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0.0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0.0;
                }
                else
                {
                    // The other cases are "A", "O" and "B" without verdeling. They use only the
                    // debtor's own premie and toeslag, so partner amounts do not count here.
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = zvwPremie;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0.0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0.0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0.0;
                }

                if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
                {
                    Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                    Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                }
            }

            // When parInkomenBekend is jnAuto in the split case, both corrections are set to 0,
            // overriding what was computed above.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnAuto)
            {
                Vs.Uit.bvvSchVerhogZKCorrectie = 0;
                Vs.Uit.bvvParVerhogZKCorrectie = 0;
            }

            // Kosten inrichting are combined on the debtor for "G" and kept per person otherwise.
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
        /// Sets the eigen risico amounts that NominaalBedrag adds. Each person who did not choose
        /// afkoop (flag not jnJa) gets one twelfth of Parameter[50], rounded to cents. Example:
        /// Parameter[50] = 385 gives 32.08.
        /// </summary>
        private static void CorEigenRisZiektenNw()
        {
            // In the split case each person keeps their own amount; for a person who chose afkoop
            // this branch leaves the field untouched.
            if (cGemeenGoed == "B" && bVerdeling)
            { // Beheerregeling
                Vs.iVTLBFoutlocatie = 10;
                if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                {
                    Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                }
                if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                {
                    Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                }
            }
            else
            {
                Vs.iVTLBFoutlocatie = 20;

                // For "G" both amounts go onto the debtor field; the partner's is added with +=
                // after the debtor's has been set.
                if (cGemeenGoed == "G")
                { // gemeenschap
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                    }
                    if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw += kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                    }
                }
                else
                {
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                    }
                }

                // Outside the split case the partner never carries eigen risico.
                Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = 0.0;
            }
        }

        /// <summary>
        /// Fills the auto reiskosten for each person whose auto is noodzakelijk with positive km.
        /// Up to the Parameter[62] km threshold the amount is a flat Parameter[60]. Above it, the
        /// km beyond the threshold times Parameter[61], divided by 12, are added to Parameter[60].
        /// The amount lands in either the Forfait field or the KmPerJaar field, not both.
        /// </summary>
        private static void CorAuto()
        {
            // schuldenaar moet blijven autorijden
            if (Vs.Inv.schUitgAantalKmPerJaar > 0 && Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 10;
                // Example: Parameter[60] = 100, Parameter[62] = 10000 and Parameter[61] = 0.2 with
                // 16000 km give 100 + 6000 × 0.2 / 12 = 200 in nomSchAutoReiskostKmPerJaar; 9000
                // km gives 100 in nomSchAutoReiskostForfait.
                if (Vs.Inv.schUitgAantalKmPerJaar <= Vs.Parameter[62])
                {
                    Vs.Uit.nomSchAutoReiskostForfait = Vs.Parameter[60];
                }
                else
                {
                    Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Parameter[60] + ((Vs.Inv.schUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12.0);
                }
            }

            if (Vs.Inv.parUitgAantalKmPerJaar > 0 && Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa)
            {
                // The partner test is strict, so exactly Parameter[62] km takes the km formula.
                // That formula then gives Parameter[60] + 0, the same amount but in the KmPerJaar
                // field.
                if (Vs.Inv.parUitgAantalKmPerJaar < Vs.Parameter[62])
                {
                    Vs.Uit.nomParAutoReiskostForfait = Vs.Parameter[60];
                }
                else
                {
                    Vs.Uit.nomParAutoReiskostKmPerJaar = Vs.Parameter[60] + ((Vs.Inv.parUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12.0);
                }
            }

            // For "G" the partner's amounts move onto the debtor's fields and the partner's become
            // 0, with each field type kept apart.
            if (cGemeenGoed == "G")
            {
                Vs.Uit.nomSchAutoReiskostForfait += Vs.Uit.nomParAutoReiskostForfait;
                Vs.Uit.nomParAutoReiskostForfait = 0.0;
                Vs.Uit.nomSchAutoReiskostKmPerJaar += Vs.Uit.nomParAutoReiskostKmPerJaar;
                Vs.Uit.nomParAutoReiskostKmPerJaar = 0.0;
            }

            // niet negatief
            Vs.Uit.nomSchAutoReiskostForfait = Math.Max(Vs.Uit.nomSchAutoReiskostForfait, 0.0);
            // All four fields are floored at 0 before NominaalBedrag adds them.
            Vs.Uit.nomSchAutoReiskostKmPerJaar = Math.Max(Vs.Uit.nomSchAutoReiskostKmPerJaar, 0.0);
            Vs.Uit.nomParAutoReiskostForfait = Math.Max(Vs.Uit.nomParAutoReiskostForfait, 0.0);
            Vs.Uit.nomParAutoReiskostKmPerJaar = Math.Max(Vs.Uit.nomParAutoReiskostKmPerJaar, 0.0);
        }

        /// <summary>
        /// Works out the studiekosten correction for inwonende children in VO onderbouw or
        /// bovenbouw who are older than 17 on the last day of the preceding quarter. Per counted
        /// child, the cost is Parameter[155] plus Parameter[153] or [154], minus the studietoelage
        /// received. The result is limited to the range from 0 to the [153]/[154] part alone.
        /// </summary>
        private static void CorStudie()
        {
            int i = 0;
            double MaxCorrectie = 0;
            double StudieKostenAllesInbegrepen = 0;

            int iJaar = 0;
            int iVODatum = 0;
            int iTrim = 0;

            double dStudieToelage = 0;
            double dCorrectieAlgemeenStudieToelage = 0;

            iVODatum = 0;
            kDateTime d = new kDateTime(Vs.iGewensteBerekeningsDatum);
            iJaar = d.Value.Year;
            iTrim = d.Value.Month - 1; // januari = 0, februari = 1, ...
            // Quarter number from the calculation month: month − 1 runs from 0 to 11, and integer
            // division by 3 plus 1 gives 1 to 4. Example: May gives 4 / 3 + 1 = 2.
            iTrim = kFloat.Trunc(iTrim / 3) + 1;
            // The reference date is the last day of the preceding quarter, which for the first
            // quarter falls in the previous year. A May calculation therefore uses the last day of
            // March of the same year.
            switch (iTrim)
            {
                case 1: iVODatum = kDatumTijd.GeefDatum(iJaar - 1, 12, 31); break; // 1-Jan tot en met 31-Dec vorig jaar
                case 2: iVODatum = kDatumTijd.GeefDatum(iJaar, 3, 31); break; // 1-Jan tot en met 31-Mrt
                case 3: iVODatum = kDatumTijd.GeefDatum(iJaar, 6, 30); break; // 1-Apr tot en met 30-Jun
                case 4: iVODatum = kDatumTijd.GeefDatum(iJaar, 9, 30); break; // 1-Jul tot en met 30-Sep
            }
            Vs.LocalLog("VTLB.dll: CorStudie VODatum=" + iVODatum.ToString(), false);

            Vs.iVTLBFoutlocatie = 20;
            i = 1;

            // Tel aantal kinderen onder VO
            for (; i <= Vs.Inv.kndInwonendAantal; i++)
            {
                // Indexes Kinders up to kndInwonendAantal, relying on ControleerInvoer's
                // equal-count check. iVTLBFoutlocatie encodes the child, for example 50 for the
                // third child and 51 or 52 inside its VO branches. MBO, ongedifferentieerd and
                // overig children are not counted.
                Vs.iVTLBFoutlocatie = 20 + (i * 10);
                switch (Vs.Kinders[i - 1].SoortOnderwijs)
                {
                    case TSoortOnderwijs.soOngedifferentieerd:
                    case TSoortOnderwijs.soMBO:
                    case TSoortOnderwijs.soOverig:
                        break;

                    case TSoortOnderwijs.soVOOnderbouw:
                        Vs.iVTLBFoutlocatie = 21 + (i * 10);
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, iVODatum) > 17)
                        {
                            Vs.Uit.kndAantalOuder17VOO++;
                        }
                        break;

                    case TSoortOnderwijs.soVOBovenbouw:
                        Vs.iVTLBFoutlocatie = 22 + (i * 10);
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, iVODatum) > 17)
                        {
                            Vs.Uit.kndAantalOuder17VOB++;
                        }
                        break;
                }
            }

            Vs.Uit.kndAantalInwonend = Vs.Inv.kndInwonendAantal;
            // Children outside both VO groups. With 3 inwonend children and one in each VO group
            // this gives 1.
            Vs.Uit.kndAantalOverige = Vs.Uit.kndAantalInwonend - (Vs.Uit.kndAantalOuder17VOO + Vs.Uit.kndAantalOuder17VOB);

            // Maximale correctie kosten onderwijs  -Tegemoetkomingskosten onderwijs
            StudieKostenAllesInbegrepen = ((Vs.Uit.kndAantalOuder17VOO * (Vs.Parameter[155] + Vs.Parameter[153])) + (Vs.Uit.kndAantalOuder17VOB * (Vs.Parameter[155] + Vs.Parameter[154])));
            // Example: one counted onderbouw child with Parameter[155] = 50 and Parameter[153] =
            // 100 gives StudieKostenAllesInbegrepen 150 and MaxCorrectie 100. A received toelage
            // of 30 leaves 120, which is then capped to 100.
            MaxCorrectie = ((Vs.Uit.kndAantalOuder17VOO * Vs.Parameter[153]) + (Vs.Uit.kndAantalOuder17VOB * Vs.Parameter[154]));

            Vs.Uit.nomAlgStudieKostenBasisCorrectie = Vs.Parameter[155];
            Vs.Uit.nomSchStudieKostenTegemoetKinderen = StudieKostenAllesInbegrepen;
            Vs.Uit.nomParStudieKostenTegemoetKinderen = 0;

            // Both persons' toelage is summed and shown on the debtor, with the partner field
            // fixed at 0.
            dStudieToelage = Vs.Inv.schInkTegemoetStudiekosten + Vs.Inv.parInkTegemoetStudiekosten;
            Vs.Uit.nomSchStudieKostenTegemoetkoming = dStudieToelage;
            Vs.Uit.nomParStudieKostenTegemoetkoming = 0;

            // Rounded to cents before being clamped into the range from 0 to MaxCorrectie.
            dCorrectieAlgemeenStudieToelage = kFloat.RondAf2(StudieKostenAllesInbegrepen - dStudieToelage);
            if (dCorrectieAlgemeenStudieToelage < 0)
            {
                dCorrectieAlgemeenStudieToelage = 0;
            }
            if (dCorrectieAlgemeenStudieToelage > MaxCorrectie)
            {
                dCorrectieAlgemeenStudieToelage = MaxCorrectie;
            }

            // In the split case the correction is shared by the factors from CorIndividueleLasten;
            // otherwise it all goes to the debtor.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 510;
                Vs.Uit.nomSchStudieKostenCorrectie = dCorrectieAlgemeenStudieToelage * rSchFactor;
                Vs.Uit.nomParStudieKostenCorrectie = dCorrectieAlgemeenStudieToelage * rParFactor;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 520;
                Vs.Uit.nomSchStudieKostenCorrectie = dCorrectieAlgemeenStudieToelage;
                Vs.Uit.nomParStudieKostenCorrectie = 0;
            }

            // In the split case, jnAuto partner income zeroes both shares.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnAuto)
            {
                Vs.Uit.nomSchStudieKostenCorrectie = 0;
                Vs.Uit.nomParStudieKostenCorrectie = 0;
            }

            Vs.Uit.nomSchStudieKostenCorrectie = Math.Max(Vs.Uit.nomSchStudieKostenCorrectie, 0);
            Vs.Uit.nomParStudieKostenCorrectie = Math.Max(Vs.Uit.nomParStudieKostenCorrectie, 0);
        }

        /// <summary>
        /// The split case keeps each person's own alimentatie correctie; every other case adds both
        /// onto the debtor. Because the floor at 0 comes after the sum, a negative partner entry
        /// can lower the debtor's amount.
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
                Vs.Uit.nomParAlimentatieCorrectie = 0;
            }

            Vs.Uit.nomSchAlimentatieCorrectie = Math.Max(Vs.Uit.nomSchAlimentatieCorrectie, 0);
            Vs.Uit.nomParAlimentatieCorrectie = Math.Max(Vs.Uit.nomParAlimentatieCorrectie, 0);
        }

        /// <summary>
        /// Follows the same pattern as CorAlimentatie but without a floor at 0. The gezamenlijke
        /// correctie is shared by rSchFactor and rParFactor in the split case and put entirely on
        /// the debtor otherwise. Example: 200 gezamenlijk with factors 0.6 and 0.4 gives 120 and
        /// 80.
        /// </summary>
        private static void CorOverig()
        {
            double dKleineGroep = 0;

            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig;
                Vs.Uit.nomParOverigeCorrecties = Vs.Inv.parUitgCorrectieOverig;
                dKleineGroep = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
                Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = dKleineGroep * rSchFactor;
                Vs.Uit.nomParGezamenlijkeOverigeCorrecties = dKleineGroep * rParFactor;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 20;
                Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig + Vs.Inv.parUitgCorrectieOverig;
                Vs.Uit.nomParOverigeCorrecties = 0;
                Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
                Vs.Uit.nomParGezamenlijkeOverigeCorrecties = 0;
            }
        }

        /// <summary>
        /// Same pattern as CorAlimentatie for the beschermbudget correctie: own amounts in the
        /// split case, the sum on the debtor otherwise, both floored at 0.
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
                Vs.Uit.nomParBeschermBudgetCorrectie = 0;
            }

            Vs.Uit.nomSchBeschermBudgetCorrectie = Math.Max(Vs.Uit.nomSchBeschermBudgetCorrectie, 0);
            Vs.Uit.nomParBeschermBudgetCorrectie = Math.Max(Vs.Uit.nomParBeschermBudgetCorrectie, 0);
        }

        /// <summary>Geeft het beslag vrije voet</summary>
        private static void BeslagVrijeVoet()
        {
            // Sets the 95% norm per person and works out the woonlasten. It then calls BerekenBVV
            // for the beslagvrije voet and for whether woonlasten were already corrected, and sets
            // cWoonkostenCorrectieNominaal from that answer. A partner BVV stays separate only for
            // "B"; otherwise it is added to the debtor. A failed response throws after its
            // messages have been copied into the output.
            VtlbvBVV003 anyVtlb = null;
            VtlbVBVVResponse vbvResponse = null;

            double dServiceKosten = 0;
            double dHuurkosten = 0;
            double dHypotheekKosten = 0;
            double dRiekelOpObiektRekelenOpWehgebruik = 0;
            double dRiekelOpObiektRekelen = 0;
            double dWoonlasten = 0;

            // Reset because only some branches below assign it.
            cWoonkostenCorrectieNominaal = 0;

            // *******************************
            // * init van variabelen
            // *******************************
            Vs.Uit.bvvSch95Bijstandsnorm = 0;
            // All norm fields start at 0 and keep that value when none of the blocks below
            // applies.
            Vs.Uit.bvvPar95Bijstandsnorm = 0;
            Vs.Uit.bvvSch95BijstandsnormAfdruk = 0;
            Vs.Uit.bvvPar95BijstandsnormAfdruk = 0;
            Vs.Uit.bvvTot95BijstandsnormAfdruk = 0;

            // *******************************
            // * Gemeenschap van goederen
            // *******************************
            if (cGemeenGoed == "G" || cGemeenGoed == "B")
            {
                // Couples ("G" or "B") with the debtor not in an inrichting get the same norm for
                // both persons: 95% of Parameter[11] + Parameter[2].
                if (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
                {
                    kLocalLog.Log("VTLB.dll: ((cGemeenGoed == 'G' || cGemeenGoed == 'B') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))", false, false, false);
                    Vs.iVTLBFoutlocatie = 10;
                    Vs.Uit.bvvSch95Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                    Vs.Uit.bvvSch95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm * 0.95; // BVV 95%

                    Vs.Uit.bvvPar95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                    if (cGemeenGoed == "B")
                    {
                        // For "B" the printed norm is half the couple norm, truncated to cents.
                        // Example: a norm of 1900.01 gives 950.005, times 100 is 95000.5,
                        // truncated to 95000, so 950.00 each.
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2.0 * 100.0) / 100.0;
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                    }
                }
            }

            // *******************************
            // * NIET Gemeenschap van goederen
            // *******************************
            if (cGemeenGoed == "O" || cGemeenGoed == "A")
            {
                if (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
                {
                    kLocalLog.Log("VTLB.dll: ((cGemeenGoed == 'O' || cGemeenGoed == 'A') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))", false, false, false);
                    Vs.iVTLBFoutlocatie = 40;
                    // Without a partner ("O" or "A"), the debtor's norm is 95% of Parameter[25] +
                    // Parameter[24], and the partner fields stay 0.
                    Vs.Uit.bvvSch95Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 95.0 / 100.0;
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                }
            }

            // *******************************
            // * schuldenaar in instelling
            // *******************************
            if (cGemeenGoed == "G" || cGemeenGoed == "B")
            {
                // afwijkend bvv als schuldenaar en partner in instelling verblijven
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                {
                    kLocalLog.Log("VTLB.dll: (((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)) && ((Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)))", false, false, false);
                    // When both are in an inrichting, each person's norm becomes two thirds of
                    // Parameter[83] plus the rounded Parameter[161], with no 95% factor, and
                    // bInrichtingsnormVanToepassing is set. Example: Parameter[83] = 300 and
                    // Parameter[161] = 150 give 200 + 150 = 350 each.
                    Vs.Uit.bvvSch95Bijstandsnorm = (2.0 / 3.0 * Vs.Parameter[83]) + kFloat.RondAf(Vs.Parameter[161]);
                    Vs.Uit.bvvPar95Bijstandsnorm = (2.0 / 3.0 * Vs.Parameter[83]) + kFloat.RondAf(Vs.Parameter[161]);
                    bInrichtingsnormVanToepassing = true;
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                    if (cGemeenGoed == "B")
                    {
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2.0 * 100.0) / 100.0; // Alleen te gebruiken bij Beheerregeling
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk; // Alleen te gebruiken bij Beheerregeling
                    }
                }
            }
            else
            {
                // afwijkend bvv als schuldenaar in instelling verblijft
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    kLocalLog.Log("VTLB.dll: -2- ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))", false, false, false);
                    // This else covers "O" and "A": a debtor in an inrichting gets two thirds of
                    // Parameter[82] plus the rounded Parameter[160], replacing the standard norm.
                    Vs.Uit.bvvSch95Bijstandsnorm = (2.0 / 3.0 * Vs.Parameter[82]) + kFloat.RondAf(Vs.Parameter[160]);
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    bInrichtingsnormVanToepassing = true;
                }
            }

            // *******************************
            // * Woonlasten bepalen voor de BVV-berekening
            // *******************************
            Vs.iVTLBFoutlocatie = 120;
            Vs.LocalLog("VTLB.dll: cGemeenGoed == " + cGemeenGoed, false);

            // The three woonlasten inputs are saved because algUitgServiceKosten is overwritten
            // before the outside call; they are written back after it.
            dServiceKosten = Vs.Inv.algUitgServiceKosten;
            dHuurkosten = Vs.Inv.algUitgHuur;
            dHypotheekKosten = Vs.Inv.algUitgHypotheek_Erfpacht;

            // For a tenant the service costs are capped at Parameter[115]. For an owner the same
            // slot gets Parameter[117] percent of the WOZ waarde, rounded to cents. Example: a WOZ
            // of 250000 with Parameter[117] = 0.3 gives 750.
            if (Vs.Inv.algUitgHuur > 0.0)
            {
                if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                {
                    dRiekelOpObiektRekelenOpWehgebruik = Vs.Parameter[115];
                }
                else
                {
                    dRiekelOpObiektRekelenOpWehgebruik = Vs.Inv.algUitgServiceKosten;
                }
            }
            else
            {
                dRiekelOpObiektRekelenOpWehgebruik = kFloat.RondAf2(Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100.0);
            }

            // BerekenBVV receives Vs.Inv, so the adjusted service or WOZ amount is what it finds
            // in algUitgServiceKosten.
            Vs.Inv.algUitgServiceKosten = dRiekelOpObiektRekelenOpWehgebruik;

            // Upper limit for woonlasten: Parameter[88] below age 23 and Parameter[87] from 23 on.
            if (Vs.Uit.schLeeftijd < 23)
            {
                dRiekelOpObiektRekelen = Vs.Parameter[88];
            }
            else
            {
                dRiekelOpObiektRekelen = Vs.Parameter[87];
            }

            // Woonlasten are huur plus the capped service costs, or hypotheek plus the WOZ part.
            // With neither, they stay 0 and no nominal correction arises.
            if (Vs.Inv.algUitgHuur > 0.0)
            {
                dWoonlasten = Vs.Inv.algUitgHuur + dRiekelOpObiektRekelenOpWehgebruik;
            }
            else
            {
                if (Vs.Inv.algUitgHypotheek_Erfpacht > 0.0)
                {
                    dWoonlasten = Vs.Inv.algUitgHypotheek_Erfpacht + dRiekelOpObiektRekelenOpWehgebruik;
                }
            }

            // berBerekeningsversie is swapped to iGewensteBerekeningsVersie for the call only; the
            // finally below puts the saved value back even when the call throws.
            int iSaldobaBVVVersie = Vs.Inv.berBerekeningsversie;
            Vs.Inv.berBerekeningsversie = Vs.iGewensteBerekeningsVersie;

            // *******************************
            // * aanroepen van BVV.dll
            // *******************************
            Vs.iVTLBFoutlocatie = 130;
            anyVtlb = new VtlbvBVV003();
            try
            {
                vbvResponse = null;
                // The call receives the household inputs, the number of children under 18 and
                // Vs.veExtra.urlBurgerportaal. The response supplies the BVV for debtor and
                // partner, the messages, and whether the woonlasten were already corrected.
                vbvResponse = anyVtlb.BerekenBVV(Vs.Inv, iKndAfhankelijkOnder18, Vs.veExtra.urlBurgerportaal, Vs.bOutputDebugInfo);

                // When BerekenBVV already corrected the woonlasten, the nominal part is
                // Parameter[40] minus the age cap, and the excess over Parameter[40] is shown as
                // bvvWoonlastenCorrectie. Otherwise the whole excess over the age cap goes to the
                // nominal part.
                if (vbvResponse.Succes && vbvResponse.WoonlastenGecorrigeerd)
                {
                    kLocalLog.Log("VTLB.dll: woonlasten gecorrigeerd in BVV, tijdelijke variant", false, false, false);
                    cWoonkostenCorrectieNominaal = Vs.Parameter[40] - dRiekelOpObiektRekelen;
                    Vs.Uit.bvvWoonlastenCorrectie = dWoonlasten - Vs.Parameter[40];
                }
                else
                {
                    kLocalLog.Log("VTLB.dll: geen woonlasten correctie in BVV, misschien in nominaal deel", false, false, false);
                    // Example: woonlasten of 1000 with an age cap of 900 give a nominal correction
                    // of 100; woonlasten at or below the cap leave it at 0.
                    if (dWoonlasten > dRiekelOpObiektRekelen)
                    {
                        cWoonkostenCorrectieNominaal = dWoonlasten - dRiekelOpObiektRekelen;
                    }
                }

                Vs.iVTLBFoutlocatie = 140;
                Vs.LocalLog("VTLB.dll: Bvv Gecorrigeerd95 Procent == " + kConv.DoubleToStr(vbvResponse.BvvGecorrigeerd95Procent, 2), false);
                Vs.LocalLog("VTLB.dll: Meldingen: '" + vbvResponse.Meldingen + "'", false);
                // The debtor field takes the response BVV, and each newline in the messages
                // becomes a CR-LF pair.
                Vs.Uit.bvvSchBeslagVrijeVoet = vbvResponse.BvvGecorrigeerd95Procent;
                Vs.Uit.bvvSchPortaalMeldingen = vbvResponse.Meldingen.Replace("\n", "\r\n");
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    Vs.Uit.bvvParPortaalMeldingen = vbvResponse.MeldingenPartner.Replace("\n", "\r\n");

                    // Only "B" keeps a separate partner BVV; for "G" the partner's BVV is added to
                    // the debtor's.
                    if (cGemeenGoed == "B")
                    {
                        Vs.Uit.bvvParBeslagVrijeVoet = vbvResponse.BvvGecorrigeerd95ProcentPartner;
                    }
                    else
                    {
                        Vs.Uit.bvvSchBeslagVrijeVoet += vbvResponse.BvvGecorrigeerd95ProcentPartner;
                    }
                }
                // Failure is checked only after the output fields are filled, so the messages stay
                // available. The exception text is the converted debtor messages.
                if (!vbvResponse.Succes)
                {
                    throw new Exception(Vs.Uit.bvvSchPortaalMeldingen);
                }
            }
            finally
            {
                // Runs whether or not the call threw.
                Vs.Inv.berBerekeningsversie = iSaldobaBVVVersie;
                anyVtlb = null;
            }

            Vs.iVTLBFoutlocatie = 150;
            Vs.Inv.algUitgServiceKosten = dServiceKosten;
            Vs.Inv.algUitgHuur = dHuurkosten;
            Vs.Inv.algUitgHypotheek_Erfpacht = dHypotheekKosten;

            // In the split case, jnAuto partner income drops the nominal woonlasten correction.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnAuto)
            {
                cWoonkostenCorrectieNominaal = 0;
            }
            // *******************************
            // * precies 1 euro verschil tussen schuldenaar en partner gelijk verdelen
            // *******************************
            if (Math.Abs(Vs.Uit.bvvSchBeslagVrijeVoet - Vs.Uit.bvvParBeslagVrijeVoet) == 1)
            {
                // When the two BVV amounts differ by exactly 1, both get the average. Example: 800
                // and 799 become 799.5 each; a difference of 2 is left as it is.
                double dKleinBedrag = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet) / 2.0;

                Vs.LocalLog("VTLB.dll: Correctie BVV, precies 1 euro verschil", false);
                Vs.Uit.bvvSchBeslagVrijeVoet = dKleinBedrag;
                Vs.Uit.bvvParBeslagVrijeVoet = dKleinBedrag;
            }

            // *******************************
            // * toevoegen in het geheel
            // *******************************
            if (bVerdeling && bSamenInRegeling)
            {
                // The BVV amounts start the AftrekVanInkomen totals, which NominaalBedrag
                // continues, only when bVerdeling and bSamenInRegeling both hold.
                Vs.iVTLBFoutlocatie = 160;
                cSchAftrekVanInkomen += Vs.Uit.bvvSchBeslagVrijeVoet;
                cParAftrekVanInkomen += Vs.Uit.bvvParBeslagVrijeVoet;
            }
        }

        /// <summary>
        /// Combines the ziektekosten, woonlasten and kindgebonden budget corrections and subtracts
        /// a compensatiekop. The kop comes from how far BVV plus werk-auto income exceeds the
        /// printed 95% norm, capped by a household maximum. The rest is shared by each person's
        /// part of BVV plus werk-auto income, and the factors set here are used by every later
        /// split.
        /// </summary>
        private static void CorIndividueleLasten()
        {
            Vs.LocalLog("VTLB.dll: Correctie individuele lasten", false);

            // CorrecieIndividueleLasten
            // Bunkeren correcties boven normhuur + BVV
            Vs.iVTLBFoutlocatie = 10;
            // Each person's total of the three corrections from CorZiekten, CorWoonlasten and
            // CorKindGebondenbudget. Every branch of those steps leaves the partner's three
            // corrections at 0, so the partner total is 0.
            Vs.Uit.nomSchCorrBVVtotaalCorrecties = Vs.Uit.bvvSchVerhogZKCorrectie + Vs.Uit.bvvSchVerhogWKCorrectie + Vs.Uit.nomSchKindBudgetCorrectie;
            Vs.Uit.nomParCorrBVVtotaalCorrecties = Vs.Uit.bvvParVerhogZKCorrectie + Vs.Uit.bvvParVerhogWKCorrectie + Vs.Uit.nomParKindBudgetCorrectie;

            // Totaal van 95% van de bijstandsnorm
            if (cGemeenGoed == "B" && bVerdeling)
            {
                // The printed norm total includes the partner's half only in the split case;
                // otherwise the debtor's printed norm already covers the household.
                Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk + Vs.Uit.bvvPar95BijstandsnormAfdruk;
            }
            else
            {
                Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
            }

            // Bunkeren correctie BVV en inkomensverschillen, per persoon
            double dValue = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet;
            // dValue keeps the BVV sum from before any inrichting cap, and that uncapped sum is
            // what the factors below divide by.
            Vs.Uit.bvvTotBeslagVrijeVoet = dValue;
            double dValue2;

            // With an inrichting norm, the total BVV is capped at the printed norm total, and
            // werk-auto income is ignored by zeroing both persons' totals.
            if (bInrichtingsnormVanToepassing)
            {
                Vs.LocalLog("VTLB.dll: bInrichtingsnormVanToepassing", false);
                // beperking op afdracht alleen voor gehuwd/samenwonend in inrichting
                if (Vs.Uit.bvvTotBeslagVrijeVoet > Vs.Uit.bvvTot95BijstandsnormAfdruk)
                {
                    Vs.LocalLog("VTLB.dll: (bvvTotBeslagVrijeVoet) " + Vs.Uit.bvvTotBeslagVrijeVoet + " > " + Vs.Uit.bvvTot95BijstandsnormAfdruk + " (2/3 van toepasselijke bijstandsnorm)", false);
                    Vs.Uit.bvvTotBeslagVrijeVoet = Vs.Uit.bvvTot95BijstandsnormAfdruk;
                }

                Vs.Uit.inkSchWerkAutoTotaal = 0;
                Vs.Uit.inkParWerkAutoTotaal = 0;
            }

            // Summed after the inrichting step, so with an inrichting norm this total is 0.
            Vs.Uit.inkTotWerkAutoTotaal = Vs.Uit.inkSchWerkAutoTotaal + Vs.Uit.inkParWerkAutoTotaal;

            dValue2 = 0;
            // Household maximum: Parameter[44] or [43] with a partner, and [42] or [41] without.
            // The first of each pair applies when there is at least one child under 18.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 20;
                if (iKndAfhankelijkOnder18 > 0) { dValue2 = Vs.Parameter[44]; } else { dValue2 = Vs.Parameter[43]; } // SP bijdrage voor Gehuwd/samenwonend >=23 jaar met kind < 18 jaar
            }
            else
            {
                Vs.iVTLBFoutlocatie = 30;
                if (iKndAfhankelijkOnder18 > 0) { dValue2 = Vs.Parameter[42]; } else { dValue2 = Vs.Parameter[41]; } // SP bijdrage alleenstaande >= 23 jaar met kind < 18 jaar
            }

            // When BVV plus werk-auto income exceeds the maximum, the kop is the maximum minus the
            // printed norm total; otherwise it is that sum minus the norm. It is then truncated
            // and floored at 0. Example: norm 1500, BVV 1600, werk-auto 50 and maximum 1620 give a
            // kop of 120; with maximum 1700 the sum of 1650 stays under it and the kop is 150.
            if (Vs.Uit.bvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal > dValue2)
            {
                Vs.iVTLBFoutlocatie = 40;
                Vs.Uit.bvvMaxBeslagVrijeVoet = dValue2;
                Vs.Uit.nomSchCorrBVVcompensatiekop = kFloat.Trunc(Vs.Uit.bvvMaxBeslagVrijeVoet - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                Vs.Uit.nomParCorrBVVcompensatiekop = 0; // Kan alleen als cGemeenGoed == "B" && bVerdeling, maar dat is een te specifiek geval. In die situatie kan het ook op 0
            }
            else
            {
                Vs.iVTLBFoutlocatie = 50;
                Vs.Uit.bvvMaxBeslagVrijeVoet = 0;
                Vs.Uit.nomSchCorrBVVcompensatiekop = kFloat.Trunc(Vs.Uit.bvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                Vs.Uit.nomParCorrBVVcompensatiekop = 0; // Kan alleen als cGemeenGoed == "B" && bVerdeling, maar dat is een te specifiek geval. In die situatie kan het ook op 0
            }
            Vs.Uit.nomSchCorrBVVcompensatiekop = Math.Max(Vs.Uit.nomSchCorrBVVcompensatiekop, 0);
            Vs.Uit.nomParCorrBVVcompensatiekop = Math.Max(Vs.Uit.nomParCorrBVVcompensatiekop, 0);

            Vs.iVTLBFoutlocatie = 60;
            // Example: debtor BVV 900 + werk-auto 50 and partner 700 + 0 give 950 / 1650 ≈ 0.576
            // and 700 / 1650 ≈ 0.424. A zero total only logs, so the factors set in Inkomen remain
            // in force.
            if (dValue + Vs.Uit.inkTotWerkAutoTotaal != 0)
            {
                rSchFactor = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.inkSchWerkAutoTotaal) / (dValue + Vs.Uit.inkTotWerkAutoTotaal);
                rParFactor = (Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.inkParWerkAutoTotaal) / (dValue + Vs.Uit.inkTotWerkAutoTotaal);
            }
            else
            {
                kLocalLog.Log("VTLB.dll: individuele lasten: bvvTotBeslagVrijeVoet + inkTotWerkAutoTotaal is nul!", false, true, false);
            }


            // Filled only when at least one of the three corrections is enabled. Both shares start
            // from the debtor's total minus the debtor's kop, which holds the whole household
            // amount because the partner parts are 0. Example: total 300 and kop 100 give 120 and
            // 80 with factors 0.6 and 0.4.
            if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa || Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa || Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 70;

                kLocalLog.Log("VTLB.dll: individuele lasten naar rato Sch=" + rSchFactor.ToString() + " Par=" + rParFactor.ToString(), false, false, false);
                Vs.Uit.nomSchCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rSchFactor;
                Vs.Uit.nomParCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rParFactor;
            }
        }

        /// <summary>
        /// Adds an extra correction when someone is pensioengerechtigd and not in an inrichting: a
        /// 95% PGL norm minus the regular 95% norm from BeslagVrijeVoet. The norm fields are filled
        /// whenever the case applies, but the correction only when algCorrBVVpgl is jnJa.
        /// algBVVcorrPGL copies that flag in the applying cases and is jnNee otherwise.
        /// </summary>
        private static void CorExtraPensioengerechtigd()
        {
            Vs.Uit.nomSchCorrBVV95NormPGL = 0;
            Vs.Uit.nomSchCorrBVV95Norm = 0;
            Vs.Uit.nomSchCorrBVVPGL = 0;
            Vs.Uit.nomParCorrBVVPGL = 0;
            Vs.Uit.algBVVcorrPGL = TJaNee.jnNee;

            if (cGemeenGoed == "G" || cGemeenGoed == "B")
            {
                if (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
                {
                    if (bPGL_schLeeftijd || bPGL_parLeeftijd)
                    {
                        Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;

                        kLocalLog.Log("VTLB.dll: Extra correctie pensioengerechtigd: paar minimaal 1 pensioengerechtigd", false, false, false);
                        // For a couple with at least one pensioengerechtigd person the norm is
                        // Parameter[75] + [79], replaced by [74] + [78] when both are
                        // pensioengerechtigd; 95% of that is then taken.
                        Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[75] + Vs.Parameter[79];
                        if (bPGL_schLeeftijd && bPGL_parLeeftijd)
                        {
                            Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[74] + Vs.Parameter[78];
                        }
                        // The regular norm taken from bvvSch95Bijstandsnorm already contains its
                        // 95% factor, so both sides of the difference are on the same basis.
                        Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Uit.nomSchCorrBVV95NormPGL * 0.95; // BVV 95%
                        Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;
                        if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                        {
                            if (cGemeenGoed == "B" && bVerdeling)
                            {
                                Vs.iVTLBFoutlocatie = 10;
                                // In the split case the difference is shared by the factors;
                                // otherwise it is all the debtor's. Example: a PGL norm of 1800
                                // against a regular norm of 1700 gives 100, or 60 and 40 with
                                // factors 0.6 and 0.4.
                                Vs.Uit.nomSchCorrBVVPGL = (Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm) * rSchFactor;
                                Vs.Uit.nomParCorrBVVPGL = (Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm) * rParFactor;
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

            // niet gemeenschap van goederen, dus alleenstaand
            if (cGemeenGoed == "O" || cGemeenGoed == "A")
            {
                // A single debtor who is pensioengerechtigd and not in an inrichting gets 95% of
                // Parameter[26] + [27] as the PGL norm.
                if (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa && bPGL_schLeeftijd)
                {
                    Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;

                    kLocalLog.Log("VTLB.dll: Extra correctie pensioengerechtigd: alleenstaande pensioengerechtigd", false, false, false);
                    Vs.iVTLBFoutlocatie = 60;
                    Vs.Uit.nomSchCorrBVV95NormPGL = (Vs.Parameter[26] + Vs.Parameter[27]) * 95.0 / 100.0;
                    Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;
                    if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the Netto part of each income object and the plain amounts into Vs.Uit, works out
        /// the vakantiegeld, and builds totals per person, first for the debtor and then for a
        /// partner if present. It finishes by setting the default factors and, for "G", moving the
        /// partner's totals onto the debtor.
        /// </summary>
        private static void Inkomen()
        {
            double dHolidayTemp;

            Vs.Uit.inkSchWerk = Vs.Inv.schInkWerkEx.Netto;
            Vs.Uit.inkSchUitkeringAOW = Vs.Inv.schInkAOWEx.Netto;
            Vs.Uit.inkSchUitkeringANW = Vs.Inv.schInkANWEx.Netto;
            Vs.Uit.inkSchUitkeringWW = Vs.Inv.schInkWWEx.Netto;
            Vs.Uit.inkSchUitkeringWWB = Vs.Inv.schInkWWBEx.Netto;
            Vs.Uit.inkSchUitkeringWAO = Vs.Inv.schInkWAOEx.Netto;
            Vs.Uit.inkSchUitkeringOverig = Vs.Inv.schInkUitkeringOverigeEx.Netto;
            Vs.Uit.inkSchAndereInkomensVT = Vs.Inv.schInkNettoOverigeVTEx.Netto;
            // Only these eight income types are grossed up for vakantiegeld; the others join the
            // totals without it.
            dHolidayTemp = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
            // The sum is grossed up to the amount before vakantiegeld and then multiplied by the
            // fraction. Example: Parameter[114] = 8 and a sum of 920 give 920 / 92 × 100 = 1000,
            // so vakantiegeld is 0.08 × 1000 = 80. A positive manual amount replaces this.
            dHolidayTemp = dHolidayTemp / (100 - Vs.Parameter[114]) * 100;
            if (Vs.Inv.schInkHandmatigeInvoerVT > 0)
            {
                Vs.Uit.inkSchVakantiegeld = Vs.Inv.schInkHandmatigeInvoerVT;
            }
            else
            {
                Vs.Uit.inkSchVakantiegeld = cVakGeldParam * dHolidayTemp;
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
            // The vrachtwagenchauffeurs vergoeding is entered as a flag, and jnJa adds the fixed
            // Parameter[70].
            if (Vs.Inv.schInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
            {
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
            }
            else
            {
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = 0;
            }
            Vs.Uit.inkSchOverigNietVoorBvv = Vs.Inv.schInkOverigNietVoorBvv;
            // Rounded to cents before the totals are summed, so each total is a sum of rounded
            // parts.
            RondAllesAf();

            Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT + Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen + Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen + Vs.Uit.inkSchBelastingteruggaven + Vs.Uit.inkSchKinderalimentatie + Vs.Uit.inkSchGeschatteEindejaarsuitkering + Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden + Vs.Uit.inkSchAndereInkomens + Vs.Uit.inkSchThuiswerkvergoeding + Vs.Uit.inkSchRepresentatiekostenvergoeding + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;
            Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkSchVakantiegeld;
            Vs.Uit.inkSchAftrekAuto = Vs.Uit.inkSchTegemoetAutokosten;
            // TotaalVoorVerdeling is the total minus the auto tegemoetkoming; it decides the
            // default factors at the end of this method.
            Vs.Uit.inkSchTotaalVoorVerdeling = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.inkSchAftrekAuto;

            // The Auto parts of the two werk objects; CorIndividueleLasten adds them to the BVV
            // when it works out the factors and the kop.
            Vs.Uit.inkSchWerkAutoTotaal = Vs.Inv.schInkWerkEx.Auto + Vs.Inv.schInkWerkZonderAfzVGEx.Auto;

            // The Bruto fields copy the entered amounts and sit next to the Netto values.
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

            // *******************************
            // * partner-inkomen
            // *******************************
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                // The partner block mirrors the debtor block field for field. Without a partner,
                // none of the inkPar fields are assigned here.
                Vs.iVTLBFoutlocatie = 30;
                Vs.Uit.inkParWerk = Vs.Inv.parInkWerkEx.Netto;
                Vs.Uit.inkParUitkeringAOW = Vs.Inv.parInkAOWEx.Netto;
                Vs.Uit.inkParUitkeringANW = Vs.Inv.parInkANWEx.Netto;
                Vs.Uit.inkParUitkeringWW = Vs.Inv.parInkWWEx.Netto;
                Vs.Uit.inkParUitkeringWWB = Vs.Inv.parInkWWBEx.Netto;
                Vs.Uit.inkParUitkeringWAO = Vs.Inv.parInkWAOEx.Netto;
                Vs.Uit.inkParUitkeringOverig = Vs.Inv.parInkUitkeringOverigeEx.Netto;
                Vs.Uit.inkParAndereInkomensVT = Vs.Inv.parInkNettoOverigeVTEx.Netto;
                dHolidayTemp = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
                dHolidayTemp = dHolidayTemp / (100 - Vs.Parameter[114]) * 100;
                if (Vs.Inv.parInkHandmatigeInvoerVT > 0)
                {
                    Vs.Uit.inkParVakantiegeld = Vs.Inv.parInkHandmatigeInvoerVT;
                }
                else
                {
                    Vs.Uit.inkParVakantiegeld = cVakGeldParam * dHolidayTemp;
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
                {
                    Vs.Uit.inkParVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
                }
                else
                {
                    Vs.Uit.inkParVergoedingVrachtwagenChauffeurs = 0;
                }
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

            // *******************************
            // * samen voor verdeling en samen wel/niet bijstand - verdeling 50/50
            // *******************************
            Vs.iVTLBFoutlocatie = 60;
            // Default factors put everything on the debtor, or split 50/50 when combined income
            // for verdeling is positive. CorIndividueleLasten normally replaces them.
            rSchFactor = 1;
            rParFactor = 0.0;

            if (Vs.Uit.inkSchTotaalVoorVerdeling + Vs.Uit.inkParTotaalVoorVerdeling > 0)
            {
                Vs.iVTLBFoutlocatie = 70;
                rSchFactor = 0.500;
                rParFactor = 0.500;
            }

            // *******************************
            // * gemeenschap van goederen, plaatsing schuld bij schuldenaar
            // *******************************
            if (cGemeenGoed == "G")
            {
                // For "G" the partner's totals are added to the debtor's and cleared, so the joint
                // total equals the debtor's. For the other classes the joint total is the debtor's
                // total alone, without the partner's.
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
        }

        /// <summary>
        /// Works out the woonlasten correction: capped woonlasten minus a normhuur and, for
        /// tenants, minus the huurtoeslag of both persons. The detail fields are always filled. The
        /// correction is set only when algCorrBVVwoonlasten is jnJa and nobody is in an inrichting,
        /// and it then feeds CorIndividueleLasten.
        /// </summary>
        private static void CorWoonlasten()
        {
            int iaantalBewoners = 0;
            bool isPartnerAanwezig = false;
            double dMaxNormhuur = 0;
            double cMaxService = 0;
            double dWoonlasten = 0;
            double huurtoeslag = 0;
            double isWOZ = 0;
            double dBewoonCorrectie = 0;

            // ********************************
            // * controle aanwezigen in het huishouden
            // * inclusief aanname inwonende kinderen
            // ********************************
            iaantalBewoners = 1;
            isPartnerAanwezig = false;

            Vs.Uit.bvvSchVerhogWKCorrectie = 0;
            Vs.Uit.bvvParVerhogWKCorrectie = 0;
            Vs.Uit.algBVVcorrWoonlasten = Vs.Inv.algCorrBVVwoonlasten;

            Vs.LocalLog("VTLB.dll: Correctie individuele lasten - Correctie woonlasten", false);

            // *******************************
            // * aantal bewoners: schuldenaar, inwonende kinderen en eventuele partner
            // *******************************
            iaantalBewoners = iaantalBewoners + Vs.Inv.kndInwonendAantal;
            // Bewoners are the debtor, each inwonend child and a partner; for example, debtor,
            // partner and two children give 4.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                iaantalBewoners = iaantalBewoners + 1;
                isPartnerAanwezig = true;
            }
            // Service costs are capped at Parameter[115], the same cap BeslagVrijeVoet uses.
            Vs.Uit.bvvAlgMaxServiceKosten = Vs.Parameter[115];

            // *******************************
            // * servicekosten begrensd op het maximum
            // *******************************
            if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
            {
                cMaxService = Vs.Parameter[115];
            }
            else
            {
                cMaxService = Vs.Inv.algUitgServiceKosten;
            }

            // *******************************
            // * normhuur afhankelijk van aantal bewoners en pensioengerechtigdheid
            // ********************************
            if (iaantalBewoners == 1 && bPGL_schLeeftijd)
            {
                // A single occupant takes Parameter[106] as normhuur when pensioengerechtigd, else
                // [105]. More occupants take [107] only when a partner is present and both are
                // pensioengerechtigd, else [105].
                dMaxNormhuur = Vs.Parameter[106];
            }

            if (iaantalBewoners == 1 && !bPGL_schLeeftijd)
            {
                dMaxNormhuur = Vs.Parameter[105];
            }

            if (iaantalBewoners > 1)
            {
                Vs.iVTLBFoutlocatie = 25;
                if (isPartnerAanwezig)
                {
                    if (bPGL_schLeeftijd && bPGL_parLeeftijd) { dMaxNormhuur = Vs.Parameter[107]; } else { dMaxNormhuur = Vs.Parameter[105]; }
                }
                else
                {
                    dMaxNormhuur = Vs.Parameter[105];
                }
            }

            // ********************************
            // * als schuldenaar huurder is
            // ********************************
            if (Vs.Inv.algUitgHuur > 0)
            {
                Vs.iVTLBFoutlocatie = 40;

                // Tenants pay huur plus the capped service costs, then limited by the age cap
                // (Parameter[88] below 23, [87] from 23). Example: huur 700 + service 60 = 760,
                // under a cap of 900; with normhuur 250 and huurtoeslag 200 the correction is 310.
                dWoonlasten = Vs.Inv.algUitgHuur + cMaxService;
                Vs.Uit.bvvSchVerhogWKServiceKosten = cMaxService;
                Vs.Uit.bvvSchVerhogWKHuur = dWoonlasten;

                Vs.iVTLBFoutlocatie = 42;
                // *******************************
                // * maximum woonlasten afhankelijk van leeftijd (< 23 of >= 23)
                // *******************************
                if (Vs.Uit.schLeeftijd < 23)
                {
                    if (dWoonlasten > Vs.Parameter[88])
                    {
                        dWoonlasten = Vs.Parameter[88];
                    }
                }
                else
                {
                    if (dWoonlasten > Vs.Parameter[87])
                    {
                        dWoonlasten = Vs.Parameter[87];
                    }
                }

                Vs.Uit.bvvSchVerhogWKHuurMax = dWoonlasten;

                Vs.iVTLBFoutlocatie = 44;
                // *******************************
                // * correctie woonlasten afgedrukt (in tool als werkelijk toegestane woonlasten)
                // *******************************
                huurtoeslag = Vs.Inv.schInkHuurtoeslag + Vs.Inv.parInkHuurtoeslag;
                Vs.Uit.bvvParVerhogWKHuur = 0.0;
                Vs.Uit.bvvSchVerhogWKHuurtoeslag = huurtoeslag;
                Vs.Uit.bvvParVerhogWKHuurtoeslag = 0.0;

                dBewoonCorrectie = dWoonlasten - dMaxNormhuur - huurtoeslag;
            }
            // ********************************
            // * anders eigenaar
            // ********************************
            else
            {
                Vs.iVTLBFoutlocatie = 50;

                // Owners pay hypotheek/erfpacht plus Parameter[117] percent of the WOZ waarde, not
                // rounded here, limited by the same age cap. No huurtoeslag is subtracted.
                isWOZ = Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100.0;
                dWoonlasten = Vs.Inv.algUitgHypotheek_Erfpacht + isWOZ;
                Vs.Uit.bvvSchVerhogWKEWWOZWaarde = Vs.Inv.algUitgWOZWaarde;
                Vs.Uit.bvvSchVerhogWKEWPercentage = Vs.Parameter[117];
                Vs.Uit.bvvSchVerhogWKEWOverig = isWOZ;
                Vs.Uit.bvvSchVerhogWKHypotheek = dWoonlasten;

                // *******************************
                // * maximum woonlasten afhankelijk van leeftijd (< 23 of >= 23)
                // *******************************
                Vs.iVTLBFoutlocatie = 51;
                if (Vs.Uit.schLeeftijd < 23)
                {
                    if (dWoonlasten > Vs.Parameter[88])
                    {
                        dWoonlasten = Vs.Parameter[88];
                    }
                }
                else
                {
                    if (dWoonlasten > Vs.Parameter[87])
                    {
                        dWoonlasten = Vs.Parameter[87];
                    }
                }

                Vs.Uit.bvvSchVerhogWKHypotheekMax = dWoonlasten;

                // *******************************
                // * correctie woonlasten afgedrukt (in tool als werkelijk toegestane woonlasten)
                // *******************************
                cMaxService = isWOZ;
                // For owners the WOZ part is reported in the service costs field.
                dBewoonCorrectie = dWoonlasten - dMaxNormhuur;
            }

            Vs.iVTLBFoutlocatie = 55;

            Vs.Uit.bvvSchVerhogWKServiceKosten = cMaxService;
            Vs.Uit.bvvParVerhogWKServiceKosten = 0.0;
            Vs.Uit.bvvSchVerhogWKMinNormhuur = dMaxNormhuur;
            Vs.Uit.bvvParVerhogWKMinNormhuur = 0.0;

            // *******************************
            // * correctie woonlasten wegschrijven
            // *******************************
            if (Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa)
            {
                // An inrichting for either person suppresses the correction and sets the output
                // flag to jnNee.
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa || Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                {
                    Vs.LocalLog("VTLB.dll: Correctie individuele lasten - Geen correctie woonlasten vanwege schuldenaar of eventuele partner in een inrichting)", false);
                    Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                    Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    Vs.Uit.algBVVcorrWoonlasten = TJaNee.jnNee;
                }
                else
                {
                    // In either branch the whole correction goes to the debtor.
                    if (cGemeenGoed == "B" && bVerdeling)
                    {
                        Vs.Uit.bvvSchVerhogWKCorrectie = dBewoonCorrectie;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0.0; // De gegevens van de schuldenaar worden benut voor de verdeling
                    }
                    else
                    {
                        Vs.Uit.bvvSchVerhogWKCorrectie = dBewoonCorrectie;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
                    }
                }
            }

            Vs.iVTLBFoutlocatie = 60;

            // In the split case, jnAuto partner income zeroes the correction after it was written.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnAuto)
            {
                Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                Vs.Uit.bvvParVerhogWKCorrectie = 0;
            }
        }

        /// <summary>
        /// Estimates the maximum kindgebonden budget for the children from Parameter[162] to [168]
        /// and [159], rounds it up to a whole number, and compares it with what both persons
        /// received. The correction, maximum minus received, is written only when
        /// algCorrBVVkindgebondenbudget is jnJa.
        /// </summary>
        private static void CorKindGebondenbudget()
        {
            double dToeslagBasis = 0;
            double dToeslagHogere = 0;
            double dToeslagOntvangen = 0;
            double dCorrectie = 0;

            int iKindDatum = 0;
            int iKindLeeftijd = 0;
            int iVolgendeVanaf = 0;
            int iHuidigeVanaf = 0;
            int iHuidigeTot = 0;
            int iTeller = 0;
            int iJaar = 0;
            int iMaand = 0;
            int iDag = 0;
            bool Toekennen = false;

            Vs.Uit.nomSchKindBudgetCorrectie = 0;
            Vs.Uit.nomParKindBudgetCorrectie = 0;
            Vs.Uit.algBVVcorrKindgebondenbudget = Vs.Inv.algCorrBVVkindgebondenbudget;

            if (bKindOnder18)
            {
                Vs.LocalLog("VTLB.dll: Correctie individuele lasten - Correctie kindgebonden budget", false);

                dToeslagBasis = 0;
                dToeslagHogere = 0;
                iTeller = 0;

                for (int i = 1; i <= Vs.Inv.kndInwonendAantal; i++)
                {
                    // Builds four dates per child: iKindDatum becomes the first of the birth
                    // month, iHuidigeVanaf the birthday in the calculation year, and
                    // iVolgendeVanaf and iHuidigeTot the first and last day of the calculation
                    // month. iJaar and iMaand are reused between these steps, so their order
                    // matters.
                    iKindDatum = Vs.Kinders[i - 1].GeboorteDatum;
                    iJaar = kDatumTijd.GeefJaar(iKindDatum);
                    iMaand = kDatumTijd.GeefMaand(iKindDatum);
                    iDag = kDatumTijd.GeefDag(iKindDatum);

                    iKindDatum = kDatumTijd.GeefDatum(iJaar, iMaand, 1);
                    iJaar = kDatumTijd.GeefJaar(Vs.iGewensteBerekeningsDatum);
                    iHuidigeVanaf = kDatumTijd.GeefDatum(iJaar, iMaand, iDag);
                    iMaand = kDatumTijd.GeefMaand(Vs.iGewensteBerekeningsDatum);
                    iHuidigeTot = kDatumTijd.GeefDatum(iJaar, iMaand, kDatumTijd.DagenInMaand(iMaand, iJaar));
                    iVolgendeVanaf = kDatumTijd.GeefDatum(iJaar, iMaand, 1);
                    // Leeftijd is taken from the first of the birth month, not from the birth date
                    // itself.
                    iKindLeeftijd = VTLBFuncties.Leeftijd(iKindDatum, Vs.iGewensteBerekeningsDatum);

                    Vs.LocalLog("VTLB.dll: KGB Kind#" + iTeller + (1).ToString() + " Geboren op " + kConv.DatumToStr(Vs.Kinders[i-1].GeboorteDatum) +
                        " Leeftijd=" + iKindLeeftijd.ToString() + " Volgende kalendermaand=" + kConv.DatumToStr(iHuidigeTot) + ".", false);

                    // A child counts when Leeftijd is at most 18, with two exceptions. It does not
                    // count with Leeftijd 0 when born in the calculation month. It also does not
                    // count with Leeftijd 18 when this year's birthday falls outside the
                    // calculation month.
                    if (iKindLeeftijd <= 18)
                    {
                        Toekennen = true;

                        if (iKindLeeftijd == 0 && iKindDatum == iVolgendeVanaf)
                        {
                            Toekennen = false;
                            Vs.LocalLog("VTLB.dll: geboren in huidige maand.", false);
                        }
                        if (iKindLeeftijd == 18)
                        {
                            if (iHuidigeVanaf < iVolgendeVanaf || iHuidigeVanaf > iHuidigeTot)
                            {
                                Toekennen = false;
                                Vs.LocalLog("VTLB.dll: voor huidige maand al 18 geworden.", false);
                            }
                        }

                        if (Toekennen)
                        {
                            // Counted children get, in order, Parameter[162], [163], [164] and
                            // [165], then [166] for the fifth and each later child. Five counted
                            // children give [162] + [163] + [164] + [165] + [166].
                            if (iTeller < 4)
                            {
                                dToeslagBasis = dToeslagBasis + Vs.Parameter[162 + iTeller];
                            }
                            else
                            {
                                dToeslagBasis = dToeslagBasis + Vs.Parameter[166];
                            }
                            // The higher amount uses the same birthday test. Leeftijd above 12, or
                            // exactly 12 with this year's birthday outside the calculation month,
                            // adds Parameter[167]; the same test at 16 adds [168] instead.
                            // Example: in May, Leeftijd 12 with a July birthday adds [167], while
                            // a May birthday adds nothing extra.
                            if (iKindLeeftijd > 12 || (iKindLeeftijd == 12 && (iHuidigeVanaf < iVolgendeVanaf || iHuidigeVanaf > iHuidigeTot)))
                            {
                                Vs.LocalLog("VTLB.dll: Ouder dan 12 of al voor huidige maand 12 geworden.", false);
                                if (iKindLeeftijd > 16 || (iKindLeeftijd == 16 && (iHuidigeVanaf < iVolgendeVanaf || iHuidigeVanaf > iHuidigeTot)))
                                {
                                    dToeslagHogere = dToeslagHogere + Vs.Parameter[168];
                                    Vs.LocalLog("VTLB.dll: Ouder dan 16 of al voor huidige maand 16 geworden.", false);
                                }
                                else
                                {
                                    dToeslagHogere = dToeslagHogere + Vs.Parameter[167];
                                }
                            }
                            iTeller = iTeller + 1;
                        }
                    }
                }

                // alleenstaande ouder zonder toeslagpartner: extra bedrag
                if (cGemeenGoed == "O" && Vs.Inv.schToeslagPartners != TJaNee.jnJa && dToeslagBasis + dToeslagHogere > 0)
                {
                    // For "O", when schToeslagPartners is not jnJa and the amount is positive,
                    // Parameter[159] is added once on top.
                    dToeslagBasis = dToeslagBasis + dToeslagHogere + Vs.Parameter[159];
                }
                else
                {
                    dToeslagBasis = dToeslagBasis + dToeslagHogere;
                }

                Vs.LocalLog("VTLB.dll: CorKinderOpvang cKindBudget=" + dToeslagBasis.ToString(), false);

                //als er een breuk in het kindgebondenbudget plaatsvindt, naar boven afronden
                if (kFloat.Frac(dToeslagBasis) > 0)
                {
                    // Any fraction rounds up to the next whole number: 245.30 becomes
                    // (int)(246.30) = 246, while 245.00 stays as it is.
                    dToeslagBasis = (int)(dToeslagBasis + 1.0);
                }

                Vs.LocalLog("VTLB.dll: CorKinderOpvang cKindBudget afgerond=" + dToeslagBasis.ToString(), false);

                dToeslagOntvangen = Vs.Inv.schInkKindBudget + Vs.Inv.parInkKindBudget;
                // Received is the sum of both persons' kindgebonden budget. A negative correction
                // is kept as it is.
                dCorrectie = dToeslagBasis - dToeslagOntvangen;

                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.Uit.nomSchKindBudgetMaximaal = dToeslagBasis;
                    Vs.Uit.nomSchKindBudgetOntvangen = dToeslagOntvangen;
                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = dCorrectie;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }

                    // In the split case, jnAuto partner income zeroes the correction.
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnAuto)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = 0;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                }
                else
                {
                    Vs.Uit.nomSchKindBudgetMaximaal = dToeslagBasis;
                    Vs.Uit.nomSchKindBudgetOntvangen = dToeslagOntvangen;
                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = dCorrectie;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Applies only when kinderopvang is noodzakelijk: the debtor's total kosten minus all four
        /// kinderopvangtoeslag amounts of both persons. The result is shared by the factors in the
        /// split case, zeroed for jnAuto partner income, then floored at 0. Example: kosten 900 and
        /// toeslagen 650 give 250, or 150 and 100 with factors 0.6 and 0.4.
        /// </summary>
        private static void CorKinderOpvang()
        {
            if (Vs.Inv.schUitgKinderopvangNoodzaak == TJaNee.jnJa)
            {
                Vs.Uit.nomSchKinderopvangTotaleKosten = Vs.Inv.schUitgKinderopvangKosten;
                Vs.Uit.nomParKinderopvangTotaleKosten = 0;

                // Gecorrigeerde kinderopvangtoeslag
                Vs.Uit.nomSchKinderOpvangTegemoetkoming = Vs.Inv.schInkKinderopvangtoeslag + Vs.Inv.parInkKinderopvangtoeslag + (Vs.Inv.schInkKinderopvangtoeslagRijk + Vs.Inv.parInkKinderopvangtoeslagRijk);
                Vs.Uit.nomParKinderOpvangTegemoetkoming = 0;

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
                    Vs.Uit.nomParKinderopvangCorrectie = 0;
                }
            }

            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnAuto)
            {
                Vs.Uit.nomSchKinderopvangCorrectie = 0;
                Vs.Uit.nomParKinderopvangCorrectie = 0;
            }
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
        /// Builds each person's nominal amount from the reserveringstoeslag, arbeidstoeslag,
        /// woonlasten part and all corrections set by earlier steps. When bVerdeling and
        /// bSamenInRegeling hold, it then checks whether one person has nothing left after
        /// deductions while the other does. In that case the first person's shortfall moves onto
        /// the other's nominal amount, limited to what that person has left.
        /// </summary>
        private static void NominaalBedrag()
        {
            int iLookUpI = 0;

            double d1 = 0;
            double d2 = 0;
            double d3 = 0;
            double d4 = 0;
            double d5 = 0;
            double d6 = 0;

            // The woonlasten part from BeslagVrijeVoet is shared by the factors in the split case.
            // It is cleared again below unless algUitgCorrWoonkostenBovenMax is jnJa.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal * rSchFactor;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal * rParFactor;
            }
            else
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
            }

            // ********************************
            // * extra toeslag
            // ********************************
            Vs.Uit.nomSchReserveringstoeslag = 0;
            Vs.Uit.nomParReserveringstoeslag = 0;
            // The reserveringstoeslag reads Parameter[83] when both persons are in an inrichting
            // and Parameter[82] otherwise.
            if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
            {
                iLookUpI = 83;
            }
            else
            {
                iLookUpI = 82;
            }

            // In the split case each person in an inrichting gets one twelfth of that parameter,
            // and both inner branches compute it the same way. Example: Parameter[82] = 1200 gives
            // 100.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;

                if (!bSamenInRegeling)
                {
                    Vs.iVTLBFoutlocatie = 12;

                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iLookUpI] * 1 / 6.0 / 2;
                    }
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[iLookUpI] * 1 / 6.0 / 2;
                    }
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 14;

                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iLookUpI] * 1 / 6.0 / 2;
                    }
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[iLookUpI] * 1 / 6.0 / 2;
                    }
                }
            }
            else
            {
                Vs.iVTLBFoutlocatie = 20;

                // Otherwise only a debtor in an inrichting gets one sixth: of the chosen parameter
                // for "G", and of Parameter[82] for the other classes. Example: Parameter[82] =
                // 1200 gives 200.
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    if (cGemeenGoed == "G")
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iLookUpI] * 1 / 6.0;
                    }
                    else
                    {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[82] * 1 / 6.0;
                    }
                }
            }

            // Werktoeslag
            if (bSchWerk || bParWerk)
            {
                Vs.iVTLBFoutlocatie = 30;
                // Arbeidstoeslag is Parameter[69] per working person. In the split case each
                // person gets it on their own field. Otherwise the debtor gets it for their own
                // work, and for "G" once more when the partner works.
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
                    if (cGemeenGoed == "G" && bParWerk)
                    {
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Uit.nomSchArbeidstoeslag + Vs.Parameter[69];
                    }
                }
            }

            // *******************************
            // * extra correcties woonlasten
            // *******************************

            Vs.iVTLBFoutlocatie = 60;
            // Without the jnJa flag the woonlasten part is dropped from both nominal amounts.
            if (Vs.Inv.algUitgCorrWoonkostenBovenMax != TJaNee.jnJa)
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = 0;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
            }
            // *******************************
            // * individuele correcties
            // *******************************
            if (cGemeenGoed == "B" && bVerdeling)
            {
                // Other reiskosten are kept as own amounts in the split case and summed onto the
                // debtor otherwise.
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = Vs.Inv.parUitgAndereReiskosten;
            }
            else
            {
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten + Vs.Inv.parUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = 0;
            }

            // Rounded before the sums, so the nominal amounts are built from cent values.
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);

            Vs.iVTLBFoutlocatie = 70;
            // Every component is added except WoonkostenOnderMinimum, which is subtracted.
            Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchArbeidstoeslag +
                Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomSchWoonkostMaxHuurtoeslag - Vs.Uit.nomSchWoonkostenOnderMinimum + Vs.Uit.nomSchAutoReiskostForfait +
                    Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchAlimentatieCorrectie +
                      Vs.Uit.nomSchOverigeCorrecties + Vs.Uit.nomSchBeschermBudgetCorrectie + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;

            Vs.iVTLBFoutlocatie = 80;
            Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParArbeidstoeslag +
                    Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomParWoonkostMaxHuurtoeslag - Vs.Uit.nomParWoonkostenOnderMinimum + Vs.Uit.nomParAutoReiskostForfait +
                      Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParAlimentatieCorrectie +
                        Vs.Uit.nomParOverigeCorrecties + Vs.Uit.nomParBeschermBudgetCorrectie + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;

            //*******************************
            // * overhevelen tussen schuldenaar en partner
            // *******************************
            Vs.iVTLBFoutlocatie = 100;
            // Reset before the check, so the indicator shows jnJa only when a move below was
            // capped.
            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnNee;
            if (bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 110;

                Vs.iVTLBFoutlocatie = 120;
                // Continues the AftrekVanInkomen totals from BeslagVrijeVoet with every nominal
                // component except the reserveringstoeslag and the WoonkostenOnderMinimum term.
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchArbeidstoeslag;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParArbeidstoeslag;
                Vs.iVTLBFoutlocatie = 125;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw;
                Vs.iVTLBFoutlocatie = 130;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchWoonkostMaxHuurtoeslag;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParWoonkostMaxHuurtoeslag;
                Vs.iVTLBFoutlocatie = 140;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere;
                Vs.iVTLBFoutlocatie = 150;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchKinderopvangCorrectie;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParKinderopvangCorrectie;
                Vs.iVTLBFoutlocatie = 160;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchStudieKostenCorrectie;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParStudieKostenCorrectie;
                Vs.iVTLBFoutlocatie = 170;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchAlimentatieCorrectie;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParAlimentatieCorrectie;

                Vs.iVTLBFoutlocatie = 175;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchOverigeCorrecties;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParOverigeCorrecties;
                Vs.iVTLBFoutlocatie = 176;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;

                Vs.iVTLBFoutlocatie = 177;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchBeschermBudgetCorrectie;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParBeschermBudgetCorrectie;
                Vs.iVTLBFoutlocatie = 178;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchCorrBVVindividueleLasten;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParCorrBVVindividueleLasten;
                Vs.iVTLBFoutlocatie = 179;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.nomSchCorrBVVPGL;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.nomParCorrBVVPGL;

                Vs.iVTLBFoutlocatie = 180;

                // What each person has left after all deductions, floored at 0.
                d1 = Vs.Uit.inkSchTotaalVoorRegeling - cSchAftrekVanInkomen;
                d2 = Vs.Uit.inkParTotaalVoorRegeling - cParAftrekVanInkomen;
                if (d1 < 0)
                {
                    d1 = 0;
                }
                if (d2 < 0)
                {
                    d2 = 0;
                }

                Vs.iVTLBFoutlocatie = 185;
                d4 = 0;
                // When the debtor has money left and the partner none, d3 is the partner's income
                // above their BVV, floored at 0. d5 is the sum of the partner's seven listed
                // corrections, and d4 = d5 − d3 is their uncovered part. A positive d4 is capped
                // at the debtor's remainder d1, and the indicator is set when the cap applies.
                if (d1 > 0 && d2 <= 0) // schuldenaar wel geld, partner niet
                {
                    d3 = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.bvvParBeslagVrijeVoet;
                    if (d3 < 0)
                    {
                        d3 = 0;
                    }
                    d5 = Vs.Uit.nomParReserveringstoeslag
                        + Vs.Uit.nomParWoonkostMaxHuurtoeslag
                        + Vs.Uit.nomParKinderopvangCorrectie
                        + Vs.Uit.nomParStudieKostenCorrectie
                        + Vs.Uit.nomParCorrBVVindividueleLasten
                        + Vs.Uit.nomParCorrBVVPGL
                        + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
                    // Example: d1 = 400, and a partner income of 600 with BVV 700 gives d3 = 0.
                    // Partner corrections of 150 give d4 = 150, within 400, so 150 moves. With d1
                    // = 100 only 100 moves, and nomAlgOverhevelingIndicatie becomes jnJa.
                    d4 = d5 - d3;
                    if (d4 > 0)
                    {
                        if (d1 < d4)
                        {
                            d4 = d1;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                        {
                            d1 = d1 - d4;
                        }
                    }
                    else
                    {
                        d4 = 0;
                    }
                }
                Vs.iVTLBFoutlocatie = 190;
                d6 = 0;
                // Mirror case with the roles swapped. At most one of the two blocks runs, because
                // each needs the other person's remainder to be 0.
                if (d2 > 0 && d1 <= 0) // partner wel geld, schuldenaar niet
                {
                    d3 = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.bvvSchBeslagVrijeVoet;
                    if (d3 < 0)
                    {
                        d3 = 0;
                    }
                    d5 = Vs.Uit.nomSchReserveringstoeslag
                        + Vs.Uit.nomSchWoonkostMaxHuurtoeslag
                        + Vs.Uit.nomSchKinderopvangCorrectie
                        + Vs.Uit.nomSchStudieKostenCorrectie
                        + Vs.Uit.nomSchCorrBVVindividueleLasten
                        + Vs.Uit.nomSchCorrBVVPGL
                        + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
                    d6 = d5 - d3;
                    if (d6 > 0)
                    {
                        if (d2 < d6)
                        {
                            d6 = d2;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                        {
                            d2 = d2 - d6;
                        }
                    }
                    else
                    {
                        d6 = 0;
                    }
                }

                // d4 is the amount moved to the debtor and d6 the amount moved to the partner.
                Vs.Uit.nomSchTotaleOverheveling = d6;
                Vs.Uit.nomParTotaleOverheveling = d4;
                Vs.iVTLBFoutlocatie = 195;

                // The debtor's nominal amount gains d4 and loses d6, and the partner's the
                // reverse, so the household total is unchanged.
                Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchNominaalBedrag - Vs.Uit.nomSchTotaleOverheveling + Vs.Uit.nomParTotaleOverheveling;
                Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParNominaalBedrag - Vs.Uit.nomParTotaleOverheveling + Vs.Uit.nomSchTotaleOverheveling;
            }
        }

        /// <summary>
        /// Finishes the calculation per person: BVV plus nominal amount, minus a vakantiegeld part
        /// worked out from the 95% norm minus a minimumdeel, never below 0. The minimumdeel is only
        /// set for "B" with verdeling and stays 0 otherwise. The yearly behouden vakantiegeld is 12
        /// times the monthly part.
        /// </summary>
        private static void VrijTeLaten()
        {
            // ***** bepalen vrij te laten bedrag ****************************************************

            double netInkomen = 0;
            double inkomenPerMaandBasis = 0;
            double inkomenPerMaand = 0;
            double percVakgeld = 0;
            double dSchMinimumdeel = 0;
            double dParMinimumdeel = 0;
            double maxBijstandsnorm = 0;

            //* totaal inkomen voor heel gezin --------------------
            Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.nomSchNominaalBedrag;
            Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.nomParNominaalBedrag;

            // A negative nominal amount could push BVV plus nominal below the BVV; this floor
            // keeps at least the BVV. Example: BVV 1500 with a nominal amount of −100 gives 1500,
            // not 1400.
            if (Vs.Uit.vtlbSchBVVPlusNomBedrag < Vs.Uit.bvvSchBeslagVrijeVoet)
            {
                Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet;
            }
            if (Vs.Uit.vtlbParBVVPlusNomBedrag < Vs.Uit.bvvParBeslagVrijeVoet)
            {
                Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet;
            }

            Vs.iVTLBFoutlocatie = 10;

            // Income excluding vakantiegeld per person; replaced below when a manual vakantiegeld
            // amount was entered.
            double dkInkomenExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT;
            double dmInkomenExVT = Vs.Uit.inkParTotaalVoorRegelingExVT;

            // vakantiegeldbasis wordt afgeleid van de handmatige invoer als die er is.
            if (Vs.Inv.schInkHandmatigeInvoerVT > 0)
            {
                // With a manual amount, the base is recovered from it as 0.95 / cVakGeldParam
                // times that amount. Example: fraction 0.08 and a manual 80 give 950. The ex-VT
                // income then becomes this base plus all income types that carry no vakantiegeld.
                inkomenPerMaandBasis = (0.95 / cVakGeldParam) * Vs.Inv.schInkHandmatigeInvoerVT;
                dkInkomenExVT = inkomenPerMaandBasis + Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen + Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen + Vs.Uit.inkSchBelastingteruggaven + Vs.Uit.inkSchKinderalimentatie + Vs.Uit.inkSchGeschatteEindejaarsuitkering + Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden + Vs.Uit.inkSchAndereInkomens + Vs.Uit.inkSchThuiswerkvergoeding + Vs.Uit.inkSchRepresentatiekostenvergoeding + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;
            }
            else
            {
                // Without a manual amount, the base is the sum of the eight grossed-up income
                // types from Inkomen.
                inkomenPerMaandBasis = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
            }

            if (Vs.Inv.parInkHandmatigeInvoerVT > 0)
            {
                inkomenPerMaand = (0.95 / cVakGeldParam) * Vs.Inv.parInkHandmatigeInvoerVT;
                dmInkomenExVT = inkomenPerMaand + Vs.Uit.inkParWerkZonderAfzVG + Vs.Uit.inkParUitkeringZW + Vs.Uit.inkParPensioen + Vs.Uit.inkParOverigeNettoZonderAfzVG + Vs.Uit.inkParOverige + Vs.Uit.inkParTegemoetAutokosten + Vs.Uit.inkParHeffingskortingen + Vs.Uit.inkParBelastingteruggaven + Vs.Uit.inkParKinderalimentatie + Vs.Uit.inkParGeschatteEindejaarsuitkering + Vs.Uit.inkParAlimentatie + Vs.Uit.inkParOnderverhuur + Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens + Vs.Uit.inkParThuiswerkvergoeding + Vs.Uit.inkParRepresentatiekostenvergoeding + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs + Vs.Uit.inkParOverigNietVoorBvv;
            }
            else
            {
                inkomenPerMaand = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
            }

            // Only "B" in samen regeling keeps a separate partner base. "G" adds the partner's
            // base to the debtor's, and every other case drops it.
            if (cGemeenGoed != "B" || !bSamenInRegeling)
            {
                if (cGemeenGoed == "G")
                {
                    inkomenPerMaandBasis = inkomenPerMaandBasis + inkomenPerMaand;
                }
                inkomenPerMaand = 0;
            }

            // The debtor's minimumdeel comes from the partner's income and the partner's from the
            // debtor's income. Each is capped at half of that person's own norm, truncated to
            // cents, and jnAuto partner income sets the debtor's part to that cap. Example: debtor
            // norm 1900 and partner income 800 give the lower of 950.00 and 800, which is 800.
            if (cGemeenGoed == "B" && bVerdeling && !bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 90;
                maxBijstandsnorm = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2.0 * 100.0) / 100.0;
                if (dmInkomenExVT > maxBijstandsnorm)
                {
                    dSchMinimumdeel = maxBijstandsnorm;
                }
                else
                {
                    dSchMinimumdeel = dmInkomenExVT;
                }
                if (Vs.Inv.parInkomenBekend == TJaNee.jnAuto)
                {
                    dSchMinimumdeel = maxBijstandsnorm;
                }
                //de partner wordt als norm gerekend
                maxBijstandsnorm = kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2.0 * 100.0) / 100.0;
                if (dkInkomenExVT > maxBijstandsnorm)
                {
                    dParMinimumdeel = maxBijstandsnorm;
                }
                else
                {
                    dParMinimumdeel = dkInkomenExVT;
                }
            }

            if (cGemeenGoed == "B" && bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 100;
                maxBijstandsnorm = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2.0 * 100.0) / 100.0;
                // Same rule in samen regeling. The only difference is >= instead of >, which gives
                // the same value when the two are equal.
                if (dmInkomenExVT >= maxBijstandsnorm)
                {
                    dSchMinimumdeel = maxBijstandsnorm;
                }
                else
                {
                    dSchMinimumdeel = dmInkomenExVT;
                }
                if (Vs.Inv.parInkomenBekend == TJaNee.jnAuto)
                {
                    dSchMinimumdeel = maxBijstandsnorm;
                }
                maxBijstandsnorm = kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2.0 * 100.0) / 100.0;
                if (dkInkomenExVT >= maxBijstandsnorm)
                {
                    dParMinimumdeel = maxBijstandsnorm;
                }
                else
                {
                    dParMinimumdeel = dkInkomenExVT;
                }
            }

            //tbv splitsing over schuldenaar / partner
            if (cGemeenGoed == "B" && bVerdeling)
            {
                // A minimumdeel above half the untruncated norm is reset to the lower of that half
                // and the other person's income.
                Vs.iVTLBFoutlocatie = 110;
                maxBijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm / 2.0;
                if (dSchMinimumdeel > maxBijstandsnorm)
                {
                    if (dmInkomenExVT > maxBijstandsnorm)
                    {
                        dSchMinimumdeel = maxBijstandsnorm;
                    }
                    else
                    {
                        dSchMinimumdeel = dmInkomenExVT;
                    }
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnAuto)
                    {
                        dSchMinimumdeel = maxBijstandsnorm;
                    }
                }
                maxBijstandsnorm = Vs.Uit.bvvPar95Bijstandsnorm / 2.0;
                if (dParMinimumdeel > maxBijstandsnorm)
                {
                    if (dkInkomenExVT > maxBijstandsnorm)
                    {
                        dParMinimumdeel = maxBijstandsnorm;
                    }
                    else
                    {
                        dParMinimumdeel = dkInkomenExVT;
                    }
                }
            }

            //minimumdeel afronden
            VTLBFuncties.lokRondAf2(ref dSchMinimumdeel);
            VTLBFuncties.lokRondAf2(ref dParMinimumdeel);

            // vakantiegeld schuldenaar
            netInkomen = Vs.Uit.bvvSch95Bijstandsnorm - dSchMinimumdeel;
            // The vakantiegeld base is the norm minus the minimumdeel, no more than the person's
            // base income, divided by 0.95. Example: norm 1900, minimumdeel 950 and base 2000 give
            // 950 / 0.95 = 1000. With fraction 0.08 the part is 0.95 × 0.08 × 1000 = 76, or 80
            // when the person has a positive arbeidstoeslag.
            if (inkomenPerMaandBasis < netInkomen)
            {
                netInkomen = inkomenPerMaandBasis;
            }
            netInkomen = netInkomen / 0.95;
            percVakgeld = 0.95;

            if (Vs.Uit.nomSchArbeidstoeslag > 0)
            {
                percVakgeld = 1;
            }
            Vs.Uit.vtlbSchInhoudVakantieGeld = percVakgeld * (cVakGeldParam * netInkomen);

            // vakantiegeld partner
            Vs.iVTLBFoutlocatie = 20;
            // The partner uses the partner's norm, minimumdeel and base. Without a partner these
            // are 0, so the partner's part is 0.
            netInkomen = Vs.Uit.bvvPar95Bijstandsnorm - dParMinimumdeel;
            if (inkomenPerMaand < netInkomen)
            {
                netInkomen = inkomenPerMaand;
            }
            netInkomen = netInkomen / 0.95;
            percVakgeld = 0.95;

            if (Vs.Uit.nomParArbeidstoeslag > 0)
            {
                percVakgeld = 1;
            }
            Vs.Uit.vtlbParInhoudVakantieGeld = percVakgeld * (cVakGeldParam * netInkomen);

            Vs.iVTLBFoutlocatie = 30;
            // The vrij te laten bedrag per person is BVV plus nominal amount minus the
            // vakantiegeld part, floored at 0 below.
            Vs.Uit.vtlbSchVrijTeLatenBedrag = Vs.Uit.vtlbSchBVVPlusNomBedrag - Vs.Uit.vtlbSchInhoudVakantieGeld;
            Vs.Uit.vtlbParVrijTeLatenBedrag = Vs.Uit.vtlbParBVVPlusNomBedrag - Vs.Uit.vtlbParInhoudVakantieGeld;

            // niet negatief
            if (Vs.Uit.vtlbSchVrijTeLatenBedrag < 0)
            {
                Vs.Uit.vtlbSchVrijTeLatenBedrag = 0;
            }
            if (Vs.Uit.vtlbParVrijTeLatenBedrag < 0)
            {
                Vs.Uit.vtlbParVrijTeLatenBedrag = 0;
            }

            Vs.iVTLBFoutlocatie = 40;
            // Yearly figures: 12 times the monthly vakantiegeld part.
            Vs.Uit.vtlbSchBehoudenVakantieGeld = Vs.Uit.vtlbSchInhoudVakantieGeld * 12;
            Vs.Uit.vtlbParBehoudenVakantieGeld = Vs.Uit.vtlbParInhoudVakantieGeld * 12;
        }

        /// <summary>Rond alle uitvoervelden behalve de inputs af op hele centen.</summary>
        private static void RondAllesAf()
        {
            // The marker is appended to the current stage name, so a failure during rounding shows
            // as that stage plus [RAA]; the next stage assigns a fresh name.
            Vs.sVTLBFoutlocatie += " [RAA]";
            // -------------------------------------------------------------------------------
            // Rond alle uitvoervelden behalve de inputs af op hele centen.
            // -------------------------------------------------------------------------------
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
            // Each call rounds the full list, whatever step just ran, so every step reads
            // cent-rounded values from the fields assigned before it.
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
        }
    }
}
