/*
 * Int enum with values zero to four, declared out of numeric order; soGeen is zero, so any default
 * or zero-filled value reads as soGeen.
 */
#pragma warning disable CS1591
// Namespace 'VTLB'
namespace VTLB
{
  [System.Runtime.InteropServices.Guid("C1D5B3CA-D5F7-422B-B883-122757C0D043"), System.Runtime.InteropServices.TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TSoortOnderwijs")]
  public enum TSoortOnderwijs {
    soGeen = 0,
    soMBO = 3,
    soOverig = 4,
    soVOBovenbouw = 2,
    soVOOnderbouw = 1,
  }
}
#pragma warning restore CS1591
