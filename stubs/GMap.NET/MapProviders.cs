// Stand-in for GMap.NET's map providers. The vendors' tile servers can't be reached from here,
// so a provider draws its own tile: a plain square with its zoom/x/y and the provider's name.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace GMap.NET.MapProviders
{
    public class GMapProvider
    {
        private readonly Color color;

        internal GMapProvider(string name, Color color)
        {
            Name = name;
            this.color = color;
        }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }

        // PNG bytes, or null for a provider that draws no tiles.
        internal byte[] MakeTile(int zoom, int x, int y)
        {
            if (color.IsEmpty) return null;
            using (Bitmap bmp = new Bitmap(256, 256))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            using (MemoryStream png = new MemoryStream())
            {
                g.Clear(color);
                g.DrawRectangle(Pens.Gray, 0, 0, 255, 255);
                g.DrawString(zoom + "/" + x + "/" + y + "\n" + Name, font, Brushes.DimGray, 8, 8);
                bmp.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }
    }

    public static class GMapProviders
    {
        public static readonly GMapProvider AMapHybirdProvider_Map = new GMapProvider("AMapHybird", Color.Beige);

        public static readonly List<GMapProvider> List = new List<GMapProvider>
        {
            AMapHybirdProvider_Map,
            new GMapProvider("None", Color.Empty)
        };
    }
}
