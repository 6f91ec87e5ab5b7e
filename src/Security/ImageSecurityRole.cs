/*
 * Defines image role names as string constants, plus one combined list.
 */
namespace MiroZo.Server.Bankruptcy.Security;

public static class ImageSecurityRole
{
    public const string ViewImages = "View Images";
    public const string EditIndex = "Edit Index";
    public const string DeleteImage = "Delete Image";
    public const string DeleteAllImages = "Delete All Images";
    public const string AddMedia = "Add Media";
    /// <summary>
    /// Joins all five image role names with a comma and a space into one constant.
    /// </summary>
    public const string Manager = $"{ViewImages}, {EditIndex}, {DeleteImage}, {DeleteAllImages}, {AddMedia}";
}
