/*
 * Each entry has a long id, a title, a non-nullable Occurred time, an int Severity, and free-text
 * Detail and Source.
 */
using MiroZo.Server.Bankruptcy.Entities;
using System;

namespace MiroZo.Server.Bankruptcy
{
    /// <summary>
    /// Exception log
    /// </summary>
    public class Event
    {
        public long EventId { get; set; }
        public string Title { get; set; }
        public DateTime Occurred { get; set; }
        public int Severity { get; set; }
        public string Detail { get; set; }
        public string Source { get; set; }
    }
}
