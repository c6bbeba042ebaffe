/*
 * Lookup tables from a General MIDI program number to an instrument name. Each array's position
 * becomes the key, so the order of the names fixes the mapping, and Bianqu_BLL reads the English
 * table to name tracks and files.
 */
using System.Collections.Generic;
using System.Linq;

namespace Alnelin.Main.lib
{
    /// <summary>
    /// Holds no state, only the static tables.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// GM 音色号 0..127 → 乐器名
        /// </summary>
        public static Dictionary<int, string> dic_yueqi_cn = new[]
        {
            "大钢琴", "明亮钢琴", "电子大钢琴", "酒吧钢琴", "电钢琴1", "电钢琴2", "大键琴", "击弦古钢琴", "钢片琴", "钟琴", "八音盒", "颤音琴", "马林巴", "木琴",
            "管钟", "扬琴", "击杆风琴", "打击式风琴", "摇滚风琴", "教堂风琴", "簧风琴", "手风琴", "口琴", "探戈手风琴", "尼龙弦吉他", "钢弦吉他", "爵士电吉他",
            "清音电吉他", "闷音电吉他", "过载吉他", "失真吉他", "吉他泛音", "原声贝斯", "指弹电贝斯", "拨片电贝斯", "无品贝斯", "击弦贝斯1", "击弦贝斯2", "合成贝斯1",
            "合成贝斯2", "小提琴", "中提琴", "大提琴", "低音提琴", "弦乐震音", "弦乐拨奏", "竖琴", "定音鼓", "弦乐合奏1", "弦乐合奏2", "合成弦乐1", "合成弦乐2",
            "人声合唱“啊”", "人声“嘟”", "合成人声", "管弦乐齐奏", "小号", "长号", "大号", "弱音小号", "圆号", "铜管组", "合成铜管1", "合成铜管2", "高音萨克斯",
            "中音萨克斯", "次中音萨克斯", "上低音萨克斯", "双簧管", "英国管", "巴松", "单簧管", "短笛", "长笛", "竖笛", "排箫", "吹瓶", "尺八", "口哨", "陶笛",
            "方波主音", "锯齿波主音", "汽笛风琴主音", "吹管主音", "吉他主音", "人声主音", "五度主音", "贝斯主音", "新世纪铺底", "温暖铺底", "复音合成铺底", "合唱铺底",
            "弓弦铺底", "金属铺底", "光环铺底", "扫频铺底", "雨声效果", "电影音效", "水晶效果", "大气效果", "明亮效果", "鬼怪效果", "回声效果", "科幻效果", "西塔琴",
            "班卓琴", "三味线", "筝", "卡林巴", "风笛", "民间提琴", "唢呐", "叮当铃", "阿哥哥鼓", "钢鼓", "木鱼", "太鼓", "旋律嗵鼓", "合成鼓", "反向镲",
            "吉他擦弦声", "呼吸声", "海浪声", "鸟鸣", "电话铃", "直升机", "掌声", "枪声",
        }.Select((name, id) => new { name, id }).ToDictionary(a => a.id, a => a.name);

        /// <summary>
        /// 128 names become keys 0..127, e.g. "Violin" at position 40 gets key 40. Any program
        /// number outside this range has no entry, and Bianqu_BLL names such parts "Drums".
        /// </summary>
        public static Dictionary<int, string> dic_yueqi_en = new[]
        {
            "Acoustic Grand Piano", "Bright Acoustic Piano", "Electric Grand Piano", "Honky-tonk Piano",
            "Electric Piano 1", "Electric Piano 2", "Harpsichord", "Clavinet", "Celesta", "Glockenspiel", "Music Box",
            "Vibraphone", "Marimba", "Xylophone", "Tubular Bells", "Dulcimer", "Drawbar Organ", "Percussive Organ",
            "Rock Organ", "Church Organ", "Reed Organ", "Accordion", "Harmonica", "Tango Accordion",
            "Acoustic Guitar (nylon)", "Acoustic Guitar (steel)", "Electric Guitar (jazz)", "Electric Guitar (clean)",
            "Electric Guitar (muted)", "Overdriven Guitar", "Distortion Guitar", "Guitar Harmonics", "Acoustic Bass",
            "Electric Bass (finger)", "Electric Bass (pick)", "Fretless Bass", "Slap Bass 1", "Slap Bass 2",
            "Synth Bass 1", "Synth Bass 2", "Violin", "Viola", "Cello", "Contrabass", "Tremolo Strings",
            "Pizzicato Strings", "Orchestral Harp", "Timpani", "String Ensemble 1", "String Ensemble 2",
            "Synth Strings 1", "Synth Strings 2", "Choir Aahs", "Voice Oohs", "Synth Voice", "Orchestra Hit",
            "Trumpet", "Trombone", "Tuba", "Muted Trumpet", "French Horn", "Brass Section", "Synth Brass 1",
            "Synth Brass 2", "Soprano Sax", "Alto Sax", "Tenor Sax", "Baritone Sax", "Oboe", "English Horn",
            "Bassoon", "Clarinet", "Piccolo", "Flute", "Recorder", "Pan Flute", "Blown Bottle", "Shakuhachi",
            "Whistle", "Ocarina", "Lead 1 (square)", "Lead 2 (sawtooth)", "Lead 3 (calliope)", "Lead 4 (chiff)",
            "Lead 5 (charang)", "Lead 6 (voice)", "Lead 7 (fifths)", "Lead 8 (bass + lead)", "Pad 1 (new age)",
            "Pad 2 (warm)", "Pad 3 (polysynth)", "Pad 4 (choir)", "Pad 5 (bowed)", "Pad 6 (metallic)", "Pad 7 (halo)",
            "Pad 8 (sweep)", "FX 1 (rain)", "FX 2 (soundtrack)", "FX 3 (crystal)", "FX 4 (atmosphere)",
            "FX 5 (brightness)", "FX 6 (goblins)", "FX 7 (echoes)", "FX 8 (sci-fi)", "Sitar", "Banjo", "Shamisen",
            "Koto", "Kalimba", "Bagpipe", "Fiddle", "Shanai", "Tinkle Bell", "Agogo", "Steel Drums", "Woodblock",
            "Taiko Drum", "Melodic Tom", "Synth Drum", "Reverse Cymbal", "Guitar Fret Noise", "Breath Noise",
            "Seashore", "Bird Tweet", "Telephone Ring", "Helicopter", "Applause", "Gunshot",
        }.Select((name, id) => new { name, id }).ToDictionary(a => a.id, a => a.name);
    }
}
