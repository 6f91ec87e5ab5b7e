/*
 * Describes a document type by its short and long names, with an optional parent short name and
 * nullable integer flags for restricted access, view logging and automatic indexing.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class DocConstant
    {
        public string? DocShort { get; set; }

        public string? DocLong { get; set; }

        public string? ParentShort { get; set; }

        public string? NoWeb { get; set; }

        public int? RestrictAccess { get; set; }

        public int? LogViews { get; set; }

        public int? AllowPdfAutoIndex { get; set; }

        public int? AutoIndexToReviewQue { get; set; }
    }
}
