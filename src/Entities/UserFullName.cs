/*
 * Maps a user id to that user's full name and email address.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class UserFullName
    {
        public string? UserId { get; set; }

        public string? FullName { get; set; }

        public string? EmailAddress { get; set; }
    }
}
