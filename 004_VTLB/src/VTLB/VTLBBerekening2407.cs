/*
 * Computes the final amounts for the debtor (sch fields) and an optional partner (par fields) from
 * the shared input Vs.Inv, the parameter table Vs.Parameter and the list Vs.Kinders, and writes
 * every intermediate and final figure into Vs.Uit. DoVTLBBerekening2407 first validates the input
 * with ControleerInvoer. It then sorts the household into one of four codes and sets the split
 * flags in the static shadow fields. After that it runs a fixed chain of steps: income, housing,
 * health, child budget, the external BVV call, individual burdens, pension age, the nominal
 * corrections, the nominal total and finally VrijTeLaten. Each step reads what earlier steps left
 * in Vs.Uit and in the static fields, notably the split factors and the two deduction
 * accumulators, so the order cannot be changed freely. RondAllesAf runs after every step to round
 * the output to cents, and Vs.sVTLBFoutlocatie and Vs.iVTLBFoutlocatie are kept current so an
 * error can be traced to its step and branch.
 */
using System;
using System.Resources;
using VelsaLio;
using Vtlb.vBVV;

namespace VTLB
{
    /// <summary>
    /// All members are static and the private steps pass their results only through Vs.Uit and the
    /// shadow fields below, not through parameters or return values. Each run therefore overwrites
    /// the previous run's state, and one calculation must finish before the next one starts.
    /// </summary>
    class VTLBBerekening2407
    {
        //
        // schaduw variabelen
        //
        private static bool bVerdeling = false;
        /// <summary>
        /// True when the partner takes part in the same arrangement. It is true for G and for every
        /// household without a partner, and copied from schSamenInRegeling for B. Together with
        /// bVerdeling it decides whether BeslagVrijeVoet and NominaalBedrag fill the deduction
        /// accumulators and which comparison VrijTeLaten uses for its caps.
        /// </summary>
        private static bool bSamenInRegeling = false;
        /// <summary>
        /// Household code set in DoVTLBBerekening2407. "G" is a partner with gemeenschap van
        /// goederen, "B" a partner without it, "O" no partner but at least one child under 18, and
        /// "A" no partner and no such child. Almost every step branches on it, and "G" generally
        /// moves the partner's amounts onto the sch fields so the partner columns stay 0.
        /// </summary>
        private static string cGemeenGoed = "";
        /// <summary>
        /// Parameter[114] divided by 100, used as a fraction in Inkomen and VrijTeLaten. Inkomen
        /// also uses the same parameter directly as a percentage when it grosses up net income.
        /// </summary>
        private static double cVakGeldParam = 0;
        /// <summary>
        /// Share of split amounts booked on the debtor. It starts at 1, Inkomen sets it to 0.5 when
        /// there is income to divide, and CorIndividueleLasten recomputes it from the BVV amounts.
        /// Steps that run after CorIndividueleLasten therefore split by the BVV-based ratio.
        /// </summary>
        private static double rSchFactor = 0;
        /// <summary>
        /// Partner share matching rSchFactor: 0 at the start, 0.5 after Inkomen when there is
        /// income to divide, and when CorIndividueleLasten computes both from one total the two add
        /// up to 1.
        /// </summary>
        private static double rParFactor = 0;
        /// <summary>
        /// True when the debtor has a positive amount in one of six work-related income fields and
        /// the 18-hours flag is Ja. bParWerk does the same for the partner and stays false without
        /// a partner. NominaalBedrag grants Parameter[69] per working person based on these flags.
        /// </summary>
        private static bool bSchWerk = false;
        private static bool bParWerk = false;
        /// <summary>
        /// Running total of what is deducted from the debtor's income before the transfer check in
        /// NominaalBedrag. BeslagVrijeVoet adds the BVV and NominaalBedrag adds the nominal
        /// corrections, both only when bVerdeling and bSamenInRegeling hold. It is zeroed at the
        /// start of each run and only grows within one run.
        /// </summary>
        private static double cSchAftrekVanInkomen = 0;
        /// <summary>
        /// Partner counterpart of cSchAftrekVanInkomen, filled by the same two steps under the same
        /// condition.
        /// </summary>
        private static double cParAftrekVanInkomen = 0;
        /// <summary>
        /// True when at least one of the living-in children is under 18 on the calculation date;
        /// CorKindGebondenbudget does nothing when it is false.
        /// </summary>
        private static bool bKindOnder18 = false;
        /// <summary>
        /// Number of those children under 18. It decides between code O and code A, is passed to
        /// the BVV call, and selects the maximum BVV parameter in CorIndividueleLasten.
        /// </summary>
        private static int iKndAfhankelijkOnder18 = 0;

        /// <summary>
        /// Result of kLeeftijd.IsPensioenGerechtigd for the debtor on the calculation date.
        /// CorWoonlasten uses it to pick the minimum rent and CorExtraPensioengerechtigd uses it
        /// for the extra norm.
        /// </summary>
        private static bool bPGL_schLeeftijd = false;
        /// <summary>
        /// Partner counterpart of bPGL_schLeeftijd; it stays false when there is no partner.
        /// </summary>
        private static bool bPGL_parLeeftijd = false;

        /// <summary>
        /// Set by BeslagVrijeVoet when an inrichting norm (two thirds of a parameter plus a rounded
        /// premium parameter) replaced the 95% norm. CorIndividueleLasten then caps the total BVV
        /// at the printed norm and ignores the car amounts.
        /// </summary>
        private static bool bInrichtingsnormVanToepassing = false;

        /// <summary>
        /// Housing amount derived in BeslagVrijeVoet from the BVV response and used by
        /// NominaalBedrag as the WoonkostMaxHuurtoeslag part of the nominal sum. BeslagVrijeVoet
        /// resets it at its own start.
        /// </summary>
        private static double cWoonkostenCorrectieNominaal = 0;

        /// <summary>
        /// Runs one full calculation and returns 0, or the code FoutMelden gave back for the first
        /// error that stops the run. Input errors, an unknown partner income (24) and failing age
        /// calculations (10, 11) are passed to Vs.FoutMelden, and the run stops only when that call
        /// returns nonzero. An exception thrown inside a step, such as a failed BVV call, is not
        /// caught here. For G the marriage year is copied to Vs.Uit.schHuwelijk only when it is
        /// 2018 or later.
        /// </summary>
        public static int DoVTLBBerekening2407()
        {
            int iFoutCode = 0;
            int j = 0;
            int iErr = 0;

            Vs.LocalLog("DoVTLBBerekening2407", false);

            // The shadow fields are static, so they are reset here before anything reads them.
            // cGemeenGoed and both pension flags are assigned further down on every path.
            bVerdeling = false;
            bSamenInRegeling = false;
            // Everything starts on the debtor. Inkomen and CorIndividueleLasten overwrite these
            // factors later.
            rSchFactor = 1;
            rParFactor = 0;

            // Kept as a fraction. VrijTeLaten divides by it when a manual holiday pay amount was
            // entered.
            cVakGeldParam = Vs.Parameter[114] / 100.0;

            bSchWerk = false;
            bParWerk = false;
            cSchAftrekVanInkomen = 0;
            cParAftrekVanInkomen = 0;

            bInrichtingsnormVanToepassing = false;

            bKindOnder18 = false;
            iKndAfhankelijkOnder18 = 0;

            Vs.sVTLBFoutlocatie = "controle invoer";
            // Validation runs before any field is computed, so the steps may rely on its rules,
            // for example that kndInwonendAantal equals Kinders.Count and that every birth date is
            // valid.
            iErr = ControleerInvoer();
            if (iErr != 0)
            {
                iFoutCode = iErr;
                return iFoutCode;
            }
            
            //
            // bepalen aantal kind < 18 (kindgebonden budget bij twee ouders / geen partner)
            //
            j = Vs.Inv.kndInwonendAantal;
            // Counts down over the living-in children; the index check guards against a list
            // shorter than the count. Example: three children aged 4, 17 and 19 give
            // iKndAfhankelijkOnder18 = 2 and bKindOnder18 = true.
            while (j > 0)
            {
                Vs.sVTLBFoutlocatie = "bepalen aantal afhankelijke kind < 18 " + kConv.IntToStr(j);
                if (j <= Vs.Kinders.Count)
                {
                    if (VTLBFuncties.Leeftijd(Vs.Kinders[j - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                    {
                        iKndAfhankelijkOnder18 = iKndAfhankelijkOnder18 + 1;
                        bKindOnder18 = true;
                    }
                }
                j = j - 1;
            }
            
            //
            // gemeenGoed bepalen
            //
            Vs.sVTLBFoutlocatie = "bepalen gemeengoed";
            // A partner with gemeenschap van goederen gives G and is always in the arrangement. A
            // partner without it gives B and is in the arrangement only when schSamenInRegeling is
            // Ja. Without a partner the code is O when a child under 18 lives in, otherwise A, and
            // both count as in the arrangement.
            cGemeenGoed = "A";
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) {
                if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                {
                    cGemeenGoed = "G";
                    bSamenInRegeling = true;
                }
                else
                {
                    cGemeenGoed = "B";
                    bSamenInRegeling = Vs.Inv.schSamenInRegeling == TJaNee.jnJa;
                }
                // An unknown partner income is reported as code 24. If FoutMelden returns 0 the
                // run continues, and several B steps later zero their corrections because
                // parInkomenBekend is Nee.
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee) {
                    iErr = Vs.FoutMelden(24, "", 0, "");
                    if (iErr != 0)
                    {
                        iFoutCode = iErr;
                        return iFoutCode;
                    }
                }
            } else {
                if (iKndAfhankelijkOnder18 > 0) {
                    cGemeenGoed = "O";
                    bSamenInRegeling = true; // behandeling zo dat partner is nul, zo blijft sluit partnerinkomen opgevoerd als gezamenlijk van het totaal van 't gezin
                } else {
                    cGemeenGoed = "A";
                    bSamenInRegeling = true;
                }
            }

            //
            // verdeling vaststellen
            //
            Vs.sVTLBFoutlocatie = "bepalen verdeling";
            // iVTLBFoutlocatie is a numeric marker within the current step. It is set next to the
            // text location so a logged error points at the branch it came from.
            Vs.iVTLBFoutlocatie = 1;
            // Splitting applies only to a partner without gemeenschap van goederen when both or
            // neither of them is in an inrichting. ControleerInvoer rejects a Ja/Nee mismatch with
            // code 25, so for flags holding Ja or Nee this makes bVerdeling true for every B
            // household.
            bVerdeling = false;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) {
                if (Vs.Inv.schGemeenschapVanGoederen != TJaNee.jnJa)
                {
                    if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
                    {
                        bVerdeling = true;
                    }
                    else if (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting != TJaNee.jnJa)
                    {
                        bVerdeling = true;
                    }
                }
            }

            //
            // wel of geen werk bepalen
            //
            Vs.iVTLBFoutlocatie = 3;
            // Both parts must hold: any one of the six income fields above zero, and the 18-hours
            // flag Ja. Example: schInkWerk 1500 with schWerkMinimaal18uur Nee gives false.
            bSchWerk = (Vs.Inv.schInkWerk > 0 
                        || Vs.Inv.schInkNettoOverige > 0
                        || Vs.Inv.schInkNettoOverigeVT> 0
                        || Vs.Inv.schInkLoonbestanddelen > 0
                        || Vs.Inv.schInkWerkZonderAfzVG > 0 
                        || Vs.Inv.schInkOverigeNettoZonderAfzVG > 0 )
                        && Vs.Inv.schWerkMinimaal18uur == TJaNee.jnJa;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                bParWerk = (Vs.Inv.parInkWerk > 0 
                            || Vs.Inv.parInkNettoOverige > 0
                            || Vs.Inv.parInkNettoOverigeVT > 0
                            || Vs.Inv.parInkLoonbestanddelen > 0 
                            || Vs.Inv.parInkWerkZonderAfzVG > 0 
                            || Vs.Inv.parInkOverigeNettoZonderAfzVG > 0 )
                            && Vs.Inv.parWerkMinimaal18uur == TJaNee.jnJa;
            else
                bParWerk = false;

            //
            // uitvoervariabelen initialiseren
            //
            Vs.sVTLBFoutlocatie = "init uitvoer";
            Vs.iVTLBFoutlocatie = 1;
            // Runs before any step writes to Vs.Uit. CorStudie increments existing child counters,
            // so their starting values come from here.
            VTLBFuncties.InitUitvoer();

            //
            // leeftijden berekenen
            //
            // leeftijd schuldenaar
            //   Vs.Uit.schLeeftijd
            Vs.sVTLBFoutlocatie = "leeftijd schuldenaar";
            Vs.iVTLBFoutlocatie = 1;
            // An exception while computing the age, for example from an unusable birth date, is
            // reported as code 10. If FoutMelden returns 0 the run continues with whatever
            // schLeeftijd already holds.
            try
            {
                Vs.Uit.schLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.schGeboortedatum, Vs.iGewensteBerekeningsDatum);
            }
            catch (Exception ex)
            {
                iErr = Vs.FoutMelden(10, ex.Message, 0, "");
                if (iErr != 0)
                {
                    iFoutCode = iErr;
                    return iFoutCode;
                }
            }

            //
            // bepalen of schuldenaar al pensioengerechtigd is
            //   bPGL_schLeeftijd
            Vs.sVTLBFoutlocatie = "bepalen pensioengerechtigde leeftijd";
            Vs.iVTLBFoutlocatie = 1;
            bPGL_schLeeftijd = kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.schGeboortedatum, Vs.bOutputDebugInfo);

            Vs.LocalLog($"schLeeftijd={kConv.IntToStr(Vs.Uit.schLeeftijd)}", false);
            Vs.LocalLog($"bPGL_schLeeftijd={kConv.BoolToTxt(bPGL_schLeeftijd)}", false);

            // leeftijd partner
            //   parLeeftijd   
            Vs.sVTLBFoutlocatie = "leeftijd partner";
            Vs.iVTLBFoutlocatie = 1;
            // Partner age and pension flag default to 0 and false, so the later steps see neutral
            // values without a partner. A failure inside the try is reported as code 11.
            Vs.Uit.parLeeftijd = 0;
            bPGL_parLeeftijd = false;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) {
                try
                {
                    Vs.Uit.parLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.parGeboortedatum, Vs.iGewensteBerekeningsDatum);
                    bPGL_parLeeftijd = kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.parGeboortedatum, Vs.bOutputDebugInfo);

                    Vs.LocalLog($"parLeeftijd={kConv.IntToStr(Vs.Uit.parLeeftijd)}", false);
                    Vs.LocalLog($"bPGL_parLeeftijd={kConv.BoolToTxt(bPGL_parLeeftijd)}", false);
                }
                catch (Exception ex)
                {
                    iErr = Vs.FoutMelden(11, ex.Message, 0, "");
                    if (iErr != 0)
                    {
                        iFoutCode = iErr;
                        return iFoutCode;
                    }
                }
            }

            // Alleen als gemeenschap van goederen: jaar huwelijk
            //   schHuwelijk
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && cGemeenGoed == "G")
                if (Vs.Inv.schJaarHuwelijk >= 2018) // tot 2018 vervallen
                    Vs.Uit.schHuwelijk = Vs.Inv.schJaarHuwelijk;

            // inkomen en correcties in fucies berekenen
            Vs.sVTLBFoutlocatie = "fnInkomen";
            Vs.iVTLBFoutlocatie = 1;
            // The order matters. Inkomen sets the totals and the first factors. CorWoonlasten,
            // CorZiekten and CorKindGebondenbudget produce the corrections that
            // CorIndividueleLasten totals. BeslagVrijeVoet supplies the BVV amounts from which
            // CorIndividueleLasten derives the factors the later steps use.
            Inkomen();
            // After each step the output fields are rounded to cents, so the next step reads
            // rounded values; for example an inkSchVakantiegeld of 80.004 becomes 80.00 before
            // CorWoonlasten runs.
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
            // Must precede CorIndividueleLasten, which adds nomSchKindBudgetCorrectie to the
            // correction totals.
            CorKindGebondenbudget();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnBeslagVrijeVoet";
            Vs.iVTLBFoutlocatie = 1;
            // Sets the BVV amounts and starts the deduction accumulators; it throws when the BVV
            // response reports no success.
            BeslagVrijeVoet();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorIndividueleLasten";
            Vs.iVTLBFoutlocatie = 1;
            // Replaces rSchFactor and rParFactor; every later step that splits amounts by the
            // factors uses this result.
            CorIndividueleLasten();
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
            // Reads every nominal field set above, completes the accumulators and applies the
            // transfer between partners.
            NominaalBedrag();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnVrijTeLaten";
            Vs.iVTLBFoutlocatie = 1;
            // Comes last because it needs the nominal amounts; it fills the vtlb output fields.
            VrijTeLaten();
            RondAllesAf();

            // Every nonzero code has already been returned, so the result here is 0.
            return iFoutCode;
        }

        /// <summary>
        /// Checks the input and returns 0 when it passes or, for the first failed rule, the value
        /// Vs.FoutMelden gives for that code. The rules sit in the local function Controleer. It
        /// writes the captured locals iFoutCode, iCode and cExtraDatum and stops at the first
        /// failure. The finally block then reports that single code, with iCode and cExtraDatum as
        /// detail; cExtraTekst is passed but never filled.
        /// </summary>
        public static int ControleerInvoer()
        {
            string cExtraTekst;
            int iCode;
            string cExtraDatum;
            int j;
            int iFoutCode = 0;

            Vs.sVTLBFoutlocatie = "ControleerInvoer";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            cExtraTekst = "";
            iCode = 0;
            cExtraDatum = "";
            try
            {
                // A local function lets each rule stop with a plain return while the finally below
                // still runs. Its return value is not needed because it assigns the captured
                // iFoutCode directly.
                int Controleer()
                {
                //
                // start WSNP controles
                //
                if (Vs.veExtra.schDatumToepWsnp > 0) {
                    // A positive WSNP date fails with 30 when it cannot be formatted as a date or
                    // lies after today; zero or less counts as not filled in. The partner date
                    // (31) and the two LPT start dates (32, 33) follow the same pattern.
                    if (kConv.DatumToStr(Vs.veExtra.schDatumToepWsnp) == "" || Vs.veExtra.schDatumToepWsnp > kDatumTijd.Vandaag())
                    {
                        Vs.LocalLog($"Vs.veExtra.schDatumToepWsnp == {kConv.IntToStr(Vs.veExtra.schDatumToepWsnp)}", false);
                        iFoutCode = 30;
                        iCode = Vs.veExtra.schDatumToepWsnp;
                        return iFoutCode;
                    }
                }
                // Partner WSNP dates are checked only when there is a partner who takes part in
                // the same arrangement.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && Vs.Inv.schSamenInRegeling == TJaNee.jnJa) {
                    if (Vs.veExtra.parDatumToepWsnp > 0) {
                        if (kConv.DatumToStr(Vs.veExtra.parDatumToepWsnp) == "" || Vs.veExtra.parDatumToepWsnp > kDatumTijd.Vandaag())
                        {
                            Vs.LocalLog($"Vs.veExtra.parDatumToepWsnp == {kConv.IntToStr(Vs.veExtra.parDatumToepWsnp)}");
                            iFoutCode = 31;
                            iCode = Vs.veExtra.parDatumToepWsnp;
                            return iFoutCode;
                        }
                    }
                }
                if (Vs.veExtra.schStartdatumLptWsnp > 0) {
                    if (kConv.DatumToStr(Vs.veExtra.schStartdatumLptWsnp) == "" || Vs.veExtra.schStartdatumLptWsnp > kDatumTijd.Vandaag())
                    {
                        Vs.LocalLog($"Vs.veExtra.schStartdatumLptWsnp == {kConv.IntToStr(Vs.veExtra.schStartdatumLptWsnp)}");
                        iFoutCode = 32;
                        iCode = Vs.veExtra.schStartdatumLptWsnp;
                        return iFoutCode;
                    }
                }
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && Vs.Inv.schSamenInRegeling == TJaNee.jnJa) {
                    if (Vs.veExtra.parStartdatumLptWsnp > 0) {
                        if (kConv.DatumToStr(Vs.veExtra.parStartdatumLptWsnp) == "" || Vs.veExtra.parStartdatumLptWsnp > kDatumTijd.Vandaag())
                        {
                            Vs.LocalLog($"Vs.veExtra.parStartdatumLptWsnp == {kConv.IntToStr(Vs.veExtra.parStartdatumLptWsnp)}");
                            iFoutCode = 33;
                            iCode = Vs.veExtra.parStartdatumLptWsnp;
                            return iFoutCode;
                        }
                    }
                }

                //
                // einde WSNP controles
                //
                if (Vs.Inv.schGeboortedatum <= 0 || kConv.DatumToStr(Vs.Inv.schGeboortedatum) == "") {
                    // A debtor birth date of zero or less, or one that does not format, fails with
                    // code 10, the same code DoVTLBBerekening2407 uses when the age calculation
                    // throws; the partner date uses 11.
                    Vs.LocalLog($"Vs.Inv.schGeboortedatum == {kConv.IntToStr(Vs.Inv.schGeboortedatum)}", false);
                    iFoutCode = 10;
                    iCode = Vs.Inv.schGeboortedatum;
                    return iFoutCode;
                }
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) {
                    if (Vs.Inv.parGeboortedatum <= 0 || kConv.DatumToStr(Vs.Inv.parGeboortedatum) == "") {
                        Vs.LocalLog($"Vs.Inv.parGeboortedatum == {kConv.IntToStr(Vs.Inv.parGeboortedatum)}", false);
                        iFoutCode = 11;
                        iCode = Vs.Inv.parGeboortedatum;
                        return iFoutCode;
                    }
                }
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) {
                    // A partner household where exactly one of the two is in an inrichting fails
                    // with 25; only explicit Ja/Nee pairs are compared.
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnNee
                        || Vs.Inv.schOpgenomenInInrichting == TJaNee.jnNee && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa) {
                        Vs.LocalLog($"schOpgenomenInInrichting={Vs.Inv.schOpgenomenInInrichting}", false);
                        Vs.LocalLog($"parhOpgenomenInInrichting={Vs.Inv.parOpgenomenInInrichting}", false);
                        iFoutCode = 25;
                        return iFoutCode;
                    }
                }
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) {
                    // Both in an inrichting with inrichting costs entered fails with 26. Otherwise
                    // any Auto amount on a partner household's work income fails with 28, whatever
                    // the inrichting flags.
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa
                     && (Vs.Inv.schUitgKosteninrichting > 0 || Vs.Inv.parUitgKosteninrichting > 0))
                    {
                        Vs.LocalLog($"schOpgenomenInInrichting={Vs.Inv.schOpgenomenInInrichting}", false);
                        Vs.LocalLog($"parOpgenomenInInrichting={Vs.Inv.parOpgenomenInInrichting}", false);
                        Vs.LocalLog($"schUitgKosteninrichting={Vs.Inv.schUitgKosteninrichting}", false);
                        Vs.LocalLog($"parUitgKosteninrichting={Vs.Inv.parUitgKosteninrichting}", false);
                        iFoutCode = 26;
                        return iFoutCode;
                    } else if (Vs.Inv.schInkWerkEx.Auto > 0 || Vs.Inv.parInkWerkEx.Auto > 0)
                    {
                        Vs.LocalLog($"schInkWerkEx.Auto={Vs.Inv.schInkWerkEx.Auto}", false);
                        Vs.LocalLog($"parInkWerkEx.Auto={Vs.Inv.parInkWerkEx.Auto}", false);
                        iFoutCode = 28;
                        return iFoutCode;
                    } else if (Vs.Inv.schInkWerkEx.Auto > 0 || Vs.Inv.parInkWerkEx.Auto > 0)
                    {
                        Vs.LocalLog($"schInkWerkEx.Auto={Vs.Inv.schInkWerkEx.Auto}", false);
                        Vs.LocalLog($"parInkWerkEx.Auto={Vs.Inv.parInkWerkEx.Auto}", false);
                        iFoutCode = 28;
                        return iFoutCode;
                    }
                    else if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0 || Vs.Inv.parInkWerkZonderAfzVGEx.Auto > 0)
                    {
                        Vs.LocalLog($"schInkWerkZonderAfzVGEx.Auto={Vs.Inv.schInkWerkZonderAfzVGEx.Auto}", false);
                        Vs.LocalLog($"parInkWerkZonderAfzVGEx.Auto={Vs.Inv.parInkWerkZonderAfzVGEx.Auto}", false);
                        iFoutCode = 28;
                        return iFoutCode;
                    }
                }
                else
                {
                    // Without a partner an Auto amount fails with 29 only when the matching work
                    // income has neither a gross nor a net amount. Auto 50 with schInkWerk 0 and
                    // Netto 0 fails; Auto 50 with Netto 1200 passes.
                    if (Vs.Inv.schInkWerkEx.Auto > 0 && Vs.Inv.schInkWerk <= 0 && Vs.Inv.schInkWerkEx.Netto <= 0)
                    {
                        Vs.LocalLog($"schInkWerkEx.Auto={Vs.Inv.schInkWerkEx.Auto}", false);
                        iFoutCode = 29;
                        return iFoutCode;
                    } else if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0 && Vs.Inv.schInkWerkZonderAfzVG <= 0 && Vs.Inv.schInkWerkZonderAfzVGEx.Netto <= 0)
                    {
                        Vs.LocalLog($"schInkWerkZonderAfzVGEx.Auto={Vs.Inv.schInkWerkZonderAfzVGEx.Auto}", false);
                        iFoutCode = 29;
                        return iFoutCode;
                    }
                }
                // The child count must equal the list length (22), because the steps index
                // Kinders[j - 1] for j up to kndInwonendAantal; more than 20 children fails with
                // 21.
                if (Vs.Inv.kndInwonendAantal != Vs.Kinders.Count) {
                    iFoutCode = 22;
                    cExtraDatum = kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                    iCode = Vs.Inv.kndInwonendAantal;
                    return iFoutCode;
                }
                if (Vs.Inv.kndInwonendAantal > 20) {
                    iFoutCode = 21;
                    iCode = Vs.Inv.kndInwonendAantal;
                    return iFoutCode;
                }
                j = Vs.Inv.kndInwonendAantal;
                if (Vs.Inv.kndInwonendAantal > 20)
                    j = 20;
                // Walks the children from last to first, so the failure reported is for the
                // highest-numbered invalid child; iCode carries that child number to FoutMelden.
                while (j > 0)
                {
                    iCode = j;
                    Vs.sVTLBFoutlocatie = $"controle kind {kConv.IntToStr(j)}";
                    if (j <= Vs.Kinders.Count) {
                        // A missing or unformattable child birth date fails with 12, and
                        // cExtraDatum gets the raw value.
                        if (Vs.Kinders[j - 1].GeboorteDatum <= 0 || kConv.DatumToStr(Vs.Kinders[j - 1].GeboorteDatum) == "") {
                            Vs.LocalLog($"Kind[{kConv.IntToStr(j)}].GeboorteDatum == {kConv.IntToStr(Vs.Kinders[j - 1].GeboorteDatum)}", false);
                            iFoutCode = 12;
                            cExtraDatum = kConv.IntToStr(Vs.Kinders[j - 1].GeboorteDatum);
                            return iFoutCode;
                        }
                        // A child under 18 on the calculation date may only have soGeen,
                        // soVOOnderbouw, soVOBovenbouw or soOverig; any other type fails with 20.
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[j - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                        {
                            if (Vs.Kinders[j - 1].SoortOnderwijs != TSoortOnderwijs.soGeen
                                && Vs.Kinders[j - 1].SoortOnderwijs != TSoortOnderwijs.soVOOnderbouw
                                && Vs.Kinders[j - 1].SoortOnderwijs != TSoortOnderwijs.soVOBovenbouw
                                && Vs.Kinders[j - 1].SoortOnderwijs != TSoortOnderwijs.soOverig)
                            {
                                iFoutCode = 20;
                                return iFoutCode;
                            }
                        }
                    }
                    else
                    {
                        iFoutCode = 22;
                        cExtraDatum = kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                        iCode = Vs.Kinders.Count;
                        return iFoutCode;
                    }
                    j = j - 1;
                }
                // Cleared so the remaining rules report without a child number.
                iCode = 0;
                Vs.sVTLBFoutlocatie = "controle invoer+";
                // Rent and mortgage/ground lease cannot both be filled in (15).
                if (Vs.Inv.algUitgHuur > 0 && Vs.Inv.algUitgHypotheek_Erfpacht > 0) {
                    iFoutCode = 15;
                    return iFoutCode;
                }
                // A car marked necessary needs a positive yearly mileage: 14 for the debtor, 13
                // for the partner.
                if (Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa && !(Vs.Inv.schUitgAantalKmPerJaar > 0))
                {
                    iFoutCode = 14;
                    return iFoutCode;
                }
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) {
                    if (Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa && !(Vs.Inv.parUitgAantalKmPerJaar > 0))
                    {
                        iFoutCode = 13;
                        return iFoutCode;
                    }
                    if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa) {
                        // For gemeenschap van goederen the marriage year must be positive, not
                        // before either birth year and not after the calculation year, otherwise
                        // 23. Example: birth years 1980 and 1982 with marriage year 1981 fails
                        // because 1981 is before 1982.
                        if (!(Vs.Inv.schJaarHuwelijk > 0 && Vs.Inv.schJaarHuwelijk >= kDatumTijd.GeefJaar(Vs.Inv.schGeboortedatum)
                            && Vs.Inv.schJaarHuwelijk >= kDatumTijd.GeefJaar(Vs.Inv.parGeboortedatum)) || Vs.Inv.schJaarHuwelijk > kDatumTijd.GeefJaar(Vs.Inv.berDatumBerekening))
                        {
                            iFoutCode = 23;
                            return iFoutCode;
                        }
                    }
                } else {
                    // Without a partner a shared overige correction or a shared explanation text
                    // fails with 27.
                    if (Vs.Inv.algUitgGezamenlijkeCorrectieOverig > 0 || Vs.veExtra.algGezamenlijkeToelichting != "")
                    {
                        iFoutCode = 27;
                        return iFoutCode;
                    }
                }
                return iFoutCode;
                }
                // Called only for its effect on the captured locals.
                Controleer();
            }
            finally
            {
                // The code is reported once, here, for whichever rule failed. FoutMelden's answer
                // becomes the result, so a zero answer turns the failure into a pass for the
                // caller.
                if (iFoutCode != 0)
                    iFoutCode = Vs.FoutMelden(iFoutCode, cExtraTekst, iCode, cExtraDatum);
            }
            return iFoutCode;
        }
        /// <summary>
        /// Builds the health insurance correction as premium minus zorgtoeslag minus a norm
        /// premium. The norm is half of Parameter[161] per person with a partner and Parameter[160]
        /// alone. For G, and for B with splitting, both partners' figures are pooled on the sch
        /// fields; otherwise only the debtor's own figures count. The correction is written only
        /// when algCorrBVVziektekosten is Ja, is not clamped at zero, and is picked up by
        /// CorIndividueleLasten.
        /// </summary>
        private static void CorZiekten()
        {
            Vs.sVTLBFoutlocatie = "CorZiekten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            double cZitekostPremiegrens = 0;
            double cZitekostPremiegrensPartner = 0;

            // All outputs are cleared first, so a branch that writes only some of them leaves
            // zeros rather than values from an earlier run.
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

            // weergave opslaan
            Vs.Uit.algBVVcorrZiektekosten = Vs.Inv.algCorrBVVziektekosten;
            Vs.LocalLog("Correctie individuele lasten - Correctie ziektekosten", false);

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) {
                Vs.iVTLBFoutlocatie = 10;
                // Each partner gets half, so the pooled norm below adds up to the whole
                // Parameter[161].
                cZitekostPremiegrens = Vs.Parameter[161] * 0.5;
                cZitekostPremiegrensPartner = Vs.Parameter[161] * 0.5;
            } else {
                cZitekostPremiegrens = Vs.Parameter[160];
            }

            if (cGemeenGoed == "B" && bVerdeling) {
                Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                Vs.Uit.bvvParVerhogZKPremie = 0;
                Vs.Uit.bvvSchVerhogZKNormPremie = cZitekostPremiegrens + cZitekostPremiegrensPartner;
                Vs.Uit.bvvParVerhogZKNormPremie = 0;
                Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                Vs.Uit.bvvParVerhogZKToeslag = 0;
                if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa) {
                    // Example: premiums 150 + 140, allowances 60 + 40 and a pooled norm of 100
                    // give 290 - 100 - 100 = 90. The partner line works on zeros and yields 0.
                    Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                    Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                }
            } else {
                if (cGemeenGoed == "G") {
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = cZitekostPremiegrens + cZitekostPremiegrensPartner;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0;
                } else {
                    // Households without pooling take only the debtor's figures; any partner
                    // premium is not used here.
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = cZitekostPremiegrens;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0;
                }
                if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa) {
                    Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                    Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                }
            }

            // For B with splitting and an unknown partner income the correction is dropped for
            // both.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee) {
                Vs.Uit.bvvSchVerhogZKCorrectie = 0;
                Vs.Uit.bvvParVerhogZKCorrectie = 0;
            }

            // Inrichting costs are pooled on the debtor for G and kept per person otherwise; they
            // do not enter the correction computed above.
            if (cGemeenGoed == "G") {
                Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = Vs.Inv.schUitgKosteninrichting + Vs.Inv.parUitgKosteninrichting;
                Vs.Uit.bvvParVerhogZKBijdrageAWBZ = 0;
            } else {
                Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = Vs.Inv.schUitgKosteninrichting;
                Vs.Uit.bvvParVerhogZKBijdrageAWBZ = Vs.Inv.parUitgKosteninrichting;
            }
        }

        /// <summary>
        /// Adds a twelfth of Parameter[50], rounded to cents, for each person whose afkoop flag is
        /// not Ja. B with splitting keeps the amount per person, G adds the partner's share to the
        /// debtor's, and other households count only the debtor and clear the partner field.
        /// Example: 385 / 12 = 32.083 becomes 32.08, and G with neither flag set gives 64.16.
        /// </summary>
        private static void CorEigenRisZiektenNw()
        {
            Vs.sVTLBFoutlocatie = "CorEigenRisZiektenNw";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            if (cGemeenGoed == "B" && bVerdeling) {
                Vs.iVTLBFoutlocatie = 10;
                if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                    Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
                if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                    Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
            } else {
                Vs.iVTLBFoutlocatie = 20;
                if (cGemeenGoed == "G") {
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
                    if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + kFloat.RondAf2(Vs.Parameter[50] / 12);
                } else
                {
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
                }
                // Cleared in every non-split case, so the partner side of the nominal sum holds no
                // deductible.
                Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = 0;
            }
        }

        /// <summary>
        /// Car travel amount per person with a necessary car and positive mileage. Up to the
        /// threshold Parameter[62] the flat Parameter[60] goes into the Forfait field. Above it,
        /// the KmPerJaar field gets Parameter[60] plus the excess kilometres times Parameter[61],
        /// divided by 12. G then moves the partner's amounts onto the debtor, and negative values
        /// are cut to 0.
        /// </summary>
        private static void CorAuto()
        {
            Vs.sVTLBFoutlocatie = "CorAuto";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            if (Vs.Inv.schUitgAantalKmPerJaar > 0 && Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa) {
                Vs.iVTLBFoutlocatie = 10;
                // Example: with threshold 10000, rate 0.20 and flat amount 100, 16000 km give 100
                // + 6000 × 0.20 / 12 = 200 in the KmPerJaar field, while 9000 km give 100 in the
                // Forfait field.
                if (Vs.Inv.schUitgAantalKmPerJaar <= Vs.Parameter[62])
                    Vs.Uit.nomSchAutoReiskostForfait = Vs.Parameter[60];
                else
                    Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Parameter[60] + (Vs.Inv.schUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12;
            }
            if (Vs.Inv.parUitgAantalKmPerJaar > 0 && Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa) {
                if (Vs.Inv.parUitgAantalKmPerJaar < Vs.Parameter[62]) 
                    Vs.Uit.nomParAutoReiskostForfait = Vs.Parameter[60];
                else
                    Vs.Uit.nomParAutoReiskostKmPerJaar = Vs.Parameter[60] + (Vs.Inv.parUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12;
            }
            if (cGemeenGoed == "G") {
                Vs.Uit.nomSchAutoReiskostForfait = Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomParAutoReiskostForfait;
                Vs.Uit.nomParAutoReiskostForfait = 0;
                Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostKmPerJaar;
                Vs.Uit.nomParAutoReiskostKmPerJaar = 0;
            }

            // Clamping after the merge keeps each field nonnegative in the nominal sum.
            if (Vs.Uit.nomSchAutoReiskostForfait < 0)
                Vs.Uit.nomSchAutoReiskostForfait = 0;
            if (Vs.Uit.nomSchAutoReiskostKmPerJaar < 0)
                Vs.Uit.nomSchAutoReiskostKmPerJaar = 0;
            if (Vs.Uit.nomParAutoReiskostForfait < 0)
                Vs.Uit.nomParAutoReiskostForfait = 0;
            if (Vs.Uit.nomParAutoReiskostKmPerJaar < 0)
                Vs.Uit.nomParAutoReiskostKmPerJaar = 0;
        }

        /// <summary>
        /// Study cost correction for living-in children older than 17 in soVOOnderbouw or
        /// soVOBovenbouw, with age taken at the end of the previous quarter. The expected amount
        /// per child is Parameter[155] plus Parameter[153] or [154]. The allowances of both
        /// partners are subtracted, and the result is kept between 0 and the part above
        /// Parameter[155]. B with splitting divides it by the factors from CorIndividueleLasten;
        /// otherwise the debtor gets it all.
        /// </summary>
        private static void CorStudie()
        {
            Vs.sVTLBFoutlocatie = "CorStudie";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            double cStudie = 0;
            double cStudieOver = 0;
            int iJaar = 0;
            int iMaand = 0;
            int iVOdatum = 0;
            double cStudieBasisCorr = 0;
            double cBasisCorr = 0;

            iVOdatum = 0;
            kDateTime d1 = new kDateTime(Vs.iGewensteBerekeningsDatum);
            iJaar = d1.Value.Year;
            // Quarter of the calculation month: month minus one, integer-divided by three, plus
            // one. Example: May gives 4 / 3 = 1, plus 1 = quarter 2, so the reference date is 31
            // March of the same year. January to March map to 31 December of the year before.
            iMaand = d1.Value.Month - 1;
            iMaand = kFloat.Trunc(iMaand / 3) + 1;
            switch ( iMaand )
            {
                case 1: iVOdatum = kDatumTijd.GeefDatum(iJaar - 1, 12, 31);
                    break;
                case 2: iVOdatum = kDatumTijd.GeefDatum(iJaar, 3, 31);
                    break;
                case 3: iVOdatum = kDatumTijd.GeefDatum(iJaar, 6, 30);
                    break;
                case 4: iVOdatum = kDatumTijd.GeefDatum(iJaar, 9, 30);
                    break;
            }
            Vs.LocalLog($"CorStudie VODatum={iVOdatum}", false);

            Vs.iVTLBFoutlocatie = 20;
            // Indexes Kinders up to kndInwonendAantal, relying on ControleerInvoer's rule that the
            // two match. The counters are increased from their existing Vs.Uit values.
            for (int j = 1; j <= Vs.Inv.kndInwonendAantal; j++)
            {
                Vs.iVTLBFoutlocatie = 20 + j * 10;
                switch (Vs.Kinders[j - 1].SoortOnderwijs)
                {
                    case TSoortOnderwijs.soVOOnderbouw:
                        Vs.iVTLBFoutlocatie = 21 + j * 10;
                        // Age is taken on the quarter-end date, not the calculation date, so a
                        // child who turns 18 after that date is not yet counted.
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[j - 1].GeboorteDatum, iVOdatum) > 17)
                            Vs.Uit.kndAantalOuder17VOO = Vs.Uit.kndAantalOuder17VOO + 1;
                        break;
                    case TSoortOnderwijs.soVOBovenbouw:
                        Vs.iVTLBFoutlocatie = 22 + j * 10;
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[j - 1].GeboorteDatum, iVOdatum) > 17)
                            Vs.Uit.kndAantalOuder17VOB = Vs.Uit.kndAantalOuder17VOB + 1;
                        break;
                    case TSoortOnderwijs.soOverig:
                        break;
                    default:
                        break;
                }
            }

            Vs.Uit.kndAantalInwonend = Vs.Inv.kndInwonendAantal;
            // Children not counted above, including those with soOverig or no schooling, form
            // kndAantalOverige.
            Vs.Uit.kndAantalOverige = Vs.Uit.kndAantalInwonend - (Vs.Uit.kndAantalOuder17VOO + Vs.Uit.kndAantalOuder17VOB);
            // Example: one bovenbouw child with Parameter[155] = 100 and Parameter[154] = 50 gives
            // cStudie 150 and cStudieOver 50.
            cStudie = Vs.Uit.kndAantalOuder17VOO * (Vs.Parameter[155] + Vs.Parameter[153]) + Vs.Uit.kndAantalOuder17VOB * (Vs.Parameter[155] + Vs.Parameter[154]);
            cStudieOver = Vs.Uit.kndAantalOuder17VOO * Vs.Parameter[153] + Vs.Uit.kndAantalOuder17VOB * Vs.Parameter[154];
            Vs.Uit.nomAlgStudieKostenBasisCorrectie = Vs.Parameter[155];
            Vs.Uit.nomSchStudieKostenTegemoetKinderen = cStudie;
            Vs.Uit.nomParStudieKostenTegemoetKinderen = 0;
            cBasisCorr = Vs.Inv.schInkTegemoetStudiekosten + Vs.Inv.parInkTegemoetStudiekosten;

            Vs.Uit.nomSchStudieKostenTegemoetkoming = cBasisCorr;
            Vs.Uit.nomParStudieKostenTegemoetkoming = 0;
            // Continuing the example: 80 received gives 70, capped to 50; 120 received gives 30;
            // 200 received gives -50, raised to 0.
            cStudieBasisCorr = kFloat.RondAf2(cStudie - cBasisCorr);
            if (cStudieBasisCorr < 0)
                cStudieBasisCorr = 0;
            if (cStudieBasisCorr > cStudieOver)
                cStudieBasisCorr = cStudieOver;
            // Splitting uses the factors CorIndividueleLasten produced, so this step must stay
            // after it.
            if (cGemeenGoed == "B" && bVerdeling) {
                Vs.iVTLBFoutlocatie = 510;
                Vs.Uit.nomSchStudieKostenCorrectie = cStudieBasisCorr * rSchFactor;
                Vs.Uit.nomParStudieKostenCorrectie = cStudieBasisCorr * rParFactor;
            } else {
                Vs.iVTLBFoutlocatie = 520;
                Vs.Uit.nomSchStudieKostenCorrectie = cStudieBasisCorr;
                Vs.Uit.nomParStudieKostenCorrectie = 0;
            }

            // For B with splitting and an unknown partner income the correction is dropped for
            // both.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee) {
                Vs.Uit.nomSchStudieKostenCorrectie = 0;
                Vs.Uit.nomParStudieKostenCorrectie = 0;
            }
            if (Vs.Uit.nomSchStudieKostenCorrectie < 0)
                Vs.Uit.nomSchStudieKostenCorrectie = 0;
            if (Vs.Uit.nomParStudieKostenCorrectie < 0)
                Vs.Uit.nomParStudieKostenCorrectie = 0;
        }

        /// <summary>
        /// Alimony correction, kept per person for B with splitting. Otherwise both entries are
        /// added onto the debtor and the partner side is 0; for example 200 and 50 become 250 on
        /// the debtor. Negative results are cut to 0.
        /// </summary>
        private static void CorAlimentatie()
        {
            Vs.sVTLBFoutlocatie = "CorAlimentatie";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            if (cGemeenGoed == "B" && bVerdeling) {
                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.nomSchAlimentatieCorrectie = Vs.Inv.schUitgCorrectieAlimentatie;
                Vs.Uit.nomParAlimentatieCorrectie = Vs.Inv.parUitgCorrectieAlimentatie;
            } else {
                Vs.iVTLBFoutlocatie = 20;
                Vs.Uit.nomSchAlimentatieCorrectie = Vs.Inv.schUitgCorrectieAlimentatie + Vs.Inv.parUitgCorrectieAlimentatie;
                Vs.Uit.nomParAlimentatieCorrectie = 0;
            }
            if (Vs.Uit.nomSchAlimentatieCorrectie < 0)
                Vs.Uit.nomSchAlimentatieCorrectie = 0;
            if (Vs.Uit.nomParAlimentatieCorrectie < 0)
                Vs.Uit.nomParAlimentatieCorrectie = 0;
        }

        /// <summary>
        /// Other corrections: the personal entries stay per person for B with splitting and are
        /// otherwise pooled on the debtor. The shared entry algUitgGezamenlijkeCorrectieOverig is
        /// split by the factors when splitting, for example 300 at 0.6/0.4 gives 180 and 120;
        /// otherwise the debtor gets all of it. This step does not clamp negative values.
        /// </summary>
        private static void CorOverig()
        {
            Vs.sVTLBFoutlocatie = "CorOverig";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            double cOverig = 0;
            if (cGemeenGoed == "B" && bVerdeling) {
                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig;
                Vs.Uit.nomParOverigeCorrecties = Vs.Inv.parUitgCorrectieOverig;
                cOverig = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
                Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = cOverig * rSchFactor;
                Vs.Uit.nomParGezamenlijkeOverigeCorrecties = cOverig * rParFactor;
            } else {
                Vs.iVTLBFoutlocatie = 20;
                Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig + Vs.Inv.parUitgCorrectieOverig;
                Vs.Uit.nomParOverigeCorrecties = 0;
                Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
                Vs.Uit.nomParGezamenlijkeOverigeCorrecties = 0;
            }
        }

        /// <summary>
        /// Beschermbudget correction with the same per-person or pooled pattern as CorAlimentatie;
        /// negative results are cut to 0.
        /// </summary>
        private static void CorBeschermBudget()
        {
            Vs.sVTLBFoutlocatie = "CorBeschermBudget";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            if (cGemeenGoed == "B" && bVerdeling) {
                Vs.iVTLBFoutlocatie = 11;
                Vs.Uit.nomSchBeschermBudgetCorrectie = Vs.Inv.schUitgCorrectieBeschermBudget;
                Vs.Uit.nomParBeschermBudgetCorrectie = Vs.Inv.parUitgCorrectieBeschermBudget;
            } else {
                Vs.iVTLBFoutlocatie = 21;
                Vs.Uit.nomSchBeschermBudgetCorrectie = Vs.Inv.schUitgCorrectieBeschermBudget + Vs.Inv.parUitgCorrectieBeschermBudget;
                Vs.Uit.nomParBeschermBudgetCorrectie = 0;
            }
            if (Vs.Uit.nomSchBeschermBudgetCorrectie < 0)
                Vs.Uit.nomSchBeschermBudgetCorrectie = 0;
            if (Vs.Uit.nomParBeschermBudgetCorrectie < 0)
                Vs.Uit.nomParBeschermBudgetCorrectie = 0;
        }

        /// <summary>
        /// Sets the 95% norms, then calls VtlbvBVV004.BerekenBVV and stores its BVV amounts per
        /// person. For the call, the service costs in Vs.Inv are replaced by a capped or WOZ-based
        /// value and berBerekeningsversie by the requested version; both are put back afterwards.
        /// The step also derives cWoonkostenCorrectieNominaal for NominaalBedrag and, within one
        /// split arrangement, starts the deduction accumulators with the BVV amounts. A response
        /// without Succes raises an exception carrying the portal messages.
        /// </summary>
        private static void BeslagVrijeVoet()
        {
            double cServiceKostenOrg = 0;
            double cHuur = 0;
            double cServiceKosten = 0;
            double cHypotheek = 0;
            double cuitgServiceKosten = 0;
            double cMinHuur = 0;
            VtlbvBVV004 oVBVV004;
            VtlbVBVVResponse bvvResponse;

            cMinHuur = 0;
            // Cleared on every call, since only some response paths below set it.
            cWoonkostenCorrectieNominaal = 0;
            cuitgServiceKosten = 0;
            Vs.Uit.bvvSch95Bijstandsnorm = 0;
            Vs.Uit.bvvPar95Bijstandsnorm = 0;
            Vs.Uit.bvvSch95BijstandsnormAfdruk = 0;
            Vs.Uit.bvvPar95BijstandsnormAfdruk = 0;
            Vs.Uit.bvvTot95BijstandsnormAfdruk = 0;

            // Norm choice. G or B with the debtor not in an inrichting uses 95% of Parameter[11] +
            // [2] for both. O or A not in an inrichting uses 95% of Parameter[25] + [24]. G or B
            // with both in an inrichting, and O or A with the debtor in one, use two thirds of
            // Parameter[83] or [82] plus a rounded Parameter[161] or [160]. Those two cases also
            // set bInrichtingsnormVanToepassing.
            if ((cGemeenGoed == "G" || cGemeenGoed == "B") && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)) {
                kLocalLog.Log("((cGemeenGoed == 'G' || cGemeenGoed == 'B') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))");
                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.bvvSch95Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                Vs.Uit.bvvSch95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm * 0.95;
                Vs.Uit.bvvPar95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm;
                Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                if (cGemeenGoed == "B") {
                    // The printed B amount is half the couple norm truncated to cents: 1001.01 / 2
                    // = 500.505, times 100 = 50050.5, truncated to 50050, so 500.50 each.
                    // bvvSch95Bijstandsnorm itself keeps the full couple value.
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                }
            }
            if ((cGemeenGoed == "O" || cGemeenGoed == "A") && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)) {
                kLocalLog.Log("((cGemeenGoed == 'O' || cGemeenGoed == 'A') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))");
                Vs.iVTLBFoutlocatie = 40;
                Vs.Uit.bvvSch95Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 95 / 100;
                Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
            }
            // For G or B, only both-in-an-inrichting changes the norm here. The mixed cases keep
            // what the first block set, which is 0 when the debtor is the one in an inrichting.
            if (cGemeenGoed == "G" || cGemeenGoed == "B") {
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa) {
                    kLocalLog.Log("(((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)) && ((Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)))");
                    Vs.Uit.bvvSch95Bijstandsnorm = 2.0 / 3 * Vs.Parameter[83] + kFloat.RondAf(Vs.Parameter[161]);
                    Vs.Uit.bvvPar95Bijstandsnorm = 2.0 / 3 * Vs.Parameter[83] + kFloat.RondAf(Vs.Parameter[161]);
                    bInrichtingsnormVanToepassing = true;
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                    if (cGemeenGoed == "B") {
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100;
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                    }
                } else {
                    //' corr 0
                }
            } else {
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) {
                    kLocalLog.Log("-2- ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))");
                    Vs.Uit.bvvSch95Bijstandsnorm = 2.0 / 3 * Vs.Parameter[82] + kFloat.RondAf(Vs.Parameter[160]);
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    bInrichtingsnormVanToepassing = true;
                }
            }
            Vs.iVTLBFoutlocatie = 120;
            Vs.LocalLog($"cGemeenGoed == {cGemeenGoed}", false);

            // The original housing inputs are saved so they can be put back after the BVV call,
            // which receives Vs.Inv with adjusted service costs.
            cServiceKostenOrg = Vs.Inv.algUitgServiceKosten;
            cHuur = Vs.Inv.algUitgHuur;
            cHypotheek = Vs.Inv.algUitgHypotheek_Erfpacht;
            // With rent, service costs are capped at Parameter[115]. Without rent they become
            // Parameter[117] percent of the WOZ value; for example 250000 at 0.1 gives 250.00.
            if (Vs.Inv.algUitgHuur > 0) {
                if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                    cServiceKosten = Vs.Parameter[115];
                else
                    cServiceKosten = Vs.Inv.algUitgServiceKosten;
            } else {
                cServiceKosten = kFloat.RondAf2(Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100);
            }
            // Written into the input record itself because BerekenBVV receives Vs.Inv; restored
            // after the call.
            Vs.Inv.algUitgServiceKosten = cServiceKosten;

            // Age-based amount against which the housing costs are compared below; the same two
            // parameters cap rent and mortgage in CorWoonlasten.
            if (Vs.Uit.schLeeftijd < 23) {
                cMinHuur = Vs.Parameter[88];
            } else {
                cMinHuur = Vs.Parameter[87];
            }

            // Housing costs for that comparison are rent plus service costs, or mortgage/ground
            // lease plus service costs; with neither the value stays 0.
            if (Vs.Inv.algUitgHuur > 0) {
                cuitgServiceKosten = Vs.Inv.algUitgHuur + cServiceKosten;
            } else if (Vs.Inv.algUitgHypotheek_Erfpacht > 0) {
                cuitgServiceKosten = Vs.Inv.algUitgHypotheek_Erfpacht + cServiceKosten;
            }

            int iBerekeningsversieOrg = Vs.Inv.berBerekeningsversie;
            // The requested version is swapped into Vs.Inv for the call, and the finally block
            // restores the original even if the call throws.
            Vs.Inv.berBerekeningsversie = Vs.iGewensteBerekeningsVersie;

            Vs.iVTLBFoutlocatie = 130;
            oVBVV004 = new VtlbvBVV004();
            try
            {
                // Cleared before the call so a response without these values leaves no figures
                // from an earlier run.
                Vs.Uit.bvvWoonlastenStartCorrectie = 0;
                Vs.Uit.bvvWoonlastenEindeCorrectie = 0;
                bvvResponse = oVBVV004.BerekenBVV(Vs.Inv, iKndAfhankelijkOnder18, Vs.veExtra.urlBurgerportaal, Vs.bOutputDebugInfo);
                if (bvvResponse.Succes)
                {
                    // If BVV already corrected the housing costs, the nominal amount is
                    // Parameter[40] minus the age-based amount. Otherwise it is the part of the
                    // housing costs above that amount, e.g. 900 against 700 gives 200, and nothing
                    // when the costs are at or below it.
                    if (bvvResponse.WoonlastenGecorrigeerd)
                    {
                        kLocalLog.Log("woonlasten gecorrigeerd in BVV, tijdelijke variant");
                        cWoonkostenCorrectieNominaal = Vs.Parameter[40] - cMinHuur;
                    }
                    else
                    {
                        kLocalLog.Log("geen woonlasten correctie in BVV, misschien in nominaal deel");
                        if (cuitgServiceKosten > cMinHuur)
                            cWoonkostenCorrectieNominaal = cuitgServiceKosten - cMinHuur;
                    }
                    Vs.Uit.bvvWoonlastenCorrectiePermanent = bvvResponse.BvvWoonlastenCorrectiePermanent;
                    Vs.Uit.bvvWoonlastenCorrectie = bvvResponse.BvvWoonlastenCorrectieTijdelijk; // zet altijd eerdan nominaal bedrag
                }
                Vs.iVTLBFoutlocatie = 140;
                Vs.LocalLog($"Bvv Gecorrigeerd95 Procent == {kConv.DoubleToStr(bvvResponse.BvvGecorrigeerd95Procent, 2)}", false);
                Vs.LocalLog($"Meldingen: '{bvvResponse.Meldingen}'");

                // The BVV amounts and messages are copied before the Succes check further down, so
                // a failed response still leaves them in Vs.Uit. Line breaks are converted to
                // CRLF.
                Vs.Uit.bvvSchBeslagVrijeVoet = bvvResponse.BvvGecorrigeerd95Procent;
                // bvvom: schulden partner aanwezig
                Vs.Uit.bvvSchPortaalMeldingen = bvvResponse.Meldingen.Replace("\n", "\r\n");
                // With a partner, B keeps the partner's BVV separately, while every other code
                // adds it to the debtor's amount to form one household BVV.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    Vs.Uit.bvvParPortaalMeldingen = bvvResponse.MeldingenPartner.Replace("\n", "\r\n");
                    if (cGemeenGoed == "B")
                        Vs.Uit.bvvParBeslagVrijeVoet = bvvResponse.BvvGecorrigeerd95ProcentPartner;
                    else
                        Vs.Uit.bvvSchBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + bvvResponse.BvvGecorrigeerd95ProcentPartner;
                }
                if (!bvvResponse.Succes)
                {
                    // The exception text is the debtor's portal messages, and it propagates out of
                    // DoVTLBBerekening2407.
                    throw new Exception(Vs.Uit.bvvSchPortaalMeldingen);
                }
            }
            finally
            {
                Vs.Inv.berBerekeningsversie = iBerekeningsversieOrg;
            }

            Vs.iVTLBFoutlocatie = 150;
            // Restores the housing inputs saved before the call.
            Vs.Inv.algUitgServiceKosten = cServiceKostenOrg;
            Vs.Inv.algUitgHuur = cHuur;
            Vs.Inv.algUitgHypotheek_Erfpacht = cHypotheek;

            // For B with splitting and an unknown partner income no nominal housing amount is
            // kept.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                cWoonkostenCorrectieNominaal = 0;
            }

            // Two BVV amounts that differ by exactly 1.00 are both set to their average, so 1001
            // and 1000 become 1000.50 each. A difference of 1.01 or 0.99 is left as is.
            if ( Math.Abs( Vs.Uit.bvvSchBeslagVrijeVoet - Vs.Uit.bvvParBeslagVrijeVoet ) == 1)
            {
                double x = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet) / 2;
                Vs.LocalLog("Correctie BVV, precies 1 euro verschil");
                Vs.Uit.bvvSchBeslagVrijeVoet = x;
                Vs.Uit.bvvParBeslagVrijeVoet = x;
            }

            // Only within one split arrangement do the BVV amounts start the deduction
            // accumulators that NominaalBedrag completes.
            if (bVerdeling && bSamenInRegeling) {
                Vs.iVTLBFoutlocatie = 160;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.bvvSchBeslagVrijeVoet;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.bvvParBeslagVrijeVoet;
            }
        }
        /// <summary>
        /// Compares the BVV-based corrections with the room between the capped total BVV and the
        /// printed 95% norm, and recomputes the split factors. The totals add the health, housing
        /// and child budget corrections from earlier steps. The compensatiekop is that room,
        /// truncated to whole euros and never below 0. The individual burden is the correction
        /// total minus the kop, split by the new factors, and is written only when at least one of
        /// the three correction flags is Ja.
        /// </summary>
        private static void CorIndividueleLasten()
        {
            Vs.sVTLBFoutlocatie = "CorIndividueleLasten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            Vs.LocalLog("Correctie individuele lasten", false);
            Vs.iVTLBFoutlocatie = 10;
            Vs.Uit.nomSchCorrBVVtotaalCorrecties = Vs.Uit.bvvSchVerhogZKCorrectie + Vs.Uit.bvvSchVerhogWKCorrectie + Vs.Uit.nomSchKindBudgetCorrectie;
            Vs.Uit.nomParCorrBVVtotaalCorrecties = Vs.Uit.bvvParVerhogZKCorrectie + Vs.Uit.bvvParVerhogWKCorrectie + Vs.Uit.nomParKindBudgetCorrectie;
            // For B with splitting the printed norm is the sum of both half amounts; otherwise it
            // is the debtor's printed norm.
            if (cGemeenGoed == "B" && bVerdeling) Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk + Vs.Uit.bvvPar95BijstandsnormAfdruk; else Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
            double cSaldo = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet;
            Vs.Uit.bvvTotBeslagVrijeVoet = cSaldo;
            // Under an inrichting norm the total BVV may not exceed the printed norm, and the car
            // amounts on work income count as 0 for the rest of this step.
            if (bInrichtingsnormVanToepassing)
            {
                Vs.LocalLog("bInrichtingsnormVanToepassing");
                if ( Vs.Uit.bvvTotBeslagVrijeVoet > Vs.Uit.bvvTot95BijstandsnormAfdruk )
                {
                    Vs.LocalLog($"(bvvTotBeslagVrijeVoet) { Vs.Uit.bvvTotBeslagVrijeVoet } > { Vs.Uit.bvvTot95BijstandsnormAfdruk } (2/3 van toepasselijke bijstandsnorm)");
                    Vs.Uit.bvvTotBeslagVrijeVoet = Vs.Uit.bvvTot95BijstandsnormAfdruk;
                }
                Vs.Uit.inkSchWerkAutoTotaal = 0;
                Vs.Uit.inkParWerkAutoTotaal = 0;
            }
            Vs.Uit.inkTotWerkAutoTotaal = Vs.Uit.inkSchWerkAutoTotaal + Vs.Uit.inkParWerkAutoTotaal;
            double cMaxBVV = 0;
            // Maximum BVV by household: Parameter[44] or [43] with a partner and Parameter[42] or
            // [41] without, the first of each pair when a child under 18 lives in.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) {
                Vs.iVTLBFoutlocatie = 20;
                if (iKndAfhankelijkOnder18 > 0) {
                    cMaxBVV = Vs.Parameter[44];
                } else {
                    cMaxBVV = Vs.Parameter[43];
                }
            } else {
                Vs.iVTLBFoutlocatie = 30;
                if (iKndAfhankelijkOnder18 > 0) {
                    cMaxBVV = Vs.Parameter[42];
                } else {
                    cMaxBVV = Vs.Parameter[41];
                }
            }
            // Example: total BVV 1500, housing correction 100 and car 50 give 1450. With maximum
            // 1400 and printed norm 1200 the kop is trunc(1400 - 1200) = 200 and the maximum is
            // recorded. With maximum 1600 the kop is trunc(1450 - 1200) = 250 and
            // bvvMaxBeslagVrijeVoet is 0.
            if (Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie + Vs.Uit.inkTotWerkAutoTotaal > cMaxBVV) {
                Vs.iVTLBFoutlocatie = 40;
                Vs.Uit.bvvMaxBeslagVrijeVoet = cMaxBVV;
                Vs.Uit.nomSchCorrBVVcompensatiekop = kFloat.Trunc(Vs.Uit.bvvMaxBeslagVrijeVoet - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            } else {
                Vs.iVTLBFoutlocatie = 50;
                Vs.Uit.bvvMaxBeslagVrijeVoet = 0; // niet bekend / niet toegepast
                Vs.Uit.nomSchCorrBVVcompensatiekop = kFloat.Trunc(Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie + Vs.Uit.inkTotWerkAutoTotaal - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            }
            if (Vs.Uit.nomSchCorrBVVcompensatiekop < 0)
                Vs.Uit.nomSchCorrBVVcompensatiekop = 0;
            if (Vs.Uit.nomParCorrBVVcompensatiekop < 0)
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            Vs.iVTLBFoutlocatie = 60;
            // Each factor is that person's BVV plus car amount over the total; 900 and 600 without
            // cars give 0.6 and 0.4. A zero total would divide by zero, so the factors from
            // Inkomen stay and a log line is written.
            if (cSaldo + Vs.Uit.inkTotWerkAutoTotaal != 0) {
                rSchFactor = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.inkSchWerkAutoTotaal) / (cSaldo + Vs.Uit.inkTotWerkAutoTotaal);
                rParFactor = (Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.inkParWerkAutoTotaal) / (cSaldo + Vs.Uit.inkTotWerkAutoTotaal);
            }
            else
            {
                kLocalLog.Log("individuele lasten: bvvTotBeslagVrijeVoet + inkTotWerkAutoTotaal is nul!", false, true);
            }
            // If none of the three correction flags is Ja the individual burden fields are not
            // written and keep their earlier values.
            if (Vs.Inv.algCorrBVVziektekosten != TJaNee.jnJa 
                && Vs.Inv.algCorrBVVwoonlasten != TJaNee.jnJa 
                && Vs.Inv.algCorrBVVkindgebondenbudget != TJaNee.jnJa) {
                // doe niets
            } else {
                Vs.iVTLBFoutlocatie = 70;
                kLocalLog.Log($"individuele lasten naar rato Sch={rSchFactor} Par={rParFactor}", false);
                // Both shares start from the debtor's correction total minus the kop and differ
                // only in the factor. Example: total 300, kop 200 and factors 0.6/0.4 give 60 and
                // 40.
                Vs.Uit.nomSchCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rSchFactor;
                Vs.Uit.nomParCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rParFactor;
            }
        }

        /// <summary>
        /// Extra correction when someone has reached pension age and the debtor is not in an
        /// inrichting. For G or B it compares 95% of Parameter[75] + [79], or [74] + [78] when both
        /// qualify, with the debtor's 95% norm. For O or A with a qualifying debtor it uses 95% of
        /// Parameter[26] + [27]. The difference is booked only when algCorrBVVpgl is Ja and is
        /// split for B with splitting. It is not clamped, so a lower pension norm gives a negative
        /// amount.
        /// </summary>
        private static void CorExtraPensioengerechtigd()
        {
            Vs.sVTLBFoutlocatie = "CorExtraPensioengerechtigd";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            // Outputs are cleared first, so households outside both conditions end with zeros and
            // algBVVcorrPGL Nee.
            Vs.Uit.nomSchCorrBVV95NormPGL = 0;
            Vs.Uit.nomSchCorrBVV95Norm = 0;
            Vs.Uit.nomSchCorrBVVPGL = 0;
            Vs.Uit.nomParCorrBVVPGL = 0;
            Vs.Uit.algBVVcorrPGL = TJaNee.jnNee;

            if ((cGemeenGoed == "G" || cGemeenGoed == "B") && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa) && (bPGL_schLeeftijd || bPGL_parLeeftijd)) // ligt NVT indien in inrichting
            {
                Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                kLocalLog.Log("Extra correctie pensioengerechtigd: paar minimaal 1 pensioengerechtigd");

                // normbedrag 75.3% 
                Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[75] + Vs.Parameter[79];
                if (bPGL_schLeeftijd && bPGL_parLeeftijd) Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[74] + Vs.Parameter[78];
                // Example: a pair sum of 2000 gives 1900; against a debtor norm of 1800 the
                // correction is 100, or 60 and 40 at factors 0.6/0.4.
                Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Uit.nomSchCorrBVV95NormPGL * 0.95;

                Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;

                if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                {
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
                        Vs.Uit.nomParCorrBVVPGL = 0;
                    }
                }
            }
            if (((cGemeenGoed == "O" || cGemeenGoed == "A") && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa) && (bPGL_schLeeftijd))) // ligt NVT indien in inrichting
            {
                Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                kLocalLog.Log("Extra correctie pensioengerechtigd: alleenstaande pensioengerechtigd");
                // bijstandsnorm 75,3% => 95%
                Vs.iVTLBFoutlocatie = 60;
                Vs.Uit.nomSchCorrBVV95NormPGL = (Vs.Parameter[26] + Vs.Parameter[27]) * 95 / 100;
                Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;

                if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                {
                    Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                }
            }
        }
        /// <summary>
        /// Copies each net income component into Vs.Uit, derives holiday pay and builds the totals
        /// per person. ExVT excludes holiday pay, TotaalVoorRegeling includes it, and
        /// TotaalVoorVerdeling subtracts the car allowance. The partner block runs only when there
        /// is a partner; otherwise the partner outputs keep their values. The method then sets the
        /// first split factors and, for G, moves the partner totals onto the debtor.
        /// </summary>
        private static void Inkomen()
        {
            double cInk;

            Vs.sVTLBFoutlocatie = "Inkomen";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            // schuldenaar
            Vs.Uit.inkSchWerk = Vs.Inv.schInkWerkEx.Netto;
            Vs.Uit.inkSchUitkeringAOW = Vs.Inv.schInkAOWEx.Netto;
            Vs.Uit.inkSchUitkeringANW = Vs.Inv.schInkANWEx.Netto;
            Vs.Uit.inkSchUitkeringWW = Vs.Inv.schInkWWEx.Netto;
            Vs.Uit.inkSchUitkeringWWB = Vs.Inv.schInkWWBEx.Netto;
            Vs.Uit.inkSchUitkeringWAO = Vs.Inv.schInkWAOEx.Netto;
            Vs.Uit.inkSchUitkeringOverig = Vs.Inv.schInkUitkeringOverigeEx.Netto;
            Vs.Uit.inkSchAndereInkomensVT = Vs.Inv.schInkNettoOverigeVTEx.Netto;
            // Only these eight sources are grossed up for holiday pay: the sum is divided by (100
            // - Parameter[114]) and multiplied by 100, and holiday pay is cVakGeldParam times
            // that. Example with a parameter of 8: net 920 becomes 920 / 92 × 100 = 1000, giving
            // 80 holiday pay.
            cInk = Vs.Uit.inkSchWerk
                    + Vs.Uit.inkSchUitkeringAOW
                    + Vs.Uit.inkSchUitkeringANW
                    + Vs.Uit.inkSchUitkeringWW
                    + Vs.Uit.inkSchUitkeringWWB
                    + Vs.Uit.inkSchUitkeringWAO
                    + Vs.Uit.inkSchUitkeringOverig
                    + Vs.Uit.inkSchAndereInkomensVT;
            // Bereken de vakantietoeslag
            cInk = cInk / (100 - Vs.Parameter[114]) * 100;
            //Controle of er een handmatige invoer is van de vakantie toeslag  
            //En zo ja nemen wij die over IndienNee dan berekenen wij het (uit oogpunt van beter leesbare code is het if - else gelijk getrokken)
            if (Vs.Inv.schInkHandmatigeInvoerVT > 0) {
                // A manual holiday pay amount replaces the derived value entirely.
                Vs.Uit.inkSchVakantiegeld = Vs.Inv.schInkHandmatigeInvoerVT;
            } else {
                Vs.Uit.inkSchVakantiegeld = cVakGeldParam * cInk;
            }
            Vs.Uit.inkSchWerkZonderAfzVG = Vs.Inv.schInkWerkZonderAfzVGEx.Netto;
            Vs.Uit.inkSchUitkeringZW = Vs.Inv.schInkZWEx.Netto;
            Vs.Uit.inkSchPensioen = Vs.Inv.schInkPensioenEx.Netto;
            Vs.Uit.inkSchOverigeNettoZonderAfzVG = Vs.Inv.schInkOverigeNettoZonderAfzVGEx.Netto;
            Vs.Uit.inkSchOverige = Vs.Inv.schInkLoonbestanddelenEx.Netto;
            Vs.Uit.inkSchTegemoetAutokosten = Vs.Inv.schInkTegemoetReiskosten;
            Vs.Uit.inkSchHeffingskortingen = Vs.Inv.schInkHeffingskortingen;
            Vs.Uit.inkSchBelastingteruggaven = Vs.Inv.schInkBelastingteruggaven;
            Vs.Uit.inkSchGeschatteEindejaarsuitkering = Vs.Inv.schInkGeschatteEindejaarsuitkering;  // geen brt => vanwege handmatige invoer
            Vs.Uit.inkSchAlimentatie = Vs.Inv.schInkPartnerAlimentatieEx.Netto;
            Vs.Uit.inkSchKinderalimentatie = Vs.Inv.schInkKinderAlimentatie;
            Vs.iVTLBFoutlocatie = 20;
            Vs.Uit.inkSchOnderverhuur = Vs.Inv.schInkOnderverhuur;
            Vs.Uit.inkSchTegemoetInwonenden = Vs.Inv.schInkTegemoetInwonenden;
            Vs.Uit.inkSchAndereInkomens = Vs.Inv.schInkNettoOverige;
            Vs.Uit.inkSchThuiswerkvergoeding = Vs.Inv.schInkThuiswerkvergoeding;
            Vs.Uit.inkSchRepresentatiekostenvergoeding = Vs.Inv.schInkRepresentatiekostenvergoeding;
            // A Ja flag gives the fixed Parameter[70] instead of an entered amount.
            if (Vs.Inv.schInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
            else
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = 0;
            Vs.Uit.inkSchOverigNietVoorBvv = Vs.Inv.schInkOverigNietVoorBvv;
            // The components are rounded before they are added, so the totals equal the sum of the
            // displayed cent amounts.
            RondAllesAf();
            Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchWerk
                                                    + Vs.Uit.inkSchUitkeringAOW
                                                    + Vs.Uit.inkSchUitkeringANW
                                                    + Vs.Uit.inkSchUitkeringWW
                                                    + Vs.Uit.inkSchUitkeringWWB
                                                    + Vs.Uit.inkSchUitkeringWAO
                                                    + Vs.Uit.inkSchUitkeringOverig
                                                    + Vs.Uit.inkSchAndereInkomensVT
                                                    + Vs.Uit.inkSchWerkZonderAfzVG
                                                    + Vs.Uit.inkSchUitkeringZW
                                                    + Vs.Uit.inkSchPensioen
                                                    + Vs.Uit.inkSchOverigeNettoZonderAfzVG
                                                    + Vs.Uit.inkSchOverige
                                                    + Vs.Uit.inkSchTegemoetAutokosten
                                                    + Vs.Uit.inkSchHeffingskortingen
                                                    + Vs.Uit.inkSchBelastingteruggaven
                                                    + Vs.Uit.inkSchKinderalimentatie
                                                    + Vs.Uit.inkSchGeschatteEindejaarsuitkering
                                                    + Vs.Uit.inkSchAlimentatie
                                                    + Vs.Uit.inkSchOnderverhuur
                                                    + Vs.Uit.inkSchTegemoetInwonenden
                                                    + Vs.Uit.inkSchAndereInkomens
                                                    + Vs.Uit.inkSchThuiswerkvergoeding
                                                    + Vs.Uit.inkSchRepresentatiekostenvergoeding
                                                    + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs
                                                    + Vs.Uit.inkSchOverigNietVoorBvv;
            Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkSchVakantiegeld;
            Vs.Uit.inkSchAftrekAuto = Vs.Uit.inkSchTegemoetAutokosten;
            // The car allowance counts as income for the arrangement but is taken off again for
            // the split base.
            Vs.Uit.inkSchTotaalVoorVerdeling = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.inkSchAftrekAuto;
            // Auto amounts of both work incomes; CorIndividueleLasten uses them in the maximum BVV
            // test and in the factors.
            Vs.Uit.inkSchWerkAutoTotaal = Vs.Inv.schInkWerkEx.Auto + Vs.Inv.schInkWerkZonderAfzVGEx.Auto;

            // Gross input figures copied for display; they do not enter the totals.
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

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) {
                Vs.iVTLBFoutlocatie = 30;
                Vs.Uit.inkParWerk = Vs.Inv.parInkWerkEx.Netto;
                Vs.Uit.inkParUitkeringAOW = Vs.Inv.parInkAOWEx.Netto;
                Vs.Uit.inkParUitkeringANW = Vs.Inv.parInkANWEx.Netto;
                Vs.Uit.inkParUitkeringWW = Vs.Inv.parInkWWEx.Netto;
                Vs.Uit.inkParUitkeringWWB = Vs.Inv.parInkWWBEx.Netto;
                Vs.Uit.inkParUitkeringWAO = Vs.Inv.parInkWAOEx.Netto;
                Vs.Uit.inkParUitkeringOverig = Vs.Inv.parInkUitkeringOverigeEx.Netto;
                Vs.Uit.inkParAndereInkomensVT = Vs.Inv.parInkNettoOverigeVTEx.Netto;
                // Same holiday pay derivation as for the debtor, with the partner's own manual
                // override.
                cInk = Vs.Uit.inkParWerk
                        + Vs.Uit.inkParUitkeringAOW
                        + Vs.Uit.inkParUitkeringANW
                        + Vs.Uit.inkParUitkeringWW
                        + Vs.Uit.inkParUitkeringWWB
                        + Vs.Uit.inkParUitkeringWAO
                        + Vs.Uit.inkParUitkeringOverig
                        + Vs.Uit.inkParAndereInkomensVT;
                // Bereken de vakantietoeslag
                cInk = cInk / (100 - Vs.Parameter[114]) * 100;
                //Controle of er een handmatige invoer is van de vakantie toeslag  
                //En zo ja nemen wij die over IndienNee dan berekenen wij het (uit oogpunt van beter leesbare code is het if - else gelijk getrokken)
                if (Vs.Inv.parInkHandmatigeInvoerVT > 0) {
                    Vs.Uit.inkParVakantiegeld = Vs.Inv.parInkHandmatigeInvoerVT;
                } else {
                    Vs.Uit.inkParVakantiegeld = cVakGeldParam * cInk;
                }
                Vs.Uit.inkParWerkZonderAfzVG = Vs.Inv.parInkWerkZonderAfzVGEx.Netto;
                Vs.Uit.inkParUitkeringZW = Vs.Inv.parInkZWEx.Netto;
                Vs.Uit.inkParPensioen = Vs.Inv.parInkPensioenEx.Netto;
                Vs.Uit.inkParOverigeNettoZonderAfzVG = Vs.Inv.parInkOverigeNettoZonderAfzVGEx.Netto;
                Vs.Uit.inkParOverige = Vs.Inv.parInkLoonbestanddelenEx.Netto;
                Vs.Uit.inkParTegemoetAutokosten = Vs.Inv.parInkTegemoetReiskosten;
                Vs.Uit.inkParHeffingskortingen = Vs.Inv.parInkHeffingskortingen;
                Vs.Uit.inkParBelastingteruggaven = Vs.Inv.parInkBelastingteruggaven;
                Vs.Uit.inkParGeschatteEindejaarsuitkering = Vs.Inv.parInkGeschatteEindejaarsuitkering;  // geen brt => vanwege handmatige invoer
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
                    Vs.Uit.inkParVergoedingVrachtwagenChauffeurs = 0;
                Vs.Uit.inkParOverigNietVoorBvv = Vs.Inv.parInkOverigNietVoorBvv;
                RondAllesAf();
                Vs.Uit.inkParTotaalVoorRegelingExVT = Vs.Uit.inkParWerk
                                                        + Vs.Uit.inkParUitkeringAOW
                                                        + Vs.Uit.inkParUitkeringANW
                                                        + Vs.Uit.inkParUitkeringWW
                                                        + Vs.Uit.inkParUitkeringWWB
                                                        + Vs.Uit.inkParUitkeringWAO
                                                        + Vs.Uit.inkParUitkeringOverig
                                                        + Vs.Uit.inkParAndereInkomensVT
                                                        + Vs.Uit.inkParWerkZonderAfzVG
                                                        + Vs.Uit.inkParUitkeringZW
                                                        + Vs.Uit.inkParPensioen
                                                        + Vs.Uit.inkParOverigeNettoZonderAfzVG
                                                        + Vs.Uit.inkParOverige
                                                        + Vs.Uit.inkParTegemoetAutokosten
                                                        + Vs.Uit.inkParHeffingskortingen
                                                        + Vs.Uit.inkParBelastingteruggaven
                                                        + Vs.Uit.inkParKinderalimentatie
                                                        + Vs.Uit.inkParGeschatteEindejaarsuitkering
                                                        + Vs.Uit.inkParAlimentatie
                                                        + Vs.Uit.inkParOnderverhuur
                                                        + Vs.Uit.inkParTegemoetInwonenden
                                                        + Vs.Uit.inkParAndereInkomens
                                                        + Vs.Uit.inkParThuiswerkvergoeding
                                                        + Vs.Uit.inkParRepresentatiekostenvergoeding
                                                        + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs
                                                        + Vs.Uit.inkParOverigNietVoorBvv;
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
            // Equal halves whenever the combined split base is positive, otherwise everything to
            // the debtor; for example 0 and 0 keep 1/0. CorIndividueleLasten later replaces these
            // with BVV-based factors.
            if (Vs.Uit.inkSchTotaalVoorVerdeling + Vs.Uit.inkParTotaalVoorVerdeling > 0) {
                Vs.iVTLBFoutlocatie = 70;
                rSchFactor = 0.500;
                rParFactor = 0.500;
            }

            // For G the partner totals are added to the debtor's and then zeroed, so the household
            // total equals the debtor total. For all other codes the household total is only the
            // debtor's.
            if (cGemeenGoed == "G") {
                Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling + Vs.Uit.inkParTotaalVoorRegeling;
                Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkParTotaalVoorRegelingExVT;
                Vs.Uit.inkParTotaalVoorRegeling = 0;
                Vs.Uit.inkParTotaalVoorRegelingExVT = 0;

                Vs.Uit.inkGezTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling + Vs.Uit.inkParTotaalVoorRegeling;
                Vs.Uit.inkGezTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkParTotaalVoorRegelingExVT;
            } else {
                Vs.Uit.inkGezTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling;
                Vs.Uit.inkGezTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT;
            }
        }

        /// <summary>
        /// Housing cost correction: capped housing costs minus a minimum rent, and for tenants also
        /// minus housing allowance. The minimum depends on household size and pension age, and the
        /// cap on the debtor's age. The result is booked on the debtor only when
        /// algCorrBVVwoonlasten is Ja and nobody is in an inrichting. It is not clamped and feeds
        /// CorIndividueleLasten.
        /// </summary>
        private static void CorWoonlasten()
        {
            double cHuur = 0;
            double cServiceKosten = 0;
            double cMinHuur = 0;
            double cHuurtoeslag = 0;
            double corrHuur = 0;
            double cHypotheek = 0;
            bool bSchPartnerAanwezig;
            int j;
            double cWOZWaarde;
            Vs.sVTLBFoutlocatie = "CorWoonlasten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);
            cMinHuur = 0;
            j = 1;
            bSchPartnerAanwezig = false;
            // weergave wegschrijven 
            Vs.Uit.bvvSchVerhogWKCorrectie = 0;
            Vs.Uit.bvvParVerhogWKCorrectie = 0;
            Vs.Uit.algBVVcorrWoonlasten = Vs.Inv.algCorrBVVwoonlasten;
            Vs.LocalLog("Correctie individuele lasten - Correctie woonlasten", false);
            // j is the household size: 1 for the debtor, plus each living-in child, plus 1 for a
            // partner.
            j = j + Vs.Inv.kndInwonendAantal;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa) {
                j = j + 1;
                bSchPartnerAanwezig = true;
            }
            Vs.Uit.bvvAlgMaxServiceKosten = Vs.Parameter[115];
            if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                cServiceKosten = Vs.Parameter[115];
            else
                cServiceKosten = Vs.Inv.algUitgServiceKosten;
            // A single person uses Parameter[106] at pension age and [105] otherwise. A larger
            // household uses [107] only when both partners are of pension age, and [105] in every
            // other case, including a single parent of pension age.
            if (j == 1 && bPGL_schLeeftijd)
                cMinHuur = Vs.Parameter[106];
            if (j == 1 && !bPGL_schLeeftijd)
                cMinHuur = Vs.Parameter[105];
            if (j > 1) {
                Vs.iVTLBFoutlocatie = 25;
                if (bSchPartnerAanwezig) {
                    if (bPGL_schLeeftijd && bPGL_parLeeftijd) {
                        cMinHuur = Vs.Parameter[107];
                    } else {
                        cMinHuur = Vs.Parameter[105];
                    }
                } else {
                    cMinHuur = Vs.Parameter[105];
                }
            }
            if (Vs.Inv.algUitgHuur > 0) {
                Vs.iVTLBFoutlocatie = 40;
                // Tenant example: rent 600 plus service costs 50 is 650, which stays 650 under a
                // cap of 700; with minimum 250 and allowances 200 the correction is 200.
                cHuur = Vs.Inv.algUitgHuur + cServiceKosten;
                Vs.Uit.bvvSchVerhogWKServiceKosten = cServiceKosten;
                Vs.Uit.bvvSchVerhogWKHuur = cHuur;
                Vs.iVTLBFoutlocatie = 42;
                if (Vs.Uit.schLeeftijd < 23) {
                    if (cHuur > Vs.Parameter[88])
                        cHuur = Vs.Parameter[88];
                } else {
                    if (cHuur > Vs.Parameter[87])
                        cHuur = Vs.Parameter[87];
                }
                Vs.Uit.bvvSchVerhogWKHuurMax = cHuur;
                Vs.iVTLBFoutlocatie = 44;
                // Controle of er huurtoeslag wordt ontvangen
                cHuurtoeslag = Vs.Inv.schInkHuurtoeslag + Vs.Inv.parInkHuurtoeslag;
                Vs.Uit.bvvParVerhogWKHuur = 0;
                Vs.Uit.bvvSchVerhogWKHuurtoeslag = cHuurtoeslag;
                Vs.Uit.bvvParVerhogWKHuurtoeslag = 0;
                corrHuur = cHuur - cMinHuur - cHuurtoeslag;
            } else {
                Vs.iVTLBFoutlocatie = 50;
                // Owner: Parameter[117] percent of the WOZ value is added to the mortgage/ground
                // lease, and the sum is capped like rent. Only the minimum is subtracted, since no
                // housing allowance is used. The WOZ-based amount also replaces the service costs
                // in the output.
                cWOZWaarde = Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100;
                cHypotheek = Vs.Inv.algUitgHypotheek_Erfpacht + cWOZWaarde;
                Vs.Uit.bvvSchVerhogWKEWWOZWaarde = Vs.Inv.algUitgWOZWaarde;
                Vs.Uit.bvvSchVerhogWKEWPercentage = Vs.Parameter[117]; // voor debug en test
                Vs.Uit.bvvSchVerhogWKEWOverig = cWOZWaarde;
                Vs.Uit.bvvSchVerhogWKHypotheek = cHypotheek;
                Vs.iVTLBFoutlocatie = 51;
                if (Vs.Uit.schLeeftijd < 23) {
                    if (cHypotheek > Vs.Parameter[88])
                        cHypotheek = Vs.Parameter[88];
                } else {
                    if (cHypotheek > Vs.Parameter[87])
                        cHypotheek = Vs.Parameter[87];
                }
                Vs.Uit.bvvSchVerhogWKHypotheekMax = cHypotheek;
                // Controle Huurtoeslag vervalt
                cServiceKosten = cWOZWaarde;
                corrHuur = cHypotheek - cMinHuur;
            }
            Vs.iVTLBFoutlocatie = 55;
            Vs.Uit.bvvSchVerhogWKServiceKosten = cServiceKosten;
            Vs.Uit.bvvParVerhogWKServiceKosten = 0;
            Vs.Uit.bvvSchVerhogWKMinNormhuur = cMinHuur;
            Vs.Uit.bvvParVerhogWKMinNormhuur = 0;
            // berekening correctie
            if (Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa) {
                // Either person in an inrichting blocks the correction and sets the displayed flag
                // to Nee.
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa || Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa) {
                    Vs.LocalLog("Correctie individuele lasten - Geen correctie woonlasten vanwege schuldenaar of eventuele partner in een inrichting)", false);
                    Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                    Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    Vs.Uit.algBVVcorrWoonlasten = TJaNee.jnNee;
                } else {
                    // Both branches book the whole correction on the debtor; the partner side
                    // stays 0.
                    if (cGemeenGoed == "B" && bVerdeling) {
                        Vs.Uit.bvvSchVerhogWKCorrectie = corrHuur;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    } else {
                        Vs.Uit.bvvSchVerhogWKCorrectie = corrHuur;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    }
                }
            }

            Vs.iVTLBFoutlocatie = 60;
            // For B with splitting and an unknown partner income the correction is dropped.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee) {
                Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                Vs.Uit.bvvParVerhogWKCorrectie = 0;
            }
        }
        /// <summary>
        /// Computes the maximum child budget for the children that count this month and compares it
        /// with the budget both partners receive. The difference is booked as a nominal correction
        /// on the debtor. Nothing happens without a child under 18. The correction is written only
        /// when algCorrBVVkindgebondenbudget is Ja and is negative when more is received than the
        /// maximum.
        /// </summary>
        private static void CorKindGebondenbudget()
        {
            double kInk1 = 0;
            double kInk2 = 0;
            double cBasisOrg;
            double cBasisOntv;
            double cBasisCor;
            int j;
            int cGebDat;
            int cPeilJaar;
            int cPeilMaand;
            int cPeilDag;
            int cPeilDat;
            int cMaand;
            int cEindeMnd;
            bool bKndMeeTellen;
            int cBeginMnd;
            int iLftjd;
            Vs.sVTLBFoutlocatie = "CorKindGebondenbudget";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);
            Vs.Uit.nomSchKindBudgetCorrectie = 0;
            Vs.Uit.nomParKindBudgetCorrectie = 0;
            // weergave wegschrijven
            Vs.Uit.algBVVcorrKindgebondenbudget = Vs.Inv.algCorrBVVkindgebondenbudget;
            if (bKindOnder18) {
                Vs.LocalLog("Correctie individuele lasten - Correctie kindgebonden budget", false);
                kInk1 = 0;
                kInk2 = 0;
                j = 0;
                for (int n = 1; n <= Vs.Inv.kndInwonendAantal; n++)
                {
                    // For each child the method derives the birth date moved to the first of its
                    // month, the birthday in the calculation year, and the first and last day of
                    // the calculation month. Age is measured from the first of the birth month, so
                    // it goes up at the start of that month.
                    cGebDat = Vs.Kinders[n - 1].GeboorteDatum;
                    cPeilJaar = kDatumTijd.GeefJaar(cGebDat);
                    cPeilMaand = kDatumTijd.GeefMaand(cGebDat);
                    cPeilDag = kDatumTijd.GeefDag(cGebDat);
                    cGebDat = kDatumTijd.GeefDatum(cPeilJaar, cPeilMaand, 1);
                    cPeilJaar = kDatumTijd.GeefJaar(Vs.iGewensteBerekeningsDatum);
                    cPeilDat = kDatumTijd.GeefDatum(cPeilJaar, cPeilMaand, cPeilDag);
                    cMaand = kDatumTijd.GeefMaand(Vs.iGewensteBerekeningsDatum);
                    cEindeMnd = kDatumTijd.GeefDatum(cPeilJaar, cMaand, kDatumTijd.DagenInMaand(cMaand, cPeilJaar));
                    cBeginMnd = kDatumTijd.GeefDatum(cPeilJaar, cMaand, 1);
                    iLftjd = VTLBFuncties.Leeftijd(cGebDat, Vs.iGewensteBerekeningsDatum);
                    Vs.LocalLog($"KGB Kind#{j + 1} Geboren op {kConv.DatumToStr(Vs.Kinders[n - 1].GeboorteDatum)} Leeftijd={iLftjd} Volgende kalendermaand={kConv.DatumToStr(cEindeMnd)}.", false);
                    // Children up to 18 count, except a child born in the current month (age 0 and
                    // birth month equal to the current month). An 18-year-old counts only when the
                    // birthday falls in the current month.
                    if (iLftjd <= 18) {
                        bKndMeeTellen = true;
                        if (iLftjd == 0 && cGebDat == cBeginMnd) {
                            bKndMeeTellen = false;
                            Vs.LocalLog("geboren in huidige maand.", false);
                        }
                        if (iLftjd == 18 && (cPeilDat < cBeginMnd || cPeilDat > cEindeMnd)) {
                            bKndMeeTellen = false;
                            Vs.LocalLog("voor huidige maand al 18 geworden.", false);
                        }

                        if( bKndMeeTellen )
                        {
                            // The first four counted children get Parameter[162] to [165] in turn
                            // and every further child Parameter[166]. j counts only children that
                            // passed, so skipped children take no slot.
                            if (j < 4)
                                kInk1 = kInk1 + Vs.Parameter[162 + j];
                            else
                                kInk1 = kInk1 + Vs.Parameter[166];
                            // Age supplement: over 12, or 12 with the birthday outside the current
                            // month, gives Parameter[167]; over 16 by the same rule gives
                            // Parameter[168] instead. Example: ages 5, 13 and 17 give
                            // Parameter[162] + [163] + [164] plus [167] + [168].
                            if (iLftjd > 12 || iLftjd == 12 && (cPeilDat < cBeginMnd || cPeilDat > cEindeMnd)) {
                                Vs.LocalLog("Ouder dan 12 of al voor huidige maand 12 geworden.", false);
                                if (iLftjd > 16 || iLftjd == 16 && (cPeilDat < cBeginMnd || cPeilDat > cEindeMnd)) {
                                    kInk2 = kInk2 + Vs.Parameter[168];
                                    Vs.LocalLog("Ouder dan 16 of al voor huidige maand 16 geworden.", false);
                                } else {
                                    kInk2 = kInk2 + Vs.Parameter[167];
                                }
                            }
                            j = j + 1;
                        }
                    }
                }
                // Code O without toeslagpartner and with a positive budget also gets
                // Parameter[159].
                if (cGemeenGoed == "O" && Vs.Inv.schToeslagPartners != TJaNee.jnJa && kInk1 + kInk2 > 0) {
                    kInk1 = kInk1 + kInk2 + Vs.Parameter[159];
                } else {
                    kInk1 = kInk1 + kInk2;
                }
                Vs.LocalLog($"CorKinderOpvang cKindBudget={kInk1}", false);
                // Any fraction rounds up to the next whole euro: 1234.01 becomes 1235, while
                // 1234.00 stays.
                if (kFloat.Frac(kInk1) > 0)
                    kInk1 = (int)(kInk1 + 1);
                Vs.LocalLog($"CorKinderOpvang cKindBudget afgerond={kInk1}", false);
                cBasisOrg = Vs.Inv.schInkKindBudget + Vs.Inv.parInkKindBudget;
                cBasisOntv = cBasisOrg;
                // Example: maximum 1235 with 1100 received in total gives a correction of 135.
                cBasisCor = kInk1 - cBasisOntv;
                // correctie is nominaal
                if (cGemeenGoed == "B" && bVerdeling) {
                    // Both branches fill the same debtor fields; B with splitting also drops the
                    // correction when the partner income is unknown.
                    Vs.Uit.nomSchKindBudgetMaximaal = kInk1;
                    Vs.Uit.nomSchKindBudgetOntvangen = cBasisOntv;
                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa) {
                        Vs.Uit.nomSchKindBudgetCorrectie = cBasisCor;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = 0;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                } else {
                    Vs.Uit.nomSchKindBudgetMaximaal = kInk1;
                    Vs.Uit.nomSchKindBudgetOntvangen = cBasisOntv;
                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa) {
                        Vs.Uit.nomSchKindBudgetCorrectie = cBasisCor;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                }
            }
        }


        /// <summary>
        /// Childcare correction when the debtor marks childcare as necessary: the debtor's costs
        /// minus all four childcare allowances of both partners. B with splitting divides it by the
        /// factors from CorIndividueleLasten; otherwise the debtor takes it all. Negative results
        /// become 0. Example: costs 500, allowances 350 and factors 0.6/0.4 give 90 and 60.
        /// </summary>
        private static void CorKinderOpvang()
        {
            Vs.sVTLBFoutlocatie = "CorKinderOpvang";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            if (Vs.Inv.schUitgKinderopvangNoodzaak == TJaNee.jnJa) {

                Vs.Uit.nomSchKinderopvangTotaleKosten = Vs.Inv.schUitgKinderopvangKosten;
                Vs.Uit.nomParKinderopvangTotaleKosten = 0;

                Vs.Uit.nomSchKinderOpvangTegemoetkoming = Vs.Inv.schInkKinderopvangtoeslag
                                                        + Vs.Inv.parInkKinderopvangtoeslag
                                                        + Vs.Inv.schInkKinderopvangtoeslagRijk
                                                        + Vs.Inv.parInkKinderopvangtoeslagRijk;
                Vs.Uit.nomParKinderOpvangTegemoetkoming = 0;

                Vs.iVTLBFoutlocatie = 10;
                if (cGemeenGoed == "B" && bVerdeling) {
                    Vs.iVTLBFoutlocatie = 21;
                    Vs.Uit.nomSchKinderopvangCorrectie = (Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming) * rSchFactor;
                    Vs.Uit.nomParKinderopvangCorrectie = (Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming) * rParFactor;
                } else {
                    Vs.iVTLBFoutlocatie = 30;
                    Vs.Uit.nomSchKinderopvangCorrectie = Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming;
                    Vs.Uit.nomParKinderopvangCorrectie = 0;
                }
            }
            // When the necessity flag is not Ja, the correction fields are touched only by these
            // final checks.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee) {
                Vs.Uit.nomSchKinderopvangCorrectie = 0;
                Vs.Uit.nomParKinderopvangCorrectie = 0;
            }
            if (Vs.Uit.nomSchKinderopvangCorrectie < 0)
                Vs.Uit.nomSchKinderopvangCorrectie = 0;
            if (Vs.Uit.nomParKinderopvangCorrectie < 0)
                Vs.Uit.nomParKinderopvangCorrectie = 0;
        }

        /// <summary>
        /// Builds each person's nominal amount as the sum of the corrections from earlier steps
        /// plus reserveringstoeslag and arbeidstoeslag, minus WoonkostenOnderMinimum. Within one
        /// split arrangement it then checks whether one partner's deductions leave no income while
        /// the other still has room. If so, the short partner's uncovered nominal part moves to the
        /// other partner, limited by that room.
        /// </summary>
        private static void NominaalBedrag()
        {
            Vs.sVTLBFoutlocatie = "NominaalBedrag";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            int iBijlage;
            double cSchNomGecorrigeerd = 0;
            double cParNomGecorrigeerd = 0;
            double cParBVVGecorrigeerd = 0;
            double cSchBVVGecorrigeerd = 0;

            double cSchCorrKindbudgetBekend = 0;
            double cParCorrKindbudgetBekend = 0;

            // verdeling
            if (cGemeenGoed == "B" && bVerdeling) {
                // The housing amount from BeslagVrijeVoet is split by the factors for B with
                // splitting; further down it is zeroed unless algUitgCorrWoonkostenBovenMax is Ja.
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal * rSchFactor;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal * rParFactor;
            } else {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
            }
            Vs.Uit.nomSchReserveringstoeslag = 0;
            Vs.Uit.nomParReserveringstoeslag = 0;

            // Parameter[83] applies when both are in an inrichting, Parameter[82] otherwise.
            if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                iBijlage = 83;
            else
                iBijlage = 82;

            // reserveringstoeslag / urenvergoeding
            if (cGemeenGoed == "B" && bVerdeling) {
                // For B with splitting, each person in an inrichting gets a sixth of the chosen
                // parameter, halved; for example 1200 / 6 / 2 = 100.
                Vs.iVTLBFoutlocatie = 10;
                if (!bSamenInRegeling) {
                    Vs.iVTLBFoutlocatie = 12;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iBijlage] * 1 / 6 / 2;
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[iBijlage] * 1 / 6 / 2;
                } else {
                    Vs.iVTLBFoutlocatie = 14;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iBijlage] * 1 / 6 / 2;
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[iBijlage] * 1 / 6 / 2;
                }
            } else {
                Vs.iVTLBFoutlocatie = 20;
                // For other households a debtor in an inrichting gets a full sixth: of the chosen
                // parameter for G and of Parameter[82] otherwise, e.g. 1200 / 6 = 200.
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) {
                    if (cGemeenGoed == "G") {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iBijlage] * 1 / 6;
                    } else {
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[82] * 1 / 6;
                    }
                }
            }

            // referteprijs / arbeidstoeslag
            if (bSchWerk || bParWerk) {
                Vs.iVTLBFoutlocatie = 30;
                // Parameter[69] per working person is kept per person for B with splitting.
                // Otherwise the debtor gets it for own work and, for G only, once more for a
                // working partner.
                if (cGemeenGoed == "B" && bVerdeling) {
                    Vs.iVTLBFoutlocatie = 32;
                    if (bSchWerk && bParWerk) {
                        Vs.iVTLBFoutlocatie = 38;
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                        Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
                    }
                    if (bSchWerk && !bParWerk)
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                    if (!bSchWerk && bParWerk)
                        Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
                } else {
                    Vs.iVTLBFoutlocatie = 50;
                    if (bSchWerk)
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                    if (cGemeenGoed == "G" && bParWerk)
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Uit.nomSchArbeidstoeslag + Vs.Parameter[69];
                }
            }

            // corrigeren woonkosten tijdelijk
            // te hoge of te lage velden
            Vs.iVTLBFoutlocatie = 60;
            // The housing amount counts only when the input flag algUitgCorrWoonkostenBovenMax is
            // Ja.
            if (Vs.Inv.algUitgCorrWoonkostenBovenMax != TJaNee.jnJa) {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = 0;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
            }

            if (cGemeenGoed == "B" && bVerdeling) {
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = Vs.Inv.parUitgAndereReiskosten;
            } else {
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten + Vs.Inv.parUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = 0;
            }

            // These four are rounded here because they enter the sums right below, before this
            // step's own RondAllesAf call.
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);

            Vs.iVTLBFoutlocatie = 70;
            Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchReserveringstoeslag
                                            + Vs.Uit.nomSchArbeidstoeslag
                                            + Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw
                                            + Vs.Uit.nomSchWoonkostMaxHuurtoeslag
                                            - Vs.Uit.nomSchWoonkostenOnderMinimum
                                            + Vs.Uit.nomSchAutoReiskostForfait
                                            + Vs.Uit.nomSchAutoReiskostKmPerJaar
                                            + Vs.Uit.nomSchAutoReiskostAndere
                                            + Vs.Uit.nomSchKinderopvangCorrectie
                                            + Vs.Uit.nomSchStudieKostenCorrectie
                                            + Vs.Uit.nomSchAlimentatieCorrectie
                                            + Vs.Uit.nomSchOverigeCorrecties
                                            + Vs.Uit.nomSchBeschermBudgetCorrectie
                                            + Vs.Uit.nomSchCorrBVVindividueleLasten
                                            + Vs.Uit.nomSchCorrBVVPGL
                                            + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
            Vs.iVTLBFoutlocatie = 80;
            Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParReserveringstoeslag
                                            + Vs.Uit.nomParArbeidstoeslag
                                            + Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw
                                            + Vs.Uit.nomParWoonkostMaxHuurtoeslag
                                            - Vs.Uit.nomParWoonkostenOnderMinimum
                                            + Vs.Uit.nomParAutoReiskostForfait
                                            + Vs.Uit.nomParAutoReiskostKmPerJaar
                                            + Vs.Uit.nomParAutoReiskostAndere
                                            + Vs.Uit.nomParKinderopvangCorrectie
                                            + Vs.Uit.nomParStudieKostenCorrectie
                                            + Vs.Uit.nomParAlimentatieCorrectie
                                            + Vs.Uit.nomParOverigeCorrecties
                                            + Vs.Uit.nomParBeschermBudgetCorrectie
                                            + Vs.Uit.nomParCorrBVVindividueleLasten
                                            + Vs.Uit.nomParCorrBVVPGL
                                            + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
            Vs.iVTLBFoutlocatie = 100;
            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnNee;
            // Only within one split arrangement: the accumulators, which already hold the BVV
            // amounts, receive every nominal component except reserveringstoeslag, and then the
            // transfer check runs. Outside this case no transfer happens and the indicator stays
            // Nee.
            if (bVerdeling && bSamenInRegeling) {
                Vs.iVTLBFoutlocatie = 110;
                Vs.iVTLBFoutlocatie = 120;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchArbeidstoeslag;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParArbeidstoeslag;
                Vs.iVTLBFoutlocatie = 125;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw;
                Vs.iVTLBFoutlocatie = 130;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchWoonkostMaxHuurtoeslag;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParWoonkostMaxHuurtoeslag;
                Vs.iVTLBFoutlocatie = 140;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchAutoReiskostForfait
                                        + Vs.Uit.nomSchAutoReiskostKmPerJaar
                                        + Vs.Uit.nomSchAutoReiskostAndere;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParAutoReiskostForfait
                                        + Vs.Uit.nomParAutoReiskostKmPerJaar
                                        + Vs.Uit.nomParAutoReiskostAndere;
                Vs.iVTLBFoutlocatie = 150;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchKinderopvangCorrectie;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParKinderopvangCorrectie;
                Vs.iVTLBFoutlocatie = 160;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchStudieKostenCorrectie;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParStudieKostenCorrectie;
                Vs.iVTLBFoutlocatie = 170;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchAlimentatieCorrectie;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParAlimentatieCorrectie;
                Vs.iVTLBFoutlocatie = 175;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchOverigeCorrecties;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParOverigeCorrecties;
                Vs.iVTLBFoutlocatie = 176;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
                Vs.iVTLBFoutlocatie = 177;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchBeschermBudgetCorrectie;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParBeschermBudgetCorrectie;
                Vs.iVTLBFoutlocatie = 178;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchCorrBVVindividueleLasten;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParCorrBVVindividueleLasten;
                Vs.iVTLBFoutlocatie = 179;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                        + Vs.Uit.nomSchCorrBVVPGL;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                        + Vs.Uit.nomParCorrBVVPGL;

                Vs.iVTLBFoutlocatie = 180;
                double cSchNetBeschikbaarNaAftrek = 0;
                double cParNetBeschikbaarNaAftrek = 0;

                // Income left after the deductions, floored at 0. The two cases below exclude each
                // other, because each needs one side positive and the other at 0.
                cSchNetBeschikbaarNaAftrek = Vs.Uit.inkSchTotaalVoorRegeling - cSchAftrekVanInkomen;
                cParNetBeschikbaarNaAftrek = Vs.Uit.inkParTotaalVoorRegeling - cParAftrekVanInkomen;
                if (cSchNetBeschikbaarNaAftrek < 0)
                    cSchNetBeschikbaarNaAftrek = 0;
                if (cParNetBeschikbaarNaAftrek < 0)
                    cParNetBeschikbaarNaAftrek = 0;
                Vs.iVTLBFoutlocatie = 185;
                cParCorrKindbudgetBekend = 0;
                // Case 1, the partner has nothing left. The uncovered amount is a subset of the
                // partner's nominal items minus what the partner's income exceeds the partner's
                // BVV by, never below 0. A positive amount is taken from the debtor's room; if the
                // room is smaller, only the room is used and the indicator is set to Ja.
                if (cSchNetBeschikbaarNaAftrek > 0 && cParNetBeschikbaarNaAftrek <= 0) {
                    cParBVVGecorrigeerd = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.bvvParBeslagVrijeVoet;
                    if (cParBVVGecorrigeerd < 0)
                        cParBVVGecorrigeerd = 0;
                    cParNomGecorrigeerd = Vs.Uit.nomParReserveringstoeslag
                                            + Vs.Uit.nomParWoonkostMaxHuurtoeslag
                                            + Vs.Uit.nomParKinderopvangCorrectie
                                            + Vs.Uit.nomParStudieKostenCorrectie
                                            + Vs.Uit.nomParCorrBVVindividueleLasten
                                            + Vs.Uit.nomParCorrBVVPGL
                                            + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
                    // Example: partner items 300 and partner income 50 above the BVV give 250.
                    // With debtor room 400 all 250 moves and the room drops to 150; with room 100
                    // only 100 moves and the indicator becomes Ja.
                    cParCorrKindbudgetBekend = cParNomGecorrigeerd - cParBVVGecorrigeerd;
                    if (cParCorrKindbudgetBekend > 0) {
                        if (cSchNetBeschikbaarNaAftrek < cParCorrKindbudgetBekend) {
                            cParCorrKindbudgetBekend = cSchNetBeschikbaarNaAftrek;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        } else {
                            cSchNetBeschikbaarNaAftrek = cSchNetBeschikbaarNaAftrek - cParCorrKindbudgetBekend;
                        }
                    } else {
                        cParCorrKindbudgetBekend = 0;
                    }
                }
                // casus #2
                Vs.iVTLBFoutlocatie = 190;
                cSchCorrKindbudgetBekend = 0;
                // Case 2 mirrors case 1 with debtor and partner swapped.
                if (cParNetBeschikbaarNaAftrek > 0 && cSchNetBeschikbaarNaAftrek <= 0)
                {
                    cSchBVVGecorrigeerd = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.bvvSchBeslagVrijeVoet;
                    if (cSchBVVGecorrigeerd < 0)
                        cSchBVVGecorrigeerd = 0;
                    cSchNomGecorrigeerd = Vs.Uit.nomSchReserveringstoeslag
                                            + Vs.Uit.nomSchWoonkostMaxHuurtoeslag
                                            + Vs.Uit.nomSchKinderopvangCorrectie
                                            + Vs.Uit.nomSchStudieKostenCorrectie
                                            + Vs.Uit.nomSchCorrBVVindividueleLasten
                                            + Vs.Uit.nomSchCorrBVVPGL
                                            + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
                    cSchCorrKindbudgetBekend = cSchNomGecorrigeerd - cSchBVVGecorrigeerd;
                    if (cSchCorrKindbudgetBekend > 0) {
                        if (cParNetBeschikbaarNaAftrek < cSchCorrKindbudgetBekend)
                        {
                            cSchCorrKindbudgetBekend = cParNetBeschikbaarNaAftrek;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        } else {
                            cParNetBeschikbaarNaAftrek = cParNetBeschikbaarNaAftrek - cSchCorrKindbudgetBekend;
                        }
                    } else
                    {
                        cSchCorrKindbudgetBekend = 0;
                    }
                }
                Vs.Uit.nomSchTotaleOverheveling = cSchCorrKindbudgetBekend;
                Vs.Uit.nomParTotaleOverheveling = cParCorrKindbudgetBekend;
                Vs.iVTLBFoutlocatie = 195;
                // nomParTotaleOverheveling is what covers the partner, so it is taken off the
                // partner's nominal amount and added to the debtor's, and nomSchTotaleOverheveling
                // moves the other way. In the example above, 250 moves from partner to debtor.
                Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchNominaalBedrag
                                                - Vs.Uit.nomSchTotaleOverheveling
                                                + Vs.Uit.nomParTotaleOverheveling;
                Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParNominaalBedrag
                                                - Vs.Uit.nomParTotaleOverheveling
                                                + Vs.Uit.nomSchTotaleOverheveling;
            }
        }

        /// <summary>
        /// Produces the final amounts by subtracting vtlbInhoudVakantieGeld from BVV plus nominal.
        /// That amount starts from the net income that carries holiday pay, limited to the room
        /// between the 95% norm and the cap derived from the other partner. It is then divided by
        /// 0.95, multiplied by cVakGeldParam, and multiplied again by 0.95 unless arbeidstoeslag
        /// was granted. BehoudenVakantieGeld is twelve times the inhoud.
        /// </summary>
        private static void VrijTeLaten()
        {
            Vs.sVTLBFoutlocatie = "VrijTeLaten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

            double cVrijTeMaken = 0;
            double cSchBijBedr = 0;
            double cParBijBedr = 0;
            double cInkGecorrigeerd = 0;
            double cSchInkMax = 0;
            double cParInkMax = 0;
            double cInkSchGecorrigeerd = 0;
            double cInkParGecorrigeerd = 0;
            double tempNorm = 0;
            // A negative nominal amount cannot push the sum below the BVV itself: BVV 1000 with
            // nominal -50 stays 1000.
            Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.nomSchNominaalBedrag;
            Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.nomParNominaalBedrag;
            if (Vs.Uit.vtlbSchBVVPlusNomBedrag < Vs.Uit.bvvSchBeslagVrijeVoet)
                Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet;
            if (Vs.Uit.vtlbParBVVPlusNomBedrag < Vs.Uit.bvvParBeslagVrijeVoet)
                Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet;
            Vs.iVTLBFoutlocatie = 10;
            cInkSchGecorrigeerd = Vs.Uit.inkSchTotaalVoorRegelingExVT;
            cInkParGecorrigeerd = Vs.Uit.inkParTotaalVoorRegelingExVT;

            // With a manual holiday pay amount the base is derived back from it as 0.95 /
            // cVakGeldParam × amount, so 80 at 0.08 gives 950. The corrected income is then that
            // base plus the items without holiday pay. Without a manual amount the base is the sum
            // of the eight holiday-pay sources and the corrected income stays the ExVT total.
            if (Vs.Inv.schInkHandmatigeInvoerVT > 0) {
                cSchBijBedr = 0.95 / cVakGeldParam * Vs.Inv.schInkHandmatigeInvoerVT;
                cInkSchGecorrigeerd = cSchBijBedr
                                    + Vs.Uit.inkSchWerkZonderAfzVG
                                    + Vs.Uit.inkSchUitkeringZW
                                    + Vs.Uit.inkSchPensioen
                                    + Vs.Uit.inkSchOverigeNettoZonderAfzVG
                                    + Vs.Uit.inkSchOverige
                                    + Vs.Uit.inkSchTegemoetAutokosten
                                    + Vs.Uit.inkSchHeffingskortingen
                                    + Vs.Uit.inkSchBelastingteruggaven
                                    + Vs.Uit.inkSchKinderalimentatie
                                    + Vs.Uit.inkSchGeschatteEindejaarsuitkering
                                    + Vs.Uit.inkSchAlimentatie
                                    + Vs.Uit.inkSchOnderverhuur
                                    + Vs.Uit.inkSchTegemoetInwonenden
                                    + Vs.Uit.inkSchAndereInkomens
                                    + Vs.Uit.inkSchThuiswerkvergoeding
                                    + Vs.Uit.inkSchRepresentatiekostenvergoeding
                                    + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs
                                    + Vs.Uit.inkSchOverigNietVoorBvv;

            } else {
                cSchBijBedr = Vs.Uit.inkSchWerk
                            + Vs.Uit.inkSchUitkeringAOW
                            + Vs.Uit.inkSchUitkeringANW
                            + Vs.Uit.inkSchUitkeringWW
                            + Vs.Uit.inkSchUitkeringWWB
                            + Vs.Uit.inkSchUitkeringWAO
                            + Vs.Uit.inkSchUitkeringOverig
                            + Vs.Uit.inkSchAndereInkomensVT;
            }
            if (Vs.Inv.parInkHandmatigeInvoerVT > 0) {
                cParBijBedr = 0.95 / cVakGeldParam * Vs.Inv.parInkHandmatigeInvoerVT;
                cInkParGecorrigeerd = cParBijBedr
                                    + Vs.Uit.inkParWerkZonderAfzVG
                                    + Vs.Uit.inkParUitkeringZW
                                    + Vs.Uit.inkParPensioen
                                    + Vs.Uit.inkParOverigeNettoZonderAfzVG
                                    + Vs.Uit.inkParOverige
                                    + Vs.Uit.inkParTegemoetAutokosten
                                    + Vs.Uit.inkParHeffingskortingen
                                    + Vs.Uit.inkParBelastingteruggaven
                                    + Vs.Uit.inkParKinderalimentatie
                                    + Vs.Uit.inkParGeschatteEindejaarsuitkering
                                    + Vs.Uit.inkParAlimentatie
                                    + Vs.Uit.inkParOnderverhuur
                                    + Vs.Uit.inkParTegemoetInwonenden
                                    + Vs.Uit.inkParAndereInkomens
                                    + Vs.Uit.inkParThuiswerkvergoeding
                                    + Vs.Uit.inkParRepresentatiekostenvergoeding
                                    + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs
                                    + Vs.Uit.inkParOverigNietVoorBvv;
            } else {
                cParBijBedr = Vs.Uit.inkParWerk
                                + Vs.Uit.inkParUitkeringAOW
                                + Vs.Uit.inkParUitkeringANW
                                + Vs.Uit.inkParUitkeringWW
                                + Vs.Uit.inkParUitkeringWWB
                                + Vs.Uit.inkParUitkeringWAO
                                + Vs.Uit.inkParUitkeringOverig
                                + Vs.Uit.inkParAndereInkomensVT;
            }

            // Except for B within one arrangement the partner base is dropped; for G it is first
            // added to the debtor's.
            if (cGemeenGoed != "B" || !bSamenInRegeling) {
                if (cGemeenGoed == "G")
                    cSchBijBedr = cSchBijBedr + cParBijBedr;
                cParBijBedr = 0;
            }
            // For B with splitting each person's cap is the other partner's corrected income, at
            // most half of the own norm truncated to cents. Example: norm 1900 gives 950.00, so
            // partner income 700 makes cSchInkMax 700 and 1200 makes it 950. An unknown partner
            // income uses the half norm for the debtor.
            if (cGemeenGoed == "B" && bVerdeling && !bSamenInRegeling) {
                Vs.iVTLBFoutlocatie = 90;
                tempNorm = (kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100);
                if (cInkParGecorrigeerd > tempNorm) {
                    cSchInkMax = tempNorm;
                } else {
                    cSchInkMax = cInkParGecorrigeerd;
                }
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    cSchInkMax = tempNorm;
                tempNorm = (kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2 * 100) / 100);
                if (cInkSchGecorrigeerd > tempNorm) {
                    cParInkMax = tempNorm;
                } else
                {
                    cParInkMax = cInkSchGecorrigeerd;
                }
            }
            if (cGemeenGoed == "B" && bVerdeling && bSamenInRegeling) {
                Vs.iVTLBFoutlocatie = 100;
                tempNorm = (kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100);
                if (cInkParGecorrigeerd >= tempNorm) {
                    cSchInkMax = tempNorm;
                } else {
                    cSchInkMax = cInkParGecorrigeerd;
                }
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    cSchInkMax = tempNorm;
                tempNorm = (kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2 * 100) / 100);
                if (cInkSchGecorrigeerd >= tempNorm) {
                    cParInkMax = tempNorm;
                } else {
                    cParInkMax = cInkSchGecorrigeerd;
                }
            }

            // Maximeer inkomen op bvv, kijk ook naar vrij te laten bedrag: maxinkFieldsActief
            if (cGemeenGoed == "B" && bVerdeling) {
                Vs.iVTLBFoutlocatie = 110;
                tempNorm = Vs.Uit.bvvSch95Bijstandsnorm / 2;
                if (cSchInkMax > tempNorm) {
                    if (cInkParGecorrigeerd > tempNorm) {
                        cSchInkMax = tempNorm;
                    } else {
                        cSchInkMax = cInkParGecorrigeerd;
                    }
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                        cSchInkMax = tempNorm;
                }
                tempNorm = Vs.Uit.bvvPar95Bijstandsnorm / 2;
                if (cParInkMax > tempNorm) {
                    if (cInkSchGecorrigeerd > tempNorm) {
                        cParInkMax = tempNorm;
                    } else {
                        cParInkMax = cInkSchGecorrigeerd;
                    }
                }
            }
            // Rounded to cents before use; outside B with splitting both caps stay 0.
            VTLBFuncties.lokRondAf2(ref cSchInkMax);
            VTLBFuncties.lokRondAf2(ref cParInkMax);

            // Debtor base: the norm minus the cap, at most cSchBijBedr, then divided by 0.95.
            // Example: norm 1200, cap 0 and base 1000 give 1052.63. At 0.08 that is 84.21, times
            // 0.95 gives an inhoud of 80.00, or 84.21 when arbeidstoeslag was granted.
            cVrijTeMaken = Vs.Uit.bvvSch95Bijstandsnorm - cSchInkMax;
            if (cSchBijBedr < cVrijTeMaken)
                cVrijTeMaken = cSchBijBedr;
            cVrijTeMaken = cVrijTeMaken / 0.95;
            cInkGecorrigeerd = 0.95;
            if (Vs.Uit.nomSchArbeidstoeslag > 0)
                cInkGecorrigeerd = 1;
            Vs.Uit.vtlbSchInhoudVakantieGeld = cInkGecorrigeerd * (cVakGeldParam * cVrijTeMaken);
            Vs.iVTLBFoutlocatie = 20;
            // Same derivation for the partner, using the partner norm, cap, base and
            // arbeidstoeslag.
            cVrijTeMaken = Vs.Uit.bvvPar95Bijstandsnorm - cParInkMax;
            if (cParBijBedr < cVrijTeMaken)
                cVrijTeMaken = cParBijBedr;
            cVrijTeMaken = cVrijTeMaken / 0.95;
            cInkGecorrigeerd = 0.95;
            if (Vs.Uit.nomParArbeidstoeslag > 0)
                cInkGecorrigeerd = 1;
            Vs.Uit.vtlbParInhoudVakantieGeld = cInkGecorrigeerd * (cVakGeldParam * cVrijTeMaken);
            Vs.iVTLBFoutlocatie = 30;
            // The final amount is BVV plus nominal minus the inhoud, never below 0.
            Vs.Uit.vtlbSchVrijTeLatenBedrag = Vs.Uit.vtlbSchBVVPlusNomBedrag - Vs.Uit.vtlbSchInhoudVakantieGeld;
            Vs.Uit.vtlbParVrijTeLatenBedrag = Vs.Uit.vtlbParBVVPlusNomBedrag - Vs.Uit.vtlbParInhoudVakantieGeld;
            if (Vs.Uit.vtlbSchVrijTeLatenBedrag < 0)
                Vs.Uit.vtlbSchVrijTeLatenBedrag = 0;
            if (Vs.Uit.vtlbParVrijTeLatenBedrag < 0)
                Vs.Uit.vtlbParVrijTeLatenBedrag = 0;
            Vs.iVTLBFoutlocatie = 40;
            Vs.Uit.vtlbSchBehoudenVakantieGeld = Vs.Uit.vtlbSchInhoudVakantieGeld * 12;
            Vs.Uit.vtlbParBehoudenVakantieGeld = Vs.Uit.vtlbParInhoudVakantieGeld * 12;
        }

        // Fields worden naar tweede decimaal afgerond voor weergave
        private static void RondAllesAf()
        {
            // Rounds the listed Vs.Uit fields to cents in place. The suffix marks the location
            // text, so an error during rounding is told apart from the step itself. Each step sets
            // the text afresh before its next call. Fields not listed, such as the ExVT totals and
            // the WerkAutoTotaal amounts per person, keep full precision.
            Vs.sVTLBFoutlocatie += " [RAA]";
            // schuldenaar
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

            // partner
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

            // gezamenlijk
            VTLBFuncties.lokRondAf2(ref Vs.Uit.inkGezTotaalVoorRegeling);

            // aansluiting BVV
            VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSch95Bijstandsnorm);
            // Both the full norm and the printed half are rounded, and CorExtraPensioengerechtigd
            // and VrijTeLaten read the rounded full norm.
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

            // These final figures are rounded by the call that follows VrijTeLaten in
            // DoVTLBBerekening2407.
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
