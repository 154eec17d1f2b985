/*
 * Builds the expression engine's error messages by filling resource templates from
 * UbiExpressionsStringsBase with caller values. Each base property looks up its template through
 * the resource manager with the current Culture on every access, so changing Culture affects later
 * messages. Arguments are passed in parameter order to placeholders {0}, {1} and so on, and the
 * template decides where each one appears in the text. If a template has more placeholders than
 * arguments, string.Format throws FormatException, and extra arguments are ignored. If a resource
 * is missing, GetString returns null and string.Format throws ArgumentNullException.
 */
namespace Valdera.Kernel.Expressions
{
    internal sealed class UbiExpressionsStrings : UbiExpressionsStringsBase
    {
        /// <summary>
        /// The offending operator text fills {0}.
        /// </summary>
        internal static string InvalidOperator(string invalidOperator)
        {
            return string.Format(UbiExpressionsStringsBase.InvalidOperator, invalidOperator);
        }

        /// <summary>
        /// The first type name fills {0} and the second fills {1}, so swapping the arguments swaps
        /// them in the message.
        /// </summary>
        internal static string IncompatibleTypes(string typeName1, string typeName2)
        {
            return string.Format(UbiExpressionsStringsBase.IncompatibleTypes, typeName1, typeName2);
        }

        /// <summary>
        /// The missing closing term fills {0}.
        /// </summary>
        internal static string ExpectedClosingTerm(string closingTerm)
        {
            return string.Format(UbiExpressionsStringsBase.ExpectedClosingTerm, closingTerm);
        }

        /// <summary>
        /// The column is passed before the line, as {0} and {1}. Both are ints and are formatted
        /// with the current culture.
        /// </summary>
        internal static string PositionSuffix(int column, int line)
        {
            return string.Format(UbiExpressionsStringsBase.PositionSuffix, column, line);
        }

        /// <summary>
        /// The bad type name fills {0} and the full expression fills {1}.
        /// </summary>
        internal static string IsNotAValidType(string badTypeName, string expression)
        {
            return string.Format(UbiExpressionsStringsBase.IsNotAValidType, badTypeName, expression);
        }

        internal static string SyntaxErrorInExpression(string expression)
        {
            return string.Format(UbiExpressionsStringsBase.SyntaxErrorInExpression, expression);
        }

        internal static string CouldNotParseExpression(string expression)
        {
            return string.Format(UbiExpressionsStringsBase.CouldNotParseExpression, expression);
        }

        internal static string IncompleteParsing(string expression)
        {
            return string.Format(UbiExpressionsStringsBase.IncompleteParsing, expression);
        }

        internal static string CannotApplyIndexTo(string expression)
        {
            return string.Format(UbiExpressionsStringsBase.CannotApplyIndexTo, expression);
        }

        internal static string BadTypeExpression(string badTypeName)
        {
            return string.Format(UbiExpressionsStringsBase.BadTypeExpression, badTypeName);
        }

        /// <summary>
        /// Takes a count, not text. It is formatted into {0} with the current culture.
        /// </summary>
        internal static string BadIndexingSyntax(int argsCount)
        {
            return string.Format(UbiExpressionsStringsBase.BadIndexingSyntax, argsCount);
        }

        /// <summary>
        /// Only the field name is passed. The template supplies any wording about the field.
        /// </summary>
        internal static string CannotAccessNonFinalField(string fieldName)
        {
            return string.Format(UbiExpressionsStringsBase.CannotAccessNonFinalField, fieldName);
        }

        /// <summary>
        /// The interface found fills {0} and the interface expected fills {1}.
        /// </summary>
        internal static string TypeMismatchInInterface(string wrongInterface, string expectedInterface)
        {
            return string.Format(UbiExpressionsStringsBase.TypeMismatchInInterface, wrongInterface, expectedInterface);
        }

        /// <summary>
        /// The type name fills {0} and the property name fills {1}.
        /// </summary>
        internal static string InvalidPropertyCall(string typeName, string propertyName)
        {
            return string.Format(UbiExpressionsStringsBase.InvalidPropertyCall, typeName, propertyName);
        }

        internal static string BadStatementKeyword(string keyword)
        {
            return string.Format(UbiExpressionsStringsBase.BadStatementKeyword, keyword);
        }

        internal static string UnexpectedBinaryOperatorAt(string expression)
        {
            return string.Format(UbiExpressionsStringsBase.UnexpectedBinaryOperatorAt, expression);
        }

        internal static string ExpectedFieldOrMethod(string expression)
        {
            return string.Format(UbiExpressionsStringsBase.ExpectedFieldOrMethod, expression);
        }

        /// <summary>
        /// Static-method variant. The method name fills {0} and the scope fills {1}. IsNotAMethodOf
        /// below takes the same arguments for instance methods.
        /// </summary>
        internal static string IsNotAStaticMethodOf(string methodName, string scopeName)
        {
            return string.Format(UbiExpressionsStringsBase.IsNotAStaticMethodOf, methodName, scopeName);
        }

        internal static string IsNotAMethodOf(string methodName, string scopeName)
        {
            return string.Format(UbiExpressionsStringsBase.IsNotAMethodOf, methodName, scopeName);
        }

        /// <summary>
        /// Static-property variant with the same argument order as IsNotAPropertyOf below.
        /// </summary>
        internal static string IsNotAStaticPropertyOf(string propertyName, string scopeName)
        {
            return string.Format(UbiExpressionsStringsBase.IsNotAStaticPropertyOf, propertyName, scopeName);
        }

        internal static string IsNotAPropertyOf(string propertyName, string scopeName)
        {
            return string.Format(UbiExpressionsStringsBase.IsNotAPropertyOf, propertyName, scopeName);
        }

        internal static string InvalidExpressionTerm(string invalidTerm)
        {
            return string.Format(UbiExpressionsStringsBase.InvalidExpressionTerm, invalidTerm);
        }

        /// <summary>
        /// The unknown variable's name fills {0}.
        /// </summary>
        internal static string UnknownVariable(string variableName)
        {
            return string.Format(UbiExpressionsStringsBase.UnknownVariable, variableName);
        }

        /// <summary>
        /// Takes only a method name, with no scope, unlike the other method errors.
        /// </summary>
        internal static string IsNotAGlobalMethod(string methodName)
        {
            return string.Format(UbiExpressionsStringsBase.IsNotAGlobalMethod, methodName);
        }

        /// <summary>
        /// The whole expression fills {0}.
        /// </summary>
        internal static string UnexpectedEndOfExpression(string expression)
        {
            return string.Format(UbiExpressionsStringsBase.UnexpectedEndOfExpression, expression);
        }
    }
}
