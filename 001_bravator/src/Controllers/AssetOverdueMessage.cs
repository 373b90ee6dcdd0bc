using bravator.Models;
using bravator.Helpers;

namespace bravator.Controllers
{
    /// <summary>
    /// A small inner class that represents each message sent to/from the client
    /// when receiving messages notifications.
    /// </summary>
    public class AssetOverdueMessage
    {
        /// <summary>
        /// Identifies the asset; decimal, the same type as the asset UIDs these controllers work
        /// with.
        /// </summary>
        public decimal uid { get; set; }
        public bool overdue { get; set; }
        public string message { get; set; }
    }
}
