/*
 * Places Auto after the three doubles of TInkomen2 in a sequential 4-byte-packed layout;
 * TInvoerRecord embeds it as schInkWerkZonderAfzVGEx and parInkWerkZonderAfzVGEx.
 */
#pragma warning disable CS1591
// Namespace 'VTLB'
namespace VTLB
{
  [System.Runtime.InteropServices.Guid("5FD733B1-E4A0-4AF4-90DA-DD34DEF0909E"), System.Runtime.InteropServices.TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInkomen2Auto"), System.Runtime.InteropServices.StructLayout
(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
  public struct TInkomen2Auto {
    public double Netto;
    public double Vakantiegeld;
    public double ExtraPeriodiekSalaris;
    public double Auto;
  }
}
#pragma warning restore CS1591
