/*
 * Holds process-wide static state for a calculation library: the table of calculation versions,
 * the parameter array, the input, output and extra records, a child list, and the details of the
 * last reported error. Init fills the version table and has to run before anything reads it,
 * including FoutMelden's case -2. TestOutputDebugInfo sets the debug flag that every LocalLog call
 * passes on. FoutMelden turns an error code into a message and a severity, can reset some input
 * fields, writes the details to a per-user registry key and the log, and returns the code or 0
 * depending on Inv.berMaxFoutniveau. CheckTVTLBExtra replaces null strings in veExtra with empty
 * ones.
 */
using System;
using VelsaLio;
using System.Collections.Generic;

namespace VTLB
{
	/// <summary>
	/// Every member is static, so all callers in the process share one set of inputs, outputs and
	/// error details.
	/// </summary>
	internal static class Vs
	{
    /// <summary>
    /// Holds seven entries, indexed EersteBerekeningsVersie (0) to LaatsteBerekeningsVersie (6).
    /// Every entry is 0 until Init runs.
    /// </summary>
    public static int[] Berekeningsversie = new int[7];
    /// <summary>
    /// Sized by MaxParameter (170), so valid indexes run from 0 to 169.
    /// </summary>
    public static double[] Parameter = new double[MaxParameter];

    /// <summary>
    /// FoutMelden overwrites this in cases -2, -3 and -4 with a fallback version value.
    /// </summary>
    public static int iGewensteBerekeningsVersie = 0;
    /// <summary>
    /// FoutMelden case -1 replaces this with the value of kDatumTijd.Vandaag().
    /// </summary>
    public static int iGewensteBerekeningsDatum = 0;
    /// <summary>
    /// These fields hold the last reported error. FoutMelden sets the code, system message and
    /// message. Callers set sVTLBFoutlocatie and iVTLBFoutlocatie before calling it, because case
    /// -6 and the registry write read them.
    /// </summary>
    public static int iVTLBFoutCode = 0;
    public static String sVTLBFoutMelding = "";
    public static String sVTLBSysMelding = "";
    public static String sVTLBFoutlocatie = "";
    public static int iVTLBFoutlocatie = 0;
    /// <summary>
    /// Passed as the debug argument of every LocalLog call. TestOutputDebugInfo decides its value.
    /// </summary>
    public static bool bOutputDebugInfo = false;

    public const int PlugInVersieMajor = 5;
    public const int PlugInVersieMinor = 1;
    public const int PlugInVersieRelease = 1;
    /// <summary>
    /// Used as the last entry of Berekeningsversie, in the messages for -1 and -3, and as the
    /// fallback version in case -4.
    /// </summary>
    public const int PlugInIngangsDatum = 20260701;
    /// <summary>
    /// Becomes the desired version when FoutMelden handles code -3.
    /// </summary>
    public const int PlugInMaxBerekeningsDatum = 20261231;
    public const int EersteBerekeningsVersie = 0;
    /// <summary>
    /// Must stay equal to Berekeningsversie.Length - 1. Adding a version means raising this,
    /// growing the array and adding a step to Init.
    /// </summary>
    public const int LaatsteBerekeningsVersie = 6;
    public const int MaxParameter = 170;

    public static TInvoerRecord Inv;
    public static TUitvoerRecord Uit;
    public static TVTLBExtra veExtra;

    public static List<TKindRecord> Kinders = new List<TKindRecord>();
    public static int iKind = 0;

    public static void Init()
    {
      // Starting at -1 lets every step pre-increment, so the first entry lands at index 0 and the
      // seventh at 6. The values are written in ascending order.
      int Index = -1;
      // 0
      Index++;
      Berekeningsversie[Index] = 20230701;
      // 1
      Index++;
      Berekeningsversie[Index] = 20240101;
      // 2
      Index++;
      Berekeningsversie[Index] = 20240701;
      // 3
      Index++;
      Berekeningsversie[Index] = 20250101;
      // 4
      Index++;
      Berekeningsversie[Index] = 20250701;
      // 5
      Index++;
      Berekeningsversie[Index] = 20260101;
      // 6
      Index++;
      // The newest slot reuses PlugInIngangsDatum, so the table's last entry always equals that
      // constant.
      Berekeningsversie[Index] = PlugInIngangsDatum;
    }

    public static void LocalLog(string aMessage, bool aFout=false)
    {
      // Forwards the current debug flag as the third argument. The fourth argument is always false
      // here.
      VelsaLio.kLocalLog.Log(aMessage, aFout, bOutputDebugInfo, false);
    }

    public static void TestOutputDebugInfo()
    {
      // The first source for the flag is the return value of CheckLogging. The command line and
      // the registry are checked only when this leaves the flag false.
      bOutputDebugInfo = VelsaLio.kLocalLog.CheckLogging(bOutputDebugInfo, "Vtlb.dll", "debuglevel");
      if (!(bOutputDebugInfo))
      {
        try
        {
          String[] argv = Environment.GetCommandLineArgs();
          foreach (String Param in argv)
          {
            // ToLower makes the match case-insensitive, so "-D" and "/d" both count. Only an exact
            // whole argument matches, and the first match ends the loop.
            if (Param.ToLower() == "-d" || Param.ToLower() == "/d")
            {
              bOutputDebugInfo = true;
              // Called again with the flag now true. Its return value is ignored here.
              VelsaLio.kLocalLog.CheckLogging(bOutputDebugInfo, "Vtlb.dll", "debuglevel");
              LocalLog("OutputDebugInfo param " + Param);
              break;
            }
          }
          if (!(bOutputDebugInfo))
          {
            try
            {
              // This is the same key that FoutMelden writes error details to. It is read only when
              // neither the logging check nor the command line turned debugging on.
              string RegKeyName = @"Software\GarnoMex\Vtlb.dll\Melding";
              string RegKey = @"HKEY_CURRENT_USER\" + RegKeyName;
              string RegValue = "OutputDebugInfo";
              // Registry.GetValue returns null when the key does not exist, and the default ""
              // when only the value is missing. Both leave debugging off.
              Object ment = Microsoft.Win32.Registry.GetValue(RegKey, RegValue, "");
              if (ment != null)
              {
                string sReg = "";
                // A string value "1" or a DWORD value 1 both become "1". Values of any other type
                // leave sReg empty.
                if (ment is String)
                  sReg = (String)ment;
                if (ment is Int32)
                  sReg = ((Int32)ment).ToString();
                if (sReg == "1")
                {
                  bOutputDebugInfo = true;
                  VelsaLio.kLocalLog.CheckLogging(bOutputDebugInfo, "Vtlb.dll", "debuglevel");
                  LocalLog("dbgView ovverride in "+RegKey+"\\"+ RegValue);
                }
              }
            }
            catch (Exception ex)
            {
              // This inner catch means a registry failure is logged as an error without reaching
              // the outer command-line catch.
              LocalLog("Read from registry:" + ex.Message, true);
            }
          }
        }
        catch (Exception ex)
        {
          LocalLog("Check ParamStr:" + ex.Message, true);
        }
      }
    }

    public static void DoDebugInfo()
    {
      String Path = "";
      try
      {
        // Takes the first module of the assembly that contains VTLBBerekening. Its
        // FullyQualifiedName is the file path, which is used to read the write time and version.
        System.Reflection.Module m = typeof(VTLBBerekening).Assembly.GetModules()[0];
        Path = m.FullyQualifiedName;
        System.DateTime dt = System.IO.File.GetLastWriteTime(Path);
        VelsaLio.kLocalLog.Log("'" + Path + "' (" + VelsaLio.kBestand.HaalBestandVersie(Path,true) + "): " + dt.ToString("dd-MM-yyyy HH:mm:ss"), false, true, false);
        VelsaLio.kLocalLog.Log("'" + m.Name + "' / '" + m.ScopeName + "'", false, false, false);
        String[] argv = Environment.GetCommandLineArgs();
        // argv[0] is the host executable. Path is reused so that the catch message names whichever
        // file was being read when it failed.
        Path = argv[0];
        dt = System.IO.File.GetLastWriteTime(Path);
        String sVersie = kBestand.HaalBestandVersie(Path, true);
        VelsaLio.kLocalLog.Log("Called from: '" + Path + "' ("+sVersie+"): " + dt.ToString("dd-MM-yyyy HH:mm:ss"), false, false, false);
        VelsaLio.kLocalLog.Log("Berekening aangeroepen: " + System.DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"), false, false, false);
      }
      catch (Exception ex)
      {
        VelsaLio.kLocalLog.Log("Fout lezen '" + Path + "': " + ex.Message, true, false, false);
      }
    }

    /// <summary>
    /// Returns aFoutcode only when the chosen severity is above Inv.berMaxFoutniveau, otherwise 0.
    /// For example, code 13 has severity 1: with a maximum of 1 the test 1 &gt; 1 fails and 0 is
    /// returned, and with a maximum of 0 it returns 13.
    /// </summary>
    public static int FoutMelden(int aFoutcode, string aSystemMessage="", int aNummer=0, string aBericht="")
    {
      LocalLog("FoutMelden(" + aFoutcode + ")");
      #region Foutmelding
      int Foutniveau = 0;
      String FoutMelding = "";
      String SysMessage = "";

      int rtnCode = aFoutcode;

      // The global code is set before the switch, so the registry and log always get the code
      // exactly as passed in.
      iVTLBFoutCode = aFoutcode;
      SysMessage = aSystemMessage;
      FoutMelding = "Onbekende foutmelding ";
      // These defaults are replaced in every branch, including default, so they only show what the
      // values are before the switch.
      Foutniveau = 3;

      switch (aFoutcode)
      {

      case -1:
        FoutMelding = "Gewenste berekeningsdatum (" + kConv.IntToStr(aNummer) + ") mag niet meer dan een half jaar na de laatste berekeningsversie (" + kConv.IntToStr(PlugInIngangsDatum) + ") liggen.";
        Foutniveau = 1;
        // Besides reporting, case -1 replaces the desired date with today's value.
        iGewensteBerekeningsDatum = kDatumTijd.Vandaag();
        break;
      case -2:
        FoutMelding = "Gewenste berekeningsversie (" + kConv.IntToStr(aNummer) + ") mag niet voor de eerste berekeningsversie (" + aBericht + ") liggen.";
        Foutniveau = 1;
        // Clamps the desired version to the first table entry. This reads 0 if Init has not run.
        iGewensteBerekeningsVersie = Berekeningsversie[EersteBerekeningsVersie];
        break;
      case -3:
        FoutMelding = "Gewenste berekeningsversie (" + kConv.IntToStr(aNummer) + ") mag niet meer dan een half jaar na de laatste berekeningsversie (" + kConv.IntToStr(PlugInIngangsDatum) + ") liggen.";
        Foutniveau = 1;
        iGewensteBerekeningsVersie = PlugInMaxBerekeningsDatum;
        break;
      case -4:
        FoutMelding = "Er kan geen bekende berekeningsversie worden bepaald aan de hand van de gewenste berekeningsversie (" + kConv.IntToStr(aNummer) + ").";
        Foutniveau = 2;
        iGewensteBerekeningsVersie = PlugInIngangsDatum;
        break;
      case -5:
        FoutMelding = "Parameters berekeningsversie (" + kConv.IntToStr(aNummer) + ") ontbreken.";
        Foutniveau = 3;
        break;
      case -6:
        // Builds the message from the location fields, which the caller must already have filled
        // in.
        FoutMelding = "Er is een fout opgetreden tijdens: " + sVTLBFoutlocatie + " Detail:" + kConv.IntToStr(iVTLBFoutlocatie) + "\n" + aBericht;
        Foutniveau = 3;
        break;
      case -7:
        FoutMelding = "Parameternummer is voor berekeningsversie " + kConv.IntToStr(aNummer) + " " + aBericht + ".";
        Foutniveau = 3;
        break;
      case -8:
        FoutMelding = "Ongeldig maximaal foutniveau: " + kConv.IntToStr(aNummer) + ".";
        // Case -8 also resets berMaxFoutniveau to 0. With severity 0 the final test 0 > 0 fails
        // and 0 is returned. Later calls with severity 1 or more then return their code.
        Foutniveau = 0;
        Inv.berMaxFoutniveau = 0;
        break;
      case -9:
        FoutMelding = "Er is een fout opgetreden met het bepalen van de bestandsnaam voor de berekening. Bestandnaam berekeningstylesheet: '" + aBericht + "'.";
        Foutniveau = 3;
        break;
      case -10:
        FoutMelding = "Er is een fout opgetreden bij het aanmaken / opslaan van de berekening. Bestandnaam berekening: '" + aBericht + "'.";
        Foutniveau = 3;
        break;
      case -11:
        FoutMelding = "Er is een fout opgetreden bij het openen van de berekening. Bestandnaam berekening: '" + aBericht + "'.";
        Foutniveau = 3;
        break;

      case 10:
        FoutMelding = "Geboortedatum cliënt (" + kConv.IntToStr(aNummer) + ") is niet correct.";
        Foutniveau = 3;
        break;
      case 11:
        FoutMelding = "Geboortedatum partner (" + kConv.IntToStr(aNummer) + ") is niet correct.";
        Foutniveau = 3;
        break;
      case 12:
        FoutMelding = "Geboortedatum kind " + kConv.IntToStr(aNummer) + " (" + aBericht + ") is niet correct.";
        Foutniveau = 3;
        break;
      case 13:
        FoutMelding = "Partner auto noodzakelijk, maar aantal kilometer per jaar is niet gevuld.";
        Foutniveau = 1;
        break;
      case 14:
        FoutMelding = "Schuldenaar auto noodzakelijk maar, aantal kilometer per jaar is niet gevuld.";
        Foutniveau = 1;
        break;
      case 15:
        FoutMelding = "Huur èn Hypotheekrente & erfpacht zijn gevuld. Alleen huur òf Hypotheekrente & erfpacht mag gevuld zijn.";
        Foutniveau = 1;
        // Clears the mortgage and ground-lease amount so that only the rent remains when both were
        // filled in.
        Inv.algUitgHypotheek_Erfpacht = 0;
        break;
      case 16:
        FoutMelding = "Partner heeft inkomen uit kostgeld, maar aantal dagen per week aanwezig is niet gevuld.";
        Foutniveau = 1;
        break;
      case 17:
        FoutMelding = "Partner heeft inkomen uit kostgeld, maar aantal kostgangers is niet gevuld.";
        Foutniveau = 1;
        break;
      case 18:
        FoutMelding = "Schuldenaar heeft inkomen uit kostgeld, maar aantal dagen per week aanwezig is niet gevuld.";
        Foutniveau = 1;
        break;
      case 19:
        FoutMelding = "Schuldenaar heeft inkomen uit kostgeld, maar aantal kostgangers is niet gevuld.";
        Foutniveau = 1;
        break;
      case 20:
        // The allowed list depends on the version in use. Below this value the message also lists
        // MBO.
        if (Uit.berGebruikteBerekeningsVersie < 20150701)
          FoutMelding = "Soortonderwijs kind " + kConv.IntToStr(aNummer) + " moet met Geen, VOOnderbouw, VOBovenbouw, MBO of Overig gevuld zijn.";
        else
          FoutMelding = "Soortonderwijs kind " + kConv.IntToStr(aNummer) + " moet met Geen, VOOnderbouw, VOBovenbouw of Overig gevuld zijn.";
        Foutniveau = 2;
        break;
      case 21:
        FoutMelding = "Er zijn " + kConv.IntToStr(aNummer) + " kinderen. In deze versie zijn maximaal 20 kinderen toegestaan.";
        Foutniveau = 2;
        break;
      case 22:
        FoutMelding = "In invoer zijn " + aBericht + " kind(eren) aangegeven. Maar er zijn/is maar " + kConv.IntToStr(aNummer) + " kind(eren) opgenomen.";
        Foutniveau = 3;
        break;
      case 23:
        FoutMelding = "Het ingevoerde jaartal huwelijk/geregistreerd partnerschap is niet geldig.";
        Foutniveau = 3;
        break;
      case 24:
        FoutMelding = "VTLB kan niet berekend worden indien partner inkomen niet bekend is. Zie rapport.";
        Foutniveau = 3;
        break;
      case 25:
        FoutMelding = "Voor de berekening van het VTLB bij een paar en één van de twee niet in een inrichting zie rapport paragraaf 3.1.3.";
        Foutniveau = 3;
        break;
      case 26:
        FoutMelding = "Bij een paar in een inrichting dient de eventuele eigen bijdrage voor verzorging op gegeven te worden bij correctie overige.";
        Foutniveau = 3;
        break;
      case 27:
        FoutMelding = "Geen partner aanwezig maar wel gezamenlijke correctie bedrag of toelichting gevuld.";
        Foutniveau = 3;
        break;
      case 28:
        FoutMelding = "In geval van een paar, en een of beide partners hebben een leaseauto, dient de netto bijtelling auto van de zaak te worden opgeteld bij het netto inkomen van de betreffende partner. Het bedrag van de netto bijtelling wordt in dat geval dus niet apart ingevuld in het veld 'netto bijtelling auto van de zaak'. Zie ook het Vtlb-rapport.";
        Foutniveau = 3;
        break;
      case 29:
        FoutMelding = "Er is een bedrag gevuld bij Netto bijtelling auto van de zaak, dan dient er ook ingekomen opgeven te worden bij loon uit dienstbetrekking.";
        Foutniveau = 3;
        break;
      case 30:
        FoutMelding = "Datum toelating Wsnp cliënt (" + kConv.IntToStr(aNummer) + ") is niet correct.";
        Foutniveau = 3;
        break;
      case 31:
        FoutMelding = "Datum toelating Wsnp partner (" + kConv.IntToStr(aNummer) + ") is niet correct.";
        Foutniveau = 3;
        break;
      case 32:
        FoutMelding = "Startdatum looptijd Wsnp cliënt (" + kConv.IntToStr(aNummer) + ") is niet correct.";
        Foutniveau = 3;
        break;
      case 33:
        FoutMelding = "Startdatum looptijd Wsnp partner (" + kConv.IntToStr(aNummer) + ") is niet correct.";
        Foutniveau = 3;
        break;

      case 34:
        FoutMelding = "Netto nadeel van fiscale bijtelling auto van de zaak bij de schuldenaar kan slechts bij 1 inkomen Loon uit dienstbetrekking op ja staan, pas aan.";
        Foutniveau = 1;
        break;
      case 35:
        FoutMelding = "Netto nadeel van fiscale bijtelling auto van de zaak bij de partner kan slechts bij 1 inkomen Loon uit dienstbetrekking op ja staan, pas aan.";
        Foutniveau = 1;
        break;
      case 36:
        FoutMelding = "Netto nadeel van fiscale bijtelling auto van de zaak staat op ja, dan dient er ook een bedrag gevuld te worden bij Netto nadeel van fiscale bijtelling auto van de zaak onder categorie 5 - inkomsten niet voor de beslagvrije voet.";
        Foutniveau = 1;
        break;
      case 37:
        FoutMelding = "Netto nadeel van fiscale bijtelling auto van de zaak staat op ja, dan dient er ook een bedrag gevuld te worden bij Netto nadeel van fiscale bijtelling auto van de zaak onder categorie 5 - inkomsten niet voor de beslagvrije voet.";
        Foutniveau = 1;
        break;
      case 38:
        FoutMelding = "Er is een bedrag gevuld bij Netto nadeel van fiscale bijtelling auto van de zaak, dan dient er ook inkomen opgegeven te worden loon uit dienstbetrekking.";
        Foutniveau = 1;
        break;
      case 39:
        FoutMelding = "Er is een bedrag gevuld bij Netto nadeel van fiscale bijtelling auto van de zaak, dan dient er ook inkomen opgegeven te worden loon uit dienstbetrekking.";
        Foutniveau = 1;
        break;
      case 40:
        FoutMelding = "Er is een bedrag gevuld bij Netto nadeel van fiscale bijtelling auto van de zaak, dan dient er ook inkomen opgegeven te worden loon uit dienstbetrekking.";
        Foutniveau = 1;
        break;
      case 41:
        FoutMelding = "Er is een bedrag gevuld bij Netto nadeel van fiscale bijtelling auto van de zaak, dan dient er ook inkomen opgegeven te worden loon uit dienstbetrekking.";
        Foutniveau = 1;
        break;

      default:
        // Unknown codes get severity 3, and the message includes the number and text that were
        // passed in.
        FoutMelding = String.Format("Onbekende foutcode: {0} ({1}-{2} ", aFoutcode, aNummer, aBericht);
        Foutniveau = 3;
        break;
      }
      #endregion

      // The globals are updated before the registry write, so they hold the new error even if that
      // write fails.
      sVTLBSysMelding = SysMessage;
      sVTLBFoutMelding = FoutMelding;

      try
      {
        string RegKeyName = @"Software\GarnoMex\Vtlb.dll\Melding";
        string RegKey = @"HKEY_CURRENT_USER\" + RegKeyName;
        // Registry.SetValue creates the key if needed. Int32 values are stored as DWORD and
        // strings as string values.
        Microsoft.Win32.Registry.SetValue(RegKey, "Foutniveau", Foutniveau);
        Microsoft.Win32.Registry.SetValue(RegKey, "FoutCode", iVTLBFoutCode);
        Microsoft.Win32.Registry.SetValue(RegKey, "FoutMelding", sVTLBFoutMelding);
        Microsoft.Win32.Registry.SetValue(RegKey, "Foutlocatie", sVTLBFoutlocatie);
        Microsoft.Win32.Registry.SetValue(RegKey, "FoutlocatieNr", iVTLBFoutlocatie);
        Microsoft.Win32.Registry.SetValue(RegKey, "SysMelding", sVTLBSysMelding);
        Microsoft.Win32.Registry.SetValue(RegKey, "Tijdstip", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        Microsoft.Win32.Registry.SetValue(RegKey, "Versie", kConv.IntToStr(PlugInVersieMajor) + "." + kConv.IntToStr(PlugInVersieMinor) + "." + kConv.IntToStr(PlugInVersieRelease));
        string melding = " Foutniveau=" + Foutniveau.ToString() +
                      " FoutCode=" + iVTLBFoutCode.ToString() +
                      " FoutMelding=" + sVTLBFoutMelding +
                      " Foutlocatie=" + sVTLBFoutlocatie +
                      " FoutlocatieNr=" + iVTLBFoutlocatie.ToString() +
                      " SysMelding=" + sVTLBSysMelding +
                      " Versie=" + kConv.IntToStr(PlugInVersieMajor) + "." + kConv.IntToStr(PlugInVersieMinor) + "." + kConv.IntToStr(PlugInVersieRelease);
        // The log entry is flagged as an error when the severity is at least berMaxFoutniveau.
        // This is looser than the strict test that decides the return code.
        LocalLog(melding, Foutniveau >= Inv.berMaxFoutniveau);
        VelsaLio.kLocalLog.AddLog(melding, VelsaLio.kLocalLog.TLogLevel.Error);
      }
      catch (Exception ex)
      {
        // A failed registry write is only logged and does not change the return code.
        LocalLog("Write to registry:" + ex.Message, true);
      }

      // The test is strict, so an error whose severity equals the maximum still returns 0.
      if (!(Foutniveau > Inv.berMaxFoutniveau))
      {
        rtnCode = 0;
      }

      return rtnCode;
    }

    /// <summary>
    /// After this call, every string field listed below holds a non-null value. Fields that already
    /// had a value are left as they were.
    /// </summary>
    public static void CheckTVTLBExtra()
    {
      if (veExtra.xslNaam == null) veExtra.xslNaam = "";
      if (veExtra.schNaam == null) veExtra.schNaam = "";
      if (veExtra.schInsolventieNr == null) veExtra.schInsolventieNr = "";
      if (veExtra.schDossiernummer == null) veExtra.schDossiernummer = "";
      if (veExtra.schToelichting == null) veExtra.schToelichting = "";
      if (veExtra.parNaam == null) veExtra.parNaam = "";
      if (veExtra.parInsolventieNr == null) veExtra.parInsolventieNr = "";
      if (veExtra.parDossiernummer == null) veExtra.parDossiernummer = "";
      if (veExtra.parToelichting == null) veExtra.parToelichting = "";
      if (veExtra.xmlNaam == null) veExtra.xmlNaam = "";
      if (veExtra.srcVersie == null) veExtra.srcVersie = "";
      if (veExtra.srcRelease == null) veExtra.srcRelease = "";
      if (veExtra.urlBurgerportaal == null) veExtra.urlBurgerportaal = "";
      if (veExtra.algGezamenlijkeToelichting == null) veExtra.algGezamenlijkeToelichting = "";
    }
  }
}
