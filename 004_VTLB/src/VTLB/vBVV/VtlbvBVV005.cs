/*
 * Computes a beslagvrije voet for a debtor, and for a partner when one is present, by sending up
 * to three requests to an external calculation service and folding the answers into one
 * VtlbVBVVResponse. BerekenBVV reads the input record and the shared VTLB.Vs state, builds one
 * header and one request object, collects each person's income entries through the
 * csvBVV005AddList helpers and picks each person's highest income with BepaalHoogsteNettoInkomen.
 * Each pass then chooses whose income is garnished, calls submitBerekenBVV, turns the reply's
 * messages into text with Vertaal and copies amounts into the response. With a partner, the
 * applied part from one pass is attached to the other person's highest income before the next
 * pass, so the pass order matters. Logging goes through csvBVVAlg, with an indent opened at entry
 * and closed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using VelsaLio;
using Vtlb.vBvvPortaal005;
using VTLB;

namespace Vtlb.vBVV
{
    /// <summary>
    /// Keeps no per-instance state: the three fields are static, so every instance and every call
    /// share the log prefix, the last used service URL and the current pass number.
    /// </summary>
    internal class VtlbvBVV005
    {
        /// <summary>
        /// Put in front of the log lines this class writes while building the request and running
        /// the service passes, so they can be told apart in the shared csvBVVAlg log.
        /// </summary>
        private static String LogPrefix   = "005 ";
        /// <summary>
        /// Set on each service pass from the caller's URL, or from csvBVVAlg.DEF_URLAzure005 when
        /// that is blank; being static, it keeps the last value between calls.
        /// </summary>
        private static String URLBurgerportaal = "";
        /// <summary>
        /// Current pass number, copied from the loop counter at the start of each pass and written
        /// into the pass-aware log calls and into error messages.
        /// </summary>
        private static Int32 iWelkeStap;

        /// <summary>
        /// Only writes entry and exit log lines; all the work happens in BerekenBVV, which needs no
        /// set-up from this constructor.
        /// </summary>
        public VtlbvBVV005()
        {
            csvBVVAlg.Log("->VtlbvBVV005", false);

            csvBVVAlg.Log("<-VtlbvBVV005", false);
        }

        /// <summary>
        /// Returns the index of the entry with the largest HoogteInkomenRequest.Item, or -1 for an
        /// empty list. Later entries replace the current best only when strictly larger, so ties
        /// keep the earliest: items 500, 800, 800 give index 1. BerekenBVV uses the index to choose
        /// the InkomenId put in Beslagobject and the entry that receives BvvBijInkomen.
        /// </summary>
        private Int32 BepaalHoogsteNettoInkomen(List<Vtlb.vBvvPortaal005.InkomstenverhoudingRequest> lstInkomen)
        {
            int ss = -1;
            decimal hoogseNettoInkomen = -1;
            for (int i = 0; i <= lstInkomen.Count - 1; i++)
            {
                // Testing i == 0 lets the first entry win even when its amount is below the -1
                // seed, so a non-empty list never yields -1.
                if (i == 0 || lstInkomen[i].HoogteInkomenRequest.Item > hoogseNettoInkomen)
                {
                    hoogseNettoInkomen = lstInkomen[i].HoogteInkomenRequest.Item;
                    ss = i;
                }
            }
            return ss;
        }


        /// <summary>
        /// Rewrites the Omschrijving of known service message codes in place in the passed array
        /// and returns all messages as text, one line each: code, a tab, the level plus a tab only
        /// when it is fout, then the description and a newline. A null array yields an empty
        /// string. Because the array itself is changed, the per-message logging in BerekenBVV
        /// afterwards shows the rewritten texts.
        /// </summary>
        private String Vertaal(Melding[] vertalen)
        {
            String tmp = "";
            if (vertalen != null)
            {
                for (int i = 0; i <= vertalen.Length - 1; i++)
                {
                    switch (vertalen[i].Code)
                    {
                        case "20001":
                            vertalen[i].Omschrijving = "Woonlasten overstijgen drempelbedrag correctie niet.";
                            break;
                        case "20003":       //Hoogte inkomensgrens huurtoeslag is
                        case "20020":
                            // For these codes only the part from the first colon on is kept, colon
                            // included, behind a new label: a text like "X: 1.234,00" becomes the
                            // label followed by ": 1.234,00". With no colon, or one at position 0,
                            // the text stays as it came.
                            int iPos = vertalen[i].Omschrijving.IndexOf(':');
                            if (iPos > 0) vertalen[i].Omschrijving = "Norminkomen voor huurtoeslag is" + vertalen[i].Omschrijving.Substring(iPos);
                            break;
                        case "20005":       //Hoogte grens voor woonlast is
                        case "20021":
                            iPos = vertalen[i].Omschrijving.IndexOf(':');
                            if (iPos > 0) vertalen[i].Omschrijving = "Drempelbedrag voor woonlasten is" + vertalen[i].Omschrijving.Substring(iPos);
                            break;
                        case "10021":
                            vertalen[i].Omschrijving = "Beslagvrije voet op basis van inrichtingsnorm.";
                            break;
                        case "10093":
                            vertalen[i].Omschrijving = "De hoge woonlasten zijn niet meegenomen in de berekening van de BVV, omdat de berekening niet is gemaakt in de termijn waarbinnen verhoging mogelijk is.";
                            break;
                    }

                    // Every message is appended, including codes not handled above, which keep the
                    // description the service sent.
                    tmp = tmp + vertalen[i].Code + "\t";
                    if (vertalen[i].Niveau == MeldingNiveau.fout) tmp = tmp + vertalen[i].Niveau + "\t";
                    tmp = tmp + vertalen[i].Omschrijving + "\n";
                }
            }

            return (tmp);
        }

        /// <summary>
        /// Runs the whole calculation for one input record. Exceptions from building the request or
        /// from a service pass end as Succes false with a fout line in Meldingen instead of leaving
        /// the method. iKindAfhankelijkAantal only decides the Leefsituatie and aURLBurgerportaal
        /// chooses the endpoint, blank meaning the default. Besides Inv, the method reads VTLB.Vs
        /// state and writes the housing-correction period to VTLB.Vs.Uit.
        /// </summary>
        public VtlbVBVVResponse BerekenBVV(TInvoerRecord Inv, Int32 iKindAfhankelijkAantal, String aURLBurgerportaal, Boolean dbgLog)
        {
            // Builds the tag for the entry and exit log lines from the used calculation version
            // and the build date resource; CR-LF pairs are removed so each of those log entries
            // stays on one line.
            String ss = "VtlbvBVV005.BerekenBVV " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString() + " (build=" + VTLB.Properties.Resources.Builddate + ")";
            ss = ss.Replace("\r\n", String.Empty);
            // Switches csvBVVAlg logging on or off to match kLocalLog before anything else in this
            // call is logged.
            csvBVVAlg.CheckLogging(kLocalLog.IsLoggingActive());
            csvBVVAlg.Log("->" + ss, false);
            // Selects the 005 subscription value on the shared csvBVVAlg state before any service
            // pass is prepared.
            csvBVVAlg.ActiveSubscribtion = csvBVVAlg.DEF_AzureSubscriptionValue005;
            // Opened here and closed in the finally block, so nested log lines are indented and
            // the indent is undone even when a return or exception leaves the try.
            csvBVVAlg.Indent();
            try
            {
                // Starts with Succes false, no amounts marked as specified and empty messages, so
                // a path that never reaches one of the assignments below returns Succes false with
                // no amounts specified.
                VtlbVBVVResponse Resp
                = new VtlbVBVVResponse
                {
                    Succes = false,
                    BvvGecorrigeerd95ProcentSpecified = false,
                    BvvGecorrigeerd95ProcentPartnerSpecified = false,
                    WoonlastenGecorrigeerd = false,
                    Meldingen = "",
                    MeldingenPartner = "",
                    BvvWoonlastenCorrectiePermanent = 0,
                    BvvWoonlastenCorrectieTijdelijk = 0
                };

                try
                {
                    // One pass without a partner; with a partner the plan starts at three passes
                    // (debtor, partner, debtor again), and the result handling below can cut it to
                    // one or two.
                    int iAantalStappen = 1;
                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa) iAantalStappen = 3;
                    Boolean bSwapTussenSchuldEnPartner = false;
                    
                    // Index of each person's highest income in their own list, -1 until computed;
                    // the partner index stays -1 when there is no partner.
                    int schHoogsteInkomenIdx = -1; int parHoogsteInkomenIdx = -1; 

                    #region "vul header"
                    //vul algemene informatie 
                    csvBVVAlg.Log(LogPrefix + "Algemeen - RequestHeader", false);
                    // One header object serves every pass; only its Metadata ids and timestamp are
                    // renewed inside the loop.
                    RequestHeader header =
                        new RequestHeader
                        {
                            Metadata = new Metadata()
                            ,
                            Afzender = new Afzender()
                        };
                    // RequestorId comes from the csvBVVAlg connection-code constant and is the
                    // same for every pass.
                    header.Afzender.RequestorId = csvBVVAlg.DEF_SNG_Aansluitcode;
                    csvBVVAlg.Log(LogPrefix + "  header.Afzender.RequestorId=" + header.Afzender.RequestorId, false);
                    #endregion header

                    #region "vul request"
                    //vul algemene informatie 
                    csvBVVAlg.Log(LogPrefix + "Algemeen - Request content", false);

                    // This single request is reused by all passes: each pass overwrites
                    // Beslagobject, Inkomstenverhouding, Partner and VerblijfInInrichting, while
                    // the living situation, peildatum and housing data set here stay the same for
                    // the debtor and partner passes.
                    VBVVRekenmoduleRequest req = new VBVVRekenmoduleRequest();
                    Object next = new Object();
                    req.Beslagobject = new BeslagobjectRequest();

                    // The peildatum comes from Inv.berBerekeningsversie; only a positive Datum
                    // sets it and marks it as specified, otherwise the request goes out without
                    // it.
                    VelsaLio.kDateTime berDatum = new VelsaLio.kDateTime(Inv.berBerekeningsversie);
                    if (berDatum.Datum > 0)
                    {
                        req.PeildatumBerekening = berDatum.Date;
                        req.PeildatumBerekeningSpecified = true;
                        csvBVVAlg.Log(LogPrefix + "Algemeen - req.PeildatumBerekening=" + req.PeildatumBerekening.ToString("dd-MM-yyyy"), false);
                    }
                    else
                        csvBVVAlg.Log(LogPrefix + "Algemeen - req.PeildatumBerekening NOT Specified", false);

                    req.Schuldenaar = new SchuldenaarRequest
                    {
                        Leefsituatie = new LeefsituatieRequest()
                    };

                    // Four living situations from two inputs, children counted above zero or not
                    // and a partner present or not; the last branch covers no children without a
                    // partner and any combination the first three tests miss.
                    if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnNee) req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.alleenstaand_met_kinderen;
                    else
                    if (iKindAfhankelijkAantal == 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa) req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.gehuwd_zonder_kinderen;
                    else
                    if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa) req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.gehuwd_met_kinderen;
                    else
                        req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.alleenstaand_zonder_kinderen;
                    csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Leefsituatie " + req.Schuldenaar.Leefsituatie.Leefsituatie.ToString(), false);

                    csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Leefsituatie.Woonland", false);
                    // Every request carries the same fixed Woonland value.
                    req.Schuldenaar.Leefsituatie.Woonland = "6030";

                    // Housing information is only sent when rent or mortgage/ground-lease costs
                    // are positive; otherwise WoningInformatie stays unset.
                    if (Inv.algUitgHuur > 0 || Inv.algUitgHypotheek_Erfpacht > 0)
                    {
                        req.Schuldenaar.WoningInformatie = new WoningInformatieRequest();
                        //bijzondere woonlasten bepalen
                        if (VTLB.Vs.Uit.berGebruikteBerekeningsVersie > 20230101)
                        {
                            csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - EinddatumWoonkostenVerhoging berekeningsversie " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString(), false);

                            // Length of the raised housing-cost period in months, taken from
                            // calculation parameter 90 and truncated toward zero, so 6.9 gives 6.
                            Int32 iAantalMaanden = (Int32)Math.Truncate(VTLB.Vs.Parameter[90]);
                            csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - EinddatumWoonkostenVerhoging duur=" + iAantalMaanden.ToString(), false);

                            kDateTime korteStartDatum = new kDateTime();
                            kDateTime langeEindeDatum = new kDateTime();
                            // Without a start date the period collapses to the day before the
                            // peildatum, and the stored start and end in VTLB.Vs.Uit are cleared
                            // to 0.
                            if (VTLB.Vs.Inv.algUitgStartCorrectieWoonlasten == 0)
                            {
                                csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - geen startdatum correctie woonlasten opgegeven", false);
                                VTLB.Vs.Uit.bvvWoonlastenStartCorrectie = 0;
                                VTLB.Vs.Uit.bvvWoonlastenEindeCorrectie = 0;
                                korteStartDatum.Date = req.PeildatumBerekening.AddDays(-1);
                                langeEindeDatum.Date = korteStartDatum.Date;
                            }
                            else
                            {
                                // With a start date the period runs from that day through the day
                                // before the same day iAantalMaanden months later: a start on the
                                // 15th with 6 months ends on the 14th of the sixth month after.
                                korteStartDatum.Datum = VTLB.Vs.Inv.algUitgStartCorrectieWoonlasten;
                                langeEindeDatum.Date = korteStartDatum.Date;
                                langeEindeDatum.Date = langeEindeDatum.Date.AddMonths(iAantalMaanden);
                                langeEindeDatum.Date = langeEindeDatum.Date.AddDays(-1);

                                // Only logs whether the requested calculation date falls inside
                                // the period; the request and the stored period are filled the
                                // same way in both cases.
                                if (VTLB.Vs.Inv.berDatumBerekening < korteStartDatum.Datum || VTLB.Vs.Inv.berDatumBerekening > langeEindeDatum.Datum)
                                {
                                    csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - gewenste berekeningsdatum valt niet in periode " + korteStartDatum.Datum.ToString() + " - " + langeEindeDatum.Datum.ToString(), false);
                                }
                                else
                                {
                                    csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - gewenste berekeningsdatum valt in periode " + korteStartDatum.Datum.ToString() + " - " + langeEindeDatum.Datum.ToString(), false);
                                }

                                // Writes the period to the shared VTLB.Vs.Uit state as numeric
                                // Datum values.
                                VTLB.Vs.Uit.bvvWoonlastenStartCorrectie = korteStartDatum.Datum;
                                VTLB.Vs.Uit.bvvWoonlastenEindeCorrectie = langeEindeDatum.Datum;                                
                            }
                            // Sent whenever the version test passes, also without a start date, in
                            // which case the end date is the day before the peildatum.
                            req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhogingSpecified = true;
                            req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhoging = langeEindeDatum.Date;
                            csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - req.Schuldenaar.Woninginformatie.EinddatumWoonkostenVerhoging " + req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhoging.ToString("dd-MM-yyyy"), false);
                        }

                        // Rent wins when both rent and mortgage are positive; service costs are
                        // added to whichever is used, and only the rent case passes on the
                        // huurtoeslag answer from the input.
                        if (Inv.algUitgHuur > 0)
                        {
                            csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.WoningInformatie.Woonkosten", false);
                            req.Schuldenaar.WoningInformatie.Woonkosten = Convert.ToDecimal(Inv.algUitgHuur + Inv.algUitgServiceKosten);
                            if (Inv.algUitgRechtOpHuurtoeslagGezienAardHuurwoning == VTLB.TJaNee.jnJa) req.Schuldenaar.WoningInformatie.RechtOpHuurtoeslag = RechtOpHuurtoeslag.ja;
                            else
                                req.Schuldenaar.WoningInformatie.RechtOpHuurtoeslag = RechtOpHuurtoeslag.nee;
                        }
                        else
                        {
                            // Mortgage or ground-lease case: service costs are added as well and
                            // RechtOpHuurtoeslag is always nee.
                            csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.WoningInformatie.Woonkosten", false);
                            req.Schuldenaar.WoningInformatie.Woonkosten = Convert.ToDecimal(Inv.algUitgHypotheek_Erfpacht + Inv.algUitgServiceKosten);
                            req.Schuldenaar.WoningInformatie.RechtOpHuurtoeslag = RechtOpHuurtoeslag.nee;
                        }
                    }


                    // Income entries per person; the partner list stays empty without a partner,
                    // and the Count checks in the loop treat an empty list as having no income to
                    // garnish.
                    List<InkomstenverhoudingRequest> lstSchInkomen = new List<InkomstenverhoudingRequest>();
                    List<InkomstenverhoudingRequest> lstParInkomen = new List<InkomstenverhoudingRequest>();


                    csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar inkomen", false);

                    // For calculation versions above 20230101, when schInkWWB or the net amount in
                    // schInkWWEx is positive, the eight income kinds otherwise added one by one
                    // are summed into one entry, together with the net extras, the extra periodic
                    // salary, the work Auto amount and the vacation pay already computed in
                    // VTLB.Vs.Uit.
                    if (VTLB.Vs.Uit.berGebruikteBerekeningsVersie > 20230101 && (Inv.schInkWWB > 0 || Inv.schInkWWEx.Netto > 0))
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar Uitkering PW gevuld (" + Inv.schInkWWB.ToString() + "). berekeningsVersie " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString(), false);
                        Double dInkomenRaw = 0, dInkomenRawEx = 0;
                        Double dInkomenVakantiegeld = 0, dInkomenPeriodiek = 0, dInkomenExtra = 0;
                        dInkomenRaw  = Inv.schInkWerk + Inv.schInkWW + Inv.schInkAOW + Inv.schInkANW + Inv.schInkWWB + Inv.schInkWAO + Inv.schInkUitkeringOverige + Inv.schInkNettoOverigeVT;
                        dInkomenRawEx = Inv.schInkWerkEx.Netto + Inv.schInkWWEx.Netto + Inv.schInkAOWEx.Netto + Inv.schInkANWEx.Netto + Inv.schInkWWBEx.Netto + Inv.schInkWAOEx.Netto + Inv.schInkUitkeringOverigeEx.Netto + Inv.schInkNettoOverigeVTEx.Netto;
                        dInkomenPeriodiek = Inv.schInkWerkEx.ExtraPeriodiekSalaris + Inv.schInkWWEx.ExtraPeriodiekSalaris + Inv.schInkAOWEx.ExtraPeriodiekSalaris + Inv.schInkANWEx.ExtraPeriodiekSalaris + Inv.schInkWWBEx.ExtraPeriodiekSalaris + Inv.schInkWAOEx.ExtraPeriodiekSalaris + Inv.schInkUitkeringOverigeEx.ExtraPeriodiekSalaris + Inv.schInkNettoOverigeVTEx.ExtraPeriodiekSalaris;
                        dInkomenExtra = Inv.schInkWerkEx.Auto;
                        dInkomenVakantiegeld = VTLB.Vs.Uit.inkSchVakantiegeld;

                        csvBVV005AddList.AddTInkomen2Separate(lstSchInkomen, dInkomenRaw, dInkomenRawEx, dInkomenVakantiegeld, dInkomenPeriodiek, dInkomenExtra);
                    }
                    else
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar Uitkering PW NIET gevuld (" + Inv.schInkWWB.ToString() + "). Of berekeningsversie lager dan 20230701 " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString(), false);

                        // Otherwise each of the same eight kinds gets its own helper call, the
                        // work income through the Auto variant.
                        csvBVV005AddList.AddTInkomen1auto(lstSchInkomen, Inv.schInkWerk, Inv.schInkWerkEx);

                        csvBVV005AddList.AddTInkomen1(lstSchInkomen, Inv.schInkWW, Inv.schInkWWEx);
                        csvBVV005AddList.AddTInkomen1(lstSchInkomen, Inv.schInkAOW, Inv.schInkAOWEx);
                        csvBVV005AddList.AddTInkomen1(lstSchInkomen, Inv.schInkANW, Inv.schInkANWEx);
                        csvBVV005AddList.AddTInkomen1(lstSchInkomen, Inv.schInkWWB, Inv.schInkWWBEx);
                        csvBVV005AddList.AddTInkomen1(lstSchInkomen, Inv.schInkWAO, Inv.schInkWAOEx);
                        csvBVV005AddList.AddTInkomen1(lstSchInkomen, Inv.schInkUitkeringOverige, Inv.schInkUitkeringOverigeEx);
                        csvBVV005AddList.AddTInkomen1(lstSchInkomen, Inv.schInkNettoOverigeVT, Inv.schInkNettoOverigeVTEx);
                    }
                    // These entries are added in both cases, after the block above, so their
                    // position in the list, and with it the tie-breaking in
                    // BepaalHoogsteNettoInkomen, depends on which branch ran.
                    csvBVV005AddList.AddTInkomen2Auto(lstSchInkomen, Inv.schInkWerkZonderAfzVG, Inv.schInkWerkZonderAfzVGEx);
                    csvBVV005AddList.AddTInkomen2(lstSchInkomen, Inv.schInkZW, Inv.schInkZWEx);
                    csvBVV005AddList.AddTInkomen2(lstSchInkomen, Inv.schInkPensioen, Inv.schInkPensioenEx);
                    csvBVV005AddList.AddTInkomen2(lstSchInkomen, Inv.schInkOverigeNettoZonderAfzVG, Inv.schInkOverigeNettoZonderAfzVGEx);
                    csvBVV005AddList.AddTInkomen3(lstSchInkomen, Inv.schInkLoonbestanddelen, Inv.schInkLoonbestanddelenEx);
                    csvBVV005AddList.AddTInkomen3(lstSchInkomen, Inv.schInkPartnerAlimentatie, Inv.schInkPartnerAlimentatieEx);
                    csvBVV005AddList.AddTInkomen(lstSchInkomen, Inv.schInkHeffingskortingen);
                    csvBVV005AddList.AddTInkomen(lstSchInkomen, Inv.schInkBelastingteruggaven);
                    csvBVV005AddList.AddTInkomen(lstSchInkomen, Inv.schInkNettoOverige);
                    csvBVV005AddList.AddTInkomen(lstSchInkomen, Inv.schInkKinderAlimentatie);
                    csvBVV005AddList.AddTInkomen(lstSchInkomen, Inv.schInkGeschatteEindejaarsuitkering);

                    // -1 when the debtor list is empty; the loop only indexes with it on paths
                    // where the debtor list is known to be non-empty.
                    schHoogsteInkomenIdx = BepaalHoogsteNettoInkomen(lstSchInkomen);
                    csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar index hoogste inkomen: " + schHoogsteInkomenIdx.ToString(), false);

                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Partner inkomen", false);

                        // Same summing rule and same helper sequence as for the debtor, fed with
                        // the partner's fields and VTLB.Vs.Uit.inkParVakantiegeld.
                        if (VTLB.Vs.Uit.berGebruikteBerekeningsVersie > 20230101 && (Inv.parInkWWB > 0 || Inv.parInkWWEx.Netto > 0))
                        {
                            csvBVVAlg.Log(LogPrefix + "Algemeen - Partner Uitkering PW gevuld (" + Inv.parInkWWB.ToString() + "). berekeningsVersie " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString(), false);
                            Double dInkomenRaw = 0, dInkomenRawEx = 0;
                            Double dInkomenVakantiegeld = 0, dInkomenPeriodiek = 0, dInkomenExtra = 0;
                            dInkomenRaw = Inv.parInkWerk + Inv.parInkWW + Inv.parInkAOW + Inv.parInkANW + Inv.parInkWWB + Inv.parInkWAO + Inv.parInkUitkeringOverige + Inv.parInkNettoOverigeVT;
                            dInkomenRawEx = Inv.parInkWerkEx.Netto + Inv.parInkWWEx.Netto + Inv.parInkAOWEx.Netto + Inv.parInkANWEx.Netto + Inv.parInkWWBEx.Netto + Inv.parInkWAOEx.Netto + Inv.parInkUitkeringOverigeEx.Netto + Inv.parInkNettoOverigeVTEx.Netto;
                            dInkomenPeriodiek = Inv.parInkWerkEx.ExtraPeriodiekSalaris + Inv.parInkWWEx.ExtraPeriodiekSalaris + Inv.parInkAOWEx.ExtraPeriodiekSalaris + Inv.parInkANWEx.ExtraPeriodiekSalaris + Inv.parInkWWBEx.ExtraPeriodiekSalaris + Inv.parInkWAOEx.ExtraPeriodiekSalaris + Inv.parInkUitkeringOverigeEx.ExtraPeriodiekSalaris + Inv.parInkNettoOverigeVTEx.ExtraPeriodiekSalaris;
                            dInkomenExtra = Inv.parInkWerkEx.Auto;
                            dInkomenVakantiegeld = VTLB.Vs.Uit.inkParVakantiegeld;

                            csvBVV005AddList.AddTInkomen2Separate(lstParInkomen, dInkomenRaw, dInkomenRawEx, dInkomenVakantiegeld, dInkomenPeriodiek, dInkomenExtra);
                        }
                        else
                        {
                            csvBVV005AddList.AddTInkomen1auto(lstParInkomen, Inv.parInkWerk, Inv.parInkWerkEx);

                            csvBVV005AddList.AddTInkomen1(lstParInkomen, Inv.parInkWW, Inv.parInkWWEx);
                            csvBVV005AddList.AddTInkomen1(lstParInkomen, Inv.parInkAOW, Inv.parInkAOWEx);
                            csvBVV005AddList.AddTInkomen1(lstParInkomen, Inv.parInkANW, Inv.parInkANWEx);
                            csvBVV005AddList.AddTInkomen1(lstParInkomen, Inv.parInkWWB, Inv.parInkWWBEx);
                            csvBVV005AddList.AddTInkomen1(lstParInkomen, Inv.parInkWAO, Inv.parInkWAOEx);
                            csvBVV005AddList.AddTInkomen1(lstParInkomen, Inv.parInkUitkeringOverige, Inv.parInkUitkeringOverigeEx);
                            csvBVV005AddList.AddTInkomen1(lstParInkomen, Inv.parInkNettoOverigeVT, Inv.parInkNettoOverigeVTEx);
                        }
                        csvBVV005AddList.AddTInkomen2Auto(lstParInkomen, Inv.parInkWerkZonderAfzVG, Inv.parInkWerkZonderAfzVGEx);
                        csvBVV005AddList.AddTInkomen2(lstParInkomen, Inv.parInkZW, Inv.parInkZWEx);
                        csvBVV005AddList.AddTInkomen2(lstParInkomen, Inv.parInkPensioen, Inv.parInkPensioenEx);
                        csvBVV005AddList.AddTInkomen2(lstParInkomen, Inv.parInkOverigeNettoZonderAfzVG, Inv.parInkOverigeNettoZonderAfzVGEx);
                        csvBVV005AddList.AddTInkomen3(lstParInkomen, Inv.parInkLoonbestanddelen, Inv.parInkLoonbestanddelenEx);
                        csvBVV005AddList.AddTInkomen3(lstParInkomen, Inv.parInkPartnerAlimentatie, Inv.parInkPartnerAlimentatieEx);
                        csvBVV005AddList.AddTInkomen(lstParInkomen, Inv.parInkHeffingskortingen);
                        csvBVV005AddList.AddTInkomen(lstParInkomen, Inv.parInkBelastingteruggaven);
                        csvBVV005AddList.AddTInkomen(lstParInkomen, Inv.parInkNettoOverige);
                        csvBVV005AddList.AddTInkomen(lstParInkomen, Inv.parInkKinderAlimentatie);
                        csvBVV005AddList.AddTInkomen(lstParInkomen, Inv.parInkGeschatteEindejaarsuitkering);

                        // -1 when the partner has no income entries; it is only used on passes
                        // where the partner list is known to be non-empty.
                        parHoogsteInkomenIdx = BepaalHoogsteNettoInkomen(lstParInkomen);
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Partner index hoogste inkomen: " + parHoogsteInkomenIdx.ToString(), false);
                    }
                    #endregion request

                    bSwapTussenSchuldEnPartner = false;
                    // Per pass, lstWieTeBeslag is the list whose highest income is garnished and
                    // which is sent as the debtor's income; lstWieHaarInkomenBehoud is the other
                    // person's list, sent as req.Partner, or null without a partner.
                    List<Vtlb.vBvvPortaal005.InkomstenverhoudingRequest> lstWieTeBeslag;
                    List<Vtlb.vBvvPortaal005.InkomstenverhoudingRequest> lstWieHaarInkomenBehoud;

                    // Both iAantalStappen and lElkeBerekening are changed inside the body: setting
                    // the counter to iAantalStappen, or lowering iAantalStappen to the current
                    // pass number, makes the current pass the last one, because the increment then
                    // moves past the bound.
                    for (int lElkeBerekening = 1; lElkeBerekening <= iAantalStappen; lElkeBerekening++)
                    {
                        iWelkeStap = lElkeBerekening;
                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "RequestHeader", false, false);
                        // Every pass gets fresh message and conversation ids and the current time,
                        // since the header object is shared between passes.
                        header.Metadata.BerichtId = Guid.NewGuid().ToString();
                        header.Metadata.ConversatieId = Guid.NewGuid().ToString();
                        header.Metadata.Tijdstip = DateTime.Now;

                        #region "Vul request"
                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "RequestContent", false, false);
                        req.Schuldenaar.Leefsituatie.LandIngeschreven = LandIngeschreven.u_woont_in_nederland;

                        // Cleared on each pass so institution data from an earlier pass is not
                        // sent again; only the person garnished in this pass can add it back.
                        req.Schuldenaar.VerblijfInInrichting = null;
                        if (!bSwapTussenSchuldEnPartner)
                        {
                            csvBVVAlg.Log(LogPrefix + "Schuldenaar gegevens gebruiken", false);
                            if (Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                            {
                                req.Schuldenaar.VerblijfInInrichting = new VerblijfInInrichting()
                                {
                                    SchuldenaarVerblijftInInrichting = true,
                                    KostenVerzorgingVerpleging = Convert.ToDecimal(Inv.schUitgKosteninrichting)
                                };
                            }
                        }
                        else
                        {
                            csvBVVAlg.Log(LogPrefix + "Partner gegevens gebruiken", false);
                            if (Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                            {
                                req.Schuldenaar.VerblijfInInrichting = new VerblijfInInrichting()
                                {
                                    SchuldenaarVerblijftInInrichting = true,
                                    KostenVerzorgingVerpleging = Convert.ToDecimal(Inv.parUitgKosteninrichting)
                                };
                            }
                        }
                        csvBVVAlg.Log(LogPrefix + "LandIngeschreven " + req.Schuldenaar.Leefsituatie.LandIngeschreven.ToString(), false);

                        //bepaal wie te beslag bevrijden
                        if (Inv.schPartnerAanwezig == TJaNee.jnJa)
                        {
                            // Without a swap the debtor is garnished and the partner kept; with a
                            // swap the roles are exchanged, so the partner's income is sent in the
                            // debtor position.
                            if (!bSwapTussenSchuldEnPartner)
                            {
                                lstWieTeBeslag = lstSchInkomen; lstWieHaarInkomenBehoud = lstParInkomen;
                            }
                            else
                            {
                                lstWieTeBeslag = lstParInkomen; lstWieHaarInkomenBehoud = lstSchInkomen;
                            }
                        }
                        else
                        {
                            // A swap without a partner has no list to garnish, so it is raised as
                            // an exception and ends in the outer catch as Succes false.
                            if (!bSwapTussenSchuldEnPartner)
                            {
                                lstWieTeBeslag = lstSchInkomen; lstWieHaarInkomenBehoud = null;
                            }
                            else
                                throw new Exception("Vtlb.vBVV005.BerekenBVV: stap " + iWelkeStap.ToString() + " - Partner berekening gevraagd maar geen partner aanwezig!");
                        }

                        // An empty garnish list skips the service call and goes to the no-income
                        // handling at the bottom of the loop.
                        if (lstWieTeBeslag.Count > 0)
                        {
                            //Vul te beslag bevrijden kolom
                            String BeslagObjectId = "";
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.BeslagObject", false, false);

                            // The highest income of the person garnished in this pass becomes the
                            // Beslagobject, referenced by its InkomenId.
                            if (!bSwapTussenSchuldEnPartner)
                            {
                                BeslagObjectId = lstWieTeBeslag[schHoogsteInkomenIdx].InkomenId;
                            }
                            else
                                BeslagObjectId = lstWieTeBeslag[parHoogsteInkomenIdx].InkomenId;

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.BeslagObject = " + BeslagObjectId, false, false);
                            // Item holds the id and ItemElementName states that it is an
                            // InkomenId, so the two are set together.
                            next = BeslagObjectId;
                            req.Beslagobject.ItemElementName = ItemChoiceType.InkomenId;
                            req.Beslagobject.Item = next;

                            //Vul te beslag bevrijden kolom
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.Schuldenaar.Inkomstenverhouding", false, false);
                            // The garnished person's whole list goes out as the debtor's income
                            // and the kept person's list as Partner; both arrays are rebuilt from
                            // the lists on each pass, so BvvBijInkomen values set on list entries
                            // after an earlier pass are included.
                            req.Schuldenaar.Inkomstenverhouding = new InkomstenverhoudingRequest[lstWieTeBeslag.Count];
                            req.Schuldenaar.Inkomstenverhouding = lstWieTeBeslag.ToArray();
                            // With no partner req.Partner is not assigned here.
                            if (lstWieHaarInkomenBehoud != null)
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.Partner", false, false);
                                req.Partner = new InkomstenverhoudingRequest[lstWieHaarInkomenBehoud.Count];
                                req.Partner = lstWieHaarInkomenBehoud.ToArray();
                            }

                            #endregion
                            #region "BERICHT AANROEPEN"

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "start aanroep vBvvPortaal", false, false);

                            // A blank URL argument falls back to csvBVVAlg.DEF_URLAzure005; the
                            // comparisons that follow only choose the log text, not how the call
                            // is made.
                            URLBurgerportaal = aURLBurgerportaal;
                            if (URLBurgerportaal.Trim() == "")
                            {
                                URLBurgerportaal = csvBVVAlg.DEF_URLAzure005;
                            }

                            if (URLBurgerportaal.Equals(csvBVVAlg.DEF_URLAzure005, StringComparison.CurrentCultureIgnoreCase)) csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling Azure API with subscription in header " + URLBurgerportaal, false, true);
                            else
                            if (URLBurgerportaal.Equals(csvBVVAlg.DEF_URLvBVV_005, StringComparison.CurrentCultureIgnoreCase)) csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling BVVPortal with certificate " + URLBurgerportaal, false, true);
                            else csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling other with subscription in header " + URLBurgerportaal, false, true);

                            // A new service client is created on every pass and gets the URL and
                            // the shared header just before the call.
                            BVVService testsvc = new BVVService();
                            
                            X509Certificate2 _xc = null;
                            if (_xc != null)
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Own Certificaat toevoegen", false, false);
                                testsvc.ClientCertificates.Add(_xc);
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Default credentials = false", false, false);
                                testsvc.UseDefaultCredentials = true;
                            }
                            else
                            {
                                // Runs the call with the credentials of the current security
                                // context from CredentialCache.DefaultCredentials.
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Default credentials = true", false, false);
                                testsvc.UseDefaultCredentials = true;
                                testsvc.Credentials = CredentialCache.DefaultCredentials;
                            }

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "URL vullen:" + URLBurgerportaal, false, false);
                            testsvc.Url = URLBurgerportaal;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Header vullen", false, false);
                            testsvc.RequestHeaderValue = header;

                            VBVVRekenmoduleResponse reponse = null;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "System.Net.ServicePointManager.SecurityProtocol=" + System.Net.ServicePointManager.SecurityProtocol.ToString(), false, false);
                            // Sets the process-wide allowed protocols to TLS 1.2 and 1.3 before
                            // each call, replacing the earlier setting for every connection the
                            // process opens through ServicePointManager; the old and new values
                            // are both logged.
                            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "System.Net.ServicePointManager.SecurityProtocol=" + System.Net.ServicePointManager.SecurityProtocol.ToString(), false, false);

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "submitBerekenBVV", false, false);
                            try
                            {
                                // A failed call is caught here and ends the loop after this pass.
                                // Resp then keeps Succes=false and this error text.
                                reponse = testsvc.submitBerekenBVV(req);
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "After submitBerekenBVV", false, false);
                            }
                            catch (Exception ex)
                            {
                                Resp.Succes = false;
                                // Same code, tab, level, tab, text layout that Vertaal produces,
                                // followed by the last request and response text kept by
                                // csvBVVAlg.
                                Resp.Meldingen = "00000" + "\t" + "fout" + "\t" + "BerekenBVV - Stap " + iWelkeStap.ToString() + "- Exception" + csvBVVAlg.sSaveLocation + " " + ex.Message + "\nLast request: '" + csvBVVAlg.txtLastRequest + "\nLast response: '" + csvBVVAlg.txtLastResponse + "\n";
                                lElkeBerekening = iAantalStappen;

                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "BerekenBVV - Exception" + csvBVVAlg.sSaveLocation, true, false);
                                // Logs the message of the exception and of every inner exception,
                                // outermost first.
                                while (ex != null)
                                {
                                    csvBVVAlg.Log(LogPrefix + ex.Message, true);
                                    ex = ex.InnerException;
                                }
                                csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastRequest, true);
                                csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastResponse, true);
                            }
                            // A null reply without an exception only logs and leaves Resp as it
                            // is; the loop then goes on to the next planned pass.
                            if (reponse != null)
                            {
                                Boolean ReponseSucces = false;
                                decimal BvvGecorrigeerd95Procent; BvvGecorrigeerd95Procent = default(decimal);
                                decimal BvvGecorrigeerd95ProcentPartner; BvvGecorrigeerd95ProcentPartner = default(decimal);
                                String ReponseMeldingen = "";
                                Boolean ReponseWoonlastenGecorrigeerd = false;
                                decimal BvvWoonlastenCorrectieTijdelijk; BvvWoonlastenCorrectieTijdelijk = default(decimal);
                                decimal BvvWoonlastenCorrectiePermanent; BvvWoonlastenCorrectiePermanent = default(decimal);

                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse", false, false);
                                // Without a Resultaat the pass counts as failed, since
                                // ReponseSucces stays false.
                                if (reponse.Resultaat != null)
                                {
                                    ReponseSucces = reponse.Resultaat.Succes;
                                    if (reponse.Resultaat.Meldingen != null)
                                    {
                                        // Vertaal changes the Meldingen array in place, so the log
                                        // lines below show the rewritten descriptions.
                                        ReponseMeldingen = Vertaal(reponse.Resultaat.Meldingen);
                                        for (int j = 0; j <= (reponse.Resultaat.Meldingen.Length - 1); j++)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Melding " + reponse.Resultaat.Meldingen[j].Code.ToString() + "-" + reponse.Resultaat.Meldingen[j].Omschrijving, false, false);
                                        }
                                    }
                                    // Housing counts as corrected only for a successful reply
                                    // whose temporary increase is specified and above zero; the
                                    // temporary and permanent amounts are each taken only when
                                    // specified, else they stay 0.
                                    ReponseWoonlastenGecorrigeerd = ReponseSucces && reponse.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijkSpecified && reponse.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijk > decimal.Zero;
                                    if (ReponseSucces && reponse.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijkSpecified) BvvWoonlastenCorrectieTijdelijk = reponse.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijk;
                                    if (ReponseSucces && reponse.OverigeInformatie.VerhogingBvvVanwegeWoonkostenPermanentSpecified) BvvWoonlastenCorrectiePermanent = reponse.OverigeInformatie.VerhogingBvvVanwegeWoonkostenPermanent;
                                }
                                // Two amounts are read: BvvSchuldenaar, the result for the person
                                // in the debtor position of this pass, and
                                // ToegepastDeelVanDeBvvMaandbedrag, stored in
                                // BvvGecorrigeerd95ProcentPartner and used only to fill
                                // BvvBijInkomen for a later pass.
                                if (ReponseSucces && reponse.BerekendeBvv != null)
                                {
                                    csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BerekendeBvv", false, false);
                                    if (reponse.BerekendeBvv.BvvSchuldenaar != null)
                                    {
                                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BerekendeBvv.BvvSchuldenaar", false, false);
                                        if (reponse.BerekendeBvv.BvvSchuldenaar.BvvSchuldenaarSpecified)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Bvv schuldenaar (Bvv Gecorrigeerd95 Procent) = " + reponse.BerekendeBvv.BvvSchuldenaar.BvvSchuldenaar.ToString(), false, false);
                                            BvvGecorrigeerd95Procent = reponse.BerekendeBvv.BvvSchuldenaar.BvvSchuldenaar;
                                        }
                                    }
                                    if (reponse.BerekendeBvv.BvvToegepast != null)
                                    {
                                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BvvToegepast", false, false);
                                        if (reponse.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen != null)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BvvToegepastRegulierInkomen", false, false);
                                            if (reponse.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedragSpecified)
                                            {
                                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Bvv toegepast deel = " + reponse.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedrag.ToString(), false, false);
                                                BvvGecorrigeerd95ProcentPartner = reponse.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedrag;
                                            }
                                        }
                                    }

                                }
                                // Successful passes are handled by pass number: pass 1 is the
                                // debtor, pass 2 the partner in the debtor position, pass 3 the
                                // debtor again with the partner's applied part attached.
                                if (ReponseSucces)
                                {
                                    if (iWelkeStap == 1)
                                    {
                                        // No partner: the single pass gives the final response.
                                        if (iAantalStappen == 1)
                                        {
                                            //geen partner aanwezige, iklaar
                                            Resp.Succes = ReponseSucces;
                                            Resp.WoonlastenGecorrigeerd = ReponseWoonlastenGecorrigeerd;
                                            Resp.Meldingen = ReponseMeldingen;
                                            Resp.BvvGecorrigeerd95Procent = decimal.ToDouble(BvvGecorrigeerd95Procent);
                                            Resp.BvvGecorrigeerd95ProcentSpecified = true;
                                            Resp.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(BvvWoonlastenCorrectieTijdelijk);
                                            Resp.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(BvvWoonlastenCorrectiePermanent);
                                        }
                                        else
                                        {
                                            // Debtor in an institution and partner not: the run
                                            // stops after this pass, with the partner's amount set
                                            // to 0.
                                            if (Inv.schOpgenomenInInrichting == TJaNee.jnJa && Inv.parOpgenomenInInrichting == TJaNee.jnNee)
                                            {
                                                // schuldenaar in een inrichting en partner niet, BVV partner altijd 0
                                                iAantalStappen = 1;
                                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Schuldenaar in een inrichting en partner niet, BVV partner 0", false, false);
                                                Resp.Succes = ReponseSucces;
                                                Resp.WoonlastenGecorrigeerd = ReponseWoonlastenGecorrigeerd;
                                                Resp.Meldingen = ReponseMeldingen;
                                                Resp.MeldingenPartner = "";
                                                Resp.BvvGecorrigeerd95Procent = decimal.ToDouble(BvvGecorrigeerd95Procent);
                                                Resp.BvvGecorrigeerd95ProcentSpecified = true;
                                                Resp.BvvGecorrigeerd95ProcentPartner = 0;
                                                Resp.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                                Resp.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(BvvWoonlastenCorrectieTijdelijk);
                                                Resp.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(BvvWoonlastenCorrectiePermanent);
                                            }
                                            else
                                            {
                                                // The partner has income, so a swapped partner pass
                                                // follows.
                                                if (lstWieHaarInkomenBehoud != null && lstWieHaarInkomenBehoud.Count > 0)
                                                {
                                                    //partner berekening en partner heeft inkomsten, 2e berekening maken
                                                    bSwapTussenSchuldEnPartner = true;
                                                    // Both in an institution: the plan shrinks to two
                                                    // passes, the debtor figures are stored now and
                                                    // Succes is left for pass 2 to set; no BvvBijInkomen
                                                    // is attached.
                                                    if (Inv.schOpgenomenInInrichting == TJaNee.jnJa && Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                                                    {
                                                        iAantalStappen = 2;
                                                        Resp.WoonlastenGecorrigeerd = ReponseWoonlastenGecorrigeerd;
                                                        Resp.Meldingen = ReponseMeldingen;
                                                        Resp.BvvGecorrigeerd95Procent = decimal.ToDouble(BvvGecorrigeerd95Procent);
                                                        Resp.BvvGecorrigeerd95ProcentSpecified = true;
                                                        Resp.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(BvvWoonlastenCorrectieTijdelijk);
                                                        Resp.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(BvvWoonlastenCorrectiePermanent);
                                                    }
                                                    else
                                                    {
                                                        // Otherwise this pass's applied part is attached to
                                                        // the debtor's highest income, marked specified only
                                                        // when above zero, so pass 2 sends it inside
                                                        // req.Partner: an applied part of 250 gives
                                                        // BvvBijInkomen 250 with Specified true, while 0
                                                        // leaves Specified false.
                                                        lstSchInkomen[schHoogsteInkomenIdx].HoogteInkomenRequest.BvvBijInkomen = BvvGecorrigeerd95ProcentPartner;
                                                        lstSchInkomen[schHoogsteInkomenIdx].HoogteInkomenRequest.BvvBijInkomenSpecified = lstSchInkomen[schHoogsteInkomenIdx].HoogteInkomenRequest.BvvBijInkomen > decimal.Zero;
                                                    }
                                                }
                                                else
                                                {
                                                    //partner berekening en partner heeft GEEN inkomsten, 1 berekening maken
                                                    iAantalStappen = 1;
                                                    csvBVVAlg.Log(iWelkeStap, LogPrefix + "Partner heeft geen inkomen, BVV partner 0", false, false);
                                                    Resp.Succes = ReponseSucces;
                                                    Resp.WoonlastenGecorrigeerd = ReponseWoonlastenGecorrigeerd;
                                                    Resp.Meldingen = ReponseMeldingen;
                                                    Resp.MeldingenPartner = "";
                                                    Resp.BvvGecorrigeerd95Procent = decimal.ToDouble(BvvGecorrigeerd95Procent);
                                                    Resp.BvvGecorrigeerd95ProcentSpecified = true;
                                                    Resp.BvvGecorrigeerd95ProcentPartner = 0;
                                                    Resp.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                                    Resp.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(BvvWoonlastenCorrectieTijdelijk);
                                                    Resp.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(BvvWoonlastenCorrectiePermanent);
                                                }
                                            }
                                        }
                                    }
                                    else
                                        if (iWelkeStap == 2)
                                    {
                                        // In a three-pass run, pass 2 removes the debtor's
                                        // attachment again and moves this pass's applied part onto
                                        // the partner's highest income, so pass 3 recomputes the
                                        // debtor with it; Succes stays unset until pass 3.
                                        if (iAantalStappen == 3)
                                        {
                                            bSwapTussenSchuldEnPartner = false;
                                            lstSchInkomen[schHoogsteInkomenIdx].HoogteInkomenRequest.BvvBijInkomen = decimal.Zero;
                                            lstSchInkomen[schHoogsteInkomenIdx].HoogteInkomenRequest.BvvBijInkomenSpecified = false;
                                            lstParInkomen[parHoogsteInkomenIdx].HoogteInkomenRequest.BvvBijInkomen = BvvGecorrigeerd95ProcentPartner;
                                            lstParInkomen[parHoogsteInkomenIdx].HoogteInkomenRequest.BvvBijInkomenSpecified = lstParInkomen[parHoogsteInkomenIdx].HoogteInkomenRequest.BvvBijInkomen > decimal.Zero;
                                        }
                                        else
                                        {
                                            // In a two-pass run this is the last pass, so success
                                            // and the housing figures come from it while Meldingen
                                            // keeps the text set on pass 1.
                                            Resp.Succes = ReponseSucces;
                                            Resp.WoonlastenGecorrigeerd = ReponseWoonlastenGecorrigeerd;
                                            Resp.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(BvvWoonlastenCorrectieTijdelijk);
                                            Resp.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(BvvWoonlastenCorrectiePermanent);
                                        }
                                        // In both cases the amount computed for the partner in the
                                        // debtor position becomes the partner's result, together
                                        // with this pass's messages.
                                        Resp.BvvGecorrigeerd95ProcentPartner = decimal.ToDouble(BvvGecorrigeerd95Procent);
                                        Resp.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                        Resp.MeldingenPartner = ReponseMeldingen;
                                    }
                                    else
                                    {
                                        // Pass 3 supplies the final debtor figures, computed with
                                        // the partner's applied part attached, and sets Succes.
                                        Resp.Succes = ReponseSucces;
                                        Resp.WoonlastenGecorrigeerd = ReponseWoonlastenGecorrigeerd;
                                        Resp.Meldingen = ReponseMeldingen;
                                        Resp.BvvGecorrigeerd95Procent = decimal.ToDouble(BvvGecorrigeerd95Procent);
                                        Resp.BvvGecorrigeerd95ProcentSpecified = true;
                                        Resp.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(BvvWoonlastenCorrectieTijdelijk);
                                        Resp.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(BvvWoonlastenCorrectiePermanent);
                                    }
                                }
                                else
                                {
                                    // A failed reply stops the run: its messages go to the partner
                                    // or debtor field depending on whose income was garnished in
                                    // this pass, and the counter is pushed to the end.
                                    csvBVVAlg.Log(LogPrefix + "res.resultaat == null of res.resultaat.succes == false", false);
                                    Resp.Succes = ReponseSucces;
                                    if (bSwapTussenSchuldEnPartner) Resp.MeldingenPartner = ReponseMeldingen;
                                    else Resp.Meldingen = ReponseMeldingen;
                                    lElkeBerekening = iAantalStappen;
                                }
                            }
                            else
                            {
                                //niks terug gekregen, response is niet gevuld
                                csvBVVAlg.Log(LogPrefix + "reponse==null", false);
                            }
                            #endregion

                        }
                        else
                        {
                            // inkomensbron is blank, BVV is dus 0
                            if (iWelkeStap == 1)
                            {
                                // Pass 1 found no debtor income: the debtor amount becomes 0 with
                                // an informatie line instead of a service result.
                                Resp.Meldingen = "00000" + "\t" + "informatie" + "\t" + "Geen inkomsten voor beslagvrije voet schuldenaar gevonden.";
                                Resp.BvvGecorrigeerd95Procent = 0;
                                Resp.BvvGecorrigeerd95ProcentSpecified = true;
                                csvBVVAlg.Log(LogPrefix + "Geen inkomsten voor beslagvrije voet schuldenaar gevonden " + csvBVVAlg.sSaveLocation, true);
                                if (iAantalStappen == 1) //geen partner, klaar
                                {
                                    Resp.Succes = true;
                                }
                                else //partner aanwezig, eerst die berekening nog doen
                                {
                                    // A partner with income turns the plan into two passes; pass 2
                                    // computes the partner in the debtor position, sent with the
                                    // empty debtor list as Partner, and sets Succes and the
                                    // partner figures through the two-pass branch above.
                                    if (lstWieHaarInkomenBehoud != null && lstWieHaarInkomenBehoud.Count > 0)
                                    {
                                        // 2 berekeningen maken: eerst hoogste inkomte naar partner dan andersom (hoogste naar schuld)
                                        iAantalStappen = 2;
                                        bSwapTussenSchuldEnPartner = true;
                                    }
                                    else
                                    {
                                        // partner heeft geen inkomenstuklaar
                                        iWelkeStap = iAantalStappen;
                                        Resp.Succes = true;
                                        Resp.MeldingenPartner = "00000" + "\t" + "informatie" + "\t" + "Geen inkomsten voor beslagvrije voet partner gevonden.";
                                        Resp.BvvGecorrigeerd95ProcentPartner = 0;
                                        Resp.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                        csvBVVAlg.Log(LogPrefix + "Geen inkomsten voor beslagvrije voet partner gevonden " + csvBVVAlg.sSaveLocation, true);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Anything thrown outside the service call, including the missing-partner case
                    // above, replaces Meldingen with one fout line; figures set on earlier passes
                    // stay in Resp.
                    Resp.Succes = false;
                    Resp.Meldingen = "00000" + "\t" + "fout" + "\t" + "BerekenBVV-Exception" + csvBVVAlg.sSaveLocation + " " + ex.Message;
                    csvBVVAlg.Log(LogPrefix + "BerekenBVV-Exception" + csvBVVAlg.sSaveLocation, true);
                    csvBVVAlg.Log(LogPrefix + ex.Message, true);
                    csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastRequest, true);
                    csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastResponse, true);
                }
                csvBVVAlg.Log(LogPrefix + "response.Succes - " + Resp.Succes.ToString(), false);

                return (Resp);
            }
            finally
            {
                // Runs on every exit from the try, so each entry log line gets its matching exit
                // line and the indent is restored.
                csvBVVAlg.Unindent();
                csvBVVAlg.Log("<-" + ss, false);
            }
        }
    }
}
