/*
 * Sends authenticated GET requests to the PAS API to request and read CRM results. Each call
 * creates a WebClient carrying the bearer token, customer code and PAS flow headers set by the
 * owning OAuthHelper, appends a sub-path to the environment's PAS URL and converts the JSON reply.
 * Overloads without a customer code use the manager's current one. Failures are logged and yield
 * the type's default.
 */
using Sage.EdiPostFront.ComModels;
using Sage.EdiPostFront.ComModels.Pas.PasRequest;
using Sage.EdiPostFront.ComModels.Pas.PasResultCrm;
using Sage.EdiPostFront.Core;
using Sage.EdiPostFront.PasModel.PasResultCrm;
using Sage.EdiPostFront.PasModels.PasRequest;
using System;
using System.Net;
using System.Text;
using TypeFlux = Sage.Edi.Declarations.Data.Common.TypeFlux;

namespace Sage.EdiPostFront
{
	/// <summary>
	/// Provides methods to query the API Pas
	/// </summary>
	public class OAuthPasHelper : IOAuthPasHelper
	{
		private readonly OAuthHelper _oAuthHelper;

		private Configs.Model.EnvironmentConfigs _environnementConfigs => _oAuthHelper.Manager.Environment;
		private string PasApiUrl => _environnementConfigs.UrlPas;

		public OAuthPasHelper(OAuthHelper oAuthHelper)
		{
			_oAuthHelper = oAuthHelper;
		}

		public PasRequestResponse RequestCrm(string Siret, string customerCode = null)
		{
			return Get<PasRequestResponse>("/crm?siret=" + Siret, customerCode);
		}

		public PasResultResponse GetCrm(string CrmId, string customerCode = null)
		{
			return Get<PasResultResponse>("/crm/" + CrmId, customerCode);
		}

		private T Get<T>(string subUrl, string customerCode = null)
		{
			try
			{
				// A new client is created per request and disposed afterwards.
				using (WebClient client = new WebClient() { Encoding = Encoding.UTF8 })
				{
					_oAuthHelper.SetFrontApiAuthorizationHeaders(client, TypeFlux.Pas, customerCode);
					client.Headers.Add(HttpRequestHeader.Accept, "application/json");
					// The sub-path is appended as is, for example PasApiUrl + "/crm/42" for
					// GetCrm("42").
					var result = client.DownloadString(PasApiUrl + subUrl);
					return WebServiceHelper.ConvertWebServiceResult<T>(result);
				}
			}
			catch (Exception e)
			{
				Log.Error(e, _oAuthHelper.Manager);
				// For these response classes the default is null, so callers must check for it.
				return default(T);
			}
		}

		IPasRequestResponse IOAuthPasHelper.RequestCrm(string Siret, string customerCode)
		{
			return RequestCrm(Siret, customerCode);
		}

		IPasResultResponse IOAuthPasHelper.GetCrm(string CrmId, string customerCode)
		{
			return GetCrm(CrmId, customerCode);
		}

		public IPasRequestResponse RequestCrm(string Siret)
		{
			// Uses the manager's CustomerCode, which OAuthHelper sets from CodeOctave once user
			// infos are loaded.
			return RequestCrm(Siret, _oAuthHelper.Manager.CustomerCode);
		}

		public IPasResultResponse GetCrm(string CrmId)
		{
			return GetCrm(CrmId, _oAuthHelper.Manager.CustomerCode);
		}
	}
}
