/*
 * Holds an int key and a name, with no behaviour.
 */
#nullable disable

namespace MiroZo.Server.Bankruptcy
{
    public class CreditCounselingFM
    {
        public int PrimaryKey { get; set; }
        public string CcfName { get; set; }
    }
}
