using System;
using System.Collections.Generic;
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

    public class MainTests : UiTest
    {
        /// <summary>
        /// This relies on the panel layout: section → Controls[1] → Controls[0] → each child's
        /// Controls[1] is a chord slot. Reordering the controls breaks it.
        /// </summary>
        static List<AntdUI.Input> Slots(Form main, int i) => Ui.Section(main, i).Controls[1].Controls[0].Controls.Cast<Control>().Select(p => (AntdUI.Input)p.Controls[1]).ToList();
        static int Sections(Form main) => Ui.Find<AntdUI.In.FlowLayoutPanel>(main, "Flowpanel_Main").Controls.Count;
        static AntdUI.Button SectionButton(Form main, string name) => Ui.Find<AntdUI.FlowPanel>(main, "fPanel_yueduans").Controls.Cast<AntdUI.Button>().First(b => b.Text == name);

        // 无人登录时主窗口先打开登录窗口；登录后显示用户名、会员和今日剩余次数
        [Fact]
        public void Start_signs_in_and_shows_the_user()
        {
            Ui.Run(() =>
            {
                // Registered before Main is created, because Reset signs everyone out and Main
                // then opens Login itself.
                Ui.When(f => f is Login, login =>
                {
                    Ui.Find<AntdUI.Tabs>(login, "tabs1").SelectedIndex = 1;
                    Ui.Find<AntdUI.Input>(login, "input_email").Text = "me@example.com";
                    Ui.Find<AntdUI.Input>(login, "input_password").Text = "secret";
                    Ui.Find<AntdUI.Button>(login, "Btn_Login").PerformClick();
                });
                var main = new Main.Main();
                main.Show();
                // Fixed 300 ms wait so the form finishes loading.
                Ui.Pump(() => false, 300);
                Assert.Equal("User" + global_data.user_info.id, Ui.Find<AntdUI.Label>(main, "labl_username").Text);
                Assert.StartsWith("免费会员", Ui.Find<AntdUI.Label>(main, "lbl_hy").Text);
                Assert.Equal("50", Ui.Find<AntdUI.Label>(main, "label_day_cs").Text);
                Assert.Equal(2, Sections(main));
            });
        }

        // 每日次数：同一天沿用保存的次数，换了一天重新给 50 次
        [Fact]
        public void Daily_count_carries_over_only_within_the_day()
        {
            Ui.Run(() =>
            {
                string today = DateTime.Now.ToString("yyyy-MM-dd");
                // Stored as "yyyy-MM-dd|count"; "today|7" shows 7.
                Common.save_Day_shengcheng_num(today + "|7");
                Assert.Equal("7", Ui.Find<AntdUI.Label>(Ui.OpenMain("1"), "label_day_cs").Text);
                // A date from yesterday resets the count to 50, and "today|50" is written back.
                Common.save_Day_shengcheng_num(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + "|3");
                Assert.Equal("50", Ui.Find<AntdUI.Label>(Ui.OpenMain("1"), "label_day_cs").Text);
                Assert.Equal(today + "|50", ConfigurationManager.AppSettings["Day_shengcheng_num"]);
            });
        }

        // 选风格载入乐段按钮、速度、乐段序列和乐段面板；选我的风格恢复保存的一切
        [Fact]
        public void Picking_a_style_loads_it_and_a_saved_style_restores_it()
        {
            // The final assertions expect this style's own switches back at index 1, so the
            // changes made below must not reach style itself.
            var style = global_data.list_fengge[0];
            // Infos are listed B then A to match the sequence "BA". Each level string has 16
            // characters, one per slot.
            var infos = new[] { "B", "A" }.Select(n => new yueduan_info
            {
                Yueqi = style.Clone().Yueduan.First(y => y.Name == n).Yue_qi.Select(q => { q.Select_vlaue = 2; return q; }).ToList(),
                level = "6---4-----------",
            }).ToList();
            // Expected display: Diaoxing 9 shows "A", Diaoshi 2 shows 自然小调, and Level_global
            // "6---4---" shows "Ⅵ---Ⅳ---".
            style.my_fengge.Add(new My_fengge { cn_name = "我的", en_name = "Mine", Diaoshi = 2, Diaoxing = 9, Tempo = 77, Yueduan = "BA", Level_global = "6---4---", Sf_Id = "1", Is_Delete = "1", Is_auth = 1, Is_user_id = 7, Yueduan_Infos = infos });
            Ui.Run(() =>
            {
                var main = Ui.OpenMain("1");
                var menu = Ui.Find<AntdUI.Menu>(main, "menu_fengge");
                menu.Select(menu.Items[1], true);
                Assert.Equal("AAB", Ui.Find<AntdUI.Input>(main, "Lable_Yueduan").Text);
                Assert.Equal(3, Sections(main));
                Assert.Equal(2, Ui.Find<AntdUI.FlowPanel>(main, "fPanel_yueduans").Controls.Count);
                Assert.Equal(128m, Ui.Find<AntdUI.InputNumber>(main, "num_tempo").Value);
                Assert.Equal(16, Slots(main, 0).Count);
                Assert.Equal(3, Ui.Switches(main, 0).Count);

                // Sub[1] is the saved entry added above. Its values replace those of the style.
                menu.Select(menu.Items[0].Sub[1], true);
                Assert.Equal("BA", Ui.Find<AntdUI.Input>(main, "Lable_Yueduan").Text);
                Assert.Equal(77m, Ui.Find<AntdUI.InputNumber>(main, "num_tempo").Value);
                Assert.Equal("A", Ui.Find<AntdUI.Dropdown>(main, "Drop_diaoxing").Text);
                Assert.Equal("自然小调", Ui.Find<AntdUI.Dropdown>(main, "Drop_diaoshi").Text);
                Assert.Equal("Ⅵ---Ⅳ---", Ui.Find<AntdUI.Input>(main, "txt_jishu_globa").Text);
                Assert.All(Ui.Switches(main, 0), s => Assert.Equal(2, s.SelectIndex));
                // Level "6---4-----------" puts 6 in slot 0 and 4 in slot 4 of every section.
                Assert.Equal("6", Slots(main, 0)[0].Text);
                Assert.Equal("4", Slots(main, 1)[4].Text);

                // 我的风格不改动风格本身：再选风格时乐器恢复风格的默认选择
                menu.Select(menu.Items[0], true);
                // Index 1 is the style's default. Index 2 existed only in the saved infos.
                Assert.All(Ui.Switches(main, 0), s => Assert.Equal(1, s.SelectIndex));
            });
        }

        // 乐段按钮追加乐段（免费会员最多 4 个），← 删除最后一个
        [Fact]
        public void Section_sequence_grows_to_the_free_limit_and_shrinks()
        {
            Ui.Run(() =>
            {
                var main = Ui.OpenMain("1");
                var sequence = Ui.Find<AntdUI.Input>(main, "Lable_Yueduan");
                // The sequence starts as "AB", so adding B and then A gives "ABBA".
                SectionButton(main, "B").PerformClick();
                SectionButton(main, "A").PerformClick();
                Assert.Equal("ABBA", sequence.Text);
                Assert.Equal(4, Sections(main));
                // A fifth section goes past the free limit of 4. The text stays unchanged and the
                // shortage message appears.
                SectionButton(main, "A").PerformClick();
                Assert.Equal("ABBA", sequence.Text);
                Assert.True(Ui.HasText(main, Ui.Lang("aunth_buzu")));
                Ui.Find<AntdUI.Button>(main, "btn_level_del").PerformClick();
                Assert.Equal("ABB", sequence.Text);
                Assert.Equal(3, Sections(main));
                // Section names end in "_" plus their letter. After the deletion, index 2 is the
                // remaining B.
                Assert.EndsWith("_B", Ui.Section(main, 2).Name);
            });
        }

        // 数字 1-7 变成 Ⅰ-Ⅶ 并按节拍补 '-'，填进每个乐段的和弦格；其他键被拒；和弦格只收 1-7
        [Fact]
        public void Chord_progression_typing()
        {
            Ui.Run(() =>
            {
                var main = Ui.OpenMain("1");
                var box = Ui.Find<AntdUI.Input>(main, "txt_jishu_globa");
                Ui.Type(box, '1');
                Ui.Type(box, '5');
                // At the default beat each digit becomes a numeral plus three '-', so "15" gives 8
                // characters and fills slots 0 and 4.
                Assert.Equal("Ⅰ---Ⅴ---", box.Text);
                foreach (int i in new[] { 0, 1 })
                {
                    Assert.Equal("1", Slots(main, i)[0].Text);
                    Assert.Equal("", Slots(main, i)[1].Text);
                    Assert.Equal("5", Slots(main, i)[4].Text);
                }
                Assert.Equal("Ⅴ", Ui.Find<AntdUI.Label>(main, "jishu_label_0_A_4").Text);

                // At this beat a digit adds only its numeral, with no '-'.
                Ui.Find<RadioButton>(main, "Radio_jiepai_1").PerformClick();
                Ui.Type(box, '6');
                Assert.Equal("Ⅰ---Ⅴ---Ⅵ", box.Text);

                int refused = 0;
                // A refused key shows a message box. This watcher counts it and closes it.
                Ui.WhenMessageBox(() => refused++);
                Ui.Raise(box, "OnKeyPress", new KeyPressEventArgs('a'));
                Assert.Equal(1, refused);
                Assert.Equal("Ⅰ---Ⅴ---Ⅵ", box.Text);

                Ui.WhenMessageBox(() => refused++);
                // 9 is outside 1-7, so it is refused and the slot is cleared.
                Slots(main, 0)[2].Text = "9";
                Assert.Equal(2, refused);
                Assert.Equal("", Slots(main, 0)[2].Text);
                Slots(main, 0)[2].Text = "2";
                // Labels are named by section, letter and slot: 0_A_2 is slot 2 of the first
                // section.
                Assert.Equal("Ⅱ", Ui.Find<AntdUI.Label>(main, "jishu_label_0_A_2").Text);
            });
        }
    }
}
