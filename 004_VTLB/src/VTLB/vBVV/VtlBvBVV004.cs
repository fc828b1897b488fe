/*
 * Builds one VBVVRekenmodule request from the input record Inv, covering the reference date,
 * living situation, housing costs and two income lists, and submits it to the BVVService in a loop
 * of up to three steps, reusing the same request and header objects each time. Between steps the
 * code uses PartnerHoog to swap which income list fills the debtor slot, and copies the applied
 * BVV of one step onto the highest income of the other person, so the next step sees the earlier
 * result. BepaalHoogsteNettoInkomen picks the income whose id becomes the Beslagobject, and
 * Vertaal turns the returned Melding array into tab-separated text. Results build up in a single
 * VtlbVBVVResponse whose Succes starts false; a service error, a failing call or an exception
 * while building or running the steps ends the loop and is reported in Meldingen instead of being
 * thrown. The static fields iWelkeStap and URLBurgerportaal, and the ServicePointManager protocol
 * setting, outlive a single call.
 */
using System;
using System.Collections.Generic;
using VelsaLio;
using kLog = VelsaLio.kLocalLog;

namespace Vtlb.vBVV
{
    /// <summary>
    ///  VtlbvBVV004 is een klasse om een BVV berekening en gecorrigeerde woonlasten te berekenen. 
    ///  Hierbij wordt gebruik gemaakt van de Burgerportaal.
    ///  
    ///  Bij een partner wordt de API meerdere keren aangeroepen: 
    ///  * eerst met de schuldenaar als beslagobject, 
    ///  * daarna met de partner als beslagobject, 
    ///  * en zo nodig opnieuw met de schuldenaar, waarbij de Bvv bij het inkomen van de partner wordt meegegeven. 
    ///  Voor alleenstaanden wordt de API 1x aangeroepen. 
    /// </summary>
    internal class VtlbvBVV004
    {
        /// <summary>
        /// The constructor only writes entry and exit lines to the log; all work happens in
        /// BerekenBVV.
        /// </summary>
        public VtlbvBVV004()
        {
            csvBVVAlg.Log("->VtlbvBVV004", false);
            csvBVVAlg.Log("<-VtlbvBVV004", false);
        }
        #region Private Helper Methods

        /// <summary>
        /// Returns the index of the entry with the largest SchoonNettoPeriodeinkomen.Bedrag, or -1
        /// for an empty list. The comparison is strict, so on a tie the first entry wins: amounts
        /// 100, 250, 250 give index 1. Callers use the result only after checking that the list has
        /// entries.
        /// </summary>
        private int BepaalHoogsteNettoInkomen(List<Vtlb.vBvvPortaal004.InkomstenverhoudingRequest> lstInkomen)
        {
            int iResult = -1;
            decimal dcHoogsteInkomen = -1;
            for (int i=0; i<=lstInkomen.Count-1;i++)
            {
                // The i==0 test takes the first entry unconditionally, so the -1 start value of
                // dcHoogsteInkomen never decides the result, even when every amount is negative.
                if (i==0 || lstInkomen[i].HoogteInkomenRequest.SchoonNettoPeriodeinkomen.Bedrag>dcHoogsteInkomen) 
                {
                    dcHoogsteInkomen=lstInkomen[i].HoogteInkomenRequest.SchoonNettoPeriodeinkomen.Bedrag;
                    iResult=i;
                }
            }
            return iResult;
        }

        // Toon Code-aanvullingen en pas de tekst van een aantal meldingen aan naar het meer begrijpelijk taalgebruik.
        private string Vertaal(Vtlb.vBvvPortaal004.Melding[] vertalen)
        {
            // Returns an empty string when the array is null. Otherwise it returns one line per
            // Melding, in the form code, tab, optional level, tab, text, newline.
            string Resultaat = "";
            if (vertalen != null)
            {
                for (int iTeller = 0; iTeller <= vertalen.Length - 1; iTeller++)
                {
                    int iPos;
                    // Rewrites Omschrijving in the caller's array itself, not in a copy. The log
                    // loop in BerekenBVV that runs after this method therefore prints the
                    // rewritten texts.
                    switch (vertalen[iTeller].Code)
                    {
                        case "20001":
                            vertalen[iTeller].Omschrijving = "Woonlasten overstijgen drempelbedrag correctie niet.";
                            break;
                        case "20003":
                        case "20020":
                            // Keeps everything from the first colon onward and replaces the text
                            // before it. For example, "X: 1234" becomes "Norminkomen voor
                            // huurtoeslag is: 1234". If there is no colon, or the colon is the
                            // first character, the text is left as it was.
                            iPos = vertalen[iTeller].Omschrijving.IndexOf(':');
                            if (iPos > 0) vertalen[iTeller].Omschrijving = "Norminkomen voor huurtoeslag is" + vertalen[iTeller].Omschrijving.Substring(iPos);
                            break;
                        case "20004":
                        case "20021":
                            // Same colon rule as the previous case, with a different lead text.
                            iPos = vertalen[iTeller].Omschrijving.IndexOf(':');
                            if (iPos > 0) vertalen[iTeller].Omschrijving = "Drempelbedrag voor woonlasten is" + vertalen[iTeller].Omschrijving.Substring(iPos);
                            break;
                        case "10021":
                            vertalen[iTeller].Omschrijving = "Beslagvrije voet op basis van inrichtingsnorm.";
                            break;
                        case "10093":
                            vertalen[iTeller].Omschrijving = "De hoge woonlasten zijn niet meegenomen in de berekening van de BVV, omdat de berekening niet is gemaakt in de termijn waarbinnen verhoging mogelijk is.";                            
                            break;
                    }

                    Resultaat = Resultaat + vertalen[iTeller].Code + "\t";
                    // Only messages at level fout get their level written between code and text.
                    // Other levels produce a line with just code and text.
                    if (vertalen[iTeller].Niveau == Vtlb.vBvvPortaal004.MeldingNiveau.fout)
                        Resultaat = Resultaat + vertalen[iTeller].Niveau.ToString() + "\t";
                    Resultaat = Resultaat + vertalen[iTeller].Omschrijving + "\n";
                }
            }
            return Resultaat;
        }
        #endregion Private Helper Methods 

        /// <summary>
        /// Marks every log line of this class so it can be told apart from lines written by other
        /// rekenmodule versions.
        /// </summary>
        private static readonly string LogPrefix = "004 ";
        /// <summary>
        /// Holds the current step, 1 to 3, for logging and for the branch choices in the response
        /// handling. It is static, so all instances and calls share it.
        /// </summary>
        private static int iWelkeStap;
        /// <summary>
        /// Static and overwritten at the start of every call attempt from the aURLBurgerportaal
        /// argument.
        /// </summary>
        private static string URLBurgerportaal = "";
        /// <summary>
        /// Runs up to three service calls: step 1 with the debtor in the debtor slot, step 2 with
        /// the partner's income there, and step 3 with the debtor again, now with the partner's
        /// applied BVV attached. It always returns a response rather than throwing. Meldingen and
        /// MeldingenPartner hold tab-separated message lines, and Succes tells whether the last
        /// step that set it succeeded.
        /// </summary>
        public VtlbVBVVResponse BerekenBVV(VTLB.TInvoerRecord Inv, int iKindAfhankelijkAantal, string aURLBurgerportaal, bool dbgLog)
        {
            // The method name carries the calculation version and build date, so every log block
            // shows which rules produced it.
            string MethodName = "VtlbvBVV004.BerekenBVV " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString() + " (build=" + VTLB.Properties.Resources.Builddate + ")";
            // Removes line breaks that the build date resource may contain, so the entry line
            // stays on one log line.
            MethodName = MethodName.Replace("\r\n", string.Empty);
            csvBVVAlg.CheckLogging(kLog.IsLoggingActive());
            csvBVVAlg.Log("->" + MethodName);
            // Selects the subscription value for this rekenmodule version on the shared csvBVVAlg
            // settings before any request is sent.
            csvBVVAlg.ActiveSubscribtion = csvBVVAlg.DEF_AzureSubscriptionValue004;
            // The Indent here is paired with the Unindent in the finally block, so log nesting
            // stays balanced even when an exception escapes.
            csvBVVAlg.Indent();
            try
            {
                // Every field starts at failure or zero. Any path that never sets a field leaves
                // it in this state, so an untouched Succes reports failure.
                var response = new VtlbVBVVResponse()
                {
                    Succes = false,
                    BvvGecorrigeerd95ProcentSpecified = false,
                    BvvGecorrigeerd95ProcentPartnerSpecified = false,
                    WoonlastenGecorrigeerd = false,
                    Meldingen = "",
                    MeldingenPartner = "",
                    BvvWoonlastenCorrectiePermanent = 0.0,
                    BvvWoonlastenCorrectieTijdelijk = 0.0
                };
                try
                {
                    // One step for a single debtor. Three steps when there is a partner; the
                    // response handling can lower iMaxStap to 1 or 2 during the loop.
                    int iMaxStap = 1;
                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa) iMaxStap = 3;
                    bool PartnerHoog = false;
                    int iHoogInk = -1;
                    int iHoogInkPartner = -1;

                    csvBVVAlg.Log(LogPrefix + "Algemeen - RequestHeader");
                    // The inner block only creates the Metadata and Afzender sub-objects. The same
                    // header object is reused for every step, and only its message ids and
                    // timestamp change per step.
                    Vtlb.vBvvPortaal004.RequestHeader header = new Vtlb.vBvvPortaal004.RequestHeader();
                    {
                        header.Metadata = new Vtlb.vBvvPortaal004.Metadata();
                        header.Afzender = new Vtlb.vBvvPortaal004.Afzender();
                    }
                    header.Afzender.RequestorId = csvBVVAlg.DEF_SNG_Aansluitcode;
                    csvBVVAlg.Log(LogPrefix + "  header.Afzender.RequestorId=" + header.Afzender.RequestorId);

                    csvBVVAlg.Log(LogPrefix + "Algemeen - Request content");
                    Vtlb.vBvvPortaal004.VBVVRekenmoduleRequest req = new Vtlb.vBvvPortaal004.VBVVRekenmoduleRequest();

                    // Later receives the InkomenId string that identifies the income the BVV
                    // applies to.
                    object beslagObjectSpecificatie = new object();

                    // Z-N017.4 Er is altijd een schuldenaar 
                    req.Beslagobject = new Vtlb.vBvvPortaal004.BeslagobjectRequest();

                    // A Datum above zero counts as a usable reference date. Otherwise
                    // PeildatumBerekeningSpecified stays false and the date is not sent.
                    kDateTime dtBerDat = new kDateTime(Inv.berBerekeningsversie);
                    if (dtBerDat.Datum > 0)
                    {
                        req.PeildatumBerekening = dtBerDat.Date;
                        req.PeildatumBerekeningSpecified = true;
                        csvBVVAlg.Log(LogPrefix + "Algemeen - req.PeildatumBerekening=" + req.PeildatumBerekening.ToString("dd-MM-yyyy"));
                    }
                    else csvBVVAlg.Log(LogPrefix + "Algemeen - req.PeildatumBerekening NOT Specified");

                    // The four cases below follow the child count and whether a partner is
                    // present. Any combination not matched by the first three, such as no partner
                    // and no children, falls to alleenstaand_zonder_kinderen.
                    req.Schuldenaar = new Vtlb.vBvvPortaal004.SchuldenaarRequest();
                    req.Schuldenaar.Leefsituatie = new Vtlb.vBvvPortaal004.LeefsituatieRequest();
                    // Z-N017.7 Leefsituatie is altijd gevuld. 
                    if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnNee) req.Schuldenaar.Leefsituatie.Leefsituatie = Vtlb.vBvvPortaal004.Leefsituatie.alleenstaand_met_kinderen;
                    else if (iKindAfhankelijkAantal == 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa) req.Schuldenaar.Leefsituatie.Leefsituatie = Vtlb.vBvvPortaal004.Leefsituatie.gehuwd_zonder_kinderen;
                    else if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa) req.Schuldenaar.Leefsituatie.Leefsituatie = Vtlb.vBvvPortaal004.Leefsituatie.gehuwd_met_kinderen;
                    else req.Schuldenaar.Leefsituatie.Leefsituatie = Vtlb.vBvvPortaal004.Leefsituatie.alleenstaand_zonder_kinderen;
                    csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Leefsituatie " + req.Schuldenaar.Leefsituatie.Leefsituatie.ToString());

                    // Z-N017.7  Leefsituatie -> Woonland Woonplaats is altijd gevuld
                    csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.Leefsituatie.Woonland");
                    // A fixed country code is sent for every request; this code does not derive it
                    // from the input.
                    req.Schuldenaar.Leefsituatie.Woonland = "6030";

                    // Z-N017.24
                    if (Inv.algUitgHuur > 0 || Inv.algUitgHypotheek_Erfpacht > 0)
                    {
                        // WoningInformatie is created only when rent or mortgage/ground lease is
                        // above zero. Without it, the request carries no housing costs and no
                        // correction period.
                        req.Schuldenaar.WoningInformatie = new Vtlb.vBvvPortaal004.WoningInformatieRequest();
                        // Vanaf 2023 is nog maar einddatum over, en de start is verwijderd
                        if (VTLB.Vs.Uit.berGebruikteBerekeningsVersie > 20230101)
                        {
                            csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - EinddatumWoonkostenVerhoging berekeningsversie " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString());
                            // The correction period length is taken from a calculation parameter
                            // and cut to whole units before it is used with AddMonths below.
                            int wwDuur = (int)System.Math.Truncate(VTLB.Vs.Parameter[90]);
                            csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - EinddatumWoonkostenVerhoging duur=" + wwDuur.ToString());
                            kDateTime dtStartVerhogeing = new kDateTime();
                            kDateTime dtEindeVerhoging = new kDateTime();

                            // When no start date was entered, the output start and end fields are
                            // cleared. The end date sent is then the day before the reference
                            // date, so the correction period has already ended at that date.
                            if (VTLB.Vs.Inv.algUitgStartCorrectieWoonlasten == 0)
                            {
                                csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - geen startdatum correctie woonlasten opgegeven");
                                VTLB.Vs.Uit.bvvWoonlastenStartCorrectie = 0;
                                VTLB.Vs.Uit.bvvWoonlastenEindeCorrectie = 0;
                                // Einddatum default is dag vóór peildatum
                                dtStartVerhogeing.Date = req.PeildatumBerekening.AddDays(-1);
                                dtEindeVerhoging.Date = dtStartVerhogeing.Date;
                            }
                            else
                            {
                                // The end date is the start date plus wwDuur months, minus one
                                // day. A duration of 12 ends the period one day before the same
                                // calendar day twelve months later.
                                dtStartVerhogeing.Datum = VTLB.Vs.Inv.algUitgStartCorrectieWoonlasten;
                                dtEindeVerhoging.Date = dtStartVerhogeing.Date;
                                dtEindeVerhoging.Date = dtEindeVerhoging.Date.AddMonths(wwDuur);
                                dtEindeVerhoging.Date = dtEindeVerhoging.Date.AddDays(-1);
                                // This check only writes to the log. The start and end are stored
                                // in the output, and the end date is sent whether or not the
                                // calculation date falls inside the period.
                                if (VTLB.Vs.Inv.berDatumBerekening < dtStartVerhogeing.Datum || VTLB.Vs.Inv.berDatumBerekening > dtEindeVerhoging.Datum)
                                {
                                    csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - gewenste berekeningsdatum valt niet in periode " + dtStartVerhogeing.Datum.ToString() + " - " + dtEindeVerhoging.Datum.ToString());
                                }
                                else
                                    csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - gewenste berekeningsdatum valt in periode " + dtStartVerhogeing.Datum.ToString() + " - " + dtEindeVerhoging.Datum.ToString());

                                VTLB.Vs.Uit.bvvWoonlastenStartCorrectie = dtStartVerhogeing.Datum;
                                VTLB.Vs.Uit.bvvWoonlastenEindeCorrectie = dtEindeVerhoging.Datum;

                            }

                            req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhogingSpecified = true;
                            req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhoging = dtEindeVerhoging.Date;
                            csvBVVAlg.Log(LogPrefix + "CorrWoonlasten - req.Schuldenaar.Woninginformatie.EinddatumWoonkostenVerhoging " + req.Schuldenaar.WoningInformatie.EinddatumWoonkostenVerhoging.ToString("dd-MM-yyyy"));
                        }

                        // Z-N017.27.1 Alleen als een huur bekend is, wordt dit gebruikt, anders Hypotheek
                        if (Inv.algUitgHuur > 0)
                        {
                            csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.WoningInformatie.Woonkosten");
                            // Rent takes priority: when rent is above zero, the mortgage amount is
                            // ignored and service costs are added to the rent. The rent allowance
                            // right follows the input flag.
                            req.Schuldenaar.WoningInformatie.Woonkosten = Convert.ToDecimal(Inv.algUitgHuur + Inv.algUitgServiceKosten);

                            // Z-N017.35 Ja, Z-N017.34 Nee
                            req.Schuldenaar.WoningInformatie.RechtOpHuurtoeslag = (Inv.algUitgRechtOpHuurtoeslagGezienAardHuurwoning == VTLB.TJaNee.jnJa);
                        }
                        else
                        {
                            csvBVVAlg.Log(LogPrefix + "Algemeen - req.Schuldenaar.WoningInformatie.Woonkosten");
                            // A mortgage or ground lease never gives a right to rent allowance, so
                            // this flag is always false here.
                            req.Schuldenaar.WoningInformatie.Woonkosten = Convert.ToDecimal(Inv.algUitgHypotheek_Erfpacht + Inv.algUitgServiceKosten);
                            // RechterOpHuurtoeslag
                            req.Schuldenaar.WoningInformatie.RechtOpHuurtoeslag = false;
                        }
                    }

                    #region -  Abstract inkomens Schuldenaar en Partner uitlezen - //  reset alle waarden uit het inkomndevrijlatingsobject en lees ze opnieuw in

                    // One list of income relations per person. The same list objects are passed
                    // back and forth between steps, and their BvvBijInkomen values are changed
                    // between calls.
                    List<Vtlb.vBvvPortaal004.InkomstenverhoudingRequest> lstSchuldInkomen = new List<Vtlb.vBvvPortaal004.InkomstenverhoudingRequest>();
                    List<Vtlb.vBvvPortaal004.InkomstenverhoudingRequest> lstPartnerInkomen = new List<Vtlb.vBvvPortaal004.InkomstenverhoudingRequest>();

                    csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar inkomen");

                    // Als uitkering PW ingevuld is gebruik eigen vakantiegeld ipv uit MijnOverzicht (Loondienst/Overige uitkeringen)
                    if (VTLB.Vs.Uit.berGebruikteBerekeningsVersie > 20230101 && (Inv.schInkWWB > 0 || Inv.schInkWWBEx.Netto > 0))
                    {
                        // For newer calculation versions with a social-assistance income (WWB)
                        // present, the eight main income kinds are summed into one entry. This
                        // combined entry uses the holiday pay already computed in Vs.Uit instead
                        // of the per-income extras.
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar Uitkering PW gevuld (" + Inv.schInkWWB.ToString() + "). berekeningsVersie " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString());
                        double _dbAlleInkomens = 0;
                        double _dbAlleInkomensNetto = 0;
                        double _dbVakantiegeld = 0;
                        double _dbOverigeInkomensBestendig = 0;
                        double _dbAuto = 0;

                        // Gross-like amounts, net amounts and extra periodic pay are each summed
                        // over the same eight income kinds, so the combined entry stays consistent
                        // across its fields. The car benefit comes from work income only.
                        _dbAlleInkomens = Inv.schInkWerk + Inv.schInkWW + Inv.schInkAOW + Inv.schInkANW + Inv.schInkWWB + Inv.schInkWAO + Inv.schInkUitkeringOverige + Inv.schInkNettoOverigeVT;
                        _dbAlleInkomensNetto = Inv.schInkWerkEx.Netto + Inv.schInkWWEx.Netto + Inv.schInkAOWEx.Netto + Inv.schInkANWEx.Netto + Inv.schInkWWBEx.Netto + Inv.schInkWAOEx.Netto + Inv.schInkUitkeringOverigeEx.Netto + Inv.schInkNettoOverigeVTEx.Netto;
                        _dbOverigeInkomensBestendig = Inv.schInkWerkEx.ExtraPeriodiekSalaris + Inv.schInkWWEx.ExtraPeriodiekSalaris + Inv.schInkAOWEx.ExtraPeriodiekSalaris + Inv.schInkANWEx.ExtraPeriodiekSalaris + Inv.schInkWWBEx.ExtraPeriodiekSalaris + Inv.schInkWAOEx.ExtraPeriodiekSalaris + Inv.schInkUitkeringOverigeEx.ExtraPeriodiekSalaris + Inv.schInkNettoOverigeVTEx.ExtraPeriodiekSalaris;
                        _dbAuto = Inv.schInkWerkEx.Auto;
                        _dbVakantiegeld = VTLB.Vs.Uit.inkSchVakantiegeld;

                        csvBVV004AddList.AddTInkomen2Separate(lstSchuldInkomen, _dbAlleInkomens, _dbAlleInkomensNetto, _dbVakantiegeld,
                        _dbOverigeInkomensBestendig, _dbAuto);
                    }
                    else
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar Uitkering PW NIET gevuld (" + Inv.schInkWWB.ToString() + "). Of berekeningsversie lager dan 20230701 " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString());
                        // Zelfstandige & DGA
                        csvBVV004AddList.AddTInkomen1auto(lstSchuldInkomen, Inv.schInkWerk, Inv.schInkWerkEx);
                        csvBVV004AddList.AddTInkomen1(lstSchuldInkomen, Inv.schInkWW, Inv.schInkWWEx);
                        csvBVV004AddList.AddTInkomen1(lstSchuldInkomen, Inv.schInkAOW, Inv.schInkAOWEx);
                        csvBVV004AddList.AddTInkomen1(lstSchuldInkomen, Inv.schInkANW, Inv.schInkANWEx);
                        csvBVV004AddList.AddTInkomen1(lstSchuldInkomen, Inv.schInkWWB, Inv.schInkWWBEx);
                        csvBVV004AddList.AddTInkomen1(lstSchuldInkomen, Inv.schInkWAO, Inv.schInkWAOEx);
                        csvBVV004AddList.AddTInkomen1(lstSchuldInkomen, Inv.schInkUitkeringOverige, Inv.schInkUitkeringOverigeEx);
                        csvBVV004AddList.AddTInkomen1(lstSchuldInkomen, Inv.schInkNettoOverigeVT, Inv.schInkNettoOverigeVTEx);
                    }
                    // The income kinds from here on are added in both branches, after the main
                    // income kinds.
                    csvBVV004AddList.AddTInkomen2Auto(lstSchuldInkomen, Inv.schInkWerkZonderAfzVG, Inv.schInkWerkZonderAfzVGEx);

                    csvBVV004AddList.AddTInkomen2(lstSchuldInkomen, Inv.schInkZW, Inv.schInkZWEx);
                    csvBVV004AddList.AddTInkomen2(lstSchuldInkomen, Inv.schInkPensioen, Inv.schInkPensioenEx);
                    csvBVV004AddList.AddTInkomen2(lstSchuldInkomen, Inv.schInkOverigeNettoZonderAfzVG, Inv.schInkOverigeNettoZonderAfzVGEx);

                    csvBVV004AddList.AddTInkomen3(lstSchuldInkomen, Inv.schInkLoonbestanddelen, Inv.schInkLoonbestanddelenEx);
                    csvBVV004AddList.AddTInkomen3(lstSchuldInkomen, Inv.schInkPartnerAlimentatie, Inv.schInkPartnerAlimentatieEx);

                    csvBVV004AddList.AddTInkomen(lstSchuldInkomen, Inv.schInkHeffingskortingen);
                    csvBVV004AddList.AddTInkomen(lstSchuldInkomen, Inv.schInkBelastingteruggaven);
                    csvBVV004AddList.AddTInkomen(lstSchuldInkomen, Inv.schInkNettoOverige);
                    csvBVV004AddList.AddTInkomen(lstSchuldInkomen, Inv.schInkKinderAlimentatie);
                    csvBVV004AddList.AddTInkomen(lstSchuldInkomen, Inv.schInkGeschatteEindejaarsuitkering);

                    // The index refers to lstSchuldInkomen and is used later to pick the InkomenId
                    // for the Beslagobject and the entry that receives BvvBijInkomen. It is -1
                    // when the list is empty.
                    iHoogInk = BepaalHoogsteNettoInkomen(lstSchuldInkomen);
                    csvBVVAlg.Log(LogPrefix + "Algemeen - Schuldenaar index hoogste inkomen: " + iHoogInk);

                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                    {
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Partner inkomen");

                        // Als uitkering PW ingevuld is gebruik eigen vakantiegeld ipv uit MijnOverzicht (Loondienst/Overige uitkeringen)
                        if (VTLB.Vs.Uit.berGebruikteBerekeningsVersie > 20230101 && (Inv.parInkWWB > 0 || Inv.parInkWWBEx.Netto > 0))
                        {
                            // Mirrors the debtor's combined-income branch, using the partner's
                            // fields and the partner's holiday pay.
                            csvBVVAlg.Log(LogPrefix + "Algemeen - Partner Uitkering PW gevuld (" + Inv.parInkWWB.ToString() + "). berekeningsVersie " + VTLB.Vs.Uit.berGebruikteBerekeningsVersie.ToString());
                            double _dbAlleInkomens = 0;
                            double _dbAlleInkomensNetto = 0;
                            double _dbVakantiegeld = 0;
                            double _dbOverigeInkomensBestendig = 0;
                            double _dbAuto = 0;

                            _dbAlleInkomens = Inv.parInkWerk + Inv.parInkWW + Inv.parInkAOW + Inv.parInkANW + Inv.parInkWWB + Inv.parInkWAO + Inv.parInkUitkeringOverige + Inv.parInkNettoOverigeVT;
                            _dbAlleInkomensNetto = Inv.parInkWerkEx.Netto + Inv.parInkWWEx.Netto + Inv.parInkAOWEx.Netto + Inv.parInkANWEx.Netto + Inv.parInkWWBEx.Netto + Inv.parInkWAOEx.Netto + Inv.parInkUitkeringOverigeEx.Netto + Inv.parInkNettoOverigeVTEx.Netto;
                            _dbOverigeInkomensBestendig = Inv.parInkWerkEx.ExtraPeriodiekSalaris + Inv.parInkWWEx.ExtraPeriodiekSalaris + Inv.parInkAOWEx.ExtraPeriodiekSalaris + Inv.parInkANWEx.ExtraPeriodiekSalaris + Inv.parInkWWBEx.ExtraPeriodiekSalaris + Inv.parInkWAOEx.ExtraPeriodiekSalaris + Inv.parInkUitkeringOverigeEx.ExtraPeriodiekSalaris + Inv.parInkNettoOverigeVTEx.ExtraPeriodiekSalaris;
                            _dbAuto = Inv.parInkWerkEx.Auto;
                            _dbVakantiegeld = VTLB.Vs.Uit.inkParVakantiegeld;

                            csvBVV004AddList.AddTInkomen2Separate(lstPartnerInkomen, _dbAlleInkomens, _dbAlleInkomensNetto, _dbVakantiegeld,
                            _dbOverigeInkomensBestendig, _dbAuto);
                        }
                        else
                        {
                            // Zelfstandige & DGA
                            csvBVV004AddList.AddTInkomen1auto(lstPartnerInkomen, Inv.parInkWerk, Inv.parInkWerkEx);
                            csvBVV004AddList.AddTInkomen1(lstPartnerInkomen, Inv.parInkWW, Inv.parInkWWEx);
                            csvBVV004AddList.AddTInkomen1(lstPartnerInkomen, Inv.parInkAOW, Inv.parInkAOWEx);
                            csvBVV004AddList.AddTInkomen1(lstPartnerInkomen, Inv.parInkANW, Inv.parInkANWEx);
                            csvBVV004AddList.AddTInkomen1(lstPartnerInkomen, Inv.parInkWWB, Inv.parInkWWBEx);
                            csvBVV004AddList.AddTInkomen1(lstPartnerInkomen, Inv.parInkWAO, Inv.parInkWAOEx);
                            csvBVV004AddList.AddTInkomen1(lstPartnerInkomen, Inv.parInkUitkeringOverige, Inv.parInkUitkeringOverigeEx);
                            csvBVV004AddList.AddTInkomen1(lstPartnerInkomen, Inv.parInkNettoOverigeVT, Inv.parInkNettoOverigeVTEx);
                        }
                        csvBVV004AddList.AddTInkomen2Auto(lstPartnerInkomen, Inv.parInkWerkZonderAfzVG, Inv.parInkWerkZonderAfzVGEx);

                        csvBVV004AddList.AddTInkomen2(lstPartnerInkomen, Inv.parInkZW, Inv.parInkZWEx);
                        csvBVV004AddList.AddTInkomen2(lstPartnerInkomen, Inv.parInkPensioen, Inv.parInkPensioenEx);
                        csvBVV004AddList.AddTInkomen2(lstPartnerInkomen, Inv.parInkOverigeNettoZonderAfzVG, Inv.parInkOverigeNettoZonderAfzVGEx);

                        csvBVV004AddList.AddTInkomen3(lstPartnerInkomen, Inv.parInkLoonbestanddelen, Inv.parInkLoonbestanddelenEx);
                        csvBVV004AddList.AddTInkomen3(lstPartnerInkomen, Inv.parInkPartnerAlimentatie, Inv.parInkPartnerAlimentatieEx);

                        csvBVV004AddList.AddTInkomen(lstPartnerInkomen, Inv.parInkHeffingskortingen);
                        csvBVV004AddList.AddTInkomen(lstPartnerInkomen, Inv.parInkBelastingteruggaven);
                        csvBVV004AddList.AddTInkomen(lstPartnerInkomen, Inv.parInkNettoOverige);
                        csvBVV004AddList.AddTInkomen(lstPartnerInkomen, Inv.parInkKinderAlimentatie);
                        csvBVV004AddList.AddTInkomen(lstPartnerInkomen, Inv.parInkGeschatteEindejaarsuitkering);

                        // Stays -1 when there is no partner or the partner has no income entries.
                        // It is only used as an index on paths where the partner list has entries.
                        iHoogInkPartner = BepaalHoogsteNettoInkomen(lstPartnerInkomen);
                        csvBVVAlg.Log(LogPrefix + "Algemeen - Partner index hoogste inkomen: " + iHoogInkPartner);
                    }

                    // These two variables point at the two real lists. Which list fills the debtor
                    // slot and which fills the partner slot depends on PartnerHoog in each step.
                    List<Vtlb.vBvvPortaal004.InkomstenverhoudingRequest> wrkSchuldInkomen = null;
                    List<Vtlb.vBvvPortaal004.InkomstenverhoudingRequest> wrkPartnerInkomen = null;
                    #endregion Abstract inkomens Schuldenaar en Partner uitlezen

                    // Voer de aanvragen in stappen uit.
                    // Stap 1: de schuldenaar als beslagobject
                    // Stap 2: de partner als beslagobject, indien er een partner is
                    // Stap 3: opnieuw de schuldenaar, met de bvv bij het inkomen van de partner
                    PartnerHoog = false;


                    // The loop bound is checked again on every pass. Lowering iMaxStap inside the
                    // body therefore ends the loop after the current step, and setting iStap to
                    // iMaxStap makes the increment step past it.
                    for (int iStap = 1; iStap <= iMaxStap; iStap++)
                    {
                        // The branches below test iWelkeStap rather than iStap to decide which
                        // part of the result the current call fills.
                        iWelkeStap = iStap;
                        #region Request

                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "RequestHeader");
                        // New message and conversation ids and a fresh timestamp are set for each
                        // step, because the header object is shared between steps.
                        header.Metadata.BerichtId = Guid.NewGuid().ToString();
                        header.Metadata.ConversatieId = Guid.NewGuid().ToString();
                        header.Metadata.Tijdstip = DateTime.Now;

                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "RequestContent");
                        // Z-N017.4
                        req.Schuldenaar.Leefsituatie.LandIngeschreven = Vtlb.vBvvPortaal004.LandIngeschreven.u_woont_in_nederland;
                        // Cleared on every step so that an institution stay set for one person is
                        // not sent again in the next step for the other person.
                        req.Schuldenaar.VerblijfInInrichting = null;

                        // Input Schuldenaar
                        if (!PartnerHoog)
                        {
                            csvBVVAlg.Log(LogPrefix + "Schuldenaar gegevens gebruiken", false);

                            // Z-N017.30.1
                            if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                            {
                                req.Schuldenaar.VerblijfInInrichting = new Vtlb.vBvvPortaal004.VerblijfInInrichting()
                                {
                                    SchuldenaarVerblijftInInrichting = true,
                                    KostenVerzorgingVerpleging = System.Convert.ToDecimal(Inv.schUitgKosteninrichting)
                                };
                            }
                        }
                        // input Partner
                        else
                        {
                            csvBVVAlg.Log(LogPrefix + "Partner gegevens gebruiken", false);

                            // Z-N017.30.1
                            if (Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                            {
                                req.Schuldenaar.VerblijfInInrichting = new Vtlb.vBvvPortaal004.VerblijfInInrichting()
                                {
                                    SchuldenaarVerblijftInInrichting = true,
                                    KostenVerzorgingVerpleging = System.Convert.ToDecimal(Inv.parUitgKosteninrichting)
                                };
                            }
                        }
                        // Z-N017.30.2 
                        csvBVVAlg.Log(LogPrefix + "LandIngeschreven " + req.Schuldenaar.Leefsituatie.LandIngeschreven.ToString());

                        // Verhogen Z_N017.23

                        if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                        {
                            // With a partner, the two lists swap roles in step 2. The partner's
                            // list goes into the debtor slot and the debtor's list, which may
                            // carry the step-1 BvvBijInkomen, goes into the partner slot.
                            if (!PartnerHoog)
                            {
                                wrkSchuldInkomen = lstSchuldInkomen;
                                wrkPartnerInkomen = lstPartnerInkomen;
                            }
                            else
                            {
                                wrkSchuldInkomen = lstPartnerInkomen;
                                wrkPartnerInkomen = lstSchuldInkomen;
                            }
                        }
                        else
                        {
                            // PartnerHoog is only set to true on branches where a partner is
                            // present, so a single debtor always takes the first branch.
                            if (!PartnerHoog)
                            {
                                wrkSchuldInkomen = lstSchuldInkomen;
                                wrkPartnerInkomen = null;
                            }
                            else
                            {
                                throw new Exception($"Vtlb.vBVV004.BerekenBVV: stap {iWelkeStap.ToString()} - Partner berekening gevraagd maar geen partner aanwezig!");
                            }
                        }

                        // An empty income list in the debtor slot sends no request; the else
                        // branch at the end of the loop handles that case.
                        if (wrkSchuldInkomen.Count > 0)
                        {
                            string lstInkId = "";
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.BeslagObject", false);
                            // Z-N017.5 InkomenspecificatieId (hoogste inkomen)
                            if (!PartnerHoog)
                            {
                                // Steps 1 and 3 use the debtor's highest income and step 2 uses
                                // the partner's. Each index belongs to the list that is in the
                                // debtor slot at that moment.
                                lstInkId = wrkSchuldInkomen[iHoogInk].InkomenId;
                            }
                            else lstInkId = wrkSchuldInkomen[iHoogInkPartner].InkomenId;

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.BeslagObject = " + lstInkId);
                            beslagObjectSpecificatie = lstInkId;
                            req.Beslagobject.ItemElementName = Vtlb.vBvvPortaal004.ItemChoiceType.InkomenId;
                            req.Beslagobject.Item = beslagObjectSpecificatie;

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.Schuldenaar.Inkomstenverhouding");

                            // Z-N017.25
                            req.Schuldenaar.Inkomstenverhouding = new Vtlb.vBvvPortaal004.InkomstenverhoudingRequest[wrkSchuldInkomen.Count];
                            // ToArray makes a new array each step but holds the same request
                            // objects, so BvvBijInkomen values set on list items between steps are
                            // included in the next request.
                            req.Schuldenaar.Inkomstenverhouding = wrkSchuldInkomen.ToArray();

                            // Z-N017.26
                            if (wrkPartnerInkomen != null)
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "req.Partner");
                                req.Partner = new Vtlb.vBvvPortaal004.InkomstenverhoudingRequest[wrkPartnerInkomen.Count];
                                req.Partner = wrkPartnerInkomen.ToArray();
                            }

                            #endregion Request

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "start aanroep vBvvPortaal");

                            URLBurgerportaal = aURLBurgerportaal;

                            // A blank or whitespace-only argument falls back to the default Azure
                            // URL for this version.
                            if (URLBurgerportaal.Trim() == "")
                            {
                                URLBurgerportaal = csvBVVAlg.DEF_URLAzure004;
                            }

                            // This only chooses the log text for the endpoint type; the call
                            // itself is configured the same way below.
                            if (URLBurgerportaal.Equals(csvBVVAlg.DEF_URLAzure004, StringComparison.CurrentCultureIgnoreCase)) csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling Azure API with subscription in header " + URLBurgerportaal, false, true);
                            else if (URLBurgerportaal.Equals(csvBVVAlg.DEF_URLvBVV_004, StringComparison.CurrentCultureIgnoreCase)) csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling BVVPortal with certificate " + URLBurgerportaal, false, true);
                            else csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling other with subscription in header " + URLBurgerportaal, false, true);

                            // A new service proxy is created for each step, so settings such as
                            // Url and header are set again every time.
                            Vtlb.vBvvPortaal004.BVVService api004 = new Vtlb.vBvvPortaal004.BVVService();
                            System.Security.Cryptography.X509Certificates.X509Certificate2 OrgCert = null;

                            if (URLBurgerportaal.ToLower() == csvBVVAlg.DEF_URLAzure004.ToLower()) csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling Azure API 004 with subscription in header " + URLBurgerportaal, false, true);
                            else csvBVVAlg.Log(iWelkeStap, LogPrefix + " -- Calling other with subscription in header " + URLBurgerportaal, false, true);

                            if (OrgCert != null)
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Own Certificaat toevoegen");
                                api004.ClientCertificates.Add(OrgCert);
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Default credentials = false");
                                api004.UseDefaultCredentials = true;
                            }
                            else
                            {
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Default credentials = true");
                                api004.UseDefaultCredentials = true;
                                api004.Credentials = System.Net.CredentialCache.DefaultCredentials;
                            }

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "URL vullen:" + URLBurgerportaal);
                            // The request goes to whichever URL was resolved above, default or
                            // given.
                            api004.Url = URLBurgerportaal;

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Header vullen");
                            // The shared header, with this step's new ids, is attached to the
                            // proxy as the SOAP header.
                            api004.RequestHeaderValue = header;

                            Vtlb.vBvvPortaal004.VBVVRekenmoduleResponse resp = null;
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "System.Net.ServicePointManager.SecurityProtocol=" + System.Net.ServicePointManager.SecurityProtocol.ToString());

                            // ServicePointManager.SecurityProtocol is a process-wide setting.
                            // Assigning it here also affects other outgoing connections of the
                            // process from this point on.
                            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 |
                                System.Net.SecurityProtocolType.Tls13;

                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "System.Net.ServicePointManager.SecurityProtocol=" + System.Net.ServicePointManager.SecurityProtocol.ToString());
                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "submitBerekenBVV");
                            // A failed call is recorded in Meldingen with step number, save
                            // location and the last request and response. resp then stays null, so
                            // the response block below is skipped, and the remaining steps are
                            // skipped as well.
                            try
                            {
                                resp = api004.submitBerekenBVV(req);
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "After submitBerekenBVV");
                            }
                            catch (Exception innerEx)
                            {
                                response.Succes = false;
                                // Uses the same code, tab, level, tab, text layout as Vertaal,
                                // with code 00000, and replaces any messages collected in earlier
                                // steps.
                                response.Meldingen = "00000\tfout\tBerekenBVV - Stap " + iWelkeStap.ToString() + "- Exception" + csvBVVAlg.sSaveLocation + " " + innerEx.Message +
                                    "\nLast request: '" + csvBVVAlg.txtLastRequest +
                                    "\nLast response: '" + csvBVVAlg.txtLastResponse + "\n";

                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "BerekenBVV - Exception" + csvBVVAlg.sSaveLocation, true);
                                Exception tempEx = innerEx;
                                // Logs the message of every nested inner exception, outermost
                                // first.
                                while (tempEx != null)
                                {
                                    csvBVVAlg.Log(LogPrefix + tempEx.Message, true);
                                    tempEx = tempEx.InnerException;
                                }
                                csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastRequest, true);
                                csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastResponse, true);
                                iWelkeStap = iMaxStap;
                                iStap = iMaxStap;
                            }

                            #region Response
                            if (resp != null)
                            {
                                // These defaults mean that any field the response leaves out is
                                // reported as zero, and that a missing Resultaat counts as
                                // failure.
                                bool bolSucces = false;
                                decimal dciBvvBijInkomen = new decimal(0);
                                decimal dciBvvSchuldenaar;
                                dciBvvSchuldenaar = new decimal(0);
                                string strMeldingen = "";
                                bool WoonlastenGecorrigeerd = false;
                                decimal VerhogingBvvVanwegeWoonkostenTijdelijk = 0;
                                decimal VerhogingBvvVanwegeWoonkostenPermanent = 0;
                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse");
                                if (resp.Resultaat != null)
                                {
                                    bolSucces = resp.Resultaat.Succes;
                                    if (resp.Resultaat.Meldingen != null)
                                    {
                                        // Vertaal rewrites the Melding texts in place, so the loop
                                        // below logs the rewritten texts.
                                        strMeldingen = Vertaal(resp.Resultaat.Meldingen);
                                        for (int i = 0; i <= resp.Resultaat.Meldingen.Length - 1; i++)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Melding " + resp.Resultaat.Meldingen[i].Code.ToString() + "-" + resp.Resultaat.Meldingen[i].Omschrijving);
                                        }
                                    }
                                    // Set only when the call succeeded and a temporary
                                    // housing-cost increase above zero was returned. A returned
                                    // amount of 0 leaves it false.
                                    WoonlastenGecorrigeerd = bolSucces && resp.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijkSpecified && (resp.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijk > 0);
                                    //Z-N017.46
                                    if (bolSucces && resp.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijkSpecified)
                                        VerhogingBvvVanwegeWoonkostenTijdelijk = resp.OverigeInformatie.VerhogingBvvVanwegeWoonkostenTijdelijk;
                                    //Z-N017.47
                                    if (bolSucces && resp.OverigeInformatie.VerhogingBvvVanwegeWoonkostenPermanentSpecified)
                                        VerhogingBvvVanwegeWoonkostenPermanent = resp.OverigeInformatie.VerhogingBvvVanwegeWoonkostenPermanent;
                                }
                                // BvvSchuldenaar is the BVV for whoever filled the debtor slot in
                                // this step. ToegepastDeelVanDeBvvMaandbedrag is the part applied
                                // to the regular income, and it is carried into the next step as
                                // BvvBijInkomen.
                                if (bolSucces && resp.BerekendeBvv != null)
                                {
                                    csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BerekendeBvv");
                                    if (resp.BerekendeBvv.BvvSchuldenaar != null)
                                    {
                                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BerekendeBvv.BvvSchuldenaar");
                                        if (resp.BerekendeBvv.BvvSchuldenaar.BvvSchuldenaarSpecified)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Bvv schuldenaar (Bvv Gecorrigeerd95 Procent) = " + resp.BerekendeBvv.BvvSchuldenaar.BvvSchuldenaar.ToString());
                                            // per 25-7-2016 aanpassing MTR wordt het Bvv incl alle correcties, dus inclusief woonlasten gezien. Voorheen werd hier het Bvv gezien excl correctie woonlasten berekend en opgeslagen.
                                            dciBvvSchuldenaar = resp.BerekendeBvv.BvvSchuldenaar.BvvSchuldenaar;
                                        }
                                    }

                                    if (resp.BerekendeBvv.BvvToegepast != null)
                                    {
                                        csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BvvToegepast");
                                        if (resp.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen != null)
                                        {
                                            csvBVVAlg.Log(iWelkeStap, LogPrefix + "Reponse.BvvToegepastRegulierInkomen");
                                            if (resp.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedragSpecified)
                                            {
                                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Bvv toegepast deel = " + resp.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedrag.ToString());
                                                dciBvvBijInkomen = resp.BerekendeBvv.BvvToegepast.BvvToegepastRegulierInkomen.ToegepastDeelVanDeBvvMaandbedrag;
                                            }
                                        }
                                    }
                                }
                                // Which response fields a successful call fills depends on the
                                // step and on iMaxStap. With a partner, the debtor's final figures
                                // come from step 3, or from step 1 when step 3 is skipped, and the
                                // partner's figures come from step 2.
                                if (bolSucces)
                                {
                                    if (iWelkeStap == 1)
                                    {
                                        if (iMaxStap == 1)
                                        {
                                            response.Succes = bolSucces;
                                            response.WoonlastenGecorrigeerd = WoonlastenGecorrigeerd;
                                            response.Meldingen = strMeldingen;
                                            response.BvvGecorrigeerd95Procent = Convert.ToDouble(dciBvvSchuldenaar);
                                            response.BvvGecorrigeerd95ProcentSpecified = true;
                                            response.BvvWoonlastenCorrectieTijdelijk = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenTijdelijk);
                                            response.BvvWoonlastenCorrectiePermanent = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenPermanent);
                                        }
                                        else  // partner berekening
                                        {
                                            // Bij een inrichting voor schuldenaar en partner niet, is de berekening voor de partner 0
                                            if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa && Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnNee)
                                            {
                                                // Dan hoeft er geen berekening voor de partner te worden uitgevoerd. 
                                                iMaxStap = 1;
                                                csvBVVAlg.Log(iWelkeStap, LogPrefix + "Schuldenaar in een inrichting en partner niet, BVV partner 0");
                                                response.Succes = bolSucces;
                                                response.WoonlastenGecorrigeerd = WoonlastenGecorrigeerd;
                                                response.Meldingen = strMeldingen;
                                                response.MeldingenPartner = "";
                                                response.BvvGecorrigeerd95Procent = Convert.ToDouble(dciBvvSchuldenaar);
                                                response.BvvGecorrigeerd95ProcentSpecified = true;
                                                response.BvvGecorrigeerd95ProcentPartner = 0;
                                                response.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                                response.BvvWoonlastenCorrectieTijdelijk = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenTijdelijk);
                                                response.BvvWoonlastenCorrectiePermanent = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenPermanent);
                                            }
                                            else
                                            {
                                                // The partner step only runs when the partner has at
                                                // least one income entry. Otherwise the partner's
                                                // BVV is reported as 0 in the else branch.
                                                if (lstPartnerInkomen != null && lstPartnerInkomen.Count > 0)
                                                {
                                                    // Alleen als je inkomen hebt is er ook een Bvv
                                                    PartnerHoog = true;

                                                    // als schuldenaar en partner beiden in een inrichting verblijven, is de derde stap niet nodig
                                                    if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa && Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                                                    {
                                                        // Alleen de berekening voor de partner nog uitvoeren. Dus iMaxStap aanpassen naar 2.
                                                        iMaxStap = 2;
                                                        response.WoonlastenGecorrigeerd = WoonlastenGecorrigeerd;
                                                        response.Meldingen = strMeldingen;
                                                        response.BvvGecorrigeerd95Procent = Convert.ToDouble(dciBvvSchuldenaar);
                                                        response.BvvGecorrigeerd95ProcentSpecified = true;
                                                        response.BvvWoonlastenCorrectieTijdelijk = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenTijdelijk);
                                                        response.BvvWoonlastenCorrectiePermanent = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenPermanent);
                                                    }
                                                    else
                                                    {
                                                        // Voor de bijtelling is het niet van belang welke berekening je uitvoert. Aanpassing partner levert hetzelfde resultaat op.
                                                        // Voeg het tweede bvv toe aan het eerste object
                                                        lstSchuldInkomen[iHoogInk].HoogteInkomenRequest.BvvBijInkomen = dciBvvBijInkomen;
                                                        lstSchuldInkomen[iHoogInk].HoogteInkomenRequest.BvvBijInkomenSpecified = (lstSchuldInkomen[iHoogInk].HoogteInkomenRequest.BvvBijInkomen > 0);
                                                    }

                                                }
                                                else
                                                {
                                                    // Lowering iMaxStap to 1 ends the loop after step 1,
                                                    // with the partner's BVV at 0.
                                                    iMaxStap = 1;
                                                    csvBVVAlg.Log(iWelkeStap, LogPrefix + "Partner heeft geen inkomen, BVV partner 0");
                                                    response.Succes = bolSucces;
                                                    response.WoonlastenGecorrigeerd = WoonlastenGecorrigeerd;
                                                    response.Meldingen = strMeldingen;
                                                    response.MeldingenPartner = "";
                                                    response.BvvGecorrigeerd95Procent = Convert.ToDouble(dciBvvSchuldenaar);
                                                    response.BvvGecorrigeerd95ProcentSpecified = true;
                                                    response.BvvGecorrigeerd95ProcentPartner = 0;
                                                    response.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                                    response.BvvWoonlastenCorrectieTijdelijk = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenTijdelijk);
                                                    response.BvvWoonlastenCorrectiePermanent = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenPermanent);

                                                }
                                            }
                                        }
                                    }
                                    else
                                        if (iWelkeStap == 2)
                                    {
                                        // Prepares step 3. The debtor's step-1 value is removed
                                        // again, so the debtor is not recalculated against its own
                                        // BVV, and the partner's applied BVV from step 2 is placed
                                        // on the partner's highest income. If step 2 applied 150,
                                        // step 3 sends 150 on that partner income.
                                        if (iMaxStap == 3)
                                        {
                                            // Wissel dan de uitkomsten om, want de eerder berekende bedragen, zijn dus die van de partner. 
                                            PartnerHoog = false;
                                            lstSchuldInkomen[iHoogInk].HoogteInkomenRequest.BvvBijInkomen = 0;
                                            lstSchuldInkomen[iHoogInk].HoogteInkomenRequest.BvvBijInkomenSpecified = false;
                                            lstPartnerInkomen[iHoogInkPartner].HoogteInkomenRequest.BvvBijInkomen = dciBvvBijInkomen;
                                            lstPartnerInkomen[iHoogInkPartner].HoogteInkomenRequest.BvvBijInkomenSpecified = (lstPartnerInkomen[iHoogInkPartner].HoogteInkomenRequest.BvvBijInkomen > 0);
                                        }
                                        else
                                        {
                                            // With iMaxStap 2 this is the last step, so Succes and
                                            // the housing figures of this step are taken over.
                                            // With iMaxStap 3 they are left for step 3.
                                            response.Succes = bolSucces;
                                            response.WoonlastenGecorrigeerd = WoonlastenGecorrigeerd;
                                            response.BvvWoonlastenCorrectieTijdelijk = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenTijdelijk);
                                            response.BvvWoonlastenCorrectiePermanent = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenPermanent);
                                        }
                                        // In step 2 the partner filled the debtor slot, so the
                                        // returned BvvSchuldenaar is the partner's BVV.
                                        response.BvvGecorrigeerd95ProcentPartner = Convert.ToDouble(dciBvvSchuldenaar);
                                        response.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                        response.MeldingenPartner = strMeldingen;
                                    }
                                    else
                                    {
                                        // Step 3: these debtor figures overwrite anything set
                                        // earlier and are the final debtor result.
                                        response.Succes = bolSucces;
                                        response.WoonlastenGecorrigeerd = WoonlastenGecorrigeerd;
                                        response.Meldingen = strMeldingen;
                                        response.BvvGecorrigeerd95Procent = Convert.ToDouble(dciBvvSchuldenaar);
                                        response.BvvGecorrigeerd95ProcentSpecified = true;
                                        response.BvvWoonlastenCorrectieTijdelijk = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenTijdelijk);
                                        response.BvvWoonlastenCorrectiePermanent = Convert.ToDouble(VerhogingBvvVanwegeWoonkostenPermanent);
                                    }
                                }
                                else
                                {
                                    csvBVVAlg.Log(LogPrefix + "res.resultaat == null of res.resultaat.succes == false");

                                    // Messages go to the person who filled the debtor slot in the
                                    // failed step, so a failure in step 2 ends up in
                                    // MeldingenPartner.
                                    response.Succes = bolSucces;
                                    if (PartnerHoog) response.MeldingenPartner = strMeldingen;
                                    else response.Meldingen = strMeldingen;

                                    // Bij fouten in de Resultaat.Meldingen worden de resterende stappen overgeslagen.
                                    iWelkeStap = iMaxStap;
                                    iStap = iMaxStap;
                                }
                            }
                            else
                            {
                                // resp can only be null here after a failed call, which the catch
                                // above already recorded, or when the service returned no object.
                                // Nothing is added to the response in this branch.
                                csvBVVAlg.Log(LogPrefix + "reponse==null");
                            }
                        }
                        else
                        {
                            // Only a debtor without income in step 1 is handled here. The debtor's
                            // BVV is then 0 with an informational message.
                            if (iWelkeStap == 1)
                            {
                                response.Meldingen = "00000\tinformatie\tGeen inkomsten voor beslagvrije voet schuldenaar gevonden.";
                                response.BvvGecorrigeerd95Procent = 0;
                                response.BvvGecorrigeerd95ProcentSpecified = true;
                                csvBVVAlg.Log(LogPrefix + "Geen inkomsten voor beslagvrije voet schuldenaar gevonden " + csvBVVAlg.sSaveLocation, true);
                                // A single debtor without income is still a successful result,
                                // with a BVV of 0.
                                if (iMaxStap == 1)
                                {
                                    response.Succes = true;
                                }
                                else
                                {
                                    // A partner with income still gets a BVV calculation. Step 2
                                    // runs with the partner in the debtor slot and an empty list
                                    // as partner income, and step 3 is dropped.
                                    if (lstPartnerInkomen != null && lstPartnerInkomen.Count > 0)
                                    {
                                        iMaxStap = 2;
                                        PartnerHoog = true;
                                    }
                                    else
                                    {
                                        // Neither person has income: the loop ends, and both BVVs
                                        // are reported as 0 with informational messages.
                                        iWelkeStap = iMaxStap;
                                        iStap = iMaxStap;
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
                    #endregion Response
                }
                catch (Exception ex)
                {
                    // Covers exceptions while building the request or handling responses, such as
                    // the missing-partner exception above. It replaces any earlier Meldingen and
                    // does not touch MeldingenPartner.
                    response.Succes = false;
                    response.Meldingen = "00000\tfout\tBerekenBVV-Exception" + csvBVVAlg.sSaveLocation + " " + ex.Message;
                    csvBVVAlg.Log(LogPrefix + "BerekenBVV-Exception" + csvBVVAlg.sSaveLocation, true);
                    csvBVVAlg.Log(LogPrefix + ex.Message, true);
                    csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastRequest, true);
                    csvBVVAlg.Log(LogPrefix + csvBVVAlg.txtLastResponse, true);
                }

                csvBVVAlg.Log(LogPrefix + "response.Succes - " + response.Succes.ToString());
                // The response is returned even after failures; callers must check Succes and the
                // message fields.
                return response;				
            }
        	finally
        	{
                // Runs on every exit, including exceptions raised before the inner try, so the log
                // indentation and the exit line stay balanced.
                csvBVVAlg.Unindent();
                csvBVVAlg.Log("<-" + MethodName);
        	}
        }
    }
}
