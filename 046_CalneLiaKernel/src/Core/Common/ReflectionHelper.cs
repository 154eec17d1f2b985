/*
 * Dispatches selector-style names such as "match:" or "+" to C# members at run time. String
 * receivers go through a fixed switch of operators. Other receivers go through perform, which
 * turns the selector into a C# method or property name, caches the member it finds under the type
 * and selector, and invokes it. A null receiver only answers equality tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Core.Common;

/// <summary>
/// Helper pour manipuler les classes/fonctions en réflexif
/// </summary>
public static class ReflectionHelper
{
    /// <summary>
    /// For string receivers only the first argument is used, and it is cast directly, so a
    /// non-string first argument throws here, whereas Perform uses "as" and passes null instead.
    /// </summary>
    public static object PerformStkMethodWithArguments(object obj, string StkMethodName, object[] arguments)
    {
        var context = obj as string;
        if (context != null)
        {
            return PerformString(context, StkMethodName, (string)arguments.FirstOrDefault());
        }

        return Perform(obj, StkMethodName, arguments);
    }

    /// <summary>
    /// Any selector not in this switch returns null; "=" and "~=" compare string values, and the
    /// ordering operators use CompareTo.
    /// </summary>
    private static object PerformString(string obj, string methodName, string arg2)
    {
        switch (methodName)
        {
            case "<=":
                return obj.CompareTo(arg2) <= 0;
            case ">":
                return obj.CompareTo(arg2) > 0;
            case "<":
                return obj.CompareTo(arg2) < 0;
            case "~=":
                return obj != arg2;
            case "+":
                return obj + arg2;
            case ">=":
                return obj.CompareTo(arg2) >= 0;
            case "=":
                return obj == arg2;
            case "match:":
                return CoalaString.Match(obj, arg2);
            case "infOuEgDateExo:":
                return CoalaString.InfOuEgDateExo_(obj, arg2);
            case "matchGOO:":
                return CoalaString.MatchGOO_(obj, arg2);
        }

        return null;
    }

    /// <summary>
    /// The cache key is the type's name text joined to the selector, so type Foo with "size" gives
    /// "Foosize". A cached entry is reused whatever the argument count: a cached property is read
    /// when there are no arguments and set with the first argument otherwise.
    /// </summary>
    private static object perform(object obj, Type objectType, string methodName, object[] arguments)
    {
        MethodInfo m;
        PropertyInfo p;
        MemberInfo member;

        var key = objectType.ToString() + methodName;

        ReflectionHelper.PerformCache.TryGetValue(key, out member);
        if (member != null)
        {
            m = member as MethodInfo;
            if (m != null)
            {
                return m.Invoke(obj, arguments);
            }

            p = member as PropertyInfo;
            if (arguments.Length == 0)
            {
                return p.GetValue(obj, null);
            }
            p.SetValue(obj, arguments[0], null);
            return null;
        }

        switch (arguments.Length)
        {
            case 0:
                // No arguments: the method is tried first, then the property, then a member named
                // with a leading underscore (a method, or the getter of a property). That last
                // path is never cached, so it is looked up again on every call.
                m = objectType.GetMethod(StkSymbolToCsharp(methodName, false), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m == null)
                {
                    p = objectType.GetProperty(StkSymbolToCsharpProperty(methodName), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (p == null)
                    {
                        var stkPropertyName = '_' + StkSymbolToCsharp(methodName, false);
                        m = objectType.GetMethod(stkPropertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                        if (m == null)
                        {
                            m = objectType.GetProperty(stkPropertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)!.GetGetMethod();
                        }
                        return m.Invoke(obj, arguments);
                    }
                    PerformCache[key] = p;
                    return p.GetValue(obj, null);
                }
                PerformCache[key] = m;
                return m.Invoke(obj, arguments);

            case 1:
                // With one argument, "=" and "~=" bypass reflection: Coala receivers use _Equ and
                // _NotEqu, a non-Coala argument counts as unequal, and any other receiver uses
                // reference equality, because both operands are typed object.
                if (methodName == "=")
                {
                    if (obj is Coala coala)
                    {
                        if (arguments[0] is Coala arg0Coala)
                        {
                            return coala._Equ(arg0Coala);
                        }
                        return false;
                    }
                    return obj == arguments[0];
                }
                if (methodName == "~=")
                {
                    if (obj is Coala coala)
                    {
                        if (arguments[0] is Coala arg0Coala)
                        {
                            return coala._NotEqu(arg0Coala);
                        }
                        return true;
                    }
                    return !(obj == arguments[0]);
                }

                // When the receiver's ToString ends with "Class", the method name gets a leading
                // underscore: "match:" becomes "_Match_" rather than "Match_".
                m = objectType.GetMethod(StkSymbolToCsharp(methodName, obj.ToString().EndsWith("Class")), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m == null)
                {
                    p = objectType.GetProperty(StkSymbolToCsharpProperty(methodName), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (p != null)
                    {
                        PerformCache[key] = p;
                        p.SetValue(obj, arguments[0], null);
                        return null;
                    }

                    // If neither a method nor a settable property is found, the lookup is retried
                    // on the base type, whose key uses the base type's name; when no base type is
                    // left, the result is null.
                    return objectType.BaseType != null ? perform(obj, objectType.BaseType, methodName, arguments) : null;
                }
                PerformCache[key] = m;
                return m.Invoke(obj, arguments);

            default:
                // With two or more arguments only a method is looked up, and the result is stored
                // in the cache without any fallback.
                m = objectType.GetMethod(StkSymbolToCsharp(methodName, false), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                PerformCache[key] = m;
                return m.Invoke(obj, arguments);
        }
    }

    /// <summary>
    /// Fait une conversion à la c#
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="o"></param>
    /// <returns></returns>
    public static T CastObject<T>(this object o)
    {
        return (T)o;
    }

    public static object Perform(object obj, string methodName, params object[] arguments)
    {
        var context = obj as string;
        if (context != null)
        {
            return PerformString(context, methodName, arguments.FirstOrDefault() as string);
        }

        if (obj != null)
        {
            return perform(obj, obj.GetType(), methodName, arguments);
        }

        // With a null receiver, "=" and "==" test whether the first argument is null, "~=" tests
        // that it is not, and any other selector returns false.
        switch (methodName)
        {
            case "=":
                return arguments[0] == null;
            case "==":
                return arguments[0] == null;
            case "~=":
                return arguments[0] != null;
        }
        return false;
    }

    private static string StkSymbolToCsharp(string selecteur, bool meta)
    {
        switch (selecteur)
        {
            case "+":
                return "_Plus";
            case "~=":
                return "_NotEqu";
            case "<=":
                return "_LesEqu";
            case ">=":
                return "_SupEg";
        }

        // Outside the four mapped operators, the first character is uppercased and every colon
        // becomes an underscore: "at:put:" gives "At_put_", and the meta flag prefixes one more
        // underscore.
        var tab = selecteur.ToCharArray();
        tab[0] = Char.ToUpper(tab[0]);
        for (int i = 0, nb = tab.Length; i < nb; ++i)
        {
            if (tab[i] == ':')
            {
                tab[i] = '_';
            }
        }
        return meta ? "_" + new string(tab) : new string(tab);
    }

    /// <summary>
    /// Capitalizes the selector and keeps only the text before its first colon: for "name:" the
    /// colon is found at 5, so characters 1 to 4 give "Name"; "name" with no colon stays "Name".
    /// </summary>
    private static string StkSymbolToCsharpProperty(string selecteur)
    {
        var tab = selecteur;
        var max = CoalaString.IndexOf(tab, ':');
        tab = tab.Substring(0, 1).ToUpper() + tab.Remove(0, 1);
        tab = tab.Replace(':', '_');
        return max > 0 ? CoalaString.CopyFromTo(tab, 1, max - 1) : tab;
    }

    /// <summary>
    /// A single dictionary shared by all receivers and types; entries are added or overwritten but
    /// never removed.
    /// </summary>
    private static readonly Dictionary<string, MemberInfo> PerformCache = new Dictionary<string, MemberInfo>(500);
}
