/*
 * Holds the case manager role name as a string constant.
 */
namespace MiroZo.Server.Bankruptcy.Security;

public static class CaseSecurityRole
{
    public const string Manager = "Case Manager";
}
