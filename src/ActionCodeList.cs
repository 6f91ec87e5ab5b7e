#nullable disable
using System;
using System.Collections.Generic;

namespace MiroZo.Server.Bankruptcy
{
    /// <summary>
    /// List Of All Action Codes
    /// </summary>
    public class ActionCodeList
    {
        /// <summary>
        /// Gets or sets CodesKey
        /// </summary>
        public string CodesKey { get; set; }

        /// <summary>
        /// Gets or sets CodesDescrp
        /// </summary>
        public string CodesDescrp { get; set; }

        /// <summary>
        /// Gets or sets CodesAction
        /// </summary>
        public string CodesAction { get; set; } 

        /// <summary>
        /// Gets or sets CodesExDecsrp
        /// </summary>
        public string CodesExDecsrp { get; set; }

        /// <summary>
        /// Gets or sets CodesExDescrp
        /// </summary>
        public string CodesExDescrp { get; set; }

        /// <summary>
        /// Gets or sets CodesFlag
        /// </summary>
        public string CodesFlag { get; set; }

        /// <summary>
        /// Gets or sets ShowNoteOnWebsite
        /// </summary>
        public byte? ShowNoteOnWebsite { get; set; }

        ///<summary>
        ///Gets or sets the Action Code Default Color
        ///</summary>
        public int? ActionCodeDefaultColor { get; set; }

        ///<summary>
        ///Gets or sets an indication of whether this is an Action Code (T) or Additional Code (F).
        ///</summary>
        public string Additionalcodes { get; set; }
    }
}
