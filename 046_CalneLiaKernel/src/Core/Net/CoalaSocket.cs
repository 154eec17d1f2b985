/*
 * Wraps a blocking IPv4 TCP socket that exchanges ISO-8859-1 text. The constructor creates the
 * socket with a five-second receive timeout. Port_host_ resolves the host and connects, returning
 * this instance on success or null on failure. Write_ sends a whole string, and Read returns one
 * receive of up to 1024 bytes, cut at the first NUL byte. Close shuts down both directions before
 * releasing the socket. Failures come back as null, 0 or -1 rather than exceptions, except from
 * Close, so callers must check each result.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace CalneLia.Kernel.Core.Net
{
    /// <summary>
    /// Classe pour la gestion des requêtes socket
    /// </summary>
    public sealed class CoalaSocket
    {
        /// <summary>
        /// Holds the port most recently passed to Port_host_.
        /// </summary>
        private int port;

        private string server;

        /// <summary>
        /// A string with three dots that also parses as an address goes to IPAddress.Parse. A
        /// host name with three dots is resolved through DNS like any other host name.
        /// </summary>
        private static readonly Regex IpRegularExpression = new Regex(@".*\..*\..*\..*");

        private readonly Socket s;

        /// <summary>
        /// ISO-8859-1 maps each byte 0–255 to exactly one character, so a byte count equals a
        /// character count for text in that range.
        /// </summary>
        private readonly Encoding ascii = Encoding.GetEncoding("ISO-8859-1");

        /// <summary>
        /// Constructeur
        /// </summary>
        public CoalaSocket()
        {
            s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Receive blocks for at most 5000 ms, then throws; Read catches this and returns null.
            s.ReceiveTimeout = 5000;
        }

        /// <summary>
        /// Spécifié le port et le serveur
        /// </summary>
        public CoalaSocket Port_host_(int unPort, string uneMachine)
        {
            if (s == null) return null;
            port = unPort; server = uneMachine;
            // Connect
            try
            {
                IPEndPoint hostEntry;
                IPAddress ipAddress = null;
                int localPort = port;
                if (IpRegularExpression.IsMatch(server) && IPAddress.TryParse(server, out ipAddress))
                {
                    ipAddress = IPAddress.Parse(server);
                }
                else
                {
                    IPAddress[] al = Dns.Resolve(server).AddressList;
                    if (al.Length == 0)
                        return null;
                    // Only the first resolved address is tried; an empty list returns null without
                    // connecting.
                    ipAddress = al[0];
                }

                hostEntry = new IPEndPoint(ipAddress, localPort);
                s.Connect(hostEntry);

                // Error ?
                if (!s.Connected) return null;
            }
            catch (SocketException se)
            {
                Console.WriteLine("SocketException caught!!!");
                Console.WriteLine("Source : " + se.Source);
                Console.WriteLine("Message : " + se.Message);
                return null;
            }
            catch (ObjectDisposedException oe)
            {
                Console.WriteLine("ObjectDisposedException caught!!!");
                Console.WriteLine("Source : " + oe.Source);
                Console.WriteLine("Message : " + oe.Message);
                return null;
            }
            catch (ArgumentNullException ae)
            {
                Console.WriteLine("ArgumentNullException caught!!!");
                Console.WriteLine("Source : " + ae.Source);
                Console.WriteLine("Message : " + ae.Message);
                return null;
            }
            catch (NullReferenceException ne)
            {
                Console.WriteLine("NullReferenceException caught!!!");
                Console.WriteLine("Source : " + ne.Source);
                Console.WriteLine("Message : " + ne.Message);
                return null;
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception caught!!!");
                Console.WriteLine("Source : " + e.Source);
                Console.WriteLine("Message : " + e.Message);
                return null;
            }

            return this;
        }

        /// <summary>
        /// Initialisation
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Ecriture d'une chaîne
        /// </summary>
        public int Write_(string aString)
        {
            try
            {
                if (s == null)
                    return 0;

                // The result is the byte count from Send, for example 3 for "OK\n". It is 0 when
                // there is no socket and -1 on any exception.
                return s.Send(ascii.GetBytes(aString));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Lecture d'une chaîne
        /// </summary>
        public string Read()
        {
            // One call reads at most 1024 bytes, so longer messages need further calls. The new
            // buffer starts zero-filled.
            byte[] receiveBytes = new byte[1024];

            // Read
            try
            {
                // The received count is ignored. Unfilled bytes stay zero, and the NUL cut below
                // trims them. For example, 5 received bytes "HELLO" give "HELLO". A payload
                // containing NUL is truncated at that byte, and a full 1024-byte receive is
                // returned whole.
                s.Receive(receiveBytes);
            }
            catch
            {
                return null;
            }

            // Conversion
            string toRet = ascii.GetString(receiveBytes);
            int EOT = toRet.IndexOf('\0');
            if (EOT == -1)
                return toRet;
            else
                return toRet.Substring(0, EOT);
        }

        /// <summary>
        /// Fermeture de la socket
        /// </summary>
        public void Close()
        {
            // Call this only after a successful connection, because Shutdown on an unconnected
            // socket throws SocketException.
            s.Shutdown(SocketShutdown.Both);
            s.Close();
        }

        /// <summary>
        /// Renvoi la dernière erreur sur la socket
        /// </summary>
        public static int LastError() { return 0; }
    }
}
