// Stand-in for the map part of Telerik UI for WPF, which no registry here serves. The map
// control itself draws nothing (it is a renderer); the tile providers and sources do their real
// work: they hold the sources and build each tile's address. TiledProvider and the sources keep
// WPF types out of their fields, so that they run where WPF does not.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls.Map;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// A map area; GeoBounds limits it to a part of the world of its SpatialReference.
    /// </summary>
    public class RadMap : Control
    {
        private readonly ISpatialReference spatialReference = new MercatorProjection();

        public LocationRect GeoBounds { get; set; }

        public ISpatialReference SpatialReference
        {
            get { return spatialReference; }
        }
    }
}

namespace Telerik.Windows.Controls.Map
{
    /// <summary>
    /// A point on the earth, in degrees.
    /// </summary>
    public struct Location
    {
        public Location(double latitude, double longitude)
            : this()
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; private set; }

        public double Longitude { get; private set; }
    }

    /// <summary>
    /// The area between two corners.
    /// </summary>
    public struct LocationRect
    {
        public LocationRect(Location corner1, Location corner2)
            : this()
        {
            North = Math.Max(corner1.Latitude, corner2.Latitude);
            South = Math.Min(corner1.Latitude, corner2.Latitude);
            West = Math.Min(corner1.Longitude, corner2.Longitude);
            East = Math.Max(corner1.Longitude, corner2.Longitude);
        }

        public double North { get; private set; }

        public double South { get; private set; }

        public double West { get; private set; }

        public double East { get; private set; }
    }

    /// <summary>
    /// A marker placed on the map.
    /// </summary>
    public class Pushpin : ContentControl
    {
    }

    /// <summary>
    /// The projection of a map: the latitudes and longitudes it can show.
    /// </summary>
    public interface ISpatialReference
    {
        double MinLatitude { get; }

        double MaxLatitude { get; }

        double MinLongitude { get; }

        double MaxLongitude { get; }
    }

    /// <summary>
    /// The Mercator projection on a square map: it reaches the latitude whose projected y equals
    /// the projected x of 180 degrees, that is atan(sinh(pi)), about 85.05 degrees.
    /// </summary>
    public class MercatorProjection : ISpatialReference
    {
        private static readonly double LatitudeLimit = Math.Atan(Math.Sinh(Math.PI)) * 180 / Math.PI;

        public double MinLatitude
        {
            get { return -LatitudeLimit; }
        }

        public double MaxLatitude
        {
            get { return LatitudeLimit; }
        }

        public double MinLongitude
        {
            get { return -180; }
        }

        public double MaxLongitude
        {
            get { return 180; }
        }
    }

    /// <summary>
    /// A provider of map tiles: its sources, keyed by UniqueId, and the commands that choose one.
    /// </summary>
    public abstract class TiledProvider
    {
        private readonly Dictionary<string, TiledMapSource> mapSources = new Dictionary<string, TiledMapSource>();
        private readonly List<object[]> setSourceCommands = new List<object[]>();
        private object commandBindings;
        private string currentSourceId;

        public Dictionary<string, TiledMapSource> MapSources
        {
            get { return mapSources; }
        }

        public abstract ISpatialReference SpatialReference { get; }

        /// <summary>
        /// The commands of this provider; made on first use.
        /// </summary>
        public CommandBindingCollection CommandBindingCollection
        {
            get
            {
                if (commandBindings == null)
                {
                    commandBindings = new CommandBindingCollection();
                }
                return (CommandBindingCollection)commandBindings;
            }
        }

        /// <summary>
        /// Gives the clone the source that this provider shows.
        /// </summary>
        protected void InheritCurrentSource(TiledProvider clone)
        {
            clone.currentSourceId = currentSourceId;
        }

        /// <summary>
        /// Gives the clone the source commands that were registered on this provider.
        /// </summary>
        protected void InheritParameters(TiledProvider clone)
        {
            foreach (object[] command in setSourceCommands)
            {
                clone.RegisterSetSourceCommand((Type)command[0], (string)command[1], (DataTemplate)command[2], (Uri)command[3]);
            }
        }

        /// <summary>
        /// Adds a command, labelled with text, that makes the source of the given type the current
        /// one. A second registration of a type replaces the first.
        /// </summary>
        protected void RegisterSetSourceCommand(Type sourceType, string text, DataTemplate template, Uri thumbnail)
        {
            setSourceCommands.RemoveAll(command => (Type)command[0] == sourceType);
            setSourceCommands.Add(new object[] { sourceType, text, template, thumbnail });

            foreach (CommandBinding old in CommandBindingCollection.Cast<CommandBinding>().Where(binding => binding.Command is RoutedUICommand && ((RoutedUICommand)binding.Command).Name == sourceType.FullName).ToList())
            {
                CommandBindingCollection.Remove(old);
            }
            RoutedUICommand setSource = new RoutedUICommand(text, sourceType.FullName, typeof(TiledProvider));
            CommandBindingCollection.Add(new CommandBinding(setSource, (sender, e) =>
            {
                TiledMapSource source = mapSources.Values.FirstOrDefault(s => s.GetType() == sourceType);
                if (source != null)
                {
                    currentSourceId = source.UniqueId;
                }
            }));
        }
    }

    /// <summary>
    /// A source of square map tiles, addressed by tile level and position.
    /// </summary>
    public abstract class TiledMapSource
    {
        private readonly int tileWidth;

        /// <summary>
        /// The zoom levels bound the requests of the map, which the stand-in does not draw.
        /// </summary>
        protected TiledMapSource(int minZoomLevel, int maxZoomLevel, int tileWidth, int tileHeight)
        {
            this.tileWidth = tileWidth;
            UniqueId = GetType().FullName;
        }

        public event EventHandler InitializeCompleted;

        public string UniqueId { get; private set; }

        /// <summary>
        /// Prepares the source; tiles may be asked for once InitializeCompleted is raised.
        /// </summary>
        public virtual void Initialize()
        {
            RaiseInitializeCompleted();
        }

        protected void RaiseInitializeCompleted()
        {
            if (InitializeCompleted != null)
            {
                InitializeCompleted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The address of one tile.
        /// </summary>
        protected abstract Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY);

        /// <summary>
        /// Tile levels count the doublings of the map's width in pixels, so the level at which the
        /// whole world fits in one tile (2^8 = 256 pixels for 256-pixel tiles) is zoom level 0.
        /// </summary>
        protected int ConvertTileToZoomLevel(int tileLevel)
        {
            return tileLevel - (int)Math.Round(Math.Log(tileWidth, 2));
        }
    }

    /// <summary>
    /// A source of OpenStreetMap tiles: the address format takes the server, the zoom level and
    /// the tile position, and the servers are taken in turn by tile position.
    /// </summary>
    public abstract class OsmTileMapSource : TiledMapSource
    {
        private readonly string addressFormat;
        private readonly string[] servers;

        protected OsmTileMapSource(string addressFormat, params string[] servers)
            : base(1, 18, 256, 256)
        {
            this.addressFormat = addressFormat;
            this.servers = servers;
        }

        protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
        {
            string server = servers[(tilePositionX + tilePositionY) % servers.Length];
            return new Uri(string.Format(CultureInfo.InvariantCulture, addressFormat, server, ConvertTileToZoomLevel(tileLevel), tilePositionX, tilePositionY));
        }
    }

    public class OpenStreetMapnikSource : OsmTileMapSource
    {
        public OpenStreetMapnikSource()
            : base("http://{0}.tile.openstreetmap.org/{1}/{2}/{3}.png", "a", "b", "c")
        {
        }
    }

    public class OpenStreetCycleSource : OsmTileMapSource
    {
        public OpenStreetCycleSource()
            : base("http://{0}.tile.opencyclemap.org/cycle/{1}/{2}/{3}.png", "a", "b", "c")
        {
        }
    }

    public class OpenStreetCycleTransportSource : OsmTileMapSource
    {
        public OpenStreetCycleTransportSource()
            : base("http://{0}.tile2.opencyclemap.org/transport/{1}/{2}/{3}.png", "a", "b", "c")
        {
        }
    }

    public class OpenStreetHumanitarianSource : OsmTileMapSource
    {
        public OpenStreetHumanitarianSource()
            : base("http://{0}.tile.openstreetmap.fr/hot/{1}/{2}/{3}.png", "a", "b")
        {
        }
    }
}
