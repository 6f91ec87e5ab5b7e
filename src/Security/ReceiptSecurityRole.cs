/*
 * Holds the receipt manager role name as a string constant.
 */
namespace MiroZo.Server.Bankruptcy.Security;

public static class ReceiptSecurityRole
{
    public const string Manager = "Receipt Manager";
}
