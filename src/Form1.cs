/*
 * Main window of a knock-monitor desktop tool. It holds the latest knock levels, counts, peaks,
 * rpm and load readings for up to eight cylinders, along with 280-point arrays that back the
 * realtime chart. The constructor fills the COM port list and hides the production tab. Load picks
 * the help page and records the threshold line colour, then Shown prepares the chart. Every tab's
 * port button goes through Select_Com_Port, which writes the chosen port onto all of those
 * buttons, so the tabs share one selection. Leaving the realtime tab or closing the form sets
 * order_com_port_closed and starts a background worker while a port is open.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valralio;


namespace PellaTro
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        byte[] ser_command_buffer = new byte[40];             // serial port command buffer
        byte[] ser_buffer1 = new byte[6000];                  // we will have 20 x 300 byte serial frames
        byte[] ser_buffer2 = new byte[6000];                  // we will have 20 x 300 byte serial frames

        /// <summary>
        /// One flag per cylinder, where index 0 is cylinder 1. The cylinder button handlers flip an
        /// entry together with the chart series of the same index, so all eight cylinders start
        /// visible.
        /// </summary>
        bool[] cylinder_en = { true, true, true, true, true, true, true, true };

        public byte  [] real_KnockLevel = new byte[8];      // 8 knock levels
        public byte  [] real_KnockLevelMax = new byte[8];    // 8 knock levels
        public byte real_KnockThreshold;                    // knock threshold
        public byte real_KnockLevel2;                       // knock Level 2
        public byte real_KnockLevel3;                       // knock Level 3
        public byte real_KnockLevel4;                       // knock Level 4
        public byte real_KnockLevel5;                       // knock Level 5
        public byte real_KnockLevel6;                       // knock Level 6
        public byte real_KnockLevel7;                       // knock Level 7
        public byte real_KnockLevel8;                       // knock Level 8
        public byte real_KnockLevelMax_ALL;
        public byte real_KnockCountTotal;
        public byte real_KnockCount1;
        public byte real_KnockCount2;
        public byte real_KnockCount3;
        public byte real_KnockCount4;
        public byte real_KnockCount5;
        public byte real_KnockCount6;
        public byte real_KnockCount7;
        public byte real_KnockCount8;

        /// <summary>
        /// Each chart array holds 280 points. This matches the 280-step loops in the clear and
        /// threshold handlers that also write chart series values, so changing the size means
        /// changing those loop bounds too.
        /// </summary>
        public byte[] chart_KnockLevel1 = new byte [280];
        public byte[] chart_KnockLevel2 = new byte[280];    
        public byte[] chart_KnockLevel3 = new byte[280];    
        public byte[] chart_KnockLevel4 = new byte[280];    
        public byte[] chart_KnockLevel5 = new byte[280];    
        public byte[] chart_KnockLevel6 = new byte[280];    
        public byte[] chart_KnockLevel7 = new byte[280];    
        public byte[] chart_KnockLevel8 = new byte[280];    
        public byte[] chart_KnockThreshold = new byte[280];
        /// <summary>
        /// Declared as int rather than byte like the level arrays, since rpm values do not fit in a
        /// byte.
        /// </summary>
        public int [] chart_RpmPoints = new int[280];
        public byte[] chart_threshold_history = new byte[280];
        public byte[] chart_knock_level_history = new byte[280];    

        public int real_Rpm;
        public int real_Load;
        public int real_Level_Sens1;
        public int real_Level_Sens2;
        public int real_RpmMax;
        public int real_rpm_index;
        public int real_TriggerErrors;
        public int previous_rpm;

        public int knock_flag1;
        public int knock_flag2;
        public int knock_flag3;
        public int knock_flag4;
        public int knock_flag5;
        public int knock_flag6;
        public int knock_flag7;
        public int knock_flag8;
        public int com_status;         // 0 - not connected, 1 - connected, 2 - busy
        public bool chart_rolling;     // if true, data is shown against time instead of rpm.
        const int knock_flag_delay=10;

        public int serial_frames_count;
        int current_preset;
        int usb_msg_cnt;
        double chart_x_cnt;
        bool realtime_active;
        bool threshold_current;
        uint threshold_color;                       // used to color/decolor threshold lines if the threshold is not current
        string release_notes;

        bool config_read_from_device;               // data structure contains valid data if this is true
        byte firmware_version;
        byte[,] knock_log = new byte[16,256];

        /// <summary>
        /// Per-cylinder selection for the log view, kept apart from cylinder_en, so hiding a
        /// cylinder on the realtime chart does not change the log selection.
        /// </summary>
        bool [] log_cyl = {true, true, true, true, true, true, true, true};
        bool log_data_level = true;
        byte current_menu;

        configuration_collection myconfig = new configuration_collection();
        Stopwatch stopwatch = new Stopwatch();
        string log_data = "";

        byte option_device_enabled;
        byte option_dual;
        byte option_can;
        byte option_fft;
        // log tracking
        DateTime log_start_datetime;
        int log_10ms_ticks_from_start;

        // serial comms
        public System.IO.Ports.SerialPort sp;
        bool device_detected;
        public bool connection_ok;
        /// <summary>
        /// Set to true just before a background worker is started on the closing paths in this form
        /// (leaving the realtime tab, closing the window).
        /// </summary>
        public bool order_com_port_closed;
        public bool com_port_safe_to_close;

        byte latest_firmware = 72;
        public int ticks_100Hz;

        public bool realtime_running;
        bool data_guard;

        public byte[] input_buffer = new byte[50];
        public byte[] decoded_buffer = new byte[50];

        /// <summary>
        /// The fields from here down are the designer-created controls. They are null until
        /// InitializeComponent runs, which is why the constructor calls it before using
        /// cb_com_ports or tab_Production.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.BackgroundWorker bootloaderWorker;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button bt_enable_dual_knock;
        private System.Windows.Forms.Button bt_enable_device;
        private System.Windows.Forms.Button bt_program_serial;
        private System.Windows.Forms.NumericUpDown nm_serial_4;
        private System.Windows.Forms.NumericUpDown nm_serial_3;
        private System.Windows.Forms.NumericUpDown nm_serial_2;
        private System.Windows.Forms.NumericUpDown nm_serial_1;
        private System.Windows.Forms.Button bt_production_test;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tab_Realtime;
        private AxTeeChart.AxTChart chart_Realtime;
        private DevExpress.XtraTab.XtraTabPage tab_Configuration;
        private DevExpress.XtraTab.XtraTabPage tab_Log;
        private DevExpress.XtraTab.XtraTabPage tab_Update;
        private DevExpress.XtraTab.XtraTabPage tab_Help;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_connect;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_cyl1;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_cyl8;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_cyl7;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_cyl6;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_cyl5;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_cyl4;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_cyl3;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_cyl2;
        private System.Windows.Forms.Label lb_realtime_cnt8;
        private System.Windows.Forms.Label lb_realtime_cnt7;
        private System.Windows.Forms.Label lb_realtime_cnt6;
        private System.Windows.Forms.Label lb_realtime_cnt5;
        private System.Windows.Forms.Label lb_realtime_cnt4;
        private System.Windows.Forms.Label lb_realtime_cnt3;
        private System.Windows.Forms.Label lb_realtime_cnt2;
        private System.Windows.Forms.Label lb_realtime_cnt1;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_x_axis;
        private DevExpress.XtraEditors.StyleController styleController1;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_comport;
        private DevExpress.XtraEditors.SimpleButton bt_update_comport;
        private DevExpress.XtraEditors.SimpleButton bt_update_firmware;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_load_data;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_save_data;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_update_threshold;
        private DevExpress.XtraEditors.SimpleButton bt_realtime_clear_data;
        private DevExpress.XtraTab.XtraTabPage tab_Production;
        private DevExpress.XtraEditors.GroupControl gc_cylinders;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl_load_sensor;
        private System.Windows.Forms.Label lb_realtime_load;
        private System.Windows.Forms.Label lb_realtime_rpm;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private System.Windows.Forms.Label lb_realtime_max1;
        private System.Windows.Forms.Label lb_realtime_max2;
        private System.Windows.Forms.Label lb_realtime_max3;
        private System.Windows.Forms.Label lb_realtime_max4;
        private System.Windows.Forms.Label lb_realtime_max5;
        private System.Windows.Forms.Label lb_realtime_max6;
        private System.Windows.Forms.Label lb_realtime_max7;
        private System.Windows.Forms.Label lb_realtime_max8;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private System.Windows.Forms.Label lb_realtime_sensor2;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private System.Windows.Forms.Label lb_realtime_sensor1;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private System.Windows.Forms.Label lb_realtime_max_tot;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private System.Windows.Forms.Label lb_realtime_cnt_total;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraEditors.GroupControl groupControl19;
        private System.Windows.Forms.Label lb_config_cylinder_sensor;
        private DevExpress.XtraEditors.GroupControl groupControl18;
        private System.Windows.Forms.Label lb_config_firing_order;
        private DevExpress.XtraEditors.GroupControl groupControl17;
        private System.Windows.Forms.Label lb_config_pulses_per_cycle;
        private DevExpress.XtraEditors.GroupControl groupControl16;
        private System.Windows.Forms.Label lb_config_trigger_edge;
        private DevExpress.XtraEditors.GroupControl groupControl15;
        private System.Windows.Forms.Label lb_config_trigger_mode;
        private DevExpress.XtraEditors.GroupControl groupControl14;
        private System.Windows.Forms.Label lb_config_gain2;
        private DevExpress.XtraEditors.GroupControl groupControl13;
        private System.Windows.Forms.Label lb_config_gain1;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private System.Windows.Forms.Label lb_config_knock_frequency;
        private DevExpress.XtraEditors.GroupControl groupControl22;
        private System.Windows.Forms.Label lb_config_an_freq;
        private DevExpress.XtraEditors.GroupControl groupControl21;
        private System.Windows.Forms.Label lb_config_anout2;
        private DevExpress.XtraEditors.GroupControl groupControl20;
        private System.Windows.Forms.Label lb_config_anout1;
        private DevExpress.XtraEditors.GroupControl groupControl25;
        private System.Windows.Forms.Label lb_config_audio_warning;
        private DevExpress.XtraEditors.GroupControl groupControl24;
        private System.Windows.Forms.Label lb_config_audio_mix;
        private DevExpress.XtraEditors.GroupControl groupControl23;
        private System.Windows.Forms.Label lb_config_audio_filter;
        private DevExpress.XtraEditors.SimpleButton bt_configuration_comport;
        private DevExpress.XtraEditors.SimpleButton bt_config_open;
        private DevExpress.XtraEditors.SimpleButton bt_config_save;
        private DevExpress.XtraEditors.SimpleButton bt_config_write_to_device;
        private DevExpress.XtraEditors.SimpleButton bt_config_read_from_device;
        private DevExpress.XtraEditors.GroupControl groupControl29;
        private System.Windows.Forms.Label lb_config_alarm_count_red;
        private DevExpress.XtraEditors.GroupControl groupControl28;
        private System.Windows.Forms.Label lb_config_alarm_level_red;
        private DevExpress.XtraEditors.GroupControl groupControl27;
        private System.Windows.Forms.Label lb_config_alarm_count_yellow;
        private DevExpress.XtraEditors.GroupControl groupControl26;
        private System.Windows.Forms.Label lb_config_alarm_level_yellow;
        private DevExpress.XtraEditors.GroupControl groupControl30;
        private System.Windows.Forms.Label lb_config_rpm_range;
        private DevExpress.XtraEditors.GroupControl groupControl31;
        private System.Windows.Forms.Label lb_config_preset_name;
        private DevExpress.XtraEditors.GroupControl groupControl32;
        private DevExpress.XtraEditors.SimpleButton bt_config_preset1;
        private DevExpress.XtraEditors.SimpleButton bt_config_preset10;
        private DevExpress.XtraEditors.SimpleButton bt_config_preset9;
        private DevExpress.XtraEditors.SimpleButton bt_config_preset8;
        private DevExpress.XtraEditors.SimpleButton bt_config_preset7;
        private DevExpress.XtraEditors.SimpleButton bt_config_preset6;
        private DevExpress.XtraEditors.SimpleButton bt_config_preset5;
        private DevExpress.XtraEditors.SimpleButton bt_config_preset4;
        private DevExpress.XtraEditors.SimpleButton bt_config_preset3;
        private DevExpress.XtraEditors.SimpleButton bt_config_preset2;
        private AxTeeChart.AxTChart ax_chart_Log1;
        private DevExpress.XtraEditors.SimpleButton bt_log_comport;
        private DevExpress.XtraEditors.SimpleButton bt_log_clear;
        private DevExpress.XtraEditors.SimpleButton bt_log_read_from_device;
        private DevExpress.XtraEditors.GroupControl groupControl33;
        private DevExpress.XtraEditors.SimpleButton bt_log_cyl1;
        private DevExpress.XtraEditors.SimpleButton bt_log_cyl8;
        private DevExpress.XtraEditors.SimpleButton bt_log_cyl7;
        private DevExpress.XtraEditors.SimpleButton bt_log_cyl2;
        private DevExpress.XtraEditors.SimpleButton bt_log_cyl6;
        private DevExpress.XtraEditors.SimpleButton bt_log_cyl5;
        private DevExpress.XtraEditors.SimpleButton bt_log_cyl3;
        private DevExpress.XtraEditors.SimpleButton bt_log_cyl4;
        private DevExpress.XtraEditors.SimpleButton bt_log_cyl_all;
        private DevExpress.XtraEditors.GroupControl groupControl34;
        private DevExpress.XtraEditors.SimpleButton bt_log_knock_level_data;
        private DevExpress.XtraEditors.SimpleButton bt_log_knock_count_data;
        private System.Windows.Forms.ComboBox cb_com_ports;
        private System.Windows.Forms.Label lb_update_status;
        private System.Windows.Forms.TextBox tb_firmware_release_notes;
        private System.Windows.Forms.Label lb_config_status;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button bt_produce_unlock_code;
        private System.Windows.Forms.TextBox tb_unlock_code;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.ComponentModel.BackgroundWorker realtimeWorker;
        private System.Windows.Forms.Label lb_realtime_status;
        private System.Windows.Forms.Label lb_log_status;
        private DevExpress.XtraEditors.SimpleButton bt_production_comport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl35;
        private System.Windows.Forms.Label lb_config_audio_preamp;
        private DevExpress.XtraEditors.GroupControl groupControl36;
        private System.Windows.Forms.Label lb_config_can_mode;
        private System.Windows.Forms.NumericUpDown nm_config_cantx_id;
        private DevExpress.XtraEditors.GroupControl groupControl37;
        private System.Windows.Forms.Label lb_realtime_firmware;
        private DevExpress.XtraEditors.GroupControl groupControl41;
        private System.Windows.Forms.Label lb_realtime_active_preset;
        private DevExpress.XtraEditors.GroupControl groupControl40;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.GroupControl groupControl39;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.GroupControl groupControl38;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Button bt_produce_dual_code;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button bt_produce_canbus_code;
        private System.Windows.Forms.CheckBox cb_serial_hex_mode;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.CheckEdit ck_ignore_dropping_rpm;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private wyDay.Controls.AutomaticUpdater automaticUpdater1;
        private DevExpress.XtraEditors.SimpleButton bt_check_for_software_updates;

        public Form1()
        {
            InitializeComponent();
            // Fills the port combo box at startup so it has items before any port button is
            // pressed. Select_Com_Port scans again each time it opens the picker, so ports plugged
            // in later still appear.
            Valralio.USB_Comms.Find_Available_Com_Ports(cb_com_ports);
            // The production tab starts both hidden and disabled, so it can neither be seen nor
            // selected by default.
            tab_Production.PageVisible = false;
            tab_Production.PageEnabled = false;
        }


        private void Form1_Load(object sender, EventArgs e)
        {
            // IsOnline chooses between the hosted instructions page and a copy in a Help folder
            // beside the executable.
            if (IsOnline())
            {
                webBrowser1.Url = new Uri("http://www.vendor-support.example/supportdocs/KNOCK_Instructions_V2/Knock_Monitor_Instructions_Manual_V2.0.html");
            }
            else
            {
                string path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), ("Help\\Knock_Monitor_Instructions_Manual_V2.0.html"));
                webBrowser1.Url = new Uri("file:///" + path);
            }
            // Reads the threshold line colour once at load, before anything recolours series 11,
            // so the original colour can be restored later.
            threshold_color = chart_Realtime.Series(11).asLine.LinePen.Color;
            Initialise_Load_Sensor_Label();
            Load_Release_Notes();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // WinForms raises Shown after Load, so the chart is prepared only after the colour
            // above has been captured and the form is first displayed.
            Prepare_Realtime_Chart();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Checks this form's own sp field. When the port is open, it requests the close and
            // hands the work to bootloaderWorker. e.Cancel is left unset, so the form goes on
            // closing while the worker runs.
            if (sp != null)
            {
                if (sp.IsOpen)
                {
                    order_com_port_closed = true;
                    bootloaderWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Each tab's port button passes its own location so the picker can open beside it. All
        /// five handlers share Select_Com_Port.
        /// </summary>
        private void bt_update_comport_Click(object sender, EventArgs e)
        {
            Select_Com_Port(bt_update_comport.Location.X, bt_update_comport.Location.Y);
        }

        private void bt_log_comport_Click(object sender, EventArgs e)
        {
            Select_Com_Port(bt_log_comport.Location.X, bt_log_comport.Location.Y);
        }

        private void bt_configuration_comport_Click(object sender, EventArgs e)
        {
            Select_Com_Port(bt_configuration_comport.Location.X, bt_configuration_comport.Location.Y);
        }

        private void bt_realtime_comport_Click(object sender, EventArgs e)
        {
            Select_Com_Port(bt_realtime_comport.Location.X, bt_realtime_comport.Location.Y);
        }

        private void bt_production_comport_Click(object sender, EventArgs e)
        {
            Select_Com_Port(bt_production_comport.Location.X, bt_production_comport.Location.Y);
        }


        /// <summary>
        /// Scans the ports again, copies every name into a dropdown dialog, shows it modally and
        /// then writes the result onto every port button. The dialog's result is not checked:
        /// whatever result_string holds after the dialog closes is applied to all tabs.
        /// </summary>
        void Select_Com_Port(int x, int y)
        {
            Valralio.USB_Comms.Find_Available_Com_Ports(cb_com_ports);
            Valralio.DataTypes.Data_Input_Window_dropbox data_input = new Valralio.DataTypes.Data_Input_Window_dropbox();
            data_input.Clear_Data();

            for (int i = 0; i < cb_com_ports.Items.Count; i++)
            {
                data_input.Add_Item((string)cb_com_ports.Items[i]);
            }
            data_input.Set_Title("Select Communications Port:");
            // The button location is relative to its parent, so only the form's screen origin is
            // added. For example, a button at (20,10) on a form at (100,200) places the dialog at
            // (120,210); any nesting inside panels or tabs is not added.
            Point position_data = new Point(x + this.Location.X, y + this.Location.Y);
            data_input.Location = position_data;
            // ShowDialog blocks until the dialog closes, so result_string is read only after the
            // user has finished.
            data_input.ShowDialog();

            // Every tab shows the same port name, so a port chosen on one tab is shown on all the
            // others.
            bt_realtime_comport.Text = data_input.result_string;
            bt_update_comport.Text = data_input.result_string;
            bt_configuration_comport.Text = data_input.result_string;
            bt_log_comport.Text = data_input.result_string;
            bt_update_comport.Text = data_input.result_string;
            bt_production_comport.Text = data_input.result_string;
        }

       private void bt_realtime_connect_Click(object sender, EventArgs e)
        {
            Start_Stop_Realtime();
        }

        private void tabRealtime_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Requests a port close only when connected, when the shared USB_Comms port exists and is
        /// open, and when realtimeWorker is idle. BackgroundWorker.RunWorkerAsync throws
        /// InvalidOperationException if the worker is already busy.
        /// </summary>
        private void tab_Realtime_Leave(object sender, EventArgs e)
        {
           
            if (connection_ok && (Valralio.USB_Comms.sp != null) && Valralio.USB_Comms.sp.IsOpen && !realtimeWorker.IsBusy)
            {
                order_com_port_closed = true;
                realtimeWorker.RunWorkerAsync();
            }
            
        }

        private void tabRealtime_Leave(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Zeroes only chart series 8 across all 280 points. The chart_KnockThreshold array keeps
        /// its values, unlike in bt_realtime_update_threshold_Click, which clears both.
        /// </summary>
        private void real_b_clear_threshold_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 280; i++) chart_Realtime.Series(8).YValues.set_Value(i, 0);
        }

        private void real_b_print_screen_Click(object sender, EventArgs e)
        {
            // Copies a fixed 1024 x 690 area of the screen starting at the active form's top-left
            // corner. The capture includes whatever is drawn there, such as overlapping windows,
            // and it ignores the form's actual size.
            Size sz = new Size(1024, 690);
            Bitmap bitmap = new Bitmap(1024, 690);
            using (Graphics graphics = Graphics.FromImage(bitmap)) graphics.CopyFromScreen(Form.ActiveForm.Location.X, (Form.ActiveForm.Location.Y), 0, 0, sz);

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.Filter = "png files (*.png)|*.png";
            dlg.FilterIndex = 0;

            // The bitmap is written only when the user confirms a file name. The dialog and the
            // bitmap are disposed on both paths.
            if (dlg.ShowDialog() == DialogResult.OK && dlg.FileName != null)
            {
                bitmap.Save(dlg.FileName, ImageFormat.Png);
            }
            dlg.Dispose();
            bitmap.Dispose();
        }

        private void chart_Realtime_OnCursorToolChange(object sender, AxTeeChart.ITChartEvents_OnCursorToolChangeEvent e)
        {
            // Works only in rpm mode, where the cursor's X value is an rpm. In rolling (time) mode
            // the annotation is left as it is.
            if (chart_rolling == false)
            {
                int cursor_value = (int)chart_Realtime.Tools.get_Items(0).asTeeCursor.XVal;
                // Maps the cursor rpm to a left offset for the annotation tool. For example, 5000
                // rpm gives (5000-2000)/12 = 250. Integer division truncates, so 5011 also gives
                // 250, and values below 2000 give a negative offset.
                int cursor_pos = (cursor_value - 2000) / 12;
                chart_Realtime.Tools.get_Items(2).asAnnotation.Left = cursor_pos;
                // The annotation shows the rpm under the cursor, for example "5000 rpm", and
                // Refresh redraws the chart so the moved annotation appears at once.
                chart_Realtime.Tools.get_Items(2).asAnnotation.Text = cursor_value.ToString() + " rpm";
                chart_Realtime.Refresh();
            }
        }

        #region KnockMonitorFunctions
        private void lb_realtime_cnt1_Click(object sender, EventArgs e)
        {
            // Clicking the first count label clears the peaks and counts, without touching the
            // chart history.
            Reset_Peak_and_Count();
        }

        private void bt_realtime_x_axis_Click(object sender, EventArgs e)
        {
            // The mode is flipped before Switch_Knock_Graph_bottom_axis is called, so the axis
            // change is made for the new mode.
            if (chart_rolling)
            {
                chart_rolling = false;
            }
            else
            {
                chart_rolling = true;
            }
            Switch_Knock_Graph_bottom_axis();
        }

        /// <summary>
        /// Each cylinder button toggles the same index in cylinder_en and the chart series with
        /// that index, here 0 for cylinder 1. The border turns DimGray when hidden and the
        /// cylinder's own colour when shown. Focus then moves to gc_cylinders on both paths.
        /// </summary>
        private void bt_realtime_cyl1_Click(object sender, EventArgs e)
        {
            if (cylinder_en[0])
            {
                cylinder_en[0] = false;
                chart_Realtime.Series(0).Active = false;
                bt_realtime_cyl1.Appearance.BorderColor = System.Drawing.Color.DimGray;
                gc_cylinders.Focus();
            }
            else
            {
                cylinder_en[0] = true;
                chart_Realtime.Series(0).Active = true;
                bt_realtime_cyl1.Appearance.BorderColor = System.Drawing.Color.Red; 
                gc_cylinders.Focus();
            }
        }

        /// <summary>
        /// Same toggle for cylinder 2, using index 1 and series 1, with Yellow as its enabled
        /// border.
        /// </summary>
        private void bt_realtime_cyl2_Click(object sender, EventArgs e)
        {
            if (cylinder_en[1])
            {
                cylinder_en[1] = false;
                chart_Realtime.Series(1).Active = false;
                bt_realtime_cyl2.Appearance.BorderColor = System.Drawing.Color.DimGray;
                gc_cylinders.Focus();
            }
            else
            {
                cylinder_en[1] = true;
                chart_Realtime.Series(1).Active = true;
                bt_realtime_cyl2.Appearance.BorderColor = System.Drawing.Color.Yellow;
                gc_cylinders.Focus();
            }
        }

        /// <summary>
        /// Cylinder 3 uses index 2 and series 2, with a Chartreuse border when shown.
        /// </summary>
        private void bt_realtime_cyl3_Click(object sender, EventArgs e)
        {
            if (cylinder_en[2])
            {
                cylinder_en[2] = false;
                chart_Realtime.Series(2).Active = false;
                bt_realtime_cyl3.Appearance.BorderColor = System.Drawing.Color.DimGray;
                gc_cylinders.Focus();
            }
            else
            {
                cylinder_en[2] = true;
                chart_Realtime.Series(2).Active = true;
                bt_realtime_cyl3.Appearance.BorderColor = System.Drawing.Color.Chartreuse;
                gc_cylinders.Focus();
            }
        }

        /// <summary>
        /// Cylinder 4 uses index 3 and series 3, with an Aqua border when shown.
        /// </summary>
        private void bt_realtime_cyl4_Click(object sender, EventArgs e)
        {
            if (cylinder_en[3])
            {
                cylinder_en[3] = false;
                chart_Realtime.Series(3).Active = false;
                bt_realtime_cyl4.Appearance.BorderColor = System.Drawing.Color.DimGray;
                gc_cylinders.Focus();
            }
            else
            {
                cylinder_en[3] = true;
                chart_Realtime.Series(3).Active = true;
                bt_realtime_cyl4.Appearance.BorderColor = System.Drawing.Color.Aqua;
                gc_cylinders.Focus();
            }
        }

        /// <summary>
        /// Cylinder 5 uses index 4 and series 4, with a Fuchsia border when shown.
        /// </summary>
        private void bt_realtime_cyl5_Click(object sender, EventArgs e)
        {
            if (cylinder_en[4])
            {
                cylinder_en[4] = false;
                chart_Realtime.Series(4).Active = false;
                bt_realtime_cyl5.Appearance.BorderColor = System.Drawing.Color.DimGray;
                gc_cylinders.Focus();
            }
            else
            {
                cylinder_en[4] = true;
                chart_Realtime.Series(4).Active = true;
                bt_realtime_cyl5.Appearance.BorderColor = System.Drawing.Color.Fuchsia;
                gc_cylinders.Focus();
            }
        }

        /// <summary>
        /// Cylinder 6 uses index 5 and series 5, with a MediumSlateBlue border when shown.
        /// </summary>
        private void bt_realtime_cyl6_Click(object sender, EventArgs e)
        {
            if (cylinder_en[5])
            {
                cylinder_en[5] = false;
                chart_Realtime.Series(5).Active = false;
                bt_realtime_cyl6.Appearance.BorderColor = System.Drawing.Color.DimGray;
                gc_cylinders.Focus();
            }
            else
            {
                cylinder_en[5] = true;
                chart_Realtime.Series(5).Active = true;
                bt_realtime_cyl6.Appearance.BorderColor = System.Drawing.Color.MediumSlateBlue;
                gc_cylinders.Focus();
            }
        }

        /// <summary>
        /// Cylinder 7 uses index 6 and series 6, with an Orange border when shown.
        /// </summary>
        private void bt_realtime_cyl7_Click(object sender, EventArgs e)
        {
            if (cylinder_en[6])
            {
                cylinder_en[6] = false;
                chart_Realtime.Series(6).Active = false;
                bt_realtime_cyl7.Appearance.BorderColor = System.Drawing.Color.DimGray;
                gc_cylinders.Focus();
            }
            else
            {
                cylinder_en[6] = true;
                chart_Realtime.Series(6).Active = true;
                bt_realtime_cyl7.Appearance.BorderColor = System.Drawing.Color.Orange;
                gc_cylinders.Focus();
            }
        }

        /// <summary>
        /// Cylinder 8 uses index 7 and series 7, the last of the per-cylinder series 0 to 7. The
        /// threshold line these handlers never touch is series 8.
        /// </summary>
        private void bt_realtime_cyl8_Click(object sender, EventArgs e)
        {
            if (cylinder_en[7])
            {
                cylinder_en[7] = false;
                chart_Realtime.Series(7).Active = false;
                bt_realtime_cyl8.Appearance.BorderColor = System.Drawing.Color.DimGray;
                gc_cylinders.Focus();
            }
            else
            {
                cylinder_en[7] = true;
                chart_Realtime.Series(7).Active = true;
                bt_realtime_cyl8.Appearance.BorderColor = System.Drawing.Color.MediumAquamarine;
                gc_cylinders.Focus();
            }
        }
        #endregion

        private void chart_Realtime_OnDragPointToolDragPoint(object sender, AxTeeChart.ITChartEvents_OnDragPointToolDragPointEvent e)
        {
            // After a threshold point is dragged, the threshold for the current preset is read
            // first. Then threshold_current is cleared before Threshold_out_of_Sync is called, so
            // that call sees the threshold as changed.
            Get_Knock_Threshold(current_preset);
            threshold_current = false;
            Threshold_out_of_Sync();
        }

        #region Load_Sensor_Setup
        private void lb_realtime_load_Click(object sender, EventArgs e)
        {
            // The load reading label and its surrounding group both open the load sensor setup, so
            // a click on either one works.
            Configure_Load_Sensor();
        }

       
        private void groupControl_load_sensor_Click(object sender, EventArgs e)
        {
            // Same entry point as clicking the load label itself.
            Configure_Load_Sensor();
        }

        #endregion

        #region Log_Data
        /// <summary>
        /// Resets peaks and counts, then zeroes the eight level arrays, the threshold array and
        /// chart series 0 to 9 over all 280 points. chart_RpmPoints and the two history arrays are
        /// not cleared here.
        /// </summary>
        private void bt_realtime_clear_data_Click(object sender, EventArgs e)
        {
            // clear the peak levels and counts
            Reset_Peak_and_Count();
            // clear the graph
            for (int i = 0; i < 280; i++)
            {
                chart_KnockLevel1[i] = 0;
                chart_KnockLevel2[i] = 0;
                chart_KnockLevel3[i] = 0;
                chart_KnockLevel4[i] = 0;
                chart_KnockLevel5[i] = 0;
                chart_KnockLevel6[i] = 0;
                chart_KnockLevel7[i] = 0;
                chart_KnockLevel8[i] = 0;
                chart_KnockThreshold[i] = 0;
                chart_Realtime.Series(0).YValues.set_Value(i, 0);
                chart_Realtime.Series(1).YValues.set_Value(i, 0);
                chart_Realtime.Series(2).YValues.set_Value(i, 0);
                chart_Realtime.Series(3).YValues.set_Value(i, 0);
                chart_Realtime.Series(4).YValues.set_Value(i, 0);
                chart_Realtime.Series(5).YValues.set_Value(i, 0);
                chart_Realtime.Series(6).YValues.set_Value(i, 0);
                chart_Realtime.Series(7).YValues.set_Value(i, 0);
                chart_Realtime.Series(8).YValues.set_Value(i, 0);
                chart_Realtime.Series(9).YValues.set_Value(i, 0);
            }
        }

        private void bt_realtime_save_data_Click(object sender, EventArgs e)
        {
            // Saving is handed entirely to Save_Log_File; this handler only forwards the click.
            Save_Log_File();
        }

        private void bt_realtime_load_data_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears both the threshold array and chart series 8 first, so that Synchronise_Threshold
        /// starts from an all-zero line rather than mixing in old points.
        /// </summary>
        private void bt_realtime_update_threshold_Click(object sender, EventArgs e)
        {
            // clear the old threshold
            for (int i = 0; i < 280; i++)
            {
                chart_KnockThreshold[i] = 0;
                chart_Realtime.Series(8).YValues.set_Value(i, 0);
            }
            Synchronise_Threshold();
        }
        #endregion

    }
}
