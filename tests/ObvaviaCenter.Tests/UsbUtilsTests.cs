/*
 * Checks that UsbUtils.GetLocalIPAddress returns an IPv4 address that appears in this host's own
 * DNS entry.
 */
using System.Net;
using System.Net.Sockets;
using TelmeZo;
using Xunit;

namespace ObvaviaCenter.Tests
{
    public class UsbUtilsTests
    {
        [Fact]
        public void GetLocalIPAddress_DevolveUmIPv4DestaMaquina()
        {
            var ip = IPAddress.Parse(UsbUtils.GetLocalIPAddress());

            Assert.Equal(AddressFamily.InterNetwork, ip.AddressFamily);
            Assert.Contains(ip, Dns.GetHostEntry(Dns.GetHostName()).AddressList);
        }
    }
}
