/*
 * Builds complete MIDI songs from short pattern files written on the tonic chord of C major.
 * build_parts lays the pattern of each chosen instrument across every section one after the other,
 * and place_pattern repeats each pattern to fill its section. move_note then shifts each pitched
 * note onto the chord that is sounding at that tick, in the chosen mode and key. write_midi turns
 * the collected parts into a type-1 file, as one song, one file per part, or one file per voice of
 * a single instrument. All times are rescaled to 480 ticks per quarter note as they are read.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnelin.Common;
using Alnelin.Main.lib;
using Alnelin.Model;
using NAudio.Midi;

namespace Alnelin.BLL
{
    /// <summary>
    /// 编曲：把织体 midi（C 大调 Ⅰ 级和弦上写成）按乐段、和弦、调式和调性排成一首 midi
    /// </summary>
    public class Bianqu_BLL
    {
        /// <summary>
        /// Output resolution in ticks per quarter note; every time read from a pattern is rescaled
        /// to it, and chord lengths are expected in the same unit.
        /// </summary>
        public const int Ticks = 480;
        /// <summary>
        /// NAudio channels count from 1, so 10 is the General MIDI percussion channel.
        /// </summary>
        private const int Drum_channel = 10;

        /// <summary>
        /// 调式音阶：相对主音的半音数，键为调式 Id
        /// </summary>
        private static readonly Dictionary<int, int[]> dic_scales = new Dictionary<int, int[]>
        {
            { 1, new[] { 0, 2, 4, 5, 7, 9, 11 } },
            { 2, new[] { 0, 2, 3, 5, 7, 8, 10 } },
            { 3, new[] { 0, 2, 3, 5, 7, 9, 10 } },
            { 4, new[] { 0, 1, 3, 5, 7, 8, 10 } },
            { 5, new[] { 0, 2, 4, 6, 7, 9, 11 } },
            { 6, new[] { 0, 2, 4, 5, 7, 9, 10 } },
            { 7, new[] { 0, 1, 3, 5, 6, 8, 10 } },
        };

        /// <summary>
        /// One note with its time and length in output ticks; Time is relative to the pattern until
        /// place_pattern shifts it into the song.
        /// </summary>
        private class Note
        {
            public long Time;
            public int Channel;
            public int Number;
            public int Velocity;
            public int Length;
        }

        /// <summary>
        /// 一个乐器声部：一条音轨
        /// </summary>
        private class Part
        {
            public string Name;
            public int Program;
            /// <summary>
            /// Set once any note placed into this part came from the drum channel; write_midi then
            /// puts the whole track on channel 10.
            /// </summary>
            public bool Drums;
            public List<Note> Notes = new List<Note>();
        }

        /// <summary>
        /// 织体 midi 的长度（拍）
        /// </summary>
        public int get_num_midifile(string file)
        {
            // The folder is the midi_file setting resolved under the application's startup folder.
            string folder = string.Format("{0}\\{1}", Application.StartupPath, ConfigurationManager.AppSettings["midi_file"].ToString());
            // Rounds the pattern's length up to whole beats, e.g. 1000 ticks / 480 = 2.08, which
            // becomes 3.
            return (int)Math.Ceiling((double)read_length(Path.Combine(folder, file)) / Ticks);
        }

        public string Shengcheng_Midi(int diaoshi, int diaoxing, Dictionary<string, List<Jishu_model>> leves, Dictionary<string, List<yue_qi>> yueqi, string midi_folder, string output_folder, int tempo, string name)
        {
            long length;
            // length receives the song's total length in ticks, which write_midi uses to place
            // every end-of-track marker.
            List<Part> parts = build_parts(diaoshi, diaoxing, leves, yueqi, midi_folder, out length);
            Directory.CreateDirectory(output_folder);
            string file = Path.Combine(output_folder, unique_name(name) + ".mid");
            write_midi(file, parts, tempo, length);
            return file;
        }

        /// <summary>
        /// 分轨：每个乐器声部一个 midi，键为乐器名
        /// </summary>
        public Dictionary<string, string> Shengcheng_yg_Midi(int diaoshi, int diaoxing, Dictionary<string, List<Jishu_model>> leves, Dictionary<string, List<yue_qi>> yueqi, string midi_folder, string output_folder, int tempo, string name)
        {
            Dictionary<string, string> files = new Dictionary<string, string>();
            Directory.CreateDirectory(output_folder);
            long length;
            foreach (Part part in build_parts(diaoshi, diaoxing, leves, yueqi, midi_folder, out length))
            {
                string key = part.Name;
                // Makes each name unique among the returned files: a second part named "Violin"
                // becomes "Violin_2", a third "Violin_3".
                for (int i = 2; files.ContainsKey(key); i++)
                {
                    key = part.Name + "_" + i;
                }
                string file = Path.Combine(output_folder, unique_name(name + "_" + key) + ".mid");
                write_midi(file, new List<Part> { part }, tempo, length);
                files.Add(key, file);
            }
            return files;
        }

        /// <summary>
        /// 一个乐器织体在这些和弦上的 midi，每个声部一个文件
        /// </summary>
        public List<string> get_yueqi_midifile(midi_file midi, string midi_folder, int diaoshi, int diaoxing, List<Jishu_model> jishus, string output_folder, string yueqi_name)
        {
            List<string> files = new List<string>();
            Directory.CreateDirectory(output_folder);
            // A section lasts as long as the sum of its chords' Jiepai values.
            long length = jishus.Sum(a => (long)a.Jiepai.Value);
            string[] parts = midi_files(midi);
            for (int i = 0; i < parts.Length; i++)
            {
                Part part = new Part { Name = yueqi_name };
                place_pattern(part, Path.Combine(midi_folder, parts[i]), 0, length, jishus, diaoshi, diaoxing);
                string name = parts.Length > 1 ? yueqi_name + "_" + (i + 1) : yueqi_name;
                string file = Path.Combine(output_folder, unique_name(name) + ".mid");
                // Tempo 0 makes write_midi leave out the tempo event.
                write_midi(file, new List<Part> { part }, 0, length);
                files.Add(file);
            }
            return files;
        }

        private List<Part> build_parts(int diaoshi, int diaoxing, Dictionary<string, List<Jishu_model>> leves, Dictionary<string, List<yue_qi>> yueqi, string midi_folder, out long start)
        {
            // Keyed by instrument Id plus the voice index, so the same instrument in different
            // sections keeps adding notes to one part and one track.
            Dictionary<string, Part> parts = new Dictionary<string, Part>();
            start = 0;
            foreach (var leve in leves)
            {
                List<Jishu_model> jishus = leve.Value;
                long length = jishus.Sum(a => (long)a.Jiepai.Value);
                // Throws KeyNotFoundException if a section has no entry in yueqi.
                foreach (yue_qi yq in yueqi[leve.Key])
                {
                    // Select_vlaue is a 1-based index into Midi_file; 0 or less means no pattern
                    // was chosen for this instrument in this section.
                    if (yq.Select_vlaue <= 0)
                        continue;
                    string[] files = midi_files(yq.Midi_file[yq.Select_vlaue - 1]);
                    for (int i = 0; i < files.Length; i++)
                    {
                        string key = yq.Id + "_" + i;
                        if (!parts.ContainsKey(key))
                        {
                            // Ids outside 0..127 have no entry in the General MIDI name table and
                            // are named "Drums".
                            string name = Data.dic_yueqi_en.ContainsKey(yq.Id) ? Data.dic_yueqi_en[yq.Id] : "Drums";
                            parts.Add(key, new Part { Name = file_name(i > 0 ? name + "_" + (i + 1) : name), Program = yq.Id });
                        }
                        place_pattern(parts[key], Path.Combine(midi_folder, files[i]), start, length, jishus, diaoshi, diaoxing);
                    }
                }
                // Each section starts where the one before it ended, following the dictionary's
                // enumeration order.
                start += length;
            }
            return parts.Values.ToList();
        }

        private static string[] midi_files(midi_file midi)
        {
            // Multiple 0 means a single file; otherwise the name is split on '|' and empty entries
            // are dropped.
            return midi.Multiple == 0 ? new[] { midi.file } : midi.file.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 织体从乐段开头重复铺满乐段，到乐段结尾截断；每个音随当时的和弦移动
        /// </summary>
        private void place_pattern(Part part, string file, long start, long length, List<Jishu_model> jishus, int diaoshi, int diaoxing)
        {
            long pattern_length;
            List<Note> notes = read_notes(file, out pattern_length);
            // A length of zero would leave the offset unchanged and loop forever, so such a
            // pattern adds nothing.
            if (pattern_length <= 0)
                return;
            // Repeats the pattern back to back. For example, a 3840-tick section and a 1920-tick
            // pattern give offsets 0 and 1920.
            for (long offset = 0; offset < length; offset += pattern_length)
            {
                foreach (Note note in notes)
                {
                    long time = offset + note.Time;
                    // Notes that start past the end of the section are dropped, which cuts off the
                    // last repeat.
                    if (time >= length)
                        continue;
                    bool drums = note.Channel == Drum_channel;
                    part.Drums |= drums;
                    // Drum notes stand for instruments, not pitches, so they keep their number;
                    // every other note follows the chord at its own tick.
                    int number = drums ? note.Number : move_note(note.Number, chord_at(jishus, time), diaoshi, diaoxing);
                    // A shift can push a note outside MIDI's 0..127 range; such notes are left out
                    // rather than clamped.
                    if (number < 0 || number > 127)
                        continue;
                    // The length is clipped at the section end and kept at least 1. In the example
                    // above, a 480-tick note at 1800 starts at 3720 on the second repeat and is
                    // cut to 3840-3720 = 120.
                    part.Notes.Add(new Note
                    {
                        Time = start + time,
                        Channel = note.Channel,
                        Number = number,
                        Velocity = note.Velocity,
                        Length = (int)Math.Max(1, Math.Min(note.Length, length - time)),
                    });
                }
            }
        }

        /// <summary>
        /// Walks the chords, adding up their lengths, and returns the Id of the first chord whose
        /// end lies past the tick. With lengths 1920 and 1920, tick 2000 gives the second chord.
        /// </summary>
        private static int chord_at(List<Jishu_model> jishus, long time)
        {
            long end = 0;
            foreach (Jishu_model jishu in jishus)
            {
                end += jishu.Jiepai.Value;
                if (time < end)
                    return jishu.Id;
            }
            // A tick past the last chord keeps the last chord; an empty list gives 0, which
            // move_note treats as the first degree.
            return jishus.Count > 0 ? jishus[jishus.Count - 1].Id : 0;
        }

        /// <summary>
        /// 把 C 大调 Ⅰ 级上的音移到 diaoxing 调 diaoshi 调式的第 jishu 级：音阶音按调式音阶走级，其他音按根音的音程移动
        /// </summary>
        public static int move_note(int number, int jishu, int diaoshi, int diaoxing)
        {
            int[] major = dic_scales[1];
            int[] scale = dic_scales.ContainsKey(diaoshi) ? dic_scales[diaoshi] : major;
            // Out-of-range degrees fall back to index 0, so the note is transposed by the key
            // only.
            int degree = jishu >= 1 && jishu <= 7 ? jishu - 1 : 0;
            int octave = number / 12;
            // Position of the pitch class in the C major scale, or -1 for a note outside it.
            int step = Array.IndexOf(major, number % 12);
            if (step < 0)
                return number + diaoxing + scale[degree];
            int index = step + degree;
            // Walks up the scale by the chord's degree and carries into the next octave past the
            // seventh step. E.g. 64 on degree 5 of major in key 0: step 2 + 4 = 6, giving 60 + 11
            // = 71; 67 gives index 8, so 60 + 2 + 12 = 74.
            return octave * 12 + diaoxing + scale[index % 7] + 12 * (index / 7);
        }

        private static List<Note> read_notes(string file, out long length)
        {
            MidiFile midi = new MidiFile(file, false);
            // Factor from the file's resolution to 480, e.g. a 96-tick file gives 5, so tick 192
            // becomes 960.
            double scale = (double)Ticks / midi.DeltaTicksPerQuarterNote;
            List<Note> notes = new List<Note>();
            long end = 0;
            for (int track = 0; track < midi.Tracks; track++)
            {
                foreach (MidiEvent e in midi.Events[track])
                {
                    // The pattern length is the latest event of any kind, end-of-track markers
                    // included, so trailing silence counts toward the repeat length.
                    end = Math.Max(end, e.AbsoluteTime);
                    NoteOnEvent on = e as NoteOnEvent;
                    // A note-on with velocity 0 acts as a note-off, and a note-on with no paired
                    // off event has no length, so both are skipped.
                    if (on != null && on.Velocity > 0 && on.OffEvent != null)
                    {
                        notes.Add(new Note
                        {
                            Time = (long)Math.Round(on.AbsoluteTime * scale),
                            Channel = on.Channel,
                            Number = on.NoteNumber,
                            Velocity = on.Velocity,
                            Length = (int)Math.Round(on.NoteLength * scale),
                        });
                    }
                }
            }
            length = (long)Math.Round(end * scale);
            return notes;
        }

        /// <summary>
        /// Reads the whole file and keeps only its scaled length.
        /// </summary>
        private static long read_length(string file)
        {
            long length;
            read_notes(file, out length);
            return length;
        }

        /// <summary>
        /// 写 type-1 midi：第 0 轨速度，之后每个声部一轨、一个通道和音色；长度 end 为和弦总长
        /// </summary>
        private static void write_midi(string file, List<Part> parts, int tempo, long end)
        {
            MidiEventCollection events = new MidiEventCollection(1, Ticks);
            IList<MidiEvent> head = events.AddTrack();
            // Microseconds per quarter note, e.g. 120 gives 500000; a tempo of 0 or less writes no
            // tempo event.
            if (tempo > 0)
                head.Add(new TempoEvent(60000000 / tempo, 0));
            // Every track ends at the same tick, so a track's length is the song's length even
            // when its last note stops earlier.
            head.Add(new MetaEvent(MetaEventType.EndTrack, 0, end));
            int channel = 1;
            foreach (Part part in parts)
            {
                IList<MidiEvent> track = events.AddTrack();
                // Melodic parts take channels 1 to 9 and then 11 to 16 in order, skipping 10.
                // After 16 the count wraps to 1, so the sixteenth melodic part shares channel 1.
                int ch = Drum_channel;
                if (!part.Drums)
                {
                    ch = channel;
                    channel = channel % 16 + 1;
                    if (channel == Drum_channel)
                        channel++;
                }
                track.Add(new TextEvent(part.Name, MetaEventType.SequenceTrackName, 0));
                // Drum tracks get program 0, since the percussion channel picks sounds by note
                // number.
                track.Add(new PatchChangeEvent(0, ch, part.Drums ? 0 : part.Program));
                foreach (Note note in part.Notes.OrderBy(a => a.Time))
                {
                    NoteOnEvent on = new NoteOnEvent(note.Time, ch, note.Number, note.Velocity, note.Length);
                    track.Add(on);
                    // The off event comes straight after its on event; PrepareForExport puts them
                    // back in time order.
                    track.Add(on.OffEvent);
                }
                track.Add(new MetaEvent(MetaEventType.EndTrack, 0, end));
            }
            events.PrepareForExport();
            MidiFile.Export(file, events);
        }

        private static string unique_name(string name)
        {
            // Adds a timestamp to the second and six random characters, so exports of the same
            // name do not overwrite each other.
            return file_name(name) + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + TextHelper.GenerateRandomString(6);
        }

        private static string file_name(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            // Backslashes and spaces become underscores as well, even on platforms where they are
            // legal in file names.
            return name.Replace('\\', '_').Replace(' ', '_');
        }
    }
}
