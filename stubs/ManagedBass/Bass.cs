// Stand-in for ManagedBass (BASS, BASSMIDI, BASSenc), which NuGet doesn't serve: only the members the program
// calls, under the library's namespaces. Rendering hands on to Debian's fluidsynth (raw 16-bit stereo PCM at
// 44100 Hz); WAV files are written here, MP3 by piping into the command line given (lame). The sound card is a
// plain stand-in: one device, and playing only advances the position in real time and raises End syncs on the
// SynchronizationContext that set them. Not the real library.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ManagedBass
{
    [Flags]
    public enum BassFlags { Default = 0, Decode = 0x200000 }
    public enum DeviceInitFlags { Default = 0 }
    public enum PositionFlags { Bytes = 0 }
    public enum SyncFlags { End = 2 }
    public delegate void SyncProcedure(int Handle, int Channel, int Data, IntPtr User);

    public struct DeviceInfo
    {
        public string Name { get; set; }
        public bool IsEnabled { get; set; }
    }

    internal class Channel
    {
        public const int BytesPerSecond = 44100 * 4;
        public string Midi;
        public string Font;
        public bool Decode;
        public long ReadPosition;
        public Stopwatch Clock;
        public Timer EndTimer;
        public Enc.Encoder Encoder;
        public readonly List<KeyValuePair<SyncProcedure, SynchronizationContext>> EndSyncs = new List<KeyValuePair<SyncProcedure, SynchronizationContext>>();
        byte[] pcm;

        public static string LocalPath(string path) => path.Replace('\\', '/');

        // 第一次需要数据时交给 fluidsynth 渲染
        public byte[] Pcm
        {
            // Renders the whole song on the first read by running fluidsynth and waiting for it,
            // so the first length, play, data or encoder call blocks until rendering ends; real
            // BASSMIDI renders as the stream is read.
            get
            {
                if (pcm != null) return pcm;
                string raw = Path.GetTempFileName();
                try
                {
                    var info = new ProcessStartInfo("fluidsynth", string.Format("-ni -q -T raw -O s16 -r 44100 -F \"{0}\" \"{1}\" \"{2}\"", raw, LocalPath(Font ?? ""), LocalPath(Midi)))
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                    using (var p = Process.Start(info))
                    {
                        p.StandardOutput.ReadToEnd();
                        p.StandardError.ReadToEnd();
                        p.WaitForExit();
                    }
                    pcm = File.ReadAllBytes(raw);
                }
                finally { File.Delete(raw); }
                return pcm;
            }
        }
    }

    public static class Bass
    {
        const string DeviceName = "Stand-in sound card (no output)";
        static int nextHandle = 1;
        internal static readonly Dictionary<int, Channel> Channels = new Dictionary<int, Channel>();

        internal static int Add(Channel channel)
        {
            lock (Channels) { Channels[nextHandle] = channel; return nextHandle++; }
        }
        internal static Channel Get(int handle)
        {
            lock (Channels) return Channels.TryGetValue(handle, out var c) ? c : null;
        }

        public static bool Init(int Device = -1, int Frequency = 44100, DeviceInitFlags Flags = DeviceInitFlags.Default)
        {
            return Device == -1 || Device == 0;
        }

        public static bool GetDeviceInfo(int Device, out DeviceInfo Info)
        {
            Info = new DeviceInfo { Name = DeviceName, IsEnabled = true };
            return Device == 0;
        }

        public static long ChannelGetLength(int Handle, PositionFlags Mode = PositionFlags.Bytes)
        {
            var c = Get(Handle);
            return c == null ? -1 : c.Pcm.LongLength;
        }

        public static long ChannelGetPosition(int Handle, PositionFlags Mode = PositionFlags.Bytes)
        {
            var c = Get(Handle);
            if (c == null) return -1;
            if (c.Decode || c.Clock == null) return c.ReadPosition;
            long played = (long)(c.Clock.Elapsed.TotalSeconds * Channel.BytesPerSecond) & ~3L;
            return Math.Min(played, c.Pcm.LongLength);
        }

        /// <summary>
        /// Handle is ignored here: every channel counts as 44100 Hz 16-bit stereo, 176400 bytes a
        /// second, whereas BASS uses the channel's own format.
        /// </summary>
        public static double ChannelBytes2Seconds(int Handle, long Position) => (double)Position / Channel.BytesPerSecond;

        /// <summary>
        /// Type, Parameter and User are ignored here: every sync fires at the end of playback, and
        /// the return is a running count instead of a BASS sync handle.
        /// </summary>
        public static int ChannelSetSync(int Handle, SyncFlags Type, long Parameter, SyncProcedure Procedure, IntPtr User = default(IntPtr))
        {
            var c = Get(Handle);
            if (c == null) return 0;
            c.EndSyncs.Add(new KeyValuePair<SyncProcedure, SynchronizationContext>(Procedure, SynchronizationContext.Current));
            return c.EndSyncs.Count;
        }

        // 播放：位置按真实时间前进，到尾时在设置同步的线程上回调
        public static bool ChannelPlay(int Handle, bool Restart = false)
        {
            var c = Get(Handle);
            if (c == null || c.Decode) return false;
            long length = c.Pcm.LongLength;
            c.Clock = Stopwatch.StartNew();
            int due = (int)(length * 1000L / Channel.BytesPerSecond);
            // Restart is ignored, and every call starts from zero; BASS resumes from the current
            // position when Restart is false.
            c.EndTimer = new Timer(_ =>
            {
                if (Get(Handle) != c || c.Clock == null) return;
                foreach (var sync in c.EndSyncs)
                {
                    var proc = sync.Key;
                    if (sync.Value != null) sync.Value.Post(s => proc(Handle, Handle, 0, IntPtr.Zero), null);
                    else proc(Handle, Handle, 0, IntPtr.Zero);
                }
            }, null, due, Timeout.Infinite);
            return true;
        }

        public static bool ChannelStop(int Handle)
        {
            var c = Get(Handle);
            if (c == null) return false;
            c.EndTimer?.Dispose();
            c.EndTimer = null;
            c.Clock = null;
            return true;
        }

        public static bool StreamFree(int Handle)
        {
            ChannelStop(Handle);
            lock (Channels) return Channels.Remove(Handle);
        }

        // 解码通道：读出下一段 PCM；有编码器时同时交给它
        public static int ChannelGetData(int Handle, byte[] Buffer, int Length)
        {
            var c = Get(Handle);
            if (c == null || !c.Decode) return -1;
            byte[] pcm = c.Pcm;
            int n = (int)Math.Min(Length, pcm.LongLength - c.ReadPosition);
            if (n <= 0) return -1;
            Array.Copy(pcm, c.ReadPosition, Buffer, 0, n);
            c.ReadPosition += n;
            c.Encoder?.Write(Buffer, n);
            return n;
        }
    }
}

namespace ManagedBass.Midi
{
    public struct MidiFont
    {
        public int Handle { get; set; }
        public int Preset { get; set; }
        public int Bank { get; set; }
    }

    public static class BassMidi
    {
        static readonly Dictionary<int, string> fonts = new Dictionary<int, string>();

        public static int CreateStream(string File, long Offset, long Length, BassFlags Flags = BassFlags.Default, int Frequency = 44100)
        {
            if (!System.IO.File.Exists(Channel.LocalPath(File))) return 0;
            return Bass.Add(new Channel { Midi = File, Decode = Flags.HasFlag(BassFlags.Decode) });
        }

        public static int FontInit(string File, int Flags = 0)
        {
            if (!System.IO.File.Exists(Channel.LocalPath(File))) return 0;
            lock (fonts) { fonts[fonts.Count + 1] = File; return fonts.Count; }
        }

        public static bool StreamSetFonts(int Handle, MidiFont[] Fonts, int Count)
        {
            var c = Bass.Get(Handle);
            if (c == null || Count < 1) return false;
            lock (fonts)
            {
                // Only the first font's handle is used, and Preset, Bank and the rest of the array
                // are ignored; BASSMIDI uses all Count fonts.
                if (!fonts.TryGetValue(Fonts[0].Handle, out var file)) return false;
                c.Font = file;
            }
            return true;
        }
    }
}

namespace ManagedBass.Enc
{
    [Flags]
    public enum EncodeFlags { Default = 0, PCM = 0x40, AutoFree = 0x40000 }
    public delegate void EncodeProcedure(int Handle, int Channel, IntPtr Buffer, int Length, IntPtr User);

    internal class Encoder
    {
        Stream output;
        Process process;
        long written;
        readonly long declared;

        public Encoder(string commandLine, bool pcm, long length)
        {
            declared = length;
            if (pcm)
            {
                output = File.Create(Channel.LocalPath(commandLine));
            }
            else
            {
                string line = Channel.LocalPath(commandLine).Trim();
                int space = line.IndexOf(' ');
                var info = new ProcessStartInfo(space < 0 ? line : line.Substring(0, space), space < 0 ? "" : line.Substring(space + 1))
                { UseShellExecute = false, RedirectStandardInput = true };
                process = Process.Start(info);
                output = process.StandardInput.BaseStream;
            }
            WriteHeader(declared);
        }

        // WAV 头：16 位立体声 44100 Hz
        void WriteHeader(long dataLength)
        {
            var w = new BinaryWriter(output, System.Text.Encoding.ASCII, true);
            w.Write("RIFF".ToCharArray()); w.Write((int)(36 + dataLength)); w.Write("WAVE".ToCharArray());
            w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(44100);
            w.Write(Channel.BytesPerSecond); w.Write((short)4); w.Write((short)16);
            w.Write("data".ToCharArray()); w.Write((int)dataLength);
            w.Flush();
        }

        public void Write(byte[] buffer, int length)
        {
            output.Write(buffer, 0, length);
            written += length;
        }

        public void Stop()
        {
            if (process == null)
            {
                if (written != declared) { output.Seek(0, SeekOrigin.Begin); WriteHeader(written); }
                output.Dispose();
            }
            else
            {
                output.Dispose();
                process.WaitForExit();
                process.Dispose();
            }
        }
    }

    public static class BassEnc
    {
        /// <summary>
        /// Procedure, User and AutoFree are ignored, and the return is the channel handle rather
        /// than an encoder handle.
        /// </summary>
        public static int EncodeStart(int Handle, string CommandLine, EncodeFlags Flags, EncodeProcedure Procedure, IntPtr User = default(IntPtr))
        {
            var c = Bass.Get(Handle);
            if (c == null) return 0;
            try
            {
                c.Encoder = new Encoder(CommandLine, Flags.HasFlag(EncodeFlags.PCM), c.Pcm.LongLength);
            }
            catch (Exception)
            {
                return 0;
            }
            return Handle;
        }

        public static bool EncodeStop(int Handle)
        {
            var c = Bass.Get(Handle);
            if (c?.Encoder == null) return false;
            c.Encoder.Stop();
            c.Encoder = null;
            return true;
        }
    }
}
