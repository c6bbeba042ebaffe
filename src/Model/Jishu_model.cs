/*
 * Chord and duration types; Bianqu_BLL adds up the Jiepai values to find section lengths and which
 * chord is sounding at each tick.
 */
namespace Alnelin.Model
{
    /// <summary>
    /// 和弦：Id 为级数 1..7
    /// </summary>
    public class Jishu_model
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Jiepai_model Jiepai { get; set; }
    }

    /// <summary>
    /// 节拍长度，Value 为 tick（480 一拍）
    /// </summary>
    public class Jiepai_model
    {
        public Jiepai_model()
        {
        }
        public Jiepai_model(string name, int value)
        {
            Name = name;
            Value = value;
        }
        public string Name { get; set; }
        /// <summary>
        /// Ticks at the 480-per-quarter resolution that Bianqu_BLL.Ticks uses.
        /// </summary>
        public int Value { get; set; }
    }
}
