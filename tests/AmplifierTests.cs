using System;
using System.Net;
using System.Net.Sockets;
using IxraRio;
using Xunit;

namespace Tests
{
    public class AmplifierTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free loopback port, and the service under test is then
        /// pointed at that port.
        /// </summary>
        readonly UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        readonly AmpUdpService amp = new AmpUdpService();

        public AmplifierTests()
        {
            // If no frame arrives, Receive throws after two seconds, so the test fails instead of
            // hanging.
            listener.Client.ReceiveTimeout = 2000;
            amp.InitializeService("127.0.0.1", ((IPEndPoint)listener.Client.LocalEndPoint).Port);
        }

        public void Dispose() => listener.Close();

        byte[] Receive()
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            return listener.Receive(ref from);
        }

        [Fact]
        public void CommandWithValueSendsEightByteFrame()
        {
            amp.SetVolumeIn(3, 40);
            Assert.Equal(new byte[] { 0xAA, 0x55, 0x20, 0x02, 0x03, 0x28, 0x5A, 0xA5 }, Receive());
            amp.muteVolumeOut(2);
            Assert.Equal(new byte[] { 0xAA, 0x55, 0x36, 0x02, 0x02, 0x00, 0x5A, 0xA5 }, Receive());
        }

        [Fact]
        public void CommandWithoutValueSendsSevenByteFrame()
        {
            amp.DecrementVolumeOut(2);
            Assert.Equal(new byte[] { 0xAA, 0x55, 0x34, 0x01, 0x02, 0x5A, 0xA5 }, Receive());
        }

        [Fact]
        public void CommandBeforeInitializeServiceThrows()
        {
            // A service that was never given an address throws ArgumentNullException on its first
            // command.
            Assert.Throws<ArgumentNullException>(() => new AmpUdpService().IncrementVolumeIn(1));
        }
    }
}
