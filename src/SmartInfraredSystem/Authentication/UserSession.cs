/*
 * Keeps the signed-in user and their positions in static properties for the whole application.
 * SignIn hashes the password and looks up a matching user through the given context. On success it
 * replaces both properties. The two checks then test the loaded positions by name or by id.
 */
using System.Security.Cryptography;
using System.Text;
using MelvinorDB;

namespace SmartInfraredSystem.Authentication
{
    /// <summary>
    /// The signed-in user and the positions it holds.
    /// </summary>
    public static class UserSession
    {
        public static User CurrentUser { get; private set; }
        public static List<Position> Positions { get; private set; } = new List<Position>();

        /// <summary>
        /// Signs the user in when the password's SHA-256 matches the stored hash.
        /// </summary>
        public static bool SignIn(melvinordbContext dbContext, string username, string password)
        {
            string hash;
            using (var sha = SHA256.Create())
            {
                // Each hash byte becomes two lower-case hex digits, such as 0x0A as "0a", so the
                // 32 bytes make the 64-character text that PasswordHash is compared with.
                hash = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2")));
            }

            var user = dbContext.Users.FirstOrDefault(x => x.Username == username && x.PasswordHash == hash);
            // A failed attempt leaves the user and positions of any earlier sign-in in place.
            if (user == null)
                return false;

            CurrentUser = user;
            // Loads the Position of each UserRole row the user has.
            Positions = dbContext.UserRoles.Where(x => x.UserId == user.Id).Select(x => x.Role).ToList();
            return true;
        }

        public static bool HasAnyPosition(string[] names)
        {
            // Names must match exactly and case-sensitively; an empty array, or no positions
            // loaded yet, gives false.
            return Positions.Any(x => names.Contains(x.Name));
        }

        public static bool HasPositionId(int id)
        {
            // Takes a raw id, so a UserRoles value is passed cast to int, such as 13 for
            // Inspector.
            return Positions.Any(x => x.PositionId == id);
        }
    }
}
