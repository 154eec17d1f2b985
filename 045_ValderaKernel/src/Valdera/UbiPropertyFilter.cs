/*
 * Holds a filter operator and turns it into expression text over a given property expression,
 * using a "?" placeholder for the right-hand value. OpEnum is the set of twelve operator
 * instances, each with a numeric code, a label resource delegate, a glossary id and a unary flag.
 * GetExpression picks the text by comparing Operator against those static instances by reference.
 * String-style operators become UbiString helper calls with a case flag taken from IgnoreCase.
 * GetBinaryOperator maps only the plain comparisons to UbiOperator codes.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;

namespace Valdera
{
	namespace Kernel
	{
		namespace Meta
		{
            /// <summary>
			/// Encapsulate an UbiPropertyFilter (operator and rhs).
			/// </summary>
			public class UbiPropertyFilter
			{
                /// <summary>
                /// Set of possible filter operator for parameters.
                /// </summary>
				[Serializable]
                public class OpEnum : UbiEnum
				{
                    /// <summary>
                    /// Codes run from 1 to 12 in declaration order. The glossary id also goes to
                    /// the base constructor as its second argument, and the label is read through
                    /// the resource delegate.
                    /// </summary>
                    public static readonly OpEnum EqualTo           = new OpEnum(1, () => UbiMetaStringsBase.EnumFilterEqualTo,         "EqualTo", false);
                    public static readonly OpEnum LessThan          = new OpEnum(2, () => UbiMetaStringsBase.EnumFilterLessThan,        "LessThan", false);
                    public static readonly OpEnum GreaterThan       = new OpEnum(3, () => UbiMetaStringsBase.EnumFilterGreaterThan,     "GreaterThan", false);
					public static readonly OpEnum LessThanOrEqual   = new OpEnum(4, () => UbiMetaStringsBase.EnumFilterLessThanOrEqual, "LessThanOrEqual", false);
					public static readonly OpEnum GreaterThanOrEqual= new OpEnum(5, () => UbiMetaStringsBase.EnumFilterGreaterThanOrEqual, "GreaterThanOrEqual", false);
                    public static readonly OpEnum Before            = new OpEnum(6, () => UbiMetaStringsBase.EnumFilterBefore,          "Before", false);
                    public static readonly OpEnum After             = new OpEnum(7, () => UbiMetaStringsBase.EnumFilterAfter,           "After", false);
                    public static readonly OpEnum StartingWith      = new OpEnum(8, () => UbiMetaStringsBase.EnumFilterStartingWith,    "StartingWith", false);
                    public static readonly OpEnum EndingWith        = new OpEnum(9, () => UbiMetaStringsBase.EnumFilterEndingWith,      "EndingWith", false);
                    public static readonly OpEnum Containing        =new OpEnum(10, () => UbiMetaStringsBase.EnumFilterContaining,      "Containing", false);
                    public static readonly OpEnum Matching          =new OpEnum(11, () => UbiMetaStringsBase.EnumFilterMatching,        "Matching", false);
                    /// <summary>
                    /// IsNull is the only unary operator, and its expression has no "?"
                    /// placeholder.
                    /// </summary>
                    public static readonly OpEnum IsNull            =new OpEnum(12, () => UbiMetaStringsBase.EnumFilterIsNull,          "IsNull", true);

                    public static readonly UbiEnum.Domain DefaultDomain = new UbiEnum.Domain(typeof(OpEnum), true, UbiString.DefaultDomain);

                    readonly string _glossaryId;
                    readonly bool _isUnary;

                    OpEnum(int i, UbiStringResourceDelegate resourceDelegate, string glossaryId, bool isUnary)
                        : base(i, glossaryId, resourceDelegate)
                    {
                        _glossaryId = glossaryId;
                        _isUnary = isUnary;
                    }

                    /// <summary>
                    /// Leaves _glossaryId null and _isUnary false, so such an instance reports
                    /// CommonGlossaryId as "Filter" and IsUnary as false.
                    /// </summary>
                    protected OpEnum(int i, object sqlValue, UbiStringResourceDelegate resourceDelegate) : base(i, sqlValue, resourceDelegate)
                    {
                    }

                    /// <summary>
                    /// Prefixes the glossary id; for example, StartingWith gives
                    /// "FilterStartingWith".
                    /// </summary>
                    public string CommonGlossaryId {
                        get {
                            return "Filter" + _glossaryId;
                        }
                    }

                    public bool IsUnary  {
                        get {
                            return _isUnary;
                        }
                    }
				}

                /// <summary>
                /// Null until assigned; ToString and GetExpression both handle that case.
                /// </summary>
                public OpEnum Operator { get; set; }

                /// <summary>
                /// The bool is written into the generated text through ToString as "True" or
                /// "False", the last argument of the UbiString calls. A subclass can override it to
                /// produce case-sensitive forms.
                /// </summary>
                protected internal virtual bool IgnoreCase()
                {
                    return true;
                }

                /// <summary>
                /// Returns true, so Before and After always take the PrefixCompare form.
                /// </summary>
                protected internal static bool IsString()
                {
                    return true;
                }

				/// <summary>
				/// Convert filter to string.
				/// </summary>
                ///
                /// <return> 
				/// Return the String.
                /// </return>
				public override String ToString ()
				{
                    // An unset operator reads "undefined"; otherwise the label comes from the enum
                    // value's resource delegate.
                    if (Operator != null) {
                        return Operator.Label;
                    }
                    return "undefined";
                }

                /// <summary>
                /// Return the expression corresponding to the filter.
                /// </summary>
                /// 
                ///  <param name="propExp">The property expression, e.g. "c.IsAlive".</param>
                /// 
                /// <returns> 
                /// As a string.
                ///  </returns>
				public String GetExpression (string propExp)
				{
                    // Every branch except IsNull leaves exactly one "?" for the value. With
                    // propExp "c.Name", EqualTo gives "c.Name = ?", Before gives
                    // "UbiString.PrefixCompare(c.Name, ?, True) <= 0", and StartingWith gives
                    // "UbiString.StartsWith(c.Name, ?, True)".
                    if (Operator == OpEnum.EqualTo)
					{
						return propExp + " = ?";
					}
                    else if (Operator == OpEnum.LessThan)
					{
						return propExp + " < ?";
					}
					else if (Operator == OpEnum.GreaterThan)
					{
						return propExp + " > ?";
					}
					else if (Operator == OpEnum.LessThanOrEqual)
					{
						return propExp + " <= ?";
					}
					else if (Operator == OpEnum.GreaterThanOrEqual)
					{
						return propExp + " >= ?";
                    }
                    else if (Operator == OpEnum.Before) {
                        return IsString() ? "UbiString.PrefixCompare("+propExp+", ?, " + IgnoreCase().ToString() + ") <= 0" : propExp + " <= ?";
                    }
                    else if (Operator == OpEnum.After) {
                        return IsString() ? "UbiString.PrefixCompare(" + propExp + ", ?, " + IgnoreCase().ToString() + ") >= 0" : propExp + " >= ?";
                    }
                    else if (Operator == OpEnum.StartingWith) {
                        return "UbiString.StartsWith("+propExp+", ?, " + IgnoreCase().ToString() + ")";
                    }
                    else if (Operator == OpEnum.EndingWith) {
                        return "UbiString.EndsWith("+propExp+", ?, " + IgnoreCase().ToString() + ")";
                    }
                    else if (Operator == OpEnum.Containing) {
                        return "UbiString.Contains("+propExp+", ?, " + IgnoreCase().ToString() + ")";
                    }
                    else if (Operator == OpEnum.Matching) {
                        return "UbiString.Matches("+propExp+", ?, " + IgnoreCase().ToString() + ")";
                    }
					else if (Operator == OpEnum.IsNull)
					{
						// The null literal is written into the text, so nothing needs binding.
						return propExp + " = null";
					}
					
					// Reached for a null Operator, where the message ends after the colon, or for
					// any OpEnum that is not one of the twelve statics, such as one built by the
					// protected constructor.
					throw new UbiException("bad operator: " + Operator);
				}


                /// <summary>
                /// Maps the five comparison operators to UbiOperator codes, which do not follow
                /// enum order: EqualTo 1, LessThan 3, LessThanOrEqual 4, GreaterThan 5,
                /// GreaterThanOrEqual 6. Before, After, the string operators, IsNull and a null op
                /// all return null, so callers must check the result.
                /// </summary>
                public static UbiOperator GetBinaryOperator(OpEnum op) {
                    if (op == OpEnum.EqualTo) {
                        return UbiOperator.GetByCode(1);
                    }
                    if (op == OpEnum.LessThan) {
                        return UbiOperator.GetByCode(3);
                    }
                    if (op == OpEnum.GreaterThan) {
                        return UbiOperator.GetByCode(5);
                    }
                    if (op == OpEnum.LessThanOrEqual) {
                        return UbiOperator.GetByCode(4);
                    }
                    if (op == OpEnum.GreaterThanOrEqual) {
                        return UbiOperator.GetByCode(6);
                    }
                    return null;
                }
			}
		}
	}
}
