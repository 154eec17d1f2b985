using System;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>
    /// What the program is doing, for the error reports: who is signed in, the rubric and the
    /// editor in use, the last function called.
    /// </summary>
    public static class GlobalContext
    {
        public static string CollaboreurName;

        public static string NomRubriqueCourante;

        public static string TitreEditeurCourant;

        public static string LastFunctionCalled;

        /// <summary>
        /// Ends the current line of the transcript.
        /// </summary>
        public static void Cr()
        {
            Console.WriteLine();
        }
    }
}
