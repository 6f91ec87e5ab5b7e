/*
 * Pairs a document type with a user name, one pairing per row.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class DocTypeUser
    {
        public string? DocType { get; set; }

        public string? UserName { get; set; }
    }
}
