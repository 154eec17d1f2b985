/*
 * Defines the model for cache-object view records, which carry a mandatory string Key and a
 * mandatory 32-bit Count. It ties these records to typed lists and to the ICacheObjectView
 * registration key. Unlike the Sbf models, it derives from the serializable-object factory rather
 * than the transactable model. It cannot build instances: both CreateObject overloads end in an
 * exception unless a subclass overrides the two-argument one.
 */
using System;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Globalization;
using Valdera.Kernel.DateTime;
using Sage.Components.Tenant.Model.Main;

namespace Sage.Components.Tenant.Model.Application
{
	public abstract class CacheObjectViewModel : SbfTenantSerializableObject.Factory
	{
		public readonly UbiProperty KeyProperty;
		public readonly UbiProperty CountProperty;
		protected CacheObjectViewModel(string name, System.Type type) : base(name, type)
		{
			// Key of object in cache
			KeyProperty = new UbiProperty(this, "Key", UbiString.Domain.Make(0, UbiString.Domain.CmpEnum.CmpDefault, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);

			// occurrences in cache
			CountProperty = new UbiProperty(this, "Count", UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);
			ConstructorUserCode();
		}

		public UbiList<ICacheObjectView> NewCollection()
		{
			return (UbiList<ICacheObjectView>)(base.NewCollection());
		}
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ICacheObjectView>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			return "Sage.Components.Tenant.Model.Application.ICacheObjectView";
		}
		public override UbiSerializableObject CreateObject(object parent)
		{
			return CreateObject(parent, null);
		}
		/// <summary>
		/// This overload always throws UbiException. The one-argument overload passes a null
		/// manager into it, so that overload throws as well.
		/// </summary>
		public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
		{
			throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
		}
		private void ConstructorUserCode()
		{
		}
	}
}
