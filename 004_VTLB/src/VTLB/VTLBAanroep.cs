/*
 * Provides the entry points of the VTLB calculation. They resolve which dated calculation version
 * and calculation date apply, read one parameter value, report plug-in version data, build a
 * default input record, manage the list of child records, and run a calculation whose result can
 * be written as XML and opened. The methods pass state through Vs fields rather than parameters:
 * BepaalBerekeningsVersie stores the resolved version and date, parameters are then filled from
 * that date, and a version-specific calculation runs with Vs.Inv set from the caller's input.
 * Errors become integer codes from Vs.FoutMelden; a method returns a nonzero code at once and goes
 * on only when FoutMelden returns zero. Child records live in Vs.Kinders, apart from
 * TInvoerRecord, and InitialiseerInvoer clears them, so children must be added after that call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using VelsaLio;

namespace VTLB
{

    internal class VTLBAanroep
    {

        /// <summary>
        /// Bepaal en vul geldige Berekeningsversie + datum berekening, alsmede de parameters.
        /// 
        /// Indien iBerekeningsversie = 0 dan wordt laatste gebruikt gekozen met een bekende berekeningsdatum
        /// een bekende berekeningsdatum < 2007/01/01 gelijk aan eerste Berekeningsversie 2007/01/01
        /// hierna mag debekende berekeningsdatum gelijk zijn aan vandaag
        /// 
        /// Bij iDatumBerekening = 0 gebruik vandaag
        /// </summary>
        /// <param name="iDatumBerekening"></param>
        /// <returns></returns>
        private static Int32 BepaalBerekeningsVersie(Int32 iBerekeningsversie, Int32 iDatumBerekening)
        {
            Vs.sVTLBFoutlocatie = "bepalen berekeningsversie/datum";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);
            // Both requests are copied into Vs fields first. Every rule below rewrites those
            // fields, and later steps such as parameter filling, the output record and
            // KindLeeftijd read the resolved fields instead of the arguments.
            Vs.iGewensteBerekeningsVersie = iBerekeningsversie;
            Vs.iGewensteBerekeningsDatum = iDatumBerekening;

            // A date of 0 or less means today, which is what the default berDatumBerekening = 0
            // from lokInitialiseerInvoer relies on. Dates are JJJJMMDD integers, so the limits
            // below are plain integer comparisons.
            if (Vs.iGewensteBerekeningsDatum <= 0)
                Vs.iGewensteBerekeningsDatum = kDatumTijd.Vandaag();
            // A date after 20261231 is reported with code -1. When FoutMelden returns 0, the late
            // date is kept and resolution continues with it.
            if (Vs.iGewensteBerekeningsDatum > 20261231)
                {
                int iErr = Vs.FoutMelden(-1, "", Vs.iGewensteBerekeningsDatum);
                if (iErr != 0) return iErr;
                }

            // Any version up to and including 20070101, including the default 0, becomes today.
            // The lookup below then picks the newest version that started on or before today.
            if (Vs.iGewensteBerekeningsVersie <= 20070101)
                Vs.iGewensteBerekeningsVersie = kDatumTijd.Vandaag();
            // A version before the first table entry has no match, so code -2 is raised with that
            // first version as text for the message.
            if (Vs.iGewensteBerekeningsVersie < Vs.Berekeningsversie[Vs.EersteBerekeningsVersie])
                {
                int iErr = Vs.FoutMelden(-2, "", Vs.iGewensteBerekeningsVersie, Vs.Berekeningsversie[Vs.EersteBerekeningsVersie].ToString());
                if (iErr != 0) return iErr;
                }
            // A version is rejected with -3 only when it is both after today and after 20261231. A
            // future version up to 20261231 is accepted and is mapped by the lookup to the newest
            // entry not later than it.
            if ((Vs.iGewensteBerekeningsVersie > kDatumTijd.Vandaag())&&(Vs.iGewensteBerekeningsVersie > 20261231))
                {
                int iErr = Vs.FoutMelden(-3, "", Vs.iGewensteBerekeningsVersie);
                if (iErr != 0) return iErr;
                }

            // Walks the version table from the last index down until an entry is not later than
            // the request. Example: if the table ended with 20260101 and 20260701 and the request
            // were 20260315, the loop skips 20260701 and stops at 20260101, which becomes the
            // version used. Getting the newest match this way relies on the table being in
            // ascending order.
            Int32 iNr = Vs.LaatsteBerekeningsVersie;
            while ((iNr >= 0)&&(Vs.iGewensteBerekeningsVersie < Vs.Berekeningsversie[iNr]))
                    iNr--;
            // Reset to 0 so that the check below sees no version when the loop ran past index 0,
            // which happens when the request is earlier than every entry. That case is reported
            // with -4.
            Vs.iGewensteBerekeningsVersie = 0;
            if (iNr >= 0)
                Vs.iGewensteBerekeningsVersie = Vs.Berekeningsversie[iNr];
            if (Vs.iGewensteBerekeningsVersie <= 0)
                {
                int iErr = Vs.FoutMelden(-4, "", Vs.iGewensteBerekeningsVersie);
                if (iErr != 0) return iErr;
                }

            // The resolved pair is logged only when debug output is on; the method returns 0 once
            // both values are settled.
            if (Vs.bOutputDebugInfo)
                {
                Vs.LocalLog("iGewensteBerekeningsDatum=" + Vs.iGewensteBerekeningsDatum.ToString());
                Vs.LocalLog("iGewensteBerekeningsVersie=" + Vs.iGewensteBerekeningsVersie.ToString());
                }

            return 0;
        }


        /// <summary>
        /// Bepaal parameter waarde
        ///     aDatumBerekening als datumnotatie JJJJMMDD
        ///     aParameternummer als index in VTBlb_Parameters.mdb
        /// </summary>
        /// <param name="aDatumBerekening"></param>
        /// <param name="aParameternummer"></param>
        /// <param name="aWaarde"></param>
        /// <returns></returns>
        public static Int32 GeefParameterWaarde(Int32 aDatumBerekening,
                                                Int32 aParameternummer,
                                                out double aWaarde)
            {
            // aWaarde is set to 0.0 before any check, so every early error return hands back 0.0.
            Vs.sVTLBFoutlocatie = "GeefParameterWaarde";
            Vs.iVTLBFoutlocatie = 1;
            kLocalLog.Log(Vs.sVTLBFoutlocatie);
            aWaarde = 0.0;

            try
                {
                // The single date argument is passed as both the requested version and the
                // requested date, so 0 resolves both to today. VulParameters then receives the
                // resolved date, not the resolved version.
                Int32 iErr = BepaalBerekeningsVersie(aDatumBerekening, aDatumBerekening);
                if (iErr != 0)
                    return iErr;
                iErr = VTLBParameters.VulParameters(Vs.iGewensteBerekeningsDatum);
                if (iErr != 0)
                    return iErr;
                // Valid indexes run from 0 to MaxParameter - 1. Anything outside that range is
                // answered with -7, the range is included as text in the message, and no parameter
                // is read.
                if ((aParameternummer < 0) || (aParameternummer >= Vs.MaxParameter))
                    {
                    iErr = Vs.FoutMelden(-7,
                                          "",
                                          Vs.iGewensteBerekeningsVersie,
                                          "minimaal 0 en maximaal " + Vs.MaxParameter.ToString());
                    return iErr;
                    }
                Vs.sVTLBFoutlocatie = "vullen parameters";
                // Reads from the parameter array that VulParameters has just filled for the
                // resolved date; the value is logged with two decimals.
                aWaarde = Vs.Parameter[aParameternummer];
                kLocalLog.Log(Vs.sVTLBFoutlocatie);
                kLocalLog.Log("Parameters[" + aParameternummer.ToString() + "] = " +
                                kConv.DoubleToStr(aWaarde, 2));
                }
            catch (Exception ex)
                {
                // Any exception while resolving, filling or reading is reported as -6 with the
                // exception text, and that code is returned as is.
                Int32 iErr = Vs.FoutMelden(-6,
                                           ex.Message,
                                           0,
                                           "");
                return iErr;
                }
            return 0;
            }


        /// <summary>
        /// Geef informatie over de VTLB-plug-in
        /// </summary>
        /// <param name="Versie"></param>
        /// <returns></returns>
        public static Int32 GeefVersieInformatie(out TVersieRecord Versie)
            {
            Int32 iErr = 0;
            Versie = new TVersieRecord();
            Vs.sVTLBFoutlocatie = "GeefVersieInformatie";
            Vs.iVTLBFoutlocatie = 1;
            kLocalLog.Log(Vs.sVTLBFoutlocatie);
            // The plug-in version 5.1.1 and start date 20260701 are fixed numbers.
            // MaakVTLBBerekening writes the same numbers into its output record, so both places
            // must change together.
            try
                {
                // Informatie over de VTLB-plugin
                Versie.berPlugInVersieMajor = 5;
                Versie.berPlugInVersieMinor = 1;
                Versie.berPlugInVersieRelease = 1;
                Versie.berPlugInIngangsDatum = 20260701;
                // The first and last supported versions come from the same table that
                // BepaalBerekeningsVersie searches. An index outside that table throws and is
                // handled by the catch below.
                Versie.berEersteBerekeningsVersie = Vs.Berekeningsversie[Vs.EersteBerekeningsVersie];
                Versie.berLaatsteBerekeningsVersie = Vs.Berekeningsversie[Vs.LaatsteBerekeningsVersie];
                }
            catch (Exception ex)
            {
                // An exception yields the FoutMelden code. When that code is 0, the method still
                // returns 0.
                iErr = Vs.FoutMelden(-6,
                                     ex.Message,
                                     0,
                                     "");
                if (iErr != 0)
                    return iErr;
            }

            return iErr;
        }



        /// <summary>
        /// Initialiseren structure TInkomen1Auto
        /// </summary>
        /// <param name="aInkomen"></param>
        private static void InitTInkomen1Auto(out TInkomen1Auto aInkomen)
            {
            // Zeroes Netto, Vakantiegeld, ExtraPeriodiekSalaris and Auto on a new record. Each
            // sibling helper below zeroes a subset: TInkomen1 has no Auto, TInkomen2Auto has no
            // Vakantiegeld, TInkomen2 keeps Netto and ExtraPeriodiekSalaris, and TInkomen3 only
            // Netto.
            aInkomen = new TInkomen1Auto();
            aInkomen.Netto = 0.0;
            aInkomen.Vakantiegeld = 0.0;
            aInkomen.ExtraPeriodiekSalaris = 0.0;
            aInkomen.Auto = 0.0;
            }


        /// <summary>
        /// Initialiseren structure TInkomen1
        /// </summary>
        /// <param name="aInkomen"></param>
        private static void InitTInkomen1(out TInkomen1 aInkomen)
            {
            // Same as the helper above without the Auto amount; used for the Ex sub-records of
            // benefits such as WW, AOW and ANW.
            aInkomen = new TInkomen1();
            aInkomen.Netto = 0.0;
            aInkomen.Vakantiegeld = 0.0;
            aInkomen.ExtraPeriodiekSalaris = 0.0;
            }


        /// <summary>
        /// Initialiseren structure TInkomen2Auto
        /// </summary>
        /// <param name="aInkomen"></param>
        private static void InitTInkomen2Auto(out TInkomen2Auto aInkomen)
            {
            // Creates a record that keeps the Auto amount but has no Vakantiegeld; used for the
            // income-from-work-without-holiday-pay sub-records.
            aInkomen = new TInkomen2Auto();
            aInkomen.Netto = 0.0;
            aInkomen.ExtraPeriodiekSalaris = 0.0;
            aInkomen.Auto = 0.0;
            }


        /// <summary>
        /// Initialiseren structure TInkomen2
        /// </summary>
        /// <param name="aInkomen"></param>
        private static void InitTInkomen2(out TInkomen2 aInkomen)
            {
            // Used for the ZW, pension and other-net-without-holiday-pay sub-records.
            aInkomen = new TInkomen2();
            aInkomen.Netto = 0.0;
            aInkomen.ExtraPeriodiekSalaris = 0.0;
            }


        /// <summary>
        /// Initialiseren structure TInkomen3
        /// </summary>
        /// <param name="aInkomen"></param>
        private static void InitTInkomen3(out TInkomen3 aInkomen)
            {
            // Used for the Loonbestanddelen and PartnerAlimentatie sub-records, which only set
            // Netto.
            aInkomen = new TInkomen3();
            aInkomen.Netto = 0.0;
            }


        /// <summary>
        /// Initialiseren structure TInvoerRecord
        /// </summary>
        /// <param name="aInvoer"></param>
        private static void lokInitialiseerInvoer(ref TInvoerRecord aInvoer)
            {
            // Version and date 0 are the values BepaalBerekeningsVersie turns into today, so a
            // default record is calculated with the version in force today.
            aInvoer.berBerekeningsversie = 0;   // vandaag
            aInvoer.berDatumBerekening = 0;     // vandaag
            aInvoer.schGeboortedatum = 0;
            aInvoer.schOpgenomenInInrichting = TJaNee.jnNee;
            aInvoer.schPartnerAanwezig = TJaNee.jnNee;
            aInvoer.schGemeenschapVanGoederen = TJaNee.jnNee;
            aInvoer.schSamenInRegeling = TJaNee.jnNee;
            aInvoer.schJaarHuwelijk = 0;
            aInvoer.schToeslagPartners = TJaNee.jnNee;
            // Defaults are zero amounts and jnNee, with jnJa for these flags: the
            // WerkMinimaal18uur flags of debtor and partner, parInkomenBekend, the four algCorrBVV
            // corrections and algUitgRechtOpHuurtoeslagGezienAardHuurwoning. A caller that leaves
            // these untouched gets those yes answers.
            aInvoer.schWerkMinimaal18uur = TJaNee.jnJa;
            aInvoer.parGeboortedatum = 0;
            aInvoer.parOpgenomenInInrichting = TJaNee.jnNee;
            aInvoer.parInkomenBekend = TJaNee.jnJa;
            aInvoer.parWerkMinimaal18uur = TJaNee.jnJa;
            aInvoer.schInkWerk = 0.0;
            aInvoer.schInkPensioen = 0.0;
            aInvoer.schInkAOW = 0.0;
            aInvoer.schInkANW = 0.0;
            aInvoer.schInkUitkeringOverige = 0.0;
            aInvoer.schInkTegemoetReiskosten = 0.0;
            aInvoer.schInkTegemoetStudiekosten = 0.0;
            aInvoer.schInkLoonbestanddelen = 0.0;
            aInvoer.schInkHeffingskortingen = 0.0;
            aInvoer.schInkBelastingteruggaven = 0.0;
            aInvoer.schInkHuurtoeslag = 0.0;
            aInvoer.schInkKinderopvangtoeslag = 0.0;
            aInvoer.schInkKinderopvangtoeslagRijk = 0.0;
            aInvoer.schInkZorgtoeslag = 0.0;
            aInvoer.schInkPartnerAlimentatie = 0.0;
            aInvoer.schInkKinderAlimentatie = 0.0;
            aInvoer.schInkOnderverhuur = 0.0;
            aInvoer.schInkNettoNadeelBijtellingAutoCat1JaNee = TJaNee.jnNee;
            aInvoer.schInkNettoNadeelBijtellingAutoCat2JaNee = TJaNee.jnNee;
            aInvoer.schInkNettoNadeelBijtellingAutoBedrag = 0.0;
            aInvoer.schInkNettoOverige = 0.0;
            aInvoer.parInkWerk = 0.0;
            aInvoer.parInkPensioen = 0.0;
            aInvoer.parInkAOW = 0.0;
            aInvoer.parInkANW = 0.0;
            aInvoer.parInkUitkeringOverige = 0.0;
            aInvoer.parInkTegemoetReiskosten = 0.0;
            aInvoer.parInkTegemoetStudiekosten = 0.0;
            aInvoer.parInkLoonbestanddelen = 0.0;
            aInvoer.parInkHeffingskortingen = 0.0;
            aInvoer.parInkBelastingteruggaven = 0.0;
            aInvoer.parInkHuurtoeslag = 0.0;
            aInvoer.parInkKinderopvangtoeslag = 0.0;
            aInvoer.parInkKinderopvangtoeslagRijk = 0.0;
            aInvoer.parInkZorgtoeslag = 0.0;
            aInvoer.parInkPartnerAlimentatie = 0.0;
            aInvoer.parInkKinderAlimentatie = 0.0;
            aInvoer.parInkOnderverhuur = 0.0;
            aInvoer.parInkNettoNadeelBijtellingAutoCat1JaNee = TJaNee.jnNee;
            aInvoer.parInkNettoNadeelBijtellingAutoCat2JaNee = TJaNee.jnNee;
            aInvoer.parInkNettoNadeelBijtellingAutoBedrag = 0.0;
            aInvoer.parInkNettoOverige = 0.0;
            aInvoer.schUitgPremieZorgverzekering = 0.0;
            aInvoer.schUitgAfkoopEigenrisico = TJaNee.jnNee;
            aInvoer.schUitgKosteninrichting = 0.0;
            aInvoer.schUitgKinderopvangNoodzaak = TJaNee.jnNee;
            aInvoer.schUitgKinderopvangKosten = 0.0;
            aInvoer.schUitgAutoNoodzakelijk = TJaNee.jnNee;
            aInvoer.schUitgAantalKmPerJaar = 0;
            aInvoer.schUitgAndereReiskosten = 0.0;
            aInvoer.schUitgCorrectieAlimentatie = 0.0;
            aInvoer.schUitgCorrectieOverig = 0.0;
            aInvoer.schUitgCorrectieBeschermBudget = 0.0;
            aInvoer.parUitgPremieZorgverzekering = 0.0;
            aInvoer.parUitgAfkoopEigenrisico = TJaNee.jnNee;
            aInvoer.parUitgKosteninrichting = 0.0;
            aInvoer.parUitgAutoNoodzakelijk = TJaNee.jnNee;
            aInvoer.parUitgAantalKmPerJaar = 0;
            aInvoer.parUitgAndereReiskosten = 0.0;
            aInvoer.parUitgCorrectieAlimentatie = 0.0;
            aInvoer.parUitgCorrectieOverig = 0.0;
            aInvoer.parUitgCorrectieBeschermBudget = 0.0;
            aInvoer.algUitgHuur = 0.0;
            aInvoer.algUitgHypotheek_Erfpacht = 0.0;
            aInvoer.algUitgServiceKosten = 0.0;
            aInvoer.algUitgWOZWaarde = 0.0;
            aInvoer.algUitgCorrWoonkostenBovenMax = TJaNee.jnNee;
            aInvoer.kndInwonendAantal = 0;
            aInvoer.schInkWWB = 0.0;
            aInvoer.schInkWAO = 0.0;
            aInvoer.schInkNettoOverigeVT = 0.0;
            // vanaf BRpV 2023
            aInvoer.schInkWW = 0.0;
            aInvoer.schInkZW = 0.0;
            aInvoer.parInkWWB = 0.0;
            aInvoer.parInkWAO = 0.0;
            aInvoer.parInkNettoOverigeVT = 0.0;
            // vanaf VTLB 2023
            aInvoer.parInkWW = 0.0;
            aInvoer.parInkZW = 0.0;
            aInvoer.schInkTegemoetInwonenden = 0.0;
            aInvoer.parInkTegemoetInwonenden = 0.0;
            aInvoer.berMaxFoutniveau = 0;
            aInvoer.schInkKindBudget = 0.0;
            aInvoer.parInkKindBudget = 0.0;
            // Each Ex sub-record is replaced by a new record from the matching Init helper. This
            // holds both for the caller's record and for Vs.Inv, so nothing from an earlier input
            // survives in these sub-records.
            InitTInkomen1Auto(out aInvoer.schInkWerkEx);
            aInvoer.schInkNettoNadeelBijtellingAutoCat1JaNee = TJaNee.jnNee;
            InitTInkomen1(out aInvoer.schInkWWEx);
            InitTInkomen1(out aInvoer.schInkAOWEx);
            InitTInkomen1(out aInvoer.schInkANWEx);
            InitTInkomen1(out aInvoer.schInkWWBEx);
            InitTInkomen1(out aInvoer.schInkWAOEx);
            InitTInkomen1(out aInvoer.schInkUitkeringOverigeEx);
            aInvoer.schInkWerkZonderAfzVG = 0.0;
            InitTInkomen2Auto(out aInvoer.schInkWerkZonderAfzVGEx);
            aInvoer.schInkNettoNadeelBijtellingAutoCat2JaNee = TJaNee.jnNee;
            InitTInkomen2(out aInvoer.schInkZWEx);
            InitTInkomen2(out aInvoer.schInkPensioenEx);
            aInvoer.schInkOverigeNettoZonderAfzVG = 0.0;
            InitTInkomen2(out aInvoer.schInkOverigeNettoZonderAfzVGEx);
            InitTInkomen3(out aInvoer.schInkLoonbestanddelenEx);
            InitTInkomen3(out aInvoer.schInkPartnerAlimentatieEx);
            InitTInkomen1(out aInvoer.schInkNettoOverigeVTEx);
            InitTInkomen1Auto(out aInvoer.parInkWerkEx);
            aInvoer.parInkNettoNadeelBijtellingAutoCat1JaNee = TJaNee.jnNee;
            InitTInkomen1(out aInvoer.parInkWWEx);
            InitTInkomen1(out aInvoer.parInkAOWEx);
            InitTInkomen1(out aInvoer.parInkANWEx);
            InitTInkomen1(out aInvoer.parInkWWBEx);
            InitTInkomen1(out aInvoer.parInkWAOEx);
            InitTInkomen1(out aInvoer.parInkUitkeringOverigeEx);
            aInvoer.parInkWerkZonderAfzVG = 0.0;
            InitTInkomen2Auto(out aInvoer.parInkWerkZonderAfzVGEx);
            aInvoer.parInkNettoNadeelBijtellingAutoCat2JaNee = TJaNee.jnNee;
            InitTInkomen2(out aInvoer.parInkZWEx);
            InitTInkomen2(out aInvoer.parInkPensioenEx);
            aInvoer.parInkOverigeNettoZonderAfzVG = 0.0;
            InitTInkomen2(out aInvoer.parInkOverigeNettoZonderAfzVGEx);
            InitTInkomen3(out aInvoer.parInkLoonbestanddelenEx);
            InitTInkomen3(out aInvoer.parInkPartnerAlimentatieEx);
            InitTInkomen1(out aInvoer.parInkNettoOverigeVTEx);
            aInvoer.schInkThuiswerkvergoeding = 0.0;
            aInvoer.schInkRepresentatiekostenvergoeding = 0.0;
            aInvoer.schInkVergoedingVrachtwagenChauffeurs = TJaNee.jnNee;
            aInvoer.schInkNettoNadeelBijtellingAutoBedrag = 0.0;
            aInvoer.schInkOverigNietVoorBvv = 0.0;
            aInvoer.parInkThuiswerkvergoeding = 0.0;
            aInvoer.parInkRepresentatiekostenvergoeding = 0.0;
            aInvoer.parInkVergoedingVrachtwagenChauffeurs = TJaNee.jnNee;
            aInvoer.parInkNettoNadeelBijtellingAutoBedrag = 0.0;
            aInvoer.parInkOverigNietVoorBvv = 0.0;
            // vanaf VTLB 2024
            aInvoer.algUitgStartCorrectieWoonlasten = 0;
            aInvoer.algCorrBVVziektekosten = TJaNee.jnJa;
            aInvoer.algCorrBVVwoonlasten = TJaNee.jnJa;
            aInvoer.algCorrBVVkindgebondenbudget = TJaNee.jnJa;
            aInvoer.algCorrBVVpgl = TJaNee.jnJa;
            aInvoer.schInkHandmatigeInvoerVT = 0.0;
            aInvoer.parInkHandmatigeInvoerVT = 0.0;
            // vanaf VTLB 2025
            aInvoer.algUitgGezamenlijkeCorrectieOverig = 0.0;
            aInvoer.schInkGeschatteEindejaarsuitkering = 0.0;
            aInvoer.parInkGeschatteEindejaarsuitkering = 0.0;
            aInvoer.algUitgRechtOpHuurtoeslagGezienAardHuurwoning = TJaNee.jnJa;
        }

        /// <summary>
        /// Initialiseren invoerrecord
        /// </summary>
        /// <param name="aInvoer"></param>
        /// <returns></returns>
        public static Int32 InitialiseerInvoer(out TInvoerRecord aInvoer)
            {
            // The caller gets a fresh record. Vs.Inv, which an earlier MaakVTLBBerekening may have
            // filled, receives the same defaults through lokInitialiseerInvoer.
            aInvoer = new TInvoerRecord();
            Int32 iResult = 0;
            Vs.sVTLBFoutlocatie = "InitialiseerInvoer";
            Vs.iVTLBFoutlocatie = 1;
            Vs.LocalLog(Vs.sVTLBFoutlocatie);
            try
                {
                Vs.iVTLBFoutlocatie = 5;
                lokInitialiseerInvoer(ref Vs.Inv);
                lokInitialiseerInvoer(ref aInvoer);
                Vs.iVTLBFoutlocatie = 10;
                // Children are held in Vs.Kinders, not in TInvoerRecord, so starting a new input
                // also drops every child added earlier.
                VTLBAanroep.KindClear();
                Vs.iVTLBFoutlocatie = 20;
                // Text fields of Vs.veExtra are blanked, dates set to 0 and xmlTonen set to jnJa.
                // ToonVTLBBerekening later replaces Vs.veExtra with the caller's TVTLBExtra and
                // fills berGeldigVan and berGeldigTem when they are 0 or less.
                Vs.veExtra.xslNaam = "";
                Vs.veExtra.schNaam = "";
                Vs.veExtra.schInsolventieNr = "";
                Vs.veExtra.schDossiernummer = "";
                Vs.veExtra.schDatumToepWsnp = 0;
                Vs.veExtra.schStartdatumLptWsnp = 0;
                Vs.veExtra.schToelichting = "";
                Vs.veExtra.parNaam = "";
                Vs.veExtra.parInsolventieNr = "";
                Vs.veExtra.parDossiernummer = "";
                Vs.veExtra.parDatumToepWsnp = 0;
                Vs.veExtra.parStartdatumLptWsnp = 0;
                Vs.veExtra.parToelichting = "";
                Vs.veExtra.berGeldigVan = 0;
                Vs.veExtra.berGeldigTem = 0;
                Vs.veExtra.xmlNaam = "";
                Vs.veExtra.xmlTonen = TJaNee.jnJa;
                Vs.veExtra.algGezamenlijkeToelichting = "";
                }
            catch (Exception ex)
                {
                // On an exception the result is -1 when FoutMelden reports a code and 0 otherwise,
                // so this method returns only 0 or -1.
                Int32 iErr = Vs.FoutMelden(-6,
                                           ex.Message,
                                           0,
                                           "");
                if (iErr != 0)
                    iResult = -1;
                return iResult;
                }
            return iResult;
            }


        /// <summary>
        /// Geef pb.v. de index het kind terug
        /// </summary>
        /// <param name="aIndex"></param>
        /// <returns></returns>
        public static Int32 Kind(Int32 aIndex,
                                 out TKindRecord aKind)
            {
            // Valid indexes run from 0 to Count - 1. An invalid index returns -1 with an empty
            // record; a valid index is returned unchanged together with the stored record.
            if ((aIndex < 0) || (aIndex >= Vs.Kinders.Count))
                {
                aKind = new TKindRecord();
                return -1;
                }
            aKind = Vs.Kinders[aIndex];
            return aIndex;
            }


        /// <summary>
        /// Voeg een kind toe aan invoerrecord
        /// </summary>
        /// <param name="aKind"></param>
        /// <returns></returns>
        public static Int32 KindAdd(TKindRecord aKind)
            {
            // Returns the new count, not the index of the added child. For example, adding to an
            // empty list returns 1, while the child sits at index 0.
            Vs.Kinders.Add(aKind);
            return Vs.Kinders.Count;
            }


        /// <summary>
        /// Verwijdert alle kind-records uit Invoerrecord
        /// </summary>
        /// <returns></returns>
        public static Int32 KindClear()
            {
            // Always returns 0. The list is shared with the calculation and with KindLeeftijd.
            Vs.Kinders.Clear();
            return 0;
            }


        /// <summary>
        /// Geeft aantal kind-records in de Invoer van de Invoerrecord terug
        /// </summary>
        /// <returns></returns>
        public static Int32 KindCount()
            {
            return Vs.Kinders.Count;
            }


        /// <summary>
        /// Verwijdert het kind-record op de aangegeven plek en geeft het resterende aantal terug
        /// </summary>
        /// <param name="aIndex"></param>
        /// <returns></returns>
        public static Int32 KindDelete(Int32 aIndex)
            {
            // An invalid index returns -1 and leaves the list unchanged. Otherwise the return
            // value is the number of children left.
            if ((aIndex < 0) || (aIndex >= Vs.Kinders.Count))
                return -1;
            else
                {
                // List.Remove deletes the first element equal to Vs.Kinders[aIndex], searching
                // from the start of the list. With duplicate records that can be an element before
                // aIndex.
                Vs.Kinders.Remove(Vs.Kinders[aIndex]);
                return Vs.Kinders.Count;
                }
            }


        /// <summary>
        /// Voegt kind-record in op de aangegeven plek van het Invoerrecord
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aKind"></param>
        /// <returns></returns>
        public static Int32 KindInsert(Int32 aIndex, TKindRecord aKind)
            {
            // An index outside 0..Count appends the child and returns the new count from KindAdd,
            // while a valid index returns that index. Example with 3 children: aIndex 3 inserts at
            // the end and returns 3, while aIndex 7 also appends but returns 4.
            if ((aIndex < 0) || (aIndex > Vs.Kinders.Count))
                return KindAdd(aKind);
            else
                {
                Vs.Kinders.Insert(aIndex, aKind);
                return aIndex;
                }
            }


        /// <summary>
        /// Bepaalt de leeftijd van een kind met index aIndex per de berekeningsdatum
        /// </summary>
        /// <param name="aIndex"></param>
        /// <returns></returns>
        public static Int32 KindLeeftijd(Int32 aIndex)
            {
            if ((aIndex < 0) || (aIndex >= Vs.Kinders.Count))
                {
                // An invalid index is logged with the error flag and returns -1 without touching
                // the error location fields.
                Vs.LocalLog("KindLeeftijd(" + aIndex.ToString() + ") Ongeldige index", true);
                return -1;
                }
            Vs.sVTLBFoutlocatie = "KindLeeftijd";
            Vs.iVTLBFoutlocatie = 1;
            Vs.LocalLog(Vs.sVTLBFoutlocatie);
            // The age is taken at Vs.iGewensteBerekeningsDatum, the date left by the last
            // BepaalBerekeningsVersie run through MaakVTLBBerekening or GeefParameterWaarde. Call
            // one of those first to get the age on the calculation date rather than on a date from
            // an earlier call.
            return VTLBFuncties.Leeftijd(Vs.Kinders[aIndex].GeboorteDatum,
                                         Vs.iGewensteBerekeningsDatum);
            }


        /// <summary>
        /// Doe een VTLB-berekening
        /// </summary>
        /// <param name="aInvoer"></param>
        /// <param name="aUitvoer"></param>
        /// <returns></returns>
        public static Int32 MaakVTLBBerekening(TInvoerRecord aInvoer,
                                               out TUitvoerRecord aUitvoer)
            {
            Vs.sVTLBFoutlocatie = "MaakVTLBBerekening";
            Vs.LocalLog(Vs.sVTLBFoutlocatie);
            Int32 iErr = 0;
            // Vs.Inv is assigned after Vs.Init, so whatever Vs.Init resets cannot replace the
            // caller's input.
            Vs.Init();
            Vs.Inv = aInvoer;
            try
                {
                // Informatie over de VTLB-plugin
                Vs.Uit.berPlugInVersieMajor = 5;
                Vs.Uit.berPlugInVersieMinor = 1;
                Vs.Uit.berPlugInVersieRelease = 1;
                // Error code and messages are cleared before this run, so the berFoutCode copied
                // in the finally block belongs to this calculation.
                Vs.iVTLBFoutCode = 0;
                Vs.sVTLBFoutMelding = "";
                Vs.sVTLBSysMelding = "";
                Vs.CheckTVTLBExtra();
                Vs.LocalLog("TVTLBExtra.urlBurgerportaal = '" + Vs.veExtra.urlBurgerportaal + "'");
                Vs.sVTLBFoutlocatie = "function VTLBBerekening";
                Vs.iVTLBFoutlocatie = 1;
                Vs.LocalLog(Vs.sVTLBFoutlocatie);

                try
                    {
                    // The input's version and date go through the same resolution as
                    // GeefParameterWaarde. An error code here returns at once, and the finally
                    // block still hands back the output record.
                    iErr = BepaalBerekeningsVersie(aInvoer.berBerekeningsversie,
                                                   aInvoer.berDatumBerekening);
                    if (iErr != 0)
                        return iErr;

                    // The resolved pair is written to the output so the caller can see which
                    // version and date were used, for example today's newest version when both
                    // inputs were 0.
                    Vs.Uit.berGebruikteBerekeningsVersie = Vs.iGewensteBerekeningsVersie;
                    Vs.Uit.berGebruikteBerekeningsDatum = Vs.iGewensteBerekeningsDatum;

                    // nu de parameters invullen
                    Vs.sVTLBFoutlocatie = "vullen parameters";
                    Vs.LocalLog(Vs.sVTLBFoutlocatie);
                    // Parameters are filled from the resolved date, not from the resolved version.
                    // An exception here is reported as -6; when FoutMelden returns 0 the
                    // calculation below still runs.
                    try
                    {
                        iErr = VTLBParameters.VulParameters(Vs.Uit.berGebruikteBerekeningsDatum);
                        Vs.LocalLog("hier1" + Vs.sVTLBFoutlocatie);
                        if (iErr != 0)
                            return iErr;
                        Vs.LocalLog("hier2" + Vs.sVTLBFoutlocatie);
                    }
                    catch (Exception ex)
                    {
                        Vs.LocalLog("hier3" + Vs.sVTLBFoutlocatie);
                        iErr = Vs.FoutMelden(-6,
                                             ex.Message,
                                             0,
                                             "");
                        if (iErr != 0)
                            return iErr;
                    }
                        Vs.LocalLog("hier4" + Vs.sVTLBFoutlocatie);

                    try
                        {
                        Vs.sVTLBFoutlocatie = "DoVTLBBerekening";
                        Vs.LocalLog(Vs.sVTLBFoutlocatie);
                        // Dispatches on the resolved version. Each entry of Vs.Berekeningsversie
                        // that can be resolved needs its own case here: a version without a case
                        // leaves iErr at 0, so the method returns 0 without any calculation having
                        // run.
                        switch (Vs.Uit.berGebruikteBerekeningsVersie)
                            {
                            case 20230701:
                                iErr = VTLBBerekening2307.DoVTLBBerekening2307();
                                break;
                            case 20240101:
                                iErr = VTLBBerekening2401.DoVTLBBerekening2401();
                                break;
                            case 20240701:
                                iErr = VTLBBerekening2407.DoVTLBBerekening2407();
                                break;
                            case 20250101:
                                iErr = VTLBBerekening2501.DoVTLBBerekening2501();
                                break;
                            case 20250701:
                                iErr = VTLBBerekening2507.DoVTLBBerekening2507();
                                break;
                            case 20260101:
                                iErr = VTLBBerekening2601.DoVTLBBerekening2601();
                                break;
                            case 20260701:
                                iErr = VTLBBerekening2607.DoVTLBBerekening2607();
                                break;
                            }
                        if (iErr != 0)
                            {
                            return iErr;
                            }
                        }
                    catch (Exception ex)
                        {
                        // An exception inside the version-specific calculation is reported as -6.
                        // When FoutMelden returns 0, the method goes on to fill the version block
                        // below.
                        iErr = Vs.FoutMelden(-6,
                                             ex.Message,
                                             0,
                                             "");
                        if (iErr != 0)
                            return iErr;
                        }

                    Vs.sVTLBFoutlocatie = "uitvoer versie";
                    Vs.LocalLog(Vs.sVTLBFoutlocatie);
                    // The plug-in version is written again, together with the start date 20260701
                    // that is set only here. Early returns skip this block, so
                    // berPlugInIngangsDatum is only set when the calculation got this far.
                    Vs.Uit.berPlugInVersieMajor = 5;
                    Vs.Uit.berPlugInVersieMinor = 1;
                    Vs.Uit.berPlugInVersieRelease = 1;
                    Vs.Uit.berPlugInIngangsDatum = 20260701;
                    }
                catch (Exception ex)
                    {
                    // Catches exceptions from resolving the version and from the steps between the
                    // inner try blocks, again as code -6.
                    iErr = Vs.FoutMelden(-6,
                                         ex.Message,
                                         0,
                                         "");
                    if (iErr != 0)
                        return iErr;
                    }
                }
            finally
                {
                // The finally block runs on every exit above, including early error returns and
                // exceptions that escape. So aUitvoer is always assigned and carries
                // Vs.iVTLBFoutCode as berFoutCode.
                Vs.Uit.berFoutCode = Vs.iVTLBFoutCode;
                aUitvoer = Vs.Uit;
                }
            return iErr;
            }


        /// <summary>
        /// Berekent en toont Output VTLB
        /// De berekening wordt als XML-bestand opgeslagen en, indien gewenst, geopend.
        /// </summary>
        /// <param name="aInvoer"></param>
        /// <param name="aUitvoer"></param>
        public static Int32 ToonVTLBBerekening(TInvoerRecord aInvoer,
                                               out TUitvoerRecord aUitvoer,
                                               TVTLBExtra aExtra)
            {
                int iErr;

                String xslPath;
                String newXmlFile = "";
                String XmlDir = "";
                String MyXmlFilename = "VTLBBerekening.xml";
                // Vs.veExtra takes the caller's extra data before the calculation, so
                // MaakVTLBBerekening's CheckTVTLBExtra call and its urlBurgerportaal log see that
                // data.
                Vs.veExtra = aExtra;
                Vs.sVTLBFoutlocatie = "ToonVTLBBerekening";
                Vs.LocalLog(Vs.sVTLBFoutlocatie);
                
                iErr = MaakVTLBBerekening(aInvoer, out aUitvoer);
                
                VelsaLio.kLocalLog.AddLog($"  After MaakVTLBBerekening={iErr}", VelsaLio.kLocalLog.TLogLevel.Debug);

                // The XML is only produced after a calculation result of 0. Otherwise
                // aExtra.xmlNaam gets a failure text and the calculation's code is returned.
                if (iErr == 0)
                    {
                    // sltKResult holds only the XSL path. It is saved as a first file at each
                    // candidate location, and the first location where SaveToFile returns true is
                    // kept; the real XML document is written over that same file further down.
                    List<string> sltKResult = new List<string>();
                    try
                    {
                        xslPath = aExtra.xslNaam;
                        VelsaLio.kLocalLog.Log("XMLNaam: " + newXmlFile);
                       
                        sltKResult.Add(xslPath);
                        Boolean bIsSaved = false;

                        // Is het volgens de applicatie een geldig locatie?
                        MyXmlFilename = "VTLBBerekening.xml";
                        // Candidate order is the folder of the caller's xmlNaam, the current
                        // directory, the folder of the XSL file, then the temp folder. The file
                        // name comes from xmlNaam when it has one and is VTLBBerekening.xml
                        // otherwise; an xmlNaam ending in a separator gives its folder with the
                        // default name.
                        if (aExtra.xmlNaam != "")
                        {
                            // ?? turns a null from GetDirectoryName, as for a root path, into an
                            // empty string. An empty folder fails Directory.Exists and moves on to
                            // the next candidate.
                            XmlDir = Path.GetDirectoryName(Vs.veExtra.xmlNaam) ?? "";
                            if (Path.GetFileName(Vs.veExtra.xmlNaam) != "")
                                MyXmlFilename = Path.GetFileName(Vs.veExtra.xmlNaam);
                            VelsaLio.kLocalLog.Log("XMLBestand: " + MyXmlFilename);
                            if (Directory.Exists(XmlDir))
                            {
                                newXmlFile = Path.Combine(XmlDir, MyXmlFilename);
                                VelsaLio.kLocalLog.Log("XMLNaam1: " + newXmlFile);
                                bIsSaved = sltKResult.SaveToFile(newXmlFile);
                            }
                        }
                        // Only runs when the caller gave no xmlNaam or writing in its folder
                        // failed.
                        if (!bIsSaved)
                        {
                            // Huidige map
                            XmlDir = Directory.GetCurrentDirectory();
                            VelsaLio.kLocalLog.Log("HuidigPad: " + XmlDir);
                            if (Directory.Exists(XmlDir))
                            {
                                newXmlFile = Path.Combine(XmlDir, MyXmlFilename);
                                VelsaLio.kLocalLog.Log("XMLNaam2: " + newXmlFile);

                                bIsSaved = sltKResult.SaveToFile(newXmlFile);
                            }
                        }
                        if (!bIsSaved)
                        {
                            // Locatie van XSL
                            XmlDir = Path.GetDirectoryName(xslPath) ?? "";
                            VelsaLio.kLocalLog.Log("XSLPad: " + XmlDir);
                            if (Directory.Exists(XmlDir))
                            {
                                newXmlFile = Path.Combine(XmlDir, MyXmlFilename);
                                VelsaLio.kLocalLog.Log("XMLNaam3: " + newXmlFile);

                                bIsSaved = sltKResult.SaveToFile(newXmlFile);
                            }
                        }
                        if (!bIsSaved)
                        {
                            // The temp folder is the last option and is used without a
                            // Directory.Exists check.
                            XmlDir = Path.GetTempPath();
                            newXmlFile = Path.Combine(XmlDir, MyXmlFilename);
                            VelsaLio.kLocalLog.Log("XMLNaam4: " + newXmlFile);
                            bIsSaved = sltKResult.SaveToFile(newXmlFile);
                        }
                        // When all four candidates fail, this exception is caught below and
                        // reported as -9 with the XSL name.
                        if (!bIsSaved)
                        {
                            throw new Exception("Er is geen geldige locatie gevonden om de berekening (VTLBBerekening.xml) op te slaan.");
                        }

                        // The chosen full path is stored in Vs.veExtra.xmlNaam so it goes along
                        // when aExtra is taken over from Vs.veExtra below.
                        Vs.veExtra.xmlNaam = newXmlFile;
                    }
                    catch (Exception ex)
                    {
                        // The error is logged at Error level, and aExtra.xmlNaam is overwritten
                        // with the exception text in place of a file name before code -9 is
                        // returned.
                        VelsaLio.kLocalLog.AddLog($"  ToonVTLBBerekening Error: {ex.Message}", VelsaLio.kLocalLog.TLogLevel.Error);
                        aExtra.xmlNaam = ex.Message;
                        iErr = Vs.FoutMelden(-9,
                                     ex.Message,
                                     0,
                                     aExtra.xslNaam);
                        return iErr;
                    }

                    try
                    {
                        // A validity date of 0 or less is filled in: 20260701, the plug-in start
                        // date, and 20261231, the latest calculation date accepted without error
                        // code -1. Both are set before the XML is built.
                        if (Vs.veExtra.berGeldigVan <= 0)
                            Vs.veExtra.berGeldigVan = 20260701;
                        if (Vs.veExtra.berGeldigTem <= 0)
                            Vs.veExtra.berGeldigTem = 20261231;
                        // From here aExtra holds Vs.veExtra's values, including the chosen
                        // xmlNaam, and the xmlTonen test below reads those.
                        aExtra = Vs.veExtra;
                        // CreateXML receives the XML Schema instance namespace and the XSL path.
                        // The document is then saved over the file chosen above, and a failure in
                        // building or saving gives -10.
                        XmlDocument xmlDocument = VTLBXml.CreateXML(true, @"http://www.w3.org/2001/XMLSchema-instance", xslPath);

                        VelsaLio.kLocalLog.Log("XMLDocSave: " + newXmlFile);
                        xmlDocument.Save(newXmlFile);
                    }
                    catch (Exception ex)
                    {
                        aExtra.xmlNaam = ex.Message;
                        iErr = Vs.FoutMelden(-10,
                                     ex.Message,
                                     0,
                                     xslPath);
                        return iErr;
                    }

                    // The file is opened with the shell verb "open", from the folder where it was
                    // saved, only when xmlTonen is jnJa. A failure to open gives -11, while the
                    // saved file stays in place.
                    if (aExtra.xmlTonen == TJaNee.jnJa)
                    {
                        // Toon de XML
                        try
                        {
                            VelsaLio.kLocalLog.Log("XMLToon: " + newXmlFile);
                            VelsaLio.kShell.ExecuteFile(newXmlFile, "", XmlDir, System.Diagnostics.ProcessWindowStyle.Normal, "open", false, true, true);
                        }
                        catch (Exception ex)
                        {
                            iErr = Vs.FoutMelden(-11,
                                     ex.Message,
                                     0,
                                     xslPath);
                            return iErr;
                        }
                    }

                }
                else aExtra.xmlNaam = "Berekening is niet gelukt.";
            // Returns 0 once the file is saved and, if asked, opened; otherwise it returns the
            // calculation's error code.
            return iErr;
            }


    }

}
