/*
 * Describes one element to validate: its name, its field type, and a rule made of a validation
 * type, an operator, a value and a message. Three nested UbiEnum classes hold the allowed field
 * types, validation types and operators. Each instance pairs an integer code with a string form.
 * Unset rule parts read back as defaults, so Message, Value, ValidationType and Operator never
 * return null.
 */
using System;
using Sage.Common.Tools.Base;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Domains
{
    public class UbiValidateElement
    {
        /// <summary>
        /// Sets only the name and field type; the rule parts stay unset and read back as their
        /// defaults.
        /// </summary>
        public UbiValidateElement(string name, FieldTypeEnum type)
        {
            Name = name;
            Type = type;
        }

        /// <summary>
        /// Sets the rule but not Type, which stays null until assigned.
        /// </summary>
        public UbiValidateElement(string name, ValidationTypeEnum type, string message)
        {
            Name = name;
            _validationType = type;
            _message = message;
        }

        public bool IsDate => IsDateForType(Type);

        public bool IsNumber => IsNumberForType(Type);

        public static bool IsDateForType(FieldTypeEnum type)
        {
            return type == FieldTypeEnum.Date;
        }

        /// <summary>
        /// Only Integer and Decimal count as numbers; Automatic, Text and the other field types do
        /// not.
        /// </summary>
        public static bool IsNumberForType(FieldTypeEnum type)
        {
            return type == FieldTypeEnum.Integer || type == FieldTypeEnum.Decimal;
        }

        public string Message
        {
            get => StringHelper.EmptyIfNull(_message);
            set => _message = value;
        }

        public ValidationTypeEnum ValidationType
        {
            // When no validation type was set, the element compares, using Equal against an empty
            // Value by default.
            get => _validationType ?? ValidationTypeEnum.Compare;
            set => _validationType = value;
        }

        public string Value
        {
            get => _value ?? "";
            set => _value = value;
        }

        public OperatorEnum Operator
        {
            get => _operator ?? OperatorEnum.Equal;
            set => _operator = value;
        }

        public string TypeFormat { get; set; }

        public FieldTypeEnum Type { get; set; }

        public string Name { get; }

        /// <summary>
        /// A null field means unset, and the property getters supply the default in its place.
        /// </summary>
        private ValidationTypeEnum _validationType;
        private OperatorEnum _operator;
        private string _message;
        private string _value;

        [Serializable]
        public sealed class ValidationTypeEnum : UbiEnum
        {
            /// <summary>
            /// Default_I and Compare_I are both 1, so Default and Compare carry the same code but
            /// different string forms.
            /// </summary>
            public const int Default_I = 1;
            public const int Compare_I = 1;
            public const int Range_I = 2;
            public const int Expression_I = 3;
            public const int Mandatory_I = 4;
            public const int Script_I = 5;
            public const int InlineScript_I = 6;
            public const int Length_I = 7;
            public const int Positive_I = 8;
            public const int Uppercase_I = 9;
            public const int Type_I = 10;

            /// <summary>
            /// The constructor is private, so the static fields below are the only instances.
            /// </summary>
            private ValidationTypeEnum(int i, string sqlValue) : base(i, sqlValue)
            {
            }

            /// <summary>
            /// Default and Type both map to an empty string.
            /// </summary>
            public static readonly ValidationTypeEnum Default = new ValidationTypeEnum(Default_I, "");
            public static readonly ValidationTypeEnum Compare = new ValidationTypeEnum(Compare_I, "compare");
            public static readonly ValidationTypeEnum Range = new ValidationTypeEnum(Range_I, "range");
            public static readonly ValidationTypeEnum Expression = new ValidationTypeEnum(Expression_I, "expression");
            public static readonly ValidationTypeEnum Mandatory = new ValidationTypeEnum(Mandatory_I, "mandatory");
            public static readonly ValidationTypeEnum Script = new ValidationTypeEnum(Script_I, "script");
            public static readonly ValidationTypeEnum InlineScript = new ValidationTypeEnum(InlineScript_I, "inlinescript");
            public static readonly ValidationTypeEnum Length = new ValidationTypeEnum(Length_I, "length");
            public static readonly ValidationTypeEnum Positive = new ValidationTypeEnum(Positive_I, "positive");
            public static readonly ValidationTypeEnum Uppercase = new ValidationTypeEnum(Uppercase_I, "uppercase");
            public static readonly ValidationTypeEnum Type = new ValidationTypeEnum(Type_I, "");

            /// <summary>
            /// This field is declared after all instances, and static fields initialize in textual
            /// order, so every instance exists before this domain is built.
            /// </summary>
            public static readonly Domain DefaultDomain = new Domain(typeof(ValidationTypeEnum), true, UbiString.DefaultDomain);
        }

        [Serializable]
        public sealed class OperatorEnum : UbiEnum
        {
            /// <summary>
            /// The codes run from 1 to 11 in declaration order.
            /// </summary>
            public const int Equal_I = 1;
            public const int NotEqual_I = 2;
            public const int LessThan_I = 3;
            public const int LessOrEqual_I = 4;
            public const int GreaterThan_I = 5;
            public const int GreaterOrEqual_I = 6;
            public const int And_I = 7;
            public const int Or_I = 8;
            public const int Exclude_I = 9;
            public const int Include_I = 10;
            public const int None_I = 11;

            private OperatorEnum(int i, string sqlValue) : base(i, sqlValue)
            {
            }

            /// <summary>
            /// The string forms are SQL comparison symbols, the words and and or, and an empty
            /// string for None.
            /// </summary>
            public static readonly OperatorEnum Equal = new OperatorEnum(Equal_I, "=");
            public static readonly OperatorEnum NotEqual = new OperatorEnum(NotEqual_I, "<>");
            public static readonly OperatorEnum LessThan = new OperatorEnum(LessThan_I, "<");
            public static readonly OperatorEnum LessOrEqual = new OperatorEnum(LessOrEqual_I, "<=");
            public static readonly OperatorEnum GreaterThan = new OperatorEnum(GreaterThan_I, ">");
            public static readonly OperatorEnum GreaterOrEqual = new OperatorEnum(GreaterOrEqual_I, ">=");
            public static readonly OperatorEnum And = new OperatorEnum(And_I, "and");
            public static readonly OperatorEnum Or = new OperatorEnum(Or_I, "or");
            public static readonly OperatorEnum Exclude = new OperatorEnum(Exclude_I, "exclude");
            public static readonly OperatorEnum Include = new OperatorEnum(Include_I, "include");
            public static readonly OperatorEnum None = new OperatorEnum(None_I, "");

            public static readonly Domain DefaultDomain = new Domain(typeof(OperatorEnum), true, UbiString.DefaultDomain);
        }

        [Serializable]
        public sealed class FieldTypeEnum : UbiEnum
        {
            public const int Default_I = 1;
            public const int Date_I = 2;
            public const int Decimal_I = 3;
            public const int Text_I = 4;
            public const int Automatic_I = 5;
            public const int CheckBox_I = 6;
            public const int InputRadio_I = 7;
            public const int ComboboxLabelPrefix_I = 8;
            public const int Button_I = 9;
            public const int Integer_I = 10;

            /// <summary>
            /// Follows the same private-constructor pattern as the other two enums, so only the
            /// fields below exist.
            /// </summary>
            private FieldTypeEnum(int i, string sqlValue) : base(i, sqlValue)
            {
            }

            /// <summary>
            /// Only Default maps to an empty string; every other field type has its own string
            /// form.
            /// </summary>
            public static readonly FieldTypeEnum Default = new FieldTypeEnum(Default_I, "");
            public static readonly FieldTypeEnum Date = new FieldTypeEnum(Date_I, "date");
            public static readonly FieldTypeEnum Decimal = new FieldTypeEnum(Decimal_I, "decimal");
            public static readonly FieldTypeEnum Text = new FieldTypeEnum(Text_I, "text");
            public static readonly FieldTypeEnum Automatic = new FieldTypeEnum(Automatic_I, "auto");
            public static readonly FieldTypeEnum CheckBox = new FieldTypeEnum(CheckBox_I, "checkbox");
            public static readonly FieldTypeEnum InputRadio = new FieldTypeEnum(InputRadio_I, "radio");
            public static readonly FieldTypeEnum ComboboxLabelPrefix = new FieldTypeEnum(ComboboxLabelPrefix_I, "sgxcmblbl");
            public static readonly FieldTypeEnum Button = new FieldTypeEnum(Button_I, "button");
            public static readonly FieldTypeEnum Integer = new FieldTypeEnum(Integer_I, "integer");

            public static readonly Domain DefaultDomain = new Domain(typeof(FieldTypeEnum), true, UbiString.DefaultDomain);
        }
    }
}
