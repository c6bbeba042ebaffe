// Stand-in for the AntdUI WinForms library: Menu, Segmented and Dropdown with the members the program
// uses, written from its calls. Not the real library.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AntdUI
{
    public class ObjectNEventArgs : EventArgs
    {
        public ObjectNEventArgs(object value) { Value = value; }
        public object Value { get; }
    }
    public delegate void ObjectNEventHandler(object sender, ObjectNEventArgs e);

    public class MenuSelectEventArgs : EventArgs
    {
        public MenuSelectEventArgs(MenuItem value) { Value = value; }
        public MenuItem Value { get; }
    }
    public delegate void SelectEventHandler(object sender, MenuSelectEventArgs e);

    public class BaseCollection : List<object> { }

    public class MenuItemCollection : List<MenuItem>
    {
        readonly MenuItem parent;
        internal Menu Owner;
        internal MenuItemCollection(MenuItem parent) { this.parent = parent; }
        public new void Add(MenuItem item)
        {
            item.PARENTITEM = parent;
            item.Sub.Owner = Owner;
            base.Add(item);
            Owner?.Relayout();
        }
    }

    public class MenuItem
    {
        public MenuItem() { Sub = new MenuItemCollection(this); }
        public string Text { get; set; }
        public object Tag { get; set; }
        public Font Font { get; set; }
        public Image Icon { get; set; }
        public Image IconActive { get; set; }
        public MenuItemCollection Sub { get; }
        public MenuItem PARENTITEM { get; internal set; }
        public override string ToString() => Text;
    }

    // 菜单：子项显示在父项下方；右键先触发 MouseDown 再选中
    public class Menu : ScrollableControl
    {
        const int RowHeight = 32;
        MenuItem selected;
        public Menu()
        {
            Items = new MenuItemCollection(null) { Owner = this };
            AutoScroll = true;
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        public MenuItemCollection Items { get; }
        public float IconRatio { get; set; }
        /// <summary>
        /// Mode is ignored: every sub-item is always drawn under its parent and never collapses.
        /// AntdUI's Menu lays items out by mode and can expand or collapse sub-menus.
        /// </summary>
        public TMenuMode Mode { get; set; }
        public event SelectEventHandler SelectChanged;

        IEnumerable<Tuple<MenuItem, int>> Rows()
        {
            foreach (var item in Items.ToList())
            {
                yield return Tuple.Create(item, 0);
                foreach (var sub in item.Sub.ToList())
                    yield return Tuple.Create(sub, 1);
            }
        }
        internal void Relayout()
        {
            AutoScrollMinSize = new Size(0, Rows().Count() * RowHeight);
            Invalidate();
        }
        public void Select(MenuItem item, bool focus = false)
        {
            selected = item;
            Invalidate();
            SelectChanged?.Invoke(this, new MenuSelectEventArgs(item));
        }
        public MenuItem GetSelectItem() => selected;
        public void Remove(MenuItem item)
        {
            if (item.PARENTITEM != null) item.PARENTITEM.Sub.Remove(item);
            else Items.Remove(item);
            if (selected == item) selected = null;
            Relayout();
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int index = (e.Y - AutoScrollPosition.Y) / RowHeight;
            var row = Rows().ElementAtOrDefault(index);
            if (row != null) Select(row.Item1);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = AutoScrollPosition.Y;
            foreach (var row in Rows())
            {
                var item = row.Item1;
                var rect = new Rectangle(0, y, Width, RowHeight);
                if (item == selected)
                    using (var b = new SolidBrush(Color.FromArgb(230, 244, 255))) e.Graphics.FillRectangle(b, rect);
                int x = 8 + row.Item2 * 20;
                Image icon = item == selected && item.IconActive != null ? item.IconActive : item.Icon;
                if (icon != null) e.Graphics.DrawImage(icon, x, y + 6, RowHeight - 12, RowHeight - 12);
                TextRenderer.DrawText(e.Graphics, item.Text, item.Font ?? Font, new Rectangle(x + RowHeight - 6, y, Width - x, RowHeight),
                    item == selected ? Color.FromArgb(22, 119, 255) : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                y += RowHeight;
            }
        }
    }

    public class SegmentedItem
    {
        /// <summary>
        /// The Badge properties are stored but never drawn in this stub, whereas AntdUI draws a
        /// badge on the segment.
        /// </summary>
        public string Badge { get; set; }
        public TAlignFrom BadgeAlign { get; set; }
        public Color? BadgeBack { get; set; }
        public bool BadgeMode { get; set; }
        public float BadgeSize { get; set; }
        public string BadgeSvg { get; set; }
        public int BadgeOffsetX { get; set; }
        public int BadgeOffsetY { get; set; }
        public Image Icon { get; set; }
        public Image IconActive { get; set; }
        public Image IconHover { get; set; }
        public string Tooltip { get; set; }
    }

    public class TooltipConfig
    {
        public TAlign ArrowAlign { get; set; }
    }

    // 分段控制器：点击第 i 段即选中 i
    public class Segmented : Control
    {
        int selectIndex;
        readonly ToolTip tip = new ToolTip();
        public Segmented() { DoubleBuffered = true; SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public List<SegmentedItem> Items { get; } = new List<SegmentedItem>();
        public Color? BackHover { get; set; }
        public Color? BackActive { get; set; }
        public bool Full { get; set; }
        public float IconRatio { get; set; }
        public TooltipConfig TooltipConfig { get; set; }
        public int SelectIndex
        {
            get => selectIndex;
            set { selectIndex = value; Invalidate(); }
        }
        int ItemWidth => Items.Count == 0 ? Width : Width / Items.Count;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && Items.Count > 0)
                SelectIndex = Math.Min(Items.Count - 1, e.X / ItemWidth);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Items.Count == 0) return;
            var item = Items[Math.Min(Items.Count - 1, Math.Max(0, e.X / ItemWidth))];
            if (tip.GetToolTip(this) != (item.Tooltip ?? "")) tip.SetToolTip(this, item.Tooltip ?? "");
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Items.Count; i++)
            {
                var rect = new Rectangle(i * ItemWidth, 0, ItemWidth - 1, Height - 1);
                if (i == selectIndex)
                    using (var b = new SolidBrush(BackActive ?? Color.White)) e.Graphics.FillRectangle(b, rect);
                var icon = i == selectIndex ? Items[i].IconActive ?? Items[i].Icon : Items[i].Icon;
                if (icon != null) e.Graphics.DrawImage(icon, rect.X + 4, 4, Math.Max(1, rect.Width - 8), Height - 8);
                else TextRenderer.DrawText(e.Graphics, i == 0 ? "-" : i.ToString(), Font, rect, ForeColor);
                e.Graphics.DrawRectangle(Pens.DimGray, rect);
            }
        }
    }

    public class SelectItem
    {
        public SelectItem(object tag) { Tag = tag; Text = tag?.ToString(); }
        public SelectItem(string text, object tag) { Text = text; Tag = tag; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public override string ToString() => Text;
    }

    // 下拉框：点击列出 Items，选中后触发 SelectedValueChanged
    public class Dropdown : Button
    {
        public Dropdown() { TextAlign = ContentAlignment.MiddleLeft; }
        public BaseCollection Items { get; } = new BaseCollection();
        public float BorderWidth { get; set; }
        public bool DropDownArrow { get; set; }
        public int MaxCount { get; set; } = 4;
        public bool ShowArrow { get; set; }
        public Size DropDownPadding { get; set; }
        public event ObjectNEventHandler SelectedValueChanged;
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var items = Items.ToList();
            Popup.Show(this, PointToScreen(new Point(0, Height)), Width, items.Select(i => i.ToString()).ToArray(),
                i => SelectedValueChanged?.Invoke(this, new ObjectNEventArgs(items[i])), MaxCount);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ShowArrow) TextRenderer.DrawText(e.Graphics, "▾", Font, new Point(Width - 16, (Height - Font.Height) / 2), ForeColor);
        }
    }
}
