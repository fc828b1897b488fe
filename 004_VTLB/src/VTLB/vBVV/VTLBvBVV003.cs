/*
 * Computes the BVV for a debtor, and for a partner when one is present, by sending one or more
 * calculation requests to a remote service and merging the answers into a VtlbVBVVResponse.
 * BerekenBVV builds a single request from the input record, with the living situation, the housing
 * costs and two income lists. It reuses that request on each pass and swaps which list is the
 * debtor's and which is the partner's. BepaalHoogsteNettoInkomen picks the income that becomes the
 * seizure object. Vertaal rewrites and formats the service messages, and WoonlastenCorrectie reads
 * whether a housing-cost correction applied. With a partner, up to three passes run, and the
 * amount applied to one person's top income is fed into the next pass.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using Vtlb.vBvvPortaal003;

namespace Vtlb.vBVV
{
    /// <summary>
    /// Holds no per-instance data. The two mutable fields are static, so every instance and every
    /// call shares them, and each call to BerekenBVV overwrites them.
    /// </summary>
    internal class VtlbvBVV003
    {
        /// <summary>
        /// Prefixed to most log lines written by this class.
        /// </summary>
        static readonly string LogPrefix = "003 ";
        /// <summary>
        /// Taken from the caller's URL at each service call, with the default Azure URL used when
        /// that is blank.
        /// </summary>
        static string URLBurgerportaal = "";
        /// <summary>
        /// Number of the current pass, from 1 to 3. It is reassigned from the loop counter at the
        /// start of each pass, passed to the step-aware log calls and tested when a successful
        /// answer is merged.
        /// </summary>
        static int iWelkeStap;

        /// <summary>
        /// Only writes entry and exit lines to the log; all the work happens in BerekenBVV.
        /// </summary>
        public VtlbvBVV003()
        {
            csvBVVAlg.Log("->VtlbvBVV003");
            csvBVVAlg.Log("<-VtlbvBVV003");
        }

        /// <summary>
        /// Returns the index of the income whose SchoonNettoPeriodeinkomen.Bedrag is largest, or -1
        /// for an empty list. Later items replace the current best only when strictly larger, so
        /// ties keep the earliest: amounts 1200, 1500, 1500 give index 1. BerekenBVV uses the
        /// result to choose the seizure object and the income that receives BvvBijInkomen.
        /// </summary>
        private int BepaalHoogsteNettoInkomen(List<Vtlb.vBvvPortaal003.InkomstenverhoudingRequest> lstInkomen)
        {
            int idxResult = -1;
            decimal decHoogste = -1;

            for (int idx = 0; idx <= lstInkomen.Count - 1; idx++)
            {
                // Testing idx == 0 makes the first amount the start value whatever it is, so the
                // -1 seed never wins, even with zero or negative amounts.
                if ((idx == 0) || (lstInkomen[idx].HoogteInkomenRequest.SchoonNettoPeriodeinkomen.Bedrag > decHoogste))
                {
                    decHoogste = lstInkomen[idx].HoogteInkomenRequest.SchoonNettoPeriodeinkomen.Bedrag;
                    idxResult = idx;
                }
            }

            return idxResult;
        }

        /// <summary>
        /// Rewrites the descriptions of a few known codes in place on the response's own Melding
        /// objects, then joins all messages into text with one line per message. Each line is the
        /// code and a tab, then the level and a tab only for level fout, then the description and a
        /// newline. A null array gives an empty string. Because the array itself is changed, later
        /// readers of it, such as the log loop in BerekenBVV, see the rewritten text.
        /// </summary>
        private string Vertaal(Vtlb.vBvvPortaal003.Melding[] vertalen)
        {
            string sTemp = "";

            if (vertalen != null)
            {
                for (int foutcode = 0; foutcode <= vertalen.Length - 1; foutcode++)
                {
                    // Codes 20001, 10021 and 10093 get a fixed text. Codes 20003/20020 and
                    // 20004/20021 keep the service's value after the colon behind a new lead-in.
                    switch (vertalen[foutcode].Code)
                    {
                        case "20001":
                            vertalen[foutcode].Omschrijving = "Woonlasten overstijgen drempelbedrag correctie niet.";
                            break;
                        case "20003":
                        case "20020":
                            // Keeps the service text from the colon onward and puts a fixed
                            // lead-in before it, so 'X: 250' becomes 'Norminkomen voor huurtoeslag
                            // is: 250'. With no colon, or a colon at position 0, the text is left
                            // as sent.
                            int i = vertalen[foutcode].Omschrijving.IndexOf(':');
                            if (i > 0) // dubbelepunt gevonden.
                            {
                                vertalen[foutcode].Omschrijving = "Norminkomen voor huurtoeslag is" + 
                                    vertalen[foutcode].Omschrijving.Substring(i);
                            }

                            break;
                        case "20004":
                        case "20021":
                            // Same colon handling as the case above, with the lead-in for the
                            // housing-cost threshold.
                            int j = vertalen[foutcode].Omschrijving.IndexOf(':');
                            if (j > 0) // dubbelepunt gevonden.
                            {
                                vertalen[foutcode].Omschrijving = "Drempelbedrag voor woonlasten is" +
                                    vertalen[foutcode].Omschrijving.Substring(j);
                            }
                            break;
                        case "10021":
                            vertalen[foutcode].Omschrijving = "Beslagvrije voet op basis van inrichtingsnorm.";
                            break;
                        case "10093":
                            vertalen[foutcode].Omschrijving = "De hoge woonlasten zijn niet meegenomen in de berekening " +
                                "van de BVV, omdat de berekening niet is gemaakt " +
                                "in de termijn waarbinnen verhoging mogelijk is.";
                            break;
                    }

                    // The code column is written for every message, including codes not in the
                    // switch, which keep their description unchanged.
                    sTemp += vertalen[foutcode].Code + "\t";

                    // Only error-level messages get the level column, so a line has either two or
                    // three tab-separated fields.
                    if (vertalen[foutcode].Niveau == Vtlb.vBvvPortaal003.MeldingNiveau.fout)
                    {
                        sTemp += vertalen[foutcode].Niveau.ToString() + "\t";
                    }

                    sTemp += vertalen[foutcode].Omschrijving + "\n";
                }
            }

            return sTemp;
        }

        /// <summary>
        /// Reports whether the housing-cost correction counts as applied. The result is true only
        /// when the messages hold code 10101 and info has WoonkostenVerhogingDuur marked specified
        /// with the value ten_hoogste_drie_jaren. info is read only after a 10101 message is found.
        /// A null list, no 10101 message, or a missing or different duration gives false.
        /// </summary>
        private bool WoonlastenCorrectie(Vtlb.vBvvPortaal003.Melding[] lijst,
            Vtlb.vBvvPortaal003.OverigeInformatieResponse info)
        {
            bool bRes = false;
            if (lijst != null)
            {
                for (int aant = 0; aant <= lijst.Length - 1; aant++)
                {
                    if (lijst[aant].Code == "10101")
                    {
                        if (info.WoonkostenVerhogingDuurSpecified &&
                            info.WoonkostenVerhogingDuur == Vtlb.vBvvPortaal003.WoonkostenVerhogingDuur.ten_hoogste_drie_jaren)
                            bRes = true;

                        // Stops at the first 10101 message, so a later duplicate has no effect.
                        break;
                    }
                }
            }

            return bRes;

        }

        /// <summary>
        /// Runs the BVV calculation for the input record and returns the combined result for debtor
        /// and partner. iKindAfhankelijkAantal only chooses the living situation, and a blank
        /// aURLBurgerportaal selects the default Azure URL. Exceptions raised while building or
        /// sending requests are caught and reported through Succes false and a fout line in
        /// Meldingen instead of reaching the caller.
        /// </summary>
        public VtlbVBVVResponse BerekenBVV(VTLB.TInvoerRecord Inv, int iKindAfhankelijkAantal, string aURLBurgerportaal, bool dbgLog)
        {
            string sNaam;
            VtlbVBVVResponse oReturn;
            int aantalStappen;
            bool bPartnerDeel;
            int idxTekst;
            int indexIkNetto;
            int indexPartnerNetto;
            int stap;

            // Log name built from the calculation version and the build date. CRLF pairs are
            // stripped so the name stays on one log line.
            sNaam = "VtlbvBVV003.BerekenBVV " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString() +
                " (build=" + VTLB.Properties.Resources.Builddate + ")";
            sNaam = sNaam.Replace("\r\n", string.Empty);

            // Logging state and the active subscription are set on the shared csvBVVAlg before any
            // request is built or sent.
            csvBVVAlg.CheckLogging(VelsaLio.kLocalLog.IsLoggingActive());
            csvBVVAlg.Log("->" + sNaam);
            csvBVVAlg.ActiveSubscribtion = csvBVVAlg.DEF_AzureSubscriptionValue003;
            // The indent added here is removed in the finally block, so it is undone on every exit
            // path.
            csvBVVAlg.Indent();

            try
            {
                // Starts from a failed, empty result. Each pass fills in only the fields its case
                // reaches, so any field not touched later is what the caller receives.
                oReturn = new VtlbVBVVResponse();
                oReturn.Succes = false;
                oReturn.BvvGecorrigeerd95ProcentSpecified = false;
                oReturn.BvvGecorrigeerd95ProcentPartnerSpecified = false;
                oReturn.WoonlastenGecorrigeerd = false;
                oReturn.Meldingen = "";
                oReturn.MeldingenPartner = "";

                try
                {
                    // One pass without a partner, three with one. Pass results can lower this
                    // count to end the loop early: to 1 when the partner's amount is fixed at 0,
                    // and to 2 when only one partner pass is needed.
                    aantalStappen = 1;
                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa) aantalStappen = 3;

                    bPartnerDeel = false;
                    indexIkNetto = -1;
                    indexPartnerNetto = -1;

                    csvBVVAlg.Log(LogPrefix + "Algemeen - RequestHeader");
                    // One header object is reused for every pass; its metadata gets fresh
                    // identifiers and a timestamp at the start of each pass.
                    Vtlb.vBvvPortaal003.RequestHeader header;
                    header = new Vtlb.vBvvPortaal003.RequestHeader();
                    header.Metadata = new Vtlb.vBvvPortaal003.Metadata();
                    header.Afzender = new Vtlb.vBvvPortaal003.Afzender();
                    header.Afzender.RequestorId = csvBVVAlg.DEF_SNG_Aansluitcode;
                    csvBVVAlg.Log(LogPrefix + "  header.Afzender.RequestorId=" + header.Afzender.RequestorId);

                    csvBVVAlg.Log(LogPrefix + "Algemeen - Request content");
                    Vtlb.vBvvPortaal003.VBVVRekenmoduleRequest req =
                        new Vtlb.vBvvPortaal003.VBVVRekenmoduleRequest();

                    // Carries the chosen InkomenId into the object-typed Item of the seizure
                    // object.
                    object insertObject = new object();

                    req.Beslagobject = new Vtlb.vBvvPortaal003.BeslagobjectRequest();
                    req.SoortDwanginvordering = Vtlb.vBvvPortaal003.SoortDwanginvordering.Beslag;

                    // The peildatum is sent only when the version value gives a positive Datum;
                    // otherwise the field stays unspecified.
                    VelsaLio.kDateTime datPDB = new VelsaLio.kDateTime(Inv.berBerekeningsversie);
                    if (datPDB.Datum > 0)
                    {
                        req.PeildatumBerekening = datPDB.Date;
                        req.PeildatumBerekeningSpecified = true;
                        csvBVVAlg.Log(LogPrefix + "Algemeen - req.PeildatumBerekening=" + req.PeildatumBerekening.ToString("dd-MM-yyyy"));
                    }
                    else csvBVVAlg.Log(LogPrefix + "Algemeen - req.PeildatumBerekening NOT Specified");

                    req.Schuldenaar = new Vtlb.vBvvPortaal003.SchuldenaarRequest();
                    req.Schuldenaar.Leefsituatie = new Vtlb.vBvvPortaal003.LeefsituatieRequest();

                    // Children with no partner gives alleenstaand_met_kinderen, a partner without
                    // children gives gehuwd_zonder_kinderen, and both gives gehuwd_met_kinderen.
                    // Anything else falls to alleenstaand_zonder_kinderen: no children and no
                    // partner, a negative count, or a partner flag other than jnJa/jnNee.
                    if ((iKindAfhankelijkAantal > 0) && (Inv.schPartnerAanwezig == VTLB.TJaNee.jnNee))
                        req.Schuldenaar.Leefsituatie.Leefsituatie = Vtlb.vBvvPortaal003.Leefsituatie.alleenstaand_met_kinderen;
                    else if ((iKindAfhankelijkAantal == 0) && (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa))
                        req.Schuldenaar.Leefsituatie.Leefsituatie = Vtlb.vBvvPortaal003.Leefsituatie.gehuwd_zonder_kinderen;
                    else if ((iKindAfhankelijkAantal > 0) && (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa))
                        req.Schuldenaar.Leefsituatie.Leefsituatie = Vtlb.vBvvPortaal003.Leefsituatie.gehuwd_met_kinderen;
                    else
                        req.Schuldenaar.Leefsituatie.Leefsituatie = Vtlb.vBvvPortaal003.Leefsituatie.alleenstaand_zonder_kinderen;

                    csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Leefsituatie " + req.Schuldenaar.Leefsituatie.Leefsituatie.ToString());

                    //De whitelist bevat hardgecodeerde woonlanden, dus de correcte waarde voor Nederland moet gebruikt worden: 6030 --> B0627_022_002_01_002: Wh_Berekening_Woonlast tegen Waarde 6030 van attribuut Woonland
                    csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Leefsituatie.Woonland");
                    req.Schuldenaar.Leefsituatie.Woonland = "6030";

                    //Omdat de inzet is dat we het woonlastendeel uitfilteren.
                    if ((Inv.algUitgHuur > 0) || (Inv.algUitgHypotheek_Erfpacht > 0))
                    {
                        // Housing information is sent only when rent or mortgage/ground lease is
                        // positive; with neither, WoningInformatie stays unset.
                        req.Schuldenaar.WoningInformatie = new Vtlb.vBvvPortaal003.WoningInformatieRequest();

                        // datVerhoging becomes the end date of the housing-cost increase. It is
                        // the peildatum when the calculation date lies in the six-month window
                        // from the correction start date, and the day before the peildatum
                        // otherwise. Both cases derive from req.PeildatumBerekening as set above.
                        VelsaLio.kDateTime datVerhoging = new VelsaLio.kDateTime();

                        // Als de velden EinddatumWoonkostenVerhoging en StartdatumWoonkostenVerhoging niet zijn ingevuld
                        // geeft het systeem het volgende retourbericht 20002 - "Geen correctie voor woonlasten toegepast. Woonkosten verlaging ontbreekt".
                        if (VTLB.Vs.Inv.algUitgStartCorrectieWoonlasten == 0)
                        {
                            // With no start date, the end date is the day before the peildatum.
                            csvBVVAlg.Log(LogPrefix + "Algemeen - geen startdatum correctie woonlasten opgegeven");
                            datVerhoging.Date = req.PeildatumBerekening;
                            datVerhoging.Date = datVerhoging.Date.AddDays(-1);
                        }
                        else
                        {
                            VelsaLio.kDateTime startDatumPlus6Maanden = new VelsaLio.kDateTime
                            {
                                Datum = VTLB.Vs.Inv.algUitgStartCorrectieWoonlasten
                            };
                            // The window ends six months after the start minus one day, so a start
                            // on the 10th ends on the 9th six months later. AddMonths clamps to
                            // the last day of the month, so a start on the 31st that lands in a
                            // 30-day month ends on the 29th.
                            startDatumPlus6Maanden.Date = startDatumPlus6Maanden.Date.AddMonths(6);
                            startDatumPlus6Maanden.Date = startDatumPlus6Maanden.Date.AddDays(-1);

                            // The start and calculation dates are read from VTLB.Vs.Inv, not from
                            // the Inv parameter, and compared as Datum values. Both bounds are
                            // inclusive, so a calculation on the start date or on the window end
                            // counts as inside.
                            if ((VTLB.Vs.Inv.berDatumBerekening < VTLB.Vs.Inv.algUitgStartCorrectieWoonlasten) || 
                                (VTLB.Vs.Inv.berDatumBerekening > startDatumPlus6Maanden.Datum))
                            {
                                csvBVVAlg.Log(LogPrefix + "Algemeen - gewenste berekeningsdatum is valt niet in periode " + 
                                    VTLB.Vs.Inv.algUitgStartCorrectieWoonlasten.ToString() + " - " + 
                                    startDatumPlus6Maanden.Datum.ToString());

                                datVerhoging.Date = req.PeildatumBerekening;
                                datVerhoging.Date = datVerhoging.Date.AddDays(-1);
                            }
                            else
                            {
                                csvBVVAlg.Log(LogPrefix + "Algemeen - gewenste berekeningsdatum is valt in periode " + 
                                    VTLB.Vs.Inv.algUitgStartCorrectieWoonlasten.ToString() + " - " + 
                                    startDatumPlus6Maanden.Datum.ToString());

                                datVerhoging.Date = req.PeildatumBerekening;
                            }
                        }

                        // Marked specified whenever housing information is sent, whichever branch
                        // set the date.
                        req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhogingSpecified = true;
                        req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhoging = datVerhoging.Date;

                        csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Woninginformatie.EinddatumWoonkostenVerhoging " + 
                            req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhoging.ToString("dd-MM-yyyy"));

                        // Rent takes precedence. If both rent and mortgage are positive, only rent
                        // plus service costs is sent and the home is marked as not owned. Rent 800
                        // with service costs 50 gives Woonkosten 850.
                        if (Inv.algUitgHuur > 0)
                        {
                            csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.WoningInformatie.Woonkosten");
                            req.Schuldenaar.WoningInformatie.Woonkosten = System.Convert.ToDecimal(Inv.algUitgHuur + Inv.algUitgServiceKosten);
                            req.Schuldenaar.WoningInformatie.Eigendomswoning = false;
                        }
                        else
                        {
                            csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.WoningInformatie.Woonkosten");
                            // Mortgage/ground lease plus service costs, sent as an owned home.
                            req.Schuldenaar.WoningInformatie.Woonkosten = System.Convert.ToDecimal(Inv.algUitgHypotheek_Erfpacht + Inv.algUitgServiceKosten);
                            req.Schuldenaar.WoningInformatie.Eigendomswoning = true;
                        }
                    }

                    // Both income lists are built once and reused in every pass. Which one goes
                    // into Schuldenaar.Inkomstenverhouding and which into Partner depends on the
                    // pass.
                    List<Vtlb.vBvvPortaal003.InkomstenverhoudingRequest> lstIk = 
                        new List<Vtlb.vBvvPortaal003.InkomstenverhoudingRequest>(); // schuldenaar
                    List<Vtlb.vBvvPortaal003.InkomstenverhoudingRequest> lstPartner = 
                        new List<Vtlb.vBvvPortaal003.InkomstenverhoudingRequest>(); // partner

                    csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar inkomen");
                    // lstIk may end up empty when no income applies. That case is handled per pass
                    // by the Count check in the loop.
                    csvBVV003AddList.AddTInkomen1auto(lstIk, Inv.schInkWerk, Inv.schInkWerkEx);
                    csvBVV003AddList.AddTInkomen1(lstIk, Inv.schInkWW, Inv.schInkWWEx);
                    csvBVV003AddList.AddTInkomen1(lstIk, Inv.schInkAOW, Inv.schInkAOWEx);
                    csvBVV003AddList.AddTInkomen1(lstIk, Inv.schInkANW, Inv.schInkANWEx);
                    csvBVV003AddList.AddTInkomen1(lstIk, Inv.schInkWWB, Inv.schInkWWBEx);
                    csvBVV003AddList.AddTInkomen1(lstIk, Inv.schInkWAO, Inv.schInkWAOEx);
                    csvBVV003AddList.AddTInkomen1(lstIk, Inv.schInkUitkeringOverige, Inv.schInkUitkeringOverigeEx);
                    csvBVV003AddList.AddTInkomen1(lstIk, Inv.schInkNettoOverigeVT, Inv.schInkNettoOverigeVTEx);
                    csvBVV003AddList.AddTInkomen2Auto(lstIk, Inv.schInkWerkZonderAfzVG, Inv.schInkWerkZonderAfzVGEx);
                    csvBVV003AddList.AddTInkomen2(lstIk, Inv.schInkZW, Inv.schInkZWEx);
                    csvBVV003AddList.AddTInkomen2(lstIk, Inv.schInkPensioen, Inv.schInkPensioenEx);
                    csvBVV003AddList.AddTInkomen2(lstIk, Inv.schInkOverigeNettoZonderAfzVG, Inv.schInkOverigeNettoZonderAfzVGEx);
                    csvBVV003AddList.AddTInkomen3(lstIk, Inv.schInkLoonbestanddelen, Inv.schInkLoonbestanddelenEx);
                    csvBVV003AddList.AddTInkomen3(lstIk, Inv.schInkPartnerAlimentatie, Inv.schInkPartnerAlimentatieEx);
                    csvBVV003AddList.AddTInkomen(lstIk, Inv.schInkHeffingskortingen);
                    csvBVV003AddList.AddTInkomen(lstIk, Inv.schInkBelastingteruggaven);
                    csvBVV003AddList.AddTInkomen(lstIk, Inv.schInkNettoOverige);
                    csvBVV003AddList.AddTInkomen(lstIk, Inv.schInkKinderAlimentatie);
                    csvBVV003AddList.AddTInkomen(lstIk, Inv.schInkGeschatteEindejaarsuitkering);

                    // Is -1 when lstIk is empty. It is only used on passes where lstIk is being
                    // calculated and has items.
                    indexIkNetto = BepaalHoogsteNettoInkomen(lstIk);
                    csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar index hoogste inkomen: " + indexIkNetto.ToString());


                    // Partner incomes are collected only when a partner is present; otherwise
                    // lstPartner stays empty and indexPartnerNetto stays -1.
                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Partner inkomen");
                        csvBVV003AddList.AddTInkomen1auto(lstPartner, Inv.parInkWerk, Inv.parInkWerkEx);
                        csvBVV003AddList.AddTInkomen1(lstPartner, Inv.parInkWW, Inv.parInkWWEx);
                        csvBVV003AddList.AddTInkomen1(lstPartner, Inv.parInkAOW, Inv.parInkAOWEx);
                        csvBVV003AddList.AddTInkomen1(lstPartner, Inv.parInkANW, Inv.parInkANWEx);
                        csvBVV003AddList.AddTInkomen1(lstPartner, Inv.parInkWWB, Inv.parInkWWBEx);
                        csvBVV003AddList.AddTInkomen1(lstPartner, Inv.parInkWAO, Inv.parInkWAOEx);
                        csvBVV003AddList.AddTInkomen1(lstPartner, Inv.parInkUitkeringOverige, Inv.parInkUitkeringOverigeEx);
                        csvBVV003AddList.AddTInkomen1(lstPartner, Inv.parInkNettoOverigeVT, Inv.parInkNettoOverigeVTEx);
                        csvBVV003AddList.AddTInkomen2Auto(lstPartner, Inv.parInkWerkZonderAfzVG, Inv.parInkWerkZonderAfzVGEx);
                        csvBVV003AddList.AddTInkomen2(lstPartner, Inv.parInkZW, Inv.parInkZWEx);
                        csvBVV003AddList.AddTInkomen2(lstPartner, Inv.parInkPensioen, Inv.parInkPensioenEx);
                        csvBVV003AddList.AddTInkomen2(lstPartner, Inv.parInkOverigeNettoZonderAfzVG, Inv.parInkOverigeNettoZonderAfzVGEx);
                        csvBVV003AddList.AddTInkomen3(lstPartner, Inv.parInkLoonbestanddelen, Inv.parInkLoonbestanddelenEx);
                        csvBVV003AddList.AddTInkomen3(lstPartner, Inv.parInkPartnerAlimentatie, Inv.parInkPartnerAlimentatieEx);
                        csvBVV003AddList.AddTInkomen(lstPartner, Inv.parInkHeffingskortingen);
                        csvBVV003AddList.AddTInkomen(lstPartner, Inv.parInkBelastingteruggaven);
                        csvBVV003AddList.AddTInkomen(lstPartner, Inv.parInkNettoOverige);
                        csvBVV003AddList.AddTInkomen(lstPartner, Inv.parInkKinderAlimentatie);
                        csvBVV003AddList.AddTInkomen(lstPartner, Inv.parInkGeschatteEindejaarsuitkering);

                        indexPartnerNetto = BepaalHoogsteNettoInkomen(lstPartner);
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Partner index hoogste inkomen: " + indexPartnerNetto.ToString());
                    }

                    // When bPartnerDeel is false, the debtor's incomes are the Schuldenaar part of
                    // the request. When it is true, the lists are swapped so the partner is
                    // calculated as Schuldenaar.
                    bPartnerDeel = false;
                    List<Vtlb.vBvvPortaal003.InkomstenverhoudingRequest> requestInkomen = null;
                    List<Vtlb.vBvvPortaal003.InkomstenverhoudingRequest> requestPartner = null;

                    // Trace with a partner, both with income and neither in an institution. Pass 1
                    // sends the debtor and stores the applied amount on the debtor's top income.
                    // Pass 2 sends the partner with that figure, records the partner's result,
                    // clears the debtor's figure and puts the partner's applied amount on the
                    // partner's top income. Pass 3 sends the debtor again and gives the final
                    // debtor result. Setting stap to aantalStappen inside the body ends the loop
                    // after the current pass.
                    for (stap = 1; stap <= aantalStappen; stap++)
                    {
                        iWelkeStap = stap;
                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "RequestHeader");

                        // Each pass is a separate message, so the message and conversation ids are
                        // new each time.
                        header.Metadata.BerichtId = Guid.NewGuid().ToString();
                        header.Metadata.ConversatieId = Guid.NewGuid().ToString();
                        header.Metadata.Tijdstip = DateTime.Now;

                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "RequestContent");

                        // Reset on every pass because req is the same object across passes.
                        req.Schuldenaar.Leefsituatie.LandIngeschreven = Vtlb.vBvvPortaal003.LandIngeschreven.u_woont_in_nederland;
                        req.Schuldenaar.VerblijfInInrichting = null;

                        if (bPartnerDeel == false)
                        {
                            csvBVVAlg.Log(LogPrefix + "Schuldenaar gegevens gebruiken");

                            if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                            {
                                // The institution data is set only when the person is in an
                                // institution. It is cleared at the start of every step, so no
                                // object from an earlier step stays on req.
                                req.Schuldenaar.VerblijfInInrichting = new Vtlb.vBvvPortaal003.VerblijfInInrichting();
                                req.Schuldenaar.VerblijfInInrichting.SchuldenaarVerblijftInInrichting = true;
                                req.Schuldenaar.VerblijfInInrichting.KostenVerzorgingVerpleging =
                                    System.Convert.ToDecimal(Inv.schUitgKosteninrichting);
                            }
                        }
                        else
                        {
                            csvBVVAlg.Log(LogPrefix + "Partner gegevens gebruiken");

                            if (Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                            {
                                req.Schuldenaar.VerblijfInInrichting = new Vtlb.vBvvPortaal003.VerblijfInInrichting();
                                req.Schuldenaar.VerblijfInInrichting.SchuldenaarVerblijftInInrichting = true;
                                req.Schuldenaar.VerblijfInInrichting.KostenVerzorgingVerpleging =
                                    System.Convert.ToDecimal(Inv.parUitgKosteninrichting);
                            }
                        }

                        csvBVVAlg.Log(LogPrefix + "LandIngeschreven " + req.Schuldenaar.Leefsituatie.LandIngeschreven.ToString());

                        // With a partner, the lists are swapped on the partner pass, so the other
                        // person's incomes always travel in req.Partner.
                        if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                        {
                            if (bPartnerDeel == false)
                            {
                                requestInkomen = lstIk;
                                requestPartner = lstPartner;
                            }
                            else
                            {
                                requestInkomen = lstPartner;
                                requestPartner = lstIk;
                            }
                        }
                        else
                        {
                            // Without a partner there is nothing to swap, and req.Partner is never
                            // assigned.
                            if (bPartnerDeel == false)
                            {
                                requestInkomen = lstIk;
                                requestPartner = null;
                            }
                            else
                            {
                                // Reaching a partner pass without a partner throws. The outer
                                // catch turns it into Succes false and a fout line.
                                throw new Exception("Vtlb.vBVV003.BerekenBVV: stap " + iWelkeStap.ToString() + " - Partner berekening gevraagd maar geen partner aanwezig!");
                            }
                        }

                        // An empty income list for the person being calculated skips the service
                        // call for this pass and is handled in the else branch at the end of the
                        // loop body.
                        if (requestInkomen.Count > 0)
                        {
                            string waardePropBeslagObject = "";

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.BeslagObject");
                            if (bPartnerDeel == false)
                            {
                                // The seizure object is the InkomenId of that person's highest net
                                // income, found before the loop.
                                waardePropBeslagObject = requestInkomen[indexIkNetto].InkomenId;
                            }
                            else
                            {
                                waardePropBeslagObject = requestInkomen[indexPartnerNetto].InkomenId;
                            }

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.BeslagObject = " + waardePropBeslagObject);
                            insertObject = waardePropBeslagObject;
                            // ItemElementName tells the serializer that Item carries an InkomenId.
                            req.Beslagobject.ItemElementName = Vtlb.vBvvPortaal003.ItemChoiceType.InkomenId;
                            req.Beslagobject.Item = insertObject;

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.Schuldenaar.Inkomstenverhouding");
                            req.Schuldenaar.Inkomstenverhouding = new Vtlb.vBvvPortaal003.InkomstenverhoudingRequest[requestInkomen.Count];
                            req.Schuldenaar.Inkomstenverhouding = requestInkomen.ToArray();

                            // When requestPartner is null, req.Partner keeps its earlier value.
                            if (requestPartner != null)
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.Partner");
                                req.Partner = new Vtlb.vBvvPortaal003.InkomstenverhoudingRequest[requestPartner.Count];
                                req.Partner = requestPartner.ToArray();
                            }

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "start aanroep vBvvPortaal");

                            URLBurgerportaal = aURLBurgerportaal;
                            // A blank or whitespace-only URL falls back to the default Azure URL.
                            if (URLBurgerportaal.Trim() == "")
                            {
                                URLBurgerportaal = csvBVVAlg.DEF_URLAzure003;
                            }

                            // This comparison and the similar one below only choose the log text;
                            // the service is called at URLBurgerportaal either way.
                            if (URLBurgerportaal.Equals(csvBVVAlg.DEF_URLAzure003, System.StringComparison.CurrentCultureIgnoreCase))
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling Azure API with subscription in header " + URLBurgerportaal
                                    , false, true);
                            }
                            else
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling other with subscription in header " + URLBurgerportaal
                                    , false, true);
                            }

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "start aanroep vBvvPortaal003");
                            // A new service client is created for each pass and then configured
                            // with credentials, URL and the shared header.
                            BVVService vrVTLBvBVV003 = new BVVService();

                            X509Certificate2 certificaat = null;

                            if (URLBurgerportaal.ToLower() == csvBVVAlg.DEF_URLAzure003.ToLower())
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling Azure API 003 with subscription in header " + URLBurgerportaal
                                    , false, true);
                            }
                            else
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling other with subscription in header " + URLBurgerportaal
                                    , false, true);
                            }

                            if (certificaat != null)
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Own Certificaat toevoegen"); 
                                vrVTLBvBVV003.ClientCertificates.Add(certificaat);
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Default credentials = false");
                                vrVTLBvBVV003.UseDefaultCredentials = true;
                            }
                            else
                            {
                                // Sends the default network credentials of the current process
                                // user with the call.
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Default credentials = true");
                                vrVTLBvBVV003.UseDefaultCredentials = true;
                                vrVTLBvBVV003.Credentials = CredentialCache.DefaultCredentials;
                            }


                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "URL vullen:" + URLBurgerportaal);
                            vrVTLBvBVV003.Url = URLBurgerportaal;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Header vullen");
                            // The header object goes out as the request header; its metadata was
                            // refreshed at the start of this pass.
                            vrVTLBvBVV003.RequestHeaderValue = header;

                            Vtlb.vBvvPortaal003.VBVVRekenmoduleResponse res = null;

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "System.Net.ServicePointManager.SecurityProtocol=" + System.Net.ServicePointManager.SecurityProtocol.ToString());
                            // Sets the allowed TLS versions process-wide through
                            // ServicePointManager, so other connections in the same process are
                            // affected too. The value is logged before and after the change.
                            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "System.Net.ServicePointManager.SecurityProtocol=" + System.Net.ServicePointManager.SecurityProtocol.ToString());

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "submitBerekenBVV");
                            try
                            {
                                // If this call throws, res stays null. The error is recorded and
                                // the loop ends after this step.
                                res = vrVTLBvBVV003.submitBerekenBVV(req);
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "After submitBerekenBVV");
                            }
                            catch (Exception ex)
                            {
                                // An exception from the call ends all remaining passes: stap is
                                // moved to the last pass so the for loop stops after this one.
                                // Meldingen gets a fout line in the same code, level, text layout
                                // that Vertaal produces, followed by the last request and response
                                // text.
                                oReturn.Succes = false;
                                stap = aantalStappen;
                                oReturn.Meldingen = "00000\tfout\tBerekenBVV - Stap " + iWelkeStap.ToString() + "- Exception" +
                                    csvBVVAlg.sSaveLocation + " " + ex.Message + "\nLast request: '" +
                                    csvBVVAlg.txtLastRequest + "\nLast response: '" + csvBVVAlg.txtLastResponse +
                                    "\n";
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "BerekenBVV - Exception" + csvBVVAlg.sSaveLocation, true);

                                // Logs the message of the exception and of each inner exception,
                                // outermost first.
                                Exception e;
                                e = ex;
                                while (e != null)
                                {
                                    csvBVVAlg.Log(LogPrefix + e.Message, true);
                                    e = e.InnerException;
                                }

                                csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastRequest, true);
                                csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastResponse, true);
                            }

                            // res is null only when the call threw, and then nothing more is read
                            // from this pass.
                            if (res != null)
                            {
                                bool bSucces;
                                decimal decGecor = 0;
                                decimal decToeg = 0;
                                string sMeldingen;
                                bool bWoonlastenGecorrigeerd;

                                bSucces = false;
                                sMeldingen = "";
                                bWoonlastenGecorrigeerd = false;

                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse");
                                // A missing Resultaat leaves bSucces false, which is handled below
                                // like an unsuccessful answer.
                                if (res.Resultaat != null)
                                {
                                    bSucces = res.Resultaat.Succes;
                                    if (res.Resultaat.Meldingen != null)
                                    {
                                        // Vertaal runs before the log loop and rewrites
                                        // descriptions in place, so the logged texts are the
                                        // rewritten ones.
                                        sMeldingen = Vertaal(res.Resultaat.Meldingen);
                                        bWoonlastenGecorrigeerd = WoonlastenCorrectie(res.Resultaat.Meldingen, res.OverigeInformatie);

                                        for (idxTekst = 0; idxTekst <= res.Resultaat.Meldingen.Length - 1; idxTekst++)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Melding " + res.Resultaat.Meldingen[idxTekst].Code + "-" + res.Resultaat.Meldingen[idxTekst].Omschrijving);
                                        }
                                    }
                                }

                                // Both amounts stay 0 when the service leaves them out or marks
                                // them unspecified. decGecor is the BvvSchuldenaar figure for
                                // whoever is Schuldenaar in this pass, and decToeg is the applied
                                // monthly part on regular income.
                                if ((bSucces) && (res.BerekendeBvv != null))
                                {
                                    csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BerekendeBvv");

                                    if (res.BerekendeBvv.BvvSchuldenaar != null)
                                    {
                                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BerekendeBvv.BvvSchuldenaar");

                                        if (res.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95ProcentSpecified)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Bvv Gecorrigeerd95 Procent = " + res.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95Procent.ToString());
                                            decGecor = res.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95Procent;
                                        }
                                    }

                                    if (res.BerekendeBvv.BvvToegepast != null)
                                    {
                                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BvvToegepast");

                                        if (res.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen != null)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BvvToegepastRegulierInkomen");

                                            if (res.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedragSpecified)
                                            {
                                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Bvv toegepast deel = " + res.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedrag.ToString());
                                                decToeg = res.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedrag;
                                            }
                                        }
                                    }
                                }

                                // Successful answers are merged according to the pass number and
                                // the planned number of passes.
                                if (bSucces)
                                {
                                    // Pass 1 decides how many passes are still needed.
                                    if (iWelkeStap == 1)
                                    {
                                        // Without a partner, pass 1 gives the final answer.
                                        if (aantalStappen == 1)
                                        {
                                            oReturn.Succes = (bool)bSucces;
                                            oReturn.WoonlastenGecorrigeerd = bWoonlastenGecorrigeerd;
                                            oReturn.Meldingen = sMeldingen;
                                            oReturn.BvvGecorrigeerd95Procent = System.Convert.ToDouble(decGecor);
                                            oReturn.BvvGecorrigeerd95ProcentSpecified = true;
                                        }
                                        else if ((Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                                            && (Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnNee))
                                        {
                                            // The debtor is in an institution and the partner is
                                            // not. The debtor result is final and the partner's
                                            // amount is reported as 0 without a partner call.
                                            // Setting aantalStappen to 1 ends the loop after this
                                            // pass.
                                            aantalStappen = 1;
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Schuldenaar in een inrichting en partner niet, BVV partner 0");

                                            oReturn.Succes = (bool)bSucces;
                                            oReturn.WoonlastenGecorrigeerd = bWoonlastenGecorrigeerd;
                                            oReturn.Meldingen = sMeldingen;
                                            oReturn.MeldingenPartner = "";
                                            oReturn.BvvGecorrigeerd95Procent = System.Convert.ToDouble(decGecor);
                                            oReturn.BvvGecorrigeerd95ProcentSpecified = true;

                                            oReturn.BvvGecorrigeerd95ProcentPartner = 0;
                                            oReturn.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                        }
                                        else
                                        {
                                            // The partner has incomes, so the run continues with a
                                            // partner pass.
                                            if ((requestPartner != null) && (requestPartner.Count > 0))
                                            {
                                                bPartnerDeel = true;

                                                if ((Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa) 
                                                    && (Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnJa))
                                                {
                                                    // Both are in an institution, so two passes are
                                                    // enough. The debtor result of this pass is final,
                                                    // but Succes stays false until pass 2 answers.
                                                    aantalStappen = 2;
                                                    oReturn.WoonlastenGecorrigeerd = bWoonlastenGecorrigeerd;
                                                    oReturn.Meldingen = sMeldingen;
                                                    oReturn.BvvGecorrigeerd95Procent = System.Convert.ToDouble(decGecor);
                                                    oReturn.BvvGecorrigeerd95ProcentSpecified = true;
                                                }
                                                else
                                                {
                                                    // Otherwise the debtor's applied amount is stored on
                                                    // the debtor's top income, to be sent as
                                                    // BvvBijInkomen in req.Partner on pass 2. Specified
                                                    // is true only for a positive amount, so 0 is left
                                                    // out of the request. Nothing is written to oReturn
                                                    // yet.
                                                    requestInkomen[indexIkNetto].HoogteInkomenRequest.BvvBijInkomen = decToeg;
                                                    requestInkomen[indexIkNetto].HoogteInkomenRequest.BvvBijInkomenSpecified = requestInkomen[indexIkNetto].HoogteInkomenRequest.BvvBijInkomen > 0;
                                                }
                                            }
                                            else
                                            {
                                                // The partner list is empty, so the debtor result is
                                                // final and the partner's amount is 0.
                                                aantalStappen = 1;
                                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Partner heeft geen inkomen, BVV partner 0");

                                                oReturn.Succes = (bool)bSucces;
                                                oReturn.WoonlastenGecorrigeerd = bWoonlastenGecorrigeerd;
                                                oReturn.Meldingen = sMeldingen;
                                                oReturn.MeldingenPartner = "";
                                                oReturn.BvvGecorrigeerd95Procent = System.Convert.ToDouble(decGecor);
                                                oReturn.BvvGecorrigeerd95ProcentSpecified = true;

                                                oReturn.BvvGecorrigeerd95ProcentPartner = 0;
                                                oReturn.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                            }
                                        }
                                    }
                                    else if (iWelkeStap == 2) // partner
                                    {
                                        // In a three-pass run, the partner pass switches back to
                                        // the debtor for pass 3. It clears the debtor's
                                        // BvvBijInkomen and puts the partner's applied amount on
                                        // the partner's top income, so pass 3 sends it in
                                        // req.Partner.
                                        if (aantalStappen == 3)
                                        {
                                            bPartnerDeel = false;

                                            // hier moeten we twee resultaten hebben....
                                            lstIk[indexIkNetto].HoogteInkomenRequest.BvvBijInkomen = 0;
                                            lstIk[indexIkNetto].HoogteInkomenRequest.BvvBijInkomenSpecified = false;

                                            lstPartner[indexPartnerNetto].HoogteInkomenRequest.BvvBijInkomen = decToeg;
                                            lstPartner[indexPartnerNetto].HoogteInkomenRequest.BvvBijInkomenSpecified = lstPartner[indexPartnerNetto].HoogteInkomenRequest.BvvBijInkomen > 0;
                                        }
                                        else
                                        {
                                            // In a two-pass run this is the last call, so Succes
                                            // comes from it. The debtor figures were already set
                                            // on pass 1 or by the no-income branch.
                                            oReturn.Succes = (bool)bSucces;
                                            oReturn.WoonlastenGecorrigeerd = bWoonlastenGecorrigeerd;
                                        }

                                        // The partner's 95 percent result and messages always come
                                        // from the partner pass.
                                        oReturn.BvvGecorrigeerd95ProcentPartner = System.Convert.ToDouble(decGecor);
                                        oReturn.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                        oReturn.MeldingenPartner = sMeldingen;

                                    }
                                    else
                                    {
                                        // Pass 3 calculates the debtor again with the partner's
                                        // applied amount and replaces the debtor fields.
                                        oReturn.Succes = (bool)bSucces;
                                        oReturn.WoonlastenGecorrigeerd = bWoonlastenGecorrigeerd;
                                        oReturn.Meldingen = sMeldingen;
                                        oReturn.BvvGecorrigeerd95Procent = System.Convert.ToDouble(decGecor);
                                        oReturn.BvvGecorrigeerd95ProcentSpecified = true;
                                    }
                                }
                                else
                                {
                                    // An unsuccessful answer ends the run. Succes becomes false
                                    // and the messages go to the field of whoever was calculated
                                    // in this pass.
                                    csvBVVAlg.Log(LogPrefix + "res.resultaat == null of res.resultaat.succes == false");
                                    oReturn.Succes = (bool)bSucces;
                                    if (bPartnerDeel == false)
                                    {
                                        oReturn.Meldingen = sMeldingen;
                                    }
                                    else
                                    {
                                        oReturn.MeldingenPartner = sMeldingen;
                                    }

                                    iWelkeStap = aantalStappen;
                                    // Moving stap to the last pass stops the loop after this one.
                                    // iWelkeStap is also set, but it is reassigned from stap
                                    // whenever another pass starts.
                                    stap = aantalStappen;
                                }
                            }
                            else
                            {
                                // Only logged; oReturn keeps what the catch above or earlier
                                // passes wrote.
                                csvBVVAlg.Log(LogPrefix + "reponse==null");
                            }
                        }
                        else
                        {
                            // An empty list only leads to action on pass 1, where the debtor has
                            // no income, so the debtor amount is 0 with an informatie message.
                            if (iWelkeStap == 1)
                            {
                                oReturn.Meldingen = "00000\tinformatie\tGeen inkomsten voor beslagvrije voet schuldenaar gevonden.";
                                oReturn.BvvGecorrigeerd95Procent = 0;
                                oReturn.BvvGecorrigeerd95ProcentSpecified = true;

                                csvBVVAlg.Log(LogPrefix + "Geen inkomsten voor beslagvrije voet schuldenaar gevonden " + 
                                    csvBVVAlg.sSaveLocation, true);

                                // Without a partner, the run is done and succeeds.
                                if (aantalStappen == 1) oReturn.Succes = true;
                                else if ((requestPartner != null) && (requestPartner.Count > 0))
                                {
                                    // The partner has incomes, so one partner pass runs as pass 2
                                    // with the empty debtor list sent as req.Partner.
                                    aantalStappen = 2;
                                    bPartnerDeel = true;
                                }
                                else
                                {
                                    // Neither person has income, so both amounts are 0 and Succes
                                    // is true. Setting iWelkeStap does not stop the loop, which is
                                    // driven by stap. The later passes find lstIk empty and, not
                                    // being pass 1, make no call and leave oReturn unchanged.
                                    iWelkeStap = aantalStappen;
                                    oReturn.Succes = true;
                                    oReturn.MeldingenPartner = "00000\tinformatie\tGeen inkomsten voor beslagvrije voet partner gevonden.";
                                    oReturn.BvvGecorrigeerd95ProcentPartner = 0;
                                    oReturn.BvvGecorrigeerd95ProcentPartnerSpecified = true;

                                    csvBVVAlg.Log(LogPrefix + "Geen inkomsten voor beslagvrije voet partner gevonden " + 
                                        csvBVVAlg.sSaveLocation, true);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches anything the passes throw, including the missing-partner exception.
                    // It replaces Meldingen with a fout line, while the other fields keep whatever
                    // earlier passes set.
                    oReturn.Succes = false;
                    oReturn.Meldingen = "00000\tfout\tBerekenBVV-Exception" + csvBVVAlg.sSaveLocation + " " + ex.Message;
                    csvBVVAlg.Log(LogPrefix + "BerekenBVV-Exception" + csvBVVAlg.sSaveLocation, true);
                    csvBVVAlg.Log(LogPrefix + ex.Message, true);
                    csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastRequest, true);
                    csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastResponse, true);
                }

                // Returns oReturn on every normal exit, whether or not the calculation succeeded.
                csvBVVAlg.Log(LogPrefix + "response.Succes - " + oReturn.Succes.ToString());
                return oReturn;
            }
            finally
            {
                // Undoes the indent from the start of the method and logs the exit on every path.
                csvBVVAlg.Unindent();
                csvBVVAlg.Log("<-" + sNaam);
            }
        }
    }
}
