/*
 * Selection modes for first, last or distinct elements.
 */
namespace Valdera.Script.Expressions
{
    enum Selector
    {
        First,
        Last,
        Distinct
    }
}
