/*
 * Holds a property paired with a parsed default value and converts lists of them to and from text
 * of the form Class.Prop="value"; with entries end to end. ToString and FormatList write that
 * form, and ParseList reads it back by calling Parse repeatedly, sharing one position object.
 */
using System;
using System.Text;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
    public sealed class UbiDefaultValue : UbiObject
    {

        public override string ToString()
        {
            return (Property.FullName + "=\"" + Value + "\"");
        }

        readonly UbiProperty _prop;
        readonly object _value;

        public UbiDefaultValue(UbiProperty prop, object val)
        {
            _prop = prop;
            _value = val;
        }

        public UbiDefaultValue(UbiBaseWorld world, string className, string propName, string valueStr)
        {
            UbiBaseObject.Factory f = world.FindFactory(className);
            _prop = f.FindPropertyByName(propName);
            _value = _prop.Domain.ParseValue(valueStr);
        }

        public UbiProperty Property => _prop;

        public object Value => _value;

        /// <summary>
        /// Reading `A.b="x";` from 0 finds dot 1, '=' at 3 and the closing quote at 6, which yields
        /// class "A", property "b" and value "x", and moves the position to 8. The value starts two
        /// characters after '=' to skip the opening quote, and the position skips the closing quote
        /// and the ';'. An unknown class or property returns null.
        /// </summary>
        public static UbiDefaultValue Parse(UbiBaseWorld world, string s, UbiParsePosition pos)
        {
            int begin = pos.Index;

            // Reaching the end of the string ends ParseList's loop.
            if (begin == s.Length)
                return null;

            int dot = s.IndexOf('.', begin);
            int eq = s.IndexOf('=', dot + 1);
            int end = s.IndexOf('"', eq + 2);

            string className = s.Substring(begin, dot - begin);
            string propName = s.Substring(dot + 1, eq - (dot + 1));
            string valueStr = s.Substring(eq + 2, end - (eq + 2));
            
            pos.Index = end + 2;

            UbiBaseObject.Factory f = world.LookupFactory(className);
            UbiProperty prop = f?.GetPropertyByName(propName);
            if (prop == null) return null;

            object val = prop.Domain.ParseValue(valueStr);
            return new UbiDefaultValue(prop, val);
        }

        public static string FormatList(UbiDefaultValue[] defVals) {
            StringBuilder sbr = new StringBuilder();
            for (int i = 0; i < defVals.Length; i++)
            {
                sbr.Append(defVals [i]);
                sbr.Append(";");
            }
            return sbr.ToString();
        }

        /// <summary>
        /// Parsing stops at the first null from Parse, so entries after an unresolved property are
        /// not read.
        /// </summary>
        public static UbiDefaultValue[] ParseList(UbiBaseWorld world, string s) {
            UbiArrayList list = new UbiArrayList(); 
            UbiParsePosition pos = new UbiParsePosition(0);
            UbiDefaultValue dv;
            while ((dv = Parse(world, s, pos)) != null)
            {
                if (dv != null)
                    list.Add(dv);
            }
            UbiDefaultValue[] defVal = new UbiDefaultValue[list.Count];
            list.CopyTo(defVal);
            return defVal;
        }
    }
}
