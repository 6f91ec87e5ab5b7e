/*
 * Holds a required state code and its optional name.
 */
namespace MiroZo.Server.Bankruptcy;

public partial class State
{
    public string StateCode { get; set; } = null!;

    public string? StateName { get; set; }
}
