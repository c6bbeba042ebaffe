/*
 * Checks the MIDI the engine writes, read back with NAudio. It drags the song play button, a
 * section button or an instrument switch out of the main window, and calls
 * Bianqu_BLL.Shengcheng_Midi directly for the minor-mode rules. Notes and End pull the note-ons of
 * the track with a given program and the file's last tick. MainInD gives the member drag tests the
 * same four-chord progression in D. Output files are found by pattern in mid_output or Cache.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnelin.BLL;
using Alnelin.Main.lib;
using Alnelin.Model;
using NAudio.Midi;
using Xunit;

namespace Alnelin.Tests
{
    public class EngineTests : UiTest
    {
        /// <summary>
        /// Picks the first track whose patch change sets this program on a channel other than 10;
        /// NAudio numbers channels from 1, and 10 is General MIDI drums. It then keeps note-ons
        /// with velocity above 0, since velocity 0 acts as a note-off.
        /// </summary>
        static List<NoteOnEvent> Notes(MidiFile midi, int program) =>
            Enumerable.Range(0, midi.Tracks).Select(t => midi.Events[t])
                .First(t => t.OfType<PatchChangeEvent>().Any(p => p.Patch == program && p.Channel != 10))
                .OfType<NoteOnEvent>().Where(n => n.Velocity > 0).ToList();

        /// <summary>
        /// The latest event time over all tracks, normally an end-of-track marker, which gives the
        /// song length in ticks.
        /// </summary>
        static long End(MidiFile midi) => Enumerable.Range(0, midi.Tracks).Max(t => midi.Events[t].Last().AbsoluteTime);

        // 在 D 大调输入 Ⅰ-Ⅴ-Ⅵ-Ⅳ（每个 4 拍）
        static Form MainInD(string gid)
        {
            var main = Ui.OpenMain(gid);
            var key = Ui.Find<AntdUI.Dropdown>(main, "Drop_diaoxing");
            key.PerformClick();
            Ui.ClickIn("D");
            var box = Ui.Find<AntdUI.Input>(main, "txt_jishu_globa");
            foreach (char c in "1564") Ui.Type(box, c);
            return main;
        }

        // 拖出播放按钮得到整首 midi（会员 Mid_OUT；免费会员被拒）：每个和弦的音移到 D、A、B、G，速度与音色已设，长度为和弦总长
        [Fact]
        public void Dragging_the_play_button_gives_the_whole_song()
        {
            Ui.Run(() =>
            {
                var free = Ui.OpenMain("1");
                // Level 1 lacks Mid_OUT, so the drag is refused and nothing is written.
                Ui.DragOut(free, Ui.Find<AntdUI.Button>(free, "btn_play_global"), false);
                Assert.True(Ui.HasText(free, Ui.Lang("aunth_buzu")));
                Assert.Empty(Ui.Files("mid_output", "*.mid"));
                free.Dispose();

                var main = MainInD("2");
                Ui.DragOut(main, Ui.Find<AntdUI.Button>(main, "btn_play_global"));
                var midi = new MidiFile(Ui.Files("mid_output", "*.mid").Single(), false);
                // At 480 ticks a beat, two sections of four 4-beat chords end at 2 × 16 × 480 =
                // 15360 ticks.
                Assert.Equal(480, midi.DeltaTicksPerQuarterNote);
                Assert.Equal(90, (int)midi.Events[0].OfType<TempoEvent>().Single().Tempo);
                Assert.Equal(2 * 16 * 480, End(midi));
                var bass = Notes(midi, 33);
                // Bass (program 33) on each chord's first tick plays 38, 45, 47 and 43: D, A, B
                // and G, the roots of I, V, vi and IV in D, twice over.
                Assert.Equal(new[] { 38, 45, 47, 43, 38, 45, 47, 43 }, Enumerable.Range(0, 8).Select(i => bass.First(n => n.AbsoluteTime == i * 4 * 480).NoteNumber));
                // Piano (program 0) opens on 62, 66 and 69, a D major triad.
                Assert.Equal(new[] { 62, 66, 69 }, Notes(midi, 0).Where(n => n.AbsoluteTime == 0).Select(n => n.NoteNumber).OrderBy(n => n));
                Assert.Contains(Enumerable.Range(0, midi.Tracks), t => midi.Events[t].OfType<NoteOnEvent>().Any(n => n.Channel == 10));
                // Strings (program 48) play only in the first 16 beats and steel guitar (25) only
                // from beat 16 on.
                Assert.True(Notes(midi, 48).All(n => n.AbsoluteTime < 16 * 480) && Notes(midi, 25).All(n => n.AbsoluteTime >= 16 * 480));
            });
        }

        // 拖出乐段名按钮得到该乐段的 midi；拖出乐器开关得到该织体的 midi（多声部织体每个声部一个文件）
        [Fact]
        public void Dragging_a_section_or_an_instrument_switch()
        {
            Ui.Run(() =>
            {
                var main = MainInD("2");
                // The fourth header control of the second section. Dragging it writes B_*.mid to
                // Cache: one 16-beat section with the bass on A (45) at beat 4, the V chord.
                Ui.DragOut(main, Ui.Section(main, 1).Controls[0].Controls[3]);
                var section = Ui.Files("Cache", "B_*.mid").Single();
                var midi = new MidiFile(section, false);
                Assert.Equal(16 * 480, End(midi));
                Assert.Equal(45, Notes(midi, 33).First(n => n.AbsoluteTime == 4 * 480).NoteNumber);

                var piano = (AntdUI.Segmented)Ui.Section(main, 0).Controls[1].Controls[1].Controls[0];
                // Dragging from the switch's right edge both selects index 2 and exports that
                // texture, which has two parts and so two files.
                Ui.DragOut(main, piano, true, piano.Width - 2);
                Assert.Equal(2, piano.SelectIndex);
                var parts = Ui.Files("Cache", "Acoustic_Grand_Piano_*.mid");
                Assert.Equal(2, parts.Length);
                var left = new MidiFile(parts.Single(p => Path.GetFileName(p).StartsWith("Acoustic_Grand_Piano_1_")), false);
                Assert.Equal(new[] { 50, 57 }, left.Events.SelectMany(t => t).OfType<NoteOnEvent>().Where(n => n.AbsoluteTime == 0 && n.Velocity > 0).Select(n => n.NoteNumber).OrderBy(n => n));
                Assert.Equal(new[] { 57, 64 }, left.Events.SelectMany(t => t).OfType<NoteOnEvent>().Where(n => n.AbsoluteTime == 4 * 480 && n.Velocity > 0).Select(n => n.NoteNumber).OrderBy(n => n));
            });
        }

        // 规则：小调的 ii 级（音阶音按级移动，其他音按根音音程移动），鼓不动；织体按自己的分辨率换算
        [Fact]
        public void Minor_second_degree_chromatic_notes_and_drums()
        {
            // Calls the engine directly with the second style, one 8-beat chord of id 2, and the
            // first instrument's selection set to 2.
            string folder = Path.Combine(Ui.Dir, "Data", "midi");
            var style = global_data.list_fengge[1].Clone();
            var yueqi = style.Yueduan[0].Yue_qi;
            yueqi[0].Select_vlaue = 2;
            var chords = new List<Jishu_model> { new Jishu_model { Id = 2, Name = "2", Jiepai = new Jiepai_model("2", 8 * 480) } };
            string file = new Bianqu_BLL().Shengcheng_Midi(2, 9, new Dictionary<string, List<Jishu_model>> { { "0", chords } },
                new Dictionary<string, List<yue_qi>> { { "0", yueqi } }, folder, Path.Combine(Ui.Dir, "Cache"), 120, "rules");
            var midi = new MidiFile(file, false);
            Assert.Equal(8 * 480, End(midi));
            // The file has five tracks; the first is skipped, and each of the other four carries
            // notes.
            var riff = Enumerable.Range(1, midi.Tracks - 1).Select(t => midi.Events[t].OfType<NoteOnEvent>().Where(n => n.Velocity > 0).ToList()).ToList();
            Assert.Equal(4, riff.Count);
            Assert.Equal(new[] { 59, 59, 62, 59 }, riff[0].Take(4).Select(n => n.NoteNumber));
            Assert.Equal(new[] { 71, 77 }, riff[1].Where(n => n.AbsoluteTime == 0).Select(n => n.NoteNumber).OrderBy(n => n));
            var drums = riff.Single(t => t.All(n => n.Channel == 10));
            // Drums on channel 10 give kick 36 and closed hi-hat 42 at tick 0, and snare 38 at
            // tick 480, one beat in.
            Assert.Equal(new[] { 36, 42 }, drums.Where(n => n.AbsoluteTime == 0).Select(n => n.NoteNumber).OrderBy(n => n));
            Assert.Contains(drums, n => n.AbsoluteTime == 480 && n.NoteNumber == 38);
        }
    }
}
