/*
 * Tests the map tile providers and sources by calling the non-public GetTile method through
 * reflection. Both provider types must expose exactly one source keyed by its UniqueId. They must
 * fill each {z}, {x} and {y} in the template, with zoom equal to tile level minus 8. Each HTTPS
 * OpenStreet source must yield its HTTP counterpart's URL with only the scheme changed.
 */
using System;
using System.Linq;
using System.Reflection;
using Telerik.Windows.Controls.Map;
using Xunit;
using ZensaLix.CommandPlayer.Theme.Providers;

namespace ZensaLix.CommandPlayer.Theme.Tests
{
    public class TileSourceTests
    {
        /// <summary>
        /// Binding flags restrict the lookup to non-public instance methods; a null result would
        /// make Invoke throw.
        /// </summary>
        private static Uri GetTile(TiledMapSource source, int tileLevel, int x, int y)
        {
            MethodInfo getTile = typeof(TiledMapSource).GetMethod("GetTile", BindingFlags.NonPublic | BindingFlags.Instance);
            return (Uri)getTile.Invoke(source, new object[] { tileLevel, x, y });
        }

        [Fact]
        public void ProvidersFillTheUrlTemplateFromTheConvertedLevelAndThePosition()
        {
            const string url = "https://tiles.example.org/{z}/{x}/{y}.png?style={z}";
            foreach (TiledProvider provider in new TiledProvider[] { new CustomTiledMapProvider(url), new DefaultTiledMapProvider(url) })
            {
                TiledMapSource source = provider.MapSources.Values.Single();
                Assert.Equal(source.UniqueId, provider.MapSources.Keys.Single());

                // 256-pixel tiles: tile level 8 is zoom level 0.
                Assert.Equal("https://tiles.example.org/4/3/5.png?style=4", GetTile(source, 12, 3, 5).AbsoluteUri);
                // Level 8 is the zero edge, and both {z} occurrences, including the one in the
                // query string, must be replaced.
                Assert.Equal("https://tiles.example.org/0/0/0.png?style=0", GetTile(source, 8, 0, 0).AbsoluteUri);

                // The assertion follows Initialize directly, so InitializeCompleted must be raised
                // within that call.
                bool initialized = false;
                source.InitializeCompleted += (sender, e) => initialized = true;
                source.Initialize();
                Assert.True(initialized);
            }
        }

        [Fact]
        public void HttpsSourcesAnswerTheirBaseAddressOverHttps()
        {
            TiledMapSource[][] pairs =
            {
                new TiledMapSource[] { new HttpsOpenStreetMapnikSource(), new OpenStreetMapnikSource() },
                new TiledMapSource[] { new HttpsOpenStreetCycleSource(), new OpenStreetCycleSource() },
                new TiledMapSource[] { new HttpsOpenStreetCycleTransportSource(), new OpenStreetCycleTransportSource() },
                new TiledMapSource[] { new HttpsOpenStreetHumanitarianSource(), new OpenStreetHumanitarianSource() },
            };
            foreach (TiledMapSource[] pair in pairs)
            {
                // Level 11 converts to zoom 3, which the EndsWith check for 3/5/7 depends on.
                Uri secure = GetTile(pair[0], 11, 5, 7);
                Uri plain = GetTile(pair[1], 11, 5, 7);

                Assert.Equal(Uri.UriSchemeHttp, plain.Scheme);
                Assert.Equal(Uri.UriSchemeHttps, secure.Scheme);
                // Cutting each scheme name leaves "://..." on both, so everything after the scheme
                // must match exactly.
                Assert.Equal(plain.AbsoluteUri.Substring("http".Length), secure.AbsoluteUri.Substring("https".Length));
                Assert.EndsWith("/3/5/7.png", secure.AbsoluteUri);
            }
        }
    }
}
