/*
 * Computes, for a debtor and an optional partner, a protected BVV amount from the external
 * VtlbvBVV004 service and a nominal amount built from many corrections. From those two it derives
 * the monthly amount to leave free and the holiday pay to withhold, writing everything into Vs.Uit
 * fields. DoVTLBBerekening2401 validates the input through ControleerInvoer, stores the household
 * situation in static fields, then calls the step methods in a fixed order with RondAllesAf after
 * each. Later steps read the static fields and the Vs.Uit results of earlier steps, so the call
 * order matters. Input errors go through Vs.FoutMelden, and a nonzero result ends the run.
 */
using System;
using System.Web;
using Vtlb.vBVV;

namespace VTLB
   {
        /// <summary>
        /// The static fields below carry the household situation from DoVTLBBerekening2401 into the
        /// private step methods. Most are set again at the start of every run. cGemeenGoed and the
        /// two retirement-age flags are assigned later in the run, and cWoonkostenCorrectieNominaal
        /// is reset inside BeslagVrijeVoet, in each case before any step reads them.
        /// </summary>
        internal class VTLBBerekening2401
        {
            /// <summary>
            /// True only when a partner is present, schGemeenschapVanGoederen is not yes, and both
            /// or neither of the partners are in an institution. The steps test it together with
            /// cGemeenGoed == "B" to choose the branch that keeps debtor and partner amounts apart;
            /// otherwise everything is placed on the debtor.
            /// </summary>
            static bool   bVerdeling;
            /// <summary>
            /// Set to true for "G" and for every household without a partner, and copied from
            /// schSamenInRegeling for "B". Together with bVerdeling it decides whether
            /// BeslagVrijeVoet and NominaalBedrag build up the deductions used for the transfer
            /// between the two sides. It also decides which half-norm comparison VrijTeLaten
            /// applies.
            /// </summary>
            static bool   bSamenInRegeling;
            /// <summary>
            /// Household code chosen in DoVTLBBerekening2401. "G" means a partner with
            /// schGemeenschapVanGoederen yes and "B" a partner without it. "O" means no partner but
            /// at least one dependent child under 18, and "A" no partner and no such child. Most
            /// steps branch on these letters, and under "G" partner amounts are merged into the
            /// debtor fields.
            /// </summary>
            static string cGemeenGoed = "";
            /// <summary>
            /// Parameter[114] divided by 100, used as a fraction: a parameter value of 8 gives
            /// 0.08. Inkomen multiplies it by the grossed-up income base to get holiday pay.
            /// VrijTeLaten uses it to rebuild a base from a manually entered amount and to compute
            /// the withheld holiday pay.
            /// </summary>
            static double cVakGeldParam;
            /// <summary>
            /// Share of split amounts that goes to the debtor; rParFactor is the partner share.
            /// Inkomen sets 1.0/0.0, or 0.5/0.5 when the combined distribution income is positive.
            /// CorIndividueleLasten then replaces both with each side's share of BVV plus car
            /// income. Steps called after it, such as CorStudie, CorOverig, CorKinderOpvang and
            /// NominaalBedrag, therefore split by that later ratio.
            /// </summary>
            static double rSchFactor;
            static double rParFactor;
            /// <summary>
            /// True when at least one of six income inputs is positive and the matching
            /// WerkMinimaal18uur flag is yes. bParWerk is false without a partner. NominaalBedrag
            /// grants Parameter[69] per working side on these flags. VrijTeLaten then withholds
            /// holiday pay at factor 1 instead of 0.95 for a side with a positive work allowance.
            /// </summary>
            static bool   bSchWerk;
            static bool   bParWerk;
            /// <summary>
            /// Running totals of what is deducted from each side's income before the transfer check
            /// in NominaalBedrag. BeslagVrijeVoet adds the BVV amounts and NominaalBedrag adds each
            /// nominal item, but both only when bVerdeling and bSamenInRegeling hold. They start at
            /// zero each run.
            /// </summary>
            static double cSchAftrekVanInkomen;
            static double cParAftrekVanInkomen;
            /// <summary>
            /// Filled by the count of resident children under 18 at the calculation date.
            /// CorKindGebondenbudget does its work only when bKindOnder18 is true. The count is
            /// passed to the BVV service and selects the housing maximum in CorIndividueleLasten.
            /// </summary>
            static bool   bKindOnder18;
            static int    iKndAfhankelijkOnder18;
            /// <summary>
            /// Retirement-age flags from VelsaLio.kLeeftijd.IsPensioenGerechtigd. They pick the
            /// minimum norm rent in CorWoonlasten and enable the extra correction in
            /// CorExtraPensioengerechtigd. The partner flag stays false when there is no partner.
            /// </summary>
            static bool   bPGL_schLeeftijd;
            static bool   bPGL_parLeeftijd;
            /// <summary>
            /// Set by BeslagVrijeVoet when an institution norm replaces the ordinary norm.
            /// CorIndividueleLasten then caps the total BVV at the printed norm and sets both car
            /// income totals to 0.
            /// </summary>
            static bool   bInrichtingsnormVanToepassing;
            /// <summary>
            /// Housing cost that still has to enter the nominal part. BeslagVrijeVoet sets it from
            /// the BVV response, and NominaalBedrag places it on the debtor and the partner.
            /// </summary>
            static double cWoonkostenCorrectieNominaal;
    
            // =============================================
            //  2401  BEREKENING UITVOEREN
            // =============================================
            public static int DoVTLBBerekening2401() // VTLB2401
            {
                int result;
                int iZoek;

                Vs.LocalLog("DoVTLBBerekening2401", false);

                // Most static fields are reset here because static values survive from the
                // previous run. The 1.0/0.0 split places everything on the debtor until Inkomen
                // decides otherwise.
                bVerdeling = false;
                bSamenInRegeling = false;
        
                rSchFactor = 1.0;
                rParFactor = 0.0;
                cVakGeldParam = Vs.Parameter[114] / 100.0;
                bSchWerk = false;
                bParWerk = false;
                cSchAftrekVanInkomen = 0.0;
                cParAftrekVanInkomen = 0.0;
                bInrichtingsnormVanToepassing = false;

                bKindOnder18 = false;
                iKndAfhankelijkOnder18 = 0;

                Vs.sVTLBFoutlocatie = "controle invoer";
                // Validation runs before anything else. The loop below indexes Vs.Kinders by
                // kndInwonendAantal and computes ages from birth dates, and ControleerInvoer
                // checks both. Any nonzero code it returns ends the run here.
                result = ControleerInvoer();
                if (result != 0) { return result; }
                // --- uitgangspunt aantal kinderen bepalen
                iZoek = Vs.Inv.kndInwonendAantal;
                // Counts resident children younger than 18 on Vs.iGewensteBerekeningsDatum,
                // walking from the last child to the first. The iZoek <= Count test skips numbers
                // beyond the list. For example, three children aged 4, 17 and 19 give
                // iKndAfhankelijkOnder18 = 2 and bKindOnder18 true.
                while (iZoek > 0)
                {

                  Vs.sVTLBFoutlocatie = "bepalen aantal afhankelijke kind < 18 " + VelsaLio.kConv.IntToStr(iZoek);

                  if (iZoek <= Vs.Kinders.Count)
                  {
                    if (VTLBFuncties.Leeftijd(Vs.Kinders[iZoek - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                    {
                      iKndAfhankelijkOnder18 += 1;
                      bKindOnder18 = true;
                    }
                  }
                  iZoek -= 1;
                }

                Vs.sVTLBFoutlocatie = "bepalen gemeengoed";
                // The default "A" covers the case with neither a partner nor a child under 18.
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
                        bSamenInRegeling = Vs.Inv.schSamenInRegeling == TJaNee.jnJa;
                    }
                    
                    // A partner whose income is not known is reported as code 24. If Vs.FoutMelden
                    // returns zero the run goes on. Under "B" with bVerdeling, several steps then
                    // zero their corrections on both sides: CorZiekten, CorWoonlasten,
                    // CorKindGebondenbudget, CorStudie, CorKinderOpvang, and the housing amount in
                    // BeslagVrijeVoet. VrijTeLaten also gives the debtor the full half norm as
                    // deduction.
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        result = Vs.FoutMelden(24); if (result != 0) { return result; }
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

                Vs.iVTLBFoutlocatie = 1;
                // Splitting is decided only for a partner without schGemeenschapVanGoederen. Both
                // in an institution, or neither, gives bVerdeling true; exactly one leaves it
                // false. Households "G", "O" and "A" never split.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    if (Vs.Inv.schGemeenschapVanGoederen != TJaNee.jnJa)
                    {
                        if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                        {
                            bVerdeling = true;
                        }
                        else if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa || Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                        {
                            // geen verdeling
                        } 
                        else
                        {
                            bVerdeling = true;
                        }
                    }
                }

                // Below, a person counts as working only with positive income in one of six fields
                // and the 18-hours flag set to yes. Income without the flag, or the flag without
                // income, gives false.
                Vs.iVTLBFoutlocatie = 3;
                // --- Vaststellen Werkend - Niet Werkend
                bSchWerk = ((Vs.Inv.schInkWerk>0) || (Vs.Inv.schInkNettoOverige>0) || (Vs.Inv.schInkNettoOverigeVT>0) || 
                            (Vs.Inv.schInkLoonbestanddelen>0) ||
                            (Vs.Inv.schInkWerkZonderAfzVG>0) || 
                            (Vs.Inv.schInkOverigeNettoZonderAfzVG>0)) && Vs.Inv.schWerkMinimaal18uur == TJaNee.jnJa;

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    bParWerk = ((Vs.Inv.parInkWerk>0) || (Vs.Inv.parInkNettoOverige>0) || (Vs.Inv.parInkNettoOverigeVT>0) || (Vs.Inv.parInkLoonbestanddelen>0) ||
                                     (Vs.Inv.parInkWerkZonderAfzVG>0) || (Vs.Inv.parInkOverigeNettoZonderAfzVG>0)) && Vs.Inv.parWerkMinimaal18uur == TJaNee.jnJa;
                else
                    bParWerk = false;

                Vs.sVTLBFoutlocatie = "init uitvoer";
                Vs.iVTLBFoutlocatie = 1;
                // Output fields are written only after this call, so the step values below start
                // from what InitUitvoer leaves in Vs.Uit.
                VTLBFuncties.InitUitvoer();

                Vs.sVTLBFoutlocatie = "leeftijd schuldenaar";
                Vs.iVTLBFoutlocatie = 1;
                // A failure to compute the age is reported as code 10 with the exception text. If
                // Vs.FoutMelden returns zero, the run continues without setting schLeeftijd here.
                try
                {
                    Vs.Uit.schLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.schGeboortedatum, Vs.iGewensteBerekeningsDatum);
                }
                catch (System.Exception ex)
                {
                    result = Vs.FoutMelden(10, ex.Message);
                    if (result != 0) { return result; }
                }

                Vs.sVTLBFoutlocatie = "bepalen pensioengerechtigde leeftijd";
                Vs.iVTLBFoutlocatie = 1;
                bPGL_schLeeftijd = VelsaLio.kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.schGeboortedatum, Vs.bOutputDebugInfo);
                Vs.LocalLog("schLeeftijd=" + VelsaLio.kConv.IntToStr(Vs.Uit.schLeeftijd), false);
                Vs.LocalLog("bPGL_schLeeftijd=" + VelsaLio.kConv.BoolToTxt(bPGL_schLeeftijd), false);

                Vs.sVTLBFoutlocatie = "leeftijd partner";
                Vs.iVTLBFoutlocatie = 1;
                // Partner age and flag get defaults first, so single households leave zero and
                // false for the later steps.
                Vs.Uit.parLeeftijd = 0;
                bPGL_parLeeftijd = false;
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    try
                    {
                        Vs.Uit.parLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.parGeboortedatum, Vs.iGewensteBerekeningsDatum);
                        bPGL_parLeeftijd = VelsaLio.kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.parGeboortedatum, Vs.bOutputDebugInfo);
                        Vs.LocalLog("parLeeftijd=" + VelsaLio.kConv.IntToStr(Vs.Uit.parLeeftijd), false);
                        Vs.LocalLog("bPGL_parLeeftijd=" + VelsaLio.kConv.BoolToTxt(bPGL_parLeeftijd), false);
                    }
                    catch (System.Exception ex)
                    {
                        result = Vs.FoutMelden(11, ex.Message);
                        if (result != 0) { return result; }
                    }
                }

                // The marriage year is copied only for "G" and only from 2018 on. Earlier years
                // leave schHuwelijk unassigned here.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && cGemeenGoed == "G")
                {
                    if (Vs.Inv.schJaarHuwelijk >= 2018)
                    {
                        Vs.Uit.schHuwelijk = Vs.Inv.schJaarHuwelijk;
                    }
                }

                // The steps below run in a fixed order because later ones read what earlier ones
                // wrote. CorIndividueleLasten needs the health, housing and child-budget
                // corrections and the BVV, and it resets the split factors used by every step
                // after it. NominaalBedrag sums the outputs of all correction steps. VrijTeLaten
                // needs the BVV, the nominal amount and the work allowance. RondAllesAf after each
                // step processes the output fields before the next step reads them.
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
                BeslagVrijeVoet();
                RondAllesAf();

                Vs.sVTLBFoutlocatie = "fnCorIndividueleLasten";
                Vs.iVTLBFoutlocatie = 1;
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
                // NominaalBedrag sums items from every earlier correction step and adds to the
                // deductions that BeslagVrijeVoet started with the BVV amounts, so it must come
                // after all of them.
                NominaalBedrag();
                RondAllesAf();

                Vs.sVTLBFoutlocatie = "fnVrijTeLaten";
                Vs.iVTLBFoutlocatie = 1;
                VrijTeLaten();
                RondAllesAf();

                // Every earlier assignment to result returns when it is nonzero, so a run that
                // gets here returns 0.
                return result;
            }

            // =============================================
            //  2401  CONTROLE INVOER
            // =============================================
            public static int ControleerInvoer() // VTLB2302
            {
                // Checks the input before any calculation. Returns 0 when all checks pass, or
                // otherwise the value Vs.FoutMelden returns for the first failing check. The
                // checks run in a fixed order, so input with several problems reports only the
                // earliest code.
                Vs.sVTLBFoutlocatie = "ControleerInvoer";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                string sFoutLocatie;
                int iDatum;
                string sXtraOmschrijving;
                int iKindNr;
                int iFoutmelding;

                // The local function reads and writes these values, and the finally block passes
                // them to Vs.FoutMelden as extra detail.
                sFoutLocatie = "";
                iDatum = 0;
                sXtraOmschrijving = "";

                iKindNr = 0;
                iFoutmelding = 0;

                try
                {
                    // The local function returns the code it sets, but its return value is not
                    // used. The code reaches the finally block through the captured iFoutmelding
                    // instead. Each check returns at once, so a later check only sees input that
                    // passed the earlier ones.
                    int Controleer()
                    {
                    // A debtor start date that is given but not printable as a date stops with
                    // code 30 before any other check.
                    if (Vs.veExtra.schDatumToepWsnp > 0 && VelsaLio.kConv.DatumToStr(Vs.veExtra.schDatumToepWsnp) == "")
                    {
                        Vs.LocalLog("Vs.veExtra.schDatumToepWsnp == " + VelsaLio.kConv.IntToStr(Vs.veExtra.schDatumToepWsnp), false);
                        iFoutmelding = 30;
                        iDatum = Vs.veExtra.schDatumToepWsnp;

                        return iFoutmelding;
                    }

                    // The partner's start date is checked only when the partner takes part in the
                    // arrangement. An unprintable date there gives code 31.
                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        if (Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
                        {
                            if (Vs.veExtra.parDatumToepWsnp > 0 && VelsaLio.kConv.DatumToStr(Vs.veExtra.parDatumToepWsnp) == "")
                            {
                                Vs.LocalLog("Vs.veExtra.parDatumToepWsnp == " + VelsaLio.kConv.IntToStr(Vs.veExtra.parDatumToepWsnp), false);
                                iFoutmelding = 31;
                                iDatum = Vs.veExtra.parDatumToepWsnp;

                                return iFoutmelding;
                            }
                        }
                    }

                    // A birth date must be positive and convertible to text: code 10 for the
                    // debtor and 11 for the partner. Both report the rejected value as the date.
                    if (Vs.Inv.schGeboortedatum <= 0 || VelsaLio.kConv.DatumToStr(Vs.Inv.schGeboortedatum) == "")
                    {
                        Vs.LocalLog("Vs.Inv.schGeboortedatum == " + VelsaLio.kConv.IntToStr(Vs.Inv.schGeboortedatum), false);
                        iFoutmelding = 10;
                        iDatum = Vs.Inv.schGeboortedatum;

                        return iFoutmelding;
                    }
                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        if (Vs.Inv.parGeboortedatum <= 0 || VelsaLio.kConv.DatumToStr(Vs.Inv.parGeboortedatum) == "")
                        {
                            Vs.LocalLog("Vs.Inv.parGeboortedatum == " + VelsaLio.kConv.IntToStr(Vs.Inv.parGeboortedatum), false);
                            iFoutmelding = 11;
                            iDatum = Vs.Inv.parGeboortedatum;

                            return iFoutmelding;
                        }
                    }

                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        // Exactly one of the two partners in an institution is rejected with code
                        // 25; both or neither passes.
                        if ((Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                                || (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting != TJaNee.jnJa))
                        {
                            Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting.ToString(), false);
                            Vs.LocalLog("parhOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting.ToString(), false);
                            iFoutmelding = 25;

                            return iFoutmelding;
                        }
                    }
                    
                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        // When both partners are in an institution, entered institution costs for
                        // either of them give code 26.
                        if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                        {
                            if (Vs.Inv.schUitgKosteninrichting > 0 || Vs.Inv.parUitgKosteninrichting > 0)
                            {
                                Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting.ToString(), false);
                                Vs.LocalLog("parOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting.ToString(), false);
                                Vs.LocalLog("schUitgKosteninrichting=" + Vs.Inv.schUitgKosteninrichting.ToString(), false);
                                Vs.LocalLog("parUitgKosteninrichting=" + Vs.Inv.parUitgKosteninrichting.ToString(), false);
                                iFoutmelding = 26;

                                return iFoutmelding;
                            }
                        }
                        
                        // With a partner, any positive Auto amount on either work income gives
                        // code 28, whatever the other income fields hold.
                        if (Vs.Inv.schInkWerkEx.Auto > 0 || Vs.Inv.parInkWerkEx.Auto > 0)
                        {
                            Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto.ToString(), false);
                            Vs.LocalLog("parInkWerkEx.Auto=" + Vs.Inv.parInkWerkEx.Auto.ToString(), false);
                            iFoutmelding = 28;

                            return iFoutmelding;
                        }

                        if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto>0 || Vs.Inv.parInkWerkZonderAfzVGEx.Auto > 0)
                        {
                            Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto.ToString(), false);
                            Vs.LocalLog("parInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.parInkWerkZonderAfzVGEx.Auto.ToString(), false);
                            iFoutmelding = 28;

                            return iFoutmelding;
                        }
                    }
                    else // alleenstaande
                    {
                        // For a single debtor, an Auto amount is accepted only with positive work
                        // income of the same kind, gross or net; otherwise code 29.
                        if (Vs.Inv.schInkWerkEx.Auto > 0 && Vs.Inv.schInkWerk <= 0.0 && Vs.Inv.schInkWerkEx.Netto <= 0)
                        {
                            Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto.ToString(), false);
                            iFoutmelding = 29;

                            return iFoutmelding;
                        }

                        if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto>0 && Vs.Inv.schInkWerkZonderAfzVG <= 0.0 && Vs.Inv.schInkWerkZonderAfzVGEx.Netto <= 0)
                        {
                            Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto.ToString(), false);
                            iFoutmelding = 29;

                            return iFoutmelding;
                        }
                    }

                    // The count of resident children must equal the number of entries in
                    // Vs.Kinders, because later loops index the list by that count. A mismatch
                    // gives code 22 with the count as extra text.
                    if (Vs.Inv.kndInwonendAantal != Vs.Kinders.Count)
                    {
                        iFoutmelding = 22;
                        sXtraOmschrijving = VelsaLio.kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                        iDatum = Vs.Inv.kndInwonendAantal;

                        return iFoutmelding;
                    }

                    // More than 20 resident children gives code 21.
                    if (Vs.Inv.kndInwonendAantal > 20)
                    {
                        iFoutmelding = 21;
                        iDatum = Vs.Inv.kndInwonendAantal;

                        return iFoutmelding;
                    }
                    iKindNr = Vs.Inv.kndInwonendAantal;
                    if (Vs.Inv.kndInwonendAantal > 20) { iKindNr = 20; };

                    // Walks the children from the last to the first, and iDatum holds the child
                    // number so an error report can point to it. A birth date that is zero,
                    // negative or not convertible gives code 12.
                    while (iKindNr > 0)
                    {
                        // leeftijdscontrole gezamenlijke kinderen, aantal kinderen heeft al controle gehad.
                        iDatum = iKindNr;
                        Vs.sVTLBFoutlocatie = "controle kind " + VelsaLio.kConv.IntToStr(iKindNr);

                        if (iKindNr <= Vs.Kinders.Count)
                        {
                            if (Vs.Kinders[iKindNr - 1].GeboorteDatum <= 0 || VelsaLio.kConv.DatumToStr(Vs.Kinders[iKindNr - 1].GeboorteDatum) == "")
                            {
                                Vs.LocalLog("Kind[" + VelsaLio.kConv.IntToStr(iKindNr) + "].GeboorteDatum == " + VelsaLio.kConv.IntToStr(Vs.Kinders[iKindNr - 1].GeboorteDatum), false);
                                iFoutmelding = 12;
                                sXtraOmschrijving = VelsaLio.kConv.IntToStr(Vs.Kinders[iKindNr - 1].GeboorteDatum);

                                return iFoutmelding;
                            }
                            else
                            {
                                // A child under 18 must have SoortOnderwijs soGeen, soVOOnderbouw,
                                // soVOBovenbouw or soOverig; any other value gives code 20.
                                // Children of 18 and older are not checked here.
                                if (VTLBFuncties.Leeftijd(Vs.Kinders[iKindNr - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                                {
                                    if ((Vs.Kinders[iKindNr - 1].SoortOnderwijs != TSoortOnderwijs.soGeen)
                                        && (Vs.Kinders[iKindNr - 1].SoortOnderwijs != TSoortOnderwijs.soVOOnderbouw)
                                        && (Vs.Kinders[iKindNr - 1].SoortOnderwijs != TSoortOnderwijs.soVOBovenbouw)
                                        && (Vs.Kinders[iKindNr - 1].SoortOnderwijs != TSoortOnderwijs.soOverig))
                                    {
                                        iFoutmelding = 20;

                                        return iFoutmelding;
                                    }
                                }
                            }
                        }
                        else
                        {
                            iFoutmelding = 22;
                            sXtraOmschrijving = VelsaLio.kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                            iDatum = Vs.Kinders.Count;

                            return iFoutmelding;
                        }

                        iKindNr -= 1;
                    }

                    // iDatum is cleared so that the checks below do not report a child number.
                    iDatum = 0;

                    Vs.sVTLBFoutlocatie = "controle invoer+";

                    // Entering both rent and mortgage gives code 15. The housing steps take the
                    // rent path whenever rent is positive and the mortgage path only otherwise.
                    if (Vs.Inv.algUitgHuur > 0 && Vs.Inv.algUitgHypotheek_Erfpacht > 0)
                    {
                        iFoutmelding = 15;

                        return iFoutmelding;
                    }

                    // A car marked as necessary needs a positive yearly distance: code 14 for the
                    // debtor, 13 for the partner. CorAuto computes the allowance from that
                    // distance.
                    if (Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa && Vs.Inv.schUitgAantalKmPerJaar <= 0)
                    {
                        iFoutmelding = 14;

                        return iFoutmelding;
                    }

                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        if (Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa && Vs.Inv.parUitgAantalKmPerJaar <= 0)
                        {
                            iFoutmelding = 13;
                            return iFoutmelding;
                        }

                        if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                        {
                            // For a couple with schGemeenschapVanGoederen yes, the marriage year
                            // must be positive, not before either birth year, and not after the
                            // year of berDatumBerekening. Otherwise the code is 23.
                            if ((Vs.Inv.schJaarHuwelijk <= 0)
                              || (Vs.Inv.schJaarHuwelijk < VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.schGeboortedatum))
                              || (Vs.Inv.schJaarHuwelijk < VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.parGeboortedatum))
                              || (Vs.Inv.schJaarHuwelijk > VelsaLio.kDatumTijd.GeefJaar(Vs.Inv.berDatumBerekening)))
                            {
                                iFoutmelding = 23;

                                return iFoutmelding;
                            }
                        }
                    }
                    else  // alleenstaande
                    {
                        // A single debtor may not enter a joint correction amount or a joint
                        // explanation text; either gives code 27.
                        if ((Vs.Inv.algUitgGezamenlijkeCorrectieOverig > 0) || (Vs.veExtra.algGezamenlijkeToelichting != ""))
                        {
                            iFoutmelding = 27;

                            return iFoutmelding;
                        }
                    }

                    return iFoutmelding;
                    }
                    Controleer();
                }
                finally
                {
                    // The finally block passes any error code to FoutMelden along with the date
                    // and extra text gathered so far, and the caller receives the FoutMelden
                    // result.
                    if (iFoutmelding != 0)
                        iFoutmelding = Vs.FoutMelden(iFoutmelding, sFoutLocatie, iDatum, sXtraOmschrijving);
                }
                return iFoutmelding;
            }

            // =============================================
            //  2401  CORRECTIE ZIEKTEN
            // =============================================
            //  optellen van standaardwaarden als correctie is vastgelegd.
            //  stand waarden worden in bvv-aanslag opgenomen.
            private static void CorZiekten() // VTLB2311
            {
                // Fills the health-insurance fields by comparing entered premiums with the entered
                // care allowance and a norm premium. Premium, norm and allowance fields are filled
                // in every case, but the difference is stored as correction only when
                // algCorrBVVziektekosten is yes. The correction fields feed the total in
                // CorIndividueleLasten.
                Vs.sVTLBFoutlocatie = "CorZiekten";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                double cSchNmNormPremie;
                double cParNmNormPremie = 0;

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

                Vs.LocalLog("Correctie individuele lasten - Correctie ziektekosten", false);

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    Vs.iVTLBFoutlocatie = 10;
                    // With a partner, the norm premium is half of Parameter[161] for each side.
                    // Without one it is Parameter[160] for the debtor alone, and cParNmNormPremie
                    // stays 0.
                    cSchNmNormPremie = Vs.Parameter[161] * 0.5;
                    cParNmNormPremie = Vs.Parameter[161] * 0.5;
                }
                else 
                    cSchNmNormPremie = Vs.Parameter[160];

                // Under "B" with bVerdeling and under "G", premiums, norms and allowances of both
                // sides are combined on the debtor and the partner fields stay 0. In every other
                // case only the debtor's own amounts count.
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                    Vs.Uit.bvvParVerhogZKPremie = 0;

                    Vs.Uit.bvvSchVerhogZKNormPremie = cSchNmNormPremie + cParNmNormPremie;
                    Vs.Uit.bvvParVerhogZKNormPremie = 0;

                    Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                    Vs.Uit.bvvParVerhogZKToeslag = 0;

                    if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
                    {
                        // The correction is premium minus allowance minus norm premium, and it may
                        // be negative. Premiums 250, allowance 100 and norm 120 give 30.
                        Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                        Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
                    }
                }
                else
                {
                    if (cGemeenGoed == "G")
                    {
                        Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                        Vs.Uit.bvvSchVerhogZKNormPremie = cSchNmNormPremie + cParNmNormPremie;
                        Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                        Vs.Uit.bvvParVerhogZKPremie = 0;
                        Vs.Uit.bvvParVerhogZKNormPremie = 0;
                        Vs.Uit.bvvParVerhogZKToeslag = 0;
                    }
                    else
                    {
                        Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering;
                        Vs.Uit.bvvSchVerhogZKNormPremie = cSchNmNormPremie;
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
                if (cGemeenGoed == "B" && bVerdeling) 
                {
                    // Under "B" with bVerdeling, an unknown partner income cancels the correction
                    // on both sides after it was computed above.
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Vs.Uit.bvvSchVerhogZKCorrectie = 0;
                        Vs.Uit.bvvParVerhogZKCorrectie = 0;
                    }
                }
                // Institution costs are combined on the debtor for "G" and kept per person
                // otherwise. They are stored separately and do not enter the correction above.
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

            // =============================================
            //  2301  CORRECTIE EIGEN RISICO ZIEKTEKOSTEN NW
            // =============================================
            private static void CorEigenRisZiektenNw() // VTLB2044
            {
                // Adds a twelfth of Parameter[50], rounded with RondAf2, for each person who has
                // not bought off the own risk. Under "B" with bVerdeling each side keeps its own
                // amount, and under "G" both amounts go to the debtor. In every other case only
                // the debtor counts, and outside the split branch the partner field is set to 0.
                Vs.sVTLBFoutlocatie = "CorEigenRisZiektenNw";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 10;
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                    if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                        Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 20;
                    if (cGemeenGoed == "G")
                    {
                        if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                            Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                        if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                            Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                    }
                    else
                    {
                        if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                            Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = VelsaLio.kFloat.RondAf2(Vs.Parameter[50] / 12);
                    }
                    Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = 0;
                }
            }

            // =============================================
            //  2301  CORRECTIE AUTO / REISKOSTEN
            // =============================================
            private static void CorAuto() // VTLB2046
            {
                // Car travel allowance per person, computed only when the car is marked necessary
                // and the yearly distance is positive.
                Vs.sVTLBFoutlocatie = "CorAuto";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                // berekening gemeenschappelijk of bij verdeling zelfde bedrag mee nemen
                if (Vs.Inv.schUitgAantalKmPerJaar > 0 && Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa)
                {
                    Vs.iVTLBFoutlocatie = 10;

                    // Up to Parameter[62] km a year, the fixed Parameter[60] goes into the Forfait
                    // field. Beyond it, the KmPerJaar field gets Parameter[60] plus the extra
                    // kilometres times Parameter[61], divided by 12. With a threshold of 10000 km
                    // and 13000 km driven, 3000 times Parameter[61], divided by 12, is added to
                    // Parameter[60].
                    if (Vs.Inv.schUitgAantalKmPerJaar <= Vs.Parameter[62])
                        Vs.Uit.nomSchAutoReiskostForfait = Vs.Parameter[60];
                    else
                        Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Parameter[60] + (Vs.Inv.schUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12;
                }

                if (Vs.Inv.parUitgAantalKmPerJaar > 0 && Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa)
                {
                    if (Vs.Inv.parUitgAantalKmPerJaar < Vs.Parameter[62])
                        Vs.Uit.nomParAutoReiskostForfait = Vs.Parameter[60];
                    else
                        Vs.Uit.nomParAutoReiskostKmPerJaar = Vs.Parameter[60] + (Vs.Inv.parUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12;
                }

                // Under "G" the partner amounts move onto the debtor fields. Under "B" each side
                // keeps its own amount and no split factor is applied, and negative results are
                // then raised to 0.
                if (cGemeenGoed == "G")
                {
                    Vs.Uit.nomSchAutoReiskostForfait = Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomParAutoReiskostForfait;
                    Vs.Uit.nomParAutoReiskostForfait = 0;
                    Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostKmPerJaar;
                    Vs.Uit.nomParAutoReiskostKmPerJaar = 0;
                }

                if (Vs.Uit.nomSchAutoReiskostForfait < 0) Vs.Uit.nomSchAutoReiskostForfait = 0;
                if (Vs.Uit.nomSchAutoReiskostKmPerJaar < 0) Vs.Uit.nomSchAutoReiskostKmPerJaar = 0;
                if (Vs.Uit.nomParAutoReiskostForfait < 0) Vs.Uit.nomParAutoReiskostForfait = 0;
                if (Vs.Uit.nomParAutoReiskostKmPerJaar < 0) Vs.Uit.nomParAutoReiskostKmPerJaar = 0;
            }

            // =============================================
            //  2301  CORRECTIE STUDIE
            // =============================================
            private static void CorStudie() // VTLB2048
            {
                double cCorrectieTotaal; // totaalbedrag correctie
                double cStTegemoetkoming; // som tegemoetkomingen studiekosten
                int lVODatum;
                int lJAAR;
                int lKwartaal;
                double cTegemoetStuK;
                int iInkCnt;
                double rStuk;

                // Study-cost correction for resident children over 17 in VO education, measured on
                // the last day of the last completed quarter. The correction is the per-child
                // total minus the study allowances received, kept between 0 and the variable part
                // rStuk. It is placed on the debtor, or split by rSchFactor/rParFactor under "B"
                // with bVerdeling.
                Vs.sVTLBFoutlocatie = "CorStudie";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                //  peildatum afhankelijk van gewenste berekeningsdatum en einde meest recente volledig afgesloten kwartaal
                lVODatum = 0;
                VelsaLio.kDateTime D = new VelsaLio.kDateTime(Vs.iGewensteBerekeningsDatum);
                lJAAR = D.Value.Year;

                // The quarter number comes from the month. Month 5 gives (5 − 1) / 3 = 1 in
                // integer division; plus 1 is quarter 2, so the reference date is 31 March.
                // January to March give quarter 1 and take 31 December of the previous year.
                lKwartaal = D.Value.Month - 1;
                lKwartaal = VelsaLio.kFloat.Trunc(lKwartaal / 3) + 1;
                switch (lKwartaal)
                {
                    case 1: lVODatum = VelsaLio.kDatumTijd.GeefDatum(lJAAR - 1, 12, 31); break;
                    case 2: lVODatum = VelsaLio.kDatumTijd.GeefDatum(lJAAR, 3, 31); break;
                    case 3: lVODatum = VelsaLio.kDatumTijd.GeefDatum(lJAAR, 6, 30); break;
                    case 4: lVODatum = VelsaLio.kDatumTijd.GeefDatum(lJAAR, 9, 30); break;
                }
                Vs.LocalLog("CorStudie VODatum=" + lVODatum.ToString(), false);

                Vs.iVTLBFoutlocatie = 20;
                // Only soVOOnderbouw and soVOBovenbouw children older than 17 on lVODatum are
                // counted; other types leave the counters unchanged. The loop reads
                // kndInwonendAantal entries of Vs.Kinders, a count that ControleerInvoer compares
                // with the list.
                for (iInkCnt = 1; iInkCnt <= Vs.Inv.kndInwonendAantal; iInkCnt++)
                {
                    Vs.iVTLBFoutlocatie = 20 + iInkCnt * 10;
                    switch (Vs.Kinders[iInkCnt - 1].SoortOnderwijs)
                    {
                        case TSoortOnderwijs.soVOOnderbouw:
                            Vs.iVTLBFoutlocatie = 21 + iInkCnt * 10;
                            if (VTLBFuncties.Leeftijd(Vs.Kinders[iInkCnt - 1].GeboorteDatum, lVODatum) > 17) Vs.Uit.kndAantalOuder17VOO++;
                            break;
                        case TSoortOnderwijs.soVOBovenbouw:
                            Vs.iVTLBFoutlocatie = 22 + iInkCnt * 10;
                            if (VTLBFuncties.Leeftijd(Vs.Kinders[iInkCnt - 1].GeboorteDatum, lVODatum) > 17) Vs.Uit.kndAantalOuder17VOB++;
                            break;
                        case TSoortOnderwijs.soOverig:
                            break;
                    }
                }
                Vs.Uit.kndAantalInwonend = Vs.Inv.kndInwonendAantal;
                // kndAantalOverige is every resident child not counted in the two VO counters.
                Vs.Uit.kndAantalOverige = Vs.Uit.kndAantalInwonend - (Vs.Uit.kndAantalOuder17VOO + Vs.Uit.kndAantalOuder17VOB);

                // berekening gemeenschappelijk of bij verdeling zelfde bedrag mee nemen 
                cCorrectieTotaal = Vs.Uit.kndAantalOuder17VOO * (Vs.Parameter[155] + Vs.Parameter[153]) 
                                 + Vs.Uit.kndAantalOuder17VOB * (Vs.Parameter[155] + Vs.Parameter[154]); // correctie studiekosten

                // Each counted child adds Parameter[155] plus its type amount to the total:
                // Parameter[153] for onderbouw, Parameter[154] for bovenbouw. rStuk holds only the
                // type amounts and caps the result below.
                rStuk = Vs.Uit.kndAantalOuder17VOO * Vs.Parameter[153] + Vs.Uit.kndAantalOuder17VOB * Vs.Parameter[154]; // variabele correctie studiekosten

                Vs.Uit.nomAlgStudieKostenBasisCorrectie = Vs.Parameter[155];
                Vs.Uit.nomSchStudieKostenTegemoetKinderen = cCorrectieTotaal;
                Vs.Uit.nomParStudieKostenTegemoetKinderen = 0;

                cStTegemoetkoming = Vs.Inv.schInkTegemoetStudiekosten + Vs.Inv.parInkTegemoetStudiekosten;
                Vs.Uit.nomSchStudieKostenTegemoetkoming = cStTegemoetkoming;
                Vs.Uit.nomParStudieKostenTegemoetkoming = 0;

                // The difference is clamped to the range 0 to rStuk. With a total of 600,
                // allowances of 100 and rStuk 400, the difference of 500 is cut to 400; allowances
                // of 700 give 0.
                cTegemoetStuK = VelsaLio.kFloat.RondAf2(cCorrectieTotaal - cStTegemoetkoming);
                if (cTegemoetStuK < 0)
                    cTegemoetStuK = 0.0;
                if (cTegemoetStuK > rStuk)
                    cTegemoetStuK = rStuk;

                // The split uses the factors that CorIndividueleLasten set, because this step is
                // called after it.
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 510;
                    Vs.Uit.nomSchStudieKostenCorrectie = cTegemoetStuK * rSchFactor;
                    Vs.Uit.nomParStudieKostenCorrectie = cTegemoetStuK * rParFactor;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 520;
                    Vs.Uit.nomSchStudieKostenCorrectie = cTegemoetStuK;
                    Vs.Uit.nomParStudieKostenCorrectie = 0;
                }

                if (cGemeenGoed == "B" && bVerdeling)
                {
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Vs.Uit.nomSchStudieKostenCorrectie = 0;
                        Vs.Uit.nomParStudieKostenCorrectie = 0;
                    }
                }

                if (Vs.Uit.nomSchStudieKostenCorrectie < 0) Vs.Uit.nomSchStudieKostenCorrectie = 0;
                if (Vs.Uit.nomParStudieKostenCorrectie < 0) Vs.Uit.nomParStudieKostenCorrectie = 0;
            }

            // =============================================
            //  2301  CORRECTIE ALIMENTATIE
            // =============================================
            private static void CorAlimentatie() // VTLB2050
            {
                Vs.sVTLBFoutlocatie = "CorAlimentatie";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                // Alimony corrections stay per person under "B" with bVerdeling and are summed on
                // the debtor otherwise. Negative results become 0.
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
                if (Vs.Uit.nomSchAlimentatieCorrectie < 0) Vs.Uit.nomSchAlimentatieCorrectie = 0;
                if (Vs.Uit.nomParAlimentatieCorrectie < 0) Vs.Uit.nomParAlimentatieCorrectie = 0;
            }

            // =============================================
            //  2301  CORRECTIE OVERIGE
            // =============================================
            // Uitgaven overige correctie
            // 			invullen bedrag = totaal bedrag maal percentage.
            //
            private static void CorOverig() // VTLB2054
            {
                double rGezamenlijkeCorrectie;

                Vs.sVTLBFoutlocatie = "CorOverig";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                // In the split case, individual corrections stay per person and the joint amount
                // is divided by rSchFactor/rParFactor: a joint 300 with factors 0.6/0.4 gives 180
                // and 120. Otherwise the debtor gets everything. No clamp to 0 follows in this
                // step.
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 10;
                    Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig;
                    Vs.Uit.nomParOverigeCorrecties = Vs.Inv.parUitgCorrectieOverig;

                    rGezamenlijkeCorrectie = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
                    Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = rGezamenlijkeCorrectie * rSchFactor;
                    Vs.Uit.nomParGezamenlijkeOverigeCorrecties = rGezamenlijkeCorrectie * rParFactor;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 20;
                    Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig + Vs.Inv.parUitgCorrectieOverig;
                    Vs.Uit.nomParOverigeCorrecties = 0;

                    // gemeenschappelijke overige kosten bij de schuldenaar opnemen.
                    Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
                    Vs.Uit.nomParGezamenlijkeOverigeCorrecties = 0;
                }
            }

            // =============================================
            //  2301  CORRECTIE BESCHERMBUDGET
            // =============================================
            // Uitgaven correctie beschermbudget
            // 			invullen bedrag.
            //
            private static void CorBeschermBudget() // VTLB2056
            {
                Vs.sVTLBFoutlocatie = "CorBeschermBudget";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                // Same rule as CorAlimentatie: per person in the split case, summed on the debtor
                // otherwise, with negative results raised to 0.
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
                if (Vs.Uit.nomSchBeschermBudgetCorrectie < 0) Vs.Uit.nomSchBeschermBudgetCorrectie = 0;
                if (Vs.Uit.nomParBeschermBudgetCorrectie < 0) Vs.Uit.nomParBeschermBudgetCorrectie = 0;
            }

            // =============================================
            //  2301  BESLAG VRIJE VOET - BIJ BVVGW
            // =============================================
            private static void BeslagVrijeVoet() // VTLB2060
            {
                VtlbvBVV004 vBVV;
                VtlbVBVVResponse vBVVResponse;
                double rWoonkostenMin;
                double rWoonkostenSch;
                double rServiceKosten;
                double xUitgWoonlasten;
                double xUitgHuur;
                double xUitgHypotheek;

                // Determines the BVV amounts. It sets the 95% norms used later for printing,
                // capping and holiday pay, calls the external VtlbvBVV004 service, and stores the
                // returned protected amounts and messages. It also works out how much housing cost
                // still belongs in the nominal part. A few Vs.Inv fields are changed for the
                // duration of the service call and restored afterwards.
                rWoonkostenMin = 0.0;
                cWoonkostenCorrectieNominaal = 0.0;
                rWoonkostenSch = 0;
                Vs.Uit.bvvSch95Bijstandsnorm = 0;
                Vs.Uit.bvvPar95Bijstandsnorm = 0;
                Vs.Uit.bvvSch95BijstandsnormAfdruk = 0;
                Vs.Uit.bvvPar95BijstandsnormAfdruk = 0;
                Vs.Uit.bvvTot95BijstandsnormAfdruk = 0;

                // gezamenlijke schuldenaar
                if ((cGemeenGoed == "G" || cGemeenGoed == "B") 
                    && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa))
                {
                    VelsaLio.kLocalLog.Log("((cGemeenGoed == 'G' || cGemeenGoed == 'B') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))", false, false, false);
                    Vs.iVTLBFoutlocatie = 10;
                
                    // bijstandsnormen
                    Vs.Uit.bvvSch95Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
                    // For "G" and "B" with the debtor not in an institution, the norm is 95% of
                    // Parameter[11] plus Parameter[2], the same value for both sides. Under "B"
                    // each printed amount is half of it, truncated through kFloat.Trunc on
                    // hundredths, so the two halves never add up to more than the whole.
                    Vs.Uit.bvvSch95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm * 0.95;
                    Vs.Uit.bvvPar95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                    if (cGemeenGoed == "B")
                    {
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm/2 * 100)/100;
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                    }
                }

                // alleenstaande, alleenstaande ouder
                if ((cGemeenGoed == "O" || cGemeenGoed == "A") && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa))
                {
                    // For "O" and "A" with the debtor not in an institution, the debtor norm is
                    // 95% of Parameter[25] plus Parameter[24]. The partner norm stays 0.
                    VelsaLio.kLocalLog.Log("((cGemeenGoed == 'O' || cGemeenGoed == 'A') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))", false, false, false);
                    Vs.iVTLBFoutlocatie = 40;

                    // bijstandsnormen
                    Vs.Uit.bvvSch95Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 95 / 100;
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                }

                // inrichtingsnorm
                if (cGemeenGoed == "G" || cGemeenGoed == "B")
                {
                    // An institution norm replaces the ordinary one. For a couple both in an
                    // institution it is two thirds of Parameter[83] plus the rounded
                    // Parameter[161]; for a single debtor in one, two thirds of Parameter[82] plus
                    // the rounded Parameter[160]. 2.0 makes the division floating point, since 2 /
                    // 3 in integers is 0.
                    if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) && (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
                    {
                        VelsaLio.kLocalLog.Log("(((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)) && ((Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)))", false, false, false);
                        Vs.Uit.bvvSch95Bijstandsnorm = 2.0 / 3 * Vs.Parameter[83] + (VelsaLio.kFloat.RondAf(Vs.Parameter[161]) * 1);
                        Vs.Uit.bvvPar95Bijstandsnorm = 2.0 / 3 * Vs.Parameter[83] + (VelsaLio.kFloat.RondAf(Vs.Parameter[161]) * 1);
                        bInrichtingsnormVanToepassing = true;
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
                        if (cGemeenGoed == "B")
                        {
                            Vs.Uit.bvvSch95BijstandsnormAfdruk = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100;
                            Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                        }
                    }
                }
                else
                {
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        VelsaLio.kLocalLog.Log("-2- ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))", false, false, false);
                        Vs.Uit.bvvSch95Bijstandsnorm = 2.0 / 3 * Vs.Parameter[82] + (VelsaLio.kFloat.RondAf(Vs.Parameter[160]) * 1);
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                        bInrichtingsnormVanToepassing = true;
                    }
                }
                
                Vs.iVTLBFoutlocatie = 120;
                Vs.LocalLog("cGemeenGoed == " + cGemeenGoed, false);

                // The entered housing fields are saved because algUitgServiceKosten is overwritten
                // for the service call. All three are written back afterwards, so later steps see
                // the entered values again.
                xUitgWoonlasten = Vs.Inv.algUitgServiceKosten;
                xUitgHuur = Vs.Inv.algUitgHuur;
                xUitgHypotheek = Vs.Inv.algUitgHypotheek_Erfpacht;

                // With rent, service costs count up to Parameter[115]. Without rent they are the
                // WOZ value times Parameter[117] percent: a value of 200000 at 0.5 gives 1000.
                if (Vs.Inv.algUitgHuur > 0)
                {
                  if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                    rServiceKosten = Vs.Parameter[115];
                  else 
                    rServiceKosten = Vs.Inv.algUitgServiceKosten;
                }
                else
                {
                    rServiceKosten = VelsaLio.kFloat.RondAf2(Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100);
                }                 
                // The derived service cost is written into the input because the BVV service is
                // handed Vs.Inv.
                Vs.Inv.algUitgServiceKosten = rServiceKosten;

                // The minimum housing cost depends on the debtor's age: Parameter[88] below 23,
                // Parameter[87] from 23. rWoonkostenSch stays 0 when neither rent nor mortgage is
                // entered.
                if (Vs.Uit.schLeeftijd < 23) rWoonkostenMin = Vs.Parameter[88]; else rWoonkostenMin = Vs.Parameter[87];

                if (Vs.Inv.algUitgHuur > 0) { rWoonkostenSch = Vs.Inv.algUitgHuur + rServiceKosten; } else
                    if (Vs.Inv.algUitgHypotheek_Erfpacht > 0) { rWoonkostenSch = Vs.Inv.algUitgHypotheek_Erfpacht + rServiceKosten; }

                // berekeningsversie tijdelijk gebruiken voor afhandeling vBVV
                int berekeningsversie = Vs.Inv.berBerekeningsversie;
                // berBerekeningsversie is swapped for the requested version during the service
                // call. It is put back in the finally block, so it is restored even when the call
                // throws.
                Vs.Inv.berBerekeningsversie = Vs.iGewensteBerekeningsVersie;

                Vs.iVTLBFoutlocatie = 130;
                vBVV = new VtlbvBVV004();
                try
                {
                    // bereken bvv
                    Vs.Uit.bvvWoonlastenStartCorrectie = 0;
                    Vs.Uit.bvvWoonlastenEindeCorrectie = 0;
                    // The service receives the input, the count of children under 18, the portal
                    // address and the debug flag. Its response carries the protected amounts of
                    // both sides, whether it corrected housing costs, and message texts.
                    vBVVResponse = vBVV.BerekenBVV(Vs.Inv, iKndAfhankelijkOnder18, Vs.veExtra.urlBurgerportaal, Vs.bOutputDebugInfo);
                    if (vBVVResponse.Succes)
                    {
                        // If the service corrected housing, the nominal part gets only
                        // Parameter[40] minus the minimum. Otherwise it gets the own housing cost
                        // above the minimum: cost 900 and minimum 650 give 250, and a cost at or
                        // below the minimum leaves 0.
                        if (vBVVResponse.WoonlastenGecorrigeerd)
                        {
                            // als woonlasten gecorrigeerd zijn komen ze niet nog een keer voor in het nominaal deel van de berekening
                            // maar ze moeten wel met camelot worden meegenomen. Wel alleen maximaal toeslaggrens minus minimum normhuur
                            // excl. servicekosten
                            VelsaLio.kLocalLog.Log("woonlasten gecorrigeerd in BVV, tijdelijke variant", false, false, false);
                            cWoonkostenCorrectieNominaal = Vs.Parameter[40] - rWoonkostenMin;
                        }
                        else
                        {
                            // als woonlasten niet gecorrigeerd zijn in bvv moeten ze nog wel een keer voorkomen in het nominaal deel van de berekening.
                            // hieronder wordt hiervoor de nodige controles uitgevoerd afhankelijk van het soort woonlasten.
                            VelsaLio.kLocalLog.Log("geen woonlasten correctie in BVV, misschien in nominaal deel", false, false, false);
                            if (rWoonkostenSch > rWoonkostenMin) {
                                cWoonkostenCorrectieNominaal = rWoonkostenSch - rWoonkostenMin;
                            }
                        }

                        Vs.Uit.bvvWoonlastenCorrectiePermanent = vBVVResponse.BvvWoonlastenCorrectiePermanent;
                        Vs.Uit.bvvWoonlastenCorrectie = vBVVResponse.BvvWoonlastenCorrectieTijdelijk;
                    }

                    Vs.iVTLBFoutlocatie = 140;
                    Vs.LocalLog("Bvv Gecorrigeerd95 Procent == " + VelsaLio.kConv.DoubleToStr(vBVVResponse.BvvGecorrigeerd95Procent, 2), false);
                    Vs.LocalLog("Meldingen: '" + vBVVResponse.Meldingen + "'", false);
                    // These values are taken even from an unsuccessful response, so the messages
                    // are stored before the exception below is thrown.
                    Vs.Uit.bvvSchBeslagVrijeVoet = vBVVResponse.BvvGecorrigeerd95Procent;
                    Vs.Uit.bvvSchPortaalMeldingen = vBVVResponse.Meldingen.Replace("\n", "\r\n");


                    // Under "B" the partner keeps a separate BVV; under "G" the partner amount is
                    // added to the debtor's.
                    if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        Vs.Uit.bvvParPortaalMeldingen = vBVVResponse.MeldingenPartner.Replace("\n", "\r\n");
                        if (cGemeenGoed == "B")
                            Vs.Uit.bvvParBeslagVrijeVoet = vBVVResponse.BvvGecorrigeerd95ProcentPartner;
                        else
                            Vs.Uit.bvvSchBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + vBVVResponse.BvvGecorrigeerd95ProcentPartner;
                    }

                    // An unsuccessful response ends the step with an exception whose message is
                    // the debtor's portal messages. The housing fields are then not written back
                    // below.
                    if (!vBVVResponse.Succes)
                    {
                        throw new Exception(Vs.Uit.bvvSchPortaalMeldingen);
                    }
                }
                finally
                {
                    // berekeningsversie terugzetten.
                    Vs.Inv.berBerekeningsversie = berekeningsversie;
                }

                Vs.iVTLBFoutlocatie = 150;
                Vs.Inv.algUitgServiceKosten = xUitgWoonlasten;
                Vs.Inv.algUitgHuur = xUitgHuur;
                Vs.Inv.algUitgHypotheek_Erfpacht = xUitgHypotheek;

                if (cGemeenGoed == "B" && bVerdeling)
                {
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        cWoonkostenCorrectieNominaal = 0;
                    }
                }

                // ATP-1019 - BVV afronden en op gelijke bedragen zetten als de uitkomst precies 1 euro groter is dan de andere
                if (Math.Abs(Vs.Uit.bvvSchBeslagVrijeVoet - Vs.Uit.bvvParBeslagVrijeVoet) == 1.0)
                {
                    // When the two BVV amounts differ by exactly 1.0, both are set to their
                    // average: 1200 and 1201 become 1200.5 each. Any other difference, such as 0.5
                    // or 2, is left as it is.
                    double bvv = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet) / 2;
                    Vs.LocalLog("Correctie BVV, precies 1 euro verschil", false);
                    Vs.Uit.bvvSchBeslagVrijeVoet = bvv;
                    Vs.Uit.bvvParBeslagVrijeVoet = bvv;
                }

                // The BVV amounts open the running deduction totals that NominaalBedrag later
                // extends.
                if (bVerdeling && bSamenInRegeling)
                {
                    Vs.iVTLBFoutlocatie = 160;

                    cSchAftrekVanInkomen += Vs.Uit.bvvSchBeslagVrijeVoet;
                    cParAftrekVanInkomen += Vs.Uit.bvvParBeslagVrijeVoet;
                }
            }

            // =============================================
            //  2301  CORRECTIE INDIVIDUELE LASTEN
            // =============================================
            // Wijzigen allen de correcties ten aanzien van de geboden BVV 95 Normbedrag
            private static void CorIndividueleLasten() // VTLB2062
            {
                // Combines the health, housing and child-budget corrections with the BVV. It
                // computes the amount above the printed 95% norm up to a housing-related maximum,
                // and sets the split factors from each side's share of BVV plus car income. Those
                // factors are used by every step called after it.
                Vs.sVTLBFoutlocatie = "CorIndividueleLasten";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                double maxWoonlasten;
                double beslag;

                Vs.LocalLog("Correctie individuele lasten", false);

                Vs.iVTLBFoutlocatie = 10;
                // The totals sum corrections written earlier by CorZiekten, CorWoonlasten and
                // CorKindGebondenbudget, so those steps must run first.
                Vs.Uit.nomSchCorrBVVtotaalCorrecties = Vs.Uit.bvvSchVerhogZKCorrectie + Vs.Uit.bvvSchVerhogWKCorrectie + Vs.Uit.nomSchKindBudgetCorrectie;
                Vs.Uit.nomParCorrBVVtotaalCorrecties = Vs.Uit.bvvParVerhogZKCorrectie + Vs.Uit.bvvParVerhogWKCorrectie + Vs.Uit.nomParKindBudgetCorrectie;

                // Under "B" with bVerdeling the printed norm is the sum of both halves; otherwise
                // it is the debtor's printed norm alone.
                if (cGemeenGoed == "B" && bVerdeling)
                    Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk + Vs.Uit.bvvPar95BijstandsnormAfdruk;
                else
                    Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                
                // BVV + autokosten
                beslag = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet;
                Vs.Uit.bvvTotBeslagVrijeVoet = beslag;
            
                // With an institution norm, the total BVV is capped at the printed norm. Car
                // income is dropped by setting both car totals to 0 before they are summed.
                if (bInrichtingsnormVanToepassing)
                {
                  Vs.LocalLog("bInrichtingsnormVanToepassing", false);
                  if (Vs.Uit.bvvTotBeslagVrijeVoet > Vs.Uit.bvvTot95BijstandsnormAfdruk) {
                    Vs.LocalLog("(bvvTotBeslagVrijeVoet) " + Vs.Uit.bvvTotBeslagVrijeVoet.ToString() + " > " + Vs.Uit.bvvTot95BijstandsnormAfdruk.ToString() + " (2/3 van toepasselijke bijstandsnorm)", false);
                    Vs.Uit.bvvTotBeslagVrijeVoet = Vs.Uit.bvvTot95BijstandsnormAfdruk;
                  }
                  Vs.Uit.inkSchWerkAutoTotaal = 0;
                  Vs.Uit.inkParWerkAutoTotaal = 0;
                }
                
                Vs.Uit.inkTotWerkAutoTotaal = Vs.Uit.inkSchWerkAutoTotaal + Vs.Uit.inkParWerkAutoTotaal;
                
                // The maximum depends on partner presence and children under 18. Parameter[41] is
                // for a single without, [42] for a single with, [43] for a couple without, and
                // [44] for a couple with such children.
                maxWoonlasten = 0;
                // gezamenlijk, bepalen toeslaggrens
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    Vs.iVTLBFoutlocatie = 20;
                    if (iKndAfhankelijkOnder18 > 0)
                    {
                        maxWoonlasten = Vs.Parameter[44];
                    }
                    else
                    {
                        maxWoonlasten = Vs.Parameter[43];
                    }
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 30;
                    if (iKndAfhankelijkOnder18 > 0)
                    {
                        maxWoonlasten = Vs.Parameter[42];
                    }
                    else
                    {
                        maxWoonlasten = Vs.Parameter[41];
                    }
                }

                // The compensation is BVV minus the housing correction plus car income, capped at
                // the maximum, minus the printed norm, truncated, and not below 0. For example,
                // BVV 1500, housing correction 100, no car income, maximum 1300 and norm 1200:
                // 1400 exceeds 1300, so the compensation is 1300 − 1200 = 100.
                if ((Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie + Vs.Uit.inkTotWerkAutoTotaal) > maxWoonlasten)
                {
                    Vs.iVTLBFoutlocatie = 40;
                    Vs.Uit.bvvMaxBeslagVrijeVoet = maxWoonlasten;
                    Vs.Uit.nomSchCorrBVVcompensatiekop = VelsaLio.kFloat.Trunc(Vs.Uit.bvvMaxBeslagVrijeVoet - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                    Vs.Uit.nomParCorrBVVcompensatiekop = 0;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 50;
                    Vs.Uit.bvvMaxBeslagVrijeVoet = 0;
                    Vs.Uit.nomSchCorrBVVcompensatiekop = VelsaLio.kFloat.Trunc(Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie + Vs.Uit.inkTotWerkAutoTotaal - Vs.Uit.bvvTot95BijstandsnormAfdruk);
                    Vs.Uit.nomParCorrBVVcompensatiekop = 0;
                }

                if (Vs.Uit.nomSchCorrBVVcompensatiekop < 0) Vs.Uit.nomSchCorrBVVcompensatiekop = 0;
                if (Vs.Uit.nomParCorrBVVcompensatiekop < 0) Vs.Uit.nomParCorrBVVcompensatiekop = 0;

                Vs.iVTLBFoutlocatie = 60;

                // Each factor is that side's BVV plus car income over the total: 900 and 600 with
                // no car income give 0.6 and 0.4. With a zero total only a log line is written,
                // and the factors keep the values Inkomen set.
                if ((beslag + Vs.Uit.inkTotWerkAutoTotaal) != 0)
                {
                    rSchFactor = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.inkSchWerkAutoTotaal) / 
                        (beslag + Vs.Uit.inkTotWerkAutoTotaal);
                    
                    rParFactor = (Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.inkParWerkAutoTotaal) /
                        (beslag + Vs.Uit.inkTotWerkAutoTotaal);
                }
                else
                {
                    VelsaLio.kLocalLog.Log("individuele lasten: bvvTotBeslagVrijeVoet + inkTotWerkAutoTotaal is nul!", false, true, false);                }            


            // correctie individuele lasten naar rato verdelen.
            if ((Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa) || (Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa) ||
                (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa))
            {
                    // The distributed amount is computed only when at least one of the three
                    // correction flags is yes. Otherwise these two fields are not assigned here.
                    Vs.iVTLBFoutlocatie = 70;
                    VelsaLio.kLocalLog.Log("individuele lasten naar rato Sch=" + rSchFactor.ToString() + " Par=" + rParFactor.ToString(), false, false, false);
                    Vs.Uit.nomSchCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rSchFactor;
                    Vs.Uit.nomParCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rParFactor;
                }
            }

            // =============================================
            //  2301  CORRECTIE EXTRA PENSIOENGERECHTIGD
            // =============================================
            private static void CorExtraPensioengerechtigd() // VTLB2064
            {
                // Adds the difference between a retirement-age norm and the ordinary 95% norm. The
                // norm values are filled whenever a condition below holds, but the correction
                // amount only when algCorrBVVpgl is yes.
                Vs.sVTLBFoutlocatie = "CorExtraPensioengerechtigd";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                // All fields are reset first, so a household outside both conditions ends with
                // zero amounts and the flag set to no.
                Vs.Uit.nomSchCorrBVV95NormPGL = 0;
                Vs.Uit.nomSchCorrBVV95Norm = 0;
                Vs.Uit.nomSchCorrBVVPGL = 0;
                Vs.Uit.nomParCorrBVVPGL = 0;
                Vs.Uit.algBVVcorrPGL = TJaNee.jnNee;

                // Couples ("G" or "B") with the debtor not in an institution and at least one
                // retirement-age partner use Parameter[75] plus [79]. When both qualify they use
                // [74] plus [78]; either sum is multiplied by 0.95. A retirement norm of 1300
                // against an ordinary norm of 1200 gives 100, split by rSchFactor/rParFactor under
                // "B" with bVerdeling.
                if ((((cGemeenGoed == "G") || (cGemeenGoed == "B")) && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)) && 
                    (bPGL_schLeeftijd || bPGL_parLeeftijd))
                {
                    Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                    VelsaLio.kLocalLog.Log("Extra correctie pensioengerechtigd: paar minimaal 1 pensioengerechtigd", false, false, false);
                    Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[75] + Vs.Parameter[79];
                    if (bPGL_schLeeftijd && bPGL_parLeeftijd)
                        Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[74] + Vs.Parameter[78];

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

                // A single debtor ("O" or "A") not in an institution who has reached retirement
                // age uses 95% of Parameter[26] plus [27]. The partner fields stay 0.
                if (((cGemeenGoed == "O") || (cGemeenGoed == "A")) && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa) && (bPGL_schLeeftijd))
                {
                    Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                    VelsaLio.kLocalLog.Log("Extra correctie pensioengerechtigd: alleenstaande pensioengerechtigd", false, false, false);

                    Vs.iVTLBFoutlocatie = 60;
                    Vs.Uit.nomSchCorrBVV95NormPGL = ((Vs.Parameter[26] + Vs.Parameter[27]) * 95) / 100;
                    Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;

                    if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                    }
                }
            }

            // ===========================================
            //  2301  INKOMEN
            // ===========================================
            private static void Inkomen() // VTLB2068
            {
                // Copies each income input into Vs.Uit, adds holiday pay, and totals income per
                // side. ExVT excludes holiday pay, TotaalVoorRegeling includes it, and
                // TotaalVoorVerdeling also leaves out the travel allowance. The step also sets the
                // starting split factors and, under "G", moves the partner totals onto the debtor.
                Vs.sVTLBFoutlocatie = "Inkomen";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                double rWerkNoVg;
                
                // SCHULDENAAR INKOMEN Financieel pakket
                // ====================================================
                Vs.Uit.inkSchWerk = Vs.Inv.schInkWerkEx.Netto;
                Vs.Uit.inkSchUitkeringAOW = Vs.Inv.schInkAOWEx.Netto;
                Vs.Uit.inkSchUitkeringANW = Vs.Inv.schInkANWEx.Netto;
                Vs.Uit.inkSchUitkeringWW = Vs.Inv.schInkWWEx.Netto;
                Vs.Uit.inkSchUitkeringWWB = Vs.Inv.schInkWWBEx.Netto;
                Vs.Uit.inkSchUitkeringWAO = Vs.Inv.schInkWAOEx.Netto;
                Vs.Uit.inkSchUitkeringOverig = Vs.Inv.schInkUitkeringOverigeEx.Netto;
                Vs.Uit.inkSchAndereInkomensVT = Vs.Inv.schInkNettoOverigeVTEx.Netto;
                // The holiday-pay base takes only the net work, benefit and other-VT amounts. This
                // base is then divided by (100 − Parameter[114]) / 100 and multiplied by
                // cVakGeldParam. With Parameter[114] at 8 and a base of 920, the grossed-up base
                // is 1000 and the holiday pay 80.
                rWerkNoVg = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW +
                  Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO +
                  Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;

                // vakantiegeld formule = (Netto(?)werkinkomen) * (vakantiegelpercentage/(100-vakantiegeldpercentage))
                rWerkNoVg = rWerkNoVg / ((100 - Vs.Parameter[114]) / 100);

                // A positive manual amount replaces the computed holiday pay; zero or a negative
                // value keeps the computed one.
                if (Vs.Inv.schInkHandmatigeInvoerVT > 0) {
                    Vs.Uit.inkSchVakantiegeld = Vs.Inv.schInkHandmatigeInvoerVT;
                } else {
                    Vs.Uit.inkSchVakantiegeld = cVakGeldParam * rWerkNoVg;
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

                // SCHULDENAAR INKOMEN Overig pakket
                Vs.iVTLBFoutlocatie = 20;
                Vs.Uit.inkSchOnderverhuur = Vs.Inv.schInkOnderverhuur;
                Vs.Uit.inkSchTegemoetInwonenden = Vs.Inv.schInkTegemoetInwonenden;
                Vs.Uit.inkSchAndereInkomens = Vs.Inv.schInkNettoOverige;
                Vs.Uit.inkSchThuiswerkvergoeding = Vs.Inv.schInkThuiswerkvergoeding;
                Vs.Uit.inkSchRepresentatiekostenvergoeding = Vs.Inv.schInkRepresentatiekostenvergoeding;
                // When this flag is yes, the fixed Parameter[70] is used rather than an entered
                // amount.
                if (Vs.Inv.schInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
                    Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
                else
                    Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = 0;
                Vs.Uit.inkSchOverigNietVoorBvv = Vs.Inv.schInkOverigNietVoorBvv;

                // after all the new columns are filled in, we can conduct the rounding site
                RondAllesAf();

                // INKOMEN Bepalen aan zijde SCHULDENAAR totalen
                Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW +
                                  Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO +
                                  Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT + Vs.Uit.inkSchWerkZonderAfzVG +
                                  Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen + Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige +
                                  Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen +
                                  Vs.Uit.inkSchBelastingteruggaven + Vs.Uit.inkSchKinderalimentatie +
                                  Vs.Uit.inkSchGeschatteEindejaarsuitkering +
                                  Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden +
                                  Vs.Uit.inkSchAndereInkomens +
                                  Vs.Uit.inkSchThuiswerkvergoeding +
                                  Vs.Uit.inkSchRepresentatiekostenvergoeding +
                                  Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;

                // The totals above are summed after RondAllesAf has processed each part.
                // TotaalVoorRegeling adds the holiday pay to the ExVT total.
                Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkSchVakantiegeld;

                // The travel allowance counts for the arrangement but is taken out again for the
                // distribution total used in the split test below.
                Vs.Uit.inkSchAftrekAuto = Vs.Uit.inkSchTegemoetAutokosten;
                Vs.Uit.inkSchTotaalVoorVerdeling = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.inkSchAftrekAuto;

                // The Auto amounts of the two work incomes form the car income that
                // CorIndividueleLasten adds to the BVV.
                Vs.Uit.inkSchWerkAutoTotaal = Vs.Inv.schInkWerkEx.Auto + Vs.Inv.schInkWerkZonderAfzVGEx.Auto;

                // IB/IH-plichtige inkomens - als geheel te beschouwen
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

                // Partner incomes follow the same steps. Without a partner they are skipped and
                // the partner fields are not assigned here.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    // PARTNER INKOMEN Financieel pakket
                    Vs.iVTLBFoutlocatie = 30;
                    Vs.Uit.inkParWerk = Vs.Inv.parInkWerkEx.Netto;
                    Vs.Uit.inkParUitkeringAOW = Vs.Inv.parInkAOWEx.Netto;
                    Vs.Uit.inkParUitkeringANW = Vs.Inv.parInkANWEx.Netto;
                    Vs.Uit.inkParUitkeringWW = Vs.Inv.parInkWWEx.Netto;
                    Vs.Uit.inkParUitkeringWWB = Vs.Inv.parInkWWBEx.Netto;
                    Vs.Uit.inkParUitkeringWAO = Vs.Inv.parInkWAOEx.Netto;
                    Vs.Uit.inkParUitkeringOverig = Vs.Inv.parInkUitkeringOverigeEx.Netto;
                    Vs.Uit.inkParAndereInkomensVT = Vs.Inv.parInkNettoOverigeVTEx.Netto;
                    rWerkNoVg = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW +
                      Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO +
                      Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;

                    // vakantiegeld formule = (Netto(?)werkinkomen) * (vakantiegelpercentage/(100-vakantiegeldpercentage))
                    rWerkNoVg = rWerkNoVg / ((100 - Vs.Parameter[114]) / 100);

                    if (Vs.Inv.parInkHandmatigeInvoerVT > 0) {
                        Vs.Uit.inkParVakantiegeld = Vs.Inv.parInkHandmatigeInvoerVT;
                    } else {
                        Vs.Uit.inkParVakantiegeld = cVakGeldParam * rWerkNoVg;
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

                    // PARTNER INKOMEN Overig pakket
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
                    // after all the new columns are filled in, we can conduct the rounding site
                    RondAllesAf();

                    // INKOMEN Bepalen aan zijde PARTNER totalen
                    Vs.Uit.inkParTotaalVoorRegelingExVT = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW +
                                      Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO +
                                      Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT + Vs.Uit.inkParWerkZonderAfzVG +
                                      Vs.Uit.inkParUitkeringZW + Vs.Uit.inkParPensioen + Vs.Uit.inkParOverigeNettoZonderAfzVG + Vs.Uit.inkParOverige +
                                      Vs.Uit.inkParTegemoetAutokosten + Vs.Uit.inkParHeffingskortingen +
                                      Vs.Uit.inkParBelastingteruggaven + Vs.Uit.inkParKinderalimentatie +
                                      Vs.Uit.inkParGeschatteEindejaarsuitkering + Vs.Uit.inkParAlimentatie+ 
                                      Vs.Uit.inkParOnderverhuur + Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens +
                                      Vs.Uit.inkParThuiswerkvergoeding + Vs.Uit.inkParRepresentatiekostenvergoeding +
                                      Vs.Uit.inkParVergoedingVrachtwagenChauffeurs + Vs.Uit.inkParOverigNietVoorBvv;

                    Vs.Uit.inkParTotaalVoorRegeling = Vs.Uit.inkParTotaalVoorRegelingExVT + Vs.Uit.inkParVakantiegeld;

                    Vs.Uit.inkParAftrekAuto = Vs.Uit.inkParTegemoetAutokosten;
                    Vs.Uit.inkParTotaalVoorVerdeling = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.inkParAftrekAuto;

                    Vs.Uit.inkParWerkAutoTotaal = Vs.Inv.parInkWerkEx.Auto + Vs.Inv.parInkWerkZonderAfzVGEx.Auto;

                    // IB/IH-plichtige partnerinkomens - als geheel te beschouwen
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

                // A positive combined distribution income gives an even 0.5/0.5 split; zero or
                // negative leaves everything to the debtor. These factors hold until
                // CorIndividueleLasten recomputes them.
                rSchFactor = 1.0;
                rParFactor = 0.0;
                if (Vs.Uit.inkSchTotaalVoorVerdeling + Vs.Uit.inkParTotaalVoorVerdeling > 0)
                {
                    Vs.iVTLBFoutlocatie = 70;
                    rSchFactor = 0.5;
                    rParFactor = 0.5;
                }

                // Under "G" the partner totals are added to the debtor and zeroed, so the joint
                // total equals the debtor total. Otherwise the joint fields take only the debtor
                // totals.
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
            }

            // =============================================
            //  2301  CORRECTIE WOONLASTEN
            // =============================================
            //  optellen van standaardwaarden als correctie is vastgelegd.
            //  stand waarden worden in bvv-aanslag opgenomen.
            private static void CorWoonlasten() // VTLB2067
            {
                // Fills the housing-cost fields. The housing cost is capped by an age-dependent
                // maximum and reduced by a minimum norm rent, and on the rent path also by the
                // received rent allowances. The correction is stored only when
                // algCorrBVVwoonlasten is yes and nobody is in an institution.
                // CorIndividueleLasten then adds it to the correction total.
                Vs.sVTLBFoutlocatie = "CorWoonlasten";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                int iVastgelegd;
                bool bPartner;

                double cWoonlasten;
                double cNormhuur;
                double cHuurtoeslaggrens;
                double cGecorrigeerdeWoonlasten;
                double cXtraVervolgstap;
                double rServiceKostenAftrek;

                cNormhuur = 0;
                iVastgelegd = 1;
                bPartner = false;

                Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                Vs.Uit.bvvParVerhogWKCorrectie = 0;

                Vs.Uit.algBVVcorrWoonlasten = Vs.Inv.algCorrBVVwoonlasten;

                Vs.LocalLog("Correctie individuele lasten - Correctie woonlasten", false);

                // Minimum normhuur bepalen
                iVastgelegd = iVastgelegd + Vs.Inv.kndInwonendAantal;

                // iVastgelegd counts the household: 1 for the debtor, plus the resident children,
                // plus 1 for a partner. A debtor with a partner and two children gives 4.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    iVastgelegd = iVastgelegd + 1;
                    bPartner = true;
                }

                // woonlasten service kosten correctie
                Vs.Uit.bvvAlgMaxServiceKosten = Vs.Parameter[115];
                // Service costs count up to Parameter[115]. On the mortgage path this value is
                // replaced by the WOZ-based amount.
                if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                {
                  cGecorrigeerdeWoonlasten = Vs.Parameter[115];
                }
                else
                {
                  cGecorrigeerdeWoonlasten = Vs.Inv.algUitgServiceKosten;
                }           

                // correctie binnen de BVV heeft alleen nog betrekking op minimale normhuur
                if ((iVastgelegd == 1) && (bPGL_schLeeftijd)) cNormhuur = Vs.Parameter[106];
                // Minimum norm rent: a one-person household uses Parameter[106] at retirement age
                // and Parameter[105] otherwise. Larger households use Parameter[107] only when
                // both partners are of retirement age, and Parameter[105] in every other case.
                if ((iVastgelegd == 1) && (!bPGL_schLeeftijd)) cNormhuur = Vs.Parameter[105];

                // gezamenlijk
                if (iVastgelegd > 1)
                {
                    Vs.iVTLBFoutlocatie = 25;
                    if (bPartner)
                    {
                        // beide pensioengerechtigd
                        if (bPGL_schLeeftijd && bPGL_parLeeftijd)
                            cNormhuur = Vs.Parameter[107];
                        else
                            cNormhuur = Vs.Parameter[105];
                    }
                    else
                        cNormhuur = Vs.Parameter[105];
                }



                // WOONLASTEN Huurtoeslaggrens
                if (Vs.Inv.algUitgHuur > 0)
                {
                    // Rent path: rent plus capped service costs, capped by Parameter[88] below age
                    // 23 or Parameter[87] otherwise, minus the norm rent and both rent allowances.
                    // Rent 700 plus service 50 is 750; with a cap of 900, a norm rent of 250 and
                    // allowances of 300, the result is 200. Zero rent takes the other path even
                    // without a mortgage.
                    Vs.iVTLBFoutlocatie = 40;
                    cWoonlasten = Vs.Inv.algUitgHuur + cGecorrigeerdeWoonlasten;

                    Vs.Uit.bvvSchVerhogWKServiceKosten = cGecorrigeerdeWoonlasten;
                    Vs.Uit.bvvSchVerhogWKHuur = cWoonlasten;
                    Vs.iVTLBFoutlocatie = 42;
                    if (Vs.Uit.schLeeftijd < 23)
                    {
                        if (cWoonlasten > Vs.Parameter[88]) cWoonlasten = Vs.Parameter[88];
                    }
                    else
                    {
                        if (cWoonlasten > Vs.Parameter[87]) cWoonlasten = Vs.Parameter[87];
                    }
                    Vs.Uit.bvvSchVerhogWKHuurMax = cWoonlasten;
                    Vs.iVTLBFoutlocatie = 44;
                    cHuurtoeslaggrens = Vs.Inv.schInkHuurtoeslag + Vs.Inv.parInkHuurtoeslag;

                    Vs.Uit.bvvParVerhogWKHuur = 0;
                    Vs.Uit.bvvSchVerhogWKHuurtoeslag = cHuurtoeslaggrens;
                    Vs.Uit.bvvParVerhogWKHuurtoeslag = 0;

                    cXtraVervolgstap = cWoonlasten - cNormhuur - cHuurtoeslaggrens;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 50;

                    // Mortgage path: the mortgage plus the WOZ value times Parameter[117] percent,
                    // capped by the same age rule, minus only the norm rent with no allowance
                    // term.
                    rServiceKostenAftrek = Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117]/100;
                    cWoonlasten = Vs.Inv.algUitgHypotheek_Erfpacht + rServiceKostenAftrek;

                    Vs.Uit.bvvSchVerhogWKEWWOZWaarde = Vs.Inv.algUitgWOZWaarde;
                    Vs.Uit.bvvSchVerhogWKEWPercentage = Vs.Parameter[117];
                    Vs.Uit.bvvSchVerhogWKEWOverig = rServiceKostenAftrek;

                    Vs.Uit.bvvSchVerhogWKHypotheek = cWoonlasten;
                    Vs.iVTLBFoutlocatie = 51;
                    if (Vs.Uit.schLeeftijd < 23)
                    {
                        if (cWoonlasten > Vs.Parameter[88]) cWoonlasten = Vs.Parameter[88];
                    }
                    else
                    {
                        if (cWoonlasten > Vs.Parameter[87]) cWoonlasten = Vs.Parameter[87];
                    }
                    Vs.Uit.bvvSchVerhogWKHypotheekMax = cWoonlasten;

                    cGecorrigeerdeWoonlasten = rServiceKostenAftrek;

                    cXtraVervolgstap = cWoonlasten - cNormhuur;
                }

                // gecorrigeerde woonlasten opslaan
                Vs.iVTLBFoutlocatie = 55;

                Vs.Uit.bvvSchVerhogWKServiceKosten = cGecorrigeerdeWoonlasten;
                Vs.Uit.bvvParVerhogWKServiceKosten = 0;
                Vs.Uit.bvvSchVerhogWKMinNormhuur = cNormhuur;
                Vs.Uit.bvvParVerhogWKMinNormhuur = 0;

                // The correction is stored as computed, including negative values; no clamp
                // follows in this step.
                if (Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa)
                {
                    // geen correctie in BVV als een van de partners in een inrichting is opgenomen.
                    if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) || (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
                    {
                        Vs.LocalLog("Correctie individuele lasten - Geen correctie woonlasten vanwege schuldenaar of eventuele partner in een inrichting)", false);
                        Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0;
                        Vs.Uit.algBVVcorrWoonlasten = TJaNee.jnNee;
                    }
                    else
                    {
                        // rapport: 2840 b. cWVSchCorrectie vul correctiebedrag op de correctieregel van de schuldenaar
                        if (cGemeenGoed == "B" && bVerdeling)
                        {
                            Vs.Uit.bvvSchVerhogWKCorrectie = cXtraVervolgstap;
                            Vs.Uit.bvvParVerhogWKCorrectie = 0;

                        }
                        else
                        {
                            Vs.Uit.bvvSchVerhogWKCorrectie = cXtraVervolgstap;
                            Vs.Uit.bvvParVerhogWKCorrectie = 0;
                        }
                    }
                }

                Vs.iVTLBFoutlocatie = 60;
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    // als partner niet gehoord, tellen woonlasten niet mee.
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Vs.Uit.bvvSchVerhogWKCorrectie = 0;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0;
                    }
                }
            }

            // =============================================
            //  2301  CORRECTIE KINDGEBONDEN BUDGET
            // =============================================
            //  optellen van standaardwaarden als correctie is vastgelegd.
            //  stand waarden worden in bvv-aanslag opgenomen.                                                     
            private static void CorKindGebondenbudget() // VTLB2065
            {
                // Computes the maximum child-linked budget from a per-child amount by order plus
                // age supplements, and rounds it up to whole euros. It then compares it with the
                // budgets received. The difference becomes the correction only when
                // algCorrBVVkindgebondenbudget is yes, and it is not clamped, so a received amount
                // above the maximum gives a negative correction.
                Vs.sVTLBFoutlocatie = "CorKindGebondenbudget";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                double cExtraAftrek;
                double cKindBudget;
                double cKindBudgetOntvangen;

                int lAantTM15;
                int lDatumGeboorte;
                int lMaandGeboorte;
                int lDagGeboorte;
                int eersteDagHuidigeMaand;
                int duwDatum;
                int eersteDagVolgendeMaand;
                int leeftijd;
                int jaarLeeftijd;

                bool geborenInHuidigeMaand;

                // bereken kind gebonden budget
                Vs.Uit.nomSchKindBudgetCorrectie = 0;
                Vs.Uit.nomParKindBudgetCorrectie = 0;

                Vs.Uit.algBVVcorrKindgebondenbudget = Vs.Inv.algCorrBVVkindgebondenbudget;
                // Nothing is computed without a child under 18, and the correction fields keep the
                // zero set just above.
                if (bKindOnder18)
                {
                    Vs.LocalLog("Correctie individuele lasten - Correctie kindgebonden budget", false);

                    cExtraAftrek = 0;
                    cKindBudget = 0;
                    lAantTM15 = 0;
                    for (int iInkCnt = 1; iInkCnt <= Vs.Inv.kndInwonendAantal; ++iInkCnt)
                    {
                        // haal datum van kind op
                        lDatumGeboorte = Vs.Kinders[iInkCnt - 1].GeboorteDatum;
                        // haal jaar, maand en dag van geboorte afzonderlijk op
                        jaarLeeftijd = VelsaLio.kDatumTijd.GeefJaar(lDatumGeboorte);
                        // Leeftijd is given the first day of the birth month rather than the birth
                        // date. duwDatum is the birthday in the calculation year.
                        // eersteDagHuidigeMaand and eersteDagVolgendeMaand hold the first and last
                        // day of the calculation month; the checks below use that pair as the
                        // month's bounds.
                        lMaandGeboorte = VelsaLio.kDatumTijd.GeefMaand(lDatumGeboorte);
                        lDagGeboorte = VelsaLio.kDatumTijd.GeefDag(lDatumGeboorte);
                        // maak een datum van de eerste dag van de geboortemaand
                        lDatumGeboorte = VelsaLio.kDatumTijd.GeefDatum(jaarLeeftijd, lMaandGeboorte, 1);
                        // haal het jaar op van het gewenste berekeningsjaar
                        jaarLeeftijd = VelsaLio.kDatumTijd.GeefJaar(Vs.iGewensteBerekeningsDatum);
                        // maak een datum van de verjaardag in het gewenste berekeningsjaar
                        duwDatum = VelsaLio.kDatumTijd.GeefDatum(jaarLeeftijd, lMaandGeboorte, lDagGeboorte);
                        // haal de maand van het gewenste berekeningsjaar op
                        lMaandGeboorte = VelsaLio.kDatumTijd.GeefMaand(Vs.iGewensteBerekeningsDatum);
                        // maak een datum van de laatste dag van de maand van de gewenste berekeningsdatum
                        eersteDagVolgendeMaand = VelsaLio.kDatumTijd.GeefDatum(jaarLeeftijd, lMaandGeboorte, VelsaLio.kDatumTijd.DagenInMaand(lMaandGeboorte, jaarLeeftijd));
                        // maak een datum van de maand van het gewenste berekeningsjaar en de eerste dag
                        eersteDagHuidigeMaand = VelsaLio.kDatumTijd.GeefDatum(jaarLeeftijd, lMaandGeboorte, 1);
                        // leeftijd bepalen op de gewenste berekeningsdatum
                        leeftijd = VTLBFuncties.Leeftijd(lDatumGeboorte, Vs.iGewensteBerekeningsDatum);
                        Vs.LocalLog("KGB Kind#" + (lAantTM15 + 1).ToString() + " Geboren op " + VelsaLio.kConv.DatumToStr(Vs.Kinders[iInkCnt - 1].GeboorteDatum) + " Leeftijd=" + VelsaLio.kConv.IntToStr(leeftijd) + " Volgende kalendermaand=" + VelsaLio.kConv.DatumToStr(eersteDagVolgendeMaand) + ".", false);

                        // Children up to 18 are considered. A child aged 0 whose birth month is
                        // the calculation month is skipped. An 18-year-old is kept only when the
                        // birthday in the calculation year falls inside the calculation month.
                        if (leeftijd <= 18)
                        {
                            geborenInHuidigeMaand = true;
                            if (leeftijd == 0 && lDatumGeboorte == eersteDagHuidigeMaand)
                            {
                                geborenInHuidigeMaand = false;
                                Vs.LocalLog("geboren in huidige maand.", false);
                            }

                            if (leeftijd == 18 && (duwDatum < eersteDagHuidigeMaand || duwDatum > eersteDagVolgendeMaand))
                            {
                                geborenInHuidigeMaand = false;
                                Vs.LocalLog("voor huidige maand al 18 geworden.", false);
                            }

                            if (geborenInHuidigeMaand)
                            {

                                // The first four counted children take Parameter[162] to
                                // Parameter[165] in order, and every further child Parameter[166].
                                // lAantTM15 counts only children that passed the checks, so a
                                // skipped child does not take a position.
                                if (lAantTM15 < 4)
                                {
                                    cKindBudget = cKindBudget + Vs.Parameter[162 + lAantTM15];
                                }
                                else 
                                {
                                    cKindBudget = cKindBudget + Vs.Parameter[166];
                                }

                                // extra aftrek voor volgende kind
                                if (leeftijd > 12 || (leeftijd == 12 && (duwDatum < eersteDagHuidigeMaand || duwDatum > eersteDagVolgendeMaand)))
                                {
                                    // Here the child is older than 12, or exactly 12 with the
                                    // birthday outside the calculation month. The same test at 16
                                    // gives Parameter[168]; otherwise the supplement is
                                    // Parameter[167].
                                    Vs.LocalLog("Ouder dan 12 of al voor huidige maand 12 geworden.", false);
                                    
                                    if (leeftijd > 16  || (leeftijd == 16 && (duwDatum < eersteDagHuidigeMaand || duwDatum > eersteDagVolgendeMaand)))
                                    {
                                        cExtraAftrek = cExtraAftrek + Vs.Parameter[168];
                                        Vs.LocalLog("Ouder dan 16 of al voor huidige maand 16 geworden.", false);
                                    }
                                    else 
                                    {
                                        cExtraAftrek = cExtraAftrek + Vs.Parameter[167];
                                    }
                                }
                                lAantTM15++;
                            }
                        }
                    }

                    // Only an "O" household whose schToeslagPartners is not yes, and whose amount
                    // is positive, gets Parameter[159] on top.
                    if (cGemeenGoed == "O" && Vs.Inv.schToeslagPartners != TJaNee.jnJa && cKindBudget + cExtraAftrek > 0)
                        cKindBudget = cKindBudget + cExtraAftrek + Vs.Parameter[159];
                    else
                        cKindBudget = cKindBudget + cExtraAftrek;

                    Vs.LocalLog("CorKinderOpvang cKindBudget=" + cKindBudget.ToString(), false);

                    // Any fraction rounds up to the next whole euro: 123.40 becomes 124, and
                    // 123.00 stays 123.
                    if (VelsaLio.kFloat.Frac(cKindBudget) > 0)
                        cKindBudget = (int)(cKindBudget + 1);

                    Vs.LocalLog("CorKinderOpvang cKindBudget afgerond=" + cKindBudget.ToString(), false);

                    cKindBudgetOntvangen = Vs.Inv.schInkKindBudget + Vs.Inv.parInkKindBudget;
                    Double cVerschil = cKindBudget - cKindBudgetOntvangen;

                    // Both branches place the maximum, the received sum and the correction on the
                    // debtor. The split case only adds the zeroing when the partner income is
                    // unknown.
                    if (cGemeenGoed == "B" && bVerdeling)
                    {
                        Vs.Uit.nomSchKindBudgetMaximaal = cKindBudget;
                        Vs.Uit.nomSchKindBudgetOntvangen = cKindBudgetOntvangen;
                        if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                        {
                            Vs.Uit.nomSchKindBudgetCorrectie = cVerschil;
                            Vs.Uit.nomParKindBudgetCorrectie = 0;
                        }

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
                            Vs.Uit.nomSchKindBudgetCorrectie = cVerschil;
                            Vs.Uit.nomParKindBudgetCorrectie = 0;
                        }
                    }
                }
            }

            // ===========================================
            //  2301  CORRECTIE KINDEROPVANG
            // ===========================================
            private static void CorKinderOpvang() // VTLB2066
            {
                // When the debtor marks childcare as necessary, the correction is the entered
                // costs minus all four childcare allowances of both sides. It is split by
                // rSchFactor/rParFactor under "B" with bVerdeling and placed on the debtor
                // otherwise. Negative results become 0, so costs of 400 with allowances of 450
                // give 0.
                Vs.sVTLBFoutlocatie = "CorKinderOpvang";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                if (Vs.Inv.schUitgKinderopvangNoodzaak == TJaNee.jnJa)
                {
                    Vs.Uit.nomSchKinderopvangTotaleKosten = Vs.Inv.schUitgKinderopvangKosten;
                    Vs.Uit.nomParKinderopvangTotaleKosten = 0;

                    // tegemoetkoming kinderopvang = som toeslagen en provincie toeslagen
                    Vs.Uit.nomSchKinderOpvangTegemoetkoming = Vs.Inv.schInkKinderopvangtoeslag + Vs.Inv.parInkKinderopvangtoeslag + (Vs.Inv.schInkKinderopvangtoeslagRijk + Vs.Inv.parInkKinderopvangtoeslagRijk);
                    Vs.Uit.nomParKinderOpvangTegemoetkoming = 0;

                    Vs.iVTLBFoutlocatie = 10;
                    if (cGemeenGoed == "B" && bVerdeling)
                    {
                        Vs.iVTLBFoutlocatie = 21;
                        // totale kosten kinderopvang naar rato verdelen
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

                if (cGemeenGoed == "B" && bVerdeling)
                {
                    // als partner inkomen niet bekend, geen correctie.
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Vs.Uit.nomSchKinderopvangCorrectie = 0;
                        Vs.Uit.nomParKinderopvangCorrectie = 0;
                    }
                }

                if (Vs.Uit.nomSchKinderopvangCorrectie < 0) Vs.Uit.nomSchKinderopvangCorrectie = 0;
                if (Vs.Uit.nomParKinderopvangCorrectie < 0) Vs.Uit.nomParKinderopvangCorrectie = 0;
            }

            // ===========================================
            //  2301  NOMINAAL BEDRAG
            // ===========================================
            private static void NominaalBedrag() // VTLB2069
            {
                // Builds each side's nominal amount. It places the housing amount from
                // BeslagVrijeVoet, adds allowances for an institution stay and for work, and sums
                // the earlier corrections. In the joint split case it then moves costs between the
                // sides when only one side has income left.
                Vs.sVTLBFoutlocatie = "NominaalBedrag";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                int iParam;

                // The housing amount is split by the factors from CorIndividueleLasten under "B"
                // with bVerdeling. It is zeroed further down unless algUitgCorrWoonkostenBovenMax
                // is yes.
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

                // reserveringstoeslag
                Vs.Uit.nomSchReserveringstoeslag = 0;
                Vs.Uit.nomParReserveringstoeslag = 0;

                // iParam selects Parameter[83] when both partners are in an institution and
                // Parameter[82] otherwise.
                if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) && (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
                    iParam = 83;
                else
                    iParam = 82;

                // In the split case each side that is in an institution gets the parameter divided
                // by 6 and then by 2. Multiplying by 1.0 keeps the division in floating point.
                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 10;
                    if (bSamenInRegeling == false)
                    {
                        Vs.iVTLBFoutlocatie = 12;
                        if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                            Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iParam] * 1.0 / 6 / 2;
                        if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                            Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[iParam] * 1.0 / 6 / 2;
                    }
                    else
                    {
                        Vs.iVTLBFoutlocatie = 14;
                        if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                            Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iParam] * 1.0 / 6 / 2;
                        if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                            Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[iParam] * 1.0 / 6 / 2;
                    }
                }
                else
                {
                    // Otherwise only the debtor can get this allowance: a sixth of
                    // Parameter[iParam] under "G" and of Parameter[82] for the other codes. A
                    // partner in an institution adds nothing outside the split case.
                    Vs.iVTLBFoutlocatie = 20;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        if (cGemeenGoed == "G")
                            Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iParam] * 1.0 / 6;
                        else
                            Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[82] * 1.0 / 6;
                    }
                }

                // Parameter[69] for each working side. In the split case each side gets it
                // separately. Otherwise a working debtor gets it, and under "G" a working
                // partner's amount is added to the debtor's.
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

                        if ((cGemeenGoed == "G" && bParWerk))
                            Vs.Uit.nomSchArbeidstoeslag = Vs.Uit.nomSchArbeidstoeslag + Vs.Parameter[69];
                    }
                }

                Vs.iVTLBFoutlocatie = 60;

                // cWVNoCorrectie
                if (Vs.Inv.algUitgCorrWoonkostenBovenMax != TJaNee.jnJa)
                {
                    // Unless algUitgCorrWoonkostenBovenMax is yes, the housing amount placed above
                    // is dropped. It then enters neither the nominal amount nor the deductions
                    // below.
                    Vs.Uit.nomSchWoonkostMaxHuurtoeslag = 0;
                    Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
                }

                // Other travel costs stay per person only in the split case; otherwise both are
                // summed on the debtor.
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

                // The two allowances are processed with lokRondAf2 here, before they enter the
                // sums below, because RondAllesAf runs only after this step.
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
                VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);

                // Nominaal bedrag inclusief correcties
                Vs.iVTLBFoutlocatie = 70;
                // The nominal amount adds the allowances and all corrections and subtracts
                // nomSchWoonkostenOnderMinimum. It can end up negative, and VrijTeLaten does not
                // let BVV plus nominal fall below the BVV.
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
                                            + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties
                                            ;

                Vs.iVTLBFoutlocatie = 80;
                // The partner total repeats the debtor sum with the partner fields. Outside the
                // split case the earlier steps leave most of these at 0.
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
                
                // Only in the joint split case are all nominal items added to the deductions that
                // BeslagVrijeVoet started with the BVV. The result is the income each side has
                // left after its own needs.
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
                    cSchAftrekVanInkomen += (Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar +
                                            Vs.Uit.nomSchAutoReiskostAndere);
                    cParAftrekVanInkomen += (Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar +
                                          Vs.Uit.nomParAutoReiskostAndere);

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
                    // The remaining income per side is not allowed below 0, so the tests below
                    // only compare zero with positive amounts.
                    double rSchResterendInkomen = Vs.Uit.inkSchTotaalVoorRegeling - cSchAftrekVanInkomen;
                    double rParResterendInkomen = Vs.Uit.inkParTotaalVoorRegeling - cParAftrekVanInkomen;

                    if (rSchResterendInkomen < 0)
                        rSchResterendInkomen = 0;

                    if (rParResterendInkomen < 0)
                        rParResterendInkomen = 0;

                    Vs.iVTLBFoutlocatie = 185;
                    double rTotOverheveling = 0;
                    double rNomOverheveling = 0;

                    double rTotBedrag;
                    double rTotResterend;

                    // When the debtor has income left and the partner has none, the partner's
                    // uncovered costs move to the debtor. They are the selected partner items
                    // minus the partner's income above its BVV. The transfer is capped at the
                    // debtor's remaining income, and reaching the cap sets
                    // nomAlgOverhevelingIndicatie to yes. Partner items 300, partner income 100
                    // above its BVV and debtor remaining 500 give a transfer of 200.
                    if (rSchResterendInkomen > 0 && rParResterendInkomen <= 0)
                    {
                        rTotResterend = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.bvvParBeslagVrijeVoet;
                        if (rTotResterend < 0) rTotResterend = 0;

                        rTotBedrag = Vs.Uit.nomParReserveringstoeslag
                                   + Vs.Uit.nomParWoonkostMaxHuurtoeslag
                                   + Vs.Uit.nomParKinderopvangCorrectie
                                   + Vs.Uit.nomParStudieKostenCorrectie
                                   + Vs.Uit.nomParCorrBVVindividueleLasten
                                   + Vs.Uit.nomParCorrBVVPGL
                                   + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;

                        rTotOverheveling = rTotBedrag - rTotResterend;
                        if (rTotOverheveling > 0 )
                        {
                            // overheveling begrensd op resterend inkomen
                            if (rSchResterendInkomen < rTotOverheveling)
                            {
                                rTotOverheveling = rSchResterendInkomen;
                                Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                            }
                            else
                                rSchResterendInkomen = rSchResterendInkomen - rTotOverheveling;
                        }
                        else
                            rTotOverheveling = 0;
                    }
                    Vs.iVTLBFoutlocatie = 190;
                    rNomOverheveling = 0;
                    double rNomBedrag;
                    double rNomResterend;

                    // The mirror case moves the debtor's uncovered items to the partner when only
                    // the partner has income left, with the same cap and indicator.
                    if (rParResterendInkomen > 0 && rSchResterendInkomen <= 0)
                    {
                        rNomResterend = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.bvvSchBeslagVrijeVoet;
                        if (rNomResterend < 0) rNomResterend = 0;

                        rNomBedrag = Vs.Uit.nomSchReserveringstoeslag
                                     + Vs.Uit.nomSchWoonkostMaxHuurtoeslag
                                     + Vs.Uit.nomSchKinderopvangCorrectie
                                     + Vs.Uit.nomSchStudieKostenCorrectie
                                     + Vs.Uit.nomSchCorrBVVindividueleLasten
                                     + Vs.Uit.nomSchCorrBVVPGL
                                     + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;

                        rNomOverheveling = rNomBedrag - rNomResterend;
                        if (rNomOverheveling > 0)
                        {
                            // overheveling begrensd op resterend inkomen

                            if (rParResterendInkomen < rNomOverheveling)
                            {
                                rNomOverheveling = rParResterendInkomen;
                                Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                            }
                            else
                                rParResterendInkomen = rParResterendInkomen - rNomOverheveling;
                        }
                        else
                            rNomOverheveling = 0;
                    }

                    // nomSchTotaleOverheveling is what the partner takes over from the debtor, and
                    // nomParTotaleOverheveling what the debtor takes over from the partner.
                    Vs.Uit.nomSchTotaleOverheveling = rNomOverheveling;
                    Vs.Uit.nomParTotaleOverheveling = rTotOverheveling;

                    Vs.iVTLBFoutlocatie = 195;
                    // Each side's nominal amount rises by what it takes over and falls by what it
                    // hands off. With the transfer of 200 above, the debtor's nominal rises by 200
                    // and the partner's falls by 200.
                    Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchNominaalBedrag - Vs.Uit.nomSchTotaleOverheveling + Vs.Uit.nomParTotaleOverheveling;
                    Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParNominaalBedrag - Vs.Uit.nomParTotaleOverheveling + Vs.Uit.nomSchTotaleOverheveling;
                }
                
                
            }

            // ===========================================
            //  2301  VRIJ TE LATEN BEDRAGEN
            // ===========================================
            private static void VrijTeLaten() // VTLB2070
            {
                // Turns BVV plus nominal amount into the amount to leave free per side, after the
                // withheld holiday pay is taken off. The withholding starts from the 95% norm
                // minus a deduction tied to the other side's income. That amount is limited to the
                // holiday-pay base and scaled back by 0.95.
                Vs.sVTLBFoutlocatie = "VrijTeLaten";
                Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

                double cBijstandsnormHalf;
                double cBijstandsnorm;
                double cTotalebedrag;
                double cParAftrek = 0;
                double xSchVakGel;
                double xParVakGel;
                double cSchInkomen;
                double cParInkomen;
                double cSchAftrek = 0;

                // BVV plus nominal is formed first. A negative nominal amount cannot push this
                // total below the BVV.
                Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.nomSchNominaalBedrag;
                Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.nomParNominaalBedrag;

                if (Vs.Uit.vtlbSchBVVPlusNomBedrag < Vs.Uit.bvvSchBeslagVrijeVoet)
                    Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet;

                if (Vs.Uit.vtlbParBVVPlusNomBedrag < Vs.Uit.bvvParBeslagVrijeVoet)
                    Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet;

                Vs.iVTLBFoutlocatie = 10;

                // By default the comparison income is the ExVT total. The holiday base is the net
                // work, benefit and other-VT income.
                cSchInkomen = Vs.Uit.inkSchTotaalVoorRegelingExVT;
                cParInkomen = Vs.Uit.inkParTotaalVoorRegelingExVT;
                // With a manual holiday-pay amount, the base is rebuilt as 0.95 divided by
                // cVakGeldParam times that amount. The comparison income is then that base plus
                // the incomes outside it. A manual 80 with cVakGeldParam 0.08 gives a base of 950.
                if (Vs.Inv.schInkHandmatigeInvoerVT > 0) {
                    xSchVakGel = 0.95 / cVakGeldParam * Vs.Inv.schInkHandmatigeInvoerVT;
                    cSchInkomen = xSchVakGel
                                + Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen +
                                Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige
                                + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen
                                + Vs.Uit.inkSchBelastingteruggaven + Vs.Uit.inkSchKinderalimentatie
                                + Vs.Uit.inkSchGeschatteEindejaarsuitkering
                                + Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden +
                                Vs.Uit.inkSchAndereInkomens
                                + Vs.Uit.inkSchThuiswerkvergoeding + Vs.Uit.inkSchRepresentatiekostenvergoeding
                                + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;
                } else {
                    xSchVakGel = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW +
                      Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO +
                      Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
                }

                // The partner side uses the same rule with the partner fields and its own manual
                // amount.
                if (Vs.Inv.parInkHandmatigeInvoerVT > 0) {
                    xParVakGel = 0.95 / cVakGeldParam * Vs.Inv.parInkHandmatigeInvoerVT;

                    cParInkomen = xParVakGel + Vs.Uit.inkParWerkZonderAfzVG + Vs.Uit.inkParUitkeringZW +
                                Vs.Uit.inkParPensioen + Vs.Uit.inkParOverigeNettoZonderAfzVG + Vs.Uit.inkParOverige + Vs.Uit.inkParTegemoetAutokosten
                                + Vs.Uit.inkParHeffingskortingen + Vs.Uit.inkParBelastingteruggaven
                                + Vs.Uit.inkParKinderalimentatie
                                + Vs.Uit.inkParGeschatteEindejaarsuitkering
                                + Vs.Uit.inkParAlimentatie
                                + Vs.Uit.inkParOnderverhuur + Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens
                                + Vs.Uit.inkParThuiswerkvergoeding + Vs.Uit.inkParRepresentatiekostenvergoeding
                                + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs + Vs.Uit.inkParOverigNietVoorBvv;
                } else {
                    xParVakGel = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW +
                      Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO +
                      Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
                }

                // Outside the joint "B" arrangement the partner base goes to 0. Under "G" it is
                // first added to the debtor's base.
                if (cGemeenGoed != "B" || bSamenInRegeling == false)
                {
                    // gezamenlijke afwikkeling of alleen schuldenaar
                    if (cGemeenGoed == "G") xSchVakGel = xSchVakGel + xParVakGel;
                    xParVakGel = 0;

                }
                // In the split case, each side's deduction is the lower of the other side's income
                // and half its own norm, truncated through kFloat.Trunc on hundredths. The two
                // blocks differ only in > versus >= when the income equals the half. An unknown
                // partner income gives the debtor the full half.
                if (cGemeenGoed == "B" && bVerdeling && bSamenInRegeling == false)
                {
                    Vs.iVTLBFoutlocatie = 90;

                    // schuldenaar
                    cBijstandsnormHalf = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100;
                    if (cParInkomen > cBijstandsnormHalf)
                        cSchAftrek = cBijstandsnormHalf;
                    else
                        cSchAftrek = cParInkomen;

                    // hack mbt wachten op werkgever
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                        cSchAftrek = cBijstandsnormHalf;

                    // partner
                    cBijstandsnormHalf = VelsaLio.kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2 * 100) / 100;
                    if (cSchInkomen > cBijstandsnormHalf)
                        cParAftrek = cBijstandsnormHalf;
                    else
                        cParAftrek = cSchInkomen;
                }

                if (cGemeenGoed == "B" && bVerdeling && bSamenInRegeling)
                {
                    Vs.iVTLBFoutlocatie = 100;
                    // schuldenaar
                    cBijstandsnormHalf = VelsaLio.kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100;
                    if (cParInkomen >= cBijstandsnormHalf)
                        cSchAftrek = cBijstandsnormHalf;
                    else
                        cSchAftrek = cParInkomen;

                    // hack mbt wachten op werkgever
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                        cSchAftrek = cBijstandsnormHalf;

                    // partner
                    cBijstandsnormHalf = VelsaLio.kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2 * 100) / 100;
                    if (cSchInkomen >= cBijstandsnormHalf)
                        cParAftrek = cBijstandsnormHalf;
                    else
                        cParAftrek = cSchInkomen;
                }

                if (cGemeenGoed == "B" && bVerdeling)
                {
                    Vs.iVTLBFoutlocatie = 110;
                    cBijstandsnormHalf = Vs.Uit.bvvSch95Bijstandsnorm / 2;
                    if (cSchAftrek > cBijstandsnormHalf)
                    {
                        // beide boven 50% eigen norm
                        if (cParInkomen > cBijstandsnormHalf)
                            cSchAftrek = cBijstandsnormHalf;
                        else
                            cSchAftrek = cParInkomen;
                        // hack mbt wachten op werkgever
                        if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                            cSchAftrek = cBijstandsnormHalf;
                    }
                    cBijstandsnormHalf = Vs.Uit.bvvPar95Bijstandsnorm / 2;
                    if (cParAftrek > cBijstandsnormHalf)
                    {
                        // beide boven 50% eigen norm
                        if (cSchInkomen > cBijstandsnormHalf)
                            cParAftrek = cBijstandsnormHalf;
                        else
                            cParAftrek = cSchInkomen;
                    }
                }

                VTLBFuncties.lokRondAf2(ref cSchAftrek);
                VTLBFuncties.lokRondAf2(ref cParAftrek);

                // The debtor base is the norm minus the deduction, limited to the holiday base and
                // divided by 0.95. With norm 1200, no deduction and a base of 1000: 1000 / 0.95 =
                // 1052.63. With cVakGeldParam 0.08 that is 84.21, taken at 0.95 (80.00), or in
                // full when a work allowance is present.
                cBijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm - cSchAftrek;

                if (xSchVakGel < cBijstandsnorm) cBijstandsnorm = xSchVakGel;
                cBijstandsnorm = cBijstandsnorm / 0.95;

                cTotalebedrag = 0.95;
                if (Vs.Uit.nomSchArbeidstoeslag > 0) cTotalebedrag = 1;

                // schuldenaar
                Vs.Uit.vtlbSchInhoudVakantieGeld = cTotalebedrag * (cVakGeldParam * cBijstandsnorm);

                Vs.iVTLBFoutlocatie = 20;
                cBijstandsnorm = Vs.Uit.bvvPar95Bijstandsnorm - cParAftrek;
                if (xParVakGel < cBijstandsnorm) cBijstandsnorm = xParVakGel;
                cBijstandsnorm = cBijstandsnorm / 0.95;

                cTotalebedrag = 0.95;
                if (Vs.Uit.nomParArbeidstoeslag > 0) cTotalebedrag = 1;

                // partner
                Vs.Uit.vtlbParInhoudVakantieGeld = cTotalebedrag * (cVakGeldParam * cBijstandsnorm);

                // The amount to leave free is BVV plus nominal minus the withheld holiday pay, not
                // below 0 for either side.
                Vs.iVTLBFoutlocatie = 30;

                // VrijTeLaten
                Vs.Uit.vtlbSchVrijTeLatenBedrag = Vs.Uit.vtlbSchBVVPlusNomBedrag - Vs.Uit.vtlbSchInhoudVakantieGeld;
                Vs.Uit.vtlbParVrijTeLatenBedrag = Vs.Uit.vtlbParBVVPlusNomBedrag - Vs.Uit.vtlbParInhoudVakantieGeld;

                if (Vs.Uit.vtlbSchVrijTeLatenBedrag < 0) Vs.Uit.vtlbSchVrijTeLatenBedrag = 0;
                if (Vs.Uit.vtlbParVrijTeLatenBedrag < 0) Vs.Uit.vtlbParVrijTeLatenBedrag = 0;

                Vs.iVTLBFoutlocatie = 40;

                // The retained holiday pay is twelve times the monthly withholding.
                Vs.Uit.vtlbSchBehoudenVakantieGeld = Vs.Uit.vtlbSchInhoudVakantieGeld * 12.0;
                Vs.Uit.vtlbParBehoudenVakantieGeld = Vs.Uit.vtlbParInhoudVakantieGeld * 12.0;
            }

            // ===========================================
            //  2301  RONDAF
            // ===========================================
            private static void RondAllesAf() // VTLB2072
            {
                // Applies VTLBFuncties.lokRondAf2 by reference to a fixed list of income, BVV,
                // nominal and result fields. DoVTLBBerekening2401 calls it after every step, and
                // Inkomen calls it before summing its totals. Fields not in this list, such as the
                // Bruto copies, keep their values unchanged. Each call appends " [RAA]" to
                // sVTLBFoutlocatie.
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
