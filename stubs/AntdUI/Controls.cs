// Stand-in for the AntdUI WinForms library (NuGet has no package of that id): plain WinForms controls
// with only the members the program uses, written from its calls. Not the real library.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    public enum TType { None, Success, Info, Warn, Error }
    public enum TTypeMini { Default, Primary, Success, Error, Warn, Info }
    public enum TAlign { None, Top, Bottom, Left, Right }
    public enum TAlignFrom { TL, TR, BL, BR }
    public enum TAlignMini { None, Top, Bottom, Left, Right }
    public enum TMenuMode { Inline, Vertical, Horizontal }

    internal static class Colors
    {
        public static Color Of(TTypeMini type)
        {
            switch (type)
            {
                case TTypeMini.Primary: return Color.FromArgb(22, 119, 255);
                case TTypeMini.Success: return Color.FromArgb(82, 196, 26);
                case TTypeMini.Error: return Color.FromArgb(255, 77, 79);
                case TTypeMini.Warn: return Color.FromArgb(250, 173, 20);
                case TTypeMini.Info: return Color.FromArgb(140, 140, 140);
                default: return Color.Empty;
            }
        }
    }

    public class Button : System.Windows.Forms.Button
    {
        TTypeMini type;
        bool loading;
        public Button() { FlatStyle = FlatStyle.Flat; FlatAppearance.BorderColor = Color.Silver; TextImageRelation = TextImageRelation.ImageBeforeText; }
        public TTypeMini Type
        {
            get => type;
            set { type = value; if (value != TTypeMini.Default) { BackColor = Colors.Of(value); ForeColor = Color.White; } }
        }
        public Color DefaultBack { get => BackColor; set => BackColor = value; }
        public Image Icon { get => Image; set => Image = value; }
        /// <summary>
        /// IconRatio, IconGap and JoinLeft are only stored in this stub and change nothing on
        /// screen. AntdUI uses them to size and space the icon and to join the button to its left
        /// neighbour.
        /// </summary>
        public float IconRatio { get; set; } = 1f;
        public float IconGap { get; set; }
        public bool JoinLeft { get; set; }
        // 加载中：按钮不可用，文字前显示省略号
        public bool Loading
        {
            get => loading;
            set { loading = value; Invalidate(); }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (loading)
                e.Graphics.DrawString("…", Font, Brushes.White, 2, 2);
        }
        protected override void OnClick(EventArgs e)
        {
            if (!loading) base.OnClick(e);
        }
    }

    public class Label : System.Windows.Forms.Label
    {
        string prefix;
        public string Prefix { get => prefix; set { prefix = value; Invalidate(); } }
        public Color? PrefixColor { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (string.IsNullOrEmpty(prefix)) { base.OnPaint(e); return; }
            e.Graphics.Clear(BackColor == Color.Transparent && Parent != null ? Parent.BackColor : BackColor);
            float w = e.Graphics.MeasureString(prefix, Font).Width;
            using (var b = new SolidBrush(PrefixColor ?? ForeColor)) e.Graphics.DrawString(prefix, Font, b, 0, 2);
            using (var b = new SolidBrush(ForeColor)) e.Graphics.DrawString(Text, Font, b, w, 2);
        }
    }

    // 输入框：先把键入的字符写进文本（退格删去一个），再触发 KeyPress
    public class Input : TextBox
    {
        string placeholder;
        public string PlaceholderText { get => placeholder; set { placeholder = value; Invalidate(); } }
        public string PrefixText { get; set; }
        public bool JoinRight { get; set; }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!ReadOnly)
            {
                if (e.KeyChar == (char)Keys.Back)
                {
                    if (Text.Length > 0) Text = Text.Remove(Text.Length - 1);
                }
                else if (!char.IsControl(e.KeyChar) && (MaxLength <= 0 || Text.Length < MaxLength))
                {
                    Text += e.KeyChar;
                }
            }
            base.OnKeyPress(e);
            e.Handled = true;
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && TextLength == 0 && !string.IsNullOrEmpty(placeholder) && !Focused)
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, placeholder, Font, new Point(2, 1), Color.Gray);
        }
    }

    public class InputNumber : NumericUpDown
    {
        public InputNumber() { Maximum = 1000; }
    }

    public class Panel : System.Windows.Forms.Panel
    {
        Color back = Color.Empty;
        public Color Back { get => back; set { back = value; Invalidate(); } }
        /// <summary>
        /// Radius is only stored here, so the corners stay square. AntdUI's Panel rounds its
        /// corners by this many pixels.
        /// </summary>
        public int Radius { get; set; }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (!back.IsEmpty)
                using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
        }
        [Browsable(false)]
        public Padding padding { get => Padding; set => Padding = value; }
    }

    // 流式面板：子控件按 Controls 的倒序从左到右排列（BringToFront 的控件排在最后）
    public class FlowPanel : System.Windows.Forms.Panel
    {
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = Padding.Left, y = Padding.Top, row = 0;
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                Control c = Controls[i];
                if (x > Padding.Left && x + c.Width + c.Margin.Horizontal > ClientSize.Width)
                {
                    x = Padding.Left; y += row; row = 0;
                }
                c.Location = new Point(x + c.Margin.Left, y + c.Margin.Top + AutoScrollPosition.Y);
                x += c.Width + c.Margin.Horizontal;
                row = Math.Max(row, c.Height + c.Margin.Vertical);
            }
        }
    }

    namespace In
    {
        public class FlowLayoutPanel : System.Windows.Forms.FlowLayoutPanel
        {
            public FlowLayoutPanel() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        }
    }

    public class Avatar : PictureBox
    {
        public Avatar() { SizeMode = PictureBoxSizeMode.Zoom; }
        /// <summary>
        /// Radius is ignored in this stub, and the border is a plain rectangle. AntdUI's Avatar
        /// rounds its image and border with it.
        /// </summary>
        public int Radius { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (BorderWidth > 0)
                using (var p = new Pen(BorderColor, BorderWidth)) pe.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }

    public class TabPage : System.Windows.Forms.TabPage { }

    public class Tabs : TabControl
    {
        public interface IStyle { }
        public class StyleLine : IStyle { }
        public class PageCollection
        {
            readonly Tabs owner;
            internal PageCollection(Tabs owner) { this.owner = owner; }
            public void Add(System.Windows.Forms.TabPage page)
            {
                if (!owner.TabPages.Contains(page)) owner.TabPages.Add(page);
            }
        }
        public Tabs() { Pages = new PageCollection(this); }
        public PageCollection Pages { get; }
        /// <summary>
        /// Style and Centered are stored, but this stub draws ordinary TabControl headers. AntdUI's
        /// Tabs draws line-style headers for StyleLine and centres them when Centered is set.
        /// </summary>
        public IStyle Style { get; set; }
        public bool Centered { get; set; }
    }
}
