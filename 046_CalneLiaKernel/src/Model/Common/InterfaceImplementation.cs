/*
 * Exposes a COM-visible object whose class GUID matches OleServer.guidClass; its exec method
 * returns an empty string while OleServer.serveur is still null.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Model.Common
{
    [Guid("796E8CB8-7370-451d-8021-10406560CF38")]
    [ComVisible(true)]
    public sealed class InterfaceImplementation : IManagedInterface
    {
        public string exec(string request)
        {
            if (OleServer.serveur == null)
                return string.Empty;
            return "todo reflection";
        }
    }
}
