/*
 * Holds country attributes as mutable properties: a non-nullable Guid Id, string codes and names,
 * and an int? numeric code that stays null when absent.
 */
#nullable disable

using System;

namespace MiroZo.Server.Bankruptcy
{
    public class Country
    {
        public Guid Id { get; set; }
        public string IsoName { get; set; }
        public string Name { get; set; }
        public string Sovereignty { get; set; }
        public string Iso3166A2 { get; set; }
        public string Iso3166A3 { get; set; }
        public int? Iso3166Num { get; set; }
        public string SubCodesReference { get; set; }
        public string TopLevelDomain { get; set; }
    }
}
