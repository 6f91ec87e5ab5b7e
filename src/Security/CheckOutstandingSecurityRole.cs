/*
 * Holds the outstanding check manager role name as a constant.
 */
namespace MiroZo.Server.Bankruptcy.Security;

public static class CheckOutstandingSecurityRole
{
    public const string Manager = "Outstanding Check Manager";
}
