/*
 * Computes, for a debtor and an optional partner, their income totals, a protected base amount
 * taken from an external BVV calculation, a set of monthly corrections, and finally the amount to
 * leave free and the holiday allowance withheld. DoVTLBBerekening2607 resets the static fields at
 * the bottom of the class and validates Vs.Inv through ControleerInvoer. It then derives the
 * household code cGemeenGoed, the split flag bVerdeling and both ages, and runs the step methods
 * in a fixed order, each followed by RondAllesAf. The steps read Vs.Inv and Vs.Parameter, write
 * Vs.Uit, and hand intermediate values to later steps through the static fields, so a step may
 * only run after the steps whose fields it reads. Inkomen sets the first split factors and
 * CorIndividueleLasten replaces them; BeslagVrijeVoet fills the protected amounts; NominaalBedrag
 * sums the corrections; VrijTeLaten produces the final amounts.
 */
using System;
using VelsaLio;

using Vtlb.vBVV;

namespace VTLB
{
	/// <summary>
	/// Has no instance state. Every value passed between steps sits in private static fields, so
	/// all runs in one process share them, and each run reassigns them before it reads them.
	/// </summary>
	class VTLBBerekening2607
	{
		/// <summary>
		/// Returns 0 on success, or the nonzero code from ControleerInvoer or Vs.FoutMelden. The
		/// step methods return nothing, so an exception thrown inside one of them, such as the one
		/// BeslagVrijeVoet raises when the BVV call fails, leaves this method and reaches the
		/// caller.
		/// </summary>
		public static int DoVTLBBerekening2607()
		{
			int iResultCode = 0;
			int iKnd = 0;

			// Log the entry point before any state changes, so a later failure can be placed in
			// the log.
			Vs.LocalLog("DoVTLBBerekening2607", false);

			// Resets the shared flags and accumulators from any earlier run. The factors 1.0 and
			// 0.0 give everything to the debtor until Inkomen computes real factors.
			bVerdeling = false;
			bSamenInRegeling = false;
			rSchFactor = 1.0;
			rParFactor = 0.0;
			// Parameter 114 is read as a percentage and stored as a fraction. For example, a
			// parameter value of 8 gives cVakGeldParam = 0.08, which Inkomen and VrijTeLaten
			// multiply with their holiday allowance bases.
			cVakGeldParam = (double)Vs.Parameter[114] / 100.0;
			bSchWerk = false;
			bParWerk = false;
			// The two accumulators collect amounts that are taken off each person's income.
			// BeslagVrijeVoet and NominaalBedrag add to them, so they must start at zero for every
			// run.
			cSchAftrekVanInkomen = 0;
			cParAftrekVanInkomen = 0;
			bInrichtingsnormVanToepassing = false;
			bKindOnder18 = false;
			iKndAfhankelijkOnder18 = 0;

			// Each phase writes a readable location into Vs.sVTLBFoutlocatie and a number into
			// Vs.iVTLBFoutlocatie, so an error report can show where the calculation stopped.
			Vs.sVTLBFoutlocatie = "controle invoer";
			// Validation runs before anything is written to Vs.Uit. A nonzero result stops the
			// whole calculation here.
			iResultCode = ControleerInvoer();
			if (iResultCode != 0)
				return iResultCode;



			// aantal kinderen onder 18 met eventueel levensonderhoud bepalen
			iKnd = Vs.Inv.kndInwonendAantal;
			// Counts the children who are younger than 18 on the requested calculation date,
			// walking the list from last to first. The count feeds the BVV call, the cap in
			// CorIndividueleLasten and the household code below. The index guard still matters,
			// because Vs.FoutMelden can return 0 for a count mismatch and let the run continue.
			while (iKnd>0)
			{
				Vs.sVTLBFoutlocatie = "bepalen aantal afhankelijke kind < 18 " + kConv.IntToStr(iKnd);
				if (iKnd <= Vs.Kinders.Count) //anders wordt er buiten Vs.Kinders gebeund
				{
					if (VTLBFuncties.Leeftijd(Vs.Kinders[iKnd - 1].GeboorteDatum, Vs.iGewensteBerekeningsDatum) < 18)
					{
						iKndAfhankelijkOnder18++;
						bKindOnder18 = true;
					}
				}
				iKnd--;
			}

			// bepaling van de gemeenschap van goederen
			Vs.sVTLBFoutlocatie = "bepalen gemeengoed";
			// Household codes used throughout: "G" means partner with community of goods, "B"
			// means partner without it, "O" means no partner but at least one child under 18, "A"
			// means no partner and no such child. bSamenInRegeling is true in every case except
			// "B", where it follows the input.
			cGemeenGoed = "A";
			if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
			{
				
				if (Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
				{
					cGemeenGoed = "G";
					bSamenInRegeling = true;
				}
				else
				{
					cGemeenGoed = "B";
					bSamenInRegeling = (Vs.Inv.schSamenInRegeling == TJaNee.jnJa);
				}

				// An unknown partner income is reported as message 24. If Vs.FoutMelden returns 0
				// the run continues, and later steps zero several corrections for "B" with
				// bVerdeling to cover this case.
				if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
				{
					iResultCode = Vs.FoutMelden(24, "", 0, "");
					if (iResultCode != 0)
						return iResultCode;
				}
			}
			else
			{
				if (iKndAfhankelijkOnder18 > 0)
				{
					cGemeenGoed = "O";
					bSamenInRegeling = true;
				}
				else
				{
					cGemeenGoed = "A";
					bSamenInRegeling = true;
				}
			}
			
			// controle op verdeling
			Vs.sVTLBFoutlocatie = "bepalen verdeling";
			Vs.iVTLBFoutlocatie = 1;

			// Splitting per person applies only to a partner without community of goods, where
			// both are in an institution or neither is. The mixed case is already rejected by
			// check 25 in ControleerInvoer. Because bVerdeling implies "B", later tests of the
			// form cGemeenGoed == "B" && bVerdeling use the same condition twice.
			if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
				if (Vs.Inv.schGemeenschapVanGoederen != TJaNee.jnJa)
					if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa) ||
						 (Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting != TJaNee.jnJa))
					{
						bVerdeling = true;
					}

			Vs.iVTLBFoutlocatie = 3;

			// The debtor counts as working only if at least one of the listed income amounts is
			// positive and the 18-hour flag is set. NominaalBedrag uses this flag to grant the
			// work allowance.
			bSchWerk = ((Vs.Inv.schInkWerk > 0 || Vs.Inv.schInkNettoOverige > 0 || Vs.Inv.schInkNettoOverigeVT > 0 ||
						 Vs.Inv.schInkLoonbestanddelen > 0 || Vs.Inv.schInkWerkZonderAfzVG > 0 ||
						 Vs.Inv.schInkOverigeNettoZonderAfzVG > 0) && (Vs.Inv.schWerkMinimaal18uur == TJaNee.jnJa));

			// The partner's work flag is evaluated only when a partner is present; otherwise it is
			// forced false, so no partner work allowance can arise.
			if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
				bParWerk = ((Vs.Inv.parInkWerk > 0 || Vs.Inv.parInkNettoOverige > 0 || Vs.Inv.parInkNettoOverigeVT > 0 ||
							 Vs.Inv.parInkLoonbestanddelen > 0 || Vs.Inv.parInkWerkZonderAfzVG > 0 ||
							 Vs.Inv.parInkOverigeNettoZonderAfzVG > 0) && (Vs.Inv.parWerkMinimaal18uur == TJaNee.jnJa));
			else
				bParWerk = false;



				// \\ initialisatie uitvoer
			Vs.sVTLBFoutlocatie = "init uitvoer";
			Vs.iVTLBFoutlocatie = 1;
			// Runs before the first write to Vs.Uit below, so every output field written later in
			// this run starts from the state that InitUitvoer leaves.
			VTLBFuncties.InitUitvoer(); //VTLBFuncties

			// \\ bereken de leeftijd van de schuldenaar
			Vs.sVTLBFoutlocatie = "leeftijd schuldenaar";
			Vs.iVTLBFoutlocatie = 1;
			// An age that cannot be computed is reported with the same code 10 that
			// ControleerInvoer uses for an invalid birth date. If Vs.FoutMelden returns 0, the run
			// continues with whatever age value the output already held.
			try
			{
				Vs.Uit.schLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.schGeboortedatum, Vs.iGewensteBerekeningsDatum);
			}
			catch (Exception e)
			{
				iResultCode = Vs.FoutMelden(10, e.Message, 0, "");
				if (iResultCode != 0)
					return iResultCode;
			}

			Vs.sVTLBFoutlocatie = "bepalen pensioengerechtigde leeftijd";
			Vs.iVTLBFoutlocatie = 1;
			// The debtor's pension-age flag selects norms in CorWoonlasten and
			// CorExtraPensioengerechtigd, so it must be set before those steps run.
			bPGL_schLeeftijd = kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.schGeboortedatum, Vs.bOutputDebugInfo);
			Vs.LocalLog("schLeeftijd=" + kConv.IntToStr(Vs.Uit.schLeeftijd), false);
			Vs.LocalLog("bPGL_schLeeftijd=" + kConv.BoolToTxt(bPGL_schLeeftijd), false);

			// \\ bereken de leeftijd van de eventuele partner
			Vs.sVTLBFoutlocatie = "leeftijd partner";
			Vs.iVTLBFoutlocatie = 1;

			// Zeroed first so that a run without a partner reports age 0 and no pension-age flag,
			// whatever the previous run left behind.
			Vs.Uit.parLeeftijd = 0;
			bPGL_parLeeftijd = false;
			if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
			{
				try
				{
					Vs.Uit.parLeeftijd = VTLBFuncties.Leeftijd(Vs.Inv.parGeboortedatum, Vs.iGewensteBerekeningsDatum);
					bPGL_parLeeftijd = kLeeftijd.IsPensioenGerechtigd(Vs.iGewensteBerekeningsDatum, Vs.Inv.parGeboortedatum, Vs.bOutputDebugInfo);
					Vs.LocalLog("parLeeftijd=" + kConv.IntToStr(Vs.Uit.parLeeftijd), false);
					Vs.LocalLog("bPGL_parLeeftijd=" + kConv.BoolToTxt(bPGL_parLeeftijd), false);
				}
				catch (Exception e)
				{
					// Partner age failures use code 11, which is also the ControleerInvoer code
					// for a missing partner birth date.
					iResultCode = Vs.FoutMelden(11, e.Message, 0, "");
					if (iResultCode != 0)
						return iResultCode;
				}
			}

			// \\ bereken huwelijksjaar indien van toepassing

			if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && cGemeenGoed == "G")
			{
				// The marriage year is copied to the output only under community of goods and only
				// from the threshold year onward. Otherwise the output keeps its initialised
				// value.
				if (Vs.Inv.schJaarHuwelijk >= 2018)
					Vs.Uit.schHuwelijk = Vs.Inv.schJaarHuwelijk;
			}

			// \\ berekeningen


			// \\ fnInkomen
			Vs.sVTLBFoutlocatie = "fnInkomen";
			Vs.iVTLBFoutlocatie = 1;
			// The order of the steps matters. Inkomen sets the first split factors and the income
			// totals. CorWoonlasten, CorZiekten and CorKindGebondenbudget produce corrections that
			// CorIndividueleLasten adds up. BeslagVrijeVoet must run before CorIndividueleLasten,
			// which derives new factors from the protected amounts. Every step after that splits
			// with those new factors.
			Inkomen(); // Inkomen
			// Rounding after each step means that the next step reads values already rounded to
			// two decimals.
			RondAllesAf(); // RondAllesAf

			// \\ fnCorWoonlasten
			Vs.sVTLBFoutlocatie = "CorWoonlasten";
			Vs.iVTLBFoutlocatie = 1;
			// Runs before BeslagVrijeVoet, so it reads the service costs as entered, not the value
			// that BeslagVrijeVoet substitutes temporarily.
			CorWoonlasten(); // CorrectieWoonlasten
			RondAllesAf(); // RondAllesAf

			// \\ CorZiekten
			Vs.sVTLBFoutlocatie = "fnCorZiekten";
			Vs.iVTLBFoutlocatie = 1;
			CorZiekten(); // CorZiekten
			RondAllesAf(); // RondAllesAf

			// \\ CorKindGebondenbudget
			Vs.sVTLBFoutlocatie = "fnCorKindGebondenbudget";
			Vs.iVTLBFoutlocatie = 1;
			CorKindGebondenbudget(); // CorKindGebondenbudget
			RondAllesAf(); // RondAllesAf

			// \\ BeslagVrijeVoet
			Vs.sVTLBFoutlocatie = "fnBeslagVrijeVoet";
			Vs.iVTLBFoutlocatie = 1;
			// Fills the protected amounts per person, the nominal housing correction and the
			// income deductions. CorIndividueleLasten, NominaalBedrag and VrijTeLaten all depend
			// on these values.
			BeslagVrijeVoet(); // BeslagVrijeVoet
			RondAllesAf(); // RondAllesAf

			// \\ fnCorIndividueleLasten
			Vs.sVTLBFoutlocatie = "fnCorIndividueleLasten";
			Vs.iVTLBFoutlocatie = 1;
			// Replaces rSchFactor and rParFactor with shares of the protected amount, so every
			// step below splits amounts differently from the steps above.
			CorIndividueleLasten(); // CorIndividueleLasten
			RondAllesAf(); // RondAllesAf

			// \\ fnCorExtraPensioengerechtigd
			Vs.sVTLBFoutlocatie = "fnCorExtraPensioengerechtigd";
			Vs.iVTLBFoutlocatie = 1;
			CorExtraPensioengerechtigd(); // CorExtraPensioengerechtigd
			RondAllesAf(); // RondAllesAf

			// \\ fnCorOverig
			Vs.sVTLBFoutlocatie = "fnCorOverig";
			Vs.iVTLBFoutlocatie = 1;
			CorOverig(); // CorOverig
			RondAllesAf(); // RondAllesAf

			// \\ fnCorAlimentatie
			Vs.sVTLBFoutlocatie = "fnCorAlimentatie";
			Vs.iVTLBFoutlocatie = 1;
			CorAlimentatie(); // CorAlimentatie
			RondAllesAf(); // RondAllesAf

			// \\ fnCorBeschermBudget
			Vs.sVTLBFoutlocatie = "fnCorBeschermBudget";
			Vs.iVTLBFoutlocatie = 1;
			CorBeschermBudget(); // CorBeschermBudget
			RondAllesAf(); // RondAllesAf

			// \\ fnCorStudie
			Vs.sVTLBFoutlocatie = "fnCorStudie";
			Vs.iVTLBFoutlocatie = 1;
			CorStudie(); // CorStudie
			RondAllesAf(); // RondAllesAf

			// \\ fnCorKinderopvang
			Vs.sVTLBFoutlocatie = "fnCorKinderopvang";
			Vs.iVTLBFoutlocatie = 1;
			CorKinderOpvang(); // CorKinderOpvang
			RondAllesAf(); // RondAllesAf

			// \\ fnCorAuto
			Vs.sVTLBFoutlocatie = "fnCorAuto";
			Vs.iVTLBFoutlocatie = 1;
			CorAuto(); // CorAuto
			RondAllesAf(); // RondAllesAf

			// \\ fnCorEigenRisZiektenNw
			Vs.sVTLBFoutlocatie = "fnCorEigenRisZiektenNw";
			Vs.iVTLBFoutlocatie = 1;
			// Placed before NominaalBedrag because the monthly own-risk amounts it sets are part
			// of the nominal sums.
			CorEigenRisZiektenNw(); // CorEigenRisicoZiektenNieuw
			RondAllesAf(); // RondAllesAf

			// \\ fnNominaalBedrag
			Vs.sVTLBFoutlocatie = "fnNominaalBedrag";
			Vs.iVTLBFoutlocatie = 1;
			// Adds up all nominal parts per person and, when the partners are in the arrangement
			// together, moves shortfalls between them. VrijTeLaten reads the result.
			NominaalBedrag(); // NominaalBedrag
			RondAllesAf(); // RondAllesAf

			// \\ fnVrijTeLaten
			Vs.sVTLBFoutlocatie = "fnVrijTeLaten";
			Vs.iVTLBFoutlocatie = 1;
			// Last step: combines the protected amount with the nominal amount and subtracts the
			// holiday allowance withheld.
			VrijTeLaten(); // VrijTeLaten
			RondAllesAf(); // RondAllesAf

			// Every nonzero code has already returned above, so execution only reaches this line
			// with the value 0.
			return iResultCode;
		}

		/// <summary>
		/// Runs the checks in a fixed order and stops at the first one that fails. The finally
		/// block passes the failing code, the offending value in c and the extra text in
		/// foutstring2 to Vs.FoutMelden, and that method's return value becomes the result. The
		/// result is 0 when every check passes.
		/// </summary>
		public static int ControleerInvoer()
		{
			Vs.sVTLBFoutlocatie = "ControleerInvoer";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			string foutString;
			string foutstring2 = "";
			int foutint;
			int kind;
			
			int c;

			foutint = 0;

			c = 0;
			foutString = "";
			foutstring2 = "";

			// The lambda captures foutint, c and foutstring2 as locals, so the finally block below
			// sees the values set by the check that failed. Each check assigns its code and
			// returns at once.
			Func<int> controles = () =>
			{
				// controle 0
				if (Vs.veExtra.schDatumToepWsnp > 0)
				{
					// A date is only checked when it is positive. It is rejected if it cannot be
					// formatted (the formatted string is empty) or if it lies after today. c
					// carries the raw date so that the message can show it.
					if (kConv.DatumToStr(Vs.veExtra.schDatumToepWsnp) == "" ||
						Vs.veExtra.schDatumToepWsnp > kDatumTijd.Vandaag())
					{
						Vs.LocalLog("Vs.veExtra.schDatumToepWsnp == " + kConv.IntToStr(Vs.veExtra.schDatumToepWsnp), false);
						foutint = 30;
						c = Vs.veExtra.schDatumToepWsnp;

						return foutint;
					}
				}

				// controle 1 (bij samen in regeling)
				if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
				{
					if (Vs.veExtra.parDatumToepWsnp > 0)
					{
						if (kConv.DatumToStr(Vs.veExtra.parDatumToepWsnp) == "" ||
							Vs.veExtra.parDatumToepWsnp > kDatumTijd.Vandaag())
						{
							Vs.LocalLog("Vs.veExtra.parDatumToepWsnp == " + kConv.IntToStr(Vs.veExtra.parDatumToepWsnp), false);
							foutint = 31;
							c = Vs.veExtra.parDatumToepWsnp;

							return foutint;
						}
					}
				}


				// controle 2
				if (Vs.veExtra.schStartdatumLptWsnp > 0)
				{
					if (kConv.DatumToStr(Vs.veExtra.schStartdatumLptWsnp) == "" ||
						Vs.veExtra.schStartdatumLptWsnp > kDatumTijd.Vandaag())
					{
						Vs.LocalLog("Vs.veExtra.schStartdatumLptWsnp == " + kConv.IntToStr(Vs.veExtra.schStartdatumLptWsnp), false);
						foutint = 32;
						c = Vs.veExtra.schStartdatumLptWsnp;

						return foutint;
					}
				}


				// controle 3
				if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && Vs.Inv.schSamenInRegeling == TJaNee.jnJa)
				{
					if (Vs.veExtra.parStartdatumLptWsnp > 0)
					{
						if (kConv.DatumToStr(Vs.veExtra.parStartdatumLptWsnp) == "" ||
							Vs.veExtra.parStartdatumLptWsnp > kDatumTijd.Vandaag())
						{
							Vs.LocalLog("Vs.veExtra.parStartdatumLptWsnp == " + kConv.IntToStr(Vs.veExtra.parStartdatumLptWsnp), false);
							foutint = 33;
							c = Vs.veExtra.parStartdatumLptWsnp;
							return foutint;
						}
					}
				}


				// controle 4
				if ((Vs.Inv.schGeboortedatum <= 0) || kConv.DatumToStr(Vs.Inv.schGeboortedatum) == "")
				{
					Vs.LocalLog("Vs.Inv.schGeboortedatum == " + kConv.IntToStr(Vs.Inv.schGeboortedatum), false);
					foutint = 10;
					c = Vs.Inv.schGeboortedatum;
					return foutint;
				}

				// controle 5
				if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa
					&& ((Vs.Inv.parGeboortedatum <= 0) || kConv.DatumToStr(Vs.Inv.parGeboortedatum) == ""))
				{
					Vs.LocalLog("Vs.Inv.parGeboortedatum == " + kConv.IntToStr(Vs.Inv.parGeboortedatum), false);
					foutint = 11;
					c = Vs.Inv.parGeboortedatum;

					return foutint;
				}
				// controle 8
				if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
				{
					if ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnNee) ||
						(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnNee && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa))
					{
						Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting.ToString(), false);
						Vs.LocalLog("parhOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting.ToString(), false);
						foutint = 25;

						return foutint;
					}
				}
				// controle 8a
				if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
				{
					// When both are in an institution, no institution costs may be entered, giving
					// code 26. In a couple, a car amount on work income is not allowed for either
					// person, giving code 28.
					if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa &&
						(Vs.Inv.schUitgKosteninrichting > 0 || Vs.Inv.parUitgKosteninrichting > 0))
					{
						Vs.LocalLog("schOpgenomenInInrichting=" + Vs.Inv.schOpgenomenInInrichting.ToString(), false);
						Vs.LocalLog("parOpgenomenInInrichting=" + Vs.Inv.parOpgenomenInInrichting.ToString(), false);
						Vs.LocalLog("schUitgKosteninrichting=" + Vs.Inv.schUitgKosteninrichting.ToString(), false);
						Vs.LocalLog("parUitgKosteninrichting=" + Vs.Inv.parUitgKosteninrichting.ToString(), false);

						foutint = 26;
						return foutint;
					}

					if (Vs.Inv.schInkWerkEx.Auto > 0 || Vs.Inv.parInkWerkEx.Auto > 0)
					{
						Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto.ToString(), false);
						Vs.LocalLog("parInkWerkEx.Auto=" + Vs.Inv.parInkWerkEx.Auto.ToString(), false);

						foutint = 28;
						return foutint;
					}

					if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0 || Vs.Inv.parInkWerkZonderAfzVGEx.Auto > 0)
					{
						Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto.ToString(), false);
						Vs.LocalLog("parInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.parInkWerkZonderAfzVGEx.Auto.ToString(), false);

						foutint = 28;
						return foutint;
					}
				}
				else
				{
					// Without a partner, a car amount on work income needs gross or net income
					// from the same source, otherwise code 29 is given.
					if (Vs.Inv.schInkWerkEx.Auto > 0 && Vs.Inv.schInkWerk <= 0 && Vs.Inv.schInkWerkEx.Netto <= 0)
					{
						Vs.LocalLog("schInkWerkEx.Auto=" + Vs.Inv.schInkWerkEx.Auto.ToString(), false);

						foutint = 29;
						return foutint;
					}

					if (Vs.Inv.schInkWerkZonderAfzVGEx.Auto > 0 && Vs.Inv.schInkWerkZonderAfzVG <= 0 && Vs.Inv.schInkWerkZonderAfzVGEx.Netto <= 0)
					{
						Vs.LocalLog("schInkWerkZonderAfzVGEx.Auto=" + Vs.Inv.schInkWerkZonderAfzVGEx.Auto.ToString(), false);
						foutint = 29;
						return foutint;
					}
				}
				// controle 11
				if (Vs.Inv.kndInwonendAantal != Vs.Kinders.Count)
				{
					foutint = 22;
					foutstring2 = kConv.IntToStr(Vs.Inv.kndInwonendAantal);
					c = Vs.Inv.kndInwonendAantal;

					return foutint;
				}

				// controle 12
				if (Vs.Inv.kndInwonendAantal > 20)
				{
					foutint = 21;
					c = Vs.Inv.kndInwonendAantal;
					return foutint;
				}


				// controle 13
				kind = Vs.Inv.kndInwonendAantal;
				if (Vs.Inv.kndInwonendAantal > 20)
					kind = 20;



				// Walks the children from last to first. c holds the 1-based child number while
				// the loop runs. Each child needs a valid birth date (code 12). A child under 18
				// must have one of four types of schooling, otherwise code 20 is given.
				while (kind >0)
				{
					c = kind;
					Vs.sVTLBFoutlocatie = "controle kind " + kConv.IntToStr(kind);
					if (kind <= Vs.Kinders.Count) //anders wordt er buiten Vs.Kinders gebeund
					{
                        if ((Vs.Kinders[kind - 1].GeboorteDatum <= 0) || kConv.DatumToStr(Vs.Kinders[kind-1].GeboorteDatum)=="")
						{
							Vs.LocalLog("Kind[" + kConv.IntToStr(kind) + "].GeboorteDatum == " + kConv.IntToStr(Vs.Kinders[kind - 1].GeboorteDatum), false);
							foutint = 12;
							foutstring2 = kConv.IntToStr(Vs.Kinders[kind - 1].GeboorteDatum); 
							return foutint;
						}

						if (VTLBFuncties.Leeftijd(Vs.Kinders[kind-1].GeboorteDatum, Vs.iGewensteBerekeningsDatum)<18)
						{
							if (Vs.Kinders[kind-1].SoortOnderwijs != TSoortOnderwijs.soGeen &&
								Vs.Kinders[kind-1].SoortOnderwijs != TSoortOnderwijs.soVOOnderbouw &&
								Vs.Kinders[kind-1].SoortOnderwijs != TSoortOnderwijs.soVOBovenbouw &&
								Vs.Kinders[kind-1].SoortOnderwijs != TSoortOnderwijs.soOverig)
							{
								foutint = 20;
								return foutint;
							}
						}
					}
					else
					{
						foutint = 22;
						foutstring2 = kConv.IntToStr(Vs.Inv.kndInwonendAantal);
						c = Vs.Kinders.Count;
						return foutint;
					}


					kind--;
				} // kind

				// Cleared so that the checks below report 0 rather than the last child number.
				c = 0;
				Vs.sVTLBFoutlocatie = "controle invoer+";

				// controle 16
				if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
				{
					// Car addition checks, applied only with a partner. Both categories set gives
					// code 34 (debtor) or 35 (partner). A category without a positive amount gives
					// 36 or 37. A category with an amount needs matching work income: codes 38 to
					// 41.
					if (Vs.Inv.schInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa &&
						Vs.Inv.schInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa)
					{
						foutint = 34;
						return foutint;
					}

					// controle 18
					if (Vs.Inv.parInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa &&
						Vs.Inv.parInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa)
					{
						foutint = 35;
						return foutint;
					}

					// controle 20
					if ((Vs.Inv.schInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa ||
						 Vs.Inv.schInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa) &&
						Vs.Inv.schInkNettoNadeelBijtellingAutoBedrag <= 0)
					{
						foutint = 36;
						return foutint;
					}

					// controle 19
					if ((Vs.Inv.parInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa ||
						 Vs.Inv.parInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa) &&
						Vs.Inv.parInkNettoNadeelBijtellingAutoBedrag <= 0)
					{
						foutint = 37;
						return foutint;
					}

					if (Vs.Inv.schInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa &&
						Vs.Inv.schInkNettoNadeelBijtellingAutoBedrag > 0 && Vs.Inv.schInkWerk <= 0)
					{
						foutint = 38;
						return foutint;
					}

					if (Vs.Inv.parInkNettoNadeelBijtellingAutoCat1JaNee == TJaNee.jnJa &&
						Vs.Inv.parInkNettoNadeelBijtellingAutoBedrag > 0 && Vs.Inv.parInkWerk <= 0)
					{
						foutint = 39;
						return foutint;
					}

					if (Vs.Inv.schInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa &&
						Vs.Inv.schInkNettoNadeelBijtellingAutoBedrag > 0 && Vs.Inv.schInkWerkZonderAfzVG <= 0)
					{
						foutint = 40;
						return foutint;
					}

					if (Vs.Inv.parInkNettoNadeelBijtellingAutoCat2JaNee == TJaNee.jnJa &&
						Vs.Inv.parInkNettoNadeelBijtellingAutoBedrag > 0 && Vs.Inv.parInkWerkZonderAfzVG <= 0)
					{
						foutint = 41;
						return foutint;
					}


				}

				// controle 25
				if (Vs.Inv.algUitgHuur > 0 && Vs.Inv.algUitgHypotheek_Erfpacht > 0)
				{
					foutint = 15;
					return foutint;
				}

				// controle 27
				if (Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa && !(Vs.Inv.schUitgAantalKmPerJaar>0))
				{
					foutint = 14;
					return foutint;
				}

				// controle 28
				if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa
					&& Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa && !(Vs.Inv.parUitgAantalKmPerJaar > 0))
				{
					foutint = 13;
					return foutint;
				}

				// controle 30
				if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa && Vs.Inv.schGemeenschapVanGoederen == TJaNee.jnJa)
				{
					// Under community of goods, the marriage year must be positive, no earlier
					// than either birth year, and no later than the year of the calculation date.
					// Otherwise code 23 is given.
					if (
						!(Vs.Inv.schJaarHuwelijk > 0
						  && Vs.Inv.schJaarHuwelijk >= kDatumTijd.GeefJaar(Vs.Inv.schGeboortedatum)
						  && Vs.Inv.schJaarHuwelijk >= kDatumTijd.GeefJaar(Vs.Inv.parGeboortedatum)
						  && Vs.Inv.schJaarHuwelijk <= kDatumTijd.GeefJaar(Vs.Inv.berDatumBerekening)
						  ))
					{
						foutint = 23;
						return foutint;
					}
				}

				// controle 31
				if (Vs.Inv.schPartnerAanwezig != TJaNee.jnJa)
				{
					// Joint corrections or a joint explanation text make sense only with a
					// partner. Without one they give code 27.
					if (Vs.Inv.algUitgGezamenlijkeCorrectieOverig > 0 || Vs.veExtra.algGezamenlijkeToelichting != "")
					{
						foutint = 27;
						return foutint;
					}
				}
				// Reached only when no check failed, so the value here is 0.
				return foutint;
			}; // controles

			try
			{
				foutint = controles();
			}
			finally
			{
				// Vs.FoutMelden decides the final code. If it returns 0, the finding does not
				// block the run. If a check throws an exception, foutint is still 0, so nothing is
				// reported and the exception continues to the caller.
				if (foutint != 0)
					foutint = Vs.FoutMelden(foutint, foutString, c, foutstring2);
			}

			return foutint;
		}


		/// <summary>
		/// Derives the health insurance correction: premium paid minus health care allowance minus
		/// a norm premium. The correction is only computed when the input flag is set. Amounts are
		/// pooled on the debtor for "G" and for "B" with bVerdeling. Negative results are not
		/// raised to zero here.
		/// </summary>
		private static void CorZiekten()
		{
			Vs.sVTLBFoutlocatie = "CorZiekten";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			double plafondPremieZorgverz;
			double plafondPremieZorgverzPartner = 0;

			Vs.Uit.bvvSchVerhogZKPremie = 0;
			Vs.Uit.bvvSchVerhogZKNormPremie = 0;
			Vs.Uit.bvvSchVerhogZKToeslag = 0;
			Vs.Uit.bvvParVerhogZKPremie = 0;
			Vs.Uit.bvvParVerhogZKNormPremie = 0;
			Vs.Uit.bvvParVerhogZKToeslag = 0;
			Vs.Uit.bvvSchVerhogZKCorrectie = 0;
			Vs.Uit.bvvParVerhogZKCorrectie = 0;
			Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = 0;
			Vs.Uit.bvvParVerhogZKBijdrageAWBZ = 0;
			// Copies the input flag to the output so the report shows whether this correction was
			// requested.
			Vs.Uit.algBVVcorrZiektekosten = Vs.Inv.algCorrBVVziektekosten;



			Vs.LocalLog("Correctie individuele lasten - Correctie ziektekosten", false);

			// With a partner, the norm is half of parameter 161 for each person; without one it is
			// parameter 160. For example, parameter 161 = 200 gives 100 each, and the pooled norm
			// is 200.
			if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
			{
				Vs.iVTLBFoutlocatie = 10;
				plafondPremieZorgverz = Vs.Parameter[161] * 0.5;
				plafondPremieZorgverzPartner = Vs.Parameter[161] * 0.5;
			}
			else
				plafondPremieZorgverz = Vs.Parameter[160];

			// In the split case, both premiums and both allowances still go to the debtor side, so
			// each partner field stays 0 and the partner correction works out to 0.
			if (cGemeenGoed == "B" && bVerdeling)
			{
				Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
				Vs.Uit.bvvParVerhogZKPremie = 0;
				Vs.Uit.bvvSchVerhogZKNormPremie = plafondPremieZorgverz + plafondPremieZorgverzPartner; //betreft params niet belastbare uitkeringen.
				Vs.Uit.bvvParVerhogZKNormPremie = 0;
				if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
					Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
				else
					Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag;
				Vs.Uit.bvvParVerhogZKToeslag = 0;
				if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
				{
					// Example: premiums 150 + 140 = 290, allowances 100, norm 200, giving a
					// correction of -10. A negative value is kept and lowers the total of
					// CorIndividueleLasten.
					Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
					Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
				}
			}
			else
			{
				// Without a split, "G" pools both partners. Every other case ("A", "O", or "B"
				// without bVerdeling) uses the debtor's own figures only.
				if (cGemeenGoed == "G")
				{
					Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering + Vs.Inv.parUitgPremieZorgverzekering;
					Vs.Uit.bvvSchVerhogZKNormPremie = plafondPremieZorgverz + plafondPremieZorgverzPartner; //betreft params niet belastbare uitkeringen.
					Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag + Vs.Inv.parInkZorgtoeslag;
					Vs.Uit.bvvParVerhogZKPremie = 0;
					Vs.Uit.bvvParVerhogZKNormPremie = 0;
					Vs.Uit.bvvParVerhogZKToeslag = 0;
				}
				else
				{
					Vs.Uit.bvvSchVerhogZKPremie = Vs.Inv.schUitgPremieZorgverzekering;
					Vs.Uit.bvvSchVerhogZKNormPremie = plafondPremieZorgverz;
					Vs.Uit.bvvSchVerhogZKToeslag = Vs.Inv.schInkZorgtoeslag;
					Vs.Uit.bvvParVerhogZKPremie = 0;
					Vs.Uit.bvvParVerhogZKNormPremie = 0;
					Vs.Uit.bvvParVerhogZKToeslag = 0;
				}
				if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa)
				{
					Vs.Uit.bvvSchVerhogZKCorrectie = Vs.Uit.bvvSchVerhogZKPremie - Vs.Uit.bvvSchVerhogZKToeslag - Vs.Uit.bvvSchVerhogZKNormPremie;
					Vs.Uit.bvvParVerhogZKCorrectie = Vs.Uit.bvvParVerhogZKPremie - Vs.Uit.bvvParVerhogZKToeslag - Vs.Uit.bvvParVerhogZKNormPremie;
				}

			}

			// When the partner's income is unknown in the split case, no correction is made for
			// either person.
			if ((cGemeenGoed == "B") && (bVerdeling) && (Vs.Inv.parInkomenBekend == TJaNee.jnNee))
			{
				Vs.Uit.bvvSchVerhogZKCorrectie = 0;
				Vs.Uit.bvvParVerhogZKCorrectie = 0;
			}

			// Institution costs are pooled on the debtor under community of goods, and kept per
			// person otherwise.
			if (cGemeenGoed == "G")
			{
				Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = Vs.Inv.schUitgKosteninrichting + Vs.Inv.parUitgKosteninrichting;
				Vs.Uit.bvvParVerhogZKBijdrageAWBZ = 0;
			}
			else
			{
				Vs.Uit.bvvSchVerhogZKBijdrageAWBZ = Vs.Inv.schUitgKosteninrichting;
				Vs.Uit.bvvParVerhogZKBijdrageAWBZ = Vs.Inv.parUitgKosteninrichting;
			}
		}


		/// <summary>
		/// Sets a monthly own-risk amount of parameter 50 divided by 12, rounded to cents, for each
		/// person who has not bought it off. For example, 385 / 12 gives 32.08. In the split case
		/// each person gets their own amount. Under "G" the debtor receives both. Otherwise only
		/// the debtor's own amount is set and the partner's is zeroed.
		/// </summary>
		private static void CorEigenRisZiektenNw()
		{
			Vs.sVTLBFoutlocatie = "CorEigenRisZiektenNw";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			if ((cGemeenGoed == "B") && (bVerdeling))
			{
				Vs.iVTLBFoutlocatie = 10;

				if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
					Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
				if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
					Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
			}
			else
			{
				Vs.iVTLBFoutlocatie = 20;

				if (cGemeenGoed == "G")
				{
					if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
						Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
					if (Vs.Inv.parUitgAfkoopEigenrisico != TJaNee.jnJa)
						Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw += kFloat.RondAf2(Vs.Parameter[50] / 12);
				}
				else
				{
					if (Vs.Inv.schUitgAfkoopEigenrisico != TJaNee.jnJa)
						Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw = kFloat.RondAf2(Vs.Parameter[50] / 12);
				}

				Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw = 0;
			}
		}

		/// <summary>
		/// Travel costs for a necessary car. Up to the distance in parameter 62, the fixed amount
		/// in parameter 60 applies. Above it, the extra distance times parameter 61, divided by 12,
		/// is added to parameter 60. For example, with 100, 0.1 and 10000 as parameters 60, 61 and
		/// 62, a distance of 15000 gives 100 + 5000 × 0.1 / 12 = 141.67.
		/// </summary>
		private static void CorAuto()
		{
			Vs.sVTLBFoutlocatie = "CorAuto";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			if ((Vs.Inv.schUitgAantalKmPerJaar > 0) && (Vs.Inv.schUitgAutoNoodzakelijk == TJaNee.jnJa))
			{
				Vs.iVTLBFoutlocatie = 10;
				if (Vs.Inv.schUitgAantalKmPerJaar <= Vs.Parameter[62])
					//gecorrigeerd forfaitaire afschrijving = vaste afschrijvingskosten Parameter 60
					Vs.Uit.nomSchAutoReiskostForfait = Vs.Parameter[60];
				else
					Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Parameter[60] + ((Vs.Inv.schUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12);
			} //if
			if ((Vs.Inv.parUitgAantalKmPerJaar > 0) && (Vs.Inv.parUitgAutoNoodzakelijk == TJaNee.jnJa))
			{
				// The partner branch compares with "<", so a distance exactly equal to parameter
				// 62 takes the distance formula, which at that point gives the same value as the
				// fixed amount.
				if (Vs.Inv.parUitgAantalKmPerJaar < Vs.Parameter[62])
					Vs.Uit.nomParAutoReiskostForfait = Vs.Parameter[60];
				else
					Vs.Uit.nomParAutoReiskostKmPerJaar = Vs.Parameter[60] + ((Vs.Inv.parUitgAantalKmPerJaar - Vs.Parameter[62]) * Vs.Parameter[61] / 12);
			} //if
			// Under community of goods, both partners' travel costs are moved to the debtor and
			// the partner fields are zeroed.
			if (cGemeenGoed == "G")
			{
				Vs.Uit.nomSchAutoReiskostForfait = Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomParAutoReiskostForfait;
				Vs.Uit.nomParAutoReiskostForfait = 0;
				Vs.Uit.nomSchAutoReiskostKmPerJaar = Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostKmPerJaar;
				Vs.Uit.nomParAutoReiskostKmPerJaar = 0;
			}
			// Negative travel amounts are raised to zero so that they cannot lower the nominal
			// amount.
			if (Vs.Uit.nomSchAutoReiskostForfait < 0) Vs.Uit.nomSchAutoReiskostForfait = 0;
			if (Vs.Uit.nomSchAutoReiskostKmPerJaar < 0) Vs.Uit.nomSchAutoReiskostKmPerJaar = 0;
			if (Vs.Uit.nomParAutoReiskostForfait < 0) Vs.Uit.nomParAutoReiskostForfait = 0;
			if (Vs.Uit.nomParAutoReiskostKmPerJaar < 0) Vs.Uit.nomParAutoReiskostKmPerJaar = 0;
		}

		/// <summary>
		/// Study cost correction for resident children in secondary education who are older than 17
		/// at the end of the previous quarter. The correction is the age-based allowance minus the
		/// study allowances received, limited to between zero and a per-child maximum. It is split
		/// with the BVV-based factors, because it runs after CorIndividueleLasten.
		/// </summary>
		private static void CorStudie()
		{
			Vs.sVTLBFoutlocatie = "CorStudie";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			int i;
			double c;
			double tegemoetkomingKinderAftrek;
			double maxtegemoetkoming;

			int Vo_Datum;

			int huidigeDatum;
			int Jaar;
			int Kwartaal;      //1..4

			huidigeDatum = Vs.iGewensteBerekeningsDatum;
			Jaar = kDatumTijd.GeefJaar(huidigeDatum);


			Vo_Datum = 0;
			// Maps the month to its quarter: months 1 to 3 give 1, 4 to 6 give 2, and so on. For
			// example, month 5 gives 1 + (4 / 3) = 2, so the reference date becomes the last day
			// of March of the same year. Dates in January to March refer back to the end of the
			// previous year.
			Kwartaal = 1 + kFloat.Trunc((kDatumTijd.GeefMaand(huidigeDatum) - 1) / 3);
			switch (Kwartaal)
			{
				case 1:
					Vo_Datum = kDatumTijd.GeefDatum(Jaar - 1, 12, 31);  //Maand = 12 & kwartaal=4
					break;
				case 2:
					Vo_Datum = kDatumTijd.GeefDatum(Jaar, 3, 31);  //Maand = 3 &  kwartaal=1
					break;
				case 3:
					Vo_Datum = kDatumTijd.GeefDatum(Jaar, 6, 30);  //Maand = 6 &  kwartaal=2
					break;
				case 4:
					Vo_Datum = kDatumTijd.GeefDatum(Jaar, 9, 30);  //Maand = 9 &  kwartaal=3     
					break;
			}

			Vs.LocalLog("CorStudie VODatum=" + Vo_Datum.ToString(), false);

			Vs.iVTLBFoutlocatie = 20;

			Vs.Uit.kndAantalInwonend = Vs.Inv.kndInwonendAantal;

			// Indexes Vs.Kinders without a bounds guard, relying on ControleerInvoer's check that
			// the declared number equals the list length.
			for (i = 1; i <= Vs.Inv.kndInwonendAantal; i++) //het aantal kinderen dat inwonend is
			{
				Vs.iVTLBFoutlocatie = 20 + (i * 10);
				// Only the two secondary education types are counted. Other types fall through and
				// end up in kndAantalOverige.
				switch (Vs.Kinders[i-1].SoortOnderwijs)
				{
					case TSoortOnderwijs.soVOOnderbouw:
						Vs.iVTLBFoutlocatie = 21 + (i * 10);
						if (VTLBFuncties.Leeftijd(Vs.Kinders[i-1].GeboorteDatum, Vo_Datum) > 17)  //kindAantalOuder17VOO
							Vs.Uit.kndAantalOuder17VOO++;
						break;
					case TSoortOnderwijs.soVOBovenbouw:
						Vs.iVTLBFoutlocatie = 22 + (i * 10);
						if (VTLBFuncties.Leeftijd(Vs.Kinders[i-1].GeboorteDatum, Vo_Datum) > 17)
							Vs.Uit.kndAantalOuder17VOB++;
						break;
					case TSoortOnderwijs.soOverig:
						break;
				}
			}

			Vs.Uit.kndAantalOverige = Vs.Uit.kndAantalInwonend - (Vs.Uit.kndAantalOuder17VOO + Vs.Uit.kndAantalOuder17VOB);

			// Each counted child contributes parameter 155 plus a type-specific amount (153 or
			// 154). The maximum uses only the type-specific amount. For example, one
			// lower-secondary child with parameter 155 = 50 and 153 = 100 gives 150, with a
			// maximum of 100.
			tegemoetkomingKinderAftrek = (Vs.Uit.kndAantalOuder17VOO * (Vs.Parameter[155] + Vs.Parameter[153])) +
											(Vs.Uit.kndAantalOuder17VOB * (Vs.Parameter[155] + Vs.Parameter[154]));

			maxtegemoetkoming = (Vs.Uit.kndAantalOuder17VOO * Vs.Parameter[153]) +
										(Vs.Uit.kndAantalOuder17VOB * Vs.Parameter[154]);

			Vs.Uit.nomAlgStudieKostenBasisCorrectie = Vs.Parameter[155];
			Vs.Uit.nomSchStudieKostenTegemoetKinderen = tegemoetkomingKinderAftrek;
			Vs.Uit.nomParStudieKostenTegemoetKinderen = 0;

			// Study allowances received by both partners are added together before they are
			// compared with the children's amount.
			c = Vs.Inv.schInkTegemoetStudiekosten
                + Vs.Inv.parInkTegemoetStudiekosten;

			Vs.Uit.nomSchStudieKostenTegemoetkoming = c;
			Vs.Uit.nomParStudieKostenTegemoetkoming = 0;

			// The result is kept between 0 and the maximum. Continuing the example, receiving 30
			// leaves 120, which is reduced to 100.
			c = kFloat.RondAf2(tegemoetkomingKinderAftrek - c);
			if (c < 0) c = 0;
			if (c > maxtegemoetkoming) c = maxtegemoetkoming;

			// In the split case, the correction is divided with the factors from
			// CorIndividueleLasten; otherwise it goes to the debtor in full.
			if (cGemeenGoed == "B" && bVerdeling)
			{
				Vs.iVTLBFoutlocatie = 510;
				Vs.Uit.nomSchStudieKostenCorrectie = c * rSchFactor;
				Vs.Uit.nomParStudieKostenCorrectie = c * rParFactor;
			}
			else
			{
				Vs.iVTLBFoutlocatie = 520;
				Vs.Uit.nomSchStudieKostenCorrectie = c;
				Vs.Uit.nomParStudieKostenCorrectie = 0;
			}

			if ((cGemeenGoed == "B") && (bVerdeling) && (Vs.Inv.parInkomenBekend == TJaNee.jnNee))
			{
				Vs.Uit.nomSchStudieKostenCorrectie = 0;
				Vs.Uit.nomParStudieKostenCorrectie = 0;
			}

			if (Vs.Uit.nomSchStudieKostenCorrectie < 0) Vs.Uit.nomSchStudieKostenCorrectie = 0;
			if (Vs.Uit.nomParStudieKostenCorrectie < 0) Vs.Uit.nomParStudieKostenCorrectie = 0;
		}



		/// <summary>
		/// Alimony correction: kept per person in the split case, pooled on the debtor otherwise,
		/// and raised to zero if negative.
		/// </summary>
		private static void CorAlimentatie()
		{
			Vs.sVTLBFoutlocatie = "CorAlimentatie";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			if (cGemeenGoed == "B" && bVerdeling)
			{
				Vs.iVTLBFoutlocatie = 10;
				Vs.Uit.nomSchAlimentatieCorrectie = Vs.Inv.schUitgCorrectieAlimentatie;
				Vs.Uit.nomParAlimentatieCorrectie = Vs.Inv.parUitgCorrectieAlimentatie;
			}
			else
			{
				Vs.iVTLBFoutlocatie = 20;
				Vs.Uit.nomSchAlimentatieCorrectie = Vs.Inv.schUitgCorrectieAlimentatie + Vs.Inv.parUitgCorrectieAlimentatie;
				Vs.Uit.nomParAlimentatieCorrectie = 0;
			}

			if (Vs.Uit.nomSchAlimentatieCorrectie < 0) Vs.Uit.nomSchAlimentatieCorrectie = 0;
			if (Vs.Uit.nomParAlimentatieCorrectie < 0) Vs.Uit.nomParAlimentatieCorrectie = 0;
		}

		/// <summary>
		/// Other corrections follow the same split rule as alimony. The joint amount is divided
		/// with the factors in the split case. Negative values are kept here, unlike in the
		/// neighbouring correction steps.
		/// </summary>
		private static void CorOverig()
		{
			Vs.sVTLBFoutlocatie = "CorOverig";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			double algGezCorrOverigTmp;

			if ((cGemeenGoed == "B") && (bVerdeling))
			{
				Vs.iVTLBFoutlocatie = 10;
				Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig;
				Vs.Uit.nomParOverigeCorrecties = Vs.Inv.parUitgCorrectieOverig;

				algGezCorrOverigTmp = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
				Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = algGezCorrOverigTmp * rSchFactor;
				Vs.Uit.nomParGezamenlijkeOverigeCorrecties = algGezCorrOverigTmp * rParFactor;
			}
			else
			{
				Vs.iVTLBFoutlocatie = 20;
				Vs.Uit.nomSchOverigeCorrecties = Vs.Inv.schUitgCorrectieOverig + Vs.Inv.parUitgCorrectieOverig;
				Vs.Uit.nomParOverigeCorrecties = 0;

				
				Vs.Uit.nomSchGezamenlijkeOverigeCorrecties = Vs.Inv.algUitgGezamenlijkeCorrectieOverig;
				Vs.Uit.nomParGezamenlijkeOverigeCorrecties = 0;
			}
		}

		/// <summary>
		/// Protected-budget correction: per person in the split case, pooled on the debtor
		/// otherwise, and raised to zero if negative.
		/// </summary>
		private static void CorBeschermBudget()
		{
			Vs.sVTLBFoutlocatie = "CorBeschermBudget";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			if ((cGemeenGoed == "B") && (bVerdeling))
			{
				Vs.iVTLBFoutlocatie = 11;
				Vs.Uit.nomSchBeschermBudgetCorrectie = Vs.Inv.schUitgCorrectieBeschermBudget;
				Vs.Uit.nomParBeschermBudgetCorrectie = Vs.Inv.parUitgCorrectieBeschermBudget;
			}
			else
			{
				Vs.iVTLBFoutlocatie = 21;
				Vs.Uit.nomSchBeschermBudgetCorrectie = Vs.Inv.schUitgCorrectieBeschermBudget + Vs.Inv.parUitgCorrectieBeschermBudget;
				Vs.Uit.nomParBeschermBudgetCorrectie = 0;
			}

			if (Vs.Uit.nomSchBeschermBudgetCorrectie < 0) Vs.Uit.nomSchBeschermBudgetCorrectie = 0;
			if (Vs.Uit.nomParBeschermBudgetCorrectie < 0) Vs.Uit.nomParBeschermBudgetCorrectie = 0;
		}

		/// <summary>
		/// Sets the 95% social assistance norms used for display and later steps, then calls the
		/// external BVV calculation with temporarily adjusted housing inputs. It takes over the
		/// protected amounts and portal messages, and decides the nominal housing correction. Input
		/// fields it changes are put back once the call returns.
		/// </summary>
		private static void BeslagVrijeVoet()
		{
			VtlbvBVV006 bvv;
			VtlbVBVVResponse resp;
			double serviceKostenOud;
			double huurOud;
			double hypotheekOud;
			double serviceKosten;
			double minNormhuur;
			double woonlasten;

			minNormhuur = 0;
			cWoonkostenCorrectieNominaal = 0;
			woonlasten = 0;

			Vs.Uit.bvvSch95Bijstandsnorm = 0;
			Vs.Uit.bvvPar95Bijstandsnorm = 0;
			Vs.Uit.bvvSch95BijstandsnormAfdruk = 0;
			Vs.Uit.bvvPar95BijstandsnormAfdruk = 0;
			Vs.Uit.bvvTot95BijstandsnormAfdruk = 0;

			// Couple not in an institution: (parameter 11 + parameter 2) × 0.95 for each person.
			// Under "B" the displayed value is half of that, truncated to cents. For example,
			// 950.15 / 2 = 475.075 is shown as 475.07.
			if ((cGemeenGoed == "G" || cGemeenGoed == "B") && Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
			{
				kLocalLog.Log("((cGemeenGoed == 'G' || cGemeenGoed == 'B') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))", false, false, false);
				Vs.iVTLBFoutlocatie = 10;
				Vs.Uit.bvvSch95Bijstandsnorm = Vs.Parameter[11] + Vs.Parameter[2];
				Vs.Uit.bvvSch95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm * 0.95;
				Vs.Uit.bvvPar95Bijstandsnorm = Vs.Uit.bvvSch95Bijstandsnorm;
				Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
				Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
				if (cGemeenGoed == "B")
				{
					Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100.0;
					Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
				}
			}

			// Single person not in an institution: the sum of parameters 25 and 24, taken at 95%.
			if ((cGemeenGoed == "O" || cGemeenGoed == "A") && Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
			{
				kLocalLog.Log("((cGemeenGoed == 'O' || cGemeenGoed == 'A') && (!(Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)))", false, false, false);
				Vs.iVTLBFoutlocatie = 40;
				Vs.Uit.bvvSch95Bijstandsnorm = (Vs.Parameter[25] + Vs.Parameter[24]) * 95 / 100.0;
				Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
			}

			if (cGemeenGoed == "G" || cGemeenGoed == "B")
			{
				// Couple both in an institution: two thirds of parameter 83 plus parameter 161
				// rounded, for each person. Setting bInrichtingsnormVanToepassing makes
				// CorIndividueleLasten cap the protected amount at the displayed norm.
				if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
				{
					kLocalLog.Log("(((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)) && ((Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)))", false, false, false);
					Vs.Uit.bvvSch95Bijstandsnorm = 2.0 / 3.0 * Vs.Parameter[83] + kFloat.RondAf(Vs.Parameter[161]);
					Vs.Uit.bvvPar95Bijstandsnorm = 2.0 / 3.0 * Vs.Parameter[83] + kFloat.RondAf(Vs.Parameter[161]);
					bInrichtingsnormVanToepassing = true;
					Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
					Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvPar95Bijstandsnorm;
					if (cGemeenGoed == "B")
					{
						Vs.Uit.bvvSch95BijstandsnormAfdruk = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100.0;
						Vs.Uit.bvvPar95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;
					}
				}
			}
			else
			{
				// A single person in an institution uses parameter 82 and parameter 160 in the
				// same way.
				if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
				{
					kLocalLog.Log("-2- ((Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa))", false, false, false);
					Vs.Uit.bvvSch95Bijstandsnorm = 2.0 / 3.0 * Vs.Parameter[82] + kFloat.RondAf(Vs.Parameter[160]);
					Vs.Uit.bvvSch95BijstandsnormAfdruk = Vs.Uit.bvvSch95Bijstandsnorm;
					bInrichtingsnormVanToepassing = true;
				}
			}

			Vs.iVTLBFoutlocatie = 120;
			Vs.LocalLog("cGemeenGoed == " + cGemeenGoed, false);

			// woonlasten tijdelijk aanpassen voor de berekening van de beslagvrije voet
			serviceKostenOud = Vs.Inv.algUitgServiceKosten;
			huurOud = Vs.Inv.algUitgHuur;
			hypotheekOud = Vs.Inv.algUitgHypotheek_Erfpacht;

			// For a rented home, service costs are limited to parameter 115. For an owned home, a
			// forfait of WOZ value × parameter 117 / 100, rounded to cents, takes their place. For
			// example, a WOZ value of 100000 with a parameter value of 1 gives 1000.00.
			if (Vs.Inv.algUitgHuur > 0)
			{
				if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
					serviceKosten = Vs.Parameter[115];
				else
					serviceKosten = Vs.Inv.algUitgServiceKosten;
			}
			else
				serviceKosten = kFloat.RondAf2(Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100);

			Vs.Inv.algUitgServiceKosten = serviceKosten;

			// The minimum housing cost depends on the debtor's age: parameter 88 below 21,
			// parameter 87 from 21 on.
			if (Vs.Uit.schLeeftijd < chkLeeftijd21)
				minNormhuur = Vs.Parameter[88];
			else
				minNormhuur = Vs.Parameter[87];

			// Housing costs are rent or mortgage plus the service costs above. They stay 0 when
			// neither is entered.
			if (Vs.Inv.algUitgHuur > 0)
				woonlasten = Vs.Inv.algUitgHuur + serviceKosten;
			else if (Vs.Inv.algUitgHypotheek_Erfpacht > 0)
				woonlasten = Vs.Inv.algUitgHypotheek_Erfpacht + serviceKosten;

			// The BVV call runs with the requested calculation version. The finally block puts the
			// previous version back even if the call throws.
			int berekeningsversie = Vs.Inv.berBerekeningsversie;
			Vs.Inv.berBerekeningsversie = Vs.iGewensteBerekeningsVersie;

			Vs.iVTLBFoutlocatie = 130;
			bvv = new VtlbvBVV006();
			try
			{
				Vs.Uit.bvvWoonlastenStartCorrectie = 0;
				Vs.Uit.bvvWoonlastenEindeCorrectie = 0;

				// Sends the whole input record, the number of dependent children under 18, the
				// portal address and the debug flag.
				resp = bvv.BerekenBVV(Vs.Inv, iKndAfhankelijkOnder18, Vs.veExtra.urlBurgerportaal, Vs.bOutputDebugInfo);
				if (resp.Succes)
				{
					// If BVV already corrected the housing costs, the nominal correction is
					// parameter 40 minus the minimum housing cost. Otherwise it is the amount by
					// which housing costs exceed that minimum, and stays 0 when they do not.
					if (resp.WoonlastenGecorrigeerd)
					{
						kLocalLog.Log("woonlasten gecorrigeerd in BVV, tijdelijke variant", false, false, false);
						cWoonkostenCorrectieNominaal = Vs.Parameter[40] - minNormhuur;
					}
					else
					{
						kLocalLog.Log("geen woonlasten correctie in BVV, misschien in nominaal deel", false, false, false);
						if (woonlasten > minNormhuur)
							cWoonkostenCorrectieNominaal = woonlasten - minNormhuur;
					}

					Vs.Uit.bvvWoonlastenCorrectiePermanent = resp.BvvWoonlastenCorrectiePermanent;
					Vs.Uit.bvvWoonlastenCorrectie = resp.BvvWoonlastenCorrectieTijdelijk;
				}

				Vs.iVTLBFoutlocatie = 140;
				Vs.LocalLog("Bvv Gecorrigeerd95 Procent == " + kConv.DoubleToStr(resp.BvvGecorrigeerd95Procent, 2), false);
				Vs.LocalLog("Meldingen: '" + resp.Meldingen + "'", false);

				// The protected amount and the messages are copied before the success check, so
				// the output still holds the portal messages when the exception below is thrown.
				Vs.Uit.bvvSchBeslagVrijeVoet = resp.BvvGecorrigeerd95Procent;
				Vs.Uit.bvvSchPortaalMeldingen = resp.Meldingen.Replace("\n", "\r\n");

				if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
				{
					Vs.Uit.bvvParPortaalMeldingen = resp.MeldingenPartner.Replace("\n", "\r\n");
					// Under "B" the partner keeps their own protected amount. In every other case
					// with a partner, it is added to the debtor's.
					if (cGemeenGoed == "B")
						Vs.Uit.bvvParBeslagVrijeVoet = resp.BvvGecorrigeerd95ProcentPartner;
					else
						Vs.Uit.bvvSchBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + resp.BvvGecorrigeerd95ProcentPartner;
				}

				// A failed BVV call becomes an exception carrying the portal messages. It passes
				// through DoVTLBBerekening2607 to its caller, and the restore steps after the
				// finally block are skipped.
				if (!resp.Succes)
					throw new Exception(Vs.Uit.bvvSchPortaalMeldingen);
			}
			finally
			{
				Vs.Inv.berBerekeningsversie = berekeningsversie;
			}

			Vs.iVTLBFoutlocatie = 150;
			Vs.Inv.algUitgServiceKosten = serviceKostenOud;
			Vs.Inv.algUitgHuur = huurOud;
			Vs.Inv.algUitgHypotheek_Erfpacht = hypotheekOud;

			// With an unknown partner income in the split case, no nominal housing correction is
			// made.
			if ((cGemeenGoed == "B") && (bVerdeling) && (Vs.Inv.parInkomenBekend == TJaNee.jnNee))
			{
				cWoonkostenCorrectieNominaal = 0;
			}

			// When the two protected amounts differ by exactly 1, both are set to their average.
			// For example, 1200 and 1201 both become 1200.5.
			if (Math.Abs(Vs.Uit.bvvSchBeslagVrijeVoet - Vs.Uit.bvvParBeslagVrijeVoet) == 1)
			{
				double gemiddelde = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet) / 2;
				Vs.LocalLog("Correctie BVV, precies 1 euro verschil", false);
				Vs.Uit.bvvSchBeslagVrijeVoet = gemiddelde;
				Vs.Uit.bvvParBeslagVrijeVoet = gemiddelde;
			}

			// Only when the partners split and are in the arrangement together are the protected
			// amounts added to the income deductions. NominaalBedrag uses those deductions to
			// decide whether costs are moved between the partners.
			if (bVerdeling && bSamenInRegeling)
			{
				Vs.iVTLBFoutlocatie = 160;
				cSchAftrekVanInkomen += Vs.Uit.bvvSchBeslagVrijeVoet;
				cParAftrekVanInkomen += Vs.Uit.bvvParBeslagVrijeVoet;
			}
		}

		/// <summary>
		/// Combines the health, housing and child budget corrections and computes a compensation
		/// margin above the 95% norm. It replaces the split factors with each person's share of
		/// protected amount plus car costs, and from these derives the individual costs per person.
		/// </summary>
		private static void CorIndividueleLasten()
		{
			Vs.sVTLBFoutlocatie = "CorIndividueleLasten";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			Vs.LocalLog("Correctie individuele lasten", false);

			Vs.iVTLBFoutlocatie = 10;
			// The partner fields of these three corrections are 0 in every branch of the steps
			// that set them; the split below starts from the debtor total.
			Vs.Uit.nomSchCorrBVVtotaalCorrecties = Vs.Uit.bvvSchVerhogZKCorrectie + Vs.Uit.bvvSchVerhogWKCorrectie + Vs.Uit.nomSchKindBudgetCorrectie;
			Vs.Uit.nomParCorrBVVtotaalCorrecties = Vs.Uit.bvvParVerhogZKCorrectie + Vs.Uit.bvvParVerhogWKCorrectie + Vs.Uit.nomParKindBudgetCorrectie;

			// In the split case, the displayed total norm adds both displayed halves; otherwise it
			// is the debtor's displayed norm.
			if (cGemeenGoed == "B" && bVerdeling)
				Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk + Vs.Uit.bvvPar95BijstandsnormAfdruk;
			else
				Vs.Uit.bvvTot95BijstandsnormAfdruk = Vs.Uit.bvvSch95BijstandsnormAfdruk;

			double totBeslagVrijeVoet = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.bvvParBeslagVrijeVoet;
			Vs.Uit.bvvTotBeslagVrijeVoet = totBeslagVrijeVoet;

			// When an institution norm applies, the protected total cannot exceed the displayed
			// norm total, and car costs on work income are ignored.
			if (bInrichtingsnormVanToepassing)
			{
				Vs.LocalLog("bInrichtingsnormVanToepassing", false);
				if (Vs.Uit.bvvTotBeslagVrijeVoet > Vs.Uit.bvvTot95BijstandsnormAfdruk)
				{
					Vs.LocalLog("(bvvTotBeslagVrijeVoet) " + Vs.Uit.bvvTotBeslagVrijeVoet.ToString() + " > " + Vs.Uit.bvvTot95BijstandsnormAfdruk.ToString() + " (2/3 van toepasselijke bijstandsnorm)", false);
					Vs.Uit.bvvTotBeslagVrijeVoet = Vs.Uit.bvvTot95BijstandsnormAfdruk;
				}
				Vs.Uit.inkSchWerkAutoTotaal = 0;
				Vs.Uit.inkParWerkAutoTotaal = 0;
			}

			Vs.Uit.inkTotWerkAutoTotaal = Vs.Uit.inkSchWerkAutoTotaal + Vs.Uit.inkParWerkAutoTotaal;

			double maxBeslagVrijeVoet = 0;
			// The cap depends on partner and children: parameter 44 for a partner with children,
			// 43 for a partner without, 42 for a single person with children, 41 for one without.
			if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
			{
				Vs.iVTLBFoutlocatie = 20;
				if (iKndAfhankelijkOnder18 > 0)
					maxBeslagVrijeVoet = Vs.Parameter[44];
				else
					maxBeslagVrijeVoet = Vs.Parameter[43];
			}
			else
			{
				Vs.iVTLBFoutlocatie = 30;
				if (iKndAfhankelijkOnder18 > 0)
					maxBeslagVrijeVoet = Vs.Parameter[42];
				else
					maxBeslagVrijeVoet = Vs.Parameter[41];
			}

			// The margin is the protected total, minus the temporary housing correction, plus the
			// car costs, minus the norm total, with the cap applied first. For example, protected
			// total 1500, norm 1200 and cap 1400 give 1400 − 1200 = 200. Trunc drops the cents,
			// and negative results become 0 below.
			if (Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie + Vs.Uit.inkTotWerkAutoTotaal > maxBeslagVrijeVoet)
			{
				Vs.iVTLBFoutlocatie = 40;
				Vs.Uit.bvvMaxBeslagVrijeVoet = maxBeslagVrijeVoet;
				Vs.Uit.nomSchCorrBVVcompensatiekop = kFloat.Trunc(Vs.Uit.bvvMaxBeslagVrijeVoet - Vs.Uit.bvvTot95BijstandsnormAfdruk);
				Vs.Uit.nomParCorrBVVcompensatiekop = 0;
			}
			else
			{
				Vs.iVTLBFoutlocatie = 50;
				Vs.Uit.bvvMaxBeslagVrijeVoet = 0;
				Vs.Uit.nomSchCorrBVVcompensatiekop = kFloat.Trunc(Vs.Uit.bvvTotBeslagVrijeVoet - Vs.Uit.bvvWoonlastenCorrectie + Vs.Uit.inkTotWerkAutoTotaal - Vs.Uit.bvvTot95BijstandsnormAfdruk);
				Vs.Uit.nomParCorrBVVcompensatiekop = 0;
			}

			if (Vs.Uit.nomSchCorrBVVcompensatiekop < 0) Vs.Uit.nomSchCorrBVVcompensatiekop = 0;
			if (Vs.Uit.nomParCorrBVVcompensatiekop < 0) Vs.Uit.nomParCorrBVVcompensatiekop = 0;

			Vs.iVTLBFoutlocatie = 60;
			// Each factor is a person's share of protected amount plus car costs. For example, 900
			// + 100 against 1000 + 0 gives 0.5 and 0.5. When the total is zero, the factors set by
			// Inkomen remain.
			if (totBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal != 0)
			{
				rSchFactor = (Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.inkSchWerkAutoTotaal) / (totBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal);
				rParFactor = (Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.inkParWerkAutoTotaal) / (totBeslagVrijeVoet + Vs.Uit.inkTotWerkAutoTotaal);
			}
			else
				kLocalLog.Log("individuele lasten: bvvTotBeslagVrijeVoet + inkTotWerkAutoTotaal is nul!", false, true, false);

			// Computed only when at least one of the three corrections was requested. The debtor's
			// total minus the margin is divided with the new factors, so the two results together
			// equal that difference.
			if (Vs.Inv.algCorrBVVziektekosten == TJaNee.jnJa || Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa ||
				Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
			{
				Vs.iVTLBFoutlocatie = 70;
				kLocalLog.Log("individuele lasten naar rato Sch=" + rSchFactor.ToString() + " Par=" + rParFactor.ToString(), false, false, false);
				Vs.Uit.nomSchCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rSchFactor;
				Vs.Uit.nomParCorrBVVindividueleLasten = (Vs.Uit.nomSchCorrBVVtotaalCorrecties - Vs.Uit.nomSchCorrBVVcompensatiekop) * rParFactor;
			}
		}

		/// <summary>
		/// Extra correction when a person has reached pension age and is not in an institution. It
		/// is the pension-age 95% norm minus the regular 95% norm. The display fields are always
		/// filled; the correction itself is filled only when the input flag asks for it.
		/// </summary>
		private static void CorExtraPensioengerechtigd()
		{
			Vs.sVTLBFoutlocatie = "CorExtraPensioengerechtigd";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			Vs.Uit.nomSchCorrBVV95NormPGL = 0;
			Vs.Uit.nomSchCorrBVV95Norm = 0;
			Vs.Uit.nomSchCorrBVVPGL = 0;
			Vs.Uit.nomParCorrBVVPGL = 0;
			Vs.Uit.algBVVcorrPGL = TJaNee.jnNee;

			bool bPaarPensioengerechtigd = false;
			// Applies to a couple ("G" or "B") when at least one partner has reached pension age.
			if ((cGemeenGoed == "G" || cGemeenGoed == "B") && Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa)
				bPaarPensioengerechtigd = bPGL_schLeeftijd || bPGL_parLeeftijd;

			if (bPaarPensioengerechtigd)
			{
				Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
				kLocalLog.Log("Extra correctie pensioengerechtigd: paar minimaal 1 pensioengerechtigd", false, false, false);

				// Parameters 75 and 79 apply when one partner has reached pension age, and 74 and
				// 78 when both have. The result is taken at 95%. For example, 1100 × 0.95 = 1045
				// against a regular norm of 950 gives 95, or 47.5 each with factors of 0.5.
				Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[75] + Vs.Parameter[79];
				if (bPGL_schLeeftijd && bPGL_parLeeftijd)
					Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Parameter[74] + Vs.Parameter[78];
				Vs.Uit.nomSchCorrBVV95NormPGL = Vs.Uit.nomSchCorrBVV95NormPGL * 0.95;
				Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;

				if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
				{
					if (cGemeenGoed == "B" && bVerdeling)
					{
						Vs.iVTLBFoutlocatie = 10;
						Vs.Uit.nomSchCorrBVVPGL = (Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm) * rSchFactor;
						Vs.Uit.nomParCorrBVVPGL = (Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm) * rParFactor;
					}
					else
					{
						Vs.iVTLBFoutlocatie = 20;
						Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
						Vs.Uit.nomParCorrBVVPGL = 0;
					}
				}
			}

			// Single person ("O" or "A") of pension age: parameters 26 and 27 at 95% are compared
			// with the regular norm.
			if ((cGemeenGoed == "O" || cGemeenGoed == "A") && Vs.Inv.schOpgenomenInInrichting != TJaNee.jnJa && bPGL_schLeeftijd)
			{
				Vs.Uit.algBVVcorrPGL = Vs.Inv.algCorrBVVpgl;
				kLocalLog.Log("Extra correctie pensioengerechtigd: alleenstaande pensioengerechtigd", false, false, false);
				Vs.iVTLBFoutlocatie = 60;
				Vs.Uit.nomSchCorrBVV95NormPGL = (Vs.Parameter[26] + Vs.Parameter[27]) * 95 / 100.0;
				Vs.Uit.nomSchCorrBVV95Norm = Vs.Uit.bvvSch95Bijstandsnorm;
				if (Vs.Inv.algCorrBVVpgl == TJaNee.jnJa)
					Vs.Uit.nomSchCorrBVVPGL = Vs.Uit.nomSchCorrBVV95NormPGL - Vs.Uit.nomSchCorrBVV95Norm;
			}
		}

		/// <summary>
		/// Copies each person's net income to the output and derives the holiday allowance unless
		/// it was entered by hand. It builds the totals for the arrangement and for the split,
		/// copies the gross amounts, and sets the first split factors.
		/// </summary>
		private static void Inkomen()
		{
			Vs.sVTLBFoutlocatie = "Inkomen";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			double vakantiegeldGrondslag;

			// schuldenaar
			Vs.Uit.inkSchWerk = Vs.Inv.schInkWerkEx.Netto;
			Vs.Uit.inkSchUitkeringAOW = Vs.Inv.schInkAOWEx.Netto;
			Vs.Uit.inkSchUitkeringANW = Vs.Inv.schInkANWEx.Netto;
			Vs.Uit.inkSchUitkeringWW = Vs.Inv.schInkWWEx.Netto;
			Vs.Uit.inkSchUitkeringWWB = Vs.Inv.schInkWWBEx.Netto;
			Vs.Uit.inkSchUitkeringWAO = Vs.Inv.schInkWAOEx.Netto;
			Vs.Uit.inkSchUitkeringOverig = Vs.Inv.schInkUitkeringOverigeEx.Netto;
			Vs.Uit.inkSchAndereInkomensVT = Vs.Inv.schInkNettoOverigeVTEx.Netto;

			// The holiday allowance base is the sum of the incomes that carry holiday pay, scaled
			// up to include the allowance. For example, parameter 114 = 8 and a sum of 920 give
			// 920 / 92 × 100 = 1000, so the allowance is 0.08 × 1000 = 80.
			vakantiegeldGrondslag = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW +
				Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
			vakantiegeldGrondslag = vakantiegeldGrondslag / (100 - Vs.Parameter[114]) * 100;

			// A positive hand-entered amount replaces the calculated holiday allowance.
			// VrijTeLaten recomputes its base from this amount.
			if (Vs.Inv.schInkHandmatigeInvoerVT > 0)
				Vs.Uit.inkSchVakantiegeld = Vs.Inv.schInkHandmatigeInvoerVT;
			else
				Vs.Uit.inkSchVakantiegeld = cVakGeldParam * vakantiegeldGrondslag;

			Vs.Uit.inkSchWerkZonderAfzVG = Vs.Inv.schInkWerkZonderAfzVGEx.Netto;
			Vs.Uit.inkSchUitkeringZW = Vs.Inv.schInkZWEx.Netto;
			Vs.Uit.inkSchPensioen = Vs.Inv.schInkPensioenEx.Netto;
			Vs.Uit.inkSchOverigeNettoZonderAfzVG = Vs.Inv.schInkOverigeNettoZonderAfzVGEx.Netto;
			Vs.Uit.inkSchOverige = Vs.Inv.schInkLoonbestanddelenEx.Netto;
			Vs.Uit.inkSchTegemoetAutokosten = Vs.Inv.schInkTegemoetReiskosten;
			Vs.Uit.inkSchHeffingskortingen = Vs.Inv.schInkHeffingskortingen;
			Vs.Uit.inkSchBelastingteruggaven = Vs.Inv.schInkBelastingteruggaven;
			Vs.Uit.inkSchGeschatteEindejaarsuitkering = Vs.Inv.schInkGeschatteEindejaarsuitkering;
			Vs.Uit.inkSchAlimentatie = Vs.Inv.schInkPartnerAlimentatieEx.Netto;
			Vs.Uit.inkSchKinderalimentatie = Vs.Inv.schInkKinderAlimentatie;

			Vs.iVTLBFoutlocatie = 20;
			Vs.Uit.inkSchOnderverhuur = Vs.Inv.schInkOnderverhuur;
			Vs.Uit.inkSchTegemoetInwonenden = Vs.Inv.schInkTegemoetInwonenden;
			Vs.Uit.inkSchAndereInkomens = Vs.Inv.schInkNettoOverige;
			Vs.Uit.inkSchThuiswerkvergoeding = Vs.Inv.schInkThuiswerkvergoeding;
			Vs.Uit.inkSchRepresentatiekostenvergoeding = Vs.Inv.schInkRepresentatiekostenvergoeding;
			// This allowance is a fixed amount, parameter 70, whenever the flag is set, whatever
			// amount was entered.
			if (Vs.Inv.schInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
				Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
			else
				Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs = 0;
			Vs.Uit.inkSchOverigNietVoorBvv = Vs.Inv.schInkOverigNietVoorBvv;

			// Rounds the separate parts before they are added up, so each total is a sum of
			// amounts already rounded to cents.
			RondAllesAf();

			Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW +
				Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT +
				Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen + Vs.Uit.inkSchOverigeNettoZonderAfzVG +
				Vs.Uit.inkSchOverige + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen + Vs.Uit.inkSchBelastingteruggaven +
				Vs.Uit.inkSchKinderalimentatie + Vs.Uit.inkSchGeschatteEindejaarsuitkering + Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur +
				Vs.Uit.inkSchTegemoetInwonenden + Vs.Uit.inkSchAndereInkomens + Vs.Uit.inkSchThuiswerkvergoeding +
				Vs.Uit.inkSchRepresentatiekostenvergoeding + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs + Vs.Uit.inkSchOverigNietVoorBvv;

			// The debtor's car addition amount counts only with a partner. The partner total
			// further down always includes the partner's own amount.
			if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
				Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Inv.schInkNettoNadeelBijtellingAutoBedrag;

			Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkSchVakantiegeld;
			Vs.Uit.inkSchAftrekAuto = Vs.Uit.inkSchTegemoetAutokosten;
			// The total for the split subtracts the travel allowance. It also decides below
			// whether the first factors become 0.5 each.
			Vs.Uit.inkSchTotaalVoorVerdeling = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.inkSchAftrekAuto;
			// Car costs on work income, kept outside the totals, are later used by
			// CorIndividueleLasten for its factors and cap.
			Vs.Uit.inkSchWerkAutoTotaal = Vs.Inv.schInkWerkEx.Auto + Vs.Inv.schInkWerkZonderAfzVGEx.Auto;

			Vs.Uit.inkSchWerkBruto = Vs.Inv.schInkWerk;
			Vs.Uit.inkSchUitkeringWWBruto = Vs.Inv.schInkWW;
			Vs.Uit.inkSchUitkeringAOWBruto = Vs.Inv.schInkAOW;
			Vs.Uit.inkSchUitkeringANWBruto = Vs.Inv.schInkANW;
			Vs.Uit.inkSchUitkeringWWBBruto = Vs.Inv.schInkWWB;
			Vs.Uit.inkSchUitkeringWAOBruto = Vs.Inv.schInkWAO;
			Vs.Uit.inkSchUitkeringOverigBruto = Vs.Inv.schInkUitkeringOverige;
			Vs.Uit.inkSchAndereInkomensVTBruto = Vs.Inv.schInkNettoOverigeVT;
			Vs.Uit.inkSchWerkZonderAfzVGBruto = Vs.Inv.schInkWerkZonderAfzVG;
			Vs.Uit.inkSchUitkeringZWBruto = Vs.Inv.schInkZW;
			Vs.Uit.inkSchPensioenBruto = Vs.Inv.schInkPensioen;
			Vs.Uit.inkSchOverigeNettoZonderAfzVGBruto = Vs.Inv.schInkOverigeNettoZonderAfzVG;
			Vs.Uit.inkSchOverigeBruto = Vs.Inv.schInkLoonbestanddelen;
			Vs.Uit.inkSchAlimentatieBruto = Vs.Inv.schInkPartnerAlimentatie;

			// partner
			if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
			{
				Vs.iVTLBFoutlocatie = 30;
				Vs.Uit.inkParWerk = Vs.Inv.parInkWerkEx.Netto;
				Vs.Uit.inkParUitkeringAOW = Vs.Inv.parInkAOWEx.Netto;
				Vs.Uit.inkParUitkeringANW = Vs.Inv.parInkANWEx.Netto;
				Vs.Uit.inkParUitkeringWW = Vs.Inv.parInkWWEx.Netto;
				Vs.Uit.inkParUitkeringWWB = Vs.Inv.parInkWWBEx.Netto;
				Vs.Uit.inkParUitkeringWAO = Vs.Inv.parInkWAOEx.Netto;
				Vs.Uit.inkParUitkeringOverig = Vs.Inv.parInkUitkeringOverigeEx.Netto;
				Vs.Uit.inkParAndereInkomensVT = Vs.Inv.parInkNettoOverigeVTEx.Netto;

				vakantiegeldGrondslag = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW +
					Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
				vakantiegeldGrondslag = vakantiegeldGrondslag / (100 - Vs.Parameter[114]) * 100;

				if (Vs.Inv.parInkHandmatigeInvoerVT > 0)
					Vs.Uit.inkParVakantiegeld = Vs.Inv.parInkHandmatigeInvoerVT;
				else
					Vs.Uit.inkParVakantiegeld = cVakGeldParam * vakantiegeldGrondslag;

				Vs.Uit.inkParWerkZonderAfzVG = Vs.Inv.parInkWerkZonderAfzVGEx.Netto;
				Vs.Uit.inkParUitkeringZW = Vs.Inv.parInkZWEx.Netto;
				Vs.Uit.inkParPensioen = Vs.Inv.parInkPensioenEx.Netto;
				Vs.Uit.inkParOverigeNettoZonderAfzVG = Vs.Inv.parInkOverigeNettoZonderAfzVGEx.Netto;
				Vs.Uit.inkParOverige = Vs.Inv.parInkLoonbestanddelenEx.Netto;
				Vs.Uit.inkParTegemoetAutokosten = Vs.Inv.parInkTegemoetReiskosten;
				Vs.Uit.inkParHeffingskortingen = Vs.Inv.parInkHeffingskortingen;
				Vs.Uit.inkParBelastingteruggaven = Vs.Inv.parInkBelastingteruggaven;
				Vs.Uit.inkParGeschatteEindejaarsuitkering = Vs.Inv.parInkGeschatteEindejaarsuitkering;
				Vs.Uit.inkParAlimentatie = Vs.Inv.parInkPartnerAlimentatieEx.Netto;
				Vs.Uit.inkParKinderalimentatie = Vs.Inv.parInkKinderAlimentatie;

				Vs.iVTLBFoutlocatie = 50;
				Vs.Uit.inkParOnderverhuur = Vs.Inv.parInkOnderverhuur;
				Vs.Uit.inkParTegemoetInwonenden = Vs.Inv.parInkTegemoetInwonenden;
				Vs.Uit.inkParAndereInkomens = Vs.Inv.parInkNettoOverige;
				Vs.Uit.inkParThuiswerkvergoeding = Vs.Inv.parInkThuiswerkvergoeding;
				Vs.Uit.inkParRepresentatiekostenvergoeding = Vs.Inv.parInkRepresentatiekostenvergoeding;
				if (Vs.Inv.parInkVergoedingVrachtwagenChauffeurs == TJaNee.jnJa)
					Vs.Uit.inkParVergoedingVrachtwagenChauffeurs = Vs.Parameter[70];
				else
					Vs.Uit.inkParVergoedingVrachtwagenChauffeurs = 0;
				Vs.Uit.inkParOverigNietVoorBvv = Vs.Inv.parInkOverigNietVoorBvv;

				RondAllesAf();

				Vs.Uit.inkParTotaalVoorRegelingExVT = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW +
					Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT +
					Vs.Uit.inkParWerkZonderAfzVG + Vs.Uit.inkParUitkeringZW + Vs.Uit.inkParPensioen + Vs.Uit.inkParOverigeNettoZonderAfzVG +
					Vs.Uit.inkParOverige + Vs.Uit.inkParTegemoetAutokosten + Vs.Uit.inkParHeffingskortingen + Vs.Uit.inkParBelastingteruggaven +
					Vs.Uit.inkParKinderalimentatie + Vs.Uit.inkParGeschatteEindejaarsuitkering + Vs.Uit.inkParAlimentatie + Vs.Uit.inkParOnderverhuur +
					Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens + Vs.Uit.inkParThuiswerkvergoeding +
					Vs.Uit.inkParRepresentatiekostenvergoeding + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs +
					Vs.Inv.parInkNettoNadeelBijtellingAutoBedrag + Vs.Uit.inkParOverigNietVoorBvv;

				Vs.Uit.inkParTotaalVoorRegeling = Vs.Uit.inkParTotaalVoorRegelingExVT + Vs.Uit.inkParVakantiegeld;
				Vs.Uit.inkParAftrekAuto = Vs.Uit.inkParTegemoetAutokosten;
				Vs.Uit.inkParTotaalVoorVerdeling = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.inkParAftrekAuto;
				Vs.Uit.inkParWerkAutoTotaal = Vs.Inv.parInkWerkEx.Auto + Vs.Inv.parInkWerkZonderAfzVGEx.Auto;

				Vs.Uit.inkParWerkBruto = Vs.Inv.parInkWerk;
				Vs.Uit.inkParUitkeringWWBruto = Vs.Inv.parInkWW;
				Vs.Uit.inkParUitkeringAOWBruto = Vs.Inv.parInkAOW;
				Vs.Uit.inkParUitkeringANWBruto = Vs.Inv.parInkANW;
				Vs.Uit.inkParUitkeringWWBBruto = Vs.Inv.parInkWWB;
				Vs.Uit.inkParUitkeringWAOBruto = Vs.Inv.parInkWAO;
				Vs.Uit.inkParUitkeringOverigBruto = Vs.Inv.parInkUitkeringOverige;
				Vs.Uit.inkParAndereInkomensVTBruto = Vs.Inv.parInkNettoOverigeVT;
				Vs.Uit.inkParWerkZonderAfzVGBruto = Vs.Inv.parInkWerkZonderAfzVG;
				Vs.Uit.inkParUitkeringZWBruto = Vs.Inv.parInkZW;
				Vs.Uit.inkParPensioenBruto = Vs.Inv.parInkPensioen;
				Vs.Uit.inkParOverigeNettoZonderAfzVGBruto = Vs.Inv.parInkOverigeNettoZonderAfzVG;
				Vs.Uit.inkParOverigeBruto = Vs.Inv.parInkLoonbestanddelen;
				Vs.Uit.inkParAlimentatieBruto = Vs.Inv.parInkPartnerAlimentatie;
			}

			Vs.iVTLBFoutlocatie = 60;
			// First factors: half each when the combined income for the split is positive,
			// otherwise everything goes to the debtor. CorIndividueleLasten replaces them later.
			rSchFactor = 1.0;
			rParFactor = 0.0;
			if (Vs.Uit.inkSchTotaalVoorVerdeling + Vs.Uit.inkParTotaalVoorVerdeling > 0)
			{
				Vs.iVTLBFoutlocatie = 70;
				rSchFactor = 0.5;
				rParFactor = 0.5;
			}

			// Under community of goods, the partner's totals move to the debtor and the partner
			// totals become 0, so the joint total equals the debtor total.
			if (cGemeenGoed == "G")
			{
				Vs.Uit.inkSchTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling + Vs.Uit.inkParTotaalVoorRegeling;
				Vs.Uit.inkSchTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkParTotaalVoorRegelingExVT;
				Vs.Uit.inkParTotaalVoorRegeling = 0;
				Vs.Uit.inkParTotaalVoorRegelingExVT = 0;
				Vs.Uit.inkGezTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling + Vs.Uit.inkParTotaalVoorRegeling;
				Vs.Uit.inkGezTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT + Vs.Uit.inkParTotaalVoorRegelingExVT;
			}
			else
			{
				Vs.Uit.inkGezTotaalVoorRegeling = Vs.Uit.inkSchTotaalVoorRegeling;
				Vs.Uit.inkGezTotaalVoorRegelingExVT = Vs.Uit.inkSchTotaalVoorRegelingExVT;
			}
		}

		/// <summary>
		/// Housing cost correction: housing costs, limited by age, minus a minimum housing cost
		/// that depends on household and pension age, minus housing allowance for tenants. It is
		/// only applied when requested and when nobody is in an institution. The figures are
		/// reported on the debtor side.
		/// </summary>
		private static void CorWoonlasten()
		{
			Vs.sVTLBFoutlocatie = "CorWoonlasten";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			int aantalPersonen = 1;
			bool bMetPartner = false;
			double woonlasten = 0;
			double serviceKosten = 0;
			double minNormhuur = 0;
			double huurtoeslag = 0;
			double eigenwoningforfait = 0;
			double correctie = 0;

			Vs.Uit.bvvSchVerhogWKCorrectie = 0;
			Vs.Uit.bvvParVerhogWKCorrectie = 0;
			Vs.Uit.algBVVcorrWoonlasten = Vs.Inv.algCorrBVVwoonlasten;

			Vs.LocalLog("Correctie individuele lasten - Correctie woonlasten", false);

			// The household size counts the debtor, each resident child and the partner if
			// present. Only a size of 1 against more than 1 affects the choice of minimum.
			aantalPersonen += Vs.Inv.kndInwonendAantal;
			if (Vs.Inv.schPartnerAanwezig == TJaNee.jnJa)
			{
				aantalPersonen++;
				bMetPartner = true;
			}

			Vs.Uit.bvvAlgMaxServiceKosten = Vs.Parameter[115];
			if (Vs.Inv.algUitgServiceKosten > Vs.Parameter[115])
				serviceKosten = Vs.Parameter[115];
			else
				serviceKosten = Vs.Inv.algUitgServiceKosten;

			// A single pension-age person uses parameter 106, other single people use 105. A
			// couple where both have reached pension age uses 107. Every other larger household
			// uses 105.
			if (aantalPersonen == 1 && bPGL_schLeeftijd)
				minNormhuur = Vs.Parameter[106];
			if (aantalPersonen == 1 && !bPGL_schLeeftijd)
				minNormhuur = Vs.Parameter[105];
			if (aantalPersonen > 1)
			{
				Vs.iVTLBFoutlocatie = 25;
				if (bMetPartner)
				{
					if (bPGL_schLeeftijd && bPGL_parLeeftijd)
						minNormhuur = Vs.Parameter[107];
					else
						minNormhuur = Vs.Parameter[105];
				}
				else
					minNormhuur = Vs.Parameter[105];
			}

			// Tenant: rent plus service costs (limited to parameter 115), then capped by age. For
			// example, 700 + 50 = 750 with the minimum at 250 and allowances at 200 gives a
			// correction of 300.
			if (Vs.Inv.algUitgHuur > 0)
			{
				Vs.iVTLBFoutlocatie = 40;
				woonlasten = Vs.Inv.algUitgHuur + serviceKosten;
				Vs.Uit.bvvSchVerhogWKHuur = woonlasten;

				Vs.iVTLBFoutlocatie = 42;
				if (Vs.Uit.schLeeftijd < chkLeeftijd21)
				{
					if (woonlasten > Vs.Parameter[88]) woonlasten = Vs.Parameter[88];
				}
				else
				{
					if (woonlasten > Vs.Parameter[87]) woonlasten = Vs.Parameter[87];
				}
				Vs.Uit.bvvSchVerhogWKHuurMax = woonlasten;

				Vs.iVTLBFoutlocatie = 44;
				// Housing allowances of both partners are subtracted, because the correction is
				// reported on the debtor side only.
				huurtoeslag = Vs.Inv.schInkHuurtoeslag + Vs.Inv.parInkHuurtoeslag;
				Vs.Uit.bvvParVerhogWKHuur = 0;
				Vs.Uit.bvvSchVerhogWKHuurtoeslag = huurtoeslag;
				Vs.Uit.bvvParVerhogWKHuurtoeslag = 0;
				correctie = woonlasten - minNormhuur - huurtoeslag;
			}
			else
			{
				Vs.iVTLBFoutlocatie = 50;
				eigenwoningforfait = Vs.Inv.algUitgWOZWaarde * Vs.Parameter[117] / 100;
				woonlasten = Vs.Inv.algUitgHypotheek_Erfpacht + eigenwoningforfait;
				Vs.Uit.bvvSchVerhogWKEWWOZWaarde = Vs.Inv.algUitgWOZWaarde;
				Vs.Uit.bvvSchVerhogWKEWPercentage = Vs.Parameter[117];
				Vs.Uit.bvvSchVerhogWKEWOverig = eigenwoningforfait;
				Vs.Uit.bvvSchVerhogWKHypotheek = woonlasten;

				Vs.iVTLBFoutlocatie = 51;
				if (Vs.Uit.schLeeftijd < chkLeeftijd21)
				{
					if (woonlasten > Vs.Parameter[88]) woonlasten = Vs.Parameter[88];
				}
				else
				{
					if (woonlasten > Vs.Parameter[87]) woonlasten = Vs.Parameter[87];
				}
				Vs.Uit.bvvSchVerhogWKHypotheekMax = woonlasten;
				serviceKosten = eigenwoningforfait;
				correctie = woonlasten - minNormhuur;
			}

			Vs.iVTLBFoutlocatie = 55;
			Vs.Uit.bvvSchVerhogWKServiceKosten = serviceKosten;
			Vs.Uit.bvvParVerhogWKServiceKosten = 0;
			Vs.Uit.bvvSchVerhogWKMinNormhuur = minNormhuur;
			Vs.Uit.bvvParVerhogWKMinNormhuur = 0;

			// Requested, but someone is in an institution: the correction is 0 and the output flag
			// is switched to no, so the report shows it was not applied. Negative corrections are
			// not raised to zero.
			if (Vs.Inv.algCorrBVVwoonlasten == TJaNee.jnJa)
			{
				if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa || Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
				{
					Vs.LocalLog("Correctie individuele lasten - Geen correctie woonlasten vanwege schuldenaar of eventuele partner in een inrichting)", false);
					Vs.Uit.bvvSchVerhogWKCorrectie = 0;
					Vs.Uit.bvvParVerhogWKCorrectie = 0;
					Vs.Uit.algBVVcorrWoonlasten = TJaNee.jnNee;
				}
				else
				{
					Vs.Uit.bvvSchVerhogWKCorrectie = correctie;
					Vs.Uit.bvvParVerhogWKCorrectie = 0;
				}
			}

			Vs.iVTLBFoutlocatie = 60;
			if ((cGemeenGoed == "B") && (bVerdeling) && (Vs.Inv.parInkomenBekend == TJaNee.jnNee))
			{
				Vs.Uit.bvvSchVerhogWKCorrectie = 0;
				Vs.Uit.bvvParVerhogWKCorrectie = 0;
			}
		}

		/// <summary>
		/// Computes the child budget the household could receive, compares it with the budget
		/// received by both partners, and stores the difference as a correction on the debtor.
		/// Nothing happens when no child is younger than 18.
		/// </summary>
		private static void CorKindGebondenbudget()
		{
			Vs.sVTLBFoutlocatie = "CorKindGebondenbudget";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			double leeftijdsBudget = 0;
			double cKindBudget = 0;
			double ontvangen = 0;
			double correctie = 0;
			int leeftijd = 0;
			int kindNr = 0;
			int beginMaand = 0;
			int eindeMaand = 0;
			int geboortedatum = 0;
			int verjaardag = 0;
			int jaar = 0;
			int maand = 0;
			int dag = 0;
			bool bTelt = false;

			Vs.Uit.nomSchKindBudgetCorrectie = 0;
			Vs.Uit.nomParKindBudgetCorrectie = 0;
			Vs.Uit.algBVVcorrKindgebondenbudget = Vs.Inv.algCorrBVVkindgebondenbudget;

			if (bKindOnder18)
			{
				Vs.LocalLog("Correctie individuele lasten - Correctie kindgebonden budget", false);

				leeftijdsBudget = 0;
				cKindBudget = 0;
				kindNr = 0;
				for (int kind = 1; kind <= Vs.Inv.kndInwonendAantal; kind++)
				{
					// The birth date is moved to the first of its month, so ages are counted in
					// whole months. The birthday in the calculation year and the first and last
					// day of the calculation month decide the cases at ages 0, 12, 16 and 18.
					geboortedatum = Vs.Kinders[kind - 1].GeboorteDatum;
					jaar = kDatumTijd.GeefJaar(geboortedatum);
					maand = kDatumTijd.GeefMaand(geboortedatum);
					dag = kDatumTijd.GeefDag(geboortedatum);
					geboortedatum = kDatumTijd.GeefDatum(jaar, maand, 1);

					jaar = kDatumTijd.GeefJaar(Vs.iGewensteBerekeningsDatum);
					verjaardag = kDatumTijd.GeefDatum(jaar, maand, dag);
					maand = kDatumTijd.GeefMaand(Vs.iGewensteBerekeningsDatum);
					eindeMaand = kDatumTijd.GeefDatum(jaar, maand, kDatumTijd.DagenInMaand(maand, jaar));
					beginMaand = kDatumTijd.GeefDatum(jaar, maand, 1);

					leeftijd = VTLBFuncties.Leeftijd(geboortedatum, Vs.iGewensteBerekeningsDatum);
					Vs.LocalLog("KGB Kind#" + (kindNr + 1).ToString() + " Geboren op " + kConv.DatumToStr(Vs.Kinders[kind - 1].GeboorteDatum) +
						" Leeftijd=" + leeftijd.ToString() + " Volgende kalendermaand=" + kConv.DatumToStr(eindeMaand) + ".", false);

					// A child counts up to age 18, except a child born in the calculation month,
					// and an 18-year-old whose birthday does not fall in the calculation month.
					if (leeftijd <= 18)
					{
						bTelt = true;
						if (leeftijd == 0 && geboortedatum == beginMaand)
						{
							bTelt = false;
							Vs.LocalLog("geboren in huidige maand.", false);
						}
						if (leeftijd == 18 && (verjaardag < beginMaand || verjaardag > eindeMaand))
						{
							bTelt = false;
							Vs.LocalLog("voor huidige maand al 18 geworden.", false);
						}

						if (bTelt)
						{
							// The first four counted children take parameters 162 to 165 in order;
							// each further child takes parameter 166. kindNr counts only children
							// that count, so a skipped child does not use up a position.
							if (kindNr < 4)
								cKindBudget += Vs.Parameter[162 + kindNr];
							else
								cKindBudget += Vs.Parameter[166];

							// The age supplement starts at 12, but a child who turns 12 in the
							// calculation month does not get it yet. From 16 on (on the same
							// terms) parameter 168 is used instead of 167.
							if (leeftijd > 12 || (leeftijd == 12 && (verjaardag < beginMaand || verjaardag > eindeMaand)))
							{
								Vs.LocalLog("Ouder dan 12 of al voor huidige maand 12 geworden.", false);
								if (leeftijd > 16 || (leeftijd == 16 && (verjaardag < beginMaand || verjaardag > eindeMaand)))
								{
									leeftijdsBudget += Vs.Parameter[168];
									Vs.LocalLog("Ouder dan 16 of al voor huidige maand 16 geworden.", false);
								}
								else
									leeftijdsBudget += Vs.Parameter[167];
							}
							kindNr++;
						}
					}
				}

				// A single parent ("O") who is not marked as an allowance partner, with a positive
				// budget, also gets parameter 159.
				if (cGemeenGoed == "O" && Vs.Inv.schToeslagPartners != TJaNee.jnJa && cKindBudget + leeftijdsBudget > 0)
					cKindBudget = cKindBudget + leeftijdsBudget + Vs.Parameter[159];
				else
					cKindBudget += leeftijdsBudget;

				Vs.LocalLog("CorKinderOpvang cKindBudget=" + cKindBudget.ToString(), false);
				// A fractional budget is rounded up to the next whole euro. For example, 123.40
				// becomes 124.
				if (kFloat.Frac(cKindBudget) > 0)
					cKindBudget = (int)(cKindBudget + 1);
				Vs.LocalLog("CorKinderOpvang cKindBudget afgerond=" + cKindBudget.ToString(), false);

				ontvangen = Vs.Inv.schInkKindBudget + Vs.Inv.parInkKindBudget;
				// The correction can be negative when more was received than calculated, and it is
				// not raised to zero here.
				correctie = cKindBudget - ontvangen;

				if (cGemeenGoed == "B" && bVerdeling)
				{
					Vs.Uit.nomSchKindBudgetMaximaal = cKindBudget;
					Vs.Uit.nomSchKindBudgetOntvangen = ontvangen;
					if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
					{
						Vs.Uit.nomSchKindBudgetCorrectie = correctie;
						Vs.Uit.nomParKindBudgetCorrectie = 0;
					}
					// With an unknown partner income in the split case, the correction is set back
					// to zero after being computed.
					if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
					{
						Vs.Uit.nomSchKindBudgetCorrectie = 0;
						Vs.Uit.nomParKindBudgetCorrectie = 0;
					}
				}
				else
				{
					Vs.Uit.nomSchKindBudgetMaximaal = cKindBudget;
					Vs.Uit.nomSchKindBudgetOntvangen = ontvangen;
					if (Vs.Inv.algCorrBVVkindgebondenbudget == TJaNee.jnJa)
					{
						Vs.Uit.nomSchKindBudgetCorrectie = correctie;
						Vs.Uit.nomParKindBudgetCorrectie = 0;
					}
				}
			}
		}

		/// <summary>
		/// Childcare correction when childcare is needed: the debtor's costs minus all four
		/// childcare allowances of both partners. In the split case it is divided with the factors;
		/// otherwise it goes to the debtor. The result is raised to zero if negative.
		/// </summary>
		private static void CorKinderOpvang()
		{
			Vs.sVTLBFoutlocatie = "CorKinderOpvang";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			if (Vs.Inv.schUitgKinderopvangNoodzaak == TJaNee.jnJa)
			{
				Vs.Uit.nomSchKinderopvangTotaleKosten = Vs.Inv.schUitgKinderopvangKosten;
				Vs.Uit.nomParKinderopvangTotaleKosten = 0;
				Vs.Uit.nomSchKinderOpvangTegemoetkoming = Vs.Inv.schInkKinderopvangtoeslag + Vs.Inv.parInkKinderopvangtoeslag +
					(Vs.Inv.schInkKinderopvangtoeslagRijk + Vs.Inv.parInkKinderopvangtoeslagRijk);
				Vs.Uit.nomParKinderOpvangTegemoetkoming = 0;

				Vs.iVTLBFoutlocatie = 10;
				if (cGemeenGoed == "B" && bVerdeling)
				{
					Vs.iVTLBFoutlocatie = 21;
					Vs.Uit.nomSchKinderopvangCorrectie = (Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming) * rSchFactor;
					Vs.Uit.nomParKinderopvangCorrectie = (Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming) * rParFactor;
				}
				else
				{
					Vs.iVTLBFoutlocatie = 30;
					Vs.Uit.nomSchKinderopvangCorrectie = Vs.Uit.nomSchKinderopvangTotaleKosten - Vs.Uit.nomSchKinderOpvangTegemoetkoming;
					Vs.Uit.nomParKinderopvangCorrectie = 0;
				}
			}

			if ((cGemeenGoed == "B") && (bVerdeling) && (Vs.Inv.parInkomenBekend == TJaNee.jnNee))
			{
				Vs.Uit.nomSchKinderopvangCorrectie = 0;
				Vs.Uit.nomParKinderopvangCorrectie = 0;
			}

			if (Vs.Uit.nomSchKinderopvangCorrectie < 0) Vs.Uit.nomSchKinderopvangCorrectie = 0;
			if (Vs.Uit.nomParKinderopvangCorrectie < 0) Vs.Uit.nomParKinderopvangCorrectie = 0;
		}

		/// <summary>
		/// Adds the nominal parts for each person: reservation and work allowances, the housing
		/// correction, own risk, travel, childcare, study, alimony, other corrections, the
		/// protected budget and the individual and pension-age corrections. When the partners split
		/// and are in the arrangement together, costs are moved from a person without room to the
		/// other.
		/// </summary>
		private static void NominaalBedrag()
		{
			Vs.sVTLBFoutlocatie = "NominaalBedrag";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			int iParameterNr;
			double schLasten = 0;
			double parLasten = 0;
			double parRuimte = 0;
			double parOverheveling = 0;
			double schRuimte = 0;
			double schOverheveling = 0;

			// The nominal housing correction from BeslagVrijeVoet is divided with the factors in
			// the split case and goes to the debtor otherwise.
			if (cGemeenGoed == "B" && bVerdeling)
			{
				Vs.Uit.nomSchWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal * rSchFactor;
				Vs.Uit.nomParWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal * rParFactor;
			}
			else
			{
				Vs.Uit.nomSchWoonkostMaxHuurtoeslag = cWoonkostenCorrectieNominaal;
				Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
			}

			// reserveringstoeslag
			Vs.Uit.nomSchReserveringstoeslag = 0;
			Vs.Uit.nomParReserveringstoeslag = 0;

			// The reservation allowance uses parameter 83 when both are in an institution and
			// parameter 82 otherwise. In the split case each person in an institution gets one
			// sixth of it, halved. For example, a parameter value of 600 gives 50 each.
			if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa && Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
				iParameterNr = 83;
			else
				iParameterNr = 82;

			if (cGemeenGoed == "B" && bVerdeling)
			{
				Vs.iVTLBFoutlocatie = 10;
				if (!bSamenInRegeling)
				{
					Vs.iVTLBFoutlocatie = 12;
					if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
						Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iParameterNr] / 6 / 2;
					if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
						Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[iParameterNr] / 6 / 2;
				}
				else
				{
					Vs.iVTLBFoutlocatie = 14;
					if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
						Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iParameterNr] / 6 / 2;
					if (Vs.Inv.parOpgenomenInInrichting == TJaNee.jnJa)
						Vs.Uit.nomParReserveringstoeslag = Vs.Parameter[iParameterNr] / 6 / 2;
				}
			}
			else
			{
				// Without a split, only a debtor in an institution gets the allowance: one sixth
				// of the chosen parameter under "G", and one sixth of parameter 82 in every other
				// case.
				Vs.iVTLBFoutlocatie = 20;
				if (Vs.Inv.schOpgenomenInInrichting == TJaNee.jnJa)
				{
					if (cGemeenGoed == "G")
						Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[iParameterNr] / 6;
					else
						Vs.Uit.nomSchReserveringstoeslag = Vs.Parameter[82] / 6;
				}
			}

			// arbeidstoeslag
			if (bSchWerk || bParWerk)
			{
				Vs.iVTLBFoutlocatie = 30;
				if (cGemeenGoed == "B" && bVerdeling)
				{
					Vs.iVTLBFoutlocatie = 32;
					if (bSchWerk && bParWerk)
					{
						Vs.iVTLBFoutlocatie = 38;
						Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
						Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
					}
					if (bSchWerk && !bParWerk)
						Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
					if (!bSchWerk && bParWerk)
						Vs.Uit.nomParArbeidstoeslag = Vs.Parameter[69];
				}
				else
				{
					Vs.iVTLBFoutlocatie = 50;
					if (bSchWerk)
						Vs.Uit.nomSchArbeidstoeslag = Vs.Parameter[69];
					if (cGemeenGoed == "G" && bParWerk)
						Vs.Uit.nomSchArbeidstoeslag = Vs.Uit.nomSchArbeidstoeslag + Vs.Parameter[69];
				}
			}

			Vs.iVTLBFoutlocatie = 60;
			// The housing correction above the maximum is only kept when the input asks for it.
			if (Vs.Inv.algUitgCorrWoonkostenBovenMax != TJaNee.jnJa)
			{
				Vs.Uit.nomSchWoonkostMaxHuurtoeslag = 0;
				Vs.Uit.nomParWoonkostMaxHuurtoeslag = 0;
			}

			if (cGemeenGoed == "B" && bVerdeling)
			{
				Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten;
				Vs.Uit.nomParAutoReiskostAndere = Vs.Inv.parUitgAndereReiskosten;
			}
			else
			{
				Vs.Uit.nomSchAutoReiskostAndere = Vs.Inv.schUitgAndereReiskosten + Vs.Inv.parUitgAndereReiskosten;
				Vs.Uit.nomParAutoReiskostAndere = 0;
			}

			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);

			Vs.iVTLBFoutlocatie = 70;
			// The amount below the housing minimum is subtracted; all other parts are added. The
			// result can be negative, which VrijTeLaten handles by keeping at least the protected
			// amount.
			Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchArbeidstoeslag + Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw +
				Vs.Uit.nomSchWoonkostMaxHuurtoeslag - Vs.Uit.nomSchWoonkostenOnderMinimum + Vs.Uit.nomSchAutoReiskostForfait +
				Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere + Vs.Uit.nomSchKinderopvangCorrectie +
				Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchAlimentatieCorrectie + Vs.Uit.nomSchOverigeCorrecties +
				Vs.Uit.nomSchBeschermBudgetCorrectie + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL +
				Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;

			Vs.iVTLBFoutlocatie = 80;
			Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParArbeidstoeslag + Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw +
				Vs.Uit.nomParWoonkostMaxHuurtoeslag - Vs.Uit.nomParWoonkostenOnderMinimum + Vs.Uit.nomParAutoReiskostForfait +
				Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere + Vs.Uit.nomParKinderopvangCorrectie +
				Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParAlimentatieCorrectie + Vs.Uit.nomParOverigeCorrecties +
				Vs.Uit.nomParBeschermBudgetCorrectie + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL +
				Vs.Uit.nomParGezamenlijkeOverigeCorrecties;

			// overheveling tussen schuldenaar en partner
			Vs.iVTLBFoutlocatie = 100;
			Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnNee;
			// The deductions already hold the protected amounts from BeslagVrijeVoet; here every
			// nominal part is added to them. What remains of each income decides whether a
			// transfer is needed.
			if (bVerdeling && bSamenInRegeling)
			{
				Vs.iVTLBFoutlocatie = 110;
				Vs.iVTLBFoutlocatie = 120;
				cSchAftrekVanInkomen += Vs.Uit.nomSchArbeidstoeslag;
				cParAftrekVanInkomen += Vs.Uit.nomParArbeidstoeslag;
				Vs.iVTLBFoutlocatie = 125;
				cSchAftrekVanInkomen += Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw;
				cParAftrekVanInkomen += Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw;
				Vs.iVTLBFoutlocatie = 130;
				cSchAftrekVanInkomen += Vs.Uit.nomSchWoonkostMaxHuurtoeslag;
				cParAftrekVanInkomen += Vs.Uit.nomParWoonkostMaxHuurtoeslag;
				Vs.iVTLBFoutlocatie = 140;
				cSchAftrekVanInkomen += Vs.Uit.nomSchAutoReiskostForfait + Vs.Uit.nomSchAutoReiskostKmPerJaar + Vs.Uit.nomSchAutoReiskostAndere;
				cParAftrekVanInkomen += Vs.Uit.nomParAutoReiskostForfait + Vs.Uit.nomParAutoReiskostKmPerJaar + Vs.Uit.nomParAutoReiskostAndere;
				Vs.iVTLBFoutlocatie = 150;
				cSchAftrekVanInkomen += Vs.Uit.nomSchKinderopvangCorrectie;
				cParAftrekVanInkomen += Vs.Uit.nomParKinderopvangCorrectie;
				Vs.iVTLBFoutlocatie = 160;
				cSchAftrekVanInkomen += Vs.Uit.nomSchStudieKostenCorrectie;
				cParAftrekVanInkomen += Vs.Uit.nomParStudieKostenCorrectie;
				Vs.iVTLBFoutlocatie = 170;
				cSchAftrekVanInkomen += Vs.Uit.nomSchAlimentatieCorrectie;
				cParAftrekVanInkomen += Vs.Uit.nomParAlimentatieCorrectie;
				Vs.iVTLBFoutlocatie = 175;
				cSchAftrekVanInkomen += Vs.Uit.nomSchOverigeCorrecties;
				cParAftrekVanInkomen += Vs.Uit.nomParOverigeCorrecties;
				Vs.iVTLBFoutlocatie = 176;
				cSchAftrekVanInkomen += Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
				cParAftrekVanInkomen += Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
				Vs.iVTLBFoutlocatie = 177;
				cSchAftrekVanInkomen += Vs.Uit.nomSchBeschermBudgetCorrectie;
				cParAftrekVanInkomen += Vs.Uit.nomParBeschermBudgetCorrectie;
				Vs.iVTLBFoutlocatie = 178;
				cSchAftrekVanInkomen += Vs.Uit.nomSchCorrBVVindividueleLasten;
				cParAftrekVanInkomen += Vs.Uit.nomParCorrBVVindividueleLasten;
				Vs.iVTLBFoutlocatie = 179;
				cSchAftrekVanInkomen += Vs.Uit.nomSchCorrBVVPGL;
				cParAftrekVanInkomen += Vs.Uit.nomParCorrBVVPGL;

				Vs.iVTLBFoutlocatie = 180;
				double schRest = Vs.Uit.inkSchTotaalVoorRegeling - cSchAftrekVanInkomen;
				double parRest = Vs.Uit.inkParTotaalVoorRegeling - cParAftrekVanInkomen;
				if (schRest < 0) schRest = 0;
				if (parRest < 0) parRest = 0;

				Vs.iVTLBFoutlocatie = 185;
				parOverheveling = 0;
				// When only the debtor has income left, the partner's room is income minus
				// protected amount, at least 0. The part of the partner's costs that exceeds that
				// room is moved, up to the debtor's remaining income, and the indicator marks that
				// this limit was hit. For example, room 0, costs 150 and debtor remainder 300 move
				// 150.
				if (schRest > 0 && parRest <= 0)
				{
					parRuimte = Vs.Uit.inkParTotaalVoorRegeling - Vs.Uit.bvvParBeslagVrijeVoet;
					if (parRuimte < 0) parRuimte = 0;
					parLasten = Vs.Uit.nomParReserveringstoeslag + Vs.Uit.nomParWoonkostMaxHuurtoeslag + Vs.Uit.nomParKinderopvangCorrectie +
						Vs.Uit.nomParStudieKostenCorrectie + Vs.Uit.nomParCorrBVVindividueleLasten + Vs.Uit.nomParCorrBVVPGL +
						Vs.Uit.nomParGezamenlijkeOverigeCorrecties;
					parOverheveling = parLasten - parRuimte;
					if (parOverheveling > 0)
					{
						if (schRest < parOverheveling)
						{
							parOverheveling = schRest;
							Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
						}
					}
					else
						parOverheveling = 0;
				}

				Vs.iVTLBFoutlocatie = 190;
				schOverheveling = 0;
				// The same transfer in the other direction when only the partner has income left.
				if (parRest > 0 && schRest <= 0)
				{
					schRuimte = Vs.Uit.inkSchTotaalVoorRegeling - Vs.Uit.bvvSchBeslagVrijeVoet;
					if (schRuimte < 0) schRuimte = 0;
					schLasten = Vs.Uit.nomSchReserveringstoeslag + Vs.Uit.nomSchWoonkostMaxHuurtoeslag + Vs.Uit.nomSchKinderopvangCorrectie +
						Vs.Uit.nomSchStudieKostenCorrectie + Vs.Uit.nomSchCorrBVVindividueleLasten + Vs.Uit.nomSchCorrBVVPGL +
						Vs.Uit.nomSchGezamenlijkeOverigeCorrecties;
					schOverheveling = schLasten - schRuimte;
					if (schOverheveling > 0)
					{
						if (parRest < schOverheveling)
						{
							schOverheveling = parRest;
							Vs.Uit.nomAlgOverhevelingIndicatie = TJaNee.jnJa;
						}
					}
					else
						schOverheveling = 0;
				}

				Vs.Uit.nomSchTotaleOverheveling = schOverheveling;
				Vs.Uit.nomParTotaleOverheveling = parOverheveling;

				Vs.iVTLBFoutlocatie = 195;
				// A transfer leaves the nominal amount of the person who lacks room and is added
				// to the other person's, so the sum of both nominal amounts stays the same.
				Vs.Uit.nomSchNominaalBedrag = Vs.Uit.nomSchNominaalBedrag - Vs.Uit.nomSchTotaleOverheveling + Vs.Uit.nomParTotaleOverheveling;
				Vs.Uit.nomParNominaalBedrag = Vs.Uit.nomParNominaalBedrag - Vs.Uit.nomParTotaleOverheveling + Vs.Uit.nomSchTotaleOverheveling;
			}
		}

		/// <summary>
		/// Turns protected amount plus nominal amount into the amount to leave free, after
		/// subtracting the holiday allowance withheld on the part of income up to the 95% norm. The
		/// yearly retained holiday allowance is reported as twelve times the monthly amount.
		/// </summary>
		private static void VrijTeLaten()
		{
			Vs.sVTLBFoutlocatie = "VrijTeLaten";
			Vs.LocalLog(Vs.sVTLBFoutlocatie, false);

			double grondslag;
			double schVakantiegeldGrondslag;
			double parVakantiegeldGrondslag;
			double factor;
			double aftrekSch = 0;
			double aftrekPar = 0;
			double schInkomen;
			double parInkomen;
			double halveNorm;

			Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet + Vs.Uit.nomSchNominaalBedrag;
			Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet + Vs.Uit.nomParNominaalBedrag;

			// A negative nominal amount can never bring a person below their protected amount.
			if (Vs.Uit.vtlbSchBVVPlusNomBedrag < Vs.Uit.bvvSchBeslagVrijeVoet) Vs.Uit.vtlbSchBVVPlusNomBedrag = Vs.Uit.bvvSchBeslagVrijeVoet;
			if (Vs.Uit.vtlbParBVVPlusNomBedrag < Vs.Uit.bvvParBeslagVrijeVoet) Vs.Uit.vtlbParBVVPlusNomBedrag = Vs.Uit.bvvParBeslagVrijeVoet;

			Vs.iVTLBFoutlocatie = 10;
			schInkomen = Vs.Uit.inkSchTotaalVoorRegelingExVT;
			parInkomen = Vs.Uit.inkParTotaalVoorRegelingExVT;

			// With a hand-entered holiday allowance, the base is worked back from it. For example,
			// 80 with cVakGeldParam 0.08 gives 0.95 / 0.08 × 80 = 950. The income is rebuilt from
			// that base plus the parts that carry no holiday pay.
			if (Vs.Inv.schInkHandmatigeInvoerVT > 0)
			{
				schVakantiegeldGrondslag = 0.95 / cVakGeldParam * Vs.Inv.schInkHandmatigeInvoerVT;
				schInkomen = schVakantiegeldGrondslag + Vs.Uit.inkSchWerkZonderAfzVG + Vs.Uit.inkSchUitkeringZW + Vs.Uit.inkSchPensioen +
					Vs.Uit.inkSchOverigeNettoZonderAfzVG + Vs.Uit.inkSchOverige + Vs.Uit.inkSchTegemoetAutokosten + Vs.Uit.inkSchHeffingskortingen +
					Vs.Uit.inkSchBelastingteruggaven + Vs.Uit.inkSchKinderalimentatie + Vs.Uit.inkSchGeschatteEindejaarsuitkering +
					Vs.Uit.inkSchAlimentatie + Vs.Uit.inkSchOnderverhuur + Vs.Uit.inkSchTegemoetInwonenden + Vs.Uit.inkSchAndereInkomens +
					Vs.Uit.inkSchThuiswerkvergoeding + Vs.Uit.inkSchRepresentatiekostenvergoeding + Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs +
					Vs.Uit.inkSchOverigNietVoorBvv;
			}
			else
			{
				schVakantiegeldGrondslag = Vs.Uit.inkSchWerk + Vs.Uit.inkSchUitkeringAOW + Vs.Uit.inkSchUitkeringANW + Vs.Uit.inkSchUitkeringWW +
					Vs.Uit.inkSchUitkeringWWB + Vs.Uit.inkSchUitkeringWAO + Vs.Uit.inkSchUitkeringOverig + Vs.Uit.inkSchAndereInkomensVT;
			}

			if (Vs.Inv.parInkHandmatigeInvoerVT > 0)
			{
				parVakantiegeldGrondslag = 0.95 / cVakGeldParam * Vs.Inv.parInkHandmatigeInvoerVT;
				parInkomen = parVakantiegeldGrondslag + Vs.Uit.inkParWerkZonderAfzVG + Vs.Uit.inkParUitkeringZW + Vs.Uit.inkParPensioen +
					Vs.Uit.inkParOverigeNettoZonderAfzVG + Vs.Uit.inkParOverige + Vs.Uit.inkParTegemoetAutokosten + Vs.Uit.inkParHeffingskortingen +
					Vs.Uit.inkParBelastingteruggaven + Vs.Uit.inkParKinderalimentatie + Vs.Uit.inkParGeschatteEindejaarsuitkering +
					Vs.Uit.inkParAlimentatie + Vs.Uit.inkParOnderverhuur + Vs.Uit.inkParTegemoetInwonenden + Vs.Uit.inkParAndereInkomens +
					Vs.Uit.inkParThuiswerkvergoeding + Vs.Uit.inkParRepresentatiekostenvergoeding + Vs.Uit.inkParVergoedingVrachtwagenChauffeurs +
					Vs.Uit.inkParOverigNietVoorBvv;
			}
			else
			{
				parVakantiegeldGrondslag = Vs.Uit.inkParWerk + Vs.Uit.inkParUitkeringAOW + Vs.Uit.inkParUitkeringANW + Vs.Uit.inkParUitkeringWW +
					Vs.Uit.inkParUitkeringWWB + Vs.Uit.inkParUitkeringWAO + Vs.Uit.inkParUitkeringOverig + Vs.Uit.inkParAndereInkomensVT;
			}

			// Unless the partners are "B" and in the arrangement together, the partner's base is
			// moved to the debtor under "G", and in every case dropped from the partner side.
			if (cGemeenGoed != "B" || !bSamenInRegeling)
			{
				if (cGemeenGoed == "G")
					schVakantiegeldGrondslag += parVakantiegeldGrondslag;
				parVakantiegeldGrondslag = 0;
			}

			// In the split case, each person's deduction is the other person's income, capped at
			// half of their own 95% norm, truncated to cents. When the partner's income is
			// unknown, the debtor's deduction is the full half norm.
			if (cGemeenGoed == "B" && bVerdeling && !bSamenInRegeling)
			{
				Vs.iVTLBFoutlocatie = 90;
				halveNorm = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100.0;
				if (parInkomen > halveNorm)
					aftrekSch = halveNorm;
				else
					aftrekSch = parInkomen;
				if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
					aftrekSch = halveNorm;

				halveNorm = kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2 * 100) / 100.0;
				if (schInkomen > halveNorm)
					aftrekPar = halveNorm;
				else
					aftrekPar = schInkomen;
			}

			if (cGemeenGoed == "B" && bVerdeling && bSamenInRegeling)
			{
				Vs.iVTLBFoutlocatie = 100;
				halveNorm = kFloat.Trunc(Vs.Uit.bvvSch95Bijstandsnorm / 2 * 100) / 100.0;
				if (parInkomen >= halveNorm)
					aftrekSch = halveNorm;
				else
					aftrekSch = parInkomen;
				if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
					aftrekSch = halveNorm;

				halveNorm = kFloat.Trunc(Vs.Uit.bvvPar95Bijstandsnorm / 2 * 100) / 100.0;
				if (schInkomen >= halveNorm)
					aftrekPar = halveNorm;
				else
					aftrekPar = schInkomen;
			}

			// Checks the deductions again against the untruncated half norms. Because the
			// truncated half is never larger, the values chosen above already stay within this
			// limit.
			if (cGemeenGoed == "B" && bVerdeling)
			{
				Vs.iVTLBFoutlocatie = 110;
				halveNorm = Vs.Uit.bvvSch95Bijstandsnorm / 2;
				if (aftrekSch > halveNorm)
				{
					if (parInkomen > halveNorm)
						aftrekSch = halveNorm;
					else
						aftrekSch = parInkomen;
					if (Vs.Inv.parInkomenBekend == TJaNee.jnNee)
						aftrekSch = halveNorm;
				}

				halveNorm = Vs.Uit.bvvPar95Bijstandsnorm / 2;
				if (aftrekPar > halveNorm)
				{
					if (schInkomen > halveNorm)
						aftrekPar = halveNorm;
					else
						aftrekPar = schInkomen;
				}
			}

			VTLBFuncties.lokRondAf2(ref aftrekSch);
			VTLBFuncties.lokRondAf2(ref aftrekPar);

			// inhoud vakantiegeld schuldenaar
			grondslag = Vs.Uit.bvvSch95Bijstandsnorm - aftrekSch;
			if (schVakantiegeldGrondslag < grondslag)
				grondslag = schVakantiegeldGrondslag;
			grondslag /= 0.95;
			factor = 0.95;
			if (Vs.Uit.nomSchArbeidstoeslag > 0)
				factor = 1.00;
			Vs.Uit.vtlbSchInhoudVakantieGeld = factor * (cVakGeldParam * grondslag);

			// inhoud vakantiegeld partner
			Vs.iVTLBFoutlocatie = 20;
			grondslag = Vs.Uit.bvvPar95Bijstandsnorm - aftrekPar;
			if (parVakantiegeldGrondslag < grondslag)
				grondslag = parVakantiegeldGrondslag;
			grondslag /= 0.95;
			factor = 0.95;
			if (Vs.Uit.nomParArbeidstoeslag > 0)
				factor = 1.00;
			Vs.Uit.vtlbParInhoudVakantieGeld = factor * (cVakGeldParam * grondslag);

			Vs.iVTLBFoutlocatie = 30;
			// The amount to leave free is protected plus nominal minus the withheld holiday
			// allowance, and is raised to zero if negative.
			Vs.Uit.vtlbSchVrijTeLatenBedrag = Vs.Uit.vtlbSchBVVPlusNomBedrag - Vs.Uit.vtlbSchInhoudVakantieGeld;
			Vs.Uit.vtlbParVrijTeLatenBedrag = Vs.Uit.vtlbParBVVPlusNomBedrag - Vs.Uit.vtlbParInhoudVakantieGeld;

			if (Vs.Uit.vtlbSchVrijTeLatenBedrag < 0) Vs.Uit.vtlbSchVrijTeLatenBedrag = 0;
			if (Vs.Uit.vtlbParVrijTeLatenBedrag < 0) Vs.Uit.vtlbParVrijTeLatenBedrag = 0;

			Vs.iVTLBFoutlocatie = 40;
			Vs.Uit.vtlbSchBehoudenVakantieGeld = Vs.Uit.vtlbSchInhoudVakantieGeld * 12;
			Vs.Uit.vtlbParBehoudenVakantieGeld = Vs.Uit.vtlbParInhoudVakantieGeld * 12;
		}

		/// <summary>
		/// Rounds each listed output field in place to two decimals. Fields not in the list, such
		/// as inkSchTotaalVoorRegelingExVT, keep their full precision. Rounding a field twice has
		/// no further effect, so calling this after every step is harmless.
		/// </summary>
		private static void RondAllesAf()
		{
			// Appends a marker to the current location, so an error during rounding points to the
			// step that was just running.
			Vs.sVTLBFoutlocatie += " [RAA]";

			// schuldenaar
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchWerk);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringAOW);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringANW);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringWW);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringWWB);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringWAO);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringOverig);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAndereInkomensVT);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchVakantiegeld);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchWerkZonderAfzVG);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchUitkeringZW);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchPensioen);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchOverige);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchHeffingskortingen);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchBelastingteruggaven);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAlimentatie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchOnderverhuur);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTegemoetInwonenden);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTegemoetAutokosten);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAndereInkomens);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTotaalVoorRegeling);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchAftrekAuto);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchTotaalVoorVerdeling);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchWerkZonderAfzVG);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchOverigeNettoZonderAfzVG);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchThuiswerkvergoeding);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchRepresentatiekostenvergoeding);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchVergoedingVrachtwagenChauffeurs);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchOverigNietVoorBvv);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchKinderalimentatie);

			// partner
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParWerk);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringAOW);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringANW);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringWW);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringWWB);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringWAO);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringOverig);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParAndereInkomensVT);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParVakantiegeld);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParUitkeringZW);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParPensioen);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParOverige);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParHeffingskortingen);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParBelastingteruggaven);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParAlimentatie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParOnderverhuur);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTegemoetInwonenden);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTegemoetAutokosten);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParAndereInkomens);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTotaalVoorRegeling);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParAftrekAuto);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParTotaalVoorVerdeling);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParWerkZonderAfzVG);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParOverigeNettoZonderAfzVG);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParThuiswerkvergoeding);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParRepresentatiekostenvergoeding);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParVergoedingVrachtwagenChauffeurs);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParOverigNietVoorBvv);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParKinderalimentatie);

			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkGezTotaalVoorRegeling);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSch95Bijstandsnorm);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSch95BijstandsnormAfdruk);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKPremie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKToeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKNormPremie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKBijdrageAWBZ);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogZKCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHuur);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHuurMax);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHypotheek);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKServiceKosten);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKEWWOZWaarde);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKEWOverig);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKMinNormhuur);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHuurtoeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchBeslagVrijeVoet);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvPar95Bijstandsnorm);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvPar95BijstandsnormAfdruk);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogZKPremie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogZKToeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogZKNormPremie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogZKBijdrageAWBZ);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogZKCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKHuur);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKHypotheek);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKServiceKosten);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKEWOverig);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKMinNormhuur);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKHuurtoeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParVerhogWKCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvParBeslagVrijeVoet);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvAlgMaxServiceKosten);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchReserveringstoeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchArbeidstoeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchWoonkostMaxHuurtoeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchZiektekostEigenRisicoVerplichtNw);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchAutoReiskostForfait);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchAutoReiskostKmPerJaar);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchAutoReiskostAndere);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKinderopvangTotaleKosten);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKinderOpvangTegemoetkoming);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKinderopvangCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKindBudgetMaximaal);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKindBudgetOntvangen);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchKindBudgetCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchStudieKostenTegemoetKinderen);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchStudieKostenTegemoetkoming);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchStudieKostenCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchAlimentatieCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchOverigeCorrecties);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchBeschermBudgetCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchTotaleOverheveling);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchNominaalBedrag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParReserveringstoeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParArbeidstoeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParWoonkostMaxHuurtoeslag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParZiektekostEigenRisicoVerplichtNw);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParAutoReiskostForfait);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParAutoReiskostKmPerJaar);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParAutoReiskostAndere);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParKinderopvangTotaleKosten);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParKinderOpvangTegemoetkoming);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParKinderopvangCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParKindBudgetCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParStudieKostenTegemoetKinderen);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParStudieKostenTegemoetkoming);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParStudieKostenCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParAlimentatieCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParOverigeCorrecties);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParBeschermBudgetCorrectie);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParTotaleOverheveling);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParNominaalBedrag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbSchBVVPlusNomBedrag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbSchInhoudVakantieGeld);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbSchVrijTeLatenBedrag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbSchBehoudenVakantieGeld);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbParBVVPlusNomBedrag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbParInhoudVakantieGeld);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbParVrijTeLatenBedrag);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.vtlbParBehoudenVakantieGeld);

			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHuurMax);

			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVVtotaalCorrecties);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParCorrBVVtotaalCorrecties);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVVcompensatiekop);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParCorrBVVcompensatiekop);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVVindividueleLasten);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParCorrBVVindividueleLasten);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVV95NormPGL);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVV95Norm);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchCorrBVVPGL);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParCorrBVVPGL);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvTotBeslagVrijeVoet);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkTotWerkAutoTotaal);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvTot95BijstandsnormAfdruk);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvSchVerhogWKHypotheekMax);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvMaxBeslagVrijeVoet);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomSchGezamenlijkeOverigeCorrecties);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.nomParGezamenlijkeOverigeCorrecties);

			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvWoonlastenCorrectie); // Correctie voor verwaarloosbaar deel woonlastenverhoging
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkSchGeschatteEindejaarsuitkering);
			VTLBFuncties.lokRondAf2(ref Vs.Uit.inkParGeschatteEindejaarsuitkering); // Geschatte eindejaarsuitkering
			VTLBFuncties.lokRondAf2(ref Vs.Uit.bvvWoonlastenCorrectiePermanent); // Correctie voor verwaarloosbaar deel woonlastenverhoging permanent
		}

		/// <summary>
		/// Age below which the lower housing cap, parameter 88, replaces parameter 87.
		/// </summary>
		private static readonly int chkLeeftijd21 = 21;
		/// <summary>
		/// True only for "B" where both partners are in an institution or neither is. It selects
		/// the per-person branches in most steps.
		/// </summary>
		private static bool bVerdeling = false;
		/// <summary>
		/// Whether both partners share one arrangement. It is fixed to true except for "B", where
		/// it follows the input.
		/// </summary>
		private static bool bSamenInRegeling = false;
		/// <summary>
		/// Household code "G", "B", "O" or "A", set by DoVTLBBerekening2607 before any step reads
		/// it.
		/// </summary>
		private static string cGemeenGoed = "";
		/// <summary>
		/// Holiday allowance fraction, parameter 114 divided by 100.
		/// </summary>
		private static double cVakGeldParam = 0;
		/// <summary>
		/// Split factors. Inkomen sets them to 1/0 or 0.5/0.5, and CorIndividueleLasten replaces
		/// them with shares of protected amount plus car costs.
		/// </summary>
		private static double rSchFactor = 0;
		private static double rParFactor = 0;
		/// <summary>
		/// Work flags from DoVTLBBerekening2607, which decide the work allowance in NominaalBedrag.
		/// </summary>
		private static bool bSchWerk = false;
		private static bool bParWerk = false;
		/// <summary>
		/// Income deductions per person. BeslagVrijeVoet and NominaalBedrag add to them, only when
		/// the partners split and are in the arrangement together.
		/// </summary>
		private static double cSchAftrekVanInkomen = 0;
		private static double cParAftrekVanInkomen = 0;
		/// <summary>
		/// Gate for CorKindGebondenbudget, set when at least one resident child is younger than 18.
		/// </summary>
		private static bool bKindOnder18 = false;
		/// <summary>
		/// Number of resident children under 18. It is passed to the BVV calculation and chooses
		/// the cap in CorIndividueleLasten.
		/// </summary>
		private static int iKndAfhankelijkOnder18 = 0;
		/// <summary>
		/// Pension-age flags. The partner flag stays false when there is no partner.
		/// </summary>
		private static bool bPGL_schLeeftijd = false;
		private static bool bPGL_parLeeftijd = false;
		/// <summary>
		/// Set by BeslagVrijeVoet when an institution norm was used; it makes CorIndividueleLasten
		/// cap the protected total.
		/// </summary>
		private static bool bInrichtingsnormVanToepassing = false;
		/// <summary>
		/// Nominal housing correction from BeslagVrijeVoet. NominaalBedrag divides it between the
		/// partners and keeps it only when the input asks for the correction above the maximum.
		/// </summary>
		private static double cWoonkostenCorrectieNominaal = 0;
	}
}
