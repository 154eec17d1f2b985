/*
 * Resolves names during compilation, first against members of an optional this domain, then
 * against registered global variables and the compilation context, and finally through the base
 * compiler. Both constructors fill the support domains for the date and timestamp types and then
 * freeze them. Global domains can be registered until EndImportedPackage makes that table
 * read-only. The Try methods return null on failure, while the overrides turn null into a
 * UbiException that names the missing symbol.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Expressions
{
	public class UbiJavaExpressionCompiler : UbiExpressionCompiler
	{
		private readonly UbiDomain _thisDomain;

		public UbiJavaExpressionCompiler ()
		{
			_supportDomains ["Valdera.Kernel.DateTime.UbiDate"] = UbiDate.DefaultDomain;
			_supportDomains ["Valdera.Kernel.DateTime.UbiTimestamp"] = UbiTimestamp.DefaultDomain;
			_supportDomains.SetReadOnly ();
		}

		public UbiJavaExpressionCompiler (UbiDomain thisDomain)
		{
			_supportDomains ["Valdera.Kernel.DateTime.UbiDate"] = UbiDate.DefaultDomain;
			_supportDomains ["Valdera.Kernel.DateTime.UbiTimestamp"] = UbiTimestamp.DefaultDomain;
			_supportDomains.SetReadOnly ();
			_thisDomain = thisDomain;
		}

		public void RegisterGlobalDomain (string name, Type type)
		{
			_globalObjects [name] = new UbiGlobalVariableExpression (name, UbiDomain.ForType (type));
		}

		private UbiGlobalVariableExpression GetGlobalVariableExpression (string name)
		{
			return (UbiGlobalVariableExpression) _globalObjects [name];
		}

		/// <summary>
		/// The error message mentions the this domain only when the compiler was given one.
		/// </summary>
		public override UbiExpression MakeGlobalMethodCall (UbiCompilationContext compileContext, string name, UbiExpression[] args)
		{
			UbiExpression methodCall = TryMakeGlobalMethodCall (compileContext, name, args);
			if (methodCall != null)
				return methodCall;
			if (_thisDomain != null)
				throw new UbiException (name + " is neither a type name, nor a public method of " + _thisDomain.Name );
			throw new UbiException (name + " is not a valid type name");
		}

		public UbiExpression TryMakeGlobalMethodCall (UbiCompilationContext compileContext, string name, UbiExpression[] args)
		{
			// A name is first tried as a method on an implicit this expression, so members of the
			// this domain take precedence over global methods of the same name.
			if (_thisDomain != null)
			{
				UbiExpression thisExpr = new UbiThisExpression (_thisDomain);
				UbiExpression methodCall = MakeMethodCall (compileContext, thisExpr, name, args);
				if (methodCall != null)
					return methodCall;
			}
			return base.MakeGlobalMethodCall (compileContext, name, args);
		}

		public override UbiExpression MakeVariableGet (UbiCompilationContext compileContext, string name)
		{
			UbiExpression variableExpr = TryMakeVariableGet (compileContext, name, true);
			if (variableExpr != null)
				return variableExpr;
			throw new UbiException (name + " is undefined in this context");
		}

		/// <summary>
		/// Lookup order: a property of the this domain, then ResolveName when shouldDoResolveName
		/// is set, then the base compiler. A resolved name that is not an expression is passed
		/// over.
		/// </summary>
		public UbiExpression TryMakeVariableGet (UbiCompilationContext compileContext, string name, bool shouldDoResolveName)
		{
			if (_thisDomain != null)
			{
				UbiExpression thisExpr = new UbiThisExpression (_thisDomain);
				UbiExpression getExpression = MakePropertyGet (compileContext, thisExpr, name);
				if (getExpression != null)
					return getExpression;
			}
			if (shouldDoResolveName)
			{
				object resolvedName = ResolveName (compileContext, name);
				if (resolvedName is UbiExpression variableExpr)
					return variableExpr;
			}
			UbiExpression result = base.MakeVariableGet (compileContext, name);
			if (result != null)
				return result;
			return null;
		}

		public object ResolveName (UbiCompilationContext compileContext, string name)
		{
			// Globals added through RegisterGlobalDomain are found before names known to the
			// compilation context.
			UbiGlobalVariableExpression global = GetGlobalVariableExpression (name);
			if (global != null)
				return global;
			if (compileContext != null)
				return compileContext.ResolveName (name);
			return null;
		}

		public void Clean() 
		{
			_globalObjects = null;
			_supportDomains = null;
		}

		public override void EndImportedPackage ()
		{
			base.EndImportedPackage ();
			// Freezes the global table once the imported package ends.
			_globalObjects.SetReadOnly ();
		}

		private UbiHashtable _globalObjects = new UbiHashtable ();
		private UbiHashtable _supportDomains = new UbiHashtable ();
	}
}
