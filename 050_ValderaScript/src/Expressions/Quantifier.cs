/*
 * Quantifier kinds, with None meaning no quantifier applies.
 */
namespace Valdera.Script.Expressions
{
    enum Quantifier
    {
        None,
        The,
        Exactly,
        AtLeast,
        AtMost,
        Every,
        No
    }
}
