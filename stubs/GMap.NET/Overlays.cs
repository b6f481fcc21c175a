// Stand-in for GMap.NET's overlays, markers and routes: only what RALLERO calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace GMap.NET.WindowsForms
{
    public class GMapOverlay
    {
        internal GMapControl Control;

        public GMapOverlay(string id)
        {
            Id = id;
            Markers.CollectionChanged += (s, e) => Control?.Invalidate();
            Routes.CollectionChanged += (s, e) => Control?.Invalidate();
        }

        public string Id { get; }
        public ObservableCollection<GMapMarker> Markers { get; } = new ObservableCollection<GMapMarker>();
        /// <summary>
        /// Unlike GMap.NET's overlay, this one has no Polygons collection or visibility switch, so
        /// the control draws only routes and markers.
        /// </summary>
        public ObservableCollection<GMapRoute> Routes { get; } = new ObservableCollection<GMapRoute>();
    }

    public abstract class GMapMarker
    {
        internal readonly Bitmap Bitmap;

        protected GMapMarker(PointLatLng position, Bitmap bitmap)
        {
            Position = position;
            Bitmap = bitmap;
        }

        public PointLatLng Position { get; set; }
        public object Tag { get; set; }
    }

    public class GMapRoute
    {
        public GMapRoute(IEnumerable<PointLatLng> points, string name)
        {
            Points = new List<PointLatLng>(points);
            Name = name;
        }

        public List<PointLatLng> Points { get; }
        public string Name { get; }
        public Pen Stroke { get; set; } = new Pen(Color.MidnightBlue, 3);
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public class GMarkerGoogle : GMapMarker
    {
        public GMarkerGoogle(PointLatLng position, Bitmap bitmap) : base(position, bitmap)
        {
        }
    }
}
