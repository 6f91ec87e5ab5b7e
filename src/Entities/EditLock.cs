/*
 * Records an edit lock, which says which user holds which record key of which named object, and
 * when the lock was taken.
 */
using System;

namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class EditLock
    {
        public int LockId { get; set; }

        public string? ObjectName { get; set; }

        public string? UserName { get; set; }

        public string? RecKey { get; set; }

        public DateTime? LockTime { get; set; }
    }
}
