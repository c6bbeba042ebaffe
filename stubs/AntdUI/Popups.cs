// Stand-in for the AntdUI WinForms library: Modal, Drawer, ContextMenuStrip, Message and TooltipComponent
// with the members the program uses, written from its calls. Not the real library.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    // 弹出列表：一个无边框窗口，每项一个按钮，失去焦点即关闭
    internal class Popup : Form
    {
        public static Popup Show(Control owner, Point location, int width, string[] texts, Action<int> onPick, int maxCount = 0)
        {
            var popup = new Popup { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, AutoScroll = true };
            const int row = 30;
            for (int i = 0; i < texts.Length; i++)
            {
                int index = i;
                var btn = new Button { Text = texts[i], Location = new Point(0, i * row), Size = new Size(width - 18, row), TextAlign = ContentAlignment.MiddleLeft };
                btn.Click += (s, e) => { popup.Close(); onPick(index); };
                popup.Controls.Add(btn);
            }
            int shown = maxCount > 0 ? Math.Min(maxCount, texts.Length) : texts.Length;
            popup.Bounds = new Rectangle(location, new Size(width, Math.Max(row, shown * row)));
            popup.Deactivate += (s, e) => popup.Close();
            popup.Show(owner.FindForm());
            return popup;
        }
    }

    public class Modal
    {
        public class Config
        {
            public Config(Form form, string title, object content, TType icon = TType.None)
            {
                Form = form; Title = title; Content = content; Icon = icon;
            }
            public Form Form { get; }
            public string Title { get; }
            public object Content { get; }
            /// <summary>
            /// Icon is kept, but open never draws it. AntdUI's Modal shows a success, info, warning
            /// or error icon beside the title for the matching TType.
            /// </summary>
            public TType Icon { get; }
            public int Width { get; set; } = 416;
            public string OkText { get; set; } = "OK";
            public string CancelText { get; set; } = "Cancel";
            public Func<Config, bool> OnOk { get; set; }
        }

        // 对话框：OnOk 返回 false 时保持打开；按钮文字为 null 时不显示
        public static DialogResult open(Config config)
        {
            using (var form = new Form { Text = config.Title, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent })
            {
                var title = new Label { Text = config.Title, Font = new Font(form.Font.FontFamily, 12f, FontStyle.Bold), Location = new Point(12, 8), AutoSize = true };
                Control content = config.Content as Control;
                if (content == null)
                {
                    string text = config.Content?.ToString();
                    int height = TextRenderer.MeasureText(text, form.Font, new Size(config.Width - 30, 0), TextFormatFlags.WordBreak).Height;
                    content = new Label { Text = text, Size = new Size(config.Width - 30, height + 4) };
                }
                content.Location = new Point(12, 40);
                form.Controls.Add(title);
                form.Controls.Add(content);
                int y = content.Bottom + 12;
                int x = config.Width - 24;
                if (config.OkText != null)
                {
                    var ok = new Button { Text = config.OkText, Type = TTypeMini.Primary, Name = "btn_ok", Size = new Size(90, 32) };
                    x -= ok.Width; ok.Location = new Point(x, y); x -= 8;
                    ok.Click += (s, e) =>
                    {
                        if (config.OnOk == null || config.OnOk(config)) form.DialogResult = DialogResult.OK;
                    };
                    form.Controls.Add(ok);
                }
                if (config.CancelText != null)
                {
                    var cancel = new Button { Text = config.CancelText, Name = "btn_cancel", Size = new Size(90, 32) };
                    x -= cancel.Width; cancel.Location = new Point(x, y);
                    cancel.Click += (s, e) => form.DialogResult = DialogResult.Cancel;
                    form.Controls.Add(cancel);
                }
                form.ClientSize = new Size(config.Width, y + 44);
                return config.Form != null && !config.Form.IsDisposed ? form.ShowDialog(config.Form) : form.ShowDialog();
            }
        }
    }

    public class Drawer
    {
        // 抽屉：在窗体一侧显示控件，点击别处即关闭
        public static Form open(Form form, Control content, TAlignMini align = TAlignMini.Right)
        {
            var drawer = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, AutoScroll = true };
            content.Dock = DockStyle.Fill;
            drawer.Controls.Add(content);
            Rectangle area = form.RectangleToScreen(form.ClientRectangle);
            int width = content.Width + 20;
            drawer.Bounds = align == TAlignMini.Left ? new Rectangle(area.Left, area.Top, width, area.Height)
                : new Rectangle(area.Right - width, area.Top, width, area.Height);
            drawer.Deactivate += (s, e) => { if (Form.ActiveForm != null && Form.ActiveForm.Owner != drawer) drawer.Close(); };
            drawer.Show(form);
            return drawer;
        }
    }

    public interface IContextMenuStripItem { }

    public class ContextMenuStripItem : IContextMenuStripItem
    {
        public ContextMenuStripItem(string text) { Text = text; }
        public string Text { get; set; }
    }

    public class ContextMenuStrip
    {
        // 右键菜单：在鼠标处列出各项，点击后回调
        public static void open(Control control, Action<ContextMenuStripItem> call, IContextMenuStripItem[] items, int sleep = 0)
        {
            var list = Array.ConvertAll(items, i => (ContextMenuStripItem)i);
            Popup.Show(control, Cursor.Position, 140, Array.ConvertAll(list, i => i.Text), i => call(list[i]));
        }
    }

    public static class Message
    {
        public static void success(Form form, string text) => show(form, text, Colors.Of(TTypeMini.Success));
        public static void error(Form form, string text) => show(form, text, Colors.Of(TTypeMini.Error));
        public static void warn(Form form, string text) => show(form, text, Colors.Of(TTypeMini.Warn));

        // 提示条：显示在窗体顶部中间，三秒后自行消失
        static void show(Form form, string text, Color color)
        {
            if (form == null || form.IsDisposed) return;
            var note = new Label { Name = "antd_message", Text = text, AutoSize = true, BackColor = Color.White, ForeColor = color, BorderStyle = BorderStyle.FixedSingle, Padding = new Padding(8), UseCompatibleTextRendering = true };
            form.Controls.Add(note);
            note.Location = new Point((form.ClientSize.Width - note.PreferredWidth) / 2, 8);
            note.BringToFront();
            var timer = new Timer { Interval = 3000 };
            timer.Tick += (s, e) => { timer.Dispose(); note.Dispose(); };
            timer.Start();
        }
    }

    public class TooltipComponent : Component
    {
        readonly ToolTip tip = new ToolTip();
        public Font Font { get; set; }
        /// <summary>
        /// Font and ArrowAlign are only stored, so tips here are plain system tooltips in the
        /// system font. AntdUI draws its own tip with that font and an arrow on the chosen side.
        /// </summary>
        public TAlign ArrowAlign { get; set; }
        public void SetTip(Control control, string text) => tip.SetToolTip(control, text);
    }
}
