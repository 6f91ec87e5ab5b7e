/*
 * Holds the employer manager role name as a string constant.
 */
namespace MiroZo.Server.Bankruptcy.Security;

public static class EmployerSecurityRole
{
    public const string Manager = "Employer Manager";
}
