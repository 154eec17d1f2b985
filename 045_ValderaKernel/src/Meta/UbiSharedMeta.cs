/*
 * Serves as the shared meta model over a UbiBaseWorld, turning kernel interfaces, domains and
 * properties into the shared wrapper types and back. Entity domains created here keep a reference
 * to this object so they can later reach its identity manager and model. Logging goes to the
 * supplied IMetaLogger or, with the two-argument constructor, to UbiLog through a private adapter.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;

using UbiEnum = Valdera.Kernel.Core.UbiEnum;

using Sage.Shared.MetaModel;


namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Share ubiquis biz logic compatible with AIS facade.
	/// </summary>
	public class UbiSharedMeta : IMetaModel
	{
		#region Properties

		/// <summary>
		/// The world in which interface names are looked up.
		/// </summary>
		public UbiBaseWorld Model
		{
			get;
		}
		public IUbiIdentityManager IdentityManager
		{
			get;
		}

		/// <summary>
		/// Get meta logger.
		/// </summary>
		internal IMetaLogger Logger
		{
			get;
		}

		#endregion Properties

		#region ctor

		/// <summary>
		/// Constructor entry for an external uses.
		/// With a specific strategy.
		/// </summary>
		/// <param name="identityManager"></param>
		/// <param name="model"></param>
		/// <param name="logger"></param>
		public UbiSharedMeta(IUbiIdentityManager identityManager, UbiBaseWorld model, IMetaLogger logger)
		{
			IdentityManager = identityManager;
			Model = model;
			Logger = logger;
		}

		/// <summary>
		/// Constructor entry for an external uses.
		/// With an innerLogger.
		/// </summary>
		/// <param name="identityManager"></param>
		/// <param name="model"></param>
		public UbiSharedMeta(IUbiIdentityManager identityManager, UbiBaseWorld model)
		{
			IdentityManager = identityManager;
			Model = model;
			Logger = new InnerLogger();
		}

		#endregion ctor

		#region inner

		/// <summary>
		/// Forwards each IMetaLogger call to the matching UbiLog method unchanged.
		/// </summary>
		private class InnerLogger : IMetaLogger
		{
			public void LogError(string evt, string detail)
			{
				UbiLog.Error(evt, detail);
			}

			public void LogWarning(string evt, string detail)
			{
				UbiLog.Warning(evt, detail);
			}

			public void LogException(Exception ex)
			{
				UbiLog.Exception(ex);
			}

			public void LogInfo(string evt, string detail)
			{
				UbiLog.Info(evt, detail);
			}
		}

		#endregion inner

		#region public methodes interlernes

		public IMetaDomain LookupDomain(Type type)
		{
			// Always yields a plain UbiAisDomain, even where MapDomain would choose an entity,
			// enum or collection wrapper for the same domain.
			return new UbiAisDomain(UbiDomain.ForType(type));
		}

		public IMetaEntityDomain LookupEntityDomain(string name)
		{
			// Returns null for an unknown name; otherwise each call builds a new wrapper instead
			// of reusing one.
			UbiInterface ubiInterface = Model.LookupInterface(name);
			if (ubiInterface == null)
			{
				return null;
			}
			return new UbiAisEntityDomain(this, ubiInterface);
		}

		public UbiInterface LookupInterface(string name)
		{
			return Model.LookupInterface(name);
		}

		public static UbiOperator GetOperator(MetaFilterConfiguration.OpEnum opEnum)
		{
			// Only the five comparison operators are mapped; any other filter operator throws
			// UbiException naming the value.
			switch (opEnum)
			{
				case MetaFilterConfiguration.OpEnum.EqualTo:
					return UbiOperator.EqualOperator;

				case MetaFilterConfiguration.OpEnum.GreaterThan:
					return UbiOperator.GreaterThanOperator;

				case MetaFilterConfiguration.OpEnum.GreaterThanOrEqual:
					return UbiOperator.GreaterOrEqualOperator;

				case MetaFilterConfiguration.OpEnum.LessThan:
					return UbiOperator.LessThanOperator;

				case MetaFilterConfiguration.OpEnum.LessThanOrEqual:
					return UbiOperator.LessOrEqualOperator;

				default:
					throw new UbiException("bad opertor: " + opEnum.ToString());
			}
		}

		#endregion public methodes interlernes

		#region mapping type built

		internal IMetaDomain MapDomain(UbiDomain domain)
		{
			// Checks run from most specific to most general: interface, enum domain, collection
			// domain, then the plain wrapper for anything else, so an interface never falls
			// through to UbiAisDomain.
			UbiInterface ubiInterface = domain as UbiInterface;
			if (ubiInterface != null)
			{
				return new UbiAisEntityDomain(this, ubiInterface);
			}
			UbiEnum.Domain domain2 = domain as UbiEnum.Domain;
			if (domain2 != null)
			{
				return new UbiAisEnumDomain(this, domain2);
			}
			UbiCollection.Domain domain3 = domain as UbiCollection.Domain;
			if (domain3 != null)
			{
				return new UbiAisCollectionDomain(this, domain3);
			}
			return new UbiAisDomain(domain);
		}

		public IMetaEntityDomain MapInterface(UbiInterface interf)
		{
			if (interf != null)
			{
				return new UbiAisEntityDomain(this, interf);
			}
			return null;
		}

		/// <summary>
		/// Accepts null, but any non-null argument must be a UbiAisEntityDomain or the cast throws
		/// InvalidCastException.
		/// </summary>
		public static UbiInterface UnwrapInterface(IMetaEntityDomain entityDomain)
		{
			if (entityDomain != null)
			{
				return ((UbiAisEntityDomain)entityDomain).Interface;
			}
			return null;
		}

		/// <summary>
		/// Same rule: null passes through as null, and any other context must be a
		/// UbiAisCompilationContext.
		/// </summary>
		internal static UbiCompilationContext UnwrapCompilationContext(IMetaCompilationContext compilationContext)
		{
			if (compilationContext != null)
			{
				return ((UbiAisCompilationContext)compilationContext).CompilationContext;
			}
			return null;
		}

		/// <summary>
		/// Wraps without a null check, unlike MapInterface.
		/// </summary>
		public IMetaProperty MapProperty(UbiProperty property)
		{
			return new UbiAisProperty(this, property);
		}

		public IMetaEnumDomain MapEnumDomain(UbiEnum.Domain domain)
		{
			return new UbiAisEnumDomain(this, domain);
		}

		#endregion mapping type built

		#region mapping type primitive

		/// <summary>
		/// Static helpers that need no model instance: a CLR type maps to its kernel domain, and a
		/// value converts with that domain's ConvertValue.
		/// </summary>
		public static UbiDomain MapAisTypeToDomain(Type type)
		{
			return UbiDomain.ForType(type);
		}

		public static object MapAisValueToUbiValue(UbiDomain domain, object aisValue)
		{
			return domain.ConvertValue(aisValue);
		}

		#endregion mapping type primitive
	}
}
