using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public partial class Label
    {
    }
}
