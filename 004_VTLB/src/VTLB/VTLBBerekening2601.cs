/*
 * Computes the amounts left free for a debtor and an optional partner, using the input in Vs.Inv
 * and the parameter table Vs.Parameter, and writes every intermediate and final amount into
 * Vs.Uit. DoVTLBBerekening2601 first checks the input with ControleerInvoer. It then derives
 * household flags into the class's static fields and runs a fixed chain of private steps, each
 * followed by RondAllesAf so the next step reads rounded outputs. The steps pass data to each
 * other through those static fields and Vs.Uit, so their order matters: income first, then the
 * BVV-related corrections, the external BVV service call and the split factors, then the nominal
 * corrections, and last NominaalBedrag and VrijTeLaten, which sum what came before. Errors go
 * through Vs.FoutMelden, whose nonzero result ends the run; a failed BVV service call surfaces as
 * an exception instead.
 */
using System;
using System.Linq;
using VelsaLio;
using Vtlb.vBVV;

namespace VTLB
{
    /// <summary>
    /// All working state lives in static fields shared by the private steps. DoVTLBBerekening2601
    /// resets most of them at the start of each run, and the rest are assigned before they are
    /// first read.
    /// </summary>
    class VTLBBerekening2601
    {
        /// <summary>
        /// Age limit for the housing cap. A debtor younger than this gets the cap Parameter[88];
        /// anyone else gets Parameter[87]. Both CorWoonlasten and BeslagVrijeVoet use this split.
        /// </summary>
        private static readonly int chkLeeftijd21 = 21;
        /// <summary>
        /// True only when a partner is present, there is no community of property, and debtor and
        /// partner are either both in an institution or both outside one. Together with cGemeenGoed
        /// == "B" it selects the branches that keep debtor and partner amounts apart.
        /// </summary>
        private static bool bVerdeling = false;
        /// <summary>
        /// True for a couple with community of property, for every household without a partner, and
        /// for a couple without community of property when the input flag schSamenInRegeling is Ja.
        /// When it is combined with bVerdeling, the nominal steps build cSchAftrekVanInkomen and
        /// cParAftrekVanInkomen.
        /// </summary>
        private static bool bSamenInRegeling = false;
        /// <summary>
        /// Household code set in DoVTLBBerekening2601: "G" for a partner with community of
        /// property, "B" for a partner without it, "O" for no partner but at least one dependent
        /// child under 18, and "A" otherwise. Nearly every later step branches on it.
        /// </summary>
        private static string cGemeenGoed = "";
        /// <summary>
        /// Parameter[114] turned into a fraction. For example, a parameter value of 8 gives 0.08,
        /// the share used for holiday pay in Inkomen and VrijTeLaten.
        /// </summary>
        private static double cVakGeldParam = 0;
        /// <summary>
        /// Debtor's share for amounts that are split between debtor and partner. It starts at 1,
        /// Inkomen resets it, and CorIndividueleLasten sets it from the BVV ratio before the later
        /// steps multiply by it.
        /// </summary>
        private static double rSchFactor = 0;
        /// <summary>
        /// Partner's share, the counterpart of rSchFactor. With no partner and no income it stays
        /// 0, so nothing is attributed to the partner.
        /// </summary>
        private static double rParFactor = 0;
        /// <summary>
        /// True when the debtor has any positive work or other income and works at least 18 hours.
        /// NominaalBedrag grants the work supplement Parameter[69] on this flag.
        /// </summary>
        private static bool bSchWerk = false;
        private static bool bParWerk = false;
        /// <summary>
        /// Running total of amounts to subtract from the debtor's income before the transfer
        /// calculation in NominaalBedrag. BeslagVrijeVoet adds the BVV, and NominaalBedrag adds
        /// every nominal correction, but only when bVerdeling and bSamenInRegeling are both true.
        /// </summary>
        private static double cSchAftrekVanInkomen = 0;
        private static double cParAftrekVanInkomen = 0;
        /// <summary>
        /// Set with iKndAfhankelijkOnder18 from the children list at the calculation date.
        /// CorKindGebondenbudget only runs its per-child loop when this is true.
        /// </summary>
        private static bool bKindOnder18 = false;
        /// <summary>
        /// Count of listed children younger than 18 at the calculation date. It picks "O" over "A",
        /// picks the higher BVV maximum in CorIndividueleLasten, and is passed to the BVV service.
        /// </summary>
        private static int iKndAfhankelijkOnder18 = 0;
        /// <summary>
        /// Whether the debtor has reached pensionable age at the calculation date. It selects
        /// housing norms in CorWoonlasten and the extra pensionable-age correction in
        /// CorExtraPensioengerechtigd.
        /// </summary>
        private static bool bPGL_schLeeftijd = false;
        private static bool bPGL_parLeeftijd = false;

        /// <summary>
        /// Set by BeslagVrijeVoet when the institution-based norm replaces the 95% norm.
        /// CorIndividueleLasten then caps the total BVV at that norm and zeroes the work-related
        /// car amounts.
        /// </summary>
        private static bool bInrichtingsnormVanToepassing = false;

        /// <summary>
        /// Part of the housing costs above the maximum that is not covered inside the BVV.
        /// BeslagVrijeVoet computes it and NominaalBedrag adds it to the nominal amount, split by
        /// the factors for a "B" couple with distribution.
        /// </summary>
        private static double cWoonkostenCorrectieNominaal = 0;

        public static int DoVTLBBerekening2601()
        {
            // Stays 0 unless a validation or reporting call returns nonzero, in which case the
            // method returns that code at once.
            int res = 0;
            Vs.LocalLog("DoVTLBBerekening2601");

            // Clears static state left from a previous run. rSchFactor starts at 1 and rParFactor
            // at 0, so everything is attributed to the debtor until Inkomen and
            // CorIndividueleLasten set the real split.
            bVerdeling = false;
            bSamenInRegeling = false;
            rSchFactor = 1;
            rParFactor = 0;
            // Parameter[114] is a percentage; dividing by 100 gives the fraction, e.g. 8 becomes
            // 0.08.
            cVakGeldParam = Vs.Parameter[114] / 100;
            bSchWerk = false;
            bParWerk = false;
            cSchAftrekVanInkomen = 0;
            cParAftrekVanInkomen = 0;
            bInrichtingsnormVanToepassing = false;
            bKindOnder18 = false;
            iKndAfhankelijkOnder18 = 0;
            // sVTLBFoutlocatie and iVTLBFoutlocatie record which step and sub-step is running, so
            // a failure can be traced to the last value written.
            Vs.sVTLBFoutlocatie = "controle invoer";

            // Validation runs before anything is derived. A nonzero code ends the run and is
            // passed back unchanged.
            res = ControleerInvoer();
            if (res != 0) return res;

            // Counts children younger than 18, walking the list from the last entry to the first.
            // The index guard keeps the loop inside Vs.Kinders even if the declared count were
            // larger.
            int i = Vs.Inv.kndInwonendAantal;
            while (i > 0)
            {
                Vs.sVTLBFoutlocatie = "bepalen aantal afhankelijke kind < 18 " + kConv.IntToStr(i);
                if ((i <= Vs.Kinders.Count))
                    if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                    {
                        iKndAfhankelijkOnder18 = iKndAfhankelijkOnder18 + 1;
                        bKindOnder18 = true;
                    }
                i = (i - 1);
            }

            Vs.sVTLBFoutlocatie = "bepalen gemeengoed";
            // Default code for a single debtor without dependent children; the branches below
            // overwrite it for every other household.
            cGemeenGoed = "A";

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                {
                    // With community of property the couple always takes part together.
                    cGemeenGoed = "G";
                    bSamenInRegeling = true;
                }
                else
                {
                    cGemeenGoed = "B";
                    // Without community of property, taking part together follows the input flag
                    // schSamenInRegeling.
                    bSamenInRegeling = (Vs.Inv.schSamenInRegeling == TJaNee.jnJa);
                }
                // Unknown partner income is reported as code 24. Only a nonzero FoutMelden result
                // stops the run; otherwise the calculation continues, and several later steps zero
                // the partner corrections when parInkomenBekend is Nee.
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    res = Vs.FoutMelden(24, "", 0, "");
                    if (res != 0) return res;
                }
            }
            else
            {
                // Without a partner, dependent children under 18 choose code "O" over "A"; both
                // count as taking part together.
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
            Vs.iVTLBFoutlocatie = 1;

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                // Distribution only applies to a couple without community of property where the
                // institution flags match. ControleerInvoer already rejects one Ja with one Nee
                // (code 25).
                if (Vs.Inv.schGemeenschapVanGoederen != TJaNee.jnJa)
                {
                    if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa) || (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa) && (Vs.Inv.parOpgenomenInInrichting != TJaNee.jnJa))
                        bVerdeling = true;
                }
            }

            Vs.iVTLBFoutlocatie = 3;
            // Any positive work income, other net income (with or without holiday pay), or wage
            // component counts. It only counts as work when the at-least-18-hours flag is Ja.
            bSchWerk = (Vs.Inv.schInkWerk > 0 || Vs.Inv.schInkNettoOverige > 0 || Vs.Inv.schInkNettoOverigeVT > 0 || Vs.Inv.schInkLoonbestanddelen > 0 || Vs.Inv.schInkWerkZonderAfzVG > 0 || Vs.Inv.schInkOverigeNettoZonderAfzVG > 0) && (Vs.Inv.schWerkMinimaal18uur == TJaNee.jnJa);

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                // Same test on the partner's fields; without a partner the flag stays false, so
                // only the debtor can earn the work supplement.
                bParWerk = (Vs.Inv.parInkWerk > 0 || Vs.Inv.parInkNettoOverige > 0 || Vs.Inv.parInkNettoOverigeVT > 0 || Vs.Inv.parInkLoonbestanddelen > 0 || Vs.Inv.parInkWerkZonderAfzVG > 0 || Vs.Inv.parInkOverigeNettoZonderAfzVG > 0) && (Vs.Inv.parWerkMinimaal18uur == TJaNee.jnJa);
            }
            else
            {
                bParWerk = false;
            }

            Vs.sVTLBFoutlocatie = "init uitvoer";
            Vs.iVTLBFoutlocatie = 1;
            // Output is initialised before any step writes to Vs.Uit. Everything from here on
            // fills fields that InitUitvoer has prepared.
            VTLBFuncties.InitUitvoer();

            Vs.sVTLBFoutlocatie = "leeftijd schuldenaar";
            Vs.iVTLBFoutlocatie = 1;
            // An exception while computing the age is reported as code 10, with the exception text
            // as detail. The run continues only if FoutMelden returns 0.
            try
            {
                Vs.Uit.schLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.schGeboortedatum, Vs.iGewensteBerekeningsDatum);
            }
            catch (Exception ex)
            {
                res = Vs.FoutMelden(10, ex.Message, 0, "");
                if (res != 0) return res;
            }

            Vs.sVTLBFoutlocatie = "bepalen pensioengerechtigde leeftijd";
            Vs.iVTLBFoutlocatie = 1;

            // Pensionable age is decided from the calculation date and the birth date. The debug
            // flag is passed through for logging.
            bPGL_schLeeftijd = kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.schGeboortedatum, Vs.bOutputDebugInfo);

            Vs.LocalLog("schLeeftijd=" + kConv.IntToStr(Vs.Uit.schLeeftijd));
            Vs.LocalLog("bPGL_schLeeftijd=" + kConv.BoolToTxt(bPGL_schLeeftijd));

            Vs.sVTLBFoutlocatie = "leeftijd partner";
            Vs.iVTLBFoutlocatie = 1;
            // Partner age and pensionable flag are cleared first, so a run without a partner
            // leaves 0 and false.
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
                catch (Exception ex)
                {
                    // Failures on the partner's age are reported as code 11, handled the same way
                    // as the debtor's code 10.
                    res = Vs.FoutMelden(11, ex.Message, 0, "");
                    if (res != 0) return res;
                }
            }

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && cGemeenGoed == "G")
            {
                // Only a marriage year of 2018 or later, for a couple with community of property,
                // is copied to the output.
                if (Vs.Inv.schJaarHuwelijk >= 2018) Vs.Uit.schHuwelijk = Vs.Inv.schJaarHuwelijk;
            }



            Vs.sVTLBFoutlocatie = "fnInkomen";
            Vs.iVTLBFoutlocatie = 1;
            // Inkomen must come first: it fills the income fields and provisional split factors
            // that every later step reads.
            Inkomen();
            // RondAllesAf after each step rounds the shared output fields, so the next step works
            // on the rounded values.
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "CorWoonlasten";
            Vs.iVTLBFoutlocatie = 1;
            // The housing, health care and child budget corrections that follow produce
            // bvvSchVerhogWKCorrectie, bvvSchVerhogZKCorrectie and nomSchKindBudgetCorrectie,
            // which CorIndividueleLasten later adds up.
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
            // Calls the external BVV service and sets bvvSchBeslagVrijeVoet and
            // bvvParBeslagVrijeVoet. It throws when the service reports failure, and that
            // exception leaves this method uncaught.
            BeslagVrijeVoet();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnCorIndividueleLasten";
            Vs.iVTLBFoutlocatie = 1;
            // Replaces the split factors with the BVV ratio. Every split step after this point,
            // from CorExtraPensioengerechtigd to NominaalBedrag, uses these final factors.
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
            // NominaalBedrag sums all nominal corrections computed above and does the transfer
            // between debtor and partner, so it must follow all of them.
            NominaalBedrag();
            RondAllesAf();

            Vs.sVTLBFoutlocatie = "fnVrijTeLaten";
            Vs.iVTLBFoutlocatie = 1;
            // VrijTeLaten combines the BVV, the nominal amount and the holiday-pay withholding
            // into the final amounts left free.
            VrijTeLaten();
            RondAllesAf();
            // Every nonzero code has already returned, so reaching this line means any reported
            // error came back as 0 and the result is 0.
            return res;
        }

        /// <summary>
        /// Checks the input in a fixed order and stops at the first problem. Its code is reported
        /// through FoutMelden, whose result is returned. 0 means valid.
        /// </summary>
        public static int ControleerInvoer()
        {
            Vs.sVTLBFoutlocatie = "ControleerInvoer";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            // Detail values handed to FoutMelden in the finally block. The local function sets
            // cFoutValInt and cFoutValStr next to the code to say which value failed.
            string cFoutStr = "";
            int cFoutValInt = 0;
            string cFoutValStr = "";
            int i = 0;
            int iRet = 0;

            cFoutStr = "";
            cFoutValInt = 0;
            cFoutValStr = "";
            try
            {
                // Local function that captures iRet and the detail variables. It sets iRet and
                // returns at the first failing check, so the checks run strictly in this order and
                // later problems are not reported.
                int Controleer()
                {
                // A debtor WSNP date is only checked when it is positive. It fails with code 30 if
                // it yields empty text when formatted or lies after today.
                if ((Vs.veExtra.schDatumToepWsnp > 0))
                    if (kConv.DatumToStr(Vs.veExtra.schDatumToepWsnp) == "" || Vs.veExtra.schDatumToepWsnp > kDatumTijd.Vandaag())
                    {
                        Vs.LocalLog("Vs.veExtra.schDatumToepWsnp == " + kConv.IntToStr(Vs.veExtra.schDatumToepWsnp));
                        iRet = 30;
                        cFoutValInt = Vs.veExtra.schDatumToepWsnp;
                        return iRet;
                    }

                // Partner WSNP dates are checked only when a partner is present and taking part
                // together. Otherwise they are ignored even if filled in.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
                    if ((Vs.veExtra.parDatumToepWsnp > 0))
                        if (kConv.DatumToStr(Vs.veExtra.parDatumToepWsnp) == "" || Vs.veExtra.parDatumToepWsnp > kDatumTijd.Vandaag())
                        {
                            Vs.LocalLog("Vs.veExtra.parDatumToepWsnp == " + kConv.IntToStr(Vs.veExtra.parDatumToepWsnp));
                            iRet = 31;
                            cFoutValInt = Vs.veExtra.parDatumToepWsnp;
                            return iRet;
                        }
                if ((Vs.veExtra.schStartdatumLptWsnp > 0))
                    if (kConv.DatumToStr(Vs.veExtra.schStartdatumLptWsnp) == "" || Vs.veExtra.schStartdatumLptWsnp > kDatumTijd.Vandaag())
                    {
                        Vs.LocalLog("Vs.veExtra.schStartdatumLptWsnp == " + kConv.IntToStr(Vs.veExtra.schStartdatumLptWsnp));
                        iRet = 32;
                        cFoutValInt = Vs.veExtra.schStartdatumLptWsnp;
                        return iRet;
                    }

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
                    if ((Vs.veExtra.parStartdatumLptWsnp > 0))
                        if (kConv.DatumToStr(Vs.veExtra.parStartdatumLptWsnp) == "" || Vs.veExtra.parStartdatumLptWsnp > kDatumTijd.Vandaag())
                        {
                            Vs.LocalLog("Vs.veExtra.parStartdatumLptWsnp == " + kConv.IntToStr(Vs.veExtra.parStartdatumLptWsnp));
                            iRet = 33;
                            cFoutValInt = Vs.veExtra.parStartdatumLptWsnp;
                            return iRet;
                        }

                // The debtor's birth date is required: a value of zero or less, or one that does
                // not format, gives code 10 with the value as detail.
                if (Vs.Inv.schGeboortedatum <= 0 || kConv.DatumToStr(Vs.Inv.schGeboortedatum) == "")
                {
                    Vs.LocalLog("Vs.Inv.schGeboortedatum == " + kConv.IntToStr(Vs.Inv.schGeboortedatum));
                    iRet = 10;
                    cFoutValInt = Vs.Inv.schGeboortedatum;
                    return iRet;
                }

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    if (Vs.Inv.parGeboortedatum <= 0 || kConv.DatumToStr(Vs.Inv.parGeboortedatum) == "")
                    {
                        Vs.LocalLog("Vs.Inv.parGeboortedatum == " + kConv.IntToStr(Vs.Inv.parGeboortedatum));
                        iRet = 11;
                        cFoutValInt = Vs.Inv.parGeboortedatum;
                        return iRet;
                    }
                // One partner in an institution and the other not is rejected with code 25. This
                // keeps the later distribution logic to matching institution flags.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnNee) || (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnNee && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
                    {
                        Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting);
                        Vs.LocalLog("parhOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting);
                        iRet = 25;
                        return iRet;
                    }

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    // When both are in an institution, institution cost amounts on either side are
                    // not accepted (code 26).
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa && (Vs.Inv.schUitgKosteninrichting > 0 || Vs.Inv.parUitgKosteninrichting > 0))
                    {
                        Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting);
                        Vs.LocalLog("parOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting);
                        Vs.LocalLog("schUitgKosteninrichting=" + Vs.Inv.schUitgKosteninrichting);
                        Vs.LocalLog("parUitgKosteninrichting=" + Vs.Inv.parUitgKosteninrichting);
                        iRet = 26;
                        return iRet;
                    }
                    // With a partner present, any work-related car amount on either side is
                    // rejected with code 28.
                    if (Vs.Inv.schInkWerkEx.Auto > 0 || Vs.Inv.parInkWerkEx.Auto > 0)
                    {
                        Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto);
                        Vs.LocalLog("parInkWerkEx.Auto=" + Vs.Inv.parInkWerkEx.Auto);
                        iRet = 28;
                        return iRet;
                    }
                    else if (Vs.Inv.schInkWerkEx.Auto > 0 || Vs.Inv.parInkWerkEx.Auto > 0)
                    {
                        Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto);
                        Vs.LocalLog("parInkWerkEx.Auto=" + Vs.Inv.parInkWerkEx.Auto);
                        iRet = 28;
                        return iRet;
                    }
                    else if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0 || Vs.Inv.parInkWerkZonderAfzVGEx.Auto > 0)
                    {
                        Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto);
                        Vs.LocalLog("parInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.parInkWerkZonderAfzVGEx.Auto);
                        iRet = 28;
                        return iRet;
                    }
                }
                else
                {
                    // For a single debtor, a car amount on work needs some gross or net income
                    // from that same work, otherwise code 29.
                    if (Vs.Inv.schInkWerkEx.Auto > 0 && Vs.Inv.schInkWerk <= 0 && Vs.Inv.schInkWerkEx.Netto <= 0)
                    {
                        Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto);
                        iRet = 29;
                        return iRet;
                    }
                    else if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0 && Vs.Inv.schInkWerkZonderAfzVG <= 0 && Vs.Inv.schInkWerkZonderAfzVGEx.Netto <= 0)
                    {
                        Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto);
                        iRet = 29;
                        return iRet;
                    }
                }
                // The declared number of children must equal the length of Vs.Kinders (code 22,
                // with the declared count as detail); more than 20 children gives code 21.
                if ((Vs.Inv.kndInwonendAantal != Vs.Kinders.Count))
                {
                    iRet = 22;
                    cFoutValStr = kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                    cFoutValInt = Vs.Inv.kndInwonendAantal;
                    return iRet;
                }
                else if (Vs.Inv.kndInwonendAantal > 20)
                {
                    iRet = 21;
                    cFoutValInt = Vs.Inv.kndInwonendAantal;
                    return iRet;
                }
                else
                {
                    // Checks each child from the last to the first. cFoutValInt holds the current
                    // position, so a failure reports which child it was.
                    i = Vs.Inv.kndInwonendAantal;
                    if (Vs.Inv.kndInwonendAantal > 20) i = 20;
                    while (i > 0)
                    {
                        cFoutValInt = i;
                        Vs.sVTLBFoutlocatie = "controle kind " + kConv.IntToStr(i);
                        if (i <= Vs.Kinders.Count)
                        {
                            // Each child needs a positive birth date that formats, else code 12
                            // with the stored value as text detail.
                            if (Vs.Kinders[i - 1].GeboorteDatum <= 0 || kConv.DatumToStr(Vs.Kinders[i - 1].GeboorteDatum) == "")
                            {
                                Vs.LocalLog("Kind[" + kConv.IntToStr(i) + "].GeboorteDatum == " + kConv.IntToStr(Vs.Kinders[i - 1].GeboorteDatum));
                                iRet = 12;
                                cFoutValStr = kConv.IntToStr(Vs.Kinders[i - 1].GeboorteDatum);
                                return iRet;
                            }

                            // A child under 18 at the calculation date must have no education or
                            // one of the three listed kinds; any other kind gives code 20.
                            if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                            {
                                if (Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soGeen && Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soVOOnderbouw && Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soVOBovenbouw && Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soOverig)
                                {
                                    iRet = 20;
                                    return iRet;
                                }
                            }
                        }
                        else
                        {
                            iRet = 22;
                            cFoutValStr = kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                            cFoutValInt = Vs.Kinders.Count;
                            return iRet;
                        }
                        i = (i - 1);
                    }

                    // Cleared after the loop so later errors do not carry the last child's
                    // position as detail.
                    cFoutValInt = 0;
                    Vs.sVTLBFoutlocatie = "controle invoer+";

                    // The car-benefit checks only run with a partner present. Both categories
                    // ticked gives 34 or 35, a category without a positive amount gives 36 or 37,
                    // and category 1 or 2 without matching work income gives codes 38 to 41.
                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        if ((Vs.Inv.schInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa && Vs.Inv.schInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa))
                        {
                            iRet = 34;
                            return iRet;
                        }
                        else if ((Vs.Inv.parInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa && Vs.Inv.parInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa))
                        {
                            iRet = 35;
                            return iRet;
                        }
                        else if ((Vs.Inv.schInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa || Vs.Inv.schInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa) && (Vs.Inv.schInkNettoNadeelBijtellingAutoBedrag <= 0))
                        {
                            iRet = 36;
                            return iRet;
                        }
                        else if ((Vs.Inv.parInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa || Vs.Inv.parInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa) && (Vs.Inv.parInkNettoNadeelBijtellingAutoBedrag <= 0))
                        {
                            iRet = 37;
                            return iRet;
                        }
                        else if ((Vs.Inv.schInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa && Vs.Inv.schInkNettoNadeelBijtellingAutoBedrag > 0 && Vs.Inv.schInkWerk <= 0))
                        {
                            iRet = 38;
                            return iRet;
                        }
                        else if ((Vs.Inv.parInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa && Vs.Inv.parInkNettoNadeelBijtellingAutoBedrag > 0 && Vs.Inv.parInkWerk <= 0))
                        {
                            iRet = 39;
                            return iRet;
                        }
                        else if ((Vs.Inv.schInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa && Vs.Inv.schInkNettoNadeelBijtellingAutoBedrag > 0 && Vs.Inv.schInkWerkZonderAfzVG <= 0))
                        {
                            iRet = 40;
                            return iRet;
                        }
                        else if ((Vs.Inv.parInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa && Vs.Inv.parInkNettoNadeelBijtellingAutoBedrag > 0 && Vs.Inv.parInkWerkZonderAfzVG <= 0))
                        {
                            iRet = 41;
                            return iRet;
                        }
                    }

                    // Rent and mortgage together are mutually exclusive (code 15); BeslagVrijeVoet
                    // and CorWoonlasten pick one path by testing rent first.
                    if (Vs.Inv.algUitgHuur > 0 && Vs.Inv.algUitgHypotheek_Erfpacht > 0)
                    {
                        iRet = 15;
                        return iRet;
                    }

                    // A car marked necessary needs a positive yearly distance: code 14 for the
                    // debtor, code 13 for the partner.
                    if (Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa && !(Vs.Inv.schUitgAantalKmPerJaar > 0))
                    {
                        iRet = 14;
                        return iRet;
                    }

                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        if (Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa && !(Vs.Inv.parUitgAantalKmPerJaar > 0))
                        {
                            iRet = 13;
                            return iRet;
                        }

                        // With community of property the marriage year must be positive, not
                        // earlier than either birth year, and not later than the calculation year;
                        // otherwise code 23.
                        if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                            if (!(Vs.Inv.schJaarHuwelijk > 0) || (Vs.Inv.schJaarHuwelijk < kDatumTijd.GeefJaar(Vs.Inv.schGeboortedatum)) || (Vs.Inv.schJaarHuwelijk < kDatumTijd.GeefJaar(Vs.Inv.parGeboortedatum)) || (Vs.Inv.schJaarHuwelijk > kDatumTijd.GeefJaar(Vs.Inv.berDatumBerekening)))
                            {
                                iRet = 23;
                                return iRet;
                            }
                    }
                    else
                    {
                        // Without a partner, a joint correction amount or a non-empty joint
                        // explanation is rejected with code 27.
                        if (Vs.Inv.algUitgGezamenlijkeCorrectieOverig > 0 || Vs.veExtra.algGezamenlijkeToelichting != "")
                        {
                            iRet = 27;
                            return iRet;
                        }
                    }
                }
                return iRet;
                }
                // The return value is discarded because the finally block reads the captured iRet.
                Controleer();
            }
            finally
            {
                // Only a nonzero code is reported. FoutMelden's result replaces iRet, so a code it
                // maps to 0 lets the calculation continue.
                if (iRet != 0)
                    iRet = Vs.FoutMelden(iRet, cFoutStr, cFoutValInt, cFoutValStr);
            }

            return iRet;
        }

        private static void CorZiekten()
        {
            Vs.sVTLBFoutlocatie = "CorZiekten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double cZKPremie = 0;
            double cZKNormPremie = 0;

            // All health care outputs are cleared first, so any branch not taken below leaves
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

            // Records whether the health care correction was requested. The correction itself is
            // only computed when this input flag is Ja.
            Vs.Uit.algBVVcorrZiektekosten = Vs.Inv.algCorrBVVziektekosten;

            Vs.LocalLog("Correctie individuele lasten - Correctie ziektekosten");

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 10;
                // With a partner, the premium and norm premium are each half of Parameter[161];
                // e.g. 200 gives 100 and 100, which add back to 200 where the two are combined.
                // Without a partner only Parameter[160] is used and the norm premium stays 0.
                cZKPremie = Vs.Parameter[161] * 1 / 2;
                cZKNormPremie = Vs.Parameter[161] * 1 / 2;
            }
            else
            {
                cZKPremie = Vs.Parameter[160];
            }

            if (cGemeenGoed == "B" && bVerdeling)
            {
                // For a "B" couple with distribution both premiums and both allowances are still
                // put on the debtor, and the partner side stays 0.
                Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                Vs.Uit.bvvParVerhogZKPremie = 0;
                Vs.Uit.bvvSchVerhogZKNormPremie = cZKPremie + cZKNormPremie;
                Vs.Uit.bvvParVerhogZKNormPremie = 0;
                Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                Vs.Uit.bvvParVerhogZKToeslag = 0;
                if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
                {
                    // The correction is the premium minus the allowance minus the norm premium,
                    // e.g. 300 − 120 − 150 = 30. A negative result is kept here.
                    Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                    Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                }
            }
            else
            {
                if (cGemeenGoed == "G")
                {
                    // With community of property both partners' premiums and allowances are
                    // combined on the debtor.
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = cZKPremie + cZKNormPremie;
                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKPremie = 0;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0;
                    Vs.Uit.bvvParVerhogZKToeslag = 0;
                }
                else
                {
                    // All other households use only the debtor's own premium, norm premium and
                    // allowance.
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering;
                    Vs.Uit.bvvSchVerhogZKNormPremie = cZKPremie;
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

            // Unknown partner income for a "B" couple with distribution cancels the correction on
            // both sides.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                Vs.Uit.bvvSchVerhogZKCorrectie = 0;
                Vs.Uit.bvvParVerhogZKCorrectie = 0;
            }

            if (cGemeenGoed == "G")
            {
                // Institution costs are combined on the debtor with community of property, and
                // kept per person otherwise.
                Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = Vs.Inv.schUitgKosteninrichting + Vs.Inv.parUitgKosteninrichting;
                Vs.Uit.bvvParVerhogZKBijdrageAWBZ = 0;
            }
            else
            {
                Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = Vs.Inv.schUitgKosteninrichting;
                Vs.Uit.bvvParVerhogZKBijdrageAWBZ = Vs.Inv.parUitgKosteninrichting;
            }


        }

        private static void CorEigenRisZiektenNw()
        {
            Vs.sVTLBFoutlocatie = "CorEigenRisZiektenNw";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            //Zo nodig verhogen met kosten van het eigen risico zorg (dit betreft de kosten van 
            //het eigen risico niet zijnde de kosten van de gemachtigde bewindvoerder)          
            //NB: bedrag eigen risico's zijn per verzekeringsjaar (Jan-Dec)

            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;
                // Each person who has not bought off the deductible gets Parameter[50] spread over
                // 12 months and rounded, e.g. 1200 gives 100 per month.
                if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                {
                    Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
                }
                if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                {
                    Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
                }
            }
            else
            {
                Vs.iVTLBFoutlocatie = 20;
                if (cGemeenGoed == "G")
                {
                    // With community of property the partner's monthly share is added to the
                    // debtor's, so the debtor can end up with two shares.
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
                    }
                    if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + kFloat.RondAf2(Vs.Parameter[50] / 12);
                    }
                }
                else
                {
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
                    }
                }
                // Outside distribution the partner side is always cleared, whatever the partner's
                // buy-off flag.
                Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = 0;
            }

        }

        private static void CorAuto()
        {
            Vs.sVTLBFoutlocatie = "CorAuto";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            // Up to Parameter[62] km a year the flat amount Parameter[60] applies. Above it the
            // flat amount plus the excess kilometres times Parameter[61], per month, is used. E.g.
            // a threshold of 10000, 16000 km and a rate of 0.2 give the flat amount plus 6000 ×
            // 0.2 / 12 = 100.
            if (Vs.Inv.schUitgAantalKmPerJaar > 0 && Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 10;
                if (Vs.Inv.schUitgAantalKmPerJaar <= Vs.Parameter[62])
                {
                    Vs.Uit.nomSchAutoReiskostForfait = Vs.Parameter[60];
                }
                else
                {
                    // Only one of the two outputs is filled per person: the flat field at or below
                    // the threshold, the per-km field above it.
                    Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Parameter[60] + (Vs.Inv.schUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12;
                }
            }

            if (Vs.Inv.parUitgAantalKmPerJaar > 0 && Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa)
            {
                if (Vs.Inv.parUitgAantalKmPerJaar < Vs.Parameter[62])
                {
                    Vs.Uit.nomParAutoReiskostForfait = Vs.Parameter[60];
                }
                else
                {
                    Vs.Uit.nomParAutoReiskostKmPerJaar = Vs.Parameter[60] + (Vs.Inv.parUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12;
                }
            }


            // With community of property the partner's car amounts move onto the debtor and the
            // partner fields become 0.
            if (cGemeenGoed == "G")
            {
                Vs.Uit.nomSchAutoReiskostForfait = Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomParAutoReiskostForfait;
                Vs.Uit.nomParAutoReiskostForfait = 0;
                Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostKmPerJaar;
                Vs.Uit.nomParAutoReiskostKmPerJaar = 0;
            }

            // Negative car amounts are floored at 0 before NominaalBedrag adds them.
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

        private static void CorStudie()
        {
            Vs.sVTLBFoutlocatie = "CorStudie";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            int i = 0;
            double fSchKindStudieKosten = 0;
            double fSchKindStudieAftrek = 0;
            int iJaar = 0;
            int iKw = 0;

            int iVODatum = 0;

            double cGeenTegemoetKind = 0;
            double cMaxAftrek = 0;

            iVODatum = 0;
            // Reference date for the child ages: the last day of the previous quarter. E.g. a
            // calculation date in May gives month index 4, 4/3 = 1, quarter 2, so 31 March;
            // January to March give 31 December of the previous year.
            VelsaLio.kDateTime Zoek = new VelsaLio.kDateTime(Vs.iGewensteBerekeningsDatum);
            iJaar = Zoek.Value.Year;
            iKw = Zoek.Value.Month - 1;
            iKw = kFloat.Trunc(iKw / 3) + 1;
            switch (iKw)
            {
                case 1:
                    iVODatum = kDatumTijd.GeefDatum(iJaar - 1, 12, 31);
                    break;
                case 2:
                    iVODatum = kDatumTijd.GeefDatum(iJaar, 3, 31);
                    break;
                case 3:
                    iVODatum = kDatumTijd.GeefDatum(iJaar, 6, 30);
                    break;
                default:
                    iVODatum = kDatumTijd.GeefDatum(iJaar, 9, 30);
                    break;
            }
            Vs.LocalLog("CorStudie VODatum=" + iVODatum);

            Vs.iVTLBFoutlocatie = 20;
            i = 1;
            // Counts children older than 17 at the reference date per education level. The index
            // runs up to kndInwonendAantal, which validation has matched to the length of
            // Vs.Kinders.
            while (i <= Vs.Inv.kndInwonendAantal)
            {
                Vs.iVTLBFoutlocatie = 20 + i * 10;
                switch (Vs.Kinders[i - 1].SoortOnderwijs)
                {
                    case TSoortOnderwijs.soVOOnderbouw:
                        {
                            Vs.iVTLBFoutlocatie = 21 + i * 10;
                            if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, iVODatum) > 17) Vs.Uit.kndAantalOuder17VOO += 1;
                            break;
                        }

                    case TSoortOnderwijs.soVOBovenbouw:
                        {
                            Vs.iVTLBFoutlocatie = 22 + i * 10;
                            if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, iVODatum) > 17) Vs.Uit.kndAantalOuder17VOB += 1;
                            break;
                        }

                    case TSoortOnderwijs.soOverig:
                        break;
                }
                i = (i + 1);
            }

            Vs.Uit.kndAantalInwonend = Vs.Inv.kndInwonendAantal;
            Vs.Uit.kndAantalOverige = Vs.Uit.kndAantalInwonend - (Vs.Uit.kndAantalOuder17VOO + Vs.Uit.kndAantalOuder17VOB);
            // Each counted child costs the base Parameter[155] plus the level amount
            // Parameter[153] or Parameter[154]; the cap leaves the base out. E.g. base 30 and
            // level 40 give costs 70 and cap 40; with 20 received, 70 − 20 = 50 is capped to 40.
            fSchKindStudieKosten = Vs.Uit.kndAantalOuder17VOO * (Vs.Parameter[155] + Vs.Parameter[153]) + Vs.Uit.kndAantalOuder17VOB * (Vs.Parameter[155] + Vs.Parameter[154]);

            cMaxAftrek = Vs.Uit.kndAantalOuder17VOO * Vs.Parameter[153] + Vs.Uit.kndAantalOuder17VOB * Vs.Parameter[154];

            Vs.Uit.nomAlgStudieKostenBasisCorrectie = Vs.Parameter[155];
            Vs.Uit.nomSchStudieKostenTegemoetKinderen = fSchKindStudieKosten;
            Vs.Uit.nomParStudieKostenTegemoetKinderen = 0;

            // Study allowances of both partners are combined and put on the debtor.
            cGeenTegemoetKind = Vs.Inv.schInkTegemoetStudiekosten + Vs.Inv.parInkTegemoetStudiekosten;
            Vs.Uit.nomSchStudieKostenTegemoetkoming = cGeenTegemoetKind;
            Vs.Uit.nomParStudieKostenTegemoetkoming = 0;

            // The deduction is floored at 0 and capped at the level-only maximum.
            fSchKindStudieAftrek = kFloat.RondAf2(fSchKindStudieKosten - cGeenTegemoetKind);
            if (fSchKindStudieAftrek < 0)
            {
                fSchKindStudieAftrek = 0;
            }
            if (fSchKindStudieAftrek > cMaxAftrek)
            {
                fSchKindStudieAftrek = cMaxAftrek;
            }

            // Only a "B" couple with distribution splits the deduction by the final factors;
            // everyone else puts it all on the debtor.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 510;
                Vs.Uit.nomSchStudieKostenCorrectie = fSchKindStudieAftrek * rSchFactor;
                Vs.Uit.nomParStudieKostenCorrectie = fSchKindStudieAftrek * rParFactor;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 520;
                Vs.Uit.nomSchStudieKostenCorrectie = fSchKindStudieAftrek;
                Vs.Uit.nomParStudieKostenCorrectie = 0;
            }

            // Unknown partner income for a "B" couple with distribution cancels the study
            // correction on both sides.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                Vs.Uit.nomSchStudieKostenCorrectie = 0;
                Vs.Uit.nomParStudieKostenCorrectie = 0;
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

        private static void CorAlimentatie()
        {
            Vs.sVTLBFoutlocatie = "CorAlimentatie";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            //Door betaling alimentatie kan het netto-besteedbaar inkomen lager zijn. 
            //Door van de uitgaven deze bestedingscorrectie af te trekken blijft er meer 
            //beslagvrije voet over.

            if (cGemeenGoed == "B" && bVerdeling)
            {
                // A "B" couple with distribution keeps each person's own alimony correction;
                // otherwise both are added onto the debtor.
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

            // Negative corrections are floored at 0 so they cannot lower the nominal amount.
            if (Vs.Uit.nomSchAlimentatieCorrectie < 0)
            {
                Vs.Uit.nomSchAlimentatieCorrectie = 0;
            }
            if (Vs.Uit.nomParAlimentatieCorrectie < 0)
            {
                Vs.Uit.nomParAlimentatieCorrectie = 0;
            }
        }

        private static void CorOverig()
        {
            Vs.sVTLBFoutlocatie = "CorOverig";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double cAlgUitgGezamenlijkeCorrectieOverig = 0;

            //Overige correcties met betrekking tot lasten die er in het gemiddeld aantal 
            //dagen tussen uitkeringsdatum en de daaropvolgende uitkeringsdatum niet in verwerkt zijn, 
            //maar gezien de jaarlijkse kosten een extra bestedingsruimte verdienen.

            if (cGemeenGoed == "B" && bVerdeling)
            {
                // With distribution, own corrections stay per person and the joint correction is
                // split by the factors; otherwise both own corrections and the full joint
                // correction go to the debtor. These values are not floored at 0.
                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig;
                Vs.Uit.nomParOverigeCorrecties = Vs.Inv.parUitgCorrectieOverig;
                cAlgUitgGezamenlijkeCorrectieOverig = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
                Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = cAlgUitgGezamenlijkeCorrectieOverig * rSchFactor;
                Vs.Uit.nomParGezamenlijkeOverigeCorrecties = cAlgUitgGezamenlijkeCorrectieOverig * rParFactor;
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

        private static void CorBeschermBudget()
        {
            Vs.sVTLBFoutlocatie = "CorBeschermBudget";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            // Protection-budget corrections follow the same per-person-or-debtor rule as alimony.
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



            // Negative values are floored at 0.
            if (Vs.Uit.nomSchBeschermBudgetCorrectie < 0)
            {
                Vs.Uit.nomSchBeschermBudgetCorrectie = 0;
            }

            if (Vs.Uit.nomParBeschermBudgetCorrectie < 0)
            {
                Vs.Uit.nomParBeschermBudgetCorrectie = 0;
            }

        }

        private static void BeslagVrijeVoet()
        {
            // In het deel Beslagvrije Voet (BVV) wordt aan de schuldenaar beslagvrij inkomen gelaten.
            // Dit punt is (BVV) is met SOAP-webservice berekend.

            double cAlgUitgServiceKosten = 0;
            double cAlgUitgHuur = 0;
            double cAlgUitgHypotheek_Erfpacht = 0;
            double cWoonkostenCorrectie = 0;
            double cMaxWoonkostenCorrectie = 0;
            double cHuurtoeslag = 0;

            // Reset here because this method is the only place that sets the nominal housing
            // excess, and NominaalBedrag reads it later.
            cWoonkostenCorrectieNominaal = 0;
            Vtlb.vBVV.VtlbvBVV006 clsSoapBVV = null;
            Vtlb.vBVV.VtlbVBVVResponse VtlbSoapBvv = null;

            //Bepaal bedrag van 95% bijstandsnorm (tenzij een van beide in een inrichting zit)
            Vs.Uit.bvvSch95Bijstandsnorm = 0.0;
            Vs.Uit.bvvPar95Bijstandsnorm = 0.0;
            Vs.Uit.bvvSch95BijstandsnormAfdruk = 0.0;
            Vs.Uit.bvvPar95BijstandsnormAfdruk = 0.0;
            Vs.Uit.bvvTot95BijstandsnormAfdruk = 0.0;
            // For couples outside an institution the norm is 95% of Parameter[11] plus
            // Parameter[2], the same for both. For "B" the printed value is half, truncated to
            // cents: e.g. 1500.555 / 2 = 750.2775 prints as 750.27.
            if ((cGemeenGoed == "G" || cGemeenGoed == "B") && !(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))
            {
                kLocalLog.Log("((cGemeenGoed == 'G' || cGemeenGoed == 'B') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))", false, false);
                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.bvvSch95Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                Vs.Uit.bvvSch95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm * 0.95;
                Vs.Uit.bvvPar95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm;
                Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                if (cGemeenGoed == "B")
                {
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc((Vs.Uit.bvvSch95Bijstandsnorm / 2) * 100) / 100;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                }
            }
            if ((cGemeenGoed == "O" || cGemeenGoed == "A") && !(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))
            {
                kLocalLog.Log("((cGemeenGoed == 'O' || cGemeenGoed == 'A') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))", false, false);
                Vs.iVTLBFoutlocatie = 40;
                // For single households outside an institution the norm is 95% of Parameter[25]
                // plus Parameter[24].
                Vs.Uit.bvvSch95Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 95 / 100; //bepaal bedrag van 95% bijstandsnorm
                Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
            }

            //Bepaal bedrag van 95% inrichtingsnormen

            if (cGemeenGoed == "G" || cGemeenGoed == "B")
            {
                // When both partners are in an institution, two thirds of Parameter[83] plus the
                // rounded Parameter[161] replaces the 95% norm, and the institution flag is set.
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                {
                    kLocalLog.Log("(((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)) && ((Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)))", false, false);
                    Vs.Uit.bvvSch95Bijstandsnorm = (2d / 3d) * Vs.Parameter[83] + kFloat.RondAf(Vs.Parameter[161]);
                    Vs.Uit.bvvPar95Bijstandsnorm = (2d / 3d) * Vs.Parameter[83] + kFloat.RondAf(Vs.Parameter[161]);
                    bInrichtingsnormVanToepassing = true;
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                    if (cGemeenGoed == "B")
                    {
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc((Vs.Uit.bvvSch95Bijstandsnorm / 2) * 100) / 100;
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                    }
                }
            }
            else
            {
                // A single debtor in an institution gets two thirds of Parameter[82] plus the
                // rounded Parameter[160].
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    kLocalLog.Log("-2- ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))", false, false);
                    Vs.Uit.bvvSch95Bijstandsnorm = (2d / 3d) * Vs.Parameter[82] + kFloat.RondAf(Vs.Parameter[160]);
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    bInrichtingsnormVanToepassing = true;
                }
            }

            Vs.iVTLBFoutlocatie = 120;
            Vs.LocalLog("cGemeenGoed == " + cGemeenGoed);

            // The housing input is saved so it can be put back after the service call, which is
            // sent a modified service-cost field.
            cAlgUitgServiceKosten = Vs.Inv.algUitgServiceKosten;
            cAlgUitgHuur = Vs.Inv.algUitgHuur;
            cAlgUitgHypotheek_Erfpacht = Vs.Inv.algUitgHypotheek_Erfpacht;

            // With rent, the service costs are capped at Parameter[115]. Without rent, the
            // correction is Parameter[117] percent of the WOZ value, e.g. 200000 × 0.5 / 100 =
            // 1000.
            if ((Vs.Inv.algUitgHuur > 0))
                if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115]) cWoonkostenCorrectie = Vs.Parameter[115]; else cWoonkostenCorrectie = Vs.Inv.algUitgServiceKosten;
            else
                cWoonkostenCorrectie = (kFloat.RondAf2((Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117]) / 100));

            // The service call reads the input object directly, so the capped or derived value is
            // written into Vs.Inv for the duration of the call.
            Vs.Inv.algUitgServiceKosten = cWoonkostenCorrectie;

            // The housing cap depends on the debtor's age: Parameter[88] below chkLeeftijd21,
            // Parameter[87] otherwise.
            if (Vs.Uit.schLeeftijd < chkLeeftijd21) cMaxWoonkostenCorrectie = Vs.Parameter[88]; else cMaxWoonkostenCorrectie = Vs.Parameter[87];
            
            // Total housing cost compared against the cap: rent or mortgage plus the correction;
            // it stays 0 when neither is positive.
            if ((Vs.Inv.algUitgHuur > 0)) cHuurtoeslag = Vs.Inv.algUitgHuur + cWoonkostenCorrectie;
            else if ((Vs.Inv.algUitgHypotheek_Erfpacht > 0)) cHuurtoeslag = Vs.Inv.algUitgHypotheek_Erfpacht + cWoonkostenCorrectie;
            
            
            // The service is sent the wanted calculation version. The stored version is put back
            // in the finally block even when the call throws.
            int iBerVersie = Vs.Inv.berBerekeningsversie;
            Vs.Inv.berBerekeningsversie = Vs.iGewensteBerekeningsVersie;

            Vs.iVTLBFoutlocatie = 130;
            clsSoapBVV = new Vtlb.vBVV.VtlbvBVV006();
            try
            {
                Vs.Uit.bvvWoonlastenStartCorrectie = 0;
                Vs.Uit.bvvWoonlastenEindeCorrectie = 0;
                // The service receives the whole input, the number of dependent children under 18
                // and the portal address from Vs.veExtra.
                VtlbSoapBvv = clsSoapBVV.BerekenBVV(Vs.Inv, iKndAfhankelijkOnder18, Vs.veExtra.urlBurgerportaal, Vs.bOutputDebugInfo);
                if (VtlbSoapBvv.Succes)
                {
                    // When the service has already corrected housing costs, the nominal excess is
                    // Parameter[40] minus the cap. Otherwise only costs above the cap count, e.g.
                    // 850 against a cap of 700 gives 150.
                    if (VtlbSoapBvv.WoonlastenGecorrigeerd)
                    {
                        kLocalLog.Log("woonlasten gecorrigeerd in BVV, tijdelijke variant");
                        cWoonkostenCorrectieNominaal = Vs.Parameter[40] - cMaxWoonkostenCorrectie;
                    }
                    else
                    {
                        kLocalLog.Log("geen woonlasten correctie in BVV, misschien in nominaal deel");
                        if (cHuurtoeslag > cMaxWoonkostenCorrectie) cWoonkostenCorrectieNominaal = cHuurtoeslag - cMaxWoonkostenCorrectie;
                    }
                    Vs.Uit.bvvWoonlastenCorrectiePermanent = VtlbSoapBvv.BvvWoonlastenCorrectiePermanent;
                    Vs.Uit.bvvWoonlastenCorrectie = VtlbSoapBvv.BvvWoonlastenCorrectieTijdelijk;
                }

                Vs.iVTLBFoutlocatie = 140;

                Vs.LocalLog("Bvv Gecorrigeerd95 Procent == " + kConv.DoubleToStr(VtlbSoapBvv.BvvGecorrigeerd95Procent, 2));
                Vs.LocalLog("Meldingen: '" + VtlbSoapBvv.Meldingen + "'");
                // The debtor BVV is the service's corrected 95% value; line breaks in its messages
                // become CR LF for display.
                Vs.Uit.bvvSchBeslagVrijeVoet = VtlbSoapBvv.BvvGecorrigeerd95Procent;
                Vs.Uit.bvvSchPortaalMeldingen = VtlbSoapBvv.Meldingen.Replace("\n", "\r\n");
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    Vs.Uit.bvvParPortaalMeldingen = VtlbSoapBvv.MeldingenPartner.Replace("\n", "\r\n");
                    // A "B" couple gets a separate partner BVV; for any other partner household
                    // the partner's value is added to the debtor's.
                    if (cGemeenGoed == "B")
                        Vs.Uit.bvvParBeslagVrijeVoet = VtlbSoapBvv.BvvGecorrigeerd95ProcentPartner;
                    else
                        Vs.Uit.bvvSchBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + VtlbSoapBvv.BvvGecorrigeerd95ProcentPartner;
                }
                // A failed call is turned into an exception after the messages have been stored,
                // so the messages are available on Vs.Uit when it propagates.
                if (!VtlbSoapBvv.Succes)
                {
                    throw new Exception(Vs.Uit.bvvSchPortaalMeldingen);
                }
            }
            finally
            {
                Vs.Inv.berBerekeningsversie = iBerVersie;
            }
            Vs.iVTLBFoutlocatie = 150;
            // Puts back the original housing input that was modified for the service call.
            Vs.Inv.algUitgServiceKosten = cAlgUitgServiceKosten;
            Vs.Inv.algUitgHuur = cAlgUitgHuur;
            Vs.Inv.algUitgHypotheek_Erfpacht = cAlgUitgHypotheek_Erfpacht;

            // Unknown partner income for a "B" couple with distribution cancels the nominal
            // housing excess.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                cWoonkostenCorrectieNominaal = 0;
            }

            // When the two BVVs differ by exactly 1, both become their average, e.g. 1000 and 999
            // both become 999.5.
            if (Math.Abs(Vs.Uit.bvvSchBeslagVrijeVoet - Vs.Uit.bvvParBeslagVrijeVoet) == 1)
            {
                double cAvgBVV = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet) / 2;
                Vs.LocalLog("Correctie BVV, precies 1 euro verschil");
                Vs.Uit.bvvSchBeslagVrijeVoet = cAvgBVV;
                Vs.Uit.bvvParBeslagVrijeVoet = cAvgBVV;
            }

            // The BVV counts towards the income deductions used in NominaalBedrag only when
            // distribution and taking part together both apply.
            if (bVerdeling && bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 160;
                cSchAftrekVanInkomen = cSchAftrekVanInkomen + Vs.Uit.bvvSchBeslagVrijeVoet;
                cParAftrekVanInkomen = cParAftrekVanInkomen + Vs.Uit.bvvParBeslagVrijeVoet;
            }
        }

        private static void CorIndividueleLasten()
        {
            Vs.sVTLBFoutlocatie = "CorIndividueleLasten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            Vs.LocalLog("Correctie individuele lasten");

            Vs.iVTLBFoutlocatie = 10;
            // Adds up the health care, housing and child budget corrections from the earlier steps
            // per person.
            Vs.Uit.nomSchCorrBVVtotaalCorrecties = Vs.Uit.bvvSchVerhogZKCorrectie + Vs.Uit.bvvSchVerhogWKCorrectie + Vs.Uit.nomSchKindBudgetCorrectie;
            Vs.Uit.nomParCorrBVVtotaalCorrecties = Vs.Uit.bvvParVerhogZKCorrectie + Vs.Uit.bvvParVerhogWKCorrectie + Vs.Uit.nomParKindBudgetCorrectie;
            // For a "B" couple with distribution the printed total norm is the sum of both halves;
            // otherwise it is the debtor's printed norm.
            if (cGemeenGoed == "B" && bVerdeling)
                Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk + Vs.Uit.bvvPar95BijstandsnormAfdruk;
            else
                Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;

            double cTotBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet;
            Vs.Uit.bvvTotBeslagVrijeVoet = cTotBeslagVrijeVoet;

            // Under the institution norm the total BVV is capped at that norm, and the
            // work-related car amounts no longer count.
            if ((bInrichtingsnormVanToepassing))
            {
                Vs.LocalLog("bInrichtingsnormVanToepassing");
                if (Vs.Uit.bvvTotBeslagVrijeVoet > Vs.Uit.bvvTot95BijstandsnormAfdruk)
                {
                    Vs.LocalLog("(bvvTotBeslagVrijeVoet) " + Vs.Uit.bvvTotBeslagVrijeVoet + " > " + Vs.Uit.bvvTot95BijstandsnormAfdruk + " (2/3 van toepasselijke bijstandsnorm)");
                    Vs.Uit.bvvTotBeslagVrijeVoet = Vs.Uit.bvvTot95BijstandsnormAfdruk;
                }
                Vs.Uit.inkSchWerkAutoTotaal = 0;
                Vs.Uit.inkParWerkAutoTotaal = 0;
            }

            Vs.Uit.inkTotWerkAutoTotaal = Vs.Uit.inkSchWerkAutoTotaal + Vs.Uit.inkParWerkAutoTotaal;

            double cMaxBeslagVrijeVoet = 0;

            // The BVV maximum is chosen by household: Parameter[44] or [43] with a partner,
            // Parameter[42] or [41] without one, the higher-numbered one when there is a dependent
            // child under 18.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 20;
                if (iKndAfhankelijkOnder18 > 0)
                {
                    cMaxBeslagVrijeVoet = Vs.Parameter[44];
                }
                else
                {
                    cMaxBeslagVrijeVoet = Vs.Parameter[43];
                }
            }
            else
            {
                Vs.iVTLBFoutlocatie = 30;
                if (iKndAfhankelijkOnder18 > 0)
                {
                    cMaxBeslagVrijeVoet = Vs.Parameter[42];
                }
                else
                {
                    cMaxBeslagVrijeVoet = Vs.Parameter[41];
                }
            }

            // The compensation head is the room between the BVV (minus the temporary housing
            // correction, plus work car amounts) and the printed 95% norm. It is taken from the
            // maximum when the BVV exceeds it and truncated to whole units; e.g. 1450.8 − 1200
            // gives 250.
            if (Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie + Vs.Uit.inkTotWerkAutoTotaal > cMaxBeslagVrijeVoet)
            {
                Vs.iVTLBFoutlocatie = 40;
                Vs.Uit.bvvMaxBeslagVrijeVoet = cMaxBeslagVrijeVoet;

                Vs.Uit.nomSchCorrBVVcompensatiekop = kFloat.Trunc((Vs.Uit.bvvMaxBeslagVrijeVoet - Vs.Uit.bvvTot95BijstandsnormAfdruk));
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 50;
                Vs.Uit.bvvMaxBeslagVrijeVoet = 0;
                Vs.Uit.nomSchCorrBVVcompensatiekop = kFloat.Trunc((Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie + Vs.Uit.inkTotWerkAutoTotaal - Vs.Uit.bvvTot95BijstandsnormAfdruk));
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            }

            // A negative compensation head is floored at 0.
            if (Vs.Uit.nomSchCorrBVVcompensatiekop < 0)
            {
                Vs.Uit.nomSchCorrBVVcompensatiekop = 0;
            }
            if (Vs.Uit.nomParCorrBVVcompensatiekop < 0)
            {
                Vs.Uit.nomParCorrBVVcompensatiekop = 0;
            }

            Vs.iVTLBFoutlocatie = 60;
            // The split factors become each person's BVV plus car amounts over the total, e.g. 900
            // and 600 give 0.6 and 0.4. When the total is zero, the factors from Inkomen stay and
            // a log line is written.
            if (cTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal != 0)
            {
                rSchFactor = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.inkSchWerkAutoTotaal) / (cTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal);
                rParFactor = (Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.inkParWerkAutoTotaal) / (cTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal);
            }
            else
            {
                kLocalLog.Log("individuele lasten: bvvTotBeslagVrijeVoet + inkTotWerkAutoTotaal is nul!", false, true);
            }

            // The condition holds when any of the health care, housing or child budget corrections
            // is requested. The debtor's total corrections minus the compensation head are then
            // split by the two factors.
            if (!(Vs.Inv.algCorrBVVziektekosten != TJaNee.jnJa && Vs.Inv.algCorrBVVwoonlasten != TJaNee.jnJa)
                || Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 70;
                kLocalLog.Log("individuele lasten naar rato Sch=" + rSchFactor + " Par=" + rParFactor);
                Vs.Uit.nomSchCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rSchFactor;
                Vs.Uit.nomParCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rParFactor;
            }
        }

        private static void CorExtraPensioengerechtigd()
        {
            Vs.sVTLBFoutlocatie = "CorExtraPensioengerechtigd";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            //Bepalen of gehuwden of ongehuwden samenwonenden met tenminste 1 pensioengerechtigde partner zijn
            //Dan wordt de BVV-norm verhoogd. En corectie nominaal bedrag.

            Vs.Uit.nomSchCorrBVV95NormPGL = 0;
            Vs.Uit.nomSchCorrBVV95Norm = 0;
            Vs.Uit.nomSchCorrBVVPGL = 0;
            Vs.Uit.nomParCorrBVVPGL = 0;
            Vs.Uit.algBVVcorrPGL = TJaNee.jnNee;


            // Couples not in an institution with at least one pensionable partner use
            // Parameter[75] + [79], or Parameter[74] + [78] when both are pensionable, at 95%.
            if (
                ((cGemeenGoed == "G" || cGemeenGoed == "B") &&
                (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa) &&
                (bPGL_schLeeftijd == true || bPGL_parLeeftijd == true))
                )
            {
                Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                kLocalLog.Log("Extra correctie pensioengerechtigd: paar minimaal 1 pensioengerechtigd");
                Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[75] + Vs.Parameter[79];
                if (bPGL_schLeeftijd == true && bPGL_parLeeftijd == true)
                    Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[74] + Vs.Parameter[78];

                Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Uit.nomSchCorrBVV95NormPGL * 0.95;

                // The correction is the gap between the pensionable norm and the ordinary 95% norm
                // from BeslagVrijeVoet, split by the factors for a "B" couple with distribution
                // and otherwise all on the debtor.
                Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;

                // The norms are always filled for display; the correction itself only when
                // algCorrBVVpgl is Ja.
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

            // A single pensionable debtor outside an institution uses 95% of Parameter[26] + [27]
            // against the ordinary norm.
            if (((cGemeenGoed == "O" || cGemeenGoed == "A") && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa) && (bPGL_schLeeftijd == true)))
            {
                Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                kLocalLog.Log("Extra correctie pensioengerechtigd: alleenstaande pensioengerechtigd");
                Vs.iVTLBFoutlocatie = 60;
                Vs.Uit.nomSchCorrBVV95NormPGL = (Vs.Parameter[26] + Vs.Parameter[27]) * 95 / 100;
                Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;
                if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                {
                    Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                }
            }
        }

        private static void Inkomen()
        {
            Vs.sVTLBFoutlocatie = "Inkomen";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double cTotaal = 0;

            // Net income components are copied from the input's Netto sub-values; gross values
            // follow further down.
            Vs.Uit.inkSchWerk = Vs.Inv.schInkWerkEx.Netto;
            Vs.Uit.inkSchUitkeringAOW = Vs.Inv.schInkAOWEx.Netto;
            Vs.Uit.inkSchUitkeringANW = Vs.Inv.schInkANWEx.Netto;
            Vs.Uit.inkSchUitkeringWW = Vs.Inv.schInkWWEx.Netto;
            Vs.Uit.inkSchUitkeringWWB = Vs.Inv.schInkWWBEx.Netto;
            Vs.Uit.inkSchUitkeringWAO = Vs.Inv.schInkWAOEx.Netto;
            Vs.Uit.inkSchUitkeringOverig = Vs.Inv.schInkUitkeringOverigeEx.Netto;
            Vs.Uit.inkSchAndereInkomensVT = Vs.Inv.schInkNettoOverigeVTEx.Netto;

            // The components that include holiday pay are grossed up to a full base: e.g. with
            // Parameter[114] = 8, a net sum of 920 gives 920 / 92 × 100 = 1000, and holiday pay
            // 0.08 × 1000 = 80.
            cTotaal = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
            cTotaal = cTotaal / (100 - Vs.Parameter[114]) * 100;
            // A manually entered holiday pay amount overrides the computed one.
            if ((Vs.Inv.schInkHandmatigeInvoerVT > 0))
            {
                Vs.Uit.inkSchVakantiegeld = Vs.Inv.schInkHandmatigeInvoerVT;
            }
            else
            {
                Vs.Uit.inkSchVakantiegeld = cVakGeldParam * cTotaal;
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
            // The driver allowance is the fixed Parameter[70] when the input flag is Ja, not an
            // amount from the input.
            if (Vs.Inv.schInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
            else
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = 0;

            Vs.Uit.inkSchOverigNietVoorBvv = Vs.Inv.schInkOverigNietVoorBvv;

            // Components are rounded before they are summed, so the totals below are sums of
            // rounded values.
            RondAllesAf();

            // The total before the arrangement, excluding holiday pay, sums every income component
            // including the fixed driver allowance.
            Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT + Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen + Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen + Vs.Uit.inkSchBelastingteruggaven + Vs.Uit.inkSchKinderalimentatie + Vs.Uit.inkSchGeschatteEindejaarsuitkering + Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden + Vs.Uit.inkSchAndereInkomens + Vs.Uit.inkSchThuiswerkvergoeding + Vs.Uit.inkSchRepresentatiekostenvergoeding + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;

            if ((Vs.Inv.schPartnerAanwezig == TJaNee.jnJa))
            {
                // The debtor's net car-benefit amount is only added when a partner is present; for
                // the partner it is part of the sum below.
                Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Inv.schInkNettoNadeelBijtellingAutoBedrag;
            }

            // Holiday pay is added on top of the ex-holiday total; the car allowance is then taken
            // off for the amount used in distribution.
            Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkSchVakantiegeld;

            Vs.Uit.inkSchAftrekAuto = Vs.Uit.inkSchTegemoetAutokosten;
            Vs.Uit.inkSchTotaalVoorVerdeling = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.inkSchAftrekAuto;
            // Work-related car amounts from both kinds of work are combined; CorIndividueleLasten
            // adds them to the BVV when setting the factors.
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
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                // The partner's income is built the same way as the debtor's, including the
                // holiday-pay gross-up and the manual override.
                Vs.iVTLBFoutlocatie = 30;
                Vs.Uit.inkParWerk = Vs.Inv.parInkWerkEx.Netto;
                Vs.Uit.inkParUitkeringAOW = Vs.Inv.parInkAOWEx.Netto;
                Vs.Uit.inkParUitkeringANW = Vs.Inv.parInkANWEx.Netto;
                Vs.Uit.inkParUitkeringWW = Vs.Inv.parInkWWEx.Netto;
                Vs.Uit.inkParUitkeringWWB = Vs.Inv.parInkWWBEx.Netto;
                Vs.Uit.inkParUitkeringWAO = Vs.Inv.parInkWAOEx.Netto;
                Vs.Uit.inkParUitkeringOverig = Vs.Inv.parInkUitkeringOverigeEx.Netto;
                Vs.Uit.inkParAndereInkomensVT = Vs.Inv.parInkNettoOverigeVTEx.Netto;
                cTotaal = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
                cTotaal = cTotaal / (100 - Vs.Parameter[114]) * 100;
                if ((Vs.Inv.parInkHandmatigeInvoerVT > 0))
                {
                    Vs.Uit.inkParVakantiegeld = Vs.Inv.parInkHandmatigeInvoerVT;
                }
                else
                {
                    Vs.Uit.inkParVakantiegeld = cVakGeldParam * cTotaal;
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

                Vs.Uit.inkParTotaalVoorRegelingExVT = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT + Vs.Uit.inkParWerkZonderAfzVG + Vs.Uit.inkParUitkeringZW + Vs.Uit.inkParPensioen + Vs.Uit.inkParOverigeNettoZonderAfzVG + Vs.Uit.inkParOverige + Vs.Uit.inkParTegemoetAutokosten + Vs.Uit.inkParHeffingskortingen + Vs.Uit.inkParBelastingteruggaven + Vs.Uit.inkParKinderalimentatie + Vs.Uit.inkParGeschatteEindejaarsuitkering + Vs.Uit.inkParAlimentatie + Vs.Uit.inkParOnderverhuur + Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens + Vs.Uit.inkParThuiswerkvergoeding + Vs.Uit.inkParRepresentatiekostenvergoeding + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs + Vs.Inv.parInkNettoNadeelBijtellingAutoBedrag + Vs.Uit.inkParOverigNietVoorBvv;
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

            // Provisional split: half and half when the combined distribution income is positive,
            // otherwise everything on the debtor. CorIndividueleLasten replaces these unless its
            // denominator is zero.
            rSchFactor = 1;
            rParFactor = 0;

            if (Vs.Uit.inkSchTotaalVoorVerdeling + Vs.Uit.inkParTotaalVoorVerdeling > 0)
            {
                Vs.iVTLBFoutlocatie = 70;
                rSchFactor = 0.5;
                rParFactor = 0.5;
            }

            // With community of property the partner's totals move onto the debtor and the partner
            // totals become 0, so the joint total equals the debtor's.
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
                // In every other household the joint total is just the debtor's total; the partner
                // total is kept separately.
                Vs.Uit.inkGezTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling;
                Vs.Uit.inkGezTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT;
            }
        }

        private static void CorWoonlasten()
        {
            Vs.sVTLBFoutlocatie = "CorWoonlasten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            int iAantalPersonen = 0;

            double fHuur = 0;
            double fHypBedrag = 0;
            double fServiceKosten = 0;
            double fNormwoonBedag = 0;
            double fBVVCorrectie = 0;
            double fHuurtoeslag = 0;

            bool bGehuwd = false;

            double cMaxHuurOfHypotheek = 0;

            fHypBedrag = 0;
            // Household size counts the debtor, each listed child and a present partner.
            iAantalPersonen = 1; //schuldenaar
            bGehuwd = false;
            Vs.Uit.bvvSchVerhogWKCorrectie = 0;
            Vs.Uit.bvvParVerhogWKCorrectie = 0;

            Vs.Uit.algBVVcorrWoonlasten = Vs.Inv.algCorrBVVwoonlasten;
            Vs.LocalLog("Correctie individuele lasten - Correctie woonlasten");

            iAantalPersonen += Vs.Inv.kndInwonendAantal;

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                iAantalPersonen += 1;
                bGehuwd = true;
            }

            Vs.Uit.bvvAlgMaxServiceKosten = Vs.Parameter[115];
            // Service costs are capped at Parameter[115], which is also stored for display.
            if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115]) fServiceKosten = Vs.Parameter[115]; else fServiceKosten = Vs.Inv.algUitgServiceKosten;

            // Norm housing amount: Parameter[106] for a pensionable single person, Parameter[105]
            // for other single persons and most larger households, Parameter[107] only with a
            // partner where both are pensionable.
            if (iAantalPersonen == 1 && bPGL_schLeeftijd == true) fNormwoonBedag = Vs.Parameter[106];
            if (iAantalPersonen == 1 && bPGL_schLeeftijd == false) fNormwoonBedag = Vs.Parameter[105];
            if (iAantalPersonen > 1)
            {
                Vs.iVTLBFoutlocatie = 25;
                if ((bGehuwd == true) && (bPGL_schLeeftijd == true && bPGL_parLeeftijd == true))
                    fNormwoonBedag = Vs.Parameter[107];
                else
                    fNormwoonBedag = Vs.Parameter[105];
            }

            // Bepaal woonlastenCorrectie
            if (Vs.Inv.algUitgHuur > 0)
            {
                Vs.iVTLBFoutlocatie = 40;
                // Rent path: rent plus capped service costs, capped by the age-dependent maximum,
                // minus the norm and both housing allowances. E.g. 700 + 50 = 750 capped to 720,
                // minus 250 and 200, gives 270.
                fHuur = Vs.Inv.algUitgHuur + fServiceKosten;
                Vs.Uit.bvvSchVerhogWKServiceKosten = fServiceKosten;
                Vs.Uit.bvvSchVerhogWKHuur = fHuur;
                Vs.iVTLBFoutlocatie = 42;
                if (Vs.Uit.schLeeftijd < chkLeeftijd21)
                {
                    if ((fHuur > Vs.Parameter[88])) fHypBedrag = Vs.Parameter[88]; else fHypBedrag = fHuur;
                }
                else
                {
                    if ((fHuur > Vs.Parameter[87])) fHypBedrag = Vs.Parameter[87]; else fHypBedrag = fHuur;
                }
                Vs.Uit.bvvSchVerhogWKHuurMax = fHypBedrag;
                Vs.iVTLBFoutlocatie = 44;
                fHuurtoeslag = Vs.Inv.schInkHuurtoeslag + Vs.Inv.parInkHuurtoeslag;
                Vs.Uit.bvvParVerhogWKHuur = 0;

                Vs.Uit.bvvSchVerhogWKHuurtoeslag = fHuurtoeslag;
                Vs.Uit.bvvParVerhogWKHuurtoeslag = 0;

                fBVVCorrectie = fHypBedrag - fNormwoonBedag - fHuurtoeslag;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 50;
                // Owner path: mortgage plus Parameter[117] percent of the WOZ value, capped the
                // same way, minus the norm; housing allowance is not taken off here.
                double fEWOverig = (Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117]) / 100;
                fHypBedrag = Vs.Inv.algUitgHypotheek_Erfpacht + fEWOverig;
                Vs.Uit.bvvSchVerhogWKEWWOZWaarde = Vs.Inv.algUitgWOZWaarde;
                Vs.Uit.bvvSchVerhogWKEWPercentage = Vs.Parameter[117];
                Vs.Uit.bvvSchVerhogWKEWOverig = fEWOverig;
                Vs.Uit.bvvSchVerhogWKHypotheek = fHypBedrag;
                Vs.iVTLBFoutlocatie = 51;
                if (Vs.Uit.schLeeftijd < chkLeeftijd21)
                {
                    if ((fHypBedrag > Vs.Parameter[88])) cMaxHuurOfHypotheek = Vs.Parameter[88]; else cMaxHuurOfHypotheek = fHypBedrag;
                }
                else
                {
                    if ((fHypBedrag > Vs.Parameter[87])) cMaxHuurOfHypotheek = Vs.Parameter[87]; else cMaxHuurOfHypotheek = fHypBedrag;
                }
                Vs.Uit.bvvSchVerhogWKHypotheekMax = cMaxHuurOfHypotheek;
                // The WOZ-based part is stored as the service-cost output on this path.
                fServiceKosten = fEWOverig;
                fBVVCorrectie = cMaxHuurOfHypotheek - fNormwoonBedag;
            }

            Vs.iVTLBFoutlocatie = 55;
            Vs.Uit.bvvSchVerhogWKServiceKosten = fServiceKosten;
            Vs.Uit.bvvParVerhogWKServiceKosten = 0;
            Vs.Uit.bvvSchVerhogWKMinNormhuur = fNormwoonBedag;
            Vs.Uit.bvvParVerhogWKMinNormhuur = 0;
            // The correction is only applied when requested and nobody is in an institution; with
            // an institution it is zeroed and the output flag is set to Nee.
            if (Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa)
            {
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa || Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                {
                    Vs.LocalLog("Correctie individuele lasten - Geen correctie woonlasten vanwege schuldenaar of eventuele partner in een inrichting)");
                    Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                    Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    Vs.Uit.algBVVcorrWoonlasten = TJaNee.jnNee;
                }
                else
                {
                    if (cGemeenGoed == "B" && bVerdeling)
                    {
                        Vs.Uit.bvvSchVerhogWKCorrectie = fBVVCorrectie;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    }
                    else
                    {
                        Vs.Uit.bvvSchVerhogWKCorrectie = fBVVCorrectie;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    }
                }

            }
            Vs.iVTLBFoutlocatie = 60;
            // Unknown partner income for a "B" couple with distribution cancels the housing
            // correction.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                Vs.Uit.bvvParVerhogWKCorrectie = 0;
            }

        }

        private static void CorKindGebondenbudget()
        {
            Vs.sVTLBFoutlocatie = "CorKindGebondenbudget";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double cKindBudget = 0;
            double cAftrekKindBudget = 0;
            double cLeeftijd = 0;

            int fGebDatum = 0;

            int fYear = 0;
            int fMonth = 0;
            int fDay = 0;

            int fCurDate = 0;
            int fMaxDate = 0;
            int fMinDate = 0;

            bool doAdd = false;

            int iKindTeller = 0;

            Vs.Uit.nomSchKindBudgetCorrectie = 0;
            Vs.Uit.nomParKindBudgetCorrectie = 0;

            Vs.Uit.algBVVcorrKindgebondenbudget = Vs.Inv.algCorrBVVkindgebondenbudget;

            // The per-child budget is only computed when at least one child is under 18; otherwise
            // the corrections stay 0.
            if (bKindOnder18 == true)
            {
                Vs.LocalLog("Correctie individuele lasten - Correctie kindgebonden budget");

                cKindBudget = 0;
                cAftrekKindBudget = 0;
                cLeeftijd = 0;

                iKindTeller = 0;
                int i = 1;
                while (i <= Vs.Inv.kndInwonendAantal)
                {
                    doAdd = false;

                    // The birth date is moved to the first of its month before computing age, and
                    // the birthday in the calculation year is compared with the calculation month
                    // (fCurDate is its first day, fMinDate its last day).
                    fGebDatum = Vs.Kinders[i - 1].GeboorteDatum;
                    fYear = kDatumTijd.GeefJaar(fGebDatum);
                    fMonth = kDatumTijd.GeefMaand(fGebDatum);
                    fDay = kDatumTijd.GeefDag(fGebDatum);

                    fGebDatum = kDatumTijd.GeefDatum(fYear, fMonth, 1);

                    fYear = kDatumTijd.GeefJaar(Vs.iGewensteBerekeningsDatum);
                    fMaxDate = kDatumTijd.GeefDatum(fYear, fMonth, fDay);
                    fMonth = kDatumTijd.GeefMaand(Vs.iGewensteBerekeningsDatum);
                    fMinDate = kDatumTijd.GeefDatum(fYear, fMonth, kDatumTijd.DagenInMaand(fMonth, fYear));
                    fCurDate = kDatumTijd.GeefDatum(fYear, fMonth, 1);

                    cLeeftijd = VTLBFuncties.Leeftijd(fGebDatum, Vs.iGewensteBerekeningsDatum);

                    Vs.LocalLog("KGB Kind#" + iKindTeller + 1 + " Geboren op " + kConv.DatumToStr(Vs.Kinders[i - 1].GeboorteDatum) + " Leeftijd=" + cLeeftijd + " Volgende kalendermaand=" + kConv.DatumToStr(fMinDate) + ".");

                    // A child born in the calculation month is left out, and an 18-year-old whose
                    // birthday this year falls outside the calculation month is left out as well.
                    if (cLeeftijd <= 18)
                    {
                        doAdd = true;
                        if (cLeeftijd == 0 && fGebDatum == fCurDate)
                        {
                            doAdd = false;
                            Vs.LocalLog("geboren in huidige maand.");
                        }
                        if (cLeeftijd == 18 && (fMaxDate < fCurDate || fMaxDate > fMinDate))
                        {
                            doAdd = false;
                            Vs.LocalLog("voor huidige maand al 18 geworden.");
                        }

                        if (doAdd)
                        {
                            // The first four counted children get Parameter[162] to [165] in turn,
                            // and every further child gets Parameter[166].
                            if (iKindTeller < 4)
                                cKindBudget = cKindBudget + Vs.Parameter[162 + iKindTeller];
                            else
                                cKindBudget = cKindBudget + Vs.Parameter[166];

                            // Children above 12, or exactly 12 with a birthday outside the
                            // calculation month, add Parameter[167]; above 16 under the same rule,
                            // Parameter[168] instead.
                            if (cLeeftijd > 12 || (cLeeftijd == 12 && (fMaxDate < fCurDate || fMaxDate > fMinDate)))
                            {
                                Vs.LocalLog("Ouder dan 12 of al voor huidige maand 12 geworden.");
                                if (cLeeftijd > 16 || (cLeeftijd == 16 && (fMaxDate < fCurDate || fMaxDate > fMinDate)))
                                {
                                    cAftrekKindBudget = cAftrekKindBudget + Vs.Parameter[168];
                                    Vs.LocalLog("Ouder dan 16 of al voor huidige maand 16 geworden.");
                                }
                                else
                                {
                                    cAftrekKindBudget = cAftrekKindBudget + Vs.Parameter[167];
                                }
                            }
                            iKindTeller = iKindTeller + 1;
                        }
                    }

                    i = (i + 1);
                }

                // A single parent with dependent children, not flagged as having allowance
                // partners, gets Parameter[159] on top when the budget is positive.
                if ((cGemeenGoed == "O" && Vs.Inv.schToeslagPartners != TJaNee.jnJa) && cKindBudget + cAftrekKindBudget > 0)
                    cKindBudget = cKindBudget + cAftrekKindBudget + Vs.Parameter[159];
                else
                    cKindBudget = cKindBudget + cAftrekKindBudget;

                Vs.LocalLog("CorKinderOpvang cKindBudget=" + cKindBudget);

                // Any fraction is rounded up to the next whole unit, e.g. 1234.01 becomes 1235.
                if (kFloat.Frac(cKindBudget) > 0)
                    cKindBudget = (int)cKindBudget + 1;

                Vs.LocalLog("CorKinderOpvang cKindBudget afgerond=" + cKindBudget);

                double cKindBudgetOntvangen = 0.0;
                double cKindBudgetCorrectie = 0.0;

                // The correction is the maximum budget minus what both partners received, put on
                // the debtor only when the correction is requested.
                cKindBudgetOntvangen = Vs.Inv.schInkKindBudget + Vs.Inv.parInkKindBudget;

                cKindBudgetCorrectie = cKindBudget - cKindBudgetOntvangen;

                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.Uit.nomSchKindBudgetMaximaal = cKindBudget;
                    Vs.Uit.nomSchKindBudgetOntvangen = cKindBudgetOntvangen;
                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = cKindBudgetCorrectie;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }
                    // Unknown partner income for a "B" couple with distribution cancels the
                    // correction.
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = 0;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }

                }
                else
                {
                    Vs.Uit.nomSchKindBudgetMaximaal = cKindBudget;
                    Vs.Uit.nomSchKindBudgetOntvangen = cKindBudgetOntvangen;
                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = cKindBudgetCorrectie;
                        Vs.Uit.nomParKindBudgetCorrectie = 0;
                    }

                }
            }

        }

        private static void CorKinderOpvang()
        {
            Vs.sVTLBFoutlocatie = "CorKinderOpvang";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            // Childcare only counts when it is marked necessary; the debtor's costs are reduced by
            // all four childcare allowances of both partners.
            if (Vs.Inv.schUitgKinderopvangNoodzaak == TJaNee.jnJa)
            {
                Vs.Uit.nomSchKinderopvangTotaleKosten = Vs.Inv.schUitgKinderopvangKosten;
                Vs.Uit.nomParKinderopvangTotaleKosten = 0;

                Vs.Uit.nomSchKinderOpvangTegemoetkoming = Vs.Inv.schInkKinderopvangtoeslag + Vs.Inv.parInkKinderopvangtoeslag + (Vs.Inv.schInkKinderopvangtoeslagRijk + Vs.Inv.parInkKinderopvangtoeslagRijk);
                Vs.Uit.nomParKinderOpvangTegemoetkoming = 0;

                Vs.iVTLBFoutlocatie = 10;
                // A "B" couple with distribution splits the net cost by the final factors;
                // otherwise it all goes to the debtor.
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

            // Unknown partner income for a "B" couple with distribution cancels the childcare
            // correction.
            if (cGemeenGoed == "B" && bVerdeling && Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                Vs.Uit.nomSchKinderopvangCorrectie = 0;
                Vs.Uit.nomParKinderopvangCorrectie = 0;
            }

            // Negative childcare corrections (allowances above costs) are floored at 0.
            if (Vs.Uit.nomSchKinderopvangCorrectie < 0)
            {
                Vs.Uit.nomSchKinderopvangCorrectie = 0;
            }
            if (Vs.Uit.nomParKinderopvangCorrectie < 0)
            {
                Vs.Uit.nomParKinderopvangCorrectie = 0;
            }
        }

        private static void NominaalBedrag()
        {
            Vs.sVTLBFoutlocatie = "NominaalBedrag";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            int iMaand = 0;

            // The housing excess from BeslagVrijeVoet is split by the factors for a "B" couple
            // with distribution; otherwise it all goes to the debtor.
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
            Vs.Uit.nomSchReserveringstoeslag = 0;
            Vs.Uit.nomParReserveringstoeslag = 0;
            // iMaand is a parameter index: 83 when both partners are in an institution, otherwise
            // 82.
            if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                iMaand = 83;
            else
                iMaand = 82;
            // With distribution, each person in an institution gets a sixth of the parameter,
            // halved, e.g. 600 / 6 / 2 = 50.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;
                if (bSamenInRegeling == false)
                {
                    Vs.iVTLBFoutlocatie = 12;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) Vs.Uit.nomSchReserveringstoeslag = (Vs.Parameter[iMaand] * 1 / 6) / 2;
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa) Vs.Uit.nomParReserveringstoeslag = (Vs.Parameter[iMaand] * 1 / 6) / 2;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 14;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) Vs.Uit.nomSchReserveringstoeslag = (Vs.Parameter[iMaand] * 1 / 6) / 2;
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa) Vs.Uit.nomParReserveringstoeslag = (Vs.Parameter[iMaand] * 1 / 6) / 2;
                }
            }
            else
            {
                Vs.iVTLBFoutlocatie = 20;
                // Otherwise only a debtor in an institution gets a full sixth; with community of
                // property it uses index iMaand, and any other household uses Parameter[82].
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    if (cGemeenGoed == "G") Vs.Uit.nomSchReserveringstoeslag = (Vs.Parameter[iMaand] * 1 / 6); else Vs.Uit.nomSchReserveringstoeslag = (Vs.Parameter[82] * 1 / 6);
                }

            }
            // The work supplement Parameter[69] goes to each working person with distribution;
            // otherwise to the debtor, with a second supplement added for a working partner under
            // community of property.
            if (bSchWerk == true || bParWerk == true)
            {
                Vs.iVTLBFoutlocatie = 30;
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 32;
                    if (bSchWerk == true && bParWerk == true)
                    {
                        Vs.iVTLBFoutlocatie = 38;
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                        Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
                    }
                    if (bSchWerk == true && bParWerk == false) Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                    if (bSchWerk == false && bParWerk == true) Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 50;
                    if (bSchWerk == true) Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
                    if ((cGemeenGoed == "G" && bParWerk == true)) Vs.Uit.nomSchArbeidstoeslag = Vs.Uit.nomSchArbeidstoeslag + Vs.Parameter[69];
                }
            }

            Vs.iVTLBFoutlocatie = 60;

            // The housing excess only counts when the input asks for a correction of housing costs
            // above the maximum.
            if (Vs.Inv.algUitgCorrWoonkostenBovenMax != TJaNee.jnJa)
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = 0;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
            }

            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = Vs.Inv.parUitgAndereReiskosten;
            }
            else
            {
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten + Vs.Inv.parUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = 0;
            }


            // These four amounts are rounded before the totals, so the nominal sums use rounded
            // values.
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);

            Vs.iVTLBFoutlocatie = 70;
            // Each nominal total adds all corrections and subtracts the housing costs below the
            // minimum.
            Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchArbeidstoeslag + Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomSchWoonkostMaxHuurtoeslag - Vs.Uit.nomSchWoonkostenOnderMinimum + Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchAlimentatieCorrectie + Vs.Uit.nomSchOverigeCorrecties + Vs.Uit.nomSchBeschermBudgetCorrectie + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;

            Vs.iVTLBFoutlocatie = 80;
            Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParArbeidstoeslag + Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomParWoonkostMaxHuurtoeslag - Vs.Uit.nomParWoonkostenOnderMinimum + Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParAlimentatieCorrectie + Vs.Uit.nomParOverigeCorrecties + Vs.Uit.nomParBeschermBudgetCorrectie + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;

            Vs.iVTLBFoutlocatie = 100;
            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnNee;

            // The transfer between partners only applies with distribution and taking part
            // together. Both incomes are reduced by all deductions and floored at 0.
            if (bVerdeling == true && bSamenInRegeling == true)
            {
                Vs.iVTLBFoutlocatie = 110;

                Vs.iVTLBFoutlocatie = 120;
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
                double cInkomenSchuldenaar = Vs.Uit.inkSchTotaalVoorRegeling - cSchAftrekVanInkomen;
                double cInkomenPartner = Vs.Uit.inkParTotaalVoorRegeling - cParAftrekVanInkomen;

                if (cInkomenSchuldenaar < 0) cInkomenSchuldenaar = 0;
                if (cInkomenPartner < 0) cInkomenPartner = 0;

                Vs.iVTLBFoutlocatie = 185;
                double cTotaleOverHeveling = 0;


                // When only the debtor has income left, the transfer is the partner's nominal
                // amounts minus the partner's income above its BVV. E.g. 300 − 100 = 200 comes out
                // of the debtor's remaining income, capped at that income, and the indicator is
                // set when the cap bites.
                if (cInkomenSchuldenaar > 0 && cInkomenPartner <= 0)
                {
                    // Schuldenaar wel, partner niet, berekningen volgens voorbeeld A
                    // 1) A-B.  Als A-B negatief dan wederkerige overheveling.
                    double cInkBVVpar = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.bvvParBeslagVrijeVoet;
                    if (cInkBVVpar < 0) cInkBVVpar = 0;
                    //2) A-(UB+UC) Als A-(UB-UC) negatief dan wederkerige overheveling
                    double cAftrekNomBedragenVoorPartner = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParWoonkostMaxHuurtoeslag + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
                    cTotaleOverHeveling = cAftrekNomBedragenVoorPartner - cInkBVVpar;

                    if (cTotaleOverHeveling > 0)
                    {
                        if (cInkomenSchuldenaar < cTotaleOverHeveling)
                        {
                            cTotaleOverHeveling = cInkomenSchuldenaar;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                            cInkomenSchuldenaar = cInkomenSchuldenaar - cTotaleOverHeveling;
                    }
                    else
                        cTotaleOverHeveling = 0;
                }

                Vs.iVTLBFoutlocatie = 190;
                double cGezamenlijkeOverheveling = 0;

                // The mirror case: only the partner has income left, and the debtor's nominal
                // amounts are covered from it.
                if (cInkomenPartner > 0 && cInkomenSchuldenaar <= 0)
                {
                    // Partner wel, schuldenaar niet, berekningen volgens voorbeeld B

                    // 1) B-A.  Als B-A negatief dan wederkerige overheveling

                    double cInkBVVsch = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.bvvSchBeslagVrijeVoet;
                    if (cInkBVVsch < 0) cInkBVVsch = 0;
                    //2) Hetzelfde als bij A maar dan omgekeerd
                    double cAftrekNomBedragenVoorSchuldenaar = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchWoonkostMaxHuurtoeslag + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
                    cGezamenlijkeOverheveling = cAftrekNomBedragenVoorSchuldenaar - cInkBVVsch;

                    if (cGezamenlijkeOverheveling > 0)
                    {
                        if (cInkomenPartner < cGezamenlijkeOverheveling)
                        {
                            cGezamenlijkeOverheveling = cInkomenPartner;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                            cInkomenPartner = cInkomenPartner - cGezamenlijkeOverheveling;
                    }
                    else
                        cGezamenlijkeOverheveling = 0;
                }

                // Each transfer is recorded on the side that receives it, then moved between the
                // two nominal totals: the debtor's goes up by the partner transfer and down by its
                // own, and the partner's the other way round.
                Vs.Uit.nomSchTotaleOverheveling = cGezamenlijkeOverheveling;
                Vs.Uit.nomParTotaleOverheveling = cTotaleOverHeveling;

                Vs.iVTLBFoutlocatie = 195;

                Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchNominaalBedrag - Vs.Uit.nomSchTotaleOverheveling + Vs.Uit.nomParTotaleOverheveling;
                Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParNominaalBedrag - Vs.Uit.nomParTotaleOverheveling + Vs.Uit.nomSchTotaleOverheveling;
            }
        }

        private static void VrijTeLaten()
        {
            Vs.sVTLBFoutlocatie = "VrijTeLaten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double cNorm = 0;
            double cFactorM = 0;
            double cSchVakGeldBesch = 0;
            double cParVakGeldBesch = 0;

            // BVV plus nominal amount, floored at the BVV itself, so a negative nominal amount
            // cannot bring a person below their BVV.
            Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.nomSchNominaalBedrag;
            Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.nomParNominaalBedrag;

            if (Vs.Uit.vtlbSchBVVPlusNomBedrag < Vs.Uit.bvvSchBeslagVrijeVoet) Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet;
            if (Vs.Uit.vtlbParBVVPlusNomBedrag < Vs.Uit.bvvParBeslagVrijeVoet) Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet;

            Vs.iVTLBFoutlocatie = 10;

            double cSchInkomen = Vs.Uit.inkSchTotaalVoorRegelingExVT;
            double cParInkomen = Vs.Uit.inkParTotaalVoorRegelingExVT;

            // With manual holiday pay, the base is 0.95 / fraction × the manual amount. E.g. 80
            // with a fraction of 0.08 gives 950; the income is then rebuilt from that base plus
            // the components without holiday pay.
            if (Vs.Inv.schInkHandmatigeInvoerVT > 0)
            {
                cSchVakGeldBesch = 0.95 / cVakGeldParam * Vs.Inv.schInkHandmatigeInvoerVT;
                cSchInkomen = cSchVakGeldBesch + Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen + Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen + Vs.Uit.inkSchBelastingteruggaven + Vs.Uit.inkSchKinderalimentatie + Vs.Uit.inkSchGeschatteEindejaarsuitkering + Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden + Vs.Uit.inkSchAndereInkomens + Vs.Uit.inkSchThuiswerkvergoeding + Vs.Uit.inkSchRepresentatiekostenvergoeding + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;
            }
            else
            {
                // Without manual holiday pay, the base is the sum of the components that carry
                // holiday pay.
                cSchVakGeldBesch = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
            }

            if (Vs.Inv.parInkHandmatigeInvoerVT > 0)
            {
                cParVakGeldBesch = 0.95 / cVakGeldParam * Vs.Inv.parInkHandmatigeInvoerVT;
                cParInkomen = cParVakGeldBesch + Vs.Uit.inkParWerkZonderAfzVG + Vs.Uit.inkParUitkeringZW + Vs.Uit.inkParPensioen + Vs.Uit.inkParOverigeNettoZonderAfzVG + Vs.Uit.inkParOverige + Vs.Uit.inkParTegemoetAutokosten + Vs.Uit.inkParHeffingskortingen + Vs.Uit.inkParBelastingteruggaven + Vs.Uit.inkParKinderalimentatie + Vs.Uit.inkParGeschatteEindejaarsuitkering + Vs.Uit.inkParAlimentatie + Vs.Uit.inkParOnderverhuur + Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens + Vs.Uit.inkParThuiswerkvergoeding + Vs.Uit.inkParRepresentatiekostenvergoeding + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs + Vs.Uit.inkParOverigNietVoorBvv;
            }
            else
            {
                cParVakGeldBesch = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
            }

            // Outside a "B" couple taking part together the partner base is dropped, and under
            // community of property it is added to the debtor's.
            if (cGemeenGoed != "B" || !bSamenInRegeling)
            {
                if (cGemeenGoed == "G") cSchVakGeldBesch = cSchVakGeldBesch + cParVakGeldBesch;
                cParVakGeldBesch = 0;
            }

            double cBVV95SchVG = 0;
            double cBVV95ParVG = 0;

            // For a "B" couple with distribution, each side's share of the 95% norm is half of the
            // other's norm, truncated to cents and capped by that person's income. With unknown
            // partner income, the partner gets the full half.
            if (cGemeenGoed == "B" && bVerdeling && bSamenInRegeling == false)
            {
                Vs.iVTLBFoutlocatie = 90;

                double half = (kFloat.Trunc((Vs.Uit.bvvSch95Bijstandsnorm / 2) * 100)) / 100;
                if (cParInkomen > half) cBVV95ParVG = half; else cBVV95ParVG = cParInkomen;

                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    cBVV95ParVG = half;
                }

                half = (kFloat.Trunc((Vs.Uit.bvvPar95Bijstandsnorm / 2) * 100)) / 100;
                if (cSchInkomen > half) cBVV95SchVG = half; else cBVV95SchVG = cSchInkomen;
            }

            if (cGemeenGoed == "B" && bVerdeling && bSamenInRegeling == true)
            {
                Vs.iVTLBFoutlocatie = 100;

                double half = (kFloat.Trunc((Vs.Uit.bvvSch95Bijstandsnorm / 2) * 100)) / 100;
                if (cParInkomen >= half) cBVV95ParVG = half; else cBVV95ParVG = cParInkomen;

                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    cBVV95ParVG = half;
                }

                half = (kFloat.Trunc((Vs.Uit.bvvPar95Bijstandsnorm / 2) * 100)) / 100;
                if (cSchInkomen >= half) cBVV95SchVG = half; else cBVV95SchVG = cSchInkomen;
            }

            // A second pass caps both shares at the untruncated half of the norm.
            if (cGemeenGoed == "B" && bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 110;
                double half = Vs.Uit.bvvSch95Bijstandsnorm / 2;
                if (cBVV95ParVG > half)
                {
                    if (cParInkomen > half) cBVV95ParVG = half; else cBVV95ParVG = cParInkomen;

                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        cBVV95ParVG = half;
                    }
                }
                half = Vs.Uit.bvvPar95Bijstandsnorm / 2;
                if (cBVV95SchVG > half)
                {
                    if (cSchInkomen > half) cBVV95SchVG = half; else cBVV95SchVG = cSchInkomen;
                }
            }

            VTLBFuncties.lokRondAf2(ref cBVV95ParVG);
            VTLBFuncties.lokRondAf2(ref cBVV95SchVG);

            // The debtor's withholding base is the 95% norm minus the partner's share, capped at
            // the debtor's base, divided by 0.95, times the holiday fraction. E.g. 1200 − 600 =
            // 600 gives 600 / 0.95 × 0.08 × 0.95 = 48.00, or 50.53 with a work supplement.
            cNorm = Vs.Uit.bvvSch95Bijstandsnorm - cBVV95ParVG;

            if (cSchVakGeldBesch < cNorm) cNorm = cSchVakGeldBesch;

            cFactorM = 0.95;

            cNorm = (cNorm / cFactorM);

            double ArbeidstoeslagSchuldenaarFactorM = 0.95;
            // With a work supplement the factor is 1, so 0.95 no longer cancels the earlier
            // division.
            if (Vs.Uit.nomSchArbeidstoeslag > 0) ArbeidstoeslagSchuldenaarFactorM = 1;

            Vs.Uit.vtlbSchInhoudVakantieGeld = ArbeidstoeslagSchuldenaarFactorM * (cVakGeldParam * cNorm);


            Vs.iVTLBFoutlocatie = 20;

            // The partner's withholding mirrors the debtor's, using the partner norm and the
            // debtor's share.
            cNorm = Vs.Uit.bvvPar95Bijstandsnorm - cBVV95SchVG;

            if (cParVakGeldBesch < cNorm) cNorm = cParVakGeldBesch;

            cFactorM = 0.95;

            cNorm = (cNorm / cFactorM);

            double ArbeidstoeslagPartnerFactorM = 0.95;
            if (Vs.Uit.nomParArbeidstoeslag > 0) ArbeidstoeslagPartnerFactorM = 1;

            Vs.Uit.vtlbParInhoudVakantieGeld = ArbeidstoeslagPartnerFactorM * (cVakGeldParam * cNorm);

            Vs.iVTLBFoutlocatie = 30;

            // The amount left free is BVV plus nominal amount minus the withholding, floored at 0.
            Vs.Uit.vtlbSchVrijTeLatenBedrag = Vs.Uit.vtlbSchBVVPlusNomBedrag - Vs.Uit.vtlbSchInhoudVakantieGeld;
            Vs.Uit.vtlbParVrijTeLatenBedrag = Vs.Uit.vtlbParBVVPlusNomBedrag - Vs.Uit.vtlbParInhoudVakantieGeld;


            if (Vs.Uit.vtlbSchVrijTeLatenBedrag < 0) Vs.Uit.vtlbSchVrijTeLatenBedrag = 0;
            if (Vs.Uit.vtlbParVrijTeLatenBedrag < 0) Vs.Uit.vtlbParVrijTeLatenBedrag = 0;

            //Extra vakantiegeld
            Vs.iVTLBFoutlocatie = 40;
            // The holiday pay kept is twelve monthly withholdings.
            Vs.Uit.vtlbSchBehoudenVakantieGeld = Vs.Uit.vtlbSchInhoudVakantieGeld * 12;
            Vs.Uit.vtlbParBehoudenVakantieGeld = Vs.Uit.vtlbParInhoudVakantieGeld * 12;
        }

        private static void RondAllesAf()
        {
            // Appends a marker to the current step name, so a failure during rounding shows both
            // the step and that rounding was running.
            Vs.sVTLBFoutlocatie = Vs.sVTLBFoutlocatie + " [RAA]";
            // Rounds each listed output field in place with lokRondAf2. After every step the next
            // one reads these rounded values, and fields not listed here keep their full
            // precision.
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
