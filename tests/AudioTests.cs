/*
 * Drives the main window through Ui to check audio export and playback. It covers export by
 * membership level, with the daily count going down and a refusal at zero, and stem export. It
 * also covers section and song playback, with the beat cells lighting up in turn. WavSeconds
 * assumes 16-bit stereo at 44100 Hz after a 44-byte header.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnelin.Main.lib;
using NAudio.Midi;
using Xunit;

namespace Alnelin.Tests
{
    using Common = Alnelin.Main.lib.Common;

    public class AudioTests : UiTest
    {
        /// <summary>
        /// Matches the date part of the Day_shengcheng_num setting, which is stored as date|count.
        /// </summary>
        static string Today => DateTime.Now.ToString("yyyy-MM-dd");

        // WAV 的时长（秒），并检查里面有声音
        static double WavSeconds(string file)
        {
            // With a plain 44-byte header, one second is 44100 Hz × 2 channels × 2 bytes = 176400
            // bytes, so 3763200 data bytes give 21.3 s. The non-zero check catches a render that
            // produced only silence.
            byte[] wav = File.ReadAllBytes(file);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wav, 0, 4));
            Assert.Contains(wav.Skip(44), b => b != 0);
            return (wav.Length - 44) / 176400.0;
        }

        // 导出音频：免费会员得到 MP3，次数减一，次数为 0 时被拒；有 WAV_OUT 的会员还得到整首长度的 WAV
        [Fact]
        public void Export_audio()
        {
            Ui.Run(() =>
            {
                // Member level 1 has only Audio_OUT. One export gives one message box, an MP3 and
                // no WAV, and the daily count drops to 49 both on the label and in the saved
                // setting.
                var main = Ui.OpenMain("1");
                int boxes = 0;
                Ui.WhenMessageBox(() => boxes++);
                Ui.Find<AntdUI.Button>(main, "btn_daochu").PerformClick();
                Assert.Equal(1, boxes);
                Assert.True(new FileInfo(Ui.Files("audio_output", "*.mp3").Single()).Length > 10000);
                Assert.Empty(Ui.Files("audio_output", "*.wav"));
                Assert.Equal("49", Ui.Find<AntdUI.Label>(main, "label_day_cs").Text);
                Assert.Equal(Today + "|49", ConfigurationManager.AppSettings["Day_shengcheng_num"]);
                main.Dispose();

                // Forcing today's count to 0 makes the next export be refused: the shortage text
                // appears and no second MP3 is written.
                Common.save_Day_shengcheng_num(Today + "|0");
                main = Ui.OpenMain("1");
                Ui.Find<AntdUI.Button>(main, "btn_daochu").PerformClick();
                Assert.True(Ui.HasText(main, Ui.Lang("aunth_buzu")));
                Assert.Single(Ui.Files("audio_output", "*.mp3"));
                main.Dispose();

                // Level 2 also has WAV_OUT, so the same export adds a second MP3 and a WAV.
                main = Ui.OpenMain("2");
                Ui.WhenMessageBox(() => boxes++);
                Ui.Find<AntdUI.Button>(main, "btn_daochu").PerformClick();
                Assert.Equal(2, Ui.Files("audio_output", "*.mp3").Length);
                // 32 beats at 90 a minute last 32 × 60 / 90 ≈ 21.3 s, and the range allows up to 4
                // s more.
                Assert.InRange(WavSeconds(Ui.Files("audio_output", "*.wav").Single()), 32 * 60 / 90.0, 32 * 60 / 90.0 + 4);
            });
        }

        // 导出分轨：每个乐器一个有声音的 WAV，放在音频输出目录下的新文件夹里（需要 Yingui_OUT）
        [Fact]
        public void Export_stems()
        {
            Ui.Run(() =>
            {
                // Level 1 lacks Yingui_OUT, so stem export is refused.
                var free = Ui.OpenMain("1");
                Ui.Find<AntdUI.Button>(free, "btn_yg_daochu").PerformClick();
                Assert.True(Ui.HasText(free, Ui.Lang("aunth_buzu")));
                free.Dispose();

                var main = Ui.OpenMain("2");
                Ui.WhenMessageBox();
                Ui.Find<AntdUI.Button>(main, "btn_yg_daochu").PerformClick();
                var stems = Ui.Files("audio_output", "*.wav");
                Assert.Equal(new[] { "Acoustic_Grand_Piano", "Acoustic_Guitar_(steel)", "Drums", "Electric_Bass_(finger)", "String_Ensemble_1" },
                    stems.Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.Ordinal));
                Assert.Single(stems.Select(Path.GetDirectoryName).Distinct());
                Assert.All(stems, s => Assert.InRange(WavSeconds(s), 0.5, 25));
                // Each cached MIDI file holds notes on exactly one track, so every stem renders
                // one instrument alone.
                Assert.All(Ui.Files("Cache", "*.mid"), m => Assert.Equal(1, new MidiFile(m, false).Events.Count(t => t.OfType<NoteOnEvent>().Any())));
            });
        }

        // 播放一个乐段（拍子格依次点亮）直到结束，按钮回到播放；停止；播放整首直到结束回调
        [Fact]
        public void Play_a_section_and_the_song()
        {
            Ui.Run(() =>
            {
                var main = Ui.OpenMain("1");
                // Tempo 300 keeps the section short enough to play out within the 10 s wait.
                Ui.Find<AntdUI.InputNumber>(main, "num_tempo").Value = 300;
                var section = Ui.Find<AntdUI.In.FlowLayoutPanel>(main, "Flowpanel_Main").Controls[0];
                var play = (AntdUI.Button)section.Controls[0].Controls[1];
                var cells = section.Controls[1].Controls[0].Controls.Cast<Control>().Select(c => c.Controls[0]).ToList();
                play.PerformClick();
                Assert.Equal("1", play.Tag.ToString());
                Assert.Equal("49", Ui.Find<AntdUI.Label>(main, "label_day_cs").Text);
                int lit = 0;
                // Pump runs the message loop until the check is true or 10000 ms pass. lit keeps
                // the highest cell index seen painted AppWorkspace, so lit > 4 means playback
                // reached at least the sixth cell.
                Assert.True(Ui.Pump(() =>
                {
                    lit = Math.Max(lit, cells.FindIndex(c => c.BackColor == System.Drawing.SystemColors.AppWorkspace));
                    return play.Tag.ToString() == "0";
                }, 10000));
                Assert.True(lit > 4);
                Assert.True(play.Enabled);

                // The two clicks start and then stop the section, which leaves Tag at 0.
                play.PerformClick();
                play.PerformClick();
                Assert.Equal("0", play.Tag.ToString());

                var song = Ui.Find<AntdUI.Button>(main, "btn_play_global");
                song.PerformClick();
                Assert.Equal("1", song.Tag.ToString());
                // While the whole song plays, the section play button is disabled; it comes back
                // once the end callback sets the song button's Tag to 0.
                Assert.False(play.Enabled);
                Assert.True(Ui.Pump(() => song.Tag.ToString() == "0", 15000));
                Assert.True(play.Enabled);
            });
        }
    }
}
