/*
 * Pairs a state code with a county name; neither is validated.
 */
#nullable disable

namespace MiroZo.Server.Bankruptcy
{
    public class County
    {
        public string StateCode { get; set; }
        public string CountyName { get; set; }
    }
}
