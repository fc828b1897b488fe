using System;

namespace VTLB
{

	// *************************************************************** Vertalingen
	// Diverse vertalingen, bedoeld voor flexibele opzet/testen/uitbreiden VTLB
	
	// Indeling in records
	// 
	// Invoer   TInvoerRecord
	//			  Berekeningsversie
	//            Datum berekening	
	//            Schuldenaar: 
	//              Algemene kenmerken	
	//              Inkomenskenmerken	
	//              Uitgavenkenmerken	
	//            Partner:	
	//              Algemene kenmerken	
	//              Inkommenskenmerken	
	//              Uitgavenkenmerken	
	//            Kenmerken benadering m.b.t. gezamelijke huishouding
	//			  Maximale foutniveau
	// 
	// 
	// Uitvoer  TUitvoerRecord
	//			  Inkomensboxmodel invoer
	//            Schuldenaar en partner:	
	//              Leeftijd
	//              Inkomens	
	//            Kinderen
	//            Betalingscapaciteitsberekening
	//            Nominaal bedrag

	public enum TJaNee
	{
		/// <summary>
		/// jnNee is 0, so every TJaNee field in a new or default record reads as jnNee until it is
		/// set. An explicit no and a field never filled in cannot be told apart.
		/// </summary>
		jnNee = 0,
		/// <summary>
		/// Any int can be cast to TJaNee, not only 0 and 1. A test for jnJa treats such a value as
		/// not yes, and a test for jnNee treats it as not no.
		/// </summary>
		jnJa = 1
	}
	
	/// <summary>
	/// The explicit values fix the integer of each member, so reordering or inserting members keeps
	/// the existing numbers.
	/// </summary>
	public enum TSoortOnderwijs
	{
		/// <summary>
		/// Being 0, this is what an unset SoortOnderwijs reads as.
		/// </summary>
		soGeen		 = 0,
		soVOOnderbouw = 1,
		soVOBovenbouw = 2,
		soMBO			= 3,
		soOverig	  = 4
	}


	/// <summary>
	/// This is a struct, so assigning it or passing it by value copies every field. Changes made to
	/// a copy never reach the caller's record unless it is passed by ref or returned.
	/// </summary>
	public struct TInvoerRecord
	{
		//***********************************************
		// Invoer algemeen
		//-----------------------------------------------
		public int    berBerekeningsversie;					// Versie xPertBeslag
		public int    berDatumBerekening;	
		/// <summary>
		/// Dates in these records are plain int, so the type checks no date validity. An unset date
		/// reads as 0.
		/// </summary>
		public int    schGeboortedatum;	
		public TJaNee schOpgenomenInInrichting;
		public TJaNee schPartnerAanwezig;
		public TJaNee schGemeenschapVanGoederen;
		public TJaNee schSamenInRegeling;
		public TJaNee schWerkMinimaal18uur;
		public int    parGeboortedatum;	
		public TJaNee parOpgenomenInInrichting;
		public TJaNee parInkomenBekend;
		public TJaNee parWerkMinimaal18uur;
		//-----------------------------------------------
		// Invoer inkomen schuldenaar
		//-----------------------------------------------
		// Naar ParB
		// Samengevoegde velden
		public double  schInkWerk;	
		/// <summary>
		/// Amounts are double, which does not hold decimal cents exactly. For example, 0.1 + 0.2
		/// gives 0.30000000000000004, so totals must be rounded before they are compared for
		/// equality.
		/// </summary>
		public double  schInkPensioen;	
		public double  schInkAOW;	
		public double  schInkTegemoetReiskosten;
		public double  schInkKinderopvangtoeslagRijk;	
		public double  schInkTegemoetStudiekosten;	
		public double  schInkUitkeringOverige;
		public double  schInkLoonbestanddelen;	
		public double  schInkHeffingskortingen;	
		public double  schInkBelastingteruggaven;	
		public double  schInkHuurtoeslag;	
		public double  schInkKinderopvangtoeslag;	
		public double  schInkZorgtoeslag;	
		public double  schInkPartnerAlimentatie;	
		public double  schInkKinderAlimentatie;
		public double  schInkOnderverhuur;
		public double  schInkNettoOverige;
		//-----------------------------------------------
		// Invoer inkomen partner
		//-----------------------------------------------
		// Naar ParB
		// Samengevoegde velden
		public double  parInkWerk;	
		public double  parInkPensioen;	
		public double  parInkAOW;	
		public double  parInkUitkeringOverige;
		public double  parInkTegemoetReiskosten;	
		public double  parInkKinderopvangtoeslagRijk;	
		public double  parInkTegemoetStudiekosten;	
		public double  parInkLoonbestanddelen;	
		public double  parInkHeffingskortingen;	
		public double  parInkBelastingteruggaven;	
		public double  parInkHuurtoeslag;	
		public double  parInkKinderopvangtoeslag;	
		public double  parInkZorgtoeslag;	
		public double  parInkPartnerAlimentatie;	
		public double  parInkKinderAlimentatie;	
		public double  parInkOnderverhuur;	
		public double  parInkNettoOverige;
		//-----------------------------------------------
		// Invoer uitgaven schuldenaar
		//-----------------------------------------------
		public double  schUitgKosteninrichting;	
		/// <summary>
		/// Only the debtor has childcare fields. The partner block has no counterpart, so childcare
		/// can only be entered on the debtor side.
		/// </summary>
		public TJaNee  schUitgKinderopvangNoodzaak;	
		public double  schUitgKinderopvangKosten;	
		public TJaNee  schUitgAutoNoodzakelijk;	
		/// <summary>
		/// Kilometres are a whole number here, while the output nomSchAutoReiskostKmPerJaar is a
		/// double.
		/// </summary>
		public int     schUitgAantalKmPerJaar;	
		public double  schUitgAndereReiskosten;	
		public double  schUitgCorrectieAlimentatie;	
		public double  schUitgCorrectieOverig;
		//-----------------------------------------------
		// Invoer uitgaven partner
		//-----------------------------------------------
		public double  parUitgKosteninrichting;	
		public TJaNee  parUitgAutoNoodzakelijk;
		public int     parUitgAantalKmPerJaar;	
		public double  parUitgAndereReiskosten;	
		public double  parUitgCorrectieAlimentatie;	
		public double  parUitgCorrectieOverig;
		//-----------------------------------------------
		// Invoer algemene uitgaven
		//-----------------------------------------------
		public double  algUitgHuur;	
		public double  algUitgHypotheek_Erfpacht;	
		public double  algUitgServiceKosten;	
		public TJaNee  algUitgCorrWoonkostenBovenMax;
		//-----------------------------------------------
		// Invoer algemene kinderen
		//-----------------------------------------------
		public int	   kndInwonendAantal;
		//-----------------------------------------------
		// Invoer inkomen schuldenaar (2011)
		//-----------------------------------------------
		public double  schInkWWB;	
		public double  schInkWAO;	
		// !? Verhuist naar Overigen/Netto
		public double  schInkNettoOverigeVT;	
		public double  schInkWW;	
		public double  schInkZW;	
		//-----------------------------------------------
		// Invoer inkomen partner (2011)
		//-----------------------------------------------
		public double  parInkWWB;	
		public double  parInkWAO;	
		// Verhuist naar Overigen/Netto
		public double  parInkNettoOverigeVT;	
		public double	parInkWW;
		public double	parInkZW;
		//-----------------------------------------------
		// Invoer inkomen individueel (2013) BUG SNGBV-8664
		//-----------------------------------------------
		// Verhuist naar Overigen/Brutto (2014)
		public double  schInkTegemoetInwonenden;
		public double  parInkTegemoetInwonenden;
		//-----------------------------------------------
		// Invoer inkomen gezamenlijk (2013) BUG SNGBV-8664
		//-----------------------------------------------
		// Verhuist naar Overigen/Brutto (2014)
		public double  schInkKindBudget;
		public double  parInkKindBudget;
		//-----------------------------------------------
		// Invoer inkomen maximale foutniveau
		//-----------------------------------------------
		public int	   berMaxFoutniveau;
		//-----------------------------------------------
		// BUG SNGBV-8664
		//-----------------------------------------------
		// Verhuist naar Overigen/Brutto
		public double  algUitgWOZWaarde;
		//-----------------------------------------------
		// BUG SNGBV-8664
		//-----------------------------------------------
		public double  schUitgPremieZorgverzekering;
		public double  parUitgPremieZorgverzekering;
		public double  schInkANW;
		public double  parInkANW;
		//-----------------------------------------------
		// Version 5.0
		//-----------------------------------------------
		public TJaNee  schToeslagPartners;
		/// <summary>
		/// Fields of later versions are appended in blocks below the earlier ones. A C# struct is
		/// laid out sequentially by default, so inserting a field higher up moves every later field
		/// for any code that depends on the layout.
		/// </summary>
		public TJaNee  schUitgAfkoopEigenrisico;
		public TJaNee  parUitgAfkoopEigenrisico;
		/// <summary>
		/// The output carries this as schHuwelijk, which is also an int.
		/// </summary>
		public int     schJaarHuwelijk;
		public double  schUitgCorrectieBeschermBudget;
		public double  parUitgCorrectieBeschermBudget;
		//-----------------------------------------------
		// Version 5.1
		//-----------------------------------------------
		// Schuldenaar
		public TInkomen1Auto		 schInkWerkEx; 
		public TJaNee				 schInkNettoNadeelBijtellingAutoCat1JaNee; 
		public TInkomen1			 schInkWWEx; 
		public TInkomen1			 schInkAOWEx; 
		public TInkomen1			 schInkANWEx; 
		public TInkomen1			 schInkWWBEx; 
		public TInkomen1			 schInkWAOEx; 
		public TInkomen1			 schInkUitkeringOverigeEx; 
		public double				 schInkWerkZonderAfzVG;
		public TInkomen2Auto		 schInkWerkZonderAfzVGEx; 
		public TJaNee				 schInkNettoNadeelBijtellingAutoCat2JaNee; 
		public TInkomen2			 schInkZWEx; 
		public TInkomen2			 schInkPensioenEx; 
		public double				 schInkOverigeNettoZonderAfzVG;
		public TInkomen2			 schInkOverigeNettoZonderAfzVGEx; 
		public TInkomen3			 schInkLoonbestanddelenEx; 
		public TInkomen3			 schInkPartnerAlimentatieEx; 
		public TInkomen1			 schInkNettoOverigeVTEx; 
		// Partner
		public TInkomen1Auto		 parInkWerkEx; 
		public TJaNee				 parInkNettoNadeelBijtellingAutoCat1JaNee;
		public TInkomen1			 parInkWWEx; 
		public TInkomen1			 parInkAOWEx; 
		public TInkomen1			 parInkANWEx; 
		public TInkomen1			 parInkWWBEx; 
		public TInkomen1			 parInkWAOEx; 
		public TInkomen1			 parInkUitkeringOverigeEx; 
		public double				 parInkWerkZonderAfzVG;
		public TInkomen2Auto		 parInkWerkZonderAfzVGEx; 
		public TJaNee				 parInkNettoNadeelBijtellingAutoCat2JaNee; 
		public TInkomen2			 parInkZWEx; 
		public TInkomen2			 parInkPensioenEx; 
		public double				 parInkOverigeNettoZonderAfzVG;
		public TInkomen2			 parInkOverigeNettoZonderAfzVGEx; 
		public TInkomen3			 parInkLoonbestanddelenEx; 
		public TInkomen3			 parInkPartnerAlimentatieEx; 
		public TInkomen1			 parInkNettoOverigeVTEx; 
		// Niet voor beslag
		public double			   schInkThuiswerkvergoeding;
		public double			   schInkRepresentatiekostenvergoeding;
		/// <summary>
		/// This is a yes/no flag, while the output inkSchVergoedingVrachtwagenChauffeurs is a
		/// double. Copying one into the other by a cast gives 0 or 1, not an amount.
		/// </summary>
		public TJaNee			   schInkVergoedingVrachtwagenChauffeurs;
		public double			   schInkOverigNietVoorBvv;
		public double			   schInkNettoNadeelBijtellingAutoBedrag;
		// Niet voor beslag
		public double			   parInkThuiswerkvergoeding;
		public double			   parInkRepresentatiekostenvergoeding;
		/// <summary>
		/// This is a flag here as well, while the output inkParVergoedingVrachtwagenChauffeurs
		/// holds an amount.
		/// </summary>
		public TJaNee			   parInkVergoedingVrachtwagenChauffeurs;
		public double			   parInkOverigNietVoorBvv;
		public double			   parInkNettoNadeelBijtellingAutoBedrag;
		//-----------------------------------------------
		// Version 5.1.1 (SNGBV-8836)
		//-----------------------------------------------
		public int				   algUitgStartCorrectieWoonlasten;
		/// <summary>
		/// The output mirrors these four flags as algBVVcorr... with the two name parts swapped, so
		/// a search on one spelling misses the other.
		/// </summary>
		public TJaNee              algCorrBVVziektekosten;
		public TJaNee              algCorrBVVwoonlasten;
		public TJaNee              algCorrBVVkindgebondenbudget;
		public TJaNee              algCorrBVVpgl;		// Toeslagen, PGL-correctie				
		//-----------------------------------------------
		// Version 5.1.1 (VTLB2016 QUAREVAN-17025 v3.0)
		//-----------------------------------------------
		// Handmatige invoer andere inkomsten van belang voor betalingsvrije voet parB
		// [Bedragen], schuldenaar en partner
		// OSS, o.a. Leningen, niet beslagvrij, tellen mee voor beslagvrije voet.
		public double              schInkHandmatigeInvoerVT;
		public double              parInkHandmatigeInvoerVT;
		// [Bedrag], SNGBVCOM-73 / Voorloper SSR-797: een extra gezamenlijke correctie voor een uitgave redenen anders dan genoemde redenen in TJaNee:
		// (VTLB2016 QUAREVAN-17025)		// van minus is aftrek, van plus is bijtelling, 0 = geen correctie
		// als algUitgGezamenlijkeCorrectieOverig < 0 dan anders dan Huur, Hypotheek/Erfpacht, ServiceKosten, BrandOpstal, FamilierechtelijkeAlimentatie , noodzakelijke reiskosten, kosten inrichting woning en ZorgPremie, Zvwbijdrage
		public double algUitgGezamenlijkeCorrectieOverig;
		// Toevoeging versie 5.1.1.1 / 5.1.1.3. Geschatte eindejaarsuitkering / overig bruto-te-netto niet voor berekend
		public double				 schInkGeschatteEindejaarsuitkering;
		public double				 parInkGeschatteEindejaarsuitkering;
		public TJaNee				 algUitgRechtOpHuurtoeslagGezienAardHuurwoning;
		// Studiefinanciering (berekeningsversie 20070101)
		public double				 schInkStudiefinanciering;
		public double				 parInkStudiefinanciering;
		public TSoortOnderwijs		 schStudiesoort;
		public TSoortOnderwijs		 parStudiesoort;
	}

	/// <summary>
	/// TInvoerRecord holds only a count of children living in. Birth date and schooling per child
	/// are kept in this separate record.
	/// </summary>
	public struct TKindRecord
	{
		public int			  Index;
		public int			  GeboorteDatum;
		/// <summary>
		/// Unset, this reads as soGeen, because that member is 0.
		/// </summary>
		public TSoortOnderwijs SoortOnderwijs;
	}

	/// <summary>
	/// This is a value type like the input. A method that fills it must take it by ref or return
	/// it, or the caller keeps the zeros of a default record.
	/// </summary>
	public struct TUitvoerRecord
	{
		//***********************************************
		// Uitvoer algemeen
		//-----------------------------------------------
		//      Plugin-versienummer
		//------
		public int berPlugInVersieMajor;
		/// <summary>
		/// These plugin version fields match the first four fields of TVersieRecord, so both must
		/// be changed together.
		/// </summary>
		public int berPlugInVersieMinor;
		public int berPlugInVersieRelease;
		public int berPlugInIngangsDatum;
		//------
		public int berFoutCode;
		public int berGebruikteBerekeningsVersie;
		public int berGebruikteBerekeningsDatum;
		//-----------------------------------------------
		// Uitvoer algemeen
		//-----------------------------------------------
		//      Leeftijd  
		//------
		public int schLeeftijd;
		public int parLeeftijd;

		//-----------------------------------------------
		// Kinderen   (niet uitgesplitst naar index)                   
		//-----------------------------------------------
		//------
		public int kndAantalInwonend;
		public int kndAantalOuder17VOO;
		public int kndAantalOuder17VOB;
		public int kndAantalOverige;

		//***********************************************

		//-----------------------------------------------
		//      Inkomen        
		//------
		// Schuldenaar (naar parB)
		// Dit zijn berekende waardes en DEZE mogen overschreven worden door de gebruiker.
		public double inkSchWerk;
		public double inkSchVakantiegeld;
		public double inkSchOverige;

		public double inkSchHeffingskortingen;

		public double inkSchBelastingteruggaven;
		public double inkSchAlimentatie;
		// !? Verhuist naar inkSchAndereInkomens
		public double inkSchTegemoetAutokosten;
		public double inkSchAndereInkomens;
		public double inkSchTotaalVoorRegeling;

		public double inkSchAftrekAuto;
		public double inkSchTotaalVoorVerdeling;
		//----
		// Pertner (naar parB)
		// Deze zijn alleen voor opdruk op de deelstaten. Deze mag niet overschreven worden door de gebruiker.
		public double inkParWerk;
		public double inkParVakantiegeld;
		public double inkParOverige;
		public double inkParHeffingskortingen;
		public double inkParBelastingteruggaven;
		public double inkParAlimentatie;

		public double inkParTegemoetAutokosten; // !? Verhuist naar inkParAndereInkomens
		public double inkParAndereInkomens;
		public double inkParTotaalVoorRegeling;
		public double inkParAftrekAuto;
		public double inkParTotaalVoorVerdeling;
		// Gezamenlijk (naar parB)
		public double inkGezTotaalVoorRegeling;
		//------
		// Bce
		//------
		// Beslagvrije voet : huur en hypo-erfpacht
		// Schuldenaar (naar parB)
		public double bvvSchVerhogZKPremie;
		public double bvvSchVerhogZKToeslag;
		public double bvvSchVerhogZKNormPremie;
		public double bvvSchVerhogZKBijdrageAWBZ;
		public double bvvSchVerhogZKCorrectie;

		public double bvvSchVerhogWKHuur;
		public double bvvSchVerhogWKHypotheek;
		public double bvvSchVerhogWKServiceKosten;
		public double bvvSchVerhogWKEWOverig;
		// !?  Verhuist naar algVerhogWKNormhuur
		public double bvvSchVerhogWKMinNormhuur;
		public double bvvSchVerhogWKHuurtoeslag;

		public double bvvSchVerhogWKCorrectie;

		public double bvvSchBeslagVrijeVoet;
		// Partner (naar parB
		public double bvvParVerhogZKPremie;
		public double bvvParVerhogZKToeslag;
		public double bvvParVerhogZKNormPremie;
		public double bvvParVerhogZKBijdrageAWBZ;
		public double bvvParVerhogZKCorrectie;

		public double bvvParVerhogWKHuur;
		public double bvvParVerhogWKHypotheek;
		public double bvvParVerhogWKServiceKosten;
		public double bvvParVerhogWKEWOverig;
		// !?  Verhuist naar algVerhogWKNormhuur
		public double bvvParVerhogWKMinNormhuur;
		public double bvvParVerhogWKHuurtoeslag;

		public double bvvParVerhogWKCorrectie;

		public double bvvParBeslagVrijeVoet;
		// Algemeen (naar parB)
		public double bvvAlgMaxServiceKosten;
		//------
		// Nominaal bedrag (naar parB)
		// Schuldenaar
		public double nomSchReserveringstoeslag;
		public double nomSchArbeidstoeslag;
		public double nomSchWoonkostMaxHuurtoeslag;
		public double nomSchAutoReiskostForfait;
		public double nomSchAutoReiskostKmPerJaar;
		public double nomSchAutoReiskostAndere;
		public double nomSchKinderopvangTotaleKosten;
		public double nomSchKinderopvangCorrectie;
		public double nomSchStudieKostenTegemoetKinderen;
		public double nomSchStudieKostenTegemoetkoming;
		public double nomSchAlimentatieCorrectie;
		public double nomSchOverigeCorrecties;
		public double nomSchTotaleOverheveling;
		public double nomSchNominaalBedrag;
		// Partner
		public double nomParReserveringstoeslag;
		public double nomParArbeidstoeslag;
		public double nomParWoonkostMaxHuurtoeslag;
		public double nomParAutoReiskostForfait;
		public double nomParAutoReiskostKmPerJaar;
		public double nomParAutoReiskostAndere;
		public double nomParKinderopvangTotaleKosten;
		public double nomParKinderopvangCorrectie;
		public double nomParStudieKostenTegemoetKinderen;
		public double nomParStudieKostenTegemoetkoming;
		public double nomParAlimentatieCorrectie;
		public double nomParOverigeCorrecties;
		public double nomParTotaleOverheveling;
		public double nomParNominaalBedrag;
		//------
		// BetalingsCapaciteitsBerekening
		//------
		// Schuldenaar (naar parB)
		public double vtlbSchBVVPlusNomBedrag;
		public double vtlbSchInhoudVakantieGeld;
		public double vtlbSchVrijTeLatenBedrag;
		public double vtlbSchBehoudenVakantieGeld;
		// Partner
		public double vtlbParBVVPlusNomBedrag;
		public double vtlbParInhoudVakantieGeld;
		public double vtlbParVrijTeLatenBedrag;
		public double vtlbParBehoudenVakantieGeld;
		//***********************************************
		//-----------------------------------------------
		// Uitgesplitste bedragen voor deelstaten
		//-----------------------------------------------
		//------
		//   inkomen schuldenaar
		//------
		public double inkSchUitkeringAOW;
		// Deze mag overschreven worden door de gebruiker
		public double inkSchUitkeringWWB;

		public double inkSchUitkeringWAO;
		public double inkSchUitkeringOverig;
		public double inkSchAndereInkomensVT;
		// Deze mag overschreven worden door de gebruiker - BUG SNGBV-8664 overigens is dit BRUTO en mag ALTIJD overschreven worden
		//  Verhuist naar Brutto
		public double inkSchUitkeringWW;
		public double inkSchUitkeringZW;
		public double inkSchPensioen;
		//------
		//   inkomen partner
		//------
		// Dit zijn berekende waardes en DEZE mogen overschreven worden door de gebruiker.
		public double inkParUitkeringAOW;
		public double inkParUitkeringWWB;
		public double inkParUitkeringWAO;
		public double inkParUitkeringOverig;
		public double inkParAndereInkomensVT;
		// Deze mag overschreven worden door de gebruiker - BUG SNGBV-8664 overigens is dit BRUTO en mag ALTIJD overschreven worden
		// Verhuist naar Brutto
		public double inkParUitkeringWW;
		public double inkParUitkeringZW;
		public double inkParPensioen;
		// Dit zijn berekende waardem deze mogen overschreven worden door de gebruiker - BUG SNGBV-8664
		// Verhuist naar Brutto
		public double inkSchTegemoetInwonenden;
		public double inkParTegemoetInwonenden;
		public double inkSchOnderverhuur;
		public double inkParOnderverhuur;
		//------
		// Nominaal bedrag (naar parB) - Verstrekking specificaties
		//------
		public double nomSchKindBudgetMaximaal;
		public double nomSchKindBudgetOntvangen;

		public double nomSchKindBudgetCorrectie;

		public double nomParKindBudgetCorrectie;
		//------
		//   Bce
		//------
		public double bvvSchVerhogWKEWWOZWaarde;
		public double bvvSchVerhogWKEWPercentage;

		public double bvvParVerhogWKEWWOZWaarde;
		public double bvvParVerhogWKEWPercentage;
		//      ANW
		public double inkSchUitkeringANW;
		public double inkParUitkeringANW;
		//      Nominaal bedrag schuldenaar en partner
		public double nomSchZiektekostEigenRisicoVerplichtNw;          // UZOVI2020 SNGBV-8818
		public double nomParZiektekostEigenRisicoVerplichtNw;          // UZOVI2020 SNGBV-8818
		//------
		// Uitgesplitste bedragen voor deelstaten vervolg
		//------

		//------
		//   inkomen schuldenaar
		//------
		public double inkSchTotaalVoorRegelingExVT;//: medio 2015 nr QUAREVAN toegevoegd (tbv ssr713 hier de aangeleverde waarde)
		//------
		//   inkomen partner
		//------
		// (ssr713) medio 2015 nr QUAREVAN toegevoegd
		public double inkParTotaalVoorRegelingExVT;//: nieuwe response tag(tbv ssr713)
												   //------
												   //   inkomen gezamenlijk
												   //------
		public double inkGezTotaalVoorRegelingExVT;//(tbv ssr713) hier de aangeleverde waarde
												   //------
												   //   algemene correcties nominaal bedrag
												   //------
		public double nomSchKinderOpvangTegemoetkoming;
		public double nomParKinderOpvangTegemoetkoming;
		// Nieuwe (correctie) variabele - 2012.07.18
		public double nomSchStudieKostenCorrectie;
		public double nomParStudieKostenCorrectie;
		public double nomSchWoonkostenOnderMinimum;//Verhogings WK EW minimum norm huur
		public double nomParWoonkostenOnderMinimum;
		public double nomAlgStudieKostenBasisCorrectie;
		/// <summary>
		/// This is a TJaNee among doubles. In a default record it reads as jnNee.
		/// </summary>
		public TJaNee nomAlgOverhevelingIndicatie;//  Verhuist naar parB
												  //------
												  // Geretourneerd tbv SNGBV-8664 - alle velden weer retour met laatste clientstub - 
												  // let wel dit zijn uitgesplitste velden voor DS en mogen dus overschreven worden door de geb
												  //------
		public int schHuwelijk;
							   //------
							   //   nominaal bedrag schuldenaar en partner
							   //------
		public double nomSchBeschermBudgetCorrectie;//wettelijk correctie
		public double nomParBeschermBudgetCorrectie;
		public double inkSchWerkZonderAfzVG;
		public double inkSchOverigeNettoZonderAfzVG;
		//------
		//   inkomen partner
		//------
		public double inkParWerkZonderAfzVG;
		public double inkParOverigeNettoZonderAfzVG;
		//------
		//   niet voor beslag inkomsten schuldenaar en partner
		//------
		public double inkSchThuiswerkvergoeding;
		public double inkSchRepresentatiekostenvergoeding;
		public double inkSchVergoedingVrachtwagenChauffeurs;
		public double inkSchOverigNietVoorBvv;
		public double inkParThuiswerkvergoeding;
		public double inkParRepresentatiekostenvergoeding;
		public double inkParVergoedingVrachtwagenChauffeurs;
		public double inkParOverigNietVoorBvv;
		//------
		//   portaalmeldingen schuldenaar en partner
		//------
		public string bvvSchPortaalMeldingen;
		/// <summary>
		/// Like bvvSchPortaalMeldingen, this string is null in a default record, not empty, so
		/// readers must allow for null.
		/// </summary>
		public string bvvParPortaalMeldingen;
		//------
		//   --------------------------
		//------
		public double bvvSch95Bijstandsnorm;
		//	-	(waarde VoorlBerekenSingle) 95% Van Bijstandsnorm
		public double bvvPar95Bijstandsnorm;
		//	-	(waarde VoorlBerekenSingle) 95% Van Bijstandsnorm
		//------
		//   --------------------------
		//------
		public double bvvSch95BijstandsnormAfdruk;
		//	-	(waarde VoorlBerekenSingle) 95% Van Bijstandsnorm
		public double bvvPar95BijstandsnormAfdruk;
		//	-	(waarde VoorlBerekenSingle) 95% Van Bijstandsnorm
		//------
		// Uitgesplitste bedragen voor deelstaten vervolg
		//------
		//      controle schuldenaar en partner
		public double inkSchKinderalimentatie;
		public double inkParKinderalimentatie;
		//------
		//   schuldenaar totaalbedrag cq onderwerp 18+++
		//------
		//    Schuldenaar (SNGBVCOM-48 universeel werk-in-auto toegevoegd VTLB2 v1.0.3)			
		// Totaal: "(1) + (3b) + (4b) + (5b) + (5c) + (6b) + (7) + (9)"
		public double inkSchWerkAutoTotaal;
		//------
		//     partner
		//------
		public double inkParWerkAutoTotaal;
		//------
		//   bruto opdruk schuldenaar 18+++
		//------
		// Inkomen.inkSchWerkBruto
		public double inkSchWerkBruto;
		/// <summary>
		/// This block and the partner block starting at inkParWerkBruto list the same fourteen
		/// fields in the same order. New fields belong in both, at the same position.
		/// </summary>
		public double inkSchUitkeringWWBruto;
		public double inkSchUitkeringAOWBruto;
		public double inkSchUitkeringANWBruto;
		public double inkSchUitkeringWWBBruto;
		public double inkSchUitkeringWAOBruto;
		public double inkSchUitkeringOverigBruto;
		public double inkSchAndereInkomensVTBruto;
		public double inkSchWerkZonderAfzVGBruto;
		public double inkSchUitkeringZWBruto;
		public double inkSchPensioenBruto;
		public double inkSchOverigeNettoZonderAfzVGBruto;
		public double inkSchOverigeBruto;
		public double inkSchAlimentatieBruto;

		//------
		//   bruto opdruk partner 18+++
		//------
		// Inkomen.inkParWerkBruto
		public double inkParWerkBruto;
		/// <summary>
		/// This follows the debtor Bruto block field for field, so keep the two in step.
		/// </summary>
		public double inkParUitkeringWWBruto;
		public double inkParUitkeringAOWBruto;
		public double inkParUitkeringANWBruto;
		public double inkParUitkeringWWBBruto;
		public double inkParUitkeringWAOBruto;
		public double inkParUitkeringOverigBruto;
		public double inkParAndereInkomensVTBruto;
		public double inkParWerkZonderAfzVGBruto;
		public double inkParUitkeringZWBruto;
		public double inkParPensioenBruto;
		public double inkParOverigeNettoZonderAfzVGBruto;
		public double inkParOverigeBruto;
		public double inkParAlimentatieBruto;

		//------
		//   algemeen
		//------
		// Toevoeging Versie 5.1.1 Uitgaven, correcties - BUG SNGBV-8836 - nominaal bedrag; 1 tabel met DB-foutcodes, collectie uitvoer met in-/tekst/cast aan JSON-schema
		// Correcties
		public TJaNee          algBVVcorrZiektekosten;
		/// <summary>
		/// These mirror the input flags algCorrBVV..., whose name parts come in the other order.
		/// </summary>
		public TJaNee          algBVVcorrWoonlasten;
		public TJaNee          algBVVcorrKindgebondenbudget;
		public TJaNee          algBVVcorrPGL;				// Toeslagen; PGL-correctie			
		public double bvvSchVerhogWKHuurMax;
		public double nomSchCorrBVVtotaalCorrecties;
		public double nomParCorrBVVtotaalCorrecties;
		//------
		// Toevoeging Versie 5.1.1 Uitgaven, correcties - BUG SNGBV-8836 - nominaal bedrag; 1 tabel met DB-foutcodes, collectie uitvoer met in-/tekst/cast aan JSON-schema
		// BBV/95% JSON-schema
		//------
		public double nomSchCorrBVVcompensatiekop;
		public double nomParCorrBVVcompensatiekop;
		public double nomSchCorrBVVindividueleLasten;
		public double nomParCorrBVVindividueleLasten;
		public double nomSchCorrBVV95NormPGL;
		public double nomSchCorrBVV95Norm;
		public double nomSchCorrBVVPGL;
		public double nomParCorrBVVPGL;
		public double bvvTotBeslagVrijeVoet;
		public double inkTotWerkAutoTotaal;
		// Toevoeging Versie 5.1.1 Uitgaven, correcties - BUG SNGBV-8836 - nominaal bedrag; 1 tabel met DB-foutcodes, collectie uitvoer met in-/tekst/cast aan JSON-schema
		// Uitvoer huur en hypo/erfpacht, max bedraag voor bvv 
		public double bvvTot95BijstandsnormAfdruk;
		public double bvvSchVerhogWKHypotheekMax;
		public double bvvMaxBeslagVrijeVoet;
		// Toevoeging Versie 5.1.1 Uitgaven, correcties - BUG SNGBV-8836 - nominaal bedrag; 1 tabel met DB-foutcodes, collectie uitvoer met in-/tekst/cast aan JSON-schema
		// Uitvoer, handmatige correctie overig bedrag, gezamenlijk bedrag, BCE, schuldenaar en partner
		public double nomSchGezamenlijkeOverigeCorrecties;
		public double nomParGezamenlijkeOverigeCorrecties;
		public double bvvWoonlastenCorrectie;
		// Toevoeging Versie 5.1.1.1 geschatte eindejaarsuitkering
		public double inkSchGeschatteEindejaarsuitkering;
		public double inkParGeschatteEindejaarsuitkering;
		// Toevoeging Versie 5.1.1 Wisselend inkomen, tijdelijke verhoging woonlasten
		public double bvvWoonlastenCorrectiePermanent;
		/// <summary>
		/// Like the input algUitgStartCorrectieWoonlasten, start and end are int, unlike the double
		/// amounts around them.
		/// </summary>
		public int bvvWoonlastenStartCorrectie;
		public int bvvWoonlastenEindeCorrectie;
		// Uitvoer berekeningsversie 20070101
		public double bvvSch90Bijstandsnorm;
		public double bvvSchAftrekInkPartner;
		public double bvvSchBeslagVrijeVoetExVT;
		public double bvvPar90Bijstandsnorm;
		public double bvvParAftrekInkPartner;
		public double bvvParBeslagVrijeVoetExVT;
		public double inkSchStudiefinanciering;
		public double inkParStudiefinanciering;
		public double bvvSchTotaal;
		public double bvvParTotaal;
		public TSoortOnderwijs schStudiefinancieringsoort;
		public TSoortOnderwijs parStudiefinancieringsoort;
	}

	// Versie info tbv declaraties
	public struct TVersieRecord
	{
		/// <summary>
		/// These four fields are repeated at the head of TUitvoerRecord, so a change here needs the
		/// same change there.
		/// </summary>
		public int berPlugInVersieMajor;
		public int berPlugInVersieMinor;
		public int berPlugInVersieRelease;
		public int berPlugInIngangsDatum;
		public int berEersteBerekeningsVersie;
		public int berLaatsteBerekeningsVersie;
	}

	// Extra velden voor xml-output (o.a. tbv webservice). Wel aanpasbaar/invulbaar.
	public struct TVTLBExtra
	{
		// XSL-veld, naam van te gebruiken xslt
		public string xslNaam;
		// Respondent: Schuldenaar
		public string 	schNaam;					// schuldenaar - naam
		/// <summary>
		/// In a default TVTLBExtra every string is null, every int date is 0 and xmlTonen is jnNee.
		/// </summary>
		public string 	schInsolventieNr;			// schuldenaar - insolventienummer
		public string 	schDossiernummer;			// schuldenaar - dossiernummer
		/// <summary>
		/// Dates here are int as in TInvoerRecord, while names and numbers are strings.
		/// </summary>
		public int 	schDatumToepWsnp;			// schuldenaar - aanvang schuldsanering
		public int 	schStartdatumLptWsnp;		// schuldenaar - startdatum LPT
		public string 	schToelichting;				// schuldenaar - toelichting verstrekkingen
		// Respondent: partner
		public string 	parNaam;
		public string 	parInsolventieNr;
		public string 	parDossiernummer;
		public int 	parDatumToepWsnp;
		public int 	parStartdatumLptWsnp;
		public string 	parToelichting;
		// Begin granititiedatum geldigheid berekening
		public int	   berGeldigVan;
        // Einde granititiedatum geldigheid berekening
        public int	   berGeldigTem;
		public string  xmlNaam;				// Referentienaam, zoals XML-naam
		/// <summary>
		/// This is a TJaNee, not a bool, so it defaults to jnNee and can hold other cast values.
		/// </summary>
		public TJaNee  xmlTonen;
		// Versiegegevens
		public string  srcVersie;			// Versie, productie
		public string  srcRelease;			// Releasenummer omschreven door het productiebureau VTLB
		public string  urlBurgerportaal;	// URL van het burgerportaal
		// Gezamenlijke toelichting
		public string  algGezamenlijkeToelichting;
	}

}
