/*
 * Wraps a single bool as a service value object. Its nested factory describes the type under the
 * name BooleanValue, with one property, booleanValue, in the UbiBoolean domain, and creates empty
 * instances through NewInstance. Both constructors bind each instance to the shared
 * DefaultFactory, which GetFactory also returns.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Cryptography;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Globalization;
using Valdera.Kernel.Http;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;

namespace Valdera.Kernel.Service
{
	public sealed class UbiBooleanValue : UbiBaseObject
	{
		#region Implementation

		// Static Data

		public static readonly UbiBaseObject.Factory DefaultFactory = new UbiBooleanValueFactory();

		// Operations

		internal class UbiBooleanValueFactory : UbiBaseObject.Factory
		{
			private readonly UbiProperty _booleanValue;

			public UbiBooleanValueFactory()
				: base("BooleanValue", typeof(UbiBooleanValue))
			{
				// Passes this factory as the owner of the property definition; the field only
				// keeps a reference to it.
				_booleanValue    = new UbiProperty(this, "booleanValue", UbiBoolean.DefaultDomain);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				// The new instance holds false, the default for bool, until its value is set.
				return new UbiBooleanValue();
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

		public UbiBooleanValue(bool booleanValue)
			: base(DefaultFactory)
		{
			BoolValue = booleanValue;
		}

		public UbiBooleanValue()
			: base(DefaultFactory)
		{
		}

		#endregion
		//-----------------------------------------------------------------------------------//
		#region Properties

		public bool BoolValue { get; set; }

		/// <summary>
		/// Alias of BoolValue; it reads and writes the same auto-property.
		/// </summary>
		public bool BooleanValue
		{
			get { return BoolValue; }
			set { BoolValue = value; }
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
