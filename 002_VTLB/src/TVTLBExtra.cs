/*
 * Carries extra data for a calculation beside the input record: per-party names, numbers, int
 * dates and notes, a validity period, XSL and XML file names with a TJaNee display flag, and
 * source version strings. Class1 fills it and passes it by ref to ToonVTLBBerekening_ByRef
 * together with the input record.
 */
#pragma warning disable CS1591
// Namespace 'VTLB'
namespace VTLB
{
  /// <summary>
  /// Most fields are BSTR strings, so the struct is not blittable and each string is converted when
  /// it crosses into COM; the int dates and the TJaNee flag sit inline.
  /// </summary>
  [System.Runtime.InteropServices.Guid("829B51A1-D8E7-4563-A504-61FB7BB5F5EC"), System.Runtime.InteropServices.TypeIdentifier("8adcd2a8-a16a-488a-9f6a-eaf85545c65d", "VTLB.TVTLBExtra"), System.Runtime.InteropServices.StructLayout
(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
  public struct TVTLBExtra {// Parameters voor algemene doeleinden
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string xslNaam;// Parameters voor de schuldenaar
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string schNaam;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string schInsolventieNr;
    public int schDatumToepWsnp;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string schToelichting;// Parameters voor de partner
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string parNaam;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string parInsolventieNr;
    public int parDatumToepWsnp;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string parToelichting;// Parameters voor de berekeningsperiode
    /// <summary>
    /// The test sets berGeldigVan and berGeldigTem to zero through throwaway block variables.
    /// </summary>
    public int berGeldigVan;
    public int berGeldigTem;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string xmlNaam;
    public VTLB.TJaNee xmlTonen;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string srcVersie;
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    public string srcRelease;
  }
}
#pragma warning restore CS1591
