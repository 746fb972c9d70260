using System;
using System.Collections.Generic;

namespace DSFinV_K
{
    /// <summary>The data of a DSFinV-K export: the cash point closings of a time span, as table rows.</summary>
    public class AllDSFinVKExportData
    {
        /// <summary>Start of the exported time span (UTC).</summary>
        public DateTime FromUTC { get; set; }

        /// <summary>End of the exported time span (UTC).</summary>
        public DateTime ToUTC { get; set; }

        /// <summary>
        /// The rows of each table, keyed by its file name (DSFinV_K_Export.FileName_*); each row holds
        /// the table's columns in order. A table without rows may be missing.
        /// </summary>
        public Dictionary<string, List<string[]>> Rows { get; set; } = new Dictionary<string, List<string[]>>();
    }
}
