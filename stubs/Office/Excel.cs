/*
 * Stand-in for the Excel interop namespace Microsoft.Office.Interop.Excel. The program only names
 * the namespace in `using` lines (clsImpAccess), so nothing of Excel is provided.
 */
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Placeholder only: a namespace exists in an assembly's metadata only when it holds a type.
    /// </summary>
    internal class NamespacePlaceholder
    {
    }
}
