/*
 * Defines a small expression language and turns its token tree into Expression objects. The
 * constructor registers text patterns built from "_" operand slots and fixed tokens, each tied to
 * a delegate that compiles a matched ParseNode. DoParse rewrites the tree in passes: it tags
 * literal keywords, groups lines into indentation blocks, nests bracket pairs, fuses a name with a
 * following bracket group, reduces each signature group in turn, then folds commas and reports
 * what is left unparsed. Compilation then starts at the final signature and follows each node's
 * Signature.CompileDelegate downward. Errors are collected in context.Result when it exists and
 * thrown as CompilationException otherwise.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Valdera.Script.Interface;
using Valdera.Script.Parser;
using Valdera.Script.Helpers;
using Valdera.Script.Expressions;

namespace Valdera.Script.Compiler
{
    /// <summary>
    /// Fills in the base Grammar through AddSignature, AddSignatureGroup, AddFinalSignature,
    /// LiteralSignature and IdentifierSignature, and supplies the parse passes that DoParse runs.
    /// </summary>
    public class ExpressionGrammar : Valdera.Script.Parser.Grammar
    {
        /// <summary>
        /// Culture-dependent keyword texts such as And, Or, If and Test, which the constructor
        /// splices into pattern texts.
        /// </summary>
        ExpressionKeywords _keywords;

        /// <summary>
        /// Block and line signatures only tag nodes that _parseBlock builds; no pattern text can
        /// produce them.
        /// </summary>
        private readonly Signature _blockSignature;
        private readonly Signature _lineSignature;

        /// <summary>
        /// These signatures are compared by reference in the parse passes to recognise bracket
        /// groups, calls, index nodes and comma lists.
        /// </summary>
        protected Signature _parenSignature;
        protected Signature _bracketSignature;
        protected Signature _curlySignature;
        protected Signature _callSignature;
        protected Signature _indexSignature;
        protected Signature _commaSignature;

        /// <summary>
        /// Single-keyword literal signatures that _parseLiterals matches against raw tokens by the
        /// text of their first pattern token.
        /// </summary>
        readonly Signature[] _literalSignatures;

        /// <summary>
        /// Largest allowed difference between the ends of a range literal. For example, 1..1025
        /// (difference 1024) is accepted and expands to 1025 literals, while 0..1025 (difference
        /// 1025) is rejected.
        /// </summary>
        const long RangeMax = 1024;

        public ExpressionGrammar(string name, CultureInfo culture)
            : base(name, culture)
        {
            ExpressionKeywords kw = _keywords = new ExpressionKeywords(culture);

            // These signatures are built without AddSignature, so no pattern text matches them. If
            // one of their nodes reaches compilation directly, _compileInternalSyntax reports it
            // as unexpected.
            _blockSignature = new Signature(this, _compileInternalSyntax); // not in signatures
            _lineSignature = new Signature(this, _compileInternalSyntax); // not in signatures
            _commaSignature = new Signature(this, _compileInternalSyntax); // not in signatures
            // Compiles the call nodes that _parseIdentOpen creates when a name is directly
            // followed by a parenthesised group.
            _callSignature = new Signature(this, _compileCall); // not in signatures
            _indexSignature = new Signature(this, _compileInternalSyntax); // not in signatures

            // Literal tokens and bare identifiers get these signatures. Their compile delegates
            // read the node's Value instead of its children.
            LiteralSignature = new Signature(this, _compileLiteral); // not in signatures
            IdentifierSignature = new Signature(this, _compileIdentifier); // not in signatures

            _bracketSignature = new Signature(this, _compileInternalSyntax); // not in signatures

            // The "(_)" pattern has no spaces, so it only matches an operand written tight against
            // its brackets. _parsePairs also uses this signature to tag every ( ) group it nests.
            _parenSignature = AddSignature("(_)", _compileParenthesized);
            _curlySignature = AddSignature("{  _  }", _compileList);

            // ParseExpression reduces the groups one after another, so a group handled earlier
            // claims its operands first and binds tighter. Member access and ranges come first, so
            // "a.b + c" groups as (a.b) + c.
            AddSignatureGroup(new SignatureGroup(
                AddSignature("_._", _compileMember),
                AddSignature("_.._", _compileRange)
                ));

            // Each phrase has four spellings, and all of them reach the same compile delegate.
            AddSignatureGroup(new SignatureGroup(
                AddSignature("_  tel  que  _", _compileFilter),
                AddSignature("_  tels  que  _", _compileFilter),
                AddSignature("_  telle  que  _", _compileFilter),
                AddSignature("_  telles  que  _", _compileFilter),

                AddSignature("_  trié  par  _", _compileSort),
                AddSignature("_  triée  par  _", _compileSort),
                AddSignature("_  triés  par  _", _compileSort),
                AddSignature("_  triées  par  _", _compileSort)
                ));

            AddSignatureGroup(new SignatureGroup(
                AddSignature("_  de  _", _compileMapping),
                AddSignature("_  du  _", _compileMapping),
                AddSignature("_  des  _", _compileMapping)
                ));

            // The forms with a count take the count as the left operand and the source as the
            // right one. The single forms have no count.
            AddSignatureGroup(new SignatureGroup(
                AddSignature("_  premiers  _", _compileFirstNSelector),
                AddSignature("_  derniers  _", _compileLastNSelector),
                AddSignature("premier  _", _compileFirstSelector),
                AddSignature("dernier  _", _compileLastSelector)
                ));

            // The "au moins", "au plus" and "exactement" patterns carry a count slot before the
            // source slot.
            AddSignatureGroup(new SignatureGroup(
                AddSignature("les  _", _compileTheQuantifier),
                AddSignature("le  _", _compileTheQuantifier),
                AddSignature("tous  les  _", _compileEveryQuantifier),
                AddSignature("toutes  les  _", _compileEveryQuantifier),
                AddSignature("aucun  _", _compileNoQuantifier),
                AddSignature("aucun  des  _", _compileNoQuantifier),
                AddSignature("au  moins  _  de  _", _compileAtLeastQuantifier),
                AddSignature("au  moins  _  des  _", _compileAtLeastQuantifier),
                AddSignature("au  plus  _  de  _", _compileAtMostQuantifier),
                AddSignature("au  plus  _  des  _", _compileAtMostQuantifier),
                AddSignature("exactement  _  de  _", _compileExactlyQuantifier),
                AddSignature("exactement  _  des  _", _compileExactlyQuantifier)
                ));

            // Tagging a criterion with a direction here lets _compileSort tell explicit directions
            // apart from bare criteria.
            AddSignatureGroup(new SignatureGroup(
                AddSignature("_  croissant", _compileAscendingSortCriteria),
                AddSignature("_  décroissant", _compileDescendingSortCriteria)
                ));

            AddSignatureGroup(new SignatureGroup(
                AddSignature("-_", _unaryDelegate(UnaryOperator.Minus), false),
                AddSignature("+_", _unaryDelegate(UnaryOperator.Plus), false),
                AddSignature(kw.Not + "  _", _unaryDelegate(UnaryOperator.Not))
                ));

            // Multiplicative operators are reduced before additive ones, so "a + b * c" becomes a
            // + (b * c).
            AddSignatureGroup(new SignatureGroup(
                AddSignature("_  *  _", _binaryDelegate(BinaryOperator.Multiply)),
                AddSignature("_  /  _", _binaryDelegate(BinaryOperator.Divide)),
                AddSignature("_  mod  _", _binaryDelegate(BinaryOperator.Modulo)),
                AddSignature("_  div  _", _binaryDelegate(BinaryOperator.Quotient))
                ));


            AddSignatureGroup(new SignatureGroup(
                AddSignature("_  +  _", _binaryDelegate(BinaryOperator.Add)),
                AddSignature("_  -  _", _binaryDelegate(BinaryOperator.Subtract))
                ));

            AddSignatureGroup(new SignatureGroup(
                AddSignature("_  &  _", _binaryDelegate(BinaryOperator.Concatenate))
                ));


            // The negative forms "n'est pas" compile into a Not wrapped around the positive test
            // rather than into a separate operator.
            AddSignatureGroup(new SignatureGroup(
                AddSignature("_  <  _", _binaryDelegate(BinaryOperator.LessThan)),
                AddSignature("_  <=  _", _binaryDelegate(BinaryOperator.LessOrEqual)),
                AddSignature("_  >  _", _binaryDelegate(BinaryOperator.GreaterThan)),
                AddSignature("_  >=  _", _binaryDelegate(BinaryOperator.GreaterOrEqual)),
                AddSignature("_  =  _", _binaryDelegate(BinaryOperator.Equal)),
                AddSignature("_  <>  _", _binaryDelegate(BinaryOperator.NotEqual)),
                AddSignature("_  est  vide", _compileIsEmpty),
                AddSignature("_  n'est  pas  vide", _compileIsNotEmpty),
                AddSignature("_  est  dans  _", _compileIsInside),
                AddSignature("_  n'est  pas  dans  _", _compileIsNotInside)
                ));

            // And is reduced before Or and Xor, so "a Or b And c" groups as a Or (b And c).
            AddSignatureGroup(new SignatureGroup(
                AddSignature("_  " + kw.And + "  _", _binaryDelegate(BinaryOperator.And))
                ));

            AddSignatureGroup(new SignatureGroup(
                AddSignature("_  " + kw.Or + "  _", _binaryDelegate(BinaryOperator.Or)),
                AddSignature("_  " + kw.Xor + "  _", _binaryDelegate(BinaryOperator.Xor))
                ));

            // The quantifier group is reduced earlier, so the left operand is already a quantified
            // node by the time these patterns match. _compileSatisfyCondition casts it to
            // QuantifiedExpression.
            AddSignatureGroup(new SignatureGroup(
                AddSignature("_  satisfont  _", _compileSatisfyCondition),
                AddSignature("_  satisfait  _", _compileSatisfyCondition),
                AddSignature("_  ne  satisfait  _", _compileSatisfyCondition)
                ));

            // The ":" ends a line, which makes _parseBlock turn the indented lines that follow
            // into a nested block. That block becomes the operand.
            AddSignatureGroup(new SignatureGroup(
                AddSignature(kw.Test + "  :  _", _compileTest)
                ));

            // These cases are only accepted inside a Test block, in the order _compileTest
            // enforces: If/Then cases, then a final Else.
            AddSignatureGroup(new SignatureGroup(
                AddSignature(kw.If + "  _  " + kw.Then + "  _", _compileTestCase),
                AddSignature(kw.Else + "  _", _compileElseCase)
                ));


            // These signatures are also registered normally, but _parseLiterals attaches them
            // directly to matching raw tokens before any group is reduced.
            _literalSignatures = new Signature[]
            {
                AddSignature(kw.True, _compileBoolLiteral(true)),
                AddSignature(kw.False, _compileBoolLiteral(false)),
                AddSignature(kw.Nothing, _compileNothingLiteral()),
                AddSignature(kw.Boolean, _compileTypeLiteral(BasicTypeDescriptor.Boolean)),
                AddSignature(kw.Integer, _compileTypeLiteral(BasicTypeDescriptor.Integer)),
                AddSignature(kw.Decimal, _compileTypeLiteral(BasicTypeDescriptor.Decimal)),
                AddSignature(kw.Float, _compileTypeLiteral(BasicTypeDescriptor.Double)),
                AddSignature(kw.Text, _compileTypeLiteral(BasicTypeDescriptor.String)),
                AddSignature(kw.Date, _compileTypeLiteral(BasicTypeDescriptor.DateTime)),
                AddSignature(kw.TimeSpan, _compileTypeLiteral(BasicTypeDescriptor.TimeSpan)),
                AddSignature(kw.Object, _compileTypeLiteral(BasicTypeDescriptor.Object)),
                AddSignature(kw.Element, _compileElement),
                AddSignature(kw.Elements, _compileElement),
            };

            // Runs after every signature above has been registered, so the final signature is
            // added last.
            Finish();
        }


        /// <summary>
        /// Registers CompileFinal as the entry point for compiling the root node. Overriding this
        /// changes what is added last.
        /// </summary>
        protected virtual void Finish()
        {
            AddFinalSignature(this.CompileFinal);
        }

        /// <summary>
        /// Returns null whenever the node has no children, whatever i is. It also returns null when
        /// child i has no signature. Otherwise it compiles child i through that child's own
        /// delegate.
        /// </summary>
        protected Expression CompileChild(CompilationContext context, ParseNode parseNode, int i)
        {
            if (parseNode.ChildCount == 0)
                return null;

            ParseNode child = parseNode.ChildNodes[i];
            return (Expression)child.Signature?.CompileDelegate(context, child);
        }

        /// <summary>
        /// Compiles each grandchild under child i, in order, into one array with the same length as
        /// that child's list.
        /// </summary>
        protected Expression[] CompileChildren(CompilationContext context, ParseNode parseNode, int i)
        {
            ParseNode children = parseNode.ChildNodes[i];
            Expression[] nodes = new Expression[children.ChildNodes.Count];

            for (int j = 0; j < nodes.Length; ++j)
                nodes[j] = CompileChild(context, children, j);

            return nodes;
        }

        /// <summary>
        /// Returns null after recording the error, so compilation goes on when diagnostics are
        /// being collected.
        /// </summary>
        CompileNode _compileInternalSyntax(CompilationContext context, ParseNode parseNode)
        {
            _addError(context, parseNode, "syntax error: " + parseNode.Signature.Text + " not expected here");
            return null;
        }

        /// <summary>
        /// Splits the right side of a "." into a member name and optional arguments. A plain
        /// identifier yields null parameters, which callers treat as member access. A call yields
        /// the argument list, which is an empty array for "()" because _compileComma(null) returns
        /// Expression[0]. So "a.f()" still becomes a method call.
        /// </summary>
        protected void _compileMember(CompilationContext context, ParseNode node, out string name, out Expression[] parameters)
        {
            if (node.Signature == IdentifierSignature)
            {
                name = (string)node.Value;
                parameters = null;
                return;
            }

            if (node.Signature != _callSignature)
                throw _errorException(context, node, "erreur de syntaxe: identifiant ou fonction attendu");

            // Child 0 of a call node is the name node that _parseIdentOpen placed there, and child
            // 1 is the bracket group.
            name = (string)node.ChildNodes[0].Value;
            ParseNode args = node.ChildNodes[1];

            if (args.Signature != _parenSignature)
                throw _errorException(context, args, "internal error: parenthesis expected");

            parameters = _compileComma(context, args.ChildCount == 0 ? null : args.ChildNodes[0]);
        }

        /// <summary>
        /// A bare identifier becomes a member lookup with no target.
        /// </summary>
        CompileNode _compileIdentifier(CompilationContext context, ParseNode parseNode)
        {
            return new MemberExpression(parseNode, null, (string)parseNode.Value, null, null);
        }

        CompileNode _compileLiteral(CompilationContext context, ParseNode parseNode)
        {
            return new LiteralExpression(parseNode, parseNode.Value);
        }

        /// <summary>
        /// Compiles "target.name" or "target.name(args)". Null parameters from the helper choose
        /// member access, and any array, even an empty one, chooses a method call.
        /// </summary>
        CompileNode _compileMember(CompilationContext context, ParseNode parseNode)
        {
            Expression target = CompileChild(context, parseNode, 0);
            string name;
            Expression[] parameters;

            _compileMember(context, parseNode.ChildNodes[1], out name, out parameters);

            if (parameters == null)
            {
                return new MemberExpression(parseNode, target, name, null, null);
            }
            else
            {
                return new MethodCallExpression(parseNode, target, name, parameters, null, null);
            }
        }

        /// <summary>
        /// Both ends must compile to integer literals, the lower end must be strictly smaller, and
        /// the span may not exceed RangeMax. For example, 3..3 fails the min &gt;= max check and
        /// 2..10 is accepted. Ranges are only expanded into values inside list literals.
        /// </summary>
        CompileNode _compileRange(CompilationContext context, ParseNode parseNode)
        {
            if (!(CompileChild(context, parseNode, 0) is LiteralExpression min) || min.Type.Type != typeof(long))
                throw parseNode.Exception("invalid range, expected integer literal, got " + parseNode.ChildNodes[0]);
            if (!(CompileChild(context, parseNode, 1) is LiteralExpression max) || max.Type.Type != typeof(long))
                throw parseNode.Exception("invalid range, expected integer literal, got " + parseNode.ChildNodes[1]);

            if ((long)min.Value >= (long)max.Value)
                throw parseNode.Exception("invalid range: min >= max");

            if ((long)max.Value - (long)min.Value > RangeMax)
                throw parseNode.Exception("range is too big, max is " + RangeMax);

            return new RangeExpression(parseNode, min, max);
        }

        /// <summary>
        /// Child 0 is expected to compile to a MemberExpression, whose target and name are reused
        /// for the call. A missing or empty bracket group gives zero parameters. For example, "f(1,
        /// 2)" has a null target, the name "f" and two parameters.
        /// </summary>
        CompileNode _compileCall(CompilationContext context, ParseNode parseNode)
        {
            MemberExpression member = (MemberExpression)CompileChild(context, parseNode, 0);
            Expression[] parameters = (parseNode.ChildNodes.Count == 1 || parseNode.ChildNodes[1].ChildCount == 0) ? new Expression[0] : _compileComma(context, parseNode.ChildNodes[1].ChildNodes[0]);

            return new MethodCallExpression(parseNode, member.Target, member.MemberName, parameters, null, null);
        }

        CompileNode _compileIndexerCall(CompilationContext context, ParseNode parseNode)
        {
            throw parseNode.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Replaces each RangeExpression with one long literal per value, both ends included, and
        /// keeps every other element in place. For example, {1..3, 7} becomes 1, 2, 3, 7.
        /// </summary>
        Expression[] _expandRanges(Expression[] exps)
        {
            List<Expression> ret = new List<Expression>();

            foreach (var exp in exps)
            {
                if (exp is RangeExpression rng)
                {
                    for (long i = rng.FromValue; i <= rng.ToValue; ++i)
                        ret.Add(new LiteralExpression(rng.ParseNode, i));
                }
                else
                {
                    ret.Add(exp);
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Compiles the comma list inside the braces and expands any ranges in it. Braces with no
        /// content give an empty list.
        /// </summary>
        CompileNode _compileList(CompilationContext context, ParseNode parseNode)
        {
            Expression[] returns = (parseNode.ChildNodes.Count == 0) ? new Expression[0] : _compileComma(context, parseNode.ChildNodes[0]);
            returns = _expandRanges(returns);
            return new ListExpression(parseNode, returns, null);
        }

        /// <summary>
        /// Compiles the root through its first child only.
        /// </summary>
        protected CompileNode CompileFinal(CompilationContext context, ParseNode parseNode)
        {
            ParseNode child = parseNode.ChildNodes[0];
            return child.Signature?.CompileDelegate(context, child);
        }

        /// <summary>
        /// Parentheses compile to their inner expression, so they affect grouping only.
        /// </summary>
        Expression _compileParenthesized(CompilationContext context, ParseNode parseNode)
        {
            return CompileChild(context, parseNode, 0);
        }

        /// <summary>
        /// Each call captures its operator in a closure, so one delegate factory can serve every
        /// unary signature.
        /// </summary>
        private CompileDelegate _unaryDelegate(UnaryOperator op)
        {
            return delegate (CompilationContext context, ParseNode parseNode)
            {
                Expression returns = CompileChild(context, parseNode, 0);
                return new UnaryExpression(parseNode, returns, op, null, null);
            };
        }

        /// <summary>
        /// The left operand is child 0 and the right operand is child 1, matching the order of the
        /// slots in the pattern.
        /// </summary>
        private CompileDelegate _binaryDelegate(BinaryOperator op)
        {
            return delegate (CompilationContext context, ParseNode parseNode)
            {
                Expression left = CompileChild(context, parseNode, 0);
                Expression right = CompileChild(context, parseNode, 1);
                return new BinaryExpression(parseNode, left, right, op, null, null);
            };
        }

        CompileDelegate _compileBoolLiteral(bool val)
        {
            return delegate (CompilationContext context, ParseNode parseNode)
            {
                return new LiteralExpression(parseNode, val);
            };
        }

        /// <summary>
        /// The Nothing keyword compiles to a literal with a null value.
        /// </summary>
        CompileDelegate _compileNothingLiteral()
        {
            return delegate (CompilationContext context, ParseNode parseNode)
            {
                return new LiteralExpression(parseNode, null);
            };
        }

        /// <summary>
        /// A type keyword compiles to a TypeExpression carrying the matching BasicTypeDescriptor.
        /// </summary>
        CompileDelegate _compileTypeLiteral(TypeDescriptor type)
        {
            return delegate (CompilationContext context, ParseNode parseNode)
            {
                return new TypeExpression(parseNode, type);
            };
        }

        /// <summary>
        /// Child 0 is the nested block, and each of its lines has been collapsed to one case node
        /// by _parseUnparsed. Every line except the last must be an If/Then case, and the last must
        /// be Else. So with three lines the order must be If, If, Else, and a single line must be
        /// Else. Delegates are compared by method and target to identify the case kind.
        /// </summary>
        CompileNode _compileTest(CompilationContext context, ParseNode parseNode)
        {
            var childs = parseNode.ChildNodes[0].ChildNodes;
            TestCase[] cases = new TestCase[childs.Count];

            for (int i = 0; i < childs.Count; ++i)
            {
                if (i < (childs.Count - 1))
                {
                    if (childs[i].Signature.CompileDelegate != _compileTestCase)
                        throw _errorException(context, childs[i], "'si ... alors ...' attendu");
                }
                else
                {
                    if (childs[i].Signature.CompileDelegate != _compileElseCase)
                        throw _errorException(context, childs[i], "'sinon ...' attendu");
                }

                cases[i] = (TestCase)childs[i].Signature.CompileDelegate(context, childs[i]);
            }

            return new TestExpression(parseNode, cases, null);
        }

        CompileNode _compileTestCase(CompilationContext context, ParseNode parseNode)
        {
            Expression test = CompileChild(context, parseNode, 0);
            Expression expr = CompileChild(context, parseNode, 1);
            return new TestCase(test, expr);
        }

        /// <summary>
        /// A null test marks the default case in the TestExpression.
        /// </summary>
        CompileNode _compileElseCase(CompilationContext context, ParseNode parseNode)
        {
            Expression expr = CompileChild(context, parseNode, 0);
            return new TestCase(null, expr);
        }

        /// <summary>
        /// The singular and plural keywords both compile to the same ElementExpression with no
        /// operand.
        /// </summary>
        CompileNode _compileElement(CompilationContext context, ParseNode parseNode)
        {
            return new ElementExpression(parseNode, null);
        }

        CompileNode _compileFilter(CompilationContext context, ParseNode parseNode)
        {
            Expression source = CompileChild(context, parseNode, 0);
            Expression criteria = CompileChild(context, parseNode, 1);

            return new FilterExpression(parseNode, source, criteria, null);
        }

        /// <summary>
        /// The left operand (child 0) is passed to MappingExpression after the right operand (child
        /// 1).
        /// </summary>
        CompileNode _compileMapping(CompilationContext context, ParseNode parseNode)
        {
            Expression source = CompileChild(context, parseNode, 0);
            Expression mapping = CompileChild(context, parseNode, 1);

            return new MappingExpression(parseNode, mapping, source, null);
        }

        /// <summary>
        /// The criteria may be one expression, a comma list, or a parenthesised list, which is
        /// unwrapped here. For example, "x trié par (a décroissant, b)" gives [a descending, b
        /// ascending].
        /// </summary>
        CompileNode _compileSort(CompilationContext context, ParseNode parseNode)
        {
            Expression source = CompileChild(context, parseNode, 0);
            ParseNode criteriaNode = parseNode.ChildNodes[1];
            if (criteriaNode.Signature == _parenSignature)
                criteriaNode = criteriaNode.ChildCount == 0 ? null : criteriaNode.ChildNodes[0];
            Expression[] criterias = _compileComma(context, criteriaNode);
            // A criterion given without a direction sorts in ascending order.
            for (int i = 0; i < criterias.Length; ++i)
                if (criterias[i] != null && !(criterias[i] is SortCriteriaExpression))
                    criterias[i] = new SortCriteriaExpression(criterias[i].ParseNode, criterias[i], SortDirection.Ascending);

            return new SortExpression(parseNode, source, criterias, null);
        }

        /// <summary>
        /// A criterion marked this way is left as it is by _compileSort.
        /// </summary>
        CompileNode _compileAscendingSortCriteria(CompilationContext context, ParseNode parseNode)
        {
            Expression source = CompileChild(context, parseNode, 0);
            return new SortCriteriaExpression(parseNode, source, SortDirection.Ascending);
        }

        CompileNode _compileDescendingSortCriteria(CompilationContext context, ParseNode parseNode)
        {
            Expression source = CompileChild(context, parseNode, 0);
            return new SortCriteriaExpression(parseNode, source, SortDirection.Descending);
        }

        /// <summary>
        /// The count is the left operand and the source is the right one. The right operand is
        /// compiled first, so its diagnostics come before those of the count.
        /// </summary>
        CompileNode _compileFirstNSelector(CompilationContext context, ParseNode parseNode)
        {
            Expression attribute = CompileChild(context, parseNode, 1);
            Expression numExpr = CompileChild(context, parseNode, 0);
            return new SelectorExpression(parseNode, attribute, Selector.First, numExpr);
        }

        CompileNode _compileLastNSelector(CompilationContext context, ParseNode parseNode)
        {
            Expression attribute = CompileChild(context, parseNode, 1);
            Expression numExpr = CompileChild(context, parseNode, 0);
            return new SelectorExpression(parseNode, attribute, Selector.Last, numExpr);
        }

        /// <summary>
        /// A null count marks the single-element form.
        /// </summary>
        CompileNode _compileFirstSelector(CompilationContext context, ParseNode parseNode)
        {
            Expression attribute = CompileChild(context, parseNode, 0);
            return new SelectorExpression(parseNode, attribute, Selector.First, null);
        }

        CompileNode _compileLastSelector(CompilationContext context, ParseNode parseNode)
        {
            Expression attribute = CompileChild(context, parseNode, 0);
            return new SelectorExpression(parseNode, attribute, Selector.Last, null);
        }

        /// <summary>
        /// Every quantifier below wraps its source. Only the counted forms also carry a count
        /// expression.
        /// </summary>
        CompileNode _compileTheQuantifier(CompilationContext context, ParseNode parseNode)
        {
            Expression source = CompileChild(context, parseNode, 0);
            return new QuantifiedExpression(parseNode, source, Quantifier.The, null);
        }

        CompileNode _compileEveryQuantifier(CompilationContext context, ParseNode parseNode)
        {
            Expression source = CompileChild(context, parseNode, 0);
            return new QuantifiedExpression(parseNode, source, Quantifier.Every, null);
        }

        CompileNode _compileNoQuantifier(CompilationContext context, ParseNode parseNode)
        {
            Expression source = CompileChild(context, parseNode, 0);
            return new QuantifiedExpression(parseNode, source, Quantifier.No, null);
        }

        /// <summary>
        /// Child 0 is the count and child 1 is the source, following the order of the pattern "au
        /// moins _ de _".
        /// </summary>
        CompileNode _compileAtLeastQuantifier(CompilationContext context, ParseNode parseNode)
        {
            Expression count = CompileChild(context, parseNode, 0);
            Expression source = CompileChild(context, parseNode, 1);
            return new QuantifiedExpression(parseNode, source, Quantifier.AtLeast, count);
        }

        CompileNode _compileAtMostQuantifier(CompilationContext context, ParseNode parseNode)
        {
            Expression count = CompileChild(context, parseNode, 0);
            Expression source = CompileChild(context, parseNode, 1);
            return new QuantifiedExpression(parseNode, source, Quantifier.AtMost, count);
        }

        CompileNode _compileExactlyQuantifier(CompilationContext context, ParseNode parseNode)
        {
            Expression count = CompileChild(context, parseNode, 0);
            Expression source = CompileChild(context, parseNode, 1);
            return new QuantifiedExpression(parseNode, source, Quantifier.Exactly, count);
        }

        CompileNode _compileQuantifiedConversion(CompilationContext context, ParseNode parseNode)
        {
            Expression source = CompileChild(context, parseNode, 0);
            return new QuantifiedExpression(parseNode, source, Quantifier.None, null);
        }

        /// <summary>
        /// The left operand must compile to a QuantifiedExpression, which the cast requires. The
        /// quantifier signatures produce one, for example "tous les x satisfont c".
        /// </summary>
        CompileNode _compileSatisfyCondition(CompilationContext context, ParseNode parseNode)
        {
            QuantifiedExpression quantifier = (QuantifiedExpression)CompileChild(context, parseNode, 0);
            Expression condition = CompileChild(context, parseNode, 1);
            return new SatisfyCondition(parseNode, quantifier, condition, null);
        }

        CompileNode _compileIsEmpty(CompilationContext context, ParseNode parseNode)
        {
            Expression source = CompileChild(context, parseNode, 0);
            return new UnaryExpression(parseNode, source, UnaryOperator.IsEmpty, null, null);
        }

        /// <summary>
        /// Compiles to Not(IsEmpty(source)).
        /// </summary>
        CompileNode _compileIsNotEmpty(CompilationContext context, ParseNode parseNode)
        {
            Expression source = CompileChild(context, parseNode, 0);
            Expression empty = new UnaryExpression(parseNode, source, UnaryOperator.IsEmpty, null, null);
            return new UnaryExpression(parseNode, empty, UnaryOperator.Not, null, null);
        }

        /// <summary>
        /// Membership compiles into a "Contains" method call on the container, with the item as its
        /// only argument.
        /// </summary>
        CompileNode _compileIsInside(CompilationContext context, ParseNode parseNode)
        {
            Expression item = CompileChild(context, parseNode, 0);
            Expression container = CompileChild(context, parseNode, 1);
            return new MethodCallExpression(parseNode, container, "Contains", new Expression[] { item }, null, null);
        }

        /// <summary>
        /// Compiles to Not(container.Contains(item)).
        /// </summary>
        CompileNode _compileIsNotInside(CompilationContext context, ParseNode parseNode)
        {
            Expression item = CompileChild(context, parseNode, 0);
            Expression container = CompileChild(context, parseNode, 1);
            Expression inside = new MethodCallExpression(parseNode, container, "Contains", new Expression[] { item }, null, null);
            return new UnaryExpression(parseNode, inside, UnaryOperator.Not, null, null);
        }

        /// <summary>
        /// A null node gives an empty array. A comma node gives one entry per child. Any other node
        /// gives a single-element array. _parseComma flattens "a, b, c" into one comma node with
        /// three children, so nesting does not occur here.
        /// </summary>
        protected Expression[] _compileComma(CompilationContext context, ParseNode parseNode)
        {
            if (parseNode == null)
                return new Expression[0];

            if (parseNode.Signature == _commaSignature)
            {
                Expression[] returns = new Expression[parseNode.ChildCount];

                for (int i = 0; i < returns.Length; ++i)
                    returns[i] = CompileChild(context, parseNode, i);

                return returns;
            }
            else
            {
                return new Expression[] { (Expression)parseNode.Signature.CompileDelegate(context, parseNode) };
            }
        }

        /// <summary>
        /// Groups the flat nodes starting at i into line nodes for one indentation level. A node
        /// opens a new line when it starts on another source line at exactly blockIndent. A node on
        /// the same line, or one indented deeper, continues the current line. The method returns at
        /// the first node indented less than blockIndent and leaves i there for the caller. For
        /// example, "test :" at level 0 followed by two lines at level 1 gives one line whose last
        /// item is a block of two lines.
        /// </summary>
        private List<ParseNode> _parseBlock(List<ParseNode> list, CompilationContext context, int blockIndent, ref int i)
        {
            List<ParseNode> result = new List<ParseNode>();
            List<ParseNode> lineItems = null;
            int tokenIndex = -1;
            ParseNode lastLine = null;

            while (i < list.Count)
            {
                ParseNode node = list[i];
                int currentIndent = node.FirstToken.Indentation;

                if (currentIndent < blockIndent)
                    break;

                if (node.FirstToken.LineNumber == tokenIndex || currentIndent > blockIndent)
                {
                    // The first node of a block is over-indented. This is reported, and the node
                    // still starts a line so it is not lost.
                    if (lineItems == null)
                    {
                        _addError(context, node, "internal error: invalid identation, expected " + blockIndent + ", got " + currentIndent);
                        lineItems = new List<ParseNode>();
                    }

                    // The nested block starts only when the previous node ended with ":" and this
                    // node is on a later line. The recursive call advances i itself, so i is not
                    // incremented here.
                    if (lastLine != null && node.FirstToken.LineNumber != lastLine.LastToken.LineNumber)
                    {
                        List<ParseNode> nodes = _parseBlock(list, context, lastLine.LastToken.Indentation + 1, ref i);
                        node = new ParseNode(_blockSignature, nodes);
                    }
                    else
                    {
                        ++i;
                    }

                    lineItems.Add(node);
                }
                else
                {
                    if (lineItems != null)
                        result.Add(new ParseNode(_lineSignature, lineItems));

                    lineItems = new List<ParseNode> { node };
                    ++i;
                }

                // Records the line of this node's last token, so the next node can tell whether it
                // is on the same line.
                tokenIndex = node.LastToken.LineNumber;
                // Set only when this node ends with a ":" syntax token, which opens a nested block
                // for the next line.
                lastLine = node.LastToken is SyntaxToken && node.LastToken.Text == ":" ? node : null;
            }

            if (lineItems != null)
                result.Add(new ParseNode(_lineSignature, lineItems));

            return result;
        }

        /// <summary>
        /// Parses the top level at indentation 0. If any node is left afterwards, it lies below
        /// level 0 and is reported.
        /// </summary>
        private ParseNode _parseBlocks(ParseNode rootNode, CompilationContext context)
        {
            int i = 0;
            List<ParseNode> lst = _parseBlock(rootNode.ChildNodes, context, 0, ref i);

            if (i != rootNode.ChildNodes.Count)
                _addError(context, rootNode.ChildNodes[i], "internal error: negative indentation");

            return new ParseNode(rootNode.Signature, lst);
        }

        /// <summary>
        /// Returns the matching closer and the signature to tag the group with. '\0' with a null
        /// signature means ch does not open a group.
        /// </summary>
        char _closingChar(char ch, out Signature sign)
        {
            switch (ch)
            {
                case '(': sign = _parenSignature; return ')';
                case '[': sign = _bracketSignature; return ']';
                case '{': sign = _curlySignature; return '}';
                default: sign = null; return '\0';
            }
        }

        static bool _isClosingChar(char ch)
        {
            switch (ch)
            {
                case ')':
                case ']':
                case '}':
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// When context.Result is null, the first error throws and stops the parse. Otherwise
        /// errors build up and parsing goes on.
        /// </summary>
        protected void _addError(CompilationContext context, ParseNode node, string message)
        {
            Diagnosis dg = new Diagnosis(Severity.Error, message, node);

            if (context.Result != null)
                context.Result.Diagnoses.Add(dg);
            else
                throw new CompilationException(dg);
        }

        /// <summary>
        /// Only builds the exception. Callers throw it, which stops work even when diagnostics are
        /// being collected.
        /// </summary>
        protected Exception _errorException(CompilationContext context, ParseNode node, string message)
        {
            return new CompilationException(new Diagnosis(Severity.Error, message, node));
        }

        /// <summary>
        /// Scans from i, rebuilding each node's own children first. An opener recurses until its
        /// closer and wraps the result in a bracket node spanning opener to closer, where list[i -
        /// 1] is the closer just consumed. A closer ends the current group. A wrong closer is
        /// reported but still ends the group, so "( a ]" closes the parenthesis. If the list runs
        /// out while a closer is expected, the error points at the opener, list[firstIndex - 1].
        /// </summary>
        private List<ParseNode> _parsePairs(List<ParseNode> list, CompilationContext context, char closing, ref int i)
        {
            List<ParseNode> result = new List<ParseNode>();
            int firstIndex = i;

            while (i < list.Count)
            {
                ParseNode node = list[i];
                node = _parsePairs(node, context);
                ++i;

                if (node.ChildCount == 0 && node.FirstToken is SyntaxToken)
                {
                    char ch = node.FirstToken.Text[0];

                    if (_isClosingChar(ch))
                    {
                        if (ch != closing)
                            _addError(context, node, "unexpected closing character: " + ch);

                        return result;
                    }

                    ch = _closingChar(ch, out Signature childSign);

                    if (ch != 0)
                    {
                        List<ParseNode> child = _parsePairs(list, context, ch, ref i);
                        result.Add(new ParseNode(childSign, child, node.FirstToken, list[i - 1].LastToken));
                        continue;
                    }
                }

                result.Add(node);
            }

            if (closing != 0)
                _addError(context, list[firstIndex - 1], "closing character missing: " + closing);

            return result;
        }

        /// <summary>
        /// Leaf nodes are returned as they are. Other nodes are rebuilt with paired children and
        /// keep their signature and token span.
        /// </summary>
        private ParseNode _parsePairs(ParseNode node, CompilationContext context)
        {
            if (node.ChildCount == 0)
                return node;

            int i = 0;
            List<ParseNode> pairs = _parsePairs(node.ChildNodes, context, '\0', ref i);
            return new ParseNode(node.Signature, pairs, node.FirstToken, node.LastToken);
        }

        /// <summary>
        /// Fuses a parsed node with a directly following ( ) or [ ] group into a call or index
        /// node. A space between them is reported, but the nodes are fused anyway. Returning true
        /// makes the caller retry the same index, so "f(1)(2)" becomes call(call(f, (1)), (2)).
        /// </summary>
        private bool _parseIdentOpen(CompilationContext context, List<ParseNode> nodes, int i)
        {
            if (i < (nodes.Count - 1) && nodes[i].Signature != null && (nodes[i + 1].Signature == _parenSignature || nodes[i + 1].Signature == _bracketSignature))
            {
                if (nodes[i + 1].FirstToken.SpacesBefore > 0)
                    _addError(context, nodes[i + 1], "unexpected space before token");

                List<ParseNode> arguments = new List<ParseNode> { nodes[i], nodes[i + 1] };
                ParseNode childNode = new ParseNode(nodes[i + 1].Signature == _parenSignature ? _callSignature : _indexSignature, arguments);

                nodes[i] = childNode;
                nodes.RemoveAt(i + 1);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Folds "x , y" into a comma node. If x is already a comma node, y is appended, which
        /// flattens the list. Spacing rules: no space before the comma, at least one after it.
        /// Returning true retries the same index: "a, b, c" goes to [comma(a,b), ",", c] and then
        /// to [comma(a,b,c)].
        /// </summary>
        private bool _parseComma(CompilationContext context, List<ParseNode> nodes, int i)
        {
            if (i < (nodes.Count - 2) && nodes[i].Signature != null && nodes[i + 1].Signature == null && nodes[i + 1].FirstToken.Text == "," && nodes[i + 2].Signature != null)
            {
                _checkSpaces(context, nodes[i + 1], false);
                _checkSpaces(context, nodes[i + 2], true);

                if (nodes[i].Signature == _commaSignature)
                {
                    nodes[i].ChildNodes.Add(nodes[i + 2]);
                }
                else
                {
                    List<ParseNode> comma = new List<ParseNode> { nodes[i], nodes[i + 2] };
                    nodes[i] = new ParseNode(_commaSignature, comma);
                }

                nodes.RemoveAt(i + 2);
                nodes.RemoveAt(i + 1);

                return true;
            }

            return false;
        }

        private void _checkSpaces(CompilationContext context, ParseNode node, bool withSpaces)
        {
            if (withSpaces)
            {
                if (node.FirstToken.SpacesBefore == 0)
                    _addError(context, node, "missing space before token");
            }
            else
            {
                if (node.FirstToken.SpacesBefore > 0)
                    _addError(context, node, "space not allowed before token");
            }
        }

        /// <summary>
        /// An IdentifierToken in a pattern matches any node that already has a signature, such as
        /// an operand or a reduced subexpression. A syntax token matches only an unparsed raw token
        /// with the same hash and text.
        /// </summary>
        private bool _matches(Token tok, ParseNode node)
        {
            if (tok is IdentifierToken)
                return node.Signature != null;

            if (tok is SyntaxToken)
                return node.Signature == null && node.FirstToken.Hash == tok.Hash && node.FirstToken.Text == tok.Text;

            throw new Exception("internal error: invalid grammar token: " + tok);
        }

        /// <summary>
        /// Tries sign at position i. If a token fails to match, the count of tokens matched so far
        /// is kept as the best partial match when it is longer than the previous best and at least
        /// one fixed token matched. Spacing must follow the pattern text. A token written with no
        /// space before it rejects a node with spaces before it, and one written with two or more
        /// spaces rejects a node with none. For example, "_._" rejects "a . b".
        /// </summary>
        private bool _parseSignature(CompilationContext context, Signature sign, List<ParseNode> nodes, int i, ref Signature bestSign, ref int bestMatch)
        {
            bool firstIsAToken = false;

            // A signature without DiagSpaces is not tried where the node just before position i is
            // already parsed.
            if (i > 0 && !sign.DiagSpaces && nodes[i - 1].Signature != null)
                return false;

            ParseNode firstSpaces = null;

            for (int j = 0; j < sign.Tokens.Count; ++j)
            {
                Token tok = sign.Tokens[j];
                ParseNode node = (i + j < nodes.Count) ? nodes[i + j] : null;

                if (node == null || !_matches(tok, node))
                {
                    if (bestMatch < j && firstIsAToken)
                    {
                        bestMatch = j;
                        bestSign = sign;
                    }
                    return false;
                }

                if (tok is SyntaxToken)
                    firstIsAToken = true;

                if (firstSpaces == null && tok.SpacesBefore == 0 && node.FirstToken.SpacesBefore > 0)
                    firstSpaces = node;

                if (firstSpaces == null && tok.SpacesBefore > 1 && node.FirstToken.SpacesBefore == 0)
                    firstSpaces = node;
            }

            // A spacing mismatch rejects the signature. It is reported only when the signature has
            // DiagSpaces set.
            if (firstSpaces != null)
            {
                if (sign.DiagSpaces)
                    _addError(context, firstSpaces, firstSpaces.FirstToken.SpacesBefore > 0 ? "space not allowed before token" : "missing space before token");

                return false;
            }

            _acceptSignature(sign, sign.Tokens.Count, nodes, i);

            return true;
        }

        /// <summary>
        /// Collects the nodes at operand slots among the first tokenCount tokens. It replaces
        /// nodes[i] with one node spanning the first to the last matched token, then removes the
        /// other matched nodes. When only part of the pattern matched, each operand slot beyond
        /// tokenCount gets an empty identifier node at the last matched token, added to args.
        /// </summary>
        private void _acceptSignature(Signature sign, int tokenCount, List<ParseNode> nodes, int i)
        {
            List<ParseNode> args = new List<ParseNode>();
            int j = 0;

            for (; j < tokenCount; ++j)
                if (sign.Tokens[j] is IdentifierToken)
                    args.Add(nodes[i + j]);

            nodes[i] = new ParseNode(this, nodes[i].FirstToken, nodes[i + j - 1].LastToken, sign, args);

            while (--j > 0 && (i + 1) < nodes.Count)
                nodes.RemoveAt(i + 1);

            for (int k = tokenCount; k < sign.Tokens.Count; ++k)
                if (sign.Tokens[k] is IdentifierToken)
                    args.Add(new ParseNode(IdentifierSignature, null, nodes[i].LastToken, nodes[i].LastToken));
        }

        /// <summary>
        /// Tags a raw syntax token whose text equals a literal keyword. Returning false moves the
        /// caller on, so each index is visited once.
        /// </summary>
        private bool _parseLiterals(CompilationContext context, List<ParseNode> nodes, int i)
        {
            if (!(nodes[i].FirstToken is SyntaxToken))
                return false;

            foreach (Signature literal in _literalSignatures)
            {
                if (literal.Tokens[0].Text == nodes[i].FirstToken.Text)
                {
                    nodes[i] = new ParseNode(this, nodes[i].FirstToken, nodes[i].LastToken, literal, null);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Only signatures whose mask shares a bit with the node's mask are tried, and the first
        /// full match wins. If none matches fully, the longest partial match is reported at its
        /// last matched node and accepted anyway, so parsing can go on. Returning true retries the
        /// same index, which makes operators in one group left-associative: "a - b - c" becomes (a
        /// - b) - c.
        /// </summary>
        protected bool _parseSignatures(CompilationContext context, Signature[] signatures, long mask, List<ParseNode> nodes, int i)
        {
            Signature bestMatchSign = null;
            int bestMatchNum = -1;

            foreach (var sign in signatures)
            {
                if ((mask & sign.Mask) != 0 &&
                    _parseSignature(context, sign, nodes, i, ref bestMatchSign, ref bestMatchNum))
                {
                    return true;
                }
            }

            if (bestMatchSign != null)
            {
                _addError(context, nodes[i + bestMatchNum - 1], "syntax error: " + bestMatchSign.Tokens[bestMatchNum] + " expected after");
                _acceptSignature(bestMatchSign, bestMatchNum, nodes, i);

                return true;
            }

            return false;
        }


        /// <summary>
        /// Final check. A node with no signature is reported only when none of its children is also
        /// unparsed, so one problem is not reported at several levels. A line node collapses to its
        /// first child, and any further parsed items on that line are reported as unexpected
        /// expressions.
        /// </summary>
        private bool _parseUnparsed(CompilationContext context, List<ParseNode> nodes, int i)
        {
            bool hasUnparsed = false;

            if (nodes[i].ChildNodes != null)
            { 
                foreach (var item in nodes[i].ChildNodes)
                    hasUnparsed |= item.Signature == null;
            }
            if (nodes[i].Signature == null && !hasUnparsed)
                _addError(context, nodes[i], "syntax error");

            if (nodes[i].Signature == _lineSignature)
            {
                // _parseBlock never creates a line node without at least one item.
                ParserHelper.Assert(nodes[i].ChildCount > 0);

                if (nodes[i].ChildCount > 1)
                {
                    for (int j = 1; j < nodes[i].ChildCount; ++j)
                    {
                        if (nodes[i].ChildNodes[j].Signature != null)
                            _addError(context, nodes[i].ChildNodes[j], "syntax error: unexpected expression");
                    }
                }

                nodes[i] = nodes[i].ChildNodes[0];
            }

            return false;
        }

        /// <summary>
        /// Works bottom-up: it handles every child subtree first, then slides deleg across this
        /// node's children. A true result means the list was rewritten at i, so the same position
        /// is tried again. Leaves and nodes already fully parsed are skipped.
        /// </summary>
        protected void _parseBuiltin(ParseNode node, CompilationContext context, ParserDelegate deleg)
        {
            if (node.ChildCount == 0 || node.IsFullyParsed)
                return;

            foreach (ParseNode childNode in node.ChildNodes)
                _parseBuiltin(childNode, context, deleg);

            for (int i = 0; i < node.ChildNodes.Count;)
                if (!deleg(context, node.ChildNodes, i))
                    i += 1;
        }

        /// <summary>
        /// Combines the masks of the group's signatures and skips any subtree whose Mask shares no
        /// bit with them. Children are reduced first. A node that has a signature and only fully
        /// parsed children is marked fully parsed and is not scanned again by later groups.
        /// </summary>
        protected void _parse(ParseNode node, CompilationContext context, Signature[] signatures)
        {
            if (node.ChildCount == 0 || node.IsFullyParsed)
                return;

            long mask = 0;

            foreach (var sign in signatures)
                mask |= sign.Mask;

            if ((node.Mask & mask) == 0)
                return;

            bool fullyParsed = true;

            foreach (ParseNode child in node.ChildNodes)
            {
                _parse(child, context, signatures);
                fullyParsed &= child.IsFullyParsed;
            }

            if (fullyParsed && node.Signature != null)
            {
                node.IsFullyParsed = true;
                return;
            }

            for (int i = 0; i < node.ChildNodes.Count;)
                if (!_parseSignatures(context, signatures, node.Mask, node.ChildNodes, i))
                    i += 1;
        }

        /// <summary>
        /// The order matters. Literals are tagged while tokens are still raw. Lines and blocks come
        /// before bracket pairing, and pairing comes before name-plus-bracket fusion, which needs
        /// the bracket nodes. The signature groups run last, after all operands carry signatures.
        /// </summary>
        protected ParseNode ParseExpression(ParseNode rootNode, CompilationContext context)
        {
            ParseNode node = rootNode;
            _parseBuiltin(node, context, _parseLiterals);
            node = _parseBlocks(node, context);
            node = _parsePairs(node, context);
            _parseBuiltin(node, context, _parseIdentOpen);
            foreach (var grp in SignatureGroups)
            {
                _parse(node, context, grp.Signatures);
            }
            return node;
        }

        /// <summary>
        /// Commas are folded only after every signature group has been reduced, so every operator
        /// binds tighter than ",". The unparsed check runs last, on the final shape of the tree.
        /// </summary>
        protected ParseNode ParseFinish(ParseNode node, CompilationContext context)
        {
            _parseBuiltin(node, context, _parseComma);
            _parseBuiltin(node, context, _parseUnparsed);

            return node;
        }

        /// <summary>
        /// Runs the full parse: expression passes first, then comma folding and leftover checks.
        /// </summary>
        protected override ParseNode DoParse(ParseNode rootNode, CompilationContext context)
        {
            ParseNode node = ParseExpression(rootNode, context);
            node = ParseFinish(node, context);
            return node;
        }
    }
}
