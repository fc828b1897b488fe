/*
 * Has the same three doubles and layout as TInkomen1 but is a distinct type, embedded by
 * TInvoerRecord for the ZW, Pensioen and OverigeNettoZonderAfzVG extended incomes.
 */
#pragma warning disable CS1591
// Namespace 'VTLB'
namespace VTLB
{
  [System.Runtime.InteropServices.Guid("9D3C25E8-BC74-40FE-8979-9C6F915BD731"), System.Runtime.InteropServices.TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInkomen2"), System.Runtime.InteropServices.StructLayout
(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
  public struct TInkomen2 {
    public double Netto;
    public double Vakantiegeld;
    public double ExtraPeriodiekSalaris;
  }
}
#pragma warning restore CS1591
