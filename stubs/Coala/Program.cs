// Stands in for the start of the Coala host program: it starts the local HTTP server.
using System;
using Sage.Expert.Kernel.Service.Http;

namespace Coala
{
    public static class Program
    {
        /// <summary>
        /// Starts the local HTTP server; its port is left in the data of the application domain
        /// ("SocketPort") and written on the console. Run alone, it serves until Enter is pressed.
        /// </summary>
        public static void Main(string[] args)
        {
            CoalaHTTP.StartServer();
            AppDomain.CurrentDomain.SetData("SocketPort", CoalaHTTP.SocketPort);
            Console.WriteLine("http://127.0.0.1:" + CoalaHTTP.SocketPort);
            if (Array.IndexOf(args, "-attendre") >= 0)
            {
                Console.ReadLine();
                CoalaHTTP.StopServer();
            }
        }
    }
}
