// Stand-in for the DotNetBar library (DevComponents), written for this project:
// TextBoxX and GroupPanel with only the members that ElneVel's forms use.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxBorder
    {
        public string Class { get; set; }
    }

    public class TextBoxX : TextBox
    {
        /// <summary>
        /// Border.Class is only stored, so the box keeps the plain TextBox look, unlike DotNetBar,
        /// which applies the named border style.
        /// </summary>
        public TextBoxBorder Border { get; } = new TextBoxBorder();
    }

    public class GroupPanelStyle
    {
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }

    /// <summary>
    /// A framed panel whose Text is drawn as a caption at its top. Child controls go into an inner
    /// panel under the caption, so their Locations count from the top-left of the area below it.
    /// </summary>
    public class GroupPanel : Panel
    {
        readonly Panel body = new Panel { Dock = DockStyle.Fill };

        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.FromArgb(236, 243, 251);
            Controls.Add(body);
            OnFontChanged(System.EventArgs.Empty);
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        /// <summary>
        /// Style, CanvasColor and ColorSchemeStyle are only stored. OnPaint draws a square frame
        /// and caption in fixed colours, unlike DotNetBar, which draws from these settings.
        /// </summary>
        public GroupPanelStyle Style { get; } = new GroupPanelStyle();

        int CaptionHeight => Font.Height + 6;

        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            Padding = new Padding(1, CaptionHeight, 1, 1);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override ControlCollection CreateControlsInstance() => new BodyCollection(this);

        class BodyCollection : ControlCollection
        {
            readonly GroupPanel owner;
            public BodyCollection(GroupPanel owner) : base(owner) { this.owner = owner; }
            public override void Add(Control value)
            {
                if (value == owner.body) base.Add(value); else owner.body.Controls.Add(value);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            var cap = new Rectangle(0, 0, Width, CaptionHeight);
            using (var b = new SolidBrush(Color.FromArgb(201, 220, 244))) g.FillRectangle(b, cap);
            using (var p = new Pen(Color.FromArgb(122, 150, 200)))
            {
                g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                g.DrawLine(p, 0, CaptionHeight - 1, Width, CaptionHeight - 1);
            }
            TextRenderer.DrawText(g, Text, Font, cap, Color.FromArgb(21, 66, 139),
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
