// Stand-in for GMap.NET's tile prefetcher: only what RALLERO calls. Start stores every tile of
// an area at one zoom in the map's tile cache and returns when done.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;

namespace GMap.NET
{
    public class TilePrefetcher : Form
    {
        public GMapOverlay Overlay { get; set; }
        public bool Shuffle { get; set; }
        public bool ShowCompleteMessage { get; set; }

        // sleep: ms between tiles. recall: retries of a failed tile; a tile drawn here never fails.
        public void Start(RectLatLng area, int zoom, GMapProvider provider, int sleep, int recall)
        {
            List<Point> tiles = Projection.TilesIn(area, zoom);
            if (Shuffle)
            {
                Random random = new Random();
                tiles = tiles.OrderBy(t => random.Next()).ToList();
            }
            int stored = 0;
            foreach (Point t in tiles)
            {
                byte[] png = provider.MakeTile(zoom, t.X, t.Y);
                if (png != null)
                {
                    GMaps.Instance.PutTile(provider.Name, zoom, t.X, t.Y, png);
                    stored++;
                }
                Thread.Sleep(sleep);
            }
            if (ShowCompleteMessage)
            {
                MessageBox.Show(Owner, "Prefetch complete: " + stored + " tiles stored at zoom " + zoom + ".", "GMap.NET");
            }
        }
    }
}
