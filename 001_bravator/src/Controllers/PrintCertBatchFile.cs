/*
 * Carries one file as a pair: its name and raw byte contents.
 */
using bravator.Helpers;

namespace bravator.Controllers
{
    public class PrintCertBatchFile
    {
        public string FileName { get; set; }

        public byte[] FileData { get; set; }
    }
}
