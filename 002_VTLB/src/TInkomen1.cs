/*
 * Carries three double amounts of one income entry in declaration order with 4-byte packing;
 * TInvoerRecord embeds it inline for several sch and par incomes.
 */
#pragma warning disable CS1591
// Namespace 'VTLB'
namespace VTLB
{
  [System.Runtime.InteropServices.Guid("5BA712FD-8DFB-4EA3-9444-3D3F73B614A2"), System.Runtime.InteropServices.TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInkomen1"), System.Runtime.InteropServices.StructLayout
(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
  public struct TInkomen1 {
    public double Netto;
    public double Vakantiegeld;
    public double ExtraPeriodiekSalaris;
  }
}
#pragma warning restore CS1591
