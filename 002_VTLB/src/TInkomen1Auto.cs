/*
 * Adds a fourth double, Auto, after the same three fields as TInkomen1 in a sequential
 * 4-byte-packed layout; TInvoerRecord embeds it as schInkWerkEx and parInkWerkEx.
 */
#pragma warning disable CS1591
// Namespace 'VTLB'
namespace VTLB
{
  [System.Runtime.InteropServices.Guid("199419A2-ADAD-413A-B268-D9F480E43031"), System.Runtime.InteropServices.TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInkomen1Auto"), System.Runtime.InteropServices.StructLayout
(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
  public struct TInkomen1Auto {
    public double Netto;
    public double Vakantiegeld;
    public double ExtraPeriodiekSalaris;
    public double Auto;
  }
}
#pragma warning restore CS1591
