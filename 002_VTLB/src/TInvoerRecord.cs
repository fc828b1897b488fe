/*
 * Collects the inputs of one calculation into a single flat value type for the VTLB.VTLBBerekening
 * calls: calculation settings, data on the schuldenaar and partner, their incomes and expenses,
 * shared housing costs and the number of resident children. Fields are ints, doubles, TJaNee or
 * TSoortOnderwijs enums and embedded TInkomen structs, with no strings. Class1 gets a prepared
 * record from InitialiseerInvoer, overwrites chosen fields and passes it by ref to
 * ToonVTLBBerekening_ByRef. Children are not stored here and travel separately as TKindRecord
 * values.
 */
#pragma warning disable CS1591
// Namespace 'VTLB'
namespace VTLB
{
  /// <summary>
  /// Sequential layout with Pack=4 fixes each field's offset by its position, with doubles aligned
  /// to four bytes rather than eight; moving, inserting or removing a field shifts every later
  /// offset and breaks agreement with the COM type this struct is declared equivalent to.
  /// </summary>
  [System.Runtime.InteropServices.Guid("C8ED642D-BFB4-479C-A06C-9FA56E0945C1"), System.Runtime.InteropServices.TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInvoerRecord"), System.Runtime.InteropServices.StructLayout
(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
  public struct TInvoerRecord {// Berekeningsgegevens
    public int berBerekeningsversie;
    /// <summary>
    /// Dates here are ints written as year, month and day digits, as in the 19840310 the test
    /// stores in schGeboortedatum; the test sets this field and berBerekeningsversie to zero.
    /// </summary>
    public int berDatumBerekening;// Gegevens van de schuldenaar
    public int schGeboortedatum;
    /// <summary>
    /// TJaNee is an int-backed enum with jnNee as zero, so a zero-filled record reads jnNee in each
    /// TJaNee field.
    /// </summary>
    public VTLB.TJaNee schOpgenomenInInrichting;
    public VTLB.TJaNee schPartnerAanwezig;
    public VTLB.TJaNee schGemeenschapVanGoederen;
    public VTLB.TJaNee schSamenInRegeling;
    public VTLB.TJaNee schWerkMinimaal18uur;// Gegevens van de partner
    public int parGeboortedatum;
    public VTLB.TJaNee parOpgenomenInInrichting;
    public VTLB.TJaNee parInkomenBekend;
    public VTLB.TJaNee parWerkMinimaal18uur;// Inkomen van de schuldenaar
    /// <summary>
    /// Plain double incomes sit beside Ex structs further down for the same source; the test fills
    /// schInkWerk with 1500.00 and schInkWerkEx.Netto with 1200.00, so both forms are passed and
    /// nothing in the record ties them together.
    /// </summary>
    public double schInkWerk;
    public double schInkPensioen;
    public double schInkAOW;
    public double schInkTegemoetReiskosten;
    public double schInkKinderopvangtoeslagRijk;
    public double schInkTegemoetStudiekosten;
    public double schInkUitkeringOverige;
    public double schInkLoonbestanddelen;
    public double schInkHeffingskortingen;
    public double schInkBelastingteruggaven;
    public double schInkHuurtoeslag;
    public double schInkKinderopvangtoeslag;
    public double schInkZorgtoeslag;
    public double schInkPartnerAlimentatie;
    public double schInkKinderAlimentatie;
    public double schInkOnderverhuur;
    public double schInkNettoOverige;// Inkomen van de partner
    public double parInkWerk;
    public double parInkPensioen;
    public double parInkAOW;
    public double parInkUitkeringOverige;
    public double parInkTegemoetReiskosten;
    public double parInkKinderopvangtoeslagRijk;
    public double parInkTegemoetStudiekosten;
    public double parInkLoonbestanddelen;
    public double parInkHeffingskortingen;
    public double parInkBelastingteruggaven;
    public double parInkHuurtoeslag;
    public double parInkKinderopvangtoeslag;
    public double parInkZorgtoeslag;
    public double parInkPartnerAlimentatie;
    public double parInkKinderAlimentatie;
    public double parInkOnderverhuur;
    public double parInkNettoOverige;// Uitgaven van de schuldenaar
    public double schUitgKosteninrichting;
    /// <summary>
    /// The Kinderopvang expense pair exists only on the schuldenaar side; the partner expense block
    /// has no counterpart.
    /// </summary>
    public VTLB.TJaNee schUitgKinderopvangNoodzaak;
    public double schUitgKinderopvangKosten;
    public VTLB.TJaNee schUitgAutoNoodzakelijk;
    /// <summary>
    /// AantalKmPerJaar is an int, unlike the double amounts around it.
    /// </summary>
    public int schUitgAantalKmPerJaar;
    public double schUitgAndereReiskosten;
    public double schUitgCorrectieAlimentatie;
    public double schUitgCorrectieOverig;// Uitgaven van de partner
    public double parUitgKosteninrichting;
    public VTLB.TJaNee parUitgAutoNoodzakelijk;
    public int parUitgAantalKmPerJaar;
    public double parUitgAndereReiskosten;
    public double parUitgCorrectieAlimentatie;
    public double parUitgCorrectieOverig;// Uitgaven algemeen
    public double algUitgHuur;
    public double algUitgHypotheek_Erfpacht;
    public double algUitgServiceKosten;
    public VTLB.TJaNee algUitgCorrWoonkostenBovenMax;// Kinderen
    /// <summary>
    /// Set independently of the TKindRecord entries added through KindAdd_ByRef; the test stores 3
    /// and adds three children, keeping the two in step by hand.
    /// </summary>
    public int kndInwonendAantal;// Uitgebreide inkomensgegevens van de schuldenaar
    /// <summary>
    /// Fields after this point continue in sequence rather than joining their earlier sch and par
    /// groups; placing them here leaves every earlier offset unchanged.
    /// </summary>
    public double schInkWWB;
    public double schInkWAO;
    public double schInkNettoOverigeVT;
    public double schInkWW;
    public double schInkZW;// Uitgebreide inkomensgegevens van de partner
    public double parInkWWB;
    public double parInkWAO;
    public double parInkNettoOverigeVT;
    public double parInkWW;
    public double parInkZW;
    public double schInkTegemoetInwonenden;
    public double parInkTegemoetInwonenden;
    public double schInkKindBudget;
    public double parInkKindBudget;
    /// <summary>
    /// The test leaves berMaxFoutniveau at whatever InitialiseerInvoer returned.
    /// </summary>
    public int berMaxFoutniveau;
    public double algUitgWOZWaarde;
    public double schUitgPremieZorgverzekering;
    public double parUitgPremieZorgverzekering;
    public double schInkANW;
    public double parInkANW;
    /// <summary>
    /// schToeslagPartners has no par counterpart.
    /// </summary>
    public VTLB.TJaNee schToeslagPartners;
    public double schInkStudiefinanciering;
    public double parInkStudiefinanciering;
    /// <summary>
    /// Each side carries its own TSoortOnderwijs; the test sets schStudiesoort to soOverig
    /// alongside a schInkStudiefinanciering of 460.33.
    /// </summary>
    public VTLB.TSoortOnderwijs schStudiesoort;
    public VTLB.TSoortOnderwijs parStudiesoort;
    public VTLB.TJaNee schUitgAfkoopEigenrisico;
    public VTLB.TJaNee parUitgAfkoopEigenrisico;
    /// <summary>
    /// schJaarHuwelijk is an int with no partner counterpart.
    /// </summary>
    public int schJaarHuwelijk;
    public double schUitgCorrectieBeschermBudget;
    public double parUitgCorrectieBeschermBudget;
    /// <summary>
    /// Ex fields embed whole TInkomen structs inline, so their doubles sit inside this record at
    /// 4-byte alignment rather than behind a pointer; assigning ir.schInkWerkEx.Netto on a local
    /// record writes straight into it.
    /// </summary>
    public VTLB.TInkomen1Auto schInkWerkEx;
    public VTLB.TInkomen1 schInkWWEx;
    public VTLB.TInkomen1 schInkAOWEx;
    public VTLB.TInkomen1 schInkANWEx;
    public VTLB.TInkomen1 schInkWWBEx;
    public VTLB.TInkomen1 schInkWAOEx;
    public VTLB.TInkomen1 schInkUitkeringOverigeEx;
    /// <summary>
    /// The ZonderAfzVG incomes appear both as a plain double and as an Ex struct, following the
    /// same pattern as the earlier incomes.
    /// </summary>
    public double schInkWerkZonderAfzVG;
    public VTLB.TInkomen2Auto schInkWerkZonderAfzVGEx;
    public VTLB.TInkomen2 schInkZWEx;
    public VTLB.TInkomen2 schInkPensioenEx;
    public double schInkOverigeNettoZonderAfzVG;
    public VTLB.TInkomen2 schInkOverigeNettoZonderAfzVGEx;
    public VTLB.TInkomen3 schInkLoonbestanddelenEx;
    public VTLB.TInkomen3 schInkPartnerAlimentatieEx;
    public VTLB.TInkomen1 schInkNettoOverigeVTEx;// Uitgebreide inkomensgegevens van de partner
    /// <summary>
    /// The partner Ex block mirrors the schuldenaar block field for field and type for type, so
    /// both halves have the same size and internal offsets.
    /// </summary>
    public VTLB.TInkomen1Auto parInkWerkEx;
    public VTLB.TInkomen1 parInkWWEx;
    public VTLB.TInkomen1 parInkAOWEx;
    public VTLB.TInkomen1 parInkANWEx;
    public VTLB.TInkomen1 parInkWWBEx;
    public VTLB.TInkomen1 parInkWAOEx;
    public VTLB.TInkomen1 parInkUitkeringOverigeEx;
    public double parInkWerkZonderAfzVG;
    public VTLB.TInkomen2Auto parInkWerkZonderAfzVGEx;
    public VTLB.TInkomen2 parInkZWEx;
    public VTLB.TInkomen2 parInkPensioenEx;
    public double parInkOverigeNettoZonderAfzVG;
    public VTLB.TInkomen2 parInkOverigeNettoZonderAfzVGEx;
    public VTLB.TInkomen3 parInkLoonbestanddelenEx;
    public VTLB.TInkomen3 parInkPartnerAlimentatieEx;
    public VTLB.TInkomen1 parInkNettoOverigeVTEx;// Thuiswerkvergoeding
    public double schInkThuiswerkvergoeding;
    public double schInkRepresentatiekostenvergoeding;
    /// <summary>
    /// Unlike its neighbouring doubles, this vergoeding is a TJaNee flag, while the output record
    /// reports a double under the matching name.
    /// </summary>
    public VTLB.TJaNee schInkVergoedingVrachtwagenChauffeurs;
    public double schInkOverigNietVoorBvv;
    public double parInkThuiswerkvergoeding;
    public double parInkRepresentatiekostenvergoeding;
    public VTLB.TJaNee parInkVergoedingVrachtwagenChauffeurs;
    public double parInkOverigNietVoorBvv;
    /// <summary>
    /// The record ends with this int; any later addition belongs below it so existing offsets keep
    /// their place.
    /// </summary>
    public int algUitgStartCorrectieWoonlasten;
  }
}
#pragma warning restore CS1591
