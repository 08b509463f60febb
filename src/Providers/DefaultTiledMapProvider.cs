/*
 * Same as the custom provider but a distinct type. It reuses CustomTiledMapSource for placeholder
 * substitution and reports a Mercator projection.
 */
using System;
using Telerik.Windows.Controls.Map;

namespace ZensaLix.CommandPlayer.Theme.Providers
{
    public class DefaultTiledMapProvider : TiledProvider, ICloneable
    {
        private readonly string _url;

        public DefaultTiledMapProvider(string url)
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
            var clone = new DefaultTiledMapProvider(_url);
            // The current source and parameters are copied because the constructor alone yields
            // only a fresh source.
            InheritCurrentSource(clone);
            InheritParameters(clone);
            return clone;
        }

    }
}
