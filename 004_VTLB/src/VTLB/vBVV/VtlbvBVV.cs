/*
 * Computes the beslagvrije voet for a debtor, and for both partners when a partner is present, by
 * sending one or more requests to a remote calculation service and combining the answers into one
 * VtlbVBVVResponse. BerekenBVV builds a request header and a request object once, collects each
 * person's income items into lists, and then runs up to three steps, rewriting the shared request
 * before every call. Between steps the applied BVV part from one answer is written onto the other
 * person's highest-income item, so the order debtor, partner, debtor again matters. The private
 * helpers pick that highest item, turn service messages into tab-separated text and detect one
 * message code.
 */
using System;
using System.Text;
using VTLB;
using VelsaLio;
using System.Net;
using System.Collections.Generic;               // Generic list
using System.Security.Cryptography.X509Certificates;

namespace Vtlb.vBVV
{
    // Declaratie van de karakteristieken van het objekt VtlbvBVV; de karakteristieken van een object worden ook wel properties genoemd.

    class VtlbvBVV
    {
        /// <summary>
        /// Only writes enter and exit entries to the csvBVVAlg log; the class declares no fields,
        /// so every call to BerekenBVV starts from its own locals.
        /// </summary>
        public VtlbvBVV()
        {
            csvBVVAlg.Log("->VtlbvBVV", false);
            csvBVVAlg.Log("<-VtlbvBVV", false);
        }

        /// <summary>
        /// Returns the list position of the item with the largest SchoonNettoPeriodeinkomen.Bedrag,
        /// or -1 for an empty list. The first item is always taken as the starting best, and a
        /// later item replaces it only when strictly larger, so ties keep the earliest: amounts
        /// 1200, 1500, 1500 give index 1. BerekenBVV uses this index to choose the Beslagobject and
        /// to decide which item receives the BvvBijInkomen hand-over.
        /// </summary>
        private int BepaalHoogsteNettoInkomen(List<vBvvPortaal.InkomstenverhoudingRequest> lstInkomen)
        {
            int iRet = -1;                              // Standaard -1 = Geen actie
            decimal iHoogsteNieuw = -1;
            for (int i = 0; i <= lstInkomen.Count-1; i++)
            {
                // Testing i==0 instead of relying on the -1 start value means a list whose amounts
                // are all below -1 still yields index 0.
                if (i==0 || lstInkomen[i].SchoonNettoPeriodeinkomen.Bedrag > iHoogsteNieuw)
                {
                    iHoogsteNieuw = lstInkomen[i].SchoonNettoPeriodeinkomen.Bedrag;
                    iRet = i;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Rewrites the description of a few known message codes in place, so the caller's array
        /// and any later reader, such as the step log, see the new text. It returns all messages as
        /// newline-terminated lines made of the code, an optional level and the description,
        /// separated by tabs. A null array gives an empty string. The level is written only for
        /// MeldingNiveau.fout, so a line has either two or three fields.
        /// </summary>
        private string Vertaal(vBvvPortaal.Melding[] vertalen)
        {
            string sRet = "";

            if (vertalen!=null)
            {
                for (int i = 0; i <= vertalen.Length-1; i++)
                {
                    // vertaal aan-de-hand van de code
                    int iID = 0;

                    switch (vertalen[i].Code)
                    {
                        case "20001":
                            vertalen[i].Omschrijving = "Woonlasten overstijgen drempelbedrag correctie niet.";
                            break;
                        // For these codes the text from the first colon onward, colon included, is
                        // kept behind a fixed lead-in, so "x: 1234" becomes "Norminkomen voor
                        // huurtoeslag is: 1234". When there is no colon, or the colon is the first
                        // character, the service text stays unchanged.
                        case "20003":
                        case "20020":
                            iID = vertalen[i].Omschrijving.IndexOf(":");
                            if (iID > 0)
                            {
                                vertalen[i].Omschrijving = "Norminkomen voor huurtoeslag is" + vertalen[i].Omschrijving.Substring(iID);
                            }
                            break;
                        // Same colon rule as the previous case, with a different lead-in.
                        case "20004":
                        case "20021":
                            iID = vertalen[i].Omschrijving.IndexOf(":");
                            if (iID > 0)
                            {
                                vertalen[i].Omschrijving = "Drempelbedrag voor woonlasten is" + vertalen[i].Omschrijving.Substring(iID);
                            }
                            break;
                        case "10021":
                            //Deze melding wordt  gegeven als de beslagvrije voet is berekend op basis van de inrichtingsnorm. 
                            vertalen[i].Omschrijving = "Beslagvrije voet op basis van inrichtingsnorm.";
                            break;
                        default:
                            break;
                    }

                    // A 20001 message at level fout becomes 20001, tab, fout, tab, the replaced
                    // text and a newline; at any other level the middle field is left out.
                    sRet = sRet + vertalen[i].Code + "\t";

                    if (vertalen[i].Niveau == vBvvPortaal.MeldingNiveau.fout)
                    {
                        sRet = sRet + vertalen[i].Niveau.ToString() + "\t";
                    }

                    sRet = sRet + vertalen[i].Omschrijving + "\n";
                }
            }

            return sRet;
        }

        /// <summary>
        /// Returns true as soon as any message carries code 20011, and false for a null array or
        /// when none does; BerekenBVV copies the result into WoonlastenGecorrigeerd. It reads only
        /// the codes, so running it after Vertaal is unaffected by the rewritten descriptions.
        /// </summary>
        private bool WoonlastenCorrectie(vBvvPortaal.Melding[] lijst)
        {
            bool iRet = false;
            if (lijst!=null)
            {
                for (int i = 0; i <= lijst.Length - 1; i++)
                {
                    if (lijst[i].Code == "20011")
                    {
                        iRet = true;
                        break ;
                    }
                }
            }
            return iRet;
        }

        //**********************************************************************************
        //
        //  Routine : BerekenBVV
        //
        //  Doel    : Opvragen resultaat BBV
        //
        //  Receives: Inv        TInvoerRecord
        //                       Invoerrecord data beslagvrije voet en kale maandelasten
        //
        //            iKindAfhankelijkAantal
        //            int
        //                       Aantal afhankelijke kinderen
        //
        //            aURLBurgerportaal 
        //            String
        //                       URL waar de service aangeroepen moet worden
        //
        //  Returns : TVtlbVBVVResponse : Het resultaat van de berekening:
        //            .Succes               Boolean    Slagen/falen van de berekening 
        //            .Meldingen            alle messages verzameld uit de divers calls ".Meldingen"
        //            .MeldingenPartner     alle messages verzameld uit de divers calls ".MeldingenPartner"
        //
        public VtlbVBVVResponse BerekenBVV(TInvoerRecord Inv, int iKindAfhankelijkAantal, String aURLBurgerportaal, bool dbgLog)
        {
            // iAantalStappen is the planned step count and may be lowered inside the loop to stop
            // early; iStap is the loop counter and is also set from inside the loop to end it.
            int iAantalStappen;
            int iStap;
            int iID;

            string           sProcedure = "BerekenBVV " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString() + " (build=" + VTLB.Properties.Resources.Builddate + ")";
            VtlbVBVVResponse ret;

            // Removes any CRLF pair from the version or build text so the entry and exit log
            // entries each stay on one line.
            sProcedure = sProcedure.Replace("\r\n", string.Empty);

            // Passes the local log state to csvBVVAlg before any Log call of this run.
            csvBVVAlg.CheckLogging(kLocalLog.IsLoggingActive());
            csvBVVAlg.Log("->" + sProcedure, false);
            // The indent is undone in the finally block, so even an exception leaves the log
            // nesting balanced.
            csvBVVAlg.Indent();

            try
            {
                // Resetten alvast alles in de retur-var
                ret                           = new VtlbVBVVResponse();
                ret.Succes                    = false;
                ret.BvvGecorrigeerd95ProcentSpecified         = false;
                ret.BvvGecorrigeerd95ProcentPartnerSpecified  = false;
                ret.WoonlastenGecorrigeerd    = false;
                ret.Meldingen                 = "";
                ret.MeldingenPartner          = "";

                // Declared outside the loop and refilled on every step whose URL matches
                // DEF_URLvBVV.
                byte[] certificate = null;

                try
                {
                    // Default we moeten de schuldenaar berekenen
                    iAantalStappen = 1;
                    // One step for a debtor alone. With a partner, three are planned: debtor,
                    // partner, then the debtor again with the partner's applied part added. The
                    // loop may lower this count once the first answer shows that fewer steps are
                    // needed.
                    if (Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        iAantalStappen = 3;
                    }

                    bool bPartnerBerekening = false;
                    int iSchuldenaarHoogsteNettoInkomen = -1;
                    int iPartnerHoogsteNettoInkomen = -1;

                    // - Request header - algemeen onder andere aansluitcode:
                    csvBVVAlg.Log("Algemeen - RequestHeader", false);
                    // The header is built once and reused for every step; only its Metadata is
                    // refreshed before each call.
                    vBvvPortaal.RequestHeader header    = new vBvvPortaal.RequestHeader();
                    header.Metadata                     = new vBvvPortaal.Metadata();
                    header.Afzender                     = new vBvvPortaal.Afzender();
                    header.Afzender.RequestorId         = csvBVVAlg.DEF_SNG_Aansluitcode;
                    
                    csvBVVAlg.Log("  header.Afzender.RequestorId=" + header.Afzender.RequestorId, false);
        
                    // - Request content - algemeen
                    csvBVVAlg.Log("Algemeen - Request content", false);
                    // One request object is shared by all steps, so a field set in one step stays
                    // for the next unless it is reset or overwritten. That is why the loop resets
                    // the living situation and the institution flags on every pass.
                    vBvvPortaal.VBVVRekenmoduleRequest req = new vBvvPortaal.VBVVRekenmoduleRequest();
                    object itemBeslagobject = new object();
                    req.Beslagobject = new vBvvPortaal.BeslagobjectRequest();
                    req.Schuldenaar = new vBvvPortaal.SchuldenaarRequest();
                    req.Schuldenaar.Leefsituatie = new vBvvPortaal.LeefsituatieRequest();
                    // The living situation depends only on dependent children and partner
                    // presence. No partner with children gives alleenstaand_met_kinderen. A
                    // partner without children gives gehuwd_zonder_kinderen, and a partner with
                    // children gives gehuwd_met_kinderen. Anything else, including a negative
                    // child count, gives alleenstaand_zonder_kinderen.
                    if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == TJaNee.jnNee)
                    {
                        req.Schuldenaar.Leefsituatie.Leefsituatie = vBvvPortaal.Leefsituatie.alleenstaand_met_kinderen;
                    }
                    else if (iKindAfhankelijkAantal == 0 && Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        req.Schuldenaar.Leefsituatie.Leefsituatie = vBvvPortaal.Leefsituatie.gehuwd_zonder_kinderen;

                    }                   
                    else if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        req.Schuldenaar.Leefsituatie.Leefsituatie = vBvvPortaal.Leefsituatie.gehuwd_met_kinderen;
                    }                   
                    else
                    {
                        req.Schuldenaar.Leefsituatie.Leefsituatie = vBvvPortaal.Leefsituatie.alleenstaand_zonder_kinderen;                    
                    }
                    csvBVVAlg.Log("Algemeen - req.Schuldenaar.Leefsituatie " + req.Schuldenaar.Leefsituatie.Leefsituatie.ToString(), false);

                    csvBVVAlg.Log("Algemeen - req.Schuldenaar.Woonsituatie", false);
                    req.Schuldenaar.Leefsituatie.Woonland = "6030";
                    // Rent takes precedence: if both rent and mortgage are positive, only rent
                    // plus service costs is sent. Service costs are added to whichever applies.
                    // When neither is positive, no housing costs are sent, even if service costs
                    // exist. Only the mortgage branch marks the home as owner-occupied.
                    if (Inv.algUitgHuur>0)        
                    {           
                        csvBVVAlg.Log("Algemeen - req.Schuldenaar.Woonkosten", false);                    
                        req.Schuldenaar.Woonkosten = Convert.ToDecimal(Inv.algUitgHuur + Inv.algUitgServiceKosten);
                        req.Schuldenaar.WoonkostenSpecified = true;
                    }
                    else if (Inv.algUitgHypotheek_Erfpacht>0)
                    {
                        csvBVVAlg.Log("Algemeen - req.Schuldenaar.Woonkosten", false);                    
                        req.Schuldenaar.Woonkosten = Convert.ToDecimal(Inv.algUitgHypotheek_Erfpacht + Inv.algUitgServiceKosten);
                        req.Schuldenaar.WoonkostenSpecified = true;
                        req.Schuldenaar.Eigendomswoning = true;
                        req.Schuldenaar.EigendomswoningSpecified = true;
                    }                

                    // Inkomen verzameling algmeen deel
                    List<vBvvPortaal.InkomstenverhoudingRequest> lstSchuldenaar = new List<vBvvPortaal.InkomstenverhoudingRequest>();
                    // Both lists are filled before the loop and reused by every step. The steps
                    // change BvvBijInkomen on their items in place, so a change made for one step
                    // is seen by the next.
                    List<vBvvPortaal.InkomstenverhoudingRequest> lstPartner     = new List<vBvvPortaal.InkomstenverhoudingRequest>();

                    // Inkomen verzameling schuldenaar

                    csvBVVAlg.Log("Algemeen - Schuldenaar inkomen", false);
                    // The debtor's income items are appended through the csvBVVAddList helpers in
                    // this fixed order. The index found afterwards is a position in whatever these
                    // calls appended, so reordering them changes the chosen item only when amounts
                    // tie.
                    csvBVVAddList.AddTInkomen1auto(lstSchuldenaar, Inv.schInkWerk, Inv.schInkWerkEx);
                    csvBVVAddList.AddTInkomen1(lstSchuldenaar, Inv.schInkWW, Inv.schInkWWEx);
                    csvBVVAddList.AddTInkomen1(lstSchuldenaar, Inv.schInkAOW, Inv.schInkAOWEx);
                    csvBVVAddList.AddTInkomen1(lstSchuldenaar, Inv.schInkANW, Inv.schInkANWEx);
                    csvBVVAddList.AddTInkomen1(lstSchuldenaar, Inv.schInkWWB, Inv.schInkWWBEx);
                    csvBVVAddList.AddTInkomen1(lstSchuldenaar, Inv.schInkWAO, Inv.schInkWAOEx);
                    csvBVVAddList.AddTInkomen1(lstSchuldenaar, Inv.schInkUitkeringOverige, Inv.schInkUitkeringOverigeEx);
                    csvBVVAddList.AddTInkomen1(lstSchuldenaar, Inv.schInkNettoOverigeVT, Inv.schInkNettoOverigeVTEx);

                    csvBVVAddList.AddTInkomen2Auto(lstSchuldenaar, Inv.schInkWerkZonderAfzVG, Inv.schInkWerkZonderAfzVGEx);
                    csvBVVAddList.AddTInkomen2(lstSchuldenaar, Inv.schInkZW, Inv.schInkZWEx);
                    csvBVVAddList.AddTInkomen2(lstSchuldenaar, Inv.schInkPensioen, Inv.schInkPensioenEx);
                    csvBVVAddList.AddTInkomen2(lstSchuldenaar, Inv.schInkOverigeNettoZonderAfzVG, Inv.schInkOverigeNettoZonderAfzVGEx);
                    
                    csvBVVAddList.AddTInkomen3(lstSchuldenaar, Inv.schInkLoonbestanddelen, Inv.schInkLoonbestanddelenEx);
                    csvBVVAddList.AddTInkomen3(lstSchuldenaar, Inv.schInkPartnerAlimentatie, Inv.schInkPartnerAlimentatieEx);

                    csvBVVAddList.AddTInkomen(lstSchuldenaar, Inv.schInkHeffingskortingen);
                    csvBVVAddList.AddTInkomen(lstSchuldenaar, Inv.schInkBelastingteruggaven);
                    csvBVVAddList.AddTInkomen(lstSchuldenaar, Inv.schInkNettoOverige);
                    csvBVVAddList.AddTInkomen(lstSchuldenaar, Inv.schInkKinderAlimentatie);


                    // Bepalen welk inkomen het hoogste is
                    iSchuldenaarHoogsteNettoInkomen = BepaalHoogsteNettoInkomen(lstSchuldenaar);
                    // An index of -1 means the debtor list is empty; the step loop then takes the
                    // no-income branch before the index is ever used.
                    csvBVVAlg.Log("Algemeen - Schuldenaar index hoogste inkomen: " + iSchuldenaarHoogsteNettoInkomen.ToString(), false);
                                  
                    // Inkomen verzameling partner            
                    if (Inv.schPartnerAanwezig == TJaNee.jnJa)
                    {
                        csvBVVAlg.Log("Algemeen - Partner inkomen", false);
                        // The partner's items are collected with the same helpers in the same
                        // order; without a partner, lstPartner stays empty and its index stays -1.
                        csvBVVAddList.AddTInkomen1auto(lstPartner, Inv.parInkWerk, Inv.parInkWerkEx);
                        csvBVVAddList.AddTInkomen1(lstPartner, Inv.parInkWW, Inv.parInkWWEx);
                        csvBVVAddList.AddTInkomen1(lstPartner, Inv.parInkAOW, Inv.parInkAOWEx);
                        csvBVVAddList.AddTInkomen1(lstPartner, Inv.parInkANW, Inv.parInkANWEx);
                        csvBVVAddList.AddTInkomen1(lstPartner, Inv.parInkWWB, Inv.parInkWWBEx);
                        csvBVVAddList.AddTInkomen1(lstPartner, Inv.parInkWAO, Inv.parInkWAOEx);
                        csvBVVAddList.AddTInkomen1(lstPartner, Inv.parInkUitkeringOverige, Inv.parInkUitkeringOverigeEx);
                        csvBVVAddList.AddTInkomen1(lstPartner, Inv.parInkNettoOverigeVT, Inv.parInkNettoOverigeVTEx);


                        csvBVVAddList.AddTInkomen2Auto(lstPartner, Inv.parInkWerkZonderAfzVG, Inv.parInkWerkZonderAfzVGEx);
                        csvBVVAddList.AddTInkomen2(lstPartner, Inv.parInkZW, Inv.parInkZWEx);
                        csvBVVAddList.AddTInkomen2(lstPartner, Inv.parInkPensioen, Inv.parInkPensioenEx);
                        csvBVVAddList.AddTInkomen2(lstPartner, Inv.parInkOverigeNettoZonderAfzVG, Inv.parInkOverigeNettoZonderAfzVGEx);
                        
                        csvBVVAddList.AddTInkomen3(lstPartner, Inv.parInkLoonbestanddelen, Inv.parInkLoonbestanddelenEx);
                        csvBVVAddList.AddTInkomen3(lstPartner, Inv.parInkPartnerAlimentatie, Inv.parInkPartnerAlimentatieEx);

                        csvBVVAddList.AddTInkomen(lstPartner, Inv.parInkHeffingskortingen);
                        csvBVVAddList.AddTInkomen(lstPartner, Inv.parInkBelastingteruggaven);
                        csvBVVAddList.AddTInkomen(lstPartner, Inv.parInkNettoOverige);
                        csvBVVAddList.AddTInkomen(lstPartner, Inv.parInkKinderAlimentatie);

                        // Bepalen welk inkomen het hoogste is
                        iPartnerHoogsteNettoInkomen = BepaalHoogsteNettoInkomen(lstPartner);
                        csvBVVAlg.Log("Algemeen - Partner index hoogste inkomen: " + iPartnerHoogsteNettoInkomen.ToString(), false);
                    }

                    bPartnerBerekening = false;
                    // lstCurrent is the income list of the person calculated in this step, and
                    // lstPartnerCurrent is the other person's list, sent as req.Partner; the two
                    // swap roles depending on bPartnerBerekening.
                    List<vBvvPortaal.InkomstenverhoudingRequest> lstCurrent = null;
                    List<vBvvPortaal.InkomstenverhoudingRequest> lstPartnerCurrent = null;
                    // The bound is re-read on every pass, so lowering iAantalStappen inside the
                    // body ends the loop early. Setting iStap to iAantalStappen ends it after the
                    // current pass because of the increment.
                    for (iStap = 1; iStap <= iAantalStappen; iStap++)
                    {
                        csvBVVAlg.Log(iStap, "RequestHeader", false, false);
                        // Each call gets fresh message and conversation identifiers and the
                        // current time, because the header object is shared across steps.
                        header.Metadata.BerichtId = Guid.NewGuid().ToString();
                        header.Metadata.ConversatieId = Guid.NewGuid().ToString();
                        header.Metadata.Tijdstip = DateTime.Now;

                        csvBVVAlg.Log(iStap, "RequestContent", false, false);

                        // Initialiseer items
                        req.Schuldenaar.Leefsituatie.Woonsituatie = vBvvPortaal.Woonsituatie.u_woont_in_nederland;
                        req.Schuldenaar.SchuldenaarVerblijftInInrichtingSpecified = false;
                        req.Schuldenaar.KostenVerzorgingVerplegingSpecified = false;

                        // In the partner step the partner's own institution data goes into the
                        // Schuldenaar fields, because the request describes whoever is being
                        // calculated as the debtor.
                        if (bPartnerBerekening == false)
                        {
                            csvBVVAlg.Log("Schuldenaar gegevens gebruiken", false);
                            // Verblijft de schuldenaar in een inrichting
                            if (Inv.schOpgenomenInInrichting == TJaNee.jnJa)
                            {
                                req.Schuldenaar.Leefsituatie.Woonsituatie = vBvvPortaal.Woonsituatie.u_verblijft_in_een_inrichting;
                                req.Schuldenaar.SchuldenaarVerblijftInInrichting = true;
                                req.Schuldenaar.SchuldenaarVerblijftInInrichtingSpecified = true;
                                req.Schuldenaar.KostenVerzorgingVerpleging = Convert.ToDecimal(Inv.schUitgKosteninrichting);
                                req.Schuldenaar.KostenVerzorgingVerplegingSpecified = true;
                            }
                        }
                        else
                        {
                            csvBVVAlg.Log("Partner gegevens gebruiken", false);
                            if (Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                            {
                                req.Schuldenaar.Leefsituatie.Woonsituatie = vBvvPortaal.Woonsituatie.u_verblijft_in_een_inrichting;
                                req.Schuldenaar.SchuldenaarVerblijftInInrichting = true;
                                req.Schuldenaar.SchuldenaarVerblijftInInrichtingSpecified = true;
                                req.Schuldenaar.KostenVerzorgingVerpleging = Convert.ToDecimal(Inv.parUitgKosteninrichting);
                                req.Schuldenaar.KostenVerzorgingVerplegingSpecified = true;
                            }
                        }
                        csvBVVAlg.Log("Woonsituatie " + req.Schuldenaar.Leefsituatie.Woonsituatie.ToString(), false);

                        // With a partner, the two lists swap roles between steps; without one,
                        // only the debtor is calculated and req.Partner is never assigned.
                        if (Inv.schPartnerAanwezig == TJaNee.jnJa)
                        {
                            if (bPartnerBerekening == false)
                            {
                                lstCurrent = lstSchuldenaar;
                                lstPartnerCurrent = lstPartner;
                            }
                            else
                            {
                                lstCurrent = lstPartner;
                                lstPartnerCurrent = lstSchuldenaar;
                            }
                        }
                        else
                        {
                            if (bPartnerBerekening == false)
                            {
                                lstCurrent = lstSchuldenaar;
                                lstPartnerCurrent = null;
                            }
                            else
                            {
                                // A partner step is never planned without a partner; if this
                                // exception were thrown, the outer catch would turn it into a
                                // failed response.
                                throw new Exception("Vtlb.vBVV.BerekenBVV: stap " + iStap.ToString() + " - Partner berekening gevraagd maar geen partner aanwezig!");
                            }
                        }                    

                        // An empty list means no income for the person in this step; only step 1
                        // handles that case, in the else branch at the end of the loop.
                        if (lstCurrent.Count > 0)
                        {
                            string            sInkomenID = "";

                            csvBVVAlg.Log(iStap, "req.BeslagObject",false, false);

                            // The highest-income item of the person being calculated becomes the
                            // Beslagobject; its index is valid here because the list is non-empty.
                            if (bPartnerBerekening == false)
                            {
                                sInkomenID = lstCurrent[iSchuldenaarHoogsteNettoInkomen].InkomenId;
                            }
                            else
                            {
                                sInkomenID = lstCurrent[iPartnerHoogsteNettoInkomen].InkomenId;
                            }

                            csvBVVAlg.Log(iStap, "req.BeslagObject = " + sInkomenID, false, false);

                            itemBeslagobject                            = sInkomenID; 
                            req.Beslagobject.Item                       = itemBeslagobject;

                            csvBVVAlg.Log(iStap, "req.Schuldenaar.Inkomstenverhouding",false, false);
                            req.Schuldenaar.Inkomstenverhouding         = new vBvvPortaal.InkomstenverhoudingRequest[lstCurrent.Count];
                            // The list is converted again on every step, so the array holds the
                            // shared items with their current BvvBijInkomen values.
                            req.Schuldenaar.Inkomstenverhouding         = lstCurrent.ToArray();


                            // Partner inkomen gegevens
                            if (lstPartnerCurrent != null)
                            {
                                csvBVVAlg.Log(iStap, "req.Partner",false, false);
                                // Only assigned when a partner exists, and a run without a partner
                                // never assigns it.
                                req.Partner              = new vBvvPortaal.InkomstenverhoudingRequest[lstPartnerCurrent.Count];
                                req.Partner              = lstPartnerCurrent.ToArray();
                            }

                            // The norm table date is derived from the calculation version in the
                            // input; when kDateTime yields no positive Datum, the date is left
                            // unspecified.
                            kDateTime rekenDatum        = new kDateTime(Inv.berBerekeningsversie);        
                            if (rekenDatum.Datum>0)
                            {
                                req.DatumNormwaardeTabel = rekenDatum.Date;
                                req.DatumNormwaardeTabelSpecified         = true;
                                csvBVVAlg.Log(iStap, "DatumNormwaardeTabel=" + req.DatumNormwaardeTabel.ToString("dd-MM-yyyy"), false, false);
                            }
                            else
                            {
                                csvBVVAlg.Log(iStap, "DatumNormwaardeTabel NOT Specified", false, false);
                            }

                            csvBVVAlg.Log(iStap, "start aanroep vBvvPortaal", false, false);
                            // A new service proxy is created for every step; its credentials, URL
                            // and the shared header are configured before the call.
                            vBvvPortaal.BVVService  calc = new vBvvPortaal.BVVService();

                            // An empty or blank URL falls back to csvBVVAlg.DEF_URLAzure001.
                            String            sService = aURLBurgerportaal;
                            if (sService.Trim() == "")
                            {
                                sService = csvBVVAlg.DEF_URLAzure001;
                            }

                            // A client certificate is built only when the lower-cased URL equals
                            // DEF_URLvBVV, from the ASCII bytes of csvBVVAlg.RvR_CERT_TXT. The two
                            // other branches only log which route is taken.
                            X509Certificate2 bvvCertificate = null;
                            if (sService.ToLower()==csvBVVAlg.DEF_URLvBVV)
                            {
                                certificate = Encoding.ASCII.GetBytes(csvBVVAlg.RvR_CERT_TXT);
                                csvBVVAlg.Log(iStap," -- Calling vBVVPortaal API with certifcate " + sService,false, true);
                                bvvCertificate = new X509Certificate2(certificate);
                            }
                            else if (sService.ToLower() == csvBVVAlg.DEF_URLAzure001.ToLower())
                            {
                                csvBVVAlg.Log(iStap," -- Calling Azure API with subscription in header " + sService,false, true);
                            }
                            else
                            {
                                csvBVVAlg.Log(iStap," -- Calling other with subscription in header " + sService,false, true);
                            }
                            // When a certificate exists, it is attached to the proxy and default
                            // credentials stay enabled; otherwise the process's default
                            // credentials are set explicitly.
                            if (bvvCertificate!=null)
                            {
                                csvBVVAlg.Log(iStap, "Own Certificaat toevoegen", false, false);
                                calc.ClientCertificates.Add(bvvCertificate);
                                csvBVVAlg.Log(iStap, "Default credentials = false", false, false);
                                calc.UseDefaultCredentials = true;
                            } else
                            {
                                csvBVVAlg.Log(iStap, "Default credentials = true", false, false);
                                calc.UseDefaultCredentials = true;
                                calc.Credentials = CredentialCache.DefaultCredentials;
                            }


                            csvBVVAlg.Log(iStap, "URL vullen:" + sService, false, false);
                            calc.Url = sService;

                            csvBVVAlg.Log(iStap, "Header vullen", false, false);
                            calc.RequestHeaderValue = header;

                            vBvvPortaal.VBVVRekenmoduleResponse res = null;

                            csvBVVAlg.Log(iStap, "System.Net.ServicePointManager.SecurityProtocol=" + System.Net.ServicePointManager.SecurityProtocol, false, false);
                            // ServicePointManager.SecurityProtocol is process-wide, so this limits
                            // every later connection in the process to TLS 1.2 or 1.3, not just
                            // this call; the value is logged before and after the change.
                            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls13;
                            csvBVVAlg.Log(iStap, "System.Net.ServicePointManager.SecurityProtocol=" + System.Net.ServicePointManager.SecurityProtocol, false, false);

                            csvBVVAlg.Log(iStap, "submitBerekenBVV", false, false);
                            // Call failures are caught here rather than by the outer catch. The
                            // response is marked failed with a message in the tab-separated format
                            // Vertaal uses, naming the step and adding the last request and
                            // response texts kept by csvBVVAlg. res then stays null, which ends
                            // the loop.
                            try
                            {
                                // En hier wordt het request opgehaald
                                res    = calc.submitBerekenBVV(req);
                                csvBVVAlg.Log(iStap, "After submitBerekenBVV", false, false);
                            }
                            catch (Exception eTst)
                            {
                                ret.Succes        = false;
                                ret.Meldingen     =  "00000\tfout\tBerekenBVV - Stap " + iStap.ToString() 
                                                   + "- Exception" + csvBVVAlg.sSaveLocation + " " + eTst.Message 
                                                   + "\nLast request: '" + csvBVVAlg.txtLastRequest
                                                   + "\nLast response: '" + csvBVVAlg.txtLastResponse + "\n";
                                csvBVVAlg.Log(iStap, "BerekenBVV - Exception" + csvBVVAlg.sSaveLocation, true, false);
                                csvBVVAlg.Log(eTst.Message, true);
                                csvBVVAlg.Log(csvBVVAlg.txtLastRequest, true);
                                csvBVVAlg.Log(csvBVVAlg.txtLastResponse, true);
                            }

                            // A response is handled in two phases: the outcome and messages are
                            // first read into locals, and then those locals are copied into ret
                            // according to the step and the case being run.
                            if (res != null)
                            {
                                bool       bSucces              = false;
                                decimal    dBVV_Gecorrigeerd95  = 0;
                                decimal    dBVVToegepastDeel    = 0;
                                string     sMeldingen           = "";
                                bool       bWoonlastenCorrectie = false;

                                // Resultaat tonen
                                csvBVVAlg.Log(iStap, "Reponse", false, false);

                                // A missing Resultaat leaves bSucces false, so the answer is
                                // treated as a failure even if BerekendeBvv is filled.
                                if (res.Resultaat != null)
                                {
                                    bSucces = res.Resultaat.Succes;

                                    // Verwerken meldingen message
                                    if (res.Resultaat.Meldingen!=null)
                                    {
                                        // Vertaal runs first and rewrites the descriptions in
                                        // place, so the per-message log entries that follow show
                                        // the translated texts.
                                        sMeldingen           = Vertaal(res.Resultaat.Meldingen);
                                        bWoonlastenCorrectie = WoonlastenCorrectie(res.Resultaat.Meldingen);
                                        for (iID = 0; iID <= res.Resultaat.Meldingen.Length - 1; iID++)
                                        {
                                            csvBVVAlg.Log(iStap, "Melding " + res.Resultaat.Meldingen[iID].Code.ToString() + "-" + res.Resultaat.Meldingen[iID].Omschrijving,false, false);
                                        }
                                    }
                                }

                                // Succes?
                                if (bSucces==true)
                                {
                                    // Values that are not returned or not marked as specified stay
                                    // 0. A 0 applied part later leaves BvvBijInkomenSpecified
                                    // false, so nothing is added to the other person's income.
                                    if (res.BerekendeBvv!=null)
                                    {
                                        csvBVVAlg.Log(iStap, "Reponse.BerekendeBvv", false, false);
                                        if (res.BerekendeBvv.BvvSchuldenaar!=null)
                                        {
                                            csvBVVAlg.Log(iStap, "Reponse.BerekendeBvv.BvvSchuldenaar", false, false);
                                            if (res.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95ProcentSpecified == true)
                                            {
                                                csvBVVAlg.Log(iStap, "Bvv Gecorrigeerd95 Procent = " + res.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95Procent.ToString(), false, false);
                                                dBVV_Gecorrigeerd95 = res.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95Procent;
                                            }
                                        }

                                        if (res.BerekendeBvv.BvvToegepastDeel!=null)
                                        {
                                            csvBVVAlg.Log(iStap, "Reponse.BvvToegepastDeel",false, false);
                                            if (res.BerekendeBvv.BvvToegepastDeel.ToegepastDeelVanDeBvvMaandbedragSpecified == true)
                                            {
                                                csvBVVAlg.Log(iStap, "Bvv toegepast deel = " + res.BerekendeBvv.BvvToegepastDeel.ToegepastDeelVanDeBvvMaandbedrag.ToString(), false, false);
                                                dBVVToegepastDeel = res.BerekendeBvv.BvvToegepastDeel.ToegepastDeelVanDeBvvMaandbedrag;
                                            }
                                        }
                                    }

                                    if (bSucces == true)
                                    {
                                        // Step 1 decides how many further steps are needed, from
                                        // the plan and the institution flags.
                                        if (iStap == 1)
                                        {
                                            if (iAantalStappen == 1)
                                            {
                                                // Alleen schuldenaar berekenen
                                                ret.Succes = bSucces;
                                                ret.WoonlastenGecorrigeerd = bWoonlastenCorrectie;
                                                ret.Meldingen = sMeldingen;

                                                ret.BvvGecorrigeerd95Procent = Decimal.ToDouble(dBVV_Gecorrigeerd95);
                                                ret.BvvGecorrigeerd95ProcentSpecified = true;
                                            }
                                            else if (Inv.schOpgenomenInInrichting == TJaNee.jnJa && Inv.parOpgenomenInInrichting == TJaNee.jnNee)
                                            {
                                                // Een schuldenaar met inrichting partner niet dan hoeft er niet meer gevraagd te worden
                                                iAantalStappen = 1;

                                                // A debtor in an institution with a partner at home
                                                // ends the run after this step: the partner's value
                                                // is reported as 0 and no partner request is sent.
                                                csvBVVAlg.Log(iStap, "Schuldenaar in een inrichting en partner niet, BVV partner 0", false, false);
                                                ret.Succes = bSucces;
                                                ret.WoonlastenGecorrigeerd = bWoonlastenCorrectie;
                                                ret.Meldingen = sMeldingen;
                                                ret.MeldingenPartner = "";

                                                ret.BvvGecorrigeerd95Procent = Decimal.ToDouble(dBVV_Gecorrigeerd95);
                                                ret.BvvGecorrigeerd95ProcentSpecified = true;
                                                ret.BvvGecorrigeerd95ProcentPartner = 0;
                                                ret.BvvGecorrigeerd95ProcentPartnerSpecified = true;

                                            }
                                            else if (lstPartnerCurrent.Count > 0)
                                            {
                                                // Partner berekening
                                                bPartnerBerekening = true;

                                                // let op dat de correctie van woonlasten en schuldenaar foutmeldingen niet overschreven wordt
                                                if (Inv.schOpgenomenInInrichting == TJaNee.jnJa && Inv.parOpgenomenInInrichting == TJaNee.jnJa)
                                                {
                                                    // When both are in an institution there is no
                                                    // hand-over of the applied part: the debtor's result
                                                    // is stored now, and only the partner step follows,
                                                    // which then sets Succes.
                                                    iAantalStappen = 2;
                                                    ret.WoonlastenGecorrigeerd = bWoonlastenCorrectie;
                                                    ret.Meldingen = sMeldingen;

                                                    ret.BvvGecorrigeerd95Procent = Decimal.ToDouble(dBVV_Gecorrigeerd95);
                                                    ret.BvvGecorrigeerd95ProcentSpecified = true;
                                                }
                                                else
                                                { 
                                                    // De normale bijtelling uitvoeren
                                                    lstSchuldenaar[iSchuldenaarHoogsteNettoInkomen].BvvBijInkomen             = dBVVToegepastDeel;
                                                    // In the normal case the debtor's applied part is
                                                    // attached to the debtor's highest-income item, and
                                                    // step 2 sends that list as req.Partner, so the
                                                    // partner is calculated with it. It counts as
                                                    // specified only above 0. For example, 300 travels
                                                    // on the debtor's item, and the partner's applied
                                                    // part, say 250, is handed back the same way for
                                                    // step 3. ret.Succes stays false until step 3.
                                                    lstSchuldenaar[iSchuldenaarHoogsteNettoInkomen].BvvBijInkomenSpecified    = (lstSchuldenaar[iSchuldenaarHoogsteNettoInkomen].BvvBijInkomen>0)?true:false;
                                                }                                   
                                            }
                                            else
                                            {
                                                // The partner has no income items, so the run stops
                                                // after this step and the partner's value is
                                                // reported as 0.
                                                iAantalStappen = 1;
                                                csvBVVAlg.Log(iStap, "Partner heeft geen inkomen, BVV partner 0", false, false);
                                                ret.Succes = bSucces;
                                                ret.WoonlastenGecorrigeerd = bWoonlastenCorrectie;
                                                ret.Meldingen = sMeldingen;
                                                ret.MeldingenPartner = "";

                                                ret.BvvGecorrigeerd95Procent = Decimal.ToDouble(dBVV_Gecorrigeerd95);
                                                ret.BvvGecorrigeerd95ProcentSpecified = true;
                                                ret.BvvGecorrigeerd95ProcentPartner = 0;
                                                ret.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                            }
                                        }
                                        else if (iStap == 2)
                                        {
                                            // In the three-step plan, step 2 switches back to the
                                            // debtor. The debtor's own hand-over is cleared so
                                            // step 3 does not send it, and the partner's applied
                                            // part goes on the partner's highest-income item,
                                            // which step 3 sends as req.Partner.
                                            if (iAantalStappen == 3)
                                            {
                                                // Berekening met bijtelling
                                                bPartnerBerekening = false;
                                                lstSchuldenaar[iSchuldenaarHoogsteNettoInkomen].BvvBijInkomen            = 0;
                                                lstSchuldenaar[iSchuldenaarHoogsteNettoInkomen].BvvBijInkomenSpecified   = false;

                                                lstPartner[iPartnerHoogsteNettoInkomen].BvvBijInkomen                    = dBVVToegepastDeel;
                                                lstPartner[iPartnerHoogsteNettoInkomen].BvvBijInkomenSpecified           = (lstPartner[iPartnerHoogsteNettoInkomen].BvvBijInkomen>0) ? true : false;
                                            }
                                            else
                                            {
                                                // In the two-step plans (both in an institution, or
                                                // a debtor without income) the partner step is the
                                                // last one, so it sets the overall success.
                                                ret.Succes        = bSucces;
                                            }
                                            // The partner's result and messages are recorded in
                                            // both plans, and Meldingen from step 1 is left
                                            // untouched.
                                            ret.BvvGecorrigeerd95ProcentPartner = Decimal.ToDouble(dBVV_Gecorrigeerd95);
                                            ret.BvvGecorrigeerd95ProcentPartnerSpecified = true;     
                                            ret.MeldingenPartner    = sMeldingen;                                     
                                        }
                                        else
                                        {
                                            // Step 3, the debtor recalculated with the partner's
                                            // hand-over, supplies the final debtor values and
                                            // success flag, replacing anything stored for the
                                            // debtor earlier.
                                            ret.Succes                   = bSucces;
                                            ret.WoonlastenGecorrigeerd   = bWoonlastenCorrectie;
                                            ret.Meldingen                = sMeldingen;

                                            ret.BvvGecorrigeerd95Procent = Decimal.ToDouble(dBVV_Gecorrigeerd95);
                                            ret.BvvGecorrigeerd95ProcentSpecified = true;
                                        }
                                    }
                                } 
                                else
                                {
                                    // Geen resultaat
                                    csvBVVAlg.Log("res.resultaat == null of res.resultaat.succes == false", false);                                  
                                    // A failed answer in any step stops the run: Succes takes the
                                    // false outcome, and the messages go to the field of the
                                    // person being calculated.
                                    ret.Succes = bSucces;
                                    if (bPartnerBerekening)
                                    {
                                        ret.MeldingenPartner = sMeldingen;
                                    }
                                    else
                                    {
                                        ret.Meldingen = sMeldingen;
                                    }
                                    // Setting iStap to the bound lets the loop increment end the
                                    // run after this pass.
                                    iStap = iAantalStappen;
                                }
                            }
                            else
                            {
                                // reponse==null
                                csvBVVAlg.Log("reponse==null", false);
                                // A null response, whether from a caught call failure or not, ends
                                // the loop; ret is returned as it stands at this point.
                                iStap = iAantalStappen;
                            }
                        }
                        else
                        {
                            // Geen inkomen schuldenaar
                            if (iStap == 1)
                            {
                                // No income for the debtor is not an error: an information line in
                                // Vertaal's format is stored, and the debtor's value is reported
                                // as 0.
                                ret.Meldingen = "00000\tinformatie\t" + "Geen inkomsten voor beslagvrije voet schuldenaar gevonden.";
                                ret.BvvGecorrigeerd95Procent = 0;
                                ret.BvvGecorrigeerd95ProcentSpecified = true;
                                csvBVVAlg.Log("Geen inkomsten voor beslagvrije voet schuldenaar gevonden " + csvBVVAlg.sSaveLocation, true);

                                // Without a partner the run is done and succeeds. If the partner
                                // has income, the plan shrinks to one partner step, which then
                                // sets Succes. Otherwise both values are reported as 0 and the
                                // loop ends.
                                if (iAantalStappen == 1)
                                {
                                    // Schuldenaar only, klaar
                                    ret.Succes = true;
                                }
                                else if (lstPartnerCurrent.Count > 0)
                                {
                                    // Partner heeft inkomen, we gaan de partner berekenen
                                    iAantalStappen = 2;
                                    bPartnerBerekening = true;
                                }
                                else
                                {
                                    // Partner heeft ook geen inkomen
                                    iStap  = iAantalStappen;
                                    ret.Succes = true;
                                    ret.MeldingenPartner = "00000\tinformatie\t" + "Geen inkomsten voor beslagvrije voet partner gevonden.";
                                    ret.BvvGecorrigeerd95ProcentPartner = 0;
                                    ret.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                    csvBVVAlg.Log("Geen inkomsten voor beslagvrije voet partner gevonden " + csvBVVAlg.sSaveLocation, true);
                                }
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any other exception, including the guard for a missing partner, becomes a
                    // failed response. Meldingen is overwritten with the exception text, while
                    // partner messages and values already stored are kept.
                    ret.Succes        = false;
                    ret.Meldingen     = "00000\tfout\tBerekenBVV-Exception" + csvBVVAlg.sSaveLocation + " " + exc.Message;
                    csvBVVAlg.Log("BerekenBVV-Exception" + csvBVVAlg.sSaveLocation, true);
                    csvBVVAlg.Log(exc.Message, true);
                    csvBVVAlg.Log(csvBVVAlg.txtLastRequest, true);
                    csvBVVAlg.Log(csvBVVAlg.txtLastResponse, true);
                }

                csvBVVAlg.Log("response.Succes - " + ret.Succes.ToString(), false);
            }
            finally
            {
                csvBVVAlg.Unindent();
                csvBVVAlg.Log("<-" + sProcedure, false);
            }

            return ret;
        }
    }
}
