using System;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Vtlb.Tests
{
    /// <summary>
    /// Starts the BVV portal stand-in on a free 127.0.0.1 port and points the library at it
    /// through VTLB_BVVPORTAAL, before any test of the collection calculates.
    /// </summary>
    public sealed class BvvPortaalFixture : IDisposable
    {
        private readonly BvvPortaal.BvvPortaal oPortaal;

        public BvvPortaalFixture()
        {
            oPortaal = StartPortaal(out int iPoort);
            Environment.SetEnvironmentVariable("VTLB_BVVPORTAAL", "http://127.0.0.1:" + iPoort);
        }

        public static BvvPortaal.BvvPortaal StartPortaal(out int aPoort)
        {
            aPoort = VrijePoort();
            var portaal = new BvvPortaal.BvvPortaal(aPoort);
            portaal.Start();
            return portaal;
        }

        public static int VrijePoort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int iPoort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return iPoort;
        }

        public void Dispose()
        {
            oPortaal.Stop();
        }
    }

    [CollectionDefinition("BvvPortaal")]
    public class BvvPortaalCollection : ICollectionFixture<BvvPortaalFixture>
    {
    }
}
