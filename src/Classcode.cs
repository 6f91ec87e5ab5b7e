/*
 * ClassCode1 has a non-nullable type but starts null until assigned.
 */
namespace MiroZo.Server.Bankruptcy;

public partial class Classcode
{
    public string ClassCode1 { get; set; } = null!;

    public string? ClassDescr { get; set; }

    public byte? ClassAddtoDebt { get; set; }
}
