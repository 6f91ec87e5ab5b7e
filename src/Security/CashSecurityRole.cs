/*
 * Defines cash-journal role names as string constants, plus one combined list.
 */
namespace MiroZo.Server.Bankruptcy.Security;

public static class CashSecurityRole
{
    public const string CreateJournal = "Create Journal";
    public const string InputCash = "Input Cash";
    public const string PostCash = "Post Cash";
    public const string DeleteJournal = "Delete Journal";
    public const string UnpostJournal = "Unpost Journal";

    /// <summary>
    /// Joins all five names with a comma and a space, so one constant spells out every cash role.
    /// </summary>
    public const string Manager = $"{CreateJournal}, {InputCash}, {PostCash}, {DeleteJournal}, {UnpostJournal}";
}
