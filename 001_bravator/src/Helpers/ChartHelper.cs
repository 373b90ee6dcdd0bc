
/*
 * Declares a string-returning delegate over two untyped arguments and a row-kind enumeration whose
 * members take sequential values from zero.
 */
namespace bravator.Helpers
{
    public delegate string BasicAction(object a, object b);

	public enum t_RowType
	{
		Blank,                //' 0
		InsideLimit,          //' 1
		LessThanLimit,        //' 2
		GreaterThanLimit,     //' 3
		BooleanPass,          //' 4
		BooleanFail,          //' 5
		Checkbox,             //' 6
		ReportLabel,          //' 7
		BoldLabel,             //' 8
		Textbox,		       //' 9
		InsideLimitRef,       //' 10
		LessThanLimitRef,     //' 11
		GreaterThanLimitRef    //' 12
	}
}
