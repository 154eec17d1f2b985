/*
 * Sort order options: ascending or descending.
 */
namespace Valdera.Script.Expressions
{
    enum SortDirection
    {
        Ascending,
        Descending
    }
}
