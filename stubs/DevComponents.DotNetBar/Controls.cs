// Stand-in for the DotNetBar library (DevComponents), written for this project:
// plain Windows Forms controls with only the members that ElneVel's forms use.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form { }

    public class ButtonX : Button
    {
        /// <summary>
        /// Only stored here, so the button keeps the plain Button look, whereas in DotNetBar this
        /// picks the button's colour scheme.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
    }

    public class LabelX : Label { }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>A colour held by a style (Style.BackColor1.Color and the like).</summary>
    public class StyleColor
    {
        public Color Color { get; set; }
    }

    public class TabPanelStyle
    {
        public StyleColor BackColor1 { get; } = new StyleColor();
        public StyleColor BackColor2 { get; } = new StyleColor();
        public StyleColor BorderColor { get; } = new StyleColor();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
    }

    public class TabItem : Component
    {
        public TabItem(IContainer container) { container?.Add(this); }
        public Control AttachedControl { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public eTabItemColor PredefinedColor { get; set; }
    }

    /// <summary>The page of one tab: a gradient panel from Style.BackColor1 (top) to BackColor2 (bottom).</summary>
    public class TabControlPanel : Panel
    {
        public TabControlPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }
        public TabPanelStyle Style { get; } = new TabPanelStyle();
        public TabItem TabItem { get; set; }

        /// <summary>
        /// GradientAngle and Border are not read, and a Top side is never drawn: the gradient
        /// always runs top to bottom. DotNetBar, by contrast, honours these settings.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color c1 = Style.BackColor1.Color, c2 = Style.BackColor2.Color;
            if (c1.IsEmpty || Width < 1 || Height < 1) { base.OnPaintBackground(e); return; }
            using (var b = new LinearGradientBrush(ClientRectangle, c1, c2.IsEmpty ? c1 : c2, 90f))
                e.Graphics.FillRectangle(b, ClientRectangle);
            using (var p = new Pen(Style.BorderColor.Color.IsEmpty ? SystemColors.ControlDark : Style.BorderColor.Color))
            {
                int r = Width - 1, btm = Height - 1;
                if ((Style.BorderSide & eBorderSide.Left) != 0) e.Graphics.DrawLine(p, 0, 0, 0, btm);
                if ((Style.BorderSide & eBorderSide.Right) != 0) e.Graphics.DrawLine(p, r, 0, r, btm);
                if ((Style.BorderSide & eBorderSide.Bottom) != 0) e.Graphics.DrawLine(p, 0, btm, r, btm);
            }
        }
    }

    /// <summary>Tab headers drawn in a strip at the top; the AttachedControl of the selected tab is shown below.</summary>
    public class TabControl : Control, ISupportInitialize
    {
        const int StripHeight = 26;
        int selected;

        public TabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint, true);
        }

        public override Rectangle DisplayRectangle
        {
            get { Rectangle r = ClientRectangle; r.Y += StripHeight; r.Height = System.Math.Max(0, r.Height - StripHeight); return r; }
        }

        public List<TabItem> Tabs { get; } = new List<TabItem>();
        /// <summary>
        /// Only stored here, so tabs cannot be dragged and stay in one row. In DotNetBar these
        /// enable reordering and other layouts.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        /// <summary>
        /// No selection-changed event is raised here, unlike DotNetBar's TabControl, which raises
        /// SelectedTabChanged.
        /// </summary>
        public int SelectedTabIndex
        {
            get { return selected; }
            set { selected = value; ShowSelected(); }
        }

        public void BeginInit() { }
        public void EndInit() { ShowSelected(); }

        void ShowSelected()
        {
            for (int i = 0; i < Tabs.Count; i++)
                if (Tabs[i].AttachedControl != null) Tabs[i].AttachedControl.Visible = i == selected;
            Invalidate();
        }

        Rectangle HeaderRect(int index, Graphics g)
        {
            int x = 2;
            for (int i = 0; ; i++)
            {
                Font f = i == selected && SelectedTabFont != null ? SelectedTabFont : Font;
                int w = TextRenderer.MeasureText(g, Tabs[i].Text ?? "", f).Width + 16;
                if (i == index) return new Rectangle(x, 3, w, StripHeight - 3);
                x += w + 1;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, ClientRectangle);
            for (int i = 0; i < Tabs.Count; i++)
            {
                TabItem t = Tabs[i];
                Rectangle r = HeaderRect(i, g);
                if (i != selected) { r.Y += 2; r.Height -= 2; }
                Color back = i == selected ? t.BackColor : (t.BackColor2.IsEmpty ? t.BackColor : t.BackColor2);
                using (var b = new SolidBrush(back.IsEmpty ? SystemColors.Control : back)) g.FillRectangle(b, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
                Font f = i == selected && SelectedTabFont != null ? SelectedTabFont : Font;
                TextRenderer.DrawText(g, t.Text ?? "", f, r, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            g.DrawLine(SystemPens.ControlDark, 0, StripHeight - 1, Width, StripHeight - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            using (Graphics g = CreateGraphics())
                for (int i = 0; i < Tabs.Count; i++)
                    if (HeaderRect(i, g).Contains(e.Location)) { SelectedTabIndex = i; return; }
        }
    }
}
