/*
 * A modal dialog edits a load sensor's type and a two-point calibration that maps sensor
 * millivolts to a shown value. The caller calls Settings before showing it; Settings stores the
 * values as the public result and loads them into the controls, clamped to each control's range.
 * OK copies the controls back into the fields and closes with DialogResult.OK, but refuses two
 * equal mV readings. Cancel leaves the fields exactly as Settings set them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PellaTro
{
    /// <summary>
    /// Load sensor setup: the sensor type (1..6) and two calibration points, sensor mV to the
    /// value shown. Settings fills it; _type, _in1, _in2, _out1 and _out2 hold the result, which
    /// only OK changes.
    /// </summary>
    public class Load_Sensor_Setup : Form
    {
        public int _type;
        public int _in1;
        public int _in2;
        public double _out1;
        public double _out2;

        private Label lb_type;
        private ComboBox cb_type;
        private Label lb_mV_header;
        private Label lb_value_header;
        private Label lb_point1;
        private Label lb_point2;
        private NumericUpDown nm_mV1;
        private NumericUpDown nm_mV2;
        private NumericUpDown nm_out1;
        private NumericUpDown nm_out2;
        private Button bt_ok;
        private Button bt_cancel;

        public Load_Sensor_Setup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lb_type = new Label();
            this.cb_type = new ComboBox();
            this.lb_mV_header = new Label();
            this.lb_value_header = new Label();
            this.lb_point1 = new Label();
            this.lb_point2 = new Label();
            this.nm_mV1 = new NumericUpDown();
            this.nm_mV2 = new NumericUpDown();
            this.nm_out1 = new NumericUpDown();
            this.nm_out2 = new NumericUpDown();
            this.bt_ok = new Button();
            this.bt_cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nm_mV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_mV2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_out1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_out2)).BeginInit();
            this.SuspendLayout();

            this.lb_type.Name = "lb_type";
            this.lb_type.Text = "Sensor type:";
            this.lb_type.Location = new Point(12, 15);
            this.lb_type.Size = new Size(80, 20);

            this.cb_type.Name = "cb_type";
            this.cb_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_type.Items.AddRange(new object[] { "Load % / Volts", "TPS %", "MAP mbar", "MAP kPa", "MAP bar", "MAP psi" });
            this.cb_type.Location = new Point(100, 12);
            this.cb_type.Size = new Size(200, 21);
            this.cb_type.TabIndex = 0;

            this.lb_mV_header.Name = "lb_mV_header";
            this.lb_mV_header.Text = "Sensor mV";
            this.lb_mV_header.Location = new Point(100, 48);
            this.lb_mV_header.Size = new Size(90, 18);

            this.lb_value_header.Name = "lb_value_header";
            this.lb_value_header.Text = "Value shown";
            this.lb_value_header.Location = new Point(200, 48);
            this.lb_value_header.Size = new Size(100, 18);

            this.lb_point1.Name = "lb_point1";
            this.lb_point1.Text = "Point 1:";
            this.lb_point1.Location = new Point(12, 71);
            this.lb_point1.Size = new Size(80, 20);

            this.lb_point2.Name = "lb_point2";
            this.lb_point2.Text = "Point 2:";
            this.lb_point2.Location = new Point(12, 99);
            this.lb_point2.Size = new Size(80, 20);

            this.nm_mV1.Name = "nm_mV1";
            this.nm_mV1.Minimum = 0;
            this.nm_mV1.Maximum = 5000;
            this.nm_mV1.DecimalPlaces = 0;
            this.nm_mV1.Location = new Point(100, 68);
            this.nm_mV1.Size = new Size(90, 20);
            this.nm_mV1.TabIndex = 1;

            this.nm_out1.Name = "nm_out1";
            this.nm_out1.Minimum = -100000;
            this.nm_out1.Maximum = 100000;
            this.nm_out1.DecimalPlaces = 2;
            this.nm_out1.Location = new Point(200, 68);
            this.nm_out1.Size = new Size(100, 20);
            this.nm_out1.TabIndex = 2;

            this.nm_mV2.Name = "nm_mV2";
            this.nm_mV2.Minimum = 0;
            this.nm_mV2.Maximum = 5000;
            this.nm_mV2.DecimalPlaces = 0;
            this.nm_mV2.Location = new Point(100, 96);
            this.nm_mV2.Size = new Size(90, 20);
            this.nm_mV2.TabIndex = 3;

            this.nm_out2.Name = "nm_out2";
            this.nm_out2.Minimum = -100000;
            this.nm_out2.Maximum = 100000;
            this.nm_out2.DecimalPlaces = 2;
            this.nm_out2.Location = new Point(200, 96);
            this.nm_out2.Size = new Size(100, 20);
            this.nm_out2.TabIndex = 4;

            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Text = "OK";
            this.bt_ok.Location = new Point(144, 134);
            this.bt_ok.Size = new Size(75, 23);
            this.bt_ok.TabIndex = 5;
            this.bt_ok.Click += new EventHandler(this.bt_ok_Click);

            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Text = "Cancel";
            this.bt_cancel.DialogResult = DialogResult.Cancel;
            this.bt_cancel.Location = new Point(225, 134);
            this.bt_cancel.Size = new Size(75, 23);
            this.bt_cancel.TabIndex = 6;

            this.ClientSize = new Size(312, 169);
            this.Controls.Add(this.lb_type);
            this.Controls.Add(this.cb_type);
            this.Controls.Add(this.lb_mV_header);
            this.Controls.Add(this.lb_value_header);
            this.Controls.Add(this.lb_point1);
            this.Controls.Add(this.lb_point2);
            this.Controls.Add(this.nm_mV1);
            this.Controls.Add(this.nm_out1);
            this.Controls.Add(this.nm_mV2);
            this.Controls.Add(this.nm_out2);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_cancel);
            this.AcceptButton = this.bt_ok;
            this.CancelButton = this.bt_cancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Load_Sensor_Setup";
            this.Text = "Load Sensor Setup";
            ((System.ComponentModel.ISupportInitialize)(this.nm_mV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_mV2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_out1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_out2)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the dialog with the stored settings. These are also the result until OK.
        /// </summary>
        public void Settings(int type, int mV1, int mV2, double out1, double out2)
        {
            // The fields keep the raw arguments even where the controls show a clamped value or
            // type 1, so a Cancel returns them unchanged.
            _type = type;
            _in1 = mV1;
            _in2 = mV2;
            _out1 = out1;
            _out2 = out2;

            // combo index 0..5 is type 1..6; any other type shows as type 1
            if ((type >= 1) && (type <= 6)) cb_type.SelectedIndex = type - 1; else cb_type.SelectedIndex = 0;
            // a value outside a control's range shows at the nearest end of it
            nm_mV1.Value = Fit(nm_mV1, (decimal)mV1);
            // For example, an out-of-range stored mV2 of 6000 shows as 5000, and OK would then
            // save 5000.
            nm_mV2.Value = Fit(nm_mV2, (decimal)mV2);
            nm_out1.Value = Fit(nm_out1, (decimal)Math.Round(out1, 2));
            nm_out2.Value = Fit(nm_out2, (decimal)Math.Round(out2, 2));
        }

        private decimal Fit(NumericUpDown control, decimal value)
        {
            if (value < control.Minimum) return control.Minimum;
            if (value > control.Maximum) return control.Maximum;
            return value;
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            // The load value is worked out along the line through the two points, so they need
            // two different mV readings.
            if (nm_mV1.Value == nm_mV2.Value)
            {
                MessageBox.Show("The two points need different mV values.", "Load Sensor Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Reverses the mapping in Settings, from combo index 0..5 back to type 1..6.
            _type = cb_type.SelectedIndex + 1;
            _in1 = (int)nm_mV1.Value;
            _in2 = (int)nm_mV2.Value;
            _out1 = (double)nm_out1.Value;
            _out2 = (double)nm_out2.Value;
            // Setting DialogResult closes the modal dialog. The early return above skips this, so
            // the dialog stays open for a correction.
            this.DialogResult = DialogResult.OK;
        }
    }
}
