/*
 * Describes a kind of media file by its extensions, description, storage folder and extension
 * filter.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class MediaType
    {
        public int Id { get; set; }

        public string? Extensions { get; set; }

        public string? Description { get; set; }

        public string? StorageFolder { get; set; }

        public string? ExtensionFilter { get; set; }
    }
}
