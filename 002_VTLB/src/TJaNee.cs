/*
 * Two-valued int enum where jnJa is 1 and jnNee is 0, so default and zero-filled values read as
 * jnNee.
 */
#pragma warning disable CS1591
// Namespace 'VTLB'
namespace VTLB
{
  [System.Runtime.InteropServices.Guid("26DD86ED-8707-4466-B534-6740D6FAD5E3"), System.Runtime.InteropServices.TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TJaNee")]
  public enum TJaNee {
    jnJa = 1,
    jnNee = 0,
  }
}
#pragma warning restore CS1591
