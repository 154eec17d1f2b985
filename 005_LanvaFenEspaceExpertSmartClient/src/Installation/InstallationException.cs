using System;

namespace CalneLia.Installation
{
    /// <summary>
    /// Le programme à installer est introuvable ou ne peut être copié depuis le site.
    /// </summary>
    public class InstallationException : Exception
    {
        public InstallationException()
            : base("Le programme est introuvable sur le site.")
        {
        }

        public InstallationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// La version du framework .NET requise ne peut être déterminée.
    /// </summary>
    public class FrameworkException : Exception
    {
        public FrameworkException(string message)
            : base(message)
        {
        }

        public FrameworkException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
