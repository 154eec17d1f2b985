/*
 * Compiles page layouts and formulas through a local helper process that it reaches over HTTP.
 * Each public compile method makes sure the child process started with "-httpd <port>" answers on
 * a loopback port. It then POSTs to a path under /sdata/coala/classes('...') and turns the UTF-8
 * reply into model objects. Page replies are XML parsed into Feuille objects with their
 * CaseDeFeuille cells, and formula replies go to FormuleGOO.BuildFormula. The server handle is a
 * static field shared by every call, and the nested server class owns the process, its chosen port
 * and the TCP probe. Failures are caught and come back as null or empty results, and only
 * CompileFormula retries itself, once.
 */
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Xml;

namespace CalneLia.Kernel.CoalaScript
{
    public class OldCoalaScriptCompiler
    {
        /// <summary>
        /// Created lazily by GetInstance and reused afterwards; being public and static, it can
        /// also be assigned from outside.
        /// </summary>
        public static OldCoalaScriptCompiler compiler;
        /// <summary>
        /// One server object shared by every compile method: it is created on first use and
        /// replaced whenever its probe fails, so all callers talk to the same process and port.
        /// </summary>
        public static OldCoalaHttpServer oldCoalaHttpServer;

        /// <summary>
        /// Private, so instances come only from GetInstance.
        /// </summary>
        private OldCoalaScriptCompiler()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on later calls.
        /// </summary>
        public static OldCoalaScriptCompiler GetInstance()
        {
            if (compiler == null)
            {
                compiler = new OldCoalaScriptCompiler();
            }
            return compiler;
        }

        /// <summary>
        /// Recompilation d'une feuille
        /// </summary>
        public Feuille compileFeuille(string className, string feuilleName, bool first)
        {
            // Stays null unless a reply arrives and parses, so network and parsing failures both
            // end as a null return rather than an exception.
            Feuille feu = null;

            // Je laisse le temps a l'ancien coala de ce reveiller suffisament
            if (!first)
            {
                // first is false on a repeated attempt, which waits 100 ms before probing the
                // server again.
                System.Threading.Thread.Sleep(100);
            }
            // regarde si le coala centrak tourne encore pour une raison ou une autre 
            if (oldCoalaHttpServer == null)
            {
                // No server object yet: Start picks a fresh port, launches the process and waits
                // for it to accept connections.
                oldCoalaHttpServer = new OldCoalaHttpServer();
                oldCoalaHttpServer.Start();
            }

            // C'est le serveur
            bool verify = oldCoalaHttpServer.Check();
            // le port est il le meme
            if (oldCoalaHttpServer != null
                && !verify)
            {
                // The single-attempt probe failed, so a new server object is started; having no
                // process yet, it always launches one on a newly chosen port.
                oldCoalaHttpServer = new OldCoalaHttpServer();
                oldCoalaHttpServer.Start();
            }

            // si on arrive ici, cela veut dire que le serveur est bien lance

            System.Net.WebRequest request = System.Net.WebRequest.Create(
                string.Format(
                    "http://127.0.0.1:{0}/sdata/coala/classes('{1}')/pages('{2}')/$service/compile",
                    oldCoalaHttpServer.Port, className, feuilleName));

            // Kept as HttpWebRequest to reach ServicePoint below; an http URI makes
            // WebRequest.Create return that type.
            var r = request as System.Net.HttpWebRequest;
            // POST with an empty body: class and page travel in the URI, so class "A" and page "B"
            // give .../classes('A')/pages('B')/$service/compile.
            request.Method = "POST";
            request.ContentType = "text/plain";

            string res = null;

            try
            {
                // Turns off the Expect: 100-continue handshake so the request is sent without
                // waiting for an interim reply.
                r.ServicePoint.Expect100Continue = false;
                using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
                {
                    using (Stream data = response.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(data, System.Text.Encoding.UTF8))
                        {
                            res = sr.ReadToEnd();
                            feu = BuildPage(res);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Connection errors, HTTP error statuses and stream errors all land here.
                feu = null;
            }
            return feu;
        }

        /// Compile le resultat d'un serveur coala
        private Feuille BuildPage(string xml)
        {
            // Null or empty replies have nothing to parse.
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                // Whitespace text nodes are kept, so ChildNodes below can contain them; the name
                // checks skip them.
                doc.PreserveWhitespace = true;
                doc.LoadXml(xml);

                return BuildPage(doc);
            }
            catch (Exception exc)
            {
                // Malformed XML is written to the console and reported as null.
                System.Console.WriteLine("erreur " + exc.Message + " : " + exc.StackTrace);
                return null;
            }
        }

        private Feuille BuildPage(XmlDocument doc)
        {
            Feuille feuilleAVenir = null;

            if (doc != null)
            {
                try
                {
                    // Only the first Class element in the document is used; if there is none the
                    // indexer yields null, the next line throws, and the catch returns null.
                    XmlNode classNode = doc.GetElementsByTagName("Class")[0];

                    if (classNode.ChildNodes.Count == 0)
                    {
                        return null;
                    }

                    // Every Page child is built, but each overwrites the previous one, so with two
                    // Page children the second is returned.
                    foreach (XmlNode nC in classNode.ChildNodes)
                    {
                        if (nC.Name == "Page")
                        {
                            feuilleAVenir = buildFeuille(nC);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure while building, such as a missing or unparsable cell attribute,
                    // drops the page and returns null.
                    feuilleAVenir = null;
                }
            }
            return feuilleAVenir;
        }

        /// <summary>
        /// Recompilation d'un set de feuilles Variation Bilan
        /// </summary>
        public List<Feuille> CompileVarFile(string className, bool first)
        {
            // Same flow as compileFeuille, but the URI has no page name, so the server returns
            // every page of the class and the reply becomes a list.
            List<Feuille> result = null;


            // Je laisse le temps a l'ancien coala de ce reveiller suffisament
            if (!first)
            {
                System.Threading.Thread.Sleep(100);

            }
            // regarde si le coala centrak tourne encore pour une raison ou une autre 
            if (oldCoalaHttpServer == null)
            {
                oldCoalaHttpServer = new OldCoalaHttpServer();
                oldCoalaHttpServer.Start();
            }
            // C'est le serveur
            bool verify = oldCoalaHttpServer.Check();
            // le port est il le meme
            if (oldCoalaHttpServer != null
                && !verify)
            {
                oldCoalaHttpServer = new OldCoalaHttpServer();
                oldCoalaHttpServer.Start();
            }

            // si on arrive ici, cela veut dire que le serveur est bien lance

            System.Net.WebRequest request = System.Net.WebRequest.Create(
                string.Format(
                    "http://127.0.0.1:{0}/sdata/coala/classes('{1}')/pages/$service/compile",
                    oldCoalaHttpServer.Port, className));

            var r = request as System.Net.HttpWebRequest;
            request.Method = "POST";
            request.ContentType = "text/plain";

            string res = null;

            try
            {

                r.ServicePoint.Expect100Continue = false;
                using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
                {
                    using (Stream data = response.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(data, System.Text.Encoding.UTF8))
                        {
                            res = sr.ReadToEnd();
                            // BuildPages(string) gives null for empty or malformed XML and a list
                            // otherwise.
                            result = BuildPages(res);
                        }
                    }
                }
            }
            catch (Exception)
            {
                result = null;
            }
            return result;
        }

        /// Compile le resultat d'un serveur coala
        public List<Feuille> BuildPages(string xml)
        {
            // Public, so a reply obtained elsewhere can be parsed the same way; null for empty
            // input.
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;
                doc.LoadXml(xml);
                return BuildPages(doc);
            }
            catch (Exception exc)
            {
                System.Console.WriteLine("erreur " + exc.Message + " : " + exc.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Returns an empty list when doc is null or building throws, and null only when the Class
        /// element has no children.
        /// </summary>
        private List<Feuille> BuildPages(XmlDocument doc)
        {
            var feuilleAVenir = new List<Feuille>();
            if (doc != null)
            {
                try
                {
                    XmlNode classNode = doc.GetElementsByTagName("Class")[0];

                    FormuleGOO result = new FormuleGOO();
                    result.Chaines = new List<string>();
                    result.Reels = new List<double>();
                    if (classNode.ChildNodes.Count == 0)
                    {
                        return null;
                    }

                    foreach (XmlNode nC in classNode.ChildNodes)
                    {
                        if (nC.Name == "Page")
                        {
                            Feuille feu;
                            feu = buildFeuille(nC);
                            // Pages are added in document order; one bad cell throws out of
                            // buildFeuille and the catch below swaps the whole list for an empty
                            // one.
                            feuilleAVenir.Add(feu);
                        }
                    }
                }
                catch (Exception)
                {
                    feuilleAVenir = new List<Feuille>();
                }
            }
            return feuilleAVenir;
        }

        /// <summary>
        /// Reads child elements by name: Name, Fnd and Var texts are trimmed, a repeated element
        /// overwrites the earlier value, and unknown names are ignored.
        /// </summary>
        private Feuille buildFeuille(XmlNode node)
        {
            Feuille feuilleAVenir = new Feuille();
            foreach (XmlNode n in node.ChildNodes)
            {
                if (n.Name == "Name")
                {
                    feuilleAVenir.Nom = n.InnerText.Trim();
                }
                if (n.Name == "Fnd")
                {
                    feuilleAVenir.FicFond = n.InnerText.Trim();
                }
                if (n.Name == "Var")
                {
                    feuilleAVenir.FicVar = n.InnerText.Trim();
                }
                if (n.Name == "Cases")
                {
                    // Only CaseDeFeuille children become cells, appended in document order;
                    // several Cases elements all add to the same list.
                    foreach (XmlNode nn in n.ChildNodes)
                    {
                        if (nn.Name == "CaseDeFeuille")
                        {
                            CaseDeFeuille case1 = buildCase(nn);

                            feuilleAVenir.Cases.Add(case1);
                        }
                    }
                }
            }
            return feuilleAVenir;
        }

        private CaseDeFeuille buildCase(XmlNode node)
        {
            // chaine, origX, origY, largeur, alig and the four est flags are required; a missing
            // one makes xac[...] null and throws, which the page builders catch.
            CaseDeFeuille casseAVenir = new CaseDeFeuille();
            XmlAttributeCollection xac = node.Attributes;
            casseAVenir.Chaine = xac["chaine"].Value;
            // double.Parse uses the current culture's number format, so a decimal separator that
            // does not match it throws.
            double origX = double.Parse(xac["origX"].Value);
            double origY = double.Parse(xac["origY"].Value);
            double largeur = double.Parse(xac["largeur"].Value);
            // Coordinates arrive as doubles and are rounded to int; Convert.ToInt32 rounds halves
            // to even, so 12.5 gives 12 and 13.5 gives 14.
            casseAVenir.OrigX = Convert.ToInt32(origX);
            casseAVenir.OrigY = Convert.ToInt32(origY);
            casseAVenir.Largeur = Convert.ToInt32(largeur);
            // complement is optional and stays null when absent.
            casseAVenir.Complement = xac["complement"] != null ? xac["complement"].Value : null;
            casseAVenir.Alig = int.Parse(xac["alig"].Value);
            // A missing type attribute is stored as int.MinValue.
            casseAVenir.Type = xac["type"] != null ? int.Parse(xac["type"].Value) : int.MinValue;
            // Each flag is true only for the integer 1; values such as 0, 2 or -1 give false, and
            // non-integer text throws.
            casseAVenir.EstAdresse = (int.Parse(xac["estAdresse"].Value) == 1);
            casseAVenir.EstInteractiveCalculee = (int.Parse(xac["estInteractiveCalculee"].Value) == 1);
            casseAVenir.EstInteractiveAnneePrecedente = (int.Parse(xac["estInteractiveAnneePrecedente"].Value) == 1);
            casseAVenir.EstCaseJaune = (int.Parse(xac["estCaseJaune"].Value) == 1);
            return casseAVenir;
        }

        /// <summary>
        /// Recompilation d'une fonction
        /// </summary>
        public FormuleGOO CompileFunction(Classe cl, Rubrique function)
        {
            // The function is marked compiled and its cluster touched before compiling; it is set
            // back to non-compiled when there is no formula or the new formula reports an error,
            // and left compiled when CompileFormula returns null.
            function.DevientCompilee();
            cl.ClusterFonctions().Touch();

            FormuleGOO fgs = function.Formule;

            if (fgs != null)
            {
                // The group name of the class, not the class itself, goes into the URI, and the
                // source text comes from the current formula.
                FormuleGOO resFG = CompileFormula(cl.Groupe.Nom, fgs.Code);

                if (resFG != null)
                {
                    // Name, source file, code and owning Rubrique are copied from the old formula
                    // onto the server's result, which then replaces it on the function.
                    resFG.Nom = fgs.Nom;
                    resFG._Rubrique = function;
                    resFG.FicSource = fgs.FicSource;
                    resFG.EstCompilee = true;
                    resFG.Code = fgs.Code;
                    function.Formule = resFG;

                    // The error test is made on the newly compiled formula resFG.
                    if (resFG.IsInError())
                    {
                        function.DevientNonCompilee();
                    }

                    return resFG;
                }
            }
            else
            {
                function.DevientNonCompilee();
            }
            return null;
        }

        /// <summary>
        /// Il compile une fonction
        /// </summary>
        /// <param name="code">La chaine a compiler</param>
        /// <returns>Le resultat de la compilation (formule)</returns>
        public FormuleGOO CompileFormula(string className, string code)
        {
            // la il n,y a pas de type attendu
            return CompileFormula(className, code, SymbolsPool.aucun);
        }

        /// <summary>
        /// Il compile une fonction
        /// </summary>
        /// <param name="code">La chaine a compiler</param>
        /// <param name="expectedType">Le type de resultat attendu (ou pas) Eg SymbolsPool.aucun</param>
        /// <returns>Le resultat de la compilation (formule)</returns>
        public FormuleGOO CompileFormula(string className, string code, SymbolsPool expectedType)
        {
            // Starts as a first attempt, so one retry remains available.
            return CompileFormula(className, code, expectedType, true);
        }

        /// <summary>
        /// Il compile une fonction
        /// </summary>
        /// <param name="code">La chaine a compiler</param>
        /// <param name="expectedType">Le type de resultat attendu (ou pas) Eg SymbolsPool.aucun</param>
        /// <param name="first">Premiere tentative de connexion</param>
        /// <returns>Le resultat de la compilation (formule)</returns>
        public FormuleGOO CompileFormula(string className, string code, SymbolsPool expectedType, bool first)
        {
            // Je laisse le temps a l'ancien coala de ce reveiller suffisament
            if (!first)
            {
                System.Threading.Thread.Sleep(100);

            }
            // regarde si le coala centrak tourne encore pour une raison ou une autre 
            if (oldCoalaHttpServer == null)
            {
                oldCoalaHttpServer = new OldCoalaHttpServer();
                oldCoalaHttpServer.Start();
            }
            // C'est le serveur
            bool verify = oldCoalaHttpServer.Check();
            // le port est il le meme
            if (oldCoalaHttpServer != null
                && !verify)
            {

                oldCoalaHttpServer = new OldCoalaHttpServer();
                oldCoalaHttpServer.Start();

            }

            // si on arrive ici, cela veut dire que le serveur est bien lance


            byte[] codeBytes = System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(code);

            string uri = string.Format("http://127.0.0.1:{0}/sdata/coala/classes('{1}')/functions/$service/compile", oldCoalaHttpServer.Port, className);
            if (expectedType != SymbolsPool.aucun)
            {
                uri += string.Format("?type='{0}'", expectedType.ToString());
            }
            System.Net.WebRequest request = System.Net.WebRequest.Create(uri);
            var r = request as System.Net.HttpWebRequest;
            request.Method = "POST";
            request.ContentType = "text/plain";
            // ISO-8859-1 uses one byte per character, so this length matches the bytes written
            // below; characters outside Latin-1 go through the encoder's replacement.
            request.ContentLength = codeBytes.Length;

            string res = null;

            try
            {
                r.ServicePoint.Expect100Continue = false;
                // The body must be written and its stream closed before GetResponse is called.
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(codeBytes, 0, codeBytes.Length);
                }
                using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
                {
                    using (Stream data = response.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(data, System.Text.Encoding.UTF8))
                        {
                            res = sr.ReadToEnd();
                        }
                    }
                }
                // A null result from BuildFormula is handled like a network failure.
                FormuleGOO retour = FormuleGOO.BuildFormula(res);
                if (retour == null)
                {
                    if (first)
                    {
                        // Retry once with first false, which adds the 100 ms wait and re-probes or
                        // restarts the server; that second call returns null instead of recursing
                        // again.
                        return CompileFormula(className, code, expectedType, false);
                    }
                    return null;
                }
                else
                {
                    return retour;
                }
            }
            catch (Exception)
            {
                if (first)
                {
                    return CompileFormula(className, code, expectedType, false);
                }
                return null;
            }
        }

        /// <summary>
        /// Exposes the shared server; the setter discards any assigned value.
        /// </summary>
        public static OldCoalaHttpServer coalaCompiler
        {
            get { return oldCoalaHttpServer; }
            set { }
        }

        public class OldCoalaHttpServer
        {
            /// <summary>
            /// Initial value only: Start replaces it with the port chosen by FindFreePort before
            /// launching, and Port, Host and Check all read it.
            /// </summary>
            int freePort = 5912;
            /// <summary>
            /// Set by Start and cleared there once the process has exited.
            /// </summary>
            private Process oldCoala;

            public string Host
            {
                get { return "http://localhost:" + freePort; }
            }

            public int Port
            {
                get { return freePort; }
            }

            private int FindFreePort()
            {
                // Binding to port 0 lets the operating system pick an unused loopback port; the
                // listener is stopped right away so the child process can bind it.
                TcpListener l = new TcpListener(new System.Net.IPAddress(new byte[] { 127, 0, 0, 1 }), 0);
                l.Start();
                int port;
                System.Net.IPEndPoint endPoint = l.LocalEndpoint as System.Net.IPEndPoint;
                if (endPoint == null)
                {
                    // 0 is returned when the endpoint is not an IPEndPoint.
                    port = 0;
                }
                else
                {
                    port = endPoint.Port;
                }
                l.Stop();
                return port;
            }

            public void Start()
            {
                // An exited process is forgotten so that a new one is launched below.
                if (oldCoala != null && oldCoala.HasExited)
                {
                    oldCoala = null;
                }
                
                if (oldCoala == null)
                {
                    PointEntreeCabinet.pointEntreeCabinetClass._UpdateCoala();

                    // Runs csc.exe from the directory given by GetExecDirectory, with that
                    // directory as the working directory and "-httpd <port>" as arguments.
                    String exe = EnvironementHelper.GetExecDirectory() + "\\csc.exe";
                    freePort = FindFreePort();
                    ProcessStartInfo startInfo = new ProcessStartInfo(exe, "-httpd " + freePort);
                    startInfo.WorkingDirectory = Path.GetDirectoryName(exe);

                    oldCoala = Process.Start(startInfo);
                    // Waits for the new process to accept connections; Start returns whatever the
                    // outcome of the probe.
                    Check(true);
                }
            }

            /// regarde si le coala centrak tourne encore pour une raison ou une autre 
            public bool Check(bool starting = false)
            {
                TcpClient tc = new TcpClient();
                bool good = false;
                int attempts = 0;
                // A normal probe tries once and a start-up probe up to 10 times; each failure
                // sleeps 500 ms, so a failed start-up probe takes about 5 seconds.
                int nb = starting ? 10 : 1;
                while (attempts < nb && !good)
                {
                    attempts++;
                    try
                    {
                        tc.Connect("localhost", freePort);
                        tc.Close();
                        // Success only means something accepted a TCP connection on the port; no
                        // HTTP request is sent.
                        good = true;
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(500);
                        good = false;
                    }
                }
                return good;
            }

            /// <summary>
            /// Stops the child process if one was started and ignores errors such as it having
            /// already exited; the field is kept, and Start replaces it once HasExited reports
            /// true.
            /// </summary>
            public void kill()
            {
                try
                {
                    if (oldCoala != null)
                    {
                        oldCoala.Kill();
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
