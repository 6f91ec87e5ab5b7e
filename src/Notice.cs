/*
 * Each entry records a long id, To and From strings, a title, detail text and a non-nullable Sent
 * time.
 */
using System;

namespace MiroZo.Server.Bankruptcy
{
    /// <summary>
    /// Users/responsible staff notice log
    /// </summary>
    public class Notice
    {
        public long NoticeId { get; set; }
        public string To { get; set; }
        public string Title { get; set; }
        public DateTime Sent { get; set; }
        public string Detail { get; set; }
        public string From { get; set; }
    }
}
