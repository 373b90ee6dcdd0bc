namespace bravator.Models
{
    /// <summary>
    /// Return codes of a model's Delete (see Helper.ProcessDeleteResult).
    /// </summary>
    public static class DataModelBase
    {
        /// <summary>
        /// Other records still point at the row, so it was not deleted.
        /// </summary>
        public const byte RecordHasChild = 1;
    }
}
