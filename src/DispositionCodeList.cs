/*
 * Holds one code entry: a CodesKey with description, action, flag and extra-codes strings, an
 * optional byte ShowNoteOnWebsite value and an optional int ActionCodeDefaultColor.
 */
namespace MiroZo.Server.Bankruptcy
{
    public class DispositionCodeList
    {
        public string CodesKey { get; set; }
        public string CodesDescrp { get; set; }
        public string CodesAction { get; set; }
        public string CodesExDecsrp { get; set; }
        public string CodesExDescrp { get; set; }
        public string CodesFlag { get; set; }
        public byte? ShowNoteOnWebsite { get; set; }
        public int? ActionCodeDefaultColor { get; set; }
        public string Additionalcodes { get; set; }
    }
}
