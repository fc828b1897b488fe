/*
 * Exposes a COM object whose public methods each pass their arguments to the matching static
 * method on VTLBAanroep and return its integer result unchanged. Construction sets up logging and
 * the shared Vs state before any call is made. The child-record methods act on state reached
 * through VTLBAanroep, which no field of this class holds.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using VelsaLio;

namespace VTLB
{
    /// <summary>
    /// AutoDual exposes both late-bound dispatch and a vtable interface built from the public
    /// methods, and COM clients register and create the object by the fixed Guid and ProgId, so
    /// changing either breaks existing registrations.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual) ]
    [Guid("97BC2A8B-FF86-4036-9485-741EED4972CA")]
    [ComVisible(true)]
    [ProgId("VTLB2")]
    public class VTLBBerekening
    {   // COM-Interface group 
        
        public VTLBBerekening()
        {
            kLocalLog.Log("->VTLBBerekening", false, false, false);
            // The program prefix is only set when nothing has set it yet, so a host that assigned
            // sProgram earlier keeps its own value.
            if (kLocalLog.sProgram == "")
            {
                kLocalLog.sProgram = "VTLBWeb-";
            }
            Vs.DoDebugInfo();

            Vs.TestOutputDebugInfo();
            // Vs.Init runs on every construction, not only the first, since nothing here guards
            // it.
            Vs.Init();
            kLocalLog.Log("<-VTLBBerekening", false, false, false);

        }
        public string EchoString(String S)
        {
            return "Echo: '" + S + "'";

        }
        public int GeefParameterWaarde(int aDatumBerekening, int aParameternummer, out double aWaarde)
        {
            return VTLBAanroep.GeefParameterWaarde(
                        aDatumBerekening,
                        aParameternummer, out aWaarde);
        }
        public int GeefVersieInformatie(out TVersieRecord aVersie)
        {
            return VTLBAanroep.GeefVersieInformatie(out aVersie);
        }
        public int InitialiseerInvoer(out TInvoerRecord aInvoer)
        {
            return VTLBAanroep.InitialiseerInvoer(out aInvoer);
        }

        public int Kind(int aIndex, out TKindRecord aKind)
        {
            return VTLBAanroep.Kind(aIndex, out aKind);
        }
        public int KindAdd(TKindRecord aKind)
        {
            return VTLBAanroep.KindAdd(aKind);
        }
        /// <summary>
        /// The _ByRef variants let COM clients pass arguments by reference, and they hand the
        /// values to the same static call as the plain versions.
        /// </summary>
        public int KindAdd_ByRef(ref TKindRecord aKind)
        {
            return VTLBAanroep.KindAdd(aKind);
        }
        public int KindClear()
        {
            return VTLBAanroep.KindClear();
        }
        public int KindCount()
        {
            return VTLBAanroep.KindCount();
        }
        public int KindDelete(int aIndex)
        {
            return VTLBAanroep.KindDelete(aIndex);
        }
        public int KindInsert(int aIndex, TKindRecord aKind)
        {
            return VTLBAanroep.KindInsert(aIndex, aKind);
        }
        /// <summary>
        /// aIndex is passed on by value, so the insert does not write anything back to the caller's
        /// aIndex.
        /// </summary>
        public int KindInsert_ByRef(ref int aIndex, ref TKindRecord aKind)
        {
            return VTLBAanroep.KindInsert(aIndex, aKind);
        }
        public int KindLeeftijd(int aIndex)
        {
            return VTLBAanroep.KindLeeftijd(aIndex);
        }
        public int MaakVTLBBerekening(TInvoerRecord aInvoer, out TUitvoerRecord aUitvoer)
        {
            return VTLBAanroep.MaakVTLBBerekening(
                    aInvoer,
                    out aUitvoer);

        }
        public int MaakVTLBBerekening_ByRef(ref TInvoerRecord aInvoer, out TUitvoerRecord aUitvoer)
        {
            return VTLBAanroep.MaakVTLBBerekening(
                    aInvoer,
                    out aUitvoer);

        }
        /// <summary>
        /// Takes the same input as MaakVTLBBerekening plus an extra-info record that is passed
        /// through unchanged.
        /// </summary>
        public int ToonVTLBBerekening(
            TInvoerRecord aInvoer, 
            out TUitvoerRecord aUitvoer,
            TVTLBExtra aExtraInfo)
        {
            return VTLBAanroep.ToonVTLBBerekening(
                    aInvoer,
                    out aUitvoer,
                    aExtraInfo);

        }
        public int ToonVTLBBerekening_ByRef(ref TInvoerRecord aInvoer, out TUitvoerRecord aUitvoer, ref TVTLBExtra aExtraInfo)
        {
            return VTLBAanroep.ToonVTLBBerekening(
                    aInvoer,
                    out aUitvoer,
                    aExtraInfo);

        }
        public void SetURLBvvPortaal(string aURL)
        {
            Vs.veExtra.urlBurgerportaal = aURL;
            // The log reads the value back from Vs.veExtra, so it shows what was actually stored.
            Vs.LocalLog("SetURLBvvPortaal('"+Vs.veExtra.urlBurgerportaal+ "')",false);
        }

    }
}
