namespace MiroZo.Server.Bankruptcy.Imaging;

/// <summary>
/// One visible image page of a case, at its position in the image stack.
/// </summary>
public class ImageItem
{
	public int       StackIndex  { get; init; }
	public int       ImageId     { get; init; }
	public string    DocType     { get; init; } = string.Empty;
	public string    DocName     { get; init; } = string.Empty;
	public string    ParentType  { get; init; } = string.Empty;
	public string    ClaimNumber { get; init; } = string.Empty;
	public string    Description { get; init; } = string.Empty;
	public string    FileName    { get; init; } = string.Empty;
	public int       Offset      { get; init; }
	public ImageFileType Type    { get; init; }
	public string    ScannedBy   { get; init; } = string.Empty;
	public DateTime? ScannedDate { get; init; }
	public string    IndexedBy   { get; init; } = string.Empty;
	public DateTime? IndexedDate { get; init; }
	public bool      LogViews    { get; init; }

	/// <summary>
	/// The extension of the file format named by Type.
	/// </summary>
	public string FileExtension => Type == ImageFileType.Pdf ? ".pdf" : ".tif";
}
