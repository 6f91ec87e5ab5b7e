/*
 * Records a case number with a description.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class SuspenseCase
    {
        public string? CaseNum { get; set; }

        public string? Description { get; set; }
    }
}
