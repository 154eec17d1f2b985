using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Expressions {
	#region UbiExpression
	///<summary>Base class for all expression classes</summary>
	[Serializable]	public abstract class UbiExpression : UbiObject, UbiOperationTarget{
		// *** Fields ***
		///<summary>An empty array of expressions</summary>
		public static readonly UbiExpression[] EmptyArray = new UbiExpression[0];
		/// <summary>
		/// Built on first request and not serialized, so a deserialized expression rebuilds it on
		/// next access.
		/// </summary>
		[NonSerialized] Descriptor _propertyDescriptor;
		string _expressionFormula;

		///<summary>The formula this expression was compiled from, used when recompiling.
		///</summary>
		public string ExpressionFormula{
			get{return _expressionFormula;}
			set{_expressionFormula = value;}
		}

		///<summary>get the value of the expression</summary>
		///<param name="context">the current evaluation context. May be null provided
		///that there is a current evaluation context</param>
		///<param name="thisObj">the instance of the prototype <code>this</code></param>
		/// <returns>the value of the expression. If the value is a constant use get_Constant instead.</returns>
		protected internal abstract object GetValue(Valdera.Kernel.Meta.SbfContext context, object thisObj);

		/// <summary>
		/// Flattens nested &amp;&amp; operators into a list of conjuncts, left to right, so a
		/// &amp;&amp; (b &amp;&amp; c) yields [a, b, c]; any other expression, including null, is
		/// added as a single clause.
		/// </summary>
		static void SplitIntoAndClauses(UbiExpression expressionToSplit, List<UbiExpression> andClauses){
			UbiBinaryExpression b = expressionToSplit as UbiBinaryExpression;
			if(b != null && b.Operator == UbiOperator.AndOperator){
				// && operator, split into args
				SplitIntoAndClauses(b.Arg1, andClauses);
				SplitIntoAndClauses(b.Arg2, andClauses);
			}
			else{
				andClauses.Add(expressionToSplit);
			}
		}
	
		/// <summary>
		/// Always returns a list with at least one element, since a non-&amp;&amp; input is added
		/// whole.
		/// </summary>
		internal static List<UbiExpression> SplitIntoAndClauses(UbiExpression expressionToSplit){
			List<UbiExpression> theAndClauses = new List<UbiExpression>();
			SplitIntoAndClauses(expressionToSplit, theAndClauses);
			return theAndClauses;
		}

		// *** Methods ***

		///<summary>get the domain of the expression</summary>
		public abstract UbiDomain Domain{get;}
		///<summary>get the this domain of the expression. Called ras expected when requesting the
		///property descriptor</summary>
		public abstract UbiDomain ThisDomain{get;}
		///<summary>Format the expression to a string</summary>
		///<param name="exact">it true then the format must be exact enough
		///to be reconstructed by the compiler. Otherwise a brief formula is acceptable.</param> 
		public abstract String Format(bool exact);

		///<summary>formats the expression</summary>
		public override String ToString(){
			// Uses the brief format, so the text may not be recompilable; Format(true) is needed
			// for that.
			return Format(false);
		}
		internal virtual IEnumerable<UbiExpression> GetSubExpressions(){
			// Leaf expressions have no children; composite expressions override this.
			return EmptyArray;
		}

		///<summary>set the value denoted by this expression</summary>
		///<param name="context">the current evaluation context.</param>
		///<param name="thisObj">the instance of the prototype <code>this</code></param>
		///<param name="val">the value to set</param>
		///<remarks>It is an error to call SetValue if the expression is not an lvalue</remarks>
		protected internal virtual void SetValue(SbfContext context, Object thisObj, Object val, bool isInitialAssign){
			// Default overload drops isInitialAssign; subclasses that care about first assignment
			// override this one.
			SetValue(context, thisObj, val);
		}

		///<summary>set the value denoted by this expression</summary>
		///<param name="context">the current evaluation context.</param>
		///<param name="thisObj">the instance of the prototype <code>this</code></param>
		///<param name="val">the value to set</param>
		///<remarks>It is an error to call SetValue if the expression is not an lvalue</remarks>
		protected internal virtual void SetValue(SbfContext context, Object thisObj, Object val){
			throw new UbiException("invalid call to assign: " + GetType().FullName);
		}
		///<summary>get the value denoted by this expression</summary>
		///<param name="thisObj">the instance of the prototype <code>this</code></param>
		public object GetValue(object thisObj){
			// A null context relies on an evaluation context already being current, as the
			// abstract GetValue requires.
			return GetValue((SbfContext) null, thisObj);
		}
		
		///<summary>sets the value denoted by the expression</summary>
		public void SetValue(object thisObj, object val){
			// A fresh evaluation context is created for each call.
			SetValue(new UbiEvaluationContext(), thisObj, val);
		}
		
		///<summary>sets the value denoted by the expression</summary>
		public void SetValue(UbiEvaluationContext evalContext, object thisObj, object val){
			// The context made from evalContext is disposed as soon as the assignment finishes.
			using(SbfContext context = SbfContext.FromExpressionContext(evalContext)){
				SetValue(context, thisObj, val);
			}
		}
		///<summary>sets the value denoted by the expression</summary>
		public void SetValue(UbiEvaluationContext evalContext, object thisObj, object val, bool isInitialAssign){
			// Passes isInitialAssign on to the four-argument protected SetValue.
			using(SbfContext context = SbfContext.FromExpressionContext(evalContext)){
				SetValue(context, thisObj, val, isInitialAssign);
			}
		}
		
		///<summary>gets value denoted by the expression</summary>
		public object GetValue(UbiEvaluationContext evalContext, object thisObj){
			using(SbfContext context = SbfContext.FromExpressionContext(evalContext)){
				return GetValue(context, thisObj);
			}
		}

		#region Constructors
		///<summary>default constructor</summary>
		protected internal UbiExpression(){}
		#endregion

		#region Constant
		///<summary>Is this a expression a null constant?</summary>
		protected internal virtual bool IsNullConstant{
			get{return false;}
		}
		///<summary>get the constant value of the expression.</summary>
		public virtual object ConstantValue{
			get{return null;}
		}

		///<summary>constructs an expression statement</summary>
		public virtual UbiExpression MakeStatement(){
			throw new UbiException("invalid statement: " + this);
		}
		#endregion

		#region TypeConstant
		///<summary>gets type constant corresponding to this expression or null</summary>
		public virtual UbiDomain TypeConstant{
			get{
				// Only expressions whose domain type is a UbiDomain are evaluated, with a null
				// this object, to obtain the type; all others give null.
				if(typeof(UbiDomain).IsAssignableFrom(Domain.Type)){
					using(SbfContext context = SbfContext.FromLazyScopeEvaluator()){
						return (UbiDomain) GetValue(context, null);
					}
				}
				return null;
			}
		}
		#endregion


		#region type checking methods
		///<summary>utility method used to format a list expressions</summary>
		///<param name="args">the list of expression</param>
		///<param name="exact">if true the format must be exact</param>
		///<param name="beg">the start string</param>
		///<param name="sep">the separator</param>
		///<param name="end">the end string</param>
		///<returns>a formated string</returns>
		protected internal static String FormatArray(UbiExpression[] args,
				bool exact, String beg = "(", String sep = ", ", String end = ")")
		{
			// A null array formats as an empty string, without the begin and end strings.
			if(args == null){
				return "";
			}
			String[] argStrings = new String[args.Length];
			for(int i = 0; i < argStrings.Length; ++i){
				// Null entries are shown as "*" rather than failing, so partially built argument
				// lists can still be formatted.
				argStrings[i] = (args[i] == null) ? "*" : args[i].Format(exact);
			}
			return UbiArray.Format(argStrings, beg, sep, end);
		}

		///<summary>evaluates the expression as a boolean predicate</summary>
		public bool EvalPredicate(SbfQueryContext queryContext, object thisObj){
			// Compares the domain by reference with the default boolean domain, so other boolean
			// domain instances are rejected.
			if(Domain != UbiBoolean.DefaultDomain){
				throw UbiCore.InternalError("Invalid predicate: " + this);
			}
			// Any failure during evaluation or unboxing is wrapped with the predicate text,
			// including UbiExceptions thrown by GetValue.
			try{
				object result = GetValue(queryContext.Context, thisObj);
				return UbiBoolean.Unbox(result);
			}
			catch(Exception e){
				throw new UbiException(e, "error while evalutating predicate: " + this);
			}
		}

		///<summary>converts the expression to SQL</summary>
		public virtual string ToSql(SbfSqlEvaluator sqlEvaluator){
			throw new UbiException("cannot convert to SQL: " + this + " class=" + GetType().FullName);
		}

		#region private methods
		static UbiException NonBooleanType(UbiExpression arg){
			return UbiCore.InternalError("Non boolean expression: " + arg);
		}
		static UbiException NonNumericType(UbiExpression arg){
			return UbiCore.InternalError("Non numeric expression: " + arg);
		}
		#endregion

		///<summary>checks that the type of the expression in compatible with Boolean
		///</summary>
		protected internal static void CheckBoolean(UbiExpression arg, byte type){
			// Only type code 5 is accepted as boolean; CheckBoolean(arg) applies the same rule to
			// the expression's own domain.
			if(type != 5)
				throw NonBooleanType(arg);
		}
		///<summary>checks that the type of the expression in compatible with Boolean
		///</summary>
		protected internal static void CheckBoolean(UbiExpression arg){
			if(arg.Domain.TypeCode != 5)
				throw NonBooleanType(arg);
		}
		///<summary>checks that the type is numeric</summary>
		protected internal static void CheckNumeric(UbiExpression arg, byte type){
			// Type codes 6, 7 and 8 are the only ones accepted as numeric.
			switch(type){
				case 6:
				case 7:
				case 8:
					break;
				default:
					throw NonNumericType(arg);
			}
		}
		#endregion

		///<summary>
		///determines if the expression is assignable, or in other words if it is an lvalue
		///</summary>
		public virtual bool IsAssignable{
			get{return false;}
		}

		///<summary>gets the context expression</summary>
		public virtual UbiExpression ParentContext{
			get{return null;}
		}

		///<summary>formats the expression into an indented string</summary>
		///<param name="indent">The indentation</param>
		public string DebugString(int indent){
			return GetType().FullName + ": " + this;
		}

		///<summary>check if the expression completes abruptly in any way
		///such of the form expr; with expr any expression that does
		///not call any methods and no new</summary>
		///<returns>True if completes abruptly</returns>
		public virtual bool CheckAbruptCompletion(){
			return false;
		}

		///<summary>group expressions list type sensitive operations</summary>
		///<returns>true if the operation should continue on sub expressions</returns>
		public virtual bool PropagateOperation(UbiOperation operation, UbiOperationParameter parameter){
			return true;
		}

		///<summary>call utility method from within PropagateOperation methods</summary>
		///<returns>true if the operation should continue on sub expressions</returns>
		protected internal static bool ArrayPropagate(UbiExpression[] expressions,
				UbiOperation operation, UbiOperationParameter parameter)
		{
			// A null array has nothing to visit, so the operation continues.
			if(expressions == null){
				return true;
			}
			for(int i = 0; i < expressions.Length; ++i){
				// Stops at the first sub-expression whose ApplyTo returns false and reports false
				// so callers stop too.
				if(! operation.ApplyTo(expressions[i], parameter)) {
					return false;
				}
			}
			return true;
		}
		#region PropertyDescriptor
		///<summary>gets a property descriptor</summary> 
		public PropertyDescriptor PropertyDescriptor{
			get{
				// Cached for the life of the expression; the descriptor name is the ToString text
				// at creation time, so later changes to the formula text are not reflected.
				if(_propertyDescriptor == null){
					_propertyDescriptor = new Descriptor(this);
				}
				return _propertyDescriptor;
			}
		}

		///<summary>property descriptor class for the expression</summary>
		public sealed class Descriptor : PropertyDescriptor {
			static readonly Attribute[] _emptyAttributes = new Attribute[0];
			internal Descriptor(UbiExpression expression) : base(expression.ToString(), _emptyAttributes){
				Expression = expression;
			}

			///<summary>gets the expression</summary>
			public UbiExpression Expression{get;}

			///<summary>gets the this domain</summary>
			public override Type ComponentType{
				get{
					UbiDomain domain = Expression.ThisDomain;
					// A null this domain gives a null component type.
					return (domain == null) ? null : domain.Type;
				}
			}
			///<summary>
			///returns true if the expression is not an lvalue
			///</summary>
			public override bool IsReadOnly{
				// Only assignable expressions are writable through data binding.
				get{return ! Expression.IsAssignable;}
			}
			///<summary>gets the type of the property</summary>
			public override Type PropertyType{
				get{return Expression.Domain.Type;}
			}
			///<summary>
			///always returns false
			///</summary>
			public override bool CanResetValue(object component){
				return false;
			}
			///<summary>evaluates the expression</summary>
			public override object GetValue(object component){
				// Uses a lazy scope context because data binding calls this without supplying one.
				using(SbfContext context = SbfContext.FromLazyScopeEvaluator()){
					return Expression.GetValue(context, component);
				}
			}
			///<summary>
			///sets the expression to the default value of it's domain
			///</summary>
			public override void ResetValue(object component){
				// Resetting assigns the domain default value with a null context, even though
				// CanResetValue reports false.
				Expression.SetValue((SbfContext) null, component, Expression.Domain.DefaultValue);
			}
			///<summary>sets the value using the expression</summary>
			public override void SetValue(object component, object val){
				Expression.SetValue((SbfContext) null, component, val);
			}
			///<summary>
			///always returns true, any value can be serialized
			///</summary>
			public override bool ShouldSerializeValue(object component){
				return true;
			}
		}//end class UbiExpression.Descriptor
		#endregion


		#region Expresssion editors


		#region AddEditConstraints
		///<summary>adds constraints to an instance to avoid bad assignments</summary>
		public virtual void AddEditConstraints(UbiEvaluationContext evalContext, object thisObj, string bindingName, UbiValidateConstraints constraints){
		}
		#endregion


		#region Recompile
		///<summary>if the expression is recompilable then recompile the expression and return the result
		///otherwise return this</summary>
		public virtual UbiExpression Recompile(UbiCompilationContext compileContext){
			// Expressions without a stored formula cannot be rebuilt from source and are returned
			// unchanged.
			if(_expressionFormula == null){
				return this;
			}
			else{
				UbiExpression result = compileContext.Compile(_expressionFormula);
				// Carries the formula onto the new result so it can itself be recompiled again
				// later.
				result.ExpressionFormula = _expressionFormula;
				return result;
			}
		}
		#endregion

						
		#endregion
	}//end abstract class UbiExpression
	#endregion
}
