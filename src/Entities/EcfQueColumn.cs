/*
 * Defines one column of a queue display: its header text, source column name, screen and print
 * widths, position and the queue it belongs to.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class EcfQueColumn
    {
        public int Id { get; set; }

        public string? HeaderText { get; set; }

        public string? ColumnName { get; set; }

        public short? Width { get; set; }

        public double? PrintWidth { get; set; }

        public short? OrderNum { get; set; }

        public byte? Queue { get; set; }
    }
}
