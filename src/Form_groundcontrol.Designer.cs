namespace RALLERO
{
    partial class Form_groundcontrol
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_groundcontrol));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            "2",
            "3",
            "4",
            "5"}, -1);
            this.panel_set = new System.Windows.Forms.Panel();
            this.btn_clearhistory = new System.Windows.Forms.Button();
            this.imageList_btn = new System.Windows.Forms.ImageList(this.components);
            this.btn_frefetch = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_latlng = new System.Windows.Forms.Label();
            this.gpb_flypoint_detail = new System.Windows.Forms.GroupBox();
            this.num_speed_set = new System.Windows.Forms.NumericUpDown();
            this.num_alt_set = new System.Windows.Forms.NumericUpDown();
            this.num_lng_set = new System.Windows.Forms.NumericUpDown();
            this.num_lat_set = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbb_act_set = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_flypointdata_save = new System.Windows.Forms.Button();
            this.txt_points_num = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.num_speed_default = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_flypoint_del = new System.Windows.Forms.Button();
            this.btn_fp_write = new System.Windows.Forms.Button();
            this.btn_fp_read = new System.Windows.Forms.Button();
            this.num_alt_default = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_flypoint_add = new System.Windows.Forms.Button();
            this.btn_home_set = new System.Windows.Forms.Button();
            this.cbb_map_type = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tra_map_zoom = new System.Windows.Forms.TrackBar();
            this.listView_flypoints = new System.Windows.Forms.ListView();
            this.colu_num = new System.Windows.Forms.ColumnHeader();
            this.col_act = new System.Windows.Forms.ColumnHeader();
            this.col_lat = new System.Windows.Forms.ColumnHeader();
            this.col_lng = new System.Windows.Forms.ColumnHeader();
            this.col_alt = new System.Windows.Forms.ColumnHeader();
            this.col_speed = new System.Windows.Forms.ColumnHeader();
            this.GMap_main = new GMap.NET.WindowsForms.GMapControl();
            this.panel_set.SuspendLayout();
            this.gpb_flypoint_detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_speed_set)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_alt_set)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_lng_set)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_lat_set)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_speed_default)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_alt_default)).BeginInit();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tra_map_zoom)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_set
            // 
            this.panel_set.Controls.Add(this.btn_clearhistory);
            this.panel_set.Controls.Add(this.btn_frefetch);
            this.panel_set.Controls.Add(this.label9);
            this.panel_set.Controls.Add(this.lbl_latlng);
            this.panel_set.Controls.Add(this.gpb_flypoint_detail);
            this.panel_set.Controls.Add(this.num_speed_default);
            this.panel_set.Controls.Add(this.label2);
            this.panel_set.Controls.Add(this.btn_flypoint_del);
            this.panel_set.Controls.Add(this.btn_fp_write);
            this.panel_set.Controls.Add(this.btn_fp_read);
            this.panel_set.Controls.Add(this.num_alt_default);
            this.panel_set.Controls.Add(this.label1);
            this.panel_set.Controls.Add(this.btn_flypoint_add);
            this.panel_set.Controls.Add(this.btn_home_set);
            this.panel_set.Controls.Add(this.cbb_map_type);
            this.panel_set.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_set.Location = new System.Drawing.Point(648, 0);
            this.panel_set.Name = "panel_set";
            this.panel_set.Size = new System.Drawing.Size(198, 524);
            this.panel_set.TabIndex = 0;
            // 
            // btn_clearhistory
            // 
            this.btn_clearhistory.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btn_clearhistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_clearhistory.ImageIndex = 1;
            this.btn_clearhistory.ImageList = this.imageList_btn;
            this.btn_clearhistory.Location = new System.Drawing.Point(3, 163);
            this.btn_clearhistory.Name = "btn_clearhistory";
            this.btn_clearhistory.Size = new System.Drawing.Size(95, 40);
            this.btn_clearhistory.TabIndex = 21;
            this.btn_clearhistory.Text = "清除轨迹";
            this.btn_clearhistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_clearhistory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_clearhistory.UseVisualStyleBackColor = true;
            this.btn_clearhistory.Click += new System.EventHandler(this.btn_clearhistory_Click);
            // 
            // imageList_btn
            // 
            this.imageList_btn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_btn.ImageStream")));
            this.imageList_btn.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_btn.Images.SetKeyName(0, "home.png");
            this.imageList_btn.Images.SetKeyName(1, "fly_point_1.png");
            this.imageList_btn.Images.SetKeyName(2, "fly_point_del.png");
            this.imageList_btn.Images.SetKeyName(3, "read.png");
            this.imageList_btn.Images.SetKeyName(4, "write.png");
            // 
            // btn_frefetch
            // 
            this.btn_frefetch.Location = new System.Drawing.Point(3, 31);
            this.btn_frefetch.Name = "btn_frefetch";
            this.btn_frefetch.Size = new System.Drawing.Size(192, 33);
            this.btn_frefetch.TabIndex = 20;
            this.btn_frefetch.Text = "缓存地图";
            this.btn_frefetch.UseVisualStyleBackColor = true;
            this.btn_frefetch.Click += new System.EventHandler(this.btn_frefetch_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 8);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 19;
            this.label9.Text = "地图选择";
            // 
            // lbl_latlng
            // 
            this.lbl_latlng.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_latlng.AutoSize = true;
            this.lbl_latlng.ForeColor = System.Drawing.SystemColors.MenuText;
            this.lbl_latlng.Location = new System.Drawing.Point(1, 306);
            this.lbl_latlng.Name = "lbl_latlng";
            this.lbl_latlng.Size = new System.Drawing.Size(41, 12);
            this.lbl_latlng.TabIndex = 18;
            this.lbl_latlng.Text = "label1";
            // 
            // gpb_flypoint_detail
            // 
            this.gpb_flypoint_detail.Controls.Add(this.num_speed_set);
            this.gpb_flypoint_detail.Controls.Add(this.num_alt_set);
            this.gpb_flypoint_detail.Controls.Add(this.num_lng_set);
            this.gpb_flypoint_detail.Controls.Add(this.num_lat_set);
            this.gpb_flypoint_detail.Controls.Add(this.label8);
            this.gpb_flypoint_detail.Controls.Add(this.label7);
            this.gpb_flypoint_detail.Controls.Add(this.label6);
            this.gpb_flypoint_detail.Controls.Add(this.label5);
            this.gpb_flypoint_detail.Controls.Add(this.cbb_act_set);
            this.gpb_flypoint_detail.Controls.Add(this.label4);
            this.gpb_flypoint_detail.Controls.Add(this.btn_flypointdata_save);
            this.gpb_flypoint_detail.Controls.Add(this.txt_points_num);
            this.gpb_flypoint_detail.Controls.Add(this.label3);
            this.gpb_flypoint_detail.Location = new System.Drawing.Point(0, 332);
            this.gpb_flypoint_detail.Margin = new System.Windows.Forms.Padding(2);
            this.gpb_flypoint_detail.Name = "gpb_flypoint_detail";
            this.gpb_flypoint_detail.Padding = new System.Windows.Forms.Padding(2);
            this.gpb_flypoint_detail.Size = new System.Drawing.Size(198, 144);
            this.gpb_flypoint_detail.TabIndex = 17;
            this.gpb_flypoint_detail.TabStop = false;
            this.gpb_flypoint_detail.Text = "航点信息";
            // 
            // num_speed_set
            // 
            this.num_speed_set.DecimalPlaces = 1;
            this.num_speed_set.Location = new System.Drawing.Point(128, 114);
            this.num_speed_set.Margin = new System.Windows.Forms.Padding(2);
            this.num_speed_set.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_speed_set.Name = "num_speed_set";
            this.num_speed_set.Size = new System.Drawing.Size(51, 21);
            this.num_speed_set.TabIndex = 12;
            this.num_speed_set.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // num_alt_set
            // 
            this.num_alt_set.DecimalPlaces = 1;
            this.num_alt_set.Location = new System.Drawing.Point(38, 114);
            this.num_alt_set.Margin = new System.Windows.Forms.Padding(2);
            this.num_alt_set.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_alt_set.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.num_alt_set.Name = "num_alt_set";
            this.num_alt_set.Size = new System.Drawing.Size(51, 21);
            this.num_alt_set.TabIndex = 11;
            // 
            // num_lng_set
            // 
            this.num_lng_set.DecimalPlaces = 13;
            this.num_lng_set.Increment = new decimal(new int[] {
            1,
            0,
            0,
            655360});
            this.num_lng_set.Location = new System.Drawing.Point(37, 90);
            this.num_lng_set.Margin = new System.Windows.Forms.Padding(2);
            this.num_lng_set.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.num_lng_set.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.num_lng_set.Name = "num_lng_set";
            this.num_lng_set.Size = new System.Drawing.Size(142, 21);
            this.num_lng_set.TabIndex = 10;
            // 
            // num_lat_set
            // 
            this.num_lat_set.DecimalPlaces = 13;
            this.num_lat_set.Increment = new decimal(new int[] {
            1,
            0,
            0,
            655360});
            this.num_lat_set.Location = new System.Drawing.Point(37, 65);
            this.num_lat_set.Margin = new System.Windows.Forms.Padding(2);
            this.num_lat_set.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.num_lat_set.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.num_lat_set.Name = "num_lat_set";
            this.num_lat_set.Size = new System.Drawing.Size(142, 21);
            this.num_lat_set.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(94, 118);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "速度";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 119);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "高度";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 94);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "经度";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 70);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "纬度";
            // 
            // cbb_act_set
            // 
            this.cbb_act_set.FormattingEnabled = true;
            this.cbb_act_set.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbb_act_set.Location = new System.Drawing.Point(37, 42);
            this.cbb_act_set.Margin = new System.Windows.Forms.Padding(2);
            this.cbb_act_set.Name = "cbb_act_set";
            this.cbb_act_set.Size = new System.Drawing.Size(143, 20);
            this.cbb_act_set.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 45);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "动作";
            // 
            // btn_flypointdata_save
            // 
            this.btn_flypointdata_save.Location = new System.Drawing.Point(82, 17);
            this.btn_flypointdata_save.Margin = new System.Windows.Forms.Padding(2);
            this.btn_flypointdata_save.Name = "btn_flypointdata_save";
            this.btn_flypointdata_save.Size = new System.Drawing.Size(97, 20);
            this.btn_flypointdata_save.TabIndex = 2;
            this.btn_flypointdata_save.Text = "更新";
            this.btn_flypointdata_save.UseVisualStyleBackColor = true;
            this.btn_flypointdata_save.Click += new System.EventHandler(this.btn_flypointdata_save_Click);
            // 
            // txt_points_num
            // 
            this.txt_points_num.Location = new System.Drawing.Point(37, 17);
            this.txt_points_num.Margin = new System.Windows.Forms.Padding(2);
            this.txt_points_num.Name = "txt_points_num";
            this.txt_points_num.ReadOnly = true;
            this.txt_points_num.Size = new System.Drawing.Size(42, 21);
            this.txt_points_num.TabIndex = 1;
            this.txt_points_num.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 21);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "序号";
            // 
            // num_speed_default
            // 
            this.num_speed_default.DecimalPlaces = 1;
            this.num_speed_default.Location = new System.Drawing.Point(105, 279);
            this.num_speed_default.Margin = new System.Windows.Forms.Padding(2);
            this.num_speed_default.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_speed_default.Name = "num_speed_default";
            this.num_speed_default.Size = new System.Drawing.Size(90, 21);
            this.num_speed_default.TabIndex = 16;
            this.num_speed_default.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 284);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "默认飞行速度";
            // 
            // btn_flypoint_del
            // 
            this.btn_flypoint_del.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btn_flypoint_del.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_flypoint_del.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_flypoint_del.ImageIndex = 2;
            this.btn_flypoint_del.ImageList = this.imageList_btn;
            this.btn_flypoint_del.Location = new System.Drawing.Point(100, 117);
            this.btn_flypoint_del.Name = "btn_flypoint_del";
            this.btn_flypoint_del.Size = new System.Drawing.Size(95, 40);
            this.btn_flypoint_del.TabIndex = 14;
            this.btn_flypoint_del.Text = "删除航点";
            this.btn_flypoint_del.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_flypoint_del.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_flypoint_del.UseVisualStyleBackColor = true;
            this.btn_flypoint_del.Click += new System.EventHandler(this.btn_flypoint_del_Click);
            // 
            // btn_fp_write
            // 
            this.btn_fp_write.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_fp_write.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btn_fp_write.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_fp_write.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_fp_write.ImageIndex = 4;
            this.btn_fp_write.ImageList = this.imageList_btn;
            this.btn_fp_write.Location = new System.Drawing.Point(100, 481);
            this.btn_fp_write.Name = "btn_fp_write";
            this.btn_fp_write.Size = new System.Drawing.Size(95, 40);
            this.btn_fp_write.TabIndex = 13;
            this.btn_fp_write.Text = "写入飞控";
            this.btn_fp_write.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_fp_write.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_fp_write.UseVisualStyleBackColor = true;
            // 
            // btn_fp_read
            // 
            this.btn_fp_read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_fp_read.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btn_fp_read.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_fp_read.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_fp_read.ImageIndex = 3;
            this.btn_fp_read.ImageList = this.imageList_btn;
            this.btn_fp_read.Location = new System.Drawing.Point(3, 481);
            this.btn_fp_read.Name = "btn_fp_read";
            this.btn_fp_read.Size = new System.Drawing.Size(95, 40);
            this.btn_fp_read.TabIndex = 12;
            this.btn_fp_read.Text = "读取飞控";
            this.btn_fp_read.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_fp_read.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_fp_read.UseVisualStyleBackColor = true;
            // 
            // num_alt_default
            // 
            this.num_alt_default.DecimalPlaces = 1;
            this.num_alt_default.Location = new System.Drawing.Point(105, 254);
            this.num_alt_default.Margin = new System.Windows.Forms.Padding(2);
            this.num_alt_default.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_alt_default.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.num_alt_default.Name = "num_alt_default";
            this.num_alt_default.Size = new System.Drawing.Size(90, 21);
            this.num_alt_default.TabIndex = 9;
            this.num_alt_default.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 259);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "默认飞行高度";
            // 
            // btn_flypoint_add
            // 
            this.btn_flypoint_add.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btn_flypoint_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_flypoint_add.ImageIndex = 1;
            this.btn_flypoint_add.ImageList = this.imageList_btn;
            this.btn_flypoint_add.Location = new System.Drawing.Point(3, 117);
            this.btn_flypoint_add.Name = "btn_flypoint_add";
            this.btn_flypoint_add.Size = new System.Drawing.Size(95, 40);
            this.btn_flypoint_add.TabIndex = 6;
            this.btn_flypoint_add.Text = "添加航点";
            this.btn_flypoint_add.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_flypoint_add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_flypoint_add.UseVisualStyleBackColor = true;
            this.btn_flypoint_add.Click += new System.EventHandler(this.btn_flypoint_add_Click);
            // 
            // btn_home_set
            // 
            this.btn_home_set.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_home_set.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.btn_home_set.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_home_set.ImageIndex = 0;
            this.btn_home_set.ImageList = this.imageList_btn;
            this.btn_home_set.Location = new System.Drawing.Point(3, 71);
            this.btn_home_set.Name = "btn_home_set";
            this.btn_home_set.Size = new System.Drawing.Size(192, 40);
            this.btn_home_set.TabIndex = 5;
            this.btn_home_set.Text = "  设置HOME";
            this.btn_home_set.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_home_set.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_home_set.UseVisualStyleBackColor = true;
            this.btn_home_set.Click += new System.EventHandler(this.btn_home_set_Click);
            // 
            // cbb_map_type
            // 
            this.cbb_map_type.FormattingEnabled = true;
            this.cbb_map_type.Location = new System.Drawing.Point(58, 5);
            this.cbb_map_type.Name = "cbb_map_type";
            this.cbb_map_type.Size = new System.Drawing.Size(128, 20);
            this.cbb_map_type.TabIndex = 4;
            this.cbb_map_type.DropDownClosed += new System.EventHandler(this.cbb_map_type_DropDownClosed);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(648, 524);
            this.panel2.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.GMap_main);
            this.splitContainer1.Panel1.Controls.Add(this.tra_map_zoom);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listView_flypoints);
            this.splitContainer1.Size = new System.Drawing.Size(648, 524);
            this.splitContainer1.SplitterDistance = 429;
            this.splitContainer1.TabIndex = 0;
            // 
            // tra_map_zoom
            // 
            this.tra_map_zoom.Dock = System.Windows.Forms.DockStyle.Right;
            this.tra_map_zoom.LargeChange = 1;
            this.tra_map_zoom.Location = new System.Drawing.Point(603, 0);
            this.tra_map_zoom.Name = "tra_map_zoom";
            this.tra_map_zoom.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tra_map_zoom.Size = new System.Drawing.Size(45, 429);
            this.tra_map_zoom.TabIndex = 0;
            this.tra_map_zoom.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tra_map_zoom.ValueChanged += new System.EventHandler(this.tra_map_zoom_ValueChanged);
            // 
            // listView_flypoints
            // 
            this.listView_flypoints.BackColor = System.Drawing.Color.YellowGreen;
            this.listView_flypoints.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView_flypoints.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colu_num,
            this.col_act,
            this.col_lat,
            this.col_lng,
            this.col_alt,
            this.col_speed});
            this.listView_flypoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_flypoints.FullRowSelect = true;
            this.listView_flypoints.GridLines = true;
            this.listView_flypoints.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_flypoints.HideSelection = false;
            this.listView_flypoints.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listView_flypoints.Location = new System.Drawing.Point(0, 0);
            this.listView_flypoints.Name = "listView_flypoints";
            this.listView_flypoints.Size = new System.Drawing.Size(648, 91);
            this.listView_flypoints.TabIndex = 1;
            this.listView_flypoints.UseCompatibleStateImageBehavior = false;
            this.listView_flypoints.View = System.Windows.Forms.View.Details;
            this.listView_flypoints.SelectedIndexChanged += new System.EventHandler(this.listView_flypoints_SelectedIndexChanged);
            this.listView_flypoints.Click += new System.EventHandler(this.listView_flypoints_Click);
            // 
            // colu_num
            // 
            this.colu_num.Text = "序号";
            // 
            // col_act
            // 
            this.col_act.Text = "动作";
            this.col_act.Width = 100;
            // 
            // col_lat
            // 
            this.col_lat.Text = "纬度";
            this.col_lat.Width = 150;
            // 
            // col_lng
            // 
            this.col_lng.Text = "经度";
            this.col_lng.Width = 150;
            // 
            // col_alt
            // 
            this.col_alt.Text = "高度";
            // 
            // col_speed
            // 
            this.col_speed.Text = "速度";
            // 
            // GMap_main
            // 
            this.GMap_main.Bearing = 0F;
            this.GMap_main.CanDragMap = true;
            this.GMap_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GMap_main.EmptyTileColor = System.Drawing.Color.Navy;
            this.GMap_main.GrayScaleMode = false;
            this.GMap_main.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
            this.GMap_main.LevelsKeepInMemmory = 5;
            this.GMap_main.Location = new System.Drawing.Point(0, 0);
            this.GMap_main.MarkersEnabled = true;
            this.GMap_main.MaxZoom = 20;
            this.GMap_main.MinZoom = 2;
            this.GMap_main.MouseWheelZoomEnabled = true;
            this.GMap_main.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            this.GMap_main.Name = "GMap_main";
            this.GMap_main.NegativeMode = false;
            this.GMap_main.PolygonsEnabled = true;
            this.GMap_main.RetryLoadTile = 0;
            this.GMap_main.RoutesEnabled = true;
            this.GMap_main.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.GMap_main.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.GMap_main.ShowTileGridLines = false;
            this.GMap_main.Size = new System.Drawing.Size(603, 429);
            this.GMap_main.TabIndex = 1;
            this.GMap_main.Zoom = 15D;
            this.GMap_main.OnMarkerClick += new GMap.NET.WindowsForms.MarkerClick(this.GMap_main_OnMarkerClick);
            this.GMap_main.OnMarkerEnter += new GMap.NET.WindowsForms.MarkerEnter(this.GMap_main_OnMarkerEnter);
            this.GMap_main.OnMapZoomChanged += new GMap.NET.MapZoomChanged(this.GMap_main_OnMapZoomChanged);
            this.GMap_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GMap_main_MouseDown);
            this.GMap_main.MouseLeave += new System.EventHandler(this.GMap_main_MouseLeave);
            this.GMap_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GMap_main_MouseMove);
            this.GMap_main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GMap_main_MouseUp);
            // 
            // Form_groundcontrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(846, 524);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel_set);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_groundcontrol";
            this.Text = "ralvevan-航线规划";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_groundcontrol_FormClosing);
            this.Load += new System.EventHandler(this.Form_groundcontrol_Load);
            this.panel_set.ResumeLayout(false);
            this.panel_set.PerformLayout();
            this.gpb_flypoint_detail.ResumeLayout(false);
            this.gpb_flypoint_detail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_speed_set)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_alt_set)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_lng_set)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_lat_set)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_speed_default)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_alt_default)).EndInit();
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tra_map_zoom)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_set;
        private System.Windows.Forms.Button btn_flypoint_add;
        private System.Windows.Forms.Button btn_home_set;
        private System.Windows.Forms.ComboBox cbb_map_type;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private GMap.NET.WindowsForms.GMapControl GMap_main;
        private System.Windows.Forms.TrackBar tra_map_zoom;
        private System.Windows.Forms.ListView listView_flypoints;
        private System.Windows.Forms.ColumnHeader col_act;
        private System.Windows.Forms.ColumnHeader col_lat;
        private System.Windows.Forms.ColumnHeader col_lng;
        private System.Windows.Forms.ColumnHeader col_alt;
        private System.Windows.Forms.ColumnHeader col_speed;
        private System.Windows.Forms.NumericUpDown num_alt_default;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList_btn;
        private System.Windows.Forms.Button btn_fp_write;
        private System.Windows.Forms.Button btn_fp_read;
        private System.Windows.Forms.Button btn_flypoint_del;
        private System.Windows.Forms.ColumnHeader colu_num;
        private System.Windows.Forms.NumericUpDown num_speed_default;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gpb_flypoint_detail;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbb_act_set;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_flypointdata_save;
        private System.Windows.Forms.TextBox txt_points_num;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown num_lat_set;
        private System.Windows.Forms.NumericUpDown num_speed_set;
        private System.Windows.Forms.NumericUpDown num_alt_set;
        private System.Windows.Forms.NumericUpDown num_lng_set;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_latlng;
        private System.Windows.Forms.Button btn_frefetch;
        private System.Windows.Forms.Button btn_clearhistory;
    }
}
