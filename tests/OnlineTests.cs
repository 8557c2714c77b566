/*
 * Checks isOnline on loopback: true with no argument or localhost, false for a reserved .invalid
 * host.
 */
using DrasaRo.com.daltator;
using Xunit;

namespace DrasaRo.Tests
{
    public class OnlineTests
    {
        [Fact]
        public void OnlineWhenThePingAddressAndTheDomainAnswer()
        {
            Config.pingAddress = "127.0.0.1";
            Assert.True(Aqu.isOnline());
            Assert.True(Aqu.isOnline("localhost"));
            Assert.False(Aqu.isOnline("no-such-host.invalid"));
        }
    }
}
