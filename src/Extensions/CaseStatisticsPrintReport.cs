/*
 * Renders case statistic counts into a PDF file on a single page, as a centered month/year header
 * over a two-column table of descriptions and counts. Print gets its rows from Counts, measures
 * every description and count to find the widest of each column, then draws the header and one
 * line per statistic with the counts right-aligned. Counts is called once per pass, so the rows
 * are rebuilt for the drawing loop. The font resolver is assigned globally at the start of each
 * call.
 */
using MiroZo.Server.Bankruptcy.Entities;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Snippets.Font;

namespace MiroZo.Server.Bankruptcy.Extensions;

public static class CaseStatisticsPrintReport
{
	class CaseStatistic
	{
		public CaseStatistic(string name, string description, int count)
		{
			// Id is set to an empty Guid rather than left null.
			Id    = default(Guid);
			Name  = name;
			Description = description;
			Count = count;
		}
		public Guid?   Id { get; set; }
		public string? Name { get; set; }
		public string? Description { get; set; }
		public int?    Count { get; set; }
	}

	/// <summary>
	/// GetValueOrDefault turns a missing value into 0, so all fifteen rows always appear, in this
	/// list's order; L159A and L159S feed the "+" and "-" adjustment rows.
	/// </summary>
	static List<CaseStatistic> Counts(this CaseStatistics caseStatistics) => new List<CaseStatistic>
	{
		new CaseStatistic("L148","L148 - Active Cases - Begin",caseStatistics.L148.GetValueOrDefault()),
		new CaseStatistic("ZEND","ZEND - Active Cases - End",caseStatistics.ZEND.GetValueOrDefault()),
		new CaseStatistic("L149","L149 - New Cases",caseStatistics.L149.GetValueOrDefault()),
		new CaseStatistic("L150","L150 - Reopened Cases",caseStatistics.L150.GetValueOrDefault()),
		new CaseStatistic("L151","L151 - Transferred, Converted",caseStatistics.L151.GetValueOrDefault()),
		new CaseStatistic("L154","L154 - Pre Confirmation Conversions",caseStatistics.L154.GetValueOrDefault()),
		new CaseStatistic("L155","L155 - Post Confirmation Conversions",caseStatistics.L155.GetValueOrDefault()),
		new CaseStatistic("L156","L156 - Pre Confirmation Dismissals",caseStatistics.L156.GetValueOrDefault()),
		new CaseStatistic("L157","L157 - Post Confirmation Dismissals",caseStatistics.L157.GetValueOrDefault()),
		new CaseStatistic("L158","L158 - Transferred In",caseStatistics.L158.GetValueOrDefault()),
		new CaseStatistic("L159+","L159+ - Other Adjustments",caseStatistics.L159A.GetValueOrDefault()),
		new CaseStatistic("L159-","L159- - Other Adjustments",caseStatistics.L159S.GetValueOrDefault()),
		new CaseStatistic("L161","L161 - Closed Completed",caseStatistics.L161.GetValueOrDefault()),
		new CaseStatistic("L162","L162 - Closed Hardship",caseStatistics.L162.GetValueOrDefault()),
		new CaseStatistic("L164","L164 - Active Cases - Over 65 Months",caseStatistics.L164.GetValueOrDefault()),
	};

	public static void Print(this CaseStatistics caseStatistics,int year, int month, string toFile)
	{
		// This is a static, process-wide setting, assigned before the XFont below is created so
		// the font can be resolved.
		GlobalFontSettings.FontResolver = new FailsafeFontResolver();

		// Create a new PDF document
		using PdfDocument document = new PdfDocument();
		PdfPage        page     = document.AddPage();
		using XGraphics gfx     = XGraphics.FromPdfPage(page);
		XFont          font     = new XFont("Times New Roman", 10);
		// The 50-point margin: p.X stays fixed as the left edge of the first column, and p.Y moves
		// down one line at a time.
		XPoint         p        = new XPoint(50,50);
		var col1Width = 0;
		var col2Width = 0;

		foreach(var data in caseStatistics.Counts())
		{
			var size = gfx.MeasureString(data.Description ?? "", font);
			// Keeps the rounded maximum width, so widths of 120.4 and 130.6 end at 131.
			col1Width = col1Width<size.Width? Convert.ToInt32(Math.Round(size.Width)):col1Width;
			size = gfx.MeasureString((data.Count?.ToString() ?? "0"), font);
			col2Width = col2Width<size.Width? Convert.ToInt32(Math.Round(size.Width)):col2Width;
		}
		var header = $"Case Statistics for {month}/{year}";
		// Draw the text
		var headerSize = gfx.MeasureString(header, font);
		// Centers the header, so a 600-point page and a 150-point header give x = 225.
		int x = Convert.ToInt32((page.Width.Point/2)-(headerSize.Width/2));
		// Y is the text baseline, so it moves down before drawing to keep the header below the
		// margin.
		p.Y +=  headerSize.Height;
		gfx.DrawString(header, font, XBrushes.Black, x, p.Y);

		// Leaves one blank header-height line before the table.
		p.Y +=  headerSize.Height;

		foreach(var data in caseStatistics.Counts())
		{
			var label = data.Description ?? "";
			var size = gfx.MeasureString(label, font);
            p.Y += size.Height;
			gfx.DrawString(label, font, XBrushes.Black, p.X, p.Y);
			var size2 = gfx.MeasureString((data.Count?.ToString() ?? "0"), font);
			// Right-aligns each count at col1Width + 20 + col2Width past p.X, so with 180, 20 and
			// a 12-point count it starts 208 points in.
			var col2X = col1Width + 20 + col2Width - size2.Width;
			gfx.DrawString((data.Count?.ToString() ?? "0"), font, XBrushes.Black, p.X + col2X, p.Y);

		}
		// Save the document...
		document.Save(toFile);
	}
}
