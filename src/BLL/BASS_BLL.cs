/*
 * Renders MIDI files through a SoundFont with the BASS library, and either plays them on an output
 * device or encodes them to a WAV or MP3 file. The constructor opens the device once. play_midi
 * stores its handle in the shared stream field, which cur_second and stop_paly_mid read until the
 * next play. The two convert methods build their own decode-only stream, which never touches that
 * field. GetDeviceInfo lists the device indexes that the audio_device setting picks from.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using ManagedBass;
using ManagedBass.Enc;
using ManagedBass.Midi;

namespace Alnelin.BLL
{
    /// <summary>
    /// 音频：用 SoundFont 渲染 midi，播放、导出 WAV/MP3
    /// </summary>
    public class BASS_BLL
    {
        /// <summary>
        /// 正在播放的 midi 总长（毫秒）
        /// </summary>
        public long total_second = 0;
        /// <summary>
        /// Handle of the stream play_midi created; 0 until the first play.
        /// </summary>
        private int stream = 0;

        public BASS_BLL()
        {
            // -1 asks BASS for the system's default output device; a configured value is expected
            // to be an index from GetDeviceInfo.
            int device = -1;
            if (ConfigurationManager.AppSettings.AllKeys.Contains("audio_device"))
            {
                device = Convert.ToInt32(ConfigurationManager.AppSettings["audio_device"]);
            }
            Bass.Init(device);
        }

        /// <summary>
        /// 当前播放位置（毫秒）
        /// </summary>
        public long cur_second
        {
            // Converts the byte position to seconds and then to milliseconds, e.g. 2.5 s becomes
            // 2500.
            get { return (long)(Bass.ChannelBytes2Seconds(stream, Bass.ChannelGetPosition(stream)) * 1000); }
        }

        private int create_stream(string midi, string sf2, BassFlags flags)
        {
            // Renders at 44100 Hz; a handle of 0 means the MIDI could not be opened, and both
            // callers check for it.
            int handle = BassMidi.CreateStream(midi, 0, 0, flags, 44100);
            if (handle == 0)
                return 0;
            int font = BassMidi.FontInit(sf2);
            // Preset -1 maps every preset of the font, from bank 0, onto the stream.
            BassMidi.StreamSetFonts(handle, new[] { new MidiFont { Handle = font, Preset = -1, Bank = 0 } }, 1);
            return handle;
        }

        /// <summary>
        /// 解码整首并交给编码器（WAV 文件或命令行编码器）
        /// </summary>
        private bool encode(string midi, string sf2, string commandline, EncodeFlags flags, string output)
        {
            // The Decode flag gives a stream that is only pulled by ChannelGetData and is never
            // sent to the speakers.
            int handle = create_stream(midi, sf2, BassFlags.Decode);
            if (handle == 0)
                return false;
            // With EncodeFlags.PCM the commandline argument is the target WAV path; otherwise it
            // is an external encoder command that is fed the decoded audio.
            if (BassEnc.EncodeStart(handle, commandline, flags, null) == 0)
            {
                Bass.StreamFree(handle);
                return false;
            }
            byte[] buffer = new byte[65536];
            // Each read pushes the decoded block into the encoder, and the buffer itself is
            // discarded; the loop ends when no more data comes back, which is the end of the song
            // or an error.
            while (Bass.ChannelGetData(handle, buffer, buffer.Length) > 0)
            {
            }
            BassEnc.EncodeStop(handle);
            Bass.StreamFree(handle);
            // Success is judged only by whether the output file exists once the encoder has
            // stopped.
            return File.Exists(output);
        }

        public bool ConvertMidiToWav(string midi, string wav, string sf2)
        {
            return encode(midi, sf2, wav, EncodeFlags.PCM, wav);
        }

        public bool ConvertMidiToMp3(string midi, string sf2, string mp3)
        {
            // The command reads PCM from standard input ("-") and writes a 192 kbps file at the
            // quoted path, so a path that contains spaces still works.
            return encode(midi, sf2, string.Format("lame --silent -b 192 - \"{0}\"", mp3), EncodeFlags.Default, mp3);
        }

        /// <summary>
        /// 播放 midi，结束时回调 onEnd；返回流句柄
        /// </summary>
        public int play_midi(string midi, string sf2, SyncProcedure onEnd)
        {
            stream = create_stream(midi, sf2, BassFlags.Default);
            // The End sync fires onEnd when playback reaches the end of the song.
            Bass.ChannelSetSync(stream, SyncFlags.End, 0, onEnd);
            // Stored in milliseconds, the same unit as cur_second, so the two can be compared
            // directly.
            total_second = (long)(Bass.ChannelBytes2Seconds(stream, Bass.ChannelGetLength(stream)) * 1000);
            Bass.ChannelPlay(stream);
            return stream;
        }

        public void stop_paly_mid()
        {
            Bass.ChannelStop(stream);
            Bass.StreamFree(stream);
        }

        public Dictionary<int, string> GetDeviceInfo()
        {
            Dictionary<int, string> devices = new Dictionary<int, string>();
            DeviceInfo info;
            // Walks indexes from 0 until BASS reports no device; disabled devices are skipped, but
            // the index of each kept device still matches BASS's numbering.
            for (int i = 0; Bass.GetDeviceInfo(i, out info); i++)
            {
                if (info.IsEnabled)
                    devices.Add(i, info.Name);
            }
            return devices;
        }
    }
}
