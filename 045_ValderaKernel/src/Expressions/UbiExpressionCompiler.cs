/*
 * Compiles script text into expression and statement trees. A recursive-descent parser walks the
 * string with one shared UbiParsePosition: _parseExpression climbs operator precedence over terms
 * from _parseTerm, and '@' keywords and '{' blocks lead into statement parsers that push and pop
 * scopes on the UbiCompilationContext. Names are resolved through the overridable Make* hooks.
 * These look at local variables first, then at a lock-guarded cache of domains by name, then at
 * types found by reflection in the imported packages. AddError throws a UbiException unless the
 * context is lenient; in lenient mode it records the error, and parsing goes on with
 * UbiInvalidExpression placeholders that later steps check for and skip.
 */
using System;
using System.Reflection;
using System.Text;

using Sage.Shared.Core;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Reflection;

namespace Valdera.Kernel.Expressions {
	/// <summary>
	/// Base for script compilers; subclasses such as UbiClassExpressionCompiler change name
	/// resolution by overriding the virtual Make* methods and LookupType.
	/// </summary>
	public abstract class UbiExpressionCompiler : UbiObject {
		//
		//-------------------------------------------------[ Constructors ]--
		static UbiExpressionCompiler() {
			// Reading each static domain runs its declaring type's static initialization before
			// any compiler instance is built; the local only receives the values.
			UbiDomain domain = UbiBoolean.DefaultDomain;
			domain = UbiInteger.ByteDomain;
			domain = UbiInteger.SByteDomain;
			domain = UbiInteger.Int16Domain;
			domain = UbiInteger.Int32Domain;
			domain = UbiInteger.Int64Domain;
			domain = UbiReal.SingleDomain;
			domain = UbiDouble.DefaultDomain;
			domain = UbiDecimal.DefaultDomain;
			domain = UbiCharacter.DefaultDomain;
			domain = UbiString.DefaultDomain;
			domain = UbiCSharpObject.ObjectDomain;
			domain = UbiCSharpObject.VoidDomain;
		}

		/// <summary>
		/// The _domains initializer runs before this body, so _initDomains can fill it. The two
		/// packages added here are searched by LookupType along with any added later.
		/// </summary>
		protected internal UbiExpressionCompiler() {
			_importedPackages = new UbiArrayList();
			_initDomains();
			AddImportedPackage("Valdera.Kernel.Core");
			AddImportedPackage("Valdera.Kernel.DateTime");
		}

		//
		//-----------------------------------------------[ Static Methods ]--
		protected internal static void AddError(UbiCompilationContext compileContext, string message) {
			// Records or throws at the context's last valid position; with a null context it
			// throws with no position.
			AddError(compileContext, null, message);
		}

		protected internal static void AddError(UbiCompilationContext compileContext, string message, UbiParsePosition position) {
			// Same as the full overload, without an inner exception.
			AddError(compileContext, null, message, position);
		}

		protected internal static void AddError(UbiCompilationContext compileContext, Exception ex, string message) {
			// With no context there is no LastValidPosition to report, so this throws at once
			// without a position suffix.
			if (compileContext == null)
				throw new UbiException(ex, message);
			AddError(compileContext, ex, message, compileContext?.LastValidPosition);
		}

		protected internal static void AddError(UbiCompilationContext compileContext, Exception ex, string message, UbiParsePosition position) {
			// Strict mode, or no context at all, turns the error into an exception whose message
			// ends with the column and line. Only a lenient context collects errors and lets the
			// caller continue.
			if (compileContext == null || !compileContext.IsLenientMode) {
				if (position != null)
					message += UbiExpressionsStrings.PositionSuffix(position.Column, position.Line);
				throw new UbiException(ex, message);
			}
			compileContext.AddError(ex, message, position);
		}

		//
		//-----------------------------------------------------[ Methods ]--
		public void AddImportedPackage(string pkg) {
			// Packages should be added before EndImportedPackage marks the list read-only.
			_importedPackages.Add(pkg);
		}

		public virtual void EndImportedPackage() {
			_importedPackages.SetReadOnly();
		}

		/// <summary>
		/// Resolves a bare or partial type name against the imported packages; returns null when no
		/// type is found, which _lookupDomain relies on.
		/// </summary>
		public virtual Type LookupType(string name) {
			return UbiReflect.LookupType(_importedPackages, name);
		}

		/// <summary>
		/// Hook used by MakeMethodCall for instance-method return types, so a subclass can map CLR
		/// types to its own domains; the static paths call UbiDomain.ForType directly.
		/// </summary>
		protected internal virtual UbiDomain GetDomainForType(Type type) {
			return UbiDomain.ForType(type);
		}

		/// <summary>
		/// Keyword type names seeded into the cache so they resolve without reflection; "int" and
		/// "integer" both map to the Int32 domain.
		/// </summary>
		private void _initDomains() {
			_domains["boolean"] = UbiBoolean.DefaultDomain;
			_domains["byte"] = UbiInteger.ByteDomain;
			_domains["sbyte"] = UbiInteger.SByteDomain;
			_domains["short"] = UbiInteger.Int16Domain;
			_domains["int"] = UbiInteger.Int32Domain;
			_domains["integer"] = UbiInteger.Int32Domain;
			_domains["long"] = UbiInteger.Int64Domain;
			_domains["float"] = UbiReal.SingleDomain;
			_domains["double"] = UbiDouble.DefaultDomain;
			_domains["decimal"] = UbiDecimal.DefaultDomain;
			_domains["string"] = UbiString.DefaultDomain;
			_domains["character"] = UbiCharacter.DefaultDomain;
			_domains["date"] = Valdera.Kernel.DateTime.UbiDate.DefaultDomain;
			_domains["timestamp"] = Valdera.Kernel.DateTime.UbiTimestamp.DefaultDomain;
			_domains["void"] = UbiCSharpObject.VoidDomain;
			_domains["object"] = UbiCSharpObject.ObjectDomain;
			_domains["guid"] = UbiGuid.DefaultDomain;
		}

		/// <summary>
		/// True for types implementing UbiScriptable and for exactly string, int, StringBuilder and
		/// Math; every other type is false.
		/// </summary>
		private static bool _isScriptable(Type type) {
			if (typeof(UbiScriptable).IsAssignableFrom(type))
				return true;
			if (type == typeof(string))
				return true;
			if (type == typeof(int) || type == typeof(StringBuilder) || type == typeof(System.Math))
				return true;

			return false;
		}

		/// <summary>
		/// Shortens script text for error messages: newlines, tabs and carriage returns become
		/// spaces and the result is trimmed. For example "a\n\tb" becomes "a  b", and a
		/// 60-character script keeps its first 50 characters followed by "...".
		/// </summary>
		private static string _formatScriptForErrors(string str) {
			string s = str.Replace('\n', ' ');
			s = s.Replace('\t', ' ');
			s = s.Replace('\r', ' ').Trim();
			if (s.Length > 50)
				s = s.Substring(0, 50) + "...";

			return s;
		}

		private UbiDomain _lookupDomain(string name) {
			// Only reached on a cache miss in LookupDomain; the reflection search through imported
			// packages is the expensive step the cache avoids.
			Type t = this.LookupType(name);
			if (t != null)
				return UbiDomain.ForType(t);
			else
				return null;
		}

		/// <summary>
		/// Looks a name up in _domains. On a miss it resolves the name by reflection and caches the
		/// result, storing NullPlaceholder when nothing is found, so an unknown name is searched
		/// only once and later calls return null at once.
		/// </summary>
		protected internal UbiDomain LookupDomain(string name) {
			lock (_domains.SyncRoot) {
				object obj = _domains[name];
				if (obj == NullPlaceholder)
					return null;
				if (obj == null) {
					obj = _lookupDomain(name);
					_domains[name] = obj ?? NullPlaceholder;
				}
				return (UbiDomain)obj;
			}
		}

		public UbiDomain CompileDomain(string name) {
			// LookupDomain takes the same lock again; C# lock is re-entrant, so the nested acquire
			// by the same thread does not block.
			lock (_domains.SyncRoot) {
				UbiDomain d = this.LookupDomain(name);
				if (d == null) {
					// With a null context, any parse failure inside _parseDomain throws, so an
					// unresolvable name leads to an exception here rather than to an invalid
					// domain.
					d = this._parseDomain(null, name, null);
					_domains[name] = d;
				}
				if (d is UbiCSharpObject.Domain) {
					//################################# HACK ###################################
					// Petit hack pour les domaines Enum.
					// Il peut arriver que notre enregistrement _domains[name] contienne
					// une rfrence un domaine invalide qui a t obtenu par un appel
					// prcdent seulement par le nom du type, par exemple prOperationStock,
					// sans faire l'aimablet d'toffer son nom avec le "DefaultDomain"
					// la fin, comme "prOperationStock.DefaultDomain".
					// Ici, on fait le ncessaire pour corriger un tel cas.
					//#######################################################################
					try {
						// Re-parses the name as a DefaultDomain property access; only a
						// UbiEnum.Domain result replaces the cached entry. Any failure is
						// swallowed and the original domain is kept.
						UbiDomain anotherDomain = this._parseDomain(null, name + " .DefaultDomain", null);
						if (anotherDomain is UbiEnum.Domain) {
							d = anotherDomain;
							_domains[name] = d;
						}
					} catch (Exception) {
					}
				}
				return d;
			}
		}

		/// <summary>
		/// Parses a comma-separated argument list whose opening bracket is already consumed, up to
		/// and including closing. For example, with closing ")" and input "a, b)" it parses a, sees
		/// ",", loops, parses b, consumes ")" and returns [a, b].
		/// </summary>
		private UbiExpression[] _parseArgs(UbiCompilationContext compileContext, string s, string closing, UbiParsePosition pos) {
			// An immediately found closing bracket gives the shared empty array, with no list
			// allocated.
			if (UbiString.ParseOptional(s, closing, pos))
				return UbiExpression.EmptyArray;

			UbiArrayList l = new UbiArrayList();
			while (true) {
				UbiExpression exp;
				// Only the class compiler accepts "*" as an argument; it is stored as a null
				// entry, which MakeMethodCall answers with null.
				if ((this is UbiClassExpressionCompiler) && UbiString.ParseOptional(s, "*", pos)) {
					l.Add(null);
				} else {
					// Arguments are parsed at Logical precedence, not the Assign level used for
					// whole expressions.
					exp = this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Logical, pos);
					l.Add(exp);
				}

				if (!UbiString.ParseOptional(s, closing, pos)) {
					if (UbiString.ParseOptional(s, ",", pos))
						continue;
					// In lenient mode the loop still ends here, keeping the arguments parsed so
					// far.
					AddError(compileContext, UbiExpressionsStrings.ExpectedClosingTerm(closing), pos);
				}

				break;
			}

			UbiExpression[] args = new UbiExpression[l.Count];
			l.CopyTo(args);

			return args;
		}

		/// <summary>
		/// Builds a signature-style label from the name and each argument's domain text, e.g. name
		/// "max" with two arguments gives "max(" + first domain + ", " + second domain + ")".
		/// </summary>
		protected internal static string _getMethodLabel(string methodName, UbiExpression[] args) {
			string label = methodName + "(";
			for (int i = 0; i < args.Length; i++) {
				if (i > 0)
					label += ", ";
				label += args[i].Domain;
			}
			label += ")";
			return label;
		}

		/// <summary>
		/// Type expressions get a "not a static method" message naming the type constant; any other
		/// target gets one naming its domain.
		/// </summary>
		private static string _badMethodMessage(UbiExpression expression, string name, UbiExpression[] args) {
			string methodLabel = _getMethodLabel(name, args);

			UbiTypeExpression typeExpression = expression as UbiTypeExpression;
			if (typeExpression != null)
				return UbiExpressionsStrings.IsNotAStaticMethodOf(methodLabel, typeExpression.TypeConstant.ToString());
			return UbiExpressionsStrings.IsNotAMethodOf(methodLabel, expression.Domain.ToString());
		}

		private static string _badPropertyMessage(UbiExpression expression, string propertyName) {
			UbiTypeExpression typeExpression = expression as UbiTypeExpression;
			if (typeExpression != null)
				return UbiExpressionsStrings.IsNotAStaticPropertyOf(propertyName, typeExpression.TypeConstant.ToString());

			// Used when the target has no domain, so the message can still be built.
			string typeName = "unknow";
			if (expression.Domain != null)
				typeName = expression.Domain.ToString();

			return UbiExpressionsStrings.IsNotAPropertyOf(propertyName, typeName);
		}

		/// <summary>
		/// Parses one primary term, chosen by its first character, and then applies any chain of
		/// ".member", ".method(...)" and "[index]" suffixes, leaving pos just after the term.
		/// </summary>
		private UbiExpression _parseTerm(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			if (compileContext != null)
				compileContext.LastValidPosition = pos;

			UbiString.ParseSpaces(s, pos);
			int start = pos.Index;
			int length = s.Length;
			// Running out of input means an operator or separator expected an operand here.
			if (start >= length) {
				AddError(compileContext, UbiExpressionsStrings.UnexpectedEndOfExpression(_formatScriptForErrors(s)));
				UbiExpression o = new UbiInvalidExpression();
				return o;
			}

			if (compileContext != null)
				compileContext.LastValidPosition = pos;

			// Copy of the start position, so errors about this term point at its beginning even
			// after pos has moved on.
			UbiParsePosition termPosition = new UbiParsePosition(pos);
			char ch = s[start];
			UbiExpression expression = null;
			// A parenthesised sub-expression starts again at the lowest (Assign) precedence.
			if (ch == '(') {
				pos.Index = start + 1;
				expression = this._parseExpression(compileContext, s, pos);
				UbiString.ParseMandatory(s, ")", pos);
			} else if (ch == '{') {
				expression = this._parseStatementBlock(compileContext, s, pos);
			} else if (ch == '[') {
				pos.Index = start + 1;
				Guid g = UbiGuid.Parse(s, pos);
				UbiString.ParseMandatory(s, "]", pos);
				expression = new UbiConstantExpression(UbiGuid.DefaultDomain, g);
			} else if (ch == '@') {
				expression = this._parseKeywordStatement(compileContext, s, pos);
			} else if (char.IsLetter(ch) || (ch == '_')) {
				string name = UbiString.ParseWord(s, pos);
				// A word followed by "(" is a global call such as a type-name conversion.
				if (UbiString.ParseOptional(s, "(", pos)) {
					UbiExpression[] args = this._parseArgs(compileContext, s, ")", pos);
					for (int i = 0; i < args.Length; i++) {
						// An invalid argument has already reported its error; returning early
						// avoids a second "not a global method" error.
						if (args[i] is UbiInvalidExpression)
							return new UbiInvalidExpression();
					}
					try {
						expression = this.MakeGlobalMethodCall(compileContext, name, args);
					} catch (Exception ex) {
						AddError(compileContext, ex, UbiException.GetMessage(ex), termPosition);
						return new UbiInvalidExpression();
					}
					if (expression == null || expression is UbiInvalidExpression) {
						AddError(compileContext, UbiExpressionsStrings.IsNotAGlobalMethod(_getMethodLabel(name, args)), termPosition);
						return new UbiInvalidExpression();
					}
				} else if (name.Equals("true")) {
					expression = new UbiConstantExpression(UbiBoolean.DefaultDomain, UbiBoolean.True);
				} else if (name.Equals("false")) {
					expression = new UbiConstantExpression(UbiBoolean.DefaultDomain, UbiBoolean.False);
				} else if (name.Equals("null")) {
					expression = new UbiConstantExpression(UbiDomain.ForType(typeof(object)), null);
				} else {
					// Any other word is a local variable or a type name; MakeVariableGet returns
					// null for neither.
					expression = this.MakeVariableGet(compileContext, name);
					if (expression == null || expression is UbiInvalidExpression) {
						AddError(compileContext, UbiExpressionsStrings.UnknownVariable(name));
						expression = new UbiInvalidExpression();   
					}
				}
			} else if (char.IsDigit(ch) || ch == '-' || ch == '+') {
				int p;
				for (p = start + 1; p < s.Length && char.IsDigit(s[p]); p++) ;
				if (p < s.Length && s[p] == '.') {
					p++;
					for (; p < s.Length && char.IsDigit(s[p]); p++) ;
					bool isDouble = false;
					bool isSingle = false;
					// The assignments inside the condition run only if the earlier tests fail, so
					// for "1.5e3" both flags stay false and the value stays double.
					if (p < s.Length && (s[p] == 'e' || s[p] == 'E' || (isDouble = (s[p] == 'd' || s[p] == 'D')) || (isSingle = (s[p] == 'f' || s[p] == 'F')))) {
						double value = UbiDouble.Parse(s, pos);
						if (isDouble || isSingle)
							pos.Index++;
						expression = isSingle
							? new UbiConstantExpression(UbiReal.SingleDomain, UbiSingle.Box((float)value))
							: new UbiConstantExpression(UbiDouble.DefaultDomain, UbiDouble.Box(value));
					} else {
						// Without an exponent or suffix the whole span from start to p, dot
						// included, is parsed as a decimal, and pos is moved to p by hand.
						decimal value = UbiDecimal.ParseCanonical(s.Substring(start, p - start));
						pos.Index = p;
						expression = new UbiConstantExpression(UbiDecimal.DefaultDomain, value);
					}
				} else if (p < s.Length && s[p] == 'L') {
					long value = UbiInteger.ParseLong(s, pos);
					// Skips the trailing 'L' that ParseLong leaves in place.
					pos.Index++;
					expression = new UbiConstantExpression(UbiInteger.Int64Domain, UbiInteger.BoxLong(value));
				} else {
					int value = UbiInteger.Parse(s, pos);
					expression = new UbiConstantExpression(UbiInteger.Int32Domain, UbiInteger.Box(value));
				}
			} else if (ch == '"') {
				UbiLog.Warning("OBSOLETE_SYNTAX", "obsolete string quoting in parseTerm: " + s);
				string value = UbiString.ParseQuotedString(s, pos);
				expression = new UbiConstantExpression(UbiString.DefaultDomain, value);
			} else if (ch == '\'') {
				// Single-quoted text is read with SQL quoting rules.
				string value = UbiString.ParseSqlQuoted(s, pos);
				expression = new UbiConstantExpression(UbiString.DefaultDomain, value);
			} else {
				AddError(compileContext, UbiExpressionsStrings.InvalidExpressionTerm(s.Substring(start)), termPosition);
				return new UbiInvalidExpression();
			}

			// Suffix loop: each pass wraps the current expression in one member access, call or
			// index, until no "." or "[" follows.
			while (true) {
				if (UbiString.ParseOptional(s, ".", pos)) {
					termPosition = new UbiParsePosition(pos);
					ch = s[pos.Index];
					if (char.IsLetter(ch) || ch == '_') {
						string name = UbiString.ParseWord(s, pos);
						if (UbiString.ParseOptional(s, "(", pos)) {
							// In the class compiler, Where(...) builds a filter, and its predicate
							// is compiled by a new compiler bound to the collection's element
							// class, so bare names inside it resolve against the element's
							// members.
							if (name.Equals("Where", StringComparison.CurrentCultureIgnoreCase) && this is UbiClassExpressionCompiler) {
								var collectionDomain = expression.Domain as UbiCollection.Domain;
								if (collectionDomain == null)
									continue;

								var classFactory = (UbiBaseObject.Factory)collectionDomain.ElementDomain;
								var compiler = new UbiClassExpressionCompiler(classFactory);

								var whereArgs = compiler._parseArgs(compileContext, s, ")", pos);
								// The filter must have exactly one argument of the boolean domain;
								// anything else gives an invalid expression with no added error.
								if (whereArgs.Length != 1 || whereArgs[0].Domain != UbiBoolean.DefaultDomain)
									return new UbiInvalidExpression();

								expression = new SbfWhereExpression(expression, whereArgs[0]);
							} else {
								UbiExpression[] args = this._parseArgs(compileContext, s, ")", pos);

								// Arguments are still parsed so pos moves past the call; an
								// already invalid target then skips method resolution so no second
								// error is reported.
								if (expression is UbiInvalidExpression)
									continue;

								UbiExpression resultM = this.MakeMethodCall(compileContext, expression, name, args);

								if (resultM == null || resultM is UbiInvalidExpression) {
									AddError(compileContext, _badMethodMessage(expression, name, args), termPosition);
									expression = new UbiInvalidExpression();
									// A bad method call keeps going with an invalid expression, so
									// the rest of the chain is consumed.
									continue;
								}
								expression = resultM;
							}
						} else {
							if (expression is UbiInvalidExpression)
								continue;
							UbiExpression resultE = this.MakePropertyGet(compileContext, expression, name);
							if (resultE == null || resultE is UbiInvalidExpression) {
								AddError(compileContext, _badPropertyMessage(expression, name), termPosition);
								// Unlike a bad method call, a bad property ends the term at once.
								return new UbiInvalidExpression();
							}
							expression = resultE;
						}
					} else {
						AddError(compileContext, UbiExpressionsStrings.ExpectedFieldOrMethod(_formatScriptForErrors(s.Substring(pos.Index))));
						return new UbiInvalidExpression();
					}
				} else if (UbiString.ParseOptional(s, "[", pos)) {
					UbiExpression[] args = this._parseArgs(compileContext, s, "]", pos);
					// Indexing always takes one argument; _makeIndexed reports any other count.
					expression = _makeIndexed(compileContext, expression, args);
				} else {
					break;
				}
			}

			return expression;
		}

		/// <summary>
		/// Precedence-climbing parser. It reads a prefix operator or a term as the left side, then
		/// folds in binary operators whose precedence is at least prec.
		/// </summary>
		private UbiExpression _parseExpression(UbiCompilationContext compileContext, string s, UbiOperator.PrecedenceEnum prec, UbiParsePosition pos) {
			UbiParsePosition xPos = new UbiParsePosition(pos);
			UbiOperator op = UbiOperator.Parse(s, xPos);
			UbiExpression left;
			if (op != null) {
				int arity = op.Arity;
				// Operators with code 10 or 9 are treated as unary at the start of an expression
				// whatever their declared arity.
				if (op.Code == 10 || op.Code == 9)
					arity = 1;
				if (arity >= 2) {
					AddError(compileContext, UbiExpressionsStrings.UnexpectedBinaryOperatorAt(_formatScriptForErrors(s.Substring(pos.Index))));
					return new UbiInvalidExpression();
				}

				pos.Index = xPos.Index;
				if (arity == 1) {
					// The operand is parsed one level above the operator, so a following binary
					// operator of lower or equal precedence is left for the caller.
					UbiExpression operand = this._parseExpression(compileContext, s, op.Precedence + 1, pos);
					left = operand is UbiInvalidExpression
						? operand
						: new UbiUnaryExpression(op, operand);
				} else {
					// Arity 0: the operator token is itself a complete expression.
					left = op.MakeExpression();
				}
			} else {
				left = this._parseTerm(compileContext, s, pos);
			}

			xPos = new UbiParsePosition(pos);
			op = UbiOperator.Parse(s, xPos);
			// Stopping here leaves pos before the operator, because only xPos advanced; the caller
			// at lower precedence will consume it.
			if (op == null || op.Precedence < prec || op.Arity < 2) {
				return left;
			}

			pos.Index = xPos.Index;
			while (true) {
				// The right side is parsed at op.Precedence + 1, so a stronger operator is
				// absorbed into it, while an equal one returns to this loop. That groups a op b op
				// c as (a op b) op c.
				UbiExpression right = this._parseExpression(compileContext, s, op.Precedence + 1, pos);
				// When either side is invalid, no node is built and left is kept; the inner parse
				// has already reported the error.
				if (!(left is UbiInvalidExpression) && !(right is UbiInvalidExpression)) {
					try {
						// Operator code 14 builds an assignment statement instead of a binary
						// expression.
						if (op.Code == 14)
							left = new UbiAssignStatement(left, right);
						else
							left = new UbiBinaryExpression(op, left, right);
					} catch (Exception exception) {
						AddError(compileContext, exception, UbiException.GetMessage(exception));
						return new UbiInvalidExpression();
					}
				}
				xPos = new UbiParsePosition(pos);
				op = UbiOperator.Parse(s, xPos);
				if (op == null || op.Precedence < prec)
					break;

				pos.Index = xPos.Index;
			}
			return left;
		}

		private UbiExpression _parseExpression(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			return this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Assign, pos);
		}

		private static void _parseComment(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			int i = s.IndexOf("*/", pos.Index + 2);
			if (i < 0) {
				// If the comment is unterminated, pos is left unchanged when the context is
				// lenient.
				AddError(compileContext, UbiExpressionsStringsBase.CommentIsNotTerminated, pos);
				return;
			}
			int j = i + 2;
			int k = pos.Index;
			while (true) {
				k = s.IndexOf('\n', k);
				if (k == -1 || k > j)
					break;
				pos.Index = k;
				pos.StartNewLine();
				k++;
			}
			pos.Index = j;
			UbiString.ParseSpaces(s, pos);

			if (compileContext != null)
				compileContext.LastValidPosition = pos;
		}

		private UbiExpression _parseStatementBlock(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			// A non-method scope makes variables declared inside the block invisible after it; the
			// finally pops the scope even when parsing throws. A compile context is required here.
			compileContext.PushScope(isMethod: false);
			try {
				UbiString.ParseMandatory(s, "{", pos);
				UbiArrayList l = new UbiArrayList();

				// Statements are read until the closing brace, and comments between statements are
				// skipped rather than stored.
				while (!UbiString.ParseOptional(s, "}", pos)) {
					if (UbiString.ParseOptional(s, "/*", pos)) {
						_parseComment(compileContext, s, pos);
					} else {
						UbiExpression st = this._parseStatement(compileContext, s, pos);
						l.Add(st);
					}
				}
				UbiExpression[] statements = new UbiExpression[l.Count];
				l.CopyTo(statements);
				return new UbiStatementBlock(statements);
			} finally {
				compileContext.PopScope();
			}
		}

		private UbiExpression _parseIfStatement(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			// The condition has no parentheses of its own; it is read at Logical precedence and
			// must be followed directly by a brace block.
			UbiExpression test = this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Logical, pos);
			UbiExpression thenBlock = this._parseStatementBlock(compileContext, s, pos);
			UbiExpression elseBlock = null;
			if (UbiString.ParseOptional(s, "@elsif", pos)) {
				// "@elsif" recurses, so a chain becomes nested UbiIfStatements, each held in the
				// else branch of the one before.
				elseBlock = this._parseIfStatement(compileContext, s, pos);
			} else if (UbiString.ParseOptional(s, "@else", pos)) {
				elseBlock = this._parseStatementBlock(compileContext, s, pos);
			}
			// The blocks are parsed even after a bad test so pos ends after the whole statement.
			if (test is UbiInvalidExpression)
				return test;
			return new UbiIfStatement(test, thenBlock, elseBlock);
		}

		private UbiStatement _parseReturnStatement(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			// A bare "@return;" carries no value and no domain.
			if (UbiString.ParseOptional(s, ";", pos))
				return new UbiReturnStatement();

			UbiExpression expression = this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Logical, pos);
			UbiString.ParseMandatory(s, ";", pos);
			// The value is tied to the return domain of the current scope.
			UbiDomain returnDomain = compileContext.Scope.ReturnDomain;
			return new UbiReturnStatement(returnDomain, expression);
		}

		private UbiStatement _parseVariableDeclaration(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			string name = UbiString.ParseWord(s, pos);
			UbiExpression value;
			UbiDomain domain;
			if (UbiString.ParseOptional(s, ":=", pos)) {
				value = this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Logical, pos);
				domain = value.Domain;
			} else {
				UbiString.ParseMandatory(s, ":", pos);
				domain = this._parseDomain(compileContext, s, pos);
				value = new UbiConstantExpression(domain, domain.ConvertValue(domain.DefaultValue));
			}
			// The variable is registered only after its initializer is parsed, so the initializer
			// cannot resolve to this new variable.
			UbiVariableExpression vex = compileContext.Scope.AddLocalVariable(name, domain);
			UbiStatement statement = new UbiAssignStatement(vex, value);
			UbiString.ParseOptional(s, ";", pos);
			return statement;
		}

		private UbiExpression _parseForeachStatement(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			// The loop variable lives in its own scope, popped even on failure, so it is visible
			// only inside the loop.
			compileContext.PushScope(isMethod: false);
			try {
				string name = UbiString.ParseWord(s, pos);
				UbiString.ParseMandatory(s, ":", pos);
				UbiDomain domain = this._parseDomain(compileContext, s, pos);
				UbiVariableExpression vex = compileContext.Scope.AddLocalVariable(name, domain);
				// "@foreach x : type @in coll { ... }" iterates a collection; "@foreach x : type
				// @from lo @to hi { ... }" iterates a range.
				if (UbiString.ParseOptional(s, "@in", pos)) {
					UbiExpression collect = this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Logical, pos);
					UbiExpression block = this._parseStatementBlock(compileContext, s, pos);
					return new UbiForeachStatement(vex, collect, block);
				}
				if (UbiString.ParseOptional(s, "@from", pos)) {
					UbiExpression lower = this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Logical, pos);
					UbiString.ParseMandatory(s, "@to", pos);
					UbiExpression upper = this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Logical, pos);
					UbiExpression block = this._parseStatementBlock(compileContext, s, pos);
					return new UbiIndexedForeachStatement(vex, lower, upper, block);
				}

				AddError(compileContext, UbiExpressionsStringsBase.IncompleteForeachDeclaration);
				return new UbiInvalidExpression();
			} finally {
				compileContext.PopScope();
			}
		}

		private UbiExpression _parseSelectStatement(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			UbiExpression expr = this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Logical, pos);
			UbiArrayList tests = new UbiArrayList();
			UbiArrayList conds = new UbiArrayList();
			while (UbiString.ParseOptional(s, "@case", pos)) {
				UbiExpression test = this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Logical, pos);
				UbiExpression cond = this._parseStatementBlock(compileContext, s, pos);
				tests.Add(test);
				conds.Add(cond);
			}
			UbiExpression elseBlock = null;
			if (UbiString.ParseOptional(s, "@default", pos))
				elseBlock = this._parseStatementBlock(compileContext, s, pos);

			// A select with neither a case nor a default is rejected.
			if (tests.Count == 0 && elseBlock == null) {
				AddError(compileContext, UbiExpressionsStringsBase.IncompleteSelectDeclaration);
				return new UbiInvalidExpression();
			}
			UbiExpression[] testArray = new UbiExpression[tests.Count];
			tests.CopyTo(testArray);
			UbiExpression[] condArray = new UbiExpression[conds.Count];
			conds.CopyTo(condArray);
			return new UbiSelectStatement(expr, testArray, condArray, elseBlock);
		}

		private UbiStatement _parseThrowStatement(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			UbiExpression expression = this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Logical, pos);
			UbiString.ParseMandatory(s, ";", pos);
			return new UbiThrowStatement(expression);
		}

		private UbiExpression _parseKeywordStatement(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			// Skips the '@'; the word that follows is compared case-sensitively. Words used only
			// inside other statements, such as "@else" or "@case", end up in the error branch when
			// met here.
			pos.Index++;
			string word = UbiString.ParseWord(s, pos);
			if (word.Equals("if")) {
				return this._parseIfStatement(compileContext, s, pos);
			}
			if (word.Equals("return")) {
				return this._parseReturnStatement(compileContext, s, pos);
			}
			if (word.Equals("variable")) {
				return this._parseVariableDeclaration(compileContext, s, pos);
			}
			if (word.Equals("foreach")) {
				return this._parseForeachStatement(compileContext, s, pos);
			}
			if (word.Equals("select")) {
				return this._parseSelectStatement(compileContext, s, pos);
			}
			if (word.Equals("throw")) {
				return this._parseThrowStatement(compileContext, s, pos);
			}

			AddError(compileContext, UbiExpressionsStrings.BadStatementKeyword(word));
			return new UbiInvalidExpression();
		}

		private UbiExpression _parseStatement(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			// Keyword statements are handled before expression parsing; every other statement is
			// an expression at Assign precedence ending in a mandatory ";".
			if (s[pos.Index] == '@')
				return this._parseKeywordStatement(compileContext, s, pos);

			UbiExpression expression = this._parseExpression(compileContext, s, UbiOperator.PrecedenceEnum.Assign, pos);
			UbiString.ParseMandatory(s, ";", pos);
			return expression.MakeStatement();
		}

		/// <summary>
		/// Locals are checked before type names, so a local variable hides a type of the same name.
		/// The null result lets _parseTerm report "unknown variable".
		/// </summary>
		public virtual UbiExpression MakeVariableGet(UbiCompilationContext compileContext, string name) {
			if (compileContext != null) {
				UbiExpression varExpression = compileContext.Scope.LookupLocalVariable(name);
				if (varExpression != null)
					return varExpression;
			}

			UbiDomain domain = this.LookupDomain(name);
			if (domain != null)
				return new UbiTypeExpression(domain);

			return null;
		}

		/// <summary>
		/// Only a one-argument call whose name is a known domain is handled, as a conversion:
		/// "int(x)" converts x to the Int32 domain found under "int" in _domains. Any other call
		/// returns null.
		/// </summary>
		public virtual UbiExpression MakeGlobalMethodCall(UbiCompilationContext compileContext, string methodName, UbiExpression[] args) {
			if (args.Length == 1) {
				UbiDomain domain = this.LookupDomain(methodName);
				if (domain != null)
					return new UbiConversionExpression(domain, args[0]);
			}
			return null;
		}

		public virtual UbiExpression MakeMethodCall(UbiCompilationContext compileContext, UbiExpression target, string methodName, UbiExpression[] args) {
			if (target == null) {
				AddError(compileContext, UbiExpressionsStringsBase.MethodCallWithoutInstance);
				return new UbiInvalidExpression();
			}
			if (target.Domain == null)
				return null;

			Type[] argTypes = new Type[args.Length];
			for (int i = 0; i < args.Length; i++) {
				// A null argument comes from a "*" placeholder and cannot be typed, so no call is
				// built.
				if (args[i] == null)
					return null;
				if (args[i] is UbiInvalidExpression)
					return new UbiInvalidExpression();
				// A null constant has no type to match, so its slot in argTypes is null.
				argTypes[i] = args[i].IsNullConstant ? null : args[i].Domain.Type;
			}

			UbiDomain typeConstant = target.TypeConstant;
			// Calls on a type expression (static calls, constructors, builders) take a separate
			// path.
			if (typeConstant != null)
				return MakeMethodCallForTypeConstant(compileContext, target, methodName, args, typeConstant, argTypes);

			Type type = target.Domain.Type;
			MethodInfo method = UbiReflect.LookupMethod(type, methodName, argTypes);
			if (method == null)
				return null;
			// Parameterless calls that look like property getters, such as "getName()" or
			// "get_Name()", are rejected so property syntax is used. "getaway()" passes because
			// the letter after "get" is lowercase.
			if (methodName.StartsWith("get")) {
				if (args.Length == 0 && methodName.Length > "get".Length) {
					if (methodName["get".Length] == '_' || char.IsUpper(methodName["get".Length])) {
						AddError(compileContext, UbiExpressionsStrings.InvalidPropertyCall(type.FullName, methodName));
						return new UbiInvalidExpression();
					}
				}
			}

			// A return marked LikeThis gets the domain of the target and not the declared return
			// type. Read without inheritance: Mono fails on inherited return attributes (Guid.ToString).
			bool isLikeThisAttribute = method.ReturnTypeCustomAttributes.GetCustomAttributes(typeof(LikeThisAttribute), inherit: false).Length != 0;
			UbiDomain returnDomain = isLikeThisAttribute
				? target.Domain
				: this.GetDomainForType(method.ReturnType);
			return new UbiJavaMethodExpression(target, method, args, returnDomain);
		}

		/// <summary>
		/// On a type constant, "newInstance" builds a constructor call and "newBuilder" a builder.
		/// Otherwise a static method of the type is tried first, then an instance method of the
		/// target's own domain type. Null means nothing matched.
		/// </summary>
		private static UbiExpression MakeMethodCallForTypeConstant(UbiCompilationContext compileContext, UbiExpression target, string methodName, UbiExpression[] args, UbiDomain typeConstant, Type[] argTypes) {
			Type classType = typeConstant.Type;

			if (methodName.Equals("newInstance") || methodName.Equals("NewInstance")) {
				ConstructorInfo constructor = UbiReflect.GetConstructor(classType, argTypes);
				return new UbiJavaConstructorExpression(constructor, args, typeConstant);
			}
			if (methodName.Equals("newBuilder") || methodName.Equals("NewBuilder")) {
				return MakeMethodCallNewBuilder(compileContext, target, methodName, args, typeConstant, argTypes);
			}

			MethodInfo method = null;
			try {
				method = UbiReflect.LookupStaticMethod(classType, methodName, argTypes);
			} catch (UbiException ex) {
				// A lookup failure is reported and the instance-method lookup is still tried in
				// lenient mode; otherwise AddError throws.
				AddError(compileContext, ex, ex.Message);
			}
			if (method != null) {
				UbiDomain d = UbiDomain.ForType(method.ReturnType);
				return new UbiJavaMethodExpression(null, method, args, d);
			}

			method = UbiReflect.LookupMethod(target.Domain.Type, methodName, argTypes);
			if (method != null) {
				UbiDomain d = UbiDomain.ForType(method.ReturnType);
				return new UbiJavaMethodExpression(target, method, args, d);
			}
			return null;
		}

		private static UbiExpression MakeMethodCallNewBuilder(UbiCompilationContext compileContext, UbiExpression target,
				string methodName, UbiExpression[] args, UbiDomain typeConstant, Type[] argTypes) {
			// The builder method is looked up on the domain object's own runtime class, not on the
			// type it describes.
			MethodInfo method = UbiReflect.GetMethod(typeConstant.GetType(), methodName, argTypes);
			if (method == null) {
				AddError(compileContext, UbiExpressionsStringsBase.TypeDoesNotSupportNewBuilderMethod);
				return new UbiInvalidExpression();
			}

			UbiMap.Domain mapDomain = typeConstant as UbiMap.Domain;
			// For maps the result is typed with the builder domain instead of the map domain.
			if (mapDomain != null)
				typeConstant = mapDomain.BuilderDomain();

			return new UbiJavaMethodExpression(target, method, args, typeConstant);
		}

		/// <summary>
		/// Resolves "target.name". In order it tries: class properties, enum members, public
		/// fields, "Result", instance getters, then, for type targets, static fields and getters,
		/// map builders, inner types, "Builder" and table-alias properties. Null means none
		/// matched.
		/// </summary>
		public virtual UbiExpression MakePropertyGet(UbiCompilationContext compileContext, UbiExpression target, string fieldName) {
			MethodInfo method;

			if (target.Domain == null)
				return null;
			UbiDomain domain = target.Domain;
			Type c = domain.Type;
			FieldInfo field;

			// Special case for UbiTypes
			if (domain is UbiInterface || domain is UbiSerializableObject.Factory || domain is UbiBaseObject.Factory) {
				UbiClass type = (UbiClass)domain;
				// The class is frozen before its properties are read.
				type.Freeze();
				UbiProperty prop = type.GetPropertyByName(fieldName);
				if (prop != null) {
					UbiDomain propDomain = prop.Domain;
					MethodInfo getter = UbiReflect.LookupMethod(c, "get_" + fieldName, UbiReflect.EmptyTypeArray);
					if (getter != null) {
						// The property's domain and the getter's return type must be assignable in
						// at least one direction.
						if (!propDomain.Type.IsAssignableFrom(getter.ReturnType) && !getter.ReturnType.IsAssignableFrom(propDomain.Type)) {
							AddError(compileContext, UbiExpressionsStrings.TypeMismatchInInterface(propDomain.Type.FullName, getter.ReturnType.FullName));
							return new UbiInvalidExpression();
						}
						return new UbiCompositionExpression(target, prop.Expression);
					}
				}
			}

			// Special case for C# enums
			UbiCSharpEnum.Domain enumDomain = domain as UbiCSharpEnum.Domain;
			if (enumDomain != null)
				return new UbiConstantExpression(enumDomain, Enum.Parse(Nullable.GetUnderlyingType(enumDomain.Type) ?? enumDomain.Type, fieldName));

			// Look for Java fields named Xyz and for C# properties named Xyz
			string cFieldName = UbiString.Capitalize(fieldName);

			field = UbiReflect.LookupField(c, cFieldName);
			if (field != null) {
				UbiDomain fieldDomain = UbiDomain.ForType(field.FieldType);
				return new UbiJavaFieldExpression(target, fieldName, field, fieldDomain);
			}

			// "Result", in any case, yields the target itself when no field of that name was
			// found.
			if (fieldName.Equals("Result", StringComparison.InvariantCultureIgnoreCase))
				return target;

			string methodName = "get_" + cFieldName;
			Type[] argTypes = UbiReflect.EmptyTypeArray;

			method = UbiReflect.LookupMethod(c, methodName, argTypes);
			if (method != null) {
				UbiDomain methodDomain = UbiDomain.ForType(method.ReturnType);
				if (target.Domain is UbiCollection.Domain) {
					// These two getters are typed with the collection's element domain instead of
					// their declared return type.
					if (cFieldName.Equals("UniqueElement") || cFieldName.Equals("FirstElement"))
						methodDomain = ((UbiCollection.Domain)target.Domain).ElementDomain;
				}
				return new UbiJavaFieldExpression(target, fieldName, method, methodDomain);
			}

			UbiDomain typeConstant = target.TypeConstant;
			if (typeConstant != null) {
				Type type = typeConstant.Type;

				field = UbiReflect.LookupStaticField(type, fieldName);
				if (field != null) {
					// Static readonly and const fields are read once here and embedded as
					// constants; a mutable static field is refused.
					if (field.IsInitOnly || field.IsLiteral) {
						UbiDomain d = UbiDomain.ForType(field.FieldType);
						var v = UbiReflect.EvalField(null, field);
						return new UbiConstantExpression(d, v);
					}
					AddError(compileContext, UbiExpressionsStrings.CannotAccessNonFinalField(fieldName));
					return new UbiInvalidExpression();
				}

				methodName = "get_" + cFieldName;
				method = UbiReflect.LookupStaticMethod(type, methodName, argTypes);
				if (method != null) {
					UbiDomain d = UbiDomain.ForType(method.ReturnType);
					return new UbiJavaMethodExpression(null, method, UbiExpression.EmptyArray, d);
				}

				UbiMap.Domain mapDomain = typeConstant as UbiMap.Domain;
				if (mapDomain != null && fieldName.Equals("Builder")) {
					mapDomain = mapDomain.BuilderDomain();
					return new UbiTypeExpression(mapDomain);
				}

				Type innerType = UbiReflect.LookupInnerType(type, fieldName);
				if (innerType != null)
					return new UbiTypeExpression(UbiDomain.ForType(innerType));

				// "Builder" on a type without a builder yields the type expression itself.
				if (fieldName.Equals("Builder"))
					return target;

				if (target is UbiTypeExpression) {
					UbiBaseObject.Factory type2 = typeConstant as UbiBaseObject.Factory;
					if (type2 != null) {
						PropertyInfo prop = UbiReflect.LookupProperty(type, fieldName);
						if (prop != null) {
							UbiProperty property = type2.GetPropertyByName(fieldName);
							// The reflected type has the property but the class factory does not,
							// which is treated as an error.
							if (property == null)
								throw new UbiException("Unknown property " + type2.Name + "." + fieldName);
							return new SbfSqlTableAliasExpression(type2, property);
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// A value whose domain is a map is indexed as a map lookup. A type indexed by another type
		/// gives a map domain built from both, so a bracketed type after a type names a map type.
		/// Anything else is an error.
		/// </summary>
		private static UbiExpression _makeIndexed(UbiCompilationContext compileContext, UbiExpression expression, UbiExpression[] args) {
			if (args.Length != 1) {
				AddError(compileContext, UbiExpressionsStrings.BadIndexingSyntax(args.Length));
				return new UbiInvalidExpression();
			}

			UbiExpression index = args[0];
			UbiDomain exprDomain = expression.Domain;

			if (exprDomain is UbiMap.Domain) {
				var map = new UbiMapExpression(expression, index);
				return map;
			}

			UbiDomain exprTypeConstant = expression.TypeConstant;
			if (exprTypeConstant != null) {
				UbiDomain indexTypeConstant = index.TypeConstant;
				// Building a map type needs a type for the index as well; a value there is
				// rejected.
				if (indexTypeConstant == null) {
					AddError(compileContext, UbiExpressionsStrings.BadTypeExpression(index.ToString()));
					return new UbiInvalidExpression();
				}

				UbiDomain d = UbiMap.MakeDomain(indexTypeConstant, exprTypeConstant, false);
				return new UbiTypeExpression(d);
			}

			AddError(compileContext, UbiExpressionsStrings.CannotApplyIndexTo(expression.ToString()));
			return new UbiInvalidExpression();
		}

		/// <summary>
		/// The whole string must be one term: trailing non-space text is an error, and any
		/// exception becomes a "could not parse" error.
		/// </summary>
		public UbiExpression ParseTerm(UbiCompilationContext compileContext, string s) {
			try {
				UbiParsePosition pos = new UbiParsePosition(0);
				UbiExpression expression = this._parseTerm(compileContext, s, pos);
				UbiString.ParseSpaces(s, pos);
				if (pos.Index != s.Length) {
					AddError(compileContext, UbiExpressionsStrings.IncompleteParsing(_formatScriptForErrors(s.Substring(pos.Index))));
					return new UbiInvalidExpression();
				}
				return expression;
			} catch (Exception ex) {
				AddError(compileContext, ex, UbiExpressionsStrings.CouldNotParseExpression(_formatScriptForErrors(s)));
				return new UbiInvalidExpression();
			}
		}

		public UbiExpression ParseExpression(UbiCompilationContext compileContext, string s, UbiParsePosition pos) {
			// With a caller-supplied pos, parsing may stop early and the caller continues from
			// pos; with none, the whole string must be consumed.
			UbiParsePosition pos2 = pos ?? new UbiParsePosition(0);
			try {
				UbiExpression expression = this._parseExpression(compileContext, s, pos2);
				UbiString.ParseSpaces(s, pos2);
				// An invalid result has already been reported, so it is returned without a second
				// trailing-text error.
				if (expression is UbiInvalidExpression)
					return expression;

				if (pos == null && pos2.Index != s.Length) {
					AddError(compileContext, UbiExpressionsStrings.SyntaxErrorInExpression(_formatScriptForErrors(s.Substring(pos2.Index))), pos2);
					return new UbiInvalidExpression();
				}
				return expression;
			} catch (Exception ex) {
				AddError(compileContext, ex, UbiException.GetMessage(ex), pos2);
				return new UbiInvalidExpression();
			}
		}

		/// <summary>
		/// Parses a type written as an expression and returns its type constant. Parsing uses a
		/// null context so any parse error throws and is caught here.
		/// </summary>
		private UbiDomain _parseDomain(UbiCompilationContext compileContext, string str, UbiParsePosition pos) {
			UbiExpression expression;
			// x marks where the type text starts after spaces, so an error can quote just the text
			// consumed; for "  Foo Bar" with pos stopping after "Foo", the quoted value is "Foo".
			UbiParsePosition x = new UbiParsePosition(pos);
			UbiString.ParseSpaces(str, x);
			try {
				expression = this.ParseExpression(null, str, pos);
			} catch (Exception ex) {
				string value = pos == null
					? str
					: str.Substring(x.Index, pos.Index - x.Index).Trim();
				AddError(compileContext, ex, UbiExpressionsStrings.IsNotAValidType(value, _formatScriptForErrors(str)), x);
				return new UbiInvalidDomain();
			}
			UbiDomain typeConstant = null;
			if (expression != null) {
				typeConstant = expression.TypeConstant;
			}
			if (typeConstant == null) {
				string value = pos == null
					? str
					: str.Substring(x.Index, pos.Index - x.Index).Trim();
				AddError(compileContext, UbiExpressionsStrings.IsNotAValidType(value, _formatScriptForErrors(str)), pos);
				return new UbiInvalidDomain();
			}
			return typeConstant;
		}


		/// <summary>
		/// Namespaces searched by LookupType, seeded in the constructor.
		/// </summary>
		private readonly UbiArrayList _importedPackages;

		/// <summary>
		/// Name-to-domain cache: built-in keywords from _initDomains, types resolved on demand, and
		/// NullPlaceholder for names known not to resolve. Reads and writes hold the SyncRoot lock.
		/// </summary>
		private readonly UbiHashtable _domains = new UbiHashtable();


	}
}
