/*
 * Static helpers that convert enums to and from their localized labels and stored SQL values,
 * convert strings to and from GUIDs, and pass amounts and rates through the model's MontantDomain
 * and TauxDomain. Enum conversions go through the SQL value. EnumToEnum writes a member out as its
 * SQL string and reads it back as a member of the destination type, so the two enums are matched
 * by stored value, not by name. The class also formats decimals for scripts and recognises
 * commit-conflict exceptions from their message text.
 */
using System;
using System.Collections;
using AlteTra.Model;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Script.Parser;
using Domain = Valdera.Kernel.Domains.UbiCSharpEnum.Domain;

namespace AlteTra.Model.Main
{
    public static class PaieUbiquisHelper
    {
        public static bool IsDebug => false;

        public static String GetLabelFromEnum(this Enum value)
        {
            return Domain.GetEnumLabel(value);
        }

        public static Enum GetEnumFromLabel(Type type, String label)
        {
            // A null label gives null rather than a failed lookup.
            if (label == null)
                return null;
            Hashtable labels = Domain.GetLocalizedLabels(type);
            foreach (Enum o in labels.Keys)
            {
                // The comparison is exact and case-sensitive, and the first match wins. Hashtable
                // order is unspecified, so a label shared by two members may return either one.
                if ((string)labels[o] == label)
                    return o;
            }
            return null;
        }

        public static int EnumToInt32(Enum value)
        {
            return Convert.ToInt32(Domain.GetSqlValue(value));
        }

        public static String EnumToString(Enum value)
        {
            return Domain.GetSqlValue(value).ToString();
        }

        public static Enum EnumToEnum<DestinationEnum>(Enum value)
        {
            string strValue = EnumToString(value);
            return StringToEnum(typeof(DestinationEnum), strValue);
        }

        public static Enum StringToEnum(Type type, String value)
        {
            // Convert.ToInt16 turns a null string into 0, throws FormatException on non-numeric
            // text and throws OverflowException outside -32768..32767.
            return (Enum) Domain.GetMember(type, Convert.ToInt16(value));
        }

        public static Array GetListEnum(Type type)
        {
            return UbiCSharpEnum.GetValues(type);
        }

        public static int GetCountEnum(Type type)
        {
            return UbiCSharpEnum.GetValues(type).Length;
        }

        public static Guid StringToGuid(this String value)
        {
            // Null or empty input gives Guid.Empty instead of a parse error.
            if (string.IsNullOrEmpty(value))
                return Guid.Empty;
            return (Guid)UbiGuid.DefaultDomain.ParseValue(value);
        }

        public static Guid? StringToNullableGuid(String value)
        {
            return (Guid?)UbiGuid.NullableDomain.ParseValue(value);
        }

        public static String NullableGuidToString(Guid? value)
        {
            // Null stays null, and any other value uses the default Guid format.
            return value == null ? null : value.Value.ToString();
        }

        public static String GuidToString(this Guid value)
        {
            return value.ToString();
        }

        public static decimal ConvertToMontant(IPaieTransactable transactable, decimal value)
        {
            return (decimal)PaieModel.MontantDomain.ConvertValue(value);
        }

        public static decimal? ConvertToMontant(IPaieTransactable transactable, string value)
        {
            decimal result;
            // TryParse uses the current culture, so the decimal separator depends on it, and text
            // that does not parse yields null instead of throwing.
            if (decimal.TryParse(value, out result))
                return ConvertToMontant(transactable, result);
            return null;
        }

        public static decimal ConvertToTaux(IPaieTransactable transactable, decimal value)
        {
            return (decimal)PaieModel.TauxDomain.ConvertValue(value);
        }

        public static decimal? ConvertToTaux(IPaieTransactable transactable, string value)
        {
            decimal result;
            if (decimal.TryParse(value, out result))
                return ConvertToTaux(transactable, result);
            return null;
        }

        public static String DecimalToScript(decimal value)
        {
            return ParserHelper.ConvertDecimalToScript(value);
        }

        public static bool IsErrorConflictCommit(Exception exp)
        {
            var bizExp = exp as UbiException;
            // Only a UbiException that has both an error container and a message containing the
            // French phrase "was modified while you were editing it" counts as a conflict. Any
            // other exception type returns false.
            return bizExp != null
                   && bizExp.ErrorContainer != null
                   && bizExp.Message != null
                   && bizExp.Message.Contains("a été modifié pendant que vous l'éditiez");
        }
    }
}
