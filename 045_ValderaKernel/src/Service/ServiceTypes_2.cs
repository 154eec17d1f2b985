/*
 * Defines the operation base type and both sides of the XML service layer. UbiServiceProxy gives
 * each request a random, increasing seed, wraps one UbiServiceOperation in a UbiServiceRequest,
 * sends it and turns a returned UbiExceptionValue into a thrown UbiException. On the receiving
 * side, UbiServiceHandler subclasses register in a shared static table keyed by operation factory
 * type and service version, and LookupHandler finds them there. EndRegistration must come after
 * all Register calls, since it makes that table read-only.
 */
using System;
using System.Security.Cryptography;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Cryptography;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Globalization;
using Valdera.Kernel.Http;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Service
{
	#region UbiServiceOperation

	public abstract class UbiServiceOperation : UbiBaseObject
	{
		/// <summary>
		/// Reading each DefaultFactory forces the static initializers of UbiExceptionValue and
		/// UbiSuccessValue to run, so both factories exist before any operation derived from this
		/// class is used.
		/// </summary>
		static UbiServiceOperation()
		{
			UbiDomain domain;   // for initialize only

			domain = UbiExceptionValue.DefaultFactory;
			domain = UbiSuccessValue.DefaultFactory;
		}

		[Serializable]
		public enum IsolationEnum
		{
			Low = 1, Medium = 2, High = 3
		}

		#region Factory

		[Serializable]
		public abstract class Factory : UbiBaseObject.Factory
		{
		    protected internal Factory(string name, Type type) : base(name, type) { }

			protected internal override bool StandsForValue
			{
				get { return true; }
			}
		}

		#endregion

		protected internal UbiServiceOperation(UbiBaseObject.Factory factory) : base(factory) { }
	}

	#endregion
	//===================================================================================//
	#region UbiServiceProxy

	public class UbiServiceProxy
	{
		private int _seed;
		public string Version { get; set; } = "1";  // new services should be Version 1

		public UbiServiceProxy()
		{
			byte[] seedBytes = new byte[4];
			using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
				rng.GetBytes(seedBytes);
			// The AND with int.MaxValue clears the sign bit, so the seed is never negative; random
			// bytes that read as -5 become 2147483643.
			_seed	= BitConverter.ToInt32(seedBytes, 0) & int.MaxValue;
		}

		public string Url { get; set; }
		public string Login { get; set; }
		public string Password { get; set; }

		public UbiServiceRequest NewRequest()
		{
			// Each request takes the next seed, so requests from one proxy carry distinct,
			// increasing seeds, and each seed also enters that request's signature.
			return new UbiServiceRequest(this, ++_seed);
		}

		/// <summary>
		/// Sends a request that holds only op and returns the first result; a UbiExceptionValue
		/// result is rethrown locally with its message and remote traceback.
		/// </summary>
		private UbiBaseObject Invoke(UbiServiceOperation op, bool fromServer, int maxAttempts, int timeoutMillis)
		{
			UbiServiceRequest req = NewRequest();

			req.AddOperation(op);
			UbiServiceResponse resp = req.Send(fromServer, maxAttempts, timeoutMillis);

			UbiBaseObject res = (UbiBaseObject) resp.Results.FirstElement;
			UbiExceptionValue serviceException = res as UbiExceptionValue;
			if (serviceException != null)
                throw new UbiException(serviceException.Message, serviceException.Traceback);

			return res;
		}

		public UbiBaseObject InvokeFromClient(UbiServiceOperation op, bool useLongTimeout)
		{
		    // The long-timeout path uses the Payment attempt count and timeout from
		    // SbfServiceConfigContainer; the normal path uses the default pair.
		    if (useLongTimeout)
		        return Invoke(op, false, SbfServiceConfigContainer.SendAttemptsPayment, SbfServiceConfigContainer.TimeoutMillisPayment);
		    return Invoke(op, false, SbfServiceConfigContainer.SendAttempts, SbfServiceConfigContainer.TimeoutMillis);
		}

		public UbiBaseObject InvokeFromServer(UbiServiceOperation op, int maxAttempts, int timeoutMillis)
		{
			return Invoke(op, false, maxAttempts, timeoutMillis);
		}

		public UbiBaseObject InvokeFromServer(UbiServiceOperation op)
		{
			return InvokeFromServer(op, SbfServiceConfigContainer.SendAttempts, SbfServiceConfigContainer.TimeoutMillis);
		}
	}

	#endregion
	//===================================================================================//
	#region UbiServiceHandler

	public abstract class UbiServiceHandler : UbiObject
	{
		private readonly UbiServiceOperation.Factory _operationDomain;
		private readonly string _serviceVersion;
		public abstract UbiBaseObject Process(UbiServiceOperation op);

		protected internal UbiServiceHandler(UbiServiceOperation.Factory operationDomain, string serviceVersion)
		{
		    _operationDomain    = operationDomain  ;
		    _serviceVersion     = serviceVersion   ;
		}

        protected internal UbiServiceHandler(UbiServiceOperation.Factory operationDomain) 
            : this(operationDomain, "1") // new services should be version 1
        {
            
        }

		public void Register()
		{
            // The key joins the runtime type name of the factory and the version, so a factory of
            // class N.OpFactory with version "1" gives "N.OpFactory/1".
            _handlers[_operationDomain.GetType().FullName + "/" + _serviceVersion] = this;
		}

		public static UbiServiceHandler LookupHandler(UbiServiceOperation.Factory operationDomain, string serviceVersion)
		{
            // Builds the same key as Register, so a lookup matches only the exact factory class
            // and version string.
            object value = _handlers[operationDomain.GetType().FullName + "/" + serviceVersion];
            return (UbiServiceHandler)value;
		}

		// The following hook is necessary to mark the services dictionary as Read-Only at the end of the
		// main registration phase. It cannot be done within the main static RegisterAction due to construction
		// order of singletons services which causes loadup to be called by other singletons.

		public static void EndRegistration()
		{
			_handlers.SetReadOnly();
		}

		/// <summary>
		/// Shared by all handlers: Register writes to it and LookupHandler reads from it.
		/// </summary>
		private static readonly UbiHashtable _handlers = new UbiHashtable();
	}

	#endregion
	//===================================================================================//
}
