/*
 * Stores the raw content of several filed forms for one case, keyed by CaseNumber. Each form has
 * the same four members: its content, a reviewed flag, who reviewed it and when. Only the key and
 * the reviewed flags are non-nullable.
 */
using System;

namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class FormRawData
    {
        /// <summary>
        /// The key is non-nullable and starts as an empty string, so a new instance never has a
        /// null case number.
        /// </summary>
        public string CaseNumber { get; set; } = "";

        public string? Form101 { get; set; }

        /// <summary>
        /// The reviewed flags default to false, while the matching ReviewedBy and ReviewedOn fields
        /// stay null until they are set. Nothing in this class keeps these three fields consistent
        /// with each other.
        /// </summary>
        public bool Form101Reviewed { get; set; }

        public string? Form101ReviewedBy { get; set; }

        public DateTime? Form101ReviewedOn { get; set; }

        public string? Form106Sum { get; set; }

        public bool Form106SumReviewed { get; set; }

        public string? Form106SumReviewedBy { get; set; }

        public DateTime? Form106SumReviewedOn { get; set; }

        public string? Form106AB { get; set; }

        public bool Form106ABReviewed { get; set; }

        public string? Form106ABReviewedBy { get; set; }

        public DateTime? Form106ABReviewedOn { get; set; }

        public string? Form106D { get; set; }

        public bool Form106DReviewed { get; set; }

        public string? Form106DReviewedBy { get; set; }

        public DateTime? Form106DReviewedOn { get; set; }

        public string? Form106EF { get; set; }

        public bool Form106EFReviewed { get; set; }

        public string? Form106EFReviewedBy { get; set; }

        public DateTime? Form106EFReviewedOn { get; set; }

        public string? Form106I { get; set; }

        public bool Form106IReviewed { get; set; }

        public string? Form106IReviewedBy { get; set; }

        public DateTime? Form106IReviewedOn { get; set; }

        public string? Form106J { get; set; }

        public bool Form106JReviewed { get; set; }

        public string? Form106JReviewedBy { get; set; }

        public DateTime? Form106JReviewedOn { get; set; }

        public string? Form107 { get; set; }

        public bool Form107Reviewed { get; set; }

        public string? Form107ReviewedBy { get; set; }

        public DateTime? Form107ReviewedOn { get; set; }

        public string? Form309I { get; set; }

        public bool Form309IReviewed { get; set; }

        public string? Form309IReviewedBy { get; set; }

        public DateTime? Form309IReviewedOn { get; set; }

    }
}
