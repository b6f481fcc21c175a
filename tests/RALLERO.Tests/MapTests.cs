/*
 * Drives the main form through a test harness to check waypoint adding and deleting, home setting,
 * dragging, field editing, zoom, map type and tile caching on the map. Each test opens a fresh
 * harness in a using block, turns on a mode with a button click, then sends synthetic clicks and
 * mouse events at local pixel positions. It checks the results against the harness's point list,
 * the list view rows and the map overlay. Expected positions come from FromLocalToLatLng before
 * the click, so the assertions do not depend on the projection. Message boxes are checked through
 * the recorded texts and the scripted answers on the harness.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using Xunit;

namespace RALLERO.Tests
{
    public class MapTests
    {
        // Adds waypoints at the given points of the map, then leaves the map.
        static void AddAt(Harness h, params Point[] points)
        {
            // Add mode must be on before the clicks. The MouseLeave at the end turns it off, so
            // any clicks the caller makes afterwards select or delete instead of adding.
            h.Get<Button>("btn_flypoint_add").PerformClick();
            foreach (Point p in points) h.Click(p.X, p.Y);
            Harness.Raise(h.Map, "MouseLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Returns the first-column text of each row, which is the waypoint index; with home plus
        /// one waypoint this is "0","1".
        /// </summary>
        static string[] Rows(Harness h)
        {
            return h.List.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void AddWaypoints_ClickAddsClampedWaypoint_LeavingMapEndsMode()
        {
            using (Harness h = new Harness())
            {
                Button add = h.Get<Button>("btn_flypoint_add");
                // The default-altitude field is set to -150, yet the new waypoint is expected to
                // carry -100, so the form limits altitude when it adds a point.
                h.Get<NumericUpDown>("num_alt_default").Value = -150;
                add.PerformClick();
                // DodgerBlue shows the mode is active; the system Control colour after MouseLeave
                // shows it is off.
                Assert.Equal(Color.DodgerBlue, add.BackColor);

                PointLatLng at = h.Map.FromLocalToLatLng(40, 50);
                h.Click(40, 50);
                // Index 0 is home, which exists from start, so the first added waypoint is index
                // 1.
                Assert.Equal(at, h.Points[1].latlng);
                Assert.Equal(-100f, h.Points[1].alt);
                Assert.Equal(1f, h.Points[1].speed);
                Assert.Equal("0.1", h.List.Items[0].SubItems[5].Text);
                Assert.Equal(new[] { "0", "1" }, Rows(h));
                // Two markers (home and the new point) and a route of two points joining them.
                Assert.Equal(2, h.Map.Overlays[0].Markers.Count);
                Assert.Equal(2, h.Map.Overlays[0].Routes[0].Points.Count);

                Harness.Raise(h.Map, "MouseLeave", EventArgs.Empty);
                Assert.Equal(SystemColors.Control, add.BackColor);
                // Once the mode has ended, a click adds nothing, so the count stays at home plus
                // one.
                h.Click(60, 50);
                Assert.Equal(2, h.Points.Count);
            }
        }

        [Fact]
        public void DeleteWaypoints_ClickOnMarkerRemovesIt_HomeStays()
        {
            using (Harness h = new Harness())
            {
                // Adds waypoints 1 and 2 after home at index 0.
                AddAt(h, new Point(40, 50), new Point(80, 60));
                PointLatLng home = h.Points[0].latlng, last = h.Points[2].latlng;
                h.Get<Button>("btn_flypoint_del").PerformClick();

                // The click lands 5 pixels above where waypoint 1 was placed, which the test
                // treats as on its marker. Removing it renumbers the rows, so the former waypoint
                // 2 becomes index 1.
                h.Click(40, 45);
                Assert.Equal(new[] { "0", "1" }, Rows(h));
                Assert.Equal(last, h.Points[1].latlng);

                // The test expects the home marker at the map centre. Delete mode leaves it in
                // place, so the count stays 2.
                h.Click(h.Map.Width / 2, h.Map.Height / 2 - 5);
                Assert.Equal(2, h.Points.Count);
                Assert.Equal(home, h.Points[0].latlng);

                // The plane marker, centred by the fix, is not a waypoint.
                h.Send(LinkTests.Fix1);
                h.Click(h.Map.Width / 2, h.Map.Height / 2 - 5);
                Assert.Equal(2, h.Points.Count);
            }
        }

        [Fact]
        public void SetHome_NextClickMovesHome_ThenModeEnds()
        {
            using (Harness h = new Harness())
            {
                Button set = h.Get<Button>("btn_home_set");
                // Home mode lasts for one click: the first click moves point 0 and resets the
                // button colour, and the second click neither moves home nor adds a point.
                set.PerformClick();
                PointLatLng at = h.Map.FromLocalToLatLng(30, 40);
                h.Click(30, 40);
                Assert.Equal(at, h.Points[0].latlng);
                Assert.Equal(SystemColors.Control, set.BackColor);

                h.Click(100, 100);
                Assert.Equal(at, h.Points[0].latlng);
                Assert.Single(h.Points);
            }
        }

        [Fact]
        public void Drag_PressOnEnteredMarkerMoveAndRelease_MovesWaypoint()
        {
            using (Harness h = new Harness())
            {
                AddAt(h, new Point(40, 50));
                // A move with no button held comes first so the marker counts as entered before
                // the press, which is what the drag expects.
                h.Mouse("MouseMove", 40, 45, MouseButtons.None);
                h.Mouse("MouseDown", 40, 45);
                h.Mouse("MouseMove", 100, 120);
                h.Mouse("MouseUp", 100, 120);

                // The waypoint ends where the button was released, and column 2 of its row shows
                // the new latitude as text.
                PointLatLng at = h.Map.FromLocalToLatLng(100, 120);
                Assert.Equal(at, h.Points[1].latlng);
                Assert.Equal(at.Lat.ToString(), h.List.Items[1].SubItems[2].Text);
            }
        }

        [Fact]
        public void Edit_MarkerClickOrRowSelectFillsFields_UpdateReplacesInPlace()
        {
            using (Harness h = new Harness())
            {
                AddAt(h, new Point(40, 50), new Point(80, 60));
                // Outside any mode, clicking a marker fills the edit fields: the index box gets 1
                // and the longitude field gets the value from that waypoint's row.
                h.Click(40, 45);
                Assert.Equal("1", h.Get<TextBox>("txt_points_num").Text);
                Assert.Equal(Convert.ToDecimal(h.List.Items[1].SubItems[3].Text), h.Get<NumericUpDown>("num_lng_set").Value);

                // Selecting a list row fills the fields the same way as clicking its marker.
                h.List.Items[2].Selected = true;
                Assert.Equal("2", h.Get<TextBox>("txt_points_num").Text);
                h.Get<NumericUpDown>("num_lat_set").Value = 39.95m;
                h.Get<NumericUpDown>("num_lng_set").Value = 116.45m;
                h.Get<NumericUpDown>("num_alt_set").Value = 55;
                h.Get<NumericUpDown>("num_speed_set").Value = 7;
                // Saving replaces waypoint 2 in place: the count stays 3, and its row and marker
                // take the new values.
                h.Get<Button>("btn_flypointdata_save").PerformClick();

                Assert.Equal(3, h.Points.Count);
                Assert.Equal(new PointLatLng(39.95, 116.45), h.Points[2].latlng);
                Assert.Equal(55f, h.Points[2].alt);
                Assert.Equal(7f, h.Points[2].speed);
                Assert.Equal("39.95", h.List.Items[2].SubItems[2].Text);
                Assert.Equal(new PointLatLng(39.95, 116.45), h.Map.Overlays[0].Markers[2].Position);

                // Row 2 is gone once a waypoint is deleted; update then changes nothing, and a
                // ctrl-click that leaves no row selected fills nothing.
                h.Get<Button>("btn_flypoint_del").PerformClick();
                // In delete mode this click removes waypoint 1, so the edited point moves to index
                // 1 while the index box still holds 2.
                h.Click(40, 45);
                h.Get<Button>("btn_flypointdata_save").PerformClick();
                Assert.Equal(new PointLatLng(39.95, 116.45), h.Points[1].latlng);
                Harness.Raise(h.List, "Click", EventArgs.Empty);
                Assert.Equal("2", h.Get<TextBox>("txt_points_num").Text);
            }
        }

        [Fact]
        public void Zoom_SliderSetsMapZoom_WheelMovesSlider()
        {
            using (Harness h = new Harness())
            {
                TrackBar slider = h.Get<TrackBar>("tra_map_zoom");
                // Setting only the slider value is enough to change the map zoom.
                slider.Value = 12;
                Assert.Equal(12, h.Map.Zoom);

                // The location under the cursor is read before the wheel so the test can check the
                // map recentres on it.
                PointLatLng under = h.Map.FromLocalToLatLng(10, 20);
                // A delta of 120 is one notch forward: zoom goes from 12 to 13, the slider
                // follows, and the map position becomes the point that was under the cursor.
                h.Mouse("MouseWheel", 10, 20, MouseButtons.None, 120);
                Assert.Equal(13, h.Map.Zoom);
                Assert.Equal(13, slider.Value);
                Assert.Equal(under, h.Map.Position);
            }
        }

        [Fact]
        public void MapType_ChoosingAnotherProviderChangesMapAndDrawing()
        {
            using (Harness h = new Harness())
            {
                ComboBox types = h.Get<ComboBox>("cbb_map_type");
                // Single throws unless the provider list holds exactly one provider besides the
                // default.
                GMapProvider other = GMapProviders.List.Single(p => p != GMapProviders.AMapHybirdProvider_Map);
                Assert.NotEqual(Color.Navy.ToArgb(), Corner(h));

                types.SelectedItem = other;
                // The new selection takes effect when DropDownClosed is raised; the corner pixel
                // then turns navy, which shows the map was redrawn.
                Harness.Raise(types, "DropDownClosed", EventArgs.Empty);
                Assert.Same(other, h.Map.MapProvider);
                Assert.Equal(Color.Navy.ToArgb(), Corner(h));
            }
        }

        /// <summary>
        /// Renders the whole map control into a bitmap and returns the ARGB value of the pixel 3
        /// pixels in from the bottom-right corner.
        /// </summary>
        static int Corner(Harness h)
        {
            using (Bitmap bmp = new Bitmap(h.Map.Width, h.Map.Height))
            {
                h.Map.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                return bmp.GetPixel(bmp.Width - 3, bmp.Height - 3).ToArgb();
            }
        }

        [Fact]
        public void CacheMap_WarnsWithoutArea_PromptsEachZoom_YesStoresNoSkipsCancelStops()
        {
            using (Harness h = new Harness())
            {
                // With no selected area, a click shows exactly one message box and starts no
                // prompts.
                Button cache = h.Get<Button>("btn_frefetch");
                cache.PerformClick();
                Assert.Equal(new[] { "请先按住ALT键并用鼠标选取需要缓存的区域。" }, h.Boxes);

                // Two tiles wide and two high at zoom 15.
                h.Map.SelectedArea = RectLatLng.FromLTRB(116.385, 39.905, 116.392, 39.898);
                h.Boxes.Clear();
                // Answers are consumed in order. Yes at zoom 15 prefetches, and OK closes the
                // completion box. No at 16 skips that zoom, and Cancel at 17 stops before any
                // further zoom.
                foreach (DialogResult r in new[] { DialogResult.Yes, DialogResult.OK, DialogResult.No, DialogResult.Cancel }) h.Answers.Enqueue(r);
                cache.PerformClick();
                // Four tiles is the two-by-two block at zoom 15. No completion box follows the
                // zoom 16 prompt because that zoom was skipped.
                Assert.Equal(new[]
                {
                    "Ready ripp at Zoom = 15 ?",
                    "Prefetch complete: 4 tiles stored at zoom 15.",
                    "Ready ripp at Zoom = 16 ?",
                    "Ready ripp at Zoom = 17 ?"
                }, h.Boxes);
            }
        }
    }
}
