/*
 * Plans a waypoint route on a GMap.NET map and plots a live position track received over a named
 * pipe. Waypoints live in L_FlyPoints, whose entry 0 is home. RefreshFlyPoints rebuilds the route
 * line, the markers and the list view rows from that list, so list index, marker index and row
 * number stay equal, and deleting, drag write-back and the row editor all rely on that.
 * Button-toggled mode flags decide whether a map click sets home, adds a point, deletes a point or
 * starts a drag. Pipe frames are checksum-checked and decoded into points appended to
 * L_FlyHistory, then redrawn as a blue track with a plane marker. Load creates the lists and
 * overlays, so it must run before any mouse or frame handling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing;

namespace RALLERO
{
    public partial class Form_groundcontrol : Form
    {
        /// <summary>
        /// Outbound pipe connection, opened in the constructor and closed in
        /// Form_groundcontrol_FormClosing.
        /// </summary>
        private Pipe_Client pipeClient;
        /// <summary>
        /// Inbound pipe whose frames feed Pipe_DataAnl; stopped in Form_groundcontrol_FormClosing.
        /// </summary>
        private Pipe_Server pipeServer;

        /// <summary>
        /// Holds s_flypoints values, which are structs: reading an entry gives a copy, so changing
        /// a field means building a new entry and storing it back. Load puts the home point at
        /// index 0, and no shown path removes that index.
        /// </summary>
        private List<s_flypoints> L_FlyPoints;
        private GMapOverlay OverlayMarkers_FlyPoints;
        /// <summary>
        /// Set by GMap_main_OnMarkerEnter when the pointer enters a waypoint marker and cleared on
        /// every mouse-up; while it is set, a mouse-down starts a drag instead of any other mode.
        /// </summary>
        private GMapMarker CurrentMarker;

        private GMapOverlay OverlayRoutes_FlyHistory;
        /// <summary>
        /// Every decoded GPS position in arrival order; cleared only by btn_clearhistory_Click.
        /// </summary>
        private List<PointLatLng> L_FlyHistory;

        /// <summary>
        /// Fields from the latest type-0x04 frame; only GPS_LAT and GPS_LNG are used for the track
        /// and label.
        /// </summary>
        private byte GPS_STA;
        private byte GPS_NUM;
        private double GPS_LAT;
        private double GPS_LNG;
        private float GPS_RTA;

        public Form_groundcontrol()
        {
            // Controls must exist before the pipe handlers can touch them.
            InitializeComponent();

            pipeClient = new Pipe_Client();
            // If the connect fails, only a message is shown and the form still opens.
            if (pipeClient.Connected == false)
            {
                pipeClient.PipeName = @"\\.\Pipe\Elradex_p_swj_dmz";
                if (pipeClient.Connect() == false)
                {
                    MessageBox.Show(@"请从ANO地面站打开此程序！");
                }
            }
            else
            {
                MessageBox.Show(@"Already connected！");
            }

            pipeServer = new Pipe_Server();
            // The handler is attached before Start so that no early frame is missed.
            pipeServer.MessageReceived += pipeServer_MessageReceived;
            if (pipeServer.Running == false)
            {
                pipeServer.PipeName = @"\\.\Pipe\Elradex_p_dmz";
                pipeServer.Start();
            }
            else
            {
                MessageBox.Show("Server already running.");
            }
        }

        private void pipeServer_MessageReceived(Pipe_Server.Client client, byte[] message)
        {
            // Invoke runs the parser on the UI thread, which owns lbl_latlng and the map overlays.
            // It blocks the calling thread until parsing finishes. Before the form has loaded
            // there is no window to invoke on and no track, so a frame arriving then is dropped.
            if (!this.IsHandleCreated) return;
            this.Invoke(new Pipe_Server.MessageReceivedHandler(Pipe_DataAnl), client, message);
        }
        private void Pipe_DataAnl(Pipe_Server.Client client, byte[] rx_data)
        {
            // Frame layout: header 0xAA 0xAA, byte 2 frame type, byte 3 payload length, payload
            // from byte 4, and a final checksum byte. A frame too short for that layout, or that
            // fails any check, is dropped silently.
            if (rx_data.Length > 4 && rx_data[0] == 0XAA && rx_data[1] == 0XAA)
            {
                // Byte sum of everything except the last byte, wrapping modulo 256. Example: AA AA
                // 04 sums to 0x154, kept as 0x58.
                byte sumcheck = 0;
                for (int i = 0; i < rx_data.Length - 1; i++)
                {
                    sumcheck += rx_data[i];
                }
                if (sumcheck == rx_data[rx_data.Length - 1])//和校验通过
                {
                    if (rx_data[2] == 0x04)//GPS数据
                    {
                        // A payload length under 12, or a frame too short to hold 12 payload bytes
                        // and the checksum, cannot cover offsets 4..15 read below, so the frame is
                        // ignored.
                        if (rx_data[3] < 12 || rx_data.Length < 17) return;
                        else
                        {
                            this.GPS_STA = rx_data[4];
                            this.GPS_NUM = rx_data[5];
                            // Big-endian 32-bit value in units of 1e-7 degree. Example: bytes 00
                            // 98 96 80 give 10,000,000, so 1.0. Under default unchecked int
                            // arithmetic a set top bit wraps negative, so the bytes read as a
                            // signed value.
                            this.GPS_LNG = ((rx_data[6] * 256 * 256 * 256) + (rx_data[7] * 256 * 256) + (rx_data[8] * 256) + rx_data[9]) / 1e7;
                            this.GPS_LAT = ((rx_data[10] * 256 * 256 * 256) + (rx_data[11] * 256 * 256) + (rx_data[12] * 256) + rx_data[13]) / 1e7;
                            // Two bytes, big-endian, in hundredths. Example: 01 2C is 300, so
                            // 3.00.
                            this.GPS_RTA = ((rx_data[14] * 256) + rx_data[15]) / 100.0f;

                            PointLatLng latlng = new PointLatLng();
                            latlng.Lat = GPS_LAT;//维度
                            latlng.Lng = GPS_LNG;//经度

                            lbl_latlng.Text = latlng.Lat.ToString() + "\r" + latlng.Lng.ToString();
                            L_FlyHistory.Add(latlng);
                            RefreshFlyHistory();
                        }
                    }
                }
            }
        }

        //根据overlay里的数据将飞行数据更新到list
        private bool FlyMarkers2List()
        {
            // Markers are added in list order by RefreshFlyPoints, so the two lists are paired by
            // index; if the counts differ, the pairing is unknown and the list is left untouched.
            if (OverlayMarkers_FlyPoints.Markers.Count != L_FlyPoints.Count)
            {
                return false;//崩溃保护
            }
            List<s_flypoints> list = new List<s_flypoints>();

            s_flypoints flypoints;
            for (int i = 0; i < L_FlyPoints.Count; i++)
            {
                flypoints = L_FlyPoints[i];
                // Only the position is taken from the marker, which picks up a drag; act, alt,
                // speed and index stay as they were.
                flypoints.latlng = OverlayMarkers_FlyPoints.Markers[i].Position;
                list.Add(flypoints);
            }
            L_FlyPoints.Clear();
            L_FlyPoints = list;

            return true;
        }

        //添加航点项目
        private void L_FlyPoints_Add(e_act act, PointLatLng latlng, float alt, float speed)
        {
            s_flypoints item;
            // The index is the position at insert time; deleting earlier points later does not
            // renumber stored entries.
            item.index = L_FlyPoints.Count;
            item.act = act;
            item.latlng = latlng;

            // The limits keep alt and speed inside the ranges of num_alt_set and num_speed_set, so
            // a row can be loaded into the editors without an out-of-range value. Example: the
            // home point's speed 0 becomes 0.1.
            item.alt = (float)MinMax(alt, ALT_MIN, ALT_MAX);
            item.speed = (float)MinMax(speed, SPEED_MIN, SPEED_MAX);

            L_FlyPoints.Add(item);
        }

        //List<s_flypoints> to List<PointLatLng>
        private List<PointLatLng> L_FlyPoints_GetLatlngList()
        {
            List<PointLatLng> l = new List<PointLatLng>();
            for (int i = 0; i < L_FlyPoints.Count; i++)
            {
                l.Add(L_FlyPoints[i].latlng);
            }
            return l;
        }

        //飞行点ListView
        private void FlyPointListViewRefresh()
        {
            // BeginUpdate/EndUpdate suppress a repaint per row while the list is rebuilt.
            this.listView_flypoints.BeginUpdate();
            this.listView_flypoints.Items.Clear();

            for (int i = 0; i < L_FlyPoints.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                item.ImageIndex = i;
                // The row number is the list position, not the stored index field; txt_points_num
                // reads this text back and btn_flypointdata_save uses it as a list position.
                item.Text = i.ToString();
                item.SubItems.Add(L_FlyPoints[i].act.ToString());
                // Values are written with ToString in the current culture and parsed back with
                // Convert.ToDecimal in the row-click handlers, so both sides use the same format.
                item.SubItems.Add(L_FlyPoints[i].latlng.Lat.ToString());
                item.SubItems.Add(L_FlyPoints[i].latlng.Lng.ToString());
                item.SubItems.Add(L_FlyPoints[i].alt.ToString());
                item.SubItems.Add(L_FlyPoints[i].speed.ToString());

                this.listView_flypoints.Items.Add(item);
            }

            this.listView_flypoints.EndUpdate();

        }

        //刷新飞行点图层
        private void RefreshFlyPoints()
        {
            // The yellow route joins the waypoints in list order, starting at home.
            GMapRoute r = new GMapRoute(L_FlyPoints_GetLatlngList(), "RO_FlyPoints");
            Pen p = new Pen(Color.FromArgb(180, Color.Yellow), 3);
            r.Stroke = p;

            OverlayMarkers_FlyPoints.Routes.Clear();
            OverlayMarkers_FlyPoints.Routes.Add(r);

            // Markers are rebuilt from scratch, so after a delete or edit, marker positions and
            // indices again match L_FlyPoints.
            OverlayMarkers_FlyPoints.Markers.Clear();
            for (int i = 0; i <= L_FlyPoints.Count - 1; i++)
            {
                GMarkerGoogle m;
                if (i == 0)
                {
                    // Marker 0 uses the home icon, so setting home or editing row 0 changes that
                    // marker.
                    m = new GMarkerGoogle(L_FlyPoints[i].latlng, RALLERO.Properties.Resources.fly_point_home);
                }
                else
                {
                    m = new GMarkerGoogle(L_FlyPoints[i].latlng, RALLERO.Properties.Resources.fly_point_1);
                }
                // GMap_main_OnMarkerEnter compares this tag to decide which markers can be
                // dragged; the plane marker has a different tag.
                m.Tag = @"Fly points";
                OverlayMarkers_FlyPoints.Markers.Add(m);
            }

            // Keeps the list view rows in step with the markers just built.
            FlyPointListViewRefresh();
        }

        //刷新飞行图层
        private void RefreshFlyHistory()
        {
            GMapRoute r = new GMapRoute(L_FlyHistory, "RO_FlyPoints");
            Pen p = new Pen(Color.FromArgb(180, Color.Blue), 3);
            r.Stroke = p;

            // The whole track is redrawn from L_FlyHistory on each call, so the drawing cost grows
            // with the number of received points.
            OverlayRoutes_FlyHistory.Routes.Clear();
            OverlayRoutes_FlyHistory.Routes.Add(r);

            OverlayRoutes_FlyHistory.Markers.Clear();

            // With no history, the empty route stays and no plane marker is drawn or recentred;
            // clearing the history uses this path.
            if (L_FlyHistory.Count == 0) return;

            // Each read of the resource makes a new bitmap; KiRotate draws a copy of it.
            Bitmap plane = RALLERO.Properties.Resources.plane01;
            // An angle of 0 gives an unrotated copy with a 1-pixel transparent border.
            GMarkerGoogle m = new GMarkerGoogle(L_FlyHistory[L_FlyHistory.Count - 1], KiRotate(plane, 0, Color.Transparent));
            plane.Dispose();
            m.Tag = @"Plane location";
            OverlayRoutes_FlyHistory.Markers.Add(m);

            // Each new position moves the map centre onto the plane, so the view follows the
            // track.
            GMap_main.Position = L_FlyHistory[L_FlyHistory.Count - 1];
        }

        /// <summary>
        /// Clamps val into [min, max]. A NaN input fails both tests and is returned unchanged.
        /// </summary>
        private double MinMax(double val, double min, double max)
        {
            if (val < min)
            {
                return min;
            }
            else if (val > max)
            {
                return max;
            }
            else
            {
                return val;
            }
        }

        //拉伸适应 
        public static Bitmap KiRotate(Bitmap bmp, float angle, Color bkColor)
        {
            // A 1-pixel margin on every side gives the bilinear filter empty pixels at the edge
            // instead of cutting the outer row.
            int w = bmp.Width + 2;
            int h = bmp.Height + 2;

            PixelFormat pf;

            // A transparent background needs an alpha channel, so a 32bpp ARGB format is used; any
            // other colour keeps the source format.
            if (bkColor == Color.Transparent)
            {
                pf = PixelFormat.Format32bppArgb;
            }
            else
            {
                pf = bmp.PixelFormat;
            }

            Bitmap tmp = new Bitmap(w, h, pf);
            Graphics g = Graphics.FromImage(tmp);
            g.Clear(bkColor);
            g.DrawImageUnscaled(bmp, 1, 1);
            g.Dispose();

            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(new RectangleF(0f, 0f, w, h));
            Matrix mtrx = new Matrix();
            mtrx.Rotate(angle);
            // Bounds of the padded rectangle after rotation about the origin. Example: a w×h image
            // at 90 degrees gives X = -h, Y = 0, width h, height w.
            RectangleF rct = path.GetBounds(mtrx);
            path.Dispose();
            mtrx.Dispose();

            // The width and height are truncated to whole pixels; the caller owns the returned
            // bitmap.
            Bitmap dst = new Bitmap((int)rct.Width, (int)rct.Height, pf);
            g = Graphics.FromImage(dst);
            g.Clear(bkColor);
            // The translation shifts the rotated image, which may extend to negative coordinates,
            // so its bounding box starts at (0,0) in dst.
            g.TranslateTransform(-rct.X, -rct.Y);
            g.RotateTransform(angle);
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.DrawImageUnscaled(tmp, 0, 0);
            g.Dispose();

            tmp.Dispose();

            return dst;
        }

        private void Form_groundcontrol_Load(object sender, EventArgs e)
        {
            GMap_main.MapProvider = GMapProviders.AMapHybirdProvider_Map;
            // Tiles come from the server and are stored in the local cache, which
            // btn_frefetch_Click fills in advance.
            GMap_main.Manager.Mode = AccessMode.ServerAndCache;
            GMap_main.Position = new PointLatLng(39.907360, 116.391220);

            L_FlyPoints = new List<s_flypoints>();
            OverlayMarkers_FlyPoints = new GMapOverlay("OV_FlyPoints");
            GMap_main.Overlays.Add(OverlayMarkers_FlyPoints);

            L_FlyHistory = new List<PointLatLng>();
            OverlayRoutes_FlyHistory = new GMapOverlay("OV_FlyHistory");
            GMap_main.Overlays.Add(OverlayRoutes_FlyHistory);

            // The home entry starts at the map centre; its speed 0 is raised to the 0.1 minimum by
            // L_FlyPoints_Add.
            L_FlyPoints_Add(e_act.NONE, GMap_main.Position, 0, 0);
            RefreshFlyPoints();

            // ValueMember is set before DataSource, so binding uses the provider Name from the
            // start.
            cbb_map_type.ValueMember = "Name";
            cbb_map_type.DataSource = GMapProviders.List;
            cbb_map_type.SelectedItem = GMap_main.MapProvider;

            // Called directly so the trackbar range and value match the map before the user zooms.
            GMap_main_OnMapZoomChanged();
        }

        private void Form_groundcontrol_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.pipeServer.Stop();
            this.pipeClient.DisConnect();
        }

        private void GMap_main_MouseMove(object sender, MouseEventArgs e)
        {
            // Only the marker moves while dragging; L_FlyPoints is updated on mouse-up through
            // FlyMarkers2List.
            if (isMoveMarker && CurrentMarker != null)
            {
                PointLatLng p = GMap_main.FromLocalToLatLng(e.X, e.Y);
                CurrentMarker.Position = p;
            }
            GMap_main.Refresh();
        }

        private void GMap_main_MouseDown(object sender, MouseEventArgs e)
        {
            // A press over a waypoint marker starts a drag, and this check comes before the home
            // and add modes.
            if (CurrentMarker != null)
            {
                isMoveMarker = true;
                return;
            }
            if (isSetHome)//设置home
            {
                // Home mode acts once: the flag and button colour reset after a single click.
                isSetHome = false;
                this.btn_home_set.BackColor = System.Drawing.SystemColors.Control;

                PointLatLng p = GMap_main.FromLocalToLatLng(e.X, e.Y);

                // The entry is a struct copy, so it is removed and re-inserted with the new
                // position to change the stored value.
                s_flypoints flypoints = L_FlyPoints[0];
                L_FlyPoints.RemoveAt(0);
                flypoints.latlng = p;
                L_FlyPoints.Insert(0, flypoints);

                RefreshFlyPoints();

                return;
            }
            // Add mode stays on after a click, so each later click adds another point until the
            // button is toggled or the pointer leaves the map.
            if (isAddFlyPoints)
            {
                PointLatLng p = GMap_main.FromLocalToLatLng(e.X, e.Y);
                L_FlyPoints_Add(e_act.NONE, p, (float)this.num_alt_default.Value, (float)this.num_speed_default.Value);
                RefreshFlyPoints();
            }
        }

        private void GMap_main_MouseUp(object sender, MouseEventArgs e)
        {
            // Cleared first, so the next mouse-down is judged only by whichever marker the pointer
            // enters next.
            CurrentMarker = null;
            if (isMoveMarker)
            {
                isMoveMarker = false;
                if (FlyMarkers2List())
                {
                    RefreshFlyPoints();
                }
            }
        }

        private void GMap_main_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the map cancels add and delete modes; home mode stays armed.
            this.isAddFlyPoints = false;
            this.btn_flypoint_add.BackColor = System.Drawing.SystemColors.Control;
            this.isDelFlyPoints = false;
            this.btn_flypoint_del.BackColor = System.Drawing.SystemColors.Control;
        }

        private void GMap_main_OnMarkerEnter(GMapMarker item)
        {
            if (item.Tag == @"Fly points")
            {
                CurrentMarker = item;
            }
        }

        private void GMap_main_OnMarkerClick(GMapMarker item, MouseEventArgs e)
        {
            if (isAddFlyPoints) return;
            if (isDelFlyPoints)
            {
                // Index 0 is the home marker and is never deleted here. The plane marker belongs to
                // the history overlay (index -1) and is no waypoint.
                if (OverlayMarkers_FlyPoints.Markers.IndexOf(item) <= 0) return;

                // The list entry is removed first, using the marker's index before the marker
                // itself is removed.
                L_FlyPoints.RemoveAt(OverlayMarkers_FlyPoints.Markers.IndexOf(item));
                OverlayMarkers_FlyPoints.Markers.Remove(item);
                RefreshFlyPoints();
                return;
            }

            // Markers and rows share indices, so selecting the row also raises
            // SelectedIndexChanged, which loads the point into the editors.
            if (OverlayMarkers_FlyPoints.Markers.IndexOf(item) >= 0)
            {
                this.listView_flypoints.Items[OverlayMarkers_FlyPoints.Markers.IndexOf(item)].Focused = true;
                this.listView_flypoints.Items[OverlayMarkers_FlyPoints.Markers.IndexOf(item)].Selected = true;
            }
        }

        private void GMap_main_OnMapZoomChanged()
        {
            this.tra_map_zoom.Maximum = GMap_main.MaxZoom;
            this.tra_map_zoom.Minimum = GMap_main.MinZoom;
            // Integer zoom only: a map zoom of 15.7 shows as 15, and the trackbar range is the
            // map's 2 to 20.
            this.tra_map_zoom.Value = (int)GMap_main.Zoom;
        }

        private void tra_map_zoom_ValueChanged(object sender, EventArgs e)
        {
            // Setting the zoom raises OnMapZoomChanged, which writes the same value back to the
            // trackbar, so the round trip settles.
            GMap_main.Zoom = this.tra_map_zoom.Value;
        }

        private void cbb_map_type_DropDownClosed(object sender, EventArgs e)
        {
            // The provider is applied when the dropdown closes, not on every change of selection.
            GMap_main.MapProvider = this.cbb_map_type.SelectedItem as GMapProvider;
        }

        private void btn_flypoint_add_Click(object sender, EventArgs e)
        {
            if (!isAddFlyPoints)
            {
                this.isAddFlyPoints = true;
                // The button's flat border colour fills its background to show that the mode is
                // on.
                this.btn_flypoint_add.BackColor = this.btn_flypoint_add.FlatAppearance.BorderColor;
            }
            else
            {
                this.isAddFlyPoints = false;
                this.btn_flypoint_add.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        private void btn_flypoint_del_Click(object sender, EventArgs e)
        {
            if (!isDelFlyPoints)
            {
                // Delete and add modes are independent; if both are on, GMap_main_OnMarkerClick
                // ignores the click because add mode is checked first.
                this.isDelFlyPoints = true;
                this.btn_flypoint_del.BackColor = this.btn_flypoint_del.FlatAppearance.BorderColor;
            }
            else
            {
                this.isDelFlyPoints = false;
                this.btn_flypoint_del.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        private void btn_flypointdata_save_Click(object sender, EventArgs e)
        {
            // Replaces the entry at the row number shown in txt_points_num and keeps its place.
            // act is always NONE here, whatever cbb_act_set shows. A row number shown from before
            // a delete may no longer exist, and then nothing is saved.
            if (int.Parse(this.txt_points_num.Text) >= L_FlyPoints.Count) return;
            L_FlyPoints.RemoveAt(int.Parse(this.txt_points_num.Text));
            s_flypoints flypoints;
            flypoints.index = int.Parse(this.txt_points_num.Text);
            flypoints.act = e_act.NONE;

            double lat = (double)this.num_lat_set.Value;
            double lng = (double)this.num_lng_set.Value;
            flypoints.latlng = new PointLatLng(lat, lng);

            flypoints.alt = (float)this.num_alt_set.Value;
            flypoints.speed = (float)this.num_speed_set.Value;

            L_FlyPoints.Insert(int.Parse(this.txt_points_num.Text), flypoints);
            RefreshFlyPoints();
        }

        private void btn_home_set_Click(object sender, EventArgs e)
        {
            if (!isSetHome)
            {
                isSetHome = true;
                this.btn_home_set.BackColor = this.btn_home_set.FlatAppearance.BorderColor;
            }
            else
            {
                isSetHome = false;
                this.btn_home_set.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        private bool isAddFlyPoints = false;
        private bool isDelFlyPoints = false;
        private bool isSetHome = false;
        private bool isMoveMarker = false;

        /// <summary>
        /// The alt limits sit inside num_alt_set's range of -200 to 1000, and the speed limits
        /// match num_speed_set's range of 0.1 to 100.
        /// </summary>
        private const double ALT_MIN = -100.0;
        private const double ALT_MAX = 1000.0;
        private const double SPEED_MIN = 0.1;
        private const double SPEED_MAX = 100.0;

        private void btn_frefetch_Click(object sender, EventArgs e)
        {
            RectLatLng area = GMap_main.SelectedArea;

            // An empty selection means no area was chosen, so only the hint is shown.
            if (!area.IsEmpty)//选择了区域
            {
                // One prompt for each zoom level from the current truncated zoom up to MaxZoom.
                // Example: zoom 15 asks up to six times, for levels 15 to 20.
                for (int i = (int)GMap_main.Zoom; i <= GMap_main.MaxZoom; i++)
                {
                    DialogResult res = MessageBox.Show(@"Ready ripp at Zoom = " + i + " ?", "RALLERO", MessageBoxButtons.YesNoCancel);

                    // Yes prefetches this level, No skips it, and Cancel stops the remaining
                    // levels.
                    if (res == DialogResult.Yes)
                    {
                        using (TilePrefetcher obj = new TilePrefetcher())
                        {
                            obj.Overlay = OverlayRoutes_FlyHistory;
                            // In CacheOnly mode, shuffling is off and both trailing Start
                            // arguments are 0.
                            obj.Shuffle = GMap_main.Manager.Mode != AccessMode.CacheOnly;

                            obj.Owner = this;
                            obj.ShowCompleteMessage = true;

                            obj.Start(area, i, GMap_main.MapProvider, GMap_main.Manager.Mode == AccessMode.CacheOnly ? 0 : 100,
                                    GMap_main.Manager.Mode == AccessMode.CacheOnly ? 0 : 1);
                        }
                    }
                    else if (res == DialogResult.No)
                    {
                        continue;
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        break;
                    }
                }
            }
            else
            {
                MessageBox.Show("请先按住ALT键并用鼠标选取需要缓存的区域。", "RALLERO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        private void listView_flypoints_Click(object sender, EventArgs e)
        {
            // A ctrl-click on the selected row leaves no row selected.
            if (this.listView_flypoints.SelectedItems.Count == 0) return;
            this.txt_points_num.Text = this.listView_flypoints.SelectedItems[0].SubItems[0].Text;
            this.cbb_act_set.Text = this.listView_flypoints.SelectedItems[0].SubItems[1].Text.Trim();
            this.num_lat_set.Value = Convert.ToDecimal(this.listView_flypoints.SelectedItems[0].SubItems[2].Text.Trim());
            this.num_lng_set.Value = Convert.ToDecimal(this.listView_flypoints.SelectedItems[0].SubItems[3].Text.Trim());
            this.num_alt_set.Value = Convert.ToDecimal(this.listView_flypoints.SelectedItems[0].SubItems[4].Text.Trim());
            this.num_speed_set.Value = Convert.ToDecimal(this.listView_flypoints.SelectedItems[0].SubItems[5].Text.Trim());
        }

        private void listView_flypoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection also raises this event with no selected rows.
            if (this.listView_flypoints.SelectedItems.Count == 0) return;

            // The subitem order follows FlyPointListViewRefresh: row, act, lat, lng, alt, speed.
            this.txt_points_num.Text = this.listView_flypoints.SelectedItems[0].SubItems[0].Text;
            this.cbb_act_set.Text = this.listView_flypoints.SelectedItems[0].SubItems[1].Text.Trim();
            this.num_lat_set.Value = Convert.ToDecimal(this.listView_flypoints.SelectedItems[0].SubItems[2].Text.Trim());
            this.num_lng_set.Value = Convert.ToDecimal(this.listView_flypoints.SelectedItems[0].SubItems[3].Text.Trim());
            this.num_alt_set.Value = Convert.ToDecimal(this.listView_flypoints.SelectedItems[0].SubItems[4].Text.Trim());
            this.num_speed_set.Value = Convert.ToDecimal(this.listView_flypoints.SelectedItems[0].SubItems[5].Text.Trim());
        }

        private void btn_clearhistory_Click(object sender, EventArgs e)
        {
            // With the list empty, RefreshFlyHistory draws an empty route and removes the plane
            // marker, leaving the map centre where it is.
            this.L_FlyHistory.Clear();
            RefreshFlyHistory();
        }
    }
}
