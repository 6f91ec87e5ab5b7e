/*
 * All five properties are nullable strings, so even ClmStatusCode may be null.
 */
namespace MiroZo.Server.Bankruptcy;

public partial class ClaimsHoldStatusCode
{
    public string? ClmStatusCode { get; set; }

    public string? ClmStatusPayClaim { get; set; }

    public string? ClmStatusPrincipalZero { get; set; }

    public string? ClmStatusNoAdd { get; set; }

    public string? ClmStatusDescrp { get; set; }
}
