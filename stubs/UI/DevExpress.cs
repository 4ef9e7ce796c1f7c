// Stand-in for the DevExpress controls PellaTro's window uses (SimpleButton, GroupControl,
// CheckEdit, StyleController, DefaultLookAndFeel, XtraTabControl, XtraTabPage), written from
// what the program's own code calls. Plain WinForms controls underneath.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private readonly Control owner;
        private Color border_color = Color.Empty;

        internal AppearanceObject(Control owner)
        {
            this.owner = owner;
        }

        public Color BorderColor
        {
            get { return border_color; }
            set
            {
                border_color = value;
                owner.Invalidate();
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        private readonly DevExpress.Utils.AppearanceObject appearance;

        public SimpleButton()
        {
            appearance = new DevExpress.Utils.AppearanceObject(this);
        }

        public DevExpress.Utils.AppearanceObject Appearance
        {
            get { return appearance; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (appearance.BorderColor != Color.Empty)
            {
                using (Pen pen = new Pen(appearance.BorderColor, 2))
                {
                    e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
                }
            }
        }
    }

    public class GroupControl : Panel
    {
        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Padding = new Padding(2, Caption_Height() + 2, 2, 2);
        }

        private int Caption_Height()
        {
            return Font.Height + 6;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Padding = new Padding(2, Caption_Height() + 2, 2, 2);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = new Rectangle(0, 0, Width, Caption_Height());
            using (Brush brush = new SolidBrush(ControlPaint.Dark(BackColor, 0.1f)))
            {
                e.Graphics.FillRectangle(brush, bar);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 8, bar.Height), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    public class CheckEdit : CheckBox
    {
    }

    public class StyleController : Component
    {
        public StyleController()
        {
        }

        public StyleController(IContainer container)
        {
            container.Add(this);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// Applies no skin and has no LookAndFeel property, unlike DevExpress's DefaultLookAndFeel,
    /// which sets the default look and feel of the application's DevExpress controls.
    /// </summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel()
        {
        }

        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }
    }
}

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public class XtraTabControl : TabControl
    {
        private XtraTabPage prev_page;

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (prev_page == null)
                prev_page = SelectedTabPage;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTabPage;
            if (page == prev_page)
                return;
            XtraTabPage prev = prev_page;
            prev_page = page;
            if (SelectedPageChanged != null)
                SelectedPageChanged(this, new TabPageChangedEventArgs(prev, page));
        }
    }

    public class XtraTabPage : TabPage
    {
        private bool page_visible = true;
        private TabControl hidden_from;
        private int hidden_index;

        /// <summary>
        /// Hiding removes the page from its control's TabPages and showing inserts it again at its
        /// old index or at the end, unlike DevExpress, where a hidden page stays in TabPages and
        /// only its header is hidden.
        /// </summary>
        public bool PageVisible
        {
            get { return page_visible; }
            set
            {
                if (value == page_visible)
                    return;
                page_visible = value;
                TabControl tabs = Parent as TabControl;
                if (value == false && tabs != null)
                {
                    hidden_from = tabs;
                    hidden_index = tabs.TabPages.IndexOf(this);
                    tabs.TabPages.Remove(this);
                }
                else if (value == true && hidden_from != null)
                {
                    hidden_from.TabPages.Insert(Math.Min(hidden_index, hidden_from.TabPages.Count), this);
                    hidden_from = null;
                }
            }
        }

        public bool PageEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }
    }
}
