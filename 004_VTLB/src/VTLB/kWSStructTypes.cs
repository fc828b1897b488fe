/*
 * Five plain value structs that only group double amounts: each has Netto, and the variants add
 * some of Vakantiegeld, ExtraPeriodiekSalaris and Auto, with no logic and no defaults beyond zero.
 */
namespace VTLB
{
    /// <summary>
    /// De onderdelen van het NWnet
    /// </summary>
    public struct TInkomen1
    {
        public double Netto;
        public double Vakantiegeld;
        public double ExtraPeriodiekSalaris;
    }   // TInkomen1
    public struct TInkomen1Auto
    {
        public double Netto;
        public double Vakantiegeld;
        public double ExtraPeriodiekSalaris;
        public double Auto;
    }

    public struct TInkomen2
    {
        public double Netto;
        public double ExtraPeriodiekSalaris;
    }

    public struct TInkomen2Auto
    {
        public double Netto;
        public double ExtraPeriodiekSalaris;
        public double Auto;
    }
    public struct TInkomen3
    {
        public double Netto;
    }
}
