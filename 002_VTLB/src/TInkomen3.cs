/*
 * Wraps a single Netto double as its own interop struct; TInvoerRecord embeds it for the
 * Loonbestanddelen and PartnerAlimentatie extended incomes of both parties.
 */
#pragma warning disable CS1591
// Namespace 'VTLB'
namespace VTLB
{
  [System.Runtime.InteropServices.Guid("88792DFB-D3B0-4C6D-BAC1-B10EF4813A03"), System.Runtime.InteropServices.TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TInkomen3"), System.Runtime.InteropServices.StructLayout
(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
  public struct TInkomen3 {
    public double Netto;
  }
}
#pragma warning restore CS1591
