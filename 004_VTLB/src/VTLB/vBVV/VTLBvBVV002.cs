/*
 * Builds a VBVVRekenmoduleRequest from a VTLB.TInvoerRecord and sends it to BVVService once per
 * pass of a loop, merging each answer into one VtlbVBVVResponse. The request carries the
 * leefsituatie, the woonkosten, and the income lists of the schuldenaar and the partner. Without a
 * partner there is one pass. With a partner there are up to three: the schuldenaar, then the
 * partner with the schuldenaar's applied amount stored on the schuldenaar's largest income, then
 * the schuldenaar again with the partner's applied amount stored on the partner's largest income.
 * A stay in an inrichting, a partner without income, or a failed answer shortens the run, either
 * by lowering the pass count or by moving the loop counter to its end. Vertaal and
 * WoonlastenCorrectie turn the service's Melding array into response text and a flag, and
 * exceptions raised inside BerekenBVV's try blocks become Succes false with a fout line.
 */
using System;
using System.Collections.Generic;
using Vtlb.vBvvPortaal002;

namespace Vtlb.vBVV
{
    /// <summary>
    /// Holds no instance state. Its two mutable fields are static, so every instance and every call
    /// of BerekenBVV reads and writes the same iWelkeStap and URLBurgerportaal.
    /// </summary>
    class VtlbvBVV002
    {
        /// <summary>
        /// Prepended to most log lines written by this class.
        /// </summary>
        static readonly string LogPrefix = "002 ";

        /// <summary>
        /// Current pass number (1 to 3) of the loop in BerekenBVV, copied from the loop counter and
        /// passed to csvBVVAlg.Log. It also decides which response fields a successful answer
        /// fills. Branches that end the loop early set it to the pass count.
        /// </summary>
        static int iWelkeStap;

        /// <summary>
        /// Endpoint for the current call. It is the caller's URL, or csvBVVAlg.DEF_URLAzure002 when
        /// that is blank, and it is assigned again before every service call.
        /// </summary>
        static string URLBurgerportaal = "";

        //-----------------------------------------------------------------------------------
        //  Constructor
        //-----------------------------------------------------------------------------------
        public VtlbvBVV002()
        {
            // The constructor only writes an entry and an exit log line; all the work happens in
            // BerekenBVV.
            csvBVVAlg.Log("->" + "VtlbvBVV002", false);
            {
                csvBVVAlg.Log("<-" + "VtlbvBVV002", false);
            }
        }

        //-----------------------------------------------------------------------------------
        //  zoek het inkomen met het hoogste netto inkomen
        //-----------------------------------------------------------------------------------
        private int BepaalHoogsteNettoInkomen(List<InkomstenverhoudingRequest> lstInkomen)
        {
            // Returned unchanged as -1 when the list is empty. BerekenBVV only indexes a list with
            // the result once that list is known to hold entries.
            int hoogste = -1;
            decimal nieuwNetto = -1;

            for (int i = 0; i <= lstInkomen.Count - 1; i++)
            {
                // The first element always seeds the maximum, and later ones replace it only when
                // strictly larger, so ties keep the earliest index. For example, amounts 500, 800,
                // 800 give index 1. Negative amounts still give an index of 0 or higher for a
                // non-empty list.
                if (i == 0 || (lstInkomen[i].SchoonNettoPeriodeinkomen.Bedrag > nieuwNetto))
                {
                    nieuwNetto = lstInkomen[i].SchoonNettoPeriodeinkomen.Bedrag;
                    hoogste = i;
                }
            }
            return hoogste;
        }

        //-----------------------------------------------------------------------------------
        //  Meldingen die niet duidelijk zijn vertalen
        //-----------------------------------------------------------------------------------
        private string Vertaal(Melding[] vertalen)
        {
            // Returns one line per Melding, laid out as code TAB, then an optional level TAB, then
            // the omschrijving and a LF. A null or empty array gives an empty string.
            string vertaalResult = "";

            if (vertalen != null)
            {
                for (int i = 0; i <= (vertalen.Length - 1); i++)
                {
                    int pos;

                    // Known codes get a fixed text or a rewritten prefix. The change is written
                    // into the Melding object itself, so anything that reads the same array
                    // afterwards, such as the logging loop in BerekenBVV, sees the rewritten text.
                    switch (vertalen[i].Code)
                    {
                        case "20001":
                            vertalen[i].Omschrijving = "Woonlasten overstijgen drempelbedrag correctie niet.";
                            break;

                        case "20003":
                        case "20020":
                            // Substring(pos) keeps the colon and everything after it, so "text:
                            // 1234" becomes "Norminkomen voor huurtoeslag is: 1234". When there is
                            // no colon, or the colon is the first character, pos is not above 0
                            // and the original text stays.
                            pos = vertalen[i].Omschrijving.IndexOf(':');
                            if (pos > 0)
                            {
                                string bedrag = vertalen[i].Omschrijving.Substring(pos);
                                vertalen[i].Omschrijving = "Norminkomen voor huurtoeslag is" + bedrag;
                            }
                            break;

                        case "20004":
                        case "20021":
                            // Same colon-based rewrite as the case above, with the drempelbedrag
                            // prefix instead.
                            pos = vertalen[i].Omschrijving.IndexOf(':');
                            if (pos > 0)
                            {
                                string bedrag = vertalen[i].Omschrijving.Substring(pos);
                                vertalen[i].Omschrijving = "Drempelbedrag voor woonlasten is" + bedrag;
                            }
                            break;

                        case "10021":
                            vertalen[i].Omschrijving = "Beslagvrije voet op basis van inrichtingsnorm.";
                            break;
                    }

                    vertaalResult = vertaalResult + vertalen[i].Code + "\t";
                    // Only the fout level is written as a middle column; other levels give a
                    // two-column line of code and text. The lines BerekenBVV writes itself use the
                    // same code TAB level TAB text layout.
                    if (vertalen[i].Niveau == MeldingNiveau.fout)
                    {
                        vertaalResult = vertaalResult + vertalen[i].Niveau.ToString() + "\t";
                    }
                    vertaalResult = vertaalResult + vertalen[i].Omschrijving + "\n";
                }
            }
            return vertaalResult;
        }

        //-----------------------------------------------------------------------------------
        //  Of woonlastencorrectie is toegepast
        //-----------------------------------------------------------------------------------
        private bool WoonlastenCorrectie(Melding[] lijst)
        {
            // Returns true as soon as any Melding carries code 20011; a null or empty array gives
            // false. The result becomes response.WoonlastenGecorrigeerd.
            bool correctie = false;

            if (lijst != null)
            {
                for (int i = 0; i <= (lijst.Length - 1); i++)
                {
                    if (lijst[i].Code == "20011")
                    {
                        correctie = true;
                        break;
                    }
                }
            }
            return correctie;
        }

        //---------------------------------------------------------------------------
        //  Verzenden
        //---------------------------------------------------------------------------
        public VtlbVBVVResponse BerekenBVV(VTLB.TInvoerRecord Inv, int iKindAfhankelijkAantal, string aURLBurgerportaal, bool dbgLog)
        {
            // Tags the entry and exit log lines with the calculation version from VTLB.Vs.Uit and
            // the build date resource.
            string stackInfo = "VtlbvBVV002.BerekenBVV " +
                               VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString() +
                               " (build=" + VTLB.Properties.Resources.Builddate + ")";
            // CRLF pairs are removed so the entry and exit lines each stay on a single log line.
            stackInfo = stackInfo.Replace("\r\n", string.Empty);

            // Switches csvBVVAlg logging on or off to follow the local log setting, before the
            // first log call below.
            csvBVVAlg.CheckLogging(VelsaLio.kLocalLog.IsLoggingActive());

            csvBVVAlg.Log("->" + stackInfo, false);
            // Selects the subscription value for the 002 service on the shared csvBVVAlg before
            // any request is built.
            csvBVVAlg.ActiveSubscribtion = csvBVVAlg.DEF_AzureSubscriptionValue002;
            // Indents every log line up to the finally block, where Unindent restores the level
            // even when an exception escapes.
            csvBVVAlg.Indent();

            VtlbVBVVResponse response;
            try
            {
                // Defaults mark the result as failed, with empty messages and no amounts
                // specified. Any early exit or exception therefore leaves a failure result; only
                // the branches below set Succes true or set the Specified flags.
                response = new VtlbVBVVResponse();
                response.Succes = false;
                response.BvvGecorrigeerd95ProcentSpecified = false;
                response.BvvGecorrigeerd95ProcentPartnerSpecified = false;
                response.WoonlastenGecorrigeerd = false;
                response.Meldingen = "";
                response.MeldingenPartner = "";

                try
                {
                    // Bound of the pass loop: 1 for a lone schuldenaar and 3 when a partner is
                    // present. The loop reads it on every iteration, so later code can lower it to
                    // 1 or 2 to cut the run short.
                    int aantalSchDos = 1;
                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                    {
                        aantalSchDos = 3;
                    }

                    // de nu opgevraagde schuldenaar is het schuldenaar dos of het partnerdos
                    bool partner = false;
                    // Index of the largest SchoonNettoPeriodeinkomen in each income list. The
                    // partner index stays -1 when there is no partner.
                    int schInkomenIndex = -1;
                    int parInkomenIndex = -1;

                    //-----------------------------------------------------------------------------------
                    //  header part
                    //-----------------------------------------------------------------------------------
                    csvBVVAlg.Log(LogPrefix + "Algemeen - RequestHeader", false);
                    // The header object is created once and reused. RequestorId stays fixed, while
                    // its Metadata is refreshed on every pass.
                    RequestHeader header = new RequestHeader()
                    {
                        Metadata = new Metadata(),
                        Afzender = new Afzender()
                    };
                    header.Afzender.RequestorId = csvBVVAlg.DEF_SNG_Aansluitcode;
                    csvBVVAlg.Log(LogPrefix + "  header.Afzender.RequestorId=" + header.Afzender.RequestorId, false);

                    //-----------------------------------------------------------------------------------
                    //  request part
                    //-----------------------------------------------------------------------------------
                    csvBVVAlg.Log(LogPrefix + "Algemeen - Request content", false);
                    // One request object serves every pass. Each pass overwrites the fields it
                    // needs, so a field set in an earlier pass and not overwritten is sent again.
                    VBVVRekenmoduleRequest req = new VBVVRekenmoduleRequest();

                    object objBeslagMiddel = new object();

                    // Item and ItemElementName of the beslagobject are filled per pass further
                    // down.
                    req.Beslagobject = new BeslagobjectRequest();
                    req.Schuldenaar = new SchuldenaarRequest()
                    {
                        Leefsituatie = new LeefsituatieRequest()
                    };

                    // Leefsituatie follows from two inputs: whether the child count is above 0 and
                    // whether a partner is present. For example, 2 children without a partner give
                    // alleenstaand_met_kinderen, and 0 children with a partner give
                    // gehuwd_zonder_kinderen. Any combination not matched explicitly falls through
                    // to alleenstaand_zonder_kinderen.
                    if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnNee)
                    {
                        req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.alleenstaand_met_kinderen;
                    }
                    else
                    {
                        if (iKindAfhankelijkAantal == 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                        {
                            req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.gehuwd_zonder_kinderen;
                        }
                        else
                        {
                            if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                                req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.gehuwd_met_kinderen;
                            else
                                req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.alleenstaand_zonder_kinderen;
                        }
                    }

                    csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Leefsituatie " + req.Schuldenaar.Leefsituatie.Leefsituatie.ToString(), false);

                    //-----------------------------------------------------------------------------------
                    //  woonsituatie
                    //-----------------------------------------------------------------------------------
                    csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Woonsituatie", false);

                    // 6030 = Nederland
                    req.Schuldenaar.Leefsituatie.Woonland = "6030";
                    // Woonkosten
                    if (Inv.algUitgHuur > 0)
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Woonkosten", false);
                        // Huur takes precedence: when it is above 0, the hypotheek/erfpacht amount
                        // is ignored. Servicekosten are added to whichever base applies. When
                        // neither base is above 0, nothing is sent and WoonkostenSpecified stays
                        // false.
                        req.Schuldenaar.Woonkosten = System.Convert.ToDecimal(Inv.algUitgHuur + Inv.algUitgServiceKosten);
                        req.Schuldenaar.WoonkostenSpecified = true;
                    }
                    else if (Inv.algUitgHypotheek_Erfpacht > 0)
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Woonkosten", false);
                        req.Schuldenaar.Woonkosten = System.Convert.ToDecimal(Inv.algUitgHypotheek_Erfpacht + Inv.algUitgServiceKosten);
                        req.Schuldenaar.WoonkostenSpecified = true;

                        // Only the hypotheek/erfpacht branch marks the home as owned.
                        req.Schuldenaar.Eigendomswoning = true;
                        req.Schuldenaar.EigendomswoningSpecified = true;
                    }


                    //-----------------------------------------------------------------------------------
                    //  schuldenaar inkomen
                    //-----------------------------------------------------------------------------------
                    List<InkomstenverhoudingRequest> lstSchInkomen = new List<InkomstenverhoudingRequest>();
                    // Both lists are built before the loop. Each pass sends one list as
                    // Schuldenaar.Inkomstenverhouding and may send the other as Partner, and later
                    // passes write BvvBijInkomen into entries of these same lists.
                    List<InkomstenverhoudingRequest> lstParInkomen = new List<InkomstenverhoudingRequest>();
                    csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar inkomen", false);
                    // Each helper gets the list and one or two Inv fields. The order of these
                    // calls is the order in which entries can land in the list, which decides ties
                    // in BepaalHoogsteNettoInkomen.
                    csvBVV002AddList.AddTInkomen1auto(lstSchInkomen, Inv.schInkWerk, Inv.schInkWerkEx);
                    csvBVV002AddList.AddTInkomen1(lstSchInkomen, Inv.schInkWW, Inv.schInkWWEx);
                    csvBVV002AddList.AddTInkomen1(lstSchInkomen, Inv.schInkAOW, Inv.schInkAOWEx);
                    csvBVV002AddList.AddTInkomen1(lstSchInkomen, Inv.schInkANW, Inv.schInkANWEx);
                    csvBVV002AddList.AddTInkomen1(lstSchInkomen, Inv.schInkWWB, Inv.schInkWWBEx);
                    csvBVV002AddList.AddTInkomen1(lstSchInkomen, Inv.schInkWAO, Inv.schInkWAOEx);
                    csvBVV002AddList.AddTInkomen1(lstSchInkomen, Inv.schInkUitkeringOverige, Inv.schInkUitkeringOverigeEx);
                    csvBVV002AddList.AddTInkomen1(lstSchInkomen, Inv.schInkNettoOverigeVT, Inv.schInkNettoOverigeVTEx);

                    csvBVV002AddList.AddTInkomen2Auto(lstSchInkomen, Inv.schInkWerkZonderAfzVG, Inv.schInkWerkZonderAfzVGEx);
                    csvBVV002AddList.AddTInkomen2(lstSchInkomen, Inv.schInkZW, Inv.schInkZWEx);
                    csvBVV002AddList.AddTInkomen2(lstSchInkomen, Inv.schInkPensioen, Inv.schInkPensioenEx);
                    csvBVV002AddList.AddTInkomen2(lstSchInkomen, Inv.schInkOverigeNettoZonderAfzVG, Inv.schInkOverigeNettoZonderAfzVGEx);

                    csvBVV002AddList.AddTInkomen3(lstSchInkomen, Inv.schInkLoonbestanddelen, Inv.schInkLoonbestanddelenEx);
                    csvBVV002AddList.AddTInkomen3(lstSchInkomen, Inv.schInkPartnerAlimentatie, Inv.schInkPartnerAlimentatieEx);

                    csvBVV002AddList.AddTInkomen(lstSchInkomen, Inv.schInkHeffingskortingen);
                    csvBVV002AddList.AddTInkomen(lstSchInkomen, Inv.schInkBelastingteruggaven);
                    csvBVV002AddList.AddTInkomen(lstSchInkomen, Inv.schInkNettoOverige);
                    csvBVV002AddList.AddTInkomen(lstSchInkomen, Inv.schInkKinderAlimentatie);

                    // Computed once. The index stays valid across passes because later code only
                    // changes fields of entries and never adds to or removes from the lists.
                    schInkomenIndex = BepaalHoogsteNettoInkomen(lstSchInkomen);
                    csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar index hoogste inkomen: " + schInkomenIndex.ToString(), false);

                    //-----------------------------------------------------------------------------------
                    //  partner inkomen
                    //-----------------------------------------------------------------------------------
                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                    {
                        // The partner list is filled from the par fields in the same order as the
                        // schuldenaar list.
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Partner inkomen", false);
                        csvBVV002AddList.AddTInkomen1auto(lstParInkomen, Inv.parInkWerk, Inv.parInkWerkEx);
                        csvBVV002AddList.AddTInkomen1(lstParInkomen, Inv.parInkWW, Inv.parInkWWEx);
                        csvBVV002AddList.AddTInkomen1(lstParInkomen, Inv.parInkAOW, Inv.parInkAOWEx);
                        csvBVV002AddList.AddTInkomen1(lstParInkomen, Inv.parInkANW, Inv.parInkANWEx);
                        csvBVV002AddList.AddTInkomen1(lstParInkomen, Inv.parInkWWB, Inv.parInkWWBEx);
                        csvBVV002AddList.AddTInkomen1(lstParInkomen, Inv.parInkWAO, Inv.parInkWAOEx);
                        csvBVV002AddList.AddTInkomen1(lstParInkomen, Inv.parInkUitkeringOverige, Inv.parInkUitkeringOverigeEx);
                        csvBVV002AddList.AddTInkomen1(lstParInkomen, Inv.parInkNettoOverigeVT, Inv.parInkNettoOverigeVTEx);
                        csvBVV002AddList.AddTInkomen2Auto(lstParInkomen, Inv.parInkWerkZonderAfzVG, Inv.parInkWerkZonderAfzVGEx);
                        csvBVV002AddList.AddTInkomen2(lstParInkomen, Inv.parInkZW, Inv.parInkZWEx);
                        csvBVV002AddList.AddTInkomen2(lstParInkomen, Inv.parInkPensioen, Inv.parInkPensioenEx);
                        csvBVV002AddList.AddTInkomen2(lstParInkomen, Inv.parInkOverigeNettoZonderAfzVG, Inv.parInkOverigeNettoZonderAfzVGEx);
                        csvBVV002AddList.AddTInkomen3(lstParInkomen, Inv.parInkLoonbestanddelen, Inv.parInkLoonbestanddelenEx);
                        csvBVV002AddList.AddTInkomen3(lstParInkomen, Inv.parInkPartnerAlimentatie, Inv.parInkPartnerAlimentatieEx);
                        csvBVV002AddList.AddTInkomen(lstParInkomen, Inv.parInkHeffingskortingen);
                        csvBVV002AddList.AddTInkomen(lstParInkomen, Inv.parInkBelastingteruggaven);
                        csvBVV002AddList.AddTInkomen(lstParInkomen, Inv.parInkNettoOverige);
                        csvBVV002AddList.AddTInkomen(lstParInkomen, Inv.parInkKinderAlimentatie);

                        parInkomenIndex = BepaalHoogsteNettoInkomen(lstParInkomen);
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Partner index hoogste inkomen: " + parInkomenIndex.ToString(), false);
                    }

                    // Every run starts with the schuldenaar. partner flips to true after a
                    // successful first pass when the partner has income, or when the schuldenaar
                    // has no income and the partner does.
                    partner = false;

                    List<InkomstenverhoudingRequest> lstVanDeSch = null;
                    List<InkomstenverhoudingRequest> lstVanDePar = null;

                    // With a partner and nobody in an inrichting, the passes are: 1 the
                    // schuldenaar, 2 the partner, 3 the schuldenaar again. Both the bound
                    // aantalSchDos and the counter stap are changed inside the body, which is how
                    // the branches below shorten or end the loop.
                    for (int stap = 1; stap <= aantalSchDos; stap++)
                    {
                        iWelkeStap = stap;

                        //-----------------------------------------------------------------------------------
                        //  header part
                        //-----------------------------------------------------------------------------------
                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "RequestHeader", false, false);
                        // A fresh BerichtId, a fresh ConversatieId and the current time are set on
                        // every pass. Each call therefore carries its own identifiers even though
                        // the header object is shared.
                        header.Metadata.BerichtId = System.Guid.NewGuid().ToString();
                        header.Metadata.ConversatieId = System.Guid.NewGuid().ToString();
                        header.Metadata.Tijdstip = DateTime.Now;

                        //-----------------------------------------------------------------------------------
                        //  request
                        //-----------------------------------------------------------------------------------
                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "RequestContent", false, false);
                        // Set on every pass to the same value.
                        req.Schuldenaar.Leefsituatie.LandIngeschreven = LandIngeschreven.u_woont_in_nederland;

                        // The Specified flags are cleared on each pass so that inrichting data
                        // from the schuldenaar pass is not sent with the partner pass, or the
                        // other way round. Only the person being calculated sets them again.
                        req.Schuldenaar.SchuldenaarVerblijftInInrichtingSpecified = false;
                        req.Schuldenaar.KostenVerzorgingVerplegingSpecified = false;
                        if (!partner)
                        {
                            csvBVVAlg.Log(LogPrefix + "Schuldenaar gegevens gebruiken", false);
                            if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                            {
                                req.Schuldenaar.SchuldenaarVerblijftInInrichting = true;
                                req.Schuldenaar.SchuldenaarVerblijftInInrichtingSpecified = true;
                                req.Schuldenaar.KostenVerzorgingVerpleging = System.Convert.ToDecimal(Inv.schUitgKosteninrichting);
                                req.Schuldenaar.KostenVerzorgingVerplegingSpecified = true;
                            }
                        }
                        else
                        {
                            csvBVVAlg.Log(LogPrefix + "Partner gegevens gebruiken", false);
                            if (Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                            {
                                req.Schuldenaar.SchuldenaarVerblijftInInrichting = true;
                                req.Schuldenaar.SchuldenaarVerblijftInInrichtingSpecified = true;
                                req.Schuldenaar.KostenVerzorgingVerpleging = System.Convert.ToDecimal(Inv.parUitgKosteninrichting);
                                req.Schuldenaar.KostenVerzorgingVerplegingSpecified = true;
                            }
                        }

                        csvBVVAlg.Log(LogPrefix + "LandIngeschreven " + req.Schuldenaar.Leefsituatie.LandIngeschreven.ToString(), false);
                        // With a partner, the two lists swap roles per pass. The person being
                        // calculated goes into Schuldenaar.Inkomstenverhouding and the other into
                        // Partner. Without a partner, only the schuldenaar list is sent.
                        if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                        {
                            if (!partner)
                            {
                                lstVanDeSch = lstSchInkomen;
                                lstVanDePar = lstParInkomen;
                            }
                            else
                            {
                                lstVanDeSch = lstParInkomen;
                                lstVanDePar = lstSchInkomen;
                            }
                        }
                        else if (!partner)
                        {
                            lstVanDeSch = lstSchInkomen;
                            lstVanDePar = null;
                        }
                        else
                        {
                            // Reached only if partner is true while no partner is present. The
                            // outer catch turns this exception into a fout line in Meldingen.
                            throw new Exception("Vtlb.vBVV002.BerekenBVV: stap " + iWelkeStap.ToString() + " - Partner berekening gevraagd maar geen partner aanwezig!");
                        }

                        // When the person being calculated has no incomes, no call is made and the
                        // else branch at the end of the loop body handles the case.
                        if (lstVanDeSch.Count > 0)
                        {
                            string iIdvanPersoon = "";
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.BeslagObject", false, false);
                            if (!partner)
                            {
                                // The beslagobject is the InkomenId of the person's income with
                                // the highest net amount. On partner passes lstVanDeSch is the
                                // partner list, so parInkomenIndex is the index that fits it.
                                iIdvanPersoon = lstVanDeSch[schInkomenIndex].InkomenId;
                            }
                            else
                            {
                                iIdvanPersoon = lstVanDeSch[parInkomenIndex].InkomenId;
                            }
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.BeslagObject = " + iIdvanPersoon, false, false);
                            objBeslagMiddel = (object)iIdvanPersoon;

                            // ItemElementName selects which XML choice element Item is serialized
                            // as; here that is the InkomenId.
                            req.Beslagobject.ItemElementName = ItemChoiceType.InkomenId;
                            req.Beslagobject.Item = objBeslagMiddel;


                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.Schuldenaar.Inkomstenverhouding", false, false);
                            // The array is built from the list at this point, so BvvBijInkomen
                            // values written after an earlier pass are sent along.
                            req.Schuldenaar.Inkomstenverhouding = new InkomstenverhoudingRequest[lstVanDeSch.Count];
                            req.Schuldenaar.Inkomstenverhouding = lstVanDeSch.ToArray();

                            // lstVanDePar is null only when there is no partner; req.Partner is
                            // then left untouched.
                            if (lstVanDePar != null)
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.Partner", false, false);
                                req.Partner = new InkomstenverhoudingRequest[lstVanDePar.Count];
                                req.Partner = lstVanDePar.ToArray();
                            }

                            // The input's berekeningsversie is converted to a date. Only a Datum
                            // above 0 is sent as PeildatumBerekening; otherwise the date stays
                            // unspecified.
                            VelsaLio.kDateTime dtBerekeningsversie =
                                new VelsaLio.kDateTime(Inv.berBerekeningsversie);
                            if (dtBerekeningsversie.Datum > 0)
                            {
                                req.PeildatumBerekening = dtBerekeningsversie.Date;
                                req.PeildatumBerekeningSpecified = true;
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "PeildatumBerekening=" + req.PeildatumBerekening.ToString("dd-MM-yyyy"), false, false);
                            }
                            else
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "PeildatumBerekening NOT Specified", false, false);
                            }

                            //-----------------------------------------------------------------------------------
                            //  aanroep BVV webservice
                            //-----------------------------------------------------------------------------------
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "start aanroep vBvvPortaal", false, false);

                            // als er geen url is opgegeven dan de default gebruiken
                            URLBurgerportaal = aURLBurgerportaal;
                            // Blank or whitespace-only input selects the default URL. A null
                            // aURLBurgerportaal throws on Trim, and the outer catch reports it.
                            if (URLBurgerportaal.Trim() == "")
                            {
                                URLBurgerportaal = csvBVVAlg.DEF_URLAzure002;
                            }

                            // This comparison, and the same one below, only chooses the wording of
                            // the log line. The request is built the same way for either URL.
                            if (URLBurgerportaal.Equals(csvBVVAlg.DEF_URLAzure002, StringComparison.CurrentCultureIgnoreCase))
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling Azure API with subscription in header " + URLBurgerportaal, false, true);
                            }
                            else
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling other with subscription in header " + URLBurgerportaal, false, true);
                            }

                            // A new service proxy is created on every pass.
                            BVVService svc = new Vtlb.vBvvPortaal002.BVVService();
                            System.Security.Cryptography.X509Certificates.X509Certificate2 certificaat = null;

                            if (URLBurgerportaal.ToLower() == csvBVVAlg.DEF_URLAzure002.ToLower())
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling Azure API 002 with subscription in header " + URLBurgerportaal, false, true);
                            }
                            else
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling other with subscription in header " + URLBurgerportaal, false, true);
                            }

                            if (certificaat != null)
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Own Certificaat toevoegen", false, false);
                                svc.ClientCertificates.Add(certificaat);
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Default credentials = false", false, false);
                                svc.UseDefaultCredentials = true;
                            }
                            else
                            {
                                // This branch sends the current process's default network
                                // credentials with the request.
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Default credentials = true", false, false);
                                svc.UseDefaultCredentials = true;
                                svc.Credentials = System.Net.CredentialCache.DefaultCredentials;
                            }

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "URL vullen:" + URLBurgerportaal, false, false);
                            svc.Url = URLBurgerportaal;

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Header vullen", false, false);
                            // Attaches the shared header, carrying this pass's fresh ids, to the
                            // proxy.
                            svc.RequestHeaderValue = header;

                            VBVVRekenmoduleResponse reponse = null;

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "System.Net.ServicePointManager.SecurityProtocol=" + System.Net.ServicePointManager.SecurityProtocol.ToString(), false, false);
                            // ServicePointManager.SecurityProtocol is process-wide, so this allows
                            // TLS 1.2 and 1.3 for every later connection in the process, not only
                            // this call. The value is logged before and after the change.
                            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls13;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "System.Net.ServicePointManager.SecurityProtocol=" + System.Net.ServicePointManager.SecurityProtocol.ToString(), false, false);

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "submitBerekenBVV", false, false);
                            try
                            {
                                // Any exception from the call is caught here so it can be reported
                                // with the pass number. reponse then stays null, which sends
                                // control to the null branch below.
                                reponse = svc.submitBerekenBVV(req);
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "After submitBerekenBVV", false, false);
                            }
                            catch (Exception exc)
                            {
                                response.Succes = false;
                                // Meldingen is overwritten with a single fout line holding the
                                // pass, the save location, the exception message, and the last
                                // request and response text kept by csvBVVAlg. Any messages from
                                // earlier passes are lost.
                                response.Meldingen = "00000\tfout\tBerekenBVV - Stap " + iWelkeStap.ToString() + "- Exception" + csvBVVAlg.sSaveLocation + " " + exc.Message + "\nLast request: '" + csvBVVAlg.txtLastRequest + "\nLast response: '" + csvBVVAlg.txtLastResponse + "\n";
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "BerekenBVV - Exception" + csvBVVAlg.sSaveLocation, true, false);
                                Exception localExc = exc;
                                // Walks the InnerException chain so every nested message reaches
                                // the log.
                                while (localExc != null)
                                {
                                    csvBVVAlg.Log(LogPrefix + localExc.Message, true);
                                    localExc = localExc.InnerException;
                                }
                                csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastRequest, true);
                                csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastResponse, true);
                            }

                            if (reponse != null)
                            {
                                // Results of this pass only. They keep their zero or false
                                // defaults when the answer lacks the matching parts.
                                bool resSucces = false;
                                decimal bvvPersoon = 0;
                                decimal BvvTe = 0;
                                string resMeldingen = "";
                                bool woonLasten = false;

                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse", false, false);
                                if (reponse.Resultaat != null)
                                {
                                    resSucces = reponse.Resultaat.Succes;

                                    if (reponse.Resultaat.Meldingen != null)
                                    {
                                        // Vertaal runs before the logging loop below and rewrites
                                        // descriptions in place, so the log shows the rewritten
                                        // texts.
                                        resMeldingen = Vertaal(reponse.Resultaat.Meldingen);
                                        woonLasten = WoonlastenCorrectie(reponse.Resultaat.Meldingen);

                                        for (int i = 0; i <= (reponse.Resultaat.Meldingen.Length - 1); i++)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, (LogPrefix + "Melding " + reponse.Resultaat.Meldingen[i].Code.ToString() + "-" + reponse.Resultaat.Meldingen[i].Omschrijving), false, false);
                                        }
                                    }
                                }

                                // Amounts are read only from a successful answer, and each only
                                // when its Specified flag is set. bvvPersoon takes
                                // BvvGecorrigeerd95Procent for the person sent as Schuldenaar.
                                // BvvTe takes the applied part of the monthly amount on regular
                                // income.
                                if (resSucces == true && reponse.BerekendeBvv != null)
                                {
                                    csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BerekendeBvv", false, false);
                                    if (reponse.BerekendeBvv.BvvSchuldenaar != null)
                                    {
                                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BerekendeBvv.BvvSchuldenaar", false, false);
                                        if (reponse.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95ProcentSpecified == true)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Bvv Gecorrigeerd95 Procent = " + reponse.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95Procent.ToString(), false, false);
                                            bvvPersoon = reponse.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95Procent;
                                        }
                                    }

                                    if (reponse.BerekendeBvv.BvvToegepast != null)
                                    {
                                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BvvToegepast", false, false);
                                        if (reponse.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen != null)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BvvToegepastRegulierInkomen", false, false);
                                            if (reponse.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedragSpecified == true)
                                            {
                                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Bvv toegepast deel = " + reponse.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedrag.ToString(), false, false);
                                                BvvTe = reponse.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedrag;
                                            }
                                        }
                                    }
                                }

                                // How a successful answer is used depends on the pass number and
                                // on aantalSchDos, which this block may lower to end the run
                                // early.
                                if (resSucces == true)
                                {
                                    if (iWelkeStap == 1)
                                    {
                                        // For a lone schuldenaar, the first answer is the final
                                        // result.
                                        if (aantalSchDos == 1)
                                        {
                                            response.Succes = resSucces;
                                            response.WoonlastenGecorrigeerd = woonLasten;
                                            response.Meldingen = resMeldingen;
                                            response.BvvGecorrigeerd95Procent = decimal.ToDouble(bvvPersoon);
                                            response.BvvGecorrigeerd95ProcentSpecified = true;
                                        }
                                        else
                                        {
                                            // Schuldenaar in an inrichting and partner not: the
                                            // partner's amount is fixed at 0, and aantalSchDos
                                            // drops to 1 so the loop ends after this pass.
                                            if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa && Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnNee)
                                            {
                                                aantalSchDos = 1;
                                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Schuldenaar in een inrichting en partner niet, BVV partner 0", false, false);
                                                response.Succes = resSucces;
                                                response.WoonlastenGecorrigeerd = woonLasten;
                                                response.Meldingen = resMeldingen;
                                                response.MeldingenPartner = "";
                                                response.BvvGecorrigeerd95Procent = decimal.ToDouble(bvvPersoon);
                                                response.BvvGecorrigeerd95ProcentSpecified = true;
                                                response.BvvGecorrigeerd95ProcentPartner = 0;
                                                response.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                            }
                                            else
                                            {
                                                // The partner is calculated only when the partner
                                                // list has entries. Setting partner to true makes
                                                // the next pass swap the lists.
                                                if (lstVanDePar != null && lstVanDePar.Count > 0)
                                                {
                                                    partner = true;

                                                    if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa && Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                                                    {
                                                        // Both in an inrichting: the schuldenaar result is
                                                        // stored now, and exactly one more pass follows for
                                                        // the partner. There is no BvvBijInkomen exchange
                                                        // and no second schuldenaar pass, and Succes is left
                                                        // for pass 2 to set.
                                                        aantalSchDos = 2;
                                                        response.WoonlastenGecorrigeerd = woonLasten;
                                                        response.Meldingen = resMeldingen;
                                                        response.BvvGecorrigeerd95Procent = decimal.ToDouble(bvvPersoon);
                                                        response.BvvGecorrigeerd95ProcentSpecified = true;
                                                    }
                                                    else
                                                    {
                                                        // BvvBijInkomen
                                                        lstSchInkomen[schInkomenIndex].BvvBijInkomen = BvvTe;
                                                        // In the three-pass case, the applied part from pass
                                                        // 1 is stored on the schuldenaar's highest income,
                                                        // which pass 2 sends in req.Partner. The Specified
                                                        // flag is set only when the amount is above 0. For
                                                        // example, a BvvTe of 350.00 is sent as
                                                        // BvvBijInkomen 350.00, while a BvvTe of 0 sends
                                                        // nothing.
                                                        lstSchInkomen[schInkomenIndex].BvvBijInkomenSpecified = (lstSchInkomen[schInkomenIndex].BvvBijInkomen > 0);
                                                    }
                                                }
                                                else
                                                {
                                                    // Partner without income: the partner's amount is 0,
                                                    // and the run ends after this pass.
                                                    aantalSchDos = 1;
                                                    csvBVVAlg.Log(iWelkeStap, LogPrefix + "Partner heeft geen inkomen, BVV partner 0", false, false);
                                                    response.Succes = resSucces;
                                                    response.WoonlastenGecorrigeerd = woonLasten;
                                                    response.Meldingen = resMeldingen;
                                                    response.MeldingenPartner = "";
                                                    response.BvvGecorrigeerd95Procent = decimal.ToDouble(bvvPersoon);
                                                    response.BvvGecorrigeerd95ProcentSpecified = true;
                                                    response.BvvGecorrigeerd95ProcentPartner = 0;
                                                    response.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                                }
                                            }
                                        }
                                    }
                                    else if (iWelkeStap == 2)
                                    {
                                        // aantalSchDos is still 3 only in the three-pass case.
                                        // Pass 3 recalculates the schuldenaar, so partner goes
                                        // back to false.
                                        if (aantalSchDos == 3)
                                        {
                                            partner = false;

                                            // The value written after pass 1 is cleared before the
                                            // schuldenaar list is sent as Schuldenaar again in
                                            // pass 3. The partner's applied part from this pass is
                                            // put on the partner's highest income, which pass 3
                                            // sends in req.Partner.
                                            lstSchInkomen[schInkomenIndex].BvvBijInkomen = 0;
                                            lstSchInkomen[schInkomenIndex].BvvBijInkomenSpecified = false;

                                            lstParInkomen[parInkomenIndex].BvvBijInkomen = BvvTe;
                                            lstParInkomen[parInkomenIndex].BvvBijInkomenSpecified = (lstParInkomen[parInkomenIndex].BvvBijInkomen > 0);
                                        }
                                        else
                                        {
                                            // With aantalSchDos at 2, this is the last pass, so
                                            // Succes and the woonlasten flag are set here. That
                                            // happens when both are in an inrichting, or when the
                                            // schuldenaar had no income.
                                            response.Succes = resSucces;
                                            response.WoonlastenGecorrigeerd = woonLasten;
                                        }
                                        // In both cases this answer supplies the partner's amount
                                        // and messages.
                                        response.BvvGecorrigeerd95ProcentPartner = decimal.ToDouble(bvvPersoon);
                                        response.BvvGecorrigeerd95ProcentPartnerSpecified = true;

                                        response.MeldingenPartner = resMeldingen;
                                    }
                                    else
                                    {
                                        // Pass 3: the recalculated schuldenaar amount, flag and
                                        // messages replace those from pass 1.
                                        response.Succes = resSucces;
                                        response.WoonlastenGecorrigeerd = woonLasten;
                                        response.Meldingen = resMeldingen;
                                        response.BvvGecorrigeerd95Procent = decimal.ToDouble(bvvPersoon);
                                        response.BvvGecorrigeerd95ProcentSpecified = true;
                                    }
                                }
                                else
                                {
                                    // A failed answer, or one without Resultaat, stops the run.
                                    // Succes becomes false, and the messages go to the partner
                                    // field or the schuldenaar field according to whose pass it
                                    // was.
                                    csvBVVAlg.Log(LogPrefix + "res.resultaat == null of res.resultaat.succes == false", false);
                                    response.Succes = resSucces;
                                    if (partner == true)
                                    {
                                        response.MeldingenPartner = resMeldingen;
                                    }
                                    else
                                    {
                                        response.Meldingen = resMeldingen;
                                    }
                                    // voortijdig exit forceren
                                    iWelkeStap = aantalSchDos;
                                    // Moving stap to the bound makes the loop's own increment end
                                    // the run after this pass.
                                    stap = aantalSchDos;
                                }
                            }
                            else
                            {
                                // If the call threw, the exception text is already in Meldingen.
                                // The loop ends after this pass.
                                csvBVVAlg.Log(LogPrefix + "reponse==null", false);
                                iWelkeStap = aantalSchDos;
                                stap = aantalSchDos;
                            }
                        }
                        else
                        {
                            // helemaal geen inkomens
                            // melding schrijven
                            // lege bvv in berekening overnemen
                            if (iWelkeStap == 1)
                            {
                                // Only pass 1 records the missing income; on later passes this
                                // branch changes nothing.
                                response.Meldingen = "00000\tinformatie\tGeen inkomsten voor beslagvrije voet schuldenaar gevonden.";
                                response.BvvGecorrigeerd95Procent = 0;
                                response.BvvGecorrigeerd95ProcentSpecified = true;

                                csvBVVAlg.Log(LogPrefix + "Geen inkomsten voor beslagvrije voet schuldenaar gevonden " + csvBVVAlg.sSaveLocation, true);
                                // A schuldenaar without a partner and without income still counts
                                // as a successful calculation with amount 0.
                                if (aantalSchDos == 1)
                                {
                                    response.Succes = true;
                                }
                                else
                                {
                                    if (lstVanDePar != null && lstVanDePar.Count > 0)
                                    {
                                        // Switches to a two-pass run in which pass 2 calculates
                                        // the partner and sends the empty schuldenaar list as
                                        // req.Partner. Pass 2 then sets Succes.
                                        aantalSchDos = 2;
                                        partner = true;
                                    }
                                    else
                                    {
                                        // No income on either side gives success with both amounts
                                        // at 0. stap is not changed, so passes 2 and 3 still run.
                                        // They find the schuldenaar list empty again and, not
                                        // being pass 1, leave the response as it is.
                                        iWelkeStap = aantalSchDos;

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
                catch (Exception exc)
                {
                    // Catches anything from building the requests, indexing the lists or the pass
                    // loop, including the exception thrown for a partner pass without a partner.
                    // Meldingen is replaced by a single fout line.
                    response.Succes = false;
                    response.Meldingen = "00000\tfout\tBerekenBVV-Exception" + csvBVVAlg.sSaveLocation + " " + exc.Message;
                    csvBVVAlg.Log(LogPrefix + "BerekenBVV-Exception" + csvBVVAlg.sSaveLocation, true);
                    csvBVVAlg.Log(LogPrefix + exc.Message, true);
                    csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastRequest, true);
                    csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastResponse, true);
                }

                // Logged on every path that completes the inner try or its catch, whether or not
                // the calculation succeeded.
                csvBVVAlg.Log(LogPrefix + "response.Succes - " + response.Succes.ToString(), false);
            }
            finally
            {
                // Runs whether or not an exception occurred, pairing with the Indent at the start
                // of the method.
                csvBVVAlg.Unindent();

                csvBVVAlg.Log("<-" + stackInfo, false);
            }

            return response;
        }
    }
}
