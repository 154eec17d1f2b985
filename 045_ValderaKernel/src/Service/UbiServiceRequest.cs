/*
 * Builds one XML service call, sends it over HTTP with retries and parses the reply.
 * UbiServiceProxy.NewRequest creates the request with a seed, and AddOperation collects
 * operations. Send turns them once into a signed ServiceRequest document, posts it to the proxy's
 * Url for up to the allowed number of attempts and converts the root of the reply into a
 * UbiServiceResponse. Operations must be added before Send, because the document is built when
 * Send starts.
 */
using System;
using System.Threading;
using System.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Cryptography;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Globalization;
using Valdera.Kernel.Http;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Service
{
	#region UbiServiceRequest

	public class UbiServiceRequest : UbiObject
	{
		private readonly UbiServiceProxy _client;
		private readonly UbiArrayList _operations;
		private readonly int _seed;

		internal UbiServiceRequest(UbiServiceProxy client, int seed)
		{
			_client = client;
			_operations	= new UbiArrayList();
			_seed = seed;
		}

		public void AddOperation(UbiServiceOperation op)
		{
			_operations.Add(op);
		}

		private XmlDocument GenRequestDoc()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("ServiceRequest");
			doc.AppendChild(root);
			root.SetAttribute("login", _client.Login);
            // The stamp is taken once and used both as an attribute and inside the signature, so
            // the two always match.
            string stamp = new UbiTimestamp().ToCanonicalString();
			root.SetAttribute("stamp", stamp);
			root.SetAttribute("seed", _seed.ToString());
			root.SetAttribute("site", "admin");
			UbiLocale locale = UbiCurrentThread.Locale;

			if (locale != null)
				root.SetAttribute("locale", locale.CompatibilityName);
			// The signature is the MD5 hex of "admin", login, password, seed and stamp joined
			// together; for login u, password p, seed 42 and stamp S the hashed text is
			// "adminup42S", and the password itself is not written as an attribute.
			string passwordky	= "admin" + _client.Login + _client.Password + _seed + stamp;
			string signature	= UbiMD5.HexEncode(passwordky);
			root.SetAttribute("signature", signature);
			root.SetAttribute("version", _client.Version);

			// Operations become child elements in the order they were added.
			for (int i = 0; i < _operations.Count; i++)
			{
				UbiServiceOperation op	= (UbiServiceOperation)_operations[i];
				XmlElement opElt		= op.ToXmlElement(doc);
				root.AppendChild(opElt);
			}
			return doc;
		}

		private static UbiServiceResponse GenResponseFromDoc(XmlDocument doc)
		{
			UbiCollection.Domain results	= UbiCollection.MakeDomain(UbiBaseObject.AbstractFactory);
			XmlElement rootElt	= doc.DocumentElement;

            if (rootElt == null)
                throw new UbiException("empty XML response!");

			// Parses the root element as a collection of UbiBaseObject values; callers treat its
			// first element as the result.
			UbiCollection val	= (UbiCollection)results.CreateFromXmlElement(null, null, rootElt);
		    return new UbiServiceResponse(val);
		}

		public UbiServiceResponse Send(bool fromServer, int maxAttempts, int timeoutMillis)
		{
			// The document is built once, so every retry resends the same stamp, seed and
			// signature.
			XmlDocument request		= GenRequestDoc();
		    XmlDocument response	= null;
		    UbiServiceResponse res	= null;
		    int i = 0;
		    bool goodResponse = false;

		    while (i < maxAttempts && !goodResponse)
		    {
		        var starttime = new UbiTimestamp().Millis;
		        try
		        {
		            response = UbiXmlHttp.RequestXml(_client.Url, request, timeoutMillis);
		            res = GenResponseFromDoc(response);
		        }
		        catch(Exception e)
		        {
		            // Exceptions from the transport or from parsing are retried; only the last
		            // attempt's exception reaches the caller, and earlier ones are logged.
		            if (i == maxAttempts - 1)
		                throw;

                    UbiLog.Warning("RequestXml Failed (" + i + ")", UbiException.GetFullMessage(e));
		        }
                
		        if (res != null)
		        {
		            if (res.Results != null && res.Results.FirstElement is UbiBaseObject)
		            {
		                var val = (UbiBaseObject) res.Results.FirstElement;
		                var serviceException = val as UbiExceptionValue;
		                // A remote exception ends the loop at once with a UbiException instead of
		                // being retried.
		                if (serviceException == null)
		                    goodResponse = true;
		                else
		                    throw new UbiException("RequestXml Failed because of remote exception (" + i + ") " + serviceException.Message, serviceException.Traceback);
		            }
		            else
		            {
		                // An empty collection, or a first element that is not a UbiBaseObject,
		                // still counts as a good response.
		                goodResponse = true;
		            }
		        }

		        if (!goodResponse)
		        {
		            i++ ;
                    // Pads a failed attempt until timeoutMillis has passed since it started, in
                    // one-second steps: with 5000 ms and a failure after 1200 ms it sleeps four
                    // times and resumes at about 5200 ms.
                    while (new UbiTimestamp().Millis - starttime < timeoutMillis) // enforce TIMEOUT !
                    {
                        Thread.Sleep(1000);
                    }
                }
		    }

		    // Null only when maxAttempts is zero or less, since the loop then never runs.
		    return res;
		}

        public UbiServiceResponse SendFromClient()
		{
            // Uses the default attempt count and timeout from SbfServiceConfigContainer.
            return Send(false, SbfServiceConfigContainer.SendAttempts, SbfServiceConfigContainer.TimeoutMillis); 
		}

        public UbiServiceResponse SendFromServer()
        {
            return Send(true, SbfServiceConfigContainer.SendAttempts, SbfServiceConfigContainer.TimeoutMillis);
        }
	}

	#endregion
	//===================================================================================//
}
