using Microsoft.EntityFrameworkCore;

namespace MelvinorDB
{
    public partial class User
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Fullname { get; set; }
        /// <summary>
        /// SHA-256 of the password, as lower-case hex.
        /// </summary>
        public string PasswordHash { get; set; }

        /// <summary>
        /// The user with the given id when it holds the given position, else null.
        /// </summary>
        public static UserRoleDto GetUserWithRole(int userId, int positionId)
        {
            using var context = new melvinordbContext();
            return ToDto(context.UserRoles.Include(x => x.User).Include(x => x.Role)
                .Where(x => x.UserId == userId && x.PositionId == positionId).ToList());
        }

        /// <summary>
        /// The first user who holds the given position, else null.
        /// </summary>
        public static UserRoleDto GetUserByRole(int positionId)
        {
            using var context = new melvinordbContext();
            var first = context.UserRoles.Where(x => x.PositionId == positionId).OrderBy(x => x.UserId).FirstOrDefault();
            return first == null ? null : GetUserWithRole(first.UserId, positionId);
        }

        private static UserRoleDto ToDto(List<UserRole> userRoles)
        {
            if (userRoles.Count == 0)
                return null;

            return new UserRoleDto
            {
                User = userRoles[0].User,
                Roles = userRoles.Select(x => x.Role).ToList()
            };
        }
    }
}
