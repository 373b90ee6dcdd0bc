
/*
 * Holds the progress of a data tool run as public fields: a message, a percentage, and finished
 * and failed flags.
 */
namespace bravator.Models
{
    public class DataToolState
    {
        public DataToolState() { }

        /// <summary>
        /// Leaves finished at false, so callers set it themselves.
        /// </summary>
        public DataToolState(string message, short percentComplete, bool failed)
            : this()
        {
            this.message = message;
            this.percentage = percentComplete;
            this.failed = failed;
        }

        public string message = "";
        public bool finished = false;
        public bool failed = false;
        public short percentage = 0;
    }

}
