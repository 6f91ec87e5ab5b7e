/*
 * Holds one division's name, clerk code, Division1 value, address fields, and district name and
 * state, all as strings.
 */
namespace MiroZo.Server.Bankruptcy
{
    public class Division
    {
        public string Divname { get; set; }
        public string ClerkCode { get; set; }
        public string Division1 { get; set; }
        public string Address1 { get; set; }
        public string LaddressLine1 { get; set; }
        public string DistrictName { get; set; }
        public string DistrictState { get; set; }
    }
}
