/*
 * Defines the constant role name "Disbursed Manager" for shared use.
 */
namespace MiroZo.Server.Bankruptcy.Security;

public class DisbursedSecurityRole
{
    public const string Manager = "Disbursed Manager";
}
