/*
 * Holds an empty FindGridModel and a table-and-column name pair.
 */
namespace bravator.Models
{
    public class FindGridModel
    {
    }

    public class ViewColumnSource
    {
        public string Table;
        public string Column;
        public ViewColumnSource(string Table, string Column)
        {
            // The parameters share the fields' names, so this. selects the fields.
            this.Table = Table;
            this.Column = Column;
        }
    }
}
