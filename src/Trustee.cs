/*
 * Wraps a ControlRecord and reads Id, Name, Division, Court and Chapter straight from it on each
 * access; Id's private setter writes back into that same record.
 */
namespace MiroZo.Server.Bankruptcy
{
    public class Trustee
    {
        private readonly ControlRecord _controlRecord;
        public Trustee(ControlRecord controlRecord)
        {
            _controlRecord = controlRecord;
        }

        public string Id { get => _controlRecord.Trusteeid; private set => _controlRecord.Trusteeid = value; }
        public string Name { get => _controlRecord.TrusteeName; }
        public string Division { get => _controlRecord.DivisionName; }
        public string Court { get => _controlRecord.CourtName; }
        public string Chapter { get => _controlRecord.Chapter; }
    }
}
