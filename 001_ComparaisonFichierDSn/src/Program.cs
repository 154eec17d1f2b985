using System;
using System.Windows.Forms;

namespace ComparaisonFichierDSn
{
    static class Program
    {
        /// <summary>
        /// Started by the desktop program ("Cohérence DSN") with the two DSN files as arguments.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new FenetrePrincipale(args.Length > 0 ? args[0] : "", args.Length > 1 ? args[1] : ""));
        }
    }
}
