/*
 * Builds an in-memory XmlDocument that reports one VTLB calculation: a prolog, a root element
 * whose name depends on bCalculator, and then a set sequence of sections from calculation data
 * through debtor, household, partner, income, beslagvrije voet, nominal amount and totals. Every
 * value is read from the static Vs state: Vs.Inv inputs, Vs.Uit calculated results, Vs.veExtra
 * extra fields and the Vs.Parameter table. The document therefore shows whatever those hold at
 * call time, so the calculation has to fill them first. A few flags derived at the start (partner
 * present, community, arrangement, dwelling type, km split) decide per element whether a Partner
 * or Schuldenaar child gets text or stays empty. The finished document is returned unsaved.
 */
using System;
using System.Xml;
namespace VTLB
{
	/// <summary>
	/// Static holder for the single export routine; it keeps no fields of its own, so each call
	/// starts from a new XmlDocument and depends only on its arguments and the static Vs state.
	/// </summary>
	internal static class VTLBXml
	{
		//----------------------------------------------------------------------
		public static XmlDocument CreateXML(bool bCalculator, string sNameSpace, string sStyleSheet)
		{
			// kleine aanpassingen t.b.v. Calculator
			XmlDocument oDoc = new XmlDocument();
			// The flags and km counts below are computed once and then steer which Partner and
			// Schuldenaar children receive text further down. Changing how one of them is derived
			// changes many elements at once.
			bool bSchWoont_Bekend = false;
			bool bIsPartnerGegeven = false;
			bool bIsGemeenschap = false;
			bool bIsSamenInRegleing = false;
			int iHulpKmSchuldenaar = 0;
			int iHulpKmSchuldenaarExtra = 0;
			int iHulpKmPartner = 0;
			int iHulpKmPartnerExtra = 0;
			int iMaxAantalKm = 0;
			bool bOverhevelenAfbeelden2022 = false;
			// True when the mortgage/leasehold expense is zero or negative. It then selects the
			// rental block (Verhoging_Woonkosten_Huurwoning) for the debtor's housing figures and
			// leaves the owner block empty; a positive expense does the reverse. Example:
			// algUitgHypotheek_Erfpacht = 0 gives true, 650 gives false.
			bSchWoont_Bekend = Vs.Inv.algUitgHypotheek_Erfpacht <= 0;
			// Gates partner income values, the partner details and the km counts. With no partner
			// those children are written as empty elements rather than left out, so the element
			// layout stays the same in both cases.
			bIsPartnerGegeven = Vs.Inv.schPartnerAanwezig == TJaNee.jnJa;
			// The single & on two bools gives the same result as && here. The flag is true only
			// when a partner is present and schGemeenschapVanGoederen is anything other than jnJa.
			// It gates the partner totals, the beslagvrije voet values and the nominal-amount
			// partner values.
			bIsGemeenschap = Vs.Inv.schGemeenschapVanGoederen != TJaNee.jnJa & bIsPartnerGegeven;
			// True only when bIsGemeenschap holds and schSamenInRegeling is not jnJa. Combined
			// later as bIsGemeenschap && !bIsSamenInRegleing, it decides whether partner
			// holiday-pay totals appear in VTLB_Totalen and whether the partner suffix logic for
			// the release text runs.
			bIsSamenInRegleing = Vs.Inv.schSamenInRegeling != TJaNee.jnJa & bIsGemeenschap;
			// The parameter at index 62 becomes the integer iMaxAantalKm through
			// VelsaLio.kFloat.Trunc. It is used only as the boundary for splitting the yearly
			// kilometres below.
			iMaxAantalKm = VelsaLio.kFloat.Trunc(Vs.Parameter[62]);
			// Kilometres are not split across the boundary: all of them go either to the base
			// count or to the extra count. Example: with a boundary of 5000, 4000 km gives base
			// 4000 and extra 0, while 7000 km gives base 0 and extra 7000. Exactly 5000 counts as
			// base because the test is <=.
			if (Vs.Inv.schUitgAantalKmPerJaar <= iMaxAantalKm)
			{
				iHulpKmSchuldenaar = Vs.Inv.schUitgAantalKmPerJaar;
				iHulpKmSchuldenaarExtra = 0;
			}
			else
			{
				iHulpKmSchuldenaar = 0;
				iHulpKmSchuldenaarExtra = Vs.Inv.schUitgAantalKmPerJaar;
			}
			// Same all-or-nothing split for the partner. These partner counts are only written out
			// when a partner is present.
			if (Vs.Inv.parUitgAantalKmPerJaar <= iMaxAantalKm)
			{
				iHulpKmPartner = Vs.Inv.parUitgAantalKmPerJaar;
				iHulpKmPartnerExtra = 0;
			}
			else
			{
				iHulpKmPartner = 0;
				iHulpKmPartnerExtra = Vs.Inv.parUitgAantalKmPerJaar;
			}
			//Definitie namespace
			if (sNameSpace == "")
				sNameSpace = "http://www.w3.org/2001/XMLSchema-instance";
			//Declaratie toevoegen
			XmlNode oDeclaration;
			// An empty sNameSpace was replaced just above by the standard XML Schema instance
			// namespace. The declaration is appended first because XmlDocument only accepts an
			// XmlDeclaration as the document's first node.
			oDeclaration = oDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
			oDoc.AppendChild(oDeclaration);

			//Stylesheet toevoegen
			XmlElement oRootElement;
			// oElementBG holds the current section, and oElement an item inside it. oElement_sub
			// holds that item's Schuldenaar/Partner child or sub-item, and
			// oElementVol/oElementVol_sub a further level below it. All of them are reused from
			// section to section, so each node has to be appended before its variable is
			// overwritten.
			XmlNode oElement, oElementBG, oElementBG_sub, oElement_sub, oElementVol, oElementVol_sub, oProcessingNode;
			XmlAttribute oAttribute, oAttribute1;
			oElementBG = null;
			oElementBG_sub = null;
			oElement_sub = null;
			oElementVol = null;
	        oElementVol_sub = null;
			// An empty sStyleSheet skips the processing instruction entirely. When one is given,
			// the instruction is appended after the declaration and before the root element, so it
			// sits in the prolog. The name is inserted between single quotes exactly as passed.
			if (sStyleSheet != "")
			{
				oProcessingNode = oDoc.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='" + sStyleSheet + "'");
				oDoc.AppendChild(oProcessingNode);
			}
			//Definitie VTLBCalculator(root)
			if (bCalculator)
				oRootElement = oDoc.CreateElement("VTLBCalculator");
			else
				oRootElement = oDoc.CreateElement("VTLBBerekening");
			// The prefix declaration xmlns:xsi is added as an ordinary attribute holding the
			// namespace. The next attribute is created in that same namespace with prefix xsi, so
			// both resolve to one binding when serialized.
			oAttribute = oDoc.CreateAttribute("xmlns:xsi");
			oAttribute.Value = sNameSpace;
			oRootElement.Attributes.Append(oAttribute);
			// noNamespaceSchemaLocation is always written with an empty value.
			oAttribute1 = oDoc.CreateAttribute("xsi", "noNamespaceSchemaLocation", sNameSpace);
			oAttribute1.Value = "";
			oRootElement.Attributes.Append(oAttribute1);
			// The root is appended after the declaration and the optional stylesheet. Every
			// section below is attached to it in the order written, which sets the element order
			// in the output.
			oDoc.AppendChild(oRootElement);

			#region Berekening_Gegevens
			// Berekening_Gegevens records which calculator and plug-in versions produced the
			// figures, and the dates the calculation covers. Versions and release strings are
			// copied from veExtra and Vs.Uit without any checking.
			oElementBG = oDoc.CreateElement("Berekening_Gegevens");
			oElement = oDoc.CreateElement("Calculator");
			oElementBG_sub = oDoc.CreateElement("Versienummer");
			oElementBG_sub.AppendChild(oDoc.CreateTextNode((string) Vs.veExtra.srcVersie));
			oElement.AppendChild(oElementBG_sub);
			oElementBG_sub = oDoc.CreateElement("Releasenummer");
			oElementBG_sub.AppendChild(oDoc.CreateTextNode((string) Vs.veExtra.srcRelease));
			oElement.AppendChild(oElementBG_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Plug-in");
			oElementBG_sub = oDoc.CreateElement("Versienummer");
			// The plug-in version is built as major.minor from two numeric fields; for example 3
			// and 12 give "3.12". The release number goes into its own element.
			oElementBG_sub.AppendChild(oDoc.CreateTextNode((string) (Vs.Uit.berPlugInVersieMajor.ToString() 
				+ "." + Vs.Uit.berPlugInVersieMinor.ToString())));
			oElement.AppendChild(oElementBG_sub);
			oElementBG_sub = oDoc.CreateElement("Releasenummer");
			oElementBG_sub.AppendChild(oDoc.CreateTextNode((string) (Vs.Uit.berPlugInVersieRelease.ToString())));
			oElement.AppendChild(oElementBG_sub);
			oElementBG_sub = oDoc.CreateElement("Ingangsdatum");
			// Dates here and below pass through VelsaLio.kDatumTijd.DatumToXml before they become
			// text. Vandaag supplies the current date for Uitgevoerd_Op_Datum, so that element
			// differs between runs on different days even for identical inputs.
			oElementBG_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.Uit.berPlugInIngangsDatum)));
			oElement.AppendChild(oElementBG_sub);
			oElementBG.AppendChild(oElement);
			// today, calculation version, calculation date, berekening_geldig_van, berekening_geldig_tm
			oElement = oDoc.CreateElement("Uitgevoerd_Op_Datum");
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(VelsaLio.kDatumTijd.Vandaag())));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Gebruikte_BerekeningsVersie");
			// Gebruikte_BerekeningsVersie also goes through the date formatter. The same
			// berGebruikteBerekeningsVersie is later compared with integer thresholds to choose
			// the housing display rule.
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.Uit.berGebruikteBerekeningsVersie)));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Gebruikte_BerekeningsDatum");
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.Uit.berGebruikteBerekeningsDatum)));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Berekening_Geldig_Van");
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.veExtra.berGeldigVan)));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Berekening_Geldig_Tm");
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.veExtra.berGeldigTem)));
			oElementBG.AppendChild(oElement);
			// Each section is attached to the root only after all its children are added.
			// XmlDocument allows building a detached subtree and inserting it later, so the order
			// of these appends is what counts.
			oRootElement.AppendChild(oElementBG);
			#endregion Berekening_Gegevens

			#region Schuldenaar_Gegevens
			//naam, geboortedatum, opgenomen in inrichting, dossiernummer
			oElementBG = oDoc.CreateElement("Schuldenaar_Gegevens");
			// Debtor details come from veExtra for the free text (name, dossier number, WSNP
			// dates) and from Inv for the birth date and the institution flag.
			oElement = oDoc.CreateElement("Naam");
			oElement.AppendChild(oDoc.CreateTextNode((string) Vs.veExtra.schNaam));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Geboortedatum");
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.Inv.schGeboortedatum)));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Opgenomen_In_Inrichting");
			// The institution flag is reduced to a bool by comparing with jnJa, so any other
			// TJaNee value counts as no before BoolToTxt renders it.
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.BoolToTxt(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Dossiernummer");
			// The element is attached before its text is added. This still works because the node
			// is appended by reference, and the text node ends up inside it.
			oElementBG.AppendChild(oElement);
			oElement.AppendChild(oDoc.CreateTextNode((string) Vs.veExtra.schDossiernummer));
			oElement = oDoc.CreateElement("Datum_Toepassing_WSNP");
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.veExtra.schDatumToepWsnp)));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Startdatum_Looptijd_WSNP");
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.veExtra.schStartdatumLptWsnp)));
			oElementBG.AppendChild(oElement);
			oRootElement.AppendChild(oElementBG);
			#endregion Schuldenaar_Gegevens

			#region Gezinssituatie
			oElementBG = oDoc.CreateElement("Gezinssituatie");
			// Gezinssituatie describes the household. Partner_Aanwezig is always written. The two
			// follow-up questions below only get a value when a partner is present and are
			// otherwise empty elements.
			oElement = oDoc.CreateElement("Partner_Aanwezig");
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.BoolToTxt(Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Gemeenschap_Van_Goederen");
			if (bIsPartnerGegeven)
				oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.BoolToTxt(Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Samen_In_Regeling");
			if (bIsPartnerGegeven)
				oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.BoolToTxt(Vs.Inv.schSamenInRegeling == TJaNee.jnJa)));
			oElementBG.AppendChild(oElement);
			//vraagteken betekent: of partner echt is, altijd opvoeren
			oElement = oDoc.CreateElement("Toeslagpartners");
			// Unlike the two elements before it, this value is not gated on bIsPartnerGegeven, so
			// it is filled for every case.
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.BoolToTxt(Vs.Inv.schToeslagPartners == TJaNee.jnJa)));
			oElementBG.AppendChild(oElement);
			//kinderen aanwezig
			oElement = oDoc.CreateElement("Kinderen_Aanwezig");
			// Kinderen_Aanwezig is derived from the input count kndInwonendAantal, whereas the
			// counts that follow come from calculated Vs.Uit fields. If the two disagree, the
			// output shows both as they are.
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.BoolToTxt(Vs.Inv.kndInwonendAantal > 0)));
			oElementBG.AppendChild(oElement);
			//kinderen
			oElement = oDoc.CreateElement("Kinderen_Aantal");
			oElement_sub = oDoc.CreateElement("Aantal_Inwonend");
			// The four child counts are integers written with ToString and always present, even
			// when they are zero.
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) Vs.Uit.kndAantalInwonend.ToString()));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Aantal_Ouder17_VO_Onder");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) Vs.Uit.kndAantalOuder17VOO.ToString()));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Aantal_Ouder17_VO_Boven");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) Vs.Uit.kndAantalOuder17VOB.ToString()));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Aantal_Overigen");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) Vs.Uit.kndAantalOverige.ToString()));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			//kinderen inwonend
			for (int iAantalKind = 0; iAantalKind < Vs.Inv.kndInwonendAantal; iAantalKind++)
			{
				// One Kinderen_Geboren element is added per resident child, in index order from 0
				// to kndInwonendAantal - 1. Each holds the age that VTLBAanroep.KindLeeftijd
				// returns for that index. With a count of zero or less the loop adds nothing; with
				// 3 it adds three sibling elements.
				oElement = oDoc.CreateElement("Kinderen_Geboren");
				oElement_sub = oDoc.CreateElement("Kind_Leeftijd");
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VTLBAanroep.KindLeeftijd(iAantalKind).ToString()));
				oElement.AppendChild(oElement_sub);
				oElementBG.AppendChild(oElement);
			}
			// nieuw sinds 2014
			oElement = oDoc.CreateElement("Korting_ivm_Woonkosten");
			// Korting_ivm_Woonkosten is always appended as an empty element; this method never
			// puts a value in it.
			oElementBG.AppendChild(oElement);
			oRootElement.AppendChild(oElementBG);
			#endregion Gezinssituatie

			#region Partner_Gegevens
			// The Naam element is always written, but its text depends on two conditions. When a
			// partner is present and schSamenInRegeling is jnJa, the real parNaam is used.
			// Otherwise, with a partner, a non-empty parNaam is replaced by the word partner, and
			// an empty one gives an empty text node. With no partner the element has no child at
			// all.
			oElementBG = oDoc.CreateElement("Partner_Gegevens");
			oElement = oDoc.CreateElement("Naam");
			if (bIsPartnerGegeven)
				if (Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
					oElement.AppendChild(oDoc.CreateTextNode((string) Vs.veExtra.parNaam));
				else if (Vs.veExtra.parNaam != "")
					oElement.AppendChild(oDoc.CreateTextNode((string) "partner"));
				else
					oElement.AppendChild(oDoc.CreateTextNode((string) ""));
			oElementBG.AppendChild(oElement);
			if (bIsPartnerGegeven && Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
			{
				oElement = oDoc.CreateElement("Geboortedatum");
				oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.Inv.parGeboortedatum)));
			}
			oElementBG.AppendChild(oElement);
			// The remaining partner details are written only when a partner is present. Without
			// one, Partner_Gegevens holds just the Naam element, so a reader of the XML cannot
			// count on these children existing.
			if (bIsPartnerGegeven)
			{
				oElement = oDoc.CreateElement("Opgenomen_In_Inrichting");
				oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.BoolToTxt(Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)));
				oElementBG.AppendChild(oElement);
				oElement = oDoc.CreateElement("Dossiernummer");
				oElement.AppendChild(oDoc.CreateTextNode((string) Vs.veExtra.parDossiernummer));
				oElementBG.AppendChild(oElement);
				oElement = oDoc.CreateElement("Datum_Toepassing_WSNP");
				oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.veExtra.parDatumToepWsnp)));
				oElementBG.AppendChild(oElement);
				oElement = oDoc.CreateElement("Startdatum_Looptijd_WSNP");
				oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.veExtra.parStartdatumLptWsnp)));
				oElementBG.AppendChild(oElement);
			}
			oRootElement.AppendChild(oElementBG);
			#endregion Partner_Gegevens

			#region VTLB_Algemeen
			// VTLB_Algemeen repeats the calculation date used, the same
			// berGebruikteBerekeningsDatum as Gebruikte_BerekeningsDatum. It adds the ages and the
			// partner-income flag produced by the calculation.
			oElementBG = oDoc.CreateElement("VTLB_Algemeen");
			oElement = oDoc.CreateElement("Datum");
            oElement.AppendChild(oDoc.CreateTextNode((string)VelsaLio.kDatumTijd.DatumToXml(Vs.Uit.berGebruikteBerekeningsDatum)));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Leeftijd_Schuldenaar");
			oElement.AppendChild(oDoc.CreateTextNode((string) Vs.Uit.schLeeftijd.ToString()));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Leeftijd_Partner");
			oElement.AppendChild(oDoc.CreateTextNode((string) Vs.Uit.parLeeftijd.ToString()));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Inkomen_Partner_Bekend");
			oElement.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.BoolToTxt(Vs.Inv.parInkomenBekend == TJaNee.jnJa)));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Jaartal_huwelijk");
			// A marriage year of zero or less leaves Jaartal_huwelijk empty instead of writing 0.
			if (Vs.Uit.schHuwelijk > 0)
				oElement.AppendChild(oDoc.CreateTextNode((string) Vs.Uit.schHuwelijk.ToString()));
			oElementBG.AppendChild(oElement);
			oRootElement.AppendChild(oElementBG);
			#endregion VTLB_Algemeen

			#region VTLB_Inkomsten
			// VTLB_Inkomsten lists each income kind as a group with Schuldenaar and Partner
			// children, and for many kinds SchuldenaarBruto and PartnerBruto as well. Debtor
			// values are always written. Partner values are written only when a partner is
			// present; otherwise the Partner elements stay empty, so each group keeps the same
			// children.
			oElementBG = oDoc.CreateElement("VTLB_Inkomsten");
			oElement = oDoc.CreateElement("Loon_Arbeid");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			// Amounts are formatted by VelsaLio.kConv.DoubleToStr with 2 as the second argument.
			// The same call is used for nearly every figure in the document.
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchWerk, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParWerk, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchWerkBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParWerkBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// The AOW, ANW, WWB, WAO and Overig groups below follow exactly the Loon_Arbeid
			// layout. A new benefit kind added in the same way should keep the four child names so
			// the output stays uniform.
			oElement = oDoc.CreateElement("Uitkering_AOW");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringAOW, 2)));
			oElement.AppendChild(oElement_sub);			
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringAOW, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringAOWBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringAOWBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Uitkering_ANW");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringANW, 2)));
			oElement.AppendChild(oElement_sub);			
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringANW, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringANWBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringANWBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Uitkering_WWB");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringWWB, 2)));
			oElement.AppendChild(oElement_sub);			
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringWWB, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringWWBBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringWWBBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Uitkering_WAO");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringWAO, 2)));
			oElement.AppendChild(oElement_sub);			
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringWAO, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringWAOBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringWAOBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Uitkering_Overig");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringOverig, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringOverig, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringOverigBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringOverigBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// This group uses the same four-child layout, filled from the AndereInkomensVT fields.
			oElement = oDoc.CreateElement("Andere_Netto_Inkomens_MetVT");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchAndereInkomensVT, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParAndereInkomensVT, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchAndereInkomensVTBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParAndereInkomensVTBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// The holiday-pay total is not taken from Vs.Uit. It is summed here from the
			// Vakantiegeld field of eight input income records: work, WW, AOW, ANW, WWB, WAO,
			// other benefits and other net. Example: 120 from work plus 40 from WW and zero
			// elsewhere gives 160 under Schuldenaar.
			oElement = oDoc.CreateElement("Totaal_Inkomens_AfzVT_Bruto_Vakantiegeld");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.schInkWerkEx.Vakantiegeld + Vs.Inv.schInkWWEx.Vakantiegeld + Vs.Inv.schInkAOWEx.Vakantiegeld + Vs.Inv.schInkANWEx.Vakantiegeld + Vs.Inv.schInkWWBEx.Vakantiegeld + Vs.Inv.schInkWAOEx.Vakantiegeld + Vs.Inv.schInkUitkeringOverigeEx.Vakantiegeld + Vs.Inv.schInkNettoOverigeVTEx.Vakantiegeld, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.parInkWerkEx.Vakantiegeld + Vs.Inv.parInkWWEx.Vakantiegeld + Vs.Inv.parInkAOWEx.Vakantiegeld + Vs.Inv.parInkANWEx.Vakantiegeld + Vs.Inv.parInkWWBEx.Vakantiegeld + Vs.Inv.parInkWAOEx.Vakantiegeld + Vs.Inv.parInkUitkeringOverigeEx.Vakantiegeld + Vs.Inv.parInkNettoOverigeVTEx.Vakantiegeld, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// Same eight-record sum, this time of ExtraPeriodiekSalaris. The partner sum uses the
			// matching par records and is only written when a partner is present.
			oElement = oDoc.CreateElement("Totaal_Inkomens_AfzVT_Bruto_Extra_Salaris");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.schInkWerkEx.ExtraPeriodiekSalaris + Vs.Inv.schInkWWEx.ExtraPeriodiekSalaris + Vs.Inv.schInkAOWEx.ExtraPeriodiekSalaris + Vs.Inv.schInkANWEx.ExtraPeriodiekSalaris + Vs.Inv.schInkWWBEx.ExtraPeriodiekSalaris + Vs.Inv.schInkWAOEx.ExtraPeriodiekSalaris + Vs.Inv.schInkUitkeringOverigeEx.ExtraPeriodiekSalaris + Vs.Inv.schInkNettoOverigeVTEx.ExtraPeriodiekSalaris, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.parInkWerkEx.ExtraPeriodiekSalaris + Vs.Inv.parInkWWEx.ExtraPeriodiekSalaris + Vs.Inv.parInkAOWEx.ExtraPeriodiekSalaris + Vs.Inv.parInkANWEx.ExtraPeriodiekSalaris + Vs.Inv.parInkWWBEx.ExtraPeriodiekSalaris + Vs.Inv.parInkWAOEx.ExtraPeriodiekSalaris + Vs.Inv.parInkUitkeringOverigeEx.ExtraPeriodiekSalaris + Vs.Inv.parInkNettoOverigeVTEx.ExtraPeriodiekSalaris, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// One of two set description texts is chosen per person: the manual text when a
			// positive manual holiday-pay amount was entered, otherwise the calculated text. The
			// partner texts are copies of the debtor texts, so changing one wording changes both.
			string _txtVakantgeldBerekSch, _txtVakantgeldHandmatigSch, _txtVakantgeldBerekPar, _txtVakantgeldHandmatigPar;
			_txtVakantgeldBerekSch = "Vakantiegeld (berekend over bovenstaande inkomsten)";
			_txtVakantgeldHandmatigSch = "Vakantiegeld (handmatig ingevoerd)";
			_txtVakantgeldBerekPar = _txtVakantgeldBerekSch;
			_txtVakantgeldHandmatigPar = _txtVakantgeldHandmatigSch;
            oElement = oDoc.CreateElement("Vakantiegeld_omschrijving");
            oElement_sub = oDoc.CreateElement("Schuldenaar");
			// A manual entry of exactly 0 or a negative value selects the calculated description.
			if (Vs.Inv.schInkHandmatigeInvoerVT > 0)
			{
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) _txtVakantgeldHandmatigSch));
			}
			else
			{
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) _txtVakantgeldBerekSch));
			}
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			// Without a partner, the Partner description stays empty even though both partner text
			// variables were set.
			if (bIsPartnerGegeven)
			{
				if (Vs.Inv.parInkHandmatigeInvoerVT > 0)
				{
					oElement_sub.AppendChild(oDoc.CreateTextNode((string) _txtVakantgeldHandmatigPar));
				}
				else
				{
					oElement_sub.AppendChild(oDoc.CreateTextNode((string) _txtVakantgeldBerekPar));
				}
			}
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// Vakantiegeld holds only the net amounts, without Bruto children, unlike most of the
			// surrounding groups.
			oElement = oDoc.CreateElement("Vakantiegeld");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchVakantiegeld, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParVakantiegeld, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// Uitkering_WW through Overig_Netto_ZonderAfzVG keep the four-child layout. WW appears
			// here, after the holiday-pay rows, although its Vakantiegeld and
			// ExtraPeriodiekSalaris were already included in the two sums above.
			oElement = oDoc.CreateElement("Uitkering_WW");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringWW, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringWW, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringWWBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringWWBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Loon_Arbeid_ZonderAfzVG");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchWerkZonderAfzVG, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParWerkZonderAfzVG, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchWerkZonderAfzVGBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParWerkZonderAfzVGBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Uitkering_ZW");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringZW, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringZW, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchUitkeringZWBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParUitkeringZWBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Pensioen");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchPensioen, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParPensioen, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchPensioenBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParPensioenBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Overig_Netto_ZonderAfzVG");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchOverigeNettoZonderAfzVG, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParOverigeNettoZonderAfzVG, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchOverigeNettoZonderAfzVGBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParOverigeNettoZonderAfzVGBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// This extra-salary sum covers a different set of four input records (work, ZW,
			// pension, other net) from the eight summed in
			// Totaal_Inkomens_AfzVT_Bruto_Extra_Salaris. The two totals therefore do not draw on
			// the same records.
			oElement = oDoc.CreateElement("Totaal_Inkomens_ZonderAfzVT_Bruto_Extra_Salaris");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.schInkWerkZonderAfzVGEx.ExtraPeriodiekSalaris + Vs.Inv.schInkZWEx.ExtraPeriodiekSalaris + Vs.Inv.schInkPensioenEx.ExtraPeriodiekSalaris + Vs.Inv.schInkOverigeNettoZonderAfzVGEx.ExtraPeriodiekSalaris, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.parInkWerkZonderAfzVGEx.ExtraPeriodiekSalaris + Vs.Inv.parInkZWEx.ExtraPeriodiekSalaris + Vs.Inv.parInkPensioenEx.ExtraPeriodiekSalaris + Vs.Inv.parInkOverigeNettoZonderAfzVGEx.ExtraPeriodiekSalaris, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Overige_Inkomsten_Arbeid");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchOverige, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParOverige, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchOverigeBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParOverigeBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// From here through Vergoeding_Vrachtwagenchauffeurs the groups carry only Schuldenaar
			// and Partner children. The exception is Alimentatie, which also has Bruto children,
			// so a reader of the XML cannot expect SchuldenaarBruto in every income group.
			oElement = oDoc.CreateElement("Tegemoetkoming_Autokosten_Werkgever");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchTegemoetAutokosten, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParTegemoetAutokosten, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Heffingskortingen");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchHeffingskortingen, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParHeffingskortingen, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Belastingteruggaven");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchBelastingteruggaven, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParBelastingteruggaven, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Kinderalimentatie");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchKinderalimentatie, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParKinderalimentatie, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Geschatte_eindejaarsuitkering");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchGeschatteEindejaarsuitkering, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParGeschatteEindejaarsuitkering, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// Alimentatie is the one group in this run with SchuldenaarBruto and PartnerBruto. A
			// second, differently filled Alimentatie element appears later under
			// VTLB_Nominaal_Bedrag, so any lookup by name has to be limited to the section.
			oElement = oDoc.CreateElement("Alimentatie");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchAlimentatie, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParAlimentatie, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("SchuldenaarBruto");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchAlimentatieBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("PartnerBruto");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParAlimentatieBruto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// Inkomsten_Verhuur is filled from the Onderverhuur fields and Inkomsten_Inwoning from
			// the TegemoetInwonenden fields. Element and field names differ, so match them by
			// these lines when changing either.
			oElement = oDoc.CreateElement("Inkomsten_Verhuur");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchOnderverhuur, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParOnderverhuur, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Inkomsten_Inwoning");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchTegemoetInwonenden, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParTegemoetInwonenden, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Andere_Netto_Inkomens");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchAndereInkomens, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParAndereInkomens, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Thuiswerk_Vergoeding");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchThuiswerkvergoeding, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParThuiswerkvergoeding, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Representatiekostenvergoeding");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchRepresentatiekostenvergoeding, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParRepresentatiekostenvergoeding, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Vergoeding_Vrachtwagenchauffeurs");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParVergoedingVrachtwagenChauffeurs, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// NettoNadeelBijtellingAutoBedrag is the only income group whose whole element,
			// including the debtor value, is written only when a partner is present. Without a
			// partner it is missing rather than empty. Its amounts come from Vs.Inv input, not
			// from Vs.Uit.
			if (bIsPartnerGegeven)
			{
				oElement = oDoc.CreateElement("NettoNadeelBijtellingAutoBedrag");
				oElement_sub = oDoc.CreateElement("Schuldenaar");
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.schInkNettoNadeelBijtellingAutoBedrag, 2)));
				oElement.AppendChild(oElement_sub);
				oElement_sub = oDoc.CreateElement("Partner");
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.parInkNettoNadeelBijtellingAutoBedrag, 2)));
				oElement.AppendChild(oElement_sub);
				oElementBG.AppendChild(oElement);
			}
			oElement = oDoc.CreateElement("Overig_niet_voor_BVV");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchOverigNietVoorBvv, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParOverigNietVoorBvv, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// From Totaal_Inkomen on, the partner value is gated by bIsGemeenschap instead of
			// bIsPartnerGegeven. A partner whose schGemeenschapVanGoederen is jnJa gets an empty
			// Partner element in these two totals.
			oElement = oDoc.CreateElement("Totaal_Inkomen");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchTotaalVoorRegeling, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParTotaalVoorRegeling, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Totaal_Inkomen_ExVT");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchTotaalVoorRegelingExVT, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParTotaalVoorRegelingExVT, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// Correcties_Autokosten and Totaal_Inkomen_Voor_Verdeling go back to the
			// bIsPartnerGegeven gate. For a partner with schGemeenschapVanGoederen set to jnJa,
			// these partner values appear while the two totals above stay empty.
			oElement = oDoc.CreateElement("Correcties_Autokosten");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchAftrekAuto, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParAftrekAuto, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Totaal_Inkomen_Voor_Verdeling");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchTotaalVoorVerdeling, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsPartnerGegeven)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParTotaalVoorVerdeling, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oRootElement.AppendChild(oElementBG);
			#endregion

			#region VTLB_Beslagvrije_Voet
			// In VTLB_Beslagvrije_Voet the partner values are written only under bIsGemeenschap.
			// The health-insurance part nests a third level, with Schuldenaar/Partner under each
			// cost item, through oElementVol.
			oElementBG = oDoc.CreateElement("VTLB_Beslagvrije_Voet");
			//95%bijstandsnorm
			oElement = oDoc.CreateElement("Percent95_Bijstandsnorm");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSch95BijstandsnormAfdruk, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvPar95BijstandsnormAfdruk, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			//Verhoging_Ziektekostenverzekering
			oElement = oDoc.CreateElement("Verhoging_Ziektekostenverzekering");
			// Each health sub-item is built into oElement_sub, filled with Schuldenaar and Partner
			// via oElementVol, and attached to Verhoging_Ziektekostenverzekering before
			// oElement_sub is reused for the next one.
			oElement_sub = oDoc.CreateElement("Premie_Ziektekostenverzekering");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogZKPremie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvParVerhogZKPremie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Zorgtoeslag");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogZKToeslag, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvParVerhogZKToeslag, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Normpremie_Ziektekostenverzekering");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string)VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogZKNormPremie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvParVerhogZKNormPremie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Indicatie_Correctie_Ziektekosten");
			// The Ja/Nee indicator is written as literal text from the TJaNee flag; any value
			// other than jnJa gives Nee.
			if (Vs.Uit.algBVVcorrZiektekosten == TJaNee.jnJa)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Ja"));
			else
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Nee"));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Correctie_Ziektekostenverzekering");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogZKCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvParVerhogZKCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Eigen_Bijdrage_AWBZ");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogZKBijdrageAWBZ, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvParVerhogZKBijdrageAWBZ, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// bOverhevelenAfbeelden2022 decides whether Kale_Huur2, Servicekosten2,
			// MaxServicekosten2 and Huur get values. The integer berGebruikteBerekeningsVersie
			// selects one of three rules. At or above the higher threshold, the flag is true when
			// either housing-cost correction is positive. Between the two thresholds, it is true
			// when the rent exceeds an age-dependent limit. Below the lower threshold it is always
			// true.
			bOverhevelenAfbeelden2022 = false;
			if (Vs.Uit.berGebruikteBerekeningsVersie >= 20230101)
			{
				if (Vs.Uit.bvvWoonlastenCorrectie > 0 || Vs.Uit.bvvWoonlastenCorrectiePermanent > 0)
					bOverhevelenAfbeelden2022 = true;
			}
			else if (Vs.Uit.berGebruikteBerekeningsVersie >= 20210101)
			{
				// Age 23 and above compares against Parameter[87], younger ages against
				// Parameter[88], the same split used for Max_huurgrens_kale_huur further down.
				// Example: at age 30, bvvSchVerhogWKHuur above Parameter[87] sets the flag, but a
				// value equal to it does not, because the test is strictly greater.
				if (Vs.Uit.schLeeftijd >= 23)
				{
					if (Vs.Uit.bvvSchVerhogWKHuur > Vs.Parameter[87])
						bOverhevelenAfbeelden2022 = true;
				}
				else
				{
					if (Vs.Uit.bvvSchVerhogWKHuur > Vs.Parameter[88])
						bOverhevelenAfbeelden2022 = true;
				}
			}
			else
				bOverhevelenAfbeelden2022 = true;
			//Verhoging_Woonkosten_Huurwoning
			oElement = oDoc.CreateElement("Verhoging_Woonkosten_Huurwoning");
			// In the rental block, debtor values are written only when bSchWoont_Bekend is true,
			// and the Partner children stay empty everywhere except Correctie_Woonlasten. The
			// plain items always show their values in the rental case. The items ending in 2, and
			// Huur, also need bOverhevelenAfbeelden2022.
			oElement_sub = oDoc.CreateElement("Kale_Huur");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.algUitgHuur, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Kale_Huur2");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (bSchWoont_Bekend && bOverhevelenAfbeelden2022)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.algUitgHuur, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Servicekosten");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.algUitgServiceKosten, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Servicekosten2");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (bSchWoont_Bekend && bOverhevelenAfbeelden2022)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.algUitgServiceKosten, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("MaxServicekosten");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKServiceKosten, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("MaxServicekosten2");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (bSchWoont_Bekend && bOverhevelenAfbeelden2022)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKServiceKosten, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			// Huur needs both flags, whereas Huur_Max below only needs bSchWoont_Bekend, so
			// Huur_Max can have a value while Huur is empty.
			oElement_sub = oDoc.CreateElement("Huur");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (bSchWoont_Bekend && bOverhevelenAfbeelden2022)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKHuur, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Huur_Max");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKHuurMax, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Minimum_Normhuur");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKMinNormhuur, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Ontvangen_Huurtoeslag");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKHuurtoeslag, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Indicatie_Correctie_Woonlasten");
			// This indicator is written in both housing blocks, whichever one holds figures.
			if (Vs.Uit.algBVVcorrWoonlasten == TJaNee.jnJa)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Ja"));
			else
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Nee"));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Correctie_Woonlasten");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			// The partner housing correction needs both the rental case and bIsGemeenschap; the
			// nested ifs without braces act as a single && test.
			if (bSchWoont_Bekend)
				if (bIsGemeenschap)
					oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvParVerhogWKCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			//Verhoging_Woonkosten_Eigenwoning
			oElement = oDoc.CreateElement("Verhoging_Woonkosten_Eigenwoning");
			// The owner-home block mirrors the rental block, with every debtor value gated on
			// !bSchWoont_Bekend, so for any input only one of the two blocks carries figures.
			// Example: algUitgHypotheek_Erfpacht of 650 fills this block and leaves all rental
			// values empty.
			oElement_sub = oDoc.CreateElement("Hypotheekrente_Erfpacht");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (!bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Inv.algUitgHypotheek_Erfpacht, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			// WOZWaarde and WOZPercentage have no Schuldenaar/Partner children; the value sits
			// directly in the element. The percentage is formatted with 4 as the second argument
			// instead of 2.
			oElement_sub = oDoc.CreateElement("WOZWaarde");
			if (!bSchWoont_Bekend)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKEWWOZWaarde, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("WOZPercentage");
			if (!bSchWoont_Bekend)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKEWPercentage, 4)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Overige_Kosten");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (!bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKEWOverig, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Kosten_Eigen_Woning");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (!bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKHypotheek, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Kosten_Eigen_Woning_Max");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (!bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKHypotheekMax, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			// Minimum_Normhuur is written in both blocks from the same bvvSchVerhogWKMinNormhuur,
			// each copy gated on the opposite condition. It therefore has a value in exactly one
			// of them.
			oElement_sub = oDoc.CreateElement("Minimum_Normhuur");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (!bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKMinNormhuur, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Indicatie_Correctie_Woonlasten");
			if (Vs.Uit.algBVVcorrWoonlasten == TJaNee.jnJa)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Ja"));
			else
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Nee"));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Correctie_Woonlasten");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			if (!bSchWoont_Bekend)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchVerhogWKCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (!bSchWoont_Bekend)
				if (bIsGemeenschap)
					oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvParVerhogWKCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			//Algemeen_Wonen
			oElement = oDoc.CreateElement("Algemeen_Wonen");
			// Algemeen_Wonen is written without any dwelling or partner gating, and every child
			// always gets a value.
			oElement_sub = oDoc.CreateElement("Recht_huurtoeslag_Aard_woning");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.BoolToTxt(Vs.Inv.algUitgRechtOpHuurtoeslagGezienAardHuurwoning == TJaNee.jnJa)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Wooncorrectie_BVV");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvWoonlastenCorrectie, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Wooncorrectie_BVV_Permanent");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvWoonlastenCorrectiePermanent, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Wooncorrectie_boven_max_huurgrens");
			// The amount above the maximum rent limit is the sum of the debtor and partner
			// figures. It is added here even when there is no partner, so the partner figure
			// counts whatever it holds.
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchWoonkostMaxHuurtoeslag + Vs.Uit.nomParWoonkostMaxHuurtoeslag, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Max_huurgrens_kale_huur");
			// Age below 23 picks Parameter[88], otherwise Parameter[87], matching the earlier
			// comparison that set bOverhevelenAfbeelden2022.
			if (Vs.Uit.schLeeftijd < 23)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Parameter[88], 2)));
			else
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Parameter[87], 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Wooncorrectie_Startdatum");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.Uit.bvvWoonlastenStartCorrectie)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Wooncorrectie_Eindedatum");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kDatumTijd.DatumToXml(Vs.Uit.bvvWoonlastenEindeCorrectie)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Wooncorrectie_Drempelbedrag");
			// Wooncorrectie_Drempelbedrag is Parameter[40] as it stands, formatted like the other
			// amounts.
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Parameter[40], 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			//Lease_auto
			oElement = oDoc.CreateElement("Lease_Auto");
			// The Schuldenaar element is created up front but attached only when either lease-car
			// total is positive. When both are zero or less, Lease_Auto is appended with no
			// children at all. When one is positive, the debtor value is written and the partner
			// value follows the bIsGemeenschap gate.
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			if (Vs.Uit.inkSchWerkAutoTotaal > 0 || Vs.Uit.inkParWerkAutoTotaal > 0)
			{
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkSchWerkAutoTotaal, 2)));
				oElement.AppendChild(oElement_sub);
				oElement_sub = oDoc.CreateElement("Partner");
				if (bIsGemeenschap)
					oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkParWerkAutoTotaal, 2)));
				oElement.AppendChild(oElement_sub);
			}
			oElementBG.AppendChild(oElement);
			//Beslagvrije_Voet			
			oElement = oDoc.CreateElement("Beslagvrije_Voet");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			// Beslagvrije_Voet closes this section; its partner amount follows the same
			// bIsGemeenschap gate as the other partner values here.
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvSchBeslagVrijeVoet, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
			    oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvParBeslagVrijeVoet, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oRootElement.AppendChild(oElementBG);
			#endregion VTLB_Beslagvrije_Voet
						
			#region VTLB_Nominaal_Bedrag
			// VTLB_Nominaal_Bedrag lists the corrections shown with the nominal amount, ending
			// with Nominaal_Bedrag. Most groups use the Schuldenaar/Partner pattern, with the
			// partner value under bIsGemeenschap.
			oElementBG = oDoc.CreateElement("VTLB_Nominaal_Bedrag");
			//Extra_correctie_individuele_lasten_kan_positief_of_negatief_zijn.
			oElement = oDoc.CreateElement("Extra_correctie_individuele_lasten");
			oElement_sub = oDoc.CreateElement("Totaal_aan_correcties");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchCorrBVVtotaalCorrecties, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParCorrBVVtotaalCorrecties, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			// Berekening_compensatiekop shows the inputs of the compensation step. BVV,
			// Correctie_auto, Max_BVV and the 95 norm come from the Tot and Max fields and are
			// written under Schuldenaar, each with an empty Partner child. Only Compensatiekop
			// itself carries a separate partner value.
			oElement_sub = oDoc.CreateElement("Berekening_compensatiekop");
			oElementVol = oDoc.CreateElement("BVV");
			oElementVol_sub = oDoc.CreateElement("Schuldenaar");
			oElementVol_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvTotBeslagVrijeVoet, 2)));
			oElementVol.AppendChild(oElementVol_sub);
			oElementVol_sub = oDoc.CreateElement("Partner");
			oElementVol.AppendChild(oElementVol_sub);
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Correctie_auto");
			oElementVol_sub = oDoc.CreateElement("Schuldenaar");
			oElementVol_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.inkTotWerkAutoTotaal, 2)));
			oElementVol.AppendChild(oElementVol_sub);
			oElementVol_sub = oDoc.CreateElement("Partner");
			oElementVol.AppendChild(oElementVol_sub);
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Max_BVV");
			oElementVol_sub = oDoc.CreateElement("Schuldenaar");
			oElementVol_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvMaxBeslagVrijeVoet, 2)));
			oElementVol.AppendChild(oElementVol_sub);
			oElementVol_sub = oDoc.CreateElement("Partner");
			oElementVol.AppendChild(oElementVol_sub);
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Toepasselijke_bijstandsnorm_95");
			oElementVol_sub = oDoc.CreateElement("Schuldenaar");
			oElementVol_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.bvvTot95BijstandsnormAfdruk, 2)));
			oElementVol.AppendChild(oElementVol_sub);
			oElementVol_sub = oDoc.CreateElement("Partner");
			oElementVol.AppendChild(oElementVol_sub);
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Compensatiekop");
			oElementVol_sub = oDoc.CreateElement("Schuldenaar");
			oElementVol_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchCorrBVVcompensatiekop, 2)));
			oElementVol.AppendChild(oElementVol_sub);
			oElementVol_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParCorrBVVcompensatiekop, 2)));
			oElementVol.AppendChild(oElementVol_sub);
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Indicatie_Correctie_individuele_lasten");
			// Ja when any of the three correction flags (health costs, housing costs, child
			// budget) is jnJa; Nee only when all three hold some other value.
			if (Vs.Uit.algBVVcorrZiektekosten == TJaNee.jnJa || Vs.Uit.algBVVcorrWoonlasten == TJaNee.jnJa || Vs.Uit.algBVVcorrKindgebondenbudget == TJaNee.jnJa)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Ja"));
			else
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Nee"));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Correctie_individuele_lasten");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchCorrBVVindividueleLasten, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParCorrBVVindividueleLasten, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// Extra_correctie_pensioen gives the two 95 norms for the debtor only; only
			// Extra_correctie_PGL gets a Partner child.
			oElement = oDoc.CreateElement("Extra_correctie_pensioen");
			oElement_sub = oDoc.CreateElement("Pensioengerechtigd_norm_95");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchCorrBVV95NormPGL, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Norm_95");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchCorrBVV95Norm, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Indicatie_Extra_correctie_PGL");
			if (Vs.Uit.algBVVcorrPGL == TJaNee.jnJa)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Ja"));
			else
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Nee"));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Extra_correctie_PGL");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchCorrBVVPGL, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParCorrBVVPGL, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// Reserveringstoeslag through Woonkosten_Onder_Minimum keep the two-child layout, with
			// the partner value under bIsGemeenschap.
			oElement = oDoc.CreateElement("Reserveringstoeslag");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchReserveringstoeslag, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParReserveringstoeslag, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Arbeidstoeslag");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchArbeidstoeslag, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParArbeidstoeslag, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Ziektekosten_Verplicht_Eigen_Risico");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Woonkosten_Boven_Max_Huurtoeslag");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchWoonkostMaxHuurtoeslag, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParWoonkostMaxHuurtoeslag, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Woonkosten_Onder_Minimum");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchWoonkostenOnderMinimum, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParWoonkostenOnderMinimum, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// Auto_En_Reiskosten pairs each amount with its km count: Basis_Forfait with
			// Basis_Forfait_Aantal, and Basis_Aantal_Km with Basis_Aantal_Km_Aantal. Because of
			// the all-or-nothing split at the start, one of each person's two counts is always 0.
			oElement = oDoc.CreateElement("Auto_En_Reiskosten");
			oElement_sub = oDoc.CreateElement("Basis_Forfait");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchAutoReiskostForfait, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParAutoReiskostForfait, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			// The km counts come from that split, and their partner values use bIsPartnerGegeven,
			// unlike the amounts around them, which use bIsGemeenschap. Example: 7000 km above a
			// boundary of 5000 writes 0 here and 7000 in Basis_Aantal_Km_Aantal.
			oElement_sub = oDoc.CreateElement("Basis_Forfait_Aantal");
			oElementVol = oDoc.CreateElement("Km_Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) iHulpKmSchuldenaar.ToString()));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Km_Partner");
			if (bIsPartnerGegeven)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) iHulpKmPartner.ToString()));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Basis_Aantal_Km");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchAutoReiskostKmPerJaar, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParAutoReiskostKmPerJaar, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Basis_Aantal_Km_Aantal");
			oElementVol = oDoc.CreateElement("Km_Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) iHulpKmSchuldenaarExtra.ToString()));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Km_Partner");
			if (bIsPartnerGegeven)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) iHulpKmPartnerExtra.ToString()));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Andere_Reiskosten");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchAutoReiskostAndere, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParAutoReiskostAndere, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// The childcare total and allowance are debtor-only; only the resulting correction has
			// a Partner child.
			oElement = oDoc.CreateElement("Kosten_Kinderopvang");
			oElement_sub = oDoc.CreateElement("Totale_Kosten_Kinderopvang");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchKinderopvangTotaleKosten, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Toeslag_Kinderopvang");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchKinderOpvangTegemoetkoming, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Correctie_Kinderopvang");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchKinderopvangCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParKinderopvangCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// Studiekosten_Basiscorrectie holds one general value directly in the element, with no
			// Schuldenaar/Partner split.
			oElement = oDoc.CreateElement("Studiekosten");
			oElement_sub = oDoc.CreateElement("Studiekosten_Basiscorrectie");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomAlgStudieKostenBasisCorrectie, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Tegemoetkoming_Studiekosten_Kinderen");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchStudieKostenTegemoetKinderen, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParStudieKostenTegemoetKinderen, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Ontvangen_Tegemoetkoming_Studiekosten");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchStudieKostenTegemoetkoming, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParStudieKostenTegemoetkoming, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Correctie_Studiekosten");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchStudieKostenCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParStudieKostenCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// This Alimentatie sits under VTLB_Nominaal_Bedrag and holds the correction amounts,
			// not the income shown under the Alimentatie in VTLB_Inkomsten.
			oElement = oDoc.CreateElement("Alimentatie");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchAlimentatieCorrectie, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParAlimentatieCorrectie, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Overige_Correcties");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchOverigeCorrecties, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParOverigeCorrecties, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("BeschermBudgetCorrectie");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchBeschermBudgetCorrectie, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParBeschermBudgetCorrectie, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Overige_Toelichting");
			oElement_sub = oDoc.CreateElement("Schuldenaar_Tekst");
			// Explanation text is written only when it is non-null and still non-empty after
			// removing CRLF pairs and trimming. The null test comes first because Replace on a
			// null string would throw. Example: two spaces, "note", a CRLF and "more " become
			// "notemore". A lone line feed in the middle is kept.
			if (Vs.veExtra.schToelichting != null && Vs.veExtra.schToelichting.Replace("\r\n", "").Trim() != "")
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) Vs.veExtra.schToelichting.Replace("\r\n", "").Trim()));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner_Tekst");
			if (Vs.veExtra.parToelichting != null && Vs.veExtra.parToelichting.Replace("\r\n", "").Trim() != "")
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) Vs.veExtra.parToelichting.Replace("\r\n", "").Trim()));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Gezamenlijke_Overige_Correcties");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchGezamenlijkeOverigeCorrecties, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParGezamenlijkeOverigeCorrecties, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// The joint explanation has only a Schuldenaar_Tekst child, filled under the same
			// null, CRLF and trim rules.
			oElement = oDoc.CreateElement("Gezamenlijke_Overige_Toelichting");
			oElement_sub = oDoc.CreateElement("Schuldenaar_Tekst");
			if (Vs.veExtra.algGezamenlijkeToelichting != null && Vs.veExtra.algGezamenlijkeToelichting.Replace("\r\n", "").Trim() != "")
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) Vs.veExtra.algGezamenlijkeToelichting.Replace("\r\n", "").Trim()));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// KindgebondenBudget follows the Kinderopvang pattern: debtor-only maximum and
			// received amounts, a Ja/Nee indicator, and a correction with a Partner child.
			oElement = oDoc.CreateElement("KindgebondenBudget");
			oElement_sub = oDoc.CreateElement("KindgebondenBudget_Maximaal");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchKindBudgetMaximaal, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("KindgebondenBudget_Ontvangen");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchKindBudgetOntvangen, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Indicatie_KingebondenBudget_Correctie");
			if (Vs.Uit.algBVVcorrKindgebondenbudget == TJaNee.jnJa)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Ja"));
			else
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) "Nee"));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("KindgebondenBudget_Correctie");
			oElementVol = oDoc.CreateElement("Schuldenaar");
			oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchKindBudgetCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElementVol = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
                oElementVol.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParKindBudgetCorrectie, 2)));
			oElement_sub.AppendChild(oElementVol);
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Overheveling_Indicatie");
			// The transfer indicator is written as direct text in Overheveling_Indicatie rather
			// than in Schuldenaar/Partner children.
			if (Vs.Uit.nomAlgOverhevelingIndicatie == TJaNee.jnJa)
				oElement.AppendChild(oDoc.CreateTextNode((string) "Ja"));
			else
				oElement.AppendChild(oDoc.CreateTextNode((string) "Nee"));
			oElementBG.AppendChild(oElement);
			// Overheveling_Totaal shows the transfer with mirrored signs. If the partner total is
			// zero or less, the debtor gets the negated debtor total and the partner the debtor
			// total itself. Otherwise, if the debtor total is zero or less, the debtor gets the
			// partner total and the partner its negation. If both are positive, both are negated.
			// Example: partner -50 and debtor 50 write -50 and 50.
			oElement = oDoc.CreateElement("Overheveling_Totaal");
			if (Vs.Uit.nomParTotaleOverheveling <= 0)
			{
				oElement_sub = oDoc.CreateElement("Schuldenaar");
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchTotaleOverheveling* -1, 2)));
				oElement.AppendChild(oElement_sub);
				oElement_sub = oDoc.CreateElement("Partner");
				if (bIsGemeenschap)
					oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchTotaleOverheveling, 2)));
			}                       
			else if (Vs.Uit.nomSchTotaleOverheveling <= 0)
			{
				oElement_sub = oDoc.CreateElement("Schuldenaar");
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParTotaleOverheveling, 2)));
				oElement.AppendChild(oElement_sub);
				oElement_sub = oDoc.CreateElement("Partner");
				if (bIsGemeenschap)
					oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParTotaleOverheveling * -1, 2)));
			}	
			else
			{
				oElement_sub = oDoc.CreateElement("Schuldenaar");
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchTotaleOverheveling* -1, 2)));
				oElement.AppendChild(oElement_sub);
				oElement_sub = oDoc.CreateElement("Partner");
				if (bIsGemeenschap)
					oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParTotaleOverheveling * -1, 2)));
			}
			// Each branch leaves its Partner element in oElement_sub without attaching it, so this
			// one append adds it for all three branches. With bIsGemeenschap false it is an empty
			// element.
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			// einde van berekening
			oElement = oDoc.CreateElement("Nominaal_Bedrag");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			// Nominaal_Bedrag is copied from Vs.Uit and not recomputed from the corrections listed
			// above, so the listed items and this total agree only as far as the calculation made
			// them agree.
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomSchNominaalBedrag, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.nomParNominaalBedrag, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			oRootElement.AppendChild(oElementBG);
			#endregion VTLB_Nominaal_Bedrag
						
			#region VTLB_Totalen
			// VTLB_Totalen holds the final amounts and three text rows. The partner holiday-pay
			// and release amounts here need both bIsGemeenschap and !bIsSamenInRegleing, a
			// narrower gate than Beslagvrije_Voet_Plus_Nominaal uses.
			oElementBG = oDoc.CreateElement("VTLB_Totalen");
			//Beslagvrije voet hoofdverblijf
			oElement = oDoc.CreateElement("Beslagvrije_Voet_Plus_Nominaal");
			// Beslagvrije_Voet_Plus_Nominaal uses only the bIsGemeenschap gate. When
			// bIsSamenInRegleing is true it still shows a partner amount, while the three rows
			// below leave theirs empty.
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.vtlbSchBVVPlusNomBedrag, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.vtlbParBVVPlusNomBedrag, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			//Ter beschikking vakantiegeld
			oElement = oDoc.CreateElement("In_Te_Houden_Vakantiegeld");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.vtlbSchInhoudVakantieGeld, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap && !bIsSamenInRegleing)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.vtlbParInhoudVakantieGeld, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			//Vrij te laten bedrag.
			oElement = oDoc.CreateElement("Vrij_Te_Laten_Bedrag");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.vtlbSchVrijTeLatenBedrag, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap && !bIsSamenInRegleing)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.vtlbParVrijTeLatenBedrag, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);
			//Te behouden vakantiegeld
			oElement = oDoc.CreateElement("Te_Behouden_Vakantiegeld");
			oElement_sub = oDoc.CreateElement("Schuldenaar");
			oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.vtlbSchBehoudenVakantieGeld, 2)));
			oElement.AppendChild(oElement_sub);
			oElement_sub = oDoc.CreateElement("Partner");
			if (bIsGemeenschap && !bIsSamenInRegleing)
				oElement_sub.AppendChild(oDoc.CreateTextNode((string) VelsaLio.kConv.DoubleToStr(Vs.Uit.vtlbParBehoudenVakantieGeld, 2)));
			oElement.AppendChild(oElement_sub);
			oElementBG.AppendChild(oElement);

			//Vanaf 1 juli 2023 staat in het vak Vrij te laten bedrag(en) (..)
			// het soort vakantiegeld ((incl/excl) VT) vermeld.
			int _datumToepWsnp;
			// The date that selects the text variant starts as the debtor's WSNP date. When a
			// partner is present and schSamenInRegeling is jnJa, the partner's date replaces it if
			// it is larger, compared as plain integers.
			_datumToepWsnp = Vs.veExtra.schDatumToepWsnp;
			if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
			{
				if (Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
				{
					if (Vs.veExtra.parDatumToepWsnp > _datumToepWsnp)		
						_datumToepWsnp = Vs.veExtra.parDatumToepWsnp;
				}
			}
			
			string _txtVrijTeLatenBedragen, _txtTeBehVtegeld, _txtOpmerk;
			// A value at or above the integer threshold, or exactly 0, selects the variant that
			// adds incl./excl. VT suffixes to the release heading; any other value keeps the plain
			// heading. Both variants use the same holiday-pay heading and an empty remark, so
			// Tekst_Let_Op_juli2023 is always written empty.
			if (_datumToepWsnp >= 20230701 || _datumToepWsnp == 0)
			{
				// vrij te laten bedrag
				_txtVrijTeLatenBedragen = "";
				// te behouden vakantiegeld
				_txtTeBehVtegeld = "Te behouden vakantiegeld";
				// opmerking
				_txtOpmerk = "";
	            // The first suffix follows the debtor: positive withheld holiday pay gives excl.
	            // VT, and zero or less gives incl. VT.
	            if (Vs.Uit.vtlbSchInhoudVakantieGeld > 0)
				{
					_txtVrijTeLatenBedragen += " excl. VT";
				}
				else
				{
					_txtVrijTeLatenBedragen += " incl. VT";
				}
	            // Under the narrower partner gate, a second suffix is added only when the
	            // partner's case differs from the debtor's. Example: debtor withheld 0 and partner
	            // 20 gives " incl. VT excl. VT". Debtor 30 and partner 10 adds nothing, leaving "
	            // excl. VT".
	            if (bIsGemeenschap && !bIsSamenInRegleing)
	            {
					if (Vs.Uit.vtlbParInhoudVakantieGeld > 0)
					{
						if (Vs.Uit.vtlbSchInhoudVakantieGeld <= 0)
							_txtVrijTeLatenBedragen += " excl. VT";
					}
					else
					{
						if (Vs.Uit.vtlbSchInhoudVakantieGeld > 0)
							_txtVrijTeLatenBedragen += " incl. VT";
					}
				}
				// The heading is placed in front last, after the suffix string is complete; in the
				// debtor 30 example the text ends up as the heading followed by " excl. VT".
				_txtVrijTeLatenBedragen = "Vrij te laten bedrag(en)" + _txtVrijTeLatenBedragen;
			}
			else 
			{
				_txtVrijTeLatenBedragen = "Vrij te laten bedrag(en)";
				_txtTeBehVtegeld = "Te behouden vakantiegeld";
				_txtOpmerk = "";
			}
			// The three text elements are written in the same order for both variants, so a reader
			// always finds all three.
			oElement = oDoc.CreateElement("Tekst_Vrij_Te_Laten_Bedrag");
			oElement.AppendChild(oDoc.CreateTextNode((string) _txtVrijTeLatenBedragen));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Te_behouden_vakantiegeld");
			oElement.AppendChild(oDoc.CreateTextNode((string) _txtTeBehVtegeld));
			oElementBG.AppendChild(oElement);
			oElement = oDoc.CreateElement("Tekst_Let_Op_juli2023");
			oElement.AppendChild(oDoc.CreateTextNode((string) _txtOpmerk));
			oElementBG.AppendChild(oElement);
			oRootElement.AppendChild(oElementBG);
			#endregion VTLB_Totalen 
			// The document is returned without being saved or validated; serializing it is left to
			// the caller.
			return oDoc;
		}

	}
}
