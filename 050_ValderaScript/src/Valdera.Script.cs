/*
 * Defines the script engine's shared plumbing: optional performance counters, the public
 * compilation result types (diagnoses, member definitions, completion suggestions, source
 * locations), and the grammar front end. Grammar subclasses register signatures that feed the
 * keyword and operator sets. Grammar.Parse then tokenizes text into leaf ParseNodes and wraps them
 * in one root node under FinalSignature. DoParse then lets the subclass rewrite that root.
 * Failures surface as CompilationException built from a Diagnosis that spans the offending node.
 * Performance counters stay inactive until ScriptPerfMonitor.Initialize runs with monitoring
 * enabled in configuration.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Configuration;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Script.Expressions;
using Valdera.Script.Parser;
using Valdera.Script.Compiler;
using Valdera.Script.Helpers;
using Valdera.Script.Interface;
using Sage.Common.Tools.Configuration;


namespace Valdera.Script
{
    [SbfPerfMonitor]
    internal static class ScriptPerfMonitor
    {
        #region members

        /// <summary>
        /// Both settings are read once, when the type is first used, so changing the configuration
        /// later has no effect until the process restarts.
        /// </summary>
        private static readonly bool _monitorPerformance = SctConfiguration.GetBooleanValue("ScriptEngine.MonitorPerformance", false);
        private static readonly string _countersDomain = SctConfiguration.GetStringValue("ScriptEngine.Counters.Domains", null);

        private const string _performanceCounterCategoryName = "SBF script engine";
        private const string _performanceCounterCategoryHelp = "Performance counter to get information about SBF script engine";

        /// <summary>
        /// Stays null when monitoring is disabled or registration failed; every increment checks
        /// it, so counting quietly becomes a no-op in those cases.
        /// </summary>
        private static UbiBasePerfMonitor _perfMonitor;

        // Script engine counters
        private const string CompiledModuleCount = @"ScriptEngine.CompiledModuleCount";
        private const string EvaluationCount = @"ScriptEngine.EvaluationCount";
        private const string CacheFunctionHitCount = @"ScriptEngine.Caching.FunctionHitCount";
        private const string FunctionCallsCount = @"ScriptEngine.FunctionCallsCount";
        private const string CacheMethodHitCount = @"ScriptEngine.Caching.MethodHitCount";
        private const string MethodCallsCount = @"ScriptEngine.MethodCallsCount";
        #endregion

        #region methods

        internal static void Initialize()
        {
            // Returns early when monitoring is off or counters already exist; after a failed
            // registration the field is null again, so a later call retries.
            if (!_monitorPerformance)
                return;

            if (_perfMonitor != null)
                return;

            _registerCounters();
        }

        private static void _registerCounters()
        {
            try
            {
                // All six counters must be added before EndCounterDefinition; values are only set
                // after the definition is closed, starting each counter at zero.
                _perfMonitor = new UbiBasePerfMonitor(_performanceCounterCategoryName, _performanceCounterCategoryHelp, _countersDomain);
                _perfMonitor.AddCountPerformanceCounter(CompiledModuleCount);
                _perfMonitor.AddCountPerformanceCounter(EvaluationCount);
                _perfMonitor.AddCountPerformanceCounter(CacheFunctionHitCount);
                _perfMonitor.AddCountPerformanceCounter(FunctionCallsCount);
                _perfMonitor.AddCountPerformanceCounter(CacheMethodHitCount);
                _perfMonitor.AddCountPerformanceCounter(MethodCallsCount);
                _perfMonitor.EndCounterDefinition();

                _perfMonitor.SetRawValue(CompiledModuleCount, 0);
                _perfMonitor.SetRawValue(EvaluationCount, 0);
                _perfMonitor.SetRawValue(CacheFunctionHitCount, 0);
                _perfMonitor.SetRawValue(FunctionCallsCount, 0);
                _perfMonitor.SetRawValue(CacheMethodHitCount, 0);
                _perfMonitor.SetRawValue(MethodCallsCount, 0);
            }
            catch (Exception ex)
            {
                // Any failure is logged rather than thrown so that scripts keep running without
                // counters.
                UbiLog.Exception(new UbiException(ex, "can't initialize performance counter"));

                // Counters are disabled
                _perfMonitor = null;
            }
        }

        /// <summary>
        /// Shared by every public increment method below; each of them passes one of the six
        /// counter names registered above.
        /// </summary>
        private static void _incrementCounter(string counterName)
        {
            if (_perfMonitor != null)
                _perfMonitor.IncrementCount(counterName);
        }

        internal static void IncrementCompiledModuleCount()
        {
            _incrementCounter(CompiledModuleCount);
        }

        internal static void IncrementEvaluationCount()
        {
            _incrementCounter(EvaluationCount);
        }

        internal static void IncrementCacheFunctionHitCount()
        {
            _incrementCounter(CacheFunctionHitCount);
        }

        internal static void IncrementFunctionCallsCount()
        {
            _incrementCounter(FunctionCallsCount);
        }

        internal static void IncrementCacheMethodHitCount()
        {
            _incrementCounter(CacheMethodHitCount);
        }

        internal static void IncrementMethodCallsCount()
        {
            _incrementCounter(MethodCallsCount);
        }
        #endregion
    }
}

namespace Valdera.Script.Interface
{
    [Serializable]
    public class CompilationResult
    {
        #region members

        /// <summary>
        /// Plain flag with no logic attached; whatever code fills the result decides when it
        /// becomes true.
        /// </summary>
        bool _hasParseErrors;
        /// <summary>
        /// The three lists are created once and exposed directly, so callers append to them instead
        /// of replacing them; Grammar.Parse adds to Diagnoses when parsing throws.
        /// </summary>
        private List<Diagnosis> _diagnoses = new List<Diagnosis>();
        private List<MemberDefinition> _memberDefinitions = new List<MemberDefinition>();
        private List<Suggestion> _suggestions = new List<Suggestion>();
        #endregion

        #region constructors
        /// <summary>constructs compilation result that gathers information on a particular source file or text expression.</summary>
        /// <param name="suggestPosition">may be an empty location</param>
        public CompilationResult(SourceLocation suggestPosition)
        {
            // May be a default SourceLocation, with line and column 0 and no source name, when no
            // completion position applies.
            SuggestPosition = suggestPosition;
        }
        #endregion

        #region properties

        public List<Diagnosis> Diagnoses
        {
            get { return _diagnoses; }
        }

        public List<MemberDefinition> MemberDefinitions
        {
            get { return _memberDefinitions; }
        }

        public List<Suggestion> Suggestions
        {
            get { return _suggestions; }
        }

        public SourceLocation SuggestPosition { get; }

        public bool HasParseErrors
        {
            get { return _hasParseErrors; }
            set { _hasParseErrors = value; }
        }
        #endregion
    }

    [Serializable]
    public class MemberDefinition
    {
        private readonly string _name;
        /// <summary>
        /// Not readonly because ClearDebugInformations mutates these struct fields in place; on a
        /// readonly field the call would change only a temporary copy.
        /// </summary>
        private SourceLocation _begin;
        private SourceLocation _end;
        private readonly MemberType _type;

        internal MemberDefinition(string name, SourceLocation begin, SourceLocation end, MemberType type)
        {
            _name = name;
            _begin = begin;
            _end = end;
            _type = type;
        }

        public string Name
        {
            get { return _name; }
        }

        public SourceLocation Begin
        {
            get { return _begin; }
        }

        public SourceLocation End
        {
            get { return _end; }
        }

        public MemberType Type
        {
            get { return _type; }
        }

        public bool IsPublic
        {
            // Visibility is derived from the name each time through Definition.ConsiderAsPrivate,
            // not stored.
            get { return !Definition.ConsiderAsPrivate(Name);}
        }

        public override string ToString()
        {
            return Name;
        }

        internal void ClearDebugInformations()
        {
            // Drops only the line text; line, column and source name survive, so locations still
            // compare equal afterwards.
            _begin.ClearDebugInformations();
            _end.ClearDebugInformations();
        }

        [Serializable]
        public enum MemberType
        {
            //     The member is a function.
            Function,
            Alias,
        }

        [Serializable]
        public enum Visibility
        {
            Public,
            Private,
        }
    }

    [Serializable]
    public struct SourceLocation
    {
        #region members
        /// <summary>source file name. may be empty</summary>
        public string SourceName;

        /// <summary>integer starting of line number</summary>
        public int Line;

        /// <summary>integer starting of column number</summary>
        public int Column;

        /// <summary>line of text where error occurs</summary> 
        public string LineText;
        #endregion

        #region constructors
        /// <summary>create a source location with initial values.</summary>
        public SourceLocation(string sourceName, int line, int column, string lineText)
        {
            SourceName = sourceName;
            Line = line;
            Column = column;
            LineText = lineText;
        }
        #endregion

        #region operators
        /// <summary>== operator</summary>
        public static bool operator ==(SourceLocation v1, SourceLocation v2)
        {
            // Equality ignores LineText, so a location still equals its copy after
            // ClearDebugInformations.
            return v1.Line == v2.Line && v1.Column == v2.Column && v1.SourceName == v2.SourceName;
        }
        /// <summary>!= operator</summary>
        public static bool operator !=(SourceLocation v1, SourceLocation v2)
        {
            return v1.Line != v2.Line || v1.Column != v2.Column || v1.SourceName != v2.SourceName;
        }
        /// <summary><=</summary>
        public static bool operator <=(SourceLocation v1, SourceLocation v2)
        {
            return (v1.Line < v2.Line) || (v1.Line == v2.Line && v1.Column <= v2.Column);
        }
        /// <summary>>= operator</summary>
        public static bool operator >=(SourceLocation v1, SourceLocation v2)
        {
            return (v1.Line > v2.Line) || (v1.Line == v2.Line && v1.Column >= v2.Column);
        }
        /// <summary>< operator</summary>
        public static bool operator <(SourceLocation v1, SourceLocation v2)
        {
            return (v1.Line < v2.Line) || (v1.Line == v2.Line && v1.Column < v2.Column);
        }
        /// <summary>> operator</summary>
        public static bool operator >(SourceLocation v1, SourceLocation v2)
        {
            return (v1.Line > v2.Line) || (v1.Line == v2.Line && v1.Column > v2.Column);
        }
        #endregion

        #region methods
        /// <summary>compare source locations</summary>
        public override bool Equals(object obj)
        {
            // Delegates to the == operator, so Equals also ignores LineText.
            return (obj is SourceLocation && (SourceLocation)obj == this);
        }
        /// <summary>getter for hash code</summary>
        public override int GetHashCode()
        {
            return 100 * Line + Column + (SourceName != null ? SourceName.GetHashCode() : 0);
        }
        /// <summary>convert to string</summary>
        public override string ToString()
        {
            return "[line=" + Line + " column=" + Column + "]";
        }

        internal void ClearDebugInformations()
        {
            // clear the line text
            LineText = null;
        }
        #endregion
    }

    [Serializable]
    public class Diagnosis
    {
        #region members
        /// <summary>level of severity</summary>
        private Severity _severity;

        /// <summary>message associated with diagnosis</summary>
        private string _message;

        /// <summary>begin location of the source</summary>
        private SourceLocation _begin;

        /// <summary>end location of the source</summary>
        private SourceLocation _end;
        #endregion

        #region constructors
        public Diagnosis()
        {
        }

        public Diagnosis(Severity severity, string message, SourceLocation begin, SourceLocation end)
        {
            _severity = severity;
            _message = message;
            _begin = begin;
            _end = end;
        }

        internal Diagnosis(Severity severity, string message, Valdera.Script.Parser.Token tok)
        {
            _severity = severity;
            _message = message;
            // Takes the span from the token's own begin and end locations.
            _begin = tok.Begin;
            _end = tok.End;
        }

        internal Diagnosis(Severity severity, string message, ParseNode parseNode)
        {
            _severity = severity;
            _message = message;
            // Spans from the node's first token's start to its last token's end, so a multi-token
            // construct is reported as one range.
            _begin = parseNode.FirstToken.Begin;
            _end = parseNode.LastToken.End;
        }
        #endregion

        #region properties

        public Severity Severity
        {
            get { return _severity; }
            set { _severity = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public SourceLocation Begin
        {
            get { return _begin; }
            set { _begin = value; }
        }

        public SourceLocation End
        {
            get { return _end; }
            set { _end = value; }
        }

        public override bool Equals(object obj)
        {
            Diagnosis dgn = obj as Diagnosis;
            // All four fields must match; two diagnoses with the same span but different messages
            // are distinct.
            return dgn != null && dgn.Severity == Severity && dgn.Begin == Begin && dgn.End == End && dgn.Message == Message;
        }

        public override int GetHashCode()
        {
            // Hashes only Begin, which stays consistent with Equals because equal diagnoses always
            // share Begin.
            return Begin.GetHashCode();
        }
        #endregion

        #region operators

        public static bool operator ==(Diagnosis v1, Diagnosis v2)
        {
            // The casts to object stop the null checks from calling this operator again; two nulls
            // compare equal, and null versus non-null does not.
            return ((object)v1 != null ? v1.Equals(v2) : (object)v2 == null);
        }

        public static bool operator !=(Diagnosis v1, Diagnosis v2)
        {
            return !(v1 == v2);
        }
        #endregion

        #region methods

        public override string ToString()
        {
            return "[begin=" + Begin.ToString() + " end=" + End.ToString() + "]";
        }
        #endregion
    }

    [Serializable]
    public class Suggestion
    {
        #region constructors

        /// <summary>
        /// Private, so instances come only from the For* factories, which fix the category.
        /// </summary>
        private Suggestion(string name, SuggestionCategory category, string returnTypeName)
        {
            Name = name;
            Category = category;
            ReturnTypeName = returnTypeName;
        }
        #endregion

        #region properties

        public string ReturnTypeName { get; }

        public string Name { get; }

        public SuggestionCategory Category { get; }

        /// <summary>
        /// Only ForMethod fills this list; every other factory leaves it null.
        /// </summary>
        public Parameter.List Parameters { get; private set; }
        #endregion

        #region methods

        public static Suggestion ForMethod(string methodName, string returnTypeName, params Parameter[] parameters)
        {
            Suggestion suggestion = new Suggestion(methodName, SuggestionCategory.Method, returnTypeName);
            // With params, calling ForMethod with no arguments passes an empty array, giving an
            // empty list; only an explicit null argument leaves Parameters null.
            if (parameters != null)
            {
                suggestion.Parameters = new Parameter.List();
                suggestion.Parameters.AddRange(parameters);
            }
            return suggestion;
        }

        public static Suggestion ForProperty(string propertyName, string returnTypeName)
        {
            return new Suggestion(propertyName, SuggestionCategory.Property, returnTypeName);
        }

        public static Suggestion ForKeyword(string keyword)
        {
            return new Suggestion(keyword, SuggestionCategory.Keyword, null);
        }

        public static Suggestion ForNamespace(string ns)
        {
            return new Suggestion(ns, SuggestionCategory.Namespace, null);
        }

        public static Suggestion ForLocalVariable(string variableName, string variableTypeName)
        {
            return new Suggestion(variableName, SuggestionCategory.LocalVariable, variableTypeName);
        }

        public static Suggestion ForGlobalVariable(string variableName, string variableTypeName)
        {
            return new Suggestion(variableName, SuggestionCategory.GlobalVariable, variableTypeName);
        }

        public static Suggestion ForAlias(string aliasName, string aliasTypeName)
        {
            return new Suggestion(aliasName, SuggestionCategory.Alias, aliasTypeName);
        }

        public void AddParameter(string typeName, string name)
        {
            // Requires Parameters to exist, which holds only for suggestions built by ForMethod
            // with a non-null argument.
            Parameters.Add(new Parameter(typeName, name));
        }

        public override string ToString()
        {
            switch (Category)
            {
                case SuggestionCategory.Method:
                    // Example: return type int, name Max and parameters (int a, int b) render as
                    // "int Max(int a, int b)"; a null parameter list renders as empty parentheses.
                    return ReturnTypeName + " " + Name + "(" + Parameters?.ToString() + ")";
                case SuggestionCategory.Property:
                case SuggestionCategory.LocalVariable:
                case SuggestionCategory.GlobalVariable:
                case SuggestionCategory.Alias:
                    {
                        // Null type names come from callers, and the result then shows only the
                        // bare name.
                        if (ReturnTypeName == null)
                        {
                            return Name;
                        }
                        else
                        {
                            return ReturnTypeName + " " + Name;
                        }
                    }
                case SuggestionCategory.Namespace:
                case SuggestionCategory.Keyword:
                    return Name;
                default:
                    // Reached only if the enum gains a category that this switch does not handle.
                    throw new LogicException("bad suggestion category: " + Category.ToString());
            }
        }
        #endregion

        #region class Suggestion.Parameter

        [Serializable]
        public class Parameter
        {
            #region constructors

            public Parameter(string typeName, string name)
            {
                TypeName = typeName;
                Name = name;
            }
            #endregion

            #region properties

            public string Name { get; }

            public string TypeName { get; }
            #endregion

            #region class Suggestion.Parameter.List

            [Serializable]
            public class List : List<Parameter>
            {
                #region methods

                public override string ToString()
                {
                    StringBuilder sbParameters = new StringBuilder();
                    foreach (Parameter parameter in this)
                    {
                        // Adds the separator before every item except the first, so no trailing
                        // comma is left.
                        if (sbParameters.Length > 0)
                        {
                            sbParameters.Append(", ");
                        }
                        sbParameters.Append(parameter.TypeName + " " + parameter.Name);
                    }

                    return sbParameters.ToString();
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}

namespace Valdera.Script.Parser
{
    #region class Grammar

    /// <summary>
    /// Provides specifications for parsing and compiling text.
    /// </summary>
    public abstract class Grammar
    {
        #region members

        /// <summary>
        /// Used as sets: only the keys matter, and registering the same word again just overwrites
        /// the entry.
        /// </summary>
        private readonly Dictionary<string, bool> _keywords = new Dictionary<string, bool>();
        private readonly Dictionary<string, bool> _operators = new Dictionary<string, bool>();
        private readonly List<SignatureGroup> _signatureGroups = new List<SignatureGroup>();
        #endregion

        #region constructors

        internal Grammar(string name, CultureInfo culture)
        {
            Name = name;
            Culture = culture;
        }
        #endregion
#pragma warning disable 1591

        #region properties
        public string Name { get; }

        public CultureInfo Culture { get; }

        /// <summary>
        /// Literal and identifier leaf nodes take these signatures in the ParseNode constructor, so
        /// a subclass must set them before calling Parse.
        /// </summary>
        protected internal Signature LiteralSignature { get; set; }

        protected internal Signature IdentifierSignature { get; set; }

        public IEnumerable<string> Keywords
        {
            get { return _keywords.Keys; }
        }

        public IEnumerable<string> Operators
        {
            get { return _operators.Keys; }
        }

        /// <summary>
        /// Set only by AddFinalSignature; if that was never called, Parse builds its root with a
        /// null signature, which makes the root count as an error node.
        /// </summary>
        internal Signature FinalSignature { get; private set; }

        internal IEnumerable<SignatureGroup> SignatureGroups
        {
            get { return _signatureGroups; }
        }
        #endregion

        #region methods

        internal void AddSignatureGroup(SignatureGroup group)
        {
            _signatureGroups.Add(group);
        }

        protected Signature AddSignature(string text, CompileDelegate compileDelegate)
        {
            return _addSignature(text, compileDelegate, true);
        }

        protected Signature AddSignature(string text, CompileDelegate compileDelegate, bool diagSpaces)
        {
            return _addSignature(text, compileDelegate, diagSpaces);
        }

        protected void AddFinalSignature(CompileDelegate compileDelegate)
        {
            // Uses the constructor overload without text or tokens, unlike the signatures built in
            // _addSignature.
            FinalSignature = new Signature(this, compileDelegate);
        }

        private Signature _addSignature(string text, CompileDelegate compileDelegate, bool diagSpaces)
        {
            // Signature text is tokenized with the same Tokenizer and culture that Parse uses, so
            // operators and keywords are recognized the same way in both.
            List<Token> tokens = new Tokenizer(Culture).Tokenize(new CompilationContext(Name), text);
            if (tokens.Count < 1)
                throw new LogicException("signature too short: " + text);
            Token prevToken = null;
            foreach (Token token in tokens)
            {
                if (token is IdentifierToken)
                {
                    // In a signature an identifier may only be the "_" placeholder for an operand,
                    // and two placeholders may not be adjacent. Example: "_ + _" is accepted, "_
                    // _" is rejected.
                    if (token.Text != "_")
                        throw new LogicException("invalid grammar token: " + token.Text);
                    else if (prevToken is IdentifierToken)
                        throw new LogicException("consecutive _ in grammar rule: " + text);
                }
                else if (token is SyntaxToken)
                {
                    // A syntax token starting with a letter is recorded as a keyword and anything
                    // else as an operator. Example: "if" becomes a keyword, "+=" an operator.
                    if (char.IsLetter(token.Text[0]))
                        _keywords[token.Text] = true;
                    else
                        _operators[token.Text] = true;
                }
                else
                {
                    // Literals and any other token kinds have no meaning inside a signature.
                    throw new LogicException("invalid signature token: " + token.Text);
                }
                // Rejects a token with exactly one preceding space unless it is the first token;
                // the check compares by reference against tokens[0].
                if (token.SpacesBefore == 1 && token != tokens[0])
                    throw new LogicException("invalid space in signature: " + text);
                prevToken = token;
            }
            return new Signature(this, text, tokens, diagSpaces, compileDelegate);
        }

        private List<ParseNode> _parseBegin(CompilationContext context, string text)
        {
            List<Token> tokens = new Tokenizer(Culture).Tokenize(context, text);
            // Empty or whitespace-only text yields no tokens; Parse passes this null back to its
            // caller instead of building a node.
            if (tokens.Count == 0)
                return null;
            List<ParseNode> nodes = new List<ParseNode>();
            foreach (Token token in tokens)
            {
                if (token is IdentifierToken)
                {
                    // Identifier leaves carry their text as Value, and literal leaves carry the
                    // literal's parsed value.
                    nodes.Add(new ParseNode(this, token, token.Text));
                }
                else if (token is LiteralToken)
                {
                    LiteralToken literalToken = (LiteralToken)token;
                    nodes.Add(new ParseNode(this, token, literalToken.Value));
                }
                else
                {
                    // Syntax tokens become nodes with a null signature, so they count as IsError
                    // until DoParse replaces them.
                    nodes.Add(new ParseNode(this, token, token, null, null));
                }
            }
            return nodes;
        }

        protected virtual ParseNode DoParse(ParseNode rootNode, CompilationContext context)
        {
            // Default does no parsing beyond the flat root; subclasses override this to group the
            // flat child list into signature nodes.
            return rootNode;
        }

        public ParseNode Parse(CompilationContext context, string text)
        {
            List<ParseNode> nodes = _parseBegin(context, text);
            if (nodes == null)
                return null;
            // The root spans from the first token to the last and holds every leaf in source order
            // under FinalSignature.
            ParseNode parseNode = new ParseNode(this, nodes[0].FirstToken, nodes[nodes.Count - 1].LastToken, FinalSignature, nodes);
            try
            {
                parseNode = DoParse(parseNode, context);
                return parseNode;
            }
            catch (Exception ex)
            {
                // Records the failure as an Information diagnosis over the whole root span, then
                // rethrows so the caller still sees the exception.
                if (context.Result != null)
                    context.Result.Diagnoses.Add(new Diagnosis(Severity.Information, ex.Message, parseNode));
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region class ParseNode

    public sealed class ParseNode
    {
        private List<ParseNode> _childNodes;
        /// <summary>
        /// Constant used by _nearString to find where the trailing part of a shortened text starts.
        /// </summary>
        private const int NearStringHalfLength = 16;

        internal ParseNode(Grammar grammar, Token tok, object val)
        {
            // Only literal and identifier tokens become leaves through this constructor; anything
            // else fails the assertion with a LogicException.
            ParserHelper.Assert(tok is LiteralToken || tok is IdentifierToken);
            Signature = tok is LiteralToken ? grammar.LiteralSignature : grammar.IdentifierSignature;
            FirstToken = tok;
            Token = tok;
            Value = val;
            // Mask is computed once here; nodes added later through ChildNodes do not change it.
            Mask = _computeMask();
        }

        internal ParseNode(Grammar grammar, Token firstToken, Token lastToken, Signature signature, List<ParseNode> parseNodes)
        {
            Signature = signature;
            FirstToken = firstToken;
            Token = lastToken;
            _childNodes = parseNodes;
            // A node is marked fully parsed only when it has a signature and begins and ends on
            // the same token.
            IsFullyParsed = signature != null && firstToken == lastToken;
            Mask = _computeMask();
        }

        internal ParseNode(Grammar grammar, Token firstToken, Token lastToken)
        {
            Signature = null;
            FirstToken = firstToken;
            Token = lastToken;
            _childNodes = null;
            Mask = _computeMask();
        }

        internal ParseNode(Signature signature, List<ParseNode> parseNodes)
        {
            Signature = signature;
            FirstToken = parseNodes[0].FirstToken;
            Token = parseNodes[parseNodes.Count - 1].LastToken;
            _childNodes = parseNodes;
            Mask = _computeMask();
        }

        internal ParseNode(Signature signature, List<ParseNode> parseNodes, Token firstToken, Token lastToken)
        {
            Signature = signature;
            FirstToken = firstToken;
            Token = lastToken;
            _childNodes = parseNodes;
            Mask = _computeMask();
        }

        private long _computeMask()
        {
            // A leaf takes the mask of its first token; an inner node combines its children's
            // masks with bitwise OR.
            if (_childNodes == null || _childNodes.Count == 0)
                return FirstToken.Mask;
            long mask = 0;
            foreach (ParseNode node in _childNodes)
                mask |= node.Mask;
            return mask;
        }

        internal bool IsFullyParsed { get; set; }

        internal Token Token { get; }

        public object Value { get; }

        public List<ParseNode> ChildNodes
        {
            // The getter creates an empty list on first access, while ChildCount reads the field
            // without allocating.
            get { return _childNodes ?? (_childNodes = new List<ParseNode>()); }
        }

        public int ChildCount
        {
            get { return _childNodes?.Count ?? 0; }
        }

        public Signature Signature { get; }

        internal Token FirstToken { get; }

        internal Token LastToken
        {
            get { return Token; }
        }

        internal bool IsError
        {
            get { return Signature == null; }
        }

        public long Mask { get; }

        private string _parenthesize(ParseNode node)
        {
            // Nodes whose child list exists are parenthesized, including one made empty by an
            // earlier ChildNodes access; it then prints as its token text in parentheses.
            if (node._childNodes != null)
                return "(" + node + ")";
            else
                return node.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (_childNodes == null || _childNodes.Count == 0)
            {
                // A leaf spanning two different tokens prints both texts joined with no space.
                return FirstToken != Token ? FirstToken.Text + Token.Text : FirstToken.Text;
            }
            foreach (ParseNode node in _childNodes)
                sb.Append(" " + _parenthesize(node));
            // Each child is prefixed with a space, so the first character is dropped. Example:
            // children a, + and b print as "a + b".
            return sb.ToString().Substring(1);
        }

        internal bool Contains(SourceLocation sourceLocation)
        {
            // The range includes both ends and, like the ordering operators, ignores source names.
            return FirstToken.Begin <= sourceLocation && sourceLocation <= LastToken.End;
        }

        private string _nearString()
        {
            string str = ToString();
            // Texts over 32 characters are shortened to the first 15 characters, "..." and the
            // last 14. Example: a 40-character text becomes 15 + 3 + 14 = 32 characters.
            if (str.Length > 32)
                str = str.Substring(0, 15) + "..." + str.Substring(str.Length - NearStringHalfLength + 2, 14);
            return str;
        }

        internal static Exception ExceptionWithoutDebugInfos(string message, Exception innerException)
        {
            // Both locations are default values, so the error carries no line, column or source
            // name.
            return new CompilationException(new Diagnosis(Severity.Error, message, new SourceLocation(), new SourceLocation()), innerException);
        }

        public Exception Exception(string message)
        {
            return Exception(message, null);
        }

        public Exception Exception(string message, Exception inner)
        {
            // The diagnosis spans from the node's first token's start to its last token's end,
            // with Error severity.
            return new CompilationException(new Diagnosis(Severity.Error, message, FirstToken.Begin, Token.End), inner);
        }

        internal void ClearDebugInformations()
        {
            // Clear the debug informations
            if (FirstToken != null)
                FirstToken.ClearDebugInformations();
            if (Token != null)
                Token.ClearDebugInformations();
            if (_childNodes != null)
            {
                // Recurses through the whole subtree before the count check below.
                foreach (ParseNode node in _childNodes)
                    node.ClearDebugInformations();
                // In case of node previously having child nodes, now they are removed
                if (_childNodes.Count == 0)
                    _childNodes = null;
            }
        }
    }
    #endregion

    #region class ParserHelper

    public static class ParserHelper
    {
        internal static readonly bool Trace;

        public static string ConvertDecimalToScript(decimal value)
        {
            // Formats with the script culture's number format, so the decimal separator follows
            // the configured culture rather than a fixed invariant one.
            return value.ToString(ScriptCultureInfo().NumberFormat);
        }

        internal static CultureInfo ScriptCultureInfo()
        {
            // Reads the setting on every call; an unknown culture name makes GetCultureInfo throw,
            // while a missing or empty one falls back to the current culture.
            string cultureName = ConfigurationManager.AppSettings["Script.CultureInfoName"];
            return !string.IsNullOrEmpty(cultureName) ? CultureInfo.GetCultureInfo(cultureName) : CultureInfo.CurrentCulture;
        }

        internal static void Assert(bool condition)
        {
            // Throws LogicException instead of using Debug.Assert, so the check also runs in
            // release builds.
            if (!condition)
                throw new LogicException("assertion failed");
        }
    }
    #endregion
}
#pragma warning restore 1591
