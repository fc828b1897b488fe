/*
 * Declares managed copies of interop types whose memory layout is meant to match an external
 * definition byte for byte: a large input record, the small income structs nested inside it, and
 * the two enums used for its flag and category fields. Each type carries a Guid and a
 * TypeIdentifier with the same scope string. That lets the runtime treat it as equivalent to an
 * identically identified type declared in another assembly. None of the types has methods, so
 * correctness rests entirely on field order, field types and packing.
 */
namespace VTLB {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Enum with the default int underlying type, so every TJaNee field in TInvoerRecord occupies 4
    /// bytes. The explicit numeric values, not the declaration order, fix the encoding.
    /// </summary>
    [Guid("26dd86ed-8707-4466-b534-6740d6fad5e3")]
    [TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TJaNee")]
    public enum TJaNee
    {
        jnJa = 1,

        /// <summary>
        /// Because jnNee is 0, a zero-initialized TInvoerRecord (new TInvoerRecord() or default)
        /// starts with every TJaNee field set to jnNee.
        /// </summary>
        jnNee = 0
    }

    /// <summary>
    /// Sequential layout places fields in declaration order. Pack = 4 caps alignment at 4 bytes, so
    /// a double directly after a 4-byte field gets no padding. Inserting, removing, reordering or
    /// retyping any field shifts every later offset.
    /// </summary>
    [Guid("c8ed642d-bfb4-479c-a06c-9fa56e0945c1")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInvoerRecord")]
    public struct TInvoerRecord
    {
        /// <summary>
        /// The first twelve fields are 4 bytes each (ints and TJaNee values), so they fill offsets
        /// 0 to 44 and the first double, schInkWerk, lands at offset 48.
        /// </summary>
        public int berBerekeningsversie;

        public int berDatumBerekening;

        public int schGeboortedatum;

        public TJaNee schOpgenomenInInrichting;

        public TJaNee schPartnerAanwezig;

        public TJaNee schGemeenschapVanGoederen;

        public TJaNee schSamenInRegeling;

        public TJaNee schWerkMinimaal18uur;

        public int parGeboortedatum;

        public TJaNee parOpgenomenInInrichting;

        public TJaNee parInkomenBekend;

        public TJaNee parWerkMinimaal18uur;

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

        public double schInkNettoOverige;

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

        public double parInkNettoOverige;

        public double schUitgKosteninrichting;

        /// <summary>
        /// Worked offset: the 35 consecutive doubles from schInkWerk through
        /// schUitgKosteninrichting end at 48 + 35 × 8 = 328, so this flag sits at 328 and the next
        /// double at 332. Under 8-byte alignment that double would move to 336.
        /// </summary>
        public TJaNee schUitgKinderopvangNoodzaak;

        public double schUitgKinderopvangKosten;

        public TJaNee schUitgAutoNoodzakelijk;

        public int schUitgAantalKmPerJaar;

        public double schUitgAndereReiskosten;

        public double schUitgCorrectieAlimentatie;

        public double schUitgCorrectieOverig;

        public double parUitgKosteninrichting;

        public TJaNee parUitgAutoNoodzakelijk;

        public int parUitgAantalKmPerJaar;

        public double parUitgAndereReiskosten;

        public double parUitgCorrectieAlimentatie;

        public double parUitgCorrectieOverig;

        public double algUitgHuur;

        public double algUitgHypotheek_Erfpacht;

        public double algUitgServiceKosten;

        public TJaNee algUitgCorrWoonkostenBovenMax;

        public int kndInwonendAantal;

        public double schInkWWB;

        public double schInkWAO;

        public double schInkNettoOverigeVT;

        public double schInkWW;

        public double schInkZW;

        public double parInkWWB;

        public double parInkWAO;

        public double parInkNettoOverigeVT;

        public double parInkWW;

        public double parInkZW;

        public double schInkTegemoetInwonenden;

        public double parInkTegemoetInwonenden;

        public double schInkKindBudget;

        public double parInkKindBudget;

        public int berMaxFoutniveau;

        public double algUitgWOZWaarde;

        public double schUitgPremieZorgverzekering;

        public double parUitgPremieZorgverzekering;

        public double schInkANW;

        public double parInkANW;

        public TJaNee schToeslagPartners;

        public double schInkStudiefinanciering;

        public double parInkStudiefinanciering;

        /// <summary>
        /// Both study-type fields are 4-byte enums, and a zeroed record reads them as soGeen.
        /// </summary>
        public TSoortOnderwijs schStudiesoort;

        public TSoortOnderwijs parStudiesoort;

        public TJaNee schUitgAfkoopEigenrisico;

        public TJaNee parUitgAfkoopEigenrisico;

        public int schJaarHuwelijk;

        public double schUitgCorrectieBeschermBudget;

        public double parUitgCorrectieBeschermBudget;

        /// <summary>
        /// From here on, nested structs are stored inline rather than by reference. A TInkomen1Auto
        /// or TInkomen2Auto adds 32 bytes, a TInkomen1 or TInkomen2 adds 24, and a TInkomen3 adds
        /// 8, each laid out at its point of declaration.
        /// </summary>
        public TInkomen1Auto schInkWerkEx;

        public TInkomen1 schInkWWEx;

        public TInkomen1 schInkAOWEx;

        public TInkomen1 schInkANWEx;

        public TInkomen1 schInkWWBEx;

        public TInkomen1 schInkWAOEx;

        public TInkomen1 schInkUitkeringOverigeEx;

        public double schInkWerkZonderAfzVG;

        public TInkomen2Auto schInkWerkZonderAfzVGEx;

        public TInkomen2 schInkZWEx;

        public TInkomen2 schInkPensioenEx;

        public double schInkOverigeNettoZonderAfzVG;

        public TInkomen2 schInkOverigeNettoZonderAfzVGEx;

        public TInkomen3 schInkLoonbestanddelenEx;

        public TInkomen3 schInkPartnerAlimentatieEx;

        public TInkomen1 schInkNettoOverigeVTEx;

        public TInkomen1Auto parInkWerkEx;

        public TInkomen1 parInkWWEx;

        public TInkomen1 parInkAOWEx;

        public TInkomen1 parInkANWEx;

        public TInkomen1 parInkWWBEx;

        public TInkomen1 parInkWAOEx;

        public TInkomen1 parInkUitkeringOverigeEx;

        public double parInkWerkZonderAfzVG;

        public TInkomen2Auto parInkWerkZonderAfzVGEx;

        public TInkomen2 parInkZWEx;

        public TInkomen2 parInkPensioenEx;

        public double parInkOverigeNettoZonderAfzVG;

        public TInkomen2 parInkOverigeNettoZonderAfzVGEx;

        public TInkomen3 parInkLoonbestanddelenEx;

        public TInkomen3 parInkPartnerAlimentatieEx;

        public TInkomen1 parInkNettoOverigeVTEx;

        public double schInkThuiswerkvergoeding;

        public double schInkRepresentatiekostenvergoeding;

        public TJaNee schInkVergoedingVrachtwagenChauffeurs;

        public double schInkOverigNietVoorBvv;

        public double parInkThuiswerkvergoeding;

        public double parInkRepresentatiekostenvergoeding;

        public TJaNee parInkVergoedingVrachtwagenChauffeurs;

        public double parInkOverigNietVoorBvv;

        /// <summary>
        /// Being the last field, this int's end fixes the record's total size as reported by
        /// Marshal.SizeOf; with Pack = 4 that size is rounded only to a multiple of 4.
        /// </summary>
        public int algUitgStartCorrectieWoonlasten;
    }

    /// <summary>
    /// TInkomen1Auto and TInkomen2Auto have identical fields, as do TInkomen1 and TInkomen2, yet
    /// each is a separate type with its own Guid and TypeIdentifier name. A value of one cannot be
    /// assigned to a field of the other without copying field by field.
    /// </summary>
    [Guid("199419a2-adad-413a-b268-d9f480e43031")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInkomen1Auto")]
    public struct TInkomen1Auto
    {
        public double Netto;

        public double Vakantiegeld;

        public double ExtraPeriodiekSalaris;

        public double Auto;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInkomen1")]
    [Guid("5ba712fd-8dfb-4ea3-9444-3d3f73b614a2")]
    public struct TInkomen1
    {
        public double Netto;

        public double Vakantiegeld;

        public double ExtraPeriodiekSalaris;
    }

    [TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInkomen2")]
    [Guid("9d3c25e8-bc74-40fe-8979-9c6f915bd731")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TInkomen2
    {
        public double Netto;

        public double Vakantiegeld;

        public double ExtraPeriodiekSalaris;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInkomen2Auto")]
    [Guid("5fd733b1-e4a0-4af4-90da-dd34def0909e")]
    public struct TInkomen2Auto
    {
        public double Netto;

        public double Vakantiegeld;

        public double ExtraPeriodiekSalaris;

        public double Auto;
    }

    /// <summary>
    /// As a field it takes 8 bytes, the same as a bare double, but it remains a distinct type
    /// within the record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInkomen3")]
    [Guid("88792dfb-d3b0-4c6d-bac1-b10ef4813a03")]
    public struct TInkomen3
    {
        public double Netto;
    }

    /// <summary>
    /// Values 0 to 4 are explicit, but enum fields are not range-checked, so any int can still be
    /// stored in a TSoortOnderwijs field.
    /// </summary>
    [Guid("c1d5b3ca-d5f7-422b-b883-122757c0d043")]
    [TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TSoortOnderwijs")]
    public enum TSoortOnderwijs
    {
        soGeen = 0,

        soVOOnderbouw = 1,

        soVOBovenbouw = 2,

        soMBO = 3,

        soOverig = 4
    }
}
