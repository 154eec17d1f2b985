/*
 * Exposes objects of type T as a LINQ queryable backed by an SbfQueryProvider. The root
 * constructors find the factory for T, build a provider, and start the expression tree as a
 * constant node holding this instance. The other constructor pairs an existing provider with a
 * given expression, so queryables built that way share that provider's settings
 * (accent-insensitive filtering, query target). Each enumeration hands the stored expression to
 * the provider to execute.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta.Linq
{
	public class SbfQueryable<T> : IOrderedQueryable<T>, IQueryable<T>, IEnumerable<T>, IEnumerable, IQueryable, IOrderedQueryable, ISbfQueryable
	{	
		#region fields
		protected SbfQueryProvider _provider;
		#endregion

		#region Constructors
		public SbfQueryable(SbfBaseMainManager mainManager)
			: this (mainManager, SbfQueryContext.QueryTargetEnum.Auto, false)
		{
		}
		
		public SbfQueryable(SbfBaseMainManager mainManager, bool useAccentInsensitive)
			: this (mainManager, SbfQueryContext.QueryTargetEnum.Auto, useAccentInsensitive)
		{
		}

		public SbfQueryable(SbfBaseMainManager mainManager, SbfQueryContext.QueryTargetEnum targetMode)
			: this (mainManager, targetMode, false)
		{
		}
		
		public SbfQueryable(SbfBaseMainManager mainManager, SbfQueryContext.QueryTargetEnum targetMode, bool useAccentInsensitive)
		{
			// The element type is checked before any factory lookup, so a type that is not
			// UbiTransactable fails at once.
			if (!typeof(UbiTransactable).IsAssignableFrom(typeof(T)))
				throw new UbiException("The generic type must be an UbiTransactable object");
			
			UbiBaseObject.Factory mainFactory;
			// The lookup first uses the simple CLR type name. If the world has no factory under
			// that name, it tries the name of the UbiClass found for the type, and only then
			// throws.
			mainFactory = mainManager.World.LookupFactory(typeof(T).Name);
			if (mainFactory == null)
			{
				UbiClass c = UbiClass.FindByType(typeof(T));
				if (c != null)
				{
					mainFactory = mainManager.World.LookupFactory(c.Name);
				}
			}
			if (mainFactory == null)
				throw new UbiException("Can't find factory for " + typeof(T).Name + " in SbfQueryable");

			// The provider is created through the virtual CreateProvider so a subclass can supply
			// its own provider type; the accent flag is then set on that provider.
			_provider = CreateProvider (mainManager, mainFactory, targetMode);
			_provider.UseAccentInsensitiveInFilter = useAccentInsensitive;
			// This constant node is the root of the expression tree; LINQ operators composed on
			// top of it nest it inside their call nodes.
			this.Expression = Expression.Constant(this);
		}

		public SbfQueryable(SbfQueryProvider provider, Expression exp)
		{
			// The expression's static type must be assignable to IQueryable<T>; an expression
			// typed IOrderedQueryable<T>, for instance, passes.
			if (!typeof(IQueryable<T>).IsAssignableFrom(exp.Type))
				throw new UbiException("Bad expression type");

			_provider = provider;
			this.Expression = exp;
		}
		#endregion

		#region accessors
		// Provider
		public IQueryProvider Provider
		{
			get { return _provider; }
		}

		public SbfBaseMainManager MainManager
		{
			get
			{
				return _provider.MainManager;
			}
		}

		public UbiBaseObject.Factory MainFactory
		{
			get
			{
				return _provider.MainFactory;
			}
		}


		// ElementType
		public Type ElementType
		{
			get { return typeof(T); }
		}

		// set by constructor
		public Expression Expression 
		{ 
			get; private set;
		}

		/// <summary>
		/// The getter and setter go straight to the provider, so a change affects every queryable
		/// that shares it.
		/// </summary>
		public bool UseAccentInsensitiveInFilter
		{
			get
			{
				return _provider.UseAccentInsensitiveInFilter;
			}
			set
			{
				_provider.UseAccentInsensitiveInFilter = value;
			}
		}

		public SbfQueryContext.QueryTargetEnum QueryTarget
		{
			get
			{
				return _provider.QueryTarget;
			}
			set
			{
				_provider.QueryTarget = value;
			}
		}

		public SbfQueryableProcessor Processor
		{
			get
			{
				return _provider.Processor;
			}
		}

		#endregion

		#region enumeration
		protected virtual SbfQueryProvider CreateProvider (SbfBaseMainManager mainManager, UbiBaseObject.Factory mainFactory, SbfQueryContext.QueryTargetEnum targetMode)
		{
			return new SbfQueryProvider(mainManager, mainFactory, targetMode);
		}
		
		/// <summary>
		/// The stored expression is executed again through the provider on each call; results are
		/// not kept between enumerations.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			IEnumerable<T> results = _provider.Execute<IEnumerable<T>>(Expression);
			return results.GetEnumerator();
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			IEnumerable<T> results = _provider.Execute<IEnumerable<T>>(Expression);
			return results.GetEnumerator();
		}
		#endregion

		#region ISbfQueryable Members

		/// <summary>
		/// The context is built by the provider from this queryable's current expression.
		/// </summary>
		public SbfQueryContext GetQueryContext()
		{
			return _provider.GetQueryContext(Expression);
		}

		#endregion
	}
}
