/*
 * Translates LINQ expression trees into the kernel's Ubi expression model and returns null
 * whenever a node cannot be translated. CreateExpression dispatches on the node kind to the
 * Create* methods, which call back into it for their operands. Any node left untranslated is
 * computed locally through Eval and the private EvaluateExpression overloads, using reflection,
 * and its value becomes a typed constant. Member chains rooted at the lambda parameter become
 * property getters on the main factory or on a joined factory, while chains rooted elsewhere are
 * evaluated as captured values. CreatePredicateExpression splits top-level AndAlso conjuncts so
 * that untranslatable ones can be dropped and reported.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Reflection;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Meta.Linq {
	public class SbfQueryableConverter : ISbfQueryableFilterConverter {
		#region Constructors
		/// <summary>
		/// Shared instance, created on the first read of Instance under double-checked locking on
		/// the type object. The class has no instance fields, so one instance can serve every
		/// caller.
		/// </summary>
		private static SbfQueryableConverter _instance = null;
		//----------------------------------------------------------------------

		public static SbfQueryableConverter Instance  {
			get { //----
				if(_instance == null) {
					lock(typeof(SbfQueryableConverter)) {
						if(_instance == null) {
							_instance = new SbfQueryableConverter();
						}
					}
				}
				return _instance;
			}
		}
		#endregion

		/// <summary>
		/// Walks the member chain from the outermost access inward, so names are collected last to
		/// first: x.Owner.Name gives [Name, Owner] and ends at parameter x. Returns null when the
		/// root's factory or a property cannot be resolved, or when the final domain is not valid.
		/// </summary>
		public virtual UbiExpression CreateMemberExpression(MemberExpression exp, UbiBaseObject.Factory mainFactory) {
			List<string> aPropNames = new List<string>();
			aPropNames.Add(exp.Member.Name);

			// --- Récupération et vérification des noms de propriétés
			Type type = exp.Type;
			while((exp.Expression is MemberExpression)) {
				exp = (MemberExpression)exp.Expression;
				aPropNames.Add(exp.Member.Name);
			}

			// --- Vérification que l'on arrive à l'objet principal
			if(exp.Expression is ParameterExpression) {
				// --- Autrement dit : on manipule les champs d'un objet SBF
				UbiBaseObject.Factory aFactory = mainFactory;
				// A parameter whose type name matches neither the main factory's name nor its
				// type's name is treated as a join. Its interfaces are scanned from last to first
				// for one derived from UbiTransactable (but not UbiTransactable itself) whose name
				// is a registered factory, and the first match is used.
				if(((ParameterExpression)(exp.Expression)).Type.Name != mainFactory.Name && ((ParameterExpression)(exp.Expression)).Type.Name != mainFactory.Type.Name) {
					// --- On construit une jointure : il faut vérifier que le type du paramètre est bien un des type d'un des type d'une
					// --- association du main factory
					aFactory = null;

					// --- Approche basée sur les naming conventions du type dev
					Type[] aTypes = ((ParameterExpression)(exp.Expression)).Type.GetInterfaces();
					for(int i = aTypes.Length - 1; i >= 0; i--) {
						if(typeof(UbiTransactable) != aTypes[i] && typeof(UbiTransactable).IsAssignableFrom(aTypes[i])) {
							aFactory = mainFactory.WorldObject.LookupFactory(aTypes[i].Name);
							if(aFactory != null) {
								break;
							}
						}
					}
					// With no matching factory the join cannot be expressed, so the whole member
					// is untranslatable.
					if(aFactory == null) {
						return null;
					}
				}
				// A single name is a direct property of the factory, and its expression is used as
				// is if its domain is valid.
				if(aPropNames.Count == 1) {
					UbiProperty aProp = GetProperty(aPropNames[0], aFactory);
					if(aProp == null || !IsValidDomain(aProp.Domain))
						return null;
					return aProp.Expression;
				}

				// For a chain, the innermost name (last in the list) is resolved on the factory,
				// and each outer name is applied as a property get on the previous getter. For
				// example, [Name, Owner] resolves Owner and then gets Name from it.
				UbiProperty aLeftProp = GetProperty(aPropNames[aPropNames.Count - 1], aFactory);
				if(aLeftProp == null)
					return null;

				UbiExpression aGetter = aLeftProp.Expression;
				UbiExpressionCompiler aCompiler = aFactory.ExpressionCompiler;
				UbiCompilationContext aContext = new UbiCompilationContext();
				for(int i = aPropNames.Count - 1; i > 0; i--) {
					aGetter = aCompiler.MakePropertyGet(aContext, aGetter, aPropNames[i - 1]);
				}
				if(!this.IsValidDomain(aGetter.Domain))
					return null;
				return aGetter;
			} else {
				// A chain not rooted at the parameter, such as a captured variable or a static
				// member, is evaluated now and turned into a constant of the outer member's type.
				object left = null;
				if(!EvaluateExpression(exp, aPropNames, mainFactory, out left))
					return null;
				return CreateConstanteExpression(type, left, mainFactory);
			}
		}
		//----------------------------------------------------------------------
		/// <summary>Traduit un opérateur seaq en opérateur sbf</summary>
		/// <param name="expType">type de l'opérateur Seaq à traduire</param>
		/// <returns>l'opérateur sbf</returns>
		public UbiOperator GetOperator(ExpressionType expType) {
			// Only logical, comparison and Not node types are mapped. Anything else, arithmetic
			// included, yields null, which callers treat as untranslatable.
			if(ExpressionType.OrElse == expType)
				return UbiOperator.OrOperator;
			if(ExpressionType.AndAlso == expType)
				return UbiOperator.AndOperator;
			if(ExpressionType.Equal == expType)
				return UbiOperator.EqualOperator;
			if(ExpressionType.NotEqual == expType)
				return UbiOperator.NotEqualOperator;
			if(ExpressionType.GreaterThan == expType)
				return UbiOperator.GreaterThanOperator;
			if(ExpressionType.GreaterThanOrEqual == expType)
				return UbiOperator.GreaterOrEqualOperator;
			if(ExpressionType.LessThan == expType)
				return UbiOperator.LessThanOperator;
			if(ExpressionType.LessThanOrEqual == expType)
				return UbiOperator.LessOrEqualOperator;
			if(ExpressionType.Not == expType)
				return UbiOperator.NotOperator;
			if(ExpressionType.NotEqual == expType)
				return UbiOperator.NotEqualOperator;

			return null;
		}
		//----------------------------------------------------------------------
		public UbiConstantExpression CreateConstantExpression(ConstantExpression constExp, UbiBaseObject.Factory mainFactory) {
			return CreateConstanteExpression(constExp.Type, constExp.Value, mainFactory);
		}
		//----------------------------------------------------------------------
		private UbiExpression CreatePredicateExpression(Expression node, UbiBaseObject.Factory mainFactory) {
			// Translates a single condition and keeps it only if its domain is boolean.
			if(node == null)
				return null;

			UbiExpression aPredicateExp = CreateExpression(node, mainFactory);
			if(aPredicateExp == null)
				return null;
			if(!IsPredicate(aPredicateExp))
				return null;

			// A bare boolean value, such as a bool property, is wrapped as value == true, so every
			// kept predicate is a comparison, a method call or a where expression.
			if((aPredicateExp is UbiBinaryExpression) == false
					&& (aPredicateExp is UbiJavaMethodExpression) == false
					&& (aPredicateExp is SbfWhereExpression) == false)
				aPredicateExp = new UbiBinaryExpression(UbiOperator.EqualOperator, aPredicateExp, new UbiConstantExpression(UbiBoolean.DefaultDomain, true));

			return aPredicateExp;
		}
		//----------------------------------------------------------------------
		private void SplitExpressions(List<Expression> exprs, Expression node) {
			// Flattens nested AndAlso nodes into the list in left-to-right order, so a && (b && c)
			// yields [a, b, c]. OrElse and all other nodes are kept whole.
			if(node.NodeType == ExpressionType.AndAlso) {
				BinaryExpression aBinExpr = (BinaryExpression)node;
				// --- Split if needed
				SplitExpressions(exprs, aBinExpr.Left);
				SplitExpressions(exprs, aBinExpr.Right);
				return;
			}
			exprs.Add(node);
		}
		//----------------------------------------------------------------------
		public virtual UbiExpression CreatePredicateExpression(Expression node, UbiBaseObject.Factory mainFactory, out bool allTranslate) {
			// Each conjunct is translated on its own. Failures are skipped and flagged through
			// allTranslate, and the rest are joined again with And, so the result can filter less
			// than the source and callers must check the flag. A null node returns null with the
			// flag still true; if no conjunct translates, the result is null and the flag is
			// false.
			allTranslate = true;
			if(node == null)
				return null;

			// --- Split root "és" into different Next where condition
			List<Expression> aExps = new List<Expression>();
			SplitExpressions(aExps, node);

			UbiExpression aNewPred = null;
			foreach(Expression aExpr in aExps) {
				UbiExpression aPredicate = CreatePredicateExpression(aExpr, mainFactory);
				if(aPredicate == null)
					allTranslate = false;
				else {
					aNewPred = aNewPred == null ? aPredicate : new UbiBinaryExpression(UbiOperator.AndOperator, aNewPred, aPredicate);
				}
			}
			return aNewPred;
		}
		//----------------------------------------------------------------------
		/// <summary>Evalue une sous expression (utilisé pour évaluer à la compilation de la requettes une sous partie de la requette)</summary>
		/// <param name="exp">l'expression à évaluer</param>
		/// <param name="result">le résultat de l'évaluation</param>
		/// <returns>true si l'expression a bien pu être évalué</returns>
		public virtual bool Eval(Expression exp, UbiBaseObject.Factory mainFactory, out object result) {
			// Only unary, method-call, constant, new, member and invocation nodes can be
			// evaluated. Any other kind, binary included, returns false with a null result.
			UnaryExpression aUnaryExp = exp as UnaryExpression;
			result = null;

			if(aUnaryExp != null)
				return EvaluateExpression(aUnaryExp, mainFactory, out result);

			MethodCallExpression aMethExp = exp as MethodCallExpression;
			if(aMethExp != null)
				return EvaluateExpression(aMethExp, mainFactory, out result);

			ConstantExpression aConstExp = exp as ConstantExpression;
			if(aConstExp != null)
				return EvaluateExpression(aConstExp, mainFactory, out result);

			NewExpression aNewExp = exp as NewExpression;
			if(aNewExp != null)
				return EvaluateExpression(aNewExp, mainFactory, out result);

			MemberExpression aMemberExp = exp as MemberExpression;
			if(aMemberExp != null)
				return EvaluateExpression(aMemberExp, mainFactory, out result);

			InvocationExpression aInvoke = exp as InvocationExpression;
			if(aInvoke != null)
				return EvaluateExpression(aInvoke, mainFactory, out result);

			return false;
		}
		//----------------------------------------------------------------------
		public UbiConstantExpression CreateNewValue(NewExpression exp, UbiBaseObject.Factory mainFactory) {
			// The constructor call runs locally, and the resulting object becomes a constant typed
			// by its runtime type through Expression.Constant.
			object aValue = null;
			if(!EvaluateExpression(exp, mainFactory, out aValue))
				return null;

			return CreateConstantExpression(Expression.Constant(aValue), mainFactory);
		}
		//----------------------------------------------------------------------
		public UbiExpression CreateConditionExpression(ConditionalExpression exp, UbiBaseObject.Factory mainFactory) {
			// Only a conditional whose true branch is the constant null is handled: it collapses
			// to its false branch, and the test is never examined. Every other conditional returns
			// null.
			ConstantExpression aTrue = exp.IfTrue as ConstantExpression;
			if(aTrue != null
					&& aTrue.Value == null) {
				// --- IF (toto == null) THEN t = true ELSE t = toto
				//     devient t = toto
				return CreateExpression(exp.IfFalse, mainFactory);
			}
			return null;
		}
		//----------------------------------------------------------------------
		/// <summary>Traduit une expression Seaq en expression SBF</summary>
		/// <param name="node">l'expression à traduire</param>
		/// <returns>l'expression sbf</returns>
		public virtual UbiExpression CreateExpression(Expression node, UbiBaseObject.Factory mainFactory) {
			// Dispatches on the node's runtime class. A null from the matching translator, or an
			// unhandled kind such as a parameter or a lambda, falls through to local evaluation
			// below.
			UbiExpression aExpr = null;
			if(node == null)
				return null;

			ConditionalExpression aCondExp = node as ConditionalExpression;
			if(aCondExp != null) {
				aExpr = CreateConditionExpression(aCondExp, mainFactory);
			} else {
				NewExpression aNewValueExp = node as NewExpression;
				if(aNewValueExp != null) {
					aExpr = CreateNewValue(aNewValueExp, mainFactory);
				} else {
					BinaryExpression aBinExp = node as BinaryExpression;
					if(aBinExp != null) {
						aExpr = CreateBinaryExpression(aBinExp, mainFactory);
					} else {
						UnaryExpression aUnaryExp = node as UnaryExpression;
						if(aUnaryExp != null) {
							aExpr = CreateUnaryExpression(aUnaryExp, mainFactory);
						} else {
							MethodCallExpression aMethExp = node as MethodCallExpression;
							if(aMethExp != null) {
								aExpr = CreateMethodExpression(aMethExp, mainFactory);
							} else {
								MemberExpression aMemberExp = node as MemberExpression;
								if(aMemberExp != null) {
									aExpr = CreateMemberExpression(aMemberExp, mainFactory);
								} else {
									ConstantExpression aConstExp = node as ConstantExpression;
									if(aConstExp != null) {
										aExpr = CreateConstantExpression(aConstExp, mainFactory);
									}
								}
							}

						}
					}
				}
			}
			// A subtree that cannot be translated but can be computed now, such as a call on a
			// captured object, becomes a constant of the node's static type. If evaluation also
			// fails, the result stays null.
			if(aExpr == null) {
				object aValue = null;
				if(Eval(node, mainFactory, out aValue)) {
					aExpr = CreateConstanteExpression(node.Type, aValue, mainFactory);
				}
			}
			return aExpr;
		}
		//----------------------------------------------------------------------
		public UbiExpression CreateMethodExpression(MethodCallExpression exp, UbiBaseObject.Factory mainFactory) {
			// The call's return type must map to a domain; otherwise the call cannot be
			// translated.
			UbiDomain aDomain = GetDomain(exp.Type, mainFactory);
			if(aDomain == null)
				return null;

			int aSkipArg = 0;
			Expression aCallee = exp.Object;
			// Any with a lambda becomes a where expression, with the source and the lambda body
			// translated separately against the same main factory. The body's parameter is of
			// another type, so CreateMemberExpression resolves it as a join. Any without a
			// predicate is rejected.
			if(exp.Method.Name == "Any") {
				if(exp.Arguments.Count != 2 || !(exp.Arguments[1] is LambdaExpression))
					return null;

				UbiExpression left = CreateExpression(exp.Arguments[0], mainFactory);
				Expression anExp = ((LambdaExpression)exp.Arguments[1]).Body;
				UbiExpression target = CreateExpression(anExp, mainFactory);
				if(target == null || left == null)
					return null;
				return new SbfWhereExpression(left, target);
			}

			// Static calls are accepted only as extension methods, whose first argument is the
			// receiver. Any other static method returns null.
			if(exp.Object == null) {
				bool anIsExtMeth = exp.Method.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), true);
				if(anIsExtMeth) {
					aSkipArg = 1;
					aCallee = exp.Arguments[0];
				} else
					return null;
			}
			UbiExpression callee = CreateExpression(aCallee, mainFactory);
			if(callee == null)
				return null;

			// The remaining arguments are translated in order, and a single untranslatable
			// argument rejects the whole call.
			UbiExpression[] args = new UbiExpression[exp.Arguments.Count - aSkipArg];
			for(int i = aSkipArg; i < exp.Arguments.Count; i++) {
				args[i - aSkipArg] = CreateExpression(exp.Arguments[i], mainFactory);
				if(args[i - aSkipArg] == null)
					return null;
			}

			return new UbiJavaMethodExpression(callee, exp.Method, args, aDomain);
		}
		//----------------------------------------------------------------------
		public UbiExpression CreateUnaryExpression(UnaryExpression exp, UbiBaseObject.Factory mainFactory) {
			// Conversions are transparent: the operand is translated with no cast node, so
			// (int)x.Status keeps the property's own domain for CreateBinaryExpression to match
			// against.
			if(exp.NodeType == ExpressionType.Convert) {
				return CreateExpression(exp.Operand, mainFactory);
			}

			UbiExpression anOperand = CreateExpression(exp.Operand, mainFactory);
			// Only Not has a unary mapping, so kinds such as Negate get a null operator and fail
			// here.
			UbiOperator anOp = GetOperator(exp.NodeType);
			if(anOp == null || anOperand == null)
				return null;
			return new UbiUnaryExpression(anOp, anOperand);
		}
		//----------------------------------------------------------------------
		protected bool IsPredicate(UbiExpression exp) {
			// Tests only the CLR type of the domain against bool, not the shape of the expression.
			return exp.Domain.Type == typeof(bool);
		}
		//----------------------------------------------------------------------
		protected bool IsTrueValue(UbiExpression exp) {
			// True only for a constant node whose value is the boxed boolean true.
			if(exp is UbiConstantExpression && exp.ConstantValue is bool && (bool)exp.ConstantValue == true)
				return true;
			return false;
		}
		//----------------------------------------------------------------------
		public UbiExpression CreateBinaryExpression(BinaryExpression exp, UbiBaseObject.Factory mainFactory) {
			// An operator outside GetOperator's map, such as Add, makes the node untranslatable
			// here, though CreateExpression may still evaluate it locally.
			UbiOperator anOp = GetOperator(exp.NodeType);
			if(anOp == null)
				return null;

			UbiExpression aLeft, aRight;
			// And/Or operands must themselves be predicates, so bare booleans get the == true
			// wrapping. Operands of other operators are translated as plain values.
			if(IsConnector(anOp)) {
				aLeft = CreatePredicateExpression(exp.Left, mainFactory);
				aRight = CreatePredicateExpression(exp.Right, mainFactory);
			} else {
				aLeft = CreateExpression(exp.Left, mainFactory);
				aRight = CreateExpression(exp.Right, mainFactory);
			}

			if(aLeft == null || aRight == null)
				return null;

			// When one side has a C# enum domain and the other is a constant, the constant is
			// converted into that enum domain. This often matters after a Convert was stripped and
			// left an underlying integer.
			Valdera.Kernel.Domains.UbiCSharpEnum.Domain aEnumDomain = aLeft.Domain as Valdera.Kernel.Domains.UbiCSharpEnum.Domain;
			if(aEnumDomain != null) {
				if(aRight is UbiConstantExpression) {
					aRight = GetEnumConstantValue(aEnumDomain, ((UbiConstantExpression)aRight).ConstantValue);
				}
			} else {
				if(aRight.Domain is Valdera.Kernel.Domains.UbiCSharpEnum.Domain && aLeft is UbiConstantExpression) {
					aLeft = GetEnumConstantValue((Valdera.Kernel.Domains.UbiCSharpEnum.Domain)aRight.Domain, ((UbiConstantExpression)aLeft).ConstantValue);
				}
			}

			// When the operator's code is 1, the left side is a predicate and the right side is
			// the constant true, the comparison is dropped and the left side is returned on its
			// own.
			if(IsPredicate(aLeft) && anOp.Code == 1
					&& IsTrueValue(aRight))
				return aLeft;

			// When the two sides' type codes differ, a constant side is converted into the other
			// side's domain, with the right side tried first. If neither side is constant, both
			// are kept as they are.
			if(aLeft.Domain.TypeCode != aRight.Domain.TypeCode) {
				if(aRight is UbiConstantExpression) {
					object aValue = aLeft.Domain.ConvertValue(aRight.ConstantValue);
					aRight = new UbiConstantExpression(aLeft.Domain, aValue);
				} else if(aLeft is UbiConstantExpression) {
					object aValue = aRight.Domain.ConvertValue(aLeft.ConstantValue);
					aLeft = new UbiConstantExpression(aRight.Domain, aValue);
				}
			}

			return new UbiBinaryExpression(anOp, aLeft, aRight);
		}
		//----------------------------------------------------------------------
		protected bool Eval(IList<Expression> exps, int pos, UbiBaseObject.Factory mainFactory, out object[] args) {
			// Evaluates exps from pos to the end into args. A pos equal to Count gives an empty
			// array, a larger pos fails, and any element that cannot be evaluated fails the whole
			// list with args set to null.
			if(pos > exps.Count) {
				args = null;
				return false;
			}

			args = new object[exps.Count - pos];
			for(int i = pos; i < exps.Count; i++) {
				object param;
				if(!Eval(exps[i], mainFactory, out param)) {
					args = null;
					return false;
				}
				args[i - pos] = param;
			}
			return true;
		}
		//----------------------------------------------------------------------
		public virtual UbiProperty GetProperty(string name, UbiBaseObject.Factory factory) {
			// Falls back to the name without a trailing Obj, so OwnerObj resolves to a property
			// named Owner when OwnerObj itself is not found.
			UbiProperty anUbiProp = factory.GetPropertyByName(name);
			if(anUbiProp == null && name.EndsWith("Obj"))
				anUbiProp = factory.GetPropertyByName(name.Substring(0, name.Length - 3));
			return anUbiProp;
		}
		//----------------------------------------------------------------------
		protected UbiConstantExpression GetEnumConstantValue(Valdera.Kernel.Domains.UbiCSharpEnum.Domain enumDomain, object v) {
			object aValue = enumDomain.ConvertValue(v);
			return new UbiConstantExpression(enumDomain, aValue);
		}
		//----------------------------------------------------------------------
		protected bool IsValidDomain(UbiDomain domain) {
			// Enum domains are accepted without a lookup; all other domains must be registered
			// under their key.
			return domain.Type.IsEnum || UbiDomain.Lookup(domain.RegistrationKey) != null;
		}
		//----------------------------------------------------------------------
		protected UbiDomain GetDomain(Type type, UbiBaseObject.Factory mainFactory) {
			// Tries, in order, a registered domain for the type, then DateTime mapped to the
			// timestamp domain, then enums (nullable or not) wrapped in a new C# enum domain. For
			// a nullable type it then looks up the underlying type's domain again under its key
			// plus "?". Anything else returns null.
			UbiDomain aDomain = UbiDomain.Lookup(type);
			if(aDomain != null)
				return aDomain;

			if(type == typeof(System.DateTime)) {
				aDomain = UbiTimestamp.DefaultDomain;
				return aDomain;
			}

			bool isnullable = false;
			if(type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>)) {
				isnullable = true;
				type = type.GetGenericArguments()[0];
			}

			if(type.IsEnum)
				return new Valdera.Kernel.Domains.UbiCSharpEnum.Domain(type, isnullable);

			if(isnullable) {
				aDomain = UbiDomain.Lookup(type);
				if(aDomain != null)
					return UbiDomain.Lookup(aDomain.RegistrationKey + "?");
			}
			return null;
		}
		//----------------------------------------------------------------------
		protected UbiConstantExpression CreateConstanteExpression(Type type, object value, UbiBaseObject.Factory mainFactory) {
			// A null value becomes an object-domain constant whatever the requested type.
			// Otherwise the value is converted into the domain resolved for the type, and an
			// unresolved type yields null.
			if(value == null)
				return new UbiConstantExpression(UbiDomain.ForType(typeof(object)), null);

			UbiDomain aDomain = GetDomain(type, mainFactory);
			if(aDomain == null)
				return null;

			return new UbiConstantExpression(aDomain, aDomain.ConvertValue(value));
		}
		//----------------------------------------------------------------------
		private bool EvaluateExpression(InvocationExpression call, UbiBaseObject.Factory mainFactory, out object result) {
			// Arguments are evaluated before the invoked expression, and the call succeeds only if
			// that expression evaluates to a delegate.
			result = null;

			object[] args = null;
			if(!Eval(call.Arguments, 0, mainFactory, out args))
				return false;

			if(!Eval(call.Expression, mainFactory, out result))
				return false;
			if(result is System.Delegate) {
				// Invokes the delegate together with its own target, so closures and instance
				// methods can be run this way.
				result = ((System.Delegate)result).DynamicInvoke(args);
				return true;
			}
			return false;
		}
		//----------------------------------------------------------------------
		private bool EvaluateExpression(MemberExpression exp, IList<string> propNames, UbiBaseObject.Factory mainFactory, out object result) {
			// propNames holds the chain from outer to inner, so it is replayed from the last index
			// down. Each name is read first as a property and then as a field, public or not,
			// instance or static. A name found as neither leaves the value unchanged.
			result = null;

			if(exp.Expression != null) {
				// --- Accès à une propriété sur une expression
				if(!Eval(exp.Expression, mainFactory, out result)) {
					return false;
				}

				for(int i = propNames.Count - 1; i >= 0; i--) {
					PropertyInfo aPropInfo = result.GetType().GetProperty(propNames[i], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
					if(aPropInfo != null) {
						result = aPropInfo.GetValue(result, null);
						continue;
					}
					FieldInfo aField = result.GetType().GetField(propNames[i], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
					if(aField != null)
						result = aField.GetValue(result);
				}
				return true;
			}

			// A member with no target expression is static, so it is read with a null instance.
			// Only properties and fields are supported.
			if(exp.Member.MemberType == MemberTypes.Property) {
				PropertyInfo aPropInfo = (PropertyInfo)exp.Member;
				result = aPropInfo.GetValue(null, null);
				return true;
			}
			if(exp.Member.MemberType == MemberTypes.Field) {
				FieldInfo aField = (FieldInfo)exp.Member;
				result = aField.GetValue(null);
				return true;
			}
			return false;
		}
		//----------------------------------------------------------------------
		private bool EvaluateExpression(MemberExpression exp, UbiBaseObject.Factory mainFactory, out object result) {
			// Collects the chain names the same way CreateMemberExpression does, then evaluates
			// from the innermost member's target.
			List<string> aPropNames = new List<string>();
			aPropNames.Add(exp.Member.Name);
			while((exp.Expression is MemberExpression)) {
				exp = (MemberExpression)exp.Expression;
				aPropNames.Add(exp.Member.Name);
			}
			return EvaluateExpression(exp, aPropNames, mainFactory, out result);
		}
		//----------------------------------------------------------------------
		private bool EvaluateExpression(NewExpression newExp, UbiBaseObject.Factory mainFactory, out object result) {
			// The constructor runs locally with the evaluated arguments, so any side effects
			// happen at translation time.
			result = null;
			object[] args = null;

			if(!Eval(newExp.Arguments, 0, mainFactory, out args))
				return false;

			result = newExp.Constructor.Invoke(args);
			return true;
		}
		//----------------------------------------------------------------------
		private bool EvaluateExpression(UnaryExpression unary, UbiBaseObject.Factory mainFactory, out object result) {
			// Convert evaluates to its operand with no real conversion. Not negates the operand
			// through Convert.ToBoolean, and any other unary kind fails.
			result = null;

			if(unary.NodeType == ExpressionType.Convert) {
				return Eval(unary.Operand, mainFactory, out result);
			}

			if(!Eval(unary.Operand, mainFactory, out result))
				return false;

			UbiOperator anOp = GetOperator(unary.NodeType);
			if(!IsUnaryOperator(anOp))
				return false;

			if(anOp == UbiOperator.NotOperator) {
				result = !Convert.ToBoolean(result);
				return true;
			}

			return false;
		}
		//----------------------------------------------------------------------
		private bool EvaluateExpression(ConstantExpression exp, UbiBaseObject.Factory mainFactory, out object result) {
			result = exp.Value;
			return true;
		}
		//----------------------------------------------------------------------
		private bool EvaluateExpression(MethodCallExpression call, UbiBaseObject.Factory mainFactory, out object result) {
			// Extension methods are static, so Eval starts at 0 and the receiver travels as the
			// first argument with a null target. Only instance methods evaluate a separate callee
			// from call.Object.
			result = null;
			object[] args = null;
			int aSkipArg = 0;
			Expression aCallee = call.Object;
			bool anIsExtMeth = call.Method.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), true);
			if(anIsExtMeth) {
				aSkipArg = 1;
				aCallee = call.Arguments[0];
			}

			if(!Eval(call.Arguments, call.Method.IsStatic ? 0 : aSkipArg, mainFactory, out args))
				return false;

			object callee = null;
			if(!call.Method.IsStatic && !Eval(aCallee, mainFactory, out callee))
				return false;

			result = call.Method.Invoke(callee, args);
			return true;
		}
		//----------------------------------------------------------------------
		private bool IsConnector(UbiOperator op) {
			// Only Or and And count as connectors whose operands must be predicates.
			return op == UbiOperator.OrOperator || op == UbiOperator.AndOperator;
		}
		//----------------------------------------------------------------------
		private bool IsUnaryOperator(UbiOperator op) {
			return op == UbiOperator.NotOperator;
		}
		//----------------------------------------------------------------------
	}
}
