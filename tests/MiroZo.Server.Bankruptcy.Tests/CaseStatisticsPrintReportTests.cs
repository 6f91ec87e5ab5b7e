/*
 * Prints a statistics report for March 2024 to a temporary file and opens it with PdfSharp to
 * check that it has a single page.
 */
using MiroZo.Server.Bankruptcy.Entities;
using MiroZo.Server.Bankruptcy.Extensions;
using PdfSharp.Pdf.IO;

namespace MiroZo.Server.Bankruptcy.Tests;

public class CaseStatisticsPrintReportTests
{
    [Fact]
    public void PrintWritesAOnePagePdf()
    {
        // A new GUID in the name keeps parallel runs from sharing a file.
        var path = Path.Combine(Path.GetTempPath(), $"case-statistics-{Guid.NewGuid():N}.pdf");
        try
        {
            new CaseStatistics { L148 = 120, L149 = 7, ZEND = 125 }.Print(2024, 3, path);

            using var document = PdfReader.Open(path, PdfDocumentOpenMode.Import);
            Assert.Equal(1, document.PageCount);
        }
        finally
        {
            // Runs even when an assertion fails, so no file is left behind.
            File.Delete(path);
        }
    }
}
