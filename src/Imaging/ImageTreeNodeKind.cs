/*
 * Names the four kinds of node an image tree can hold.
 */
namespace MiroZo.Server.Bankruptcy.Imaging;

public enum ImageTreeNodeKind
{
    Category,
    Document,
    Page,
    Empty
}
