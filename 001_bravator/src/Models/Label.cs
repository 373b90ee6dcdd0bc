namespace bravator.Models
{
    public partial class Label
    {
    }
}
