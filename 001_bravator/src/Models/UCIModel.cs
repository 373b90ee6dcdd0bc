/*
 * View model holding one list of available combo data, which stays null until set.
 */
using System.Collections.Generic;

namespace bravator.Models
{
    public class UCIModel
    {
        public List<AvailableComboData> AvailableComboData { get; set; }
    }
}
