/*
 * Maps a cash code to a number of days and a description.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class ReceiptBackoutCode
    {
        public string? CashCode { get; set; }

        public int? NumDays { get; set; }

        public string? Description { get; set; }
    }
}
