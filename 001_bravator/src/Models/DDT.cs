namespace bravator.Models
{
    /// <summary>
    /// The status codes that a model's Delete() reads back from its spl_…_DELETE procedure,
    /// the same codes Helper.ProcessDeleteResult turns into messages.
    /// </summary>
    public static class DDT
    {
        public enum ExceptionReturns : byte
        {
            ExceptionReturnSuccess = 0,
            ExceptionReturnCannotDelete = 1,
            ExceptionReturnNotFound = 2
        }
    }
}
