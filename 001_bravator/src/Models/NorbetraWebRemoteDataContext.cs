using System.Collections.Generic;

namespace bravator.Models
{
    /// <summary>
    /// The data context that RemoteDataService publishes, with the validation errors it sends
    /// back in the "validation" header of each request.
    /// </summary>
    public class NorbetraWebRemoteDataContext : NorbetraWebDataContext
    {
        public List<ValidationError> ValidationErrors { get; } = new List<ValidationError>();
    }
}
