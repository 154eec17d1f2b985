using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace SmartClient.GeSfa
{
    /// <summary>
    /// Un lien sagege://&lt;Commande&gt;?auth0=...&amp;cle=valeur : la commande à passer au programme
    /// (OpenCompany, OpenEntity) et ses paramètres.
    /// </summary>
    public class GeSfaQuery
    {
        public GeSfaQuery(string protocol, string link)
        {
            Link = link;
            Parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string rest = link.Substring(protocol.Length);
            int question = rest.IndexOf('?');
            Command = (question < 0 ? rest : rest.Substring(0, question)).Trim('/');
            if (question >= 0)
            {
                foreach (string pair in rest.Substring(question + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int equal = pair.IndexOf('=');
                    string key = Uri.UnescapeDataString(equal < 0 ? pair : pair.Substring(0, equal));
                    Parameters[key] = equal < 0 ? "" : Uri.UnescapeDataString(pair.Substring(equal + 1));
                }
            }
        }

        public string Link { get; private set; }

        public string Command { get; private set; }

        public Dictionary<string, string> Parameters { get; private set; }

        public string Auth0
        {
            get
            {
                string auth0;
                return Parameters.TryGetValue("auth0", out auth0) ? auth0 : null;
            }
        }
    }

    /// <summary>
    /// La session d'un programme lancé pour une identité : son processus et son port HTTP.
    /// </summary>
    public class GeSfaSessionInfo
    {
        public int ProcessId { get; set; }

        public string ProcessSignature { get; set; }

        public int? HttpPort { get; set; }
    }

    public class ProgramManager
    {
        /// <summary>
        /// Dossier où le programme enregistre une session par identité : &lt;auth0&gt;.json.
        /// </summary>
        public static string SessionsFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MireVan", "Sessions"); }
        }

        /// <summary>
        /// Vrai quand une session est enregistrée pour cette identité et que son processus tourne encore.
        /// </summary>
        public bool IsProgramRunning(string auth0, out GeSfaSessionInfo sessionInfo)
        {
            sessionInfo = null;
            string file = Path.Combine(SessionsFolder, auth0 + ".json");
            if (string.IsNullOrEmpty(auth0) || !File.Exists(file))
                return false;

            GeSfaSessionInfo info = new JavaScriptSerializer().Deserialize<GeSfaSessionInfo>(File.ReadAllText(file));
            try
            {
                if (Process.GetProcessById(info.ProcessId).HasExited)
                    return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            sessionInfo = info;
            return true;
        }

        /// <summary>
        /// Lance le programme installé à côté de ce lanceur, avec le lien en argument.
        /// </summary>
        public void LaunchProgram(GeSfaQuery query)
        {
            Process.Start(Path.Combine(Application.StartupPath, "MireVan.exe"), "\"" + query.Link + "\"");
        }
    }

    public class ProgramDriver
    {
        /// <summary>
        /// Envoie la commande du lien au programme en cours (/ui-command de son serveur HTTP local) :
        /// {"Type": "CalneLia.Kernel.Service.Http.Commands.&lt;Commande&gt;Command", paramètres...}.
        /// </summary>
        public async Task SendCommand(int port, GeSfaQuery query)
        {
            Dictionary<string, string> command = new Dictionary<string, string>(query.Parameters);
            command["Type"] = "CalneLia.Kernel.Service.Http.Commands." + query.Command + "Command";
            string json = new JavaScriptSerializer().Serialize(command);
            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage response = await client.PostAsync("http://127.0.0.1:" + port + "/ui-command", new StringContent(json, Encoding.UTF8, "application/json")).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
