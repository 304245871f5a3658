/*
 * Joins users to positions through UserId and PositionId, with Role being the Position.
 * UserRoleDto bundles one user with the positions of the rows it was built from.
 */
namespace MelvinorDB
{
    /// <summary>
    /// Joins a user to a position.
    /// </summary>
    public partial class UserRole
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public int PositionId { get; set; }

        public User User { get; set; }
        public Position Role { get; set; }
    }

    public class UserRoleDto
    {
        public User User { get; set; }
        public List<Position> Roles { get; set; }
    }
}
