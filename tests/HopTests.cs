/*
 * Checks that GeoDetails fills a hop's country, coordinates and GMT offset from its IP, and leaves
 * the IP itself unchanged.
 */
namespace TheTracer.Tests {
    using Xunit;

    public class HopTests {
        [Fact]
        public void GeoDetailsFillsLocationFromReply() {
            Hop hop = new Hop();
            hop.IP = "202.12.27.33";
            hop.GeoDetails();
            Assert.Equal("202.12.27.33", hop.IP);
            Assert.Equal("JAPAN", hop.Country);
            // Coordinates are compared as strings, so the exact text of the reply matters.
            Assert.Equal("35.6897", hop.Latitude);
            Assert.Equal("139.6895", hop.Longitude);
            Assert.Equal("+09:00", hop.GMT);
        }

        [Fact]
        public void EmptyReplyKeepsHop() {
            Hop hop = new Hop();
            // A private-range address is expected to leave every location field as an empty
            // string, not null.
            hop.IP = "192.168.1.1";
            hop.GeoDetails();
            Assert.Equal("192.168.1.1", hop.IP);
            Assert.Equal("", hop.Country);
            Assert.Equal("", hop.Latitude);
            Assert.Equal("", hop.Longitude);
            Assert.Equal("", hop.GMT);
        }
    }
}
