/*
 * Holds three static helpers. One rounds a caller's double in place. One turns two year-type
 * integers into an age, or into -1 when an input is not positive. One resets every field of the
 * shared output record Vs.Uit to zero, an empty string or TJaNee.jnNee, so no value from an
 * earlier pass stays behind. The class keeps no state of its own: it acts only on ref arguments
 * and on the global Vs members iVTLBFoutlocatie, bOutputDebugInfo and Uit.
 */
using VTLB;

namespace VTLB
{
    /// <summary>
    /// Static class with no fields, so every effect is either the return value, a ref argument or a
    /// write to the global Vs object.
    /// </summary>
    internal static class VTLBFuncties
    {
        /// <summary>
        /// Rounds the caller's variable in place through VelsaLio.kFloat.RondAf2, so a value
        /// such as 12.345 is replaced by its two-decimal form rather than returned.
        /// </summary>
        public static void lokRondAf2(ref double aValue)
        {
            double lLokaal;

            // The result goes to a local first and is copied back on the next line, so if RondAf2
            // throws, the caller's variable keeps its old value.
            lLokaal = VelsaLio.kFloat.RondAf2(aValue);
            aValue = lLokaal;
        }
        /// <summary>
        /// Returns -1 as a sentinel when either input is zero or negative. Otherwise it hands off
        /// to VelsaLio.kLeeftijd.GeefLeeftijd, with the current value first and the birth value
        /// second (the reverse of this method's own order), plus the fixed arguments 18, 99 and
        /// false as they stand.
        /// </summary>
        public static int Leeftijd(int aGeboorte, int aHuidig)
        {
            // The 0 here is never returned, because both branches below overwrite it.
            int tLeeftijdPartner = 0;

            // !(aHuidig > 0) is the same as aHuidig <= 0, so zero is rejected on both sides. For
            // example, (0, 50) gives -1, (10, -3) gives -1, and (10, 50) reaches GeefLeeftijd(50,
            // 10, 18, 99, false).
            if ((aGeboorte <= 0) || !(aHuidig > 0))
                tLeeftijdPartner = -1;
            else
                tLeeftijdPartner = VelsaLio.kLeeftijd.GeefLeeftijd(aHuidig, aGeboorte, 18, 99, false);

            // The caller gets either -1 or whatever GeefLeeftijd returned; no extra range check
            // happens here.
            return tLeeftijdPartner;
        }

        /// <summary>
        /// Resets the whole Vs.Uit output record field by field. Any field added to Vs.Uit keeps
        /// its previous value unless a line is added here too.
        /// </summary>
        public static void InitUitvoer()
        {
            // Written before the log call and before any reset, so Vs.iVTLBFoutlocatie already
            // holds 10 while the rest of this method runs.
            Vs.iVTLBFoutlocatie = 10;
            // The log entry is written only when Vs.bOutputDebugInfo is set; the three false flags
            // are passed unchanged.
            if (Vs.bOutputDebugInfo)
                VelsaLio.kLocalLog.Log("InitUitvoer", false, false, false);
            // Integer fields (the two ages and the child counts) are reset with the int literal 0,
            // while amount fields below use 0.0.
            Vs.Uit.schLeeftijd = 0;
            Vs.Uit.parLeeftijd = 0;
            Vs.Uit.kndAantalInwonend = 0;
            Vs.Uit.kndAantalOuder17VOO = 0;
            Vs.Uit.kndAantalOuder17VOB = 0;
            Vs.Uit.kndAantalOverige = 0;
            // Income lines for the Sch side, net components and totals, all reset to 0.0.
            Vs.Uit.inkSchWerk = 0.0;
            Vs.Uit.inkSchUitkeringAOW = 0.0;
            Vs.Uit.inkSchUitkeringANW = 0.0;
            Vs.Uit.inkSchUitkeringWWB = 0.0;
            Vs.Uit.inkSchUitkeringWAO = 0.0;
            Vs.Uit.inkSchUitkeringOverig = 0.0;
            Vs.Uit.inkSchAndereInkomensVT = 0.0;
            Vs.Uit.inkSchVakantiegeld = 0.0;
            Vs.Uit.inkSchUitkeringWW = 0.0;
            Vs.Uit.inkSchUitkeringZW = 0.0;
            Vs.Uit.inkSchPensioen = 0.0;
            Vs.Uit.inkSchOverige = 0.0;
            Vs.Uit.inkSchTegemoetAutokosten = 0.0;
            Vs.Uit.inkSchHeffingskortingen = 0.0;
            Vs.Uit.inkSchBelastingteruggaven = 0.0;
            Vs.Uit.inkSchAlimentatie = 0.0;
            Vs.Uit.inkSchOnderverhuur = 0.0;
            Vs.Uit.inkSchTegemoetInwonenden = 0.0;
            Vs.Uit.inkSchAndereInkomens = 0.0;
            Vs.Uit.inkSchTotaalVoorRegeling = 0.0;
            Vs.Uit.inkSchAftrekAuto = 0.0;
            Vs.Uit.inkSchTotaalVoorVerdeling = 0.0;
            Vs.Uit.inkSchTotaalVoorRegelingExVT = 0.0;
            Vs.Uit.inkSchWerkZonderAfzVG = 0.0;
            Vs.Uit.inkSchOverigeNettoZonderAfzVG = 0.0;
            Vs.Uit.inkSchThuiswerkvergoeding = 0.0;
            Vs.Uit.inkSchRepresentatiekostenvergoeding = 0.0;
            Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = 0.0;
            Vs.Uit.inkSchOverigNietVoorBvv = 0.0;
            Vs.Uit.inkSchKinderalimentatie = 0.0;
            // Same income set for the Par side, in the same order as the Sch block above, which
            // makes a missing counterpart easy to spot.
            Vs.Uit.inkParWerk = 0.0;
            Vs.Uit.inkParUitkeringAOW = 0.0;
            Vs.Uit.inkParUitkeringANW = 0.0;
            Vs.Uit.inkParUitkeringWWB = 0.0;
            Vs.Uit.inkParUitkeringWAO = 0.0;
            Vs.Uit.inkParUitkeringOverig = 0.0;
            Vs.Uit.inkParAndereInkomensVT = 0.0;
            Vs.Uit.inkParVakantiegeld = 0.0;
            Vs.Uit.inkParUitkeringWW = 0.0;
            Vs.Uit.inkParUitkeringZW = 0.0;
            Vs.Uit.inkParPensioen = 0.0;
            Vs.Uit.inkParOverige = 0.0;
            Vs.Uit.inkParTegemoetAutokosten = 0.0;
            Vs.Uit.inkParHeffingskortingen = 0.0;
            Vs.Uit.inkParBelastingteruggaven = 0.0;
            Vs.Uit.inkParAlimentatie = 0.0;
            Vs.Uit.inkParOnderverhuur = 0.0;
            Vs.Uit.inkParTegemoetInwonenden = 0.0;
            Vs.Uit.inkParAndereInkomens = 0.0;
            Vs.Uit.inkParTotaalVoorRegeling = 0.0;
            Vs.Uit.inkParAftrekAuto = 0.0;
            Vs.Uit.inkParTotaalVoorVerdeling = 0.0;
            Vs.Uit.inkParTotaalVoorRegelingExVT = 0.0;
            Vs.Uit.inkParWerkZonderAfzVG = 0.0;
            Vs.Uit.inkParOverigeNettoZonderAfzVG = 0.0;
            Vs.Uit.inkParThuiswerkvergoeding = 0.0;
            Vs.Uit.inkParRepresentatiekostenvergoeding = 0.0;
            Vs.Uit.inkParVergoedingVrachtwagenChauffeurs = 0.0;
            Vs.Uit.inkParOverigNietVoorBvv = 0.0;
            Vs.Uit.inkParKinderalimentatie = 0.0;
            // Combined (Gez) totals, which have no Sch or Par split.
            Vs.Uit.inkGezTotaalVoorRegeling = 0.0;
            Vs.Uit.inkGezTotaalVoorRegelingExVT = 0.0;
            // bvv increase components for the Sch side (ZK and WK groups), followed by its
            // BeslagVrijeVoet.
            Vs.Uit.bvvSchVerhogZKPremie = 0.0;
            Vs.Uit.bvvSchVerhogZKToeslag = 0.0;
            Vs.Uit.bvvSchVerhogZKNormPremie = 0.0;
            Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = 0.0;
            Vs.Uit.bvvSchVerhogZKCorrectie = 0.0;
            Vs.Uit.bvvSchVerhogWKHuur = 0.0;
            Vs.Uit.bvvSchVerhogWKHypotheek = 0.0;
            Vs.Uit.bvvSchVerhogWKServiceKosten = 0.0;
            Vs.Uit.bvvSchVerhogWKEWOverig = 0.0;
            Vs.Uit.bvvSchVerhogWKEWWOZWaarde = 0.0;
            Vs.Uit.bvvSchVerhogWKEWPercentage = 0.0;
            Vs.Uit.bvvSchVerhogWKMinNormhuur = 0.0;
            Vs.Uit.bvvSchVerhogWKHuurtoeslag = 0.0;
            Vs.Uit.bvvSchVerhogWKCorrectie = 0.0;
            Vs.Uit.bvvSchBeslagVrijeVoet = 0.0;
            // The same bvv set for the Par side.
            Vs.Uit.bvvParVerhogZKPremie = 0.0;
            Vs.Uit.bvvParVerhogZKToeslag = 0.0;
            Vs.Uit.bvvParVerhogZKNormPremie = 0.0;
            Vs.Uit.bvvParVerhogZKBijdrageAWBZ = 0.0;
            Vs.Uit.bvvParVerhogZKCorrectie = 0.0;
            Vs.Uit.bvvParVerhogWKHuur = 0.0;
            Vs.Uit.bvvParVerhogWKHypotheek = 0.0;
            Vs.Uit.bvvParVerhogWKServiceKosten = 0.0;
            Vs.Uit.bvvParVerhogWKEWOverig = 0.0;
            Vs.Uit.bvvParVerhogWKEWWOZWaarde = 0.0;
            Vs.Uit.bvvParVerhogWKEWPercentage = 0.0;
            Vs.Uit.bvvParVerhogWKMinNormhuur = 0.0;
            Vs.Uit.bvvParVerhogWKHuurtoeslag = 0.0;
            Vs.Uit.bvvParVerhogWKCorrectie = 0.0;
            Vs.Uit.bvvParBeslagVrijeVoet = 0.0;
            // Single general (Alg) field, not split per side.
            Vs.Uit.bvvAlgMaxServiceKosten = 0.0;
            // nom amounts for the Sch side, ending with NominaalBedrag.
            Vs.Uit.nomSchReserveringstoeslag = 0.0;
            Vs.Uit.nomSchArbeidstoeslag = 0.0;
            Vs.Uit.nomSchWoonkostMaxHuurtoeslag = 0.0;
            Vs.Uit.nomSchWoonkostenOnderMinimum = 0.0;
            Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = 0.0;
            Vs.Uit.nomSchAutoReiskostForfait = 0.0;
            Vs.Uit.nomSchAutoReiskostKmPerJaar = 0.0;
            Vs.Uit.nomSchAutoReiskostAndere = 0.0;
            Vs.Uit.nomSchKinderopvangTotaleKosten = 0.0;
            Vs.Uit.nomSchKinderOpvangTegemoetkoming = 0.0;
            Vs.Uit.nomSchKinderopvangCorrectie = 0.0;
            Vs.Uit.nomSchKindBudgetMaximaal = 0.0;
            Vs.Uit.nomSchKindBudgetOntvangen = 0.0;
            Vs.Uit.nomSchKindBudgetCorrectie = 0.0;
            Vs.Uit.nomSchStudieKostenTegemoetKinderen = 0.0;
            Vs.Uit.nomSchStudieKostenTegemoetkoming = 0.0;
            Vs.Uit.nomSchStudieKostenCorrectie = 0.0;
            Vs.Uit.nomSchAlimentatieCorrectie = 0.0;
            Vs.Uit.nomSchOverigeCorrecties = 0.0;
            Vs.Uit.nomSchBeschermBudgetCorrectie = 0.0;
            Vs.Uit.nomSchTotaleOverheveling = 0.0;
            Vs.Uit.nomSchNominaalBedrag = 0.0;
            // nom amounts for the Par side. Unlike the Sch block, the KindBudget group here resets
            // only KindBudgetCorrectie, because Maximaal and Ontvangen have no Par field in this
            // method.
            Vs.Uit.nomParReserveringstoeslag = 0.0;
            Vs.Uit.nomParArbeidstoeslag = 0.0;
            Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0.0;
            Vs.Uit.nomParWoonkostenOnderMinimum = 0.0;
            Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = 0.0;
            Vs.Uit.nomParAutoReiskostForfait = 0.0;
            Vs.Uit.nomParAutoReiskostKmPerJaar = 0.0;
            Vs.Uit.nomParAutoReiskostAndere = 0.0;
            Vs.Uit.nomParKinderopvangTotaleKosten = 0.0;
            Vs.Uit.nomParKinderOpvangTegemoetkoming = 0.0;
            Vs.Uit.nomParKinderopvangCorrectie = 0.0;
            Vs.Uit.nomParKindBudgetCorrectie = 0.0;
            Vs.Uit.nomParStudieKostenTegemoetKinderen = 0.0;
            Vs.Uit.nomParStudieKostenTegemoetkoming = 0.0;
            Vs.Uit.nomParStudieKostenCorrectie = 0.0;
            Vs.Uit.nomParAlimentatieCorrectie = 0.0;
            Vs.Uit.nomParOverigeCorrecties = 0.0;
            Vs.Uit.nomParBeschermBudgetCorrectie = 0.0;
            Vs.Uit.nomParTotaleOverheveling = 0.0;
            Vs.Uit.nomParNominaalBedrag = 0.0;
            // This indicator is an enum, so it is reset to TJaNee.jnNee rather than to a number.
            Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnNee;
            // vtlb result fields, four per side, Sch before Par.
            Vs.Uit.vtlbSchBVVPlusNomBedrag = 0.0;
            Vs.Uit.vtlbSchInhoudVakantieGeld = 0.0;
            Vs.Uit.vtlbSchVrijTeLatenBedrag = 0.0;
            Vs.Uit.vtlbSchBehoudenVakantieGeld = 0.0;
            Vs.Uit.vtlbParBVVPlusNomBedrag = 0.0;
            Vs.Uit.vtlbParInhoudVakantieGeld = 0.0;
            Vs.Uit.vtlbParVrijTeLatenBedrag = 0.0;
            Vs.Uit.vtlbParBehoudenVakantieGeld = 0.0;
            // Integer field for the Sch side only; no Par counterpart is reset here.
            Vs.Uit.schHuwelijk = 0;
            // Message fields are set to the empty string, not null, so they start out as strings
            // with no text.
            Vs.Uit.bvvSchPortaalMeldingen = "";
            Vs.Uit.bvvParPortaalMeldingen = "";
            // The 95 bijstandsnorm amounts and their separate Afdruk fields are reset together for
            // both sides, so no leftover value remains in either.
            Vs.Uit.bvvSch95Bijstandsnorm = 0.0;
            Vs.Uit.bvvPar95Bijstandsnorm = 0.0;
            Vs.Uit.bvvSch95BijstandsnormAfdruk = 0.0;
            Vs.Uit.bvvPar95BijstandsnormAfdruk = 0.0;
            // Work-plus-car totals per side; the combined total is reset further down at
            // inkTotWerkAutoTotaal.
            Vs.Uit.inkSchWerkAutoTotaal = 0.0;
            Vs.Uit.inkParWerkAutoTotaal = 0.0;
            // Bruto variants of the income lines, Sch first, then Par in the same order.
            Vs.Uit.inkSchWerkBruto = 0.0;
            Vs.Uit.inkSchUitkeringWWBruto = 0.0;
            Vs.Uit.inkSchUitkeringAOWBruto = 0.0;
            Vs.Uit.inkSchUitkeringANWBruto = 0.0;
            Vs.Uit.inkSchUitkeringWWBBruto = 0.0;
            Vs.Uit.inkSchUitkeringWAOBruto = 0.0;
            Vs.Uit.inkSchUitkeringOverigBruto = 0.0;
            Vs.Uit.inkSchAndereInkomensVTBruto = 0.0;
            Vs.Uit.inkSchWerkZonderAfzVGBruto = 0.0;
            Vs.Uit.inkSchUitkeringZWBruto = 0.0;
            Vs.Uit.inkSchPensioenBruto = 0.0;
            Vs.Uit.inkSchOverigeNettoZonderAfzVGBruto = 0.0;
            Vs.Uit.inkSchOverigeBruto = 0.0;
            Vs.Uit.inkSchAlimentatieBruto = 0.0;
            Vs.Uit.inkParWerkBruto = 0.0;
            Vs.Uit.inkParUitkeringWWBruto = 0.0;
            Vs.Uit.inkParUitkeringAOWBruto = 0.0;
            Vs.Uit.inkParUitkeringANWBruto = 0.0;
            Vs.Uit.inkParUitkeringWWBBruto = 0.0;
            Vs.Uit.inkParUitkeringWAOBruto = 0.0;
            Vs.Uit.inkParUitkeringOverigBruto = 0.0;
            Vs.Uit.inkParAndereInkomensVTBruto = 0.0;
            Vs.Uit.inkParWerkZonderAfzVGBruto = 0.0;
            Vs.Uit.inkParUitkeringZWBruto = 0.0;
            Vs.Uit.inkParPensioenBruto = 0.0;
            Vs.Uit.inkParOverigeNettoZonderAfzVGBruto = 0.0;
            Vs.Uit.inkParOverigeBruto = 0.0;
            Vs.Uit.inkParAlimentatieBruto = 0.0;
            // Only the Sch side has a WKHuurMax field reset here; the matching HypotheekMax
            // follows further down.
            Vs.Uit.bvvSchVerhogWKHuurMax = 0.0;
            // nomCorrBVV correction fields. The 95Norm and 95NormPGL fields exist only for the Sch
            // side, while the others come in Sch/Par pairs.
            Vs.Uit.nomSchCorrBVVtotaalCorrecties = 0.0;
            Vs.Uit.nomParCorrBVVtotaalCorrecties = 0.0;
            Vs.Uit.nomSchCorrBVVcompensatiekop = 0.0;
            Vs.Uit.nomParCorrBVVcompensatiekop = 0.0;
            Vs.Uit.nomSchCorrBVVindividueleLasten = 0.0;
            Vs.Uit.nomParCorrBVVindividueleLasten = 0.0;
            Vs.Uit.nomSchCorrBVV95NormPGL = 0.0;
            Vs.Uit.nomSchCorrBVV95Norm = 0.0;
            Vs.Uit.nomSchCorrBVVPGL = 0.0;
            Vs.Uit.nomParCorrBVVPGL = 0.0;
            // Totals and maximum across both sides, not tied to a single party.
            Vs.Uit.bvvTotBeslagVrijeVoet = 0.0;
            Vs.Uit.inkTotWerkAutoTotaal = 0.0;
            Vs.Uit.bvvTot95BijstandsnormAfdruk = 0.0;
            Vs.Uit.bvvSchVerhogWKHypotheekMax = 0.0;
            Vs.Uit.bvvMaxBeslagVrijeVoet = 0.0;
            Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = 0.0;
            Vs.Uit.nomParGezamenlijkeOverigeCorrecties = 0.0;
            // Housing-cost correction amount; its permanent variant and the start/end fields
            // follow.
            Vs.Uit.bvvWoonlastenCorrectie = 0.0;
            // Estimated year-end payment per side.
            Vs.Uit.inkSchGeschatteEindejaarsuitkering = 0.0;
            Vs.Uit.inkParGeschatteEindejaarsuitkering = 0.0;
            Vs.Uit.bvvWoonlastenCorrectiePermanent = 0.0;
            // Start and end of the housing-cost correction are integer fields, so they are reset
            // with 0 rather than 0.0.
            Vs.Uit.bvvWoonlastenStartCorrectie = 0;
            Vs.Uit.bvvWoonlastenEindeCorrectie = 0;
        }
    }
}
