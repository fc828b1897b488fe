/*
 * Receives the results of one calculation through the out parameter of ToonVTLBBerekening_ByRef,
 * after which Class1 reads only berFoutCode. It opens with plug-in version ints, the error code,
 * the calculation version and date used, ages and child counts. Long runs of doubles follow,
 * grouped by the prefixes ink, bvv, nom and vtlb and split into sch and par variants, with a few
 * Gez and Alg fields. Apart from two BSTR strings, every field is an int, a double or an enum,
 * laid out sequentially with 4-byte packing.
 */
#pragma warning disable CS1591
// Namespace 'VTLB'
namespace VTLB
{
  /// <summary>
  /// Sequential, Pack=4 layout pins each offset to declaration order; because two string fields are
  /// marshalled as BSTR, the struct is not blittable and the marshaller converts those fields
  /// whenever the record crosses the interop boundary.
  /// </summary>
  [System.Runtime.InteropServices.Guid("CCEB13AA-5681-4C9E-90B8-8AE03163618F"), System.Runtime.InteropServices.TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TUitvoerRecord"), System.Runtime.InteropServices.StructLayout
(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
  public struct TUitvoerRecord {
    /// <summary>
    /// The first four ints describe the plug-in that ran; berPlugInIngangsDatum is an int date like
    /// the dates in the input record.
    /// </summary>
    public int berPlugInVersieMajor;
    public int berPlugInVersieMinor;
    public int berPlugInVersieRelease;
    public int berPlugInIngangsDatum;
    /// <summary>
    /// Class1 treats zero as a successful calculation and logs any other value as Error-n, for
    /// example Error-3 for a code of 3.
    /// </summary>
    public int berFoutCode;
    /// <summary>
    /// These two pair with the input fields berBerekeningsversie and berDatumBerekening, which the
    /// test sets to zero.
    /// </summary>
    public int berGebruikteBerekeningsVersie;
    public int berGebruikteBerekeningsDatum;
    public int schLeeftijd;
    public int parLeeftijd;
    /// <summary>
    /// Child counts are ints; kndAantalInwonend sits beside three narrower counts, and no field
    /// ties their sum to it.
    /// </summary>
    public int kndAantalInwonend;
    public int kndAantalOuder17VOO;
    public int kndAantalOuder17VOB;
    public int kndAantalOverige;
    /// <summary>
    /// The schuldenaar ink block runs through eleven fields from Werk to TotaalVoorVerdeling, and
    /// the partner block repeats the same eleven names in the same order.
    /// </summary>
    public double inkSchWerk;
    public double inkSchVakantiegeld;
    public double inkSchOverige;
    public double inkSchHeffingskortingen;
    public double inkSchBelastingteruggaven;
    public double inkSchAlimentatie;
    public double inkSchTegemoetAutokosten;
    public double inkSchAndereInkomens;
    public double inkSchTotaalVoorRegeling;
    public double inkSchAftrekAuto;
    public double inkSchTotaalVoorVerdeling;
    public double inkParWerk;
    public double inkParVakantiegeld;
    public double inkParOverige;
    public double inkParHeffingskortingen;
    public double inkParBelastingteruggaven;
    public double inkParAlimentatie;
    public double inkParTegemoetAutokosten;
    public double inkParAndereInkomens;
    public double inkParTotaalVoorRegeling;
    public double inkParAftrekAuto;
    public double inkParTotaalVoorVerdeling;
    /// <summary>
    /// The only Gez field of the early block sits between the ink and bvv groups; an ExVT companion
    /// appears further down.
    /// </summary>
    public double inkGezTotaalVoorRegeling;
    /// <summary>
    /// The bvv block for the schuldenaar runs from 90Bijstandsnorm to BeslagVrijeVoetExVT, sixteen
    /// fields, and the partner block repeats it name for name.
    /// </summary>
    public double bvvSch90Bijstandsnorm;
    public double bvvSchAftrekInkPartner;
    public double bvvSchVerhogZKPremie;
    public double bvvSchVerhogZKToeslag;
    public double bvvSchVerhogZKNormPremie;
    public double bvvSchVerhogZKBijdrageAWBZ;
    public double bvvSchVerhogZKCorrectie;
    public double bvvSchVerhogWKHuur;
    public double bvvSchVerhogWKHypotheek;
    public double bvvSchVerhogWKServiceKosten;
    public double bvvSchVerhogWKEWOverig;
    public double bvvSchVerhogWKMinNormhuur;
    public double bvvSchVerhogWKHuurtoeslag;
    public double bvvSchVerhogWKCorrectie;
    public double bvvSchBeslagVrijeVoet;
    public double bvvSchBeslagVrijeVoetExVT;
    public double bvvPar90Bijstandsnorm;
    public double bvvParAftrekInkPartner;
    public double bvvParVerhogZKPremie;
    public double bvvParVerhogZKToeslag;
    public double bvvParVerhogZKNormPremie;
    public double bvvParVerhogZKBijdrageAWBZ;
    public double bvvParVerhogZKCorrectie;
    public double bvvParVerhogWKHuur;
    public double bvvParVerhogWKHypotheek;
    public double bvvParVerhogWKServiceKosten;
    public double bvvParVerhogWKEWOverig;
    public double bvvParVerhogWKMinNormhuur;
    public double bvvParVerhogWKHuurtoeslag;
    public double bvvParVerhogWKCorrectie;
    public double bvvParBeslagVrijeVoet;
    public double bvvParBeslagVrijeVoetExVT;
    /// <summary>
    /// A single shared Alg value closes the bvv section.
    /// </summary>
    public double bvvAlgMaxServiceKosten;
    /// <summary>
    /// The nom block has fourteen schuldenaar fields ending in NominaalBedrag, mirrored by fourteen
    /// partner fields with the same names.
    /// </summary>
    public double nomSchReserveringstoeslag;
    public double nomSchArbeidstoeslag;
    public double nomSchWoonkostMaxHuurtoeslag;
    public double nomSchAutoReiskostForfait;
    public double nomSchAutoReiskostKmPerJaar;
    public double nomSchAutoReiskostAndere;
    public double nomSchKinderopvangTotaleKosten;
    public double nomSchKinderopvangCorrectie;
    public double nomSchStudieKostenTegemoetKinderen;
    public double nomSchStudieKostenTegemoetkoming;
    public double nomSchAlimentatieCorrectie;
    public double nomSchOverigeCorrecties;
    public double nomSchTotaleOverheveling;
    public double nomSchNominaalBedrag;
    public double nomParReserveringstoeslag;
    public double nomParArbeidstoeslag;
    public double nomParWoonkostMaxHuurtoeslag;
    public double nomParAutoReiskostForfait;
    public double nomParAutoReiskostKmPerJaar;
    public double nomParAutoReiskostAndere;
    public double nomParKinderopvangTotaleKosten;
    public double nomParKinderopvangCorrectie;
    public double nomParStudieKostenTegemoetKinderen;
    public double nomParStudieKostenTegemoetkoming;
    public double nomParAlimentatieCorrectie;
    public double nomParOverigeCorrecties;
    public double nomParTotaleOverheveling;
    public double nomParNominaalBedrag;
    /// <summary>
    /// Four vtlb fields per party close the original groups, schuldenaar first.
    /// </summary>
    public double vtlbSchBVVPlusNomBedrag;
    public double vtlbSchInhoudVakantieGeld;
    public double vtlbSchVrijTeLatenBedrag;
    public double vtlbSchBehoudenVakantieGeld;
    public double vtlbParBVVPlusNomBedrag;
    public double vtlbParInhoudVakantieGeld;
    public double vtlbParVrijTeLatenBedrag;
    public double vtlbParBehoudenVakantieGeld;
    /// <summary>
    /// From here fields mostly come in sch and par pairs appended after the original groups, which
    /// leaves the offsets above unchanged.
    /// </summary>
    public double inkSchUitkeringAOW;
    public double inkSchUitkeringWWB;
    public double inkSchUitkeringWAO;
    public double inkSchUitkeringOverig;
    public double inkSchAndereInkomensVT;
    public double inkSchUitkeringWW;
    public double inkSchUitkeringZW;
    public double inkSchPensioen;
    public double inkParUitkeringAOW;
    public double inkParUitkeringWWB;
    public double inkParUitkeringWAO;
    public double inkParUitkeringOverig;
    public double inkParAndereInkomensVT;
    public double inkParUitkeringWW;
    public double inkParUitkeringZW;
    public double inkParPensioen;
    public double inkSchTegemoetInwonenden;
    public double inkParTegemoetInwonenden;
    public double inkSchOnderverhuur;
    public double inkParOnderverhuur;
    /// <summary>
    /// KindBudget has Maximaal and Ontvangen only for the schuldenaar, while both sides get a
    /// Correctie field.
    /// </summary>
    public double nomSchKindBudgetMaximaal;
    public double nomSchKindBudgetOntvangen;
    public double nomSchKindBudgetCorrectie;
    public double nomParKindBudgetCorrectie;
    public double bvvSchVerhogWKEWWOZWaarde;
    public double bvvSchVerhogWKEWPercentage;
    public double bvvParVerhogWKEWWOZWaarde;
    public double bvvParVerhogWKEWPercentage;
    public double inkSchUitkeringANW;
    public double inkParUitkeringANW;
    public double nomSchZiektekostEigenRisicoVerplichtNw;
    public double nomParZiektekostEigenRisicoVerplichtNw;
    public double inkSchTotaalVoorRegelingExVT;
    public double inkParTotaalVoorRegelingExVT;
    public double inkGezTotaalVoorRegelingExVT;
    public double nomSchKinderOpvangTegemoetkoming;
    public double nomParKinderOpvangTegemoetkoming;
    public double inkSchStudiefinanciering;
    public double inkParStudiefinanciering;
    public double nomSchStudieKostenCorrectie;
    public double nomParStudieKostenCorrectie;
    /// <summary>
    /// Two enum fields break the run of doubles; they use TSoortOnderwijs like the input record's
    /// schStudiesoort and parStudiesoort.
    /// </summary>
    public VTLB.TSoortOnderwijs schStudiefinancieringsoort;
    public VTLB.TSoortOnderwijs parStudiefinancieringsoort;
    public double nomSchWoonkostenOnderMinimum;
    public double nomParWoonkostenOnderMinimum;
    public double bvvSchTotaal;
    public double bvvParTotaal;
    public double nomAlgStudieKostenBasisCorrectie;
    /// <summary>
    /// A TJaNee flag shared by both parties; a zero-filled value reads jnNee.
    /// </summary>
    public VTLB.TJaNee nomAlgOverhevelingIndicatie;
    /// <summary>
    /// An int with no partner counterpart, in the middle of the doubles.
    /// </summary>
    public int schHuwelijk;
    public double nomSchBeschermBudgetCorrectie;
    public double nomParBeschermBudgetCorrectie;
    public double inkSchWerkZonderAfzVG;
    public double inkSchOverigeNettoZonderAfzVG;
    public double inkParWerkZonderAfzVG;
    public double inkParOverigeNettoZonderAfzVG;
    public double inkSchThuiswerkvergoeding;
    public double inkSchRepresentatiekostenvergoeding;
    public double inkSchVergoedingVrachtwagenChauffeurs;
    public double inkSchOverigNietVoorBvv;
    public double inkParThuiswerkvergoeding;
    public double inkParRepresentatiekostenvergoeding;
    public double inkParVergoedingVrachtwagenChauffeurs;
    public double inkParOverigNietVoorBvv;
    /// <summary>
    /// Each BSTR string occupies a pointer-sized slot in the unmanaged layout, so the offsets of
    /// all later fields depend on the process bitness.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string bvvSchPortaalMeldingen;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string bvvParPortaalMeldingen;
    /// <summary>
    /// The 95Bijstandsnorm values and their Afdruk variants come in sch and par pairs, separate
    /// from the 90Bijstandsnorm fields earlier in the record.
    /// </summary>
    public double bvvSch95Bijstandsnorm;
    public double bvvPar95Bijstandsnorm;
    public double bvvSch95BijstandsnormAfdruk;
    public double bvvPar95BijstandsnormAfdruk;
    public double inkSchKinderalimentatie;
    public double inkParKinderalimentatie;
    /// <summary>
    /// WerkAutoTotaal is reported per party next to the kinderalimentatie pair.
    /// </summary>
    public double inkSchWerkAutoTotaal;
    public double inkParWerkAutoTotaal;
    /// <summary>
    /// The Bruto fields repeat earlier income names with a Bruto suffix, fourteen for the
    /// schuldenaar and then the same fourteen for the partner, and they close the record.
    /// </summary>
    public double inkSchWerkBruto;
    public double inkSchUitkeringWWBruto;
    public double inkSchUitkeringAOWBruto;
    public double inkSchUitkeringANWBruto;
    public double inkSchUitkeringWWBBruto;
    public double inkSchUitkeringWAOBruto;
    public double inkSchUitkeringOverigBruto;
    public double inkSchAndereInkomensVTBruto;
    public double inkSchWerkZonderAfzVGBruto;
    public double inkSchUitkeringZWBruto;
    public double inkSchPensioenBruto;
    public double inkSchOverigeNettoZonderAfzVGBruto;
    public double inkSchOverigeBruto;
    public double inkSchAlimentatieBruto;
    public double inkParWerkBruto;
    public double inkParUitkeringWWBruto;
    public double inkParUitkeringAOWBruto;
    public double inkParUitkeringANWBruto;
    public double inkParUitkeringWWBBruto;
    public double inkParUitkeringWAOBruto;
    public double inkParUitkeringOverigBruto;
    public double inkParAndereInkomensVTBruto;
    public double inkParWerkZonderAfzVGBruto;
    public double inkParUitkeringZWBruto;
    public double inkParPensioenBruto;
    public double inkParOverigeNettoZonderAfzVGBruto;
    public double inkParOverigeBruto;
    public double inkParAlimentatieBruto;
  }
}
#pragma warning restore CS1591
