/*
 * Tests VTLBBerekening's methods that do not call the portal: echo, version information, parameter
 * lookup, input initialization and the child list. The assembly attribute turns off parallel runs
 * for every test class, including those in the portal collection. Each test here calls the library
 * directly and checks its return code and out values.
 */
using VTLB;
using Xunit;

// The library keeps its state in static fields (Vs), so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vtlb.Tests
{
    public class FacadeTests
    {
        private readonly VTLBBerekening oBerekening = new VTLBBerekening();

        [Fact]
        public void EchoString_GeeftTekstTerug()
        {
            Assert.Equal("Echo: 'abc'", oBerekening.EchoString("abc"));
        }

        [Fact]
        public void GeefVersieInformatie_NoemtEersteEnLaatsteRegelset()
        {
            TVersieRecord versie;
            Assert.Equal(0, oBerekening.GeefVersieInformatie(out versie));
            // The version parts are joined with dots and compared as one string.
            Assert.Equal("5.1.1", versie.berPlugInVersieMajor + "." + versie.berPlugInVersieMinor + "." + versie.berPlugInVersieRelease);
            Assert.Equal(20230701, versie.berEersteBerekeningsVersie);
            // The last rule set is also the last date in BerekeningTests.Regelsets.
            Assert.Equal(20260701, versie.berLaatsteBerekeningsVersie);
        }

        [Fact]
        public void GeefParameterWaarde_LeestParameterVanDeDatum()
        {
            double waarde;
            // Parameter 90 is the number of months the housing cost increase may last.
            Assert.Equal(0, oBerekening.GeefParameterWaarde(20260701, 90, out waarde));
            Assert.Equal(18.0, waarde);
        }

        [Fact]
        public void GeefParameterWaarde_IndexBuitenBereikGeeftFout()
        {
            double waarde;
            // Index 170 is outside the parameter table, so -7 is returned and waarde is set to 0.
            Assert.Equal(-7, oBerekening.GeefParameterWaarde(20260701, 170, out waarde));
            Assert.Equal(0.0, waarde);
        }

        [Fact]
        public void InitialiseerInvoer_ZetStandaardwaardenEnLeegtKinderen()
        {
            // A child is added first to show that InitialiseerInvoer empties the list.
            oBerekening.KindAdd(new TKindRecord { GeboorteDatum = 20150101 });
            TInvoerRecord invoer;
            Assert.Equal(0, oBerekening.InitialiseerInvoer(out invoer));
            Assert.Equal(TJaNee.jnJa, invoer.schWerkMinimaal18uur);
            Assert.Equal(TJaNee.jnJa, invoer.parInkomenBekend);
            Assert.Equal(TJaNee.jnJa, invoer.algCorrBVVwoonlasten);
            Assert.Equal(TJaNee.jnJa, invoer.algCorrBVVziektekosten);
            Assert.Equal(0, oBerekening.KindCount());
        }

        [Fact]
        public void Kinderen_LijstBeheer()
        {
            oBerekening.KindClear();
            // KindAdd returns the new number of children.
            Assert.Equal(1, oBerekening.KindAdd(new TKindRecord { GeboorteDatum = 20100315, SoortOnderwijs = TSoortOnderwijs.soVOBovenbouw }));
            Assert.Equal(2, oBerekening.KindAdd(new TKindRecord { GeboorteDatum = 20200101 }));
            // Inserting at 0 moves the 20100315 child to index 1.
            oBerekening.KindInsert(0, new TKindRecord { GeboorteDatum = 20180601 });
            Assert.Equal(3, oBerekening.KindCount());

            TKindRecord kind;
            oBerekening.Kind(1, out kind);
            Assert.Equal(20100315, kind.GeboorteDatum);
            Assert.Equal(TSoortOnderwijs.soVOBovenbouw, kind.SoortOnderwijs);

            // Ages are taken on the date of the last parameter lookup.
            double waarde;
            // Worked example: on 20260701 the child born 20100315 is 16, because it turns 17 only
            // on 20270315.
            oBerekening.GeefParameterWaarde(20260701, 0, out waarde);
            Assert.Equal(16, oBerekening.KindLeeftijd(1));

            oBerekening.KindDelete(0);
            Assert.Equal(2, oBerekening.KindCount());
            // Index 5 is past the two remaining children, so both Kind and KindDelete return -1.
            Assert.Equal(-1, oBerekening.Kind(5, out kind));
            Assert.Equal(-1, oBerekening.KindDelete(5));
            Assert.Equal(0, oBerekening.KindClear());
            Assert.Equal(0, oBerekening.KindCount());
        }
    }
}
