/*
 * Runs a small HTTP server directly on TCP sockets, with one listener on loopback and one on the
 * machine's first IPv4 address, each served by its own background STA thread. Each thread accepts
 * one client at a time and reads bytes until the Content-Length is reached or data stops arriving.
 * It then builds a CoalaHTTPRequest, sends it to a handler chosen by HTTP method, and writes the
 * reply bytes back. Line endings are handled internally as a bare "\r" and restored to "\r\n" on
 * the wire. Setting the listener fields to null is what ends the accept loops.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Sage.Expert.Kernel.Service.Http
{
    public sealed partial class CoalaHTTP
    {
        /// <summary>
        /// Set only by RegisterCommandHandlerProcessor; each call replaces the previous value.
        /// </summary>
        private static CalneLia.Kernel.Service.Http.Commands.CommandHandlerProcessor _commandHandlerProcessor;

        /// <summary>
        /// All members are static, so the class cannot be instantiated from outside.
        /// </summary>
        private CoalaHTTP()
        {
        }

        /// <summary>
        /// StartListen runs while this field is not null, so StopServer clearing it is what ends
        /// the loopback thread.
        /// </summary>
        private static TcpListener listener;
        /// <summary>
        /// Same role as the loopback listener field, but for StartListenIntranet.
        /// </summary>
        private static TcpListener listenerIntranet;
        /// <summary>
        /// Both threads are background threads, so they do not keep the process alive at exit.
        /// </summary>
        private static Thread thread;
        private static Thread threadIntranet;
        private static bool stopLoop = false;

        /// <summary>
        /// Démarre le serveur HTTP IPv4 en loopback.
        /// </summary>
        public static void StartServer()
        {
            // InitializeListener catches every failure and reports it itself, so this call never
            // throws to the caller.
            InitializeListener();
        }

        public static void RegisterCommandHandlerProcessor(CalneLia.Kernel.Service.Http.Commands.CommandHandlerProcessor customCommandHandlers)
        {
            // The last registration wins.
            _commandHandlerProcessor = customCommandHandlers;
        }

        /// <summary>
        /// Obtient l'adresse IP de l'ordinateur courant.
        /// </summary>
        public static System.Net.IPAddress LocalIPAddress
        {
            get
            {
                System.Net.IPAddress result = null;
                // GetHostEntry(string.Empty) resolves the local host. The first IPv4 address is
                // returned and IPv6 entries are skipped.
                foreach (System.Net.IPAddress i in System.Net.Dns.GetHostEntry(string.Empty).AddressList)
                {
                    if (i.AddressFamily == AddressFamily.InterNetwork)
                    {
                        result = i;
                        break;
                    }
                }
                // Null when the host has no IPv4 address; InitializeListener then skips the
                // intranet listener.
                return result;
            }
        }

        public static string LocalMachineName
        {
            get
            {
                return Dns.GetHostName();
            }
        }

        /// <summary>
        /// Ouvre la connexion en écoute.
        /// </summary>
        private static void InitializeListener()
        {
            try
            {
                // Listeners start only when the entry assembly's name matches one of three names,
                // ignoring case. Otherwise the method returns quietly and both port properties
                // report 0.
                if ((string.Compare(Assembly.GetEntryAssembly().GetName().Name, "Core", true) != 0) &&
                    (string.Compare(Assembly.GetEntryAssembly().GetName().Name, "Coala", true) != 0) &&
                    (string.Compare(Assembly.GetEntryAssembly().GetName().Name, "MireVan", true) != 0))
                    return;

                try
                {
                    // This is a process-wide ServicePointManager setting. If it fails, the error
                    // is reported and startup continues.
                    ServicePointManager.Expect100Continue = false;
                }
                catch
                {
                    CalneLia.Kernel.Core.Common.ErrorHelper.SignalerErreurGrave("InitializeListener : Impossible de modifier Expect100Continue");
                }

                // portNumber peut être égal à int.MinValue (-2147483648) : port illégal car inférieur à 0
                int portNumber = CalneLia.Kernel.Model.Common.ServeurOLECoala.serveurOLECoalaClass._DefaultPortHTTP() == int.MinValue ? 0 : CalneLia.Kernel.Model.Common.ServeurOLECoala.serveurOLECoalaClass._DefaultPortHTTP();
                // Port 0 asks the OS for a free port. For example, a configured value of
                // int.MinValue becomes 0, and the real port is then read through SocketPort.
                listener = new TcpListener(new System.Net.IPAddress(new byte[] { 127, 0, 0, 1 }), portNumber);

                // The listener is started before the thread so that AcceptTcpClient already has a
                // bound socket.
                listener.Start();

                thread = new Thread(new ThreadStart(StartListen))
                {
                    IsBackground = true,
                };
                // SetApartmentState must be called before Start; .NET throws if it is called on a
                // running thread.
                thread.SetApartmentState(System.Threading.ApartmentState.STA);
                // This is a process-wide WinForms flag that stops the framework from throwing when
                // a control is used from a thread other than the one that created it.
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                thread.Start();

                // Intranet
                System.Net.IPAddress oIP = LocalIPAddress;

                // Without an IPv4 address only the intranet part is skipped; the loopback server
                // stays up.
                if (oIP is null)
                {
                    Console.WriteLine("Impossible de démarrer le serveur HTTP Intranet");
                    return;
                }

                // The OS picks the port here; SocketPortIntranet exposes it.
                listenerIntranet = new TcpListener(oIP, 0);
                listenerIntranet.Start();

                threadIntranet = new Thread(new ThreadStart(StartListenIntranet))
                {
                    IsBackground = true,
                };
                threadIntranet.SetApartmentState(System.Threading.ApartmentState.STA);
                threadIntranet.Start();
            }
            catch
            {
                // Any failure lands here, for example the loopback port already being in use.
                // Steps that ran before the failure, such as a started loopback thread, stay in
                // place.
                CalneLia.Kernel.Core.Common.ErrorHelper.SignalerErreurGrave("Impossible de démarrer le serveur HTTP");
            }
        }

        /// <summary>
        /// Le serveur HTTP s'arrete.
        /// </summary>
        public static void StopServer()
        {
            // Stop makes a blocked AcceptTcpClient throw. HttpLoop swallows that, and the loop
            // then sees the null field and exits. The threads are not joined.
            if (listener != null)
                listener.Stop();

            if (listenerIntranet != null)
                listenerIntranet.Stop();

            listener = null;
            listenerIntranet = null;
        }

        /// <summary>
        /// Le port dans le serveur de socket.
        /// </summary>
        public static int SocketPort
        {
            get
            {
                // Returns 0 when the server was never started or has been stopped.
                if (listener == null)
                    return 0;

                if (!(listener.LocalEndpoint is IPEndPoint iPEndPoint))
                    return 0;

                return iPEndPoint.Port;
            }
        }

        /// <summary>
        /// Le port dans le serveur de socket sur le réseau intranet.
        /// </summary>
        public static int SocketPortIntranet
        {
            get
            {
                // Every failure becomes 0, so callers can treat 0 as "no intranet server".
                try
                {
                    if (listenerIntranet == null)
                        return 0;

                    IPEndPoint endPoint = null;
                    try
                    {
                        endPoint = listenerIntranet.LocalEndpoint as IPEndPoint;
                    }
                    catch
                    {
                        return 0;
                    }

                    if (endPoint == null)
                        return 0;

                    return endPoint.Port;
                }
                catch
                {
                    return 0;
                }
            }
        }

        // -----------------------------------------------------------------------------
        // Méthodes Internes
        // -----------------------------------------------------------------------------

        /// <summary>
        /// boucle d'écoute.
        /// </summary>
        private static void StartListen()
        {
            // The field is checked again after each client. Clients are served one after another,
            // so the next accept waits until the previous reply is written.
            while (listener != null)
                HttpLoop(listener);
        }

        /// <summary>
        /// boucle d'écoute Intranet.
        /// </summary>
        private static void StartListenIntranet()
        {
            while (listenerIntranet != null)
                HttpLoop(listenerIntranet);
        }

        /// <summary>
        /// Traite les requete HTTP pour chaque client.
        /// </summary>
        /// <param name="tcpListener"></param>
        private static void HttpLoop(TcpListener tcpListener)
        {
            try
            {
                // The using block disposes the client even when an exception escapes.
                using (var client = tcpListener.AcceptTcpClient())
                {
                    if (client.Connected)
                    {
                        // Stays 0 when no Content-Length header is found or its value does not
                        // parse.
                        int expectedLength = 0; // nombre de caractères attendus dans la requête
                        // One 32 KB buffer is reused for every read on this connection.
                        byte[] responseByte = new byte[32768];
                        // One stateful decoder serves the whole connection, so a UTF-8 sequence
                        // split across two reads is still decoded correctly.
                        Decoder decoder = Encoding.UTF8.GetDecoder();
                        NetworkStream networkStream = client.GetStream();
                        StringBuilder requestStringBuilder = new StringBuilder();

                        bool isIndy = false;

                        // Poll waits up to 100 ms (the argument is in microseconds). The result is
                        // only logged; reading goes ahead either way.
                        if (client.Client.Poll(100 * 1000, SelectMode.SelectRead) == false)
                            Console.WriteLine("poll read : erreur");

                        int lectureTotale = 0;
                        // DataAvailable only reports bytes already received, so this loop can stop
                        // while more of the request is still in transit.
                        while (networkStream.DataAvailable)
                        {
                            int lectureCourante = networkStream.Read(responseByte, 0, 32768);
                            lectureTotale += lectureCourante;
                            string lecture = DecodeChunk(decoder, responseByte, lectureCourante);
                            // The flag stays true once any chunk contains that text.
                            isIndy = isIndy || lecture.Contains("Indy Library");

                            // récupérer le nombre de caractères attendus dans la requête.
                            int startPos = lecture.IndexOf("Content-Length");
                            if (startPos > -1)
                            {
                                // Takes the first digit after the header name up to the next '\r'.
                                // For example, "Content-Length: 42\r\n" gives "42", so
                                // expectedLength is 42. A later chunk that contains the header
                                // overwrites the value.
                                int sPos = lecture.IndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' }, startPos);
                                int ePos = lecture.IndexOf('\r', sPos);
                                int.TryParse(lecture.Substring(sPos, ePos - sPos), out expectedLength);
                            }

                            requestStringBuilder.Append(lecture);
                        }

                        // parfois une erreur survient lors de la lecture du message HTTP et les données sont tronquées
                        if (isIndy || expectedLength > lectureTotale)
                        {
                            // Does one more drain after a 250 ms pause when the sender was marked
                            // by that text or when fewer bytes than Content-Length have arrived.
                            Thread.Sleep(250);
                            while (networkStream.DataAvailable)
                            {
                                int lectureCourante = networkStream.Read(responseByte, 0, 32768);
                                lectureTotale += lectureCourante;
                                string lecture = DecodeChunk(decoder, responseByte, lectureCourante);
                                requestStringBuilder.Append(lecture);
                            }
                        }

                        // CRLF pairs are folded to "\r" before parsing, which is the form the
                        // request and EncodeReply work with.
                        CoalaHTTPRequest request = new CoalaHTTPRequest(requestStringBuilder.ToString().Replace("\r\n", "\r"));
                        byte[] reponse;
                        // The body is measured in UTF-8 bytes with CRLF restored, matching how
                        // Content-Length counts. For example, a body of "é" counts as 2.
                        int lengthReceived = System.Text.Encoding.UTF8.GetByteCount(request.Body.Replace("\r", "\r\n"));
                        // Each wait polls up to 1000 times with a 1 ms sleep. Reading stops if
                        // nothing arrives or if Read returns 0 because the peer closed.
                        while (expectedLength > lengthReceived)
                        {
                            int loop = 1000;
                            while (!networkStream.DataAvailable && loop > 0)
                            {
                                loop--;
                                Thread.Sleep(1);
                            }
                            if (!networkStream.DataAvailable)
                                break;
                            int lectureCourante = networkStream.Read(responseByte, 0, 32768);
                            if (lectureCourante <= 0)
                                break;

                            string lecture = DecodeChunk(decoder, responseByte, lectureCourante);
                            // Raw bytes read are counted, so the tally stays in the same unit as
                            // Content-Length.
                            lengthReceived += lectureCourante;
                            request.Body += lecture.Replace("\r\n", "\r");
                        }

                        try
                        {
                            reponse = ProceedHTTPRequest(request, true);
                        }
                        catch (Exception ex)
                        {
                            // A handler exception is turned into a 500 reply and reported, so the
                            // client still gets an answer.
                            reponse = Message500();
                            CalneLia.Kernel.Core.Common.ErrorHelper.SignalerException(ex, true);
                        }

                        // Leftover unread data is only logged.
                        if (networkStream.DataAvailable)
                            Console.WriteLine("pas bon !!!!");

                        // The write poll result is only logged.
                        if (client.Client.Poll(100 * 1000, SelectMode.SelectWrite) == false)
                            Console.WriteLine("erreur poll write");

                        if (client.Connected)
                        {
                            try
                            {
                                // Write errors, for example a client that already left, are
                                // ignored.
                                networkStream.Write(reponse, 0, reponse.Length);
                            }
                            catch
                            { }
                        }
                        else
                            Console.WriteLine("client non connecte");

                        networkStream.Close();
                    }
                    else
                        Console.WriteLine(DateTime.Now.ToShortTimeString() + " Connexion KO");

                    // Any exception, including the one raised by Stop during shutdown, ends only
                    // this client; the calling loop decides whether to continue.
                    client.Close();
                }
            }
            catch
            { }
        }

        private static byte[] EncodeReply(string reply)
        {
            // The inverse of the read-side normalization: "\r" becomes "\r\n" again, then the text
            // is encoded as UTF-8.
            return Encoding.UTF8.GetBytes(reply.Replace("\r", "\r\n"));
        }

        private static string DecodeChunk(Decoder decoder, byte[] bytes, int count)
        {
            // GetCharCount with this decoder leaves its state unchanged. GetChars then consumes
            // the bytes, keeping any incomplete trailing sequence for the next chunk.
            char[] chars = new char[decoder.GetCharCount(bytes, 0, count)];
            decoder.GetChars(bytes, 0, count, chars, 0);
            return new string(chars);
        }

        public static byte[] ProceedHTTPRequest(CoalaHTTPRequest req, bool avecLog)
        {
            // A request that failed to parse gets a 400 before any dispatch.
            if (req.Malformed)
                return Message400();

            byte[] result = null;
            switch (req.Method)
            {
                case CoalaHTTPRequest.methodHTTP.GET:
                    result = ProceedHTTPRequestGet(req, avecLog);
                    break;
                case CoalaHTTPRequest.methodHTTP.POST:
                    result = ProceedHTTPRequestPost(req, avecLog);
                    break;
                case CoalaHTTPRequest.methodHTTP.PUT:
                    result = ProceedHTTPRequestPut(req, avecLog);
                    break;
                case CoalaHTTPRequest.methodHTTP.DELETE:
                    result = ProceedHTTPRequestDelete(req, avecLog);
                    break;
                // Any method other than GET, POST, PUT or DELETE is answered with 404.
                default:
                    result = Message404();
                    break;
            }

            return result;
        }
    }
}
