// Stand-in for the external BVV portal (the SOAP 1.2 operation submitBerekenBVV of portal
// versions 004, 005 and 006), which can't be had here. It listens on 127.0.0.1 and answers POSTs
// to /004, /005 and /006 with a VBVVRekenmoduleResponse computed from the request. The real
// portal applies the full BVV rules; this one keeps them small:
// - BvvSchuldenaar is 95% of a bijstandsnorm for the request's Leefsituatie on its
//   PeildatumBerekening (a small table of its own), raised by the woonkosten above a threshold.
// - With RechtOpHuurtoeslag ja that raise is temporary and only given up to
//   EinddatumWoonkostenVerhoging; otherwise it is permanent.
// - ToegepastDeelVanDeBvvMaandbedrag is the BVV divided over the debtor's incomes in proportion
//   to their net amounts: the part of the beslagobject's income, at most that income.
// - A request without any net income answers Succes false with one Melding of Niveau fout.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace BvvPortaal
{
    public class BvvPortaal
    {
        private static readonly XNamespace nsSoap = "http://www.w3.org/2003/05/soap-envelope";
        private static readonly CultureInfo ciXml = CultureInfo.InvariantCulture;

        /// <summary>
        /// Bijstandsnorm per month (21 up to the AOW age, holiday allowance included) and the
        /// woonkosten threshold, each valid from its date on.
        /// </summary>
        private static readonly (DateTime Vanaf, decimal Alleenstaand, decimal Gehuwd, decimal Drempel)[] Normen =
        {
            (new DateTime(2023, 7, 1), 1273.36m, 1819.08m, 452.20m),
            (new DateTime(2024, 1, 1), 1342.89m, 1918.42m, 477.20m),
            (new DateTime(2024, 7, 1), 1372.28m, 1960.40m, 477.20m),
            (new DateTime(2025, 1, 1), 1406.78m, 2009.69m, 489.43m),
            (new DateTime(2025, 7, 1), 1429.85m, 2042.64m, 489.43m),
            (new DateTime(2026, 1, 1), 1456.11m, 2080.16m, 498.20m),
            (new DateTime(2026, 7, 1), 1482.31m, 2117.60m, 498.20m),
        };

        private readonly HttpListener oListener = new HttpListener();

        public BvvPortaal(int aPoort)
        {
            oListener.Prefixes.Add("http://127.0.0.1:" + aPoort + "/");
        }

        public static void Main(string[] args)
        {
            int iPoort = args.Length > 0 ? int.Parse(args[0]) : 8091;
            new BvvPortaal(iPoort).Start();
            Console.WriteLine("BvvPortaal luistert op http://127.0.0.1:" + iPoort + "/ (004, 005, 006)");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            oListener.Start();
            new Thread(Luister) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            oListener.Close();
        }

        private void Luister()
        {
            while (oListener.IsListening)
            {
                HttpListenerContext oContext;
                try
                {
                    oContext = oListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Beantwoord(oContext);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("BvvPortaal: " + ex.Message);
                    oContext.Response.StatusCode = 500;
                }
                oContext.Response.Close();
            }
        }

        private static void Beantwoord(HttpListenerContext aContext)
        {
            string sVersie = aContext.Request.Url.AbsolutePath.Trim('/');
            if (aContext.Request.HttpMethod != "POST" || !new[] { "004", "005", "006" }.Contains(sVersie))
            {
                aContext.Response.StatusCode = 404;
                return;
            }
            XDocument oVerzoek;
            using (var reader = new StreamReader(aContext.Request.InputStream, Encoding.UTF8))
                oVerzoek = XDocument.Load(reader);
            XElement oRequest = oVerzoek.Root.Element(nsSoap + "Body").Elements().First();

            byte[] bAntwoord = Encoding.UTF8.GetBytes(Bereken(oRequest).ToString(SaveOptions.DisableFormatting));
            aContext.Response.ContentType = "application/soap+xml; charset=utf-8";
            aContext.Response.ContentLength64 = bAntwoord.Length;
            aContext.Response.OutputStream.Write(bAntwoord, 0, bAntwoord.Length);
        }

        /// <summary>
        /// Builds the SOAP envelope with the VBVVRekenmoduleResponse for one request. Child elements
        /// are unqualified, as the proxies expect.
        /// </summary>
        private static XDocument Bereken(XElement aRequest)
        {
            XElement oSchuldenaar = Kind(aRequest, "Schuldenaar");
            var lstInkomen = oSchuldenaar.Elements("Inkomstenverhouding")
                .Select(e => new { Id = (string)e.Element("InkomenId"), Netto = NettoInkomen(e.Element("HoogteInkomenRequest")) })
                .ToList();
            decimal dTotaal = lstInkomen.Sum(i => Math.Max(i.Netto, 0m));

            XElement oAntwoord;
            if (dTotaal <= 0m)
            {
                oAntwoord = new XElement(aRequest.Name.Namespace + "VBVVRekenmoduleResponse",
                    Resultaat(false, new XElement("Melding",
                        new XElement("Code", "90001"),
                        new XElement("Niveau", "fout"),
                        new XElement("Omschrijving", "Er is geen inkomen opgegeven waarover de beslagvrije voet berekend kan worden."))));
            }
            else
            {
                DateTime dtPeildatum = aRequest.Element("PeildatumBerekening") != null
                    ? DateTime.Parse((string)aRequest.Element("PeildatumBerekening"), ciXml)
                    : DateTime.Today;
                var norm = Normen.LastOrDefault(n => n.Vanaf <= dtPeildatum);
                if (norm.Vanaf == default(DateTime))
                    norm = Normen[0];
                string sLeefsituatie = (string)Kind(oSchuldenaar, "Leefsituatie").Element("Leefsituatie");
                decimal dNorm = sLeefsituatie != null && sLeefsituatie.StartsWith("gehuwd") ? norm.Gehuwd : norm.Alleenstaand;

                decimal dTijdelijk = 0m, dPermanent = 0m;
                XElement oWoning = oSchuldenaar.Element("WoningInformatie");
                if (oWoning != null && oWoning.Element("Woonkosten") != null)
                {
                    decimal dVerhoging = Math.Max(Bedrag(oWoning.Element("Woonkosten")) - norm.Drempel, 0m);
                    if ((string)oWoning.Element("RechtOpHuurtoeslag") == "ja")
                    {
                        XElement oEinde = oWoning.Element("EinddatumWoonkostenVerhoging");
                        if (oEinde == null || DateTime.Parse((string)oEinde, ciXml) >= dtPeildatum)
                            dTijdelijk = dVerhoging;
                    }
                    else
                        dPermanent = dVerhoging;
                }
                decimal dBvv = Math.Round(0.95m * dNorm, 2) + dTijdelijk + dPermanent;

                string sBeslagobject = (string)Kind(aRequest, "Beslagobject").Element("InkomenId");
                var oBeslag = lstInkomen.FirstOrDefault(i => i.Id == sBeslagobject) ?? lstInkomen[0];
                decimal dToegepast = Math.Min(Math.Round(dBvv * Math.Max(oBeslag.Netto, 0m) / dTotaal, 2), Math.Max(oBeslag.Netto, 0m));

                oAntwoord = new XElement(aRequest.Name.Namespace + "VBVVRekenmoduleResponse",
                    Resultaat(true),
                    new XElement("BerekendeBvv",
                        new XElement("BvvToegepast",
                            new XElement("BvvToegepastRegulierInkomen",
                                new XElement("ToegepastDeelVanDeBvvMaandbedrag", Xml(dToegepast)))),
                        new XElement("BvvSchuldenaar",
                            new XElement("BvvSchuldenaar", Xml(dBvv)))),
                    new XElement("OverigeInformatie",
                        new XElement("VerhogingBvvVanwegeWoonkostenTijdelijk", Xml(dTijdelijk)),
                        new XElement("VerhogingBvvVanwegeWoonkostenPermanent", Xml(dPermanent))));
            }
            return new XDocument(new XElement(nsSoap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", nsSoap),
                new XElement(nsSoap + "Body", oAntwoord)));
        }

        private static XElement Resultaat(bool aSucces, params XElement[] aMeldingen)
        {
            return new XElement("Resultaat",
                new XElement("Succes", aSucces ? "true" : "false"),
                aMeldingen.Length > 0 ? new XElement("Meldingen", aMeldingen) : null);
        }

        /// <summary>
        /// The request's elements below the root are unqualified; a missing one reads as empty.
        /// </summary>
        private static XElement Kind(XElement aOuder, string aNaam)
        {
            return aOuder.Element(aNaam) ?? new XElement(aNaam);
        }

        /// <summary>
        /// Net amount of one income: portal 004 sends SchoonNettoPeriodeinkomen with a Bedrag,
        /// 005 and 006 send SchoonNettoPeriodeinkomen(In|Ex)clusiefVakantiegeld as an amount.
        /// </summary>
        private static decimal NettoInkomen(XElement aHoogte)
        {
            XElement oNetto = aHoogte?.Elements().FirstOrDefault(e => e.Name.LocalName.StartsWith("SchoonNettoPeriodeinkomen"));
            if (oNetto == null)
                return 0m;
            return Bedrag(oNetto.Element("Bedrag") ?? oNetto);
        }

        private static decimal Bedrag(XElement aBedrag)
        {
            return decimal.Parse(aBedrag.Value, NumberStyles.Number, ciXml);
        }

        private static string Xml(decimal aBedrag)
        {
            return aBedrag.ToString("0.00", ciXml);
        }
    }
}
