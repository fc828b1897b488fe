/*
 * Builds requests for an external beslagvrije voet (BVV) calculation service from a VTLB input
 * record, and folds the service answers into one VtlbVBVVResponse. BerekenBVV first fills in the
 * debtor's living situation and housing costs. It then builds the income lists of the debtor and,
 * when there is a partner, of the partner, and notes in each list the index of its highest entry,
 * found by BepaalHoogsteNettoInkomen. After that it runs up to three rounds on one shared request
 * object: debtor, then partner, then debtor again. Between rounds, the amount applied in one round
 * is written onto the other person's highest income entry. Vertaal rewrites the service messages
 * into the text stored in the response. The method reads and writes shared state on csvBVVAlg and
 * VTLB.Vs, and these static fields.
 */
using System;
using Vtlb.vBvvPortaal006;

namespace Vtlb.vBVV
{
    /// <summary>
    /// Holds no per-instance data, so every instance shares the two static fields below. Calls on
    /// different instances therefore read and write the same URL and round number.
    /// </summary>
    internal class VtlbvBVV006
    {
        // ReSharper disable once InconsistentNaming
        private static readonly string LogPrefix = "006 ";
        /// <summary>
        /// Set again in every round from the aURLBurgerportaal argument, so a value from an earlier
        /// call never survives into the next service call.
        /// </summary>
        private static string URLBurgerportaal = "";
        /// <summary>
        /// Number of the round being run (1 to 3). It is passed to the round-aware log calls and
        /// read by the zero-income branch. Because it is static, it is shared by every instance.
        /// </summary>
        private static int iWelkeStap;
        
        #region construct

        /// <summary>
        /// Only logs entry and exit; all the work happens in BerekenBVV.
        /// </summary>
        public VtlbvBVV006()
        {
            csvBVVAlg.Log("->VtlbvBVV006", false);
            csvBVVAlg.Log("<-VtlbvBVV006", false);
        }

        #endregion;

        #region private

        /// <summary>
        /// Returns the index of the first entry with the largest HoogteInkomenRequest.Item, or -1
        /// for an empty list. Ties keep the earlier entry: for items 800, 1200 and 1200 the result
        /// is 1. BerekenBVV only uses the index after checking that the list is not empty.
        /// </summary>
        private int BepaalHoogsteNettoInkomen(System.Collections.Generic.List<vBvvPortaal006.InkomstenverhoudingRequest> lstInkomen)
        {
            int vi = -1;
            // This start value is never compared on its own, because the i == 0 test below always
            // takes the first entry.
            decimal vkHoogste = decimal.MinusOne;

            for (int i = 0; i <= lstInkomen.Count - 1; i++)
            {
                // The i == 0 test makes the first entry the start candidate even when its amount
                // is negative. Without it, an amount below -1 could never be picked.
                if (i == 0 || lstInkomen[i].HoogteInkomenRequest.Item > vkHoogste)
                {
                    vkHoogste = lstInkomen[i].HoogteInkomenRequest.Item;
                    vi = i;
                }
            }

            return vi;
        }

        #endregion;

        #region Interne functies

        /// <summary>
        /// Rewrites the descriptions of known message codes in the passed array itself, then joins
        /// all messages into one text with one line per message: code, a tab, the level and a tab
        /// only for errors, then the description. A null array gives an empty string. Because the
        /// array is changed in place, the caller's later log loop shows the rewritten texts.
        /// </summary>
        private string Vertaal(vBvvPortaal006.Melding[] vertalen)
        {
            string vResult = "";
            
            if (vertalen != null)
            {
                for (int vi = 0; vi <= vertalen.Length - 1; vi++)
                {
                    // Codes not listed here keep the description the service sent. Codes 20001,
                    // 10021 and 10093 get a fixed text in place of theirs.
                    switch (vertalen[vi].Code)
                    {
                        case "20001": vertalen[vi].Omschrijving = "Woonlasten overstijgen drempelbedrag correctie niet."; break;
                        case "20003":
                        case "20020":
                            {
                                // Keeps the part from the first colon on and puts a fixed prefix
                                // in front of it. For "Norm: 1234,00" the result is "Norminkomen
                                // voor huurtoeslag is: 1234,00". With no colon (-1), or a colon in
                                // first position (0), the text is left as it was.
                                var viPos = vertalen[vi].Omschrijving.IndexOf(':');
                                if (viPos > 0)
                                    vertalen[vi].Omschrijving = "Norminkomen voor huurtoeslag is" + vertalen[vi].Omschrijving.Substring(viPos);
                                break;
                            }
                        case "20006":
                        case "20021":
                            {
                                // Same colon rule as above, with the housing-threshold prefix. For
                                // example "X: 450" becomes "Drempelbedrag voor woonlasten is:
                                // 450".
                                var viPos = vertalen[vi].Omschrijving.IndexOf(':');
                                if (viPos > 0)
                                    vertalen[vi].Omschrijving = "Drempelbedrag voor woonlasten is" + vertalen[vi].Omschrijving.Substring(viPos);
                                break;
                            }
                        case "10021":
                            vertalen[vi].Omschrijving = "Beslagvrije voet op basis van inrichtingsnorm."; break;
                        case "10093": 
                            vertalen[vi].Omschrijving = "De hoge woonlasten zijn niet meegenomen in de berekening van de BVV, omdat de berekening niet is gemaakt in de termijn waarbinnen verhoging mogelijk is.";
                            break;
                    }

                    // The tab and newline layout matches the "00000\tfout\t..." and
                    // "00000\tinformatie\t..." strings that BerekenBVV writes itself, so all
                    // Meldingen texts share one format.
                    vResult += vertalen[vi].Code + "\t";
                    // Only the error level is written out. Messages at other levels go straight
                    // from the code to the description.
                    if (vertalen[vi].Niveau == vBvvPortaal006.MeldingNiveau.fout) vResult += vertalen[vi].Niveau + "\t";
                    vResult += vertalen[vi].Omschrijving + "\n";
                }
            }

            return vResult;
        }

        #endregion

        /// <summary>
        /// Turns the input record into up to three service calls and returns the combined result.
        /// The returned response never throws to the caller: a failure is reported through Succes =
        /// false and an error line in Meldingen. iKindAfhankelijkAantal only chooses the living
        /// situation. An empty aURLBurgerportaal falls back to the default Azure URL.
        /// </summary>
        public VtlbVBVVResponse BerekenBVV(VTLB.TInvoerRecord Inv, int iKindAfhankelijkAantal, string aURLBurgerportaal, bool dbgLog)
        {
            #region Log

            // The prefix carries the calculation version in use and the build date, so the entry
            // and exit log lines can be matched to a build. The Replace call strips any CRLF pairs
            // so the prefix stays on one log line.
            string vLogPrefix = "VtlbvBVV006.BerekenBVV " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie + " (build=" + VTLB.Properties.Resources.Builddate + ")";
            vLogPrefix = vLogPrefix.Replace("\r\n", string.Empty);

            // Turns csvBVVAlg logging on or off from the local log setting before the first Log
            // call of this run.
            csvBVVAlg.CheckLogging(VelsaLio.kLocalLog.IsLoggingActive());
            csvBVVAlg.Log("->" + vLogPrefix, false);
            // Sets the subscription value on the shared csvBVVAlg state for this run. Any code
            // that reads ActiveSubscribtion after this point sees the value for version 006.
            csvBVVAlg.ActiveSubscribtion = csvBVVAlg.DEF_AzureSubscriptionValue006;

            #endregion
            /*             
            ==================================
                       Aanroep
            ==================================
              
            Doel: Clientservice voor bvv

            - Opgaven maken voor aanroep burgeportaal
            - Definitieve beslagvrijevoet berekenen
            ==================================
          .*/


            csvBVVAlg.Indent();
            // The finally block undoes the Indent above and writes the exit log line, also when an
            // exception escapes.
            try
            {
                // Starts out as a failure with empty messages and zero housing corrections. Each
                // path below fills only the fields it knows, so fields it does not touch keep
                // these defaults.
                var response = new VtlbVBVVResponse
                                   {

                                       Succes = false,
                                       BvvGecorrigeerd95ProcentSpecified = false,
                                       BvvGecorrigeerd95ProcentPartnerSpecified = false,
                                       WoonlastenGecorrigeerd = false,

                                       Meldingen = "",
                                       MeldingenPartner = "",

                                       BvvWoonlastenCorrectiePermanent = 0D,
                                       BvvWoonlastenCorrectieTijdelijk = 0D
                                   };
                try
                {
                    var iBerekeningenAantal = 1;
                    // One round with no partner. With a partner, three rounds are planned: debtor,
                    // partner, debtor again. Branches inside the loop lower this count to end
                    // early.
                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa) iBerekeningenAantal = 3;

                    // Stays -1 until it is filled from the debtor list. It picks the debtor's
                    // Beslagobject and the debtor entry that carries BvvBijInkomen.
                    var iMetPartnerAntwoordIndex = -1;  // indien partner, kijk naar inkomen schuldenaar bij bepaling inkomen burgerportaal
                    // Stays -1 unless there is a partner. It is filled from the partner list and
                    // indexes only objPartnerInkomen.
                    var iMetSchuldenaarAntwoordIndex = -1;  // indien partner, kijk naar inkomen partner bij bepaling inkomen burgerportaal

                    // header opvullen
                    csvBVVAlg.Log(LogPrefix + "Algemeen - RequestHeader", false);
                    // Built once and reused by every round. Only the Metadata IDs and timestamp
                    // are renewed per round.
                    var header = new vBvvPortaal006.RequestHeader //RequestHeader
                                     {
                                         Metadata = new vBvvPortaal006.Metadata(),
                                         Afzender = new vBvvPortaal006.Afzender(),
                                     };
                    header.Afzender.RequestorId = csvBVVAlg.DEF_SNG_Aansluitcode;
                    csvBVVAlg.Log(LogPrefix + "  header.Afzender.RequestorId=" + header.Afzender.RequestorId, false);

                    csvBVVAlg.Log(LogPrefix + "Algemeen - Request content", false);
                    // One request object is shared by all rounds. Fields set in an earlier round
                    // stay in place unless a later round overwrites them.
                    var req = new vBvvPortaal006.VBVVRekenmoduleRequest();
                    object obj = new object();
                    req.Beslagobject = new vBvvPortaal006.BeslagobjectRequest();

                    // The reference date is the calculation version that the rule set puts in the
                    // input for this call. It is sent only when set. Otherwise the service gets no
                    // PeildatumBerekening.
                    var requestPeilDatum = new VelsaLio.kDateTime(Inv.berBerekeningsversie);
                    if (requestPeilDatum.Datum > 0)
                    {
                        req.PeildatumBerekening = requestPeilDatum.Date;
                        req.PeildatumBerekeningSpecified = true;
                        csvBVVAlg.Log(LogPrefix + "Algemeen - req.PeildatumBerekening=" + req.PeildatumBerekening.ToString("dd-MM-yyyy"), false);
                    }
                    else
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - req.PeildatumBerekening NOT Specified", false);
                    }

                    // The debtor part of the request. In a partner round this same part carries
                    // the partner's income and institution data.
                    req.Schuldenaar = new vBvvPortaal006.SchuldenaarRequest();
                    req.Schuldenaar.Leefsituatie = new vBvvPortaal006.LeefsituatieRequest();

                    // Mapping: children with no partner gives alleenstaand_met_kinderen; a partner
                    // with zero children gives gehuwd_zonder_kinderen; a partner with children
                    // gives gehuwd_met_kinderen. Every other combination, including no children
                    // and no partner, gives alleenstaand_zonder_kinderen.
                    if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnNee)
                        req.Schuldenaar.Leefsituatie.Leefsituatie = vBvvPortaal006.Leefsituatie.alleenstaand_met_kinderen;
                    else if (iKindAfhankelijkAantal == 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                        req.Schuldenaar.Leefsituatie.Leefsituatie = vBvvPortaal006.Leefsituatie.gehuwd_zonder_kinderen;
                    else if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                        req.Schuldenaar.Leefsituatie.Leefsituatie = vBvvPortaal006.Leefsituatie.gehuwd_met_kinderen;
                    else
                        req.Schuldenaar.Leefsituatie.Leefsituatie = vBvvPortaal006.Leefsituatie.alleenstaand_zonder_kinderen;
                    csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Leefsituatie " + req.Schuldenaar.Leefsituatie.Leefsituatie, false);

                    csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Leefsituatie.Woonland", false);
                    req.Schuldenaar.Leefsituatie.Woonland = "6030";

                    // Bepalen eindedatum periode waarbinnen woonkosten mogen worden verhoogd
                    if (Inv.algUitgHuur > 0 || Inv.algUitgHypotheek_Erfpacht > 0)
                    {
                        // Housing information is only sent when rent or mortgage costs are above
                        // zero. Otherwise WoningInformatie stays null.
                        req.Schuldenaar.WoningInformatie = new vBvvPortaal006.WoningInformatieRequest();
                        // The end date of the period in which housing costs may be raised is only
                        // sent when the calculation version is numerically above 20230101.
                        if (VTLB.Vs.Uit.berGebruikteBerekeningsVersie >20230101)
                        {
                            csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - EinddatumWoonkostenVerhoging berekeningsversie " + (VTLB.Vs.Uit.berGebruikteBerekeningsVersie), false);

                            // The length of the period in months, with the fraction cut off: a
                            // parameter value of 6.9 gives 6 months.
                            var lWonkostenHogerDoorgaanMaanden = (int)System.Math.Truncate(VTLB.Vs.Parameter[90]);
                            csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - EinddatumWoonkostenVerhoging duur=" + (lWonkostenHogerDoorgaanMaanden), false);

                            var oStart = new VelsaLio.kDateTime();
                            var oEind = new VelsaLio.kDateTime();
                            // A start date of zero means none was entered. This one reads the
                            // global VTLB.Vs.Inv, not the Inv argument.
                            if (VTLB.Vs.Inv.algUitgStartCorrectieWoonlasten == 0) 
                            {
                                csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - geen startdatum correctie woonlasten opgegeven", false);
                                // Clears the stored correction window in the shared output, so an
                                // earlier run's window is not reported.
                                VTLB.Vs.Uit.bvvWoonlastenStartCorrectie = 0;
                                VTLB.Vs.Uit.bvvWoonlastenEindeCorrectie = 0;
                                // Start and end both become the day before the request's reference
                                // date, so the service gets an end date that has already passed.
                                oStart.Date = req.PeildatumBerekening.AddDays(-1); // Als de peildatum van de berekening (vanaf moment van opvragen bvv) invalt in de periode waarbinnen woonkosten mogen worden verhoogd doorberekenen naar periode waarbinnen woonkosten verhoogd mogen worden                                
                                oEind.Date = oStart.Date;
                            }
                            else
                            {
                                // The end date is the start plus the period, minus one day.
                                // Example: a start of 15 March with 6 months gives 15 September,
                                // then 14 September.
                                oStart.Datum = VTLB.Vs.Inv.algUitgStartCorrectieWoonlasten;
                                oEind.Date = oStart.Date;
                                oEind.Date = oEind.Date.AddMonths(lWonkostenHogerDoorgaanMaanden);
                                oEind.Date = oEind.Date.AddDays(-1);

                                // controleer of de berekening niet berekend zou zijn in de closure
                                if (VTLB.Vs.Inv.berDatumBerekening < oStart.Datum || VTLB.Vs.Inv.berDatumBerekening > oEind.Datum)
                                {
                                    csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - gewenste berekeningsdatum valt niet in periode " + oStart.Datum.ToString() + " - " + oEind.Datum.ToString(), false);
                                }
                                else
                                {
                                    csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - gewenste berekeningsdatum valt in periode " + oStart.Datum.ToString() + " - " + oEind.Datum.ToString(), false);
                                }

                                // Stores the computed window in the shared output record for use
                                // after this call.
                                VTLB.Vs.Uit.bvvWoonlastenStartCorrectie = oStart.Datum;
                                VTLB.Vs.Uit.bvvWoonlastenEindeCorrectie = oEind.Datum;
                            }

                            req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhogingSpecified = true;
                            req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhoging = oEind.Date;
                            csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - req.Schuldenaar.Woninginformatie.EinddatumWoonkostenVerhoging " + req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhoging.ToString("dd-MM-yyyy"), false);
                        }

                        // Rent wins when both rent and mortgage are filled in. Service costs are
                        // added in either case: rent 700 and service costs 50 give Woonkosten 750.
                        if (Inv.algUitgHuur > 0)
                        {
                            csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.WoningInformatie.Woonkosten", false);
                            req.Schuldenaar.WoningInformatie.Woonkosten = System.Convert.ToDecimal(Inv.algUitgHuur + Inv.algUitgServiceKosten);

                            if (Inv.algUitgRechtOpHuurtoeslagGezienAardHuurwoning == VTLB.TJaNee.jnJa)
                                req.Schuldenaar.WoningInformatie.RechtOpHuurtoeslag = vBvvPortaal006.RechtOpHuurtoeslag.ja;
                            else 
                                req.Schuldenaar.WoningInformatie.RechtOpHuurtoeslag = vBvvPortaal006.RechtOpHuurtoeslag.nee;
                        }
                        else
                        {
                            csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.WoningInformatie.Woonkosten", false);
                            req.Schuldenaar.WoningInformatie.Woonkosten = System.Convert.ToDecimal(Inv.algUitgHypotheek_Erfpacht + Inv.algUitgServiceKosten);
                            // A mortgage or ground-lease home always goes out with no right to
                            // rent allowance.
                            req.Schuldenaar.WoningInformatie.RechtOpHuurtoeslag = vBvvPortaal006.RechtOpHuurtoeslag.nee;
                        }
                    }
                    // Inkomen voor deze aanvraag
                    // =================  inkomen

                    var objSchuldInkomen = new System.Collections.Generic.List<vBvvPortaal006.InkomstenverhoudingRequest>();
                    // Each person's income goes into its own list. In every round one list is sent
                    // as the debtor's income and the other as the partner's.
                    var objPartnerInkomen = new System.Collections.Generic.List<vBvvPortaal006.InkomstenverhoudingRequest>();

                    //***********************************************
                    //* Schuldenaar inkomen
                    //***********************************************
                    csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar inkomen", false);
                    // For versions above 20230101, and when the debtor has an WWB amount or a WW
                    // netto amount, the listed sources are summed into a single entry instead of
                    // one entry per source.
                    if (VTLB.Vs.Uit.berGebruikteBerekeningsVersie > 20230101 && (Inv.schInkWWB > 0 || Inv.schInkWWEx.Netto > 0))
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar Uitkering PW gevuld (" + Inv.schInkWWB + "). berekeningsVersie " + (VTLB.Vs.Uit.berGebruikteBerekeningsVersie), false);
                        // Gross, net and extra periodic amounts each cover the same eight sources.
                        // Example: work gross 1500 plus WWB gross 400 gives sBrutoMaand 1900.
                        var sBrutoMaand = System.Convert.ToDouble(Inv.schInkWerk + Inv.schInkWW + Inv.schInkAOW + Inv.schInkANW + Inv.schInkWWB + Inv.schInkWAO + Inv.schInkUitkeringOverige + Inv.schInkNettoOverigeVT);
                        var sNettoMaand = Convert.ToDouble(Inv.schInkWerkEx.Netto + Inv.schInkWWEx.Netto + Inv.schInkAOWEx.Netto + Inv.schInkANWEx.Netto + Inv.schInkWWBEx.Netto + Inv.schInkWAOEx.Netto + Inv.schInkUitkeringOverigeEx.Netto + Inv.schInkNettoOverigeVTEx.Netto);
                        var sEPBedrag = Convert.ToDouble(Inv.schInkWerkEx.ExtraPeriodiekSalaris + Inv.schInkWWEx.ExtraPeriodiekSalaris + Inv.schInkAOWEx.ExtraPeriodiekSalaris + Inv.schInkANWEx.ExtraPeriodiekSalaris + Inv.schInkWWBEx.ExtraPeriodiekSalaris + Inv.schInkWAOEx.ExtraPeriodiekSalaris + Inv.schInkUitkeringOverigeEx.ExtraPeriodiekSalaris + Inv.schInkNettoOverigeVTEx.ExtraPeriodiekSalaris);
                        // Only the Auto value of the work income goes into this argument. The
                        // other sources do not add to it.
                        var Box3 = Convert.ToDouble(Inv.schInkWerkEx.Auto);
                        var sBrutoTotaalVakantiegeld = VTLB.Vs.Uit.inkSchVakantiegeld;
                        // The holiday allowance comes from the already computed output value, not
                        // from the input record.
                        csvBVV006AddList.AddTInkomen2Separate(objSchuldInkomen, sBrutoMaand, sNettoMaand, sBrutoTotaalVakantiegeld, sEPBedrag, Box3);
                    }
                    else
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar Uitkering PW NIET gevuld (" + Inv.schInkWWB + "). Of berekeningsversie lager dan 20230701 " + (VTLB.Vs.Uit.berGebruikteBerekeningsVersie), false);
                        // The older path adds each of the eight sources with its own call. Work
                        // income uses the auto variant.
                        csvBVV006AddList.AddTInkomen1auto(objSchuldInkomen, Inv.schInkWerk, Inv.schInkWerkEx);
                        csvBVV006AddList.AddTInkomen1(objSchuldInkomen, Inv.schInkWW, Inv.schInkWWEx);
                        csvBVV006AddList.AddTInkomen1(objSchuldInkomen, Inv.schInkAOW, Inv.schInkAOWEx);
                        csvBVV006AddList.AddTInkomen1(objSchuldInkomen, Inv.schInkANW, Inv.schInkANWEx);
                        csvBVV006AddList.AddTInkomen1(objSchuldInkomen, Inv.schInkWWB, Inv.schInkWWBEx);
                        csvBVV006AddList.AddTInkomen1(objSchuldInkomen, Inv.schInkWAO, Inv.schInkWAOEx);
                        csvBVV006AddList.AddTInkomen1(objSchuldInkomen, Inv.schInkUitkeringOverige, Inv.schInkUitkeringOverigeEx);
                        csvBVV006AddList.AddTInkomen1(objSchuldInkomen, Inv.schInkNettoOverigeVT, Inv.schInkNettoOverigeVTEx);
                    }
                    // These sources are added in both branches, so they are never merged into the
                    // summed entry above.
                    csvBVV006AddList.AddTInkomen2Auto(objSchuldInkomen, Inv.schInkWerkZonderAfzVG, Inv.schInkWerkZonderAfzVGEx);
                    csvBVV006AddList.AddTInkomen2(objSchuldInkomen, Inv.schInkZW, Inv.schInkZWEx);
                    csvBVV006AddList.AddTInkomen2(objSchuldInkomen, Inv.schInkPensioen, Inv.schInkPensioenEx);
                    csvBVV006AddList.AddTInkomen2(objSchuldInkomen, Inv.schInkOverigeNettoZonderAfzVG, Inv.schInkOverigeNettoZonderAfzVGEx);
                    csvBVV006AddList.AddTInkomen3(objSchuldInkomen, Inv.schInkLoonbestanddelen, Inv.schInkLoonbestanddelenEx);
                    csvBVV006AddList.AddTInkomen3(objSchuldInkomen, Inv.schInkPartnerAlimentatie, Inv.schInkPartnerAlimentatieEx);
                    csvBVV006AddList.AddTInkomen(objSchuldInkomen, Inv.schInkHeffingskortingen);
                    csvBVV006AddList.AddTInkomen(objSchuldInkomen, Inv.schInkBelastingteruggaven);
                    csvBVV006AddList.AddTInkomen(objSchuldInkomen, Inv.schInkNettoOverige);
                    csvBVV006AddList.AddTInkomen(objSchuldInkomen, Inv.schInkKinderAlimentatie);
                    csvBVV006AddList.AddTInkomen(objSchuldInkomen, Inv.schInkGeschatteEindejaarsuitkering);
                    // Computed after all entries are added. It gives -1 when the list ended up
                    // empty, which the Count check in the loop guards against.
                    iMetPartnerAntwoordIndex = BepaalHoogsteNettoInkomen(objSchuldInkomen);

                    csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar index hoogste inkomen: " + iMetPartnerAntwoordIndex, false);
                    
                    //***********************************************
                    //* Partner inkomen
                    //***********************************************
                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Partner inkomen", false);
                        // Same version and benefit test as for the debtor, applied to the
                        // partner's own WWB and WW fields.
                        if (VTLB.Vs.Uit.berGebruikteBerekeningsVersie > 20230101 && (Inv.parInkWWB > 0 || Inv.parInkWWEx.Netto > 0))
                        {
                            csvBVVAlg.Log(LogPrefix + "Algemeen - Partner Uitkering PW gevuld (" + Inv.parInkWWB + "). berekeningsVersie " + (VTLB.Vs.Uit.berGebruikteBerekeningsVersie), false);
                            var sBrutoMaand = System.Convert.ToDouble(Inv.parInkWerk + Inv.parInkWW + Inv.parInkAOW + Inv.parInkANW + Inv.parInkWWB + Inv.parInkWAO + Inv.parInkUitkeringOverige + Inv.parInkNettoOverigeVT);
                            var sNettoMaand = Convert.ToDouble(Inv.parInkWerkEx.Netto + Inv.parInkWWEx.Netto + Inv.parInkAOWEx.Netto + Inv.parInkANWEx.Netto + Inv.parInkWWBEx.Netto + Inv.parInkWAOEx.Netto + Inv.parInkUitkeringOverigeEx.Netto + Inv.parInkNettoOverigeVTEx.Netto);
                            var sEPBedrag = Convert.ToDouble(Inv.parInkWerkEx.ExtraPeriodiekSalaris + Inv.parInkWWEx.ExtraPeriodiekSalaris + Inv.parInkAOWEx.ExtraPeriodiekSalaris + Inv.parInkANWEx.ExtraPeriodiekSalaris + Inv.parInkWWBEx.ExtraPeriodiekSalaris + Inv.parInkWAOEx.ExtraPeriodiekSalaris + Inv.parInkUitkeringOverigeEx.ExtraPeriodiekSalaris + Inv.parInkNettoOverigeVTEx.ExtraPeriodiekSalaris);
                            var Box3 =  Convert.ToDouble(Inv.parInkWerkEx.Auto);
                            var sBrutoTotaalVakantiegeld = VTLB.Vs.Uit.inkParVakantiegeld;
                            csvBVV006AddList.AddTInkomen2Separate(objPartnerInkomen, sBrutoMaand, sNettoMaand, sBrutoTotaalVakantiegeld, sEPBedrag, Box3);
                        }
                        else
                        {
                            csvBVV006AddList.AddTInkomen1auto(objPartnerInkomen, Inv.parInkWerk, Inv.parInkWerkEx);
                            csvBVV006AddList.AddTInkomen1(objPartnerInkomen, Inv.parInkWW, Inv.parInkWWEx);
                            csvBVV006AddList.AddTInkomen1(objPartnerInkomen, Inv.parInkAOW, Inv.parInkAOWEx);
                            csvBVV006AddList.AddTInkomen1(objPartnerInkomen, Inv.parInkANW, Inv.parInkANWEx);
                            csvBVV006AddList.AddTInkomen1(objPartnerInkomen, Inv.parInkWWB, Inv.parInkWWBEx);
                            csvBVV006AddList.AddTInkomen1(objPartnerInkomen, Inv.parInkWAO, Inv.parInkWAOEx);
                            csvBVV006AddList.AddTInkomen1(objPartnerInkomen, Inv.parInkUitkeringOverige, Inv.parInkUitkeringOverigeEx);
                            csvBVV006AddList.AddTInkomen1(objPartnerInkomen, Inv.parInkNettoOverigeVT, Inv.parInkNettoOverigeVTEx);
                        }
                        csvBVV006AddList.AddTInkomen2Auto(objPartnerInkomen, Inv.parInkWerkZonderAfzVG, Inv.parInkWerkZonderAfzVGEx);
                        csvBVV006AddList.AddTInkomen2(objPartnerInkomen, Inv.parInkZW, Inv.parInkZWEx);
                        csvBVV006AddList.AddTInkomen2(objPartnerInkomen, Inv.parInkPensioen, Inv.parInkPensioenEx);
                        csvBVV006AddList.AddTInkomen2(objPartnerInkomen, Inv.parInkOverigeNettoZonderAfzVG, Inv.parInkOverigeNettoZonderAfzVGEx);
                        csvBVV006AddList.AddTInkomen3(objPartnerInkomen, Inv.parInkLoonbestanddelen, Inv.parInkLoonbestanddelenEx);
                        csvBVV006AddList.AddTInkomen3(objPartnerInkomen, Inv.parInkPartnerAlimentatie, Inv.parInkPartnerAlimentatieEx);
                        csvBVV006AddList.AddTInkomen(objPartnerInkomen, Inv.parInkHeffingskortingen);
                        csvBVV006AddList.AddTInkomen(objPartnerInkomen, Inv.parInkBelastingteruggaven);
                        csvBVV006AddList.AddTInkomen(objPartnerInkomen, Inv.parInkNettoOverige);
                        csvBVV006AddList.AddTInkomen(objPartnerInkomen, Inv.parInkKinderAlimentatie);
                        csvBVV006AddList.AddTInkomen(objPartnerInkomen, Inv.parInkGeschatteEindejaarsuitkering);

                        // Indexes the partner list and is only read in rounds where that list is
                        // non-empty or is being changed.
                        iMetSchuldenaarAntwoordIndex = BepaalHoogsteNettoInkomen(objPartnerInkomen);

                        csvBVVAlg.Log(LogPrefix + "Algemeen - Partner index hoogste inkomen: " + iMetSchuldenaarAntwoordIndex, false);
                    }

                    // onderstaande moet binnen de lus voor nog is het niet bekend gebruik te maken
                    // van inkomen schuldenaar of partner!
                    var partnerBerekeningUitvoeren = false;
                    // oBelastHuidig is the list sent as the debtor's income in this round.
                    // oBelastOnverdeeld is the other person's list, sent as req.Partner, or null
                    // when there is no partner.
                    System.Collections.Generic.List<vBvvPortaal006.InkomstenverhoudingRequest> oBelastHuidig = null;
                    System.Collections.Generic.List<vBvvPortaal006.InkomstenverhoudingRequest> oBelastOnverdeeld = null;

                    // Round order follows partnerBerekeningUitvoeren: round 1 uses the debtor,
                    // round 2 the partner, round 3 the debtor again. Lowering iBerekeningenAantal
                    // inside the loop ends it after the current round.
                    for (int vStap = 1; vStap <= iBerekeningenAantal; vStap++) // 1=schuldenaar; 2=Schuldenaar+partner; 3=partner
                    {
                        iWelkeStap = vStap;
                        //********************************
                        // Klaarmaken REQUEST HOOFD
                        //********************************
                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "RequestHeader", false, false);
                        // Fresh message and conversation IDs and a new timestamp for every call,
                        // because the header object is reused across rounds.
                        header.Metadata.BerichtId = Guid.NewGuid().ToString();
                        header.Metadata.ConversatieId = Guid.NewGuid().ToString();
                        header.Metadata.Tijdstip = DateTime.Now;

                        //********************************
                        // Klaarmaken REQUEST INHOUD
                        //********************************
                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "RequestContent", false, false);
                        // The living country and the institution data are set on the shared
                        // request object each round. Other values set in one round remain on req for
                        // later rounds.
                        req.Schuldenaar.Leefsituatie.LandIngeschreven = vBvvPortaal006.LandIngeschreven.u_woont_in_nederland;
                        // Cleared first, so a round for a person not in an institution does not
                        // send the institution costs of the person from the previous round.
                        req.Schuldenaar.VerblijfInInrichting = null;
                        if (!partnerBerekeningUitvoeren)
                        {
                            // schuldenaar
                            csvBVVAlg.Log(LogPrefix + "Schuldenaar gegevens gebruiken", false);
                            // The debtor round sends the debtor's institution costs as the
                            // debtor's own.
                            if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                            {
                                req.Schuldenaar.VerblijfInInrichting = new vBvvPortaal006.VerblijfInInrichting()
                                {
                                    SchuldenaarVerblijftInInrichting = true,
                                    KostenVerzorgingVerpleging = System.Convert.ToDecimal(Inv.schUitgKosteninrichting),
                                };
                            }
                        }
                        else
                        {
                            // partner
                            csvBVVAlg.Log(LogPrefix + "Partner gegevens gebruiken", false);
                            // In the partner round the partner's institution costs go into the
                            // debtor part of the request, because the partner is treated as the
                            // person being calculated.
                            if (Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                            {
                                req.Schuldenaar.VerblijfInInrichting = new vBvvPortaal006.VerblijfInInrichting()
                                {
                                    SchuldenaarVerblijftInInrichting = true,
                                    KostenVerzorgingVerpleging = System.Convert.ToDecimal(Inv.parUitgKosteninrichting),
                                };
                            }
                        }
                        csvBVVAlg.Log(LogPrefix + "LandIngeschreven " + req.Schuldenaar.Leefsituatie.LandIngeschreven, false);
                        //*************** 
                        // invullen inkomen
                        //*************** 
                        if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                        {
                            // The roles swap per round: the person being calculated goes into
                            // Inkomstenverhouding and the other person into Partner.
                            if (!partnerBerekeningUitvoeren)
                            {
                                oBelastHuidig = objSchuldInkomen;
                                oBelastOnverdeeld = objPartnerInkomen;
                            }
                            else
                            {
                                oBelastHuidig = objPartnerInkomen;
                                oBelastOnverdeeld = objSchuldInkomen;
                            }
                        }
                        else
                        {
                            // With no partner only the debtor round exists, and req.Partner is not
                            // set.
                            if (!partnerBerekeningUitvoeren)
                            {
                                oBelastHuidig = objSchuldInkomen;
                                oBelastOnverdeeld = null;
                            }
                            else
                            {
                                // A partner round without a partner cannot give a valid request,
                                // so it ends the whole run through the outer catch.
                                throw new Exception("Vtlb.vBVV006.BerekenBVV: stap " + iWelkeStap + " - Partner berekening gevraagd maar geen partner aanwezig!");
                            }
                        }

                        // An empty list skips the service call completely and goes to the
                        // zero-income handling below.
                        if (oBelastHuidig.Count > 0)
                        {
                            var sBelList = "";
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.BeslagObject", false, false);
                            // The attachment object is the InkomenId of the highest entry of the
                            // person being calculated. Each list is paired with its own index.
                            if (!partnerBerekeningUitvoeren)
                                sBelList = oBelastHuidig[iMetPartnerAntwoordIndex].InkomenId;
                            else
                                sBelList = oBelastHuidig[iMetSchuldenaarAntwoordIndex].InkomenId;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.BeslagObject = " + sBelList, false, false);

                            obj = sBelList;
                            req.Beslagobject.ItemElementName = vBvvPortaal006.ItemChoiceType.InkomenId;
                            // The choice type tells the service that Item holds an income ID and
                            // not another kind of attachment object.
                            req.Beslagobject.Item = obj;

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.Schuldenaar.Inkomstenverhouding", false, false);
                            req.Schuldenaar.Inkomstenverhouding = new vBvvPortaal006.InkomstenverhoudingRequest[oBelastHuidig.Count];
                            req.Schuldenaar.Inkomstenverhouding = oBelastHuidig.ToArray();

                            // In rounds 2 and 3 the other list may already carry a BvvBijInkomen
                            // amount set by the round before, so the service sees the applied BVV
                            // of the other person.
                            if (oBelastOnverdeeld != null)
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.Partner", false, false);
                                req.Partner = new vBvvPortaal006.InkomstenverhoudingRequest[oBelastOnverdeeld.Count];
                                req.Partner = oBelastOnverdeeld.ToArray();
                            }

                            //********************************
                            // AANROEP SERVICE
                            //********************************
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "start aanroep vBvvPortaal", false, false);

                            URLBurgerportaal = aURLBurgerportaal;
                            // A blank or whitespace-only argument falls back to the default Azure
                            // URL.
                            if(URLBurgerportaal.Trim() == "")
                            {
                                URLBurgerportaal = csvBVVAlg.DEF_URLAzure006;
                            }

                            // These comparisons ignore case and only choose the log text. All
                            // three paths use the same proxy setup below.
                            if (URLBurgerportaal.Equals(csvBVVAlg.DEF_URLAzure006,StringComparison.CurrentCultureIgnoreCase))
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling Azure API with subscription in header " + URLBurgerportaal, false, true);
                            else if (URLBurgerportaal.Equals(csvBVVAlg.DEF_URLvBVV_006, StringComparison.CurrentCultureIgnoreCase))
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling BVVPortal with certificate " + URLBurgerportaal, false, true);
                            else
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling other with subscription in header " + URLBurgerportaal, false, true);
                            

                            // A new proxy is made for each round with the URL and header of that
                            // round.
                            var proxy = new vBvvPortaal006.BVVService();

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Default credentials = true", false, false);
                            // Sends the credentials of the current Windows identity with the
                            // request.
                            proxy.UseDefaultCredentials = true;
                            proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "URL vullen:" + URLBurgerportaal, false, false);
                            proxy.Url = URLBurgerportaal;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Header vullen", false, false);
                            proxy.RequestHeaderValue = header;
                            vBvvPortaal006.VBVVRekenmoduleResponse res = null;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "System.Net.ServicePointManager.SecurityProtocol=" + (System.Net.ServicePointManager.SecurityProtocol.ToString()), false, false);
                            // Changes the process-wide protocol setting before each call, to TLS
                            // 1.2 and 1.3. This affects every other ServicePointManager connection
                            // in the process. The value is logged before and after.
                            System.Net.ServicePointManager.SecurityProtocol =
                             System.Net.SecurityProtocolType.Tls12 |
                             System.Net.SecurityProtocolType.Tls13;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "System.Net.ServicePointManager.SecurityProtocol=" + (System.Net.ServicePointManager.SecurityProtocol.ToString()), false, false);

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "submitBerekenBVV", false, false);

                            // A failed call is recorded as an error in Meldingen with the last
                            // request and response text. The loop ends after this round: res stays
                            // null, so this round adds no result.
                            try
                            {
                                // A failed call is caught here and never reaches the outer catch,
                                // so the error line below keeps the last request and response
                                // text.
                                res = proxy.submitBerekenBVV(req);
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "After submitBerekenBVV", false, false);
                            }
                            catch (Exception ex)
                            {
                                response.Succes = false;
                                response.Meldingen = "00000\tfout\tBerekenBVV - Stap " + iWelkeStap + "- Exception" + csvBVVAlg.sSaveLocation + " " + ex.Message + "\nLast request: '" + csvBVVAlg.txtLastRequest + "\nLast response: '" + csvBVVAlg.txtLastResponse + "\n";
                                // Lowering the count to the current round ends the loop after this
                                // round. res stays null, so the rest of the round only logs.
                                iBerekeningenAantal = vStap;

                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "BerekenBVV - Exception" + csvBVVAlg.sSaveLocation, true, false);
                                // Logs the message of each exception in the inner chain, from
                                // outer to inner.
                                for (Exception x = ex; x != null; x = x.InnerException)
                                {
                                    csvBVVAlg.Log(LogPrefix + x.Message, true);
                                }
                                csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastRequest, true);
                                csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastResponse, true);
                            }

                            if (res != null)
                            {
                                // Values of this round, read from the response. They default to
                                // false and zero when the response leaves them out.
                                var okResultaat = false;
                                var dBvvGecorrigeerd = default(decimal);
                                var dBvvToegepast = default(decimal);
                                var sMelding = "";
                                var corrigeerdWoonlasten = false;
                                var verhogingTijdelijk = default(decimal);
                                var verhogingPermanent = default(decimal);

                                //Lees de melding
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse", false, false);
                                if (res.Resultaat != null)
                                {
                                    // A missing Resultaat leaves okResultaat false, so the round
                                    // is handled as failed.
                                    okResultaat = res.Resultaat.Succes;

                                    if (res.Resultaat.Meldingen != null)
                                    {
                                        // Vertaal changes the messages in res, so the log loop
                                        // below writes the rewritten descriptions.
                                        sMelding = Vertaal(res.Resultaat.Meldingen);
                                        for (var vi = 0; vi <= res.Resultaat.Meldingen.Length - 1; vi++)
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Melding " + res.Resultaat.Meldingen[vi].Code + "-" + res.Resultaat.Meldingen[vi].Omschrijving, false, false);
                                    }

                                    // Housing costs count as corrected only for a successful
                                    // result with a temporary increase above zero. A permanent
                                    // increase alone does not set the flag.
                                    corrigeerdWoonlasten = okResultaat && res.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijkSpecified && res.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijk > 0;
                                    if (okResultaat && res.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijkSpecified)
                                        verhogingTijdelijk = res.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijk;
                                    if (okResultaat && res.OverigeInformatie.VerhogingBvvVanwegeWoonkostenPermanentSpecified)
                                        verhogingPermanent = res.OverigeInformatie.VerhogingBvvVanwegeWoonkostenPermanent;
                                }

                                //Lees het geken bedrag
                                if (okResultaat && res.BerekendeBvv != null)
                                {
                                    csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BerekendeBvv", false, false);
                                    // dBvvGecorrigeerd stays 0 when the debtor amount is missing
                                    // or not marked as specified.
                                    if (res.BerekendeBvv.BvvSchuldenaar != null)
                                    {
                                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BerekendeBvv.BvvSchuldenaar", false, false);
                                        if (res.BerekendeBvv.BvvSchuldenaar.BvvSchuldenaarSpecified)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Bvv schuldenaar (Bvv Gecorrigeerd95 Procent) = " + res.BerekendeBvv.BvvSchuldenaar.BvvSchuldenaar, false, false);
                                            dBvvGecorrigeerd = res.BerekendeBvv.BvvSchuldenaar.BvvSchuldenaar;
                                        }
                                    }
                                    if (res.BerekendeBvv.BvvToegepast != null)
                                    {
                                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BvvToegepast", false, false);
                                        if (res.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen != null)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BvvToegepastRegulierInkomen", false, false);
                                            // dBvvToegepast is the part of the BVV applied to
                                            // regular income. It is the amount passed on to the
                                            // other person's highest income entry for the next
                                            // round.
                                            if (res.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedragSpecified)
                                            {
                                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Bvv toegepast deel = " + res.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedrag, false, false);
                                                dBvvToegepast = res.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedrag;
                                            }
                                        }
                                    }
                                }
                                //***************************
                                // Reken het resultaat van de ronde uit
                                //***************************
                                if (okResultaat)
                                {
                                    // Round 1 decides how many more rounds are needed, from the
                                    // partner's presence, institution status and income.
                                    if (vStap == 1)
                                    {
                                        // No partner: this one round gives the final result.
                                        if (iBerekeningenAantal == 1)
                                        {
                                            response.Succes = okResultaat;
                                            response.WoonlastenGecorrigeerd = corrigeerdWoonlasten;
                                            response.Meldingen = sMelding;
                                            response.BvvGecorrigeerd95Procent = decimal.ToDouble(dBvvGecorrigeerd);
                                            response.BvvGecorrigeerd95ProcentSpecified = true;
                                            response.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(verhogingTijdelijk);
                                            response.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(verhogingPermanent);
                                        }
                                        else
                                        {
                                            // Debtor in an institution and partner not: the run
                                            // stops after this round and the partner gets a BVV of
                                            // 0 without a service call.
                                            if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa && Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnNee)
                                            {
                                                iBerekeningenAantal = 1;
                                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Schuldenaar in een inrichting en partner niet, BVV partner 0", false, false);
                                                response.Succes = okResultaat;
                                                response.WoonlastenGecorrigeerd = corrigeerdWoonlasten;
                                                response.Meldingen = sMelding;
                                                response.MeldingenPartner = "";
                                                response.BvvGecorrigeerd95Procent = decimal.ToDouble(dBvvGecorrigeerd);
                                                response.BvvGecorrigeerd95ProcentSpecified = true;
                                                response.BvvGecorrigeerd95ProcentPartner = 0;
                                                response.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                                response.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(verhogingTijdelijk);
                                                response.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(verhogingPermanent);
                                            }
                                            else
                                            {
                                                // The partner has income entries, so a partner round
                                                // follows.
                                                if (oBelastOnverdeeld != null && oBelastOnverdeeld.Count > 0)
                                                {
                                                    partnerBerekeningUitvoeren = true;
                                                    // Both in an institution: the run is cut to two
                                                    // rounds and the debtor result is stored now. Succes
                                                    // stays false until the partner round sets it. No
                                                    // BvvBijInkomen is passed on.
                                                    if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa && Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                                                    {
                                                        iBerekeningenAantal = 2;
                                                        
                                                        response.WoonlastenGecorrigeerd = corrigeerdWoonlasten;
                                                        response.Meldingen = sMelding;
                                                        response.BvvGecorrigeerd95Procent = decimal.ToDouble(dBvvGecorrigeerd);
                                                        response.BvvGecorrigeerd95ProcentSpecified = true;
                                                        response.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(verhogingTijdelijk);
                                                        response.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(verhogingPermanent);
                                                    }
                                                    else
                                                    {
                                                        // Otherwise the applied BVV of this round goes onto
                                                        // the debtor's highest income, so the partner round
                                                        // sends it in req.Partner. It is only marked
                                                        // specified when above zero: 0 is not sent.
                                                        objSchuldInkomen[iMetPartnerAntwoordIndex].HoogteInkomenRequest.BvvBijInkomen = dBvvToegepast;
                                                        objSchuldInkomen[iMetPartnerAntwoordIndex].HoogteInkomenRequest.BvvBijInkomenSpecified = objSchuldInkomen[iMetPartnerAntwoordIndex].HoogteInkomenRequest.BvvBijInkomen > 0;                                                        
                                                    }
                                                }
                                                else
                                                {
                                                    // Partner without income entries: the run stops
                                                    // after this round and the partner BVV is 0.
                                                    iBerekeningenAantal = 1;
                                                    csvBVVAlg.Log(iWelkeStap, LogPrefix + "Partner heeft geen inkomen, BVV partner 0", false, false);
                                                    response.Succes = okResultaat;
                                                    response.WoonlastenGecorrigeerd = corrigeerdWoonlasten;
                                                    response.Meldingen = sMelding;
                                                    response.MeldingenPartner = "";
                                                    response.BvvGecorrigeerd95Procent = decimal.ToDouble(dBvvGecorrigeerd);
                                                    response.BvvGecorrigeerd95ProcentSpecified = true;
                                                    response.BvvGecorrigeerd95ProcentPartner = 0;
                                                    response.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                                    response.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(verhogingTijdelijk);
                                                    response.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(verhogingPermanent);
                                                }
                                            }
                                        }
                                    }
                                    else if (vStap == 2)
                                    {
                                        // bereken opnieuw, heeft schuldenaar een bvv effect?
                                        if (iBerekeningenAantal == 3)
                                        {
                                            // Switches back to the debtor for round 3. The
                                            // debtor's own BvvBijInkomen is cleared, and the
                                            // partner's highest income gets the amount applied in
                                            // this partner round, so round 3 sends it in
                                            // req.Partner.
                                            partnerBerekeningUitvoeren = false;
                                            objSchuldInkomen[iMetPartnerAntwoordIndex].HoogteInkomenRequest.BvvBijInkomen = 0;
                                            objSchuldInkomen[iMetPartnerAntwoordIndex].HoogteInkomenRequest.BvvBijInkomenSpecified = false;
                                            objPartnerInkomen[iMetSchuldenaarAntwoordIndex].HoogteInkomenRequest.BvvBijInkomen = dBvvToegepast;
                                            objPartnerInkomen[iMetSchuldenaarAntwoordIndex].HoogteInkomenRequest.BvvBijInkomenSpecified = objPartnerInkomen[iMetSchuldenaarAntwoordIndex].HoogteInkomenRequest.BvvBijInkomen > 0;
                                        }
                                        else
                                        {
                                            // The two-round path ends here, so Succes and the
                                            // housing values of the partner round become final.
                                            // response.Meldingen keeps the debtor text from round
                                            // 1.
                                            response.Succes = okResultaat;
                                            response.WoonlastenGecorrigeerd = corrigeerdWoonlasten;
                                            response.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(verhogingTijdelijk);
                                            response.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(verhogingPermanent);
                                        }

                                        // The partner result is stored in both cases. Round 3 does
                                        // not touch these fields.
                                        response.BvvGecorrigeerd95ProcentPartner = decimal.ToDouble(dBvvGecorrigeerd);
                                        response.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                        response.MeldingenPartner = sMelding;
                                    }
                                    else
                                    {
                                        // Round 3 gives the final debtor result, calculated with
                                        // the partner's applied BVV attached to the partner
                                        // income.
                                        response.Succes = okResultaat;
                                        response.WoonlastenGecorrigeerd = corrigeerdWoonlasten;
                                        response.Meldingen = sMelding;
                                        response.BvvGecorrigeerd95Procent = decimal.ToDouble(dBvvGecorrigeerd);
                                        response.BvvGecorrigeerd95ProcentSpecified = true;
                                        response.BvvWoonlastenCorrectieTijdelijk = decimal.ToDouble(verhogingTijdelijk);
                                        response.BvvWoonlastenCorrectiePermanent = decimal.ToDouble(verhogingPermanent);
                                    }
                                }
                                else
                                {
                                    csvBVVAlg.Log(LogPrefix + "res.resultaat == null of res.resultaat.succes == false", false);
                                    // A failed result ends the run after this round. The messages
                                    // go to the partner or debtor field, depending on whose round
                                    // failed.
                                    response.Succes = okResultaat;

                                    if (partnerBerekeningUitvoeren)
                                        response.MeldingenPartner = sMelding;
                                    else
                                        response.Meldingen = sMelding;

                                    iBerekeningenAantal = vStap;
                                }
                            }
                            else
                            {
                                // melding bij 0 respons
                                csvBVVAlg.Log(LogPrefix + "reponse==null", false);
                            }
                        }
                        else
                        {
                            // melding bij 0 inkomen (incl. belastingtruggaves/heffingskortingen)
                            if (iWelkeStap == 1)
                            {
                                // The zero-income case only acts in round 1. In later rounds an
                                // empty list leaves the response unchanged.
                                response.Meldingen = "00000\tinformatie\tGeen inkomsten voor beslagvrije voet schuldenaar gevonden.";
                                response.BvvGecorrigeerd95Procent = 0;
                                response.BvvGecorrigeerd95ProcentSpecified = true;

                                csvBVVAlg.Log(LogPrefix + "Geen inkomsten voor beslagvrije voet schuldenaar gevonden " + csvBVVAlg.sSaveLocation, true);

                                // Without a partner, 0 with an information message counts as a
                                // successful result.
                                if (iBerekeningenAantal == 1)
                                {
                                    response.Succes = true;
                                }
                                else
                                {
                                    if (oBelastOnverdeeld != null && oBelastOnverdeeld.Count > 0)
                                    {
                                        // A partner with income still gets one partner round.
                                        // Round 2 then ends the run through the two-round branch.
                                        iBerekeningenAantal = 2;
                                        partnerBerekeningUitvoeren = true;
                                    }
                                    else
                                    {
                                        // Both lists are empty. The remaining rounds still run,
                                        // but with the debtor list empty and the round number past
                                        // 1 they change nothing.
                                        iWelkeStap = iBerekeningenAantal;
                                        response.Succes = true;
                                        response.MeldingenPartner = "00000\tinformatie\tGeen inkomsten voor beslagvrije voet partner gevonden.";
                                        response.BvvGecorrigeerd95ProcentPartner = 0;
                                        response.BvvGecorrigeerd95ProcentPartnerSpecified = true;

                                        csvBVVAlg.Log(LogPrefix + "Geen inkomsten voor beslagvrije voet partner gevonden " + csvBVVAlg.sSaveLocation, true);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception outside the service call replaces earlier messages with one
                    // error line, even when earlier rounds had stored results.
                    response.Succes = false;
                    response.Meldingen = "00000\tfout\tBerekenBVV-Exception" + csvBVVAlg.sSaveLocation + " " + ex.Message;
                    
                    csvBVVAlg.Log(LogPrefix + "BerekenBVV-Exception" + csvBVVAlg.sSaveLocation, true);
                    csvBVVAlg.Log(LogPrefix + ex.Message, true);
                    csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastRequest, true);
                    csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastResponse, true);
                }

                // Logs the final success flag before the finally block writes the exit line.
                csvBVVAlg.Log(LogPrefix + "response.Succes - " + response.Succes, false);
                return response;
            }
            finally
            {
                // Pairs with the Indent before the outer try, so the log depth is restored
                // whatever path the method took.
                csvBVVAlg.Unindent();
                csvBVVAlg.Log("<-" + vLogPrefix, false);
            }
        }
    }
}
