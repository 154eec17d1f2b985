/*
 * Kinds of completion suggestion, such as aliases, methods and keywords.
 */
using System;

namespace Valdera.Script.Interface
{
    [Serializable]
    public enum SuggestionCategory
    {
        Method,
        Property,
        LocalVariable,
        GlobalVariable,
        Alias,
        Namespace,
        Keyword
    }
}
