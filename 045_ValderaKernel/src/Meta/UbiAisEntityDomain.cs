/*
 * Exposes a UbiInterface as a shared entity domain backed by a UbiSharedMeta model. Instance
 * lookups, counts and enumerations go through the model's identity manager. Property reads and
 * writes cast the shared wrappers back to UbiAisProperty and UbiAisInstance and convert values
 * through each property's own domain wrapper. Every collection getter builds a new wrapper on each
 * call.
 */
using System.Collections;

using Sage.Shared.MetaModel;
using Valdera.Kernel.Expressions;


namespace Valdera.Kernel.Meta
{
	public class UbiAisEntityDomain : UbiAisDomain, IMetaEntityDomain, IMetaDomain, IMetaNamed
	{
		private readonly UbiSharedMeta _metaModel;

		public UbiInterface Interface
		{
			get;
		}

		public UbiAisEntityDomain(UbiSharedMeta metaModel, UbiInterface interf)
			: base(interf)
		{
			_metaModel = metaModel;
			Interface = interf;
		}

		/// <summary>
		/// Entity values cross the boundary as UbiAisInstance wrappers around the transactable
		/// instead of SQL values; null stays null in both directions.
		/// </summary>
		internal override object WrapValue(object val)
		{
			if (val != null)
			{
				return new UbiAisInstance((UbiTransactable)val);
			}
			return null;
		}

		internal override object UnwrapValue(object val)
		{
			if (val != null)
			{
				return ((UbiAisInstance)val).Transactable;
			}
			return null;
		}

		private static IMetaInstance WrapInstance(UbiTransactable transactable)
		{
			if (transactable != null)
			{
				return new UbiAisInstance(transactable);
			}
			return null;
		}

		public IMetaModel Model
		{
			get
			{
				return _metaModel;
			}
		}

		public bool IsAbstract
		{
			get
			{
				return Interface.IsAbstract;
			}
		}

		public ICollection DerivedEntityDomains
		{
			get
			{
				return new UbiAisEntityDomainCollection(_metaModel, Interface.Subclasses);
			}
		}

		public ICollection IdentityProperties
		{
			get
			{
				return new UbiAisPropertyCollection(_metaModel, Interface.IdentityProperties);
			}
		}

		public ICollection Properties
		{
			get
			{
				// Only non-restricted properties are listed, while LookupProperty searches the
				// whole interface through GetPropertyByName.
				return new UbiAisPropertyCollection(_metaModel, Interface.NonRestrictedProperties);
			}
		}

		/// <summary>
		/// Returns null when the interface has no property of that name; FindProperty below wraps
		/// whatever FindPropertyByName returns without that check.
		/// </summary>
		public IMetaProperty LookupProperty(string name)
		{
			UbiProperty prop = Interface.GetPropertyByName(name);
			if (prop != null)
			{
				return new UbiAisProperty(_metaModel, prop);
			}
			return null;
		}

		public IMetaProperty FindProperty(string name)
		{
			return new UbiAisProperty(_metaModel, Interface.FindPropertyByName(name));
		}

		public IMetaInstance GetInstance(string identityValue)
		{
			return WrapInstance(_metaModel.IdentityManager.GetIdentity(Interface, identityValue));
		}

		public bool InstanceExists(string identityValue)
		{
			return _metaModel.IdentityManager.IdentityExists(Interface, identityValue);
		}

		/// <summary>
		/// The instance must be a UbiAisInstance; the test asks whether this interface is
		/// assignable from the instance's factory class.
		/// </summary>
		public bool AcceptsInstance(IMetaInstance instance)
		{
			return Interface.IsAssignableFrom(((UbiAisInstance)instance).Transactable.GetFactory());
		}

		public int InstanceCount
		{
			get
			{
				return _metaModel.IdentityManager.GetIdentityCount(Interface);
			}
		}

		public IMetaIdentityEnumerator GetAllIdentities()
		{
			return new UbiAisIdentityEnumerator(_metaModel.IdentityManager.GetIdentityEnumerator(Interface));
		}

		public IMetaIdentityEnumerator GetIdentities(string suchThat, string sortedBy, string distinctOn, bool interactive)
		{
			return new UbiAisIdentityEnumerator(_metaModel.IdentityManager.GetIdentityEnumerator(Interface, suchThat, sortedBy, distinctOn, interactive));
		}

		public IMetaIdentityEnumerator GetIdentities(string startKey, int max)
		{
			// Passes null for the final argument of the identity manager's paged enumerator.
			return new UbiAisIdentityEnumerator(_metaModel.IdentityManager.GetIdentityEnumerator(Interface, startKey, max, null));
		}

		public string GetIdentityDescription(string identityValue)
		{
			return _metaModel.IdentityManager.GetIdentityDescription(Interface, identityValue);
		}

		public object GetPropertyValue(IMetaInstance instance, IMetaProperty property)
		{
			// Reads the raw value from the transactable, then wraps it with the property's own
			// domain, so the result takes the shared form that domain defines.
			UbiProperty ubiProperty = ((UbiAisProperty)property).Property;
			object obj = ubiProperty.GetInstanceValue(((UbiAisInstance)instance).Transactable);
			obj = ((UbiAisDomain)property.Domain).WrapValue(obj);
			return obj;
		}

		public void SetPropertyValue(IMetaInstance instance, IMetaProperty property, object val)
		{
			// Unwraps through the property's domain before writing, the reverse of
			// GetPropertyValue.
			val = ((UbiAisDomain)property.Domain).UnwrapValue(val);
			((UbiAisProperty)property).Property.SetInstanceValue(((UbiAisInstance)instance).Transactable, val);
		}

		public IMetaTransaction CreateTransaction()
		{
			return new UbiAisTransaction(_metaModel);
		}

		public void DeleteIdentity(string identityValue)
		{
			// The instance is found before the transaction opens. Delete runs inside it, and
			// Commit is reached only if Delete does not throw; the using block then disposes the
			// transaction.
			IMetaInstance metaInstance = MetaHelper.FindInstance(this, identityValue);
			using (IMetaTransaction metaTransaction = CreateTransaction())
			{
				((UbiAisInstance)metaInstance).Transactable.Delete();
				metaTransaction.Commit();
			}
		}

		public IMetaCompilationContext CreateCompilationContext()
		{
			return new UbiAisCompilationContext(new UbiCompilationContext());
		}

		public IMetaEvaluationContext CreateEvaluationContext()
		{
			return new UbiAisEvaluationContext(new UbiEvaluationContext());
		}

		public IMetaExpression CompileExpression(IMetaCompilationContext compilationContext, string str)
		{
			// A null compilation context unwraps to null; any other context must be a
			// UbiAisCompilationContext, such as one from CreateCompilationContext.
			UbiExpression expr = Interface.ExpressionCompiler.ParseExpression(UbiSharedMeta.UnwrapCompilationContext(compilationContext), str, null);
			return new UbiAisExpression(_metaModel, expr);
		}
	}
}
