/*
 * Implements the LINQ IQueryProvider contract: query-building calls wrap each expression tree in
 * an SbfQueryable bound back to this provider, while execution and query-context conversion are
 * both handed to the held processor. The manager, factory, target mode and processor are set at
 * construction, and the shorter constructors default to Auto mode and the shared processor
 * instance.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta.Linq {
	public class SbfQueryProvider : IQueryProvider {
		public SbfQueryProvider(SbfBaseMainManager mainManager, UbiBaseObject.Factory mainFactory)
			: this(mainManager, mainFactory, SbfQueryContext.QueryTargetEnum.Auto) {
		}

		public SbfQueryProvider(SbfBaseMainManager mainManager, UbiBaseObject.Factory mainFactory, SbfQueryContext.QueryTargetEnum targetMode)
			: this(mainManager, mainFactory, targetMode, SbfQueryableProcessor.Instance) {
		}

		public SbfQueryProvider(SbfBaseMainManager mainManager, UbiBaseObject.Factory mainFactory, SbfQueryContext.QueryTargetEnum targetMode, SbfQueryableProcessor processor) {
			this.MainManager = mainManager;
			this.MainFactory = mainFactory;
			this.QueryTarget = targetMode;
			this.Processor = processor;
		}
		public SbfBaseMainManager MainManager { get; protected set; }
		public UbiBaseObject.Factory MainFactory { get; protected set; }
		public SbfQueryableProcessor Processor { get; protected set; }
		public SbfQueryContext.QueryTargetEnum QueryTarget { get; set; }

		public ISbfQueryableTracking Tracking { get; set; }
		public bool UseAccentInsensitiveInFilter { get; set; }

		#region IQueryProvider Members

		public IQueryable<TElement> CreateQuery<TElement>(Expression expression) {
			return new SbfQueryable<TElement>(this, expression);
		}

		public IQueryable CreateQuery(Expression expression) {
			// The element type is taken from the expression's own type. When the reflected
			// constructor throws, the reflection wrapper is stripped so the caller sees the
			// constructor's own exception.
			Type elementType = SbfQueryableProcessor.GetElementType(expression.Type);
			try {
				return (IQueryable)Activator.CreateInstance(typeof(SbfQueryable<>).MakeGenericType(elementType), new object[] { this, expression });
			} catch(System.Reflection.TargetInvocationException e) {
				throw e.InnerException;
			}
		}
		public TResult Execute<TResult>(Expression expression) {
			// Casts the untyped result, so a processor result that is not assignable to TResult
			// throws InvalidCastException here.
			return (TResult)Execute(expression);
		}

		public object Execute(Expression expression) {
			return Processor.Eval(expression);
		}

		public SbfQueryContext GetQueryContext(Expression expression) {
			return Processor.ConvertToQueryContext(expression);
		}

		#endregion
	}
}
