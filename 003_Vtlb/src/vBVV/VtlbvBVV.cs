/*
 * Builds calculation requests from a VTLB.TInvoerRecord, submits them through BVVService and
 * merges the answers into one VtlbVBVVResponse for a COM-visible caller. BerekenBVV fills an
 * income list for the debtor and, when a partner is present, one for the partner. It then runs a
 * loop of up to three service calls in which the two take turns as Schuldenaar while the other's
 * list is sent as Partner. Between calls the applied part returned for one person is written onto
 * that person's highest-income entry, so the next call sees it. Vertaal turns the returned Melding
 * array into tab-separated text, and WoonlastenCorrectie scans the same array for one code; both
 * feed the response, while Clone deep-copies a value through a DataContractSerializer round trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Web.Services.Protocols;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using Vtlb.vBvvPortaal;

namespace Vtlb.vBVV
{
    /// <summary>
    /// Static holder, so Clone can be called as an extension method on any value.
    /// </summary>
    public static class SystemExtension
    {
        /// <summary>
        /// Returns a deep copy by writing source into memory with DataContractSerializer and
        /// reading it back, so the copy shares no references with source for the members the
        /// serializer follows. The serializer is built for the static type T, not for the runtime
        /// type of source.
        /// </summary>
        public static T Clone<T>(this T source)
        {
            // This check runs before the null test, so a null source of a type that
            // Type.IsSerializable rejects still throws.
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "nameof(source)");
            }

            // Don't serialize a null object, simply return the default for that object
            if (ReferenceEquals(source, null))
            {
                return default(T);
            }

            // A new serializer for typeof(T) is created on every call.
            System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T));
            Stream stream = new MemoryStream();
            // The using block disposes the MemoryStream when the method returns from inside it.
            using (stream)
            {
                serializer.WriteObject(stream, source);
                // Rewinding is needed because WriteObject leaves the position at the end;
                // ReadObject would otherwise find nothing to read.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)serializer.ReadObject(stream);
            }
        }
    }

    /// <summary>
    /// Exposed to COM under a fixed GUID and ProgId. AutoDual generates the class interface from
    /// the public members, so changing the public signature of BerekenBVV changes that interface
    /// for COM clients.
    /// </summary>
    [Guid("1673EB8B-5477-4D52-9D23-840537A25643")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("Vtlb.vBVV.VtlbvBVV")]

    public class VtlbvBVV 
    {
        /// <summary>
        /// Public parameterless constructor, which COM activation needs; it only writes an entry
        /// line and an exit line to the log.
        /// </summary>
        public VtlbvBVV()
        {
            csvBVVAlg.Log("->VtlbvBVV");
            csvBVVAlg.Log("<-VtlbvBVV");
        }

        /// <summary>
        /// Returns the index of the entry with the largest SchoonNettoPeriodeinkomen.Bedrag, or -1
        /// for an empty list. The strict &gt; keeps the first of equal maxima: amounts 500, 800,
        /// 800 give index 1. Because the running maximum starts at -1, an amount of -1 or below is
        /// never chosen.
        /// </summary>
        private int BepaalHoogsteNettoInkomen(List<InkomstenverhoudingRequest> lstInkomen)
        {
            int idx = -1;
            decimal maxInkomen = -1;

            for (int i = 0; i <= lstInkomen.Count - 1; i++)
            {
                if (lstInkomen[i].SchoonNettoPeriodeinkomen.Bedrag > maxInkomen)
                {
                    maxInkomen = lstInkomen[i].SchoonNettoPeriodeinkomen.Bedrag;
                    idx = i;
                }
            }

            return idx;
        }

        /// <summary>
        /// Builds one line per Melding: Code and a tab, then Niveau and a tab only when Niveau is
        /// fout, then Omschrijving and a newline, so lines for other levels have two fields instead
        /// of three. A null array gives an empty string. The switch rewrites Omschrijving inside
        /// the caller's array, so the log loop in BerekenBVV later prints the rewritten texts.
        /// </summary>
        private string Vertaal(Melding[] vertalen)
        {
            string tmp = "";

            if (vertalen != null)
            {
                for (int i = 0; i <= vertalen.Length - 1; i++)
                {
                    // Reset for every message; it holds the position of the first colon for the
                    // codes that keep the amount.
                    int idx = 0;
                    // Codes not listed keep the service's own Omschrijving unchanged.
                    switch (vertalen[i].Code)
                    {
                        //20001 BVV-20001-WL: Omdat de woonlasten de maximale bijdrage overtreffen, zijn de woonlasten gerapporteerd
                        case "20001":
                            // The whole text is replaced, so nothing of the service's wording
                            // remains for this code.
                            vertalen[i].Omschrijving = "Woonlasten overstijgen drempelbedrag correctie niet.";
                            break;

                        //20003 BVV-20003-RHT-14: Norminkomen is (norminkomen bedrag)
                        //20020 BVV-20020-RHT-15: Norminkomen is (norminkomen bedrag)
                        case "20003":
                        case "20020":
                            // Keeps everything from the first colon on and replaces what precedes
                            // it: "abc: 1234" becomes "Norminkomen voor huurtoeslag is: 1234",
                            // because the fixed text has no trailing space and Substring(idx)
                            // starts at the colon itself.
                            idx = vertalen[i].Omschrijving.IndexOf(":");
                            // With no colon (-1) or a colon at position 0, the service text stays
                            // as it was.
                            if (idx <= 0)
                            {
                                break;
                            }
                            vertalen[i].Omschrijving = "Norminkomen voor huurtoeslag is" + vertalen[i].Omschrijving.Substring(idx);
                            break;

                        //20004 BVV-20004-WL-2019-4: Begin: Drempelbedrag is (drempelbedrag)
                        //20021 BVV-20021-WL-1: Drempelbedrag is(drempelbedrag)
                        case "20004":
                        case "20021":
                            // Same colon rule as the case above: "abc: 950" becomes "Drempelbedrag
                            // voor woonlasten is: 950".
                            idx = vertalen[i].Omschrijving.IndexOf(":");
                            if (idx <= 0)
                            {
                                break;
                            }
                            vertalen[i].Omschrijving = "Drempelbedrag voor woonlasten is" + vertalen[i].Omschrijving.Substring(idx);
                            break;

                        //BVV-10021-WN: Inrichtingsnorm is (inrichtingsnorm bedrag)
                        case "10021":
                            // Full replacement, so any amount in the service text is not shown for
                            // this code.
                            vertalen[i].Omschrijving = "Beslagvrije voet op basis van inrichtingsnorm.";
                            break;
                    }

                    
                    // Each message adds exactly one newline-terminated line to the accumulated
                    // string.
                    tmp = tmp + vertalen[i].Code + "\t";
                    // Only the fout level is written out; every other level is left out of the
                    // line.
                    if (vertalen[i].Niveau == MeldingNiveau.fout)
                    {
                        tmp = tmp +  vertalen[i].Niveau.ToString()+ "\t";
                    }
                   

                    tmp = tmp + vertalen[i].Omschrijving + "\n";
                }
            }

            return tmp;
        }

        /// <summary>
        /// Returns true when any message has code 20011, and false for a null array or when none
        /// matches; BerekenBVV copies the result into WoonlastenGecorrigeerd. It reads only Code,
        /// so it gives the same answer before or after Vertaal has rewritten the texts.
        /// </summary>
        private bool WoonlastenCorrectie(Melding[] lijst)
        {
            //woonlasten correctie
            bool voorb = false;

            if (lijst != null)
            {
                for (int i = 0; i <= lijst.Length - 1; i++)
                {
                    if (lijst[i].Code == "20011")
                    {
                        //    BVV-20011-WL-1:     Omdat de woonlasten het drempelbedrag overstijgen, vindt correctie op
                        voorb = true;
                        // The first match decides, and later messages are not examined.
                        break;
                    }
                }
            }

            return voorb;
        }

         /// <summary>
         /// Computes the result for the debtor and, when schPartnerAanwezig is jnJa, for the
         /// partner, and returns one response. Errors are caught and reported through Succes =
         /// false and a Meldingen line starting with 00000, tab, fout, rather than thrown. With a
         /// partner who has income, the calls go debtor, then partner with the debtor's applied
         /// part, then debtor again with the partner's applied part.
         /// </summary>
         public VtlbVBVVResponse BerekenBVV(VTLB.TInvoerRecord Inv, int iKindAfhankelijkAantal, bool dbgLog)
        {

            // Any CR LF in the resource strings is stripped on the next line, so the log header
            // stays on one line.
            string FuncName = "BerekenBVV " + Properties.Resources.vBvvVersie + " (build=" + Properties.Resources.Builddate + ")";
            FuncName = FuncName.Replace("\r\n", string.Empty);
            // Logging is configured from dbgLog before this method's first Log call.
            csvBVVAlg.CheckLogging(dbgLog);
            csvBVVAlg.Log("->" + FuncName);
            // Paired with Unindent in the outer finally, so the log depth is restored on every
            // exit.
            csvBVVAlg.Indent();
            try
            {
                // All result flags start false and both message texts start empty, so any path
                // that never reaches a success branch returns Succes = false.
                VtlbVBVVResponse response     = new VtlbVBVVResponse();
                response.Succes               = false;
                response.BvvGecorrigeerd95ProcentSpecified        = false;
                response.BvvGecorrigeerd95ProcentPartnerSpecified = false;
                response.WoonlastenGecorrigeerd = false;
                response.Meldingen              = "";
                response.MeldingenPartner       = "";

                byte[] rawCert = null;

                try
                {
                    // Planned number of service calls: 1 for a debtor alone and 3 when a partner
                    // is present. Branches inside the loop lower it to 1 or 2 to stop early.
                    int recalc = 1;
                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                    {
                        recalc = 3;
                    }

                    // isPartner chooses whose data is sent as Schuldenaar in the current call.
                    // idxSchuld and idxPartner stay -1 until the highest-income entries are found.
                    bool isPartner   = false;
                    int  idxSchuld   = -1;
                    int  idxPartner  = -1;

                    csvBVVAlg.Log("Algemeen - RequestHeader");
                    // One header object is reused for every call; only its Metadata is refreshed
                    // inside the loop.
                    var headerReq = new RequestHeader();
                    headerReq.Metadata = new Metadata();
                    headerReq.Afzender = new Afzender();
                    headerReq.Afzender.RequestorId = csvBVVAlg.DEF_SNG_Aansluitcode;
                    csvBVVAlg.Log("  header.Afzender.RequestorId=" + headerReq.Afzender.RequestorId);

                    csvBVVAlg.Log("Algemeen - Request content");
                    var req = new VBVVRekenmoduleRequest();
                    req.Beslagobject = new BeslagobjectRequest();
                    // Receives the chosen InkomenId before it is stored in Beslagobject.Item.
                    object itmReq    = new object();
                    req.Schuldenaar  = new SchuldenaarRequest();
                    req.Schuldenaar.Leefsituatie  = new LeefsituatieRequest();

                    // Leefsituatie follows from two inputs, a child count above zero and a partner
                    // flag of jnJa or jnNee. For example, 2 children with jnNee gives
                    // alleenstaand_met_kinderen, and 0 children with jnJa gives
                    // gehuwd_zonder_kinderen. Every combination not matched, including a negative
                    // count, falls to alleenstaand_zonder_kinderen.
                    if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnNee)
                    {
                        req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.alleenstaand_met_kinderen;
                    }
                    else if (iKindAfhankelijkAantal == 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                    {
                        req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.gehuwd_zonder_kinderen;
                    }
                    else if (iKindAfhankelijkAantal > 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                    {
                        req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.gehuwd_met_kinderen;
                    }
                    else // (iKindAfhankelijkAantal == 0 && Inv.schPartnerAanwezig == VTLB.TJaNee.jnNee )
                    {
                        req.Schuldenaar.Leefsituatie.Leefsituatie = Leefsituatie.alleenstaand_zonder_kinderen;
                    }
                    csvBVVAlg.Log("Algemeen - req.Schuldenaar.Leefsituatie " + req.Schuldenaar.Leefsituatie.Leefsituatie);

                    csvBVVAlg.Log("Algemeen - req.Schuldenaar.Woonsituatie");
                    // The same fixed Woonland code is sent with every request.
                    req.Schuldenaar.Leefsituatie.Woonland = "6030";


                    // Rent takes precedence: when algUitgHuur is above zero the mortgage field is
                    // ignored. Service costs are added on either path, so rent 700 plus service
                    // costs 50 sends 750. When neither rent nor mortgage is above zero, no
                    // Woonkosten are sent at all, service costs included.
                    if (Inv.algUitgHuur > 0)
                    {
                        csvBVVAlg.Log("Algemeen - req.Schuldenaar.Woonkosten");
                        req.Schuldenaar.Woonkosten = Convert.ToDecimal(Inv.algUitgHuur + Inv.algUitgServiceKosten);
                        req.Schuldenaar.WoonkostenSpecified = true;
                    }
                    else if (Inv.algUitgHypotheek_Erfpacht > 0)
                    {
                        csvBVVAlg.Log("Algemeen - req.Schuldenaar.Woonkosten");
                        req.Schuldenaar.Woonkosten = Convert.ToDecimal(Inv.algUitgHypotheek_Erfpacht + Inv.algUitgServiceKosten);
                        req.Schuldenaar.WoonkostenSpecified = true;
                        // Eigendomswoning is flagged only on the mortgage path.
                        req.Schuldenaar.Eigendomswoning = true;
                        req.Schuldenaar.EigendomswoningSpecified = true;
                    }

                    // Both lists are built once and reused in every pass; between passes their
                    // entries are changed through BvvBijInkomen.
                    List<InkomstenverhoudingRequest> lstSchuld = new List<InkomstenverhoudingRequest>();
                    List<InkomstenverhoudingRequest> lstPartner = new List<InkomstenverhoudingRequest>();

                    // Each helper call passes one of the debtor's income fields, mostly with its
                    // Ex companion. The list then holds the entries they added, in call order, and
                    // that order settles ties in BepaalHoogsteNettoInkomen.
                    csvBVVAlg.Log("Algemeen - Schuldenaar inkomen");

                    //autofill bij werk en bij werk zonder Vg
                    csvBVVAddList.AddTInkomen1auto(lstSchuld, Inv.schInkWerk, Inv.schInkWerkEx);
                    csvBVVAddList.AddTInkomen1    (lstSchuld, Inv.schInkWW, Inv.schInkWWEx);
                    csvBVVAddList.AddTInkomen1    (lstSchuld, Inv.schInkAOW, Inv.schInkAOWEx);
                    csvBVVAddList.AddTInkomen1    (lstSchuld, Inv.schInkANW, Inv.schInkANWEx);
                    csvBVVAddList.AddTInkomen1    (lstSchuld, Inv.schInkWWB, Inv.schInkWWBEx);
                    csvBVVAddList.AddTInkomen1    (lstSchuld, Inv.schInkWAO, Inv.schInkWAOEx);
                    csvBVVAddList.AddTInkomen1    (lstSchuld, Inv.schInkUitkeringOverige, Inv.schInkUitkeringOverigeEx);
                    csvBVVAddList.AddTInkomen1    (lstSchuld, Inv.schInkNettoOverigeVT, Inv.schInkNettoOverigeVTEx);

                    csvBVVAddList.AddTInkomen2Auto(lstSchuld, Inv.schInkWerkZonderAfzVG, Inv.schInkWerkZonderAfzVGEx);
                    csvBVVAddList.AddTInkomen2    (lstSchuld, Inv.schInkZW, Inv.schInkZWEx);
                    csvBVVAddList.AddTInkomen2    (lstSchuld, Inv.schInkPensioen, Inv.schInkPensioenEx);
                    csvBVVAddList.AddTInkomen2    (lstSchuld, Inv.schInkOverigeNettoZonderAfzVG, Inv.schInkOverigeNettoZonderAfzVGEx);

                    csvBVVAddList.AddTInkomen3(lstSchuld, Inv.schInkLoonbestanddelen, Inv.schInkLoonbestanddelenEx);
                    csvBVVAddList.AddTInkomen3(lstSchuld, Inv.schInkPartnerAlimentatie, Inv.schInkPartnerAlimentatieEx);


                    // These five fields are passed without an Ex companion.
                    csvBVVAddList.AddTInkomen(lstSchuld, Inv.schInkHeffingskortingen);
                    csvBVVAddList.AddTInkomen(lstSchuld, Inv.schInkBelastingteruggaven);
                    csvBVVAddList.AddTInkomen(lstSchuld, Inv.schInkNettoOverige);
                    csvBVVAddList.AddTInkomen(lstSchuld, Inv.schInkKinderAlimentatie);
                    csvBVVAddList.AddTInkomen(lstSchuld, Inv.schInkStudiefinanciering);

                    // Gives -1 when lstSchuld is empty; it is used as an index only after the list
                    // is known to be non-empty.
                    idxSchuld  = this.BepaalHoogsteNettoInkomen(lstSchuld);
                    csvBVVAlg.Log("Algemeen - Schuldenaar index hoogste inkomen: " + idxSchuld.ToString());

                    // Without a partner, lstPartner stays empty, so its Count is 0 in the checks
                    // inside the loop.
                    if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                    {
                        csvBVVAlg.Log("Algemeen - Partner inkomen");

                        csvBVVAddList.AddTInkomen1auto(lstPartner, Inv.parInkWerk, Inv.parInkWerkEx);
                        csvBVVAddList.AddTInkomen1    (lstPartner, Inv.parInkWW, Inv.parInkWWEx);
                        csvBVVAddList.AddTInkomen1    (lstPartner, Inv.parInkAOW, Inv.parInkAOWEx);
                        csvBVVAddList.AddTInkomen1    (lstPartner, Inv.parInkANW, Inv.parInkANWEx);
                        csvBVVAddList.AddTInkomen1    (lstPartner, Inv.parInkWWB, Inv.parInkWWBEx);
                        csvBVVAddList.AddTInkomen1    (lstPartner, Inv.parInkWAO, Inv.parInkWAOEx);
                        csvBVVAddList.AddTInkomen1    (lstPartner, Inv.parInkUitkeringOverige, Inv.parInkUitkeringOverigeEx);
                        csvBVVAddList.AddTInkomen1    (lstPartner, Inv.parInkNettoOverigeVT, Inv.parInkNettoOverigeVTEx);

                        csvBVVAddList.AddTInkomen2Auto(lstPartner, Inv.parInkWerkZonderAfzVG, Inv.parInkWerkZonderAfzVGEx);
                        csvBVVAddList.AddTInkomen2    (lstPartner, Inv.parInkZW, Inv.parInkZWEx);
                        csvBVVAddList.AddTInkomen2    (lstPartner, Inv.parInkPensioen, Inv.parInkPensioenEx);
                        csvBVVAddList.AddTInkomen2    (lstPartner, Inv.parInkOverigeNettoZonderAfzVG, Inv.parInkOverigeNettoZonderAfzVGEx);

                        csvBVVAddList.AddTInkomen3(lstPartner, Inv.parInkLoonbestanddelen, Inv.parInkLoonbestanddelenEx);
                        csvBVVAddList.AddTInkomen3(lstPartner, Inv.parInkPartnerAlimentatie, Inv.parInkPartnerAlimentatieEx);

                        csvBVVAddList.AddTInkomen(lstPartner, Inv.parInkHeffingskortingen);
                        csvBVVAddList.AddTInkomen(lstPartner, Inv.parInkBelastingteruggaven);
                        csvBVVAddList.AddTInkomen(lstPartner, Inv.parInkNettoOverige);
                        csvBVVAddList.AddTInkomen(lstPartner, Inv.parInkKinderAlimentatie);
                        csvBVVAddList.AddTInkomen(lstPartner, Inv.parInkStudiefinanciering);

                        // Gives -1 for an empty partner list; the loop indexes lstPartner only on
                        // paths where lstPartner.Count > 0 was established.
                        idxPartner = this.BepaalHoogsteNettoInkomen(lstPartner);
                        csvBVVAlg.Log("Algemeen - Partner index hoogste inkomen: " + idxPartner.ToString());
                    }

// isPartner must start false so the first pass uses the debtor's data.
isPartner = false;
                    // Both recalc and irecalc change inside the body. Setting irecalc = recalc
                    // ends the loop after the current pass, as does lowering recalc to 1 in pass
                    // one, and recalc = 2 stops after the partner call. Call counts: a debtor
                    // alone makes 1; a partner with income makes 3; both in an institution make 2;
                    // debtor in an institution, or partner without income, makes 1; no debtor
                    // income but partner income makes 1.
                    for (int irecalc = 1; irecalc <= recalc; irecalc++)
                    {
                        // Log lines inside the loop carry the pass number.
                        csvBVVAlg.Log(irecalc, "RequestHeader");
                        // New message and conversation ids and a new timestamp for every call,
                        // because the header object is shared across passes.
                        headerReq.Metadata.BerichtId     = Guid.NewGuid().ToString();
                        headerReq.Metadata.ConversatieId = Guid.NewGuid().ToString();
                        headerReq.Metadata.Tijdstip      = DateTime.Now;


                        csvBVVAlg.Log(irecalc, "RequestContent");
                        // The institution fields are reset in every pass before the current
                        // person's values are applied, so one person's institution data cannot
                        // carry over into the other person's call.
                        req.Schuldenaar.Leefsituatie.Woonsituatie = Woonsituatie.u_woont_in_nederland;
                        req.Schuldenaar.SchuldenaarVerblijftInInrichtingSpecified = false;
                        req.Schuldenaar.KostenVerzorgingVerplegingSpecified       = false;
                        if (isPartner == false)
                        {
                            csvBVVAlg.Log("Schuldenaar gegevens gebruiken");
                            if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                            {
                                req.Schuldenaar.Leefsituatie.Woonsituatie = Woonsituatie.u_verblijft_in_een_inrichting;
                                req.Schuldenaar.SchuldenaarVerblijftInInrichting = true;
                                req.Schuldenaar.SchuldenaarVerblijftInInrichtingSpecified = true;
                                req.Schuldenaar.KostenVerzorgingVerpleging = Convert.ToDecimal(Inv.schUitgKosteninrichting);
                                req.Schuldenaar.KostenVerzorgingVerplegingSpecified = true;
                            }
                        }
                        else
                        {
                            csvBVVAlg.Log("Partner gegevens gebruiken");
                            if (Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                            {
                                req.Schuldenaar.Leefsituatie.Woonsituatie = Woonsituatie.u_verblijft_in_een_inrichting;
                                req.Schuldenaar.SchuldenaarVerblijftInInrichting = true;
                                req.Schuldenaar.SchuldenaarVerblijftInInrichtingSpecified = true;
                                req.Schuldenaar.KostenVerzorgingVerpleging = Convert.ToDecimal(Inv.parUitgKosteninrichting);
                                req.Schuldenaar.KostenVerzorgingVerplegingSpecified = true;
                            }
                        }
                        csvBVVAlg.Log("Woonsituatie " + req.Schuldenaar.Leefsituatie.Woonsituatie);


                        List<InkomstenverhoudingRequest> req_Schuldenaar;
                        List<InkomstenverhoudingRequest> req_Partner;

                        // Chooses which list goes out as Schuldenaar and which as Partner; the
                        // roles swap when isPartner is true. Without a partner, a partner pass
                        // throws, and the outer handler turns that into a fout message.
                        if (Inv.schPartnerAanwezig == VTLB.TJaNee.jnJa)
                        {
                            if ( isPartner== false)
                            {
                                req_Schuldenaar = lstSchuld;
                                req_Partner     = lstPartner;
                            }
                            else
                            {
                                req_Schuldenaar = lstPartner;
                                req_Partner     = lstSchuld;
                            }
                        }
                        else
                        {
                            if (isPartner == false)
                            {
                                req_Schuldenaar = lstSchuld;
                                req_Partner     = null;
                            }
                            else
                            {
                                throw new Exception("Vtlb.vBVV.BerekenBVV: stap " + irecalc.ToString()+ " - Partner berekening gevraagd maar geen partner aanwezig!");
                            }
                        }

                        // An empty Schuldenaar list skips the call. The first pass handles that
                        // case in the else-if below, and later passes do nothing.
                        if (req_Schuldenaar.Count > 0)
                        {

                            string InkomstenID = "";

                            csvBVVAlg.Log(irecalc, "req.BeslagObject");
                            if (isPartner == false)
                            {
                                // Beslagobject gets the InkomenId of the current person's
                                // highest-net-income entry.
                                InkomstenID = req_Schuldenaar[idxSchuld].InkomenId;
                            }
                            else
                            {
                                InkomstenID = req_Schuldenaar[idxPartner].InkomenId;
                            }
                            csvBVVAlg.Log(irecalc, "req.BeslagObject = " + InkomstenID);
                            itmReq = InkomstenID;
                            req.Beslagobject.Item = itmReq;
                        

                            csvBVVAlg.Log(irecalc, "req.Schuldenaar.Inkomstenverhouding");
                            
                            // ToArray copies the list into a new array but not the entries
                            // themselves, so BvvBijInkomen values set on entries in an earlier
                            // pass are what this request sends.
                            req.Schuldenaar.Inkomstenverhouding = new InkomstenverhoudingRequest[req_Schuldenaar.Count];
                            req.Schuldenaar.Inkomstenverhouding = req_Schuldenaar.ToArray();
                        

                            if (req_Partner != null)
                            {
                                csvBVVAlg.Log(irecalc, "req.Partner");

                                // The other person's entries go in req.Partner, including any
                                // BvvBijInkomen set in the previous pass. Without a partner,
                                // req.Partner is not assigned here.
                                req.Partner = new InkomstenverhoudingRequest[req_Partner.Count];
                                req.Partner = req_Partner.ToArray();

                            }

                            csvBVVAlg.Log(irecalc, "start aanroep vBvvPortaal");

                            //7. Netwerkfuncties
                            var NetWorkService = new BVVService();

                            // Koppel het certificaat aan de webservice (service) aan.
                            rawCert = Encoding.ASCII.GetBytes(csvBVVAlg.RvR_CERT_TXT);
                            // The certificate is built in every pass from the ASCII bytes of the
                            // text in csvBVVAlg.RvR_CERT_TXT.
                            X509Certificate2 myCertificate = new X509Certificate2(rawCert);

                            if (myCertificate != null)
                            {
                                csvBVVAlg.Log(irecalc, "Own Certificaat toevoegen");

                                csvBVVAlg.Log(irecalc, "Default credentials = false");

                                // The client certificate is attached to this proxy instance, which
                                // is created anew in each pass.
                                NetWorkService.ClientCertificates.Add(myCertificate);
                                NetWorkService.UseDefaultCredentials = true;
                            }
                            else
                            {
                                csvBVVAlg.Log(irecalc, "Default credentials = true");
                                NetWorkService.UseDefaultCredentials = true;
                                NetWorkService.Credentials = CredentialCache.DefaultCredentials;
                            }

                            csvBVVAlg.Log(irecalc, "URL vullen:" + csvBVVAlg.DEF_URLvBVV);
                            // Endpoint and header are set per instance; the header carries the ids
                            // refreshed at the top of this pass.
                            NetWorkService.Url = csvBVVAlg.DEF_URLvBVV;
                            csvBVVAlg.Log(irecalc, "Header vullen");
                            NetWorkService.RequestHeaderValue = headerReq;


                            //8. Opvangen webservice-output en opbouwen error message
                            VBVVRekenmoduleResponse res = null;
                            csvBVVAlg.Log(irecalc, "System.Net.ServicePointManager.SecurityProtocol=" +System.Net.ServicePointManager.SecurityProtocol.ToString());
                            // ServicePointManager.SecurityProtocol is a process-wide setting, so
                            // this also affects every later connection the hosting process opens.
                            // The value is logged before and after the change.
                            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                            csvBVVAlg.Log(irecalc, "System.Net.ServicePointManager.SecurityProtocol="+System.Net.ServicePointManager.SecurityProtocol.ToString());

                            csvBVVAlg.Log(irecalc, "submitBerekenBVV");
                            try
                            {
                                // A failure of the call lands in the catch below rather than in
                                // the outer handler. That way the step number and csvBVVAlg's last
                                // request and response texts end up in Meldingen.
                                res = NetWorkService.submitBerekenBVV(req);
                                csvBVVAlg.Log(irecalc, "After submitBerekenBVV");
                            }
                            catch (Exception ex)
                            {
                                response.Succes = false;
                                response.Meldingen = "00000\tfout\tBerekenBVV - Stap " + irecalc.ToString() + "- Exception" + csvBVVAlg.sSaveLocation + " " + ex.Message + "\nLast request: '" + csvBVVAlg.txtLastRequest + "\nLast response: '" + csvBVVAlg.txtLastResponse + "\n";
                                csvBVVAlg.Log(irecalc, "BerekenBVV - Exception" + csvBVVAlg.sSaveLocation, true);
                                csvBVVAlg.Log(ex.Message, true);
                                csvBVVAlg.Log(csvBVVAlg.txtLastRequest, true);
                                csvBVVAlg.Log(csvBVVAlg.txtLastResponse, true);
                                //zorgen dat loop stopt
                                irecalc = recalc;
                            }

                            // After a caught call failure, res is still null and only the log line
                            // in the else runs. The loop then ends because irecalc was set to
                            // recalc.
                            if (res != null)
                            {
                                // Per-call values default to failure and zero amounts, and they
                                // stay that way when Resultaat or BerekendeBvv is missing.
                                bool resp_Succes      = false;
                                decimal bvvResp       = new decimal(0);
                                decimal bvvRespPart   = new decimal(0);
                                string meldingen      = "";
                                bool woonlasten       = false;

                                csvBVVAlg.Log(irecalc, "Reponse");
                                if (res.Resultaat != null)
                                {
                                    resp_Succes = res.Resultaat.Succes;
                                    
                                    
                                    if (res.Resultaat.Meldingen != null)
                                    { 
                                        // The message text and the woonlasten flag both come from
                                        // the same message array.
                                        meldingen = this.Vertaal(res.Resultaat.Meldingen);
                                        woonlasten = WoonlastenCorrectie(res.Resultaat.Meldingen);
                                        for (int i = 0; i <= res.Resultaat.Meldingen.Length - 1; i++)
                                        {
                                            csvBVVAlg.Log(irecalc, "Melding " + res.Resultaat.Meldingen[i].Code.ToString() + "-" + res.Resultaat.Meldingen[i].Omschrijving);
                                        }
                                    }
                                }

                                // Amounts are read only on success. bvvResp is this call's
                                // BvvGecorrigeerd95Procent and bvvRespPart its
                                // ToegepastDeelVanDeBvvMaandbedrag, and each stays 0 when its
                                // Specified flag is false.
                                if (resp_Succes == true && null != res.BerekendeBvv)
                                {
                                    csvBVVAlg.Log(irecalc, "Reponse.BerekendeBvv");
                                    if (res.BerekendeBvv.BvvSchuldenaar != null)
                                    {
                                        csvBVVAlg.Log(irecalc, "Reponse.BerekendeBvv.BvvSchuldenaar");
                                        if (res.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95ProcentSpecified)
                                        {
                                            csvBVVAlg.Log(irecalc, "Bvv Gecorrigeerd95 Procent = " + res.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95Procent.ToString());
                                            bvvResp = res.BerekendeBvv.BvvSchuldenaar.BvvGecorrigeerd95Procent;
                                        }
                                    }
                                    if (res.BerekendeBvv.BvvToegepastDeel != null)
                                    {
                                        csvBVVAlg.Log(irecalc, "Reponse.BvvToegepastDeel");
                                        if (res.BerekendeBvv.BvvToegepastDeel.ToegepastDeelVanDeBvvMaandbedragSpecified)
                                        {
                                            csvBVVAlg.Log(irecalc, "Bvv toegepast deel = " + res.BerekendeBvv.BvvToegepastDeel.ToegepastDeelVanDeBvvMaandbedrag.ToString());
                                            bvvRespPart = res.BerekendeBvv.BvvToegepastDeel.ToegepastDeelVanDeBvvMaandbedrag;
                                        }
                                    }
                                }

                                // Success handling depends on the pass number and on recalc as
                                // lowered in earlier passes.
                                if (resp_Succes == true)
                                {
                                    if (irecalc == 1)
                                    {
                                        // Debtor alone: the first pass is final.
                                        if (recalc == 1)
                                        {
                                            //1 persoon
                                            response.Succes            = resp_Succes;
                                            response.WoonlastenGecorrigeerd = woonlasten;
                                            response.Meldingen         = meldingen;
                                            response.BvvGecorrigeerd95Procent = decimal.ToDouble(bvvResp);
                                            response.BvvGecorrigeerd95ProcentSpecified = true;
                                        }
                                        else if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa && Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnNee)
                                        {
                                            //2 personen, 
                                            recalc = 1;

                                            // Debtor in an institution while the partner is not:
                                            // recalc = 1 ends the loop, and the partner amount is
                                            // reported as 0 without a partner call.
                                            csvBVVAlg.Log(irecalc, "Schuldenaar in een inrichting en partner niet, BVV partner 0");

                                            response.Succes = resp_Succes;
                                            response.WoonlastenGecorrigeerd = woonlasten;
                                            response.Meldingen = meldingen;
                                            response.MeldingenPartner = "";
                                            response.BvvGecorrigeerd95Procent = decimal.ToDouble(bvvResp);
                                            response.BvvGecorrigeerd95ProcentSpecified = true;

                                            response.BvvGecorrigeerd95ProcentPartner = 0;
                                            response.BvvGecorrigeerd95ProcentPartnerSpecified = true;

                                        }
                                        else if (lstPartner.Count > 0)
                                        {
                                            //Partner wel inkomen
                                            isPartner = true;

                                            // Both in an institution: the debtor's result is final
                                            // now and one partner call follows (recalc = 2). No
                                            // applied part is passed on, and Succes is set only
                                            // after that second call.
                                            if (Inv.schOpgenomenInInrichting == VTLB.TJaNee.jnJa && Inv.parOpgenomenInInrichting == VTLB.TJaNee.jnJa)
                                            {
                                                 //al beide in een inrichting
                                                 recalc = 2;

                                                 response.WoonlastenGecorrigeerd = woonlasten;
                                                 response.Meldingen = meldingen;
                                                 response.BvvGecorrigeerd95Procent = decimal.ToDouble(bvvResp);
                                                 response.BvvGecorrigeerd95ProcentSpecified = true;
                                            }
                                            else
                                            {
                                                // Otherwise the debtor's applied part goes on the
                                                // debtor's highest-income entry, which the partner
                                                // call sends in req.Partner. BvvBijInkomenSpecified
                                                // is true only for an amount above zero, so 0 sends
                                                // no value.
                                                lstSchuld[idxSchuld].BvvBijInkomen          = bvvRespPart;   //toegepast deel
                                                lstSchuld[idxSchuld].BvvBijInkomenSpecified = lstSchuld[idxSchuld].BvvBijInkomen > 0;
                                            }
                                        }
                                        else
                                        {
                                            //2 personen
                                            recalc = 1;

                                            // Partner without income: one call suffices, and the
                                            // partner's amount is reported as 0.
                                            csvBVVAlg.Log(irecalc, "Partner heeft geen inkomen, BVV partner 0");

                                            response.Succes = resp_Succes;
                                            response.WoonlastenGecorrigeerd = woonlasten;
                                            response.Meldingen = meldingen;
                                            response.MeldingenPartner = "";
                                            response.BvvGecorrigeerd95Procent = decimal.ToDouble(bvvResp);
                                            response.BvvGecorrigeerd95ProcentSpecified = true;

                                            response.BvvGecorrigeerd95ProcentPartner = 0;
                                            response.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                        }
                                    }
                                    else if (irecalc == 2)
                                    {
                                        // Second pass of the three-call scheme. The partner's
                                        // applied part is placed on the partner's highest-income
                                        // entry, so the third call recomputes the debtor with it.
                                        if (recalc == 3)
                                        {
                                            //lus 2 van 3
                                            //tweede aanroep van het 3 calcculatie schema (ook dubbel bij 2 x inrichting)
                                            isPartner = false;

                                            //eerst even zorgen dat partner geen toegevoegde bvv toegepast deel heeft
                                            lstSchuld[idxSchuld].BvvBijInkomen = new decimal(0);
                                            // The debtor's entry is cleared first so that the
                                            // debtor's own first-pass applied part is not sent
                                            // again in the third call.
                                            lstSchuld[idxSchuld].BvvBijInkomenSpecified = false;

                                            //Bepaal deel partner
                                            lstPartner[idxPartner].BvvBijInkomen = bvvRespPart;   //toegepast deel
                                            // Specified only for amounts above zero, as on the
                                            // debtor side.
                                            lstPartner[idxPartner].BvvBijInkomenSpecified = lstPartner[idxPartner].BvvBijInkomen > 0;

                                        }
                                        else
                                        {
                                            //totaal klaar bij lus2 van 2 met recalc=2
                                            response.Succes = resp_Succes;
                                        }

                                        //bij belde klaar op lus 2
                                        response.BvvGecorrigeerd95ProcentPartner = decimal.ToDouble(bvvResp);
                                        // In both cases, this call's amount and messages become
                                        // the partner's result.
                                        response.BvvGecorrigeerd95ProcentPartnerSpecified = true;
                                        response.MeldingenPartner = meldingen;
                                    }
                                    else
                                    {
                                        //totaal klaar 
                                        response.Succes = resp_Succes;
                                        // Third pass: with three calls, the debtor's amount,
                                        // messages and woonlasten flag are written only now,
                                        // computed with the partner's applied part.
                                        response.WoonlastenGecorrigeerd = woonlasten;
                                        response.Meldingen = meldingen;
                                        response.BvvGecorrigeerd95Procent = decimal.ToDouble(bvvResp);
                                        response.BvvGecorrigeerd95ProcentSpecified = true;
                                    }
                                }
                                else
                                { 
                                    //als eerste recalc is fout dan korter (sneller)
                                    csvBVVAlg.Log("res.resultaat == null of res.resultaat.succes == false");
                                    
                                    // Any unsuccessful answer ends the loop after this pass. Its
                                    // messages go to Meldingen or MeldingenPartner depending on
                                    // whose call it was, and results already stored in the
                                    // response stay.
                                    response.Succes = resp_Succes;

                                    //eerst de eigen melding
                                    if (isPartner == false)
                                    {
                                        response.Meldingen = meldingen;
                                    }
                                    else
                                    {
                                        response.MeldingenPartner = meldingen;
                                    }
               
                                    //zorgen dat loop stopt
                                    irecalc = recalc;
                                }
                            }
                            else
                            {
                                // After a caught call failure, res is null here and Meldingen
                                // already holds the fout text.
                                csvBVVAlg.Log("reponse==null");
                            }
                        }
                        else if (irecalc == 1)
                        {
                            // First pass with no debtor income: the debtor's amount is set to 0
                            // with an informatie message, and no call is made.
                            response.Meldingen = "00000\tinformatie\tGeen inkomsten voor beslagvrije voet schuldenaar gevonden.";
                            response.BvvGecorrigeerd95Procent = 0;
                            response.BvvGecorrigeerd95ProcentSpecified = true;
                            csvBVVAlg.Log("Geen inkomsten voor beslagvrije voet schuldenaar gevonden " + csvBVVAlg.sSaveLocation, true);

                            // Without a partner this counts as success. With partner income, one
                            // partner call follows (recalc = 2, isPartner = true), and its success
                            // at pass 2 sets Succes. With no income on either side, the loop ends
                            // and both amounts are 0.
                            if (recalc == 1)
                            {
                                //alleen schuldenaar aanwezig
                                response.Succes = true;
                            }
                            else if (lstPartner.Count > 0)
                            {
                                //Partner wel inkomen toch BBV toch berekenen
                                recalc = 2;
                                isPartner = true;
                            }
                            else //(lstPartner.Count == 0)
                            {
                                //ook geen partnerinkomen
                                irecalc = recalc;
                                response.Succes = true;

                                response.MeldingenPartner = "00000\tinformatie\tGeen inkomsten voor beslagvrije voet partner gevonden.";
                                response.BvvGecorrigeerd95ProcentPartner = 0;
                                response.BvvGecorrigeerd95ProcentPartnerSpecified = true;

                                csvBVVAlg.Log("Geen inkomsten voor beslagvrije voet partner gevonden " + csvBVVAlg.sSaveLocation, true);
                            }
                        }
                    } //next

                }
                catch (Exception ex)
                {
                    // Any exception not caught around the service call, such as the
                    // missing-partner exception above, ends up here. Meldingen is overwritten,
                    // while partial results already in other fields remain.
                    response.Succes = false;
                    response.Meldingen = "00000\tfout\tBerekenBVV-Exception" + csvBVVAlg.sSaveLocation + " " + ex.Message;

                    csvBVVAlg.Log("BerekenBVV-Exception" + csvBVVAlg.sSaveLocation, true);
                    csvBVVAlg.Log(ex.Message, true);
                    csvBVVAlg.Log(csvBVVAlg.txtLastRequest, true);
                    csvBVVAlg.Log(csvBVVAlg.txtLastResponse, true);
                }

                csvBVVAlg.Log("response.Succes - " + response.Succes);

                return response;
            }
            finally
            {
                // Restores the log indentation and writes the exit line however the try block was
                // left.
                csvBVVAlg.Unindent();
                csvBVVAlg.Log("<-" + FuncName);
            }
        }
    }
}
