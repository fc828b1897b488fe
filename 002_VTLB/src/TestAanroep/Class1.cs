/*
 * Runs one sample calculation and returns a text log of it. It obtains an initialised input
 * record, queries one parameter, overrides selected fields, registers three children, fills the
 * extra parameters and calls ToonVTLBBerekening_ByRef, then logs success or the error code. Any
 * exception is caught and its message appended to the lines already collected.
 */
#pragma warning disable CS1591
// Namespace 'TestAanroep'
namespace TestAanroep
{
  public class Class1
  {
    public string TestAanroep()
    {
VTLB.TInvoerRecord ir;
ir = new VTLB.TInvoerRecord();
VTLB.TVTLBExtra pars;
pars = new VTLB.TVTLBExtra();
VTLB.TUitvoerRecord ur;
ur = new VTLB.TUitvoerRecord();
string resultaat = "";
VTLB.VTLBBerekening ber;
VTLB.TKindRecord kind;
try {
ber = new VTLB.VTLBBerekening();
// InitialiseerInvoer assigns ir through out, so the record created above is replaced by what the
// call returns before any field is set.
ber.InitialiseerInvoer(out ir);
{double parameterWaarde = 0;
// The value obtained here is only logged and feeds no later step.
ber.GeefParameterWaarde(0, 114, out parameterWaarde);
resultaat = resultaat + ("  >>ber.GeefParameterWaarde(0,114)=" + (parameterWaarde.ToString() + ("\r\n")));}
// Stel meer invoer samen, end voer berekening uit en toon resultaat
  ir.berBerekeningsversie = 0;

  ir.berDatumBerekening = 0;

  ir.schGeboortedatum = 19840310;

  ir.schInkWerk=1500.00;
  // A new TInkomen1Auto zeroes all four fields, so ExtraPeriodiekSalaris stays 0 while the next
  // lines set the other three in place on the local record.
  ir.schInkWerkEx = new VTLB.TInkomen1Auto();
  ir.schInkWerkEx.Netto=1200.00;
  ir.schInkWerkEx.Vakantiegeld=54.54;
  ir.schInkWerkEx.Auto=218.00;
  ir.schInkAOW=310.00;
  ir.schInkANW=320.00;

  ir.schInkStudiefinanciering = 460.33;
  ir.schStudiesoort = VTLB.TSoortOnderwijs.soOverig;

  ir.kndInwonendAantal = 3;
  {
 VTLB.TKindRecord kindRecord;
 kindRecord = new VTLB.TKindRecord();
 kindRecord.GeboorteDatum=20051112;
 kindRecord.SoortOnderwijs= VTLB.TSoortOnderwijs.soVOBovenbouw;
// TKindRecord is a struct, so this copies the block-local record into kind before KindAdd_ByRef
// receives it by ref.
kind = kindRecord;
}
  ber.KindAdd_ByRef(ref kind);
  {
 VTLB.TKindRecord kindRecord;
 kindRecord = new VTLB.TKindRecord();
 kindRecord.GeboorteDatum=19880523;
 kindRecord.SoortOnderwijs=VTLB.TSoortOnderwijs.soVOOnderbouw;
kind = kindRecord;
}
  ber.KindAdd_ByRef(ref kind);
  {
 VTLB.TKindRecord kindRecord;
 kindRecord = new VTLB.TKindRecord();
 kindRecord.GeboorteDatum=20180318;
 kindRecord.SoortOnderwijs=VTLB.TSoortOnderwijs.soGeen;
kind = kindRecord;
}
  ber.KindAdd_ByRef(ref kind);

  ir.schUitgCorrectieBeschermBudget = 8.67;
  ir.parUitgCorrectieBeschermBudget = 13.24;


  // TVTLBExtra variabelen
  pars.xslNaam = "VTLBCalculator 4.0.xsl";
  pars.xmlNaam = "VTLBBerekeningC.xml";
  pars.xmlTonen = VTLB.TJaNee.jnJa;

  // TVTLBExtra
  {int geldigVan;
geldigVan = 0;pars.berGeldigVan=geldigVan;}
  {int geldigTem;
geldigTem = 0;pars.berGeldigTem=geldigTem;}
  pars.schNaam = "ByREF testing 1 2 3";
  pars.schInsolventieNr = "";
  pars.schDatumToepWsnp = 20181216;
  pars.schToelichting = "*** Toelichting op overige correcties van schuldenaar op berekening ***";
  pars.srcVersie = "2021.03";
  pars.srcRelease = "1";
  // ur comes back through out and replaces the empty record made earlier; its berFoutCode then
  // decides which line is logged.
  ber.ToonVTLBBerekening_ByRef(ref ir, out ur, ref pars);
// Toon het resultaat, indien gelukt
if (ur.berFoutCode == 0)
resultaat = resultaat + ("  >> Berekening gelukt" + ("\r\n"));
// Geef  foutmelding in andere gevallen
 else
resultaat = resultaat + ("  >> " + string.Format("Error-{0}", ur.berFoutCode) + ("\r\n"));
}
catch (System.Exception ex) {
// Toon  Foutmelding
resultaat = resultaat + ("  >> " + ("\r\n"));
resultaat = resultaat + ("  >> Fotumelding " + ex.Message + ("\r\n"));
resultaat = resultaat + ("  >> " + ("\r\n"));
}
// Return resultaat
return resultaat;
    }
  }
}
#pragma warning restore CS1591
