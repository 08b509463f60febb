/*
 * Connects a URL-template tile server to a Telerik map. The provider registers one source built
 * from the template and reports a Mercator projection. When the map asks that source for a tile,
 * it fills the template's {z}, {x} and {y} placeholders with the zoom level, column and row. Clone
 * builds a fresh provider from the same template.
 */
using System;
using System.Globalization;
using Telerik.Windows.Controls.Map;

namespace ZensaLix.CommandPlayer.Theme.Providers
{
    public class CustomTiledMapProvider : TiledProvider, ICloneable
    {
        private readonly string _url;

        public CustomTiledMapProvider(string url)
        {
            _url = url;
            var mapSource = new CustomTiledMapSource(url);
            MapSources.Add(mapSource.UniqueId, mapSource);
        }

        public override ISpatialReference SpatialReference
        {
            get
            {
                return new MercatorProjection();
            }
        }

        public object Clone()
        {
            var clone = new CustomTiledMapProvider(_url);
            // The constructor only registers a new source, so the current source and parameters
            // must be copied onto the clone separately.
            InheritCurrentSource(clone);
            InheritParameters(clone);
            return clone;
        }
    }

    public class CustomTiledMapSource : TiledMapSource
    {
        private readonly string _url;

        public CustomTiledMapSource(string url)
            : base(0, 25, 256, 256)
        {
            _url = url;
        }

        public override void Initialize()
        {
            // No setup is needed before tiles can be requested, so completion is reported at once.
            RaiseInitializeCompleted();
        }

        protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
        {
            int zLevel = ConvertTileToZoomLevel(tileLevel);

            // Invariant culture keeps the digits unlocalized. For example, template
            // "t/{z}/{x}/{y}" with zoom 3, column 5 and row 2 gives "t/3/5/2".
            return new Uri(
              _url.Replace("{z}", zLevel.ToString(CultureInfo.InvariantCulture)).
                  Replace("{x}", tilePositionX.ToString(CultureInfo.InvariantCulture)).
                  Replace("{y}", tilePositionY.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
