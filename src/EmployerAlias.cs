/*
 * Pairs an AliasName with a string EmpId under an int AliasId.
 */
namespace MiroZo.Server.Bankruptcy
{
    public class EmployerAlias
    {
        public int AliasId { get; set; }
        public string AliasName { get; set; }
        public string EmpId { get; set; }
    }
}
