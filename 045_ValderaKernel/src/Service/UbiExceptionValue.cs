/*
 * Carries a failure back from a service call as a value holding a message and a traceback, both
 * strings. Its factory describes it under the name Exception, with properties message and
 * traceback. UbiServiceRequest.Send and UbiServiceProxy.Invoke check the first result for this
 * type and rethrow it as a UbiException. The parameterless constructor, used by NewInstance,
 * leaves both strings null.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Globalization;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;

namespace Valdera.Kernel.Service
{
	public sealed class UbiExceptionValue : UbiBaseObject
	{
		#region Implementation

		// Static Data

		public static readonly UbiBaseObject.Factory DefaultFactory = new UbiExceptionValueFactory();

		internal class UbiExceptionValueFactory : UbiBaseObject.Factory
		{
			private readonly UbiProperty _message;
			private readonly UbiProperty _traceback;

			public UbiExceptionValueFactory()
				: base("Exception", typeof(UbiExceptionValue))
			{
				_message	= new UbiProperty(this, "message", UbiString.DefaultDomain);
				_traceback	= new UbiProperty(this, "traceback", UbiString.DefaultDomain);
			}

			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new UbiExceptionValue();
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

		public UbiExceptionValue(string message, string traceback)
			: base(DefaultFactory)
		{
			// On the caller side, Message becomes the text of the UbiException and Traceback its
			// second argument.
			Message = message;
			Traceback = traceback;
		}

		public UbiExceptionValue()
			: base(DefaultFactory)
		{
		}

		#endregion
		//-----------------------------------------------------------------------------------//
		#region Properties

		public string Message { get; set; }

		public string Traceback { get; set; }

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
