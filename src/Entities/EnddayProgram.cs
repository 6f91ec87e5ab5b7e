/*
 * Describes a program with its description, program name, timeout length and an order number.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class EnddayProgram
    {
        public short Id { get; set; }

        public string? Description { get; set; }

        public string? ProgramName { get; set; }

        public int? TimeoutLength { get; set; }

        public int? OrderNum { get; set; }
    }
}
