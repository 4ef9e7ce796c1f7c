using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valralio.DataTypes
{
    /// <summary>
    /// Small modal dialog that asks for one value: a pick from a drop list, or, after
    /// Disable_DropBox, text typed into mtb_data. The caller places it (Location), fills it, calls
    /// ShowDialog and then reads result_index / result_string or mtb_data.Text.
    /// </summary>
    public class Data_Input_Window_dropbox : Form
    {
        /// <summary>
        /// Index of the picked item. Closing without a pick leaves the value the caller set.
        /// </summary>
        public int result_index = -1;
        /// <summary>
        /// Text of the picked item. Closing without a pick leaves it as it was, which at the start
        /// is the program's automatic port choice.
        /// </summary>
        public string result_string = "Auto COM PORT";
        /// <summary>
        /// Item selected when the dialog shows. Out of range selects none.
        /// </summary>
        public int initial_selected_index = -1;
        /// <summary>
        /// Masked text box shown instead of the drop list after Disable_DropBox.
        /// </summary>
        public MaskedTextBox mtb_data;

        private Label lb_title;
        private ComboBox cb_data;
        private Button bt_ok;

        private bool drop_box_enabled = true;
        private bool list_open = false;             // the drop list is down (or has just closed)
        private bool picked = false;                // OK, Enter or a pick in the list closed the dialog
        private string text_at_start = "";          // mtb_data.Text when the dialog showed

        public Data_Input_Window_dropbox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lb_title = new Label();
            this.cb_data = new ComboBox();
            this.mtb_data = new MaskedTextBox();
            this.bt_ok = new Button();
            this.SuspendLayout();

            this.lb_title.Name = "lb_title";
            this.lb_title.AutoSize = false;
            this.lb_title.Location = new Point(8, 8);
            this.lb_title.Size = new Size(244, 20);
            this.lb_title.TextAlign = ContentAlignment.MiddleLeft;

            this.cb_data.Name = "cb_data";
            this.cb_data.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_data.Location = new Point(8, 32);
            this.cb_data.Size = new Size(244, 21);
            this.cb_data.TabIndex = 0;
            this.cb_data.DropDown += new EventHandler(this.cb_data_DropDown);
            this.cb_data.DropDownClosed += new EventHandler(this.cb_data_DropDownClosed);
            this.cb_data.SelectionChangeCommitted += new EventHandler(this.cb_data_SelectionChangeCommitted);

            this.mtb_data.Name = "mtb_data";
            this.mtb_data.Location = new Point(8, 32);
            this.mtb_data.Size = new Size(244, 20);
            this.mtb_data.TabIndex = 1;
            this.mtb_data.Visible = false;

            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Text = "OK";
            this.bt_ok.Location = new Point(177, 62);
            this.bt_ok.Size = new Size(75, 23);
            this.bt_ok.TabIndex = 2;
            this.bt_ok.Click += new EventHandler(this.bt_ok_Click);

            this.ClientSize = new Size(260, 94);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.cb_data);
            this.Controls.Add(this.mtb_data);
            this.Controls.Add(this.bt_ok);
            this.AcceptButton = this.bt_ok;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Data_Input_Window_dropbox";
            this.Text = "";
            this.Load += new EventHandler(this.Data_Input_Window_dropbox_Load);
            this.FormClosing += new FormClosingEventHandler(this.Data_Input_Window_dropbox_FormClosing);
            this.ResumeLayout(false);
        }

        public void Set_Title(string title)
        {
            lb_title.Text = title;
        }

        public void Add_Item(string item)
        {
            cb_data.Items.Add(item);
        }

        public void Clear_Data()
        {
            cb_data.Items.Clear();
        }

        /// <summary>
        /// Shows the masked text box in place of the drop list.
        /// </summary>
        public void Disable_DropBox()
        {
            drop_box_enabled = false;
            cb_data.Visible = false;
            mtb_data.Visible = true;
        }

        private void Data_Input_Window_dropbox_Load(object sender, EventArgs e)
        {
            if (drop_box_enabled)
            {
                if ((initial_selected_index >= 0) && (initial_selected_index < cb_data.Items.Count))
                {
                    cb_data.SelectedIndex = initial_selected_index;
                }
                else
                {
                    cb_data.SelectedIndex = -1;
                }
                this.ActiveControl = cb_data;
            }
            else
            {
                text_at_start = mtb_data.Text;
                this.ActiveControl = mtb_data;
            }
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            if (drop_box_enabled && (cb_data.SelectedIndex < 0))
            {
                // nothing in the list is selected: no pick, the results stay as they are
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            Pick();
        }

        private void cb_data_DropDown(object sender, EventArgs e)
        {
            list_open = true;
        }

        private void cb_data_DropDownClosed(object sender, EventArgs e)
        {
            // Cleared after the pending messages so that a commit raised just after the list
            // closes still counts as a pick in the list.
            this.BeginInvoke(new MethodInvoker(delegate { list_open = false; }));
        }

        private void cb_data_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A commit with the list closed is the arrow keys moving through the items: that is
            // not a pick yet (OK or Enter takes it).
            if (list_open && (cb_data.SelectedIndex >= 0))
            {
                Pick();
            }
        }

        private void Pick()
        {
            if (drop_box_enabled)
            {
                result_index = cb_data.SelectedIndex;
                result_string = (string)cb_data.Items[result_index];
            }
            picked = true;
            this.DialogResult = DialogResult.OK;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void Data_Input_Window_dropbox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed without OK: the masked text goes back to what the caller put in it.
            if (!drop_box_enabled && !picked)
            {
                mtb_data.Text = text_at_start;
            }
        }
    }
}
