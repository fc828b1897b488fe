/*
 * Computes, for a debtor and an optional partner, a monthly amount made of a beslagvrije voet
 * (BVV) from BerekenBVV plus a nominal amount built from many corrections, less a holiday-pay
 * share. DoVTLBBerekening2507 resets the class's static state, checks the input through
 * ControleerInvoer, sorts the household into one of four cGemeenGoed codes and sets the split
 * flags. It then runs the calculation steps in a fixed order and calls RondAllesAf after each one.
 * The steps pass data through the private static fields and through fields of Vs.Inv and Vs.Uit:
 * earlier steps write the factors, flags and corrections that later steps read, so the call order
 * must be kept.
 */
using System;
using VelsaLio;

namespace VTLB
{
    /// <summary>
    /// Every member is static and no instance is ever used. The state between steps lives in the
    /// private static fields at the end, so only one calculation may run at a time, and each run
    /// starts by resetting them.
    /// </summary>
    class VTLBBerekening2507
    {
        /// <summary>
        /// Returns 0 on success, or the first nonzero code that comes back from ControleerInvoer or
        /// Vs.FoutMelden. Exceptions raised inside the steps are not caught here and reach the
        /// caller; BeslagVrijeVoet, for example, throws when the BVV response reports failure. Only
        /// the two age calculations are wrapped in try blocks.
        /// </summary>
        public static int DoVTLBBerekening2507()
        {

            int result = 0;

            int i = 0;
            Vs.LocalLog("DoVTLBBerekening2507");

            // Static fields keep their values from the previous run, so each one that a step reads
            // before writing is reset here. rSchFactor 1 and rParFactor 0 put everything on the
            // debtor until Inkomen and CorIndividueleLasten set real factors.
            bVerdeling = false;
            bSamenInRegeling = false;
            rSchFactor = 1.0;
            rParFactor = 0.0;

            // Parameter[114] is read as a percentage and kept as a fraction; 8 would become 0.08.
            // Inkomen multiplies by this value, and VrijTeLaten both multiplies and divides by it.
            cVakGeldParam = Vs.Parameter[114] / 100.0;
            bSchWerk = false;
            bParWerk = false;
            cSchAftrekVanInkomen = 0.0;
            cParAftrekVanInkomen = 0.0;
            bInrichtingsnormVanToepassing = false;

            bKindOnder18 = false;
            iKndAfhankelijkOnder18 = 0;

            // Validation runs before any output is built. A nonzero code returns at once, so
            // InitUitvoer and every calculation step are skipped.
            Vs.sVTLBFoutlocatie = "controle invoer";
            result = ControleerInvoer();

            if (result != 0)
            {
                return result;
            }



            // Walks the children from last to first and counts those under 18 at
            // iGewensteBerekeningsDatum. The count goes to BerekenBVV, decides code O and selects
            // the cap parameter in CorIndividueleLasten. The i <= Kinders.Count guard skips
            // positions beyond the list, although ControleerInvoer has already required the two
            // counts to be equal.
            i = Vs.Inv.kndInwonendAantal;
            while (i > 0)
            {
                Vs.sVTLBFoutlocatie = "bepalen aantal afhankelijke kind < 18 " + VelsaLio.kConv.IntToStr(i);
                if (i <= Vs.Kinders.Count)
                {
                    if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                    {
                        iKndAfhankelijkOnder18 += 1;
                        bKindOnder18 = true;
                    }
                }

                i -= 1;
            }

            Vs.sVTLBFoutlocatie = "bepalen gemeengoed";
            // There are four household codes. A partner with gemeenschap van goederen gives G, a
            // partner without it gives B, no partner but a child under 18 gives O, and anything
            // else gives A. Every later step branches on this string. G folds partner amounts into
            // the debtor's fields, while B with bVerdeling keeps them per person.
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
                    // Only code B takes bSamenInRegeling from the input; G, O and A force it to
                    // true.
                    bSamenInRegeling = Vs.Inv.schSamenInRegeling == TJaNee.jnJa;
                }

                // Unknown partner income goes to Vs.FoutMelden as code 24. A zero result lets the
                // run go on. Several later steps then set their B-with-verdeling corrections to
                // zero for this case.
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    // 202210
                    result = Vs.FoutMelden(24, "");
                    if (result != 0)
                    {
                        return result;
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
            // bVerdeling is set only for a partner without gemeenschap van goederen, which is
            // exactly code B, and only when both or neither of the two are in an inrichting. The
            // many tests of the form cGemeenGoed == "B" & bVerdeling therefore come down to
            // bVerdeling alone. The single & and | used here evaluate every operand.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa & Vs.Inv.schGemeenschapVanGoederen != TJaNee.jnJa)
                if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa & Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa) | (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa & Vs.Inv.parOpgenomenInInrichting != TJaNee.jnJa))
                    bVerdeling = true;

            Vs.iVTLBFoutlocatie = 3;
            // A person counts as working when any of six income inputs is positive and the 18-hour
            // flag is Ja. NominaalBedrag grants the Parameter[69] arbeidstoeslag from these flags,
            // and VrijTeLaten reacts to that toeslag. Without a partner bParWerk stays false.
            bSchWerk = (Vs.Inv.schInkWerk > 0.0 | Vs.Inv.schInkNettoOverige > 0.0 | Vs.Inv.schInkNettoOverigeVT > 0.0 | Vs.Inv.schInkLoonbestanddelen > 0.0 | Vs.Inv.schInkWerkZonderAfzVG > 0.0 | Vs.Inv.schInkOverigeNettoZonderAfzVG > 0.0) & Vs.Inv.schWerkMinimaal18uur == TJaNee.jnJa;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                bParWerk = (Vs.Inv.parInkWerk > 0.0 | Vs.Inv.parInkNettoOverige > 0.0 | Vs.Inv.parInkNettoOverigeVT > 0.0 | Vs.Inv.parInkLoonbestanddelen > 0.0 | Vs.Inv.parInkWerkZonderAfzVG > 0.0 | Vs.Inv.parInkOverigeNettoZonderAfzVG > 0.0) & Vs.Inv.parWerkMinimaal18uur == TJaNee.jnJa;
            else
                bParWerk = false;

            Vs.sVTLBFoutlocatie = "init uitvoer";
            Vs.iVTLBFoutlocatie = 1;
            // Runs after validation and classification and before any step writes Vs.Uit. The two
            // age fields are filled in right after it.
            VTLBFuncties.InitUitvoer();

            Vs.sVTLBFoutlocatie = "leeftijd schuldenaar";
            Vs.iVTLBFoutlocatie = 1;
            // If Leeftijd throws, the exception text goes to FoutMelden as code 10, the same code
            // ControleerInvoer uses for a bad debtor birthdate. A zero result lets the run
            // continue, with schLeeftijd as InitUitvoer left it.
            try
            {
                Vs.Uit.schLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.schGeboortedatum, Vs.iGewensteBerekeningsDatum);
            }
            catch (Exception excp)
            {
                {
                    result = Vs.FoutMelden(10, excp.Message);
                    if (result != 0)
                    {
                        return result;
                    }
                }
            }


            Vs.sVTLBFoutlocatie = "bepalen pensioengerechtigde leeftijd";
            Vs.iVTLBFoutlocatie = 1;
            // bPGL_schLeeftijd selects the rMin parameter in CorWoonlasten and decides the extra
            // correction in CorExtraPensioengerechtigd.
            bPGL_schLeeftijd = kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.schGeboortedatum, Vs.bOutputDebugInfo);
            Vs.LocalLog("schLeeftijd=" + kConv.IntToStr(Vs.Uit.schLeeftijd));
            Vs.LocalLog("bPGL_schLeeftijd=" + kConv.BoolToTxt(bPGL_schLeeftijd));

            Vs.sVTLBFoutlocatie = "leeftijd partner";
            Vs.iVTLBFoutlocatie = 1;
            // The partner age and flag are reset first. A run without a partner therefore keeps
            // them at 0 and false, and so does a failing Leeftijd call that FoutMelden lets pass,
            // because the throw happens before either assignment.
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
                catch (Exception excp)
                {
                    {
                        result = Vs.FoutMelden(11, excp.Message);
                        if (result != 0)
                        {
                            return result;
                        }
                    }
                }
            }

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                // The marriage year is copied to the output only for code G, and only from the
                // year named in the condition onward. Otherwise schHuwelijk keeps the value it
                // already had.
                if (cGemeenGoed == "G")
                {
                if (Vs.Inv.schJaarHuwelijk >= 2018)
                    Vs.Uit.schHuwelijk = Vs.Inv.schJaarHuwelijk;
                }
            }

            // The order matters. CorWoonlasten, CorZiekten and CorKindGebondenbudget produce the
            // corrections that CorIndividueleLasten adds up. BeslagVrijeVoet supplies the BVV
            // amounts and norms from which CorIndividueleLasten derives the split factors.
            // CorExtraPensioengerechtigd, CorOverig, CorStudie and CorKinderOpvang read those
            // factors. NominaalBedrag sums every nominal field, and VrijTeLaten needs that sum.
            Vs.sVTLBFoutlocatie = "fnInkomen";
            Vs.iVTLBFoutlocatie = 1;
            // Inkomen must come first: it fills the income totals and sets the preliminary factors
            // that later steps read.
            Inkomen();
            // RondAllesAf after every step means each later step reads values that lokRondAf2 has
            // already processed.
            RondAllesAf();
            // The location set here is overwritten at once by the step's own name, and RondAllesAf
            // appends a marker to it. After a failure, sVTLBFoutlocatie and iVTLBFoutlocatie
            // therefore point into the step that was running.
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
            NominaalBedrag();
            RondAllesAf();
            Vs.sVTLBFoutlocatie = "fnVrijTeLaten";
            Vs.iVTLBFoutlocatie = 1;
            VrijTeLaten();
            RondAllesAf();

            return result;
        }

        /// <summary>
        /// Validates the input and returns the first error code it finds, or 0. Each exit path sets
        /// iFoutCode before returning, and the finally block then passes that code through
        /// FoutMelden, which may replace it. So the value the caller receives is FoutMelden's
        /// result and not necessarily the raw code.
        /// </summary>
        public static int ControleerInvoer()
        {
            // The per-child loop below moves sVTLBFoutlocatie again, so after a failed check the
            // location shows how far validation got.
            Vs.sVTLBFoutlocatie = "ControleerInvoer";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            // sMelding stays empty on every path. iMeldingNr and sMeldingTekst carry the value
            // that failed, such as a date held as an integer or a child count, into FoutMelden.
            string sMelding = "";
            int iMeldingNr = 0;
            string sMeldingTekst = "";
            int i = 0;
            int iFoutCode = 0;
            sMelding = "";
            iMeldingNr = 0;
            sMeldingTekst = "";
            try
            {
                // The checks run inside a lambda that is called immediately, so each check can
                // stop with return while the finally below still reads iFoutCode. Each failing
                // check assigns the captured iFoutCode before returning. If a check throws,
                // finally still sees whatever code had been set. The first failing check wins, in
                // the order written.
                iFoutCode = ((Func<int>)(() =>
                {
                // A WSNP date is checked only when it is positive. It fails when DatumToStr gives
                // back an empty string for it or when it lies after kDatumTijd.Vandaag(); the date
                // itself goes to iMeldingNr.
                if (Vs.veExtra.schDatumToepWsnp > 0)
                {
                    if (VelsaLio.kConv.DatumToStr(Vs.veExtra.schDatumToepWsnp) == "" | Vs.veExtra.schDatumToepWsnp > VelsaLio.kDatumTijd.Vandaag())
                    {
                        Vs.LocalLog("Vs.veExtra.schDatumToepWsnp == " + VelsaLio.kConv.IntToStr(Vs.veExtra.schDatumToepWsnp));
                        iFoutCode = 30;
                        iMeldingNr = Vs.veExtra.schDatumToepWsnp;
                        return iFoutCode;
                    }
                }

                // The partner's WSNP dates (codes 31 and 33) are checked only when a partner is
                // present and is marked as being in the same regeling.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    if (Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
                    {
                        if (Vs.veExtra.parDatumToepWsnp > 0)
                        {
                            if (VelsaLio.kConv.DatumToStr(Vs.veExtra.parDatumToepWsnp) == "" | Vs.veExtra.parDatumToepWsnp > VelsaLio.kDatumTijd.Vandaag())
                            {
                                Vs.LocalLog("Vs.veExtra.parDatumToepWsnp == " + VelsaLio.kConv.IntToStr(Vs.veExtra.parDatumToepWsnp));
                                iFoutCode = 31;
                                iMeldingNr = Vs.veExtra.parDatumToepWsnp;
                                return iFoutCode;
                            }
                        }
                    }
                }

                if (Vs.veExtra.schStartdatumLptWsnp > 0)
                {
                    if (VelsaLio.kConv.DatumToStr(Vs.veExtra.schStartdatumLptWsnp) == "" | Vs.veExtra.schStartdatumLptWsnp > VelsaLio.kDatumTijd.Vandaag())
                    {
                        Vs.LocalLog("Vs.veExtra.schStartdatumLptWsnp == " + VelsaLio.kConv.IntToStr(Vs.veExtra.schStartdatumLptWsnp));
                        iFoutCode = 32;
                        iMeldingNr = Vs.veExtra.schStartdatumLptWsnp;
                        return iFoutCode;
                    }
                }

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    if (Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
                    {
                        if (Vs.veExtra.parStartdatumLptWsnp > 0)
                        {
                            if (VelsaLio.kConv.DatumToStr(Vs.veExtra.parStartdatumLptWsnp) == "" | Vs.veExtra.parStartdatumLptWsnp > VelsaLio.kDatumTijd.Vandaag())
                            {
                                Vs.LocalLog("Vs.veExtra.parStartdatumLptWsnp == " + VelsaLio.kConv.IntToStr(Vs.veExtra.parStartdatumLptWsnp));
                                iFoutCode = 33;
                                iMeldingNr = Vs.veExtra.parStartdatumLptWsnp;
                                return iFoutCode;
                            }
                        }
                    }
                }

                // A debtor birthdate fails with code 10 when it is zero, negative, or rendered by
                // DatumToStr as an empty string.
                if (Vs.Inv.schGeboortedatum <= 0 | VelsaLio.kConv.DatumToStr(Vs.Inv.schGeboortedatum) == "")
                {
                    Vs.LocalLog("Vs.Inv.schGeboortedatum == " + VelsaLio.kConv.IntToStr(Vs.Inv.schGeboortedatum));
                    iFoutCode = 10;
                    iMeldingNr = Vs.Inv.schGeboortedatum;
                    return iFoutCode;
                }

                // The partner birthdate is checked the same way, but only when a partner is
                // present; it fails with code 11.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    if (Vs.Inv.parGeboortedatum <= 0 | VelsaLio.kConv.DatumToStr(Vs.Inv.parGeboortedatum) == "")
                    {
                        Vs.LocalLog("Vs.Inv.parGeboortedatum == " + VelsaLio.kConv.IntToStr(Vs.Inv.parGeboortedatum));
                        iFoutCode = 11;
                        iMeldingNr = Vs.Inv.parGeboortedatum;
                        return iFoutCode;
                    }
                }

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    // & binds tighter than |, so this reads as (debtor Ja and partner at TJaNee's
                    // default) or (debtor at default and partner Ja). One person marked Ja while
                    // the other was left unset gives code 25.
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa & Vs.Inv.parOpgenomenInInrichting == default(TJaNee) | Vs.Inv.schOpgenomenInInrichting == default(TJaNee) & Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting);
                        Vs.LocalLog("parhOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting);
                        iFoutCode = 25;
                        return iFoutCode;
                    }
                }

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    // When both persons are in an inrichting, any inrichting cost entered for
                    // either of them is rejected with code 26.
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa & Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                    {
                        if (Vs.Inv.schUitgKosteninrichting > 0.0 | Vs.Inv.parUitgKosteninrichting > 0.0)
                        {
                            Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting);
                            Vs.LocalLog("parOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting);
                            Vs.LocalLog("schUitgKosteninrichting=" + Vs.Inv.schUitgKosteninrichting);
                            Vs.LocalLog("parUitgKosteninrichting=" + Vs.Inv.parUitgKosteninrichting);
                            iFoutCode = 26;
                            return iFoutCode;
                        }
                    }

                    // With a partner present, any Auto amount on work income of either person
                    // fails with code 28. Without a partner, an Auto amount fails with code 29
                    // only when the matching gross and net income are both zero or below.
                    if (Vs.Inv.schInkWerkEx.Auto > 0.0 | Vs.Inv.parInkWerkEx.Auto > 0.0)
                    {
                        Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto);
                        Vs.LocalLog("parInkWerkEx.Auto=" + Vs.Inv.parInkWerkEx.Auto);
                        iFoutCode = 28;
                        return iFoutCode;
                    }

                    if (Vs.Inv.schInkWerkEx.Auto > 0.0 | Vs.Inv.parInkWerkEx.Auto > 0.0)
                    {
                        Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto);
                        Vs.LocalLog("parInkWerkEx.Auto=" + Vs.Inv.parInkWerkEx.Auto);
                        iFoutCode = 28;
                        return iFoutCode;
                    }

                    if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0.0 | Vs.Inv.parInkWerkZonderAfzVGEx.Auto > 0.0)
                    {
                        Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto);
                        Vs.LocalLog("parInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.parInkWerkZonderAfzVGEx.Auto);
                        iFoutCode = 28;
                        return iFoutCode;
                    }
                }
                else if (Vs.Inv.schInkWerkEx.Auto > 0.0 & Vs.Inv.schInkWerk <= 0.0 & Vs.Inv.schInkWerkEx.Netto <= 0.0)
                {
                    Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto);
                    iFoutCode = 29;
                    return iFoutCode;
                }
                else if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0.0 & Vs.Inv.schInkWerkZonderAfzVG <= 0.0 & Vs.Inv.schInkWerkZonderAfzVGEx.Netto <= 0.0)
                {
                    Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto);
                    iFoutCode = 29;
                    return iFoutCode;
                }

                // The child count must equal the length of the Kinders list (code 22) and may not
                // exceed 20 (code 21). The loop below indexes Kinders by i - 1 and relies on both
                // rules.
                if (Vs.Inv.kndInwonendAantal != Vs.Kinders.Count)
                {
                    iFoutCode = 22;
                    sMeldingTekst = VelsaLio.kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                    iMeldingNr = Vs.Inv.kndInwonendAantal;
                    return iFoutCode;
                }

                if (Vs.Inv.kndInwonendAantal > 20)
                {
                    iFoutCode = 21;
                    iMeldingNr = Vs.Inv.kndInwonendAantal;
                    return iFoutCode;
                }

                i = Vs.Inv.kndInwonendAantal;
                if (Vs.Inv.kndInwonendAantal > 20)
                    i = 20;

                // Each child, from last to first, needs a usable birthdate; failure gives code 12
                // with the date in sMeldingTekst. A child under 18 must have SoortOnderwijs
                // soGeen, soVOOnderbouw, soVOBovenbouw or soOverig; anything else gives code 20.
                // iMeldingNr holds the child's position while the loop runs.
                while (i > 0)
                {
                    iMeldingNr = i;
                    Vs.sVTLBFoutlocatie = "controle kind " + VelsaLio.kConv.IntToStr(i);
                    if (i <= Vs.Kinders.Count)
                    {
                        if (Vs.Kinders[i - 1].GeboorteDatum <= 0 | VelsaLio.kConv.DatumToStr(Vs.Kinders[i - 1].GeboorteDatum) == "")
                        {
                            Vs.LocalLog("Kind[" + VelsaLio.kConv.IntToStr(i) + "].GeboorteDatum == " + VelsaLio.kConv.IntToStr(Vs.Kinders[i - 1].GeboorteDatum));
                            iFoutCode = 12;
                            sMeldingTekst = VelsaLio.kConv.IntToStr(Vs.Kinders[i - 1].GeboorteDatum);
                            return iFoutCode;
                        }

                        if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
                        {
                            if (Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soGeen & Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soVOOnderbouw & Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soVOBovenbouw & Vs.Kinders[i - 1].SoortOnderwijs != TSoortOnderwijs.soOverig)
                            {
                                iFoutCode = 20;
                                return iFoutCode;
                            }
                        }
                    }
                    else
                    {
                        iFoutCode = 22;
                        sMeldingTekst = VelsaLio.kConv.IntToStr(Vs.Inv.kndInwonendAantal);
                        iMeldingNr = Vs.Kinders.Count;
                        return iFoutCode;
                    }

                    i -= 1;
                }

                // iMeldingNr is cleared because the checks below set no number of their own.
                // Without this they would report the last child's position, which is 1 after the
                // loop.
                iMeldingNr = 0;
                Vs.sVTLBFoutlocatie = "controle invoer+";
                // CorWoonlasten and BeslagVrijeVoet each use only one of the two amounts, rent
                // first, so entering both rent and mortgage is rejected with code 15.
                if (Vs.Inv.algUitgHuur > 0.0 & Vs.Inv.algUitgHypotheek_Erfpacht > 0.0)
                {
                    iFoutCode = 15;
                    return iFoutCode;
                }

                // CorAuto computes costs only when the kilometres are above zero. A car marked
                // necessary therefore needs a positive yearly distance: code 14 for the debtor, 13
                // for the partner.
                if (Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa & Vs.Inv.schUitgAantalKmPerJaar <= 0)
                {
                    iFoutCode = 14;
                    return iFoutCode;
                }

                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    if (Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa & Vs.Inv.parUitgAantalKmPerJaar <= 0)
                    {
                        iFoutCode = 13;
                        return iFoutCode;

                    }

                    // Under gemeenschap van goederen the marriage year must be positive, not
                    // before either birth year and not after the year of berDatumBerekening;
                    // otherwise the code is 23. The || here short-circuits, unlike the | used in
                    // the other checks.
                    if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
                    {
                        // 202201
                        if (Vs.Inv.schJaarHuwelijk <= 0 || Vs.Inv.schJaarHuwelijk < kDatumTijd.GeefJaar(Vs.Inv.schGeboortedatum) || Vs.Inv.schJaarHuwelijk < kDatumTijd.GeefJaar(Vs.Inv.parGeboortedatum) || Vs.Inv.schJaarHuwelijk > kDatumTijd.GeefJaar(Vs.Inv.berDatumBerekening))
                        {
                            iFoutCode = 23;
                            return iFoutCode;
                        }
                    }
                }
                else
                {
                    // Without a partner, any positive joint correction amount or any non-empty
                    // joint explanation text is rejected with code 27.
                    if (Vs.Inv.algUitgGezamenlijkeCorrectieOverig > 0.0 | Vs.veExtra.algGezamenlijkeToelichting != "")
                    {
                        iFoutCode = 27;
                        return iFoutCode;
                    }
                }
                return iFoutCode;
                }))();
            }
            finally
            {
                // Only a nonzero code is passed on. If FoutMelden returns 0, the failed check no
                // longer stops DoVTLBBerekening2507, which returns only on a nonzero result.
                if (iFoutCode != 0)
                    iFoutCode = Vs.FoutMelden(iFoutCode, sMelding, iMeldingNr, sMeldingTekst);
            }
            return iFoutCode;
        }

        /// <summary>
        /// Fills the health-insurance fields: premium, norm premium and zorgtoeslag per person,
        /// and, when algCorrBVVziektekosten is Ja, a correction of premium minus toeslag minus
        /// norm. CorIndividueleLasten later adds this correction into the individual costs.
        /// </summary>
        private static void CorZiekten()
        {
            Vs.sVTLBFoutlocatie = "CorZiekten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double rZKNormPer_maand_schuldenaar = 0.0;
            double rZKNormPer_maand_partner = 0.0;

            // All outputs are reset first, so each branch below only sets the fields it uses.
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

            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 10;
                // With a partner, Parameter[161] is split into two equal halves; a single debtor
                // gets Parameter[160] whole. The branches below decide whether one half or both
                // halves are used.
                rZKNormPer_maand_schuldenaar = Vs.Parameter[161] * 0.5;
                rZKNormPer_maand_partner = Vs.Parameter[161] * 0.5;
            }
            else
            {
                rZKNormPer_maand_schuldenaar = Vs.Parameter[160];
            }



            // B with verdeling and G both put the couple's premium, norm and toeslag on the
            // debtor. The partner's correction then works out to 0 - 0 - 0.
            if (cGemeenGoed == "B" & bVerdeling)
            {
                Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
                Vs.Uit.bvvParVerhogZKPremie = 0.0;
                Vs.Uit.bvvSchVerhogZKNormPremie = rZKNormPer_maand_schuldenaar + rZKNormPer_maand_partner;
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
                Vs.Uit.bvvSchVerhogZKNormPremie = rZKNormPer_maand_schuldenaar + rZKNormPer_maand_partner;
                Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
                Vs.Uit.bvvParVerhogZKPremie = 0.0;
                Vs.Uit.bvvParVerhogZKNormPremie = 0.0;
                Vs.Uit.bvvParVerhogZKToeslag = 0.0;
            }
            else
            {
                // For A, O and B without verdeling, only the debtor's own premium, toeslag and
                // norm count. With a partner present that norm is half of Parameter[161]; the
                // partner's premium is left out.
                Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering;
                Vs.Uit.bvvSchVerhogZKNormPremie = rZKNormPer_maand_schuldenaar;
                Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag;
                Vs.Uit.bvvParVerhogZKPremie = 0.0;
                Vs.Uit.bvvParVerhogZKNormPremie = 0.0;
                Vs.Uit.bvvParVerhogZKToeslag = 0.0;
            }


            // Example: premium 280, toeslag 100 and norm 150 give a correction of 30. A toeslag
            // above the premium makes the result negative, and nothing here clamps it.
            if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
            {
                Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
                Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
            }

            // With unknown partner income, B with verdeling sets both corrections to zero, after
            // the premium figures have already been filled in.
            if (cGemeenGoed == "B" & bVerdeling)
            {
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.bvvSchVerhogZKCorrectie = 0.0;
                    Vs.Uit.bvvParVerhogZKCorrectie = 0.0;
                }
            }

            // Inrichting costs are added together on the debtor only for G; every other code keeps
            // them per person.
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
        /// For each person who has not bought off the eigen risico, adds one twelfth of
        /// Parameter[50], passed through RondAf2, to the nominal eigen-risico field. B with
        /// verdeling keeps the two amounts per person. G puts both twelfths on the debtor. A, O and
        /// B without verdeling count only the debtor. In every case except B with verdeling, the
        /// partner field is set to zero.
        /// </summary>
        private static void CorEigenRisZiektenNw()
        {
            Vs.sVTLBFoutlocatie = "CorEigenRisZiektenNw";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            if (cGemeenGoed == "B" & bVerdeling)
            {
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
                if (cGemeenGoed == "G")
                {
                    if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                    }

                    if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
                    {
                        // This adds to the debtor's amount instead of replacing it, so under G
                        // with neither person bought off the debtor carries two twelfths.
                        Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                    }
                }
                else if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
                {
                    Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12.0);
                }

                Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = 0.0;
            }
        }

        /// <summary>
        /// Computes car travel costs for each person whose car is marked necessary and whose yearly
        /// kilometres are positive. Up to Parameter[62] km the flat Parameter[60] goes into the
        /// forfait field. Beyond that, Parameter[60] plus the excess kilometres times Parameter[61]
        /// divided by 12 goes into the km field. G merges the two persons' costs, and negative
        /// results are clamped to zero.
        /// </summary>
        private static void CorAuto()
        {
            Vs.sVTLBFoutlocatie = "CorAuto";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            if (Vs.Inv.schUitgAantalKmPerJaar > 0 & Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 10;
                // Only the excess part is divided by 12; Parameter[60] is added unchanged.
                // Example: with Parameter[60] = 100, Parameter[61] = 0.2, Parameter[62] = 10000
                // and 16000 km, the result is 100 + 6000 * 0.2 / 12 = 200.
                if (Vs.Inv.schUitgAantalKmPerJaar <= Vs.Parameter[62])
                    Vs.Uit.nomSchAutoReiskostForfait = Vs.Parameter[60];
                else
                    Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Parameter[60] + (Vs.Inv.schUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12.0;
            }

            if (Vs.Inv.parUitgAantalKmPerJaar > 0 & Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa)
            {
                // This test uses <. At exactly Parameter[62] km the km formula adds zero and also
                // gives Parameter[60], but the amount lands in the km field instead of the forfait
                // field.
                if (Vs.Inv.parUitgAantalKmPerJaar < Vs.Parameter[62])
                    Vs.Uit.nomParAutoReiskostForfait = Vs.Parameter[60];
                else
                    Vs.Uit.nomParAutoReiskostKmPerJaar = Vs.Parameter[60] + (Vs.Inv.parUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12.0;
            }

            // G moves the partner's forfait and km costs into the debtor's fields before the
            // clamps below.
            if (cGemeenGoed == "G")
            {
                Vs.Uit.nomSchAutoReiskostForfait = Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomParAutoReiskostForfait;
                Vs.Uit.nomParAutoReiskostForfait = 0.0;
                Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostKmPerJaar;
                Vs.Uit.nomParAutoReiskostKmPerJaar = 0.0;
            }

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
        /// Computes the study-cost correction for inwonend children in VO onderbouw or bovenbouw
        /// who are older than 17 at a quarter reference date. The correction is the standard amount
        /// for those children minus the study allowances both persons received, kept between zero
        /// and a cap. B with verdeling splits it by the BVV-based factors.
        /// </summary>
        private static void CorStudie()
        {
            Vs.sVTLBFoutlocatie = "CorStudie";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            int i;
            double rAOL;
            double rAVAOL;
            int iVODatum;
            int jaar;
            int qNum;
            double rAOLVerhoogd;
            double rTeveelVergoed;
            iVODatum = 0;

            kDateTime DBerekeningsDatum;

            // The reference date is the last day of the quarter before the calculation month:
            // months 1 to 3 map to 31 December of the previous year, months 4 to 6 to 31 March,
            // and so on. Example: for May, qNum = (5 - 1) / 3 + 1 = 2 in integer division, so
            // iVODatum is 31 March of the same year.
            DBerekeningsDatum = new kDateTime(Vs.iGewensteBerekeningsDatum);
            jaar = DBerekeningsDatum.Value.Year;
            qNum = DBerekeningsDatum.Value.Month - 1;

            qNum = (Math.Abs(qNum / 3)) + 1;

            switch (qNum)
            {
                case 1:
                    iVODatum = kDatumTijd.GeefDatum(jaar - 1, 12, 31);
                    break;
                case 2:
                    iVODatum = kDatumTijd.GeefDatum(jaar, 3, 31);
                    break;
                case 3:
                    iVODatum = kDatumTijd.GeefDatum(jaar, 6, 30);
                    break;

                case 4:
                    iVODatum = kDatumTijd.GeefDatum(jaar, 9, 30);
                    break;
            }

            Vs.LocalLog("CorStudie VODatum=" + iVODatum);

            Vs.iVTLBFoutlocatie = 20;

            i = 1;
            // Counts the children in VO onderbouw or bovenbouw who are over 17 at iVODatum; other
            // kinds of education are not counted. The two counters are only incremented in this
            // loop.
            while (i <= Vs.Inv.kndInwonendAantal)
            {
                Vs.iVTLBFoutlocatie = 20 + i * 10;
                switch (Vs.Kinders[i - 1].SoortOnderwijs)
                {
                    case TSoortOnderwijs.soVOOnderbouw:
                        {
                            Vs.iVTLBFoutlocatie = 21 + i * 10;
                            if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, iVODatum) > 17)
                                Vs.Uit.kndAantalOuder17VOO += 1;
                            break;
                        }
                    case TSoortOnderwijs.soVOBovenbouw:
                        {
                            Vs.iVTLBFoutlocatie = 22 + i * 10;
                            if (VTLBFuncties.Leeftijd(Vs.Kinders[i - 1].GeboorteDatum, iVODatum) > 17)
                                Vs.Uit.kndAantalOuder17VOB += 1;
                            break;
                        }

                    case TSoortOnderwijs.soOverig:
                        {
                            break;
                        }
                }

                i += 1;
            }

            Vs.Uit.kndAantalInwonend = Vs.Inv.kndInwonendAantal;
            // kndAantalOverige is every inwonend child that was not counted above.
            Vs.Uit.kndAantalOverige = Vs.Uit.kndAantalInwonend - (Vs.Uit.kndAantalOuder17VOO + Vs.Uit.kndAantalOuder17VOB);

            // rAVAOL is the full amount per counted child: Parameter[155] plus Parameter[153] for
            // onderbouw or Parameter[154] for bovenbouw. rAOL is the same sum without
            // Parameter[155] and serves as the upper limit of the correction.
            rAVAOL = Vs.Uit.kndAantalOuder17VOO * (Vs.Parameter[155] + Vs.Parameter[153]) + Vs.Uit.kndAantalOuder17VOB * (Vs.Parameter[155] + Vs.Parameter[154]);

            rAOL = Vs.Uit.kndAantalOuder17VOO * Vs.Parameter[153] + Vs.Uit.kndAantalOuder17VOB * Vs.Parameter[154];
            Vs.Uit.nomAlgStudieKostenBasisCorrectie = Vs.Parameter[155];
            Vs.Uit.nomSchStudieKostenTegemoetKinderen = rAVAOL;
            Vs.Uit.nomParStudieKostenTegemoetKinderen = 0.0;

            rAOLVerhoogd = Vs.Inv.schInkTegemoetStudiekosten + Vs.Inv.parInkTegemoetStudiekosten;
            Vs.Uit.nomSchStudieKostenTegemoetkoming = rAOLVerhoogd;
            Vs.Uit.nomParStudieKostenTegemoetkoming = 0.0;
            // The correction is the full amount minus the allowances of both persons, kept within
            // 0 to rAOL. Example: one bovenbouw child with Parameter[155] = 100 and Parameter[154]
            // = 400 gives rAVAOL 500 and rAOL 400; with 50 received, 450 is capped to 400.
            rTeveelVergoed = kFloat.RondAf2(rAVAOL - rAOLVerhoogd);
            if (rTeveelVergoed < 0.0)
                rTeveelVergoed = 0.0;
            if (rTeveelVergoed > rAOL)
                rTeveelVergoed = rAOL;
            // Only B with verdeling splits the amount, using rSchFactor and rParFactor. By this
            // point those factors hold the BVV-based ratio from CorIndividueleLasten.
            if (cGemeenGoed == "B" & bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 510;
                Vs.Uit.nomSchStudieKostenCorrectie = rTeveelVergoed * rSchFactor;
                Vs.Uit.nomParStudieKostenCorrectie = rTeveelVergoed * rParFactor;
            }
            else
            {
                Vs.iVTLBFoutlocatie = 520;
                Vs.Uit.nomSchStudieKostenCorrectie = rTeveelVergoed;
                Vs.Uit.nomParStudieKostenCorrectie = 0.0;
            }

            // With unknown partner income, B with verdeling gets no study correction at all.
            if (cGemeenGoed == "B" & bVerdeling)
            {
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.nomSchStudieKostenCorrectie = 0.0;
                    Vs.Uit.nomParStudieKostenCorrectie = 0.0;
                }
            }

            if (Vs.Uit.nomSchStudieKostenCorrectie < 0.0)
                Vs.Uit.nomSchStudieKostenCorrectie = 0.0;

            if (Vs.Uit.nomParStudieKostenCorrectie < 0.0)
                Vs.Uit.nomParStudieKostenCorrectie = 0.0;
        }

        /// <summary>
        /// Copies the alimony correction inputs. B with verdeling keeps them per person; every
        /// other code sums them on the debtor. Negative values are clamped to zero afterwards.
        /// </summary>
        private static void CorAlimentatie()
        {
            Vs.sVTLBFoutlocatie = "CorAlimentatie";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            if (cGemeenGoed == "B" & bVerdeling)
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
        /// Per-person other corrections stay separate only for B with verdeling. In that case the
        /// joint correction is split by the BVV-based factors; joint 200 with factors 0.6 and 0.4
        /// gives 120 and 80. Every other code puts everything on the debtor. Unlike the steps
        /// around it, this method clamps nothing at zero.
        /// </summary>
        private static void CorOverig()
        {
            Vs.sVTLBFoutlocatie = "CorOverig";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double rAG;
            if (cGemeenGoed == "B" & bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;
                Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig;
                Vs.Uit.nomParOverigeCorrecties = Vs.Inv.parUitgCorrectieOverig;

                rAG = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;

                Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = rAG * rSchFactor;
                Vs.Uit.nomParGezamenlijkeOverigeCorrecties = rAG * rParFactor;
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
        /// Copies the protected-budget correction inputs. B with verdeling keeps them per person;
        /// every other code sums them on the debtor. Negative values are clamped to zero.
        /// </summary>
        private static void CorBeschermBudget()
        {
            Vs.sVTLBFoutlocatie = "CorBeschermBudget";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);
            if (cGemeenGoed == "B" & bVerdeling)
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
        /// Sets the 95-percent norm fields and calls BerekenBVV for the BVV of debtor and partner.
        /// It also derives cWoonkostenCorrectieNominaal, the housing excess that NominaalBedrag
        /// later adds to the nominal amount. During the call, the service costs and the calculation
        /// version in Vs.Inv are replaced, and they are put back afterwards.
        /// </summary>
        private static void BeslagVrijeVoet()
        {
            Vtlb.vBVV.VtlbvBVV005 BvvBerekenClass;
            Vtlb.vBVV.VtlbVBVVResponse BvvBerekenResponse;
            double rServiceKosten;
            double rHuur;
            double rHypotheekErfpacht;
            double rBericht;

            double rWoonlastenMax;
            double rWoonlastenGecorrigeerd;
            int j;

            rWoonlastenGecorrigeerd = 0.0;
            cWoonkostenCorrectieNominaal = 0.0;

            Vs.Uit.bvvSch95Bijstandsnorm = 0.0;
            Vs.Uit.bvvPar95Bijstandsnorm = 0.0;
            Vs.Uit.bvvSch95BijstandsnormAfdruk = 0.0;
            Vs.Uit.bvvPar95BijstandsnormAfdruk = 0.0;
            Vs.Uit.bvvTot95BijstandsnormAfdruk = 0.0;

            // For G and B outside an inrichting, both persons get 95 percent of Parameter[11] plus
            // Parameter[2]. For B, the printed value is half of that: the half is multiplied by
            // 100, passed through kFloat.Trunc and divided by 100 again. If Trunc drops the
            // fraction, 1234.57 gives 617.28.
            if ((cGemeenGoed == "G" | cGemeenGoed == "B") & Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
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
                    // 202210
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2d * 100d) / 100d;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                }
            }
            else if ((cGemeenGoed == "O" | cGemeenGoed == "A") & Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
            {
                kLocalLog.Log("((cGemeenGoed == 'O' || cGemeenGoed == 'A') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))");
                Vs.iVTLBFoutlocatie = 40;

                Vs.Uit.bvvSch95Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 95d / 100d;
                Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;


            }

            // The inrichting norm is two thirds of Parameter[83] plus kFloat.RondAf of
            // Parameter[161] per person, or Parameter[82] and Parameter[160] for the debtor under
            // A and O. It replaces the value set above and sets bInrichtingsnormVanToepassing,
            // which caps the total BVV in CorIndividueleLasten. For G and B it applies only when
            // both persons are in an inrichting.
            if (cGemeenGoed == "G" | cGemeenGoed == "B")
            {
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa & Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                {
                    kLocalLog.Log("(((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)) && ((Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)))");

                    Vs.Uit.bvvSch95Bijstandsnorm = (2.0 / 3.0) * Vs.Parameter[83] + kFloat.RondAf(Vs.Parameter[161]);
                    Vs.Uit.bvvPar95Bijstandsnorm = (2.0 / 3.0) * Vs.Parameter[83] + kFloat.RondAf(Vs.Parameter[161]);
                    bInrichtingsnormVanToepassing = true;

                    // 202210
                    Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                    Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;

                    if (cGemeenGoed == "B")
                    {
                        // 202210
                        Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2d * 100d) / 100d;
                        Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
                    }
                }
            }
            else if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
            {
                kLocalLog.Log("-2- ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))");

                Vs.Uit.bvvSch95Bijstandsnorm = (2.0 / 3.0) * Vs.Parameter[82] + kFloat.RondAf(Vs.Parameter[160]);
                Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
                bInrichtingsnormVanToepassing = true;
            }

            Vs.iVTLBFoutlocatie = 120;

            Vs.LocalLog("cGemeenGoed == " + cGemeenGoed);

            // The original rent, mortgage and service costs are saved because algUitgServiceKosten
            // is overwritten for the BVV call.
            rServiceKosten = Vs.Inv.algUitgServiceKosten;
            rHuur = Vs.Inv.algUitgHuur;
            rHypotheekErfpacht = Vs.Inv.algUitgHypotheek_Erfpacht;

            // rBericht is the service costs capped at Parameter[115] when there is rent. Without
            // rent it is Parameter[117] percent of the WOZ value; for example, WOZ 200000 with
            // Parameter[117] = 0.5 gives 1000.
            if (Vs.Inv.algUitgHuur > 0.0)
            {
                if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                    rBericht = Vs.Parameter[115];
                else
                    rBericht = Vs.Inv.algUitgServiceKosten;
            }
            else
            {
                rBericht = kFloat.RondAf2(Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100.0);
            }

            Vs.Inv.algUitgServiceKosten = rBericht;

            // The housing limit depends on age: Parameter[88] under 23, otherwise Parameter[87].
            // CorWoonlasten applies the same limits.
            if (Vs.Uit.schLeeftijd < 23)
                rWoonlastenMax = Vs.Parameter[88];
            else
                rWoonlastenMax = Vs.Parameter[87];

            // Housing costs are rent plus rBericht, or mortgage plus rBericht when there is no
            // rent. With neither, they stay at 0 and no excess can arise.
            if (Vs.Inv.algUitgHuur > 0.0)
                rWoonlastenGecorrigeerd = Vs.Inv.algUitgHuur + rBericht;
            else if (Vs.Inv.algUitgHypotheek_Erfpacht > 0.0)
                rWoonlastenGecorrigeerd = Vs.Inv.algUitgHypotheek_Erfpacht + rBericht;


            // berBerekeningsversie is replaced by iGewensteBerekeningsVersie for the duration of
            // the call. The finally puts the old value back, also when BerekenBVV or the throw
            // below ends the try.
            j = Vs.Inv.berBerekeningsversie;
            Vs.Inv.berBerekeningsversie = Vs.iGewensteBerekeningsVersie;


            Vs.iVTLBFoutlocatie = 130;
            BvvBerekenClass = new Vtlb.vBVV.VtlbvBVV005();
            try
            {
                // The start and end correction fields are set to zero before the call; nothing in
                // this method writes them afterwards.
                Vs.Uit.bvvWoonlastenStartCorrectie = 0;
                Vs.Uit.bvvWoonlastenEindeCorrectie = 0;
                // BerekenBVV receives Vs.Inv with the replaced fields, the under-18 count from
                // DoVTLBBerekening2507, Vs.veExtra.urlBurgerportaal and the debug switch.
                BvvBerekenResponse = BvvBerekenClass.BerekenBVV(Vs.Inv, iKndAfhankelijkOnder18, Vs.veExtra.urlBurgerportaal, Vs.bOutputDebugInfo);
                if (BvvBerekenResponse.Succes)
                {
                    // If the response reports that housing costs were corrected inside the BVV,
                    // the nominal correction becomes Parameter[40] minus the limit. Otherwise it
                    // is the part of the housing costs above the limit; 760 against a limit of 720
                    // gives 40. Costs under the limit leave it at 0.
                    if (BvvBerekenResponse.WoonlastenGecorrigeerd)
                    {
                        kLocalLog.Log("woonlasten gecorrigeerd in BVV, tijdelijke variant");
                        cWoonkostenCorrectieNominaal = Vs.Parameter[40] - rWoonlastenMax;
                    }
                    else
                    {
                        kLocalLog.Log("geen woonlasten correctie in BVV, misschien in nominaal deel");
                        if (rWoonlastenGecorrigeerd > rWoonlastenMax)
                            cWoonkostenCorrectieNominaal = rWoonlastenGecorrigeerd - rWoonlastenMax;
                    }
                    // The permanent and temporary housing corrections come straight from the
                    // response. CorIndividueleLasten subtracts the temporary one from the BVV when
                    // it computes the compensation top.
                    Vs.Uit.bvvWoonlastenCorrectiePermanent = BvvBerekenResponse.BvvWoonlastenCorrectiePermanent;
                    Vs.Uit.bvvWoonlastenCorrectie = BvvBerekenResponse.BvvWoonlastenCorrectieTijdelijk;
                }

                Vs.iVTLBFoutlocatie = 140;
                Vs.LocalLog("Bvv Gecorrigeerd95 Procent == " + kConv.DoubleToStr(BvvBerekenResponse.BvvGecorrigeerd95Procent, 2));
                Vs.LocalLog("Meldingen: '" + BvvBerekenResponse.Meldingen + "'");
                // The BVV amounts and messages are copied even when Succes is false, with each \n
                // widened to \r\n. Only after that does a failed response throw, with the debtor's
                // messages as the exception text.
                Vs.Uit.bvvSchBeslagVrijeVoet = BvvBerekenResponse.BvvGecorrigeerd95Procent;
                Vs.Uit.bvvSchPortaalMeldingen = BvvBerekenResponse.Meldingen.Replace("\n", "\r\n");
                // For B the partner keeps a separate BVV; for G the partner's BVV is added to the
                // debtor's.
                if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
                {
                    Vs.Uit.bvvParPortaalMeldingen = BvvBerekenResponse.MeldingenPartner.Replace("\n", "\r\n");
                    if (cGemeenGoed == "B")
                        Vs.Uit.bvvParBeslagVrijeVoet = BvvBerekenResponse.BvvGecorrigeerd95ProcentPartner;
                    else
                        Vs.Uit.bvvSchBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + BvvBerekenResponse.BvvGecorrigeerd95ProcentPartner;
                }
                if (!BvvBerekenResponse.Succes)
                {
                    throw new Exception(Vs.Uit.bvvSchPortaalMeldingen);
                }

            }
            finally
            {
                Vs.Inv.berBerekeningsversie = j;

            }

            Vs.iVTLBFoutlocatie = 150;
            // These three restores come after the try, so they run only when no exception left it.
            Vs.Inv.algUitgServiceKosten = rServiceKosten;
            Vs.Inv.algUitgHuur = rHuur;
            Vs.Inv.algUitgHypotheek_Erfpacht = rHypotheekErfpacht;


            // With unknown partner income, B with verdeling gets no nominal housing correction.
            if (cGemeenGoed == "B" & bVerdeling & Vs.Inv.parInkomenBekend == TJaNee.jnNee)
            {
                cWoonkostenCorrectieNominaal = 0.0;
            }

            // A difference of exactly 1.0 between the two BVV amounts is evened out to their mean,
            // so 901 and 900 both become 900.5. The test is an exact floating-point equality.
            if (Math.Abs(Vs.Uit.bvvSchBeslagVrijeVoet - Vs.Uit.bvvParBeslagVrijeVoet) == 1.0)
            {
                double rMidden;
                rMidden = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet) / 2;
                Vs.LocalLog("Correctie BVV, precies 1 euro verschil");
                Vs.Uit.bvvSchBeslagVrijeVoet = rMidden;
                Vs.Uit.bvvParBeslagVrijeVoet = rMidden;
            }

            // With verdeling and a shared regeling, the BVV amounts start each person's deductions
            // from income. NominaalBedrag adds its items to these deductions and compares the
            // result with income.
            if (bVerdeling & bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 160;
                cSchAftrekVanInkomen += Vs.Uit.bvvSchBeslagVrijeVoet;
                cParAftrekVanInkomen += Vs.Uit.bvvParBeslagVrijeVoet;
            }
        }

        /// <summary>
        /// Adds up the BVV-related corrections, computes the compensation top, and derives from the
        /// BVV amounts the factors that split shared costs between debtor and partner.
        /// CorExtraPensioengerechtigd, CorOverig, CorStudie, CorKinderOpvang and NominaalBedrag use
        /// those factors.
        /// </summary>
        private static void CorIndividueleLasten()
        {
            Vs.sVTLBFoutlocatie = "CorIndividueleLasten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);


            Vs.LocalLog("Correctie individuele lasten");

            Vs.iVTLBFoutlocatie = 10;
            // The per-person totals add the health, housing and child-budget corrections, which is
            // why CorZiekten, CorWoonlasten and CorKindGebondenbudget run before this method.
            Vs.Uit.nomSchCorrBVVtotaalCorrecties = Vs.Uit.bvvSchVerhogZKCorrectie + Vs.Uit.bvvSchVerhogWKCorrectie + Vs.Uit.nomSchKindBudgetCorrectie;
            Vs.Uit.nomParCorrBVVtotaalCorrecties = Vs.Uit.bvvParVerhogZKCorrectie + Vs.Uit.bvvParVerhogWKCorrectie + Vs.Uit.nomParKindBudgetCorrectie;


            // The printed total norm is the sum of both printed halves only for B with verdeling;
            // every other code uses the debtor's printed norm.
            if (cGemeenGoed == "B" & bVerdeling)
                Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk + Vs.Uit.bvvPar95BijstandsnormAfdruk;
            else
                Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;



            double bvvTotBeslagVrijeVoet;
            bvvTotBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet;
            Vs.Uit.bvvTotBeslagVrijeVoet = bvvTotBeslagVrijeVoet;

            // Under the inrichting norm, the total BVV is capped at the printed total norm and
            // both work-auto totals are set to zero, so they drop out of the top and the factors.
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


            double aantalBBOuders;



            aantalBBOuders = 0.0;



            // The cap aantalBBOuders is one of Parameter[41] to Parameter[44], chosen by whether a
            // partner is present and whether any child under 18 was counted.
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 20;
                if (iKndAfhankelijkOnder18 > 0)
                {
                    aantalBBOuders = Vs.Parameter[44];
                }
                else
                {
                    aantalBBOuders = Vs.Parameter[43];
                }
            }
            else
            {
                Vs.iVTLBFoutlocatie = 30;
                if (iKndAfhankelijkOnder18 > 0)
                {
                    aantalBBOuders = Vs.Parameter[42];
                }
                else
                {
                    aantalBBOuders = Vs.Parameter[41];
                }
            }


            // If BVV minus the temporary housing correction plus work-auto exceeds the cap, the
            // top is the cap minus the printed norm. Otherwise it is that sum minus the printed
            // norm. Both results pass through kFloat.Trunc and are clamped at zero. Example: cap
            // 1400 and printed norm 1300 give 100 for a sum of 1500, and 50 for a sum of 1350.
            if (Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie + Vs.Uit.inkTotWerkAutoTotaal > aantalBBOuders)
            {
                Vs.iVTLBFoutlocatie = 40;
                Vs.Uit.bvvMaxBeslagVrijeVoet = aantalBBOuders;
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

            if (Vs.Uit.nomSchCorrBVVcompensatiekop < 0.0)
            {
                Vs.Uit.nomSchCorrBVVcompensatiekop = 0.0;
            }

            if (Vs.Uit.nomParCorrBVVcompensatiekop < 0.0)
            {
                Vs.Uit.nomParCorrBVVcompensatiekop = 0.0;
            }

            // 202202 oplossing fout bij onjuiste uitwerking inkomen met verdeling
            Vs.iVTLBFoutlocatie = 60;
            // Each factor is one person's share of BVV plus work-auto, taken from the local total
            // computed before the inrichting cap. The two factors always add up to 1; BVV 900 and
            // 600 without auto give 0.6 and 0.4. When the sum is zero, only a log line is written
            // and the factors keep the values Inkomen set.
            if (bvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal != 0.0)
            {
                rSchFactor = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.inkSchWerkAutoTotaal) / (bvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal);
                rParFactor = (Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.inkParWerkAutoTotaal) / (bvvTotBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal);
            }
            else
            {
                kLocalLog.Log("individuele lasten: bvvTotBeslagVrijeVoet + inkTotWerkAutoTotaal is nul!", false, true, false);
            }

            // This runs only when one of the three correction flags is Ja. Both shares start from
            // the debtor's total corrections minus the debtor's top, multiplied by rSchFactor and
            // rParFactor respectively. Example: 300 minus 100 with factors 0.6 and 0.4 gives 120
            // and 80.
            if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa | Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa | Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
            {
                Vs.iVTLBFoutlocatie = 70;
                kLocalLog.Log("individuele lasten naar rato Sch=" + rSchFactor + " Par=" + rParFactor);
                Vs.Uit.nomSchCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rSchFactor;
                Vs.Uit.nomParCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rParFactor;
            }
        }

        /// <summary>
        /// Adds the difference between a pension-age norm and the current 95-percent norm when
        /// bPGL_schLeeftijd or bPGL_parLeeftijd is set and the debtor is not in an inrichting. The
        /// output flag copies the input flag whenever the case applies, but amounts are filled only
        /// when algCorrBVVpgl is Ja.
        /// </summary>
        private static void CorExtraPensioengerechtigd()
        {
            Vs.sVTLBFoutlocatie = "CorExtraPensioengerechtigd";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            bool LocVarSch;

            // All outputs are reset so that a household matching neither case below ends with zero
            // amounts and the flag at Nee.
            Vs.Uit.nomSchCorrBVV95NormPGL = 0.0;
            Vs.Uit.nomSchCorrBVV95Norm = 0.0;
            Vs.Uit.nomSchCorrBVVPGL = 0.0;
            Vs.Uit.nomParCorrBVVPGL = 0.0;
            Vs.Uit.algBVVcorrPGL = TJaNee.jnNee;

            // 202209 161 
            LocVarSch = cGemeenGoed == "G" | cGemeenGoed == "B" ? !(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa) : false;
            if (LocVarSch && (bPGL_schLeeftijd || bPGL_parLeeftijd))
            {
                Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                kLocalLog.Log("Extra correctie pensioengerechtigd: paar minimaal 1 pensioengerechtigd");

                // When one person has reached pension age, Parameter[75] + Parameter[79] is used;
                // when both have, Parameter[74] + Parameter[78]. The sum is then taken at 95
                // percent. Example: a sum of 2000 gives 1900; against a current norm of 1800 the
                // correction is 100, which factors 0.6 and 0.4 split into 60 and 40.
                Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[75] + Vs.Parameter[79];

                if (bPGL_schLeeftijd && bPGL_parLeeftijd)
                    Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[74] + Vs.Parameter[78];
                Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Uit.nomSchCorrBVV95NormPGL * 0.95;
                Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;

                if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                {
                    if (cGemeenGoed == "B" & bVerdeling)
                    {
                        Vs.iVTLBFoutlocatie = 10;
                        Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                        Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVVPGL * rSchFactor;

                        Vs.Uit.nomParCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                        Vs.Uit.nomParCorrBVVPGL = Vs.Uit.nomParCorrBVVPGL * rParFactor;
                    }
                    else
                    {
                        Vs.iVTLBFoutlocatie = 20;
                        Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;

                        Vs.Uit.nomParCorrBVVPGL = 0.0;
                    }
                }
            }

            // For A and O only the debtor's pension flag counts, with Parameter[26] +
            // Parameter[27] at 95 percent; the partner amount stays at 0.
            if ((cGemeenGoed == "O" | cGemeenGoed == "A") && (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa && bPGL_schLeeftijd))
            {
                Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
                kLocalLog.Log("Extra correctie pensioengerechtigd: alleenstaande pensioengerechtigd");
                Vs.iVTLBFoutlocatie = 60;
                Vs.Uit.nomSchCorrBVV95NormPGL = (Vs.Parameter[26] + Vs.Parameter[27]) * 95d / 100d;
                Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;

                if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
                {
                    Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
                }
            }
        }

        /// <summary>
        /// Builds each person's income totals from the Ex.Netto parts and the direct amounts in
        /// Vs.Inv, adds holiday pay, and fills the gross mirror fields. It also sets the
        /// preliminary split factors and, for G, moves the partner's totals into the debtor's.
        /// </summary>
        private static void Inkomen()
        {
            Vs.sVTLBFoutlocatie = "Inkomen";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double totVoorVerdRegeling;

            Vs.Uit.inkSchWerk = Vs.Inv.schInkWerkEx.Netto;
            Vs.Uit.inkSchUitkeringAOW = Vs.Inv.schInkAOWEx.Netto;
            Vs.Uit.inkSchUitkeringANW = Vs.Inv.schInkANWEx.Netto;
            Vs.Uit.inkSchUitkeringWW = Vs.Inv.schInkWWEx.Netto;
            Vs.Uit.inkSchUitkeringWWB = Vs.Inv.schInkWWBEx.Netto;
            Vs.Uit.inkSchUitkeringWAO = Vs.Inv.schInkWAOEx.Netto;

            Vs.Uit.inkSchUitkeringOverig = Vs.Inv.schInkUitkeringOverigeEx.Netto;
            Vs.Uit.inkSchAndereInkomensVT = Vs.Inv.schInkNettoOverigeVTEx.Netto;

            // Only these eight parts carry holiday pay. Their sum is grossed up by 100 / (100 -
            // Parameter[114]), so Parameter[114] must stay below 100. Example: 920 with
            // Parameter[114] = 8 gives 920 / 92 * 100 = 1000, and the holiday pay is 0.08 * 1000 =
            // 80.
            totVoorVerdRegeling = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT; // vakantiegeld over deze inkomens zit in "inkSchAndereInkomensVT" of zit daarin niet omdat het een opbrengst vanuit onderneming is        
            totVoorVerdRegeling = totVoorVerdRegeling / (100.0 - Vs.Parameter[114]) * 100.0;

            //AndereInkomens:"inkSchNettoOverigeVT", incl. VG niet extra want zit in bedrag (behoudens handmatig ingevoerd VG)

            if (Vs.Inv.schInkHandmatigeInvoerVT > 0)
            {
                // A positive manually entered holiday pay replaces the computed amount.
                Vs.Uit.inkSchVakantiegeld = Vs.Inv.schInkHandmatigeInvoerVT;
            }
            else
            {
                Vs.Uit.inkSchVakantiegeld = cVakGeldParam * totVoorVerdRegeling;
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
            // The truck-driver allowance is the flat Parameter[70] when the flag is Ja, not an
            // entered amount.
            if (Vs.Inv.schInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
            else
                Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = 0.0;
            Vs.Uit.inkSchOverigNietVoorBvv = Vs.Inv.schInkOverigNietVoorBvv;


            //201910 tijdig afronden
            RondAllesAf();

            // RondAllesAf runs just before this, so the totals are sums of parts that have already
            // been processed. The total without holiday pay covers every income field. The
            // regeling total adds holiday pay, and the verdeling total takes the car allowance off
            // again.
            Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT
                + Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen + Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen + Vs.Uit.inkSchBelastingteruggaven
                + Vs.Uit.inkSchKinderalimentatie + Vs.Uit.inkSchGeschatteEindejaarsuitkering + Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden + Vs.Uit.inkSchAndereInkomens + Vs.Uit.inkSchThuiswerkvergoeding
                + Vs.Uit.inkSchRepresentatiekostenvergoeding + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;

            Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkSchVakantiegeld;
            Vs.Uit.inkSchAftrekAuto = Vs.Uit.inkSchTegemoetAutokosten;
            Vs.Uit.inkSchTotaalVoorVerdeling = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.inkSchAftrekAuto;


            // The Auto parts of both work incomes feed the work-auto total, which
            // CorIndividueleLasten adds to the BVV for the top and the factors.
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

            // Without a partner, none of the partner income fields are written here.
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

                totVoorVerdRegeling = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
                //AndereInkomens:"inkParNettoOverigeVT", incl. VG niet extra want zit in bedrag (behoudens handmatig ingevoerd VG)
                totVoorVerdRegeling = totVoorVerdRegeling / (100.0 - Vs.Parameter[114]) * 100.0;

                if (Vs.Inv.parInkHandmatigeInvoerVT > 0)
                {
                    Vs.Uit.inkParVakantiegeld = Vs.Inv.parInkHandmatigeInvoerVT;
                }
                else
                {
                    Vs.Uit.inkParVakantiegeld = cVakGeldParam * totVoorVerdRegeling;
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

                //201910 tijdig afronden
                RondAllesAf();

                Vs.Uit.inkParTotaalVoorRegelingExVT = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT
                    + Vs.Uit.inkParWerkZonderAfzVG + Vs.Uit.inkParUitkeringZW + Vs.Uit.inkParPensioen + Vs.Uit.inkParOverigeNettoZonderAfzVG + Vs.Uit.inkParOverige + Vs.Uit.inkParTegemoetAutokosten + Vs.Uit.inkParHeffingskortingen + Vs.Uit.inkParBelastingteruggaven
                    + Vs.Uit.inkParKinderalimentatie + Vs.Uit.inkParGeschatteEindejaarsuitkering + Vs.Uit.inkParAlimentatie + Vs.Uit.inkParOnderverhuur + Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens + Vs.Uit.inkParThuiswerkvergoeding
                    + Vs.Uit.inkParRepresentatiekostenvergoeding + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs + Vs.Uit.inkParOverigNietVoorBvv;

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
            // Preliminary factors: 0.5 and 0.5 when the combined verdeling totals are positive,
            // otherwise 1 and 0. CorIndividueleLasten replaces them unless its BVV total is zero.
            rSchFactor = 1.0;
            rParFactor = 0.0;
            if (Vs.Uit.inkSchTotaalVoorVerdeling + Vs.Uit.inkParTotaalVoorVerdeling > 0.0)
            {
                Vs.iVTLBFoutlocatie = 70;
                rSchFactor = 0.5;
                rParFactor = 0.5;
            }

            // For G, the partner's totals are moved into the debtor's and then set to zero, so the
            // joint total equals the debtor's. For every other code the joint total is the
            // debtor's alone.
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
        /// Computes the housing correction: housing costs capped by an age limit, minus a minimum
        /// norm rent and, for renters, minus the housing allowance. The correction is applied only
        /// when algCorrBVVwoonlasten is Ja and nobody is in an inrichting, and it always lands on
        /// the debtor.
        /// </summary>
        private static void CorWoonlasten()
        {
            Vs.sVTLBFoutlocatie = "CorWoonlasten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            int i;
            bool bPartner;
            double rServiceKosten;
            double rMin;
            double rHuur;
            double rOverig;
            double corWoonLasten;

            rMin = 0.0;
            i = 1;
            bPartner = false;
            Vs.Uit.bvvSchVerhogWKCorrectie = 0.0;
            Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
            Vs.Uit.algBVVcorrWoonlasten = Vs.Inv.algCorrBVVwoonlasten;

            Vs.LocalLog("Correctie individuele lasten - Correctie woonlasten");
            // i becomes the household size: 1 for the debtor, plus the inwonend children, plus 1
            // for a partner.
            i += Vs.Inv.kndInwonendAantal;
            if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
            {
                i += 1;
                bPartner = true;
            }

            Vs.Uit.bvvAlgMaxServiceKosten = Vs.Parameter[115];

            if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
                rServiceKosten = Vs.Parameter[115];
            else
                rServiceKosten = Vs.Inv.algUitgServiceKosten;

            // A one-person household uses Parameter[106] at pension age and Parameter[105]
            // otherwise. Larger households use Parameter[107] only when a partner is present and
            // both persons have reached pension age; otherwise Parameter[105].
            if (i == 1 && bPGL_schLeeftijd)
                rMin = Vs.Parameter[106];
            if (i == 1 && !bPGL_schLeeftijd)
                rMin = Vs.Parameter[105];
            if (i > 1)
            {
                Vs.iVTLBFoutlocatie = 25;
                if (bPartner)
                {
                    if (bPGL_schLeeftijd && bPGL_parLeeftijd)
                        rMin = Vs.Parameter[107];
                    else
                        rMin = Vs.Parameter[105];
                }
                else
                    rMin = Vs.Parameter[105];
            }

            // Rent path: rent plus capped service costs, limited to Parameter[88] under 23 or
            // Parameter[87] otherwise, minus rMin and both housing allowances. Example: 700 + 60 =
            // 760 is capped to 720; minus rMin 250 and allowance 200 gives 270. The result is not
            // clamped and can be negative.
            if (Vs.Inv.algUitgHuur > 0.0)
            {
                Vs.iVTLBFoutlocatie = 40;
                rHuur = Vs.Inv.algUitgHuur + rServiceKosten;
                Vs.Uit.bvvSchVerhogWKServiceKosten = rServiceKosten;
                Vs.Uit.bvvSchVerhogWKHuur = rHuur;
                Vs.iVTLBFoutlocatie = 42;
                if (Vs.Uit.schLeeftijd < 23)
                {
                    if (rHuur > Vs.Parameter[88])
                        rHuur = Vs.Parameter[88];
                }
                else
                {
                    if (rHuur > Vs.Parameter[87])
                        rHuur = Vs.Parameter[87];
                }

                Vs.Uit.bvvSchVerhogWKHuurMax = rHuur;
                Vs.iVTLBFoutlocatie = 44;
                rOverig = Vs.Inv.schInkHuurtoeslag + Vs.Inv.parInkHuurtoeslag;
                Vs.Uit.bvvParVerhogWKHuur = 0.0;
                Vs.Uit.bvvSchVerhogWKHuurtoeslag = rOverig;
                Vs.Uit.bvvParVerhogWKHuurtoeslag = 0.0;
                corWoonLasten = rHuur - rMin - rOverig;
            }
            else
            {
                // Without rent, Parameter[117] percent of the WOZ value is added to the mortgage
                // and capped the same way, then rMin is subtracted. No allowance is deducted, and
                // the WOZ-based amount is shown as the service costs.
                Vs.iVTLBFoutlocatie = 50;
                rOverig = Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100.0;
                rHuur = Vs.Inv.algUitgHypotheek_Erfpacht + rOverig;
                Vs.Uit.bvvSchVerhogWKEWWOZWaarde = Vs.Inv.algUitgWOZWaarde;
                Vs.Uit.bvvSchVerhogWKEWPercentage = Vs.Parameter[117];
                Vs.Uit.bvvSchVerhogWKEWOverig = rOverig;
                Vs.Uit.bvvSchVerhogWKHypotheek = rHuur;
                Vs.iVTLBFoutlocatie = 51;
                if (Vs.Uit.schLeeftijd < 23)
                {
                    if (rHuur > Vs.Parameter[88])
                        rHuur = Vs.Parameter[88];
                }
                else
                {
                    if (rHuur > Vs.Parameter[87])
                        rHuur = Vs.Parameter[87];
                }

                Vs.Uit.bvvSchVerhogWKHypotheekMax = rHuur;
                rServiceKosten = rOverig;
                corWoonLasten = rHuur - rMin;
            }

            Vs.iVTLBFoutlocatie = 55;
            Vs.Uit.bvvSchVerhogWKServiceKosten = rServiceKosten;
            Vs.Uit.bvvParVerhogWKServiceKosten = 0.0;
            Vs.Uit.bvvSchVerhogWKMinNormhuur = rMin;
            Vs.Uit.bvvParVerhogWKMinNormhuur = 0.0;
            if (Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa)
            {
                // If either person is in an inrichting, the correction is cancelled and the output
                // flag is set to Nee.
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa | Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                {
                    Vs.LocalLog("Correctie individuele lasten - Geen correctie woonlasten vanwege schuldenaar of eventuele partner in een inrichting)");
                    Vs.Uit.bvvSchVerhogWKCorrectie = 0.0;
                    Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
                    Vs.Uit.algBVVcorrWoonlasten = TJaNee.jnNee;
                }
                else
                {
                    if (cGemeenGoed == "B" & bVerdeling)
                    {
                        Vs.Uit.bvvSchVerhogWKCorrectie = corWoonLasten;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
                    }
                    else
                    {
                        Vs.Uit.bvvSchVerhogWKCorrectie = corWoonLasten;
                        Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
                    }
                }
            }

            Vs.iVTLBFoutlocatie = 60;
            // With unknown partner income, B with verdeling loses the correction after it has been
            // set.
            if (cGemeenGoed == "B" & bVerdeling)
            {
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.bvvSchVerhogWKCorrectie = 0.0;
                    Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
                }
            }


        }

        /// <summary>
        /// Runs only when a child under 18 was counted. For each child counted in the calculation
        /// month it adds a per-child amount and possible age supplements, and adds Parameter[159]
        /// for code O without toeslagpartner. It rounds the sum up to a whole number and subtracts
        /// the kindgebonden budget that both persons received. The result lands on the debtor, and
        /// only when algCorrBVVkindgebondenbudget is Ja.
        /// </summary>
        private static void CorKindGebondenbudget()
        {
            Vs.sVTLBFoutlocatie = "CorKindGebondenbudget";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double rKindbudgetRvo;
            double rRvoTeLaag;
            double rCorrectieTemp;
            double rCorrectie;
            int i;
            int kndGebDatum;
            int kndGebDatum2;
            int kndGebDatum3;
            int kindPlusXMnd;
            int kindLftjJaren;
            int kindLftjMnd;
            int kindLftjDgn;
            bool rTelKind;

            Vs.Uit.nomSchKindBudgetCorrectie = 0.0;
            Vs.Uit.nomParKindBudgetCorrectie = 0.0;
            Vs.Uit.algBVVcorrKindgebondenbudget = Vs.Inv.algCorrBVVkindgebondenbudget;

            if (bKindOnder18)
            {
                Vs.LocalLog("Correctie individuele lasten - Correctie kindgebonden budget");

                rCorrectie = 0.0;
                rRvoTeLaag = 0.0;
                i = 0;

                for (int iKind = 1; iKind <= Vs.Inv.kndInwonendAantal; iKind++)
                {
                    // Four dates are built per child. kndGebDatum is moved to the first of the
                    // birth month. kndGebDatum2 is the birthday in the calculation year.
                    // kindPlusXMnd is the first day and kndGebDatum3 the last day of the
                    // calculation month. The age is measured from the first of the birth month. A
                    // birthday outside the calculation month means kndGebDatum2 falls before
                    // kindPlusXMnd or after kndGebDatum3.
                    kndGebDatum = Vs.Kinders[iKind - 1].GeboorteDatum;
                    kindLftjJaren = kDatumTijd.GeefJaar(kndGebDatum);
                    kindLftjMnd = kDatumTijd.GeefMaand(kndGebDatum);
                    kindLftjDgn = kDatumTijd.GeefDag(kndGebDatum);
                    kndGebDatum = kDatumTijd.GeefDatum(kindLftjJaren, kindLftjMnd, 1);
                    kindLftjJaren = kDatumTijd.GeefJaar(Vs.iGewensteBerekeningsDatum);
                    kndGebDatum2 = kDatumTijd.GeefDatum(kindLftjJaren, kindLftjMnd, kindLftjDgn);
                    kindLftjMnd = kDatumTijd.GeefMaand(Vs.iGewensteBerekeningsDatum);
                    kndGebDatum3 = kDatumTijd.GeefDatum(kindLftjJaren, kindLftjMnd, kDatumTijd.DagenInMaand(kindLftjMnd, kindLftjJaren));
                    kindPlusXMnd = kDatumTijd.GeefDatum(kindLftjJaren, kindLftjMnd, 1);
                    kindLftjJaren = VTLBFuncties.Leeftijd(kndGebDatum, Vs.iGewensteBerekeningsDatum);
                    Vs.LocalLog("KGB Kind#" + (i + 1) + " Geboren op " + kConv.DatumToStr(Vs.Kinders[iKind - 1].GeboorteDatum) + " Leeftijd=" + kindLftjJaren + " Volgende kalendermaand=" + kConv.DatumToStr(kndGebDatum3) + ".");
                    
                    // A child of 0 whose moved birthdate equals the first of the calculation month
                    // was born in that month and is not counted. A child of 18 is counted only
                    // when the birthday falls inside the calculation month.
                    if (kindLftjJaren <= 18)
                    {
                        rTelKind = true;
                        if (kindLftjJaren == 0 && kndGebDatum == kindPlusXMnd) // kind nog niet geboren
                        {
                            rTelKind = false;
                            Vs.LocalLog("geboren in huidige maand.");
                        }

                        if (kindLftjJaren == 18 && (kndGebDatum2 < kindPlusXMnd || kndGebDatum2 > kndGebDatum3)) // kind sinds begin uitkering 18 jaar geworden?
                        {
                            rTelKind = false;
                            Vs.LocalLog("voor huidige maand al 18 geworden.");
                        }

                        if (rTelKind)
                        {
                            // i counts the children already counted. The first four use
                            // Parameter[162] to Parameter[165] in turn, and every later child uses
                            // Parameter[166]. Only counted children advance i, so a skipped child
                            // does not use up a slot.
                            if (i < 4)
                                rCorrectie += Vs.Parameter[162 + i];
                            else
                                rCorrectie += Vs.Parameter[166];
                            // Age supplement: older than 16, or 16 with the birthday outside this
                            // month, adds Parameter[168]. Otherwise older than 12, or 12 with the
                            // birthday outside this month, adds Parameter[167].
                            if (kindLftjJaren > 12 || kindLftjJaren == 12 && (kndGebDatum2 < kindPlusXMnd || kndGebDatum2 > kndGebDatum3)) // kind sinds begin uitkering 13 jaar geworden?
                            {
                                Vs.LocalLog("Ouder dan 12 of al voor huidige maand 12 geworden.");
                                if (kindLftjJaren > 16 || kindLftjJaren == 16 && (kndGebDatum2 < kindPlusXMnd || kndGebDatum2 > kndGebDatum3)) // kind sinds begin uitkering 17 jaar geworden?
                                {
                                    rRvoTeLaag += Vs.Parameter[168];
                                    Vs.LocalLog("Ouder dan 16 of al voor huidige maand 16 geworden.");
                                }
                                else
                                    rRvoTeLaag += Vs.Parameter[167];
                            }

                            i += 1;
                        }
                    }
                }

                //-- bij 1 kind en partner of bij 2 kinderen bij vug
                if (cGemeenGoed == "O" && Vs.Inv.schToeslagPartners != TJaNee.jnJa && rCorrectie + rRvoTeLaag > 0.0)
                    rCorrectie = rCorrectie + rRvoTeLaag + Vs.Parameter[159];
                else
                    rCorrectie += rRvoTeLaag;


                Vs.LocalLog("CorKinderOpvang cKindBudget=" + rCorrectie);

                // Any fraction rounds up to the next whole number, so 1234.10 becomes 1235. For a
                // positive sum, the int cast drops the fraction after one has been added.
                if (kFloat.Frac(rCorrectie) > 0.0)
                    rCorrectie = (int)(rCorrectie + 1.0);

                Vs.LocalLog("CorKinderOpvang cKindBudget afgerond=" + rCorrectie);

                // The correction is the rounded maximum minus the budget both persons received and
                // is not clamped. B with verdeling sets it to zero when partner income is unknown.
                rKindbudgetRvo = Vs.Inv.schInkKindBudget + Vs.Inv.parInkKindBudget;
                rCorrectieTemp = rCorrectie - rKindbudgetRvo;

                if (cGemeenGoed == "B" & bVerdeling)
                {
                    Vs.Uit.nomSchKindBudgetMaximaal = rCorrectie;
                    Vs.Uit.nomSchKindBudgetOntvangen = rKindbudgetRvo;

                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = rCorrectieTemp;
                        Vs.Uit.nomParKindBudgetCorrectie = 0.0;
                    }

                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = 0.0;
                        Vs.Uit.nomParKindBudgetCorrectie = 0.0;
                    }
                }
                else
                {
                    Vs.Uit.nomSchKindBudgetMaximaal = rCorrectie;
                    Vs.Uit.nomSchKindBudgetOntvangen = rKindbudgetRvo;

                    if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
                    {
                        Vs.Uit.nomSchKindBudgetCorrectie = rCorrectieTemp;
                        Vs.Uit.nomParKindBudgetCorrectie = 0.0;
                    }
                }
            }
        }

        /// <summary>
        /// When childcare is marked necessary, the debtor's costs minus all four childcare
        /// allowances of both persons form the correction. B with verdeling splits it by the
        /// BVV-based factors, and every other code keeps it on the debtor. Example: costs 600 and
        /// allowances 450 with factors 0.6 and 0.4 give 90 and 60. Negative values are clamped to
        /// zero.
        /// </summary>
        private static void CorKinderOpvang()
        {
            Vs.sVTLBFoutlocatie = "CorKinderOpvang";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            if (Vs.Inv.schUitgKinderopvangNoodzaak == TJaNee.jnJa)
            {
                Vs.Uit.nomSchKinderopvangTotaleKosten = Vs.Inv.schUitgKinderopvangKosten;
                Vs.Uit.nomParKinderopvangTotaleKosten = 0.0;
                Vs.Uit.nomSchKinderOpvangTegemoetkoming = Vs.Inv.schInkKinderopvangtoeslag + Vs.Inv.parInkKinderopvangtoeslag + (Vs.Inv.schInkKinderopvangtoeslagRijk + Vs.Inv.parInkKinderopvangtoeslagRijk);
                Vs.Uit.nomParKinderOpvangTegemoetkoming = 0.0;

                Vs.iVTLBFoutlocatie = 10;
                if (cGemeenGoed == "B" & bVerdeling)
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

            if (cGemeenGoed == "B" & bVerdeling)
            {
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
                {
                    Vs.Uit.nomSchKinderopvangCorrectie = 0.0;
                    Vs.Uit.nomParKinderopvangCorrectie = 0.0;
                }
            }

            if (Vs.Uit.nomSchKinderopvangCorrectie < 0.0)
                Vs.Uit.nomSchKinderopvangCorrectie = 0.0;

            if (Vs.Uit.nomParKinderopvangCorrectie < 0.0)
                Vs.Uit.nomParKinderopvangCorrectie = 0.0;
        }

        /// <summary>
        /// Sums every nominal item per person into nomSchNominaalBedrag and nomParNominaalBedrag.
        /// With verdeling and a shared regeling it then moves part of the nominal amount between
        /// the two persons when one of them has no income left after deductions.
        /// </summary>
        private static void NominaalBedrag()
        {
            Vs.sVTLBFoutlocatie = "NominaalBedrag";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            int iPar;
            double nomBedSch;
            double nomBedPar;
            double bedragPar;
            double teVerdelenPar;
            double bedragSch;
            double teVerdelenSch;

            // The housing excess from BeslagVrijeVoet is split by the factors for B with verdeling
            // and otherwise put on the debtor. It is set to zero further down unless
            // algUitgCorrWoonkostenBovenMax is Ja.
            if (cGemeenGoed == "B" & bVerdeling)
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
            // iPar selects Parameter[83] when both persons are in an inrichting and Parameter[82]
            // otherwise.
            if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                iPar = 83;
            else
                iPar = 82;

            // For B with verdeling, each person in an inrichting gets Parameter[iPar] / 6 / 2. For
            // every other code only the debtor is considered: Parameter[iPar] / 6 under G, and
            // Parameter[82] / 6 otherwise. Example: 1200 gives 100, or 200 without the halving.
            if (cGemeenGoed == "B" & bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 10;

                if (!bSamenInRegeling)
                {
                    Vs.iVTLBFoutlocatie = 12;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iPar] * 1.0 / 6.0 / 2.0;
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[iPar] * 1.0 / 6.0 / 2.0;
                }
                else
                {
                    Vs.iVTLBFoutlocatie = 14;
                    if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iPar] * 1.0 / 6.0 / 2.0;
                    if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                        Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[iPar] * 1.0 / 6.0 / 2.0;
                }
            }
            else
            {
                Vs.iVTLBFoutlocatie = 20;
                if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                {
                    if (cGemeenGoed == "G")
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iPar] * 1.0 / 6.0;
                    else
                        Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[82] * 1.0 / 6.0;
                }
            }

            // 2010-01-22 begin
            if (bSchWerk || bParWerk)
            {
                // The arbeidstoeslag is Parameter[69] per working person. B with verdeling keeps
                // the amounts per person; every other code gives the debtor its own toeslag plus
                // the partner's, the latter only under G.
                Vs.iVTLBFoutlocatie = 30;
                if (cGemeenGoed == "B" & bVerdeling)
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
                    if ((cGemeenGoed == "G") & bParWerk)
                        Vs.Uit.nomSchArbeidstoeslag = Vs.Uit.nomSchArbeidstoeslag + Vs.Parameter[69];
                }
            }

            // 2010-01-22 eind
            Vs.iVTLBFoutlocatie = 60;
            // The housing excess counts only when algUitgCorrWoonkostenBovenMax is Ja.
            if (Vs.Inv.algUitgCorrWoonkostenBovenMax != TJaNee.jnJa)
            {
                Vs.Uit.nomSchWoonkostMaxHuurtoeslag = 0.0;
                Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0.0;
            }

            if (cGemeenGoed == "B" & bVerdeling)
            {
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = Vs.Inv.parUitgAndereReiskosten;
            }
            else
            {
                Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten + Vs.Inv.parUitgAndereReiskosten;
                Vs.Uit.nomParAutoReiskostAndere = 0.0;
            }

            // The toeslag fields go through lokRondAf2 before the sums, so the totals use the
            // processed values.
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
            VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);

            Vs.iVTLBFoutlocatie = 70;
            // nomSchWoonkostenOnderMinimum is subtracted; every other item is added.
            Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchArbeidstoeslag + Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomSchWoonkostMaxHuurtoeslag
                - Vs.Uit.nomSchWoonkostenOnderMinimum + Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere + Vs.Uit.nomSchKinderopvangCorrectie
                + Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchAlimentatieCorrectie + Vs.Uit.nomSchOverigeCorrecties + Vs.Uit.nomSchBeschermBudgetCorrectie
                + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;

            Vs.iVTLBFoutlocatie = 80;
            Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParArbeidstoeslag + Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw + Vs.Uit.nomParWoonkostMaxHuurtoeslag
                 - Vs.Uit.nomParWoonkostenOnderMinimum + Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere + Vs.Uit.nomParKinderopvangCorrectie
                 + Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParAlimentatieCorrectie + Vs.Uit.nomParOverigeCorrecties + Vs.Uit.nomParBeschermBudgetCorrectie
                 + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;

            Vs.iVTLBFoutlocatie = 100;

            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnNee;
            // Each person's deduction is the BVV added in BeslagVrijeVoet plus the nominal items
            // below. potentieelTeVerdelen is the income left after that deduction, floored at
            // zero.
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
                // 204 aftrek van woonkostenOnderMinimum niet gedaan en hoeft ook niet!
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
                double potentieelTeVerdelenSch;
                double potentieelTeVerdelenPar;
                potentieelTeVerdelenSch = Vs.Uit.inkSchTotaalVoorRegeling - cSchAftrekVanInkomen;
                potentieelTeVerdelenPar = Vs.Uit.inkParTotaalVoorRegeling - cParAftrekVanInkomen;
                if (potentieelTeVerdelenSch < 0.0)
                    potentieelTeVerdelenSch = 0.0;
                if (potentieelTeVerdelenPar < 0.0)
                    potentieelTeVerdelenPar = 0.0;

                Vs.iVTLBFoutlocatie = 185;
                teVerdelenPar = 0.0;
                // If the debtor has income left and the partner has none, the partner's shortfall
                // is moved. The shortfall is a subset of the partner's nominal items minus the
                // partner's income above their BVV, and it is capped by the debtor's room; hitting
                // the cap sets the overheveling indicator. Example: room 500, partner income 300
                // under a BVV of 400 gives 0 income above BVV; with nominal items of 150, 150
                // moves and the room drops to 350.
                if (potentieelTeVerdelenSch > 0.0 & potentieelTeVerdelenPar <= 0.0)
                {
                    bedragPar = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.bvvParBeslagVrijeVoet;
                    if (bedragPar < 0.0)
                        bedragPar = 0.0;
                    nomBedPar = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParWoonkostMaxHuurtoeslag + Vs.Uit.nomParKinderopvangCorrectie + Vs.Uit.nomParStudieKostenCorrectie
                        + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL + Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
                    teVerdelenPar = nomBedPar - bedragPar;

                    if (teVerdelenPar > 0.0)
                    {

                        if (potentieelTeVerdelenSch < teVerdelenPar)
                        {
                            teVerdelenPar = potentieelTeVerdelenSch;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                        {
                            potentieelTeVerdelenSch -= teVerdelenPar;
                        }
                    }
                    else
                        teVerdelenPar = 0.0;

                }

                Vs.iVTLBFoutlocatie = 190;
                teVerdelenSch = 0.0;
                // This is the mirror case, for a partner with room and a debtor without. It can
                // never run together with the first case: the first case needs the partner's room
                // at zero or below, this one needs it above zero, and the first case leaves the
                // partner's room unchanged. At most one transfer therefore happens.
                if (potentieelTeVerdelenPar > 0.0 & potentieelTeVerdelenSch <= 0.0)
                {
                    bedragSch = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.bvvSchBeslagVrijeVoet;
                    if (bedragSch < 0.0)
                        bedragSch = 0.0;
                    nomBedSch = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchWoonkostMaxHuurtoeslag + Vs.Uit.nomSchKinderopvangCorrectie + Vs.Uit.nomSchStudieKostenCorrectie
                        + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL + Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
                    teVerdelenSch = nomBedSch - bedragSch;

                    if (teVerdelenSch > 0.0)
                    {

                        if (potentieelTeVerdelenPar < teVerdelenSch)
                        {
                            teVerdelenSch = potentieelTeVerdelenPar;
                            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
                        }
                        else
                        {
                            potentieelTeVerdelenPar -= teVerdelenSch;
                        }
                    }
                    else
                        teVerdelenSch = 0.0;

                }

                Vs.Uit.nomSchTotaleOverheveling = teVerdelenSch;
                Vs.Uit.nomParTotaleOverheveling = teVerdelenPar;


                Vs.iVTLBFoutlocatie = 195;
                // overheveling loopt via achterlijke omweg
                Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchNominaalBedrag - Vs.Uit.nomSchTotaleOverheveling + Vs.Uit.nomParTotaleOverheveling;
                Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParNominaalBedrag - Vs.Uit.nomParTotaleOverheveling + Vs.Uit.nomSchTotaleOverheveling;

            }
        }

        /// <summary>
        /// Computes the final amount per person: BVV plus nominal amount, never below the BVV,
        /// minus a monthly holiday-pay share. The share comes from the 95-percent norm and the
        /// income that carries holiday pay, and twelve times that share is stored as the holiday
        /// pay the person keeps.
        /// </summary>
        private static void VrijTeLaten()
        {
            Vs.sVTLBFoutlocatie = "VrijTeLaten";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);

            double bedrag;
            double inkmSch;
            double inkmPar;
            double inkmSchVTextFract;
            double inkmParVTextFract;
            double procent;
            double rMinSch = 0.0;
            double rMinPar = 0.0;
            double rMinSchExceptBVV;
            double rMinParExceptBVV;


            Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.nomSchNominaalBedrag;
            Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.nomParNominaalBedrag;

            // A negative nominal amount would push the sum below the BVV; these floors prevent
            // that.
            if (Vs.Uit.vtlbSchBVVPlusNomBedrag < Vs.Uit.bvvSchBeslagVrijeVoet) // 181 een alleenstaande frequent krijg je deze melding; neem dan 95BBV als min.
                Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet;
            if (Vs.Uit.vtlbParBVVPlusNomBedrag < Vs.Uit.bvvParBeslagVrijeVoet) // 181 een alleenstaande frequent krijg je deze melding; neem dan 95BBV als min.
                Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet;

            Vs.iVTLBFoutlocatie = 10;

            inkmSch = Vs.Uit.inkSchTotaalVoorRegelingExVT;
            inkmPar = Vs.Uit.inkParTotaalVoorRegelingExVT;

            // With manual holiday pay, the income that carries holiday pay is worked back as 0.95
            // / cVakGeldParam times the manual amount. inkmSch is then rebuilt from that value
            // plus the parts without holiday pay. Example: 80 with cVakGeldParam 0.08 gives 950.
            // cVakGeldParam must not be zero, because double division by zero yields infinity
            // instead of an exception.
            if (Vs.Inv.schInkHandmatigeInvoerVT > 0)
            {
                inkmSchVTextFract = (1.0 - 0.05) / cVakGeldParam * Vs.Inv.schInkHandmatigeInvoerVT;

                inkmSch = inkmSchVTextFract + Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen + Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen + Vs.Uit.inkSchBelastingteruggaven
                    + Vs.Uit.inkSchKinderalimentatie + Vs.Uit.inkSchGeschatteEindejaarsuitkering + Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden + Vs.Uit.inkSchAndereInkomens + Vs.Uit.inkSchThuiswerkvergoeding
                    + Vs.Uit.inkSchRepresentatiekostenvergoeding + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;

            }
            else
            {
                // Otherwise the holiday-pay part is the sum of the same eight parts that Inkomen
                // grossed up, and inkmSch keeps the total without holiday pay.
                inkmSchVTextFract = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW + Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
            }

            if (Vs.Inv.parInkHandmatigeInvoerVT > 0)
            {
                inkmParVTextFract = (1.0 - 0.05) / cVakGeldParam * (Vs.Inv.parInkHandmatigeInvoerVT);

                inkmPar = inkmParVTextFract + Vs.Uit.inkParWerkZonderAfzVG + Vs.Uit.inkParUitkeringZW + Vs.Uit.inkParPensioen + Vs.Uit.inkParOverigeNettoZonderAfzVG + Vs.Uit.inkParOverige + Vs.Uit.inkParTegemoetAutokosten + Vs.Uit.inkParHeffingskortingen + Vs.Uit.inkParBelastingteruggaven
                       + Vs.Uit.inkParKinderalimentatie + Vs.Uit.inkParGeschatteEindejaarsuitkering + Vs.Uit.inkParAlimentatie + Vs.Uit.inkParOnderverhuur + Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens + Vs.Uit.inkParThuiswerkvergoeding
                       + Vs.Uit.inkParRepresentatiekostenvergoeding + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs + Vs.Uit.inkParOverigNietVoorBvv;

            }
            else
            {
                inkmParVTextFract = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW + Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
            }

            // Outside B with a shared regeling the partner has no separate holiday-pay income:
            // under G it is added to the debtor's, and for the other codes it is dropped.
            if ((cGemeenGoed != "B" || !bSamenInRegeling))
            {
                if (cGemeenGoed == "G")
                    inkmSchVTextFract = inkmSchVTextFract + inkmParVTextFract;
                inkmParVTextFract = 0.0;
            }

            // For B with verdeling, each person's rMin is half of their own 95-percent norm, cut
            // to cents, or the other person's income if that is lower. Unknown partner income
            // forces the half norm for the debtor. The two variants differ only in > versus >=,
            // which gives the same value when the income equals the half norm.
            if (cGemeenGoed == "B" & bVerdeling & !bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 90;
                rMinSchExceptBVV = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2d * 100d) / 100d;
                if (inkmPar > rMinSchExceptBVV) rMinSch = rMinSchExceptBVV; else rMinSch = inkmPar;
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee) rMinSch = rMinSchExceptBVV;
                rMinParExceptBVV = kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2d * 100d) / 100d;
                if (inkmSch > rMinParExceptBVV) rMinPar = rMinParExceptBVV; else rMinPar = inkmSch;
            }

            if (cGemeenGoed == "B" & bVerdeling & bSamenInRegeling)
            {
                Vs.iVTLBFoutlocatie = 100;
                rMinSchExceptBVV = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2d * 100d) / 100d;
                if (inkmPar >= rMinSchExceptBVV) rMinSch = rMinSchExceptBVV; else rMinSch = inkmPar;
                if (Vs.Inv.parInkomenBekend == TJaNee.jnNee) rMinSch = rMinSchExceptBVV;
                rMinParExceptBVV = kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2d * 100d) / 100d;
                if (inkmSch >= rMinParExceptBVV) rMinPar = rMinParExceptBVV; else rMinPar = inkmSch;
            }

            // A further pass compares rMin with the half norm not cut to cents. If rMin is larger,
            // the pass applies the same income rule again.
            if (cGemeenGoed == "B" & bVerdeling)
            {
                Vs.iVTLBFoutlocatie = 110;
                rMinSchExceptBVV = Vs.Uit.bvvSch95Bijstandsnorm / 2;
                if (rMinSch > rMinSchExceptBVV)
                {
                    if (inkmPar > rMinSchExceptBVV) rMinSch = rMinSchExceptBVV;
                    else rMinSch = inkmPar;
                    if (Vs.Inv.parInkomenBekend == TJaNee.jnNee) rMinSch = rMinSchExceptBVV;
                }
                rMinParExceptBVV = Vs.Uit.bvvPar95Bijstandsnorm / 2;
                if (rMinPar > rMinParExceptBVV)
                {
                    if (inkmSch > rMinParExceptBVV) rMinPar = rMinParExceptBVV;
                    else
                        rMinPar = inkmSch;
                }
            }

            VTLBFuncties.lokRondAf2(ref rMinSch);
            VTLBFuncties.lokRondAf2(ref rMinPar);

            // Naar verwachting is resterend bedrag Schuldenaar
            bedrag = Vs.Uit.bvvSch95Bijstandsnorm - rMinSch;
            // The base is the norm minus rMin, limited to the holiday-pay income and divided by
            // 0.95. With procent 0.95 the two factors of 0.95 cancel: norm 1800, rMin 0, income
            // 1200 and cVakGeldParam 0.08 give 1200 / 0.95 * 0.08 * 0.95 = 96. With an
            // arbeidstoeslag, procent 1 gives about 101.05.
            if (inkmSchVTextFract < bedrag) bedrag = inkmSchVTextFract;
            bedrag = bedrag / 0.95;

            procent = 0.95;
            if (Vs.Uit.nomSchArbeidstoeslag > 0.0) procent = 1.0;

            Vs.Uit.vtlbSchInhoudVakantieGeld = procent * (cVakGeldParam * bedrag);

            Vs.iVTLBFoutlocatie = 20;
            // The partner's share is computed the same way, from the partner's norm, rMin and
            // holiday-pay income. That income is zero outside B with a shared regeling, so the
            // share is zero there.
            bedrag = Vs.Uit.bvvPar95Bijstandsnorm - rMinPar;
            if (inkmParVTextFract < bedrag) bedrag = inkmParVTextFract;
            bedrag = bedrag / 0.95;

            procent = 0.95;
            if (Vs.Uit.nomParArbeidstoeslag > 0.0) procent = 1.0;

            Vs.Uit.vtlbParInhoudVakantieGeld = procent * (cVakGeldParam * bedrag);

            Vs.iVTLBFoutlocatie = 30;
            // The monthly share is subtracted and the result is floored at zero. The kept holiday
            // pay is the share times 12, so 96 gives 1152.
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
        /// Passes each listed output amount by ref to VTLBFuncties.lokRondAf2, which can rewrite it
        /// in place. It runs after every step and twice inside Inkomen. A field added to Vs.Uit
        /// that is not listed here is left as computed. The marker appended to sVTLBFoutlocatie
        /// shows a failure during this pass after the named step.
        /// </summary>
        private static void RondAllesAf()
        {
            // 202211 een regel per berekening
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

        /// <summary>
        /// Set only for code B when both or neither person is in an inrichting. Every per-person
        /// split between debtor and partner depends on it.
        /// </summary>
        private static bool bVerdeling;

        /// <summary>
        /// True for G, O and A, and taken from the input for B. Together with bVerdeling it enables
        /// the deductions and transfers in BeslagVrijeVoet and NominaalBedrag, and it selects the
        /// rMin variant in VrijTeLaten.
        /// </summary>
        private static bool bSamenInRegeling;
        /// <summary>
        /// Holds G, B, O or A; it is set once per run and compared as a string in every step.
        /// </summary>
        private static string cGemeenGoed;
        /// <summary>
        /// Parameter[114] as a fraction. Inkomen multiplies by it, and VrijTeLaten divides by it
        /// when holiday pay was entered manually.
        /// </summary>
        private static double cVakGeldParam;
        /// <summary>
        /// Split factors: 1 and 0 at the start, 1 and 0 or 0.5 and 0.5 after Inkomen, and the BVV
        /// ratio after CorIndividueleLasten. In every case the two add up to 1.
        /// </summary>
        private static double rSchFactor, rParFactor;
        /// <summary>
        /// Working flags set in DoVTLBBerekening2507. They decide which arbeidstoeslag
        /// NominaalBedrag grants.
        /// </summary>
        private static bool bSchWerk;
        private static bool bParWerk;
        /// <summary>
        /// Running per-person deductions from income. They are built up in BeslagVrijeVoet and
        /// NominaalBedrag only when bVerdeling and bSamenInRegeling both hold.
        /// </summary>
        private static double cSchAftrekVanInkomen;
        private static double cParAftrekVanInkomen;
        /// <summary>
        /// Set when any inwonend child is under 18; CorKindGebondenbudget does nothing without it.
        /// </summary>
        private static bool bKindOnder18;
        /// <summary>
        /// Number of inwonend children under 18. It is passed to BerekenBVV, decides code O and
        /// selects the cap parameter in CorIndividueleLasten.
        /// </summary>
        private static int iKndAfhankelijkOnder18;
        /// <summary>
        /// Pension-age flags from kLeeftijd.IsPensioenGerechtigd. They are read by CorWoonlasten
        /// and CorExtraPensioengerechtigd.
        /// </summary>
        private static bool bPGL_schLeeftijd;
        private static bool bPGL_parLeeftijd;
        /// <summary>
        /// Set by BeslagVrijeVoet when an inrichting norm replaced the regular one.
        /// CorIndividueleLasten then caps the total BVV and drops the work-auto totals.
        /// </summary>
        private static bool bInrichtingsnormVanToepassing;
        /// <summary>
        /// Housing excess computed in BeslagVrijeVoet. NominaalBedrag puts it into the nominal
        /// amount, split by factors for B with verdeling.
        /// </summary>
        private static double cWoonkostenCorrectieNominaal;
    }
}
