// Stand-in for the GMap.NET map control, which no registry here serves: only what RALLERO
// calls, in GMap.NET's own namespaces. Web Mercator on 256-pixel tiles; the tiles are drawn
// locally by the providers and kept in an in-memory cache.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    // Lat and Lng are the top left corner.
    public struct RectLatLng
    {
        public RectLatLng(double lat, double lng, double widthLng, double heightLat)
        {
            Lat = lat;
            Lng = lng;
            WidthLng = widthLng;
            HeightLat = heightLat;
        }

        public static RectLatLng FromLTRB(double left, double top, double right, double bottom)
        {
            return new RectLatLng(top, left, right - left, top - bottom);
        }

        public double Lat { get; }
        public double Lng { get; }
        public double WidthLng { get; }
        public double HeightLat { get; }
        public bool IsEmpty => WidthLng == 0 && HeightLat == 0;
        internal PointLatLng TopLeft => new PointLatLng(Lat, Lng);
        internal PointLatLng BottomRight => new PointLatLng(Lat - HeightLat, Lng + WidthLng);
    }

    public enum AccessMode
    {
        ServerAndCache,
        CacheOnly
    }

    public enum MouseWheelZoomType
    {
        MousePositionAndCenter
    }

    public delegate void MapZoomChanged();

    // The map manager: its access mode and the tile cache, PNG bytes by provider, zoom, x and y.
    public class GMaps
    {
        internal static readonly GMaps Instance = new GMaps();

        private readonly Dictionary<string, byte[]> tiles = new Dictionary<string, byte[]>();

        public AccessMode Mode { get; set; }

        private static string Key(string provider, int zoom, int x, int y)
        {
            return provider + "/" + zoom + "/" + x + "/" + y;
        }

        internal void PutTile(string provider, int zoom, int x, int y, byte[] png)
        {
            tiles[Key(provider, zoom, x, y)] = png;
        }

        // From the cache, else made by the provider and cached, unless the mode is CacheOnly.
        internal Bitmap GetTile(MapProviders.GMapProvider provider, int zoom, int x, int y)
        {
            byte[] png;
            if (!tiles.TryGetValue(Key(provider.Name, zoom, x, y), out png) && Mode != AccessMode.CacheOnly)
            {
                png = provider.MakeTile(zoom, x, y);
                if (png != null) PutTile(provider.Name, zoom, x, y, png);
            }
            return png == null ? null : new Bitmap(new MemoryStream(png));
        }
    }

    // Web Mercator: world pixels at a zoom level, 256 << zoom across.
    internal static class Projection
    {
        private const double MaxLat = 85.05112878;

        public static (double X, double Y) ToPixel(PointLatLng p, int zoom)
        {
            double size = 256.0 * (1L << zoom);
            double sin = Math.Sin(Math.Max(-MaxLat, Math.Min(MaxLat, p.Lat)) * Math.PI / 180);
            return ((p.Lng + 180) / 360 * size,
                (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * size);
        }

        public static PointLatLng FromPixel(double x, double y, int zoom)
        {
            double size = 256.0 * (1L << zoom);
            double n = Math.PI - 2 * Math.PI * y / size;
            return new PointLatLng(Math.Atan(Math.Sinh(n)) * 180 / Math.PI, x / size * 360 - 180);
        }

        // Every tile that covers the area.
        public static List<Point> TilesIn(RectLatLng area, int zoom)
        {
            var a = ToPixel(area.TopLeft, zoom);
            var b = ToPixel(area.BottomRight, zoom);
            List<Point> list = new List<Point>();
            for (int y = (int)(a.Y / 256); y <= (int)(b.Y / 256); y++)
            {
                for (int x = (int)(a.X / 256); x <= (int)(b.X / 256); x++)
                {
                    list.Add(new Point(x, y));
                }
            }
            return list;
        }
    }
}
