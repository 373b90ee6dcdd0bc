namespace bravator.Models
{
    /// <summary>
    /// The codes a model's Delete returns (as Helper.ProcessDeleteResult reads them).
    /// </summary>
    public static class ModelDeleteResult
    {
        public const byte Deleted = 0;
        public const byte ReferenceViolation = 1;
        public const byte RecordNotLocated = 2;
    }
}
