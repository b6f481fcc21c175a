/*
 * Checks the state right after the form starts: no message box, one list row for home at its
 * starting coordinates, the home marker at the same place, zoom 15 on both map and slider, and the
 * default provider selected.
 */
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using Xunit;

namespace RALLERO.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsHomeInListAndOnMap_AtZoom15()
        {
            using (Harness h = new Harness())
            {
                Assert.Empty(h.Boxes);
                ListView list = h.Get<ListView>("listView_flypoints");
                Assert.Single(list.Items);
                Assert.Equal("39.90736", list.Items[0].SubItems[2].Text);
                Assert.Equal("116.39122", list.Items[0].SubItems[3].Text);

                GMapControl map = h.Get<GMapControl>("GMap_main");
                PointLatLng home = map.Overlays[0].Markers[0].Position;
                // Marker coordinates are compared to six decimal places, while the list rows
                // compare exact text of five decimals.
                Assert.Equal(39.90736, home.Lat, 6);
                Assert.Equal(116.39122, home.Lng, 6);
                Assert.Equal(15, map.Zoom);
                Assert.Same(GMapProviders.AMapHybirdProvider_Map, h.Get<ComboBox>("cbb_map_type").SelectedItem);
                Assert.Equal(15, h.Get<TrackBar>("tra_map_zoom").Value);
            }
        }
    }
}
