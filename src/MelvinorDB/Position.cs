/*
 * A position a user can hold; its ids are given, never generated.
 */
namespace MelvinorDB
{
    public partial class Position
    {
        public int PositionId { get; set; }
        public string Name { get; set; }
    }
}
