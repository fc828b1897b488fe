/*
 * Describes one child for KindAdd_ByRef with an Index int, an int GeboorteDatum and a
 * TSoortOnderwijs; the test builds each child fresh, leaving Index zero.
 */
#pragma warning disable CS1591
// Namespace 'VTLB'
namespace VTLB
{
  [System.Runtime.InteropServices.Guid("7799ACCD-1FE2-486E-82A1-002563295A96"), System.Runtime.InteropServices.TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TKindRecord"), System.Runtime.InteropServices.StructLayout
(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
  public struct TKindRecord {
    public int Index;
    public int GeboorteDatum;
    public VTLB.TSoortOnderwijs SoortOnderwijs;
  }
}
#pragma warning restore CS1591
