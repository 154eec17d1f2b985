/*
 * Queries and drives the import batches kept by the Coala HTTP server through its sdata routes.
 * Read methods build a URL from the configured server root, fetch it through GetCoalaHTTPRequest
 * and parse the JSON or XML reply. Command methods turn batches into a JSON array with ToJSONArray
 * and post it through PostCoalaHTTPRequest. Both helpers read the current user's code and password
 * on every call and rewrite the single shared httpRequest before sending. Failures are swallowed
 * throughout, so callers get empty lists, zero, false, null or nothing instead of exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Newtonsoft.Json.Linq;

using CalneLia.Kernel.Business;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Net;

namespace CalneLia.Kernel.Import.Supervisor {
    public class ImportSupervisorManager : IImportSupervisorManager {
        /// <summary>
        /// Every call reuses this one request object, overwriting its URL, credentials and other
        /// settings each time.
        /// </summary>
        private readonly IHttpRequest httpRequest;
        private readonly ICoalaManager coalaManager;
        /// <summary>
        /// Default wiring used by the lazy singleton: the shared CoalaManager instance and a new
        /// CurlHttpRequest.
        /// </summary>
        private ImportSupervisorManager() : this(CoalaManager.Instance, new CurlHttpRequest()) { }

        /// <summary>
        /// Public constructor for supplying other ICoalaManager and IHttpRequest implementations;
        /// Instance does not use it.
        /// </summary>
        public ImportSupervisorManager(ICoalaManager coalaManager, IHttpRequest httpRequest) {
            this.httpRequest = httpRequest;
            this.coalaManager = coalaManager;
        }

        /// <summary>
        /// Lazy in its default thread-safe mode builds the instance once, on the first read of
        /// Instance.
        /// </summary>
        private static readonly Lazy<ImportSupervisorManager> lazy = new Lazy<ImportSupervisorManager>(() => new ImportSupervisorManager());

        public static ImportSupervisorManager Instance => lazy.Value;

        /// <summary>
        /// Permet de savoir si le serveur Http de Coala est joignable
        /// Le serveur Http de coala doit être activé
        /// </summary>
        /// <returns></returns>
        public bool TestCoalaHttp() {
            // Any exception, including one raised while reading the configured root URL, makes the
            // method return false.
            try {
                string serverRootURL = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl();
                string result = GetCoalaHTTPRequest(serverRootURL);
                // The test is a substring check: any non-empty reply that contains "OK" counts as
                // reachable.
                return !string.IsNullOrEmpty(result) && result.Contains("OK");
            } catch { }
            return false;
        }

        public int GetImportedBatchesCount(ImportedBatch filter) {
            // Asks for one item from index 1 only to read the "$totalResults" count the reply
            // carries.
            int startIndex = 1, count = 1; // sert juste à récupérer le total
            int totalResults = 0;
            try {
                string result = GetImportedBatchesJson(filter, startIndex, count);
                if (!string.IsNullOrEmpty(result)) {
                    JObject response = Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(result);
                    // An empty reply, unparsable JSON or an unreadable "$totalResults" leaves the
                    // result at 0.
                    totalResults = response.Value<int>("$totalResults");
                }
            } catch { }
            return totalResults;
        }

        /// <summary>
        /// Récupere la première page des imports
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<ImportedBatch> GetImportedBatches(ImportedBatch filter) {
            // Fetches the first page with startIndex 1 and count 10, using the same 1-based start
            // as GetImportedBatchesCount.
            return GetImportedBatches(filter, 1, 10);
        }

        /// <summary>
        /// Récupere la liste partielle des imports
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="startIndex"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<ImportedBatch> GetImportedBatches(ImportedBatch filter, int startIndex, int count) {
            // On any failure the list built so far is returned, so an error midway yields a
            // partial list rather than an empty one.
            List<ImportedBatch> result = new List<ImportedBatch>();
            try {
                string json = GetImportedBatchesJson(filter, startIndex, count);
                JToken resources;
                if (!string.IsNullOrEmpty(json)) {
                    JObject response = Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(json);
                    // Batches come from the "$resources" array. A missing key or a value that is
                    // not an array gives an empty list.
                    if (response.TryGetValue("$resources", out resources)) {
                        JArray jsonResources = resources as JArray;
                        if (jsonResources != null) {
                            // Each element must be a JSON object. Otherwise the foreach cast
                            // throws and ends the loop, keeping the items already added.
                            foreach (JObject item in jsonResources) {
                                ImportedBatch importedBatchItem = new ImportedBatch();
                                // Server keys differ from property names: taskName becomes Type
                                // and importedDate becomes Date. Selected keeps its default of
                                // false.
                                importedBatchItem.Type = item.Value<string>("taskName");
                                importedBatchItem.Date = item.Value<string>("importedDate");
                                importedBatchItem.FileName = item.Value<string>("fileName");
                                importedBatchItem.ApplicationName = item.Value<string>("applicationName");
                                importedBatchItem.State = item.Value<string>("state");
                                importedBatchItem.FolderName = item.Value<string>("folderName");
                                importedBatchItem.FullPathFolder = item.Value<string>("fullPathFolder");
                                result.Add(importedBatchItem);
                            }
                        }
                    }
                }
            } catch { }
            return result;
        }
        /// <summary>
        /// Exécute la requete afin de recuperer la liste des imports
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="startIndex"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private string GetImportedBatchesJson(ImportedBatch filter, int startIndex, int count) {
            // Builds an sdata query such as "where=importedDate eq 'x' and state eq
            // 'y'&startIndex=1&count=10", joining the non-empty filter fields with " and " in a
            // fixed order.
            string url = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl();
            url += "/sdata/coala/imports/batches?";
            string filterURL = string.Empty;
            // A null filter throws here, and the public callers catch it and return their empty
            // defaults.
            if (!string.IsNullOrEmpty(filter.Date)) {
                // Values are quoted and any quotes inside them doubled, so l'an is sent as
                // 'l''an'.
                filterURL = "where=importedDate eq '" + EscapeFilterValue(filter.Date) + "'";
            }
            if (!string.IsNullOrEmpty(filter.FileName)) {
                filterURL += (string.IsNullOrEmpty(filterURL) ? "where=" : " and ") + "fileName eq '" + EscapeFilterValue(filter.FileName) + "'";
            }

            if (!string.IsNullOrEmpty(filter.ApplicationName)) {
                filterURL += (string.IsNullOrEmpty(filterURL) ? "where=" : " and ") + "applicationName eq '" + EscapeFilterValue(filter.ApplicationName) + "'";
            }

            if (!string.IsNullOrEmpty(filter.FolderName)) {
                filterURL += (string.IsNullOrEmpty(filterURL) ? "where=" : " and ") + "folderName eq '" + EscapeFilterValue(filter.FolderName) + "'";
            }

            // "Tous", the first entry GetImportedBatchesTypes returns, means no filter on state or
            // type.
            if (!string.IsNullOrEmpty(filter.State) && filter.State != "Tous") {
                filterURL += (string.IsNullOrEmpty(filterURL) ? "where=" : " and ") + "state eq '" + EscapeFilterValue(filter.State) + "'";
            }

            if (!string.IsNullOrEmpty(filter.Type) && filter.Type != "Tous") {
                filterURL += (string.IsNullOrEmpty(filterURL) ? "where=" : " and ") + "taskName eq '" + EscapeFilterValue(filter.Type) + "'";
            }

            // The "&" separating the where clause from the paging parameters is added only when a
            // clause exists; with no filter the query is just "startIndex=1&count=10".
            if (!string.IsNullOrEmpty(filterURL)) {
                filterURL += "&";
            }
            url += string.Format("{0}startIndex={1}&count={2}", filterURL, startIndex, count);

            return GetCoalaHTTPRequest(url);
        }

        private static string EscapeFilterValue(string value) {
            // Doubles single quotes for use inside a quoted filter literal. The value must not be
            // null, and every caller checks that first.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles quotes and URL-encodes a route literal value; null is sent empty.
        /// </summary>
        private static string EscapeRouteValue(string value) {
            // For example, "a b" is sent as "a%20b".
            return Uri.EscapeDataString((value ?? "").Replace("'", "''"));
        }

        public ArrayList GetImportedBatchesTypes() {
            // "Tous" is always the first entry, even when the request or parsing fails, so callers
            // get at least one choice.
            ArrayList types = new ArrayList();
            types.Add("Tous");
            try {
                string url = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl() + "/sdata/coala/imports/batches/tasknames";
                string result = GetCoalaHTTPRequest(url);
                if (!string.IsNullOrEmpty(result)) {
                    JArray response = Newtonsoft.Json.JsonConvert.DeserializeObject<JArray>(result);
                    if (response != null) {
                        foreach (JToken item in response) {
                            // Each element is cast to string. An element that is not a plain value
                            // throws and ends the loop, keeping the names already added.
                            string itemText = (string)item;
                            types.Add(itemText);
                        }
                    }
                }
            } catch { }

            return types;
        }

        public ImportedBatchLog GetImportedBatchLog(ImportedBatch importBatch) {
            ImportedBatchLog result = null;
            try {
                string fullPathFolder = "";
                // A blank FullPathFolder is sent as an empty segment, ''.
                if (!string.IsNullOrWhiteSpace(importBatch.FullPathFolder)) {
                    // This segment uses HttpUtility.UrlEncode, which writes spaces as "+", while
                    // the other segments go through EscapeRouteValue, which writes them as "%20".
                    fullPathFolder = System.Web.HttpUtility.UrlEncode(importBatch.FullPathFolder);
                }
                // The route identifies one batch by type, state, file name and folder, as in
                // imports('T')/states('S')/batches('F')/fullpathfolders('')/log.
                string url = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl() + "/sdata/coala/imports('" +
                                 EscapeRouteValue(importBatch.Type) + "')/states('" + EscapeRouteValue(importBatch.State) + "')/batches('" + EscapeRouteValue(importBatch.FileName) + "')/fullpathfolders('" + fullPathFolder + "')/log";
                string xmlResult = GetCoalaHTTPRequest(url);
                if (!string.IsNullOrEmpty(xmlResult)) {
                    // A reply that is not well-formed XML throws here, and the method then returns
                    // null.
                    XElement runnerResultXml = XElement.Parse(xmlResult);
                    if (runnerResultXml != null && runnerResultXml.Name.LocalName == "RunnerResult") {
                        result = new ImportedBatchLog();
                        var runnerStatus = runnerResultXml.Element("Result");
                        // Result codes map 3 to Partial, 2 to Failed and 1 to Pending. Anything
                        // else counts as Success, including a missing Result element, which is
                        // read as "0".
                        switch (runnerStatus != null ? runnerStatus.Value : "0") {
                        case "3":
                            result.Status = ImportedBatchLogStatus.Partial;
                            break;
                        case "2":
                            result.Status = ImportedBatchLogStatus.Failed;
                            break;
                        case "1":
                            result.Status = ImportedBatchLogStatus.Pending;
                            break;
                        default:
                            result.Status = ImportedBatchLogStatus.Success;
                            break;
                        }

                        // The same variable is reused for the Output and
                        // IntegrationReportDescription elements; a missing element gives an empty
                        // string.
                        runnerStatus = runnerResultXml.Element("Output");
                        result.Message = runnerStatus != null ? runnerStatus.Value : "";

                        runnerStatus = runnerResultXml.Element("IntegrationReportDescription");
                        result.IntegrationReportDescription = runnerStatus != null ? runnerStatus.Value : "";
                    }
                }

                // An empty reply, or a root other than RunnerResult, falls back to the batch's
                // State: "Rejeté" gives Failed and anything else gives Success, with the message
                // "Aucun détail".
                if (result == null) {
                    result = new ImportedBatchLog();
                    if (importBatch.State == "Rejeté") {
                        result.Status = ImportedBatchLogStatus.Failed;
                    } else {
                        result.Status = ImportedBatchLogStatus.Success;
                    }
                    result.Message = "Aucun détail";
                }
            } catch { }

            // The result is null only when an exception occurred before any result was built, for
            // example with a null importBatch or unparsable XML.
            return result;
        }

        private string GetCoalaHTTPRequest(string url) {
            // Returns the empty string on any failure, and every caller treats that as no data.
            string result = string.Empty;
            try {
                // Credentials are read on every request, so a change of current user applies from
                // the next call.
                var loginData = coalaManager.GetCurrentUserCodeAndPassword();
                string login = loginData.Item1;
                string password = loginData.Item2;

                httpRequest.Method = "GET";
                // Method and ResponseStream are set on each GET because the shared request object
                // keeps whatever an earlier call left on it.
                httpRequest.ResponseStream = null;
                httpRequest.Url = url;
                httpRequest.User = login;
                httpRequest.Password = password;
                httpRequest.NoProxy = true;
                result = httpRequest.Get();
            } catch { }

            return result;
        }

        /// <summary>
        /// Rafraichissement de la liste des imports
        /// </summary>
        public void RefreshImportedBatchesList() {
            // Posts an empty body, and no reply is read.
            string url = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl() + "/sdata/coala/imports/batches/$refresh";
            PostCoalaHTTPRequest(url, "");
        }

        /// <summary>
        /// Archive des importations
        /// </summary>
        public void ArchiveImportedBatches(List<ImportedBatch> importedBatches) {
            // An empty list is posted as an empty body rather than "[]".
            JArray batchs = ToJSONArray(importedBatches);
            string url = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl() + "/sdata/coala/imports/batches/$archive";
            PostCoalaHTTPRequest(url, batchs.Count == 0 ? "" : batchs.ToString());
        }

        /// <summary>
        /// Supprime des importations
        /// </summary>
        public void DeleteArchivedBatches(List<ImportedBatch> importedBatches) {
            // Posts the same batch array as ArchiveImportedBatches, to the $delete route.
            JArray batchs = ToJSONArray(importedBatches);
            string url = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl() + "/sdata/coala/imports/batches/$delete";
            PostCoalaHTTPRequest(url, batchs.Count == 0 ? "" : batchs.ToString());
        }

        public void ReplayImportedBatches(List<ImportedBatch> importedBatches) {
            JArray batchs = ToJSONArray(importedBatches);
            string url = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl() + "/sdata/coala/imports/batches/$replay";
            // Unlike archive and delete, an empty list is posted here as "[]".
            PostCoalaHTTPRequest(url, batchs.ToString());
        }

        private static JArray ToJSONArray(List<ImportedBatch> importedBatches) {
            // Writes only taskName, fileName, state and fullPathFolder, all keys the batch list is
            // read with, so batches from GetImportedBatches can be sent back as they are.
            JArray batchs = new JArray();
            // A null list throws here. The callers run this outside any try, so the exception
            // reaches them before any request is made.
            importedBatches.ForEach(importedBatch => {
                JObject batch = new JObject();
                batch.Add("taskName", importedBatch.Type);
                batch.Add("fileName", importedBatch.FileName);
                batch.Add("state", importedBatch.State);
                batch.Add("fullPathFolder", importedBatch.FullPathFolder);
                batchs.Add(batch);
            });
            return batchs;
        }

        /// <summary>
        /// Commandes post sur Coala
        /// </summary>
        /// <param name="url"></param>
        /// <param name="body"></param>
        private void PostCoalaHTTPRequest(string url, string body) {
            // Errors are swallowed and the reply is ignored, so callers cannot tell whether the
            // command succeeded.
            try {
                var loginData = coalaManager.GetCurrentUserCodeAndPassword();
                string login = loginData.Item1;
                string password = loginData.Item2;

                httpRequest.Url = url;
                httpRequest.User = login;
                httpRequest.Password = password;
                httpRequest.NoProxy = true;
                httpRequest.PostString_(body);
            } catch { }
        }
    }
}
