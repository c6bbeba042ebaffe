using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnelin.Main.lib;
using Alnelin.Model;
using Xunit;

namespace Alnelin.Tests
{
    using Common = Alnelin.Main.lib.Common;

    public class SettingsTests : UiTest
    {
        /// <summary>
        /// Builds a file drop holding the single path and calls the menu's protected OnDragDrop.
        /// </summary>
        static void Drop(Control menu, string file) =>
            Ui.Raise(menu, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

        // 设置抽屉：语言（保存并提示重启）、音频设备（保存）、拖入 .sf2 入库（会员权限；非 .sf2 或已有的被拒）、右键删除
        [Fact]
        public void Settings_drawer()
        {
            // The font is a copy of the bundled TimGM6mb.sf2, so it is a real .sf2. Overwriting
            // lets reruns reuse the folder.
            string dir = Path.Combine(Path.GetTempPath(), "sf_drop");
            Directory.CreateDirectory(dir);
            string font = Path.Combine(dir, "MyFont.sf2"), text = Path.Combine(dir, "notes.txt");
            File.Copy(Path.Combine(Ui.Dir, "fluidsynth", "sf2", "TimGM6mb.sf2"), font, true);
            File.WriteAllText(text, "not a sound font");
            Ui.Run(() =>
            {
                var main = Ui.OpenMain("2");
                Ui.Find<AntdUI.Button>(main, "btn_setting").PerformClick();
                // The drawer is the last open form showing the language name 简体中文.
                var drawer = Application.OpenForms.Cast<Form>().Last(f => Ui.HasText(f, "简体中文"));
                var dropdowns = Ui.All(drawer).OfType<AntdUI.Dropdown>().ToList();

                // dropdowns[1] picks the audio device and dropdowns[0] the language, which is
                // changed last.
                dropdowns[1].PerformClick();
                Ui.ClickIn("Stand-in sound card (no output)");
                Assert.Equal("0", ConfigurationManager.AppSettings["audio_device"]);

                var menu = Ui.All(drawer).OfType<AntdUI.Menu>().Single();
                // gid "1" lacks the membership needed for adding a font; gid "2" has it.
                global_data.user_info.gid = "1";
                Drop(menu, font);
                Assert.True(Ui.HasText(main, Ui.Lang("aunth_buzu")));
                global_data.user_info.gid = "2";
                Drop(menu, text);
                // The refusal reads as the file name without extension, two spaces, then the
                // message.
                Assert.True(Ui.HasText(main, "notes  " + Ui.Lang("sf_uplode_erro")));
                Drop(menu, font);
                string added = Path.Combine(Ui.Dir, "fluidsynth", "sf2", "MyFont.sf2");
                Assert.True(File.Exists(added));
                Assert.Contains("MyFont", File.ReadAllText(global_data.data_file("sf.json")));
                Assert.Contains(Ui.Find<AntdUI.Dropdown>(main, "Dropdown_sf").Items, i => i.ToString() == "MyFont");
                // Dropping the same font again is refused, and the list stays at 2 entries.
                Drop(menu, font);
                Assert.True(Ui.HasText(main, "MyFont  " + Ui.Lang("sf_uplode_erro")));
                Assert.Equal(2, global_data.list_sf.Count);

                Ui.RightClick(menu);
                // The last item is the font added above.
                menu.Select(menu.Items.Last(), true);
                Ui.ClickIn("删除");
                Assert.False(File.Exists(added));
                Assert.DoesNotContain("MyFont", File.ReadAllText(global_data.data_file("sf.json")));
                Assert.DoesNotContain(menu.Items, i => i.Text == "MyFont");

                // Language goes last because it asks for a restart. Cancel skips the restart, but
                // "en" is still saved.
                bool restart = false;
                Ui.WhenText(Ui.Lang("Message_is_reload"), f => { restart = true; Ui.Click(f, Ui.Lang("CancelText")); });
                dropdowns[0].PerformClick();
                Ui.ClickIn("English");
                Assert.True(restart);
                Assert.Equal("en", ConfigurationManager.AppSettings["Lang"]);
            });
        }

        // 英文界面：右键英文名与中文名不同的内置音源，不提供删除
        [Fact]
        public void English_right_click_on_a_built_in_sound_font()
        {
            Ui.Run(() =>
            {
                // A built-in entry (sf_type 0) whose English and Chinese names differ.
                // Right-clicking it must offer no Delete.
                global_data.list_sf.Add(new Sf_model { Id = "2", cn_name = "内置", en_name = "Built-in", sf_file = "\\fluidsynth\\sf2\\TimGM6mb.sf2", sf_type = 0 });
                // Saved before Main opens, so the drawer shows English and is found by "Language".
                Common.save_config_AppSettings("Lang", "en");
                var main = Ui.OpenMain("2");
                Ui.Find<AntdUI.Button>(main, "btn_setting").PerformClick();
                var drawer = Application.OpenForms.Cast<Form>().Last(f => Ui.HasText(f, "Language"));
                var menu = Ui.All(drawer).OfType<AntdUI.Menu>().Single();
                Ui.RightClick(menu);
                menu.Select(menu.Items.Last(), true);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => Ui.HasText(f, "Delete"));
                Assert.Equal(2, global_data.list_sf.Count);
            });
        }
    }
}
