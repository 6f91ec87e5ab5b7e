/*
 * Lists the two image file formats, TIFF and PDF.
 */
namespace MiroZo.Server.Bankruptcy.Imaging;

public enum ImageFileType
{
    Tiff,
    Pdf
}
