// Stands in for Crystal Reports' CrystalDecisions.Shared, which these machines lack: only the kinds
// of report parameter that the callers switch on. The renderer's stand-in is
// MetTeamShared.ReportHelper.
namespace CrystalDecisions.Shared
{
    public enum ParameterValueKind
    {
        BooleanParameter,
        CurrencyParameter,
        DateParameter,
        DateTimeParameter,
        NumberParameter,
        StringParameter,
        TimeParameter
    }
}
