/*
 * Drives the form through Harness over its pipe and checks what GPS frames do to the flight track,
 * the plane marker and the map centre. A valid fix adds a track point and recentres the map, and
 * malformed frames change nothing. Clearing the history restarts the track. A form opened with no
 * ground station warns once, still takes fixes and frees its pipe on closing.
 */
using System;
using System.IO.Pipes;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using Xunit;

namespace RALLERO.Tests
{
    public class LinkTests
    {
        // 39.908, 116.393 and 39.909, 116.395, as the ground station frames them.
        internal const string Fix1 = "AA AA 04 0C 00 00 45 60 29 90 17 C9 7A 40 00 00 5C";
        const string Fix2 = "AA AA 04 0C 00 00 45 60 77 B0 17 C9 A1 50 00 00 01";

        [Fact]
        public void Telemetry_ValidFixExtendsTrackAndCentresMap_BadFramesChangeNothing()
        {
            using (Harness h = new Harness())
            {
                GMapControl map = h.Get<GMapControl>("GMap_main");
                GMapOverlay track = h.Get<GMapOverlay>("OverlayRoutes_FlyHistory");
                h.Send(Fix1);
                // The expected text is built by the same string concatenation of doubles, so it
                // follows the current culture.
                Assert.Equal(39.908 + "\r" + 116.393, h.Get<Label>("lbl_latlng").Text);

                // Same bytes as Fix2, but with a checksum one higher.
                h.Send("AA AA 04 0C 00 00 45 60 77 B0 17 C9 A1 50 00 00 02");   // wrong checksum
                h.Send("AA AA 04 0B 00 00 45 60 77 B0 17 C9 A1 50 00 00 00");   // payload under 12
                h.Send("AA AA");                                                 // header alone
                h.Send("AA AA 04 0C 00 00 45 60 29 90 17 C9 7A 40 5C");          // frame cut short
                // All four frames above must be dropped whole: only Fix1's point is on the track,
                // and the map has not moved.
                Assert.Single(track.Routes[0].Points);
                Assert.Equal(39.908, map.Position.Lat, 6);

                h.Send(Fix2);
                Assert.Equal(2, track.Routes[0].Points.Count);
                // The plane marker is moved to each fix, not added again.
                Assert.Single(track.Markers);
                Assert.Equal(39.909, track.Markers[0].Position.Lat, 6);
                Assert.Equal(39.909, map.Position.Lat, 6);
                Assert.Equal(116.395, map.Position.Lng, 6);
            }
        }

        [Fact]
        public void ClearTrack_EmptiesTrackAndPlane_NextFixStartsNewTrack()
        {
            using (Harness h = new Harness())
            {
                GMapOverlay track = h.Get<GMapOverlay>("OverlayRoutes_FlyHistory");
                h.Send(Fix1);
                h.Get<Button>("btn_clearhistory").PerformClick();
                // The route object stays and only its points go, so Routes[0] is there for the
                // next fix.
                Assert.Empty(track.Routes[0].Points);
                Assert.Empty(track.Markers);

                h.Send(Fix2);
                Assert.Single(track.Routes[0].Points);
            }
        }

        [Fact]
        public void Link_WithoutGroundStation_ShowsMessageAndStillServes_CloseFreesPipe()
        {
            // A fix that arrives before the form has loaded is dropped.
            Harness h = new Harness(withStation: false, beforeShow: Fix2);
            using (h)
            {
                // Nothing serves the ground-station pipe here, and exactly this one box is
                // expected.
                Assert.Equal(new[] { "请从ANO地面站打开此程序！" }, h.Boxes);
                h.Send(Fix1);
                Assert.Equal(39.908 + "\r" + 116.393, h.Get<Label>("lbl_latlng").Text);
                Assert.Single(h.Get<GMapOverlay>("OverlayRoutes_FlyHistory").Routes[0].Points);
            }
            using (NamedPipeClientStream client = new NamedPipeClientStream(".", "Elradex_p_dmz"))
            {
                // Dispose has closed the form, so nothing serves its pipe and the connect must
                // time out.
                Assert.Throws<TimeoutException>(() => client.Connect(500));
            }
        }
    }
}
