/*
 * Builds one fixed sample input for a VTLB calculation (income figures, one child, extra report
 * settings), runs it through VTLBBerekening.ToonVTLBBerekening and shows a plain-text report in
 * the tbText box when the page loads. Every step appends to the string s. Any exception is caught
 * and its message added to s, so the box receives a report either way.
 */
using System;
using System.Security.Policy;
using static VTLB.VTLBBerekening;

namespace nsVTLBWebsite
{

    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // s starts with the namespace name and collects every report line; it is written to
            // tbText at the end even when the try block fails.
            string s = "nsVTLBWebsite";
            VTLB.VTLBBerekening ber = new VTLB.VTLBBerekening();
            VTLB.TInvoerRecord rInvoer;
            VTLB.TKindRecord  rKind;
            VTLB.TVTLBExtra rExtra;
            VTLB.TUitvoerRecord rUitvoer = new VTLB.TUitvoerRecord();

            double d1;
            int iGeldigVan, iGeldigTem;

            try
            {
                // GEGEVENS ZETTEN ALS INVOERRECORD
                rInvoer = new VTLB.TInvoerRecord();
                // The out parameter replaces the object created on the line above, so the fields
                // set below overwrite whatever InitialiseerInvoer filled in.
                ber.InitialiseerInvoer(out rInvoer);

                d1 = 0.0;
                // The value is only echoed into the log.
                ber.GeefParameterWaarde(0, 114, out d1); // vertrekuitkering normbedrag BUIG
                s = s + @"  >>ber.get_GeefParameterWaarde(0,114)=" + d1.ToString() + "\r\n";

                //--Basisgegevens:
                rInvoer.berBerekeningsversie = 0; // Bereken met actuele beleidsregels
                rInvoer.berDatumBerekening = 0;
                // Dates are passed as eight-digit year-month-day integers.
                rInvoer.schGeboortedatum = 19840315;
                rInvoer.schInkWerk = 1500.00;
                rInvoer.schInkWerkEx = new VTLB.TInkomen1Auto();
                rInvoer.schInkWerkEx.Netto = 1200.00;
                rInvoer.schInkWerkEx.Vakantiegeld = 54.54;
                rInvoer.schInkWerkEx.Auto = 218.00;
                rInvoer.schInkAOW = 310.00;
                rInvoer.schInkANW = 320.00;
                rInvoer.schInkStudiefinanciering = 460.33;
                rInvoer.schStudiesoort = VTLB.TSoortOnderwijs.soMBO;
                // Children are handed to ber through KindClear and KindAdd instead of being stored
                // in rInvoer. kndInwonendAantal is set separately and is kept at 1 to match the
                // single KindAdd call.
                ber.KindClear();
                rKind = new VTLB.TKindRecord();
                rKind.GeboorteDatum = 20051112;
                rKind.SoortOnderwijs = VTLB.TSoortOnderwijs.soVOBovenbouw;
                ber.KindAdd(rKind);
                rInvoer.kndInwonendAantal = 1;
                rInvoer.schUitgCorrectieBeschermBudget = 8.67;
                rInvoer.parUitgCorrectieBeschermBudget = 13.24;

                //--Berekeningsgegevens:
                rExtra = new VTLB.TVTLBExtra();
                rExtra.xslNaam = "VTLBCalculator 4.1.xsl";
                // This file name is echoed into the report after the calculation.
                rExtra.xmlNaam = @"C:\Temp\VTLBBerekeningC.xml";
                rExtra.xmlTonen = VTLB.TJaNee.jnJa;
                iGeldigVan = 0;
                rExtra.berGeldigVan = iGeldigVan; //Beleidsdatum
                iGeldigTem = 0;
                rExtra.berGeldigTem = iGeldigTem;
                rExtra.schNaam = "ASPX Berekening";
                rExtra.schInsolventieNr = "123456789012";
                rExtra.schDatumToepWsnp = 20201216;
                rExtra.schToelichting = "*** Toelichting op overige correcties van schuldenaar op berekening ***";
                rExtra.srcVersie = "2021.03";
                rExtra.srcRelease = "1";
                //--Voer VTLB-berekening uit:
                int iResult = ber.ToonVTLBBerekening(rInvoer, out rUitvoer, rExtra);

                // iResult is only reported; success is judged from berFoutCode below.
                s = s + @"Result=" + iResult.ToString() + "\r\n";
                s = s + rExtra.xmlNaam + "\r\n";
                int iV = rUitvoer.kndAantalInwonend;
                s = s + iV.ToString() + "\r\n";
                s = s + "Leeftijd=" + rUitvoer.schLeeftijd.ToString() + "\r\n";
                s = s + "\r\n";

                // The portal messages are appended regardless of outcome, so on success they
                // appear twice, the second time in quotes.
                s += rUitvoer.bvvSchPortaalMeldingen + "\r\n";
                if (rUitvoer.berFoutCode == 0)
                {
                    s = s + "  >> Berekening gelukt\r\n";
                    s += "     BVV Meldingen: \r\n";
                    s = s + "         \"" + rUitvoer.bvvSchPortaalMeldingen + "\" " + "\r\n";
                }
                else
                {
                    // A non-zero code is shown in the form "Error-3", for example.
                    s = s + @"  >> " + string.Format(@"Error-{0}", rUitvoer.berFoutCode) + "\r\n";
                }
            }
            catch (Exception ex)
            {
                // The exception message is framed by two marker lines; report lines added before
                // the failure stay in s.
                s = s + "  >> " + "\r\n";
                s = s + "  >> " + ex.Message + "\r\n";
                s = s + "  >> " + "\r\n";
            }

            // tbText is the text box declared in the designer partial class.
            tbText.Text = s;
        }
    }
}
