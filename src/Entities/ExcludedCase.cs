/*
 * Records a case number together with the reason it is excluded.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class ExcludedCase
    {
        public string? CaseNum { get; set; }

        public string? Reason { get; set; }   
    }
}
