/*
 * Lists the keys of the users the HTTP server reports, reading at most 200 entries. Returns null
 * on any non-200 status or unexpected body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalneLia.Core;
using CalneLia.Core.Log;
using CalneLia.Core.Net.Http;

namespace CalneLia.Kernel.DataLayer.Impl
{
    public class UsersService : CoalaHttpService, IUsersService
    {
        private string UsersServiceUrl => ServerUrl;

        public List<string> GetConnectedCollaborators()
        {
            string uri = $"{UsersServiceUrl}/sdata/coala/utilisateurs?format=application/json&count=200";

            HttpResult r = HttpClient.GetData(uri);

            List<string> output;
            if (r.StatusCode == 200)
            {
                try
                {
                    // Takes the "$key" of each entry in "$resources". When the body is not an
                    // object or lacks that array, Select receives null and throws, and the catch
                    // returns null.
                    output = ((JArray)(JsonConvert.DeserializeObject(r.Result) as JObject)?["$resources"]).Select(x => x["$key"]).Values<string>().ToList();
                }
                catch (Exception)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            return output;
        }
    }
}
