/*
 * Pairs a master asset identifier with its child assets, and describes labeled fields carrying a
 * copy flag.
 */
using System.Collections.Generic;

namespace bravator.Models
{
    public class BulkChangeModel
    {
        public decimal MasterAssetUID { get; set; }
        /// <summary>
        /// Left null until assigned.
        /// </summary>
        public List<vw_Asset> ChildrenAssets { get; set; }
    }
    public class BulkChangeFields
    {
        public bool Copy { get; set; }
        public string Label { get; set; }
        public string Field { get; set; }
    }
}
