using System.Collections.Generic;

namespace bravator.Helpers
{
    /// <summary>
    /// A node of a client tree: text is shown, id names it, nodeval carries the value the screen
    /// acts on. A node without children is a leaf.
    /// </summary>
    public class TreeNode
    {
        public string id { get; set; }
        public string text { get; set; }
        public string nodeval { get; set; }
        public bool expanded { get; set; }
        public List<TreeNode> children { get; set; }

        public bool leaf
        {
            get { return children == null || children.Count == 0; }
        }

        public TreeNode()
        {
            children = new List<TreeNode>();
        }
    }
}
