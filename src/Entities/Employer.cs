/*
 * Holds an employer's identity, contact details, address, bank number, comment and last update
 * time. Every field except none is nullable; all of them can be left unset.
 */
using System;

namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class Employer
    {
        /// <summary>
        /// When several employers match, EmployerExtensions.SearchFor skips those whose Type is "I"
        /// in either case.
        /// </summary>
        public string? Type { get; set; }

        /// <summary>
        /// The employer extension methods match this Id against case employer columns, receipt
        /// totals, change history and statistics.
        /// </summary>
        public string? Id { get; set; }

        public string? Name { get; set; }

        public string? ContactName { get; set; }

        public string? Address1 { get; set; }

        public string? Address2 { get; set; }

        public string? City { get; set; }

        public string? State { get; set; }

        public string? Country { get; set; }

        public string? Zip { get; set; }

        public string? Phone { get; set; }

        public string? Fax { get; set; }

        public string? Email { get; set; }

        public string? BankNumber { get; set; }

        public string? Comment { get; set; }

        public DateTime? LastUpdate { get; set; }
    }
}
