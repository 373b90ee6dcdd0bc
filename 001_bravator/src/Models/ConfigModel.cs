/*
 * Builds a two-level tree of configuration tables and their columns. init resets nodes and creates
 * one node per table from ConfigTable.GetList. It then adds children for that table's active,
 * non-deleted columns from vw_ConfigTableColumns, ordered by nOrder, and finally sorts the
 * top-level nodes by their text.
 */
namespace bravator.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using bravator.Helpers;

    public class ConfigModel
    {
        public List<TreeNode> nodes { get; set; }

        /// <summary>
        /// Fill the ivars with data
        /// </summary>
        public void init()
        {
            // Reuses an existing list or creates one, then clears it so repeated calls do not
            // duplicate nodes.
            this.nodes = this.nodes ?? new List<TreeNode>();
            nodes.Clear();

            using (var db = new NorbetraWebDataContext())
            {
                var tables = ConfigTable.GetList();

                foreach (var table in tables)
                {
                    var node = new TreeNode()
                    {
                        id = table.cTableName,
                        text = table.cTableName.__(),
                        nodeval = table.nConfigTableUID.ToEnString()
                    };

                    // Add children to tree
                    foreach (var col in from c in db.vw_ConfigTableColumns
                                        where
                                            c.nConfigTableUID == table.nConfigTableUID && c.lDeleted == 0 &&
                                            c.lActive != 0
                                        orderby c.nOrder
                                        select c)
                    {
                        var n = new TreeNode()
                        {
                            id = col.cTableColumnName,
                            text = col.cValue,
                            nodeval = col.nConfigTableColumnUID.ToEnString()
                        };

                        node.children.Add(n);
                    }

                    nodes.Add(node);
                }

                // Only the top level is sorted by its translated text; children keep their nOrder
                // order.
                nodes = nodes.OrderBy(w => w.text).ToList();
            }
        }
    }
}
