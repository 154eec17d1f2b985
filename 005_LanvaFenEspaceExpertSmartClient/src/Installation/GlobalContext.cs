using System;
using System.IO;

namespace CalneLia.Installation
{
    /// <summary>
    /// Contexte commun à l'exe SmartClient et à l'App du Dock : où est le site et comment on y accède.
    /// </summary>
    public static class GlobalContext
    {
        public static string RepertoireSite { get; set; }

        public static bool EstDisqueUnix { get; set; }

        /// <summary>
        /// Vrai quand le site n'est pas joignable : on travaille en local.
        /// </summary>
        public static bool EstLocal { get; set; }
    }

    /// <summary>
    /// Droits de l'utilisateur Windows courant sur le site (ou en local).
    /// </summary>
    public class GestionDroitsCoala
    {
        public string Utilisateur { get; set; }

        public string Site { get; set; }

        public bool Local { get; set; }
    }

    public static class CoalaHelper
    {
        /// <summary>
        /// Null quand l'utilisateur ne peut être déterminé, ou que le site déclaré connecté n'existe pas.
        /// </summary>
        public static GestionDroitsCoala GetGestionDroitsCoala()
        {
            if (string.IsNullOrEmpty(Environment.UserName))
                return null;
            if (!GlobalContext.EstLocal && !Directory.Exists(GlobalContext.RepertoireSite))
                return null;
            return new GestionDroitsCoala
            {
                Utilisateur = Environment.UserName,
                Site = GlobalContext.RepertoireSite,
                Local = GlobalContext.EstLocal
            };
        }
    }
}
