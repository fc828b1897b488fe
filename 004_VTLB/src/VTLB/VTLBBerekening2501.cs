/*
 * Computes the vrij te laten bedrag for a debtor (sch fields) and, when there is one, a partner
 * (par fields), reading Vs.Inv and the table Vs.Parameter and writing every result into Vs.Uit.
 * DoVTLBBerekening2501 first validates the input with ControleerInvoer. It then classifies the
 * household into cGemeenGoed and bVerdeling and runs the income step, a chain of correction steps,
 * the BerekenBVV call, the nominal sum and the final release amount in a fixed order, with
 * RondAllesAf between steps. The static fields carry the classification, split factors and running
 * deductions from step to step, so the private steps only give correct results when run in that
 * order within one run.
 */
using System;
using VelsaLio;
using Vtlb.vBVV;
using VTLB;

namespace VTLB
{
    /// <summary>
    /// All members are static, so the fields below are shared by every call and keep their values
    /// between runs. DoVTLBBerekening2501 therefore resets them, or a step overwrites them, before
    /// they are read.
    /// </summary>
    class VTLBBerekening2501
    {
        /// <summary>
        /// True only for a household with a partner, no schGemeenschapVanGoederen, and either both
        /// or neither person in an institution. When set together with cGemeenGoed "B", most steps
        /// keep the sch and par amounts apart instead of putting them all on the debtor.
        /// </summary>
        private static bool bVerdeling = false;
        /// <summary>
        /// Forced true for "G", "O" and "A" households and taken from schSamenInRegeling for "B".
        /// NominaalBedrag and VrijTeLaten read it to decide on transfers between the two persons
        /// and on the partner's vakantiegeld share.
        /// </summary>
        private static bool bSamenInRegeling = false;
        /// <summary>
        /// One-letter household class set in DoVTLBBerekening2501: "G" for a partner with
        /// schGemeenschapVanGoederen, "B" for a partner without it, "O" for no partner with at
        /// least one child under 18, and "A" for no partner and no such child. Nearly every step
        /// branches on it.
        /// </summary>
        private static string cGemeenGoed = "";
        /// <summary>
        /// Parameter[114] divided by 100, so a parameter of 8 gives 0.08. Inkomen multiplies the
        /// grossed-up income by it, and VrijTeLaten divides by it to turn a manually entered
        /// vakantiegeld back into a base amount.
        /// </summary>
        private static double cVakGeldParam = 0;
        /// <summary>
        /// The debtor's and partner's shares used to split joint amounts. They start at 1 and 0,
        /// become 0.5/0.5 in Inkomen when the distributable income is positive, and are replaced in
        /// CorIndividueleLasten by each person's share of the BVV plus auto income.
        /// </summary>
        private static double rSchFactor = 0;
        private static double rParFactor = 0;
        /// <summary>
        /// True when the person has some positive work-type income and the 18-hour flag set.
        /// NominaalBedrag grants an arbeidstoeslag per working person from these flags.
        /// </summary>
        private static bool bSchWerk = false;
        private static bool bParWerk = false;
        /// <summary>
        /// Running deductions from each person's income, filled first in BeslagVrijeVoet (the BVV)
        /// and then in NominaalBedrag (the nominal parts). They are used only when bVerdeling and
        /// bSamenInRegeling are both set, to work out how much income is left for a transfer.
        /// </summary>
        private static double cSchAftrekVanInkomen = 0;
        private static double cParAftrekVanInkomen = 0;
        /// <summary>
        /// Set by the child loop in DoVTLBBerekening2501. The count is passed to BerekenBVV and
        /// selects the PGL norm in CorIndividueleLasten, and the flag gates the whole of
        /// CorKindGebondenbudget.
        /// </summary>
        private static bool bKindOnder18 = false;
        private static int iKndAfhankelijkOnder18 = 0;
        /// <summary>
        /// Pension-age flags from kLeeftijd.IsPensioenGerechtigd on the calculation date. They pick
        /// the minimum rent norm in CorWoonlasten and trigger CorExtraPensioengerechtigd; the
        /// partner flag stays false without a partner.
        /// </summary>
        private static bool bPGL_schLeeftijd = false;
        private static bool bPGL_parLeeftijd = false;
        /// <summary>
        /// Set in BeslagVrijeVoet when an institution norm replaced the normal 95% norm.
        /// CorIndividueleLasten then caps the total BVV at that norm and ignores auto income.
        /// </summary>
        private static bool bInrichtingsnormVanToepassing = false;
        /// <summary>
        /// Housing-cost amount above the cap, worked out in BeslagVrijeVoet and split or placed on
        /// the debtor in NominaalBedrag. It is zeroed for split "B" households with unknown partner
        /// income.
        /// </summary>
        private static double cWoonkostenCorrectieNominaal = 0;

        /// <summary>
        /// Runs one full calculation. It returns 0 on success or the nonzero result of
        /// Vs.FoutMelden that stopped it. Exceptions from the steps are not caught here, such as
        /// the one BeslagVrijeVoet throws when the BVV response reports no success, so they reach
        /// the caller.
        /// </summary>
        public static int DoVTLBBerekening2501()
        {
            int i = 0;
            int iErr = 0;
            Vs.LocalLog("DoVTLBBerekening2501");

            // The static state from an earlier run is cleared before anything reads it. rSchFactor
            // 1 and rParFactor 0 put every joint amount on the debtor until Inkomen and
            // CorIndividueleLasten set real shares.
            bVerdeling = false;
            bSamenInRegeling = false;
            rSchFactor = 1;
            rParFactor = 0;
            // Worked: a Parameter[114] of 8 yields 0.08, used as the vakantiegeld fraction in
            // Inkomen and VrijTeLaten.
            cVakGeldParam = Vs.Parameter[114] / 100;
            bSchWerk = false;
            bParWerk = false;
            cSchAftrekVanInkomen = 0;
            cParAftrekVanInkomen = 0;
            bInrichtingsnormVanToepassing = false;
            bKindOnder18 = false;
            iKndAfhankelijkOnder18 = 0;

            // sVTLBFoutlocatie and iVTLBFoutlocatie are set before each step, and often inside it,
            // so that after a failure the shared Vs state shows which step and which sub-point was
            // reached.
            Vs.sVTLBFoutlocatie = "controle invoer";
            // Validation runs before InitUitvoer and before any step. A nonzero result ends the
            // run with Vs.Uit untouched by this method.
            iErr = ControleerInvoer();
            if (iErr != 0)
                return iErr;

            // bepalen of er afhankelijke kinderen onder de 18 zijn....
            i = Vs.Inv.kndInwonendAantal;
            // Walks the children from last to first and counts those younger than 18 on the
            // calculation date. With children aged 5, 17 and 19 the count becomes 2 and
            // bKindOnder18 true; with no resident children the loop does not run and both stay at
            // their reset values.
            while (i > 0)
            {
                Vs.sVTLBFoutlocatie = "bepalen aantal afhankelijke kind < 18 " + VelsaLio.kConv.IntToStr(i);
                // ControleerInvoer reports a count that differs from Vs.Kinders.Count as code 22.
                // Whether the run stops depends on FoutMelden's result, so this guard keeps the
                // index inside the list when it does not.
                if (i <= Vs.Kinders.Count)
                {
                    if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                    {
                        iKndAfhankelijkOnder18 = iKndAfhankelijkOnder18 + 1;
                        bKindOnder18 = true;
                    }
                }
                i--;
            }

            Vs.sVTLBFoutlocatie = "bepalen gemeengoed";

            // "A" is the starting value. The branches below only change it when there is a
            // partner, or when there is no partner and iKndAfhankelijkOnder18 is positive, so the
            // child count has to be known first.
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
                    // For "B" the partner's own answer decides whether both take part in the
                    // scheme; all other classes force bSamenInRegeling to true.
                    bSamenInRegeling = (Vs.Inv.schSamenInRegeling == TJaNee.jnJa);
                }
                // An unknown partner income is reported as code 24. The run continues only when
                // FoutMelden returns 0. Several later steps then zero their corrections for split
                // "B" households where parInkomenBekend is jnNee.
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    iErr = Vs.FoutMelden(24, "", 0, "");
                    if (iErr != 0)
                        return iErr;
                }
            }
            else
            {   // de schuldenaar heeft geen partner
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
            // een waardes goed
            // een voorlopige bepaling.... maar meestal is deze juist

            Vs.sVTLBFoutlocatie = "bepalen verdeling";
            Vs.iVTLBFoutlocatie = 1;

            // Splitting needs a partner, no schGemeenschapVanGoederen, and matching institution
            // answers. With one person in an institution and the other not, bVerdeling stays
            // false; ControleerInvoer reports that combination as code 25.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa
                        && Vs.Inv.schGemeenschapVanGoederen != TJaNee.jnJa
                        && ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa
                                    && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                               || (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa
                                  && Vs.Inv.parOpgenomenInInrichting != TJaNee.jnJa)))
                bVerdeling = true;


            Vs.iVTLBFoutlocatie = 3;

            // Income alone is not enough: a person with 1,500 of work income but without the
            // 18-hour flag counts as not working, and so does a person with the flag but no such
            // income. Without a partner bParWerk is always false.
            bSchWerk = ((Vs.Inv.schInkWerk > 0 ||
                        Vs.Inv.schInkNettoOverige > 0 ||
                        Vs.Inv.schInkNettoOverigeVT > 0 ||
                        Vs.Inv.schInkLoonbestanddelen > 0 ||
                        Vs.Inv.schInkWerkZonderAfzVG > 0 ||
                        Vs.Inv.schInkOverigeNettoZonderAfzVG > 0)
                       && (Vs.Inv.schWerkMinimaal18uur == TJaNee.jnJa));
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                bParWerk = ((Vs.Inv.parInkWerk > 0 ||
                            Vs.Inv.parInkNettoOverige > 0 ||
                            Vs.Inv.parInkNettoOverigeVT > 0 ||
                            Vs.Inv.parInkLoonbestanddelen > 0 ||
                            Vs.Inv.parInkWerkZonderAfzVG > 0 ||
                            Vs.Inv.parInkOverigeNettoZonderAfzVG > 0)
                           && (Vs.Inv.parWerkMinimaal18uur == TJaNee.jnJa));
            else
                bParWerk = false;


            Vs.sVTLBFoutlocatie = "init uitvoer";
            Vs.iVTLBFoutlocatie = 1;

            // InitUitvoer is called before the first write to Vs.Uit in this run; every step below
            // writes into Vs.Uit after it.
            VTLBFuncties.InitUitvoer();

            Vs.sVTLBFoutlocatie = "leeftijd schuldenaar";
            Vs.iVTLBFoutlocatie = 1;
            // If Leeftijd throws on the debtor's birth date, the error goes out as code 10, the
            // same code ControleerInvoer uses for an unusable debtor birth date. The run continues
            // only when FoutMelden returns 0.
            try
            {
                Vs.Uit.schLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.schGeboortedatum, Vs.iGewensteBerekeningsDatum);
            }
            catch (Exception E)
            {
                iErr = Vs.FoutMelden(10, E.Message, 0, "");
                if (iErr != 0)
                    return iErr;
            }

            Vs.sVTLBFoutlocatie = "bepalen pensioengerechtigde leeftijd";
            Vs.iVTLBFoutlocatie = 1;

            // The pension-age flag is computed even when the age call above failed. It later
            // chooses the minimum rent norm and triggers the extra correction in
            // CorExtraPensioengerechtigd.
            bPGL_schLeeftijd = VelsaLio.kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.schGeboortedatum, Vs.bOutputDebugInfo);

            Vs.LocalLog("schLeeftijd=" + VelsaLio.kConv.IntToStr(Vs.Uit.schLeeftijd));
            Vs.LocalLog("bPGL_schLeeftijd=" + VelsaLio.kConv.BoolToTxt(bPGL_schLeeftijd));

            Vs.sVTLBFoutlocatie = "leeftijd partner";
            Vs.iVTLBFoutlocatie = 1;

            // Partner age and flag are cleared first, so a run without a partner never reads a
            // partner value left over from an earlier run.
            Vs.Uit.parLeeftijd = 0;
            bPGL_parLeeftijd = false;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                try
                {
                    Vs.Uit.parLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.parGeboortedatum, Vs.iGewensteBerekeningsDatum);
                    bPGL_parLeeftijd = VelsaLio.kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.parGeboortedatum, Vs.bOutputDebugInfo);
                    Vs.LocalLog("parLeeftijd=" + VelsaLio.kConv.IntToStr(Vs.Uit.parLeeftijd));
                    Vs.LocalLog("bPGL_parLeeftijd=" + VelsaLio.kConv.BoolToTxt(bPGL_parLeeftijd));
                }
                catch (Exception E)
                {
                    iErr = Vs.FoutMelden(11, E.Message, 0, "");
                    if (iErr != 0)
                        return iErr;
                }
            }

            // The marriage year goes to the output only for "G" households whose year is at or
            // after the threshold in the condition; otherwise schHuwelijk is not touched here.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa
                    && cGemeenGoed == "G"
                    && Vs.Inv.schJaarHuwelijk >= 2018) // Bindingstermijn E2G-partners
                Vs.Uit.schHuwelijk = Vs.Inv.schJaarHuwelijk;

            Vs.sVTLBFoutlocatie = "fnInkomen";
            Vs.iVTLBFoutlocatie = 1;

            // Inkomen fills all income fields and totals and sets the first split factors. Every
            // correction step below reads these totals or factors.
            Inkomen();


            // RondAllesAf after each step means the next step always reads rounded amounts.
            // Dropping one of these calls can change the cents of every later result.
            RondAllesAf();
            Vs.sVTLBFoutlocatie = "CorWoonlasten";
            Vs.iVTLBFoutlocatie = 1;
            // The order of the next steps matters. CorWoonlasten, CorZiekten and
            // CorKindGebondenbudget produce the corrections that CorIndividueleLasten adds up.
            // BeslagVrijeVoet must come before CorIndividueleLasten because it supplies the BVV
            // amounts, the institution flag and the print norms.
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
            BeslagVrijeVoet();

            RondAllesAf();
            Vs.sVTLBFoutlocatie = "fnCorIndividueleLasten";
            Vs.iVTLBFoutlocatie = 1;
            // CorIndividueleLasten replaces the split factors with each person's BVV share. Every
            // later step that splits by factor reads those shares instead of the 0.5/0.5 from
            // Inkomen: CorExtraPensioengerechtigd, CorOverig, CorStudie, CorKinderOpvang and
            // NominaalBedrag.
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
            // NominaalBedrag must follow every step that fills a nom field. It sums them and, for
            // split households taking part together, moves a shortfall from one person to the
            // other.
            NominaalBedrag();

            RondAllesAf();
            Vs.sVTLBFoutlocatie = "fnVrijTeLaten";
            Vs.iVTLBFoutlocatie = 1;
            // VrijTeLaten comes last because it combines the BVV with the finished nominal amounts
            // and then subtracts the vakantiegeld holding.
            VrijTeLaten();

            RondAllesAf();
            // iErr is always 0 at this point, since every earlier nonzero value was returned
            // immediately.
            return iErr;

        }

        /// <summary>
        /// Checks the input in a fixed order and stops at the first failure. The error code of
        /// that failure is passed to FoutMelden, so the returned value is FoutMelden's result, not
        /// the raw code.
        /// </summary>
        public static int ControleerInvoer()
        {

            // The location is set at the start so a failing check leaves "ControleerInvoer", or
            // the child being checked, in the shared state.
            Vs.sVTLBFoutlocatie = "ControleerInvoer";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            string sMelding = "";
            int iMeldingNr = 0;
            string sMeldingTekst = "";

            int iErr = 0;
            int i = 0;

            sMelding = "";
            iMeldingNr = 0;
            sMeldingTekst = "";

            // The checks sit in a lambda so each failure can return its code at once. The lambda
            // also writes iMeldingNr and sMeldingTekst of this method, which carry the offending
            // value or text into FoutMelden together with the code.
            Func<int> controle = () =>
            {
                // A zero date means not filled in and is skipped. A positive date must format to a
                // non-empty string and must not lie after today, otherwise it fails with code 30
                // and the date itself as the message number.
                if (Vs.veExtra.schDatumToepWsnp > 0)
                {
                    if (VelsaLio.kConv.DatumToStr(Vs.veExtra.schDatumToepWsnp) == ""
                        || Vs.veExtra.schDatumToepWsnp > VelsaLio.kDatumTijd.Vandaag())
                    {
                        Vs.LocalLog("Vs.veExtra.schDatumToepWsnp == " + VelsaLio.kConv.IntToStr(Vs.veExtra.schDatumToepWsnp));
                        iErr = 30;
                        iMeldingNr = Vs.veExtra.schDatumToepWsnp;
                        return iErr;
                    }
                }
                // The partner's WSNP date is only checked when a partner is present and takes part
                // in the same scheme; code 31 mirrors the debtor check.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
                {
                    if (Vs.veExtra.parDatumToepWsnp > 0)
                    {
                        if (VelsaLio.kConv.DatumToStr(Vs.veExtra.parDatumToepWsnp) == ""
                            || Vs.veExtra.parDatumToepWsnp > VelsaLio.kDatumTijd.Vandaag())
                        {
                            Vs.LocalLog("Vs.veExtra.parDatumToepWsnp == " + VelsaLio.kConv.IntToStr(Vs.veExtra.parDatumToepWsnp));
                            iErr = 31;
                            iMeldingNr = Vs.veExtra.parDatumToepWsnp;
                            return iErr;
                        }
                    }
                }
                // Same rule for the debtor's start date (code 32), and below for the partner's
                // under the same partner conditions (code 33).
                if (Vs.veExtra.schStartdatumLptWsnp > 0)
                {
                    if (VelsaLio.kConv.DatumToStr(Vs.veExtra.schStartdatumLptWsnp) == ""
                        || Vs.veExtra.schStartdatumLptWsnp > VelsaLio.kDatumTijd.Vandaag())
                    {
                        Vs.LocalLog("Vs.veExtra.schStartdatumLptWsnp == " + VelsaLio.kConv.IntToStr(Vs.veExtra.schStartdatumLptWsnp));
                        iErr = 32;
                        iMeldingNr = Vs.veExtra.schStartdatumLptWsnp;
                        return iErr;
                    }
                }
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
                {
                    if (Vs.veExtra.parStartdatumLptWsnp > 0)
                    {
                        if (VelsaLio.kConv.DatumToStr(Vs.veExtra.parStartdatumLptWsnp) == ""
                            || Vs.veExtra.parStartdatumLptWsnp > VelsaLio.kDatumTijd.Vandaag())
                        {
                            Vs.LocalLog("Vs.veExtra.parStartdatumLptWsnp == " + VelsaLio.kConv.IntToStr(Vs.veExtra.parStartdatumLptWsnp));
                            iErr = 33;
                            iMeldingNr = Vs.veExtra.parStartdatumLptWsnp;
                            return iErr;
                        }
                    }
                }
                // The debtor birth date is required: zero, negative, or a value that does not
                // format as a date gives code 10.
                if (Vs.Inv.schGeboortedatum <= 0
                    || VelsaLio.kConv.DatumToStr(Vs.Inv.schGeboortedatum) == "")
                {
                    Vs.LocalLog("Vs.Inv.schGeboortedatum == " + VelsaLio.kConv.IntToStr(Vs.Inv.schGeboortedatum));
                    iErr = 10;
                    iMeldingNr = Vs.Inv.schGeboortedatum;
                    return iErr;
                }
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    // With a partner, the partner birth date is required in the same way (code
                    // 11); DoVTLBBerekening2501 later reads it for age and pension age.
                    if (Vs.Inv.parGeboortedatum <= 0
                        || VelsaLio.kConv.DatumToStr(Vs.Inv.parGeboortedatum) == "")
                    {
                        Vs.LocalLog("Vs.Inv.parGeboortedatum == " + VelsaLio.kConv.IntToStr(Vs.Inv.parGeboortedatum));
                        iErr = 11;
                        iMeldingNr = Vs.Inv.parGeboortedatum;
                        return iErr;
                    }
                }
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    // Code 25: one partner is in an institution and the other is not.
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa
                        && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnNee
                        || Vs.Inv.schOpgenomenInInrichting == TJaNee.jnNee
                        && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting.ToString());
                        Vs.LocalLog("parhOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting.ToString());
                        iErr = 25;
                        return iErr;
                    }
                }

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    // Both persons in an institution may not also enter institution costs; either
                    // cost above zero gives code 26.
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa
                        && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa
                        && (Vs.Inv.schUitgKosteninrichting > 0
                          || Vs.Inv.parUitgKosteninrichting > 0))
                    {
                        Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting.ToString());
                        Vs.LocalLog("parOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting.ToString());
                        Vs.LocalLog("schUitgKosteninrichting=" + Vs.Inv.schUitgKosteninrichting.ToString());
                        Vs.LocalLog("parUitgKosteninrichting=" + Vs.Inv.parUitgKosteninrichting.ToString());
                        iErr = 26;
                        return iErr;
                    }

                    // With a partner, any Auto amount on work income of either person is refused
                    // with code 28, whatever the gross or net amounts are.
                    if (Vs.Inv.schInkWerkEx.Auto > 0 || Vs.Inv.parInkWerkEx.Auto > 0)
                    {
                        Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto.ToString());
                        Vs.LocalLog("parInkWerkEx.Auto=" + Vs.Inv.parInkWerkEx.Auto.ToString());
                        iErr = 28;
                        return iErr;
                    }

                    if (Vs.Inv.schInkWerkEx.Auto > 0 || Vs.Inv.parInkWerkEx.Auto > 0)
                    {
                        Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto.ToString());
                        Vs.LocalLog("parInkWerkEx.Auto=" + Vs.Inv.parInkWerkEx.Auto.ToString());
                        iErr = 28;
                        return iErr;
                    }

                    // The same rule, again with code 28, for the Auto part of the work income
                    // without vakantiegeld build-up.
                    if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0 ||
                        Vs.Inv.parInkWerkZonderAfzVGEx.Auto > 0)
                    {
                        Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto.ToString());
                        Vs.LocalLog("parInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.parInkWerkZonderAfzVGEx.Auto.ToString());
                        iErr = 28;
                        return iErr;
                    }
                }
                else
                {   // de schuldenaar heeft geen partner
                    // Without a partner an Auto amount is only refused, with code 29, when there
                    // is neither gross nor net income of that kind to attach it to. For example,
                    // Auto 50 with schInkWerk 1,000 passes, but Auto 50 with both at 0 fails.
                    if (Vs.Inv.schInkWerkEx.Auto > 0 &&
                         Vs.Inv.schInkWerk <= 0 && Vs.Inv.schInkWerkEx.Netto <= 0)
                    {
                        Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto.ToString());
                        iErr = 29;
                        return iErr;
                    }
                    if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0
                         && Vs.Inv.schInkWerkZonderAfzVG <= 0
                         && Vs.Inv.schInkWerkZonderAfzVGEx.Netto <= 0)
                    {
                        Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto.ToString());
                        iErr = 29;
                        return iErr;
                    }
                }

                // The declared number of resident children must equal the list length (code 22,
                // with the declared count as number and text). The later loops in this class index
                // Vs.Kinders by the declared count.
                if (Vs.Inv.kndInwonendAantal != Vs.Kinders.Count)
                {
                    iErr = 22;
                    sMeldingTekst = VelsaLio.kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                    iMeldingNr = Vs.Inv.kndInwonendAantal;
                    return iErr;
                }
                // More than 20 resident children gives code 21; this is reached only when the
                // count already matched the list.
                if (Vs.Inv.kndInwonendAantal > 20)
                {
                    iErr = 21;
                    iMeldingNr = Vs.Inv.kndInwonendAantal;
                    return iErr;
                }

                // thans de kindergegevens....

                i = Vs.Inv.kndInwonendAantal;
                if (Vs.Inv.kndInwonendAantal > 20)
                    i = 20;
                // Checks each child from last to first. iMeldingNr holds the 1-based child number,
                // so the report can name which child failed. A child needs a birth date that
                // formats (code 12), and a child under 18 must have one of four education types:
                // soGeen, soVOOnderbouw, soVOBovenbouw or soOverig (code 20).
                while (i > 0)
                {
                    iMeldingNr = i;
                    Vs.sVTLBFoutlocatie = "controle kind " + VelsaLio.kConv.IntToStr(i);
                    if (i <= Vs.Kinders.Count)
                    {
                        if (Vs.Kinders[i - 1].GeboorteDatum <= 0
                                || VelsaLio.kConv.DatumToStr(Vs.Kinders[i - 1].GeboorteDatum) == "")
                        {
                            Vs.LocalLog("Kind[" + VelsaLio.kConv.IntToStr(i) + "].GeboorteDatum == " + VelsaLio.kConv.IntToStr(Vs.Kinders[i - 1].GeboorteDatum));
                            iErr = 12;
                            sMeldingTekst = VelsaLio.kConv.IntToStr(Vs.Kinders[i - 1].GeboorteDatum);
                            return iErr;
                        }

                        if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                        {
                            if (Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soGeen
                                && Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soVOOnderbouw
                                && Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soVOBovenbouw
                                && Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soOverig)
                            {
                                iErr = 20;
                                return iErr;
                            }
                        }
                    }
                    else
                    {
                        // Reached when a child number points past the end of the list; it reports
                        // code 22 with the list length as number.
                        iErr = 22;
                        sMeldingTekst = VelsaLio.kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                        iMeldingNr = Vs.Kinders.Count;
                        return iErr;
                    }

                    i--;
                }

                // thans de biijzondere regels?
                iMeldingNr = 0;
                // From here the checks are about expenses and marriage data; iMeldingNr was reset
                // to 0, so these codes carry no number.
                Vs.sVTLBFoutlocatie = "controle invoer+";

                // Rent and mortgage together give code 15. CorWoonlasten and BeslagVrijeVoet
                // choose the rent path whenever rent is positive and otherwise use the mortgage.
                if (Vs.Inv.algUitgHuur > 0 && Vs.Inv.algUitgHypotheek_Erfpacht > 0)
                {
                    iErr = 15;
                    return iErr;
                }

                // A necessary car needs a positive yearly distance, which CorAuto uses: code 14
                // for the debtor and, with a partner, code 13 for the partner.
                if (Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa
                     && Vs.Inv.schUitgAantalKmPerJaar <= 0)
                {
                    iErr = 14;
                    return iErr;
                }

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    if (Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa
                        && Vs.Inv.parUitgAantalKmPerJaar <= 0)
                    {
                        iErr = 13;
                        return iErr;
                    }
                    if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                    {
                        // With schGemeenschapVanGoederen the marriage year must be positive. It
                        // may not lie before either person's birth year or after the calculation
                        // year, otherwise code 23.
                        if (Vs.Inv.schJaarHuwelijk <= 0
                            || Vs.Inv.schJaarHuwelijk < VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.schGeboortedatum)
                            || Vs.Inv.schJaarHuwelijk < VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.parGeboortedatum)
                            || Vs.Inv.schJaarHuwelijk > VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.berDatumBerekening))
                        {
                            iErr = 23;
                            return iErr;
                        }
                    }
                }
                else
                {   // er is dus geen partner
                    // Without a partner no joint correction amount or joint explanation may be
                    // entered; either one gives code 27.
                    if (Vs.Inv.algUitgGezamenlijkeCorrectieOverig > 0
                        || Vs.veExtra.algGezamenlijkeToelichting != "")
                    {
                        iErr = 27;
                        return iErr;
                    }
                }
                return iErr;
            };
            // FoutMelden is only called for a nonzero code, so a clean input returns 0 without any
            // report.
            iErr = controle();
            if (iErr != 0)
                iErr = Vs.FoutMelden(iErr, sMelding, iMeldingNr, sMeldingTekst);
            return iErr;
        }

        /// <summary>
        /// Works out the zorgverzekering correction as premium paid minus zorgtoeslag received
        /// minus a norm premium. It places these per person or combined on the debtor depending on
        /// the household class. CorIndividueleLasten later adds the sch and par correction to the
        /// total corrections.
        /// </summary>
        private static void CorZiekten()
        {
            Vs.sVTLBFoutlocatie = "CorZiekten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double aftrekVerzPpJaar = 0;
            double aftrekVerzPpJaarPartner = 0;

            // All outputs of this step are reset first, because each branch below only writes some
            // of them.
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

            Vs.LocalLog("Correctie individuele lasten - Correctie ziektekosten");

            // bepalen verzekering partner
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                // With a partner each person gets half of Parameter[161] as norm premium, so the
                // two halves add up to the whole parameter; a single debtor uses Parameter[160].
                Vs.iVTLBFoutlocatie = 10;
                aftrekVerzPpJaar = Vs.Parameter[161] * 0.5;
                aftrekVerzPpJaarPartner = Vs.Parameter[161] * 0.5;
            }
            else
            {
                aftrekVerzPpJaar = Vs.Parameter[160];
            }

            // For split "B" households the combined premium, norm and toeslag are still placed on
            // the debtor and the partner fields are zero. With premium 300, toeslag 100 and norm
            // 150 the correction becomes 300 - 100 - 150 = 50; the result is not floored at zero.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                Vs.Uit.bvvParVerhogZKPremie = 0;
                Vs.Uit.bvvSchVerhogZKNormPremie = aftrekVerzPpJaar + aftrekVerzPpJaarPartner;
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
                // "G" also combines both persons on the debtor. "A", "O" and unsplit "B" use only
                // the debtor's premium and toeslag, so a partner's premium plays no part in those
                // cases.
                if (cGemeenGoed == "G")
                {
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = aftrekVerzPpJaar + aftrekVerzPpJaarPartner;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0;
                }
                else
                { // cGemeenGoed In ['A', 'O'] or cGemeenGoed == 'B' and not bVerdeling
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = aftrekVerzPpJaar;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0;
                }
                // The correction is filled only when algCorrBVVziektekosten is jnJa; otherwise it
                // stays at the 0 set above.
                if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
                {
                    Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                    Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                }
            }

            // A split "B" household with unknown partner income gets no zorgverzekering correction
            // at all.
            if (cGemeenGoed == "B" && bVerdeling
                 && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                Vs.Uit.bvvSchVerhogZKCorrectie = 0;
                Vs.Uit.bvvParVerhogZKCorrectie = 0;
            }

            // Institution costs are combined on the debtor for "G" and kept per person in every
            // other class.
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
        /// Adds one month of the compulsory eigen risico (Parameter[50] divided by 12, rounded) to
        /// the nominal amounts of each person who has not bought it off. The result is kept per
        /// person only for split "B" households.
        /// </summary>
        private static void CorEigenRisZiektenNw()
        {
            Vs.sVTLBFoutlocatie = "CorEigenRisZiektenNw";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            // Split "B": each person gets their own monthly amount unless their afkoop flag is
            // jnJa; for example 385 / 12 rounds to 32.08.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;
                if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                    Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                    Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
            }
            else
            { // cGemeenGoed In ['A', 'O'] or cGemeenGoed == 'B' and not(bVerdeling)
                Vs.iVTLBFoutlocatie = 20;
                // "G" puts both persons' monthly amounts on the debtor, so with neither bought off
                // the debtor gets two shares.
                if (cGemeenGoed == "G")
                {
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                    if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw += VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);

                }
                else
                {
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                    }
                }
                // Outside a split household the partner never carries an eigen risico amount.
                Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = 0;
            }
        }

        /// <summary>
        /// Turns a necessary car's yearly distance into a nominal amount per person: a flat amount
        /// up to a threshold, otherwise the flat amount plus a rate for the extra kilometres spread
        /// over twelve months. Rounding is left to later steps; negative results are floored at
        /// zero.
        /// </summary>
        private static void CorAuto()
        {
            Vs.sVTLBFoutlocatie = "CorAuto";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            // Up to Parameter[62] km the flat Parameter[60] goes into the Forfait field. Above it
            // the KmPerJaar field gets Parameter[60] plus the excess times Parameter[61] divided
            // by 12. With 1,200 km above the threshold and a rate of 0.10 the extra is 1,200 *
            // 0.10 / 12 = 10.
            if (Vs.Inv.schUitgAantalKmPerJaar > 0 && Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 10;
                if (Vs.Inv.schUitgAantalKmPerJaar <= Vs.Parameter[62])
                    Vs.Uit.nomSchAutoReiskostForfait = Vs.Parameter[60];
                else
                {
                    Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Parameter[60] + ((Vs.Inv.schUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12);
                }
            }
            if (Vs.Inv.parUitgAantalKmPerJaar > 0 && Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa)
            {
                if (Vs.Inv.parUitgAantalKmPerJaar < Vs.Parameter[62])
                    Vs.Uit.nomParAutoReiskostForfait = Vs.Parameter[60];
                else
                    Vs.Uit.nomParAutoReiskostKmPerJaar = Vs.Parameter[60] + ((Vs.Inv.parUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12);
            }
            // "G" moves both of the partner's car amounts onto the debtor and clears them on the
            // partner side.
            if (cGemeenGoed == "G")
            {
                Vs.Uit.nomSchAutoReiskostForfait += Vs.Uit.nomParAutoReiskostForfait;
                Vs.Uit.nomParAutoReiskostForfait = 0;
                Vs.Uit.nomSchAutoReiskostKmPerJaar += Vs.Uit.nomParAutoReiskostKmPerJaar;
                Vs.Uit.nomParAutoReiskostKmPerJaar = 0;
            }
            // afronden gebeurt in fnNominaalBedrag;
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
        /// Counts children over 17 in the two VO education types on a quarter-end reference date.
        /// From that count it derives the allowed study-cost amount, subtracts the study allowances
        /// received, and caps the correction per child type. The result is split by factor only for
        /// split "B" households.
        /// </summary>
        private static void CorStudie()
        {
            Vs.sVTLBFoutlocatie = "CorStudie";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            int i = 0;
            double inkSchStudie = 0;
            double rTegStudiekosten = 0;
            int iVODatum = 0;
            int iPeilJaar = 0;
            int iKwartaal = 0;
            double rTeruggaveStudiekosten = 0;

            iVODatum = 0;
            // The reference date is the last day of the quarter before the calculation date's
            // quarter. Month 5 gives (5 - 1) / 3 = 1, plus 1 = quarter 2, so 31 March of that
            // year; a date in January to March gives 31 December of the year before.
            VelsaLio.kDateTime _with1 = new VelsaLio.kDateTime(Vs.iGewensteBerekeningsDatum);
            iPeilJaar = _with1.Value.Year;
            iKwartaal = _with1.Value.Month - 1;
            iKwartaal = VelsaLio.kFloat.Trunc(iKwartaal / 3) + 1;
            switch (iKwartaal)
            {
                case 1:
                    iVODatum = VelsaLio.kDatumTijd.GeefDatum(iPeilJaar - 1, 12, 31);
                    break;
                case 2:
                    iVODatum = VelsaLio.kDatumTijd.GeefDatum(iPeilJaar, 3, 31);
                    break;
                case 3:
                    iVODatum = VelsaLio.kDatumTijd.GeefDatum(iPeilJaar, 6, 30);
                    break;
                case 4:
                    iVODatum = VelsaLio.kDatumTijd.GeefDatum(iPeilJaar, 9, 30);
                    break;
            }

            Vs.LocalLog("CorStudie VODatum=" + iVODatum.ToString());

            Vs.iVTLBFoutlocatie = 20;
            i = 1;
            // Only soVOOnderbouw and soVOBovenbouw children older than 17 on the reference date
            // are counted; other types add nothing. The loop indexes Vs.Kinders up to
            // kndInwonendAantal, which ControleerInvoer compares with the list length.
            while (i <= Vs.Inv.kndInwonendAantal)
            {
                Vs.iVTLBFoutlocatie = 20 + (i * 10);
                switch (Vs.Kinders[i - 1].SoortOnderwijs)
                {
                    case TSoortOnderwijs.soVOOnderbouw:
                        Vs.iVTLBFoutlocatie = 21 + (i * 10);
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, iVODatum) > 17)
                            Vs.Uit.kndAantalOuder17VOO += 1;
                        break;
                    case TSoortOnderwijs.soVOBovenbouw:
                        Vs.iVTLBFoutlocatie = 22 + (i * 10);
                        if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, iVODatum) > 17)
                            Vs.Uit.kndAantalOuder17VOB += 1;
                        break;
                    case TSoortOnderwijs.soOverig:
                        break;
                }
                i++;
            }

            // kndAantalOverige is every resident child not counted in the two VO groups.
            Vs.Uit.kndAantalInwonend = Vs.Inv.kndInwonendAantal;
            Vs.Uit.kndAantalOverige = Vs.Uit.kndAantalInwonend
                                           - (Vs.Uit.kndAantalOuder17VOO +
                                               Vs.Uit.kndAantalOuder17VOB);

            // initiele gegevens bepalen
            //"N155" = "Basiscorrectiebedrag onderwijs";"#";
            //"N153" = "Onderwijs, voortgezet, onderbouw";"#";
            //"N154" = "Onderwijs, voortgezet, bovenbouw";"#";
            rTegStudiekosten = ((Vs.Uit.kndAantalOuder17VOO) * (Vs.Parameter[155] + Vs.Parameter[153])
                                 + Vs.Uit.kndAantalOuder17VOB * (Vs.Parameter[155] + Vs.Parameter[154]));
            // rTegStudiekosten gives each counted child the base amount plus its type amount,
            // while rTeruggaveStudiekosten holds only the type amounts and later caps the
            // correction. With one bovenbouw child, a base of 100 and a type amount of 50, these
            // become 150 and 50.
            rTeruggaveStudiekosten = ((Vs.Uit.kndAantalOuder17VOO) * Vs.Parameter[153])
                                      + (Vs.Uit.kndAantalOuder17VOB * Vs.Parameter[154]);

            // via de parameters gedefinieerde nominale bedragen
            Vs.Uit.nomAlgStudieKostenBasisCorrectie = Vs.Parameter[155];
            Vs.Uit.nomSchStudieKostenTegemoetKinderen = rTegStudiekosten;
            Vs.Uit.nomParStudieKostenTegemoetKinderen = 0;

            // bepalen studietegemoetkomingen
            // hier worden persoonsgebonden bedragen bepaald
            inkSchStudie = Vs.Inv.schInkTegemoetStudiekosten + Vs.Inv.parInkTegemoetStudiekosten;
            // Both persons' received study allowances are combined on the debtor as the
            // tegemoetkoming.
            Vs.Uit.nomSchStudieKostenTegemoetkoming = inkSchStudie;
            Vs.Uit.nomParStudieKostenTegemoetkoming = 0;
            // The correction is the allowed amount minus the received amount, rounded, floored at
            // 0 and capped at rTeruggaveStudiekosten. In the example above, 80 received gives 150
            // - 80 = 70, capped to 50.
            inkSchStudie = VelsaLio.kFloat.RondAf2(rTegStudiekosten - inkSchStudie);
            if (inkSchStudie < 0)
                inkSchStudie = 0;

            if (inkSchStudie > rTeruggaveStudiekosten)
                inkSchStudie = rTeruggaveStudiekosten;


            // Only split "B" households divide the correction by the factors from
            // CorIndividueleLasten; all other classes put the whole amount on the debtor.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 510;
                Vs.Uit.nomSchStudieKostenCorrectie = inkSchStudie * rSchFactor;
                Vs.Uit.nomParStudieKostenCorrectie = inkSchStudie * rParFactor;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 520;
                Vs.Uit.nomSchStudieKostenCorrectie = inkSchStudie;
                Vs.Uit.nomParStudieKostenCorrectie = 0;
            }
            // Split "B" with unknown partner income removes the study correction entirely.
            if (cGemeenGoed == "B" && bVerdeling
                    && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                Vs.Uit.nomSchStudieKostenCorrectie = 0;
                Vs.Uit.nomParStudieKostenCorrectie = 0;
            }
            // thans afronden ... gebeurt in fnNominaalBedrag;
            if (Vs.Uit.nomSchStudieKostenCorrectie < 0)
                Vs.Uit.nomSchStudieKostenCorrectie = 0;
            if (Vs.Uit.nomParStudieKostenCorrectie < 0)
                Vs.Uit.nomParStudieKostenCorrectie = 0;
        }

        /// <summary>
        /// Moves the entered alimentatie corrections into the nominal fields: per person for split
        /// "B", otherwise summed on the debtor. Negative totals are floored at zero.
        /// </summary>
        private static void CorAlimentatie()
        {
            Vs.sVTLBFoutlocatie = "CorAlimentatie";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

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
            // afronden gebeurt in fnNominaalBedrag;
            if (Vs.Uit.nomSchAlimentatieCorrectie < 0)
                Vs.Uit.nomSchAlimentatieCorrectie = 0;
            if (Vs.Uit.nomParAlimentatieCorrectie < 0)
                Vs.Uit.nomParAlimentatieCorrectie = 0;
        }

        /// <summary>
        /// Moves the entered other corrections into the nominal fields, per person for split "B"
        /// and summed on the debtor otherwise. The joint correction is divided by the factors from
        /// CorIndividueleLasten for split "B" and otherwise placed wholly on the debtor. No result
        /// here is floored at zero.
        /// </summary>
        private static void CorOverig()
        {
            Vs.sVTLBFoutlocatie = "CorOverig";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double cTotaal = 0;

            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig;
                Vs.Uit.nomParOverigeCorrecties = Vs.Inv.parUitgCorrectieOverig;
                cTotaal = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
                // With factors 0.6/0.4 a joint correction of 100 becomes 60 for the debtor and 40
                // for the partner.
                Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = cTotaal * rSchFactor;
                Vs.Uit.nomParGezamenlijkeOverigeCorrecties = cTotaal * rParFactor;
            }
            else
            { // cGemeenGoed In ['A', 'O'] or cGemeenGoed == 'B' and not(bVerdeling)
                Vs.iVTLBFoutlocatie = 20;
                Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig + Vs.Inv.parUitgCorrectieOverig;
                Vs.Uit.nomParOverigeCorrecties = 0;
                Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
                Vs.Uit.nomParGezamenlijkeOverigeCorrecties = 0;
            }
        }

        /// <summary>
        /// Moves the entered protection-budget corrections into the nominal fields, per person for
        /// split "B" and summed on the debtor otherwise, flooring each at zero.
        /// </summary>
        private static void CorBeschermBudget()
        {
            Vs.sVTLBFoutlocatie = "CorBeschermBudget";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 11;
                Vs.Uit.nomSchBeschermBudgetCorrectie = Vs.Inv.schUitgCorrectieBeschermBudget;
                Vs.Uit.nomParBeschermBudgetCorrectie = Vs.Inv.parUitgCorrectieBeschermBudget;
            }
            else
            { // cGemeenGoed In ['A', 'O'] or cGemeenGoed == 'B' and not(bVerdeling)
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
        /// First sets the 95% norms used for display and later steps. It then asks
        /// VtlbvBVV005.BerekenBVV for the corrected BVV of debtor and partner and derives the
        /// nominal housing-cost correction. For that call some Vs.Inv fields are temporarily
        /// overwritten.
        /// </summary>
        private static void BeslagVrijeVoet()
        {
            VtlbvBVV005 cBVV = null;
            VtlbVBVVResponse resp;
            double cServiceKostenOrigineel = 0;
            double cHuurIncludingSK = 0;
            double cHypotheekErfpacht = 0;
            double cServiceKosten = 0;
            double TwifteProcentVanNorm = 0;
            double cMaxHuurtoeslag = 0;

            TwifteProcentVanNorm = 0;
            cWoonkostenCorrectieNominaal = 0;
            cMaxHuurtoeslag = 0;
            Vs.Uit.bvvSch95Bijstandsnorm = 0;
            Vs.Uit.bvvPar95Bijstandsnorm = 0;
            Vs.Uit.bvvSch95BijstandsnormAfdruk = 0;
            Vs.Uit.bvvPar95BijstandsnormAfdruk = 0;
            Vs.Uit.bvvTot95BijstandsnormAfdruk = 0;

            // Couples outside an institution use (Parameter[11] + Parameter[2]) * 0.95 as each
            // person's norm. A sum of 2,000 gives 1,900 for both.
            if ((cGemeenGoed == "G" || cGemeenGoed == "B")
                  && Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
            {
                VelsaLio.kLocalLog.Log("((cGemeenGoed == 'G' || cGemeenGoed == 'B') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))");
                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.bvvSch95Bijstandsnorm = (Vs.Parameter[11]
                                                  + Vs.Parameter[2]);
                Vs.Uit.bvvSch95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm * 0.95;
                Vs.Uit.bvvPar95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm;
                Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                // For "B" each printed norm is half the couple norm, truncated to cents: 1,900.05
                // / 2 = 950.025 prints as 950.02.
                if (cGemeenGoed == "B")
                {
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = (VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100);
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                }
            }
            // Single households outside an institution use (Parameter[25] + Parameter[24]) * 95 /
            // 100 for the debtor only.
            if ((cGemeenGoed == "O" || cGemeenGoed == "A")
                  && Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
            {
                VelsaLio.kLocalLog.Log("((cGemeenGoed == 'O' || cGemeenGoed == 'A') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))");
                Vs.iVTLBFoutlocatie = 40;
                Vs.Uit.bvvSch95Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 95 / 100;
                Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
            }

            // A couple with both persons in an institution uses two thirds of Parameter[83] plus
            // the rounded Parameter[161] for each person, and marks the institution norm as
            // applied. CorIndividueleLasten then caps the BVV total with it.
            if (cGemeenGoed == "G" || cGemeenGoed == "B")
            {
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                {
                    VelsaLio.kLocalLog.Log("(((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)) && ((Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)))");
                    Vs.Uit.bvvSch95Bijstandsnorm = (double)(2) / 3 * Vs.Parameter[83]
                                                       + VelsaLio.kFloat.RondAf(Vs.Parameter[161]);
                    Vs.Uit.bvvPar95Bijstandsnorm = (double)(2) / 3 * Vs.Parameter[83]
                                                       + VelsaLio.kFloat.RondAf(Vs.Parameter[161]);
                    bInrichtingsnormVanToepassing = true;
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                    if (cGemeenGoed == "B")
                    {
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = (VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100);
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                    }
                }
                else
                {
                }
            }
            else
            {
                // het is dus alleen maar de schuldenaar is opgenomen....;
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    // For "O" and "A" only the debtor can be in an institution; that case uses two
                    // thirds of Parameter[82] plus the rounded Parameter[160].
                    VelsaLio.kLocalLog.Log("-2- ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))");
                    Vs.Uit.bvvSch95Bijstandsnorm = (double)(2) / 3 * Vs.Parameter[82]
                                                       + VelsaLio.kFloat.RondAf(Vs.Parameter[160]);
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    bInrichtingsnormVanToepassing = true;
                }
            }

            Vs.iVTLBFoutlocatie = 120;

            Vs.LocalLog("cGemeenGoed == " + cGemeenGoed);

            // The three housing inputs are saved here and written back after the BVV call.
            cServiceKostenOrigineel = Vs.Inv.algUitgServiceKosten;

            cHuurIncludingSK = Vs.Inv.algUitgHuur;
            cHypotheekErfpacht = Vs.Inv.algUitgHypotheek_Erfpacht;

            // With rent, the service costs are capped at Parameter[115]: 90 entered against a cap
            // of 60 gives 60. Without rent, a forfait of the WOZ value times Parameter[117]
            // percent is used instead.
            if (Vs.Inv.algUitgHuur > 0)
            {
                if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                    cServiceKosten = Vs.Parameter[115];
                else
                    cServiceKosten = Vs.Inv.algUitgServiceKosten;
            }
            else
            {
                cServiceKosten = VelsaLio.kFloat.RondAf2(Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100);
            }
            // The capped or forfait amount is written into Vs.Inv so that BerekenBVV, which
            // receives Vs.Inv, works with it.
            Vs.Inv.algUitgServiceKosten = cServiceKosten;

            // The housing-cost cap depends on the debtor's age from DoVTLBBerekening2501:
            // Parameter[88] below 23, otherwise Parameter[87], the same caps CorWoonlasten uses.
            if (Vs.Uit.schLeeftijd < 23)
                TwifteProcentVanNorm = Vs.Parameter[88];
            else
                TwifteProcentVanNorm = Vs.Parameter[87];

            // The housing cost compared with the cap is rent or mortgage plus the service costs
            // chosen above; with neither entered it stays 0.
            if (Vs.Inv.algUitgHuur > 0)
                cMaxHuurtoeslag = Vs.Inv.algUitgHuur + cServiceKosten;
            else
            {
                if (Vs.Inv.algUitgHypotheek_Erfpacht > 0)
                    cMaxHuurtoeslag = Vs.Inv.algUitgHypotheek_Erfpacht + cServiceKosten;
            }
            // The calculation version in Vs.Inv is swapped for the desired one only for the BVV
            // call and restored in the finally block.
            int algBerekeningsversie = Vs.Inv.berBerekeningsversie;
            Vs.Inv.berBerekeningsversie = Vs.iGewensteBerekeningsVersie;
            Vs.iVTLBFoutlocatie = 130;
            cBVV = new VtlbvBVV005();
            try
            {
                Vs.Uit.bvvWoonlastenStartCorrectie = 0;
                Vs.Uit.bvvWoonlastenEindeCorrectie = 0;

                // BerekenBVV gets the full input, the number of dependent children under 18, the
                // portal address and the debug flag; everything below reads its response.
                resp = cBVV.BerekenBVV(Vs.Inv, iKndAfhankelijkOnder18, Vs.veExtra.urlBurgerportaal, Vs.bOutputDebugInfo);
                if (resp.Succes)
                {
                    // If the BVV already corrected the housing costs, the nominal correction
                    // becomes Parameter[40] minus the cap. Otherwise only the part above the cap
                    // counts: rent 900 plus service 50 against a cap of 800 gives 150, and costs
                    // at or below the cap give 0.
                    if (resp.WoonlastenGecorrigeerd)
                    {
                        VelsaLio.kLocalLog.Log("woonlasten gecorrigeerd in BVV, tijdelijke variant");
                        cWoonkostenCorrectieNominaal = (Vs.Parameter[40] - TwifteProcentVanNorm);
                    }
                    else
                    {
                        VelsaLio.kLocalLog.Log("geen woonlasten correctie in BVV, misschien in nominaal deel");
                        if (cMaxHuurtoeslag > TwifteProcentVanNorm)
                            cWoonkostenCorrectieNominaal = cMaxHuurtoeslag - TwifteProcentVanNorm;
                    }

                    // The permanent and temporary housing corrections are copied only for a
                    // successful response; CorIndividueleLasten reads the temporary one.
                    Vs.Uit.bvvWoonlastenCorrectiePermanent = resp.BvvWoonlastenCorrectiePermanent;
                    Vs.Uit.bvvWoonlastenCorrectie = resp.BvvWoonlastenCorrectieTijdelijk;
                }
                Vs.iVTLBFoutlocatie = 140;
                Vs.LocalLog("Bvv Gecorrigeerd95 Procent == " + VelsaLio.kConv.DoubleToStr(resp.BvvGecorrigeerd95Procent, 2));
                Vs.LocalLog("Meldingen: '" + resp.Meldingen + "'");
                Vs.Uit.bvvSchBeslagVrijeVoet = resp.BvvGecorrigeerd95Procent;
                Vs.Uit.bvvSchPortaalMeldingen = resp.Meldingen.Replace("\n", "\r\n");
                // With a partner the partner's BVV stays separate for "B" and is added to the
                // debtor's for every other class.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    Vs.Uit.bvvParPortaalMeldingen = resp.MeldingenPartner.Replace("\n", "\r\n");
                    if (cGemeenGoed == "B")
                        Vs.Uit.bvvParBeslagVrijeVoet = resp.BvvGecorrigeerd95ProcentPartner;
                    else
                        Vs.Uit.bvvSchBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + resp.BvvGecorrigeerd95ProcentPartner;
                }
                // A failed response still stores the amounts and messages above and then throws
                // with the debtor's messages as text. The finally block restores the version, but
                // the statements after it are skipped.
                if (!resp.Succes)
                {
                    throw new Exception(Vs.Uit.bvvSchPortaalMeldingen);
                }
            }
            finally
            {
                Vs.Inv.berBerekeningsversie = algBerekeningsversie;
            }
            Vs.iVTLBFoutlocatie = 150;
            // The housing inputs are put back to the values saved before the call.
            Vs.Inv.algUitgServiceKosten = cServiceKostenOrigineel;
            Vs.Inv.algUitgHuur = cHuurIncludingSK;
            Vs.Inv.algUitgHypotheek_Erfpacht = cHypotheekErfpacht;
            // Split "B" with unknown partner income gets no nominal housing-cost correction.
            if (cGemeenGoed == "B" && bVerdeling
                 && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                cWoonkostenCorrectieNominaal = 0;
            }

            // bijzondere controle;
            if (Math.Abs(Vs.Uit.bvvSchBeslagVrijeVoet - Vs.Uit.bvvParBeslagVrijeVoet) == 1)
            {
                double GemiddeldeBedrag = (Vs.Uit.bvvSchBeslagVrijeVoet
                                                + Vs.Uit.bvvParBeslagVrijeVoet) / 2;
                Vs.LocalLog("Correctie BVV, precies 1 euro verschil");
                Vs.Uit.bvvSchBeslagVrijeVoet = GemiddeldeBedrag;
                Vs.Uit.bvvParBeslagVrijeVoet = GemiddeldeBedrag;
            }


            // For split households taking part together, each person's BVV starts the deduction
            // that NominaalBedrag extends to decide on a transfer.
            if (bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 160;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen
                                                                + Vs.Uit.bvvSchBeslagVrijeVoet;
                cParAftrekVanInkomen = cParAftrekVanInkomen
                                                                + Vs.Uit.bvvParBeslagVrijeVoet;
            }
        }
        /// <summary>
        /// Adds up the BVV corrections per person and computes the compensatiekop, the part of the
        /// BVV above the 95% print norm, up to a PGL norm. It then sets the split factors from each
        /// person's BVV share and, if any correction flag is on, spreads the corrections minus the
        /// kop by those factors.
        /// </summary>
        private static void CorIndividueleLasten()
        {
            Vs.sVTLBFoutlocatie = "CorIndividueleLasten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            Vs.LocalLog("Correctie individuele lasten");

            Vs.iVTLBFoutlocatie = 10;
            // Each total combines that person's zorgverzekering, housing and child-budget
            // corrections from the earlier steps.
            Vs.Uit.nomSchCorrBVVtotaalCorrecties = Vs.Uit.bvvSchVerhogZKCorrectie + Vs.Uit.bvvSchVerhogWKCorrectie + Vs.Uit.nomSchKindBudgetCorrectie;
            Vs.Uit.nomParCorrBVVtotaalCorrecties = Vs.Uit.bvvParVerhogZKCorrectie + Vs.Uit.bvvParVerhogWKCorrectie + Vs.Uit.nomParKindBudgetCorrectie;

            // The total print norm is the sum of both persons' print norms for split "B" and only
            // the debtor's otherwise.
            if (cGemeenGoed == "B" && bVerdeling)
                Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk + Vs.Uit.bvvPar95BijstandsnormAfdruk;
            else
                Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
            // bvvBer keeps the uncapped BVV sum, which the factor computation below uses even when
            // the total is capped.
            double bvvBer = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet;

            // bovengrens rs
            Vs.Uit.bvvTotBeslagVrijeVoet = bvvBer;

            // Under an institution norm the total BVV is capped at the print norm, and auto income
            // is zeroed so it plays no part in the kop or the factors.
            if (bInrichtingsnormVanToepassing)
            {
                Vs.LocalLog("bInrichtingsnormVanToepassing");
                if (Vs.Uit.bvvTotBeslagVrijeVoet > Vs.Uit.bvvTot95BijstandsnormAfdruk)
                {
                    Vs.LocalLog("(bvvTotBeslagVrijeVoet) " + Vs.Uit.bvvTotBeslagVrijeVoet.ToString() + " > " + Vs.Uit.bvvTot95BijstandsnormAfdruk.ToString() + " (2/3 van toepasselijke bijstandsnorm)");
                    Vs.Uit.bvvTotBeslagVrijeVoet = Vs.Uit.bvvTot95BijstandsnormAfdruk;
                }
                Vs.Uit.inkSchWerkAutoTotaal = 0;
                Vs.Uit.inkParWerkAutoTotaal = 0;
            }

            // ivm uitwerk 2.8 moet ik deze variabele definieren mbt het ophogen met inkomsten werk auto's
            Vs.Uit.inkTotWerkAutoTotaal = Vs.Uit.inkSchWerkAutoTotaal + Vs.Uit.inkParWerkAutoTotaal;



            // The PGL norm depends on partner and dependent children: Parameter[44] for a partner
            // with children, [43] for a partner alone, [42] for a single with children, [41] for a
            // single without.
            double PGL_norm = 0;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 20;
                if (iKndAfhankelijkOnder18 > 0)
                {
                    PGL_norm = Vs.Parameter[44];
                }
                else
                {
                    PGL_norm = Vs.Parameter[43];
                };
            }
            else
            {
                Vs.iVTLBFoutlocatie = 30;
                if (iKndAfhankelijkOnder18 > 0)
                {
                    PGL_norm = Vs.Parameter[42];
                }
                else
                {
                    PGL_norm = Vs.Parameter[41];
                };
            }

            // Example with BVV 1,500, housing correction 100, auto 50 and print norm 1,300. If the
            // PGL norm is 1,600, the sum 1,450 stays below it and the kop is trunc(1,450 - 1,300)
            // = 150. If the PGL norm is 1,400, the maximum BVV becomes 1,400 and the kop is
            // trunc(1,400 - 1,300) = 100.
            if (Vs.Uit.bvvTotBeslagVrijeVoet
                   - Vs.Uit.bvvWoonlastenCorrectie
                   + Vs.Uit.inkTotWerkAutoTotaal > PGL_norm)
            {
                Vs.iVTLBFoutlocatie = 40; // bvvBer vermindert met WK correctie
                Vs.Uit.bvvMaxBeslagVrijeVoet = PGL_norm;
                Vs.Uit.nomSchCorrBVVcompensatiekop = VelsaLio.kFloat.Trunc(
                                                                     Vs.Uit.bvvMaxBeslagVrijeVoet - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            } else { 
                Vs.iVTLBFoutlocatie = 50;  // bvvBer vermindert met WK correctie
                Vs.Uit.bvvMaxBeslagVrijeVoet = 0;
                Vs.Uit.nomSchCorrBVVcompensatiekop = VelsaLio.kFloat.Trunc(
                    Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie
                    + Vs.Uit.inkTotWerkAutoTotaal - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            }
            // A negative kop, when the BVV lies below the print norm, becomes 0.
            if (Vs.Uit.nomSchCorrBVVcompensatiekop < 0)
                Vs.Uit.nomSchCorrBVVcompensatiekop = 0;
            if (Vs.Uit.nomParCorrBVVcompensatiekop < 0)
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            Vs.iVTLBFoutlocatie = 60;

            // Each factor is that person's BVV plus auto income divided by the combined amount:
            // 1,200 and 800 with no auto give 0.6 and 0.4. A combined amount of 0 is only logged
            // and leaves the factors set by Inkomen.
            if ((bvvBer + Vs.Uit.inkTotWerkAutoTotaal) != 0)
            {
                // WK verlaging
                rSchFactor = (Vs.Uit.bvvSchBeslagVrijeVoet
                        + Vs.Uit.inkSchWerkAutoTotaal)
                      / (bvvBer + Vs.Uit.inkTotWerkAutoTotaal);
                rParFactor = (Vs.Uit.bvvParBeslagVrijeVoet
                  + Vs.Uit.inkParWerkAutoTotaal)
                / (bvvBer + Vs.Uit.inkTotWerkAutoTotaal);
            }
            else
            {
                VelsaLio.kLocalLog.Log("individuele lasten: bvvTotBeslagVrijeVoet + inkTotWerkAutoTotaal is nul!", false, true, false);
            }

            // Runs only when at least one of the three correction flags is jnJa. Both persons'
            // shares come from the debtor-side total minus compensatiekop: a total of 300, a kop
            // of 100 and factors 0.6/0.4 give 120 and 80.
            if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa
              || Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa
              || Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 70;
                VelsaLio.kLocalLog.Log("individuele lasten naar rato Sch=" + rSchFactor.ToString() + " Par=" + rParFactor.ToString());
                Vs.Uit.nomSchCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties
                                              - Vs.Uit.nomSchCorrBVVcompensatiekop)
                                             * rSchFactor;
                Vs.Uit.nomParCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties
                                          - Vs.Uit.nomSchCorrBVVcompensatiekop)
                                         * rParFactor;
            }
        }

        /// <summary>
        /// Adds a correction when a person has reached pension age: the difference between the
        /// pension-age norm and the normal 95% norm. It covers couples outside an institution where
        /// at least one has reached that age, and single debtors outside an institution who have.
        /// </summary>
        private static void CorExtraPensioengerechtigd()
        {
            Vs.sVTLBFoutlocatie = "CorExtraPensioengerechtigd";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);


            // initiele waarden
            Vs.Uit.nomSchCorrBVV95NormPGL = 0;
            Vs.Uit.nomSchCorrBVV95Norm = 0;
            Vs.Uit.nomSchCorrBVVPGL = 0;
            Vs.Uit.nomParCorrBVVPGL = 0;
            Vs.Uit.algBVVcorrPGL = TJaNee.jnNee;


            // For couples the pension-age norm is Parameter[75] + Parameter[79] when one person
            // qualifies and Parameter[74] + Parameter[78] when both do, times 0.95.
            if (((cGemeenGoed == "G" || cGemeenGoed == "B")
                  && Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
                  && (bPGL_schLeeftijd || bPGL_parLeeftijd))
            {
                Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                VelsaLio.kLocalLog.Log("Extra correctie pensioengerechtigd: paar minimaal 1 pensioengerechtigd");
                Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[75]
                                                   + Vs.Parameter[79];
                if (bPGL_schLeeftijd && bPGL_parLeeftijd)
                    Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[74]
                                                       + Vs.Parameter[78];
                Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Uit.nomSchCorrBVV95NormPGL * 0.95;
                Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;

                // Only when algCorrBVVpgl is jnJa does the difference become a correction. A
                // pension-age norm of 1,995 against a normal norm of 1,900 gives 95, split 57/38
                // with factors 0.6/0.4 for split "B", or placed wholly on the debtor otherwise.
                if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                {
                    if (cGemeenGoed == "B" && bVerdeling)
                    {
                        Vs.iVTLBFoutlocatie = 10;
                        Vs.Uit.nomSchCorrBVVPGL = (Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm) * rSchFactor;
                        Vs.Uit.nomParCorrBVVPGL = (Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm) * rParFactor;
                    }
                    else
                    { // dit is dus een alleenstaande schuldenaar....;
                        Vs.iVTLBFoutlocatie = 20;
                        Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                        Vs.Uit.nomParCorrBVVPGL = 0;
                    }
                }
            }

            // Single households use (Parameter[26] + Parameter[27]) * 95 / 100 as pension-age norm
            // and take the difference with the normal norm as the debtor's correction.
            if ((cGemeenGoed == "O" || cGemeenGoed == "A")
                 && Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa
                 && bPGL_schLeeftijd)
            {
                Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                VelsaLio.kLocalLog.Log("Extra correctie pensioengerechtigd: alleenstaande pensioengerechtigd");
                Vs.iVTLBFoutlocatie = 60;
                Vs.Uit.nomSchCorrBVV95NormPGL = (Vs.Parameter[26] + Vs.Parameter[27])
                        * 95 / 100;
                Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;

                if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                {
                    Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                }
            }
        }

        /// <summary>
        /// Copies each person's income items from Vs.Inv into Vs.Uit and computes vakantiegeld. It
        /// builds the totals for the scheme and for the split, and sets the first split factors.
        /// For "G" it then moves the partner's totals onto the debtor.
        /// </summary>
        private static void Inkomen()
        {
            Vs.sVTLBFoutlocatie = "Inkomen";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double bedrag = 0;

            // The items that build up vakantiegeld are taken as net amounts; their sum is the base
            // grossed up below.
            Vs.Uit.inkSchWerk = Vs.Inv.schInkWerkEx.Netto;
            Vs.Uit.inkSchUitkeringAOW = Vs.Inv.schInkAOWEx.Netto;
            Vs.Uit.inkSchUitkeringANW = Vs.Inv.schInkANWEx.Netto;
            Vs.Uit.inkSchUitkeringWW = Vs.Inv.schInkWWEx.Netto;
            Vs.Uit.inkSchUitkeringWWB = Vs.Inv.schInkWWBEx.Netto;
            Vs.Uit.inkSchUitkeringWAO = Vs.Inv.schInkWAOEx.Netto;
            Vs.Uit.inkSchUitkeringOverig = Vs.Inv.schInkUitkeringOverigeEx.Netto;
            Vs.Uit.inkSchAndereInkomensVT = Vs.Inv.schInkNettoOverigeVTEx.Netto;
            bedrag = Vs.Uit.inkSchWerk
                                + Vs.Uit.inkSchUitkeringAOW
                                + Vs.Uit.inkSchUitkeringANW
                                + Vs.Uit.inkSchUitkeringWW
                                + Vs.Uit.inkSchUitkeringWWB
                                + Vs.Uit.inkSchUitkeringWAO
                                + Vs.Uit.inkSchUitkeringOverig
                                + Vs.Uit.inkSchAndereInkomensVT;
            // The net sum is grossed up to include vakantiegeld. With Parameter[114] at 8, a net
            // 920 becomes 920 / 92 * 100 = 1,000, and the vakantiegeld below becomes 0.08 * 1,000
            // = 80.
            bedrag = bedrag / (100 - Vs.Parameter[114]) * 100;
            // A manually entered vakantiegeld above zero replaces the computed one; VrijTeLaten
            // converts it back into a base amount.
            if (Vs.Inv.schInkHandmatigeInvoerVT > 0)
            {
                Vs.Uit.inkSchVakantiegeld = Vs.Inv.schInkHandmatigeInvoerVT;
            }
            else
            {
                Vs.Uit.inkSchVakantiegeld = cVakGeldParam
                                                 * bedrag; // parameter uit PARET als percentage, gedeeld door 100 geeft cVakGeldParam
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
            // The flag for the truck-driver allowance adds the fixed Parameter[70] rather than an
            // entered amount.
            if (Vs.Inv.schInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
            else
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = 0;
            Vs.Uit.inkSchOverigNietVoorBvv = Vs.Inv.schInkOverigNietVoorBvv;
            // The parts are rounded before being summed, so the total equals the sum of the
            // rounded amounts shown.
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
            // inkSchTotaalVoorRegeling is the total without vakantiegeld plus vakantiegeld;
            // VrijTeLaten works from the amount without vakantiegeld.
            Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkSchVakantiegeld;
            Vs.Uit.inkSchAftrekAuto = Vs.Uit.inkSchTegemoetAutokosten;
            // The amount for splitting leaves out the car allowance received.
            Vs.Uit.inkSchTotaalVoorVerdeling = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.inkSchAftrekAuto;
            // The Auto parts of both work incomes are kept separately; CorIndividueleLasten adds
            // them to the BVV when computing the kop and the factors.
            Vs.Uit.inkSchWerkAutoTotaal = Vs.Inv.schInkWerkEx.Auto
                                               + Vs.Inv.schInkWerkZonderAfzVGEx.Auto;
            // vooraf berekening werktoeslag en arbeidstoeslag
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
            // einde vooraf


            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                // The same copying, grossing up and totals for the partner; without a partner
                // these partner fields are not set here.
                Vs.iVTLBFoutlocatie = 30;
                Vs.Uit.inkParWerk = Vs.Inv.parInkWerkEx.Netto;
                Vs.Uit.inkParUitkeringAOW = Vs.Inv.parInkAOWEx.Netto;
                Vs.Uit.inkParUitkeringANW = Vs.Inv.parInkANWEx.Netto;
                Vs.Uit.inkParUitkeringWW = Vs.Inv.parInkWWEx.Netto;
                Vs.Uit.inkParUitkeringWWB = Vs.Inv.parInkWWBEx.Netto;
                Vs.Uit.inkParUitkeringWAO = Vs.Inv.parInkWAOEx.Netto;
                Vs.Uit.inkParUitkeringOverig = Vs.Inv.parInkUitkeringOverigeEx.Netto;
                Vs.Uit.inkParAndereInkomensVT = Vs.Inv.parInkNettoOverigeVTEx.Netto;
                bedrag = Vs.Uit.inkParWerk
                                + Vs.Uit.inkParUitkeringAOW
                                + Vs.Uit.inkParUitkeringANW
                                + Vs.Uit.inkParUitkeringWW
                                + Vs.Uit.inkParUitkeringWWB
                                + Vs.Uit.inkParUitkeringWAO
                                + Vs.Uit.inkParUitkeringOverig
                                + Vs.Uit.inkParAndereInkomensVT;
                bedrag = bedrag / (100 - Vs.Parameter[114]) * 100;
                if (Vs.Inv.parInkHandmatigeInvoerVT > 0)
                {
                    Vs.Uit.inkParVakantiegeld = Vs.Inv.parInkHandmatigeInvoerVT;
                }
                else
                {
                    Vs.Uit.inkParVakantiegeld = cVakGeldParam * bedrag;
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
                Vs.Uit.inkParWerkAutoTotaal = Vs.Inv.parInkWerkEx.Auto
                                                   + Vs.Inv.parInkWerkZonderAfzVGEx.Auto;

                // vooraf berekening werktoeslag en arbeidstoeslag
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
                // einde vooraf
            }

            Vs.iVTLBFoutlocatie = 60;
            // The factors become 0.5/0.5 when the combined amount for splitting is positive and
            // stay 1/0 otherwise. CorIndividueleLasten may replace them later.
            rSchFactor = 1;
            rParFactor = 0;

            if (Vs.Uit.inkSchTotaalVoorVerdeling + Vs.Uit.inkParTotaalVoorVerdeling > 0)
            {
                Vs.iVTLBFoutlocatie = 70;
                rSchFactor = 0.5;
                rParFactor = 0.5;
            }

            // "G" folds the partner's totals into the debtor's and zeroes them. In every other
            // class the household total is the debtor's total alone.
            if (cGemeenGoed == "G")
            {
                Vs.Uit.inkSchTotaalVoorRegeling += Vs.Uit.inkParTotaalVoorRegeling;
                Vs.Uit.inkSchTotaalVoorRegelingExVT += Vs.Uit.inkParTotaalVoorRegelingExVT;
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
        /// Computes the housing-cost correction: capped rent plus service costs minus a minimum
        /// rent norm minus huurtoeslag, or for owners capped mortgage plus a WOZ forfait minus the
        /// norm. The correction always lands on the debtor and is zero when anyone is in an
        /// institution.
        /// </summary>
        private static void CorWoonlasten()
        {
            Vs.sVTLBFoutlocatie = "CorWoonlasten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            int i = 0;
            bool bPartner;
            double HuurInclSK = 0;
            double ServiceKosten = 0;
            double MinimumHuurNorm = 0;
            double HuurToelagen = 0;
            double CorrectieWoonlasten = 0;
            double EigenwoningForfait = 0;

            MinimumHuurNorm = 0;
            i = 1;
            bPartner = false;
            Vs.Uit.bvvSchVerhogWKCorrectie = 0;
            Vs.Uit.bvvParVerhogWKCorrectie = 0;
            Vs.Uit.algBVVcorrWoonlasten = Vs.Inv.algCorrBVVwoonlasten;

            Vs.LocalLog("Correctie individuele lasten - Correctie woonlasten");
            // i counts the household: 1 for the debtor, plus each resident child, plus 1 for a
            // partner. A debtor with a partner and two children gives 4.
            i += Vs.Inv.kndInwonendAantal;

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                i = i + 1;
                bPartner = true;
            }

            //Bovengrens VHWS 2.9
            Vs.Uit.bvvAlgMaxServiceKosten = Vs.Parameter[115];
            // Service costs are capped at Parameter[115], which also goes to the output as the
            // maximum.
            if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                ServiceKosten = Vs.Parameter[115];
            else
                ServiceKosten = Vs.Inv.algUitgServiceKosten;

            // A one-person household uses Parameter[106] at pension age and [105] otherwise.
            // Larger households use [107] only when a partner is present and both have reached
            // pension age; every other larger household uses [105].
            if (i == 1 && bPGL_schLeeftijd == true)
                MinimumHuurNorm = Vs.Parameter[106];

            if (i == 1 && bPGL_schLeeftijd == false)
                MinimumHuurNorm = Vs.Parameter[105];

            if (i > 1)
            {
                Vs.iVTLBFoutlocatie = 25;
                if (bPartner == true)
                {
                    if (bPGL_schLeeftijd == true && bPGL_parLeeftijd == true)
                        MinimumHuurNorm = Vs.Parameter[107];
                    else
                        MinimumHuurNorm = Vs.Parameter[105];
                }
                else
                {
                    MinimumHuurNorm = Vs.Parameter[105];
                }
            }

            // With rent, the rent plus capped service costs is the housing cost, and the
            // huurtoeslag of both persons is subtracted from the correction.
            if (Vs.Inv.algUitgHuur > 0)
            {
                Vs.iVTLBFoutlocatie = 40;
                HuurInclSK = Vs.Inv.algUitgHuur + ServiceKosten;
                Vs.Uit.bvvSchVerhogWKServiceKosten = ServiceKosten;
                Vs.Uit.bvvSchVerhogWKHuur = HuurInclSK;
                Vs.iVTLBFoutlocatie = 42;
                // The cost is capped at Parameter[88] below age 23 and at [87] otherwise.
                if (Vs.Uit.schLeeftijd < 23)
                {
                    if (HuurInclSK > Vs.Parameter[88])
                        HuurInclSK = Vs.Parameter[88];
                }
                else
                {
                    if (HuurInclSK > Vs.Parameter[87])
                        HuurInclSK = Vs.Parameter[87];
                }
                Vs.Uit.bvvSchVerhogWKHuurMax = HuurInclSK;
                Vs.iVTLBFoutlocatie = 44;
                HuurToelagen = Vs.Inv.schInkHuurtoeslag + Vs.Inv.parInkHuurtoeslag;
                Vs.Uit.bvvParVerhogWKHuur = 0;
                Vs.Uit.bvvSchVerhogWKHuurtoeslag = HuurToelagen;
                Vs.Uit.bvvParVerhogWKHuurtoeslag = 0;
                // Example: rent 750 plus service 50 is 800, under a cap of 900. With a norm of 250
                // and huurtoeslag 200 this gives 800 - 250 - 200 = 350. The value is not floored
                // at zero.
                CorrectieWoonlasten = HuurInclSK - MinimumHuurNorm - HuurToelagen;
            }
            else
            {
                // For owners the forfait is the WOZ value times Parameter[117] percent, added to
                // the mortgage. It is capped in the same way but has no huurtoeslag to subtract.
                Vs.iVTLBFoutlocatie = 50;
                EigenwoningForfait = Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100;
                HuurInclSK = Vs.Inv.algUitgHypotheek_Erfpacht + EigenwoningForfait;
                Vs.Uit.bvvSchVerhogWKEWWOZWaarde = Vs.Inv.algUitgWOZWaarde;
                Vs.Uit.bvvSchVerhogWKEWPercentage = Vs.Parameter[117];
                Vs.Uit.bvvSchVerhogWKEWOverig = EigenwoningForfait;
                Vs.Uit.bvvSchVerhogWKHypotheek = HuurInclSK;
                Vs.iVTLBFoutlocatie = 51;
                if (Vs.Uit.schLeeftijd < 23)
                {
                    if (HuurInclSK > Vs.Parameter[88])
                        HuurInclSK = Vs.Parameter[88];
                }
                else
                {
                    if (HuurInclSK > Vs.Parameter[87])
                        HuurInclSK = Vs.Parameter[87];
                }
                Vs.Uit.bvvSchVerhogWKHypotheekMax = HuurInclSK;

                // For owners the reported service costs are the forfait, not the entered service
                // costs.
                ServiceKosten = EigenwoningForfait;
                CorrectieWoonlasten = HuurInclSK - MinimumHuurNorm;
            }
            Vs.iVTLBFoutlocatie = 55;
            Vs.Uit.bvvSchVerhogWKServiceKosten = ServiceKosten;
            Vs.Uit.bvvParVerhogWKServiceKosten = 0;
            Vs.Uit.bvvSchVerhogWKMinNormhuur = MinimumHuurNorm;
            Vs.Uit.bvvParVerhogWKMinNormhuur = 0;
            // Only with algCorrBVVwoonlasten jnJa is the correction filled. An institution stay of
            // either person blocks it and switches the output flag to jnNee.
            if (Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa)
            {
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa
                      || Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                {
                    Vs.LocalLog("Correctie individuele lasten - Geen correctie woonlasten vanwege schuldenaar of eventuele partner in een inrichting)");
                    Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                    Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    Vs.Uit.algBVVcorrWoonlasten = TJaNee.jnNee;
                }
                else
                {
                    // Both branches put the whole correction on the debtor, whether or not the
                    // household is split.
                    if (cGemeenGoed == "B" && bVerdeling)
                    {
                        Vs.Uit.bvvSchVerhogWKCorrectie = CorrectieWoonlasten;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    }
                    else
                    { // cGemeenGoed In ['A', 'O'] or cGemeenGoed == 'B' and not(bVerdeling)
                        Vs.Uit.bvvSchVerhogWKCorrectie = CorrectieWoonlasten;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    }
                }
            }
            Vs.iVTLBFoutlocatie = 60;
            // Split "B" with unknown partner income gets no housing correction.
            if (cGemeenGoed == "B" && bVerdeling
                 && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                Vs.Uit.bvvParVerhogWKCorrectie = 0;
            }
            // afronden gebeurt in fnNominaalBedrag;
        }

        /// <summary>
        /// Builds the maximum child-bound budget from the children counted on the calculation date,
        /// adding per-child amounts, age supplements and an extra amount in some cases. It rounds
        /// up to a whole amount and subtracts the budget received. Only the debtor ever carries the
        /// result.
        /// </summary>
        private static void CorKindGebondenbudget()
        {
            Vs.sVTLBFoutlocatie = "CorKindGebondenbudget";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double cKindBudget = 0;
            double cKindBudget_Leeftijd12 = 0;
            double ontvangenKindgebondenBudget = 0;
            double MaxKosten = 0;
            int eenKindGeboortedatum = 0;
            int eenKindLeeftijd = 0;
            int eenKindGeboorteJaar = 0;
            int eenKindGeboorteMaand = 0;
            int eenKindGeboorteDag = 0;
            int eenKindGeboorteBerekeningsDatum = 0;
            int eenKindGeboorteBerekeningsDatumMaandEind = 0;
            int eenKindBerekeningsDatumMaandStart = 0;
            int berekeningsDatumMaand = 0;
            int kindNummer = 0;
            bool moetKindGebondenBudgetNiettellen = false;

            Vs.Uit.nomSchKindBudgetCorrectie = 0;
            Vs.Uit.nomParKindBudgetCorrectie = 0;
            Vs.Uit.algBVVcorrKindgebondenbudget = Vs.Inv.algCorrBVVkindgebondenbudget;

            // Without a child under 18 this step does nothing beyond resetting the corrections and
            // copying the flag.
            if (bKindOnder18 == true)
            {
                Vs.LocalLog("Correctie individuele lasten - Correctie kindgebonden budget");

                cKindBudget = 0;
                cKindBudget_Leeftijd12 = 0;
                kindNummer = 0;
                for (int iL = 1; iL <= Vs.Inv.kndInwonendAantal; iL++)
                {
                    // Kindgegevens
                    eenKindGeboortedatum = Vs.Kinders[iL - 1].GeboorteDatum;
                    // The birth date is moved to the first of its month before the age is taken. A
                    // child born on 20 May is therefore treated as born on 1 May.
                    eenKindGeboorteJaar = VelsaLio.kDatumTijd.GeefJaar(eenKindGeboortedatum);
                    eenKindGeboorteMaand = VelsaLio.kDatumTijd.GeefMaand(eenKindGeboortedatum);
                    eenKindGeboorteDag = VelsaLio.kDatumTijd.GeefDag(eenKindGeboortedatum);
                    eenKindGeboortedatum = VelsaLio.kDatumTijd.GeefDatum(eenKindGeboorteJaar, eenKindGeboorteMaand, 1);

                    // Berekeningsdatum is Vs.iGewensteBerekeningsDatum
                    eenKindGeboorteJaar = VelsaLio.kDatumTijd.GeefJaar(Vs.iGewensteBerekeningsDatum);
                    // eenKindGeboorteBerekeningsDatum is the child's birthday in the calculation
                    // year. MaandStart and MaandEind are the first and last day of the calculation
                    // month; the year variable is reused for the calculation year here.
                    eenKindGeboorteBerekeningsDatum = VelsaLio.kDatumTijd.GeefDatum(eenKindGeboorteJaar, eenKindGeboorteMaand, eenKindGeboorteDag);
                    berekeningsDatumMaand = VelsaLio.kDatumTijd.GeefMaand(Vs.iGewensteBerekeningsDatum);
                    eenKindGeboorteBerekeningsDatumMaandEind = VelsaLio.kDatumTijd.GeefDatum(eenKindGeboorteJaar, berekeningsDatumMaand, VelsaLio.kDatumTijd.DagenInMaand(berekeningsDatumMaand, eenKindGeboorteJaar));
                    eenKindBerekeningsDatumMaandStart = VelsaLio.kDatumTijd.GeefDatum(eenKindGeboorteJaar, berekeningsDatumMaand, 1);

                    // bepalen kindleeftijd op de berekeningsdatum
                    eenKindLeeftijd = VTLBFuncties.Leeftijd(eenKindGeboortedatum, Vs.iGewensteBerekeningsDatum);
                    Vs.LocalLog("KGB Kind#" + kindNummer.ToString() + 1.ToString() + " Geboren op " + VelsaLio.kConv.DatumToStr(
                          Vs.Kinders[iL - 1].GeboorteDatum) + " Leeftijd=" + eenKindLeeftijd.ToString() + " Volgende kalendermaand=" + VelsaLio.kConv.DatumToStr(
                             eenKindGeboorteBerekeningsDatumMaandEind) + ".");

                    // uitsluiten kinderen ouder dan 18 jaar op berekeningsdatum
                    if (eenKindLeeftijd <= 18)
                    {
                        // Every child aged 18 or less first counts, marked by setting the flag to
                        // true. A child aged 0 whose birth month is the calculation month, such as
                        // born 3 May for a date in May, is excluded. A child aged 18 whose
                        // birthday falls outside the calculation month is excluded too. Counted
                        // children get Parameter[162 + n] for the first four and [166] from the
                        // fifth.
                        moetKindGebondenBudgetNiettellen = true;

                        // uitsluiten kind 0 jaar op berekeningsdatum en geboren in huidige maand
                        if (eenKindLeeftijd == 0 && eenKindGeboortedatum == eenKindBerekeningsDatumMaandStart)
                        {
                            moetKindGebondenBudgetNiettellen = false;
                            Vs.LocalLog("geboren in huidige maand.");
                        }

                        // uitsluiten kind 18 jaar op berekeningsdatum en verjaardag buiten huidige maand
                        if (eenKindLeeftijd == 18 && (eenKindGeboorteBerekeningsDatum < eenKindBerekeningsDatumMaandStart || eenKindGeboorteBerekeningsDatum > eenKindGeboorteBerekeningsDatumMaandEind))
                        {
                            moetKindGebondenBudgetNiettellen = false;
                            Vs.LocalLog("voor huidige maand al 18 geworden.");
                        }

                        // bedrag bepalen
                        if (moetKindGebondenBudgetNiettellen == true)
                        {
                            // optellen kindgebonden budget bedrag
                            if (kindNummer < 4)
                                cKindBudget = cKindBudget + Vs.Parameter[162 + kindNummer];
                            else
                                cKindBudget = cKindBudget + Vs.Parameter[166];

                            // optellen kindgebonden budget bedrag vanaf leeftijd 12 jaar
                            if (eenKindLeeftijd > 12 || eenKindLeeftijd == 12 && (eenKindGeboorteBerekeningsDatum < eenKindBerekeningsDatumMaandStart || eenKindGeboorteBerekeningsDatum > eenKindGeboorteBerekeningsDatumMaandEind))
                            {
                                // A child over 12, or exactly 12 with the birthday outside the
                                // calculation month, adds Parameter[167]. If such a child is also
                                // over 16, or exactly 16 with the birthday outside the month,
                                // Parameter[168] is added instead.
                                Vs.LocalLog("Ouder dan 12 of al voor huidige maand 12 geworden.");

                                // optellen kindgebonden budget bedrag vanaf leeftijd 16 jaar
                                if (eenKindLeeftijd > 16 || eenKindLeeftijd == 16 && (eenKindGeboorteBerekeningsDatum < eenKindBerekeningsDatumMaandStart || eenKindGeboorteBerekeningsDatum > eenKindGeboorteBerekeningsDatumMaandEind))
                                {
                                    cKindBudget_Leeftijd12 = cKindBudget_Leeftijd12 + Vs.Parameter[168];
                                    Vs.LocalLog("Ouder dan 16 of al voor huidige maand 16 geworden.");
                                }
                                else
                                {
                                    cKindBudget_Leeftijd12 = cKindBudget_Leeftijd12 + Vs.Parameter[167];
                                }
                            }

                            // kindNummer advances only for counted children, so excluded children
                            // do not move later children to a higher per-child parameter.
                            kindNummer = kindNummer + 1;
                        }
                    }
                }

                // An "O" household without schToeslagPartners and with a positive budget also gets
                // Parameter[159].
                if (cGemeenGoed == "O" && Vs.Inv.schToeslagPartners != TJaNee.jnJa
                    && (cKindBudget + cKindBudget_Leeftijd12) > 0)
                    cKindBudget = cKindBudget + cKindBudget_Leeftijd12 + Vs.Parameter[159];
                else
                    cKindBudget = cKindBudget + cKindBudget_Leeftijd12;

                Vs.LocalLog("CorKinderOpvang cKindBudget=" + cKindBudget.ToString());
                // Any fraction rounds up: 250.30 becomes 251.
                if (VelsaLio.kFloat.Frac(cKindBudget) > 0)
                    cKindBudget = (int)(cKindBudget + 1);
                Vs.LocalLog("CorKinderOpvang cKindBudget afgerond=" + cKindBudget.ToString());

                // The correction is the maximum minus the budget received by both persons, and it
                // can be negative. It is only filled when algCorrBVVkindgebondenbudget is jnJa.
                ontvangenKindgebondenBudget = Vs.Inv.schInkKindBudget + Vs.Inv.parInkKindBudget;
                MaxKosten = cKindBudget - ontvangenKindgebondenBudget;
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.Uit.nomSchKindBudgetMaximaal = cKindBudget;
                    Vs.Uit.nomSchKindBudgetOntvangen = ontvangenKindgebondenBudget;
                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = MaxKosten;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                    // Split "B" with unknown partner income keeps the maximum and received amounts
                    // but zeroes the correction.
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = 0;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                }
                else
                { // cGemeenGoed In ['A', 'O'] or cGemeenGoed == 'B' and not(bVerdeling)
                    Vs.Uit.nomSchKindBudgetMaximaal = cKindBudget;
                    Vs.Uit.nomSchKindBudgetOntvangen = ontvangenKindgebondenBudget;
                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = MaxKosten;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                }
                // afronden gebeurt in fnNominaalBedrag;
            }
        }

        /// <summary>
        /// When childcare is necessary, the correction is the debtor's childcare costs minus all
        /// childcare allowances of both persons. It is split by factor for split "B" and otherwise
        /// placed on the debtor, and is floored at zero.
        /// </summary>
        private static void CorKinderOpvang()
        {
            Vs.sVTLBFoutlocatie = "CorKinderOpvang";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            if (Vs.Inv.schUitgKinderopvangNoodzaak == TJaNee.jnJa)
            { // variabelen opvullen
                Vs.Uit.nomSchKinderopvangTotaleKosten = Vs.Inv.schUitgKinderopvangKosten;
                Vs.Uit.nomParKinderopvangTotaleKosten = 0;
                // The four allowance fields, regular and Rijk for both persons, are combined as
                // one tegemoetkoming on the debtor.
                Vs.Uit.nomSchKinderOpvangTegemoetkoming = Vs.Inv.schInkKinderopvangtoeslag
                                                              + Vs.Inv.parInkKinderopvangtoeslag
                                                              + (Vs.Inv.schInkKinderopvangtoeslagRijk
                                                              + Vs.Inv.parInkKinderopvangtoeslagRijk);
                Vs.Uit.nomParKinderOpvangTegemoetkoming = 0;
                Vs.iVTLBFoutlocatie = 10;
                // Costs 500 minus allowances 300 with factors 0.6/0.4 give 120 and 80.
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 21;
                    Vs.Uit.nomSchKinderopvangCorrectie = ((Vs.Uit.nomSchKinderopvangTotaleKosten
                                                               - Vs.Uit.nomSchKinderOpvangTegemoetkoming)
                                                              * rSchFactor);
                    Vs.Uit.nomParKinderopvangCorrectie = ((Vs.Uit.nomSchKinderopvangTotaleKosten
                                                              - Vs.Uit.nomSchKinderOpvangTegemoetkoming)
                                                             * rParFactor);
                }
                else
                { // cGemeenGoed In ['A', 'O'] or cGemeenGoed == 'B' and not(bVerdeling)
                    Vs.iVTLBFoutlocatie = 30;
                    Vs.Uit.nomSchKinderopvangCorrectie = Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming;
                    Vs.Uit.nomParKinderopvangCorrectie = 0;
                }
            }
            // Split "B" with unknown partner income gets no childcare correction, even when the
            // block above did not run.
            if (cGemeenGoed == "B" && bVerdeling
                 && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                Vs.Uit.nomSchKinderopvangCorrectie = 0;
                Vs.Uit.nomParKinderopvangCorrectie = 0;
            }
            // thans afronden ... gebeurt in fnNominaalBedrag;
            if (Vs.Uit.nomSchKinderopvangCorrectie < 0)
                Vs.Uit.nomSchKinderopvangCorrectie = 0;
            if (Vs.Uit.nomParKinderopvangCorrectie < 0)
                Vs.Uit.nomParKinderopvangCorrectie = 0;
        }

        /// <summary>
        /// Adds the remaining nominal parts (housing cost above the cap, reserveringstoeslag,
        /// arbeidstoeslag and other travel costs) and sums all nominal parts per person. For split
        /// households taking part together it then moves a shortfall from one person's side to the
        /// other.
        /// </summary>
        private static void NominaalBedrag()
        {
            Vs.sVTLBFoutlocatie = "NominaalBedrag";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            int i = 0;

            // The housing amount from BeslagVrijeVoet is split by factor for split "B" and
            // otherwise placed on the debtor.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal * rSchFactor;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal * rParFactor;
            }
            else
            { // cGemeenGoed In ['A', 'O'] or cGemeenGoed == 'B' and not(bVerdeling)
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
            }
            // The reserveringstoeslag uses Parameter index 83 when both persons are in an
            // institution and 82 otherwise.
            Vs.Uit.nomSchReserveringstoeslag = 0;
            Vs.Uit.nomParReserveringstoeslag = 0;
            // reserveringstoeslag schuldenaar (deze zit ook bij het bepalen van de bijstandsnorm;
            if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                // "N84" = '2/3 * (Bijstandsn.per.mnd. gehuwd'  '' ''alleenstaande ouder)' parameter
                i = 83;
            else
                // "N83" = '2/3 * (Bijstandsn.per.mnd. gehuwd'  '' ''alleenstaande ouder)' parameter
                i = 82;

            // In a split household each person in an institution gets the parameter divided by 6
            // and by 2: 600 gives 50. Both branches of the bSamenInRegeling test set the same
            // amounts.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;
                if (!bSamenInRegeling)
                {
                    Vs.iVTLBFoutlocatie = 12;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[i] * 1.0 / 6 / 2;
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[i] * 1.0 / 6 / 2;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 14;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[i] * 1.0 / 6 / 2;
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[i] * 1.0 / 6 / 2;
                }
            }
            else
            { // cGemeenGoed In ['A', 'O'] or cGemeenGoed == 'B' and not(bVerdeling)
                // Outside a split household only the debtor can get it: the chosen parameter
                // divided by 6 for "G" (600 gives 100), otherwise Parameter[82] divided by 6.
                Vs.iVTLBFoutlocatie = 20;
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    if (cGemeenGoed == "G")
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[i] * 1.0 / 6;
                    else
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[82] * 1.0 / 6;
                }
            }
            // Each working person gets Parameter[69] on their own side when split. Otherwise the
            // debtor gets it when working, and for "G" gets a second one for a working partner; a
            // working partner in an unsplit "B" household adds nothing.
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
                { // cGemeenGoed In ['A', 'O'] or cGemeenGoed == 'B' and not(bVerdeling);
                    Vs.iVTLBFoutlocatie = 50;
                    if (bSchWerk)
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                    if (cGemeenGoed == "G" && bParWerk)
                        Vs.Uit.nomSchArbeidstoeslag += Vs.Parameter[69];
                }
            }
            // rondafronden
            Vs.iVTLBFoutlocatie = 60;
            // The housing amount counts only when algUitgCorrWoonkostenBovenMax is jnJa; otherwise
            // both sides are zeroed after the split above.
            if (Vs.Inv.algUitgCorrWoonkostenBovenMax != TJaNee.jnJa)
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = 0;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
            }
            // Other travel costs stay per person for split "B" and are summed on the debtor
            // otherwise.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = Vs.Inv.parUitgAndereReiskosten;
            }
            else
            { // cGemeenGoed In ['A', 'O'] or cGemeenGoed == 'B' and not(bVerdeling)
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten + Vs.Inv.parUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = 0;
            }
            // These four amounts are rounded before the sum so the totals match the amounts shown.
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);

            Vs.iVTLBFoutlocatie = 70;
            // The sum adds every nominal part except the woonkosten-onder-minimum field, which is
            // subtracted.
            Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchArbeidstoeslag + Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomSchWoonkostMaxHuurtoeslag - Vs.Uit.nomSchWoonkostenOnderMinimum + Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchAlimentatieCorrectie + Vs.Uit.nomSchOverigeCorrecties + Vs.Uit.nomSchBeschermBudgetCorrectie + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
            Vs.iVTLBFoutlocatie = 80;
            Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParArbeidstoeslag + Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomParWoonkostMaxHuurtoeslag - Vs.Uit.nomParWoonkostenOnderMinimum + Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParAlimentatieCorrectie + Vs.Uit.nomParOverigeCorrecties + Vs.Uit.nomParBeschermBudgetCorrectie + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
            Vs.iVTLBFoutlocatie = 100;
            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnNee;
            // The transfer only applies to split households taking part together; for all others
            // the totals above are final and the indicator stays jnNee.
            if (bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 110;
                // // "Overheveling" mag niet zijn op werktoeslag, arbeidstoeslag en reserveringstoeslag;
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
                // Each person's remaining income is their total income minus everything gathered
                // in the deduction, floored at 0.
                double cSchTotaal = Vs.Uit.inkSchTotaalVoorRegeling - cSchAftrekVanInkomen;
                double cParTotaal = Vs.Uit.inkParTotaalVoorRegeling - cParAftrekVanInkomen;
                if (cSchTotaal < 0)
                    cSchTotaal = 0;
                if (cParTotaal < 0)
                    cParTotaal = 0;

                Vs.iVTLBFoutlocatie = 185;
                double totaalOvereveling;
                double sOverheveling;
                double pTotaal;
                double sTotaal;
                double pNom;
                double sNom;
                totaalOvereveling = 0;
                // When the debtor has income left but the partner has none, the partner's
                // shortfall is the partner's listed nominal parts minus the partner's income above
                // the BVV. Example: shortfall 300 - 100 = 200 with 150 left for the debtor moves
                // 150 and sets the indicator; 250 left would move all 200.
                if (cSchTotaal > 0 && cParTotaal <= 0)
                {
                    pTotaal = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.bvvParBeslagVrijeVoet;
                    if (pTotaal < 0)
                        pTotaal = 0;
                    pNom = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParWoonkostMaxHuurtoeslag + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
                    totaalOvereveling = pNom - pTotaal;
                    if (totaalOvereveling > 0)
                    {
                        if (cSchTotaal < totaalOvereveling)
                        {
                            totaalOvereveling = cSchTotaal;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                            cSchTotaal -= totaalOvereveling;
                    }
                    else
                        totaalOvereveling = 0;
                }
                Vs.iVTLBFoutlocatie = 190;
                sOverheveling = 0;
                // The mirror case for the partner. It can only run when the first block did not,
                // since that one needs cParTotaal <= 0 and this one cParTotaal > 0.
                if (cParTotaal > 0 && cSchTotaal <= 0)
                {
                    sTotaal = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.bvvSchBeslagVrijeVoet;
                    if (sTotaal < 0)
                        sTotaal = 0;
                    sNom = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchWoonkostMaxHuurtoeslag + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
                    sOverheveling = sNom - sTotaal;
                    if (sOverheveling > 0)
                    {
                        if (cParTotaal < sOverheveling)
                        {
                            sOverheveling = cParTotaal;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                            cParTotaal = cParTotaal - sOverheveling;
                    }
                    else
                        sOverheveling = 0;
                }
                // Each person's nominal amount loses what moves away and gains what comes in, so
                // the sum of both stays the same.
                Vs.Uit.nomSchTotaleOverheveling = sOverheveling;
                Vs.Uit.nomParTotaleOverheveling = totaalOvereveling;
                Vs.iVTLBFoutlocatie = 195;
                Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchNominaalBedrag - Vs.Uit.nomSchTotaleOverheveling + Vs.Uit.nomParTotaleOverheveling;
                Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParNominaalBedrag - Vs.Uit.nomParTotaleOverheveling + Vs.Uit.nomSchTotaleOverheveling;
            }
        }

        /// <summary>
        /// Works out each person's release amount as BVV plus nominal amount minus a monthly
        /// vakantiegeld holding. The holding is based on the part of the 95% norm that the person's
        /// own vakantiegeld-bearing income has to cover.
        /// </summary>
        private static void VrijTeLaten()
        {
            Vs.sVTLBFoutlocatie = "VrijTeLaten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double iVar = 0;
            double cSchBasis = 0;
            double cParBasis = 0;
            double SchDeel = 0;
            double ParDeel = 0;
            double DeelTotaal = 0;
            double BedragVTL = 0;
            double inkSchTotaalVoorRegeling = 0;
            double inkParTotaalVoorRegeling = 0;



            // minimale BVV + Nom bedrag voor meenemen in vakantiegeldafdruk;
            Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.nomSchNominaalBedrag;
            // A negative nominal amount may not bring the base below the BVV, so each sum is
            // raised to at least the BVV.
            Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.nomParNominaalBedrag;
            if (Vs.Uit.vtlbSchBVVPlusNomBedrag < Vs.Uit.bvvSchBeslagVrijeVoet)
                Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet;
            if (Vs.Uit.vtlbParBVVPlusNomBedrag < Vs.Uit.bvvParBeslagVrijeVoet)
                Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet;
            Vs.iVTLBFoutlocatie = 10;

            // The totals start from the amounts without vakantiegeld; a manual entry below
            // replaces them.
            inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegelingExVT;
            inkParTotaalVoorRegeling = Vs.Uit.inkParTotaalVoorRegelingExVT;
            // A manual vakantiegeld is converted to a 95% base: 80 with a fraction of 0.08 gives
            // 0.95 / 0.08 * 80 = 950. The total then uses that base in place of the items that
            // build up vakantiegeld.
            if (Vs.Inv.schInkHandmatigeInvoerVT > 0)
            {
                // conversie van vakantiegeld naar 95% bascisbedrag;
                cSchBasis = 0.95 / cVakGeldParam * Vs.Inv.schInkHandmatigeInvoerVT;
                inkSchTotaalVoorRegeling = cSchBasis + Vs.Uit.inkSchWerkZonderAfzVG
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
            }
            else
            {
                // Without a manual entry the base is the sum of the net items that build up
                // vakantiegeld.
                cSchBasis = Vs.Uit.inkSchWerk
                                               + Vs.Uit.inkSchUitkeringAOW
                                               + Vs.Uit.inkSchUitkeringANW
                                               + Vs.Uit.inkSchUitkeringWW
                                               + Vs.Uit.inkSchUitkeringWWB
                                               + Vs.Uit.inkSchUitkeringWAO
                                               + Vs.Uit.inkSchUitkeringOverig
                                               + Vs.Uit.inkSchAndereInkomensVT;
            }
            // The same conversion for the partner's manual entry.
            if (Vs.Inv.parInkHandmatigeInvoerVT > 0)
            {
                // conversie van vakantiegeld naar 95% bascisbedrag;
                cParBasis = 0.95 / cVakGeldParam * Vs.Inv.parInkHandmatigeInvoerVT;
                inkParTotaalVoorRegeling = cParBasis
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
            }
            else
            {
                cParBasis = Vs.Uit.inkParWerk
                                               + Vs.Uit.inkParUitkeringAOW
                                               + Vs.Uit.inkParUitkeringANW
                                               + Vs.Uit.inkParUitkeringWW
                                               + Vs.Uit.inkParUitkeringWWB
                                               + Vs.Uit.inkParUitkeringWAO
                                               + Vs.Uit.inkParUitkeringOverig
                                               + Vs.Uit.inkParAndereInkomensVT;
            }
            // Only a "B" household taking part together keeps a separate partner base. "G" adds it
            // to the debtor, and every other class drops it.
            if (cGemeenGoed != "B" || !bSamenInRegeling)
            {
                if (cGemeenGoed == "G")
                    cSchBasis += cParBasis;
                cParBasis = 0;
            }
            // bepalen benodigde delen
            // once:fixed 04-06-2013: punt 6;
            if (cGemeenGoed == "B" && bVerdeling && !bSamenInRegeling)
            {
                // In a split household each person's deducted part is the other person's total, at
                // most half of the person's own norm truncated to cents. With a norm of 1,900 and
                // partner income 600, SchDeel is 600; with 1,200 it is 950. Unknown partner income
                // sets it to the full half.
                Vs.iVTLBFoutlocatie = 90;
                DeelTotaal = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100;
                // begrens het deel wat hij mee een vakantiegeld mag nemen;
                if (inkParTotaalVoorRegeling > DeelTotaal)
                    SchDeel = DeelTotaal;
                else
                    SchDeel = inkParTotaalVoorRegeling;
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    SchDeel = DeelTotaal;

                DeelTotaal = VelsaLio.kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2 * 100) / 100;
                if (inkSchTotaalVoorRegeling > DeelTotaal)
                    ParDeel = DeelTotaal;
                else
                    ParDeel = inkSchTotaalVoorRegeling;
            }
            // The same limits when both take part together; at equality the result is the half in
            // either branch.
            if (cGemeenGoed == "B" && bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 100;
                DeelTotaal = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100;
                // begrens het deel wat hij mee een vakantiegeld mag nemen;
                if (inkParTotaalVoorRegeling >= DeelTotaal)
                    SchDeel = DeelTotaal;
                else
                    SchDeel = inkParTotaalVoorRegeling;
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    SchDeel = DeelTotaal;

                DeelTotaal = VelsaLio.kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2 * 100) / 100;
                if (inkSchTotaalVoorRegeling >= DeelTotaal)
                    ParDeel = DeelTotaal;
                else
                    ParDeel = inkSchTotaalVoorRegeling;
            }
            // The limits are checked again against the untruncated half of each norm.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 110;
                // als bedragen te hoog zijn dan iedere voor zich opnemen;
                DeelTotaal = Vs.Uit.bvvSch95Bijstandsnorm / 2;
                if (SchDeel > DeelTotaal)
                {
                    if (inkParTotaalVoorRegeling > DeelTotaal)
                        SchDeel = DeelTotaal;
                    else
                        SchDeel = inkParTotaalVoorRegeling;
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                        SchDeel = DeelTotaal;
                }
                DeelTotaal = Vs.Uit.bvvPar95Bijstandsnorm / 2;
                if (ParDeel > DeelTotaal)
                {
                    if (inkSchTotaalVoorRegeling > DeelTotaal)
                        ParDeel = DeelTotaal;
                    else
                        ParDeel = inkSchTotaalVoorRegeling;
                }
            }

            // The deducted parts are rounded before they are subtracted from the norms.
            VTLBFuncties.lokRondAf2(ref SchDeel);
            VTLBFuncties.lokRondAf2(ref ParDeel);

            //schuldenaar;
            BedragVTL = Vs.Uit.bvvSch95Bijstandsnorm - SchDeel;
            // The holding base is the norm minus the deducted part, but no more than the person's
            // base. Example: norm 1,000, part 0 and base 800 give 800, then 800 / 0.95 = 842.11
            // and 0.08 times that is 67.37.
            if (cSchBasis < BedragVTL)
                BedragVTL = cSchBasis;
            // bedrag omrekenen naar BVV (vermenigvuldig met 95%);
            BedragVTL = BedragVTL / 0.95;
            // correctie bedrag omrekenen naar nominaal bedrag (vermenigvuldig met 105%) in geval van arbeids
            // of reserveringstoeslag;
            iVar = 0.95;
            // With an arbeidstoeslag the factor stays 1 (67.37 in the example); otherwise it is
            // 0.95, which gives 64.00.
            if (Vs.Uit.nomSchArbeidstoeslag > 0)
                iVar = 1;
            Vs.Uit.vtlbSchInhoudVakantieGeld = iVar * (cVakGeldParam * BedragVTL);
            Vs.iVTLBFoutlocatie = 20;

            //partner;
            BedragVTL = Vs.Uit.bvvPar95Bijstandsnorm - ParDeel;
            // The same computation for the partner. A partner base of 0, as set for classes
            // without a separate partner, yields no holding.
            if (cParBasis < BedragVTL)
                BedragVTL = cParBasis;
            BedragVTL = BedragVTL / 0.95;
            // correctie bedrag omrekenen naar nominaal bedrag (vermenigvuldig met 105%) in geval van arbeids
            // of reserveringstoeslag;
            iVar = 0.95;
            if (Vs.Uit.nomParArbeidstoeslag > 0)
                iVar = 1;
            Vs.Uit.vtlbParInhoudVakantieGeld = iVar * (cVakGeldParam * BedragVTL);
            Vs.iVTLBFoutlocatie = 30;
            // bepalen vrij te laten bedrag;
            Vs.Uit.vtlbSchVrijTeLatenBedrag = Vs.Uit.vtlbSchBVVPlusNomBedrag
                                                       - Vs.Uit.vtlbSchInhoudVakantieGeld;
            // The release amount is the raised base minus the holding, floored at 0.
            Vs.Uit.vtlbParVrijTeLatenBedrag = Vs.Uit.vtlbParBVVPlusNomBedrag
                                                       - Vs.Uit.vtlbParInhoudVakantieGeld;
            if (Vs.Uit.vtlbSchVrijTeLatenBedrag < 0)
                Vs.Uit.vtlbSchVrijTeLatenBedrag = 0;
            if (Vs.Uit.vtlbParVrijTeLatenBedrag < 0)
                Vs.Uit.vtlbParVrijTeLatenBedrag = 0;
            // bepalen minimale behouden deel;
            Vs.iVTLBFoutlocatie = 40;
            // The retained vakantiegeld is the monthly holding times 12.
            Vs.Uit.vtlbSchBehoudenVakantieGeld = Vs.Uit.vtlbSchInhoudVakantieGeld * 12;
            Vs.Uit.vtlbParBehoudenVakantieGeld = Vs.Uit.vtlbParInhoudVakantieGeld * 12;
        }

        /// <summary>
        /// Passes the Vs.Uit amounts through lokRondAf2 by reference. It is called between all
        /// steps, so each step reads amounts already handled by it.
        /// </summary>
        private static void RondAllesAf()
        {
            // Appends a marker to the current location text, giving for example "Inkomen [RAA]
            // [RAA]" after two calls inside Inkomen; the next step sets a fresh text.
            Vs.sVTLBFoutlocatie = Vs.sVTLBFoutlocatie + " [RAA]";

            // The list also covers fields that later steps have not filled yet; they are handled
            // again on the calls after those steps.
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
