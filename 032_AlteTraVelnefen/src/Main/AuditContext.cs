/*
 * Reads the current user and the company base's code and name from the payroll main manager once,
 * at construction. IsEPayeur then checks the user's type, and Log passes the stored values with
 * each message to PaieLogEpayeurs.
 */
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Velnefen.Main
{
    public class AuditContext
    {
        internal AuditContext(PaieMainManagerObject mainManagerObject) 
        {
            if (mainManagerObject.CurrentUser != null)
            {
                Utilisateur = mainManagerObject.CurrentUser;
            }
            if (mainManagerObject.PaieOrchestraBaseSociete != null)
            {
                var baseSociete = mainManagerObject.PaieOrchestraBaseSociete;
                CodeBaseSociete = baseSociete.Code;
                RaisonSociale = baseSociete.RaisonSociale;
            }

        }

        private string CodeBaseSociete { get;  }= string.Empty;

        private string RaisonSociale { get; } = string.Empty;

        private IUtilisateur? Utilisateur { get; }

        internal bool IsEPayeur()
        {
            return Utilisateur != null && Utilisateur.TypeUtilisateur == TypeUtilisateur.EPayeur;
        }

        internal void Log(string message)
        {
            // The log object is created and disposed at once by the empty using block. A missing
            // user gives a null code, and a missing company base leaves both company fields empty.
            using (new PaieLogEpayeurs(Utilisateur?.Code, CodeBaseSociete, RaisonSociale, message))
            {

            }
        }
    }
}
