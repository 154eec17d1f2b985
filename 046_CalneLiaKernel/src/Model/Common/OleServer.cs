/*
 * Holds the interface and class GUIDs and the server object used by the COM entry points.
 * ouvrirOle stores the server, then registers a fresh InterfaceImplementation under guidClass.
 */
using System;

namespace CalneLia.Kernel.Model.Common
{
    public sealed class OleServer
    {
        public static string guidInterface = "383EC3B1-C18A-4006-9C50-94DFFDC9A52E";
        public static string guidClass = "796E8CB8-7370-451d-8021-10406560CF38";
        public static object serveur = null;

        public static void ouvrirOle(object serv)
        {
            // The server is stored before registration, so a client that finds the registered
            // object already sees it set.
            serveur = serv;
            int cookie = 0;
            Guid clsId = new Guid(guidClass);
            ComAPI.RegisterActiveObject(new InterfaceImplementation(), ref clsId, 0, out cookie);
        }
    }
}
