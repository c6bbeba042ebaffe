/*
 * An Id and display name pair for one dropdown item.
 */
namespace Alnelin.Model
{
    /// <summary>
    /// 调式、调性下拉项
    /// </summary>
    public class Diao_model
    {
        public Diao_model(int id, string name)
        {
            Id = id;
            Name = name;
        }
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
