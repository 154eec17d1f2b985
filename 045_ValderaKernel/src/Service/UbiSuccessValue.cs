/*
 * Represents a successful service result that carries no data. Its factory describes it under the
 * name Success with no properties. NewInstance and the constructor both bind instances to the
 * shared DefaultFactory, which GetFactory returns. The static constructor of UbiServiceOperation
 * reads that factory, so it is created early.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Globalization;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;

namespace Valdera.Kernel.Service
{
	public sealed class UbiSuccessValue : UbiBaseObject
	{
		#region Implementation

		// Static Data

		public static readonly UbiBaseObject.Factory DefaultFactory = new UbiSuccessValueFactory();

		internal class UbiSuccessValueFactory : UbiBaseObject.Factory
		{
			public UbiSuccessValueFactory()
				: base("Success", typeof(UbiSuccessValue))
			{
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new UbiSuccessValue();
			}

			protected internal override bool StandsForValue
			{
				get { return true;}
			}
		}

		#endregion
		//-----------------------------------------------------------------------------------//
		#region Public

		#region Operations

		public UbiSuccessValue()
			: base(DefaultFactory)
		{
		}

		#endregion
		//-----------------------------------------------------------------------------------//
		#region Implementation of UbiBaseObject

		public UbiBaseObject.Factory GetFactory()
		{
			return DefaultFactory;
		}

		#endregion
		#endregion
		//-----------------------------------------------------------------------------------//
	}
}
