// Stand-in for Telerik Reporting's data grouping (Telerik.Reporting.Data) (commercial library, not available).
namespace Telerik.Reporting.Data
{
    /// <summary>A table group's grouping expression. The viewer ignores it: a table's body repeats once per row.</summary>
    public class Grouping
    {
        public Grouping(string expression)
        {
            Expression = expression;
        }

        public string Expression { get; set; }
    }
}
