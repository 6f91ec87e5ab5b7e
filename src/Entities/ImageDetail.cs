/*
 * Describes one stored page image: the case, claim and document type it belongs to, its page
 * number, image file and offset, who entered and scanned it and when, a backup date, and a
 * separate web image file with its own offset.
 */
using System;

namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class ImageDetail
    {
        public int? Idimageidold { get; set; }

        public string? IdCaseNum { get; set; }

        public string? IdClaimNum { get; set; }

        public string? IdDocType { get; set; }

        public int? IdPageNum { get; set; }

        public string? IdImageFile { get; set; }

        public int? IdOffset { get; set; }

        public string? IdDescrip { get; set; }

        public string? IdUser { get; set; }

        public DateTime? IdDate { get; set; }

        public string? IdScannedBy { get; set; }

        public DateTime? IdScannedDate { get; set; }

        public DateTime? IdBackupDate { get; set; }

        public string? IdNoWeb { get; set; }

        public short? IdType { get; set; }

        public int? Queid { get; set; }

        /// <summary>
        /// Idimageid is a non-nullable int, unlike the nullable Idimageidold, so it always has a
        /// value, zero by default.
        /// </summary>
        public int Idimageid { get; set; }

        public string? Webimagefile { get; set; }

        public int? Webimagefileoffset { get; set; }

        public byte? Filemissing { get; set; }

    }
}
