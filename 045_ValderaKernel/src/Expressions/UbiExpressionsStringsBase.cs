using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Resources;

namespace Valdera.Kernel.Expressions
{
    [GeneratedCode("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.0.0.0")]
    [DebuggerNonUserCode]
    internal class UbiExpressionsStringsBase
    {
        private static ResourceManager _resourceManager;

        private static System.Globalization.CultureInfo _resourceCulture;

        protected internal UbiExpressionsStringsBase()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    var manager = new ResourceManager("Valdera.Kernel.Expressions.UbiExpressionsStringsBase", typeof (UbiExpressionsStringsBase).Assembly);
                    _resourceManager = manager;
                }
                return _resourceManager;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }

        internal static string BadIndexingSyntax => ResourceManager.GetString(nameof(BadIndexingSyntax), _resourceCulture);

        internal static string BadStatementKeyword => ResourceManager.GetString(nameof(BadStatementKeyword), _resourceCulture);

        internal static string BadTypeExpression => ResourceManager.GetString(nameof(BadTypeExpression), _resourceCulture);

        internal static string CannotAccessNonFinalField => ResourceManager.GetString(nameof(CannotAccessNonFinalField), _resourceCulture);

        internal static string CannotApplyIndexTo => ResourceManager.GetString(nameof(CannotApplyIndexTo), _resourceCulture);

        internal static string CommentIsNotTerminated => ResourceManager.GetString(nameof(CommentIsNotTerminated), _resourceCulture);

        internal static string CouldNotParseExpression => ResourceManager.GetString(nameof(CouldNotParseExpression), _resourceCulture);

        internal static string ExpectedClosingTerm => ResourceManager.GetString(nameof(ExpectedClosingTerm), _resourceCulture);

        internal static string ExpectedFieldOrMethod => ResourceManager.GetString(nameof(ExpectedFieldOrMethod), _resourceCulture);

        internal static string IncompatibleTypes => ResourceManager.GetString(nameof(IncompatibleTypes), _resourceCulture);

        internal static string IncompleteForeachDeclaration => ResourceManager.GetString(nameof(IncompleteForeachDeclaration), _resourceCulture);

        internal static string IncompleteParsing => ResourceManager.GetString(nameof(IncompleteParsing), _resourceCulture);

        internal static string IncompleteSelectDeclaration => ResourceManager.GetString(nameof(IncompleteSelectDeclaration), _resourceCulture);

        internal static string InvalidExpressionTerm => ResourceManager.GetString(nameof(InvalidExpressionTerm), _resourceCulture);

        internal static string InvalidOperator => ResourceManager.GetString(nameof(InvalidOperator), _resourceCulture);

        internal static string InvalidPropertyCall => ResourceManager.GetString(nameof(InvalidPropertyCall), _resourceCulture);

        internal static string IsNotAGlobalMethod => ResourceManager.GetString(nameof(IsNotAGlobalMethod), _resourceCulture);

        internal static string IsNotAMethodOf => ResourceManager.GetString(nameof(IsNotAMethodOf), _resourceCulture);

        internal static string IsNotAPropertyOf => ResourceManager.GetString(nameof(IsNotAPropertyOf), _resourceCulture);

        internal static string IsNotAStaticMethodOf => ResourceManager.GetString(nameof(IsNotAStaticMethodOf), _resourceCulture);

        internal static string IsNotAStaticPropertyOf => ResourceManager.GetString(nameof(IsNotAStaticPropertyOf), _resourceCulture);

        internal static string IsNotAValidType => ResourceManager.GetString(nameof(IsNotAValidType), _resourceCulture);

        internal static string MethodCallWithoutInstance => ResourceManager.GetString(nameof(MethodCallWithoutInstance), _resourceCulture);

        internal static string PositionSuffix => ResourceManager.GetString(nameof(PositionSuffix), _resourceCulture);

        internal static string SyntaxErrorInExpression => ResourceManager.GetString(nameof(SyntaxErrorInExpression), _resourceCulture);

        internal static string TypeDoesNotSupportNewBuilderMethod => ResourceManager.GetString(nameof(TypeDoesNotSupportNewBuilderMethod), _resourceCulture);

        internal static string TypeMismatchInInterface => ResourceManager.GetString(nameof(TypeMismatchInInterface), _resourceCulture);

        internal static string UnexpectedBinaryOperatorAt => ResourceManager.GetString(nameof(UnexpectedBinaryOperatorAt), _resourceCulture);

        internal static string UnexpectedEndOfExpression => ResourceManager.GetString(nameof(UnexpectedEndOfExpression), _resourceCulture);

        internal static string UnknownVariable => ResourceManager.GetString(nameof(UnknownVariable), _resourceCulture);
    }
}
