using System;
using VelsaLio;

namespace Vtlb.vBVV
{
    /// <summary>
    /// Shared settings and logging of the BVV portal clients (VtlBvBVV004, VtlbvBVV005,
    /// VtlbvBVV006) and their proxies. The logging itself is done by VelsaLio.kLocalLog.
    /// </summary>
    internal static class csvBVVAlg
    {
        /// <summary>
        /// HTTP header that carries the subscription key of the portal's API gateway.
        /// </summary>
        public const string DEF_AzureSubscriptionName = "ocp-apim-subscription-key";
        /// <summary>
        /// The installation's own credentials; they are not part of the library.
        /// </summary>
        public static readonly string DEF_AzureSubscriptionValue004 = "";
        public static readonly string DEF_AzureSubscriptionValue005 = "";
        public static readonly string DEF_AzureSubscriptionValue006 = "";
        public static readonly string DEF_SNG_Aansluitcode = "";

        /// <summary>
        /// Default addresses of the BVV portal per version, the same for both names. The
        /// environment variable VTLB_BVVPORTAAL replaces the host part: its value followed by "/"
        /// and the version.
        /// </summary>
        public static readonly string DEF_URLAzure004 = PortaalURL("004");
        public static readonly string DEF_URLAzure005 = PortaalURL("005");
        public static readonly string DEF_URLAzure006 = PortaalURL("006");
        public static readonly string DEF_URLvBVV_004 = DEF_URLAzure004;
        public static readonly string DEF_URLvBVV_005 = DEF_URLAzure005;
        public static readonly string DEF_URLvBVV_006 = DEF_URLAzure006;

        /// <summary>
        /// Subscription key of the portal version that is called last.
        /// </summary>
        public static string ActiveSubscribtion = "";

        private static string PortaalURL(string aVersie)
        {
            string sPortaal = Environment.GetEnvironmentVariable("VTLB_BVVPORTAAL");
            if (string.IsNullOrEmpty(sPortaal))
                sPortaal = "https://api.acc.sng.nl/opentunnel/sng/burgerportaal";
            return sPortaal.TrimEnd('/') + "/" + aVersie;
        }

        public static string sSaveLocation
        {
            get { return kLocalLog.sSaveLocation; }
        }
        public static string txtLastRequest
        {
            get { return kLocalLog.txtLastRequest; }
        }
        public static string txtLastResponse
        {
            get { return kLocalLog.txtLastResponse; }
        }

        public static void Log(string aMessage, bool aError = false)
        {
            kLocalLog.Log(aMessage, aError, false, true);
        }
        public static void Log(int aStep, string aMessage, bool aError = false, bool aLog = false)
        {
            kLocalLog.Log(aStep, aMessage, aError, aLog);
        }
        public static void Indent()
        {
            kLocalLog.Indent();
        }
        public static void Unindent()
        {
            kLocalLog.Unindent();
        }
        public static void CheckLogging(bool aDbgLog)
        {
            kLocalLog.CheckLogging(aDbgLog, "Vtlb.dll", "debuglevel");
        }
    }
}
