/*
 * Tests VTLBBerekening's calculation and report methods. The class runs in the "BvvPortaal"
 * collection, so the shared fixture has started a local portal and set VTLB_BVVPORTAAL before any
 * calculation. Each test builds its input through Invoer, which resets the input record and the
 * library's child list. It then calls MaakVTLBBerekening or ToonVTLBBerekening and checks the
 * return code, the output record, the portal messages or the written XML report. The theories
 * repeat their checks for every date in Regelsets, and tests that change the portal URL or the
 * current directory restore them in finally blocks.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using VTLB;
using Xunit;

namespace Vtlb.Tests
{
    [Collection("BvvPortaal")]
    public class BerekeningTests
    {
        /// <summary>
        /// xUnit creates a fresh instance for each test, but the child list is only emptied through
        /// InitialiseerInvoer, which Invoer calls first.
        /// </summary>
        private readonly VTLBBerekening oBerekening = new VTLBBerekening();

        /// <summary>
        /// A debtor with an income, a partner with an income, two children and a rent.
        /// </summary>
        private TInvoerRecord Invoer(int aVersie)
        {
            TInvoerRecord invoer;
            // InitialiseerInvoer empties the child list, so the two KindAdd calls below leave
            // exactly two children, matching kndInwonendAantal = 2.
            oBerekening.InitialiseerInvoer(out invoer);
            invoer.berBerekeningsversie = aVersie;
            // The calculation date is the rule set's first day, so the calculation runs under that
            // rule set, as the check on berGebruikteBerekeningsVersie expects.
            invoer.berDatumBerekening = aVersie;
            invoer.schGeboortedatum = 19800101;
            invoer.schPartnerAanwezig = TJaNee.jnJa;
            invoer.parGeboortedatum = 19820202;
            invoer.schInkWerk = 2500;
            // The portal works on the net amounts; a gross income with Netto 0 makes it report an
            // error (see MaakVTLBBerekening_FoutVanPortaalKomtInMeldingen).
            invoer.schInkWerkEx.Netto = 2000;
            invoer.parInkWerk = 1200;
            invoer.parInkWerkEx.Netto = 1000;
            invoer.algUitgHuur = 900;
            invoer.kndInwonendAantal = 2;
            oBerekening.KindAdd(new TKindRecord { GeboorteDatum = 20120101, SoortOnderwijs = TSoortOnderwijs.soVOOnderbouw });
            oBerekening.KindAdd(new TKindRecord { GeboorteDatum = 20160101 });
            return invoer;
        }

        /// <summary>
        /// The first day of each rule set this build knows.
        /// </summary>
        public static TheoryData<int> Regelsets = new TheoryData<int>
        {
            20230701, 20240101, 20240701, 20250101, 20250701, 20260101, 20260701
        };

        [Theory]
        [MemberData(nameof(Regelsets))]
        public void MaakVTLBBerekening_ElkeRegelsetRekentMetHetPortaal(int aVersie)
        {
            TUitvoerRecord uitvoer;
            // Both the return value and berFoutCode must be 0 for a calculation that went through
            // without errors.
            Assert.Equal(0, oBerekening.MaakVTLBBerekening(Invoer(aVersie), out uitvoer));
            Assert.Equal(0, uitvoer.berFoutCode);
            Assert.Equal(aVersie, uitvoer.berGebruikteBerekeningsVersie);
            Assert.True(uitvoer.bvvSchBeslagVrijeVoet > 0);
            Assert.True(uitvoer.vtlbSchVrijTeLatenBedrag > 0);
            // Amounts are rounded to whole cents.
            Assert.Equal(Math.Round(uitvoer.bvvSchBeslagVrijeVoet, 2), uitvoer.bvvSchBeslagVrijeVoet);

            // Without the partner the portal is asked for another leefsituatie and income.
            TInvoerRecord alleen = Invoer(aVersie);
            // Same debtor, income and children, only the partner removed; the free amount must
            // change, so the partner data must reach the portal.
            alleen.schPartnerAanwezig = TJaNee.jnNee;
            TUitvoerRecord uitvoerAlleen;
            Assert.Equal(0, oBerekening.MaakVTLBBerekening(alleen, out uitvoerAlleen));
            Assert.NotEqual(uitvoer.bvvSchBeslagVrijeVoet, uitvoerAlleen.bvvSchBeslagVrijeVoet);
        }

        [Fact]
        public void MaakVTLBBerekening_ZonderDatumRekentOpVandaag()
        {
            // Date 0 is today. Maximum error level 1 lets a date past this build's last day
            // (error -1, level 1) go on, so the test holds after 2026 too.
            TInvoerRecord invoer = Invoer(20260701);
            invoer.berDatumBerekening = 0;
            invoer.berMaxFoutniveau = 1;
            TUitvoerRecord uitvoer;
            Assert.Equal(0, oBerekening.MaakVTLBBerekening(invoer, out uitvoer));
            // The rule set asked for in berBerekeningsversie is the one reported back, even with
            // the date left to today.
            Assert.Equal(20260701, uitvoer.berGebruikteBerekeningsVersie);
            Assert.True(uitvoer.bvvSchBeslagVrijeVoet > 0);
            Assert.Equal("", uitvoer.bvvSchPortaalMeldingen);
        }

        [Fact]
        public void MaakVTLBBerekening_WoonlastenverhogingVanPortaal()
        {
            // With a right to huurtoeslag the raise is temporary, within the period that starts
            // on algUitgStartCorrectieWoonlasten and lasts parameter 90 (18) months.
            TInvoerRecord invoer = Invoer(20260701);
            invoer.schPartnerAanwezig = TJaNee.jnNee;
            // The correction starts on the calculation date itself.
            invoer.algUitgStartCorrectieWoonlasten = 20260701;
            TUitvoerRecord uitvoer;
            Assert.Equal(0, oBerekening.MaakVTLBBerekening(invoer, out uitvoer));
            Assert.True(uitvoer.bvvWoonlastenCorrectie > 0);
            Assert.Equal(0, uitvoer.bvvWoonlastenCorrectiePermanent);
            Assert.Equal(20260701, uitvoer.bvvWoonlastenStartCorrectie);
            // Worked example: 18 months from 20260701 run up to 20280101, so the last day of the
            // correction is 20271231.
            Assert.Equal(20271231, uitvoer.bvvWoonlastenEindeCorrectie);

            // Without that right the portal gives the same raise as a permanent one.
            invoer.algUitgRechtOpHuurtoeslagGezienAardHuurwoning = TJaNee.jnNee;
            TUitvoerRecord uitvoerPermanent;
            Assert.Equal(0, oBerekening.MaakVTLBBerekening(invoer, out uitvoerPermanent));
            // A permanent raise moves the whole amount to bvvWoonlastenCorrectiePermanent and
            // leaves the temporary field 0, while the free amount stays the same.
            Assert.Equal(0, uitvoerPermanent.bvvWoonlastenCorrectie);
            Assert.Equal(uitvoer.bvvWoonlastenCorrectie, uitvoerPermanent.bvvWoonlastenCorrectiePermanent);
            Assert.Equal(uitvoer.bvvSchBeslagVrijeVoet, uitvoerPermanent.bvvSchBeslagVrijeVoet);

            // A date in the first half of 2023 takes the parameters of that period: 18 months too.
            invoer = Invoer(20230701);
            invoer.berDatumBerekening = 20230301;
            invoer.schPartnerAanwezig = TJaNee.jnNee;
            invoer.algUitgStartCorrectieWoonlasten = 20230101;
            Assert.Equal(0, oBerekening.MaakVTLBBerekening(invoer, out uitvoer));
            // Worked example: 18 months from 20230101 run up to 20240701, so the correction ends
            // on 20240630.
            Assert.Equal(20240630, uitvoer.bvvWoonlastenEindeCorrectie);
        }

        [Fact]
        public void MaakVTLBBerekening_FoutenInInvoer()
        {
            TUitvoerRecord uitvoer;

            TInvoerRecord invoer = Invoer(20260701);
            // Month 13 and day 32 make the date of birth invalid, which gives error 10 both as
            // return value and in berFoutCode.
            invoer.schGeboortedatum = 19801332;
            Assert.Equal(10, oBerekening.MaakVTLBBerekening(invoer, out uitvoer));
            Assert.Equal(10, uitvoer.berFoutCode);

            // A child under 18 in MBO is no longer allowed.
            invoer = Invoer(20260701);
            // Born 20100101, this child is 16 on 20260701; kndInwonendAantal is raised to 3 so the
            // count matches the list and only the MBO rule gives error 20.
            oBerekening.KindAdd(new TKindRecord { GeboorteDatum = 20100101, SoortOnderwijs = TSoortOnderwijs.soMBO });
            invoer.kndInwonendAantal = 3;
            Assert.Equal(20, oBerekening.MaakVTLBBerekening(invoer, out uitvoer));

            invoer = Invoer(20260701);
            // A version before the first rule set, 20230701, gives -2.
            invoer.berBerekeningsversie = 20200101;
            Assert.Equal(-2, oBerekening.MaakVTLBBerekening(invoer, out uitvoer));

            invoer = Invoer(20260701);
            // A date after this build's last day gives -1 and, unlike the checks above, is also
            // written to berFoutCode.
            invoer.berDatumBerekening = 20270101;
            Assert.Equal(-1, oBerekening.MaakVTLBBerekening(invoer, out uitvoer));
            Assert.Equal(-1, uitvoer.berFoutCode);
        }

        [Theory]
        [MemberData(nameof(Regelsets))]
        public void MaakVTLBBerekening_FoutOnderMaxFoutniveauRekentDoor(int aVersie)
        {
            // Rent and mortgage together is error 15 (level 1): FoutMelden keeps the rent, and
            // with maximum error level 1 the calculation goes on.
            TInvoerRecord invoer = Invoer(aVersie);
            invoer.algUitgHypotheek_Erfpacht = 700;
            TUitvoerRecord uitvoer;
            // Without a maximum error level the level 1 error stops the calculation and 15 is
            // returned.
            Assert.Equal(15, oBerekening.MaakVTLBBerekening(invoer, out uitvoer));

            invoer.berMaxFoutniveau = 1;
            // The same input now returns 0, and a free amount is still calculated.
            Assert.Equal(0, oBerekening.MaakVTLBBerekening(invoer, out uitvoer));
            Assert.True(uitvoer.vtlbSchVrijTeLatenBedrag > 0);
        }

        [Fact]
        public void MaakVTLBBerekening_FoutVanPortaalKomtInMeldingen()
        {
            // A gross income without a net amount: the portal finds no income to work on.
            TInvoerRecord invoer = Invoer(20260701);
            invoer.schPartnerAanwezig = TJaNee.jnNee;
            invoer.schInkWerkEx.Netto = 0;
            TUitvoerRecord uitvoer;
            // The exact code is not fixed here; it only has to be nonzero and equal to
            // berFoutCode.
            int iErr = oBerekening.MaakVTLBBerekening(invoer, out uitvoer);
            Assert.NotEqual(0, iErr);
            Assert.Equal(iErr, uitvoer.berFoutCode);
            // Portal messages are tab-separated as code, kind and text.
            Assert.Contains("90001\tfout\t", uitvoer.bvvSchPortaalMeldingen);
        }

        [Fact]
        public void SetURLBvvPortaal_RoeptHetGezetteAdresAan()
        {
            // A second portal on its own port, so the set address can be told apart from the one
            // in VTLB_BVVPORTAAL.
            BvvPortaal.BvvPortaal ander = BvvPortaalFixture.StartPortaal(out int iPoort);
            try
            {
                TUitvoerRecord uitvoer;
                oBerekening.SetURLBvvPortaal("http://127.0.0.1:" + iPoort + "/006");
                Assert.Equal(0, oBerekening.MaakVTLBBerekening(Invoer(20260701), out uitvoer));
                Assert.True(uitvoer.bvvSchBeslagVrijeVoet > 0);

                // VrijePoort gives a port that had no listener a moment ago, so the call fails;
                // the return code is not checked, only that the exception of a BerekenBVV step
                // lands in the messages.
                oBerekening.SetURLBvvPortaal("http://127.0.0.1:" + BvvPortaalFixture.VrijePoort() + "/006");
                oBerekening.MaakVTLBBerekening(Invoer(20260701), out uitvoer);
                Assert.Matches("fout\tBerekenBVV - Stap [0-9]- Exception", uitvoer.bvvSchPortaalMeldingen);
            }
            finally
            {
                // Clears the set address so later tests do not keep calling this portal, which is
                // stopped next.
                oBerekening.SetURLBvvPortaal("");
                ander.Stop();
            }
        }

        [Fact]
        public void ToonVTLBBerekening_SchrijftRapport()
        {
            // A unique folder under the temp path, so runs do not see each other's reports.
            string sMap = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sMap);
            try
            {
                // xmlTonen is jnNee, so the report is only written and not opened.
                var extra = new TVTLBExtra { xmlNaam = Path.Combine(sMap, "rapport.xml"), xslNaam = "vtlb.xsl", xmlTonen = TJaNee.jnNee };
                TUitvoerRecord uitvoer;
                Assert.Equal(0, oBerekening.ToonVTLBBerekening(Invoer(20260701), out uitvoer, extra));

                var doc = new XmlDocument();
                doc.Load(Path.Combine(sMap, "rapport.xml"));
                // The xsl name is written into the report's stylesheet reference.
                Assert.Contains("href='vtlb.xsl'", doc.OuterXml);
                // The report writes amounts with two decimals in Dutch style; for example 1234.5
                // is expected as "1234,50".
                Assert.Equal(uitvoer.bvvSchBeslagVrijeVoet.ToString("0.00", new CultureInfo("nl-NL")),
                             doc.SelectSingleNode("//Beslagvrije_Voet/Schuldenaar").InnerText);
            }
            finally
            {
                Directory.Delete(sMap, true);
            }
        }

        [Fact]
        public void ToonVTLBBerekening_ByRef_OnbekendeMapGebruiktHuidigeMap()
        {
            string sMap = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sMap);
            string sHuidig = Directory.GetCurrentDirectory();
            // The current directory is process-wide, so it is moved to the temp folder here and
            // restored in finally.
            Directory.SetCurrentDirectory(sMap);
            try
            {
                TInvoerRecord invoer = Invoer(20260701);
                // The folder named in xmlNaam does not exist.
                var extra = new TVTLBExtra { xmlNaam = Path.Combine(sMap, "bestaatniet", "rapport.xml"), xslNaam = "", xmlTonen = TJaNee.jnNee };
                TUitvoerRecord uitvoer;
                Assert.Equal(0, oBerekening.ToonVTLBBerekening_ByRef(ref invoer, out uitvoer, ref extra));
                // The report is written under its file name in the current directory, and the
                // missing folder is not created.
                Assert.True(File.Exists(Path.Combine(sMap, "rapport.xml")));
                Assert.False(Directory.Exists(Path.Combine(sMap, "bestaatniet")));
            }
            finally
            {
                Directory.SetCurrentDirectory(sHuidig);
                Directory.Delete(sMap, true);
            }
        }
    }
}
