/*
 * Groups case, claim and creditor identifiers with a name and postal address, all as strings, so
 * zip values keep leading zeros and no field is checked.
 */
#nullable disable

namespace MiroZo.Server.Bankruptcy
{
    public class Creditorpetitionname
    {
        public string CredPetnCaseid { get; set; }
        public string CredPetnClaimNumber { get; set; }
        public string CredPetnCrNumber { get; set; }
        public string CredPetnName { get; set; }
        public string CredPetnAddr1 { get; set; }
        public string CredPetnAddr2 { get; set; }
        public string CredPetnAddr3 { get; set; }
        public string CredPetnCity { get; set; }
        public string CredPetnState { get; set; }
        public string CredPetnZip { get; set; }
    }
}
