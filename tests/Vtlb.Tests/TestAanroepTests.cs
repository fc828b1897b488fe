/*
 * Runs the sample caller's TestAanroep and checks its returned text, inside the portal collection
 * so the sample's calculation reaches the local portal.
 */
using System;
using Xunit;

namespace Vtlb.Tests
{
    [Collection("BvvPortaal")]
    public class TestAanroepTests
    {
        [Fact]
        public void TestAanroep_RekentVoorbeeldDoor()
        {
            string sResultaat = new TestAanroep.Class1().TestAanroep();

            // The sample reports each call together with its arguments.
            Assert.Contains(">>ber.GeefParameterWaarde(0,114)=", sResultaat);
            // The sample calculates on today's date; this build refuses dates after 20261231
            // (error -1).
            if (int.Parse(DateTime.Today.ToString("yyyyMMdd")) <= 20261231)
                Assert.Contains(">> Berekening gelukt", sResultaat);
            else
                Assert.Contains(">> Error--1", sResultaat);
        }
    }
}
