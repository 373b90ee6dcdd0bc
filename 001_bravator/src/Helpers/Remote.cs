/*
 * Exposes a fixed API version string through a static accessor.
 */
namespace bravator.Helpers
{
    public class Remote
    {
        const string APIVersion = "9.0.0.8"; 

        public static string GetApiVersion()
        {
            return APIVersion;
        }

    }
}
