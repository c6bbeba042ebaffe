/*
 * Checks the editing side of the main window through Ui. It covers renaming and deleting saved
 * styles, chord-progression presets, instrument switches and the dice, and key, mode, sound font,
 * locks and tap tempo. It also covers saving a new style, clearing the cache on close and the
 * membership table. Each test that opens the window does so as member level 1 and checks both the
 * controls and the JSON files read back with Saved. Dialogs are answered by handlers registered
 * with Ui before the click that opens them.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnelin.Main;
using Alnelin.Main.lib;
using Alnelin.Model;
using Xunit;

namespace Alnelin.Tests
{
    using Common = Alnelin.Main.lib.Common;

    public class EditorTests : UiTest
    {
        /// <summary>
        /// Reads the file from disk, so asserts see what was written rather than the in-memory
        /// lists.
        /// </summary>
        static string Saved(string file) => File.ReadAllText(global_data.data_file(file));

        /// <summary>
        /// Adds a saved style under the first style and writes the whole style list. It gets one
        /// yueduan_info per section of a clone of that style, each with the progression 1---.
        /// </summary>
        static void SeedSavedStyle(string name)
        {
            var style = global_data.list_fengge[0];
            style.my_fengge.Add(new My_fengge { cn_name = name, en_name = name, Diaoshi = 1, Diaoxing = 0, Tempo = 90, Yueduan = "AB", Level_global = "1---", Sf_Id = "1", Is_Delete = "1", Is_auth = 1, Is_user_id = 7,
                Yueduan_Infos = style.Clone().Yueduan.Select(y => new yueduan_info { Yueqi = y.Yue_qi, level = "1---" }).ToList() });
            Common.save_fengge(global_data.list_fengge);
        }

        // 右键我的风格 → 重命名 / 删除，保存到风格文件
        [Fact]
        public void Saved_style_rename_and_delete()
        {
            // Seeding happens before the window opens, so the window reads the seeded style from
            // the style file.
            SeedSavedStyle("旧名");
            Ui.Run(() =>
            {
                var main = Ui.OpenMain("1");
                var menu = Ui.Find<AntdUI.Menu>(main, "menu_fengge");
                Ui.RightClick(menu);
                // The seeded style is the second entry under the first style; after deletion one
                // entry is left.
                menu.Select(menu.Items[0].Sub[1], true);
                // The name answer is registered before the menu click that opens the name dialog.
                Ui.WhenNameAsked("新名");
                Ui.ClickIn("重命名");
                Assert.Equal("新名", menu.Items[0].Sub[1].Text);
                Assert.Contains("新名", Saved("fengge.json"));

                Ui.RightClick(menu);
                menu.Select(menu.Items[0].Sub[1], true);
                Ui.ClickIn("删除");
                Assert.Single(menu.Items[0].Sub);
                Assert.DoesNotContain("新名", Saved("fengge.json"));
            });
        }

        // 选预设填入和弦进行；保存当前进行（空进行、空名称被拒）；右键删除自定义预设
        [Fact]
        public void Chord_presets_pick_save_and_delete()
        {
            Ui.Run(() =>
            {
                var main = Ui.OpenMain("1");
                var menu = Ui.Find<AntdUI.Menu>(main, "menu_jishus");
                var box = Ui.Find<AntdUI.Input>(main, "txt_jishu_globa");
                var save = Ui.Find<AntdUI.Button>(main, "btn_level_save");
                // With the progression box still empty, saving is refused with Message_level_none.
                save.PerformClick();
                Assert.True(Ui.HasText(main, Ui.Lang("Message_level_none")));

                // Picking the second built-in preset fills the global progression box, and a field
                // inside the second section then reads 6.
                menu.Select(menu.Items[0].Sub[1], true);
                Assert.Equal("Ⅰ---Ⅴ---Ⅵ---Ⅳ---", box.Text);
                Assert.Equal("6", ((AntdUI.Input)Ui.Section(main, 1).Controls[1].Controls[0].Controls[8].Controls[1]).Text);

                bool refused = false;
                // The first answer is an empty name. The handler records whether the dialog stayed
                // open with Message_shurumingcheng shown, then enters a name and confirms.
                Ui.WhenNameAsked("", f =>
                {
                    refused = f.Visible && Ui.HasText(main, Ui.Lang("Message_shurumingcheng"));
                    Ui.All(f).OfType<AntdUI.Input>().First().Text = "我的进行";
                    Ui.Click(f, "OK");
                });
                save.PerformClick();
                Assert.True(refused);
                var custom = menu.Items[1].Sub.Single();
                // Custom presets are listed under the second menu item as name:progression, while
                // levels.json stores the numerals as digits, 1---5---6---4---.
                Assert.Equal("我的进行:Ⅰ---Ⅴ---Ⅵ---Ⅳ---", custom.Text);
                Assert.Contains("1---5---6---4---", Saved("levels.json"));

                // Deleting asks for confirmation, and this handler accepts it.
                Ui.WhenText(Ui.Lang("Message_delete"), f => Ui.Click(f, "OK"));
                Ui.RightClick(menu);
                menu.Select(custom, true);
                Assert.Empty(menu.Items[1].Sub);
                Assert.DoesNotContain("我的进行", Saved("levels.json"));
            });
        }

        // 乐器开关选关或某个织体；骰子随机选织体
        [Fact]
        public void Instrument_switch_and_dice()
        {
            Ui.Run(() =>
            {
                var main = Ui.OpenMain("1");
                // Takes the first switch of the first section. A press near its left edge selects
                // index 0 (off) and one near its right edge selects index 2; the MouseEventArgs
                // arguments are button, clicks, x, y and delta.
                var piano = Ui.Switches(main, 0)[0];
                Ui.Raise(piano, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 5, 0));
                Assert.Equal(0, piano.SelectIndex);
                Ui.Raise(piano, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, piano.Width - 2, 5, 0));
                Assert.Equal(2, piano.SelectIndex);
                // The switch is turned off again before rolling, so the dice must turn it on:
                // afterwards every switch in the section sits on an index from 1 to its last,
                // never 0.
                Ui.Raise(piano, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 5, 0));
                ((AntdUI.Button)Ui.Section(main, 0).Controls[0].Controls[2]).PerformClick();
                Assert.All(Ui.Switches(main, 0), s => Assert.InRange(s.SelectIndex, 1, s.Items.Count - 1));
            });
        }

        // 调性、调式、音源下拉；锁定的速度在选风格时保留；点按节拍器得出 BPM
        [Fact]
        public void Key_mode_sound_font_locks_and_tap_tempo()
        {
            Ui.Run(() =>
            {
                var main = Ui.OpenMain("1");
                var key = Ui.Find<AntdUI.Dropdown>(main, "Drop_diaoxing");
                key.PerformClick();
                Ui.ClickIn("D");
                Assert.Equal("D", key.Text);
                // Choosing D sets the key Tag to 2, and natural minor sets the mode Tag to 2. The
                // sound font Tag is the string 1.
                Assert.Equal(2, key.Tag);
                var mode = Ui.Find<AntdUI.Dropdown>(main, "Drop_diaoshi");
                mode.PerformClick();
                Ui.ClickIn("自然小调");
                Assert.Equal(2, mode.Tag);
                var font = Ui.Find<AntdUI.Dropdown>(main, "Dropdown_sf");
                font.PerformClick();
                Ui.ClickIn("TimGM6mb");
                Assert.Equal("1", font.Tag);

                var tempo = Ui.Find<AntdUI.InputNumber>(main, "num_tempo");
                tempo.Value = 140;
                // Tempo and key are locked before the second style is chosen, so the section
                // sequence changes to AAB while 140 and D stay.
                Ui.Find<AntdUI.Button>(main, "btn_suoding_tempo").PerformClick();
                Ui.Find<AntdUI.Button>(main, "btn_suoding").PerformClick();
                var menu = Ui.Find<AntdUI.Menu>(main, "menu_fengge");
                menu.Select(menu.Items[1], true);
                Assert.Equal(140m, tempo.Value);
                Assert.Equal("D", key.Text);
                Assert.Equal("AAB", Ui.Find<AntdUI.Input>(main, "Lable_Yueduan").Text);

                Ui.Find<AntdUI.Button>(main, "btn_suoding_tempo").PerformClick();
                var tap = Ui.Find<AntdUI.Button>(main, "btn_jiepaiqi");
                // Three taps 500 ms apart give two intervals of 0.5 s, and 60 / 0.5 = 120 BPM. The
                // lower bound allows for click handling that lengthens the gap.
                for (int i = 0; i < 3; i++)
                {
                    tap.PerformClick();
                    if (i < 2) System.Threading.Thread.Sleep(500);
                }
                Assert.InRange(tempo.Value, 110m, 121m);
            });
        }

        // 保存我的风格（空名称、空进行、空乐段被拒），存入风格文件并列在其风格下
        [Fact]
        public void Save_my_style()
        {
            Ui.Run(() =>
            {
                var main = Ui.OpenMain("1");
                var save = Ui.Find<AntdUI.Button>(main, "btn_save_fengge");
                // Saving is refused first with no progression, then with an empty section
                // sequence, each time with its own message.
                save.PerformClick();
                Assert.True(Ui.HasText(main, Ui.Lang("Message_level_none")));
                var box = Ui.Find<AntdUI.Input>(main, "txt_jishu_globa");
                // Typing 6 enters one four-beat chord, which is stored as 6---.
                Ui.Type(box, '6');
                var sequence = Ui.Find<AntdUI.Input>(main, "Lable_Yueduan");
                sequence.Text = "";
                save.PerformClick();
                Assert.True(Ui.HasText(main, Ui.Lang("Message_yueduan_none")));
                sequence.Text = "BA";

                bool refused = false;
                // The empty first name must leave the dialog open; the handler then gives a name
                // and confirms.
                Ui.WhenNameAsked("", f =>
                {
                    refused = f.Visible;
                    Ui.All(f).OfType<AntdUI.Input>().First().Text = "晚会版";
                    Ui.Click(f, "OK");
                });
                save.PerformClick();
                Assert.True(refused);
                var menu = Ui.Find<AntdUI.Menu>(main, "menu_fengge");
                Assert.Equal("晚会版", menu.Items[0].Sub.Last().Text);
                // Afterwards the first style holds exactly one saved style, with one yueduan_info
                // for each section in the sequence BA.
                var saved = global_data.list_fengge[0].my_fengge.Single();
                Assert.Equal("BA", saved.Yueduan);
                Assert.Equal("6---", saved.Level_global);
                Assert.Equal(2, saved.Yueduan_Infos.Count);
                Assert.Contains("晚会版", Saved("fengge.json"));
            });
        }

        // 关闭主窗口清空缓存目录
        [Fact]
        public void Closing_empties_the_cache()
        {
            Ui.Run(() =>
            {
                // A leftover file and an empty subfolder must both be removed on close.
                string cache = Path.Combine(Ui.Dir, "Cache");
                File.WriteAllText(Path.Combine(cache, "left.mid"), "x");
                Directory.CreateDirectory(Path.Combine(cache, "stems"));
                Ui.OpenMain("1").Close();
                Assert.Empty(Directory.GetFileSystemEntries(cache));
            });
        }

        // 会员权限表：免费会员只有 Audio_OUT，2、3 级有全部
        [Fact]
        public void Membership_table()
        {
            var keys = new[] { "Audio_OUT", "WAV_OUT", "Mid_OUT", "Yingui_OUT", "Dan_Mid_OUT", "Dan_Yingui_OUT", "upload_sf" };
            // Where keeps the key order, so this check fails on an extra grant as well as on a
            // missing one. Level 0 gets no Audio_OUT either.
            Assert.Equal(new[] { "Audio_OUT" }, keys.Where(k => Common.get_auth("1", k)));
            Assert.All(keys, k => Assert.True(Common.get_auth("2", k) && Common.get_auth("3", k)));
            Assert.False(Common.get_auth("0", "Audio_OUT"));
        }
    }
}
