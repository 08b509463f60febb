/*
 * Adds four https map tile sources to the provider's MapSources, each keyed by its UniqueId, and
 * then registers one command per source so a map user can switch between them. Each command gets a
 * label from LocalizationManager and the same road thumbnail. Tiles are projected with Mercator.
 * HttpsOpenStreetMapnikSource takes the tile address the base class builds and swaps the text http
 * for https.
 */
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace ZensaLix.CommandPlayer.Theme.Providers
{
    /// <summary>
    /// Provides OpenStreetMap tile maps served over https
    /// </summary>
    public class HttpsOpenStreetProvider : TiledProvider
    {
        /// <summary>
        /// Initializes a new instance of the HttpsOpenStreetProvider class
        /// </summary>
        public HttpsOpenStreetProvider()
        {
            OsmTileMapSource osmMapnik = new HttpsOpenStreetMapnikSource();
            MapSources.Add(osmMapnik.UniqueId, osmMapnik);
            OsmTileMapSource osmCycle = new HttpsOpenStreetCycleSource();
            MapSources.Add(osmCycle.UniqueId, osmCycle);
            OsmTileMapSource osmTransport = new HttpsOpenStreetCycleTransportSource();
            MapSources.Add(osmTransport.UniqueId, osmTransport);
            OsmTileMapSource osmHot = new HttpsOpenStreetHumanitarianSource();
            MapSources.Add(osmHot.UniqueId, osmHot);

            // Runs after the four sources are in MapSources, so each command it registers names a
            // source type that is already present.
            this.SetupCommands();
        }

        public override ISpatialReference SpatialReference
        {
            get
            {
                // A new MercatorProjection object is created on every read of this property.
                return new MercatorProjection();
            }
        }

        private void SetupCommands()
        {
            // Drops any bindings already in the collection, so the provider offers only the four
            // commands below.
            this.CommandBindingCollection.Clear();
            // Relative path that all four commands share as their thumbnail, which is why each Uri
            // is built with RelativeOrAbsolute.
            string roadThumbPath = "/Telerik.Windows.Controls.DataVisualization;component/themes/road.png";

            this.RegisterSetSourceCommand(typeof(HttpsOpenStreetMapnikSource), LocalizationManager.GetString("MapOsmStandardCommand"), null, new System.Uri(roadThumbPath, System.UriKind.RelativeOrAbsolute));
            this.RegisterSetSourceCommand(typeof(HttpsOpenStreetCycleSource), LocalizationManager.GetString("MapOsmCycleCommand"), null, new System.Uri(roadThumbPath, System.UriKind.RelativeOrAbsolute));
            this.RegisterSetSourceCommand(typeof(HttpsOpenStreetCycleTransportSource), LocalizationManager.GetString("MapOsmTransportCommand"), null, new System.Uri(roadThumbPath, System.UriKind.RelativeOrAbsolute));
            this.RegisterSetSourceCommand(typeof(HttpsOpenStreetHumanitarianSource), LocalizationManager.GetString("MapOsmHumanitarianCommand"), null, new System.Uri(roadThumbPath, System.UriKind.RelativeOrAbsolute));
        }
    }

        public class HttpsOpenStreetMapnikSource : OpenStreetMapnikSource
        {
            protected override System.Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
            {
                // Replace changes every "http" in the address, so an address that starts with
                // "http:" comes back starting with "https:".
                return new System.Uri(base.GetTile(tileLevel, tilePositionX, tilePositionY).AbsoluteUri.Replace("http", "https"));
            }
        }
}
