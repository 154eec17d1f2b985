namespace Valdera.Script.Parser
{
    using System;

    /// <summary>
    ///    Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio. 
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ParserStrings {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static object _internalSyncObject;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ParserStrings() {
        }
        
        internal static object InternalSyncObject {
            get {
                if ((_internalSyncObject == null)) {
                    object objectReference = new global::System.Object();
                    _ = global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, objectReference, null);
                }
                return _internalSyncObject;
            }
        }
        
        /// <summary>
        ///    Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((_resourceManager == null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if ((_resourceManager == null)) {
                            global::System.Resources.ResourceManager tempResourceManager = new global::System.Resources.ResourceManager("Valdera.Script.Parser.ParserStrings", typeof(ParserStrings).Assembly);
                            _ = global::System.Threading.Interlocked.Exchange(ref _resourceManager, tempResourceManager);
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///    Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///    les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get => _resourceCulture;
            set => _resourceCulture = value;
        }
        
        internal static string AmbiguousMethodMatch => ResourceManager.GetString("AmbiguousMethodMatch", _resourceCulture);
        
        internal static string BooleanTypeExpected => ResourceManager.GetString("BooleanTypeExpected", _resourceCulture);
        
        internal static string CannotAdd => ResourceManager.GetString("CannotAdd", _resourceCulture);
        
        internal static string CannotCompare => ResourceManager.GetString("CannotCompare", _resourceCulture);
        
        internal static string CannotDivide => ResourceManager.GetString("CannotDivide", _resourceCulture);
        
        internal static string CannotEvaluateIntermediateExpression => ResourceManager.GetString("CannotEvaluateIntermediateExpression", _resourceCulture);
        
        internal static string CannotGetElementType => ResourceManager.GetString("CannotGetElementType", _resourceCulture);
        
        internal static string CannotMultiply => ResourceManager.GetString("CannotMultiply", _resourceCulture);
        
        internal static string CannotResolve => ResourceManager.GetString("CannotResolve", _resourceCulture);
        
        internal static string CannotSubtract => ResourceManager.GetString("CannotSubtract", _resourceCulture);
        
        internal static string CompilationError => ResourceManager.GetString("CompilationError", _resourceCulture);
        
        internal static string EndQuoteMissing => ResourceManager.GetString("EndQuoteMissing", _resourceCulture);
        
        internal static string EvaluationError => ResourceManager.GetString("EvaluationError", _resourceCulture);
        
        internal static string FunctionShouldBeConstant => ResourceManager.GetString("FunctionShouldBeConstant", _resourceCulture);
        
        internal static string IgnoringExpression => ResourceManager.GetString("IgnoringExpression", _resourceCulture);
        
        internal static string IncompleteExpression => ResourceManager.GetString("IncompleteExpression", _resourceCulture);
        
        internal static string IndentationMissing => ResourceManager.GetString("IndentationMissing", _resourceCulture);
        
        internal static string IndentationTooDeep => ResourceManager.GetString("IndentationTooDeep", _resourceCulture);
        
        internal static string IntegerTypeExpected => ResourceManager.GetString("IntegerTypeExpected", _resourceCulture);
        
        internal static string InvalidBinaryOperator => ResourceManager.GetString("InvalidBinaryOperator", _resourceCulture);
        
        internal static string InvalidContextForElement => ResourceManager.GetString("InvalidContextForElement", _resourceCulture);
        
        internal static string InvalidDateLiteral => ResourceManager.GetString("InvalidDateLiteral", _resourceCulture);
        
        internal static string InvalidDateTimeLiteral => ResourceManager.GetString("InvalidDateTimeLiteral", _resourceCulture);
        
        internal static string InvalidExpression => ResourceManager.GetString("InvalidExpression", _resourceCulture);
        
        internal static string InvalidExpressionContinuation => ResourceManager.GetString("InvalidExpressionContinuation", _resourceCulture);
        
        internal static string InvalidExpressionStart => ResourceManager.GetString("InvalidExpressionStart", _resourceCulture);
        
        internal static string InvalidKeywordInContext => ResourceManager.GetString("InvalidKeywordInContext", _resourceCulture);
        
        internal static string InvalidPackageNameContext => ResourceManager.GetString("InvalidPackageNameContext", _resourceCulture);
        
        internal static string InvalidTimeLiteral => ResourceManager.GetString("InvalidTimeLiteral", _resourceCulture);
        
        internal static string InvalidTypeForAdd => ResourceManager.GetString("InvalidTypeForAdd", _resourceCulture);
        
        internal static string InvalidTypeForCompare => ResourceManager.GetString("InvalidTypeForCompare", _resourceCulture);
        
        internal static string InvalidTypeForDivide => ResourceManager.GetString("InvalidTypeForDivide", _resourceCulture);
        
        internal static string InvalidTypeForMultiply => ResourceManager.GetString("InvalidTypeForMultiply", _resourceCulture);
        
        internal static string InvalidTypeForSort => ResourceManager.GetString("InvalidTypeForSort", _resourceCulture);
        
        internal static string InvalidTypeForSubtract => ResourceManager.GetString("InvalidTypeForSubtract", _resourceCulture);
        
        internal static string InvalidTypeForUnaryMinus => ResourceManager.GetString("InvalidTypeForUnaryMinus", _resourceCulture);
        
        internal static string InvalidUnaryOperator => ResourceManager.GetString("InvalidUnaryOperator", _resourceCulture);
        
        internal static string MemberGetFailed => ResourceManager.GetString("MemberGetFailed", _resourceCulture);
        
        internal static string MemberIsNotInstance => ResourceManager.GetString("MemberIsNotInstance", _resourceCulture);
        
        internal static string MemberIsNotStatic => ResourceManager.GetString("MemberIsNotStatic", _resourceCulture);
        
        internal static string MethodCallFailed => ResourceManager.GetString("MethodCallFailed", _resourceCulture);
        
        internal static string MethodNotFound => ResourceManager.GetString("MethodNotFound", _resourceCulture);
        
        internal static string MethodParameterMismatch => ResourceManager.GetString("MethodParameterMismatch", _resourceCulture);
        
        internal static string ParameterMismatch => ResourceManager.GetString("ParameterMismatch", _resourceCulture);
        
        internal static string ParsePosition => ResourceManager.GetString("ParsePosition", _resourceCulture);
        
        internal static string ParsePositionWithNoDebug => ResourceManager.GetString("ParsePositionWithNoDebug", _resourceCulture);
        
        internal static string PrematureEndOfExpression => ResourceManager.GetString("PrematureEndOfExpression", _resourceCulture);
        
        internal static string PropertyGetMissing => ResourceManager.GetString("PropertyGetMissing", _resourceCulture);
        
        internal static string SpaceExpected => ResourceManager.GetString("SpaceExpected", _resourceCulture);
        
        internal static string SpaceUnexpected => ResourceManager.GetString("SpaceUnexpected", _resourceCulture);
        
        internal static string StrictlyPositiveValueExpected => ResourceManager.GetString("StrictlyPositiveValueExpected", _resourceCulture);
        
        internal static string SyntaxError => ResourceManager.GetString("SyntaxError", _resourceCulture);
        
        internal static string UnexpectedExpression => ResourceManager.GetString("UnexpectedExpression", _resourceCulture);
        
        internal static string WhitespaceError => ResourceManager.GetString("WhitespaceError", _resourceCulture);
    }
}
