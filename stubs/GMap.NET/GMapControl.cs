// Stand-in for GMap.NET's WinForms map control: only what RALLERO calls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    public delegate void MarkerClick(GMapMarker item, MouseEventArgs e);
    public delegate void MarkerEnter(GMapMarker item);

    public enum HelperLineOptions
    {
        DontShow
    }

    public enum ScaleModes
    {
        Integer
    }

    public class GMapControl : UserControl
    {
        private PointLatLng position;
        private GMapProvider mapProvider;
        private double zoom;
        private RectLatLng selectedArea;
        private GMapMarker entered;
        private Point pressedAt;
        private bool selecting;

        public GMapControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            Overlays.CollectionChanged += (s, e) =>
            {
                foreach (GMapOverlay o in Overlays) o.Control = this;
                Invalidate();
            };
        }

        public event MarkerClick OnMarkerClick;
        public event MarkerEnter OnMarkerEnter;
        public event MapZoomChanged OnMapZoomChanged;

        /// <summary>
        /// Only stored here: this stub never rotates the map, while GMap.NET turns the drawn map by
        /// Bearing.
        /// </summary>
        public float Bearing { get; set; }
        public bool CanDragMap { get; set; }
        public Color EmptyTileColor { get; set; }
        /// <summary>
        /// GrayScaleMode and NegativeMode are ignored by this stub's painting, while GMap.NET
        /// recolours its tiles with them.
        /// </summary>
        public bool GrayScaleMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemmory { get; set; }
        public bool MarkersEnabled { get; set; }
        public int MaxZoom { get; set; }
        public int MinZoom { get; set; }
        public bool MouseWheelZoomEnabled { get; set; }
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public bool NegativeMode { get; set; }
        public bool PolygonsEnabled { get; set; }
        public int RetryLoadTile { get; set; }
        public bool RoutesEnabled { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public Color SelectedAreaFillColor { get; set; }
        /// <summary>
        /// Ignored here, while GMap.NET draws tile borders and tile numbers when it is set.
        /// </summary>
        public bool ShowTileGridLines { get; set; }

        public GMaps Manager => GMaps.Instance;

        public ObservableCollection<GMapOverlay> Overlays { get; } = new ObservableCollection<GMapOverlay>();

        // The centre of the control.
        public PointLatLng Position
        {
            get { return position; }
            set { position = value; Invalidate(); }
        }

        public GMapProvider MapProvider
        {
            get { return mapProvider; }
            set { mapProvider = value; Invalidate(); }
        }

        public double Zoom
        {
            get { return zoom; }
            set
            {
                double z = Math.Max(MinZoom, Math.Min(MaxZoom, value));
                if (z == zoom) return;
                zoom = z;
                Invalidate();
                OnMapZoomChanged?.Invoke();
            }
        }

        public RectLatLng SelectedArea
        {
            get { return selectedArea; }
            set { selectedArea = value; Invalidate(); }
        }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            var c = Projection.ToPixel(position, (int)zoom);
            return Projection.FromPixel(c.X + x - Width / 2.0, c.Y + y - Height / 2.0, (int)zoom);
        }

        private PointF FromLatLngToLocal(PointLatLng p)
        {
            var c = Projection.ToPixel(position, (int)zoom);
            var q = Projection.ToPixel(p, (int)zoom);
            return new PointF((float)(q.X - c.X + Width / 2.0), (float)(q.Y - c.Y + Height / 2.0));
        }

        // The marker's bitmap stands bottom-centre on its position.
        private RectangleF MarkerBounds(GMapMarker m)
        {
            PointF p = FromLatLngToLocal(m.Position);
            return new RectangleF(p.X - m.Bitmap.Width / 2f, p.Y - m.Bitmap.Height, m.Bitmap.Width, m.Bitmap.Height);
        }

        // The topmost marker under a point, or null.
        private GMapMarker MarkerAt(Point p)
        {
            if (!MarkersEnabled) return null;
            for (int i = Overlays.Count - 1; i >= 0; i--)
            {
                for (int j = Overlays[i].Markers.Count - 1; j >= 0; j--)
                {
                    if (MarkerBounds(Overlays[i].Markers[j]).Contains(p)) return Overlays[i].Markers[j];
                }
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(EmptyTileColor);
            int level = (int)zoom;
            var c = Projection.ToPixel(position, level);
            double left = c.X - Width / 2.0, top = c.Y - Height / 2.0;
            if (mapProvider != null)
            {
                int n = 1 << level;
                for (int y = Math.Max(0, (int)Math.Floor(top / 256)); y < n && y * 256 < top + Height; y++)
                {
                    for (int x = (int)Math.Floor(left / 256); x * 256 < left + Width; x++)
                    {
                        // Tiles are made and fetched within the paint call itself, while GMap.NET
                        // loads them on background threads and paints what has arrived.
                        using (Bitmap tile = Manager.GetTile(mapProvider, level, (x % n + n) % n, y))
                        {
                            if (tile != null) g.DrawImage(tile, (float)(x * 256 - left), (float)(y * 256 - top), 256, 256);
                        }
                    }
                }
            }
            foreach (GMapOverlay o in Overlays)
            {
                for (int i = 0; RoutesEnabled && i < o.Routes.Count; i++)
                {
                    GMapRoute r = o.Routes[i];
                    if (r.Points.Count > 1) g.DrawLines(r.Stroke, r.Points.ConvertAll(FromLatLngToLocal).ToArray());
                }
                for (int i = 0; MarkersEnabled && i < o.Markers.Count; i++)
                {
                    RectangleF b = MarkerBounds(o.Markers[i]);
                    g.DrawImage(o.Markers[i].Bitmap, b.X, b.Y, b.Width, b.Height);
                }
            }
            if (!selectedArea.IsEmpty)
            {
                PointF a = FromLatLngToLocal(selectedArea.TopLeft);
                PointF b = FromLatLngToLocal(selectedArea.BottomRight);
                using (SolidBrush brush = new SolidBrush(SelectedAreaFillColor))
                {
                    g.FillRectangle(brush, a.X, a.Y, b.X - a.X, b.Y - a.Y);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressedAt = e.Location;
            // A drag with the left button while ALT is held selects an area.
            selecting = e.Button == MouseButtons.Left && (ModifierKeys & Keys.Alt) != 0;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // A marker is entered only while no button is held.
            if (e.Button == MouseButtons.None)
            {
                GMapMarker m = MarkerAt(e.Location);
                // No leave event follows here, unlike GMap.NET, which also raises OnMarkerLeave.
                if (m != null && m != entered) OnMarkerEnter?.Invoke(m);
                entered = m;
            }
            if (e.Button == MouseButtons.Right && CanDragMap)
            {
                Position = FromLocalToLatLng(Width / 2 + pressedAt.X - e.X, Height / 2 + pressedAt.Y - e.Y);
                pressedAt = e.Location;
            }
            else if (e.Button == MouseButtons.Left && selecting)
            {
                PointLatLng a = FromLocalToLatLng(pressedAt.X, pressedAt.Y);
                PointLatLng b = FromLocalToLatLng(e.X, e.Y);
                SelectedArea = RectLatLng.FromLTRB(Math.Min(a.Lng, b.Lng), Math.Max(a.Lat, b.Lat), Math.Max(a.Lng, b.Lng), Math.Min(a.Lat, b.Lat));
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            selecting = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            GMapMarker m = MarkerAt(e.Location);
            if (m != null) OnMarkerClick?.Invoke(m, e);
            base.OnMouseClick(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            entered = null;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (MouseWheelZoomEnabled)
            {
                // MousePositionAndCenter: the point under the pointer becomes the centre.
                Position = FromLocalToLatLng(e.X, e.Y);
                Zoom += Math.Sign(e.Delta);
            }
            base.OnMouseWheel(e);
        }
    }
}
