/*
 * Holds one node of an image tree, with a kind, a label, an optional single item and stack index,
 * plus child nodes and items that are exposed read-only.
 */
using System.Collections.Immutable;

namespace MiroZo.Server.Bankruptcy.Imaging;

public class ImageTreeNode
{
	internal readonly List<ImageTreeNode> _children = new();
	internal readonly List<ImageItem>     _items    = new();

	public ImageTreeNodeKind        Kind       { get; init; }
	public string                   Label      { get; init; } = string.Empty;
	public int                      StackIndex { get; init; } = -1;
	public ImageItem?               Item       { get; init; }

	public IReadOnlyList<ImageItem>     Items    => _items;
	public IReadOnlyList<ImageTreeNode> Children => _children;

	/// <summary>
	/// Empty when no Item is attached.
	/// </summary>
	public string FileExtension => Item?.FileExtension ?? string.Empty;
}
