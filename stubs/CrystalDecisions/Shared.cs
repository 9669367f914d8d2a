/*
 * Stand-in for Crystal Reports' CrystalDecisions.Shared: only the types the typed report classes
 * in Reports/ name. They carry nothing; ExportOptions is only used as typeof(...) in an attribute.
 */
namespace CrystalDecisions.Shared
{
    /// <summary>Type of the typed reports' Parameter_* properties (see ParameterFieldDefinition).</summary>
    public interface IParameterField
    {
    }

    /// <summary>Argument type of ICachedReport.GetCustomizedCacheKey.</summary>
    public class RequestContext
    {
    }

    public class ExportOptions
    {
    }
}
