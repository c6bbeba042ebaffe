using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Alnelin.Main.lib;
using Alnelin.Model;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alnelin.Tests
{
    using Common = Alnelin.Main.lib.Common;

    /// <summary>
    /// 窗体都在同一个界面线程上创建和操作；模态框打开时由计时器在其消息循环中处理
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// All form work goes through this queue to one thread, since WinForms controls must be
        /// used on the thread that created them.
        /// </summary>
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        public static string Dir = Application.StartupPath;

        static Ui()
        {
            // A background thread, so a hung action does not keep the test process alive.
            var thread = new Thread(() => { foreach (var action in queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            // WinForms needs STA for drag and drop and its COM-based parts.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Exception error = null;
            var done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                try { result = func(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            // After the 2-minute timeout the action may still be running, and later Runs queue
            // behind it.
            if (!done.Wait(120000)) throw new TimeoutException("the window didn't answer");
            // Rethrowing this way keeps the original stack, so xunit reports the failing assertion
            // itself.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        public static void Run(Action action) => Run(() => { action(); return 0; });

        /// <summary>
        /// 在界面线程上处理消息，直到条件成立
        /// </summary>
        public static bool Pump(Func<bool> until, int ms = 15000)
        {
            var clock = Stopwatch.StartNew();
            // Pump(() => false, ms) is a fixed wait of ms that returns false.
            while (!until())
            {
                if (clock.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// 下一个满足条件的新窗口出现时（包括模态框、消息框）对它执行 act
        /// </summary>
        public static void When(Func<Form, bool> match, Action<Form> act)
        {
            // Forms already open are ignored, so only a form that appears later can match.
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A WinForms Timer ticks on the UI thread, including inside a modal dialog's or
            // message box's own loop.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            var clock = Stopwatch.StartNew();
            long done = -1;
            timer.Tick += (s, e) =>
            {
                // 处理完后再走几拍：模态循环要再收到一条消息才会发现对话框已关闭
                if (done >= 0)
                {
                    if (clock.ElapsedMilliseconds - done > 300) { timer.Stop(); timer.Dispose(); }
                    return;
                }
                // LastOrDefault takes the most recently opened match.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => !known.Contains(f) && f.Visible && match(f));
                // After 30 s with no match the watcher stops without calling act, so the test's
                // own assertions must detect the absence.
                if (form == null && clock.ElapsedMilliseconds < 30000) return;
                done = clock.ElapsedMilliseconds;
                if (form != null) act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// 关掉下一个消息框
        /// </summary>
        public static void WhenMessageBox(Action shown = null) => When(f => f.GetType().Name == "MessageBoxForm", box =>
        {
            shown?.Invoke();
            box.Close();
        });

        public static void WhenText(string text, Action<Form> act) => When(f => HasText(f, text), act);

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var d in All(c)) yield return d;
            }
        }

        /// <summary>
        /// Exact match on any descendant's Text.
        /// </summary>
        public static bool HasText(Control root, string text) => All(root).Any(c => c.Text == text);

        /// <summary>
        /// 主窗口的第 i 个乐段面板和它的乐器开关
        /// </summary>
        public static Control Section(Form main, int i) => Find<AntdUI.In.FlowLayoutPanel>(main, "Flowpanel_Main").Controls[i];
        /// <summary>
        /// Relies on the layout: Controls[1].Controls[1] of a section holds its instrument
        /// switches.
        /// </summary>
        public static List<AntdUI.Segmented> Switches(Form main, int i) => Section(main, i).Controls[1].Controls[1].Controls.Cast<AntdUI.Segmented>().ToList();

        /// <summary>
        /// Searches all descendants. A missing name throws IndexOutOfRangeException.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];

        /// <summary>
        /// 点击任一打开窗口（弹出列表、抽屉）中文字为 text 的按钮
        /// </summary>
        public static void ClickIn(string text) =>
            Click(Application.OpenForms.Cast<Form>().Last(f => All(f).OfType<System.Windows.Forms.Button>().Any(b => b.Text == text)), text);

        public static void Click(Form form, string text) => All(form).OfType<System.Windows.Forms.Button>().First(b => b.Text == text).PerformClick();

        /// <summary>
        /// 触发控件受保护的 OnXxx 方法（键盘、鼠标、拖放事件）
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            // Matched on the exact runtime type of args.
            var m = control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null);
            m.Invoke(control, new object[] { args });
        }

        public static void Type(AntdUI.Input input, char c)
        {
            Raise(input, "OnKeyPress", new KeyPressEventArgs(c));
            // Digits map to Keys.D0-D9 ('5' → Keys.D5) and '\b' maps to Back. Other characters
            // give unrelated keys.
            Raise(input, "OnKeyUp", new KeyEventArgs(c == '\b' ? Keys.Back : Keys.D0 + (c - '0')));
        }

        /// <summary>
        /// 在名称输入框对话框中填入 name 并确定
        /// </summary>
        public static void WhenNameAsked(string name, Action<Form> after = null) => WhenText(Lang("Message_shurumingcheng"), f =>
        {
            All(f).OfType<AntdUI.Input>().First().Text = name;
            Click(f, "OK");
            after?.Invoke(f);
        });

        /// <summary>
        /// 按下并拖出窗口；开始拖放后由 xdotool 在窗口内松开鼠标结束拖放
        /// </summary>
        public static void DragOut(Form main, Control control, bool release = true, int x = 2)
        {
            // The release point is centred, 8 px above the bottom edge of main's client area.
            var spot = main.PointToScreen(new System.Drawing.Point(main.ClientSize.Width / 2, main.ClientSize.Height - 8));
            if (release)
                new Thread(() =>
                {
                    // The drag loop blocks the UI thread, so the release must come from another
                    // thread, 2 s later, once dragging has started.
                    Thread.Sleep(2000);
                    Process.Start("xdotool", string.Format("mousemove {0} {1} mousedown 1 mouseup 1", spot.X, spot.Y)).WaitForExit();
                }) { IsBackground = true }.Start();
            Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, 2, 0));
            // x = -5000 lies far outside the control, so the move counts as dragging out.
            Raise(control, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, -5000, 2, 0));
        }

        public static void RightClick(Control control)
        {
            Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 0, -1000, 0));
        }

        /// <summary>
        /// Always reads the Chinese table, which the default config uses. The English test uses
        /// literal text instead.
        /// </summary>
        public static string Lang(string key) => global_data.Lang["cn"][key];

        /// <summary>
        /// 每个测试前：关闭窗口，恢复数据文件、配置和输出目录
        /// </summary>
        public static void Reset()
        {
            Run(() =>
            {
                // Copied to a list because disposing a form removes it from OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                string pristine = Path.Combine(Dir, "pristine");
                // This is the running process's config file. Refreshing drops the cached
                // appSettings so the restored values are read.
                File.Copy(Path.Combine(pristine, "App.config"), Path.Combine(Dir, "xunit.console.exe.config"), true);
                ConfigurationManager.RefreshSection("appSettings");
                foreach (var file in Directory.GetFiles(pristine, "*.json"))
                    File.Copy(file, global_data.data_file(Path.GetFileName(file)), true);
                // Everything except the bundled TimGM6mb.sf2 is deleted.
                foreach (var file in Directory.GetFiles(Path.Combine(Dir, "fluidsynth", "sf2")).Where(f => !f.EndsWith("TimGM6mb.sf2")))
                    File.Delete(file);
                foreach (var folder in new[] { "mid_output", "audio_output" })
                    if (Directory.Exists(Path.Combine(Dir, folder))) Directory.Delete(Path.Combine(Dir, folder), true);
                Common.CleanupFiles(Path.Combine(Dir, "Cache"));
                global_data.list_fengge = load<List<Fengge_model>>("fengge.json");
                global_data.list_leves = load<List<Levels_model>>("levels.json");
                global_data.list_sf = load<List<Sf_model>>("sf.json");
                // A fresh User_Info means nobody is signed in (id 0).
                global_data.user_info = new User_Info();
                // 两次保存保证内存中的配置按恢复后的文件重新载入
                Common.save_config_AppSettings("shuoming", "0");
                Common.save_config_AppSettings("shuoming", "1");
            });
        }

        static T load<T>(string name) => JsonConvert.DeserializeObject<T>(File.ReadAllText(global_data.data_file(name)));

        /// <summary>
        /// 以某会员等级登录后打开主窗口（跳过登录窗口）
        /// </summary>
        public static Main.Main OpenMain(string gid)
        {
            // gid "1" is labelled 免费会员 and any other value 会员.
            global_data.user_info = new User_Info { id = 7, nickname = "Tester", gid = gid, gname = gid == "1" ? "免费会员" : "会员" };
            var main = new Main.Main();
            main.Show();
            Pump(() => false, 300);
            return main;
        }

        public static string[] Files(string folder, string pattern) =>
            Directory.Exists(Path.Combine(Dir, folder)) ? Directory.GetFiles(Path.Combine(Dir, folder), pattern, SearchOption.AllDirectories) : new string[0];
    }

    public abstract class UiTest : IDisposable
    {
        /// <summary>
        /// Reset runs before and after each test. Parallel runs are disabled because all tests
        /// share the one UI thread, the config and the data files.
        /// </summary>
        protected UiTest() { Ui.Reset(); }
        public void Dispose() { Ui.Reset(); }
    }
}
