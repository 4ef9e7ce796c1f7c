// The main window's layout: every control that Form1's code reads, writes or wires, on its tab.
namespace PellaTro
{
    partial class Form1
    {
        /// <summary>
        /// Creates the controls of the main window, lays them out on their tabs and wires their events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tab_Realtime = new DevExpress.XtraTab.XtraTabPage();
            this.tab_Configuration = new DevExpress.XtraTab.XtraTabPage();
            this.tab_Log = new DevExpress.XtraTab.XtraTabPage();
            this.tab_Update = new DevExpress.XtraTab.XtraTabPage();
            this.tab_Help = new DevExpress.XtraTab.XtraTabPage();
            this.tab_Production = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl10 = new DevExpress.XtraEditors.GroupControl();
            this.bt_realtime_comport = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_connect = new DevExpress.XtraEditors.SimpleButton();
            this.lb_realtime_status = new System.Windows.Forms.Label();
            this.groupControl37 = new DevExpress.XtraEditors.GroupControl();
            this.lb_realtime_firmware = new System.Windows.Forms.Label();
            this.groupControl41 = new DevExpress.XtraEditors.GroupControl();
            this.lb_realtime_active_preset = new System.Windows.Forms.Label();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lb_realtime_rpm = new System.Windows.Forms.Label();
            this.groupControl_load_sensor = new DevExpress.XtraEditors.GroupControl();
            this.lb_realtime_load = new System.Windows.Forms.Label();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.lb_realtime_sensor1 = new System.Windows.Forms.Label();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.lb_realtime_sensor2 = new System.Windows.Forms.Label();
            this.chart_Realtime = new AxTeeChart.AxTChart();
            this.groupControl11 = new DevExpress.XtraEditors.GroupControl();
            this.bt_realtime_x_axis = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_clear_data = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_save_data = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_load_data = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_update_threshold = new DevExpress.XtraEditors.SimpleButton();
            this.ck_ignore_dropping_rpm = new DevExpress.XtraEditors.CheckEdit();
            this.cb_com_ports = new System.Windows.Forms.ComboBox();
            this.gc_cylinders = new DevExpress.XtraEditors.GroupControl();
            this.bt_realtime_cyl1 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_cyl2 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_cyl3 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_cyl4 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_cyl5 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_cyl6 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_cyl7 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_realtime_cyl8 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.lb_realtime_max1 = new System.Windows.Forms.Label();
            this.lb_realtime_max2 = new System.Windows.Forms.Label();
            this.lb_realtime_max3 = new System.Windows.Forms.Label();
            this.lb_realtime_max4 = new System.Windows.Forms.Label();
            this.lb_realtime_max5 = new System.Windows.Forms.Label();
            this.lb_realtime_max6 = new System.Windows.Forms.Label();
            this.lb_realtime_max7 = new System.Windows.Forms.Label();
            this.lb_realtime_max8 = new System.Windows.Forms.Label();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.lb_realtime_cnt1 = new System.Windows.Forms.Label();
            this.lb_realtime_cnt2 = new System.Windows.Forms.Label();
            this.lb_realtime_cnt3 = new System.Windows.Forms.Label();
            this.lb_realtime_cnt4 = new System.Windows.Forms.Label();
            this.lb_realtime_cnt5 = new System.Windows.Forms.Label();
            this.lb_realtime_cnt6 = new System.Windows.Forms.Label();
            this.lb_realtime_cnt7 = new System.Windows.Forms.Label();
            this.lb_realtime_cnt8 = new System.Windows.Forms.Label();
            this.groupControl9 = new DevExpress.XtraEditors.GroupControl();
            this.lb_realtime_max_tot = new System.Windows.Forms.Label();
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.lb_realtime_cnt_total = new System.Windows.Forms.Label();
            this.bt_configuration_comport = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_read_from_device = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_write_to_device = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_open = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_save = new DevExpress.XtraEditors.SimpleButton();
            this.lb_config_status = new System.Windows.Forms.Label();
            this.groupControl32 = new DevExpress.XtraEditors.GroupControl();
            this.bt_config_preset1 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_preset2 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_preset3 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_preset4 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_preset5 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_preset6 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_preset7 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_preset8 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_preset9 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_config_preset10 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl31 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_preset_name = new System.Windows.Forms.Label();
            this.groupControl12 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_knock_frequency = new System.Windows.Forms.Label();
            this.groupControl13 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_gain1 = new System.Windows.Forms.Label();
            this.groupControl14 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_gain2 = new System.Windows.Forms.Label();
            this.groupControl30 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_rpm_range = new System.Windows.Forms.Label();
            this.groupControl15 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_trigger_mode = new System.Windows.Forms.Label();
            this.groupControl16 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_trigger_edge = new System.Windows.Forms.Label();
            this.groupControl17 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_pulses_per_cycle = new System.Windows.Forms.Label();
            this.groupControl18 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_firing_order = new System.Windows.Forms.Label();
            this.groupControl19 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_cylinder_sensor = new System.Windows.Forms.Label();
            this.groupControl20 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_anout1 = new System.Windows.Forms.Label();
            this.groupControl21 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_anout2 = new System.Windows.Forms.Label();
            this.groupControl22 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_an_freq = new System.Windows.Forms.Label();
            this.groupControl36 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_can_mode = new System.Windows.Forms.Label();
            this.nm_config_cantx_id = new System.Windows.Forms.NumericUpDown();
            this.groupControl23 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_audio_filter = new System.Windows.Forms.Label();
            this.groupControl24 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_audio_mix = new System.Windows.Forms.Label();
            this.groupControl25 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_audio_warning = new System.Windows.Forms.Label();
            this.groupControl35 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_audio_preamp = new System.Windows.Forms.Label();
            this.groupControl26 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_alarm_level_yellow = new System.Windows.Forms.Label();
            this.groupControl27 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_alarm_count_yellow = new System.Windows.Forms.Label();
            this.groupControl28 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_alarm_level_red = new System.Windows.Forms.Label();
            this.groupControl29 = new DevExpress.XtraEditors.GroupControl();
            this.lb_config_alarm_count_red = new System.Windows.Forms.Label();
            this.bt_log_comport = new DevExpress.XtraEditors.SimpleButton();
            this.bt_log_read_from_device = new DevExpress.XtraEditors.SimpleButton();
            this.bt_log_clear = new DevExpress.XtraEditors.SimpleButton();
            this.lb_log_status = new System.Windows.Forms.Label();
            this.ax_chart_Log1 = new AxTeeChart.AxTChart();
            this.groupControl33 = new DevExpress.XtraEditors.GroupControl();
            this.bt_log_cyl1 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_log_cyl2 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_log_cyl3 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_log_cyl4 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_log_cyl5 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_log_cyl6 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_log_cyl7 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_log_cyl8 = new DevExpress.XtraEditors.SimpleButton();
            this.bt_log_cyl_all = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl34 = new DevExpress.XtraEditors.GroupControl();
            this.bt_log_knock_level_data = new DevExpress.XtraEditors.SimpleButton();
            this.bt_log_knock_count_data = new DevExpress.XtraEditors.SimpleButton();
            this.bt_update_comport = new DevExpress.XtraEditors.SimpleButton();
            this.bt_update_firmware = new DevExpress.XtraEditors.SimpleButton();
            this.lb_update_status = new System.Windows.Forms.Label();
            this.tb_firmware_release_notes = new System.Windows.Forms.TextBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.bt_production_comport = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.nm_serial_1 = new System.Windows.Forms.NumericUpDown();
            this.nm_serial_2 = new System.Windows.Forms.NumericUpDown();
            this.nm_serial_3 = new System.Windows.Forms.NumericUpDown();
            this.nm_serial_4 = new System.Windows.Forms.NumericUpDown();
            this.bt_program_serial = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.bt_enable_device = new System.Windows.Forms.Button();
            this.bt_enable_dual_knock = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.bt_produce_unlock_code = new System.Windows.Forms.Button();
            this.bt_produce_dual_code = new System.Windows.Forms.Button();
            this.bt_produce_canbus_code = new System.Windows.Forms.Button();
            this.tb_unlock_code = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.bt_production_test = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.realtimeWorker = new System.ComponentModel.BackgroundWorker();
            this.bootloaderWorker = new System.ComponentModel.BackgroundWorker();
            this.styleController1 = new DevExpress.XtraEditors.StyleController(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.xtraTabControl1.SuspendLayout();
            this.tab_Realtime.SuspendLayout();
            this.tab_Configuration.SuspendLayout();
            this.tab_Log.SuspendLayout();
            this.tab_Update.SuspendLayout();
            this.tab_Help.SuspendLayout();
            this.tab_Production.SuspendLayout();
            this.groupControl10.SuspendLayout();
            this.groupControl37.SuspendLayout();
            this.groupControl41.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.groupControl_load_sensor.SuspendLayout();
            this.groupControl6.SuspendLayout();
            this.groupControl7.SuspendLayout();
            this.groupControl11.SuspendLayout();
            this.gc_cylinders.SuspendLayout();
            this.groupControl5.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.groupControl9.SuspendLayout();
            this.groupControl8.SuspendLayout();
            this.groupControl32.SuspendLayout();
            this.groupControl31.SuspendLayout();
            this.groupControl12.SuspendLayout();
            this.groupControl13.SuspendLayout();
            this.groupControl14.SuspendLayout();
            this.groupControl30.SuspendLayout();
            this.groupControl15.SuspendLayout();
            this.groupControl16.SuspendLayout();
            this.groupControl17.SuspendLayout();
            this.groupControl18.SuspendLayout();
            this.groupControl19.SuspendLayout();
            this.groupControl20.SuspendLayout();
            this.groupControl21.SuspendLayout();
            this.groupControl22.SuspendLayout();
            this.groupControl36.SuspendLayout();
            this.groupControl23.SuspendLayout();
            this.groupControl24.SuspendLayout();
            this.groupControl25.SuspendLayout();
            this.groupControl35.SuspendLayout();
            this.groupControl26.SuspendLayout();
            this.groupControl27.SuspendLayout();
            this.groupControl28.SuspendLayout();
            this.groupControl29.SuspendLayout();
            this.groupControl33.SuspendLayout();
            this.groupControl34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nm_config_cantx_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_serial_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_serial_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_serial_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_serial_4)).BeginInit();
            this.SuspendLayout();
            // xtraTabControl1
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tab_Realtime,
            this.tab_Configuration,
            this.tab_Log,
            this.tab_Update,
            this.tab_Help,
            this.tab_Production});
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tab_Realtime;
            this.xtraTabControl1.Size = new System.Drawing.Size(1024, 700);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // tab_Realtime
            this.tab_Realtime.Controls.Add(this.groupControl10);
            this.tab_Realtime.Controls.Add(this.groupControl37);
            this.tab_Realtime.Controls.Add(this.groupControl41);
            this.tab_Realtime.Controls.Add(this.groupControl2);
            this.tab_Realtime.Controls.Add(this.groupControl_load_sensor);
            this.tab_Realtime.Controls.Add(this.groupControl6);
            this.tab_Realtime.Controls.Add(this.groupControl7);
            this.tab_Realtime.Controls.Add(this.chart_Realtime);
            this.tab_Realtime.Controls.Add(this.groupControl11);
            this.tab_Realtime.Controls.Add(this.cb_com_ports);
            this.tab_Realtime.Controls.Add(this.gc_cylinders);
            this.tab_Realtime.Controls.Add(this.groupControl5);
            this.tab_Realtime.Controls.Add(this.groupControl3);
            this.tab_Realtime.Controls.Add(this.groupControl9);
            this.tab_Realtime.Controls.Add(this.groupControl8);
            this.tab_Realtime.Name = "tab_Realtime";
            this.tab_Realtime.Size = new System.Drawing.Size(1016, 674);
            this.tab_Realtime.Text = "Realtime";
            this.tab_Realtime.Leave += new System.EventHandler(this.tab_Realtime_Leave);
            // tab_Configuration
            this.tab_Configuration.Controls.Add(this.bt_configuration_comport);
            this.tab_Configuration.Controls.Add(this.bt_config_read_from_device);
            this.tab_Configuration.Controls.Add(this.bt_config_write_to_device);
            this.tab_Configuration.Controls.Add(this.bt_config_open);
            this.tab_Configuration.Controls.Add(this.bt_config_save);
            this.tab_Configuration.Controls.Add(this.lb_config_status);
            this.tab_Configuration.Controls.Add(this.groupControl32);
            this.tab_Configuration.Controls.Add(this.groupControl31);
            this.tab_Configuration.Controls.Add(this.groupControl12);
            this.tab_Configuration.Controls.Add(this.groupControl13);
            this.tab_Configuration.Controls.Add(this.groupControl14);
            this.tab_Configuration.Controls.Add(this.groupControl30);
            this.tab_Configuration.Controls.Add(this.groupControl15);
            this.tab_Configuration.Controls.Add(this.groupControl16);
            this.tab_Configuration.Controls.Add(this.groupControl17);
            this.tab_Configuration.Controls.Add(this.groupControl18);
            this.tab_Configuration.Controls.Add(this.groupControl19);
            this.tab_Configuration.Controls.Add(this.groupControl20);
            this.tab_Configuration.Controls.Add(this.groupControl21);
            this.tab_Configuration.Controls.Add(this.groupControl22);
            this.tab_Configuration.Controls.Add(this.groupControl36);
            this.tab_Configuration.Controls.Add(this.groupControl23);
            this.tab_Configuration.Controls.Add(this.groupControl24);
            this.tab_Configuration.Controls.Add(this.groupControl25);
            this.tab_Configuration.Controls.Add(this.groupControl35);
            this.tab_Configuration.Controls.Add(this.groupControl26);
            this.tab_Configuration.Controls.Add(this.groupControl27);
            this.tab_Configuration.Controls.Add(this.groupControl28);
            this.tab_Configuration.Controls.Add(this.groupControl29);
            this.tab_Configuration.Name = "tab_Configuration";
            this.tab_Configuration.Size = new System.Drawing.Size(1016, 674);
            this.tab_Configuration.Text = "Configuration";
            // tab_Log
            this.tab_Log.Controls.Add(this.bt_log_comport);
            this.tab_Log.Controls.Add(this.bt_log_read_from_device);
            this.tab_Log.Controls.Add(this.bt_log_clear);
            this.tab_Log.Controls.Add(this.lb_log_status);
            this.tab_Log.Controls.Add(this.ax_chart_Log1);
            this.tab_Log.Controls.Add(this.groupControl33);
            this.tab_Log.Controls.Add(this.groupControl34);
            this.tab_Log.Name = "tab_Log";
            this.tab_Log.Size = new System.Drawing.Size(1016, 674);
            this.tab_Log.Text = "Log";
            // tab_Update
            this.tab_Update.Controls.Add(this.bt_update_comport);
            this.tab_Update.Controls.Add(this.bt_update_firmware);
            this.tab_Update.Controls.Add(this.lb_update_status);
            this.tab_Update.Controls.Add(this.tb_firmware_release_notes);
            this.tab_Update.Name = "tab_Update";
            this.tab_Update.Size = new System.Drawing.Size(1016, 674);
            this.tab_Update.Text = "Update";
            // tab_Help
            this.tab_Help.Controls.Add(this.webBrowser1);
            this.tab_Help.Name = "tab_Help";
            this.tab_Help.Size = new System.Drawing.Size(1016, 674);
            this.tab_Help.Text = "Help";
            // tab_Production
            this.tab_Production.Controls.Add(this.bt_production_comport);
            this.tab_Production.Controls.Add(this.label4);
            this.tab_Production.Controls.Add(this.nm_serial_1);
            this.tab_Production.Controls.Add(this.nm_serial_2);
            this.tab_Production.Controls.Add(this.nm_serial_3);
            this.tab_Production.Controls.Add(this.nm_serial_4);
            this.tab_Production.Controls.Add(this.bt_program_serial);
            this.tab_Production.Controls.Add(this.label5);
            this.tab_Production.Controls.Add(this.bt_enable_device);
            this.tab_Production.Controls.Add(this.bt_enable_dual_knock);
            this.tab_Production.Controls.Add(this.label6);
            this.tab_Production.Controls.Add(this.bt_produce_unlock_code);
            this.tab_Production.Controls.Add(this.bt_produce_dual_code);
            this.tab_Production.Controls.Add(this.bt_produce_canbus_code);
            this.tab_Production.Controls.Add(this.tb_unlock_code);
            this.tab_Production.Controls.Add(this.label7);
            this.tab_Production.Controls.Add(this.bt_production_test);
            this.tab_Production.Name = "tab_Production";
            this.tab_Production.Size = new System.Drawing.Size(1016, 674);
            this.tab_Production.Text = "Production";
            // groupControl10
            this.groupControl10.Controls.Add(this.bt_realtime_comport);
            this.groupControl10.Controls.Add(this.bt_realtime_connect);
            this.groupControl10.Controls.Add(this.lb_realtime_status);
            this.groupControl10.Location = new System.Drawing.Point(4, 4);
            this.groupControl10.Name = "groupControl10";
            this.groupControl10.Size = new System.Drawing.Size(416, 60);
            this.groupControl10.TabIndex = 0;
            this.groupControl10.Text = "Connection";
            // bt_realtime_comport
            this.bt_realtime_comport.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_comport.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_comport.Location = new System.Drawing.Point(6, 24);
            this.bt_realtime_comport.Name = "bt_realtime_comport";
            this.bt_realtime_comport.Size = new System.Drawing.Size(120, 30);
            this.bt_realtime_comport.TabIndex = 0;
            this.bt_realtime_comport.Text = "Auto COM PORT";
            this.bt_realtime_comport.UseVisualStyleBackColor = false;
            this.bt_realtime_comport.Click += new System.EventHandler(this.bt_realtime_comport_Click);
            // bt_realtime_connect
            this.bt_realtime_connect.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_connect.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_connect.Location = new System.Drawing.Point(130, 24);
            this.bt_realtime_connect.Name = "bt_realtime_connect";
            this.bt_realtime_connect.Size = new System.Drawing.Size(76, 30);
            this.bt_realtime_connect.TabIndex = 1;
            this.bt_realtime_connect.Text = "Connect";
            this.bt_realtime_connect.UseVisualStyleBackColor = false;
            this.bt_realtime_connect.Click += new System.EventHandler(this.bt_realtime_connect_Click);
            // lb_realtime_status
            this.lb_realtime_status.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lb_realtime_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_status.ForeColor = System.Drawing.Color.White;
            this.lb_realtime_status.Location = new System.Drawing.Point(210, 25);
            this.lb_realtime_status.Name = "lb_realtime_status";
            this.lb_realtime_status.Size = new System.Drawing.Size(200, 28);
            this.lb_realtime_status.TabIndex = 2;
            this.lb_realtime_status.Text = "STATUS";
            this.lb_realtime_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupControl37
            this.groupControl37.Controls.Add(this.lb_realtime_firmware);
            this.groupControl37.Location = new System.Drawing.Point(424, 4);
            this.groupControl37.Name = "groupControl37";
            this.groupControl37.Size = new System.Drawing.Size(80, 60);
            this.groupControl37.TabIndex = 1;
            this.groupControl37.Text = "Firmware";
            // lb_realtime_firmware
            this.lb_realtime_firmware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_realtime_firmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_firmware.Name = "lb_realtime_firmware";
            this.lb_realtime_firmware.TabIndex = 0;
            this.lb_realtime_firmware.Text = "---";
            this.lb_realtime_firmware.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupControl41
            this.groupControl41.Controls.Add(this.lb_realtime_active_preset);
            this.groupControl41.Location = new System.Drawing.Point(508, 4);
            this.groupControl41.Name = "groupControl41";
            this.groupControl41.Size = new System.Drawing.Size(124, 60);
            this.groupControl41.TabIndex = 2;
            this.groupControl41.Text = "Active Preset";
            // lb_realtime_active_preset
            this.lb_realtime_active_preset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_realtime_active_preset.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_active_preset.Name = "lb_realtime_active_preset";
            this.lb_realtime_active_preset.TabIndex = 0;
            this.lb_realtime_active_preset.Text = "---";
            this.lb_realtime_active_preset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupControl2
            this.groupControl2.Controls.Add(this.lb_realtime_rpm);
            this.groupControl2.Location = new System.Drawing.Point(636, 4);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(90, 60);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "RPM";
            // lb_realtime_rpm
            this.lb_realtime_rpm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_realtime_rpm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_rpm.Name = "lb_realtime_rpm";
            this.lb_realtime_rpm.TabIndex = 0;
            this.lb_realtime_rpm.Text = "0";
            this.lb_realtime_rpm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupControl_load_sensor
            this.groupControl_load_sensor.Controls.Add(this.lb_realtime_load);
            this.groupControl_load_sensor.Location = new System.Drawing.Point(730, 4);
            this.groupControl_load_sensor.Name = "groupControl_load_sensor";
            this.groupControl_load_sensor.Size = new System.Drawing.Size(110, 60);
            this.groupControl_load_sensor.TabIndex = 4;
            this.groupControl_load_sensor.Text = "Load % / Volts";
            this.groupControl_load_sensor.Click += new System.EventHandler(this.groupControl_load_sensor_Click);
            // lb_realtime_load
            this.lb_realtime_load.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_realtime_load.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_realtime_load.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_load.Name = "lb_realtime_load";
            this.lb_realtime_load.TabIndex = 0;
            this.lb_realtime_load.Text = "0";
            this.lb_realtime_load.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_realtime_load.Click += new System.EventHandler(this.lb_realtime_load_Click);
            // groupControl6
            this.groupControl6.Controls.Add(this.lb_realtime_sensor1);
            this.groupControl6.Location = new System.Drawing.Point(844, 4);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(78, 60);
            this.groupControl6.TabIndex = 5;
            this.groupControl6.Text = "Sensor 1";
            // lb_realtime_sensor1
            this.lb_realtime_sensor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_realtime_sensor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_sensor1.Name = "lb_realtime_sensor1";
            this.lb_realtime_sensor1.TabIndex = 0;
            this.lb_realtime_sensor1.Text = "0";
            this.lb_realtime_sensor1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupControl7
            this.groupControl7.Controls.Add(this.lb_realtime_sensor2);
            this.groupControl7.Location = new System.Drawing.Point(926, 4);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(78, 60);
            this.groupControl7.TabIndex = 6;
            this.groupControl7.Text = "Sensor 2";
            // lb_realtime_sensor2
            this.lb_realtime_sensor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_realtime_sensor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_sensor2.Name = "lb_realtime_sensor2";
            this.lb_realtime_sensor2.TabIndex = 0;
            this.lb_realtime_sensor2.Text = "0";
            this.lb_realtime_sensor2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // chart_Realtime
            this.chart_Realtime.DragPointSeries = 11;
            this.chart_Realtime.Location = new System.Drawing.Point(4, 68);
            this.chart_Realtime.Name = "chart_Realtime";
            this.chart_Realtime.Size = new System.Drawing.Size(832, 404);
            this.chart_Realtime.TabIndex = 7;
            this.chart_Realtime.OnCursorToolChange += new AxTeeChart.ITChartEvents_OnCursorToolChangeEventHandler(this.chart_Realtime_OnCursorToolChange);
            this.chart_Realtime.OnDragPointToolDragPoint += new AxTeeChart.ITChartEvents_OnDragPointToolDragPointEventHandler(this.chart_Realtime_OnDragPointToolDragPoint);
            // groupControl11
            this.groupControl11.Controls.Add(this.bt_realtime_x_axis);
            this.groupControl11.Controls.Add(this.bt_realtime_clear_data);
            this.groupControl11.Controls.Add(this.bt_realtime_save_data);
            this.groupControl11.Controls.Add(this.bt_realtime_load_data);
            this.groupControl11.Controls.Add(this.bt_realtime_update_threshold);
            this.groupControl11.Controls.Add(this.ck_ignore_dropping_rpm);
            this.groupControl11.Location = new System.Drawing.Point(840, 68);
            this.groupControl11.Name = "groupControl11";
            this.groupControl11.Size = new System.Drawing.Size(164, 232);
            this.groupControl11.TabIndex = 8;
            this.groupControl11.Text = "Graph";
            // bt_realtime_x_axis
            this.bt_realtime_x_axis.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_x_axis.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_x_axis.Location = new System.Drawing.Point(8, 26);
            this.bt_realtime_x_axis.Name = "bt_realtime_x_axis";
            this.bt_realtime_x_axis.Size = new System.Drawing.Size(148, 30);
            this.bt_realtime_x_axis.TabIndex = 0;
            this.bt_realtime_x_axis.Text = "rpm / time";
            this.bt_realtime_x_axis.UseVisualStyleBackColor = false;
            this.bt_realtime_x_axis.Click += new System.EventHandler(this.bt_realtime_x_axis_Click);
            // bt_realtime_clear_data
            this.bt_realtime_clear_data.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_clear_data.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_clear_data.Location = new System.Drawing.Point(8, 60);
            this.bt_realtime_clear_data.Name = "bt_realtime_clear_data";
            this.bt_realtime_clear_data.Size = new System.Drawing.Size(148, 30);
            this.bt_realtime_clear_data.TabIndex = 1;
            this.bt_realtime_clear_data.Text = "Clear data";
            this.bt_realtime_clear_data.UseVisualStyleBackColor = false;
            this.bt_realtime_clear_data.Click += new System.EventHandler(this.bt_realtime_clear_data_Click);
            // bt_realtime_save_data
            this.bt_realtime_save_data.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_save_data.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_save_data.Location = new System.Drawing.Point(8, 94);
            this.bt_realtime_save_data.Name = "bt_realtime_save_data";
            this.bt_realtime_save_data.Size = new System.Drawing.Size(148, 30);
            this.bt_realtime_save_data.TabIndex = 2;
            this.bt_realtime_save_data.Text = "Save data";
            this.bt_realtime_save_data.UseVisualStyleBackColor = false;
            this.bt_realtime_save_data.Click += new System.EventHandler(this.bt_realtime_save_data_Click);
            // bt_realtime_load_data
            this.bt_realtime_load_data.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_load_data.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_load_data.Location = new System.Drawing.Point(8, 128);
            this.bt_realtime_load_data.Name = "bt_realtime_load_data";
            this.bt_realtime_load_data.Size = new System.Drawing.Size(148, 30);
            this.bt_realtime_load_data.TabIndex = 3;
            this.bt_realtime_load_data.Text = "Load data";
            this.bt_realtime_load_data.UseVisualStyleBackColor = false;
            this.bt_realtime_load_data.Click += new System.EventHandler(this.bt_realtime_load_data_Click);
            // bt_realtime_update_threshold
            this.bt_realtime_update_threshold.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_update_threshold.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_update_threshold.Location = new System.Drawing.Point(8, 162);
            this.bt_realtime_update_threshold.Name = "bt_realtime_update_threshold";
            this.bt_realtime_update_threshold.Size = new System.Drawing.Size(148, 30);
            this.bt_realtime_update_threshold.TabIndex = 4;
            this.bt_realtime_update_threshold.Text = "Update threshold";
            this.bt_realtime_update_threshold.UseVisualStyleBackColor = false;
            this.bt_realtime_update_threshold.Click += new System.EventHandler(this.bt_realtime_update_threshold_Click);
            // ck_ignore_dropping_rpm
            this.ck_ignore_dropping_rpm.Location = new System.Drawing.Point(8, 198);
            this.ck_ignore_dropping_rpm.Name = "ck_ignore_dropping_rpm";
            this.ck_ignore_dropping_rpm.Size = new System.Drawing.Size(148, 24);
            this.ck_ignore_dropping_rpm.TabIndex = 5;
            this.ck_ignore_dropping_rpm.Text = "Ignore dropping rpm";
            // cb_com_ports
            this.cb_com_ports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_com_ports.Location = new System.Drawing.Point(840, 306);
            this.cb_com_ports.Name = "cb_com_ports";
            this.cb_com_ports.Size = new System.Drawing.Size(164, 21);
            this.cb_com_ports.TabIndex = 9;
            this.cb_com_ports.Visible = false;
            // gc_cylinders
            this.gc_cylinders.Controls.Add(this.bt_realtime_cyl1);
            this.gc_cylinders.Controls.Add(this.bt_realtime_cyl2);
            this.gc_cylinders.Controls.Add(this.bt_realtime_cyl3);
            this.gc_cylinders.Controls.Add(this.bt_realtime_cyl4);
            this.gc_cylinders.Controls.Add(this.bt_realtime_cyl5);
            this.gc_cylinders.Controls.Add(this.bt_realtime_cyl6);
            this.gc_cylinders.Controls.Add(this.bt_realtime_cyl7);
            this.gc_cylinders.Controls.Add(this.bt_realtime_cyl8);
            this.gc_cylinders.Location = new System.Drawing.Point(4, 476);
            this.gc_cylinders.Name = "gc_cylinders";
            this.gc_cylinders.Size = new System.Drawing.Size(832, 60);
            this.gc_cylinders.TabIndex = 10;
            this.gc_cylinders.Text = "Cylinders";
            // bt_realtime_cyl1
            this.bt_realtime_cyl1.Appearance.BorderColor = System.Drawing.Color.Red;
            this.bt_realtime_cyl1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_cyl1.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_cyl1.Location = new System.Drawing.Point(6, 24);
            this.bt_realtime_cyl1.Name = "bt_realtime_cyl1";
            this.bt_realtime_cyl1.Size = new System.Drawing.Size(100, 30);
            this.bt_realtime_cyl1.TabIndex = 0;
            this.bt_realtime_cyl1.Text = "Cylinder 1";
            this.bt_realtime_cyl1.UseVisualStyleBackColor = false;
            this.bt_realtime_cyl1.Click += new System.EventHandler(this.bt_realtime_cyl1_Click);
            // bt_realtime_cyl2
            this.bt_realtime_cyl2.Appearance.BorderColor = System.Drawing.Color.Yellow;
            this.bt_realtime_cyl2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_cyl2.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_cyl2.Location = new System.Drawing.Point(109, 24);
            this.bt_realtime_cyl2.Name = "bt_realtime_cyl2";
            this.bt_realtime_cyl2.Size = new System.Drawing.Size(100, 30);
            this.bt_realtime_cyl2.TabIndex = 1;
            this.bt_realtime_cyl2.Text = "Cylinder 2";
            this.bt_realtime_cyl2.UseVisualStyleBackColor = false;
            this.bt_realtime_cyl2.Click += new System.EventHandler(this.bt_realtime_cyl2_Click);
            // bt_realtime_cyl3
            this.bt_realtime_cyl3.Appearance.BorderColor = System.Drawing.Color.Chartreuse;
            this.bt_realtime_cyl3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_cyl3.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_cyl3.Location = new System.Drawing.Point(212, 24);
            this.bt_realtime_cyl3.Name = "bt_realtime_cyl3";
            this.bt_realtime_cyl3.Size = new System.Drawing.Size(100, 30);
            this.bt_realtime_cyl3.TabIndex = 2;
            this.bt_realtime_cyl3.Text = "Cylinder 3";
            this.bt_realtime_cyl3.UseVisualStyleBackColor = false;
            this.bt_realtime_cyl3.Click += new System.EventHandler(this.bt_realtime_cyl3_Click);
            // bt_realtime_cyl4
            this.bt_realtime_cyl4.Appearance.BorderColor = System.Drawing.Color.Aqua;
            this.bt_realtime_cyl4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_cyl4.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_cyl4.Location = new System.Drawing.Point(315, 24);
            this.bt_realtime_cyl4.Name = "bt_realtime_cyl4";
            this.bt_realtime_cyl4.Size = new System.Drawing.Size(100, 30);
            this.bt_realtime_cyl4.TabIndex = 3;
            this.bt_realtime_cyl4.Text = "Cylinder 4";
            this.bt_realtime_cyl4.UseVisualStyleBackColor = false;
            this.bt_realtime_cyl4.Click += new System.EventHandler(this.bt_realtime_cyl4_Click);
            // bt_realtime_cyl5
            this.bt_realtime_cyl5.Appearance.BorderColor = System.Drawing.Color.Fuchsia;
            this.bt_realtime_cyl5.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_cyl5.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_cyl5.Location = new System.Drawing.Point(418, 24);
            this.bt_realtime_cyl5.Name = "bt_realtime_cyl5";
            this.bt_realtime_cyl5.Size = new System.Drawing.Size(100, 30);
            this.bt_realtime_cyl5.TabIndex = 4;
            this.bt_realtime_cyl5.Text = "Cylinder 5";
            this.bt_realtime_cyl5.UseVisualStyleBackColor = false;
            this.bt_realtime_cyl5.Click += new System.EventHandler(this.bt_realtime_cyl5_Click);
            // bt_realtime_cyl6
            this.bt_realtime_cyl6.Appearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
            this.bt_realtime_cyl6.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_cyl6.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_cyl6.Location = new System.Drawing.Point(521, 24);
            this.bt_realtime_cyl6.Name = "bt_realtime_cyl6";
            this.bt_realtime_cyl6.Size = new System.Drawing.Size(100, 30);
            this.bt_realtime_cyl6.TabIndex = 5;
            this.bt_realtime_cyl6.Text = "Cylinder 6";
            this.bt_realtime_cyl6.UseVisualStyleBackColor = false;
            this.bt_realtime_cyl6.Click += new System.EventHandler(this.bt_realtime_cyl6_Click);
            // bt_realtime_cyl7
            this.bt_realtime_cyl7.Appearance.BorderColor = System.Drawing.Color.Orange;
            this.bt_realtime_cyl7.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_cyl7.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_cyl7.Location = new System.Drawing.Point(624, 24);
            this.bt_realtime_cyl7.Name = "bt_realtime_cyl7";
            this.bt_realtime_cyl7.Size = new System.Drawing.Size(100, 30);
            this.bt_realtime_cyl7.TabIndex = 6;
            this.bt_realtime_cyl7.Text = "Cylinder 7";
            this.bt_realtime_cyl7.UseVisualStyleBackColor = false;
            this.bt_realtime_cyl7.Click += new System.EventHandler(this.bt_realtime_cyl7_Click);
            // bt_realtime_cyl8
            this.bt_realtime_cyl8.Appearance.BorderColor = System.Drawing.Color.MediumAquamarine;
            this.bt_realtime_cyl8.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_realtime_cyl8.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_realtime_cyl8.Location = new System.Drawing.Point(727, 24);
            this.bt_realtime_cyl8.Name = "bt_realtime_cyl8";
            this.bt_realtime_cyl8.Size = new System.Drawing.Size(100, 30);
            this.bt_realtime_cyl8.TabIndex = 7;
            this.bt_realtime_cyl8.Text = "Cylinder 8";
            this.bt_realtime_cyl8.UseVisualStyleBackColor = false;
            this.bt_realtime_cyl8.Click += new System.EventHandler(this.bt_realtime_cyl8_Click);
            // groupControl5
            this.groupControl5.Controls.Add(this.lb_realtime_max1);
            this.groupControl5.Controls.Add(this.lb_realtime_max2);
            this.groupControl5.Controls.Add(this.lb_realtime_max3);
            this.groupControl5.Controls.Add(this.lb_realtime_max4);
            this.groupControl5.Controls.Add(this.lb_realtime_max5);
            this.groupControl5.Controls.Add(this.lb_realtime_max6);
            this.groupControl5.Controls.Add(this.lb_realtime_max7);
            this.groupControl5.Controls.Add(this.lb_realtime_max8);
            this.groupControl5.Location = new System.Drawing.Point(4, 540);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(832, 56);
            this.groupControl5.TabIndex = 11;
            this.groupControl5.Text = "Peak Level";
            // lb_realtime_max1
            this.lb_realtime_max1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_max1.Location = new System.Drawing.Point(6, 24);
            this.lb_realtime_max1.Name = "lb_realtime_max1";
            this.lb_realtime_max1.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_max1.TabIndex = 0;
            this.lb_realtime_max1.Text = "0";
            this.lb_realtime_max1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_max2
            this.lb_realtime_max2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_max2.Location = new System.Drawing.Point(109, 24);
            this.lb_realtime_max2.Name = "lb_realtime_max2";
            this.lb_realtime_max2.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_max2.TabIndex = 1;
            this.lb_realtime_max2.Text = "0";
            this.lb_realtime_max2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_max3
            this.lb_realtime_max3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_max3.Location = new System.Drawing.Point(212, 24);
            this.lb_realtime_max3.Name = "lb_realtime_max3";
            this.lb_realtime_max3.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_max3.TabIndex = 2;
            this.lb_realtime_max3.Text = "0";
            this.lb_realtime_max3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_max4
            this.lb_realtime_max4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_max4.Location = new System.Drawing.Point(315, 24);
            this.lb_realtime_max4.Name = "lb_realtime_max4";
            this.lb_realtime_max4.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_max4.TabIndex = 3;
            this.lb_realtime_max4.Text = "0";
            this.lb_realtime_max4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_max5
            this.lb_realtime_max5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_max5.Location = new System.Drawing.Point(418, 24);
            this.lb_realtime_max5.Name = "lb_realtime_max5";
            this.lb_realtime_max5.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_max5.TabIndex = 4;
            this.lb_realtime_max5.Text = "0";
            this.lb_realtime_max5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_max6
            this.lb_realtime_max6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_max6.Location = new System.Drawing.Point(521, 24);
            this.lb_realtime_max6.Name = "lb_realtime_max6";
            this.lb_realtime_max6.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_max6.TabIndex = 5;
            this.lb_realtime_max6.Text = "0";
            this.lb_realtime_max6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_max7
            this.lb_realtime_max7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_max7.Location = new System.Drawing.Point(624, 24);
            this.lb_realtime_max7.Name = "lb_realtime_max7";
            this.lb_realtime_max7.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_max7.TabIndex = 6;
            this.lb_realtime_max7.Text = "0";
            this.lb_realtime_max7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_max8
            this.lb_realtime_max8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_max8.Location = new System.Drawing.Point(727, 24);
            this.lb_realtime_max8.Name = "lb_realtime_max8";
            this.lb_realtime_max8.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_max8.TabIndex = 7;
            this.lb_realtime_max8.Text = "0";
            this.lb_realtime_max8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupControl3
            this.groupControl3.Controls.Add(this.lb_realtime_cnt1);
            this.groupControl3.Controls.Add(this.lb_realtime_cnt2);
            this.groupControl3.Controls.Add(this.lb_realtime_cnt3);
            this.groupControl3.Controls.Add(this.lb_realtime_cnt4);
            this.groupControl3.Controls.Add(this.lb_realtime_cnt5);
            this.groupControl3.Controls.Add(this.lb_realtime_cnt6);
            this.groupControl3.Controls.Add(this.lb_realtime_cnt7);
            this.groupControl3.Controls.Add(this.lb_realtime_cnt8);
            this.groupControl3.Location = new System.Drawing.Point(4, 600);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(832, 56);
            this.groupControl3.TabIndex = 12;
            this.groupControl3.Text = "Knock Count (click cylinder 1's count to reset)";
            // lb_realtime_cnt1
            this.lb_realtime_cnt1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_realtime_cnt1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_cnt1.Location = new System.Drawing.Point(6, 24);
            this.lb_realtime_cnt1.Name = "lb_realtime_cnt1";
            this.lb_realtime_cnt1.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_cnt1.TabIndex = 0;
            this.lb_realtime_cnt1.Text = "0";
            this.lb_realtime_cnt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_realtime_cnt1.Click += new System.EventHandler(this.lb_realtime_cnt1_Click);
            // lb_realtime_cnt2
            this.lb_realtime_cnt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_cnt2.Location = new System.Drawing.Point(109, 24);
            this.lb_realtime_cnt2.Name = "lb_realtime_cnt2";
            this.lb_realtime_cnt2.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_cnt2.TabIndex = 1;
            this.lb_realtime_cnt2.Text = "0";
            this.lb_realtime_cnt2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_cnt3
            this.lb_realtime_cnt3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_cnt3.Location = new System.Drawing.Point(212, 24);
            this.lb_realtime_cnt3.Name = "lb_realtime_cnt3";
            this.lb_realtime_cnt3.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_cnt3.TabIndex = 2;
            this.lb_realtime_cnt3.Text = "0";
            this.lb_realtime_cnt3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_cnt4
            this.lb_realtime_cnt4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_cnt4.Location = new System.Drawing.Point(315, 24);
            this.lb_realtime_cnt4.Name = "lb_realtime_cnt4";
            this.lb_realtime_cnt4.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_cnt4.TabIndex = 3;
            this.lb_realtime_cnt4.Text = "0";
            this.lb_realtime_cnt4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_cnt5
            this.lb_realtime_cnt5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_cnt5.Location = new System.Drawing.Point(418, 24);
            this.lb_realtime_cnt5.Name = "lb_realtime_cnt5";
            this.lb_realtime_cnt5.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_cnt5.TabIndex = 4;
            this.lb_realtime_cnt5.Text = "0";
            this.lb_realtime_cnt5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_cnt6
            this.lb_realtime_cnt6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_cnt6.Location = new System.Drawing.Point(521, 24);
            this.lb_realtime_cnt6.Name = "lb_realtime_cnt6";
            this.lb_realtime_cnt6.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_cnt6.TabIndex = 5;
            this.lb_realtime_cnt6.Text = "0";
            this.lb_realtime_cnt6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_cnt7
            this.lb_realtime_cnt7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_cnt7.Location = new System.Drawing.Point(624, 24);
            this.lb_realtime_cnt7.Name = "lb_realtime_cnt7";
            this.lb_realtime_cnt7.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_cnt7.TabIndex = 6;
            this.lb_realtime_cnt7.Text = "0";
            this.lb_realtime_cnt7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // lb_realtime_cnt8
            this.lb_realtime_cnt8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_cnt8.Location = new System.Drawing.Point(727, 24);
            this.lb_realtime_cnt8.Name = "lb_realtime_cnt8";
            this.lb_realtime_cnt8.Size = new System.Drawing.Size(100, 28);
            this.lb_realtime_cnt8.TabIndex = 7;
            this.lb_realtime_cnt8.Text = "0";
            this.lb_realtime_cnt8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupControl9
            this.groupControl9.Controls.Add(this.lb_realtime_max_tot);
            this.groupControl9.Location = new System.Drawing.Point(840, 540);
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.Size = new System.Drawing.Size(164, 56);
            this.groupControl9.TabIndex = 13;
            this.groupControl9.Text = "Peak All";
            // lb_realtime_max_tot
            this.lb_realtime_max_tot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_realtime_max_tot.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_max_tot.Name = "lb_realtime_max_tot";
            this.lb_realtime_max_tot.TabIndex = 0;
            this.lb_realtime_max_tot.Text = "0";
            this.lb_realtime_max_tot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupControl8
            this.groupControl8.Controls.Add(this.lb_realtime_cnt_total);
            this.groupControl8.Location = new System.Drawing.Point(840, 600);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(164, 56);
            this.groupControl8.TabIndex = 14;
            this.groupControl8.Text = "Count Total";
            // lb_realtime_cnt_total
            this.lb_realtime_cnt_total.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_realtime_cnt_total.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lb_realtime_cnt_total.Name = "lb_realtime_cnt_total";
            this.lb_realtime_cnt_total.TabIndex = 0;
            this.lb_realtime_cnt_total.Text = "0";
            this.lb_realtime_cnt_total.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // bt_configuration_comport
            this.bt_configuration_comport.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_configuration_comport.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_configuration_comport.Location = new System.Drawing.Point(6, 8);
            this.bt_configuration_comport.Name = "bt_configuration_comport";
            this.bt_configuration_comport.Size = new System.Drawing.Size(130, 30);
            this.bt_configuration_comport.TabIndex = 0;
            this.bt_configuration_comport.Text = "Auto COM PORT";
            this.bt_configuration_comport.UseVisualStyleBackColor = false;
            this.bt_configuration_comport.Click += new System.EventHandler(this.bt_configuration_comport_Click);
            // bt_config_read_from_device
            this.bt_config_read_from_device.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_read_from_device.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_read_from_device.Location = new System.Drawing.Point(142, 8);
            this.bt_config_read_from_device.Name = "bt_config_read_from_device";
            this.bt_config_read_from_device.Size = new System.Drawing.Size(130, 30);
            this.bt_config_read_from_device.TabIndex = 1;
            this.bt_config_read_from_device.Text = "Read from device";
            this.bt_config_read_from_device.UseVisualStyleBackColor = false;
            this.bt_config_read_from_device.Click += new System.EventHandler(this.bt_config_read_from_device_Click);
            // bt_config_write_to_device
            this.bt_config_write_to_device.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_write_to_device.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_write_to_device.Location = new System.Drawing.Point(278, 8);
            this.bt_config_write_to_device.Name = "bt_config_write_to_device";
            this.bt_config_write_to_device.Size = new System.Drawing.Size(130, 30);
            this.bt_config_write_to_device.TabIndex = 2;
            this.bt_config_write_to_device.Text = "Write to device";
            this.bt_config_write_to_device.UseVisualStyleBackColor = false;
            this.bt_config_write_to_device.Click += new System.EventHandler(this.bt_config_write_to_device_Click);
            // bt_config_open
            this.bt_config_open.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_open.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_open.Location = new System.Drawing.Point(414, 8);
            this.bt_config_open.Name = "bt_config_open";
            this.bt_config_open.Size = new System.Drawing.Size(90, 30);
            this.bt_config_open.TabIndex = 3;
            this.bt_config_open.Text = "Open";
            this.bt_config_open.UseVisualStyleBackColor = false;
            this.bt_config_open.Click += new System.EventHandler(this.bt_config_open_Click);
            // bt_config_save
            this.bt_config_save.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_save.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_save.Location = new System.Drawing.Point(510, 8);
            this.bt_config_save.Name = "bt_config_save";
            this.bt_config_save.Size = new System.Drawing.Size(90, 30);
            this.bt_config_save.TabIndex = 4;
            this.bt_config_save.Text = "Save";
            this.bt_config_save.UseVisualStyleBackColor = false;
            this.bt_config_save.Click += new System.EventHandler(this.bt_config_save_Click);
            // lb_config_status
            this.lb_config_status.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lb_config_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lb_config_status.ForeColor = System.Drawing.Color.White;
            this.lb_config_status.Location = new System.Drawing.Point(606, 9);
            this.lb_config_status.Name = "lb_config_status";
            this.lb_config_status.Size = new System.Drawing.Size(200, 28);
            this.lb_config_status.TabIndex = 5;
            this.lb_config_status.Text = "STATUS";
            this.lb_config_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupControl32
            this.groupControl32.Controls.Add(this.bt_config_preset1);
            this.groupControl32.Controls.Add(this.bt_config_preset2);
            this.groupControl32.Controls.Add(this.bt_config_preset3);
            this.groupControl32.Controls.Add(this.bt_config_preset4);
            this.groupControl32.Controls.Add(this.bt_config_preset5);
            this.groupControl32.Controls.Add(this.bt_config_preset6);
            this.groupControl32.Controls.Add(this.bt_config_preset7);
            this.groupControl32.Controls.Add(this.bt_config_preset8);
            this.groupControl32.Controls.Add(this.bt_config_preset9);
            this.groupControl32.Controls.Add(this.bt_config_preset10);
            this.groupControl32.Location = new System.Drawing.Point(4, 44);
            this.groupControl32.Name = "groupControl32";
            this.groupControl32.Size = new System.Drawing.Size(1000, 62);
            this.groupControl32.TabIndex = 6;
            this.groupControl32.Text = "Presets";
            // bt_config_preset1
            this.bt_config_preset1.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.bt_config_preset1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_preset1.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_preset1.Location = new System.Drawing.Point(6, 24);
            this.bt_config_preset1.Name = "bt_config_preset1";
            this.bt_config_preset1.Size = new System.Drawing.Size(95, 30);
            this.bt_config_preset1.TabIndex = 0;
            this.bt_config_preset1.Text = "Preset 1";
            this.bt_config_preset1.UseVisualStyleBackColor = false;
            this.bt_config_preset1.Click += new System.EventHandler(this.bt_config_preset1_Click);
            // bt_config_preset2
            this.bt_config_preset2.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.bt_config_preset2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_preset2.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_preset2.Location = new System.Drawing.Point(105, 24);
            this.bt_config_preset2.Name = "bt_config_preset2";
            this.bt_config_preset2.Size = new System.Drawing.Size(95, 30);
            this.bt_config_preset2.TabIndex = 1;
            this.bt_config_preset2.Text = "Preset 2";
            this.bt_config_preset2.UseVisualStyleBackColor = false;
            this.bt_config_preset2.Click += new System.EventHandler(this.bt_config_preset2_Click);
            // bt_config_preset3
            this.bt_config_preset3.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.bt_config_preset3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_preset3.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_preset3.Location = new System.Drawing.Point(204, 24);
            this.bt_config_preset3.Name = "bt_config_preset3";
            this.bt_config_preset3.Size = new System.Drawing.Size(95, 30);
            this.bt_config_preset3.TabIndex = 2;
            this.bt_config_preset3.Text = "Preset 3";
            this.bt_config_preset3.UseVisualStyleBackColor = false;
            this.bt_config_preset3.Click += new System.EventHandler(this.bt_config_preset3_Click);
            // bt_config_preset4
            this.bt_config_preset4.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.bt_config_preset4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_preset4.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_preset4.Location = new System.Drawing.Point(303, 24);
            this.bt_config_preset4.Name = "bt_config_preset4";
            this.bt_config_preset4.Size = new System.Drawing.Size(95, 30);
            this.bt_config_preset4.TabIndex = 3;
            this.bt_config_preset4.Text = "Preset 4";
            this.bt_config_preset4.UseVisualStyleBackColor = false;
            this.bt_config_preset4.Click += new System.EventHandler(this.bt_config_preset4_Click);
            // bt_config_preset5
            this.bt_config_preset5.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.bt_config_preset5.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_preset5.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_preset5.Location = new System.Drawing.Point(402, 24);
            this.bt_config_preset5.Name = "bt_config_preset5";
            this.bt_config_preset5.Size = new System.Drawing.Size(95, 30);
            this.bt_config_preset5.TabIndex = 4;
            this.bt_config_preset5.Text = "Preset 5";
            this.bt_config_preset5.UseVisualStyleBackColor = false;
            this.bt_config_preset5.Click += new System.EventHandler(this.bt_config_preset5_Click);
            // bt_config_preset6
            this.bt_config_preset6.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.bt_config_preset6.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_preset6.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_preset6.Location = new System.Drawing.Point(501, 24);
            this.bt_config_preset6.Name = "bt_config_preset6";
            this.bt_config_preset6.Size = new System.Drawing.Size(95, 30);
            this.bt_config_preset6.TabIndex = 5;
            this.bt_config_preset6.Text = "Preset 6";
            this.bt_config_preset6.UseVisualStyleBackColor = false;
            this.bt_config_preset6.Click += new System.EventHandler(this.bt_config_preset6_Click);
            // bt_config_preset7
            this.bt_config_preset7.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.bt_config_preset7.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_preset7.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_preset7.Location = new System.Drawing.Point(600, 24);
            this.bt_config_preset7.Name = "bt_config_preset7";
            this.bt_config_preset7.Size = new System.Drawing.Size(95, 30);
            this.bt_config_preset7.TabIndex = 6;
            this.bt_config_preset7.Text = "Preset 7";
            this.bt_config_preset7.UseVisualStyleBackColor = false;
            this.bt_config_preset7.Click += new System.EventHandler(this.bt_config_preset7_Click);
            // bt_config_preset8
            this.bt_config_preset8.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.bt_config_preset8.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_preset8.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_preset8.Location = new System.Drawing.Point(699, 24);
            this.bt_config_preset8.Name = "bt_config_preset8";
            this.bt_config_preset8.Size = new System.Drawing.Size(95, 30);
            this.bt_config_preset8.TabIndex = 7;
            this.bt_config_preset8.Text = "Preset 8";
            this.bt_config_preset8.UseVisualStyleBackColor = false;
            this.bt_config_preset8.Click += new System.EventHandler(this.bt_config_preset8_Click);
            // bt_config_preset9
            this.bt_config_preset9.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.bt_config_preset9.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_preset9.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_preset9.Location = new System.Drawing.Point(798, 24);
            this.bt_config_preset9.Name = "bt_config_preset9";
            this.bt_config_preset9.Size = new System.Drawing.Size(95, 30);
            this.bt_config_preset9.TabIndex = 8;
            this.bt_config_preset9.Text = "Preset 9";
            this.bt_config_preset9.UseVisualStyleBackColor = false;
            this.bt_config_preset9.Click += new System.EventHandler(this.bt_config_preset9_Click);
            // bt_config_preset10
            this.bt_config_preset10.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.bt_config_preset10.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_config_preset10.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_config_preset10.Location = new System.Drawing.Point(897, 24);
            this.bt_config_preset10.Name = "bt_config_preset10";
            this.bt_config_preset10.Size = new System.Drawing.Size(95, 30);
            this.bt_config_preset10.TabIndex = 9;
            this.bt_config_preset10.Text = "Preset 10";
            this.bt_config_preset10.UseVisualStyleBackColor = false;
            this.bt_config_preset10.Click += new System.EventHandler(this.bt_config_preset10_Click);
            // groupControl31
            this.groupControl31.Controls.Add(this.lb_config_preset_name);
            this.groupControl31.Location = new System.Drawing.Point(4, 112);
            this.groupControl31.Name = "groupControl31";
            this.groupControl31.Size = new System.Drawing.Size(196, 60);
            this.groupControl31.TabIndex = 7;
            this.groupControl31.Text = "Preset Name";
            // lb_config_preset_name
            this.lb_config_preset_name.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_preset_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_preset_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_preset_name.Name = "lb_config_preset_name";
            this.lb_config_preset_name.TabIndex = 0;
            this.lb_config_preset_name.Text = "---";
            this.lb_config_preset_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_preset_name.Click += new System.EventHandler(this.lb_config_preset_name_Click);
            // groupControl12
            this.groupControl12.Controls.Add(this.lb_config_knock_frequency);
            this.groupControl12.Location = new System.Drawing.Point(4, 176);
            this.groupControl12.Name = "groupControl12";
            this.groupControl12.Size = new System.Drawing.Size(196, 60);
            this.groupControl12.TabIndex = 8;
            this.groupControl12.Text = "Knock Frequency";
            // lb_config_knock_frequency
            this.lb_config_knock_frequency.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_knock_frequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_knock_frequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_knock_frequency.Name = "lb_config_knock_frequency";
            this.lb_config_knock_frequency.TabIndex = 0;
            this.lb_config_knock_frequency.Text = "---";
            this.lb_config_knock_frequency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_knock_frequency.Click += new System.EventHandler(this.lb_config_knock_frequency_Click);
            // groupControl13
            this.groupControl13.Controls.Add(this.lb_config_gain1);
            this.groupControl13.Location = new System.Drawing.Point(4, 240);
            this.groupControl13.Name = "groupControl13";
            this.groupControl13.Size = new System.Drawing.Size(196, 60);
            this.groupControl13.TabIndex = 9;
            this.groupControl13.Text = "Gain 1";
            // lb_config_gain1
            this.lb_config_gain1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_gain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_gain1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_gain1.Name = "lb_config_gain1";
            this.lb_config_gain1.TabIndex = 0;
            this.lb_config_gain1.Text = "---";
            this.lb_config_gain1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_gain1.Click += new System.EventHandler(this.lb_config_gain1_Click);
            // groupControl14
            this.groupControl14.Controls.Add(this.lb_config_gain2);
            this.groupControl14.Location = new System.Drawing.Point(4, 304);
            this.groupControl14.Name = "groupControl14";
            this.groupControl14.Size = new System.Drawing.Size(196, 60);
            this.groupControl14.TabIndex = 10;
            this.groupControl14.Text = "Gain 2";
            // lb_config_gain2
            this.lb_config_gain2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_gain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_gain2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_gain2.Name = "lb_config_gain2";
            this.lb_config_gain2.TabIndex = 0;
            this.lb_config_gain2.Text = "---";
            this.lb_config_gain2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_gain2.Click += new System.EventHandler(this.lb_config_gain2_Click);
            // groupControl30
            this.groupControl30.Controls.Add(this.lb_config_rpm_range);
            this.groupControl30.Location = new System.Drawing.Point(4, 368);
            this.groupControl30.Name = "groupControl30";
            this.groupControl30.Size = new System.Drawing.Size(196, 60);
            this.groupControl30.TabIndex = 11;
            this.groupControl30.Text = "RPM Range";
            // lb_config_rpm_range
            this.lb_config_rpm_range.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_rpm_range.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_rpm_range.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_rpm_range.Name = "lb_config_rpm_range";
            this.lb_config_rpm_range.TabIndex = 0;
            this.lb_config_rpm_range.Text = "---";
            this.lb_config_rpm_range.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_rpm_range.Click += new System.EventHandler(this.lb_config_rpm_range_Click);
            // groupControl15
            this.groupControl15.Controls.Add(this.lb_config_trigger_mode);
            this.groupControl15.Location = new System.Drawing.Point(204, 112);
            this.groupControl15.Name = "groupControl15";
            this.groupControl15.Size = new System.Drawing.Size(196, 60);
            this.groupControl15.TabIndex = 12;
            this.groupControl15.Text = "Trigger Mode";
            // lb_config_trigger_mode
            this.lb_config_trigger_mode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_trigger_mode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_trigger_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_trigger_mode.Name = "lb_config_trigger_mode";
            this.lb_config_trigger_mode.TabIndex = 0;
            this.lb_config_trigger_mode.Text = "---";
            this.lb_config_trigger_mode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_trigger_mode.Click += new System.EventHandler(this.lb_config_trigger_mode_Click);
            // groupControl16
            this.groupControl16.Controls.Add(this.lb_config_trigger_edge);
            this.groupControl16.Location = new System.Drawing.Point(204, 176);
            this.groupControl16.Name = "groupControl16";
            this.groupControl16.Size = new System.Drawing.Size(196, 60);
            this.groupControl16.TabIndex = 13;
            this.groupControl16.Text = "Trigger Edge";
            // lb_config_trigger_edge
            this.lb_config_trigger_edge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_trigger_edge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_trigger_edge.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_trigger_edge.Name = "lb_config_trigger_edge";
            this.lb_config_trigger_edge.TabIndex = 0;
            this.lb_config_trigger_edge.Text = "---";
            this.lb_config_trigger_edge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_trigger_edge.Click += new System.EventHandler(this.lb_config_trigger_edge_Click);
            // groupControl17
            this.groupControl17.Controls.Add(this.lb_config_pulses_per_cycle);
            this.groupControl17.Location = new System.Drawing.Point(204, 240);
            this.groupControl17.Name = "groupControl17";
            this.groupControl17.Size = new System.Drawing.Size(196, 60);
            this.groupControl17.TabIndex = 14;
            this.groupControl17.Text = "Pulses per Cycle";
            // lb_config_pulses_per_cycle
            this.lb_config_pulses_per_cycle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_pulses_per_cycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_pulses_per_cycle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_pulses_per_cycle.Name = "lb_config_pulses_per_cycle";
            this.lb_config_pulses_per_cycle.TabIndex = 0;
            this.lb_config_pulses_per_cycle.Text = "---";
            this.lb_config_pulses_per_cycle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_pulses_per_cycle.Click += new System.EventHandler(this.lb_config_pulses_per_cycle_Click);
            // groupControl18
            this.groupControl18.Controls.Add(this.lb_config_firing_order);
            this.groupControl18.Location = new System.Drawing.Point(204, 304);
            this.groupControl18.Name = "groupControl18";
            this.groupControl18.Size = new System.Drawing.Size(196, 60);
            this.groupControl18.TabIndex = 15;
            this.groupControl18.Text = "Firing Order";
            // lb_config_firing_order
            this.lb_config_firing_order.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_firing_order.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_firing_order.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_firing_order.Name = "lb_config_firing_order";
            this.lb_config_firing_order.TabIndex = 0;
            this.lb_config_firing_order.Text = "---";
            this.lb_config_firing_order.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_firing_order.Click += new System.EventHandler(this.lb_config_firing_order_Click);
            // groupControl19
            this.groupControl19.Controls.Add(this.lb_config_cylinder_sensor);
            this.groupControl19.Location = new System.Drawing.Point(204, 368);
            this.groupControl19.Name = "groupControl19";
            this.groupControl19.Size = new System.Drawing.Size(196, 60);
            this.groupControl19.TabIndex = 16;
            this.groupControl19.Text = "Cylinder Sensor";
            // lb_config_cylinder_sensor
            this.lb_config_cylinder_sensor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_cylinder_sensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_cylinder_sensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_cylinder_sensor.Name = "lb_config_cylinder_sensor";
            this.lb_config_cylinder_sensor.TabIndex = 0;
            this.lb_config_cylinder_sensor.Text = "---";
            this.lb_config_cylinder_sensor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_cylinder_sensor.Click += new System.EventHandler(this.lb_config_cylinder_sensor_Click);
            // groupControl20
            this.groupControl20.Controls.Add(this.lb_config_anout1);
            this.groupControl20.Location = new System.Drawing.Point(404, 112);
            this.groupControl20.Name = "groupControl20";
            this.groupControl20.Size = new System.Drawing.Size(196, 60);
            this.groupControl20.TabIndex = 17;
            this.groupControl20.Text = "Analog Output 1";
            // lb_config_anout1
            this.lb_config_anout1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_anout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_anout1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_anout1.Name = "lb_config_anout1";
            this.lb_config_anout1.TabIndex = 0;
            this.lb_config_anout1.Text = "---";
            this.lb_config_anout1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_anout1.Click += new System.EventHandler(this.lb_config_anout1_Click);
            // groupControl21
            this.groupControl21.Controls.Add(this.lb_config_anout2);
            this.groupControl21.Location = new System.Drawing.Point(404, 176);
            this.groupControl21.Name = "groupControl21";
            this.groupControl21.Size = new System.Drawing.Size(196, 60);
            this.groupControl21.TabIndex = 18;
            this.groupControl21.Text = "Analog Output 2";
            // lb_config_anout2
            this.lb_config_anout2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_anout2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_anout2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_anout2.Name = "lb_config_anout2";
            this.lb_config_anout2.TabIndex = 0;
            this.lb_config_anout2.Text = "---";
            this.lb_config_anout2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_anout2.Click += new System.EventHandler(this.lb_config_anout2_Click);
            // groupControl22
            this.groupControl22.Controls.Add(this.lb_config_an_freq);
            this.groupControl22.Location = new System.Drawing.Point(404, 240);
            this.groupControl22.Name = "groupControl22";
            this.groupControl22.Size = new System.Drawing.Size(196, 60);
            this.groupControl22.TabIndex = 19;
            this.groupControl22.Text = "Analog Frequency";
            // lb_config_an_freq
            this.lb_config_an_freq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_an_freq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_an_freq.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_an_freq.Name = "lb_config_an_freq";
            this.lb_config_an_freq.TabIndex = 0;
            this.lb_config_an_freq.Text = "---";
            this.lb_config_an_freq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_an_freq.Click += new System.EventHandler(this.lb_config_an_freq_Click);
            // groupControl36
            this.groupControl36.Controls.Add(this.lb_config_can_mode);
            this.groupControl36.Controls.Add(this.nm_config_cantx_id);
            this.groupControl36.Location = new System.Drawing.Point(404, 304);
            this.groupControl36.Name = "groupControl36";
            this.groupControl36.Size = new System.Drawing.Size(196, 124);
            this.groupControl36.TabIndex = 20;
            this.groupControl36.Text = "CAN Mode / Transmit ID (hex)";
            // lb_config_can_mode
            this.lb_config_can_mode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_can_mode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_can_mode.Location = new System.Drawing.Point(6, 24);
            this.lb_config_can_mode.Name = "lb_config_can_mode";
            this.lb_config_can_mode.Size = new System.Drawing.Size(184, 28);
            this.lb_config_can_mode.TabIndex = 0;
            this.lb_config_can_mode.Text = "---";
            this.lb_config_can_mode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_can_mode.Click += new System.EventHandler(this.lb_config_can_mode_Click);
            // nm_config_cantx_id
            this.nm_config_cantx_id.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.nm_config_cantx_id.Hexadecimal = true;
            this.nm_config_cantx_id.Location = new System.Drawing.Point(48, 66);
            this.nm_config_cantx_id.Maximum = new decimal(new int[] { 2047, 0, 0, 0 });
            this.nm_config_cantx_id.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nm_config_cantx_id.Name = "nm_config_cantx_id";
            this.nm_config_cantx_id.Size = new System.Drawing.Size(100, 24);
            this.nm_config_cantx_id.TabIndex = 1;
            this.nm_config_cantx_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nm_config_cantx_id.ValueChanged += new System.EventHandler(this.nm_config_cantx_id_ValueChanged);
            this.nm_config_cantx_id.Validating += new System.ComponentModel.CancelEventHandler(this.nm_config_cantx_id_Validating);
            this.nm_config_cantx_id.Validated += new System.EventHandler(this.nm_config_cantx_id_Validated);
            // groupControl23
            this.groupControl23.Controls.Add(this.lb_config_audio_filter);
            this.groupControl23.Location = new System.Drawing.Point(604, 112);
            this.groupControl23.Name = "groupControl23";
            this.groupControl23.Size = new System.Drawing.Size(196, 60);
            this.groupControl23.TabIndex = 21;
            this.groupControl23.Text = "Audio Filter";
            // lb_config_audio_filter
            this.lb_config_audio_filter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_audio_filter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_audio_filter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_audio_filter.Name = "lb_config_audio_filter";
            this.lb_config_audio_filter.TabIndex = 0;
            this.lb_config_audio_filter.Text = "---";
            this.lb_config_audio_filter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_audio_filter.Click += new System.EventHandler(this.lb_config_audio_filter_Click);
            // groupControl24
            this.groupControl24.Controls.Add(this.lb_config_audio_mix);
            this.groupControl24.Location = new System.Drawing.Point(604, 176);
            this.groupControl24.Name = "groupControl24";
            this.groupControl24.Size = new System.Drawing.Size(196, 60);
            this.groupControl24.TabIndex = 22;
            this.groupControl24.Text = "Audio Mix";
            // lb_config_audio_mix
            this.lb_config_audio_mix.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_audio_mix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_audio_mix.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_audio_mix.Name = "lb_config_audio_mix";
            this.lb_config_audio_mix.TabIndex = 0;
            this.lb_config_audio_mix.Text = "---";
            this.lb_config_audio_mix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_audio_mix.Click += new System.EventHandler(this.lb_config_audio_mix_Click);
            // groupControl25
            this.groupControl25.Controls.Add(this.lb_config_audio_warning);
            this.groupControl25.Location = new System.Drawing.Point(604, 240);
            this.groupControl25.Name = "groupControl25";
            this.groupControl25.Size = new System.Drawing.Size(196, 60);
            this.groupControl25.TabIndex = 23;
            this.groupControl25.Text = "Audio Warning";
            // lb_config_audio_warning
            this.lb_config_audio_warning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_audio_warning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_audio_warning.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_audio_warning.Name = "lb_config_audio_warning";
            this.lb_config_audio_warning.TabIndex = 0;
            this.lb_config_audio_warning.Text = "---";
            this.lb_config_audio_warning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_audio_warning.Click += new System.EventHandler(this.lb_config_audio_warning_Click);
            // groupControl35
            this.groupControl35.Controls.Add(this.lb_config_audio_preamp);
            this.groupControl35.Location = new System.Drawing.Point(604, 304);
            this.groupControl35.Name = "groupControl35";
            this.groupControl35.Size = new System.Drawing.Size(196, 60);
            this.groupControl35.TabIndex = 24;
            this.groupControl35.Text = "Audio Preamp";
            // lb_config_audio_preamp
            this.lb_config_audio_preamp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_audio_preamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_audio_preamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_audio_preamp.Name = "lb_config_audio_preamp";
            this.lb_config_audio_preamp.TabIndex = 0;
            this.lb_config_audio_preamp.Text = "---";
            this.lb_config_audio_preamp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_audio_preamp.Click += new System.EventHandler(this.lb_config_audio_preamp_Click);
            // groupControl26
            this.groupControl26.Controls.Add(this.lb_config_alarm_level_yellow);
            this.groupControl26.Location = new System.Drawing.Point(804, 112);
            this.groupControl26.Name = "groupControl26";
            this.groupControl26.Size = new System.Drawing.Size(196, 60);
            this.groupControl26.TabIndex = 25;
            this.groupControl26.Text = "Yellow Alarm Level";
            // lb_config_alarm_level_yellow
            this.lb_config_alarm_level_yellow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_alarm_level_yellow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_alarm_level_yellow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_alarm_level_yellow.Name = "lb_config_alarm_level_yellow";
            this.lb_config_alarm_level_yellow.TabIndex = 0;
            this.lb_config_alarm_level_yellow.Text = "---";
            this.lb_config_alarm_level_yellow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_alarm_level_yellow.Click += new System.EventHandler(this.lb_config_alarm_level_yellow_Click);
            // groupControl27
            this.groupControl27.Controls.Add(this.lb_config_alarm_count_yellow);
            this.groupControl27.Location = new System.Drawing.Point(804, 176);
            this.groupControl27.Name = "groupControl27";
            this.groupControl27.Size = new System.Drawing.Size(196, 60);
            this.groupControl27.TabIndex = 26;
            this.groupControl27.Text = "Yellow Alarm Count";
            // lb_config_alarm_count_yellow
            this.lb_config_alarm_count_yellow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_alarm_count_yellow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_alarm_count_yellow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_alarm_count_yellow.Name = "lb_config_alarm_count_yellow";
            this.lb_config_alarm_count_yellow.TabIndex = 0;
            this.lb_config_alarm_count_yellow.Text = "---";
            this.lb_config_alarm_count_yellow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_alarm_count_yellow.Click += new System.EventHandler(this.lb_config_alarm_count_yellow_Click);
            // groupControl28
            this.groupControl28.Controls.Add(this.lb_config_alarm_level_red);
            this.groupControl28.Location = new System.Drawing.Point(804, 240);
            this.groupControl28.Name = "groupControl28";
            this.groupControl28.Size = new System.Drawing.Size(196, 60);
            this.groupControl28.TabIndex = 27;
            this.groupControl28.Text = "Red Alarm Level";
            // lb_config_alarm_level_red
            this.lb_config_alarm_level_red.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_alarm_level_red.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_alarm_level_red.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_alarm_level_red.Name = "lb_config_alarm_level_red";
            this.lb_config_alarm_level_red.TabIndex = 0;
            this.lb_config_alarm_level_red.Text = "---";
            this.lb_config_alarm_level_red.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_alarm_level_red.Click += new System.EventHandler(this.lb_config_alarm_level_red_Click);
            // groupControl29
            this.groupControl29.Controls.Add(this.lb_config_alarm_count_red);
            this.groupControl29.Location = new System.Drawing.Point(804, 304);
            this.groupControl29.Name = "groupControl29";
            this.groupControl29.Size = new System.Drawing.Size(196, 60);
            this.groupControl29.TabIndex = 28;
            this.groupControl29.Text = "Red Alarm Count";
            // lb_config_alarm_count_red
            this.lb_config_alarm_count_red.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_config_alarm_count_red.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_config_alarm_count_red.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lb_config_alarm_count_red.Name = "lb_config_alarm_count_red";
            this.lb_config_alarm_count_red.TabIndex = 0;
            this.lb_config_alarm_count_red.Text = "---";
            this.lb_config_alarm_count_red.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_config_alarm_count_red.Click += new System.EventHandler(this.lb_config_alarm_count_red_Click);
            // bt_log_comport
            this.bt_log_comport.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_comport.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_comport.Location = new System.Drawing.Point(6, 8);
            this.bt_log_comport.Name = "bt_log_comport";
            this.bt_log_comport.Size = new System.Drawing.Size(130, 30);
            this.bt_log_comport.TabIndex = 0;
            this.bt_log_comport.Text = "Auto COM PORT";
            this.bt_log_comport.UseVisualStyleBackColor = false;
            this.bt_log_comport.Click += new System.EventHandler(this.bt_log_comport_Click);
            // bt_log_read_from_device
            this.bt_log_read_from_device.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_read_from_device.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_read_from_device.Location = new System.Drawing.Point(142, 8);
            this.bt_log_read_from_device.Name = "bt_log_read_from_device";
            this.bt_log_read_from_device.Size = new System.Drawing.Size(100, 30);
            this.bt_log_read_from_device.TabIndex = 1;
            this.bt_log_read_from_device.Text = "Read";
            this.bt_log_read_from_device.UseVisualStyleBackColor = false;
            this.bt_log_read_from_device.Click += new System.EventHandler(this.bt_log_read_from_device_Click);
            // bt_log_clear
            this.bt_log_clear.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_clear.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_clear.Location = new System.Drawing.Point(248, 8);
            this.bt_log_clear.Name = "bt_log_clear";
            this.bt_log_clear.Size = new System.Drawing.Size(100, 30);
            this.bt_log_clear.TabIndex = 2;
            this.bt_log_clear.Text = "Clear";
            this.bt_log_clear.UseVisualStyleBackColor = false;
            this.bt_log_clear.Click += new System.EventHandler(this.bt_log_clear_Click);
            // lb_log_status
            this.lb_log_status.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lb_log_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lb_log_status.ForeColor = System.Drawing.Color.White;
            this.lb_log_status.Location = new System.Drawing.Point(354, 9);
            this.lb_log_status.Name = "lb_log_status";
            this.lb_log_status.Size = new System.Drawing.Size(200, 28);
            this.lb_log_status.TabIndex = 3;
            this.lb_log_status.Text = "STATUS";
            this.lb_log_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // ax_chart_Log1
            this.ax_chart_Log1.Location = new System.Drawing.Point(4, 44);
            this.ax_chart_Log1.Name = "ax_chart_Log1";
            this.ax_chart_Log1.Size = new System.Drawing.Size(832, 612);
            this.ax_chart_Log1.TabIndex = 4;
            // groupControl33
            this.groupControl33.Controls.Add(this.bt_log_cyl1);
            this.groupControl33.Controls.Add(this.bt_log_cyl2);
            this.groupControl33.Controls.Add(this.bt_log_cyl3);
            this.groupControl33.Controls.Add(this.bt_log_cyl4);
            this.groupControl33.Controls.Add(this.bt_log_cyl5);
            this.groupControl33.Controls.Add(this.bt_log_cyl6);
            this.groupControl33.Controls.Add(this.bt_log_cyl7);
            this.groupControl33.Controls.Add(this.bt_log_cyl8);
            this.groupControl33.Controls.Add(this.bt_log_cyl_all);
            this.groupControl33.Location = new System.Drawing.Point(840, 44);
            this.groupControl33.Name = "groupControl33";
            this.groupControl33.Size = new System.Drawing.Size(164, 334);
            this.groupControl33.TabIndex = 5;
            this.groupControl33.Text = "Cylinders";
            // bt_log_cyl1
            this.bt_log_cyl1.Appearance.BorderColor = System.Drawing.Color.Yellow;
            this.bt_log_cyl1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_cyl1.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_cyl1.Location = new System.Drawing.Point(8, 24);
            this.bt_log_cyl1.Name = "bt_log_cyl1";
            this.bt_log_cyl1.Size = new System.Drawing.Size(148, 30);
            this.bt_log_cyl1.TabIndex = 0;
            this.bt_log_cyl1.Text = "Cylinder 1";
            this.bt_log_cyl1.UseVisualStyleBackColor = false;
            this.bt_log_cyl1.Click += new System.EventHandler(this.bt_log_cyl1_Click);
            // bt_log_cyl2
            this.bt_log_cyl2.Appearance.BorderColor = System.Drawing.Color.Yellow;
            this.bt_log_cyl2.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_cyl2.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_cyl2.Location = new System.Drawing.Point(8, 58);
            this.bt_log_cyl2.Name = "bt_log_cyl2";
            this.bt_log_cyl2.Size = new System.Drawing.Size(148, 30);
            this.bt_log_cyl2.TabIndex = 1;
            this.bt_log_cyl2.Text = "Cylinder 2";
            this.bt_log_cyl2.UseVisualStyleBackColor = false;
            this.bt_log_cyl2.Click += new System.EventHandler(this.bt_log_cyl2_Click);
            // bt_log_cyl3
            this.bt_log_cyl3.Appearance.BorderColor = System.Drawing.Color.Yellow;
            this.bt_log_cyl3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_cyl3.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_cyl3.Location = new System.Drawing.Point(8, 92);
            this.bt_log_cyl3.Name = "bt_log_cyl3";
            this.bt_log_cyl3.Size = new System.Drawing.Size(148, 30);
            this.bt_log_cyl3.TabIndex = 2;
            this.bt_log_cyl3.Text = "Cylinder 3";
            this.bt_log_cyl3.UseVisualStyleBackColor = false;
            this.bt_log_cyl3.Click += new System.EventHandler(this.bt_log_cyl3_Click);
            // bt_log_cyl4
            this.bt_log_cyl4.Appearance.BorderColor = System.Drawing.Color.Yellow;
            this.bt_log_cyl4.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_cyl4.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_cyl4.Location = new System.Drawing.Point(8, 126);
            this.bt_log_cyl4.Name = "bt_log_cyl4";
            this.bt_log_cyl4.Size = new System.Drawing.Size(148, 30);
            this.bt_log_cyl4.TabIndex = 3;
            this.bt_log_cyl4.Text = "Cylinder 4";
            this.bt_log_cyl4.UseVisualStyleBackColor = false;
            this.bt_log_cyl4.Click += new System.EventHandler(this.bt_log_cyl4_Click);
            // bt_log_cyl5
            this.bt_log_cyl5.Appearance.BorderColor = System.Drawing.Color.Yellow;
            this.bt_log_cyl5.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_cyl5.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_cyl5.Location = new System.Drawing.Point(8, 160);
            this.bt_log_cyl5.Name = "bt_log_cyl5";
            this.bt_log_cyl5.Size = new System.Drawing.Size(148, 30);
            this.bt_log_cyl5.TabIndex = 4;
            this.bt_log_cyl5.Text = "Cylinder 5";
            this.bt_log_cyl5.UseVisualStyleBackColor = false;
            this.bt_log_cyl5.Click += new System.EventHandler(this.bt_log_cyl5_Click);
            // bt_log_cyl6
            this.bt_log_cyl6.Appearance.BorderColor = System.Drawing.Color.Yellow;
            this.bt_log_cyl6.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_cyl6.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_cyl6.Location = new System.Drawing.Point(8, 194);
            this.bt_log_cyl6.Name = "bt_log_cyl6";
            this.bt_log_cyl6.Size = new System.Drawing.Size(148, 30);
            this.bt_log_cyl6.TabIndex = 5;
            this.bt_log_cyl6.Text = "Cylinder 6";
            this.bt_log_cyl6.UseVisualStyleBackColor = false;
            this.bt_log_cyl6.Click += new System.EventHandler(this.bt_log_cyl6_Click);
            // bt_log_cyl7
            this.bt_log_cyl7.Appearance.BorderColor = System.Drawing.Color.Yellow;
            this.bt_log_cyl7.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_cyl7.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_cyl7.Location = new System.Drawing.Point(8, 228);
            this.bt_log_cyl7.Name = "bt_log_cyl7";
            this.bt_log_cyl7.Size = new System.Drawing.Size(148, 30);
            this.bt_log_cyl7.TabIndex = 6;
            this.bt_log_cyl7.Text = "Cylinder 7";
            this.bt_log_cyl7.UseVisualStyleBackColor = false;
            this.bt_log_cyl7.Click += new System.EventHandler(this.bt_log_cyl7_Click);
            // bt_log_cyl8
            this.bt_log_cyl8.Appearance.BorderColor = System.Drawing.Color.Yellow;
            this.bt_log_cyl8.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_cyl8.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_cyl8.Location = new System.Drawing.Point(8, 262);
            this.bt_log_cyl8.Name = "bt_log_cyl8";
            this.bt_log_cyl8.Size = new System.Drawing.Size(148, 30);
            this.bt_log_cyl8.TabIndex = 7;
            this.bt_log_cyl8.Text = "Cylinder 8";
            this.bt_log_cyl8.UseVisualStyleBackColor = false;
            this.bt_log_cyl8.Click += new System.EventHandler(this.bt_log_cyl8_Click);
            // bt_log_cyl_all
            this.bt_log_cyl_all.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_cyl_all.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_cyl_all.Location = new System.Drawing.Point(8, 296);
            this.bt_log_cyl_all.Name = "bt_log_cyl_all";
            this.bt_log_cyl_all.Size = new System.Drawing.Size(148, 30);
            this.bt_log_cyl_all.TabIndex = 8;
            this.bt_log_cyl_all.Text = "All";
            this.bt_log_cyl_all.UseVisualStyleBackColor = false;
            this.bt_log_cyl_all.Click += new System.EventHandler(this.bt_log_cyl_all_Click);
            // groupControl34
            this.groupControl34.Controls.Add(this.bt_log_knock_level_data);
            this.groupControl34.Controls.Add(this.bt_log_knock_count_data);
            this.groupControl34.Location = new System.Drawing.Point(840, 384);
            this.groupControl34.Name = "groupControl34";
            this.groupControl34.Size = new System.Drawing.Size(164, 96);
            this.groupControl34.TabIndex = 6;
            this.groupControl34.Text = "Data";
            // bt_log_knock_level_data
            this.bt_log_knock_level_data.Appearance.BorderColor = System.Drawing.Color.Chartreuse;
            this.bt_log_knock_level_data.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_knock_level_data.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_knock_level_data.Location = new System.Drawing.Point(8, 24);
            this.bt_log_knock_level_data.Name = "bt_log_knock_level_data";
            this.bt_log_knock_level_data.Size = new System.Drawing.Size(148, 30);
            this.bt_log_knock_level_data.TabIndex = 0;
            this.bt_log_knock_level_data.Text = "Level";
            this.bt_log_knock_level_data.UseVisualStyleBackColor = false;
            this.bt_log_knock_level_data.Click += new System.EventHandler(this.bt_log_knock_level_data_Click);
            // bt_log_knock_count_data
            this.bt_log_knock_count_data.Appearance.BorderColor = System.Drawing.Color.DimGray;
            this.bt_log_knock_count_data.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_log_knock_count_data.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_log_knock_count_data.Location = new System.Drawing.Point(8, 58);
            this.bt_log_knock_count_data.Name = "bt_log_knock_count_data";
            this.bt_log_knock_count_data.Size = new System.Drawing.Size(148, 30);
            this.bt_log_knock_count_data.TabIndex = 1;
            this.bt_log_knock_count_data.Text = "Count";
            this.bt_log_knock_count_data.UseVisualStyleBackColor = false;
            this.bt_log_knock_count_data.Click += new System.EventHandler(this.bt_log_knock_count_data_Click);
            // bt_update_comport
            this.bt_update_comport.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_update_comport.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_update_comport.Location = new System.Drawing.Point(6, 8);
            this.bt_update_comport.Name = "bt_update_comport";
            this.bt_update_comport.Size = new System.Drawing.Size(130, 30);
            this.bt_update_comport.TabIndex = 0;
            this.bt_update_comport.Text = "Auto COM PORT";
            this.bt_update_comport.UseVisualStyleBackColor = false;
            this.bt_update_comport.Click += new System.EventHandler(this.bt_update_comport_Click);
            // bt_update_firmware
            this.bt_update_firmware.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_update_firmware.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_update_firmware.Location = new System.Drawing.Point(142, 8);
            this.bt_update_firmware.Name = "bt_update_firmware";
            this.bt_update_firmware.Size = new System.Drawing.Size(130, 30);
            this.bt_update_firmware.TabIndex = 1;
            this.bt_update_firmware.Text = "Update firmware";
            this.bt_update_firmware.UseVisualStyleBackColor = false;
            this.bt_update_firmware.Click += new System.EventHandler(this.bt_update_firmware_Click);
            // lb_update_status
            this.lb_update_status.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lb_update_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lb_update_status.ForeColor = System.Drawing.Color.White;
            this.lb_update_status.Location = new System.Drawing.Point(278, 9);
            this.lb_update_status.Name = "lb_update_status";
            this.lb_update_status.Size = new System.Drawing.Size(240, 28);
            this.lb_update_status.TabIndex = 2;
            this.lb_update_status.Text = "STATUS";
            this.lb_update_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // tb_firmware_release_notes
            this.tb_firmware_release_notes.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.tb_firmware_release_notes.Font = new System.Drawing.Font("Courier New", 9F);
            this.tb_firmware_release_notes.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.tb_firmware_release_notes.Location = new System.Drawing.Point(4, 44);
            this.tb_firmware_release_notes.Multiline = true;
            this.tb_firmware_release_notes.Name = "tb_firmware_release_notes";
            this.tb_firmware_release_notes.ReadOnly = true;
            this.tb_firmware_release_notes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_firmware_release_notes.Size = new System.Drawing.Size(1000, 612);
            this.tb_firmware_release_notes.TabIndex = 3;
            this.tb_firmware_release_notes.WordWrap = false;
            // webBrowser1
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(1016, 674);
            this.webBrowser1.TabIndex = 0;
            // bt_production_comport
            this.bt_production_comport.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bt_production_comport.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.bt_production_comport.Location = new System.Drawing.Point(6, 8);
            this.bt_production_comport.Name = "bt_production_comport";
            this.bt_production_comport.Size = new System.Drawing.Size(130, 30);
            this.bt_production_comport.TabIndex = 0;
            this.bt_production_comport.Text = "Auto COM PORT";
            this.bt_production_comport.UseVisualStyleBackColor = false;
            this.bt_production_comport.Click += new System.EventHandler(this.bt_production_comport_Click);
            // label4
            this.label4.Location = new System.Drawing.Point(6, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 24);
            this.label4.TabIndex = 1;
            this.label4.Text = "Serial number";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // nm_serial_1
            this.nm_serial_1.Location = new System.Drawing.Point(120, 54);
            this.nm_serial_1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nm_serial_1.Name = "nm_serial_1";
            this.nm_serial_1.Size = new System.Drawing.Size(58, 20);
            this.nm_serial_1.TabIndex = 2;
            // nm_serial_2
            this.nm_serial_2.Location = new System.Drawing.Point(184, 54);
            this.nm_serial_2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nm_serial_2.Name = "nm_serial_2";
            this.nm_serial_2.Size = new System.Drawing.Size(58, 20);
            this.nm_serial_2.TabIndex = 3;
            // nm_serial_3
            this.nm_serial_3.Location = new System.Drawing.Point(248, 54);
            this.nm_serial_3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nm_serial_3.Name = "nm_serial_3";
            this.nm_serial_3.Size = new System.Drawing.Size(58, 20);
            this.nm_serial_3.TabIndex = 4;
            // nm_serial_4
            this.nm_serial_4.Location = new System.Drawing.Point(312, 54);
            this.nm_serial_4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nm_serial_4.Name = "nm_serial_4";
            this.nm_serial_4.Size = new System.Drawing.Size(58, 20);
            this.nm_serial_4.TabIndex = 5;
            // bt_program_serial
            this.bt_program_serial.Location = new System.Drawing.Point(380, 50);
            this.bt_program_serial.Name = "bt_program_serial";
            this.bt_program_serial.Size = new System.Drawing.Size(130, 28);
            this.bt_program_serial.TabIndex = 6;
            this.bt_program_serial.Text = "Program serial";
            this.bt_program_serial.Click += new System.EventHandler(this.bt_program_serial_Click);
            // label5
            this.label5.Location = new System.Drawing.Point(6, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 24);
            this.label5.TabIndex = 7;
            this.label5.Text = "Device options";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // bt_enable_device
            this.bt_enable_device.Location = new System.Drawing.Point(120, 90);
            this.bt_enable_device.Name = "bt_enable_device";
            this.bt_enable_device.Size = new System.Drawing.Size(130, 28);
            this.bt_enable_device.TabIndex = 8;
            this.bt_enable_device.Text = "Enable device";
            this.bt_enable_device.Click += new System.EventHandler(this.bt_enable_device_Click);
            // bt_enable_dual_knock
            this.bt_enable_dual_knock.Location = new System.Drawing.Point(256, 90);
            this.bt_enable_dual_knock.Name = "bt_enable_dual_knock";
            this.bt_enable_dual_knock.Size = new System.Drawing.Size(130, 28);
            this.bt_enable_dual_knock.TabIndex = 9;
            this.bt_enable_dual_knock.Text = "Enable dual knock";
            this.bt_enable_dual_knock.Click += new System.EventHandler(this.bt_enable_dual_knock_Click);
            // label6
            this.label6.Location = new System.Drawing.Point(6, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 24);
            this.label6.TabIndex = 10;
            this.label6.Text = "Unlock codes";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // bt_produce_unlock_code
            this.bt_produce_unlock_code.Location = new System.Drawing.Point(120, 130);
            this.bt_produce_unlock_code.Name = "bt_produce_unlock_code";
            this.bt_produce_unlock_code.Size = new System.Drawing.Size(130, 28);
            this.bt_produce_unlock_code.TabIndex = 11;
            this.bt_produce_unlock_code.Text = "Unlock code";
            this.bt_produce_unlock_code.Click += new System.EventHandler(this.bt_produce_unlock_code_Click);
            // bt_produce_dual_code
            this.bt_produce_dual_code.Location = new System.Drawing.Point(256, 130);
            this.bt_produce_dual_code.Name = "bt_produce_dual_code";
            this.bt_produce_dual_code.Size = new System.Drawing.Size(130, 28);
            this.bt_produce_dual_code.TabIndex = 12;
            this.bt_produce_dual_code.Text = "Dual knock code";
            this.bt_produce_dual_code.Click += new System.EventHandler(this.bt_produce_dual_code_Click);
            // bt_produce_canbus_code
            this.bt_produce_canbus_code.Location = new System.Drawing.Point(392, 130);
            this.bt_produce_canbus_code.Name = "bt_produce_canbus_code";
            this.bt_produce_canbus_code.Size = new System.Drawing.Size(130, 28);
            this.bt_produce_canbus_code.TabIndex = 13;
            this.bt_produce_canbus_code.Text = "CAN bus code";
            this.bt_produce_canbus_code.Click += new System.EventHandler(this.bt_produce_canbus_code_Click);
            // tb_unlock_code
            this.tb_unlock_code.Location = new System.Drawing.Point(528, 134);
            this.tb_unlock_code.Name = "tb_unlock_code";
            this.tb_unlock_code.Size = new System.Drawing.Size(200, 20);
            this.tb_unlock_code.TabIndex = 14;
            // label7
            this.label7.Location = new System.Drawing.Point(6, 172);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 24);
            this.label7.TabIndex = 15;
            this.label7.Text = "Test";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // bt_production_test
            this.bt_production_test.Location = new System.Drawing.Point(120, 170);
            this.bt_production_test.Name = "bt_production_test";
            this.bt_production_test.Size = new System.Drawing.Size(130, 28);
            this.bt_production_test.TabIndex = 16;
            this.bt_production_test.Text = "Production test";
            this.bt_production_test.Click += new System.EventHandler(this.bt_production_test_Click);
            // timer1
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // realtimeWorker
            this.realtimeWorker.WorkerReportsProgress = true;
            this.realtimeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.realtimeWorker_DoWork);
            this.realtimeWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.realtimeWorker_ProgressChanged);
            this.realtimeWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.realtimeWorker_RunWorkerCompleted);
            // bootloaderWorker
            this.bootloaderWorker.WorkerReportsProgress = true;
            this.bootloaderWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bootloaderWorker_DoWork);
            this.bootloaderWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bootloaderWorker_ProgressChanged);
            this.bootloaderWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bootloaderWorker_RunWorkerCompleted);
            // styleController1
            // defaultLookAndFeel1
            // Form1
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PellaTro Knock Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nm_config_cantx_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_serial_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_serial_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_serial_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_serial_4)).EndInit();
            this.groupControl34.ResumeLayout(false);
            this.groupControl33.ResumeLayout(false);
            this.groupControl29.ResumeLayout(false);
            this.groupControl28.ResumeLayout(false);
            this.groupControl27.ResumeLayout(false);
            this.groupControl26.ResumeLayout(false);
            this.groupControl35.ResumeLayout(false);
            this.groupControl25.ResumeLayout(false);
            this.groupControl24.ResumeLayout(false);
            this.groupControl23.ResumeLayout(false);
            this.groupControl36.ResumeLayout(false);
            this.groupControl22.ResumeLayout(false);
            this.groupControl21.ResumeLayout(false);
            this.groupControl20.ResumeLayout(false);
            this.groupControl19.ResumeLayout(false);
            this.groupControl18.ResumeLayout(false);
            this.groupControl17.ResumeLayout(false);
            this.groupControl16.ResumeLayout(false);
            this.groupControl15.ResumeLayout(false);
            this.groupControl30.ResumeLayout(false);
            this.groupControl14.ResumeLayout(false);
            this.groupControl13.ResumeLayout(false);
            this.groupControl12.ResumeLayout(false);
            this.groupControl31.ResumeLayout(false);
            this.groupControl32.ResumeLayout(false);
            this.groupControl8.ResumeLayout(false);
            this.groupControl9.ResumeLayout(false);
            this.groupControl3.ResumeLayout(false);
            this.groupControl5.ResumeLayout(false);
            this.gc_cylinders.ResumeLayout(false);
            this.groupControl11.ResumeLayout(false);
            this.groupControl7.ResumeLayout(false);
            this.groupControl6.ResumeLayout(false);
            this.groupControl_load_sensor.ResumeLayout(false);
            this.groupControl2.ResumeLayout(false);
            this.groupControl41.ResumeLayout(false);
            this.groupControl37.ResumeLayout(false);
            this.groupControl10.ResumeLayout(false);
            this.tab_Production.ResumeLayout(false);
            this.tab_Help.ResumeLayout(false);
            this.tab_Update.ResumeLayout(false);
            this.tab_Log.ResumeLayout(false);
            this.tab_Configuration.ResumeLayout(false);
            this.tab_Realtime.ResumeLayout(false);
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
